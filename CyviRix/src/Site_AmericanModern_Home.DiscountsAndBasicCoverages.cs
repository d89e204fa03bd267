/*
 * Automates two pages of a homeowner quote on the carrier's web site: the discounts and surcharges
 * questions, and the basic coverage limits and deductibles. Each page method fills its fields only
 * on its first call, guarded by a visited flag, and reads its answers from shared class fields
 * such as formType, residenceType, the radio-id suffix fields and the coverage values. In
 * hands-free mode it then clicks Next; otherwise it asks the agent to review and continue. After
 * that it polls until the page's labels or fields are gone, or until the global NextSite or
 * CancelQuoting flag is set. A "NoPage" result from any browser call is turned into "Closed
 * Unexpectedly" and returned at once, and an empty string means the page was handled.
 * SetRadioByDiscountLabel answers a radio question by finding its visible label, and
 * GetDiscountsDict pairs the carrier's question texts with empty values.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using CyviRix.Automation;
using OpenQA.Selenium;
using RestSharp;
using Newtonsoft.Json.Linq;
using CyviRix.EllaNia;
using System.Net.Http.Headers;
using System.Web;

namespace CyviRix

{
    public sealed partial class Site_AmericanModern_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Fills the Discounts / Surcharges page once per quote, guarded by DiscountsPageVisited,
        /// then either clicks Next (hands-free) or waits for the agent. Returns "Closed
        /// Unexpectedly" as soon as any browser call reports "NoPage", and "" otherwise.
        /// </summary>
        private string DiscountsPage()
        {
            // The status line is posted on every call, before the visited check, so the agent
            // still sees which page is active when the fill block is skipped on a repeat call.
            infoBox.Update(browser.SafehWnd(), "Discounts / Surcharges Page", LogFileName, false);

            if (!DiscountsPageVisited)
            {

                // Each of these holds a positional radio-group prefix. Later it is joined with a
                // per-question suffix field, such as ePolicyRadioID, to form the full element id
                // that is clicked.
                string eP;
                string pI;
                string mP;
                string sc;
                string iC;
                string ds;
                string fireAlarmPrefix;

                string burglarAlarmPrefix;
                string localAlarmPrefix;
                string deadboltsPrefix;

                // Every prefix starts as an empty string rather than null. A branch that leaves
                // one unassigned therefore makes a later concatenation produce just the suffix
                // instead of failing on null.
                eP = "";
                pI = "";
                mP = "";
                sc = "";
                iC = "";
                ds = "";
                fireAlarmPrefix = "";
                burglarAlarmPrefix = "";
                localAlarmPrefix = "";
                deadboltsPrefix = "";

                // The flag is set before any field is touched, so a page that fails part way is
                // not filled again on a later call; only the Next / wait logic below runs on
                // re-entry.
                DiscountsPageVisited = true;

                // The radio IDs on this page are positional ("binaryinputctrlxN" plus a Left/Right
                // suffix), so the same question gets a different N depending on which questions
                // the form shows. The exact " Condo " match, with its spaces, has to agree with
                // how formType is filled elsewhere, otherwise the code falls through to the last
                // branch.
                if (formType == " Condo " || formType == "Dwelling - Special")
                {
                    // On condo and Dwelling - Special forms the five common questions sit at
                    // positions 13 to 17. For example, the paperless answer id is
                    // binaryinputctrlx13 followed by ePolicyRadioID.
                    eP = "binaryinputctrlx13";
                    pI = "binaryinputctrlx14";
                    mP = "binaryinputctrlx15";
                    sc = "binaryinputctrlx16";
                    iC = "binaryinputctrlx17";
                    // Inside this branch only the rental question moves between the two forms:
                    // position 4 on the condo form and position 5 on Dwelling - Special.
                    if (formType == " Condo ")
                    {
                        ds = "binaryinputctrlx4";
                    }
                    else
                    {
                        ds = "binaryinputctrlx5";
                    }
                    // On these forms the alarm and deadbolt groups sit at 9 to 12, one position
                    // higher than the 8 to 11 used by the default branch.
                    fireAlarmPrefix = "binaryinputctrlx9";
                    burglarAlarmPrefix = "binaryinputctrlx10";
                    localAlarmPrefix = "binaryinputctrlx11";
                    deadboltsPrefix = "binaryinputctrlx12";
                }
                else if (formType.Contains("Dwelling") && residenceType == "Condominium")
                {
                    // Only the five common questions are mapped for a dwelling form with a
                    // condominium residence. The alarm prefixes stay empty, and the alarm section
                    // further down runs only when residenceType is not Condominium, so this
                    // combination never reads them there.
                    eP = "binaryinputctrlx7";
                    pI = "binaryinputctrlx8";
                    mP = "binaryinputctrlx9";
                    sc = "binaryinputctrlx10";
                    iC = "binaryinputctrlx11";
                }
                else
                {
                    // This is the default layout: the common questions at 12 to 16, the rental
                    // question at 5, and the alarm and deadbolt groups at 8 to 11.
                    eP = "binaryinputctrlx12";
                    pI = "binaryinputctrlx13";
                    mP = "binaryinputctrlx14";
                    sc = "binaryinputctrlx15";
                    iC = "binaryinputctrlx16";
                    ds = "binaryinputctrlx5";
                    fireAlarmPrefix = "binaryinputctrlx8";
                    burglarAlarmPrefix = "binaryinputctrlx9";
                    localAlarmPrefix = "binaryinputctrlx10";
                    deadboltsPrefix = "binaryinputctrlx11";
                }

                // Each answer follows the same pattern: a status message, then a click with option
                // flags. A "NoPage" result ends the method immediately, so the fields after a
                // failed step are left untouched.
                infoBox.Update(browser.SafehWnd(), "Setting Does the applicant intend to enroll in paperless policy delivery?", LogFileName, false);
                if (browser.RadioButtonByIdClick(eP + ePolicyRadioID, new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Will the applicant be paying in full for this policy? (Not eligible if Lienholder billed)", LogFileName, false);
                if (browser.RadioButtonByIdClick(pI + payInFullRadioID, new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Eligible for multi-policy discount?", LogFileName, false);
                if (browser.RadioButtonByIdClick(mP + multiPolicyDiscountRadioID, new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")

                {
                    return "Closed Unexpectedly";
                }

                // Reached when organization is blank or holds a real organization. "None" skips
                // the whole block, so the organization list is never touched.
                if (string.IsNullOrWhiteSpace(organization) || organization != "None")
                {
                    // Only a blank value leads to a prompt. A non-blank value that is not "None"
                    // goes straight to the list selection below.
                    if (string.IsNullOrWhiteSpace(organization))
                    {
                        // In hands-free mode there is nobody to ask, so a blank answer becomes
                        // "None" and no selection is made on the page.
                        if (!handsFree)
                        {
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Is the applicant a member of any of the following organizations?:";
                            // The choices begin with an empty entry, and "None" is preselected.
                            // Both the empty entry and "None" are treated as no membership by the
                            // check further down, so neither selects anything on the page.
                            CB.cboComboBox.DataSource = new List<string> { "", "None", "AAA", "Landlord Association(Any)", "USAA" };
                            CB.lblEntry.Text = "Any Organizations";
                            CB.cboComboBox.SelectedItem = "None";
                            CB.TopMost = true;
                            // ShowDialog is modal, so filling the page stops here until the agent
                            // closes the dialog.
                            CB.ShowDialog();

                            // The combo's Text is read rather than SelectedItem, so whatever the
                            // box shows when the dialog closes becomes the organization.
                            organization = CB.cboComboBox.Text;

                            // When the always-use box is ticked, the choice is sent as a carrier
                            // default named AmericanModernOrg. Its Id is taken from a matching
                            // entry in CarrierDefaults when there is one, and is 0 when
                            // CarrierDefaults is null or has no entry with that name.
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                List<CarrierDefault> CDs = new List<CarrierDefault>();
                                CDs.Add(
                                    new CarrierDefault()
                                    {
                                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                        Carrier_Id = Carrier_Id,
                                        DefaultName = "AmericanModernOrg",
                                        DefaultValue = CB.cboComboBox.Text,
                                        Id = CarrierDefaults?.FirstOrDefault(x => x.DefaultName == "AmericanModernOrg")?.Id ?? 0
                                    }
                                    );
                                QRFrontDoorClient.SaveCarrierDefaults(CDs);
                            }
                        }
                        else
                        {
                            organization = "None";
                        }
                    }
                    // Checked again because the dialog may have returned "None" or an empty
                    // choice, and in either case the list is left untouched.
                    if (!string.IsNullOrWhiteSpace(organization) && organization != "None")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Is the applicant a member of any of the following organizations? If so, select one.", LogFileName, false);
                        // The organization is applied to the select named "Answer", so the text
                        // has to match an option that this list on the page offers.
                        if (browser.SelectListByNameSetBySelection("Answer", organization, new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                }

                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Does the applicant currently have an automobile policy written through your agency?", LogFileName, false);
                // The extra tick before this step gives the organization selection time to settle
                // before the next select is driven with arrow keys.
                SetSelectionByNameWithDownArrows("Answer3", carPolicyThroughAgency);

                infoBox.Update(browser.SafehWnd(), "Setting Losses in the past 3 years", LogFileName, false);

                if (browser.RadioButtonByIdClick(sc + lossesIn3YearsRadioID, new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Has the applicant had similar insurance declined, cancelled, or non-renewed?", LogFileName, false);
                if (browser.RadioButtonByIdClick(iC + insuranceCancelledRadioID, new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                {
                    return "Closed Unexpectedly";
                }
                // Becomes true if any claim amount is over 500. It decides the Left (yes) or Right
                // (no) answer on the "losses above $500" question below.
                bool GT500 = false;
                // Only the exact string "Yes" enters the claims loop. Any other value, including
                // null or empty, goes to the else branch and answers the $500 question with Right.
                if (anyLosses == "Yes")
                {
                    // Each claim opens a new entry row through "Add" and is then filled in. An
                    // empty claims list adds no rows, but GT500 stays false and the question is
                    // still answered Right.
                    foreach (Claim claim in claims)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Add", LogFileName, false);

                        // Add is found by its value attribute and opens a blank loss row. The
                        // row's controls do not exist before this click, which is why the id
                        // tagging below runs inside the loop.
                        if (browser.ButtonByValueClick("Add", new string[] { "Highlight" }) == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }

                        // A one-tick pause lets the new row render before its selects and inputs
                        // are searched.
                        CF.WaitUsingTicks(1);

                        // The loss-entry controls are given fixed ids ("causeOfLoss",
                        // "catastrophic", "amount") so the id-based setters below can find them.
                        // The select is recognized by its option text or its markup. Any failure
                        // is swallowed, and with a browser other than AutomateChrome no ids are
                        // assigned at all.
                        try
                        {
                            if (browser is AutomateChrome)
                            {
                                AutomateChrome AC = browser as AutomateChrome;
                                foreach (IWebElement webElement in AC.FindElementsByXPath("//select"))
                                {
                                    // A select whose text contains this cause-of-loss option
                                    // receives the causeOfLoss id. Because of the else-if, a
                                    // select that also carries the catastrophe markup keeps only
                                    // that first id.
                                    if (webElement.Text.Contains("Earthquake/Earth Movement"))
                                        AC.SetAttribute(webElement, "id", "causeOfLoss");
                                    else if (webElement.GetAttribute("outerHTML").Contains("lossRelatedToCatastrophe"))
                                        AC.SetAttribute(webElement, "id", "catastrophic");
                                }
                                foreach (IWebElement webElement in AC.FindElementsByXPath("//input"))
                                {
                                    // Inputs are matched by their name attribute. Every input
                                    // named amount on the page receives the same id.
                                    if (webElement.GetAttribute("name") == "amount")
                                        AC.SetAttribute(webElement, "id", "amount");
                                }
                            }
                        }
                        catch { }

                        infoBox.Update(browser.SafehWnd(), "Setting Date Of Loss", LogFileName, false);

                        // The claim's date and amount are passed as strings, exactly as they are
                        // stored on the Claim object.
                        if (browser.TextBoxByIdSetByValueWithAngularJS("localDateChooser", claim.Date, new string[]
                            {"NoRegEx", "Highlight", "Change"}) == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Cause Of Loss", LogFileName, false);
                        // This selection relies on the causeOfLoss id assigned in the try block
                        // above, so it depends on that tagging having run for this row.
                        SetSelectionByIdWithDownArrows("causeOfLoss", claim.ClaimDetail);

                        infoBox.Update(browser.SafehWnd(), "Setting Date Of Loss", LogFileName, false);
                        if (browser.TextBoxByIdSetByValueWithAngularJS("amount", claim.Amount, new string[]
                            {"NoRegEx", "Highlight", "Change"}) == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }

                        // CatastrophicLoss is turned into a yes/no string by GetYesNoFromBool, and
                        // that string is the option chosen in the catastrophic select.
                        string yN = GetYesNoFromBool(claim.CatastrophicLoss);
                        infoBox.Update(browser.SafehWnd(), "Setting Loss Related to a Catastrophe", LogFileName, false);
                        SetSelectionByIdWithDownArrows("catastrophic", yN);


                        infoBox.Update(browser.SafehWnd(), "Clicked Add", LogFileName, false);

                        // Intended to click the second button whose text contains "Add". Because
                        // the first condition already catches every match, the else branch is
                        // never reached, so this loop never clicks. The entry is actually
                        // submitted by the script call and the index-1 button click that follow.
                        if (browser is AutomateChrome)
                        {
                            AutomateChrome AC = browser as AutomateChrome;
                            // All buttons on the page are fetched through the underlying driver,
                            // not only those in the new row.
                            ReadOnlyCollection<IWebElement> Buttons = AC._driver.FindElements(By.TagName("button"));
                            bool first = false;
                            for (int i = 0; i < Buttons.Count; i++)
                            {
                                if (Buttons[i].Text.Contains("Add"))
                                {
                                    first = true;
                                }
                                else if (Buttons[i].Text.Contains("Add") & first)
                                {
                                    AC.HighlightElement(Buttons[i]);
                                    Buttons[i].Click();
                                    break;
                                }
                            }
                        }
                        browser.RunScript("submitNewEntry();");

                        if (browser.ButtonByTextAndByIndexClick("Add", 1, new string[]
                            {"NoRegEx", "Highlight"}) == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }


                        // For example, an amount of "750" converts to 750 and sets GT500, while
                        // "500" does not.
                        if (CF.ConvertStringToDouble(claim.Amount) > 500)
                            GT500 = true;
                    }

                    // The $500 question is answered once, after every claim has been entered. One
                    // claim over 500 among several small ones still produces Left.
                    if (GT500)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Any Losses above $500", LogFileName, false);

                        // Position 18 is written out directly for this question on every form
                        // type, unlike the layout-dependent prefixes chosen at the top.
                        if (browser.RadioButtonByIdClick("binaryinputctrlx18Left", new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Any Losses above $500", LogFileName, false);

                        if (browser.RadioButtonByIdClick("binaryinputctrlx18Right", new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }

                }
                else
                {
                    // With anything other than "Yes" for losses, this question is always answered
                    // with Right.
                    infoBox.Update(browser.SafehWnd(), "Setting Any Losses above $500", LogFileName, false);

                    if (browser.RadioButtonByIdClick("binaryinputctrlx18Right", new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                string testID;

                // This ID only exists on layouts where position 17 holds the cancellation
                // question, so it is probed with an exists-check before being clicked.
                testID = "binaryinputctrlx17" + insuranceCancelledRadioID;

                if (browser.RadioButtonByIdExists(testID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Yes/No for if applicant had similar insurance declined, canceled or non-renewed", LogFileName, false);

                    if (browser.RadioButtonByIdClick(testID, new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // The cancellation answer is set again at position 19 from the underwriting data,
                // regardless of the earlier positional clicks.
                if (ho.underwriting.InsuranceCanceled)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Insurance Canceled, Declined", LogFileName, false);

                    // Left is clicked when the underwriting flag InsuranceCanceled is true, and
                    // Right when it is false.
                    if (browser.RadioButtonByIdClick("binaryinputctrlx19Left", new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Insurance Canceled, Declined", LogFileName, false);

                    if (browser.RadioButtonByIdClick("binaryinputctrlx19Right", new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // Answer2 is filled here only if the page shows it. On condo and Dwelling -
                // Special forms the same daysUninsured value is typed into Answer2 again further
                // down.
                if (browser.TextBoxByNameExists("Answer2"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting For the length of time the applicant has owned the dwelling, how many days has it gone uninsured?", LogFileName, false);

                    if (browser.TextBoxByNameSetValue("Answer2", daysUninsured,
                            new string[] { "NoRegEx", "Highlight", "Change", "DispatchChange" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // The text inputs named Answer1 and Answer2 are given matching ids so the id-based
                // setters below can reach them. Errors and non-Chrome browsers are ignored.
                try
                {
                    AutomateChrome AC = browser as AutomateChrome;
                    if (AC != null)
                    {
                        foreach (IWebElement webElement in AC.FindElementsByXPath("//input"))
                        {
                            string ID = webElement.GetAttribute("name");
                            if (ID == "Answer1" || ID == "Answer2")
                                AC.SetAttribute(webElement, "id", ID);
                        }
                    }
                }
                catch { }


                // On these forms the questions are located by their visible label text rather than
                // by position. Because the student-housing question can re-render inputs, the
                // Answer1/Answer2 ids are set a second time further down.
                if (formType == " Condo " || formType == "Dwelling - Special")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Will the lease terms for this dwelling be less than 3 months?", LogFileName, false);
                    // SetRadioByDiscountLabel clicks the second radio when the value is exactly
                    // "Right", and the first radio for any other value. leaseTermLessThan3Months
                    // is read under that rule.
                    SetRadioByDiscountLabel("Will the lease terms for this dwelling be less than 3 months?", leaseTermLessThan3Months);

                    try
                    {
                        AutomateChrome AC = browser as AutomateChrome;
                        if (AC != null)
                        {
                            foreach (IWebElement webElement in AC.FindElementsByXPath("//input"))
                            {
                                string ID = webElement.GetAttribute("name");
                                if (ID == "Answer1" || ID == "Answer2")
                                    AC.SetAttribute(webElement, "id", ID);
                            }
                        }
                    }
                    catch { }

                    infoBox.Update(browser.SafehWnd(), "Setting For the length of time the applicant has owned the dwelling, how many days has it gone uninsured?", LogFileName, false);
                    // studentHousing follows the same Right-or-other rule, with the question found
                    // by its full label text.
                    SetRadioByDiscountLabel("Is the dwelling occupied as a fraternity, sorority, student housing, group home, halfway home, or other similar occupancy?", studentHousing);

                    // The pause lets the page finish reacting to the student-housing answer before
                    // Answer2 is typed.
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Is the dwelling occupied as a fraternity, sorority, student housing, group home, halfway home, or other similar occupancy?", LogFileName, false);
                    // On these forms Answer2 is typed key by key through the keyboard setter
                    // instead of being set by value.
                    if (browser.TextBoxByNameTypeUsingKeyboard("Answer2", daysUninsured, .1,
                           new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Under Construction or Major Renovation?", LogFileName, false);

                    // The suffix fields for construction and heating are passed as the
                    // Right-or-other value here. On these forms both answers are located by label
                    // rather than by a composed id.
                    SetRadioByDiscountLabel("Under Construction or Major Renovation?", underConstructionRadioID);

                    infoBox.Update(browser.SafehWnd(), "Setting Supplemental Heating Source?", LogFileName, false);

                    SetRadioByDiscountLabel("Supplemental Heating Source?", supplementalHeatingRadioID);

                }
                else if (formType.Trim() == "Dwelling - Basic" && residenceType == "Condominium")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Why is the dwelling vacant?", LogFileName, false);
                    // On this form the vacancy reason is always set to "Other", whatever the quote
                    // data says.
                    SetSelectionByNameWithDownArrows("Answer0", "Other");

                    infoBox.Update(browser.SafehWnd(), "Setting For the length of time the applicant has owned the dwelling, how many days has it gone uninsured?", LogFileName, false);
                    // Answer1 is reached through the id assigned to it in the try block above, not
                    // by its name.
                    if (browser.TextBoxByIdSetByValueWithAngularJS("Answer1", daysUninsured,
                           new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Under Construction or Major Renovation?", LogFileName, false);
                    // On this layout the construction and heating groups sit at positions 5 and 6.
                    if (browser.RadioButtonByIdClick("binaryinputctrlx5" + underConstructionRadioID,
                           new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Supplemental Heating Source?", LogFileName, false);
                    if (browser.RadioButtonByIdClick("binaryinputctrlx6" + supplementalHeatingRadioID,
                           new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                }
                else
                {
                    // The firewall answer is only clicked for fewer than 8 families with one unit
                    // in the fire wall; otherwise the page default is left as it is.
                    if (families < 8 && unitsInFireWall == 1)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting 8 units or less and has firewalls extending to the roof", LogFileName, false);
                        // For example, families 4 with unitsInFireWall 1 clicks Left, while
                        // families 8, or 2 units in the fire wall, leaves the question alone.
                        if (browser.RadioButtonByIdClick("binaryinputctrlx27Left",
                           new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Will the dwelling be occasionally rented to others?", LogFileName, false);
                    // ds is the rental-question prefix chosen at the top; on the default layout
                    // this id is binaryinputctrlx5 followed by dwellingRentedRadioID.
                    if (browser.RadioButtonByIdClick(ds + dwellingRentedRadioID,
                           new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // Positions shift by one on "Dwelling - Special" because that form shows an extra
                // question ahead of these.
                if (residenceType != "Condominium")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Under Construction or Major Renovation?", LogFileName, false);
                    // For example, Dwelling - Special uses 7 for construction and 8 for heating,
                    // and every other non-condominium form uses 6 and 7.
                    if (formType == "Dwelling - Special")
                    {
                        if (browser.RadioButtonByIdClick("binaryinputctrlx7" + underConstructionRadioID,
                           new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                    else
                    {
                        if (browser.RadioButtonByIdClick("binaryinputctrlx6" + underConstructionRadioID,
                           new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Supplemental Heating Source?", LogFileName, false);
                    if (formType == "Dwelling - Special")
                    {
                        if (browser.RadioButtonByIdClick("binaryinputctrlx8" + supplementalHeatingRadioID,
                         new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                    else
                    {
                        if (browser.RadioButtonByIdClick("binaryinputctrlx7" + supplementalHeatingRadioID,
                           new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }


                    // The limited access question is answered only when its label is on the page,
                    // always at position 8, with gatedCommunity as the suffix.
                    if (browser.SpanByTextExists("Limited Access Community"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Limited Access Community", LogFileName, false);
                        if (browser.RadioButtonByIdClick("binaryinputctrlx8" + gatedCommunity,
                           new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }


                    infoBox.Update(browser.SafehWnd(), "Setting Central Station Fire & Smoke Alarm", LogFileName, false);
                    // These four prefixes come from the branch at the top: 9 to 12 on condo and
                    // Dwelling - Special forms, and 8 to 11 on the default layout.
                    if (browser.RadioButtonByIdClick(fireAlarmPrefix + fireAlarmRadioID,
                       new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Central Station Burglar Alarm", LogFileName, false);
                    if (browser.RadioButtonByIdClick(burglarAlarmPrefix + burglarAlarmRadioID,
                       new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Local Smoke and/or Burglar Alarm", LogFileName, false);
                    if (browser.RadioButtonByIdClick(localAlarmPrefix + localAlarmRadioID,
                       new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Deadbolts, Smoke Alarm and Fire Extinguisher", LogFileName, false);
                    if (browser.RadioButtonByIdClick(deadboltsPrefix + deadboltsRadioID,
                       new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }


                    // Days uninsured is only typed into Answer1 when the field is still empty, so
                    // a value set by an earlier branch is not overwritten.
                    if (string.IsNullOrWhiteSpace(browser.TextBoxByNameGetValue("Answer1")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting For the length of time the applicant has owned the dwelling, how many days has it gone uninsured?", LogFileName, false);

                        if (browser.TextBoxByNameSetValue("Answer1", daysUninsured,
                           new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                }
            }

            // This section runs on every call, including repeat calls where the fill block above
            // was skipped.
            if (handsFree)
            {

                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);

                // Here Next is found by its text with the UseRegEx option, while the coverage page
                // clicks its Next button by id.
                if (browser.ButtonByTextClick("Next",
                    new string[] { "UseRegEx", "Highlight" }) == "NoPage")
                {
                    return "Closed Unexpectedly";
                }
                // Seven ticks give the next page time to begin loading before the wait loop below
                // checks for this page's labels.
                CF.WaitUsingTicks(7);
            }
            else
            {
                // The agent prompt passes true as the last argument, as the coverage page's prompt
                // does, while progress messages pass false.
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }


            // Waits until the page moves on, either by the hands-free click or by the agent. It
            // detects this by these labels no longer being present, or stops if quoting is skipped
            // or cancelled. Page errors are checked on every tick.
            while ((browser.SpanByTextExists("Central Station Burglar Alarm") || browser.SpanByTextExists("Under Construction or Major Renovation?")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError(false);
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

            // An empty string is the only result other than "Closed Unexpectedly", and it is
            // returned after the wait loop ends for any reason.
            return "";
        }

        /// <summary>
        /// Pairs the carrier's question text (key) with a value from the quoting data. Every value
        /// starts out empty.
        /// </summary>
        private Dictionary<string, string> GetDiscountsDict()
        {
            //Name from AM - Value from QR

            Dictionary<string, string> dict = new Dictionary<string, string>();
            // Keys are the carrier's question texts as written. Dictionary.Add throws on a
            // duplicate key, so each question can be listed only once.
            dict.Add("Does the applicant intend to enroll in paperless policy delivery?", "");
            dict.Add("Will the applicant be paying in full for this policy? (Not eligible if Lienholder billed)", "");
            dict.Add("Eligible for multi-policy discount?", "");
            dict.Add("Does the applicant currently have an automobile policy written through your agency?", "");
            dict.Add("Has the applicant had any losses above $500 in the past 3 years that were not weather, warranty, volcanic action, or earthquake/landslide?", "");
            dict.Add("Has the applicant had similar insurance declined, cancelled, or non-renewed?", "");
            dict.Add("Is the applicant a member of any of the following organizations? If so, select one", "");
            return dict;
        }

        /// <summary>
        /// Finds the question's label span, moves to its parent's next sibling, and clicks the
        /// first radio in that container, or the second when value is "Right". Does nothing unless
        /// the browser is AutomateChrome and both the question and its answer container are
        /// displayed. All errors are swallowed.
        /// </summary>
        private void SetRadioByDiscountLabel(string label, string value)
        {
            try
            {
                AutomateChrome AC = browser as AutomateChrome;
                if (AC != null)
                {
                    // The label is found by its span text. The answer container is taken to be the
                    // next sibling of the label's parent, and both have to be displayed.
                    var question = AC.FindElementByText("span", label);
                    if (question.Displayed)
                    {
                        if (AC.NextSibling(AC.Parent(question, 1), 1).Displayed)
                        {
                            var questionSibling = AC.NextSibling(AC.Parent(question, 1), 1);
                            // The ".//input" search is relative to the answer container, so only
                            // that question's inputs are counted, in document order.
                            var radios = questionSibling.FindElements(By.XPath(".//input"));
                            if (radios.Count > 0)
                            {
                                // Any value other than exactly "Right", including null or an empty
                                // string, clicks the first input.
                                if (value == "Right")
                                    AC.ClickElement(radios[1]);
                                else
                                    AC.ClickElement(radios[0]);
                            }
                        }
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// Fills the basic coverage limits and deductibles once, guarded by
        /// BasicCoveragesPageVisited. It then waits while the agent reviews the page and rates the
        /// quote.
        /// </summary>
        private string BasicCoveragesPage()

        {
            infoBox.Update(browser.SafehWnd(), "Basic Coverages Page", LogFileName, false);

            if (!BasicCoveragesPageVisited)
            {
                // The flag is set before any field is written, as on the discounts page, so a fill
                // that stops part way is not repeated on a later call.
                BasicCoveragesPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName, false);

                // Personal property takes coverageC and adjacent structures takes coverageB. Text
                // boxes on this page get only the NoRegEx and Highlight options, without the
                // Change flag.
                if (browser.TextBoxByIdSetValue("PP", coverageC
                    , new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";


                infoBox.Update(browser.SafehWnd(), "Setting Adjacent Structures", LogFileName, false);

                if (browser.TextBoxByIdSetValue("OS", coverageB
                    , new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Hurricane Coverage - Dwelling ", LogFileName, false);

                // The three hurricane amounts go to HURR, amig_HUAS and amig_HUPP, in the order
                // dwelling, adjacent structures, personal property.
                if (browser.TextBoxByIdSetValue("HURR", hurricaneCoverageA
                    , new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Hurricane Coverage - Adjacent Structures", LogFileName, false);

                if (browser.TextBoxByIdSetValue("amig_HUAS", hurricaneCoverageB
                    , new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Hurricane Coverage - Personal Property ", LogFileName, false);

                if (browser.TextBoxByIdSetValue("amig_HUPP", hurricaneCoverageC
                    , new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                // Rental usage puts coverageE into the "LIAB" list, and Personal Liability and
                // Medical Payments are left unset. All other usage sets both.
                if (ho.UsageType == "Rental")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName, false);

                    if (browser.SelectListByIdSetBySelection("LIAB", coverageE
                        , new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {

                    infoBox.Update(browser.SafehWnd(), "Setting Personal Liability", LogFileName, false);

                    // Outside rental usage, personal liability and medical payments are filled
                    // from coverageE and coverageF, each in its own list.
                    if (browser.SelectListByIdSetBySelection("PL", coverageE
                        , new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName, false);

                    if (browser.SelectListByIdSetBySelection("MEDPM", coverageF
                        , new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Wind Exclusion", LogFileName, false);

                // Every select on this page is given Change and Blur on top of the options the
                // text boxes use.
                if (browser.SelectListByIdSetBySelection("amig_WHEOH", hurricaneExclusion,
                    new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Dwelling Replacement Cost", LogFileName, false);

                if (browser.SelectListByIdSetBySelection("amig_MHRC", replacementCost,
                    new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName, false);

                if (browser.SelectListByIdSetBySelection("HURB", hurricaneDeductible,
                    new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName, false);

                // replacementCost fills both the dwelling and the personal property
                // replacement-cost lists.
                if (browser.SelectListByIdSetBySelection("PPREP", replacementCost,
                    new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Additional Living Expense", LogFileName, false);

                // Additional living expense is filled from coverageD, so the lettered coverages
                // map to PP, OS, ALEXP and the liability lists.
                if (browser.SelectListByIdSetBySelection("ALEXP", coverageD
                    , new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Animal Liability Exclusion", LogFileName, false);

                if (browser.SelectListByIdSetBySelection("amig_ALEXC", animalLiabilityExclusion,
                    new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Supplemental Heating Device", LogFileName, false);

                if (browser.SelectListByIdSetBySelection("WOODS", secondaryHeating,
                    new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Is Wind (including Hurricane) Coverage to be Waived by all Parties? ", LogFileName, false);

                // The wind waiver is the last field written. Every step before it returns early on
                // "NoPage", so the order of these steps decides how much of the page is filled
                // when the window closes.
                if (browser.SelectListByIdSetBySelection("s7Y", hurricaneWaived,
                    new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage")
                    return "Closed Unexpectedly";
            }

            if (handsFree)
            {

                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);

                // On this page Next is clicked by the id nextbutton with NoRegEx, not by its text.
                if (browser.ButtonByIdClick("nextbutton",
                    new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                {
                    return "Closed Unexpectedly";
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Update Quote", LogFileName, true);
            }

            // Waits while the PP field is still highlighted yellow, which is the state the
            // setter's "Highlight" option leaves it in. Any lookup failure ends the wait early.
            try
            {
                AutomateChrome AC = browser as AutomateChrome;
                if (AC != null)
                {
                    var PP = AC.FindElementById("input", "PP");
                    // The style has to equal this exact string. Any other style text ends the
                    // wait, as does a missing element, since that exception is caught.
                    while (PP.GetAttribute("style") == "background-color: yellow;" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);
                    }
                }
            }
            catch { }

            // Stays in this loop for as long as the coverage page is shown. Each time Rated
            // Premium shows anything other than "0.00", PremiumPageMH is called, so it can run on
            // more than one tick.
            while (browser.TextBoxByIdExists("PP") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // Page errors are checked on each tick, before the premium is read.
                CheckForError(false);

                try
                {
                    AutomateChrome AC = browser as AutomateChrome;
                    if (AC != null)
                    {
                        // The premium value is read from the next sibling of the label's parent,
                        // the same parent-then-sibling pattern that SetRadioByDiscountLabel uses
                        // for radios.
                        var RatedPremium = AC.FindElementByText("div", "Rated Premium");
                        RatedPremium = AC.NextSibling(AC.Parent(RatedPremium, 1), 1);
                        // For example, "0.00" keeps waiting, while "412.50" calls PremiumPageMH on
                        // this tick and again on each later tick while PP is still on the page.
                        if (RatedPremium.Text.Trim() != "0.00")
                            PremiumPageMH();
                    }
                }
                catch { }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

            // As on the discounts page, the empty result is returned on every path that did not
            // meet "NoPage".
            return "";
        }
    }
}
