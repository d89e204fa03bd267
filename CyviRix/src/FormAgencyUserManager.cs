/*
 * A Windows Forms editor for the agency's users. A list on the right is filled from a server
 * fetch, and the panel on the left edits one separately fetched AgencyUser through bindings.
 * Picking a row first checks the record being left against a fresh server copy for unsaved edits,
 * then loads the new record and writes a Viewed audit. Save validates, adds or updates through
 * QRFrontDoorClient, reloads list and editor, and audits Added or Modified. Delete audits Deleted.
 * The signed-in user's stored flag in activeUser decides the form width, the permission boxes and
 * the list buttons, while pnlMain.Enabled drives the Save button.
 */
using Newtonsoft.Json;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
  public class FormAgencyUserManager : Form
  {
    /// <summary>
    /// The signed-in user's record as last fetched from the server, replaced only by
    /// UpdateActiveUser. Its user-manager flag, not the edited copy, decides admin mode and panel
    /// locking after save, cancel and delete. Its Id decides whether a save refreshes the session
    /// user and whether a delete is refused.
    /// </summary>
    private AgencyUser activeUser;
    private Label lblRegisteredQRUsers;
    private ListBox lstUsers;
    private Label lblEmailAddress;
    private TextBox txtEmail;
    private Button btnSaveUser;
    private CheckBox chkSeeAllLeads;
    private TextBox txtName;
    private Label lblDisplayName;
    private ToolTip toolTip1;
    private Label lblValidEmail;
    private Label lblUserPermissions;
    private CheckBox chkLexisNexisApproved;
    private CheckBox chkSubmitQuotesAsOthers;
    private CheckBox chkManageCarrierLogins;
    private CheckBox chkDeleteLeads;
    private CheckBox chkManageAgencyLogo;
    private CheckBox chkManageLocalBots;
    private CheckBox chkViewAgencyReports;
    private CheckBox chkCarrierListManager;
    private CheckBox chkExportExcel;
    private CheckBox chkUserManager;
    private CheckBox chkBulkEditLeads;
    private CheckBox chkManageQuickLinks;
    private CheckBox chkManageAgencyDefaults;
    private Button btnCancel;
    private Button btnDeleteUser;
    private Button btnNewUser;
    private CheckBox chkManageWebForms;
    private CheckBox chkAttomDataApproved;
    private Panel pnlMain;
    private Button btnEditUser;
    private Button btnExit;
    /// <summary>
    /// Feeds lstUsers. UpdateAgencyUsersDataSource replaces its DataSource whole, so list items are
    /// refetched objects after every save or delete and are never the object the panel edits.
    /// </summary>
    private readonly BindingSource agencyUsersBindingSource = new BindingSource();
    /// <summary>
    /// Holds the one AgencyUser the panel edits. Handlers cast its DataSource straight to
    /// AgencyUser, and it is swapped for a new object on selection, New User, save and delete, so
    /// anything else placed here breaks those casts.
    /// </summary>
    private readonly BindingSource selectedAgencyUserBindingSource = new BindingSource();
    private ComboBox cboMFAPreferences;
    private Label lblMFAPreferences;
    private TextBox txtMultiFactorAuthPhoneNumber;
    private Label lblMultiFactorAuthPhoneNumber;
    private TextBox txtNewPassword;
    private TextBox txtConfirmNewPassword;
    private Label lblConfirmNewPassword;
    private TextBox txtPhoneNumber;
    private Label lblNewPassword;
    private Label lblPasswordsMatch;
    private Label lblPhoneNumber;
    /// <summary>
    /// Owns the tooltip, so Dispose releases it through this container.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// InitializeComponent must run first, because it creates the controls and wires the handlers
    /// that InitializeDataBindings then binds and selects. The Load handler later repeats the
    /// selection and sets the final panel and button state.
    /// </summary>
    public FormAgencyUserManager()
    {
      this.InitializeComponent();
      this.InitializeDataBindings();
    }

    private void InitializeDataBindings()
    {
      this.UpdateAgencyUsersDataSource();
      // activeUser has to be set here, before the next line reads its Id and before the selection
      // lambda below reads its EmailAddress.
      this.UpdateActiveUser();
      // Binds the editor to a separate fetch of the signed-in user rather than to the list item,
      // so edits in the text boxes do not touch the list's objects until a save reloads them.
      this.selectedAgencyUserBindingSource.DataSource = (object) QRFrontDoorClient.GetAgencyUserById(QRGlobals.agency.QRId, this.activeUser.Id);
      this.lstUsers.DataSource = (object) this.agencyUsersBindingSource;
      // The list shows e-mails, and every reselect in this form finds its row by comparing
      // EmailAddress, so the e-mail works as the row key.
      this.lstUsers.DisplayMember = "EmailAddress";
      try
      {
        // Selects the signed-in user's row by e-mail. First throws when no row matches, and the
        // catch falls back to row 0; SetSelected(0) itself throws if the list is empty.
        this.lstUsers.SetSelected(this.lstUsers.Items.IndexOf((object) this.lstUsers.Items.Cast<AgencyUser>().First<AgencyUser>((Func<AgencyUser, bool>) (x => x.EmailAddress == this.activeUser.EmailAddress))), true);
      }
      catch
      {
        this.lstUsers.SetSelected(0, true);
      }
      // Every binding uses OnPropertyChanged, so the bound AgencyUser changes on each keystroke or
      // click. The unsaved-change check in lstUsers_SelectedIndexChanged relies on this.
      this.txtName.DataBindings.Add("Text", (object) this.selectedAgencyUserBindingSource, "Name", true, DataSourceUpdateMode.OnPropertyChanged);
      this.txtEmail.DataBindings.Add("Text", (object) this.selectedAgencyUserBindingSource, "EmailAddress", true, DataSourceUpdateMode.OnPropertyChanged);
      // Only the confirm box is bound to Password. The new-password box stays unbound and is
      // compared against it in CheckPasswords and SaveAgencyUer.
      this.txtConfirmNewPassword.DataBindings.Add("Text", (object) this.selectedAgencyUserBindingSource, "Password", true, DataSourceUpdateMode.OnPropertyChanged);
      this.txtPhoneNumber.DataBindings.Add("Text", (object) this.selectedAgencyUserBindingSource, "Phone", true, DataSourceUpdateMode.OnPropertyChanged);
      this.txtMultiFactorAuthPhoneNumber.DataBindings.Add("Text", (object) this.selectedAgencyUserBindingSource, "MFA_Phone", true, DataSourceUpdateMode.OnPropertyChanged);
      // The combo binds Text rather than SelectedItem, so whatever is typed is stored, not only
      // the listed "", "Phone", "Email" and "Both".
      this.cboMFAPreferences.DataBindings.Add("Text", (object) this.selectedAgencyUserBindingSource, "MFA_Preference", true, DataSourceUpdateMode.OnPropertyChanged);
      this.chkSeeAllLeads.DataBindings.Add("Checked", (object) this.selectedAgencyUserBindingSource, "CanSeeAllLeads", true, DataSourceUpdateMode.OnPropertyChanged);
      // Changes to this box also run chkUserManager_CheckedChanged, which can untick it again. The
      // binding then writes the cleared value back to the bound user.
      this.chkUserManager.DataBindings.Add("Checked", (object) this.selectedAgencyUserBindingSource, "CanManageBelmeRoUsers", true, DataSourceUpdateMode.OnPropertyChanged);
      this.chkLexisNexisApproved.DataBindings.Add("Checked", (object) this.selectedAgencyUserBindingSource, "IsLexisNexisApproved", true, DataSourceUpdateMode.OnPropertyChanged);
      this.chkAttomDataApproved.DataBindings.Add("Checked", (object) this.selectedAgencyUserBindingSource, "IsAttomDataApproved", true, DataSourceUpdateMode.OnPropertyChanged);
      this.chkExportExcel.DataBindings.Add("Checked", (object) this.selectedAgencyUserBindingSource, "CanExportLeadsToExcel", true, DataSourceUpdateMode.OnPropertyChanged);
      this.chkManageCarrierLogins.DataBindings.Add("Checked", (object) this.selectedAgencyUserBindingSource, "CanManageCarrierLogins", true, DataSourceUpdateMode.OnPropertyChanged);
      this.chkCarrierListManager.DataBindings.Add("Checked", (object) this.selectedAgencyUserBindingSource, "CanManageGlobalCarrierLists", true, DataSourceUpdateMode.OnPropertyChanged);
      this.chkSubmitQuotesAsOthers.DataBindings.Add("Checked", (object) this.selectedAgencyUserBindingSource, "CanSubmitQuotesAsOtherUsers", true, DataSourceUpdateMode.OnPropertyChanged);
      this.chkViewAgencyReports.DataBindings.Add("Checked", (object) this.selectedAgencyUserBindingSource, "CanViewReports", true, DataSourceUpdateMode.OnPropertyChanged);
      this.chkManageLocalBots.DataBindings.Add("Checked", (object) this.selectedAgencyUserBindingSource, "CanManageLocalQuoteBots", true, DataSourceUpdateMode.OnPropertyChanged);
      this.chkManageAgencyDefaults.DataBindings.Add("Checked", (object) this.selectedAgencyUserBindingSource, "CanManageAgencyDefaults", true, DataSourceUpdateMode.OnPropertyChanged);
      this.chkManageAgencyLogo.DataBindings.Add("Checked", (object) this.selectedAgencyUserBindingSource, "CanManageAgencyLogo", true, DataSourceUpdateMode.OnPropertyChanged);
      this.chkManageQuickLinks.DataBindings.Add("Checked", (object) this.selectedAgencyUserBindingSource, "CanManageQuickLinks", true, DataSourceUpdateMode.OnPropertyChanged);
      this.chkDeleteLeads.DataBindings.Add("Checked", (object) this.selectedAgencyUserBindingSource, "CanDeleteLeads", true, DataSourceUpdateMode.OnPropertyChanged);
      this.chkBulkEditLeads.DataBindings.Add("Checked", (object) this.selectedAgencyUserBindingSource, "CanBulkEditLeads", true, DataSourceUpdateMode.OnPropertyChanged);
      this.chkManageWebForms.DataBindings.Add("Checked", (object) this.selectedAgencyUserBindingSource, "CanManageWebForms", true, DataSourceUpdateMode.OnPropertyChanged);
    }

    private void UpdateAgencyUsersDataSource()
    {
      // The handler is detached while the list's data source is replaced, because rebinding fires
      // SelectedIndexChanged, and the handler would otherwise run its unsaved-change check and
      // write a Viewed audit entry mid-refresh.
      this.lstUsers.SelectedIndexChanged -= new EventHandler(this.lstUsers_SelectedIndexChanged);
      // A new list object comes from the server each call, so the previous selection and the old
      // list items are dropped.
      this.agencyUsersBindingSource.DataSource = (object) QRFrontDoorClient.GetAgencyUsers(QRGlobals.agency.QRId);
      this.lstUsers.SelectedIndexChanged += new EventHandler(this.lstUsers_SelectedIndexChanged);
    }

    /// <summary>
    /// The selection made here can run lstUsers_SelectedIndexChanged, which reloads the editor,
    /// disables pnlMain and writes a Viewed audit. The two lines after it then set the state the
    /// form opens in.
    /// </summary>
    private void FormQRUserManager_Load(object sender, EventArgs e)
    {
      try
      {
        this.lstUsers.SetSelected(this.lstUsers.Items.IndexOf((object) this.lstUsers.Items.Cast<AgencyUser>().First<AgencyUser>((Func<AgencyUser, bool>) (x => x.EmailAddress == this.activeUser.EmailAddress))), true);
      }
      catch
      {
        this.lstUsers.SetSelected(0, true);
      }
      // A user manager opens with the panel locked until Edit User. A non-manager's panel is
      // editable straight away, since their own record is the only one they reach.
      this.pnlMain.Enabled = !this.activeUser.CanManageBelmeRoUsers;
      // This turns New and Delete back on after ToggleAdminMode turned them off. For a non-manager
      // they sit at x 504, beyond the narrow width, so they stay out of sight.
      this.EnableButtons(true, true, false, true);
    }

    private void UpdateActiveUser()
    {
      // Refetches the signed-in user from the server so that permission checks use the stored
      // flags, not the possibly edited copy in the editor.
      this.activeUser = QRFrontDoorClient.GetAgencyUserById(QRGlobals.agency.QRId, QRGlobals.User.Id);
      this.ToggleAdminMode(this.activeUser.CanManageBelmeRoUsers);
    }

    private void ToggleAdminMode(bool on)
    {
      // A master session signed in as the fixed bot account always gets admin mode, even if its
      // user-manager flag is off.
      if (!on && QRGlobals.IsQRMaster && QRGlobals.User.EmailAddress == "VirtualBot@vendor.example")
        on = true;
      // The wide form shows the user list and its buttons at x 446 and beyond; the narrow width of
      // 457 hides them, so a non-manager sees only their own record.
      if (on)
        this.Width = 697;
      else
        this.Width = 457;
      // Each permission box and the list follow the same flag. The user-manager box itself is not
      // in this set, so it stays usable whenever pnlMain is enabled.
      this.chkSeeAllLeads.Enabled = on;
      this.chkLexisNexisApproved.Enabled = on;
      this.chkAttomDataApproved.Enabled = on;
      this.chkExportExcel.Enabled = on;
      this.chkManageCarrierLogins.Enabled = on;
      this.chkCarrierListManager.Enabled = on;
      this.chkSubmitQuotesAsOthers.Enabled = on;
      this.chkViewAgencyReports.Enabled = on;
      this.chkManageLocalBots.Enabled = on;
      this.chkManageAgencyDefaults.Enabled = on;
      this.chkManageAgencyLogo.Enabled = on;
      this.chkManageQuickLinks.Enabled = on;
      this.chkDeleteLeads.Enabled = on;
      this.chkBulkEditLeads.Enabled = on;
      this.chkManageWebForms.Enabled = on;
      this.btnNewUser.Enabled = on;
      this.btnDeleteUser.Enabled = on;
      this.lstUsers.Enabled = on;
    }

    private void lstUsers_SelectedIndexChanged(object sender, EventArgs e)
    {
      // This still reads the record being left, because the newly selected user is loaded only
      // further down in this handler.
      AgencyUser selectedUser = (AgencyUser) this.selectedAgencyUserBindingSource.DataSource;
      // One server round trip per selection change gives the stored copy that the edited copy is
      // compared against. For example, ticking Delete Leads on a user stored without it makes
      // CanDeleteLeads differ and brings up the prompt.
      AgencyUser savedUser = QRFrontDoorClient.GetAgencyUserById(QRGlobals.agency.QRId, selectedUser.Id);
      // Treats the selection as dirty when the bound copy has no Id but a record was found for Id
      // 0, when a confirm password is typed, when any text field or compared permission differs
      // from the stored record, or when the user-manager flag differs. The compared copy is
      // fetched from the server each time, so edits made elsewhere also count as differences.
      if (selectedUser.Id == 0 && savedUser.Id != 0 || !(string.IsNullOrWhiteSpace(this.txtConfirmNewPassword.Text) && !(selectedUser.Name != savedUser.Name) && !(selectedUser.EmailAddress != savedUser.EmailAddress) && !(selectedUser.Phone != savedUser.Phone) && !(selectedUser.MFA_Phone != savedUser.MFA_Phone) && !(selectedUser.MFA_Preference != savedUser.MFA_Preference) && selectedUser.CanSeeAllLeads == savedUser.CanSeeAllLeads && selectedUser.IsLexisNexisApproved == savedUser.IsLexisNexisApproved && selectedUser.IsAttomDataApproved == savedUser.IsAttomDataApproved && selectedUser.CanExportLeadsToExcel == savedUser.CanExportLeadsToExcel && selectedUser.CanManageCarrierLogins == savedUser.CanManageCarrierLogins && selectedUser.CanManageGlobalCarrierLists == savedUser.CanManageGlobalCarrierLists && selectedUser.CanSubmitQuotesAsOtherUsers == savedUser.CanSubmitQuotesAsOtherUsers && selectedUser.CanViewReports == savedUser.CanViewReports && selectedUser.CanManageLocalQuoteBots == savedUser.CanManageLocalQuoteBots && selectedUser.CanManageAgencyDefaults == savedUser.CanManageAgencyDefaults && selectedUser.CanManageAgencyLogo == savedUser.CanManageAgencyLogo && selectedUser.CanManageQuickLinks == savedUser.CanManageQuickLinks && selectedUser.CanDeleteLeads == savedUser.CanDeleteLeads && selectedUser.CanBulkEditLeads == savedUser.CanBulkEditLeads && selectedUser.CanManageWebForms == savedUser.CanManageWebForms) || selectedUser.CanManageBelmeRoUsers != savedUser.CanManageBelmeRoUsers)
      {
        // Yes saves through SaveAgencyUer, which reloads and reselects the saved user itself, and
        // then this handler goes on to load whatever row is selected. No drops the edits simply by
        // loading another record over them, since nothing was sent.
        if (MessageBox.Show((IWin32Window) this, "You have unsaved changes!!!" + Environment.NewLine + "Do you want to save your changes now?", "Unsaved changes detected", MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
          this.SaveAgencyUer();
        }
        else
        {
          // When the user declines to save changes to their own record, admin mode is reset to the
          // stored flag. A non-manager is reloaded into their own record and the method returns
          // before the selection switches.
          if (selectedUser.Id == this.activeUser.Id)
          {
            this.ToggleAdminMode(this.activeUser.CanManageBelmeRoUsers);
            if (!this.activeUser.CanManageBelmeRoUsers)
            {
              this.selectedAgencyUserBindingSource.DataSource = (object) QRFrontDoorClient.GetAgencyUserById(QRGlobals.agency.QRId, this.activeUser.Id);
              return;
            }
          }
        }
      }
      // Clears the unbound new-password box so a half-typed password never carries over to another
      // user.
      this.txtNewPassword.Text = "";
      // Nothing is selected after ClearSelected, after a deletion or while a new user is being
      // added, so there is nothing to load.
      if (this.lstUsers.SelectedItems.Count <= 0)
        return;
      // The editor gets a fresh server copy, not the list item. pnlMain is then locked, so the
      // record stays read-only until Edit User.
      this.selectedAgencyUserBindingSource.DataSource = (object) QRFrontDoorClient.GetAgencyUserById(QRGlobals.agency.QRId, ((AgencyUser) this.lstUsers.SelectedItem).Id);
      this.pnlMain.Enabled = false;
      this.EnableButtons(true, true, false, true);
      // Every selection of a user is audited as Viewed, with empty before and after snapshots.
      QRFrontDoorClient.AddAudit(new Audit()
      {
        BeforeChange = string.Empty,
        AfterChange = string.Empty,
        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
        Agency_Id = QRGlobals.agency.Agency_Id,
        AuditAction = AuditAction.Viewed,
        IPAddress = QRFrontDoorClient.GetPublicIP(),
        MachineName = QRGlobals.PCName,
        QRMaster = QRGlobals.IsQRMaster,
        ResourceType = "AgencyUser",
        ResourceIdentifier = ((AgencyUser) this.selectedAgencyUserBindingSource.DataSource).AgencyUser_Id.ToString()
      });
    }

    /// <summary>
    /// The warning shows whenever CF.IsValidEMail returns false for the current text. SaveAgencyUer
    /// checks the address again before sending.
    /// </summary>
    private void txtEmail_TextChanged(object sender, EventArgs e)
    {
      this.lblValidEmail.Visible = !CF.IsValidEMail(this.txtEmail.Text);
    }

    private void txtNewPassword_KeyDown(object sender, KeyEventArgs e)
    {
      // Backspace in the new-password box also clears the confirmation, so the two must be
      // re-entered together.
      if (e.KeyCode != Keys.Back)
        return;
      // Through its binding, clearing the confirm box also clears Password on the bound user.
      this.txtConfirmNewPassword.Text = "";
    }

    private void txtNewPassword_TextChanged(object sender, EventArgs e)
    {
      this.CheckPasswords();
    }

    private void txtConfirmNewPassword_TextChanged(object sender, EventArgs e)
    {
      this.CheckPasswords();
    }

    private void CheckPasswords()
    {
      // The match label stays hidden while both boxes are empty, which is the normal state when no
      // password change is intended.
      if (string.IsNullOrEmpty(this.txtNewPassword.Text) && string.IsNullOrEmpty(this.txtConfirmNewPassword.Text))
      {
        this.lblPasswordsMatch.Visible = false;
      }
      else
      {
        // The comparison is exact. For example, "abc" against "abc " shows "Does not match!", even
        // though SaveAgencyUer trims both boxes before it compares them.
        if (this.txtNewPassword.Text == this.txtConfirmNewPassword.Text)
        {
          this.lblPasswordsMatch.Text = "Matches perfectly!";
          this.lblPasswordsMatch.ForeColor = Color.LimeGreen;
          this.lblPasswordsMatch.Visible = true;
        }
        else
        {
          this.lblPasswordsMatch.Text = "Does not match!";
          this.lblPasswordsMatch.ForeColor = Color.DarkOrange;
          this.lblPasswordsMatch.Visible = true;
        }
      }
    }

    /// <summary>
    /// Runs only when the record being edited is the signed-in user. Turning on the user-manager
    /// flag for oneself needs the admin password unless the stored record already has it. Declining
    /// or failing the check unticks the box, which raises this handler again with the box cleared.
    /// </summary>
    private void chkUserManager_CheckedChanged(object sender, EventArgs e)
    {
      AgencyUser selectedUser = (AgencyUser) this.selectedAgencyUserBindingSource.DataSource;
      if (this.activeUser.Id != selectedUser.Id)
        return;
      // Only a change from off to on is guarded, and only for a user whose stored flag is off.
      // Unticking, or ticking when the stored flag is already on, goes straight to the layout
      // update below.
      if (this.chkUserManager.Checked && !this.activeUser.CanManageBelmeRoUsers)
      {
        if (MessageBox.Show((IWin32Window) this, "In order to make yourself a BelmeRo User Manager, you need to enter the admin password. Would you like to enter that now?", "Admin Password Required", MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
          if (!CF.IsAdmin())
          {
            // Unticking re-enters this handler with the box cleared, and that nested call narrows
            // the form before this return.
            this.chkUserManager.Checked = false;
            return;
          }
        }
        else
        {
          this.chkUserManager.Checked = false;
          return;
        }
      }
      // The admin layout follows the checkbox, not the stored flag, so ticking it shows the list
      // and the permission boxes right away.
      this.ToggleAdminMode(this.chkUserManager.Checked);
      // The buttons switch to their editing pattern only when the box is ticked while the panel is
      // already editable.
      if (!this.chkUserManager.Checked || !this.pnlMain.Enabled)
        return;
      this.EnableButtons(false, false, true, false);
    }

    /// <summary>
    /// Validates, then either adds a new user or updates an existing one, then reloads the list and
    /// the editor and writes one Added or Modified audit entry. Each failure shows a message and
    /// returns early, without an audit entry or a reload.
    /// </summary>
    private void SaveAgencyUer()
    {
      // Text boxes are trimmed first. Through the bindings this writes the trimmed values into the
      // AgencyUser before it is validated and sent.
      this.txtEmail.Text = this.txtEmail.Text.Trim();
      this.txtNewPassword.Text = this.txtNewPassword.Text.Trim();
      this.txtConfirmNewPassword.Text = this.txtConfirmNewPassword.Text.Trim();
      this.txtPhoneNumber.Text = this.txtPhoneNumber.Text.Trim();
      this.txtMultiFactorAuthPhoneNumber.Text = this.txtMultiFactorAuthPhoneNumber.Text.Trim();
      this.cboMFAPreferences.Text = this.cboMFAPreferences.Text.Trim();
      // The checks run in this order: e-mail format, password match, then the two phone lengths,
      // then the add or update rules. The first check that fails shows its message and ends the
      // save with nothing sent.
      if (!CF.IsValidEMail(this.txtEmail.Text))
        MessageBox.Show((IWin32Window) this, "Email address is not in a valid format. Please correct the email before saving again.", "Invalid email");
      else if (this.txtNewPassword.Text != this.txtConfirmNewPassword.Text)
      {
        int num = (int) MessageBox.Show((IWin32Window) this, "Passwords do not match. Please reenter the password and make sure they match before saving again.", "Mismatched Password");
      }
      else
      {
        // An empty phone is allowed. A non-empty one must be at least 10 characters, counting
        // formatting, so a formatted value such as "(555) 123-4567" passes.
        if (this.txtPhoneNumber.TextLength > 0)
        {
          // For example, "555-1234" has 8 characters and stops the save here.
          if (this.txtPhoneNumber.TextLength < 10)
          {
            int num = (int) MessageBox.Show((IWin32Window) this, "Phone Number must contain 10 digits.", "Invalid Phone Number");
            return;
          }
        }
        // The MFA phone is checked separately under the same rule, so each box fails with its own
        // message title.
        if (this.txtMultiFactorAuthPhoneNumber.TextLength > 0)
        {
          if (this.txtMultiFactorAuthPhoneNumber.TextLength < 10)
          {
            int num = (int) MessageBox.Show((IWin32Window) this, "Phone Number must contain 10 digits.", "Invalid Multi Factor Auth Phone Number");
            return;
          }
        }
        // The object sent is the bound editor copy, so it already holds every change typed into
        // the panel, including the confirm-box text in Password.
        AgencyUser agencyUserToSave = (AgencyUser) this.selectedAgencyUserBindingSource.DataSource;
        // Only the fields shared by both paths are filled here. BeforeChange and AuditAction are
        // set per branch, and ResourceIdentifier and AfterChange only after the reload, so an
        // early return discards this audit unsent.
        Audit audit = new Audit()
        {
          AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
          Agency_Id = QRGlobals.agency.Agency_Id,
          IPAddress = QRFrontDoorClient.GetPublicIP(),
          MachineName = QRGlobals.PCName,
          QRMaster = QRGlobals.IsQRMaster,
          ResourceType = "AgencyUser"
        };
        // Id 0 marks a user not yet saved, as created by btnNewUser_Click.
        if (agencyUserToSave.Id == 0)
        {
          audit.BeforeChange = string.Empty;
          audit.AuditAction = AuditAction.Added;
          // A new user needs a password, whereas an existing one keeps theirs when the box is
          // blank.
          if (string.IsNullOrWhiteSpace(this.txtConfirmNewPassword.Text))
          {
            int num = (int) MessageBox.Show((IWin32Window) this, "A password is required for new users. Please enter a password before saving again.", "Missing Password for New User");
            return;
          }
          // The wording of the message depends on whether the signed-in user can manage users, and
          // so can go and select the existing record.
          if (this.UserExist(this.txtEmail.Text))
          {
            if (this.activeUser.CanManageBelmeRoUsers)
              MessageBox.Show((IWin32Window) this, "A user with that email already exists. Please enter a different email before saving again, or select that user first and then modify their settings.", "Invalid email");
            else
              MessageBox.Show((IWin32Window) this, "A user with that email already exists. Please enter a different email before saving again.", "Invalid email");
            return;
          }
          // AddAgencyUser returns the new user's Id; 0 is treated as a failure.
          if ((agencyUserToSave.Id = QRFrontDoorClient.AddAgencyUser(QRGlobals.agency.QRId, agencyUserToSave)) == 0)
          {
            int num = (int) MessageBox.Show((IWin32Window) this, "There was an issue adding the new user, please confirm all the fields and try again. If the issue persist, contact BelmeRo Support.", "Failed to Save New User");
            return;
          }
        }
        else
        {
          // The stored record gives both the before-snapshot and the old e-mail, which decides
          // whether the separate e-mail call below is needed.
          AgencyUser savedUser = QRFrontDoorClient.GetAgencyUserById(QRGlobals.agency.QRId, agencyUserToSave.Id);
          // The stored record is serialized before anything is written, so the audit keeps the
          // state before this save.
          audit.BeforeChange = JsonConvert.SerializeObject((object) savedUser);
          audit.AuditAction = AuditAction.Modified;
          // E-mails are compared without regard to case, so changing only the letter case does not
          // trigger the duplicate check.
          if (savedUser.EmailAddress.ToLower() != agencyUserToSave.EmailAddress.ToLower() && this.UserExist(this.txtEmail.Text))
          {
            if (this.activeUser.CanManageBelmeRoUsers)
              MessageBox.Show((IWin32Window) this, "A user with that email already exists. Please enter a different email before saving again, or select that user first and then modify their settings.", "Invalid email");
            else
              MessageBox.Show((IWin32Window) this, "A user with that email already exists. Please enter a different email before saving again.", "Invalid email");
            return;
          }
          // The general update goes out under the agency's Agency_Id, while the fetches use QRId.
          // A failure in a later call below leaves the earlier successful calls in place.
          if (!QRFrontDoorClient.UpdateAgencyUser(QRGlobals.agency.Agency_Id.ToString(), agencyUserToSave))
          {
            int num = (int) MessageBox.Show((IWin32Window) this, "There was an issue updating the user information, please confirm all the fields and try again. If the issue persist, contact BelmeRo Support.", "Failed to Update User");
            return;
          }
          // The e-mail change needs its own call after the general update, and it runs only when
          // the address differs, comparing case-sensitively here.
          if (savedUser.EmailAddress != agencyUserToSave.EmailAddress && !QRFrontDoorClient.UpdateAgencyUserEmail(QRGlobals.agency.Agency_Id.ToString(), agencyUserToSave))
          {
            int num = (int) MessageBox.Show((IWin32Window) this, "There was an issue updating the user email, please confirm the email and try again. If the issue persist, contact BelmeRo Support.", "Failed to Update User E-mail address");
            return;
          }
          // A blank Password leaves the stored password unchanged.
          if (!string.IsNullOrWhiteSpace(agencyUserToSave.Password) && !QRFrontDoorClient.UpdateAgencyUserPassword(QRGlobals.agency.Agency_Id.ToString(), agencyUserToSave.EmailAddress, agencyUserToSave.Password))
          {
            // Reaching this message means the general update and any e-mail change have already
            // been stored.
            int num = (int) MessageBox.Show((IWin32Window) this, "There was an issue updating the user password, please confirm the password and try again. If the issue persist, contact BelmeRo Support.", "Failed to Update User Password");
            return;
          }
        }
        CF.WaitUsingTicks(1);
        // The list is refreshed before the reselect on line 389 so that a new or renamed e-mail
        // can be found in it.
        this.UpdateAgencyUsersDataSource();
        // Only saving one's own record refreshes activeUser and QRGlobals.User, so permission
        // changes to oneself take effect in this form at once.
        if (agencyUserToSave.Id == this.activeUser.Id)
        {
          this.UpdateActiveUser();
          // The global session keeps a usable password: the new one if it was changed, otherwise
          // the one held before the refresh, since the fetched record is not relied on to carry
          // it.
          string oldPassword = QRGlobals.User.Password;
          QRGlobals.User = this.activeUser;
          if (!string.IsNullOrWhiteSpace(this.txtConfirmNewPassword.Text))
            QRGlobals.User.Password = this.txtConfirmNewPassword.Text;
          else
            QRGlobals.User.Password = oldPassword;
        }
        // The editor is reloaded from the server, so it shows the saved, trimmed values and, for a
        // new user, the fields the server assigned.
        this.selectedAgencyUserBindingSource.DataSource = (object) QRFrontDoorClient.GetAgencyUserById(QRGlobals.agency.QRId, agencyUserToSave.Id);
        // Finds the saved user's row by e-mail in the reloaded list and selects it. When the index
        // changes, this runs lstUsers_SelectedIndexChanged, and its Viewed audit is written before
        // the Added or Modified one below.
        this.lstUsers.SetSelected(this.lstUsers.Items.IndexOf((object) this.lstUsers.Items.Cast<AgencyUser>().First<AgencyUser>((Func<AgencyUser, bool>) (x => x.EmailAddress == agencyUserToSave.EmailAddress))), true);
        // Clearing both boxes also clears the bound Password on the reloaded copy, before that
        // copy is serialized below as AfterChange.
        this.txtNewPassword.Text = "";
        this.txtConfirmNewPassword.Text = "";
        // The identifier is read after the reload, so a newly added user is audited with the id
        // the server assigned.
        audit.ResourceIdentifier = ((AgencyUser) this.selectedAgencyUserBindingSource.DataSource).AgencyUser_Id.ToString();
        audit.AfterChange = JsonConvert.SerializeObject((object) (AgencyUser) this.selectedAgencyUserBindingSource.DataSource);
        QRFrontDoorClient.AddAudit(audit);
        int num1 = (int) MessageBox.Show((IWin32Window) this, "User saved!", "Success");
        // After a save, a manager's panel is locked again until Edit User, while a non-manager's
        // stays editable.
        this.pnlMain.Enabled = !this.activeUser.CanManageBelmeRoUsers;
        this.EnableButtons(true, true, false, true);
      }
    }

    /// <summary>
    /// Matches e-mails without regard to case against the server's current list, not the cached
    /// list items.
    /// </summary>
    private bool UserExist(string userEmail)
    {
      List<string> users = QRFrontDoorClient.GetAgencyUsersEmails(QRGlobals.agency.QRId);
      return users.Any<string>((Func<string, bool>) (x => x.ToLower() == userEmail.ToLower()));
    }

    private void BlockSpaces(object sender, KeyPressEventArgs e)
    {
      // Swallows any whitespace keystroke; pasted text is not filtered here.
      e.Handled = char.IsWhiteSpace(e.KeyChar);
    }

    private void btnExit_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
      this.SaveAgencyUer();
      // Runs after SaveAgencyUer, which sets pnlMain.Enabled and, through its handler, the Save
      // button; this line then overrides the button state from the stored flag.
      this.btnSaveUser.Enabled = !this.activeUser.CanManageBelmeRoUsers;
    }

    /// <summary>
    /// The selection is cleared before the editor is replaced. Any unsaved-change prompt raised by
    /// ClearSelected therefore concerns the record being left, and the handler then finds nothing
    /// selected and loads nothing.
    /// </summary>
    private void btnNewUser_Click(object sender, EventArgs e)
    {
      this.lstUsers.ClearSelected();
      // A fresh AgencyUser with Id 0 puts SaveAgencyUer on its add path.
      this.selectedAgencyUserBindingSource.DataSource = (object) new AgencyUser();
      this.pnlMain.Enabled = true;
      this.EnableButtons(false, false, true, false);
    }

    /// <summary>
    /// Nothing is fetched here. Editing starts from the copy loaded when the row was selected.
    /// </summary>
    private void btnEditUser_Click(object sender, EventArgs e)
    {
      this.pnlMain.Enabled = true;
      this.EnableButtons(false, false, true, false);
    }

    /// <summary>
    /// The parameters follow button order: Edit, New, Cancel, Delete. The only patterns used are
    /// (true, true, false, true) for viewing and (false, false, true, false) for editing, where
    /// only Cancel is live and Save follows pnlMain.
    /// </summary>
    private void EnableButtons(bool btnEdit = true, bool btnNew = true, bool btnCancl = false, bool btnDelete = true)
    {
      this.btnEditUser.Enabled = btnEdit;
      this.btnNewUser.Enabled = btnNew;
      this.btnCancel.Enabled = btnCancl;
      this.btnDeleteUser.Enabled = btnDelete;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      // With nothing selected, as after New User, cancel returns to the signed-in user; otherwise
      // the current row is reselected, which reloads it from the server and drops unsaved edits.
      if (this.lstUsers.SelectedItems.Count == 0)
        this.lstUsers.SetSelected(this.lstUsers.Items.IndexOf((object) this.lstUsers.Items.Cast<AgencyUser>().First<AgencyUser>((Func<AgencyUser, bool>) (x => x.EmailAddress == this.activeUser.EmailAddress))), true);
      else
        this.lstUsers.SetSelected(this.lstUsers.Items.IndexOf((object) this.lstUsers.Items.Cast<AgencyUser>().First<AgencyUser>((Func<AgencyUser, bool>) (x => x.EmailAddress == ((AgencyUser) this.lstUsers.SelectedItem).EmailAddress))), true);
      // The message shows after the reselect above has reloaded the record.
      int num = (int) MessageBox.Show((IWin32Window) this, "Changes have been cancelled, any unsaved changes have been undone.");
      this.pnlMain.Enabled = !this.activeUser.CanManageBelmeRoUsers;
      // Restores the layout from the stored flag, undoing any width change made by ticking the
      // user-manager box for oneself.
      this.ToggleAdminMode(this.activeUser.CanManageBelmeRoUsers);
      this.EnableButtons(true, true, false, true);
    }

    private void btnDeleteUser_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show((IWin32Window) this, "Would you like to delete this user?", "Delete User", MessageBoxButtons.YesNo) == DialogResult.Yes)
      {
        AgencyUser selectedUser = (AgencyUser) this.selectedAgencyUserBindingSource.DataSource;
        // Unsaved users and the signed-in user cannot be deleted. Both checks run only after the
        // confirmation prompt.
        if (selectedUser.Id == 0)
        {
          int num = (int) MessageBox.Show((IWin32Window) this, "You cannot delete a new user you haven't saved yet.", "Existential Crisis Detected");
          return;
        }
        else if (selectedUser.Id == this.activeUser.Id)
        {
          int num = (int) MessageBox.Show((IWin32Window) this, "You cannot delete the user you're logged in as. Please login to BelmeRo as a different user, before you try and delete this user again.", "To Be or Not To Be?");
          return;
        }
        else if (QRFrontDoorClient.DeleteAgencyUser(QRGlobals.agency.QRId, selectedUser.Id))
        {
          // The Deleted audit is written only after the server confirms the deletion.
          QRFrontDoorClient.AddAudit(new Audit()
          {
            BeforeChange = string.Empty,
            AfterChange = string.Empty,
            AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
            Agency_Id = QRGlobals.agency.Agency_Id,
            AuditAction = AuditAction.Deleted,
            IPAddress = QRFrontDoorClient.GetPublicIP(),
            MachineName = QRGlobals.PCName,
            QRMaster = QRGlobals.IsQRMaster,
            ResourceType = "AgencyUser",
            ResourceIdentifier = selectedUser.AgencyUser_Id.ToString()
          });
          // The list is refreshed, the editor gets an empty AgencyUser with Id 0, and the
          // selection is cleared. A Save on this empty record would therefore take the add path.
          this.UpdateAgencyUsersDataSource();
          this.selectedAgencyUserBindingSource.DataSource = (object) new AgencyUser();
          this.lstUsers.ClearSelected();
          int num = (int) MessageBox.Show((IWin32Window) this, "User deleted!", "Nah Nah Nah Nah...Hey Hey Hey...Goodbye!!!");
        }
        else
        {
          int num = (int) MessageBox.Show((IWin32Window) this, "There was an issue deleting the user. Please try again. If the issue persist, contact BelmeRo Support.", "Failed to Delete User");
          return;
        }
      }
      else
      {
        // Declining still falls through to the panel reset below. The early returns above skip
        // that reset and leave the panel and buttons as they were.
        int num = (int) MessageBox.Show((IWin32Window) this, "User was not deleted", "User deletion cancelled");
      }
      this.pnlMain.Enabled = !this.activeUser.CanManageBelmeRoUsers;
      this.EnableButtons(true, true, false, true);
    }

    /// <summary>
    /// Opens a fixed help page through Process.Start, which hands the address to the default
    /// handler.
    /// </summary>
    private void FormAgencyUserManager_HelpButtonClicked(object sender, CancelEventArgs e)
    {
      System.Diagnostics.Process.Start("https://www.screencast.com/t/LKP6fDhxIBtv");
    }

    private void txtPhoneNumber_TextChanged(object sender, EventArgs e)
    {
      // Keeps only the digits. Exactly 10 digits are reformatted through CF.FormatPhoneNumber;
      // assigning Text raises this handler again, which changes nothing more once the value is
      // formatted.
      string strippedPhoneNumber = "";
      string phoneNumber = this.txtPhoneNumber.Text;
      for (int index = 0; index < phoneNumber.Length; ++index)
      {
        char c = phoneNumber[index];
        if (char.IsDigit(c))
          strippedPhoneNumber += c.ToString();
      }
      // A leading "1" is removed, so "15551234567" becomes "5551234567". The Text set here
      // re-enters the handler, and the outer call then uses the digits it collected before the
      // strip.
      if (!string.IsNullOrEmpty(this.txtPhoneNumber.Text) && this.txtPhoneNumber.Text.Substring(0, 1) == "1")
        this.txtPhoneNumber.Text = this.txtPhoneNumber.Text.Substring(1);
      // For "555.123.4567" the digits are "5551234567", 10 of them, so the box is rewritten. For
      // "555123" the text is left as typed.
      if (strippedPhoneNumber.Length != 10)
        return;
      this.txtPhoneNumber.Text = CF.FormatPhoneNumber(strippedPhoneNumber);
    }

    private void txtMultiFactorAuthPhoneNumber_TextChanged(object sender, EventArgs e)
    {
      // Same rule as the main phone field: non-digits are dropped, a leading "1" is removed, and
      // exactly 10 digits are reformatted.
      string strippedPhoneNumber = "";
      string phoneNumber = this.txtMultiFactorAuthPhoneNumber.Text;
      for (int index = 0; index < phoneNumber.Length; ++index)
      {
        char c = phoneNumber[index];
        if (char.IsDigit(c))
          strippedPhoneNumber += c.ToString();
      }
      if (!string.IsNullOrEmpty(this.txtMultiFactorAuthPhoneNumber.Text) && this.txtMultiFactorAuthPhoneNumber.Text.Substring(0, 1) == "1")
        this.txtMultiFactorAuthPhoneNumber.Text = this.txtMultiFactorAuthPhoneNumber.Text.Substring(1);
      // For "1 (555) 123-4567" the outer call collects 11 digits and returns here. The formatting
      // is done by the nested call raised when the leading "1" was stripped, which sees 10 digits.
      if (strippedPhoneNumber.Length != 10)
        return;
      this.txtMultiFactorAuthPhoneNumber.Text = CF.FormatPhoneNumber(strippedPhoneNumber);
    }

    private void pnlMain_EnabledChanged(object sender, EventArgs e)
    {
      // Save is enabled exactly when the editing panel is, so enabling or disabling the panel
      // anywhere also toggles saving.
      this.btnSaveUser.Enabled = this.pnlMain.Enabled;
    }

    /// <summary>
    /// Only the components container, which holds the tooltip, is released here. The base Form
    /// disposes the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds every control and wires its handlers. The user list, its label and the Edit, New,
    /// Cancel and Delete buttons sit at x 442 or more, which is why ToggleAdminMode's narrow width
    /// hides them. Every permission box starts ticked here, but the bindings added later replace
    /// those values with the bound user's. lstUsers gets its SelectedIndexChanged handler here,
    /// which UpdateAgencyUsersDataSource later detaches and reattaches.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (IContainer) new Container();
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (FormAgencyUserManager));
      this.lblRegisteredQRUsers = new Label();
      this.lstUsers = new ListBox();
      this.lblEmailAddress = new Label();
      this.txtEmail = new TextBox();
      this.btnSaveUser = new Button();
      this.chkSeeAllLeads = new CheckBox();
      this.txtName = new TextBox();
      this.lblDisplayName = new Label();
      this.toolTip1 = new ToolTip(this.components);
      this.chkLexisNexisApproved = new CheckBox();
      this.chkSubmitQuotesAsOthers = new CheckBox();
      this.chkManageCarrierLogins = new CheckBox();
      this.chkDeleteLeads = new CheckBox();
      this.chkManageAgencyLogo = new CheckBox();
      this.chkManageLocalBots = new CheckBox();
      this.chkViewAgencyReports = new CheckBox();
      this.chkCarrierListManager = new CheckBox();
      this.chkExportExcel = new CheckBox();
      this.chkUserManager = new CheckBox();
      this.chkBulkEditLeads = new CheckBox();
      this.chkManageQuickLinks = new CheckBox();
      this.chkManageAgencyDefaults = new CheckBox();
      this.chkManageWebForms = new CheckBox();
      this.chkAttomDataApproved = new CheckBox();
      this.lblValidEmail = new Label();
      this.lblUserPermissions = new Label();
      this.btnCancel = new Button();
      this.btnDeleteUser = new Button();
      this.btnNewUser = new Button();
      this.pnlMain = new Panel();
      this.cboMFAPreferences = new ComboBox();
      this.lblMFAPreferences = new Label();
      this.txtMultiFactorAuthPhoneNumber = new TextBox();
      this.lblMultiFactorAuthPhoneNumber = new Label();
      this.txtNewPassword = new TextBox();
      this.txtConfirmNewPassword = new TextBox();
      this.lblConfirmNewPassword = new Label();
      this.txtPhoneNumber = new TextBox();
      this.lblNewPassword = new Label();
      this.lblPasswordsMatch = new Label();
      this.lblPhoneNumber = new Label();
      this.btnEditUser = new Button();
      this.btnExit = new Button();
      this.pnlMain.SuspendLayout();
      this.SuspendLayout();
      this.lblRegisteredQRUsers.AutoSize = true;
      this.lblRegisteredQRUsers.BackColor = Color.Transparent;
      this.lblRegisteredQRUsers.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblRegisteredQRUsers.ForeColor = Color.White;
      this.lblRegisteredQRUsers.Location = new Point(442, 5);
      this.lblRegisteredQRUsers.Name = "lblRegisteredQRUsers";
      this.lblRegisteredQRUsers.Size = new Size(200, 19);
      this.lblRegisteredQRUsers.TabIndex = 0;
      this.lblRegisteredQRUsers.Text = "Registered BelmeRo Users";
      this.lstUsers.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lstUsers.FormattingEnabled = true;
      this.lstUsers.ItemHeight = 19;
      this.lstUsers.Location = new Point(446, 27);
      this.lstUsers.Name = "lstUsers";
      this.lstUsers.Size = new Size(219, 422);
      this.lstUsers.Sorted = true;
      this.lstUsers.TabIndex = 0;
      this.lstUsers.TabStop = false;
      this.lstUsers.SelectedIndexChanged += new EventHandler(this.lstUsers_SelectedIndexChanged);
      this.lblEmailAddress.AutoSize = true;
      this.lblEmailAddress.BackColor = Color.Transparent;
      this.lblEmailAddress.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblEmailAddress.ForeColor = Color.White;
      this.lblEmailAddress.Location = new Point(9, 56);
      this.lblEmailAddress.Name = "lblEmailAddress";
      this.lblEmailAddress.Size = new Size(105, 19);
      this.lblEmailAddress.TabIndex = 0;
      this.lblEmailAddress.Text = "Email Address:";
      this.txtEmail.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txtEmail.Location = new Point(9, 78);
      this.txtEmail.Name = "txtEmail";
      this.txtEmail.Size = new Size(270, 27);
      this.txtEmail.TabIndex = 10;
      this.txtEmail.TextChanged += new EventHandler(this.txtEmail_TextChanged);
      this.btnSaveUser.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.btnSaveUser.Location = new Point(284, 656);
      this.btnSaveUser.Name = "btnSaveUser";
      this.btnSaveUser.Size = new Size(110, 27);
      this.btnSaveUser.TabIndex = 110;
      this.btnSaveUser.Text = "Save";
      this.btnSaveUser.UseVisualStyleBackColor = true;
      this.btnSaveUser.Click += new EventHandler(this.btnSave_Click);
      this.chkSeeAllLeads.AutoSize = true;
      this.chkSeeAllLeads.BackColor = Color.Transparent;
      this.chkSeeAllLeads.Checked = true;
      this.chkSeeAllLeads.CheckState = CheckState.Checked;
      this.chkSeeAllLeads.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.chkSeeAllLeads.ForeColor = Color.Black;
      this.chkSeeAllLeads.Location = new Point(13, 403);
      this.chkSeeAllLeads.Name = "chkSeeAllLeads";
      this.chkSeeAllLeads.Size = new Size(114, 23);
      this.chkSeeAllLeads.TabIndex = 30;
      this.chkSeeAllLeads.Text = "See All Leads";
      this.toolTip1.SetToolTip((Control) this.chkSeeAllLeads, "Checked - Can see all leads regardless of who it is assigned to.\r\nUnchecked - Will only see leads that are unassigned or assigned to themselves");
      this.chkSeeAllLeads.UseVisualStyleBackColor = false;
      this.txtName.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txtName.Location = new Point(9, 26);
      this.txtName.Name = "txtName";
      this.txtName.Size = new Size(270, 27);
      this.txtName.TabIndex = 5;
      this.lblDisplayName.AutoSize = true;
      this.lblDisplayName.BackColor = Color.Transparent;
      this.lblDisplayName.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblDisplayName.ForeColor = Color.White;
      this.lblDisplayName.Location = new Point(9, 4);
      this.lblDisplayName.Name = "lblDisplayName";
      this.lblDisplayName.Size = new Size(196, 19);
      this.lblDisplayName.TabIndex = 0;
      this.lblDisplayName.Text = "Display Name (i.e. John Doe)";
      this.toolTip1.AutomaticDelay = 250;
      this.toolTip1.AutoPopDelay = 5000;
      this.toolTip1.InitialDelay = 250;
      this.toolTip1.IsBalloon = true;
      this.toolTip1.ReshowDelay = 100;
      this.chkLexisNexisApproved.AutoSize = true;
      this.chkLexisNexisApproved.BackColor = Color.Transparent;
      this.chkLexisNexisApproved.Checked = true;
      this.chkLexisNexisApproved.CheckState = CheckState.Checked;
      this.chkLexisNexisApproved.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.chkLexisNexisApproved.ForeColor = Color.Black;
      this.chkLexisNexisApproved.Location = new Point(13, 432);
      this.chkLexisNexisApproved.Name = "chkLexisNexisApproved";
      this.chkLexisNexisApproved.Size = new Size(184, 23);
      this.chkLexisNexisApproved.TabIndex = 40;
      this.chkLexisNexisApproved.Text = "Approved for LexisNexis";
      this.toolTip1.SetToolTip((Control) this.chkLexisNexisApproved, "Checked - Can run Driver and Auto Lookups using LexisNexis\r\nUnchecked - Will be unable to run Driver and Auto Lookups");
      this.chkLexisNexisApproved.UseVisualStyleBackColor = false;
      this.chkSubmitQuotesAsOthers.AutoSize = true;
      this.chkSubmitQuotesAsOthers.BackColor = Color.Transparent;
      this.chkSubmitQuotesAsOthers.Checked = true;
      this.chkSubmitQuotesAsOthers.CheckState = CheckState.Checked;
      this.chkSubmitQuotesAsOthers.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.chkSubmitQuotesAsOthers.ForeColor = Color.Black;
      this.chkSubmitQuotesAsOthers.Location = new Point(13, 490);
      this.chkSubmitQuotesAsOthers.Name = "chkSubmitQuotesAsOthers";
      this.chkSubmitQuotesAsOthers.Size = new Size(190, 23);
      this.chkSubmitQuotesAsOthers.TabIndex = 60;
      this.chkSubmitQuotesAsOthers.Text = "Submit Quotes as Others";
      this.toolTip1.SetToolTip((Control) this.chkSubmitQuotesAsOthers, "Checked - Can enable \"User Selection\" which allows them to select which user they can submit quotes as\r\nUnchecked - Will only be able to submit quotes as themselves");
      this.chkSubmitQuotesAsOthers.UseVisualStyleBackColor = false;
      this.chkManageCarrierLogins.AutoSize = true;
      this.chkManageCarrierLogins.BackColor = Color.Transparent;
      this.chkManageCarrierLogins.Checked = true;
      this.chkManageCarrierLogins.CheckState = CheckState.Checked;
      this.chkManageCarrierLogins.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.chkManageCarrierLogins.ForeColor = Color.Black;
      this.chkManageCarrierLogins.Location = new Point(13, 461);
      this.chkManageCarrierLogins.Name = "chkManageCarrierLogins";
      this.chkManageCarrierLogins.Size = new Size(175, 23);
      this.chkManageCarrierLogins.TabIndex = 50;
      this.chkManageCarrierLogins.Text = "Manage Carrier Logins";
      this.toolTip1.SetToolTip((Control) this.chkManageCarrierLogins, componentResourceManager.GetString("chkManageCarrierLogins.ToolTip"));
      this.chkManageCarrierLogins.UseVisualStyleBackColor = false;
      this.chkDeleteLeads.AutoSize = true;
      this.chkDeleteLeads.BackColor = Color.Transparent;
      this.chkDeleteLeads.Checked = true;
      this.chkDeleteLeads.CheckState = CheckState.Checked;
      this.chkDeleteLeads.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.chkDeleteLeads.ForeColor = Color.Black;
      this.chkDeleteLeads.Location = new Point(11, 577);
      this.chkDeleteLeads.Name = "chkDeleteLeads";
      this.chkDeleteLeads.Size = new Size(113, 23);
      this.chkDeleteLeads.TabIndex = 90;
      this.chkDeleteLeads.Text = "Delete Leads";
      this.toolTip1.SetToolTip((Control) this.chkDeleteLeads, "Checked - Can delete leads (done from Advanced Search screen)\r\nUnchecked  Will not be able to delete any leads, including their own");
      this.chkDeleteLeads.UseVisualStyleBackColor = false;
      this.chkManageAgencyLogo.AutoSize = true;
      this.chkManageAgencyLogo.BackColor = Color.Transparent;
      this.chkManageAgencyLogo.Checked = true;
      this.chkManageAgencyLogo.CheckState = CheckState.Checked;
      this.chkManageAgencyLogo.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.chkManageAgencyLogo.ForeColor = Color.Black;
      this.chkManageAgencyLogo.Location = new Point(11, 548);
      this.chkManageAgencyLogo.Name = "chkManageAgencyLogo";
      this.chkManageAgencyLogo.Size = new Size(167, 23);
      this.chkManageAgencyLogo.TabIndex = 80;
      this.chkManageAgencyLogo.Text = "Manage Agency Logo";
      this.toolTip1.SetToolTip((Control) this.chkManageAgencyLogo, "Checked - Can add, remove, or update agency logo, which is used for quote summaries and proposals\r\nUnchecked - Will not be able to edit the agency logo");
      this.chkManageAgencyLogo.UseVisualStyleBackColor = false;
      this.chkManageLocalBots.AutoSize = true;
      this.chkManageLocalBots.BackColor = Color.Transparent;
      this.chkManageLocalBots.Checked = true;
      this.chkManageLocalBots.CheckState = CheckState.Checked;
      this.chkManageLocalBots.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.chkManageLocalBots.ForeColor = Color.Black;
      this.chkManageLocalBots.Location = new Point(11, 519);
      this.chkManageLocalBots.Name = "chkManageLocalBots";
      this.chkManageLocalBots.Size = new Size(157, 23);
      this.chkManageLocalBots.TabIndex = 70;
      this.chkManageLocalBots.Text = "Manage Local BOTs";
      this.toolTip1.SetToolTip((Control) this.chkManageLocalBots, "Checked - Can start local QuoteBOTs and manage those settings\r\nUnchecked - Will not be able to start QuoteBOTs (but can stop them) or edit their settings");
      this.chkManageLocalBots.UseVisualStyleBackColor = false;
      this.chkViewAgencyReports.AutoSize = true;
      this.chkViewAgencyReports.BackColor = Color.Transparent;
      this.chkViewAgencyReports.Checked = true;
      this.chkViewAgencyReports.CheckState = CheckState.Checked;
      this.chkViewAgencyReports.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.chkViewAgencyReports.ForeColor = Color.Black;
      this.chkViewAgencyReports.Location = new Point(225, 519);
      this.chkViewAgencyReports.Name = "chkViewAgencyReports";
      this.chkViewAgencyReports.Size = new Size(200, 23);
      this.chkViewAgencyReports.TabIndex = 75;
      this.chkViewAgencyReports.Text = "View User/Agency Reports";
      this.toolTip1.SetToolTip((Control) this.chkViewAgencyReports, "Chcked - Can view agency or user reports\r\nUnchecked - Will not be able to view any reports");
      this.chkViewAgencyReports.UseVisualStyleBackColor = false;
      this.chkCarrierListManager.AutoSize = true;
      this.chkCarrierListManager.BackColor = Color.Transparent;
      this.chkCarrierListManager.Checked = true;
      this.chkCarrierListManager.CheckState = CheckState.Checked;
      this.chkCarrierListManager.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.chkCarrierListManager.ForeColor = Color.Black;
      this.chkCarrierListManager.Location = new Point(225, 490);
      this.chkCarrierListManager.Name = "chkCarrierListManager";
      this.chkCarrierListManager.Size = new Size(209, 23);
      this.chkCarrierListManager.TabIndex = 65;
      this.chkCarrierListManager.Text = "Manage Global Carrier Lists";
      this.toolTip1.SetToolTip((Control) this.chkCarrierListManager, "Chcked - Can manage the global carrier lists used for quickly submitting quotes\r\nUnchecked - Will only be able to manage carrier lists saved locally or to their user\r\n");
      this.chkCarrierListManager.UseVisualStyleBackColor = false;
      this.chkExportExcel.AutoSize = true;
      this.chkExportExcel.BackColor = Color.Transparent;
      this.chkExportExcel.Checked = true;
      this.chkExportExcel.CheckState = CheckState.Checked;
      this.chkExportExcel.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.chkExportExcel.ForeColor = Color.Black;
      this.chkExportExcel.Location = new Point(225, 461);
      this.chkExportExcel.Name = "chkExportExcel";
      this.chkExportExcel.Size = new Size(166, 23);
      this.chkExportExcel.TabIndex = 55;
      this.chkExportExcel.Text = "Export Leads to Excel";
      this.toolTip1.SetToolTip((Control) this.chkExportExcel, "Checked - Can export leads to Excel from Advanced Search\r\nUnchecked - Will not be able to export leads to Excel");
      this.chkExportExcel.UseVisualStyleBackColor = false;
      this.chkUserManager.AutoSize = true;
      this.chkUserManager.BackColor = Color.Transparent;
      this.chkUserManager.Checked = true;
      this.chkUserManager.CheckState = CheckState.Checked;
      this.chkUserManager.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.chkUserManager.ForeColor = Color.Black;
      this.chkUserManager.Location = new Point(225, 403);
      this.chkUserManager.Name = "chkUserManager";
      this.chkUserManager.Size = new Size(202, 23);
      this.chkUserManager.TabIndex = 35;
      this.chkUserManager.Text = "Manage BelmeRo Users";
      this.toolTip1.SetToolTip((Control) this.chkUserManager, "Checked - Can manage other users, such as permissions, password, and email address.\r\nUnchecked - Can only edit their own display name, email address, and password.");
      this.chkUserManager.UseVisualStyleBackColor = false;
      this.chkUserManager.CheckedChanged += new EventHandler(this.chkUserManager_CheckedChanged);
      this.chkBulkEditLeads.AutoSize = true;
      this.chkBulkEditLeads.BackColor = Color.Transparent;
      this.chkBulkEditLeads.Checked = true;
      this.chkBulkEditLeads.CheckState = CheckState.Checked;
      this.chkBulkEditLeads.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.chkBulkEditLeads.ForeColor = Color.Black;
      this.chkBulkEditLeads.Location = new Point(225, 606);
      this.chkBulkEditLeads.Name = "chkBulkEditLeads";
      this.chkBulkEditLeads.Size = new Size(127, 23);
      this.chkBulkEditLeads.TabIndex = 105;
      this.chkBulkEditLeads.Text = "Bulk Edit Leads";
      this.toolTip1.SetToolTip((Control) this.chkBulkEditLeads, componentResourceManager.GetString("chkBulkEditLeads.ToolTip"));
      this.chkBulkEditLeads.UseVisualStyleBackColor = false;
      this.chkManageQuickLinks.AutoSize = true;
      this.chkManageQuickLinks.BackColor = Color.Transparent;
      this.chkManageQuickLinks.Checked = true;
      this.chkManageQuickLinks.CheckState = CheckState.Checked;
      this.chkManageQuickLinks.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.chkManageQuickLinks.ForeColor = Color.Black;
      this.chkManageQuickLinks.Location = new Point(225, 577);
      this.chkManageQuickLinks.Name = "chkManageQuickLinks";
      this.chkManageQuickLinks.Size = new Size(155, 23);
      this.chkManageQuickLinks.TabIndex = 95;
      this.chkManageQuickLinks.Text = "Manage QuickLinks";
      this.toolTip1.SetToolTip((Control) this.chkManageQuickLinks, "Chcked - Can add, remove, or edit QuickLink credentials\r\nUnchecked - Will not be able to change QuickLinks");
      this.chkManageQuickLinks.UseVisualStyleBackColor = false;
      this.chkManageAgencyDefaults.AutoSize = true;
      this.chkManageAgencyDefaults.BackColor = Color.Transparent;
      this.chkManageAgencyDefaults.Checked = true;
      this.chkManageAgencyDefaults.CheckState = CheckState.Checked;
      this.chkManageAgencyDefaults.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.chkManageAgencyDefaults.ForeColor = Color.Black;
      this.chkManageAgencyDefaults.Location = new Point(225, 548);
      this.chkManageAgencyDefaults.Name = "chkManageAgencyDefaults";
      this.chkManageAgencyDefaults.Size = new Size(191, 23);
      this.chkManageAgencyDefaults.TabIndex = 85;
      this.chkManageAgencyDefaults.Text = "Manage Agency Defaults";
      this.toolTip1.SetToolTip((Control) this.chkManageAgencyDefaults, "Checked - Can manage agency defaults, such as Cov A calculator SQFT values and carrier defaults\r\nUnchecked - Will not be able to edit any agency wide defaults");
      this.chkManageAgencyDefaults.UseVisualStyleBackColor = false;
      this.chkManageWebForms.AutoSize = true;
      this.chkManageWebForms.BackColor = Color.Transparent;
      this.chkManageWebForms.Checked = true;
      this.chkManageWebForms.CheckState = CheckState.Checked;
      this.chkManageWebForms.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.chkManageWebForms.ForeColor = Color.Black;
      this.chkManageWebForms.Location = new Point(11, 606);
      this.chkManageWebForms.Name = "chkManageWebForms";
      this.chkManageWebForms.Size = new Size(182, 23);
      this.chkManageWebForms.TabIndex = 100;
      this.chkManageWebForms.Text = "Can Manage WebForms";
      this.toolTip1.SetToolTip((Control) this.chkManageWebForms, "Checked - Can mange WebForms\r\nUnchecked - Will not be able to create or edit WebForms");
      this.chkManageWebForms.UseVisualStyleBackColor = false;
      this.chkAttomDataApproved.AutoSize = true;
      this.chkAttomDataApproved.BackColor = Color.Transparent;
      this.chkAttomDataApproved.Checked = true;
      this.chkAttomDataApproved.CheckState = CheckState.Checked;
      this.chkAttomDataApproved.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.chkAttomDataApproved.ForeColor = Color.Black;
      this.chkAttomDataApproved.Location = new Point(225, 432);
      this.chkAttomDataApproved.Name = "chkAttomDataApproved";
      this.chkAttomDataApproved.Size = new Size(172, 23);
      this.chkAttomDataApproved.TabIndex = 45;
      this.chkAttomDataApproved.Text = "3rd party data for bulk";
      this.toolTip1.SetToolTip((Control) this.chkAttomDataApproved, "Checked - Can run Driver and Auto Lookups using LexisNexis\r\nUnchecked - Will be unable to run Driver and Auto Lookups");
      this.chkAttomDataApproved.UseVisualStyleBackColor = false;
      this.lblValidEmail.AutoSize = true;
      this.lblValidEmail.BackColor = Color.Transparent;
      this.lblValidEmail.Font = new Font("Calibri", 12f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, (byte) 0);
      this.lblValidEmail.ForeColor = Color.DarkOrange;
      this.lblValidEmail.Location = new Point(285, 81);
      this.lblValidEmail.Name = "lblValidEmail";
      this.lblValidEmail.Size = new Size(154, 19);
      this.lblValidEmail.TabIndex = 0;
      this.lblValidEmail.Text = "Invalid Email Format!";
      this.lblValidEmail.Visible = false;
      this.lblUserPermissions.AutoSize = true;
      this.lblUserPermissions.BackColor = Color.Transparent;
      this.lblUserPermissions.Font = new Font("Calibri", 12f, FontStyle.Underline, GraphicsUnit.Point, (byte) 0);
      this.lblUserPermissions.ForeColor = Color.Black;
      this.lblUserPermissions.Location = new Point(9, 381);
      this.lblUserPermissions.Name = "lblUserPermissions";
      this.lblUserPermissions.Size = new Size(121, 19);
      this.lblUserPermissions.TabIndex = 0;
      this.lblUserPermissions.Text = "User Permissions";
      this.btnCancel.Enabled = false;
      this.btnCancel.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.btnCancel.Location = new Point(504, 534);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(102, 27);
      this.btnCancel.TabIndex = 0;
      this.btnCancel.TabStop = false;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
      this.btnDeleteUser.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.btnDeleteUser.Location = new Point(504, 567);
      this.btnDeleteUser.Name = "btnDeleteUser";
      this.btnDeleteUser.Size = new Size(102, 27);
      this.btnDeleteUser.TabIndex = 0;
      this.btnDeleteUser.TabStop = false;
      this.btnDeleteUser.Text = "Delete User";
      this.btnDeleteUser.UseVisualStyleBackColor = true;
      this.btnDeleteUser.Click += new EventHandler(this.btnDeleteUser_Click);
      this.btnNewUser.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.btnNewUser.Location = new Point(504, 501);
      this.btnNewUser.Name = "btnNewUser";
      this.btnNewUser.Size = new Size(102, 27);
      this.btnNewUser.TabIndex = 0;
      this.btnNewUser.TabStop = false;
      this.btnNewUser.Text = "New User";
      this.btnNewUser.UseVisualStyleBackColor = true;
      this.btnNewUser.Click += new EventHandler(this.btnNewUser_Click);
      this.pnlMain.BackColor = Color.Transparent;
      this.pnlMain.Controls.Add((Control) this.cboMFAPreferences);
      this.pnlMain.Controls.Add((Control) this.lblMFAPreferences);
      this.pnlMain.Controls.Add((Control) this.txtMultiFactorAuthPhoneNumber);
      this.pnlMain.Controls.Add((Control) this.lblMultiFactorAuthPhoneNumber);
      this.pnlMain.Controls.Add((Control) this.txtNewPassword);
      this.pnlMain.Controls.Add((Control) this.txtConfirmNewPassword);
      this.pnlMain.Controls.Add((Control) this.lblConfirmNewPassword);
      this.pnlMain.Controls.Add((Control) this.txtPhoneNumber);
      this.pnlMain.Controls.Add((Control) this.lblNewPassword);
      this.pnlMain.Controls.Add((Control) this.lblPasswordsMatch);
      this.pnlMain.Controls.Add((Control) this.lblPhoneNumber);
      this.pnlMain.Controls.Add((Control) this.lblDisplayName);
      this.pnlMain.Controls.Add((Control) this.chkAttomDataApproved);
      this.pnlMain.Controls.Add((Control) this.lblEmailAddress);
      this.pnlMain.Controls.Add((Control) this.txtEmail);
      this.pnlMain.Controls.Add((Control) this.chkManageWebForms);
      this.pnlMain.Controls.Add((Control) this.chkSeeAllLeads);
      this.pnlMain.Controls.Add((Control) this.chkBulkEditLeads);
      this.pnlMain.Controls.Add((Control) this.txtName);
      this.pnlMain.Controls.Add((Control) this.chkManageQuickLinks);
      this.pnlMain.Controls.Add((Control) this.lblValidEmail);
      this.pnlMain.Controls.Add((Control) this.chkManageAgencyDefaults);
      this.pnlMain.Controls.Add((Control) this.chkViewAgencyReports);
      this.pnlMain.Controls.Add((Control) this.chkCarrierListManager);
      this.pnlMain.Controls.Add((Control) this.lblUserPermissions);
      this.pnlMain.Controls.Add((Control) this.chkExportExcel);
      this.pnlMain.Controls.Add((Control) this.chkLexisNexisApproved);
      this.pnlMain.Controls.Add((Control) this.chkUserManager);
      this.pnlMain.Controls.Add((Control) this.chkManageCarrierLogins);
      this.pnlMain.Controls.Add((Control) this.chkDeleteLeads);
      this.pnlMain.Controls.Add((Control) this.chkSubmitQuotesAsOthers);
      this.pnlMain.Controls.Add((Control) this.chkManageAgencyLogo);
      this.pnlMain.Controls.Add((Control) this.chkManageLocalBots);
      this.pnlMain.Location = new Point(3, 5);
      this.pnlMain.Name = "pnlMain";
      this.pnlMain.Size = new Size(437, 645);
      this.pnlMain.TabIndex = 0;
      this.pnlMain.EnabledChanged += new EventHandler(this.pnlMain_EnabledChanged);
      this.cboMFAPreferences.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.cboMFAPreferences.FormattingEnabled = true;
      this.cboMFAPreferences.Items.AddRange(new object[4]
      {
        (object) "",
        (object) "Phone",
        (object) "Email",
        (object) "Both"
      });
      this.cboMFAPreferences.Location = new Point(9, 338);
      this.cboMFAPreferences.Name = "cboMFAPreferences";
      this.cboMFAPreferences.Size = new Size(270, 27);
      this.cboMFAPreferences.TabIndex = 116;
      this.lblMFAPreferences.AutoSize = true;
      this.lblMFAPreferences.BackColor = Color.Transparent;
      this.lblMFAPreferences.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblMFAPreferences.ForeColor = Color.White;
      this.lblMFAPreferences.Location = new Point(9, 316);
      this.lblMFAPreferences.Name = "lblMFAPreferences";
      this.lblMFAPreferences.Size = new Size(122, 19);
      this.lblMFAPreferences.TabIndex = 115;
      this.lblMFAPreferences.Text = "MFA Preferences:";
      this.txtMultiFactorAuthPhoneNumber.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txtMultiFactorAuthPhoneNumber.Location = new Point(9, 286);
      this.txtMultiFactorAuthPhoneNumber.Name = "txtMultiFactorAuthPhoneNumber";
      this.txtMultiFactorAuthPhoneNumber.Size = new Size(270, 27);
      this.txtMultiFactorAuthPhoneNumber.TabIndex = 114;
      this.txtMultiFactorAuthPhoneNumber.TextChanged += new EventHandler(this.txtMultiFactorAuthPhoneNumber_TextChanged);
      this.lblMultiFactorAuthPhoneNumber.AutoSize = true;
      this.lblMultiFactorAuthPhoneNumber.BackColor = Color.Transparent;
      this.lblMultiFactorAuthPhoneNumber.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblMultiFactorAuthPhoneNumber.ForeColor = Color.White;
      this.lblMultiFactorAuthPhoneNumber.Location = new Point(9, 264);
      this.lblMultiFactorAuthPhoneNumber.Name = "lblMultiFactorAuthPhoneNumber";
      this.lblMultiFactorAuthPhoneNumber.Size = new Size(224, 19);
      this.lblMultiFactorAuthPhoneNumber.TabIndex = 113;
      this.lblMultiFactorAuthPhoneNumber.Text = "Multi Factor Auth Phone Number:";
      this.txtNewPassword.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txtNewPassword.Location = new Point(9, 130);
      this.txtNewPassword.Name = "txtNewPassword";
      this.txtNewPassword.Size = new Size(270, 27);
      this.txtNewPassword.TabIndex = 110;
      this.txtNewPassword.UseSystemPasswordChar = true;
      this.txtNewPassword.TextChanged += new EventHandler(this.txtNewPassword_TextChanged);
      this.txtConfirmNewPassword.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txtConfirmNewPassword.Location = new Point(9, 182);
      this.txtConfirmNewPassword.Name = "txtConfirmNewPassword";
      this.txtConfirmNewPassword.Size = new Size(270, 27);
      this.txtConfirmNewPassword.TabIndex = 111;
      this.txtConfirmNewPassword.UseSystemPasswordChar = true;
      this.txtConfirmNewPassword.TextChanged += new EventHandler(this.txtConfirmNewPassword_TextChanged);
      this.lblConfirmNewPassword.AutoSize = true;
      this.lblConfirmNewPassword.BackColor = Color.Transparent;
      this.lblConfirmNewPassword.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblConfirmNewPassword.ForeColor = Color.White;
      this.lblConfirmNewPassword.Location = new Point(9, 160);
      this.lblConfirmNewPassword.Name = "lblConfirmNewPassword";
      this.lblConfirmNewPassword.Size = new Size(162, 19);
      this.lblConfirmNewPassword.TabIndex = 106;
      this.lblConfirmNewPassword.Text = "Confirm New Password:";
      this.txtPhoneNumber.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txtPhoneNumber.Location = new Point(9, 234);
      this.txtPhoneNumber.Name = "txtPhoneNumber";
      this.txtPhoneNumber.Size = new Size(270, 27);
      this.txtPhoneNumber.TabIndex = 112;
      this.txtPhoneNumber.TextChanged += new EventHandler(this.txtPhoneNumber_TextChanged);
      this.lblNewPassword.AutoSize = true;
      this.lblNewPassword.BackColor = Color.Transparent;
      this.lblNewPassword.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblNewPassword.ForeColor = Color.White;
      this.lblNewPassword.Location = new Point(9, 108);
      this.lblNewPassword.Name = "lblNewPassword";
      this.lblNewPassword.Size = new Size(108, 19);
      this.lblNewPassword.TabIndex = 107;
      this.lblNewPassword.Text = "New Password:";
      this.lblPasswordsMatch.AutoSize = true;
      this.lblPasswordsMatch.BackColor = Color.Transparent;
      this.lblPasswordsMatch.Font = new Font("Calibri", 12f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, (byte) 0);
      this.lblPasswordsMatch.ForeColor = Color.DarkOrange;
      this.lblPasswordsMatch.Location = new Point(285, 185);
      this.lblPasswordsMatch.Name = "lblPasswordsMatch";
      this.lblPasswordsMatch.Size = new Size(122, 19);
      this.lblPasswordsMatch.TabIndex = 108;
      this.lblPasswordsMatch.Text = "Does not match!";
      this.lblPasswordsMatch.Visible = false;
      this.lblPhoneNumber.AutoSize = true;
      this.lblPhoneNumber.BackColor = Color.Transparent;
      this.lblPhoneNumber.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblPhoneNumber.ForeColor = Color.White;
      this.lblPhoneNumber.Location = new Point(9, 212);
      this.lblPhoneNumber.Name = "lblPhoneNumber";
      this.lblPhoneNumber.Size = new Size(108, 19);
      this.lblPhoneNumber.TabIndex = 109;
      this.lblPhoneNumber.Text = "Phone Number:";
      this.btnEditUser.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.btnEditUser.Location = new Point(504, 468);
      this.btnEditUser.Name = "btnEditUser";
      this.btnEditUser.Size = new Size(102, 27);
      this.btnEditUser.TabIndex = 0;
      this.btnEditUser.TabStop = false;
      this.btnEditUser.Text = "Edit User";
      this.btnEditUser.UseVisualStyleBackColor = true;
      this.btnEditUser.Click += new EventHandler(this.btnEditUser_Click);
      this.btnExit.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.btnExit.Location = new Point(47, 656);
      this.btnExit.Name = "btnExit";
      this.btnExit.Size = new Size(102, 27);
      this.btnExit.TabIndex = 0;
      this.btnExit.TabStop = false;
      this.btnExit.Text = "Exit";
      this.btnExit.UseVisualStyleBackColor = true;
      this.btnExit.Click += new EventHandler(this.btnExit_Click);
      this.AutoScaleDimensions = new SizeF(96f, 96f);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.BackgroundImage = (Image) Properties.Resources.blue_gradient_261x514;
      this.BackgroundImageLayout = ImageLayout.Stretch;
      this.ClientSize = new Size(677, 693);
      this.Controls.Add((Control) this.lstUsers);
      this.Controls.Add((Control) this.btnExit);
      this.Controls.Add((Control) this.btnEditUser);
      this.Controls.Add((Control) this.pnlMain);
      this.Controls.Add((Control) this.btnNewUser);
      this.Controls.Add((Control) this.btnDeleteUser);
      this.Controls.Add((Control) this.btnCancel);
      this.Controls.Add((Control) this.lblRegisteredQRUsers);
      this.Controls.Add((Control) this.btnSaveUser);
      this.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.FormBorderStyle = FormBorderStyle.Fixed3D;
      this.HelpButton = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = nameof (FormAgencyUserManager);
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Agency User Manager";
      this.HelpButtonClicked += new CancelEventHandler(this.FormAgencyUserManager_HelpButtonClicked);
      this.Load += new EventHandler(this.FormQRUserManager_Load);
      this.pnlMain.ResumeLayout(false);
      this.pnlMain.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
