/*
 * Tracks which users currently hold which files through rows in the FILESTATUS table, one row per
 * file and user, holding FILECODE, LOCKBYUSER, FILEMODE and OPENAT. InsertFileStatus adds a row,
 * the RemoveFileStatus overloads delete rows, and the query methods count or read them. Every
 * query goes through IxmeRia.Explorer. Some methods use the string passed to the constructor,
 * while GetFileMode, GetcurrentStatus, FileCheckedoutBy and isFileRestricted use
 * Database.Connectionstring, which is re-read from the config file on each call.
 */
using System;
using System.Data;
using IxmeRia;
using System.Globalization;

namespace JalleVel
{
	public class FileStatus
	{
		private string Connectionstring = "";

		public FileStatus(string connectionstring)
		{
			Connectionstring = connectionstring;
		}
		public bool IsFileOpenedByMe(long UserCode,long FileCode)
		{
			bool Success = false;
			string SQLQuery = "SELECT COUNT(*) FROM FILESTATUS WHERE FILECODE="+FileCode+" AND LOCKBYUSER="+UserCode;
			IxmeRia.Explorer ObjectExplorer = new IxmeRia.Explorer();
			DataTable DataContent = ObjectExplorer.LoadNodes(Connectionstring,SQLQuery);
			if((DataContent!=null)&&(DataContent.Rows.Count>0))
			{
				// COUNT(*) yields one row, and any count above zero means this user holds a row
				// for the file.
				if(Convert.ToInt32(DataContent.Rows[0][0].ToString())==0)
				{
					Success = false;
				}
				else
				{
					Success = true;
					
				}
			}
			else
				Success = false;
			
			return Success;
		}
		public bool InsertFileStatus(long FileCode, long PlacingUser, int ReadOnly)
		{
			bool Success = false;
			try
			{
				GeneralUtility ObjectGeneralUtility= new GeneralUtility();
				// The VALUES list has no column names, so it depends on the table's column order,
				// which is file code, user, mode, then open time. The time comes from the server
				// and is written as MM/dd/yyyy HH:mm:ss in the invariant culture, so the format
				// does not follow the local machine's settings.
				string SQLQuery = "INSERT INTO FILESTATUS VALUES ("+FileCode+", "+PlacingUser+", "+ReadOnly+",'"+ObjectGeneralUtility.GetDateTimeofServer().ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture)+"')";
				IxmeRia.Explorer DatabaseOperation = new IxmeRia.Explorer();
				Success = DatabaseOperation.CommonOperation(Connectionstring,SQLQuery);
			}
			catch
			{
				Success = false;
			}
			
			return Success;
		}
		public bool RemoveFileStatus(long FileCode, long UserCode)
		{
			bool Success = false;
			try
			{
				string SQLQuery = "DELETE FROM FILESTATUS WHERE FILECODE = "+FileCode+" AND LOCKBYUSER = "+UserCode;
				IxmeRia.Explorer DatabaseOperation = new IxmeRia.Explorer();
				Success = DatabaseOperation.CommonOperation(Connectionstring , SQLQuery);
			}
			catch
			{
				Success = false;
			}
			
			return Success;
		}
		public bool IsExistAsOpen(long FileCode)
		{
			bool isExist = false;
			try
			{
				string SQLQuery = "SELECT COUNT(*) FROM FILESTATUS WHERE FILECODE ="+FileCode;
				IxmeRia.Explorer DatabaseOperation = new IxmeRia.Explorer();
				DataTable DataContent = DatabaseOperation.LoadNodes(Connectionstring,SQLQuery);
				if(DataContent!=null)
				{
					// The row is read without checking Rows.Count, because COUNT(*) always returns
					// one row.
					if(Convert.ToInt32(DataContent.Rows[0][0].ToString())>0)
					{
						isExist = true;
					}
					else
					{
						isExist = false;
					}
				}
				else
				{
					// A null result, and any exception below, count as "open". Callers therefore
					// treat the file as locked whenever the lookup fails.
					isExist = true;
				}
			}
			catch
			{
				isExist = true;
			}
			return isExist;
		}
		public bool IsExistBySameUser(long FileCode,long UserCode)
		{
			bool isExist = false;
			try
			{
				string SQLQuery = "SELECT * FROM FILESTATUS WHERE FILECODE ="+FileCode;
				IxmeRia.Explorer DatabaseOperation = new IxmeRia.Explorer();
				DataTable DataContent = DatabaseOperation.LoadNodes(Connectionstring,SQLQuery);
				if((DataContent!=null)&&(DataContent.Rows.Count>0))
				{
					for(int count=0;count<DataContent.Rows.Count;count++)
					{
						// Column index 1 is LOCKBYUSER, matching the insert order. A match on any
						// row returns true. No rows or an error return false.
						if(Convert.ToInt64(DataContent.Rows[count][1])==UserCode)
						{
							isExist = true;
							break;
						}
						else
						{
							isExist = false;
						}
					}
				}
			}
			catch
			{
				isExist = false;
			}
			return isExist;
		}
		public string GetLokingUserName(long FileCode)
		{
			string UserName = "";
			try
			{
				string SQLQuery  = "SELECT LOCKBYUSER FROM FILESTATUS WHERE FILECODE = "+FileCode;
				IxmeRia.Explorer DatabaseOperation = new IxmeRia.Explorer();
				DataTable DataContent = DatabaseOperation.LoadNodes(Connectionstring,SQLQuery);
				Users ObjectUser = new Users(Connectionstring);
				// Only the first locking user is named. With no rows or a null table, the
				// exception is caught and "" is returned.
				UserName = ObjectUser.GetUserLoginName(Convert.ToInt64(DataContent.Rows[0][0]));
			}
			catch
			{
				UserName = "";
			}
			return UserName;
		}
		public int GetFileMode(long FileCode)
		{
			int mode = 0;
			try
			{
				string SQLQuery = "SELECT FILEMODE FROM FILESTATUS WHERE FILECODE = "+FileCode;
				IxmeRia.Explorer DatabaseOperation = new IxmeRia.Explorer();
				DataTable DataContent = DatabaseOperation.LoadNodes(Database.Connectionstring,SQLQuery);
				if((DataContent!=null)&&(DataContent.Rows.Count>0))
				{
					// Returns the first row's FILEMODE. A file without a status row, or any error,
					// gives 0.
					mode = Convert.ToInt32(DataContent.Rows[0][0]);
				}
				else
				{
					mode=0;
				}
			}
			catch
			{
				mode = 0;
			}
			return mode;
		}
		public void RemoveFileStatus(long UserCode)
		{
			// Releases every file held by this user at once. The result of CommonOperation is
			// ignored, and exceptions are not caught.
			string SQLQuery = "DELETE FROM FILESTATUS WHERE LOCKBYUSER ="+UserCode;
			IxmeRia.Explorer DatabaseOperation = new IxmeRia.Explorer();
			DatabaseOperation.CommonOperation(Connectionstring,SQLQuery);
		}
		public DataTable GetcurrentStatus(long FileCode)
		{
			// Returns one row per lock on the file. Each row carries the holder's login name, job
			// title, contact number and email, looked up from USERMASTER by correlated subqueries,
			// plus OPENAT and FILEMODE.
			string SQLQuery = "SELECT (SELECT USERLOGINNAME FROM USERMASTER WHERE USERCODE = LOCKBYUSER) AS \"User Name\",(SELECT JOBTITLE FROM USERMASTER WHERE USERCODE = LOCKBYUSER) AS \"Job Title\",(SELECT CONTACTNO FROM USERMASTER WHERE USERCODE = LOCKBYUSER) AS \"Contact No.\",(SELECT EMAILID FROM USERMASTER WHERE USERCODE = LOCKBYUSER) AS \"Email\",OPENAT,FILEMODE FROM FILESTATUS WHERE FILECODE ="+FileCode;
			IxmeRia.Explorer DatabaseOperation = new IxmeRia.Explorer();
			return DatabaseOperation.LoadNodes(Database.Connectionstring,SQLQuery);		
		}
		public string FileCheckedoutBy(long FileCode)
		{
			string User = "None";
			// Reads USERTASKBOX rather than FILESTATUS. When several users are listed, only the
			// first row's name is returned, and "None" is returned when there is none.
			string SQLQuery = "SELECT (SELECT USERLOGINNAME FROM USERMASTER WHERE USERCODE = USERTASKBOX.USERCODE) AS \"User Name\" FROM USERTASKBOX WHERE FILECODE = "+FileCode;
			IxmeRia.Explorer DatabaseOperation = new IxmeRia.Explorer();
			DataTable DataContent = DatabaseOperation.LoadNodes(Database.Connectionstring,SQLQuery);
			if(DataContent!=null)
			{
				if(DataContent.Rows.Count>0)
					User = DataContent.Rows[0][0].ToString();
				else
					User = "None";
			}
			else
				User = "None";
			return User;
		}
		
		public bool isFileRestricted(long FileCode)
		{
			bool isrestricted = false;
			string SQLQuery = "Select count(*) from EXPORTRESTRICTION where OBJECTCODE="+FileCode+ " and OBJECTTYPE= 'FILE'";
			IxmeRia.Explorer DatabaseOperation = new IxmeRia.Explorer();
			DataTable DataContent = DatabaseOperation.LoadNodes(Database.Connectionstring,SQLQuery);
			if(DataContent!=null)
			{
				// The file counts as restricted when EXPORTRESTRICTION has at least one row with
				// this code and OBJECTTYPE 'FILE'. A null result counts as not restricted.
				if((DataContent.Rows.Count>0)&&(Convert.ToInt32(DataContent.Rows[0][0])>0))
					isrestricted = true;
				else
					isrestricted = false;
			}
			else
				isrestricted = false;
			return isrestricted;

		}
	}
}
