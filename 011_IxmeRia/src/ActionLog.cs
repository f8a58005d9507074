/*
 * Runs caller-supplied SQL for action-log records against a Firebird database, opening a fresh
 * connection per call and closing it in a finally block. AddActionLog executes a statement and
 * reports success as a bool, and GetActionLog fills a DataSet and hands back its first table.
 */
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace IxmeRia
{
    public class ActionLog
    {
        /// <summary>
        /// Returns true once the statement runs without throwing; an error from the connection
        /// string, the open or the query is caught and becomes false, so the cause is not passed
        /// on.
        /// </summary>
        public bool AddActionLog(string Connectionstring, string Query)
        {
            bool Result = true;            
            FbConnection conConnectionbd = new FbConnection();
            try
            {
                conConnectionbd.ConnectionString = Connectionstring;
                conConnectionbd.Open();
                FbCommand ComButton = new FbCommand(Query, conConnectionbd);                
                ComButton.ExecuteNonQuery();
                Result = true;
            }
            catch
            {
                Result = false;
            }
            finally
            {
                conConnectionbd.Close();
            }
            return Result;

        }

        public DataTable GetActionLog(string Connectionstring, string Query)
        {
            DataSet RecordSet = new DataSet();
            DataTable LogTable = new DataTable();            
            FbConnection conConnectionbd = new FbConnection();
            try
            {
                conConnectionbd.ConnectionString = Connectionstring;
                conConnectionbd.Open();
                FbDataAdapter LogAdapter = new FbDataAdapter(Query, conConnectionbd);
                LogAdapter.Fill(RecordSet);
                // Only the first result table is returned; if the open or the query fails the
                // method returns null, so callers must check before reading rows.
                LogTable = RecordSet.Tables[0];
            }
            catch
            {
                LogTable = null;
            }
            finally
            {
                conConnectionbd.Close();
            }
            return LogTable;
        }
    }
}
