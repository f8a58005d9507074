/*
 * Reads and changes access rights by running caller-supplied SQL against Firebird.
 * GetRightsInformation returns the first result table or null on failure. AssignRights returns
 * whether a non-query statement ran without throwing. Each call opens a connection and closes it
 * in finally.
 */
using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace IxmeRia
{
    public class Rights
    {
        public DataTable GetRightsInformation(string Connectionstring, string Query)
        {
            FbConnection myFbConnection = new FbConnection();
            DataSet _RightsDataSet = new DataSet();
            DataTable _RightsDataTable = new DataTable();
            try
            {
                myFbConnection.ConnectionString = Connectionstring;
                myFbConnection.Open();
                FbDataAdapter myFbAdapter = new FbDataAdapter(Query, Connectionstring);
                myFbAdapter.Fill(_RightsDataSet);
                // A query that yields no table throws on this index and leads to null. No matching
                // rows gives an empty table.
                _RightsDataTable = _RightsDataSet.Tables[0];
            }
            catch
            {
                _RightsDataTable = null;
            }
            finally
            {
                myFbConnection.Close();
            }
            return _RightsDataTable;
        }

        /// <summary>
        /// Returns false for any exception, including a failed open. Success says nothing about how
        /// many rows changed.
        /// </summary>
        public bool AssignRights(string Connectionstring, string Query)
        {
            bool assignRights = false;
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = Connectionstring;
                myFbConnection.Open();
                FbCommand myFbCommad = new FbCommand(Query, myFbConnection);
                myFbCommad.ExecuteNonQuery();
                assignRights = true;
            }
            catch
            {
                assignRights = false;
            }
            finally
            {
                myFbConnection.Close();
            }
            return assignRights;
        }
    }
}
