/*
 * Runs SQL against a database reached through a connection string to read and change user
 * accounts, recent-document entries, per-user SMTP and fax settings, and read-only file access
 * lists. Most methods build the SQL text by joining numeric codes straight into it and wrapping
 * string inputs in quotes after passing them through EscapeSql. Reads go to the base class's
 * GetUserInformation and writes to AddUpdateRemoveUser; GetFaxNo and MakeUsersLastLoginTimeEntry
 * instead pass @p0/@p1 values to the Sql helpers. Reads mostly take the first cell of the first
 * row and fall back to a default when no row comes back. The constructor sets the connection
 * string once, and most methods share it; SearchUser and GetUserPassword use a different one.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
namespace JalleVel
{
    /// <summary>
    /// Extends IxmeRia.Users and inherits GetUserInformation, AddUpdateRemoveUser and a two-string
    /// UpdateLoginCount from it. Tables named FILE and GROUP are written in double quotes so the
    /// database reads them as identifiers, since GROUP is an SQL keyword.
    /// </summary>
    public class Users:IxmeRia.Users
    {
        /// <summary>
        /// Starts as "" and is replaced in the constructor, so every method called after
        /// construction uses the caller's connection string.
        /// </summary>
        private string Connectionstring = "";
        /// <summary>
        /// Only stores the string; no connection is opened here. Each query call receives the
        /// string separately.
        /// </summary>
        public Users(string connectionstring)
        {
            Connectionstring = connectionstring;
        }
        /// <summary>
        /// Doubles each single quote so the value stays one SQL string literal between the quotes
        /// the callers add. For example, O'Neil becomes O''Neil. A null comes back as null, and C#
        /// concatenation turns that into nothing, so the SQL ends up with ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Lists only users whose MARKDELETE is 0, returning their code and login name. groupCode
        /// is appended as a number, so 0 or a negative value is sent as written.
        /// </summary>
        public DataTable GetUsers(long groupCode)
        {
            string strSql = "SELECT USERCODE,USERLOGINNAME FROM USERMASTER WHERE MARKDELETE = 0 AND GROUPCODE =" + groupCode;
            return GetUserInformation(Connectionstring,strSql);
        }
        #region Recent Documents Routine
        /// <summary>
        /// Stamps the row with the time from GeneralUtility.GetDateTimeofServer, formatted as
        /// MM/dd/yyyy HH:mm:ss with the invariant culture. The text therefore does not depend on
        /// the local culture. Every call inserts a new row, even for a file that is already in the
        /// list.
        /// </summary>
        public void AddtoMyRecentDocumentList(long UserCode, long FileCode, int isTemplate)
        {
            GeneralUtility objGeneralUtility = new GeneralUtility();
            String strSql = "INSERT INTO RECENTDOCS(USERCODE,FILECODE,FILEMODIFIEDDATE,ISTEMPLATE) VALUES(" + UserCode + "," + FileCode + ",'" + objGeneralUtility.GetDateTimeofServer().ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "'," + isTemplate + ")";
            AddUpdateRemoveUser(Connectionstring, strSql);
        }
        public DataTable GetMyRecentDocumentList(long UserCode)
        {
            // Joins RECENTDOCS to FILE and FILEMASTER on FILECODE, so an entry whose file row is
            // missing drops out. FIRST 15 together with ORDER BY RECENTID DESC keeps the 15 most
            // recent entries. DISTINCT merges repeated inserts of the same file into one row.
            String strSql = "SELECT first 15 DISTINCT  RECENTDOCS.FILECODE,\"FILE\".FILENAME,\"FILE\".FILECREATIONDATE,FILEMASTER.LAST_MODIFICATIONDATE FROM \"FILE\",RECENTDOCS,FILEMASTER WHERE \"FILE\".FILECODE= FILEMASTER.FILECODE  AND RECENTDOCS.FILECODE = \"FILE\".FILECODE AND RECENTDOCS.USERCODE=" + UserCode + " ORDER BY RECENTDOCS.RECENTID DESC";
            return GetUserInformation(Connectionstring, strSql);
        }
        /// <summary>
        /// Answers from the first RECENTDOCS row that matches both user and file. It returns false
        /// for no row or a null table.
        /// </summary>
        public bool isMyrecentDocumentisTemplate(long FileCode, long UserCode)
        {
            bool bisMyrecentDocumentisTemplate = false;
            String strSql = "SELECT ISTEMPLATE FROM RECENTDOCS WHERE USERCODE=" + UserCode + " AND FILECODE = " + FileCode;
            DataTable dtResult = GetUserInformation(Connectionstring, strSql);
            if (dtResult != null)
            {
                if (dtResult.Rows.Count > 0)
                {
                    // Only a stored 1 counts as a template; 0 or any other number gives false. A
                    // NULL cell becomes "", and the Int32 conversion then throws FormatException.
                    if (Convert.ToInt32(dtResult.Rows[0][0].ToString()) == 1) bisMyrecentDocumentisTemplate = true;
                    else bisMyrecentDocumentisTemplate = false;
                }
                else bisMyrecentDocumentisTemplate = false;
            }
            else bisMyrecentDocumentisTemplate = false;
            return bisMyrecentDocumentisTemplate;
        }
        #endregion Recent Documents Routine
        /// <summary>
        /// Returns whole days since the user's USERCREATIONDATE. It returns 0 when the user has no
        /// row or when any step throws.
        /// </summary>
        public int UserCreationDays(long UserCode)
        {
            int nUserCreationDays = 0;
            String strSql = "SELECT USERCREATIONDATE FROM USERMASTER WHERE USERCODE=" + UserCode;
            try
            {
                DataTable dtResult = GetUserInformation(Connectionstring, strSql);
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    // Parses the stored value's text with the current culture, so the format the
                    // database driver produces has to match that culture.
                    DateTime startTime = Convert.ToDateTime(dtResult.Rows[0][0].ToString());
                    // Formats the current time in the invariant culture and parses it back, which
                    // drops the fractional seconds.
                    DateTime endTime = Convert.ToDateTime(DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                    TimeSpan span = endTime - startTime;
                    // TimeSpan.Days truncates toward zero. A user created 2 days and 20 hours ago
                    // gets 2, and a creation date in the future gives 0 or a negative number.
                    nUserCreationDays = span.Days;
                }
                else nUserCreationDays = 0;
            }
            catch
            {
                nUserCreationDays = 0;
            }
            return nUserCreationDays;
        }
        /// <summary>
        /// Overwrites USERLOGINPASSWORD with the escaped text exactly as given. The return value is
        /// whatever AddUpdateRemoveUser reports for the UPDATE.
        /// </summary>
        public bool ChangeUserPassword(long UserCode, string newPassword)
        {
            String strSql = "UPDATE USERMASTER SET USERLOGINPASSWORD='" + EscapeSql(newPassword) + "' WHERE USERCODE = " + UserCode;
            return AddUpdateRemoveUser(Connectionstring, strSql);
        }
        /// <summary>
        /// Returns FIRSTNAME and LASTNAME joined by a space, or "" in several cases: no matching
        /// row (Rows[0] throws and the catch clears the result), a null table, or any error.
        /// </summary>
        public string GetName(string UserName)
        {
            string strName = "";
            try
            {
                // Under standard SQL, || with a NULL operand yields NULL. So a user missing either
                // name part gets a DBNull cell, which reads as "".
                String strSql = "SELECT FIRSTNAME ||' '|| LASTNAME AS \"NAME\" FROM USERMASTER WHERE USERLOGINNAME='" + EscapeSql(UserName) + "'";
                DataTable dtResult = GetUserInformation(Connectionstring, strSql);
                if (dtResult != null)
                {
                    strName = dtResult.Rows[0][0].ToString();
                }
            }
            catch
            {
                strName = "";
            }
            return strName;
        }
        /// <summary>
        /// Falls back to 1, not 0, when the user has no row or the table is null. A stored NULL
        /// throws on the Int32 conversion.
        /// </summary>
        public int GetUserLoginCount(long UserCode)
        {
            int nLoginCount = 0;
            String strSql = "SELECT LOGINCOUNT FROM USERMASTER WHERE USERCODE=" + UserCode;
            DataTable dtResult = GetUserInformation(Connectionstring, strSql);
            if (dtResult != null && dtResult.Rows.Count > 0)
            {
                nLoginCount = Convert.ToInt32(dtResult.Rows[0][0].ToString());
            }
            else
            {
                nLoginCount = 1;
            }
            return nLoginCount;
        }
        /// <summary>
        /// Lists up to 15 non-deleted files with the given FILETYPE whose AUTHOR is the user,
        /// newest LAST_MODIFICATIONDATE first.
        /// </summary>
        public DataTable LoadP2EFilesForDashBoard(string FileType, long UserCode)
        {
            String strSql = "SELECT FIRST 15 SKIP 0 \"FILE\".FILECODE,\"FILE\".FILENAME,\"FILE\".FILECREATIONDATE,FILEMASTER.LAST_MODIFICATIONDATE FROM \"FILE\",FILEMASTER WHERE \"FILE\".FILECODE = FILEMASTER.FILECODE AND \"FILE\".DELETED = 0 AND FILEMASTER.FILETYPE ='" + EscapeSql(FileType) + "' AND FILEMASTER.AUTHOR =" + UserCode + " ORDER BY FILEMASTER.LAST_MODIFICATIONDATE DESCENDING";
            return GetUserInformation(Connectionstring, strSql);
        }
        /// <summary>
        /// Reads EMAILID through a new IxmeRia.Users instance instead of the inherited call;
        /// GetMailIDOfUser runs the same query through the inherited call.
        /// </summary>
        public string GetEmailAddress(long UserCode)
        {
            string strEmailID = "";
            String strSql = "SELECT EMAILID FROM USERMASTER WHERE USERCODE=" + UserCode;
            IxmeRia.Users objUsers = new IxmeRia.Users();
            DataTable dtResult = new DataTable();
            dtResult = objUsers.GetUserInformation(Connectionstring, strSql);
            // Counts rows without a null check on dtResult, unlike GetUserLoginCount, so a null
            // table throws here. An empty table gives "".
            if(dtResult.Rows.Count>0)
            {
                strEmailID = dtResult.Rows[0][0].ToString();
            }
            else
            {
                strEmailID = "";
            }
            return strEmailID;
        }
        /// <summary>
        /// Returns SMTPSERVERADDRESS even though the local variable is named for a port. A user
        /// with no row gives "".
        /// </summary>
        public string GetSMTPServerAddress(long UserCode)
        {
            string strSMTPPort = "";
            String strSql = "SELECT SMTPSERVERADDRESS FROM USERMASTER WHERE USERCODE=" + UserCode;
            IxmeRia.Users objUsers = new IxmeRia.Users();
            DataTable dtResult = new DataTable();
            dtResult = objUsers.GetUserInformation(Connectionstring, strSql);
            if (dtResult.Rows.Count > 0)
            {
                strSMTPPort = dtResult.Rows[0][0].ToString();
            }
            else
            {
                strSMTPPort = "";
            }
            return strSMTPPort;

        }
        /// <summary>
        /// Same pattern as GetEmailAddress, reading SMTPSERVERUSERNAME; it returns "" for an
        /// unknown user.
        /// </summary>
        public string GetSMTPServerUserName(long UserCode)
        {
            string strSMTPServerUserName = "";
            String strSql = "SELECT SMTPSERVERUSERNAME FROM USERMASTER WHERE USERCODE=" + UserCode;
            IxmeRia.Users objUsers = new IxmeRia.Users();
            DataTable dtResult = new DataTable();
            dtResult = objUsers.GetUserInformation(Connectionstring, strSql);
            if (dtResult.Rows.Count > 0)
            {
                strSMTPServerUserName = dtResult.Rows[0][0].ToString();
            }
            else
            {
                strSMTPServerUserName = "";
            }
            return strSMTPServerUserName;
        }
        /// <summary>
        /// Same pattern, returning the stored SMTPSERVERPASSWORD text as it is, or "" for an
        /// unknown user.
        /// </summary>
        public string GetSMTPPassWord(long UserCode)
        {
            string strSMTPPassWord = "";
            String strSql = "SELECT SMTPSERVERPASSWORD FROM USERMASTER WHERE USERCODE=" + UserCode;
            IxmeRia.Users objUsers = new IxmeRia.Users();
            DataTable dtResult = new DataTable();
            dtResult = objUsers.GetUserInformation(Connectionstring, strSql);
            if (dtResult.Rows.Count > 0)
            {
                strSMTPPassWord = dtResult.Rows[0][0].ToString();
            }
            else
            {
                strSMTPPassWord = "";
            }
            return strSMTPPassWord;
        }
        /// <summary>
        /// Parses into a short, so any stored port above 32767 throws OverflowException before the
        /// value is widened to int. A missing user gives 0.
        /// </summary>
        public int GetSMTPPort(long UserCode)
        {
            short nSMTPPort = 0;
            String strSql = "SELECT SMTPPORT FROM USERMASTER WHERE USERCODE=" + UserCode;
            IxmeRia.Users objUsers = new IxmeRia.Users();
            DataTable dtResult = new DataTable();
            dtResult = objUsers.GetUserInformation(Connectionstring, strSql);
            if (dtResult.Rows.Count > 0)
            {
                // A NULL SMTPPORT becomes "" and throws FormatException instead of falling back to
                // 0.
                nSMTPPort = Convert.ToInt16(dtResult.Rows[0][0].ToString());
            }
            else
            {
                nSMTPPort = 0;
            }
            return nSMTPPort;
        }
        /// <summary>
        /// Reads row 0 without checking the row count, so an unknown user code throws instead of
        /// returning a default.
        /// </summary>
        public long GetSSL(long UserCode)
        {
            String strSql = "SELECT SSL FROM USERMASTER WHERE USERCODE=" + UserCode;
            IxmeRia.Users objUsers = new IxmeRia.Users();
            DataTable dtResult = new DataTable();
            dtResult = objUsers.GetUserInformation(Connectionstring, strSql);
            return Convert.ToInt64(dtResult.Rows[0][0].ToString());
        }
        public long GetFaxNo(string UserName)
        {
            long nFaxNo = 0;
            // Sends UserName as the @p0 parameter value instead of splicing it into the text. The
            // result is converted to a string and parsed; a missing row, NULL or non-numeric fax
            // number leaves nFaxNo at 0.
            long.TryParse(Convert.ToString(Sql.Value(Connectionstring, "SELECT FAXNO FROM USERMASTER WHERE USERLOGINNAME = @p0", UserName)), out nFaxNo);
            return nFaxNo;
        }
        /// <summary>
        /// Inserts one USERMASTER row. The VALUES list follows the 28 column names in order, so
        /// adding or moving a column means changing both lists together. RightsCode comes before
        /// GroupCode in the parameters but after ACCESSLEVEL in the columns.
        /// </summary>
        public bool AddUser(string UserName, string password, string FirstName, string MiddleName, string LastName, string contactno, string FaxNo, string LastLogin, int LoginCount, string CreationDate, string RightsCode, long GroupCode, int AccessLevel, string SMTPServerUserName, string SMTPServerPassword, string SMTPServerAddress, int SMTPPort, string EMail, string JobTitle, string Notes, int SSL,string City,string State,string Country,string ZIPCode)
        {
            String strSql = "INSERT INTO USERMASTER(USERLOGINNAME,USERLOGINPASSWORD,FIRSTNAME,MIDDLENAME,LASTNAME,CONTACTNO,FAXNO,LASTLOGIN,LOGINCOUNT,USERCREATIONDATE,GROUPCODE,ACCESSLEVEL,RIGHTSCODE,SMTPSERVERUSERNAME,SMTPSERVERPASSWORD,SMTPSERVERADDRESS,SMTPPORT,EMAILID,JOBTITLE,NOTES,SSL,CITY,STATEPROVINCE,COUNTRY,ZIPCODE,STATUS,MARKDELETE,FAXSERVICE) VALUES";
            // String inputs are escaped and quoted, and numeric ones are appended bare. The
            // trailing 1 fills STATUS.
            strSql += "('" + EscapeSql(UserName) + "','" + EscapeSql(password) + "','" + EscapeSql(FirstName) + "','" + EscapeSql(MiddleName) + "','" + EscapeSql(LastName) + "','" + EscapeSql(contactno) + "','" + EscapeSql(FaxNo) + "','" + EscapeSql(LastLogin) + "'," + LoginCount + ",'" + EscapeSql(CreationDate) + "'," + Convert.ToInt64(GroupCode) + "," + AccessLevel + ",'" + EscapeSql(RightsCode) + "','" + EscapeSql(SMTPServerUserName) + "','" + EscapeSql(SMTPServerPassword) + "','" + EscapeSql(SMTPServerAddress) + "'," + SMTPPort + ",'" + EscapeSql(EMail) + "','" + EscapeSql(JobTitle) + "','" + EscapeSql(Notes) + "'," + SSL+",'"+EscapeSql(City)+"','"+EscapeSql(State)+"','"+EscapeSql(Country)+"','"+EscapeSql(ZIPCode)+"',"+1+",";
            // Fills MARKDELETE and FAXSERVICE with 0, so a new user is not marked deleted and
            // starts with the fax service off.
            strSql += 0 + "," + 0 + ")";
            return AddUpdateRemoveUser(Connectionstring, strSql);
        }
        /// <summary>
        /// Takes the code as text and returns false without touching the database when it is not a
        /// whole number, e.g. "12a". A valid code deletes the row outright instead of setting
        /// MARKDELETE.
        /// </summary>
        public bool RemoveUser(string UserCode)
        {
            long lUserCode;
            if (!long.TryParse(UserCode, out lUserCode)) return false;
            string strSql = "DELETE FROM USERMASTER WHERE USERCODE=" + lUserCode;
            return AddUpdateRemoveUser(Connectionstring, strSql);
        }
        public bool UpdateLoginCount(long UserCode)
        {
            // The increment happens inside the UPDATE, so the count is not read first and written
            // back. The statement goes through the two-string UpdateLoginCount overload instead of
            // AddUpdateRemoveUser.
            String strSql = "UPDATE USERMASTER SET LOGINCOUNT=LOGINCOUNT+1 WHERE USERCODE=" + UserCode;
            return UpdateLoginCount(Connectionstring, strSql);
        }
        public DataTable LoadUserInformationToDisplay()
        {
            // The quoted aliases become the DataTable column names, such as "User Name" and "Zip
            // Code". The inner join drops users whose GROUPCODE has no GROUP row, and MARKDELETE=0
            // drops deleted users.
            String strSql = "SELECT USERMASTER.USERLOGINNAME AS \"User Name\",USERMASTER.JOBTITLE AS \"Job Title\",\"GROUP\".GROUPNAME AS \"Group\",USERMASTER.FIRSTNAME AS \"First Name\",USERMASTER.MIDDLENAME AS \"Middle Name\",USERMASTER.LASTNAME AS \"Last Name\",USERMASTER.CONTACTNO AS \"Contact Number\",USERMASTER.FAXNO AS \"Fax Number\",USERMASTER.EMAILID AS \"Email ID\",USERMASTER.CITY AS \"City\",USERMASTER.STATEPROVINCE AS \"State/Province\",USERMASTER.COUNTRY AS \"Country\",USERMASTER.ZIPCODE AS  \"Zip Code\" FROM USERMASTER,\"GROUP\" WHERE USERMASTER.GROUPCODE=\"GROUP\".GROUPCODE AND USERMASTER.MARKDELETE=0";
            return GetUserInformation(Connectionstring, strSql);
        }
        /// <summary>
        /// Returns true only when a row matches both name and password and the C# comparison below
        /// also passes. A database error or no row returns false.
        /// </summary>
        public bool VerifyUser(string UserLoginName, string Password)
        {
            String strSql = "SELECT USERLOGINNAME,USERLOGINPASSWORD FROM USERMASTER WHERE USERLOGINNAME='" + EscapeSql(UserLoginName) + "' AND USERLOGINPASSWORD='" + EscapeSql(Password) + "'";
          
            DataTable dtUserVerify = new DataTable();
            bool bVerifyUser = false;
            try
            {
                dtUserVerify = GetUserInformation(Connectionstring, strSql);
                if (dtUserVerify.Rows.Count > 0)
                {
                    // C# string == is an ordinal, case-sensitive compare. If the database matched
                    // with a case-insensitive collation, "Admin" against a stored "admin" still
                    // fails here.
                    if (dtUserVerify.Rows[0][0].ToString() == UserLoginName && dtUserVerify.Rows[0][1].ToString() == Password)
                        bVerifyUser = true;
                    else bVerifyUser = false;
                }
                else
                {
                    bVerifyUser = false;
                }
            }
            catch
            {
                bVerifyUser = false;
            }
            return bVerifyUser;
        }
        /// <summary>
        /// The Connectionstring parameter hides the field of the same name, so this query runs
        /// against whatever string the caller passes. An unknown login gives "".
        /// </summary>
        public string GetUserPassword(string Connectionstring, string UserLoginName)
        {
            string strUserPassword = "";
            String strSql = "SELECT USERLOGINPASSWORD FROM USERMASTER WHERE USERLOGINNAME='" + EscapeSql(UserLoginName) + "'";
            DataTable dtUserPasswod = GetUserInformation(Connectionstring, strSql);
            if (dtUserPasswod.Rows.Count > 0) strUserPassword = dtUserPasswod.Rows[0][0].ToString();
            else strUserPassword = "";
            return strUserPassword;

        }
        /// <summary>
        /// Returns -1 for an unknown login, which callers can tell apart from a stored level of 0.
        /// </summary>
        public int GetUserAccessLevel(string UserName)
        {
            int lUserAccessLevel = 0;
            String strSql = "SELECT ACCESSLEVEL FROM USERMASTER WHERE USERLOGINNAME='" + EscapeSql(UserName) + "'";
            
            DataTable dtUserAccessLevel = GetUserInformation(Connectionstring, strSql);
            if (dtUserAccessLevel.Rows.Count > 0)
                lUserAccessLevel = Convert.ToInt32(dtUserAccessLevel.Rows[0][0].ToString());
            else
                lUserAccessLevel = -1;
            return lUserAccessLevel;
        }
        /// <summary>
        /// Returns 0 for an unknown login. GetUserGroupCode passes this value straight into its own
        /// query.
        /// </summary>
        public long GetUserCode(string UserName)
        {
            long lUserCode = 0;
            String strSql = "SELECT USERCODE FROM USERMASTER WHERE USERLOGINNAME='" + EscapeSql(UserName) + "'";
           
            DataTable dtUserCode = GetUserInformation(Connectionstring, strSql);
            if (dtUserCode.Rows.Count > 0)
            {
                lUserCode = Convert.ToInt64(dtUserCode.Rows[0][0].ToString());
            }
            else lUserCode = 0;
            return lUserCode;
        }
        /// <summary>
        /// Returns "" when no user has this code. The code is appended as a number.
        /// </summary>
        public string GetUserLoginName(long code)
        {
            string struserlogin = "";
            String strSql = "SELECT USERLOGINNAME FROM USERMASTER WHERE USERCODE= "+code;
           
            DataTable dtUserLoginName = GetUserInformation(Connectionstring, strSql);
            if (dtUserLoginName.Rows.Count > 0)
            {
                struserlogin = dtUserLoginName.Rows[0][0].ToString();
            }
            else struserlogin = "";
            return struserlogin;
        }
        /// <summary>
        /// Joins the user to their group and returns GROUP.STATUS. No row (unknown user or missing
        /// group) throws on Rows[0].
        /// </summary>
        public int GetStatusofMyGroup(long UserCode)
        {
             String strSql = "SELECT \"GROUP\".STATUS FROM \"GROUP\",USERMASTER WHERE \"GROUP\".GROUPCODE=USERMASTER.GROUPCODE AND USERMASTER.USERCODE="+UserCode;
            
            DataTable dtResult = GetUserInformation(Connectionstring, strSql);
            return Convert.ToInt32(dtResult.Rows[0][0].ToString());
        }
        /// <summary>
        /// Searches users by five text patterns plus filters for online state, group and status. A
        /// null string argument throws on Contains before any query runs.
        /// </summary>
        public DataTable SearchUser(int online,string UserName, string FirstName, string LastName, string JobTitle, string ContactNo, long GroupCode, int Status)
        {
            string strsql = "";
            // Treats * as the user's own wildcard and turns it into SQL %. Text without * becomes
            // a contains-match. For example, "jo*" becomes "jo%" (starts with jo), "jo" becomes
            // "%jo%", and "" becomes "%%", which matches any non-null value.
            if (UserName.Contains("*"))
            {
                UserName = UserName.Replace('*', '%');
            }
            else UserName = "%" + UserName + "%";
            if (FirstName.Contains("*"))
            {
                FirstName = FirstName.Replace("*", "%");
            }
            else FirstName = "%" + FirstName + "%";
            if (LastName.Contains("*"))
            {
                LastName = LastName.Replace("*", "%");
            }
            else LastName = "%" + LastName + "%";
            if (JobTitle.Contains("*"))
            {
                JobTitle = JobTitle.Replace("*", "%");
            }
            else JobTitle = "%" + JobTitle + "%";
            if (ContactNo.Contains("*"))
            {
                ContactNo = ContactNo.Replace("*", "%");
            }
            else ContactNo = "%" + ContactNo + "%";
            // Escaping happens after the wildcard step; % and _ typed by the caller still act as
            // LIKE wildcards.
            UserName = EscapeSql(UserName);
            FirstName = EscapeSql(FirstName);
            LastName = EscapeSql(LastName);
            JobTitle = EscapeSql(JobTitle);
            ContactNo = EscapeSql(ContactNo);

            // online == 1 keeps users whose code is in ONLINEUSERS; any other value keeps only
            // users not in it. Within each branch, GroupCode 0 means any group and Status -1 means
            // any status. That gives eight query texts that differ only in these filters.
            if (online == 1)
            {
                if (GroupCode != 0)
                {
                    if (Status == -1)
                    {
                        // Under standard SQL, LIKE never matches NULL, so a user with a NULL first
                        // name, last name, contact number or job title is left out even by a %%
                        // pattern.
                        strsql = "SELECT USERMASTER.USERLOGINNAME as \"User Name\",USERMASTER.JOBTITLE as \"Job Title\",\"GROUP\".GROUPNAME AS \"Group Name\",USERMASTER.FIRSTNAME as \"First Name\",USERMASTER.MIDDLENAME as \"Middle Name\",USERMASTER.LASTNAME as \"Last Name\",USERMASTER.CONTACTNO as \"Contact Number\",USERMASTER.FAXNO AS \"Fax Number\",USERMASTER.EMAILID AS \"Email ID\",USERMASTER.CITY AS \"City\",USERMASTER.STATEPROVINCE AS \"State/Province\",USERMASTER.COUNTRY AS \"Country\",USERMASTER.ZIPCODE as \"ZipCode\" FROM USERMASTER,\"GROUP\" WHERE \"GROUP\".GROUPCODE=USERMASTER.GROUPCODE AND USERMASTER.USERCODE IN (SELECT USERCODE FROM ONLINEUSERS) AND USERMASTER.MARKDELETE=0 AND USERMASTER.USERLOGINNAME like '" + UserName + "' AND USERMASTER.FIRSTNAME like '" + FirstName + "' AND USERMASTER.LASTNAME like '" + LastName + "' AND USERMASTER.CONTACTNO LIKE '" + ContactNo + "' AND USERMASTER.JOBTITLE LIKE '" + JobTitle + "' AND USERMASTER.GROUPCODE=" + GroupCode;
                    }
                    else
                    {
                        strsql = "SELECT USERMASTER.USERLOGINNAME as\"User Name\",USERMASTER.JOBTITLE as \"Job Title\",\"GROUP\".GROUPNAME as \"Group Name\",USERMASTER.FIRSTNAME as \"First Name\",USERMASTER.MIDDLENAME as \"Middle Name\",USERMASTER.LASTNAME as \"Last Name\",USERMASTER.CONTACTNO as \"Contact Number\",USERMASTER.FAXNO as \"Fax Number\",USERMASTER.EMAILID AS \"Email ID\",USERMASTER.CITY as \"City\",USERMASTER.STATEPROVINCE as \"State/Province\",USERMASTER.COUNTRY as \"Country\",USERMASTER.ZIPCODE as \"ZipCode\" FROM USERMASTER,\"GROUP\" WHERE \"GROUP\".GROUPCODE=USERMASTER.GROUPCODE AND USERMASTER.USERCODE IN (SELECT USERCODE FROM ONLINEUSERS) AND USERMASTER.MARKDELETE=0 AND USERMASTER.USERLOGINNAME like '" + UserName + "' AND USERMASTER.FIRSTNAME like '" + FirstName + "' AND USERMASTER.LASTNAME like '" + LastName + "' AND USERMASTER.CONTACTNO LIKE '" + ContactNo + "' AND USERMASTER.JOBTITLE LIKE '" + JobTitle + "' AND USERMASTER.GROUPCODE=" + GroupCode+" AND USERMASTER.STATUS = "+Status;
                    }
                }
                else
                {
                    if (Status == -1)
                    {
                        strsql = "SELECT USERMASTER.USERLOGINNAME as \"User Name\" ,USERMASTER.JOBTITLE as \"Job Title\",\"GROUP\".GROUPNAME as \"Group Name\",USERMASTER.FIRSTNAME as \"First Name\",USERMASTER.MIDDLENAME AS \"Middle Name\",USERMASTER.LASTNAME as \"Last Name\",USERMASTER.CONTACTNO as \"Contact Number\",USERMASTER.FAXNO as \"Fax Number\",USERMASTER.EMAILID as \"Email ID\",USERMASTER.CITY as \"City\",USERMASTER.STATEPROVINCE as \"State/Province\",USERMASTER.COUNTRY as \"Country\",USERMASTER.ZIPCODE as \"ZipCode\" FROM USERMASTER,\"GROUP\" WHERE \"GROUP\".GROUPCODE=USERMASTER.GROUPCODE AND USERMASTER.USERCODE IN (SELECT USERCODE FROM ONLINEUSERS) AND USERMASTER.MARKDELETE=0 AND USERMASTER.USERLOGINNAME like '" + UserName + "' AND USERMASTER.FIRSTNAME like '" + FirstName + "' AND USERMASTER.LASTNAME like '" + LastName + "' AND USERMASTER.CONTACTNO LIKE '" + ContactNo + "' AND USERMASTER.JOBTITLE LIKE '" + JobTitle + "'";
                    }
                    else
                    {
                        strsql = "SELECT USERMASTER.USERLOGINNAME AS \"User Name\",USERMASTER.JOBTITLE as \"Job Title\",\"GROUP\".GROUPNAME As \"Group Name\",USERMASTER.FIRSTNAME as \"First Name\",USERMASTER.MIDDLENAME as \"Middle Name\",USERMASTER.LASTNAME as \"Last Name\",USERMASTER.CONTACTNO as \"Contact Number\",USERMASTER.FAXNO as \"Fax Number\",USERMASTER.EMAILID as \"Email ID\",USERMASTER.CITY as \"City\",USERMASTER.STATEPROVINCE as \"State/Province\",USERMASTER.COUNTRY as \"Country\",USERMASTER.ZIPCODE as \"ZipCode\" FROM USERMASTER,\"GROUP\" WHERE \"GROUP\".GROUPCODE=USERMASTER.GROUPCODE AND USERMASTER.USERCODE IN (SELECT USERCODE FROM ONLINEUSERS) AND USERMASTER.MARKDELETE=0 AND USERMASTER.USERLOGINNAME like '" + UserName + "' AND USERMASTER.FIRSTNAME like '" + FirstName + "' AND USERMASTER.LASTNAME like '" + LastName + "' AND USERMASTER.CONTACTNO LIKE '" + ContactNo + "' AND USERMASTER.JOBTITLE LIKE '" + JobTitle + "' AND USERMASTER.STATUS = "+Status;
                    }
                }
            }
            else
            {
                if (GroupCode != 0)
                {
                    if (Status == -1)
                    {
                        strsql = "SELECT USERMASTER.USERLOGINNAME as \"User Name\",USERMASTER.JOBTITLE as \"Job Title\",\"GROUP\".GROUPNAME as \"Group Name\",USERMASTER.FIRSTNAME as \"First Name\",USERMASTER.MIDDLENAME AS \"Middle Name\",USERMASTER.LASTNAME as \"Last Name\",USERMASTER.CONTACTNO as \"Contact Number\",USERMASTER.FAXNO as \"Fax Number\",USERMASTER.EMAILID as \"Email ID\",USERMASTER.CITY AS \"City\",USERMASTER.STATEPROVINCE as \"State/Province\",USERMASTER.COUNTRY as \"Country\",USERMASTER.ZIPCODE as \"ZipCode\" FROM USERMASTER,\"GROUP\" WHERE \"GROUP\".GROUPCODE=USERMASTER.GROUPCODE AND USERMASTER.USERCODE NOT IN(SELECT USERCODE FROM ONLINEUSERS) AND USERMASTER.MARKDELETE=0 AND USERMASTER.USERLOGINNAME like '" + UserName + "' AND USERMASTER.FIRSTNAME like '" + FirstName + "' AND USERMASTER.LASTNAME like '" + LastName + "' AND USERMASTER.CONTACTNO LIKE '" + ContactNo + "' AND USERMASTER.JOBTITLE LIKE '" + JobTitle + "' AND USERMASTER.GROUPCODE=" + GroupCode;
                    }
                    else
                    {
                        strsql = "SELECT USERMASTER.USERLOGINNAME as \"User Name\",USERMASTER.JOBTITLE as \"Job Title\",\"GROUP\".GROUPNAME as \"Group Name\",USERMASTER.FIRSTNAME as \"First Name\",USERMASTER.MIDDLENAME as \"Middle Name\",USERMASTER.LASTNAME as \"Last Name\",USERMASTER.CONTACTNO as \"Contact Number\" ,USERMASTER.FAXNO as \"Fax Number\",USERMASTER.EMAILID as \"Email ID\",USERMASTER.CITY as \"City\",USERMASTER.STATEPROVINCE as \"State/Province\",USERMASTER.COUNTRY as \"Country\",USERMASTER.ZIPCODE as \"ZipCode\" FROM USERMASTER,\"GROUP\" WHERE \"GROUP\".GROUPCODE=USERMASTER.GROUPCODE AND USERMASTER.USERCODE NOT IN(SELECT USERCODE FROM ONLINEUSERS) AND USERMASTER.MARKDELETE=0 AND USERMASTER.USERLOGINNAME like '" + UserName + "' AND USERMASTER.FIRSTNAME like '" + FirstName + "' AND USERMASTER.LASTNAME like '" + LastName + "' AND USERMASTER.CONTACTNO LIKE '" + ContactNo + "' AND USERMASTER.JOBTITLE LIKE '" + JobTitle + "' AND USERMASTER.GROUPCODE=" + GroupCode + " AND USERMASTER.STATUS = "+Status;
                    }
                }
                else
                {
                    if (Status == -1)
                    {
                        strsql = "SELECT USERMASTER.USERLOGINNAME AS \"User Name\",USERMASTER.JOBTITLE as \"Job Title\",\"GROUP\".GROUPNAME as \"Group Name\",USERMASTER.FIRSTNAME as \"First Name\",USERMASTER.MIDDLENAME as \"Middle Name\",USERMASTER.LASTNAME as \"Last Name\",USERMASTER.CONTACTNO as \"Contact Number\",USERMASTER.FAXNO as \"Fax Number\" ,USERMASTER.EMAILID as \"Email ID\",USERMASTER.CITY as \"City\",USERMASTER.STATEPROVINCE as \"State/Province\",USERMASTER.COUNTRY as \"Country\",USERMASTER.ZIPCODE as \"ZipCode\" FROM USERMASTER,\"GROUP\" WHERE \"GROUP\".GROUPCODE=USERMASTER.GROUPCODE AND USERMASTER.USERCODE NOT IN(SELECT USERCODE FROM ONLINEUSERS) AND USERMASTER.MARKDELETE=0 AND USERMASTER.USERLOGINNAME like '" + UserName + "' AND USERMASTER.FIRSTNAME like '" + FirstName + "' AND USERMASTER.LASTNAME like '" + LastName + "' AND USERMASTER.CONTACTNO LIKE '" + ContactNo + "' AND USERMASTER.JOBTITLE LIKE '" + JobTitle + "'";
                    }
                    else
                    {
                        strsql = "SELECT USERMASTER.USERLOGINNAME as \"User Name\",USERMASTER.JOBTITLE as \"Job Title\",\"GROUP\".GROUPNAME as \"Group Name\",USERMASTER.FIRSTNAME as \"First Name\",USERMASTER.MIDDLENAME as \"Middle Name\",USERMASTER.LASTNAME as \"Last Name\",USERMASTER.CONTACTNO as \"Contact Number\",USERMASTER.FAXNO as \"Fax Number\",USERMASTER.EMAILID as \"Email ID\",USERMASTER.CITY as \"City\",USERMASTER.STATEPROVINCE as \"State/Province\",USERMASTER.COUNTRY as \"Country\",USERMASTER.ZIPCODE as \"ZipCode\" FROM USERMASTER,\"GROUP\" WHERE \"GROUP\".GROUPCODE=USERMASTER.GROUPCODE AND USERMASTER.USERCODE NOT IN(SELECT USERCODE FROM ONLINEUSERS) AND USERMASTER.MARKDELETE=0 AND USERMASTER.USERLOGINNAME like '" + UserName + "' AND USERMASTER.FIRSTNAME like '" + FirstName + "' AND USERMASTER.LASTNAME like '" + LastName + "' AND USERMASTER.CONTACTNO LIKE '" + ContactNo + "' AND USERMASTER.JOBTITLE LIKE '" + JobTitle + "' AND USERMASTER.STATUS = "+Status;
                    }
                }
            }
            // Runs against Database.Connectionstring instead of the string passed to this
            // instance's constructor.
            return GetUserInformation(Database.Connectionstring, strsql);
        }
        /// <summary>
        /// Any non-zero STATUS counts as true. An unknown user throws on Rows[0].
        /// </summary>
        public bool GetUserStatus(long UserCode)
        {
            bool bUserStatus = false;
            string strSql = "SELECT STATUS FROM USERMASTER WHERE USERCODE=" + UserCode;
            DataTable dtResult = GetUserInformation(Connectionstring, strSql);
            int nUserStatus = Convert.ToInt32(dtResult.Rows[0][0].ToString());
            if (nUserStatus == 0) bUserStatus = false;
            else bUserStatus = true;
            return bUserStatus;
        }
        public DataTable GetUserList()
        {
            string strSql = "SELECT USERLOGINNAME FROM USERMASTER WHERE MARKDELETE = 0";
            return GetUserInformation(Connectionstring, strSql);
        }
        public bool StartStopFaxService(long UserCode,bool serviceStatus)
        {
            string strSql = "";
            // Stores the flag as 0 or 1 in FAXSERVICE. isFaxServiceRunning reads the same column
            // back.
            if (!serviceStatus) strSql = "UPDATE USERMASTER SET FAXSERVICE=0 WHERE USERCODE=" + UserCode; else strSql = "UPDATE USERMASTER SET FAXSERVICE=1 WHERE USERCODE=" + UserCode;
            return AddUpdateRemoveUser(Connectionstring, strSql);
        }
        /// <summary>
        /// Any non-zero FAXSERVICE value counts as running. No row for the user throws on Rows[0].
        /// </summary>
        public bool isFaxServiceRunning(long UserCode)
        {
            bool bisFaxRunning = false;
            string strSql = "SELECT FAXSERVICE FROM USERMASTER WHERE USERCODE=" + UserCode;
            DataTable dtResult = GetUserInformation(Connectionstring, strSql);
            int nisFaxRunning = Convert.ToInt32(dtResult.Rows[0][0].ToString());
            if (nisFaxRunning == 0) bisFaxRunning = false;
            else bisFaxRunning = true;
            return bisFaxRunning;
        }
        public DataTable GetMyPerosnalFiles(long UserCode)
        {
            // Lists up to 15 files addressed to the user through PERSONALTO that are neither
            // deleted nor moved to cold storage, newest modification first.
            string strSql = "SELECT FIRST 15 SKIP 0 \"FILE\".FILECODE,\"FILE\".FILENAME,\"FILE\".FILECREATIONDATE,FILEMASTER.LAST_MODIFICATIONDATE FROM \"FILE\",FILEMASTER WHERE \"FILE\".FILECODE = FILEMASTER.FILECODE AND DELETED= 0 AND TOCOLDSTORAGE=0 AND PERSONALTO = " + UserCode + " ORDER BY FILEMASTER.LAST_MODIFICATIONDATE DESCENDING";
            return GetUserInformation(Connectionstring, strSql);
        }
        /// <summary>
        /// Returns "" when the user or their GROUP row is missing.
        /// </summary>
        public string GetUserGroup(long UserCode)
        {
            string strGroup = "";
            string strSql = "SELECT GROUPNAME FROM USERMASTER,\"GROUP\" WHERE USERMASTER.GROUPCODE = \"GROUP\".GROUPCODE AND USERMASTER.USERCODE=" + UserCode;
            DataTable dtResult = GetUserInformation(Connectionstring, strSql);
            if (dtResult.Rows.Count > 0) strGroup = dtResult.Rows[0][0].ToString(); else strGroup = "";
            return strGroup;
        }
        /// <summary>
        /// Calls GetUserCode first, a separate query, then reads GROUPCODE. An unknown login gives
        /// code 0, which normally returns no row and so 0. Any exception also gives 0.
        /// </summary>
        public long GetUserGroupCode(string LogInUser)
        {
            long lusergroupcode = 0;
            try
            {
                string strSql = "SELECT USERMASTER.GROUPCODE FROM USERMASTER,\"GROUP\" WHERE USERMASTER.GROUPCODE = \"GROUP\".GROUPCODE AND USERMASTER.USERCODE = " + GetUserCode(LogInUser);
                DataTable dtResult = GetUserInformation(Connectionstring, strSql);
                // Converts the cell object directly, not its text; a NULL GROUPCODE throws
                // InvalidCastException, which the catch turns into 0.
                if (dtResult.Rows.Count > 0) lusergroupcode = Convert.ToInt64(dtResult.Rows[0][0]); else lusergroupcode = 0;
             }
            catch
            {
                lusergroupcode = 0;
            }
            return lusergroupcode;
        }
        public void MakeUsersLastLoginTimeEntry(long UserCode,string LastLoginDateTime)
        {
            // Binds the timestamp text and the code as @p0 and @p1. LASTLOGIN receives the string
            // exactly as the caller formatted it.
            Sql.Execute(Connectionstring, "UPDATE USERMASTER SET LASTLOGIN = @p0 WHERE USERCODE = @p1", LastLoginDateTime, UserCode);
        }
        /// <summary>
        /// Returns true when a non-deleted user already has this login name, ignoring case. Both
        /// sides are uppercased, so "ADMIN" and "admin" collide. A null name throws at ToUpper.
        /// </summary>
        public bool GetUserName(string UserName)
        {
            bool bvalidUserName = false;
            // COUNT(*) is aliased USERLOGINNAME only as a column name; the cell holds the number
            // of matches.
            string strSql = "SELECT COUNT(*) USERLOGINNAME FROM USERMASTER WHERE upper(USERLOGINNAME) = '" + EscapeSql(UserName.ToUpper()) + "' AND MARKDELETE = 0";
            DataTable dtResult = GetUserInformation(Connectionstring, strSql);
            // Converts the cell object directly. COUNT returns one row even when nothing matches,
            // so Rows[0] is present when the query succeeds.
            if (Convert.ToInt32(dtResult.Rows[0][0]) == 0) { 
                bvalidUserName = false; }
            else bvalidUserName = true;
            return bvalidUserName;
        }
        public bool UpdateGroupAccessLevel(string UserName,int AccessLevel)
        {
            // Changes ACCESSLEVEL only on non-deleted rows with this login name, so a
            // marked-deleted user keeps its old level.
            string strSql = "UPDATE USERMASTER SET USERMASTER.ACCESSLEVEL=" + AccessLevel+" WHERE USERMASTER.USERLOGINNAME = '"+EscapeSql(UserName)+"' AND USERMASTER.MARKDELETE = 0";
            return AddUpdateRemoveUser(Connectionstring, strSql);
        }
        /// <summary>
        /// Checks that the login name and EMAILID belong to the same user row. Both comparisons are
        /// left to the database's collation.
        /// </summary>
        public bool VerifyUserWithEmail(string UserName,string Email)
        {
            bool bValid = false;
            string strSql = "SELECT COUNT(*) FROM USERMASTER WHERE USERLOGINNAME ='"+EscapeSql(UserName)+"' AND EMAILID='"+EscapeSql(Email)+"'";
            DataTable dtUserVerify = GetUserInformation(Connectionstring, strSql);
            if (dtUserVerify != null && dtUserVerify.Rows.Count > 0)
            {
                if (Convert.ToInt32(dtUserVerify.Rows[0][0]) > 0) bValid = true;
                else bValid = false;
            }
            else
            {
                bValid = false;
            }
            return bValid;
        }
        /// <summary>
        /// Returns the same column as GetEmailAddress; an unknown user gives "".
        /// </summary>
        public string GetMailIDOfUser(long UserCode)
        {
            string strMailID = "";
            string strSql = "SELECT EMAILID FROM USERMASTER WHERE USERCODE=" + UserCode;
            DataTable dtResult = GetUserInformation(Connectionstring, strSql);
            if (dtResult.Rows.Count > 0) strMailID = dtResult.Rows[0][0].ToString(); else strMailID = "";
            return strMailID;
        }
        /// <summary>
        /// Counts READONLY rows with this file and author. COUNT always yields one row, so Rows[0]
        /// holds the count whenever the query succeeds.
        /// </summary>
        public bool isAuthorofReadonlyFile(long FileCode, long AuthorCode)
        {
            bool bisreadonlyfile = false;
            string strSql = "SELECT COUNT(*) FROM READONLY WHERE AUTHOR=" + AuthorCode +" AND FILECODE =" + FileCode ;
            DataTable dtResult = GetUserInformation(Connectionstring, strSql);
            if (dtResult != null)
            {
                if (Convert.ToInt32(dtResult.Rows[0][0].ToString()) > 0) bisreadonlyfile = true;
                else bisreadonlyfile = false;
            }
            else
            {
                bisreadonlyfile = false;
            }
            return bisreadonlyfile;
        }
        /// <summary>
        /// Authors always have access. Other users need their code in the file's ALLOWACCESSTO
        /// list.
        /// </summary>
        public bool canAccessReadonlyFile(long FileCode,long UserCode)
        {
            bool bcanAccess = false;
            
                if (isAuthorofReadonlyFile(FileCode, UserCode)) bcanAccess = true;
                else
                {
                    // Only the first READONLY row for the file is read. A file with no READONLY
                    // row throws on Rows[0].
                    string strSql = "SELECT ALLOWACCESSTO FROM READONLY WHERE FILECODE = " + FileCode;
                    DataTable dtAccessList = GetUserInformation(Connectionstring, strSql);
                    if (dtAccessList != null)
                    {
                        string strList = dtAccessList.Rows[0][0].ToString();
                        string[] strtmpArray;
                        // Splits the comma list and skips empty entries. For example, "12,,7,"
                        // gives "12", "", "7" and "", and user 7 matches on the third entry. A
                        // non-numeric entry throws FormatException.
                        strtmpArray = strList.Split(',');
                        for (int i = 0; i < strtmpArray.Length; i++)
                        {
                            if (strtmpArray[i] != "")
                            {
                                // Convert.ToInt64 accepts leading and trailing spaces, so a list
                                // written as "12, 7" still matches 7.
                                if (UserCode == Convert.ToInt64(strtmpArray[i]))
                                {
                                    bcanAccess = true;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        bcanAccess = false;
                    }
                }
            return bcanAccess;
        }
        public string GetAuthorofreadonlyFile(long FileCode)
        {
            // Looks up the author's login name with a correlated subquery over the READONLY row.
            // No READONLY row throws on Rows[0], and an author code with no user gives "".
            string strSql = "SELECT (SELECT USERLOGINNAME FROM USERMASTER WHERE USERCODE = AUTHOR) FROM READONLY WHERE FILECODE =" + FileCode;
            DataTable dtAuthor = GetUserInformation(Connectionstring, strSql);
            return dtAuthor.Rows[0][0].ToString();
        }
        /// <summary>
        /// Returns "" for an unknown login and for a NULL JOBTITLE alike.
        /// </summary>
        public string GetJobTitle(string UserLoginName)
        {
            string strUser = "";
            string strSql = "SELECT JOBTITLE FROM USERMASTER WHERE USERLOGINNAME='" + EscapeSql(UserLoginName) + "'";
            DataTable dtUser = GetUserInformation(Connectionstring, strSql);
            if (dtUser.Rows.Count > 0) strUser = dtUser.Rows[0][0].ToString(); else strUser = "";
            return strUser;
        }
    }
}
