/*
 * Saves and loads application settings in Firebird by running caller SQL on a per-call connection
 * that is closed in finally. Failures come back as false or null rather than exceptions.
 */
using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace IxmeRia
{
    public class Settings
    {
        /// <summary>
        /// Static, so one value is shared by all code in the process rather than held per Settings
        /// instance. It starts as an empty string.
        /// </summary>
        public static string  MelmezaDBConnectionString = "";
        /// <summary>
        /// Returns true when the statement runs without throwing and false for any exception. The
        /// starting true is always overwritten.
        /// </summary>
        public bool SetMelmezaSettings(string connectionstring, string Query)
        {
            bool SetBool = true;
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = connectionstring;
                myFbConnection.Open();
                FbCommand myFbCommand = new FbCommand(Query, myFbConnection);
                myFbCommand.ExecuteNonQuery();
                SetBool = true;
            }
            catch
            {
                SetBool = false;
            }
            finally
            {
                myFbConnection.Close();
            }
            return SetBool;
        }

        /// <summary>
        /// Returns the first table of the query, empty when no rows match, or null when opening,
        /// filling or indexing the result throws.
        /// </summary>
        public DataTable GetMelmezaSettings(string connectionstring, string Query)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = connectionstring;
                myFbConnection.Open();
                FbDataAdapter myFb = new FbDataAdapter(Query, myFbConnection);
                myFb.Fill(ds);
                dt = ds.Tables[0];
            }
            catch
            {
                dt = null;
            }
            finally
            {
                myFbConnection.Close();
            }
            return dt;
        }
    }
}
