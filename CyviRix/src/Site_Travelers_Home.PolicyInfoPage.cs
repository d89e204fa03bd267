/*
 * Fills in and submits the Travelers home-quote Policy Info page in the browser, then waits for
 * the page to close, answering the insurance-score section if it appears. Client data, the
 * effective date, the agent code and the previous address are typed into fields whose IDs are
 * looked up by their labels. The fields are filled only on the first call, guarded by
 * PolicyInfoVisited; the continue steps and the wait loop run on every call. In hands-free mode
 * the code clicks the buttons itself and picks agent codes on its own; otherwise it prompts the
 * user and leaves the clicks to them. Any step that reports "NoPage" ends the method early; it
 * returns null once the page is gone or quoting is cancelled.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using CyviRix.Automation;
using System.Text.Json;
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.Extensions;
using RestSharp;

namespace CyviRix
{
    public sealed partial class Site_Travelers_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Returns "" (or "NoPage" from the timed continue click) when the browser reports the page
        /// missing, and null after the Policy Info container stops being visible or CancelQuoting
        /// is set.
        /// </summary>
        private string PolicyInfo()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Info Page", LogFileName);
            // Setting the flag before any field is filled means a repeat call, even after an early
            // "NoPage" return, skips straight to the continue and wait steps.
            if (!PolicyInfoVisited)
            {
                PolicyInfoVisited = true;
                // The middle initial is written only when the page field is still blank, so a
                // value the site has already filled is kept; the non-whitespace check also keeps
                // Substring(0, 1) from failing on an empty name.
                if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(GetTextFieldIDByDataLabel("MI"))) && !string.IsNullOrWhiteSpace(client.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting First Insured Middle Initial", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("MI"), client.NameMiddle.Substring(0, 1), "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg") == "NoPage") return "";
                }
                if (!string.IsNullOrWhiteSpace(client.NameSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting First Insured Suffx", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Suffix"), client.NameSuffix, "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg") == "NoPage") return "";
                }
                // The second insured is entered only when both first and last names exist; a first
                // name alone adds nothing to the page.
                if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
                {
                    // Short pause before the second-insured fields are touched, presumably so they
                    // are ready to accept input.
                    CF.WaitUsingTicks(2);
                    infoBox.Update(browser.SafehWnd(), "Setting Second Insured First Name", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("First Name", 2), client.CoApplicantNameFirst, "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg") == "NoPage") return "";
                    infoBox.Update(browser.SafehWnd(), "Setting Second Insured Last Name", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Last Name", 2), client.CoApplicantNameLast, "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg") == "NoPage") return "";
                    // Same rule as for the first insured: the site's existing value wins, and only
                    // the first character of the co-applicant middle name is sent.
                    if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(GetTextFieldIDByDataLabel("MI", 1))) && !string.IsNullOrWhiteSpace(client.CoApplicantNameMiddle))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting First Insured Middle Initial", LogFileName);
                        if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("MI", 1), client.CoApplicantNameMiddle.Substring(0, 1), "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg") == "NoPage") return "";
                    }
                    if (!string.IsNullOrWhiteSpace(client.CoApplicantNameSuffix))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Second Insured Suffx", LogFileName);
                        if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Suffix", 1), client.CoApplicantNameSuffix, "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg") == "NoPage") return "";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Second Insured DOB", LogFileName);
                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Date of Birth", 3), client.CoApplicantDateOfBirth, "Highlight", "NoRegEx", "Change", "PressTab", "FireJQChg") == "NoPage") return "";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                // The effective date is typed with KeyPress and no PressTab, unlike the name
                // fields, and is followed by a half-tick wait.
                if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Policy Effective Date", 0), policyEffectiveDate, "Highlight", "KeyPress", "FireJQChg") == "NoPage") return "";
                CF.WaitUsingTicks(.5);
                // controlId is a shared field, so the later agent-code retry reads whatever value
                // it was last given here.
                controlId = GetSelectListIDByDataLabel("Agent Code");
                // The agent-code step is skipped entirely when the list is missing or disabled.
                if (browser.SelectListByIdExists(controlId) && !browser.SelectListByIdIsDisabled(controlId))
                {
                    List<string> AgentCodes = browser.SelectListByIdGetAllSelectionsReturnList(controlId);
                    // A code already in agentCode is used as is; a choice is made only when it is
                    // blank.
                    if (string.IsNullOrWhiteSpace(agentCode))
                    {
                        if (handsFree)
                        {
                            // With at least two entries the first is taken unless it is blank, in
                            // which case the second is used; e.g. ["", "A12", "B34"] gives "A12".
                            // With one entry or none, agentCode stays blank.
                            if (AgentCodes.Count > 1)
                            {
                                if (!string.IsNullOrWhiteSpace(AgentCodes[0])) agentCode = AgentCodes[0];
                                else agentCode = AgentCodes[1];
                                // The note names the chosen code; the retry below rewrites this
                                // exact text if it switches codes, so the wording must match in
                                // both places.
                                pqMessages = pqMessages + "Agent code " + agentCode + " used on quote. Update defaults to use a different agent code.\r\n";
                            }
                        }
                        else
                        {
                            // Manual mode shows a modal combo box at the coordinates
                            // SetCoordinates prepares, listing every option on the page;
                            // ShowDialog blocks until the user closes it.
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Please Select Travelers Agent Code";
                            CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList(controlId);
                            CB.lblEntry.Text = "Agent Code";
                            CB.cboComboBox.SelectedItem = "";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            agentCode = CB.cboComboBox.Text;
                            // When "always use" is ticked the choice is saved as the
                            // TravelersAutoAgentCode carrier default, reusing the Id of an
                            // existing default of that name or 0 if none is found.
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                List<CyviRix.EllaNia.CarrierDefault> cds = new List<CyviRix.EllaNia.CarrierDefault>();
                                cds.Add(new QRFrontDoor.CarrierDefault
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TravelersAutoAgentCode")?.Id ?? 0,
                                    DefaultName = "TravelersAutoAgentCode",
                                    DefaultValue = CB.cboComboBox.Text
                                });
                                QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(cds);
                            }
                            CB = null;
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting E-Agent Code", LogFileName);
                    // The chosen code is selected by its visible text; a blank agentCode is passed
                    // through unchanged.
                    if (browser.SelectListByIdSetBySelection(controlId, agentCode, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "";
                }
            }
            // This continue step runs on every call, not just the first one.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Policy Info page complete. Clicked Continue", LogFileName);
                if (browser.ButtonByIdClick("dynamicContinueButton", "Highlight", "KeyPress") == "NoPage") return "";
                CF.WaitUsingTicks(1);
            }
            else
            {
                // In manual mode the user is asked to check the page and click Continue; the
                // trailing true is an extra flag passed to the info box.
                infoBox.Update(browser.SafehWnd(), "Policy Info page complete. Verify Entries and Click Continue.", LogFileName, true);
            }

            if (handsFree)
            {
                // After the continue click, wait and check whether the site rejected the agent
                // code; every failure in this block is swallowed, so a missing list or span just
                // skips the retry.
                CF.WaitUsingTicks(4);
                try
                {
                    List<string> AgentCodes = browser.SelectListByIdGetAllSelectionsReturnList(controlId);
                    // The retry runs only when the technical-difficulties message is shown and
                    // there are at least two codes to try.
                    if (browser.SpanByTextExists("We are experiencing technical difficulties. Please contact the Business Center.") && AgentCodes.Count > 1)
                    {
                        // Each code is tried in list order, the blank entry included, with a
                        // one-tick wait before checking whether the error message is gone.
                        foreach (string strCode in AgentCodes)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Agent Code", LogFileName);
                            if (browser.SelectListByIdSetBySelection(controlId, strCode, "Highlight", "NoRegEx", "DispatchChange") == "NoPage") return "";
                            CF.WaitUsingTicks(1);
                            if (!browser.SpanByTextExists("We are experiencing technical difficulties. Please contact the Business Center."))
                            {
                                // On the first code that clears the error, the earlier note is
                                // rewritten to name the new code and agentCode is updated; if no
                                // code clears it, agentCode and the note stay unchanged.
                                pqMessages = pqMessages.Replace("Agent code " + agentCode + " used on quote. Update defaults to use a different agent code.\r\n", "Agent code " + strCode + " used on quote. Update defaults to use a different agent code.\r\n");
                                agentCode = strCode;
                                break;
                            }
                        }
                    }
                }
                catch { }
            }

            // continued makes sure the timed continue click below happens at most once per call.
            bool continued = false;
            DateTime start = DateTime.Now;
            // Polls once per tick until the Policy Info container disappears or quoting is
            // cancelled, handling the timed continue and the score section as they come up.
            while (browser.DivByIdIsVisible("aboutPolicyContainer") && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // In hands-free mode, if the page is still shown more than 15 units of
                // CF.ElapsedTime after the loop began, Continue is clicked once more.
                if (handsFree && CF.ElapsedTime(start) > 15 && !continued)
                {
                    continued = true;
                    infoBox.Update(browser.SafehWnd(), "Residence page complete. Clicked Continue Button", LogFileName);
                    if (browser.ButtonByIdClick("dynamicContinueButton", "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                }
                // The insurance-score section is filled once, when its "Quote with Assumed Score"
                // label appears; insuranceScoreSet keeps later loop passes from filling it again.
                if (browser.LabelByTextExists("Quote with Assumed Score", "UseRegEx") && !insuranceScoreSet)
                {
                    insuranceScoreSet = true;
                    infoBox.Update(browser.SafehWnd(), "Unchecking Property Auto Loss History", LogFileName);
                    if (browser.CheckBoxByIdUnCheck(GetCheckBoxIDByText("Property - Auto Loss History"), "Highlight", "FireJQChg") == "NoPage") return "";
                    infoBox.Update(browser.SafehWnd(), "Unchecking Property Auto Insurance History", LogFileName);
                    if (browser.CheckBoxByIdUnCheck(GetCheckBoxIDByText("Property - Auto Insurance History"), "Highlight", "FireJQChg") == "NoPage") return "";

                    // With credit permission "Yes", the assumed-score radio is set to "0" and the
                    // moved question is answered from fillPA; with any other value, an assumed
                    // score is used instead.
                    if (client.CreditPermission == "Yes")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Quote with Assumed Score", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick(GetRadioNamebySpanDataLabel("Quote with Assumed Score"), "0", "Highlight", "FireJQChg") == "NoPage") return "";
                        // When a previous address is to be filled, "moved" is answered "1" and the
                        // previous street, city, state and ZIP go into the second or third field
                        // with each label; the apartment is set only when pa.Address2 has a value.
                        if (fillPA == true)
                        {
                            string str = GetRadioNamebySpanDataLabel("Moved within the last 6 months?");
                            // The moved question has two possible labels; the second is tried when
                            // the first finds no radio group.
                            if (string.IsNullOrWhiteSpace(str)) str = GetRadioNamebySpanDataLabel("Have you lived at a different address in the past 6 months?");
                            infoBox.Update(browser.SafehWnd(), "Setting Moved within the last 6 months", LogFileName);
                            if (browser.RadioButtonByNameAndValueClick(str, "1", "Highlight", "FireJQChg") == "NoPage") return "";
                            CF.WaitUsingTicks(1);
                            infoBox.Update(browser.SafehWnd(), "Setting Previous Street Number", LogFileName);
                            if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Street #", 2), previousStreetNumber, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "";
                            infoBox.Update(browser.SafehWnd(), "Setting Previous Street", LogFileName);
                            if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Street", 2), previousStreet, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "";
                            if (!string.IsNullOrWhiteSpace(pa.Address2))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Previous Apt Number", LogFileName);
                                if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Apt #", 2), pa.Address2, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "";
                            }
                            infoBox.Update(browser.SafehWnd(), "Setting Previous City", LogFileName);
                            if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("City", 3), pa.City, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "";
                            infoBox.Update(browser.SafehWnd(), "Setting Previous State", LogFileName);
                            // The previous state is picked by option value, not by visible text as
                            // the agent code and assumed score are.
                            if (browser.SelectListByIdSetByValue(GetSelectListIDByDataLabel("State", 3), pa.State, "Highlight", "Change", "NoRegEx", "FireJQChg") == "NoPage") return "";
                            infoBox.Update(browser.SafehWnd(), "Setting Previous Zip", LogFileName);
                            if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("ZIP Code", 3), pa.Zip, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "";
                        }
                        else
                        {
                            string str = GetRadioNamebySpanDataLabel("Moved within the last 6 months?");
                            if (string.IsNullOrWhiteSpace(str)) str = GetRadioNamebySpanDataLabel("Have you lived at a different address in the past 6 months?");
                            infoBox.Update(browser.SafehWnd(), "Setting Moved within the last 6 months", LogFileName);
                            if (browser.RadioButtonByNameAndValueClick(str, "0", "Highlight", "FireJQChg") == "NoPage") return "";
                        }
                        // Hands-free ticks the review affirmation and clicks Order Report; manual
                        // mode leaves both to the user.
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Reviewed Credit Permission", LogFileName);
                            if (browser.RadioButtonByNameAndValueClick(GetRadioNamebySpanDataLabel("I affirm that I have reviewed this information with the customer as required by law."), "1", "Highlight", "FireJQChg") == "NoPage") return "";
                            CF.WaitUsingTicks(2);
                            infoBox.Update(browser.SafehWnd(), "Insurance Score complete. Clicked Order Report", LogFileName);
                            if (browser.ButtonByIdClick("overlayButton-reports-dynamicOrderReport", "Highlight", "KeyPress") == "NoPage") return "";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Verify information, Confirm Credit Report reviewed with Client, and Click Order Report", LogFileName, true);
                        }
                    }
                    else
                    {
                        // Without permission, each report box is unticked only when a box with
                        // that text is found, so a missing option is skipped instead of being
                        // clicked.
                        if (!string.IsNullOrWhiteSpace(GetCheckBoxIDByText("Property Characteristics Report")))
                        {
                            infoBox.Update(browser.SafehWnd(), "Unchecking Property Characteristics Report", LogFileName);
                            if (browser.CheckBoxByIdUnCheck(GetCheckBoxIDByText("Property Characteristics Report"), "Highlight", "FireJQChg") == "NoPage") return "";
                        }
                        if (!string.IsNullOrWhiteSpace(GetCheckBoxIDByText("Property Loss History")))
                        {
                            infoBox.Update(browser.SafehWnd(), "Unchecking Property Loss History", LogFileName);
                            if (browser.CheckBoxByIdUnCheck(GetCheckBoxIDByText("Property Loss History"), "Highlight", "FireJQChg") == "NoPage") return "";
                        }
                        if (!string.IsNullOrWhiteSpace(GetCheckBoxIDByText("Property - Auto Loss History")))
                        {
                            infoBox.Update(browser.SafehWnd(), "Unchecking Property - Auto Loss History", LogFileName);
                            if (browser.CheckBoxByIdUnCheck(GetCheckBoxIDByText("Property - Auto Loss History"), "Highlight", "FireJQChg") == "NoPage") return "";
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Quote with Assumed Score", LogFileName);
                        // Value "1" picks quoting with an assumed score, the reverse of the "0"
                        // used when permission is given; the score list is set one tick later from
                        // assumedScore.
                        if (browser.RadioButtonByNameAndValueClick(GetRadioNamebySpanDataLabel("Quote with Assumed Score"), "1", "Highlight", "FireJQChg") == "NoPage") return "";
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Setting Assumed Score", LogFileName);
                        if (browser.SelectListByIdSetBySelection(GetSelectListIDByDataLabel("Assumed Score"), assumedScore, "Highlight", "Change", "NoRegEx", "FireJQChg") == "NoPage") return "";
                        string str = GetRadioNamebySpanDataLabel("Moved within the last 6 months?");
                        if (string.IsNullOrWhiteSpace(str)) str = GetRadioNamebySpanDataLabel("Have you lived at a different address in the past 6 months?");
                        // Here the moved question is answered only when one of its labels is
                        // found.
                        if (!string.IsNullOrWhiteSpace(str))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Moved within the last 6 months", LogFileName);
                            if (browser.RadioButtonByNameAndValueClick(str, "0", "Highlight", "FireJQChg") == "NoPage") return "";
                        }
                    }
                    // Both branches end here: the affirmation is ticked if it is present, even if
                    // the hands-free path above has already ticked it.
                    if (!string.IsNullOrWhiteSpace(GetRadioNamebySpanDataLabel("I affirm that I have reviewed this information with the customer as required by law.")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Reviewed Credit Permission", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick(GetRadioNamebySpanDataLabel("I affirm that I have reviewed this information with the customer as required by law."), "1", "Highlight", "FireJQChg") == "NoPage") return "";
                    }
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Insurance Score complete. Clicked Continue", LogFileName);
                        // Hands-free then clicks the score overlay's Continue; manual mode asks
                        // the user to verify and waits three ticks.
                        if (browser.ButtonByIdClick("overlayButton-reports-dynamicContinue", "Highlight", "KeyPress") == "NoPage") return "";
                        CF.WaitUsingTicks(1);
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Verify Assumed Credit Score and Click Continue", LogFileName, true);
                        CF.WaitUsingTicks(3);
                    }
                }
                // Called on every pass of the wait loop, whether or not the score section was
                // handled.
                CheckForError();
            }
            // null marks normal completion, apart from the "" and "NoPage" early exits above.
            return null;
        }
    }
}
