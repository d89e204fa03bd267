/*
 * Fills an insurance carrier's named-insured web page through browser automation and then pushes
 * the page forward, returning NoPage as soon as any browser action reports NoPage and null
 * otherwise. The first call fills the fields in order: effective date, agent code, policy type,
 * coverage package, the mailing address when it differs from the property address, then phone,
 * e-mail and date of birth. Every call, including later ones, then clicks Continue in hands-free
 * mode or prompts the user, and loops to handle address-validation responses until the policy-type
 * list is gone. Choices shared with the rest of the class (agentCode, package,
 * enhancedHomePackage, pqMessages) are written here.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using RestSharp;
using System.Text.Json;
using System.Management;

using OpenQA.Selenium;
using static CyviRix.Automation.StringAction;

namespace CyviRix
{
    public sealed partial class Site_Travelers_Home : CyviRix.Automation.WebSitePropertyCarrier, IDisposable
    {
        #region Application Pages

        /// <summary>
        /// Repeat calls skip all field entry and go straight to the Continue and address-validation
        /// handling. Null is returned in two cases: when the PolicyTypes list has disappeared, and
        /// when QRGlobals.CancelQuoting is set.
        /// </summary>
        private String NamedInsured()
        {
            infoBox.Update(browser.SafehWnd(), "Named Insured Page", LogFileName);
            // The visited flag is set before any field is filled. If a field fails and NoPage is
            // returned, a later call will not refill the page and resumes only at the Continue
            // step.
            if (!NamedInsuredVisited)
            {
                frameNeeded = false;
                NamedInsuredVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                if (browser.TextBoxByIdSetValue("EffectiveDate", policyEffectiveDate, "Highlight", "KeyPress", "FireJQChg") == NoPage) return NoPage;
                // After a short wait the date box is read back. If it is still empty, the same set
                // is tried once more, with no further check after the second attempt.
                CF.WaitUsingTicks(0.5);
                if (String.IsNullOrEmpty(browser.TextBoxByIdGetValue("EffectiveDate", LogFileName)))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                    if (browser.TextBoxByIdSetValue("EffectiveDate", policyEffectiveDate, "Highlight", "KeyPress", "FireJQChg") == NoPage) return NoPage;
                }

                if (browser.SelectListByIdExists("AgentsCode"))
                {
                    List<String> AgentCodeList = browser.SelectListByIdGetAllSelectionsReturnList("AgentsCode");
                    // With no configured agent code, hands-free mode takes the first option only
                    // when the list has more than one entry. With zero or one option, agentCode
                    // stays blank and that blank value is still passed to the selection call
                    // below. Interactive mode asks the user instead.
                    if (String.IsNullOrWhiteSpace(agentCode))
                    {
                        if (handsFree)
                        {
                            if (AgentCodeList.Count > 1)
                            {
                                agentCode = AgentCodeList.First();
                                // This message text is matched exactly by the Replace in the retry
                                // loop below, so the two strings must stay identical.
                                pqMessages += "Agent code " + agentCode + " used on quote. Update defaults to use a different agent code.\r\n";
                            }
                        }
                        else
                        {
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = $"Please Select Travelers Agent Code";
                            // The combo is filled from a fresh read of the AgentsCode options.
                            // Whatever text it holds when the dialog closes becomes agentCode,
                            // even an empty string.
                            CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("AgentsCode");
                            CB.lblEntry.Text = $"Agent Code";
                            CB.cboComboBox.SelectedItem = "";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            agentCode = CB.cboComboBox.Text;
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                List<QRFrontDoor.CarrierDefault> CarrierDefaults = new List<QRFrontDoor.CarrierDefault>();
                                // The saved default reuses the Id of an already loaded default
                                // with the same name, or 0 when none is loaded. Only this one
                                // entry is sent.
                                CarrierDefaults.Add(new QRFrontDoor.CarrierDefault { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "TravelersAutoAgentCode", DefaultValue = CB.cboComboBox.Text, Id = this.CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TravelersAutoAgentCode")?.Id ?? 0 });
                                QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(CarrierDefaults);
                            }
                            CB = null;
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Agent Code", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AgentsCode", agentCode, "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress") == NoPage) return NoPage;
                    // In hands-free mode, if the technical-difficulties span appears after the
                    // wait and there are several codes, each code is tried in list order. The
                    // first code that makes the span disappear replaces agentCode and is swapped
                    // into the pqMessages note. If no code clears it, agentCode keeps its earlier
                    // value.
                    if (handsFree)
                    {
                        CF.WaitUsingTicks(4);
                        if (browser.SpanByTextExists("We are experiencing technical difficulties. Please contact the Business Center.") && AgentCodeList.Count > 1)
                        {
                            foreach (String code in AgentCodeList)
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Agent Code", LogFileName);
                                if (browser.SelectListByIdSetBySelection(controlId, code, "Highlight", "NoRegEx", "DispatchChange") == NoPage) return NoPage;
                                CF.WaitUsingTicks(1);
                                if (!browser.SpanByTextExists("We are experiencing technical difficulties. Please contact the Business Center."))
                                {
                                    // The Replace changes nothing when the note was never added,
                                    // for example when agentCode came from saved defaults rather
                                    // than the first-entry fallback.
                                    pqMessages = pqMessages.Replace("Agent code " + agentCode + " used on quote. Update defaults to use a different agent code.\r\n", "Agent code " + code + " used on quote. Update defaults to use a different agent code.\r\n");
                                    agentCode = code;
                                    break;
                                }
                            }
                        }
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Policy Type", LogFileName);
                if (browser.SelectListByIdSetBySelection("PolicyTypes", policyType, "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress") == NoPage) return NoPage;
                
                if (browser.SelectListByIdExists("CoveragePackage"))
                {
                    // A blank package is filled in before the form-type adjustments. Hands-free
                    // mode uses "Silver", and the interactive dialog opens with "Silver"
                    // preselected. A non-blank package skips both paths.
                    if (String.IsNullOrWhiteSpace(package))
                    {
                        if (!handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Select Coverage Package", LogFileName, true);
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = $"Please Select Coverage Package"; 
                            CB.cboComboBox.DataSource = coveragePackageList;
                            CB.lblEntry.Text = $" Coverage Package";
                            CB.cboComboBox.SelectedItem = "Silver";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            package = CB.cboComboBox.Text;
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                List<QRFrontDoor.CarrierDefault> CarrierDefaults = new List<QRFrontDoor.CarrierDefault>();
                                CarrierDefaults.Add(new QRFrontDoor.CarrierDefault { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "TravelersSCPackage", DefaultValue = CB.cboComboBox.Text, Id = this.CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TravelersSCPackage")?.Id ?? 0 });
                                QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(CarrierDefaults);
                            }
                            CB = null;
                        }
                        else
                        {
                            package = "Silver";
                        }

                    }

                    // Form-type adjustments run even on a package chosen just above. HO-6 turns
                    // "Value" into "Silver", and HO-4 does the same and also turns "Platinum Plus"
                    // into "Platinum". For example, an HO-4 with "Platinum Plus" becomes
                    // "Platinum", which still sets the enhanced flag below.
                    if (ho.FormType.Contains("HO-6"))
                    {
                        if (package == "Value") package = "Silver";
                    }
                    else if (ho.FormType.Contains("HO-4"))
                    {
                        if (package == "Value") package = "Silver";
                        else if (package == "Platinum Plus") package = "Platinum";
                    }

                    // This method only ever sets the flag to true. It never clears it, and it is
                    // not touched when the CoveragePackage list is absent.
                    if (package.Contains("Platinum")) enhancedHomePackage = true;

                    infoBox.Update(browser.SafehWnd(), "Setting Coverage Package", LogFileName);
                    if (browser.SelectListByIdSetBySelectionPartialMatch("CoveragePackage", package, "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress") == NoPage) return NoPage;
                    // After the fixed wait, this polls once per tick for as long as the blocker
                    // div is visible. The wait has no upper bound and no cancel check.
                    CF.WaitUsingTicks(2);
                    while (browser.DivByIdIsVisible("blocker")) CF.WaitUsingTicks(1);
                }
                // The comparison is case-insensitive through ToUpper and covers only the first
                // address line. For example, "12 ELM ST" and "12 Elm St" count as equal even if
                // Address2 differs.
                if (client.Address.ToUpper() != ho.Address.ToUpper())
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Mailing Address different than Property Address", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("AddressChange", "Y", "Highlight", "NoRegEx", "FireChange", "Change", "KeyPress") == NoPage) return NoPage;
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                    // Street and second line are joined with a space and the trailing space is
                    // trimmed. For example, "12 Elm St" plus an empty Address2 gives "12 Elm St".
                    if (browser.TextBoxByIdSetValue("mailStreetAddress", (client.Address + " " + client.Address2).TrimEnd(), "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress") == NoPage) return NoPage;
                    
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByIdSetValue("mailCity", client.City, "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress") == NoPage) return NoPage;

                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                    if (browser.SelectListByIdSetByValue("MailState", client.State, "Highlight", "Change", "PressTab", "FireJQChg", "KeyPress") == NoPage) return NoPage;

                    infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                    if (browser.TextBoxByIdSetValue("mailZipCode", client.Zip, "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress") == NoPage) return NoPage;
                    CF.WaitUsingTicks(2);
                    infoBox.Update(browser.SafehWnd(), "Mailing address complete. Clicked Continue", LogFileName);
                    // This Continue click happens inside the mailing-address branch, before phone
                    // and e-mail are entered.
                    if (browser.ButtonByIdClick("btnContinue", "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress") == NoPage) return NoPage;
                    CF.WaitUsingTicks(1);
                }
                infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName);
                if (browser.TextBoxByIdSetValue("txthomePhone", phoneNumber, "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress") == NoPage) return NoPage;
                // E-mail is skipped when empty. Date of birth is entered only when the dateOfBirth
                // field is non-empty, and the value typed comes from client.DateOfBirth.
                if (!String.IsNullOrEmpty(emailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting E-mail address", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtemailAddress", emailAddress, "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress") == NoPage) return NoPage;
                }
                if (!String.IsNullOrEmpty(dateOfBirth))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtdateOfBirth", client.DateOfBirth, "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress") == NoPage) return NoPage;
                }
            }
            // Hands-free mode clicks Continue itself. Interactive mode only shows a message, and
            // the loop below then waits for the user's click to change the page.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Customer Info page complete. Clicked Continue", LogFileName);
                if (browser.ButtonByIdClick("Continue", "Highlight", "KeyPress") == NoPage) return NoPage;
                CF.WaitUsingTicks(1);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Named Insured page complete. Verify Entries and Click Continue.", LogFileName, true);
            }
            // The presence of the PolicyTypes list is taken to mean the page is still showing.
            // Each pass ends with a one-tick wait, so in interactive mode the loop also serves as
            // the wait for the user.
            while (browser.SelectListByIdExists("PolicyTypes") && !QRGlobals.CancelQuoting)
            {
                // An address error is recognised either by an exact match on the messageBox text
                // or by the error-display div containing the message. The County list is looked up
                // by its data label and set to the property county in upper case, but only when
                // nothing is selected yet.
                if (browser.DivByIdGetText("messageBox") == "Address information appears to be incorrect. Please review and change, if necessary." ||
                    (browser.DivByIdExists("error-display") && !String.IsNullOrWhiteSpace(browser.DivByIdGetText("error-display")) && browser.DivByIdGetText("error-display").Contains("Address information appears to be incorrect. Please review and change, if necessary.")))
                {
                    if (String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(GetSelectListIDByDataLabel("County"))))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                        if (browser.SelectListByIdSetByValue(GetSelectListIDByDataLabel("County"), ho.County.ToUpper(), "Highlight", "KeyPress", "FireJQChg") == NoPage) return NoPage;
                    }
                    // In hands-free mode the longer wait after Continue gives the page time to
                    // respond before the loop checks again. Interactive mode leaves the correction
                    // to the user.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Named Insured page complete. Clicked Continue", LogFileName);
                        if (browser.ButtonByIdClick("Continue", "Highlight", "KeyPress") == NoPage) return NoPage;
                        CF.WaitUsingTicks(3);
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Address information appears to be incorrect, verify Address and Click Continue.", LogFileName, true);
                    }
                }
                else if (browser.ButtonByIdExists("resiUseSuggested") && browser.DivByIdIsVisible("compareAddress"))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Use Suggested Address", LogFileName);
                        if (browser.ButtonByIdClick("resiUseSuggested", "Highlight", "KeyPress") == NoPage) return NoPage;
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Customer Info page complete. Clicked Continue", LogFileName);
                        if (browser.ButtonByIdClick("Continue", "Highlight", "KeyPress") == NoPage) return NoPage;
                        CF.WaitUsingTicks(1);
                        // If the county is still blank after continuing, the fixed "selectcounty"
                        // list is set, and change and blur events are dispatched explicitly before
                        // a second Continue.
                        if (String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(GetSelectListIDByDataLabel("County"))))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                            if (browser.SelectListByIdSetByValue("selectcounty", ho.County.ToUpper(), "Highlight", "KeyPress") == NoPage) return NoPage;
                            browser.ElementByIdDispatchChange("selectcounty");
                            browser.ElementByIdDispatchBlur("selectcounty");
                            infoBox.Update(browser.SafehWnd(), "Customer Info page complete. Clicked Continue", LogFileName);
                            if (browser.ButtonByIdClick("Continue", "Highlight", "KeyPress") == NoPage) return NoPage;
                        }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Verify address and click Use Suggested or Use Original", LogFileName, true);
                        while (browser.ButtonByIdExists("resiUseSuggested") && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Named Insured page complete. Click Continue Again.", LogFileName, true);
                    }
                }

                // This pause between passes keeps the loop from re-reading the page continuously
                // while it waits for navigation.
                CF.WaitUsingTicks(1);
            }
            // Reached after the page has been left or quoting was cancelled. Every failed browser
            // action has already returned NoPage before this point.
            return null;
        }
        #endregion
    }
}
