/*
 * Keeps each user's inbox of checked-out files in the USERTASKBOX table, and tracks a CHECKEDOUT
 * flag on the DRAWER, BINDER and FOLDER tables that form the document hierarchy. Most methods
 * build SQL text and pass it, with the connection string, to one of three helpers: LoadFiles for
 * row sets, LoadFileNameLocation for a single value, or CommonOperation for commands. They then
 * return the outcome as a DataTable, string or bool. Checking out sets an object's flag and
 * inserts an inbox row for each file beneath it, recursing into child binders and folders through
 * Explorer. Checking in deletes those rows and clears the flags, and UpdateCheckedFolder clears
 * flags upward to the drawer. Node level 1 means drawer, 2 binder and 3 or more folder throughout.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace JalleVel
{
    public class UserInbox : IxmeRia.UserInBox
    {
        /// <summary>
        /// Set once by the constructor and passed to every helper call, except in
        /// GetFiletypeOfCheckedOutFile and IS_CHECKEDOUT_ANYCHILD, which use
        /// Database.Connectionstring instead.
        /// </summary>
        private string connectionstring = "";
        public UserInbox(string Connectionstring)
        {
            connectionstring = Connectionstring;
        }
        /// <summary>
        /// Doubles each single quote so a text value stays inside its SQL string literal; for
        /// example O'Neil becomes O''Neil. Null stays null, and C# concatenation then produces the
        /// empty literal ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        public System.Data.DataTable GetAdminInboxChnagedDataAfterUpdate(long PrimaryKey)
        {
            // Strictly greater than the given key, so a caller that saved the value from
            // GetPrimaryKey gets only change rows added after that call.
            string sqlStr = "SELECT * FROM ADMININBOXCHANGE WHERE CHANGECODE  >" + PrimaryKey;
            return LoadFiles(connectionstring, sqlStr);
        }
        public System.Data.DataTable GetNewData(long flCode, long userCode)
        {
            // Joins FILE, USERTASKBOX, USERMASTER and FILEMASTER for one file code, giving one row
            // per inbox entry holding that file along with the holder's login name. The fourth
            // column is the age in days: today's date minus the entry date.
            string sqlStr = "SELECT \"FILE\".FILENAME," +
                      "USERMASTER.USERLOGINNAME, USERTASKBOX.ENTRYDATEINTASKBOX,CAST('NOW' AS DATE) - CAST(USERTASKBOX.ENTRYDATEINTASKBOX AS DATE), USERTASKBOX.FILETYPE, USERTASKBOX.LOCATION " +
                      "FROM \"FILE\",USERTASKBOX, USERMASTER, FILEMASTER " +
                      "WHERE USERTASKBOX.USERCODE = USERMASTER.USERCODE AND " +
                      "\"FILE\".FILECODE = USERTASKBOX.FILECODE AND \"FILE\".FILECODE = FILEMASTER.FILECODE AND USERTASKBOX.FILECODE =" + flCode;
            return LoadFiles(connectionstring, sqlStr);
        }

        public long GetPrimaryKey()
        {
            // Returns the highest CHANGECODE, or 0 when the table is empty or the read fails.
            long primarykey = 0;
            string sqlStr = "SELECT MAX(CHANGECODE) FROM ADMININBOXCHANGE";
            try
            {
                System.Data.DataTable dt = LoadFiles(connectionstring, sqlStr);
                // MAX over an empty table still yields one row whose value is DBNull; its ToString
                // is empty, so Convert.ToInt64 throws and the catch below sets 0.
                if (dt != null && dt.Rows.Count > 0)
                    primarykey = Convert.ToInt64(dt.Rows[0][0].ToString());
                else
                    primarykey = 0;
            }
            catch
            {
                primarykey = 0;
            }
            return primarykey;
        }
        /// <summary>
        /// Moves to User in Box
        /// </summary>
        /// <param name="UserCode"></param>
        /// <param name="FileCode"></param>
        /// <param name="EntryDateInTaskbox"></param>
        /// <param name="FileType"></param>
        /// <param name="Location"></param>
        /// <returns></returns>
        public bool MoveToUserInBox(long UserCode, long FileCode, string EntryDateInTaskbox, string FileType, string Location)
        {
            // Without a column list the values bind by the table's column order: user, file, entry
            // date text, file type, location. The three text values are quote-escaped first.
            string strSQL = "INSERT INTO USERTASKBOX VALUES (" + UserCode + ", " + FileCode + ", '" + EscapeSql(EntryDateInTaskbox) + "','" + EscapeSql(FileType) + "','" + EscapeSql(Location) + "')";
            return CommonOperation(connectionstring, strSQL);
        }
        public System.Data.DataTable LoadInboxFilesForDashBoard(long UserCode)
        {
            // At most 15 of the user's inbox rows, newest entry first, using FIRST/SKIP paging.
            // The columns match LoadInboxFiles: code, name, entry date, age in days, type,
            // location.
            string sqlStr = "SELECT FIRST 15 SKIP 0 USERTASKBOX.FILECODE, \"FILE\".FILENAME,USERTASKBOX.ENTRYDATEINTASKBOX,CAST('NOW' AS DATE) - CAST(USERTASKBOX.ENTRYDATEINTASKBOX AS DATE) ,USERTASKBOX.FILETYPE, USERTASKBOX.LOCATION FROM \"FILE\",USERTASKBOX WHERE USERTASKBOX.USERCODE =" + UserCode + "AND \"FILE\".FILECODE = USERTASKBOX.FILECODE ORDER BY USERTASKBOX.ENTRYDATEINTASKBOX DESCENDING";
            return LoadFiles(connectionstring, sqlStr);
        }
        public int LoadPages(long FileCode)
        {
            string sqlStr = "SELECT \"PAGES\" FROM FILEMASTER WHERE FILECODE = " + FileCode;
            // Reuses the single-value helper that returns a string, then converts it to int.
            // Nothing here catches a conversion error, so it reaches the caller.
            return Convert.ToInt32(LoadFileNameLocation(connectionstring, sqlStr));
        }
        public string LoadFileNameLocation(long FileCode)
        {
            // Returns the FILENAME of one file as text through the helper overload that takes SQL.
            string sqlStr = "SELECT \"FILE\".FILENAME FROM \"FILE\" WHERE FILECODE = " + FileCode;
            return LoadFileNameLocation(connectionstring, sqlStr);
        }
        public System.Data.DataTable LoadFilesName(long FileCode)
        {
            // The join means a name comes back only while the file sits in some inbox, with one
            // row per USERTASKBOX entry, so the same name can repeat.
            string sqlStr = "SELECT \"FILE\".FILENAME FROM \"FILE\",USERTASKBOX WHERE \"FILE\".FILECODE = " + FileCode + " AND \"FILE\".FILECODE = USERTASKBOX.FILECODE";
            return LoadFiles(connectionstring, sqlStr);
        }
        public string LoadFilesCode(string FileName)
        {
            // Reverse lookup from an exact file name to its code, limited to files present in an
            // inbox, and returned as text.
            string sqlStr = "SELECT \"FILE\".FILECODE FROM \"FILE\",USERTASKBOX WHERE \"FILE\".FILENAME = '" + EscapeSql(FileName)
                + "' AND \"FILE\".FILECODE = USERTASKBOX.FILECODE";
            return LoadFileNameLocation(connectionstring, sqlStr);
        }
        /// <summary>
        /// Load Files to UserInBox
        /// </summary>
        /// <param name="UserCode"></param>
        /// <returns></returns>
        public System.Data.DataTable LoadFilesToUserInBox(long UserCode)
        {
            // Every file in the user's inbox; the fourth column subtracts the entry date from
            // today, so an entry made three days ago shows 3.
            string sqlStr = "SELECT \"FILE\".FILECODE,\"FILE\".FILENAME,USERTASKBOX.ENTRYDATEINTASKBOX,CAST('NOW' AS DATE) - CAST(USERTASKBOX.ENTRYDATEINTASKBOX AS DATE) ,USERTASKBOX.FILETYPE, USERTASKBOX.LOCATION FROM \"FILE\",USERTASKBOX WHERE USERTASKBOX.USERCODE = " + UserCode + " AND \"FILE\".FILECODE = USERTASKBOX.FILECODE";
            return LoadFiles(connectionstring, sqlStr);
        }
        public bool DeleteFromUserInBox(long FileCode)
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                // Matches on FILECODE alone, so the row is removed whichever user holds the file.
                // Any exception is turned into false.
                string StrSql = "DELETE FROM USERTASKBOX WHERE FILECODE = " + FileCode;
                return CommonOperation(connectionstring, StrSql);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Restore From UserInbox
        /// </summary>
        /// <param name="FileCode"></param>
        /// <returns></returns>
        public bool RestoreFromUserInBox(long FileCode)
        {
            // Issues the same delete as DeleteFromUserInBox but has no exception guard, so a
            // thrown error reaches the caller.
            string StrSql = "DELETE FROM USERTASKBOX WHERE FILECODE = " + FileCode;
            return CommonOperation(connectionstring, StrSql);
        }
        /// <summary>
        /// Loads data From UserInBox for rooms
        /// </summary>
        /// <param name="UserCode"></param>
        /// <returns></returns>
        public System.Data.DataTable LoadDataFromUserInBoxforRooms(long UserCode)
        {
            // Grid-ready listing of one user's inbox with display aliases. Joining USERMASTER with
            // MARKDELETE = 0 drops the entries of users marked deleted.
            string sqlStr = "SELECT \"FILE\".FILECODE,\"FILE\".FILENAME AS \"File Name\",USERMASTER.USERLOGINNAME AS \"User Name\", USERTASKBOX.ENTRYDATEINTASKBOX AS \"Entry Date\",CAST('NOW' AS DATE) - CAST(USERTASKBOX.ENTRYDATEINTASKBOX AS DATE) AS \"File Age\",USERTASKBOX.FILETYPE AS \"File Type\" ,USERTASKBOX.LOCATION as \"Location\" FROM \"FILE\",USERTASKBOX,USERMASTER WHERE \"FILE\".FILECODE = USERTASKBOX.FILECODE AND USERTASKBOX.USERCODE=USERMASTER.USERCODE AND USERTASKBOX.USERCODE=" + UserCode + " AND USERMASTER.MARKDELETE=0";
            return LoadFiles(connectionstring, sqlStr);
        }
        /// <summary>
        /// Loads data From UserInBox for Admin
        /// </summary>
        /// <param name="UserCode"></param>
        /// <returns></returns>
        public System.Data.DataTable LoadDataFromUserInBoxforAdmin(long UserCode)
        {
            // Returns the same columns, aliases and filters as LoadDataFromUserInBoxforRooms.
            string sqlStr = "SELECT \"FILE\".FILECODE,\"FILE\".FILENAME AS \"File Name\",USERMASTER.USERLOGINNAME AS \"User Name\" ,USERTASKBOX.ENTRYDATEINTASKBOX AS \"Entry Date\",CAST('NOW' AS DATE) - CAST(USERTASKBOX.ENTRYDATEINTASKBOX AS DATE) AS \"File Age\", USERTASKBOX.FILETYPE AS \"File Type\" ,USERTASKBOX.LOCATION as \"Location\" FROM \"FILE\",USERTASKBOX,USERMASTER WHERE \"FILE\".FILECODE = USERTASKBOX.FILECODE AND USERTASKBOX.USERCODE=USERMASTER.USERCODE AND USERTASKBOX.USERCODE=" + UserCode + " AND USERMASTER.MARKDELETE=0";
            return LoadFiles(connectionstring, sqlStr);
        }
        public System.Data.DataTable LoadDataFromInboxOfAllUsers()
        {
            // All users' inbox rows, skipping users marked deleted. Here the login column keeps
            // its raw name USERLOGINNAME instead of the "User Name" alias, which matters to code
            // that reads columns by name.
            string sqlStr = "SELECT \"FILE\".FILECODE,\"FILE\".FILENAME AS \"File Name\",USERMASTER.USERLOGINNAME,USERTASKBOX.ENTRYDATEINTASKBOX AS \"Entry Date\",CAST('NOW' AS DATE) - CAST(USERTASKBOX.ENTRYDATEINTASKBOX AS DATE) AS \"File Age\",USERTASKBOX.FILETYPE AS \"File Type\",USERTASKBOX.LOCATION as \"Location\" FROM \"FILE\",USERTASKBOX,USERMASTER WHERE \"FILE\".FILECODE = USERTASKBOX.FILECODE AND USERMASTER.USERCODE=USERTASKBOX.USERCODE AND USERMASTER.MARKDELETE=0";
            return LoadFiles(connectionstring, sqlStr);
        }
        public bool TransferInboxData(long UserCode1, long UserCode2, long FileCode)
        {
            // Moves one file's inbox entry from UserCode1 to UserCode2. Only a row currently owned
            // by UserCode1 changes; a different source user leaves the table untouched.
            string StrSql = "UPDATE USERTASKBOX SET USERCODE= " + UserCode2 + " WHERE USERCODE= " + UserCode1 + " AND  FILECODE=" + FileCode;
            return CommonOperation(connectionstring, StrSql);
        }
        /// <summary>
        /// Load InBox Files
        /// </summary>
        /// <param name="UserCode"></param>
        /// <returns></returns>
        public System.Data.DataTable LoadInboxFiles(long UserCode)
        {
            // Same columns as LoadInboxFilesForDashBoard, without the 15-row limit or the date
            // ordering.
            string sqlStr = "SELECT USERTASKBOX.FILECODE, \"FILE\".FILENAME,USERTASKBOX.ENTRYDATEINTASKBOX,CAST('NOW' AS DATE) - CAST(USERTASKBOX.ENTRYDATEINTASKBOX AS DATE) ,USERTASKBOX.FILETYPE, USERTASKBOX.LOCATION FROM \"FILE\",USERTASKBOX WHERE USERTASKBOX.USERCODE =" + UserCode + "AND \"FILE\".FILECODE = USERTASKBOX.FILECODE";
            return LoadFiles(connectionstring, sqlStr);
        }
        /// <summary>
        /// Checkin File
        /// </summary>
        /// <param name="FileCode"></param>
        /// <param name="UserCode"></param>
        /// <param name="fileLocation"></param>
        /// <returns></returns>
        public bool CheckInFile(long FileCode, long UserCode, string fileLocation)
        {
            // Check-in here is the removal of the file's inbox rows by FILECODE, for any holder;
            // the result is true only when CommonOperation reports success.
            bool blnCheckInFile = false;
            GeneralUtility gLty = new GeneralUtility();
            Explorer exObj = new Explorer(connectionstring);
            string SqlDelete = "DELETE FROM USERTASKBOX WHERE FILECODE =" + FileCode;
            if (CommonOperation(connectionstring, SqlDelete))
            {
                blnCheckInFile = true;
            }
            return blnCheckInFile;
        }
        public bool CheckInFile(long FileCode, long UserCode)
        {
            // Performs the same delete as the three-argument overload.
            bool blnCheckInFile = false;
            GeneralUtility gLty = new GeneralUtility();
            Explorer exObj = new Explorer(connectionstring);
            string SqlDelete = "DELETE FROM USERTASKBOX WHERE FILECODE =" + FileCode;
            if (CommonOperation(connectionstring, SqlDelete))
            {
                blnCheckInFile = true;
            }
            return blnCheckInFile;
        }
        public bool Set_CheckedOut(int NodeLevel, bool CheckedOut, long ObjectCode, long UserCode, TreeView TreeviewControl)
        {
            GeneralUtility obj = new GeneralUtility();
            bool blnSet_CheckedOut = false;
            string sqlStr = null;
            // Maps the flag to the 1 or 0 stored in CHECKEDOUT, which IsCheckedOut later compares
            // against 1.
            int setChkVal = 0;
            Tree tObj;
            if (CheckedOut == true)
            {
                setChkVal = 1;
            }
            else
            {
                setChkVal = 0;
            }

            // Level picks the table: 1 DRAWER, 2 BINDER, 3 or deeper FOLDER. For a level below 1,
            // sqlStr stays null and that null is passed on.
            if (NodeLevel == 1)
            {
                sqlStr = "UPDATE DRAWER SET CHECKEDOUT = " + setChkVal + " WHERE DRAWERCODE = " + ObjectCode;
            }
            else if (NodeLevel == 2)
            {
                sqlStr = "UPDATE BINDER SET CHECKEDOUT = " + setChkVal + " WHERE BINDERCODE = " + ObjectCode;
            }
            else if (NodeLevel >= 3)
            {
                sqlStr = "UPDATE FOLDER SET CHECKEDOUT = " + setChkVal + " WHERE FOLDERCODE = " + ObjectCode;
            }
            if (CommonOperation(connectionstring, sqlStr))
            {
                // The database update comes first; the tree is recolored only after it succeeds,
                // so a failed update leaves the display unchanged and returns false.
                tObj = new Tree(connectionstring);
                if (CheckedOut == true)
                {
                    blnSet_CheckedOut = true;
                    // Works on TreeviewControl.SelectedNode, so the node being flagged must be the
                    // selected one; with no selection this throws after the database row has
                    // already changed.
                    TreeviewControl.SelectedNode.ForeColor = Color.Blue;
                    tObj.SetColorCode(true, TreeviewControl);
                }
                else
                {
                    blnSet_CheckedOut = true;
                    TreeviewControl.SelectedNode.ForeColor = Color.Black;
                    tObj.SetColorCode(false, TreeviewControl);
                }
            }
            return blnSet_CheckedOut;
        }
        public bool Set_CheckedOut(int NodeLevel, bool CheckedOut, long ObjectCode, long UserCode)
        {
            // The same level-to-table mapping without touching any control. Any exception,
            // including one from CommonOperation, yields false.
            GeneralUtility obj = new GeneralUtility();
            bool blnSet_CheckedOut = false;
            string sqlStr = null;
            int setChkVal = 0;
            try
            {
                if (CheckedOut == true)
                {
                    setChkVal = 1;
                }
                else
                {
                    setChkVal = 0;
                }
                if (NodeLevel == 1)
                {
                    sqlStr = "UPDATE DRAWER SET CHECKEDOUT = " + setChkVal + " WHERE DRAWERCODE = " + ObjectCode;
                }
                else if (NodeLevel == 2)
                {
                    sqlStr = "UPDATE BINDER SET CHECKEDOUT = " + setChkVal + " WHERE BINDERCODE = " + ObjectCode;
                }
                else if (NodeLevel >= 3)
                {
                    sqlStr = "UPDATE FOLDER SET CHECKEDOUT = " + setChkVal + " WHERE FOLDERCODE = " + ObjectCode;
                }
                if (CommonOperation(connectionstring, sqlStr))
                {
                    blnSet_CheckedOut = true;
                }
            }
            catch
            {
                blnSet_CheckedOut = false;
            }
            return blnSet_CheckedOut;
        }
        public bool UpdateAllAsCheckedOut(long ObjectCode, int ObjectLevel, long UserCode)
        {
            // Only the flag update on the starting object sets the return value; the results of
            // the file moves and of the child updates are not folded in.
            bool blnUpdateAllAsCheckedOut = false;
            DataTable dt = null;
            Explorer exObj = new Explorer(connectionstring);
            blnUpdateAllAsCheckedOut = Set_CheckedOut(ObjectLevel, true, ObjectCode, UserCode);
            // Moves the object's own direct files into the user's inbox before descending.
            FilesToCheckOut(ObjectCode, UserCode);
            // Children of a drawer (level 1) are binders; children of a binder or folder are
            // folders. For level 0 neither branch runs, dt stays null and the loop is skipped.
            if (ObjectLevel + 1 == 2)
            {
                dt = exObj.LoadBinder(ObjectCode);
            }
            else if (ObjectLevel + 1 >= 3)
            {
                dt = exObj.LoadFolder(ObjectCode);
            }
            if (dt != null)
            {
                // Trace for drawer 5 holding binders 7 and 8: each binder is flagged at level 2,
                // then either recursed into when HasChild is positive or has its own files moved
                // to the inbox.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Set_CheckedOut(ObjectLevel + 1, true, Convert.ToInt64(dt.Rows[i][0]), UserCode);
                    if (exObj.HasChild(Convert.ToInt64(dt.Rows[i][0]), ObjectLevel + 1) > 0)
                        UpdateAllAsCheckedOut(Convert.ToInt64(dt.Rows[i][0]), ObjectLevel + 1, UserCode);
                    else
                        FilesToCheckOut(Convert.ToInt64(dt.Rows[i][0]), UserCode);
                }
            }
            return blnUpdateAllAsCheckedOut;
        }
        public bool IsCheckedOut(int NodeLevel, long ObjectCode)
        {
            bool blnIsCheckedOut = false;
            // Level 0 is answered false without a query; level 1 reads DRAWER, 2 BINDER, 3 or
            // deeper FOLDER.
            if (NodeLevel != 0)
            {
                string sqlStr = null;
                DataTable dt = new DataTable();
                if (NodeLevel == 1)
                    sqlStr = "SELECT CHECKEDOUT FROM DRAWER WHERE DRAWERCODE = " + ObjectCode;
                else if (NodeLevel == 2)
                    sqlStr = "SELECT CHECKEDOUT FROM BINDER WHERE BINDERCODE = " + ObjectCode;
                else if (NodeLevel >= 3)
                    sqlStr = "SELECT CHECKEDOUT FROM FOLDER WHERE FOLDERCODE = " + ObjectCode;
                dt = LoadFiles(connectionstring, sqlStr);
                if (dt.Rows.Count > 0)
                {
                    // Only the stored value 1 counts as checked out; any other value, or a missing
                    // row, gives false.
                    if (Convert.ToInt32(dt.Rows[0][0]) == 1)
                    {
                        blnIsCheckedOut = true;
                    }
                    else
                    {
                        blnIsCheckedOut = false;
                    }
                }
                else
                {
                    blnIsCheckedOut = false;
                }
            }
            else
                blnIsCheckedOut = false;
            return blnIsCheckedOut;
        }
        public bool HasFiles(long ParentCode)
        {
            bool blnHasFiles = false;
            DataTable dt = new DataTable();
            // True when the parent has at least one file that appears in no user's inbox, that is,
            // a file nobody currently has checked out.
            string sqlStr = "SELECT FILECODE, FILENAME FROM \"FILE\" WHERE PARENTCODE =" + ParentCode + " AND FILECODE NOT IN " +
                                "(SELECT USERTASKBOX.FILECODE FROM USERTASKBOX)";
            dt = LoadFiles(connectionstring, sqlStr);
            if (dt.Rows.Count > 0)
                blnHasFiles = true;
            else
            {
                blnHasFiles = false;
            }
            return blnHasFiles;
        }
        /// <summary>
        /// Has Files as checkedOut
        /// </summary>
        /// <param name="ParentCode"></param>
        /// <returns></returns>
        public bool HasFilesAsCheckedOut(long ParentCode)
        {
            bool blnHasFiles = false;
            DataTable dt = new DataTable();
            // The converse of HasFiles: true when at least one file under the parent appears in
            // some inbox.
            string sqlStr = "SELECT FILECODE, FILENAME FROM \"FILE\" WHERE PARENTCODE =" + ParentCode + " AND FILECODE IN " +
                                "(SELECT USERTASKBOX.FILECODE FROM USERTASKBOX)";
            dt = LoadFiles(connectionstring, sqlStr);
            if (dt.Rows.Count > 0)
                blnHasFiles = true;
            else
            {
                blnHasFiles = false;
            }
            return blnHasFiles;
        }
        /// <summary>
        /// Move files to User
        /// </summary>
        /// <param name="Parentcode"></param>
        /// <param name="UserCode"></param>
        /// <returns></returns>
        public bool FilesToCheckOut(long Parentcode, long UserCode)
        {
            bool blnFilesToCheckOut = false;
            DataTable dt = new DataTable();
            GeneralUtility gObj = new GeneralUtility();
            Explorer exObj = new Explorer(connectionstring);
            // Selects only direct files of the parent; files in child binders or folders are
            // handled by UpdateAllAsCheckedOut's recursion.
            string StrSql = "SELECT FILECODE FROM \"FILE\" WHERE PARENTCODE = " + Parentcode;
            dt = LoadFiles(connectionstring, StrSql);
            if (dt != null)
            {
                // Each file gets an inbox row stamped with the current time text from
                // GetDateTimeAsString, type MelmezaConstants.CheckOut and its location from
                // Explorer.GetOriginalLocation. The return value reflects only the last insert,
                // and is false when the parent has no files.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    blnFilesToCheckOut = MoveToUserInBox(UserCode, Convert.ToInt64(dt.Rows[i][0]), gObj.GetDateTimeAsString(), MelmezaConstants.CheckOut, exObj.GetOriginalLocation(Convert.ToInt64(dt.Rows[i][0])));
                }
            }
            return blnFilesToCheckOut;
        }
        /// <summary>
        /// Is Checked Out File
        /// </summary>
        /// <param name="FileCode"></param>
        /// <param name="LoginUser"></param>
        /// <returns></returns>
        public bool IsCheckedOutFile(long FileCode, string LoginUser)
        {
            bool blnIsCheckedOutFile = false;
            Users uObj = new Users(connectionstring);
            DataTable dt = new DataTable();
            // The login name is first resolved to a user code through Users.GetUserCode, so the
            // result is true only when that particular user holds the file.
            string strSql = "SELECT FILECODE FROM USERTASKBOX WHERE FILECODE =" + FileCode + " AND USERCODE = " + uObj.GetUserCode(LoginUser);
            dt = LoadFiles(connectionstring, strSql);
            if (dt.Rows.Count > 0)
            {
                blnIsCheckedOutFile = true;
            }
            else
            {
                blnIsCheckedOutFile = false;
            }
            return blnIsCheckedOutFile;
        }
        public bool IsCheckedOutFile(long FileCode)
        {
            bool blnIsCheckedOutFile = false;
            Users uObj = new Users(connectionstring);
            try
            {
                // Ignores the user and reports whether any inbox row exists for the file; a query
                // error counts as not checked out.
                string strSql = "SELECT FILECODE FROM USERTASKBOX WHERE FILECODE =" + FileCode;
                DataTable dt = LoadFiles(connectionstring, strSql);
                if (dt.Rows.Count > 0)
                {
                    blnIsCheckedOutFile = true;
                }
                else
                {
                    blnIsCheckedOutFile = false;
                }
            }
            catch
            {
                blnIsCheckedOutFile = false;
            }
            return blnIsCheckedOutFile;
        }
        public void SetAsCheckedOut(TreeNode trTreeNode, int NodeLevel, TreeView TreeViewControl)
        {
            // Depth-first walk over the descendants of trTreeNode, not the node itself. Each
            // node's Name must parse as a long object code, and TreeNode.Level is reused as the
            // hierarchy level, so root nodes at level 0 are never marked.
            foreach (TreeNode a in trTreeNode.Nodes)
            {
                if (IsCheckedOut(a.Level, Convert.ToInt64(a.Name)) == true)
                {
                    // A marked node turns blue and gets an italic, underlined copy of the tree's
                    // font. Nodes that are not checked out are left as they are rather than reset.
                    Font oldfont = TreeViewControl.Font;
                    a.ForeColor = Color.Blue;
                    Font font1 = new Font(oldfont, FontStyle.Italic | FontStyle.Underline);
                    a.NodeFont = font1;
                }
                SetAsCheckedOut(a, a.Level, TreeViewControl);
            }
        }
        public bool UpdateAllAsCheckedIn(long ObjectCode, int ObjectLevel, long UserCode)
        {
            bool blnUpdateAllAsChekedIn = false;
            DataTable dt = null;
            Explorer exObj = new Explorer(connectionstring);
            // Files under the object are checked in only when clearing its own flag succeeded;
            // otherwise the result stays false at this point.
            if (Set_CheckedOut(ObjectLevel, false, ObjectCode, UserCode))
                blnUpdateAllAsChekedIn = FilesToCheckIn(ObjectCode, UserCode);
            // Child selection mirrors UpdateAllAsCheckedOut: binders under a drawer, folders under
            // a binder or folder.
            if (ObjectLevel + 1 == 2)
            {
                dt = exObj.LoadBinder(ObjectCode);
            }
            else if (ObjectLevel + 1 >= 3)
            {
                dt = exObj.LoadFolder(ObjectCode);
            }
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // When children exist, the return value ends up as the result of clearing the
                    // last child's flag, replacing the earlier file result.
                    blnUpdateAllAsChekedIn = Set_CheckedOut(ObjectLevel + 1, false, Convert.ToInt64(dt.Rows[i][0]), UserCode);
                    FilesToCheckIn(Convert.ToInt64(dt.Rows[i][0]), UserCode);
                    if (exObj.HasChild(Convert.ToInt64(dt.Rows[i][0]), ObjectLevel + 1) > 0)
                        UpdateAllAsCheckedIn(Convert.ToInt64(dt.Rows[i][0]), ObjectLevel + 1, UserCode);
                }
            }
            return blnUpdateAllAsChekedIn;
        }
        /// <summary>
        /// Files To Check In
        /// </summary>
        /// <param name="Parentcode"></param>
        /// <param name="UserCode"></param>
        /// <returns></returns>
        public bool FilesToCheckIn(long Parentcode, long UserCode)
        {
            bool blnFilesToCheckIn = false;
            DataTable dt = new DataTable();
            Explorer exObj = new Explorer(connectionstring);
            string StrSql = "SELECT FILECODE FROM \"FILE\" WHERE PARENTCODE = " + Parentcode;
            dt = LoadFiles(connectionstring, StrSql);
            // Checks in each direct file of the parent through CheckInFile, which deletes its
            // inbox rows; with no files the result stays false.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (CheckInFile(Convert.ToInt64(dt.Rows[i][0]), UserCode))
                    blnFilesToCheckIn = CheckInFile(Convert.ToInt64(dt.Rows[i][0]), UserCode);
            }
            return blnFilesToCheckIn;
        }
        /// <summary>
        /// Update Checked Folder
        /// </summary>
        /// <param name="FolderCode"></param>
        /// <returns></returns>
        public bool UpdateCheckedFolder(long FolderCode)
        {
            bool blnUpdateCheckedFolder = false;
            DataTable dt = new DataTable();
            // Clears this folder's flag, then walks upward using PARENTTYPE to choose the next
            // table.
            string SqlUpdate = "UPDATE FOLDER SET CHECKEDOUT = 0 WHERE FOLDERCODE =" + FolderCode;
            if (CommonOperation(connectionstring, SqlUpdate))
            {
                SqlUpdate = "SELECT PARENTCODE, PARENTTYPE FROM FOLDER WHERE FOLDERCODE =" + FolderCode;
                dt = LoadFiles(connectionstring, SqlUpdate);
                // FLDR recurses into the parent folder, BNDR hands off to UpdateCheckedBinder and
                // DR to UpdateCheckedDrawer. For example, folder 12 in folder 9 in binder 4 in
                // drawer 2 clears 12, 9, 4 and 2. Any other type, or a missing row, stops the walk
                // and returns false.
                if (dt.Rows.Count > 0 && dt.Rows[0][1].ToString() == "FLDR")
                    blnUpdateCheckedFolder = UpdateCheckedFolder(Convert.ToInt64(dt.Rows[0][0]));
                else if (dt.Rows.Count > 0 && dt.Rows[0][1].ToString() == "BNDR")
                    blnUpdateCheckedFolder = UpdateCheckedBinder(Convert.ToInt64(dt.Rows[0][0]));
                else if (dt.Rows.Count > 0 && dt.Rows[0][1].ToString() == "DR")
                    blnUpdateCheckedFolder = UpdateCheckedDrawer(Convert.ToInt64(dt.Rows[0][0]));
            }
            return blnUpdateCheckedFolder;
        }
        /// <summary>
        /// Update Checked Binder
        /// </summary>
        /// <param name="BinderCode"></param>
        /// <returns></returns>
        public bool UpdateCheckedBinder(long BinderCode)
        {
            bool blnUpdateCheckedBinder = false;
            string SqlUpdate = "UPDATE BINDER SET CHECKEDOUT = 0 WHERE BINDERCODE =" + BinderCode;
            if (CommonOperation(connectionstring, SqlUpdate))
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                // Expects the binder row to exist: Rows[0] is read without a count check, so a
                // missing row throws.
                SqlUpdate = "SELECT PARENTCODE FROM BINDER WHERE BINDERCODE = " + BinderCode;
                dt = LoadFiles(connectionstring, SqlUpdate);
                blnUpdateCheckedBinder = UpdateCheckedDrawer(Convert.ToInt64(dt.Rows[0][0]));
            }
            return blnUpdateCheckedBinder;
        }
        /// <summary>
        /// UPDATE CHECKED DRAWER
        /// </summary>
        /// <param name="DrawerCode"></param>
        /// <returns></returns>
        public bool UpdateCheckedDrawer(long DrawerCode)
        {
            // The drawer is the top of the chain, so the upward walk ends here.
            string SqlUpdate = "UPDATE DRAWER SET CHECKEDOUT = 0 WHERE DRAWERCODE =" + DrawerCode;
            return CommonOperation(connectionstring, SqlUpdate);
        }
        /// <summary>
        /// Obtains the  Author
        /// </summary>
        /// <param name="Filecode"></param>
        /// <returns></returns>
        public string GetAuthorFullName(long Filecode)
        {
            try
            {
                // Takes the first inbox row for the file and maps its login name to a full name
                // through Users.GetName. Returns "" when no one holds the file or the lookup
                // fails.
                string SqlStr = "SELECT UB.USERCODE, UM.USERLOGINNAME FROM USERTASKBOX UB, USERMASTER UM " +
                 "WHERE UB.USERCODE = UM.USERCODE AND UB.FILECODE = " + Filecode;
                System.Data.DataTable dt = LoadFiles(connectionstring, SqlStr);
                if (dt.Rows.Count > 0)
                {
                    Users usrObj = new Users(connectionstring);
                    string UserFullName = usrObj.GetName(dt.Rows[0][1].ToString());
                    return UserFullName;
                }
                else
                    return "";
            }
            catch
            {
                return "";
            }
        }
        public bool SetBySameUser(long Filecode, long UserCode)
        {
            try
            {
                // Compares only the first row returned; true when that holder is UserCode, and
                // false when no row exists or an error occurs.
                string strSql = "SELECT USERCODE FROM USERTASKBOX WHERE FILECODE =" + Filecode;
                DataTable dt = LoadFiles(connectionstring, strSql);
                if (dt.Rows.Count > 0)
                {
                    if (Convert.ToInt64(dt.Rows[0][0]) == UserCode)
                    {
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Retreive the filetyoe for the Checkedout held in UserTaskBox
        /// </summary>
        /// <param name="FileCode"></param>
        /// <returns></returns>
        public string GetFiletypeOfCheckedOutFile(long FileCode)
        {
            string FileType = "";
            try
            {
                // Reads the type stored when the file entered an inbox, which is
                // MelmezaConstants.CheckOut for rows inserted by FilesToCheckOut. Returns "" for
                // no row or an error.
                string strSql = "SELECT FILETYPE FROM USERTASKBOX WHERE FILECODE = " + FileCode;
                DataTable dt = LoadFiles(Database.Connectionstring, strSql);
                if (dt.Rows.Count > 0)
                    FileType = dt.Rows[0][0].ToString();
                else
                    FileType = "";
            }
            catch
            {
                FileType = "";
            }
            return FileType;
        }
        public bool CheckOutObject(long ObjectCode, long Usercode, int ObjectLevel)
        {
            bool blnCheckOutDrawer = false;
            try
            {
                string strSql = "";
                Explorer exObj = new Explorer(connectionstring);
                // Explorer.GetParentType turns the level into DR, BNDR or FLDR, which selects the
                // stored procedure called with the object and user codes. Any other code leaves
                // strSql empty, and that empty text still goes to CommonOperation.
                if (exObj.GetParentType(ObjectLevel) == "DR")
                    strSql = "EXECUTE PROCEDURE DRAWERCHECKOUT(" + ObjectCode + ", " + Usercode + ")";
                else if (exObj.GetParentType(ObjectLevel) == "BNDR")
                    strSql = "EXECUTE PROCEDURE BINDERCHECKOUT(" + ObjectCode + ", " + Usercode + ")";
                else if (exObj.GetParentType(ObjectLevel) == "FLDR")
                    strSql = "EXECUTE PROCEDURE FOLDERCHECKOUT(" + ObjectCode + ", " + Usercode + ")";
                blnCheckOutDrawer = CommonOperation(connectionstring, strSql);
            }
            catch
            {
                blnCheckOutDrawer = false;
            }
            return blnCheckOutDrawer;
        }
        public bool CheckInObject(long ObjectCode, int ObjectLevel, long UserCode, int AllFiles)
        {
            bool blnCheckInDrawer = false;
            try
            {
                string strSql = "";
                Explorer exObj = new Explorer(connectionstring);
                // The same dispatch as CheckOutObject, passing AllFiles as a third procedure
                // argument unchanged.
                if (exObj.GetParentType(ObjectLevel) == "DR")
                    strSql = "EXECUTE PROCEDURE DRAWER_CHECKIN(" + ObjectCode + ", " + UserCode + ", " + AllFiles + ")";
                else if (exObj.GetParentType(ObjectLevel) == "BNDR")
                    strSql = "EXECUTE PROCEDURE BINDER_CHECKIN(" + ObjectCode + ", " + UserCode + ", " + AllFiles + ")";
                else if (exObj.GetParentType(ObjectLevel) == "FLDR")
                    strSql = "EXECUTE PROCEDURE FOLDER_CHECKIN(" + ObjectCode + ", " + UserCode + ", " + AllFiles + ")";
                blnCheckInDrawer = CommonOperation(connectionstring, strSql);
            }
            catch
            {
                blnCheckInDrawer = false;
            }
            return blnCheckInDrawer;
        }

        public Boolean IS_CHECKEDOUT_ANYCHILD(long ObjectCode, String ObjectType)
        {
            Boolean blnIS_CHECKEDOUT_ANYCHILD = false;
            Int32 RetVal = 0;
            try
            {
                IxmeRia.Explorer exObj = new IxmeRia.Explorer();
                // Reads the IS_CHECKEDOUT column of the selectable procedure for this object code
                // and type text. Any nonzero value means true; a null table, no row, or a DBNull
                // value that makes Convert.ToInt32 throw all give false.
                String strSql = "SELECT IS_CHECKEDOUT_ANYCHILD.IS_CHECKEDOUT FROM IS_CHECKEDOUT_ANYCHILD(" + ObjectCode + ", '" + EscapeSql(ObjectType) + "')";
                DataTable dt = exObj.LoadNodes(Database.Connectionstring, strSql);
                if (dt != null && dt.Rows.Count > 0)
                {
                    RetVal = Convert.ToInt32(dt.Rows[0][0]);
                    if (RetVal != 0)
                    {
                        blnIS_CHECKEDOUT_ANYCHILD = true;
                    }
                    else
                        blnIS_CHECKEDOUT_ANYCHILD = false;
                }
                else
                    blnIS_CHECKEDOUT_ANYCHILD = false;
            }
            catch
            {
                blnIS_CHECKEDOUT_ANYCHILD = false;
            }
            return blnIS_CHECKEDOUT_ANYCHILD;
        }
    }
}
