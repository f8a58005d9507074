/*
 * A modal WinForms dialog that shows the cabinet tree filled by Tree.LoadTree and lets the user
 * pick a node, either as a destination or as the target of a rule. Before showing the form, the
 * caller sets CheckEnum, and also RuleCode and RuleName for rule assignment, plus the static
 * LogInUser. BtnOk_Click checks the selection according to CheckEnum. On success it writes
 * iFileLevel, iFileParentCode and sFileLocation, and in some modes it sets CheckCondition. Cancel
 * clears those outputs. For non-administrators, expanding a node below the top level checks its
 * restriction level and password protection, and selecting a node picks its icon by depth.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriMex
{
    public class TreeExplorer : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        #region declarations

        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.TreeView tv_Explorer;
        private System.Windows.Forms.ImageList ExplorerImageList;
        /// <summary>
        /// Output: the FullPath of the accepted node, with the segments joined by backslashes, for
        /// example "A\B\C" for a node at depth 2.
        /// </summary>
        public string sFileLocation = "";
        /// <summary>
        /// iFileLevel and iFileParentCode are outputs, taken from the accepted node's depth and
        /// from its Name parsed as long. iRuleCode is an input, set through RuleCode, that
        /// AssignRule stores for the chosen node.
        /// </summary>
        public long iFileLevel = 0,iFileParentCode=0, iRuleCode = 0;
        /// <summary>
        /// sRuleName is used only in the action log entries that AssignRule writes.
        /// </summary>
        public string sRuleName = "",sSearchLocation="";
        /// <summary>
        /// Read only by TreeExplorer_FormClosing.
        /// </summary>
        public bool Searching = false;
        /// <summary>
        /// The selected node's FullPath split on backslashes; element 0 is the text of its
        /// top-level node, which BtnOk_Click compares with the cabinet names.
        /// </summary>
        private string[] sName = null;
        /// <summary>
        /// True until TreeExplorer_Load finishes, whether it succeeds or fails; while it is true,
        /// tv_Explorer_BeforeExpand skips its access checks.
        /// </summary>
        private bool bReload = true;
        /// <summary>
        /// Set true only on an accepted selection in modes 2, 4, 5, 6 and 7; modes 1 and 3 never
        /// set it, so it stays false there.
        /// </summary>
        public bool CheckCondition = false;
        private bool Setting = false;
        /// <summary>
        /// Chooses the validation branch in BtnOk_Click. Values 1 to 7 are handled; with any other
        /// value, OK does nothing and the form stays open.
        /// </summary>
        public int CheckEnum = 0;

        #endregion declarations

        public TreeExplorer()
        {
            InitializeComponent();
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Methods

        /// <summary>
        /// Builds the form's layout. AcceptButton binds Enter to BtnOk and CancelButton binds Esc
        /// to BtnCancel. The image list keys named at the end are the ones tv_Explorer_AfterSelect
        /// assigns by depth.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeExplorer));
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.tv_Explorer = new System.Windows.Forms.TreeView();
            this.ExplorerImageList = new System.Windows.Forms.ImageList(this.components);
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.BtnOk);
            this.pnlBottom.Controls.Add(this.BtnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 437);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(272, 48);
            this.pnlBottom.TabIndex = 0;
            // 
            // BtnOk
            // 
            this.BtnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BtnOk.Location = new System.Drawing.Point(74, 12);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(91, 26);
            this.BtnOk.TabIndex = 0;
            this.BtnOk.Text = "Ok";
            this.BtnOk.UseVisualStyleBackColor = false;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BtnCancel.Location = new System.Drawing.Point(171, 12);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(91, 26);
            this.BtnCancel.TabIndex = 1;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = false;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // tv_Explorer
            // 
            this.tv_Explorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_Explorer.HotTracking = true;
            this.tv_Explorer.Location = new System.Drawing.Point(0, 0);
            this.tv_Explorer.Name = "tv_Explorer";
            this.tv_Explorer.Size = new System.Drawing.Size(272, 437);
            this.tv_Explorer.TabIndex = 1;
            this.tv_Explorer.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tv_Explorer_BeforeExpand);
            this.tv_Explorer.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_Explorer_AfterSelect);
            // 
            // ExplorerImageList
            // 
            this.ExplorerImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ExplorerImageList.ImageStream")));
            this.ExplorerImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ExplorerImageList.Images.SetKeyName(0, "cabinet.ico");
            this.ExplorerImageList.Images.SetKeyName(1, "drawer.ico");
            this.ExplorerImageList.Images.SetKeyName(2, "binder.ico");
            this.ExplorerImageList.Images.SetKeyName(3, "folder.ico");
            // 
            // TreeExplorer
            // 
            this.AcceptButton = this.BtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(272, 485);
            this.Controls.Add(this.tv_Explorer);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TreeExplorer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Explorer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TreeExplorer_FormClosing);
            this.Load += new System.EventHandler(this.TreeExplorer_Load);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion methods

        #region Properties

        public string FileLocation
        {
            get
            {
                return sFileLocation;
            }
            set
            {
                sFileLocation = value;
            }
        }

        /// <summary>
        /// Write-only; only AssignRule uses the value.
        /// </summary>
        public long RuleCode
        {
            set
            {
                iRuleCode = value;
            }
        }

        public string RuleName
        {
            set
            {
                sRuleName = value;
            }
        }

        public bool Search
        {
            get
            {
                return Searching;
            }
            set
            {
                Searching = value;
            }
        }

        /// <summary>
        /// Reads and writes the same field as CheckEnum.
        /// </summary>
        public System.Int32 CheckEnumrator
        {
            get
            {
                return CheckEnum;
            }
            set
            {
                CheckEnum = value;
            }
        }

        public long FileLevel
        {
            get
            {
                return iFileLevel;
            }
            set
            {
                iFileLevel = value;
            }
        }

        public long FileParentCode
        {
            get
            {
                return iFileParentCode;
            }
            set
            {
                iFileParentCode = value;
            }
        }
        #endregion properties

        #region Events

        /// <summary>
        /// Each mode has its own if block, and CheckEnum does not change here, so at most one block
        /// runs. In most modes a failure shows a message and closes the form with the outputs
        /// untouched. Modes 3 and 4 keep the form open instead, so the user can pick again.
        /// </summary>
        private void BtnOk_Click(object sender, System.EventArgs e)
        {
            // Modes 2, 6 and 7 accept only nodes under Main Cabinet or Personal Cabinet.
            if (CheckEnum == 6 || CheckEnum == 7 || CheckEnum == 2)
            {
                    if (tv_Explorer.SelectedNode == null)
                    {
                        MessageBox.Show("Can not move selected file/s to the cabinet you selected. \nAllowed cabinet are Personal Cabinet & Main Cabinet.", "Future Filing", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        Close();
                    }
                    else
                    {
                        // FullPath uses the TreeView's default backslash separator, so "Personal
                        // Cabinet\A\B" splits into three parts and sName[0] is "Personal Cabinet".
                        sName = (tv_Explorer.SelectedNode.FullPath).Split('\\');
                        if (!(tv_Explorer.SelectedNode != null && ((sName[0] == "Main Cabinet" || sName[0] == "Personal Cabinet"))))
                        {
                            MessageBox.Show("Can not move selected file/s to the cabinet you selected. \nAllowed cabinet are Personal Cabinet & Main Cabinet.", "Future Filing", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            Close();
                        }
                        else
                        {
                            // A top-level node is accepted only for Personal Cabinet. The Main
                            // Cabinet root is refused, while any deeper node in either cabinet is
                            // accepted.
                            if (tv_Explorer.SelectedNode.Level == 0)
                            {
                                if (sName[0] == "Personal Cabinet")
                                {
                                    iFileLevel = tv_Explorer.SelectedNode.Level;
                                    // Node names must hold the numeric object code;
                                    // Convert.ToInt64 throws FormatException for any other text.
                                    iFileParentCode = Convert.ToInt64(tv_Explorer.SelectedNode.Name);
                                    sFileLocation = tv_Explorer.SelectedNode.FullPath;
                                    CheckCondition = true;
                                    Close();
                                }
                                else
                                {
                                    MessageBox.Show("Can not move selected file/s directly into the Main Cabinet.", "Future Filing", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    Close();
                                }
                            }
                            else
                            {
                                iFileLevel = tv_Explorer.SelectedNode.Level;
                                iFileParentCode = Convert.ToInt64(tv_Explorer.SelectedNode.Name);
                                sFileLocation = tv_Explorer.SelectedNode.FullPath;
                                CheckCondition=true;
                                Close();
                            }
                       }
                    }
            }
            // Mode 5 accepts any node under Main Cabinet, including its root.
            if (CheckEnum == 5)
            {
                    if (tv_Explorer.SelectedNode == null)
                    {
                        MessageBox.Show("Can not move selected file/s to the cabinet you selected. \nAllowed cabinet are Personal Cabinet & Main Cabinet.", "Future Filing", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        Close();
                    }
                    else
                    {
                        sName = (tv_Explorer.SelectedNode.FullPath).Split('\\');
                        if (!(tv_Explorer.SelectedNode != null && sName[0] == "Main Cabinet"))
                        {
                            MessageBox.Show("Can not move selected file/s to the cabinet you selected. \nAllowed cabinet are Main Cabinet.", "Future Filing", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            Close();
                        }
                        else
                        {
                            iFileLevel = tv_Explorer.SelectedNode.Level;
                            iFileParentCode = Convert.ToInt64(tv_Explorer.SelectedNode.Name);
                            sFileLocation = tv_Explorer.SelectedNode.FullPath;
                            CheckCondition=true;
                            Close();
                        }
                    }
            }
            // Top-level nodes are refused and the form stays open. Any deeper node goes to
            // AssignRule, which closes the form itself on success.
            if (CheckEnum == 3) //Assign Rule
            {
                if (tv_Explorer.SelectedNode == null)
                {
                    MessageBox.Show("No selection made for assigning rule.", "Future Filing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (tv_Explorer.SelectedNode.Level==0)
                {
                    MessageBox.Show("Can not assign rule at " + tv_Explorer.SelectedNode.Text + ".", "Future Filing", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (tv_Explorer.SelectedNode.Level > 0)
                {
                    AssignRule();
                }
                else
                {
                    iFileLevel = tv_Explorer.SelectedNode.Level;
                    iFileParentCode = Convert.ToInt64(tv_Explorer.SelectedNode.Name);
                    sFileLocation = tv_Explorer.SelectedNode.FullPath;
                    Close();
                }
            }
            // Mode 1 accepts any node, top level included, and leaves CheckCondition unchanged.
            if (CheckEnum == 1) //Explorer modal form
            {
                if (tv_Explorer.SelectedNode == null)
                {
                    MessageBox.Show("Can not move selected file/s to the cabinet you selected. \nAllowed cabinet are Personal Cabinet & Main Cabinet.", "Future Filing", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    Close();
                }
                else
                {
                    iFileLevel = tv_Explorer.SelectedNode.Level;
                    iFileParentCode = Convert.ToInt64(tv_Explorer.SelectedNode.Name);
                    sFileLocation = tv_Explorer.SelectedNode.FullPath;
                    Close();
                }

            }
            // Mode 4 accepts only nodes below the Template Cabinet root. Its errors only show a
            // message, so the form stays open for another choice.
            if (CheckEnum == 4)
            {
                if (tv_Explorer.SelectedNode == null)
                {
                    MessageBox.Show("Can not move selected file/s to the cabinet you selected. \nAllowed cabinet is Template Cabinet.", "Future Filing", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    sName = (tv_Explorer.SelectedNode.FullPath).Split('\\');
                    if (!(tv_Explorer.SelectedNode != null && sName[0] == "Template Cabinet"))
                    {
                        MessageBox.Show("Can not move selected file/s to the cabinet you selected. \nAllowed cabinet is Template Cabinet.", "Future Filing", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        if (tv_Explorer.SelectedNode.Level == 0)
                        {
                            MessageBox.Show("Can not move selected file/s directly into the Main Cabinet.", "Future Filing", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        else
                        {
                            iFileLevel = tv_Explorer.SelectedNode.Level;
                            iFileParentCode = Convert.ToInt64(tv_Explorer.SelectedNode.Name);
                            sFileLocation = tv_Explorer.SelectedNode.FullPath;
                            CheckCondition = true;
                            Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sorts the selected node into one of three cases: it has a rule itself, RuleAssignedTo
        /// reports a related code, or GetChildPath finds a child path. A rule on the node or on a
        /// child can be replaced after the user confirms, which takes the update path through
        /// bMoveRule. A related code that itself has a rule blocks the assignment. Otherwise
        /// iRuleCode is inserted for the node. Each early exit resets the node's BackColor to
        /// white.
        /// </summary>
        public void AssignRule()
        {
            Rule clsRule = new Rule();
            Explorer clsExplorer = new Explorer();
            long RuleAssigned = 0;
            bool bMoveRule = false;
            bool bRule = false;
            string path = "";

            //check for rule exist
            if (clsRule.CheckRuleForObject(Convert.ToInt64(tv_Explorer.SelectedNode.Name)))
            {
                if (MessageBox.Show("Rule is already assigned.\nDo you want to remove present Rule and assign new rule? ", "Future Filing", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    // Rule.ruleto is static state on Rule; each branch clears it or sets it here,
                    // before the insert or update runs.
                    Rule.ruleto = "";
                    bMoveRule = true;
                    bRule = true;
                }
                else
                {
                    tv_Explorer.SelectedNode.BackColor = Color.White;
                    return;
                }
            }
            else
            {
                //check for parent exist with rule
                RuleAssigned = clsRule.RuleAssignedTo(System.Convert.ToInt64(tv_Explorer.SelectedNode.Name), clsExplorer.GetParentType(tv_Explorer.SelectedNode.Level));
                if (RuleAssigned != 0)
                {
                    if (clsRule.CheckRuleForObject(RuleAssigned) == true)
                    {
                        MessageBox.Show("A Rule is already assigned to one of the parent structure.\nSorry, you cannot assign new rule.", "Future Filing", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tv_Explorer.SelectedNode.BackColor = Color.White;
                        return;
                    }
                    //assign rule to present structure
                    Rule.ruleto = "";
                    bRule = true;
                    path = "";
                }
                else
                {
                    // check for child exist with rule
                    string sPath = clsRule.GetChildPath(tv_Explorer.SelectedNode.FullPath);
                    if (sPath != "")
                    {
                        if (MessageBox.Show("A Rule is already assigned to one of the child structure.\nDo you want to remove present Rule and assign new rule?", "Future Filing", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            path = sPath;
                            Rule.ruleto = (Rule.RuleTo.RuleToStructure).ToString();
                            bMoveRule = true;
                            bRule = true;
                        }
                        else
                        {
                            tv_Explorer.SelectedNode.BackColor = Color.White;
                            return;
                        }
                    }
                    else
                    {
                        // assign rule to present structure
                        Rule.ruleto = "";
                        bRule = true;
                        path = "";
                    }
                }
            }
            

            ActionLog clsActionLog = new ActionLog();
            Users clsUser = new Users();
            GeneralUtility clsGeneralUtility = new GeneralUtility();

            // bMoveRule is true only when the user agreed to replace an existing rule, whether on
            // the node or on a child.
            if (!bMoveRule)
            {
                //assign rule to present structure
                if (clsRule.InsertRuleValue(iRuleCode,System.Convert.ToInt64(tv_Explorer.SelectedNode.Name),tv_Explorer.SelectedNode.FullPath))
                {
                    if(Rule.ruleto==(Rule.RuleTo.RuleToStructure).ToString())
                    {
                            clsRule.RemoveRule(tv_Explorer.SelectedNode.FullPath);
                    }
                    MessageBox.Show("Rule is assigned successfully","Future filing", MessageBoxButtons.OK,MessageBoxIcon.Information);
                    // Each success writes two action log entries, one with the node path and one
                    // without, both for the user code looked up from the static LogInUser.
                    clsActionLog.AddActionLog(0, clsUser.GetUserCode(LogInUser), clsGeneralUtility.GetDateTimeAsString(), "ASSIGN RULE : ", sRuleName, tv_Explorer.SelectedNode.FullPath, "");
                    clsActionLog.AddActionLog(0, clsUser.GetUserCode(LogInUser), clsGeneralUtility.GetDateTimeAsString(), "GENERATE RULE : ", sRuleName, "", "");
                    Close();
                }
            }
            else
            {
                // An empty path means the node's own rule is replaced. Otherwise the child path is
                // passed together with the node's code and full path.
                if (path == "")
                {
                    clsRule.UpdateRuleValue(iRuleCode, tv_Explorer.SelectedNode.FullPath);

                    MessageBox.Show("Rule is assigned successfully", "Future filing", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    clsActionLog.AddActionLog(0, clsUser.GetUserCode(LogInUser), clsGeneralUtility.GetDateTimeAsString(), "ASSIGN RULE : ", sRuleName, tv_Explorer.SelectedNode.FullPath, "");
                    clsActionLog.AddActionLog(0, clsUser.GetUserCode(LogInUser), clsGeneralUtility.GetDateTimeAsString(), "GENERATE RULE : ", sRuleName, "", "");
                    Close();
                }
                else
                {
                    //for present structure with child
                    clsRule.UpdateRuleValue(iRuleCode, System.Convert.ToInt64(tv_Explorer.SelectedNode.Name), tv_Explorer.SelectedNode.FullPath, path);

                    MessageBox.Show("Rule is assigned successfully", "Future filing", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    clsActionLog.AddActionLog(0, clsUser.GetUserCode(LogInUser), clsGeneralUtility.GetDateTimeAsString(), "ASSIGN RULE : ", sRuleName, tv_Explorer.SelectedNode.FullPath, "");
                    clsActionLog.AddActionLog(0, clsUser.GetUserCode(LogInUser), clsGeneralUtility.GetDateTimeAsString(), "GENERATE RULE : ", sRuleName, "", "");
                    Close();
                }
            }
        }
        

        /// <summary>
        /// Clears the outputs so the caller reads "" and zeros; because the button's DialogResult
        /// is Cancel, a modal ShowDialog also returns Cancel.
        /// </summary>
        private void BtnCancel_Click(object sender, System.EventArgs e)
        {
            sFileLocation = "";
            iFileLevel = 0;
            iFileParentCode = 0;
            Close();
        }

        /// <summary>
        /// Static, so one value is shared by every instance. The access checks, the rule logging
        /// and the comparison with "ADMINISTRATOR" all read it, so it needs its value before the
        /// form opens.
        /// </summary>
        public static string LogInUser = "";
        /// <summary>
        /// The cursor is restored and bReload is cleared on both success and failure, so a failed
        /// load still leaves the access checks active and shows the exception text.
        /// </summary>
        private void TreeExplorer_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Tree clsTree = new Tree();
                clsTree.LoadTree(tv_Explorer, ExplorerImageList);

                // Clears any selection left after LoadTree and collapses every node, so the dialog
                // opens with nothing selected.
                tv_Explorer.SelectedNode = null;
                tv_Explorer.CollapseAll();
                bReload = false;
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                bReload = false;
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "Future Filing", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Picks the selected-image key by depth: 0 gives cabinet.ico (recycle.ico for a node named
        /// "6"), 1 gives drawer.ico, 2 gives binder.ico, and 3 or deeper gives folder.ico; a node
        /// at depth 4, for example, shows folder.ico.
        /// </summary>
        private void tv_Explorer_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (tv_Explorer.SelectedNode.Level == 0)
            {
                if (tv_Explorer.SelectedNode.Name != "6")
                    tv_Explorer.SelectedNode.SelectedImageKey = "cabinet.ico";
                else
                    tv_Explorer.SelectedNode.SelectedImageKey = "recycle.ico";
            }
            else
            {
                if (tv_Explorer.SelectedNode.Level == 1)
                {
                    tv_Explorer.SelectedNode.SelectedImageKey = "drawer.ico";
                } 
                else
                {
                    if (tv_Explorer.SelectedNode.Level == 2)
                        tv_Explorer.SelectedNode.SelectedImageKey = "binder.ico";
                    else
                    {
                        if (tv_Explorer.SelectedNode.Level >= 3)
                            tv_Explorer.SelectedNode.SelectedImageKey = "folder.ico";
                    }
                }
            }
        }

        private void TreeExplorer_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (Searching)
            {
                return;
            }
        }

        /// <summary>
        /// Runs before each expansion. A user named ADMINISTRATOR or in the ADMINISTRATOR group
        /// skips every check, as do top-level nodes and any expansion while bReload is true.
        /// Otherwise the restriction level is tested first and the password second, and setting
        /// e.Cancel keeps the node closed.
        /// </summary>
        private void tv_Explorer_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            //check for admin
            Password clsPassword;
            CheckToAccess clsCheckToAccess;
            Users clsUser = new Users();
            Explorer clsExplorer = new Explorer();
            // The && short-circuits, so the group lookup runs only for users not literally named
            // ADMINISTRATOR.
            if(LogInUser!="ADMINISTRATOR"&&clsUser.GetUserGroup(clsUser.GetUserCode(LogInUser))!="ADMINISTRATOR")
            {
                // check for password protection and restriction level
                int level = e.Node.Level;
                    if(level>0&&!bReload)
                    {
                        clsCheckToAccess = new CheckToAccess();
                        clsPassword = new Password();
                            // IsRestriced receives the depth and the node code;
                            // GetRestrictionLevel then returns the level that Explorer.CanAccess
                            // tests for LogInUser.
                            if(clsPassword.IsRestriced(e.Node.Level,System.Convert.ToInt64(e.Node.Name)))
                            {
                                Rights clsRights = new Rights();
                                int iAccess = clsPassword.GetRestrictionLevel(e.Node.Level, System.Convert.ToInt64(e.Node.Name));
                                if (!clsExplorer.CanAccess(iAccess, LogInUser))
                                {
                                    GeneralUtility clsGenUtility = new GeneralUtility();
                                    // The message shows both the node's level and the user's
                                    // level, each converted through GetAccessValue.
                                    MessageBox.Show("Sorry, You Do Not Have Rights To Access Same Level. Please Contact Administrator To have a Right for that. \n The Restriction Level for the "+e.Node.Text+" has been set as "+clsGenUtility.GetAccessValue(iAccess)+" and your Restriction Level is "+clsGenUtility.GetAccessValue(clsUser.GetUserAccessLevel(LogInUser))+".", "Future Filing", MessageBoxButtons.OK);
                                    e.Cancel = true;
                                    return;
                                }
                            }
                            // Password protection is checked by node code alone, and only after
                            // the restriction test has passed.
                            if(clsPassword.IsPasswordProtected(System.Convert.ToInt64(e.Node.Name)))
                            {
                                clsCheckToAccess.SetNode=e.Node.Level;
                                clsCheckToAccess.SetObjectCode=System.Convert.ToInt64(e.Node.Name);
                                // Selecting the node and greying it marks which item the password
                                // prompt is for; it goes back to white once the prompt closes.
                                tv_Explorer.SelectedNode=e.Node;
                                tv_Explorer.SelectedNode.BackColor=Color.LightGray;
                                // ShowDialog blocks until the prompt closes. IsSuccess is read
                                // before the dialog is disposed, and a false result cancels the
                                // expansion.
                                clsCheckToAccess.ShowDialog();
                                if (!clsCheckToAccess.IsSuccess)
                                {
                                    e.Cancel = true;
                                }
                                tv_Explorer.SelectedNode.BackColor=Color.White;
                                clsCheckToAccess.Dispose();
                            }
                    }
            }
        }
        #endregion events
    }
}
