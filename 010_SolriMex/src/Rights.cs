/*
 * Reads and writes rights for users, groups and a basic-rights list, using the data access of
 * IxmeRia.Rights, whose GetRightsInformation and AssignRights it calls directly. A user's or
 * group's rights are stored as one text of numeric RIGHTSCODE values. UserHasRights turns that
 * text back into codes and looks up each code's RIGHTSNAME to compare with the requested name.
 * Text values go into the SQL through QuoteSqlText and numbers are appended as they are, while the
 * Remove methods use Sql.Execute with an @p0 parameter. The static CONST_ fields and the
 * BasicRights array hold rights names as fixed texts.
 */
using System;
using System.Collections ;
namespace SolriMex
{
	/// <summary>
	/// Summary description for Rights.
	/// </summary>
	public class Rights:IxmeRia.Rights
	{
		/// <summary>
		/// Doubles each single quote so the value can sit inside a '...' SQL literal: it's becomes
		/// it''s. A null comes back null, which string concatenation treats as empty.
		/// </summary>
		private static string QuoteSqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Returns the raw RIGHTSCODE text of the first matching USERMASTER row, or "" when the
		/// login name matches no row.
		/// </summary>
		public string GetUserRights(string UserName)
		{
			string userrights = "";
			IxmeRia.Users objUsers = new IxmeRia.Users();
			string sqlQuery = "SELECT RIGHTSCODE FROM USERMASTER WHERE USERLOGINNAME='" + QuoteSqlText(UserName) +"'";
			System.Data.DataTable dataLayerResult =objUsers.GetUserInformation(Database.Connectionstring,sqlQuery);
			if (dataLayerResult.Rows.Count > 0)
				userrights = dataLayerResult.Rows[0][0].ToString();
					
			return(userrights);
		}
		public System.Data.DataTable GetAllRights()
		{
			string sqlQuery = "SELECT RIGHTSNAME FROM RIGHTS" ;
			return (GetRightsInformation(Database.Connectionstring,sqlQuery));
		}
		/// <summary>
		/// Joins every RIGHTSCODE with a comma after each: codes 1, 2 and 5 give "1,2,5,". Trim
		/// removes only whitespace, so the trailing comma stays, and that comma is where
		/// UserHasRights cuts the text. No rows give "".
		/// </summary>
		public string GetRightsCode ()
		{
			string rightsCode = "";
			System.Data.DataTable DataLayerResult = new  System.Data.DataTable();
			string SqlQuery = "SELECT RIGHTSCODE FROM RIGHTS";

			DataLayerResult =GetRightsInformation(Database.Connectionstring,SqlQuery);
			for (int i = 0; i < DataLayerResult.Rows.Count; i++)
			{
				rightsCode = rightsCode + DataLayerResult.Rows[i][0].ToString() + ",";
			}
			return (rightsCode.Trim() );
		}
		/// <summary>
		/// Overwrites both RIGHTSCODE and ACCESSLEVEL in one update; the result is whatever
		/// AssignRights reports.
		/// </summary>
		public bool SetUserRights(string UserName, string UserRights, int AccessLevel)
		{
			string UpdateSQLQuery;
			UpdateSQLQuery = "UPDATE USERMASTER SET RIGHTSCODE='" + QuoteSqlText(UserRights) + "', ACCESSLEVEL=" + AccessLevel + " WHERE USERLOGINNAME='" + QuoteSqlText(UserName) + "'";
			return (AssignRights( Database.Connectionstring,UpdateSQLQuery));

		}
		public string GetGroupRights(string GroupName)
		{
			string rights="";
			// GROUP is an SQL keyword, hence the double-quoted table name.
			string SQLQuery = "SELECT RIGHTSCODE FROM \"GROUP\" WHERE GROUPNAME = '" + QuoteSqlText(GroupName) + "'";
			System.Data.DataTable DataLayerResult =GetRightsInformation(Database.Connectionstring,SQLQuery);

			if ( DataLayerResult.Rows.Count >0 )
			{
				rights =  DataLayerResult.Rows[0][0].ToString();
			}
			else
			{
				rights = "";
			}
			return(rights);
		}

		public bool SetGroupRights(string GroupName, string rights)
		{
			string SQLQuery;
			SQLQuery = "UPDATE \"GROUP\" SET RIGHTSCODE='" + QuoteSqlText(rights) + "' WHERE GROUPNAME='" + QuoteSqlText(GroupName) + "'";
			return(AssignRights (Database.Connectionstring,SQLQuery));
		}

		/// <summary>
		/// UserCode must be numeric text, or Convert.ToInt64 throws FormatException. The code is
		/// turned into a login name and the check then treats Action as a rights name, so Action
		/// must equal a RIGHTSNAME exactly.
		/// </summary>
		public bool  hasAccessRights (string Action , string UserCode)
		{
			bool hasAccess = UserHasRights(new Users().GetUserLoginName(Convert.ToInt64(UserCode)), Action);
			return (hasAccess);
		}

		/// <summary>
		/// With an empty RIGHTSCODE text, UserHasRights takes its early false branch for this user.
		/// </summary>
		public void RemoveAllUserRithts(string UserCode)
		{
			Sql.Execute("UPDATE USERMASTER SET RIGHTSCODE = '' WHERE USERCODE = @p0", Convert.ToInt64(UserCode));
		}

		/// <summary>
		/// Matches by GROUPCODE, whereas SetGroupRights and GetGroupRights match by GROUPNAME.
		/// </summary>
		public void RemoveAllGroupRights( string GroupCode)
		{
			Sql.Execute("UPDATE \"GROUP\" SET RIGHTSCODE = '' WHERE GROUPCODE = @p0", Convert.ToInt64(GroupCode));
		}

		/// <summary>
		/// Returns "" when no RIGHTS row has the code; UserHasRights reaches this overload because
		/// it passes an int.
		/// </summary>
		public string GetRightsName(int RighstCode)
		{
			string RightsName = "";
			System.Data.DataTable DataLayerResult  = new System.Data.DataTable();
			string SqlQuery = "SELECT RIGHTSNAME FROM RIGHTS WHERE RIGHTSCODE=" + RighstCode; 
			DataLayerResult = GetRightsInformation(Database.Connectionstring,SqlQuery);
			if (DataLayerResult.Rows.Count > 0)
				RightsName = DataLayerResult.Rows[0][0].ToString();
			return(RightsName); 
		}
		/// <summary>
		/// Returns 0 when the name matches no row.
		/// </summary>
		public int GetRightsCode(string RightsName)
		{
			int RighsCode = 0;
			System.Data.DataTable DataLayerResult  = new System.Data.DataTable();
			string SqlQuery = "SELECT RIGHTSCODE FROM RIGHTS WHERE RIGHTSNAME='" + QuoteSqlText(RightsName) + "'"; 
			DataLayerResult = GetRightsInformation(Database.Connectionstring,SqlQuery);
			if (DataLayerResult.Rows.Count > 0)
			{
				RighsCode = Convert.ToInt32 (DataLayerResult.Rows[0][0].ToString());
			}
			return(RighsCode); 
		}
		/// <summary>
		/// Unlike the int overload, this reads Rows[0] without checking the count, so an unknown
		/// code throws IndexOutOfRangeException instead of returning "".
		/// </summary>
		public string GetRightsName(long RightsCode)
		{
			string SQLQuery = "SELECT RIGHTSNAME FROM RIGHTS WHERE RIGHTSCODE=" + RightsCode;
			System.Data.DataTable DataLayerResult = GetRightsInformation(Database.Connectionstring,SQLQuery);
			return(DataLayerResult.Rows[0][0].ToString());
		}

		/// <summary>
		/// Rights text such as "3,7," is cut at its last comma to "3,7" and split into "3" and "7".
		/// Anything after the last comma is dropped, so "3,7" checks only 3, and text with no comma
		/// makes Substring get -1 and throw. Each code costs one RIGHTS lookup, and the loop stops
		/// at the first RIGHTSNAME that equals RightsContant by case-sensitive ==. A non-numeric
		/// piece throws FormatException.
		/// </summary>
		public bool UserHasRights(string UserName, string RightsContant)
		{
			bool hasRights = false;
			int i = 0;
			string rights;
			rights = GetUserRights (UserName);
			if (rights != "")
			{
				string[] Code = (rights.Substring(0,rights.LastIndexOf(','))).Split(',');
				for (i=0; i<= Code.Length -1; i++)
				{
					if ( RightsContant == GetRightsName(Convert.ToInt32(Code[i])))
					{
						hasRights = true;
						break ;
					}
					else
						hasRights = false ;
				}

			}
			else
			{
				return (false);
			}
			
			return (hasRights);
		}

		/// <summary>
		/// RightsCode and RightsName are parallel lists read by the same index, so a shorter
		/// RightsName throws and yields false. Both branches insert every pair, the second after
		/// deleting the existing rows, so on success the table holds exactly the passed list. Any
		/// exception becomes false, and statements already run are not undone here; AssignRights'
		/// own return value is ignored. If the count query gives null or no rows, nothing is
		/// written and true is returned.
		/// </summary>
		public bool SetBasicRights(ArrayList RightsCode ,ArrayList RightsName)
		{
			bool SetBasicRights = true;
			string SqlText = "";
			int index = 0;
			try
			{
				SqlText = "SELECT COUNT(*) FROM BASICRIGHTS";
				System.Data.DataTable DataLayerResult = GetRightsInformation(Database.Connectionstring,SqlText);
				if ( DataLayerResult  != null && DataLayerResult.Rows.Count > 0)
				{
					if(Convert.ToInt32(DataLayerResult.Rows[0][0]) == 0)
					{
						for ( index = 0 ; index < RightsCode.Count ; index  ++)
						{
							// With no column list, the values must follow the table's column
							// order: code, then name.
							SqlText = "INSERT INTO BASICRIGHTS VALUES(" + Convert.ToInt64(RightsCode[index]) + ",'" + QuoteSqlText(RightsName[index].ToString ()) + "')";
							AssignRights(Database.Connectionstring,SqlText);
						}

					}
					else
					{
						SqlText = "DELETE FROM BASICRIGHTS";
						AssignRights(Database.Connectionstring,SqlText);
						for ( index = 0 ; index < RightsCode.Count ; index  ++)
						{
							SqlText = "INSERT INTO BASICRIGHTS VALUES(" + Convert.ToInt64(RightsCode[index]) + ",'" + QuoteSqlText(RightsName[index].ToString ()) + "')";
							AssignRights(Database.Connectionstring,SqlText);
						}
					}
				   
				}
			}
			catch
			{
				SetBasicRights = false;
			}
			return(SetBasicRights);
			
		}
		/// <summary>
		/// Returns null rather than an empty table when the query throws, so callers must check for
		/// null.
		/// </summary>
		public System.Data.DataTable GetBasicRights()
		{
			System.Data.DataTable BasicRight = new System.Data.DataTable();
			string SqlText = "SELECT RIGHTSNAME FROM BASICRIGHTS";
			
			try
			{
				BasicRight = GetRightsInformation (Database.Connectionstring,SqlText);
			}
			catch
			{
				BasicRight = null ;
			}
			return(BasicRight);
			
		}



		/// <summary>
		/// Rights names as fixed texts; for a UserHasRights match, the value, not the field name,
		/// must equal a RIGHTSNAME. CONST_RENAME and CONST_EDITRENAME share the value "Rename".
		/// </summary>
		public static string CONST_CREATEUSER = "Create User";
		public static string CONST_MODIFYUSER = "Modify User";
		public static string CONST_ASSIGNRIGHTS = "Assign Rights";
		public static string CONST_ACTIVATEDEACTIVATE = "Activate/Deactivate";

		public static	string CONST_ADMINROOM ="AdminRoom";
		public static	string CONST_SCANROOM = "ScanRoom";
		public static	string CONST_FILEROOM = "FileRoom";
		public static	string CONST_COLDSTORAGE = "ColdStorage";
		public static	string CONST_REMOVEUSER = "Remove User"; 
		public static	string CONST_ASSIGNRULE = "Assign Rule";
		public static	string CONST_EDITINDEX = "Edit IndexValue";
		public static	string CONST_ADDFILE = "Add File";
		public static	string CONST_ADDBINDER = "Add Binder";
		public static	string CONST_ADDFOLDER = "Add Folder";
		public static	string CONST_ADDDRAWER = "Add Drawer";
		public static	string CONST_DELETEFILE = "Delete File";
		public static	string CONST_DELETEFOLDER = "Delete Folder";
		public static	string CONST_DELETEBINDER = "Delete Binder";
		public static	string CONST_DELETEDRAWER = "Delete Drawer";
		public static string CONST_RESTORE = "Restore";
		public static string CONST_RENAME = "Rename";
		public static string CONST_RELEASERESTRICT = "Release/Restrict";
		public static string CONST_CHECKINCHECKOUT = "CheckIn/CheckOut";
		public static string CONST_SENDTOCOLDSTORAGE = "Send To ColdStorage";
		public static string CONST_TEMPLATEACCESS = "Template Access";
		public static string CONST_DRAGFOLDER = "Drag Folder";
		public static string CONST_SCAN = "Scan File";
		public static string CONST_MERGEFILE = "Merge File";
		public static string CONST_QUICKFILE = "Quick File";
		public static string CONST_MARKUP = "MarkUp";
		public static string CONST_DELEETEFROMINBOX = "Delete From Inbox";
		public static string CONST_BROWSEFILE = "Browse File";
		public static string CONST_RESTORETODOCUMENT = "Restore To Document";
		public static string CONST_ALLRIGHTS = "All Rights";
		public static string CONST_EDITPROFILE = "Edit Profile";
		public static string CONST_FAX = "Fax";
		public static string CONST_EMAIL = "EMail";
		public static string CONST_PRINT = "Print";
		public static string CONST_EXPORT = "Export";
		public static string CONST_OCR = "OCR";
		public static string CONST_EDITRENAME = "Rename" ;
		public static string CONST_SEARCH = "Search";
		public static string CONST_VOICEANNOTATION = "Voice Annotation";
		public static string CONST_DOCUMENTSTAMPINGSAVEDOCUMENT = "Document Stamp/Save";
		public static string CONST_ADDKEYWORDS = "Add Keyword";
		public static string CONST_DELETEKEYWORDS = "Delete Keyword";
		public static string CONST_ACCESSSAMELEVEL = "Access SameLevel";
		public static string CONST_WORKFLOW = "Workflow";
		public static string CONST_WORDLIST = "WordList";
		public static string CONST_CREATERULE = "Create IndexRule";
		public static string CONST_ADDREMOVEPASSWORD = "Add/Rremove Password";




		/// <summary>
		/// Twenty-four upper-case tokens without spaces, which don't equal the CONST_ texts above
		/// (CONST_SCAN is "Scan File", while the entry here is "SCANFILE"). The array is static,
		/// and any code can reassign its elements.
		/// </summary>
		public static string [] BasicRights = { 

												  "FILEROOM", 
												  "SCANROOM", 
												  "COLDSTORAGE", 
												  "ASSIGNRULE", 
												  "SCANFILE", 
												  "BROWSEFILE", 
												  "QUICKFILE",
												  "CHECKINCHECKOUT",
												  "ADDFILE", 
												  "ACCESSSAMELEVEL", 
												  "DOCUMENTSTAMPSAVE",
												  "ADDKEYWORD",
												  "DELETEKEYWORD",
												  "SEARCH", 
												  "RENAME", 
												  "EMAIL", 
												  "MARKUP", 
												  "PRINT", 
												  "FAX", 
												  "OCR", 
												  "EXPORT",
												  "WORKFLOW",
												  "WORDLIST",
												  "VOICEANNOTATION"
								  
											 };
		






	}
}
