/*
 * Backs the node explorer with Firebird access. LoadNodes reads node rows into a table,
 * CommonOperation runs create or update statements, and SaveUpdateFile writes a byte array through
 * a parameter. Each call opens its own connection and closes it in finally. Exceptions raised
 * inside the try become a null or false result.
 */
using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace IxmeRia
{
    public class Explorer
    {
        /// <summary>
        /// This methods is helps to load nodes in explorer.
        /// </summary>
        /// <param name="ConnectionString">Database Connection string</param>
        /// <param name="Query">Datbase query</param>
        public DataTable LoadNodes(string ConnectionString, string Query)
        {
            DataSet _LoadNodesDataSet = new DataSet();
            DataTable _LoadNodesDataTable = new DataTable();
            FbConnection myFbConnection = new FbConnection();
            // This assignment sits before the try, so any exception it raises is not caught here
            // and reaches the caller instead of producing null.
            myFbConnection.ConnectionString = ConnectionString;
            try
            {
                myFbConnection.Open();
                FbDataAdapter myFbAdapter = new FbDataAdapter(Query, myFbConnection);
                myFbAdapter.Fill(_LoadNodesDataSet);
                // A query that yields no table throws on this index and returns null. A query with
                // no matching rows returns an empty table.
                _LoadNodesDataTable = _LoadNodesDataSet.Tables[0];
            }
            catch
            {
                _LoadNodesDataTable = null ;
            }
            finally
            {
                myFbConnection.Close();
            }
            return _LoadNodesDataTable ;
        }

        /// <summary>
        /// This method is used to create and update the nodes in explorer.
        /// </summary>
        public bool CommonOperation(string ConnectionString, string Query)
        {
            bool assignStructure = false;
            FbConnection myFbConnection = new FbConnection(); 
            // As in LoadNodes, an exception from setting the connection string is outside the try
            // and propagates to the caller.
            myFbConnection.ConnectionString = ConnectionString;
            try
            {
                myFbConnection.Open();
                FbCommand myFbCommand = new FbCommand(Query, myFbConnection);
                myFbCommand.ExecuteNonQuery();
                assignStructure=true;
            }
            catch
            {
                assignStructure = false;
            }
            finally
            {
                myFbConnection.Close();
            }
            return assignStructure;
        }


        /// <summary>
        /// This method is helps to save a update the file using blob data
        /// </summary>
        public bool SaveUpdateFile(string Connectionstring, string Query, byte[] BLOBData)
        {
            // Returns true once ExecuteNonQuery finishes without throwing, whatever the affected
            // row count.
            bool save = false;
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = Connectionstring;
                myFbConnection.Open();
                FbCommand myFbCommand = new FbCommand(Query, myFbConnection);
                // The query text must name @BLOBData where the bytes belong. The array is bound as
                // a binary parameter, so its contents never become part of the SQL string.
                myFbCommand.Parameters.Add("@BLOBData", FbDbType.Binary).Value = BLOBData;
                myFbCommand.ExecuteNonQuery();
                save = true;
            }
            catch
            {
                save = false;
                myFbConnection.Close();
            }
            finally
            {
                myFbConnection.Close();
            }
            return save;
        }                
    }
}
