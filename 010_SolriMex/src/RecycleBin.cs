/*
 * Keeps recycle-bin state for a tree of cabinets, drawers, binders, folders and files in a
 * database. Each method builds SQL text and runs it against Database.Connectionstring through
 * IxmeRia.Explorer or IxmeRia.Scanning helpers. Deleting sets DELETED = 1 on the object's row and
 * on its "FILE" rows, stores the acting user in PLACINGUSER, inserts a DELETEINFO row and writes
 * action-log entries, with deeper levels reached by walking the WinForms TreeNode children. The
 * DELETEDTOGLOBAL flag on DELETEINFO separates a user's own bin from the global bin, and the
 * listing queries filter on it. The class has no fields, so each call creates its own helper
 * objects and no state is held between calls.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SolriMex
{
    /// <summary>
    /// To MANAGE RECYLE BIN FUNCTIONS
    /// </summary>
    public class RecycleBin:IxmeRia.Scanning
    {
        /// <summary>
        /// Moves a tree node and its subtree to the bin in this order: insert a DELETEINFO row,
        /// flag the node's own row, flag and log the files directly under it, then walk the child
        /// nodes. It returns false only when the DELETEINFO insert or the node update fails.
        /// UpdateFlag is already true before the file and child steps, so their outcome never
        /// changes the result. DELETEINFO uses CurrentCode and NodeLevel, while every later step
        /// reads the code from treeNode.Name and the level from treeNode.Level.
        /// </summary>
        public bool MoveToRecycleBin(int NodeLevel,long CurrentCode, long UserCode, TreeNode treeNode, string path, string LogInUser)
        {
            Explorer expLogic = new Explorer();
            ActionLog actionLogic = new ActionLog();
            IxmeRia.Explorer expObj = new IxmeRia.Explorer();

            string strDelQry="";

            bool UpdateFlag = false;

            // GetParentType turns the level into a type code that is stored as DELETEDOBJECTTYPE.
            // Only this top node gets a DELETEINFO row; its descendants are marked through DELETED
            // flags alone.
            if (UpdateDeleteInfo(CurrentCode, 0, 0, UserCode, expLogic.GetParentType(NodeLevel)))
            {
                UpdateFlag = true;
                // treeNode.Name must hold the numeric object code, because Convert.ToInt64 throws
                // on non-numeric text.
                if (UpdateAfterDelete(treeNode.Level, Convert.ToInt64(treeNode.Name)))
                {
                    UpdateFlag = true;
                    // HasFiles counts "FILE" rows whose PARENTCODE and PARENTTYPE both match this
                    // node.
                    if (HasFiles(Convert.ToInt64(treeNode.Name), expLogic.GetParentType(treeNode.Level)))
                    {
                        // This update matches on PARENTCODE alone, not on PARENTTYPE, and stamps
                        // each matched file with the deleting user.
                        strDelQry = "UPDATE \"FILE\" SET DELETED = 1, PLACINGUSER = " + UserCode + " WHERE PARENTCODE =" + Convert.ToInt64(treeNode.Name) + "";

                        if (expObj.CommonOperation(Database.Connectionstring,strDelQry))
                        {
                             // Runs after the update and writes one log entry per file row under
                             // this parent code.
                             SetDeletedFilesActionLog(Convert.ToInt64(treeNode.Name), LogInUser,path);

                            // Child nodes are handled only when the file update succeeded. Setting
                            // UpdateFlag here has no effect, because it is already true.
                            if (UpdateChildNodes(treeNode,UserCode))
                                UpdateFlag = true;
                        }
                    }
                    else
                    {
                        if (UpdateChildNodes(treeNode, UserCode))
                            UpdateFlag = true;
                    }
                }
                else
                {
                    // The DELETEINFO row inserted above stays in place; only the returned result
                    // becomes false.
                    UpdateFlag = false;
                }
            }
            
            return UpdateFlag;
        }

        /// <summary>
        /// To make log of deleted files 
        /// </summary>
        /// <param name="ParentCode"></param>
        /// <param name="LogInUser"></param>
        public void SetDeletedFilesActionLog(long ParentCode, string LogInUser,string path)
        {
            // Each file row found produces one AddActionLog call with action "DELETE " and
            // location "RECYCLE BIN". The user code is looked up from the login name once for
            // every row.
            ActionLog actionLogic = new ActionLog();
            Explorer expLogic = new Explorer();
            Users usrLogic = new Users();
            GeneralUtility genLogic = new GeneralUtility();

            IxmeRia.Explorer dbOperation = new IxmeRia.Explorer();


            // Selects every file under the parent code, whatever its PARENTTYPE or DELETED value.
            string sqlQry = "SELECT FILECODE, FILENAME FROM \"FILE\" WHERE PARENTCODE = " + ParentCode + "";

            DataTable dtFiles = dbOperation.LoadNodes(Database.Connectionstring, sqlQry);

            // An empty result writes no log entries.
            for (int i = 0; i < dtFiles.Rows.Count; i++)
            {
                actionLogic.AddActionLog(Convert.ToInt64(dtFiles.Rows[i][0]), usrLogic.GetUserCode(LogInUser), genLogic.GetDateTimeAsString(), "DELETE ", path, expLogic.GetFileName(Convert.ToInt64(dtFiles.Rows[i][0])), "RECYCLE BIN");
            }

        }

        /// <summary>
        /// Derives the table from the node level in two steps: level to type code with
        /// GetParentType, then type code to table name with GetParentName. The key column is the
        /// table name followed by "CODE". For example, type "FLDR" with code 42 gives UPDATE FOLDER
        /// SET DELETED = 1 WHERE FOLDERCODE =42. The result is whatever CommonOperation reports.
        /// </summary>
        public bool UpdateAfterDelete(int NodeLevel,long ObjectCode)
        {
            Explorer expLogic = new Explorer();
            string objectType = expLogic.GetParentType(NodeLevel);
            string objectName = GetParentName(objectType);

            string updQry = "UPDATE "+objectName+" SET DELETED = 1 WHERE "+objectName+"CODE ="+ObjectCode+"";

            IxmeRia.Explorer dbOperation = new IxmeRia.Explorer();

            return (dbOperation.CommonOperation(Database.Connectionstring, updQry));
        }

        /// <summary>
        /// Recursively update child nodes 
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="UserCode"></param>
        /// <returns></returns>
        public bool UpdateChildNodes(TreeNode treeNode, long UserCode)
        {
            // Walks the direct children depth-first. Each child whose own row is flagged has its
            // files flagged, and the walk recurses when HasChild reports more than zero children.
            // The result reflects only the last file update made at this level. Results of the
            // recursive calls are ignored, and a level where no child had files returns false.
            bool UpdateFlag = false;
            string delQry;

            IxmeRia.Explorer dbOperation = new IxmeRia.Explorer();

            Explorer expLogic = new Explorer();


            // TreeNode.Nodes holds only the nodes currently loaded in the control, so the walk
            // covers exactly those.
            foreach (TreeNode tNode in treeNode.Nodes)
            {
                // A child whose update fails is skipped together with its whole subtree.
                if (UpdateAfterDelete(tNode.Level, Convert.ToInt64(tNode.Name)))
                {
        
                    // Child node is a folder and has a child node/s which is a file 
                    if (HasFiles(Convert.ToInt64(tNode.Name), expLogic.GetParentType(tNode.Level)))
                    {
                        delQry = "UPDATE \"FILE\" SET DELETED = 1, PLACINGUSER = " + UserCode + " WHERE PARENTCODE =" + Convert.ToInt64(tNode.Name) + "";

                        // Overwritten on every child that has files, so an earlier failure can be
                        // replaced by a later success.
                        UpdateFlag = dbOperation.CommonOperation(Database.Connectionstring, delQry);
                    }

                    // Child node is a folder and ha a child node/s which is a folder
                     if (expLogic.HasChild(Convert.ToInt64(tNode.Name), tNode.Level) > 0)
                        UpdateChildNodes(tNode, UserCode);


                 
                }
            }

            return UpdateFlag;
        }

        /// <summary>
        /// Loead fils for Recycle Bin 
        /// </summary>
        /// <returns></returns>
        public DataTable LoadFilesForRecycle(long PlacingUser)
        {
            // Lists files whose PLACINGUSER is this user, with parent types CMN and WF left out.
            // Files that this same user already sent to the global bin (DELETEDTOGLOBAL = 1 with a
            // matching USERCODE) are also excluded. Restoring sets PLACINGUSER to 0, which is what
            // removes a file from this list. Only files that also have a FILEMASTER row appear.
            string SelQry = "SELECT \"FILE\".FILECODE, \"FILE\".FILENAME FROM \"FILE\", FILEMASTER " + 
                "WHERE \"FILE\".FILECODE = FILEMASTER.FILECODE AND (PARENTTYPE!='CMN' AND PARENTTYPE != 'WF') AND " +
                "\"FILE\".PLACINGUSER= " + PlacingUser +" " +
                "AND \"FILE\".FILECODE NOT IN " +
                "(SELECT DELETEDOBJECTCODE  " +
                "FROM DELETEINFO " +
                "WHERE DELETEDTOGLOBAL = 1 " +
                "AND \"FILE\".PLACINGUSER = DELETEINFO.USERCODE)";

            IxmeRia.Explorer dbOperation = new IxmeRia.Explorer();

            // Columns come back as FILECODE, then FILENAME.
            return ( dbOperation.LoadNodes(Database.Connectionstring, SelQry));
        }

        /// <summary>
        /// Loead fils for Recycle Bin for detailed View
        /// </summary>
        /// <returns></returns>
        public int DeletedFilesForDetailsView(long PlacingUser,ListView listViewControl)
        {
            // Uses the same filter as LoadFilesForRecycle but adds the creation and last
            // modification dates, and fills the ListView with one item per row. Each item's Name
            // is the file code and its Text is the file name, followed by two date subitems. The
            // method returns the row count, or 0 when any exception is thrown.
            DataTable filesForDetailView = new DataTable();

            int recordCount = 0;
           

            try
            {
                string SelQry = "SELECT \"FILE\".FILECODE, \"FILE\".FILENAME, \"FILE\".FILECREATIONDATE, FM.LAST_MODIFICATIONDATE FROM \"FILE\", FILEMASTER FM " +
                    " WHERE \"FILE\".FILECODE = FM.FILECODE AND (PARENTTYPE!='CMN' AND PARENTTYPE != 'WF') AND " +
                    "\"FILE\".PLACINGUSER= " + PlacingUser + " " +
                    "AND \"FILE\".FILECODE NOT IN " +
                    "(SELECT DELETEDOBJECTCODE  " +
                    "FROM DELETEINFO " +
                      "WHERE DELETEDTOGLOBAL = 1 " +
                    "AND \"FILE\".PLACINGUSER = DELETEINFO.USERCODE)";

                IxmeRia.Explorer dbOperation = new IxmeRia.Explorer();

                filesForDetailView = dbOperation.LoadNodes(Database.Connectionstring, SelQry);

                if (filesForDetailView.Rows.Count > 0)
                {
                    recordCount = filesForDetailView.Rows.Count;
                    // The list is cleared only when rows exist, so an empty result leaves the
                    // earlier items shown.
                    listViewControl.Items.Clear();


                    for (int i = 0; i < filesForDetailView.Rows.Count; i++)
                    {
                        ListViewItem lvItem = new ListViewItem();

                        lvItem.Name = filesForDetailView.Rows[i][0].ToString();
                        lvItem.Text = filesForDetailView.Rows[i][1].ToString();
                        lvItem.SubItems.Add(filesForDetailView.Rows[i][2].ToString());
                        lvItem.SubItems.Add(filesForDetailView.Rows[i][3].ToString());
                        listViewControl.Items.Add(lvItem);
                    }
                }

            }
            catch
            {
                // An exception during filling still returns 0, and the items added before it stay
                // in the list.
                recordCount = 0;
            }


            return recordCount;
        }

        /// <summary>
        /// To check has child node is parent node has any files 
        /// </summary>
        /// <param name="ParentCode"></param>
        /// <param name="ParentType"></param>
        /// <returns></returns>
        public bool HasFiles(long ParentCode, string ParentType)
        {
            // Returns true when the COUNT(*) text differs from "0". For example, a count of "3"
            // gives true.
            bool res = false;

            DataTable dtTable = new DataTable();

            string SqlQry = "SELECT COUNT(*) FROM \"FILE\" WHERE PARENTCODE = " + ParentCode+ " AND PARENTTYPE ='"+EscapeSql(ParentType)+"'";


            IxmeRia.Explorer exp = new IxmeRia.Explorer();

            dtTable = exp.LoadNodes(Database.Connectionstring, SqlQry);

            // COUNT(*) always yields exactly one row, so index [0][0] is present when the query
            // succeeds.
            if (dtTable.Rows[0][0].ToString() != "0")
                res = true;
            else 
                res = false;

            return res;
        }


        /// <summary>
        /// To  send files to recycle bin 
        /// </summary>
        /// <param name="FileCode"></param>
        /// <returns></returns>
        public bool FilesToRecycleBin(long FileCode,long UserCode,string path)
        {
            // Sends one file to the user's bin in this order: flag the "FILE" row, write the
            // action log, then insert a DELETEINFO row of type "FILE" with DELETEDTOGLOBAL 0 and
            // SCANNED 0. If the first update fails, nothing else runs and the result is false.
            // Otherwise the result is that of the DELETEINFO insert.
            bool UpdateFlag = false;

            IxmeRia.Explorer dbOperation = new IxmeRia.Explorer();

            string updQry = "UPDATE \"FILE\" SET DELETED = 1, PLACINGUSER = " + UserCode + " WHERE FILECODE =" + FileCode + "";

            if (dbOperation.CommonOperation(Database.Connectionstring, updQry))
            {
                ActionLog actLogic = new ActionLog();
                GeneralUtility genLogic = new GeneralUtility();
                Explorer expLogic = new Explorer();

                // Here the file name comes before path in the AddActionLog argument list.
                actLogic.AddActionLog(FileCode, UserCode, genLogic.GetDateTimeAsString(), "DELETE ", expLogic.GetFileName(FileCode), path, "RECYCLE BIN");

                UpdateFlag = UpdateDeleteInfo(FileCode, 0, 0, UserCode, "FILE");
            }

            return UpdateFlag;

        }


        /// <summary>
        /// To store deleted files in DELETEINFO table
        /// </summary>
        /// <param name="DeletedObjCode"></param>
        /// <param name="ToGlobalRecycle"></param>
        /// <param name="Scanned"></param>
        /// <param name="UserCode"></param>
        /// <returns></returns>
        public bool UpdateDeleteInfo(long DeletedObjCode, int ToGlobalRecycle, int Scanned,long UserCode,string DeletedObjectType)
        {
             // Every call inserts a new row, so deleting the same object twice leaves two
             // DELETEINFO rows for it. The numeric values are concatenated directly, and the type
             // text goes through EscapeSql.
             string strDelQry = null;

             strDelQry = "INSERT INTO DELETEINFO (DELETEDOBJECTCODE, DELETEDTOGLOBAL, SCANNED, USERCODE, DELETEDOBJECTTYPE) VALUES ("+ DeletedObjCode + ", "+ ToGlobalRecycle + ", " + Scanned +", "+UserCode+", '"+EscapeSql(DeletedObjectType)+"')";

             IxmeRia.Explorer dbOperation = new IxmeRia.Explorer();

             return (dbOperation.CommonOperation(Database.Connectionstring, strDelQry));
        }

        /// <summary>
        /// To update when file is dtermined 
        /// </summary>
        /// <param name="DeletedObjCode"></param>
        /// <returns></returns>
        public bool UpdateDeleteInfo(long DeletedObjCode)
        {
            // Flips every DELETEINFO row with this code to the global bin, whatever the user.
            string sqlQry = "UPDATE DELETEINFO SET DELETEDTOGLOBAL = 1 WHERE DELETEDOBJECTCODE =" + DeletedObjCode+"";

            IxmeRia.Explorer dbOperation = new IxmeRia.Explorer();

            return (dbOperation.CommonOperation(Database.Connectionstring, sqlQry));
        }

        /// <summary>
        /// To check whether the file has been deleted to Global Recy le bin
        /// </summary>
        /// <param name="FileCode"></param>
        /// <returns></returns>
        public bool isFileinGlobalRecycleBin(long FileCode)
        {
            // Returns true when any DELETEINFO row for the code has DELETEDTOGLOBAL = 1. A null
            // table throws on dt.Rows and is caught, which gives false.
            bool flag = false;
            Scanning scaning = new Scanning();

            string sqlSel = "SELECT DELETEDOBJECTCODE FROM DELETEINFO WHERE DELETEDOBJECTCODE = " + FileCode + " AND DELETEDTOGLOBAL = 1";

            DataTable dt = scaning.LoadFiles(Database.Connectionstring, sqlSel);
            try
            {
                if (dt.Rows.Count > 0)
                    flag = true;
                else
                    flag = false;
            }
            catch
            {
                flag = false;
            }

            return flag;
        }
        /// <summary>
        /// Restore file in FILE table
        /// </summary>
        /// <param name="FileCode"></param>
        public bool UpdateFiles(long FileCode)
        {
            // Restores a file by clearing DELETED and resetting PLACINGUSER to 0. It uses the
            // CommonOperation inherited from IxmeRia.Scanning.
            string sqlQry = "UPDATE \"FILE\" SET DELETED = 0, PLACINGUSER = 0 WHERE FILECODE = " + FileCode + "";

            return (CommonOperation(Database.Connectionstring, sqlQry));
        }

        /// <summary>
        /// Remove the effect in Deleteinfo Table
        /// </summary>
        /// <param name="DeletedObjectCode"></param>
        /// <returns></returns>
        public bool RemoveEffect(long DeletedObjectCode)
        {
            // Removes every DELETEINFO row for the code, whatever its flags or user.
            string sqlQry = "DELETE FROM DELETEINFO WHERE DELETEDOBJECTCODE =" + DeletedObjectCode + "";

            IxmeRia.Explorer dbOperation = new IxmeRia.Explorer();

            return (dbOperation.CommonOperation(Database.Connectionstring, sqlQry));
        }


        /// <summary>
        /// List file deleted in recycle bin
        /// </summary>
        /// <param name="ParenType"></param>
        /// <param name="UserCode"></param>
        /// <returns></returns>
        public DataTable SelectFromDatabaseInRecycleBin(string ParenType, long UserCode)
        {
            // Lists one user's local-bin files: there must be a DELETEINFO row for that user that
            // is not global, and the file's PARENTTYPE must equal the given type. Files without a
            // FILEMASTER row are left out by the join.
            string selQry = "SELECT \"FILE\".FILECODE,\"FILE\".FILENAME FROM \"FILE\",DELETEINFO,FILEMASTER WHERE \"FILE\".FILECODE = FILEMASTER.FILECODE AND DELETEINFO.DELETEDOBJECTCODE = \"FILE\".FILECODE AND DELETEINFO.DELETEDTOGLOBAL != 1 AND \"FILE\".PARENTTYPE = '"+EscapeSql(ParenType)+"' AND DELETEINFO.USERCODE="+UserCode+"";

            IxmeRia.Scanning dbOperation = new IxmeRia.Scanning();

            return (dbOperation.LoadFiles(Database.Connectionstring, selQry));
        }

        /// <summary>
        /// Delete from Deleteinfo table
        /// </summary>
        /// <param name="FileCode"></param>
        /// <param name="ToGlobalRecycle"></param>
        public bool DeleteFromRecycleBin(long FileCode,int ToGlobalRecycle)
        {
            // Only sets DELETEDTOGLOBAL to the given value on every row for the code; no row is
            // removed. Passing 1 moves the file to the global bin.
            string updQry = "UPDATE DELETEINFO SET DELETEDTOGLOBAL = "+ToGlobalRecycle+" WHERE DELETEDOBJECTCODE = "+FileCode+"";

            IxmeRia.Scanning dbOperation = new IxmeRia.Scanning();

            return (dbOperation.CommonOperation(Database.Connectionstring, updQry));

        }

        /// <summary>
        /// To remove a file from cold storage and send it to recycle bin
        /// </summary>
        /// <param name="FileCode"></param>
        /// <param name="UserCode"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool DeleteFromColdStorage(long FileCode, long UserCode, string path)
        {
            // First removes the COLDSTORAGE row, then flags the file deleted, clears TOCOLDSTORAGE
            // and records the user. The log entry is written only when both statements succeed. No
            // DELETEINFO row is written here.
            bool UpdateFlag = false;

            string sqlQry = "DELETE FROM COLDSTORAGE WHERE FILECODE = " + FileCode + "";

            IxmeRia.Explorer dbOperation = new IxmeRia.Explorer();

            if (dbOperation.CommonOperation(Database.Connectionstring, sqlQry))
            {
                sqlQry = "UPDATE \"FILE\" SET DELETED = 1, TOCOLDSTORAGE = 0, PLACINGUSER = " + UserCode + " WHERE FILECODE =" + FileCode + "";

                if (dbOperation.CommonOperation(Database.Connectionstring, sqlQry))
                {
                    UpdateFlag = true;

                    ActionLog actLogic = new ActionLog();
                    GeneralUtility genLogic = new GeneralUtility();
                    Explorer expLogic = new Explorer();

                    actLogic.AddActionLog(FileCode, UserCode, genLogic.GetDateTimeAsString(), "DELETE ", expLogic.GetFileName(FileCode), path, "RECYCLE BIN");
                }
            }

            return UpdateFlag;
        }

        /// <summary>
        /// To delete a file permanently from global recycle bin
        /// </summary>
        /// <param name="FileCode"></param>
        /// <returns></returns>
        public bool DeleteFromGlobalRecycleBin(long FileCode)
        {
            // Removes the "FILE" row only; DELETEINFO and FILEMASTER rows for the code are not
            // touched here.
            string delQry = "DELETE FROM \"FILE\" WHERE FILECODE = " + FileCode + "";

            return (CommonOperation(Database.Connectionstring, delQry));
        }

        /// <summary>
        /// To delete from Deleteinfo table means restore from recycle bin
        /// </summary>
        /// <param name="FileCode"></param>
        /// <param name="ToGlobalRecycle"></param>
        /// <param name="Scanned"></param>
        /// <returns></returns>
        public bool RestoreFromRecycleBin(long FileCode,int ToGlobalRecycle, int Scanned)
        {
            // Deletes the DELETEINFO row only when both flags match. For example, (code, 1, 0)
            // removes only a global row that is not scanned.
            DataTable dtable = new DataTable();

            string delQry = "DELETE FROM DELETEINFO WHERE DELETEDOBJECTCODE = " + FileCode + " AND DELETEDTOGLOBAL = " + ToGlobalRecycle + " AND DELETEINFO.SCANNED = " + Scanned + "";

            return (CommonOperation(Database.Connectionstring, delQry));

        }

        /// <summary>
        /// To modify database when files are moved from global recycle bin
        /// </summary>
        /// <param name="FileCode"></param>
        public void RestoreFromGlobalRecycleBin(string FileCode)
        {
            // Runs two steps in order, first removing the global DELETEINFO row and then clearing
            // the "FILE" flags. Both results are ignored, and FileCode must parse as a number.
            RestoreFromRecycleBin(Convert.ToInt64(FileCode), 1, 0);
            UpdateFiles(Convert.ToInt64(FileCode));
        }

        /// <summary>
        /// To determine parent and get its corresponding parent table
        /// </summary>
        /// <param name="ParentType"></param>
        /// <returns></returns>
        public string GetParentName(string ParentType)
        {
            // Matching is exact and case-sensitive. Any other code, such as CMN or WF, yields the
            // empty string.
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

        /// <summary>
        /// To find the topmost file in the Tree which is deleted 
        /// before moving it from global recycle bin
        /// </summary>
        /// <param name="FileCode"></param>
        /// <returns></returns>
        public long IsParentInRecycleBin(long FileCode)
        {
            // Climbs from a file toward the top of the tree and returns the first ancestor code
            // that has a DELETEINFO row, or 0 when none is found. The path taken depends on the
            // file's PARENTTYPE. Types other than CB, CMN, DR, BNDR and FLDR fall through to 0.
            // Any missing row throws on Rows[0] and is caught, which also returns 0.
            Scanning scaning = new Scanning();
            long ParentCode = 0;

            try
            {
                //Get Parentcode and Parenttype
                DataTable dtQery = new DataTable();
                string sqlQry = "SELECT PARENTCODE,PARENTTYPE FROM \"FILE\" WHERE FILECODE=" + FileCode + "";
                dtQery = scaning.LoadFiles(Database.Connectionstring, sqlQry);


                //Checking cabinet is deleted or not
                if (dtQery.Rows[0][1].ToString() == "CB")
                {
                    ParentCode = 0;
                    return ParentCode;
                }

                // Checking company is deleted or not
                if (dtQery.Rows[0][1].ToString() == "CMN")
                {
                    ParentCode = 0;
                    return ParentCode;
                }

                // If File is in cabinet 
                if (dtQery.Rows[0][1].ToString() == "DR")
                {
                    // For a drawer parent, only the drawer itself is checked.
                    if (CheckDeletedObjectinRecycleBin(Convert.ToInt64(dtQery.Rows[0][0])))
                    {
                        ParentCode = Convert.ToInt64(dtQery.Rows[0][0]);
                        return ParentCode;
                    }
                    else
                    {
                        ParentCode = 0;
                        return ParentCode;
                    }
                }

                //If File is in binder
                if (dtQery.Rows[0][1].ToString() == "BNDR")
                {
                    if (CheckDeletedObjectinRecycleBin(Convert.ToInt64(dtQery.Rows[0][0])))
                        return Convert.ToInt64(dtQery.Rows[0][0]);

                    // Binder parent not in the bin: the binder's own PARENTCODE is read and
                    // checked next.
                    string strSQrey = "SELECT PARENTCODE FROM BINDER WHERE BINDERCODE=" + Convert.ToInt64(dtQery.Rows[0][0])+"";

                    DataTable dtTemp = scaning.LoadFiles(Database.Connectionstring, strSQrey);
                    if (CheckDeletedObjectinRecycleBin(Convert.ToInt64(dtTemp.Rows[0][0])))
                    {
                        ParentCode = Convert.ToInt64(dtTemp.Rows[0][0]);
                        return ParentCode;
                    }
                    else
                    {
                        ParentCode = 0;
                        return ParentCode;
                    }

                    

                }


                //If file is in subfolder
                if (dtQery.Rows[0][1].ToString()=="FLDR")
                {
                    if (CheckDeletedObjectinRecycleBin(Convert.ToInt64(dtQery.Rows[0][0])))
                    {
                        ParentCode = Convert.ToInt64(dtQery.Rows[0][0]);
                        return ParentCode;
                    }
                    else
                    {
                        DataTable dtSubFolder = new DataTable();
                        long subFolderCode = Convert.ToInt64(dtQery.Rows[0][0]);

                        // Each pass reads the current folder's parent, returns it if it is in the
                        // bin, and keeps climbing while that parent is another folder. Trace: file
                        // in folder 7, folder 7 under folder 5, folder 5 under binder 3. Pass one
                        // checks 5 and moves to it. Pass two checks 3, sees type BNDR and breaks
                        // with 3 as the last parent reached.
                        while (true)
                        {
                            string strQryy = "SELECT PARENTCODE,PARENTTYPE FROM FOLDER WHERE FOLDERCODE = " + subFolderCode +"";

                            dtSubFolder = scaning.LoadFiles(Database.Connectionstring, strQryy);

                            if (CheckDeletedObjectinRecycleBin(Convert.ToInt64(dtSubFolder.Rows[0][0])))
                            {
                                ParentCode = Convert.ToInt64(dtSubFolder.Rows[0][0]);
                                return ParentCode;
                            }

                            if (dtSubFolder.Rows[0][1].ToString() != "FLDR")
                            {
                                break;
                            }
                            else
                            {
                                subFolderCode = Convert.ToInt64(dtSubFolder.Rows[0][0]);
                            }

                        }

                        if (CheckDeletedObjectinRecycleBin(Convert.ToInt64(dtSubFolder.Rows[0][0])))
                        {
                            ParentCode = Convert.ToInt64(dtSubFolder.Rows[0][0]);
                            return ParentCode;
                        }

                        //Getting the binder from the last folder
                        string strSQrey = "SELECT PARENTCODE FROM BINDER WHERE BINDERCODE=" + Convert.ToInt64(dtSubFolder.Rows[0][0]) + "";
                        // The last parent reached is looked up as a BINDER code, and the
                        // PARENTCODE found there is checked. An empty result throws and the catch
                        // returns 0.
                        DataTable dtTemp = scaning.LoadFiles(Database.Connectionstring, strSQrey);
                        if (CheckDeletedObjectinRecycleBin(Convert.ToInt64(dtTemp.Rows[0][0])))
                        {
                            ParentCode = Convert.ToInt64(dtTemp.Rows[0][0]);
                            return ParentCode;
                        }
                        else
                        {
                            ParentCode = 0;
                            return ParentCode;
                        }
                       
                    }

                }
            }
            catch
            {
                ParentCode = 0;
            }

            return ParentCode;
        }

        /// <summary>
        /// To check whether the deleted object is in recycle bin
        /// </summary>
        /// <param name="ObjectCode"></param>
        /// <returns></returns>
        public bool CheckDeletedObjectinRecycleBin(long ObjectCode)
        {
            // Matches any DELETEINFO row with this code, in the local or global bin, for any user
            // and any object type.
            bool res = false;
            Scanning scaning = new Scanning();

            string sqlQry = "SELECT DELETEDOBJECTCODE FROM DELETEINFO WHERE DELETEDOBJECTCODE=" + ObjectCode+"";

            DataTable dt = scaning.LoadFiles(Database.Connectionstring, sqlQry);

            if (dt.Rows.Count > 0) 
                res = true; 
            else
                res = false;

            return res;
        }

        
        public string GetDeletedObjectType(long DeletedObjectCode)
        {
            // Returns the type from the first DELETEINFO row for the code, or "" when no row
            // exists, because the index exception is caught.
            string ObjectType="";

            try
            {
                string sqlQry = "SELECT DELETEDOBJECTTYPE FROM DELETEINFO WHERE DELETEDOBJECTCODE = " + DeletedObjectCode+"";

                IxmeRia.Scanning dbOperation = new IxmeRia.Scanning();

                DataTable dtTemp = dbOperation.LoadFiles(Database.Connectionstring, sqlQry);

               ObjectType = dtTemp.Rows[0][0].ToString();

            }
            catch
            {
                ObjectType = "";
            }

            return ObjectType;

        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value fits inside a quoted SQL literal, for example
            // it's becomes it''s. A null value stays null, which adds nothing when concatenated.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
