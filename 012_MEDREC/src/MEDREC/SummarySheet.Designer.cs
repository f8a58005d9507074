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
    private System.Windows.Forms.SplitContainer VPc0CKDLhb;
    private System.Windows.Forms.TreeView Gvb0eTPilP;
    private System.Windows.Forms.ImageList documentImages;
    private System.Windows.Forms.ListView ip;
    private System.Windows.Forms.ContextMenuStrip xSu0Ri0vw9;
    private System.Windows.Forms.ToolStripMenuItem DeleteMenuItem;
    private System.Windows.Forms.TabControl REqyYvtRZG;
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
    private System.Windows.Forms.GroupBox Kiwy7uEoJZ;
    private System.Windows.Forms.Label lblFName;
    private System.Windows.Forms.TextBox txtFName;
    private System.Windows.Forms.Label lblLName;
    private System.Windows.Forms.TextBox txtLName;
    private System.Windows.Forms.GroupBox BgaEvdjX2s;
    private System.Windows.Forms.Label lblFName2;
    private System.Windows.Forms.TextBox txtFName2;
    private System.Windows.Forms.Label lblLName2;
    private System.Windows.Forms.TextBox txtLName2;
    private System.Windows.Forms.Panel jx;
    private System.Windows.Forms.GroupBox Dhs0pCBpNg;
    private System.Windows.Forms.GroupBox etH0DxkOOQ;
    private System.Windows.Forms.GroupBox MbS0rCOSjN;
    private System.Windows.Forms.GroupBox JKlyIr004V;
    private System.Windows.Forms.GroupBox IPKyzou6sD;
    private System.Windows.Forms.DataGridView HsN0HwyvJx;
    private System.Windows.Forms.DataGridViewTextBoxColumn colMedicationAllergy;
    private System.Windows.Forms.DataGridView gM0EQXmalI;
    private System.Windows.Forms.DataGridViewTextBoxColumn colFoodAllergy;
    private System.Windows.Forms.DataGridView Kcn07f1ZWp;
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
      this.Gvb0eTPilP = new System.Windows.Forms.TreeView();
      this.xSu0Ri0vw9 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.DeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ip = new System.Windows.Forms.ListView();
      this.VPc0CKDLhb = new System.Windows.Forms.SplitContainer();
      this.REqyYvtRZG = new System.Windows.Forms.TabControl();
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
      this.Kiwy7uEoJZ = new System.Windows.Forms.GroupBox();
      this.lblFName = new System.Windows.Forms.Label();
      this.txtFName = new System.Windows.Forms.TextBox();
      this.lblLName = new System.Windows.Forms.Label();
      this.txtLName = new System.Windows.Forms.TextBox();
      this.BgaEvdjX2s = new System.Windows.Forms.GroupBox();
      this.lblFName2 = new System.Windows.Forms.Label();
      this.txtFName2 = new System.Windows.Forms.TextBox();
      this.lblLName2 = new System.Windows.Forms.Label();
      this.txtLName2 = new System.Windows.Forms.TextBox();
      this.jx = new System.Windows.Forms.Panel();
      this.Dhs0pCBpNg = new System.Windows.Forms.GroupBox();
      this.etH0DxkOOQ = new System.Windows.Forms.GroupBox();
      this.MbS0rCOSjN = new System.Windows.Forms.GroupBox();
      this.JKlyIr004V = new System.Windows.Forms.GroupBox();
      this.IPKyzou6sD = new System.Windows.Forms.GroupBox();
      this.HsN0HwyvJx = new System.Windows.Forms.DataGridView();
      this.colMedicationAllergy = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.gM0EQXmalI = new System.Windows.Forms.DataGridView();
      this.colFoodAllergy = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Kcn07f1ZWp = new System.Windows.Forms.DataGridView();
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
      // Gvb0eTPilP
      // 
      this.Gvb0eTPilP.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Gvb0eTPilP.ImageList = this.documentImages;
      // 
      // xSu0Ri0vw9
      // 
      this.xSu0Ri0vw9.Items.Add(this.DeleteMenuItem);
      // 
      // DeleteMenuItem
      // 
      this.DeleteMenuItem.Name = "DeleteMenuItem";
      this.DeleteMenuItem.Text = "Delete";
      this.DeleteMenuItem.Click += new System.EventHandler(this.DeleteMenuItem_Click);
      // 
      // ip
      // 
      this.ip.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.ip.Height = 160;
      this.ip.View = System.Windows.Forms.View.List;
      this.ip.MouseUp += new System.Windows.Forms.MouseEventHandler(this.QuickTemplateList_MouseUp);
      // 
      // VPc0CKDLhb
      // 
      this.VPc0CKDLhb.Dock = System.Windows.Forms.DockStyle.Fill;
      this.VPc0CKDLhb.Panel1.Controls.Add(this.Gvb0eTPilP);
      this.VPc0CKDLhb.Panel1.Controls.Add(this.ip);
      this.VPc0CKDLhb.Panel2.Controls.Add(this.REqyYvtRZG);
      // 
      // REqyYvtRZG
      // 
      this.REqyYvtRZG.Dock = System.Windows.Forms.DockStyle.Fill;
      this.REqyYvtRZG.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
      this.REqyYvtRZG.TabPages.Add(this.summaryPage);
      this.REqyYvtRZG.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MainTabs_DrawItem);
      // 
      // summaryPage
      // 
      this.summaryPage.AutoScroll = true;
      this.summaryPage.Controls.Add(this.visitGroup);
      this.summaryPage.Controls.Add(this.Kiwy7uEoJZ);
      this.summaryPage.Controls.Add(this.BgaEvdjX2s);
      this.summaryPage.Controls.Add(this.jx);
      this.summaryPage.Controls.Add(this.Dhs0pCBpNg);
      this.summaryPage.Controls.Add(this.etH0DxkOOQ);
      this.summaryPage.Controls.Add(this.MbS0rCOSjN);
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
      // Kiwy7uEoJZ
      // 
      this.Kiwy7uEoJZ.Controls.Add(this.lblFName);
      this.Kiwy7uEoJZ.Controls.Add(this.txtFName);
      this.Kiwy7uEoJZ.Controls.Add(this.lblLName);
      this.Kiwy7uEoJZ.Controls.Add(this.txtLName);
      this.Kiwy7uEoJZ.Location = new System.Drawing.Point(8, 92);
      this.Kiwy7uEoJZ.Size = new System.Drawing.Size(600, 50);
      this.Kiwy7uEoJZ.Text = "Patient";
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
      // BgaEvdjX2s
      // 
      this.BgaEvdjX2s.Controls.Add(this.lblFName2);
      this.BgaEvdjX2s.Controls.Add(this.txtFName2);
      this.BgaEvdjX2s.Controls.Add(this.lblLName2);
      this.BgaEvdjX2s.Controls.Add(this.txtLName2);
      this.BgaEvdjX2s.Location = new System.Drawing.Point(8, 146);
      this.BgaEvdjX2s.Size = new System.Drawing.Size(600, 50);
      this.BgaEvdjX2s.Text = "Patient (copy)";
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
      // Dhs0pCBpNg
      // 
      this.Dhs0pCBpNg.Controls.Add(this.HsN0HwyvJx);
      this.Dhs0pCBpNg.Location = new System.Drawing.Point(8, 202);
      this.Dhs0pCBpNg.Size = new System.Drawing.Size(196, 140);
      this.Dhs0pCBpNg.Text = "Medication Allergies";
      // 
      // etH0DxkOOQ
      // 
      this.etH0DxkOOQ.Controls.Add(this.gM0EQXmalI);
      this.etH0DxkOOQ.Location = new System.Drawing.Point(210, 202);
      this.etH0DxkOOQ.Size = new System.Drawing.Size(196, 140);
      this.etH0DxkOOQ.Text = "Food Allergies";
      // 
      // MbS0rCOSjN
      // 
      this.MbS0rCOSjN.Controls.Add(this.Kcn07f1ZWp);
      this.MbS0rCOSjN.Location = new System.Drawing.Point(412, 202);
      this.MbS0rCOSjN.Size = new System.Drawing.Size(196, 140);
      this.MbS0rCOSjN.Text = "Environmental Allergies";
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
      // HsN0HwyvJx
      // 
      this.HsN0HwyvJx.Dock = System.Windows.Forms.DockStyle.Fill;
      this.HsN0HwyvJx.RowHeadersVisible = false;
      this.HsN0HwyvJx.AllowUserToAddRows = false;
      this.HsN0HwyvJx.ReadOnly = true;
      this.HsN0HwyvJx.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.HsN0HwyvJx.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.HsN0HwyvJx.Columns.Add(this.colMedicationAllergy);
      this.HsN0HwyvJx.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AllergyGrid_MouseUp);
      // 
      // colFoodAllergy
      // 
      this.colFoodAllergy.HeaderText = "Allergy";
      this.colFoodAllergy.Name = "Allergy";
      // 
      // gM0EQXmalI
      // 
      this.gM0EQXmalI.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gM0EQXmalI.RowHeadersVisible = false;
      this.gM0EQXmalI.AllowUserToAddRows = false;
      this.gM0EQXmalI.ReadOnly = true;
      this.gM0EQXmalI.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.gM0EQXmalI.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.gM0EQXmalI.Columns.Add(this.colFoodAllergy);
      this.gM0EQXmalI.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AllergyGrid_MouseUp);
      // 
      // colEnvironmentalAllergy
      // 
      this.colEnvironmentalAllergy.HeaderText = "Allergy";
      this.colEnvironmentalAllergy.Name = "Allergy";
      // 
      // Kcn07f1ZWp
      // 
      this.Kcn07f1ZWp.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Kcn07f1ZWp.RowHeadersVisible = false;
      this.Kcn07f1ZWp.AllowUserToAddRows = false;
      this.Kcn07f1ZWp.ReadOnly = true;
      this.Kcn07f1ZWp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.Kcn07f1ZWp.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.Kcn07f1ZWp.Columns.Add(this.colEnvironmentalAllergy);
      this.Kcn07f1ZWp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AllergyGrid_MouseUp);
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
      this.Controls.Add(this.VPc0CKDLhb);
      this.Controls.Add(this.toolStrip);
      this.Name = "SummarySheet";
      this.Load += new System.EventHandler(this.SummarySheet_Load);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SummarySheet_FormClosing);
    }
  }
}
