/*
 * Stores per-file index fields in INDEXVALUE and a searchable keyword string per file in
 * INDEX_SEARCH. It extends IxmeRia.IndexValue and reuses its AddEditSaveRule and FetchRecords to
 * run the SQL. Text values pass through SqlText before being placed between single quotes, and
 * field values and search data are upper-cased first. AddIndexforSearch works as an
 * update-or-insert: it checks for an existing INDEX_SEARCH row through getIndexSearchData, then
 * builds an UPDATE or an INSERT to match.
 */
using System;
using System.Data;
using System.Windows.Forms;
using IxmeRia;

namespace SolriMex
{
    public class IndexValue : IxmeRia.IndexValue
    {
        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil. Null passes through as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public bool SaveRuleData(long FILECODE, String FIELDNAME, short MENDATORY, String FIELDVALUE)
        {
            // FIELDVALUE.ToUpper() runs before SqlText, so a null value throws here rather than
            // being stored.
            string strSQL = "INSERT INTO INDEXVALUE(FILECODE, FIELDNAME, MENDATORY, FIELDVALUE) VALUES(" + FILECODE + ",'" + SqlText(FIELDNAME) + "'," + MENDATORY + ",'" + SqlText(FIELDVALUE.ToUpper()) + "')";
            return base.AddEditSaveRule(Database.Connectionstring, strSQL);

        }

        public bool UpdateRuleData(long FileCode, string FieldName, short Mendatory, string FieldValue)
        {
            string strSQL = "";
            // Matches on file code and field name, so FIELDNAME is rewritten with its own value.
            // Only the mandatory flag and value actually change.
            strSQL = "UPDATE INDEXVALUE SET FIELDNAME = '" + SqlText(FieldName) + "',MENDATORY= " + Mendatory + ", FIELDVALUE='" + SqlText(FieldValue.ToUpper()) + "' WHERE FILECODE = " + FileCode + " AND FIELDNAME='" + SqlText(FieldName) + "'";
            IxmeRia.IndexValue objIndex = new IxmeRia.IndexValue();
            return objIndex.AddEditSaveRule(Database.Connectionstring, strSQL);
        }
        public DataTable GetFileCode()
        {
            string strFormSQL = "SELECT FILECODE,FIELDNAME FROM INDEXVALUE";
            DataTable datatable = new DataTable();
            IxmeRia.IndexValue objIndex = new IxmeRia.IndexValue();
            datatable = objIndex.FetchRecords(Database.Connectionstring, strFormSQL);
            return datatable;
        }
        public DataTable GetRecords(long filecode)
        {
            string strFormSQL = "SELECT FILECODE,FIELDNAME,MENDATORY,FIELDVALUE FROM INDEXVALUE WHERE FILECODE=" + filecode;
            DataTable datatable = new DataTable();
            IxmeRia.IndexValue objIndex = new IxmeRia.IndexValue();
            datatable = objIndex.FetchRecords(Database.Connectionstring, strFormSQL);
            return datatable;
        }
        public bool AddIndexforSearch(long FileCode, string IndexData)
        {

            GeneralUtility objGeneral = new GeneralUtility();
            DataTable datatable=new DataTable();
            datatable = getIndexSearchData(FileCode);
            string strSQL = "";
            if (datatable.Rows.Count > 0)
            {
                // The stored text is upper-cased, stripped of punctuation and reduced to unique
                // words by removeDuplicate, so it ends with a trailing space.
                strSQL = "UPDATE INDEX_SEARCH SET INDEX_DATA='" + SqlText(objGeneral.removeDuplicate(IndexData.ToUpper())) + "' WHERE FILECODE = " + FileCode;
            }
            else
            {
                strSQL = "INSERT INTO INDEX_SEARCH(FILECODE,INDEX_DATA)" + "VALUES(" + FileCode + ",'" + SqlText(objGeneral.removeDuplicate(IndexData.ToUpper())) + "')";
            }
            return base.AddEditSaveRule(Database.Connectionstring, strSQL);
        }
        public DataTable getIndexSearchData(long FileCode)
        {
            Keywords objKeywords = new Keywords();
            string strQuery = "SELECT FILECODE FROM INDEX_SEARCH WHERE FILECODE =" + FileCode;
            // Only FILECODE is selected, because the caller uses the row count alone to pick
            // UPDATE or INSERT.
            return objKeywords.GetKeywords(Database.Connectionstring, strQuery);
        }
    }
}
