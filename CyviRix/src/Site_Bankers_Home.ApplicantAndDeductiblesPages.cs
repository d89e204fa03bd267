/*
 * Drives two pages of a quoting site's web form through the shared browser wrapper. ApplicantPage
 * fills in the applicant details and handles the branch where credit permission is not given.
 * DeductiblesPage picks hurricane or wind and all-other-perils cells in the deductible grid. Each
 * page method fills fields only while its visited flag is false, then clicks continue or prompts
 * the user, and polls until its page marker is gone or the global NextSite or CancelQuoting flag
 * is set. DeductiblesPage reads the grid through GetDeductiblesTable, GetIndex and
 * FormatWindArray, which reach the Selenium driver only when the browser is an AutomateChrome.
 * Results go into fields shared across the partial class, such as PQ, theQuote, pid, pqMessages
 * and allOtherPerils.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Windows.Automation;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using CyviRix;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed partial class Site_Bankers_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Fills the applicant page on the first pass, then branches on runCredit. With "Y" it
        /// ticks the credit checkbox; any other value records a quote from the shown amount using
        /// default deductibles. Returns "NoPage" when a text box, checkbox or continue step reports
        /// it, and an empty string on every other exit, including the early exit that opens
        /// Coverages for the next package.
        /// </summary>
        private string ApplicantPage()
        {
            infoBox.Update(browser.SafehWnd(), "Applicant Info Page", LogFileName);
            // applicantVisited is set before any field is written, so a second call after an early
            // "NoPage" return skips the whole fill block instead of retrying it.
            if (!applicantVisited)
            {
                applicantVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                // Periods are stripped before RemoveSpecialCharactersAndNumbers runs; the
                // co-applicant names further down skip the period step.
                if (browser.TextBoxByIdSetValue("primaryApplicantFirstName", client.NameFirst.Replace(".", "").RemoveSpecialCharactersAndNumbers(), "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue("primaryApplicantLastName", client.NameLast.Replace(".", "").RemoveSpecialCharactersAndNumbers(), "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                if (browser.TextBoxByIdSetValue("primaryApplicantDateOfBirth", client.DateOfBirth, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                if (browser.SelectListByIdSetBySelection("primaryApplicantMaritalStatus", maritalStatus, "Highlight", "DispatchChange") == "No Page") return "";

                if (!string.IsNullOrWhiteSpace(emailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email", LogFileName);
                    if (browser.TextBoxByIdSetValue("primaryApplicantEmail", emailAddress, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage") return "NoPage";
                }
                else
                {
                    browser.SpanByTextClick("No Email?");
                    CF.WaitUsingTicks(.5);
                    browser.ButtonByTextClick("No Email");
                }
                // The self-inspection answer is asked for only when no value is set yet.
                // Hands-free runs default it to "No"; otherwise a modal combo box dialog takes the
                // user's choice.
                if (string.IsNullOrWhiteSpace(participateInSelfInspection))
                {
                    if (handsFree)
                    {
                        participateInSelfInspection = "No";
                    }
                    else
                    {
                        // SetCoordinates runs before the dialog is built, and the dialog's
                        // position comes from xCoordinate and yCoordinate.
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Particpate in Self Inspection?", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                        CB.txtMessage.Text = "Please select whether the applicant would like to particpate in the Self Inspection Program?";
                        CB.cboComboBox.DataSource = yesNoList;
                        CB.lblEntry.Text = "Self Inspection Program";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        participateInSelfInspection = CB.cboComboBox.Text;
                        // With "always use" ticked, the choice is saved as the
                        // BankersSelfInspection carrier default. The Id of an existing default
                        // with that name is reused, or 0 is passed when none exists.
                        if (CB.chkbxAlwaysUse.Checked == true)
                        {
                            List<CarrierDefault> cds = new List<CarrierDefault>();
                            cds.Add(new CarrierDefault() { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "BankersSelfInspection", DefaultValue = CB.cboComboBox.Text, Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "BankersSelfInspection")?.Id ?? 0 });
                            QRFrontDoorClient.SaveCarrierDefaults(cds);
                        }
                        CB = null;
                    }
                }
                // The checkbox is touched only when its current state disagrees with the answer.
                // Any value other than "Yes" or "No" leaves the box as it is.
                if (participateInSelfInspection == "Yes" && browser.CheckBoxByIdChecked("isParticipatedSelfInspection") == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Self Inspection Program", LogFileName);
                    if (browser.CheckBoxByIdCheck("isParticipatedSelfInspection", "Highlight") == "NoPage") return "NoPage";
                }
                else if (participateInSelfInspection == "No" && browser.CheckBoxByIdChecked("isParticipatedSelfInspection") == true)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Self Inspection Program", LogFileName);
                    if (browser.CheckBoxByIdCheck("isParticipatedSelfInspection", "Highlight") == "NoPage") return "NoPage";
                }
                // Paperless enrolment happens only when the page offers that checkbox and
                // ho.EPolicy is true. The consent button is then matched by its text using the
                // regex option.
                if (browser.CheckBoxByIdExists("isEnrolledInPaperless") && ho.EPolicy)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Paperless Program", LogFileName);
                    if (browser.CheckBoxByIdCheck("isEnrolledInPaperless", "Highlight") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(3);
                    infoBox.Update(browser.SafehWnd(), "Clicking I Agree", LogFileName);
                    if (browser.ButtonByTextClick("Yes, I agree", "Highlight", "UseRegEx") == "NoPage") return "NoPage";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName);
                if (browser.TextBoxByIdSetValue("primaryApplicantPhoneNumber", phoneNumber.GetNumbersOnly(), "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Occupation Type", LogFileName);
                if (browser.SelectListByIdSetBySelection("primaryApplicantOccupationType", occupation, "Highlight", "DispatchChange") == "No Page") return "";

                // When client.Address differs from ho.Address, the address editor is opened
                // through the "change" link. International clients fill the foreign-nation field
                // set; everyone else fills the domestic fields, including the state and zip.
                if (ho.Address != client.Address)
                {
                    browser.LinkByTextClick("change");
                    CF.WaitUsingTicks(1);
                    if (client.International == true)
                    {
                        browser.LinkByTextClick("Foreign Nation");
                        infoBox.Update(browser.SafehWnd(), "Setting Address Line 1", LogFileName);
                        if (browser.TextBoxByIdSetValue("addressLine1fa", client.Address, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName);
                        if (browser.TextBoxByIdSetValue("addressLine2Fa", client.Address2, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                        if (browser.TextBoxByIdSetValue("cityFa", client.City, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                        if (browser.TextBoxByIdSetValue("country", client.Country, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage") return "NoPage";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Address Line 1", LogFileName);
                        if (browser.TextBoxByIdSetValue("addressLine1", client.Address, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName);
                        if (browser.TextBoxByIdSetValue("addressLine2", client.Address2, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                        if (browser.TextBoxByIdSetValue("city", client.City, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                        // The state dropdown is matched by the lowercased result of
                        // GetStateFromAbrev on client.State, not by the raw value.
                        if (browser.SelectListByIdSetBySelection("state", client.State.GetStateFromAbrev().ToLower(), "Highlight", "DispatchChange") == "No Page") return "";
                        infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                        if (browser.TextBoxByIdSetValue("zip", client.Zip, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage") return "NoPage";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Why is mailing address different?", LogFileName);
                    // Every differing address gets the fixed reason "Billing Purposes" before Save
                    // is clicked.
                    if (browser.SelectListByIdSetBySelection("reasonAddressDifferent", "Billing Purposes", "Highlight", "DispatchChange") == "No Page") return "";
                    browser.ButtonByTextClick("Save");
                }

                // The co-applicant block runs only when the first name, last name and date of
                // birth are all non-blank. If any one is missing, all four co-applicant fields are
                // skipped.
                if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast) && !string.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant First Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("secondaryApplicantFirstName", client.CoApplicantNameFirst.RemoveSpecialCharactersAndNumbers(), "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Last Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("secondaryApplicantLastName", client.CoApplicantNameLast.RemoveSpecialCharactersAndNumbers(), "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Date of Birth", LogFileName);
                    if (browser.TextBoxByIdSetValue("secondaryApplicantDateOfBirth", client.CoApplicantDateOfBirth, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Occpation Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("secondaryApplicantOccupationType", coAppOccupation, "Highlight", "DispatchChange") == "No Page") return "";
                }
            }

            CF.WaitUsingTicks(1);
            // The checkbox id is built from the flag, so "Y" targets "canRunCreditY". Any other
            // value takes the no-credit path, which prices with the site's default deductibles.
            if (runCredit == "Y")
            {
                infoBox.Update(browser.SafehWnd(), "Setting Run Credit", LogFileName);
                if (browser.CheckBoxByIdCheck("canRunCredit" + runCredit, "Highlight") == "NoPage") return "NoPage";
                CF.WaitUsingTicks(1);
            }
            else
            {
                // A digits-only value of exactly "0" takes the zero-quote branch. An empty result
                // does not equal "0", so it is treated as a priced quote.
                theQuote = browser.SpanByClassGetText("quote-amount").GetNumbersOnly();
                if (theQuote != "0")
                {
                    // Any exception while reading the quote number, filling PQ or creating the
                    // quote is swallowed by the empty catch. Execution then continues at the wait
                    // loop below.
                    try
                    {
                        // The quote number is read through the raw Selenium driver only for
                        // AutomateChrome; for other browsers pid keeps whatever value it already
                        // had.
                        var ac = browser as AutomateChrome;
                        if (ac != null) // If Chrome
                        {
                            ReadOnlyCollection<IWebElement> myElms = ac._driver.FindElements(By.XPath("//span[text()=\"Quote Number\"]"));
                            if (myElms.Count > 0) //element found 
                                pid = myElms[0].Text;
                        }
                        // addDesc and pqMessages are appended to rather than replaced, so repeated
                        // calls accumulate text.
                        addDesc += "Deductibles cannot be set when Credit Permission is ‘No’.";
                        // Without credit permission the site's defaults are recorded. Florida gets
                        // a 2% hurricane deductible. South Carolina gets 2% wind/hail in the four
                        // listed counties and $2,500 elsewhere, so Horry gives 2% and any other
                        // county gives $2,500. Every other state gets 2% wind/hail.
                        if (windExcluded == false)
                        {
                            if (ho.State == "FL") PQ.HurricaneDeductible = "2%";
                            else if (ho.State == "SC")
                            {
                                List<string> hurricaneList = new List<string>() { "Beaufort", "Charleston", "Georgetown", "Horry" };
                                if (hurricaneList.Contains(ho.County))
                                {
                                    PQ.WindHailDeductible = "2%";
                                }
                                else
                                {
                                    PQ.WindHailDeductible = "$2,500";
                                }
                            }
                            else PQ.WindHailDeductible = "2%";
                            pqMessages += "Credit Permission is required to fully run the quote. The premium retrieved is without using the client's insurance score and using the site's default deductibles (2% Hurricane/Wind, $1k AOP).\nTo get an exact premium, set Credit Permission to 'Yes' in the client tab and run a quote again.";
                        }
                        else
                        {
                            // With wind excluded, "Excluded" goes into the hurricane field for
                            // Florida and into the wind/hail field for every other state.
                            if (ho.State == "FL") PQ.HurricaneDeductible = "Excluded";
                            else PQ.WindHailDeductible = "Excluded";
                            pqMessages += "Credit Permission is required to fully run the quote. The premium retrieved is without using the client's insurance score and using the site's default deductibles (Hurricane/Wind 'Excluded', $1k AOP).\nTo get an exact premium, set Credit Permission to 'Yes' in the client tab and run a quote again.";
                        }
                        // On this path AOP is always recorded as $1,000, matching the message
                        // appended above.
                        PQ.AllOtherPerils = "$1,000";
                        PQ.EffectiveDate = policyEffectiveDate;
                        PQ.PolicyId = pid;
                        PQ.PremiumText = theQuote.GetNumbersOnly();
                        // Hands-free runs create the quote and then save and close the site. South
                        // Carolina package runs are the exception; they may return early, as
                        // described below.
                        if (handsFree == true)
                        {
                            CreateQuote();
                            if (ho.State == "SC" && runPackage == true)
                            {
                                // bankersPackage steps from empty to the first named package, then
                                // to the second. Each of those two steps clicks Coverages and
                                // returns early. The third pass sets runPackage to false and falls
                                // through to Save and Exit.
                                if (string.IsNullOrEmpty(bankersPackage)) bankersPackage = "Protect 360 Package";
                                else if (bankersPackage == "Protect 360 Package") bankersPackage = "Protect 360 Plus Package";
                                else runPackage = false;
                                if (runPackage == true)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Adding " + bankersPackage, LogFileName);
                                    browser.SpanByTextClick("Coverages", "Highlight");
                                    WaitForSpinner(2, 1);
                                    return "";
                                }
                            }
                            browser.DivByTextClick("Save and Exit", "NoRegEx");    // Keep Last
                            browser.Close();
                        }
                        else
                        {
                            // Outside hands-free mode the user is prompted both before and after
                            // CreateQuote, and the site is left open.
                            infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                            CreateQuote();
                            infoBox.Update(browser.SafehWnd(), "Logout and Close Bankers site to continue with next quote or add Credit Permission to continue", LogFileName, true);
                        }
                    }
                    catch { }
                }
                else
                {
                    // A zero amount produces a zero quote that carries the credit-permission
                    // message and the current pid. Hands-free runs then set valid to false, save,
                    // close and return at once.
                    CreateZeroQuote("Credit Permission is required to be eligible, set to 'Yes' in the client tab and rerun quote.", pid, "");
                    if (handsFree)
                    {
                        valid = false;
                        browser.DivByTextClick("Save and Exit", "NoRegEx");
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                        return "";
                    }
                    else
                        infoBox.Update(browser.SafehWnd(), "Credit Permission is required to be eligible, set to 'Yes' in order to continue.", LogFileName, true);
                }
                // Polls while the first-name box is still on the page, calling CheckForError on
                // each pass. The wait ends early if the global NextSite or CancelQuoting flag is
                // set.
                while (browser.TextBoxByIdExists("primaryApplicantFirstName") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                {
                    CheckForError();
                    CF.WaitUsingTicks(1);
                }
                infoBox.Update(browser.SafehWnd(), "", LogFileName);
            }

            // Hands-free runs click continue themselves; otherwise the user is asked to. In both
            // cases the loop below waits for the applicant page to go away.
            if (handsFree == true)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByIdClick("continue") == "NoPage") return "";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue.", LogFileName, true);
            }
            while (browser.TextBoxByIdExists("primaryApplicantFirstName") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Picks deductibles once, while deductiblesVisited is false. Florida matches the requested
        /// hurricane and AOP amounts against the grid labels through GetIndex. Every other state
        /// sets the additional deductible dropdown and then clicks a grid cell positioned by
        /// allOtherPerils and hurricaneDeductible. Returns "NoPage" only when the dropdown setter
        /// reports it, and an empty string otherwise.
        /// </summary>
        private string DeductiblesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Deductibles Page", LogFileName);
            if (!deductiblesVisited)
            {
                // Holds the visible labels of the grid's second row with their span positions. It
                // is collected before any cell is clicked and passed to GetHurricaneDeductible in
                // both state branches.
                List<Tuple<string, string>> deductibles = GetDeductiblesTable();

                string wind = string.Empty;
                // wind becomes the count of th elements on the whole page, as text; four headers
                // give "4". For non-Chrome browsers it stays empty.
                if (browser is AutomateChrome)
                {
                    var ac = browser as AutomateChrome;
                    ReadOnlyCollection<IWebElement> myElms = ac._driver.FindElements(By.TagName("th"));
                    if (myElms.Count > 0) //element found 
                    {
                        wind = myElms.Count().ToString();
                    }
                }
                string deductible = "";
                deductiblesVisited = true;
                if (ho.State == "FL")
                {
                    allOtherPerils = GetAOPDeductible(ho.AllOtherPerilsDeductible);
                    // The AOP value from GetAOPDeductible is capped by that header count. With
                    // wind "4" and allOtherPerils "6", allOtherPerils becomes "4".
                    if (wind.ConvertStringToInteger() < allOtherPerils.ConvertStringToInteger()) allOtherPerils = wind;
                    // Excluded wind uses hurricaneDeductible "1", which the Chrome block below
                    // uses directly as the span index.
                    if (windExcluded == true || ho.HurricaneDeductible == "Excluded") hurricaneDeductible = "1";
                    else hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible, deductibles);
                    try
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Deductibles", LogFileName);
                        if (browser is AutomateChrome)
                        {
                            var ac = browser as AutomateChrome;

                            IWebElement deductibleTable = ac._driver.FindElement(By.ClassName("deductible-grid"));
                            // Takes the text of the grid's second row (tr index 1).
                            // FormatWindArray removes the percentage lines, so hurricaneArray
                            // holds only the amount labels that GetIndex compares against.
                            IWebElement trWind = deductibleTable.FindElements(By.TagName("tr"))[1];
                            ReadOnlyCollection<IWebElement> allAops = deductibleTable.FindElements(By.ClassName("aop-amount"));
                            List<string> hurricaneArray = FormatWindArray(trWind.Text);
                            List<string> aops = allAops.Select(t => t.Text).ToList();

                            //Find Deductible Index
                            int hurricaneIndex = windExcluded == true || ho.HurricaneDeductible == "Excluded" ? hurricaneDeductible.ConvertStringToInteger() : GetIndex(ho.HurricaneDeductible, hurricaneArray);
                            int aopIndex = GetIndex(ho.AllOtherPerilsDeductible, aops);

                            // The AOP row is offset from aopIndex by one when a "Premium Amount"
                            // cell exists and by two otherwise. With aopIndex 2 this picks tr[3]
                            // or tr[4].
                            int selectedIndex = 0;
                            if (browser.TableCellByTextExists("Premium Amount"))
                            {
                                selectedIndex = aopIndex + 1;
                            }
                            else
                            {
                                selectedIndex = aopIndex + 2;
                            }
                            IWebElement trAOP = deductibleTable.FindElements(By.TagName("tr"))[selectedIndex];

                            //Select Hurricane Deductible
                            IWebElement button = trAOP.FindElements(By.XPath(".//span"))[hurricaneIndex];

                            // The row chooses the AOP amount and the span position inside that row
                            // chooses the hurricane amount, so one click sets both.
                            button.Click();
                            ac.HighlightElement(button);
                            CF.WaitUsingTicks(1);

                            //Return Wind and AOP
                            PQ.AllOtherPerils = aops[aopIndex];
                            // PQ records the grid labels that were actually chosen, or "Excluded",
                            // rather than the values requested in ho.
                            PQ.HurricaneDeductible = windExcluded == true || ho.HurricaneDeductible == "Excluded" ? "Excluded" : hurricaneArray[hurricaneIndex];
                        }

                    }
                    catch { }
                }
                else
                {
                    // Non-Florida path: a "Got It" notice is dismissed if present, and the
                    // additional deductible dropdown is set by value from windHailDeductible when
                    // it exists, before the grid is read.
                    if (browser.ButtonByTextExists("Got It")) browser.ButtonByTextClick("Got It");
                    if (browser.SelectListByIdExists("additionalDeductible"))
                    {
                        if (browser.SelectListByIdSetByValue("additionalDeductible", windHailDeductible, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                    }
                    CF.WaitUsingTicks(2);
                    SpinnerWait(1, infoBox);
                    CF.WaitUsingTicks(2);
                    allOtherPerils = GetAOPDeductible(ho.AllOtherPerilsDeductible);
                    hurricaneDeductible = GetHurricaneDeductible(ho.WindHailDeductible, deductibles);
                    // Waits as long as a visible loader div remains, with no upper limit.
                    while (browser.DivByClassIsVisible("loader"))
                        CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Deductibles", LogFileName);
                    try
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Deductibles", LogFileName);
                        var ac = browser as AutomateChrome;
                        if (ac != null)
                        {

                            IWebElement deductibleTable = ac._driver.FindElement(By.ClassName("deductible-grid"));
                            IWebElement trWind = deductibleTable.FindElements(By.TagName("tr"))[1];
                            IWebElement tdAOP = null;

                            // Row index is allOtherPerils plus one when wind is not excluded:
                            // allOtherPerils "2" picks tr[3], or tr[2] when excluded. A row with a
                            // single td uses that cell; otherwise the td at hurricaneDeductible's
                            // integer value is clicked.
                            int hurricanePlus = windExcluded == true || ho.HurricaneDeductible == "Excluded" ? 0 : 1;
                            deductible = trWind.FindElements(By.TagName("span"))[0].Text;
                            trWind = deductibleTable.FindElements(By.TagName("tr"))[allOtherPerils.ConvertStringToInteger() + hurricanePlus];
                            if (trWind.FindElements(By.TagName("td")).Count == 1)
                                tdAOP = trWind.FindElements(By.TagName("td"))[0];
                            else
                                tdAOP = trWind.FindElements(By.TagName("td"))[hurricaneDeductible.ConvertStringToInteger()];
                            tdAOP.Click();
                            ac.HighlightElement(tdAOP);
                            CF.WaitUsingTicks(1);
                        }
                        CF.WaitUsingTicks(1);
                    }
                    catch { }
                    CF.WaitUsingTicks(1);
                    // SetTXPQDeductibles sits after the catch, so it runs even when the grid
                    // lookup or the click threw.
                    SetTXPQDeductibles();
                }
            }

            // Hands-free runs click continue only if the button exists. The loop then polls until
            // the element with id "deductibles" is gone or a global flag is set.
            if (handsFree == true)
            {
                if (browser.ButtonByIdExists("continue"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                    if (browser.ButtonByIdClick("continue") == "NoPage") return "";
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
            }
            while (browser.ElementByIdExists("deductibles") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Maps a requested deductible to a position in valueArray. A percentage is first turned
        /// into dollars of coverageA: "2%" with coverageA 300000 gives 0.02 * 300000 = 6000. An
        /// exact match returns its own index. Otherwise the index just before the first larger
        /// entry is returned (0 when the first entry is already larger), so 6000 against
        /// {2500, 5000, 10000} gives 1 (the 5000 entry). Returns
        /// 0 when no entry is equal or larger.
        /// </summary>
        private int GetIndex(string value, List<string> valueArray)
        {
            //Flag as Percentage and Look in WindArray
            if (value.Contains("%"))
            {
                double perc = CF.ConvertStringToDouble(value.GetNumbersOnly()) / 100;
                // coverageA is the shared class field. The product goes through double.ToString,
                // so 0.015 against 250000 gives "3750".
                value = (coverageA.ConvertStringToInteger() * perc).ToString();
            }
            int findDeductible = value.GetNumbersOnly().ConvertStringToInteger();
            foreach (var f in valueArray)
            {
                if (f.GetNumbersOnly().ConvertStringToInteger() == findDeductible)
                {
                    // IndexOf returns the first equal string, so when labels repeat the earliest
                    // position wins.
                    return valueArray.IndexOf(f);
                }
                else if (f.GetNumbersOnly().ConvertStringToInteger() > findDeductible)
                {
                    return Math.Max(valueArray.IndexOf(f) - 1, 0);
                }
            }
            return 0;
        }

        /// <summary>
        /// Splits on CRLF only, drops empty pieces, then drops any piece containing "%". For
        /// example, "2%\r\n$5,000\r\n5%\r\n$12,500" gives {"$5,000", "$12,500"}. Text separated by
        /// a bare LF stays as one piece.
        /// </summary>
        private List<string> FormatWindArray(string text)
        {
            List<string> winds = text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();
            winds = winds.Where(t => !t.Contains("%")).ToList();
            return winds;
        }

        /// <summary>
        /// Returns (label, span position) pairs from the grid's second row. For non-Chrome
        /// browsers, or when the grid lookup throws, it returns an empty list.
        /// </summary>
        private List<Tuple<string, string>> GetDeductiblesTable()
        {
            List<Tuple<string, string>> deductibles = new List<Tuple<string, string>>();
            try
            {
                var ac = browser as AutomateChrome;
                if (ac != null)
                {
                    int deductibleRowIndex = 1;
                    int deductibleColIndex = 0;
                    IWebElement deductibleTable = ac._driver.FindElement(By.ClassName("deductible-grid"));
                    IWebElement hurricaneRow = deductibleTable.FindElements(By.TagName("tr"))[deductibleRowIndex];
                    string deductible = "";
                    List<string> allDed = new List<string>();
                    do
                    {
                        try
                        {
                            // Every span, shown or not, advances the column index, so the stored
                            // positions are span positions in the row.
                            IWebElement deductibleElm = hurricaneRow.FindElements(By.TagName("span"))[deductibleColIndex];
                            // Hidden spans leave deductible unchanged. If the very first span is
                            // hidden, deductible is still empty and the loop ends after one pass
                            // with nothing collected.
                            if (deductibleElm.Displayed)
                            {
                                Tuple<string, string> item;
                                deductible = deductibleElm.Text;
                                if (!string.IsNullOrWhiteSpace(deductible) && deductible != "Failed")
                                {
                                    item = new Tuple<string, string>(deductible, deductibleColIndex.ToString());
                                    deductibles.Add(item);
                                }
                            }
                        }
                        catch { }
                        // The scan stops after a blank or "Failed" visible label, or once the
                        // index reaches the span count. A blank or "Failed" label is never stored.
                        deductibleColIndex++;
                    }
                    while (!string.IsNullOrWhiteSpace(deductible) && deductible != "Failed" && hurricaneRow.FindElements(By.TagName("span")).Count > deductibleColIndex);
                }
            }
            catch { }
            return deductibles;
        }
    }
}
