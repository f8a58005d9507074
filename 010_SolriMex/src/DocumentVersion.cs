/*
 * Stores and reads numbered versions of a file's content in the DOCUMENTVERSION table, keyed by
 * FILECODE. SaveVersionInformation inserts a version and may hand off to SetActiveVersion, which
 * clears the ACTIVEVERSION flag on all of a file's rows before setting it on one version.
 * GetCurrentVersion and GetActiveVersion read the flagged row. GetVersionFile writes a chosen
 * version's bytes to a temporary file and returns that file's path.
 */
using System;
using System.IO;
using System.Data;
using IxmeRia;

namespace SolriMex
{
	/// <summary>
	/// Summary description for DocumentVersion.
	/// </summary>
	public class DocumentVersion
	{
		public DocumentVersion()
		{
		}

		/// <summary>
		/// Returns "" when the FILE row or the version content is missing. Otherwise the stored
		/// name is split so the version tag lands before the extension: for "report.pdf" and
		/// version 3 the file is the temp path plus "report_Version3.pdf", and FileMode.Create
		/// overwrites any earlier copy.
		/// </summary>
		public string GetVersionFile ( long FileCode ,int VersionNo)
		{
			FileOperation DataBaseActions = new FileOperation();

			string sFilePath = "";
			string FileExtension = "";
			GeneralUtility Utility = new GeneralUtility();
			string FileName = "";
			string  sqlQuery = "SELECT FILENAME FROM \"FILE\" WHERE FILECODE=" + FileCode;

			System.Data.DataTable DataLayerResult = DataBaseActions.GetFileInformation ( Database.Connectionstring,sqlQuery);
			if (DataLayerResult.Rows.Count > 0)
			{
				FileName = System.IO.Path.GetFileNameWithoutExtension(DataLayerResult.Rows[0][0].ToString());
				FileExtension = System.IO.Path.GetExtension (DataLayerResult.Rows[0][0].ToString());
				System.Data.DataTable IndexProperties = DataBaseActions.CreateVersionFile(Database.Connectionstring,FileCode,VersionNo);
				if ( IndexProperties.Rows.Count > 0 )
				{
					byte[] fileData = (byte [])IndexProperties.Rows[0][0];
					using (FileStream  Fs = new FileStream( Utility.GetTempPath () + FileName +"_Version" + VersionNo + FileExtension, FileMode.Create ))
					{
						Fs.Write(fileData,0,Convert.ToInt32(fileData.Length));
						Fs.Seek(0,System.IO.SeekOrigin.Begin);
						Fs.Close();
					}
					// This must build the same path as the stream above, or callers get a name
					// that was never written.
					sFilePath = Utility.GetTempPath () +FileName +"_Version" + VersionNo + FileExtension;
				}
				else
				{
					sFilePath = "";
				}
			}
			else
			{
				sFilePath ="";
			}

			return (sFilePath);
		}

		/// <summary>
		/// Falls back to 1 when no row is flagged active, so a file with no saved versions and one
		/// whose flags were all cleared both report version 1.
		/// </summary>
		public int GetCurrentVersion ( long FileCode )
		{

			int VersionNo = 1;
			FileOperation DataBaseActions = new FileOperation();
			DataTable DataLayerResult = new DataTable();
							
			string  sqlQuery = "SELECT VERSIONNO FROM DOCUMENTVERSION WHERE FILECODE =" + FileCode + " AND ACTIVEVERSION=1";

			DataLayerResult = DataBaseActions.GetFileInformation ( Database.Connectionstring,sqlQuery);	
		
			if (DataLayerResult.Rows.Count > 0)
			{
				VersionNo  = Convert.ToInt32(DataLayerResult.Rows[0][0].ToString());
			}
			else
			{
				VersionNo = 1 ;
			}

			return (VersionNo);
		}

		/// <summary>
		/// Unlike GetCurrentVersion there is no fallback to 1; the result is whatever Sql.Value
		/// yields after Convert.ToInt32.
		/// </summary>
		public int GetActiveVersion( long FileCode)
		{
			return (Convert.ToInt32(Sql.Value("SELECT VERSIONNO FROM DOCUMENTVERSION WHERE FILECODE = @p0 AND ACTIVEVERSION = 1", FileCode)));
		}

		/// <summary>
		/// The row is always inserted with ACTIVEVERSION 0, and only when ActiveVersion is 1 does
		/// SetActiveVersion then move the flag; any other value leaves existing flags untouched.
		/// Returns true whenever the calls finish.
		/// </summary>
		public bool SaveVersionInformation ( long FileCode, int VersionNo,byte[] BlobData,int ActiveVersion)
		{
			Sql.Execute("INSERT INTO DOCUMENTVERSION (FILECODE, VERSIONNO, FILECONTENT, ACTIVEVERSION) VALUES (@p0, @p1, @p2, 0)", FileCode, VersionNo, BlobData);
			if (ActiveVersion == 1)
				SetActiveVersion(FileCode, VersionNo);
			return (true);
		}

		/// <summary>
		/// Order matters: clearing every row of the file first and then flagging one version stops
		/// the previously active version from staying flagged. If no row has that VersionNo, the
		/// file ends up with no active version.
		/// </summary>
		public void SetActiveVersion ( long FileCode , int VersionNo)
		{
			Sql.Execute("UPDATE DOCUMENTVERSION SET ACTIVEVERSION = 0 WHERE FILECODE = @p0", FileCode);
			Sql.Execute("UPDATE DOCUMENTVERSION SET ACTIVEVERSION = 1 WHERE FILECODE = @p0 AND VERSIONNO = @p1", FileCode, VersionNo);
		}
	
		public DataTable GetAvailableVersions( long FileCode )
		{
			// Rows come back in ascending VERSIONNO order, each with its ACTIVEVERSION flag.
			System.Data.DataTable VersionDataTable = Sql.Select("SELECT VERSIONNO, ACTIVEVERSION FROM DOCUMENTVERSION WHERE FILECODE = @p0 ORDER BY VERSIONNO", FileCode);
			return (VersionDataTable);
		}

	}
}
