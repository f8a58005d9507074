/*
 * Manages scanned-file records across the FILE and FILEMASTER tables. It covers adding a file row
 * and then its content row, listing files per parent, soft-deleting them and listing the results,
 * renaming them, detecting name clashes, and per-user scan-lock passwords. Every query is built as
 * SQL text and run on the shared Database.Connectionstring through inherited helpers.
 * LoadFiles(connection, sql) returns tables, CommonOperation returns a bool for writes,
 * LoadFileNameLocation returns one string, and SaveBLOBData stores binary content. FILE and
 * FILEMASTER rows are joined on FILECODE. Deletion sets FILE.DELETED to 1, and a file counts as
 * moved to the global recycle bin when DELETEINFO holds it with DELETEDTOGLOBAL = 1.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using IxmeRia;
using System.Drawing;

namespace SolriMex
{
    public class Scanning : IxmeRia.Scanning
    {
        /// <summary>
        /// Shared across all instances and starts as an empty string.
        /// </summary>
        public static string QuickFileLocation = "";
        private static string EscapeSqlText(string Value)
        {
            if (Value == null) return Value;
            return Value.Replace("'", "''");
        }
        public bool DuplicateFileNameSameLocation(string FileName, string ParentType, long ParentCode)
        {

            bool Exists = false;
            // Upper-cases both sides so the match ignores case, and counts only files that are not
            // deleted, not in cold storage and have a FILEMASTER row. FileName must not be null,
            // because ToUpper is called on it.
            string strSql = "SELECT COUNT(*) FROM \"FILE\",FILEMASTER WHERE upper(FILENAME) = '" + EscapeSqlText(FileName.ToUpper()) + "' AND PARENTTYPE ='" + EscapeSqlText(ParentType) + "' " +
               "AND PARENTCODE =" + ParentCode + " AND \"FILE\".FILECODE = FILEMASTER.FILECODE AND \"FILE\".DELETED = 0 AND \"FILE\".TOCOLDSTORAGE = 0";
            DataTable dtblDup = LoadFiles(Database.Connectionstring, strSql);
            // COUNT(*) always yields exactly one row, so reading Rows[0] is fine even when nothing
            // matches.
            if (Convert.ToInt32(dtblDup.Rows[0][0]) == 0)
                Exists = false;
            else
                Exists = true;
            return Exists;
        }
        public DataTable LoadScanFileForDashBoard(string ParentType, long UserCode)
        {
            // FIRST 15 SKIP 0 caps the result at the 15 most recently modified files this user
            // authored under the parent type. Files present in USERTASKBOX and deleted files are
            // left out.
            string strSql = "SELECT FIRST 15 SKIP 0 \"FILE\".FILECODE,\"FILE\".FILENAME,\"FILE\".FILECREATIONDATE,FILEMASTER.LAST_MODIFICATIONDATE FROM \"FILE\",FILEMASTER WHERE " +
                "\"FILE\".FILECODE = FILEMASTER.FILECODE AND \"FILE\".FILECODE NOT IN (SELECT USERTASKBOX.FILECODE FROM " +
                "USERTASKBOX) AND \"FILE\".DELETED = 0 AND \"FILE\".PARENTTYPE ='" + EscapeSqlText(ParentType) + "' AND FILEMASTER.AUTHOR =" + UserCode + " ORDER BY FILEMASTER.LAST_MODIFICATIONDATE DESCENDING";
            return LoadFiles(Database.Connectionstring, strSql);
        }
        public bool AddFilesToPersonal(long UserCode, string FileName, string CreationDate, string ParentType, long ParentCode, long PlacingUser)
        {
            // The FILE row stores PlacingUser in PERSONALTO. No FILECODE is given, so the code
            // that AddFilesInFileMaster needs has to be read back afterwards, for example with
            // LoadFilesCode.
            string strSql = "INSERT INTO \"FILE\" (FILENAME, FILECREATIONDATE, PARENTTYPE, PARENTCODE, PERSONALTO) VALUES('" +
                EscapeSqlText(FileName) + "', '" + EscapeSqlText(CreationDate) + "', '" + EscapeSqlText(ParentType) + "', " + ParentCode + ", " + PlacingUser + ")";
            return CommonOperation(Database.Connectionstring, strSql);
        }
        public string getFileType(long fileCode)
        {
            string strSql = "SELECT FILETYPE FROM FILEMASTER,\"FILE\" WHERE \"FILE\".FILECODE = FILEMASTER.FILECODE AND FILEMASTER.FILECODE =" + fileCode;
            string FileType = "";
            DataTable dtFileType = LoadFiles(Database.Connectionstring, strSql);
            // Returns an empty string when the file code has no FILE and FILEMASTER pair.
            if (dtFileType.Rows.Count > 0)
            {
                FileType = Convert.ToString(dtFileType.Rows[0][0]);
                return FileType;
            }
            else return "";
        }
        public bool UpdateFileStructure(long FileCode, string ParentType, long ParentCode, long PersonalTo)
        {
            // Moves the file under a new parent and also resets PERSONALTO. The three-argument
            // overload below leaves PERSONALTO as it is.
            string strSql = "UPDATE \"FILE\" SET PARENTTYPE = '" + EscapeSqlText(ParentType) + "' ,PARENTCODE = " + ParentCode +
                            ", PERSONALTO = " + PersonalTo + " WHERE FILECODE = " + FileCode;
            return CommonOperation(Database.Connectionstring, strSql);
        }
        public bool UpdateFiles(long FileCode, long UserCode)
        {
            // Soft delete: the row stays, DELETED becomes 1, and PLACINGUSER records who deleted
            // it, which the deleted-file lists below filter and join on.
            string strSql = "UPDATE \"FILE\" SET DELETED = 1, PLACINGUSER = " + UserCode + " WHERE FILECODE = " + FileCode;
            return CommonOperation(Database.Connectionstring, strSql);
        }
        public DataTable LoadFilesDeletedByUser(long UserCode)
        {
            // Lists files whose PLACINGUSER is this user, leaving out parent type 'WF' and any
            // file this same user already moved to the global bin. The scalar subquery repeats the
            // user's login name on every row.
            string strSql = "SELECT \"FILE\".FILECODE, \"FILE\".FILENAME, FM.FILETYPE,(SELECT USERLOGINNAME FROM USERMASTER WHERE USERCODE =" + UserCode + "),\"FILE\".FILECREATIONDATE," +
                "FM.LAST_MODIFICATIONDATE FROM \"FILE\", FILEMASTER" +
                " FM  WHERE \"FILE\".FILECODE = FM.FILECODE AND PARENTTYPE != 'WF' " +
                "AND \"FILE\".PLACINGUSER=" + UserCode +
                " AND \"FILE\".FILECODE NOT IN (SELECT DELETEDOBJECTCODE" +
                " FROM DELETEINFO WHERE DELETEDTOGLOBAL = 1 AND \"FILE\".PLACINGUSER = DELETEINFO.USERCODE)";
            return LoadFiles(Database.Connectionstring, strSql);
        }
        public DataTable LoadDeletedFilesFromGlobalRecycleBin()
        {
            // Shows global-bin entries from all users, with the login name joined through
            // PLACINGUSER. A file is dropped if its PLACINGUSER has no USERMASTER row.
            string strSql = "SELECT \"FILE\".FILECODE,\"FILE\".FILENAME,FILEMASTER.FILETYPE,USERMASTER.USERLOGINNAME,\"FILE\".FILECREATIONDATE,FILEMASTER.LAST_MODIFICATIONDATE" +
            " FROM \"FILE\",FILEMASTER,USERMASTER,DELETEINFO WHERE \"FILE\".PLACINGUSER=USERMASTER.USERCODE " +
            " AND \"FILE\".FILECODE=FILEMASTER.FILECODE AND \"FILE\".FILECODE=DELETEINFO.DELETEDOBJECTCODE AND DELETEINFO.DELETEDTOGLOBAL=1";
            return LoadFiles(Database.Connectionstring, strSql);
        }
        //admin
        public DataTable LoadAlltheDeletedFilesforAdminRoom()
        {
            // Same filtering as LoadFilesDeletedByUser but with no user filter. The login name
            // comes from a join, so files whose PLACINGUSER matches no user are left out.
            string strSql = "SELECT \"FILE\".FILECODE, \"FILE\".FILENAME, FM.FILETYPE,USERMASTER.USERLOGINNAME,\"FILE\".FILECREATIONDATE," +
                "FM.LAST_MODIFICATIONDATE FROM \"FILE\", FILEMASTER" +
                " FM,USERMASTER WHERE \"FILE\".PLACINGUSER= USERMASTER.USERCODE AND \"FILE\".FILECODE = FM.FILECODE AND PARENTTYPE != 'WF' " +
                " AND \"FILE\".FILECODE NOT IN (SELECT DELETEDOBJECTCODE" +
                " FROM DELETEINFO WHERE DELETEDTOGLOBAL = 1 AND \"FILE\".PLACINGUSER = DELETEINFO.USERCODE)";
            DataTable dtblloadferoom = LoadFiles(Database.Connectionstring, strSql);
            return dtblloadferoom;
        }

        public bool AddFiles(long UserCode, string FileName, string CreationDate, string ParentType, long ParentCode)
        {
            // Same as AddFilesToPersonal but leaves PERSONALTO unset.
            string strSql = "INSERT INTO \"FILE\" (FILENAME, FILECREATIONDATE, PARENTTYPE, PARENTCODE) VALUES('" + EscapeSqlText(FileName) +
                             "', '" + EscapeSqlText(CreationDate) + "', '" + EscapeSqlText(ParentType) + "', " + ParentCode + ")";
            return CommonOperation(Database.Connectionstring, strSql);

        }
        public bool RenameFileName(long FileCode, string FileName)
        {
            string strSql = "update \"FILE\" set FILENAME = '" + EscapeSqlText(FileName) + "'  WHERE FILECODE = " + FileCode;
            return CommonOperation(Database.Connectionstring, strSql);
        }
        public bool DuplicateRenameFileName(string FileName)
        {
            bool Return = false;
            // Checks for an exact name across every FILE row, whatever its parent, deleted or
            // cold-storage state. Unlike DuplicateFileNameSameLocation, no case folding is applied
            // here.
            string strSql = " select count(*) from \"FILE\" where FILENAME = '" + EscapeSqlText(FileName) + "' ";
            DataTable dtblRen = LoadFiles(Database.Connectionstring, strSql);
            if (Convert.ToInt32(dtblRen.Rows[0][0].ToString()) > 0)
            {
                Return = true;
            }
            else
            {
                Return = false;
            }
            return Return;
        }
        public string LoadFilesCode(string FileName)
        {
            // Looks up by name alone. The overload below also narrows the search by parent type.
            string strSql = "SELECT \"FILE\".FILECODE FROM \"FILE\" WHERE \"FILE\".FILENAME = '" + EscapeSqlText(FileName) + "'";
            return LoadFileNameLocation(Database.Connectionstring, strSql);
        }
        public string GetParentType(string FileName)
        {
            string strSql = "SELECT \"FILE\".PARENTTYPE FROM \"FILE\" WHERE \"FILE\".FILENAME = '" + EscapeSqlText(FileName) + "'";
            return LoadFileNameLocation(Database.Connectionstring, strSql);
        }

        public string LoadFilesCode(string FileName, string ParentType)
        {
            string strSql = "SELECT \"FILE\".FILECODE FROM \"FILE\" WHERE \"FILE\".FILENAME = '" + EscapeSqlText(FileName) + "' AND PARENTTYPE='" + EscapeSqlText(ParentType) + "'";
            return LoadFileNameLocation(Database.Connectionstring, strSql);
        }
        /// <summary>
        /// A non-empty result means a password is recorded for this object in OBJECTPASSWORD.
        /// </summary>
        public DataTable CheckFileCodeInDatabase(long FileCode)
        {
            string strSql = "SELECT USERCODE FROM OBJECTPASSWORD WHERE OBJECTCODE = " + FileCode;
            return LoadFiles(Database.Connectionstring, strSql);
        }
        public bool AddFilesInFileMaster(long FileCode, string FileType, long Author, byte[] BLOBData, string Last_ModificationDate)
        {
            // @BLOBData stays in the SQL text as a placeholder, and SaveBLOBData receives the
            // bytes alongside it. FileCode must already exist in FILE for the join queries in this
            // class to find the file.
            string strSql = "INSERT INTO FILEMASTER (FILECODE, FILETYPE, AUTHOR, FILECONTENT,LAST_MODIFICATIONDATE) VALUES (" + FileCode + ", '" + EscapeSqlText(FileType) +
                            "', " + Author + ", @BLOBData ,'" + EscapeSqlText(Last_ModificationDate) + "')";
            return SaveBLOBData(Database.Connectionstring, strSql, BLOBData);
        }
        public bool InsertObjectPassword(long FileCode, long UserCode, string Password)
        {
            string strSql = "INSERT INTO OBJECTPASSWORD (OBJECTCODE,USERCODE,\"PASSWORD\") VALUES(" + FileCode + ", " + UserCode + ", '" + EscapeSqlText(Password) + "')";
            return CommonOperation(Database.Connectionstring, strSql);
        }
        public DataTable CheckScanLockPassword(long UserCode)
        {
            string sqlQuery = "SELECT USERCODE,\"PASSWORD\" FROM LOCKSCANNED WHERE USERCODE=" + UserCode;
            return LoadFiles(Database.Connectionstring, sqlQuery);
        }
        /// <summary>
        /// Save = true inserts a new lock row and false updates an existing one. Callers pick the
        /// mode, for example by checking isScanLockOn first, since an update with no row changes
        /// nothing.
        /// </summary>
        public bool InsertUpdateScanPassword(long UserCode, string Password, bool Save)
        {
            string strSql = null;
            if (Save)
                strSql = "INSERT INTO LOCKSCANNED(USERCODE,\"PASSWORD\")VALUES(" + UserCode + ", '" + EscapeSqlText(Password) + "' )";
            else
                strSql = "UPDATE LOCKSCANNED SET \"PASSWORD\" = '" + EscapeSqlText(Password) + "' WHERE USERCODE = " + UserCode + "";
            return CommonOperation(Database.Connectionstring, strSql);
        }

        public bool DeletePassword(long UserCode)
        {
            string strSql = "DELETE FROM LOCKSCANNED WHERE USERCODE = " + UserCode + "";
            return CommonOperation(Database.Connectionstring, strSql);
        }
        public bool isScanLockOn(long UserCode)
        {
            bool check = false;
            string sqlQuery = "SELECT USERCODE,\"PASSWORD\" FROM LOCKSCANNED WHERE USERCODE=" + UserCode;
            DataTable dtpswd = LoadFiles(Database.Connectionstring, sqlQuery);
            // The lock counts as on whenever a row exists, whatever password it holds.
            if (dtpswd.Rows.Count > 0) check = true;
            else check = false;
            return check;
        }
        public DataTable LoadDetailsViewFiles(string ParentType)
        {
            // Like LoadFiles(ParentType) but also returns the creation date and author, with no
            // user filter.
            string strSql = "SELECT \"FILE\".FILECODE,\"FILE\".FILENAME,\"FILE\".FILECREATIONDATE,FILEMASTER.AUTHOR FROM \"FILE\",FILEMASTER WHERE " +
                "\"FILE\".FILECODE = FILEMASTER.FILECODE AND \"FILE\".FILECODE NOT IN (SELECT USERTASKBOX.FILECODE FROM " +
                "USERTASKBOX) AND \"FILE\".DELETED = 0 AND \"FILE\".PARENTTYPE ='" + EscapeSqlText(ParentType) + "' ";
            return LoadFiles(Database.Connectionstring, strSql);
        }
        public DataTable LoadFiles(string ParentType)
        {
            // Files without a FILEMASTER row, files in USERTASKBOX and deleted files are all left
            // out.
            string strSql = "SELECT \"FILE\".FILECODE,\"FILE\".FILENAME FROM \"FILE\",FILEMASTER WHERE \"FILE\".FILECODE = FILEMASTER.FILECODE " +
                "AND \"FILE\".PARENTTYPE ='" + EscapeSqlText(ParentType) + "' AND \"FILE\".FILECODE NOT IN (SELECT USERTASKBOX.FILECODE FROM " +
                "USERTASKBOX) AND \"FILE\".DELETED = 0";
            return LoadFiles(Database.Connectionstring, strSql);
        }
        public bool UpdateFileStructure(long FileCode, string ParentType, long ParentCode)
        {
            string strSql = "UPDATE \"FILE\" SET PARENTTYPE = '" + EscapeSqlText(ParentType) + "' ,PARENTCODE = " + ParentCode + " WHERE FILECODE = " + FileCode;
            return CommonOperation(Database.Connectionstring, strSql);
        }
        public bool UpdateFiles(long FileCode)
        {
            string strSql = "UPDATE \"FILE\" SET DELETED = 1 WHERE FILECODE = " + FileCode;
            return CommonOperation(Database.Connectionstring, strSql);
        }
        public int GetFileCount(long ParentCode, string sFileName, string ParentType)
        {
            int NewCount = 0;
            DataTable dtFilename = new DataTable();
            // No DELETED filter, so deleted files under the same parent still count.
            string strSql = "SELECT FILENAME FROM \"FILE\" WHERE PARENTCODE =" + ParentCode + " AND PARENTTYPE = '" + EscapeSqlText(ParentType) + "'";
            dtFilename = LoadFiles(Database.Connectionstring, strSql);

            for (int i = 0; i < dtFilename.Rows.Count; i++)
            {

                // Counts names that start with the full file name (extension included), contain a
                // dot after the first character and end with the same extension. For
                // C:\scan\doc.pdf, "doc.pdf" and "doc.pdf (1).pdf" give 2, while "doc (1).pdf"
                // does not match. With no extension, GetExtension returns "" and every prefix
                // match counts.
                if (dtFilename.Rows[i][0].ToString().StartsWith(System.IO.Path.GetFileName(sFileName)))
                {
                    int indexAs = Path.GetFileName(dtFilename.Rows[i][0].ToString()).LastIndexOf('.');
                    if (indexAs > 0)
                    {

                        string sExtension = System.IO.Path.GetExtension(sFileName);
                        if (dtFilename.Rows[i][0].ToString().EndsWith(sExtension))
                        {
                            NewCount++;
                        }
                    }
                }

            }
            return NewCount;
        }
        public void SetColorCode(bool IsSet, ListViewItem ListviewControl, string ObjectCode)
        {
            // Italic with underline marks the subitem; otherwise it is reset to regular. A
            // subitem's own font only shows when the item's UseItemStyleForSubItems is false.
            if (IsSet == true)
            {
                Font oldFont = ListviewControl.Font;
                Font newFont = new Font(oldFont, FontStyle.Italic | FontStyle.Underline);
                // ObjectCode is the subitem's key, used through the SubItems string indexer.
                ListviewControl.SubItems[ObjectCode].Font = newFont;

            }
            else
            {
                Font oldFont = ListviewControl.Font;
                Font newFont = new Font(oldFont, FontStyle.Regular);
                ListviewControl.SubItems[ObjectCode].Font = newFont;

            }
        }
        public DataTable LoadFilesDeletedByUserForDashBoard(long UserCode)
        {
            // Same filtering as LoadFilesDeletedByUser, limited to the 15 most recently modified
            // files.
            string strSql = "SELECT FIRST 15 SKIP 0 \"FILE\".FILECODE, \"FILE\".FILENAME, FM.FILETYPE,(SELECT USERLOGINNAME FROM USERMASTER WHERE USERCODE =" + UserCode + "),\"FILE\".FILECREATIONDATE," +
                "FM.LAST_MODIFICATIONDATE FROM \"FILE\", FILEMASTER FM WHERE \"FILE\".FILECODE = FM.FILECODE AND PARENTTYPE != 'WF' " +
                "AND \"FILE\".PLACINGUSER=" + UserCode + " AND \"FILE\".FILECODE NOT IN (SELECT DELETEDOBJECTCODE " +
                "FROM DELETEINFO WHERE DELETEDTOGLOBAL = 1 AND \"FILE\".PLACINGUSER = DELETEINFO.USERCODE) ORDER BY FM.LAST_MODIFICATIONDATE DESCENDING";
            return LoadFiles(Database.Connectionstring, strSql);
        }
    }
}
