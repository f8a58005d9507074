using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace JalleVel
{
	/// <summary>
	/// Summary description for Password.
	/// </summary>
	public class Password
	{
		private string ConnectionString="";
		public Password(string connectionstring)
		{
			ConnectionString =connectionstring;
		}

		/// <summary>
		/// Doubles single quotes so a text value can be placed inside a SQL string literal
		/// </summary>
		private static string Quote(string value)
		{
			return value==null?"":value.Replace("'","''");
		}

		/// <summary>
		/// This function returns true if an object is password protected
		/// else false
		/// </summary>
		public bool IsPasswordProtected(long ObjectCode)
		{
			DataTable passwordData=new DataTable();
			bool flag=false;
			IxmeRia.Explorer passwordCheck=new IxmeRia.Explorer();
			string password="SELECT \"PASSWORD\" FROM OBJECTPASSWORD WHERE OBJECTCODE = "+ObjectCode;
			passwordData=passwordCheck.LoadNodes(Database.Connectionstring,password);
			if(passwordData.Rows.Count==0)
				flag=false;
			else
				flag=true;
			return flag;
		}
		/// <summary>
		/// This function returns the value of the password for the respective
		/// object code
		/// </summary>
		public string GetPassword(long ObjectCode)
		{
			IxmeRia.Explorer explorer=new IxmeRia.Explorer();
			DataTable dtPassword=new DataTable();
			string LoadPassword="SELECT \"PASSWORD\" FROM OBJECTPASSWORD WHERE OBJECTCODE = "+ObjectCode;
			dtPassword=explorer.LoadNodes(Database.Connectionstring,LoadPassword);
			return dtPassword.Rows[0][0].ToString();
		}

		public string GetUserName(long ObjectCode)
		{
			string UserName="";
			try
			{
				IxmeRia.Explorer objExplorer=new IxmeRia.Explorer();
				string grabUserNameQuery="SELECT USERMASTER.USERLOGINNAME FROM USERMASTER"+
					" WHERE USERMASTER.USERCODE IN " +
					"(SELECT OBJECTPASSWORD.USERCODE FROM OBJECTPASSWORD" +
					" WHERE OBJECTPASSWORD.OBJECTCODE ="+
					ObjectCode+")";
				DataTable dtUserName=new DataTable();
				dtUserName=objExplorer.LoadNodes(Database.Connectionstring,grabUserNameQuery);
				if(dtUserName.Rows.Count>0)
				{
					UserName=dtUserName.Rows[0][0].ToString();

				}
				else
				{
					UserName="";
				}
			}
			catch
			{
				UserName="";
			}


			return UserName;
		}
		/// <summary>
		/// Checks whether the changed password is new password or the old password
		/// 1.OldPassword  = is the password that is loaded for the object
		/// and the one that is typed by the user
		/// 2.NewPassword = is the password that is set for the object
		/// and the one that is typed by the user
		/// </summary>
		/// <param name="OldPassword">The password immediately to be reset,enter into our dialog box is the old password
		/// </param>
		/// <param name="NewPassword">The password that is set as new password</param>
		public bool ComparePassword(string OldPassword,string NewPassword)
		{
			bool flag=false;
				if(OldPassword.Equals(NewPassword))
					flag=true;
				else
					flag=false;
			return flag;
		}
		/// <summary>
		/// This function will insert the password set or update the password
		/// </summary>
		public bool SetUpdatePassword(long ObjectCode,string LogInUser,string PasswordValue,bool IsNewPassword,string ObjectType)
		{
			string password="";
			Users availUser=new Users(ConnectionString);
			if(IsNewPassword)
			{
				password="INSERT INTO OBJECTPASSWORD "+ 
					"(OBJECTCODE, USERCODE, \"PASSWORD\", OBJECTTYPE) VALUES ("
					+ObjectCode+", "+availUser.GetUserCode(LogInUser)+", '"+Quote(PasswordValue)+"', '"+Quote(ObjectType)+"')";

			}
			else
			{
				password="UPDATE OBJECTPASSWORD SET \"PASSWORD\" = '"+Quote(PasswordValue)+"' "+ 
					"WHERE OBJECTCODE = "+ObjectCode+" AND USERCODE = "+availUser.GetUserCode(LogInUser);
			}
			IxmeRia.Explorer exePassword=new IxmeRia.Explorer();
			return exePassword.CommonOperation(Database.Connectionstring,password);
			
		}

		/// <summary>
		///  To remove the password from object level
		/// </summary>
		public bool RemovePassword(long ObjectCode)
		{
			string deletePassword="DELETE FROM OBJECTPASSWORD WHERE OBJECTCODE = "+ObjectCode;
			IxmeRia.Explorer exePassword=new IxmeRia.Explorer();
			return exePassword.CommonOperation(Database.Connectionstring,deletePassword);
		}
		/// <summary>
		/// Function checks whether the node has password in the child level(which is not expanded)
		/// </summary>
		public bool IsPasswordToChildNodes(TreeNode trTreeNode,int NodeLevel)
		{
			bool flag=false;
			Explorer explorer=new Explorer(ConnectionString);
			RecycleBin recycle=new RecycleBin(ConnectionString);
			UserInbox hasPasswordInInbox=new UserInbox(ConnectionString);
			
			if(CheckAllObjects(trTreeNode))
			{
				return true;
			}
			foreach(TreeNode theNode in trTreeNode.Nodes)
			{
				if(theNode.Text!="")
				{
					if(CheckAllObjects(theNode))
					{
						return true;
					}
					if(explorer.HasChild(Convert.ToInt64(theNode.Name),theNode.Level)>0)
					{
						if(IsPasswordToChildNodes(theNode,theNode.Level))
							return true;
					}
				}
			}
			return flag;
		}


		/// <summary>
		/// The Method checks whether the object has password(if so return true)
		/// (or)Whether it contains files which are password protected
		/// </summary>
		/// <returns>True - indicates node as password protected</returns>
		/// <returns>False - indicates node password not protected</returns>
		public bool CheckAllObjects(TreeNode trTreeNode)
		{
			UserInbox hasPasswordInInbox=new UserInbox(ConnectionString);
			if(IsPasswordProtected(Convert.ToInt64(trTreeNode.Name)))
				return true;
			if(HasLockedFiles(trTreeNode))
				return true;
			else
				return false;
		}

		/// <summary>
		/// To check whether the node has files which are secure
		/// externally which are password protected
		/// </summary>
		public bool HasLockedFiles(TreeNode trnode)
		{
			bool flag=false;
			try
			{
				Explorer lockFiles=new Explorer(ConnectionString);
				DataTable dtGetfilesInObject=new DataTable();
				UserInbox hasPasswordInInbox=new UserInbox(ConnectionString);
                dtGetfilesInObject=lockFiles.LoadFiles(System.Convert.ToInt64(trnode.Name), lockFiles.GetParentType(trnode.Level));
				if(dtGetfilesInObject!=null)
				{
					for(int iFileCount=0;iFileCount<dtGetfilesInObject.Rows.Count;iFileCount++)
					{
						if(IsPasswordProtected(Convert.ToInt64(dtGetfilesInObject.Rows[iFileCount][0])))
						{
							flag=true;
							return flag;
						}
					}
				}
			}
			catch
			{
				flag=true;
			}
			return flag;
		}
		/// <summary>
		/// Function to Iterate through all the objects and indicate the nodes that has 
		/// password protection
		/// </summary>
		public void SetPasswordProtected(TreeView trTreeViewControl)
		{
			TreeNodeCollection nodes=trTreeViewControl.Nodes;
			foreach(TreeNode aNode in nodes)
			{
				trTreeViewControl.SelectedNode=aNode;
				SetColor(trTreeViewControl.SelectedNode.Level,aNode,trTreeViewControl);

			}
		}
		/// <summary>
		/// Recursive function to check the every node against 
		/// password protected
		/// </summary>
		public void SetColor(int iNodeLevel,TreeNode trTreeNode,TreeView trExplorer)
		{ 
			Password pass=new Password(ConnectionString);
			
			foreach(TreeNode theNode in trTreeNode.Nodes)
			{
				trExplorer.SelectedNode=theNode;
				if(pass.IsPasswordProtected(Convert.ToInt64(theNode.Name)))
				{
					theNode.ForeColor=Color.Green;
					Tree objTree=new Tree(ConnectionString);
					objTree.SetColorCode(true,trExplorer);
				}
					SetColor(trExplorer.SelectedNode.Level,theNode,trExplorer);
			}
		}


		/// <summary>
		/// Do the Restriction Level 
		/// </summary>
		/// <param name="NodeLevel">Restriction is set according to the Node Level</param>
		/// <param name="Restrictionlevel">Restricted Level</param>
		/// <param name="ObjectCode">Object Code</param>
		public bool SetUpdateRestrictionLevel(int NodeLevel,int Restrictionlevel,long ObjectCode)
		{
			string RestrictionSettingQuery=null;
			IxmeRia.Explorer exeExplorer=new IxmeRia.Explorer();
			if(NodeLevel==-1)
			{
				RestrictionSettingQuery="UPDATE \"FILE\" SET RESTRICTIONLEVEL = "
					+Restrictionlevel+" WHERE FILECODE = "+ObjectCode;
			}
			else if(NodeLevel==1)
			{
				RestrictionSettingQuery="UPDATE DRAWER SET RESTRICTIONLEVEL = "
					+Restrictionlevel+" WHERE DRAWERCODE = "+ObjectCode;
			}
			else if(NodeLevel==2)
			{
				RestrictionSettingQuery="UPDATE BINDER SET RESTRICTIONLEVEL = "
					+Restrictionlevel+" WHERE BINDERCODE = "+ObjectCode;
			}
			else if(NodeLevel>=3)
			{
				RestrictionSettingQuery="UPDATE FOLDER SET RESTRICTIONLEVEL = "
					+Restrictionlevel+" WHERE FOLDERCODE = "+ObjectCode;
			}

			return exeExplorer.CommonOperation(Database.Connectionstring,RestrictionSettingQuery);
		}
		/// <summary>
		/// Check if objects are restricted
		/// </summary>
		/// <param name="NodeLevel">Node Level in the treeview - so the type of the object</param>
		/// <param name="ObjectCode">Code of the object</param>
		/// <returns>true if Restricted</returns>
		public bool IsRestriced(int NodeLevel,long ObjectCode)
		{
			bool flag=false;
			if(NodeLevel!=0)
			{
				string GetRestring=null;
				DataTable dtRestricted=new DataTable();
				IxmeRia.Explorer exeExplorer=new IxmeRia.Explorer();
				if(NodeLevel==-1)
					GetRestring="SELECT RESTRICTIONLEVEL FROM \"FILE\" WHERE FILECODE = "
						+ObjectCode+" AND RESTRICTIONLEVEL > 0";
				else if(NodeLevel==1)
					GetRestring="SELECT RESTRICTIONLEVEL FROM DRAWER WHERE DRAWERCODE = "
						+ObjectCode+" AND RESTRICTIONLEVEL > 0";
				else if(NodeLevel==2)
					GetRestring="SELECT RESTRICTIONLEVEL FROM BINDER WHERE BINDERCODE = "
						+ObjectCode+" AND RESTRICTIONLEVEL > 0";
				else if(NodeLevel>=3)
					GetRestring="SELECT RESTRICTIONLEVEL FROM FOLDER WHERE FOLDERCODE = "
						+ObjectCode+" AND RESTRICTIONLEVEL > 0";

				dtRestricted=exeExplorer.LoadNodes(Database.Connectionstring,GetRestring);
				if(dtRestricted.Rows.Count>0)
					flag=true;
				else
					flag=false;
			}
			else
				flag=false;
			return flag;
		}

		/// <summary>
		/// Get the restriction level
		/// </summary>
		/// <param name="NodeLevel">Type of the Node</param>
		/// <param name="ObjectCode">Object Code</param>
		public int GetRestrictionLevel(int NodeLevel,long ObjectCode)
		{
			DataTable dtRestricted=new DataTable();
			int restLevel=0;
			if(NodeLevel!=0)
			{
				string GetRestring=null;
				IxmeRia.Explorer exeExplorer=new IxmeRia.Explorer();
				if(NodeLevel==-1)
					GetRestring="SELECT RESTRICTIONLEVEL FROM \"FILE\" WHERE FILECODE = "
						+ObjectCode;
				else if(NodeLevel==1)
					GetRestring="SELECT RESTRICTIONLEVEL FROM DRAWER WHERE DRAWERCODE = "
						+ObjectCode;
				else if(NodeLevel==2)
					GetRestring="SELECT RESTRICTIONLEVEL FROM BINDER WHERE BINDERCODE = "
						+ObjectCode;
				else if(NodeLevel>=3)
					GetRestring="SELECT RESTRICTIONLEVEL FROM FOLDER WHERE FOLDERCODE = "
						+ObjectCode;

				dtRestricted=exeExplorer.LoadNodes(Database.Connectionstring,GetRestring);
				if(dtRestricted!=null&&dtRestricted.Rows.Count>0)
					restLevel=Convert.ToInt32(dtRestricted.Rows[0][0]);
				else
					restLevel=0;

			}
			else
			{
				restLevel=0;
			}
			return restLevel;
		}


		/// <summary>
		/// To indicate restricted objects (Color set in the treeview)
		/// </summary>
		/// <param name="trTreeNode">Parent Node</param>
		/// <param name="trTreeViewControl">Treeview Object</param>
		public void SetNodeAsRestrict(TreeNode trTreeNode,TreeView trTreeViewControl)
		{
			Tree tr=new Tree(ConnectionString);
			Explorer exp=new Explorer(ConnectionString);
			foreach(TreeNode theNode in trTreeNode.Nodes)
			{
				if(IsRestriced(theNode.Level,Convert.ToInt64(theNode.Name))==true)
				{
					theNode.ForeColor=Color.Red;
					tr.SetColorCode(true,trTreeViewControl);
				}
				else if(IsPasswordProtected(Convert.ToInt64(theNode.Name)))
				{
					theNode.ForeColor=Color.Green;
					tr.SetColorCode(true,trTreeViewControl);
				}
				else
				{
					theNode.ForeColor=Color.Black;
					tr.SetColorCode(false,trTreeViewControl);
				}
				if(exp.HasChild(Convert.ToInt64(theNode.Name),theNode.Level)>0)
					SetNodeAsRestrict(theNode,trTreeViewControl);
			}
		}


		/// <summary>
		/// To set the Restriction Level
		/// </summary>
		public bool RestrictionSetting(long ObjectCode,int ObjectLevel,int RestrictionLevel)
		{
			bool flag=false;
			DataTable dtGetObject=null;
			bool failed=false;
			Explorer exExplorer=new Explorer(ConnectionString);
			if(ObjectCode!=0)
			{
				flag=SetUpdateRestrictionLevel(ObjectLevel,RestrictionLevel,ObjectCode);
				RestrictAllFiles(ObjectCode,ObjectLevel,RestrictionLevel);
				//For the first two level - it iss the binders
				if(ObjectLevel+1==2)
				{
					dtGetObject=exExplorer.LoadBinder(ObjectCode);
				}
				else if(ObjectLevel+1>=3)
				{
					dtGetObject=exExplorer.LoadFolder(ObjectCode);
				}
				if(dtGetObject!=null)
					for(int iBinCount=0;iBinCount<dtGetObject.Rows.Count;iBinCount++)
					{
						try
						{
							flag=SetUpdateRestrictionLevel(ObjectLevel+1,RestrictionLevel,Convert.ToInt64(dtGetObject.Rows[iBinCount][0]));
							RestrictAllFiles(Convert.ToInt64(dtGetObject.Rows[iBinCount][0]),ObjectLevel+1,RestrictionLevel);
							if(exExplorer.HasChild(Convert.ToInt64(dtGetObject.Rows[iBinCount][0]),ObjectLevel+1)>0)
								if(!RestrictionSetting(Convert.ToInt64(dtGetObject.Rows[iBinCount][0]),ObjectLevel+1,RestrictionLevel))
									failed=true;

						}
						catch
						{
							failed=true;
						}
					}
			}
			return flag&&!failed;
		}

		/// <summary>
		/// Restriction Level configuration for all the files in a node
		/// </summary>
		public bool RestrictAllFiles(long ObjectCode,int ObjectLevel,int RestrictionLevel)
		{
			bool flag=false;
			Explorer explorer=new Explorer(ConnectionString);
			Password setpassword=new Password(ConnectionString);
			DataTable dtFilesInParent=new DataTable();
			//Get all the  Files in the Parent
			dtFilesInParent=explorer.LoadFiles(ObjectCode,explorer.GetParentType(ObjectLevel));
			if(dtFilesInParent!=null)
				for(int iLoadCount=0;iLoadCount<dtFilesInParent.Rows.Count;iLoadCount++)
				{
					//(-1) is set as file level
					flag=setpassword.SetUpdateRestrictionLevel(-1,RestrictionLevel,Convert.ToInt64(dtFilesInParent.Rows[iLoadCount][0]));
				}
			return flag;
		}
		/// <summary>
		/// Check if a node has restriction to the child node 
		/// </summary>
		/// <param name="trTreeNode">Node</param>
		/// <param name="NodeLevel">Node Level of the parent</param>
		public bool HasRestrictionToChildNodes(TreeNode trTreeNode,int NodeLevel)
		{
			bool flag=false;
			Password password=new Password(ConnectionString);
			foreach(TreeNode theNode in trTreeNode.Nodes)
			{
				if(theNode.Text!="")
				{
					flag=password.IsRestriced(theNode.Level,Convert.ToInt64(theNode.Name));
					if(flag==true)
						break;
				}
			
			}
			return flag;
		}

		


		/// <summary>
		/// Call the procedure to release the entire object level
		/// </summary>
		public bool Restrict_ReleaseAll(long ObjectCode,string ObjectType,int RestrictionLevel)
		{
			bool flag=false;
			try
			{
				Explorer lockFiles=new Explorer(ConnectionString);
				IxmeRia.Explorer exePassword=new IxmeRia.Explorer();
				string Restrict="EXECUTE PROCEDURE RESTRICT_RELEASEOBJECTS("+ObjectCode+",'"+Quote(ObjectType)+"',"+RestrictionLevel+")";
				flag=exePassword.CommonOperation(ConnectionString,Restrict);
			}
			catch
			{
				flag=false;
            }
			return flag;
		}
		/// <summary>
		/// to call the stored procedure to identify any of the child object is protected
		/// </summary>
		public bool HAS_PASSWORD_TOANYCHILD(long ObjectCode,string ObjectType)
		{
			bool flag=false;
			int PasswordCount=0;
			try
			{
				IxmeRia.Explorer getPassword=new IxmeRia.Explorer();
				string HasPasswordToAnyChild="SELECT HAS_PASSWORD_TOANYCHILD.HASPASSWORD" +
					" FROM HAS_PASSWORD_TOANYCHILD("+ObjectCode+", '"+Quote(ObjectType)+"')";
				DataTable dtPassword=getPassword.LoadNodes(Database.Connectionstring,HasPasswordToAnyChild);
				if(dtPassword!=null&&dtPassword.Rows.Count>0)
				{
					PasswordCount=Convert.ToInt32(dtPassword.Rows[0][0]);
					if(PasswordCount>0)
					{
						flag=true;
					}
					else
					{
						flag=false;
					}
				}
				else
				{
					flag=false;
				}
			}
			catch
			{
				flag=false;
			}
			return flag;
		}
		/// <summary>
		/// To call the stored procedure to identify any restriction to the child 
		/// </summary>
		public bool HAS_RESTRICTION_TOCHILD(long ObjectCode,string ObjectType)
		{
			bool flag=false;
			int RestrictionCount=0;
			try
			{
				IxmeRia.Explorer getRestriction=new IxmeRia.Explorer();
				string HasPasswordToAnyChild="SELECT HAS_RESTRICTION_TOCHILD.HAS_RESTRICTION" +
					" FROM HAS_RESTRICTION_TOCHILD("+ObjectCode+", '"+Quote(ObjectType)+"')";
				DataTable dtRestriction=getRestriction.LoadNodes(Database.Connectionstring,HasPasswordToAnyChild);
				if(dtRestriction!=null&&dtRestriction.Rows.Count>0)
				{
					RestrictionCount=Convert.ToInt32(dtRestriction.Rows[0][0]);
					if(RestrictionCount>0)
					{
						flag=true;
					}
					else
					{
						flag=false;
					}
				}
				else
				{
					flag=false;
				}
			}
			catch
			{
				flag=false;
			}
			return flag;
		}



	}
}
