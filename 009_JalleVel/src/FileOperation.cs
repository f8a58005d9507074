/*
 * Stores and reads document-file records in a database (file names, parent folders, binary
 * content, extracted text, zoom and rotation, read-only user lists, cold-storage flags) through
 * the connection string given at construction. Most queries are built by joining numeric codes and
 * quote-doubled strings into SQL text and run through the inherited GetFileInformation and
 * UpdateFileInformation, or through a fresh IxmeRia.FileOperation or IxmeRia.Scanning object. A
 * few queries go through Sql.Value or Sql.Execute with an @p0 parameter instead. Text flows from a
 * file on disk through an IFilter reader, with a PDF converter as fallback, into the content
 * table. Binary content flows into FILEMASTER and back out to the temp folder.
 */
using System;
using System.Data;
using System.IO;
using Winnovative;
using PureComponents.EntrySet;
using System.Text.RegularExpressions;
using System.Globalization;
namespace JalleVel
{
	public class FileOperation:IxmeRia.FileOperation
	{
		/// <summary>
		/// Set once by the constructor; every query in the class runs against this connection, so
		/// an empty value reaches the data layer unchanged.
		/// </summary>
		string ConnectionString = "";
        public FileOperation(string connectionstring)
		{
            ConnectionString = connectionstring;
		}
		/// <summary>
		/// Stamps LAST_MODIFICATIONDATE with the server's clock, not the local one, in MM/dd/yyyy
		/// HH:mm:ss with the invariant culture, so the literal stays the same whatever the thread
		/// culture.
		/// </summary>
		public void ChangeModificationDate(long FileCode)
		{
			GeneralUtility gu = new GeneralUtility();

			string Query = "UPDATE FILEMASTER SET LAST_MODIFICATIONDATE= '" +gu.GetDateTimeofServer().ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture)+ "' WHERE FILECODE=" + FileCode;
			UpdateFileInformation(ConnectionString,Query);
		}
		/// <summary>
		/// True only when a FILE_CONTENT row exists for the code and its first column is a
		/// non-empty string; a database NULL comes back as DBNull, whose ToString is empty, so it
		/// counts as no content.
		/// </summary>
		public bool checkforFileContent(long FileCode)
		{
			bool ret = false;
			string Sqlquery = "SELECT FILECONTENT FROM FILE_CONTENT WHERE FILECODE = " + FileCode;
            DataTable dt = GetFileInformation(ConnectionString, Sqlquery);
			if(dt !=null)
			{
				if(dt.Rows.Count > 0)
				{
					if(dt.Rows[0][0].ToString() != "")
						ret = true;
					else
						ret = false;
				}
				else
					ret = false;
			}
			else
				ret = false;
			return ret;		
		}
		public void SaveasReadonly(long FileCode, long UserCode, string UserList)
		{
			string Query = "INSERT INTO READONLY(FILECODE,AUTHOR,ALLOWACCESSTO)" +
				"values(" + FileCode + "," + UserCode + ",'" + EscapeQuoted(UserList) + "')";
			UpdateFileInformation(ConnectionString,Query);
		}
		/// <summary>
		/// COUNT(*) always yields one row, so row zero can be read without a row-count check; any
		/// count above zero, including duplicates, gives true.
		/// </summary>
		public bool isFileExistsasReadonly(long FileCode)
		{
			bool ret = false;
			string Query = "SELECT COUNT(*) FROM READONLY WHERE FILECODE = " + FileCode;
            DataTable dt = GetFileInformation(ConnectionString, Query);
			if(dt !=null)
			{
				if(Convert.ToInt32(dt.Rows[0][0].ToString()) > 0)
					ret = true;
				else
					ret = false;
			}
			else
			{
				ret = false;
			}
		
			return ret;
		}
		public void RemoveReadonlyFileentry(long FileCode)
		{
			string Query = "DELETE FROM READONLY WHERE FILECODE = " + FileCode;
			UpdateFileInformation(ConnectionString,Query);

		}
		public void updateReadonlyuserList(long FileCode, string userList)
		{
			string Query = "UPDATE READONLY SET ALLOWACCESSTO='" +
				EscapeQuoted(userList) + "' WHERE FILECODE =" + FileCode;
			UpdateFileInformation(ConnectionString,Query);

		}
		/// <summary>
		/// When a table comes back, row zero is read directly, so a READONLY row must exist for the
		/// code or indexing row zero throws; only a null table yields the empty string.
		/// </summary>
		public string GetReadonlyaccessUserList(long FileCode)
		{
			string ret = "";
			string Query =  "SELECT ALLOWACCESSTO FROM READONLY WHERE FILECODE =" + FileCode;
            DataTable dt = GetFileInformation(ConnectionString, Query);
			if(dt != null)			
				ret = dt.Rows[0][0].ToString();
			else
				ret = "";
			return ret;
		}
		/// <summary>
		/// Wraps the name in a sentinel on both sides so the unanchored regex must match the whole
		/// name: the characters allowed inside exclude ~ and !, so a match can only run from the
		/// leading sentinel to the trailing one. Only letters, digits, underscore, whitespace and
		/// comma are accepted, and at least one is needed. "my file_1" passes, while "a.b" and ""
		/// fail. A name that itself contains the sentinel is rejected before the regex runs.
		/// </summary>
		private bool isValidName(string filename)
		{
			const string replaceString = "~~~!!!~~~";
			if(filename.IndexOf(replaceString)!=-1)
			{
				return false;
			}
			else
			{
				string inputString=replaceString + filename + replaceString;
				Regex r1 = new Regex(replaceString+"([a-zA-Z]|[0-9]|[_]|[\\s]|[,])+(([_]|[\\s]|[,])?(([a-zA-Z]|[0-9])+))*"+replaceString);
				if(r1.IsMatch(inputString))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		public bool SetRotationAngle(long FileCode, int RotationAngle)
		{
			string Query = "UPDATE FILEMASTER SET ROTATENO = " + RotationAngle +  " WHERE FILECODE = " + FileCode;
			// Calls the base-class update through a separate instance rather than this one; the
			// result is that update's success flag.
			IxmeRia.FileOperation nn = new IxmeRia.FileOperation();
			return nn.UpdateFileInformation(ConnectionString,Query);
		}
		public int GetZoomFactor(long FileCode)
		{
			int ret = 0;
			string Query = "SELECT ZOOMNO FROM FILEMASTER WHERE FILECODE = " + FileCode;
			DataTable dt = new DataTable();
			IxmeRia.FileOperation nn = new IxmeRia.FileOperation();
			// Any failure (no row, NULL or non-numeric ZOOMNO, data-layer error) is swallowed and
			// leaves the default of 0.
			try
			{
				dt = nn.GetFileInformation(ConnectionString,Query);
				ret = Convert.ToInt32(dt.Rows[0][0].ToString());
			}
			catch
			{}
			return ret;
		}
		public int GetRotateFactor(long FileCode)
		{
			int ret = 0;
			try
			{
				string Query = "SELECT ROTATENO FROM FILEMASTER WHERE FILECODE = " + FileCode;
				DataTable dt = new DataTable();
				IxmeRia.FileOperation nn = new IxmeRia.FileOperation();
				dt = nn.GetFileInformation(ConnectionString,Query);
				// Missing table or no row gives 0; a non-numeric value throws inside the try and
				// also ends as 0.
				if(dt== null || dt.Rows.Count <= 0)
					ret = 0;
				else
					ret = Convert.ToInt32(dt.Rows[0][0].ToString());
			}
			catch (Exception)
			{
				ret = 0;
			}
			return ret;
		}
		public bool SetZoomFactor(long FileCode, int ZoomFactor)
		{
			string Query = " UPDATE FILEMASTER SET ZOOMNO = " + ZoomFactor +  " WHERE FILECODE = " + FileCode;
			IxmeRia.FileOperation nn = new IxmeRia.FileOperation();
			return nn.UpdateFileInformation(ConnectionString,Query);
		}
		public string GetFileNameWithoutExtension(long FileCode)
		{
			// Derived from the stored name, e.g. "scan.tif" gives "scan"; an unknown code gives ""
			// because the lookup returns "".
			string ret = Path.GetFileNameWithoutExtension(GetFileNameWithExtension(FileCode));
			return ret;
		}

		 
		public string GetFileNameWithExtension(long FileCode)
		{
			string ret;
			string Query = "SELECT FILENAME FROM \"FILE\" WHERE FILECODE=" + FileCode;
            DataTable dt = GetFileInformation(ConnectionString, Query);
			// Unlike the read-only lookups, there is no null check on the table here, so a null
			// result from GetFileInformation throws; an empty result gives "".
			if(dt.Rows.Count > 0)
			{
				ret = dt.Rows[0][0].ToString();
			}
			else
				ret = "";
			return ret;
		}
		public string GetFileExtenstion(long FileCode)
		{
			// Same lookup as above; "scan.tif" gives ".tif", and a name without a dot gives "".
			string ret = Path.GetExtension(GetFileNameWithExtension(FileCode));
			return ret;
		}
		public DateTime GetFileCreationDate(long FileCode)
		{
			// Uses a parameterised query with FileCode bound to @p0; how a missing row converts
			// depends on what Sql.Value returns.
			DateTime ret = Convert.ToDateTime(Sql.Value(ConnectionString, "SELECT FILECREATIONDATE FROM \"FILE\" WHERE FILECODE = @p0", FileCode));
			return ret;
		}
		public string GetAuthorofFile(long FileCode)
		{
			// Two steps: the numeric AUTHOR code is read from FILEMASTER, then Users resolves it
			// to a login name.
			string ret = new Users(ConnectionString).GetUserLoginName(Convert.ToInt64(Sql.Value(ConnectionString, "SELECT AUTHOR FROM FILEMASTER WHERE FILECODE = @p0", FileCode)));
			return ret;
		}
		public long GetFileParentCode(long FileCode)
		{
			long ret = 0;  
			string Query = "SELECT PARENTCODE FROM \"FILE\" WHERE FILECODE=" + FileCode;
            DataTable dt = GetFileInformation(ConnectionString, Query);
			// 0 serves as the "no such file" result, so callers cannot tell a missing file from
			// one whose stored parent code is 0.
			if(dt.Rows.Count > 0)
			{
				ret = Convert.ToInt64(dt.Rows[0][0].ToString());
			}
			else
				ret = 0;
			return ret;
		}
		public int statusofFile(long FileCode)
		{
			int ret = new FileStatus(ConnectionString).GetFileMode(FileCode);
			return ret; 
			
		}
		public string FileLockedBy(long FileCode)
		{
			string ret = new FileStatus(ConnectionString).GetLokingUserName(FileCode);
			return ret;
		}
		public string LastMailedTo(long FileCode)
		{
			string ret = "";
			return ret;

		}
		public string LastExportFormat(long FileCode)
		{
			string ret = "";
			return ret;

		}
		public DateTime LastModifiedTime(long FileCode)
		{
			DateTime ret = Convert.ToDateTime(Sql.Value(ConnectionString, "SELECT LAST_MODIFICATIONDATE FROM FILEMASTER WHERE FILECODE = @p0", FileCode));
			return ret;
		}
		public string GetRestrictionLevel(long FileCode)
		{
			string ret = new Password(ConnectionString).GetRestrictionLevel(-1, FileCode).ToString();
			return ret;
		}
		public string GetPassword(long ObjectCode)
		{
			string ret = new Password(ConnectionString).GetPassword(ObjectCode);
			return ret;
		}
		public void setPassword(long ObjectCode)
		{
		}
		public void RemovePassword(long ObjectCode)
		{
			new Password(ConnectionString).RemovePassword(ObjectCode);
		}
		public int getFileExportCount(long FileCode)
		{
			int ret = Convert.ToInt32(Sql.Value(ConnectionString, "SELECT EXPORTCOUNT FROM FILEMASTER WHERE FILECODE = @p0", FileCode));
			return ret;

		}
		public void RestrictFile(long FileCode,string RestrictionLevel, string UserName)
		{
			// RestrictionLevel arrives as text and is parsed with Convert.ToInt32, so a
			// non-numeric value throws FormatException before any database call.
			new Password(ConnectionString).SetUpdateRestrictionLevel(-1, Convert.ToInt32(RestrictionLevel), FileCode);
		}
		public void ReleaseFile(long FileCode)
		{
			// Goes through the same Password call as RestrictFile but always writes level 0.
			new Password(ConnectionString).SetUpdateRestrictionLevel(-1, 0, FileCode);
		}
		public long GetFileCode(string FileName,long parentCode)
		{
			long ret = 0;
			// Matching is case-insensitive because both the column and the argument are
			// upper-cased. Only row zero is used if several files share the name under one parent.
			// A return of 0 means not found.
			string Query = "SELECT FILECODE FROM \"FILE\" WHERE UPPER(FILENAME)='"
				+ FileName.Replace("'","''").ToUpper()+ "' AND \"FILE\".PARENTCODE =" + parentCode;
            IxmeRia.FileOperation objFile = new IxmeRia.FileOperation();
            DataTable dt = objFile.GetFileInformation(ConnectionString, Query);
			if(dt.Rows.Count > 0)
			{
				ret = Convert.ToInt64(dt.Rows[0][0].ToString());
			}
			else
				ret = 0;
			return ret;
		}
		public long GetWorkflowFileCode(string workflowName)
		{
			long ret = 0;
			// Joins FILE to WORKFLOW on WORKFLOW.DOCUMENT, so a workflow maps to the file code of
			// its document; 0 means no such workflow.
			string Query = "SELECT \"FILE\".FILECODE FROM \"FILE\",WORKFLOW WHERE \"FILE\".FILECODE=WORKFLOW.DOCUMENT AND WORKFLOW.WORKFLOWNAME='" + EscapeQuoted(workflowName) +"'";
			IxmeRia.FileOperation objFile = new IxmeRia.FileOperation();
            DataTable dt = objFile.GetFileInformation(ConnectionString, Query);
			if(dt.Rows.Count > 0)
			{
				ret = Convert.ToInt64(dt.Rows[0][0].ToString());
			}
			else
				ret = 0;
			return ret;
		}

		/// <summary>
		/// Reads the whole file into an array sized to the stream length; any exception (missing
		/// file, no access) is swallowed and the result is null, not an empty array.
		/// </summary>
		public byte[] GetfileBinary(string FilePath)
		{			
			byte[] retbyte = null;
			try
			{
				using (FileStream fstrm =  new FileStream(FilePath,FileMode.Open, FileAccess.Read))
				{
					retbyte =  new byte[fstrm.Length];
					fstrm.Read(retbyte,0,Convert.ToInt32(fstrm.Length));
					fstrm.Close();
				}
			}
			catch
			{}
			return retbyte;
		}
		public bool UpdateFileMaster(long FileCode, byte[] BLOBDATA)
		{
			GeneralUtility gUtil = new GeneralUtility();
			// The new content is bound through the @BLOBData parameter rather than inlined; the
			// timestamp comes from GeneralUtility as a preformatted string.
			string Query = "UPDATE FILEMASTER SET LAST_MODIFICATIONDATE='" +
				gUtil.GetDateTimeAsString() + "',FILECONTENT=@BLOBData WHERE FILECODE=" + FileCode;
			IxmeRia.FileOperation ko = new IxmeRia.FileOperation();
			return ko.UpdateFileMasterUsingBinary(ConnectionString,Query,FileCode,BLOBDATA);				
		}
		public string GetFileFromDatabase(long FileCode) 
		{
			GeneralUtility gu = new GeneralUtility();
			string FilePath = "";
			string FileName = "";
			string Query = "SELECT FILENAME FROM \"FILE\" WHERE FILECODE=" + FileCode;
            DataTable dt = GetFileInformation(ConnectionString, Query);
			if(dt.Rows.Count > 0)
			{			
				FileName =  dt.Rows[0][0].ToString();
				// Refuses to write when the stored name would resolve outside the temp folder (for
				// example one containing ..\), returning "" exactly as for a missing file.
				if (!IsInsideTempFolder(gu.GetTempPath(), FileName))
				{
					return "";
				}
				DataTable dtconn = CreateFile(ConnectionString, FileCode);
				if (dtconn.Rows.Count > 0)
				{
					// The cast assumes the first column of the CreateFile result holds binary
					// data; a NULL there would make the cast throw.
					byte[] BLOBData =  (byte[]) dtconn.Rows[0][0];
					// FileMode.Create overwrites any existing temp file of the same name; the
					// returned path is the temp folder joined with the stored name.
					using (FileStream objFS = new FileStream(gu.GetTempPath() + FileName, FileMode.Create))
					{
						objFS.Write(BLOBData, 0, Convert.ToInt32(BLOBData.Length));
						objFS.Seek(0, SeekOrigin.Begin);
						objFS.Close();
					}
					FilePath = gu.GetTempPath() + FileName;
				}
				else
				{
					FilePath = "";
				}					
			}
			else
			{
				FilePath = "";
			}					
			return FilePath;

		}
		/// <summary>
		/// Classifies a file as "UNICODE" when the first bytes match one of the listed byte-order
		/// marks and "ASCII" otherwise, including for files shorter than four bytes or when reading
		/// fails. The stream is opened outside the try, so a missing or locked file throws to the
		/// caller instead of returning "ASCII".
		/// </summary>
		public string GetFileEncodingScheme(string FilePath)
		{
			string strRetVal = "";

			FileStream f = new FileStream(FilePath,FileMode.Open,FileAccess.Read,FileShare.Read);
			try
			{
				if (f.CanSeek)
				{
					// Read the first four bytes looking 
					// for various BOMs ...if BOMs not present we assume ASCII.

					byte[] bom = new byte[4];
					f.Read(bom, 0, 4);

					// UTF-8: EF BB BF  UNICODE: FF FE or FE FF   
					// UTF-16BE: FE FF UTF-16LE: FF FE
					// UTF-32BE:  00 00 FE FF UTF-32LE:  FF FE 00 00

					if ((bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf) || 
						(bom[0] == 0xff && bom[1] == 0xfe) || 
						(bom[0] == 0xfe && bom[1] == 0xff) || 
						(bom[0] == 0x00 && bom[1] == 0x00 && bom[2] == 0xfe && bom[3] == 0xff))
					{
						strRetVal = "UNICODE";
						f.Close();
						return strRetVal;
					}
					
					//Position the file cursor back to the start of the file
					strRetVal = "ASCII";
					f.Seek(0, System.IO.SeekOrigin.Begin);
				
				}
				else
				{
					strRetVal = "ASCII";
				}
				f.Close();
			}
			catch(Exception)
			{
				strRetVal = "ASCII";		
			
			}
			finally
			{
				if (f!= null)
				{
					f.Close();
				}
			}			
			return strRetVal; 
		}
		public bool  AddFilesInFileMaster(long FileCode,string FileType,long Author,byte[] BLOBData, string Last_ModificationDate)
		{		
			IxmeRia.Scanning objScan = new IxmeRia.Scanning();
			// The content goes in through the @BLOBData parameter and the other text values are
			// quote-doubled; the return is simply the SaveBLOBData result.
			string Query = "INSERT INTO FILEMASTER (FILECODE, FILETYPE, AUTHOR, FILECONTENT,LAST_MODIFICATIONDATE) VALUES (" + FileCode + ", '" + EscapeQuoted(FileType) + "', " + Author + ", @BLOBData ,'" + EscapeQuoted(Last_ModificationDate) + "')";
			if(objScan.SaveBLOBData(this.ConnectionString,Query,BLOBData))
			{
				BLOBData = null;
				return true;
			}
			else
			{
				BLOBData = null;
				return false;
			}			
		}
		public bool AddFiles(long UserCode,string FileName,string CreationDate,string ParentType,long ParentCode)
		{
			// FILECODE is not supplied, so this insert relies on the database to assign it;
			// callers can then look it up with GetFileCode by name and parent.
			string Query = "INSERT INTO \"FILE\" (FILENAME, FILECREATIONDATE, PARENTTYPE, PARENTCODE) VALUES('" + 
				EscapeQuoted(FileName) + "', '" + EscapeQuoted(CreationDate) + "', '" + EscapeQuoted(ParentType) + "', " +	ParentCode + ")";
			IxmeRia.Scanning sn = new IxmeRia.Scanning();
			return sn.CommonOperation(ConnectionString, Query);
		}

		public void SaveUpdateFileContent(string FilePath, long FileCode, bool save)
		{
			GeneralUtility gUtil = new GeneralUtility();
			string ContentinPath = "";
			TextReader oTextFilter=null;
			try
			{
				// Text is first taken from the IFilter reader. If that yields nothing, or throws,
				// and the extension is .PDF in any case, the PDF converter is tried as a fallback.
				// Other file types that fail end with empty text.
				oTextFilter = new EPocalipse.IFilter.FilterReader (FilePath);
				using(TextReader reader = oTextFilter)
					ContentinPath = oTextFilter.ReadToEnd();
				oTextFilter.Dispose();
				oTextFilter = null;
				if (ContentinPath == "")
				{
					if (Path.GetExtension(FilePath).ToUpper() == ".PDF" && ContentinPath == "")
					{
						try
						{								
							TextLayout modeVal = TextLayout.None;
							System.Text.Encoding encodingVal = System.Text.Encoding.UTF8;
							string licenseCode = "YOUR_PDF_TO_TEXT_LICENSE_KEY";									
							// Create PDF to text converter object
							PdfToTextConverter pdfToTextConverter = new PdfToTextConverter();												
							// Set license key received after purchase to use the converter in licensed mode
							// Leave it not set to use the converter in demo mode									
							pdfToTextConverter.LicenseKey = licenseCode;									
							// Set the text output layout type
							pdfToTextConverter.Layout = modeVal;
									
							// Set start and end pages to convert
							pdfToTextConverter.StartPageNumber = 1;
							pdfToTextConverter.EndPageNumber = 0;									
							// Set option to mark page breaks in the output text		
							pdfToTextConverter.MarkPageBreaks = true;		
											
							// Convert pdf document

							ContentinPath = pdfToTextConverter.ConvertToText(FilePath);
						}				
						catch
						{
							ContentinPath = "";
						}
					}
				}
			}
			catch
			{
				// The reader may already be disposed when the exception comes from the later
				// steps; this path only releases it when it is still held.
				if (oTextFilter!=null)
				{
					oTextFilter.Dispose();
					oTextFilter = null;
				}
				if (Path.GetExtension(FilePath).ToUpper() == ".PDF" && ContentinPath == "")
				{
					try
					{								
						TextLayout modeVal = TextLayout.None;
						System.Text.Encoding encodingVal = System.Text.Encoding.UTF8;
						string licenseCode = "YOUR_PDF_TO_TEXT_LICENSE_KEY";									
						// Create PDF to text converter object
						PdfToTextConverter pdfToTextConverter = new PdfToTextConverter();												
						// Set license key received after purchase to use the converter in licensed mode
						// Leave it not set to use the converter in demo mode									
						pdfToTextConverter.LicenseKey = licenseCode;									
						// Set the text output layout type
						pdfToTextConverter.Layout = modeVal;
									
						// Set start and end pages to convert
						pdfToTextConverter.StartPageNumber = 1;
						pdfToTextConverter.EndPageNumber = 0;									
						// Set option to mark page breaks in the output text		
						pdfToTextConverter.MarkPageBreaks = true;		
											
						// Convert pdf document

						ContentinPath = pdfToTextConverter.ConvertToText(FilePath);
					}				
					catch
					{
						ContentinPath = "";
					}
				}
			}
			// Stored text is normalised the same way for insert and update: upper-cased, CR
			// removed, LF turned into a space, so "Ab\r\nc" is stored as "AB C". save chooses
			// SaveFileContent over upateFileContent.
			if(save)
				SaveFileContent(this.ConnectionString, FileCode,  ContentinPath.ToUpper().Replace("\r","").Replace("\n"," "));
			else
				upateFileContent(this.ConnectionString,FileCode,ContentinPath.ToUpper().Replace("\r","").Replace("\n"," "));
		}
		public bool RestoreFileFromColdstorage(long FileCode)
		{
			// The cold-storage rows are deleted first, matching the code as either FILECODE or
			// OBJECTCODE. The flag is cleared afterwards, and only the flag update's result is
			// returned.
			string Query = "UPDATE \"FILE\" SET TOCOLDSTORAGE = 0 WHERE FILECODE =" + FileCode;
			Sql.Execute(ConnectionString, "DELETE FROM COLDSTORAGE WHERE FILECODE = @p0 OR OBJECTCODE = @p0", FileCode);
			return UpdateFileInformation(ConnectionString, Query);
		}
		public bool RenameFileName(long FileCode, string FileName)
		{			
			string Query = "update \"FILE\" set FILENAME = '" + EscapeQuoted(FileName) + "'" +
				"  WHERE FILECODE = " + FileCode;
			return UpdateFileInformation(ConnectionString, Query);
		}
		/// <summary>
		/// Standalone use of the same converter settings as the fallback in SaveUpdateFileContent;
		/// any conversion error returns "".
		/// </summary>
		public string GetTextFromPDF(string PDFFilePath)
		{
			string ret = "";
			try
			{				
				// Define text output layout type
				TextLayout modeVal = TextLayout.None;
					
				// Define the text encoding
				System.Text.Encoding encodingVal = System.Text.Encoding.UTF8;
					
				// License key for PDF to text conversion
				string licenseCode = "YOUR_PDF_TO_TEXT_LICENSE_KEY";
					
				// Create PDF to text converter object
				PdfToTextConverter pdfToTextConverter = new PdfToTextConverter();						
						
				// Set license key received after purchase to use the converter in licensed mode
				// Leave it not set to use the converter in demo mode
				pdfToTextConverter.LicenseKey = licenseCode;						
						
				// Set the text output layout type
				pdfToTextConverter.Layout = modeVal;
										
				// Set start and end pages to convert
				pdfToTextConverter.StartPageNumber = 1;
				pdfToTextConverter.EndPageNumber = 0;
										
				// Set option to mark page breaks in the output text		
				pdfToTextConverter.MarkPageBreaks = true;		
										
				// Convert pdf document
				 ret = pdfToTextConverter.ConvertToText(PDFFilePath);
			}				
			catch
			{
				ret = "";
			}
			return ret;
		}

		public int DeleteObject(string ObjectType,long ObjectCode)
		{
			int retVal = 0;
			try
			{
				// Runs the database function DELETE_OBJECT_PERMANENTLY as a row source. The first
				// column of its first row is the outcome: 1 when that value is above zero,
				// otherwise 0. A missing row or any exception also gives 0.
				string proc = "SELECT * FROM DELETE_OBJECT_PERMANENTLY(" + ObjectCode + ",'" + EscapeQuoted(ObjectType) + "')";
				DataTable dtReturn  = GetFileInformation(ConnectionString, proc);
				if (dtReturn !=null && dtReturn.Rows.Count > 0)
				{
					if (Convert.ToInt32(dtReturn.Rows[0][0]) > 0)
						retVal = 1;
					else
						retVal = 0;
				}
				else
					retVal = 0;
			}
			catch(Exception )
			{
				retVal = 0;
			}
            return retVal;
        }
		/// <summary>
		/// Compares full paths so that relative parts are resolved before the prefix test. With
		/// tempPath "C:\Temp\" the root becomes "C:\Temp\". "a.txt" resolves to "C:\Temp\a.txt" and
		/// passes, while "..\a.txt" resolves to "C:\a.txt" and fails. An empty name resolves to the
		/// root itself and fails the length test. Appending "x" lets GetDirectoryName return the
		/// folder whether or not tempPath ends in a separator.
		/// </summary>
		private static bool IsInsideTempFolder(string tempPath, string fileName)
		{
			string root = Path.GetDirectoryName(Path.GetFullPath(tempPath + "x"));
			root = root.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string target = Path.GetFullPath(tempPath + fileName);
			return target.StartsWith(root, StringComparison.OrdinalIgnoreCase) && target.Length > root.Length;
		}
		/// <summary>
		/// Doubles single quotes so a value can sit inside a SQL string literal, e.g. it's becomes
		/// it''s; null passes through, and concatenation then renders it as an empty literal.
		/// </summary>
		private static string EscapeQuoted(string value)
		{
			if (value == null)
				return null;
			return value.Replace("'", "''");
		}
    }
}
