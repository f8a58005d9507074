/*
 * Executes caller-built SQL for group records on a Firebird database, opening a new connection per
 * call and closing it in finally. AddDelectUpdateGroups runs a statement and reports success,
 * GetGroupValues returns the first table of a select or null, and CheckDuplicateGroup tells
 * whether a select yields any row. Exceptions never leave these methods; each one maps a failure
 * to its own fixed result.
 */
using System.Windows.Forms;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace IxmeRia
{
    public class Groups
    {
        /// <summary>
        /// Returns true only if the statement in Query executes without an exception; any failure,
        /// including a bad connection string, gives false.
        /// </summary>
        public bool AddDelectUpdateGroups(string Connectionstring,string Query)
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
        /// Fills a DataSet from Query and returns its first table; any failure yields null rather
        /// than an empty table.
        /// </summary>
        public DataTable GetGroupValues(string Connectionstring,string Query)
        {
            DataSet RecordSet = new DataSet();
            DataTable GroupTable = new DataTable();
            FbConnection conConnectionbd = new FbConnection();
            try
            {             
                conConnectionbd.ConnectionString = Connectionstring;
                conConnectionbd.Open();
                FbDataAdapter GroupsAdapter = new FbDataAdapter(Query, conConnectionbd);                
                GroupsAdapter.Fill(RecordSet);
                GroupTable = RecordSet.Tables[0];                
            }
            catch
            {
                GroupTable = null;                
            }
            finally
            {
                conConnectionbd.Close();                
            }
            return GroupTable;
        }

        /// <summary>
        /// Reads through every returned row to count them; one or more rows means the group name is
        /// taken.
        /// </summary>
        public bool CheckDuplicateGroup(string connectionstring,string Query)
        {
            int Count = 0;            
            bool Result = false;
            FbConnection conConnectionbd = new FbConnection();
            try
            {
               
                // Check for duplicated Group Name.                
                conConnectionbd.ConnectionString = connectionstring;
                conConnectionbd.Open();
                FbCommand Command = new FbCommand(Query, conConnectionbd);
                FbDataReader reader = Command.ExecuteReader();
                while (reader.Read())
                {
                    Count++;
                }
                // For example 0 rows gives false and 2 rows gives true; the reader is closed
                // before the connection in finally.
                if (Count > 0) Result = true;else Result = false;                
                reader.Close();
            }
            catch
            {
                // A failing query counts as a duplicate, so a caller that blocks on duplicates
                // also blocks when the check cannot run.
                Result = true;
            }
            finally
            {
               
                conConnectionbd.Close();
            }
            return Result;
        }

    }
}
