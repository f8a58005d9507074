/*
 * Two Firebird helpers, each of which opens its own connection, runs caller-supplied SQL and
 * closes the connection in finally. AddEditSaveRule executes a statement, and FetchRecords returns
 * the first result table of a query.
 */
namespace IxmeRia
{
    using FirebirdSql.Data.FirebirdClient;
    using System.Data;

    public class IndexValue
    {
        /// <summary>
        /// Returns true once ExecuteNonQuery returns, whatever the affected row count; any
        /// exception gives false.
        /// </summary>
        public bool AddEditSaveRule(string ConnectionString, string Query)
        {
            bool flag = false;
            FbConnection connection = new FbConnection();
            try
            {
                connection.ConnectionString = ConnectionString;
                connection.Open();
                new FbCommand(Query, connection).ExecuteNonQuery();
                flag = true;
            }
            catch
            {
                flag = false;
            }
            finally
            {
                connection.Close();
            }
            return flag;
        }

        public DataTable FetchRecords(string ConnectionString, string Query)
        {
            bool flag = false;
            DataSet dataSet = new DataSet();
            DataTable table = new DataTable();
            FbConnection connection = new FbConnection();
            try
            {
                connection.ConnectionString = ConnectionString;
                connection.Open();
                // Tables[0] throws when the statement produces no result set, and the catch turns
                // that into null, so a null return covers both connection and query failures.
                new FbDataAdapter(Query, connection).Fill(dataSet);
                table = dataSet.Tables[0];
                flag = true;
            }
            catch
            {
                table = null;
                flag = false;
            }
            finally
            {
                connection.Close();
            }
            return table;
        }
    }
}
