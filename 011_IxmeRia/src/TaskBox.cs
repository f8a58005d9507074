/*
 * Adds, deletes and reads tasks by running caller SQL through a connection opened and closed
 * inside each call. Failures become false or null instead of exceptions.
 */
using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace IxmeRia
{
    public class TaskBox
    {
        /// <summary>
        /// The result starts as true, but the catch sets it to false. It is therefore true only
        /// when Open and ExecuteNonQuery both complete; affected rows are not checked.
        /// </summary>
        public bool AddDelectTask(string Connectionstring, string Query)
        {
            bool result = true;
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = Connectionstring;
                myFbConnection.Open();
                FbCommand myFbCommad = new FbCommand(Query, myFbConnection);
                myFbCommad.ExecuteNonQuery();
                result = true;
            }
            catch
            {
                result = false;
            }
            finally
            {
                myFbConnection.Close();
            }
            return result;
        }

        /// <summary>
        /// Returns the first result table, an empty table when nothing matches, or null on any
        /// failure, including a query that yields no table.
        /// </summary>
        public DataTable GetTaskValue(string Connectionstring, string Query)
        {
            DataSet _TaskDataSet = new DataSet();
            DataTable _TaskDataTable = new DataTable();
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = Connectionstring;
                myFbConnection.Open();
                FbDataAdapter myFbDataAdpater = new FbDataAdapter(Query, myFbConnection);
                myFbDataAdpater.Fill(_TaskDataSet);
                _TaskDataTable = _TaskDataSet.Tables[0];
            }
            catch
            {
                _TaskDataTable = null;
            }
            finally
            {
                myFbConnection.Close();
            }
            return _TaskDataTable;
        }
    }
}
