/*
 * Loads and stores scanned file records in a Firebird database through caller-supplied SQL,
 * opening a new connection per call and closing it in finally. LoadFiles returns a whole result
 * table, CommonOperation runs a statement, and SaveBLOBData runs one that binds a byte array.
 * LoadFileNameLocation and GetPassword each read a single cell from the first row of a select.
 * Each method catches its exceptions and returns null, false or an empty string instead.
 */
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;
using System.Data;


namespace IxmeRia
{
    public class Scanning
    {  
        /// <summary>
        /// The connection string is set outside the try, so an exception from that assignment
        /// reaches the caller; failures later in the method return null.
        /// </summary>
        public DataTable LoadFiles(string ConnectionString, string Query)
        {
            DataSet RecordSet = new DataSet();          
            DataTable FilesTable = new DataTable();
            FbConnection conConnectionbd = new FbConnection();
            conConnectionbd.ConnectionString = ConnectionString;

            try
            {
                
                // connect to the database to get the value of filenames and its location
                conConnectionbd.Open();
                FbDataAdapter Adapter = new FbDataAdapter(Query, conConnectionbd);
                Adapter.Fill(RecordSet);
                
                FilesTable = RecordSet.Tables[0];                
            }
            catch
            {
                FilesTable = null;                
            }
            finally
            {
                conConnectionbd.Close();                
            }
            return FilesTable;
        }

        /// <summary>
        /// Returns true when the statement in Query executes without an exception; failures after
        /// the connection string is set return false.
        /// </summary>
        public bool CommonOperation(string ConnectionString, string Query)
        {
            bool Result = false;
            FbConnection conConnectionbd = new FbConnection();
            conConnectionbd.ConnectionString = ConnectionString;
            try
            {                
                // Insert the filename and its location to the database
                conConnectionbd.Open();
                FbCommand ComButton = new FbCommand(Query,conConnectionbd);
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
        /// Returns the first column of the first row as text, for example the stored name or
        /// location of a file.
        /// </summary>
        public string LoadFileNameLocation(string Connestionstring, string Query)
        {
            string FileName = null;
            FbConnection conConnectionbd = new FbConnection();            
            conConnectionbd.ConnectionString = Connestionstring;
            try
            {
                // connect to the database of FileNames and its location                
                conConnectionbd.ConnectionString = Connestionstring;
                conConnectionbd.Open();
                FbDataAdapter Adapter = new FbDataAdapter(Query, conConnectionbd);
                DataSet RecordSet = new DataSet();
                Adapter.Fill(RecordSet);
                // A select with no rows makes Rows[0] throw, which the catch turns into an empty
                // string; a DBNull cell converts to an empty string too.
                FileName = RecordSet.Tables[0].Rows[0][0].ToString();
            }
            catch
            {
                FileName = "";
            }
            finally
            {
                conConnectionbd.Close();
            } 
            return FileName;
        }

        public bool SaveBLOBData(string Connectionstring,string Query,byte[] BLOBData)
        {                   
            bool Result = false;

            FbConnection conConnectionbd = new FbConnection();

            try
            {            
                conConnectionbd.ConnectionString = Connectionstring;
                // Add the BLOB data(MemoryStream(stream)) to database.
                conConnectionbd.Open();
                FbCommand Command = new FbCommand(Query, conConnectionbd);
                // The bytes travel as a parameter value rather than SQL text, so binary content of
                // any size needs no escaping.
                Command.Parameters.Add("@BLOBData", FbDbType.Binary).Value = BLOBData;
                Command.ExecuteNonQuery();             
                Result = true;
            }
            catch
            {
                Result = false;
                conConnectionbd.Close();
            }
            finally
            {   
                conConnectionbd.Close();
            }
            return Result;
        }
     
        /// <summary>
        /// Reads the second column of the first row, so the select in Query must return at least
        /// two columns.
        /// </summary>
        public string GetPassword(string Connestionstring, string Query)
        {
            string Password = null;
            FbConnection conConnectionbd = new FbConnection();            
            // Getting password of the file from database.
            conConnectionbd.ConnectionString = Connestionstring;
            try
            {                
                conConnectionbd.ConnectionString = Connestionstring ;
                conConnectionbd.Open();
                FbDataAdapter Adapter = new FbDataAdapter(Query, conConnectionbd);
                DataSet RecordSet = new DataSet();
                Adapter.Fill(RecordSet);                
                // Fewer than two columns or no rows makes this indexing throw; the catch then
                // returns an empty string.
                Password = RecordSet.Tables[0].Rows[0][1].ToString();
            }
            catch
            {
                Password = "";
            }
            finally
            {
                conConnectionbd.Close();
            }
            return Password;
        }

    }
}
