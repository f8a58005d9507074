/*
 * Runs caller-supplied Firebird SQL for address-book data, opening a fresh connection from the
 * string each method is given and closing it in a finally block. AddDelectAddressBook executes a
 * statement and reports success as a bool. GetUserAddressBook fills and returns the first result
 * table, and CheckDuplicate counts the rows a query returns. No connection is kept between calls.
 * Every exception is caught, and failure is reported only through the return value.
 */
using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace IxmeRia
{
    public class AddressBook
    {
        private string connectionstring = "";
        public string Connectionstring
        {
            set { connectionstring = value; }
            get { return connectionstring; }
        }
        /// <summary>
        /// Returns true only when Open and ExecuteNonQuery both finish without throwing. The
        /// affected row count is not checked, so a statement that matches no rows still returns
        /// true.
        /// </summary>
        public bool AddDelectAddressBook(string ConnectionString, string Query)
        {

            bool AssignRole =false;
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = ConnectionString;
                myFbConnection.Open();
                FbCommand myFbCommad = new FbCommand(Query, myFbConnection);
                myFbCommad.ExecuteNonQuery();
                AssignRole = true;
            }
            catch
            {
                AssignRole = false;
            }
            finally
            {
                myFbConnection.Close();
            }
            return AssignRole;
        }

        /// <summary>
        /// Returns the first table Fill produces. For a SELECT with no matching rows this is an
        /// empty table, not null; any exception while opening or filling makes the method return
        /// null.
        /// </summary>
        public DataTable GetUserAddressBook(string Connectionstring, string Query)
        {
            DataSet _AddressBookDataSet = new DataSet();
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = Connectionstring;
                myFbConnection.Open();
                FbDataAdapter myFbAdapter = new FbDataAdapter(Query, myFbConnection);
                myFbAdapter.Fill(_AddressBookDataSet);
            }
            catch
            {
                _AddressBookDataSet = null;
            }
            finally
            {
                myFbConnection.Close();
            }
            if (_AddressBookDataSet == null)
                return null;
            return _AddressBookDataSet.Tables[0];
        }

        /// <summary>
        /// Returns true when the query yields at least one row. For example, two rows give n = 2
        /// and true, while zero rows give false. An exception also returns true, so a failed check
        /// reads as a duplicate.
        /// </summary>
        public bool CheckDuplicate(string Connectionstring, string Query)
        {
            int n = 0;
            bool CheckDuplicate = false;
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = Connectionstring;
                myFbConnection.Open();
                FbCommand myFbCommand = new FbCommand(Query, myFbConnection);
                FbDataReader myFbDataReader = myFbCommand.ExecuteReader();
                while (myFbDataReader.Read())
                {
                    n++;
                }
                if (n > 0)
                    CheckDuplicate = true;
                else
                    CheckDuplicate = false;
                myFbDataReader.Close();
            }
            catch
            {
                CheckDuplicate = true;
            }
            finally
            {
                myFbConnection.Close();
            }
            return CheckDuplicate;
        }
    }
}
