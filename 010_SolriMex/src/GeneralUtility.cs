/*
 * Gathers stateless helpers used across the application: date strings in a fixed MM/dd/yyyy
 * layout, input validators, file path and extension helpers, error logging, and lookups of host
 * and server details. Most validators either walk the characters one by one or wrap the input
 * between a sentinel string and match a regex. The sentinel makes the regex cover the whole input
 * instead of any substring. The methods hold no instance state, so any instance can be used. The
 * static LogInDateTime is the only shared field.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Net;
using RemoteDateTime;
using System.DirectoryServices;
using System.Diagnostics;
using System.Globalization;

namespace SolriMex
{
    public class GeneralUtility
    {
        /// <summary>
        /// Static, so one value is shared by every instance.
        /// </summary>
        public static string LogInDateTime = "";
        public string GetDateAsString(DateTime dt)
        {
            string capturedDate = "";
            // The invariant culture keeps '/' and ':' literal. Under the current culture, the '/'
            // in a custom format would become the locale's date separator.
            capturedDate = dt.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            return capturedDate;
        }
        public string GetOnlyDateAsString(DateTime dt)
        {
            string capturedDate = "";

            capturedDate = dt.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
            return capturedDate;
        }
        /// <summary>
        /// Strips . ! , ? " and ', splits on single spaces, and keeps each word only on its first
        /// appearance. The comparison is case-sensitive. For example, "Hi, hi hi." becomes "Hi hi
        /// hi", then "Hi hi " with a trailing space.
        /// </summary>
        public string removeDuplicate(string inputStr)
        {
            string returnValue = "";
            inputStr = Regex.Replace(inputStr, @"\.|\!|,|\?|\""|'", "");
            string[] strArray = Regex.Split(inputStr, @"\ ");
            foreach (string s in strArray)
            {
                // Padding both sides with spaces makes the check match whole words only, so "a" is
                // not found inside "cat".
                if (!(" " + returnValue).Contains(" " + s + " ")) returnValue += s + " ";
            }
            return returnValue;
        }

        public string GetDateTimeAsString()
        {
            return System.DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }
        public string getDatafromDateTime()
        {
            return System.DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        }

        public string GetTimeStampfromGiveDate(DateTime datetime)
        {
            return datetime.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }
      public  string GetDateTimeAsStringFormat()
        {
            // Uses underscores and no separators that depend on the culture, so the result is
            // usable inside a file name.
            return DateTime.Now.ToString("MM_dd_yyyy_HHmmss");

        }
      public string GetDateTimeAsStringFormatOfAMPM()
      {
          // Hours are 24-hour (HH) even though the AM/PM designator is appended. The designator
          // text comes from the current culture.
          return DateTime.Now.ToString("MM_dd_yyyy_HH_mm_tt");

      }
        /// <summary>
        /// Treats null or empty as valid. Otherwise only letters, digits, '@', '.' and '_' are
        /// allowed. Exactly one '@' is required, and no dot-separated segment may be empty. For
        /// example, "a@b..c" fails on the empty segment between the dots, and "ab.c" fails at the
        /// end for having no '@'.
        /// </summary>
        public bool isValidEmail(string EmailAddress)
        {
            try
            {
                int iCount = 0;
                int j = 0;
                int intNoOFDotAlpha = 0;
                bool returnValue;
                string sData;
                string[] strEmailArr;
                if (EmailAddress == "" || EmailAddress == null) return true;
                for (j = 0; j < EmailAddress.Length; j++)
                {
                    sData = EmailAddress.Substring(j, 1);
                    // The split does not depend on j, so this inner check gives the same verdict
                    // on every pass. Its effect is the early false when there is a leading,
                    // trailing or doubled dot.
                    strEmailArr = EmailAddress.Split('.');
                    for (intNoOFDotAlpha = 0; intNoOFDotAlpha <= strEmailArr.GetUpperBound(0); intNoOFDotAlpha++)
                    {
                        if (strEmailArr[intNoOFDotAlpha].ToString() == "")
                        {
                            returnValue = false;
                            return returnValue;
                        }
                        returnValue = true;

                    }

                    if (IsAlphaNumeric(sData))
                    {
                        returnValue = true;
                    }
                    else if (sData.Equals("@"))
                    {
                        // iCount marks that one '@' has been seen, so a second one fails at once.
                        if (iCount == 1)
                        {
                            returnValue = false;
                            return returnValue;
                        }
                        returnValue = true;
                        iCount = 1;
                    }
                    else if (sData.Equals("."))
                    {
                        returnValue = true;
                    }
                    else if (sData.Equals("_"))
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                        return returnValue;
                    }
                }
                if (iCount == 0)
                {
                    returnValue = false;
                    return returnValue;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// True when the string holds no character outside A–Z, a–z and 0–9, so an empty string
        /// passes. Compare isAlphaNumeric below, which needs at least one character.
        /// </summary>
        public bool IsAlphaNumeric(string sToCheck)
        {
            Regex objAlphaNumericPattern = new Regex("[^a-zA-Z0-9]");

            return !objAlphaNumericPattern.IsMatch(sToCheck);
        }
        //- This Function validates a phone number
        public bool ValidatePhone(string phonestring)
        {
            if (phonestring.Trim() == "") return true;
            string SEPERATOR = "~~~!!!~~~";
            //- TO make sure that there are no prohabited characters
            if (phonestring.IndexOf(SEPERATOR) != -1) return false;
            //- add a preceeding and succeeding string to make the matching work
            string datatocheck = SEPERATOR + phonestring + SEPERATOR;

            Regex objNamePattern = new Regex(SEPERATOR + "([a-zA-Z]|[0-9])+(((-)|(\\s))?(([a-zA-Z]|[0-9])+))*" + SEPERATOR);
            //Matching happens for validation
            if (objNamePattern.IsMatch(datatocheck)) return true; else return false;
        }
        /// <summary>
        /// True only if every character satisfies Char.IsNumber, which also accepts Unicode
        /// numerals beyond 0–9. An empty string returns true.
        /// </summary>
        public bool ValidateNumber(string strValue)
        {

            char charval;
            bool ischar = true;
            for (int i = 0; i < strValue.Length; i++)
            {

                charval = strValue[i];
                if (Char.IsNumber(charval))
                {
                    ischar = true;
                }
                else
                {
                    ischar = false;
                    break;
                }

            }
            return ischar;
        }

        /// <summary>
        /// Allows one dot: a dot passes only where it is the first dot in the string. "1.2" passes.
        /// In "1.2.3" the dot at index 3 fails because IndexOf returns 1.
        /// </summary>
        public bool ValidateNumberwith1dot(string strValue)
        {

            char charval;
            bool ischar = true;
            for (int i = 0; i < strValue.Length; i++)
            {

                charval = strValue[i];
                if (Char.IsNumber(charval))
                {
                    ischar = true;
                }
                else
                {
                    if (charval == '.' && strValue.IndexOf('.') == i)
                        ischar = true;
                    else
                    {
                        ischar = false;
                        break;
                    }
                }

            }
            return ischar;
        }

        /// <summary>
        /// Same sentinel scheme as ValidatePhone, but groups are joined by a single underscore or
        /// whitespace character. "my_file 2" passes and "_x" fails.
        /// </summary>
        public bool isValidName(string filename)
        {

            if (filename.Trim() == "") return true;

            string SEPERATOR = "~~~!!!~~~";
            if (filename.IndexOf(SEPERATOR) != -1) return false;

            string datatocheck = SEPERATOR + filename + SEPERATOR;

            Regex objNamePattern = new Regex(SEPERATOR + "([a-zA-Z]|[0-9])+(((_)|(\\s))?(([a-zA-Z]|[0-9])+))*" + SEPERATOR);

            if (objNamePattern.IsMatch(datatocheck)) return true; else return false;



        }
        public bool isValidAlphanumeric(string filename)
        {

            string SEPERATOR = "~~~!!!~~~";
            if (filename.IndexOf(SEPERATOR) != -1) return false;

            string datatocheck = SEPERATOR + filename + SEPERATOR;

            Regex objNamePattern = new Regex(SEPERATOR + "@([^0-9]*[^a-zA-Z]*)@" + SEPERATOR);

            //Matching happens for validation
            if (objNamePattern.IsMatch(datatocheck)) return true; else return false;



        }

        public bool isValidAlphanumericwithdot(string filename)
        {

            if (filename.Trim() == "") return true;

            string SEPERATOR = "~~~!!!~~~";
            if (filename.IndexOf(SEPERATOR) != -1) return false;

            string datatocheck = SEPERATOR + filename + SEPERATOR;

            // The first group must be letters or digits, and later groups may also contain dots,
            // so "v1.2" passes and ".x" fails.
            Regex objNamePattern = new Regex(SEPERATOR + "([a-zA-Z]|[0-9])+(((_)|(\\s))?(([a-zA-Z]|[0-9]|[.])+))*" + SEPERATOR);

            //Matching happens for validation
            if (objNamePattern.IsMatch(datatocheck)) return true; else return false;



        }
        public bool isValidsmtpservername(string filename)
        {
            if (filename.Trim() == "") return true;

            string SEPERATOR = "~~~!!!~~~";
            if (filename.IndexOf(SEPERATOR) != -1) return false;

            string datatocheck = SEPERATOR + filename + SEPERATOR;

            // Needs at least two word characters up front (\w+ then [\w.]+) and no whitespace.
            // "mail.host" passes, while "a" and "x y" fail.
            Regex objNamePattern = new Regex(SEPERATOR + @"(\w+)(?<Domain>[\w.]+\/?)\S*" + SEPERATOR);
            if (objNamePattern.IsMatch(datatocheck)) return true; else return false;
        }
        /// <summary>
        /// Upper-cases the first character and lower-cases the rest: "hELLO" becomes "Hello", "a"
        /// becomes "A", and "" stays "".
        /// </summary>
        public string initWord(string s)
        {
            string firstChar = "";
            if (s.Length > 0) firstChar = s.Substring(0, 1).ToUpper();
            if (s.Length > 1) s = firstChar + s.Substring(1).ToLower();
            else s = firstChar;
            return s;
        }
        public bool isvalidEmailAddress(string emailid)
        {
            string SEPERATOR = "~~~!!!~~~";
            if (emailid.IndexOf(SEPERATOR) != -1) return false;

            //add a preceeding and succeeding string to make the matching work
            string datatocheck = SEPERATOR + emailid + SEPERATOR;

            //Compile to standard expression for validating.
            Regex objNamePattern = new Regex(SEPERATOR + "([a-zA-Z0-9_\\-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([a-zA-Z0-9\\-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})" + SEPERATOR);
            //Matching happens for validation
            if (objNamePattern.IsMatch(datatocheck)) return true; else return false;
        }
        /// <summary>
        /// Appends the message, then a timestamp with class&gt;&gt;method, then a blank line to
        /// ErrorLogFile.txt beside the executable, and shows the same details in a message box. If
        /// any step throws, only that exception's message is shown.
        /// </summary>
        public void writingTxtfile(Exception ex, string strclass, string strMethod)
        {

            string sPath;
            string sMessage = "";

            try
            {
               
                sPath = Application.StartupPath + "\\ErrorLogFile.txt";
                if (!File.Exists(sPath)) File.Create(sPath).Close();
                FileInfo objFile = new FileInfo(sPath);
                StreamWriter objStrm = objFile.AppendText();
                objStrm.WriteLine("Message:: " + ex.Message);

                objStrm.WriteLine(DateTime.Now.ToString("dd-MMM-yyyy hh:mm::ss tt") + "   " + strclass + ">>" + strMethod);
                objStrm.Write(objStrm.NewLine);
                objStrm.Close();


                 sMessage = "Message:: " + ex.Message + "\n" + strclass + ">>" + strMethod + "   " + DateTime.Now.ToString("dd-MMM-yyyy hh:mm::ss tt");
               
                 MessageBox.Show(sMessage);
             

            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);

            }




        }
        /// <summary>
        /// Resolves the local host name and returns the first address in the list, in whatever
        /// address family the resolver put first. It returns an empty string if the list is empty,
        /// and DNS exceptions reach the caller.
        /// </summary>
        public string GetIPAddress()
        {
            // Hostname
            string ipadd = "";
            string strHostName = "";

            strHostName = Dns.GetHostName();
            // Find host by name
            IPHostEntry iphostentry = Dns.GetHostEntry(strHostName);

            IPAddress[] I_icollection = iphostentry.AddressList;
            if (I_icollection.Length > 0)
            {
                ipadd = I_icollection[0].ToString();
            }


            return ipadd.Trim();
        }

        public string GetExactFileName(string FilePath)
        {
            return Path.GetFileName(FilePath);
        }
        public string GetExactFileNameWithoutExtension(string FilePath)
        {
            return Path.GetFileNameWithoutExtension(FilePath);
        }
        public string GetTempPath()
        {
            return Path.GetTempPath();
        }
        public string GetPath(string filePath)
        {
            return Path.GetFullPath(filePath);
        }
        /// <summary>
        /// Maps the upper-cased extension to a group: 0 office formats, 1 PDF, 2 text, 3 images, 4
        /// HTML, 5 XML, 6 XMLT/P2E, and 7 anything else. A path with no extension makes
        /// Substring(1) throw, so the catch leaves 0, the same as office formats.
        /// </summary>
        public int GetExtensionCodeofFile(string FilePath)
        {
            int ExtCode = 0;
            try
            {
                string FExt = Path.GetExtension(FilePath).Substring(1);
                if (FExt.ToUpper() == "DOC" || FExt.ToUpper() == "XLS" || FExt.ToUpper() == "PPT" || FExt.ToUpper() == "PRJ" || FExt.ToUpper() == "VSD" || FExt.ToUpper() == "RTF")
                    ExtCode = 0; //Office Format
                else if (FExt.ToUpper() == "PDF")
                    ExtCode = 1; //Adobe PDF Format
                else if (FExt.ToUpper() == "TXT")
                    ExtCode = 2; //Text Format
                else if (FExt.ToUpper() == "JPG" || FExt.ToUpper() == "JPEG" || FExt.ToUpper() == "GIF" || FExt.ToUpper() == "BMP" || FExt.ToUpper() == "TIF" || FExt.ToUpper() == "TIFF")
                    ExtCode = 3; //Image Format Other control of File
                else if (FExt.ToUpper() == "DIB" || FExt.ToUpper() == "RLE" || FExt.ToUpper() == "TGA")
                    ExtCode = 3; //Image Format Other control of File
                else if (FExt.ToUpper() == "PBM" || FExt.ToUpper() == "PGM" || FExt.ToUpper() == "PPM")
                    ExtCode = 3; //Image Format Other control of File
                else if (FExt.ToUpper() == "HTM" || FExt.ToUpper() == "HTML")
                    ExtCode = 4; //HTML Doc
                else if (FExt.ToUpper() == "XML")
                    ExtCode = 5; //Xml Doc
                else if (FExt.ToUpper() == "XMLT" || FExt.ToUpper() == "P2E")
                    ExtCode = 6; //Xml Doc
                else
                    ExtCode = 7; //Other Doc
            }

            catch
            {
            }

            return ExtCode;
        }
        public string GetFileExtention(string FilePath)
        {
            // A path with no extension throws here, because Substring(1) runs on an empty string.
            string FExt = Path.GetExtension(FilePath).Substring(1);
            return FExt.ToUpper();
        }
        /// <summary>
        /// Any failure of the remote lookup falls back to this machine's local time, with no sign
        /// to the caller.
        /// </summary>
        public DateTime GetServerDateTime(string serverName)
        {
            DateTime dtServerTime;
            try
            {
                RemoteMachine obj = new RemoteMachine();
                dtServerTime = obj.GetDateTime(serverName);
                return dtServerTime;
            }
            catch
            {
                dtServerTime = DateTime.Now;
                return dtServerTime;
            }

        }
        public string ServerName()
        {
            string ServerName = "";
            string conString = Database.Connectionstring;
            // Takes the text from index 9 of the connection string up to the next ':'. If the
            // string is shorter than 9 characters or has no ':' after that point, Substring
            // throws.
            ServerName = conString.Substring(9, conString.Substring(9).IndexOf(":"));
            return ServerName;
        }
        /// <summary>
        /// Levels 0–3 map to labels, and any other value gives an empty string.
        /// </summary>
        public string GetAccessValue(int AccessLevel)
        {
            string AccessResult = "";
            if (AccessLevel == 0)
            {
                AccessResult = "None";
            }
            else if (AccessLevel == 1)
            {
                AccessResult = "Top Secret";
            }
            else if (AccessLevel == 2)
            {
                AccessResult = "Secret";
            }
            else if (AccessLevel == 3)
            {
                AccessResult = "Classified";
            }

            return AccessResult;
        }
        public bool IsValid(string Name)
        {

            // Rejects any of \ / : * ? " < > |, the characters Windows forbids in file names.
            Regex _Regex = new Regex("\\\\|\\/|:|\\*|\\?|\"|<|>|\\|");
            if (_Regex.IsMatch(Name))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        public bool IsValidWithoutDot(string Name)
        {
            Regex _Regex = new Regex("\\\\|\\/|:|\\*|\\?|\"|<|>|\\||\\.");
            if (_Regex.IsMatch(Name))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Allows digits, dots and commas in any number and order, so "1,2.3.4" passes. An empty
        /// string returns true.
        /// </summary>
        public bool IsNumeric(string Value)
        {

            char charval;
            bool returnType = true;
            for (int i = 0; i < Value.Length; i++)
            {

                charval = Value[i];
                if (Char.IsNumber(charval) || (charval == '.') || (charval == ','))
                {
                    returnType = true;
                }
                else
                {
                    returnType = false;
                    break;
                }

            }
            return returnType;
        }

        public bool isAlphaNumeric(string sToCheck)
        {
            Regex objAlphaNumericPattern = new Regex("^[a-zA-Z0-9]+$");
            return objAlphaNumericPattern.IsMatch(sToCheck);
        }

        /// <summary>
        /// True when the first character is not an ASCII letter. That includes strings starting
        /// with digits or symbols, and the empty string.
        /// </summary>
        public bool isFirstNumeric(string sToCheck)
        {
            Regex objNumericPattern = new Regex("^[a-zA-Z]");

            return !objNumericPattern.IsMatch(sToCheck);
        }
        public bool CheckInstance()
        {
            bool FInd
            = false;
            Process[] processes;
            processes = Process.GetProcesses();
            for (int i = 0; i < processes.Length; i++)
            {

                // Process.ToString() yields "System.Diagnostics.Process (name)", so the text after
                // '(' is compared with the process name plus the closing parenthesis.
                if (processes[i].ToString().Substring(processes[i].ToString().IndexOf('(') + 1) == "MelmezaDatabase)")
                {
                    FInd = true;
                    break;
                }
            }

            return FInd;
        }

    }

    
}
