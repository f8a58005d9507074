/*
 * Manages user records in a Firebird database by running caller-supplied SQL, opening and closing
 * a connection inside each call. Two methods run statements and report success as a bool: one for
 * adding, updating or removing users, one for updating the login count. GetUserInformation returns
 * the first table of a select. Exceptions are caught and become false or null, so callers must
 * check the results.
 */
using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;
using System.Data;

namespace IxmeRia
{
    public class Users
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
        /// A single entry point for add, update and remove: which of these happens depends only on
        /// the SQL in Query. The result is true when it executes, whatever the number of affected
        /// rows.
        /// </summary>
        public bool AddUpdateRemoveUser(string ConnectionString, string Query)
        {          
            bool Result = false;
            FbConnection conConnectionbd = new FbConnection();
            try
            {
                conConnectionbd.ConnectionString = ConnectionString;
                // open the connection to the bd
                conConnectionbd.Open();
                FbCommand ComButton = new FbCommand(Query,conConnectionbd);               
                // sends the query to the database
                ComButton.ExecuteNonQuery();
                Result = true;
            }
            catch
            {
                // if the connection failed
                Result= false;                
            }
            finally
            {
                // close the connection
                conConnectionbd.Close();                
            }            
            return Result;
        }

        /// <summary>
        /// Works the same way as AddUpdateRemoveUser: true once the statement in Query executes,
        /// false on any exception.
        /// </summary>
        public bool UpdateLoginCount(string Connectionstring,string Query)
        {          
            bool Result = false;
            FbConnection conConnectionbd = new FbConnection();
            try
            {
                conConnectionbd.ConnectionString = Connectionstring;
                // open the connection to the db
                conConnectionbd.Open();
                FbCommand ComButton = new FbCommand(Query, conConnectionbd);
                // sends the query to db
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
        /// Fills a DataSet from Query and returns its first table, such as user rows to check at
        /// login; any failure yields null.
        /// </summary>
        public DataTable GetUserInformation(string ConnectionString,string Query)
        {
            
            DataSet RecordSet = new DataSet();            
            DataTable UserTable=new DataTable();
            FbConnection conConnectionbd = new FbConnection();
            try
            {
                conConnectionbd.ConnectionString = ConnectionString;
                // open the connection to the db
                conConnectionbd.Open();
                FbDataAdapter UsersAdapter = new FbDataAdapter(Query, conConnectionbd);
                UsersAdapter.Fill(RecordSet);                
                UserTable = RecordSet.Tables[0];                
            }
            catch
            {
                UserTable = null;                
            }
            finally
            {
                conConnectionbd.Close();
            }            
            return UserTable;
        }
    }
}
