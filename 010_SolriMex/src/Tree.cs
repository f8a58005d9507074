/*
 * Fills a WinForms TreeView with the cabinet, drawer, binder and folder hierarchy read through
 * Explorer, and fills a ListView with the files under a chosen object. Each node's Name holds the
 * object code from column 0 and its text holds column 1, and every child load parses that Name
 * back to a long. Drawers, binders, folders and files are coloured by status checks in fixed
 * priority: checked out is blue, password protected green, restricted red, and anything else
 * black. The TreeView SetColorCode styles the control's SelectedNode, so each loader selects a
 * node before styling it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;


namespace SolriMex
{
	public class Tree
	{
		public void LoadTree(TreeView TrTreeName,ImageList imgImageList)
		{
			SolriMex.Explorer objExplorer=new  SolriMex.Explorer();
			//First clear all the nodes

			TrTreeName.Nodes.Clear();
			// Node ImageKey values such as "cabinet.ico" only show an icon if imgImageList
			// contains an image with that key.
			TrTreeName.ImageList = imgImageList;

			//Read all the cabinets
			DataTable dtCabinet= objExplorer.LoadCabinet();

			//Iterate till all rows are read
			for(int RowCount=0;RowCount<dtCabinet.Rows.Count;RowCount++)
			{
				TreeNode newNode= new TreeNode(dtCabinet.Rows[RowCount][1].ToString());
				// The cabinet row at index 5, the sixth row, is shown as the recycle bin with its
				// own icon, and no drawers are loaded under it.
				if(RowCount!=5)
				{
					//Set the name of the Cabinet with object code
					newNode.Name=dtCabinet.Rows[RowCount][0].ToString();
					newNode.ImageKey = "cabinet.ico";
					
					//Add the node to the tree
					TrTreeName.Nodes.Add(newNode);
					
					// Loading is eager and recursive: the whole hierarchy is built at once, with
					// one Explorer query per parent node.
					LoadDrawer(newNode,TrTreeName);
				}
				else
				{
					//Set the name of the Recycle Bin with object code
					newNode.Name=dtCabinet.Rows[RowCount][0].ToString();
					newNode.ImageKey = "recycle.ico";

					//Add the node to the tree
					TrTreeName.Nodes.Add(newNode);
				}
			}

		}

		public void LoadDrawer(TreeNode Cabinet,TreeView trTreeViewControl)
		{
			bool IsSet=false;
			SolriMex.Password objPassword=new SolriMex.Password();
			SolriMex.Explorer objExplorer=new  SolriMex.Explorer();
			SolriMex.UserInbox objUserInbox = new SolriMex.UserInbox();
			DataTable dtDoctype= objExplorer.LoadDrawer(System.Convert.ToInt64(Cabinet.Name));

			for(int RowCount=0;RowCount<dtDoctype.Rows.Count;RowCount++)
			{
				// Reset for each drawer so the previous drawer's status does not carry over.
				IsSet=false;
				TreeNode newNode= new TreeNode(dtDoctype.Rows[RowCount][1].ToString());
				//Set the name of the Drawer with object code
				newNode.Name=dtDoctype.Rows[RowCount][0].ToString();
				newNode.ImageKey = "drawer.ico";
      
				Cabinet.Nodes.Add(newNode);

				// Must run before SetColorCode, which styles SelectedNode rather than newNode.
				// After loading, the selection rests on the last node processed.
				trTreeViewControl.SelectedNode=newNode;

				// The first argument to IsCheckedOut and IsRestriced is the level code used in
				// this file: 1 for drawers, 2 for binders, 3 for folders and -1 for files.
				if(objUserInbox.IsCheckedOut(1,System.Convert.ToInt64(newNode.Name)))
				{
					IsSet=true;
					newNode.ForeColor=Color.Blue;
					SetColorCode(IsSet,trTreeViewControl);
				}
				else if(objPassword.IsPasswordProtected(System.Convert.ToInt64(newNode.Name)))
				{
					IsSet =true;
					newNode.ForeColor=Color.Green;
					// Tag "P" marks password protection. The restricted branch appends "R" to a
					// fresh node's null Tag, giving "R".
					newNode.Tag="P";
					SetColorCode(IsSet,trTreeViewControl);
				}
				else if(objPassword.IsRestriced(1,System.Convert.ToInt64(newNode.Name)))
				{
					IsSet = true;
					newNode.ForeColor=Color.Red;
					newNode.Tag=newNode.Tag +"R";
					SetColorCode(IsSet,trTreeViewControl);
				}

				if(!IsSet)
				{
					newNode.ForeColor=Color.Black;
					SetColorCode(IsSet,trTreeViewControl);
				}

				LoadBinder(newNode,trTreeViewControl);
			}
		}
		
		public void LoadBinder(TreeNode Drawer,TreeView trTreeViewControl)
		{
			bool IsSet=false;
			SolriMex.Explorer objExplorer=new SolriMex.Explorer();
			SolriMex.UserInbox objUserInbox=new SolriMex.UserInbox();
			SolriMex.Password objPassword=new SolriMex.Password();
			DataTable dtDocClass= objExplorer.LoadBinder(System.Convert.ToInt64
				(Drawer.Name));
			for(int RowCount=0;RowCount<dtDocClass.Rows.Count;RowCount++)
			{
				TreeNode newNode= new TreeNode(dtDocClass.Rows[RowCount][1].ToString());
				//Set the name of the Binder with object code
				newNode.Name=dtDocClass.Rows[RowCount][0].ToString ();
				newNode.ImageKey = "binder.ico";
      
				Drawer.Nodes.Add(newNode);

				trTreeViewControl.SelectedNode=newNode;

				if(objUserInbox.IsCheckedOut(2,System.Convert.ToInt64(newNode.Name)))
				{
					IsSet=true;
					newNode.ForeColor=Color.Blue;
					SetColorCode(IsSet,trTreeViewControl);
				}
				else if(objPassword.IsPasswordProtected(System.Convert.ToInt64(newNode.Name)))
				{
					IsSet =true;
					newNode.ForeColor=Color.Green;
					newNode.Tag="P";
					SetColorCode(IsSet,trTreeViewControl);
				}
				else if(objPassword.IsRestriced(2,System.Convert.ToInt64(newNode.Name)))
				{	
					IsSet = true;
					newNode.ForeColor=Color.Red;
					newNode.Tag=newNode.Tag +"R";
					SetColorCode(IsSet,trTreeViewControl);
				}

				if(!IsSet)
				{
					newNode.ForeColor=Color.Black;
					SetColorCode(IsSet,trTreeViewControl);
				}
              
				// Each binder loads its folders, which in turn recurse into sub-folders.
				LoadFolder(newNode,trTreeViewControl);
			}
		}
		public void LoadFolder(TreeNode Binder,TreeView trTreeViewControl)
		{
			bool IsSet=false;
			SolriMex.Explorer objExplorer=new SolriMex.Explorer();
			SolriMex.Password objPassword=new SolriMex.Password();
			SolriMex.UserInbox objUserInbox =new SolriMex.UserInbox();
			DataTable dtNameCategory= objExplorer.LoadFolder(System.Convert.ToInt64(Binder.Name));
			for(int RowCount=0;RowCount<dtNameCategory.Rows.Count;RowCount++)
			{
				TreeNode newNode= new TreeNode(dtNameCategory.Rows[RowCount][1].ToString());
				//Set the name of the Folder with object code
				newNode.Name=dtNameCategory.Rows[RowCount][0].ToString ();
				newNode.ImageKey = "folder.ico";
      
				Binder.Nodes.Add(newNode);

				trTreeViewControl.SelectedNode=newNode;

				if(objUserInbox.IsCheckedOut(3,System.Convert.ToInt64(newNode.Name)))
				{
					IsSet=true;
					newNode.ForeColor=Color.Blue;
					SetColorCode(IsSet,trTreeViewControl);
				}
				else if(objPassword.IsPasswordProtected(System.Convert.ToInt64(newNode.Name)))
				{
					IsSet =true;
					newNode.ForeColor=Color.Green;
					newNode.Tag="P";
					SetColorCode(IsSet,trTreeViewControl);
				}
				else if(objPassword.IsRestriced(3,System.Convert.ToInt64(newNode.Name)))
				{
					IsSet = true;
					newNode.ForeColor=Color.Red;
					newNode.Tag=newNode.Tag +"R";
					SetColorCode(IsSet,trTreeViewControl);
				}

				if(!IsSet)
				{
					newNode.ForeColor=Color.Black;
					SetColorCode(IsSet,trTreeViewControl);
				}


				// HasChild receives the folder's code and its zero-based tree Level, where
				// cabinets are 0 and first-level folders are 3. When it is positive, this folder
				// becomes the parent, so nested folders of any depth are loaded.
				if(objExplorer.HasChild(System.Convert.ToInt64(newNode.Name),newNode.Level) >0)
					LoadFolder(newNode,trTreeViewControl);
			}
		}

		/// <summary>
		/// Appends items to lvDocumentList without clearing it and returns the number of file rows.
		/// If anything throws, it returns 0, but items added before the failure stay in the list.
		/// </summary>
		public int LoadFiles(long ObjectCode,ListView lvDocumentList,string ParentType,string LogInUser)
		{	
			bool IsSet=false;
			SolriMex.Explorer objExplorer=new SolriMex.Explorer();
			SolriMex.Password objPassword=new SolriMex.Password();
			SolriMex.UserInbox objUserInbox=new SolriMex.UserInbox();
			SolriMex.Users objUsers =new SolriMex.Users();

			int Count =0;
			DataTable dtFileDetails =new DataTable();
			try
			{
				dtFileDetails= objExplorer.LoadFiles(ObjectCode,ParentType);
	
				Count =dtFileDetails.Rows.Count;
				for(int i=0; i < dtFileDetails.Rows.Count;i++)
				{
					// The item key is the object code, which is what the Items[code] lookups below
					// rely on; the item shows image index 4.
					lvDocumentList.Items.Add(dtFileDetails.Rows[i][0].ToString(),dtFileDetails.Rows[i][1].ToString(),4);
				
					if(objUserInbox.IsCheckedOutFile(System.Convert.ToInt64(dtFileDetails.Rows[i][0])))
					{
						IsSet=true;
						lvDocumentList.Items[dtFileDetails.Rows[i][0].ToString()].ForeColor=Color.Blue;
						SetColorCode(IsSet,lvDocumentList,dtFileDetails.Rows[i][0].ToString());
					}
					else if(objPassword.IsPasswordProtected(System.Convert.ToInt64(dtFileDetails.Rows[i][0])))
					{
						IsSet =true;
						lvDocumentList.Items[dtFileDetails.Rows[i][0].ToString()].ForeColor=Color.Green;
						SetColorCode(IsSet,lvDocumentList,dtFileDetails.Rows[i][0].ToString());
					}
					else if(objPassword.IsRestriced(-1,System.Convert.ToInt64(dtFileDetails.Rows[i][0])))
					{
						IsSet = true;
						lvDocumentList.Items[dtFileDetails.Rows[i][0].ToString()].ForeColor=Color.Red;
						SetColorCode(IsSet,lvDocumentList,dtFileDetails.Rows[i][0].ToString());
					}
					
					if(!IsSet)
					{
						lvDocumentList.Items[dtFileDetails.Rows[i][0].ToString()].ForeColor=Color.Black;;
						SetColorCode(IsSet,lvDocumentList,dtFileDetails.Rows[i][0].ToString());
					}

				}
			}
			catch
			{
				// Any failure, including one partway through the loop, is reported as a count of
				// 0.
				Count =0;
			}

			return Count;
		}

		public void SetColorCode(bool IsSet, TreeView trTreeViewControl)
		{	
			if (IsSet)
			{
				//Italic and underline
				Font oldFont = trTreeViewControl.Font;
				// Flagged nodes get an italic and underlined copy of the control font, and the
				// rest get the regular style. The colour itself is set separately by the caller.
				Font newFont = new Font(oldFont, FontStyle.Italic | FontStyle .Underline);
				trTreeViewControl.SelectedNode.NodeFont = newFont;
			}
			else
			{				
				Font oldFont = trTreeViewControl.Font;
				Font newFont = new Font(oldFont, FontStyle.Regular );
				trTreeViewControl.SelectedNode.NodeFont = newFont;
			}
		}

		public void SetColorCode(bool IsSet, ListView ListviewControl,string ObjectCode)
		{	
			if (IsSet)
			{
				//Italic and underline
				Font oldFont = ListviewControl.Font;
				Font newFont = new Font(oldFont, FontStyle.Italic | FontStyle .Underline);
				// Finds the item by the key given in Items.Add, so ObjectCode must match that key.
				ListviewControl.Items[ObjectCode].Font = newFont;
			}
			else
			{				
				Font oldFont = ListviewControl.Font;
				Font newFont = new Font(oldFont, FontStyle.Regular );
				ListviewControl.Items[ObjectCode].Font = newFont;
			}
		}

		/// <summary>
		/// Returns Explorer's file table without touching any control, or null when the query
		/// throws.
		/// </summary>
		public DataTable LoadFiles(long ObjectCode,string ParentType,string LogInUser)
		{	
			DataTable dtFileDetails=new System.Data.DataTable();
			try
			{
				bool IsSet=false;
				SolriMex.Explorer objExplorer=new SolriMex.Explorer();
				SolriMex.Password objPassword=new SolriMex.Password();
				SolriMex.UserInbox objUserInbox=new SolriMex.UserInbox();
				SolriMex.Users objUsers =new SolriMex.Users();

				dtFileDetails= objExplorer.LoadFiles(ObjectCode,ParentType);
			}
			catch
			{
				dtFileDetails=null;
			}
			
			return dtFileDetails;
		}
	}
}
