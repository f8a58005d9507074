/*
 * Runs caller-supplied SQL against Firebird for rule lookups, opening a new connection per call
 * and closing it in finally. One method executes statements and reports a bool; the other three
 * have the same body, filling a DataSet and returning its first table, and differ only in name.
 */
namespace IxmeRia
{
    using FirebirdSql.Data.FirebirdClient;
    using System.Data;

    public class Rule
    {
        /// <summary>
        /// Returns true as soon as ExecuteNonQuery returns, regardless of the affected row count.
        /// Any exception gives false, including one from the connection string, because it is
        /// assigned inside the try.
        /// </summary>
        public bool AddRemoveUpdateRule(string ConnectionString, string Query)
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

        public DataTable GetRuledata(string Connectionstring, string Query)
        {
            DataSet dataSet = new DataSet();
            DataTable table = new DataTable();
            FbConnection connection = new FbConnection();
            try
            {
                connection.ConnectionString = Connectionstring;
                connection.Open();
                new FbDataAdapter(Query, connection).Fill(dataSet);
                // Tables[0] is the first result set; a statement that produces none makes this
                // index throw, and the catch turns that into null.
                table = dataSet.Tables[0];
            }
            catch
            {
                // Null signals any failure, so callers must test for it before reading Rows; a
                // successful query with no matches returns an empty table instead.
                table = null;
            }
            finally
            {
                connection.Close();
            }
            return table;
        }

        public DataTable GetWordlistName(string Connectionstring, string Query)
        {
            DataSet dataSet = new DataSet();
            DataTable table = new DataTable();
            FbConnection connection = new FbConnection();
            try
            {
                connection.ConnectionString = Connectionstring;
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

        public DataTable GetRList(string Connectionstring, string Query)
        {
            DataTable table = new DataTable();
            DataSet dataSet = new DataSet();
            FbConnection connection = new FbConnection();
            try
            {
                connection.ConnectionString = Connectionstring;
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
