/*
 * Reads and edits a tree of cabinets, drawers, binders, folders and files kept in database tables,
 * and builds readable location paths for files. Each method builds SQL text from its arguments and
 * runs it through the base class: LoadNodes for reads that return a DataTable, and CommonOperation
 * for writes that return a bool. Many methods catch every exception and return null, false, an
 * empty string or zero in its place, so callers must check for those values. GetPresentLocation
 * and GetOriginalLocation first reset the shared fields sOriginalLocation and sTempLocation, then
 * walk upward from a file's parent and collect names leaf-first. They reverse that list into a
 * root-first path. GetFolderTypeLocation recurses through nested folders and writes into the same
 * fields. Integer tree levels (-1 file, 0 cabinet, 1 drawer, 2 binder, 3 and up folder) are turned
 * into type codes such as DR, BNDR and FLDR, which are stored in PARENTTYPE columns.
 */
using System;
using System.Data;
using System.DirectoryServices;
using System.IO;
using System.Windows.Forms;
using IxmeRia;

namespace JalleVel
{
	public class Explorer : IxmeRia.Explorer
	{
		/// <summary>
		/// Connection string given to the constructor. Some methods use it and others use the
		/// static Database.Connectionstring, so changing one affects only the methods that read it.
		/// </summary>
		string Connectionstring="";
		/// <summary>
		/// Path result shared by GetPresentLocation, GetOriginalLocation and GetFolderTypeLocation.
		/// It is built up in place, so the recursive folder walk can add to it without returning
		/// strings up the chain.
		/// </summary>
		string sOriginalLocation="";
		/// <summary>
		/// Names gathered while climbing the tree, nearest container first and cabinet last, each
		/// ending in a backslash. They are reversed before joining. GetFolderTypeLocation never
		/// clears this list, so a caller must clear it before a new walk.
		/// </summary>
		System.Collections.ArrayList sTempLocation= new System.Collections.ArrayList();
		/// <summary>
		/// Supplies the current date-time string stamped on action-log and user-inbox entries.
		/// </summary>
		GeneralUtility generalUtility = new GeneralUtility();

		public Explorer(string connectionstring)
		{
			Connectionstring=connectionstring;		
		}

		//Doubles single quotes so that a value can be placed inside a SQL string literal
		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		//Method to GET ORIGINALLOCATION 

		public string GET_ORIGINALLOCATION(long filecode)
		{
			string name="";
			// Asks the database function GET_ORIGINALLOCATION for the path and takes the first
			// column of its first row. A null table leaves the result empty, while an empty table
			// makes Rows[0] throw to the caller.
			string Query= "SELECT * FROM GET_ORIGINALLOCATION("+filecode+")";
			DataTable table = LoadNodes(Connectionstring,Query);
			if(table!= null)
				name=table.Rows[0][0].ToString();
			return name;
		}

		//Method to Get all Cabinet Names
		public DataTable LoadCabinet()
		{
			// The catch replaces the table with null, so callers must handle both null and an
			// empty table.
			DataTable myTable= new DataTable();
			try
			{
				string Query = "SELECT * from CABINET";
				myTable = LoadNodes(Database.Connectionstring, Query);
			}
			catch
			{
				myTable = null;
			}
			finally
			{
			}
			return myTable;
		}

		//Method to populate Drawers to a specified Cabinet
		public DataTable LoadDrawer(long CabinetCode)
		{
			// Lists only live drawers: not deleted, not marked for cold storage, and not recorded
			// in DELETEINFO, sorted by name. There is no try block here, so exceptions reach the
			// caller, unlike the binder and folder loaders.
			string Query="SELECT DRAWERCODE, DRAWERNAME FROM DRAWER WHERE PARENTCODE = "+CabinetCode+" AND (DELETED = 0 AND TOCOLDSTORAGE = 0) AND DRAWERCODE NOT IN (SELECT DELETEINFO.DELETEDOBJECTCODE FROM DELETEINFO) ORDER BY DRAWERNAME";
			return LoadNodes(Database.Connectionstring, Query);
		}

		//Mehtod to populate Binders to a specified Drawer
		public DataTable LoadBinder(long DrawerCode)
		{
			DataTable myTable= new DataTable();
			try
			{
				// Uses the same live-object filters as LoadDrawer, one level down. A failure
				// returns null instead of throwing.
				string Query="SELECT BINDERCODE, BINDERNAME FROM BINDER WHERE PARENTCODE = "+DrawerCode+" AND (DELETED = 0 AND TOCOLDSTORAGE = 0) AND BINDERCODE NOT IN (SELECT DELETEINFO.DELETEDOBJECTCODE FROM DELETEINFO) ORDER BY BINDERNAME";
				myTable = LoadNodes(Database.Connectionstring, Query);
			}
			catch
			{
				myTable = null;
			}
			finally
			{
			}
			return myTable;
		}

		//Method to populate Sub Folders to a specified Binder
		public DataTable LoadFolder(long BinderCode)
		{
			DataTable myTable= new DataTable();
			try
			{
				string Query="SELECT FOLDERCODE, FOLDERNAME FROM FOLDER WHERE PARENTCODE = "+BinderCode+" AND (DELETED = 0 AND TOCOLDSTORAGE = 0) AND FOLDERCODE NOT IN (SELECT DELETEINFO.DELETEDOBJECTCODE FROM DELETEINFO) ORDER BY FOLDERNAME";
				myTable = LoadNodes(Database.Connectionstring, Query);
			}
			catch
			{
				myTable = null;
			}
			finally
			{
			}
			return myTable;
		}

		//Method to populate Files to a specified Folder
		public DataTable LoadFiles(long ParentCode, string ParentType)
		{
			DataTable myTable= new DataTable();
			try
			{
				// Lists only files that have a stored-content row in FILEMASTER. PARENTTYPE limits
				// PARENTCODE to one kind of container, because the code alone does not say which
				// table it refers to.
				string Query="SELECT F.FILECODE, F.FILENAME FROM \"FILE\" F WHERE F.FILECODE IN (SELECT FM.FILECODE FROM FILEMASTER FM)"+
					"AND PARENTCODE = "+ParentCode+ " AND PARENTTYPE = '"+SqlText(ParentType)+ "' AND (DELETED = 0 AND TOCOLDSTORAGE = 0) ";
				myTable = LoadNodes(Database.Connectionstring, Query);
			}
			catch
			{
				myTable = null;
			}
			finally
			{
			}
			return myTable;
		}
		
		public DataTable LoadFilesForColdStorageExport(long ParentCode, string ParentType)
		{
			DataTable myTable= new DataTable();
			try
			{
				// Returns files marked for cold storage (TOCOLDSTORAGE = 1) that have no
				// COLDSTORAGE row of type FILE yet. These are files flagged for cold storage but
				// not yet recorded there.
				string Query="SELECT F.FILECODE, F.FILENAME FROM \"FILE\" F WHERE F.FILECODE IN (SELECT FM.FILECODE FROM FILEMASTER FM)"+
					" AND F.PARENTCODE = "+ParentCode+ " AND F.PARENTTYPE = '"+SqlText(ParentType)+ "' AND (DELETED = 0 AND TOCOLDSTORAGE = 1) AND F.FILECODE NOT IN (SELECT OBJECTCODE FROM COLDSTORAGE WHERE OBJECTTYPE='FILE')";
				myTable = LoadNodes(Database.Connectionstring, Query);
			}
			catch
			{
				myTable = null;
			}
			finally
			{
			}
			return myTable;
		}

		//Method to populate Binders to a specified Drawer
		public DataTable LoadBinderForColdStorageExport(long DrawerCode)
		{
			DataTable myTable= new DataTable();
			try
			{
				// Returns binders flagged for cold storage that are neither in DELETEINFO nor
				// already recorded in COLDSTORAGE as BNDR.
				string Query="SELECT BINDERCODE, BINDERNAME FROM BINDER WHERE PARENTCODE = "+DrawerCode+" AND (DELETED = 0 AND TOCOLDSTORAGE = 1) AND BINDERCODE NOT IN (SELECT DELETEINFO.DELETEDOBJECTCODE FROM DELETEINFO) AND BINDERCODE NOT IN (SELECT OBJECTCODE FROM COLDSTORAGE WHERE OBJECTTYPE='BNDR') ORDER BY BINDERNAME ";
				myTable = LoadNodes(Database.Connectionstring, Query);
			}
			catch
			{
				myTable = null;
			}
			finally
			{
			}
			return myTable;
		}

		//Method to populate Sub Folders to a specified Binder
		public DataTable LoadFolderForColdStorageExport(long BinderCode)
		{
			DataTable myTable= new DataTable();
			try
			{
				// Does the same as the binder export query for folders, excluding those already in
				// COLDSTORAGE as FLDR.
				string Query="SELECT FOLDERCODE, FOLDERNAME FROM FOLDER WHERE PARENTCODE = "+BinderCode+" AND (DELETED = 0 AND TOCOLDSTORAGE = 1) AND FOLDERCODE NOT IN (SELECT DELETEINFO.DELETEDOBJECTCODE FROM DELETEINFO) AND FOLDERCODE NOT IN (SELECT OBJECTCODE FROM COLDSTORAGE WHERE OBJECTTYPE ='FLDR')ORDER BY FOLDERNAME";
				myTable = LoadNodes(Database.Connectionstring, Query);
			}
			catch
			{
				myTable = null;
			}
			finally
			{
			}
			return myTable;
		}

		//Method to populate details view for Personal Cabinet
		public DataTable LoadFiles(string LogInUser)
		{
			Users admin = new Users(Connectionstring);
			DataTable myTable= new DataTable();
			string Query = "";
			try
			{
				// The administrator check is an exact, case-sensitive string comparison. The
				// administrator sees every personal file (PERSONALTO not 0), and any other user
				// sees only files whose PERSONALTO equals their own user code.
				if(LogInUser == "ADMINISTRATOR")
				{
					Query="SELECT F.FILECODE, F.FILENAME FROM \"FILE\" F, FILEMASTER FM WHERE F.FILECODE "+
						"= FM.FILECODE AND (F.DELETED = 0 AND F.TOCOLDSTORAGE = 0) AND F.PERSONALTO != 0"; 
				}
				else
				{
					Query="SELECT F.FILECODE, F.FILENAME FROM \"FILE\" F, FILEMASTER FM WHERE F.FILECODE = FM.FILECODE AND F.PERSONALTO = "+admin.GetUserCode(LogInUser)+" AND (F.DELETED = 0 AND F.TOCOLDSTORAGE = 0)";
				}

				myTable = LoadNodes(Connectionstring, Query);
			}
			catch
			{
				myTable = null;
			}
			finally
			{
			}
			return myTable;
		}
		

		public DataTable FilesForDetailsView(long ParentCode, string ParentType)
		{
			DataTable myTable= new DataTable();
			try
			{
				// The inner join with FILEMASTER drops files that have no stored content. The four
				// columns are code, name, creation date and last modification date.
				string Query="SELECT F.FILECODE, F.FILENAME, F.FILECREATIONDATE, FM.LAST_MODIFICATIONDATE FROM "+
					"\"FILE\" F, FILEMASTER FM WHERE F.FILECODE = FM.FILECODE AND F.PARENTCODE ="+ParentCode+
					" AND F.PARENTTYPE = '"+SqlText(ParentType)+"' AND (F.DELETED = 0 AND F.TOCOLDSTORAGE = 0)";
				myTable = LoadNodes(Database.Connectionstring,Query);
			}
			catch
			{
				myTable = null;
			}
			finally
			{
			}
			return myTable;
		}

		public DataTable FilesForPersonalCabDetailsView(long PlacingUser)
		{
			Users admin = new Users(Connectionstring);
			DataTable myTable= new DataTable();
			string Query = "";
			try
			{
				// Looks up the login name for the user code. The administrator branch returns five
				// columns, with the owner's login name third, and lists only files whose
				// PERSONALTO matches a USERMASTER row. The other branch returns four columns, so
				// callers must handle both shapes.
				string user = admin.GetUserLoginName(PlacingUser);
				if(user == "ADMINISTRATOR")
				{
					Query="SELECT \"FILE\".FILECODE, \"FILE\".FILENAME, USERMASTER.USERLOGINNAME, \"FILE\".FILECREATIONDATE, FILEMASTER.LAST_MODIFICATIONDATE FROM "+
						"\"FILE\", FILEMASTER,USERMASTER WHERE \"FILE\".PERSONALTO = USERMASTER.USERCODE AND \"FILE\".FILECODE "+
						"= FILEMASTER.FILECODE AND (\"FILE\".DELETED = 0 AND \"FILE\".TOCOLDSTORAGE = 0)";
					try
					{
						myTable = LoadNodes(Connectionstring, Query);
					}
					catch
					{
						myTable = null;
					}
				}
				else
				{
					Query="SELECT F.FILECODE, F.FILENAME, F.FILECREATIONDATE, FM.LAST_MODIFICATIONDATE FROM "+
						"\"FILE\" F, FILEMASTER FM WHERE F.FILECODE = FM.FILECODE AND F.PERSONALTO ="+(PlacingUser)+
						" AND (F.DELETED = 0 AND F.TOCOLDSTORAGE = 0)";
					try
					{
						myTable = LoadNodes(Database.Connectionstring, Query);
					}
					catch
					{
						myTable = null;
					}
				}
			}
			catch
			{
				// Catches failures outside the inner try blocks, such as the login-name lookup
				// throwing, and returns null.
				myTable = null;
			}
			finally
			{
			}
			return myTable;
		}


		public DataTable ObjectsForColdStorage(long PlacingUser)
		{
			DataTable myTable= new DataTable();
			
			try
			{
				// Each of the four subqueries looks up OBJECTCODE in one table (drawer, binder,
				// folder, file) and yields name and creation date joined by '|', such as
				// Reports|<date>. A subquery gives null when the code has no live row in its
				// table. The result also carries storage date, expiration, location and the
				// placing user's login name.
				string Query = "SELECT COLDSTORAGE.OBJECTCODE, COLDSTORAGE.OBJECTTYPE, (SELECT DRAWER.DRAWERNAME || '|' || DRAWER.CREATION_DATE FROM DRAWER WHERE DRAWER.DRAWERCODE = COLDSTORAGE.OBJECTCODE AND DRAWER.DELETED=0) AS \"DR_NAME\", (SELECT BINDER.BINDERNAME || '|' || BINDER.CREATION_DATE FROM BINDER WHERE BINDER.BINDERCODE = COLDSTORAGE.OBJECTCODE AND BINDER.DELETED=0) AS \"BNDR_NAME\", (SELECT FOLDER.FOLDERNAME || '|' || FOLDER.CREATION_DATE FROM FOLDER WHERE FOLDER.FOLDERCODE = COLDSTORAGE.OBJECTCODE AND FOLDER.DELETED=0) AS \"FLDR_NAME\", (SELECT \"FILE\".FILENAME || '|' || \"FILE\".FILECREATIONDATE FROM \"FILE\" WHERE \"FILE\".FILECODE = COLDSTORAGE.OBJECTCODE AND \"FILE\".DELETED=0) AS \"FL_NAME\", COLDSTORAGE.COLDSTORAGEDATE, COLDSTORAGE.EXPIRATIONTIME, COLDSTORAGE.LOCATION,(SELECT USERLOGINNAME FROM USERMASTER WHERE USERCODE=COLDSTORAGE.PLACINGUSER) AS \"Placing User\" FROM COLDSTORAGE WHERE COLDSTORAGE.PLACINGUSER = "+PlacingUser;
				myTable = LoadNodes(Database.Connectionstring, Query);
			}
			catch
			{
				myTable = null;
			}
			finally
			{
			}
			return myTable;
		}

		//Method to get the File Name for the specified FileCode
		public string GetFileName(long FileCode)
		{
			// There is no guard here: if no file has this code, Rows[0] throws to the caller.
			string Query="SELECT FILENAME FROM \"FILE\" WHERE FILECODE =" + FileCode;

			DataTable myTable = LoadNodes(Database.Connectionstring, Query);
			return myTable.Rows[0][0].ToString();
		}
		
		public string GetPresentLocation(long FileCode)
		{
			// Resets the shared path state so that pieces of an earlier walk do not leak into this
			// one.
			sOriginalLocation = "";
			sTempLocation.Clear();
			try
			{
				string sQuery ="";
				DataTable dtt = new DataTable();

				// Column order is 0 PARENTCODE, 1 PARENTTYPE, 2 TOCOLDSTORAGE, 3 DELETED, and the
				// branches below index into that order.
				sQuery = "SELECT PARENTCODE,PARENTTYPE,TOCOLDSTORAGE, DELETED FROM \"FILE\" WHERE FILECODE = "+FileCode;
				dtt = LoadNodes(Database.Connectionstring,sQuery);

				// Cold storage is tested before the deleted flag, so a file flagged both ways is
				// reported as COLDSTORAGE\name and never reaches the RECYCLEBIN prefix.
				if(Convert.ToInt32(dtt.Rows[0][2])==1)
				{
					sOriginalLocation = "COLDSTORAGE\\";
					sOriginalLocation += GetFileName(FileCode);
				}
				else if(Convert.ToInt32(dtt.Rows[0][3])==1)
				{
					sOriginalLocation = "RECYCLEBIN\\";
					sOriginalLocation += GetFileName(FileCode);				
				}
				else
				{

					// Folder parents go to the recursive folder walk. All other parent types are
					// resolved here through fixed chains of lookups.
					if(dtt.Rows[0][1].ToString()!="FLDR")
					{
						if(dtt.Rows[0][1].ToString()!="CMN" && dtt.Rows[0][1].ToString()!="WF")
						{
							DataTable dtCabinetInfo= new DataTable();
							// For a binder parent, three lookups climb binder, then drawer through
							// its PARENTCODE, then cabinet. For binder B1 in drawer D1 in cabinet
							// C1, the list becomes B1\, D1\, C1\.
							if(dtt.Rows[0][1].ToString()=="BNDR")
							{
								sQuery = "SELECT BINDERNAME, PARENTCODE FROM BINDER WHERE BINDERCODE="+Convert.ToInt64(dtt.Rows[0][0]);
								dtCabinetInfo = LoadNodes(Database.Connectionstring,sQuery);
								sTempLocation.Add(dtCabinetInfo.Rows[0][0].ToString()+"\\");

								sQuery = "SELECT DRAWERNAME, PARENTCODE FROM DRAWER WHERE DRAWERCODE="+Convert.ToInt64(dtCabinetInfo.Rows[0][1]);
								dtCabinetInfo = LoadNodes(Database.Connectionstring,sQuery);

								sTempLocation.Add(dtCabinetInfo.Rows[0][0].ToString()+"\\");

								sQuery = "SELECT CABINETNAME FROM CABINET WHERE CABINETCODE="+Convert.ToInt64(dtCabinetInfo.Rows[0][1]);
								dtCabinetInfo = LoadNodes(Database.Connectionstring,sQuery);

								sTempLocation.Add(dtCabinetInfo.Rows[0][0].ToString()+"\\");
						
							}
							else if(dtt.Rows[0][1].ToString()=="DR")
							{
								sQuery = "SELECT DRAWERNAME, PARENTCODE FROM DRAWER WHERE DRAWERCODE="+Convert.ToInt64(dtt.Rows[0][0]);
								dtCabinetInfo = LoadNodes(Database.Connectionstring,sQuery);

								sTempLocation.Add(dtCabinetInfo.Rows[0][0].ToString()+"\\");

								sQuery = "SELECT CABINETNAME FROM CABINET WHERE CABINETCODE="+Convert.ToInt64(dtCabinetInfo.Rows[0][1]);
								dtCabinetInfo = LoadNodes(Database.Connectionstring,sQuery);
						
								sTempLocation.Add(dtCabinetInfo.Rows[0][0].ToString()+"\\");					
							}
							else if(dtt.Rows[0][1].ToString()=="CB")
							{
								sQuery = "SELECT CABINETNAME FROM CABINET WHERE CABINETCODE="+Convert.ToInt64(dtt.Rows[0][0]);
								dtCabinetInfo = LoadNodes(Database.Connectionstring,sQuery);
						
								sTempLocation.Add(dtCabinetInfo.Rows[0][0].ToString()+"\\");					
							}
					
							// Reversing turns the leaf-first list into root-first order, so B1\,
							// D1\, C1\ joins to C1\D1\B1\.
							sTempLocation.Reverse();

							for(int i=0;i<=sTempLocation.Count-1;i++)
							{
								sOriginalLocation +=sTempLocation[i].ToString();						
							}
						}
						else
						{
							if(dtt.Rows[0][1].ToString() =="CMN")
							{
								// Files whose parent type is CMN or WF get a fixed virtual prefix
								// and no tree walk.
								sOriginalLocation = "DOCUMENT TO FILE LIST\\";
							}
							else if(dtt.Rows[0][1].ToString()== "WF")
							{
								sOriginalLocation = "WORKFLOW\\ALLDOCUMENTS\\";							
							}

						}
					 
					}
					else
					{
						// The folder walk writes the path straight into sOriginalLocation, so its
						// return value is not needed here.
						GetFolderTypeLocation(Convert.ToInt64(dtt.Rows[0][0]));
				
					}
				// The file name is appended last in every non-cold-storage, non-deleted case,
				// giving for example C1\D1\B1\report.pdf.
				sOriginalLocation += GetFileName(FileCode);
	
				}
			}
			catch
			{
				// Any failure, such as a missing row in one of the lookups, yields an empty string
				// rather than a partial path.
				sOriginalLocation = "";
			}
			finally
			{
			}
			return sOriginalLocation;
		}

		//Method to get the original location of the file
		//to be used by ColdStorage where the file has been 
		//directly deleted; but not moved to Recycle bin
		public string GetOriginalLocation(long FileCode)
		{
			// Clears the same shared state as GetPresentLocation, because both methods fill the
			// same fields.
			sOriginalLocation = "";
			sTempLocation.Clear();
			try
			{
				string sQuery ="";
				DataTable dtt = new DataTable();

				sQuery = "SELECT PARENTCODE,PARENTTYPE,TOCOLDSTORAGE, DELETED FROM \"FILE\" WHERE FILECODE = "+FileCode;
				dtt = LoadNodes(Database.Connectionstring, sQuery);
				// Unlike GetPresentLocation, only a file flagged both for cold storage and as
				// deleted gets the COLDSTORAGE prefix. A file with just one of the flags still
				// gets its full tree path, and a deleted-only file never gets a recycle-bin
				// prefix.
				if(Convert.ToInt32(dtt.Rows[0][2])==1 && Convert.ToInt32(dtt.Rows[0][3])==1)
					sOriginalLocation = "COLDSTORAGE\\";
				else
				{
					if(dtt.Rows[0][1].ToString()!="FLDR")
					{
						if(dtt.Rows[0][1].ToString()!="CMN" && dtt.Rows[0][1].ToString()!="WF")
						{
							DataTable dtCabinetInfo= new DataTable();
							if(dtt.Rows[0][1].ToString()=="BNDR")
							{
								sQuery = "SELECT BINDERNAME, PARENTCODE FROM BINDER WHERE BINDERCODE="+Convert.ToInt64(dtt.Rows[0][0]);
								dtCabinetInfo = LoadNodes(Database.Connectionstring,sQuery);

								sTempLocation.Add(dtCabinetInfo.Rows[0][0].ToString()+"\\");

								sQuery = "SELECT DRAWERNAME, PARENTCODE FROM DRAWER WHERE DRAWERCODE="+Convert.ToInt64(dtCabinetInfo.Rows[0][1]);
								dtCabinetInfo = LoadNodes(Database.Connectionstring,sQuery);

								sTempLocation.Add(dtCabinetInfo.Rows[0][0].ToString()+"\\");

								sQuery = "SELECT CABINETNAME FROM CABINET WHERE CABINETCODE="+Convert.ToInt64(dtCabinetInfo.Rows[0][1]);
								dtCabinetInfo = LoadNodes(Database.Connectionstring,sQuery);

								sTempLocation.Add(dtCabinetInfo.Rows[0][0].ToString()+"\\");
						
							}
							else if(dtt.Rows[0][1].ToString()=="DR")
							{
								sQuery = "SELECT DRAWERNAME, PARENTCODE FROM DRAWER WHERE DRAWERCODE="+Convert.ToInt64(dtt.Rows[0][0]);
								dtCabinetInfo = LoadNodes(Database.Connectionstring,sQuery);

								sTempLocation.Add(dtCabinetInfo.Rows[0][0].ToString()+"\\");

								sQuery = "SELECT CABINETNAME FROM CABINET WHERE CABINETCODE="+Convert.ToInt64(dtCabinetInfo.Rows[0][1]);
								dtCabinetInfo = LoadNodes(Database.Connectionstring,sQuery);

								sTempLocation.Add(dtCabinetInfo.Rows[0][0].ToString()+"\\");					
							}
							else if(dtt.Rows[0][1].ToString()=="CB")
							{
								sQuery = "SELECT CABINETNAME FROM CABINET WHERE CABINETCODE="+Convert.ToInt64(dtt.Rows[0][0]);
								dtCabinetInfo = LoadNodes(Database.Connectionstring,sQuery);

								sTempLocation.Add(dtCabinetInfo.Rows[0][0].ToString()+"\\");					
							}
							sTempLocation.Reverse();
							// Joins the reversed names root-first. The loop runs over the whole
							// list, which is the same range as the Count-1 loop above.
							for(int i=0;i<sTempLocation.Count;i++)
							{
								sOriginalLocation +=sTempLocation[i].ToString();						
							}
						}
						else
						{
							if(dtt.Rows[0][1].ToString() =="CMN")
							{
								sOriginalLocation = "DOCUMENT TO FILE LIST\\";
							}
							else if(dtt.Rows[0][1].ToString()== "WF")
							{
								sOriginalLocation = "WORKFLOW\\ALLDOCUMENTS\\";							
							}

						}
					 
					}
					else
					{
						GetFolderTypeLocation(Convert.ToInt64(dtt.Rows[0][0]));
				
					}
				}
				// The file name is appended after every branch, including the COLDSTORAGE one, so
				// that case reads COLDSTORAGE\name.
				sOriginalLocation += GetFileName(FileCode);
	
			}
			catch
			{
				sOriginalLocation = "";
			}
			finally
			{
			}
			return sOriginalLocation;
		}


		/// <summary>
		/// Climbs from a folder to the root by recursion. Each call adds its folder's name to
		/// sTempLocation and then recurses while the parent is another folder. For file x in folder
		/// F2 inside folder F1 inside binder B in drawer D in cabinet C, the list ends as F2\, F1\,
		/// B\, D\, C\, and the deepest call reverses it into C\D\B\F1\F2\.
		/// </summary>
		public string GetFolderTypeLocation(long FolderCode)
		{
			try
			{
				string sQuery ="";
				DataTable dtt = new DataTable();

				sQuery = "SELECT FOLDERNAME, PARENTCODE, PARENTTYPE FROM FOLDER WHERE FOLDERCODE="+FolderCode;
				dtt = LoadNodes(Database.Connectionstring, sQuery);

				// The current folder's name is added before its parent is examined, which keeps
				// the list in leaf-first order.
				sTempLocation.Add(dtt.Rows[0][0].ToString()+"\\");

				if(dtt.Rows[0][2].ToString()=="FLDR")
				{

					// The recursive call does the reversing and joining itself, so this frame adds
					// nothing after it returns.
					GetFolderTypeLocation(Convert.ToInt64(dtt.Rows[0][1]));

				}
				else if(dtt.Rows[0][2].ToString()=="BNDR")
				{
					// Once a binder is reached, the same binder, drawer and cabinet chain as in
					// GetPresentLocation finishes the list.
					sQuery = "SELECT BINDERNAME, PARENTCODE FROM BINDER WHERE BINDERCODE="+Convert.ToInt64(dtt.Rows[0][1]);
					dtt = LoadNodes(Database.Connectionstring,sQuery);

					sTempLocation.Add(dtt.Rows[0][0].ToString()+"\\");

					sQuery = "SELECT DRAWERNAME, PARENTCODE FROM DRAWER WHERE DRAWERCODE="+Convert.ToInt64(dtt.Rows[0][1]);
					dtt = LoadNodes(Database.Connectionstring,sQuery);

					sTempLocation.Add(dtt.Rows[0][0].ToString()+"\\");

					sQuery = "SELECT CABINETNAME FROM CABINET WHERE CABINETCODE="+Convert.ToInt64(dtt.Rows[0][1]);
					dtt = LoadNodes(Database.Connectionstring,sQuery);

					sTempLocation.Add(dtt.Rows[0][0].ToString()+"\\");

					// The join happens only in this branch. If a folder's parent type is neither
					// FLDR nor BNDR, the collected names are never added to sOriginalLocation.
					sTempLocation.Reverse();
					for(int i=0;i<sTempLocation.Count;i++)
					{
						sOriginalLocation +=sTempLocation[i].ToString();						
					}
				}
				
		
			}
			catch
			{
				// A failure anywhere in the walk clears the path. Outer recursive frames then
				// return that empty field as well.
				sOriginalLocation = "";
			}
			finally
			{
			}
			return sOriginalLocation;
		}

		public DataTable LoadScannedFiles(long UserCode)
		{
			// Lists files in the user's task box whose entry type is SCANNED, joined to FILE for
			// their names. There is no try block, so exceptions reach the caller.
			string Query="SELECT USERTASKBOX.FILECODE, \"FILE\".FILENAME FROM USERTASKBOX, \"FILE\" WHERE USERTASKBOX.FILETYPE ='SCANNED' AND USERTASKBOX.USERCODE ="+UserCode+" AND USERTASKBOX.FILECODE = \"FILE\".FILECODE";

			DataTable myTable = LoadNodes(Database.Connectionstring, Query);
			return myTable;

		}


		//Method to Add new drawer
		public bool AddDrawer(string DrawerName, long CabinetCode, int RestrictionLevel, string CreationDate, string LogInUser, bool IsNewFromFileroom)
		{
			// The insert sets PERSONALTO to 0, so the drawer is not personal. The action log is
			// written only after the insert succeeds, and always for drawers.
			Users admin = new Users(Connectionstring);
			ActionLog   actionLog = new ActionLog(Connectionstring);
			bool result = false;
			try
			{
				string Query="INSERT INTO DRAWER (DRAWERNAME, PARENTCODE, RESTRICTIONLEVEL, CREATION_DATE, PERSONALTO) VALUES ('"+SqlText(DrawerName)+"',"+CabinetCode+","+RestrictionLevel+", '"+SqlText(CreationDate)+"', 0)";
				if (CommonOperation(Connectionstring, Query))
				{
					result = true;
					// result is set before logging, so if the log call throws, the empty catch
					// still lets the method return true.
					actionLog.AddActionLog(0, admin.GetUserCode(LogInUser), generalUtility.GetDateTimeAsString(), MelmezaConstants.Act_DrawerCreated, DrawerName, "", "");
				}
				else
					result = false;
			}
			catch
			{
			}
			return result;
		}

		//Method to add new binder
		public bool AddBinder(string BinderName, long DrawerCode, int RestrictionLevel, string CreationDate, string LogInUser, bool IsNewFromFileroom)
		{
			Users admin = new Users(Connectionstring);
			ActionLog   actionLog = new ActionLog(Connectionstring);
			bool result = false;
			try
			{
				string Query="INSERT INTO BINDER (BINDERNAME, PARENTCODE,RESTRICTIONLEVEL, CREATION_DATE, PERSONALTO) VALUES('"+SqlText(BinderName)+"',"+DrawerCode+","+RestrictionLevel+", '"+SqlText(CreationDate)+"', 0)";
				if (CommonOperation(Connectionstring, Query))
				{
					result = true;
					// Binders are logged only when IsNewFromFileroom is true, unlike drawers,
					// which are always logged.
					if(IsNewFromFileroom)
						actionLog.AddActionLog(0, admin.GetUserCode(LogInUser), generalUtility.GetDateTimeAsString(), MelmezaConstants.Act_BinderCreated, BinderName, "", "");
				}
				else
					result = false;
			}
			catch
			{
			}
			return result;
		}

		//Method to add new folder
		public bool AddFolder(string FolderName, string ParentType, long ParentCode, int RestrictionLevel, string CreationDate, string LogInUser, bool IsNewFromFileroom)
		{
			ActionLog   actionLog = new ActionLog(Connectionstring);
			Users admin = new Users(Connectionstring);
			bool result = false;
			try
			{
				// The parent type is stored with the folder because a folder may sit under a
				// binder or under another folder. IsNewFromFileroom controls logging as it does
				// for binders.
				string Query="INSERT INTO FOLDER (FOLDERNAME, PARENTTYPE, PARENTCODE, RESTRICTIONLEVEL, CREATION_DATE, PERSONALTO) VALUES('"+SqlText(FolderName)+"','"+SqlText(ParentType)+"',"+ParentCode+","+RestrictionLevel+", '"+SqlText(CreationDate)+"', 0)";

				if (CommonOperation(Connectionstring, Query))
				{
					result = true;
					if(IsNewFromFileroom)
						actionLog.AddActionLog(0, admin.GetUserCode(LogInUser), generalUtility.GetDateTimeAsString(), MelmezaConstants.Act_FolderCreated, FolderName, "", "");
				}
				else
					result = false;
			}
			catch
			{
			}
			return result;
		}


		//Method to Add new File
		public bool AddFiles(string FileName, string OldflName, string CreationDate, string ParentType, long ParentCode, long PlacingUser, bool IsPersonal, int RestrictionLevel, string BrowseFrom, bool IsNewFromFileroom)
		{
			bool result = false;
			bool isThumb = false;
			try
			{
				// The duplicate test uses FileName, compared case-insensitively among active files
				// of this parent code (limited to the placing user when personal). The row
				// inserted below uses OldflName.
				if(IsFileExist(FileName, ParentCode, IsPersonal, PlacingUser))
				{
					result = false;
				}
				else
				{
					string Query = "";
					// Personal files record the owner in PERSONALTO. Shared files record
					// RESTRICTIONLEVEL instead, and each form leaves the other column to its
					// default.
					if (IsPersonal)
					{
						if(!isThumb)
						{
							Query="INSERT INTO \"FILE\" (FILENAME, FILECREATIONDATE, PARENTTYPE, PARENTCODE, PERSONALTO) VALUES ('"+SqlText(OldflName)+"', '"+SqlText(CreationDate)+"', '"+SqlText(ParentType)+"', "+ParentCode+", "+PlacingUser+")";
						}
						else
						{
							Query="INSERT INTO \"FILE\" (FILENAME, FILECREATIONDATE, PARENTTYPE, PARENTCODE, PERSONALTO) VALUES ('"+SqlText(OldflName)+"', '"+SqlText(CreationDate)+"', '"+SqlText(ParentType)+"', "+ParentCode+", "+PlacingUser+")";
						}
					}
					else
					{
						if(!isThumb)
						{
							Query ="INSERT INTO \"FILE\" (FILENAME, FILECREATIONDATE, PARENTTYPE, PARENTCODE, RESTRICTIONLEVEL) "+
								"VALUES ('"+SqlText(OldflName)+"', '"+SqlText(CreationDate)+"', '"+SqlText(ParentType)+"', "+ParentCode+", "+RestrictionLevel+")";
						}
						else
						{	
							Query ="INSERT INTO \"FILE\" (FILENAME, FILECREATIONDATE, PARENTTYPE, PARENTCODE, RESTRICTIONLEVEL) "+
								"VALUES ('"+SqlText(OldflName)+"', '"+SqlText(CreationDate)+"', '"+SqlText(ParentType)+"', "+ParentCode+", "+RestrictionLevel+")";
						}
					}

					// Only the FILE row is created here. Content goes to FILEMASTER through
					// StoreFileContent, which needs this row's FILECODE. Until that row exists,
					// LoadFiles and the detail views, which join or filter on FILEMASTER, do not
					// list the file.
					if (CommonOperation(Database.Connectionstring, Query))
					{
						result = true;
					}
				}
			}
			catch
			{
			}
			return result;
		}

		//Method to Add new File (Personal rooms Public & Private)
		public bool AddFiles(string FileName, string CreationDate, string ParentType, long ParentCode, long PlacingUser, bool IsPersonal)
		{
			bool result = false;
			bool isThumb = false;
			try
			{
				// IsExist at level -1 compares trimmed, lower-cased names against active files
				// with this PARENTCODE of any parent type.
				if(IsExist(FileName, -1, ParentCode))
				{
					result = false;
				}
				else
				{
					string Query = "";
					if (IsPersonal)
					{
						if(!isThumb)
						{
							Query="INSERT INTO \"FILE\" (FILENAME, FILECREATIONDATE, PARENTTYPE, PARENTCODE, PERSONALTO) VALUES ('"+SqlText(FileName)+"', '"+SqlText(CreationDate)+"', '"+SqlText(ParentType)+"', "+ParentCode+", "+PlacingUser+")";
						}
						else
						{
							Query="INSERT INTO \"FILE\" (FILENAME, FILECREATIONDATE, PARENTTYPE, PARENTCODE, PERSONALTO) VALUES ('"+SqlText(FileName)+"', '"+SqlText(CreationDate)+"', '"+SqlText(ParentType)+"', "+ParentCode+", "+PlacingUser+")";
						}
					}
					else
					{
						if(!isThumb)
						{
							// In this overload a shared file gets neither PERSONALTO nor
							// RESTRICTIONLEVEL, so both keep their column defaults.
							Query ="INSERT INTO \"FILE\" (FILENAME, FILECREATIONDATE, PARENTTYPE, PARENTCODE) "+
								"VALUES ('"+SqlText(FileName)+"', '"+SqlText(CreationDate)+"', '"+SqlText(ParentType)+"', "+ParentCode+")";
						}
						else
						{	
							Query ="INSERT INTO \"FILE\" (FILENAME, FILECREATIONDATE, PARENTTYPE, PARENTCODE) "+
								"VALUES ('"+SqlText(FileName)+"', '"+SqlText(CreationDate)+"', '"+SqlText(ParentType)+"', "+ParentCode+")";
						}
					}

					if (CommonOperation(Database.Connectionstring, Query))
						result = true;
				}
			}
			catch
			{
			}
			return result;
		}
		//Method to Add All file list to Workflow location after applying merge action
		public bool AddFileToWorkflow(long FileCode, long UserCode, string Location)
		{
			bool result=false;

			// Moves the file under the WORKFLOW virtual location: parent code 0, type WF. The
			// user-inbox entry is added only after that update succeeds.
			string Query = "UPDATE \"FILE\" SET PARENTCODE = 0 , PARENTTYPE ='WF' WHERE FILECODE =" +FileCode;
			if(CommonOperation(Connectionstring,Query))
			{
				result=true;

				UserInbox userInBox = new UserInbox(Connectionstring); 
				userInBox.MoveToUserInBox(UserCode,FileCode,generalUtility.GetDateTimeAsString(),"WF",Location);
			}
			
			return result;
		}

		//Method to update Parent Code and Parent Type of Dropped File
		public bool UpdateDroppedFiles(long FileCode, long ParentCode, string ParentType, bool FromPersonal, long PlacingUser, int RestrictionLevel)
		{
			bool result = false;

			string Query = "";

			UserInbox userInbox;

			// A drop from the personal area sets the owner and a restriction level of 0. Any other
			// drop clears the owner (PERSONALTO 0) and applies the given restriction level.
			if (FromPersonal)
				Query = "UPDATE \"FILE\" SET PARENTCODE = "+ParentCode+" , PARENTTYPE ='"+SqlText(ParentType)+"', PERSONALTO = "+PlacingUser+", RESTRICTIONLEVEL = 0 WHERE FILECODE ="+FileCode;
			else
				Query = "UPDATE \"FILE\" SET PARENTCODE = "+ParentCode+" , PARENTTYPE ='"+SqlText(ParentType)+"', PERSONALTO = 0 , RESTRICTIONLEVEL = "+RestrictionLevel+" WHERE FILECODE ="+FileCode;

			if(CommonOperation(Database.Connectionstring,Query))
			{
				result=true;

				userInbox = new UserInbox(Connectionstring);
				// After the FILE row moves, a checked-out, non-scanned file keeps its task-box
				// entry with a refreshed location. In every other case its task-box rows are
				// deleted.
				if(userInbox.IsCheckedOutFile(FileCode) && (userInbox.GetFiletypeOfCheckedOutFile(FileCode)!= "SCANNED"))
				{
					result=true;

					// This must run after the FILE update above, because GetPresentLocation reads
					// the new parent to build the path.
					string path = GetPresentLocation(FileCode);
					Query ="UPDATE USERTASKBOX SET LOCATION ='"+SqlText(path)+"' WHERE FILECODE ="+FileCode;
					if (CommonOperation(Connectionstring,Query))
					{
						result=true;
					}

				}
				else
				{
					Query = "DELETE FROM USERTASKBOX WHERE FILECODE ="+FileCode;
					if (CommonOperation(Connectionstring,Query))
					{
						result=true;
					}
				}				
			}
			
			// The result reflects only the first FILE update. Task-box updates and deletes that
			// fail do not change it.
			return result;
		}


		//Method to mark a Dropped File as deleted and record it in the Recycle Bin
		public bool UpdateDroppedToRecycleFiles(long FileCode, long UserCode, string path)
		{
			bool result = false;
			// Marks the file deleted and records who did it. The DELETEINFO record is written only
			// when that update succeeds.
			string Query = "UPDATE \"FILE\" SET DELETED = 1, PLACINGUSER = "+UserCode+" WHERE FILECODE ="+FileCode;

			if(CommonOperation(Database.Connectionstring,Query))
			{
				RecycleBin recycleBin = new RecycleBin(Connectionstring);
				result = true;
				recycleBin.UpdateDeleteInfo(FileCode, 0, 0, UserCode, "FILE", path);
			}
				
			
			return result;
		}

		//Method to update Parent Code of Dropped File
		public bool UpdateDroppedObject(long ParentCode, long SelectedObjectCode, string DroppedObjectName, int DroppedObjectLevel, int SelectedNodeLevel)
		{
			bool result=false;
			string Query="";

			// The name check uses the selected node's level to choose the table and looks among
			// the target parent's active children. A match stops the move and returns false.
			if (IsExist(DroppedObjectName, SelectedNodeLevel, ParentCode))
			{
				result = false;
				return result;
			}
			else
			{
				RecycleBin recycle = new RecycleBin(Connectionstring);

				// The selected node's type code is turned into a table name by
				// RecycleBin.GetParentName. FOLDER and FILE also need PARENTTYPE rewritten; other
				// tables only change PARENTCODE.
				string objType = GetParentType(SelectedNodeLevel);
				string parentName = recycle.GetParentName(objType);

				if(parentName == "FOLDER")
				{
					Query = "UPDATE FOLDER SET PARENTCODE = "+ParentCode+" , PARENTTYPE = '"+GetParentType(DroppedObjectLevel)+"' WHERE FOLDERCODE ="+SelectedObjectCode;

					result=CommonOperation(Connectionstring,Query);
				}
				else if(parentName == "FILE")
				{
					Query = "UPDATE \"FILE\" SET PARENTCODE = "+ParentCode+" , PARENTTYPE = '"+GetParentType(DroppedObjectLevel)+"' WHERE FILECODE ="+SelectedObjectCode;

					result=CommonOperation(Database.Connectionstring,Query);
				}
				else
				{
					// The key column name is formed from the table name, for example DRAWER gives
					// DRAWERCODE.
					Query = "UPDATE "+ parentName +" SET PARENTCODE = "+ParentCode+" WHERE "+parentName+"CODE ="+SelectedObjectCode;
					result=CommonOperation(Database.Connectionstring,Query);
				}
			}
			return result;
		}

		//Method to get the Name of the Database Object
		public string GetObjectName(int Level)
		{
			// Turns a level into a display or table name through its type code. Level 0 (cabinet)
			// and levels below -1 give an empty string.
			string ObjectName = "";
			string objType = GetParentType(Level);

			if (objType == "DR")
			{
				ObjectName = "Drawer";
			}
			else if(objType == "BNDR")
			{
				ObjectName = "Binder";
			}
			else if(objType == "FLDR")
			{
				ObjectName = "Folder";
			}
			else if(objType == "FL")
			{
				ObjectName = "FILE";
			}
			return ObjectName;
		}

		//Method to get the FolderName for the specified FolderCode
		public string GetFolderName(long FolderCode)
		{
			// There is no guard here: an unknown folder code makes Rows[0] throw.
			string Query="SELECT FOLDERNAME FROM FOLDER WHERE FOLDERCODE = "+FolderCode;
			DataTable myTable = LoadNodes(Database.Connectionstring, Query);
			return myTable.Rows[0][0].ToString();
		}

		public bool UpdateChildFolder(long NewParentCode, long OldParentCode, string ParentType)
		{
			string Query="";
			// Re-parents every folder whose PARENTCODE equals OldParentCode, whatever its current
			// PARENTTYPE, and sets their type to ParentType.
			Query = "UPDATE FOLDER SET PARENTCODE ="+NewParentCode+" , PARENTTYPE = '"+SqlText(ParentType)+"' WHERE PARENTCODE ="+OldParentCode;
			return CommonOperation(Connectionstring,Query);
		}

		//Method to Insert File to FILEMASTER table to handle BLOB objects (Version Control)
		public bool StoreFileContent(long FileCode, string FileType, long Author, string Filepath, string Last_ModificationDate)
		{
			// Stores a file's bytes as a FILEMASTER row for an existing FILECODE. If the source
			// path does not exist, the method returns false without touching the database.
			bool result = false;
			FileOperation FOP = new FileOperation(Connectionstring);
			GeneralUtility genUtility = new GeneralUtility();
			if(System.IO.File.Exists(Filepath))
			{
				byte[] fileContent = null;
				string TempFilepath = "";
				try
				{
					// If the direct read returns null or throws, the file is copied into the temp
					// folder, overwriting any earlier copy, and read again from there. A failure
					// of that fallback copy is not caught and reaches the caller.
					fileContent = FOP.GetfileBinary(Filepath);
					if(fileContent == null)
					{
						TempFilepath = genUtility.GetTempPath()+ System.IO.Path.GetFileName(Filepath);
						System.IO.File.Copy(Filepath, TempFilepath, true);
						fileContent = FOP.GetfileBinary(genUtility.GetTempPath()+ System.IO.Path.GetFileName(Filepath));				
					}				
				}
				catch
				{
					TempFilepath = genUtility.GetTempPath()+ System.IO.Path.GetFileName(Filepath);
					System.IO.File.Copy(Filepath, TempFilepath, true);
					fileContent = FOP.GetfileBinary(genUtility.GetTempPath()+ System.IO.Path.GetFileName(Filepath));
				}


				// @BLOBData is a parameter placeholder. SaveUpdateFile receives the byte array
				// separately, so the bytes are never turned into SQL text.
				string Query = "INSERT INTO FILEMASTER (FILECODE, FILETYPE, AUTHOR, FILECONTENT,LAST_MODIFICATIONDATE) VALUES ("+FileCode+", '"+SqlText(FileType)+"', "+Author+", @BLOBData ,'"+SqlText(Last_ModificationDate)+"')";

				result = SaveUpdateFile(Connectionstring,Query,fileContent);
				fileContent = null;
				try
				{
					// Removes the temp copy. When no copy was made, TempFilepath is empty and
					// File.Delete throws an ArgumentException, which the empty catch absorbs.
					System.IO.File.Delete(TempFilepath);	 
				}
				catch
				{}
			}
			else
				result = false;
			return result;
		}

		//Method to get the Parent Type
		public string GetParentType(int ParentLevel)
		{
			// Maps -1 to file, 0 to cabinet, 1 to drawer, 2 to binder, and 3 or more to folder, so
			// every nested folder level shares one type. Levels below -1 return null.
			string ParentType=null;
			if(ParentLevel == -1)
			{
				ParentType = MelmezaConstants.File;
			}
			else if(ParentLevel==0)
			{
				ParentType = MelmezaConstants.Cabinet;
			}
			else if(ParentLevel==1)
			{
				ParentType = MelmezaConstants.Drawer;
			}
			else if(ParentLevel==2)
			{
				ParentType = MelmezaConstants.Binder;
			}
			else if(ParentLevel >= 3)
			{
				ParentType = MelmezaConstants.Folder;
			}
			return ParentType;
		}

		//Method to Rename Drawer, Binder, Folder & File
		public bool Rename(long Code, string UpdatedName, int NodeLevel, string LogInUser, string MoveTo, string MoveFrom, string OldName)
		{
			Users user = new Users(Connectionstring);

			bool result=false;
			string Query = null;
			// Levels -1, 1, 2 and 3+ each rename in their own table. Level 0 and levels below -1
			// match no branch and return false without a query.
			if(NodeLevel==-1)
			{
				Query = "UPDATE \"FILE\" SET FILENAME ='"+SqlText(UpdatedName)+"' WHERE FILECODE ="+Code;

				result=CommonOperation(Connectionstring,Query);
			}
			else if(NodeLevel==1)
			{
				Query = "UPDATE DRAWER SET DRAWERNAME ='"+SqlText(UpdatedName)+"' WHERE DRAWERCODE =" +Code;

				result=CommonOperation(Connectionstring,Query);
			}
			else if(NodeLevel==2)
			{
				Query = "UPDATE BINDER SET BINDERNAME ='"+SqlText(UpdatedName)+"' WHERE BINDERCODE =" +Code;

				result=CommonOperation(Connectionstring,Query);
			}
			else if(NodeLevel>=3)
			{
				Query = "UPDATE FOLDER SET FOLDERNAME ='"+SqlText(UpdatedName)+"' WHERE FOLDERCODE =" +Code;

				result=CommonOperation(Connectionstring,Query);
			}
			return result;
		}

		//Method to get the Code for the specified NodeName with Parent Code
		public string GetCode(string TableName, string NodeName, long ParentCode)
		{
			// Forms column names from the table name, for example DRAWER gives DRAWERCODE and
			// DRAWERNAME. FILE is handled apart because its name needs quotes. Only active objects
			// are matched, and a miss or error returns "0", while the two-argument overload
			// returns "" instead.
			string Code="";
			try
			{
				DataTable myTable = new DataTable();
				string Query;
				if( TableName != "FILE")
				{
					Query ="SELECT "+TableName+"CODE FROM "+TableName+" WHERE "+TableName+"NAME = '"+SqlText(NodeName)+"' AND PARENTCODE ="+ParentCode +" AND (TOCOLDSTORAGE = 0 AND DELETED = 0)";

					myTable = LoadNodes(Database.Connectionstring, Query);
				}
				else
				{
					Query ="SELECT FILECODE FROM \"FILE\" WHERE FILENAME = '"+SqlText(NodeName)+"' AND PARENTCODE ="+ParentCode +" AND (TOCOLDSTORAGE = 0 AND DELETED = 0)";

					myTable = LoadNodes(Database.Connectionstring, Query);

				}
				if( myTable!=null && myTable.Rows.Count>0)
					Code= myTable.Rows[0][0].ToString();
				else
				{
					Code="0";
				}
			}
			catch
			{
				Code="0";
			}
			finally
			{
			}
			return Code;
		}

		/// <summary>
		/// Counts files in the container whose name starts with the given file's name and ends with
		/// its extension. For C:\in\Report.pdf, stored names Report.pdf and Report.pdf.pdf count,
		/// giving 2. A stored name must have a dot after its first character to count. Deleted and
		/// cold-storage files are included.
		/// </summary>
		public int GetFileCount(long ParentCode, string sFileName, string ParentType)
		{
			int Count = 0;
			DataTable dt = new DataTable();
			string sQuery ="SELECT FILENAME FROM \"FILE\" WHERE PARENTCODE ="+ParentCode +" AND PARENTTYPE = '"+SqlText(ParentType)+"'";
			dt = LoadNodes(Database.Connectionstring, sQuery);

			for(int i=0; i<dt.Rows.Count;i++)
			{
				if(dt.Rows[i][0].ToString().StartsWith(Path.GetFileName(sFileName)))
				{
					int nIndex = Path.GetFileName(dt.Rows[i][0].ToString()).LastIndexOf('.');
					if(nIndex > 0)
					{
						if(dt.Rows[i][0].ToString().EndsWith(Path.GetExtension(sFileName)))
							Count++;
					}
				}
			}
			return Count;
		}

		//Method to check for existence of a object
		public bool IsExist(string EditedName, int NodeLevel, long ParentCode)
		{
			// Compares trimmed, lower-cased names in C#, not in SQL. For example, " Report "
			// matches "report". Only active children of ParentCode are searched, and the table is
			// chosen by level as in Rename.
			bool result=false;
			string Query=null;
			DataTable myTable = new DataTable();
			if(NodeLevel==-1)
				Query = "SELECT FILENAME FROM \"FILE\" WHERE PARENTCODE = "+ParentCode + " AND (DELETED = 0 AND TOCOLDSTORAGE = 0)";
			else if(NodeLevel==1)
				Query = "SELECT DRAWERNAME FROM DRAWER WHERE PARENTCODE = "+ParentCode + " AND (DELETED = 0 AND TOCOLDSTORAGE = 0)";
			else if(NodeLevel==2)
			{
				Query = "SELECT BINDERNAME FROM BINDER WHERE PARENTCODE = "+ParentCode+ " AND (DELETED = 0 AND TOCOLDSTORAGE = 0)";
			}
			else if(NodeLevel>=3)
			{
				Query = "SELECT FOLDERNAME FROM FOLDER WHERE PARENTCODE = "+ParentCode+ " AND (DELETED = 0 AND TOCOLDSTORAGE = 0)";
			}
			myTable = LoadNodes(Database.Connectionstring, Query);
			for(int i=0; i<myTable.Rows.Count; i++)
			{
				if((EditedName.Trim().ToLower())== ((myTable.Rows[i][0]).ToString().Trim()).ToLower())
				{
					result = true;
					break;
				}
				else 
					result = false;
			}
			return result;
		}

		//Method to check if a binder or a folder has any child
		public int HasChild(long ObjectCode, int CheckLevel)
		{
			// Level 1 counts binders under a drawer, and level 2 and up count folders under a
			// parent. The count includes deleted and cold-storage rows because no flags are
			// filtered.
			string Query="";
			if(CheckLevel==1)
				Query ="SELECT COUNT(*) FROM BINDER WHERE PARENTCODE ="+ObjectCode;
			else if(CheckLevel>=2)
				Query="SELECT COUNT(*) FROM FOLDER WHERE PARENTCODE ="+ObjectCode;

			DataTable table = LoadNodes(Database.Connectionstring, Query);
			return Convert.ToInt32(table.Rows[0][0]);
		}

		//Method to check whether the object is accessed by the user
		public bool CanAccess(int ObjectRestrictionLevel, string LoginUser)
		{
			// With the same-level right, access is granted when the user's level equals the
			// object's, or when the user's level is non-zero and lower. Without that right, only
			// the second test applies. Example: user level 1 and object level 3 gives true. User
			// level 3 and object level 3 is true only with the right, and user level 0 is false
			// unless the right holds and the object is also 0.
			bool result = false;
			Rights userRights = new Rights();
			Users admin = new Users(Connectionstring);
			int AccessLevel = admin.GetUserAccessLevel(LoginUser);
			if (userRights.UserHasRights(LoginUser, Rights.CONST_ACCESSSAMELEVEL))
			{
				if(AccessLevel==ObjectRestrictionLevel)
					result = true;
				else if ((AccessLevel!=ObjectRestrictionLevel && AccessLevel!=0)&&(AccessLevel<ObjectRestrictionLevel))
					result = true;
				else
					result = false;
			}
			else
			{
				if ((AccessLevel!=ObjectRestrictionLevel && AccessLevel!=0)&&(AccessLevel<ObjectRestrictionLevel))
					result = true;
				else
					result = false;
			}
			return result;
		}

		//Method to get the Code for the specified NodeName 
		public string GetCode(string TableName, string NodeName)
		{
			// Matches the name anywhere in the table, with no parent and no deleted or
			// cold-storage filter. The first returned row wins when names repeat. A miss or error
			// returns "".
			DataTable myTable = new DataTable();
			string Code="";
			try
			{
				string Query;
				if( TableName != "FILE")
				{
					Query ="SELECT "+TableName+"CODE FROM "+TableName+" WHERE "+TableName+"NAME = '"+SqlText(NodeName)+"'";

					myTable = LoadNodes(Database.Connectionstring, Query);
				}
				else
				{
					Query ="SELECT FILECODE FROM \"FILE\" WHERE FILENAME = '"+SqlText(NodeName)+"'";

					myTable = LoadNodes(Database.Connectionstring, Query);
				}
				if( myTable.Rows.Count > 0)
				{
					Code= myTable.Rows[0][0].ToString();
				}
				else
				{
					Code = "";
				}
			}
			catch
			{
				Code = "";
			}
			finally
			{
			}
			return Code;
		}

		//Method to get the Parent Code for the specified Level
		public long GetParentCode(long ObjectCode, int Level)
		{
			long ParentCode = 0;
			try
			{
				// Uses GetObjectName's result as table and column prefix. Drawer gives SELECT
				// PARENTCODE FROM Drawer WHERE DrawerCODE = n, which the database reads as DRAWER
				// and DRAWERCODE because unquoted SQL names ignore case. A miss or any failure
				// returns 0.
				string ObjectType =GetObjectName(Level);
				DataTable myTable = new DataTable();
				string Query;
				if( ObjectType != "FILE")
				{
					Query = "SELECT PARENTCODE FROM "+ObjectType+" WHERE "+ObjectType+"CODE = "+ObjectCode;

					myTable = LoadNodes(Connectionstring, Query);
				}
				else
				{
					Query = "SELECT PARENTCODE FROM \"FILE\" WHERE FILECODE = "+ObjectCode+"";

					myTable = LoadNodes(Connectionstring, Query);
				}
				if( myTable.Rows.Count > 0)
				{
					ParentCode = Convert.ToInt64(myTable.Rows[0][0]);
				}
				else
				{
					ParentCode=0;
				}
			}
			catch
			{
				ParentCode=0;
			}
			finally
			{
			}
			return ParentCode;
		}

		//Method to get the Level
		public int GetLevel(string ObjectType)
		{
			// DR gives 1, BNDR 2 and FLDR 3. Every other value, including CB and FL, gives 0, so a
			// cabinet and an unknown type cannot be told apart here.
			int Level=0;
			try
			{
				if(ObjectType == "DR")
				{
					Level = 1;
				}
				else if(ObjectType == "BNDR")
				{
					Level = 2;
				}
				else if(ObjectType == "FLDR")
				{
					Level = 3;
				}
			}
			catch
			{
				Level=0;
			}
			finally
			{
			}
			return Level;
		}

		//Method to get the Name of the Object
		public string GetName(string TableName, long Code)
		{
			DataTable myTable = new DataTable();
			string Name="";
			try
			{
				string Query;
				if( TableName != "FILE")
				{
					// Forms the name column from the table name, as GetCode does. Deleted and
					// cold-storage rows are not excluded.
					Query ="SELECT "+TableName+"NAME FROM "+TableName+" WHERE "+TableName+"CODE = "+Code;
				}
				else
				{
					Query ="SELECT FILENAME FROM \"FILE\" WHERE FILECODE = "+Code;
				}
				myTable = LoadNodes(Database.Connectionstring, Query);

				if( myTable.Rows.Count > 0)
				{
					Name= myTable.Rows[0][0].ToString();
				}
				else
				{
					Name = "";
				}				
			}
			catch
			{
				Name = "";
			}
			finally
			{
			}
			return Name;
		}

		//Method to check whether scanned file is available in the User's Task box
		public bool IsScannedFileExist(long FileCode, long UserCode)
		{
			bool result = false;
			try
			{
				DataTable myTable = new DataTable();
				// True only when the file has a SCANNED task-box entry for this user and still
				// exists in FILE. Failures report false.
				string Query = "SELECT USERTASKBOX.FILECODE FROM USERTASKBOX, \"FILE\" WHERE USERTASKBOX.FILETYPE ='SCANNED' AND USERTASKBOX.USERCODE ="+UserCode+" AND USERTASKBOX.FILECODE = \"FILE\".FILECODE AND USERTASKBOX.FILECODE = "+FileCode;

				myTable = LoadNodes(Database.Connectionstring, Query);
				if(myTable.Rows.Count > 0)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			catch
			{
				result  = false;
			}
			finally
			{
			}
			return result;
		}

		public string GetObjectTypeValue(int Level)
		{
			// The reverse of the level mapping above: levels above 2 all give FLDR, -1 gives FL,
			// and levels below -1 give an empty string.
			string result = "";
			if (Level==0)
				result="CB";
			else if(Level==1)
				result="DR";
			else if(Level==2)
				result="BNDR";
			else if(Level>2)
				result="FLDR";
			else if(Level==-1)
				result="FL";
			return result;
		}

		public string location(long filecode)
		{
			string LocationPath="";
			// The database function GETPRESENTLOCATION builds the path server-side. A null or
			// empty result gives an empty string.
			string Query="SELECT * FROM GETPRESENTLOCATION("+filecode+")";	 
			DataTable dt = LoadNodes(Connectionstring,Query);
			if(dt!=null && dt.Rows.Count > 0)
				LocationPath = dt.Rows[0][0].ToString();
			return LocationPath;
		}

        //Method to update the dragged Drawer as Binder when it is dropped in in a Drawer location
        public bool UpdateDrawer_AsBinder(long Dragged_DrCode, string Dragged_DbName, string Dragged_Type, long Dropped_BndrCode, int Restriction_Level)
		{
			try
			{
				string Query ="";
				// The conversion itself runs in the stored procedure. This method only passes the
				// arguments, with quotes doubled in text values, and reports CommonOperation's
				// result, or false on an exception.
				Query = "EXECUTE PROCEDURE UPDATEDRAWER_ASBINDER(" + Dragged_DrCode + ",'" + SqlText(Dragged_DbName) + "', '" + SqlText(Dragged_Type) + "', " + Dropped_BndrCode + ", " + Restriction_Level + ")";
				return CommonOperation(Connectionstring, Query);
			}
			catch
			{
                return false;
			}
		}

        //Method to update the dragged Drawer as Folder when it is dropped in in a Binder Location
        public bool UpdateDrawer_AsFolder(long Dragged_DrCode, string Dragged_DrName, string Dragged_Type, string Dropped_FldrType, long Dropped_FldrCode, int Restriction_Level)
		{
			try
			{
				string Query ="";
                // Like the other conversion wrappers, but it also passes the target folder's
                // parent type, because a folder's parent may be a binder or a folder.
                Query = "EXECUTE PROCEDURE UPDATEDRAWER_ASFOLDER(" + Dragged_DrCode + ",'" + SqlText(Dragged_DrName) + "', '" + SqlText(Dragged_Type) + "', '" + SqlText(Dropped_FldrType) + "'," + Dropped_FldrCode + ", " + Restriction_Level + ")";
                return CommonOperation(Connectionstring, Query);
			}
			catch
			{
                return false;
			}
		}

        //Method to update the dragged Binder as Drawer when it is dropped in in a Cabinet Location
        public bool UpdateBinder_AsDrawer(long Dragged_BndrCode, string Dragged_BndrName, string Dragged_Type, long Dropped_ParentCode, int Restriction_Level)
		{
			try
			{
				string Query ="";
				// Converts a binder into a drawer under the given cabinet code through its stored
				// procedure, with the new restriction level passed along.
				Query = "EXECUTE PROCEDURE UPDATEBINDER_ASDRAWER(" + Dragged_BndrCode + ",'" + SqlText(Dragged_BndrName) + "', '" + SqlText(Dragged_Type) + "', " + Dropped_ParentCode + ", " + Restriction_Level + ")";
				return CommonOperation(Connectionstring, Query);
			}
			catch
			{
                return false;
			}
		}

        //Method to update the dragged Binder as New Binder when it is dropped in in some other Binder Location
        public bool UpdateBinder_AsNewBinder(long Dragged_BndrCode, string Dragged_BndrName, string Dragged_Type, long Dropped_BndrCode, int Restriction_Level)
		{
			try
			{
				string Query ="";
				// Moves a binder under another binder through its stored procedure. This wrapper
				// and the following ones use the static connection string, while the drawer
				// wrappers use the instance one.
				Query = "EXECUTE PROCEDURE UPDATEBINDER_ASNEWBINDER(" + Dragged_BndrCode + ",'" + SqlText(Dragged_BndrName) + "', '" + SqlText(Dragged_Type) + "', " + Dropped_BndrCode + ", " + Restriction_Level + ")";
				return CommonOperation(Database.Connectionstring, Query);
			}
			catch
			{
                return false;
			}
		}

        //Method to update the dragged Binder as Folder when it is dropped in in a Folder Location
        public bool UpdateBinder_AsFolder(long Dragged_BndrCode, string Dragged_BndrName, string Dragged_Type, string Dropped_FldrType, long Dropped_FldrCode, int Restriction_Level)
		{
			try
			{
				string Query ="";
				// Converts a binder into a folder. The target's folder type says whether the new
				// parent is a binder or a folder.
				Query = "EXECUTE PROCEDURE UPDATEBINDER_ASFOLDER(" + Dragged_BndrCode + ",'" + SqlText(Dragged_BndrName) + "', '" + SqlText(Dragged_Type) + "', '" + SqlText(Dropped_FldrType) + "', " + Dropped_FldrCode + ", " + Restriction_Level + ")";
				return CommonOperation(Database.Connectionstring, Query);
			}
			catch
			{
                return false;
			}
		}

        //Method to update the dragged Folder as Drawer when it is dropped in in a Cabinet Location
        public bool UpdateFolder_AsDrawer(long Dragged_FldrCode, string Dragged_FldrName, string Dragged_Type, long Dropped_ParentCode, int Restriction_Level)
		{
			try
			{
				string Query ="";
				// Converts a folder into a drawer under the given cabinet code.
				Query = "EXECUTE PROCEDURE UPDATEFOLDER_ASDRAWER(" + Dragged_FldrCode + ",'" + SqlText(Dragged_FldrName) + "', '" + SqlText(Dragged_Type) + "', " + Dropped_ParentCode + ", " + Restriction_Level + ")";
				return CommonOperation(Database.Connectionstring, Query);
			}
			catch
			{
                return false;
			}
		}

        //Method to update the dragged Folder as Binder when it is dropped in in a Drawer Location
        public bool UpdateFolder_AsBinder(long Dragged_FldrCode, string Dragged_FldrName, string Dragged_Type, long Dropped_BndrCode, int Restriction_Level)
		{
			try
			{
				string Query ="";
				// Converts a folder into a binder under the given drawer code.
				Query = "EXECUTE PROCEDURE UPDATEFOLDER_ASBINDER(" + Dragged_FldrCode + ",'" + SqlText(Dragged_FldrName) + "', '" + SqlText(Dragged_Type) + "', " + Dropped_BndrCode + ", " + Restriction_Level + ")";
				return CommonOperation(Database.Connectionstring, Query);
			}
			catch
			{
                return false;
			}
		}

        //Method to update the dragged Folder as New Folder when it is dropped in in some other Folder Location
        public bool UpdateFolder_AsNewFolder(long Dragged_FldrCode, string Dragged_FldrName, string Dragged_Type, string Dropped_FldrType, long Dropped_FldrCode, int Restriction_Level)
		{
			try
			{
				string Query ="";
				// Moves a folder under another folder or binder, whose type is given by
				// Dropped_FldrType.
				Query = "EXECUTE PROCEDURE UPDATEFOLDER_ASNEWFOLDER(" + Dragged_FldrCode + ",'" + SqlText(Dragged_FldrName) + "', '" + SqlText(Dragged_Type) + "', '" + SqlText(Dropped_FldrType) + "', " + Dropped_FldrCode + ", " + Restriction_Level + ")";
                return CommonOperation(Database.Connectionstring, Query);
			}
			catch
			{
                return false;
			}
		}

        //Is there any file opened inside the Cabinet, Drawer, Binder & Folder to be Dragged & Dropped to some other location ?
        public bool IS_ANYFILE_OPEN(long ParentCode, string ParentType)
		{
			try
			{
				string Query="";
				// Reads the first column of the procedure's first row: 0 means no open file and
				// any other number means at least one. No rows, a null table or an exception all
				// report false.
				Query = "EXECUTE PROCEDURE IS_ANYFILE_OPEN(" + ParentCode + ",'" + SqlText(ParentType) + "')";
                DataTable dt = LoadNodes(Database.Connectionstring, Query);
                if (dt != null && dt.Rows.Count > 0)
                {
                    if (Convert.ToInt32(dt.Rows[0][0]) == 0)
                        return false;
                    else
                        return true;
                }
                else
                    return false;
			}
			catch
			{
                return false;
			}
		}

        //Method to delete the File from "FILE" Database table when a File is dragged to some other location.
		public bool DeleteFile(long Filecode)
		{
			try
			{
				string Query="";
				// Removes only the FILE row. Any FILEMASTER content or task-box entries for that
				// code are left as they are.
				Query = "DELETE FROM \"FILE\" WHERE \"FILE\".FILECODE = " + Filecode;
				return CommonOperation(Database.Connectionstring, Query);
			}
			catch
			{
				return false;
			}
		}

        //Method to get the Object Name of the specified Object type.
		public string Object_Name(long Objectcode, string ObjType)
		{
			string ObjectName = "";
			try
			{
				string Sqry="";
				// Takes full table names (DRAWER, BINDER, FOLDER), unlike the short type codes
				// used elsewhere. Any other value leaves the query empty, and the failure or empty
				// result returns "".
				if(ObjType == "DRAWER")
				{
					Sqry = "SELECT DRAWER.DRAWERNAME FROM DRAWER WHERE DRAWER.DRAWERCODE = "+Objectcode;
				}
				else if(ObjType == "BINDER")
				{
					Sqry = "SELECT BINDER.BINDERNAME FROM BINDER WHERE BINDER.BINDERCODE = "+Objectcode;
				}
				else if(ObjType == "FOLDER")
				{
					Sqry = "SELECT FOLDER.FOLDERNAME FROM FOLDER WHERE FOLDER.FOLDERCODE = "+Objectcode;
				}

				DataTable dt = LoadNodes(Database.Connectionstring, Sqry);

				if(dt != null && dt.Rows.Count > 0)
					ObjectName = dt.Rows[0][0].ToString();
				else ObjectName = "";
			}
			catch
			{
				ObjectName = "";
			}
			finally
			{
			}
			return ObjectName;
		}

        //Method to get the Details View of the Files to be displayed in the Personal Cabinet
		public DataTable GetDetailInfo(long Filecode)
		{
			DataTable dt = null;
			try
			{
				// AUTHOR is returned as stored, which is the numeric author passed to
				// StoreFileContent. The inner join gives no row for a file without content.
				string Sqry = "SELECT FILEMASTER.AUTHOR, \"FILE\".FILECREATIONDATE, FILEMASTER.LAST_MODIFICATIONDATE FROM \"FILE\", FILEMASTER WHERE \"FILE\".FILECODE = FILEMASTER.FILECODE AND \"FILE\".FILECODE = " + Filecode;
				dt = LoadNodes(Connectionstring, Sqry);
			}
			catch
			{
				dt = null;
			}
			return dt;
		}

        //Method to Check whether the PERSONALTO object(record) of the "FILE" table is matching with the UserCode.
		public bool FileinPersonalCabinetOfSameUser(long FileCode, long UserCode)
		{
			bool result = false;
			try
			{
				// A null PERSONALTO makes Convert.ToInt64 throw on DBNull, and the catch turns
				// that into false, the same as a different owner.
				string Sqry = "SELECT \"FILE\".PERSONALTO FROM \"FILE\" WHERE \"FILE\".FILECODE =" + FileCode;
				DataTable dt = LoadNodes(Connectionstring, Sqry);
				if(dt != null && dt.Rows.Count > 0)
				{
					if(Convert.ToInt64(dt.Rows[0][0]) == UserCode)
						result = true;
					else result = false;
				}
			}
			catch
			{
				result = false;
			}
			return result;
		}

        //Method to check for existence of a file within its location.
		public bool IsFileExist(string EditedName, long ParentCode, bool isPersonalTo, long UserCode)
		{
			bool result = false;
			string sqry = "";
			DataTable Files=null ;
			if(isPersonalTo == false)
			{
				// Both sides are upper-cased, and the input is also trimmed, so " report.PDF"
				// matches REPORT.pdf. The personal form adds the owner condition. A count of 1 or
				// more means the file exists.
				sqry = "SELECT COUNT(FILENAME) FROM \"FILE\" WHERE UPPER(\"FILE\".FILENAME) = '" + SqlText(EditedName.Trim().ToUpper()) + "' AND \"FILE\".PARENTCODE = " + ParentCode + " AND (DELETED = 0 AND TOCOLDSTORAGE = 0)";
			}
			else
			{
				sqry = "SELECT COUNT(FILENAME) FROM \"FILE\" WHERE UPPER(\"FILE\".FILENAME) = '" + SqlText(EditedName.Trim().ToUpper()) + "' AND \"FILE\".PARENTCODE = " + ParentCode + " AND (DELETED = 0 AND TOCOLDSTORAGE = 0) AND PERSONALTO = " + UserCode;
			}
			Files = LoadNodes(Connectionstring,sqry);
			if(Files != null && Files.Rows.Count > 0)
			{
				if(Convert.ToInt32(Files.Rows[0][0]) == 0) result = false;
				else if(Convert.ToInt32(Files.Rows[0][0]) >= 1) result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

        //Method to Load Binders of respective Drawers
		public DataTable GetAllBinders(long drawerCode)
		{
			try
			{
				// Excludes only binders listed in DELETEINFO. The DELETED and TOCOLDSTORAGE flags
				// are not checked here, unlike LoadBinder.
				string Sqry = "SELECT BINDER.BINDERCODE, BINDER.BINDERNAME FROM BINDER WHERE BINDER.PARENTCODE = " + drawerCode + " AND BINDER.BINDERCODE NOT IN (SELECT DELETEINFO.DELETEDOBJECTCODE FROM DELETEINFO)";
				return LoadNodes(Connectionstring, Sqry);
			}
			catch
			{
				return null;
			}
		}

        //Method to Load Folders of respective Binders & Folders.
		public DataTable GetAllFolders(long objCode, string objType)
		{
			try
			{
				// The PARENTTYPE filter separates folders under a binder from folders under a
				// folder that share the same parent code.
				string Sqry = "SELECT FOLDER.FOLDERCODE, FOLDER.FOLDERNAME FROM FOLDER WHERE FOLDER.PARENTCODE = " + objCode + " AND FOLDER.PARENTTYPE = '" + SqlText(objType) + "' AND FOLDER.FOLDERCODE NOT IN (SELECT DELETEINFO.DELETEDOBJECTCODE FROM DELETEINFO)";
				return LoadNodes(Connectionstring, Sqry);
			}
			catch
			{
				return null;
			}
		}

        //Method to Get the Parent Information of a specific Object code & an Object Type.
		public DataTable GetParentInfo(long obj_code,string obj_type)
		{
			try
			{
				string Sqry = "";
				// The result shape depends on the type. FLDR and FL return PARENTCODE and
				// PARENTTYPE, while BNDR and DR return only PARENTCODE, because their parent kind
				// is fixed. Any other type leaves the query empty.
				if(obj_type == "FLDR")
				{
					Sqry = "SELECT FOLDER.PARENTCODE, FOLDER.PARENTTYPE FROM FOLDER WHERE FOLDER.FOLDERCODE =" + obj_code;
				}
				else if(obj_type == "BNDR")
				{
					Sqry = "SELECT BINDER.PARENTCODE FROM BINDER WHERE BINDER.BINDERCODE =" + obj_code;
				}
				else if(obj_type == "DR")
				{
					Sqry = "SELECT DRAWER.PARENTCODE FROM DRAWER WHERE DRAWER.DRAWERCODE =" + obj_code;
				}
				else if(obj_type == "FL")
				{
					Sqry = "SELECT \"FILE\".PARENTCODE, \"FILE\".PARENTTYPE FROM \"FILE\" WHERE \"FILE\".FILECODE =" + obj_code;
				}
				return LoadNodes(Connectionstring, Sqry);
			}
			catch
			{
				return null;
			}
		}

        //Method to get the Parent code as per user's wish. i.e; while renaming an Object
		public DataTable GetNewParentInfo(long parentCode, string objName, string objType)
		{
			try
			{
				string Sqry = "";
				if(objType == "DR")
				{
					// Finds a non-deleted child with this exact name under the parent. The match
					// is case-sensitive and does not exclude cold-storage rows.
					Sqry = "SELECT DRAWER.DRAWERCODE FROM DRAWER WHERE DRAWER.DRAWERNAME = '" + SqlText(objName) + "' AND DRAWER.DELETED = 0 AND DRAWER.PARENTCODE = " + parentCode;
				}
				else if(objType == "BNDR")
				{
					Sqry = "SELECT BINDER.BINDERCODE FROM BINDER WHERE BINDER.BINDERNAME = '" + SqlText(objName) + "' AND BINDER.DELETED = 0 AND BINDER.PARENTCODE = " + parentCode;
				}
				else if(objType == "FLDR")
				{
					Sqry = "SELECT FOLDER.FOLDERCODE FROM FOLDER WHERE FOLDER.FOLDERNAME = '" + SqlText(objName) + "' AND FOLDER.DELETED = 0 AND FOLDER.PARENTCODE = " + parentCode;
				}
				return LoadNodes(Connectionstring, Sqry);
			}
			catch
			{
				return null;
			}
		}

        //Method to Load Files from the respective location (Only .pdf file files or only .tif images.)
		public DataTable LoadFiles4Merge(long ParentCode, string ParentType, string Filetype, long UserCode)
		{
			DataTable myTable= new DataTable();
			try
			{
				string Query = "";
				// Any file type other than PDF (compared case-insensitively) selects TIF and TIFF
				// files instead. Only active files in the given container are listed.
				if(Filetype.ToUpper() == "PDF")
				{
					Query="SELECT \"FILE\".FILECODE,\"FILE\".FILENAME FROM \"FILE\",FILEMASTER WHERE \"FILE\".FILECODE = FILEMASTER.FILECODE AND UPPER(FILEMASTER.FILETYPE) = 'PDF' AND \"FILE\".DELETED = 0 AND \"FILE\".TOCOLDSTORAGE = 0 AND \"FILE\".PARENTCODE = " + ParentCode + " AND \"FILE\".PARENTTYPE ='" + SqlText(ParentType) + "'" ; 
				}
				else
				{
					Query="SELECT \"FILE\".FILECODE,\"FILE\".FILENAME FROM \"FILE\",FILEMASTER WHERE \"FILE\".FILECODE = FILEMASTER.FILECODE AND (UPPER(FILEMASTER.FILETYPE) = 'TIF' OR UPPER(FILEMASTER.FILETYPE) = 'TIFF')AND \"FILE\".DELETED = 0 AND \"FILE\".TOCOLDSTORAGE = 0 AND \"FILE\".PARENTCODE = " + ParentCode + " AND \"FILE\".PARENTTYPE ='" + SqlText(ParentType) + "'" ; 
				}
				myTable = LoadNodes(Connectionstring, Query);
				return myTable;
			}
			catch
			{
				return null;
			}		
		}

        //Method to Get the Filenames which has been already opened by the Login User. (Used for Merging the Files) (TIF FILE TYPE)
		public DataTable MergeUserInboxFileToLoad_TIF(string ParentType, string FileExtension, long UserCode)
		{
			try
			{
				// Lists TIF files in the user's task box, leaving out any file that has a password
				// row owned by another user. DISTINCT removes duplicate rows when a file has
				// several task-box entries.
				string Sqry = "SELECT DISTINCT \"FILE\".FILECODE, \"FILE\".FILENAME, FILEMASTER.FILETYPE FROM \"FILE\", FILEMASTER, USERTASKBOX WHERE \"FILE\".FILECODE = FILEMASTER.FILECODE AND (UPPER(FILEMASTER.FILETYPE) = 'TIF' OR UPPER(FILEMASTER.FILETYPE) = 'TIFF') AND \"FILE\".FILECODE = USERTASKBOX.FILECODE AND \"FILE\".FILECODE NOT IN (SELECT OBJECTPASSWORD.OBJECTCODE FROM OBJECTPASSWORD WHERE OBJECTPASSWORD.USERCODE != " + UserCode + " ) AND USERTASKBOX.USERCODE = " + UserCode + " AND \"FILE\".DELETED = 0";
				return LoadNodes(Connectionstring, Sqry);
			}
			catch
			{
				return null;
			}
		}

        //Method to Get the Filenames which has been already opened by the Login User. (Used for Merging the Files) (PDF FILE TYPE)
		public DataTable MergeUserInboxFileToLoad_PDF(string ParentType, string FileExtension, long UserCode)
		{
			try
			{
				// Works like the TIF query above, for PDF files.
				string Sqry = "SELECT DISTINCT \"FILE\".FILECODE, \"FILE\".FILENAME, FILEMASTER.FILETYPE FROM \"FILE\", FILEMASTER, USERTASKBOX WHERE \"FILE\".FILECODE = FILEMASTER.FILECODE AND UPPER(FILEMASTER.FILETYPE) = 'PDF' AND \"FILE\".FILECODE = USERTASKBOX.FILECODE AND \"FILE\".FILECODE NOT IN (SELECT OBJECTPASSWORD.OBJECTCODE FROM OBJECTPASSWORD WHERE OBJECTPASSWORD.USERCODE != " + UserCode + " ) AND USERTASKBOX.USERCODE = " + UserCode + " AND \"FILE\".DELETED = 0";
				return LoadNodes(Connectionstring, Sqry);
			}
			catch
			{
				return null;
			}
		}

        //Method to Check for existence of the Object in the database.
		public bool IsExistInDatabase(string ObjectType, long ObjectCode)
		{
			bool result = false;
			string sqry = null;
			DataTable myTable = new DataTable();
			// Only DR, BNDR and FLDR build a query, and existence means a non-deleted row with
			// that code. Cold-storage rows still count as existing.
			if(ObjectType == "DR")
				sqry = "SELECT DRAWERNAME FROM DRAWER WHERE DRAWERCODE = " + ObjectCode + " AND DELETED = 0";
			else if(ObjectType == "BNDR")
				sqry = "SELECT BINDERNAME FROM BINDER WHERE BINDERCODE = " + ObjectCode + " AND DELETED = 0";
			else if(ObjectType == "FLDR")
				sqry = "SELECT FOLDERNAME FROM FOLDER WHERE FOLDERCODE = " + ObjectCode + " AND DELETED = 0";

			myTable = LoadNodes(Database.Connectionstring, sqry);
			if(myTable != null && myTable.Rows.Count > 0)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

        //Method to Get the Restriction Level of the Object to be Dragged & Dropped.
		private int GetNewRestrictionLevel(int ResLevel)
		{
			int NewResLevel = 0;
			try
			{
				// Swaps 1 and 3, and keeps 0 and 2 as they are. Any other value becomes 0.
				if(ResLevel == 1) NewResLevel = 3;
				else if(ResLevel == 2 || ResLevel == 0) NewResLevel = ResLevel;
				else if(ResLevel == 3)  NewResLevel = 1;
				return NewResLevel;
			}
			catch(Exception)
			{
				return NewResLevel;
			}
		}

        //Method to REASSIGN the Restriction of (Drag & Dropped Object) <--- (Source & Destination)
		public int NewRestriction4Drag_Drop(int Dragged_Restriction, int Dropped_Restriction)
		{
			try
			{
				// Maps both levels, then returns the larger mapped value, not the original level.
				// Example: dragged 1 and dropped 2 map to 3 and 2, so the result is 3. Dragged 3
				// and dropped 0 map to 1 and 0, so the result is 1.
				int NewDragResLevel = GetNewRestrictionLevel(Dragged_Restriction);
				int NewDropResLevel = GetNewRestrictionLevel(Dropped_Restriction);
				if(NewDragResLevel > NewDropResLevel) return NewDragResLevel;
				else return NewDropResLevel;
			}
			catch(Exception)
			{
				return 0;
			}
		}

        //Method to Check for the deleted objet being referenced.
		public bool isObjectDeleted(long ObjectCode, string ObjectType)
		{
			bool result = false;
			string Sqry = "";
			IxmeRia.FileOperation fileOp = new IxmeRia.FileOperation();
			DataTable myTable = new DataTable();
			// Reads the DELETED flag through a separate FileOperation helper. Any non-zero value
			// means deleted, and a missing row or an unknown type code reports false.
			if(ObjectType == "DR")
			{
				Sqry = "SELECT DELETED FROM DRAWER WHERE DRAWERCODE = " + ObjectCode;
			}
			else if(ObjectType == "FLDR")
			{
				Sqry = "SELECT DELETED FROM FOLDER WHERE FOLDERCODE = " + ObjectCode;
			}
			else if(ObjectType == "BNDR")
			{
				Sqry = "SELECT DELETED FROM BINDER WHERE BINDERCODE = " + ObjectCode;
			}
			myTable = fileOp.GetFileInformation(Connectionstring, Sqry);
			if(myTable != null && myTable.Rows.Count > 0)
			{
				int DeleteLevel = Convert.ToInt32(myTable.Rows[0][0]);
				if(DeleteLevel == 0)
					result = false;
				else
					result = true;
			}
			return result;
		}

        //Method to Check for Duplicate Drawers, Binders & Folders
		public bool CheckforDuplication(string ParentType, long ParentCode, string NewObjectName)
		{
			bool result =false;
			string sqry="";
			DataTable myTable = new DataTable();
			// The child table is chosen from the parent type: a cabinet holds drawers, a drawer
			// holds binders, and binders or folders hold folders. Names are compared upper-cased
			// on both sides. Deleted rows are ignored, but cold-storage rows still count as
			// duplicates.
			if(ParentType == "CB")
			{
				sqry = "SELECT COUNT(*) FROM DRAWER WHERE PARENTCODE = " + ParentCode + " AND UPPER(DRAWERNAME) = '" + SqlText(NewObjectName.ToUpper()) + "' AND DELETED = 0";
			}
			else if(ParentType == "DR")
			{
				sqry = "SELECT COUNT(*) FROM BINDER WHERE PARENTCODE = " + ParentCode + " AND UPPER(BINDERNAME) = '" + SqlText(NewObjectName.ToUpper()) + "' AND DELETED = 0";
			}
			else if(ParentType == "BNDR" || ParentType == "FLDR")
			{
				sqry = "SELECT COUNT(*) FROM FOLDER WHERE PARENTTYPE='" + ParentType + "' AND PARENTCODE = " + ParentCode + " AND UPPER(FOLDERNAME) = '" + SqlText(NewObjectName.ToUpper()) + "' AND DELETED = 0";
			}
			myTable = LoadNodes(Connectionstring, sqry);
			if(myTable != null && myTable.Rows.Count > 0)
			{
				if(Convert.ToInt32(myTable.Rows[0][0]) > 0) result = true;
			}
			return result;
		}

        //Method to Check for Duplicate filenames within the respective folder location.
		public bool CheckForDuplicateFile(string ParentType, long ParentCode, string FileName)
		{
			bool result = false;
			// Compares file names case-insensitively within one container. Files marked for cold
			// storage still count, because only DELETED is filtered.
			string Sqry = "SELECT COUNT(*) FROM \"FILE\" WHERE PARENTTYPE='" + SqlText(ParentType) + "' AND PARENTCODE =" + ParentCode + " AND UPPER(FILENAME)='" + SqlText(FileName.ToUpper()) + "' AND DELETED =0";
			DataTable dt = LoadNodes(Connectionstring, Sqry);
			if(dt != null && dt.Rows.Count > 0)
			{
				if(Convert.ToInt32(dt.Rows[0][0]) > 0) result = true;
			}
			return result;
		}

        //Method to get the Object code of the specified Object Name & Object Type.
		public long GetObjectCode(string ParentType, long ParentCode, string ObjectName)
		{
			string sqry = "";
			long result = 0;
			DataTable dt;
			// Uses the same parent-to-child table choice as CheckforDuplication. It returns the
			// first matching code, or 0 when nothing matches or the parent type is not recognised.
			if(ParentType == "CB")
			{
				sqry="SELECT DRAWERCODE FROM DRAWER WHERE PARENTCODE=" + ParentCode + " AND UPPER (DRAWERNAME)='" + SqlText(ObjectName.ToUpper()) + "' AND DELETED = 0 ";
			}
			else if(ParentType == "DR")
			{
				sqry = "SELECT BINDERCODE FROM BINDER WHERE PARENTCODE =" + ParentCode + " AND UPPER(BINDERNAME)='" + SqlText(ObjectName.ToUpper()) + "' AND DELETED = 0";
			}
			else if(ParentType == "BNDR" || ParentType == "FLDR")
			{
				sqry = "SELECT FOLDERCODE FROM FOLDER WHERE PARENTTYPE='" + ParentType + "' AND PARENTCODE =" + ParentCode + " AND UPPER(FOLDERNAME)='" + SqlText(ObjectName.ToUpper()) + "' AND DELETED = 0";
			}
			dt = LoadNodes(Connectionstring, sqry);
			if(dt != null && dt.Rows.Count > 0)
				result = Convert.ToInt64(dt.Rows[0][0]);
			return result;
		}

        //Method to Get the filecode of the respective location.
		public long GetFileCodefromLocation(string ParentType, long ParentCode, string FileName)
		{
			string sqry = "";
			long result = 0;
			DataTable dt;
			// Matches the name case-insensitively among non-deleted files of this container. It
			// returns 0 when there is no match.
			sqry = "SELECT FILECODE FROM \"FILE\" WHERE PARENTTYPE='"+ SqlText(ParentType) + "' AND PARENTCODE =" + ParentCode + " AND UPPER(FILENAME)='" + SqlText(FileName.ToUpper()) + "' AND DELETED = 0";
			dt = LoadNodes(Connectionstring, sqry);
			if(dt != null && dt.Rows.Count > 0) result = Convert.ToInt64(dt.Rows[0][0]);
			return result;
		}

        //Method to get the Location Path of the current Parent Location.
		public string GetLocationpath(long ParentCode, string ParentType)
		{
			IxmeRia.Sense aa = new IxmeRia.Sense();
			string Pathname="";
			// The database function GET_OBJECT_LOCATION builds the container's path, run through
			// the Sense helper. A null table gives an empty string, but an empty table makes
			// Rows[0] throw to the caller, because there is no try block.
			string Query="SELECT * FROM GET_OBJECT_LOCATION("+ ParentCode +",'" + SqlText(ParentType) + "')";
			DataTable dt = aa.GetSensinInformation(Database.Connectionstring, Query);
			if(dt != null)
				Pathname = dt.Rows[0][0].ToString();
			else
				Pathname = "";
			return Pathname;
		}
	}
}
