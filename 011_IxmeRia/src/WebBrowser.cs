/*
 * Saves and reads list data in a Firebird database through caller-supplied SQL, opening a new
 * connection per call and closing it in finally. AddListOfData executes a statement and reports
 * success, and GetListOfData returns the first table of a select, or null if it fails.
 */
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace IxmeRia
{
    public class WebBrowser
    {
        /// <summary>
        /// Returns true when the statement in Query executes without throwing; any exception, from
        /// a bad connection string to a failed statement, gives false.
        /// </summary>
        public bool AddListOfData(string Connectionstring, string Query)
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

        /// <summary>
        /// Fills a DataSet from Query and returns its first table; any failure yields null, so
        /// check before binding or iterating.
        /// </summary>
        public DataTable GetListOfData(string Connectionstring,string Query)
        {
            DataSet RecordSet = new DataSet();
            DataTable ListOfDataTable = new DataTable();

            FbConnection conConnectionbd = new FbConnection();

            try
            {             
                conConnectionbd.ConnectionString = Connectionstring;
                conConnectionbd.Open();
                FbDataAdapter ListOfDataAdapter = new FbDataAdapter(Query, conConnectionbd);
                ListOfDataAdapter.Fill(RecordSet);
                ListOfDataTable = RecordSet.Tables[0];
            }
            catch
            {                
                ListOfDataTable = null;
            }
            finally
            {                
                conConnectionbd.Close();
            }           
            return ListOfDataTable;
        }

    }
}
