using System;
using System.Drawing;
using System.Windows.Forms;

namespace MEDREC
{
    /// <summary>
    /// The start: asks for the database when Melmeza.config is missing, then signs the user in.
    /// Session holds the signed-in user; it stays null when the start is cancelled.
    /// </summary>
    public class Start_Up : Form
    {
        public static UserContext Session;

        private readonly JalleVel.Database database = new JalleVel.Database();
        private readonly GroupBox databaseGroup = new GroupBox();
        private readonly TextBox txtLocation = new TextBox { Name = "txtLocation" };
        private readonly TextBox txtDatabaseUser = new TextBox { Name = "txtDatabaseUser", Text = "SYSDBA" };
        private readonly TextBox txtDatabasePassword = new TextBox { Name = "txtDatabasePassword", UseSystemPasswordChar = true };
        private readonly TextBox txtUserName = new TextBox { Name = "txtUserName" };
        private readonly TextBox txtPassword = new TextBox { Name = "txtPassword", UseSystemPasswordChar = true };
        private readonly Label lblMessage = new Label { ForeColor = Color.Crimson };

        public Start_Up()
        {
            Text = "MEDREC - Sign In";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(380, 270);
            databaseGroup.Text = "Database";
            databaseGroup.SetBounds(10, 5, 360, 110);
            AddField(databaseGroup, "Location", txtLocation, 20);
            AddField(databaseGroup, "User", txtDatabaseUser, 48);
            AddField(databaseGroup, "Password", txtDatabasePassword, 76);
            GroupBox signInGroup = new GroupBox { Text = "Sign in" };
            signInGroup.SetBounds(10, 120, 360, 82);
            AddField(signInGroup, "User Name", txtUserName, 20);
            AddField(signInGroup, "Password", txtPassword, 48);
            lblMessage.SetBounds(10, 208, 360, 18);
            Button btnOK = new Button { Text = "OK", Name = "btnOK" };
            btnOK.SetBounds(200, 232, 80, 28);
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button { Text = "Cancel", Name = "btnCancel" };
            btnCancel.SetBounds(290, 232, 80, 28);
            btnCancel.Click += (sender, e) => { Session = null; Close(); };
            Controls.AddRange(new Control[] { databaseGroup, signInGroup, lblMessage, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            databaseGroup.Enabled = !database.CheckConfigurationFile();
        }

        private static void AddField(Control parent, string caption, TextBox box, int y)
        {
            Label label = new Label { Text = caption };
            label.SetBounds(10, y + 3, 90, 18);
            box.SetBounds(105, y, 240, 22);
            parent.Controls.Add(label);
            parent.Controls.Add(box);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (databaseGroup.Enabled)
            {
                database.ConnecttoDatabase(txtLocation.Text.Trim(), txtDatabaseUser.Text.Trim(), txtDatabasePassword.Text);
            }
            string connectionString = database.GetConnectionString();
            if (connectionString == "")
            {
                lblMessage.Text = "The database cannot be reached.";
                databaseGroup.Enabled = true;
                return;
            }
            Session = SignIn(connectionString, txtUserName.Text.Trim(), txtPassword.Text);
            if (Session == null)
            {
                lblMessage.Text = "Wrong user name or password.";
                return;
            }
            Close();
        }

        /// <summary>
        /// Checks the user against USERMASTER and opens the user's session record; null when refused.
        /// </summary>
        public static UserContext SignIn(string connectionString, string userName, string password)
        {
            JalleVel.Users users = new JalleVel.Users(connectionString);
            if (!users.VerifyUser(userName, password))
            {
                return null;
            }
            UserContext session = new UserContext { ConnectionString = connectionString, USERNAME = userName, USERCODE = users.GetUserCode(userName) };
            new Database().UpdateDatabase("INSERT INTO ONLINEUSERS (USERCODE, IPADDRESS) VALUES (@p0, @p1)", connectionString, session.USERCODE, new JalleVel.GeneralUtility().GetIPAddress());
            return session;
        }
    }
}
