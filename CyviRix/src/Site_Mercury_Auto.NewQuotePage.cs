/*
 * Drives a carrier's new-quote web screen through the browser wrapper. NewQuote picks a producer
 * (agency) code and checks that Personal Auto is offered for the quoted state. It then fills the
 * first driver's name and birth date, the client's contact and address details and the effective
 * date, and gets past the screen by clicking Next or waiting for the user. The form-entry block is
 * guarded by NewQuotePageVisited; that flag is cleared only by the refresh retry, so later calls
 * go straight to the message check, the TX step and the wait loop. Failures are reported through
 * the return value, result, valid and CreateZeroQuote.
 */
using AngleSharp.Html.Dom;
using AngleSharp.Text;
using DocumentFormat.OpenXml.EMMA;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.EllaNia;
using RestSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.Eventing.Reader;
using System.Diagnostics.Tracing;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Reflection.Emit;
using System.Text.Json;
using System.Threading;
using System.Timers;
using System.Web;
using System.Web.UI.WebControls;
using System.Windows;
using System.Windows.Forms;
using System.Xml.Linq;
using static System.Net.Mime.MediaTypeNames;
using Cookie = OpenQA.Selenium.Cookie;
using DataTable = System.Data.DataTable;
using Timer = System.Threading.Timer;

namespace CyviRix
{
    public sealed partial class Site_Mercury_Auto : WebSiteAutoCarrier
    {
        #region Page Controlling Functions
        /// <summary>
        /// Creates a new quote on the site
        /// </summary>
        private string NewQuote()
        {
            GetElementCount();
            infoBox.Update(browser.SafehWnd(), "New Quote Page", LogFileName);
            // Waits for the page load and one more tick before reading the producer-code list, so
            // the dropdown values are present.
            browser.WaitForComplete();
            CF.WaitUsingTicks(1);
            // The flag is set before any field is touched, so a call that returns early part way
            // through will not refill the form on the next call.
            if (!NewQuotePageVisited)
            {
                NewQuotePageVisited = true;
                //click producer code (agency box) in New Quote Page
                //if it is not empty or 0 set
                var currentAgency = browser.SelectListByNameGetSelection("CreateNewQuoteScreen-OrganizationDV-ProducerCode", "UseRegEx");
                //get all agency drop down items
                var driverList = browser.SelectListByNameGetAllSelectionsReturnList("CreateNewQuoteScreen-OrganizationDV-ProducerCode", "UseRegEx"); 
                // A code is only chosen when the site shows no selection; a code the site
                // preselects is kept, and the global agency is left unchanged.
                if (currentAgency == "<none selected>")
                {
                    //if global agency is empty or there is only 1 option in agency drop down, select it
                    if (string.IsNullOrEmpty(agency) || !driverList.Contains(agency))
                    {
                        if (driverList.Contains("<none selected>"))
                        {
                            driverList.Remove("<none selected>");
                        }

                        if (driverList.Count == 1)
                        {
                            //select the item in the Agency drop down
                            agency = driverList[0];
                            infoBox.Update(browser.SafehWnd(), "Setting Agency", LogFileName);
                            // The wrapper returns "NoPage" when the browser window is gone; every
                            // such result is passed straight back to the caller instead of
                            // continuing.
                            if (browser.SelectListByNameSetBySelection("CreateNewQuoteScreen-OrganizationDV-ProducerCode", agency, "Highlight", "DispatchChange")
                                == "NoPage") return "NoPage";
                        }
                        else if (driverList.Count > 1)
                        {
                            //if handshot is true and there are multiple options
                            if (handsFree)
                            {
                                //loop through agency drop down
                                foreach (var a in driverList)
                                {
                                    // Tries each code in order and stops at the first one whose
                                    // page shows the Personal Auto radio and a base state (line
                                    // breaks removed) equal to the full state name for the quoted
                                    // abbreviation.
                                    infoBox.Update(browser.SafehWnd(), "Setting Agency", LogFileName);
                                    //set the value to each item in the agency drop down
                                    if (browser.SelectListByNameSetBySelection("CreateNewQuoteScreen-OrganizationDV-ProducerCode", a, "Highlight", "DispatchChange")
                                        == "NoPage") return "NoPage";
                                    //wait for agency to be selected
                                    CF.WaitUsingTicks(5);
                                    //if Personal auto option is visible and the value matches the state we need it to, break the loop. 
                                    //This will not be done for all states, but for the ones that bug out and remain on new quote.
                                    browser.WaitForComplete();
                                    if (browser.RadioButtonByValueExists("PersonalAuto") 
                                        && (browser.DivByIdGetText("MIG_NewQuote_New-CreateNewQuoteScreen-OrganizationDV-DefaultBaseState")
                                            .Replace("\r\n", "")) == CF.GetStateFromAbrev(state))
                                    {
                                        agency = a;
                                        break;
                                    }
                                }
                                // Falls back to the first code only when agency is still blank; if
                                // no code matched, the dropdown itself stays on the last code
                                // tried.
                                if (string.IsNullOrWhiteSpace(agency)) agency = driverList[0];
                                aqMessages += "Agency set to " + agency + " to complete quote";
                            }
                            else
                            {
                                //let the user pick the agency in a dialog and wait for the answer
                                SetCoordinates();
                                // Passing true keeps this message in front of the user while the
                                // dialog is open.
                                infoBox.Update(browser.SafehWnd(), "Select Agency", LogFileName, true);
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                                CB.txtMessage.Text = "Please Select Agency:";
                                driverList.Remove("<none selected>");
                                CB.cboComboBox.DataSource = driverList;
                                CB.lblEntry.Text = "Agency:";
                                CB.cboComboBox.SelectedItem = "";
                                CB.TopMost = true;
                                // ShowDialog blocks until the user closes the box, so agency is
                                // read only after a choice is made.
                                CB.ShowDialog();

                                //update global agency and set dropdown to what we are updating
                                agency = CB.cboComboBox.Text;

                                //save default if user checked the always use
                                if (CB.chkbxAlwaysUse.Checked)
                                {
                                    // Builds a one-item save request. When a "MercuryAgency"
                                    // default already exists its Id is reused; otherwise the Id
                                    // type's default value is sent.
                                    var items = new List<CarrierDefault>();
                                    items.Add(new CarrierDefault
                                    {
                                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                        Carrier_Id = Carrier_Id,
                                        DefaultName = "MercuryAgency",
                                        DefaultValue = CB.cboComboBox.Text,
                                        Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "MercuryAgency")?.Id ?? default
                                    });
                                    QRFrontDoorClient.SaveCarrierDefaults(items);
                                }
                                // Drops the reference so the next prompt builds a fresh dialog.
                                CB = null;

                                infoBox.Update(browser.SafehWnd(), "Setting Agency", LogFileName);
                                if (browser.SelectListByNameSetBySelection("CreateNewQuoteScreen-OrganizationDV-ProducerCode", agency, "Highlight", "DispatchChange")
                                    == "NoPage") return "NoPage";
                            }

                        }
                        else
                        {
                            // No producer codes were found at all, so a zero quote is recorded
                            // with the error before either mode continues.
                            CreateZeroQuote("Error getting Agency codes from site.");
                            if (handsFree)
                            {
                                result = "Site Error";
                                valid = false;
                                CF.WaitUsingTicks(3);
                                // In hands-free mode the browser is closed and the quote is marked
                                // invalid. The method then returns without the steps below.
                                browser.Close();
                                if (browser.DialogBoxExist("Message from webpage"))
                                {
                                    browser.CloseDialogNoTitle();
                                }
                                infoBox.Update(browser.SafehWnd(), "", LogFileName);
                                return "";
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Error getting Agency codes from site, update Agency Code to continue the quote.", LogFileName, true);
                                // Manual mode polls once per tick until the URL no longer contains
                                // the site check string, the user skips or cancels, or the
                                // base-state field matches the quoted state's full name.
                                while (browser.GETURL().Contains("mercury") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                {
                                    CF.WaitUsingTicks(1);

                                    if (browser.DivByIdGetText("MIG_NewQuote_New:CreateNewQuoteScreen:OrganizationDV:DefaultBaseState-inputEl")
                                        == CF.GetStateFromAbrev(state))
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // The stored agency exists in the dropdown, so it is applied directly
                        // without prompting.
                        infoBox.Update(browser.SafehWnd(), "Setting Agency", LogFileName);
                        if (browser.SelectListByNameSetBySelection("CreateNewQuoteScreen-OrganizationDV-ProducerCode", agency, "Highlight", "DispatchChange")
                                    == "NoPage") return "NoPage";
                    }
                }

                // Click a new line of business and Continue
                if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
                CF.WaitUsingTicks(1);

                //For OH (or if there is only 1 agency), Personal Auto does not show until default base state has been matched.  This is the workaround for this.
                var defaultBaseState = (browser.DivByIdGetText("MIG_NewQuote_New-CreateNewQuoteScreen-OrganizationDV-DefaultBaseState")
                                            .Replace("\r\n", ""));
                // Runs whichever branch chose the agency: without the Personal Auto radio and a
                // matching base state the quote cannot proceed.
                if (!browser.RadioButtonByValueExists("PersonalAuto") 
                    || defaultBaseState != CF.GetStateFromAbrev(state))
                {
                    if (handsFree)
                    {
                        // Hands-free mode records the reason with the agency code and state, marks
                        // the quote invalid and closes the browser.
                        CreateZeroQuote("Agency Code used (" + agency + ") cannot quote " + state + ". Update defaults or login manually to verify.");
                        result = "Site Error";
                        valid = false;
                        CF.WaitUsingTicks(3);
                        browser.Close();
                        if (browser.DialogBoxExist("Message from webpage"))
                        {
                            browser.CloseDialogNoTitle();
                        }
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                        return "";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Agency Code used (" + agency + ") cannot quote " + state + ", update Agency Code to continue the quote.", LogFileName, true);
                        // Code to allow a user to pause to change default state or different agency code.
                        CreateZeroQuote("Agency Code used (" + agency + ") cannot quote " + state + ".");
                        // Leaves when the user has fixed the agency or base state, navigated off
                        // the site, skipped or cancelled.
                        while (browser.GETURL().Contains("mercury") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            CF.WaitUsingTicks(1);
                            if (browser.RadioButtonByValueExists("PersonalAuto") 
                                && (browser.DivByIdGetText("MIG_NewQuote_New-CreateNewQuoteScreen-OrganizationDV-DefaultBaseState").Replace("\r\n", "")) == CF.GetStateFromAbrev(state))
                            {
                                break;
                            }
                        }
                    }
                }

                CF.WaitUsingTicks(1);
                // Some page layouts label the product with a span and others only expose the radio
                // input, so the click method depends on which is present.
                if (!browser.SpanByTextExists("Personal Auto"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Personal Auto", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("MIG_NewQuote_New-CreateNewQuoteScreen-ProductListDV-ProductsRangeID", "PersonalAuto", "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Personal Auto", LogFileName);

                    if (browser.SpanByTextClick("Personal Auto", "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                }

                CF.WaitUsingTicks(2);
                browser.WaitForComplete();

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                // The first entry of driversList is used as the named insured, so the list must
                // hold at least one driver.
                if (browser.TextBoxByNameSetValue("FirstName", driversList[0].NameFirst, "Highlight") == "NoPage") return "NoPage";

                // There is a bug on OH-First, it will clear middle name on pages that is required until click somewhere or next
                if (!string.IsNullOrWhiteSpace(driversList[0].NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Initial", LogFileName);
                    // Only the first character of the middle name is entered.
                    if (browser.TextBoxByNameSetValue("MiddleName", driversList[0].NameMiddle.Substring(0, 1), "Highlight") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }

                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByNameSetValue("LastName", driversList[0].NameLast, "Highlight") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                if (browser.TextBoxByNameSetValue("DOBDV-DOB", driversList[0].DateOfBirth, "Highlight") == "NoPage") return "NoPage";

                CF.WaitUsingTicks(0.3);

                // Very important, validate address will potentially update zip starting with the city
                // zip should always be entered after city and state.
                if (!string.IsNullOrWhiteSpace(driversList[0].NameSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName);
                    // Dots are removed before the special-character cleanup, e.g. "Jr." is passed
                    // on as "Jr".
                    if (browser.TextBoxByNameSetValue("Suffix2", CF.RemoveSpecialCharacters(driversList[0].NameSuffix.Replace(".", "")), "Highlight") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(0.3);
                }

                infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName);
                if (browser.TextBoxByNameSetValue("NationalSubscriberNumber", phoneNumber, "Highlight") == "NoPage") return "NoPage";

                CF.WaitUsingTicks(0.3);
                browser.WaitForComplete();

                if (!string.IsNullOrWhiteSpace(client.EmailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName);
                    if (browser.TextBoxByNameSetValue("EmailAddress1", client.EmailAddress, "Highlight") == "NoPage") return "NoPage";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks(0.3);
                }

                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                if (browser.TextBoxByNameSetValue("City", client.City, "Highlight") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                if (browser.SelectListByNameSetBySelection("State", client.State, "Highlight", "DispatchChange") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                if (browser.TextBoxByNameSetValue("PostalCode", client.Zip, "Highlight") == "NoPage") return "NoPage";

                // Address lines are entered after the zip, keeping the city, state and zip order
                // given above.
                infoBox.Update(browser.SafehWnd(), "Setting Address Line 1", LogFileName);
                if (browser.TextBoxByNameSetValue("AddressLine1", client.Address, "Highlight") == "NoPage") return "NoPage";
                if (!string.IsNullOrWhiteSpace(client.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName);
                    if (browser.TextBoxByNameSetValue("AddressLine2", client.Address2, "Highlight") == "NoPage") return "NoPage";
                }

                // A "Validate" button is used when shown; otherwise the "Submit Address" button is
                // clicked.
                if (browser.DivByTextExists("Validate"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Validate Address", LogFileName);
                    if (browser.DivByTextClick("Validate", "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(0.3);
                }
                else
                {
                    if (browser.DivByTextClick("Submit Address", "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(0.3);
                }

                // Fixes Address on OH as well as fixing addresses that have a unit/apt number in the address
                if (browser.DivByTextExists("Address Standardization determined this address may have a possible apartment/unit number. Please verify and validate again", "DontRunSecondCheck"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName);
                    if (browser.TextBoxByNameSetValue("AddressLine2", "APT " + client.Address2, "Highlight") == "NoPage") return "NoPage";

                    infoBox.Update(browser.SafehWnd(), "Clicked Validate Address", LogFileName);
                    if (browser.DivByTextClick("Validate", "Highlight") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(0.5);
                }

                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                if (browser.TextBoxByNameSetValue("DefaultPPEffDate", policyEffectiveDate, "Highlight") == "NoPage") return "NoPage";

                // Sometimes OH-First bugs out and won't set the date, it'll reload the screen clearing your entries.
                if (browser.TextBoxByNameGetValue("DefaultPPEffDate") != policyEffectiveDate)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Effective Date Again", LogFileName);
                    if (browser.TextBoxByNameSetValue("DefaultPPEffDate", policyEffectiveDate, "Highlight") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(0.3);
                }
            }

            // Runs on every call, including calls that skip form entry. The message text is only
            // read under AutomateChrome; other browsers leave text empty and fl false, so nothing
            // waits.
            if (browser.DivByClassExists("message"))
            {
                var text = string.Empty;
                bool fl = false;
                if (browser is AutomateChrome)
                {
                    var driver = browser as AutomateChrome;
                    var reset = driver._driver.FindElements(By.ClassName("message"));
                    if (reset.Count > 0)
                    {
                        text = reset[0].Text;
                        fl = true;
                    }
                }
                if (text.Contains("Address Standardization"))
                {
                    infoBox.Update(browser.SafehWnd(), "Address Standardization determined possible apartment/unit number. Please click on the OK button at the bottom of the screen & then click Next To Begin a Quote", LogFileName, true);
                    // Waits until no element with class "message" is left, meaning the user has
                    // dismissed the address notice, or until skip or cancel.
                    while (fl && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);
                        if (browser is AutomateChrome)
                        {
                            var driver = browser as AutomateChrome;
                            var reset = driver._driver.FindElements(By.ClassName("message"));
                            if (reset.Count > 0) fl = true;
                            else fl = false;
                        }
                    }
                }

            }

            //TX requires another radio button after new quote to see fields.  If not selected after loading correctly, Primary Family Member appears later 
            //With required field.  Can't go the other direction due to forcing police auto on states that don't want personal auto.
            if (state == "TX")
            {
                // Finds the cell labelled "Private Passenger Auto", moves up to its parent, and,
                // if that row holds more than one descendant, hovers over the second one and
                // presses the space bar to select it. The browser is brought to the front first so
                // the key press reaches it.
                if (browser is AutomateChrome)
                {
                    var driver = browser as AutomateChrome;
                    string xpath = "//td[text()=\"Private Passenger Auto\"]";
                    var reset = driver._driver.FindElements(By.XPath(xpath));
                    if (reset.Count > 0)
                    {
                        reset = reset[0].FindElements(By.XPath("./.."));
                        if (reset.Count > 0)
                        {
                            if (reset[0].FindElements(By.XPath(".//*")).Count > 1)
                            {
                                browser.BringToFront();
                                driver.actions.MoveToElement(reset[0].FindElements(By.XPath(".//*"))[1]).Build().Perform();
                                CF.WaitUsingTicks(1);
                                Keyboard.PressSpaceBar();
                            }
                        }
                    }
                }
            }

            CF.WaitUsingTicks(1);
            // Hands-free mode clicks Next itself and reports "Closed Unexpectedly" if the page is
            // gone; manual mode only prompts the user to check the entries and click Next.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                if (browser.DivByTextClick("Next", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {

                infoBox.Update(browser.SafehWnd(), "New Quote Page Complete.  Verify entries and Click Next To Continue", LogFileName, true);
            }

            // Wait until the user has completed the New Quote Screen, or Loading.. is still shown
            DateTime timeout = DateTime.Now;
            // The producer-code list still existing means the browser is still on the new-quote
            // screen; the loop also ends on skip or cancel.
            while (browser.SelectListByNameExists("MIG_NewQuote_New-CreateNewQuoteScreen-OrganizationDV-ProducerCode", "UseRegEx") && (!QRGlobals.NextSite && !QRGlobals.CancelQuoting))
            {
                CheckForError();
                CF.WaitUsingTicks(0.3);

                // Sometimes NH-FM will give a loading failed message without progressing past New Quote, if so click Next again 20 seconds after loading screen
                if (handsFree && CF.ElapsedTime(timeout) > 20)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Next Button Again", LogFileName);
                    if (browser.DivByTextClick("Next", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // Sometimes FM will bug out and not continue beyond new quote page.
                if (handsFree && CF.ElapsedTime(timeout) > 60)
                {
		    // After 60 seconds the first time, the page is refreshed and NewQuotePageVisited is
		    // cleared, so the next call fills the form again. A second timeout records a zero
		    // quote, logs out and closes the browser.
		    if (!NewQuotePageAlreadyRefreshed)
                    {
			infoBox.Update(browser.SafehWnd(), "Trying New Quote Page again.", LogFileName);
			NewQuotePageAlreadyRefreshed = true;
			browser.Refresh();
			NewQuotePageVisited = false;
			return "";	
		    }
		    else
		    {
                    	CreateZeroQuote("Error on site starting a quote, please try again.");
		    	valid = false;
                    	ClickLogout();
                    	CF.WaitUsingTicks(0.3);
                    	browser.Close();
                    	return "";

		    }
                }
            }

            // Reached once the screen has been left or the user skipped or cancelled; the caller
            // handles the next page.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        #endregion
        #region Basic Website Controlling
        private string RadioButtonByIdClick(string identifier, params string[] args)
        {
            if (browser is AutomateChrome driver)
            {
                try
                {
                    Logging.writeLog("Attempting to CLICK RADIOBUTTON with an ID of " + identifier, LogFileName); 
                    string name = args.Contains("NoRegEx") ? $@"//input[@id=""{identifier}""][@type='radio']" : $@"//input[contains(@id, ""{identifier}"")][@type='radio']";
                    var elements = driver._driver.FindElements(By.XPath(name));
                    if (elements.Count > 0)
                    {
                        driver.HighlightElement(elements[0]);
                        var parentElement = elements[0].FindElement(By.XPath($@"./.."));
                        driver.ClickElement(driver.Parent(parentElement, 1, "*"));    
                        return "";
                    }
                    else
                    {
                        Logging.writeLog("RADIOBUTTON with an ID of " + identifier + " not found", LogFileName);
                        return "";
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("ERROR " + ex.Message, LogFileName);
                    // A lost browser or closed window maps to "NoPage", like the other page
                    // helpers; any other exception returns "Failed".
                    if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("no such window: target window already closed")) return "NoPage";
                    return "Failed";
                }
            }
            else return "";
        }
        #endregion
    }
}
