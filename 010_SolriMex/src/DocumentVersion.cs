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
				System.Data.DataTable IndexProperties = DataBaseActions.CreateFile(Database.Connectionstring,FileCode);
				if ( IndexProperties.Rows.Count > 0 )
				{
					byte[] fileData = (byte [])IndexProperties.Rows[0][0];
					FileStream  Fs = new FileStream( Utility.GetTempPath () + FileName +"_Version" + VersionNo + FileExtension, FileMode.Create );
					Fs.Write(fileData,0,Convert.ToInt32(fileData.Length));
					Fs.Seek(0,System.IO.SeekOrigin.Begin);
					Fs.Close();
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

		public int GetActiveVersion( long FileCode)
		{
			return (0);
		}

		public bool SaveVersionInformation ( long FileCode, int VersionNo,byte[] BlobData,int ActiveVersion)
		{
			return (true);
		}

		public void SetActiveVersion ( long FileCode , int VersionNo)
		{
		}
	
		public DataTable GetAvailableVersions( long FileCode )
		{
			System.Data.DataTable VersionDataTable = new System.Data.DataTable();
			
			return (VersionDataTable);
		}

	}
}
