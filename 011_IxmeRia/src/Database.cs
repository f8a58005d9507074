/*
 * Checks that a Firebird database can be reached and runs a setup statement against it, opening a
 * new connection per call and closing it in finally.
 */
using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;


namespace IxmeRia
{
    public class Database
    {
        
        /// <summary>
        /// Returns true when Open succeeds with the given connection string. No query is run, so
        /// this tests only connectivity and credentials. Any failure, including a malformed string,
        /// returns false.
        /// </summary>
        public bool VerifyDatabase(string ConnectionString)
        {
            bool verifyDatabase = false;
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = ConnectionString;
                myFbConnection.Open();
                verifyDatabase = true;
            }
            catch
            {
                verifyDatabase = false;
            }
            finally
            {
                myFbConnection.Close();
            }
            return verifyDatabase;
        }

        /// <summary>
        /// Set the database information.
        /// </summary>
        /// <param name="Connectionstring">Database connectionstring</param>
        /// <param name="Query">Database Query</param>
        public void SetDatabaseInformation(string Connectionstring, string Query)
        {
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = Connectionstring;
                myFbConnection.Open();
                FbCommand myFbCommand = new FbCommand(Query, myFbConnection);
                myFbCommand.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                myFbConnection.Close();
            }
        }
    }
}
