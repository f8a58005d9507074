/*
 * Stores and reads sensing settings in Firebird through caller-supplied SQL, opening and closing a
 * connection on every call. SetSensingPath performs writes, shows any error in a message box and
 * returns false on failure. Readers return a whole table, the first cell of the first row as a
 * string, or that cell as an int. Each reader turns a missing row or any failure into a fixed
 * fallback: null for the table, an empty string for the paths, and 0 for the check. These
 * fallbacks cannot be told apart from real stored values of the same kind.
 */
using System;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using System.Windows.Forms;

namespace IxmeRia
{
    public class Sense
    {
        public bool SetSensingPath(string Connestionstring, string Query)
        {
            // The initial true is replaced on both paths, so the result is true only when
            // ExecuteNonQuery returns without throwing.
            bool isSetSensingPath = true;
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = Connestionstring;
                myFbConnection.Open();
                FbCommand myFbCommand = new FbCommand(Query, myFbConnection);
                myFbCommand.ExecuteNonQuery();
                isSetSensingPath = true;
            }
            catch (Exception ob)
            {
                // Failure is shown to the user in a message box before false is returned, so this
                // path needs someone to dismiss the box.
                MessageBox.Show(ob.Message);
                isSetSensingPath = false;
            }
            finally
            {
                myFbConnection.Close();
            }
            return isSetSensingPath;
        }

        /// <summary>
        /// Returns the first result table, empty if no rows match, or null if opening or the query
        /// throws.
        /// </summary>
        public DataTable GetSensinInformation(string ConnectionString, string Query)
        {
            DataTable dt = new DataTable();
            DataSet ds = new DataSet();
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = ConnectionString;
                myFbConnection.Open();
                FbDataAdapter myFbAdapter = new FbDataAdapter(Query, ConnectionString);
                myFbAdapter.Fill(ds);
                dt = ds.Tables[0];
            }
            catch
            {
                dt = null;
            }
            finally
            {
                myFbConnection.Close();
            }
            return dt;
        }

        ///<summary>
        /// This function helps to get Sensing path. 
        /// </summary>
        public string GetSensingPath(string Connestionstring, string Query)
        {
            // The initial null is always replaced, so this method returns either the cell text or
            // an empty string, never null.
            string SensingPath = null;
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = Connestionstring;
                myFbConnection.Open();
                FbDataAdapter myFbAdapter = new FbDataAdapter(Query, myFbConnection);
                DataSet myds = new DataSet();
                myFbAdapter.Fill(myds);
                // Only the first column of the first row is read. With no rows, Rows[0] throws an
                // IndexOutOfRangeException that the catch turns into "". A database NULL arrives
                // as DBNull, whose ToString also gives "".
                SensingPath = myds.Tables[0].Rows[0][0].ToString();
            }
            catch
            {
                SensingPath = "";
            }
            finally
            {
                myFbConnection.Close();
            }
            return SensingPath;
        }


        /// <summary>
        /// Works like GetSensingPath for the storage location: it returns the first cell as text,
        /// or "" when there is no row, the value is NULL, or anything throws.
        /// </summary>
        public string GetStoringLocation(string Connestionstring, string Query)
        {
            string StoringLocation = null;
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = Connestionstring;
                myFbConnection.Open();
                FbDataAdapter myFbAdapter = new FbDataAdapter(Query, myFbConnection);
                DataSet myds = new DataSet();
                myFbAdapter.Fill(myds);
                StoringLocation = myds.Tables[0].Rows[0][0].ToString();
            }
            catch
            {
                StoringLocation = "";
            }
            finally
            {
                myFbConnection.Close();
            }
            return StoringLocation;
        }


        /// <summary>
        /// Returns the first cell as an int, or 0 when there is no row, the value is NULL, it
        /// cannot be converted, or the query fails. A stored 0 looks the same as these cases.
        /// </summary>
        public int CheckSensing(string connectionstring, string query)
        {
            int Check = 0;
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = connectionstring;
                myFbConnection.Open();
                FbDataAdapter myFbAdapter = new FbDataAdapter(query, myFbConnection);
                DataSet myds = new DataSet();
                myFbAdapter.Fill(myds);
                // Convert.ToInt32 accepts numeric columns and numeric strings, so a cell holding
                // "5" gives 5. DBNull throws InvalidCastException, which ends in the catch.
                Check = Convert.ToInt32(myds.Tables[0].Rows[0][0]);
            }
            catch
            {
                Check = 0;
            }
            finally
            {
                myFbConnection.Close();
            }
            return Check;
        }
    }
}
