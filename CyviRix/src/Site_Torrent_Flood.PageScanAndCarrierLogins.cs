/*
 * Works out which page of a flood-quote session the attached browser is showing and returns the
 * handler for it, and logs in to each supported carrier's agent site. ScanForPage first finds a
 * browser window by URL fragment. On the first run it offers to reuse an open window or close it.
 * For carriers in the no-login list it falls back to their own host, and it returns CreateSite
 * once when no window exists. Once a page is attached, it checks in order: the URL-based carrier
 * login handlers (only until CarrierLoginVisited is set), then carrier home pages gated by their
 * visited flags, then the generic quote pages. Each login handler sets CarrierLoginVisited so the
 * credential fill runs only once, then blocks while the login field is still on screen. During
 * that wait it polls for error text and alerts the user once, until the field disappears or
 * QRGlobals.NextSite or QRGlobals.CancelQuoting is set.
 */
namespace CyviRix
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Concurrent;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Net.Http;
    using System.Timers;
    using System.Web.Services;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using WC = System.Web.HttpUtility;
    using System.Runtime.InteropServices;
    using OpenQA.Selenium;
    using OpenQA.Selenium.Chrome;
    using OpenQA.Selenium.Support.UI;
    using ExpectedConditions = SeleniumExtras.WaitHelpers.ExpectedConditions;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Newtonsoft.Json.Serialization;
    using CyviRix.Automation;
    using System.Reflection.Emit;
    using CyviRix.EllaNia;
    using System.Security.Cryptography;
    using TCs = System.Threading.Tasks.TaskCreationOptions;

    internal partial class Site_Torrent_Flood : WebSiteFloodCarrier
    {
        /// <summary>
        /// Returns the handler for the current page, or null when none matches; pageFound tells the
        /// caller whether a window was attached (or CreateSite was chosen) even when null is
        /// returned.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            // Cleared first so every early null return reports that no page was found unless a
            // later branch sets it.
            this.pageFound = false;

            // A cancelled quote marks the site invalid and stops the scan before any browser work
            // is done.
            if (QRGlobals.CancelQuoting)
            {
                this.valid = false;
                return null;
            }

            // The "flood.com" retry is a looser fragment, so it can attach to any host containing
            // it when the exact host is not open.
            this.browser.AttachToPageByURL("torrentflood.com", 1, true);
            if (!this.browser.Exists) this.browser.AttachToPageByURL("flood.com", 1, true);
            // The reuse prompt appears only on the first scan; answering Yes keeps the attached
            // window, and No closes it so the checks below see no browser and start a fresh
            // session.
            if (this.browser.Exists && this.firstRun)
            {
                infoBox.Update(this.browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                if (MessageBox.Show(new Form { TopMost = true }, "BelmeRo has detected that you already have " + carrier + " open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", carrier + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Closing " + carrier, LogFileName, false);
                    this.browser.Close();
                    // The short wait gives the window time to close before browser.Exists is
                    // checked again.
                    CF.WaitUsingTicks(2);
                }
            }

            if (!this.browser.Exists)
            {
                // Carriers in carriersNoLoginList have their own hosts, so the window is looked
                // for under the carrier-specific URL instead.
                if (carriersNoLoginList.Contains(carrier))
                {
                    var url = this.browser.GETURL();

                    CarriersNoLoginListAttachToPage(url);
                }

            }

            if (!this.browser.Exists)
            {
                // With no window on the first run, CreateSite is returned once and firstRun is
                // cleared; later scans with no window return null with pageFound false, so the
                // caller keeps scanning.
                if (this.firstRun)
                {
                    this.firstRun = false;
                    this.pageFound = true;
                    return this.CreateSite;
                }
                this.pageFound = false;
                return null;
            }

            // Maximizing happens once per session; any exception from resizing or focusing is
            // ignored so it cannot stop page detection.
            if (!this.siteMaxed)
            {
                this.siteMaxed = true;
                try
                {
                    this.browser.Maximize();
                    this.browser.BringToFront();
                }
                catch
                {
                }
            }

            this.pageFound = true;
            this.firstRun = false;

            // URL-based login detection runs only until a login handler sets CarrierLoginVisited,
            // so a login page reloaded after a failed attempt falls through to the generic checks
            // below.
            if (!CarrierLoginVisited)
            {
                var url = this.browser.GETURL();
                if (!string.IsNullOrEmpty(url))
                {
                    // Some hosts also require the login field itself, so pages on the same host
                    // after sign-in are not taken for the login page.
                    if (url.Contains("aoins.com") && this.browser.TextBoxByNameExists("username")) return this.AutoOwnersLogin;
                    if (url.Contains("bankersinsurance.com/login")) return this.BankersLogin;
                    if (url.Contains("centauri-ins.com/Main/PISignIn")) return this.CentauriLogin;
                    if (url.Contains("natgenagency.com")) return this.NationalGeneralLogin;
                    if (url.Contains("bintechpartners")) return this.OlympusFloodLogin;
                    if (url.Contains("hartford")) return this.TheHartfordLogin;
                    // For example, a selectiveflood.com/Membership/SignIn address contains
                    // "flood.com/Membership/SignIn" and picks the Selective handler, but only
                    // while the UserName box is present.
                    if (url.Contains("flood.com/Membership/SignIn") && this.browser.TextBoxByIdExists("UserName")) return this.SelectiveFloodLogin;
                    if (url.Contains("uihna.com") && this.browser.TextBoxByIdExists("ctl00_ctl00_cphContent_cphBody_txtUsername")) return this.UniversalNALogin;
                }
            }

            // A UserName box on any page is checked before the carrier home pages, so LoginPage
            // wins whenever that field exists.
            if (this.browser.TextBoxByIdExists("UserName", "NoRegEx")) return this.LoginPage;
            else if (this.carrier.Contains("Auto Owners") && !this.AutoOwnersHomeVisited)
            {
                // Auto Owners home is chosen from the carrier name and its visited flag alone,
                // with no check for a page element.
                return this.AutoOwnersHome;
            }

            // Each carrier home page below is recognised by a marker element and is chosen only
            // until its own visited flag is set.
            if (this.carrier.Contains("Bankers") && !this.BankerHomeVisited)
            {
                if (this.browser.TableCellByIdExists("menuLeft") || this.browser.TableCellByIdExists("leftmenu")) return this.BankersHome;
            }
            if (this.carrier.Contains("Centauri") && !this.CentauriHomeVisited)
            {
                if (this.browser.LinkByTextExists("Flood", "Highlight", "NoRegEx")) return this.CentauriHome;
            }
            if (this.carrier.Contains("National General") && !this.NationalGeneralHomeVisited)
            {
                // The National General checks run in order: the new-quote state list, then the MFA
                // card, then the agency location panel.
                if (browser.SelectListByIdExists("ctl00_MainContent_wgtMainMenuNewQuote_ddlState")) return this.NationalGeneralHome;
                else if (this.browser.DivByClassExists("card-subtitle") && this.browser.DivByClassGetText("card-subtitle") == "To sign in to your account, choose a Multi Factor Contact Method from the following:") return this.NationalGeneralMultiFactorAuthenticationPage;
                else if (this.browser.DivByIdExists("pnlAgencyLocations")) return this.NationalGeneralAgencyLocationPage;
            }
            if (this.carrier.Contains("Olympus Flood") && !this.OlympusFloodHomeVisited)
            {
                if (this.browser.DivByIdExists("content")) return this.OlympusFloodHome;
            }
            if (this.carrier.Contains("Universal NA") && !this.UniversalNAHomeVisited)
            {
                if (this.browser.TableCellByTextExists("Agency News")) return this.UniversalNAHome;
            }

            // Generic quote pages are tested in this order, and the first match wins;
            // PremiumWaitSpanExists keeps QuoteDetails and Premium from being picked while the
            // premium is still being worked out.
            if ((this.browser.LinkByIdExists("Agency_largeTab") || this.browser.LinkByTextExists("New Application")) && !this.HomeVisited) return this.Home;
            else if (this.browser.SelectListByIdExists("EffectiveDateLogic_PolicyEffectiveDateType") && !this.PremiumWaitSpanExists()) return this.QuoteDetails;
            else if (this.browser.DivByClassExists("quoteResult", "NoRegEx") && !this.PremiumWaitSpanExists()) return this.Premium;
            else if (this.browser.SelectListByIdExists("CoverageType")) return this.Coverages;
            else if (this.browser.ElementByIdExists("PrivateFloodSection")) return this.PrivateFlood;

            // Null with pageFound true means a window is attached but shows no page this class
            // knows.
            return null;
        }

        /// <summary>
        /// Attaches to the first host whose carrier-name test matches. An Olympus Flood agency
        /// whose QRId is not in the BinTech list matches none of the later names, so it falls to
        /// the torrentflood.com default.
        /// </summary>
        private void CarriersNoLoginListAttachToPage(string url)
        {
            if (this.carrier.Contains("Auto Owners"))
            {
                this.browser.AttachToPageByURL("aoins.com", 1, true);
            }
            else if (this.carrier.Contains("Bankers"))
            {
                browser.AttachToPageByURL("bankersinsurance.com", 1, true);
            }
            else if (this.carrier.Contains("Centauri"))
            {
                browser.AttachToPageByURL("centauri-ins.com", 1, true);
            }
            else if (this.carrier.Contains("National General"))
            {
                browser.AttachToPageByURL("natgenagency.com", 1, true);
            }
            else if (carrier.Contains("Olympus Flood") && GetOlympusFloodBinTechPartnersList().Contains(QRGlobals.agency.QRId))
            {
                browser.AttachToPageByURL("bintechpartners.com", 1, true);
            }
            else if (carrier.Contains("Selective Flood"))
            {
                browser.AttachToPageByURL("selectiveflood.com", 1, true);
            }
            else if (carrier.Contains("Universal NA"))
            {
                browser.AttachToPageByURL("uihna.com", 1, true);
            }
            else if (this.carrier.Contains("Hartford"))
            {
                browser.AttachToPageByURL("hartfordfloodonline.com", 1, true);
            }
            else
            {
                browser.AttachToPageByURL("torrentflood.com", 1, true);
            }
        }

        /// <summary>
        /// Handles two kinds of Auto Owners login: a Windows Security dialog, filled through
        /// DialogAutomation, or the web form. It waits 3 ticks first so whichever one appears has
        /// time to show.
        /// </summary>
        private string AutoOwnersLogin()
        {

            CF.WaitUsingTicks(3);
            // Set before filling so ScanForPage stops sending this page back to the URL-based
            // login handlers.
            this.CarrierLoginVisited = true;

            if (this.browser.DialogBoxExist("Windows Security"))
            {
                string url = "Blank Page";

                url = "https://www.app.example/emptyPage.htm";
                infoBox.Update(this.browser.SafehWnd(), "Filling Logins", LogFileName, false);

                // Passes the window handle and stored credentials to the dialog filler, then waits
                // 5 ticks for the dialog to close.
                DialogAutomation.FillDialog(url, browser.SafehWnd(), this.CLI.Username, this.CLI.Password);
                CF.WaitUsingTicks(5);

                var isMessageBoxDisplayed = false;
                // Blocks for as long as the security dialog remains, posting the "enter
                // credentials" notice only on the first pass, so control returns only after the
                // user or the fill dismisses it.
                while (this.browser.DialogBoxExist("Windows Security"))
                {
                    if (!isMessageBoxDisplayed)
                    {
                        isMessageBoxDisplayed = true;
                        // inform user that login credentials need to be entered
                        infoBox.Update(this.browser.SafehWnd(), "Login credentials not entered or not valid.  Enter Login Credentials or close site to continue with next quote.", LogFileName, true);
                    }
                }
            }
            else if (this.browser.TextBoxByNameExists("username"))
            {
                this.AutoOwnersFillLogin();
            }

            // Every handler in this file returns an empty string once it is done.
            return "";
        }

        /// <summary>
        /// Auto Owners splits login over two steps: username and Continue, then a one-tick wait for
        /// the password field, then password and Sign In. Any step that returns "NoPage" ends the
        /// fill and skips the rest.
        /// </summary>
        private void AutoOwnersFillLogin()
        {
            this.infoBox.Update(this.browser.SafehWnd(), "Setting Agent ID / Username", LogFileName, false);
            if (this.browser.TextBoxByNameSetValue("username", this.CLI.Username, "Highlight") == "NoPage") return;

            this.infoBox.Update(this.browser.SafehWnd(), "Clicked Continue", LogFileName, false);
            if (this.browser.ButtonByValueClick("Continue", "Highlight", "NoWait") == "NoPage") return;
            CF.WaitUsingTicks(1);

            this.infoBox.Update(this.browser.SafehWnd(), "Setting Password", LogFileName, false);
            if (this.browser.TextBoxByNameSetValue("password", this.CLI.Password, "Highlight", "Password") == "NoPage") return;

            this.infoBox.Update(this.browser.SafehWnd(), "Clicked Sign In Button", LogFileName, false);
            if (this.browser.ButtonByValueClick("Sign In", "Highlight", "NoWait") == "NoPage") return;
        }

        /// <summary>
        /// Fills the Bankers form once, then waits while the Password box stays on the page,
        /// showing the invalid-login notice once if the error text appears.
        /// </summary>
        private string BankersLogin()
        {
            infoBox.Update(this.browser.SafehWnd(), "Bankers Login Page", LogFileName, false);

            if (!this.CarrierLoginVisited)
            {
                this.CarrierLoginVisited = true;
                this.BankersFillLogin();
            }

            // isDisplayed is a shared field; resetting it here lets this login alert once, and
            // CheckForOlympusLoginErrors reads the same field.
            this.isDisplayed = false;

            // Checks every tick; the loop ends when the login form goes away after sign-in, or
            // when the user skips to the next site or cancels.
            while (this.browser.TextBoxByIdExists("Password") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                if (!isDisplayed)
                {
                    // Errors from the page query are swallowed so a failed lookup during
                    // navigation does not end the wait early.
                    try
                    {
                        if (this.browser.DivByTextExists("Incorrect Agency or Password"))
                        {
                            this.isDisplayed = true;
                            this.infoBox.Update(this.browser.SafehWnd(), "INVALID LOGIN.  Update Login Credentials or close site to continue with next quote.", LogFileName, true);
                            MessageBox.Show("Your login credentials for Bankers are not valid." + "\r\n" + "Please login or close the site to continue with the next quote.", "Invalid Login Credentials", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    catch
                    {
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Does nothing and returns at once, so the private flood section gets no automated
        /// handling.
        /// </summary>
        private string PrivateFlood()
        {
            return "";
        }

        /// <summary>
        /// Fills AgentID and Password, then clicks Login; a "NoPage" result from any step ends the
        /// fill.
        /// </summary>
        private void BankersFillLogin()
        {
            this.infoBox.Update(this.browser.SafehWnd(), "Setting Agent ID / Username", LogFileName, false);
            if (this.browser.TextBoxByIdSetValue("AgentID", this.CLI.Username, "Highlight") == "NoPage") return;

            this.infoBox.Update(this.browser.SafehWnd(), "Setting Password", LogFileName, false);
            if (this.browser.TextBoxByIdSetValue("Password", this.CLI.Password, "Highlight", "Password") == "NoPage") return;

            this.infoBox.Update(this.browser.SafehWnd(), "Clicked Login Button", LogFileName, false);
            if (this.browser.ButtonByValueClick("Login", "Highlight", "NoWait") == "NoPage") return;
        }

        /// <summary>
        /// Same pattern as the Bankers login, but Centauri reports errors in one of three hidden
        /// fields, which are read in order until one has text.
        /// </summary>
        private string CentauriLogin()
        {
            this.infoBox.Update(this.browser.SafehWnd(), "Centauri Login Page", LogFileName, false);

            if (!this.CarrierLoginVisited)
            {
                this.CarrierLoginVisited = true;
                this.CentauriFillLogin();
            }

            this.isDisplayed = false;

            while (this.browser.TextBoxByIdExists("txtPassword") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (!isDisplayed)
                {
                    // Any one of the three error fields being present is enough to read the
                    // messages.
                    if (this.browser.DivByIdExists("hdnUserIdErrorMsg", "UseRegEx") || this.browser.DivByIdExists("hdnPasswordErrorMsg", LogFileName, "UseRegEx") || this.browser.DivByIdExists("hdnAgencyCdErrorMsg", "UseRegEx"))
                    {
                        // If the user-id message is empty, the password message is used, then the
                        // agency-code message.
                        var t = this.browser.DivByIdGetText("hdnUserIdErrorMsg");
                        if (string.IsNullOrEmpty(t)) t = this.browser.DivByIdGetText("hdnPasswordErrorMsg");
                        if (string.IsNullOrEmpty(t)) t = this.browser.DivByIdGetText("hdnAgencyCdErrorMsg");

                        // Only these three phrases count as a failed login; any other text is
                        // ignored and the wait continues.
                        if (t != null && (t.Contains("Invalid UserId-AgencyCd combination") || t.Contains("Invalid Login") || t.Contains("User has been Disabled")))
                        {
                            this.isDisplayed = true;
                            this.infoBox.Update(this.browser.SafehWnd(), "INVALID LOGIN.  Update Login Credentials or close site to continue with next quote.", LogFileName, true);
                            MessageBox.Show("Your login credentials for Centauri are not valid." + "\r\n" + "Please login or close the site to continue with the next quote.", "Invalid Login Credentials", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }

            return "";
        }

        private void CentauriFillLogin()
        {
            // Centauri needs the agency code before the user name and password; each step stops
            // the fill on "NoPage".
            this.infoBox.Update(this.browser.SafehWnd(), "Setting Agency Code", LogFileName, false);
            if (this.browser.TextBoxByIdSetValue("txtAgencyCd", this.CLI.AgencyId, "Highlight") == "NoPage") return;

            this.infoBox.Update(this.browser.SafehWnd(), "Setting User Name", LogFileName, false);
            if (this.browser.TextBoxByIdSetValue("txtUserId", this.CLI.Username, "Highlight") == "NoPage") return;

            this.infoBox.Update(this.browser.SafehWnd(), "Setting Password", LogFileName, false);
            if (this.browser.TextBoxByIdSetValue("txtPassword", this.CLI.Password, "Highlight", "Password") == "NoPage") return;

            this.infoBox.Update(this.browser.SafehWnd(), "Clicked Sign In Button", LogFileName, false);
            if (this.browser.ButtonByIdClick("btnSignIn", "Highlight") == "NoPage") return;
        }

        /// <summary>
        /// Uses a local isDisplayed, so the alert state starts fresh on each call and the shared
        /// field is left alone; the page is polled every 0.1 tick while txtUserID remains.
        /// </summary>
        private string NationalGeneralLogin()
        {
            this.infoBox.Update(this.browser.SafehWnd(), "National General Login Page", LogFileName, false);

            if (!this.CarrierLoginVisited)
            {
                this.CarrierLoginVisited = true;
                this.NationalGeneralFillLogin();
            }

            var isDisplayed = false;

            infoBox.Update(this.browser.SafehWnd(), "Page Completed.", LogFileName, false);
            while (this.browser.TextBoxByIdExists("txtUserID") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(0.1);

                // The login error may be in a label span or an error panel div; the div is read
                // only when the span has no visible text.
                var t = this.browser.SpanByIdGetText("lblLoginError");
                if (string.IsNullOrWhiteSpace(t))
                    t = this.browser.DivByIdGetText("pnlErrorsAllstate");

                if (!string.IsNullOrEmpty(t) && (t.Contains("Invalid") || t.Contains("incorrect login credentials")))
                {
                    if (!isDisplayed)
                    {
                        isDisplayed = true;
                        this.infoBox.Update(this.browser.SafehWnd(), "INVALID LOGIN.  Update Login Credentials or close site to continue with next quote.", LogFileName, true);
                        MessageBox.Show("Your login credentials for National General are not valid." + "\r\n" + "Please login or close the site to continue with the next quote.", "Invalid Login Credentials", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }

            infoBox.Update(this.browser.SafehWnd(), "Page Loading...", LogFileName, false);

            return "";
        }

        /// <summary>
        /// National General asks for the user name first and shows the password field after the
        /// first click. The password box is looked up under three possible ids in order, and the
        /// first one present is filled.
        /// </summary>
        private void NationalGeneralFillLogin()
        {
            this.infoBox.Update(this.browser.SafehWnd(), "Setting User Name", LogFileName, false);
            if (this.browser.TextBoxByIdSetValue("txtUserID", this.CLI.Username, "Highlight", "NoRegEx") == "NoPage") return;
            CF.WaitUsingTicks(1);
            this.infoBox.Update(this.browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
            if (this.browser.LinkByIdClick("btnLogin", "Highlight", "NoRegEx") == "NoPage") return;
            CF.WaitUsingTicks(1);
            this.infoBox.Update(this.browser.SafehWnd(), "Setting Password", LogFileName, false);
            var tp = "";
            if (this.browser.TextBoxByIdExists("txtPassword")) tp = "txtPassword";
            else if (this.browser.TextBoxByIdExists("Password")) tp = "Password";
            else if (this.browser.TextBoxByIdExists("okta-signin-password")) tp = "okta-signin-password";
            if (this.browser.TextBoxByIdSetValue(tp, this.CLI.Password, "Password", "Highlight", "NoRegEx") == "NoPage") return;
            this.infoBox.Update(this.browser.SafehWnd(), "Clicked Log In Button Again", LogFileName, false);
            // The second submit prefers a "Sign In" button, then an upper-case "SIGN IN" matched
            // by regex, and only then the original btnLogin link.
            var tb = "";
            if (this.browser.ButtonByValueExists("Sign In")) tb = "Sign In";
            else if (this.browser.ButtonByValueExists("SIGN IN", "UseRegEx")) tb = "SIGN IN";
            if (tb != "")
            {
                if (this.browser.ButtonByValueClick(tb, "Highlight", "UseRegEx") == "NoPage") return;
            }
            else if (browser.LinkByIdExists("btnLogin"))
            {
                if (this.browser.LinkByIdClick("btnLogin", "Highlight", "NoRegEx") == "NoPage") return;
            }
            // The one-tick wait gives the page time to begin moving past the login before control
            // returns.
            CF.WaitUsingTicks(1);
        }

        /// <summary>
        /// Runs its body only once per session. It asks the user whether to get the MFA code by
        /// email or text, can save that choice as a carrier default, clicks the matching option in
        /// Chrome, then waits for the user to enter the code.
        /// </summary>
        private string NationalGeneralMultiFactorAuthenticationPage()
        {
            this.infoBox.Update(this.browser.SafehWnd(), "National General Multi Factor Authentication Page", LogFileName, false);

            if (!NationalGeneralMultiFactorAuthenticationPageVisited)
            {
                this.NationalGeneralMultiFactorAuthenticationPageVisited = true;

                var savedValue = string.Empty;

                if (string.IsNullOrEmpty(savedValue))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Multi Factor Authentication has been detected select email or text to receive your code.", LogFileName, true);
                    // SetCoordinates supplies the position for the choice dialog, which is built
                    // and shown modally on top.
                    SetCoordinates();
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, true);

                    CB.txtMessage.Text = "Send code via Email or Text?";
                    // The leading empty item lets the dialog start with no choice selected.
                    CB.cboComboBox.DataSource = new List<String> { "", "Email", "Text Message" };
                    CB.lblEntry.Text = "Email or Text Message to receive your code?";
                    CB.chkbxAlwaysUse.Text = "Set as Default";
                    CB.cboComboBox.SelectedItem = "";
                    CB.TopMost = true;
                    CB.ShowDialog();

                    savedValue = CB.cboComboBox.Text;

                    // A default is saved only when the box is ticked and a method was chosen. It
                    // reuses the Id of any existing "NationalGeneralMFADeliveryMethod" default, or
                    // 0 when none exists.
                    if (CB.chkbxAlwaysUse.Checked && !string.IsNullOrEmpty(savedValue)) // CB.chkbxAlwaysUse.Checked; aka Always use this answer
                    {
                        var carrierDefaults = new List<CarrierDefault>();
                        carrierDefaults.Add(
                            new CarrierDefault()
                            {
                                AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                Carrier_Id = this.Carrier_Id,
                                DefaultName = "NationalGeneralMFADeliveryMethod",
                                DefaultValue = savedValue,
                                Id = this.CarrierDefaults.FirstOrDefault(x => x.DefaultName == "NationalGeneralMFADeliveryMethod")?.Id ?? 0
                            });

                        QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
                    }
                }

                // Clicking the delivery option needs the Selenium driver, so this step runs only
                // when the browser is the Chrome automation type.
                if (this.browser is AutomateChrome)
                {
                    var chromeBrowser = this.browser as AutomateChrome;

                    // With no choice made, the code is sent by email.
                    if (string.IsNullOrEmpty(savedValue)) savedValue = "Email";

                    this.infoBox.Update(browser.SafehWnd(), "Selected to receive code using " + savedValue, LogFileName, false);
                    try
                    {
                        IWebElement emailOrText = null;
                        // FindElement throws when nothing matches the XPath; the catch below then
                        // skips both the click and the wait for Verify.
                        if (savedValue == "Text Message") emailOrText = chromeBrowser._driver.FindElement(By.XPath("//span[contains(text(), 'Get a text message')]"));
                        else if (savedValue == "Email") emailOrText = chromeBrowser._driver.FindElement(By.XPath("//span[contains(text(), 'Send code to')]"));
                        if (emailOrText != null)
                        {
                            // The option text sits in a span, so its parent one level up is the
                            // element that is highlighted and clicked.
                            var parent = chromeBrowser.Parent(emailOrText, 1, "*");
                            chromeBrowser.HighlightElement(parent);
                            parent.Click();
                            this.infoBox.Update(this.browser.SafehWnd(), "Enter Authentication Code and click Verify to continue.", LogFileName, true);
                        }

                        while (this.browser.ButtonByValueExists("Verify")) CF.WaitUsingTicks(1);
                    }
                    catch
                    {
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

            return "";
        }

        /// <summary>
        /// Fills the Olympus Flood form once. The loop then runs only while AgentID is present and
        /// the error box still has text, and it exits as soon as the error text is empty.
        /// </summary>
        private string OlympusFloodLogin()
        {
            this.infoBox.Update(this.browser.SafehWnd(), "Olympus Flood Login Page", LogFileName, false);

            if (!this.CarrierLoginVisited)
            {
                this.CarrierLoginVisited = true;
                this.OlympusFloodFillLogin();
            }

            infoBox.Update(this.browser.SafehWnd(), "Page Completed.", LogFileName, false);
            while (this.browser.TextBoxByIdExists("AgentID") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                if (!CheckForOlympusLoginErrors())
                {
                    break;
                }
            }

            infoBox.Update(this.browser.SafehWnd(), "Page Loading...", LogFileName, false);

            return "";
        }

        /// <summary>
        /// Sets isOlympusBinTech, fills AgentID and Password, then clicks the submit input, found
        /// by an XPath built for an input of type submit.
        /// </summary>
        private void OlympusFloodFillLogin()
        {
            // flag the bin technologies login so the login error check can be customized
            isOlympusBinTech = true;

            this.infoBox.Update(this.browser.SafehWnd(), "Setting AgentID", LogFileName, false);
            if (this.browser.TextBoxByIdSetValue("AgentID", this.CLI.Username, "Highlight", "NoRegEx") == "NoPage") return;

            this.infoBox.Update(this.browser.SafehWnd(), "Setting Password", LogFileName, false);
            if (this.browser.TextBoxByIdSetValue("Password", this.CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage") return;

            this.infoBox.Update(this.browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
            var ab = this.browser as AutomateChrome;
            if (ab != null)
            {
                string xPath = XPathBuilder.Create("submit", LogFileName, "input", "type", 0, false, false);

                IWebElement idx = null;

                try
                {
                    // Waits up to three seconds for the submit input to become visible; a timeout
                    // is swallowed, leaving idx null so no click happens.
                    WebDriverWait wait = new WebDriverWait(ab._driver, TimeSpan.FromSeconds(3));
                    idx = wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(xPath)));
                }
                catch
                {

                }
                if (idx != null)
                {
                    ab.HighlightElement(idx);
                    idx.Click();
                }
            }

            // Keeps checking while a login error is shown, and returns as soon as the error box is
            // empty.
            while (this.browser.TextBoxByIdExists("AgentID") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                if (!CheckForOlympusLoginErrors()) return;

            }
        }

        /// <summary>
        /// Returns true while the diverror box has text and false otherwise. The user is alerted
        /// only on the first error, using the shared isDisplayed field, which is not reset on the
        /// Olympus path.
        /// </summary>
        private bool CheckForOlympusLoginErrors()
        {
            var t = this.browser.DivByIdGetText("diverror");
            if (!string.IsNullOrEmpty(t))
            {
                if (!this.isDisplayed)
                {
                    this.isDisplayed = true;
                    this.infoBox.Update(this.browser.SafehWnd(), "INVALID LOGIN.  Update Login Credentials or close site to continue with next quote.", LogFileName, true);
                    // In hands-free mode only the info box is updated, with no blocking message
                    // box.
                    if (!handsFree)
                        MessageBox.Show("Your login credentials for Olympus Flood are not valid." + "\r\n" + "Please login or close the site to continue with the next quote.", "Invalid Login Credentials", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Fills the Selective Flood form once, then polls every tick while UserName remains,
        /// alerting once if the validation summary contains "incorrect".
        /// </summary>
        private string SelectiveFloodLogin()
        {
            this.infoBox.Update(this.browser.SafehWnd(), "Selective Flood Login Page", LogFileName, false);

            if (!this.CarrierLoginVisited)
            {
                this.CarrierLoginVisited = true;
                this.SelectiveFloodFillLogin();
            }

            var isDisplayed = false;

            infoBox.Update(this.browser.SafehWnd(), "Page Completed.", LogFileName, false);
            while (this.browser.TextBoxByIdExists("UserName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                var t = this.browser.DivByIdGetText("RzrValidationSummary");

                if (!string.IsNullOrEmpty(t) && t.Contains("incorrect"))
                {
                    if (!isDisplayed)
                    {
                        isDisplayed = true;
                        this.infoBox.Update(this.browser.SafehWnd(), "INVALID LOGIN.  Update Login Credentials or close site to continue with next quote.", LogFileName, true);
                        MessageBox.Show("Your login credentials are not valid." + "\r\n" + "Please login or close the site to continue with the next quote.", "Invalid Login Credentials", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }

            infoBox.Update(this.browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Fills UserName and Password and clicks Sign In; TheHartfordLogin calls this too, since
        /// it uses the same field ids.
        /// </summary>
        private void SelectiveFloodFillLogin()
        {
            this.infoBox.Update(this.browser.SafehWnd(), "Setting User Name", LogFileName, false);
            if (this.browser.TextBoxByIdSetValue("UserName", this.CLI.Username, "Highlight") == "NoPage") return;

            this.infoBox.Update(this.browser.SafehWnd(), "Setting Password", LogFileName, false);
            if (this.browser.TextBoxByIdSetValue("Password", this.CLI.Password, "Highlight", "Password", "NoRegEx") == "NoPage") return;

            this.infoBox.Update(this.browser.SafehWnd(), "Clicked Sign In Button", LogFileName, false);
            if (this.browser.ButtonByValueClick("Sign In", "Highlight") == "NoPage") return;
        }

        /// <summary>
        /// Hartford uses the same form ids and validation summary as Selective Flood, so it reuses
        /// that fill and error check with a local alert flag.
        /// </summary>
        private string TheHartfordLogin()
        {
            this.infoBox.Update(this.browser.SafehWnd(), "The Hartford Flood Login Page", LogFileName, false);

            if (!this.CarrierLoginVisited)
            {
                this.CarrierLoginVisited = true;
                this.SelectiveFloodFillLogin();
            }

            var isDisplayed = false;

            infoBox.Update(this.browser.SafehWnd(), "Page Completed.", LogFileName, false);
            while (this.browser.TextBoxByIdExists("UserName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                var t = this.browser.DivByIdGetText("RzrValidationSummary");

                if (!string.IsNullOrEmpty(t) && t.Contains("incorrect"))
                {
                    if (!isDisplayed)
                    {
                        isDisplayed = true;
                        this.infoBox.Update(this.browser.SafehWnd(), "INVALID LOGIN.  Update Login Credentials or close site to continue with next quote.", LogFileName, true);
                        MessageBox.Show("Your login credentials are not valid." + "\r\n" + "Please login or close the site to continue with the next quote.", "Invalid Login Credentials", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }

            infoBox.Update(this.browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Fills the Universal NA form once, then polls every 0.1 tick while its username box
        /// remains. A message containing "Invalid" or "Please enter a" is treated as a failed login
        /// and is alerted once.
        /// </summary>
        private string UniversalNALogin()
        {
            this.infoBox.Update(this.browser.SafehWnd(), "Universal NA Login Page", LogFileName, false);

            if (!this.CarrierLoginVisited)
            {
                this.CarrierLoginVisited = true;
                this.UniversalNAFillLogin();
            }

            var isDisplayed = false;

            infoBox.Update(this.browser.SafehWnd(), "Page Completed.", LogFileName, false);
            while (this.browser.TextBoxByIdExists("ctl00_ctl00_cphContent_cphBody_txtUsername") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(0.1);

                var t = this.browser.SpanByIdGetText("ctl00_ctl00_cphContent_cphBody_lblMessage1");

                if (!string.IsNullOrEmpty(t) && (t.Contains("Invalid") || t.Contains("Please enter a")))
                {
                    if (!isDisplayed)
                    {
                        isDisplayed = true;
                        this.infoBox.Update(this.browser.SafehWnd(), "INVALID LOGIN.  Update Login Credentials or close site to continue with next quote.", LogFileName, true);
                        MessageBox.Show("Your login credentials for Universal NA are not valid." + "\r\n" + "Please login or close the site to continue with the next quote.", "Invalid Login Credentials", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }

            infoBox.Update(this.browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

    }

}
