/*
 * Moves documents between a database tree of drawers, binders and folders and the local file
 * system, in both directions. Export walks a tree node and its children, creates one directory per
 * node and writes each file's stored bytes to disk; EXPORTCOUNT in FILEMASTER goes up only after a
 * successful write. Import does the reverse: each directory becomes a drawer, binder or folder
 * chosen by the depth of the target node, and each file gets a record and stored content.
 * Text-like formats also get their content saved, and TIF images go through OCR. The batch variant
 * reads a same-named XML file as keywords. Between files, export checks ProgressForm.isCancel and
 * import checks ImportingMessanger.shouldAbort.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Collections;
using System.Xml;
using simOCR;
using IxmeRia;

namespace SolriMex {
	public class Export 
	{
		ActionLog actionLog = new ActionLog();
		/// <summary>
		/// The import path uses these helpers: fileOperation saves searchable text content,
		/// explorerLogic creates tree objects and file records, and users maps a login name to a
		/// user code.
		/// </summary>
		FileOperation fileOperation = new FileOperation();
		Explorer explorerLogic = new Explorer();
		Users users = new Users();

		public Export() : base() {
		}

		/// <summary>
		/// Exports one file as a side effect of construction. The file is written once for each row
		/// returned for FileCode, and EXPORTCOUNT is raised only when GetFileFromDatabase reports
		/// success. When no row matches, nothing is written.
		/// </summary>
		public Export(long FileCode, string path, bool IsRename)
		{
			IxmeRia.Explorer ex = new IxmeRia.Explorer();
			string sql = "SELECT FILECODE, FILENAME FROM \"FILE\" WHERE FILECODE = " + FileCode + "";
			DataTable table = ex.LoadNodes(Database.Connectionstring,sql);

			for(int cnt=0;cnt < table.Rows.Count;cnt++)
			{   
				if(GetFileFromDatabase(Convert.ToInt64(table.Rows[cnt][0]), path, IsRename))
				{
					sql = "UPDATE FILEMASTER SET EXPORTCOUNT = EXPORTCOUNT + 1 WHERE FILECODE =" + Convert.ToInt64(table.Rows[cnt][0]) + "";
					ex.CommonOperation(Database.Connectionstring, sql);
				}
			}
		

		}

		/// <summary>
		/// Exports only the files directly under trNode, not its child nodes. trNode.Name holds the
		/// node's numeric code, and its Level picks the parent type used in the lookup. In each
		/// row, column 0 is the file code and column 1 is the name shown in the progress label.
		/// failedFileCount rises only when GetFileFromDatabase returns false; an exception inside
		/// the loop is swallowed without being counted.
		/// </summary>
		public void ExportFiles(TreeNode trNode, string path, ProgressDialog.ProgressForm pf, ref int failedFileCount, bool IsRename)
		{
			string sql="";
			Explorer ex = new Explorer();
			IxmeRia.Explorer ex1 = new IxmeRia.Explorer();

			DataTable tableFiles = new DataTable();
			tableFiles = ex.LoadFiles(Convert.ToInt64(trNode.Name), ex.GetParentType(trNode.Level));

			for(int a=0;a<tableFiles.Rows.Count;a++)
			{   
				try
				{
					
					pf.lblProgress.Text = "Exporting in Progress : Current File - " + tableFiles.Rows[a][1].ToString() ;
					pf.lblProgress.Refresh();
					pf.Refresh();
					// DoEvents lets the dialog repaint and process a Cancel click, so isCancel can
					// be set before the check below. Returning there leaves the remaining files
					// unexported.
					Application.DoEvents();
					if(pf.isCancel)
						return;

					if(GetFileFromDatabase(Convert.ToInt64(tableFiles.Rows[a][0]), path, IsRename))
					{
						sql = "UPDATE FILEMASTER SET EXPORTCOUNT = EXPORTCOUNT + 1 WHERE FILECODE =" + Convert.ToInt64(tableFiles.Rows[a][0]) + "";
						ex1.CommonOperation(Database.Connectionstring, sql);
					}
					else
					{
						failedFileCount = failedFileCount + 1;
					}
				}
				catch 
				{				
				}
			}
		}

		public bool ExportToWorkflow(long FileCode)
		{
			bool result = Sql.Execute("UPDATE \"FILE\" SET PARENTCODE = 0, PARENTTYPE = 'WF' WHERE FILECODE = @p0", FileCode) > 0;

			return result;
		}

		/// <summary>
		/// Recursively mirrors the subtree as directories under Location. Each node becomes one
		/// directory, its own files are exported into it, and then each child node is exported into
		/// that directory.
		/// </summary>
		public void ExportStructure(TreeNode trNode, string Location, ProgressDialog.ProgressForm pf, ref int failedFileCount, bool IsRenamed)
		{            
			try
			{	
				Explorer ex = new Explorer();
				RecycleBin rcv = new RecycleBin();
				GeneralUtility generalUtility = new GeneralUtility();
				string location="";
				// The timestamp suffix goes only on the top directory. The flag is cleared before
				// recursing, so with Location C:\Out, node "Contracts" becomes C:\Out\Contracts
				// plus the timestamp string, while its child "Letters" sits directly inside that
				// as plain "Letters". Files are always exported with IsRename false.
				if(IsRenamed)
				{
					IsRenamed=false;
					location=Location + "\\" + trNode.Text + generalUtility.GetDateTimeAsStringFormat();
				}
				else
				{
					location=Location + "\\" + trNode.Text;
				}
				// CreateDirectory does not fail when the directory exists, so a second export
				// without rename writes into the same folder.
				Directory.CreateDirectory(location);

				ExportFiles(trNode, location, pf, ref failedFileCount, false);          
				
				// Cancel is checked before each child subtree, so a cancel raised inside
				// ExportFiles also stops the remaining sibling subtrees.
				foreach(TreeNode ch in trNode.Nodes)
				{  
					if(pf.isCancel)
						return;
					ExportStructure(ch, location, pf, ref failedFileCount, IsRenamed);   
				}
			}
			catch 
			{
			} 
		}

		/// <summary>
		/// Returns true only when both the name row and the content row were found and the bytes
		/// were written. Any exception gives false. With IsRename the timestamp goes between the
		/// base name and the extension, so "report.pdf" becomes "report" plus the timestamp plus
		/// ".pdf".
		/// </summary>
		public bool GetFileFromDatabase(long FileCode, string Location, bool IsRename)
		{    
			bool result=false;
			GeneralUtility generalUtility = new GeneralUtility();
			try
			{   
				FileOperation fo = new FileOperation();

				string fileName="";

				string sql = "SELECT FILENAME FROM \"FILE\" WHERE FILECODE=" + FileCode + "";

				DataTable dt = fo.GetFileInformation(Database.Connectionstring,sql);
				

				if(dt.Rows.Count > 0)
				{
					if(IsRename)
						fileName = Path.GetFileNameWithoutExtension(dt.Rows[0][0].ToString()) + generalUtility.GetDateTimeAsStringFormat() + Path.GetExtension(dt.Rows[0][0].ToString());
					else
						fileName = dt.Rows[0][0].ToString();
                
					DataTable dtb = fo.CreateFile(Database.Connectionstring,FileCode);

					if(dtb.Rows.Count > 0)
					{
						// Column 0 of the content row holds the whole stored file as a byte array.
						byte[] buffer = (byte[]) dtb.Rows[0][0];

						// FileMode.Create replaces any existing file with the same name at the
						// target.
						using (FileStream fs = new FileStream(Location + "\\" + fileName, FileMode.Create))
						{
							fs.Write(buffer, 0, Convert.ToInt32(buffer.Length));

							fs.Seek(0, SeekOrigin.Begin);	
							fs.Close();
						}
						result=true;
					}
				}

			}
			catch 
			{
				result=false;
			}

			return result;
		}

		/// <summary>
		/// Counts files recursively. For example, 3 files in the root and 2 in one subfolder give
		/// 5. Exceptions such as a denied directory are not caught here.
		/// </summary>
		public int getTotalFilesCount(string SelectedPath)
		{
			int actualCount;

			System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(SelectedPath);

			actualCount = di.GetFiles().Length;

			foreach(DirectoryInfo innerDi in di.GetDirectories()) 
			{
				actualCount += getTotalFilesCount(innerDi.FullName);
			}

			return actualCount;
		}
        

		/// <summary>
		/// Creates one tree object named after the directory under treeNode and adds it to the
		/// caller's tree through progress. It then imports that directory's files and recurses into
		/// each subdirectory. Returns false when SaveData gives no type, when GetFiles reports an
		/// abort, or on an exception.
		/// </summary>
		public bool ImportStructure(TreeNode treeNode, string SelectedPath, string LogInUser, ImportingMessanger progress, ref int failedFileCount)
		{
			bool result = false;
			try
			{    
				System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(SelectedPath);

				string nodeType = SaveData(treeNode, di.Name,LogInUser);
            
				if(nodeType != "")
				{
					// Looks up the code of the object just created by type, name and parent code.
					// That code becomes the new tree node's Name, which is how files and
					// subfolders find their parent code later.
					string nodeCode = explorerLogic.GetCode(nodeType,di.Name,Convert.ToInt64(treeNode.Name));

					string nodePath = "";

					if(nodeType == "DRAWER")
					{
						nodePath = "drawer.ico";
					}
					else if(nodeType == "BINDER")
					{
						nodePath = "binder.ico";
					}
					else if(nodeType == "FOLDER")
					{
						nodePath = "folder.ico";
					}

					TreeNode nodeTr = progress.addNode(treeNode, di.Name, nodeCode, nodePath);                        
								
					if(!GetFiles(SelectedPath, nodeTr,LogInUser,progress,ref failedFileCount))
					{
						return false;
					}
                
					string[] folderNames = Directory.GetDirectories(SelectedPath);
                                
					for(int i=0;i<folderNames.Length;i++)
					{
						SelectedPath = folderNames.GetValue(i).ToString();

						// The result of each recursive call is not checked, so the loop moves on
						// to the next subdirectory even after a child returns false.
						ImportStructure(nodeTr,SelectedPath, LogInUser, progress, ref failedFileCount);
					}
					result = true;
				}
			}
			catch 
			{
				result=false;
			} 
			return result;
		}

		/// <summary>
		/// Same flow as ImportStructure but files go through GetFiles_autoBatch. Because result is
		/// set true after the type check, this returns true even for an unrecognised type. It
		/// returns false only on an abort or an exception.
		/// </summary>
		public bool ImportStructure_autobatch(TreeNode treeNode, string SelectedPath, string LogInUser, ImportingMessanger progress, ref int failedFileCount)
		{
			bool result = false;
			try
			{    
				System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(SelectedPath);

				string nodeType = SaveData(treeNode, di.Name,LogInUser);

				if((nodeType == "DRAWER") || (nodeType == "FOLDER") || (nodeType == "BINDER"))
				{
					string nodeCode = explorerLogic.GetCode(nodeType,di.Name,Convert.ToInt64(treeNode.Name));
            
					string nodePath = "";

					if(nodeType == "DRAWER")
						nodePath = "drawer.ico";
					else if(nodeType == "BINDER")
						nodePath = "binder.ico";
					else if(nodeType == "FOLDER")
						nodePath = "folder.ico";

					TreeNode nodeTr = progress.addNode(treeNode, di.Name, nodeCode, nodePath);                        
								
					if(!GetFiles_autoBatch(SelectedPath, nodeTr,LogInUser,progress,ref failedFileCount))
					{
						return false;
					}
                
					string[] folderNames = Directory.GetDirectories(SelectedPath);
                                
					for(int i=0;i<folderNames.Length;i++)
					{
						SelectedPath = folderNames.GetValue(i).ToString();

						ImportStructure_autobatch(nodeTr,SelectedPath, LogInUser, progress,ref failedFileCount);
						result = true;
					}
				}
				result = true;
			}
			catch 
			{
				result=false;
			} 
			return result;
		}

        

		public string RemoveSpace(string FileName)
		{
			return FileName.Replace(' ','_');
		}

		/// <summary>
		/// Tree depth decides the object kind: level 0 adds a drawer, level 1 a binder, and level 2
		/// or deeper a folder whose parent type comes from GetParentType. The parent code is
		/// treeNode.Name. The label is returned whatever the Add call returned.
		/// </summary>
		public string SaveData(TreeNode treeNode, string ObjectName, string LogInUser)
		{
			bool result = false;            
			string strLabel="";

			if(treeNode.Level == 0)
			{
				result=explorerLogic.AddDrawer(ObjectName, Convert.ToInt64(treeNode.Name), 0,LogInUser, false);
				strLabel="DRAWER";				
			}
			else if(treeNode.Level == 1)
			{
				result=explorerLogic.AddBinder(ObjectName, Convert.ToInt64(treeNode.Name), 0,LogInUser, false);
				strLabel="BINDER";				
			}
			else if(treeNode.Level >= 2)
			{
				result=explorerLogic.AddFolder(ObjectName, explorerLogic.GetParentType(treeNode.Level), Convert.ToInt64(treeNode.Name), 0,LogInUser, false);
				strLabel="FOLDER";				
			}

			return strLabel;
		}

		/// <summary>
		/// Imports every file of one directory through SaveFile. A failing file is counted and
		/// reported in a message box, and the loop continues. Returns false only when shouldAbort
		/// is true after a file has been processed.
		/// </summary>
		public bool GetFiles(string SelectedPath, TreeNode trNode, string LogInUser, ImportingMessanger progress, ref int failedFileCount)
		{
			string filePath="";
			string fileName="";
			string creationDate="";
			string parentType="";
			long parentCode = 0;
			long placingUser=0;
			// Last path segment, so "C:\Scans\Inbox" gives "Inbox", which is sent with each
			// progress message.
			string folderName = SelectedPath.Substring(SelectedPath.LastIndexOf("\\") + 1);

			GeneralUtility generalUtility = new GeneralUtility();

			string[] filePaths = Directory.GetFiles(SelectedPath);
			string extension = "";
			long fileCode = 0;

			for(int i=0; i < filePaths.Length; i++)
			{				
				try
				{
					filePath = filePaths.GetValue(i).ToString();

					fileName = Path.GetFileName(filePath);
					creationDate = generalUtility.GetDateTimeAsString();
					parentType = explorerLogic.GetParentType(trNode.Level);
					parentCode = Convert.ToInt64(trNode.Name);
					placingUser = users.GetUserCode(LogInUser);

					// The messages around SaveFile give the caller one message before and one
					// after each file. The second one carries "No" values and true as its last
					// argument.
					progress.sendMessageToCaller(fileName, folderName, false);

					SaveFile(fileName, creationDate, parentType, parentCode, placingUser, false, filePath, false);

					progress.sendMessageToCaller("No", "No", true);
               

					filePath="";
					fileName="";
					creationDate="";
					parentType="";
					extension="";
					parentCode=0;
					placingUser=0;
					fileCode=0;
					
					if(progress.shouldAbort())
						return false;

				}
				catch (Exception ex)
				{
					failedFileCount = failedFileCount + 1;
					MessageBox.Show("Error occured while importing file "+filePath+".", "Furture Filing", MessageBoxButtons.OK, MessageBoxIcon.Error); 
				}
               
			}
      
			return true;
		}

		/// <summary>
		/// Adds the file record through AddFiles and does nothing more if that fails. It then looks
		/// up the new record's code by name and parent and stores the content under the upper-case
		/// extension without its dot, so "scan.tif" gives "TIF". Files ending in .doc, .xls, .rtf,
		/// .txt, .xml, .pdf or .ppt also get their content saved by fileOperation. Files whose
		/// extension code equals fileTypes.TIF go through OCR.
		/// </summary>
		public void SaveFile(string FileName, string CreationDate, string ParentType, long ParentCode, 
			long PlacingUser, bool IsPersonal, string BrowseFrom, bool IsNew)
			{
			GeneralUtility generalutility = new GeneralUtility();

			if(explorerLogic.AddFiles(FileName,CreationDate,ParentType,ParentCode,PlacingUser,IsPersonal,BrowseFrom, IsNew))
			{
				string extension;

				extension = Path.GetExtension(FileName).TrimStart('.').ToUpper();
				long fileCode = Convert.ToInt64(explorerLogic.GetCode("FILE",FileName,ParentCode));
				explorerLogic.StoreFileContent(fileCode,extension,PlacingUser,BrowseFrom,CreationDate);

				if((Path.GetExtension(BrowseFrom).ToLower()==".doc")||(Path.GetExtension(BrowseFrom).ToLower()==".xls")||(Path.GetExtension(BrowseFrom).ToLower()==".rtf")||(Path.GetExtension(BrowseFrom).ToLower()==".txt")||(Path.GetExtension(BrowseFrom).ToLower()==".xml")||(Path.GetExtension(BrowseFrom).ToLower()==".pdf")||(Path.GetExtension(BrowseFrom).ToLower()==".ppt"))
				{
					fileOperation.SaveUpdateFileContent(BrowseFrom, fileCode, true);            
				}
				else if(generalutility.GetExtensionCodeofFile(BrowseFrom) == ((int)fileTypes.TIF))
				{
					string OCR="";	
					OCR OCRLogic= new OCR();

					simOCR.Simple_OCR_Handler OCRSH = new simOCR.Simple_OCR_Handler();

					OCRSH.tempLocation = generalutility.GetTempPath();
					// The handler is empty, so progress events are received and ignored.
					OCRSH.OnProgress += new simOCR.Simple_OCR_Handler.progress(sh_OnProgress);
					OCRSH.DoOCR(BrowseFrom);
                    
					// Each page's text is saved with pageNumber + 1 and appended with ", ", so
					// pages "abc" and "def" give "abc, def, " for search indexing. A page that
					// throws is skipped without stopping the rest.
					if(OCRSH.Successed)
					{
						foreach(object pageResult in OCRSH.OCRResult)
						{							
							try
							{
								pageOCRResult result = (pageOCRResult)pageResult;
                                
								OCR = OCR + result.ocrResult + ", ";
                                
								OCRLogic.SaveOCRData(fileCode,result.pageNumber+1, result.ocrResult);
							}
							catch
							{}
						}
						OCRLogic.AddOCRforSearch(fileCode, OCR);						
	                    						
					}
				}
            
          
			}       
		}

		private void sh_OnProgress(string progress)
		{
            
		}

		/// <summary>
		/// Batch import of one directory. Files with an .XML extension or no extension are skipped,
		/// and the rest are added inline with no OCR step. A same-named XML file beside each file
		/// supplies keyword values. The abort check runs only after a file has been added
		/// successfully.
		/// </summary>
		public bool GetFiles_autoBatch(string SelectedPath, TreeNode trNode, string LogInUser, ImportingMessanger progress, ref int failedFileCount)
		{
			string filePath="";
			string fileName="";
			string creationDate="";
			string parentType="";
			long parentCode = 0;
			long placingUser=0;
			string folderName = SelectedPath.Substring(SelectedPath.LastIndexOf("\\") + 1);
			ArrayList fieldNames = new ArrayList();

			GeneralUtility generalUtility = new GeneralUtility();
			Keywords keyword = new Keywords();

			string[] filePaths = Directory.GetFiles(SelectedPath);
			string extension = "", xmlFile="";
			string extension_db = "";
			long fileCode = 0;

			for(int i=0; i < filePaths.Length; i++)
			{				
				try
				{
					fileName = Path.GetFileName(filePaths.GetValue(i).ToString());
					extension = Path.GetExtension(fileName).ToUpper().Trim();

					if((extension != ".XML") && (extension !=""))
					{
						filePath = filePaths.GetValue(i).ToString();

						fileName = Path.GetFileName(filePath);
						creationDate = generalUtility.GetDateTimeAsString();
						parentType = explorerLogic.GetParentType(trNode.Level);
						parentCode = Convert.ToInt64(trNode.Name);
						placingUser = users.GetUserCode(LogInUser);
							
						progress.sendMessageToCaller(fileName, folderName, false);

						if(explorerLogic.AddFiles(fileName,creationDate,parentType,parentCode,placingUser,false,filePath,false))
						{
							// Substring(1) drops the dot. The earlier check ensures the extension
							// is not empty here.
							extension = Path.GetExtension(fileName).Substring(1).ToUpper();
							fileCode = Convert.ToInt64(explorerLogic.GetCode("FILE",fileName,parentCode));
							explorerLogic.StoreFileContent(fileCode,extension,placingUser,filePath,creationDate);

							if((Path.GetExtension(filePath).ToLower()==".doc")||(Path.GetExtension(filePath).ToLower()==".xls")||(Path.GetExtension(filePath).ToLower()==".rtf")||(Path.GetExtension(filePath).ToLower()==".txt")||(Path.GetExtension(filePath).ToLower()==".xml")||(Path.GetExtension(filePath).ToLower()==".pdf")||(Path.GetExtension(filePath).ToLower()==".ppt"))
							{
								fileOperation.SaveUpdateFileContent(filePath, fileCode, true);            
							}
                            
							// Builds the expected sidecar path by swapping the extension, so
							// "C:\d\a.pdf" gives "C:\d\a.XML". The case-insensitive loop then
							// replaces it with the path as listed in the directory, such as
							// "C:\d\a.xml".
							xmlFile = filePaths.GetValue(i).ToString();
							xmlFile = xmlFile.Substring(0,xmlFile.LastIndexOf("."));
							xmlFile = xmlFile + ".XML";
							foreach(string sidecar in filePaths)
							{
								if(String.Compare(sidecar, xmlFile, true) == 0)
									xmlFile = sidecar;
							}

							if(File.Exists(xmlFile))
							{
								fieldNames = getFieldValues(xmlFile);
								fillKeywordData(fileCode,fieldNames);
							}

                      
							filePath="";
							fileName="";
							creationDate="";
							parentType="";
							parentCode=0;
							placingUser=0;
							extension_db="";
							fileCode=0;

							if(progress.shouldAbort())
								return false;
						}
					}
				}
				catch (Exception ex)
				{
					failedFileCount = failedFileCount + 1;
					MessageBox.Show("Error occured while importing file "+filePath+".", "Furture Filing", MessageBoxButtons.OK, MessageBoxIcon.Error); 
				}
            
			}
  
			return true;
		}

		/// <summary>
		/// Joins the values with spaces after turning inner spaces into underscores, so "New York"
		/// and "42" give "New_York 42 " and each value stays one keyword token. Errors are
		/// swallowed.
		/// </summary>
		private void fillKeywordData(long fileCode, ArrayList fieldValues)
		{
			Keywords keyWrd = new Keywords();

			try
			{
				string fieldValueString = "";

				//Loop all Field Values
				for(int cnt =0; cnt < fieldValues.Count; cnt++)
				{
					fieldValueString = fieldValueString + RemoveSpace(fieldValues[cnt].ToString()) + " ";
				}

				//Save Keywords
				keyWrd.AddUpdateKeywords(fieldValueString, fileCode);
			}
			catch
			{
			}
		}


		/// <summary>
		/// Builds a rule named after the last folder segment plus a timestamp. Every field gets
		/// type 0 and the label "Leave blank". The rule is then linked to the tree node's code and
		/// full path. Returns false for an empty field list, a failed step or an exception.
		/// </summary>
		private bool createAssignRule(string folderName, string xmlFileName, string loginUserName, TreeNode trNode, ArrayList fieldNames)
		{
			try
			{

				if(fieldNames.Count == 0)
				{
					return false;
				}

				Rule rol = new Rule();

				string ruleName = folderName.Substring(folderName.LastIndexOf("\\") + 1) + "_" + getDataTimeString() ;
				int fieldCount = fieldNames.Count;
				ArrayList fieldTypes = new ArrayList();
				ArrayList fieldTypeNames = new ArrayList();                

				foreach(object tr in fieldNames)
				{
					fieldTypes.Add(0);
					fieldTypeNames.Add("Leave blank");
				}
                                
				if(rol.CreateRule(ruleName, fieldCount, loginUserName, fieldNames, fieldTypes, fieldTypeNames))
				{	
					Explorer ex = new Explorer();
				
					if(rol.InsertRuleValue(rol.GetRuleCode(ruleName), Convert.ToInt64(trNode.Name), trNode.FullPath))					
					{
						return true;
					}
				
					return false;
				}

				return false;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Components are joined without zero padding, so the string length varies with the time.
		/// </summary>
		private string getDataTimeString()
		{
			return DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString();
		}

		/// <summary>
		/// Pairs names with values by position, so fieldValues needs at least as many entries as
		/// fieldNames. A shorter list throws, and the catch stops the remaining saves.
		/// </summary>
		private void fillRuleData(long fileCode, ArrayList fieldNames, ArrayList fieldValues)
		{
			try
			{
				string fieldName="";
				string fieldValue="";
				IndexValue idxValue = new IndexValue();
				
				int cnt;

				cnt = 0;

				foreach(object field in fieldNames)
				{
					fieldName = field.ToString();
					fieldValue = fieldValues[cnt].ToString();

					idxValue.SaveRuleData(fileCode, fieldName,0, fieldValue);

					cnt = cnt + 1;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The document's last child is taken as the root element, after any declaration. The
		/// FieldName attribute of each first-level child is collected. With XmlResolver null, no
		/// external resources are loaded. On a load or parse error, whatever was collected so far
		/// is returned, which is empty when loading fails.
		/// </summary>
		private ArrayList getFieldNames(string xmlFileName)
		{
			string fieldName="";
			ArrayList fieldNames = new ArrayList();
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			
			try
			{
				xmlDoc.Load(xmlFileName);

				XmlNode rootNode = xmlDoc.LastChild;

				XmlNodeList firstLevelNodes = rootNode.ChildNodes;

				fieldName="";
				foreach(XmlNode node in firstLevelNodes)
				{                    
					foreach(XmlAttribute attrb in node.Attributes)
					{
						if(attrb.Name == "FieldName")
						{
							fieldNames.Add(attrb.Value);
						}
					}
				}
			}
			catch
			{			
			}

			return fieldNames;
		}


		/// <summary>
		/// Adds each first-level child's InnerText once per attribute it has. A child with two
		/// attributes contributes its text twice, and one with no attributes contributes nothing. A
		/// non-element child has null Attributes, and the resulting exception ends the scan with
		/// the values collected so far.
		/// </summary>
		private ArrayList getFieldValues(string xmlFileName)
		{
			string fieldName="";
			ArrayList fieldValues = new ArrayList();
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			
			try
			{
				xmlDoc.Load(xmlFileName);

				XmlNode rootNode = xmlDoc.LastChild;

				XmlNodeList firstLevelNodes = rootNode.ChildNodes;

				fieldName="";
				foreach(XmlNode node in firstLevelNodes)
				{                    
					foreach(XmlAttribute attrb in node.Attributes)
					{
						fieldValues.Add(node.InnerText);
					}
				}
			}
			catch
			{			
			}

			return fieldValues;
		}

		/// <summary>
		/// Recreates the shape of TempStructure under SelectedNode, both in the database and as
		/// tree nodes, without any files. Each new node's key is its code and its image key is the
		/// icon name. Returns true only when TempStructure has at least one child.
		/// </summary>
		public bool ImportReplicateStructure(TreeNode TempStructure, TreeNode SelectedNode, string LogInUser)
		{
			bool result = false;
			try
			{    
				string nodeType = SaveData(SelectedNode, TempStructure.Text,LogInUser);
            
				if(nodeType != "")
				{
					string nodeCode = explorerLogic.GetCode(nodeType,TempStructure.Text,Convert.ToInt64(SelectedNode.Name));

					string nodePath = "";

					if(nodeType == "DRAWER")
					{
						nodePath = "drawer.ico";
					}
					else if(nodeType == "BINDER")
					{
						nodePath = "binder.ico";
					}
					else if(nodeType == "FOLDER")
					{
						nodePath = "folder.ico";
					}

					TreeNode nodeTr = SelectedNode.Nodes.Add(nodeCode, TempStructure.Text, nodePath);

					foreach(TreeNode trNode in TempStructure.Nodes)
					{
						ImportReplicateStructure(trNode,nodeTr,LogInUser);
						result = true;
					}
				}
			}
			catch 
			{
				result=false;
			} 

			return result;
		}


	}
}
