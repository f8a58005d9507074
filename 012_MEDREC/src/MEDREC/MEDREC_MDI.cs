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
        public static bool Restart;

        private readonly ToolStripTextBox txtPatientID = new ToolStripTextBox { Name = "txtPatientID", Text = "1", Width = 80 };
        private readonly ToolStripStatusLabel lblStatus = new ToolStripStatusLabel();

        public MEDREC_MDI()
        {
            Text = "MEDREC";
            IsMdiContainer = true;
            ClientSize = new Size(1000, 680);
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem chart = new ToolStripMenuItem("Chart");
            chart.DropDownItems.Add("Open Summary Sheet", null, (sender, e) => OpenSummarySheet(Convert.ToInt64(txtPatientID.Text))).Name = "mnuSummarySheet";
            chart.DropDownItems.Add("Fax Numbers", null, (sender, e) => OpenFaxNumbers()).Name = "mnuFaxNumbers";
            chart.DropDownItems.Add("Log Off", null, (sender, e) => { Restart = true; Close(); }).Name = "mnuLogOff";
            chart.DropDownItems.Add("Exit", null, (sender, e) => Close()).Name = "mnuExit";
            menu.Items.Add(chart);
            menu.Items.Add(new ToolStripLabel("Patient ID:"));
            menu.Items.Add(txtPatientID);
            MainMenuStrip = menu;
            StatusStrip status = new StatusStrip();
            status.Items.Add(lblStatus);
            Controls.Add(menu);
            Controls.Add(status);
            Load += (sender, e) =>
            {
                if (Start_Up.Session == null)
                {
                    Close();
                    return;
                }
                lblStatus.Text = Start_Up.Session.USERNAME;
            };
        }

        public SummarySheet OpenSummarySheet(long patientID)
        {
            SummarySheet sheet = new SummarySheet(Start_Up.Session, "Patient " + patientID, text => lblStatus.Text = text, patientID);
            sheet.MdiParent = this;
            sheet.Show();
            return sheet;
        }

        /// <summary>
        /// The fax number of each location (FaxStorage.FaxDetailsData).
        /// </summary>
        public Form OpenFaxNumbers()
        {
            FaxStorage.FaxDetailsData faxDetails = new FaxStorage.FaxDetailsData(Start_Up.Session.ConnectionString);
            Form form = new Form { Text = "Fax Numbers", ClientSize = new Size(420, 260), MdiParent = this };
            DataGridView grid = new DataGridView { Dock = DockStyle.Top, Height = 200, ReadOnly = true, DataSource = faxDetails.GetAllFaxDetails() };
            TextBox txtLocation = new TextBox { Name = "txtLocation" };
            txtLocation.SetBounds(10, 220, 150, 22);
            TextBox txtNumber = new TextBox { Name = "txtNumber" };
            txtNumber.SetBounds(170, 220, 150, 22);
            Button btnSave = new Button { Text = "Save" };
            btnSave.SetBounds(330, 218, 80, 26);
            btnSave.Click += (sender, e) =>
            {
                if (!faxDetails.SaveFaxDetails(txtLocation.Text, txtNumber.Text))
                {
                    MessageBox.Show("The fax number was not saved.", form.Text);
                }
                grid.DataSource = faxDetails.GetAllFaxDetails();
            };
            form.Controls.AddRange(new Control[] { grid, txtLocation, txtNumber, btnSave });
            form.Show();
            return form;
        }
    }
}
