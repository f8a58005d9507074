/*
 * Builds SQL text for a file-storage database and runs each query through
 * IxmeRia.Search.GetFiledata against Database.Connectionstring. The results come back as
 * DataTables or as values read from them. The queries cover date-range and filename-pattern
 * searches, content searches on three terms, and a lookup of a file's PERSONALTO value. One method
 * also decides whether a file sits under a given parent by walking its folder, binder and drawer
 * ancestry. String inputs pass through EscapeSql before being placed inside quoted literals, while
 * numeric codes are concatenated directly. Each method creates its own IxmeRia.Search, and no
 * state is shared between calls.
 */
using System;
using System.Data;
using IxmeRia;
using SolriMex;

namespace SolriMex
{
    public partial class Search
    {
        /// <summary>
        /// Doubles single quotes so the value can sit inside a single-quoted SQL literal; for
        /// example, O'Neil becomes O''Neil. A null value stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns FILECODE, the matching FILENAME taken from "FILE" by a correlated subquery, and
        /// LAST_MODIFICATIONDATE for FILEMASTER rows dated between startDate and endDate inclusive.
        /// Casting to DATE drops the time of day, so modifications at any time on endDate still
        /// match. The date strings are interpreted by the database.
        /// </summary>
        public DataTable GetFileInformationBasedonLastModifiedDate(string startDate, string endDate)
        {
            IxmeRia.Search search = new IxmeRia.Search();
            string SQL = "SELECT FILECODE,(SELECT FILENAME FROM \"FILE\" WHERE FILECODE = FILEMASTER.FILECODE) as \"FILENAME\",LAST_MODIFICATIONDATE FROM FILEMASTER" +
                      " WHERE CAST (LAST_MODIFICATIONDATE as DATE) >= '" + EscapeSql(startDate) + "' AND CAST (LAST_MODIFICATIONDATE as DATE) <= '" + EscapeSql(endDate) + "'";
            return search.GetFiledata(Database.Connectionstring, SQL);
        
        }
        /// <summary>
        /// Matches filenames case-insensitively with LIKE. A pattern without % is wrapped, so "pdf"
        /// becomes "%PDF%" and matches anywhere in the name; a pattern that already holds % is used
        /// as given. An empty startDate queries "FILE" alone, and otherwise the query joins
        /// FILEMASTER and filters LAST_MODIFICATIONDATE BETWEEN startDate and EndDate.
        /// </summary>
        public DataTable GetFilesfromExtension(string extension, string startDate, string EndDate)
        {
            string SQL = "";
            IxmeRia.Search search = new IxmeRia.Search();
             // The cast and ToString leave the string unchanged; a null extension throws at this
             // point.
             bool bStatus =((string)extension).ToString().Contains("%");
            if (bStatus!=true )
                    extension = "%" + extension + "%";

            // Only the dated branch below trims the pattern before upper-casing it.
            if (startDate == "")
            SQL = "SELECT FILECODE,FILENAME,FILECREATIONDATE FROM \"FILE\" WHERE UPPER(FILENAME) LIKE '" + EscapeSql(extension.ToUpper()) + "'";
            else
                SQL = "SELECT \"FILE\".FILECODE,\"FILE\".FILENAME,\"FILE\".FILECREATIONDATE FROM \"FILE\",FILEMASTER WHERE \"FILE\".FILECODE=FILEMASTER.FILECODE AND UPPER(\"FILE\".FILENAME) LIKE '"
                      + EscapeSql(extension.Trim().ToUpper()) + "' AND LAST_MODIFICATIONDATE BETWEEN '" + EscapeSql(startDate) + "' AND '" + EscapeSql(EndDate) + "'";

            return search.GetFiledata(Database.Connectionstring, SQL);
        }
        /// <summary>
        /// Reports whether the file FileCode lies under ParentCode. ParentCode 4 keeps rows that
        /// are not deleted and have TOCOLDSTORAGE 1, ParentCode 6 keeps rows with DELETED 1, and
        /// any other code keeps rows that are neither deleted nor in cold storage. For 4 and 6, any
        /// matching row returns true at once, without checking the parent chain.
        /// </summary>
        public bool GetFileparent(long ParentCode, long FileCode)
        {
            bool retValue = false;
            IxmeRia.Search search = new IxmeRia.Search();
            string SQL = "";
            string SQLFILE = "";
            if (ParentCode == 4)
            {
                SQLFILE = "SELECT PARENTCODE,PARENTTYPE FROM \"FILE\" WHERE FILECODE = " + FileCode + " AND (DELETED = 0 AND TOCOLDSTORAGE= 1)";
            }
            else if (ParentCode == 6)
            {
                SQLFILE = "SELECT PARENTCODE,PARENTTYPE FROM \"FILE\" WHERE FILECODE = " + FileCode + " AND DELETED = 1";
            }
            else
            {
                SQLFILE = "SELECT PARENTCODE,PARENTTYPE FROM \"FILE\" WHERE FILECODE = " + FileCode + " AND (DELETED = 0 AND TOCOLDSTORAGE= 0)";
            }

            DataTable datFile = search.GetFiledata(Database.Connectionstring, SQLFILE);
            if (ParentCode == 6)
            {
                if (datFile.Rows.Count > 0)
                {
                    retValue = true;
                    return retValue;
                }
            }
            else if (ParentCode == 4)
            {
                if (datFile.Rows.Count > 0)
                {
                    retValue = true;
                    return retValue;
                }
            }
            if (datFile == null || datFile.Rows.Count == 0)
            {
                retValue = false;
                return retValue;
            }
            // A file whose parent type is CMN or WF is never reported as under any ParentCode.
            if (datFile.Rows[0][1].ToString() == "CMN")
            {
                retValue = false;
                return retValue;
            }
            if (datFile.Rows[0][1].ToString() == "WF")
            {
                retValue = false;
                return retValue;
            }
            // For a CB parent, only a direct match with the file's own PARENTCODE counts.
            if (datFile.Rows[0][1].ToString() == "CB")
            {
                if (Convert.ToInt64(datFile.Rows[0][0]) == ParentCode)
                {
                    retValue = true;
                    return retValue;
                }
                else
                {
                    retValue = false;
                    return retValue;
                }
            }
            // For a DR parent, the drawer itself or the drawer's parent may match. For example, a
            // file in drawer 12 whose PARENTCODE in DRAWER is 3 gives true for ParentCode 12 or 3.
            if (datFile.Rows[0][1].ToString() == "DR")
            {
                if (Convert.ToInt64(datFile.Rows[0][0]) == ParentCode)
                {
                    retValue = true;
                    return retValue;
                }
                SQL = "SELECT PARENTCODE FROM DRAWER WHERE DRAWERCODE =" + Convert.ToInt64(datFile.Rows[0][0]);

                DataTable datdrawer = search.GetFiledata(Database.Connectionstring, SQL);
                if (Convert.ToInt64(datdrawer.Rows[0][0]) == ParentCode)
                {
                    retValue = true;
                    return retValue;
                }
                retValue = false;
                return retValue;
            }
            // For a BNDR parent, the check climbs from the binder to its parent drawer and then to
            // that drawer's parent, so at most three levels are compared.
            if (datFile.Rows[0][1].ToString() == "BNDR")
            {
                if (Convert.ToInt64(datFile.Rows[0][0]) == ParentCode)
                {
                    retValue = true;
                    return retValue;
                }
                SQL = "SELECT PARENTCODE FROM BINDER WHERE BINDERCODE =" + Convert.ToInt64(datFile.Rows[0][0]);

                DataTable datbinder = search.GetFiledata(Database.Connectionstring, SQL);
                if (Convert.ToInt64(datbinder.Rows[0][0]) == ParentCode)
                {
                    retValue = true;
                    return retValue;
                }
                SQL = "SELECT PARENTCODE FROM DRAWER WHERE DRAWERCODE = " + Convert.ToInt64(datbinder.Rows[0][0]); 
                DataTable datdrawer = search.GetFiledata(Database.Connectionstring, SQL);
                if (Convert.ToInt64(datdrawer.Rows[0][0]) == ParentCode)
                {
                    retValue = true;
                    return retValue;
                }
                retValue = false;
                return retValue;
            }

            // Any other parent type is treated as a folder code, and the direct parent is checked
            // first.
            if (Convert.ToInt64(datFile.Rows[0][0]) == ParentCode)
            {
                retValue = true;
                return retValue;
            }
            long ParenntFolder = Convert.ToInt64(datFile.Rows[0][0]);

            string SQLMAIN = "";
            // Climbs FOLDER rows as long as the parent type is FLDR, comparing each parent code
            // with ParentCode, and stops with false when a folder row is missing. When a folder's
            // parent is not FLDR, that parent is compared and then looked up as a binder. The
            // binder's parent is then looked up as a drawer. Either way the loop ends with true or
            // false in that same pass.
            while (true)
            {
                SQLMAIN = "SELECT PARENTCODE, PARENTTYPE FROM FOLDER WHERE FOLDERCODE = " + ParenntFolder;
                DataTable datSQLMAIN = search.GetFiledata(Database.Connectionstring, SQLMAIN);
                if (datSQLMAIN.Rows.Count <= 0)
                {
                    break;
                }
                if (datSQLMAIN.Rows[0][1].ToString() == "FLDR")
                {
                    if (Convert.ToInt64(datSQLMAIN.Rows[0][0]) == ParentCode)
                    {
                        retValue = true;
                        return retValue;
                    }
                    ParenntFolder = Convert.ToInt64(datSQLMAIN.Rows[0][0]);
                    continue;
                }
                if (Convert.ToInt64(datSQLMAIN.Rows[0][0]) == ParentCode)
                    return true;
                SQL = "SELECT PARENTCODE FROM BINDER WHERE BINDERCODE =" + Convert.ToInt64(datSQLMAIN.Rows[0][0]);

                DataTable datbinder = search.GetFiledata(Database.Connectionstring, SQL);
                if (Convert.ToInt64(datbinder.Rows[0][0]) == ParentCode)
                {
                    retValue = true;
                    return retValue;
                }
                SQL = "SELECT PARENTCODE FROM DRAWER WHERE DRAWERCODE = " + Convert.ToInt64(datbinder.Rows[0][0]);
                DataTable datdrawer = search.GetFiledata(Database.Connectionstring, SQL);
                if (Convert.ToInt64(datdrawer.Rows[0][0]) == ParentCode)
                {
                    retValue = true;
                    return retValue;
                }
                retValue = false;
                return retValue;
            }
            retValue = false;
            return retValue;
        }
        /// <summary>
        /// Returns FILECODE, FILENAME and FILECREATIONDATE for files whose name contains FILENAME,
        /// compared in upper case. Files whose PARENTTYPE is WF are left out.
        /// </summary>
        public DataTable GetParentType(string FILENAME)
        {
            string SQL = "SELECT FILECODE,FILENAME,FILECREATIONDATE FROM \"FILE\" WHERE upper(FILENAME) LIKE '%"+EscapeSql(FILENAME.ToUpper())+"%' AND PARENTTYPE != 'WF'";
            return new IxmeRia.Search().GetFiledata(Database.Connectionstring, SQL);
        }

        /// <summary>
        /// Returns the file's PERSONALTO as a number. It returns 0 when no row matches or when the
        /// column converts to an empty string, as a database null does. Text that is not numeric
        /// makes Convert.ToInt64 throw.
        /// </summary>
        public long PersonalTo(long Filecode) 
        { 
            long Retvalue=0;
            Users oUsers =new Users();
            string SQL = "SELECT PERSONALTO FROM \"FILE\" WHERE FILECODE = " + Filecode;
            DataTable dtPseronalto = new DataTable();
            IxmeRia.Search search = new IxmeRia.Search();
            dtPseronalto = search.GetFiledata(Database.Connectionstring, SQL);
            if (dtPseronalto.Rows.Count > 0)
            {
                if (dtPseronalto.Rows[0][0].ToString() == "")
                    Retvalue = 0;
                else
                 Retvalue= Convert.ToInt64(dtPseronalto.Rows[0][0].ToString());
            }
            else
            {
                Retvalue = 0;
            }
            return Retvalue; 
        }
        /// <summary>
        /// Returns content, modification date and name for files whose FILENAME contains
        /// FileExtention and whose FILECONTENT contains all three words. CONTAINING is a
        /// case-insensitive substring test, so the order of the words in the content does not
        /// matter.
        /// </summary>
        public DataTable SearchFileContent(string FileExtention, string Word1, string Word2, string Word3)
        {
            string SQL = "SELECT F.FILECONTENT,F.LAST_MODIFICATIONDATE,FL.FILENAME FROM FILEMASTER F,\"FILE\" FL WHERE F.FILECODE IN"
                        + "(SELECT FL.FILECODE FROM \"FILE\" FL WHERE FL.FILENAME CONTAINING '" + EscapeSql(FileExtention) + "')"+
                        "AND F.FILECONTENT CONTAINING '" + EscapeSql(Word1) + "'" + 
                        "AND F.FILECONTENT CONTAINING '" + EscapeSql(Word2) + "' " +
                        "AND F.FILECONTENT CONTAINING '" + EscapeSql(Word3) + "' "+" AND F.FILECODE = FL.FILECODE";
            IxmeRia.Search search = new IxmeRia.Search();
            return  search.GetFiledata(Database.Connectionstring, SQL);        
        }
        /// <summary>
        /// Same query as SearchFileContent without the filename filter; the IN subquery over every
        /// "FILE" row adds nothing beyond the FILECODE join at the end.
        /// </summary>
        public DataTable SearchByWord(string  Word1,string Word2,string Word3)
        {
            string SQL = "SELECT F.FILECONTENT,F.LAST_MODIFICATIONDATE,FL.FILENAME FROM FILEMASTER F,\"FILE\" FL WHERE F.FILECODE IN"
                        + "(SELECT FL.FILECODE FROM \"FILE\" FL)" +
                        " AND F.FILECONTENT CONTAINING '" + EscapeSql(Word1) + "'" +
                        "  AND F.FILECONTENT CONTAINING '" + EscapeSql(Word2) + "'" +
                        "  AND F.FILECONTENT CONTAINING '" + EscapeSql(Word3) + "'" + " AND F.FILECODE = FL.FILECODE";
            IxmeRia.Search search = new IxmeRia.Search();
            return search.GetFiledata(Database.Connectionstring, SQL);

        }
    }
}
