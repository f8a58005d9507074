/*
 * Maintains and reads word-list data in Firebird through caller-supplied SQL, using one connection
 * per call that is closed in finally. Two methods execute statements and return true unless an
 * exception is thrown; the other two return the first result table of a query, or null when
 * anything fails.
 */
namespace IxmeRia
{
    using FirebirdSql.Data.FirebirdClient;
    using System.Data;

    public class WordList
    {
        /// <summary>
        /// Zero affected rows still counts as success; the bool only tells whether the connection,
        /// parsing and execution all completed.
        /// </summary>
        public bool AddRemoveUpdateWordlist(string Connectionstring, string Query)
        {
            bool flag = false;
            FbConnection connection = new FbConnection();
            try
            {
                connection.ConnectionString = Connectionstring;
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

        public bool AddList(string ConnectionString, string Query)
        {
            // Starts true, but every path reassigns it, so the result follows the same rule as
            // AddRemoveUpdateWordlist.
            bool flag = true;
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

        public DataTable GetWordListdata(string Connectionstring, string Query)
        {
            bool flag = false;
            DataSet dataSet = new DataSet();
            DataTable table = new DataTable();
            FbConnection connection = new FbConnection();
            try
            {
                connection.ConnectionString = Connectionstring;
                connection.Open();
                new FbDataAdapter(Query, connection).Fill(dataSet);
                // Tables[0] throws when the statement yields no result set; the catch then returns
                // null, so callers should check for null before using Rows.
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

        public DataTable GetWList(string Connectionstring, string Query)
        {
            DataSet dataSet = new DataSet();
            DataTable table = new DataTable();
            FbConnection connection = new FbConnection();
            try
            {
                connection.ConnectionString = Connectionstring;
                connection.Open();
                new FbDataAdapter(Query, connection).Fill(dataSet);
                // Behaves the same as GetWordListdata: an empty table means no matching rows, and
                // null means an exception occurred.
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
