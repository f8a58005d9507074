/*
 * Runs caller-supplied SQL for workflow data in Firebird, opening and closing one connection per
 * call. Statements that change data return whether they ran, and a duplicate check counts returned
 * rows. Readers return a whole table, a single value as a bool, or a single value as a string.
 * Three methods show exception messages in a message box before returning their failure value. The
 * scalar readers and SaveUpdateFile fail without any message.
 */
using System;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using System.Windows.Forms;

namespace IxmeRia
{
    public class Workflow
    {
        /// <summary>
        /// Returns true when the statement runs without throwing. On failure, the error message is
        /// shown to the user and false is returned.
        /// </summary>
        public bool AddUpdateDeleteWorkflow(string ConnectionString, string Query)
        {
            bool AssignRole = false;
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = ConnectionString;
                myFbConnection.Open();
                FbCommand myFbCommad = new FbCommand(Query, myFbConnection);
                myFbCommad.ExecuteNonQuery();
                AssignRole = true;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
                AssignRole = false;
            }
            finally
            {
                myFbConnection.Close();
            }
            return AssignRole;
        }
        /// <summary>
        /// Returns true when the query yields at least one row. On an exception it shows the
        /// message and also returns true, so a failed check is treated as a duplicate.
        /// </summary>
        public bool CheckDuplicateValue(string connectionstring,string Query)
        {
            int n = 0;
            bool DuplicateValue = false;
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = connectionstring;
                myFbConnection.Open();
                FbCommand myFbCommand = new FbCommand(Query, myFbConnection);
                FbDataReader myFbDataReader = myFbCommand.ExecuteReader();
                // The reader is advanced to the end only to count rows. Any count above zero gives
                // the same true.
                while (myFbDataReader.Read())
                {
                    n++;
                }
                if (n > 0)
                    DuplicateValue = true;
                else
                    DuplicateValue = false;
                myFbDataReader.Close();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
                DuplicateValue = true;
            }
            finally
            {
                myFbConnection.Close();
           }
            return DuplicateValue;
        }

        /// <summary>
        /// Returns the first result table, empty when nothing matches. Failures are shown in a
        /// message box and give null.
        /// </summary>
        public DataTable GetWorkflowValues(string Connectionstring, string Query)
        {
            DataSet _WorkflowDataSet = new DataSet();
            DataTable _WorkflowDataTable = new DataTable();
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = Connectionstring;
                myFbConnection.Open();
                FbDataAdapter myFbAdapter = new FbDataAdapter(Query,myFbConnection);
                myFbAdapter.Fill(_WorkflowDataSet);
                _WorkflowDataTable = _WorkflowDataSet.Tables[0];
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
                _WorkflowDataTable = null;
            }
            finally
            {
                myFbConnection.Close();
            }
            return _WorkflowDataTable;
        }

        /// <summary>
        /// ExecuteScalar returns the first column of the first row, or null when there are no rows.
        /// Null and DBNull both give false before Convert.ToBoolean is reached.
        /// </summary>
        public bool GetWorkflowValuesAsboolean(string Connectionstring, string Query)
        {
            bool Value = false;
            FbConnection myFbConnection = new FbConnection();
            myFbConnection.ConnectionString = Connectionstring;
            try
            {
                myFbConnection.Open();
                FbCommand myFbCommand = new FbCommand(Query, myFbConnection);
                object result = myFbCommand.ExecuteScalar();
                // Convert.ToBoolean maps numbers by zero versus non-zero and parses the strings
                // "true" or "false" in any letter case. A string such as "1" throws
                // FormatException, which the catch turns into false.
                Value = result != null && result != DBNull.Value && Convert.ToBoolean(result);
            }
            catch
            {
                Value = false;
            }
            finally
            {
                myFbConnection.Close();
            }
            return Value;
        }

        /// <summary>
        /// Returns the first cell of the first row as text. No rows, a NULL value and any failure
        /// all give "".
        /// </summary>
        public string GetWorkflowValuesAsString(string Connectionstring, string Query)
        {
            string Value = "";
            DataSet _WorkflowDataSet = new DataSet();
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = Connectionstring;
                myFbConnection.Open();
                FbDataAdapter myFbAdapter = new FbDataAdapter(Query,myFbConnection);
                myFbAdapter.Fill(_WorkflowDataSet);
                Value = _WorkflowDataSet.Tables[0].Rows[0][0].ToString();                
            }
            catch(Exception){
                Value = "";
            }
            finally
            {
                myFbConnection.Close();
            }
            return Value;
        }

        /// <summary>
        /// This method is helps to save a update the file using blob data
        /// </summary>
        public bool SaveUpdateFile(string Connectionstring, string Query, byte[] BLOBData)
        {
            // Returns true only when the statement finishes without throwing. Failures give false
            // without any message.
            bool save = false;
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = Connectionstring;
                myFbConnection.Open();
                FbCommand myFbCommand = new FbCommand(Query, myFbConnection);
                // The caller's statement must contain @BLOBData where the bytes go; they are bound
                // as a binary parameter rather than written into the SQL text.
                myFbCommand.Parameters.Add("@BLOBData", FbDbType.Binary).Value = BLOBData;
                myFbCommand.ExecuteNonQuery();
                save = true;
            }
            catch
            {
                save = false;
                myFbConnection.Close();
            }
            finally
            {
                myFbConnection.Close();
            }
            return save;
        }
    }
}
