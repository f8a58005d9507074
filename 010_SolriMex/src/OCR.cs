/*
 * Stores OCR text through Keywords. FILE_OCR holds one uppercased row per page call, and
 * OCR_SEARCH holds one search text per file, inserted or updated. The read methods return an empty
 * string or false when no row exists.
 */
using System;
using IxmeRia;
using System.Data;
 
using System.Data.Odbc;
using System.Windows.Forms;

namespace SolriMex
{
	public class OCR
	{
		public void SaveOCRData(long FileCode,int PageNo,string OCRData)
		{
			Keywords objKeywords = new Keywords();
			String strSql ="";
			// The text is uppercased and its quotes are doubled. Each call inserts a new row
			// without checking whether that page already has one.
			strSql = "INSERT INTO FILE_OCR(FILECODE,PAGENO,OCR_CONTENT) VALUES (" + FileCode + "," + PageNo + ",'" + OCRData.Replace("'","''").ToUpper() + "')";
			objKeywords.AddUpdateKeywords(Database.Connectionstring,strSql);
		}

		/// <summary>
		/// Chooses UPDATE when getOCRSearchData finds a row for the file and INSERT otherwise. In
		/// both cases the text is uppercased, passed through removeDuplicate and then has its
		/// quotes doubled. Returns AddUpdateKeywords's result.
		/// </summary>
		public bool AddOCRforSearch(long FileCode, string OCRData)
		{
			Keywords objKeywords = new Keywords();
			GeneralUtility objGeneralUtility = new GeneralUtility();

			DataTable blankTable = this.getOCRSearchData(FileCode);
			String strSql="";

			if (blankTable.Rows.Count>0)
			{
				strSql = "UPDATE OCR_SEARCH SET OCR_DATA='" + objGeneralUtility.removeDuplicate(OCRData.ToUpper()).Replace("'","''") +"' WHERE FILECODE = " + FileCode;
			}
			
			else
			{
				strSql = "INSERT INTO OCR_SEARCH(FILECODE,OCR_DATA)VALUES(" +  FileCode + ",'" + objGeneralUtility.removeDuplicate(OCRData.ToUpper()).Replace("'","''")  + "')";
			}

			return objKeywords.AddUpdateKeywords(Database.Connectionstring, strSql);
		}

		public DataTable getOCRSearchData(long FileCode)
		{
			Keywords objKeywords = new Keywords();
			string strSql = "SELECT FILECODE FROM OCR_SEARCH WHERE FILECODE =" + FileCode; 

			return objKeywords.GetKeywords(Database.Connectionstring,strSql);
		}

		/// <summary>
		/// Returns "" when the page has no row; otherwise the first row's content.
		/// </summary>
		public string GetOCRData(long FileCode, int PageNo)
		{
			string strText = "";
			Keywords objKeywords = new Keywords();

			string strSql = "SELECT OCR_CONTENT FROM FILE_OCR WHERE FILECODE=" + FileCode + " AND PAGENO =" + PageNo;
			
			DataTable dt = objKeywords.GetKeywords(Database.Connectionstring,strSql );
				if(dt.Rows.Count > 0)
				strText = dt.Rows[0][0].ToString();
				return strText;
		}

		public string GetOCRDatafromFile(long FileCode)
		{
			string strText="";
			Keywords objKeywords = new Keywords();
			// There is no PAGENO filter or ORDER BY, so with several pages the row returned is
			// whichever the database yields first.
			string strSql = "SELECT OCR_CONTENT FROM FILE_OCR WHERE FILECODE=" + FileCode ;
			DataTable dt = objKeywords.GetKeywords(Database.Connectionstring,strSql);
			if(dt.Rows.Count > 0)
				strText = dt.Rows[0][0].ToString();
			return strText;
		}

		/// <summary>
		/// True when at least one page row exists for the file.
		/// </summary>
		public bool CheckforOcrDataExistance(long FileCode)
		{
			bool Isexistacnce = false;
			Keywords objKeywords = new Keywords();
			string strSql = "SELECT FILECODE FROM FILE_OCR WHERE FILECODE=" + FileCode;
			DataTable dt = objKeywords.GetKeywords(Database.Connectionstring,strSql);
			if(dt.Rows.Count > 0)
				Isexistacnce = true;
			return Isexistacnce;

		}

	}
}
