/*
 * Reads and changes a storage hierarchy of cabinets, drawers, binders, folders and files kept in
 * database tables, and fills Windows Forms list views from it. Queries are SQL strings built by
 * concatenation, with text values passed through SqlText, then run by the inherited LoadNodes for
 * reads or CommonOperation for writes. Location methods walk PARENTCODE and PARENTTYPE links
 * upward, collect names leaf-first in the shared sTempLocation, reverse them and join them into
 * sOriginalLocation, so each clears both fields first. Drop methods convert one level into another
 * by deleting a row, inserting its replacement, re-parenting files and child folders, and removing
 * rules and custom values stored under the old tree paths.
 */
using System;
using System.Windows.Forms ;
using System.Data;
using IxmeRia;

namespace SolriMex
{
    /// <summary>
    /// Every method here reaches the database through members inherited from IxmeRia.Explorer
    /// (LoadNodes, CommonOperation, SaveUpdateFile) with Database.Connectionstring. An instance
    /// keeps location state between calls, so two path builds running on the same instance at the
    /// same time would mix their segments.
    /// </summary>
    public class Explorer : IxmeRia.Explorer
    {
        /// <summary>
        /// Holds the path being assembled by GetPresentLocation, GetOriginalLocation,
        /// GetSesingStoringLocation and GetFolderTypeLocation. GetFolderTypeLocation writes its
        /// result here instead of handing it to its caller, so those callers read this field after
        /// calling it.
        /// </summary>
        private string sOriginalLocation = "";
        /// <summary>
        /// Holds path segments, each ending in a backslash, added from the innermost container
        /// outward (folder, binder, drawer, cabinet). The list is reversed before joining so that
        /// the cabinet comes first.
        /// </summary>
        private System.Collections.ArrayList sTempLocation = new System.Collections.ArrayList();
        /// <summary>
        /// These shared helpers serve the add and rename methods: actionLog records the event,
        /// users turns a login name into the user code each entry needs, and generalUtility
        /// supplies the timestamp string.
        /// </summary>
        private ActionLog actionLog = new ActionLog();
        private Users users = new Users();
        private GeneralUtility generalUtility = new GeneralUtility();

        /// <summary>
        /// Doubles each apostrophe so the value can sit inside a single-quoted SQL literal; for
        /// example, O'Neil becomes O''Neil. A null stays null, and string concatenation then
        /// inserts nothing, which gives the empty literal ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region [ get method ]

        public DataTable LoadCabinet()
        {
            DataTable dt = new DataTable();

            try
            {
                // Returns every CABINET row with all of its columns, with no deleted or
                // cold-storage filter, unlike the lower levels. Any exception yields null rather
                // than an empty table, so callers have to test for null.
                string sQuery = "SELECT * from CABINET";
                dt = LoadNodes(Database.Connectionstring, sQuery);
            }
            catch
            {
                dt = null;
            }

            return dt;
        }

        public DataTable LoadDrawer(long CabinetCode)
        {
            // Lists the drawers under one cabinet, sorted by name. It leaves out rows flagged as
            // deleted or in cold storage, and any drawer whose code appears in DELETEINFO. There
            // is no try block here, so a query failure reaches the caller instead of turning into
            // null as it does in LoadBinder and LoadFolder.
            string sQuery = "SELECT DRAWERCODE, DRAWERNAME FROM DRAWER WHERE PARENTCODE = " + CabinetCode
            + " AND (DELETED = 0 AND TOCOLDSTORAGE = 0) AND DRAWERCODE NOT IN (SELECT DELETEINFO.DELETEDOBJECTCODE FROM DELETEINFO) ORDER BY DRAWERNAME";

            return LoadNodes(Database.Connectionstring, sQuery);
        }

        public DataTable LoadBinder(long DrawerCode)
        {
            DataTable dt = new DataTable();

            try
            {
                // Uses the same filtering and ordering as LoadDrawer, one level down: binders
                // whose PARENTCODE is the drawer code. Exceptions are swallowed and null is
                // returned.
                string sQuery = "SELECT BINDERCODE, BINDERNAME FROM BINDER WHERE PARENTCODE = " + DrawerCode +
                    " AND (DELETED = 0 AND TOCOLDSTORAGE = 0) AND BINDERCODE NOT IN (SELECT DELETEINFO.DELETEDOBJECTCODE FROM DELETEINFO) ORDER BY BINDERNAME";
                dt = LoadNodes(Database.Connectionstring, sQuery);
            }
            catch
            {
                dt = null;
            }

            return dt;
        }

        public DataTable LoadFolder(long BinderCode)
        {
            DataTable dt = new DataTable();

            try
            {
                // Only PARENTCODE is matched, not PARENTTYPE. UpdateDroppedFolder,
                // UpdateDroppedBinder and UpdateDroppedDrawer also call this method with the code
                // of a newly created binder or folder to find the folders they just moved.
                string sQuery = "SELECT FOLDERCODE, FOLDERNAME FROM FOLDER WHERE PARENTCODE = " + BinderCode +
                    " AND (DELETED = 0 AND TOCOLDSTORAGE = 0) AND FOLDERCODE NOT IN (SELECT DELETEINFO.DELETEDOBJECTCODE FROM DELETEINFO) ORDER BY FOLDERNAME";
                dt = LoadNodes(Database.Connectionstring, sQuery);
            }
            catch
            {
                dt = null;
            }

            return dt;
        }

        ///<summary>
        ///Gets the File codes with the Specified Parent code and ParentType
        ///If any error occurs during get method, null value is returned
        ///</summary>              
        public DataTable LoadFiles(long ParentCode, string ParentType)
        {
            DataTable dt = new DataTable();

            try
            {
                // The inner join with FILEMASTER lists a FILE row only once its content row
                // exists, and StoreFileContent is what writes that row. Files are matched on both
                // parent code and parent type. Any exception returns null.
                string sQuery = "SELECT F.FILECODE, F.FILENAME FROM \"FILE\" F, FILEMASTER FM WHERE F.FILECODE = FM.FILECODE AND PARENTCODE = " + ParentCode + " AND PARENTTYPE = '" + SqlText(ParentType) + "' AND (DELETED = 0 AND TOCOLDSTORAGE = 0) ";
                dt = LoadNodes(Database.Connectionstring, sQuery);
            }
            catch
            {
                dt = null;
            }

            return dt;
        }

        /// <summary>
        /// Loads document names to the list view
        /// </summary>
        /// <param name="lvDocumentList">ListView to load</param>
        /// <returns>Number of documents</returns>
        public int LoadFiles(ListView lvDocumentList, string LogInUser)
        {
            // bmked records whether one of the three status colours was applied to the current
            // item. When none was, the item is painted black at the end of the loop.
            bool bmked = false;

            Explorer oExplorer = new Explorer();
            Password passwordObj = new Password();
            UserInbox uibObj = new UserInbox();
            Users userObj = new Users();
            Tree treeObj = new Tree();

            int iFileCount = 0;

            string strQuery = "";

            try
            {
                // The exact login string "ADMINISTRATOR" sees every personal file (PERSONALTO not
                // 0). Any other login sees only the files whose PERSONALTO equals its own user
                // code. The list is not cleared first, so rows are appended to whatever it already
                // holds.
                if (LogInUser == "ADMINISTRATOR")
                {
                    strQuery = "SELECT F.FILECODE, F.FILENAME FROM \"FILE\" F, FILEMASTER FM WHERE F.FILECODE = FM.FILECODE AND (F.DELETED = 0 AND F.TOCOLDSTORAGE = 0) AND F.PERSONALTO != 0";
                }
                else
                {
                    strQuery = "SELECT F.FILECODE, F.FILENAME FROM \"FILE\" F, FILEMASTER FM WHERE F.FILECODE = FM.FILECODE AND F.PERSONALTO = " + userObj.GetUserCode(LogInUser) + " AND (F.DELETED = 0 AND F.TOCOLDSTORAGE = 0)";
                }


                DataTable dtDocument = new DataTable();
                dtDocument = oExplorer.LoadNodes(Database.Connectionstring, strQuery);
                // The count is taken before the loop. If a later row throws, the catch resets the
                // count to 0, but the items already added stay in the list.
                iFileCount = dtDocument.Rows.Count;
                for (int i = 0; i < dtDocument.Rows.Count; i++)
                {
                    bmked = false;
                    // The item key is the file code and the image index is 4. The Items[key]
                    // lookups below depend on this key to find the item just added.
                    lvDocumentList.Items.Add(dtDocument.Rows[i][0].ToString(), dtDocument.Rows[i][1].ToString(), 4);
                    // Status colours are checked in priority order: a checked-out file is blue;
                    // otherwise a password-protected file that is not restricted is green;
                    // otherwise a restricted file is red. So a file that is both checked out and
                    // restricted shows blue. Each coloured item is also passed to
                    // Tree.SetColorCode with true.
                    if (uibObj.IsCheckedOutFile(Convert.ToInt64(dtDocument.Rows[i][0])))
                    {
                        bmked = true;
                        lvDocumentList.Items[dtDocument.Rows[i][0].ToString()].ForeColor = System.Drawing.Color.Blue;
                        treeObj.SetColorCode(bmked, lvDocumentList, dtDocument.Rows[i][0].ToString());
                    }
                    else
                    {
                        if (passwordObj.IsPasswordProtected(Convert.ToInt64(dtDocument.Rows[i][0])) && !passwordObj.IsRestriced(-1, Convert.ToInt64(dtDocument.Rows[i][0])))
                        {
                            bmked = true;
                            lvDocumentList.Items[dtDocument.Rows[i][0].ToString()].ForeColor = System.Drawing.Color.Green;
                            treeObj.SetColorCode(bmked, lvDocumentList, dtDocument.Rows[i][0].ToString());
                        }
                        else
                        {
                            if (passwordObj.IsRestriced(-1, Convert.ToInt64(dtDocument.Rows[i][0])))
                            {
                                bmked = true;
                                lvDocumentList.Items[dtDocument.Rows[i][0].ToString()].ForeColor = System.Drawing.Color.Red;
                                treeObj.SetColorCode(bmked, lvDocumentList, dtDocument.Rows[i][0].ToString());
                            }
                        }
                    }
                    // When no status applied, the item is black and SetColorCode receives false.
                    if (!bmked)
                    {
                        lvDocumentList.Items[dtDocument.Rows[i][0].ToString()].ForeColor = System.Drawing.Color.Black;
                        treeObj.SetColorCode(bmked, lvDocumentList, dtDocument.Rows[i][0].ToString());
                    }
                }

            }
            catch
            {
                iFileCount = 0;
            }
            return iFileCount;
        }

        /// <summary>
        /// Loads the detailed view of the files
        /// </summary>
        /// <param name="ParentCode">Parent Code</param>
        /// <param name="ParentType">Parent Type</param>
        /// <returns>Number of records</returns>
        public int FilesForDetailsView(long ParentCode, string ParentType, ListView listViewControl)
        {
            DataTable dtFiles = new DataTable();
            int iFileCount = 0;
            try
            {
                // Each item is keyed by file code, shows the name as its text, and carries the
                // creation date and last modification date as subitems. The FILEMASTER join and
                // the match on parent code plus parent type are the same as in LoadFiles(long,
                // string).
                string sQuery = "SELECT F.FILECODE, F.FILENAME, F.FILECREATIONDATE, FM.LAST_MODIFICATIONDATE FROM \"FILE\" F, " +
                                "FILEMASTER FM WHERE F.FILECODE = FM.FILECODE AND F.PARENTCODE =" +
                                ParentCode + " AND F.PARENTTYPE = '" + SqlText(ParentType) + "' AND (F.DELETED = 0 AND F.TOCOLDSTORAGE = 0)";
                dtFiles = LoadNodes(Database.Connectionstring, sQuery);
                // The list is cleared only when rows were found. With zero rows the current items
                // remain and 0 is returned.
                if (dtFiles.Rows.Count > 0)
                {
                    Password passwordObj = new Password();
                    UserInbox uibObj = new UserInbox();
                    iFileCount = dtFiles.Rows.Count;
                    listViewControl.Items.Clear();
                    for (int i = 0; i < dtFiles.Rows.Count; i++)
                    {
                        ListViewItem lvi;
                        lvi = new ListViewItem();
                        lvi.Name = dtFiles.Rows[i][0].ToString();
                        lvi.Text = dtFiles.Rows[i][1].ToString();
                        lvi.SubItems.Add(dtFiles.Rows[i][2].ToString());
                        lvi.SubItems.Add(dtFiles.Rows[i][3].ToString());

                        listViewControl.Items.Add(lvi);
                        // The priority here differs from LoadFiles(ListView, string): restricted
                        // wins (red), then password-protected (green), then checked out (blue). A
                        // file that is both restricted and checked out is red here but blue in
                        // that method. Every marked file also gets the list's font with italic and
                        // underline added, while unmarked files keep the default look.
                        if (passwordObj.IsRestriced(-1, Convert.ToInt64(dtFiles.Rows[i][0])))
                        {
                            lvi.ForeColor = System.Drawing.Color.Red;
                            System.Drawing.Font oFont1 = listViewControl.Font;
                            System.Drawing.Font oFont2 = new System.Drawing.Font(oFont1,

                            System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
                            listViewControl.Items[lvi.Name].Font = oFont2;
                        }
                        else if (passwordObj.IsPasswordProtected(Convert.ToInt64(dtFiles.Rows[i][0])))
                        {
                            lvi.ForeColor = System.Drawing.Color.Green;
                            System.Drawing.Font oFont1 = listViewControl.Font;
                            System.Drawing.Font oFont2 = new System.Drawing.Font(oFont1,

                            System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
                            listViewControl.Items[lvi.Name].Font = oFont2;
                        }
                        else if (uibObj.IsCheckedOutFile(Convert.ToInt64(dtFiles.Rows[i][0])))
                        {
                            lvi.ForeColor = System.Drawing.Color.Blue;
                            System.Drawing.Font oFont1 = listViewControl.Font;
                            System.Drawing.Font oFont2 = new System.Drawing.Font(oFont1,

                            System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
                            listViewControl.Items[lvi.Name].Font = oFont2;
                        }
                    }
                }
            }
            catch
            {
                iFileCount = 0;
            }
            return iFileCount;
        }

        public int FilesForPersonalCabDetailsView(long PlacingUser, ListView listViewControl)
        {
            DataTable dt = new DataTable();
            int iFileCount = 0;
            try
            {
                // The placing user's login name decides the view: "ADMINISTRATOR" gets
                // GetAllPersonalFiles, which adds an owner column, and anyone else gets
                // GetPersonalFilesByUser. Any exception, including one from the name lookup, gives
                // 0.
                string LogInUser = users.GetUserLoginName(PlacingUser);
                if (LogInUser == "ADMINISTRATOR")
                {
                    iFileCount = GetAllPersonalFiles(listViewControl);
                }
                else
                {
                    iFileCount = GetPersonalFilesByUser(PlacingUser, listViewControl);
                }
            }
            catch
            {
                iFileCount = 0;
            }
            return iFileCount;
        }

        public int GetPersonalFilesByUser(long PlacingUser, ListView listViewControl)
        {
            int iFileCount = 0;
            // Lists the personal files of one user, with the same columns as FilesForDetailsView.
            // The query runs before the try block, so a LoadNodes failure propagates to the
            // caller; FilesForPersonalCabDetailsView catches it.
            string strQuery = "SELECT F.FILECODE, F.FILENAME, F.FILECREATIONDATE, FM.LAST_MODIFICATIONDATE FROM \"FILE\" F, FILEMASTER FM WHERE F.FILECODE = FM.FILECODE" +
                    " AND F.PERSONALTO =" + PlacingUser + " AND (F.DELETED = 0 AND F.TOCOLDSTORAGE = 0)";
            DataTable dtFiles = LoadNodes(Database.Connectionstring, strQuery);
            try
            {
                // Clears the list only when rows exist, and uses the same red, green, blue
                // priority and font change as FilesForDetailsView.
                if (dtFiles.Rows.Count > 0)
                {
                    iFileCount = dtFiles.Rows.Count;
                    listViewControl.Items.Clear();
                    Password passwordObj = new Password();
                    UserInbox uibObj = new UserInbox();
                    for (int i = 0; i < dtFiles.Rows.Count; i++)
                    {
                        ListViewItem lvi;
                        lvi = new ListViewItem();
                        lvi.Name = dtFiles.Rows[i][0].ToString();
                        lvi.Text = dtFiles.Rows[i][1].ToString();
                        lvi.SubItems.Add(dtFiles.Rows[i][2].ToString());
                        lvi.SubItems.Add(dtFiles.Rows[i][3].ToString());

                        listViewControl.Items.Add(lvi);
                        if (passwordObj.IsRestriced(-1, Convert.ToInt64(dtFiles.Rows[i][0])))
                        {
                            lvi.ForeColor = System.Drawing.Color.Red;
                            System.Drawing.Font oFont1 = listViewControl.Font;
                            System.Drawing.Font oFont2 = new System.Drawing.Font(oFont1,

                            System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
                            listViewControl.Items[lvi.Name].Font = oFont2;
                        }
                        else if (passwordObj.IsPasswordProtected(Convert.ToInt64(dtFiles.Rows[i][0])))
                        {
                            lvi.ForeColor = System.Drawing.Color.Green;
                            System.Drawing.Font oFont1 = listViewControl.Font;
                            System.Drawing.Font oFont2 = new System.Drawing.Font(oFont1,

                            System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
                            listViewControl.Items[lvi.Name].Font = oFont2;
                        }
                        else if (uibObj.IsCheckedOutFile(Convert.ToInt64(dtFiles.Rows[i][0])))
                        {
                            lvi.ForeColor = System.Drawing.Color.Blue;
                            System.Drawing.Font oFont1 = listViewControl.Font;
                            System.Drawing.Font oFont2 = new System.Drawing.Font(oFont1,

                            System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
                            listViewControl.Items[lvi.Name].Font = oFont2;
                        }
                    }
                }
            }
            catch
            {
                iFileCount = 0;
            }
            return iFileCount;
        }
        public int GetAllPersonalFiles(ListView listViewControl)
        {
            int iFileCount = 0;
            // The join on PERSONALTO = USERCODE keeps only files whose PERSONALTO matches an
            // existing user, which limits the result to owned personal files. The column order
            // differs from the other detail views: the owner's login name is the first subitem,
            // ahead of the two dates, so the list view needs one more column.
            string strQuery = "SELECT \"FILE\".FILECODE, \"FILE\".FILENAME, USERMASTER.USERLOGINNAME, \"FILE\".FILECREATIONDATE, FILEMASTER.LAST_MODIFICATIONDATE" +
                                " FROM \"FILE\", FILEMASTER,USERMASTER WHERE \"FILE\".PERSONALTO = USERMASTER.USERCODE AND \"FILE\".FILECODE = FILEMASTER.FILECODE" +
                                " AND (\"FILE\".DELETED = 0 AND \"FILE\".TOCOLDSTORAGE = 0)";
            // Like GetPersonalFilesByUser, the query runs outside the try block, so its exceptions
            // reach the caller.
            DataTable dtFiles = LoadNodes(Database.Connectionstring, strQuery);
            try
            {
                if (dtFiles.Rows.Count > 0)
                {
                    iFileCount = dtFiles.Rows.Count;
                    listViewControl.Items.Clear();
                    Password passwordObj = new Password();
                    UserInbox uibObj = new UserInbox();
                    for (int i = 0; i < dtFiles.Rows.Count; i++)
                    {
                        ListViewItem lvi;
                        lvi = new ListViewItem();
                        lvi.Name = dtFiles.Rows[i][0].ToString();
                        lvi.Text = dtFiles.Rows[i][1].ToString();
                        lvi.SubItems.Add(dtFiles.Rows[i][2].ToString());
                        lvi.SubItems.Add(dtFiles.Rows[i][3].ToString());
                        lvi.SubItems.Add(dtFiles.Rows[i][4].ToString());

                        listViewControl.Items.Add(lvi);
                        if (passwordObj.IsRestriced(-1, Convert.ToInt64(dtFiles.Rows[i][0])))
                        {
                            lvi.ForeColor = System.Drawing.Color.Red;
                            System.Drawing.Font oFont1 = listViewControl.Font;
                            System.Drawing.Font oFont2 = new System.Drawing.Font(oFont1,

                            System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
                            listViewControl.Items[lvi.Name].Font = oFont2;
                        }
                        else if (passwordObj.IsPasswordProtected(Convert.ToInt64(dtFiles.Rows[i][0])))
                        {
                            lvi.ForeColor = System.Drawing.Color.Green;
                            System.Drawing.Font oFont1 = listViewControl.Font;
                            System.Drawing.Font oFont2 = new System.Drawing.Font(oFont1,

                            System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
                            listViewControl.Items[lvi.Name].Font = oFont2;
                        }
                        else if (uibObj.IsCheckedOutFile(Convert.ToInt64(dtFiles.Rows[i][0])))
                        {
                            lvi.ForeColor = System.Drawing.Color.Blue;
                            System.Drawing.Font oFont1 = listViewControl.Font;
                            System.Drawing.Font oFont2 = new System.Drawing.Font(oFont1,

                            System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
                            listViewControl.Items[lvi.Name].Font = oFont2;
                        }
                    }
                }
            }
            catch
            {
                iFileCount = 0;
            }
            return iFileCount;
        }
        /// <summary>
        /// Gets the Coldstoragte Files In Detailsview
        /// </summary>
        /// <param name="PlacingUser">placing User Code</param>
        /// <param name="listViewControl">ListView</param>
        /// <returns></returns>
        public int FilesForColdStoragteDetailsView(long PlacingUser, ListView listViewControl)
        {
            DataTable dtFiles = new DataTable();
            int iFileCount = 0;
            try
            {
                // Returns the COLDSTORAGE rows placed by the given user whose FILE row has
                // TOCOLDSTORAGE = 1 and a FILEMASTER row. No status colouring or font change is
                // applied to these items.
                string strQuery = "SELECT COLDSTORAGE.FILECODE, \"FILE\".FILENAME, \"FILE\".FILECREATIONDATE, FILEMASTER.LAST_MODIFICATIONDATE FROM " +
                        "COLDSTORAGE, \"FILE\", FILEMASTER WHERE COLDSTORAGE.PLACINGUSER = " + PlacingUser + " AND \"FILE\".TOCOLDSTORAGE = 1 " +
                        "AND COLDSTORAGE.FILECODE = \"FILE\".FILECODE AND \"FILE\".FILECODE = FILEMASTER.FILECODE";
                dtFiles = LoadNodes(Database.Connectionstring, strQuery);
                // As in the other detail views, the list is cleared only when at least one row
                // came back.
                if (dtFiles.Rows.Count > 0)
                {
                    iFileCount = dtFiles.Rows.Count;
                    listViewControl.Items.Clear();
                    for (int i = 0; i < dtFiles.Rows.Count; i++)
                    {
                        ListViewItem lvi;
                        lvi = new ListViewItem();
                        lvi.Name = dtFiles.Rows[i][0].ToString();
                        lvi.Text = dtFiles.Rows[i][1].ToString();
                        lvi.SubItems.Add(dtFiles.Rows[i][2].ToString());
                        lvi.SubItems.Add(dtFiles.Rows[i][3].ToString());

                        listViewControl.Items.Add(lvi);
                    }
                }
            }
            catch
            {
                iFileCount = 0;
            }
            return iFileCount;
        }

        /// <summary>
        /// Gets the File Name
        /// </summary>
        /// <param name="FileCode">File Code</param>
        /// <returns>File Nam</returns>
        public string GetFileName(long FileCode)
        {
            // There is no existence check: if the code matches no row, Rows[0] throws
            // IndexOutOfRangeException. GetPresentLocation and GetOriginalLocation catch it and
            // return an empty location.
            string sQuery = "SELECT FILENAME FROM \"FILE\" WHERE FILECODE =" + FileCode;
            DataTable oTable = LoadNodes(Database.Connectionstring, sQuery);
            return oTable.Rows[0][0].ToString();
        }
        /// <summary>
        /// Gets the present location of the file
        /// </summary>
        /// <param name="FileCode"> File code</param>
        /// <returns > Present Location</returns>
        public string GetPresentLocation(long FileCode)
        {
            // Both shared fields are reset here because the branches below and
            // GetFolderTypeLocation only ever append to them.
            sOriginalLocation = "";
            sTempLocation.Clear();
            try
            {
                string sQuery = "";
                DataTable dtFileInfo = new DataTable();
                // The columns used below are 0 parent code, 1 parent type, 2 cold-storage flag and
                // 3 deleted flag. A missing file throws at Rows[0], and the catch returns "".
                sQuery = "SELECT PARENTCODE,PARENTTYPE,TOCOLDSTORAGE, DELETED FROM \"FILE\" WHERE FILECODE = " + FileCode;
                dtFileInfo = LoadNodes(Database.Connectionstring, sQuery);
                // Cold storage is tested before the deleted flag, so a file with both flags
                // reports COLDSTORAGE\name. These two branches append the file name themselves,
                // because the final append sits inside the else.
                if (Convert.ToInt32(dtFileInfo.Rows[0][2]) == 1)
                {
                    sOriginalLocation = "COLDSTORAGE\\";
                    sOriginalLocation += GetFileName(FileCode);
                }
                else if (Convert.ToInt32(dtFileInfo.Rows[0][3]) == 1)
                {
                    sOriginalLocation = "RECYCLEBIN\\";
                    sOriginalLocation += GetFileName(FileCode);
                }
                else
                {
                    // Parent types handled: FLDR walks the folder chain, BNDR, DR and CB climb a
                    // fixed number of tables, and CMN and WF map to fixed prefixes. Any other type
                    // leaves the prefix empty, so the result is just the file name.
                    if (dtFileInfo.Rows[0][1].ToString() != "FLDR")
                    {
                        if (dtFileInfo.Rows[0][1].ToString() != "CMN" && dtFileInfo.Rows[0][1].ToString() != "WF")
                        {
                            DataTable dtLocationInfo = new DataTable();
                            if (dtFileInfo.Rows[0][1].ToString() == "BNDR")
                            {
                                // A file directly in a binder climbs binder, then drawer, then
                                // cabinet, and each query's PARENTCODE feeds the next one. For
                                // example, binder B1 in drawer D1 in cabinet C1 yields the
                                // segments B1\, D1\ and C1\, which become C1\D1\B1\ after the
                                // reverse.
                                sQuery = "SELECT BINDERNAME, PARENTCODE FROM BINDER WHERE BINDERCODE=" +
                                        Convert.ToInt64(dtFileInfo.Rows[0][0]);
                                dtLocationInfo = LoadNodes(Database.Connectionstring, sQuery);
                                sTempLocation.Add(dtLocationInfo.Rows[0][0].ToString() + "\\");

                                sQuery = "SELECT DRAWERNAME, PARENTCODE FROM DRAWER WHERE DRAWERCODE=" +
                                        Convert.ToInt64(dtLocationInfo.Rows[0][1]);
                                dtLocationInfo = LoadNodes(Database.Connectionstring, sQuery);
                                sTempLocation.Add(dtLocationInfo.Rows[0][0].ToString() + "\\");

                                sQuery = "SELECT CABINETNAME FROM CABINET WHERE CABINETCODE=" +
                                        Convert.ToInt64(dtLocationInfo.Rows[0][1]);
                                dtLocationInfo = LoadNodes(Database.Connectionstring, sQuery);
                                sTempLocation.Add(dtLocationInfo.Rows[0][0].ToString() + "\\");
                            }
                            else if (dtFileInfo.Rows[0][1].ToString() == "DR")
                            {
                                sQuery = "SELECT DRAWERNAME, PARENTCODE FROM DRAWER WHERE DRAWERCODE=" +
                                        Convert.ToInt64(dtFileInfo.Rows[0][0]);
                                dtLocationInfo = LoadNodes(Database.Connectionstring, sQuery);
                                sTempLocation.Add(dtLocationInfo.Rows[0][0].ToString() + "\\");

                                sQuery = "SELECT CABINETNAME FROM CABINET WHERE CABINETCODE=" +
                                        Convert.ToInt64(dtLocationInfo.Rows[0][1]);
                                dtLocationInfo = LoadNodes(Database.Connectionstring, sQuery);
                                sTempLocation.Add(dtLocationInfo.Rows[0][0].ToString() + "\\");
                            }
                            else if (dtFileInfo.Rows[0][1].ToString() == "CB")
                            {
                                sQuery = "SELECT CABINETNAME FROM CABINET WHERE CABINETCODE=" +
                                        Convert.ToInt64(dtFileInfo.Rows[0][0]);
                                dtLocationInfo = LoadNodes(Database.Connectionstring, sQuery);
                                sTempLocation.Add(dtLocationInfo.Rows[0][0].ToString() + "\\");
                            }
                            // Reversing turns the leaf-first list into cabinet-first order before
                            // the segments are joined.
                            sTempLocation.Reverse();
                            for (int i = 0; i <= sTempLocation.Count - 1; i++)
                            {
                                sOriginalLocation += sTempLocation[i].ToString();
                            }
                        }
                        else
                        {
                            if (dtFileInfo.Rows[0][1].ToString() == "CMN")
                            {
                                sOriginalLocation = "DOCUMENT TO FILE LIST\\";

                            }
                            else if (dtFileInfo.Rows[0][1].ToString() == "WF")
                            {
                                sOriginalLocation = "WORKFLOW\\ALLDOCUMENTS\\";
                            }
                        }
                    }
                    else
                        GetFolderTypeLocation(Convert.ToInt64(dtFileInfo.Rows[0][0]));
                    // For FLDR parents, GetFolderTypeLocation has already written the prefix into
                    // sOriginalLocation, so its return value is not needed. The file name then
                    // completes the path, for example C1\D1\B1\Reports\memo.doc.
                    sOriginalLocation += GetFileName(FileCode);
                }

            }

            catch
            {
                sOriginalLocation = "";
            }
            return sOriginalLocation;
        }

        /// <summary>
        /// Builds the path the same way as GetPresentLocation, with two differences. The
        /// COLDSTORAGE prefix is used only when the file is flagged both cold-storage and deleted.
        /// A file that is deleted but not in cold storage gets its tree path rather than a
        /// recycle-bin prefix.
        /// </summary>
        public string GetOriginalLocation(long FileCode)
        {
            sOriginalLocation = "";
            sTempLocation.Clear();
            try
            {
                string sQuery = "";
                DataTable dtFileInfo = new DataTable();
                sQuery = "SELECT PARENTCODE,PARENTTYPE,TOCOLDSTORAGE, DELETED FROM \"FILE\" WHERE FILECODE = " + FileCode;
                dtFileInfo = LoadNodes(Database.Connectionstring, sQuery);
                // For example, TOCOLDSTORAGE 1 with DELETED 0 falls through to the tree walk
                // below, unlike in GetPresentLocation.
                if (Convert.ToInt32(dtFileInfo.Rows[0][2]) == 1 && Convert.ToInt32(dtFileInfo.Rows[0][3]) == 1)
                    sOriginalLocation = "COLDSTORAGE\\";
                else
                {
                    if (dtFileInfo.Rows[0][1].ToString() != "FLDR")
                    {
                        if (dtFileInfo.Rows[0][1].ToString() != "CMN" && dtFileInfo.Rows[0][1].ToString() != "WF")
                        {
                            DataTable dtLocationInfo = new DataTable();
                            if (dtFileInfo.Rows[0][1].ToString() == "BNDR")
                            {
                                sQuery = "SELECT BINDERNAME, PARENTCODE FROM BINDER WHERE BINDERCODE=" +
                                        Convert.ToInt64(dtFileInfo.Rows[0][0]);
                                dtLocationInfo = LoadNodes(Database.Connectionstring, sQuery);
                                sTempLocation.Add(dtLocationInfo.Rows[0][0].ToString() + "\\");

                                sQuery = "SELECT DRAWERNAME, PARENTCODE FROM DRAWER WHERE DRAWERCODE=" +
                                        Convert.ToInt64(dtLocationInfo.Rows[0][1]);
                                dtLocationInfo = LoadNodes(Database.Connectionstring, sQuery);
                                sTempLocation.Add(dtLocationInfo.Rows[0][0].ToString() + "\\");

                                sQuery = "SELECT CABINETNAME FROM CABINET WHERE CABINETCODE=" +
                                        Convert.ToInt64(dtLocationInfo.Rows[0][1]);
                                dtLocationInfo = LoadNodes(Database.Connectionstring, sQuery);
                                sTempLocation.Add(dtLocationInfo.Rows[0][0].ToString() + "\\");
                            }
                            else if (dtFileInfo.Rows[0][1].ToString() == "DR")
                            {
                                sQuery = "SELECT DRAWERNAME, PARENTCODE FROM DRAWER WHERE DRAWERCODE=" +
                                        Convert.ToInt64(dtFileInfo.Rows[0][0]);
                                dtLocationInfo = LoadNodes(Database.Connectionstring, sQuery);
                                sTempLocation.Add(dtLocationInfo.Rows[0][0].ToString() + "\\");

                                sQuery = "SELECT CABINETNAME FROM CABINET WHERE CABINETCODE=" +
                                        Convert.ToInt64(dtLocationInfo.Rows[0][1]);
                                dtLocationInfo = LoadNodes(Database.Connectionstring, sQuery);
                                sTempLocation.Add(dtLocationInfo.Rows[0][0].ToString() + "\\");
                            }
                            else if (dtFileInfo.Rows[0][1].ToString() == "CB")
                            {
                                sQuery = "SELECT CABINETNAME FROM CABINET WHERE CABINETCODE=" +
                                        Convert.ToInt64(dtFileInfo.Rows[0][0]);
                                dtLocationInfo = LoadNodes(Database.Connectionstring, sQuery);
                                sTempLocation.Add(dtLocationInfo.Rows[0][0].ToString() + "\\");
                            }
                            sTempLocation.Reverse();
                            for (int i = 0; i < sTempLocation.Count; i++)
                            {
                                sOriginalLocation += sTempLocation[i].ToString();
                            }
                        }
                        else
                        {
                            if (dtFileInfo.Rows[0][1].ToString() == "CMN")
                            {
                                sOriginalLocation = "DOCUMENT TO FILE LIST\\";

                            }
                            else if (dtFileInfo.Rows[0][1].ToString() == "WF")
                            {
                                sOriginalLocation = "WORKFLOW\\ALLDOCUMENTS\\";
                            }
                        }
                    }
                    else
                        GetFolderTypeLocation(Convert.ToInt64(dtFileInfo.Rows[0][0]));
                }
                // The file name is appended after every branch, including the COLDSTORAGE one.
                sOriginalLocation += GetFileName(FileCode);
            }
            catch
            {
                sOriginalLocation = "";
            }
            return sOriginalLocation;
        }

        /// <summary>
        /// Walks up a folder chain recursively. Each call adds its own folder name, then either
        /// recurses into a parent folder (FLDR) or, on reaching a binder, adds the binder, drawer
        /// and cabinet names, reverses the whole list and appends it to sOriginalLocation. Only
        /// that innermost call writes the path. Callers clear both shared fields first. For
        /// example, folder Q2 in folder Reports in binder B1 collects Q2\, Reports\, B1\, D1\, C1\
        /// and produces C1\D1\B1\Reports\Q2\.
        /// </summary>
        public string GetFolderTypeLocation(long FolderCode)
        {
            try
            {
                DataTable dtFolderInfo = new DataTable();
                string sQuery = "SELECT FOLDERNAME, PARENTCODE, PARENTTYPE FROM FOLDER WHERE FOLDERCODE=" + FolderCode;
                dtFolderInfo = LoadNodes(Database.Connectionstring, sQuery);
                sTempLocation.Add(dtFolderInfo.Rows[0][0].ToString() + "\\");
                // A parent type other than FLDR or BNDR ends the walk with the names still in
                // sTempLocation and nothing appended to sOriginalLocation. An exception empties
                // sOriginalLocation, and GetPresentLocation still appends the file name after
                // that.
                if (dtFolderInfo.Rows[0][2].ToString() == "FLDR")
                    GetFolderTypeLocation(Convert.ToInt64(dtFolderInfo.Rows[0][1]));
                else if (dtFolderInfo.Rows[0][2].ToString() == "BNDR")
                {
                    sQuery = "SELECT BINDERNAME, PARENTCODE FROM BINDER WHERE BINDERCODE=" +
                            Convert.ToInt64(dtFolderInfo.Rows[0][1]);
                    dtFolderInfo = LoadNodes(Database.Connectionstring, sQuery);
                    sTempLocation.Add(dtFolderInfo.Rows[0][0].ToString() + "\\");

                    sQuery = "SELECT DRAWERNAME, PARENTCODE FROM DRAWER WHERE DRAWERCODE=" +
                            Convert.ToInt64(dtFolderInfo.Rows[0][1]);
                    dtFolderInfo = LoadNodes(Database.Connectionstring, sQuery);
                    sTempLocation.Add(dtFolderInfo.Rows[0][0].ToString() + "\\");

                    sQuery = "SELECT CABINETNAME FROM CABINET WHERE CABINETCODE=" +
                            Convert.ToInt64(dtFolderInfo.Rows[0][1]);
                    dtFolderInfo = LoadNodes(Database.Connectionstring, sQuery);
                    sTempLocation.Add(dtFolderInfo.Rows[0][0].ToString() + "\\");

                    sTempLocation.Reverse();
                    for (int i = 0; i < sTempLocation.Count; i++)
                    {
                        sOriginalLocation += sTempLocation[i].ToString();
                    }
                }
            }
            catch
            {
                sOriginalLocation = "";
            }
            return sOriginalLocation;
        }
        /// <summary>
        /// Loads the Scanned Files related to a user
        /// </summary>
        /// <param name="UserCode">Logged in uses code</param>
        /// <returns>Datatable containg scanned filenames</returns>
        public DataTable LoadScannedFiles(long UserCode)
        {
            // Finds the USERTASKBOX rows of type 'SCANNED' for the user and joins them to FILE to
            // get the name. There is no deleted or cold-storage filter, and exceptions are not
            // caught here.
            string sQuery = "SELECT USERTASKBOX.FILECODE, \"FILE\".FILENAME FROM USERTASKBOX, \"FILE\" WHERE USERTASKBOX.FILETYPE ='SCANNED'" +
                            " AND USERTASKBOX.USERCODE =" + UserCode + " AND USERTASKBOX.FILECODE = \"FILE\".FILECODE";
            return LoadNodes(Database.Connectionstring, sQuery);
        }


        #endregion

        #region [ add method ]

        public bool AddDrawer(string DrawerName, long CabinetCode, int RestrictionLevel, string LogInUser, bool IsNewFromFileroom)
        {
            bool flag = false;

            try
            {

                // There is no duplicate-name check here; callers such as UpdateDroppedFolder run
                // IsExist first. flag is set before logging, so an exception thrown by the log
                // call is swallowed and true is still returned. A failed insert or an exception
                // during the insert returns false.
                string query = "INSERT INTO DRAWER (DRAWERNAME, PARENTCODE,RESTRICTIONLEVEL) VALUES ('" + SqlText(DrawerName) + "'," + CabinetCode + "," + RestrictionLevel + ")";

                if (CommonOperation(Database.Connectionstring, query))
                {
                    flag = true;
                    // The ADD DRAWER entry is written only when IsNewFromFileroom is true, and it
                    // carries object code 0 with the drawer name.
                    if (IsNewFromFileroom)
                        actionLog.AddActionLog(0, users.GetUserCode(LogInUser), generalUtility.GetDateTimeAsString(), "ADD DRAWER ",
                            DrawerName, "", "");
                }
                else
                    flag = false;
            }
            catch
            {
            }

            return flag;
        }

        public bool AddBinder(string BinderName, long DrawerCode, int RestrictionLevel, string LogInUser, bool IsNewFromFileroom)
        {
            bool flag = false;

            try
            {
                // Follows the same pattern as AddDrawer. The drop methods call it with restriction
                // 0 and IsNewFromFileroom false, so conversions write no log entry.
                string query = "INSERT INTO BINDER (BINDERNAME, PARENTCODE,RESTRICTIONLEVEL) VALUES('" +
                    SqlText(BinderName) + "'," + DrawerCode + "," + RestrictionLevel + ")";

                if (CommonOperation(Database.Connectionstring, query))
                {
                    flag = true;
                    if (IsNewFromFileroom)
                        actionLog.AddActionLog(0, users.GetUserCode(LogInUser), generalUtility.GetDateTimeAsString(), "ADD BINDER ",
                            BinderName, "", "");
                }
                else
                    flag = false;
            }
            catch
            {
            }
            return flag;
        }

        public bool AddFolder(string FolderName, string ParentType, long ParentCode, int RestrictionLevel, string LogInUser, bool IsNewFromFileroom)
        {
            bool flag = false;

            try
            {
                // Stores the parent type as well as the code because a folder can sit under a
                // binder (BNDR) or under another folder (FLDR).
                string query = "INSERT INTO FOLDER (FOLDERNAME, PARENTTYPE, PARENTCODE, RESTRICTIONLEVEL) VALUES('" + SqlText(FolderName) + "','" +
                    SqlText(ParentType) + "'," + ParentCode + "," + RestrictionLevel + ")";

                if (CommonOperation(Database.Connectionstring, query))
                {
                    flag = true;
                    if (IsNewFromFileroom)
                        actionLog.AddActionLog(0, users.GetUserCode(LogInUser), generalUtility.GetDateTimeAsString(), "ADD FOLDER ",
                            FolderName, "", "");
                }
                else
                    flag = false;
            }
            catch
            {
            }
            return flag;
        }

        public bool AddFiles(string FileName, string CreationDate, string ParentType, long ParentCode, long PlacingUser, bool IsPersonal, string BrowseFrom, bool IsNewFromFileroom)
        {
            bool flag = false;
            bool bInbox = false;
            try
            {
                // The duplicate check is IsExist at level -1: a trimmed, case-insensitive match
                // against live files with the same PARENTCODE, whatever their parent type. A match
                // returns false without inserting.
                if (IsExist(FileName, -1, ParentCode))
                {
                    flag = false;
                }
                else
                {
                    string query = "";

                    // Personal files also store the placing user in PERSONALTO, which is the
                    // column the personal views filter on.
                    if (IsPersonal)
                    {
                        if (bInbox)
                        {
                            query = "INSERT INTO \"FILE\" (FILENAME, FILECREATIONDATE, PARENTTYPE, PARENTCODE, PERSONALTO) VALUES ('" +
                                    SqlText(FileName) + "', '" + SqlText(CreationDate) + "', '" + SqlText(ParentType) + "', " + ParentCode + ", "
                                    + PlacingUser + ")";
                        }
                        else
                        {
                            query = "INSERT INTO \"FILE\" (FILENAME, FILECREATIONDATE, PARENTTYPE, PARENTCODE, PERSONALTO) VALUES ('" +
                                     SqlText(FileName) + "', '" + SqlText(CreationDate) + "', '" + SqlText(ParentType) + "', " + ParentCode + ", " + PlacingUser + ")";
                        }
                    }
                    else
                    {
                        if (bInbox)
                        {
                            query = "INSERT INTO \"FILE\" (FILENAME, FILECREATIONDATE, PARENTTYPE, PARENTCODE) VALUES ('" +
                                     SqlText(FileName) + "', '" + SqlText(CreationDate) + "', '" + SqlText(ParentType) + "', " + ParentCode + ")";
                        }
                        else
                        {
                            query = "INSERT INTO \"FILE\" (FILENAME, FILECREATIONDATE, PARENTTYPE, PARENTCODE) VALUES ('" +
                                     SqlText(FileName) + "', '" + SqlText(CreationDate) + "', '" + SqlText(ParentType) + "', " + ParentCode + ")";
                        }

                    }

                    if (CommonOperation(Database.Connectionstring, query))
                    {
                        flag = true;

                        if (IsNewFromFileroom)
                        {
                            // The new file's code is found again by name and parent through
                            // GetCode, which returns "0" when no row is found. The BROWSE FILE
                            // FROM entry is written first when BrowseFrom is not empty, and ADD
                            // FILE is written after it.
                            if (BrowseFrom != "")
                            {
                                actionLog.AddActionLog(Convert.ToInt64(GetCode("FILE", FileName, ParentCode)),
                                  PlacingUser, generalUtility.GetDateTimeAsString(), "BROWSE FILE FROM ",
                                BrowseFrom, "", "");
                            }

                            actionLog.AddActionLog(Convert.ToInt64(GetCode("FILE", FileName, ParentCode)),
                                  PlacingUser, generalUtility.GetDateTimeAsString(), "ADD FILE ",
                                FileName, "", "");
                        }
                    }

                }
            }
            catch
            {
            }
            return flag;
        }

        public bool AddFiles(string FileName, string CreationDate, string ParentType, long ParentCode, long PlacingUser, bool IsPersonal)
        {
            bool flag = false;
            bool bInbox = false;
            try
            {
                // Builds the same duplicate check and insert as the overload above, but never
                // writes an action-log entry.
                if (IsExist(FileName, -1, ParentCode))
                {
                    flag = false;
                }
                else
                {
                    string query = "";

                    if (IsPersonal)
                    {
                        if (bInbox)
                        {
                            query = "INSERT INTO \"FILE\" (FILENAME, FILECREATIONDATE, PARENTTYPE, PARENTCODE, PERSONALTO) VALUES ('" +
                                    SqlText(FileName) + "', '" + SqlText(CreationDate) + "', '" + SqlText(ParentType) + "', " + ParentCode + ", "
                                    + PlacingUser + ")";
                        }
                        else
                        {
                            query = "INSERT INTO \"FILE\" (FILENAME, FILECREATIONDATE, PARENTTYPE, PARENTCODE, PERSONALTO) VALUES ('" +
                                     SqlText(FileName) + "', '" + SqlText(CreationDate) + "', '" + SqlText(ParentType) + "', " + ParentCode + ", " + PlacingUser + ")";
                        }
                    }
                    else
                    {
                        if (bInbox)
                        {
                            query = "INSERT INTO \"FILE\" (FILENAME, FILECREATIONDATE, PARENTTYPE, PARENTCODE) VALUES ('" +
                                     SqlText(FileName) + "', '" + SqlText(CreationDate) + "', '" + SqlText(ParentType) + "', " + ParentCode + ")";
                        }
                        else
                        {
                            query = "INSERT INTO \"FILE\" (FILENAME, FILECREATIONDATE, PARENTTYPE, PARENTCODE) VALUES ('" +
                                     SqlText(FileName) + "', '" + SqlText(CreationDate) + "', '" + SqlText(ParentType) + "', " + ParentCode + ")";
                        }

                    }

                    if (CommonOperation(Database.Connectionstring, query))
                        flag = true;
                }
            }
            catch
            {
            }
            return flag;
        }
        public bool AddFileToWorkflow(long FileCode, long UserCode, string Location)
        {
            bool flag = false;
            // Moves the file to parent code 0 with type WF, which the location methods show as
            // WORKFLOW\ALLDOCUMENTS\. The inbox entry is created only after this update succeeds.
            // There is no try block, so exceptions propagate.
            string strQuery = "UPDATE \"FILE\" SET PARENTCODE = 0 , PARENTTYPE ='WF' WHERE FILECODE =" + FileCode;
            if (CommonOperation(Database.Connectionstring, strQuery))
            {
                flag = true;
                UserInbox uibObj = new UserInbox();
                uibObj.MoveToUserInBox(UserCode, FileCode, generalUtility.GetDateTimeAsString(), "WF", Location);
            }
            return flag;
        }

        #endregion

        #region [ update method ]
        public bool UpdateDroppedFiles(long FileCode, long ParentCode, string ParentType, long UserCode, bool FromPersonal, long PlacingUser)
        {
            bool flag = false;

            string strQuery = "";

            // FromPersonal keeps the file personal by setting PERSONALTO to PlacingUser. Otherwise
            // PERSONALTO becomes 0, which removes the file from the personal views.
            if (FromPersonal)
            {
                strQuery = "UPDATE \"FILE\" SET PARENTCODE = " + ParentCode + " , PARENTTYPE ='" + SqlText(ParentType) +
                            "', PERSONALTO = " + PlacingUser + " WHERE FILECODE =" + FileCode;
            }
            else
            {
                strQuery = "UPDATE \"FILE\" SET PARENTCODE = " + ParentCode + " , PARENTTYPE ='" + SqlText(ParentType) +
                            "', PERSONALTO = 0 WHERE FILECODE =" + FileCode;
            }

            if (CommonOperation(Database.Connectionstring, strQuery))
            {
                flag = true;

                // Runs only after the move succeeds and deletes every task-box entry for the file.
                // The result is already true from the update, whatever this delete returns.
                strQuery = "DELETE FROM USERTASKBOX WHERE FILECODE =" + FileCode;
                if (CommonOperation(Database.Connectionstring, strQuery))
                {
                    flag = true;
                }
            }
            return flag;

        }

        public bool UpdateDroppedToRecycleFiles(long FileCode, long UserCode)
        {
            bool flag = false;

            // Puts the file under the fixed parent code 6 with type CB and records the placing
            // user, then writes the delete information through RecycleBin. The DELETED flag is not
            // changed by this method.
            string strQuery = "UPDATE \"FILE\" SET PARENTCODE = 6, PARENTTYPE ='CB', PLACINGUSER = " + UserCode + " WHERE FILECODE =" + FileCode;

            if (CommonOperation(Database.Connectionstring, strQuery))
            {
                flag = true;

                RecycleBin obj = new RecycleBin();
                obj.UpdateDeleteInfo(FileCode, 0, 0, UserCode, "FILE");
            }
            return flag;
        }

        public bool UpdateDroppedObject(long ParentCode, long SelectedObjectCode, string DroppedObjectName, int DroppedObjectLevel, int SelectedNodeLevel)
        {
            bool flag = false;

            // The name check uses DroppedObjectLevel and the target ParentCode. On a clash it
            // returns false before anything is changed.
            if (IsExist(DroppedObjectName, DroppedObjectLevel, ParentCode))
            {
                flag = false;
                return flag;

            }

            string strQuery = "";
            RecycleBin obj = new RecycleBin();
            // SelectedNodeLevel decides both the table to update, through
            // RecycleBin.GetParentName, and, for folders and files, the PARENTTYPE written. Other
            // tables get only their PARENTCODE changed, in a query whose table and code column
            // come from the returned name; for example, BINDER updates the row matching
            // BINDERCODE.
            string strTempParentType = GetParentType(SelectedNodeLevel);
            string strDroppedParent = obj.GetParentName(strTempParentType);

            if (strDroppedParent == "FOLDER")
            {
                strQuery = "UPDATE FOLDER SET PARENTCODE = " + ParentCode + " , PARENTTYPE = '" + strTempParentType +
                    "' WHERE FOLDERCODE =" + SelectedObjectCode;
                flag = CommonOperation(Database.Connectionstring, strQuery);
            }
            else if (strDroppedParent == "FILE")
            {
                strQuery = "UPDATE \"FILE\" SET PARENTCODE = " + ParentCode + " , PARENTTYPE = '" + strTempParentType +
                    "' WHERE FILECODE =" + SelectedObjectCode;
                flag = CommonOperation(Database.Connectionstring, strQuery);
            }
            else
            {
                strQuery = "UPDATE " + strDroppedParent + " SET PARENTCODE = " + ParentCode + " WHERE " + strDroppedParent + "CODE =" + SelectedObjectCode;
                flag = CommonOperation(Database.Connectionstring, strQuery);
            }
            return flag;
        }


        /// <summary>
        /// Turns a dropped folder into a binder under ParentCode, a drawer code. The steps run in
        /// order: name check among binders, removal of the rule and custom values under the old
        /// tree path, deletion of the FOLDER row, insertion of the binder, lookup of its code,
        /// re-parenting of files and child folders, then cleanup for the moved child folders. Rules
        /// and custom values are keyed by the tree's FullPath, so they are removed while the old
        /// path is still known. An exception returns false and leaves the steps already done in
        /// place.
        /// </summary>
        public bool UpdateDroppedFolder(long FolderCode, string DropFolderName, long ParentCode, TreeNode trTreeNode, string LogInUser)
        {
            bool flag = false;

            try
            {

                if (IsExist(DropFolderName, 2, ParentCode))
                {
                    flag = false;
                    return flag;
                }
                Rule ruleObj = new Rule();
                if (ruleObj.IsRuleExist(trTreeNode.FullPath))
                {
                    ruleObj.RemoveRule(trTreeNode.FullPath);
                }
                CustomField customObj = new CustomField();
                // When RemoveCustomValues reports failure, RemoveCustomPropertiesValues is tried
                // instead for the same path.
                if (customObj.IsExistCustomValues(trTreeNode.FullPath))
                {
                    if (!customObj.RemoveCustomValues(trTreeNode.FullPath))
                    {
                        customObj.RemoveCustomPropertiesValues(trTreeNode.FullPath);
                    }
                }

                string strQuery = "";

                strQuery = "DELETE FROM FOLDER WHERE FOLDERCODE =" + FolderCode;

                if (CommonOperation(Database.Connectionstring, strQuery))
                {
                    flag = AddBinder(DropFolderName, ParentCode, 0, LogInUser, false);

                    // Finds the new binder's code by name and parent through GetCode. If nothing
                    // is found the code is 0, and the updates below then use parent code 0.
                    long ParentChildCode = Convert.ToInt64(GetCode("BINDER", DropFolderName, ParentCode));
                    if (new RecycleBin().HasFiles(FolderCode, "FLDR"))
                    {
                        strQuery = "UPDATE \"FILE\" SET PARENTCODE =" + ParentChildCode + " ,PARENTTYPE = 'BNDR' WHERE PARENTCODE ="
                            + FolderCode + " AND PARENTTYPE = 'FLDR'";
                        flag = CommonOperation(Database.Connectionstring, strQuery);
                    }
                    // UpdateChildFolder moves every folder whose parent code was the old folder
                    // code under the new binder, with type BNDR. It runs once per child node, and
                    // flag takes each result, so the last call decides the return value.
                    foreach (TreeNode child in trTreeNode.Nodes)
                    {
                        flag = UpdateChildFolder(ParentChildCode, FolderCode, "BNDR");
                        if (flag)
                        {
                            // Lists the folders now under the new binder and clears the rules and
                            // custom values stored under the child node's path plus each folder
                            // name.
                            DataTable dtFolder = LoadFolder(ParentChildCode);
                            for (int i = 0; i < dtFolder.Rows.Count; i++)
                            {
                                string strFolder = GetFolderName(Convert.ToInt64(dtFolder.Rows[i][0]));
                                if (ruleObj.IsRuleExist(child.FullPath + "\\" + strFolder))
                                {
                                    ruleObj.RemoveRule(child.FullPath + "\\" + strFolder);
                                }
                                if (customObj.IsExistCustomValues(child.FullPath + "\\" + strFolder))
                                {
                                    if (!customObj.RemoveCustomValues(child.FullPath + "\\" + strFolder))
                                    {
                                        customObj.RemoveCustomPropertiesValues(child.FullPath + "\\" + strFolder);
                                    }
                                }


                            }
                        }
                    }
                }
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Does the reverse conversion: a dropped binder becomes a folder with parent type BNDR
        /// under ParentCode, a binder code. FromDrawer true skips the name check;
        /// UpdateDroppedDrawer passes true for each child binder after checking the drawer's own
        /// name.
        /// </summary>
        public bool UpdateDroppedBinder(long BinderCode, string DropBinderName, long ParentCode, TreeNode trTreeNode, string LogInUser, bool FromDrawer)
        {
            bool flag = false;

            try
            {
                if (!FromDrawer)
                {
                    // Level 3 makes IsExist compare against folder names under ParentCode, because
                    // the binder is about to become a folder.
                    if (IsExist(DropBinderName, 3, ParentCode))
                    {
                        flag = false;
                        return flag;
                    }
                }
                Rule ruleObj = new Rule();
                if (ruleObj.IsRuleExist(trTreeNode.FullPath))
                {
                    ruleObj.RemoveRule(trTreeNode.FullPath);
                }
                CustomField customObj = new CustomField();
                if (customObj.IsExistCustomValues(trTreeNode.FullPath))
                {
                    if (!customObj.RemoveCustomValues(trTreeNode.FullPath))
                    {
                        customObj.RemoveCustomPropertiesValues(trTreeNode.FullPath);
                    }
                }

                string strQuery = "";

                strQuery = "DELETE FROM BINDER WHERE BINDERCODE =" + BinderCode;

                if (CommonOperation(Database.Connectionstring, strQuery))
                {
                    flag = AddFolder(DropBinderName, "BNDR", ParentCode, 0, LogInUser, false);

                    long ParentChildCode = Convert.ToInt64(GetCode("FOLDER", DropBinderName, ParentCode));
                    // Files that sat directly in the old binder become files of the new folder,
                    // with type FLDR.
                    if (new RecycleBin().HasFiles(BinderCode, "BNDR"))
                    {
                        strQuery = "UPDATE \"FILE\" SET PARENTCODE =" + ParentChildCode + " ,PARENTTYPE = 'FLDR' WHERE PARENTCODE ="
                            + BinderCode + " AND PARENTTYPE = 'BNDR'";
                        flag = CommonOperation(Database.Connectionstring, strQuery);
                    }
                    // For each child node, its own rule and custom values are removed before
                    // UpdateChildFolder moves the folders that were under the old binder code into
                    // the new folder as FLDR.
                    foreach (TreeNode child in trTreeNode.Nodes)
                    {
                        if (ruleObj.IsRuleExist(child.FullPath))
                        {
                            ruleObj.RemoveRule(child.FullPath);
                        }

                        if (customObj.IsExistCustomValues(child.FullPath))
                        {
                            if (!customObj.RemoveCustomValues(child.FullPath))
                            {
                                customObj.RemoveCustomPropertiesValues(child.FullPath);
                            }
                        }

                        flag = UpdateChildFolder(ParentChildCode, BinderCode, "FLDR");
                        if (flag)
                        {
                            DataTable dtFolder = LoadFolder(ParentChildCode);
                            for (int i = 0; i < dtFolder.Rows.Count; i++)
                            {
                                string strFolder = GetFolderName(Convert.ToInt64(dtFolder.Rows[i][0]));
                                if (ruleObj.IsRuleExist(child.FullPath + "\\" + strFolder))
                                {
                                    ruleObj.RemoveRule(child.FullPath + "\\" + strFolder);
                                }
                                if (customObj.IsExistCustomValues(child.FullPath + "\\" + strFolder))
                                {
                                    if (!customObj.RemoveCustomValues(child.FullPath + "\\" + strFolder))
                                    {
                                        customObj.RemoveCustomPropertiesValues(child.FullPath + "\\" + strFolder);
                                    }
                                }

                            }
                        }
                    }
                }
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        public string GetObjectName(int Level)
        {
            string strName = "";

            // Maps a level to the name used as a table name: "Drawer", "Binder", "Folder" or
            // "FILE", by comparing GetParentType's result with DR, BNDR, FLDR and FL. Anything
            // else, including the cabinet level, gives "". GetParentCode relies on the exact
            // "FILE" spelling.
            string strParentType = GetParentType(Level);
            if (strParentType == "DR")
            {
                strName = "Drawer";
            }
            else if (strParentType == "BNDR")
            {
                strName = "Binder";
            }
            else if (strParentType == "FLDR")
            {
                strName = "Folder";
            }
            else if (strParentType == "FL")
            {
                strName = "FILE";
            }
            return strName;
        }

        public string GetFolderName(long FolderCode)
        {
            // There is no existence check; an unknown code throws at Rows[0].
            string sQuery = "SELECT FOLDERNAME FROM FOLDER WHERE FOLDERCODE = " + FolderCode;
            return LoadNodes(Database.Connectionstring, sQuery).Rows[0][0].ToString();
        }

        public bool UpdateDroppedDrawer(long DrawerCode, string DropDrawerName, long ParentCode, TreeNode trTreeNode, string LogInUser)
        {
            bool flag = false;

            try
            {
                // Turns the drawer into a binder, so level 2 checks binder names under ParentCode.
                if (IsExist(DropDrawerName, 2, ParentCode))
                {
                    flag = false;
                    return flag;
                }
                Rule ruleObj = new Rule();
                if (ruleObj.IsRuleExist(trTreeNode.FullPath))
                {
                    ruleObj.RemoveRule(trTreeNode.FullPath);
                }
                CustomField customObj = new CustomField();
                if (customObj.IsExistCustomValues(trTreeNode.FullPath))
                {
                    if (!customObj.RemoveCustomValues(trTreeNode.FullPath))
                    {
                        customObj.RemoveCustomPropertiesValues(trTreeNode.FullPath);
                    }
                }

                string strQuery = "";

                strQuery = "DELETE FROM DRAWER WHERE DRAWERCODE =" + DrawerCode;

                if (CommonOperation(Database.Connectionstring, strQuery))
                {
                    flag = AddBinder(DropDrawerName, ParentCode, 0, LogInUser, false);

                    long ParentChildCode = Convert.ToInt64(GetCode("BINDER", DropDrawerName, ParentCode));
                    if (new RecycleBin().HasFiles(DrawerCode, "DR"))
                    {
                        strQuery = "UPDATE \"FILE\" SET PARENTCODE =" + ParentChildCode + " ,PARENTTYPE = 'BNDR' WHERE PARENTCODE ="
                            + DrawerCode + " AND PARENTTYPE = 'DR'";
                        flag = CommonOperation(Database.Connectionstring, strQuery);
                    }
                    foreach (TreeNode child in trTreeNode.Nodes)
                    {
                        if (ruleObj.IsRuleExist(child.FullPath))
                        {
                            ruleObj.RemoveRule(child.FullPath);
                        }
                        // Each child binder node becomes, recursively, a folder under the new
                        // binder. The node's Name must hold the numeric binder code; otherwise
                        // Convert.ToInt64 throws and the catch returns false.
                        flag = UpdateDroppedBinder(Convert.ToInt64(child.Name), child.Text, ParentChildCode, child, LogInUser, true);
                        if (flag)
                        {
                            // After the child conversion, the folders directly under the new
                            // binder include the converted child binders, and their old rule and
                            // custom-value paths are cleared here.
                            DataTable dtBinder = LoadFolder(ParentChildCode);
                            for (int i = 0; i < dtBinder.Rows.Count; i++)
                            {
                                string strFolder = GetFolderName(Convert.ToInt64(dtBinder.Rows[i][0]));
                                if (ruleObj.IsRuleExist(child.FullPath + "\\" + strFolder))
                                {
                                    ruleObj.RemoveRule(child.FullPath + "\\" + strFolder);
                                }
                                if (customObj.IsExistCustomValues(child.FullPath + "\\" + strFolder))
                                {
                                    if (!customObj.RemoveCustomValues(child.FullPath + "\\" + strFolder))
                                    {
                                        customObj.RemoveCustomPropertiesValues(child.FullPath + "\\" + strFolder);
                                    }
                                }

                            }
                        }
                    }
                }
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        public bool UpdateChildFolder(long NewParentCode, long OldParentCode, string ParentType)
        {
            // Re-parents folders by the old parent code alone and sets the given type. For
            // example, NewParentCode 12, OldParentCode 7 and "FLDR" move every folder row with
            // PARENTCODE 7 under 12 as FLDR.
            string strQuery = "UPDATE FOLDER SET PARENTCODE =" + NewParentCode + " , PARENTTYPE = '" + SqlText(ParentType) +
                "' WHERE PARENTCODE =" + OldParentCode;

            return CommonOperation(Database.Connectionstring, strQuery);
        }
        #endregion

        #region [ store file method ]

        /// <summary>
        /// Reads the file content and stores it in the FILEMASTER table together with its type, author and modification date.
        /// </summary>
        /// <param name="FileCode">Code of the File</param>
        /// <param name="FileType">Type of the File to be stored</param>
        /// <param name="Author">Author code</param>
        /// <param name="Filepath">Path where the file is Present</param>
        /// <param name="Last_ModificationDate">Last modification date</param>
        /// <returns>True or False</returns>
        public bool StoreFileContent(long FileCode, string FileType, long Author, string Filepath, string Last_ModificationDate)
        {
            bool flag = false;
            FileOperation fOperation = new FileOperation();
            GeneralUtility genUtility = new GeneralUtility();

            // A path that does not exist returns false without reading anything or touching the
            // database.
            if (System.IO.File.Exists(Filepath))
            {
                Byte[] NewBLOBData = null;
                try
                {
                    // Reads the file at its own path first. If that returns null or throws, the
                    // file is copied, overwriting any earlier copy, to
                    // GeneralUtility.GetTempPath() followed directly by the file name, and the
                    // copy is read instead; for example, C:\in\a.pdf becomes the temp path plus
                    // a.pdf. An exception inside the catch block propagates to the caller.
                    NewBLOBData = fOperation.GetfileBinary(Filepath);
                    if (NewBLOBData == null)
                    {
                        System.IO.File.Copy(Filepath, genUtility.GetTempPath() + System.IO.Path.GetFileName(Filepath), true);
                        NewBLOBData = fOperation.GetfileBinary(genUtility.GetTempPath() + System.IO.Path.GetFileName(Filepath));
                    }
                }
                catch
                {
                    System.IO.File.Copy(Filepath, genUtility.GetTempPath() + System.IO.Path.GetFileName(Filepath), true);
                    NewBLOBData = fOperation.GetfileBinary(genUtility.GetTempPath() + System.IO.Path.GetFileName(Filepath));
                }
                // The bytes are bound as the @BLOBData parameter by SaveUpdateFile, while the
                // other values are concatenated into the SQL. The list queries join FILE to
                // FILEMASTER, so a file appears in them only after this row exists.
                string Query = "INSERT INTO FILEMASTER (FILECODE, FILETYPE, AUTHOR, FILECONTENT,LAST_MODIFICATIONDATE) VALUES (" +
                                FileCode + ", '" + SqlText(FileType) + "', " + Author + ", @BLOBData ,'" + SqlText(Last_ModificationDate) + "')";

                flag = SaveUpdateFile(Database.Connectionstring, Query, NewBLOBData);
                NewBLOBData = null;
            }
            else
                flag = false;

            return flag;
        }

        /// <summary>
        /// Gets the Sensing Location for Copying a file
        /// </summary>
        /// <param name="SensingLocation">Sensing Location Tag</param>
        /// <returns>Storing Location Path</returns>
        public string GetSesingStoringLocation(string SensingLocation, long UserCode)
        {
            // Resolves where a sensing location tag stores files for a user, as a cabinet-first
            // path with no trailing backslash. Sense.GetStoringLocation supplies the parent type
            // in column 0 and the parent code in column 1.
            Sense SenseObj = new Sense();
            sOriginalLocation = "";
            sTempLocation.Clear();
            long PCode = 0;
            string Ptype = "";
            long CabinetCode = 0;

            try
            {
                IxmeRia.Sense alpha = new IxmeRia.Sense();

                DataTable dt = SenseObj.GetStoringLocation(SensingLocation, UserCode);
                // With no rows, Ptype stays "" and no branch adds a segment, so sOriginalLocation
                // stays empty. The Substring call below then throws ArgumentOutOfRangeException,
                // and the catch returns "".
                if (dt.Rows.Count > 0)
                {
                    Ptype = dt.Rows[0][0].ToString();
                    PCode = Convert.ToInt64(dt.Rows[0][1].ToString());
                }

                string sQuery = "";
                IxmeRia.Explorer objExplorer = new IxmeRia.Explorer();

                if (Ptype != "FLDR")
                {
                    DataTable dtLocationInfo = new DataTable();
                    if (Ptype == "BNDR")
                    {
                        sQuery = "SELECT BINDERNAME, PARENTCODE FROM BINDER WHERE BINDERCODE=" + PCode;
                        dtLocationInfo = objExplorer.LoadNodes(Database.Connectionstring, sQuery);
                        sTempLocation.Add(dtLocationInfo.Rows[0][0].ToString() + "\\");

                        sQuery = "SELECT DRAWERNAME, PARENTCODE FROM DRAWER WHERE DRAWERCODE=" +
                                Convert.ToInt64(dtLocationInfo.Rows[0][1]);
                        dtLocationInfo = objExplorer.LoadNodes(Database.Connectionstring, sQuery);
                        sTempLocation.Add(dtLocationInfo.Rows[0][0].ToString() + "\\");

                        sQuery = "SELECT CABINETNAME FROM CABINET WHERE CABINETCODE=" +
                                Convert.ToInt64(dtLocationInfo.Rows[0][1]);
                        dtLocationInfo = objExplorer.LoadNodes(Database.Connectionstring, sQuery);
                        sTempLocation.Add(dtLocationInfo.Rows[0][0].ToString() + "\\");
                    }
                    else if (Ptype == "DR")
                    {
                        sQuery = "SELECT DRAWERNAME, PARENTCODE FROM DRAWER WHERE DRAWERCODE=" + PCode;
                        dtLocationInfo = objExplorer.LoadNodes(Database.Connectionstring, sQuery);
                        sTempLocation.Add(dtLocationInfo.Rows[0][0].ToString() + "\\");

                        sQuery = "SELECT CABINETNAME FROM CABINET WHERE CABINETCODE=" +
                                Convert.ToInt64(dtLocationInfo.Rows[0][1]);
                        dtLocationInfo = objExplorer.LoadNodes(Database.Connectionstring, sQuery);
                        sTempLocation.Add(dtLocationInfo.Rows[0][0].ToString() + "\\");
                    }
                    else if (Ptype == "CB")
                    {
                        sQuery = "SELECT CABINETNAME FROM CABINET WHERE CABINETCODE=" +
                                PCode;
                        dtLocationInfo = objExplorer.LoadNodes(Database.Connectionstring, sQuery);
                        sTempLocation.Add(dtLocationInfo.Rows[0][0].ToString() + "\\");
                    }
                    sTempLocation.Reverse();
                    for (int i = 0; i < sTempLocation.Count; i++)
                    {
                        sOriginalLocation += sTempLocation[i].ToString();
                    }
                }
                else
                    GetFolderTypeLocation(PCode);

                // Removes the final backslash; for example, C1\D1\B1\ becomes C1\D1\B1.
                sOriginalLocation = sOriginalLocation.Substring(0, sOriginalLocation.Length - 1);
            }
            catch
            {
                sOriginalLocation = "";
            }
            return sOriginalLocation;

        }

        #endregion

        /// <summary>
        /// Maps a tree level to a MelmezaConstants parent type: -1 file, 0 cabinet, 1 drawer, 2
        /// binder, and 3 or more folder, so nested folders share one type however deep they are.
        /// Levels below -1 return null.
        /// </summary>
        public string GetParentType(int ParentLevel)
        {
            string sParentType = null;

            if (ParentLevel == -1)
            {
                sParentType = MelmezaConstants.File;
            }
            else if (ParentLevel == 0)
            {
                sParentType = MelmezaConstants.Cabinet;
            }
            else if (ParentLevel == 1)
            {
                sParentType = MelmezaConstants.Drawer;
            }
            else if (ParentLevel == 2)
            {
                sParentType = MelmezaConstants.Binder;
            }
            else if (ParentLevel >= 3)
            {
                sParentType = MelmezaConstants.Folder;
            }

            return sParentType;
        }

        /// <summary>
        /// Renames by level: -1 file, 1 drawer, 2 binder, 3 or more folder. Level 0 or below -1
        /// changes nothing and returns false. There is no duplicate-name check. Logging happens
        /// only with a non-empty LogInUser; file entries carry the file code and the others carry
        /// 0, and drawer renames are logged only when MoveTo is also empty.
        /// </summary>
        public bool Rename(long Code, string UpdatedName, int NodeLevel, string LogInUser, string MoveTo, string MoveFrom,string OldName)
        {
            bool flag = false;

            string strUpdateName = null;

            if (NodeLevel == -1)
            {
                strUpdateName = "UPDATE \"FILE\" SET FILENAME ='" + SqlText(UpdatedName) + "' WHERE FILECODE =" + Code;
                if (CommonOperation(Database.Connectionstring, strUpdateName))
                {
                    flag = true;

                    if (LogInUser != "")
                        actionLog.AddActionLog(Code, users.GetUserCode(LogInUser), generalUtility.GetDateTimeAsString(), "RENAME FILE TO ",
                            UpdatedName + " FROM " + OldName, "", "");
                }
            }
            else
            {
                if (NodeLevel == 1)
                {
                    strUpdateName = "UPDATE DRAWER SET DRAWERNAME ='" + SqlText(UpdatedName) + "' WHERE DRAWERCODE =" + Code;
                    if (CommonOperation(Database.Connectionstring, strUpdateName))
                    {
                        flag = true;
                        if (LogInUser != "" && MoveTo == "")
                            actionLog.AddActionLog(0, users.GetUserCode(LogInUser), generalUtility.GetDateTimeAsString(), "RENAME DRAWER TO "
                                , UpdatedName + " FROM " + OldName, "", "");
                    }
                }
                else if (NodeLevel == 2)
                {
                    strUpdateName = "UPDATE BINDER SET BINDERNAME ='" + SqlText(UpdatedName) + "' WHERE BINDERCODE =" + Code;
                    if (CommonOperation(Database.Connectionstring, strUpdateName))
                    {
                        flag = true;
                        if (LogInUser != "")
                            actionLog.AddActionLog(0, users.GetUserCode(LogInUser), generalUtility.GetDateTimeAsString(), "RENAME BINDER TO ",
                                UpdatedName + " FROM " + OldName, "", "");
                    }
                }
                else if (NodeLevel >= 3)
                {
                    strUpdateName = "UPDATE FOLDER SET FOLDERNAME ='" + SqlText(UpdatedName) + "' WHERE FOLDERCODE =" + Code;
                    if (CommonOperation(Database.Connectionstring, strUpdateName))
                    {
                        flag = true;
                        if (LogInUser != "")
                            actionLog.AddActionLog(0, users.GetUserCode(LogInUser), generalUtility.GetDateTimeAsString(), "RENAME FOLDER TO ",
                                UpdatedName + " FROM " + OldName, "", "");
                    }
                }
            }
            return flag;
        }

        public string GetCode(string TableName, string NodeName, long ParentCode)
        {
            string sCode = "";
            try
            {
                DataTable dtCode = new DataTable();
                string sQuery = "";

                // Builds the table, code and name columns from TableName. For example, BINDER, B1
                // and 5 give SELECT BINDERCODE FROM BINDER WHERE BINDERNAME = 'B1' AND PARENTCODE
                // = 5 with the live-row filter. The first match is returned as a string, and "0"
                // comes back when no row matches or an error occurs, so Convert.ToInt64 callers
                // receive 0.
                if (TableName != "FILE")
                {
                    sQuery = "SELECT " + TableName + "CODE FROM " + TableName + " WHERE " + TableName + "NAME = '" + SqlText(NodeName) + "' AND PARENTCODE =" +
                    ParentCode + " AND (TOCOLDSTORAGE = 0 AND DELETED = 0)";
                    dtCode = LoadNodes(Database.Connectionstring, sQuery);
                }
                else
                {
                    sQuery = "SELECT FILECODE FROM \"FILE\" WHERE FILENAME = '" + SqlText(NodeName) + "' AND PARENTCODE =" +
                    ParentCode + " AND (TOCOLDSTORAGE = 0 AND DELETED = 0)";
                    dtCode = LoadNodes(Database.Connectionstring, sQuery);
                }

                if (dtCode != null && dtCode.Rows.Count > 0)
                    sCode = dtCode.Rows[0][0].ToString();
                else
                {
                    sCode = "0";
                }
            }
            catch
            {
                sCode = "0";
            }
            return sCode;
        }

        public int GetFileCount(long ParentCode, string sFileName, string ParentType)
        {
            int i;
            int iFileCount = 0;
            DataTable dtDocument = new DataTable();
            // The query has no deleted or cold-storage filter, so every FILE row under that parent
            // and type is considered.
            string sQuery = "SELECT FILENAME FROM \"FILE\" WHERE PARENTCODE =" + ParentCode + " AND PARENTTYPE = '" + SqlText(ParentType) + "'";
            dtDocument = LoadNodes(Database.Connectionstring, sQuery);
            for (i = 0; i < dtDocument.Rows.Count; i++)
            {
                // A stored name counts when it starts with the file-name part of sFileName, has a
                // dot after its first character, and ends with the same extension, all compared
                // case-sensitively. For example, for C:\in\report.pdf, stored report.pdf and
                // report.pdf.pdf count but report (1).pdf does not, giving 2. With no extension,
                // EndsWith("") is always true.
                if (dtDocument.Rows[i][0].ToString().StartsWith(System.IO.Path.GetFileName(sFileName)))
                {
                    //Contains same name
                    int iDot = System.IO.Path.GetFileName(dtDocument.Rows[i][0].ToString()).LastIndexOf('.');

                    if (iDot > 0)
                    {
                        string suffix = System.IO.Path.GetExtension(sFileName);
                        if (dtDocument.Rows[i][0].ToString().EndsWith(suffix))
                            iFileCount++;
                    }
                }
            }
            return iFileCount;
        }


        public bool IsExist(string EditedName, int NodeLevel, long ParentCode)
        {
            bool flag = false;
            string sQuery = null;
            DataTable dtExitingNames = new DataTable();

            // Only levels -1, 1, 2 and 3 or more build a query; level 0 and levels below -1 leave
            // sQuery null. Files are matched on PARENTCODE alone and only live rows are compared.
            if (NodeLevel == -1)
                sQuery = "SELECT FILENAME FROM \"FILE\" WHERE PARENTCODE = " + ParentCode + " AND (DELETED = 0 AND TOCOLDSTORAGE = 0)";
            else if (NodeLevel == 1)
                sQuery = "SELECT DRAWERNAME FROM DRAWER WHERE PARENTCODE = " + ParentCode + " AND (DELETED = 0 AND TOCOLDSTORAGE = 0)";
            else if (NodeLevel == 2)
            {
                sQuery = "SELECT BINDERNAME FROM BINDER WHERE PARENTCODE = " + ParentCode + " AND (DELETED = 0 AND TOCOLDSTORAGE = 0)";
            }
            else if (NodeLevel >= 3)
            {
                sQuery = "SELECT FOLDERNAME FROM FOLDER WHERE PARENTCODE = " + ParentCode + " AND (DELETED = 0 AND TOCOLDSTORAGE = 0)";
            }

            dtExitingNames = LoadNodes(Database.Connectionstring, sQuery);

            for (int i = 0; i < dtExitingNames.Rows.Count; i++)
            {
                // Both sides are trimmed and lowercased, so " Report" and "report" match, and the
                // loop stops at the first match. A null EditedName throws as soon as a row is
                // compared.
                if (EditedName.Trim().ToLower() == dtExitingNames.Rows[i][0].ToString().Trim().ToLower())
                {
                    flag = true;
                    break;
                }
                else
                {
                    flag = false;
                }
            }

            return flag;
        }

        public int HasChild(long ObjectCode, int CheckLevel)
        {
            string sQuery = "";
            // Level 1 counts binders under a drawer, and level 2 or more counts folders under the
            // given code. Neither count filters out deleted rows, and other levels build no query.
            if (CheckLevel == 1)
                sQuery = "SELECT COUNT(*) FROM BINDER WHERE PARENTCODE =" + ObjectCode;
            else if (CheckLevel >= 2)
                sQuery = "SELECT COUNT(*) FROM FOLDER WHERE PARENTCODE =" + ObjectCode;

            return Convert.ToInt32(LoadNodes(Database.Connectionstring, sQuery).Rows[0][0]);
        }

        public bool CanAccess(int ObjectRestrictionLevel, string LoginUser)
        {
            bool flag = false;

            Rights rightsObj = new Rights();
            Users userObj = new Users();
            // A lower level number means wider access: the user's level must be nonzero and
            // strictly below the object's level, and CONST_ACCESSSAMELEVEL also allows equal
            // levels. For example, user 2 on object 3 is true, user 3 on object 3 is true only
            // with that right, user 0 on object 3 is false, and user 0 on object 0 is true with
            // the right.
            int iUserAccessLevel = userObj.GetUserAccessLevel(LoginUser);
            if (rightsObj.UserHasRights(LoginUser, Rights.CONST_ACCESSSAMELEVEL))
            {
                if (iUserAccessLevel == ObjectRestrictionLevel)
                    flag = true;
                else if ((iUserAccessLevel != ObjectRestrictionLevel) && (iUserAccessLevel != 0) && (iUserAccessLevel < ObjectRestrictionLevel))
                    flag = true;
                else
                {
                    flag = false;
                }
            }
            else
            {
                if ((iUserAccessLevel != ObjectRestrictionLevel) && (iUserAccessLevel != 0) && (iUserAccessLevel < ObjectRestrictionLevel))
                    flag = true;
                else
                {
                    flag = false;
                }
            }
            return flag;
        }

        public string GetCode(string TableName, string NodeName)
        {
            DataTable dtCode = new DataTable();
            string sCode = "";
            try
            {
                string sQuery = "";

                // Unlike the three-argument overload, this one filters neither by parent nor by
                // live rows, so it returns the first match anywhere in the table. It returns ""
                // rather than "0" when nothing matches, so Convert.ToInt64 on that result throws.
                if (TableName != "FILE")
                {
                    sQuery = "SELECT " + TableName + "CODE FROM " + TableName + " WHERE " + TableName + "NAME = '" + SqlText(NodeName) + "'";
                    dtCode = LoadNodes(Database.Connectionstring, sQuery);
                }
                else
                {
                    sQuery = "SELECT FILECODE FROM \"FILE\" WHERE FILENAME = '" + SqlText(NodeName) + "'";
                    dtCode = LoadNodes(Database.Connectionstring, sQuery);
                }

                if (dtCode.Rows.Count > 0)
                {
                    sCode = dtCode.Rows[0][0].ToString();
                }
                else
                {
                    sCode = "";
                }
            }
            catch
            {
                sCode = "";
            }
            return sCode;
        }

        public long GetParentCode(long ObjectCode, int Level)
        {
            long lParentCode = 0;
            try
            {
                // The table comes from GetObjectName. For level 0 the name is "", the resulting
                // query fails, and the catch returns 0; a missing row also gives 0.
                string strTableName = GetObjectName(Level);
                DataTable dtParentName = new DataTable();
                string strQuery = "";

                if (strTableName != "FILE")
                {
                    strQuery = "SELECT PARENTCODE FROM " + strTableName + " WHERE " + strTableName + "CODE = " + ObjectCode;
                    dtParentName = LoadNodes(Database.Connectionstring, strQuery);
                }
                else
                {
                    strQuery = "SELECT PARENTCODE FROM \"FILE\" WHERE FILECODE = " + ObjectCode;
                    dtParentName = LoadNodes(Database.Connectionstring, strQuery);
                }

                if (dtParentName.Rows.Count > 0)
                {
                    lParentCode = Convert.ToInt64(dtParentName.Rows[0][0]);
                }
                else
                {
                    lParentCode = 0;
                }
            }
            catch
            {
                lParentCode = 0;
            }

            return lParentCode;
        }

        public int GetLevel(string ObjectType)
        {
            int iLevel = 0;

            try
            {
                // DR gives 1, BNDR 2 and FLDR 3; every other value, including CB and FL, gives 0.
                // This is not an exact inverse of GetObjectTypeValue, because FL maps back to 0
                // rather than -1.
                if (ObjectType == "DR")
                {
                    iLevel = 1;
                }
                else if (ObjectType == "BNDR")
                {
                    iLevel = 2;
                }
                else if (ObjectType == "FLDR")
                {
                    iLevel = 3;
                }
            }
            catch
            {
                iLevel = 0;
            }
            return iLevel;
        }

        public string GetName(string TableName, long Code)
        {
            string sName = "";
            string strQuery = "";

            try
            {
                DataTable dtName;
                // The name column is TableName plus NAME, matched on TableName plus CODE, except
                // for the quoted FILE table. It returns "" when no row matches or an error occurs.
                if (TableName != "FILE")
                {
                    strQuery = "SELECT " + TableName + "NAME FROM " + TableName + " WHERE " + TableName + "CODE = " + Code;
                }
                else
                    strQuery = "SELECT FILENAME FROM \"FILE\" WHERE FILECODE = " + Code;

                dtName = LoadNodes(Database.Connectionstring, strQuery);
                if (dtName.Rows.Count > 0)
                {
                    sName = dtName.Rows[0][0].ToString();
                }
                else
                {
                    sName = "";
                }
            }
            catch
            {
                sName = "";
            }
            return sName;
        }
        public bool IsScannedFileExist(long FileCode, long UserCode)
        {
            bool flag = false;
            try
            {
                // Uses the same SCANNED task-box join as LoadScannedFiles, narrowed to one file
                // code. It returns true only when that row exists, and false on an error.
                string strQuery = "SELECT USERTASKBOX.FILECODE FROM USERTASKBOX, \"FILE\" WHERE USERTASKBOX.FILETYPE ='SCANNED'" +
                              " AND USERTASKBOX.USERCODE =" + UserCode + " AND USERTASKBOX.FILECODE = \"FILE\".FILECODE AND USERTASKBOX.FILECODE = " + FileCode;

                if (LoadNodes(Database.Connectionstring, strQuery).Rows.Count > 0)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            catch
            {
                flag = false;
            }
            return flag;
        }


        public string GetObjectTypeValue(int Level)
        {
            string sObjectType = "";

            // Maps levels the other way: 0 gives CB, 1 DR, 2 BNDR, anything above 2 FLDR, and -1
            // FL. Levels below -1 return "". These are the PARENTTYPE codes the location methods
            // compare against.
            if (Level == 0)
                sObjectType = "CB";
            else if (Level == 1)
                sObjectType = "DR";
            else if (Level == 2)
                sObjectType = "BNDR";
            else if (Level > 2)
                sObjectType = "FLDR";
            else if (Level == -1)
                sObjectType = "FL";

            return sObjectType;
        }
    }
}
