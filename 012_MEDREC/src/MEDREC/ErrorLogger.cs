/*
 * Appends one tab-separated line per error: local time as yyyy-MM-dd HH:mm:ss, then application,
 * form, method and message.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace MEDREC
{
    /// <summary>
    /// Appends the errors MEDREC catches to ErrorLog.txt beside the program.
    /// </summary>
    public static class ErrorLogger
    {
        public static void addNewLogEntry(string application, string form, string method, string message)
        {
            // Only an IOException is swallowed; any other failure of the append reaches the
            // caller.
            try
            {
                File.AppendAllText(Path.Combine(Application.StartupPath, "ErrorLog.txt"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + application + "\t" + form + "\t" + method + "\t" + message + Environment.NewLine);
            }
            catch (IOException)
            {
            }
        }
    }
}
