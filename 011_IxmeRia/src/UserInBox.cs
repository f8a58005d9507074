/*
 * Loads file rows, runs statements and reads a single text value from Firebird through
 * caller-supplied SQL. Every method opens a fresh connection and closes it in finally, so the
 * calls are independent and may be made in any order.
 */
namespace IxmeRia
{
    using FirebirdSql.Data.FirebirdClient;
    using System.Data;

    public class UserInBox
    {
        public DataTable LoadFiles(string ConnectionString, string Query)
        {
            DataSet dataSet = new DataSet();
            DataTable table = new DataTable();
            FbConnection connection = new FbConnection();
            // The connection string is assigned before the try, so any exception raised by that
            // assignment is not caught by this method.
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

        public bool CommonOperation(string ConnectionString, string Query)
        {
            bool flag = false;
            FbConnection connection = new FbConnection();
            connection.ConnectionString = ConnectionString;
            try
            {
                connection.Open();
                // Returns true once the statement completes, even if it affects no rows.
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

        public string LoadFileNameLocation(string Connestionstring, string Query)
        {
            string str = null;
            FbConnection connection = new FbConnection();
            connection.ConnectionString = Connestionstring;
            try
            {
                connection.ConnectionString = Connestionstring;
                connection.Open();
                FbDataAdapter adapter = new FbDataAdapter(Query, connection);
                DataSet dataSet = new DataSet();
                adapter.Fill(dataSet);
                // Reads the first column of the first row. No rows or any other failure yields an
                // empty string, and a NULL value also converts to an empty string.
                str = dataSet.Tables[0].Rows[0][0].ToString();
            }
            catch
            {
                str = "";
            }
            finally
            {
                connection.Close();
            }
            return str;
        }
    }
}
