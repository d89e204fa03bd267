/*
 * Reads the premium from a quoting site through a browser automation wrapper, saves it, and
 * converts submitted applicant and property answers into the option text that site's forms accept.
 * Premium compares each premium it reads with the last saved one in wo, fills PQ and calls
 * CreateQuote. In hands-free mode it can then add package coverages, re-rate, save a second quote,
 * exit and log out. Helpers find page elements by visible label, span or button text, and
 * SetCoverageIds writes the qr* ids onto coverage controls so that later calls can address them by
 * id. GetFormType sets the HO3, HO4, HO6, DP3 and MHO flags, and the construction, siding, usage
 * and coverage mappers read them, so GetFormType needs to run before those mappers.
 */
using RestSharp;
using Newtonsoft.Json.Linq;
using System;
using System.Xml.Serialization;
using CyviRix.Automation;
using System.Linq;
using System.Collections.Generic;
using OpenQA.Selenium;
using AngleSharp.Dom;
using RestSharp.Serialization.Json;
using CyviRix.EllaNia;
using DocumentFormat.OpenXml.Drawing.Charts;
using Claim = CyviRix.EllaNia.Claim;

namespace CyviRix
{
    public sealed partial class Site_Frontline_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns "NoPage" as soon as a browser step reports it. Otherwise it returns an empty
        /// string once the watch loop at the end stops, either because the endorsements page is
        /// gone, a stop flag is set, or a new premium appears.
        /// </summary>
        private string Premium()
        {

            infoBox.Update(browser.SafehWnd(), "Collecting Premium", LogFileName);

            theQuote = GetQuoteBoxInfo();

            var timer = System.DateTime.Now;

            // A premium counts as new only if it is non-blank, is not "0", and differs from wo,
            // the last saved premium. Calling Premium again on an unchanged quote therefore skips
            // the save block and goes straight to the watch loop.
            if (!String.IsNullOrWhiteSpace(theQuote) && theQuote != "0" && theQuote != wo)
            {

                // wo is updated before anything else, so the watch loop below compares against
                // this value even when a later step returns early with "NoPage".
                wo = theQuote;

                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);

                // Coverages are read before the quote is saved, and the same order (read
                // coverages, fill PQ, then CreateQuote) is repeated for the re-rated quote below.
                GetCurrentCoverages();               
               
                PQ.PolicyId = pid;
                PQ.PremiumText = wo;

                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);

                // Hands-free mode saves the quote, optionally runs the package re-rate once, then
                // leaves the quote and logs out. The manual branch only saves and leaves the
                // browser to the user.
                if (handsFree == true)
                {
                    CreateQuote();

                    result = theQuote;

                    // runPackage is cleared only at the end of this block, so an early "NoPage"
                    // return leaves it set and the package steps run again on the next call.
                    if (runPackage == true)
                    {
                        package = "Guardian";

                        infoBox.Update(browser.SafehWnd(), "Setting Coverage F", LogFileName);
                        // The Coverage F select is addressed through the id held in qrCovF; a
                        // "NoPage" result from this or any later browser call ends Premium
                        // immediately.
                        if (browser.SelectListByIdSetBySelection(qrCovF, "5,000",
                            new[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")
                            return "NoPage";

                        // The endorsement checkbox id comes from the element just before its
                        // label. An empty string comes back if the label is not on the page.
                        var guid = GetEndorsementCheckBoxIdByLabel("Credit Card, Fund Transfer Card, Forgery and Counterfeit Money");
                        if (browser.CheckBoxByIdCheck(guid,
                            new[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "NoPage";

                        // Ids are stamped after the credit card endorsement is checked, so that
                        // its section's row gets the id "creditCard" from SetControlId. The select
                        // call on the next step depends on that id.
                        SetCoverageIds();


                        infoBox.Update(browser.SafehWnd(), "Setting Credit Card Fraud Coverage", LogFileName);
                        if (browser.SelectListByIdSetBySelection("creditCard", "10,000",
                            new[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")
                            return "NoPage";
                                               

                        // Waits for the coverage spinner, polling once per 1.0 interval, so the
                        // page has re-rendered before the next endorsement is looked up.
                        WaitForCoverageSpinner(0, 1.0);

                        guid = GetEndorsementCheckBoxIdByLabel("Guardian Endorsement");
                        // This endorsement is optional. It is checked and noted in addDesc only
                        // when its label is found, and a missing label skips the block without
                        // error.
                        if (!string.IsNullOrWhiteSpace(guid))
                        {
                            addDesc += " Quote Includes Guardian Endorsement";
                            if (browser.CheckBoxByIdCheck(guid,
                                new[] { "NoRegEx", "Highlight" }) == "NoPage")
                                return "NoPage";

                            CF.WaitUsingTicks(1);
                            WaitForCoverageSpinner(0, 1.0);
                        }                        

                        infoBox.Update(browser.SafehWnd(), "Clicked Calculate Quote", LogFileName);

                        // The calculate button is clicked only when the browser is an
                        // AutomateChrome. Last() picks the final matching button, and an empty
                        // match throws inside the try, so no click happens and the flow continues.
                        if (browser is AutomateChrome chrome)
                        {
                            try
                            {
                                var calculateQuote = chrome.FindElementsByXPath("//button[contains(text(), \"Calculate quote\")]");
                                chrome.ClickElement(calculateQuote.Last());
                            }
                            catch { }
                        }

                        // Waiting, checking for errors and then waiting for the spinner again
                        // gives the re-rated premium time to replace the old value in the quote
                        // box before it is read.
                        CF.WaitUsingTicks(3);
                        CheckForErrors();
                        WaitForCoverageSpinner(0, 1.0);

                        // A re-rated premium that is read overwrites wo and PQ, so the second CreateQuote
                        // saves the package quote as well as the first one.
                        theQuote = GetQuoteBoxInfo();
                        // Only blankness is tested here, unlike the first read, so any non-blank
                        // re-rated value is saved as a second quote.
                        if (!String.IsNullOrWhiteSpace(theQuote))
                        {
                            wo = theQuote;
                            PQ.PremiumText = wo;
                            PQ.PolicyId = pid;

                            GetCurrentCoverages();                       

                            CreateQuote();
                            result = theQuote;
                        }

                        // Clearing runPackage after one pass keeps later Premium calls from adding
                        // the package coverages again.
                        runPackage = false;
                    }

                    // Each exit control is clicked only if it exists, so a page already on a
                    // different step still reaches the logout.
                    if (browser.LinkByTextExists("Frontline Pro Quotes & Policies"))
                    {
                        browser.LinkByTextClick("Frontline Pro Quotes & Policies");
                        CF.WaitUsingTicks(1);
                    }

                    // WaitForSpinner waits for the progress bar that follows leaving the quote
                    // before the logout link is clicked.
                    if (browser.ButtonByTextExists("Exit Quote"))
                    {
                        browser.ButtonByTextClick("Exit Quote");
                        WaitForSpinner();
                    }

                    browser.LinkByTextClick("Log out");
                    browser.Close();

                    timer = System.DateTime.Now;
                    // Polls until the browser URL no longer contains the site's domain, or until
                    // CF.ElapsedTime for the new timer reaches 60.
                    while (browser.GETURL().ToLower().Contains("frontlineinsurance.com") && CF.ElapsedTime(timer) < 60)
                        CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "", LogFileName);
                }
                else
                {
                    // The true argument marks these info box messages as user prompts. The saved
                    // entry's description can still be edited by the user before it is added.
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();

                    infoBox.Update(browser.SafehWnd(), "Close Frontline site to continue with next quote", LogFileName, true);
                }

            }

            // The timer is reset so the 30 threshold in the watch loop counts from here, not from
            // the start of Premium.
            timer = System.DateTime.Now;

            // The loop keeps polling while the property endorsements page is shown and neither
            // NextSite nor CancelQuoting is set. It breaks when a premium appears that is
            // non-blank, not "0" and different from wo, leaving that value in theQuote.
            while (browser.SpanByTextExists("Property Endorsements") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                theQuote = GetQuoteBoxInfo();

                if (!String.IsNullOrWhiteSpace(theQuote) && !theQuote.Equals(wo) && !theQuote.Equals("0"))
                {                    
                    break;
                }

                // In manual mode errors are checked on every pass. In hands-free mode they are
                // checked only after 30 has elapsed on the timer.
                if (!handsFree || CF.ElapsedTime(timer) > 30)
                    CheckForErrors();
            }

            return "";

        }

        /// <summary>
        /// Returns the position of the first displayed button whose visible text contains
        /// OuterText, ignoring case. The index counts hidden buttons too, so it matches the order
        /// of all //button elements; for example, searching "next" over a hidden "Back" and a
        /// visible "Next" returns 1. The result is -1 when nothing matches, the browser is not an
        /// AutomateChrome, or the lookup throws.
        /// </summary>
        private int GetButtonIndexByOutherText(string OuterText)
        {
            if (browser is AutomateChrome chrome)
            {
                try
                {
                    var buttons = chrome._driver.FindElements(By.XPath("//button"));
                    for (var i = 0; i < buttons.Count; i++)
                    {
                        try
                        {
                            if (buttons[i].Displayed && buttons[i].Text.ToUpper().Contains(OuterText.ToUpper()))
                                return i;
                        }
                        catch { }
                    }
                }
                catch { }
            }
            return -1;
        }

        /// <summary>
        /// Matches InnerText case-sensitively against each button's "innerhtml" attribute and does
        /// not filter by visibility. A failure on one button skips it, and -1 means no match or a
        /// browser that is not an AutomateChrome.
        /// </summary>
        private int GetButtonIndexByInnerText(string InnerText)
        {
            if (browser is AutomateChrome chrome)
            {
                var buttons = chrome.FindElementsByXPath("//button");

                for (var i = 0; i < buttons.Count; i++)
                {
                    try
                    {
                        if (buttons[i].GetAttribute("innerhtml")?.Contains(InnerText) ?? false)
                            return i;
                    }
                    catch { }
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the "for" attribute of the parent of a span containing Text. The first pass
        /// starts at index and prefers spans whose text equals Text exactly. If none of those
        /// yields a value, it falls back to the span at index. For example, with spans "Limit
        /// Amount" and "Limit", a Text of "Limit" and index 0, the second span's parent is tried
        /// first and the first span's parent only afterwards. Any exception or a missing attribute
        /// gives an empty string.
        /// </summary>
        private string GetIdBySpan(string Text, int index = 0)
        {
            if (browser is AutomateChrome chrome)
            {
                try
                {
                    var span = chrome._driver.FindElements(By.XPath(
                        "//span[contains(text(),\"" + Text + "\")]"));
                    if (span.Count > index)
                    {
                        for (int i = index; i < span.Count; i++)
                        {
                            if (span[i].Text.Equals(Text))
                            {
                                var selectedSpan = span[i];
                                var forValue = selectedSpan.FindElement(By.XPath("./..")).GetAttribute("for");
                                if (forValue != null && forValue.Length > 0)
                                {
                                    return forValue;
                                }
                            }
                        }
                    }
                    if (span.Count > index)
                    {
                        var selectedSpan = span[index];
                        var forValue = selectedSpan.FindElement(By.XPath("./..")).GetAttribute("for");
                        if (forValue != null && forValue.Length > 0)
                            return forValue;
                    }
                }
                catch { }
            }
            return string.Empty;
        }

        /// <summary>
        /// Takes the first label containing labelText and returns the id of the element immediately
        /// before it. Any failure, including no such label, returns an empty string.
        /// </summary>
        private string GetEndorsementCheckBoxIdByLabel(string labelText)
        {
            if (browser is AutomateChrome chrome)
            {
                try
                {
                    var label = chrome.FindElementByXPath($"//label[contains(text(), \"{labelText}\")]");
                    return chrome.PreviousSibling(label, 1).GetAttribute("id");
                }
                catch { }
            }

            return string.Empty;
        }

        /// <summary>
        /// The radio inputs are expected in the next sibling of the label span's parent. An index
        /// past the last radio is caught and returns empty. Without an index the first radio, the "Yes"
        /// answer, is taken.
        /// </summary>
        private string GetRadioButtonIdByLabel(string LabelText, int RadioButtonIndex = 0)
        {
            try
            {
                if (browser is AutomateChrome chrome)
                {
                    var parent1 = chrome.Parent(chrome.FindElementByXPath("//span[contains(text(),\"" + LabelText + "\")]"), 1);
                    var radios = chrome.NextSibling(parent1, 1).FindElements(By.XPath(".//input"));
                    return radios[RadioButtonIndex].GetAttribute("id");
                }
            }
            catch { }

            return string.Empty;
        }

        /// <summary>
        /// Requires an exact title match on the label. It returns the label's "for" attribute,
        /// which names the control the label belongs to, or an empty string on failure or with a
        /// browser that is not an AutomateChrome.
        /// </summary>
        private string GetRadioButtonIdByLabelFor(string LabelTitle)
        {
            if (browser is AutomateChrome chrome)
            {
                try
                {
                    var label = chrome.FindElementByXPath("//label[@title=\"" + LabelTitle + "\"]");
                    return label.GetAttribute("for");
                }
                catch { }
            }

            return string.Empty;
        }

        /// <summary>
        /// Waits MinimumWait first if it is positive, then polls every WaitInterval while a div
        /// whose class matches "gw-progress-striped" in regex mode exists. Polling stops after 30
        /// on CF.ElapsedTime or when NextSite or CancelQuoting is set. Exceptions end the wait
        /// quietly, and nothing is reported to the caller.
        /// </summary>
        private void WaitForSpinner(int MinimumWait = 0, double WaitInterval = 1)
        {
            if (MinimumWait > 0)
                CF.WaitUsingTicks(MinimumWait);
            try
            {
                var timer = System.DateTime.Now;
                while (browser.DivByClassExists("gw-progress-striped", "UseRegEx") &&
                    CF.ElapsedTime(timer) < 30 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(WaitInterval);
            }
            catch { }
        }

        /// <summary>
        /// Same wait pattern as WaitForSpinner, but it watches for a div of class "gw-spinner" and
        /// passes no regex option.
        /// </summary>
        private void WaitForCoverageSpinner(int MinimumWait = 0, double WaitInterval = 1)
        {
            if (MinimumWait > 0)
                CF.WaitUsingTicks(MinimumWait);
            try
            {
                var timer = System.DateTime.Now;
                while (browser.DivByClassExists("gw-spinner") &&
                    CF.ElapsedTime(timer) < 30 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(WaitInterval);
            }
            catch { }
        }

        /// <summary>
        /// Gives the first select in the next sibling of the label span's parent the id ID, so
        /// later calls can find it by id. If that fails and TrySecondSibling is set, it uses the
        /// sibling two places along. It returns ID on success and an empty string when both
        /// attempts fail.
        /// </summary>
        private string SetSelectListIdByLabel(string LabelText, string ID, bool TrySecondSibling = false)
        {
            if (browser is AutomateChrome chrome)
            {
                try
                {
                    var parent1 = chrome.Parent(chrome.FindElementByXPath("//span[contains(text(), '" + LabelText + "')]"), 1);
                    try
                    {
                        var nextSibling = chrome.NextSibling(parent1, 1);
                        chrome.SetAttribute(nextSibling.FindElements(By.XPath(".//select"))[0], "id", ID);
                        return ID;
                    }
                    catch { }
                    if (TrySecondSibling)
                    {
                        chrome.SetAttribute(chrome.NextSibling(parent1, 2).FindElements(By.XPath(".//select"))[0], "id", ID);
                        return ID;
                    }
                }
                catch { }
            }
            return string.Empty;
        }

        /// <summary>
        /// This overload picks the span at position index among all spans containing LabelText. It
        /// looks for the select inside the parent's parent rather than in a sibling, and only the
        /// fallback uses the second sibling. An index past the last match throws inside the try and
        /// yields an empty string.
        /// </summary>
        private string SetSelectListIdByLabel(string LabelText, string ID, int index, bool TrySecondSibling = false)
        {
            if (browser is AutomateChrome chrome)
            {
                try
                {
                    var parent1 = chrome.Parent(chrome.FindElementsByXPath("//span[contains(text(), \""
                        + LabelText + "\")]")[index], 1);
                    try
                    {
                        var parent2 = chrome.Parent(parent1, 1);

                        chrome.SetAttribute(parent2.FindElements(By.XPath(".//select"))[0], "id", ID);
                        return ID;
                    }
                    catch { }
                    if (TrySecondSibling)
                    {
                        chrome.SetAttribute(chrome.NextSibling(parent1, 2).FindElements(By.XPath(".//select"))[0], "id", ID);
                        return ID;
                    }
                }
                catch { }
            }
            return string.Empty;
        }

        /// <summary>
        /// Walks the list items in the div with id "Custom 1" in page order. An item with exactly
        /// one label is a section header and its trimmed text becomes sectionHeader. Every data row
        /// in any other item is passed to SetControlId with the most recent header, so a header
        /// item must precede its rows. For example, a "Dwelling" header followed by a row captioned
        /// "Limit" gives that row's control the id in qrCovA. Any exception ends the whole scan,
        /// and ids already written stay in place.
        /// </summary>
        private void SetCoverageIds()
        {
            if (browser is AutomateChrome chrome)
            {
                try
                {
                    var coveragesDiv = chrome.FindElementByXPath("//div[@id=\"Custom 1\"]");

                    var sectionHeader = string.Empty;
                    for (int i = 0; i < coveragesDiv.FindElements(By.XPath(".//li")).Count; i++)
                    {
                        if (coveragesDiv.FindElements(By.XPath(".//li"))[i].FindElements(By.XPath(".//label")).Count == 1)
                        {
                            sectionHeader = coveragesDiv.FindElements(By.XPath(".//li"))[i]
                                .FindElements(By.XPath(".//label"))[0].Text.Replace("\r\n", "").Trim();
                        }
                        else
                        {
                            var divsToScan = coveragesDiv.FindElements(By.XPath(".//li"))[i]
                                .FindElements(By.XPath(".//div[contains(@class, \"data-row-fli ng-scope\")]"));
                            foreach (IWebElement div in divsToScan)
                            {
                                SetControlId(div, sectionHeader);
                            }
                        }
                    }

                }
                catch { }
            }

            return;
        }

        /// <summary>
        /// The caption is the text of the row's first nested div. It is upper-cased and tested for
        /// keywords chosen by section, and rows with no matching keyword, or in an unknown section,
        /// return unchanged.
        /// </summary>
        private void SetControlId(IWebElement div, string sectionHeader)
        {
            try
            {
                if (browser is AutomateChrome chrome)
                {
                    var divText = div.FindElements(By.XPath(".//div"))[0].Text;

                    var id = string.Empty;

                    switch (sectionHeader)
                    {
                        case "Dwelling":
                            if (divText.ToUpper().Contains("LIMIT"))
                                id = qrCovA;
                            else
                                return;
                            break;
                        case "Other Structures":
                            if (divText.ToUpper().Contains("LIMIT"))
                                id = qrCovBLimit;
                            else if (divText.ToUpper().Contains("PERCENTAGE"))
                                id = qrCovBPercent;
                            else
                                return;
                            break;
                        case "Personal Property":
                            // "EXCLUDED?" is tested before "LIMIT", so a caption containing both
                            // gets the exclusion id.
                            if (divText.ToUpper().Contains("EXCLUDED?"))
                                id = qrCovCExclude;
                            else if (divText.ToUpper().Contains("LIMIT"))
                                id = qrCovCLimit;
                            else if (divText.ToUpper().Contains("VALUATION METHOD"))
                                id = qrReplacementCost;
                            else
                                return;
                            break;
                        // Both headers share the Coverage D ids, and a caption with either
                        // "PERCENTAGE" or "SELECTION" gets the percent id.
                        case "Loss Of Use":
                        case "Fair Rental Value":
                            if (divText.ToUpper().Contains("LIMIT"))
                                id = qrCovDLimit;
                            else if (divText.ToUpper().Contains("PERCENTAGE") || divText.ToUpper().Contains("SELECTION"))
                                id = qrCovDPercent;
                            else
                                return;
                            break;
                        case "Section I Deductibles":
                            // The water deductible test excludes "WATER DAMAGE EXCLUDED"
                            // explicitly, so a caption such as "Water Damage Excluded?" falls
                            // through to qrWaterDamageExclusion instead of qrWaterDed.
                            if (divText.ToUpper().Contains("WIND EXCLUDED?"))
                                id = qrWindExcluded;
                            else if (divText.ToUpper().Contains("ALL OTHER PERILS"))
                                id = qrAOP;
                            else if (divText.ToUpper().Contains("HURRICANE"))
                                id = qrHurricane;
                            else if (divText.ToUpper().Contains("WATER") && !divText.ToUpper().Contains("WATER DAMAGE EXCLUDED"))
                                id = qrWaterDed;
                            else if (divText.ToUpper().Contains("WATER DAMAGE EXCLUDED"))
                                id = qrWaterDamageExclusion;
                            else
                                return;
                            break;
                        case "Personal Liability":
                        case "Premises Liability":
                            if (divText.ToUpper().Contains("LIMIT"))
                                id = qrCovE;
                            else
                                return;
                            break;
                        case "Medical Payments":
                            if (divText.ToUpper().Contains("LIMIT"))
                                id = qrCovF;
                            else
                                return;
                            break;
                        case "Limited Fungi, Wet or Dry Rot, or Bacteria":
                            if (divText.ToUpper().Contains("LIMIT"))
                                id = qrFungiMold;
                            else
                                return;
                            break;
                        case "Water Back Up":
                            if (divText.ToUpper().Contains("LIMIT"))
                                id = qrWaterBackup;
                            else
                                return;
                            break;
                        // Every row in this section gets "creditCard" without a caption check.
                        // Premium selects the credit card limit by that id after calling
                        // SetCoverageIds.
                        case "Credit Card, Fund Transfer Card, Forgery and Counterfeit Money":
                            id = "creditCard";
                            break;
                        case "Loss Assessment":
                            if (divText.ToUpper().Contains("LIMIT"))
                                id = qrLossAssessment;
                            else
                                return;
                            break;
                        case "Ordinance Or Law":
                            if (divText.ToUpper().Contains("LIMIT"))
                                id = qrOrdAndLaw;
                            else
                                return;
                            break;
                        default:
                            return;
                    }

                    // The id goes on the row's only input, or else its only select, or else its
                    // only span. A row with more than one of each kind gets no id.
                    try
                    {
                        if (div.FindElements(By.XPath(".//input")).Count == 1)
                            chrome.SetAttribute(div.FindElements(By.XPath(".//input"))[0], "id", id);
                        else if (div.FindElements(By.XPath(".//select")).Count == 1)
                            chrome.SetAttribute(div.FindElements(By.XPath(".//select"))[0], "id", id);
                        else if (div.FindElements(By.XPath(".//span")).Count == 1)
                            chrome.SetAttribute(div.FindElements(By.XPath(".//span"))[0], "id", id);
                    }
                    catch { }
                }
            }
            catch { }
        }

        #region "Frontline Lookups and Rules"
        /// <summary>
        /// Counts claims that have a non-empty date less than 3 years old by
        /// CF.GetYearsDifferenceFromDate and that are neither weather related nor earth movement.
        /// Two or more such claims become "2 or more", so three qualifying claims give "2 or more",
        /// one gives "1", and an empty list gives "0".
        /// </summary>
        private string GetLosses(List<Claim> lstClaims)
        {
            int losses = 0;
            foreach (Claim claim in lstClaims)
            {
                if (!string.IsNullOrEmpty(claim.Date) && CF.GetYearsDifferenceFromDate(claim.Date) < 3)
                {
                    if (!CF.IsClaimWeatherRelated(claim) && !CF.IsClaimEarthMovement(claim))
                        losses++;
                }
            }

            return losses >= 2 ? "2 or more" : losses.ToString();
        }

        /// <summary>
        /// "Poor" is folded into "Below Average". Any other value, null included, maps to "Very
        /// Good".
        /// </summary>
        private string GetInsuranceScore(string Submitted)
        {
            switch (Submitted)
            {
                case "Excellent":
                    return "Excellent";
                case "Very Good":
                    return "Very Good";
                case "Average":
                    return "Average";
                case "Below Average":
                case "Poor":
                    return "Below Average";
                default:
                    return "Very Good";
            }
        }

        /// <summary>
        /// Only "Mr.", "Mrs.", "Ms." and "Dr." pass through unchanged; every other prefix, known or
        /// not, becomes an empty string.
        /// </summary>
        private string GetPrefix(string Submitted)
        {
            switch (Submitted)
            {
                case "Mr.":
                case "Mrs.":
                case "Ms.":
                    return Submitted;
                case "Mx.":
                    return "";
                case "Miss":
                case "Rev.":
                case "Hon.":
                    return "";
                case "Dr.":
                    return Submitted;
                case "Father":
                case "Prof.":
                default:
                    return "";
            }
        }

        /// <summary>
        /// Generational suffixes, "Sr.", "Jr." and "M.D." pass through, and "Ph.D." is rewritten as
        /// "PhD.". All others become an empty string.
        /// </summary>
        private string GetSuffix(string Submitted)
        {
            switch (Submitted)
            {
                case "I":
                case "II":
                case "III":
                case "IV":
                case "Sr.":
                case "Jr.":
                    return Submitted;
                case "Esq.":
                case "D.D.S.":
                    return "";
                case "M.D.":
                    return Submitted;
                case "Ph.D.":
                    return "PhD.";
                default:
                    return "";
            }
        }

        /// <summary>
        /// A rental is reported as owner occupied when ho.FormType contains "HO-3" and as tenant
        /// occupied otherwise. "Vacant" gives an empty string, and unknown values are treated as
        /// owner occupied.
        /// </summary>
        private string GetOccupancy(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                case "Secondary":
                case "Seasonal":
                    return "Owner Occupied";
                case "Rental":
                    if (ho.FormType.Contains("HO-3"))
                        return "Owner Occupied";
                    return "Tenant Occupied";
                case "Vacant":
                    return "";
                default:
                    return "Owner Occupied";
            }
        }

        /// <summary>
        /// A month count from "0" to "12" becomes weeks at 4 per month, so "6" gives 24. The month
        /// ranges map to 52, 26 and 12, and anything else is treated as rented all year, 52.
        /// </summary>
        private int GetWeeksRented(string Submitted)
        {
            switch (Submitted)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                case "10":
                case "11":
                case "12":
                    return 4 * CF.ConvertStringToInteger(Submitted);
                case "9 months or more":
                    return 52;
                case "4 - 8 months":
                    return 26;
                case "0 - 3 months":
                    return 12;
                default:
                    return 52;
            }
        }

        /// <summary>
        /// Counts from 4 through "9+" all map to "4", and an unknown value maps to "1".
        /// </summary>
        private string GetUnitsInFirewall(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return "1";
                case "2":
                    return "2";
                case "3":
                    return "3";
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9+":
                    return "4";
                default:
                    return "1";
            }
        }

        /// <summary>
        /// For condos and apartments the submitted value is read as a number and clamped to 1..200,
        /// so "0" gives 1 and "250" gives 200. For other structures half stories round up ("1.5"
        /// gives 2), split levels count as 2 or 3, and anything unmatched falls through to 1.
        /// </summary>
        private int GetStories(string Submitted)
        {
            if (ho.StructureType == "Condo" || ho.StructureType == "Apartment")
            {
                var ret = CF.ConvertStringToInteger(Submitted);
                if (!(ret > 0))
                    ret = 1;
                else if (!(ret < 200))
                    ret = 200;
                return ret;
            }
            else
            {
                switch (Submitted)
                {
                    case "1":
                        return 1;
                    case "1.5":
                    case "2":
                        return 2;
                    case "2.5":
                    case "3":
                        return 3;
                    case "4":
                        return 4;
                    case "Bi-Level":
                        return 2;
                    case "Tri-Level":
                        return 3;
                }
            }
            return 1;
        }

        /// <summary>
        /// "Condominium" is returned only when ho.FormType contains "HO-6". Condos on other forms,
        /// and the multi-unit and mobile types, fall through to the family count, so a "Triplex"
        /// with Families "3" gives "1 Family Residence".
        /// </summary>
        private string GetResidenceType(string StructureType, string Families)
        {
            switch (StructureType)
            {
                case "Single Family":
                    if (Families == "2")
                        return "2 Family Residence";
                    return "1 Family Residence";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Townhouse or Rowhouse";
                case "Duplex":
                    return "Duplex";
                case "Condo":
                    if (ho.FormType.Contains("HO-6"))
                        return "Condominium";
                    break;
                case "Triplex":
                case "Quadplex":
                case "Apartment":
                case "Mobile Home":
                    break;
            }

            if (Families == "2")
                return "2 Family Residence";

            return "1 Family Residence";
        }

        /// <summary>
        /// Classes 1 to 10 pass through as text, and anything else, including blanks, becomes "1".
        /// </summary>
        private string GetProtectionClass(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                case "10":
                    return Submitted;
                default:
                    return "1";
            }
        }

        /// <summary>
        /// Besides mapping the label, this sets the form flags that other mappers read. The flags
        /// are only ever set true here, so calling it with different form types leaves several
        /// flags set. HO-8 and DP-1 map to an empty string, and unknown values are returned
        /// unchanged.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    HO3 = true;
                    return "Homeowners (HO3)";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    HO4 = true;
                    return "Renters (HO4)";
                case "HO-6: Condo Owners Policy":
                    HO6 = true;
                    return "Condominium (HO6)";
                case "HO-8: Actual Cash Value":
                    return "";
                case "DP-1: Dwelling Fire (Basic)":
                    return "";
                case "DP-3 Dwelling Fire/Renters":
                    DP3 = true;
                    return "Dwelling Fire (DP3)";
                case "MHO: Mobile Home Owners Policy":
                    MHO = true;
                    return "Mobile Home (MH3)";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// An annual rental returns "prim" on an HO6 form and otherwise falls through to "Primary".
        /// Any other rental term gives "Seasonal", and "Vacant" gives an empty string.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return "Primary";
                case "Secondary":
                    return "Secondary";
                case "Seasonal":
                    return "Seasonal";
                case "Rental":
                    if (ho.underwriting.RentalTerm == "Annual")
                    {
                        if (HO6)
                            return "prim";
                    }
                    else
                        return "Seasonal";
                    break;
                case "Vacant":
                    return "";
            }

            return "Primary";
        }

        /// <summary>
        /// Mobile home forms map most walls to "Vinyl", keeping only aluminum and wood siding.
        /// Mixed masonry and frame values call this method again with ho.FrameConstruction or
        /// ho.MasonryConstruction. The 67/33 split follows the frame value on mobile home forms and
        /// the masonry value otherwise, so on other forms "Masonry 75% - Frame 25%" with a masonry
        /// construction of "Solid Brick" gives "Masonry".
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            if (ho.FormType.Contains("MHO"))
            {
                switch (Submitted)
                {
                    case "Concrete Block":
                    case "Concrete Block - Stucco":
                    case "Solid Brick":
                    case "Solid Stone":
                    case "Superior":
                    case "Frame":
                    case "Frame - Stucco":
                        return "Vinyl";
                    case "Aluminum Siding":
                        return "Aluminum";
                    case "Vinyl Siding":
                        return "Vinyl";
                    case "Wood Siding":
                        return "Wood";
                    case "Hardiplank Siding":
                    case "Masonry Veneer":
                    case "Brick Veneer":
                    case "Stone Veneer":
                    case "Logs":
                    case "Asbestos":
                        return "Vinyl";
                    case "Masonry 50% - Frame 50%":
                    case "Masonry 67% - Frame 33%":
                        return GetConstruction(ho.FrameConstruction);
                    case "Masonry 75% - Frame 25%":
                        return GetConstruction(ho.MasonryConstruction);
                    default:
                        return "Vinyl";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Concrete Block":
                    case "Concrete Block - Stucco":
                    case "Solid Brick":
                    case "Solid Stone":
                        return "Masonry";
                    case "Superior":
                        return "Superior";
                    case "Frame":
                    case "Frame - Stucco":
                        return "Frame";
                    case "Aluminum Siding":
                    case "Vinyl Siding":
                    case "Wood Siding":
                        return "Frame";
                    case "Hardiplank Siding":
                    case "Masonry Veneer":
                    case "Brick Veneer":
                    case "Stone Veneer":
                        return "Masonry Veneer";
                    case "Logs":
                    case "Asbestos":
                        return "Frame";
                    case "Masonry 50% - Frame 50%":
                        return GetConstruction(ho.FrameConstruction);
                    case "Masonry 67% - Frame 33%":
                    case "Masonry 75% - Frame 25%":
                        return GetConstruction(ho.MasonryConstruction);
                    default:
                        return "Frame";
                }
            }
        }

        /// <summary>
        /// Returns a siding only for Florida risks with an HO3, HO4, HO6 or DP3 flag set, and an
        /// empty string otherwise. Mixed construction recurses the same way as GetConstruction, and
        /// unmatched values give "Stucco" on renters forms and "Other" on the rest.
        /// </summary>
        private string GetExteriorSiding(string Submitted)
        {
            if (ho.State == "FL" && (HO3 || HO4 || HO6 || DP3))
            {
                switch (Submitted)
                {
                    case "Frame - Stucco":
                    case "Concrete Block - Stucco":
                        return "Stucco";
                    case "Brick Veneer":
                    case "Stone Veneer":
                    case "Masonry Veneer":
                    case "Concrete Block":
                    case "Solid Brick":
                    case "Solid Stone":
                    case "Superior":
                        return "Brick/Stone Veneer";
                    case "Hardiplank Siding":
                        return "Hardiboard/Hardiplank/Cement Fiber";
                    case "Aluminum Siding":
                        return "Aluminum";
                    case "Asbestos":
                        return "Asbestos";
                    case "Vinyl Siding":
                        return "Vinyl";
                    case "Frame":
                    case "Wood Siding":
                    case "Logs":
                        return "Wood";
                    case "Masonry 50% - Frame 50%":
                        return GetExteriorSiding(ho.FrameConstruction);
                    case "Masonry 67% - Frame 33%":
                    case "Masonry 75% - Frame 25%":
                        return GetExteriorSiding(ho.MasonryConstruction);
                    default:
                        return HO4 ? "Stucco" : "Other";
                }
            }

            return "";
        }

        /// <summary>
        /// "N/A" and any unlisted shape map to "Other".
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Hip":
                    return "Hip";
                case "Flat":
                    return "Flat";
                case "Gable":
                    return "Gable";
                case "N/A":
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// Composite shingles are sent as asphalt, rolled and rubber roofs as membrane, and "Other"
        /// or any unknown material as "Concrete".
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Asphalt Shingle":
                    return "Asphalt Shingle";
                case "Superior Construction w/Poured Concrete":
                    return "Concrete";
                case "Wood Shingle":
                    return "Wood Shake";
                case "Composite Shingle":
                    return "Asphalt Shingle";
                case "Architectural Shingles":
                    return "Architectural Shingle";
                case "Barrel Tile":
                case "Flat Tile":
                case "Tile":
                case "Tile-Concrete":
                    return "Tile";
                case "Metal":
                    return "Metal";
                case "Tar and Gravel":
                    return "Roofing Tar and Gravel";
                case "Poured Concrete":
                    return "Concrete";
                case "Rolled Roofing":
                case "Rubber":
                    return "Membrane";
                case "Other":
                default:
                    return "Concrete";
            }
        }

        /// <summary>
        /// The percentage is first validated against covA by ho.GetValidatedCoverageBPct and then
        /// snapped to one the site offers: 1% rounds up to 2%, 15% and 20% round down to 10%, and
        /// an unmatched value gives 2%.
        /// </summary>
        private string GetCoverageBPct(string covA)
        {
            var validPct = ho.GetValidatedCoverageBPct(covA);
            switch (validPct)
            {
                case "0% - Excluded":
                    return "0%";
                case "1%":
                case "2%":
                    return "2%";
                case "5%":
                    return "5%";
                case "10%":
                case "15%":
                case "20%":
                    return "10%";
                default:
                    return "2%";
            }
        }

        /// <summary>
        /// Except on HO6 forms, the covC argument is replaced by a value that
        /// ho.GetValidatedCoverageCFromPercent derives from covA. A result of "0" sets
        /// coverageCExcluded to "Yes" and is returned as it is; any other result sets it to "No".
        /// </summary>
        private string GetMinimumCoverageC(string covA, string covC, string construction)
        {
            if (!HO6)
                covC = ho.GetValidatedCoverageCFromPercent(covA);

            if (covC == "0")
            {
                coverageCExcluded = "Yes";
                return covC;
            }
            else
            {
                coverageCExcluded = "No";
                if (HO3 && coverageCExcluded == "No")
                {
                    // covA must parse as a number here. Coverage C below 20% of A is raised to
                    // 20%, so A = 200000 and C = 30000 (15%) gives "40000".
                    var valueA = Convert.ToDouble(covA);
                    var valueC = Convert.ToDouble(covC) * 100 / valueA;
                    if (valueC < 20)
                        covC = (valueA * .2).ToString();
                }
                // Renters coverage under 25000 is raised to "25000", and the change is recorded in
                // both addDesc and pqMessages.
                if (HO4 && CF.ConvertStringToInteger(covC) < 25000)
                {
                    var msg = "Coverage C updated to minimum of 25k.";
                    addDesc = $"{addDesc} {msg}";
                    pqMessages += $"{msg}{Environment.NewLine}{Environment.NewLine}";
                    return "25000";
                }
                else if (HO6 && ho.State == "FL")
                {
                    // For Florida HO6 the combined A + C must reach 75000, or 50000 for superior
                    // construction, and a zero C starts at 6000. For example, A = 60000 and C =
                    // 6000 total 66000, so C becomes "15000" and a message is added to pqMessages.
                    var minCombined = 75000;
                    var minCoverageC = 6000;
                    var covAint = CF.ConvertStringToInteger(covA);
                    if (construction == "Superior")
                        minCombined = 50000;
                    if (CF.ConvertStringToInteger(covC) == 0)
                        covC = minCoverageC.ToString();
                    if (covAint + CF.ConvertStringToInteger(covC) >= minCombined)
                        return covC;
                    else
                    {
                        var updatedCovC = (minCombined - covAint).ToString();
                        pqMessages += $"Frontline HO6 quotes require a combined Coverage A + Coverage C minimum of {minCombined}. Coverage C was updated to {updatedCovC}." + Environment.NewLine + Environment.NewLine;
                        return updatedCovC;
                    }
                }
                else
                    return covC;
            }
        }

        /// <summary>
        /// HO6 is fixed at "40%" and DP3 gets an empty string. Other forms start from
        /// ho.GetValidatedCoverageDPct. In Florida, "excluded" maps to 2%, 10% maps to 11%, 25% and
        /// 30% map to 20%, and unknown values map to 11%. Elsewhere "excluded" maps to 0% and every
        /// other value to 20%.
        /// </summary>
        private string GetCoverageDPct(string covA)
        {
            if (HO6)
                return "40%";
            else if (DP3)
                return "";
            else
            {
                var validPct = ho.GetValidatedCoverageDPct(covA);
                if (ho.State == "FL")
                {
                    switch (validPct)
                    {
                        case "0% - Excluded":
                            return "2%";
                        case "5%":
                            return "5%";
                        case "10%":
                            return "11%";
                        case "20%":
                        case "25%":
                        case "30%":
                            return "20%";
                        default:
                            return "11%";
                    }
                }
                else
                {
                    switch (validPct)
                    {
                        case "0% - Excluded":
                            return "0%";
                        case "5%":
                        case "10%":
                        case "20%":
                        case "25%":
                        case "30%":
                        default:
                            return "20%";
                    }
                }                
            }
            
        }

        /// <summary>
        /// A "$0" answer depends on the form: 0 for DP-3, 50,000 for mobile homes and 300,000
        /// otherwise. $200,000 rounds up to 300,000, and limits of $400,000 or more become 500,000
        /// only on HO-3 forms and 300,000 on the rest.
        /// </summary>
        private string GetCoverageE(string Submitted, string FormType)
        {
            switch (Submitted)
            {
                case "$0":
                    if (FormType.Contains("DP-3"))
                        return "0";
                    else if (FormType.Contains("MHO"))
                        return "50,000";
                    else
                        return "300,000";
                case "$100,000":
                    return "100,000";
                case "$200,000":
                case "$300,000":
                    return "300,000";
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    if (FormType.Contains("HO-3"))
                        return "500,000";
                    else
                        return "300,000";
                default:
                    return "300,000";
            }
        }
        #endregion
    }
}
