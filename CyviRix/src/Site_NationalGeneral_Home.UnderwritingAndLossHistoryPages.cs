/*
 * Automates two quote-entry pages on the carrier's site: the prior-policy and underwriting
 * questions page, and the loss history page. Both page methods use the shared browser object to
 * find each control by id or by its label text, and they fill it from fields already held by the
 * class (ho, client, the claim lists and the cached answers). When a value is missing, the code
 * either uses a fixed default if handsFree is set or asks the user in a modal combo box. Any
 * "NoPage" from the browser ends the method at once. Otherwise the method clicks Continue, or
 * tells the user to click it, and then polls until the page changes or a global quoting flag is
 * set.
 */
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using RestSharp;
using RestSharp.Deserializers;
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using CyviRix.Automation;


namespace CyviRix
{
    public sealed partial class Site_NationalGeneral_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Fills the page once per run, because UnderwritingVisited guards that step; later calls
        /// skip straight to the continue-and-wait stage. Returns "NoPage" when setting any control
        /// reports the page is gone, and "Closed Unexpectedly" when the Continue click does. In
        /// every other case it returns an empty string.
        /// </summary>
        private string UnderwritingPage()
        {
            // This function can be called multiple times by the web page script as questions are populated by underwriting rules

            infoBox.Update(browser.SafehWnd(), "Underwriting Page", LogFileName);

            // Set only in an interactive run where the auto policy answer is "Yes". It makes the
            // final prompt ask the user to enter the policy details themselves, since that path
            // leaves the child text boxes unfilled.
            bool Ask_NationalGeneralAutoPolicy_Visible = false;
            // Declared at method scope so the final recheck near the end of the block compares
            // against the same answer. It stays empty when the brush fire question is not on the
            // page.
            string Underwriting500feetFromBrushArea = string.Empty;

            if (UnderwritingVisited == false)
            {
                // The flag is set before any control is touched. An early "NoPage" return part-way
                // through therefore still counts as visited, and a later call will not refill the
                // page.
                UnderwritingVisited = true;

                // Tries a partial-text match of the known carrier first. The block below then
                // catches the cases where no carrier was known or no option matched.
                if (string.IsNullOrEmpty(ho.CurrentCarrier) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier", LogFileName);
                    if (browser.SelectListByIdSetBySelectionPartialMatch("MainContent_ucPriorPolicyInformation_ddlPriorInsuranceCo", ho.CurrentCarrier, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                }

                // Always find out prior carrier if unknown
                if (browser.SelectListByIdGetSelection("MainContent_ucPriorPolicyInformation_ddlPriorInsuranceCo") == "-- Select --")
                {
                    // Reached when the list still shows its placeholder. The last argument of
                    // infoBox.Update is true here, as it is everywhere the user is asked for
                    // input.
                    infoBox.Update(browser.SafehWnd(), "Select Prior Insurance Carrier", LogFileName, true);
                    if (handsFree) {
                        // Note that this writes the class field currentCarrier, not
                        // ho.CurrentCarrier. The "None" checks further down read currentCarrier.
                        currentCarrier = "Other Standard";
                    }
                    else { 
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Please Select Prior Insurance Carrier";
                        // The choices are copied from the page's own option list, so whatever the
                        // user picks is a text that exists in the select list.
                        CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("MainContent_ucPriorPolicyInformation_ddlPriorInsuranceCo");
                        CB.lblEntry.Text = "Prior Carrier";
                        CB.cboComboBox.SelectedItem = "Other Standard";
                        CB.TopMost = true;
                        // ShowDialog blocks until the dialog closes. The combo box Text is read
                        // afterwards, so a value the user typed in is used as well as one picked
                        // from the list.
                        CB.ShowDialog();
                        currentCarrier = CB.cboComboBox.Text;
                        // The dialog reference is cleared after each use. Every prompt in this
                        // method builds a fresh FormFixComboBox.
                        CB = null;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier", LogFileName);
                    if (browser.SelectListByIdSetBySelectionPartialMatch("MainContent_ucPriorPolicyInformation_ddlPriorInsuranceCo", currentCarrier, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                }

                // Forms whose type contains "DP" skip the prior insurance status, continuous-years
                // and liability-limit questions entirely.
                if(formType.Contains("DP") == false)
                { 
                    if (browser.SelectListByIdExists("MainContent_ucPriorPolicyInformation_ddlPriorInsuranceStatus") == true)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Insurance Status", LogFileName);
                        if (browser.SelectListByIdSetBySelection("MainContent_ucPriorPolicyInformation_ddlPriorInsuranceStatus", priorInsurance, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                    }

                    // The years question is answered only when the list exists and the prior
                    // carrier is not "None". A cached yearsWithCarrier value is reused without
                    // asking again.
                    if (browser.SelectListByIdExists("MainContent_ucPriorPolicyInformation_ddlPriorCarrierContinuousInsurance") == true && currentCarrier != "None")
                    {
                        if (string.IsNullOrWhiteSpace(yearsWithCarrier) == true)
                        {
                            if (handsFree) {
                                // In a handsFree run the value stays empty, and that empty string
                                // is still passed to the select call below.
                                yearsWithCarrier = "";
                            }
                            else { 
                                infoBox.Update(browser.SafehWnd(), "Select Years with prior Carrier", LogFileName, true);
                                SetCoordinates();
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                                CB.txtMessage.Text = "Please Select Years with prior Carrier";
                                CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("MainContent_ucPriorPolicyInformation_ddlPriorCarrierContinuousInsurance");
                                CB.lblEntry.Text = "";
                                // This prompt starts on the page's placeholder entry, unlike the
                                // carrier prompt, which starts on a default carrier.
                                CB.cboComboBox.SelectedItem = "-- Select --";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                yearsWithCarrier = CB.cboComboBox.Text;
                                CB = null;
                            }
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Years with prior carrier", LogFileName);
                        if (browser.SelectListByIdSetBySelection("MainContent_ucPriorPolicyInformation_ddlPriorCarrierContinuousInsurance", yearsWithCarrier, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                    }

                    if (browser.SelectListByIdExists("MainContent_ucPriorPolicyInformation_ddlPriorLiabilityLimits") == true && currentCarrier != "None")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Liability limits", LogFileName);
                        if (browser.SelectListByIdSetBySelection("MainContent_ucPriorPolicyInformation_ddlPriorLiabilityLimits", priorLiability, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                    }
                }

                // GetSelectListIdByLabelFor gives a blank id when no label matches. Each question
                // below is therefore filled only if its wording is on the page, and some questions
                // try a second wording as a fallback.
                string moreInformationListID = GetSelectListIdByLabelFor("Is there a swimming pool on the premises");
                if(string.IsNullOrWhiteSpace(moreInformationListID) == true) { moreInformationListID = GetSelectListIdByLabelFor("Is there a swimming pool with a diving board"); }

                if (string.IsNullOrWhiteSpace(moreInformationListID) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool", LogFileName);
                    if (browser.SelectListByIdSetBySelection(moreInformationListID, pool, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                }
                // Runs whenever pool is "Yes", whether or not the pool question was found. The
                // short wait gives the site time to show the dependent diving board and locked
                // access questions before their labels are looked up.
                if (pool == "Yes")
                {
                    CF.WaitUsingTicks(1);
                    moreInformationListID = GetSelectListIdByLabelFor("Is there a swimming pool on the premises with a diving board less than 18 inches above the water surface?");
                    if (string.IsNullOrWhiteSpace(moreInformationListID) == false)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool with Diving Board", LogFileName);
                        if (browser.SelectListByIdSetBySelection(moreInformationListID, divingBoard, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                    }

                    moreInformationListID = GetSelectListIdByLabelFor("Is there a swimming pool on the premises without locked access or a swimming pool with a diving board 18 inches or higher above the water surface?");
                    if (string.IsNullOrWhiteSpace(moreInformationListID) == false)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool without Locked access", LogFileName);
                        if (browser.SelectListByIdSetBySelection(moreInformationListID, unlockedPool, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                    }
                }

                // The brush fire answer is not kept between visits. It is "No" in a handsFree run
                // and is otherwise asked every time, with a blank, "Yes" or "No" choice that
                // starts on "No".
                moreInformationListID = GetSelectListIdByLabelFor("Is the home located under 500 feet from a brush fire area?");
                if (string.IsNullOrWhiteSpace(moreInformationListID) == false)
                {
                    if (handsFree)
                    {
                        Underwriting500feetFromBrushArea = "No";
                    }
                    else { 
                        infoBox.Update(browser.SafehWnd(), "Is the home located under 500 feet from a brush fire area?", LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Is the home located under 500 feet from a brush fire area?";
                        CB.cboComboBox.DataSource = new string[] { "", "Yes", "No" };
                        CB.lblEntry.Text = "500 feet from a brush fire area";
                        CB.cboComboBox.SelectedItem = "No";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        Underwriting500feetFromBrushArea = CB.cboComboBox.Text;
                        CB = null;
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Is the home located under 500 feet from a brush fire area?", LogFileName);
                    if (browser.SelectListByIdSetBySelection(moreInformationListID, Underwriting500feetFromBrushArea, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                    // Reads the selection back and sets it once more if it does not match the
                    // intended answer.
                    if (browser.SelectListByIdGetSelection(moreInformationListID) != Underwriting500feetFromBrushArea)
                    {
                        // Sometimes second pass required as underwriting gets answered and QQ goes reset.
                        infoBox.Update(browser.SafehWnd(), "Setting Is the home located under 500 feet from a brush fire area? 2nd time", LogFileName);
                        if (browser.SelectListByIdSetBySelection(moreInformationListID, Underwriting500feetFromBrushArea, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                    }
                }

                // The first parent underwriting question is addressed by its fixed index-0 id, and
                // only the highlight option is passed here. The answer is "Yes" when SiteAccess is
                // blank or exactly "Normal Access", and "No" for any other value.
                if (browser.SelectListByIdExists("MainContent_ucUnderwritingQuestions_rpParentQuestions_ddlAnswer_0") == true)
                {
                    bool Access = false;
                    if (string.IsNullOrWhiteSpace(ho.SiteAccess) == true || ho.SiteAccess == "Normal Access") { Access = true; }

                    if (browser.SelectListByIdSetBySelection("MainContent_ucUnderwritingQuestions_rpParentQuestions_ddlAnswer_0", GetYesNoFromBool(Access), "Highlight") == "NoPage") { return "NoPage"; }
                }

                // Uses the same access rule as the index-0 question. For example, SiteAccess
                // "Seasonal Access" gives "No", while an empty value gives "Yes".
                moreInformationListID = GetSelectListIdByLabelFor("Is the home accessible year round by a paved, maintained and/or plowed road");
                if (string.IsNullOrWhiteSpace(moreInformationListID) == false)
                {
                    bool Accessable = false;
                    if (string.IsNullOrWhiteSpace(ho.SiteAccess) == true || ho.SiteAccess == "Normal Access") { Accessable = true; }

                    infoBox.Update(browser.SafehWnd(), "Setting Home Accessible", LogFileName);
                    if (browser.SelectListByIdSetBySelection(moreInformationListID, GetYesNoFromBool(Accessable), "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                }

                moreInformationListID = GetSelectListIdByLabelFor("Is the home visible to neighbors");
                if (string.IsNullOrWhiteSpace(moreInformationListID) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Home Visible to Neightbors", LogFileName);
                    // NotVisible is inverted because the question asks whether the home is
                    // visible.
                    if (browser.SelectListByIdSetBySelection(moreInformationListID, GetYesNoFromBool(!ho.underwriting.NotVisible), "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                }

                moreInformationListID = GetSelectListIdByLabelFor("Do you have a trampoline");
                if (string.IsNullOrWhiteSpace(moreInformationListID) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Do you have a trampoline", LogFileName);
                    if (browser.SelectListByIdSetBySelection(moreInformationListID, GetYesNoFromBool(ho.underwriting.Trampoline), "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                }

                // This is a second wording of the trampoline question. Both wordings are answered
                // from the same Trampoline flag, so whichever one the page shows gets the same
                // answer.
                moreInformationListID = GetSelectListIdByLabelFor("Is there a trampoline on the premises?");
                if (string.IsNullOrWhiteSpace(moreInformationListID) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is there a trampoline on the premises?", LogFileName);
                    if (browser.SelectListByIdSetBySelection(moreInformationListID, GetYesNoFromBool(ho.underwriting.Trampoline), "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                }

                moreInformationListID = GetSelectListIdByLabelFor("Has applicant had a foreclosure, repossession, judgment, lien, bankruptcy during the past five years?");
                if (string.IsNullOrWhiteSpace(moreInformationListID) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Has applicant had a foreclosure, repossession, judgment, lien, bankruptcy during the past five years?", LogFileName);
                    // Answers "Yes" if either bankruptcy or foreclosure is flagged. For example,
                    // Bankruptcy false and Foreclosure true gives "Yes".
                    if (browser.SelectListByIdSetBySelection(moreInformationListID, GetYesNoFromBool(ho.underwriting.Bankruptcy || ho.underwriting.Foreclosure), "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                }

                moreInformationListID = GetSelectListIdByLabelFor("Do you have a flood companion policy");
                if (string.IsNullOrWhiteSpace(moreInformationListID) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Do you have a flood companion policy", LogFileName);
                    // The flood companion question is always answered "No" whenever it appears.
                    if (browser.SelectListByIdSetBySelection(moreInformationListID, "No", "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                }

                // Checks two wordings of the auto policy question. autoPolicy is cached, so the
                // user is prompted only while it is blank.
                moreInformationListID = GetSelectListIdByLabelFor("Does the applicant or co-applicant currently have an active auto policy");
                if (string.IsNullOrWhiteSpace(moreInformationListID) == true) { moreInformationListID = GetSelectListIdByLabelFor("Do you have an Agency Auto"); }
                if (string.IsNullOrWhiteSpace(moreInformationListID) == false)
                {
                    if (string.IsNullOrWhiteSpace(autoPolicy) == true)
                    {
                        if (handsFree) autoPolicy = "No"; else autoPolicy = ComboBoxPrompt("Please Select Does the applicant currently have an active auto policy with this company?", "Auto Policy", "No", "Select Does the applicant or co-applicant currently have an active auto policy with this company?", "NationalGeneralAutoPolicy", moreInformationListID);
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Auto Policy with company", LogFileName);
                    if (browser.SelectListByIdSetBySelection(moreInformationListID, autoPolicy, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }

                    if (autoPolicy == "Yes")
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Auto Policy Number", LogFileName);
                            // The child text box ids are built from the digits CF.GetNumbersOnly
                            // returns for the parent list id, followed by txtAnswer_0 or
                            // txtAnswer_1. These fixed placeholder values are used only in
                            // handsFree runs. In an interactive run the user types the real policy
                            // details in.
                            if (browser.TextBoxByIdSetValue("MainContent_ucUnderwritingQuestions_rpParentQuestions_rpChildQuestions_" + CF.GetNumbersOnly(moreInformationListID) + "_txtAnswer_0", "0", "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                            infoBox.Update(browser.SafehWnd(), "Setting OneChoice Auto Policy Tier", LogFileName);
                            if (browser.TextBoxByIdSetValue("MainContent_ucUnderwritingQuestions_rpParentQuestions_rpChildQuestions_" + CF.GetNumbersOnly(moreInformationListID) + "_txtAnswer_1", "Unknown", "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                        }
                        else Ask_NationalGeneralAutoPolicy_Visible = true;
                    }
                }

                moreInformationListID = GetSelectListIdByLabelFor("Do you have a National General auto companion");
                if (string.IsNullOrWhiteSpace(moreInformationListID) == false)
                {
                    string ngAutoAnswer = "";

                    // This answer is not cached in a field. In an interactive run the user is
                    // asked every time the block runs, and the prompt passes null where the other
                    // prompts pass a key name.
                    if (handsFree) ngAutoAnswer = "No"; else ngAutoAnswer = ComboBoxPrompt("Please Select Does the applicant currently have an Auto Policy with National General?", "Auto Policy", "No", "Select Does the applicant or co-applicant have an Auto Policy with National General?", null, moreInformationListID);

                    infoBox.Update(browser.SafehWnd(), "Setting Auto Policy with company", LogFileName);
                    if (browser.SelectListByIdSetBySelection(moreInformationListID, ngAutoAnswer, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }

                    if (ngAutoAnswer == "Yes")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Auto Policy Number", LogFileName);
                        // Unlike the branch above, these child fields are filled in interactive
                        // runs too. The tier is set to "None" here rather than "Unknown".
                        if (browser.TextBoxByIdSetValue("MainContent_ucUnderwritingQuestions_rpParentQuestions_rpChildQuestions_" + CF.GetNumbersOnly(moreInformationListID) + "_txtAnswer_0", "0", "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                        infoBox.Update(browser.SafehWnd(), "Setting OneChoice Auto Policy Tier", LogFileName);
                        if (browser.TextBoxByIdSetValue("MainContent_ucUnderwritingQuestions_rpParentQuestions_rpChildQuestions_" + CF.GetNumbersOnly(moreInformationListID) + "_txtAnswer_1", "None", "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                    }
                }

                moreInformationListID = GetSelectListIdByLabelFor("Smoker?");
                // The label lookup and a separate existence check must both pass before the smoker
                // list is set to "None".
                if (string.IsNullOrWhiteSpace(moreInformationListID) == false && browser.SelectListByIdExists(moreInformationListID) == true)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Smoker?", LogFileName);
                    if (browser.SelectListByIdSetBySelection(moreInformationListID, "None", "Highlight", "NoRegEx", "FireJQchg") == "NoPage") { return "NoPage"; }
                }

                moreInformationListID = GetSelectListIdByLabelFor("Does Property have a Letter of Compliance from an authorized Lead Inspector?");
                // The letter question is handled only while letter is empty. Once letter holds a
                // value, the question is not set here at all. A handsFree run answers "Yes", while
                // the prompt's default choice is "No".
                if (string.IsNullOrWhiteSpace(moreInformationListID) == false && string.IsNullOrEmpty(letter) == true)
                {
                    if (handsFree) letter = "Yes"; else letter = ComboBoxPrompt("Please Select Does Property have a Letter of Compliance from an authorized Lead Inspector?", "Letter of Compliance", "No", "Select Does Property have a Letter of Compliance from an authorized Lead Inspector?", "NationalGeneralLetter", moreInformationListID);

                    infoBox.Update(browser.SafehWnd(), "Setting Letter of Compliance", LogFileName);
                    if (browser.SelectListByIdSetBySelection(moreInformationListID, letter, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                }

                moreInformationListID = GetSelectListIdByLabelFor("Is the property within 250 feet of a commercial or non-residential property?");
                if (string.IsNullOrWhiteSpace(moreInformationListID) == false && browser.SelectListByIdExists(moreInformationListID) == true)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Near Commercial Property", LogFileName);
                    if (browser.SelectListByIdSetBySelection(moreInformationListID, commercial, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                }

                moreInformationListID = GetSelectListIdByLabelFor(@"ATV's or Snowmobiles");
                // Falls back to the spelling without an apostrophe when the first label is not
                // found.
                if (string.IsNullOrWhiteSpace(moreInformationListID) == true) { moreInformationListID = GetSelectListIdByLabelFor("ATVs or Snowmobiles"); }
                if (string.IsNullOrWhiteSpace(moreInformationListID) == false)
                {
                    if (string.IsNullOrEmpty(ATV) == true)
                    {
                        if (handsFree) ATV = "No"; else ATV = ComboBoxPrompt(@"ATV's or Snowmobiles", "ATV / Snowmobile:", "No", "Any ATV's or Snowmobiles?", "NationalGeneralATV", moreInformationListID);
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting ATV / Snowmobile", LogFileName);
                    if (browser.SelectListByIdSetBySelection(moreInformationListID, ATV, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                }

                moreInformationListID = GetSelectListIdByLabelFor("Does the applicant employ any full time residence employees or domestic workers");
                if (string.IsNullOrWhiteSpace(moreInformationListID) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Residence Employees", LogFileName);
                    if (browser.SelectListByIdSetBySelection(moreInformationListID, employees, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }

                    // A "Yes" answer opens a child count field, which is filled with 1 employee
                    // using the same id pattern as the auto policy child fields.
                    if (employees == "Yes")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Employees amount", LogFileName);
                        if (browser.TextBoxByIdSetValue("MainContent_ucUnderwritingQuestions_rpParentQuestions_rpChildQuestions_" + CF.GetNumbersOnly(moreInformationListID) + "_txtAnswer_0", "1", "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                    }
                }

                moreInformationListID = GetSelectListIdByLabelFor("Have you had any losses in the previous five years?");
                if (string.IsNullOrWhiteSpace(moreInformationListID) == false && browser.SelectListByIdExists(moreInformationListID) == true)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Have you had any losses in the previous five years?", LogFileName);
                    if (browser.SelectListByIdSetBySelection(moreInformationListID, losses, "Highlight", "NoRegEx", "FireJQchg") == "NoPage") { return "NoPage"; }
                }

                moreInformationListID = GetSelectListIdByLabelFor("Has the applicant had a lapse in coverage");
                if (string.IsNullOrWhiteSpace(moreInformationListID) == false && browser.SelectListByIdExists(moreInformationListID) == true)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Lapse In Coverage", LogFileName);
                    // Answers "Yes" only when AnyLapses is exactly "Yes". Any other text,
                    // including an empty one, gives "No".
                    if (browser.SelectListByIdSetBySelection(moreInformationListID, GetYesNoFromBool(ho.AnyLapses == "Yes"), "Highlight", "NoRegEx", "FireJQchg") == "NoPage") { return "NoPage"; }
                }


                moreInformationListID = GetSelectListIdByLabelFor("Go Paperless");
                if (string.IsNullOrWhiteSpace(moreInformationListID) == false)
                { 
                    infoBox.Update(browser.SafehWnd(), "Setting Go Paperless", LogFileName);
                    // The paperless answer comes from the client's EPolicy flag.
                    if (browser.SelectListByIdSetBySelection(moreInformationListID, GetYesNoFromBool(client.EPolicy), "Highlight", "NoRegEx", "FireJQchg") == "NoPage") { return "NoPage"; }
                }

                // Looks up the brush fire question again after all the other answers, since later
                // answers can change it. If the selection no longer matches the intended answer,
                // it is set a third time.
                moreInformationListID = GetSelectListIdByLabelFor("Is the home located under 500 feet from a brush fire area?");
                if (browser.SelectListByIdGetSelection(moreInformationListID) != Underwriting500feetFromBrushArea)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is the home located under 500 feet from a brush fire area? 3rd time", LogFileName);
                    if (browser.SelectListByIdSetBySelection(moreInformationListID, Underwriting500feetFromBrushArea, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                // A "NoPage" from the Continue click is reported as "Closed Unexpectedly" rather
                // than "NoPage".
                if (browser.ButtonByIdClick("MainContent_btnContinue", "Highlight", "NoRegEx") == "NoPage") { return "Closed Unexpectedly"; }
            }
            else { if (Ask_NationalGeneralAutoPolicy_Visible) infoBox.Update(browser.SafehWnd(), "Enter Auto Policy Info, Answer Additional questions and Click Next to Continue", LogFileName, true); else infoBox.Update(browser.SafehWnd(), "Answer Additional questions and Click Next to Continue", LogFileName, true); }
            // The prior carrier list is used as a marker that the browser is still on this page.
            // The loop also exits when either global flag is set, and it checks for site errors on
            // each pass.
            while (browser.SelectListByIdExists("MainContent_ucPriorPolicyInformation_ddlPriorInsuranceCo") == true && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
            {
                // Wait for next page and check for errors
                CheckForError();
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            // The same empty string is returned whether the page moved on or a global flag ended
            // the wait, so callers cannot tell these cases apart from the result.
            return "";
        }


        /// <summary>
        /// Adds one loss entry for each element of claimDate. The other claim collections are read
        /// at the same index, so each must hold at least as many items as claimDate. Returns
        /// "NoPage" or "Closed Unexpectedly" under the same rules as the underwriting page, and an
        /// empty string otherwise.
        /// </summary>
        private string LossHistoryPage()
        {
            infoBox.Update(browser.SafehWnd(), "Loss History Page", LogFileName);

            // With no claims recorded, the method goes straight to the continue-and-wait stage.
            if (claimDate.Count() > 0)
            {
                infoBox.Update(browser.SafehWnd(), "Filling Previous Claims Information", LogFileName);

                for (int i = 0; i < claimDate.Count(); i++)
                {
                    // The loss entry form is opened through its link, when the link is present,
                    // before each claim is filled. The wait gives the form time to appear, and the
                    // result of the click is not checked.
                    if (browser.LinkByIdExists("MainContent_btnLossHistory") == true)
                    {
                        browser.LinkByIdClick("MainContent_btnLossHistory", "Highlight");
                        CF.WaitUsingTicks(2.5);
                    }

                    if (browser.TextBoxByIdExists("MainContent_ucLossHistory_txtDate") == true)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Loss Date", LogFileName);
                        // Every field is filled only if its control exists, so a missing control
                        // is skipped and the rest of the claim is still entered.
                        if (browser.TextBoxByIdSetValue("MainContent_ucLossHistory_txtDate", claimDate[i], "Highlight", "NoRegEx") == "NoPage") { return "NoPage"; }
                    }
                    if (browser.SelectListByIdExists("MainContent_ucLossHistory_ddlLossType") == true)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Losses Type", LogFileName);
                        if (browser.SelectListByIdSetBySelection("MainContent_ucLossHistory_ddlLossType", claimType[i], "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                    }

                    if (browser.SelectListByIdExists("MainContent_ucLossHistory_ddlCatLoss") == true)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Losses CAT Loss", LogFileName);
                        if (browser.SelectListByIdSetBySelection("MainContent_ucLossHistory_ddlCatLoss", claimCat[i], "Highlight", "NoRegEx", "FireJQChg") == "NoPage") { return "NoPage"; }
                    }

                    if (browser.TextBoxByIdExists("MainContent_ucLossHistory_txtDescription") == true)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Loss Description", LogFileName);
                        if (browser.TextBoxByIdSetValue("MainContent_ucLossHistory_txtDescription", claimDescription[i], "Highlight", "NoRegEx") == "NoPage") { return "NoPage"; }
                    }

                    if (browser.TextBoxByIdExists("MainContent_ucLossHistory_txtPaid") == true)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Loss Amount", LogFileName);
                        if (browser.TextBoxByIdSetValue("MainContent_ucLossHistory_txtPaid", claimAmount[i], "Highlight", "NoRegEx") == "NoPage") { return "NoPage"; }
                    }

                    // The result of the Save click is not checked. After the fixed wait, the loop
                    // moves straight on to the next claim index.
                    if (browser.ButtonByIdExists("MainContent_ucLossHistory_btnSave") == true)
                    {
                        browser.ButtonByIdClick("MainContent_ucLossHistory_btnSave");
                        CF.WaitUsingTicks(3);
                    }
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                // As on the underwriting page, a "NoPage" from the Continue click is reported as
                // "Closed Unexpectedly".
                if (browser.ButtonByIdClick("MainContent_btnContinue", "Highlight", "NoRegEx") == "NoPage") { return "Closed Unexpectedly"; }
            }
            else { infoBox.Update(browser.SafehWnd(), "Loss Page Complete. Verify Entries and Click Continue.", LogFileName, true); }

            // The page title span reading "Loss History" marks that the browser is still on this
            // page. Polling continues, checking for errors, until the title changes or a global
            // flag is set.
            while (browser.SpanByIdGetText("lblHeaderPageTitle") == "Loss History" && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            // An empty string is returned whether the page advanced or the wait was ended by a
            // global flag.
            return "";
        }
    }
}
