/*
 * Reads and changes rows of the USERMASTER table, joined where needed with GROUP, FILE, FILEMASTER
 * and ONLINEUSERS, and hands the results back as strings, numbers, flags or DataTables. Most
 * methods build one SQL statement and pass it to an inherited helper: GetUserInformation for
 * reads, AddUpdateRemoveUser or UpdateLoginCount for writes. All of them run against
 * Database.Connectionstring, except GetUserPassword, which takes its connection string from the
 * caller. GetFaxNo and MakeUsersLastLoginTimeEntry go through Sql with @p placeholders instead of
 * building the values into the text. Text arguments are spliced into quoted literals only after
 * EscapeSqlText, while numeric arguments are appended in their default string form; the class
 * holds no fields, so calls need no particular order.
 */
using System;
using System.Data;
using System.Data.OleDb;
using IxmeRia;
namespace SolriMex
{
    /// <summary>
    /// Derives from IxmeRia.Users so methods can reach the query helpers through base. The email
    /// and SMTP getters, GetSMTPPort and GetSSL instead create a new IxmeRia.Users and call the
    /// same GetUserInformation method on that separate instance.
    /// </summary>
    public class Users : IxmeRia.Users
    {
        /// <summary>
        /// Get the Name of the User
        /// </summary>
        /// <param name="UserName">The Login:UserName</param>
        /// <returns>FirstName LastName</returns>
        public String GetName(String UserName)
        {
            // Starts empty so that every failure path below ends with an empty string rather than
            // null.
            String name = "";
            try
            {

                // The || operator joins the two names with one space, so FIRSTNAME 'A' and
                // LASTNAME 'B' yield 'A B'. A login containing a quote, such as a'b, is sent as
                // a''b so the literal stays closed.
                String Query = "SELECT FIRSTNAME ||' '|| LASTNAME AS \"NAME\" FROM USERMASTER WHERE USERLOGINNAME='" + EscapeSqlText(UserName) + "'";
                DataTable dt = base.GetUserInformation(Database.Connectionstring, Query);
                // Only null is checked here. An empty table makes Rows[0] throw, and the catch
                // below turns that into an empty name. If either name column is NULL, the SQL
                // concatenation is NULL, and the DBNull cell's ToString also gives an empty
                // string.
                if (dt != null)
                {
                    name = (String)dt.Rows[0][0].ToString();
                }
            }
            catch
            {
                name = "";
            }
            return name;
        }

        /// <summary>
        /// Returns the dashboard list of files of one type written by one user, leaving out rows
        /// flagged DELETED.
        /// </summary>
        public DataTable LoadP2EFilesForDashBoard(string FileType, long UserCode)
        {
            // FIRST 15 SKIP 0 keeps at most the fifteen most recently modified matches; a user
            // with 40 such files gets the newest 15. "FILE" is a quoted identifier and must keep
            // its quotes and exact case, and the FILECODE join drops any FILE row without a
            // FILEMASTER entry.
            string sQuery = "SELECT FIRST 15 SKIP 0 \"FILE\".FILECODE,\"FILE\".FILENAME,\"FILE\".FILECREATIONDATE,FILEMASTER.LAST_MODIFICATIONDATE FROM \"FILE\",FILEMASTER WHERE \"FILE\".FILECODE = FILEMASTER.FILECODE AND \"FILE\".DELETED = 0 AND FILEMASTER.FILETYPE ='" + EscapeSqlText(FileType) + "' AND FILEMASTER.AUTHOR =" + UserCode + " ORDER BY FILEMASTER.LAST_MODIFICATIONDATE DESCENDING";
            return base.GetUserInformation(Database.Connectionstring, sQuery);
        }

        /// <summary>
        /// Returns the stored email address for a numeric user code, or an empty string when no row
        /// matches.
        /// </summary>
        public string GetEmailAddress(long UserCode)
        {
            string EmailAddress = "";
            // The code is appended as a bare number, so user 42 gives WHERE USERCODE=42.
            string sQuery = "SELECT EMAILID FROM USERMASTER WHERE USERCODE=" + UserCode;
            IxmeRia.Users objUser = new IxmeRia.Users();
            // This empty table is replaced by the helper's result at once; only the returned table
            // is inspected.
            DataTable dtEmail = new DataTable();
            dtEmail = objUser.GetUserInformation(Database.Connectionstring, sQuery);
            if (dtEmail.Rows.Count > 0)
            {
                // Only the first row is read, and a NULL EMAILID becomes an empty string through
                // DBNull's ToString.
                EmailAddress = dtEmail.Rows[0][0].ToString();
            }
            else
            {
                EmailAddress = "";
            }
            return EmailAddress;
        }

        /// <summary>
        /// Same lookup pattern as GetEmailAddress, reading the SMTP server address column; a
        /// missing user gives an empty string.
        /// </summary>
        public string GetSMTPServerAddress(long UserCode)
        {
            string SMTPAddress = "";
            string sQuery = "SELECT SMTPSERVERADDRESS FROM USERMASTER WHERE USERCODE=" + UserCode;
            IxmeRia.Users objUser = new IxmeRia.Users();
            DataTable dtAddress = new DataTable();
            dtAddress = objUser.GetUserInformation(Database.Connectionstring, sQuery);
            if (dtAddress.Rows.Count > 0)
            {
                SMTPAddress = dtAddress.Rows[0][0].ToString();
            }
            else
            {
                SMTPAddress = "";
            }
            return SMTPAddress;
        }

        /// <summary>
        /// Reads the SMTP login name for the user; an empty string means either no such user or an
        /// empty or NULL column.
        /// </summary>
        public string GetSMTPServerUserName(long UserCode)
        {
            string SMTPUserName = "";
            string sQuery = "SELECT SMTPSERVERUSERNAME FROM USERMASTER WHERE USERCODE=" + UserCode;
            IxmeRia.Users objUser = new IxmeRia.Users();
            DataTable dtgetName = new DataTable();
            dtgetName = objUser.GetUserInformation(Database.Connectionstring, sQuery);
            if (dtgetName.Rows.Count > 0)
            {
                SMTPUserName = dtgetName.Rows[0][0].ToString();
            }
            else
            {
                SMTPUserName = "";
            }
            return SMTPUserName;
        }

        /// <summary>
        /// Returns the stored SMTP password text as it sits in the column; an empty string when the
        /// user code has no row.
        /// </summary>
        public string GetSMTPPassWord(long UserCode)
        {
            string SMTPPassword = "";
            string sQuery = "SELECT SMTPSERVERPASSWORD FROM USERMASTER WHERE USERCODE=" + UserCode;
            IxmeRia.Users objUser = new IxmeRia.Users();
            DataTable dtPassWord = new DataTable();
            dtPassWord = objUser.GetUserInformation(Database.Connectionstring, sQuery);
            if (dtPassWord.Rows.Count > 0)
            {
                SMTPPassword = dtPassWord.Rows[0][0].ToString();
            }
            else
            {
                SMTPPassword = "";
            }
            return SMTPPassword;
        }

        /// <summary>
        /// Returns the user's SMTP port, or 0 when the code has no row.
        /// </summary>
        public int GetSMTPPort(long UserCode)
        {
            short SMTPPort = 0;
            string sQuery = "SELECT SMTPPORT FROM USERMASTER WHERE USERCODE=" + UserCode;
            IxmeRia.Users objUser = new IxmeRia.Users();
            DataTable dtPort = new DataTable();
            dtPort = objUser.GetUserInformation(Database.Connectionstring, sQuery);
            if (dtPort.Rows.Count > 0)
            {
                // The cell is parsed as a 16-bit value, so a stored port above 32767, such as
                // 40000, throws OverflowException. A NULL cell becomes an empty string and throws
                // FormatException. The short is widened to int on return.
                SMTPPort = Convert.ToInt16(dtPort.Rows[0][0].ToString());
            }
            else
            {
                SMTPPort = 0;
            }
            return SMTPPort;
        }

        /// <summary>
        /// Returns the SSL column as a number. There is no row-count check, so an unknown user code
        /// makes Rows[0] throw to the caller.
        /// </summary>
        public long GetSSL(long UserCode)
        {
            string Query = "SELECT SSL FROM USERMASTER WHERE USERCODE=" + UserCode;
            IxmeRia.Users objUser = new IxmeRia.Users();
            DataTable dt = new DataTable();
            dt = objUser.GetUserInformation(Database.Connectionstring, Query);
            return Convert.ToInt64(dt.Rows[0][0].ToString());
        }

        public long GetFaxNo(String UserName)
        {
            long FaxNo = 0;
            // TryParse leaves FaxNo at 0 when the value is missing, NULL or not a plain integer; a
            // stored "555-0100" gives 0 because of the dash.
            long.TryParse(Convert.ToString(Sql.Value("SELECT FAXNO FROM USERMASTER WHERE USERLOGINNAME = @p0", UserName)), out FaxNo);
            return FaxNo;
        }

        /// <summary>
        /// Adds a user to the USERMASTER Table
        /// </summary>
        /// <param name="UserName">The login:userName</param>
        /// <param name="RightsCode">Rights</param>
        /// <param name="AccessLevel">Access Level</param>
        /// <param name="GroupCode">Group to which user belongs to</param>
        /// <returns>true if success :false if failure</returns>
        public bool AddUser(String UserName, String password, string FirstName, String MiddleName, String LastName, String contactno, string FaxNo, String LastLogin, int LoginCount, String CreationDate, String RightsCode, long GroupCode, int AccessLevel,
            string SMTPServerUserName, string SMTPServerPassword, string SMTPServerAddress, int SMTPPort, string EMail, String JobTitle, String Notes, int SSL, string City, string State, string Country, string ZIPCode)
        {
            // The column list puts GROUPCODE, ACCESSLEVEL, RIGHTSCODE in that order, which differs
            // from the parameter order, so values must stay aligned by column, not by argument.
            // The text parameter State fills STATEPROVINCE and EMail fills EMAILID. A null text
            // argument becomes '' (an empty string, not SQL NULL) because EscapeSqlText returns
            // null and concatenation drops it. Every new user starts with STATUS 1, MARKDELETE 0
            // and FAXSERVICE 0.
            String query = "INSERT INTO USERMASTER(USERLOGINNAME,USERLOGINPASSWORD,FIRSTNAME,MIDDLENAME,LASTNAME,CONTACTNO,FAXNO,LASTLOGIN,LOGINCOUNT,USERCREATIONDATE,GROUPCODE,ACCESSLEVEL,RIGHTSCODE,SMTPSERVERUSERNAME,SMTPSERVERPASSWORD,SMTPSERVERADDRESS,SMTPPORT,EMAILID,JOBTITLE,NOTES,SSL,CITY,STATEPROVINCE,COUNTRY,ZIPCODE,STATUS,MARKDELETE,FAXSERVICE) VALUES" + "('" + EscapeSqlText(UserName) + "','" + EscapeSqlText(password) + "','" + EscapeSqlText(FirstName) + "','" + EscapeSqlText(MiddleName) + "','" + EscapeSqlText(LastName) + "','" + EscapeSqlText(contactno) + "','" + EscapeSqlText(FaxNo) + "','" + EscapeSqlText(LastLogin) + "'," + LoginCount + ",'" + EscapeSqlText(CreationDate) + "'," + Convert.ToInt64(GroupCode) + "," + AccessLevel + ",'" + EscapeSqlText(RightsCode) + "','" + EscapeSqlText(SMTPServerUserName) + "','" + EscapeSqlText(SMTPServerPassword) + "','" + EscapeSqlText(SMTPServerAddress) + "'," + SMTPPort + ",'" + EscapeSqlText(EMail) + "','" + EscapeSqlText(JobTitle) + "','" + EscapeSqlText(Notes) + "'," + SSL + ",'" + EscapeSqlText(City) + "','" + EscapeSqlText(State) + "','" + EscapeSqlText(Country) + "','" + EscapeSqlText(ZIPCode) + "'," + 1 + "," + 0 + "," + 0 + ")";
            return base.AddUpdateRemoveUser(Database.Connectionstring, query);
        }

        /// <summary>
        /// Remove User from the USERMASTER Table
        /// </summary>
        /// <param name="UserCode">The user code</param>
        /// <returns>true if success and false if failed</returns>
        public Boolean RemoveUser(string UserCode)
        {
            // The code arrives as text and is parsed first; input such as "12a" returns false
            // without touching the database.
            long code;
            if (!long.TryParse(UserCode, out code))
                return false;
            // Only the parsed long reaches the SQL. This removes the row outright, unlike the
            // MARKDELETE flag that the listing queries filter on.
            String query = "DELETE FROM USERMASTER WHERE USERCODE=" + code;
            return base.AddUpdateRemoveUser(Database.Connectionstring, query);
        }

        /// <summary>
        /// Update the LoginCount of the user at login
        /// </summary>
        /// <param name="UserCode">The user code</param>
        /// <returns>true if success : false if failed</returns>
        public bool UpdateLoginCount(long UserCode)
        {
            // The increment happens inside the UPDATE, so reading and writing the count is one
            // statement; an unknown code updates no row.
            String Query = "UPDATE USERMASTER SET LOGINCOUNT=LOGINCOUNT+1 WHERE USERCODE=" + UserCode;
            return base.UpdateLoginCount(Database.Connectionstring, Query);
        }

        public DataTable LoadUserInformationToDisplay()
        {
            // The join is written as a WHERE condition, so users whose GROUPCODE has no GROUP row
            // are left out, as are rows with MARKDELETE set. The quoted aliases, spaces included,
            // become the DataTable column names a grid shows.
            String Query = "SELECT USERMASTER.USERLOGINNAME AS \"User Name\",USERMASTER.JOBTITLE AS \"Job Title\",\"GROUP\".GROUPNAME AS \"Group\",USERMASTER.FIRSTNAME AS \"First Name\",USERMASTER.MIDDLENAME AS \"Middle Name\",USERMASTER.LASTNAME AS \"Last Name\",USERMASTER.CONTACTNO AS \"Contact Number\",USERMASTER.FAXNO AS \"Fax Number\",USERMASTER.EMAILID AS \"Email ID\",USERMASTER.CITY AS \"City\",USERMASTER.STATEPROVINCE AS \"State/Province\",USERMASTER.COUNTRY AS \"Country\",USERMASTER.ZIPCODE AS  \"Zip Code\" FROM USERMASTER,\"GROUP\" WHERE USERMASTER.GROUPCODE=\"GROUP\".GROUPCODE AND USERMASTER.MARKDELETE=0";
            return base.GetUserInformation(Database.Connectionstring, Query);
        }


        /// <summary>
        /// Verifies if the user login name and password is valid
        /// </summary>
        public bool VerifyUser(String UserLoginName, String Password)
        {
            // Both name and password are matched in SQL, each with its quotes doubled.
            String query = "SELECT USERLOGINNAME,USERLOGINPASSWORD FROM USERMASTER WHERE USERLOGINNAME='" + EscapeSqlText(UserLoginName) + "' AND USERLOGINPASSWORD='" + EscapeSqlText(Password) + "'";
            DataTable dt = new DataTable();
            bool valid = false;
            try
            {
                dt = base.GetUserInformation(Database.Connectionstring, query);
                if (dt.Rows.Count > 0)
                {
                    // The row is compared again in C# with ordinal, case-sensitive ==. If the
                    // database comparison is looser, a returned row such as 'ADMIN' for input
                    // 'admin' is still rejected.
                    if (dt.Rows[0][0].ToString() == UserLoginName && dt.Rows[0][1].ToString() == Password)
                        valid = true;
                    else
                        valid = false;
                }
                else
                {
                    valid = false;
                }
            }
            catch
            {
                // Any exception, including a failed query, counts as an invalid login.
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// The only method here that uses a caller-supplied connection string; it returns an empty
        /// string when the login name has no row.
        /// </summary>
        public string GetUserPassword(string Connectionstring, string UserLoginName)
        {
            string PassWord = "";
            string Query = "SELECT USERLOGINPASSWORD FROM USERMASTER WHERE USERLOGINNAME='" + EscapeSqlText(UserLoginName) + "'";
            DataTable dt = base.GetUserInformation(Connectionstring, Query);
            if (dt.Rows.Count > 0)
                PassWord = dt.Rows[0][0].ToString();
            else
                PassWord = "";

            return PassWord;

        }

        /// <summary>
        /// Gets the access level of the user
        /// </summary>
        /// <param name="UserName">login name of user</param>
        /// <returns>access level</returns>
        public int GetUserAccessLevel(String UserName)
        {
            // Returns the stored access level, or -1 when the login is unknown, which keeps a
            // missing user apart from a stored level of 0.
            int Code = 0;
            String query = "SELECT ACCESSLEVEL FROM USERMASTER WHERE USERLOGINNAME='" + EscapeSqlText(UserName) + "'";
            DataTable dt = base.GetUserInformation(Database.Connectionstring, query);
            if (dt.Rows.Count > 0)
                Code = Convert.ToInt32(dt.Rows[0][0].ToString());
            else
                Code = -1;
            return Code;
        }


        /// <summary>
        /// Returns 0 when the login is unknown; GetUserGroupCode relies on that value flowing into
        /// its own query.
        /// </summary>
        public long GetUserCode(String UserName)
        {
            long Code = 0;
            String query = "SELECT USERCODE FROM USERMASTER WHERE USERLOGINNAME='" + EscapeSqlText(UserName) + "'";
            DataTable dt = base.GetUserInformation(Database.Connectionstring, query);
            if (dt.Rows.Count > 0)
            {
                Code = Convert.ToInt64(dt.Rows[0][0].ToString());
            }
            else
                Code = 0;
            return Code;
        }


        /// <summary>
        /// Reverse of GetUserCode: maps a numeric code back to the login name, or an empty string
        /// if none matches.
        /// </summary>
        public string GetUserLoginName(long code)
        {
            string Name = "";
            string Query = "SELECT USERLOGINNAME FROM USERMASTER WHERE USERCODE= " + code;
            DataTable dt = base.GetUserInformation(Database.Connectionstring, Query);
            if (dt.Rows.Count > 0)
            {
                Name = (string)dt.Rows[0][0].ToString();
            }
            else
                Name = "";
            return Name;
        }

        /// <summary>
        /// Reads the group status through the user's GROUPCODE. With no matching row Rows[0]
        /// throws, and a NULL status makes Convert.ToInt32 throw FormatException.
        /// </summary>
        public int GetStatusofMyGroup(Int64 UserCode)
        {

            String query = "SELECT \"GROUP\".STATUS FROM \"GROUP\",USERMASTER WHERE \"GROUP\".GROUPCODE=USERMASTER.GROUPCODE AND USERMASTER.USERCODE=" + UserCode;
            DataTable dt = base.GetUserInformation(Database.Connectionstring, query);
            return Convert.ToInt32(dt.Rows[0][0].ToString());
        }

        /// <summary>
        /// Search User-gets the matching result
        /// </summary>
        /// <returns>The user records-matching datatype :table</returns>
        public DataTable SearchUser(int online, String UserName, String FirstName, String LastName, String JobTitle, String ContactNo, Int64 GroupCode, int Status)
        {
            // The five text filters are escaped once here, before any of the eight query strings
            // is built. Each ends up inside a '%value%' LIKE pattern, so an empty FirstName
            // becomes like '%%' and matches any non-NULL first name. Rows where a filtered column
            // is NULL never match, and % or _ typed by the caller act as wildcards.
            UserName = EscapeSqlText(UserName);
            FirstName = EscapeSqlText(FirstName);
            LastName = EscapeSqlText(LastName);
            JobTitle = EscapeSqlText(JobTitle);
            ContactNo = EscapeSqlText(ContactNo);

            String query = "";
            // online equal to 1 keeps users whose code is in ONLINEUSERS; any other value, 0
            // included, keeps users NOT IN it. Under SQL rules, if ONLINEUSERS ever holds a NULL
            // USERCODE, the NOT IN branches match no rows.
            if (online == 1)
            {
                // GroupCode 0 means no group filter and Status -1 means no status filter. That
                // gives four variants per online choice, eight strings in all with the same column
                // list, so a column change must be repeated in each.
                if (GroupCode != 0)
                {
                    if (Status == -1)
                    {
                        // Example: online 1, GroupCode 5, Status -1 lists online, undeleted users
                        // of group 5 whatever their STATUS.
                        query = "SELECT USERMASTER.USERLOGINNAME as \"User Name\",USERMASTER.JOBTITLE as \"Job Title\",\"GROUP\".GROUPNAME AS \"Group Name\",USERMASTER.FIRSTNAME as \"First Name\",USERMASTER.MIDDLENAME as \"Middle Name\",USERMASTER.LASTNAME as \"Last Name\",USERMASTER.CONTACTNO as \"Contact Number\",USERMASTER.FAXNO AS \"Fax Number\",USERMASTER.EMAILID AS \"Email ID\",USERMASTER.CITY AS \"City\",USERMASTER.STATEPROVINCE AS \"State/Province\",USERMASTER.COUNTRY AS \"Country\",USERMASTER.ZIPCODE as \"ZipCode\" FROM USERMASTER,\"GROUP\" WHERE \"GROUP\".GROUPCODE=USERMASTER.GROUPCODE AND USERMASTER.USERCODE IN (SELECT USERCODE FROM ONLINEUSERS) AND USERMASTER.MARKDELETE=0 AND USERMASTER.USERLOGINNAME like '%" + UserName + "%' AND USERMASTER.FIRSTNAME like '%" + FirstName + "%' AND USERMASTER.LASTNAME like '%" + LastName + "%' AND USERMASTER.CONTACTNO LIKE '%" + ContactNo + "%' AND USERMASTER.JOBTITLE LIKE '%" + JobTitle + "%' AND USERMASTER.GROUPCODE=" + GroupCode;
                    }
                    else
                    {
                        // Same as the string above plus an exact STATUS match, for example STATUS
                        // = 0.
                        query = "SELECT USERMASTER.USERLOGINNAME as\"User Name\",USERMASTER.JOBTITLE as \"Job Title\",\"GROUP\".GROUPNAME as \"Group Name\",USERMASTER.FIRSTNAME as \"First Name\",USERMASTER.MIDDLENAME as \"Middle Name\",USERMASTER.LASTNAME as \"Last Name\",USERMASTER.CONTACTNO as \"Contact Number\",USERMASTER.FAXNO as \"Fax Number\",USERMASTER.EMAILID AS \"Email ID\",USERMASTER.CITY as \"City\",USERMASTER.STATEPROVINCE as \"State/Province\",USERMASTER.COUNTRY as \"Country\",USERMASTER.ZIPCODE as \"ZipCode\" FROM USERMASTER,\"GROUP\" WHERE \"GROUP\".GROUPCODE=USERMASTER.GROUPCODE AND USERMASTER.USERCODE IN (SELECT USERCODE FROM ONLINEUSERS) AND USERMASTER.MARKDELETE=0 AND USERMASTER.USERLOGINNAME like '%" + UserName + "%' AND USERMASTER.FIRSTNAME like '%" + FirstName + "%' AND USERMASTER.LASTNAME like '%" + LastName + "%' AND USERMASTER.CONTACTNO LIKE '%" + ContactNo + "%' AND USERMASTER.JOBTITLE LIKE '%" + JobTitle + "%' AND USERMASTER.GROUPCODE=" + GroupCode + " AND USERMASTER.STATUS = " + Status;

                    }

                }
                else
                {
                    if (Status == -1)
                    {
                        query = "SELECT USERMASTER.USERLOGINNAME as \"User Name\" ,USERMASTER.JOBTITLE as \"Job Title\",\"GROUP\".GROUPNAME as \"Group Name\",USERMASTER.FIRSTNAME as \"First Name\",USERMASTER.MIDDLENAME AS \"Middle Name\",USERMASTER.LASTNAME as \"Last Name\",USERMASTER.CONTACTNO as \"Contact Number\",USERMASTER.FAXNO as \"Fax Number\",USERMASTER.EMAILID as \"Email ID\",USERMASTER.CITY as \"City\",USERMASTER.STATEPROVINCE as \"State/Province\",USERMASTER.COUNTRY as \"Country\",USERMASTER.ZIPCODE as \"ZipCode\" FROM USERMASTER,\"GROUP\" WHERE \"GROUP\".GROUPCODE=USERMASTER.GROUPCODE AND USERMASTER.USERCODE IN (SELECT USERCODE FROM ONLINEUSERS) AND USERMASTER.MARKDELETE=0 AND USERMASTER.USERLOGINNAME like '%" + UserName + "%' AND USERMASTER.FIRSTNAME like '%" + FirstName + "%' AND USERMASTER.LASTNAME like '%" + LastName + "%' AND USERMASTER.CONTACTNO LIKE '%" + ContactNo + "%' AND USERMASTER.JOBTITLE LIKE '%" + JobTitle + "%'";
                    }
                    else
                    {
                        query = "SELECT USERMASTER.USERLOGINNAME AS \"User Name\",USERMASTER.JOBTITLE as \"Job Title\",\"GROUP\".GROUPNAME As \"Group Name\",USERMASTER.FIRSTNAME as \"First Name\",USERMASTER.MIDDLENAME as \"Middle Name\",USERMASTER.LASTNAME as \"Last Name\",USERMASTER.CONTACTNO as \"Contact Number\",USERMASTER.FAXNO as \"Fax Number\",USERMASTER.EMAILID as \"Email ID\",USERMASTER.CITY as \"City\",USERMASTER.STATEPROVINCE as \"State/Province\",USERMASTER.COUNTRY as \"Country\",USERMASTER.ZIPCODE as \"ZipCode\" FROM USERMASTER,\"GROUP\" WHERE \"GROUP\".GROUPCODE=USERMASTER.GROUPCODE AND USERMASTER.USERCODE IN (SELECT USERCODE FROM ONLINEUSERS) AND USERMASTER.MARKDELETE=0 AND USERMASTER.USERLOGINNAME like '%" + UserName + "%' AND USERMASTER.FIRSTNAME like '%" + FirstName + "%' AND USERMASTER.LASTNAME like '%" + LastName + "%' AND USERMASTER.CONTACTNO LIKE '%" + ContactNo + "%' AND USERMASTER.JOBTITLE LIKE '%" + JobTitle + "%' AND USERMASTER.STATUS = " + Status;
                    }
                }
            }
            else
            {
                if (GroupCode != 0)
                {
                    if (Status == -1)
                    {
                        query = "SELECT USERMASTER.USERLOGINNAME as \"User Name\",USERMASTER.JOBTITLE as \"Job Title\",\"GROUP\".GROUPNAME as \"Group Name\",USERMASTER.FIRSTNAME as \"First Name\",USERMASTER.MIDDLENAME AS \"Middle Name\",USERMASTER.LASTNAME as \"Last Name\",USERMASTER.CONTACTNO as \"Contact Number\",USERMASTER.FAXNO as \"Fax Number\",USERMASTER.EMAILID as \"Email ID\",USERMASTER.CITY AS \"City\",USERMASTER.STATEPROVINCE as \"State/Province\",USERMASTER.COUNTRY as \"Country\",USERMASTER.ZIPCODE as \"ZipCode\" FROM USERMASTER,\"GROUP\" WHERE \"GROUP\".GROUPCODE=USERMASTER.GROUPCODE AND USERMASTER.USERCODE NOT IN(SELECT USERCODE FROM ONLINEUSERS) AND USERMASTER.MARKDELETE=0 AND USERMASTER.USERLOGINNAME like '%" + UserName + "%' AND USERMASTER.FIRSTNAME like '%" + FirstName + "%' AND USERMASTER.LASTNAME like '%" + LastName + "%' AND USERMASTER.CONTACTNO LIKE '%" + ContactNo + "%' AND USERMASTER.JOBTITLE LIKE '%" + JobTitle + "%' AND USERMASTER.GROUPCODE=" + GroupCode;
                    }
                    else
                    {
                        query = "SELECT USERMASTER.USERLOGINNAME as \"User Name\",USERMASTER.JOBTITLE as \"Job Title\",\"GROUP\".GROUPNAME as \"Group Name\",USERMASTER.FIRSTNAME as \"First Name\",USERMASTER.MIDDLENAME as \"Middle Name\",USERMASTER.LASTNAME as \"Last Name\",USERMASTER.CONTACTNO as \"Contact Number\" ,USERMASTER.FAXNO as \"Fax Number\",USERMASTER.EMAILID as \"Email ID\",USERMASTER.CITY as \"City\",USERMASTER.STATEPROVINCE as \"State/Province\",USERMASTER.COUNTRY as \"Country\",USERMASTER.ZIPCODE as \"ZipCode\" FROM USERMASTER,\"GROUP\" WHERE \"GROUP\".GROUPCODE=USERMASTER.GROUPCODE AND USERMASTER.USERCODE NOT IN(SELECT USERCODE FROM ONLINEUSERS) AND USERMASTER.MARKDELETE=0 AND USERMASTER.USERLOGINNAME like '%" + UserName + "%' AND USERMASTER.FIRSTNAME like '%" + FirstName + "%' AND USERMASTER.LASTNAME like '%" + LastName + "%' AND USERMASTER.CONTACTNO LIKE '%" + ContactNo + "%' AND USERMASTER.JOBTITLE LIKE '%" + JobTitle + "%' AND USERMASTER.GROUPCODE=" + GroupCode + " AND USERMASTER.STATUS = " + Status;
                    }

                }
                else
                {
                    if (Status == -1)
                    {
                        query = "SELECT USERMASTER.USERLOGINNAME AS \"User Name\",USERMASTER.JOBTITLE as \"Job Title\",\"GROUP\".GROUPNAME as \"Group Name\",USERMASTER.FIRSTNAME as \"First Name\",USERMASTER.MIDDLENAME as \"Middle Name\",USERMASTER.LASTNAME as \"Last Name\",USERMASTER.CONTACTNO as \"Contact Number\",USERMASTER.FAXNO as \"Fax Number\" ,USERMASTER.EMAILID as \"Email ID\",USERMASTER.CITY as \"City\",USERMASTER.STATEPROVINCE as \"State/Province\",USERMASTER.COUNTRY as \"Country\",USERMASTER.ZIPCODE as \"ZipCode\" FROM USERMASTER,\"GROUP\" WHERE \"GROUP\".GROUPCODE=USERMASTER.GROUPCODE AND USERMASTER.USERCODE NOT IN(SELECT USERCODE FROM ONLINEUSERS) AND USERMASTER.MARKDELETE=0 AND USERMASTER.USERLOGINNAME like '%" + UserName + "%' AND USERMASTER.FIRSTNAME like '%" + FirstName + "%' AND USERMASTER.LASTNAME like '%" + LastName + "%' AND USERMASTER.CONTACTNO LIKE '%" + ContactNo + "%' AND USERMASTER.JOBTITLE LIKE '%" + JobTitle + "%'";
                    }
                    else
                    {
                        query = "SELECT USERMASTER.USERLOGINNAME as \"User Name\",USERMASTER.JOBTITLE as \"Job Title\",\"GROUP\".GROUPNAME as \"Group Name\",USERMASTER.FIRSTNAME as \"First Name\",USERMASTER.MIDDLENAME as \"Middle Name\",USERMASTER.LASTNAME as \"Last Name\",USERMASTER.CONTACTNO as \"Contact Number\",USERMASTER.FAXNO as \"Fax Number\",USERMASTER.EMAILID as \"Email ID\",USERMASTER.CITY as \"City\",USERMASTER.STATEPROVINCE as \"State/Province\",USERMASTER.COUNTRY as \"Country\",USERMASTER.ZIPCODE as \"ZipCode\" FROM USERMASTER,\"GROUP\" WHERE \"GROUP\".GROUPCODE=USERMASTER.GROUPCODE AND USERMASTER.USERCODE NOT IN(SELECT USERCODE FROM ONLINEUSERS) AND USERMASTER.MARKDELETE=0 AND USERMASTER.USERLOGINNAME like '%" + UserName + "%' AND USERMASTER.FIRSTNAME like '%" + FirstName + "%' AND USERMASTER.LASTNAME like '%" + LastName + "%' AND USERMASTER.CONTACTNO LIKE '%" + ContactNo + "%' AND USERMASTER.JOBTITLE LIKE '%" + JobTitle + "%' AND USERMASTER.STATUS = " + Status;
                    }
                }
            }
            // Runs whichever of the eight strings the branches chose; every path assigns one.
            return base.GetUserInformation(Database.Connectionstring, query);
        }

        /// <summary>
        /// Maps the STATUS column to a flag: 0 is false, and any other value, negative ones
        /// included, is true.
        /// </summary>
        public Boolean GetUserStatus(Int64 UserCode)
        {
            Boolean Status = false;
            String Query = "SELECT STATUS FROM USERMASTER WHERE USERCODE=" + UserCode;
            DataTable dt = base.GetUserInformation(Database.Connectionstring, Query);
            // No row or a NULL value throws here, so callers must pass an existing user code.
            int Code = Convert.ToInt32(dt.Rows[0][0].ToString());
            if (Code == 0)
                Status = false;
            else
                Status = true;
            return Status;
        }

        /// <summary>
        /// Returns one column of login names for users not marked deleted; with no ORDER BY, the
        /// row order is up to the database.
        /// </summary>
        public DataTable GetUserList()
        {
            String query = "SELECT USERLOGINNAME FROM USERMASTER WHERE MARKDELETE = 0";
            return base.GetUserInformation(Database.Connectionstring, query);
        }


        /// <summary>
        /// Only writes the FAXSERVICE flag, 1 for true and 0 for false; isFaxServiceRunning reads
        /// the same column back.
        /// </summary>
        public Boolean StartStopFaxService(Int64 UserCode, Boolean serviceStatus)
        {
            string Action = "";
            if (serviceStatus == false)
                Action = "UPDATE USERMASTER SET FAXSERVICE=0 WHERE USERCODE=" + UserCode;
            else
                Action = "UPDATE USERMASTER SET FAXSERVICE=1 WHERE USERCODE=" + UserCode;

            return base.AddUpdateRemoveUser(Database.Connectionstring, Action);
        }

        /// <summary>
        /// Reads FAXSERVICE: 0 gives false and any other number gives true. An unknown user code
        /// throws at Rows[0].
        /// </summary>
        public Boolean isFaxServiceRunning(Int64 UserCode)
        {
            Boolean Status = false;
            String Query = "SELECT FAXSERVICE FROM USERMASTER WHERE USERCODE=" + UserCode;
            DataTable dt = base.GetUserInformation(Database.Connectionstring, Query);
            int Code = Convert.ToInt32(dt.Rows[0][0].ToString());
            if (Code == 0)
                Status = false;
            else
                Status = true;
            return Status;
        }

        /// <summary>
        /// Like the dashboard query, but keeps files whose PERSONALTO is this user and whose
        /// TOCOLDSTORAGE is 0, again newest first and at most 15. DELETED and TOCOLDSTORAGE are
        /// unqualified, so each must name a column in only one of the two joined tables.
        /// </summary>
        public DataTable GetMyPerosnalFiles(long UserCode)
        {
            string sQuery = "SELECT FIRST 15 SKIP 0 \"FILE\".FILECODE,\"FILE\".FILENAME,\"FILE\".FILECREATIONDATE,FILEMASTER.LAST_MODIFICATIONDATE FROM \"FILE\",FILEMASTER WHERE \"FILE\".FILECODE = FILEMASTER.FILECODE AND DELETED= 0 AND TOCOLDSTORAGE=0 AND PERSONALTO = " + UserCode + " ORDER BY FILEMASTER.LAST_MODIFICATIONDATE DESCENDING";
            return base.GetUserInformation(Database.Connectionstring, sQuery);
        }

        /// <summary>
        /// Returns the group name through the GROUPCODE join. An empty string means either no such
        /// user or a GROUPCODE with no GROUP row.
        /// </summary>
        public string GetUserGroup(long UserCode)
        {
            string Status = "";
            String query = "SELECT GROUPNAME FROM USERMASTER,\"GROUP\" WHERE USERMASTER.GROUPCODE = \"GROUP\".GROUPCODE AND USERMASTER.USERCODE=" + UserCode;
            DataTable dt = base.GetUserInformation(Database.Connectionstring,query);
            if(dt.Rows.Count >0 )
                Status = dt.Rows[0][0].ToString();
            else
                Status = "";
            return Status;
        }

        /// <summary>
        /// Resolves a login name to its group code in two queries; any failure ends as 0.
        /// </summary>
        public Int64 GetUserGroupCode(string LogInUser)
        {
            Int64 GroupCode = 0;
            try
            {
                // GetUserCode runs first. An unknown login yields USERCODE = 0, which finds
                // nothing unless some row has code 0, so the result is 0.
                string Query = "SELECT USERMASTER.GROUPCODE FROM USERMASTER,\"GROUP\" WHERE USERMASTER.GROUPCODE = \"GROUP\".GROUPCODE AND USERMASTER.USERCODE = " + GetUserCode(LogInUser);
                DataTable dt = base.GetUserInformation(Database.Connectionstring, Query);
                if (dt.Rows.Count > 0)
                    GroupCode = Convert.ToInt64(dt.Rows[0][0]);
                else
                    GroupCode = 0;
            }
            catch
            {
                GroupCode = 0;
            }
            return GroupCode;
        }


        public void MakeUsersLastLoginTimeEntry(long UserCode, string LastLoginDateTime)
        {
            // Placeholders bind by position: @p0 takes LastLoginDateTime and @p1 takes UserCode,
            // so the argument order must follow the placeholders. The date text is stored as
            // given.
            Sql.Execute("UPDATE USERMASTER SET LASTLOGIN = @p0 WHERE USERCODE = @p1", LastLoginDateTime, UserCode);
        }


        /// <summary>
        /// Despite its name, this reports whether a login name already exists. The check ignores
        /// case because both sides are upper-cased, so input Admin finds a stored ADMIN and returns
        /// true.
        /// </summary>
        public Boolean GetUserName(string UserName)
        {
            Boolean Status = false;
            // ToUpper runs before the query, so a null UserName throws NullReferenceException
            // here. COUNT(*) always returns exactly one row, which makes the Rows[0] read below
            // valid even when no user matches.
            String Query = "SELECT COUNT(*) USERLOGINNAME FROM USERMASTER WHERE upper(USERLOGINNAME) = '" + EscapeSqlText(UserName.ToUpper()) + "'";
            DataTable dt = base.GetUserInformation(Database.Connectionstring, Query);
            if (Convert.ToInt32(dt.Rows[0][0]) == 0)
            {
                Status = false;
            }
            else
                Status = true;
            return Status;
        }

        /// <summary>
        /// Doubles every single quote, so it's becomes it''s and stays inside one SQL literal. Null
        /// is returned as null, and concatenating it adds nothing, so the literal becomes ''. All
        /// other characters pass through unchanged.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
