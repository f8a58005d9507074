/*
 * Fills WinForms controls from Explorer queries. LoadTree builds cabinet nodes and descends
 * through drawers and binders to folders, and folders recurse while HasChild reports children;
 * LoadFiles adds a parent's files to a ListView. Each entry is checked, first match winning, for
 * being checked out (blue), password-protected (green) or restricted (red), and matches get an
 * italic underlined font. The tree overload of SetColorCode styles whatever node is selected, so
 * each loader selects its new node just before styling it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace JalleVel
{
    public class Tree
    {

        /// <summary>
        /// Kept per instance and handed to each Explorer, Password, UserInbox and Users object the
        /// loaders create.
        /// </summary>
        private string Connectionstring = "";

        public Tree(string Connectionstring)
        {
            this.Connectionstring = Connectionstring;
        }

        //To Load the Tree
        public void LoadTree(TreeView TrTreeName, ImageList imgImageList)
        {
            // The tree is cleared and the image list attached before nodes are added, so keys such
            // as 'cabinet.ico' must exist in imgImageList. Column 0 becomes the node Name, which
            // LoadDrawer later parses as a long, and column 1 the text.
            Explorer obj = new Explorer(Connectionstring);
            TrTreeName.Nodes.Clear();
            TrTreeName.ImageList = imgImageList;
            DataTable dt = obj.LoadCabinet();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                TreeNode tn = new TreeNode(dt.Rows[i][1].ToString());
                // The row at index 5 gets the recycle icon and loads no children. Every other row
                // loads its drawers at once, so the whole hierarchy is built in one call.
                if (i != 5)
                {
                    tn.Name = dt.Rows[i][0].ToString();
                    tn.ImageKey = "cabinet.ico";
                    TrTreeName.Nodes.Add(tn);

                    LoadDrawer(tn, TrTreeName);
                }
                else
                {
                    tn.Name = dt.Rows[i][0].ToString();
                    tn.ImageKey = "recycle.ico";
                    TrTreeName.Nodes.Add(tn);
                }
            }
        }

        //To Load the Drawers
        public void LoadDrawer(TreeNode Cabinet, TreeView trTreeViewControl)
        {
            Password objPassword = new Password(Connectionstring);
            Explorer objExplorer = new Explorer(Connectionstring);
            UserInbox obj = new UserInbox(Connectionstring);

            DataTable dt = objExplorer.LoadDrawer(Convert.ToInt64(Cabinet.Name));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // This flag is reset for each drawer, so a drawer that passes none of the checks
                // gets black text and a regular font.
                bool IsSelected = false;
                TreeNode tn = new TreeNode(dt.Rows[i][1].ToString());
                tn.Name = dt.Rows[i][0].ToString();
                tn.ImageKey = "drawer.ico";
                Cabinet.Nodes.Add(tn);
                // Selecting the node first is what lets SetColorCode reach it. When loading ends,
                // the selection rests on the last node added.
                trTreeViewControl.SelectedNode = tn;

                // The checks are exclusive and ordered, so a checked-out drawer stays blue even if
                // it is also password-protected. The first argument is 1 here, 2 for binders, 3
                // for folders and -1 for files.
                if (obj.IsCheckedOut(1, Convert.ToInt64(tn.Name)))
                {

                    IsSelected = true;
                    tn.ForeColor = Color.Blue;
                    SetColorCode(IsSelected, trTreeViewControl);
                }
                else if (objPassword.IsPasswordProtected(Convert.ToInt64(tn.Name)))
                {

                    IsSelected = true;
                    tn.ForeColor = Color.Green;
                    // 'P' marks password-protected nodes. In the restricted branch Tag is still
                    // unset, so the concatenation yields just 'R'.
                    tn.Tag = "P";
                    SetColorCode(IsSelected, trTreeViewControl);
                }
                else if (objPassword.IsRestriced(1, Convert.ToInt64(tn.Name)))
                {

                    IsSelected = true;
                    tn.ForeColor = Color.Red;
                    tn.Tag = tn.Tag + "R";
                    SetColorCode(IsSelected, trTreeViewControl);
                }

                if (!IsSelected)
                {
                    tn.ForeColor = Color.Black;
                    SetColorCode(IsSelected, trTreeViewControl);
                }
                LoadBinder(tn, trTreeViewControl);
            }
        }

        //To Load the Binders
        public void LoadBinder(TreeNode Drawer, TreeView trTreeViewControl)
        {

            // Declared outside the loop, unlike in LoadDrawer. Once one binder in this call passes
            // a check, later binders that pass none skip the black, regular-font branch and keep
            // the tree's default appearance.
            bool IsSelected = false;

            Explorer objExplorer = new Explorer(Connectionstring);
            UserInbox obj = new UserInbox(Connectionstring);
            Password objPassword = new Password(Connectionstring);
            DataTable dt = objExplorer.LoadBinder(Convert.ToInt64(Drawer.Name));
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                TreeNode tn = new TreeNode(dt.Rows[i][1].ToString());
                tn.Name = dt.Rows[i][0].ToString();
                tn.ImageKey = "binder.ico";
                Drawer.Nodes.Add(tn);
                trTreeViewControl.SelectedNode = tn;

                if (obj.IsCheckedOut(2, Convert.ToInt64(tn.Name)))
                {

                    IsSelected = true;
                    tn.ForeColor = Color.Blue;
                    SetColorCode(IsSelected, trTreeViewControl);
                }
                else if (objPassword.IsPasswordProtected(Convert.ToInt64(tn.Name)))
                {

                    IsSelected = true;
                    tn.ForeColor = Color.Green;
                    tn.Tag = "P";
                    SetColorCode(IsSelected, trTreeViewControl);
                }
                else if (objPassword.IsRestriced(2, Convert.ToInt64(tn.Name)))
                {

                    IsSelected = true;
                    tn.ForeColor = Color.Red;
                    tn.Tag = tn.Tag + "R";
                    SetColorCode(IsSelected, trTreeViewControl);

                }

                if (!IsSelected)
                {
                    tn.ForeColor = Color.Black;
                    SetColorCode(IsSelected, trTreeViewControl);

                }
                LoadFolder(tn, trTreeViewControl);
            }
        }

        //To Load the Folder
        public void LoadFolder(TreeNode Binder, TreeView trTreeViewControl)
        {
            // Same flag layout as LoadBinder, so the flag is shared across all folders in one
            // call.
            bool IsSelected = false;
            Explorer objExplorer = new Explorer(Connectionstring);
            Password obj = new Password(Connectionstring);
            UserInbox Kobj = new UserInbox(Connectionstring);
            DataTable dt = objExplorer.LoadFolder(Convert.ToInt64(Binder.Name));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                TreeNode tn = new TreeNode(dt.Rows[i][1].ToString());
                tn.Name = dt.Rows[i][0].ToString();
                tn.ImageKey = "folder.ico";
                Binder.Nodes.Add(tn);
                trTreeViewControl.SelectedNode = tn;

                if (Kobj.IsCheckedOut(3, Convert.ToInt64(tn.Name)))
                {

                    IsSelected = true;
                    tn.ForeColor = Color.Blue;
                    SetColorCode(IsSelected, trTreeViewControl);
                }
                else if (obj.IsPasswordProtected(Convert.ToInt64(tn.Name)))
                {

                    IsSelected = true;
                    tn.ForeColor = Color.Green;
                    tn.Tag = "P";
                    SetColorCode(IsSelected, trTreeViewControl);
                }
                else if (obj.IsRestriced(3, Convert.ToInt64(tn.Name)))
                {

                    IsSelected = true;
                    tn.ForeColor = Color.Red;
                    tn.Tag = tn.Tag + "R";
                    SetColorCode(IsSelected, trTreeViewControl);
                }


                if (!IsSelected)
                {

                    tn.ForeColor = Color.Black;
                    SetColorCode(IsSelected, trTreeViewControl);

                }

                // Recurses only when HasChild, given the folder code and its tree Level, returns
                // more than zero, so folders nest as deep as the data does.
                if (objExplorer.HasChild(Convert.ToInt64(tn.Name), tn.Level) > 0)
                    LoadFolder(tn, trTreeViewControl);
            }
        }

        /// <summary>
        /// Adds one item per file row, keyed by column 0, with column 1 as text and image index 4,
        /// and returns the row count. The list is not cleared first. If anything throws, the result
        /// is 0, but items added before the failure stay.
        /// </summary>
        public int LoadFiles(long ObjectCode, ListView lvDocumentList, string ParentType, string LogInUser)
        {
            bool IsSelected = false;
            int i = 0;

            Explorer objExplorer = new Explorer(Connectionstring);
            Password obj = new Password(Connectionstring);
            UserInbox Kobj = new UserInbox(Connectionstring);
            Users Userobj = new Users(Connectionstring);
            DataTable dt = new DataTable();

            try
            {
                dt = objExplorer.LoadFiles(ObjectCode, ParentType);

                i = dt.Rows.Count;

                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    lvDocumentList.Items.Add(dt.Rows[j][0].ToString(), dt.Rows[j][1].ToString(), 4);
                    if (Kobj.IsCheckedOutFile(Convert.ToInt64(dt.Rows[j][0])))
                    {

                        IsSelected = true;
                        // The item is looked up again by the key just added. With duplicate keys
                        // the indexer returns the first item, so a later duplicate row restyles
                        // the earlier item.
                        lvDocumentList.Items[dt.Rows[j][0].ToString()].ForeColor = Color.Blue;
                        SetColorCode(IsSelected, lvDocumentList, dt.Rows[j][0].ToString());
                    }
                    else if (obj.IsPasswordProtected(Convert.ToInt64(dt.Rows[j][0])))
                    {

                        IsSelected = true;
                        lvDocumentList.Items[dt.Rows[j][0].ToString()].ForeColor = Color.Green;
                        SetColorCode(IsSelected, lvDocumentList, dt.Rows[j][0].ToString());
                    }
                    else if (obj.IsRestriced(-1, Convert.ToInt64(dt.Rows[j][0])))
                    {

                        IsSelected = true;
                        lvDocumentList.Items[dt.Rows[j][0].ToString()].ForeColor = Color.Red;
                        SetColorCode(IsSelected, lvDocumentList, dt.Rows[j][0].ToString());
                    }
                    // IsSelected is not reset per row, so after the first flagged file, later
                    // unflagged files are not set to black and regular.
                    if (!IsSelected)
                    {

                        lvDocumentList.Items[dt.Rows[j][0].ToString()].ForeColor = Color.Black;
                        SetColorCode(IsSelected, lvDocumentList, dt.Rows[j][0].ToString());
                    }
                }
            }
            catch
            {
                i = 0;
            }

            return i;
        }
        /// <summary>
        /// to set the font style for the selected node
        /// </summary>
        public void SetColorCode(bool IsSet, TreeView trTreeViewControl)
        {
            // Builds a new Font from the control's font on every call: italic plus underline when
            // set, regular otherwise. SelectedNode must be non-null or the assignment throws.
            if (IsSet)
            {
                Font dfFont = trTreeViewControl.Font;
                Font ftFont = new Font(dfFont, FontStyle.Italic | FontStyle.Underline);
                trTreeViewControl.SelectedNode.NodeFont = ftFont;
            }
            else
            {
                Font dfFont = trTreeViewControl.Font;
                Font ftFont = new Font(dfFont, FontStyle.Regular);
                trTreeViewControl.SelectedNode.NodeFont = ftFont;
            }
        }

        /// <summary>
        /// to set the font style for the files
        /// </summary>
        public void SetColorCode(bool IsSet, ListView ListviewControl, string ObjectCode)
        {

            // ObjectCode is the item key, and an item must already exist under it.
            if (IsSet)
            {
                Font dfFont = ListviewControl.Font;
                Font ftFont = new Font(dfFont, FontStyle.Italic | FontStyle.Underline);
                ListviewControl.Items[ObjectCode].Font = ftFont;
            }
            else
            {
                Font dfFont = ListviewControl.Font;
                Font ftFont = new Font(dfFont, FontStyle.Regular);
                ListviewControl.Items[ObjectCode].Font = ftFont;
            }
        }

        /// <summary>
        /// Runs the same file query as the ListView overload but returns the table itself, or null
        /// when anything throws, so callers have to test for null.
        /// </summary>
        public DataTable LoadFiles(long ObjectCode, string ParentType, string LogInUser)
        {
            DataTable dt = new DataTable();
            try
            {
                Explorer objExplorer = new Explorer(Connectionstring);
                Password obj = new Password(Connectionstring);
                UserInbox Kobj = new UserInbox(Connectionstring);
                Users Userobj = new Users(Connectionstring);

                dt = objExplorer.LoadFiles(ObjectCode, ParentType);
            }
            catch
            {
                dt = null;
            }
            return dt;

        }
    }
}
