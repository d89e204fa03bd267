/*
 * Automates several pages of a quoting website in a browser: state registration, insurance score,
 * ordering the score, the vehicle items page and the specialty items page. Each page method takes
 * data from the shared driversList and autosList and either fills the fields and clicks Continue
 * when handsFree is set, or posts a prompt in infoBox and leaves the user to act. It then polls
 * until an element found only on that page disappears, or until NextSite or CancelQuoting is set.
 * A browser helper returning "NoPage" makes a page method return "Closed Unexpectedly"; otherwise
 * it returns an empty string. Visited flags keep the registration and item pages from being filled
 * a second time. ItemPage calls FillAutoInfo once per vehicle, which either looks the vehicle up
 * by VIN or describes it by year, make and model before setting cost and safety fields.
 */
using AngleSharp.Html.Parser;
using DocumentFormat.OpenXml.Office.Word;
using OpenQA.Selenium;
using CyviRix.Automation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.Eventing.Reader;
using System.Linq;
using static CyviRix.QRGlobals;

namespace CyviRix
{
    public sealed partial class Site_AutoOwners_Auto : Automation.WebSiteAutoCarrier, IDisposable
    {
        #region StateRegistrationPage

        /// <summary>
        /// Handles the state registration page: enters the first driver's birth date, license
        /// state, license number and SSN, unchecks the drivers and vehicles the site has
        /// pre-filled, then continues or waits for the user. Returns "Closed Unexpectedly" when any
        /// helper reports "NoPage", otherwise an empty string once the page has been left.
        /// </summary>
        private string StateRegistrationPage()
        {
            infoBox.Update(browser.SafehWnd(), "State Registration Page", LogFileName);
            // The visited flag is set before any field is touched, so a later call on the same run
            // skips all filling, even if this pass returned early, and goes straight to the
            // continue-and-wait part.
            if (StateRegistrationPageVisited == false)
            {
                StateRegistrationPageVisited = true;
                // The birth date is written only when a date is on file and the month box is still
                // empty, so a value the site already shows is not overwritten.
                if (!String.IsNullOrWhiteSpace(driversList[0].DateOfBirth) && String.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("dateOfBirthMonth0")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                    // The three substrings assume the formatted date has a two-digit month at 0, a
                    // two-digit day at 3 and a four-digit year at 6; for example "04/09/1985"
                    // gives "04", "09" and "1985".
                    if (browser.TextBoxByIdSetValue("dateOfBirthMonth0", CF.DateWithSlash224(driversList[0].DateOfBirth).Substring(0, 2), new String[] { "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                    if (browser.TextBoxByIdSetValue("dateOfBirthDay0", CF.DateWithSlash224(driversList[0].DateOfBirth).Substring(3, 2), new String[] { "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                    if (browser.TextBoxByIdSetValue("dateOfBirthYear0", CF.DateWithSlash224(driversList[0].DateOfBirth).Substring(6, 4), new String[] { "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (!String.IsNullOrWhiteSpace(driversList[0].LicenseState))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Licensed State", LogFileName);
                    if (browser.SelectListByIdSetBySelection("licenseState0", driversList[0].LicenseState, new String[] { "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (!String.IsNullOrWhiteSpace(driversList[0].LicenseNumber))
                {
                    // The stored license number is decrypted first, then hyphens are stripped, so
                    // "A12-345-678" would be typed as "A12345678".
                    string dl = Encryption.DecryptIt(driversList[0].LicenseNumber);
                    dl = dl.Replace("-", "");
                    infoBox.Update(browser.SafehWnd(), "Setting License Number", LogFileName);
                    // The "Password" option is passed for the license number and each SSN part,
                    // alongside "Highlight".
                    if (browser.TextBoxByIdSetValue("licenseNumber0", dl, new String[] { "Highlight", "Password" }) == "NoPage")
                        return "Closed Unexpectedly";

                }

                if (!String.IsNullOrWhiteSpace(driversList[0].SSN))
                {
                    // Only the digits of the decrypted SSN are kept; the three boxes are filled
                    // only when exactly nine digits remain, and otherwise the SSN is skipped.
                    string ssn = CF.GetNumbersOnly(Encryption.DecryptIt(driversList[0].SSN));
                    if (ssn.Length == 9)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Social Security Number", LogFileName);
                        // Nine digits split as 3, 2 and 4 across ssn10, ssn20 and ssn30;
                        // "123456789" becomes "123", "45" and "6789".
                        if (browser.TextBoxByIdSetValue("ssn10", ssn.Substring(0, 3), new String[] { "Highlight", "Password" }) == "NoPage")
                            return "Closed Unexpectedly";
                        if (browser.TextBoxByIdSetValue("ssn20", ssn.Substring(3, 2), new String[] { "Highlight", "Password" }) == "NoPage")
                            return "Closed Unexpectedly";
                        if (browser.TextBoxByIdSetValue("ssn30", ssn.Substring(5, 4), new String[] { "Highlight", "Password" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // The pre-filled tables can only be read through Selenium elements, so this step
                // runs only when the browser is an AutomateChrome; any exception while scanning is
                // swallowed and the page carries on.
                try
                {
                    AutomateChrome chrome = browser as AutomateChrome;
                    if (chrome != null)
                    {
                        ReadOnlyCollection<IWebElement> tables = chrome.FindElementsByXPath("//table");
                        foreach (IWebElement t in tables)
                        {
                            // Only visible tables with text are looked at. A table whose text
                            // mentions "VIN" goes to VehiclesTable and one mentioning "License"
                            // goes to DriversTable; a table containing both words is passed to
                            // both.
                            if (t.Displayed && !String.IsNullOrWhiteSpace(t.Text))
                            {
                                if (t.Text.Contains("VIN"))
                                    VehiclesTable(t);
                                if (t.Text.Contains("License"))
                                    DriversTable(t);
                            }
                        }
                    }
                }
                catch { }
            }

            // In handsFree mode Continue is clicked here; otherwise the user gets a prompt and
            // must press Continue themselves.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByValueClick("Continue", new String[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "State Registration Page.  Verify Information and Click continue", LogFileName, true);
            }

            // Polls once per tick while the license state list is still present, which means the
            // page has not moved on yet, running CheckForErrors on each pass so site errors are
            // noticed while waiting.
            while (browser.SelectListByIdExists("licenseState0") && !NextSite && !CancelQuoting)
            {
                CheckForErrors();
                CF.WaitUsingTicks(1);
            }

            return "";

        }

        /// <summary>
        /// Walks the driver rows of the pre-filled table and unchecks every checked driver box,
        /// setting the rejection drop-down and reason to "Other" for each one. Drivers are numbered
        /// from 1. The walk ends when FindElement finds no name field for the next number and
        /// throws, which the empty catch absorbs.
        /// </summary>
        private void DriversTable(IWebElement t)
        {
            int driverNum = 1;
            bool wantToQuote = false;
            IWebElement findDriverFirstName = null;

            try
            {
                do
                {
                    // Field ids are built from the driver number, so driver 2 reads "firstName2"
                    // and "lastName2".
                    findDriverFirstName = t.FindElement(By.XPath(".//*[@id=\"firstName" + driverNum.ToString() + "\"]"));
                    string firstName = findDriverFirstName.GetAttribute("value");
                    string lastName = t.FindElement(By.XPath(".//*[@id=\"lastName" + driverNum.ToString() + "\"]")).GetAttribute("value");
                    string driverName = firstName + " " + lastName;

                    // wantToQuote is reset to false on every pass, so the branch below runs for
                    // every driver row that is found.
                    wantToQuote = false;

                    if (!wantToQuote)
                    {
                        infoBox.Update(browser.SafehWnd(), "Unchecking driver " + driverName, LogFileName);
                        // The inner loop keeps advancing driverNum while a checkbox with that
                        // number exists, so one outer pass can clear several consecutive drivers;
                        // the outer do-while then tries the next number, which normally throws and
                        // ends the method.
                        while (browser.CheckBoxByIdExists("driverSelectedBox" + driverNum.ToString()))
                        {
                            if (browser.CheckBoxByIdChecked("driverSelectedBox" + driverNum.ToString()))
                            {
                                // Unchecking alone is not enough here; the drop-down and reason
                                // for that same driver number are set right after it.
                                browser.CheckBoxByIdUnCheck("driverSelectedBox" + driverNum.ToString(), new String[] { "Highlight" });
                                browser.SelectListByIdSetBySelection("driverRejectedDropDown" + driverNum, "Other", new String[] { "Highlight" });
                                browser.TextBoxByIdSetValue("driverRejectedReason" + driverNum, "Other", new String[] { "Highlight" });
                            }
                            driverNum += 1;
                        }
                    }
                } while (findDriverFirstName.Displayed == true);
            }
            catch { }
        }

        /// <summary>
        /// Does the same for pre-filled vehicles, numbered from 0: each checked
        /// "vehicleSelectedBox" is unchecked and its rejection drop-down and reason set to "Other".
        /// As with drivers, the walk stops when the next modelYear element cannot be found and the
        /// resulting exception is caught.
        /// </summary>
        private void VehiclesTable(IWebElement t)
        {
            int autoNum = 0;
            bool wantVehicle = false;
            IWebElement findAuto = null;
            try
            {
                do
                {
                    wantVehicle = false;
                    // The year and make-model values are read but not used further; the lookup
                    // mainly serves to confirm that a row with this number exists.
                    findAuto = t.FindElement(By.XPath(".//*[@id=\"modelYear" + autoNum.ToString() + "\"]"));
                    string year = findAuto.GetAttribute("value");
                    string makeModel = t.FindElement(By.XPath(".//*[@id=\"makeModel" + autoNum.ToString() + "\"]")).GetAttribute("value");

                    infoBox.Update(browser.SafehWnd(), "Checking vehicles pre-filled by Auto Owners . . .", LogFileName);
                    if (!wantVehicle)
                    {
                        infoBox.Update(browser.SafehWnd(), "Unchecking vehicle...", LogFileName);
                        // autoNum advances for every existing checkbox, checked or not, so by the
                        // time the outer loop repeats it points past the last box found.
                        while (browser.CheckBoxByIdExists("vehicleSelectedBox" + autoNum.ToString()))
                        {
                            if (browser.CheckBoxByIdChecked("vehicleSelectedBox" + autoNum.ToString()))
                            {
                                browser.CheckBoxByIdUnCheck("vehicleSelectedBox" + autoNum.ToString(), new String[] { "Highlight" });
                                browser.SelectListByIdSetBySelection("vehicleRejectedDropDown" + autoNum.ToString(), "Other", new String[] { "Highlight" });
                                browser.TextBoxByIdSetValue("vehicleRejectedReason" + autoNum.ToString(), "Other", new String[] { "Highlight" });
                            }
                            autoNum += 1;
                        }
                    }
                } while (findAuto.Displayed);

            }
            catch { }
        }

        #endregion


        #region InsuranceScorePage

        /// <summary>
        /// Handles the insurance score page: clicks Continue in handsFree mode, otherwise prompts
        /// the user, then waits until the "selectScoreSource" list is gone.
        /// </summary>
        private string InsuranceScorePage()
        {
            infoBox.Update(browser.SafehWnd(), "Insurance Score Page", LogFileName);

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByValueClick("Continue", new String[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Insurance Score Page Complete.  Verify Information and Click Continue", LogFileName, true);
            }

            // The score source list marks this page; once it is gone the method returns an empty
            // string.
            while (browser.SelectListByIdExists("selectScoreSource") && !NextSite && !CancelQuoting)
            {
                CheckForErrors();
                CF.WaitUsingTicks(1);
            }

            return "";
        }

        #endregion

        #region OrderInsuranceScorePage

        /// <summary>
        /// Handles the page for ordering the insurance score. In handsFree mode it selects the
        /// option with value "1" in the score driver list before clicking Continue, then waits for
        /// that list to disappear.
        /// </summary>
        private string OrderInsuranceScorePage()
        {
            infoBox.Update(browser.SafehWnd(), "Order Insurance Score Page", LogFileName);

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Order Insurance Score", LogFileName);
                // Selection here is by option value rather than by visible text.
                if (browser.SelectListByIdSetByValue("selectScoreDriver", "1", new String[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByValueClick("Continue", new String[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Order Insurance Score Page Complete.  Verify Information and Click Continue", LogFileName, true);
            }

            while (browser.SelectListByIdExists("selectScoreDriver") && !NextSite && !CancelQuoting)
            {
                CheckForErrors();
                CF.WaitUsingTicks(1);
            }

            return "";
        }

        #endregion

        #region ItemPage

        /// <summary>
        /// Handles the vehicle items page: on the first visit it adds and fills one item per entry
        /// in autosList through FillAutoInfo, then continues or prompts, and waits until the first
        /// item's statCode list is gone. The site shows three item slots per screen, which
        /// FillAutoInfo maps to with x % 3.
        /// </summary>
        private string ItemPage()
        {
            infoBox.Update(browser.SafehWnd(), "Items - Vehicle Page", LogFileName);

            // As on the registration page, the flag is set before filling, so a return visit only
            // continues and waits.
            if (!ItemPageVisited)
            {
                ItemPageVisited = true;
                for (int x = 0; x < autosList.Count; x++)
                {

                    // The first vehicle uses the slot already on the page; each later one needs
                    // the "add" button to open another slot.
                    if (x > 0) 
                    {
                        // For the fourth vehicle (x == 3) the list is paged forward first with
                        // "Next Vehicles >>" and then a slot is added, so that vehicle lands in
                        // slot 1 of the new screen.
                        if (x == 3)
                        {
                            if (browser.LinkByTextClick("Next Vehicles >>", new String[] { "Highlight" }) == "NoPage")
                                return "Closed Unexpectedly";
                            CF.WaitUsingTicks(2.0);
                            if (browser.ButtonByIdClick("add", new String[] { "Highlight" }) == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        else
                        {

                            if (browser.ButtonByIdClick("add", new String[] { "Highlight" }) == "NoPage")
                                return "Closed Unexpectedly";
                            CF.WaitUsingTicks(2.0);
                        }

                    }

                    FillAutoInfo(x);
                    // FillAutoInfo can set CancelQuoting or NextSite, for example while waiting on
                    // the user, and the remaining vehicles are then skipped.
                    if (CancelQuoting || NextSite) { break; }

                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByValueClick("Continue", new String[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Vehicles Page Complete.  Verify Information and Click Continue", LogFileName, true);
            }

            // Guards the second Continue click so it happens at most once per call.
            bool alreadyClicked = false;
            while (browser.SelectListByIdExists("statCode1") && !NextSite && !CancelQuoting)
            {
                CheckForErrors();
                CF.WaitUsingTicks(1);
                // When the site warns that a VIN could not be validated, a handsFree run clicks
                // Continue again once to go past the warning; in manual mode the warning is left
                // for the user.
                if(handsFree && !alreadyClicked && browser.ListItemByTextExists("Warning: Unable to validate Vehicle Identification Number", new String[] { "UseRegEx" }))
                {
                    alreadyClicked = true;
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue Again", LogFileName);
                    if (browser.ButtonByValueClick("Continue", new String[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
            }

            return "";
        }

        /// <summary>
        /// Fills slot (x % 3) + 1 on the items page with vehicle x from autosList. With a VIN it
        /// types it and runs the lookup, falling back to a describe form when the site cannot find
        /// it; without a VIN it uses the describe form by year, make and model. It then sets cost
        /// new, air bag, anti-lock brakes and anti-theft. A "NoPage" result from any helper simply
        /// returns, since this method has no result value.
        /// </summary>
        private void FillAutoInfo(int x)
        {
            CF.WaitUsingTicks(1);
            // Maps the vehicle index to its on-screen slot: x = 0 gives 1, x = 2 gives 3, and x =
            // 3 wraps back to 1 after ItemPage has paged forward.
            int autoNum = (x % 3) + 1;

            string bodyStyle = "Private Passenger";
            // Years from 1 to 1980 pick the pre-1981 item type; a year of 0 or less counts as
            // unknown and keeps the default.
            if (autosList[x].Year > 0 && autosList[x].Year < 1981)
                bodyStyle = "Private Passenger - before 1981";

            infoBox.Update(browser.SafehWnd(), "Setting Item Type", LogFileName);
            string elementId = "statCode" + autoNum.ToString();
            if (browser.SelectListByIdSetBySelection(elementId, bodyStyle, new String[] { "Highlight" }) == "NoPage")
                return;

            elementId = "vinOrSerialNumber" + autoNum.ToString();
            if (!String.IsNullOrWhiteSpace(autosList[x].VIN))
            {
                infoBox.Update(browser.SafehWnd(), "Setting VIN", LogFileName);
                // The VIN field gets "Change" and "Blur" so the page reacts to the new value
                // before the lookup button is clicked.
                if (browser.TextBoxByIdSetValue(elementId, autosList[x].VIN, new String[] { "Highlight", "Change", "Blur", "NoRegEx" }) == "NoPage")
                    return;

                infoBox.Update(browser.SafehWnd(), "Clicked Lookup", LogFileName);
                elementId = "lookupButton" + autoNum.ToString();
                if (browser.ButtonByIdClick(elementId, new String[] { "Highlight", "NoRegEx", "RealClick", "Change", "Blur" }) == "NoPage")
                    return;

                CF.WaitUsingTicks(1);
                // When the lookup fails the site shows a not-found section whose describe link
                // opens the year, make and model selectors; the ids here use x + 1.
                if (browser.DivByIdIsVisible("vinNotFoundSection" + (x + 1).ToString()))
                {
                    browser.LinkByIdClick("vinNotFoundDescribeLink" + (x + 1).ToString());
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Setting Year", LogFileName);
                    // "FireJQChg" is passed so the year change reaches the page, which then loads
                    // the make list; the pause afterwards gives it time before the make is set.
                    if (browser.SelectListByIdSetBySelection("selectedYear", autosList[x].Year.ToString(), new String[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                        return;

                    CF.WaitUsingTicks(1);
                    if (!String.IsNullOrWhiteSpace(autosList[x].Make))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Make", LogFileName);
                        // Make and model are matched by partial text in upper case; if the model
                        // selection still comes back empty after a two-tick wait, a better match
                        // is looked for below.
                        if (browser.SelectListByIdSetBySelectionPartialMatch("selectedMake", autosList[x].Make.ToUpper(), new String[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                            return;

                        CF.WaitUsingTicks(1);
                        if (!String.IsNullOrWhiteSpace(autosList[x].Model))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName);
                            if (browser.SelectListByIdSetBySelectionPartialMatch("selectedModel", autosList[x].Model.ToUpper(), new String[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                                return;

                            CF.WaitUsingTicks(2);
                            if (String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("selectedModel")))
                            {
                                string selectionValue = "";
                                if (handsFree)
                                {
                                    
                                    // In handsFree mode the raw upper-cased model is the fallback
                                    // if no option matches all of its words.
                                    selectionValue = autosList[x].Model.ToUpper();

                                    try
                                    {
                                        // An option qualifies only if it contains the first word
                                        // of the model and every other word as well; for a model
                                        // "CIVIC LX" an option containing both "CIVIC" and "LX" is
                                        // picked, and the first such option wins.
                                        string[] modelsplit = autosList[x].Model.ToUpper().Split(' ');
                                        if(modelsplit.Length > 0)
                                        {
                                            List<String> modelList = browser.SelectListByIdGetAllSelectionsReturnList("selectedModel");
                                            foreach(string m in modelList)
                                            {
                                                if(m.ToUpper().Contains(modelsplit[0]))
                                                {
                                                    bool matchAll = true;
                                                    foreach(string ms in modelsplit)
                                                    {
                                                        if (!m.Contains(ms))
                                                            matchAll = false;
                                                    }

                                                    if(matchAll)
                                                    {
                                                        selectionValue = m;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch { }

                                }
                                else
                                {
                                    // In manual mode a topmost combo box dialog lists the site's
                                    // model options and blocks until closed; the trimmed text the
                                    // user leaves in it becomes the selection.
                                    infoBox.Update(browser.SafehWnd(), string.Format("Select Model for {0} {1}, set as {2} in QR", autosList[x].Year, autosList[x].Make, autosList[x].Model), LogFileName, true);
                                    SetCoordinates();
                                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                                    CB.txtMessage.Text = string.Format("Select Model for {0} {1}, set as {2} in QR", autosList[x].Year, autosList[x].Make, autosList[x].Model);
                                    CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("selectedModel");
                                    CB.lblEntry.Text = "Model";
                                    CB.cboComboBox.SelectedItem = "";
                                    CB.TopMost = true;
                                    CB.ShowDialog();

                                    selectionValue = CB.cboComboBox.Text.Trim();
                                    CB = null;
                                }

                                if (browser.SelectListByIdSetBySelectionPartialMatch("selectedModel", selectionValue, new String[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                                    return;
                                CF.WaitUsingTicks(2);
                            }
                        }

                        // Body type is only dealt with when the list exists and nothing is
                        // selected in it yet.
                        if(browser.SelectListByIdExists("selectedBodyType") && String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("selectedBodyType")))
                        {
                            string bodyTypeSelection = "";

                            List<String> bodyTypeList = browser.SelectListByIdGetAllSelectionsReturnList("selectedBodyType");
                            if (handsFree)
                            {

                                // handsFree first tries the vehicle's own body style text as a
                                // partial match.
                                bodyTypeSelection = autosList[x].BodyStyle.ToUpper();

                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), string.Format("Select Body Style for {0} {1}, set as {2} in QR", autosList[x].Year, autosList[x].Make, autosList[x].Model), LogFileName, true);
                                SetCoordinates();
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                                CB.txtMessage.Text = string.Format("Select Body Style for {0} {1}, set as {2} in QR", autosList[x].Year, autosList[x].Make, autosList[x].Model);
                                CB.cboComboBox.DataSource = bodyTypeList;
                                CB.lblEntry.Text = "Model";
                                CB.cboComboBox.SelectedItem = "";
                                CB.TopMost = true;
                                CB.ShowDialog();

                                bodyTypeSelection = CB.cboComboBox.Text.Trim();
                                CB = null;
                            }
                            if (browser.SelectListByIdSetBySelectionPartialMatch("selectedBodyType", bodyTypeSelection, new String[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                                return;

                            // If that matched nothing, the first entry in the list is used; with
                            // an empty list the earlier text is tried again.
                            if(handsFree && string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("selectedBodyType")))
                            {
                                if (bodyTypeList.Count > 0)
                                    bodyTypeSelection = bodyTypeList[0];

                                if (browser.SelectListByIdSetBySelectionPartialMatch("selectedBodyType", bodyTypeSelection, new String[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                                    return;
                            }

                            CF.WaitUsingTicks(2);
                        }

                        // When the lookup options panel is showing, the options button is clicked
                        // so the options table is displayed.
                        if (browser.DivByIdIsVisible("vehicleLookupOptionsDiv"))
                        {
                            if (browser.ButtonByIdClick("showOptions", new String[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return;
                        }
                        AutomateChrome chrome = browser as AutomateChrome;
                        if (chrome != null)
                        {
                            try
                            {
                                // In handsFree mode the first row of the options table is clicked;
                                // in manual mode the user picks an option and the code waits until
                                // the table is hidden. Failures to find or click the table are
                                // swallowed.
                                IWebElement optionsTable = chrome.FindElementById("table", "optionsTable");
                                if (handsFree)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Clicked Option", LogFileName);

                                    try
                                    {
                                        chrome.ClickElement(optionsTable.FindElements(By.XPath(".//tr"))[0]);
                                    }
                                    catch { }
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Select Proper Option for the Vehicle and click Save.", LogFileName, true);
                                    while (optionsTable.Displayed && !CancelQuoting && !NextSite)
                                        CF.WaitUsingTicks(1);
                                }
                            }
                            catch { }
                        }

                        // Save is clicked only when the site enables it. A disabled Save in
                        // handsFree mode means the vehicle could not be identified, so a zero
                        // quote is recorded with that reason, result and valid are set, and the
                        // browser is closed before returning.
                        if (browser.ButtonByIdExists("vehicleLookupSubmit"))
                        {
                            if (!browser.ButtonByIdDisabled("vehicleLookupSubmit"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
                                if (browser.ButtonByIdClick("vehicleLookupSubmit", new String[] { "Highlight", "NoRegEx" }) == "NoPage")
                                    return;
                            }
                            else
                            {
                                if (handsFree)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Error getting Vehicle Info.", LogFileName);
                                    CreateZeroQuote(string.Format("VIN not validated on the site for {0}", autosList[x]));
                                    result = "Error Quoting";
                                    valid = false;
                                    browser.Close();
                                    return;
                                }

                                infoBox.Update(browser.SafehWnd(), "Verify Selections for the Vehicle and click Save.", LogFileName, true);
                                // In manual mode the code waits until the lookup form and its Save
                                // button go away, or the run is cancelled or moved on.
                                while (browser.ButtonByIdExists("vehicleLookupSubmit") && !CancelQuoting && !NextSite)
                                    CF.WaitUsingTicks(1);
                            }
                        }
                    }

                    // Inside the VIN-not-found path, air bag and anti-theft are set only when
                    // their lookups return a non-blank value.
                    if (!String.IsNullOrWhiteSpace(autosList[x].PassiveRestraints))
                    {
                        string passiveRestraints = GetAirbag(autosList[x].PassiveRestraints);
                        if (!String.IsNullOrWhiteSpace(passiveRestraints))
                        {
                            elementId = "airBag" + autoNum.ToString();
                            infoBox.Update(browser.SafehWnd(), "Setting Air Bag", LogFileName);
                            if (browser.SelectListByIdSetBySelection(elementId, passiveRestraints, new String[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return;
                        }
                    }

                    if (!String.IsNullOrWhiteSpace(autosList[x].AntiLockBrakes))
                    {
                        elementId = "antilockBrakes" + autoNum.ToString();
                        infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName);
                        if (browser.SelectListByIdSetBySelection(elementId, autosList[x].AntiLockBrakes, new String[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return;
                    }

                    if (!String.IsNullOrWhiteSpace(autosList[x].AntiTheft))
                    {
                        string antiTheft = GetAntiTheft(autosList[x].AntiTheft);
                        if (!String.IsNullOrWhiteSpace(antiTheft))
                        {
                            elementId = "antitheft" + autoNum.ToString();
                            infoBox.Update(browser.SafehWnd(), "Setting Anti-Theft", LogFileName);
                            if (browser.SelectListByIdSetBySelection(elementId, antiTheft, new String[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return;
                        }
                    }
                }

            }
            else
            {
                // Without a VIN the describe link for this slot opens the same year, make and
                // model selectors used by the VIN fallback.
                elementId = "noVinDescribeLink" + autoNum.ToString();
                infoBox.Update(browser.SafehWnd(), "Clicked Describe item", LogFileName);
                if (browser.LinkByIdClick(elementId, new String[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return;

                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Year", LogFileName);
                if (browser.SelectListByIdSetBySelection("selectedYear", autosList[x].Year.ToString(), new String[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    return;

                CF.WaitUsingTicks(1);
                // A blank make is replaced with "Not Listed Below"; if the partial match still
                // leaves the make list unselected, that option is chosen and the make is typed by
                // hand instead.
                string make = autosList[x].Make.ToUpper();
                if (String.IsNullOrWhiteSpace(make))
                    make = "Not Listed Below";

                infoBox.Update(browser.SafehWnd(), "Setting Make", LogFileName);
                if (browser.SelectListByIdSetBySelectionPartialMatch("selectedMake", make, new String[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    return;

                CF.WaitUsingTicks(1);
                if (String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("selectedMake")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Make to Not Listed Below", LogFileName);
                    if (browser.SelectListByIdSetBySelectionPartialMatch("selectedMake", "Not Listed Below", new String[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                        return;
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Setting Make", LogFileName);
                    // Only the first four characters of the make are typed into the override box,
                    // so "CHEVROLET" becomes "CHEV"; a keyup is sent afterwards so the page
                    // registers the typed text.
                    if (browser.TextBoxByIdTypeUsingKeyboard("overrideMake", make.Length > 4 ? make.Substring(0, 4) : make, 0.2, new String[] { "Highlight", "NoRegEx", "DispatchChange", "DispatchInput" }) == "NoPage")
                        return;
                    browser.ElementByIdDispatchKeyup("overrideMake");

                    infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName);
                    if (browser.TextBoxByIdTypeUsingKeyboard("overrideModel", autosList[x].Model.ToUpper(), 0.2, new String[] { "Highlight", "NoRegEx", "DispatchChange", "DispatchInput" }) == "NoPage")
                        return;

                    infoBox.Update(browser.SafehWnd(), "Setting Type", LogFileName);
                    // Choosing the first type radio button finishes the hand-entered make and
                    // model.
                    if (browser.RadioButtonByIdClick("selectedType1", new String[] { "Highlight", "NoRegEx", "DispatchChange", "DispatchInput" }) == "NoPage")
                        return;
                }
                else
                {
                    string model = autosList[x].Model.ToUpper();
                    if (String.IsNullOrWhiteSpace(model))
                        model = "Not Listed Below";

                    infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName);
                    if (browser.SelectListByIdSetBySelectionPartialMatch("selectedModel", model, new String[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                        return;

                    CF.WaitUsingTicks(1);

                    // Ford F-series names are reduced to the part before the first space with the
                    // hyphen removed, so "F-150 XL" becomes "F150". A model with no space makes
                    // IndexOf return -1, Substring then throws, and the model is left as it was.
                    if (make == "FORD" && model.Contains("F-"))
                    {
                        try
                        {
                            model = model.Substring(0, model.IndexOf(" ")).Replace("-", "");

                        }
                        catch { }
                    }

                    // The helper picks the closest option from the site's model list; when it
                    // returns a non-blank name the model is selected a second time with it.
                    model = CF.GetVehicleModelMatch(browser.SelectListByIdGetAllSelectionsReturnList("selectedModel"), model);
                    if (!String.IsNullOrWhiteSpace(model))
                    {

                        infoBox.Update(browser.SafehWnd(), "Setting Model Again", LogFileName);
                        if (browser.SelectListByIdSetBySelectionPartialMatch("selectedModel", model, new String[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                            return;

                        CF.WaitUsingTicks(1);
                    }

                    // If no model is selected even then, "Not Listed Below" is chosen and the full
                    // model is typed into the override box.
                    if (String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("selectedModel")))
                    {
                        model = autosList[x].Model.ToUpper();

                        infoBox.Update(browser.SafehWnd(), "Setting Model to Not Listed Below", LogFileName);
                        if (browser.SelectListByIdSetBySelectionPartialMatch("selectedModel", "Not Listed Below", new String[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                            return;
                        CF.WaitUsingTicks(1);

                        infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName);
                        if (browser.TextBoxByIdTypeUsingKeyboard("overrideModel", autosList[x].Model.ToUpper(), 0.2, new String[] { "Highlight", "NoRegEx", "DispatchChange", "DispatchInput" }) == "NoPage")
                            return;

                        infoBox.Update(browser.SafehWnd(), "Setting Type", LogFileName);
                        if (browser.RadioButtonByIdClick("selectedType1", new String[] { "Highlight", "NoRegEx", "DispatchChange", "DispatchInput" }) == "NoPage")
                            return;
                    }
                    else
                    {
                        if (browser.SelectListByIdExists("selectedModelTrim"))
                        {
                            var trimValues = browser.SelectListByIdGetAllSelectionsReturnList("selectedModelTrim");
                            // Takes the first trim option that is not blank; when every option is
                            // blank, trim is null and no trim is selected.
                            string trim = trimValues.FirstOrDefault(d => !String.IsNullOrWhiteSpace(d));

                            infoBox.Update(browser.SafehWnd(), "Setting trim", LogFileName);
                            if (trim != null && browser.SelectListByIdSetBySelection("selectedModelTrim", trim, new String[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                                return;
                            CF.WaitUsingTicks(1);

                        }

                        infoBox.Update(browser.SafehWnd(), "Clicked Options", LogFileName);
                        if (browser.ButtonByIdClick("showOptions", new String[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return;

                        try
                        {
                            AutomateChrome chrome = browser as AutomateChrome;
                            if (chrome != null)
                            {
                                try
                                {
                                    infoBox.Update(browser.SafehWnd(), "Clicked First Option", LogFileName);
                                    IWebElement optionsTable = chrome.FindElementById("table", "optionsTable");
                                    // The option clicked is the second row nested inside the
                                    // table's second row; any missing row or failed click is
                                    // swallowed and the save still goes ahead.
                                    chrome.ClickElement(optionsTable.FindElements(By.XPath(".//tr"))[1].FindElements(By.XPath(".//tr"))[1]);

                                }
                                catch { }
                            }
                        }
                        catch { }
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
                // The describe path clicks Save without checking whether the button is enabled.
                if (browser.ButtonByIdClick("vehicleLookupSubmit", new String[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return;

                CF.WaitUsingTicks(1);
            }

            // Cost new is filled only when the field exists and is empty. Non-digits are removed
            // from the stored value, and a result of exactly "0" is replaced with 30000.
            if (browser.TextBoxByIdExists("costNew" + autoNum.ToString()) && String.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("costNew" + autoNum.ToString())))
            {
                string costNew = CF.GetNumbersOnly(autosList[x].CostNewValue);
                if (costNew == "0") costNew = "30000";
                infoBox.Update(browser.SafehWnd(), "Setting Cost New", LogFileName);
                if (browser.TextBoxByIdSetValue("costNew" + autoNum.ToString(), costNew, new String[] { "Highlight", "NoRegEx", "Blur" }) == "NoPage")
                    return;
            }

            // The steps from here on apply to every vehicle, whether or not it had a VIN. Unlike
            // the earlier block, these calls do not check whether the lookups returned a blank
            // value.
            if (!String.IsNullOrWhiteSpace(autosList[x].PassiveRestraints))
            {
                string passiveRestraints = GetAirbag(autosList[x].PassiveRestraints);
                elementId = "airBag" + autoNum.ToString();
                infoBox.Update(browser.SafehWnd(), "Setting Air Bag", LogFileName);
                if (browser.SelectListByIdSetBySelection(elementId, passiveRestraints, new String[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return;
            }

            if (!String.IsNullOrWhiteSpace(autosList[x].AntiLockBrakes))
            {
                elementId = "antilockBrakes" + autoNum.ToString();
                infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName);
                if (browser.SelectListByIdSetBySelection(elementId, autosList[x].AntiLockBrakes, new String[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return;
            }

            if (!String.IsNullOrWhiteSpace(autosList[x].AntiTheft))
            {
                string antitheft = GetAntiTheft(autosList[x].AntiTheft);
                elementId = "antitheft" + autoNum.ToString();
                infoBox.Update(browser.SafehWnd(), "Setting Anti-Theft", LogFileName);
                if (browser.SelectListByIdSetBySelection(elementId, antitheft, new String[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return;
            }
        }
        #endregion

        #region SpecialtyItemsPage

        /// <summary>
        /// Handles the specialty items page: Continue is clicked whether or not the run is
        /// handsFree, and the method then waits until the "Add Specialty Item" button is gone.
        /// </summary>
        private string SpecialtyItemsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Specialty Items Page", LogFileName);

            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
            if (browser.ButtonByValueClick("Continue", new String[] { "NoRegEx", "Highlight" }) == "NoPage")
                return "Closed Unexpectedly";

            // This wait ends as soon as the add button disappears, or when NextSite or
            // CancelQuoting is set.
            while (browser.ButtonByValueExists("Add Specialty Item") && !NextSite && !CancelQuoting)
            {
                CheckForErrors();
                CF.WaitUsingTicks(1);
            }

            return "";
        }

        #endregion
    }
}
