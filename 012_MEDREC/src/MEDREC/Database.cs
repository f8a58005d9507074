using System;
using System.Data;

namespace MEDREC
{
    /// <summary>
    /// Runs MEDREC's queries on the database of the given connection string.
    /// Values of new SQL go in as parameters @p0, @p1, ...
    /// </summary>
    public class Database
    {
        public DataTable getData(string sql, string conn, params object[] values)
        {
            try
            {
                return JalleVel.Sql.Select(conn, sql, values);
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry("MEDREC", "Database", "getData", ex.Message);
                return null;
            }
        }

        public bool UpdateDatabase(string sql, string conn, params object[] values)
        {
            try
            {
                JalleVel.Sql.Execute(conn, sql, values);
                return true;
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry("MEDREC", "Database", "UpdateDatabase", ex.Message);
                return false;
            }
        }

        public string Get_FileName(long fileCode, string conn)
        {
            DataTable table = getData("SELECT FILENAME FROM \"FILE\" WHERE FILECODE=@p0", conn, fileCode);
            return (table != null && table.Rows.Count > 0) ? table.Rows[0][0].ToString() : "";
        }
    }
}
