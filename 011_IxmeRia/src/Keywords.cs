/*
 * Runs caller-supplied SQL for keyword records against a Firebird database, opening a connection
 * for each call and closing it in finally. AddUpdateKeywords executes a statement and reports
 * success as a bool, and GetKeywords returns the first table of a select, or null on failure.
 */
using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace IxmeRia
{
    public class Keywords
    {
        /// <summary>
        /// Query can be an insert or an update; the result is true only when ExecuteNonQuery
        /// returns without throwing, and it does not reflect how many rows changed.
        /// </summary>
        public bool AddUpdateKeywords(string ConnectionString,string Query)
        {
            bool result = false;
            FbConnection conConnectionbd = new FbConnection();
            try
            {                
                // sending queries to add new Keywords
                conConnectionbd.ConnectionString = ConnectionString;                
                conConnectionbd.Open();
                FbCommand ComButton = new FbCommand(Query, conConnectionbd);                
                ComButton.ExecuteNonQuery();
                result = true;
            }
            catch
            {
                result = false;
            }
            finally
            {     
                conConnectionbd.Close();
            }

            return result;
        }

        public DataTable GetKeywords(string ConnectionString,string Query)
        {
            DataSet RecordSet = new DataSet();
            DataTable KeywordsTable = new DataTable();
            FbConnection conConnectionbd = new FbConnection();
            try
            {
                // sending queries to query keywords 
                conConnectionbd.ConnectionString = ConnectionString;
                conConnectionbd.Open();
                FbDataAdapter KeywordsAdapter = new FbDataAdapter(Query, conConnectionbd);                
                KeywordsAdapter.Fill(RecordSet);
                // Only the first table is kept; if the open or the select throws, the method
                // returns null instead, so callers must test for it.
                KeywordsTable = RecordSet.Tables[0];            
            }
            catch
            {
                KeywordsTable = null;                
            }
            finally
            {  
                conConnectionbd.Close();
            }            
            return KeywordsTable;
        }
    }
}
