namespace ST493fPRVJE2DkbYVB
{
    internal static class Program
    {
        [System.STAThread]
        private static void Main()
        {
            try
            {
                string s = b.n("TQBFAEQAUgBFAEMA");
                System.Threading.Mutex mutex = new System.Threading.Mutex(true, b.n("TQBFAEQAUgBFAEMA"));
                if (mutex.WaitOne(0, false))
                {
                    PureComponents.EntrySet.Licensing.RunTimeLicenseKey = b.n("QwAyADgAHiRuSDNWFlQsWXkZYKZIILJUHcYHCG0LSoLWWKjVQyIjRHZNWoWvOHMOZON9GLJKIEPTLG2DKSX6XUsWEXPjNPGAPWZDQXSRTFNdDLIIUUQFXD3YFjVoHAOOBkOhTPIWVmO3SBmUVJEbOMXACZMsDW==");
                    PureComponents.ScheduleSet.Licensing.RunTimeLicenseKey = b.n("QwAyADgAHiRuSDNWFlQsWXkZYKZIILJUHcYHCG0LSoLWWKjVQyIjRHZNWoWvOHMOZON9GLJKIEPTLG2DKSX6XUsWEXPjNPGAPWZDQXSRTFNdDLIIUUQFXD3YFjVoHAOOBkOhTPIWVmO3SBmUVJEbOMXACZMsDW==");
                    PureComponents.ActionSet.Licensing.RunTimeLicenseKey = b.n("QwAyADgAHiRuSDNWFlQsWXkZYKZIILJUHcYHCG0LSoLWWKjVQyIjRHZNWoWvOHMOZON9GLJKIEPTLG2DKSX6XUsWEXPjNPGAPWZDQXSRTFNdDLIIUUQFXD3YFjVoHAOOBkOhTPIWVmO3SBmUVJEbOMXACZMsDW==");
                    System.Windows.Forms.Application.EnableVisualStyles();
                    System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
                    System.Windows.Forms.Application.Run(new MEDREC.Start_Up());
                    System.Windows.Forms.Application.Run(new MEDREC.MEDREC_MDI());
                    mutex.ReleaseMutex();
                    mutex.Close();
                    if (MEDREC.MEDREC_MDI.Restart)
                    {
                        System.Windows.Forms.Application.Restart();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(b.n("UwBvAGYAdAB3AGEAcgBlACAAaQBzACAAYQBsAHIAZQBhAGQAeQAgAFIAdQBuAG4AaQBuAGcAIQAhACEA"), s, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
            }
            catch { }
        }

        static Program()
        {
        }
    }
}
