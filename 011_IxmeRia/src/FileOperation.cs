/*
 * Reads and writes file contents and metadata in Firebird tables. The Create* methods build a
 * SELECT for one content column and return the resulting table; they do not create files on disk.
 * Rows are keyed by a numeric file code, optionally with a version number or audio file name.
 * Content is written either as trimmed text into FILE_CONTENT or as bytes bound to an @BLOBData
 * parameter in a caller-supplied statement. Every method opens its own connection and closes it in
 * finally. On exceptions, readers return null, bool methods return false, and the two text writers
 * return nothing.
 */
using System;
using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace IxmeRia
{
    public class FileOperation
    {
        /// <summary>
        /// Returns AUDIOFILECONTENT for rows whose code equals FileCode and whose upper-cased name
        /// equals FileName. FileName is compared as given, so a name holding lower-case letters
        /// cannot match.
        /// </summary>
        public DataTable CreateAudioFile(string Connectionstring, long FileCode, string FileName)
        {
            DataTable _FileContentDataTable = new DataTable();
            DataSet _FileContentDataSet = new DataSet();
            FbConnection myFbConnection = new FbConnection();
            // FileCode is written into the text as digits, so FileCode 12 makes the query end with
            // "AND AUDIOFILECODE=12". The file name is passed as a parameter instead.
            string SqlQuery = "SELECT AUDIOFILECONTENT FROM AUDIOFILE WHERE UPPER(AUDIOFILENAME) = @FileName" + " AND AUDIOFILECODE=" + FileCode;
            try
            {
                myFbConnection.ConnectionString = Connectionstring;
                myFbConnection.Open();
                FbDataAdapter myFbAdaptor = new FbDataAdapter(SqlQuery, myFbConnection);
                // A null FileName is bound as an empty string, so the parameter always has a
                // value.
                myFbAdaptor.SelectCommand.Parameters.Add("@FileName", FbDbType.VarChar).Value = FileName ?? "";
                myFbAdaptor.Fill(_FileContentDataSet);
                // For a code with no matching row the table is empty, not null; null means opening
                // or querying threw.
                _FileContentDataTable = _FileContentDataSet.Tables[0];
            }
            catch
            {
                _FileContentDataTable = null;
            }
            finally
            {
                myFbConnection.Close();
            }
            return _FileContentDataTable;
        }

        /// <summary>
        /// Fills and returns the first table of any caller query, or null if opening, filling or
        /// indexing the result throws.
        /// </summary>
        public DataTable GetFileInformation(string ConnectionString, string Query)
        {
            DataSet _FileInformationDataSet = new DataSet();
            DataTable _FileInformationDataTable = new DataTable();
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = ConnectionString;
                myFbConnection.Open();
                FbDataAdapter myFbAdapter = new FbDataAdapter(Query, myFbConnection);
                myFbAdapter.Fill(_FileInformationDataSet);
                _FileInformationDataTable = _FileInformationDataSet.Tables[0];
            }
            catch
            {
                _FileInformationDataTable = null;
            }
            finally
            {
                myFbConnection.Close();
            }
            return _FileInformationDataTable;
        }

        /// <summary>
        /// Returns the FILECONTENT column for the FILEMASTER row with this code, or null on
        /// failure.
        /// </summary>
        public DataTable CreateFile(string Connectionstring, long FileCode)
        {
            DataTable _FileContentDataTable = new DataTable();
            DataSet _FileContentDataSet = new DataSet();
            FbConnection myFbConnection = new FbConnection();
            // FileCode is a long and formats as plain digits, so FileCode 42 gives "SELECT
            // FILECONTENT FROM FILEMASTER WHERE FILECODE=42".
            string SqlQuery = "SELECT FILECONTENT FROM FILEMASTER WHERE FILECODE=" + FileCode;
            try
            {
                myFbConnection.ConnectionString = Connectionstring;
                myFbConnection.Open();
                FbDataAdapter myFbAdapter = new FbDataAdapter(SqlQuery, myFbConnection);
                myFbAdapter.Fill(_FileContentDataSet);
                _FileContentDataTable = _FileContentDataSet.Tables[0];
            }
            catch
            {
                _FileContentDataTable = null;
            }
            finally
            {
                myFbConnection.Close();
            }
            return _FileContentDataTable;
        }

        /// <summary>
        /// Reads the stored content of one version of a file from DOCUMENTVERSION, keyed by both
        /// code and version number.
        /// </summary>
        public DataTable CreateVersionFile(string Connectionstring, long FileCode, int VersionNo)
        {
            DataTable _FileContentDataTable = new DataTable();
            DataSet _FileContentDataSet = new DataSet();
            FbConnection myFbConnection = new FbConnection();
            // FileCode 7 and VersionNo 3 give "SELECT FILECONTENT FROM DOCUMENTVERSION WHERE
            // FILECODE=7 AND VERSIONNO=3".
            string SqlQuery = "SELECT FILECONTENT FROM DOCUMENTVERSION WHERE FILECODE=" + FileCode + " AND VERSIONNO=" + VersionNo;
            try
            {
                myFbConnection.ConnectionString = Connectionstring;
                myFbConnection.Open();
                FbDataAdapter myFbAdapter = new FbDataAdapter(SqlQuery, myFbConnection);
                myFbAdapter.Fill(_FileContentDataSet);
                _FileContentDataTable = _FileContentDataSet.Tables[0];
            }
            catch
            {
                _FileContentDataTable = null;
            }
            finally
            {
                myFbConnection.Close();
            }
            return _FileContentDataTable;
        }

        /// <summary>
        /// Inserts one FILE_CONTENT row pairing FileCode with the text. upateFileContent below
        /// rewrites the text of existing rows instead.
        /// </summary>
        public void SaveFileContent(string Connectionstring, long FileCode, string FileContent)
        {
            // The two literals join with no space between the column list and VALUES. For FileCode
            // 42 this gives "INSERT INTO FILE_CONTENT(FILECODE,FILECONTENT)VALUES(42,@Content)".
            string SqlQuery = "INSERT INTO FILE_CONTENT(FILECODE,FILECONTENT)" + "VALUES(" + FileCode + ",@Content)";
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = Connectionstring;
                myFbConnection.Open();
                FbCommand myFbCommand = new FbCommand(SqlQuery, myFbConnection);
                // Leading and trailing white space is removed before storing. A null FileContent
                // throws on Trim inside the try. Like any other failure here, it is caught and
                // nothing is written, with no signal to the caller.
                myFbCommand.Parameters.Add("@Content", FbDbType.Text).Value = FileContent.Trim();
                myFbCommand.ExecuteNonQuery();
            }
            catch
            {
            }
            finally
            {
                myFbConnection.Close();
            }
        }

        /// <summary>
        /// Replaces the text in every FILE_CONTENT row with this FileCode. A code with no row
        /// updates nothing and raises no error.
        /// </summary>
        public void upateFileContent(string Connectionstring, long FileCode, string FileContent)
        {
            string SqlQuery = "UPDATE FILE_CONTENT SET FILECONTENT =@Content" + " WHERE  FILECODE=" + FileCode;
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = Connectionstring;
                myFbConnection.Open();
                FbCommand myFbCommand = new FbCommand(SqlQuery, myFbConnection);
                // Trimming and null handling match SaveFileContent. A null content is caught
                // silently and no update happens.
                myFbCommand.Parameters.Add("@Content", FbDbType.Text).Value = FileContent.Trim();
                myFbCommand.ExecuteNonQuery();
            }
            catch
            {
            }
            finally
            {
                myFbConnection.Close();
            }
        }

        public bool UpdateFileMasterUsingBinary(string ConnectionString, string Query, long FileCode, byte[] BlobData)
        {
            bool UpdateFileContent = false;
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = ConnectionString;
                myFbConnection.Open();
                FbCommand myFbcommand = new FbCommand(Query, myFbConnection);
                myFbcommand.Parameters.Add("@BLOBData", FbDbType.Binary).Value = BlobData;
                myFbcommand.ExecuteNonQuery();
                UpdateFileContent = true;
            }
            catch (Exception)
            {
                // The connection is also closed in finally, so the result seen by the caller is
                // just false.
                UpdateFileContent = false;
                myFbConnection.Close();
            }
            finally
            {
                myFbConnection.Close();
            }
            return UpdateFileContent;
        }

        /// <summary>
        /// Runs any non-query statement and returns true if it finished without throwing, false
        /// otherwise. Rows affected are not reported.
        /// </summary>
        public bool UpdateFileInformation(string Connectionstrng, string Query)
        {
            bool _UpdateFile = false;
            FbConnection myFbConnection = new FbConnection();
            try
            {
                myFbConnection.ConnectionString = Connectionstrng;
                myFbConnection.Open();
                FbCommand myFbCommand = new FbCommand(Query, myFbConnection);
                myFbCommand.ExecuteNonQuery();
                _UpdateFile = true;
            }
            catch
            {
                _UpdateFile = false;
            }
            finally
            {
                myFbConnection.Close();
            }
            return _UpdateFile;
        }               
    }
}
