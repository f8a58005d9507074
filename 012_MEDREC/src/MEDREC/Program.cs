/*
 * Starts the program as a single instance. It takes a named mutex, sets the component license
 * keys, and then runs two message loops one after the other: first the sign-in form, then the main
 * window. When the name is already held, it only shows a warning box. Any exception along the way
 * is shown in full in an error box.
 */
namespace MEDREC
{
    internal static class Program
    {
        [System.STAThread]
        private static void Main()
        {
            try
            {
                string s = StringDecoder.DecodeUnicodeBase64("TQBFAEQAUgBFAEMA");
                System.Threading.Mutex mutex = new System.Threading.Mutex(true, StringDecoder.DecodeUnicodeBase64("TQBFAEQAUgBFAEMA"));
                // The process that created the mutex already owns it, so a zero wait succeeds only
                // there; a second instance gets false at once.
                if (mutex.WaitOne(0, false))
                {
                    PureComponents.EntrySet.Licensing.RunTimeLicenseKey = StringDecoder.DecodeUnicodeBase64("QwAyADgAInSpMGFLWdMsWFfKFDPEPLVIBjRRIS2VCsKGBOlVEqUtKMRFZuBmAKEJCOZ4UPPYARHHKO0DBOG4BUwMDTBzKXBXKRDVOKSLQDEuCHTLHZGRMF3BBfDwKJITIwCrCVSPTyI1HKfHYJOeXCVIWTQaWM==");
                    PureComponents.ScheduleSet.Licensing.RunTimeLicenseKey = StringDecoder.DecodeUnicodeBase64("QwAyADgAInSpMGFLWdMsWFfKFDPEPLVIBjRRIS2VCsKGBOlVEqUtKMRFZuBmAKEJCOZ4UPPYARHHKO0DBOG4BUwMDTBzKXBXKRDVOKSLQDEuCHTLHZGRMF3BBfDwKJITIwCrCVSPTyI1HKfHYJOeXCVIWTQaWM==");
                    PureComponents.ActionSet.Licensing.RunTimeLicenseKey = StringDecoder.DecodeUnicodeBase64("QwAyADgAInSpMGFLWdMsWFfKFDPEPLVIBjRRIS2VCsKGBOlVEqUtKMRFZuBmAKEJCOZ4UPPYARHHKO0DBOG4BUwMDTBzKXBXKRDVOKSLQDEuCHTLHZGRMF3BBfDwKJITIwCrCVSPTyI1HKfHYJOeXCVIWTQaWM==");
                    System.Windows.Forms.Application.EnableVisualStyles();
                    System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
                    // Blocks until the sign-in form closes; Start_Up.Session then decides whether
                    // the main window stays open.
                    System.Windows.Forms.Application.Run(new MEDREC.Start_Up());
                    System.Windows.Forms.Application.Run(new MEDREC.MEDREC_MDI());
                    // The mutex is released and closed before Application.Restart so that the new
                    // process can take it.
                    mutex.ReleaseMutex();
                    mutex.Close();
                    if (MEDREC.MEDREC_MDI.Restart)
                    {
                        System.Windows.Forms.Application.Restart();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(StringDecoder.DecodeUnicodeBase64("UwBvAGYAdAB3AGEAcgBlACAAaQBzACAAYQBsAHIAZQBhAGQAeQAgAFIAdQBuAG4AaQBuAGcAIQAhACEA"), s, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString(), string.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        static Program()
        {
        }
    }
}
