/*
 * Stores OCR text per file and page in FILE_OCR, and keeps one uppercased search text per file in
 * OCR_SEARCH. Every statement is built as a string and run through a new Keywords instance against
 * Database.Connectionstring. Reads go through GetKeywords and return a DataTable. AddOCRforSearch
 * first calls getOCRSearchData to choose between UPDATE and INSERT.
 */
using System.Data;
using IxmeRia;
namespace JalleVel
{
    public class OCR
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, for
        /// example O'NEIL becomes O''NEIL; null gives an empty literal instead of throwing.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        public void SaveOCRData(long FileCode, int PageNo, string OCRData)
        {
            Keywords objKeywords = new Keywords();
            // Quotes are doubled before ToUpper, and OCRData is used directly, so a null OCRData
            // throws here. Numeric codes are concatenated without quotes.
            string str = "INSERT INTO FILE_OCR(FILECODE,PAGENO,OCR_CONTENT) VALUES (" + FileCode + "," + PageNo + ",'" + OCRData.Replace("'", "''").ToUpper() + "')";
            objKeywords.AddUpdateKeywords(Database.Connectionstring, str);
        }
        public bool AddOCRforSearch(long FileCode, string OCRData)
        {

            Keywords objKeywords = new Keywords();
            GeneralUtility objUtility = new GeneralUtility();
            // The row count of this lookup picks UPDATE when a row for the file exists and INSERT
            // otherwise, so repeated calls rewrite one row instead of adding more.
            DataTable dtOCRData = getOCRSearchData(FileCode);
            string str = "";
            if (dtOCRData.Rows.Count > 0)
                str = "UPDATE OCR_SEARCH SET OCR_DATA='" + EscapeSql(objUtility.removeDuplicate(OCRData.ToUpper())) + "' WHERE FILECODE = " + FileCode;
            else
                str = "INSERT INTO OCR_SEARCH(FILECODE,OCR_DATA)VALUES(" + FileCode + ",'" + EscapeSql(objUtility.removeDuplicate(OCRData.ToUpper())) + "')";
            // The result is whatever AddUpdateKeywords reports for the single statement.
            return objKeywords.AddUpdateKeywords(Database.Connectionstring, str);
        }
        public DataTable getOCRSearchData(long FileCode)
        {
            Keywords objKeywords = new Keywords();
            // Only FILECODE is selected, because callers use just the row count.
            string str = "SELECT FILECODE FROM OCR_SEARCH WHERE FILECODE =" + FileCode;
            return objKeywords.GetKeywords(Database.Connectionstring, str);

        }
        public string GetOCRData(long FileCode, int PageNo)
        {
            string _OCRData = "";
            Keywords objKeywords = new Keywords();
            string str = "SELECT OCR_CONTENT FROM FILE_OCR WHERE FILECODE=" + FileCode + " AND PAGENO =" + PageNo;
            DataTable dtOCR = objKeywords.GetKeywords(Database.Connectionstring, str);
            // With no matching page the empty string set above is returned; otherwise only the
            // first row's first column is returned.
            if (dtOCR.Rows.Count > 0)
                _OCRData = dtOCR.Rows[0][0].ToString();
            return _OCRData;
        }

        public string GetOCRDatafromFile(long FileCode)
        {
            string _OCRData = "";
            Keywords objKeywords = new Keywords();
            // There is no page filter and no ORDER BY, so when a file has several pages, the page
            // whose text is returned depends on the database.
            string str = "SELECT OCR_CONTENT FROM FILE_OCR WHERE FILECODE=" + FileCode;
            DataTable dtOCR = objKeywords.GetKeywords(Database.Connectionstring, str);
            if (dtOCR.Rows.Count > 0)
                _OCRData = dtOCR.Rows[0][0].ToString();
            return _OCRData;
        }

        public bool CheckforOcrDataExistance(long FileCode)
        {
            bool _Existance = false;
            Keywords objKeywords = new Keywords();
            string str = "SELECT FILECODE FROM FILE_OCR WHERE FILECODE=" + FileCode;
            DataTable dtOCR = objKeywords.GetKeywords(Database.Connectionstring, str);
            // True as soon as any page row exists for the file.
            if (dtOCR.Rows.Count > 0)
                _Existance = true;
            return _Existance;
        }
    }
}
