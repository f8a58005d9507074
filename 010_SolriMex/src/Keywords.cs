/*
 * Keeps one keyword row per file code, updating it when a row exists and inserting one otherwise.
 * Keywords are stored in upper case with single quotes doubled.
 */
using System;
using System.Data;

namespace SolriMex
{
	public class Keywords : IxmeRia.Keywords{
		public bool AddUpdateKeywords(string Keywords, long FileCode)
		{
			string qry="";
			DataTable dt = GetKeywords(FileCode);

			if (dt.Rows.Count>0)
			{
				qry = "UPDATE KEYWORDS SET KEYWORDS ='" + Keywords.ToUpper().Replace("'", "''") + "' WHERE FILECODE=" + FileCode + "";
			}
			else
			{
				// Values go in FILECODE, KEYWORDS column order, so "o'neil report" is stored as
				// 'O''NEIL REPORT'.
				qry = "INSERT INTO KEYWORDS values('" + FileCode + "','" + Keywords.ToUpper().Replace("'", "''") + "')";
			}

			return AddUpdateKeywords(Database.Connectionstring, qry);
		}

		public DataTable GetKeywords(long FileCode)
		{
			string sql = "SELECT KEYWORDS FROM KEYWORDS WHERE FILECODE=" + FileCode + "";
			return base.GetKeywords(Database.Connectionstring,sql);
		}

		public bool HasKeywords(long FileCode)
		{
			bool result=false;
			DataTable dt = GetKeywords(FileCode);

			if(dt.Rows.Count >0 )
				result=true;
			else
				result=false;
			
			return result;
		
		}
		

	}
}
