/*
 * Reads data from Firebird for caller-supplied queries, each call using its own connection that is
 * closed in finally. GetFiledata returns a whole result table, while PUser pulls a single cell out
 * of it.
 */
namespace IxmeRia
{
    using FirebirdSql.Data.FirebirdClient;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public class Search
    {
        public DataTable GetFiledata(string Connectionstring, string Query)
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

        public string PUser(string Connectionstring, string Query)
        {
            string str = null;
            FbConnection connection = new FbConnection();
            connection.ConnectionString = Connectionstring;
            try
            {
                connection.Open();
                FbDataAdapter adapter = new FbDataAdapter(Query, connection);
                DataSet dataSet = new DataSet();
                adapter.Fill(dataSet);
                // Takes the second column of the first row. With no rows, fewer than two columns
                // or any earlier failure, the exception is caught and an empty string is returned;
                // a NULL cell also becomes empty, because DBNull.ToString yields an empty string.
                str = dataSet.Tables[0].Rows[0][1].ToString();
            }
            catch (Exception)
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
