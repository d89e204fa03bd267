using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using Newtonsoft.Json;
using CyviRix.EllaNia;

namespace CyviRix
{
    public class FormSetCarrierCredentials : Form
    {
        private bool saveNeeded;
        private CarrierLoginInfo cli;
        private bool isAdmin;
        private List<Sites> availableSitesList;
        private DateTime dtModified;
        private string siteName;
        private static bool takeOutMessageDisplayed = false;
        private GroupBox gbSitesLoginInfo;
        private Label lblModifiedBy;
        private CheckBox chkAdminPasswordRequired;
        private Panel panel2;
        private TextBox txtSiteNameCustom;
        private Label lblSiteNameCustom;
        private Label lblLoginName;
        private TextBox txtUsername;
        private Label lblPassword;
        private Label lblId;
        private TextBox txtPassword;
        private Label lblPeek;
        private Panel pnlState;
        private Label lblState;
        private ComboBox cboState;
        private Panel pnlAgencyId;
        private Label lblAgencyId;
        private TextBox txtAgencyId;
        private Button btnSave;
        private GroupBox gbAccessList;
        private ListBox lstUsers;
        private ListBox lstLoginUsers;
        private Label label7;
        private ComboBox cboCarrierSite;
        private Label label1;
        private Button btnAddUser;
        private Button btnRemoveUser;
        private Label label2;
        private GroupBox gbSaveTest;
        private Button btnTest;
        private Label label3;
        private TextBox txtPassword2;
        private Button btnExit;
        private Button btnAdminLogin;
        private GroupBox gbDelete;
        private Button btnDelete;
        private Panel pnlEnterAdminPassword;
        private Label lblAdminPassStatus;
        private Button btnSubmitAdminPass;
        private TextBox txtAdminPassword;
        private Label lblAdminPass;
        private CheckBox chkCreateIndividualLogins;
        private ToolTip toolTip1;
        private Label lblStateMsg;
        private ComboBox cboStateCarriers;
        private Panel pnlAltCarrierLoginPage;
        private CheckBox chkAmericanModernAltLogin;
        private Panel pnlTakeoutMessage;
        private Button button1;
        private Panel pnlDarkBackground;
        private Label label4;
        private Label label5;
        private Label labelSelectMoreThanOneUser;
        private CheckBox chkMultiUserSelectMode;
        private Panel pnlFourthField;
        private Label lblFourthField;
        private TextBox txtFourthField;
        internal List<string> Optional3rdFieldCarriers = new List<string> { "Florida Family", "National General" };
        internal List<string> QRStates = new List<string> { "", "AL", "FL", "GA", "LA", "MA", "NC", "NH", "SC", "TX" };

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormSetCarrierCredentials(CarrierLoginInfo CLI = null, bool IsAdmin = false)
        {
            InitializeComponent();
            cli = CLI;
            isAdmin = IsAdmin;
        }

        private void FormSetCarrierCredentials_Load(object sender, EventArgs e)
        {
            gbAccessList.Enabled = true;
            gbSitesLoginInfo.Enabled = false;
            gbSaveTest.Enabled = false;
            lblId.Text = "0";
            pnlState.Visible = true;
            pnlAltCarrierLoginPage.Visible = false;

            if (cli == null)
            {
                cboCarrierSite.Enabled = true;
                cboStateCarriers.Enabled = true;
                chkCreateIndividualLogins.Enabled = true;

                if (!takeOutMessageDisplayed)
                {
                    takeOutMessageDisplayed = true;
                    pnlTakeoutMessage.Visible = true;
                    pnlDarkBackground.Visible = true;
                    button1.Focus();
                }
            }

            if (cli != null && cli.AdminPasswordRequired && !isAdmin)
            {
                gbSitesLoginInfo.Enabled = false;
                txtSiteNameCustom.Enabled = false;
                txtUsername.Enabled = false;
                txtPassword.Enabled = false;
                txtPassword2.Enabled = false;
                txtAgencyId.Enabled = false;
                txtFourthField.Enabled = false;
                btnDelete.Enabled = false;
            }

            if (isAdmin && cli != null && cli.Id > 0)
            {
                btnDelete.Enabled = true;
                btnAdminLogin.Visible = false;
            }

            toolTip1.SetToolTip(chkCreateIndividualLogins, "Use this to create multiple 'Individual' logins for several users when you click Save.");

            availableSitesList = QRFrontDoorClient.GetAvailableSites();

            if (QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId))
            {
                if (FormBelmeRo.TestCarriers.Count > 0)
                {
                    foreach (var site in FormBelmeRo.TestCarriers)
                    {
                        var siteGroup = site.Split('-');
                        var testSite = new Sites();
                        if (siteGroup.Length >= 3)
                        {
                            testSite.SiteName = siteGroup[0].Trim();
                            testSite.SiteType = siteGroup[1].Trim();
                            testSite.Notes = siteGroup[2].Trim();
                            var matches = false;
                            foreach (var availableSite in availableSitesList)
                            {
                                if (availableSite.SiteName.Equals(testSite.SiteName))
                                {
                                    matches = true;
                                    break;
                                }
                            }
                            if (!matches)
                                availableSitesList.Add(testSite);
                        }
                    }
                }
            }

            if (FormBelmeRo.TestCarriersByAgency.Count > 0)
            {
                foreach (var site in FormBelmeRo.TestCarriersByAgency)
                {
                    var siteGroup = site.Split('-');
                    var testSite = new Sites();
                    if (siteGroup.Length >= 4)
                    {
                        if (QRGlobals.agency.QRId == siteGroup[0].Trim())
                        {
                            testSite.SiteName = siteGroup[1].Trim();
                            testSite.SiteType = siteGroup[2].Trim();
                            testSite.Notes = siteGroup[3].Trim();
                            var matches = false;
                            foreach (var availableSite in availableSitesList)
                            {
                                if (availableSite.SiteName.Contains(testSite.SiteName))
                                {
                                    matches = true;
                                    break;
                                }
                            }
                            if (!matches)
                                availableSitesList.Add(testSite);
                        }
                    }
                }
            }

            cboStateCarriers.DataSource = QRGlobals.StatesMappedList;
            cboState.DataSource = QRStates;

            if (cboStateCarriers.Text == "" &&
                QRGlobals.agency.PrimaryQuotingState != null &&
                QRGlobals.StatesMappedList.Contains(QRGlobals.agency.PrimaryQuotingState))
                cboStateCarriers.Text = QRGlobals.agency.PrimaryQuotingState;
            else
                cboStateCarriers.Text = "FL";

            if (cli != null)
            {
                // some carriers no longer exist and we don't want to allow them to be UPDATED on the list
                if (cli.SiteName == "Allied")
                {
                    MessageBox.Show(this, cli.SiteName + " has been renamed to Nationwide. Logins should be added to Nationwide instead. These logins should be deleted.",
                        "Invalid Carrier", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (cli.SiteName == "Foremost")
                {
                    MessageBox.Show(this, cli.SiteName + " has been renamed to Bristol West. Logins should be added to Bristol West instead. These logins should be deleted.",
                        "Invalid Carrier", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (cli.SiteName == "Citizens Wind Pool")
                {
                    MessageBox.Show(this, cli.SiteName + " is now using the login credentials for the Citizens Policy Center. " +
                        "\r\n\r\nConfirm that credentials have been entered and then you may remove any saved Wind Pool Credentials. " +
                        "\r\n\r\nThese logins should be deleted.",
                        "Invalid Carrier", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void FormSetCarrierCredentials_Shown(object sender, EventArgs e)
        {
            if (cli == null)
            {         
                UpdateSitesList();
            }
            else
            {
                cboStateCarriers.Visible = false;
                lblStateMsg.Visible = false;
                label1.Text = "Carrier";
                gbAccessList.Text = "User Access List";
                gbSitesLoginInfo.Text = "Login Information";
                gbSaveTest.Text = "Save and Test";
                FillAvailableSitesList(false);
            }

            FillUsersList();

            if (QRGlobals.IsQRMaster && !QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId))
            {
                if (QRGlobals.agency.QRId != "QR129114979879")
                {
                    lblPeek.Visible = false;
                    lblPeek.Enabled = false;
                }
            }

            if (cli != null)
            {
                cboCarrierSite.Text = cli.SiteName;

                if (!isAdmin)
                {
                    btnAddUser.Enabled = false;
                    btnRemoveUser.Enabled = false;
                    gbSaveTest.Enabled = true;
                }
                else
                {
                    btnAddUser.Enabled = true;
                    btnRemoveUser.Enabled = true;
                    gbSaveTest.Enabled = true;
                }
                lblId.Text = cli.Id.ToString();
                AdjustUserLists(cli.UserAccessList);
                gbSitesLoginInfo.Enabled = true;
                txtSiteNameCustom.Text = cli.SiteNameCustom;
                txtUsername.Text = Encryption.DecryptIt(cli.Username);
                txtPassword2.Text = txtPassword.Text = Encryption.DecryptIt(cli.Password);
                txtAgencyId.Text = cli.AgencyId;
                txtFourthField.Text = cli.ProducerCode;
                chkAdminPasswordRequired.Checked = cli.AdminPasswordRequired;
                chkAmericanModernAltLogin.Checked = cli.UseSouthWesternForAmericanModern;
                cboState.Text = cli.State;

                if (!string.IsNullOrEmpty(cli.ModifiedByUser))
                {
                    dtModified = DateTime.Parse(cli.DateModified);

                    if (CF.GetDaysDifferenceBetweenDates(cli.DateModified, "05/26/2019") > 0)
                    {
                        dtModified = dtModified.ToLocalTime();
                    }

                    lblModifiedBy.Text = "Last Modified by: " + cli.ModifiedByUser + " on " + dtModified.ToString();
                }
                else
                {
                    lblModifiedBy.Text = "";
                }

                // enabled the carrier credentials to allow agency Admin carriers to be unchecked.
                if (isAdmin)
                    chkAdminPasswordRequired.Enabled = true;
                else
                    chkAdminPasswordRequired.Enabled = false;

                cboCarrierSite.Enabled = false;
                cboStateCarriers.Enabled = false;
                saveNeeded = false;
            }
        }

        private void AdjustUserLists(string userAccessList)
        {
            var userList = userAccessList.Split('*').ToList();
            foreach (var user in userList)
            {
                lstUsers.Items.Remove(user);
                lstLoginUsers.Items.Add(user);
            }
        }

        private void FillUsersList()
        {
            var agencyUsersList = QRFrontDoorClient.GetAgencyUsersEmails(QRGlobals.agency.QRId);
            agencyUsersList.Sort();
            if (QRGlobals.agency.IsEnterprise && QRGlobals.agency.FranchiseService_Id != Guid.Empty)
                agencyUsersList.Insert(0, "FRANCHISE");
            agencyUsersList.Insert(0, "ALLUSERS");

            foreach (var user in agencyUsersList)
            {
                lstUsers.Items.Add(user);
            }
        }

        private void FillAvailableSitesList(bool IncludeType = false)
        {
            cboCarrierSite.Items.Clear();
            foreach (var site in availableSitesList)
            {
                if (IncludeType)
                    cboCarrierSite.Items.Add(site.SiteName + " - " + site.SiteType);
                else
                    cboCarrierSite.Items.Add(site.SiteName);
            }
        }

        private bool ValidateLogins()
        {
            if (cboCarrierSite.Text == "")
            {
                var siteName = "Carrier";
                if (cli != null)
                {
                    siteName = cli.SiteName;
                    MessageBox.Show(this, siteName + " is no longer available to be maintained in BelmeRo. Logins can be deleted but not updated.",
                        "Invalid Carrier", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    MessageBox.Show(this, "Please select a carrier from the drop down menu before saving your credentials.",
                        "Carrier Not Selected", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                return false;
            }

            if (txtSiteNameCustom.Text == "")
            {
                MessageBox.Show(this, "Custom Name Is Required", "You forgot something. . .", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            if (lstLoginUsers.Items.Count == 0)
            {
                MessageBox.Show(this, "No Users Have Been Selected", "You forgot something. . .", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            if (cli != null && cli.AdminPasswordRequired && !isAdmin)
            {
                MessageBox.Show(this, "Administrative rights are required to save this information.", "Security To The Bridge!",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            if (txtPassword.Text != txtPassword2.Text)
            {
                MessageBox.Show(this, "Passwords do not match", "Verify password entry.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            if ((cboCarrierSite.Text == "Centauri" || cboCarrierSite.Text == "Universal North America") &&
                !string.IsNullOrWhiteSpace(txtPassword.Text) &&
                txtPassword.Text.Contains("#"))
            {
                MessageBox.Show(this, "The " + cboCarrierSite.Text + " API has an Invalid Login error when opening a quote when the Password contains a '#'.\r\nPlease create a password without a '#' on the " + cboCarrierSite.Text + " site and update in BelmeRo too.", "Update password", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        private bool SaveLogins(bool displaySuccessMessages)
        {
            cli = CreateCarrierLoginObject();

            Cursor = Cursors.WaitCursor;
            try
            {
                if (saveNeeded)
                {
                    if (string.IsNullOrEmpty(cli.Username) && string.IsNullOrEmpty(cli.Password) && string.IsNullOrEmpty(cli.AgencyId))
                    {
                    }
                    else
                    {
                        var warningMessage = "Login credentials incomplete. You may not be able to successfully login to carrier sites until ";
                        var strMessageIncompleteItem = "";

                        if (string.IsNullOrEmpty(cli.Username))
                        {
                            strMessageIncompleteItem += "Username ";
                        }
                        if (string.IsNullOrEmpty(cli.Password))
                        {
                            strMessageIncompleteItem += "Password ";
                        }

                        if (pnlAgencyId.Visible &&
                            string.IsNullOrWhiteSpace(cli.AgencyId) &&
                            !Optional3rdFieldCarriers.Contains(cli.SiteName))
                        {
                            strMessageIncompleteItem += lblAgencyId.Text;
                        }

                        if (!string.IsNullOrWhiteSpace(strMessageIncompleteItem))
                        {
                            warningMessage += strMessageIncompleteItem + " entered.";
                            MessageBox.Show(this, warningMessage, "Missing Information!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }

                    if (cli.UserAccessList.ToString() == "FRANCHISE")
                    {
                        var carrierTypeList = new List<string>() { "HO", "Auto", "Flood" };
                            
                        if (cli.Id == 0 &&
                            carrierTypeList.All(x => !cboCarrierSite.Text.Contains(x)) ||
                            QRFrontDoorClient.GetAvailableSites().
                            Where(x => x.SiteName == cli.SiteName && carrierTypeList.All(y => !x.SiteType.Contains(y))).Count() > 0)
                        {
                            MessageBox.Show(this, "Franchise logins can only be assigned to carriers. Please choose a different user/group to assign your vendor credentials to,",
                                "Missing Information!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }

                    var id = 0;
                    var tryLeadVendorQRCMessage = string.Empty;
                    if (cli.Id == 0)
                    {
                        id = QRFrontDoorClient.AddCarrierLogin(QRGlobals.agency.ManagedSitesDatabaseName, cli);

                        if (!cboCarrierSite.Text.Contains("Lead Vendor"))
                            tryLeadVendorQRCMessage += Environment.NewLine + Environment.NewLine + "Remember to add " + cli.SiteName + " to your Managed Carrier List! Happy Quoting!";
                    }
                    else
                    {
                        id = QRFrontDoorClient.UpdateCarrierLogin(QRGlobals.agency.ManagedSitesDatabaseName, cli);
                    }
                    lblId.Text = id.ToString();
                
                    if (cli.SiteName.ToString() == "Edison" || cli.SiteName.ToString() == "Florida Peninsula" || cli.SiteName.ToString() == "Ovation")
                    {
                        MessageBox.Show(this, "Edison, Florida Peninsula and Ovation all use the same login credentials. You updated " + cli.SiteName + " credentials.\r\nPlease verify if any changes are needed for the other 2 companies too!",
                            "Update other carriers!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    if (id > 0)
                    {
                        if (displaySuccessMessages)
                        {
                            MessageBox.Show(this, "Login Information Saved!" + tryLeadVendorQRCMessage, "Success!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        if (cboCarrierSite.Enabled) cboCarrierSite.Enabled = false;
                        if (cboStateCarriers.Enabled) cboStateCarriers.Enabled = false;

                        if (id == 999999999)
                            Close();
                    }
                    else
                    {
                        MessageBox.Show(this, "Login Information Save Error", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show(this, "No changes were detected, so no save is needed.", "No changes detected", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(this, exc.Message, "Save Login Information Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            saveNeeded = false;
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (ValidateLogins())
                SaveLogins(true);
        }

        private CarrierLoginInfo CreateCarrierLoginObject()
        {
            if (!string.IsNullOrWhiteSpace(cboCarrierSite.Text))
                siteName = GetSiteName(cboCarrierSite.Text);
            else
                siteName = cli?.SiteName;
            var userAccessList = "";

            // the person making the login is added for you
            if (lstLoginUsers.Items.Count == 0) lstLoginUsers.Items.Add(QRGlobals.User.EmailAddress);

            for (var i = 0; i < lstLoginUsers.Items.Count; i++)
            {
                if (i < lstLoginUsers.Items.Count - 1)
                    userAccessList = userAccessList + lstLoginUsers.Items[i] + "*";
                else
                    userAccessList = userAccessList + lstLoginUsers.Items[i];
            }

            var tempCLI = new CarrierLoginInfo();
            tempCLI.Id = Convert.ToInt32(lblId.Text);
            tempCLI.SiteName = siteName;
            if (txtSiteNameCustom.Text.Trim() != "")
                tempCLI.SiteNameCustom = txtSiteNameCustom.Text.Trim();
            else
                tempCLI.SiteNameCustom = tempCLI.SiteName;
            tempCLI.Username = txtUsername.Text.Trim();
            tempCLI.Password = txtPassword.Text;
            tempCLI.AgencyId = txtAgencyId.Text.Trim();
            if (!string.IsNullOrEmpty(txtFourthField.Text))
                tempCLI.ProducerCode = txtFourthField.Text.Trim();
            if (!string.IsNullOrEmpty(cboState.Text))
                tempCLI.State = cboState.Text.Trim();
            tempCLI.UserAccessList = userAccessList;
            tempCLI.AdminPasswordRequired = chkAdminPasswordRequired.Checked;
            tempCLI.ModifiedByUser = QRGlobals.User.EmailAddress;
            tempCLI.EnteredByUser = QRGlobals.User.EmailAddress;
            tempCLI.Options = "";
           
            if (chkCreateIndividualLogins.Checked)
            {
                tempCLI.Username = "";
                tempCLI.Password = "";
                tempCLI.AgencyId = "";
                tempCLI.ProducerCode = "";
                tempCLI.Options = "";
            }

            var tempCLIOPTIONS = new CarrierLogin_Options();
            if (pnlAltCarrierLoginPage.Visible)
                tempCLIOPTIONS.UseSouthWesternForAmericanModern = chkAmericanModernAltLogin.Checked;

            if (chkCreateIndividualLogins.Checked) tempCLIOPTIONS.IndividualLoginText = "Create Individuals From Group";
            tempCLI.Options = JsonConvert.SerializeObject(tempCLIOPTIONS);

            return tempCLI;
        }

        private void btnAddUser_Click(object sender, EventArgs e)
        {
            if (lstUsers.SelectedItems.Count > 0)
            {
                gbSitesLoginInfo.Enabled = true;
                if (lstUsers.SelectedItems.Cast<string>().Any(x => x == "ALLUSERS" || x == "FRANCHISE"))
                {
                    var tempValue = lstUsers.SelectedItems[0].ToString();
                    // move all the other choices back so that they can be sorted into the available list
                    for (var i = lstLoginUsers.Items.Count - 1; i > -1; i--)
                    {
                        lstUsers.Items.Add(lstLoginUsers.Items[i].ToString());
                        lstLoginUsers.Items.Remove(lstLoginUsers.Items[i].ToString());
                    }
                    SortAvailableUsers();
                    // add the selected choice
                    lstLoginUsers.Items.Add(tempValue);
                    lstUsers.Items.Remove(tempValue);
                    saveNeeded = true;
                }
                else
                {
                    // move the ALLUSERS and FRANCHISE placeholders if needed.
                    if (lstLoginUsers.Items.Contains("ALLUSERS"))
                    {
                        lstLoginUsers.Items.Remove("ALLUSERS");
                        lstUsers.Items.Insert(0, "ALLUSERS");
                    }
                    if (lstLoginUsers.Items.Contains("FRANCHISE"))
                    {
                        lstLoginUsers.Items.Remove("FRANCHISE");
                        lstUsers.Items.Insert(1, "FRANCHISE");
                    }
                    // Moves the users if in Multi-Select Mode
                    var selectedValuesList = new List<string>();
                    for (var i = 0; i < lstUsers.Items.Count; i++)
                    {
                        if (lstUsers.SelectedIndices.Contains(i))
                        {
                            selectedValuesList.Add(lstUsers.Items[i].ToString());
                        }
                    }

                    if (selectedValuesList.Count > 0)
                    {
                        for (var i = 0; i < selectedValuesList.Count; i++)
                        {
                            lstLoginUsers.Items.Add(selectedValuesList[i].ToString());
                            lstUsers.Items.Remove(selectedValuesList[i].ToString());
                        }
                    }
                    saveNeeded = true;
                }
            }
        }

        private void SortAvailableUsers()
        {
            lstUsers.Sorted = true;
            lstUsers.Sorted = false;
            if (lstUsers.Items.Contains("FRANCHISE"))
            {
                lstUsers.Items.Remove("FRANCHISE");
                lstUsers.Items.Insert(0, "FRANCHISE");
            }
            if (lstUsers.Items.Contains("ALLUSERS"))
            {
                lstUsers.Items.Remove("ALLUSERS");
                lstUsers.Items.Insert(0, "ALLUSERS");
            }
        }

        private void cboCarrierSite_SelectedIndexChanged(object sender, EventArgs e)
        {
            siteName = GetSiteName(cboCarrierSite.Text);

            Cursor = Cursors.WaitCursor;
            try
            {
                if (QRGlobals.NoAgencyIdList.Contains(siteName))
                {
                    pnlAgencyId.Visible = false;
                }
                else
                {
                    var newToolTip = new ToolTip();
                    newToolTip.SetToolTip(lblAgencyId, "");
                    switch (siteName)
                    {
                        case "AssuranceAmerica":
                            lblAgencyId.Text = "Producer Code";
                            break;
                        case "Applied Epic":
                            lblAgencyId.Text = "Enterprise Id";
                            lblFourthField.Text = "Subdomain:";
                            toolTip1.SetToolTip(lblFourthField, "Example: 'belmero' for 'belmero.appliedepic.com'");
                            pnlFourthField.Visible = true;
                            break;
                        case "Bristol West":
                        case "Cabrillo":
                        case "Foremost":
                        case "Frontline":
                        case "QuabeTo":
                            lblAgencyId.Text = "Producer Code";
                            break;
                        case "Centauri":
                        case "Centauri (BriteCore)":
                            lblAgencyId.Text = "Agency Id";
                            lblFourthField.Text = "Agent Id";
                            pnlFourthField.Visible = true;
                            break;
                        case "Florida Family":
                            lblAgencyId.Text = "Agency Code";
                            break;
                        case "Heritage":
                        case "Heritage Guidewire":
                            lblAgencyId.Text = "Producer Code";
                            break;
                        case "Loggerhead":
                            lblAgencyId.Text = "Agency Id";
                            lblFourthField.Text = "Agent Id";
                            pnlFourthField.Visible = true;
                            break;
                        case "Mercury":
                            lblAgencyId.Text = "Agency Code";
                            break;
                        case "National General":
                            lblAgencyId.Text = "Agency Id";
                            newToolTip.SetToolTip(lblAgencyId, "Call NatGen Flood to get Agency id to use in beyond flood API.");
                            break;
                        case "Olympus":
                            lblAgencyId.Text = "Agency Code";
                            break;
                        case "Safeco":
                            lblAgencyId.Text = "Agency Number";
                            break;
                        case "Cypress":
                        case "Rocket MGA":
                        case "Root":
                            lblAgencyId.Text = "Agent ID";
                            break;
                        case "Safeway":
                            lblAgencyId.Text = "Agent Code";
                            break;
                        case "SageSure":
                        case "Service (SageSure)":
                            lblAgencyId.Text = "Location Code";
                            break;
                        case "Southern Oak":
                            lblAgencyId.Text = "Agent Id";
                            break;
                        case "Tower Hill":
                            lblAgencyId.Text = "Group Id";
                            break;
                        case "Mirabex":
                        case "Mirabex Flood":
                            lblAgencyId.Text = "Agency Token";
                            break;
                        default:
                            lblAgencyId.Text = "Agency Id";
                            break;
                    }
                    pnlAgencyId.Visible = true;
                }

                if (siteName == "Blitz")
                {
                    lblLoginName.Text = "API Id";
                    lblPassword.Text = "Transaction Id";
                }
                else
                {
                    lblLoginName.Text = "Login Name";
                    lblPassword.Text = "Password";
                }

                pnlAltCarrierLoginPage.Visible = false;
                pnlState.Visible = true;
                switch (siteName)
                {
                    case "American Modern":
                        pnlAltCarrierLoginPage.Visible = true;
                        break;
                    case "Citizens Policy Center":
                        pnlState.Visible = false;
                        break;
                    default:
                        break;
                }

                if (!string.IsNullOrEmpty(siteName))
                {
                    gbAccessList.Enabled = true;
                    gbSaveTest.Enabled = true;
                }
                else
                {
                    gbAccessList.Enabled = false;
                    gbSitesLoginInfo.Enabled = false;
                    gbSaveTest.Enabled = false;
                }

                lblId.Text = "0";
                saveNeeded = false;
            }
            catch
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            txtSiteNameCustom.Text = siteName;
            if (cboCarrierSite.Text == "")
                btnSave.Enabled = false;
            else
                btnSave.Enabled = true;
        }

        private string GetSiteName(string SiteWithType)
        {
            SiteWithType = cboCarrierSite.Text.Replace(" - ", "*");
            string[] siteName = SiteWithType.Split('*');
            if (siteName.Length > 0) 
                return siteName[0];
            else
                return SiteWithType;
        }

        private void lstLoginUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            saveNeeded = true;
            gbSitesLoginInfo.Enabled = true;
        }

        private void btnRemoveUser_Click(object sender, EventArgs e)
        {
            if (lstLoginUsers.SelectedItems.Count > 0)
            {
                // Moves the users if in Multi-Select Mode
                var selectedValuesList = new List<string>();
                for (var i = 0; i < lstLoginUsers.Items.Count; i++)
                {
                    if (lstLoginUsers.SelectedIndices.Contains(i))
                    {
                        selectedValuesList.Add(lstLoginUsers.Items[i].ToString());
                    }
                }

                for (var i = 0; i < selectedValuesList.Count; i++)
                {
                    lstUsers.Items.Add(selectedValuesList[i].ToString());
                    lstLoginUsers.Items.Remove(selectedValuesList[i].ToString());
                }

                SortAvailableUsers();
                saveNeeded = true;
            }
        }

        private void txtSiteNameCustom_TextChanged(object sender, EventArgs e)
        {
            saveNeeded = true;
        }

        private void txtUsername_TextChanged(object sender, EventArgs e)
        {
            saveNeeded = true;
        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            saveNeeded = true;
            txtPassword2.Text = "";
        }

        private void txtPassword2_TextChanged(object sender, EventArgs e)
        {
            saveNeeded = true;
        }

        private void txtPassword2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtPassword2.Text.EndsWith(" ") || txtPassword2.Text.StartsWith(" "))
                toolTip1.Show("Spaces detected. Double check for accuracy.", txtPassword2, 0, -40, 5000);
            else
                toolTip1.Hide(txtPassword2);
        }

        private void txtAgencyId_TextChanged(object sender, EventArgs e)
        {
            saveNeeded = true;
        }

        private void txtFourthField_TextChanged(object sender, EventArgs e)
        {
            saveNeeded = true;
        }

        private void cboState_SelectedIndexChanged(object sender, EventArgs e)
        {
            saveNeeded = true;
        }

        private void chkAdminPasswordRequired_CheckedChanged(object sender, EventArgs e)
        {
            saveNeeded = true;
        }

        private void cboFormType_SelectedIndexChanged(object sender, EventArgs e)
        {
            saveNeeded = true;
        }

        private void lblPeek_MouseDown(object sender, MouseEventArgs e)
        {
            if (cli != null && cli.AdminPasswordRequired)
            {
                if (isAdmin)
                {
                    txtPassword.UseSystemPasswordChar = false;
                    txtPassword2.UseSystemPasswordChar = false;
                }
            }
            else
            {
                txtPassword.UseSystemPasswordChar = false;
                txtPassword2.UseSystemPasswordChar = false;
            }
        }

        private void lblPeek_MouseUp(object sender, MouseEventArgs e)
        {
            txtPassword.UseSystemPasswordChar = true;
            txtPassword2.UseSystemPasswordChar = true;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            if (saveNeeded)
            {
                if (!ValidateLogins())
                    return;
                else
                {
                    if (!SaveLogins(false))
                        return;
                }
            }

            cli = CreateCarrierLoginObject();
            if (!string.IsNullOrEmpty(siteName))
            {
                if (siteName == "Blitz")
                {
                    MessageBox.Show(this, "Test Login is not Available for Blitz.  Id's used for Export to API only.", "Test Login Not Availalbe", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (siteName == "Centauri")
                {
                    var centauriSite = "Legacy site (IPX)";
                    if (cboState.Text == "FL" || QRGlobals.agency.PrimaryQuotingState == "FL")
                        centauriSite = "BriteCore";
                    else
                        centauriSite = "Star";
                    var frmFixOptions = new FormFixComboBox(0, 0, false);
                    frmFixOptions.txtMessage.Text = "Please Select which Centauri Site you would like to open?";
                    frmFixOptions.cboComboBox.DataSource = new List<string>() { "BriteCore", "Star", "Legacy site (IPX)" };
                    frmFixOptions.lblEntry.Text = "Centauri Site:";
                    frmFixOptions.cboComboBox.SelectedItem = centauriSite;
                    frmFixOptions.TopMost = true;
                    frmFixOptions.ShowDialog();
                    var selectedCentauriSite = frmFixOptions.cboComboBox.Text;
                    if (selectedCentauriSite == "BriteCore")
                        OpenCarrierSite.Start("Centauri (BriteCore)", null, new string[]{ "CLI" + cli.Id.ToString() });
                    else if (selectedCentauriSite == "Star")
                        OpenCarrierSite.Start(siteName + " - Star", null, new string[] { "CLI" + cli.Id.ToString() });
                    else
                        OpenCarrierSite.Start(siteName, null, new string[]{ "CLI" + cli.Id.ToString() });
                }
                else if (siteName == "Citizens Wind Pool")
                {
                    MessageBox.Show(new Form() { TopMost = true }, "Citizens Wind Pool is now accessed using Policy Center credentials." +
                        Environment.NewLine + Environment.NewLine + "BelmeRo will not use these logins. Delete these logins and " +
                        "add/update your Policy Center credentials to access the Wind Pool", "Action Needed");
                }
                else if (OpenWebsite.OpenWebsiteList.Contains(siteName))
                {
                    OpenWebsite.Start(siteName);
                }
                else
                    OpenCarrierSite.Start(siteName, null, new string[]{ "CLI" + cli.Id.ToString() });
            }
            else
            {
                MessageBox.Show(new Form() { TopMost = true }, "Carrier Not found.", "No Carrier Found");
            }          
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            if (cli != null && cli.AdminPasswordRequired && !isAdmin)
            {
                Close();
            }
            else
            {
                if (saveNeeded)
                {
                    var result = MessageBox.Show(this, "Changes Were Detected But Not Saved. Do you want to save now?",
                        "Save Login?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        if (!ValidateLogins())
                            return;
                        else
                        {
                            if (!SaveLogins(true))
                                return;
                        }
                    }
                }

                Close();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (btnAdminLogin.Text != "Logged in as BelmeRo Admin")
            {
                pnlEnterAdminPassword.Visible = true;
                txtAdminPassword.Focus();
            }
        }

        private void btnSubmitAdminPass_Click(object sender, EventArgs e)
        {
            if (QRFrontDoorClient.VerifyAdminPassword(QRGlobals.agency.QRId, txtAdminPassword.Text))
            {
                lblAdminPassStatus.ForeColor = Color.Black;
                lblAdminPassStatus.Text = "Admin mode is Active";
                isAdmin = true;
                gbSitesLoginInfo.Enabled = true;
                txtSiteNameCustom.Enabled = true;
                txtUsername.Enabled = true;
                txtPassword.Enabled = true;
                txtPassword2.Enabled = true;
                txtAgencyId.Enabled = true;
                txtFourthField.Enabled = true;
                btnDelete.Enabled = true;
                pnlEnterAdminPassword.Visible = false;
                btnAddUser.Enabled = true;
                btnRemoveUser.Enabled = true;

                lblPeek.Enabled = true;
            }
            else
            {
                lblAdminPassStatus.ForeColor = Color.Red;
                lblAdminPassStatus.Text = "Invalid Password";
                lblAdminPassStatus.Visible = true;
                isAdmin = false;
                CF.WaitUsingTicks(1); // wait to allow error message to display
                pnlEnterAdminPassword.Visible = false;
                txtAdminPassword.Text = "";
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (cli != null && cli.Id > 0 && isAdmin)
            {
                var result = MessageBox.Show(this, "Are you sure you want to DELETE this entry?", "Caution!",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    if (cli != null)
                    {
                        cli.Username = txtUsername.Text.Trim();
                        cli.Password = txtPassword.Text;
                        cli.ModifiedByUser = QRGlobals.User.EmailAddress;
                        QRFrontDoorClient.UpdateCarrierLogin(QRGlobals.agency.ManagedSitesDatabaseName, cli);
                    }

                    QRFrontDoorClient.RemoveCarrierLogin(QRGlobals.agency.ManagedSitesDatabaseName, cli.Id);
                    Close();
                }
            }
        }

        private void txtAdminPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSubmitAdminPass.PerformClick();
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        private void chkCreateIndividualLogins_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCreateIndividualLogins.Checked)
            {
                var result = MessageBox.Show(this, "By checking this box, you will not be creating a GROUP, but giving each person on this list an INDIVIDUAL login for this carrier."
                    + Environment.NewLine + Environment.NewLine
                    + "After clicking the Save button this screen will close and each user on the list will have to set their own INDIVIDUAL LOGINS for this carrier." + Environment.NewLine + Environment.NewLine
                    + "ARE YOU SURE YOU WANT TO DO THIS?",
                    "Seriously, READ THIS!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    if (lstLoginUsers.Items.Count < 2)
                    {
                        MessageBox.Show(this, "More than 1 user has to be on the list to and ALLUSERS cannot be on the list to create individual logins from the group.", "Don't Kill The Messenger!");
                        chkCreateIndividualLogins.Checked = false;
                    }
                }
                else
                {
                    chkCreateIndividualLogins.Checked = false;
                }
            }
        }

        private void cboStateCarriers_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSitesList();            
        }

        private void UpdateSitesList()
        {
            cboCarrierSite.Items.Clear();
            foreach (var site in availableSitesList)
            {
                if (!string.IsNullOrEmpty(cboStateCarriers.Text))
                {
                    if ((!string.IsNullOrEmpty(site.Notes) && site.Notes.Contains(cboStateCarriers.Text)) ||
                        site.SiteType == "Lead Vendor")
                        cboCarrierSite.Items.Add(site.SiteName + " - " + site.SiteType);
                }
                else
                {
                    cboCarrierSite.Items.Add(site.SiteName + " - " + site.SiteType);
                }
            }
        }

        private void txtAgencyId_MouseHover(object sender, EventArgs e)
        {
            if (cboCarrierSite.Text == "Service (SageSure)")
            {
                var toolTip = new ToolTip();
                toolTip.Show("This value is your identifier for SageSure (example format: e#####n).", (Control)sender);
            }

            if (cboCarrierSite.Text == "Mirabex Flood")
            {
                var toolTip = new ToolTip();
                toolTip.Show("This value is your authentication for VIP quotes.", (Control)sender);
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            pnlTakeoutMessage.Visible = false;
            pnlDarkBackground.Visible = false;
        }

        private void chkAmericanModernAltLogin_CheckedChanged_1(object sender, EventArgs e)
        {
            saveNeeded = true;
        }

        private void chkMultiUserSelectMode_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMultiUserSelectMode.Checked)
            {
                lstLoginUsers.SelectionMode = SelectionMode.MultiExtended;
                lstUsers.SelectionMode = SelectionMode.MultiExtended;
                lstLoginUsers.Update();
                lstUsers.Update();
                labelSelectMoreThanOneUser.Visible = true;
                labelSelectMoreThanOneUser.Update();
            }
            else
            {
                lstLoginUsers.SelectionMode = SelectionMode.One;
                lstUsers.SelectionMode = SelectionMode.One;
                lstLoginUsers.Update();
                lstUsers.Update();
                labelSelectMoreThanOneUser.Visible = false;
                labelSelectMoreThanOneUser.Update();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            gbSitesLoginInfo = new GroupBox();
            pnlAltCarrierLoginPage = new Panel();
            chkAmericanModernAltLogin = new CheckBox();
            pnlAgencyId = new Panel();
            pnlFourthField = new Panel();
            lblFourthField = new Label();
            txtFourthField = new TextBox();
            lblAgencyId = new Label();
            txtAgencyId = new TextBox();
            panel2 = new Panel();
            pnlEnterAdminPassword = new Panel();
            lblAdminPassStatus = new Label();
            btnSubmitAdminPass = new Button();
            txtAdminPassword = new TextBox();
            lblAdminPass = new Label();
            btnAdminLogin = new Button();
            chkAdminPasswordRequired = new CheckBox();
            label3 = new Label();
            txtPassword2 = new TextBox();
            txtSiteNameCustom = new TextBox();
            lblSiteNameCustom = new Label();
            lblLoginName = new Label();
            txtUsername = new TextBox();
            lblPassword = new Label();
            lblId = new Label();
            txtPassword = new TextBox();
            lblPeek = new Label();
            pnlState = new Panel();
            lblState = new Label();
            cboState = new ComboBox();
            lblModifiedBy = new Label();
            btnSave = new Button();
            gbAccessList = new GroupBox();
            chkMultiUserSelectMode = new CheckBox();
            labelSelectMoreThanOneUser = new Label();
            pnlDarkBackground = new Panel();
            pnlTakeoutMessage = new Panel();
            label5 = new Label();
            label4 = new Label();
            button1 = new Button();
            chkCreateIndividualLogins = new CheckBox();
            label2 = new Label();
            btnRemoveUser = new Button();
            btnAddUser = new Button();
            lstUsers = new ListBox();
            lstLoginUsers = new ListBox();
            label7 = new Label();
            cboCarrierSite = new ComboBox();
            label1 = new Label();
            gbSaveTest = new GroupBox();
            btnExit = new Button();
            btnTest = new Button();
            gbDelete = new GroupBox();
            btnDelete = new Button();
            toolTip1 = new ToolTip(components);
            lblStateMsg = new Label();
            cboStateCarriers = new ComboBox();
            gbSitesLoginInfo.SuspendLayout();
            pnlAltCarrierLoginPage.SuspendLayout();
            pnlAgencyId.SuspendLayout();
            pnlFourthField.SuspendLayout();
            panel2.SuspendLayout();
            pnlEnterAdminPassword.SuspendLayout();
            pnlState.SuspendLayout();
            gbAccessList.SuspendLayout();
            pnlDarkBackground.SuspendLayout();
            pnlTakeoutMessage.SuspendLayout();
            gbSaveTest.SuspendLayout();
            gbDelete.SuspendLayout();
            SuspendLayout();
            // 
            // gbSitesLoginInfo
            // 
            gbSitesLoginInfo.Controls.Add(pnlAltCarrierLoginPage);
            gbSitesLoginInfo.Controls.Add(pnlAgencyId);
            gbSitesLoginInfo.Controls.Add(panel2);
            gbSitesLoginInfo.Controls.Add(pnlState);
            gbSitesLoginInfo.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            gbSitesLoginInfo.Location = new Point(652, 12);
            gbSitesLoginInfo.Margin = new Padding(4, 5, 4, 5);
            gbSitesLoginInfo.Name = "gbSitesLoginInfo";
            gbSitesLoginInfo.Padding = new Padding(4, 5, 4, 5);
            gbSitesLoginInfo.Size = new Size(324, 417);
            gbSitesLoginInfo.TabIndex = 49;
            gbSitesLoginInfo.TabStop = false;
            gbSitesLoginInfo.Text = "Step 3: Enter Login Information";
            // 
            // pnlAltCarrierLoginPage
            // 
            pnlAltCarrierLoginPage.Controls.Add(chkAmericanModernAltLogin);
            pnlAltCarrierLoginPage.Location = new Point(5, 384);
            pnlAltCarrierLoginPage.Name = "pnlAltCarrierLoginPage";
            pnlAltCarrierLoginPage.Size = new Size(310, 31);
            pnlAltCarrierLoginPage.TabIndex = 54;
            // 
            // chkAmericanModernAltLogin
            // 
            chkAmericanModernAltLogin.AutoSize = true;
            chkAmericanModernAltLogin.Font = new Font("Microsoft Sans Serif", 10F);
            chkAmericanModernAltLogin.Location = new Point(5, 0);
            chkAmericanModernAltLogin.Name = "chkAmericanModernAltLogin";
            chkAmericanModernAltLogin.Size = new Size(241, 21);
            chkAmericanModernAltLogin.TabIndex = 0;
            chkAmericanModernAltLogin.Text = "Login through South and Western";
            chkAmericanModernAltLogin.UseVisualStyleBackColor = true;
            chkAmericanModernAltLogin.CheckedChanged += chkAmericanModernAltLogin_CheckedChanged_1;
            // 
            // pnlAgencyId
            // 
            pnlAgencyId.Controls.Add(pnlFourthField);
            pnlAgencyId.Controls.Add(lblAgencyId);
            pnlAgencyId.Controls.Add(txtAgencyId);
            pnlAgencyId.Location = new Point(5, 276);
            pnlAgencyId.Margin = new Padding(4, 5, 4, 5);
            pnlAgencyId.Name = "pnlAgencyId";
            pnlAgencyId.Size = new Size(310, 70);
            pnlAgencyId.TabIndex = 47;
            pnlAgencyId.Visible = false;
            // 
            // pnlFourthField
            // 
            pnlFourthField.Controls.Add(lblFourthField);
            pnlFourthField.Controls.Add(txtFourthField);
            pnlFourthField.Location = new Point(5, 31);
            pnlFourthField.Name = "pnlFourthField";
            pnlFourthField.Size = new Size(300, 35);
            pnlFourthField.TabIndex = 33;
            pnlFourthField.Visible = false;
            // 
            // lblFourthField
            // 
            lblFourthField.AutoSize = true;
            lblFourthField.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Underline, GraphicsUnit.Point, 0);
            lblFourthField.Location = new Point(0, 9);
            lblFourthField.Margin = new Padding(6, 0, 6, 0);
            lblFourthField.Name = "lblFourthField";
            lblFourthField.Size = new Size(83, 17);
            lblFourthField.TabIndex = 35;
            lblFourthField.Text = "Fourth Field";
            // 
            // txtFourthField
            // 
            txtFourthField.Location = new Point(105, 6);
            txtFourthField.Margin = new Padding(6, 8, 6, 8);
            txtFourthField.Name = "txtFourthField";
            txtFourthField.Size = new Size(195, 23);
            txtFourthField.TabIndex = 34;
            txtFourthField.TextChanged += txtFourthField_TextChanged;
            // 
            // lblAgencyId
            // 
            lblAgencyId.AutoSize = true;
            lblAgencyId.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Underline, GraphicsUnit.Point, 0);
            lblAgencyId.Location = new Point(4, 8);
            lblAgencyId.Margin = new Padding(6, 0, 6, 0);
            lblAgencyId.Name = "lblAgencyId";
            lblAgencyId.Size = new Size(70, 17);
            lblAgencyId.TabIndex = 32;
            lblAgencyId.Text = "Agency Id";
            // 
            // txtAgencyId
            // 
            txtAgencyId.Location = new Point(109, 5);
            txtAgencyId.Margin = new Padding(6, 8, 6, 8);
            txtAgencyId.Name = "txtAgencyId";
            txtAgencyId.Size = new Size(195, 23);
            txtAgencyId.TabIndex = 0;
            txtAgencyId.TextChanged += txtAgencyId_TextChanged;
            txtAgencyId.MouseHover += txtAgencyId_MouseHover;
            // 
            // panel2
            // 
            panel2.Controls.Add(pnlEnterAdminPassword);
            panel2.Controls.Add(btnAdminLogin);
            panel2.Controls.Add(chkAdminPasswordRequired);
            panel2.Controls.Add(label3);
            panel2.Controls.Add(txtPassword2);
            panel2.Controls.Add(txtSiteNameCustom);
            panel2.Controls.Add(lblSiteNameCustom);
            panel2.Controls.Add(lblLoginName);
            panel2.Controls.Add(txtUsername);
            panel2.Controls.Add(lblPassword);
            panel2.Controls.Add(lblId);
            panel2.Controls.Add(txtPassword);
            panel2.Controls.Add(lblPeek);
            panel2.Location = new Point(8, 24);
            panel2.Name = "panel2";
            panel2.Size = new Size(311, 250);
            panel2.TabIndex = 45;
            // 
            // pnlEnterAdminPassword
            // 
            pnlEnterAdminPassword.Controls.Add(lblAdminPassStatus);
            pnlEnterAdminPassword.Controls.Add(btnSubmitAdminPass);
            pnlEnterAdminPassword.Controls.Add(txtAdminPassword);
            pnlEnterAdminPassword.Controls.Add(lblAdminPass);
            pnlEnterAdminPassword.Location = new Point(3, 23);
            pnlEnterAdminPassword.Name = "pnlEnterAdminPassword";
            pnlEnterAdminPassword.Size = new Size(299, 226);
            pnlEnterAdminPassword.TabIndex = 61;
            pnlEnterAdminPassword.Visible = false;
            // 
            // lblAdminPassStatus
            // 
            lblAdminPassStatus.AutoSize = true;
            lblAdminPassStatus.Font = new Font("Microsoft Sans Serif", 10F);
            lblAdminPassStatus.ForeColor = Color.Tomato;
            lblAdminPassStatus.Location = new Point(163, 93);
            lblAdminPassStatus.Name = "lblAdminPassStatus";
            lblAdminPassStatus.Size = new Size(132, 17);
            lblAdminPassStatus.TabIndex = 54;
            lblAdminPassStatus.Text = "**No Match Found**";
            lblAdminPassStatus.Visible = false;
            // 
            // btnSubmitAdminPass
            // 
            btnSubmitAdminPass.Location = new Point(215, 116);
            btnSubmitAdminPass.Name = "btnSubmitAdminPass";
            btnSubmitAdminPass.Size = new Size(75, 26);
            btnSubmitAdminPass.TabIndex = 2;
            btnSubmitAdminPass.Text = "Submit";
            btnSubmitAdminPass.UseVisualStyleBackColor = true;
            btnSubmitAdminPass.Click += btnSubmitAdminPass_Click;
            // 
            // txtAdminPassword
            // 
            txtAdminPassword.Location = new Point(10, 118);
            txtAdminPassword.Name = "txtAdminPassword";
            txtAdminPassword.Size = new Size(192, 23);
            txtAdminPassword.TabIndex = 1;
            txtAdminPassword.UseSystemPasswordChar = true;
            txtAdminPassword.KeyDown += txtAdminPassword_KeyDown;
            // 
            // lblAdminPass
            // 
            lblAdminPass.AutoSize = true;
            lblAdminPass.Font = new Font("Microsoft Sans Serif", 10F);
            lblAdminPass.Location = new Point(7, 93);
            lblAdminPass.Name = "lblAdminPass";
            lblAdminPass.Size = new Size(154, 17);
            lblAdminPass.TabIndex = 51;
            lblAdminPass.Text = "Enter Admin Password:";
            // 
            // btnAdminLogin
            // 
            btnAdminLogin.Cursor = Cursors.Hand;
            btnAdminLogin.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAdminLogin.Location = new Point(10, 215);
            btnAdminLogin.Name = "btnAdminLogin";
            btnAdminLogin.Size = new Size(290, 28);
            btnAdminLogin.TabIndex = 55;
            btnAdminLogin.Text = "Log In As Admin";
            btnAdminLogin.UseVisualStyleBackColor = true;
            btnAdminLogin.Click += button1_Click;
            // 
            // chkAdminPasswordRequired
            // 
            chkAdminPasswordRequired.AutoSize = true;
            chkAdminPasswordRequired.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkAdminPasswordRequired.Location = new Point(19, 195);
            chkAdminPasswordRequired.Name = "chkAdminPasswordRequired";
            chkAdminPasswordRequired.Size = new Size(259, 21);
            chkAdminPasswordRequired.TabIndex = 54;
            chkAdminPasswordRequired.Text = "Admin Password Required to Update";
            chkAdminPasswordRequired.UseVisualStyleBackColor = true;
            chkAdminPasswordRequired.CheckedChanged += chkAdminPasswordRequired_CheckedChanged;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Underline);
            label3.Location = new Point(5, 151);
            label3.Margin = new Padding(6, 0, 6, 0);
            label3.Name = "label3";
            label3.Size = new Size(124, 17);
            label3.TabIndex = 46;
            label3.Text = "Reenter Password";
            // 
            // txtPassword2
            // 
            txtPassword2.Location = new Point(10, 168);
            txtPassword2.Margin = new Padding(6, 8, 6, 8);
            txtPassword2.Name = "txtPassword2";
            txtPassword2.Size = new Size(290, 23);
            txtPassword2.TabIndex = 45;
            txtPassword2.UseSystemPasswordChar = true;
            txtPassword2.TextChanged += txtPassword2_TextChanged;
            txtPassword2.Validating += txtPassword2_Validating;
            // 
            // txtSiteNameCustom
            // 
            txtSiteNameCustom.Location = new Point(7, 24);
            txtSiteNameCustom.Name = "txtSiteNameCustom";
            txtSiteNameCustom.Size = new Size(295, 23);
            txtSiteNameCustom.TabIndex = 0;
            txtSiteNameCustom.TextChanged += txtSiteNameCustom_TextChanged;
            // 
            // lblSiteNameCustom
            // 
            lblSiteNameCustom.AutoSize = true;
            lblSiteNameCustom.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Underline, GraphicsUnit.Point, 0);
            lblSiteNameCustom.Location = new Point(5, 3);
            lblSiteNameCustom.Name = "lblSiteNameCustom";
            lblSiteNameCustom.Size = new Size(96, 17);
            lblSiteNameCustom.TabIndex = 44;
            lblSiteNameCustom.Text = "Custom Name";
            // 
            // lblLoginName
            // 
            lblLoginName.AutoSize = true;
            lblLoginName.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Underline);
            lblLoginName.Location = new Point(6, 52);
            lblLoginName.Margin = new Padding(6, 0, 6, 0);
            lblLoginName.Name = "lblLoginName";
            lblLoginName.Size = new Size(84, 17);
            lblLoginName.TabIndex = 26;
            lblLoginName.Text = "Login Name";
            // 
            // txtUsername
            // 
            txtUsername.Location = new Point(7, 74);
            txtUsername.Margin = new Padding(6, 8, 6, 8);
            txtUsername.Name = "txtUsername";
            txtUsername.Size = new Size(293, 23);
            txtUsername.TabIndex = 1;
            txtUsername.TextChanged += txtUsername_TextChanged;
            // 
            // lblPassword
            // 
            lblPassword.AutoSize = true;
            lblPassword.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Underline);
            lblPassword.Location = new Point(6, 101);
            lblPassword.Margin = new Padding(6, 0, 6, 0);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new Size(69, 17);
            lblPassword.TabIndex = 28;
            lblPassword.Text = "Password";
            // 
            // lblId
            // 
            lblId.AutoSize = true;
            lblId.Font = new Font("Microsoft Sans Serif", 8.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblId.Location = new Point(284, 3);
            lblId.Margin = new Padding(4, 0, 4, 0);
            lblId.Name = "lblId";
            lblId.Size = new Size(16, 15);
            lblId.TabIndex = 42;
            lblId.Text = "...";
            // 
            // txtPassword
            // 
            txtPassword.Location = new Point(10, 122);
            txtPassword.Margin = new Padding(6, 8, 6, 8);
            txtPassword.Name = "txtPassword";
            txtPassword.Size = new Size(290, 23);
            txtPassword.TabIndex = 2;
            txtPassword.UseSystemPasswordChar = true;
            txtPassword.TextChanged += txtPassword_TextChanged;
            // 
            // lblPeek
            // 
            lblPeek.AutoSize = true;
            lblPeek.Cursor = Cursors.Hand;
            lblPeek.Font = new Font("Microsoft Sans Serif", 8.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPeek.Location = new Point(254, 145);
            lblPeek.Margin = new Padding(4, 0, 4, 0);
            lblPeek.Name = "lblPeek";
            lblPeek.Size = new Size(35, 15);
            lblPeek.TabIndex = 43;
            lblPeek.Text = "Peek";
            lblPeek.MouseDown += lblPeek_MouseDown;
            lblPeek.MouseUp += lblPeek_MouseUp;
            // 
            // pnlState
            // 
            pnlState.Controls.Add(lblState);
            pnlState.Controls.Add(cboState);
            pnlState.Location = new Point(5, 350);
            pnlState.Name = "pnlState";
            pnlState.Size = new Size(310, 35);
            pnlState.TabIndex = 53;
            pnlState.Visible = false;
            // 
            // lblState
            // 
            lblState.AutoSize = true;
            lblState.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Underline, GraphicsUnit.Point, 0);
            lblState.Location = new Point(10, 6);
            lblState.Margin = new Padding(6, 0, 6, 0);
            lblState.Name = "lblState";
            lblState.Size = new Size(185, 17);
            lblState.TabIndex = 49;
            lblState.Text = "State (Only if State Specific)";
            // 
            // cboState
            // 
            cboState.DropDownStyle = ComboBoxStyle.DropDownList;
            cboState.FormattingEnabled = true;
            cboState.Location = new Point(205, 5);
            cboState.Margin = new Padding(4, 5, 4, 5);
            cboState.Name = "cboState";
            cboState.Size = new Size(54, 24);
            cboState.TabIndex = 0;
            toolTip1.SetToolTip(cboState, "State is only needed when you have different logins in other states for the same carrier.");
            cboState.SelectedIndexChanged += cboState_SelectedIndexChanged;
            // 
            // lblModifiedBy
            // 
            lblModifiedBy.AutoSize = true;
            lblModifiedBy.Font = new Font("Microsoft Sans Serif", 8.25F);
            lblModifiedBy.Location = new Point(634, 553);
            lblModifiedBy.Name = "lblModifiedBy";
            lblModifiedBy.Size = new Size(91, 13);
            lblModifiedBy.TabIndex = 55;
            lblModifiedBy.Text = "Last Modified By: ";
            // 
            // btnSave
            // 
            btnSave.Cursor = Cursors.Hand;
            btnSave.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSave.Location = new Point(18, 23);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(75, 34);
            btnSave.TabIndex = 7;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // gbAccessList
            // 
            gbAccessList.Controls.Add(chkMultiUserSelectMode);
            gbAccessList.Controls.Add(labelSelectMoreThanOneUser);
            gbAccessList.Controls.Add(pnlDarkBackground);
            gbAccessList.Controls.Add(chkCreateIndividualLogins);
            gbAccessList.Controls.Add(label2);
            gbAccessList.Controls.Add(btnRemoveUser);
            gbAccessList.Controls.Add(btnAddUser);
            gbAccessList.Controls.Add(lstUsers);
            gbAccessList.Controls.Add(lstLoginUsers);
            gbAccessList.Controls.Add(label7);
            gbAccessList.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            gbAccessList.Location = new Point(15, 56);
            gbAccessList.Margin = new Padding(4, 5, 4, 5);
            gbAccessList.Name = "gbAccessList";
            gbAccessList.Padding = new Padding(4, 5, 4, 5);
            gbAccessList.Size = new Size(612, 510);
            gbAccessList.TabIndex = 50;
            gbAccessList.TabStop = false;
            gbAccessList.Text = "Step 2: Add Users To Access List";
            // 
            // chkMultiUserSelectMode
            // 
            chkMultiUserSelectMode.AutoSize = true;
            chkMultiUserSelectMode.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkMultiUserSelectMode.Location = new Point(62, 468);
            chkMultiUserSelectMode.Name = "chkMultiUserSelectMode";
            chkMultiUserSelectMode.Size = new Size(172, 17);
            chkMultiUserSelectMode.TabIndex = 61;
            chkMultiUserSelectMode.Text = "Enable Multi User Select Mode";
            chkMultiUserSelectMode.UseVisualStyleBackColor = true;
            chkMultiUserSelectMode.CheckedChanged += chkMultiUserSelectMode_CheckedChanged;
            // 
            // labelSelectMoreThanOneUser
            // 
            labelSelectMoreThanOneUser.AutoSize = true;
            labelSelectMoreThanOneUser.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelSelectMoreThanOneUser.ForeColor = Color.Red;
            labelSelectMoreThanOneUser.Location = new Point(266, 0);
            labelSelectMoreThanOneUser.Name = "labelSelectMoreThanOneUser";
            labelSelectMoreThanOneUser.Size = new Size(162, 15);
            labelSelectMoreThanOneUser.TabIndex = 60;
            labelSelectMoreThanOneUser.Text = "Select more than 1 User";
            labelSelectMoreThanOneUser.Visible = false;
            // 
            // pnlDarkBackground
            // 
            pnlDarkBackground.BackColor = SystemColors.ControlDarkDark;
            pnlDarkBackground.BorderStyle = BorderStyle.FixedSingle;
            pnlDarkBackground.Controls.Add(pnlTakeoutMessage);
            pnlDarkBackground.Location = new Point(102, 251);
            pnlDarkBackground.Name = "pnlDarkBackground";
            pnlDarkBackground.Size = new Size(459, 196);
            pnlDarkBackground.TabIndex = 44;
            pnlDarkBackground.Visible = false;
            // 
            // pnlTakeoutMessage
            // 
            pnlTakeoutMessage.BackColor = SystemColors.ControlLight;
            pnlTakeoutMessage.BorderStyle = BorderStyle.FixedSingle;
            pnlTakeoutMessage.Controls.Add(label5);
            pnlTakeoutMessage.Controls.Add(label4);
            pnlTakeoutMessage.Controls.Add(button1);
            pnlTakeoutMessage.Location = new Point(12, 11);
            pnlTakeoutMessage.Name = "pnlTakeoutMessage";
            pnlTakeoutMessage.Size = new Size(433, 171);
            pnlTakeoutMessage.TabIndex = 43;
            pnlTakeoutMessage.Visible = false;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label5.ForeColor = Color.Red;
            label5.Location = new Point(58, 53);
            label5.Name = "label5";
            label5.Size = new Size(335, 24);
            label5.TabIndex = 3;
            label5.Text = " Add it using the QuickLinks menu.";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label4.ForeColor = Color.Red;
            label4.Location = new Point(1, 22);
            label4.Name = "label4";
            label4.Size = new Size(439, 24);
            label4.TabIndex = 2;
            label4.Text = "If this is a \"Takeout\" Carrier do not add it here.";
            // 
            // button1
            // 
            button1.FlatAppearance.BorderColor = Color.Black;
            button1.FlatAppearance.BorderSize = 2;
            button1.FlatStyle = FlatStyle.Popup;
            button1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button1.Location = new Point(157, 101);
            button1.Name = "button1";
            button1.Size = new Size(94, 39);
            button1.TabIndex = 1;
            button1.Text = "Ok";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click_1;
            // 
            // chkCreateIndividualLogins
            // 
            chkCreateIndividualLogins.AutoSize = true;
            chkCreateIndividualLogins.Enabled = false;
            chkCreateIndividualLogins.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkCreateIndividualLogins.Location = new Point(363, 468);
            chkCreateIndividualLogins.Name = "chkCreateIndividualLogins";
            chkCreateIndividualLogins.Size = new Size(216, 17);
            chkCreateIndividualLogins.TabIndex = 42;
            chkCreateIndividualLogins.Text = "Create Individual Users From This Group";
            chkCreateIndividualLogins.UseVisualStyleBackColor = true;
            chkCreateIndividualLogins.CheckedChanged += chkCreateIndividualLogins_CheckedChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Underline, GraphicsUnit.Point, 0);
            label2.Location = new Point(418, 19);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(104, 17);
            label2.TabIndex = 41;
            label2.Text = "Selected Users";
            // 
            // btnRemoveUser
            // 
            btnRemoveUser.Cursor = Cursors.Hand;
            btnRemoveUser.Location = new Point(281, 266);
            btnRemoveUser.Name = "btnRemoveUser";
            btnRemoveUser.Size = new Size(63, 23);
            btnRemoveUser.TabIndex = 40;
            btnRemoveUser.Text = "<<";
            btnRemoveUser.UseVisualStyleBackColor = true;
            btnRemoveUser.Click += btnRemoveUser_Click;
            // 
            // btnAddUser
            // 
            btnAddUser.Cursor = Cursors.Hand;
            btnAddUser.Location = new Point(281, 169);
            btnAddUser.Name = "btnAddUser";
            btnAddUser.Size = new Size(63, 23);
            btnAddUser.TabIndex = 38;
            btnAddUser.Text = ">>";
            btnAddUser.UseVisualStyleBackColor = true;
            btnAddUser.Click += btnAddUser_Click;
            // 
            // lstUsers
            // 
            lstUsers.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lstUsers.FormattingEnabled = true;
            lstUsers.ItemHeight = 16;
            lstUsers.Location = new Point(12, 41);
            lstUsers.Margin = new Padding(4, 5, 4, 5);
            lstUsers.Name = "lstUsers";
            lstUsers.Size = new Size(268, 420);
            lstUsers.TabIndex = 32;
            lstUsers.TabStop = false;
            // 
            // lstLoginUsers
            // 
            lstLoginUsers.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lstLoginUsers.FormattingEnabled = true;
            lstLoginUsers.ItemHeight = 16;
            lstLoginUsers.Location = new Point(344, 41);
            lstLoginUsers.Margin = new Padding(4, 5, 4, 5);
            lstLoginUsers.Name = "lstLoginUsers";
            lstLoginUsers.Size = new Size(255, 420);
            lstLoginUsers.Sorted = true;
            lstLoginUsers.TabIndex = 33;
            lstLoginUsers.TabStop = false;
            lstLoginUsers.SelectedIndexChanged += lstLoginUsers_SelectedIndexChanged;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Underline, GraphicsUnit.Point, 0);
            label7.Location = new Point(99, 19);
            label7.Margin = new Padding(4, 0, 4, 0);
            label7.Name = "label7";
            label7.Size = new Size(106, 17);
            label7.TabIndex = 34;
            label7.Text = "Available Users";
            // 
            // cboCarrierSite
            // 
            cboCarrierSite.DropDownStyle = ComboBoxStyle.DropDownList;
            cboCarrierSite.Enabled = false;
            cboCarrierSite.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cboCarrierSite.FormattingEnabled = true;
            cboCarrierSite.Location = new Point(12, 27);
            cboCarrierSite.Name = "cboCarrierSite";
            cboCarrierSite.Size = new Size(347, 24);
            cboCarrierSite.Sorted = true;
            cboCarrierSite.TabIndex = 52;
            cboCarrierSite.SelectedIndexChanged += cboCarrierSite_SelectedIndexChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(12, 8);
            label1.Name = "label1";
            label1.Size = new Size(237, 17);
            label1.TabIndex = 53;
            label1.Text = "Step 1: Select A Carrier To Add";
            // 
            // gbSaveTest
            // 
            gbSaveTest.Controls.Add(btnExit);
            gbSaveTest.Controls.Add(btnTest);
            gbSaveTest.Controls.Add(btnSave);
            gbSaveTest.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            gbSaveTest.Location = new Point(652, 437);
            gbSaveTest.Name = "gbSaveTest";
            gbSaveTest.Size = new Size(324, 66);
            gbSaveTest.TabIndex = 56;
            gbSaveTest.TabStop = false;
            gbSaveTest.Text = "Step 4: Save and Test";
            // 
            // btnExit
            // 
            btnExit.Cursor = Cursors.Hand;
            btnExit.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnExit.Location = new Point(232, 22);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(75, 34);
            btnExit.TabIndex = 9;
            btnExit.Text = "Exit";
            btnExit.UseVisualStyleBackColor = true;
            btnExit.Click += btnExit_Click;
            // 
            // btnTest
            // 
            btnTest.Cursor = Cursors.Hand;
            btnTest.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnTest.Location = new Point(125, 23);
            btnTest.Name = "btnTest";
            btnTest.Size = new Size(75, 34);
            btnTest.TabIndex = 8;
            btnTest.Text = "Test";
            btnTest.UseVisualStyleBackColor = true;
            btnTest.Click += btnTest_Click;
            // 
            // gbDelete
            // 
            gbDelete.Controls.Add(btnDelete);
            gbDelete.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            gbDelete.Location = new Point(654, 509);
            gbDelete.Name = "gbDelete";
            gbDelete.Size = new Size(317, 41);
            gbDelete.TabIndex = 57;
            gbDelete.TabStop = false;
            // 
            // btnDelete
            // 
            btnDelete.Cursor = Cursors.Hand;
            btnDelete.Enabled = false;
            btnDelete.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnDelete.Location = new Point(125, 9);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(75, 26);
            btnDelete.TabIndex = 8;
            btnDelete.Text = "Delete Entry";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += btnDelete_Click;
            // 
            // toolTip1
            // 
            toolTip1.IsBalloon = true;
            // 
            // lblStateMsg
            // 
            lblStateMsg.AutoSize = true;
            lblStateMsg.Location = new Point(375, 10);
            lblStateMsg.Name = "lblStateMsg";
            lblStateMsg.Size = new Size(154, 13);
            lblStateMsg.TabIndex = 58;
            lblStateMsg.Text = "Filter available carriers by state:";
            // 
            // cboStateCarriers
            // 
            cboStateCarriers.FormattingEnabled = true;
            cboStateCarriers.Location = new Point(378, 29);
            cboStateCarriers.Name = "cboStateCarriers";
            cboStateCarriers.Size = new Size(121, 21);
            cboStateCarriers.TabIndex = 59;
            cboStateCarriers.SelectedIndexChanged += cboStateCarriers_SelectedIndexChanged;
            // 
            // FormSetCarrierCredentials
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(983, 580);
            Controls.Add(cboStateCarriers);
            Controls.Add(lblStateMsg);
            Controls.Add(gbDelete);
            Controls.Add(lblModifiedBy);
            Controls.Add(gbSaveTest);
            Controls.Add(label1);
            Controls.Add(cboCarrierSite);
            Controls.Add(gbAccessList);
            Controls.Add(gbSitesLoginInfo);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormSetCarrierCredentials";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Carrier Credentials Center";
            Load += FormSetCarrierCredentials_Load;
            Shown += FormSetCarrierCredentials_Shown;
            gbSitesLoginInfo.ResumeLayout(false);
            pnlAltCarrierLoginPage.ResumeLayout(false);
            pnlAltCarrierLoginPage.PerformLayout();
            pnlAgencyId.ResumeLayout(false);
            pnlAgencyId.PerformLayout();
            pnlFourthField.ResumeLayout(false);
            pnlFourthField.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            pnlEnterAdminPassword.ResumeLayout(false);
            pnlEnterAdminPassword.PerformLayout();
            pnlState.ResumeLayout(false);
            pnlState.PerformLayout();
            gbAccessList.ResumeLayout(false);
            gbAccessList.PerformLayout();
            pnlDarkBackground.ResumeLayout(false);
            pnlTakeoutMessage.ResumeLayout(false);
            pnlTakeoutMessage.PerformLayout();
            gbSaveTest.ResumeLayout(false);
            gbDelete.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
