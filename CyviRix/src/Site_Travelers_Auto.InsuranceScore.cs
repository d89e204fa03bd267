/*
 * Two private methods fill the insurance-score section of a carrier quote page through the shared
 * browser automation object, driven by client.CreditPermission. InsuranceScore either picks an
 * assumed score or fills the name, birth date, mailing address, moved-recently and prior-address
 * fields. It then ticks the affirmation radio and either orders a report or continues.
 * SetInsuranceScore does a shorter version of the same flow against a "reports" overlay, with its
 * own button ids and field lookups. Both reuse the controlId field and read fillPA, handsFree,
 * assumedScore and the previous-address fields. Any browser call that returns "NoPage" ends the
 * method at once, leaving later fields untouched.
 */
using System;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using CyviRix.Automation;
using Newtonsoft.Json;

namespace CyviRix
{
    public sealed partial class Site_Travelers_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// Fills the insurance-score overlay. The branch at 18 and the branch at 207 test
        /// CreditPermission differently, so a value such as "Maybe" fills the personal fields as if
        /// credit were permitted but then clicks Continue rather than Order Report. The ordering
        /// loops at the end keep this method from returning while the overlay button is still
        /// visible, unless the exit conditions in those loops are met.
        /// </summary>
        private void InsuranceScore()
        {
            // Looked up once before the branch because both branches click the same radio group:
            // value "1" on the assumed-score path, value "0" otherwise.
            controlId = GetRadioNamebySpanDataLabel("Quote with Assumed Score");

            // Blank, "No" and "Only If Required" take the assumed-score path. Every other value,
            // including "Yes", takes the else branch and fills the applicant details. For example,
            // "Only If Required" selects an assumed score here and later reaches the Continue
            // handling at 234.
            if (string.IsNullOrWhiteSpace(client.CreditPermission) || (client.CreditPermission == "No") || (client.CreditPermission == "Only If Required"))
            {
                infoBox.Update(browser.SafehWnd(), $"Setting Quote with Assumed Score", LogFileName);
                if (browser.RadioButtonByNameAndValueClick(controlId, "1", "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                    return;
                CF.WaitUsingTicks(1);

                // The Assumed Score list is looked up only after the radio click has returned, so
                // the lookup runs against the page as it stands after that click.
                controlId = GetSelectListIDByDataLabel("Assumed Score");
                infoBox.Update(browser.SafehWnd(), $"Setting Assumed Score", LogFileName);
                // The list is set by selection using the assumedScore field, whereas the state
                // lists below are set by value.
                if (browser.SelectListByIdSetBySelection(controlId, assumedScore, "Highlight", "Change", "NoRegEx", "FireJQChg") == "NoPage")
                    return;
            }
            else
            {

                infoBox.Update(browser.SafehWnd(), $"Setting Quote with Assumed Score", LogFileName);
                if (browser.RadioButtonByNameAndValueClick(controlId, "0", "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                    return;

                // The starred label is tried first and the plain label is the fallback. If neither
                // is found, the field is skipped and filling goes on; it does not abort the
                // method.
                controlId = GetLastTextFieldIDByDataLabel("*First Name");
                if (string.IsNullOrEmpty(controlId)) controlId = GetLastTextFieldIDByDataLabel("First Name");
                if (!String.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting First Name", LogFileName);
                    // A typing call with tab and key-press options is used for name and birth-date
                    // fields, unlike the SetValue calls used for the address fields.
                    if (browser.TextBoxByIdTypeText(controlId, client.NameFirst, "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress") == "NoPage")
                        return;
                }

                controlId = GetLastTextFieldIDByDataLabel("*Initial");
                if (string.IsNullOrEmpty(controlId)) controlId = GetLastTextFieldIDByDataLabel("Initial");
                if (!String.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Initial", LogFileName);
                    if (browser.TextBoxByIdTypeText(controlId, client.NameMiddle, "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress") == "NoPage")
                        return;
                }

                controlId = GetLastTextFieldIDByDataLabel("*Last Name");
                if (string.IsNullOrEmpty(controlId)) controlId = GetLastTextFieldIDByDataLabel("Last Name");
                if (!String.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Last Name", LogFileName);
                    if (browser.TextBoxByIdTypeText(controlId, client.NameLast, "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress") == "NoPage")
                        return;
                }

                // Suffix is only looked for when the client has one; there is no starred-label
                // variant for it.
                if (!string.IsNullOrEmpty(client.NameSuffix))
                {
                    controlId = GetLastTextFieldIDByDataLabel("Suffix");
                    if (!String.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), $"Setting Suffix", LogFileName);
                        if (browser.TextBoxByIdTypeText(controlId, client.NameSuffix, "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress") == "NoPage")
                            return;
                    }
                }

                controlId = GetLastTextFieldIDByDataLabel("*Date of Birth");
                if (string.IsNullOrEmpty(controlId)) controlId = GetLastTextFieldIDByDataLabel("Date of Birth");
                if (!String.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Date of Birth", LogFileName);
                    if (browser.TextBoxByIdTypeText(controlId, client.DateOfBirth, "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg", "KeyPress") == "NoPage")
                        return;
                }

                // The mailing section is opened only when both Address and Zip are present and the
                // client address differs from ho.Address, ignoring case. For example, "12 Main St"
                // against "12 MAIN ST" compares equal, so no mailing fields are filled.
                if (!String.IsNullOrWhiteSpace(client.Address) && !String.IsNullOrWhiteSpace(client.Zip))
                {
                    if (client.Address.ToUpper() != ho.Address.ToUpper())
                    {
                        // Clicking this radio is what makes the mailing container fields available
                        // for the lookups below, hence the order.
                        controlId = GetControlIdForRadioButton("Mailing Address differs from Residence", 0, 1);
                        infoBox.Update(browser.SafehWnd(), $"Clicked Mailing Address different than Property Address", LogFileName);
                        if (browser.RadioButtonByIdClick(controlId, "Highlight", "NoRegEx", "FireChange", "Change", "KeyPress", "UseJavaScript") == "NoPage")
                            return;
                        CF.WaitUsingTicks(1);

                        // Any exception thrown while filling the mailing fields is swallowed, so
                        // the method carries on to the moved-within-6-months question with
                        // whatever was filled so far.
                        try
                        {
                            // The XPath lookups below exist only on AutomateChrome. With another
                            // browser type the mailing radio stays clicked but none of the mailing
                            // fields are filled.
                            if (browser is AutomateChrome chrome)
                            {
                                // Every query is prefixed with this path, so only elements under
                                // the mailing-address container match. The same "Street", "City"
                                // and "ZIP Code" labels used for the prior-address fields further
                                // down are not picked up here.
                                string container = "//div[@id =\"insuranceScoreMailingAddressContainer\"]//child::";

                                // FirstOrDefault with the null-conditional yields null when no
                                // element matches, and that null id is passed straight to the set
                                // call.
                                controlId = chrome.FindElementsByXPath(container + "input[@data-label=\"Street #\"]").FirstOrDefault()?.GetAttribute("Id");
                                infoBox.Update(browser.SafehWnd(), $"Setting Mailing Street Number", LogFileName);
                                // Street number and street come from the mailingStreetNumber and
                                // mailingStreet fields, set outside this method. Apt, city, state
                                // and ZIP are read directly from client.
                                if (browser.TextBoxByIdSetValue(controlId, mailingStreetNumber, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                                    return;

                                controlId = chrome.FindElementsByXPath(container + "input[@data-label=\"Street\"]").FirstOrDefault()?.GetAttribute("Id");
                                infoBox.Update(browser.SafehWnd(), $"Setting Mailing Street", LogFileName);
                                if (browser.TextBoxByIdSetValue(controlId, mailingStreet, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                                    return;

                                // Apt is filled only when client.Address2 is non-blank; other
                                // mailing fields are not conditional.
                                if (!String.IsNullOrWhiteSpace(client.Address2))
                                {
                                    controlId = chrome.FindElementsByXPath(container + "input[@data-label=\"Apt #\"]").FirstOrDefault()?.GetAttribute("Id");
                                    infoBox.Update(browser.SafehWnd(), $"Setting Mailing Apt Number", LogFileName);
                                    if (browser.TextBoxByIdSetValue(controlId, client.Address2, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                                        return;
                                }

                                controlId = chrome.FindElementsByXPath(container + "input[@data-label=\"City\"]").FirstOrDefault()?.GetAttribute("Id");
                                infoBox.Update(browser.SafehWnd(), $"Setting Mailing City", LogFileName);
                                if (browser.TextBoxByIdSetValue(controlId, client.City, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                                    return;

                                // State is the one select element in the container, so its query
                                // uses "select" rather than "input" and the list is set by value.
                                controlId = chrome.FindElementsByXPath(container + "select[@data-label = \"State\"]").FirstOrDefault()?.GetAttribute("Id");
                                infoBox.Update(browser.SafehWnd(), $"Setting Mailing State", LogFileName);
                                if (browser.SelectListByIdSetByValue(controlId, client.State, "Highlight", "Change", "NoRegEx", "FireJQChg") == "NoPage")
                                    return;

                                controlId = chrome.FindElementsByXPath(container + "input[@data-label=\"ZIP Code\"]").FirstOrDefault()?.GetAttribute("Id");
                                infoBox.Update(browser.SafehWnd(), $"Setting Mailing Zip", LogFileName);
                                if (browser.TextBoxByIdSetValue(controlId, client.Zip, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                                    return;
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                // Set 'Moved within the last 6 months? + PA info
                if (fillPA)
                {
                    // Two label wordings are accepted. The second is used only when the first
                    // yields a blank name.
                    controlId = GetRadioNamebySpanDataLabel("Moved within the last 6 months?");
                    if (string.IsNullOrWhiteSpace(controlId))
                        controlId = GetRadioNamebySpanDataLabel("Have you lived at a different address in the past 6 months?");
                    infoBox.Update(browser.SafehWnd(), $"Setting Moved within the last 6 months", LogFileName);
                    // Answering "1" reveals the prior-address fields that the following lookups
                    // need.
                    if (browser.RadioButtonByNameAndValueClick(controlId, "1", "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                        return;

                    CF.WaitUsingTicks(3);


                    // These unscoped lookups reuse labels also present in the mailing container,
                    // so they rely on GetLastTextFieldIDByDataLabel rather than the container
                    // XPath used above.
                    controlId = GetLastTextFieldIDByDataLabel("Street #");
                    infoBox.Update(browser.SafehWnd(), $"Setting Previous Street Number", LogFileName);
                    if (browser.TextBoxByIdSetValue(controlId, previousStreetNumber, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return;

                    controlId = GetLastTextFieldIDByDataLabel("Street");
                    infoBox.Update(browser.SafehWnd(), $"Setting Previous Street", LogFileName);
                    if (browser.TextBoxByIdSetValue(controlId, previousStreet, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return;

                    // Apt is optional; street number and street come from fields, while the rest
                    // is read from pa.
                    if (!String.IsNullOrWhiteSpace(pa.Address2))
                    {
                        controlId = GetLastTextFieldIDByDataLabel("Apt #");
                        infoBox.Update(browser.SafehWnd(), $"Setting Previous Apt Number", LogFileName);
                        if (browser.TextBoxByIdSetValue(controlId, pa.Address2, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                            return;
                    }

                    controlId = GetLastTextFieldIDByDataLabel("City");
                    infoBox.Update(browser.SafehWnd(), $"Setting Previous City", LogFileName);
                    if (browser.TextBoxByIdSetValue(controlId, pa.City, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return;

                    // State here is found with GetLastSelectListIDByDataLabel and set by value
                    // from pa.State.
                    controlId = GetLastSelectListIDByDataLabel("State");
                    infoBox.Update(browser.SafehWnd(), $"Setting Previous State", LogFileName);
                    if (browser.SelectListByIdSetByValue(controlId, pa.State, "Highlight", "Change", "NoRegEx", "FireJQChg") == "NoPage")
                        return;

                    controlId = GetLastTextFieldIDByDataLabel("ZIP Code");
                    infoBox.Update(browser.SafehWnd(), $"Setting Previous Zip", LogFileName);
                    if (browser.TextBoxByIdSetValue(controlId, pa.Zip, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return;
                }
                else
                {
                    // When fillPA is false, the same two-label lookup is done and the answer is
                    // "0".
                    controlId = GetRadioNamebySpanDataLabel("Moved within the last 6 months?");
                    if (string.IsNullOrWhiteSpace(controlId))
                        controlId = GetRadioNamebySpanDataLabel("Have you lived at a different address in the past 6 months?");
                    infoBox.Update(browser.SafehWnd(), $"Setting Moved within the last 6 months", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick(controlId, "0", "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                        return;
                }
            }

            // Both CreditPermission branches reach this affirmation step.
            controlId = GetRadioNamebySpanDataLabel("I affirm that I have reviewed this information with the customer as required by law.");

            // The option id is the radio name with "_1" appended. For example, name "affirm"
            // checks "affirm_1". The click is skipped when the name is blank or that option is
            // hidden or disabled.
            if (!string.IsNullOrEmpty(controlId) &&
                browser.RadioButtonByIdIsVisible(controlId + "_1") && !browser.RadioButtonByIdIsDisabled(controlId + "_1"))
            {
                infoBox.Update(browser.SafehWnd(), $"Setting Credit Permission", LogFileName);
                if (browser.RadioButtonByNameAndValueClick(controlId, "1", "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                    return;
            }

            // Only the exact string "Yes" orders a report; anything else goes to the Continue
            // handling.
            if (client.CreditPermission == "Yes")
            {
                // In hands-free mode the button is clicked automatically. Otherwise the message is
                // shown with pauseBefore so the user can verify and click it.
                if (handsFree)
                {
                    CF.WaitUsingTicks(2);
                    // The click is attempted only if the button exists, so a missing button falls
                    // through to the wait loop without aborting.
                    if (browser.ButtonByIdExists("overlayButton-insuranceScoreOverlay-dynamicOrderReport"))
                    {
                        infoBox.Update(browser.SafehWnd(), $"Insurance Score complete. Clicked Order Report", LogFileName);
                        if (browser.ButtonByIdClick("overlayButton-insuranceScoreOverlay-dynamicOrderReport", "Highlight", "KeyPress") == "NoPage")
                            return;
                    }
                    else if (browser.ButtonByIdExists("overlayButton-insuranceScoreOverlay-dynamicOrderReport"))
                    {
                        infoBox.Update(browser.SafehWnd(), $"Insurance Score complete. Clicked Order Report", LogFileName);
                        if (browser.ButtonByIdClick("overlayButton-insuranceScoreOverlay-dynamicOrderReport", "Highlight", "KeyPress") == "NoPage")
                            return;
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), $"Verify information and Click Order Report", LogFileName, pauseBefore: true);
                }

                // The loop ends when the Order Report button is no longer visible or once
                // CF.ElapsedTime(then) reaches 25, so a button that stays visible cannot hold the
                // method indefinitely.
                DateTime then = DateTime.Now;
                while ((browser.ButtonByIdVisible("overlayButton-insuranceScoreOverlay-dynamicOrderReport")) && (CF.ElapsedTime(then) < 25))
                    CF.WaitUsingTicks(1);
            }
            else
            {
                if (handsFree)
                {
                    // The Continue click is unconditional here, with no existence check as on the
                    // Order Report path.
                    infoBox.Update(browser.SafehWnd(), $"Insurance Score complete. Clicked Continue", LogFileName);
                    if (browser.ButtonByIdClick("overlayButton-insuranceScoreOverlay-dynamicContinue", "Highlight", "KeyPress") == "NoPage")
                        return;
                    CF.WaitUsingTicks(1);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), $"Verify information, Confirm Assumed Score reviewed with Client, and Click Continue", LogFileName, pauseBefore: true);
                }


                // This wait has no time bound. It ends only when the Continue button disappears or
                // the global CancelQuoting or NextSite flag is set, so in manual mode it waits on
                // the user.
                while ((browser.ButtonByIdVisible("overlayButton-insuranceScoreOverlay-dynamicContinue")) && (!QRGlobals.CancelQuoting) && (!QRGlobals.NextSite))
                    CF.WaitUsingTicks(1);
            }
        }

        /// <summary>
        /// Fills the reports overlay variant of the insurance-score section. Every path returns an
        /// empty string, so a caller learns nothing from the value, and a "NoPage" result simply
        /// stops filling. Unlike InsuranceScore, only "Yes" takes the report path; blank, "No",
        /// "Only If Required" and any other value select an assumed score. No name or mailing
        /// fields are filled here.
        /// </summary>
        private string SetInsuranceScore()
        {
            if (client.CreditPermission == "Yes")
            {
                infoBox.Update(browser.SafehWnd(), $"Setting Quote with Assumed Score", LogFileName);
                // The radio name is looked up inline rather than stored in controlId. Value "0"
                // declines the assumed score.
                if (browser.RadioButtonByNameAndValueClick(GetRadioNamebySpanDataLabel("Quote with Assumed Score"), "0", "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                    return "";

                // Only the unstarred label is tried, and the typing call omits the tab and
                // key-press options used in InsuranceScore.
                controlId = GetLastTextFieldIDByDataLabel("Date of Birth");
                if (!String.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Date of Birth", LogFileName);
                    if (browser.TextBoxByIdTypeText(controlId, client.DateOfBirth, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return "";
                }

                // The label preference is the reverse of InsuranceScore: the "lived at a different
                // address" wording is tried first.
                string movedRadioName = GetRadioNamebySpanDataLabel("Have you lived at a different address in the past 6 months?");
                if (string.IsNullOrWhiteSpace(movedRadioName))
                    movedRadioName = GetRadioNamebySpanDataLabel("Moved within the last 6 months?");
                
                if (fillPA)
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Moved within the last 6 months", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick(movedRadioName, "1", "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                        return "";

                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), $"Setting Previous Street Number", LogFileName);
                    // Each prior-address field id is resolved inline with the Last-variant
                    // lookups, matching InsuranceScore's prior-address block.
                    if (browser.TextBoxByIdSetValue(GetLastTextFieldIDByDataLabel("Street #"), previousStreetNumber, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return "";

                    infoBox.Update(browser.SafehWnd(), $"Setting Previous Street", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetLastTextFieldIDByDataLabel("Street"), previousStreet, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return "";

                    if (!String.IsNullOrWhiteSpace(pa.Address2))
                    {
                        infoBox.Update(browser.SafehWnd(), $"Setting Previous Apt Number", LogFileName);
                        if (browser.TextBoxByIdSetValue(GetLastTextFieldIDByDataLabel("Apt #"), pa.Address2, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                            return "";
                    }

                    infoBox.Update(browser.SafehWnd(), $"Setting Previous City", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetLastTextFieldIDByDataLabel("City"), pa.City, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return "";

                    infoBox.Update(browser.SafehWnd(), $"Setting Previous State", LogFileName);
                    if (browser.SelectListByIdSetByValue(GetLastSelectListIDByDataLabel("State"), pa.State, "Highlight", "Change", "NoRegEx", "FireJQChg") == "NoPage")
                        return "";

                    infoBox.Update(browser.SafehWnd(), $"Setting Previous Zip", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetLastTextFieldIDByDataLabel("ZIP Code"), pa.Zip, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return "";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Moved within the last 6 months", LogFileName);
                    // This "0" click passes no "UseJavaScript" option, unlike the "1" click above.
                    if (browser.RadioButtonByNameAndValueClick(movedRadioName, "0", "Highlight", "FireJQChg") == "NoPage")
                        return "";
                }

                infoBox.Update(browser.SafehWnd(), $"Setting Reviewed Credit Permission", LogFileName);
                // On the report path the affirmation radio is clicked without the visibility or
                // disabled checks used elsewhere.
                if (browser.RadioButtonByNameAndValueClick(GetRadioNamebySpanDataLabel("I affirm that I have reviewed this information with the customer as required by law."), "1", "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                    return "";

                if (handsFree)
                {
                    // The reports-overlay button id is preferred; if it does not exist, the other
                    // id is clicked instead.
                    if (browser.ButtonByIdExists("overlayButton-reports-dynamicOrderReport"))
                    {
                        infoBox.Update(browser.SafehWnd(), $"Insurance Score complete. Clicked Order Reports", LogFileName);
                        if (browser.ButtonByIdClick("overlayButton-reports-dynamicOrderReport", "Highlight", "KeyPress") == "NoPage")
                            return "";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), $"Insurance Score complete. Clicked Order Reports", LogFileName);
                        if (browser.ButtonByIdClick("overlayButton-insuranceScoreOverlay-dynamicOrderRepor", "Highlight", "KeyPress") == "NoPage")
                            return "";
                    }

                    CF.WaitUsingTicks(1);
                }
                else
                {
                    // In manual mode the method returns right after the prompt, with no wait loop
                    // on this path.
                    infoBox.Update(browser.SafehWnd(), $"Verify information, Confirm Credit Report reviewed with Client, and Click Order Report", LogFileName, pauseBefore: true);
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), $"Setting Quote with Assumed Score", LogFileName);
                if (browser.RadioButtonByNameAndValueClick(GetRadioNamebySpanDataLabel("Quote with Assumed Score"), "1", "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                    return "";

                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), $"Setting Assumed Score", LogFileName);
                // The assumed-score list is found with the non-Last lookup, unlike the report
                // path's field lookups.
                if (browser.SelectListByIdSetBySelection(GetSelectListIDByDataLabel("Assumed Score"), assumedScore, "Highlight", "Change", "NoRegEx", "FireJQChg") == "NoPage")
                    return "";

                if (fillPA)
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Moved within the last 6 months", LogFileName);
                    // Only the "Moved within the last 6 months?" label is tried, with no fallback
                    // wording on this path.
                    if (browser.RadioButtonByNameAndValueClick(GetRadioNamebySpanDataLabel("Moved within the last 6 months?"), "1", "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                        return "";

                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), $"Setting Previous Street Number", LogFileName);
                    // Prior-address ids on this path use GetTextFieldIDByDataLabel and
                    // GetSelectListIDByDataLabel, not the Last variants used on the report path.
                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Street #"), previousStreetNumber, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return "";

                    infoBox.Update(browser.SafehWnd(), $"Setting Previous Street", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Street"), previousStreet, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return "";

                    if (!String.IsNullOrWhiteSpace(pa.Address2))
                    {
                        infoBox.Update(browser.SafehWnd(), $"Setting Previous Apt Number", LogFileName);
                        if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Apt #"), pa.Address2, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                            return "";
                    }

                    infoBox.Update(browser.SafehWnd(), $"Setting Previous City", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("City"), pa.City, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return "";

                    infoBox.Update(browser.SafehWnd(), $"Setting Previous State", LogFileName);
                    if (browser.SelectListByIdSetByValue(GetSelectListIDByDataLabel("State"), pa.State, "Highlight", "Change", "NoRegEx", "FireJQChg") == "NoPage")
                        return "";

                    infoBox.Update(browser.SafehWnd(), $"Setting Previous Zip", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("ZIP Code"), pa.Zip, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return "";
                }
                else
                {
                    // "No" is clicked only if the moved radio exists; the name is looked up again
                    // for the click.
                    if (!string.IsNullOrWhiteSpace(GetRadioNamebySpanDataLabel("Moved within the last 6 months?")))
                    {
                        infoBox.Update(browser.SafehWnd(), $"Setting Moved within the last 6 months", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick(GetRadioNamebySpanDataLabel("Moved within the last 6 months?"), "0", "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                            return "";
                    }
                }

                controlId = GetRadioNamebySpanDataLabel("I affirm that I have reviewed this information with the customer as required by law.");
                // Visibility is checked on the radio name itself, not on a "_1" option id as in
                // InsuranceScore.
                if (!string.IsNullOrWhiteSpace(controlId) && browser.RadioButtonByIdIsVisible(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Reviewed Credit Permission", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick(controlId, "1", "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                        return "";
                }

                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), $"Insurance Score complete. Clicked Continue", LogFileName);
                    // The reports-overlay Continue id is used, not the insuranceScoreOverlay id
                    // clicked in InsuranceScore.
                    if (browser.ButtonByIdClick("overlayButton-reports-dynamicContinue", "Highlight", "KeyPress") == "NoPage")
                        return "";
                    CF.WaitUsingTicks(1);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), $"Verify Assumed Credit Score and Click Continue", LogFileName, pauseBefore: true);
                }

                CF.WaitUsingTicks(3);
                // The wait ends when the starred "Quote with Assumed Score" label is gone or a
                // global cancel or next-site flag is set. It has no time bound.
                while ((browser.LabelByTextExists("*Quote with Assumed Score")) && (!QRGlobals.CancelQuoting) && (!QRGlobals.NextSite))
                    CF.WaitUsingTicks(1);

            }
            // Reached after both branches; an empty string is the only value this method returns.
            return "";
        }
    }
}
