/*
 * Adds search queries to the Search class. The queries cover custom-property values, creation-date
 * ranges, a file's deleted and cold-storage flags, and the files under a parent. Each method
 * builds SQL text and runs it through a new IxmeRia.Search instance's GetFiledata on
 * Database.Connectionstring. Text values are escaped by doubling single quotes.
 */
using System;
using System.Data;
using IxmeRia;

namespace SolriMex
{
    public partial class Search
    {
        private static string EscapeSqlText(string Value)
        {
            if (Value == null) return Value;
            return Value.Replace("'", "''");
        }
        public DataTable SearchCustomFields(string Word)
        {
            // Wraps the word for a substring match unless it already holds a wildcard, e.g. "inv"
            // becomes "%inv%" while "inv%" stays a prefix match. Word must not be null.
            if (!Word.Contains("%")) Word = "%" + Word + "%";
            string strSql = "SELECT DISTINCT OBJECTCODE,CUSTOMFIELDVALUE,CUSTOMPATH FROM CUSTOMPROPERTIESVALUES " +
                " WHERE CUSTOMFIELDVALUE LIKE '" + EscapeSqlText(Word) + "' ";
            IxmeRia.Search objSearch = new IxmeRia.Search();
            return objSearch.GetFiledata(Database.Connectionstring, strSql);
        }
        public DataTable GetFilesAsperDate(string StartDate, string EndDate)
        {
            // BETWEEN includes both ends, and the dates are compared in whatever text form the
            // caller passes.
            string strSql = "SELECT FILECODE,FILENAME,FILECREATIONDATE FROM \"FILE\" WHERE FILECREATIONDATE BETWEEN '" + EscapeSqlText(StartDate) + "' AND '" + EscapeSqlText(EndDate) + "' ";
            IxmeRia.Search objSearch = new IxmeRia.Search();
            return objSearch.GetFiledata(Database.Connectionstring, strSql);
        }
        public long SearchRecyclebinFile(long Filecode)
        {
            string strSql = " SELECT DELETED FROM  \"FILE\" WHERE FILECODE = " + Filecode;
            DataTable dtblSignee = new DataTable();
            IxmeRia.Search objSearch = new IxmeRia.Search();
            dtblSignee = objSearch.GetFiledata(Database.Connectionstring, strSql);
            // Returns the DELETED flag; a file code with no FILE row makes Rows[0] throw.
            return (Convert.ToInt64(dtblSignee.Rows[0][0].ToString()));
        }
        public long SearchColdstorageFile(long Filecode)
        {
            string strSql = " SELECT TOCOLDSTORAGE FROM \"FILE\" WHERE FILECODE = " + Filecode;
            DataTable dtblSignee = new DataTable();
            IxmeRia.Search objSearch = new IxmeRia.Search();
            dtblSignee = objSearch.GetFiledata(Database.Connectionstring, strSql);
            // Returns the TOCOLDSTORAGE flag, and throws the same way when the file code has no
            // row.
            return (Convert.ToInt64(dtblSignee.Rows[0][0].ToString()));
        }
        public DataTable SearchFilesFromParent(long ObjectCode)
        {
            // Has no DELETED or cold-storage filter, so every file under the parent is returned.
            string strSql = "SELECT FILECODE,FILENAME,FILECREATIONDATE FROM \"FILE\" WHERE PARENTCODE = " + ObjectCode;
            IxmeRia.Search objSearch = new IxmeRia.Search();
            DataTable dtbl = new DataTable();
            dtbl = objSearch.GetFiledata(Database.Connectionstring, strSql);
            return dtbl;
        }


    }
}
