/*
 * Drives the first two pages of the Mercury homeowner quote site through the shared browser
 * wrapper, reporting each step in infoBox. QuotePage chooses the producer (agency) code, picks the
 * form, and fills in the named insured, address and effective date. PolicyInfoPage fills in
 * occupancy and residence details. Each page fills its fields only on its first visit, guarded by
 * NewQuoteVisited or PolicyInfoVisited, so the caller can call it again and only the
 * advance-and-wait part runs. In handsFree mode the code clicks Next itself; otherwise it prompts
 * the user and waits. The wait loops end when the page's marker control disappears or when
 * QRGlobals.NextSite or CancelQuoting is set.
 */
#region NAMESPACES

using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using CyviRix.Automation;
using CyviRix.EllaNia;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using System.Web;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;

#endregion

namespace CyviRix
{
    public sealed partial class Site_Mercury_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns "NoPage" as soon as any browser action reports that the page is gone, and "" in
        /// every other case, including an abandoned quote or a scheduled retry. Callers must read
        /// result, valid and the visited flags to tell these outcomes apart.
        /// </summary>
        private string QuotePage() //Page 1
        {
            infoBox.Update(browser.SafehWnd(), "New Quote Page", LogFileName, false);

            browser.WaitForComplete(30);

            bool AddressStandCheck = false;
            DateTime setStartTime;

            //set defaults, populate insured details
            if (NewQuoteVisited == false)
            {
                NewQuoteVisited = true;
                var curr = browser.SelectListByNameGetSelection("CreateNewQuoteScreen-OrganizationDV-ProducerCode", "UseRegEx");
                var options = browser.SelectListByNameGetAllSelectionsReturnList("CreateNewQuoteScreen-OrganizationDV-ProducerCode", "UseRegEx");
                if (curr == "<none selected>")
                {
                    // The stored agency is used directly only when it is non-empty and appears
                    // among the offered codes; otherwise a code is chosen below from what the site
                    // offers.
                    if (String.IsNullOrEmpty(agency) || !options.Contains(agency))
                    {
                        // A single offered entry becomes the agency without asking the user.
                        if (options.Count == 1)
                        {
                            agency = options[0];
                            infoBox.Update(browser.SafehWnd(), "Setting Agency", LogFileName, false);
                            if (browser.SelectListByNameSetBySelection("CreateNewQuoteScreen-OrganizationDV-ProducerCode", agency, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; }
                        }
                        else if (options.Count > 1)
                        {
                            // The placeholder entry is dropped so it is never tried or shown as an
                            // agency.
                            options.Remove("<none selected>");
                            if (handsFree == true)
                            {
                                // Each code is selected in turn, with a 5-tick pause so the page
                                // can refresh its form radio buttons and default base state. The
                                // first code that offers the requested form (curly apostrophe
                                // removed) and whose base state equals the full state name becomes
                                // the agency.
                                foreach (string opt in options) //try each option until one accomodates forms and state
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Agency", LogFileName, false);
                                    if (browser.SelectListByNameSetBySelection("CreateNewQuoteScreen-OrganizationDV-ProducerCode", opt, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; }
                                    CF.WaitUsingTicks(5);
                                    if (browser.RadioButtonByValueExists(formType.Replace("’", ""))
                                        && browser.DivByIdGetText("MIG_NewQuote_New-CreateNewQuoteScreen-OrganizationDV-DefaultBaseState").Replace("\r\n", "") == CF.GetStateFromAbrev(state))
                                    {
                                        agency = opt;
                                        break;
                                    }
                                }
                                // If the loop left agency blank, the first real code is used. The
                                // form and state check further down then decides whether the quote
                                // can go on.
                                if (String.IsNullOrWhiteSpace(agency)) //form/state may be unsupported
                                    agency = options[0];
                                pqMessages += "Agency set to " + agency + " to complete quote";
                            }
                            else
                            {
                                // In interactive mode, a topmost dialog is placed at the
                                // coordinates set by SetCoordinates and lists the codes.
                                // ShowDialog blocks until it closes, and whatever text the combo
                                // box then holds becomes the agency.
                                SetCoordinates();
                                infoBox.Update(browser.SafehWnd(), "Select Agency", LogFileName, true);
                                CB = new CyviRix.FormFixComboBox(xCoordinate, yCoordinate, true);
                                CB.txtMessage.Text = "Please Select Agency:";
                                options.Remove("<none selected>");
                                CB.cboComboBox.DataSource = options;
                                CB.lblEntry.Text = "Agency:";
                                CB.cboComboBox.SelectedItem = "";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                agency = CB.cboComboBox.Text;
                                // When "always use" is checked, the choice is saved through
                                // QRFrontDoorClient as this user's MercuryHomeAgency default for
                                // this carrier.
                                if (CB.chkbxAlwaysUse.Checked == true)
                                {
                                    List<CarrierDefault> updateCD = new List<CarrierDefault>();
                                    // Reuses the Id of an existing "MercuryHomeAgency" default so the
                                    // save updates that record, and sends 0 when none exists.
                                    updateCD.Add(new CarrierDefault { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "MercuryHomeAgency", DefaultValue = CB.cboComboBox.Text, Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "MercuryHomeAgency")?.Id ?? 0 });
                                    CyviRix.EllaNia.QRFrontDoorClient.SaveCarrierDefaults(updateCD);
                                }
                                CB = null;
                                infoBox.Update(browser.SafehWnd(), "Setting Agency", LogFileName, false);
                                if (browser.SelectListByNameSetBySelection("CreateNewQuoteScreen-OrganizationDV-ProducerCode", agency, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; }
                            }
                        }
                        else
                        {
                            // No codes were offered at all, so a zero quote is recorded with the
                            // reason before either abandoning the quote or waiting for the user.
                            CreateZeroQuote("Error getting Agency codes from site.");
                            if (handsFree == true)
                            {
                                // In hands-free mode the quote is marked as a site error, the
                                // browser is closed, any leftover "Message from webpage" popup is
                                // dismissed, and "" is returned.
                                result = "Site Error";
                                valid = false;
                                CF.WaitUsingTicks(3);
                                browser.ForceClose();
                                if (browser.DialogBoxExist("Message from webpage")) { browser.CloseDialogNoTitle(); } //close invalid-page popup
                                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                                return "";
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Error getting Agency codes from site, update Agency Code to continue the quote.", LogFileName, true);
                                // Polls once per tick until the user changes the code so that the
                                // base state shows the requested state, the URL no longer contains
                                // "mercury", or the global flags ask to move on or cancel.
                                while (browser.GETURL().Contains("mercury") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //check to see if browser is there
                                {
                                    CF.WaitUsingTicks(1);
                                    if (browser.DivByIdGetText("MIG_NewQuote_New:CreateNewQuoteScreen:OrganizationDV:DefaultBaseState-inputEl") == CF.GetStateFromAbrev(state))
                                    { break; } //check for changed agency code
                                }
                            }
                        }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Agency", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection("CreateNewQuoteScreen-OrganizationDV-ProducerCode", agency, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; }
                    }
                }
                // This check runs whether or not the code was set here, because a preselected code
                // can also lack the form or state. The state is compared as its full name from
                // CF.GetStateFromAbrev against the div text with line breaks removed.
                CF.WaitUsingTicks(1);
                string currentState = browser.DivByIdGetText("MIG_NewQuote_New-CreateNewQuoteScreen-OrganizationDV-DefaultBaseState").Replace("\r\n", "");
                if (!browser.RadioButtonByValueExists(formType.Replace("’", "")) || currentState != CF.GetStateFromAbrev(state)) //check form and state
                {
                    if (handsFree == true) //tell user and end
                    {
                        // In hands-free mode the quote ends the same way as when no codes are
                        // found: zero quote, site error, browser closed.
                        CreateZeroQuote("Agency Code used (" + agency + ") cannot quote " + state + ". Update defaults or login manually to verify.");
                        result = "Site Error";
                        valid = false;
                        CF.WaitUsingTicks(3);
                        browser.ForceClose();
                        if (browser.DialogBoxExist("Message from webpage")) { browser.CloseDialogNoTitle(); } //close invalid-page popup
                        infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                        return "";
                    }
                    else //allow user to change the agency code
                    {
                        // In interactive mode a zero quote is still recorded, then the code waits
                        // each tick until both the form and the state match, the browser leaves
                        // the site, or the user moves on.
                        infoBox.Update(browser.SafehWnd(), "Agency Code used (" + agency + ") cannot quote " + formType + " or " + state + ", update Agency Code to continue the quote.", LogFileName, true);
                        CreateZeroQuote("Agency Code used (" + agency + ") cannot quote " + state + ".");
                        while (browser.GETURL().Contains("mercury") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //check to see if browser is there
                        {
                            CF.WaitUsingTicks(1);
                            if (browser.RadioButtonByValueExists(formType.Replace("’", ""))
                                && browser.DivByIdGetText("MIG_NewQuote_New-CreateNewQuoteScreen-OrganizationDV-DefaultBaseState").Replace("\r\n", "") == CF.GetStateFromAbrev(state))
                            { break; } //check for changed agency code
                        }
                    }
                }

                //select the form type
                CF.WaitUsingTicks(2);
                // spanType is the label clicked on the page. HO3, HO4 and HO6 map to Homeowner,
                // Renter and Condo, and any other form is clicked by its own text. For example,
                // "Condominium (HO6)" becomes "Condo (HO6)" and is clicked as "Condo".
                if (formType == "Condominium (HO6)") formType = "Condo (HO6)"; //site is inconsistent for this form
                string spanType = formType;
                if (formType.Contains("HO3")) spanType = "Homeowner";
                else if (formType.Contains("HO4")) spanType = "Renter";
                else if (formType.Contains("HO6")) spanType = "Condo";

                infoBox.Update(browser.SafehWnd(), "Clicked " + formType, LogFileName, false);
                if (browser.SpanByTextClick(spanType, "Highlight") == "NoPage") { return "NoPage"; }
                WaitForLoadingScreen();
                CF.WaitUsingTicks(4);
                // A missing FirstName box means the form click did not load the insured section.
                // The page is refreshed and "" is returned with NewQuoteVisited cleared, so the
                // next call starts filling from the top. NewQuotePageRetried stays set, so a
                // second failure carries on without another retry.
                if (!browser.TextBoxByNameExists("FirstName", "UseRegEx") && NewQuotePageRetried == false) //form choice failed, retry once from the top
                {
                    NewQuoteVisited = false;
                    NewQuotePageRetried = true;
                    browser.Refresh();
                    browser.WaitForComplete();
                    return "";
                }

                //fill out named insured
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                // First and last names pass through CF.RemoveSpecialCharacters. Only the first
                // character of the middle name is entered, and dots are stripped from the suffix,
                // so "Jr." becomes "Jr".
                if (browser.TextBoxByNameSetValue("FirstName", CF.RemoveSpecialCharacters(client.NameFirst), "Highlight") == "NoPage") { return "NoPage"; }

                if (!String.IsNullOrWhiteSpace(client.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Initial", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("MiddleName", client.NameMiddle.Substring(0, 1), "Highlight") == "NoPage") { return "NoPage"; }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                if (browser.TextBoxByNameSetValue("LastName", CF.RemoveSpecialCharacters(client.NameLast), "Highlight") == "NoPage") { return "NoPage"; }

                if (!String.IsNullOrWhiteSpace(client.NameSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("Suffix2", CF.RemoveSpecialCharacters(client.NameSuffix.Replace(".","")), "Highlight") == "NoPage") { return "NoPage"; }
                }

                CF.WaitUsingTicks(2);
                // Both the phone number and its type are entered only when phoneType is set; the
                // number itself is not checked here.
                if (!String.IsNullOrWhiteSpace(phoneType))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("NationalSubscriberNumber", phoneNumber, "Highlight") == "NoPage") { return "NoPage"; }

                    infoBox.Update(browser.SafehWnd(), "Setting Phone Type", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("phoneType", phoneType, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; }
                }
                
                CF.WaitUsingTicks(1);
                browser.WaitForComplete();

                if (!String.IsNullOrWhiteSpace(client.EmailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("EmailAddress1", client.EmailAddress, "Highlight") == "NoPage") { return "NoPage"; }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Date Of Birth", LogFileName, false);
                if (browser.TextBoxByNameSetValue("DOB", client.DateOfBirth, "Highlight") == "NoPage") { return "NoPage"; }
                CF.WaitUsingTicks(1);
                browser.WaitForComplete();

                //insured address
                setStartTime = DateTime.Now;
                // Waits up to 30 seconds for AddressLine1 to appear. If it never does, the setters
                // below still run.
                while (!browser.TextBoxByNameExists("AddressLine1", "UseRegEx") && CF.ElapsedTime(setStartTime) < 30) //wait for address fields
                { CF.WaitUsingTicks(1); }
                CF.WaitUsingTicks(1); //wait for address fields to populate prior to replacing
                infoBox.Update(browser.SafehWnd(), "Setting Address Line 1", LogFileName, false);
                if (browser.TextBoxByNameSetValue("AddressLine1", ho.Address, "Highlight") == "NoPage") { return "NoPage"; }
                CF.WaitUsingTicks(1);
                // Line 2 is entered only when the property's record has a second line, which is
                // the value written.
                if (!String.IsNullOrWhiteSpace(ho.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("AddressLine2", ho.Address2, "Highlight") == "NoPage") { return "NoPage"; }
                    CF.WaitUsingTicks(1);
                }
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                if (browser.TextBoxByNameSetValue("City", ho.City, "Highlight") == "NoPage") { return "NoPage"; }
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("State", ho.State, "Highlight", "DispatchChange") == "NoPage") { return "NoPage"; }
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName, false);
                if (browser.TextBoxByNameSetValue("PostalCode", ho.Zip, "Highlight") == "NoPage") { return "NoPage"; }
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked Submit Address", LogFileName, false);
                CF.WaitUsingTicks(2);
                // Submits the address for standardization. Any message the site returns is handled
                // just below and again after the fill block.
                ClickValidate();

                if (browser.DivByTextExists("Address Standardization determined this address may have a possible apartment/unit number. Please verify and validate again", "DontRunSecondCheck"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("AddressLine2", "APT " + ho.Address2, "Highlight") == "NoPage") { return "NoPage"; }
                    infoBox.Update(browser.SafehWnd(), "Clicked Validate Address", LogFileName, false);
                    ClickValidate();
                }

                browser.WaitForComplete();
                CF.WaitUsingTicks(3);

                //confirm the date
                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
                // The date is read back after setting because a validation popup can alter it. It
                // is set once more on a mismatch, and that second attempt is not read back.
                if (browser.TextBoxByNameSetValue("DefaultPPEffDate", policyEffectiveDate, "Highlight") == "NoPage") { return "NoPage"; }
                if (browser.TextBoxByNameGetValue("DefaultPPEffDate") != policyEffectiveDate) //make sure date set correctly if it popped up a data validation error
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Effective Date Again", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("DefaultPPEffDate", policyEffectiveDate, "Highlight") == "NoPage") { return "NoPage"; }
                }
            }

            //handle the address standardization message
            AddressStandCheck = false;
            // This runs on every call, not only the first. The message text is read through the
            // Selenium driver only when the browser is AutomateChrome. AddressStandCheck becomes
            // true when any gw-message element exists, whatever its text.
            if (browser.DivByClassExists("gw-message"))
            {
                try
                {
                    string message = string.Empty;
                    AutomateChrome chrome = browser as AutomateChrome;
                    if (chrome != null)
                    {
                        var messages = chrome._driver.FindElements(By.ClassName("gw-message"));
                        if (messages.Count > 0)
                        {
                            message = messages[0].Text;
                            AddressStandCheck = true;
                        }
                    }
                    if (message.Contains("Address Standardization"))
                    {
                        // In hands-free mode the standardized address is accepted with OK; in
                        // interactive mode the user is told to do this below.
                        if (handsFree == true)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName, false);
                            if (browser.DivByIdClick("PropertyAddressDV-OKButton1", "Highlight") == "NoPage") { return "NoPage"; }
                        }
                    }
                }
                catch { }
            }

            if (handsFree == true)
            {
                //move to next page
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName, false);
                ClickNext();
            }
            else
            {
                if (AddressStandCheck == true)
                    infoBox.Update(browser.SafehWnd(), "Address Standardization determined possible apartment/unit number. Please click on the OK button at the bottom of the screen & then click Next To Begin a Quote", LogFileName, true);
                else
                    infoBox.Update(browser.SafehWnd(), "New Quote Page Complete.  Verify entries and Click Next", LogFileName, true);
            }

            setStartTime = DateTime.Now;
            // The page counts as left once the producer code list is gone. Each tick checks for
            // site errors. In hands-free mode, after 30 seconds Next is clicked on every further
            // pass, because setStartTime is not reset.
            while (browser.SelectListByNameExists("MIG_NewQuote_New-CreateNewQuoteScreen-OrganizationDV-ProducerCode", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //page has not truly move forward, fail-safe
            {
                CheckForError();
                CF.WaitUsingTicks(1);
                if (handsFree == true && CF.ElapsedTime(setStartTime) > 30)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Next Button Again", LogFileName, false);
                    ClickNext();
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Clicks the "Submit Address" div. A "NoPage" result only ends this method and is not
        /// passed on to the caller.
        /// </summary>
        private void ClickValidate()
        {
            if (browser.DivByTextClick("Submit Address", "Highlight", "NoRegEx") == "NoPage") { return; }
        }

        /// <summary>
        /// Clicks the div whose text equals text when it exists. For the default "Next" it falls
        /// back to a "Next &gt;" div; for any other text nothing is clicked when the div is
        /// missing.
        /// </summary>
        private void ClickNext(string text = "Next")
        {
            if (browser.DivByTextExists(text, "NoRegEx", "DontRunSecondCheck")) //page may have already moved on
            { browser.DivByTextClick(text, "NoRegEx", "Highlight"); }
            else
            {
                if (text == "Next") //page may use a different next click element
                { browser.DivByTextClick("Next >", "NoRegEx", "Highlight"); }
            }
        }

        /// <summary>
        /// Returns "Closed Unexpectedly" when a browser action reports that the page is gone, and
        /// "" once the page has moved on or the global flags end the wait.
        /// </summary>
        private string PolicyInfoPage() //Page 2
        {
            infoBox.Update(browser.SafehWnd(), "Policy Info Page", LogFileName, false);

            //fill in the policy info
            if (PolicyInfoVisited == false)
            {
                PolicyInfoVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Property Occupancy", LogFileName, false);
                // Occupancy is chosen by clicking the span whose text equals propertyOccupancy, so
                // the value must match the site's label exactly.
                if (browser.SpanByTextClick(propertyOccupancy, "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
                WaitForLoadingScreen();

                // Only "Secondary/Seasonal" occupancy asks for the months unoccupied and the
                // primary policy number.
                if (propertyOccupancy == "Secondary/Seasonal")
                {
                    CF.WaitUsingTicks(2);
                    infoBox.Update(browser.SafehWnd(), "Setting Months unoccupied", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("noOfMonthsRangeInput", monthsUnoccupied, "DispatchChange") == "NoPage") { return "Closed Unexpectedly"; }

                    infoBox.Update(browser.SafehWnd(), "Setting Primary Policy Number", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("policyNumber", primaryPolicy, "DispatchChange") == "NoPage") { return "Closed Unexpectedly"; }
                }

                WaitForLoadingScreen();
                // Each of the following lists is set only when it is present on the page.
                // WaitForLoadingScreen between the steps lets the page redraw after each
                // dispatched change.
                if (browser.SelectListByNameExists("occupancyRangeInput", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Property Occupancy", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("occupancyRangeInput", occupancyType, "Highlight", "DispatchChange") == "NoPage") { return "Closed Unexpectedly"; }
                }
                WaitForLoadingScreen();
                if (browser.SelectListByNameExists("ResidenceType", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Residence Type", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("ResidenceType", structureType, "Highlight", "DispatchChange") == "NoPage") { return "Closed Unexpectedly"; }
                }

                CF.WaitUsingTicks(2);
                if (browser.SelectListByNameExists("NumUnits", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting # of units in building", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("NumUnits", unitsInBuilding, "Highlight", "DispatchChange") == "NoPage") { return "Closed Unexpectedly"; }
                }
                WaitForLoadingScreen();
                if (browser.SelectListByNameExists("FloorNum", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Floor", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("FloorNum", unitFloor, "Highlight", "DispatchChange") == "NoPage") { return "Closed Unexpectedly"; }
                }
            }

            if (handsFree == true)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);
                ClickNext();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }

            // The ResidenceType list marks that the page has not advanced. The primary-home
            // warning is answered only once: a note is added to pqMessages and Next is clicked
            // again. Any later appearance is left for the user or the flags.
            bool messageClosed = false; //warning is only answered once
            while (browser.SelectListByNameExists("ResidenceType", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
                if (handsFree == true && browser.DivByTextExists("Warning: Primary home must be insured with Mercury", "DontRunSecondCheck") && !messageClosed)
                {
                    messageClosed = true;
                    pqMessages += "Warning: Primary home must be insured with Mercury.\n";
                    ClickNext();
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }
    }
}
