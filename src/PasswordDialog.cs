/*
 * Dialog that asks for a gateway user name and password under the title "Authentication failed".
 * The caller shows it, checks DialogResult, which becomes OK only through the OK button, and then
 * reads both boxes with GetUserName and GetPassword.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObjectTypeWizard
{
	/// <summary>
	/// Summary description for PasswordDialog.
	/// </summary>
	public class PasswordDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Label infoLabel;
		private System.Windows.Forms.TextBox usernameBox;
		private System.Windows.Forms.Label usernameLabel;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.TextBox passwordBox;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PasswordDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Starts as Cancel, so any close that does not go through the OK button leaves Cancel
			// as the result.
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.infoLabel = new System.Windows.Forms.Label();
			this.usernameBox = new System.Windows.Forms.TextBox();
			this.usernameLabel = new System.Windows.Forms.Label();
			this.passwordLabel = new System.Windows.Forms.Label();
			this.passwordBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// OKButton
			// 
			this.OKButton.Location = new System.Drawing.Point(64, 168);
			this.OKButton.Name = "OKButton";
			this.OKButton.TabIndex = 0;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(168, 168);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// infoLabel
			// 
			this.infoLabel.Location = new System.Drawing.Point(24, 16);
			this.infoLabel.Name = "infoLabel";
			this.infoLabel.Size = new System.Drawing.Size(264, 40);
			this.infoLabel.TabIndex = 2;
			this.infoLabel.Text = "Please insert username and password to gateway.";
			this.infoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// usernameBox
			// 
			this.usernameBox.Location = new System.Drawing.Point(128, 72);
			this.usernameBox.Name = "usernameBox";
			this.usernameBox.Size = new System.Drawing.Size(160, 20);
			this.usernameBox.TabIndex = 3;
			this.usernameBox.Text = "";
			// 
			// usernameLabel
			// 
			this.usernameLabel.Location = new System.Drawing.Point(24, 72);
			this.usernameLabel.Name = "usernameLabel";
			this.usernameLabel.Size = new System.Drawing.Size(64, 23);
			this.usernameLabel.TabIndex = 4;
			this.usernameLabel.Text = "Username:";
			this.usernameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// passwordLabel
			// 
			this.passwordLabel.Location = new System.Drawing.Point(24, 120);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(64, 23);
			this.passwordLabel.TabIndex = 6;
			this.passwordLabel.Text = "Password:";
			this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// passwordBox
			// 
			this.passwordBox.Location = new System.Drawing.Point(128, 120);
			this.passwordBox.Name = "passwordBox";
			this.passwordBox.PasswordChar = '*';
			this.passwordBox.Size = new System.Drawing.Size(160, 20);
			this.passwordBox.TabIndex = 5;
			this.passwordBox.Text = "";
			// 
			// PasswordDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(312, 213);
			this.Controls.Add(this.passwordLabel);
			this.Controls.Add(this.passwordBox);
			this.Controls.Add(this.usernameLabel);
			this.Controls.Add(this.usernameBox);
			this.Controls.Add(this.infoLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PasswordDialog";
			this.Text = "Authentication failed";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Get user name
		/// </summary>
		/// <returns>User name</returns>
		public string GetUserName()
		{
			return usernameBox.Text;
		}

		/// <summary>
		/// Get Password
		/// </summary>
		/// <returns>Password</returns>
		public string GetPassword()
		{
			// The box shows '*' characters, but this returns the typed text as entered.
			return passwordBox.Text;
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
			this.DialogResult = DialogResult.Cancel;
		}

		private void OKButton_Click(object sender, System.EventArgs e)
		{
			// DialogResult is assigned after Close, so the value the caller reads is OK.
			this.Close();
			this.DialogResult = DialogResult.OK;
		}

	}
}
