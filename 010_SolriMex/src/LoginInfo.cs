/*
 * Records each user's login and logout times in the LOGININFO table. The first call for a user
 * inserts a row, and later calls update one timestamp column. Reads go through
 * Users.GetUserInformation and writes go through Users.AddUpdateRemoveUser, both against
 * Database.Connectionstring.
 */
using System.Data;

namespace SolriMex
{
	public class LoginInfo
	{
		public bool makeUserLoginInfoEntry(long UserCode ,string LastLoginTime,string LastLogoutTime)
		{
			Users objUsers = new Users();
			// The INSERT is the default and is replaced by an UPDATE once a row exists, so each
			// user keeps a single row. Every timestamp comes from the database's 'NOW', not from
			// the string arguments.
			string SQLString = "INSERT INTO LOGININFO(USERCODE,LASTLOGINTIME)VALUES("+UserCode+",cast('NOW' as timestamp))";
			if(LoginInfoEntryExists(UserCode))
			{
				// An empty LastLogoutTime marks a login and refreshes LASTLOGINTIME. Any other
				// value, whatever its content, stamps LASTLOGOUTTIME instead.
				if(LastLogoutTime =="")
					SQLString = @"UPDATE LOGININFO SET LASTLOGINTIME = cast('NOW' as timestamp) WHERE USERCODE="+UserCode;
				else
                    SQLString = @"UPDATE LOGININFO SET LASTLOGOUTTIME = cast('NOW' as timestamp) WHERE USERCODE=" + UserCode;
			}
            return (objUsers.AddUpdateRemoveUser(Database.Connectionstring, SQLString));
		}

		public bool LoginInfoEntryExists(long UserCode)
		{
			bool bEntryExists=false;
			Users objUsers = new Users();
			string SQLString = @"SELECT * FROM LOGININFO WHERE USERCODE=" + UserCode;
            DataTable dtLogins = objUsers.GetUserInformation(Database.Connectionstring, SQLString);
			if(dtLogins.Rows.Count > 0)
				bEntryExists =true;
			else
				bEntryExists=false;
			return (bEntryExists);
		}

		public string GetUsersLastLoginTime(long UserCode)
		{
			Users objUsers = new Users();
			string LastLogin="";
			string SQLString = @"SELECT LASTLOGINTIME FROM LOGININFO WHERE USERCODE=" + UserCode;
            DataTable dtLogin = objUsers.GetUserInformation(Database.Connectionstring, SQLString);
			// Only the first row is read, and a user with no row yields "".
			if(dtLogin.Rows.Count > 0)
				LastLogin = dtLogin.Rows[0][0].ToString();
			else
				LastLogin = "";

			return (LastLogin);

		}

		
	}
}
