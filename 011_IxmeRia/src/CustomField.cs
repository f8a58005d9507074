/*
 * Adds and reads custom-field data by running the caller's SQL over a connection opened per call
 * and closed in finally. AddCustomField reports whether a non-query ran, and GetCustomField
 * returns the first result table or null on any exception.
 */
using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace IxmeRia
{
    public class CustomField
    {
        public bool AddCustomField(string Connectionstring, string Query)
        {
            // The initial true is overwritten on both paths, so the result depends only on whether
            // Open and ExecuteNonQuery throw.
            bool AddField = true;
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = Connectionstring;
                myFbConnection.Open();
                FbCommand myFbCommand = new FbCommand(Query, myFbConnection);
                myFbCommand.ExecuteNonQuery();
                AddField = true;
            }
            catch
            {
                AddField = false;
            }
            finally
            {
                myFbConnection.Close();
            }
            return AddField;
        }

        public DataTable GetCustomField(string Connectionstring, string Query)
        {
            DataSet _CustomFieldDataSet = new DataSet();
            DataTable _CustomFieldDataTable = new DataTable();
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = Connectionstring;
                myFbConnection.Open();
                FbDataAdapter myFbAdapter = new FbDataAdapter(Query, myFbConnection);
                myFbAdapter.Fill(_CustomFieldDataSet);
                // Tables[0] is read inside the try, so a query that yields no table ends in the
                // catch and returns null. No matching rows gives an empty table instead.
                _CustomFieldDataTable = _CustomFieldDataSet.Tables[0];
            }
            catch
            {
                _CustomFieldDataTable = null;
            }
            finally
            {
                myFbConnection.Close();
            }
            return _CustomFieldDataTable;
        }
    }
}
