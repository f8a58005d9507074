/*
 * Reads and updates per-file records keyed by a numeric file code in the FILEMASTER, FILE,
 * DELETEINFO, RULE, FOLDER and BINDER tables. Queries are built as strings and passed to the
 * inherited IxmeRia.FileOperation helpers or to new instances of it; Sql.Value is used for
 * parameterised single values. The name, extension and stem getters all go through
 * GetFileNameWithExtension. GetRuleForFile climbs from a file through its containers using
 * CheckObjectInRule and GetRuleCodeForFile. Other methods move file bytes and extracted text
 * between disk and database. The class keeps no fields, so calls share no state.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using IxmeRia;
using EPocalipse.IFilter;
using System.Security;

namespace SolriMex
{
    /// <summary>
    /// Inherits IxmeRia.FileOperation so that methods can reach its query helpers through base;
    /// several methods instead create a fresh IxmeRia.FileOperation and call the same helpers on
    /// it.
    /// </summary>
    public class FileOperation : IxmeRia.FileOperation
    {       
        public bool SetRotationAngle(long FileCode, int RotationAngle)
        {
            
            // Both values are numeric, so the text comes out as, for example, UPDATE FILEMASTER
            // SET ROTATENO = 90 WHERE FILECODE = 15; the result is whatever UpdateFileInformation
            // reports.
            string strQuery = "UPDATE FILEMASTER SET ROTATENO = " + RotationAngle + " WHERE FILECODE = " + FileCode + "";
            IxmeRia.FileOperation objKixoFileOprn = new IxmeRia.FileOperation();
            return objKixoFileOprn.UpdateFileInformation(Database.Connectionstring, strQuery);
        }
        public int GetZoomFactor(long FileCode)
        {
            int iFactor = 0;
            string strQuery = "SELECT ZOOMNO FROM FILEMASTER WHERE FILECODE = " + FileCode + "";
            DataTable dtableFileMaster = new DataTable();
            IxmeRia.FileOperation objKixoFileOprn = new IxmeRia.FileOperation();
            // The empty catch makes 0 the answer for every failure, whether there is no row, a
            // null ZOOMNO (DBNull gives "" and Convert.ToInt32("") throws) or a query error.
            try
            {
                dtableFileMaster = objKixoFileOprn.GetFileInformation(Database.Connectionstring, strQuery);
                iFactor = Convert.ToInt32(dtableFileMaster.Rows[0][0].ToString());
            }
            catch 
            {
            }
            return iFactor;
        } 
        //Added for Rotation angle
        public int GetRotateFactor(long FileCode)
        {
            string strQuery = "SELECT ROTATENO FROM FILEMASTER WHERE FILECODE = " + FileCode + "";
            DataTable dtableFileMaster = new DataTable();
            IxmeRia.FileOperation objKixoFileOprn = new IxmeRia.FileOperation();
            dtableFileMaster = objKixoFileOprn.GetFileInformation(Database.Connectionstring, strQuery);          
            // There is no catch here, unlike GetZoomFactor: a missing row throws at Rows[0], and a
            // null ROTATENO throws a FormatException to the caller.
            return  Convert.ToInt32(dtableFileMaster.Rows[0][0].ToString());
           
        } 

        public bool SetZoomFactor(long FileCode, int ZoomFactor)
        {
            string strQuery = " UPDATE FILEMASTER SET ZOOMNO = " + ZoomFactor + " WHERE FILECODE = " + FileCode + "";

            IxmeRia.FileOperation objKixoFileOprn = new IxmeRia.FileOperation();

            return objKixoFileOprn.UpdateFileInformation(Database.Connectionstring, strQuery);
        }

        // to get the FileNameWithoutExtension
        public string GetFileNameWithoutExtension(long FileCode)
        {
            // Any extension is stripped from the stored name, so "report.v2.pdf" gives
            // "report.v2". An unknown code gives "".
            string FileNameWithoutExtn = Path.GetFileNameWithoutExtension(GetFileNameWithExtension(FileCode));
            return FileNameWithoutExtn;
        } 

        // to get the FileName
        public string GetFileNameWithExtension(long FileCode)
        {
            string FileName;
            string strQuery = "SELECT FILENAME FROM \"FILE\" WHERE FILECODE=" + FileCode + "";
            // Only the first row is read. A code with no FILE row yields "", which the extension
            // and stem getters pass on unchanged.
            DataTable dtblFilInfo = base.GetFileInformation(Database.Connectionstring, strQuery);
            if (dtblFilInfo.Rows.Count > 0)
            {
                FileName = dtblFilInfo.Rows[0][0].ToString();
            }
            else
                FileName = "";

            return FileName;
        }

        public bool RestoreFileFromDelete(long FileCode)
        {

            RecycleBin objRecycleBin = new RecycleBin();
            string strQuery = "";

            bool isFileInGRB = objRecycleBin.isFileinGlobalRecycleBin(FileCode);

            try
            {
                // The DELETEINFO row is removed first, and any error is swallowed so that the FILE
                // update below still runs.
                strQuery = "DELETE FROM DELETEINFO WHERE DELETEDOBJECTCODE = " + FileCode + "";
                base.UpdateFileInformation(Database.Connectionstring, strQuery);
            }
            catch
            {
            }

            // The method's result reflects only this update, which clears the deleted flag and
            // resets PLACINGUSER to 0.
            strQuery = "UPDATE \"FILE\" SET DELETED = 0, PLACINGUSER = 0 WHERE FILECODE =" + FileCode + "";
            return base.UpdateFileInformation(Database.Connectionstring, strQuery);
        }

        // to get file Extension
        public string GetFileExtenstion(long FileCode)
        {
            // Path.GetExtension keeps the dot, so "report.pdf" gives ".pdf"; a name without an
            // extension, or an unknown code, gives "".
            string Extension = Path.GetExtension(GetFileNameWithExtension(FileCode));
            return Extension;

        }

        // to get the created Date
        public System.DateTime GetFileCreationDate(long FileCode)
        {
            // FileCode is bound to the @p0 placeholder by Sql.Value rather than concatenated into
            // the text.
            DateTime createdDate = Convert.ToDateTime(Sql.Value("SELECT FILECREATIONDATE FROM \"FILE\" WHERE FILECODE = @p0", FileCode));
            return createdDate;
        }       

        public string GetAuthorofFile(long FileCode)
        {
            // AUTHOR holds a user code, which is converted to Int64 and resolved to a login name
            // by Users.GetUserLoginName.
            string Author = new Users().GetUserLoginName(Convert.ToInt64(Sql.Value("SELECT AUTHOR FROM FILEMASTER WHERE FILECODE = @p0", FileCode)));
            return Author;
        }

        public long GetParentCode(long childCode)
        {
            Explorer pobjExplorer = new Explorer();
            string strLocation = pobjExplorer.GetOriginalLocation(childCode);
            // The second backslash-separated segment of the original location is taken as the
            // drawer name. "A\Sales\Q1" gives "Sales", whose DRAWER code is returned; a location
            // without a backslash makes GetValue(1) throw.
            string[] tokens = strLocation.Split('\\');
            string drawer = tokens.GetValue(1).ToString();
            return Convert.ToInt64(pobjExplorer.GetCode("DRAWER", drawer));
        }

        public string GetParentType(long ChildCode)
        {
            string strQuery = "", strtype = "";
            Explorer pobjExplorer = new Explorer();
            DataTable dtable = new DataTable();
            strQuery = "SELECT PARENTTYPE FROM \"FILE\" WHERE FILECODE = " + ChildCode + "";
            dtable = base.GetFileInformation(Database.Connectionstring, strQuery);
            if (dtable.Rows.Count > 0)
            {
                // An unknown code gives "". GetRuleForFile reads the same column and branches on
                // CMN, DR, BNDR and FLDR.
                strtype = dtable.Rows[0][0].ToString();
            }
            return strtype;
        }

        public int statusofFile(long FileCode)
        {
            int status = new FileStatus().GetFileMode(FileCode);
            return status;
        }
        
        public string FileLockedBy(long FileCode)
        {
            string strLockedBy = new FileStatus().GetLokingUserName(FileCode);
            return strLockedBy;

        }
        public string LastMailedTo(long FileCode)
        {
            string UserMailed = "";          
            return UserMailed;
        }
        public string LastExportFormat(long FileCode)
        {
            string strExportFmt = "";            
            return strExportFmt;
        }
        public DateTime LastModifiedTime(long FileCode)
        {
            DateTime dateModified = Convert.ToDateTime(Sql.Value("SELECT LAST_MODIFICATIONDATE FROM FILEMASTER WHERE FILECODE = @p0", FileCode));
            return dateModified;
        }
        public string GetRestrictionLevel(long FileCode)
        {
            string Restriction = new Password().GetRestrictionLevel(-1, FileCode).ToString();
            return Restriction;
        }

        public string GetPassword(long ObjectCode)
        {
            string Password = new Password().GetPassword(ObjectCode);
            return Password;
        }

        public void setPassword(long ObjectCode)
        {
        }

        public void RemovePassword(long ObjectCode)
        {
            new Password().RemovePassword(ObjectCode);
        }

        public int getFileExportCount(long FileCode)
        {
            int exportCount = Convert.ToInt32(Sql.Value("SELECT EXPORTCOUNT FROM FILEMASTER WHERE FILECODE = @p0", FileCode));
            return exportCount;
        }

        // to Restrict the file       
        public void RestrictFile(long FileCode, string RestrictionLevel, string UserName)
        {
            // RestrictionLevel is parsed with Convert.ToInt32, so non-numeric text throws a
            // FormatException and null becomes level 0.
            new Password().SetUpdateRestrictionLevel(-1, Convert.ToInt32(RestrictionLevel), FileCode);
        }
        //to release the object lock
        public void ReleaseFile(long FileCode)
        {
            // Uses the same call as RestrictFile with level 0, so ReleaseFile(code) matches
            // RestrictFile(code, "0", ...).
            new Password().SetUpdateRestrictionLevel(-1, 0, FileCode);
        }

        public long GetFileCode(string FileName)
        {       
            long lngFileCode = 0;
            // EscapeSql doubles quotes, so O'Brien.doc becomes 'O''Brien.doc'. If several files
            // share the name, the first row returned wins; if none match, the result is 0.
            string strQuery = "SELECT FILECODE FROM \"FILE\" WHERE FILENAME='" + EscapeSql(FileName) + "'";
            IxmeRia.FileOperation obKixoFileOpr = new IxmeRia.FileOperation();
            System.Data.DataTable dtFileInfo = obKixoFileOpr.GetFileInformation(Database.Connectionstring, strQuery);

            if (dtFileInfo.Rows.Count > 0)
            {
                lngFileCode = Convert.ToInt64(dtFileInfo.Rows[0][0].ToString());
            }
            else
                lngFileCode = 0;

            return lngFileCode;
        }

        public long GetWorkflowFileCode(string workflowName)
        {
            long lngFileCode = 0;

            // Joins FILE to WORKFLOW on WORKFLOW.DOCUMENT, so the result is the code of the
            // document attached to the named workflow, or 0 when there is none.
            string strQuery = "SELECT \"FILE\".FILECODE FROM \"FILE\",WORKFLOW WHERE \"FILE\".FILECODE=WORKFLOW.DOCUMENT AND WORKFLOW.WORKFLOWNAME='" + EscapeSql(workflowName) + "'";

            IxmeRia.FileOperation obKixoFileOpr = new IxmeRia.FileOperation();
            System.Data.DataTable dtFileInfo = obKixoFileOpr.GetFileInformation(Database.Connectionstring, strQuery);

            if (dtFileInfo.Rows.Count > 0)
            {
                lngFileCode = Convert.ToInt64(dtFileInfo.Rows[0][0].ToString());
            }
            else
                lngFileCode = 0;

            return lngFileCode;
        }

        public byte[] GetfileBinary(string FilePath)
        {
            // Stays null when opening or reading fails for any reason, because the catch below is
            // empty; callers must check for null.
            byte[] BLOBData = null;

            try
            {
                using (FileStream ostream = new FileStream(FilePath, FileMode.Open, FileAccess.Read))
                {
                    BLOBData = new byte[ostream.Length];
                    ostream.Read(BLOBData, 0, Convert.ToInt32(ostream.Length));
                    ostream.Close();
                }
            }
            catch (Exception ex)
            {

            }

            return BLOBData;
        }

        public bool UpdateFileMaster(long FileCode, byte[] BLOBDATA)
        {
            GeneralUtility objGeneral = new GeneralUtility();
            // The modification date is embedded as text from GetDateTimeAsString. The bytes travel
            // separately through the @BLOBData parameter of UpdateFileMasterUsingBinary.
            string stQuery = "UPDATE FILEMASTER SET LAST_MODIFICATIONDATE='" + objGeneral.GetDateTimeAsString() + "',FILECONTENT=@BLOBData WHERE FILECODE=" + FileCode + "";
            IxmeRia.FileOperation objKixoFileOprn = new IxmeRia.FileOperation();
            return objKixoFileOprn.UpdateFileMasterUsingBinary(Database.Connectionstring, stQuery, FileCode, BLOBDATA);
        }

        /// <summary>
        /// Writes the stored content to the temp folder under the file's stored name and returns
        /// that path. It returns "" when there is no FILE row or CreateFile returns no rows.
        /// </summary>
        public string GetFileFromDatabase(long FileCode)
        {
            GeneralUtility objGeneral = new GeneralUtility();
            string ObjectPath = "";
            string FileName = "";
            string strQuery = "SELECT FILENAME FROM \"FILE\" WHERE FILECODE=" + FileCode + "";
            DataTable dtable;
            DataTable DtFileCon;
            dtable = base.GetFileInformation(Database.Connectionstring, strQuery);

            if (dtable.Rows.Count > 0)
            {
                FileName = dtable.Rows[0][0].ToString();
                DtFileCon = base.CreateFile(Database.Connectionstring, FileCode);

                if (DtFileCon.Rows.Count > 0)
                {
                    Byte[] bytes;
                    // The first column must hold a byte array; a null content column fails this
                    // cast.
                    bytes = (Byte[])DtFileCon.Rows[0][0];
                    // The path is joined by plain concatenation, so GetTempPath must end in a
                    // separator; FileMode.Create overwrites any earlier copy with the same name.
                    using (System.IO.FileStream obOut = new System.IO.FileStream(objGeneral.GetTempPath() + FileName, System.IO.FileMode.Create))
                    {
                        obOut.Write(bytes, 0, Convert.ToInt32(bytes.Length));
                        obOut.Seek(0, System.IO.SeekOrigin.Begin);
                        obOut.Close();
                    }
                    ObjectPath = objGeneral.GetTempPath() + FileName;
                }
                else
                {
                    ObjectPath = "";
                }
            }
            else
            {
                ObjectPath = "";
            }

            return ObjectPath;
        }

        public string GetFileEncodingScheme(string FilePath)
        {
            string scheme = "";
            // The stream is opened outside the try, so a missing or locked file throws instead of
            // falling back to "ASCII".
            FileStream fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
            try
            {
                if (fs.CanSeek)
                {
                    byte[] bom = new byte[4];
                    // Bytes not filled by a file shorter than four bytes stay 0, so a two-byte
                    // file starting 0xff 0xfe still matches the second pattern below.
                    fs.Read(bom, 0, 4);
                    if ((bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf) || 
                    (bom[0] == 0xff && bom[1] == 0xfe) ||
                    (bom[0] == 0xfe && bom[1] == 0xff) ||
                    (bom[0] == 0 && bom[1] == 0 && bom[2] == 0xfe && bom[3] == 0xff))
                    {
                        // "UNICODE" is returned when the leading bytes match any of the four bom
                        // patterns; everything else, including a read error, yields "ASCII".
                        scheme = "UNICODE";
                        fs.Close();
                        return scheme;
                    }
                    else
                    {
                        scheme = "ASCII";
                    }
                    // Reset the position to zero
                    fs.Seek(0, SeekOrigin.Begin);
                }
                else
                {
                    scheme = "ASCII";
                }
                fs.Close();
            }
            catch (Exception ex)
            {
                scheme = "ASCII";
            }
            finally
            {
                // This runs after the closes above as well, which is harmless because
                // FileStream.Close may be repeated.
                if (fs != null) fs.Close();
            }
            return scheme;

        }

        public void SaveUpdateFileContent(string FilePath, long FileCode,bool save)
        {
            GeneralUtility objGeneral = new GeneralUtility();
            String strFileContent = "";

            using (TextReader tr = new FilterReader(FilePath))
            {
                // FilterReader from EPocalipse.IFilter supplies the document's text as one string.
                strFileContent = tr.ReadToEnd();
            }
            // The text is uppercased, carriage returns are dropped and line feeds become spaces,
            // so "Ab\r\ncd" is stored as "AB CD"; save picks an insert through SaveFileContent and
            // false an update through upateFileContent.
            if (save)
                base.SaveFileContent(Database.Connectionstring, FileCode, strFileContent.ToUpper().Replace("\r", "").Replace("\n", " "));
            else
                base.upateFileContent(Database.Connectionstring, FileCode, strFileContent.ToUpper().Replace("\r", "").Replace("\n", " "));
        }

        /// <summary>
        /// Finds the rule for a file by checking its direct parent and then climbing further
        /// according to the parent type. CMN gives 0; DR checks only the drawer; BNDR checks the
        /// binder, then the binder's PARENTCODE from BINDER; FLDR climbs through FOLDER rows. An
        /// unknown type or a missing FILE row gives 0.
        /// </summary>
        public long GetRuleForFile(long FileCode)
        {
            long lngRuleCode = 0;
            string strQuery = "";
            long ParentCode = 0;
            Scanning objScanning = new Scanning();
            DataTable dtFileInfo = new DataTable();

            strQuery = "SELECT PARENTCODE,PARENTTYPE FROM \"FILE\" WHERE FILECODE= " + FileCode + "";
            dtFileInfo = objScanning.LoadFiles(Database.Connectionstring, strQuery);

            if (dtFileInfo.Rows.Count > 0)
            {
                if (dtFileInfo.Rows[0][1].ToString() == "CMN")
                {
                    lngRuleCode = 0;
                    return lngRuleCode;
                }
                else if (dtFileInfo.Rows[0][1].ToString() == "DR")
                {
                    if(CheckObjectInRule(Convert.ToInt64(dtFileInfo.Rows[0][0] )))
                    {
                        lngRuleCode = GetRuleCodeForFile(Convert.ToInt64(dtFileInfo.Rows[0][0]));
                        return lngRuleCode;
                    }
                    else
                    {
                        lngRuleCode = 0;
                        return lngRuleCode;
                    }
                }
                else if (dtFileInfo.Rows[0][1].ToString() == "BNDR")
                {
                    if (CheckObjectInRule(Convert.ToInt64(dtFileInfo.Rows[0][0])))
                    {
                        lngRuleCode = GetRuleCodeForFile(Convert.ToInt64(dtFileInfo.Rows[0][0]));
                        return lngRuleCode;
                    }
                    else
                    {
                        strQuery = "SELECT PARENTCODE FROM BINDER WHERE BINDERCODE=" + Convert.ToInt64(dtFileInfo.Rows[0][0]) + "";
                        DataTable dtBinderInRule = objScanning.LoadFiles(Database.Connectionstring, strQuery);

                        // Assumes the binder has a BINDER row; an empty result throws at Rows[0].
                        if (CheckObjectInRule(Convert.ToInt64(dtBinderInRule.Rows[0][0])))
                        {
                            lngRuleCode = GetRuleCodeForFile(Convert.ToInt64(dtBinderInRule.Rows[0][0]));
                            return lngRuleCode;
                        }
                        else
                        {
                            lngRuleCode = 0;
                            return lngRuleCode;
                        }
                    }
                }
                else if (dtFileInfo.Rows[0][1].ToString() == "FLDR")
                {
                    if (CheckObjectInRule(Convert.ToInt64(dtFileInfo.Rows[0][0])))
                    {
                        lngRuleCode = GetRuleCodeForFile(Convert.ToInt64(dtFileInfo.Rows[0][0]));
                        return lngRuleCode;
                    }
                    else
                    {
                        ParentCode = Convert.ToInt64(dtFileInfo.Rows[0][0]);
                        DataTable dtFolderInRule;

                        // Each pass reads the current folder's row and checks its parent, moving
                        // up while the parent is another folder. For file in folder 7: FOLDER 7
                        // gives (5, FLDR), and 5 has no rule; FOLDER 5 gives (3, BNDR), and 3 has
                        // no rule, so the loop breaks.
                        while (true)
                        {
                            strQuery = "SELECT PARENTCODE,PARENTTYPE FROM FOLDER WHERE FOLDERCODE =" + ParentCode + "";
                            dtFolderInRule = objScanning.LoadFiles(Database.Connectionstring, strQuery);
                            if (CheckObjectInRule(Convert.ToInt64(dtFolderInRule.Rows[0][0])))
                            {
                                lngRuleCode = GetRuleCodeForFile(Convert.ToInt64(dtFolderInRule.Rows[0][0]));
                                return lngRuleCode;
                            }
                            else
                            {
                                if (dtFolderInRule.Rows[0][1].ToString() == "FLDR")
                                {
                                    ParentCode = Convert.ToInt64(dtFolderInRule.Rows[0][0]);
                                }
                                else
                                {
                                    break;
                                }

                            }
                        }

                        // After the loop, the last parent is checked again and then looked up in
                        // BINDER. In the example, BINDER 3 gives parent 2, and if 2 has a rule its
                        // code is returned.
                        if (CheckObjectInRule(Convert.ToInt64(dtFolderInRule.Rows[0][0])))
                        {
                            lngRuleCode = GetRuleCodeForFile(Convert.ToInt64(dtFolderInRule.Rows[0][0]));
                            return lngRuleCode;
                        }
                        else
                        {
                            strQuery = "SELECT PARENTCODE FROM BINDER WHERE BINDERCODE =" + Convert.ToInt64(dtFolderInRule.Rows[0][0]) + "";
                            DataTable dtBinderInRule = objScanning.LoadFiles(Database.Connectionstring, strQuery);
                            if (CheckObjectInRule(Convert.ToInt64(dtBinderInRule.Rows[0][0])))
                            {
                                lngRuleCode = GetRuleCodeForFile(Convert.ToInt64(dtBinderInRule.Rows[0][0]));
                                return lngRuleCode;
                            }
                            else
                            {
                                lngRuleCode = 0;
                            }
                        }
                    }
                }
            }
            else
            {
                lngRuleCode = 0;
            }

            return lngRuleCode;
        }

        /// <summary>
        /// True when any RULE row is assigned to the code. Callers use it as a guard before
        /// GetRuleCodeForFile.
        /// </summary>
        public bool CheckObjectInRule(Int64 ObjectCode)
        {
            Scanning objScanning = new Scanning();
            bool blnValue = false;
            string strQuery = "SELECT RULECODE FROM RULE WHERE ASSIGNEDTO = " + ObjectCode + "";
            DataTable dtBinderInRule = objScanning.LoadFiles(Database.Connectionstring, strQuery);
            if (dtBinderInRule.Rows.Count > 0)
                blnValue = true;
            else
                blnValue = false;
            return blnValue;
        }

        /// <summary>
        /// Returns the RULECODE of the first row; with no ORDER BY, the choice among several rules
        /// is up to the database. It throws when no rule exists, which is why CheckObjectInRule is
        /// called first.
        /// </summary>
        public Int64 GetRuleCodeForFile(Int64 ObjectCode)
        {
            Scanning objScanning = new Scanning();
            bool blnValue = false;
            string strQuery = "SELECT RULECODE FROM RULE WHERE ASSIGNEDTO = " + ObjectCode + "";
            DataTable dtBinderInRule = objScanning.LoadFiles(Database.Connectionstring, strQuery);

            return Convert.ToInt64(dtBinderInRule.Rows[0][0]);
        }

        public bool RestoreFileFromColdstorage(long FileCode)
        {
            // Only clears the TOCOLDSTORAGE flag; no content is moved here.
            string strQuery = "UPDATE \"FILE\" SET TOCOLDSTORAGE = 0 WHERE FILECODE =" + FileCode + "";
            return base.UpdateFileInformation(Database.Connectionstring, strQuery);
        }

        public bool RenameFileName(long FileCode, string FileName)
        {
            string strQuery;
            strQuery = "update \"FILE\" set FILENAME = '" + EscapeSql(FileName) + "'  WHERE FILECODE = " + FileCode + "";
            return base.UpdateFileInformation(Database.Connectionstring, strQuery);
        }

        public string GetTextFromPDF(string PDFFilePath)
        {

            string filecontent = "";


            // A load failure throws before the try, so there is no document to close.
            org.pdfbox.pdmodel.PDDocument doc = org.pdfbox.pdmodel.PDDocument.load(PDFFilePath);
            try
            {
                org.pdfbox.util.PDFTextStripper stripper = new org.pdfbox.util.PDFTextStripper();

                // Joins extracted lines with spaces instead of line breaks.
                stripper.setLineSeparator(" ");
                filecontent = stripper.getText(doc);
            }
            finally
            {
                // Closes the document even when getText throws.
                doc.close();
            }

            // Text that is empty or only whitespace triggers a second attempt with
            // PDFParser.ExtractText on the same path.
            if (filecontent.Trim() == "")
            {
                PDFParser pdfParser = new PDFParser();
                filecontent = pdfParser.ExtractText(PDFFilePath);
            }

            return filecontent;
        }      

        /// <summary>
        /// Doubles single quotes so that a value can sit inside a '...' literal: "it's" becomes
        /// "it''s". Null stays null, and concatenating it between quotes then gives the empty
        /// literal ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
