/*
 * Reads and changes rows of the "GROUP" table, and reads user logins from USERMASTER, by building
 * SQL text. The text goes to the inherited helpers GetGroupValues, AddDelectUpdateGroups and
 * CheckDuplicateGroup. Text arguments pass through EscapeSqlText, while numeric arguments are
 * concatenated as they are. Most methods use Database.Connectionstring, but CheckDuplicate and
 * GetGroupRights take the connection string from the caller. No state is kept between calls, so
 * the methods can be called in any order.
 */
using System;
using System.Data;
using IxmeRia;
namespace SolriMex
{
	public class Groups:IxmeRia.Groups
	{  
		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal; for example,
		/// it's becomes it''s. A null value stays null, and concatenating null into the query adds
		/// nothing.
		/// </summary>
		private static string EscapeSqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
		/// <summary>
		/// Returns the first row's SECURITYLEVEL for an exact name match, or 0 when no group has
		/// that name.
		/// </summary>
		public int GetGroupAccessLevel(string GroupName)
		{
			int SecurityLevel = 0;
			DataTable dt =  new DataTable();
			// GROUP is a reserved SQL word, so the table name is quoted here and in every query
			// below.
			string SqlStr = "SELECT SECURITYLEVEL FROM \"GROUP\" WHERE GROUPNAME ='" + EscapeSqlText(GroupName) + "'"; 
			dt = GetGroupValues(Database.Connectionstring,SqlStr);
			if (dt.Rows.Count > 0)
			{
				SecurityLevel = Convert.ToInt32(dt.Rows[0][0].ToString());
			}				
			else
			{
				SecurityLevel = 0;
			}
			return SecurityLevel;
		}

		public DataTable GetUsersofGroup(string GroupName)
		{
			// Joins users to groups on GROUPCODE and filters by exact group name, giving one login
			// per member.
			string  strSql = "SELECT USERMASTER.USERLOGINNAME FROM USERMASTER,\"GROUP\" WHERE USERMASTER.GROUPCODE = \"GROUP\".GROUPCODE AND \"GROUP\".GROUPNAME = '"+EscapeSqlText(GroupName)+"'";
			return GetGroupValues(Database.Connectionstring,strSql);
		}
		public bool AddGroup(string GroupName, int SecurityLevel, string RightsCode, int Status)
		{
			bool IsAddGroup = false;
            // Builds the insert from four values: quoted GroupName and RightsCode, and unquoted
            // SecurityLevel and Status. The result is the helper's success flag.
            string sqlStr = "Insert into \"GROUP\"(GROUPNAME,SECURITYLEVEL,RIGHTSCODE,STATUS) values('" + EscapeSqlText(GroupName) + "'," + SecurityLevel + ",'" + EscapeSqlText(RightsCode) + "'," + Status + ")";
			if(AddDelectUpdateGroups(Database.Connectionstring,sqlStr))
				IsAddGroup = true;
			else 
				IsAddGroup = false;
			return IsAddGroup;
		}

		public bool DeleteGroup(string GroupName)
		{
			string sqlStr = "DELETE FROM \"GROUP\" WHERE GROUPNAME='"+EscapeSqlText(GroupName)+"'";
			return AddDelectUpdateGroups(Database.Connectionstring,sqlStr);
		}

		public bool UpdateGroup(string GroupName, int AccessLevel, int status, long GruopCode)
		{
			// Finds the row by GroupCode, so the same call can rename the group and change its
			// level and status.
			string sqlStr = "UPDATE \"GROUP\" SET GROUPNAME='" + EscapeSqlText(GroupName) + "', SECURITYLEVEL=" +
				AccessLevel + ",STATUS=" + status + " WHERE GROUPCODE=" + GruopCode;
			return AddDelectUpdateGroups(Database.Connectionstring,sqlStr);
		}

		public DataTable GetGroups()
		{
			string sqlStr = "SELECT GROUPNAME FROM \"GROUP\"";
			return GetGroupValues(Database.Connectionstring,sqlStr);
		}

		/// <summary>
		/// Each filter is off at its neutral value: an empty string for the name and -1 for the two
		/// numbers. A name filter is a substring LIKE match. For example, ("adm", -1, 1) gives
		/// WHERE GROUPNAME LIKE '%adm%' AND STATUS=1.
		/// </summary>
		public DataTable GetGroups(string GroupName, int SecurityLevel, int status)
		{
			string sqlStr = "";
            
            if (GroupName == "" && SecurityLevel == -1 && status == -1 )
                sqlStr = "SELECT GROUPNAME FROM \"GROUP\"";
            else if (GroupName == "" && SecurityLevel == -1 && status != -1)
                sqlStr = "SELECT GROUPNAME FROM \"GROUP\" WHERE STATUS=" + status;
            else if (GroupName == "" && SecurityLevel != -1 && status == -1)
                sqlStr = "SELECT GROUPNAME FROM \"GROUP\" WHERE SECURITYLEVEL=" + SecurityLevel;
            else if (GroupName == "" && SecurityLevel != -1 && status != -1)
                sqlStr = "SELECT GROUPNAME FROM \"GROUP\" WHERE SECURITYLEVEL=" + SecurityLevel + " AND STATUS=" + status;
            else if (GroupName != "" && SecurityLevel == -1 && status == -1)
                sqlStr = "SELECT GROUPNAME FROM \"GROUP\" WHERE GROUPNAME like '%" + EscapeSqlText(GroupName) + "%'";
            else if (GroupName != "" && SecurityLevel == -1 && status != -1)
                sqlStr = "SELECT GROUPNAME FROM \"GROUP\" WHERE GROUPNAME LIKE '%" + EscapeSqlText(GroupName) + "%' AND STATUS=" + status;
            else if (GroupName != "" && SecurityLevel != -1 && status == -1)
                sqlStr = "SELECT GROUPNAME FROM \"GROUP\" WHERE GROUPNAME like '%" + EscapeSqlText(GroupName) + "%' and SECURITYLEVEL=" + SecurityLevel;
            else if (GroupName != "" && SecurityLevel != -1 && status != -1)
                sqlStr = "SELECT GROUPNAME FROM \"GROUP\" WHERE GROUPNAME like '%" + EscapeSqlText(GroupName) + "%' and SECURITYLEVEL=" + SecurityLevel + " and STATUS=" + status;
            
			return GetGroupValues(Database.Connectionstring,sqlStr);
		}

		public bool CheckDuplicate(string Connectionstrng, string GroupName)
		{
			string SqlStr="SELECT GROUPNAME FROM \"GROUP\" WHERE GROUPNAME='"+EscapeSqlText(GroupName)+"'";
			return CheckDuplicateGroup(Connectionstrng,SqlStr);
		}

		public DataTable GetGroupRights(string Connecionstring,string GroupName)
		{
			string SqlStr="SELECT RIGHTSCODE FROM \"GROUP\" WHERE GROUPNAME='"+EscapeSqlText(GroupName)+"'";
			return GetGroupValues(Connecionstring,SqlStr);
		}

		public long GetGroupCode(string GroupName)
		{
			// Upper-cases both sides so the name match ignores case. The first matching row's code
			// is returned.
			string SqlStr="SELECT GROUPCODE FROM \"GROUP\" WHERE UPPER(GROUPNAME)='"+EscapeSqlText(GroupName.ToUpper())+"'";
			DataTable dt = GetGroupValues(Database.Connectionstring,SqlStr);
            return Convert.ToInt64(dt.Rows[0][0].ToString());
		}

		public bool CheckForUserinGroup(long GroupCode)
		{
			bool flag=false;
			// Counts the users in USERMASTER with this code and runs the query through an
			// IxmeRia.Users instance. The result is true when the count is above zero.
			string SqlStr="SELECT COUNT(*) from USERMASTER WHERE GROUPCODE="+GroupCode;
			IxmeRia.Users U = new IxmeRia.Users();
			int p=Convert.ToInt32(U.GetUserInformation(Database.Connectionstring,SqlStr).Rows[0][0].ToString());
			if(p>0)
				flag=true;
			else
				flag=false;
			return flag;
		}

		public DataTable GetGroupInformation(long GroupCode)
		{
			string SqlStr="SELECT GROUPNAME,SECURITYLEVEL,STATUS from \"GROUP\" WHERE GROUPCODE="+GroupCode;
			return GetGroupValues(Database.Connectionstring,SqlStr);
		}

	}
}
