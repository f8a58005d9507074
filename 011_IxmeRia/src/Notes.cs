/*
 * Runs caller-supplied SQL for notes against a Firebird database, with each method opening its own
 * connection and closing it in finally. AddUpdateNotes executes an insert or update and reports
 * success, and GetNotes returns the first table of a select. Exceptions are caught and become
 * false or null.
 */
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace IxmeRia
{
    public class Notes
    {
        /// <summary>
        /// Returns true when the statement in Query executes without throwing; the row count is not
        /// checked, so an update that matches nothing still returns true.
        /// </summary>
        public bool AddUpdateNotes(string ConnectionString,string Query)
        {
            bool Result = false;
            FbConnection conConnectionbd = new FbConnection();
            try
            {                
                // Sending Queries to add New Notes into database.
                conConnectionbd.ConnectionString = ConnectionString;                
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

        /// <summary>
        /// Returns the first table filled from Query, or null if the connection or the select
        /// fails.
        /// </summary>
        public DataTable GetNotes(string ConnectionString,string Query)
        {
            DataSet RecordSet = new DataSet();
            DataTable NotesTable = new DataTable();
            FbConnection conConnectionbd = new FbConnection();                    
            try
            {
                // Sending Queries to fill the notesBox.
                conConnectionbd.ConnectionString = ConnectionString;
                conConnectionbd.Open();
                FbDataAdapter NotesAdapter = new FbDataAdapter(Query, conConnectionbd);                
                NotesAdapter.Fill(RecordSet);
                NotesTable = RecordSet.Tables[0];           
            }
            catch
            {
                NotesTable = null;             
            }
            finally
            {   
                conConnectionbd.Close();                
            }
            return NotesTable;
        }

    }
}
