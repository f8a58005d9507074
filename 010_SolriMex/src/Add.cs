/*
 * Drives one dialog that adds or renames a drawer, binder, folder or file node, with the mode
 * chosen by the level and edit flag set through the properties before the form loads. Add_Load
 * reads that state to retitle and resize the form and, for adds at a level with custom fields,
 * builds one label plus a TextBox or DateTimePicker per custom-field row inside grpCustomField.
 * btnOk_Click then checks for a duplicate name, runs CheckBlank to validate those controls,
 * creates or renames the node through Explorer, and calls Insert to store the custom values. The
 * caller reads NodeName and GetExtention after the form closes, while the two KeyPress handlers
 * reject characters that IsValidWithoutDot refuses as they are typed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using IxmeRia;

namespace SolriMex
{
    public partial class Add : Form
    {
        /// <summary>
        /// Static, so it is shared by every Add instance; the Ok handler passes it as the acting
        /// user to AddDrawer, AddBinder, AddFolder and Rename and resolves it to a user code for
        /// AddFiles, so it has to be set before Ok is pressed.
        /// </summary>
        static public string LogInUser = "";
        /// <summary>
        /// Running y position inside grpCustomField for the next custom-field row; Add_Load resets
        /// it to 16 at the first row and advances it by the control height plus 10 per row.
        /// </summary>
        int iNewTop = 0;
        /// <summary>
        /// x position of each custom-field input control, leaving room on the left for its label
        /// placed at iLblLeft.
        /// </summary>
        int iLeft1 = 133;
        int iLblLeft = 6;
        /// <summary>
        /// Selects the dialog's mode: -1 is a file, 0 a drawer, 1 a binder and 2 or more a folder;
        /// Add_Load and btnOk_Click both branch on it.
        /// </summary>
        int iAddLevel = 0;
        int iDtPicker = 1; //counts number of datetimepickers added
        int iTextCounter = 1; //counts number of textboxes added
        /// <summary>
        /// When true, Add_Load builds the custom-field controls and btnOk_Click runs CheckBlank and
        /// Insert, so it must be set through CountCustomFields before the form loads.
        /// </summary>
        bool _bCustomFields = false;
        /// <summary>
        /// Passed to IsExist, AddDrawer, AddBinder, AddFolder, AddFiles and GetCode as the code set
        /// by SetCode; renames pass iFlcode instead.
        /// </summary>
        long iCode = 0;
        long iFlcode = 0;
        /// <summary>
        /// Edit flag from IsDirty: false means add and true means rename, except at level -1, where
        /// Load always shows the rename layout and Ok adds the file when this is false.
        /// </summary>
        bool bEdit = false;
        bool bSuccess = false;
        bool bAllowedChar = true;
        String sPath = "";         //In case of Add Files, stores selected node's path
        /// <summary>
        /// Holds the old name on entry for renames and the resulting name after Ok; Cancel and
        /// failed duplicate checks clear it, so an empty value tells the caller nothing was added
        /// or renamed.
        /// </summary>
        String sAddNode = "";
        /// <summary>
        /// Table name handed to GetCode inside Insert; btnOk_Click sets it to DRAWER, BINDER or
        /// FOLDER just before calling Insert.
        /// </summary>
        String sTableName = "";
        String sEditedName = "";
        //absolute path selected for which Rule will be applied - used only for Add Files
        string _FilecreationDate = "";
        string _ParentType = ""; //contains the type of the parent where this file will add - used for inheriting rules
        Label lblTemp = new Label(); //For Adding Custom Labels dynamically
        /// <summary>
        /// Besides holding the latest created TextBox, txtTemp serves as a type sample: CheckBlank
        /// and Insert compare each control's GetType() with txtTemp.GetType(), and dtTemp plays the
        /// same role for date pickers.
        /// </summary>
        TextBox txtTemp = new TextBox(); //For Adding Custom Fields dynamically
        DateTimePicker dtTemp = new DateTimePicker(); //For Adding Custom Date Fields dynamically
        /// <summary>
        /// File extension taken from the old name in btnOk_Click and re-appended to the typed new
        /// name, because the new-name box asks for the name without extension.
        /// </summary>
        String sExtention = "";
        bool _IspersonalTo = false;
        /// <summary>
        /// InitializeComponent only builds the designer controls; the mode properties are read
        /// later in Add_Load, so they can be set after construction as long as it is before the
        /// form is shown.
        /// </summary>
        public Add()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Initial text of the new-name box in rename layouts; Load selects it so the first
        /// keystroke replaces it.
        /// </summary>
        public string EditedName
        {
            set { sEditedName = value; }
        }

        /// <summary>
        /// Set the level of in which level object will add
        /// </summary>
        public int AssignLevel
        {
            set { iAddLevel = value; }
        }

        /// <summary>
        /// gets or sets the name of the node added or edited by the user
        /// </summary>
        public string NodeName
        {
            get { return sAddNode; }
            set { sAddNode = value; }
        }

        /// <summary>
        /// Is set to true if user want to edit
        /// </summary>
        public bool IsDirty
        {
            // Must be set before the form loads, since Add_Load picks the add or rename layout
            // from it, and it stays in force when Ok picks the action.
            set { bEdit = value; }
        }

        /// <summary>
        /// Assign drawer, binder or folder code
        /// which user wnat to edit
        /// </summary>
        public long SetCode
        {
            set { iCode = value; }
        }


        /// <summary>
        /// Assign File code of the file which user wants to rename
        /// </summary>
        public long SetFileCode
        {
            set { iFlcode = value; }
        }

        /// <summary>
        /// assign the path of the file to which rules will be applied
        /// </summary>
        public string SetPath
        {
            // sPath is the custom-field lookup key in Add_Load and Insert and the old path given
            // to UpdatePath on rename; tempDir in btnOk_Click is derived from it.
            set { sPath = value; }
        }

        /// <summary>

        /// To check whether the level given has any custom fields or not

        /// When user is adding a drawer to the database and has not provided value for cust field then asks to provide

        /// </summary>

        public bool CountCustomFields
        {
            get { return _bCustomFields; }
            set { _bCustomFields = value; }
        }

        /// <summary>
        /// File Creation Date has to be inserted for the tree_file
        /// </summary>
        public string FileCreationDate
        {
            // Passed unchanged to AddFiles when a file is added at level -1.
            set { _FilecreationDate = value; }
        }

        /// <summary>
        /// Gets the Parent Type of the when it is to be inserted
        /// Indicates from where on which node file is inserted
        /// </summary>
        public string ParentType
        {
            // Passed to AddFiles as the parent type of the new file.
            set { _ParentType = value; }
        }

        /// <summary>
        /// Set IsPersonal To
        /// </summary>
        public bool IsPersonal
        {
            // Passed to AddFiles as its last argument when a file is added.
            set { _IspersonalTo = value; }
        }

        /// <summary>
        /// Get a value of an extention of the file.
        /// Which will be added in the treeview
        /// If i am adding a file it can be .txt .doc or what ever
        /// But if i am editing a file then it will be file extention
        /// whether i have changed the file name or not.
        /// </summary>
        public string GetExtention
        {
            // Meaningful after Ok in file mode: it is the old name's extension, with the leading
            // dot as Path.GetExtension returns it, or empty when the old name has none.
            get { return sExtention; }
        }

        /// <summary>
        /// On loading of the form
        /// Make required changes depending upon whether user wants to Add/Rename
        /// </summary>
        private void Add_Load(object sender, EventArgs e)
        {
            // Change the alignment of the form
            if (iAddLevel == -1)
            {
                // The later Height = 195 replaces this height, so the file rename layout ends 195
                // high with both buttons at y 124 under the second text box.
                this.Width = 339;
                this.Height = 137;
                grpCustomField.Visible = false;

                this.Text = "Rename File";
                lblEnterName.Text = "Old File Name";
                lblNewName.Text = "Enter New File Name Without Extention";
                lblNewName.Visible = true;
                txtNewName.Visible = true;
                this.Height = 195;
                btnOk.Top = 124;
                btnCancel.Top = 124;
                // The old name is shown read-only; only txtNewName is editable, and btnOk_Click
                // appends the old extension to what is typed there.
                txtAdd.Enabled = false;
                txtAdd.Text = sAddNode;
                txtNewName.Text = sEditedName;
                txtNewName.SelectAll();
                txtNewName.Focus();
            }
            else
            {
                // Only the title and label texts depend on the level here; the layout below
                // depends on bEdit and the custom-field flag. A negative level other than -1
                // matches none of these branches and keeps the designer texts.
                if (iAddLevel == 0)
                {
                    //if level is drawer level
                    if (!bEdit)
                    {
                        this.Text = "Add Drawer";
                        lblEnterName.Text = "Enter Drawer Name";
                    }
                    else
                    {
                        this.Text = "Rename Drawer";
                        lblEnterName.Text = "Old Drawer Name";
                        lblNewName.Text = "Enter New Drawer Name";
                    }
                }
                else if (iAddLevel == 1)
                {
                    //if level is binder level
                    if (!bEdit)
                    {
                        this.Text = "Add Binder";
                        lblEnterName.Text = "Enter Binder Name";
                    }
                    else
                    {
                        this.Text = "Rename Binder";
                        lblEnterName.Text = "Old Binder Name";
                        lblNewName.Text = "Enter New Binder Name";
                    }
                }
                else if (iAddLevel >= 2)
                {
                    //if level is folder level
                    if (!bEdit)
                    {
                        this.Text = "Add Folder";
                        lblEnterName.Text = "Enter Folder Name";
                    }
                    else
                    {
                        this.Text = "Rename Folder";
                        lblEnterName.Text = "Old Folder Name";
                        lblNewName.Text = "Enter New Folder Name";
                    }
                }

                // Add layout: the new-name row is hidden and the buttons move up to y 69, directly
                // under txtAdd.
                if (!bEdit)
                {
                    lblNewName.Visible = false;
                    txtNewName.Visible = false;
                    btnOk.Top = 69;
                    btnCancel.Top = 69;
                    txtAdd.Enabled = true;

                    // Without custom fields the form shrinks to 339 by 137, which leaves the
                    // hidden group box outside the visible area.
                    if (_bCustomFields == false)  //This level has no Custom fields
                    {
                        this.Width = 339;
                        this.Height = 137;
                        grpCustomField.Visible = false;
                    }
                    else    //This level has Custom Fields
                    {
                        CustomField obj_CustomField = new CustomField();
                        Explorer objGetParentType = new Explorer();
                        // Custom fields are looked up by the parent type of the level being added
                        // (iAddLevel + 1) and sPath; the loop reads column 1 of each row as the
                        // field caption and column 2 as its kind.
                        DataTable dbCustTab = obj_CustomField.CustomFields(objGetParentType.GetParentType(iAddLevel + 1), sPath);

                        //Dynamically add the textboxes related for Custom Fields.
                        grpCustomField.Visible = true;
                        // Worked layout, if each control keeps a height of 21: three rows get tops
                        // 16, 47 and 78, iNewTop ends at 109 and the group height becomes 109 + 21
                        // - 20 = 110.
                        for (int count = 0; count < dbCustTab.Rows.Count; count++)
                        {

                            // Inside the loop, so the first row always starts at y 16 inside the
                            // group box whatever iNewTop held before.
                            if (count == 0) iNewTop = 16;

                            // Any kind other than Date gets a TextBox; Date rows get a
                            // DateTimePicker in the else branch.
                            if (dbCustTab.Rows[count][2].ToString() != "Date")
                            {
                                lblTemp = new Label();
                                lblTemp.Left = iLblLeft;
                                // Offset by 3 so the label text lines up with the text inside the
                                // input control beside it.
                                lblTemp.Top = iNewTop + 3;

                                lblTemp.Text = dbCustTab.Rows[count][1].ToString();
                                txtTemp = new TextBox();

                                //check whether the custom field is option or not
                                if (dbCustTab.Rows[count][2].ToString() == "Optional")
                                {
                                    // The first letter of the name encodes the kind: O for
                                    // Optional, N for Numeric, C for Characters. CheckBlank and
                                    // Insert read only that letter through StartsWith, so a kind
                                    // other than these three leaves the name unset here and the
                                    // box is then treated as compulsory with no type check.
                                    txtTemp.Name = "O" + txtTemp + iTextCounter.ToString();
                                }
                                else if (dbCustTab.Rows[count][2].ToString() == "Numeric")
                                {
                                    txtTemp.Name = "N" + txtTemp + iTextCounter.ToString();
                                }
                                else if (dbCustTab.Rows[count][2].ToString() == "Characters")
                                {
                                    txtTemp.Name = "C" + txtTemp + iTextCounter.ToString();
                                }
                                // The caption is kept in Tag as well as in the label, so the
                                // control itself carries it when the whole group box is passed to
                                // AddCustomValues.
                                txtTemp.Tag = dbCustTab.Rows[count][1].ToString();
                                txtTemp.Width = 200;
                                txtTemp.Height = 21;
                                txtTemp.Left = iLeft1;
                                txtTemp.Top = iNewTop;
                                iTextCounter++;
                                iNewTop = iNewTop + txtTemp.Height + 10;
                                // Recomputed per row so the group fits the last row: the height is
                                // that row's top plus twice the control height minus 10, which
                                // leaves 11 pixels below a 21-high control.
                                grpCustomField.Height = iNewTop + txtTemp.Height - 20;
                                // The label is added before its input, so the group's controls
                                // alternate label then input; CheckBlank sets its success result
                                // when it meets a label.
                                grpCustomField.Controls.Add(lblTemp);
                                grpCustomField.Controls.Add(txtTemp);
                            }
                            else
                            {
                                if (dbCustTab.Rows[count][2].ToString() == "Date")
                                {
                                    lblTemp = new Label();
                                    lblTemp.Left = iLblLeft;
                                    lblTemp.Top = iNewTop + 3;
                                    lblTemp.Text = dbCustTab.Rows[count][1].ToString();
                                    dtTemp = new DateTimePicker();
                                    dtTemp.Name = dtTemp + iDtPicker.ToString();
                                    dtTemp.Tag = dbCustTab.Rows[count][1].ToString();
                                    dtTemp.Width = 200;
                                    dtTemp.Height = 21;
                                    dtTemp.Left = iLeft1;
                                    dtTemp.Top = iNewTop;
                                    iNewTop = iNewTop + dtTemp.Height + 10;
                                    grpCustomField.Height = iNewTop + dtTemp.Height - 20;
                                    grpCustomField.Controls.Add(lblTemp);
                                    grpCustomField.Controls.Add(dtTemp);
                                }
                            }
                        }
                        // The group sits 5 pixels under the Ok button, 69 + 28 + 5 = 102 with the
                        // designer's 28-high button, and the form height sums the box, button and
                        // group heights plus 90; for the three-row example that is 21 + 28 + 110 +
                        // 90 = 249.
                        grpCustomField.Top = btnOk.Top + btnOk.Height + 5;
                        this.Height = txtAdd.Height + btnOk.Height + grpCustomField.Height + 90;
                    }
                }
                else
                {
                    // Rename layout for drawers, binders and folders, matching the file rename
                    // layout: old name read-only, new name editable and preselected, buttons at y
                    // 124.
                    lblNewName.Visible = true;
                    txtNewName.Visible = true;
                    this.Height = 195;
                    btnOk.Top = 124;
                    btnCancel.Top = 124;
                    txtAdd.Enabled = false;
                    txtAdd.Text = sAddNode;
                    txtNewName.Text = sEditedName;
                    txtNewName.SelectAll();
                    txtNewName.Focus();

                }
            }
        }


        /// <summary>
        /// Function to insert Custom Values for the same
        /// The values can are text1,txt2,date1,date2....
        /// </summary>
        /// <returns></returns>
        private bool Insert()
        {
            // Becomes true when at least one control in the group would give a value: a TextBox
            // with text, an Optional TextBox even when empty, or any DateTimePicker; labels and
            // blank compulsory boxes leave it unchanged.
            bool blnValue = false;
            Explorer objCdCode = new Explorer();
            CustomField obj_CustomField = new CustomField();
            GeneralUtility obj_GeneralUtility = new GeneralUtility();

            // An exception during the scan is swallowed and the flag keeps whatever value it had
            // reached.
            try
            {
                foreach (Control c in grpCustomField.Controls)
                {
                    // Compulsory field left blank: nothing to insert for it
                    if ((((c.GetType() == txtTemp.GetType()) && (c.Text == "")) && !(c.Name.StartsWith("O"))))
                    {
                    }
                    //Checking whether compulsory or optional(txt or date). Even after this if they are blank then they wont get added
                    else if ((c.GetType() == txtTemp.GetType()) && ((c.Text != "") || (c.Name.StartsWith("O"))))
                    {
                        blnValue = true;
                    }
                    else if (c.GetType() == dtTemp.GetType())
                    {
                        blnValue = true;
                    }
                }
            }
            catch
            {
            }
            // For Inserting into Custom values
            if (blnValue == true)
            {
                // GetCode resolves the just-added node's code from sTableName, the trimmed name
                // and iCode, so this must run after AddDrawer, AddBinder or AddFolder succeeded
                // and after sTableName was set; the whole group box goes to AddCustomValues
                // together with txtTemp and dtTemp.
                obj_CustomField.AddCustomValues(Convert.ToInt64(objCdCode.GetCode(sTableName, txtAdd.Text.Trim(), iCode)), objCdCode.GetParentType(iAddLevel + 1), sPath, grpCustomField, txtTemp, dtTemp, txtAdd.Text.Trim());
            }
            // A false result makes btnOk_Click return before Close, so the dialog stays open even
            // though the node itself was already added.
            return blnValue;
        }


        /// <summary>
        /// This function checks that for a perticular level if a Custom field value is comp and blank.
        /// Even datatype.
        /// </summary>
        /// <returns></returns>
        private bool CheckBlank()
        {
            // The result starts false and turns true only when the loop meets a control that is
            // not a TextBox (a label or date picker) or when an exception is caught; each failed
            // check sets it false and stops the loop. Because every row adds its label first, a
            // group whose checks all pass returns true, and an empty group returns false.
            bool blankValue = false;
            CustomField obj_CustomField = new CustomField();
            Explorer objCdCode = new Explorer();
            GeneralUtility obj_GeneralUtility = new GeneralUtility();
            try
            {
                foreach (Control c in grpCustomField.Controls)
                {
                    //Checking whether compulsory or optional(txt or date). If they are blank then they will give a message.
                    if (((c.GetType() == txtTemp.GetType()) && (c.Text == "")) && !(c.Name.StartsWith("O")))
                    {
                        MessageBox.Show("Please Fill Values For All Compulsory Custom Fields.", "Future Filing", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        blankValue = false;
                        txtAdd.Focus();
                        break;
                    }
                    //Checking its datatype for whether it is Character,Numeric, or a Date
                    if (c.GetType() == txtTemp.GetType())
                    {
                        //If Custom field is Character data type
                        if (c.Name.StartsWith("C"))
                        {
                            // Characters fields must not start with a digit, as judged by
                            // isFirstNumeric on the trimmed text, and must pass IsValidWithoutDot,
                            // the same rule the name boxes enforce while typing.
                            if (obj_GeneralUtility.isFirstNumeric(c.Text.Trim()))
                            {
                                MessageBox.Show("The Given Value should starts with Characters.", "Future Filing", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                c.Focus();
                                blankValue = false;
                                break;
                            }
                            if (!obj_GeneralUtility.IsValidWithoutDot(c.Text))
                            {
                                MessageBox.Show("The name cannot contain any of the follwing characters : \\ / : * ? < > | .", "Future Filling", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                c.Focus();
                                blankValue = false;
                                break;
                            }
                        }
                        else if (c.Name.StartsWith("N"))//If Custom field is Numeric data type
                        {
                            // Numeric fields must satisfy IsNumeric on the trimmed text; an
                            // Optional box never reaches this check because its name starts with
                            // O, and an empty compulsory one was already refused above.
                            if (!obj_GeneralUtility.IsNumeric(c.Text.Trim()))
                            {
                                MessageBox.Show("Provided data is not in its specified DataType.", "Future Filing", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                c.Focus();
                                blankValue = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Reached for labels and DateTimePickers, which get no validation here;
                        // the chosen dates are taken as they are.
                        blankValue = true;
                    }
                }
            }
            catch
            {
                // An exception during the scan counts as a pass.
                blankValue = true;
            }
            return blankValue;
        }



        /// <summary>
        /// When user presses Ok, function checks whether user wnats to
        /// Add New/Rename object
        /// Once detected which action to take. It checks whether object with same name already exist and
        /// stresses the name.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // In rename layouts txtAdd holds the old name, so this test passes whenever an old
            // name is shown; the rename branches therefore test txtNewName again themselves.
            if ((txtAdd.Text.Trim() != "") || (txtNewName.Text.Trim() != ""))
            {
                bool CheckForCustomField = false;
                Explorer obj_Explorer = new Explorer();
                Rule obj_Rule = new Rule();
                string tempDir = "";
                // tempDir is sPath without its last segment: for sPath Root\A\B it is Root\A, and
                // a rename to X hands Root\A\X to UpdatePath. If sPath has no backslash, tempDir
                // stays empty and the new path becomes \X.
                if (sPath != "")
                {
                    if (sPath.Contains(@"\"))
                    {
                        tempDir = sPath.Substring(0, sPath.LastIndexOf('\\'));
                    }
                }
                // File branch: the extension comes from the old name, preferring sAddNode over the
                // box text, and is appended to the name typed without extension.
                if (iAddLevel == -1)
                {
                    if (sAddNode != "")
                        sExtention = System.IO.Path.GetExtension(sAddNode);
                    else
                        //that means we are editing a file , and the path yet has to be Assigned to the SAdd Node
                        sExtention = System.IO.Path.GetExtension(txtAdd.Text.Trim());
                    // Adding a file does no IsExist call first; any false result from AddFiles is
                    // reported as an existing file and keeps the dialog open.
                    if (!bEdit)
                    {
                        Users obj_Users = new Users();
                        if (obj_Explorer.AddFiles(txtNewName.Text.Trim() + sExtention, _FilecreationDate, _ParentType, iCode, obj_Users.GetUserCode(LogInUser), _IspersonalTo))
                        {
                            // Stores the new name without its extension, while the rename branch
                            // below stores it with the extension; GetExtention returns the
                            // extension in both cases.
                            sAddNode = txtNewName.Text;
                            bSuccess = true;
                        }
                        else
                        {
                            sAddNode = "";
                            bSuccess = false;
                            MessageBox.Show("File already exist.", "Future Filing", MessageBoxButtons.OK);
                            txtNewName.SelectAll();
                            txtNewName.Focus();
                            return;
                        }
                    }
                    else
                    {
                        if (txtNewName.Text.Trim() != "")
                        {
                            // Files are checked at level iAddLevel, that is -1, whereas drawers,
                            // binders and folders check at iAddLevel + 1.
                            if (obj_Explorer.IsExist(txtNewName.Text.Trim() + sExtention, iAddLevel, iCode))
                            {
                                sAddNode = "";
                                bSuccess = false;
                                MessageBox.Show("File Already Exist.", "Future Filing", MessageBoxButtons.OK);
                                txtNewName.SelectAll();
                                txtNewName.Focus();
                                return;
                            }
                            else
                            {
                                // Renames by iFlcode; if Rename returns false nothing is shown and
                                // the form still closes with sAddNode and bSuccess unchanged.
                                if (obj_Explorer.Rename(iFlcode, txtNewName.Text.Trim() + sExtention, iAddLevel, LogInUser, "", "", txtAdd.Text.Trim()))
                                {
                                    sAddNode = txtNewName.Text + sExtention;
                                    bSuccess = true;
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Please Enter File Name", "Future Filing", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            txtNewName.Focus();
                            return;
                        }
                    }
                }
                else
                {
                    if (iAddLevel == 0)
                    {
                        if (!bEdit)
                        {
                            // Drawer level: IsExist gets level 1 (0 + 1), the trimmed name and
                            // iCode.
                            if (obj_Explorer.IsExist(txtAdd.Text.Trim(), iAddLevel + 1, iCode))
                            {
                                sAddNode = "";
                                bSuccess = false;
                                MessageBox.Show("Drawer already exist.", "Future Filing", MessageBoxButtons.OK);
                                txtAdd.SelectAll();
                                txtAdd.Focus();
                                return;
                            }

                            // CheckBlank runs only after the duplicate test, so its messages
                            // appear only for a unique name; a false result returns with the
                            // dialog open.
                            if (_bCustomFields == true)
                            {
                                if (CheckBlank())
                                {
                                    CheckForCustomField = true;
                                }
                                else
                                {
                                    CheckForCustomField = false;
                                }
                            }
                            else
                            {
                                CheckForCustomField = true;
                            }
                            if (CheckForCustomField == true)
                            {
                                // Custom values are stored only after AddDrawer succeeds, because
                                // Insert looks up the new drawer's code by name; if AddDrawer
                                // returns false the method falls through to Close with sAddNode
                                // unchanged.
                                if (obj_Explorer.AddDrawer(txtAdd.Text.Trim(), iCode, 0, LogInUser, true))
                                {
                                    //For inserting Custom Field values this is extra code
                                    if (_bCustomFields == true)
                                    {
                                        // Must be set before Insert, which passes it to GetCode.
                                        sTableName = "DRAWER";
                                        if (!Insert()) return;
                                    }
                                    //Inserting Custom fields ends here

                                    sAddNode = txtAdd.Text;
                                    bSuccess = true;

                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            // A rename needs a new name even though the outer test already passed
                            // on the old name in txtAdd.
                            if (txtNewName.Text.Trim() == "")
                            {
                                MessageBox.Show("Please Enter Name.", "Future Filing", MessageBoxButtons.OK);
                                txtNewName.Focus();
                                return;
                            }
                            if (obj_Explorer.IsExist(txtNewName.Text.Trim(), iAddLevel + 1, iCode))
                            {
                                sAddNode = "";
                                bSuccess = false;
                                MessageBox.Show("Drawer Already Exist.", "Future Filing", MessageBoxButtons.OK);
                                txtNewName.SelectAll();
                                txtNewName.Focus();
                                return;
                            }
                            else
                            {
                                // Only a successful rename passes the old path sPath and the
                                // rebuilt path tempDir plus the new name to UpdatePath.
                                if (obj_Explorer.Rename(iFlcode, txtNewName.Text.Trim(), iAddLevel + 1, LogInUser, "", "", txtAdd.Text.Trim()))
                                {
                                    obj_Rule.UpdatePath(sPath, tempDir + "\\" + txtNewName.Text.Trim());
                                    sAddNode = txtNewName.Text;
                                    bSuccess = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (iAddLevel == 1)
                        {
                            if (!bEdit)
                            {
                                // Binder level mirrors the drawer branch with IsExist level 2 (1 +
                                // 1), AddBinder and table BINDER.
                                if (obj_Explorer.IsExist(txtAdd.Text.Trim(), iAddLevel + 1, iCode))
                                {
                                    sAddNode = "";
                                    bSuccess = false;
                                    MessageBox.Show("Binder already exist.", "Future Filing", MessageBoxButtons.OK);
                                    txtAdd.SelectAll();
                                    txtAdd.Focus();
                                    return;
                                }
                                if (_bCustomFields == true)
                                {
                                    if (CheckBlank())
                                    {
                                        CheckForCustomField = true;
                                    }
                                    else
                                    {
                                        CheckForCustomField = false;
                                    }
                                }
                                else
                                {
                                    CheckForCustomField = true;
                                }
                                if (CheckForCustomField == true)
                                {
                                    if (obj_Explorer.AddBinder(txtAdd.Text.Trim(), iCode, 0, LogInUser, true))
                                    {
                                        //For inserting Custom Field values this is extra code
                                        if (_bCustomFields == true)
                                        {
                                            sTableName = "BINDER";
                                            if (!Insert()) return;
                                        }
                                        //Inserting Custom fields ends here
                                        sAddNode = txtAdd.Text;
                                        bSuccess = true;

                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else
                            {
                                if (txtNewName.Text.Trim() == "")
                                {
                                    MessageBox.Show("Please Enter Name.", "Future Filing", MessageBoxButtons.OK);
                                    txtNewName.Focus();
                                    return;
                                }
                                if (obj_Explorer.IsExist(txtNewName.Text.Trim(), iAddLevel + 1, iCode))
                                {
                                    sAddNode = "";
                                    bSuccess = false;
                                    MessageBox.Show("Binder Already Exist.", "Future Filing", MessageBoxButtons.OK);
                                    txtNewName.SelectAll();
                                    txtNewName.Focus();
                                    return;
                                }
                                else
                                {
                                    if (obj_Explorer.Rename(iFlcode, txtNewName.Text.Trim(), iAddLevel + 1, LogInUser, "", "", txtAdd.Text.Trim()))
                                    {
                                        obj_Rule.UpdatePath(sPath, tempDir + "\\" + txtNewName.Text.Trim());
                                        sAddNode = txtNewName.Text;
                                        bSuccess = true;

                                    }
                                }
                            }
                        }
                        else
                        {
                            if (iAddLevel >= 2)
                            {
                                if (!bEdit)
                                {
                                    // Folder level mirrors it again for any level of 2 or more,
                                    // with table FOLDER; AddFolder also receives
                                    // GetParentType(iAddLevel), whereas the custom-field lookup in
                                    // Add_Load used iAddLevel + 1.
                                    if (obj_Explorer.IsExist(txtAdd.Text.Trim(), iAddLevel + 1, iCode))
                                    {
                                        sAddNode = "";
                                        bSuccess = false;
                                        MessageBox.Show("Folder already exist.", "Future Filing", MessageBoxButtons.OK);
                                        txtAdd.SelectAll();
                                        txtAdd.Focus();
                                        return;
                                    }
                                    if (_bCustomFields == true)
                                    {
                                        if (CheckBlank())
                                        {
                                            CheckForCustomField = true;
                                        }
                                        else
                                        {
                                            CheckForCustomField = false;
                                        }
                                    }
                                    else
                                    {
                                        CheckForCustomField = true;
                                    }
                                    if (CheckForCustomField == true)
                                    {
                                        if (obj_Explorer.AddFolder(txtAdd.Text.Trim(), obj_Explorer.GetParentType(iAddLevel), iCode, 0, LogInUser, true))
                                        {
                                            //For inserting Custom Field values this is extra code
                                            if (_bCustomFields == true)
                                            {
                                                sTableName = "FOLDER";
                                                if (!Insert()) return;
                                            }
                                            //Inserting Custom fields ends here

                                            sAddNode = txtAdd.Text;
                                            bSuccess = true;

                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                else
                                {

                                    if (txtNewName.Text.Trim() == "")
                                    {
                                        MessageBox.Show("Please Enter Name.", "Future Filing", MessageBoxButtons.OK);
                                        txtNewName.Focus();
                                        return;
                                    }
                                    if (obj_Explorer.IsExist(txtNewName.Text.Trim(), iAddLevel + 1, iCode))
                                    {
                                        sAddNode = "";
                                        bSuccess = false;
                                        MessageBox.Show("Folder Already Exist.", "Future Filing", MessageBoxButtons.OK);
                                        txtNewName.SelectAll();
                                        txtNewName.Focus();
                                        return;
                                    }
                                    else
                                    {
                                        if (obj_Explorer.Rename(iFlcode, txtNewName.Text.Trim(), iAddLevel + 1, LogInUser, "", "", txtAdd.Text.Trim()))
                                        {
                                            obj_Rule.UpdatePath(sPath, tempDir + "\\" + txtNewName.Text.Trim());
                                            sAddNode = txtNewName.Text;
                                            bSuccess = true;
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Both boxes empty: focus goes to the box that is editable in the current mode.
                MessageBox.Show("Please Enter Name.", "Future Filing", MessageBoxButtons.OK);
                if (!bEdit)
                    txtAdd.Focus();
                else
                    txtNewName.Focus();
                return;
            }
            // Reached after every path that did not return early, including an Add or Rename call
            // that returned false; the caller then reads NodeName.
            Close();
        }

        /// <summary>
        /// Restricts user to type "\/:*?<>|." characters
        /// </summary>
        private void txtAdd_KeyPress(object sender, KeyPressEventArgs e)
        {
            System.Text.RegularExpressions.Regex IsFirst = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z]");
            GeneralUtility obj_GeneralUtility = new GeneralUtility();
            if (((txtAdd.Text.Trim() + e.KeyChar) != ""))
            {
                // Control characters such as Backspace pass unchecked so editing keys keep
                // working.
                if (char.IsControl(e.KeyChar))
                {

                }
                else
                {
                    // The existing text plus the typed character is checked wherever the caret is;
                    // since earlier characters already passed, this effectively judges the new
                    // one, and setting Handled drops it from the box.
                    if (!obj_GeneralUtility.IsValidWithoutDot(txtAdd.Text + e.KeyChar))
                    {
                        MessageBox.Show("The name cannot contain any of the follwing characters : \\ / : * ? < > | .", "Future Filling", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Handled = true;
                        txtAdd.Focus();
                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// When user clicks on cancel button object return false
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing sAddNode tells the caller through NodeName that nothing changed; btnCancel
            // is also the form's CancelButton, so Escape reaches this same handler.
            sAddNode = "";
            bSuccess = false;
            Close();
        }

        /// <summary>
        /// Restricts user to insert illegal charachters on windows
        /// according to rename rule
        /// </summary>
        private void txtNewName_KeyPress(object sender, KeyPressEventArgs e)
        {
            System.Text.RegularExpressions.Regex IsFirst = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z]");
            GeneralUtility obj_GeneralUtility = new GeneralUtility();
            if (((txtNewName.Text.Trim() + e.KeyChar) != ""))
            {
                if (char.IsControl(e.KeyChar))
                {

                }
                else
                {
                    // Same rule as txtAdd_KeyPress, applied to the new-name box: a rejected key
                    // shows the message and the character is discarded.
                    if (!obj_GeneralUtility.IsValidWithoutDot(txtNewName.Text + e.KeyChar))
                    {
                        MessageBox.Show("The name cannot contain any of the follwing characters : \\ / : * ? < > | .", "Future Filling", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Handled = true;
                        txtNewName.Focus();
                    }
                    else
                    {
                    }
                }
            }
        }
    }
}
