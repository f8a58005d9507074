/*
 * Moves files into cold storage and takes them out again, using a COLDSTORAGE table and a
 * TOCOLDSTORAGE flag on file rows and on tree objects. UpdateChildNodes walks a TreeView subtree.
 * For each child node it flags the node's object, loads that object's files, writes one
 * COLDSTORAGE row per file and then flags each FILE row. AutoUpdateFilesFromColdStorage handles
 * entries whose expiration has passed: each file is either deleted or restored under a name that
 * does not clash, and an alert goes to the ADMINISTRATOR user. Every statement runs through
 * IxmeRia.Explorer's CommonOperation or LoadNodes against Database.Connectionstring.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using IxmeRia;

namespace SolriMex
{
	public class ColdStorage : IxmeRia.ColdStorage
	{
		/// <summary>
		/// Builds one INSERT, with numbers concatenated as they are and the two date strings quoted
		/// through SqlText. For example, FileCode 42, UserCode 7 and PermanentDelete 1 give VALUES
		/// (42,'d1',7,'d2', 1). Returns whatever CommonOperation reports.
		/// </summary>
		public bool MoveToColdStorage(long FileCode,string CreationDate,long UserCode,string ExpirationTime,int PermanentDelete)
		{
			bool bRes=false;
			string strSql="INSERT INTO COLDSTORAGE(FILECODE, COLDSTORAGEDATE, PLACINGUSER, EXPIRATIONTIME,PERMANENTDELETE) VALUES (" + FileCode + ",'" + SqlText(CreationDate) + "'," + UserCode + ",'" + SqlText(ExpirationTime) + "', " + PermanentDelete + ")";
			IxmeRia.Explorer objExplorer = new IxmeRia.Explorer();
			if(objExplorer.CommonOperation(Database.Connectionstring,strSql))
				bRes=true;
			else
				bRes=false;

			return bRes;
		}

		/// <summary>
		/// Doubles each single quote, so O'Neil becomes O''Neil; a null value becomes the empty
		/// string.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? "" : value.Replace("'","''");
		}

		/// <summary>
		/// Visits only the children of trTreeNode, not trTreeNode itself. Each child's Name must
		/// parse as an Int64, or Convert throws and stops the walk.
		/// </summary>
		public void UpdateChildNodes(System.Windows.Forms.TreeNode trTreeNode, DateTime sExpirationTime, string LoginUser,int PermanentlyDelete)
		{
			bool bFlag=false;
			Explorer objExplorer = new Explorer();
			GeneralUtility objGeneralUtility = new GeneralUtility();
			Users objUsers = new Users();
			DataTable dtData=new DataTable();

			foreach(System.Windows.Forms.TreeNode ObjNode in trTreeNode.Nodes)
			{
				// A node's files are moved only if flagging the node's own object succeeded.
				if(UpdateColdStorage(ObjNode.Level,Convert.ToInt64(ObjNode.Name)))
				{
					dtData = objExplorer.LoadFiles(Convert.ToInt64(ObjNode.Name), objExplorer.GetParentType(ObjNode.Level));

					for (int i=0;i<dtData.Rows.Count;i++)
					{
						// The cold-storage date is today and the expiration is the caller's value;
						// both are formatted by GetDateAsString, the format that
						// AutoUpdateFilesFromColdStorage later compares against.
						if(MoveToColdStorage(Convert.ToInt64(dtData.Rows[i][0]),objGeneralUtility.GetDateAsString(DateTime.Today),objUsers.GetUserCode(LoginUser),objGeneralUtility.GetDateAsString(sExpirationTime),PermanentlyDelete))
						{
							// The FILE row is flagged only after its COLDSTORAGE row was inserted.
							bFlag=FilesToColdStorage(Convert.ToInt64(dtData.Rows[i][0]));
						}
					}
				}

				// Recurses into ObjNode's own children only when HasChild reports more than zero.
				if(objExplorer.HasChild(Convert.ToInt64(ObjNode.Name),ObjNode.Level) > 0)
					UpdateChildNodes(ObjNode,sExpirationTime,LoginUser,PermanentlyDelete);
			}
		}

		/// <summary>
		/// The table comes from GetParentName for the level's parent type, and the key column is
		/// that table name plus CODE. A table T and ObjectCode 5 give UPDATE T SET TOCOLDSTORAGE =
		/// 1 WHERE TCODE =5.
		/// </summary>
		public bool UpdateColdStorage(int NodeLevel, long ObjectCode)
		{
			Explorer objExplorer = new Explorer();
			RecycleBin objRecycleBin = new RecycleBin();

			string strParenttype = objExplorer.GetParentType(NodeLevel);
			string strParentname = objRecycleBin.GetParentName(strParenttype);

			string strSql;

			strSql = "UPDATE "+ strParentname +" SET TOCOLDSTORAGE = 1 WHERE "+ strParentname +"CODE =" + ObjectCode;
			IxmeRia.Explorer objExplorer1 = new IxmeRia.Explorer();
			return objExplorer1.CommonOperation(Database.Connectionstring,strSql);
		}

		public bool FilesToColdStorage(long FileCode)
		{
			string strSql;
			IxmeRia.Explorer objExplorer = new IxmeRia.Explorer();

			// FILE is in double quotes so the database reads it as an identifier rather than a
			// keyword.
			strSql = "UPDATE \"FILE\" SET TOCOLDSTORAGE = 1 WHERE FILECODE =" + FileCode;
			return objExplorer.CommonOperation(Database.Connectionstring,strSql);
		}

		/// <summary>
		/// Lists the files that UserCode placed and that still carry the flag. Each item has key =
		/// file code, text = file name and image index 4.
		/// </summary>
		public int PopulateColdStorage(long UserCode, System.Windows.Forms.ListView ListviewControl)
		{
			DataTable objDataTable=null;
			int iRecords = 0;
			try
			{
				string strSql;
				strSql = "SELECT COLDSTORAGE.FILECODE, \"FILE\".FILENAME FROM COLDSTORAGE, \"FILE\" WHERE COLDSTORAGE.PLACINGUSER =" + UserCode +" AND \"FILE\".TOCOLDSTORAGE = 1 AND COLDSTORAGE.FILECODE = \"FILE\".FILECODE";

				IxmeRia.Explorer objExplorer = new IxmeRia.Explorer();
				objDataTable = objExplorer.LoadNodes(Database.Connectionstring,strSql);
				// The count is taken before items are added; any exception resets it to 0, but
				// items already added stay in the ListView.
				iRecords = objDataTable.Rows.Count;

				for (int i = 0; i < objDataTable.Rows.Count; i++)
				{
					ListviewControl.Items.Add(objDataTable.Rows[i][0].ToString(),objDataTable.Rows[i][1].ToString(), 4);	
				}
			}
			catch
			{
				iRecords = 0;
			}
			return iRecords;
		}

		/// <summary>
		/// Removes the COLDSTORAGE row first and the FILE row only if that worked. The result is
		/// false if either statement fails.
		/// </summary>
		public bool DeletefromColdStorage(long FileCode)
		{  
			String strSql="";
			bool deleteStatus = false;
			IxmeRia.Explorer objExplorer = new IxmeRia.Explorer();
			
			strSql = "DELETE FROM COLDSTORAGE WHERE FILECODE = "  + FileCode;

			if(objExplorer.CommonOperation(Database.Connectionstring,strSql))
			{
				strSql = "DELETE FROM \"FILE\" WHERE FILECODE = "  + FileCode;
					deleteStatus = objExplorer.CommonOperation(Database.Connectionstring,strSql);
			}

			return deleteStatus;
		}

		public  void AutoUpdateFilesFromColdStorage(long PlacingUser)
		{
			string strSql = "";
			GeneralUtility objGeneralUtility = new GeneralUtility();
			RecycleBin objRecycleBin = new RecycleBin();
			Messenger objMessenger = new Messenger();

			Restore objRestore = new Restore();
			Users objUsers = new Users();
			
			// Picks every cold-storage entry whose EXPIRATIONTIME text is at or before today's
			// date, formatted by GetDateAsString.
			strSql = "SELECT C.FILECODE, PERMANENTDELETE, F.FILENAME FROM COLDSTORAGE C, \"FILE\" F WHERE C.FILECODE = F.FILECODE AND EXPIRATIONTIME <= '"+objGeneralUtility.GetDateAsString(DateTime.Today)+"'";

			IxmeRia.Explorer objExplorer1 = new IxmeRia.Explorer();
			Explorer objExplorerExp = new Explorer();


			DataTable objDataTable =objExplorer1.LoadNodes(Database.Connectionstring,strSql);
			for(int i=0; i < objDataTable.Rows.Count; i++)
			{
				// PERMANENTDELETE equal to 1 deletes only the FILE row here; the alert carries the
				// file name from the query.
				if(Convert.ToInt32(objDataTable.Rows[i][1]) == 1)
				{
					strSql = "DELETE FROM \"FILE\" WHERE FILECODE = " + Convert.ToInt64(objDataTable.Rows[i][0]);
					if(objExplorer1.CommonOperation(Database.Connectionstring,strSql))
						objMessenger.SetAlerts(objUsers.GetUserCode("ADMINISTRATOR"),"DELETE COLD STORAGE'S EXPIRED DOCUMENTS : "+objDataTable.Rows[i][2].ToString(),0,objGeneralUtility.GetDateTimeAsString());
				}
				else
				{
					// Otherwise the COLDSTORAGE row is removed first; rename, restore and alert
					// happen only if that succeeds.
					strSql = "DELETE FROM COLDSTORAGE WHERE FILECODE = " + Convert.ToInt64(objDataTable.Rows[i][0]);
					if(objExplorer1.CommonOperation(Database.Connectionstring,strSql))
					{
						string res = objExplorerExp.GetFileName(Convert.ToInt64(objDataTable.Rows[i][0]));
						// res keeps the current name unless a sibling file clashes, in which case
						// it becomes the new name that goes into the alert.
						CheckDuplication(Convert.ToInt64(objDataTable.Rows[i][0]), ref res);
						if(objRestore.RestoreStoragedFiles(Convert.ToInt64(objDataTable.Rows[i][0])))
							objMessenger.SetAlerts(objUsers.GetUserCode("ADMINISTRATOR"),"RESTORE COLD STORAGE'S EXPIRED DOCUMENTS : "+res,0,objGeneralUtility.GetDateTimeAsString());
					}
				}

			}		
		}

		/// <summary>
		/// Finds the file's PARENTCODE and loads every file with that PARENTCODE, matched on the
		/// code alone. It looks for another file whose name equals this file's current name. On the
		/// first clash it renames this file to base name + GetDateTimeAsStringFormat() + extension,
		/// so report.pdf becomes report&lt;stamp&gt;.pdf, stores that in NewName and returns true.
		/// Any exception yields false.
		/// </summary>
		private bool CheckDuplication(long Filecode, ref string NewName)
		{
			bool flag=false;
			IxmeRia.Explorer objExplorer = new IxmeRia.Explorer();
			Explorer objExplor=new Explorer();
			GeneralUtility objGeneralUtility=new GeneralUtility();
			RecycleBin objRecycleBin = new RecycleBin();
			try
			{
				String strSql="SELECT PARENTCODE FROM \"FILE\" WHERE FILECODE ="+Filecode;
				DataTable dtTable=objExplorer.LoadNodes(Database.Connectionstring,strSql);
				if(dtTable.Rows.Count>0)
				{
					strSql = "SELECT FILENAME, PARENTTYPE, FILECODE FROM \"FILE\" WHERE PARENTCODE ="+Convert.ToInt64(dtTable.Rows[0][0]);
					DataTable dtFiles = objExplorer.LoadNodes(Database.Connectionstring,strSql);
					string strLocaldedString="";
					int level = 0;
					for(int i=0; i < dtFiles.Rows.Count; i++)
					{
						if(objExplor.GetName("FILE",Convert.ToInt64(Filecode)) == dtFiles.Rows[i][0].ToString() && Convert.ToInt64(dtFiles.Rows[i][2]) != Filecode)
						{
							strLocaldedString =System.IO.Path.GetFileNameWithoutExtension(dtFiles.Rows[i][0].ToString())+objGeneralUtility.GetDateTimeAsStringFormat()+System.IO.Path.GetExtension(dtFiles.Rows[i][0].ToString());
							level=objExplor.GetLevel(dtFiles.Rows[i][1].ToString());
							objExplor.Rename(Convert.ToInt64(Filecode),strLocaldedString,-1,"","","","");
							NewName=strLocaldedString;
							flag=true;
							return flag;
						}
						else
							flag=false;
					
					}
				}
				return flag;
			}
			catch
			{
				return flag;
			}
		}

		/// <summary>
		/// Inner join: only files that have a COLDSTORAGE row and whose placing user exists in
		/// USERMASTER. Columns are file code, name, creation date, cold-storage date, placer's
		/// login and expiration.
		/// </summary>
		public DataTable LoadColdStorageFiles(string ConnectionString)
		{
			string strSql="SELECT \"FILE\".FILECODE,\"FILE\".FILENAME,\"FILE\".FILECREATIONDATE,COLDSTORAGE.COLDSTORAGEDATE,USERMASTER.USERLOGINNAME,COLDSTORAGE.EXPIRATIONTIME FROM \"FILE\",COLDSTORAGE,USERMASTER WHERE COLDSTORAGE.PLACINGUSER=USERMASTER.USERCODE AND \"FILE\".FILECODE=COLDSTORAGE.FILECODE";		
			return LoadFilesFromColdStorage(ConnectionString,strSql);
		}

		/// <summary>
		/// Same columns as LoadColdStorageFiles, narrowed to entries placed by Usercode.
		/// </summary>
		public DataTable LoadUserFilesFromColdStorage(string ConnectionString,long Usercode)
		{
			string strSql="SELECT \"FILE\".FILECODE,\"FILE\".FILENAME,\"FILE\".FILECREATIONDATE,COLDSTORAGE.COLDSTORAGEDATE,USERMASTER.USERLOGINNAME,COLDSTORAGE.EXPIRATIONTIME FROM \"FILE\",COLDSTORAGE,USERMASTER WHERE COLDSTORAGE.PLACINGUSER=USERMASTER.USERCODE AND \"FILE\".FILECODE=COLDSTORAGE.FILECODE AND COLDSTORAGE.PLACINGUSER=" + Usercode;
			return LoadFilesFromColdStorage(ConnectionString,strSql);
		}
	}
}
