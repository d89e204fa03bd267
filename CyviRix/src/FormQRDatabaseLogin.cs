/*
 * Shows a login dialog, fills it from the agency's user list and a LoginSettings.xml file in the
 * BelmeRo folder, and checks the entered credentials. On load it picks a drop-down or a plain text
 * box for the email, deletes at most one user with a fixed test address, and publishes the other
 * emails, sorted, as QRGlobals.AgencyUsers. A saved name is restored only if it is still in that
 * list. Login looks up QRGlobals.User by email and checks the password, which can be bypassed when
 * IsQRMaster is set. It then saves or blanks the remembered name and password and closes; on
 * failure it leaves QRGlobals.User null.
 */
using Microsoft.Win32;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace CyviRix
{
    public class FormQRDatabaseLogin : Form
    {
        private Label label1;
        private TextBox txtQRCloudPassword;
        private Button btnQRCloudLogin;
        private Label label2;
        private Label lblError;
        private CheckBox chkSaveName;
        private ComboBox cboLoginEmail;
        private CheckBox chkSavePassword;
        private TextBox txtTermsOfService;
        private LinkLabel linkLabel1;
        private string dbName;
        private string[] args;
        /// <summary>
        /// Login always reads this box. When the drop-down is shown, its selection is copied in
        /// here by cboLoginEmail_SelectedValueChanged.
        /// </summary>
        private TextBox txtLoginEmail;
        private IContainer components = null;

        public FormQRDatabaseLogin(string DBName, params string[] Args)
        {
            InitializeComponent();
            dbName = DBName;
            args = Args;
        }

        private void FormQRCloud_Load(object sender, EventArgs e)
        {
            // Agencies whose QRId is in BelmeRoCompanyQRIDs choose from a list of users; others
            // type the address. Both controls sit at the same spot, so only one is visible.
            if (QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId))
            {
                cboLoginEmail.Visible = true;
                txtLoginEmail.Visible = false;
            }
            else
            {
                cboLoginEmail.Visible = false;
                txtLoginEmail.Visible = true;
            }

            
            List<AgencyUser> agencyUsers = QRFrontDoorClient.GetAgencyUsers(QRGlobals.agency.QRId);

            // Runs only when more than one user exists. The first entry with the test address and
            // a nonzero Id is deleted, then the loop stops, so each load deletes at most one.
            if (agencyUsers.Count > 1)
            {
                foreach (AgencyUser agencyUser in agencyUsers)
                {
                    if (!string.IsNullOrWhiteSpace(agencyUser?.EmailAddress))
                    {
                        if (agencyUser.EmailAddress.ToLower() == "test@vendor.example")
                        {
                            if (agencyUser.Id != 0)
                            {
                                QRFrontDoorClient.DeleteAgencyUser(QRGlobals.agency.QRId, agencyUser.Id);
                                break;
                            }
                        }
                    }
                }
            }

            // The test address is left out whether or not it was deleted. The comparison ignores
            // case, so an upper-case variant is also excluded.
            QRGlobals.AgencyUsers = agencyUsers.Where(x => x?.EmailAddress?.ToLower() != "test@vendor.example").Select(x => x.EmailAddress).ToList();
            QRGlobals.AgencyUsers.Sort();

            try
            {
                // The drop-down is bound to a new list holding the same strings rather than to
                // QRGlobals.AgencyUsers itself. If that throws, it binds the global list directly.
                cboLoginEmail.DataSource = new List<string>(QRGlobals.AgencyUsers);
                cboLoginEmail.AutoCompleteCustomSource.AddRange(QRGlobals.AgencyUsers.ToArray());
            }
            catch
            {
                cboLoginEmail.DataSource = QRGlobals.AgencyUsers;
            }

            string settingsFile = Path.Combine(QRGlobals.BelmeRoFolder, "LoginSettings.xml");

            if (File.Exists(settingsFile))
            {
                string lastEmail = XMLClass.GetNodeValue(settingsFile, "/Login/Name");

                // A remembered name is restored only while it is still a known user. For a
                // QRMaster session an unknown name leaves both boxes as they are.
                if (QRGlobals.AgencyUsers.Contains(lastEmail))
                {
                    cboLoginEmail.Text = lastEmail;
                    txtLoginEmail.Text = lastEmail;
                }
                else
                {
                    if (!QRGlobals.IsQRMaster)
                    {
                        cboLoginEmail.Text = "";
                        txtLoginEmail.Text = "";                        
                    }
                }

                // A restored name ticks Save Login Name and loads the saved password. Focus goes
                // to the Login button if a password was saved, otherwise to the password box.
                if (!string.IsNullOrWhiteSpace(txtLoginEmail.Text))
                {
                    chkSaveName.Checked = true;

                    txtQRCloudPassword.Select();
                    txtQRCloudPassword.Text = XMLClass.GetNodeValue(settingsFile, "/Login/Password");
                    if (!string.IsNullOrEmpty(txtQRCloudPassword.Text))
                    {
                        chkSavePassword.Checked = true;
                        btnQRCloudLogin.Select();
                    }
                    else
                    {
                        txtQRCloudPassword.Select();
                    }
                }
                else
                {                    
                    txtLoginEmail.Select();
                }
            }

            ToolTip tt = new ToolTip();
            tt.SetToolTip(this.txtTermsOfService, "Click to view Terms Of Service");

        }

        private void btnQRCloudLogin_Click(object sender, EventArgs e)
        {
            lblError.Visible = false;
            // Passes the text box value, not the drop-down, so the mirroring from the drop-down
            // must stay in place.
            Login(txtLoginEmail.Text, txtQRCloudPassword.Text);
        }

        private void Login(string username, string password)
        {
            if (string.IsNullOrWhiteSpace(username))
            {
                lblError.Text = "No Email Entered";
                lblError.Visible = true;
            }
            else
            {
                string settingsFile = Path.Combine(QRGlobals.BelmeRoFolder, "LoginSettings.xml");

                // An Id of 0 on the returned user means no user has this email.
                QRGlobals.User = QRFrontDoorClient.GetAgencyUserByEmailAddress(QRGlobals.agency.QRId, username);

                if (QRGlobals.User.Id == 0)
                {
                    lblError.Text = "Email not found in system";
                    lblError.Visible = true;
                }
                else
                {
                    // The server check always runs first. IsQRMaster then accepts the login
                    // whatever that check returns.
                    if (QRFrontDoorClient.LoginAgencyUser(QRGlobals.agency.Agency_Id.ToString(), QRGlobals.User.EmailAddress, password) || QRGlobals.IsQRMaster)
                    {
                        QRGlobals.User.Password = password;

                        lblError.Text = "";                        

                        try
                        {
                            // The file is created with a Login root before any node is set.
                            if (!File.Exists(settingsFile))
                                XMLClass.CreateXML(settingsFile, "Login");

                            // QRMaster sessions never write the settings. For other users an
                            // unticked box writes an empty value, which clears a name or password
                            // saved earlier.
                            if (!QRGlobals.IsQRMaster)
                            {
                                if (chkSaveName.Checked)
                                    XMLClass.SetNodeValue(settingsFile, "Login/Name", username);
                                else
                                    XMLClass.SetNodeValue(settingsFile, "Login/Name", "");

                                if (chkSavePassword.Checked)
                                    XMLClass.SetNodeValue(settingsFile, "Login/Password", password);
                                else
                                    XMLClass.SetNodeValue(settingsFile, "Login/Password", "");
                            }
                        }
                        catch
                        {
                            //do nothing, just can't save and that's okay for now
                        }

                        // The form closes only on success. Callers can tell the result by whether
                        // QRGlobals.User is null.
                        Close();
                    }
                    else
                    {
                        QRGlobals.User = null;
                        lblError.Text = "Invalid Login";
                        lblError.Visible = true;
                    }
                }
            }
        }

        private void lblPeek_MouseDown(object sender, MouseEventArgs e)
        {
            // The password is readable only while the mouse button is held down.
            txtQRCloudPassword.UseSystemPasswordChar = false;
        }

        private void lblPeek_MouseUp(object sender, MouseEventArgs e)
        {
            txtQRCloudPassword.UseSystemPasswordChar = true;
        }

        private void txtQRCloudPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            lblError.Visible = false;
            // Pressing Enter in the password box runs the same Login as the button.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                Login(txtLoginEmail.Text, txtQRCloudPassword.Text);
            }
        }

        private void txtTermsOfService_Click(object sender, EventArgs e)
        {
            // Opens the terms page with the shell's default handler.
            System.Diagnostics.Process.Start("https://vendor.example/disclaimer.html");
        }

        private void cboLoginEmail_KeyDown(object sender, KeyEventArgs e)
        {
            // Typing in either email control hides the last error message.
            lblError.Visible = false;
        }

        private void txtLoginEmail_KeyDown(object sender, KeyEventArgs e)
        {
            lblError.Visible = false;
        }

        private void txtTermsOfService_TextChanged(object sender, EventArgs e)
        {

        }

        private void lblForgotPassword_Click(object sender, EventArgs e)
        {

        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A reset is offered only when the text box holds an address that CF.IsValidEMail
            // accepts.
            if (!CF.IsValidEMail(txtLoginEmail.Text))
            {
                MessageBox.Show(this, "We can only help you get a new password if you have a valid email address." + Environment.NewLine + Environment.NewLine + "Your admin can also help update your password from the BelmeRo Admin - User Manager screen in BelmeRo.", "Invalid Email");
                return;
            }

            DialogResult dialogResult = MessageBox.Show(this, $"Forgot your password? No worries, would you like us to send you a new one?", "Password Reset", MessageBoxButtons.YesNo);
            switch (dialogResult)
            {
                case DialogResult.Yes:
                    // Asks the server to email a new random password. The same notice is shown
                    // whether or not the address belongs to a user.
                    QRFrontDoorClient.GenerateRandomPasswordToAgencyUserEmail(QRGlobals.agency.QRId, txtLoginEmail.Text);
                    MessageBox.Show(this, "If the email entered is a valid BelmeRo User, then an email with your new password as been sent. If you don't see it in the next 10 minutes please check your spam folder.", "Password Reset");
                break;
            }
        }

        private void cboLoginEmail_SelectedValueChanged(object sender, EventArgs e)
        {
            // Keeps txtLoginEmail equal to the drop-down, since Login reads only the text box.
            txtLoginEmail.Text = cboLoginEmail.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// cboLoginEmail at (30,87) and txtLoginEmail at (30,88) overlap; Load's Visible settings
        /// decide which one shows. lblError starts hidden with the text "Invalid Login".
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtQRCloudPassword = new TextBox();
            this.btnQRCloudLogin = new Button();
            this.label2 = new Label();
            this.lblError = new Label();
            this.chkSaveName = new CheckBox();
            this.cboLoginEmail = new ComboBox();
            this.chkSavePassword = new CheckBox();
            this.txtTermsOfService = new TextBox();
            this.linkLabel1 = new LinkLabel();
            this.txtLoginEmail = new TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Calibri", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Azure;
            this.label1.Location = new Point(26, 61);
            this.label1.Name = "label1";
            this.label1.Size = new Size(118, 23);
            this.label1.TabIndex = 5;
            this.label1.Text = "Email Address";
            // 
            // txtQRCloudPassword
            // 
            this.txtQRCloudPassword.BackColor = Color.SeaShell;
            this.txtQRCloudPassword.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtQRCloudPassword.Location = new Point(30, 145);
            this.txtQRCloudPassword.Name = "txtQRCloudPassword";
            this.txtQRCloudPassword.Size = new Size(355, 26);
            this.txtQRCloudPassword.TabIndex = 2;
            this.txtQRCloudPassword.UseSystemPasswordChar = true;
            this.txtQRCloudPassword.KeyPress += new KeyPressEventHandler(this.txtQRCloudPassword_KeyPress);
            // 
            // btnQRCloudLogin
            // 
            this.btnQRCloudLogin.BackColor = Color.SeaShell;
            this.btnQRCloudLogin.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnQRCloudLogin.Location = new Point(295, 216);
            this.btnQRCloudLogin.Name = "btnQRCloudLogin";
            this.btnQRCloudLogin.Size = new Size(90, 30);
            this.btnQRCloudLogin.TabIndex = 3;
            this.btnQRCloudLogin.Text = "Login";
            this.btnQRCloudLogin.UseVisualStyleBackColor = false;
            this.btnQRCloudLogin.Click += new EventHandler(this.btnQRCloudLogin_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Calibri", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Azure;
            this.label2.Location = new Point(26, 118);
            this.label2.Name = "label2";
            this.label2.Size = new Size(86, 23);
            this.label2.TabIndex = 6;
            this.label2.Text = "Password";
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.BackColor = Color.Transparent;
            this.lblError.Font = new Font("Calibri", 12F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblError.ForeColor = Color.DarkRed;
            this.lblError.Location = new Point(124, 121);
            this.lblError.Name = "lblError";
            this.lblError.Size = new Size(96, 19);
            this.lblError.TabIndex = 8;
            this.lblError.Text = "Invalid Login";
            this.lblError.Visible = false;
            // 
            // chkSaveName
            // 
            this.chkSaveName.AutoSize = true;
            this.chkSaveName.BackColor = Color.Transparent;
            this.chkSaveName.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkSaveName.ForeColor = Color.Black;
            this.chkSaveName.Location = new Point(246, 118);
            this.chkSaveName.Name = "chkSaveName";
            this.chkSaveName.Size = new Size(139, 23);
            this.chkSaveName.TabIndex = 9;
            this.chkSaveName.Text = "Save Login Name";
            this.chkSaveName.UseVisualStyleBackColor = false;
            // 
            // cboLoginEmail
            // 
            this.cboLoginEmail.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboLoginEmail.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.cboLoginEmail.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboLoginEmail.FormattingEnabled = true;
            this.cboLoginEmail.Location = new Point(30, 87);
            this.cboLoginEmail.Name = "cboLoginEmail";
            this.cboLoginEmail.Size = new Size(355, 28);
            this.cboLoginEmail.TabIndex = 1;
            this.cboLoginEmail.SelectedValueChanged += new EventHandler(this.cboLoginEmail_SelectedValueChanged);
            this.cboLoginEmail.KeyDown += new KeyEventHandler(this.cboLoginEmail_KeyDown);
            // 
            // chkSavePassword
            // 
            this.chkSavePassword.AutoSize = true;
            this.chkSavePassword.BackColor = Color.Transparent;
            this.chkSavePassword.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkSavePassword.ForeColor = Color.Black;
            this.chkSavePassword.Location = new Point(246, 177);
            this.chkSavePassword.Name = "chkSavePassword";
            this.chkSavePassword.Size = new Size(124, 23);
            this.chkSavePassword.TabIndex = 11;
            this.chkSavePassword.Text = "Save Password";
            this.chkSavePassword.UseVisualStyleBackColor = false;
            // 
            // txtTermsOfService
            // 
            this.txtTermsOfService.BackColor = SystemColors.ActiveCaption;
            this.txtTermsOfService.BorderStyle = BorderStyle.None;
            this.txtTermsOfService.Cursor = Cursors.Hand;
            this.txtTermsOfService.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTermsOfService.ForeColor = Color.Black;
            this.txtTermsOfService.Location = new Point(30, 206);
            this.txtTermsOfService.Multiline = true;
            this.txtTermsOfService.Name = "txtTermsOfService";
            this.txtTermsOfService.Size = new Size(246, 43);
            this.txtTermsOfService.TabIndex = 13;
            this.txtTermsOfService.Text = "By logging in you are agreeing to the Terms of Service (click to read)";
            this.txtTermsOfService.Click += new EventHandler(this.txtTermsOfService_Click);
            this.txtTermsOfService.TextChanged += new EventHandler(this.txtTermsOfService_TextChanged);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = Color.Transparent;
            this.linkLabel1.Font = new Font("Calibri", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1.Location = new Point(27, 181);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(129, 15);
            this.linkLabel1.TabIndex = 15;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "I forgot my password?";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // txtLoginEmail
            // 
            this.txtLoginEmail.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtLoginEmail.Location = new Point(30, 88);
            this.txtLoginEmail.Name = "txtLoginEmail";
            this.txtLoginEmail.Size = new Size(355, 26);
            this.txtLoginEmail.TabIndex = 16;
            this.txtLoginEmail.KeyDown += new KeyEventHandler(this.txtLoginEmail_KeyDown);
            // 
            // FormQRDatabaseLogin
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.Azure;
            this.BackgroundImage = global::CyviRix.Properties.Resources.teal_gradient_welcome_400x200;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(395, 258);
            this.Controls.Add(this.txtLoginEmail);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.txtTermsOfService);
            this.Controls.Add(this.chkSavePassword);
            this.Controls.Add(this.cboLoginEmail);
            this.Controls.Add(this.chkSaveName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnQRCloudLogin);
            this.Controls.Add(this.txtQRCloudPassword);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormQRDatabaseLogin";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Login";
            this.TopMost = true;
            this.Load += new EventHandler(this.FormQRCloud_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
