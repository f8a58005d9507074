using System;
using System.Data;
using System.Windows.Forms;
using IxmeRia;

namespace JalleVel
{
    /// <summary>
    /// This class defines methods related to keywords
    /// </summary>
    public class Keywords : IxmeRia.Keywords
    {
        /// <summary>
        /// method to add or update keywords
        /// </summary>
        /// <param name="Keywords">keywords to be added or updated</param>
        /// <param name="FileCode">file code</param>
        /// <returns>true if keywords added or updated else false</returns>
        public bool AddUpdateKeywords(string Keywords, long FileCode)
        {
            string Query = "";
            DataTable dt = GetKeywords(FileCode);
            if (dt.Rows.Count > 0)
                Query = "UPDATE KEYWORDS SET KEYWORDS ='" + Keywords.Replace("\"", "").Replace("'", "''").ToUpper() + "' WHERE FILECODE=" + FileCode;
            else
                Query = "INSERT INTO KEYWORDS values('" + FileCode + "','" + Keywords.Replace("\"", "").Replace("'", "''").ToUpper() + "')";
            return AddUpdateKeywords(Database.Connectionstring, Query);
        }

        /// <summary>
        /// method to fetch keywords
        /// </summary>
        /// <param name="FileCode">file code</param>
        /// <returns>data table fetching keywords</returns>
        public DataTable GetKeywords(long FileCode)
        {
            string Query = "SELECT KEYWORDS FROM KEYWORDS WHERE FILECODE=" + FileCode;
            return GetKeywords(Database.Connectionstring, Query);
        }

        public DataTable GETFILECOLLECTION(string keyword)
        {
            try
            {
                string Query = "SELECT DISTINCT KEYWORDS.FILECODE, \"FILE\".FILENAME FROM KEYWORDS, \"FILE\" WHERE KEYWORDS.FILECODE = \"FILE\".FILECODE AND \"FILE\".DELETED= 0 AND (KEYWORDS.KEYWORDS CONTAINING \'" + (keyword == null ? null : keyword.Replace("'", "''")) + "\')";

                return GetKeywords(Database.Connectionstring, Query);
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// method to determine whether specified file/folder has keywords
        /// </summary>
        /// <param name="FileCode">file/folder code</param>
        /// <returns>true if specified file/folder has keywords else false</returns>
        public bool HasKeywords(long FileCode)
        {
            bool Flag = false;
            DataTable dt = GetKeywords(FileCode);
            if (dt.Rows.Count > 0)
                Flag = true;
            else
                Flag = false;
            return Flag;
        }
    }
}
