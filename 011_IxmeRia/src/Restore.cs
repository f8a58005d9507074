/*
 * Executes caller-supplied SQL for time-interval records on a Firebird database, opening and
 * closing a connection within each call. CommonOperation runs a statement and reports success, and
 * GetValues returns the first table of a select or null.
 */
using System.Windows.Forms;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace IxmeRia
{
    public class Restore
    {
        /// <summary>
        /// Returns true only when the statement executes without an exception; failures in opening
        /// or running the query become false.
        /// </summary>
        public bool CommonOperation(string ConnectionString,string Query)
        {
            bool Result = false;
            // connecting to the database.
            FbConnection Connect = new FbConnection();
            // The connection string is assigned before the try, so an exception from this
            // assignment reaches the caller instead of becoming false.
            Connect.ConnectionString = ConnectionString;
            try 
	        {                 
                Connect.Open();                
                // Querys to Add Interval to each folder 
                FbCommand Command = new FbCommand(Query, Connect);                
                Command.ExecuteNonQuery();    
                Result = true;
            }
	        catch 
	        {       
                Result = false;                  
            }
            finally
            {
                Connect.Close();
            }
            return Result;
        }

        /// <summary>
        /// As in CommonOperation, only exceptions after the assignment are caught; those make the
        /// method return null instead of a table.
        /// </summary>
        public DataTable GetValues(string ConnectionString, string Query)
        {
            DataSet RecordSet = new DataSet();
            DataTable TimeIntervalsTable = new DataTable();
            // connecting to the database.
            FbConnection Connect = new FbConnection();
            Connect.ConnectionString = ConnectionString;
            try
            {
                // getting time interval values.                
                Connect.Open();
                FbDataAdapter Adapter = new FbDataAdapter(Query, Connect);
                Adapter.Fill(RecordSet);
                TimeIntervalsTable = RecordSet.Tables[0];              
            }
            catch
            {
                TimeIntervalsTable = null;             
            }
            finally
            {
                Connect.Close();  
            }

            return TimeIntervalsTable;
        }
    }
}
