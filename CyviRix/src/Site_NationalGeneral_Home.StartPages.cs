using CyviRix.Automation;
using OpenQA.Selenium;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
    /// <summary>
    /// The classic start pages (main menu, new quote, client search, client information), the
    /// first interview pages, the replacement cost calculator and the interview deductible check.
    /// The start pages use the ids the auto quote of this carrier fills on the same site.
    /// </summary>
    public sealed partial class Site_NationalGeneral_Home : WebSitePropertyCarrier
    {
        #region Classic Pages

        /// <summary>
        /// The main menu carries the new quote widget (state, product, Continue). Without it the
        /// agent starts the quote by hand.
        /// </summary>
        private string MainMenu()
        {
            infoBox.Update(browser.SafehWnd(), "Main Menu", LogFileName);

            // Without the widget the agent is asked to start the quote. The wait ends once the
            // policy search box is gone, which marks that the main menu was left.
            if (!browser.SelectListByIdExists("ctl00_MainContent_wgtMainMenuNewQuote_ddlState"))
                return ContinueManually("Start a new " + productSelected + " quote for " + ho.State,
                    () => browser.TextBoxByIdExists("ctl00_MainContent_wgtMainMenuFindPolicy_txtSearchString"));

            // The flag is set before filling, so a return to the main menu never fills the widget
            // a second time, even if the first fill stopped early.
            if (!MainMenuVisited)
            {
                MainMenuVisited = true;
                string r = FillNewQuote("ctl00_MainContent_wgtMainMenuNewQuote_");
                if (r != "") return r;
            }
            infoBox.Update(browser.SafehWnd(), "Main Menu complete. ", LogFileName);
            // Waits until the widget disappears, which shows that Continue took effect; NextSite
            // or CancelQuoting end the wait early.
            while (browser.SelectListByIdExists("ctl00_MainContent_wgtMainMenuNewQuote_ddlState") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            return "";
        }

        /// <summary>
        /// The same steps as the main menu widget, on the standalone page, with its own id prefix
        /// and its own visited flag.
        /// </summary>
        private string NewQuotePage()
        {
            infoBox.Update(browser.SafehWnd(), "New Quote Page", LogFileName);

            if (!NewQuoteVisited)
            {
                NewQuoteVisited = true;
                string r = FillNewQuote("ctl00_MainContent_MainMenuNewQuote1_");
                if (r != "") return r;
            }
            infoBox.Update(browser.SafehWnd(), "New Quote page complete. ", LogFileName);
            while (browser.SelectListByIdExists("ctl00_MainContent_MainMenuNewQuote1_ddlState") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            return "";
        }

        /// <summary>
        /// Selects the quoting state and the product, then clicks Continue. A missing state or
        /// product ends a hands-free quote; an attended one waits for the agent.
        /// </summary>
        private string FillNewQuote(string prefix)
        {
            // The list may show the state's code or its name.
            string state = ho.State;
            // If reading the list throws, the state is still set with the value as it stands.
            try
            {
                List<string> states = browser.SelectListByIdGetAllSelectionsReturnList(prefix + "ddlState");
                // The state's code is tried first, then the name from GetStateFromAbrev.
                if (!states.Contains(state)) state = ho.State.GetStateFromAbrev();
                // After an attended hand-over the agent has chosen the state and product and
                // continued, so nothing further is filled here. The wait lasts while the state
                // list is still shown.
                if (!states.Contains(state))
                    return ContinueManually(ho.State + " state option not found. Verify logins have access, resolve",
                        () => browser.SelectListByIdExists(prefix + "ddlState"));
            }
            catch { }
            infoBox.Update(browser.SafehWnd(), "Selecting State", LogFileName);
            // "NoPage" from any setter means the page is gone, and it is passed up unchanged.
            if (browser.SelectListByIdSetBySelection(prefix + "ddlState", state, "Highlight", "NoRegEx", "Change", "ForceChangeById") == "NoPage")
                return "NoPage";

            // The state change reloads the product list.
            CF.WaitUsingTicks(2);
            try { browser.WaitForComplete(10); }
            catch { }

            try
            {
                List<string> products = browser.SelectListByIdGetAllSelectionsReturnList(prefix + "ddlProduct");
                // The product list can still be loading after the state change. It is read once
                // more after three ticks before the product counts as missing.
                if (!products.Contains(productSelected))
                {
                    CF.WaitUsingTicks(3);
                    products = browser.SelectListByIdGetAllSelectionsReturnList(prefix + "ddlProduct");
                }
                if (!products.Contains(productSelected))
                    return ContinueManually($"'{productSelected}' product type not found. Verify logins have access, resolve",
                        () => browser.SelectListByIdExists(prefix + "ddlState"));
            }
            catch { }
            infoBox.Update(browser.SafehWnd(), "Selecting Product", LogFileName);
            if (browser.SelectListByIdSetBySelection(prefix + "ddlProduct", productSelected, "Highlight", "NoRegEx", "Change", "ForceChangeById") == "NoPage")
                return "NoPage";
            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
            if (browser.LinkByIdClick(prefix + "btnContinue", "Highlight", "NoRegEx") == "NoPage")
                return "NoPage";

            return "";
        }

        /// <summary>
        /// Searches for the insured by first name, last name and zip, then adds a new client. Runs
        /// once per quote.
        /// </summary>
        private string ClientSearchPage()
        {
            infoBox.Update(browser.SafehWnd(), "Client Search Page", LogFileName);
            if (!ClientSearchVisisted)
            {
                ClientSearchVisisted = true;
                infoBox.Update(browser.SafehWnd(), "Setting first name", LogFileName);
                if (browser.TextBoxByNameSetValue("ctl00$MainContent$txtFirstName", client.NameFirst, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting last name", LogFileName);
                if (browser.TextBoxByNameSetValue("ctl00$MainContent$txtLastName", client.NameLast, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting zip code", LogFileName);
                if (browser.TextBoxByNameSetValue("ctl00$MainContent$txtZipCode", ho.Zip, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Clicking Search", LogFileName);
                if (browser.ButtonByIdClick("MainContent_btnSearch", "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                // The search must finish loading before Add New Client is clicked.
                browser.WaitForComplete();
                infoBox.Update(browser.SafehWnd(), "Clicking Add New Client", LogFileName);
                if (browser.ButtonByIdClick("MainContent_btnAddNewClient", "Highlight", "NoRegEx") == "NoPage") return "NoPage";
            }
            // Waits while the search button is still there, that is until the page changes.
            while (browser.ButtonByIdExists("MainContent_btnSearch") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            return "";
        }

        /// <summary>
        /// Fills the producer, effective date, named insured, phone, email and mailing address
        /// once, then continues (hands-free) or prompts the agent, and waits until the page is
        /// left.
        /// </summary>
        private string ClientInformationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Client Information Page", LogFileName);
            if (!ClientInformationVisited)
            {
                ClientInformationVisited = true;

                List<string> producerList = browser.SelectListByIdGetAllSelectionsReturnList("MainContent_ucGeneralInformation_ddlProducer");
                // Index 0 is the list's prompt; with one real producer, or hands-free with
                // several, the first real one is taken when the saved producer is not listed.
                if (!producerList.Contains(producer) && (producerList.Count == 2 || (handsFree && producerList.Count > 2)))
                    producer = producerList[1];
                // When the saved producer is still not listed, no producer is selected and the
                // agent picks one. Example: a list of the prompt plus one name has a count of 2,
                // so that name is taken.
                if (producerList.Contains(producer))
                {
                    infoBox.Update(browser.SafehWnd(), "Selecting Producer", LogFileName);
                    if (browser.SelectListByIdSetBySelection("MainContent_ucGeneralInformation_ddlProducer", producer, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Policy Effective Date", LogFileName);
                if (browser.TextBoxByIdSetValue("MainContent_ucGeneralInformation_txtPolicyEffDate", policyEffectiveDate, "Highlight", "Change") == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                if (browser.TextBoxByIdSetValue("MainContent_ucNamedInsured_txtFirstName", client.NameFirst, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("MainContent_ucNamedInsured_txtMiddleName", client.NameMiddle, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue("MainContent_ucNamedInsured_txtLastName", client.NameLast, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                // The whole phone block, phone type included, depends on the last four digits
                // being present.
                if (!string.IsNullOrWhiteSpace(primaryPhoneLastFour))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Phone", LogFileName);
                    if (browser.TextBoxByIdSetValue("MainContent_ucContactInfo_ucPhoneNumber_txtAreaCode", primaryPhoneAreaCode, "Highlight", "UseRegEx", "DispatchChange") == "NoPage") return "NoPage";
                    if (browser.TextBoxByIdSetValue("MainContent_ucContactInfo_ucPhoneNumber_txtPrefix", primaryPhoneFirstThree, "Highlight", "UseRegEx", "DispatchChange") == "NoPage") return "NoPage";
                    if (browser.TextBoxByIdSetValue("MainContent_ucContactInfo_ucPhoneNumber_txtLineNumber", primaryPhoneLastFour, "Highlight", "UseRegEx", "DispatchChange") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Phone type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("MainContent_ucContactInfo_ucPhoneNumber_ddlPhoneType", primaryPhoneType, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Email Option", LogFileName);
                if (browser.SelectListByIdSetBySelection("MainContent_ucContactInfo_ucEmailAddress_ddlEmailOption", emailOption, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                // Only "Email Provided" fills the address fields; the same address goes into both
                // the address and its confirmation.
                if (emailOption == "Email Provided")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("MainContent_ucContactInfo_ucEmailAddress_txtEmailAddress", client.EmailAddress, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                    if (browser.TextBoxByIdSetValue("MainContent_ucContactInfo_ucEmailAddress_txtEmailAddressConfirmation", client.EmailAddress, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                if (browser.TextBoxByIdSetValue("MainContent_ucNamedInsured_txtDateOfBirth", client.DateOfBirth, "Highlight", "ForceChangeById") == "NoPage") return "NoPage";
                if (!string.IsNullOrWhiteSpace(client.Gender) && browser.SelectListByIdExists("MainContent_ucNamedInsured_ddlGender"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName);
                    if (browser.SelectListByIdSetBySelection("MainContent_ucNamedInsured_ddlGender", client.Gender, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                if (browser.SelectListByIdSetBySelection("MainContent_ucNamedInsured_ddlMaritalStatus", maritalStatus, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Mailing Address", LogFileName);
                if (browser.TextBoxByIdSetValue("MainContent_ucResidentialAddress_txtAddress", client.Address, "Highlight", "ForceChangeById") == "NoPage") return "NoPage";
                if (!string.IsNullOrWhiteSpace(client.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Address 2", LogFileName);
                    if (browser.TextBoxByIdSetValue("MainContent_ucResidentialAddress_txtAddress2", client.Address2, "Highlight", "ForceChangeById") == "NoPage") return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                // Periods are removed from the city, so "St. Louis" is entered as "St Louis".
                if (browser.TextBoxByIdSetValue("MainContent_ucResidentialAddress_txtCity", client.City.Replace(".", ""), "Highlight", "ForceChangeById") == "NoPage") return "NoPage";
                // A disabled state list is left as the site set it; otherwise the full state name
                // is chosen.
                if (!browser.SelectListByIdIsDisabled("MainContent_ucResidentialAddress_ddlState"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selecting State", LogFileName);
                    if (browser.SelectListByIdSetBySelection("MainContent_ucResidentialAddress_ddlState", client.State.GetStateFromAbrev(), "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                if (browser.TextBoxByIdSetValue("MainContent_ucResidentialAddress_txtZipCode", client.Zip, "Highlight", "ForceChangeById") == "NoPage") return "NoPage";
                if (browser.SelectListByIdExists("MainContent_ddlYearsAtAddress"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Years at residence", LogFileName);
                    if (browser.SelectListByIdSetBySelection("MainContent_ddlYearsAtAddress", yearsAtResidence, "Highlight") == "NoPage") return "NoPage";
                }
            }
            // The fields are filled once, but the Continue click or the prompt happens on every
            // visit.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ElementByIdClick("MainContent_btnContinue", "Highlight") == "NoPage") return "NoPage";
            }
            else
                infoBox.Update(browser.SafehWnd(), "Client Information page complete. Verify entries and click Continue.", LogFileName, true);

            // The producer list marks this page. The wait ends when the list disappears, and any
            // error shown meanwhile is checked each tick.
            while (browser.SelectListByNameExists("ctl00$MainContent$ucGeneralInformation$ddlProducer") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError(); CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// The calculator's fields are not known here: the agent fills them and calculates; the
        /// caller then reads the calculated amount. A hands-free quote ends with a zero quote.
        /// </summary>
        private string SetRCEFields()
        {
            // Hands-free, the calculator cannot be filled, so the quote ends here; "NoPage" stops
            // the caller.
            if (handsFree)
            {
                CreateZeroQuote("Replacement cost must be calculated on the site. Unable to quote at this time.");
                valid = false;
                result = "Replacement cost not calculated";
                browser.Close();
                return "NoPage";
            }
            infoBox.Update(browser.SafehWnd(), "Fill the replacement cost fields and click Calculate, please continue manually", LogFileName, true);
            // The override box gets a value once the agent has calculated. Until then, or until
            // NextSite or CancelQuoting, the thread waits.
            while (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("MainContent_ucReplCostDisplay_txtReplacementCostOverride")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            // No amount means the agent left the calculator; nothing can be read from it.
            if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("MainContent_ucReplCostDisplay_txtReplacementCostOverride")))
                return "NoPage";

            return "";
        }

        #endregion

        #region Interview Pages

        private string InterviewHomePage()
        {
            infoBox.Update(browser.SafehWnd(), "Interview Product Selection Page", LogFileName, false);
            // Each interview page sets its visited flag before the hand-over, so it counts as
            // visited even when the agent or a hands-free stop ends it.
            InterviewHomePageVisited = true;
            return ContinueManually("Select " + productLabel + " for " + fullAddress + " and click Next",
                () => browser.ElementByTextExists("Product Selection", "NoRegEx"));
        }

        private string InterviewMarketsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Interview Available Markets Page", LogFileName, false);
            InterviewMarketsPageVisited = true;
            return ContinueManually("Select the markets to quote and click Next",
                () => browser.ElementByTextExists("Available Markets", "NoRegEx"));
        }

        private string InterviewHomeInformationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Interview Basic Information Page", LogFileName, false);
            InterviewHomeInformationPageVisited = true;
            return ContinueManually("Enter the basic information and click Next",
                () => browser.ElementByTextExists("Basic Information", "NoRegEx"));
        }

        private string InterviewStructurePage()
        {
            infoBox.Update(browser.SafehWnd(), "Interview Building Information Page", LogFileName, false);
            InterviewStructurePageVisited = true;
            return ContinueManually("Enter the building information and click Next",
                () => browser.ElementByTextExists("Building Information", "NoRegEx") || browser.ElementByTextExists("Number of families", "UseRegEx"));
        }

        /// <summary>
        /// The interview page's counterpart of GetBestAOPCombo: when the all perils or windstorm
        /// deductible is not among the dropdown's options, the nearest offered one is used and
        /// noted.
        /// </summary>
        private void GetInterviewPageAOPWindstormCombo()
        {
            // Each deductible is matched on its own dropdown, and one that cannot be read keeps
            // its value.
            aopDeductible = GetNearestInterviewOption("PolicyData.PLAllPerilsDeductible", aopDeductible, "All Perils Deductible");
            windStormDeductible = GetNearestInterviewOption("PolicyData.WindstormDeductible", windStormDeductible, "Windstorm Deductible");
        }

        /// <summary>
        /// Opens the custom dropdown, reads its option texts and closes it again. Returns the
        /// wanted value when it is offered or nothing can be read.
        /// </summary>
        private string GetNearestInterviewOption(string name, string wanted, string label)
        {
            // The custom dropdown is read only through the Chrome driver. With any other browser,
            // or with no wanted value, the wanted value is kept unchanged.
            if (string.IsNullOrWhiteSpace(wanted) || !(browser is AutomateChrome chrome)) return wanted;
            try
            {
                var dropdowns = chrome._driver.FindElements(By.XPath("//custom-dropdown[@name=\"" + name + "\"]"));
                if (dropdowns.Count == 0) return wanted;
                chrome.ClickElement(dropdowns[0]);
                // The option texts are read while the dropdown is open. Texts with a line break
                // come from divs that hold several lines and are dropped, and Distinct removes the
                // repeats that nested divs produce.
                List<string> options = dropdowns[0].FindElements(By.XPath(".//div")).Select(x => x.Text.Trim()).Where(x => x != "" && !x.Contains("\n")).Distinct().ToList();
                // A second click closes the dropdown again, so the page is left as it was found.
                chrome.ClickElement(dropdowns[0]);
                if (options.Count == 0 || options.Contains(wanted)) return wanted;

                double target = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(wanted));
                string best = null;
                double bestValue = 0;
                foreach (string option in options)
                {
                    // Percentage options and flat-amount options are never compared with each
                    // other; only options of the same kind as the wanted value are candidates.
                    if (option.Contains("%") != wanted.Contains("%")) continue;
                    double value = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(option));
                    // Options with no positive number in their text are skipped, so they can never
                    // be chosen as the nearest.
                    if (value <= 0) continue;
                    // A closer value wins, and an equal distance goes to the larger option. With a
                    // wanted 1500 and options 1000 and 2000, both lie 500 away, so 2000 is taken.
                    if (best == null || Math.Abs(value - target) < Math.Abs(bestValue - target) || (Math.Abs(value - target) == Math.Abs(bestValue - target) && value > bestValue))
                    {
                        best = option;
                        bestValue = value;
                    }
                }
                if (best != null)
                {
                    // The substitution is recorded in pqMessages so the quote shows that a
                    // different deductible was used.
                    pqMessages += label + " " + wanted + " not offered on the site, quoted with " + best + "." + Environment.NewLine;
                    return best;
                }
            }
            catch { }
            return wanted;
        }

        #endregion

        /// <summary>
        /// A page that needs the agent: the agent is told what to do and the thread waits while
        /// the page stays. Hands-free, the quote ends with a zero quote and the site closes.
        /// </summary>
        private string ContinueManually(string task, Func<bool> pageStays)
        {
            // Both modes return an empty string. The hands-free outcome is carried by valid,
            // result and the zero quote, so callers cannot read it from the return value.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), task, LogFileName);
                CreateZeroQuote(task + " could not be done automatically. Unable to quote at this time.");
                valid = false;
                result = "Page needs the agent";
                browser.Close();
                return "";
            }
            infoBox.Update(browser.SafehWnd(), task + ", please continue manually", LogFileName, true);
            while (pageStays() && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError(); CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
    }
}
