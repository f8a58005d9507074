/*
 * Reads and writes message records in a Firebird database through caller-supplied SQL, opening and
 * closing a connection inside each call. GetMessagesInfo returns the first result table or null on
 * failure, while SaveMessageData lets its exceptions reach the caller.
 */
using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace IxmeRia
{
    public class Messenger
    {
        /// <summary>
        /// Fills a DataSet from Query and returns its first table; any failure in connecting or
        /// querying yields null.
        /// </summary>
        public DataTable GetMessagesInfo(string Connectionstring,string Query)
        {
            DataSet RecordSet = new DataSet();
            DataTable LogTable = new DataTable();
            FbConnection conConnectionbd = new FbConnection();
            try
            {
                // Sending queries to get the logs.
                conConnectionbd.ConnectionString = Connectionstring;
                 conConnectionbd.Open();
                FbDataAdapter Adapter = new FbDataAdapter(Query, conConnectionbd);
                Adapter.Fill(RecordSet);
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

        /// <summary>
        /// Returns nothing, so success is only signalled by the absence of an exception.
        /// </summary>
        public void SaveMessageData(string Connectionstring,string Query)
        {
            FbConnection conConnectionbd = new FbConnection();
            try
            {
                // Sending queries to add New Message into databse.
                conConnectionbd.ConnectionString = Connectionstring;
                conConnectionbd.Open();
                FbCommand ComButton = new FbCommand(Query, conConnectionbd);
                ComButton.ExecuteNonQuery();
            }
            catch
            {
                // Rethrows the original exception with its stack trace; the finally block still
                // closes the connection before it propagates.
                throw;
            }
            finally
            {
                conConnectionbd.Close();
            }

        }
    }
}
