/*
 * Provides helpers used across the application: fixed-pattern date and time strings, regex and
 * character-loop validators, file path and extension lookups, an error logger, and lookups against
 * the host and the database connection string. The error logger appends to a text file and then
 * shows a message box. Most methods are independent and can be called in any order.
 * GetDateTimeofServer and ServerName depend on the value held in Database.Connectionstring, and
 * the one static field is shared by every caller.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Globalization;

namespace JalleVel
{
    public class GeneralUtility
    {

        /// <summary>
        /// Process-wide value shared by every instance; it starts empty and nothing in this class
        /// assigns it.
        /// </summary>
        public static string LogInDateTime = "";


        /// <summary>
        /// InvariantCulture keeps the slashes and colons literal whatever the machine locale is,
        /// and HH gives a 24-hour clock with no AM/PM marker.
        /// </summary>
        public string GetDateAsString(DateTime dt)
        {
            string strDateString = "";

            //Convert date object to string with format month/day/year HH:mm:ss
            strDateString = dt.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);

            return strDateString;
        }

        public string GetOnlyDateAsString(DateTime dt)
        {
            string strDateString = "";

            //Convert date object to string with format month/day/year
            strDateString = dt.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);

            return strDateString;
        }

        /// <summary>
        /// Strips periods, exclamation marks, commas, question marks and both quote kinds, splits
        /// on single spaces and keeps the first occurrence of each word, case-sensitively. Each
        /// kept word is followed by one space, so 'a b, a c' becomes 'a b a c' and then 'a b c '.
        /// An empty input yields a single space, and a double space produces an empty token that is
        /// kept once as an extra space.
        /// </summary>
        public string removeDuplicate(string inputStr)
        {
            string resStr = "";

            //remove special char from input string
            inputStr = System.Text.RegularExpressions.Regex.Replace(inputStr, @"\.|\!|,|\?|\""|'", "");

            //creating unique words list
            string[] stringArray = System.Text.RegularExpressions.Regex.Split(inputStr, @"\ ");
            foreach (string item in stringArray)
            {
                // Padding both sides with spaces makes this a whole-word test, so 'a' is not found
                // inside an already collected 'ab '.
                if (!(" " + resStr).Contains(" " + item + " "))
                    resStr = resStr + item + " ";                   //Appending each unique word
            }
            return resStr;
        }
        public string GetDateTimeAsString()
        {
            //Convert date object to string with format month/day/year HH:mm:ss
            return DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }
        public string getDatafromDateTime()
        {
            return DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Reads the time from the database server rather than the local clock, using a single-row
        /// query and the first cell of the first row. The value round-trips through a string, so
        /// Convert.ToDateTime parses it with the current culture's rules, and an empty result
        /// throws on Rows[0].
        /// </summary>
        public DateTime GetDateTimeofServer()
        {
            IxmeRia.ActionLog actionLog = new IxmeRia.ActionLog();
            //Query to get the Server Date and Time
            string strQry = "SELECT CURRENT_TIMESTAMP FROM RDB$DATABASE";

            System.Data.DataTable dt = actionLog.GetActionLog(Database.Connectionstring, strQry);
            return Convert.ToDateTime(dt.Rows[0][0].ToString());
        }

        public string GetTimeStampfromGiveDate(DateTime datetime)
        {
            return datetime.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// The result has no slashes or colons, so it can be used inside a file name. No culture is
        /// passed, so the current culture's calendar applies.
        /// </summary>
        public string GetDateTimeAsStringFormat()
        {
            return DateTime.Now.ToString("MM_dd_yyyy_HHmmss");
        }
        /// <summary>
        /// HH still gives a 24-hour hour, and tt appends the current culture's AM/PM designator,
        /// which is empty in cultures that define none.
        /// </summary>
        public string GetDateTimeAsStringFormatOfAMPM()
        {
            return DateTime.Now.ToString("MM_dd_yyyy_HH_mm_ss_tt");
        }

        /// <summary>
        /// To check whether email address valid or not name@companyname.com
        /// </summary>
        /// <param name="EmailAddress">Email Address</param>
        public bool isValidEmail(string EmailAddress)
        {
            // Walks the address one character at a time and returns false at once on anything
            // other than an ASCII letter, a digit, '.', '_' or a single '@'. Any exception also
            // yields false.
            try
            {
                int iAtCount = 0;
                int i, j;
                bool bValidEmail;
                string lsCurrChar;
                string[] lsSplit;

                // Empty and null both count as valid before any character is examined.
                if ((EmailAddress == "") || (EmailAddress == null))
                    return true;

                for (i = 0; i < EmailAddress.Length; i++)
                {
                    lsCurrChar = EmailAddress.Substring(i, 1);
                    // The split is redone for every character but gives the same answer each time.
                    // Any empty segment, from a leading, trailing or doubled dot, rejects the
                    // address, so 'a..b@c' and '.a@b' fail, while input without dots is one
                    // non-empty segment.
                    lsSplit = EmailAddress.Split('.');
                    for (j = 0; j <= lsSplit.GetUpperBound(0); j++)
                    {
                        if (lsSplit[j].ToString() == "")
                        {
                            bValidEmail = false;
                            return bValidEmail;
                        }
                        else
                        {
                            bValidEmail = true;
                        }
                    }
                    if (IsAlphaNumeric(lsCurrChar))
                    {
                        bValidEmail = true;
                    }
                    else if (lsCurrChar.Equals("@"))
                    {
                        // A second '@' fails immediately: 'a@b@c' returns false at the second '@'.
                        if (iAtCount == 1)
                        {
                            bValidEmail = false;
                            return bValidEmail;
                        }
                        else
                        {
                            bValidEmail = true;
                            iAtCount = 1;
                        }
                    }
                    else if (lsCurrChar.Equals("."))
                    {
                        bValidEmail = true;
                    }
                    else if (lsCurrChar.Equals("_"))
                    {
                        bValidEmail = true;
                    }
                    else
                    {
                        bValidEmail = false;
                        return bValidEmail;
                    }
                }
                if (iAtCount == 0)
                {
                    bValidEmail = false;
                    return bValidEmail;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// to check wether the strig is alphanumeric or not
        /// </summary>
        public bool IsAlphaNumeric(string sToCheck)
        {
            // Searches for any character outside ASCII letters and digits and negates the result.
            // The empty string therefore passes here but fails isAlphaNumeric further down.
            System.Text.RegularExpressions.Regex s = new System.Text.RegularExpressions.Regex(@"[^a-zA-Z0-9]");

            return !s.IsMatch(sToCheck);
        }
        /// <summary>
        /// To Validate Phone Number
        /// </summary>
        public bool ValidatePhone(string phonestring)
        {
            if (phonestring.Trim() == "")
                return true;
            // The marker is attached to both ends and required at both ends of the pattern, so it
            // acts as start and end anchors. Input already containing it is rejected first so it
            // cannot match in the middle.
            String marker = "~~~!!!~~~";
            if (phonestring.IndexOf(marker) != -1)
                return false;

            String localInput = marker + phonestring + marker;

            // Accepts runs of ASCII letters or digits separated by at most one hyphen or
            // whitespace character. '555-12 34' passes; '555--1', '(555)' and ' 555' with a
            // leading space fail. Null input throws on Trim above.
            Regex parenthesisRegex = new Regex(marker + @"([a-zA-Z]|[0-9])+(((-)|(\s))?(([a-zA-Z]|[0-9])+))*" + marker);

            if (parenthesisRegex.IsMatch(localInput))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Char.IsNumber accepts any Unicode number character, not only 0-9, so other-script digits
        /// and characters such as '½' pass. An empty string returns true because the loop never
        /// runs.
        /// </summary>
        public bool ValidateNumber(string strValue)
        {
            Char chr;
            bool blstatus = true;
            for (int i = 0; i < strValue.Length; i++)
            {
                chr = strValue[i];
                if (Char.IsNumber(chr) == true)
                    blstatus = true;
                else
                {
                    blstatus = false;
                    break;
                }

            }
            return blstatus;
        }
        public bool ValidateNumberwith1dot(string strValue)
        {
            Char chr;
            bool blstatus = true;
            for (int i = 0; i < strValue.Length; i++)
            {
                chr = strValue[i];
                if (Char.IsNumber(chr) == true)
                    blstatus = true;
                else
                {
                    // A dot is allowed only where it is the first dot in the string, so '1.2'
                    // passes and '1.2.3' fails at the second dot. A lone '.' and the empty string
                    // return true.
                    if (chr == '.' && strValue.IndexOf('.') == i) blstatus = true;
                    else
                    {
                        blstatus = false;
                        break;
                    }
                }

            }
            return blstatus;
        }
        /// <summary>
        /// Same marker-anchored check as ValidatePhone, with separators of a single underscore or
        /// whitespace character. 'my file_1' passes, 'my-file' and 'a__b' fail, and blank input is
        /// valid.
        /// </summary>
        public bool isValidName(string filename)
        {
            if (filename.Trim() == "")
                return true;

            String marker = "~~~!!!~~~";
            if (filename.IndexOf(marker) != -1)
                return false;

            String localInput = marker + filename + marker;
            Regex parenthesisRegex = new Regex(marker + @"([a-zA-Z]|[0-9])+(((_)|(\s))?(([a-zA-Z]|[0-9])+))*" + marker);
            if (parenthesisRegex.IsMatch(localInput))
                return true;
            else
                return false;
        }
        /// <summary>
        /// to check wether the string allows special chares or not
        /// </summary>
        public bool isValidAlphanumeric(string filename)
        {

            String marker = "~~~!!!~~~";
            if (filename.IndexOf(marker) != -1)
                return false;

            String localInput = marker + filename + marker;
            Regex parenthesisRegex = new Regex(marker + @"@([^0-9]*[^a-zA-Z]*)@" + marker);
            if (parenthesisRegex.IsMatch(localInput))
                return true;
            else
                return false;
        }
        public bool isValidAlphanumericwithdot(string filename)
        {
            if (filename.Trim() == "")
                return true;
            String marker = "~~~!!!~~~";
            if (filename.IndexOf(marker) != -1)
                return false;

            String localInput = marker + filename + marker;
            // After the first run of letters or digits, later runs may also contain dots.
            // 'file.txt' and 'a..b' pass; '.txt' fails because the first character must be a
            // letter or digit.
            Regex parenthesisRegex = new Regex(marker + @"([a-zA-Z]|[0-9])+(((_)|(\s))?(([a-zA-Z]|[0-9]|[.])+))*" + marker);
            if (parenthesisRegex.IsMatch(localInput))
                return true;
            else
                return false;
        }
        /// <summary>
        /// to check the smtp server name
        /// </summary>
        public bool isValidsmtpservername(string filename)
        {
            if (filename.Trim() == "")
                return true;

            String marker = "~~~!!!~~~";
            if (filename.IndexOf(marker) != -1)
                return false;
            String localInput = marker + filename + marker;
            // Needs at least two characters, the first a word character, and no whitespace,
            // because \S* absorbs whatever follows. 'mail.host' and 'ab' pass, 'a' and 'mail host'
            // fail, and trailing symbols such as 'ab$%' are accepted.
            Regex parenthesisRegex = new Regex(marker + @"(\w+)(?<Domain>[\w.]+\/?)\S*" + marker);
            if (parenthesisRegex.IsMatch(localInput))
                return true;
            else
                return false;
        }
        /// <summary>
        /// to convert the first letter to upper
        /// </summary>
        public string initWord(string s)
        {

            // Upper-cases the first character and lower-cases the rest using the current culture.
            // 'hELLO wORLD' becomes 'Hello world', a single character is just upper-cased, and an
            // empty string comes back empty.
            String firstLetter = "";
            if (s.Length > 0)
                firstLetter = s.Substring(0, 1).ToUpper();
            if (s.Length > 1)
                s = firstLetter + s.Substring(1).ToLower();
            else
                s = firstLetter;
            return s;
        }
        /// <summary>
        /// to check the char @
        /// </summary>
        public bool isvalidEmailAddress(string emailid)
        {
            String marker = "~~~!!!~~~";
            if (emailid.IndexOf(marker) != -1)
                return false;
            else
            {


                String localInput = marker + emailid + marker;
                Regex parenthesisRegex = new Regex(marker + @"([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})" + marker);
                if (parenthesisRegex.IsMatch(localInput))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// to write the text file 
        /// </summary>
        public void writingTxtfile(Exception ex, string strclass, string strMethod)
        {
            try
            {
                // Each call appends three lines to a file beside the executable: the message, a
                // timestamp with class>>method, and a blank separator. The file is created first
                // when missing.
                string path = Application.StartupPath + "\\ErrorLogFile.txt";
                if (!File.Exists(path))
                    File.Create(path).Close();

                FileInfo fi = new FileInfo(path);
                StreamWriter sw = fi.AppendText();


                sw.WriteLine("Message:: " + ex.Message);
                sw.WriteLine(DateTime.Now.ToString("dd-MMM-yyyy hh:mm::ss tt") + "   " + strclass + ">>" + strMethod);
                sw.Write(sw.NewLine);

                sw.Close();

                string MsgContent;
                MsgContent = "Message:: " + ex.Message + "\n" + strclass + ">>" + strMethod + "   " + DateTime.Now.ToString("dd-MMM-yyyy hh:mm::ss tt");
                // The log entry is written and closed before the dialog opens, so it is on disk
                // while the box is shown.
                MessageBox.Show(MsgContent);
            }
            catch (Exception err)
            {
                // A failure while logging, such as a locked or read-only file, is shown in a
                // message box instead of being rethrown, so the caller carries on.
                MessageBox.Show(err.Message);
            }

        }
        /// <summary>
        /// to get the ip addr
        /// </summary>
        public string GetIPAddress()
        {
            // Returns the first local address whose family name is 'InterNetwork', which is IPv4;
            // IPv6 entries are skipped. When none is found, the same lookup runs once more, and an
            // empty string is returned if it again finds nothing. Name-resolution failures
            // propagate.
            string ipaddress = "";
            System.Net.IPAddress[] addr = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());

            foreach (System.Net.IPAddress address in addr)
            {


                if (address.AddressFamily.ToString() == "InterNetwork")
                {
                    ipaddress = address.ToString();
                    break;
                }
            }
            if (ipaddress != "")
                return ipaddress;

            else
            {
                addr = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());
                foreach (System.Net.IPAddress address in addr)
                {


                    if (address.AddressFamily.ToString() == "InterNetwork")
                    {
                        ipaddress = address.ToString();
                        break;
                    }
                }


                return ipaddress;
            }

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
        /// Maps the extension, compared case-insensitively through ToUpper, to a code. The codes
        /// are 0 for office-style documents, 1 PDF, 2 text, 3 images, 4 HTML, 5 XML, 6 P2E, 8
        /// AVI/MP3/WMV/WAV/WAVE and 7 anything else. For 'Report.Pdf', Substring(1) gives 'Pdf' and
        /// the result is 1.
        /// </summary>
        public int GetExtensionCodeofFile(string FilePath)
        {
            int ExtensionCode = 0;
            try
            {
                // A path with no extension yields an empty string, so Substring(1) throws and the
                // empty catch leaves the result at 0, the same code as office documents.
                string strFileExtension = Path.GetExtension(FilePath).Substring(1);

                if ((strFileExtension.ToUpper() == "DOCX") ||
                   (strFileExtension.ToUpper() == "XLSX") ||
                   (strFileExtension.ToUpper() == "PPTX") ||
                   (strFileExtension.ToUpper() == "DOC") ||
                   (strFileExtension.ToUpper() == "XLS") ||
                   (strFileExtension.ToUpper() == "PPT") ||
                    (strFileExtension.ToUpper() == "PRJ") ||
                   (strFileExtension.ToUpper() == "VSD") ||
                   (strFileExtension.ToUpper() == "RTF"))
                    ExtensionCode = 0;
                else if ((strFileExtension.ToUpper() == "PDF"))
                    ExtensionCode = 1; //Pdf
                else if ((strFileExtension.ToUpper() == "TXT"))
                    ExtensionCode = 2; //Txt
                else if ((strFileExtension.ToUpper() == "JPG") ||
                         (strFileExtension.ToUpper() == "JPEG") ||
                         (strFileExtension.ToUpper() == "GIF") ||
                         (strFileExtension.ToUpper() == "BMP") ||
                         (strFileExtension.ToUpper() == "TIF") ||
                         (strFileExtension.ToUpper() == "TIFF"))
                    ExtensionCode = 3; //image
                else if ((strFileExtension.ToUpper() == "DIB") ||
                         (strFileExtension.ToUpper() == "RLE") ||
                         (strFileExtension.ToUpper() == "TGA"))
                    ExtensionCode = 3; //image
                else if ((strFileExtension.ToUpper() == "PBM") ||
                         (strFileExtension.ToUpper() == "PGM") ||
                         (strFileExtension.ToUpper() == "PPM"))
                    ExtensionCode = 3; //image
                else if ((strFileExtension.ToUpper() == "HTM") ||
                         (strFileExtension.ToUpper() == "HTML"))
                    ExtensionCode = 4; //html
                else if ((strFileExtension.ToUpper() == "XML"))
                    ExtensionCode = 5; //xml
                else if ((strFileExtension.ToUpper() == "P2E"))
                    ExtensionCode = 6;
                else if ((strFileExtension.ToUpper() == "AVI") ||
                         (strFileExtension.ToUpper() == "MP3") ||
                         (strFileExtension.ToUpper() == "WMV") ||
                         (strFileExtension.ToUpper() == "WAV") ||
                         (strFileExtension.ToUpper() == "WAVE"))
                    ExtensionCode = 8; //audio files

                else
                    ExtensionCode = 7; //unsupported file
            }
            catch
            {
            }
            return ExtensionCode;

        }

        public string GetFileExtention(string FilePath)
        {
            // Gives the upper-cased extension without its dot, so 'a.txt' gives 'TXT'. There is no
            // catch here, so a path without an extension throws.
            return Path.GetExtension(FilePath).Substring(1).ToUpper();
        }

        public string ServerName()
        {
            string ServerName = "";
            string connString = Database.Connectionstring;
            // Takes the text from index 9 up to the first ':' after it, so a string whose
            // characters from index 9 read 'host:rest' returns 'host'. With no ':' past index 9
            // the length is -1 and Substring throws, as it does for strings shorter than 9
            // characters.
            ServerName = connString.Substring(9, connString.Substring(9).IndexOf(":"));
            return ServerName;
        }

        /// <summary>
        /// Levels 0 to 3 map to fixed labels; any other value, negative included, returns an empty
        /// string.
        /// </summary>
        public string GetAccessValue(int AccessLevel)
        {
            string AccessName = "";
            if (AccessLevel == 0)
            {
                AccessName = "None";
            }
            else if (AccessLevel == 1)
            {
                AccessName = "Top Secret";
            }
            else if (AccessLevel == 2)
            {
                AccessName = "Secret";
            }
            else if (AccessLevel == 3)
            {
                AccessName = "Classified";
            }

            return AccessName;

        }
        public bool IsValid(string Name)
        {
            // The pattern matches a backslash, slash, colon, asterisk, question mark, double
            // quote, less-than, greater-than or vertical bar. Any of these rejects the name, and
            // an empty name passes.
            Regex r = new Regex(@"\\|\/|:|\*|\?|" + "\"" + "|<|>|\\|");


            if (r.IsMatch(Name))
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
            // Uses the same set as IsValid plus the period, so 'a.b' fails here but passes
            // IsValid.
            Regex r = new Regex(@"\\|\/|:|\*|\?|" + "\"" + "|<|>|\\\\|\\||\\.");


            if (r.IsMatch(Name))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool IsNumeric(string Value)
        {

            // Accepts one or more ASCII digits, then an optional single dot and optional digits.
            // '12', '12.' and '12.5' pass; '.5', '-1', '1.2.3' and the empty string fail.
            Regex r = new Regex(@"^[0-9]+(\.{0,1}[0-9]*)$");
            return r.IsMatch(Value);
        }

        public bool isAlphaNumeric(string sToCheck)
        {
            // Anchored and requiring at least one character, so the empty string fails here but
            // passes IsAlphaNumeric.
            Regex s = new Regex(@"^[a-zA-Z0-9]+$");

            return s.IsMatch(sToCheck);
        }

        public bool isValidFileName(string filenametoCheck)
        {
            // True means a listed character was found. An optional run of letters, digits or
            // underscores must be followed directly by a backslash, ?, *, /, &, |, double quote, >
            // or <. 'ab?c' returns true, but 'ab.c?' returns false because the period stops the
            // prefix before the '?'.
            Regex s = new Regex(@"^[a-zA-Z0-9_]*[\\\?\*\/\&\|\" + "\"" + @"\>\<]+[a-zA-Z0-9]*");
            return s.IsMatch(filenametoCheck);
        }

        public bool isFirstNumeric(string sToCheck)
        {

            // Returns true unless the first character is an ASCII letter. '9ab', '_x' and the
            // empty string return true; 'x9' returns false.
            Regex s = new Regex(@"^[a-zA-Z]");

            return !s.IsMatch(sToCheck);


        }

        /// <summary>
        /// Process.ToString() gives text of the form 'System.Diagnostics.Process (name)'. The part
        /// after the first '(' is compared, closing parenthesis included, with a fixed process
        /// name. The scan includes the calling process itself and stops at the first match.
        /// </summary>
        public bool CheckInstance()
        {
            bool IsInstance = false;
            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcesses();
            for (Int32 loopIndex = 0; loopIndex < processes.Length; loopIndex++)
            {
                if (processes[loopIndex].ToString().Substring(processes[loopIndex].ToString().IndexOf('(') + 1) == "MelmezaDatabase)")
                {
                    IsInstance = true;
                    break;
                }
            }
            return IsInstance;
        }

    }
}
