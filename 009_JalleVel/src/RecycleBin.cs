/*
 * Handles soft deletion and restore of files and of drawers, binders and folders. Deleting marks
 * the object's own row DELETED = 1, sets PLACINGUSER to the deleting user, and records a
 * DELETEINFO row holding its code, global flag, scanned flag, user, type, date and location.
 * DELETEDTOGLOBAL is 0 for a user's bin and 1 for the global bin; moving an entry between bins
 * only changes that flag. Restoring deletes the DELETEINFO row first and then clears DELETED on
 * what lies under the object. Queries run through LoadFiles and CommonOperation inherited from
 * Scanning, through IxmeRia.Explorer, or through Sql with @p0-style parameters.
 */
using System;
using System.Linq;
using System.Data;
using IxmeRia;
using System.Windows.Forms;
namespace JalleVel
{
    public class RecycleBin : Scanning
    {
        /// <summary>
        /// Set once by the constructor and used by almost every query here; HasFiles is the
        /// exception, using Database.Connectionstring.
        /// </summary>
        string Connectionstring = "";
        public RecycleBin(string connectionstring)
        {
            Connectionstring = connectionstring;
        }
        /// <summary>
        /// Doubles single quotes for string values placed inside quoted SQL literals; null becomes
        /// an empty literal.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// Returns the highest CHANGECODE so a caller can later ask GetAdminRecycleChnaged for
        /// newer rows only. On an empty table MAX yields NULL, its ToString is "", and
        /// Convert.ToInt64 throws; the catch turns that into 0.
        /// </summary>
        public long GetRecyclePrimaryKey()
        {
            long PrimaryKey = 0;
            string strSqlQuery = "SELECT MAX(CHANGECODE) FROM ADMINRECYCLECHANGE";
            try
            {
                DataTable dtPrimaryKey = LoadFiles(Connectionstring, strSqlQuery);
                if (dtPrimaryKey != null && dtPrimaryKey.Rows.Count > 0)
                    PrimaryKey = Convert.ToInt64(dtPrimaryKey.Rows[0][0].ToString());
                else
                    PrimaryKey = 0;
            }
            catch
            {
                PrimaryKey = 0;
            }
            return PrimaryKey;
        }
        public DataTable LoadDeletedFilesFromGlobalRecycleBin()
        {
            // Lists entries in the global bin with the login of the user who deleted them. Each of
            // the four subqueries yields "name|creation date" from its own table when the code and
            // placing user match, and NULL otherwise; DELETEDOBJECTTYPE tells the caller which
            // column to read.
            string strSqlQuery = "SELECT DELETEINFO.DELETEDOBJECTCODE,DELETEINFO.DATE_DELETED, DELETEINFO.LOCATION, DELETEINFO.DELETEDOBJECTTYPE, (SELECT DRAWER.DRAWERNAME || '|' || DRAWER.CREATION_DATE FROM DRAWER WHERE DRAWER.DRAWERCODE = DELETEINFO.DELETEDOBJECTCODE AND DRAWER.PLACINGUSER = DELETEINFO.USERCODE) AS \"DR_NAME\", (SELECT BINDER.BINDERNAME || '|' || BINDER.CREATION_DATE FROM BINDER WHERE BINDER.BINDERCODE = DELETEINFO.DELETEDOBJECTCODE AND BINDER.PLACINGUSER = DELETEINFO.USERCODE) AS \"BNDR_NAME\", (SELECT FOLDER.FOLDERNAME || '|' || FOLDER.CREATION_DATE FROM FOLDER WHERE FOLDER.FOLDERCODE = DELETEINFO.DELETEDOBJECTCODE AND FOLDER.PLACINGUSER = DELETEINFO.USERCODE) AS \"FLDR_NAME\", (SELECT \"FILE\".FILENAME || '|' || \"FILE\".FILECREATIONDATE FROM \"FILE\" WHERE \"FILE\".FILECODE = DELETEINFO.DELETEDOBJECTCODE AND \"FILE\".PLACINGUSER = DELETEINFO.USERCODE) AS \"FL_NAME\",  USERMASTER.USERLOGINNAME FROM DELETEINFO, USERMASTER WHERE USERMASTER.USERCODE = DELETEINFO.USERCODE AND DELETEINFO.DELETEDTOGLOBAL = 1";
            return LoadFiles(Connectionstring, strSqlQuery);
        }
        public DataTable GetAdminRecycleChnaged(long PrimaryKey)
        {
            // The comparison is strict, so passing the value from GetRecyclePrimaryKey, for
            // example 17, returns only changes 18 and up.
            string strSqlQuery = "SELECT * FROM ADMINRECYCLECHANGE WHERE CHANGECODE  >" + PrimaryKey;
            return LoadFiles(Connectionstring, strSqlQuery);
        }
        public DataTable GetFileRecycleDetails(long flCode)
        {
            // These are inner joins, so a file lacking a FILEMASTER row or a matching USERMASTER
            // user returns no row.
            string strSqlQuery = "SELECT \"FILE\".FILENAME, FM.FILETYPE, USERMASTER.USERLOGINNAME, \"FILE\".FILECREATIONDATE, FM.LAST_MODIFICATIONDATE FROM \"FILE\", FILEMASTER FM, USERMASTER  WHERE \"FILE\".FILECODE = FM.FILECODE AND \"FILE\".PLACINGUSER = USERMASTER.USERCODE  AND \"FILE\".FILECODE =" + flCode;
            return LoadFiles(Connectionstring, strSqlQuery);
        }
        /// <summary>
        /// Turns the tree level into a type code through Explorer.GetParentType, and then into a
        /// table name, which also prefixes the key column: for "DR" this gives UPDATE DRAWER ...
        /// WHERE DRAWERCODE = code. An unmapped type yields an empty table name.
        /// </summary>
        public bool UpdateAfterDelete(int NodeLevel, long ObjectCode)
        {
            Explorer objExplorer = new Explorer(Connectionstring);
            string ParentType = objExplorer.GetParentType(NodeLevel);
            string ParentName = GetParentName(ParentType);
            string strSqlQuery = "UPDATE " + ParentName + " SET DELETED = 1 WHERE " + ParentName + "CODE =" + ObjectCode;
            IxmeRia.Explorer explorer_obj = new IxmeRia.Explorer();
            return explorer_obj.CommonOperation(Connectionstring, strSqlQuery);
        }

        /// <summary>
        /// Walks the children of treeNode depth-first, taking each node's Name as its object code.
        /// For every child marked deleted, files directly under it are marked deleted for UserCode,
        /// and the walk descends when HasChild reports children. The result reflects only the last
        /// file UPDATE run at this level; it stays false when no child had files.
        /// </summary>
        public bool UpdateChildNodes(TreeNode treeNode, long UserCode)
        {
            bool result =false;
            IxmeRia.Explorer explorer_obj = new IxmeRia.Explorer();
            Explorer objExplorer = new Explorer(Connectionstring);
            foreach (TreeNode node in treeNode.Nodes)
            {
                if (UpdateAfterDelete(node.Level, Convert.ToInt64(node.Name)))
                {
                    if (HasFiles(Convert.ToInt64(node.Name), objExplorer.GetParentType(node.Level)))
                    {
                        string strSqlQuery = "UPDATE \"FILE\" SET DELETED = 1, PLACINGUSER = " + UserCode + " WHERE PARENTCODE =" + Convert.ToInt64(node.Name) + " AND PARENTTYPE = '" + EscapeSql(objExplorer.GetParentType(node.Level)) + "'";
                        result = explorer_obj.CommonOperation(Connectionstring, strSqlQuery);
                    }
                    // The recursive call's return value is ignored, so deeper levels do not affect
                    // result.
                    if(objExplorer.HasChild(Convert.ToInt64(node.Name),node.Level) > 0)
                            UpdateChildNodes(node, UserCode);
                }                
            }
            return result;
        }
        public DataTable LoadFilesForRecycle(long PlacingUser)
        {
            // Files placed by this user outside CMN and WF parents, excluding those already in the
            // global bin under the same user.
            string strSqlQuery = "SELECT \"FILE\".FILECODE, \"FILE\".FILENAME FROM \"FILE\", FILEMASTER WHERE \"FILE\".FILECODE = FILEMASTER.FILECODE AND (PARENTTYPE!='CMN' AND PARENTTYPE != 'WF') AND \"FILE\".PLACINGUSER= " + PlacingUser + " AND \"FILE\".FILECODE NOT IN (SELECT DELETEDOBJECTCODE  FROM DELETEINFO WHERE DELETEDTOGLOBAL = 1 AND \"FILE\".PLACINGUSER = DELETEINFO.USERCODE)";
            IxmeRia.Explorer objExplorer = new IxmeRia.Explorer();
            return objExplorer.LoadNodes(Connectionstring, strSqlQuery);
        }
        /// <summary>
        /// Same selection as LoadFilesForRecycle plus creation and modification dates. Any
        /// exception yields null rather than an empty table, so callers must check for null.
        /// </summary>
        public DataTable DeletedFilesForDetailsView(long PlacingUser)
        {
            DataTable dtFiles = new DataTable();
            try
            {
                string strSqlQuery = "SELECT \"FILE\".FILECODE, \"FILE\".FILENAME, \"FILE\".FILECREATIONDATE, FM.LAST_MODIFICATIONDATE FROM \"FILE\", FILEMASTER FM  WHERE \"FILE\".FILECODE = FM.FILECODE AND (PARENTTYPE!='CMN' AND PARENTTYPE != 'WF') AND \"FILE\".PLACINGUSER= " + PlacingUser + " AND \"FILE\".FILECODE NOT IN (SELECT DELETEDOBJECTCODE  FROM DELETEINFO WHERE DELETEDTOGLOBAL = 1 AND \"FILE\".PLACINGUSER = DELETEINFO.USERCODE)";
                IxmeRia.Explorer objExplorer = new IxmeRia.Explorer();
                dtFiles = objExplorer.LoadNodes(Connectionstring, strSqlQuery);
            }
            catch
            {
                dtFiles = null;
            }
            return dtFiles;
        }
        public bool HasFiles(long ParentCode, string ParentType)
        {
            bool HasFile=false; 
            DataTable dtFiles = new DataTable();
            // Counts rather than fetches rows; the count is then compared as text against "0".
            string strSqlQuery = "SELECT COUNT(*) FROM \"FILE\" WHERE PARENTCODE = " + ParentCode + " AND PARENTTYPE ='" + EscapeSql(ParentType) + "'";
            IxmeRia.Explorer objExplorer = new IxmeRia.Explorer();
            dtFiles = objExplorer.LoadNodes(Database.Connectionstring, strSqlQuery);
            if (dtFiles.Rows[0][0].ToString() != "0")
                HasFile = true;
            else
                HasFile = false;
            return HasFile ;
        }
        /// <summary>
        /// Marks the file deleted for UserCode, then records it in the user's bin (global 0,
        /// scanned 0, type "FILE"). The DELETEINFO insert runs only if the UPDATE succeeded, and a
        /// failing insert does not undo the UPDATE.
        /// </summary>
        public bool FilesToRecycleBin(long FileCode, long UserCode, string path)
        {
            bool result = false;
            IxmeRia.Explorer explorer_obj = new IxmeRia.Explorer();
            string strSqlQuery = "UPDATE \"FILE\" SET DELETED = 1, PLACINGUSER = " + UserCode + " WHERE FILECODE =" + FileCode + "";
            if (explorer_obj.CommonOperation(Connectionstring, strSqlQuery))
            {
                GeneralUtility objGeneralUtility = new GeneralUtility();
                Explorer objProperty = new Explorer(Connectionstring);
                result = UpdateDeleteInfo(FileCode, 0, 0, UserCode, "FILE", path);
            }
            return result;
        }
        /// <summary>
        /// The INSERT has no column list, so the values must follow DELETEINFO's column order:
        /// code, global flag, scanned flag, user, type, date text, location. Any exception returns
        /// false.
        /// </summary>
        public bool UpdateDeleteInfo(long DeletedObjCode, int ToGlobalRecycle, int Scanned, long UserCode, string DeletedObjectType , string Location)
        {
            try
            {
                IxmeRia.Explorer explorer_obj = new IxmeRia.Explorer();
                GeneralUtility objGeneralUtility = new GeneralUtility();
                string strSqlQuery = "INSERT INTO DELETEINFO VALUES (" + DeletedObjCode + ", " + ToGlobalRecycle + ", " + Scanned + ", " + UserCode + ", '" + EscapeSql(DeletedObjectType) + "', '" + objGeneralUtility.GetDateTimeAsString() + "', '" + EscapeSql(Location) + "')";
                return explorer_obj.CommonOperation(Connectionstring, strSqlQuery);
            }
            catch
            {
                return false;
            }
            
        }
        /// <summary>
        /// Moves every DELETEINFO row with this code to the global bin, whatever its type or
        /// scanned flag.
        /// </summary>
        public bool UpdateDeleteInfo(long DeletedObjCode)
        {
            string strSqlQuery = "UPDATE DELETEINFO SET DELETEDTOGLOBAL = 1 WHERE DELETEDOBJECTCODE =" + DeletedObjCode;
            IxmeRia.Explorer explorer_obj = new IxmeRia.Explorer();
            return explorer_obj.CommonOperation(Connectionstring, strSqlQuery);
        }
        public bool isFileinGlobalRecycleBin(long FileCode)
        {
            bool result = false;
            Scanning ObjScan = new Scanning();
            // True only when a global-bin row exists; the catch also covers a null table from
            // LoadFiles.
            string strSqlQuery = "SELECT DELETEDOBJECTCODE FROM DELETEINFO WHERE DELETEDOBJECTCODE = " + FileCode + " AND DELETEDTOGLOBAL = 1";
            DataTable dtFiles = ObjScan.LoadFiles(Connectionstring, strSqlQuery);
            try
            {
                if (dtFiles.Rows.Count > 0)
                    result = true;
                else
                    result = false;
            }
            catch
            {
                result = false;
            }
            return result;
        }

        public bool UpdateFiles(long FileCode)
        {
            // Clears DELETED and resets PLACINGUSER to 0, the same values RestoreFromRecycleBin
            // writes for files under a restored object.
            string strSqlQuery = "UPDATE \"FILE\" SET DELETED = 0, PLACINGUSER = 0 WHERE FILECODE = " + FileCode;
            return CommonOperation(Connectionstring, strSqlQuery);
        }
        public bool RemoveEffect(long DeletedObjectCode)
        {
            // Removes all DELETEINFO rows for the code regardless of bin or scanned flag; the
            // object's own DELETED flag is left as it is.
            string strSqlQuery = "DELETE FROM DELETEINFO WHERE DELETEDOBJECTCODE =" + DeletedObjectCode;
            IxmeRia.Explorer explorer_obj = new IxmeRia.Explorer();
            return explorer_obj.CommonOperation(Connectionstring, strSqlQuery);
        }
        public DataTable SelectFromDatabaseInRecycleBin(string ParenType, long UserCode) /*Retreiving the Deleted Records from the database*/
        {
            // Files still in a user's bin (DELETEDTOGLOBAL != 1), filtered by parent type and by
            // the user recorded in DELETEINFO.
            string strSqlQuery = "SELECT \"FILE\".FILECODE,\"FILE\".FILENAME FROM \"FILE\",DELETEINFO,FILEMASTER WHERE \"FILE\".FILECODE = FILEMASTER.FILECODE AND DELETEINFO.DELETEDOBJECTCODE = \"FILE\".FILECODE AND DELETEINFO.DELETEDTOGLOBAL != 1 AND \"FILE\".PARENTTYPE = '" + EscapeSql(ParenType) + "' AND DELETEINFO.USERCODE=" + UserCode;
            Scanning objGeneral = new Scanning();
            return objGeneral.LoadFiles(Connectionstring, strSqlQuery);
        }
       
        public bool DeleteFromRecycleBin(long FileCode, int ToGlobalRecycle)
        {
            // Sets the bin flag to any given value, so 0 moves an entry back from the global bin
            // to the user's bin and 1 moves it to the global bin.
            string strSqlQuery = "UPDATE DELETEINFO SET DELETEDTOGLOBAL = " + ToGlobalRecycle + " WHERE DELETEDOBJECTCODE = " + FileCode;
            Scanning objGeneral = new Scanning();
            return objGeneral.CommonOperation(Connectionstring, strSqlQuery);
        }

        /// <summary>
        /// ObjectType picks the table: "FILE", "DR", "BNDR" or "FLDR". The row is marked deleted,
        /// taken out of cold storage and given to UserCode. Any other type leaves the statement
        /// empty. On success, COLDSTORAGE rows are removed and a user-bin DELETEINFO row is written
        /// with ObjectType as its type.
        /// </summary>
        public bool DeleteFromColdStorage(long ObjectCode, string ObjectType, long UserCode,string path,string ObjName)
        {
            bool result=false;
            string strSqlQuery ="" ;
            IxmeRia.Explorer explorer_obj = new IxmeRia.Explorer();
            if (ObjectType == "FILE")
                 strSqlQuery = "UPDATE \"FILE\" SET DELETED = 1, TOCOLDSTORAGE = 0, PLACINGUSER = " + UserCode + " WHERE FILECODE =" + ObjectCode + "";
            else if (ObjectType == "DR")
                strSqlQuery = "UPDATE DRAWER SET DELETED = 1, TOCOLDSTORAGE = 0, PLACINGUSER = " + UserCode + " WHERE DRAWERCODE =" + ObjectCode + "";
            else if (ObjectType == "BNDR")
                strSqlQuery = "UPDATE BINDER SET DELETED = 1, TOCOLDSTORAGE = 0, PLACINGUSER = " + UserCode + " WHERE BINDERCODE =" + ObjectCode + "";
            else if (ObjectType == "FLDR")
                strSqlQuery = "UPDATE FOLDER SET DELETED = 1, TOCOLDSTORAGE = 0, PLACINGUSER = " + UserCode + " WHERE FOLDERCODE =" + ObjectCode + "";
            if (explorer_obj.CommonOperation(Connectionstring, strSqlQuery))
            {
                // The same @p0 fills both comparisons, so rows are removed whether the code
                // appears as FILECODE or as OBJECTCODE.
                Sql.Execute(Connectionstring, "DELETE FROM COLDSTORAGE WHERE FILECODE = @p0 OR OBJECTCODE = @p0", ObjectCode);
                result = UpdateDeleteInfo(ObjectCode, 0, 0, UserCode, ObjectType, path);
            }
            return result;
        }

        public bool DeleteFromGlobalRecycleBin(long FileCode)
        {
            FileOperation fileOperation = new FileOperation(Connectionstring);
            // Success means FileOperation.DeleteObject returned exactly 1 for type "FL".
            return fileOperation.DeleteObject("FL", FileCode) == 1;
        }
        
        public bool RestoreFromRecycleBin(long FileCode, int ToGlobalRecycle, int Scanned)
        {
            // The deleted object's type is read before its DELETEINFO row is removed, because
            // DESCENDANTS and FILES_UNDER need it. The bin flag and scanned flag must match the
            // entry exactly.
            DataTable dtDeleted = Sql.Select(Connectionstring, "SELECT DELETEDOBJECTTYPE FROM DELETEINFO WHERE DELETEDOBJECTCODE = @p0 AND DELETEDTOGLOBAL = @p1 AND SCANNED = @p2", FileCode, ToGlobalRecycle, Scanned);
            string strSqlQuery = "DELETE FROM DELETEINFO WHERE DELETEDOBJECTCODE = " + FileCode + " AND DELETEDTOGLOBAL = " + ToGlobalRecycle + " AND DELETEINFO.SCANNED = " + Scanned;
            // Short-circuit: the DELETE runs only when a matching entry exists, so restoring
            // something absent from the bin changes nothing and returns false.
            bool result = dtDeleted.Rows.Count > 0 && CommonOperation(Connectionstring, strSqlQuery);
            //A drawer, binder or folder comes back with all that its deletion (DELETE_OBJECT) marked deleted under it,
            //less what lies under a container that is still in the bin on its own row
            if (result)
            {
                // B ranges over descendants of the restored object that still have their own
                // DELETEINFO row. Each B is paired with every X among B's own descendants, and the
                // X codes form the exclusion list. The restored object's row was deleted just
                // before, so it is not among them.
                string Binned = "SELECT X.OBJCODE FROM DESCENDANTS(@p0, @p1) B JOIN DESCENDANTS(B.OBJCODE, B.OBJTYPE) X ON 1 = 1 WHERE B.OBJCODE IN (SELECT DELETEDOBJECTCODE FROM DELETEINFO)";
                // The same statement is issued for each container table, each matching on its own
                // key column. When several DELETEINFO rows matched, the type comes from the first
                // row returned.
                foreach (string Table in new string[] { "DRAWER", "BINDER", "FOLDER" })
                    Sql.Execute(Connectionstring, "UPDATE " + Table + " SET DELETED = 0 WHERE " + Table + "CODE IN (SELECT OBJCODE FROM DESCENDANTS(@p0, @p1)) AND " + Table + "CODE NOT IN (" + Binned + ")", FileCode, dtDeleted.Rows[0][0]);
                // A file is restored only if it has no DELETEINFO row of its own and its parent is
                // not in the exclusion list; its PLACINGUSER is reset to 0 as in UpdateFiles.
                Sql.Execute(Connectionstring, "UPDATE \"FILE\" SET DELETED = 0, PLACINGUSER = 0 WHERE FILECODE IN (SELECT FILECODE FROM FILES_UNDER(@p0, @p1)) AND FILECODE NOT IN (SELECT DELETEDOBJECTCODE FROM DELETEINFO) AND PARENTCODE NOT IN (" + Binned + ")", FileCode, dtDeleted.Rows[0][0]);
            }
            return result;
        }

        /// <summary>
        /// Restores a global-bin entry with scanned flag 0. Only when that succeeds is the object's
        /// own FILE row reset by UpdateFiles. The code arrives as text, so a non-numeric value
        /// throws in Convert.ToInt64.
        /// </summary>
        public void RestoreFromGlobalRecycleBin(string FileCode)
        {
            if (RestoreFromRecycleBin(Convert.ToInt64(FileCode), 1, 0))
                UpdateFiles(Convert.ToInt64(FileCode));
        }
        /// <summary>
        /// Maps a type code to its table name: CB to CABINET, DR to DRAWER, BNDR to BINDER, FLDR to
        /// FOLDER, FL to FILE. Any other code, including null, returns "".
        /// </summary>
        public string GetParentName(string ParentType)
        {
            string ParentName = "";
            if (ParentType == "CB")
                ParentName = "CABINET";
            else if (ParentType == "DR")
                ParentName = "DRAWER";
            else if (ParentType == "BNDR")
                ParentName = "BINDER";
            else if (ParentType == "FLDR")
                ParentName = "FOLDER";
            else if (ParentType == "FL")
                ParentName = "FILE";
            return ParentName;
        }
        public string GetDeletedObjectType(long DeletedObjectCode)
        {
            string DeletedObjectType = "";
            try
            {
                string strSqlQuery = "SELECT DELETEDOBJECTTYPE FROM DELETEINFO WHERE DELETEDOBJECTCODE = " + DeletedObjectCode;
                Scanning dbobj = new Scanning();
                DataTable dtObjType = dbobj.LoadFiles(Connectionstring, strSqlQuery);
                // With no matching row, Rows[0] throws IndexOutOfRangeException and the catch
                // returns ""; with several rows the first one wins.
                DeletedObjectType = dtObjType.Rows[0][0].ToString();
            }
            catch
            {
                DeletedObjectType = "";
            }
            return DeletedObjectType;
        }
        /// <summary>
        /// Runs the DELETE_DRAWER, DELETE_BINDER or DELETE_FOLDER procedure with the code, global
        /// flag, user, current date text and location. The procedures do the marking and recording
        /// in the database. Other types, including "FILE", leave the statement empty.
        /// </summary>
        public bool DeleteObject(long Deleted_ObjectCode, int ToGlobal, long UserCode, string Deleted_ObjectType , string Location)
        {
            bool result = false;
            GeneralUtility objGeneralUtility = new GeneralUtility();
            try
            {
                string strSqlQuery = "";
                if (Deleted_ObjectType == "DR")
                    strSqlQuery = "EXECUTE PROCEDURE DELETE_DRAWER(" + Deleted_ObjectCode + ", " + ToGlobal + ", " + UserCode + ", '" + objGeneralUtility.GetDateTimeAsString() + "', '" + EscapeSql(Location) + "')";
                else if (Deleted_ObjectType == "BNDR")
                    strSqlQuery = "EXECUTE PROCEDURE DELETE_BINDER(" + Deleted_ObjectCode + ", " + ToGlobal + ", " + UserCode + ", '" + objGeneralUtility.GetDateTimeAsString() + "', '" + EscapeSql(Location) + "')";
                else if (Deleted_ObjectType == "FLDR")
                    strSqlQuery = "EXECUTE PROCEDURE DELETE_FOLDER(" + Deleted_ObjectCode + ", " + ToGlobal + ", " + UserCode + ", '" + objGeneralUtility.GetDateTimeAsString() + "', '" + EscapeSql(Location) + "')";
                result = CommonOperation(Connectionstring, strSqlQuery);
            }
            catch
            {
                result = false;
            }
            return result;
        }
        public DataTable LoadDeletedFilesforAdministrator()
        {
            try
            {
                // Administrator view of files across all users, outside CMN and WF parents,
                // excluding those in the global bin. An exception returns null.
                string strSqlQuery = "SELECT \"FILE\".FILECODE, \"FILE\".FILENAME, USERMASTER.USERLOGINNAME,\"FILE\".FILECREATIONDATE,FM.LAST_MODIFICATIONDATE FROM \"FILE\", FILEMASTER FM,USERMASTER WHERE \"FILE\".PLACINGUSER = USERMASTER.USERCODE AND \"FILE\".FILECODE = FM.FILECODE AND (\"FILE\".PARENTTYPE != 'WF' AND \"FILE\".PARENTTYPE != 'CMN') AND \"FILE\".FILECODE NOT IN (SELECT DELETEDOBJECTCODE FROM DELETEINFO WHERE DELETEDTOGLOBAL = 1 AND \"FILE\".PLACINGUSER = DELETEINFO.USERCODE)";
                return LoadFiles(Connectionstring, strSqlQuery);

            }
            catch
            {
                return null;
            }
        }
        public DataTable GET_DELETED_DETAILS4ADMINISTRATOR()
        {
            DataTable dtDeletedFiles = null;
            try
            {
                // Administrator view of user-bin entries (global 0, scanned 0) across all users.
                // The inner join with USERMASTER drops entries whose user has no USERMASTER row.
                string strSqlQuery = "SELECT DELETEINFO.DELETEDOBJECTCODE,DELETEINFO.DATE_DELETED, DELETEINFO.LOCATION, DELETEINFO.DELETEDOBJECTTYPE, (SELECT DRAWER.DRAWERNAME || '|' || DRAWER.CREATION_DATE FROM DRAWER WHERE DRAWER.DRAWERCODE = DELETEINFO.DELETEDOBJECTCODE AND DRAWER.PLACINGUSER = DELETEINFO.USERCODE) AS \"DR_NAME\", (SELECT BINDER.BINDERNAME || '|' || BINDER.CREATION_DATE FROM BINDER WHERE BINDER.BINDERCODE = DELETEINFO.DELETEDOBJECTCODE AND BINDER.PLACINGUSER = DELETEINFO.USERCODE) AS \"BNDR_NAME\", (SELECT FOLDER.FOLDERNAME || '|' || FOLDER.CREATION_DATE FROM FOLDER WHERE FOLDER.FOLDERCODE = DELETEINFO.DELETEDOBJECTCODE AND FOLDER.PLACINGUSER = DELETEINFO.USERCODE) AS \"FLDR_NAME\", (SELECT \"FILE\".FILENAME || '|' || \"FILE\".FILECREATIONDATE FROM \"FILE\" WHERE \"FILE\".FILECODE = DELETEINFO.DELETEDOBJECTCODE AND \"FILE\".PLACINGUSER = DELETEINFO.USERCODE) AS \"FL_NAME\",  USERMASTER.USERLOGINNAME FROM DELETEINFO, USERMASTER WHERE USERMASTER.USERCODE = DELETEINFO.USERCODE AND DELETEINFO.DELETEDTOGLOBAL = 0 AND DELETEINFO.SCANNED = 0";
                IxmeRia.Explorer objExplorer = new IxmeRia.Explorer();
                dtDeletedFiles = objExplorer.LoadNodes(Connectionstring, strSqlQuery);
            }
            catch
            {
                dtDeletedFiles = null;
            }
            return dtDeletedFiles;
        }

        public DataTable GET_DELETED_DETAILS(long PlacingUser)
        {
            DataTable dtDeletedFiles = null;
            try
            {
                // Same user-bin listing limited to one user. Here the login comes from a scalar
                // subquery named "Placing User", so an entry is kept with a NULL login when no
                // USERMASTER row matches. Any exception returns null.
                string strSqlQuery = "SELECT DELETEINFO.DELETEDOBJECTCODE,DELETEINFO.DATE_DELETED, DELETEINFO.LOCATION, DELETEINFO.DELETEDOBJECTTYPE, (SELECT DRAWER.DRAWERNAME || '|' || DRAWER.CREATION_DATE FROM DRAWER WHERE DRAWER.DRAWERCODE = DELETEINFO.DELETEDOBJECTCODE AND DRAWER.PLACINGUSER = DELETEINFO.USERCODE) AS \"DR_NAME\", (SELECT BINDER.BINDERNAME || '|' || BINDER.CREATION_DATE FROM BINDER WHERE BINDER.BINDERCODE = DELETEINFO.DELETEDOBJECTCODE AND BINDER.PLACINGUSER = DELETEINFO.USERCODE) AS \"BNDR_NAME\", (SELECT FOLDER.FOLDERNAME || '|' || FOLDER.CREATION_DATE FROM FOLDER WHERE FOLDER.FOLDERCODE = DELETEINFO.DELETEDOBJECTCODE AND FOLDER.PLACINGUSER = DELETEINFO.USERCODE) AS \"FLDR_NAME\", (SELECT \"FILE\".FILENAME || '|' || \"FILE\".FILECREATIONDATE FROM \"FILE\" WHERE \"FILE\".FILECODE = DELETEINFO.DELETEDOBJECTCODE AND \"FILE\".PLACINGUSER = DELETEINFO.USERCODE) AS \"FL_NAME\", (SELECT USERLOGINNAME FROM USERMASTER WHERE USERCODE= DELETEINFO.USERCODE) AS \"Placing User\" FROM DELETEINFO WHERE DELETEINFO.USERCODE = " + PlacingUser + " AND DELETEINFO.DELETEDTOGLOBAL = 0 AND DELETEINFO.SCANNED = 0";
                IxmeRia.Explorer objExplorer = new IxmeRia.Explorer();
                dtDeletedFiles = objExplorer.LoadNodes(Connectionstring, strSqlQuery);
            }
            catch
            {
                dtDeletedFiles = null;
            }
            return dtDeletedFiles;
        }
    }
   
}
