/*
 * A thin MEDREC layer over JalleVel.Sql. It logs any exception through ErrorLogger and returns a
 * null table or false instead of throwing.
 */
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
            DataTable table = null;
            try
            {
                table = JalleVel.Sql.Select(conn, sql, values);
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry("MEDREC", "Database", "getData", ex.Message);
                table = null;
            }
            // Callers must test for null, which means the query failed; an empty table means the
            // query ran and matched nothing.
            return table;
        }

        public bool UpdateDatabase(string sql, string conn, params object[] values)
        {
            bool updated = false;
            try
            {
                JalleVel.Sql.Execute(conn, sql, values);
                // Set only after Execute returns, so a statement that affects zero rows still
                // counts as true.
                updated = true;
            }
            catch (Exception ex)
            {
                ErrorLogger.addNewLogEntry("MEDREC", "Database", "UpdateDatabase", ex.Message);
                updated = false;
            }
            return updated;
        }

        public string Get_FileName(long fileCode, string conn)
        {
            string fileName = "";
            // Returns "" both when the query fails and when no row matches; a NULL FILENAME also
            // gives "" through ToString.
            DataTable table = getData("SELECT FILENAME FROM \"FILE\" WHERE FILECODE=@p0", conn, fileCode);
            if (table != null && table.Rows.Count > 0)
            {
                fileName = table.Rows[0][0].ToString();
            }
            return fileName;
        }
    }
}
