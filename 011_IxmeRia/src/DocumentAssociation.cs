/*
 * Stores and queries the association list for a file code in the DOCASSOCIATION table of a
 * Firebird database. setAssociation inserts a new row and UpdateAssociation replaces the list of
 * an existing one, so a caller can use hasAssociation on the file code to choose between them.
 * Contains, RemoveAssociation and GetAssocationList run caller-supplied SQL instead. Every method
 * opens its own connection and closes it in finally, and errors are caught and turned into false,
 * null or nothing.
 */
using System;
using System.Windows.Forms;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
namespace IxmeRia
{
    public class DocumentAssociation
    {
        public DocumentAssociation()
        {
        }
        
        /// <summary>
        /// Inserts one row pairing FileCode with the trimmed association list; returns false if the
        /// connection, the insert or the trim on a null list throws.
        /// </summary>
        public bool setAssociation(string ConnectionString,long FileCode,string AssocationList)
        { 
            bool Result = false;
            // FileCode is written into the SQL text as a number, while the list goes through the
            // @AssList parameter, so quotes in the list need no escaping.
            string CommandText = "INSERT INTO DOCASSOCIATION(FILECODE,ASSOCIATIONLIST)VALUES(" + FileCode + ",@AssList)";

            FbConnection conConnectionbd = new FbConnection();
            try
            {
                conConnectionbd.ConnectionString = ConnectionString;
                conConnectionbd.Open();
                FbCommand ComButton = new FbCommand(CommandText, conConnectionbd);
                ComButton.Parameters.Add("@AssList", FbDbType.Text).Value = AssocationList.Trim();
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
        /// Replaces ASSOCIATIONLIST on every row whose FILECODE matches; unlike setAssociation the
        /// list is stored as given, without trimming. Returns true even when no row matched, since
        /// only exceptions make it false.
        /// </summary>
        public bool UpdateAssociation(string ConnectionString, long FileCode, string AssociationList)
        {
            bool Result = false;
            string CommandText = "UPDATE DOCASSOCIATION SET ASSOCIATIONLIST = @AssList WHERE FILECODE=" + FileCode;
          
            FbConnection conConnectionbd = new FbConnection();
            try
            {
                conConnectionbd.ConnectionString = ConnectionString;
                conConnectionbd.Open();
                FbCommand ComButton = new FbCommand(CommandText, conConnectionbd);                
                ComButton.Parameters.Add("@AssList", FbDbType.Text).Value = AssociationList;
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
        /// Expects Query to return a single count, such as a COUNT(*) select, and returns true only
        /// when it is above zero.
        /// </summary>
        public bool Contains(string Connectionstring, string Query)
        {
           
            bool Result = false;
            int Count = -1;
            FbConnection conConnectionbd = new FbConnection();
            try
            {                
                conConnectionbd.ConnectionString = Connectionstring;
                conConnectionbd.Open(); 
                FbCommand Command = new FbCommand(Query, conConnectionbd);
                object ResultCount = Command.ExecuteScalar();
                // A null scalar converts to 0, giving false; a value that cannot convert throws
                // and is caught, leaving -1.
                Count = Convert.ToInt32(ResultCount);
            }
            catch
            {
                Count = -1;
            }
            finally
            {
                conConnectionbd.Close();
            }
            // Worked cases: a count of 3 gives true, 0 gives false, and a failure (-1) also gives
            // false, so errors read as "not present".
            if (Count > 0) Result = true;            
            return Result;
        }

        /// <summary>
        /// Runs a delete or other statement from Query; all exceptions are swallowed and nothing is
        /// returned, so the caller cannot tell whether any row was removed.
        /// </summary>
        public void RemoveAssociation(string ConnectionString, string Query)
        {           
            FbConnection conConnectionbd = new FbConnection();
            try
            {
                conConnectionbd.ConnectionString = ConnectionString;
                conConnectionbd.Open();
                FbCommand ComButton = new FbCommand(Query, conConnectionbd);
                ComButton.ExecuteNonQuery();
            }
            catch
            {
                
            }
            finally
            {
                conConnectionbd.Close();
            }
        }

        /// <summary>
        /// Returns the first table filled from Query, or null when the open or the select fails.
        /// </summary>
        public DataTable GetAssocationList(string ConnectionString, string Query)
        {
            FbConnection conConnectionbd = new FbConnection();
            DataSet RecordSet = new DataSet();
            DataTable AssociatedPathsTable;
            try
            {
                conConnectionbd.ConnectionString = ConnectionString;
                conConnectionbd.Open();

                FbDataAdapter Adapter = new FbDataAdapter(Query, conConnectionbd);
                Adapter.Fill(RecordSet);
                AssociatedPathsTable = RecordSet.Tables[0];
            }
            catch
            {
                AssociatedPathsTable = null;
            }
            finally
            {
                conConnectionbd.Close();                
            }
            return AssociatedPathsTable; 
        }

        /// <summary>
        /// Counts DOCASSOCIATION rows for FileCode and returns true when at least one exists; any
        /// error yields false, the same as no rows.
        /// </summary>
        public bool hasAssociation(string ConnectionString,long FileCode)
        {
           
            bool Result = false;
            int Count = -1;
            string sqlQuery = "SELECT COUNT(*) FROM DOCASSOCIATION WHERE FILECODE= " + FileCode;
            FbConnection conConnectionbd = new FbConnection();
            try
            {
                conConnectionbd.ConnectionString = ConnectionString;
                conConnectionbd.Open();                
                FbCommand Command = new FbCommand(sqlQuery, conConnectionbd);
                object ResultCount = Command.ExecuteScalar();
                Count = Convert.ToInt32(ResultCount);
            }
            catch
            {
                Count = -1;
            }
            finally
            {
                conConnectionbd.Close();
            }
            if (Count > 0) Result = true;            
            return Result;
            
        }
    }
}
