/*
 * Hosts the main window that follows sign-in. On load it closes itself when Start_Up left no
 * session, and otherwise shows the user name in the status bar. Its Chart menu opens summary
 * sheets and the fax-number list as child windows, and both use the shared Start_Up.Session. Log
 * Off and Exit both close the window, which ends its Application.Run. Only Log Off first sets
 * Restart, which Program reads afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MEDREC
{
    /// <summary>
    /// The main window: opens a patient's summary sheet and the fax numbers as child windows.
    /// Log Off sets Restart, so the program starts again with the sign-in.
    /// </summary>
    public class MEDREC_MDI : Form
    {
        /// <summary>
        /// Static so that it outlives the window; Program checks it after Application.Run returns.
        /// </summary>
        public static bool Restart;

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuChart;
        private System.Windows.Forms.ToolStripMenuItem mnuSummarySheet;
        private System.Windows.Forms.ToolStripMenuItem mnuFaxNumbers;
        private System.Windows.Forms.ToolStripMenuItem mnuLogOff;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripLabel lblPatientID;
        private System.Windows.Forms.ToolStripTextBox txtPatientID;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;

        public MEDREC_MDI()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuChart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSummarySheet = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFaxNumbers = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLogOff = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.lblPatientID = new System.Windows.Forms.ToolStripLabel();
            this.txtPatientID = new System.Windows.Forms.ToolStripTextBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.Add(this.mnuChart);
            this.menuStrip.Items.Add(this.lblPatientID);
            this.menuStrip.Items.Add(this.txtPatientID);
            // 
            // mnuChart
            // 
            this.mnuChart.DropDownItems.Add(this.mnuSummarySheet);
            this.mnuChart.DropDownItems.Add(this.mnuFaxNumbers);
            this.mnuChart.DropDownItems.Add(this.mnuLogOff);
            this.mnuChart.DropDownItems.Add(this.mnuExit);
            this.mnuChart.Text = "Chart";
            // 
            // mnuSummarySheet
            // 
            this.mnuSummarySheet.Name = "mnuSummarySheet";
            this.mnuSummarySheet.Text = "Open Summary Sheet";
            this.mnuSummarySheet.Click += new System.EventHandler(this.mnuSummarySheet_Click);
            // 
            // mnuFaxNumbers
            // 
            this.mnuFaxNumbers.Name = "mnuFaxNumbers";
            this.mnuFaxNumbers.Text = "Fax Numbers";
            this.mnuFaxNumbers.Click += new System.EventHandler(this.mnuFaxNumbers_Click);
            // 
            // mnuLogOff
            // 
            this.mnuLogOff.Name = "mnuLogOff";
            this.mnuLogOff.Text = "Log Off";
            this.mnuLogOff.Click += new System.EventHandler(this.mnuLogOff_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "Exit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // lblPatientID
            // 
            this.lblPatientID.Text = "Patient ID:";
            // 
            // txtPatientID
            // 
            this.txtPatientID.Name = "txtPatientID";
            this.txtPatientID.Size = new System.Drawing.Size(80, 23);
            // Mono sizes a tool-strip text box to its text; the minimum size keeps it wide.
            this.txtPatientID.TextBox.MinimumSize = new System.Drawing.Size(80, 0);
            this.txtPatientID.Text = "1";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.Add(this.lblStatus);
            // 
            // MEDREC_MDI
            // 
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.statusStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Text = "MEDREC";
            this.Load += new System.EventHandler(this.MEDREC_MDI_Load);
        }

        private void MEDREC_MDI_Load(object sender, EventArgs e)
        {
            // Session is null when sign-in was cancelled or closed, and closing here ends the
            // program's second message loop.
            if (Start_Up.Session == null)
            {
                Close();
                return;
            }
            lblStatus.Text = Start_Up.Session.USERNAME;
        }

        private void mnuSummarySheet_Click(object sender, EventArgs e)
        {
            long patientID;
            // Text such as "12a", or an empty box, fails to parse and opens no sheet.
            if (!long.TryParse(txtPatientID.Text, out patientID))
            {
                MessageBox.Show("The Patient ID must be a number.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            OpenSummarySheet(patientID);
        }

        private void mnuFaxNumbers_Click(object sender, EventArgs e)
        {
            OpenFaxNumbers();
        }

        private void mnuLogOff_Click(object sender, EventArgs e)
        {
            Restart = true;
            Close();
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ShowStatus(string text)
        {
            lblStatus.Text = text;
        }

        public SummarySheet OpenSummarySheet(long patientID)
        {
            // Each call makes a new child window, even for a patient already open; ShowStatus is
            // passed so the sheet can write to this window's status bar.
            SummarySheet sheet = new SummarySheet(Start_Up.Session, "Patient " + patientID, new System.Action<string>(this.ShowStatus), patientID);
            sheet.MdiParent = this;
            sheet.Show();
            return sheet;
        }

        /// <summary>
        /// The fax number of each location (FaxStorage.FaxDetailsData).
        /// </summary>
        public Form OpenFaxNumbers()
        {
            FaxNumbers form = new FaxNumbers(Start_Up.Session.ConnectionString);
            form.MdiParent = this;
            form.Show();
            return form;
        }
    }
}
