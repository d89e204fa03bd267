/*
 * Drives the Travelers auto quoting pages in the browser: customer info, policy info, vehicles,
 * drivers, and the premium shown on the coverages tab. Each form page fills its fields only on its
 * first visit, guarded by a per-page Visited flag. It then clicks Continue itself in handsFree
 * mode, or asks the user to verify and continue. Finally it polls once per tick until the page
 * changes or QRGlobals.CancelQuoting (and for some loops NextSite) is set. A checked browser call
 * that returns "NoPage" makes the method return string.Empty at once. The methods share class
 * state such as controlId, agentCode, policyTerm, aqMessages, addDesc and wo, and PremiumPage
 * saves a quote only for a non-zero premium that differs from wo.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using CyviRix.EllaNia;
using OpenQA.Selenium;
using AngleSharp.Html;

namespace CyviRix
{
    public sealed partial class Site_Travelers_Auto : Automation.WebSiteAutoCarrier
    {
        /// <summary>
        /// Reads the premium and policy term, collects not-eligible messages, and saves a quote
        /// when the premium is new. It then stays on the COVERAGES tab until a different non-zero
        /// premium appears, the tab changes, or quoting is cancelled or moved to the next site. It
        /// always returns string.Empty.
        /// </summary>
        private string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);
            #region Retrieve Premium and Quote Info
            // Stays empty if no "premium" div exists, so only the number filter below shapes it in
            // that case.
            string newPremium = "";

            if (browser.DivByClassExists("premium"))
            {
                newPremium = browser.DivByClassGetText("premium");

                // Sometimes returns 0 with "PIF" appended
                // Sometimes returns just 0, WATCH
                try
                {
                    // Drops the last two characters. For a one-character text such as "0",
                    // Substring(0, -1) throws, the catch swallows it, and the text is kept as is.
                    // A two-character text becomes empty.
                    newPremium = newPremium.Substring(0, newPremium.Length - 2);
                }
                catch
                {
                }
            }

            // Keeps only digits and the decimal point, so currency signs and separators are
            // removed before the comparisons with "0" and wo below.
            newPremium = CF.GetNumbersAndDecimalOnly(newPremium);

            // A zero reading from the first premium div falls back to the second div (index 1),
            // trimmed and filtered the same way.
            if (newPremium == "0")
            {
                newPremium = browser.DivByClassAndIndexGetText("premium", 1);

                // Sometimes returns 0 with "PIF" appended
                // Sometimes returns just 0, WATCH
                try
                {
                    newPremium = newPremium.Substring(0, newPremium.Length - 2);
                }
                catch
                {
                }
            }

            newPremium = CF.GetNumbersAndDecimalOnly(newPremium);

            // The coverage table text is scanned for the policy length phrase to set the shared
            // policyTerm field used when saving the quote.
            string policyTermResult = browser.TableByIdGetText("quoteStatus_coverage_Pkg1");

            if (!string.IsNullOrWhiteSpace(policyTermResult))
            {
                // The final else re-filters the current policyTerm value rather than the table
                // text. A blank table leaves policyTerm untouched.
                if (policyTermResult.Contains("for 6 month policy")) policyTerm = "6";
                else if (policyTermResult.Contains("for 12 month policy")) policyTerm = "12";
                else policyTerm = CF.GetNumbersOnly(policyTerm);
            }
            
            // Look for Not Eligible messages
            Automation.AutomateChrome bChrome = browser as Automation.AutomateChrome;

            // Not-eligible messages are only looked for when the browser is the Chrome automation
            // type; other browser types skip this scan.
            if (bChrome != null)
            {
                ReadOnlyCollection<IWebElement> kickOutResult = bChrome.FindElementsByXPath("//div[@class=\"error-list\"]");
                if (kickOutResult.Count() > 0)
                {
                    // match turns true at the first error-list div whose text contains NOT
                    // ELIGIBLE. Divs before that are ignored, and non-matching divs after it go to
                    // aqMessages.
                    bool match = false;

                    foreach (IWebElement element in kickOutResult)
                    {
                        if (!string.IsNullOrWhiteSpace(element.Text))
                        {
                            // Upper-casing makes the check case-insensitive, so "Not eligible" and
                            // "NOT ELIGIBLE" both match.
                            if (element.Text.ToUpper().Contains("NOT ELIGIBLE"))
                            {
                                // Every matching div is appended to addDesc with no separator
                                // between them.
                                addDesc += element.Text;
                                match = true;
                            }
                            else if (match)
                            {
                                // Each follow-on error line ends with CRLF so aqMessages keeps one
                                // message per line.
                                aqMessages += element.Text + "\r\n";
                            }
                        }
                    }
                }
            }
            #endregion

            // If premium isn't 0 and the premium is different than last time, save the quote
            if (newPremium != "0" && newPremium != wo)
            {
                // Track latest site premium
                wo = newPremium;

                // Adjust Description and save
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);

                #region Policy Data
                // The AQ fields are set before CreateQuote is called. wo was updated just above,
                // so PremiumText carries the premium being saved.
                AQ.PolicyId = "";
                AQ.Term = policyTerm;
                AQ.PremiumText = wo;
                #endregion

                // In handsFree mode the quote is saved without user input and the browser is
                // closed after a one-tick wait.
                if (handsFree)
                {
                    CreateQuote();
                    CF.WaitUsingTicks(1);
                    if (browser.Exists) browser.Close();
                }
                else
                {
                    // In manual mode CreateQuote is called after the prompt, and the user is then
                    // told to log out and close the site.
                    infoBox.Update(browser.SafehWnd(),
                        "Adjust description as desired and Click Add Entry", LogFileName, ControlBoxes: true);
                    CreateQuote(); // Allow User to Modify the Description Through FormFix Dialogue
                    infoBox.Update(browser.SafehWnd(),
                        "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName,
                        ControlBoxes: true);
                }
            }

            // The active tab text drives the polling loop below; only "COVERAGES" keeps the method
            // waiting.
            pageNavText = GetActiveTabText();

            // Stay on the coverages page until a new premium shows up
            while (pageNavText == "COVERAGES" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // Polls once per tick, re-reading the premium with the same two-div, trim and
                // filter steps used above.
                CF.WaitUsingTicks(1);
                // Reset on every pass, so each comparison uses only what the page shows now.
                string pemium = "";

                if (browser.DivByClassExists("premium"))
                {
                    pemium = browser.DivByClassGetText("premium");

                    // Sometimes returns 0 with "PIF" appended
                    // Sometimes returns just 0, WATCH
                    try
                    {
                        pemium = pemium.Substring(0, pemium.Length - 2);
                    }
                    catch
                    {
                    }
                }

                pemium = CF.GetNumbersAndDecimalOnly(pemium);

                if (pemium == "0")
                {
                    pemium = browser.DivByClassAndIndexGetText("premium", 1);

                    // Sometimes returns 0 with "PIF" appended
                    // Sometimes returns just 0, WATCH
                    try
                    {
                        pemium = pemium.Substring(0, pemium.Length - 2);
                    }
                    catch
                    {
                    }
                }

                pemium = CF.GetNumbersAndDecimalOnly(pemium);

                // wo is not changed here. The new premium therefore still differs from wo, which
                // is what the save check at the top of this method tests.
                if (pemium != wo && pemium != "0")
                {
                    // A new premium was found
                    break;
                }

                pageNavText = GetActiveTabText();
            }

            // The return value is string.Empty on every path.
            return string.Empty;
        }

        /// <summary>
        /// Fills phone, email and birth date on the first visit, then continues past the account
        /// details page. While the page stays up it retries Continue, accepts a suggested address
        /// and fills a missing county. It returns string.Empty when a checked call reports
        /// "NoPage", and null when the account details container is gone or quoting is cancelled.
        /// </summary>
        private string CustomerInfoNewPage()
        {
            infoBox.Update(browser.SafehWnd(), "Customer Info Page", LogFileName);

            // Fields are filled only once. Later visits skip straight to the Continue step and the
            // wait loop.
            if (!CustomerInfoPageVisited)
            {
                // frameNeeded is cleared before any field is touched on this page.
                frameNeeded = false;
                CustomerInfoPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName);

                // Home phone is always written, even when phoneNumber is blank. Each field is
                // looked up by its data label through GetTextFieldIDByDataLabel.
                if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Home Phone"), phoneNumber,
                        "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress") == "NoPage")
                {
                    return string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(cellPhone))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mobile Phone", LogFileName);

                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Mobile Phone"), cellPhone,
                            "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress") == "NoPage")
                    {
                        return string.Empty;
                    }
                }

                if (!string.IsNullOrWhiteSpace(emailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting E-mail address", LogFileName);

                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Email Address"), emailAddress,
                            "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress") == "NoPage")
                    {
                        return string.Empty;
                    }

                    // The confirm field is given the same emailAddress so both entries agree.
                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Confirm Email Address"), emailAddress,
                            "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress") == "NoPage")
                    {
                        return string.Empty;
                    }
                }

                if (!string.IsNullOrWhiteSpace(dateOfBirth))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                    // The guard tests dateOfBirth, but the value written is client.DateOfBirth.
                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Date of Birth"), client.DateOfBirth,
                            "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress") == "NoPage")
                    {
                        return string.Empty;
                    }
                }
            }

            // handsFree clicks the page's dynamic Continue button. Manual mode only shows the
            // prompt and leaves the click to the user.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Customer Info page complete. Clicked Continue", LogFileName);
                if (browser.ButtonByIdClick("dynamicContinueButton", "Highlight", "KeyPress") == "NoPage") return string.Empty;
                CF.WaitUsingTicks(1);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Customer Info page complete. Verify Entries and Click Continue.", LogFileName, ControlBoxes: true);
            }

            // Start of the timer that triggers the repeated Continue click below.
            DateTime startWaitTime = DateTime.Now;

            // Page stays the same while processing
            while (browser.DivByIdIsVisible("accountDetailsContainer") && !QRGlobals.CancelQuoting)
            {
                // startWaitTime is never reset. After 20 units by CF.ElapsedTime, Continue is
                // clicked again on every later pass while the container stays visible.
                if (handsFree && CF.ElapsedTime(startWaitTime) > 20)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue Again", LogFileName);
                    if (browser.ButtonByIdClick("dynamicContinueButton", "Highlight", "KeyPress") == "NoPage") return string.Empty;
                }

                // Verify the selected address, but might need to choose suggested
                try
                {
                    // The address check may raise an overlay offering a suggested address.
                    // handsFree accepts it; manual mode waits for the user to pick.
                    if (browser.ButtonByIdExists("overlayButton-addressDifference-Use Suggested"))
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Suggested Address.", LogFileName);
                            if (browser.ButtonByIdClick("overlayButton-addressDifference-Use Suggested", "Highlight", "KeyPress") == "NoPage") return string.Empty;
                            CF.WaitUsingTicks(1);
                        }
                        else
                        {
                            // The inner wait ends only when the suggested-address button
                            // disappears. It does not check CancelQuoting.
                            infoBox.Update(browser.SafehWnd(), "Select Suggested or Original Address to continue. . .", LogFileName, ControlBoxes: true);
                            while (browser.ButtonByIdExists("overlayButton-addressDifference-Use Suggested")) CF.WaitUsingTicks(1);
                        }
                    }

                    // The incorrect-address warning is detected two ways: as the exact text of the
                    // messageBox div, or contained in a non-blank error-display div.
                    if (browser.DivByIdGetText("messageBox") == "Address information appears to be incorrect. Please review and change, if necessary."
                        || ( browser.DivByIdExists("error-display")
                        && !string.IsNullOrWhiteSpace(browser.DivByIdGetText("error-display"))
                        && browser.DivByIdGetText("error-display").Contains("Address information appears to be incorrect. Please review and change, if necessary.")))
                    {
                        // County is set only when its list has no selection. It uses client.County
                        // upper-cased as the option value.
                        if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(GetSelectListIDByDataLabel("County"))))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                            if (browser.SelectListByIdSetByValue(GetSelectListIDByDataLabel("County"), client.County.ToUpper()
                                    , "Highlight", "KeyPress", "FireJQChg") == "NoPage")
                            {
                                return string.Empty;
                            }
                        }
                        
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Named Insured page complete. Clicked Continue", LogFileName);
                            // This retry clicks the button with id "Continue", not
                            // dynamicContinueButton, and then waits three ticks.
                            if (browser.ButtonByIdClick("Continue", "Highlight", "KeyPress") == "NoPage") return string.Empty;
                            CF.WaitUsingTicks(3);
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Address information appears to be incorrect, verify Address and Click Continue.", LogFileName, ControlBoxes: true);
                        }
                    }
                }
                catch
                {
                }

                // Any exception in the checks above is swallowed, so the loop keeps polling once
                // per tick.
                CF.WaitUsingTicks(1);
            }
            
            // null marks a normal finish, as opposed to the string.Empty returned on "NoPage".
            return null;
        }

        /// <summary>
        /// On the first visit, sets the name prefix, the policy term radio and the agent code. For
        /// a blank agent code it asks the user or picks the first option, retrying other options if
        /// the site reports technical difficulties. It then waits while the policy pages are shown.
        /// During the wait it re-enters the address on a territory error, sets the insurance score
        /// and verifies vehicles and drivers once each. On a site error it saves a zero quote. It
        /// returns string.Empty on "NoPage" or a handsFree site error, and null otherwise.
        /// </summary>
        private string PolicyInfoNewPage()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Info Page", LogFileName);

            // Both flags are local, so they reset on every call. SetInsuranceScore and
            // VehicleAndDriverVerification each run at most once per call.
            bool isInsuranceVerified = false;
            bool isVehicleVerified = false;

            if (!PolicyInfoPageVisited)
            {
               
                try
                {
                    // Failures while waiting for the page to finish loading are ignored; the
                    // two-tick wait below still runs.
                    browser.WaitForComplete(10);
                }
                catch
                {
                }

                CF.WaitUsingTicks(2);
                frameNeeded = false;
                PolicyInfoPageVisited = true;

                if (!string.IsNullOrWhiteSpace(client.NamePrefix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prefix", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Prefix"), client.NamePrefix,
                            "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress") == "NoPage")
                    {
                        return string.Empty;
                    }
                }

                CF.WaitUsingTicks(1);

                // controlId is a shared field reused for each control looked up on this page.
                controlId = GetRadioNamebySpanDataLabel("Policy Term");

                // The term is clicked by radio name and the policyTerm value only when a control
                // is found and it is not already checked.
                if (!string.IsNullOrWhiteSpace(controlId) && !browser.RadioButtonByIdChecked(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Policy Term", LogFileName);

                    if (browser.RadioButtonByNameAndValueClick(controlId, policyTerm, "Highlight", "NoRegEx", "FireChange"
                            , "Change", "KeyPress", "UseJavaScript") == "NoPage")
                    {
                        return string.Empty;
                    }
                }

                controlId = GetSelectListIDByDataLabel("Agent Code");

                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Agent Code", LogFileName);

                    // The full option list is kept for the manual picker, the handsFree default,
                    // and the retry loop below.
                    List<string> options = browser.SelectListByIdGetAllSelectionsReturnList(controlId);

                    if (string.IsNullOrWhiteSpace(agentCode))
                    {
                        if (handsFree)
                        {
                            // handsFree picks options[0] only when more than one option exists.
                            // With zero or one option agentCode stays blank, and that blank value
                            // is what gets selected below.
                            if (options.Count > 1)
                            {
                                agentCode = options[0];
                                aqMessages += "Agent code set to " + agentCode+ " for quote. Run quote in Execute to save" +
                                    " Agent Code in defaults.\r\n";
                            }
                        }
                        else
                        {
                            // Manual mode shows a combo box of the site's options positioned by
                            // SetCoordinates, starting with no selection.
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, ForAddingEntry: true);
                            CB.txtMessage.Text = "Please Select Travelers Agent Code";
                            CB.cboComboBox.DataSource = options;
                            CB.lblEntry.Text = "Agent Code";
                            CB.cboComboBox.SelectedItem = "";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                List<CarrierDefault> lstCarrierDefaults = new List<CarrierDefault>
                                {
                                    new CarrierDefault
                                    {
                                        // When "always use" is ticked, the choice is saved as the
                                        // TravelersAutoAgentCode default. The Id reuses the
                                        // existing default of that name, or 0 when none exists.
                                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                        Carrier_Id = Carrier_Id,
                                        DefaultName = "TravelersAutoAgentCode",
                                        DefaultValue = CB.cboComboBox.Text,
                                        Id = CarrierDefaults
                                            .Where(x => x.DefaultName == "TravelersAutoAgentCode").FirstOrDefault()?.Id
                                            .GetValueOrDefault() ?? 0
                                    }
                                };
                                QRFrontDoorClient.SaveCarrierDefaults(lstCarrierDefaults);
                            }

                            // The chosen text becomes agentCode whether or not it was saved as a
                            // default.
                            agentCode = CB.cboComboBox.Text;
                            CB = null;
                        }
                    }


                    infoBox.Update(browser.SafehWnd(), "Setting Agent Code", LogFileName);
                    // The code is selected by its visible text, and a change event is dispatched
                    // so the site reacts to it.
                    if (browser.SelectListByIdSetBySelection(controlId, agentCode,
                            "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                    {
                        return string.Empty;
                    }
                    
                    // Only handsFree mode probes for a rejected agent code after a four-tick
                    // settle.
                    if (handsFree)
                    {
                        // This site might allow any old agent code it likes, gather after letting it stew
                        CF.WaitUsingTicks(4);

                        // On the technical-difficulties message, each option is tried in turn,
                        // waiting one tick after each. The first one that clears the message is
                        // kept.
                        if (browser.SpanByTextExists("We are experiencing technical difficulties. Please contact the Business Center.") && options.Count > 1)
                        {
                            foreach (string s in options)
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Agent Code", LogFileName);
                                if (browser.SelectListByIdSetBySelection(controlId, s,
                                        "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                                {
                                    return string.Empty;
                                }

                                CF.WaitUsingTicks(1);
                                if (!browser.SpanByTextExists("We are experiencing technical difficulties. Please contact the Business Center."))
                                {
                                    // The earlier "Agent code set to" note is rewritten to name
                                    // the working code. If no such note was added, for example
                                    // because agentCode came from defaults, Replace changes
                                    // nothing.
                                    aqMessages = aqMessages.Replace("Agent code set to " + agentCode + " for quote. Run quote in Execute to save" +
                                        " Agent Code in defaults.\r\n", "Agent code set to " + s + " for quote. Run quote in Execute to save" +
                                        " Agent Code in defaults.\r\n");
                                    agentCode = s;
                                    break;
                                }
                            }
                        }
                    }
                    CF.WaitUsingTicks(1);
                }
            }

            // Continue is clicked, or asked for, on every visit, not only the first.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByIdClick("dynamicContinueButton", "Highlight", "KeyPress") == "NoPage") return string.Empty;
                CF.WaitUsingTicks(1);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Policy Info page complete. Verify Entries and Click Continue.", LogFileName, ControlBoxes: true);
            }

            // Wait for Pages to Load up
            while ((browser.DivByIdIsVisible("aboutPolicyContainer")
                    || (browser.DivByIdIsVisible("namedInsuredContainer") && NY && !isVehicleVerified))
                && (!QRGlobals.CancelQuoting))
            {
                // The wait lasts while the about-policy container is visible. For NY it also lasts
                // while the named-insured container is visible and vehicles are not yet verified.
                CF.WaitUsingTicks(1);

                // Site reports a territory error for NY when the address was not accepted,
                // so re-enter the address on the account details page
                if (browser.SpanByTextExists("Territory is required for the STREET ADDRESS"))
                {
                    // On the territory error, the ACCOUNT DETAILS tab is reopened so the address
                    // can be typed in again.
                    browser.SpanByTextClick("ACCOUNT DETAILS");
                    CF.WaitUsingTicks(1);

                    // The address is re-entered only when both client.Address and client.Zip are
                    // present; otherwise nothing is changed.
                    if (!string.IsNullOrWhiteSpace(client.Address) && !string.IsNullOrWhiteSpace(client.Zip))
                    {
                        // Index 0 selects the first text box with this label. The label text
                        // includes the site's leading asterisk.
                        controlId = GetControlIdForTextBox("*Address", 0);

                        infoBox.Update(browser.SafehWnd(), "Setting Residence Address", LogFileName);
                        if (browser.TextBoxByIdSetValue(controlId, client.Address, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return string.Empty;

                        if (!string.IsNullOrWhiteSpace(client.Address2))
                        {
                            controlId = GetControlIdForTextBox("Apt #", 0);
                            infoBox.Update(browser.SafehWnd(), "Setting Unit #", LogFileName);
                            if (browser.TextBoxByIdSetValue(controlId, client.Address2, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return string.Empty;
                        }

                        controlId = GetControlIdForTextBox("*City", 0);
                        infoBox.Update(browser.SafehWnd(), "Setting Residence City", LogFileName);
                        if (browser.TextBoxByIdSetValue(controlId, client.City, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return string.Empty;

                        controlId = GetControlIdForSelectList("*State", 0);
                        infoBox.Update(browser.SafehWnd(), "Setting Residence State", LogFileName);
                        if (browser.SelectListByIdSetByValue(controlId, client.State.ToUpper(), "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return string.Empty;

                        controlId = GetControlIdForTextBox("*ZIP Code", 0);
                        infoBox.Update(browser.SafehWnd(), "Setting Residence Zip", LogFileName);
                        if (browser.TextBoxByIdSetValue(controlId, client.Zip, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return string.Empty;

                        infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                        // The first Continue submits the address, which may raise the
                        // suggested-address overlay handled next.
                        if (browser.ButtonByIdClick("dynamicContinueButton", "Highlight", "KeyPress") == "NoPage") return string.Empty;

                        if (browser.ButtonByIdExists("overlayButton-addressDifference-Use Suggested"))
                        {
                            if (handsFree)
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Suggested Address.", LogFileName);
                                if (browser.ButtonByIdClick("overlayButton-addressDifference-Use Suggested", "Highlight", "KeyPress") == "NoPage") return string.Empty;
                                CF.WaitUsingTicks(1);
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Select Suggested or Original Address to continue. . .", LogFileName, ControlBoxes: true);
                                while (browser.ButtonByIdExists("overlayButton-addressDifference-Use Suggested")) CF.WaitUsingTicks(1);
                            }
                        }

                        CF.WaitUsingTicks(1);
                        
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                        // A second Continue follows the address choice, with a three-tick wait for
                        // the site to move on.
                        if (browser.ButtonByIdClick("dynamicContinueButton", "Highlight", "KeyPress") == "NoPage") return string.Empty;
                        CF.WaitUsingTicks(3);
                    }
                }

                // Either label form triggers the score step, but only once, and never after
                // vehicle verification has run.
                if ((browser.LabelByTextExists("*Quote with Assumed Score") || browser.LabelByTextExists("Quote with Assumed Score")) && !isInsuranceVerified && !isVehicleVerified)
                {
                    isInsuranceVerified = true;
                    SetInsuranceScore();
                }

                if (browser.SpanByTextExists("We are experiencing technical difficulties. Please contact the Business Center.")
                    || browser.SpanByTextExists("The Agent Service is temporarily unavailable. Please try again later."))
                {
                    // The zero quote records a message pointing at the agent code as the likely
                    // cause, with aqMessages attached.
                    string adDesc = "Site is experiencing Technical difficulties. This may mean the agent code is not authorized. Verify / update agent code in defaults.";
                    CreateZeroQuote(adDesc, "", aqMessages);

                    if (handsFree)
                    {
                        // handsFree marks the run as failed, closes the browser and stops working
                        // on this page.
                        result = "Error";
                        valid = false;
                        browser.Close();
                        return string.Empty;
                    }
                    else
                    {
                        // Manual mode waits only while the technical-difficulties text is shown.
                        // The agent-service text does not hold this inner wait.
                        infoBox.Update(browser.SafehWnd(),
                            "Site Error message may mean the agent code is not authorized. Select a different Agent code or close the site to continue"
                            ,LogFileName, ControlBoxes: true);
                        while (browser.SpanByTextExists("We are experiencing technical difficulties. Please contact the Business Center.") && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                    }
                }

                // The vehicle and driver check runs once, when the overlay titled "Vehicle and
                // Driver Information" appears.
                if (!isVehicleVerified && (browser.ElementbyTagAndIdGetText("h4", "overlayTitle")
                    == "Vehicle and Driver Information"))
                {
                    isVehicleVerified = true;
                    VehicleAndDriverVerification();
                }
            }

            // null means the wait loop ended because the page moved on or quoting was cancelled.
            return null;
        }

        /// <summary>
        /// Reconciles the site's vehicle rows with autosList on the first visit. Rows with a VIN
        /// are matched or removed, empty rows get a new vehicle, and leftovers are then removed or
        /// added. It continues through HandleContinueButton and WaitForPageNavigation. It always
        /// returns string.Empty.
        /// </summary>
        private string VehiclesNewPage()
        {
            infoBox.Update(browser.SafehWnd(), "Vehicles Page", LogFileName);

            // Continue and the navigation wait are inside this block, so a repeat visit does
            // nothing on this page.
            if (!VehiclesNewPageVisited)
            {
                frameNeeded = false;
                clickRightArrow = true;
                VehiclesNewPageVisited = true;

                // Holds the autosList indexes already placed on the page, so
                // AddRemainingVehicleIfNeeded can tell which vehicles are still missing.
                HashSet<int> qrIndexesSatisfiedByPage = new HashSet<int>();
                int siteAutosIndex = 0;

                // Stops after seven site vehicle slots, when autosList runs out, or on cancel or
                // next site.
                for (int qrAutosIndex = 0; qrAutosIndex < autosList.Count && siteAutosIndex < 7; qrAutosIndex++)
                {
                    if (QRGlobals.CancelQuoting || QRGlobals.NextSite)
                    {
                        break;
                    }

                    try
                    {
                        // The VIN box is found by the autosList index, while siteAutosIndex
                        // separately tracks the next site slot.
                        string vin_id = GetControlIdForTextBox("*VIN", qrAutosIndex);
                        string siteAutosVIN = string.IsNullOrWhiteSpace(vin_id) ? "" :
                            browser.TextBoxByIdGetValue(vin_id);

                        if (!string.IsNullOrWhiteSpace(siteAutosVIN)) // We have an auto to update
                        {
                            // TryMatchVehicle may advance siteAutosIndex through the ref argument
                            // and record indexes in the set.
                            bool didMatchVehicle = TryMatchVehicle(siteAutosVIN, qrAutosIndex, ref siteAutosIndex,
                                qrIndexesSatisfiedByPage);

                            if (!didMatchVehicle)
                            {
                                // A site vehicle with a VIN that does not match is removed, using
                                // the autosList index.
                                RemoveVehicleFromSite(qrAutosIndex);
                            }
                        } // We are adding a vehicle to the site's page
                        else
                        {
                            // Post-increment adds at the current slot and then advances. For
                            // example, slot 2 is filled and siteAutosIndex becomes 3.
                            AddVehicle(autosList[qrAutosIndex], siteAutosIndex++);
                            qrIndexesSatisfiedByPage.Add(qrAutosIndex);
                        }
                    }
                    catch
                    {
                    }
                }
                
                // We may need to remove extra vehicles on the site
                RemoveVehiclesIfNeeded();

                // We may have an extra auto that wasn't updated, add it at the end of the last created auto
                AddRemainingVehicleIfNeeded(qrIndexesSatisfiedByPage, ref siteAutosIndex);

                // Continue if in HandsFree mode
                // or tell user to verify the entries otherwise
                HandleContinueButton();
                // Wait for page to load up
                WaitForPageNavigation();
            }

            // string.Empty is returned whether or not the page was processed.
            return string.Empty;
        }

       
        /// <summary>
        /// On the first visit, matches site drivers to driversList by name and birth year, removes
        /// unmatched site drivers, then updates matched drivers and adds the rest to free slots. It
        /// continues past the drivers tab, handling the married-driver overlay and 'No Hit'
        /// insurance score prompts. It always returns string.Empty apart from "NoPage" aborts,
        /// which also return it.
        /// </summary>
        private string DriversNewPage()
        {
            infoBox.Update(browser.SafehWnd(), "Drivers Page", LogFileName);

            if (!DriversPageVisited)
            {
                frameNeeded = false;
                DriversPageVisited = true;
                // BE CAREFUL we wanna set the driver using the correct indexing for BelmeRo and the Site, -1 marks an unclaimed slot
                int[] qRIndexByCurrentSiteIndex = new int[] { -1, -1, -1, -1, -1, -1 };

                // Defaults to 6 site driver columns when the table cannot be read.
                int simultaneousDriversAllowed = 6;

                #region Capture Driver Table Columns
                try
                {
                    Automation.AutomateChrome bChrome = browser as Automation.AutomateChrome;

                    if (bChrome != null)
                    {
                        // Counts the td cells in the second row of the first table in the drivers
                        // container. If that fails, the exception leaves the default of 6.
                        IWebElement IETableContainerCell = bChrome.FindElementByXPath("//div[@id=\"driverdriversContainer\"]");
                        IWebElement IETableContainerRows = IETableContainerCell.FindElements(By.XPath(".//table"))[0];
                        simultaneousDriversAllowed = IETableContainerRows.FindElements(By.XPath(".//tr"))[1]
                            .FindElements(By.XPath(".//td")).Count;
                    }

                    CF.WaitUsingTicks(1);
                }
                catch
                {
                }
                #endregion

                // siteDriversIndex is the site's current row index, which can drop below
                // siteDriverAt after a removal. siteDriverAt is the fixed slot in the mapping
                // array.
                int siteDriversIndex = -1;

                // Scans at most min(6, column count) site slots.
                for (int siteDriverAt = 0; siteDriverAt < qRIndexByCurrentSiteIndex.Length && siteDriverAt < simultaneousDriversAllowed; siteDriverAt++)
                {
                    infoBox.Update(browser.SafehWnd(), "Searching for Drivers...", LogFileName);

                    // Birth years are declared per site slot, so values from an earlier driver
                    // checked for this slot carry into later comparisons for the same slot.
                    string siteDriverFirstName = "", siteDriverLastName = "", siteDriverSiteDOB = "", siteDriverBirthYear = "", QRDriverBirthYear = "";

                    bool foundMatch = false;
                    siteDriversIndex++;

                    try
                    {
                        controlId = GetDriverTextFieldIDByDataLabel("First Name", siteDriversIndex);

                        if (!string.IsNullOrWhiteSpace(controlId))
                            siteDriverFirstName = browser.TextBoxByIdGetValue(controlId, "NoRegEx");

                        controlId = GetDriverTextFieldIDByDataLabel("Last Name", siteDriversIndex);

                        if (!string.IsNullOrWhiteSpace(controlId))
                            siteDriverLastName = browser.TextBoxByIdGetValue(controlId, "NoRegEx");

                        // A slot with a blank first or last name is left at -1, which frees it for
                        // AddDriver in the second loop.
                        if (!string.IsNullOrWhiteSpace(siteDriverFirstName) && !string.IsNullOrWhiteSpace(siteDriverLastName))
                        {
                            // if name is the same, check if dob is the same 
                            for (int qrDriverAt = 0; qrDriverAt < driversList.Count; qrDriverAt++)
                            {
                                // Names are compared trimmed and upper-cased, so case and
                                // surrounding spaces do not matter.
                                if ((siteDriverFirstName.Trim().ToUpper() == driversList[qrDriverAt].NameFirst.Trim().ToUpper()
                                    && siteDriverLastName.Trim().ToUpper() == driversList[qrDriverAt].NameLast.Trim().ToUpper()))
                                {
                                    controlId = GetDriverTextFieldIDByDataLabel("Date of Birth", siteDriversIndex);
                                    siteDriverSiteDOB = browser.TextBoxByIdGetValue(controlId);

                                    if (! string.IsNullOrWhiteSpace(driversList[qrDriverAt].DateOfBirth))
                                    {
                                        // The year is the third part of a slash-separated date.
                                        // "04/09/1975" gives "1975"; a date without two slashes
                                        // gives no year.
                                        string[] array = driversList[qrDriverAt].DateOfBirth.Split('/');
                                        if (array.Length == 3)
                                            QRDriverBirthYear = array[2];
                                    }

                                    if (!string.IsNullOrWhiteSpace(siteDriverSiteDOB))
                                    {
                                        string[] array2 = siteDriverSiteDOB.Split('/');

                                        if (array2.Length == 3)
                                            siteDriverBirthYear = array2[2];
                                    }

                                    // Matching names plus an equal, non-blank birth year claim
                                    // this site slot for the driver without asking.
                                    if (!string.IsNullOrWhiteSpace(siteDriverBirthYear)
                                        && !string.IsNullOrWhiteSpace(QRDriverBirthYear)
                                        && siteDriverBirthYear == QRDriverBirthYear)
                                    {
                                        foreach (int siteMap in qRIndexByCurrentSiteIndex)
                                        {
                                            if (siteMap == qrDriverAt)
                                            {
                                                break;
                                            }
                                        }

                                        qRIndexByCurrentSiteIndex[siteDriverAt] = qrDriverAt;
                                        foundMatch = true;
                                        break;
                                    }
                                    else
                                    {
                                        foreach (int map in qRIndexByCurrentSiteIndex)
                                        {
                                            if (map == qrDriverAt)
                                            {
                                                break;
                                            }
                                        }

                                        // In handsFree mode a name match with a missing or
                                        // different year is skipped, and the search goes on to the
                                        // next driver.
                                        if (!handsFree)
                                        {
                                            // Names match but the birth year doesn't, let the user decide
                                            infoBox.Update(browser.SafehWnd(),
                                    "First and Last name for Driver on site match the driver in BelmeRo but DOB Year" +
                                    " was not entered or does not match", LogFileName, ControlBoxes: true);

                                            SetCoordinates();

                                            // Manual mode asks Yes or No, showing both birth years
                                            // in the message.
                                            FormDialog dialog = new FormDialog(
                                                xCoordinate, yCoordinate, "Yes", "No", "");

                                            dialog.Text = "Include Driver";
                                            dialog.txtmessage.Text = "Driver , " + driversList[qrDriverAt].NameFirst
                                                + " " + driversList[qrDriverAt].NameLast + ", on site matches a driver in" 
                                                + " BelmeRo but DOB Year was not entered or does not match.\r\n"
                                                + "\r\n"
                                                + "Is this the same Driver?" + "\r\n"
                                                + "Site Birth Year: " + siteDriverBirthYear + "\r\n"
                                                + "BelmeRo Birth Year: " + QRDriverBirthYear
                                                ;
                                            
                                            dialog.btn1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
                                            dialog.btn2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
                                            // The message box and the dialog are both made 30
                                            // pixels taller to fit the longer text, with the
                                            // buttons anchored to the bottom.
                                            dialog.txtmessage.Height = dialog.txtmessage.Height + 30;
                                            dialog.Height = dialog.Height + 30;

                                            System.Windows.Forms.DialogResult result = dialog.ShowDialog();
                                            dialog = null;

                                            // Yes claims the slot; No lets the search continue
                                            // with the next driver in driversList.
                                            if (result == System.Windows.Forms.DialogResult.Yes)
                                            {
                                                qRIndexByCurrentSiteIndex[siteDriverAt] = qrDriverAt;
                                                foundMatch = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            // We need to delete an extra driver on the site that isn't in BelmeRo
                            if (!foundMatch)
                            {
                                // An unmatched named site driver is marked as unclaimed before it
                                // is removed.
                                qRIndexByCurrentSiteIndex[siteDriverAt] = -1;

                                // The remove link id is one-based. Slot 0 uses "remove-Drv1".
                                controlId = "remove-Drv" + (siteDriverAt + 1).ToString();

                                if (browser.LinkByIdExists(controlId))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Removing Driver " + siteDriverFirstName + " "
                                        + siteDriverLastName + " from site.  Driver not in BelmeRo.", LogFileName);
                                    if (browser.LinkByIdClick(controlId, "Highlight") == "NoPage") return string.Empty;
                                    Logging.writeLog("Removing Driver " + siteDriverFirstName + " " + siteDriverLastName +
                                        " from site.  Driver not in BelmeRo.",LogFileName);
                                    // The site index steps back after a removal so the next pass
                                    // reads the same row index again.
                                    siteDriversIndex--;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                    // Cancel or next site stops the scan; the add and update loop below still
                    // checks the same flags.
                    if (QRGlobals.CancelQuoting || QRGlobals.NextSite)
                    {
                        break;
                    }
                }

                // Now Update With whatever we have at the same site index
                // or add the remaining drivers to unclaimed slots.
                for (int qRDriverAt = 0; qRDriverAt < driversList.Count; qRDriverAt++)
                {
                    try
                    {
                        // Takes the first slot already mapped to this driver, or when there is
                        // none, the first free slot. A driver is not placed when all 6
                        // slots hold other drivers.
                        int mappedSlot = Array.IndexOf(qRIndexByCurrentSiteIndex, qRDriverAt);
                        // Example: mapping {0,-1,-1,-1,-1,-1} with three drivers. Driver 0 updates
                        // slot 0, driver 1 claims and adds at slot 1, and driver 2 adds at slot 2.
                        for (int slot = 0; slot < qRIndexByCurrentSiteIndex.Length; slot++)
                        {
                            if (slot == mappedSlot)
                            {
                                // A driver already mapped is updated in place at its site slot.
                                UpdateDriver(driversList[qRDriverAt], slot);
                                break;
                            }
                            else if (mappedSlot == -1 && qRIndexByCurrentSiteIndex[slot] == -1)
                            {
                                // The slot is claimed before AddDriver, so the next driver cannot
                                // take it even if AddDriver throws.
                                qRIndexByCurrentSiteIndex[slot] = qRDriverAt;
                                AddDriver(driversList[qRDriverAt], slot);
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }

                    // Drivers after a cancel or next-site request are left unprocessed.
                    if (QRGlobals.CancelQuoting || QRGlobals.NextSite)
                    {
                        break;
                    }
                }
            }

            // Continue if in HandsFree mode
            // or tell user to verify the entries otherwise
            if (handsFree)
            {
                // handsFree clicks Continue on every visit; manual mode asks the user to verify
                // and continue.
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByIdClick("dynamicContinueButton", "Highlight", "KeyPress") == "NoPage") return string.Empty;
                CF.WaitUsingTicks(1);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Driver page complete. Verify Entries and Click Continue", 
                    LogFileName, ControlBoxes: true);
            }

            // Waits while the DRIVERS tab is active or the 'No Hit' text is shown, and only while
            // the URL still contains "travelers" and quoting is neither cancelled nor moved on.
            while (("DRIVERS" == GetActiveTabText()
                || browser.ElementByTextExists("A 'No Hit' was returned on the Insurance Score report.  Please verify the information and reorder the report.",
                        "UseRegEx")) && browser.GETURL().Contains("travelers") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks(1);

                // CheckForError runs on every tick of this wait.
                CheckForError();

                // The married-driver overlay is dismissed with its OK button whenever it appears.
                if (browser.ButtonByIdExists("overlayButton-oneMarriedDriver-OK"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);

                    if (browser.ButtonByIdClick("overlayButton-oneMarriedDriver-OK", "Highlight", "KeyPress") == "NoPage") return string.Empty;
                }

                // The 'No Hit' text is checked in two forms: a span with single spacing, and any
                // element with a double space matched with the regex option.
                if (browser.SpanByTextExists("A 'No Hit' was returned on the Insurance Score report. Please verify the information and reorder the report.")
                    || browser.ElementByTextExists("A 'No Hit' was returned on the Insurance Score report.  Please verify the information and reorder the report.", 
                            "UseRegEx")
                    )
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue Again", LogFileName);
                        // handsFree presses the reports overlay's Continue to reorder the score.
                        if (browser.ButtonByIdClick("overlayButton-reports-dynamicContinue", "Highlight") == "NoPage") return string.Empty;
                        CF.WaitUsingTicks(1);
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "'No Hit' returned for Insurance Score. Verify Entries and Click Continue Again",
                            LogFileName, ControlBoxes: true);
                    }

                    // Waits until the single-spaced 'No Hit' span is gone, or quoting is cancelled
                    // or moved to the next site.
                    while (browser.SpanByTextExists("A 'No Hit' was returned on the Insurance Score report. Please verify the information and reorder the report.") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                    {
                        CF.WaitUsingTicks(1);
                    }
                }
            }

            // Reached after the drivers tab is left, the URL leaves "travelers", or quoting is
            // cancelled or moved on.
            return string.Empty;
        }
    }
}
