/*
 * Executes caller-built SQL for user appointments on a Firebird database, with each method opening
 * its own connection and closing it in finally. One method runs insert or delete statements and
 * reports success, one returns the first result table of a select, and one reports whether a
 * select yields any rows. Failures are swallowed and mapped to a fixed result per method: false,
 * null or "duplicate".
 */
using System.Windows.Forms;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace IxmeRia
{
    public class Appointments
    {
        /// <summary>
        /// Holds a connection string, empty by default; the methods below take their connection
        /// string as an argument instead of reading this value.
        /// </summary>
        public string Connectionstring
        {
            get { return connectionstring; }
            set { connectionstring = value; }
        }
        string connectionstring = "";

        /// <summary>
        /// Runs any non-query text given in Query and returns true only when it executes without an
        /// exception; a bad connection string or failed statement yields false.
        /// </summary>
        public bool AddDelectUserAppointment(string ConnectionString, string Query)
        {
            bool Result = false;
            
            FbConnection DatabaseCon = new FbConnection();
            try
            {
                DatabaseCon.ConnectionString = ConnectionString;
                // add the appointment got user into db.     
                DatabaseCon.Open();
                FbCommand Command = new FbCommand(Query, DatabaseCon);  
                Command.ExecuteNonQuery();
                Result = true;
            }
            catch
            {
                
                Result = false;
            }
            finally
            {
                DatabaseCon.Close();
            }
            return Result;
        }

        /// <summary>
        /// Fills a DataSet from the select in Query; on any failure the DataSet is nulled so the
        /// check after finally can return null instead of a table.
        /// </summary>
        public DataTable GetUserAppointment(string Connectionstring, string Query)
        {
            DataSet RecordSet = new DataSet();
            FbConnection DatabaseCon = new FbConnection();
            try
            {                                
                DatabaseCon.ConnectionString = Connectionstring;
                // get the user appointment details              
                DatabaseCon.Open();
                FbDataAdapter Adapter = new FbDataAdapter(Query, DatabaseCon);
                Adapter.Fill(RecordSet);   
            }
            catch
            {
                RecordSet = null;
            }
            finally
            {
                DatabaseCon.Close();              
            }
            // Reached after the connection is closed, so the returned table is detached data that
            // stays readable without an open connection.
            if (RecordSet == null) return null;
            return RecordSet.Tables[0];
        }

        /// <summary>
        /// Reports whether Query returns at least one row, counting rows through a reader: 0 rows
        /// gives false, 1 or more gives true.
        /// </summary>
        public bool CheckDuplicate(string Connectionstring,string Query)
        {
            int Count = 0;                        
            bool Result = false;

            FbConnection DatabaseCon = new FbConnection();
            try
            {                
                // check for duplicate appointments               
                DatabaseCon.ConnectionString = Connectionstring;
                DatabaseCon.Open();
                FbCommand Command = new FbCommand(Query, DatabaseCon);
                FbDataReader Reader = Command.ExecuteReader();
                while (Reader.Read())
                {
                    Count++;
                }
                if (Count > 0) Result = true;else Result = false;                
                Reader.Close();
            }
            catch
            {

                // A failed query reports a duplicate, so callers that refuse to add duplicates
                // also refuse when the check itself cannot run.
                Result = true;
            }
            finally
            {   
                DatabaseCon.Close();
            }
            return Result;
        }
    }
}
