/*
 * A fixed progress dialog whose label the caller writes to directly through the public
 * lblProgress.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ProgressDialog
{
    // Shows the progress of a long export; Cancel sets isCancel, which the exporting loop reads.
    public class ProgressForm : Form
    {
        public Label lblProgress;
        /// <summary>
        /// Never reset here: once set, it stays true for the form's life, so a new export needs a
        /// new form or a reset by the caller.
        /// </summary>
        public bool isCancel = false;
        private Button btnCancel;

        public ProgressForm()
        {
            lblProgress = new Label();
            btnCancel = new Button();
            lblProgress.Location = new Point(12, 15);
            lblProgress.Size = new Size(420, 40);
            btnCancel.Location = new Point(357, 62);
            btnCancel.Text = "Cancel";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            ClientSize = new Size(444, 97);
            Controls.Add(lblProgress);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Progress";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form stays open after Cancel; its owner decides when to close it.
            isCancel = true;
        }
    }
}
