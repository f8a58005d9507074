namespace MEDREC
{
  public partial class SummarySheet
  {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ToolStrip toolStrip;
    private System.Windows.Forms.SplitContainer VPc0CKDLhb;
    private System.Windows.Forms.TreeView Gvb0eTPilP;
    private System.Windows.Forms.ImageList documentImages;
    private System.Windows.Forms.ListView ip;
    private System.Windows.Forms.ContextMenuStrip xSu0Ri0vw9;
    private System.Windows.Forms.TabControl REqyYvtRZG;
    private System.Windows.Forms.GroupBox Kiwy7uEoJZ, BgaEvdjX2s, Dhs0pCBpNg, etH0DxkOOQ, MbS0rCOSjN, JKlyIr004V, IPKyzou6sD;
    private System.Windows.Forms.Panel jx;
    private System.Windows.Forms.TextBox id, txtFName, txtLName, txtVistingDate, txtFName2, txtLName2, KDIy1pcGMb;
    private System.Windows.Forms.DateTimePicker kY4EjGo1Qn, qe5yjGUAY9;
    private System.Windows.Forms.ComboBox BgP0Pb4CZM;
    private System.Windows.Forms.DataGridView HsN0HwyvJx, gM0EQXmalI, Kcn07f1ZWp, K2Kq979EJA, jo, cT2EpmZVkn;

    private UserContext hs;
    private System.Action<string> c0YeQkrhS2;
    private string fWYekkGkDw = "";
    private string ht = "";
    private string visitDate = "";
    private string elwewyUkmd = "";
    private long Fi0ys0BZG8, oNky9UvsCc, hApypQIq1a, mSJyaRCUoL;
    private long dL2yGqtTMd;
    private bool EHwyNyxpFL, hx;
    private MedrecConstants.FunctionMode opMode;
    private MEDREC.DeletionType jLoySKZiXl;
    private FormUtility dM7ev0Pmgq = new FormUtility();
    private JalleVel.GeneralUtility T57yPia6V0 = new JalleVel.GeneralUtility();

    /// <summary>
    /// The summary sheet of one patient for the signed-in user; listener receives the status text.
    /// </summary>
    public SummarySheet(UserContext session, string title, System.Action<string> listener, long patientID)
    {
      InitializeComponent();
      hs = session;
      fWYekkGkDw = title;
      c0YeQkrhS2 = listener;
      Fi0ys0BZG8 = patientID;
      Text = title;
      id.Text = patientID.ToString();
      Load += (sender, e) =>
      {
        VPc0CKDLhb.SplitterDistance = 200;
        Sk4ePgtpCc();
      };
    }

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
      components = new System.ComponentModel.Container();
      toolStrip = new System.Windows.Forms.ToolStrip();
      toolStrip.Items.Add("New Visit", null, btnNewPatient_Click).Name = "btnNewPatient";
      toolStrip.Items.Add("Signature", null, SaveSignature_Click).Name = "btnSignature";
      toolStrip.Items.Add("Hide Panel", null, HideSidePanel_Click).Name = "btnHidePanel";
      toolStrip.Items.Add("Show Panel", null, ShowSidePanel_Click).Name = "btnShowPanel";

      documentImages = new System.Windows.Forms.ImageList(components);
      for (int i = 0; i < 9; i++)
      {
        documentImages.Images.Add(new System.Drawing.Bitmap(16, 16));
      }
      Gvb0eTPilP = new System.Windows.Forms.TreeView { Dock = System.Windows.Forms.DockStyle.Fill, ImageList = documentImages };
      xSu0Ri0vw9 = new System.Windows.Forms.ContextMenuStrip(components);
      xSu0Ri0vw9.Items.Add("Delete", null, DeleteMenuItem_Click).Name = "DeleteMenuItem";
      ip = new System.Windows.Forms.ListView { Dock = System.Windows.Forms.DockStyle.Bottom, Height = 160, View = System.Windows.Forms.View.List };
      ip.MouseUp += QuickTemplateList_MouseUp;
      VPc0CKDLhb = new System.Windows.Forms.SplitContainer { Dock = System.Windows.Forms.DockStyle.Fill };
      VPc0CKDLhb.Panel1.Controls.Add(Gvb0eTPilP);
      VPc0CKDLhb.Panel1.Controls.Add(ip);

      REqyYvtRZG = new System.Windows.Forms.TabControl { Dock = System.Windows.Forms.DockStyle.Fill, DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed };
      REqyYvtRZG.DrawItem += MainTabs_DrawItem;
      string summaryTab = StringDecoder.DecodeUnicodeBase64("UwB1AG0AbQBhAHIAeQAgAFMAaABlAGUAdAA=");
      System.Windows.Forms.TabPage summaryPage = new System.Windows.Forms.TabPage(summaryTab) { Name = summaryTab, AutoScroll = true };
      REqyYvtRZG.TabPages.Add(summaryPage);
      VPc0CKDLhb.Panel2.Controls.Add(REqyYvtRZG);

      System.Windows.Forms.GroupBox visitGroup = Group("Visit", 8, 8, 600, 80);
      id = Field(visitGroup, "Patient ID", 10, 20);
      txtVistingDate = Field(visitGroup, "Visit Date", 300, 20);
      kY4EjGo1Qn = new System.Windows.Forms.DateTimePicker { Format = System.Windows.Forms.DateTimePickerFormat.Custom, CustomFormat = "MM/dd/yyyy HH:mm:ss" };
      kY4EjGo1Qn.SetBounds(10, 50, 180, 22);
      qe5yjGUAY9 = new System.Windows.Forms.DateTimePicker { Format = System.Windows.Forms.DateTimePickerFormat.Short };
      qe5yjGUAY9.SetBounds(200, 50, 120, 22);
      BgP0Pb4CZM = new System.Windows.Forms.ComboBox { DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList };
      BgP0Pb4CZM.Items.AddRange(new object[] { "", "1", "2" });
      BgP0Pb4CZM.SetBounds(330, 50, 80, 22);
      KDIy1pcGMb = new System.Windows.Forms.TextBox();
      KDIy1pcGMb.SetBounds(420, 50, 170, 22);
      KDIy1pcGMb.KeyPress += Control_KeyPress;
      visitGroup.Controls.AddRange(new System.Windows.Forms.Control[] { kY4EjGo1Qn, qe5yjGUAY9, BgP0Pb4CZM, KDIy1pcGMb });
      Kiwy7uEoJZ = Group("Patient", 8, 92, 600, 50);
      txtFName = Field(Kiwy7uEoJZ, "First Name", 10, 20);
      txtLName = Field(Kiwy7uEoJZ, "Last Name", 300, 20);
      txtFName.TextChanged += FirstNameCopy_TextChanged;
      txtLName.TextChanged += LastNameCopy_TextChanged;

      BgaEvdjX2s = Group("Patient (copy)", 8, 146, 600, 50);
      txtFName2 = Field(BgaEvdjX2s, "First Name", 10, 20);
      txtLName2 = Field(BgaEvdjX2s, "Last Name", 300, 20);
      txtFName2.TextChanged += FirstNameCrossReference_TextChanged;
      jx = new System.Windows.Forms.Panel();
      jx.SetBounds(8, 198, 600, 2);

      Dhs0pCBpNg = Group("Medication Allergies", 8, 202, 196, 140);
      etH0DxkOOQ = Group("Food Allergies", 210, 202, 196, 140);
      MbS0rCOSjN = Group("Environmental Allergies", 412, 202, 196, 140);
      JKlyIr004V = Group("Medications", 8, 346, 298, 120);
      IPKyzou6sD = Group("History", 310, 346, 298, 120);
      HsN0HwyvJx = Grid(Dhs0pCBpNg, "Allergy");
      gM0EQXmalI = Grid(etH0DxkOOQ, "Allergy");
      Kcn07f1ZWp = Grid(MbS0rCOSjN, "Allergy");
      K2Kq979EJA = Grid(JKlyIr004V, "Medication");
      jo = Grid(IPKyzou6sD, "Entry");
      cT2EpmZVkn = Grid(IPKyzou6sD, "Entry");
      jo.Dock = System.Windows.Forms.DockStyle.Left;
      jo.Width = 145;
      HsN0HwyvJx.MouseUp += AllergyGrid_MouseUp;
      gM0EQXmalI.MouseUp += AllergyGrid_MouseUp;
      Kcn07f1ZWp.MouseUp += AllergyGrid_MouseUp;
      summaryPage.Controls.AddRange(new System.Windows.Forms.Control[] { visitGroup, Kiwy7uEoJZ, BgaEvdjX2s, jx, Dhs0pCBpNg, etH0DxkOOQ, MbS0rCOSjN, JKlyIr004V, IPKyzou6sD });

      ClientSize = new System.Drawing.Size(880, 560);
      Controls.Add(VPc0CKDLhb);
      Controls.Add(toolStrip);
      Name = "SummarySheet";
      FormClosing += SummarySheet_FormClosing;
    }

    private static System.Windows.Forms.GroupBox Group(string text, int x, int y, int width, int height)
    {
      System.Windows.Forms.GroupBox group = new System.Windows.Forms.GroupBox { Text = text };
      group.SetBounds(x, y, width, height);
      return group;
    }

    private static System.Windows.Forms.TextBox Field(System.Windows.Forms.Control parent, string label, int x, int y)
    {
      System.Windows.Forms.Label caption = new System.Windows.Forms.Label { Text = label };
      caption.SetBounds(x, y + 3, 75, 18);
      System.Windows.Forms.TextBox box = new System.Windows.Forms.TextBox();
      box.SetBounds(x + 80, y, 190, 22);
      parent.Controls.Add(caption);
      parent.Controls.Add(box);
      return box;
    }

    private static System.Windows.Forms.DataGridView Grid(System.Windows.Forms.Control parent, string column)
    {
      System.Windows.Forms.DataGridView grid = new System.Windows.Forms.DataGridView { Dock = System.Windows.Forms.DockStyle.Fill, RowHeadersVisible = false, AllowUserToAddRows = false, ReadOnly = true, SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill };
      grid.Columns.Add(column, column);
      parent.Controls.Add(grid);
      return grid;
    }
  }
}
