/*
 * Drives a browser session that exports one client, and optionally one new policy, into a vendor's
 * web agency system. PerformIntegration checks for a fixed series of pages: login and identity
 * steps, session and database prompts, the accounts list, the new-account form, and then account
 * detail, policies list and policy detail. Each page handler acts only when its marker text is
 * present. It fills or clicks fields, then polls until that marker is gone so the next check sees
 * the following page. VendorSpecificPreTranslator first turns client and policy data into the
 * private string fields that the form handlers type in. GetDefaults loads saved agency and branch
 * choices, and the user is asked through dialogs for anything that is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRix.EllaNia;
using OpenQA.Selenium;
using System.Collections.ObjectModel;
using CyviRix.Automation;


namespace CyviRix
{
    /// <summary>
    /// Two flags from the constructor choose the path. With createNewAccount set, the accounts page
    /// clicks Add and the new-account form is filled. Without it, the accounts page searches by
    /// last and first name. addPolicy gates the three policy pages.
    /// </summary>
    public class Site_AppliedEpic_Export : WebSiteIntegrationVendorExport
    {
        /// <summary>
        /// Supplies the form type and effective date read by VendorSpecificPreTranslator, and the
        /// issuing state typed on the policy detail page.
        /// </summary>
        private readonly HO ho;
        private readonly bool createNewAccount;
        /// <summary>
        /// The constructor rejects the case where both flags are false, so the test in
        /// PerformIntegration reduces to addPolicy. For example, (true, false) skips the policy
        /// pages, while (false, true) and (true, true) run them.
        /// </summary>
        private readonly bool addPolicy;
        /// <summary>
        /// Starts from the saved default loaded in GetDefaults. If the value is null or blank,
        /// AddAccountsPage asks the user and keeps the choice in this field.
        /// </summary>
        private string agency;
        /// <summary>
        /// Follows the same rule as agency: it is loaded from defaults, and the user is prompted on
        /// the add-account page when it is null or blank.
        /// </summary>
        private string branch;
        /// <summary>
        /// This field and those down to policyType are set only by VendorSpecificPreTranslator. A
        /// blank prefix, suffix, phone or co-applicant birth date makes AddAccountsPage skip that
        /// field.
        /// </summary>
        private string clientPrefix;
        private string clientSuffix;
        private string clientDateOfBirth;
        private string coAppPrefix;
        private string coAppSuffix;
        private string coAppDateOfBirth;
        private string homePhone;
        private string workPhone;
        private string cellPhone;
        private string clientEmailAddress;
        private string policyType;
        /// <summary>
        /// Used as the starting text in the effective-date dialog. It is then replaced by what the
        /// user leaves there, or by today's short date when that is blank.
        /// </summary>
        private string effectiveDate;

        /// <summary>
        /// Throws when both flags are false, because such a run would neither create an account nor
        /// add a policy.
        /// </summary>
        public Site_AppliedEpic_Export(Client C, HO ho, BrowserType BrowserType = BrowserType.Chrome, bool CreateNewAccount = true, bool AddPolicy = true) : base(C, BrowserType)
        {
            // if both CreateNewAccount and AddPolicy are false -> throw ArugumentException
            if (!CreateNewAccount && !AddPolicy) throw new ArgumentException();
            this.ho = ho;
            createNewAccount = CreateNewAccount;
            addPolicy = AddPolicy;
        }

        public override string IntegrationVendorName => "Applied Epic";

        /// <summary>
        /// Fixed identifier, also written as Carrier_Id when a chosen agency or branch is saved as
        /// a default.
        /// </summary>
        public override Guid IntegrationVendor_Id => new Guid("60e4fde5-40e9-433f-a93b-5a3e8f827513");

        /// <summary>
        /// Builds the site address from the producer code as a subdomain.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            // Loads logins on first use, so CLI can be read below without a separate setup call.
            if (CLI == null) { GetLogins(); };
            // If no login record is loaded or the producer code is blank, the result is the bare
            // domain with no scheme or subdomain.
            return CLI != null && !String.IsNullOrWhiteSpace(CLI.ProducerCode) ? "https://" + CLI?.ProducerCode + ".appliedepic.com" : "appliedepic.com";
        }
        protected override void GetDefaults()
        {
            // Looks up the default by its exact DefaultName. When none exists, the ?. yields null,
            // which AddAccountsPage treats as a reason to prompt.
            agency = IntegrationVendorDefaults.FirstOrDefault(x => x.DefaultName == "AppliedEpicAgency")?.DefaultValue;
            branch = IntegrationVendorDefaults.FirstOrDefault(x => x.DefaultName == "AppliedEpicBranch")?.DefaultValue;
        }

        protected override void PerformIntegration()
        {
            // Initial pause before the first login page check.
            CF.WaitUsingTicks(5);
            // Every check below runs once, in this order, with no loop back. Each handler waits
            // for its own marker to clear so that the next check sees the page that follows.
            FillLogin();
            // Both identity steps are left to the user. Their handlers only post a prompt and
            // wait.
            if (browser.DivByTextExists("Verify your identity", "NoRegEx")) MfaChoicePage();
            if (browser.DivByTextExists("Enter code", "NoRegEx")) MfaVerifyPage();
            if (browser.DivByTextExists("Stay signed in?")) MfaStaySignedInPage();
            // Reached when another session is already open for this login.
            if (browser.DivByTextExists("Do you wish to cancel that session and continue?")) SignleSignOnPage();
            if (browser.DivByTextExists("Database", "NoRegEx")) AgencyDatabaseSelectionPage();
            if (browser.SpanByTextExists("Activity at a Glance")) HomePage();
            // The accounts list search and the later add-account and policy steps all depend on
            // the session that the earlier handlers established.
            if (browser.DivByTextExists("Locate account", "UseRegEx")) AccountsPage();
            if (browser.LabelByTextExists("Type of Business")) AddAccountsPage();
            // Given the constructor rule, this is true exactly when addPolicy is true.
            if (!createNewAccount || addPolicy)
            {
                if (browser.DivByTextExists("Account name")) AccountDetailPage();
                if (browser.SpanByTextExists("Current/Renewed")) PoliciesPage();
                if (browser.LabelByTextExists("Turn off policy download")) PolicyDetailPage();
            }

        }

        /// <summary>
        /// The Login button is checked both before and after the enterprise ID page, because either
        /// page can be the first one shown.
        /// </summary>
        protected override void FillLogin()
        {
            if (browser.ButtonByTextExists("Login", "NoRegEx")) LoginButtonPage();
            if (browser.DivByTextExists("Enterprise ID", "NoRegEx")) EnterpriseIdPage();
            if (browser.ButtonByTextExists("Login", "NoRegEx")) LoginButtonPage();
            // Moves control to the login window before the email field is looked for.
            browser.AttachToPageByURL("appliedcloudservices.com");

            // If no email field is found, control moves to the Microsoft sign-in page, where the
            // password field is expected.
            if (browser.TextBoxByIdExists("email", "NoRegEx")) UserNamePage();
            else browser.AttachToPageByURL("login.microsoftonline.com/");

            if (browser.TextBoxByNameExists("passwd", "NoRegEx")) PasswordPage();
        }

        /// <summary>
        /// Clicks Login, then polls for up to 20 while the button is still visible.
        /// </summary>
        private void LoginButtonPage()
        {
            infoBox.Update(browser.SafehWnd(), "Clicked Login", LogFileName);
            // A "NoPage" result ends the handler at once and skips its remaining steps. The same
            // pattern is used throughout this class.
            if (browser.ButtonByTextClick("Login", "NoRegEx") == "NoPage") return;
            DateTime startTimer = DateTime.Now;
            while (browser.ButtonByTextExists("Login", "NoRegEx") && CF.ElapsedTime(startTimer) < 20)
            {
                CF.WaitUsingTicks(1);
                // Tries the login window first. If it is not present, the browser is reattached to
                // the main site so the next Login check reads the original page.
                browser.AttachToPageByURL("appliedcloudservices.com/AppliedLogin");
                if (browser.Exists) break;
                browser.AttachToPageByURL("appliedepic.com", AttachToPageTimeoutLength);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            browser.WaitForComplete();
            CF.WaitUsingTicks(5);
        }

        private void EnterpriseIdPage()
        {
            infoBox.Update(browser.SafehWnd(), "Setting Enterprise ID", LogFileName);
            // Fills the enterprise ID from CLI.AgencyId.
            if (browser.TextBoxByAttributeSetValue("c67", "", CLI.AgencyId) == "NoPage") return;
            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
            if (browser.ButtonByClassClick("button accept") == "NoPage") return;
            DateTime startTimer = DateTime.Now;
            while (browser.DivByTextExists("Enterprise ID", "NoRegEx") && CF.ElapsedTime(startTimer) < 20) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            browser.WaitForComplete();
        }
        private void UserNamePage()
        {
            infoBox.Update(browser.SafehWnd(), "Setting Login Email", LogFileName);
            // Types the stored username into the email field.
            if (browser.TextBoxByIdSetValue("email", CLI.Username, "NoRegEx") == "NoPage") return;
            infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
            if (browser.ButtonByTextClick("Next", "NoRegEx") == "NoPage") return;
            DateTime startTimer = DateTime.Now;
            while (browser.TextBoxByIdExists("email", "NoRegEx") && CF.ElapsedTime(startTimer) < 20) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            CF.WaitUsingTicks(2);
            browser.WaitForComplete();
        }

        private void PasswordPage()
        {
            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            if (browser.TextBoxByNameSetValue("passwd", CLI.Password, "NoRegEx", "Password") == "NoPage") return;
            infoBox.Update(browser.SafehWnd(), "Clicked Sign In", LogFileName);
            // The Sign in control is found by its value, not by its text.
            if (browser.ButtonByValueClick("Sign in") == "NoPage") return;
            DateTime startTimer = DateTime.Now;
            while (browser.TextBoxByNameExists("passwd", "NoRegEx") && CF.ElapsedTime(startTimer) < 20) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            browser.WaitForComplete();
        }

        private void MfaChoicePage()
        {
            // Update calls that pass true come with steps the user must carry out.
            infoBox.Update(browser.SafehWnd(), "Select Multi-Factor Authentication Method", LogFileName, true);
            while (browser.DivByTextExists("Verify your identity", "NoRegEx")) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            browser.WaitForComplete();
        }
        private void MfaVerifyPage()
        {
            infoBox.Update(browser.SafehWnd(), "Enter Multi-Factor Authentication Code and click Verify", LogFileName, true);
            while (browser.DivByTextExists("Enter code", "NoRegEx")) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            browser.WaitForComplete();
        }
        private void MfaStaySignedInPage()
        {
            infoBox.Update(browser.SafehWnd(), "Clicked No", LogFileName);
            // Declines staying signed in.
            if (browser.ButtonByValueClick("No", "NoRegEx") == "NoPage") return;
            DateTime startTimer = DateTime.Now;
            while (browser.DivByTextExists("Stay signed in?") && CF.ElapsedTime(startTimer) < 20) CF.WaitUsingTicks(1);
            // After the prompt, control returns to the main site window.
            browser.AttachToPageByURL("appliedepic.com", AttachToPageTimeoutLength);
            startTimer = DateTime.Now;
            // Retries attaching until the window exists or the 20 limit passes.
            while (!browser.Exists && CF.ElapsedTime(startTimer) < 20)
            {
                CF.WaitUsingTicks(1);
                browser.AttachToPageByURL("appliedepic.com", AttachToPageTimeoutLength);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            browser.WaitForComplete();
            while (!browser.SpanByTextExists("Activity at a Glance", "NoRegEx") && !browser.DivByTextExists("Do you wish to cancel that session and continue?") && !browser.DivByTextExists("Database", "NoRegEx") && CF.ElapsedTime(startTimer) < 25) CF.WaitUsingTicks(1);
            CF.WaitUsingTicks(3);
            while (!browser.SpanByTextExists("Activity at a Glance", "NoRegEx") && !browser.DivByTextExists("Do you wish to cancel that session and continue?") && !browser.DivByTextExists("Database", "NoRegEx") && CF.ElapsedTime(startTimer) < 25) CF.WaitUsingTicks(1);
        }

        private void SignleSignOnPage()
        {
            // The user must end the other session themselves, and the loop below waits with no
            // limit until the prompt is gone.
            infoBox.Update(browser.SafehWnd(), "User is already logged in. Confirm to log out or close browser", LogFileName, true);
            while (browser.DivByTextExists("Do you wish to cancel that session and continue?")) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            browser.WaitForComplete();
            DateTime startTimer = DateTime.Now;
            while (!browser.SpanByTextExists("Activity at a Glance", "NoRegEx") && CF.ElapsedTime(startTimer) < 25) CF.WaitUsingTicks(1);
        }

        private void AgencyDatabaseSelectionPage()
        {
            // The database is chosen by the user, so this wait allows 120 instead of the usual 20.
            infoBox.Update(browser.SafehWnd(), "Set Database and press Continue", LogFileName, true);
            DateTime startTimer = DateTime.Now;
            while (browser.DivByTextExists("Database", "NoRegEx") && CF.ElapsedTime(startTimer) < 120) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            browser.WaitForComplete();
            CF.WaitUsingTicks(2);
            // A Login button can appear again after the database is chosen, and it is clicked if
            // present.
            if (browser.ButtonByTextExists("Login"))
            {
                if (browser.ButtonByTextClick("Login") == "NoPage") return;
            }
            startTimer = DateTime.Now;
            while (!browser.SpanByTextExists("Activity at a Glance", "NoRegEx") && !browser.DivByTextExists("Do you wish to cancel that session and continue?") && CF.ElapsedTime(startTimer) < 25) CF.WaitUsingTicks(1);
        }

        private void HomePage()
        {
            infoBox.Update(browser.SafehWnd(), "Clicked Accounts", LogFileName);
            // Opens the accounts list.
            if (browser.SpanByTextClick("Accounts", "NoRegEx") == "NoPage") return;
            DateTime startTimer = DateTime.Now;
            while (browser.SpanByTextExists("Activity at a Glance", "NoRegEx") && CF.ElapsedTime(startTimer) < 20) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            browser.WaitForComplete();
        }
        private void AccountsPage()
        {
            // The default wait for the list to leave. It is raised to 120 below when the user must
            // choose or search by hand.
            int timeoutLimit = 30;
            if (createNewAccount)
            {
                CF.WaitUsingTicks(3);
                infoBox.Update(browser.SafehWnd(), "Clicked New", LogFileName);
                // The Add control is located by its title attribute.
                if (browser.DivByTitleClick("Add", "NoRegEx") == "NoPage") return;
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Setting Last Name Search Criteria", LogFileName);
                // Searches by last name and then first name, using the data-automation-id helpers.
                TextBoxSetByParentyDivDataAutomationId("streCriteria1", client.NameLast);
                infoBox.Update(browser.SafehWnd(), "Setting First Name SEarch Criteria", LogFileName);
                TextBoxSetByParentyDivDataAutomationId("streCriteria2", client.NameFirst);
                infoBox.Update(browser.SafehWnd(), "Clicked Locate", LogFileName);
                ButtontClickByParentyDivDataAutomationId("btnLocate");
                // The result checks below need the Chrome driver. With any other browser, the code
                // falls straight to the wait at the end with the 30 limit.
                if (browser is AutomateChrome)
                {
                    AutomateChrome driver = (AutomateChrome)browser;
                    // Looks for the first result row and polls for up to 15 for it to appear.
                    ReadOnlyCollection<IWebElement> results = driver._driver.FindElements(By.XPath("//*[@data-automation-id='vlvwResults body-row item-0']"));
                    DateTime searchTimer = DateTime.Now;
                    while (results.Count() == 0 && CF.ElapsedTime(searchTimer) < 15)
                    {
                        CF.WaitUsingTicks(1);
                        results = driver._driver.FindElements(By.XPath("//*[@data-automation-id='vlvwResults body-row item-0']"));
                    }
                    if (results.Count() > 0)
                    {
                        ReadOnlyCollection<IWebElement> secondResult = driver._driver.FindElements(By.XPath("//*[@data-automation-id='vlvwResults body-row item-1']"));
                        // A second row means more than one match, so the user is asked to pick one
                        // and is given 120 to do so.
                        if (secondResult.Count() > 0)
                        {
                            infoBox.Update(browser.SafehWnd(), "Multiple Results Found. Select Correct Account and then click Edit (the pencil) to continue.", LogFileName, true);
                            timeoutLimit = 120;

                        }
                        else
                        {

                            infoBox.Update(browser.SafehWnd(), "Clicked Result Row", LogFileName);
                            // A single match is selected and opened for editing without user
                            // input.
                            results[0].Click();
                            infoBox.Update(browser.SafehWnd(), "Clicked Edit", LogFileName);
                            if (browser.DivByTitleClick("Edit/View", "NoRegEx") == "NoPage") return;
                        }
                    }
                    else
                    {
                        // With no match, the user can refine the search or create the account by
                        // hand, within 120.
                        infoBox.Update(browser.SafehWnd(), "No Results found. Refine search to look account or click 'New' -> 'Client' to create a new account.", LogFileName, true);
                        timeoutLimit = 120;
                    }
                }
            }
            DateTime startTimer = DateTime.Now;
            while (browser.DivByTextExists("Locate account", "UseRegEx") && CF.ElapsedTime(startTimer) < timeoutLimit) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            browser.WaitForComplete();
            while (!browser.LabelByTextExists("Type of Business") && !browser.DivByTextExists("Account name") && CF.ElapsedTime(startTimer) < 25) CF.WaitUsingTicks(1);
            CF.WaitUsingTicks(3);
        }
        private void AddAccountsPage()
        {
            //check Individual
            infoBox.Update(browser.SafehWnd(), "Setting Individual  or Business", LogFileName);
            // The Individual client format is chosen through the JavaScript click option.
            if (browser.RadioButtonByIdClick("clientInfo.clientFormat-INDIVIDUAL", "NoRegEx", "UseJavaScript") == "NoPage") return;
            //check personal
            infoBox.Update(browser.SafehWnd(), "Setting Type of Business", LogFileName);
            // Checks the PERSONAL type of business.
            if (browser.CheckBoxByNameCheck("PERSONAL", "NoRegEx") == "NoPage") return;
            //check Prospect
            infoBox.Update(browser.SafehWnd(), "Setting Click Type", LogFileName);
            // The new account is marked as a prospect.
            if (browser.RadioButtonByIdClick("accountInfo.clientType-PROSPECT", "NoRegEx", "UseJavaScript") == "NoPage") return;
            //Agency
            if (String.IsNullOrWhiteSpace(agency))
            {
                SetCoordinates();
                browser.ElementByIdClick("structure.agency");
                CF.WaitUsingTicks(1);
                // Opens the agency field so the dropdown renders before its text is read.
                List<string> options = GetDropDownModuleOptions();
                try
                {
                    // Drops the first two entries, then keeps entries at odd positions. For
                    // example, [a,b,c,d,e,f] becomes [c,d,e,f] and then [d,f]. Because IndexOf
                    // returns the first match, [c,d,d] yields [d,d]. If fewer than two entries
                    // exist, the exception is logged and the list is left partly trimmed, for
                    // example empty.
                    options.Remove(options[0]);
                    options.Remove(options[0]);
                    options = options.Where(x => options.IndexOf(x) % 2 == 1).ToList();
                }
                catch (Exception e)
                {
                    Logging.writeLog(e.Message ?? "", LogFileName);
                    Logging.writeLog(e.StackTrace ?? "", LogFileName);
                }
                infoBox.Update(browser.SafehWnd(), "Select Agency", LogFileName, true);
                // The dialog is placed at the coordinates set by SetCoordinates above.
                CB = new FormFixComboBox(xCoordinate, yCoordinate);
                CB.txtMessage.Text = "Select Agency";
                CB.cboComboBox.DataSource = options;
                CB.lblEntry.Text = "Account Agency";
                CB.cboComboBox.SelectedItem = "";
                CB.TopMost = true;
                CB.ShowDialog();
                // The agency becomes whatever text the combo holds when the dialog closes. This
                // may be blank, and a blank value is still typed below.
                agency = CB.cboComboBox.Text;
                if (CB.chkbxAlwaysUse.Checked) 
                { 
                    List<CarrierDefault> ds = new List<CarrierDefault>();
                    // Carries the Id of an already loaded agency default, or 0 when none is
                    // loaded, so the saved record replaces an existing one where there is one.
                    ds.Add(new CarrierDefault() { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = IntegrationVendor_Id, DefaultName = "AppliedEpicAgency", DefaultValue = CB.cboComboBox.Text, Id = IntegrationVendorDefaults.FirstOrDefault(x => x.DefaultName == "AppliedEpicAgency")?.Id ?? 0 });
                    QRFrontDoorClient.SaveCarrierDefaults(ds);
                }

            }
            infoBox.Update(browser.SafehWnd(), "Setting Agency", LogFileName);
            // Types the agency and presses Enter, without blur or tab, so the site's lookup picks
            // the entry.
            if (browser.TextBoxByIdSetValue("structure.agency", agency, "NoRegEx", "NoBlur", "NoTab", "PressEnter") == "NoPage") return;
            //Branch
            if (String.IsNullOrWhiteSpace(branch))
            {
                SetCoordinates();
                // Moves focus out of the agency field before the branch field is opened.
                Keyboard.PressTab();

                browser.ElementByIdClick("structure.branch");
                CF.WaitUsingTicks(1);
                List<string> options = GetDropDownModuleOptions();
                try
                {
                    options.Remove(options[0]);
                    options.Remove(options[0]);
                    // Applies the same trimming as the agency list. For example, [a,b,c,d] becomes
                    // [d].
                    options = options.Where(x => options.IndexOf(x) % 2 == 1).ToList();
                }
                catch (Exception e)
                {
                    Logging.writeLog(e.Message ?? "", LogFileName);
                    Logging.writeLog(e.StackTrace ?? "", LogFileName);
                }
                infoBox.Update(browser.SafehWnd(), "Select Branch", LogFileName, true);
                CB = new FormFixComboBox(xCoordinate, yCoordinate);
                CB.txtMessage.Text = "Select Branch";
                CB.cboComboBox.DataSource = options;
                CB.lblEntry.Text = "Account Branch";
                CB.cboComboBox.SelectedItem = "";
                CB.TopMost = true;
                CB.ShowDialog();
                branch = CB.cboComboBox.Text;
                if (CB.chkbxAlwaysUse.Checked) 
                { 
                    List<CarrierDefault> ds = new List<CarrierDefault>();
                    // Saved under the branch default name with the same Id rule as the agency.
                    ds.Add(new CarrierDefault() { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = IntegrationVendor_Id, DefaultName = "AppliedEpicBranch", DefaultValue = CB.cboComboBox.Text, Id = IntegrationVendorDefaults.FirstOrDefault(x => x.DefaultName == "AppliedEpicBranch")?.Id ?? 0 });
                    QRFrontDoorClient.SaveCarrierDefaults(ds);
                }
            }
            infoBox.Update(browser.SafehWnd(), "Setting Branch", LogFileName);
            // Entered the same way as the agency, with Enter to confirm the lookup.
            if (browser.TextBoxByIdSetValue("structure.branch", branch, "NoRegEx", "NoBlur", "NoTab", "PressEnter") == "NoPage") return;

            //Import Prefix
            if (!String.IsNullOrWhiteSpace(clientPrefix))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Prefix", LogFileName);
                // The prefix is entered only when GetPrefix returned a supported value.
                if (browser.TextBoxByIdSetValue("primaryContact.prefix", clientPrefix, "NoRegEx", "NoBlur", "NoTab", "PressEnter") == "NoPage") return;
            }
            infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
            // First and last name are always typed. The middle name is typed only when present.
            if (browser.TextBoxByIdSetValue("primaryContact.firstName", client.NameFirst, "NoRegEx") == "NoPage") return;
            if (!String.IsNullOrWhiteSpace(client.NameMiddle))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName);
                if (browser.TextBoxByIdSetValue("primaryContact.middleName", client.NameMiddle, "NoRegEx") == "NoPage") return;
            }
            infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
            if (browser.TextBoxByIdSetValue("primaryContact.lastName", client.NameLast, "NoRegEx") == "NoPage") return;
            if (!String.IsNullOrWhiteSpace(clientSuffix))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName);
                if (browser.TextBoxByIdSetValue("primaryContact.suffix", clientSuffix, "NoRegEx", "NoBlur", "NoTab", "PressEnter") == "NoPage") return;
            }
            infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
            // The birth date goes into the masked date field even when the formatted value is
            // empty.
            if (browser.TextBoxByIdSetValue("primaryContact.primaryContact.dateOfBirth-mask", clientDateOfBirth, "NoRegEx") == "NoPage") return;

            // The co-applicant section is filled only when both the first and last name exist. A
            // first name alone is ignored.
            if (!String.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !String.IsNullOrWhiteSpace(client.CoApplicantNameLast))
            {
                //Import CoApp Prefix
                if (!String.IsNullOrWhiteSpace(coAppPrefix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Prefix", LogFileName);
                    if (browser.TextBoxByIdSetValue("additionalContact.prefix", coAppPrefix, "NoRegEx", "NoBlur", "NoTab", "PressEnter") == "NoPage") return;
                }
                infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant First Name", LogFileName);
                if (browser.TextBoxByIdSetValue("additionalContact.firstName", client.CoApplicantNameFirst, "NoRegEx") == "NoPage") return;
                if (!String.IsNullOrWhiteSpace(client.CoApplicantNameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Middle Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("additionalContact.middleName", client.CoApplicantNameMiddle, "NoRegEx") == "NoPage") return;
                }
                infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue("additionalContact.lastName", client.CoApplicantNameLast, "NoRegEx") == "NoPage") return;
                if (!String.IsNullOrWhiteSpace(coAppSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Suffix", LogFileName);
                    if (browser.TextBoxByIdSetValue("additionalContact.suffix", coAppSuffix, "NoRegEx", "NoBlur", "NoTab", "PressEnter") == "NoPage") return;
                }
                // Unlike the primary applicant's, the co-applicant birth date is skipped when
                // empty.
                if (!String.IsNullOrWhiteSpace(coAppDateOfBirth))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Date of Birth", LogFileName);
                    if (browser.TextBoxByIdSetValue("additionalContact.additionalContact.dateOfBirth-mask", coAppDateOfBirth, "NoRegEx") == "NoPage") return;
                }
            }
            infoBox.Update(browser.SafehWnd(), "Setting Client Address", LogFileName);
            if (browser.TextBoxByIdSetValue("clientAddress.address-streetLine", client.Address, "NoRegEx") == "NoPage") return;
            if (!String.IsNullOrWhiteSpace(client.Address2))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Client Address Line 2", LogFileName);
                if (browser.TextBoxByIdSetValue("clientAddress.address-address2", client.Address2, "NoRegEx") == "NoPage") return;
            }
            infoBox.Update(browser.SafehWnd(), "Setting Client City", LogFileName);
            if (browser.TextBoxByIdSetValue("clientAddress.address-city", client.City, "NoRegEx") == "NoPage") return;
            infoBox.Update(browser.SafehWnd(), "Setting Client State", LogFileName);
            if (browser.SelectListByIdSetBySelection("clientAddress.address-state", client.State, "NoRegEx") == "NoPage") return;
            infoBox.Update(browser.SafehWnd(), "Setting Client Zip Code", LogFileName);
            if (browser.TextBoxByIdSetValue("clientAddress.address-zipCode", client.Zip, "NoRegEx") == "NoPage") return;
            infoBox.Update(browser.SafehWnd(), "Setting Client County", LogFileName);
            if (browser.TextBoxByIdSetValue("clientAddress.address-county", client.County, "NoRegEx") == "NoPage") return;
            infoBox.Update(browser.SafehWnd(), "Setting Client Address Description", LogFileName);
            // The address description is fixed text and is confirmed with Enter.
            if (browser.TextBoxByIdSetValue("clientAddress.description", "Mailing Address", "NoRegEx", "NoBlur", "NoTab", "PressEnter") == "NoPage") return;
            // Counts the phone rows already used. Every number after the first needs a new row
            // from "+ Phone". For example, with home and cell only, home goes in row 0 and cell in
            // row 1 after one click. With only a work number, it goes in row 0 with no click.
            int phoneIndex = 0;
            //Home Phone
            if (!String.IsNullOrWhiteSpace(homePhone))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Home Phone Type", LogFileName);
                // Each row sets its type first and then the number, and both ids include the row
                // index.
                if (browser.TextBoxByIdSetValue("primaryPhone.[" + phoneIndex + "].types", "Residence", "NoRegEx", "NoBlur", "NoTab", "PressEnter") == "NoPage") return;
                infoBox.Update(browser.SafehWnd(), "Setting Home Phone Number", LogFileName);
                if (browser.TextBoxByIdSetValue("primaryPhone.primaryPhone.[" + phoneIndex + "].number__phone", homePhone, "NoRegEx") == "NoPage") return;
                phoneIndex++;
            }
            //Work Phone
            if (!String.IsNullOrWhiteSpace(workPhone))
            {
                if (phoneIndex > 0)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking +Phone", LogFileName);
                    if (browser.DivByTextClick("+ Phone", "NoRegEx") == "NoPage") return;
                }
                infoBox.Update(browser.SafehWnd(), "Setting Work Phone Type", LogFileName);
                if (browser.TextBoxByIdSetValue("primaryPhone.[" + phoneIndex + "].types", "Business", "NoRegEx", "NoBlur", "NoTab", "PressEnter") == "NoPage") return;
                infoBox.Update(browser.SafehWnd(), "Setting Work Phone Number", LogFileName);
                if (browser.TextBoxByIdSetValue("primaryPhone.primaryPhone.[" + phoneIndex + "].number__phone", workPhone, "NoRegEx") == "NoPage") return;
                phoneIndex++;
            }
            //Cell Phone
            if (!String.IsNullOrWhiteSpace(cellPhone))
            {
                if (phoneIndex > 0)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking +Phone", LogFileName);
                    if (browser.DivByTextClick("+ Phone", "NoRegEx") == "NoPage") return;
                }
                infoBox.Update(browser.SafehWnd(), "Setting Cell Phone Type", LogFileName);
                if (browser.TextBoxByIdSetValue("primaryPhone.[" + phoneIndex + "].types", "Mobile", "NoRegEx", "NoBlur", "NoTab", "PressEnter") == "NoPage") return;
                infoBox.Update(browser.SafehWnd(), "Setting Cell Phone Number", LogFileName);
                // The cell number is the last phone, so phoneIndex is not increased after it.
                if (browser.TextBoxByIdSetValue("primaryPhone.primaryPhone.[" + phoneIndex + "].number__phone", cellPhone, "NoRegEx") == "NoPage") return;
            }

            infoBox.Update(browser.SafehWnd(), "Setting Client Email", LogFileName);
            // Typed unconditionally, with whatever CF.GetValidEMail returned.
            if (browser.TextBoxByIdSetValue("primaryContactEmail.emailAddress", clientEmailAddress, "NoRegEx") == "NoPage") return;
            // The user checks the form and saves the account themselves.
            infoBox.Update(browser.SafehWnd(), "Add Account Page Complete, Verify Information then Click Save Account", LogFileName, true);


            DateTime startTimer = DateTime.Now;
            while (browser.LabelByTextExists("Type of Business")) CF.WaitUsingTicks(1);
            // When no policy is being added, the export ends here.
            if (!addPolicy) infoBox.Update(browser.SafehWnd(), "Export Complete", LogFileName);
            else infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            browser.WaitForComplete();
            while (!browser.DivByTextExists("Account name") && CF.ElapsedTime(startTimer) < 25) CF.WaitUsingTicks(1);
            CF.WaitUsingTicks(3);
        }
        private void AccountDetailPage()
        {
            infoBox.Update(browser.SafehWnd(), "Clicked Policies", LogFileName);
            // Opens the Policies tab of the account.
            if (browser.SpanByTextClick("Policies", "NoRegEx") == "NoPage") return;
            DateTime startTimer = DateTime.Now;
            while (browser.DivByTextExists("Account name") && CF.ElapsedTime(startTimer) < 20) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            browser.WaitForComplete();
            CF.WaitUsingTicks(2);
        }
        private void PoliciesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Clicked New", LogFileName);
            // Starts a new policy from the policy list.
            if (browser.DivByTitleClick("Add", "NoRegEx") == "NoPage") return;
            DateTime startTimer = DateTime.Now;
            while (browser.SpanByTextExists("Current/Renewed") && CF.ElapsedTime(startTimer) < 20) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            browser.WaitForComplete();
            CF.WaitUsingTicks(2);
        }
        private void PolicyDetailPage()
        {
            infoBox.Update(browser.SafehWnd(), "Setting Policy Type", LogFileName);
            // Types the code produced by GetPolicyType into the policy type combo.
            TextBoxSetByParentyDivDataAutomationId("cboPolicyType", policyType);
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "What is the Policy Number?", LogFileName, true);
            SetCoordinates();
            // Asks for the policy number. A blank answer becomes eight X characters so the field
            // is not left empty.
            TB = new FormTextBox(xCoordinate, yCoordinate, "SuperFocus");
            TB.txtMessage.Text = "What is the Policy Number?";
            TB.txtEntry.Text = "";
            TB.TopMost = true;
            TB.txtEntry.Focus(); //just to show we need this focus set
            TB.ShowDialog();
            string an = TB.txtEntry.Text;
            if (String.IsNullOrWhiteSpace(an)) an = "XXXXXXXX";
            infoBox.Update(browser.SafehWnd(), "Setting Policy Number", LogFileName);
            TextBoxSetByParentyDivDataAutomationId("strePolicyNumber", an);

            infoBox.Update(browser.SafehWnd(), "What is the Effective Date?", LogFileName, true);
            SetCoordinates();
            DB = new FormFixDate();
            DB.xCoordinate = xCoordinate;
            DB.yCoordinate = yCoordinate;
            DB.txtMessage.Text = "What is the Effective Date?";
            // The dialog opens with the effective date from VendorSpecificPreTranslator, and the
            // date picker control is hidden.
            DB.txtDate.Text = effectiveDate;
            DB.dateTimePicker1.Visible = false;
            DB.TopMost = true;
            DB.txtDate.Focus(); //just to show we need this focus set
            DB.ShowDialog();

            effectiveDate = DB.txtDate.Text;
            // Falls back to today's date in the current culture's short format.
            if (String.IsNullOrWhiteSpace(effectiveDate)) effectiveDate = DateTime.Now.ToShortDateString();
            infoBox.Update(browser.SafehWnd(), "Setting Policy Effective Date", LogFileName);
            // Tab is sent after the date, without Enter.
            TextBoxSetByParentyDivDataAutomationId("dteEffective", effectiveDate, false, true);

            infoBox.Update(browser.SafehWnd(), "What is the Premium?", LogFileName, true);
            SetCoordinates();
            TB = new FormTextBox(xCoordinate, yCoordinate, "ExtraFocus");
            TB.txtMessage.Text = "What is the Premium?";
            TB.txtEntry.Text = "";
            TB.TopMost = true;
            TB.txtEntry.Focus(); //just to show we need this focus set
            TB.ShowDialog();
            // A blank premium becomes "1".
            string ac = TB.txtEntry.Text;
            if (String.IsNullOrWhiteSpace(ac)) ac = "1";
            infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
            TextBoxSetByParentyDivDataAutomationId("curePolicyEstimatedPremium", ac);

            infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
            // The issuing location is typed from the state in ho.
            TextBoxSetByParentyDivDataAutomationId("cboIssuingLocation", ho.State);

            infoBox.Update(browser.SafehWnd(), "Is this a new or rewnewal policy?", LogFileName, true);
            SetCoordinates();
            CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
            CB.txtMessage.Text = "Is this a new or renewal policy?";
            CB.cboComboBox.DataSource = new List<string>() { "New", "Renewal" };
            CB.lblEntry.Text = "Select New or Renewal";
            CB.cboComboBox.SelectedItem = "";
            CB.TopMost = true;
            CB.ShowDialog();
            // Only "Renewal" maps to REN. Anything else, including no selection, maps to NEW.
            string rn = CB.cboComboBox.Text;
            if (rn == "Renewal") rn = "REN";
            else rn = "NEW";
            infoBox.Update(browser.SafehWnd(), "Setting New or Renewal", LogFileName);
            // Clears the field first with three backspaces, so up to three existing characters are
            // removed before the status code is typed.
            TextBoxSetByParentyDivDataAutomationId("cboStatus", rn, false, false, true);

            // The remaining required fields are left to the user.
            infoBox.Update(browser.SafehWnd(), "Complete Required Information, then click 'Detail' and set the 'Bill Plan' to complete the export.", LogFileName, true);

            DateTime startTimer = DateTime.Now;
            while (browser.LabelByTextExists("Turn off policy download") && CF.ElapsedTime(startTimer) < 120) CF.WaitUsingTicks(1);
        }

        /// <summary>
        /// Returns the text lines of the first open dropdown on the page. It returns an empty list
        /// when the browser is not Chrome, when no dropdown is found, or when reading fails.
        /// </summary>
        private List<string> GetDropDownModuleOptions()
        {
            if (browser is AutomateChrome)
            {
                AutomateChrome driver = browser as AutomateChrome;
                ReadOnlyCollection<IWebElement> dropDownCollection = driver._driver.FindElements(By.XPath("//div[@data-test='dropdown']"));
                if (dropDownCollection.Count() > 0)
                {
                    try
                    {
                        // CRLF breaks are turned into '*' before splitting, so an option that
                        // itself contains '*' is also split. For example, "A\r\nB*C" gives [A, B,
                        // C].
                        return (dropDownCollection[0].Text.Replace("\r\n", "*").Split('*').ToList());
                    }
                    catch (Exception e)
                    {
                        Logging.writeLog(e.Message ?? "", LogFileName);
                        Logging.writeLog(e.StackTrace ?? "", LogFileName);
                    }
                }
            }
            return new List<string>();
        }

        /// <summary>
        /// Finds the first element with the given data-automation-id, then types into the first
        /// input inside it. The order is backspaces, then the value, then Enter, then Tab. If the
        /// element or input is missing, or any error occurs, it silently does nothing, and it does
        /// nothing with a non-Chrome browser.
        /// </summary>
        private void TextBoxSetByParentyDivDataAutomationId(string dataAutomationId, string value, bool PressEnter = false, bool PressTab = false, bool clearFirst = false)
        {
            if (browser is AutomateChrome)
            {
                AutomateChrome driver = browser as AutomateChrome;
                try
                {
                    // The id is placed inside double quotes in the XPath.
                    ReadOnlyCollection<IWebElement> collection = driver._driver.FindElements(By.XPath("//*[@data-automation-id=\"" + dataAutomationId + "\"]"));
                    if (collection.Count > 0)
                    {
                        ReadOnlyCollection<IWebElement> collection2 = collection[0].FindElements(By.TagName("input"));
                        if (collection2.Count > 0)
                        {
                            if (clearFirst)
                            {
                                collection2[0].SendKeys(OpenQA.Selenium.Keys.Backspace);
                                collection2[0].SendKeys(OpenQA.Selenium.Keys.Backspace);
                                collection2[0].SendKeys(OpenQA.Selenium.Keys.Backspace);
                            }
                            collection2[0].SendKeys(value);
                            if (PressEnter) collection2[0].SendKeys(OpenQA.Selenium.Keys.Enter);
                            if (PressTab) collection2[0].SendKeys(OpenQA.Selenium.Keys.Tab);
                        }
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Follows the same lookup as the text helper, but clicks the first input instead of
        /// typing.
        /// </summary>
        private void TextBoxClickByParentyDivDataAutomationId(string dataAutomationId)
        {
            if (browser is AutomateChrome)
            {
                AutomateChrome driver = browser as AutomateChrome;
                try
                {
                    ReadOnlyCollection<IWebElement> collection = driver._driver.FindElements(By.XPath("//*[@data-automation-id=\"" + dataAutomationId + "\"]"));
                    if (collection.Count > 0)
                    {
                        ReadOnlyCollection<IWebElement> collection2 = collection[0].FindElements(By.TagName("input"));
                        if (collection2.Count > 0)
                        {
                            collection2[0].Click();
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Same lookup again, but clicks the first button inside the element. The accounts search
        /// uses it for Locate.
        /// </summary>
        private void ButtontClickByParentyDivDataAutomationId(string dataAutomationId)
        {
            if (browser is AutomateChrome)
            {
                AutomateChrome driver = browser as AutomateChrome;
                try
                {
                    ReadOnlyCollection<IWebElement> collection = driver._driver.FindElements(By.XPath("//*[@data-automation-id=\"" + dataAutomationId + "\"]"));
                    if (collection.Count > 0)
                    {
                        ReadOnlyCollection<IWebElement> collection2 = collection[0].FindElements(By.TagName("button"));
                        if (collection2.Count > 0)
                        {
                            collection2[0].Click();
                        }
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Runs before the pages are driven and fills every translated field read by
        /// AddAccountsPage and PolicyDetailPage. It always returns true.
        /// </summary>
        protected override bool VendorSpecificPreTranslator()
        {
            clientPrefix = GetPrefix(client.NamePrefix);
            clientSuffix = GetSuffix(client.NameSuffix);
            clientDateOfBirth = CF.FormatDate(client.DateOfBirth);
            coAppPrefix = GetPrefix(client.CoApplicantNamePrefix);
            coAppSuffix = GetSuffix(client.CoApplicantNameSuffix);
            coAppDateOfBirth = CF.FormatDate(client.CoApplicantDateOfBirth);
            homePhone = CF.FormatPhoneNumber(client.PhoneNumber);
            workPhone = CF.FormatPhoneNumber(client.PhoneNumberAlt);
            cellPhone = CF.FormatPhoneNumber(client.PhoneCell);
            clientEmailAddress = CF.GetValidEMail(client.EmailAddress);
            // Maps the form type label to a short code and reads the effective date from ho.
            policyType = GetPolicyType(ho.FormType);
            effectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            return true;
        }
        /// <summary>
        /// Matches the full label text exactly. Any unknown, differently worded or null form type
        /// falls to HO3.
        /// </summary>
        private string GetPolicyType(string formType)
        {
            switch (formType)
            {
                case "HO-3: Home Owners Policy":
                    return "HO3";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    return "HO4";
                case "HO-5: Comprehensive Home Owners Policy":
                    return "HO5";
                case "HO-6: Condo Owners Policy":
                    return "HO6";
                case "HO-8: Actual Cash Value":
                    return "HO8";
                case "DP-1: Dwelling Fire (Basic)":
                    return "DP1";
                case "DP-3 Dwelling Fire/Renters":
                    return "DP3";
                case "MHO: Mobile Home Owners Policy":
                    // Both mobile home labels map to codes that end in 3.
                    return "MHO3";
                case "MDP: Mobile Home Dwelling Fire/Renters":
                    return "MDP3";
                default:
                    return "HO3";
            }
        }
        /// <summary>
        /// Only III, IV, Sr. and Jr. pass through. I, II, professional titles, null and any other
        /// value return an empty string, which makes AddAccountsPage skip the suffix field.
        /// </summary>
        private string GetSuffix(string suffix)
        {
            switch (suffix)
            {
                case "I":
                case "II":
                    return "";
                case "III":
                    return "III";
                case "IV":
                    return "IV";
                case "Sr.":
                    return "Sr.";
                case "Jr.":
                    return "Jr.";
                case "Esq.":
                case "D.D.S":
                case "D.D.S.":
                case "M.D.":
                case "Ph.D.":
                default:
                    return "";
            }
        }
        /// <summary>
        /// Only Mr., Mrs., Ms., Miss and Dr. pass through. Every other value, including null,
        /// returns an empty string, so no prefix is typed.
        /// </summary>
        private string GetPrefix(string prefix)
        {
            switch (prefix)
            {
                case "Mr.":
                    return "Mr.";
                case "Mrs.":
                    return "Mrs.";
                case "Ms.":
                    return "Ms.";
                case "Miss":
                    return "Miss";
                case "Dr.":
                    return "Dr.";
                case "Prof.":
                case "Hon.":
                case "Rev.":
                case "Father":
                default:
                    return "";
            }
        }
    }



}
