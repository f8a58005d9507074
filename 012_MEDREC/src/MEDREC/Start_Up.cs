/*
 * Runs the sign-in dialog before the main window. The database fields are enabled only when the
 * database object reports no configuration file. OK connects if those fields are enabled, checks
 * that a connection string came back, and then verifies the user. On success the static Session
 * holds the user's connection string, name and code, and the form closes; Cancel clears Session.
 * The main window reads Session on load and closes when it is null.
 */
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

        /// <summary>
        /// Holds the connection made in btnOK_Click, from which GetConnectionString is read.
        /// </summary>
        private JalleVel.Database database = new JalleVel.Database();
        private System.Windows.Forms.GroupBox databaseGroup;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Label lblDatabaseUser;
        private System.Windows.Forms.TextBox txtDatabaseUser;
        private System.Windows.Forms.Label lblDatabasePassword;
        private System.Windows.Forms.TextBox txtDatabasePassword;
        private System.Windows.Forms.GroupBox signInGroup;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public Start_Up()
        {
            InitializeComponent();
            databaseGroup.Enabled = !database.CheckConfigurationFile();
        }

        private void InitializeComponent()
        {
            this.databaseGroup = new System.Windows.Forms.GroupBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.lblDatabaseUser = new System.Windows.Forms.Label();
            this.txtDatabaseUser = new System.Windows.Forms.TextBox();
            this.lblDatabasePassword = new System.Windows.Forms.Label();
            this.txtDatabasePassword = new System.Windows.Forms.TextBox();
            this.signInGroup = new System.Windows.Forms.GroupBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            // 
            // databaseGroup
            // 
            this.databaseGroup.Controls.Add(this.lblLocation);
            this.databaseGroup.Controls.Add(this.txtLocation);
            this.databaseGroup.Controls.Add(this.lblDatabaseUser);
            this.databaseGroup.Controls.Add(this.txtDatabaseUser);
            this.databaseGroup.Controls.Add(this.lblDatabasePassword);
            this.databaseGroup.Controls.Add(this.txtDatabasePassword);
            this.databaseGroup.Location = new System.Drawing.Point(10, 5);
            this.databaseGroup.Size = new System.Drawing.Size(360, 110);
            this.databaseGroup.Text = "Database";
            // 
            // lblLocation
            // 
            this.lblLocation.Location = new System.Drawing.Point(10, 23);
            this.lblLocation.Size = new System.Drawing.Size(90, 18);
            this.lblLocation.Text = "Location";
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(105, 20);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(240, 22);
            // 
            // lblDatabaseUser
            // 
            this.lblDatabaseUser.Location = new System.Drawing.Point(10, 51);
            this.lblDatabaseUser.Size = new System.Drawing.Size(90, 18);
            this.lblDatabaseUser.Text = "User";
            // 
            // txtDatabaseUser
            // 
            this.txtDatabaseUser.Location = new System.Drawing.Point(105, 48);
            this.txtDatabaseUser.Name = "txtDatabaseUser";
            this.txtDatabaseUser.Size = new System.Drawing.Size(240, 22);
            this.txtDatabaseUser.Text = "SYSDBA";
            // 
            // lblDatabasePassword
            // 
            this.lblDatabasePassword.Location = new System.Drawing.Point(10, 79);
            this.lblDatabasePassword.Size = new System.Drawing.Size(90, 18);
            this.lblDatabasePassword.Text = "Password";
            // 
            // txtDatabasePassword
            // 
            this.txtDatabasePassword.Location = new System.Drawing.Point(105, 76);
            this.txtDatabasePassword.Name = "txtDatabasePassword";
            this.txtDatabasePassword.Size = new System.Drawing.Size(240, 22);
            this.txtDatabasePassword.UseSystemPasswordChar = true;
            // 
            // signInGroup
            // 
            this.signInGroup.Controls.Add(this.lblUserName);
            this.signInGroup.Controls.Add(this.txtUserName);
            this.signInGroup.Controls.Add(this.lblPassword);
            this.signInGroup.Controls.Add(this.txtPassword);
            this.signInGroup.Location = new System.Drawing.Point(10, 120);
            this.signInGroup.Size = new System.Drawing.Size(360, 82);
            this.signInGroup.Text = "Sign in";
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(10, 23);
            this.lblUserName.Size = new System.Drawing.Size(90, 18);
            this.lblUserName.Text = "User Name";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(105, 20);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(240, 22);
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(10, 51);
            this.lblPassword.Size = new System.Drawing.Size(90, 18);
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(105, 48);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(240, 22);
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Crimson;
            this.lblMessage.Location = new System.Drawing.Point(10, 208);
            this.lblMessage.Size = new System.Drawing.Size(360, 18);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(200, 232);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(290, 232);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Start_Up
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 270);
            this.Controls.Add(this.databaseGroup);
            this.Controls.Add(this.signInGroup);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MEDREC - Sign In";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (databaseGroup.Enabled)
            {
                // Location and user are trimmed, while the password is passed as typed.
                database.ConnecttoDatabase(txtLocation.Text.Trim(), txtDatabaseUser.Text.Trim(), txtDatabasePassword.Text);
            }
            string connectionString = database.GetConnectionString();
            if (connectionString == "")
            {
                lblMessage.Text = "The database cannot be reached.";
                // Enabling the fields makes the next OK connect with whatever is entered there.
                databaseGroup.Enabled = true;
                return;
            }
            Session = SignIn(connectionString, txtUserName.Text.Trim(), txtPassword.Text);
            if (Session == null)
            {
                lblMessage.Text = "Wrong user name or password.";
                // The form stays open for another try, and Session stays null.
                return;
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Session = null;
            Close();
        }

        /// <summary>
        /// Checks the user against USERMASTER and opens the user's session record; null when refused.
        /// </summary>
        private static UserContext SignIn(string connectionString, string userName, string password)
        {
            JalleVel.Users users = new JalleVel.Users(connectionString);
            if (!users.VerifyUser(userName, password))
            {
                return null;
            }
            UserContext session = new UserContext();
            session.ConnectionString = connectionString;
            session.USERNAME = userName;
            session.USERCODE = users.GetUserCode(userName);
            // Adds an ONLINEUSERS row with the user code and the address GetIPAddress returns
            // before the session is handed back.
            new Database().UpdateDatabase("INSERT INTO ONLINEUSERS (USERCODE, IPADDRESS) VALUES (@p0, @p1)", connectionString, session.USERCODE, new JalleVel.GeneralUtility().GetIPAddress());
            return session;
        }
    }
}
