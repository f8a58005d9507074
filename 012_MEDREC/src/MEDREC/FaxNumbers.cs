/*
 * Lists the stored fax numbers in a read-only grid and adds new ones from the two text boxes. One
 * data object, built from the connection string, does both the reads and the saves, and the grid
 * is reloaded from it after every save attempt.
 */
using System;
using System.Windows.Forms;

namespace MEDREC
{
    /// <summary>
    /// The fax number of each location (FaxStorage.FaxDetailsData); Save adds one.
    /// </summary>
    public class FaxNumbers : Form
    {
        private FaxStorage.FaxDetailsData faxDetails;
        private System.Windows.Forms.DataGridView grdFaxNumbers;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.TextBox txtNumber;
        private System.Windows.Forms.Button btnSave;

        public FaxNumbers(string connectionString)
        {
            InitializeComponent();
            faxDetails = new FaxStorage.FaxDetailsData(connectionString);
            grdFaxNumbers.DataSource = faxDetails.GetAllFaxDetails();
        }

        private void InitializeComponent()
        {
            this.grdFaxNumbers = new System.Windows.Forms.DataGridView();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.txtNumber = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            // 
            // grdFaxNumbers
            // 
            this.grdFaxNumbers.Dock = System.Windows.Forms.DockStyle.Top;
            this.grdFaxNumbers.Height = 200;
            this.grdFaxNumbers.ReadOnly = true;
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(10, 220);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(150, 22);
            // 
            // txtNumber
            // 
            this.txtNumber.Location = new System.Drawing.Point(170, 220);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new System.Drawing.Size(150, 22);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(330, 218);
            this.btnSave.Size = new System.Drawing.Size(80, 26);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FaxNumbers
            // 
            this.ClientSize = new System.Drawing.Size(420, 260);
            this.Controls.Add(this.grdFaxNumbers);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.txtNumber);
            this.Controls.Add(this.btnSave);
            this.Text = "Fax Numbers";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A false result only shows a message titled with the form caption; the entries stay
            // in the boxes.
            if (!faxDetails.SaveFaxDetails(txtLocation.Text, txtNumber.Text))
            {
                MessageBox.Show("The fax number was not saved.", Text);
            }
            grdFaxNumbers.DataSource = faxDetails.GetAllFaxDetails();
        }
    }
}
