using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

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
                using (FbConnection connection = new FbConnection(conn))
                using (FbCommand command = CreateCommand(sql, connection, values))
                using (FbDataAdapter adapter = new FbDataAdapter(command))
                {
                    DataTable table = new DataTable();
                    adapter.Fill(table);
                    return table;
                }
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
                using (FbConnection connection = new FbConnection(conn))
                using (FbCommand command = CreateCommand(sql, connection, values))
                {
                    connection.Open();
                    command.ExecuteNonQuery();
                    return true;
                }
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

        private static FbCommand CreateCommand(string sql, FbConnection connection, object[] values)
        {
            FbCommand command = new FbCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return command;
        }
    }
}
