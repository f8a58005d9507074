/*
 * Clears cold-storage and recycle-bin states from files and then from their containing folders,
 * binders and drawers (parent types FLDR, BNDR and DR). A cold-storage restore deletes the file's
 * COLDSTORAGE row, resets its TOCOLDSTORAGE flag, reads its parent and clears the same flag on
 * each container above it through the UpdateStored… methods. A recycle-bin restore resets DELETED
 * in the same way through the Update…Status methods, but hands the first level that
 * IsExistAsDeleted finds in DELETEINFO to RecycleBin.RemoveEffect, which normally ends the walk.
 * Each step builds its SQL as a string and runs it through a new IxmeRia.Restore with the shared
 * connection string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace SolriMex
{
    public class Restore
    {
        /// <summary>
        /// Login name that RestoreStoragedFiles(long) and RestoreFile pass to Users.GetUserCode
        /// when writing the action log, so it must be set before either is called.
        /// </summary>
        public string UserName = "";
        /// <summary>
        /// Restores a file to its current parent. The COLDSTORAGE delete runs first and its result
        /// is ignored, so only the TOCOLDSTORAGE reset decides whether the parent chain is walked;
        /// if that reset fails, the method returns false.
        /// </summary>
        public bool RestoreStoragedFiles(long FileCode)
        {
            IxmeRia.Restore restore = new IxmeRia.Restore();
            bool Update = false;
            string sqlCmd = "";
            
            sqlCmd = "DELETE FROM COLDSTORAGE WHERE FILECODE= " + FileCode;
            restore.CommonOperation(Database.Connectionstring, sqlCmd);

            sqlCmd = "UPDATE \"FILE\" SET TOCOLDSTORAGE = 0 WHERE FILECODE =" + FileCode;
            if (restore.CommonOperation(Database.Connectionstring, sqlCmd))
            {
                DataTable parents = new DataTable();
                sqlCmd = "SELECT PARENTCODE, PARENTTYPE FROM \"FILE\" WHERE FILECODE =" + FileCode;
                IxmeRia.Restore restoreParent = new IxmeRia.Restore();
                parents = restoreParent.GetValues(Database.Connectionstring, sqlCmd);
                // The parent type chooses the walk. FLDR, BNDR and DR start at that container, and
                // any other type only repeats the COLDSTORAGE delete through
                // RestoreColdStorageFile. Rows[0] requires the FILE row to exist, otherwise
                // IndexOutOfRangeException is thrown.
                if (parents.Rows[0][1].ToString() == "FLDR")
                    Update = UpdateStoredFolder(Convert.ToInt64(parents.Rows[0][0]));
                else if (parents.Rows[0][1].ToString() == "BNDR")
                    Update = UpdateStoredBinder(Convert.ToInt64(parents.Rows[0][0]));
                else if (parents.Rows[0][1].ToString() == "DR")
                    Update = UpdateStoredDrawer(Convert.ToInt64(parents.Rows[0][0]));
                else
                    Update = RestoreColdStorageFile(FileCode);
            }
            // The action log is written whether or not the restore succeeded, using the file's
            // current name and location and its original location, all looked up by FileCode.
            ActionLog actionLog = new ActionLog();
            Users users = new Users();
            GeneralUtility generalUtility = new GeneralUtility();
            Explorer explorer = new Explorer();
            UserInbox userinbox = new UserInbox();
            actionLog.AddActionLog(FileCode, users.GetUserCode(UserName), generalUtility.GetDateTimeAsString(),
                MelmezaConstants.Act_RestoreColdStorageFiles, userinbox.LoadFileNameLocation(FileCode),
                "Cold Storage", explorer.GetOriginalLocation(FileCode));
            return Update;
        }
        /// <summary>
        /// Also moves the file. The same UPDATE writes the new PARENTTYPE, PARENTCODE and
        /// PERSONALTO, so the parent read back afterwards is the new one, and the flags are cleared
        /// up the new chain. No action log is written here.
        /// </summary>
        public bool RestoreStoragedFiles(long FileCode, string ParentType, long ParentCode, long PlacingUser)
        {
            bool Update = false;
            string sqlCmd = "";
             IxmeRia.Restore restore = new IxmeRia.Restore();

             sqlCmd = "DELETE FROM COLDSTORAGE WHERE FILECODE= " + FileCode;
             restore.CommonOperation(Database.Connectionstring, sqlCmd);

             sqlCmd = "UPDATE \"FILE\" SET TOCOLDSTORAGE = 0 ,PARENTTYPE = '" + EscapeSqlText(ParentType) + "' ,PARENTCODE = " + ParentCode + ", PERSONALTO = " + PlacingUser + " WHERE FILECODE = " + FileCode;
            if (restore.CommonOperation(Database.Connectionstring, sqlCmd))
            {
                DataTable parents = new DataTable();
                sqlCmd = "SELECT PARENTCODE, PARENTTYPE FROM \"FILE\" WHERE FILECODE =" + FileCode;
                IxmeRia.Restore restoreParent = new IxmeRia.Restore();
                parents = restoreParent.GetValues(Database.Connectionstring, sqlCmd);

                if (parents.Rows[0][1].ToString() == "FLDR")
                    Update = UpdateStoredFolder(Convert.ToInt64(parents.Rows[0][0]));
                else if (parents.Rows[0][1].ToString() == "BNDR")
                    Update = UpdateStoredBinder(Convert.ToInt64(parents.Rows[0][0]));
                else if (parents.Rows[0][1].ToString() == "DR")
                    Update = UpdateStoredDrawer(Convert.ToInt64(parents.Rows[0][0]));
                else
                    Update = RestoreColdStorageFile(FileCode);
            }

            return Update;
        }

        /// <summary>
        /// Same steps as the four-argument overload, except that PERSONALTO is left unchanged.
        /// </summary>
        public bool RestoreStoragedFiles(long FileCode, string ParentType, long ParentCode)
        {
            bool Update = false;
            string sqlCmd = "";
             IxmeRia.Restore restore = new IxmeRia.Restore();

             sqlCmd = "DELETE FROM COLDSTORAGE WHERE FILECODE= " + FileCode;
             restore.CommonOperation(Database.Connectionstring, sqlCmd);

             sqlCmd = "UPDATE \"FILE\" SET TOCOLDSTORAGE = 0 ,PARENTTYPE = '" + EscapeSqlText(ParentType) + "' ,PARENTCODE = " + ParentCode + " WHERE FILECODE = " + FileCode;
            if (restore.CommonOperation(Database.Connectionstring, sqlCmd))
            {
                DataTable parents = new DataTable();
                sqlCmd = "SELECT PARENTCODE, PARENTTYPE FROM \"FILE\" WHERE FILECODE =" + FileCode;
                IxmeRia.Restore restoreParent = new IxmeRia.Restore();
                parents = restoreParent.GetValues(Database.Connectionstring, sqlCmd);

                if (parents.Rows[0][1].ToString() == "FLDR")
                    Update = UpdateStoredFolder(Convert.ToInt64(parents.Rows[0][0]));
                else if (parents.Rows[0][1].ToString() == "BNDR")
                    Update = UpdateStoredBinder(Convert.ToInt64(parents.Rows[0][0]));
                else if (parents.Rows[0][1].ToString() == "DR")
                    Update = UpdateStoredDrawer(Convert.ToInt64(parents.Rows[0][0]));
                else
                    Update = RestoreColdStorageFile(FileCode);
            }

            return Update;
        }
        /// <summary>
        /// Deletes only the COLDSTORAGE row and returns CommonOperation's result; no flags are
        /// touched.
        /// </summary>
        public bool RestoreColdStorageFile(long FileCode)
        {
            string sqlCmd = "DELETE FROM COLDSTORAGE WHERE FILECODE=" +
                        FileCode;
            IxmeRia.Restore restoreColdStorageFile = new IxmeRia.Restore();
            return(restoreColdStorageFile.CommonOperation(Database.Connectionstring, sqlCmd));
        }
        /// <summary>
        /// Clears TOCOLDSTORAGE on a folder and continues upward. A FLDR parent recurses into this
        /// method and a BNDR parent goes to UpdateStoredBinder. For example, a folder in a folder
        /// in a binder clears both folders, then the binder and its drawer, and returns the drawer
        /// update's result. For any other parent type the result stays false.
        /// </summary>
        public bool UpdateStoredFolder(long FolderCode)
        {
            bool Update = false;
            DataTable resultDt = new DataTable();
            string sqlCmd = "";
            IxmeRia.Restore restore = new IxmeRia.Restore();
            sqlCmd = "UPDATE FOLDER SET TOCOLDSTORAGE = 0 WHERE FOLDERCODE =" + FolderCode;
            if (restore.CommonOperation(Database.Connectionstring, sqlCmd))
            {
                sqlCmd = "SELECT PARENTCODE, PARENTTYPE FROM FOLDER WHERE FOLDERCODE =" + FolderCode;             
                resultDt = restore.GetValues(Database.Connectionstring, sqlCmd);
                if (resultDt.Rows.Count > 0)
                {
                    if (resultDt.Rows[0][1].ToString() == "FLDR")
                    {
                        Update = UpdateStoredFolder(Convert.ToInt64(resultDt.Rows[0][0]));
                    }
                }
            }
            // This check sits outside the success branch. If the folder UPDATE failed, resultDt is
            // still the empty table created above, so nothing further runs.
            if (resultDt.Rows.Count > 0)
                if (resultDt.Rows[0][1].ToString() == "BNDR")
                    Update = UpdateStoredBinder(Convert.ToInt64(resultDt.Rows[0][0]));
            
            return Update;
        }

        /// <summary>
        /// Clears the binder's flag, then treats its PARENTCODE as a drawer code and returns
        /// UpdateStoredDrawer's result. The result is false if the binder update fails.
        /// </summary>
        public bool UpdateStoredBinder(long BinderCode)
        {
            bool Update = false;
            string sqlCmd = "";
            sqlCmd = "UPDATE BINDER SET TOCOLDSTORAGE = 0 WHERE BINDERCODE =" + BinderCode;
            IxmeRia.Restore restore = new IxmeRia.Restore();
            if (restore.CommonOperation(Database.Connectionstring, sqlCmd))
            {
                DataTable resultDt = new DataTable();
                sqlCmd = "SELECT PARENTCODE FROM BINDER WHERE BINDERCODE = " + BinderCode;
                resultDt = restore.GetValues(Database.Connectionstring, sqlCmd);
                Update = UpdateStoredDrawer(Convert.ToInt64(resultDt.Rows[0][0]));
            }

            return Update;
        }

        /// <summary>
        /// Top of the container chain: clears the drawer's flag and returns whether that update
        /// succeeded.
        /// </summary>
        public bool UpdateStoredDrawer(long DrawerCode)
        {
            string sqlCmd = "";
            sqlCmd = "UPDATE DRAWER SET TOCOLDSTORAGE = 0 WHERE DRAWERCODE =" + DrawerCode;
            IxmeRia.Restore restore = new IxmeRia.Restore();
            return(restore.CommonOperation(Database.Connectionstring, sqlCmd));
        }
        /// <summary>
        /// Clears DELETED and PLACINGUSER on the file and returns false if that fails. Otherwise it
        /// either passes the file to RemoveEffect or un-deletes the parent chain through the
        /// …Status methods.
        /// </summary>
        public bool RestoreDeletedFiles(long FileCode)
        {
            bool Update = false;
            string sqlCmd = "";
             IxmeRia.Restore restore = new IxmeRia.Restore();
            sqlCmd = "UPDATE \"FILE\" SET DELETED = 0, PLACINGUSER = 0 WHERE FILECODE =" + FileCode;
            if (restore.CommonOperation(Database.Connectionstring, sqlCmd))
            {
                // This check must follow the UPDATE, because IsExistAsDeleted matches only rows
                // with DELETED = 0. A file recorded in DELETEINFO is handed to RemoveEffect, and
                // the parents are not touched.
                if (IsExistAsDeleted(FileCode, "FL"))
                {
                    RecycleBin recyclebin = new RecycleBin();
                    return (recyclebin.RemoveEffect(FileCode));
                }
                DataTable parents = new DataTable();
                sqlCmd = "SELECT PARENTCODE, PARENTTYPE FROM \"FILE\" WHERE FILECODE =" + FileCode;
                IxmeRia.Restore restoreParent = new IxmeRia.Restore();
                parents = restoreParent.GetValues(Database.Connectionstring, sqlCmd);
                // Same dispatch as the cold-storage path, but through the DELETED-flag methods. A
                // parent type other than FLDR, BNDR or DR falls back to RemoveEffect on the file
                // itself.
                if (parents.Rows[0][1].ToString() == "FLDR")
                    Update = UpdateFolderStatus(Convert.ToInt64(parents.Rows[0][0]));
                else if (parents.Rows[0][1].ToString() == "BNDR")
                    Update =  UpdateBinderStatus(Convert.ToInt64(parents.Rows[0][0]));
                else if (parents.Rows[0][1].ToString() == "DR")
                    Update = UpdateDrawerStatus(Convert.ToInt64(parents.Rows[0][0]));
                else
                {
                    RecycleBin recyclebin = new RecycleBin();
                    Update =  (recyclebin.RemoveEffect(FileCode));
                }
            }
               
            return Update;
        }

        /// <summary>
        /// Any nonzero TOCOLDSTORAGE value counts as cold storage and 0 does not. The file row must
        /// exist for Rows[0] to be read.
        /// </summary>
        public bool IsFromColdStorage(long FileCode)
        {
            bool Update = false;            
            string sqlCmd = "SELECT TOCOLDSTORAGE FROM \"FILE\" WHERE FILECODE =" + FileCode;
            IxmeRia.Restore restore = new IxmeRia.Restore();
            DataTable parents = restore.GetValues(Database.Connectionstring, sqlCmd);
            if (Convert.ToInt32(parents.Rows[0][0]) == 0)
            {                
                Update =false;
                
            }
            else
            {
                Update =true;
               
            }

            return Update;
        }
        /// <summary>
        /// Clears DELETED on the folder, after which the result is true unless a later call
        /// replaces it. If the folder is in DELETEINFO and RemoveEffect succeeds, the walk stops
        /// there. Otherwise the parent is read: a FLDR parent recurses into this method, and a BNDR
        /// parent is handled below.
        /// </summary>
        public bool UpdateFolderStatus(long FolderCode)
        {
            bool Update = false;
            DataTable resultDt = new DataTable();
            string sqlCmd = "";
            IxmeRia.Restore restore = new IxmeRia.Restore();
            sqlCmd = "UPDATE FOLDER SET DELETED = 0 WHERE FOLDERCODE =" + FolderCode;
            if (restore.CommonOperation(Database.Connectionstring, sqlCmd))
            {
                Update = true;
                RecycleBin recyclebin = new RecycleBin();
                if (IsExistAsDeleted(FolderCode, "FLDR"))
                {
                    if (recyclebin.RemoveEffect(FolderCode))
                        return Update;
                }                
                sqlCmd = "SELECT PARENTCODE, PARENTTYPE FROM FOLDER WHERE FOLDERCODE =" + FolderCode;              
                resultDt = restore.GetValues(Database.Connectionstring, sqlCmd);
                if (resultDt.Rows.Count > 0)
                {
                    if (resultDt.Rows[0][1].ToString() == "FLDR")
                    {
                        if (IsExistAsDeleted(FolderCode, "FLDR"))
                        {
                            Update = true;
                            if (recyclebin.RemoveEffect(FolderCode))
                                return Update;
                        }
                        else
                        {
                            Update = UpdateFolderStatus(Convert.ToInt64(resultDt.Rows[0][0]));
                        }
                    }
                }
            }
            // This runs after the block above, so a BNDR parent is followed whenever the method
            // has not already returned; an empty resultDt, left by a failed update, skips it.
            if (resultDt.Rows.Count > 0)
            {
                if (resultDt.Rows[0][1].ToString() == "BNDR")
                    Update = UpdateBinderStatus(Convert.ToInt64(resultDt.Rows[0][0]));
            }            
            return Update;
        }

        /// <summary>
        /// Clears DELETED on the binder. If the binder is in DELETEINFO it goes to RemoveEffect and
        /// the drawer is left untouched, and true is returned whatever RemoveEffect reports.
        /// Otherwise its PARENTCODE is used as a drawer code and UpdateDrawerStatus's result is
        /// returned.
        /// </summary>
        public bool UpdateBinderStatus(long BinderCode)
        {
            bool Update = false;
            string sqlCmd = "";
            sqlCmd = "UPDATE BINDER SET DELETED = 0 WHERE BINDERCODE =" + BinderCode;
            IxmeRia.Restore restore = new IxmeRia.Restore();
            if (restore.CommonOperation(Database.Connectionstring,sqlCmd))
            {
                Update = true;
                RecycleBin recyclebin = new RecycleBin();
                if (IsExistAsDeleted(BinderCode, "BNDR"))
                {
                    Update = true;
                    if (recyclebin.RemoveEffect(BinderCode))
                        return Update;
                }
                else
                {
                    DataTable resultDt = new DataTable();
                    sqlCmd = "SELECT PARENTCODE FROM BINDER WHERE BINDERCODE = " + BinderCode;
                    resultDt = restore.GetValues(Database.Connectionstring, sqlCmd);
                    Update = UpdateDrawerStatus(Convert.ToInt64(resultDt.Rows[0][0]));
                }
            }
            return Update;
        }

        /// <summary>
        /// Returns true whenever the drawer UPDATE succeeds, whatever RemoveEffect reports, and
        /// false only if that update fails.
        /// </summary>
        public bool UpdateDrawerStatus(long DrawerCode)
        {
            bool Update = false;
            string sqlCmd = "";
            sqlCmd = "UPDATE DRAWER SET DELETED = 0 WHERE DRAWERCODE =" + DrawerCode;
            IxmeRia.Restore restore = new IxmeRia.Restore();
            if (restore.CommonOperation(Database.Connectionstring, sqlCmd))
            {
                Update = true;
                RecycleBin recyclebin = new RecycleBin();
                if (IsExistAsDeleted(DrawerCode, "DR"))
                {
                    Update = true;
                    if (recyclebin.RemoveEffect(DrawerCode))
                        return Update;
                }
                else
                    Update = true;
            }
            return Update;
        }
        /// <summary>
        /// Returns true when the object row has DELETED = 0 and its code appears in
        /// DELETEINFO.DELETEDOBJECTCODE. Callers therefore clear DELETED before asking. The type
        /// code is mapped to a table name by RecycleBin.GetParentName, and the DELETEINFO subquery
        /// matches on the code alone, not on the object type.
        /// </summary>
        public bool IsExistAsDeleted(long ObjectCode, string ParentType)
        {
            bool IsExist = false;
            DataTable resultDt = new DataTable();
            string sqlCommand = "";
            RecycleBin objDelete = new RecycleBin();
            string parentName = objDelete.GetParentName(ParentType);
            if (parentName == "DRAWER")
                sqlCommand = "SELECT DRAWERCODE, DRAWERNAME FROM DRAWER WHERE DRAWERCODE = " + ObjectCode + " AND DELETED = 0 AND DRAWERCODE IN (SELECT DELETEINFO.DELETEDOBJECTCODE FROM DELETEINFO)";
            else if (parentName == "BINDER")
                sqlCommand = "SELECT BINDERCODE, BINDERNAME FROM BINDER WHERE BINDERCODE = " + ObjectCode + " AND DELETED = 0 AND BINDERCODE IN (SELECT DELETEINFO.DELETEDOBJECTCODE FROM DELETEINFO)";
            else if (parentName == "FOLDER")
                sqlCommand = "SELECT FOLDERCODE, FOLDERNAME FROM FOLDER WHERE FOLDERCODE = " + ObjectCode + " AND DELETED = 0 AND FOLDERCODE IN (SELECT DELETEINFO.DELETEDOBJECTCODE FROM DELETEINFO)";
            else if (parentName == "FILE")
                sqlCommand = "SELECT FILECODE, FILENAME FROM \"FILE\" WHERE FILECODE = " + ObjectCode + " AND DELETED = 0 AND FILECODE IN (SELECT DELETEINFO.DELETEDOBJECTCODE FROM DELETEINFO)";
            IxmeRia.Restore restore = new IxmeRia.Restore();
            resultDt = restore.GetValues(Database.Connectionstring, sqlCommand);
            if (resultDt.Rows.Count == 0)
                IsExist = false;
            else
                IsExist = true;
            return IsExist;
        }

        /// <summary>
        /// Convert.ToInt64 throws on text that is not a whole number. The recycle-bin restore is
        /// logged with the given path only when RestoreDeletedFiles returns true.
        /// </summary>
        public void RestoreFile(string FileCode, string path)
        {
            long code = Convert.ToInt64(FileCode);
            if (RestoreDeletedFiles(code))
                new ActionLog().AddActionLog(code, new Users().GetUserCode(UserName), new GeneralUtility().GetDateTimeAsString(),
                    MelmezaConstants.Act_FileRestoredFromRecycleBin, new UserInbox().LoadFileNameLocation(code), "Recycle Bin", path);
        }

        /// <summary>
        /// Clears DELETED and PLACINGUSER, then passes the file straight to RemoveEffect without
        /// checking DELETEINFO or walking parents. Returns false if the update fails.
        /// </summary>
        public bool UpdateAfterRestore(long FileCode)
        {
            bool Update = false;
            string sqlCmd = "";
             IxmeRia.Restore restore = new IxmeRia.Restore();
            sqlCmd = "UPDATE \"FILE\" SET DELETED = 0, PLACINGUSER = 0 WHERE FILECODE =" + FileCode;
            if (restore.CommonOperation(Database.Connectionstring, sqlCmd))
            {
                RecycleBin recyclebin = new RecycleBin();
                Update  = recyclebin.RemoveEffect(FileCode);
            }
               
            return Update;
        }

        /// <summary>
        /// Doubles each single quote so that ParentType stays inside its quoted literal; for
        /// example "a'b" becomes "a''b", and null is returned unchanged.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }

}
