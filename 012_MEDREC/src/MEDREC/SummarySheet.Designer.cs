namespace MEDREC
{
  public partial class SummarySheet
  {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ToolStrip toolStrip;
    private System.Windows.Forms.ToolStripButton btnNewPatient;
    private System.Windows.Forms.ToolStripButton btnSignature;
    private System.Windows.Forms.ToolStripButton btnHidePanel;
    private System.Windows.Forms.ToolStripButton btnShowPanel;
    private System.Windows.Forms.SplitContainer SidePanelSplit;
    private System.Windows.Forms.TreeView DocumentTree;
    private System.Windows.Forms.ImageList documentImages;
    private System.Windows.Forms.ListView QuickTemplateList;
    private System.Windows.Forms.ContextMenuStrip DeleteMenu;
    private System.Windows.Forms.ToolStripMenuItem DeleteMenuItem;
    private System.Windows.Forms.TabControl MainTabs;
    private System.Windows.Forms.TabPage summaryPage;
    private System.Windows.Forms.GroupBox visitGroup;
    private System.Windows.Forms.Label lblPatientID;
    private System.Windows.Forms.TextBox id;
    private System.Windows.Forms.Label lblVisitDate;
    private System.Windows.Forms.TextBox txtVistingDate;
    private System.Windows.Forms.DateTimePicker kY4EjGo1Qn;
    private System.Windows.Forms.DateTimePicker qe5yjGUAY9;
    private System.Windows.Forms.ComboBox BgP0Pb4CZM;
    private System.Windows.Forms.TextBox KDIy1pcGMb;
    private System.Windows.Forms.GroupBox NameGroup;
    private System.Windows.Forms.Label lblFName;
    private System.Windows.Forms.TextBox txtFName;
    private System.Windows.Forms.Label lblLName;
    private System.Windows.Forms.TextBox txtLName;
    private System.Windows.Forms.GroupBox NameCopyGroup;
    private System.Windows.Forms.Label lblFName2;
    private System.Windows.Forms.TextBox txtFName2;
    private System.Windows.Forms.Label lblLName2;
    private System.Windows.Forms.TextBox txtLName2;
    private System.Windows.Forms.Panel jx;
    private System.Windows.Forms.GroupBox MedicationAllergyGroup;
    private System.Windows.Forms.GroupBox FoodAllergyGroup;
    private System.Windows.Forms.GroupBox EnvironmentalAllergyGroup;
    private System.Windows.Forms.GroupBox JKlyIr004V;
    private System.Windows.Forms.GroupBox IPKyzou6sD;
    private System.Windows.Forms.DataGridView MedicationAllergyGrid;
    private System.Windows.Forms.DataGridViewTextBoxColumn colMedicationAllergy;
    private System.Windows.Forms.DataGridView FoodAllergyGrid;
    private System.Windows.Forms.DataGridViewTextBoxColumn colFoodAllergy;
    private System.Windows.Forms.DataGridView EnvironmentalAllergyGrid;
    private System.Windows.Forms.DataGridViewTextBoxColumn colEnvironmentalAllergy;
    private System.Windows.Forms.DataGridView K2Kq979EJA;
    private System.Windows.Forms.DataGridViewTextBoxColumn colMedication;
    private System.Windows.Forms.DataGridView jo;
    private System.Windows.Forms.DataGridViewTextBoxColumn colHistoryEntry;
    private System.Windows.Forms.DataGridView cT2EpmZVkn;
    private System.Windows.Forms.DataGridViewTextBoxColumn colHistoryEntry2;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.toolStrip = new System.Windows.Forms.ToolStrip();
      this.btnNewPatient = new System.Windows.Forms.ToolStripButton();
      this.btnSignature = new System.Windows.Forms.ToolStripButton();
      this.btnHidePanel = new System.Windows.Forms.ToolStripButton();
      this.btnShowPanel = new System.Windows.Forms.ToolStripButton();
      this.documentImages = new System.Windows.Forms.ImageList(this.components);
      this.DocumentTree = new System.Windows.Forms.TreeView();
      this.DeleteMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.DeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.QuickTemplateList = new System.Windows.Forms.ListView();
      this.SidePanelSplit = new System.Windows.Forms.SplitContainer();
      this.MainTabs = new System.Windows.Forms.TabControl();
      this.summaryPage = new System.Windows.Forms.TabPage();
      this.visitGroup = new System.Windows.Forms.GroupBox();
      this.lblPatientID = new System.Windows.Forms.Label();
      this.id = new System.Windows.Forms.TextBox();
      this.lblVisitDate = new System.Windows.Forms.Label();
      this.txtVistingDate = new System.Windows.Forms.TextBox();
      this.kY4EjGo1Qn = new System.Windows.Forms.DateTimePicker();
      this.qe5yjGUAY9 = new System.Windows.Forms.DateTimePicker();
      this.BgP0Pb4CZM = new System.Windows.Forms.ComboBox();
      this.KDIy1pcGMb = new System.Windows.Forms.TextBox();
      this.NameGroup = new System.Windows.Forms.GroupBox();
      this.lblFName = new System.Windows.Forms.Label();
      this.txtFName = new System.Windows.Forms.TextBox();
      this.lblLName = new System.Windows.Forms.Label();
      this.txtLName = new System.Windows.Forms.TextBox();
      this.NameCopyGroup = new System.Windows.Forms.GroupBox();
      this.lblFName2 = new System.Windows.Forms.Label();
      this.txtFName2 = new System.Windows.Forms.TextBox();
      this.lblLName2 = new System.Windows.Forms.Label();
      this.txtLName2 = new System.Windows.Forms.TextBox();
      this.jx = new System.Windows.Forms.Panel();
      this.MedicationAllergyGroup = new System.Windows.Forms.GroupBox();
      this.FoodAllergyGroup = new System.Windows.Forms.GroupBox();
      this.EnvironmentalAllergyGroup = new System.Windows.Forms.GroupBox();
      this.JKlyIr004V = new System.Windows.Forms.GroupBox();
      this.IPKyzou6sD = new System.Windows.Forms.GroupBox();
      this.MedicationAllergyGrid = new System.Windows.Forms.DataGridView();
      this.colMedicationAllergy = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.FoodAllergyGrid = new System.Windows.Forms.DataGridView();
      this.colFoodAllergy = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.EnvironmentalAllergyGrid = new System.Windows.Forms.DataGridView();
      this.colEnvironmentalAllergy = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.K2Kq979EJA = new System.Windows.Forms.DataGridView();
      this.colMedication = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.jo = new System.Windows.Forms.DataGridView();
      this.colHistoryEntry = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.cT2EpmZVkn = new System.Windows.Forms.DataGridView();
      this.colHistoryEntry2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      // 
      // toolStrip
      // 
      this.toolStrip.Items.Add(this.btnNewPatient);
      this.toolStrip.Items.Add(this.btnSignature);
      this.toolStrip.Items.Add(this.btnHidePanel);
      this.toolStrip.Items.Add(this.btnShowPanel);
      // 
      // btnNewPatient
      // 
      this.btnNewPatient.Name = "btnNewPatient";
      this.btnNewPatient.Text = "New Visit";
      this.btnNewPatient.Click += new System.EventHandler(this.btnNewPatient_Click);
      // 
      // btnSignature
      // 
      this.btnSignature.Name = "btnSignature";
      this.btnSignature.Text = "Signature";
      this.btnSignature.Click += new System.EventHandler(this.SaveSignature_Click);
      // 
      // btnHidePanel
      // 
      this.btnHidePanel.Name = "btnHidePanel";
      this.btnHidePanel.Text = "Hide Panel";
      this.btnHidePanel.Click += new System.EventHandler(this.HideSidePanel_Click);
      // 
      // btnShowPanel
      // 
      this.btnShowPanel.Name = "btnShowPanel";
      this.btnShowPanel.Text = "Show Panel";
      this.btnShowPanel.Click += new System.EventHandler(this.ShowSidePanel_Click);
      // 
      // documentImages: blank placeholder images (see README)
      // 
      for (int i = 0; i < 9; i++)
      {
        this.documentImages.Images.Add(new System.Drawing.Bitmap(16, 16));
      }
      // 
      // DocumentTree
      // 
      this.DocumentTree.Dock = System.Windows.Forms.DockStyle.Fill;
      this.DocumentTree.ImageList = this.documentImages;
      // 
      // DeleteMenu
      // 
      this.DeleteMenu.Items.Add(this.DeleteMenuItem);
      // 
      // DeleteMenuItem
      // 
      this.DeleteMenuItem.Name = "DeleteMenuItem";
      this.DeleteMenuItem.Text = "Delete";
      this.DeleteMenuItem.Click += new System.EventHandler(this.DeleteMenuItem_Click);
      // 
      // QuickTemplateList
      // 
      this.QuickTemplateList.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.QuickTemplateList.Height = 160;
      this.QuickTemplateList.View = System.Windows.Forms.View.List;
      this.QuickTemplateList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.QuickTemplateList_MouseUp);
      // 
      // SidePanelSplit
      // 
      this.SidePanelSplit.Dock = System.Windows.Forms.DockStyle.Fill;
      this.SidePanelSplit.Panel1.Controls.Add(this.DocumentTree);
      this.SidePanelSplit.Panel1.Controls.Add(this.QuickTemplateList);
      this.SidePanelSplit.Panel2.Controls.Add(this.MainTabs);
      // 
      // MainTabs
      // 
      this.MainTabs.Dock = System.Windows.Forms.DockStyle.Fill;
      this.MainTabs.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
      this.MainTabs.TabPages.Add(this.summaryPage);
      this.MainTabs.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MainTabs_DrawItem);
      // 
      // summaryPage
      // 
      this.summaryPage.AutoScroll = true;
      this.summaryPage.Controls.Add(this.visitGroup);
      this.summaryPage.Controls.Add(this.NameGroup);
      this.summaryPage.Controls.Add(this.NameCopyGroup);
      this.summaryPage.Controls.Add(this.jx);
      this.summaryPage.Controls.Add(this.MedicationAllergyGroup);
      this.summaryPage.Controls.Add(this.FoodAllergyGroup);
      this.summaryPage.Controls.Add(this.EnvironmentalAllergyGroup);
      this.summaryPage.Controls.Add(this.JKlyIr004V);
      this.summaryPage.Controls.Add(this.IPKyzou6sD);
      this.summaryPage.Name = StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQAgAFMAaABlAGUAdAA=");
      this.summaryPage.Text = StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQAgAFMAaABlAGUAdAA=");
      // 
      // visitGroup
      // 
      this.visitGroup.Controls.Add(this.lblPatientID);
      this.visitGroup.Controls.Add(this.id);
      this.visitGroup.Controls.Add(this.lblVisitDate);
      this.visitGroup.Controls.Add(this.txtVistingDate);
      this.visitGroup.Controls.Add(this.kY4EjGo1Qn);
      this.visitGroup.Controls.Add(this.qe5yjGUAY9);
      this.visitGroup.Controls.Add(this.BgP0Pb4CZM);
      this.visitGroup.Controls.Add(this.KDIy1pcGMb);
      this.visitGroup.Location = new System.Drawing.Point(8, 8);
      this.visitGroup.Size = new System.Drawing.Size(600, 80);
      this.visitGroup.Text = "Visit";
      // 
      // lblPatientID
      // 
      this.lblPatientID.Location = new System.Drawing.Point(10, 23);
      this.lblPatientID.Size = new System.Drawing.Size(75, 18);
      this.lblPatientID.Text = "Patient ID";
      // 
      // id
      // 
      this.id.Location = new System.Drawing.Point(90, 20);
      this.id.Size = new System.Drawing.Size(190, 22);
      // 
      // lblVisitDate
      // 
      this.lblVisitDate.Location = new System.Drawing.Point(300, 23);
      this.lblVisitDate.Size = new System.Drawing.Size(75, 18);
      this.lblVisitDate.Text = "Visit Date";
      // 
      // txtVistingDate
      // 
      this.txtVistingDate.Location = new System.Drawing.Point(380, 20);
      this.txtVistingDate.Size = new System.Drawing.Size(190, 22);
      // 
      // kY4EjGo1Qn
      // 
      this.kY4EjGo1Qn.CustomFormat = "MM/dd/yyyy HH:mm:ss";
      this.kY4EjGo1Qn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.kY4EjGo1Qn.Location = new System.Drawing.Point(10, 50);
      this.kY4EjGo1Qn.Size = new System.Drawing.Size(180, 22);
      // 
      // qe5yjGUAY9
      // 
      this.qe5yjGUAY9.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.qe5yjGUAY9.Location = new System.Drawing.Point(200, 50);
      this.qe5yjGUAY9.Size = new System.Drawing.Size(120, 22);
      // 
      // BgP0Pb4CZM
      // 
      this.BgP0Pb4CZM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.BgP0Pb4CZM.Items.Add("");
      this.BgP0Pb4CZM.Location = new System.Drawing.Point(330, 50);
      this.BgP0Pb4CZM.Size = new System.Drawing.Size(80, 22);
      // 
      // KDIy1pcGMb
      // 
      this.KDIy1pcGMb.Location = new System.Drawing.Point(420, 50);
      this.KDIy1pcGMb.Size = new System.Drawing.Size(170, 22);
      this.KDIy1pcGMb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
      // 
      // NameGroup
      // 
      this.NameGroup.Controls.Add(this.lblFName);
      this.NameGroup.Controls.Add(this.txtFName);
      this.NameGroup.Controls.Add(this.lblLName);
      this.NameGroup.Controls.Add(this.txtLName);
      this.NameGroup.Location = new System.Drawing.Point(8, 92);
      this.NameGroup.Size = new System.Drawing.Size(600, 50);
      this.NameGroup.Text = "Patient";
      // 
      // lblFName
      // 
      this.lblFName.Location = new System.Drawing.Point(10, 23);
      this.lblFName.Size = new System.Drawing.Size(75, 18);
      this.lblFName.Text = "First Name";
      // 
      // txtFName
      // 
      this.txtFName.Location = new System.Drawing.Point(90, 20);
      this.txtFName.Size = new System.Drawing.Size(190, 22);
      this.txtFName.TextChanged += new System.EventHandler(this.FirstNameCopy_TextChanged);
      // 
      // lblLName
      // 
      this.lblLName.Location = new System.Drawing.Point(300, 23);
      this.lblLName.Size = new System.Drawing.Size(75, 18);
      this.lblLName.Text = "Last Name";
      // 
      // txtLName
      // 
      this.txtLName.Location = new System.Drawing.Point(380, 20);
      this.txtLName.Size = new System.Drawing.Size(190, 22);
      this.txtLName.TextChanged += new System.EventHandler(this.LastNameCopy_TextChanged);
      // 
      // NameCopyGroup
      // 
      this.NameCopyGroup.Controls.Add(this.lblFName2);
      this.NameCopyGroup.Controls.Add(this.txtFName2);
      this.NameCopyGroup.Controls.Add(this.lblLName2);
      this.NameCopyGroup.Controls.Add(this.txtLName2);
      this.NameCopyGroup.Location = new System.Drawing.Point(8, 146);
      this.NameCopyGroup.Size = new System.Drawing.Size(600, 50);
      this.NameCopyGroup.Text = "Patient (copy)";
      // 
      // lblFName2
      // 
      this.lblFName2.Location = new System.Drawing.Point(10, 23);
      this.lblFName2.Size = new System.Drawing.Size(75, 18);
      this.lblFName2.Text = "First Name";
      // 
      // txtFName2
      // 
      this.txtFName2.Location = new System.Drawing.Point(90, 20);
      this.txtFName2.Size = new System.Drawing.Size(190, 22);
      this.txtFName2.TextChanged += new System.EventHandler(this.FirstNameCrossReference_TextChanged);
      // 
      // lblLName2
      // 
      this.lblLName2.Location = new System.Drawing.Point(300, 23);
      this.lblLName2.Size = new System.Drawing.Size(75, 18);
      this.lblLName2.Text = "Last Name";
      // 
      // txtLName2
      // 
      this.txtLName2.Location = new System.Drawing.Point(380, 20);
      this.txtLName2.Size = new System.Drawing.Size(190, 22);
      // 
      // jx
      // 
      this.jx.Location = new System.Drawing.Point(8, 198);
      this.jx.Size = new System.Drawing.Size(600, 2);
      // 
      // MedicationAllergyGroup
      // 
      this.MedicationAllergyGroup.Controls.Add(this.MedicationAllergyGrid);
      this.MedicationAllergyGroup.Location = new System.Drawing.Point(8, 202);
      this.MedicationAllergyGroup.Size = new System.Drawing.Size(196, 140);
      this.MedicationAllergyGroup.Text = "Medication Allergies";
      // 
      // FoodAllergyGroup
      // 
      this.FoodAllergyGroup.Controls.Add(this.FoodAllergyGrid);
      this.FoodAllergyGroup.Location = new System.Drawing.Point(210, 202);
      this.FoodAllergyGroup.Size = new System.Drawing.Size(196, 140);
      this.FoodAllergyGroup.Text = "Food Allergies";
      // 
      // EnvironmentalAllergyGroup
      // 
      this.EnvironmentalAllergyGroup.Controls.Add(this.EnvironmentalAllergyGrid);
      this.EnvironmentalAllergyGroup.Location = new System.Drawing.Point(412, 202);
      this.EnvironmentalAllergyGroup.Size = new System.Drawing.Size(196, 140);
      this.EnvironmentalAllergyGroup.Text = "Environmental Allergies";
      // 
      // JKlyIr004V
      // 
      this.JKlyIr004V.Controls.Add(this.K2Kq979EJA);
      this.JKlyIr004V.Location = new System.Drawing.Point(8, 346);
      this.JKlyIr004V.Size = new System.Drawing.Size(298, 120);
      this.JKlyIr004V.Text = "Medications";
      // 
      // IPKyzou6sD
      // 
      this.IPKyzou6sD.Controls.Add(this.jo);
      this.IPKyzou6sD.Controls.Add(this.cT2EpmZVkn);
      this.IPKyzou6sD.Location = new System.Drawing.Point(310, 346);
      this.IPKyzou6sD.Size = new System.Drawing.Size(298, 120);
      this.IPKyzou6sD.Text = "History";
      // 
      // colMedicationAllergy
      // 
      this.colMedicationAllergy.HeaderText = "Allergy";
      this.colMedicationAllergy.Name = "Allergy";
      // 
      // MedicationAllergyGrid
      // 
      this.MedicationAllergyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.MedicationAllergyGrid.RowHeadersVisible = false;
      this.MedicationAllergyGrid.AllowUserToAddRows = false;
      this.MedicationAllergyGrid.ReadOnly = true;
      this.MedicationAllergyGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.MedicationAllergyGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.MedicationAllergyGrid.Columns.Add(this.colMedicationAllergy);
      this.MedicationAllergyGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AllergyGrid_MouseUp);
      // 
      // colFoodAllergy
      // 
      this.colFoodAllergy.HeaderText = "Allergy";
      this.colFoodAllergy.Name = "Allergy";
      // 
      // FoodAllergyGrid
      // 
      this.FoodAllergyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.FoodAllergyGrid.RowHeadersVisible = false;
      this.FoodAllergyGrid.AllowUserToAddRows = false;
      this.FoodAllergyGrid.ReadOnly = true;
      this.FoodAllergyGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.FoodAllergyGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.FoodAllergyGrid.Columns.Add(this.colFoodAllergy);
      this.FoodAllergyGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AllergyGrid_MouseUp);
      // 
      // colEnvironmentalAllergy
      // 
      this.colEnvironmentalAllergy.HeaderText = "Allergy";
      this.colEnvironmentalAllergy.Name = "Allergy";
      // 
      // EnvironmentalAllergyGrid
      // 
      this.EnvironmentalAllergyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.EnvironmentalAllergyGrid.RowHeadersVisible = false;
      this.EnvironmentalAllergyGrid.AllowUserToAddRows = false;
      this.EnvironmentalAllergyGrid.ReadOnly = true;
      this.EnvironmentalAllergyGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.EnvironmentalAllergyGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.EnvironmentalAllergyGrid.Columns.Add(this.colEnvironmentalAllergy);
      this.EnvironmentalAllergyGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AllergyGrid_MouseUp);
      // 
      // colMedication
      // 
      this.colMedication.HeaderText = "Medication";
      this.colMedication.Name = "Medication";
      // 
      // K2Kq979EJA
      // 
      this.K2Kq979EJA.Dock = System.Windows.Forms.DockStyle.Fill;
      this.K2Kq979EJA.RowHeadersVisible = false;
      this.K2Kq979EJA.AllowUserToAddRows = false;
      this.K2Kq979EJA.ReadOnly = true;
      this.K2Kq979EJA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.K2Kq979EJA.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.K2Kq979EJA.Columns.Add(this.colMedication);
      // 
      // colHistoryEntry
      // 
      this.colHistoryEntry.HeaderText = "Entry";
      this.colHistoryEntry.Name = "Entry";
      // 
      // jo
      // 
      this.jo.Dock = System.Windows.Forms.DockStyle.Left;
      this.jo.RowHeadersVisible = false;
      this.jo.AllowUserToAddRows = false;
      this.jo.ReadOnly = true;
      this.jo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.jo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.jo.Columns.Add(this.colHistoryEntry);
      this.jo.Width = 145;
      // 
      // colHistoryEntry2
      // 
      this.colHistoryEntry2.HeaderText = "Entry";
      this.colHistoryEntry2.Name = "Entry";
      // 
      // cT2EpmZVkn
      // 
      this.cT2EpmZVkn.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cT2EpmZVkn.RowHeadersVisible = false;
      this.cT2EpmZVkn.AllowUserToAddRows = false;
      this.cT2EpmZVkn.ReadOnly = true;
      this.cT2EpmZVkn.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.cT2EpmZVkn.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.cT2EpmZVkn.Columns.Add(this.colHistoryEntry2);
      // 
      // SummarySheet
      // 
      this.ClientSize = new System.Drawing.Size(880, 560);
      this.Controls.Add(this.SidePanelSplit);
      this.Controls.Add(this.toolStrip);
      this.Name = "SummarySheet";
      this.Load += new System.EventHandler(this.SummarySheet_Load);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SummarySheet_FormClosing);
    }
  }
}
