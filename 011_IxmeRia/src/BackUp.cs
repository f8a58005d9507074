/*
 * Runs caller-supplied SQL against a Firebird database, opening a fresh connection on each call
 * and closing it in finally, so calls share no connection state. CommonOperation executes a
 * statement and reports success as a bool, while LoadFiles returns the first result table of a
 * query, or null when anything throws.
 */
namespace IxmeRia
{
    using FirebirdSql.Data.FirebirdClient;
    using System.Data;

    public class BackUp
    {
        /// <summary>
        /// Returns true whenever ExecuteNonQuery completes, even if zero rows are affected; any
        /// exception, including a failed Open, yields false.
        /// </summary>
        public bool CommonOperation(string ConnectionString, string Query)
        {
            bool flag = false;
            FbConnection connection = new FbConnection();
            connection.ConnectionString = ConnectionString;
            try
            {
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

        public DataTable LoadFiles(string ConnectionString, string Query)
        {
            DataSet dataSet = new DataSet();
            DataTable table = new DataTable();
            FbConnection connection = new FbConnection();
            connection.ConnectionString = ConnectionString;
            try
            {
                connection.Open();
                new FbDataAdapter(Query, connection).Fill(dataSet);
                table = dataSet.Tables[0];
            }
            catch
            {
                table = null;
            }
            finally
            {
                connection.Close();
            }
            return table;
        }
    }
}
