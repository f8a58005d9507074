/*
 * Modal password prompt for one object code. OK, or Enter through AcceptButton, checks the typed
 * text against that code's stored password via the Password class. On a match it sets DialogResult
 * to OK, which closes the dialog; a mismatch shows a message, clears the box and keeps the dialog
 * open. Callers set SetObjectCode before showing the dialog and read IsSuccess afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolriMex
{
    // Asks for the password of a protected node before it opens; IsSuccess tells whether it matched.
    public class CheckToAccess : System.Windows.Forms.Form
    {
        private Label lblPassword;
        private TextBox txtPassword;
        private Button btnOk;
        private Button btnCancel;
        private int iNodeLevel = 0;
        /// <summary>
        /// Stays 0 until SetObjectCode is called, and the lookup then runs with code 0.
        /// </summary>
        private long iObjectCode = 0;
        /// <summary>
        /// Holds the result of the latest check; stays false if the dialog is cancelled before any
        /// OK.
        /// </summary>
        private bool bSuccess = false;

        public CheckToAccess()
        {
            lblPassword = new Label();
            txtPassword = new TextBox();
            btnOk = new Button();
            btnCancel = new Button();
            lblPassword.Location = new Point(12, 18);
            lblPassword.Size = new Size(80, 20);
            lblPassword.Text = "Password";
            txtPassword.Location = new Point(95, 15);
            txtPassword.Size = new Size(170, 20);
            txtPassword.PasswordChar = '*';
            btnOk.Location = new Point(95, 50);
            btnOk.Text = "Ok";
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel.Location = new Point(190, 50);
            btnCancel.Text = "Cancel";
            // This DialogResult closes the modal dialog on its own, so Cancel closes it without
            // running any check.
            btnCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(280, 85);
            Controls.AddRange(new Control[] { lblPassword, txtPassword, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Enter Password";
        }

        public int SetNode
        {
            set { iNodeLevel = value; }
        }

        public long SetObjectCode
        {
            set { iObjectCode = value; }
        }

        public bool IsSuccess
        {
            get { return bSuccess; }
        }

        // Checks the typed password against the node's; true when it matches.
        private bool CheckPassword(string PasswordValue)
        {
            Password clsPassword = new Password();
            bSuccess = clsPassword.ComparePassword(clsPassword.GetPassword(iObjectCode), PasswordValue);
            return bSuccess;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // btnOk has no DialogResult of its own, so only this assignment closes the form, and a
            // wrong password leaves it open for another try.
            if (CheckPassword(txtPassword.Text))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Invalid password.", "Future Filing", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtPassword.Text = "";
                txtPassword.Focus();
            }
        }
    }
}
