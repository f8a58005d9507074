/*
 * Runs caller-supplied SQL for restricted folder paths against a Firebird database, opening and
 * closing a connection within each call. CommonOperation executes a statement, shows any error in
 * a message box and returns a success flag. GetFilePath returns the first table of a select, or
 * null when it fails.
 */
using System;
using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;
using System.Data;


namespace IxmeRia
{
    public class Restriction
    {
        /// <summary>
        /// Returns true when the statement executes; on an exception it shows the message to the
        /// user and returns false.
        /// </summary>
        public bool CommonOperation(string ConnectionString, string Query)
        {
            bool Result = false;
            // connecting database
            FbConnection conConnectionbd = new FbConnection();
            // Set outside the try, so an exception raised by this assignment is neither shown nor
            // converted to false; it propagates to the caller.
            conConnectionbd.ConnectionString = ConnectionString;
            try
            {     
                conConnectionbd.Open();     
                // Uncheck the restricted folders into path.
                FbCommand ComButton = new FbCommand(Query,conConnectionbd);             
                ComButton.ExecuteNonQuery();
                Result = true;
            }
            catch(Exception ex)
            {
                // Blocks the calling thread until the user closes the box, so the connection is
                // closed only after that.
                MessageBox.Show(ex.Message);
                Result = false;
            }
            finally
            {     
                conConnectionbd.Close();
            }

            return Result;
        }

        /// <summary>
        /// Fills a DataSet from Query and returns its first table; any failure yields null, with no
        /// message to the user.
        /// </summary>
        public DataTable GetFilePath(string Connectionstring,string Query)
        {

            DataSet RecordSet = new DataSet();
            DataTable PathsTable = new DataTable();
            // connecting to the database
            FbConnection conConnectionbd = new FbConnection();
            try
            {                                
                conConnectionbd.ConnectionString = Connectionstring;
                conConnectionbd.Open();
                // get the unchecked folders
                FbDataAdapter Adapter = new FbDataAdapter(Query,conConnectionbd);
                Adapter.Fill(RecordSet);                
                PathsTable = RecordSet.Tables[0];                
            }
            catch
            {
                PathsTable = null;                
            }
            finally
            {                
                conConnectionbd.Close();
            }            
            return PathsTable;
        }
    }
}
