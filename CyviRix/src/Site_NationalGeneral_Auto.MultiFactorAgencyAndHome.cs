/*
 * Drives three pages of a carrier quoting site: the multi-factor code page, the agency location
 * picker and the home page where a state and an auto product are chosen before Begin. Each handler
 * sets its own visited flag on first entry, so only the first call acts and later calls only log
 * the page name. In hands-free mode a failure ends the run: a zero quote is created, valid and
 * result are set, the session is logged out and the browser is closed. Otherwise the user is asked
 * to choose or fix something, and the handler polls until the page element goes away or
 * QRGlobals.NextSite or QRGlobals.CancelQuoting is set. Choices made in a dialog with "Set as
 * Default" checked are stored through QRFrontDoorClient.SaveCarrierDefaults.
 */
using AngleSharp.Html.Dom;
using DocumentFormat.OpenXml.Office2010.Excel;
using DocumentFormat.OpenXml.Vml;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_NationalGeneral_Auto : Automation.WebSiteAutoCarrier
    {
        /// <summary>
        /// Returns rt, which is an empty string. The exceptions are "" when the quoting user is not
        /// MFA-ready, "MFA Error" when no code arrives, and "Closed Unexpectedly" when a browser
        /// helper reports "NoPage".
        /// </summary>
        private string MultiFactorAuthenticationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Multi Factor Authentication Page", LogFileName);
            var rt = string.Empty;

            if (!MultiFactorAuthenticationPageVisited)
            {
                // The flag is set before any work, so a repeat call while this page is still
                // showing skips all of the steps below.
                MultiFactorAuthenticationPageVisited = true;

                if (handsFree)
                {
                    // The hands-free path stops here unless the quoting agency user passes
                    // IsMfaReady; the message it shows asks for a phone number or email address.
                    if (!QRFrontDoor.AgencyUserExtensions.IsMfaReady(CF.GetQuotingAgencyUser()))
                    {
                        infoBox.Update(browser.SafehWnd(), "Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.", LogFileName);
                        CreateZeroQuote("Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.");
                        result = "MFA Requires Phone/Email";
                        browser.LinkByIdClick("lblLogOut");
                        valid = false;
                        browser.Close();
                        return "";
                    }

                    if (browser is Automation.AutomateChrome)
                    {
                        Automation.AutomateChrome c = browser as Automation.AutomateChrome;
                        // Only with the Chrome driver, and only when elements with class
                        // list-group-item-action are present, is a delivery option clicked. A
                        // blank mfaDeliveryMethod is treated like "Email" and picks the "Send code
                        // to" entry.
                        if (c._driver.FindElements(OpenQA.Selenium.By.ClassName("list-group-item-action")).Count > 0)
                        {
                            OpenQA.Selenium.IWebElement element = null;

                            if (mfaDeliveryMethod == "Text Message")
                                element = c._driver.FindElement(OpenQA.Selenium.By.XPath("//span[contains(text(), 'Get a text message')]"));
                            else if (string.IsNullOrWhiteSpace(mfaDeliveryMethod) || mfaDeliveryMethod == "Email")
                                element = c._driver.FindElement(OpenQA.Selenium.By.XPath("//span[contains(text(), 'Send code to')]"));

                            // The click goes to the element that Parent returns for the matched
                            // span, not to the span itself.
                            OpenQA.Selenium.IWebElement buttonToClick = c.Parent(element, 1, "*");
                            c.HighlightElement(buttonToClick);
                            buttonToClick.Click();
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Waiting for MFA Code...", LogFileName);

                    // The code comes from the pass-through service for this carrier and client; a
                    // null or blank value is treated as a failed check.
                    string code = new MFA.MultiFactorPassThrough(LogFileName).StartPassThrough(Carrier_Id, client.Id);

                    if (string.IsNullOrWhiteSpace(code))
                    {
                        infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName);
                        CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
                        result = "MFA Error";
                        browser.LinkByIdClick("lblLogOut");
                        valid = false;
                        browser.Close();
                        // This branch returns result ("MFA Error"), whereas the not-ready branch
                        // above returns an empty string.
                        return result;
                    }

                    infoBox.Update(browser.SafehWnd(), "Entered Authorization Code", LogFileName);
                    // "NoPage" from a browser helper means the page is gone, so the handler stops
                    // and reports "Closed Unexpectedly".
                    if (browser.TextBoxByIdSetValue("TwoFactorCode", code, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    // The remember-device box is ticked only when it exists, so its absence does
                    // not stop the run.
                    if (browser.CheckBoxByIdExists("RememberMachine"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Checked don't ask again on this device", LogFileName);
                        if (browser.CheckBoxByIdCheck("RememberMachine", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }

                    if (browser.ButtonByTextExists("Verify"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Verify Button", LogFileName);
                        if (browser.ButtonByTextClick("Verify", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                else
                {
                    // In interactive mode the user is asked only when no delivery method is
                    // already set. The dialog offers blank, "Email" and "Text Message", and its
                    // text is read once the dialog closes.
                    if (string.IsNullOrEmpty(mfaDeliveryMethod))
                    {
                        infoBox.Update(browser.SafehWnd(), "Multi Factor Authentication has been detected select email or text to receive your code.", LogFileName, true);

                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                        CB.txtMessage.Text = "Send code via Email or Text?";
                        CB.cboComboBox.DataSource = new List<string> { "", "Email", "Text Message" };
                        CB.lblEntry.Text = "Email or Text Message to receive your code?";
                        CB.chkbxAlwaysUse.Text = "Set as Default";
                        CB.cboComboBox.SelectedItem = "";
                        CB.TopMost = true;
                        CB.ShowDialog();

                        mfaDeliveryMethod = CB.cboComboBox.Text;

                        // The choice is saved only if "Set as Default" is ticked and a non-blank
                        // method was picked. Id reuses the record Id of an existing
                        // "NationalGeneralMFADeliveryMethod" default, or 0 when none is present.
                        if (CB.chkbxAlwaysUse.Checked && !string.IsNullOrEmpty(mfaDeliveryMethod))
                        {
                            List<CarrierDefault> defaults = new List<CarrierDefault>();
                            defaults.Add(new CarrierDefault()
                            {
                                AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                Carrier_Id = Carrier_Id,
                                DefaultName = "NationalGeneralMFADeliveryMethod",
                                DefaultValue = mfaDeliveryMethod,
                                Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "NationalGeneralMFADeliveryMethod")?.Id ?? default(int)
                            });

                            QRFrontDoorClient.SaveCarrierDefaults(defaults);
                        }
                    }

                    if (browser is Automation.AutomateChrome)
                    {
                        Automation.AutomateChrome c = browser as Automation.AutomateChrome;
                        // If the dialog was left blank, the method falls back to "Email".
                        if (string.IsNullOrEmpty(mfaDeliveryMethod)) mfaDeliveryMethod = "Email";

                        infoBox.Update(browser.SafehWnd(), $"Selected to receive code using {mfaDeliveryMethod}", LogFileName);
                        // Selenium's FindElement throws when no matching span exists; the empty
                        // catch then leaves the user on the page to pick a delivery option by
                        // hand.
                        try
                        {
                            OpenQA.Selenium.IWebElement element = null;

                            if (mfaDeliveryMethod == "Text Message")
                                element = c._driver.FindElement(OpenQA.Selenium.By.XPath("//span[contains(text(), 'Get a text message')]"));
                            else if (mfaDeliveryMethod == "Email")
                                element = c._driver.FindElement(OpenQA.Selenium.By.XPath("//span[contains(text(), 'Send code to')]"));

                            if (element != null)
                            {
                                OpenQA.Selenium.IWebElement buttonToClick = c.Parent(element, 1, "*");
                                c.HighlightElement(buttonToClick);
                                buttonToClick.Click();

                                infoBox.Update(browser.SafehWnd(), "Enter Authentication Code and click Verify to continue.", LogFileName, true);
                            }
                        }
                        catch { }
                    }
                }

                // Both modes wait here in one-tick steps while a button with value "Verify" is
                // still shown and neither NextSite nor CancelQuoting is set.
                while (browser.ButtonByValueExists("Verify") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
            }

            return rt;
        }

        /// <summary>
        /// AgencyLocationPage - if you have more than one agency under your account.
        ///                      This will select the appropriate one by finding the agency code in the html table, clicking its radio button and then logging in with that location.
        /// </summary>
        private string AgencyLocationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Agency Location Page", LogFileName);

            // Visited Once
            if (!AgencyLocationPageVisited)
            {
                // Only the first visit selects an agency; later calls just log the page name and
                // return "".
                AgencyLocationPageVisited = true;

                try
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Agency", LogFileName);
                    // Despite its name, this starts true and is set to false only when a matching
                    // row's radio button is clicked. A value of true afterward triggers the
                    // not-found handling below.
                    bool foundQuotingAgency = true;
                    string searchText = CLI.AgencyId;

                    // Selection is tried only when some table cell contains the agency id;
                    // otherwise the flag stays true.
                    if (browser.TableCellByTextExists(searchText))
                    {
                        infoBox.Update(browser.SafehWnd(), "Selecting Agency", LogFileName);
                        try
                        {
                            Automation.AutomateChrome browserChrome = browser as Automation.AutomateChrome;
                            
                            if (browserChrome != null)
                            {
                                OpenQA.Selenium.IWebElement element = browserChrome.FindElementByXPath(CyviRix.XPathBuilder.Create(searchText, LogFileName, "td", "text()", 0, false, false));
                                // The first table on the page is used. If there is none, the index
                                // throws, the inner catch swallows it, and the agency counts as
                                // not found.
                                OpenQA.Selenium.IWebElement table = browserChrome._driver.FindElements(OpenQA.Selenium.By.TagName("table"))[0];
                                
                                if (table != null)
                                {
                                    System.Collections.ObjectModel.ReadOnlyCollection<OpenQA.Selenium.IWebElement> tableRows = browserChrome.TableGetRows(table);                                    
                                    for (int i = 0; i < tableRows.Count; i++)
                                    {
                                        OpenQA.Selenium.IWebElement row = tableRows[i];
                                        int isThisIt = 0;
                                        // The header row containing "AGENCY CODE" is skipped.
                                        if (row.Text.Contains("AGENCY CODE"))
                                            continue;
                                        else if (row.Text.Contains(searchText))
                                        {
                                            // The radio index is the row index minus one, because
                                            // the header row sits at index 0 of tableRows. For
                                            // example, a match in row 3 clicks radio 2. The loop
                                            // variable changes too, but break follows at once.
                                            isThisIt = i -=1;
                                            browserChrome.RadioButtonByNameAndIndexClick("gvAgencyLocations", isThisIt, "Highlight", "UseRegEx");
                                            foundQuotingAgency = false;
                                            break;
                                        }
                                    }
                                }

                                // Login with location is clicked whenever the link exists, whether
                                // or not a row matched.
                                if (browser.LinkByIdExists("btnLoginWithLocation"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Clicking LogIn", LogFileName);
                                    if (browser.LinkByIdClick("btnLoginWithLocation", "Highlight", "NoRegEx") == "NoPage")
                                        return "Closed Unexpectedly";
                                }
                            }
                        }
                        catch { }
                    }

                    // Hands-free runs end with a zero quote, a logout and a closed browser.
                    // Interactive runs wait until btnLoginWithLocation disappears after the user
                    // picks an agency, or until NextSite or CancelQuoting is set.
                    if (foundQuotingAgency)
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), $"Agency with code {searchText} not found", LogFileName, true);
                            CreateZeroQuote($"Agency with code {searchText} was not found, please update it in BelmeRo Site Manager and try again");
                            this.valid = false;
                            this.result = "Agency code not found";
                            infoBox.Update(browser.SafehWnd(), "Clicking Log Out", LogFileName);
                            if (browser.LinkByIdClick("btnLogOut", "Highlight", "NoRegEx") == "NoPage")
                                return "Closed Unexpectedly";
                            this.browser.Close();
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), $"Agency with code {searchText} not found, please select an agency manually to continue and update it in BelmeRo Site Manager", LogFileName, true);
                            while (browser.LinkByIdExists("btnLoginWithLocation") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                                CF.WaitUsingTicks(1);
                        }
                    }
                }

                catch { }
            }

            return "";
        }
        /// <summary>
        /// HomePage - This is the main page that allows starting a new quote.
        ///          - To get here, you just need the correct url and be logged into the site.
        ///          _ This page consists of two drop-down select lists and a button.
        /// STATE - Selects the quoting state; stops when the login has no access to it.
        /// PRODUCT - Selects the auto product; for TX it comes from the saved default or the user's choice.
        /// BUTTON  - Just click Begin when finished selecting the state and product type.
        /// </summary>
        private string HomePage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);

            // Visited Once
            if (!HomePageVisited)
            {
                // The flag is set first, so only the first visit selects a state and product.
                // Every call, including repeats, still reaches the wait loop at the end.
                HomePageVisited = true;

                //STATE
                try
                {
                    // When the quoting state is not among the listed options, the method returns
                    // "" without selecting anything.
                    List<string> states = browser.SelectListByIdGetAllSelectionsReturnList("ctl00_MainContent_wgtMainMenuNewQuote_ddlState");
                    if (!states.Contains(state))
                    {
                        if (handsFree)
                        {
                            CreateZeroQuote($"{state} state option not found. Verify logins have access.");
                            infoBox.Update(browser.SafehWnd(), "Clicked Log Out", LogFileName);
                            browser.LinkByIdClick("lblLogOut");
                            CF.WaitUsingTicks(1);
                            this.valid = false;
                            this.result = "Error";
                            browser.Close();
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), $"{state} state option not found. Verify logins have access, resolve or close site to continue", LogFileName, true);
                        }
                        // This wait runs in both modes. It ends once the state list is no longer
                        // present or NextSite or CancelQuoting is set.
                        while (browser.SelectListByIdExists("ctl00_MainContent_wgtMainMenuNewQuote_ddlState") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);

                        return "";
                    }
                }
                catch { }
                infoBox.Update(browser.SafehWnd(), "Selecting State", LogFileName);
                // The "Change" and "ForceChangeById" options are passed along with the state
                // value.
                if (browser.SelectListByIdSetBySelection("ctl00_MainContent_wgtMainMenuNewQuote_ddlState", state, "Highlight", "NoRegEx", "Change", "ForceChangeById") == "NoPage")
                    return "NoPage";

                // A two-tick pause and a ten-second completion wait come before the product list
                // is read; WaitForComplete failures are ignored.
                CF.WaitUsingTicks(2);

                try { browser.WaitForComplete(10); }
                catch { }

                // "PPA Value" is used for every state except TX, judged by ho.State.
                string product = "PPA Value";

                //PRODUCT
                try
                {
                    List<string> products = browser.SelectListByIdGetAllSelectionsReturnList("ctl00_MainContent_wgtMainMenuNewQuote_ddlProduct");
                    if(ho.State == "TX")
                    {
                        // For TX, hands-free runs or a preset autoProduct skip the dialog. A blank
                        // autoProduct gives "Personal Auto Advantage"; for example, handsFree with
                        // autoProduct "" yields that product, while a non-hands-free run with
                        // autoProduct "Custom360 Auto 2.0" uses that value.
                        if (handsFree || !string.IsNullOrWhiteSpace(autoProduct))
                            if (string.IsNullOrWhiteSpace(autoProduct))
                                product = "Personal Auto Advantage";
                            else
                                product = autoProduct;
                        else
                        {
                            // The dialog preselects "Personal Auto Advantage" but also allows a
                            // blank entry. A blank product is never saved as a default and usually
                            // fails the product check below.
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Select Product", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Please eSelect Auto Product";
                            CB.cboComboBox.DataSource = new List<string> { "", "Personal Auto Advantage", "Custom360 Auto 2.0" };
                            CB.cboComboBox.SelectedItem = "Personal Auto Advantage";
                            CB.lblEntry.Text = "Product";
                            CB.chkbxAlwaysUse.Text = "Set as Default";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            product = CB.cboComboBox.Text;

                            if (CB.chkbxAlwaysUse.Checked && !string.IsNullOrEmpty(product))
                            {
                                List<CarrierDefault> defaults = new List<CarrierDefault>();
                                defaults.Add(new CarrierDefault()
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "AutoNationalGeneralProduct",
                                    DefaultValue = product,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AutoNationalGeneralProduct")?.Id ?? default(int)
                                });

                                QRFrontDoorClient.SaveCarrierDefaults(defaults);
                            }

                            // The dialog reference is cleared once the product is read.
                            CB = null;
                        }
                    }

                    // This condition holds whenever the list lacks the product, empty or not. The
                    // list is then re-read once after three ticks.
                    if (products.Count == 0 || products.Count > 0 && !products.Contains(product))
                    {
                        CF.WaitUsingTicks(3);
                        products = browser.SelectListByIdGetAllSelectionsReturnList("ctl00_MainContent_wgtMainMenuNewQuote_ddlProduct");
                    }

                    // If the product is still missing after the retry, hands-free runs stop with a
                    // zero quote, a logout and a closed browser, while interactive runs ask the
                    // user to resolve it.
                    if (products.Count == 0 || products.Count > 0 && !products.Contains(product))
                    {
                        if (handsFree)
                        {
                            CreateZeroQuote($"'{product}' product type not found. Verify logins have access.");
                            infoBox.Update(browser.SafehWnd(), "Clicked Log Out", LogFileName);
                            browser.LinkByIdClick("lblLogOut");
                            CF.WaitUsingTicks(1);
                            this.valid = false;
                            this.result = "Error";
                            browser.Close();
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), $"'{product}' product type not found. Verify logins have access, resolve or close site to continue", LogFileName, true);
                        }
                        // The wait watches the state list, so it ends when the home page goes away
                        // or NextSite or CancelQuoting is set.
                        while (browser.SelectListByIdExists("ctl00_MainContent_wgtMainMenuNewQuote_ddlState") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);

                        return "";
                    }
                }
                catch { }
                infoBox.Update(browser.SafehWnd(), "Selecting Product", LogFileName);
                if (browser.SelectListByIdSetBySelection("ctl00_MainContent_wgtMainMenuNewQuote_ddlProduct", product, "Highlight", "NoRegEx", "Change", "ForceChangeById") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Clicked Begin", LogFileName);
                // Begin is clicked only after both selections succeed; "NoPage" from either step
                // returns "NoPage".
                if (browser.LinkByIdClick("ctl00_MainContent_wgtMainMenuNewQuote_btnContinue", product, "Highlight", "NoRegEx", "Change") == "NoPage")
                    return "NoPage";
            }
            infoBox.Update(browser.SafehWnd(), "Home page complete. ", LogFileName);
            // Every call waits here until the home page state list disappears, or until NextSite
            // or CancelQuoting is set, so the caller resumes only after the site has left this
            // page.
            while (browser.SelectListByIdExists("ctl00_MainContent_wgtMainMenuNewQuote_ddlState") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            return "";

        }
    }
}
