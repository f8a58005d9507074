/*
 * Dialog for setting, changing or removing the current user's scan password. The caller sets the
 * static LogInUser, which both buttons use to look up the user code, and AlreadyScanPassword
 * before the dialog loads. Load then enables either the two checkboxes or the password boxes.
 * After the dialog closes, the caller can read ScanPassword (the accepted password, or empty) and
 * validpassword.
 */
using System;
using System.Windows.Forms;

namespace SolriMex 
{
	public class ScannPassword : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btncancel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox txtconfirmpassword;
		private System.Windows.Forms.Label lblconfirmpassword;
		private System.Windows.Forms.TextBox txtpassword;
		private System.Windows.Forms.Label lblNewPassword;
		private System.Windows.Forms.CheckBox chkRemovePassword;
		private System.Windows.Forms.CheckBox chkChangPassword;
		private System.Windows.Forms.Panel panel2;

		/// <summary>
		/// Static fields, so their values are shared by every instance; PasswordCheck reads and
		/// writes Password.
		/// </summary>
		public static string Password = "";
		public static string ConnectionString = "";
		public static string LogInUser = "";

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Both checkboxes start disabled and Load sets their real state. AcceptButton and
		/// CancelButton map Enter and Esc to OK and Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOk = new System.Windows.Forms.Button();
			this.btncancel = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtconfirmpassword = new System.Windows.Forms.TextBox();
			this.lblconfirmpassword = new System.Windows.Forms.Label();
			this.txtpassword = new System.Windows.Forms.TextBox();
			this.lblNewPassword = new System.Windows.Forms.Label();
			this.chkRemovePassword = new System.Windows.Forms.CheckBox();
			this.chkChangPassword = new System.Windows.Forms.CheckBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOk.Location = new System.Drawing.Point(83, 93);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(81, 23);
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "Ok";
			this.btnOk.UseVisualStyleBackColor = false;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btncancel
			// 
			this.btncancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.btncancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btncancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btncancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btncancel.Location = new System.Drawing.Point(185, 93);
			this.btncancel.Name = "btncancel";
			this.btncancel.Size = new System.Drawing.Size(81, 23);
			this.btncancel.TabIndex = 5;
			this.btncancel.Text = "Cancel";
			this.btncancel.UseVisualStyleBackColor = false;
			this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.txtconfirmpassword);
			this.panel1.Controls.Add(this.lblconfirmpassword);
			this.panel1.Controls.Add(this.txtpassword);
			this.panel1.Controls.Add(this.lblNewPassword);
			this.panel1.Location = new System.Drawing.Point(1, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(278, 61);
			this.panel1.TabIndex = 7;
			// 
			// txtconfirmpassword
			// 
			this.txtconfirmpassword.Location = new System.Drawing.Point(95, 34);
			this.txtconfirmpassword.MaxLength = 50;
			this.txtconfirmpassword.Name = "txtconfirmpassword";
			this.txtconfirmpassword.PasswordChar = '*';
			this.txtconfirmpassword.Size = new System.Drawing.Size(183, 20);
			this.txtconfirmpassword.TabIndex = 7;
			// 
			// lblconfirmpassword
			// 
			this.lblconfirmpassword.AutoSize = true;
			this.lblconfirmpassword.Location = new System.Drawing.Point(10, 37);
			this.lblconfirmpassword.Name = "lblconfirmpassword";
			this.lblconfirmpassword.Size = new System.Drawing.Size(85, 13);
			this.lblconfirmpassword.TabIndex = 6;
			this.lblconfirmpassword.Text = "Cofirm Password";
			// 
			// txtpassword
			// 
			this.txtpassword.Location = new System.Drawing.Point(95, 7);
			this.txtpassword.MaxLength = 50;
			this.txtpassword.Name = "txtpassword";
			this.txtpassword.PasswordChar = '*';
			this.txtpassword.Size = new System.Drawing.Size(183, 20);
			this.txtpassword.TabIndex = 5;
			// 
			// lblNewPassword
			// 
			this.lblNewPassword.AutoSize = true;
			this.lblNewPassword.Location = new System.Drawing.Point(10, 10);
			this.lblNewPassword.Name = "lblNewPassword";
			this.lblNewPassword.Size = new System.Drawing.Size(78, 13);
			this.lblNewPassword.TabIndex = 4;
			this.lblNewPassword.Text = "New Password";
			// 
			// chkRemovePassword
			// 
			this.chkRemovePassword.AutoSize = true;
			this.chkRemovePassword.Enabled = false;
			this.chkRemovePassword.Location = new System.Drawing.Point(12, 3);
			this.chkRemovePassword.Name = "chkRemovePassword";
			this.chkRemovePassword.Size = new System.Drawing.Size(115, 17);
			this.chkRemovePassword.TabIndex = 8;
			this.chkRemovePassword.Text = "Remove Password";
			this.chkRemovePassword.UseVisualStyleBackColor = true;
			this.chkRemovePassword.CheckedChanged += new System.EventHandler(this.chkRemovePassword_CheckedChanged);
			// 
			// chkChangPassword
			// 
			this.chkChangPassword.AutoSize = true;
			this.chkChangPassword.Enabled = false;
			this.chkChangPassword.Location = new System.Drawing.Point(145, 3);
			this.chkChangPassword.Name = "chkChangPassword";
			this.chkChangPassword.Size = new System.Drawing.Size(112, 17);
			this.chkChangPassword.TabIndex = 9;
			this.chkChangPassword.Text = "Change Password";
			this.chkChangPassword.UseVisualStyleBackColor = true;
			this.chkChangPassword.CheckedChanged += new System.EventHandler(this.chkChangPassword_CheckedChanged);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.chkRemovePassword);
			this.panel2.Controls.Add(this.chkChangPassword);
			this.panel2.Location = new System.Drawing.Point(1, 61);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(279, 26);
			this.panel2.TabIndex = 10;
			// 
			// ScannPassword
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btncancel;
			this.ClientSize = new System.Drawing.Size(281, 120);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btncancel);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScannPassword";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Password for scanned Documents";
			this.Load += new System.EventHandler(this.ScannPassword_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		public static string PasswordCheck
		{
			get
			{
				return Password;
			}
			set
			{
				Password = value;
			}
		}
		/// <summary>
		/// Holds the password accepted by OK; remove and cancel set it to "".
		/// </summary>
		public string passwordaaa="";
		/// <summary>
		/// Read by Load. The Remove handler sets it to true and the Change handler sets it to
		/// false.
		/// </summary>
		public bool AlreadyPassword = false;
		public bool validpassword = false ;

		public bool AlreadyScanPassword
		{
			get
			{
				return AlreadyPassword;
			}
			set
			{
				AlreadyPassword=value;
			}
		}

		public string ScanPassword
		{
			get
			{
				return passwordaaa;
			}
			set
			{
				passwordaaa=value;
			}
		}
		public bool i=false;
		public ScannPassword()
		{
			InitializeComponent();
		}

		/// <summary>
		/// With Remove checked, deletes the stored password and closes. Otherwise both trimmed
		/// entries must be non-empty and equal. They are saved with false when Change is checked
		/// and true when it is not, and the dialog closes; any other entry shows the mismatch
		/// warning. With both boxes exactly empty and no checkbox ticked, the user is asked. Yes
		/// keeps the dialog open and No closes it; both set validpassword from isScanLockOn.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			Scanning s = new Scanning();
			Users u = new Users();
			long usercode=u.GetUserCode(LogInUser);
			DialogResult dr;


			if(chkRemovePassword.Checked)
			{
				s.DeletePassword(u.GetUserCode(LogInUser));
				validpassword = false;
				passwordaaa="";
				this.Close();
			}
			else
			{
				if(chkChangPassword.Checked)
				{
					txtpassword.Enabled=true;
					txtconfirmpassword.Enabled=true;
					validpassword=true;

					if((txtpassword.Text.Trim() !="" && txtconfirmpassword.Text.Trim()!="") && (txtconfirmpassword.Text.Trim()==txtpassword.Text.Trim()))
					{
						passwordaaa=txtpassword.Text.Trim();
						s.InsertUpdateScanPassword(u.GetUserCode(LogInUser),txtpassword.Text.Trim(),false);
						this.Close();
					}
					else
					{
						MessageBox.Show("Your provided password does not match.","Future Filing",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						txtconfirmpassword.Focus();
						txtconfirmpassword.SelectAll();
					}
				}
				else
				{
					if((txtpassword.Text.Trim() !="" && txtconfirmpassword.Text.Trim()!="") && (txtconfirmpassword.Text.Trim()==txtpassword.Text.Trim()))
					{
						passwordaaa=txtpassword.Text.Trim();
						s.InsertUpdateScanPassword(u.GetUserCode(LogInUser),txtpassword.Text.Trim(),true);
						validpassword=true;
						this.Close();
					}
					else if(chkRemovePassword.Checked==false && chkChangPassword.Checked==false && txtpassword.Text=="" && txtconfirmpassword.Text=="")
					{
						dr = MessageBox.Show("You have not selected any object, do you want to change or remove the password?","Future Filing",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation);
						if(dr==DialogResult.Yes)
						{
							validpassword=s.isScanLockOn(usercode);
						}
						else
						{
							validpassword=s.isScanLockOn(usercode);
							this.Close();
						}
					}
					else
					{
						MessageBox.Show("Your provided password does not match.","Future Filing",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						txtconfirmpassword.Focus();
						txtconfirmpassword.SelectAll();
					}
				}
			}
		}

		/// <summary>
		/// Clears the password and reloads validpassword from isScanLockOn before closing.
		/// </summary>
		private void btncancel_Click(object sender, System.EventArgs e)
		{
			Users u = new Users();
			Scanning s = new Scanning();
			passwordaaa = "";
			long usercode=u.GetUserCode(LogInUser);
			validpassword=s.isScanLockOn(usercode);
			this.Close();
		}

		/// <summary>
		/// If Change was checked, unchecking it runs its handler, which sets AlreadyPassword back
		/// to false and clears and disables both boxes.
		/// </summary>
		private void chkRemovePassword_CheckedChanged(object sender, System.EventArgs e)
		{
			AlreadyPassword=true;
			if(chkRemovePassword.Checked)
			{
				chkChangPassword.Checked=false;
				txtpassword.Enabled=false;
				txtconfirmpassword.Enabled=false;
			}
		}

		/// <summary>
		/// Unchecking Change empties and disables the password boxes, so leftover text cannot be
		/// saved.
		/// </summary>
		private void chkChangPassword_CheckedChanged(object sender, System.EventArgs e)
		{
			AlreadyPassword=false;
			if(chkChangPassword.Checked)
			{
				chkRemovePassword.Checked=false;
				txtpassword.Enabled=true;
				txtconfirmpassword.Enabled=true;
			}
			else
			{
				txtpassword.Text="";
				txtconfirmpassword.Text="";
				txtpassword.Enabled=false;
				txtconfirmpassword.Enabled=false;
			}
		}

		/// <summary>
		/// With an existing password, the user must tick Change or Remove before typing. Otherwise
		/// the boxes are open for a new password and both checkboxes stay disabled.
		/// </summary>
		private void ScannPassword_Load(object sender, System.EventArgs e)
		{
			if(this.AlreadyPassword==true)
			{
				this.chkRemovePassword.Enabled=true;
				this.chkChangPassword.Enabled=true;
				this.txtpassword.Enabled=false;
				this.txtconfirmpassword.Enabled=false;
				this.chkChangPassword.Checked=false;
				this.chkRemovePassword.Checked=false;
			}
			else
			{
				this.chkRemovePassword.Enabled=false;
				this.chkChangPassword.Enabled=false;
				this.txtpassword.Enabled=true;
				this.txtconfirmpassword.Enabled=true;
				this.chkRemovePassword.Checked=false;
				this.chkChangPassword.Checked=false;
			}

		}
	}
}
