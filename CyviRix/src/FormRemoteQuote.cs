/*
 * Edits the remote-quote options kept in the XML file at QRGlobals.RemoteQuoteFile. On load it
 * reads the checkbox and formula settings, fetches the agency's user emails and carrier sites
 * through QRFrontDoorClient, and then restores the saved users and carriers against those fresh
 * lists. Checking a carrier is mirrored into lstSelectedSites by the ItemCheck handler. Users move
 * between the available and selected lists through the ">>" and "<<" labels. Save and Exit writes
 * every option back as text, joining the carrier and user lists with '*', refreshes
 * QRGlobals.UseSubmittersCredentials from the file and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// The selections live only in the controls until SaveSettings runs, and btnSave_Click is the
    /// only caller shown, so closing the form any other way leaves the options file as it was.
    /// </summary>
    public class FormRemoteQuote : Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gbSelectedSites;
        private System.Windows.Forms.ListBox lstSelectedSites;
        private System.Windows.Forms.Label label27;
        public System.Windows.Forms.CheckedListBox checkedListBoxProperty;
        private System.Windows.Forms.Button btnSave;
        private GroupBox gbxStartupOptions;
        private CheckBox chkNoUpdatePrompt;
        private CheckBox chkAutoLogin;
        private CheckBox chkStartServer;
        private GroupBox gbxRunningOptions;
        private GroupBox gbAccessList;
        private ListBox lstAvailableUsers;
        private ListBox lstSelectedUsers;
        private Label lblRemoveUser;
        private Label label7;
        private Label lblAddUser;
        private Label label8;
        private CheckBox chkSubmittersCredentials;
        private Button btnUncheckAll;
        private Button btnCheckAll;
        private Label label1;
        private CheckBox chkAllowRCE;
        private Label lblState;
        private ComboBox cboState;
        private Label lblUseCovAFormula;
        private ComboBox cboCovAFormula;
        private Label label2;
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the controls are built here; the settings and server lists are filled by the Load
        /// handler, so the form has to be loaded before its values mean anything.
        /// </summary>
        public FormRemoteQuote()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the carrier list to the current agency's sites, fetched with the arguments "HO",
        /// "ALL" and "HO3" as they stand. This needs QRGlobals.agency to be set. Replacing the
        /// DataSource rebuilds the items, so earlier check states do not carry over, and callers
        /// clear the side list themselves.
        /// </summary>
        private void UpdateHandsFreeSitesList()
        {
            checkedListBoxProperty.DataSource = QRFrontDoorClient.SetFinalCarrierList(QRFrontDoorClient.GetAgencySitesByType_V2(QRGlobals.agency.Agency_Id.ToString(), "HO"), "ALL", "HO3");
        }

        private void FormRemoteQuote_Load(object sender, EventArgs e)
        {
            this.Text = "QuoteBOT Manager for PC: " + QRGlobals.PCName;

            // Must run before the fallback below, which inspects the formula text that
            // LoadSettings has just set.
            LoadSettings();

            // An empty or missing CovAFormula node falls back to "Standard", so a first run with
            // no options file still saves a formula.
            if (string.IsNullOrWhiteSpace(cboCovAFormula.Text) || cboCovAFormula.Text == "NoFile") cboCovAFormula.Text = "Standard";
            // Refreshes QRGlobals.AllUsers from the server before the list box is filled from it.
            UpdateAvailableUsersList();
            // Runs before PopulateSavedUserList so each saved user can be removed from the
            // available list; the reverse order would show saved users on both sides.
            LoadAvailableUsersIntoForm();
            // The carrier list must be filled before PopulateSavedCarrierList runs, since saved
            // carriers are matched by text against its current items; a saved carrier no longer
            // returned by the server is dropped silently and disappears on the next save.
            UpdateHandsFreeSitesList();
            PopulateSavedUserList();
            PopulateSavedCarrierList();
        }

        /// <summary>
        /// Loads the user list.
        /// </summary>
        private void PopulateSavedUserList()
        {
            string Users = XMLClass.GetNodeValue(QRGlobals.RemoteQuoteFile, "Options/Users");
            // "NoFile" is treated like an empty value, so a missing options file leaves no users
            // selected.
            if (!string.IsNullOrEmpty(Users) && Users != "NoFile")
            {
                // Entries are stored joined by '*', as written by GetSelectedUsers, so a user name
                // that contains '*' would split into two entries on reload. Blank pieces are
                // skipped, so an empty list saved as "" adds nothing.
                string[] strSplitUser = Users.Split('*');
                for (int i = 0; i < strSplitUser.Length; i++)
                {
                    if (!string.IsNullOrEmpty(strSplitUser[i].Trim()))
                    {
                        // Saved users are added even when the server no longer lists them, so they
                        // remain selected and are written back on save.
                        lstSelectedUsers.Items.Add(strSplitUser[i]);
                        // Only the first matching entry is removed, which is enough as long as the
                        // available list holds no duplicates.
                        RemoveFromAvailableUsers(strSplitUser[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Removes from available users.
        /// </summary>
        private void RemoveFromAvailableUsers(string User)
        {
            // Compares by ToString, exactly and case-sensitively. Removing inside the loop is
            // harmless because the method returns straight after, without advancing the index.
            for (int i = 0; i < lstAvailableUsers.Items.Count; i++)
            {
                if (lstAvailableUsers.Items[i].ToString() == User)
                {
                    lstAvailableUsers.Items.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Loads the Carrier list.
        /// </summary>
        private void PopulateSavedCarrierList()
        {
            // Unlike the user list, a "NoFile" value is not filtered here; it only takes effect if
            // some carrier shows exactly that text.
            string Carriers = XMLClass.GetNodeValue(QRGlobals.RemoteQuoteFile, "Options/Carriers");
            if (!string.IsNullOrWhiteSpace(Carriers))
            {
                string[] strSplitCarrier = Carriers.Split('*');
                for (int i = 0; i < strSplitCarrier.Length; i++)
                {
                    for (int j = 0; j < checkedListBoxProperty.Items.Count; j++)
                    {
                        // Matching is exact and case-sensitive on the displayed text.
                        if (checkedListBoxProperty.Items[j].ToString() == strSplitCarrier[i])
                        {
                            // SetItemCheckState raises ItemCheck, which adds the site to
                            // lstSelectedSites, so restoring the checks also rebuilds the side
                            // list. Example: a saved "A*B" with items B and C checks only B,
                            // leaving the side list as just B.
                            checkedListBoxProperty.SetItemCheckState(j, CheckState.Checked);
                            // Stops at the first match, so if the same text appears twice only the
                            // first occurrence is checked.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates the available users list.
        /// </summary>
        private void UpdateAvailableUsersList()
        {
            try
            {
                // Any failure is swallowed and the previous AllUsers value is kept;
                // LoadAvailableUsersIntoForm then reads that value, so it must already hold a
                // list.
                QRGlobals.AllUsers = QRFrontDoorClient.GetAgencyUsersEmails(QRGlobals.agency.QRId);
            }
            catch { }
        }

        /// <summary>
        /// Loads the available users into form.
        /// </summary>
        private void LoadAvailableUsersIntoForm()
        {
            lstAvailableUsers.Items.Clear();
            // Entries that are empty or whitespace-only are skipped, and the rest are added
            // untrimmed. So " a" keeps its space and will not match a saved "a" in
            // RemoveFromAvailableUsers. The Clear above keeps a repeated call from adding
            // duplicates.
            for (int i = 0; i < QRGlobals.AllUsers.Count; i++)
            {
                if (!string.IsNullOrEmpty(QRGlobals.AllUsers[i].Trim()))
                    lstAvailableUsers.Items.Add(QRGlobals.AllUsers[i]);
            }
        }

        private void btnAddAll_Click(object sender, EventArgs e)
        {
            // Cleared before checking; each ItemCheck that follows adds its item back, so the list
            // ends up holding every site exactly once.
            lstSelectedSites.Items.Clear();

            for (int i = 0; i < checkedListBoxProperty.Items.Count; i++)
            {
                checkedListBoxProperty.SetItemCheckState(i, CheckState.Checked);
            }
        }

        /// <summary>
        /// ItemCheck fires before the check state changes, so the new state is read from e.NewValue
        /// rather than from the list. The side list is kept as a mirror of the checked items, and
        /// the IndexOf test stops one site from appearing twice.
        /// </summary>
        private void checkedListBoxProperty_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // An Indeterminate value matches neither branch and leaves the side list unchanged.
            if (e.NewValue == CheckState.Checked)
            {
                // The bound item's ToString is what gets stored, saved and later matched by
                // PopulateSavedCarrierList.
                string strCheckedItem = checkedListBoxProperty.Items[e.Index].ToString();

                int intItem = lstSelectedSites.Items.IndexOf(strCheckedItem);
                if (intItem == -1)
                    lstSelectedSites.Items.Add(strCheckedItem);
            }
            else if (e.NewValue == CheckState.Unchecked)
            {
                string strCheckedItem = checkedListBoxProperty.Items[e.Index].ToString();

                int intItem = lstSelectedSites.Items.IndexOf(strCheckedItem);
                if (intItem != -1)
                    lstSelectedSites.Items.Remove(strCheckedItem);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveSettings();
            // Read back from the file just written, so the global matches what was actually saved
            // rather than the checkbox.
            QRGlobals.UseSubmittersCredentials = XMLClass.GetBooleanNodeValue(QRGlobals.RemoteQuoteFile, "Options/SubmittersCredentials");
            // Runs only after SaveSettings has written every node, so the file is complete by the
            // time the form goes away.
            Close();
        }

        /// <summary>
        /// Booleans are written with bool.ToString, giving "True" or "False". The formula combo
        /// uses the default editable style, so text typed outside its five entries is saved exactly
        /// as typed.
        /// </summary>
        private void SaveSettings()
        {
            XMLClass.AddValueToNode(QRGlobals.RemoteQuoteFile, "Options/AllowRCE", chkAllowRCE.Checked.ToString());
            XMLClass.AddValueToNode(QRGlobals.RemoteQuoteFile, "Options/StartServer", chkStartServer.Checked.ToString());
            XMLClass.AddValueToNode(QRGlobals.RemoteQuoteFile, "Options/AutoLogin", chkAutoLogin.Checked.ToString());
            XMLClass.AddValueToNode(QRGlobals.RemoteQuoteFile, "Options/NoUpdatePrompt", chkNoUpdatePrompt.Checked.ToString());
            XMLClass.AddValueToNode(QRGlobals.RemoteQuoteFile, "Options/SubmittersCredentials", chkSubmittersCredentials.Checked.ToString());
            XMLClass.AddValueToNode(QRGlobals.RemoteQuoteFile, "Options/CovAFormula", cboCovAFormula.Text);
            // An empty string means no carriers are selected, which the form's own label describes
            // as running for all carriers; the same holds for users.
            XMLClass.AddValueToNode(QRGlobals.RemoteQuoteFile, "Options/Carriers", GetSelectedSites());
            XMLClass.AddValueToNode(QRGlobals.RemoteQuoteFile, "Options/Users", GetSelectedUsers());
        }

        /// <summary>
        /// Reads the same node paths that SaveSettings writes, so a new option needs a matching
        /// path in both methods.
        /// </summary>
        private void LoadSettings()
        {
            chkAllowRCE.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.RemoteQuoteFile, "Options/AllowRCE");
            chkStartServer.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.RemoteQuoteFile, "Options/StartServer");
            chkAutoLogin.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.RemoteQuoteFile, "Options/AutoLogin");
            chkNoUpdatePrompt.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.RemoteQuoteFile, "Options/NoUpdatePrompt");
            chkSubmittersCredentials.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.RemoteQuoteFile, "Options/SubmittersCredentials");        
            // Whatever text is stored is shown, even when it is not one of the combo's items.
            cboCovAFormula.Text = XMLClass.GetNodeValue(QRGlobals.RemoteQuoteFile, "Options/CovAFormula");
        }

        /// <summary>
        /// Get's the selected users.
        /// </summary>
        private string GetSelectedUsers()
        {
            // Example: selected users "a@x" and "b@x" produce "a@x*b@x", which
            // PopulateSavedUserList splits back into the same two entries.
            string[] SelectedUsers = new string[lstSelectedUsers.Items.Count];
            for (int i = 0; i < lstSelectedUsers.Items.Count; i++)
            {
                SelectedUsers[i] = lstSelectedUsers.Items[i].ToString();
            }
            // With no items this returns "", which PopulateSavedUserList reads back as an empty
            // selection.
            return string.Join("*", SelectedUsers);
        }

        /// <summary>
        /// Get's the selected sites.
        /// </summary>
        private string GetSelectedSites()
        {
            // Reads the side list, not the checked list, so the two must be kept in sync through
            // ItemCheck. Example: sites "A" and "B" give "A*B". With no items the result is the
            // same empty string as the initial value.
            string strReturn = "";
            if (lstSelectedSites.Items.Count > 0)
            {
                string[] SelectedSites = new string[lstSelectedSites.Items.Count];
                for (int i = 0; i < lstSelectedSites.Items.Count; i++)
                {
                    SelectedSites[i] = lstSelectedSites.Items[i].ToString();
                }
                strReturn = string.Join("*", SelectedSites);
                return strReturn;
            }
            else
                return string.Empty;
        }

        private void lblAddUser_Click(object sender, EventArgs e)
        {
            // ListBox defaults to single selection, so at most one user moves per click.
            if (lstAvailableUsers.SelectedItems.Count > 0)
            {
                // The item is added to the selected list before it is removed here, so
                // SelectedItems[0] is still valid while it is being copied.
                lstSelectedUsers.Items.Add(lstAvailableUsers.SelectedItems[0]);
                lstAvailableUsers.Items.Remove(lstAvailableUsers.SelectedItems[0]);
            }
        }

        private void lblRemoveUser_Click(object sender, EventArgs e)
        {
            if (lstSelectedUsers.SelectedItems.Count > 0)
            {
                // The available list is sorted, so the returned user lands back in alphabetical
                // place rather than at the end.
                lstAvailableUsers.Items.Add(lstSelectedUsers.SelectedItem);
                lstSelectedUsers.Items.Remove(lstSelectedUsers.SelectedItem);
            }
        }

        private void btnUncheckAll_Click(object sender, EventArgs e)
        {
            UncheckAllCarriers();
        }

        /// <summary>
        /// Each uncheck raises ItemCheck, which removes that site from the side list.
        /// </summary>
        private void UncheckAllCarriers()
        {
            for (int i = 0; i < checkedListBoxProperty.Items.Count; i++)
            {
                checkedListBoxProperty.SetItemCheckState(i, CheckState.Unchecked);
            }
            // Cleared again after unchecking, so no entry is left behind even if it was never
            // among the checked items.
            lstSelectedSites.Items.Clear();
        }

        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            // Clearing first lets every item raise ItemCheck with a Checked value, so the side
            // list is rebuilt in full instead of relying on changes from the earlier state.
            UncheckAllCarriers();
            CheckAllCarriers();
        }

        /// <summary>
        /// Clears the side list before checking, so every ItemCheck rebuilds it from nothing and no
        /// site is listed twice.
        /// </summary>
        private void CheckAllCarriers()
        {
            lstSelectedSites.Items.Clear();

            for (int i = 0; i < checkedListBoxProperty.Items.Count; i++)
            {
                checkedListBoxProperty.SetItemCheckState(i, CheckState.Checked);
            }
        }

        /// <summary>
        /// The uncheck has to happen before rebinding, because UncheckAllCarriers works through the
        /// current items by index. After the rebind the same indexes would point at different
        /// sites.
        /// </summary>
        private void cboState_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Checks are cleared before the data source is replaced, so that no selected site
            // remains from the previous list.
            UncheckAllCarriers();
            UpdateHandsFreeSitesList();
        }

        /// <summary>
        /// Disposes the container only when called from Dispose(), not from a finalizer; the base
        /// class then releases the form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control and wires the ItemCheck, Click, SelectedIndexChanged and
        /// Load handlers, so renaming any handler method means updating its wiring here. label27,
        /// lblState and cboState are created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkedListBoxProperty = new System.Windows.Forms.CheckedListBox();
            this.gbSelectedSites = new System.Windows.Forms.GroupBox();
            this.lstSelectedSites = new System.Windows.Forms.ListBox();
            this.label27 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.gbxStartupOptions = new System.Windows.Forms.GroupBox();
            this.chkNoUpdatePrompt = new System.Windows.Forms.CheckBox();
            this.chkAutoLogin = new System.Windows.Forms.CheckBox();
            this.chkStartServer = new System.Windows.Forms.CheckBox();
            this.gbxRunningOptions = new System.Windows.Forms.GroupBox();
            this.lblUseCovAFormula = new System.Windows.Forms.Label();
            this.cboCovAFormula = new System.Windows.Forms.ComboBox();
            this.chkSubmittersCredentials = new System.Windows.Forms.CheckBox();
            this.chkAllowRCE = new System.Windows.Forms.CheckBox();
            this.gbAccessList = new System.Windows.Forms.GroupBox();
            this.lstAvailableUsers = new System.Windows.Forms.ListBox();
            this.lstSelectedUsers = new System.Windows.Forms.ListBox();
            this.lblRemoveUser = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblAddUser = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnUncheckAll = new System.Windows.Forms.Button();
            this.btnCheckAll = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.cboState = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.gbSelectedSites.SuspendLayout();
            this.gbxStartupOptions.SuspendLayout();
            this.gbxRunningOptions.SuspendLayout();
            this.gbAccessList.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.checkedListBoxProperty);
            this.groupBox1.Location = new System.Drawing.Point(12, 41);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(240, 401);
            this.groupBox1.TabIndex = 252;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Available Carrier Sites";
            // 
            // checkedListBoxProperty
            // 
            this.checkedListBoxProperty.CheckOnClick = true;
            this.checkedListBoxProperty.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkedListBoxProperty.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkedListBoxProperty.FormattingEnabled = true;
            this.checkedListBoxProperty.IntegralHeight = false;
            this.checkedListBoxProperty.Location = new System.Drawing.Point(3, 16);
            this.checkedListBoxProperty.Name = "checkedListBoxProperty";
            this.checkedListBoxProperty.Size = new System.Drawing.Size(231, 382);
            this.checkedListBoxProperty.Sorted = true;
            this.checkedListBoxProperty.TabIndex = 8;
            this.checkedListBoxProperty.TabStop = false;
            this.checkedListBoxProperty.ThreeDCheckBoxes = true;
            this.checkedListBoxProperty.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxProperty_ItemCheck);
            // 
            // gbSelectedSites
            // 
            this.gbSelectedSites.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSelectedSites.Controls.Add(this.lstSelectedSites);
            this.gbSelectedSites.Controls.Add(this.label27);
            this.gbSelectedSites.Location = new System.Drawing.Point(272, 41);
            this.gbSelectedSites.Name = "gbSelectedSites";
            this.gbSelectedSites.Size = new System.Drawing.Size(230, 401);
            this.gbSelectedSites.TabIndex = 264;
            this.gbSelectedSites.TabStop = false;
            this.gbSelectedSites.Text = "Sites This Server Will Run";
            // 
            // lstSelectedSites
            // 
            this.lstSelectedSites.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstSelectedSites.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lstSelectedSites.FormattingEnabled = true;
            this.lstSelectedSites.ItemHeight = 16;
            this.lstSelectedSites.Location = new System.Drawing.Point(3, 16);
            this.lstSelectedSites.Name = "lstSelectedSites";
            this.lstSelectedSites.Size = new System.Drawing.Size(224, 382);
            this.lstSelectedSites.Sorted = true;
            this.lstSelectedSites.TabIndex = 0;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 481);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(10, 13);
            this.label27.TabIndex = 255;
            this.label27.Text = " ";
            this.label27.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnSave.Location = new System.Drawing.Point(584, 537);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(132, 48);
            this.btnSave.TabIndex = 265;
            this.btnSave.Text = "Save and Exit";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // gbxStartupOptions
            // 
            this.gbxStartupOptions.Controls.Add(this.chkNoUpdatePrompt);
            this.gbxStartupOptions.Controls.Add(this.chkAutoLogin);
            this.gbxStartupOptions.Controls.Add(this.chkStartServer);
            this.gbxStartupOptions.Location = new System.Drawing.Point(508, 41);
            this.gbxStartupOptions.Name = "gbxStartupOptions";
            this.gbxStartupOptions.Size = new System.Drawing.Size(269, 88);
            this.gbxStartupOptions.TabIndex = 267;
            this.gbxStartupOptions.TabStop = false;
            this.gbxStartupOptions.Text = "Startup Options";
            // 
            // chkNoUpdatePrompt
            // 
            this.chkNoUpdatePrompt.AutoSize = true;
            this.chkNoUpdatePrompt.Location = new System.Drawing.Point(7, 66);
            this.chkNoUpdatePrompt.Name = "chkNoUpdatePrompt";
            this.chkNoUpdatePrompt.Size = new System.Drawing.Size(123, 17);
            this.chkNoUpdatePrompt.TabIndex = 2;
            this.chkNoUpdatePrompt.Text = "No update at startup";
            this.chkNoUpdatePrompt.UseVisualStyleBackColor = true;
            // 
            // chkAutoLogin
            // 
            this.chkAutoLogin.AutoSize = true;
            this.chkAutoLogin.Location = new System.Drawing.Point(7, 43);
            this.chkAutoLogin.Name = "chkAutoLogin";
            this.chkAutoLogin.Size = new System.Drawing.Size(179, 17);
            this.chkAutoLogin.TabIndex = 1;
            this.chkAutoLogin.Text = "Auto login as last user at startup.";
            this.chkAutoLogin.UseVisualStyleBackColor = true;
            // 
            // chkStartServer
            // 
            this.chkStartServer.AutoSize = true;
            this.chkStartServer.Location = new System.Drawing.Point(7, 20);
            this.chkStartServer.Name = "chkStartServer";
            this.chkStartServer.Size = new System.Drawing.Size(204, 17);
            this.chkStartServer.TabIndex = 0;
            this.chkStartServer.Text = "Start Remote Quote Server at startup.";
            this.chkStartServer.UseVisualStyleBackColor = true;
            // 
            // gbxRunningOptions
            // 
            this.gbxRunningOptions.Controls.Add(this.lblUseCovAFormula);
            this.gbxRunningOptions.Controls.Add(this.cboCovAFormula);
            this.gbxRunningOptions.Controls.Add(this.chkSubmittersCredentials);
            this.gbxRunningOptions.Controls.Add(this.chkAllowRCE);
            this.gbxRunningOptions.Location = new System.Drawing.Point(508, 135);
            this.gbxRunningOptions.Name = "gbxRunningOptions";
            this.gbxRunningOptions.Size = new System.Drawing.Size(269, 115);
            this.gbxRunningOptions.TabIndex = 268;
            this.gbxRunningOptions.TabStop = false;
            this.gbxRunningOptions.Text = "Running Options";
            // 
            // lblUseCovAFormula
            // 
            this.lblUseCovAFormula.AutoSize = true;
            this.lblUseCovAFormula.Location = new System.Drawing.Point(6, 16);
            this.lblUseCovAFormula.Name = "lblUseCovAFormula";
            this.lblUseCovAFormula.Size = new System.Drawing.Size(181, 13);
            this.lblUseCovAFormula.TabIndex = 276;
            this.lblUseCovAFormula.Text = "If No Cov A Always Use Formula For:";
            // 
            // cboCovAFormula
            // 
            this.cboCovAFormula.FormattingEnabled = true;
            this.cboCovAFormula.Items.AddRange(new object[] {
            "Economy",
            "Standard",
            "Above Average",
            "Custom",
            "Premium"});
            this.cboCovAFormula.Location = new System.Drawing.Point(7, 32);
            this.cboCovAFormula.Name = "cboCovAFormula";
            this.cboCovAFormula.Size = new System.Drawing.Size(179, 21);
            this.cboCovAFormula.TabIndex = 0;
            // 
            // chkSubmittersCredentials
            // 
            this.chkSubmittersCredentials.AutoSize = true;
            this.chkSubmittersCredentials.Location = new System.Drawing.Point(8, 59);
            this.chkSubmittersCredentials.Name = "chkSubmittersCredentials";
            this.chkSubmittersCredentials.Size = new System.Drawing.Size(154, 17);
            this.chkSubmittersCredentials.TabIndex = 270;
            this.chkSubmittersCredentials.Text = "Use Submitter's Credentials";
            this.chkSubmittersCredentials.UseVisualStyleBackColor = true;
            // 
            // chkAllowRCE
            // 
            this.chkAllowRCE.AutoSize = true;
            this.chkAllowRCE.Location = new System.Drawing.Point(8, 82);
            this.chkAllowRCE.Name = "chkAllowRCE";
            this.chkAllowRCE.Size = new System.Drawing.Size(200, 17);
            this.chkAllowRCE.TabIndex = 275;
            this.chkAllowRCE.Text = "Allow RCE's to Run, when requested";
            this.chkAllowRCE.UseVisualStyleBackColor = true;
            // 
            // gbAccessList
            // 
            this.gbAccessList.Controls.Add(this.lstAvailableUsers);
            this.gbAccessList.Controls.Add(this.lstSelectedUsers);
            this.gbAccessList.Controls.Add(this.lblRemoveUser);
            this.gbAccessList.Controls.Add(this.label7);
            this.gbAccessList.Controls.Add(this.lblAddUser);
            this.gbAccessList.Controls.Add(this.label8);
            this.gbAccessList.Location = new System.Drawing.Point(12, 460);
            this.gbAccessList.Name = "gbAccessList";
            this.gbAccessList.Size = new System.Drawing.Size(490, 167);
            this.gbAccessList.TabIndex = 269;
            this.gbAccessList.TabStop = false;
            // 
            // lstAvailableUsers
            // 
            this.lstAvailableUsers.FormattingEnabled = true;
            this.lstAvailableUsers.Location = new System.Drawing.Point(5, 26);
            this.lstAvailableUsers.Name = "lstAvailableUsers";
            this.lstAvailableUsers.Size = new System.Drawing.Size(226, 134);
            this.lstAvailableUsers.Sorted = true;
            this.lstAvailableUsers.TabIndex = 32;
            // 
            // lstSelectedUsers
            // 
            this.lstSelectedUsers.FormattingEnabled = true;
            this.lstSelectedUsers.Location = new System.Drawing.Point(266, 27);
            this.lstSelectedUsers.Name = "lstSelectedUsers";
            this.lstSelectedUsers.Size = new System.Drawing.Size(221, 134);
            this.lstSelectedUsers.Sorted = true;
            this.lstSelectedUsers.TabIndex = 33;
            // 
            // lblRemoveUser
            // 
            this.lblRemoveUser.AutoSize = true;
            this.lblRemoveUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRemoveUser.Location = new System.Drawing.Point(238, 112);
            this.lblRemoveUser.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRemoveUser.Name = "lblRemoveUser";
            this.lblRemoveUser.Size = new System.Drawing.Size(21, 13);
            this.lblRemoveUser.TabIndex = 37;
            this.lblRemoveUser.Text = "<<";
            this.lblRemoveUser.Click += new System.EventHandler(this.lblRemoveUser_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 13);
            this.label7.TabIndex = 34;
            this.label7.Text = "Available Users";
            // 
            // lblAddUser
            // 
            this.lblAddUser.AutoSize = true;
            this.lblAddUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAddUser.Location = new System.Drawing.Point(238, 69);
            this.lblAddUser.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAddUser.Name = "lblAddUser";
            this.lblAddUser.Size = new System.Drawing.Size(21, 13);
            this.lblAddUser.TabIndex = 36;
            this.lblAddUser.Text = ">>";
            this.lblAddUser.Click += new System.EventHandler(this.lblAddUser_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(266, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 13);
            this.label8.TabIndex = 35;
            this.label8.Text = "Selected Users";
            // 
            // btnUncheckAll
            // 
            this.btnUncheckAll.Location = new System.Drawing.Point(93, 12);
            this.btnUncheckAll.Name = "btnUncheckAll";
            this.btnUncheckAll.Size = new System.Drawing.Size(75, 23);
            this.btnUncheckAll.TabIndex = 271;
            this.btnUncheckAll.Text = "Uncheck All";
            this.btnUncheckAll.UseVisualStyleBackColor = true;
            this.btnUncheckAll.Click += new System.EventHandler(this.btnUncheckAll_Click);
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.Location = new System.Drawing.Point(12, 12);
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Size = new System.Drawing.Size(75, 23);
            this.btnCheckAll.TabIndex = 273;
            this.btnCheckAll.Text = "Check All";
            this.btnCheckAll.UseVisualStyleBackColor = true;
            this.btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 629);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(204, 13);
            this.label1.TabIndex = 274;
            this.label1.Text = "* Will run for all users if none are selected.";
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(174, -2);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(32, 13);
            this.lblState.TabIndex = 276;
            this.lblState.Text = "State";
            this.lblState.Visible = false;
            // 
            // cboState
            // 
            this.cboState.FormattingEnabled = true;
            this.cboState.Location = new System.Drawing.Point(174, 14);
            this.cboState.Name = "cboState";
            this.cboState.Size = new System.Drawing.Size(53, 21);
            this.cboState.TabIndex = 277;
            this.cboState.Visible = false;
            this.cboState.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 440);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(213, 13);
            this.label2.TabIndex = 280;
            this.label2.Text = "* Will run for all carriers if none are selected.";
            // 
            // FormRemoteQuote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(789, 648);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboState);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.gbAccessList);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCheckAll);
            this.Controls.Add(this.btnUncheckAll);
            this.Controls.Add(this.gbxRunningOptions);
            this.Controls.Add(this.gbxStartupOptions);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gbSelectedSites);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormRemoteQuote";
            this.Text = "QuoteBOT Manager (RemoteQuote)";
            this.Load += new System.EventHandler(this.FormRemoteQuote_Load);
            this.groupBox1.ResumeLayout(false);
            this.gbSelectedSites.ResumeLayout(false);
            this.gbSelectedSites.PerformLayout();
            this.gbxStartupOptions.ResumeLayout(false);
            this.gbxStartupOptions.PerformLayout();
            this.gbxRunningOptions.ResumeLayout(false);
            this.gbxRunningOptions.PerformLayout();
            this.gbAccessList.ResumeLayout(false);
            this.gbAccessList.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
