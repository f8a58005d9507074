/*
 * Manages per-object passwords stored in OBJECTPASSWORD and restriction levels stored in the FILE,
 * DRAWER, BINDER and FOLDER tables, and colors tree nodes to show both. Each method builds a SQL
 * string and runs it through a new IxmeRia.Explorer against Database.Connectionstring, using
 * LoadNodes for reads and CommonOperation for writes, so no state is kept between calls. The tree
 * methods recurse over TreeNode children and read each node's Name as its numeric object code. A
 * node's Level selects the table: -1 is a file, 1 a drawer, 2 a binder, and 3 or more a folder.
 * Level 0 never counts as restricted.
 */
using System;
using System.Data;
using System.Windows.Forms;
using IxmeRia;
namespace SolriMex
{
   public class Password
    {
       /// <summary>
       /// Returns true when at least one OBJECTPASSWORD row exists for the code. The stored value
       /// itself is never inspected, so a row holding an empty password still counts as protected.
       /// </summary>
       public bool IsPasswordProtected(long ObjectCode)
       {
           System.Data.DataTable dtStoragePassword = new System.Data.DataTable();
           bool bIsPasswordOk = false;
           IxmeRia.Explorer experObj = new IxmeRia.Explorer();
           string strsql = "SELECT \"PASSWORD\" FROM OBJECTPASSWORD WHERE OBJECTCODE = " + ObjectCode;
           dtStoragePassword = experObj.LoadNodes(Database.Connectionstring, strsql);
           if (dtStoragePassword.Rows.Count == 0)
           {
               bIsPasswordOk = false;
           }
           else
           {
               bIsPasswordOk = true;             
           }
           return bIsPasswordOk;
       }
       /// <summary>
       /// Returns the first matching row's password as text. Call it only for codes where
       /// IsPasswordProtected is true, because with no row, indexing Rows[0] throws.
       /// </summary>
       public string GetPassword(long ObjectCode)
       {
           IxmeRia.Explorer expObj = new IxmeRia.Explorer();
           DataTable dtPassword = new DataTable();
           string strsql = "SELECT \"PASSWORD\" FROM OBJECTPASSWORD WHERE OBJECTCODE = " + ObjectCode;
           dtPassword = expObj.LoadNodes(Database.Connectionstring, strsql);
           return dtPassword.Rows[0][0].ToString();          
       }
       /// <summary>
       /// Finds the login name of the user recorded on the object's password row. If several rows
       /// match, only the first name is returned. No match, or any exception from the query, gives
       /// an empty string instead of an error.
       /// </summary>
       public string GetUserName(long ObjectCode)
       {
           string strUserName = "";
           try
           {
               IxmeRia.Explorer expObj = new IxmeRia.Explorer();
               string strsql = "SELECT USERMASTER.USERLOGINNAME FROM USERMASTER WHERE USERMASTER.USERCODE IN (SELECT OBJECTPASSWORD.USERCODE FROM OBJECTPASSWORD WHERE OBJECTPASSWORD.OBJECTCODE =" + ObjectCode + ")";
               DataTable dtGetUserName = new DataTable();
               dtGetUserName = expObj.LoadNodes(Database.Connectionstring, strsql);
               if (dtGetUserName.Rows.Count > 0)
               {
                   strUserName = dtGetUserName.Rows[0][0].ToString();
               }
               else
               {
                   strUserName = "";
               }
           }
           catch
           {
               strUserName = "";
           }
           return strUserName;
       }
       /// <summary>
       /// string.Equals(string) compares ordinally, so the match is case-sensitive. A null
       /// OldPassword throws.
       /// </summary>
       public bool ComparePassword(string OldPassword, string NewPassword)
       {
           bool Ok = false;
           if (OldPassword.Equals(NewPassword))
           {               
               Ok = true;
           }
           else
           {
               Ok = false;              
           }
           return Ok;
       }
       /// <summary>
       /// IsNewPassword chooses between INSERT and UPDATE. The update changes only the row keyed by
       /// both the object code and LogInUser's user code, so another user's row for the same object
       /// is left as it is. Returns CommonOperation's result.
       /// </summary>
       public bool SetUpdatePassword(long ObjectCode, string LogInUser, string PasswordValue, bool IsNewPassword)
       {
           string StrExpress = "";
           Users objUsers = new Users();
           // Doubling each single quote keeps the value inside the quoted SQL literal, so ab'c is
           // written as ab''c. A null password is stored as an empty string.
           string SafePassword = (PasswordValue ?? "").Replace("'", "''");
           if (IsNewPassword)
           {
               StrExpress = "INSERT INTO OBJECTPASSWORD (OBJECTCODE, USERCODE, \"PASSWORD\") VALUES (" + ObjectCode + ", " + objUsers.GetUserCode(LogInUser) + ", '" + SafePassword + "')";
           }
           else
           {
               StrExpress = "UPDATE OBJECTPASSWORD SET \"PASSWORD\" = '" + SafePassword + "' WHERE OBJECTCODE = " + ObjectCode + " AND USERCODE = " + objUsers.GetUserCode(LogInUser);
           }
           IxmeRia.Explorer refExp = new IxmeRia.Explorer();
           return refExp.CommonOperation(Database.Connectionstring, StrExpress);
       }
       /// <summary>
       /// Deletes every password row for the object, whichever user created it.
       /// </summary>
       public bool RemovePassword(long ObjectCode)
       {
           string StrExpress = "DELETE FROM OBJECTPASSWORD WHERE OBJECTCODE = " + ObjectCode;
           IxmeRia.Explorer exp = new IxmeRia.Explorer();
           return exp.CommonOperation(Database.Connectionstring, StrExpress);
       }
       /// <summary>
       /// Depth-first search that returns true at the first node found to be password protected or
       /// holding protected files. It checks the node itself first, then each child. It recurses
       /// only into children for which HasChild reports more than zero.
       /// </summary>
       public bool IsPasswordToChildNodes(TreeNode trTreeNode, int NodeLevel)
       {
           bool b = false;
           Explorer exp = new Explorer();
           RecycleBin rec = new RecycleBin();
           UserInbox UserTask = new UserInbox();
           if (CheckAllObjects(trTreeNode))
           {
               return true;
           }
           foreach (TreeNode trNode in trTreeNode.Nodes)
           {
               if (CheckAllObjects(trNode))
               {
                   return true;
               }
               if (exp.HasChild(System.Convert.ToInt64(trNode.Name), trNode.Level) > 0)
               {
                   if (IsPasswordToChildNodes(trNode, trNode.Level))
                       return true;
               }
           }
           return b;
       }
       /// <summary>
       /// Combines the node's own password check with a scan of the files stored under it.
       /// </summary>
       public bool CheckAllObjects(TreeNode trTreeNode)
       {
           UserInbox UserTask = new UserInbox();
           if (IsPasswordProtected(System.Convert.ToInt64(trTreeNode.Name)))
               return true;
           if (HasLockedFiles(trTreeNode))
               return true;
           return false;
       }
        /// <summary>
        /// Loads the node's files, using the parent type derived from its level, and checks each
        /// file code in the first column for a password. Any exception makes the method return
        /// true, so an error is reported the same way as a locked file.
        /// </summary>
        public bool HasLockedFiles(TreeNode trnode)
        {
            bool result = false;
            try
            {
                Explorer objExplorer = new Explorer();
                DataTable dtFiles = new DataTable();
                UserInbox UserTask = new UserInbox();
                dtFiles = objExplorer.LoadFiles(System.Convert.ToInt64(trnode.Name), objExplorer.GetParentType(trnode.Level));
                // A null table means there are no files, so result stays false.
                if (dtFiles != null)
                {
                    for (int i = 0; i < dtFiles.Rows.Count; i++)
                    {
                        if (IsPasswordProtected(System.Convert.ToInt64(dtFiles.Rows[i][0])))
                        {
                            result = true;
                            return result;
                        }
                    }

                }
            }
            catch
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Walks the root nodes, selects each in turn and colors its descendants. Root nodes
        /// themselves are never recolored, and the last root stays selected afterwards.
        /// </summary>
        public void SetPasswordProtected(TreeView trTreeViewControl)
        {
            TreeNodeCollection nodesCollection;
            nodesCollection = trTreeViewControl.Nodes;
            foreach (TreeNode trTreeNode in nodesCollection)
            {
                trTreeViewControl.SelectedNode = trTreeNode;
                SetColor(trTreeViewControl.SelectedNode.Level, trTreeNode, trTreeViewControl);
            }
        }
        /// <summary>
        /// Recursively paints every password-protected descendant green and calls
        /// SetColorCode(true) once for each such node. Unprotected nodes keep their current color.
        /// As a side effect, the TreeView selection moves to each node it visits.
        /// </summary>
        public void SetColor(int iNodeLevel, TreeNode trTreeNode, TreeView trExplorer)
        {
            Password objPassowrd = new Password();
            foreach (System.Windows.Forms.TreeNode nd in trTreeNode.Nodes)
            {
                trExplorer.SelectedNode = nd;
                if (objPassowrd.IsPasswordProtected(System.Convert.ToInt64(nd.Name)))
                {
                    nd.ForeColor = System.Drawing.Color.Green;
                    Tree objTree = new Tree();
                    objTree.SetColorCode(true, trExplorer);
                }
                SetColor(trExplorer.SelectedNode.Level, nd, trExplorer);
            }
        }
       /// <summary>
       /// The level selects the table, key column and restriction value to write. For example,
       /// level 2 with code 15 updates BINDER where BINDERCODE = 15. Returns CommonOperation's
       /// result.
       /// </summary>
       public bool SetUpdateRestrictionLevel(int NodeLevel,int Restrictionlevel,long ObjectCode)
       {
           string SQLUpdate = null;
           IxmeRia.Explorer exp = new IxmeRia.Explorer();
           if (NodeLevel == -1)
               SQLUpdate = "UPDATE \"FILE\" SET RESTRICTIONLEVEL = " + Restrictionlevel + " WHERE FILECODE = " + ObjectCode;
           else if (NodeLevel == 1)
               SQLUpdate = "UPDATE DRAWER SET RESTRICTIONLEVEL = " + Restrictionlevel + " WHERE DRAWERCODE = " + ObjectCode;
           else  if (NodeLevel == 2)
               SQLUpdate = "UPDATE BINDER SET RESTRICTIONLEVEL = " + Restrictionlevel + " WHERE BINDERCODE = " + ObjectCode;
           else if (NodeLevel >= 3)
               SQLUpdate = "UPDATE FOLDER SET RESTRICTIONLEVEL = " + Restrictionlevel + " WHERE FOLDERCODE = " + ObjectCode;
           return exp.CommonOperation(Database.Connectionstring,SQLUpdate);
       }
       /// <summary>
       /// Returns true only when the object's row exists and its RESTRICTIONLEVEL is greater than
       /// 0. For level 0 it runs no query and returns false.
       /// </summary>
       public bool IsRestriced(int NodeLevel, long ObjectCode)
       {
           bool RestrictionCheck = false;
           if (NodeLevel != 0)
           {
               string SQLSelect = null;
               System.Data.DataTable dtGetRestrictionLevel = new System.Data.DataTable();
               IxmeRia.Explorer exp = new IxmeRia.Explorer();
               if (NodeLevel == -1)
                   SQLSelect = "SELECT RESTRICTIONLEVEL FROM \"FILE\" WHERE FILECODE = " + ObjectCode + " AND RESTRICTIONLEVEL > 0";
               else if (NodeLevel == 1)
                   SQLSelect = "SELECT RESTRICTIONLEVEL FROM DRAWER WHERE DRAWERCODE = " + ObjectCode + " AND RESTRICTIONLEVEL > 0";
               else if (NodeLevel == 2)
                   SQLSelect = "SELECT RESTRICTIONLEVEL FROM BINDER WHERE BINDERCODE = " + ObjectCode + " AND RESTRICTIONLEVEL > 0";
               else if (NodeLevel >= 3)
                   SQLSelect = "SELECT RESTRICTIONLEVEL FROM FOLDER WHERE FOLDERCODE = " + ObjectCode + " AND RESTRICTIONLEVEL > 0";
               // The "> 0" filter in the query does the work here, so any returned row means the
               // object is restricted.
               dtGetRestrictionLevel = exp.LoadNodes(Database.Connectionstring, SQLSelect);
               if (dtGetRestrictionLevel.Rows.Count > 0)
                   RestrictionCheck = true;
               else RestrictionCheck = false;
           }
           else RestrictionCheck = false;
           return RestrictionCheck;
       }
       /// <summary>
       /// Returns the stored restriction level for the object. It returns 0 when the level is 0 or
       /// when no row is found.
       /// </summary>
       public int GetRestrictionLevel(int NodeLevel, long ObjectCode)
       {
           DataTable dtGetRestrictionLevel = new DataTable();
           if (NodeLevel != 0)
           {
               string SQLSelect = null;
               IxmeRia.Explorer exp = new IxmeRia.Explorer();
               if (NodeLevel == -1)
                   SQLSelect = "SELECT RESTRICTIONLEVEL FROM \"FILE\" WHERE FILECODE = " + ObjectCode;
               else if (NodeLevel == 1)
                   SQLSelect = "SELECT RESTRICTIONLEVEL FROM DRAWER WHERE DRAWERCODE = " + ObjectCode;
               else if (NodeLevel == 2)
                   SQLSelect = "SELECT RESTRICTIONLEVEL FROM BINDER WHERE BINDERCODE = " + ObjectCode;
               else if (NodeLevel >= 3)
                   SQLSelect = "SELECT RESTRICTIONLEVEL FROM FOLDER WHERE FOLDERCODE = " + ObjectCode;
               dtGetRestrictionLevel = exp.LoadNodes(Database.Connectionstring, SQLSelect);
           }
           // For level 0 the table was never filled, so it is empty here and the method returns 0.
           if (dtGetRestrictionLevel.Rows.Count == 0)
               return 0;
           return System.Convert.ToInt32(dtGetRestrictionLevel.Rows[0][0]);
       }
       /// <summary>
       /// Recursively recolors all descendants. Red for a restriction takes precedence over green
       /// for a password, and anything else is set back to black. SetColorCode is called with true
       /// or false to match each node. The method recurses only where HasChild is greater than
       /// zero.
       /// </summary>
       public void SetNodeAsRestrict(TreeNode trTreeNode,TreeView trTreeViewControl)
       {
           Tree Treeview = new Tree();
           Explorer exp = new Explorer();
           foreach (TreeNode trNode in trTreeNode.Nodes)
           {
               if (IsRestriced(trNode.Level, System.Convert.ToInt64(trNode.Name)))
               {
                   trNode.ForeColor = System.Drawing.Color.Red;
                   Treeview.SetColorCode(true, trTreeViewControl);
               }
               else
               {
                   if (IsPasswordProtected(System.Convert.ToInt64(trNode.Name)))
                   {
                       trNode.ForeColor = System.Drawing.Color.Green;
                       Treeview.SetColorCode(true, trTreeViewControl);
                   }
                   else
                   {
                       trNode.ForeColor = System.Drawing.Color.Black;
                       Treeview.SetColorCode(false, trTreeViewControl);
                   }
               }
               if (exp.HasChild(System.Convert.ToInt64(trNode.Name), trNode.Level) > 0)
                   SetNodeAsRestrict(trNode, trTreeViewControl);
           }
       }
       /// <summary>
       /// Writes the access level to the node, to the files under it and, through recursion, to
       /// every descendant. In the branch with children, results are ANDed, so a single failed
       /// update makes the overall result false.
       /// </summary>
       public bool Set_Restriction(TreeNode trTreeNode,int iAccessRights)
       {
           bool result = false;
           Explorer exp = new Explorer();
           Password pwd = new Password();
           RecycleBin recObj = new RecycleBin();
           // HasChild decides between the branch that recurses into child nodes and the branch
           // that handles a leaf node.
           if (exp.HasChild(System.Convert.ToInt64(trTreeNode.Name), trTreeNode.Level) > 0)
           {
               result = pwd.SetUpdateRestrictionLevel(trTreeNode.Level, iAccessRights, System.Convert.ToInt64(trTreeNode.Name));
               if (recObj.HasFiles(System.Convert.ToInt64(trTreeNode.Name), exp.GetParentType(trTreeNode.Level)))
                   result = RestrictAllFiles(trTreeNode, iAccessRights) && result;
               foreach (TreeNode Node in trTreeNode.Nodes)
               {
                   if (exp.HasChild(System.Convert.ToInt64(trTreeNode.Name), trTreeNode.Level) > 0)
                   {
                       if (recObj.HasFiles(System.Convert.ToInt64(Node.Name), exp.GetParentType(Node.Level)))
                       {
                           result = RestrictAllFiles(Node, iAccessRights) && result;
                      }
                       result = Set_Restriction(Node, iAccessRights) && result;

                   }
               }
           }
           else
           {
               result = pwd.SetUpdateRestrictionLevel(trTreeNode.Level, iAccessRights, System.Convert.ToInt64(trTreeNode.Name));
               if (recObj.HasFiles(System.Convert.ToInt64(trTreeNode.Name), exp.GetParentType(trTreeNode.Level)))
                   result = RestrictAllFiles(trTreeNode, iAccessRights);
           }
           return result;
       }
       /// <summary>
       /// Writes the level to every file loaded for the node, passing -1 so that
       /// SetUpdateRestrictionLevel targets the FILE table. Only the last update's result is
       /// returned, and a node with no files returns false.
       /// </summary>
       public bool RestrictAllFiles(TreeNode Treenode,int RestrictionLevel)
       {
           bool result = false;
           Explorer exp = new Explorer();
           Password pwd = new Password();
           DataTable dtNode = new DataTable();
           dtNode = exp.LoadFiles(System.Convert.ToInt64(Treenode.Name), exp.GetParentType(Treenode.Level));
           for (int i = 0; i < dtNode.Rows.Count; i++)
           {
               result = pwd.SetUpdateRestrictionLevel(-1, RestrictionLevel, System.Convert.ToInt64(dtNode.Rows[i][0]));
           }
           return result;
       }
       /// <summary>
       /// Checks immediate children only and stops at the first restricted one. A node with no
       /// children returns false.
       /// </summary>
       public bool HasRestrictionToChildNodes(TreeNode trTreeNode, int NodeLevel)
       {
           bool b = false;
           Password pwd = new Password();
           foreach (TreeNode trNode in trTreeNode.Nodes)
           {
               b = pwd.IsRestriced(trNode.Level, System.Convert.ToInt64(trNode.Name));
               if (b) break;
           }
           return b;
       }
       /// <summary>
       /// Resets the restriction level to 0 in all four tables. Because &amp;&amp; short-circuits,
       /// once one Execute returns a negative value the remaining tables are not updated. The
       /// result is true only if every call returns 0 or more.
       /// </summary>
       public bool ReleaseAll()
       {
           bool Result = Sql.Execute("UPDATE \"FILE\" SET RESTRICTIONLEVEL = 0") >= 0 && Sql.Execute("UPDATE DRAWER SET RESTRICTIONLEVEL = 0") >= 0
               && Sql.Execute("UPDATE BINDER SET RESTRICTIONLEVEL = 0") >= 0 && Sql.Execute("UPDATE FOLDER SET RESTRICTIONLEVEL = 0") >= 0;
           return Result;
       }
    }
}
