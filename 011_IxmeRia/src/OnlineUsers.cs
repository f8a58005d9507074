/*
 * Executes statements and queries against Firebird for caller-supplied SQL, using one short-lived
 * connection per call. AddRemoveOnlineUser shows the exception message in a modal box on failure
 * before returning false, while GetOnlineUserInfo fails silently with null.
 */
namespace IxmeRia
{
    using FirebirdSql.Data.FirebirdClient;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public class OnlineUsers
    {
        public bool AddRemoveOnlineUser(string Connectionstring, string Query)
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
            catch (Exception exception)
            {
                // MessageBox.Show blocks the calling thread until the user dismisses the dialog,
                // so the false return and the Close in finally both wait on it.
                MessageBox.Show(exception.Message);
                flag = false;
            }
            finally
            {
                connection.Close();
            }
            return flag;
        }

        public DataTable GetOnlineUserInfo(string connectionstring, string Query)
        {
            DataSet dataSet = new DataSet();
            DataTable table = new DataTable();
            FbConnection connection = new FbConnection();
            try
            {
                connection.ConnectionString = connectionstring;
                connection.Open();
                new FbDataAdapter(Query, connection).Fill(dataSet);
                // An empty table, not null, means the query ran and matched no rows.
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
