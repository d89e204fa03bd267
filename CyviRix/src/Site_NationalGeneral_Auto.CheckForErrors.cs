/*
 * Inspects the current quote page through the Chrome automation after a step and deals with any
 * error, rule or notice it finds. Depending on the case, it works around a known problem, or
 * records a zero quote and logs out in a hands-free run, or tells the user and polls until the
 * problem is gone or quoting is cancelled or skipped. The checks share class state: aqMessages
 * collects text for the quote, most hands-free aborts set valid to false and result to "Error",
 * and QRGlobals.CancelQuoting and QRGlobals.NextSite end every wait loop. CheckPDWithBICoverage
 * and GetInternationalDriverOnPolicy adjust or report coverage limits and add notes to aqMessages.
 * The two CustomPromptBox overloads show a modal combo box and return the chosen text, and the
 * second can also save that choice as a carrier default.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq.Expressions;
using OpenQA.Selenium;
using System.Data;
using System.Data.OleDb;
using System.Collections.ObjectModel;
using System.ServiceProcess;
using System.Runtime.InteropServices;
using CyviRix.EllaNia;
using System.Linq;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_NationalGeneral_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// Checks the page in a fixed order. First comes the ctl00_MainContent_lblMessages span,
        /// whose four known messages are tested independently, so more than one can act. Then come
        /// the blue rule divs, then one chain of alternatives that starts with red rule divs, and
        /// last the lstErrors list. The chain falls through to the label, red-text and rule-list
        /// checks only when no red div exists. Several branches return early, so later checks run
        /// only when earlier ones found nothing or chose to continue.
        /// </summary>
        private void CheckForErrors()
        {
            // Any exception in the body is swallowed by the empty catch at the end, so a failed
            // lookup or parse ends the check silently and the caller carries on.
            try
            {
                // Only the Chrome automation is handled; for any other browser type the method
                // does nothing.
                if (browser is AutomateChrome)
                {
                    AutomateChrome automateChrome = browser as AutomateChrome;

                    if (browser.SpanByIdExists("ctl00_MainContent_lblMessages"))
                    {
                        string errorMessage = browser.SpanByIdGetText("ctl00_MainContent_lblMessages");

                        if (errorMessage.Contains("Driver License format is invalid"))
                        {
                            // This is the hands-free abort pattern used throughout: record a zero
                            // quote with the message, log out, wait one tick, mark the run invalid
                            // with result "Error", and close the browser.
                            if (handsFree)
                            {
                                CreateZeroQuote(errorMessage, "Driver License format is invalid", aqMessages);
                                infoBox.Update(browser.SafehWnd(), "Driver License format is invalid...Clicked Log Out", LogFileName, false);
                                browser.LinkByIdClick("lblLogOut");
                                CF.WaitUsingTicks(1);
                                valid = false;
                                result = "Error";
                                browser.Close();
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Driver License format is invalid. Fix license on site or close site to run the next quote.", LogFileName, false);

                                // Polls once per tick until the license number box leaves the
                                // page, or the user cancels quoting or skips to the next site.
                                while ((browser.TextBoxByIdExists("ctl00_MainContent_ucInsuredDriver_txtDLNumber")) && QRGlobals.CancelQuoting == false && QRGlobals.NextSite == false)
                                    CF.WaitUsingTicks(1);
                            }
                        }

                        if (errorMessage.Contains("option for Marital Status"))
                        {
                            // The names come from the driver form now on screen and are matched
                            // against driversList by case-insensitive containment, so a page name
                            // "ANN" matches a list entry "Anne".
                            string FirstName = browser.TextBoxByIdGetValue("ctl00_MainContent_ucInsuredDriver_txtFirstName");
                            string LastName = browser.TextBoxByIdGetValue("ctl00_MainContent_ucInsuredDriver_txtLastName");
                            // n starts at 0, so when no list entry matches both names, the first
                            // driver's marital status is used.
                            int n = 0;

                            //Find driver in the list
                            for (int i = 0; i < driversList.Count; i++)
                            {
                                if (driversList[i].NameFirst.ToUpper().Contains(FirstName.ToUpper()))
                                {
                                    if(driversList[i].NameLast.ToUpper().Contains(LastName.ToUpper()))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Selecting Marital Status for " + driversList[i].NameFirst + " " + driversList[i].NameLast, LogFileName, false);
                                        n = i;
                                        break;
                                    }
                                }
                            }

                            string MaritalStatus = GetMaritalStatus(driversList[n].MaritalStatus);

                            // A "NoPage" result from the select helper ends the whole check at
                            // once, skipping every later block.
                            if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredDriver_ddlMaritalStatus", MaritalStatus, LogFileName) == "NoPage")
                                return;
                        }

                        if (errorMessage.Contains("needs to be reviewed before continuing"))
                        {
                            // The driver number is the second space-separated word of the message,
                            // parsed as an integer. A second word of "2" selects driver 2, and the
                            // row id is built from driver - 1, giving
                            // ..._rpDrivers_ctl01_trDriver. A non-numeric word throws and the
                            // outer catch ends the check.
                            int driver = int.Parse(errorMessage.Split(' ')[1]);
                            IWebElement DriverRow = automateChrome.FindElementById("tr", $"ctl00_MainContent_ucInsuredDriverSchedule_rpDrivers_ctl0{driver - 1}_trDriver");

                            //Some AL Below Standard drivers aren't qualified to delete, but they are just fine hitting continue
                            if (DriverRow.Text.Contains("(0)"))
                            {
                                // The row is deleted and Continue is clicked, then the method
                                // returns without running any of the remaining checks.
                                DeleteDriver(DriverRow);
                                infoBox.Update(browser.SafehWnd(), "Deleting driver", LogFileName, false);
                                browser.LinkByIdClick("ctl00_MainContent_btnContinue", "Highlight");
                                CF.WaitUsingTicks(1);
                                return;
                            }
                            else if (handsFree)
                            {
                                CreateZeroQuote(errorMessage, "Driver needs to be reviewed", aqMessages);
                                infoBox.Update(browser.SafehWnd(), "Driver needs to be reviewed...Clicked Log Out", LogFileName, false);
                                browser.LinkByIdClick("lblLogOut");
                                CF.WaitUsingTicks(1);
                                valid = false;
                                result = "Error";
                                browser.Close();
                            }
                            else
                            {
                                // This path is not hands-free. The wait below polls until the
                                // messages span is gone, or quoting is cancelled or skipped.
                                infoBox.Update(browser.SafehWnd(), "A driver needs to be reviewed. Fix/Delete driver and Click Continue, or close site to run the next quote.", LogFileName, true);

                                while (browser.SpanByIdExists("ctl00_MainContent_lblMessages") && QRGlobals.CancelQuoting == false && QRGlobals.NextSite == false)
                                    CF.WaitUsingTicks(1);
                            }
                        }


                        if (errorMessage.Contains("The same Drivers License Number has been listed on multiple drivers"))
                        {
                            // This inner try keeps a parse or lookup failure in the
                            // duplicate-license handling away from the outer catch, so the blue,
                            // red and list checks below still run.
                            try
                            {
                                var duplicateDrivers = new List<IWebElement>(); 
                                // The red rule divs are read here because each duplicate-license
                                // line names one driver whose table row is collected.
                                ReadOnlyCollection<IWebElement> RulesRedMessage = automateChrome.FindElementsByXPath("//div[@class=\"rulesRed\"]");

                                if (RulesRedMessage.Count > 0)
                                {
                                    foreach (var message in RulesRedMessage)
                                    {
                                        if (message.Text.Contains("The same Drivers License Number has been listed on multiple drivers"))
                                        {
                                            // The driver number is the single character at index
                                            // 23 of the rule text, parsed as one digit. The row id
                                            // then uses driver - 1, so the character '3' gives
                                            // ..._ctl02_trDriver.
                                            int driver = int.Parse((message.Text[23]).ToString());
                                            duplicateDrivers.Add(automateChrome.FindElementById("tr", $"ctl00_MainContent_ucInsuredDriverSchedule_rpDrivers_ctl0{driver -1}_trDriver"));
                                        }
                                    }

                                    

                                    // Compares every pair of collected rows by first name (column
                                    // 2) and last name (column 3). On the first pair with equal
                                    // names, the later row (index y) is deleted, Continue is
                                    // clicked and the method returns, so at most one driver is
                                    // removed per call. If no pair matches, nothing is deleted and
                                    // the checks below still run.
                                    for (int i = 0; i < duplicateDrivers.Count; i++)
                                    {
                                        string firstName = duplicateDrivers[i].FindElement(By.XPath("./td[2]")).Text.Trim();
                                        string lastName = duplicateDrivers[i].FindElement(By.XPath("./td[3]")).Text.Trim();
                                        string driverName = firstName + " " + lastName;

                                        for (int y = i+1; y < duplicateDrivers.Count; y++)
                                        {
                                            string y_firstName = duplicateDrivers[y].FindElement(By.XPath("./td[2]")).Text.Trim();
                                            string y_lastName = duplicateDrivers[y].FindElement(By.XPath("./td[3]")).Text.Trim();
                                            string y_driverName = y_firstName + " " + y_lastName;
                                            // Names are compared as "first last" in lower case, so
                                            // "ann lee" and "ANN LEE" count as the same driver.
                                            if (driverName.ToLower() == y_driverName.ToLower())
                                            {
                                                DeleteDriver(duplicateDrivers[y]);
                                                infoBox.Update(browser.SafehWnd(), "Deleting duplicate driver: " + y_driverName, LogFileName, false);
                                                browser.LinkByIdClick("ctl00_MainContent_btnContinue", "Highlight");
                                                CF.WaitUsingTicks(1);
                                                return;
                                            }
                                        }
                                    }
                                }

                            }
                            catch
                            {
                            }
                        }
                    }




                    // Blue rule divs are only informational. Their text is added to aqMessages
                    // with a blank line after each, skipping any that contain "Rules Evaluation"
                    // and any whose text is already present.
                    if (browser.DivByClassExists("rulesBlue"))
                    {
                        // The red divs are fetched here only to decide whether to stop after the
                        // blue messages are collected.
                        ReadOnlyCollection<IWebElement> RulesRedMessage = automateChrome.FindElementsByXPath("//div[@class=\"rulesRed\"]");
                        ReadOnlyCollection<IWebElement> RulesBlueMessage = automateChrome.FindElementsByXPath("//div[@class=\"rulesBlue\"]");

                        try
                        {
                            if (RulesBlueMessage.Count > 0)
                            {
                                for (int i = 0; i < RulesBlueMessage.Count; i++)
                                {
                                    if (RulesBlueMessage[i].Text.Contains("Rules Evaluation"))
                                    {

                                    }
                                    else if (!aqMessages.Contains(RulesBlueMessage[i].Text))
                                        aqMessages += RulesBlueMessage[i].Text + "\r\n\r\n";
                                }
                            }

                            // With blue messages and no red ones, the method returns and skips
                            // every later check, including lstErrors.
                            if (RulesBlueMessage.Count > 0 && RulesRedMessage.Count == 0) { return; }
                        }
                        catch
                        {

                        }


                    }



                    // This if starts the else-if chain below, so the label, red-text and rule-list
                    // branches are tried only when no rulesRed div exists.
                    if (browser.DivByClassExists("rulesRed"))
                    {
                        try
                        {
                            ReadOnlyCollection<IWebElement> RulesRedMessage = automateChrome.FindElementsByXPath("//div[@class=\"rulesRed\"]");

                            if (RulesRedMessage.Count > 0)
                            {
                                // The first red message becomes the zero-quote reason, while all
                                // red texts, joined with "\n", are appended to aqMessages.
                                string errorMessage = RulesRedMessage[0].Text;

                                aqMessages += string.Join<string>("\n", RulesRedMessage.Select(x => x.Text)) + "\r\n";

                                List<string> US_MDonLicense = new List<string>();

                                // For each loss payee rule, the character at index 21 of its text
                                // is kept and later passed to AddLossPayee, one call per matching
                                // rule.
                                foreach(IWebElement er in RulesRedMessage)
                                {
                                    if (er.Text.Contains("Ownership of Financed requires the entry of a Loss Payee"))
                                        US_MDonLicense.Add(er.Text.ElementAt(21).ToString());
                                }


                                // The loss payee fix runs whether or not handsFree is set. It
                                // notes the placeholder payee in addDesc, opens the loss payee
                                // editor and adds each payee. It then clicks Continue twice with
                                // three-tick waits and returns, skipping the wait loop.
                                if(US_MDonLicense.Count > 0)
                                {
                                    addDesc += @"At least 1 of the vehicles listed require a Loss Payee. ""Unknown"" was entered in order to receive a quote. This info must be adjusted with valid contact information to be able to bind" + "\r\n";
                                    infoBox.Update(browser.SafehWnd(), "Clicked Edit Loss Payee", LogFileName, false);
                                    browser.LinkByIdClick("ctl00_MainContent_btnLossPayee");
                                    CF.WaitUsingTicks(2);

                                    foreach(string i in US_MDonLicense)
                                    {
                                        AddLossPayee(i);
                                    }


                                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                                    browser.LinkByIdClick("ctl00_MainContent_btnContinue", "Highlight");
                                    CF.WaitUsingTicks(3);

                                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                                    browser.LinkByIdClick("ctl00_MainContent_btnContinue", "Highlight");
                                    CF.WaitUsingTicks(3);
                                    return;

                                }
                                else if (handsFree == true)
                                {
                                    // Select(...).Contains tests for an exact text match of one
                                    // red message, not a substring.
                                    if (RulesRedMessage.Select(t => t.Text).Contains("G1044 - UnitNumber : 1 - COMP must be written if TOW is written."))
                                    {

                                        // The second entry (index 1) of the COMP limits list is
                                        // chosen. With fewer than two options, the indexer throws
                                        // and this block's catch ends the handling.
                                        List<string> comprehensiveList = browser.SelectListByIdGetAllSelectionsReturnList("ctl00_MainContent_ctl07_CoverageVehicleRepeater_ctl00_ucSingleVehicle_ucSingleDDL_Vehicle1_COMP_ddlLimits");
                                        browser.SelectListByIdSetBySelection("ctl00_MainContent_ctl07_CoverageVehicleRepeater_ctl00_ucSingleVehicle_ucSingleDDL_Vehicle1_COMP_ddlLimits", comprehensiveList[1]);
                                        aqMessages += @"Comprehensive set to " + comprehensiveList[1] + @" to complete quote." + "\r\n";

                                        // Collision is raised the same way only when it shows "No
                                        // Coverage"; comprehensiveList is reused to hold the
                                        // collision options.
                                        if (browser.SelectListByIdGetSelection("ctl00_MainContent_ctl07_CoverageVehicleRepeater_ctl00_ucSingleVehicle_ucSingleDDL_Vehicle1_COLL_ddlLimits") == "No Coverage")
                                        {
                                            comprehensiveList = browser.SelectListByIdGetAllSelectionsReturnList("ctl00_MainContent_ctl07_CoverageVehicleRepeater_ctl00_ucSingleVehicle_ucSingleDDL_Vehicle1_COLL_ddlLimits");
                                            browser.SelectListByIdSetBySelection("ctl00_MainContent_ctl07_CoverageVehicleRepeater_ctl00_ucSingleVehicle_ucSingleDDL_Vehicle1_COLL_ddlLimits", comprehensiveList[1]);
                                            aqMessages += @"Collision set to " + comprehensiveList[1] + @" to complete quote." + "\r\n";
                                        }

                                        // After Rate is clicked, the wait loop below still polls
                                        // for rulesRed, so it ends once the page has no red rule
                                        // divs.
                                        browser.LinkByClassClick("RateButton");
                                    }
                                    else if (RulesRedMessage.Select(t => t.Text).Contains("G1035 - UnitNumber : 1 - Rental must be equal for all vehicles where selected."))
                                    {
                                        // Every vehicle gets the first vehicle's rental value. The
                                        // ids are built from i, so vehicle 2 uses
                                        // ..._ctl01_ucSingleVehicle_ucSingleDDL_Vehicle2_RENT_ddlLimits.
                                        for (int i = 1; i <= autosList.Count; i++)
                                        {
                                            browser.SelectListByIdSetBySelection($"ctl00_MainContent_ctl09_CoverageVehicleRepeater_ctl0{i - 1}_ucSingleVehicle_ucSingleDDL_Vehicle{i}_RENT_ddlLimits", GetRental(autosList[0].Rental));
                                        }
                                        aqMessages += @"The Rental Reimbursement of 1 or more of the vehicles has changed due to ""Rental must be equal for all vehicles where selected.""" + "\r\n";

                                        browser.LinkByClassClick("RateButton");

                                    }
                                    else
                                    {
                                        // Any other red rule is not handled, so a hands-free run
                                        // records a zero quote titled with the page header and
                                        // aborts.
                                        CreateZeroQuote(errorMessage, browser.SpanByIdGetText("ctl00_lblHeaderPageTitleTop"), aqMessages);
                                        infoBox.Update(browser.SafehWnd(), "Clicked Log Out", LogFileName, false);
                                        browser.LinkByIdClick("lblLogOut");
                                        CF.WaitUsingTicks(1);
                                        valid = false;
                                        result = "Error";
                                        browser.Close();
                                    }
                                }
                                else
                                {
                                    // In this path the user is notified, and a zero quote is still
                                    // recorded before the wait starts.
                                    infoBox.Update(browser.SafehWnd(), "Errors on the page, resolve or close site to continue", LogFileName, true);
                                    CreateZeroQuote(errorMessage, browser.SpanByIdGetText("ctl00_lblHeaderPageTitleTop"), aqMessages);
                                }

                                // This wait follows every branch except the loss payee one,
                                // including a hands-free abort after the browser is closed.
                                while (browser.DivByClassExists("rulesRed") && QRGlobals.CancelQuoting == false && QRGlobals.NextSite == false)
                                    CF.WaitUsingTicks(1);
                            }
                        }
                        catch
                        {
                        }
                    }


                    else if (browser.SpanByIdExists("MainContent_lblMessages", "UseRegEx"))
                    {
                        // This branch acts only when an error label also exists. Its messages are
                        // red-styled divs rather than rulesRed divs, and their texts are appended
                        // to aqMessages without a trailing newline.
                        if (browser.SpanByIdExists("ctl00_MainContent_lblError", "UseRegEx"))
                        {
                            ReadOnlyCollection<IWebElement> RulesRedMessage = automateChrome.FindElementsByXPath("//div[contains(@style, \"color:red\")]");

                            if (RulesRedMessage.Count > 0)
                            {
                                string errorMessage = RulesRedMessage[0].Text;

                                aqMessages += string.Join<string>("\n", RulesRedMessage.Select(x => x.Text));


                                if (handsFree)
                                {
                                    CreateZeroQuote(errorMessage, browser.SpanByIdGetText("ctl00_lblHeaderPageTitleTop"), aqMessages);
                                    infoBox.Update(browser.SafehWnd(), "Clicked Log Out", LogFileName, false);
                                    browser.LinkByIdClick("lblLogOut");
                                    CF.WaitUsingTicks(1);
                                    valid = false;
                                    result = "Error";
                                    browser.Close();
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Errors on the page, resolve or close site to continue", LogFileName, true);
                                    CreateZeroQuote(errorMessage, browser.SpanByIdGetText("ctl00_lblHeaderPageTitleTop"), aqMessages);
                                }

                                // The wait ends when the messages span no longer matches, even if
                                // the error label is still on the page.
                                while (browser.SpanByIdExists("MainContent_lblMessages", "UseRegEx") && QRGlobals.CancelQuoting == false && QRGlobals.NextSite == false)
                                    CF.WaitUsingTicks(1);
                            }
                        }
                    }


                    else if (browser.SpanByIdExists("ctl00_MainContent_lblError", "UseRegEx"))
                    {
                        // The regex form of the existence check chose this branch, but the text is
                        // read from the exact id.
                        string errorMessage = browser.SpanByIdGetText("ctl00_MainContent_lblError");

                        if (!string.IsNullOrWhiteSpace(errorMessage))
                        {
                            // A ThinHit message is not treated as a failure. It is kept in
                            // aqMessages and the method returns with no zero quote and no wait.
                            if (errorMessage.Contains("received a ThinHit"))
                            {
                                aqMessages += errorMessage + Environment.NewLine;
                                return;
                            }
                            else if (handsFree)
                            {
                                CreateZeroQuote(errorMessage, browser.SpanByIdGetText("ctl00_lblHeaderPageTitleTop"), aqMessages);
                                infoBox.Update(browser.SafehWnd(), "Clicked Log Out", LogFileName, false);
                                browser.LinkByIdClick("lblLogOut");
                                CF.WaitUsingTicks(1);
                                valid = false;
                                result = "Error";
                                browser.Close();
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Errors on the page, resolve or close site to continue", LogFileName, true);
                                CreateZeroQuote(errorMessage, browser.SpanByIdGetText("ctl00_lblHeaderPageTitleTop"), aqMessages);
                            }

                            while (browser.SpanByIdExists("ctl00_MainContent_lblError") && QRGlobals.CancelQuoting == false && QRGlobals.NextSite == false)
                                CF.WaitUsingTicks(1);
                        }
                    }

                    else if (browser.SpanByIdExists("ctl00_MainContent_lblError") || browser.SpanByIdExists("ctl00_MainContent_LblError"))
                    {
                        // The lowercase-l id is read first; the capital-L id is used only when it
                        // exists and the first text is blank.
                        string errorMessage = browser.SpanByIdGetText("ctl00_MainContent_lblError");

                        if(browser.SpanByIdExists("ctl00_MainContent_LblError") && string.IsNullOrWhiteSpace(errorMessage))
                            errorMessage = browser.SpanByIdGetText("ctl00_MainContent_LblError");

                        if (!string.IsNullOrWhiteSpace(errorMessage))
                        {

                            // The credit message branch does nothing here, but the wait loop after
                            // the branches still polls while either error label is present.
                            if (errorMessage.Contains("Credit was ordered, but we were unable to find any results."))
                            {
                                //This is an error message received when credit wasn't returned, which can be returned with a quote.
                                //Skipping this error allows the quote to return. Otherwise QR just hangs on an Error Never gets a response.
                            }
                            else if (errorMessage.Contains("VHR cannot be returned at this time."))
                            {
                                // A VHR message is shown and kept in aqMessages, then the method
                                // returns with no zero quote.
                                infoBox.Update(browser.SafehWnd(), errorMessage, LogFileName, false);
                                aqMessages += errorMessage + Environment.NewLine;
                                return;
                            }
                            else if (handsFree)
                            {
                                CreateZeroQuote(errorMessage, browser.SpanByIdGetText("ctl00_lblHeaderPageTitleTop"), aqMessages);
                                infoBox.Update(browser.SafehWnd(), "Clicked Log Out", LogFileName, false);
                                browser.LinkByIdClick("lblLogOut");
                                CF.WaitUsingTicks(1);
                                valid = false;
                                result = "Error";
                                browser.Close();
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Errors on the page, resolve or close site to continue", LogFileName, true);
                                CreateZeroQuote(errorMessage, browser.SpanByIdGetText("ctl00_lblHeaderPageTitleTop"), aqMessages);
                            }

                            // The wait continues while either error label is present, using the
                            // regex check for the lowercase id.
                            while ((browser.SpanByIdExists("ctl00_MainContent_lblError", "UseRegEx") || browser.SpanByIdExists("ctl00_MainContent_LblError")) && QRGlobals.CancelQuoting == false && QRGlobals.NextSite == false)
                                CF.WaitUsingTicks(1);
                        }
                    }
                    else if(automateChrome.FindElementsByXPath("//*[contains(@style, \"color:red\")][contains(text(), \"Please select an\")]").Count > 0)
                    {
                        try
                        {
                            // Matches any red-styled element whose own text contains "Please
                            // select an". The first non-blank text becomes the zero-quote reason
                            // and its element is the one the wait loop watches. Every non-blank
                            // text is appended to aqMessages.
                            var RulesRedMessage = automateChrome.FindElementsByXPath("//*[contains(@style, \"color:red\")][contains(text(), \"Please select an\")]");
                            IWebElement rulesDiv = null;
                            string errorMessage = "";

                            foreach (var div in RulesRedMessage)
                            {
                                if(!string.IsNullOrWhiteSpace(div.Text))
                                {
                                    if(string.IsNullOrWhiteSpace(errorMessage))
                                    {
                                        errorMessage = div.Text;
                                        rulesDiv = div;
                                    }
                                    aqMessages += div.Text + Environment.NewLine;
                                }
                            }

                            if (handsFree)
                            {
                                CreateZeroQuote(errorMessage, browser.SpanByIdGetText("ctl00_lblHeaderPageTitleTop"), aqMessages);
                                infoBox.Update(browser.SafehWnd(), "Clicked Log Out", LogFileName, false);
                                browser.LinkByIdClick("lblLogOut");
                                CF.WaitUsingTicks(1);
                                valid = false;
                                result = "Error";
                                browser.Close();
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Errors on the page, resolve or close site to continue", LogFileName, true);
                                CreateZeroQuote(errorMessage, browser.SpanByIdGetText("ctl00_lblHeaderPageTitleTop"), aqMessages);
                            }

                            // The wait watches that first element, ending when it is hidden or its
                            // text turns blank.
                            while (rulesDiv.Displayed && !string.IsNullOrWhiteSpace(rulesDiv.Text) && QRGlobals.CancelQuoting == false && QRGlobals.NextSite == false)
                                CF.WaitUsingTicks(1);
                        }
                        catch
                        {
                        }

                        // This second try runs after the first one finishes or fails, and also
                        // checks for the ctl00_MainContent_blRuleMessages list.
                        try
                        {
                            string url = browser.GETURL();
                            if (automateChrome.FindElementsById("ul", "ctl00_MainContent_blRuleMessages").Count > 0)
                            {
                                IWebElement blRuleMessages = automateChrome.FindElementById("ul", "ctl00_MainContent_blRuleMessages");
                                // The list's lines are joined with spaces, so the zero-quote
                                // reason is a single line.
                                string message = blRuleMessages.Text.Replace("\r\n", " ");

                                if (!string.IsNullOrWhiteSpace(message))
                                {
                                    // The single-argument CreateZeroQuote is called before the
                                    // handsFree choice, so both paths record it.
                                    CreateZeroQuote(message);

                                    if (handsFree)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Error - "+ message, LogFileName, false);
                                        browser.LinkByIdClick("lblLogOut");
                                        browser.Close();
                                    }
                                    else
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Fix errors or Close National General to continue with next quote", LogFileName, true);
                                    }

                                    // Polls the list element's Displayed state rather than looking
                                    // the list up again.
                                    while (blRuleMessages.Displayed && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                                        CF.WaitUsingTicks(1);
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    else if (browser.ElementByIdExists("ctl00_MainContent_blRuleMessages"))
                    {
                        // Items containing "Rules Evaluation" or "Surcharge" are dropped. The rest
                        // are joined, each followed by a space and a newline.
                        List<string> returnedMessage = browser.UnorderedListByGetListItemsText("ctl00_MainContent_blRuleMessages");

                        string finalMessage = "";

                        foreach (var message in returnedMessage)
                        {
                            if (message.Contains("Rules Evaluation") || message.Contains("Surcharge"))
                            {
                                continue;
                            }

                            finalMessage += message + " " + Environment.NewLine;
                        }


                        // When every item was dropped, or the list was empty, the method returns
                        // as if no error was shown.
                        if (string.IsNullOrWhiteSpace(finalMessage))
                            return;


                        if (handsFree)
                        {
                            CreateZeroQuote(finalMessage, browser.SpanByIdGetText("ctl00_lblHeaderPageTitleTop"), aqMessages);
                            infoBox.Update(browser.SafehWnd(), "Clicked Log Out", LogFileName, false);
                            browser.LinkByIdClick("lblLogOut");
                            CF.WaitUsingTicks(1);
                            valid = false;
                            result = "Error";
                            browser.Close();
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Errors on the page, resolve or close site to continue", LogFileName, true);
                            CreateZeroQuote(finalMessage, browser.SpanByIdGetText("ctl00_lblHeaderPageTitleTop"), aqMessages);
                        }

                        // The wait ends once the rule-message list is no longer found by id.
                        while (browser.ElementByIdExists("ctl00_MainContent_blRuleMessages") && QRGlobals.CancelQuoting == false && QRGlobals.NextSite == false)
                            CF.WaitUsingTicks(1);
                    }

                    // This check runs after the chain above unless an earlier branch returned.
                    // Spans are grouped by inline color: red as errors, blue as notes and black as
                    // warnings.
                    if (browser.ElementByIdIsVisible("lstErrors"))
                    {
                        ReadOnlyCollection<IWebElement> lstErrorMessage = automateChrome.FindElementsByXPath("//span[contains(@style, \"color:red\")]");
                        ReadOnlyCollection<IWebElement> lstNotesMessage = automateChrome.FindElementsByXPath("//span[contains(@style, \"color:blue\")]");
                        ReadOnlyCollection<IWebElement> lstWarningsMessage = automateChrome.FindElementsByXPath("//span[contains(@style, \"color:black\")]");

                        // Any black warning span makes the method return before notes or errors
                        // are handled.
                        if (lstWarningsMessage.Count > 0)
                        {
                            return;
                        }

                        if (lstNotesMessage.Count > 0)
                        {
                            // Notes already contained in aqMessages are skipped, so repeated calls
                            // do not add them twice.
                            foreach (var note in lstNotesMessage)
                            {
                                if(!aqMessages.Contains(note.Text))
                                    aqMessages += note.Text + Environment.NewLine;
                            }
                        }


                        if (lstErrorMessage.Count > 0)
                        {
                            // All red span texts are joined, each followed by a space, into one
                            // zero-quote reason that is recorded before the handsFree choice.
                            string finalMessage = "";

                            foreach (var message in lstErrorMessage)
                            {

                                finalMessage += message.Text + " ";
                            }

                            CreateZeroQuote(finalMessage);

                            if (handsFree)
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Log Out", LogFileName, false);
                                browser.LinkByIdClick("lblLogOut");
                                CF.WaitUsingTicks(1);
                                valid = false;
                                result = "Error";
                                browser.Close();
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Errors on the page, resolve or close site to continue", LogFileName, true);
                            }

                            // The wait polls for a red bold span by tag and style value, not for
                            // lstErrors visibility.
                            while (browser.ElementByTagAndAttributeValueExists("span", "style", "color:red;font-weight:bold;") && QRGlobals.CancelQuoting == false && QRGlobals.NextSite == false)
                                CF.WaitUsingTicks(1);                        
                        }
                    }

                }//end if (browser is AutomateChrome)

            }//end try
            catch
            {
            }
        }//end private void CheckForErrors()

        /// <summary>
        /// Looks for the vehicle-form message that starts "Please select an option for". In a
        /// hands-free run it records a zero quote naming the vehicle from the form's model year,
        /// make and model, then aborts. Otherwise it only notifies the user and waits, with no zero
        /// quote. Any exception is swallowed.
        /// </summary>
        private void CheckForVehicleError()
        {
            try
            {
                if (browser.SpanByTextExists("Please select an option for", "UseRegEx"))
                {
                    if (browser is AutomateChrome)
                    {
                        AutomateChrome automateChrome = browser as AutomateChrome;

                        IWebElement errorElement = automateChrome.FindElementByText("span", "Please select an option for", "UseRegEx");
                        string errorMessage = errorElement.Text;

                        if (!string.IsNullOrWhiteSpace(errorMessage))
                        {
                            // vehInfo joins the model year box and the make and model selections
                            // with single spaces.
                            var vehInfo = browser.TextBoxByIdGetValue("ctl00_MainContent_ucInsuredAuto_txtModelYear") + " " +
                                          browser.SelectListByIdGetSelection("ctl00_MainContent_ucInsuredAuto_ddlMake") + " " +
                                          browser.SelectListByIdGetSelection("ctl00_MainContent_ucInsuredAuto_ddlModel");
                            if (handsFree)
                            {
                                // The page text is replaced by a message naming the vehicle, so
                                // the zero quote states which vehicle lacked VIN data.
                                errorMessage = "Vehicle VIN data not returned for (" + vehInfo + ")";
                                CreateZeroQuote(errorMessage, browser.SpanByIdGetText("ctl00_lblHeaderPageTitleTop"), aqMessages);
                                infoBox.Update(browser.SafehWnd(), "Clicked Log Out", LogFileName, false);
                                browser.LinkByIdClick("lblLogOut");
                                CF.WaitUsingTicks(1);
                                valid = false;
                                result = "Error";
                                browser.Close();
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Errors on the page, resolve or close site to continue", LogFileName, true);
                            }

                            // The wait ends when no span matches this pattern, or quoting is
                            // cancelled or skipped.
                            while (browser.SpanByTextExists("* Please select an option for", "UseRegEx") && QRGlobals.CancelQuoting == false && QRGlobals.NextSite == false)
                                CF.WaitUsingTicks(1);
                        }
                    }
                }
            }
            catch
            {
            }
        }//end CheckForVehicleError()

        /// <summary>
        /// Shows a modal combo-box dialog built from the arguments and returns the box's text after
        /// it closes. It first updates the info box, then SetCoordinates sets xCoordinate and
        /// yCoordinate, where the form is placed. Options becomes the list and Default is the item
        /// it tries to preselect.
        /// </summary>
        private string CustomPromptBox(string title, string message, List<string> Options, string Default = "No")
        {
            string Selection = null;

                infoBox.Update(browser.SafehWnd(), title, LogFileName, true);
                SetCoordinates();

                // CB is a field, so the last dialog shown stays referenced after this method
                // returns.
                CB = new FormFixComboBox(xCoordinate, yCoordinate);

                CB.txtMessage.Text = title;
                CB.cboComboBox.DataSource = Options;
                CB.lblEntry.Text = message;
                CB.cboComboBox.SelectedItem = Default;
                // TopMost keeps the dialog above non-topmost windows, and ShowDialog blocks until
                // the user closes it.
                CB.TopMost = true;
                CB.ShowDialog();

                // Text is read rather than SelectedItem, so the result is whatever the box shows
                // when the dialog closes.
                Selection = CB.cboComboBox.Text;

            return Selection;
        }//end private string CustomPromptBox(string title, string message, List<string> Options, string Default = "No")

        /// <summary>
        /// Method created specifically for Custom360 auto quotes where the PD limit must always be selected but
        /// the reuqesters don't want to see values then changed from the carrier.
        /// </summary>
        /// <param name="selectedPropertyDamage"></param>
        /// <returns></returns>
        private string CheckPDWithBICoverage(string selectedPropertyDamage)
        {
            // For the product checked here in TX, the current bodilyInjury is returned unchanged
            // and no limit is adjusted.
            if (autoProduct == "Custom360 Auto 2.0" && state == "TX")
                return this.bodilyInjury;

            // The condition reads autoPolicy.BodilyInjury, but the lowered value is written to
            // this.bodilyInjury, which is what the method returns. For example, with policy BI
            // "250/500", PD containing "100" and UM "250/500", UM becomes "100/300", bodilyInjury
            // becomes "100/300" and two notes are added. In any other case bodilyInjury is
            // returned as it was.
            if (autoPolicy.BodilyInjury.Contains("250/500") && propertyDamage.Contains("100"))
            {
                if (autoPolicy.UninsuredMotorist.Contains("250/500"))
                {
                    autoPolicy.UninsuredMotorist = "100/300";
                    aqMessages += "Changed Uninsured Motorist from 250/500 to 100/300 due to limits for Property Damage \r\n";
                }

                this.bodilyInjury = "100/300";
                aqMessages += "Changed Bodily Injury from 250/500 to 100/300 due to limits for Property Damage \r\n";
            }
            return this.bodilyInjury;
        }//end private string CheckPDWithBICoverage()

        /// <summary>
        /// Returns true when any driver's license status, mapped by GetLicenseStatus with that
        /// driver's license state, is "International License". Each true call appends the
        /// adjustment note to aqMessages again.
        /// </summary>
        private bool GetInternationalDriverOnPolicy()
        {
            if (driversList.Any(d => GetLicenseStatus(d.LicenseStatus, d.LicenseState) == "International License"))
            {
                aqMessages += "Policy BI, PD, and UMBI limits adjusted due to International Driver on policy.\r\n\r\n";
                return true;
            }

            return false;
        }


        /// <summary>
        /// Shows the same dialog as the other overload, with Save passed to the form. When the
        /// form's always-use box is checked, the chosen text is saved through QRFrontDoorClient as
        /// a carrier default for the current user and Carrier_Id.
        /// </summary>
        private string CustomPromptBox(string title, string message, List<string> Options, bool Save, string defaultLocation, string Default = "No")
        {
            string Selection = null;

            
                infoBox.Update(browser.SafehWnd(), title, LogFileName, true);
                SetCoordinates();

                CB = new FormFixComboBox(xCoordinate, yCoordinate, Save);

                CB.txtMessage.Text = title;
                CB.cboComboBox.DataSource = Options;
                CB.lblEntry.Text = message;
                CB.cboComboBox.SelectedItem = Default;
                CB.TopMost = true;
                CB.ShowDialog();

                Selection = CB.cboComboBox.Text;

                //Save default pick
                if (CB.chkbxAlwaysUse.Checked)
                {
                    // The default's name is the fixed prefix plus defaultLocation. Its Id is
                    // copied from the CarrierDefaults entry with that name, or is 0 when no such
                    // entry exists.
                    List<CarrierDefault> carrierDefaults = new List<CarrierDefault>();

                    carrierDefaults.Add(new CarrierDefault()
                    {
                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                        Carrier_Id = Carrier_Id,
                        DefaultName = "AutoNationalGeneral" + defaultLocation,
                        DefaultValue = CB.cboComboBox.Text,
                        Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AutoNationalGeneral" + defaultLocation)?.Id ?? default(int)

                    });

                    QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
                }

            

            return Selection;
        }//end private string CustomPromptBox(string title, string message, List<string> Options, bool Save, string defaultLocation, string Default = "No")

    }//end public sealed class Site_NationalGeneral_Auto : WebSiteAutoCarrier
}//end namespace CyviRix
