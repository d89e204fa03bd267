/*
 * Drives one carrier's home-quote website through the shared browser wrapper: LoginPage fills the
 * login form once, CheckForErrors reads the site's validation messages and answers each known one,
 * PromptUserToSelectMHPark asks the user for a mobile home park, and the Get* helpers turn the
 * client's quote values into the option texts, labels or element ids the site expects.
 * CheckForErrors works on the base class's state: it appends notes to pqMessages, which also
 * serves as a once-only guard, sets result and valid, and closes the browser when a quote cannot
 * go on. The handsFree flag decides whether the code clicks Next itself or prompts the user and
 * waits. Browser calls checked for "NoPage" end the current method early on that result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Keys = OpenQA.Selenium.Keys;
using By = OpenQA.Selenium.By;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_Unique_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Carrier-side values read by CheckForErrors and the helpers below. lotSize answers the
        /// lot-size question only when it is not blank. coverageA is compared with "0" before
        /// re-entry and is quoted in adjustment notes. yearBuilt is turned into an integer for the
        /// water-damage age test. waterDamageExclusion is compared with "$5,000" and "Excluded".
        /// </summary>
        private string lotSize, coverageA, yearBuilt, waterDamageExclusion, hurricaneDeductible, allOtherPerilsDeductible;
        /// <summary>
        /// Park name kept across calls. PromptUserToSelectMHPark takes the dialog's choice only
        /// while this is blank; otherwise it returns this value cut at its first comma.
        /// </summary>
        private string mhParkName;
        /// <summary>
        /// Items bound to the park dialog's combo box. The dialog sets SelectedIndex to 0, so this
        /// list must hold at least one entry before the prompt is shown, or WinForms throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private List<string> mhParkList = new List<string>();

        public override string CarrierName => "Unique";

        /// <summary>
        /// A new Guid is parsed from the same constant text on every read, so each read yields an
        /// equal value.
        /// </summary>
        public override Guid Carrier_Id => new Guid("3e45cfb2-0c78-4bb0-9bf5-b1a3215780eb"); // id not in the tree: a new constant

        /// <summary>
        /// All arguments go straight to the base class, and this type adds no setup of its own.
        /// </summary>
        public Site_Unique_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType browserType = BrowserType.Chrome)
            : base(belmeRo, C, H, HandsFree, TreeNode, browserType)
        {

        }
        protected override void OpenPolicy(string PolicyID)
        {

        }
        protected override void GetDefaults()
        {

        }
        /// <summary>
        /// Reports success without translating anything here; this carrier's value mappings live in
        /// the Get* helpers further down.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            return true;
        }
        /// <summary>
        /// Returning null gives the base class no page handler from this carrier.
        /// </summary>
        protected override WebSiteCarrier.PageCallback ScanForPage()
        {
            return null;
        }
        /// <summary>
        /// Fills the login form at most once. LoginVisited is set before FillLogin runs, so a later
        /// visit, even after a fill that stopped on "NoPage", only posts the status messages. The
        /// empty string is returned in both cases.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName, false);
            return "";
        }
        /// <summary>
        /// The site's login ids are not known here, so the first text box, the password box and
        /// the submit control are used.
        /// </summary>
        protected override void FillLogin()
        {
            // Each step stops the fill when the helper reports "NoPage", so the password and
            // submit steps are never tried against a missing page.
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName, false);
            // Matching on type="text" targets a plain text input, which receives the username; the
            // password box is matched by type="password" the same way.
            if (browser.TextBoxByAttributeSetValue("type", "text", CLI.Username, "Highlight") == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
            if (browser.TextBoxByAttributeSetValue("type", "password", CLI.Password, "Highlight", "Password") == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
            // The "*" tag lets an element of any kind with type="submit" match, and index 0 picks
            // the first one.
            if (browser.ElementByTagAndAttributeValueClick("*", "type", "submit", 0, "Highlight") == "NoPage")
                return;
        }

        #region Error Checking

        /// <summary>
        /// Reads the site's validation messages after a step and reacts to each known one in the
        /// order written. Some branches adjust a field and then click Next or ask the user to;
        /// others record a zero quote, set result and valid, close the browser and return. A second
        /// pass then treats any remaining list item as fatal unless breakOut was raised. Both
        /// passes catch exceptions and only log them, so a failure in the first pass still lets the
        /// second one run.
        /// </summary>
        private void CheckForErrors()
        {
            // breakOut is raised by the "Value of Home must be more" and "Homes must be" branches;
            // once true, it skips the second, generic error pass.
            bool breakOut = false;
            string errorMessage = "";
            List<string> errorLI = new List<string>();

            try
            {
                // The XPath checks need the Selenium driver behind AutomateChrome; with any other
                // browser type both passes do nothing.
                if (browser is AutomateChrome)
                {
                    AutomateChrome a = browser as AutomateChrome;

                    if (breakOut == false && browser.DivByIdExists("ctl00_phContent_errors"))
                    {
                        string errorsText = browser.DivByIdGetText("ctl00_phContent_errors");
                        // The lines of the message block are split on CRLF by turning each CRLF
                        // into '*' first, so a literal '*' in the text also splits. Split always
                        // returns at least one element, so the Count check below passes whenever
                        // the div exists.
                        string[] errors = errorsText.Replace("\r\n", "*").Split('*');
                        errorLI = errors.Cast<string>().ToList();

                        if (errorLI.Count > 0 && breakOut == false)
                        {
                                // First error is always - res = "Please correct the errors before you continue.";  
                                // It's not an actual issue if it's in the list. Remove from count

                                if (errorsText.Contains("Please correct the errors before you continue."))
                                {
                                    // Only the first list entry holding the generic heading is
                                    // removed, but the Replace on errorsText removes every
                                    // occurrence of that line's text, so later Contains checks
                                    // never see the heading.
                                    for (int i = 0; i < errorLI.Count; i++)
                                    {
                                        if (errorLI[i].Contains("Please correct the errors before you continue."))
                                        {
                                            string removelist = errorLI[i];

                                            errorsText = errorsText.Replace(removelist, "").Trim();
                                            errorLI.RemoveAt(i);
                                            break;
                                        }
                                    }
                                }

                                // When a lot size is supplied it is set first; Next is then
                                // clicked either way.
                                if (errorsText.Contains("What is the size of the Lot must be answered"))                                  // Lot Dimensions Needs Answer
                                {
                                    // A blank lotSize leaves the list untouched, but Next is still
                                    // clicked, so the site may show the same message again.
                                    if (!String.IsNullOrWhiteSpace(lotSize))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Lot Size to " + lotSize, LogFileName);
                                        if (browser.SelectListByIdSetBySelection("ctl00_phContent_PPLotSize", lotSize) == "NoPage")
                                            return;
                                    }
                                    infoBox.Update(browser.SafehWnd(), "Lot Size was set by the Carriers request. Clicked Next to continue", LogFileName);
                                    if (browser.ButtonByIdClick("ctl00_phContent_btnNext", "NoRegEx") == "NoPage") return;
                                }
                               
                                if (errorsText.Contains("Coverage A (Dwelling) Must be Answered"))                                  // Coverage A Must Be Answered
                                {
                                    // errorsText is a snapshot taken at the start, so this branch
                                    // rechecks the live page before acting. The text() test
                                    // matches only the li's own text nodes.
                                    if (a._driver.FindElements(By.XPath("//li[contains(text(), 'Coverage A (Dwelling) Must be Answered')]")).Count > 0)
                                    {
                                        // A coverageA of "0" skips re-entry and the wait, leaving
                                        // the message on the page.
                                        if (coverageA != "0")
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Re-Entered Coverage A with a value of " + coverageA, LogFileName);
                                            if (browser.TextBoxByIdSetValue("ctl00_phContent_DwellingCvg", coverageA, "Highlight") == "NoPage") return;

                                            // In handsFree mode Next is clicked here; otherwise
                                            // the user is asked to click it. Either way the loop
                                            // below waits until the message is gone.
                                            if (handsFree)
                                            {
                                                if (browser.ButtonByIdClick("ctl00_phContent_btnNext", "NoRegEx") == "NoPage") return;
                                            }
                                            else
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Re-Entered Coverage A. Click Next to continue", LogFileName, true);
                                            }

                                            // The method stays here, polling with
                                            // WaitUsingTicks(1), until no li on the page carries
                                            // the message.
                                            while (a._driver.FindElements(By.XPath("//li[contains(text(), 'Coverage A (Dwelling) Must be Answered')]")).Count > 0)
                                                CF.WaitUsingTicks(1);
                                        }
                                    }
                                }

                                // Build-year and closed-business rejections end the quote: the
                                // matching list line becomes the zero-quote reason, result becomes
                                // "Error", valid becomes false, and the browser closes.
                                if (errorsText.Contains("We are not currently accepting homes built prior to "))
                                {
                                    string res = string.Empty;

                                    // If no list entry holds the phrase, res stays empty and that
                                    // empty text is what CreateZeroQuote and the status update
                                    // receive.
                                    for (int i = 0; i < errorLI.Count; i++)
                                    {
                                        if (errorLI[i].Contains("We are not currently accepting homes built prior to "))
                                        {
                                            res = errorLI[i];
                                            break;
                                        }
                                    }

                                    infoBox.Update(browser.SafehWnd(), res, LogFileName);
                                    CreateZeroQuote(res);
                                    result = "Error"; valid = false; browser.Close();
                                    return;
                                }

                                // This is checked before the broader "currently closed" branch
                                // further down, so MHO closures return here and never reach it.
                                if (errorsText.Contains("Business for MHO policies is currently closed in "))
                                {
                                    string res = string.Empty;

                                    for (int i = 0; i < errorLI.Count; i++)
                                    {
                                        if (errorLI[i].Contains("Business for MHO policies is currently closed in"))
                                        {
                                            res = errorLI[i];
                                            break;
                                        }
                                    }

                                    infoBox.Update(browser.SafehWnd(), res, LogFileName);
                                    CreateZeroQuote(res);
                                    result = "Error"; valid = false; browser.Close();
                                    return;
                                }

                                // The pqMessages note works as a once-only guard: if the same text
                                // is already recorded, the water-coverage change, the Next step
                                // and the wait are all skipped.
                                if (errorsText.Contains("Full water coverage is not available at this time, please select another option to proceed"))
                                {
                                    string error = "Full water coverage was not available, to get a quote water coverage was changed from Full to $10,000\r\n";

                                    if (!pqMessages.Contains(error))
                                    {
                                        pqMessages += "Full water coverage was not available, to get a quote water coverage was changed from Full to $10,000\r\n";
                                        infoBox.Update(browser.SafehWnd(), "Adjusted Water Coverage from Full to $10,000", LogFileName);
                                        // This is the same list, ctl00_phContent_23, that the
                                        // water-damage branch below sets to $5,000.
                                        if (browser.SelectListByIdSetBySelection("ctl00_phContent_23", "$10,000") == "NoPage") return;
                                        if (handsFree)
                                        {
                                            if (browser.ButtonByIdClick("ctl00_phContent_btnNext", "NoRegEx") == "NoPage") return;
                                        }
                                        else
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Adjusted Water Coverage from Full to $10,000. Click Next to continue", LogFileName, true);
                                        }

                                        // This waits until the site error matched above is no
                                        // longer listed.
                                        while (a._driver.FindElements(By.XPath("//li[contains(text(), 'Full water coverage is not available')]")).Count > 0)
                                            CF.WaitUsingTicks(1);
                                    }
                                }

                                // The guard looks only for the note's leading text, because the
                                // stored note ends with yearBuilt and would differ from any fixed
                                // string.
                                if (errorsText.Contains("For homes 1993 and older please select a $5,000 or less option for Water Damage Coverage"))
                                {
                                    if (!pqMessages.Contains("Water Damage Exclusion was adjusted to $5,000"))
                                    {
                                        pqMessages += "Water Damage Exclusion was adjusted to $5,000 due to construction year for home being " + yearBuilt + "\r\n";

                                        // The note is already recorded before this test. For
                                        // example, yearBuilt "1990" gives 1990, which is under
                                        // 1994, so the list is set to $5,000; "1994" skips the
                                        // change.
                                        int yearInt = CF.ConvertStringToInteger(yearBuilt);
                                        if (yearInt < 1994)
                                        {
                                            if (waterDamageExclusion != "$5,000" || waterDamageExclusion != "Excluded")
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Adjusted Water Damage Exclusion Coverage to $5,000", LogFileName);
                                                if (browser.SelectListByIdSetBySelection("ctl00_phContent_23", "$5,000") == "NoPage") return;
                                                if (handsFree)
                                                {
                                                    infoBox.Update(browser.SafehWnd(), "Adjusted Water Damage Exclusion Coverage to $5,000 and Clicked Next", LogFileName);
                                                    if (browser.ButtonByIdClick("ctl00_phContent_btnNext", "NoRegEx") == "NoPage") return;
                                                }
                                                else
                                                {
                                                    infoBox.Update(browser.SafehWnd(), "Adjusted Water Damage Exclusion Coverage to $5,000. Click Next to continue", LogFileName, true);
                                                }
                                                while (a._driver.FindElements(By.XPath("//li[contains(text(), 'For homes 1993 and older please select a $5,000')]")).Count > 0)
                                                    CF.WaitUsingTicks(1);
                                            }
                                        }
                                    }
                                }

                                // Switching to the E&S product needs only a Next click. When the
                                // note is already in pqMessages, nothing here runs, not even the
                                // wait.
                                if (errorsText.Contains("Due to conditions selected on the quote you have been switched to our E&S Product, please hit next to continue."))
                                {
                                    if (a._driver.FindElements(By.XPath("//li[contains(text(), 'Due to conditions selected on the quote you have been switched to our')]")).Count > 0)
                                    {
                                        string p = "Due to conditions this policy has been switched to the E and S Product.";
                                        if (!pqMessages.Contains(p))
                                        {
                                            pqMessages += p + "\r\n";
                                            if (handsFree)
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Due to conditions this policy has been switched to the E and S Product. Clicked Next", LogFileName);
                                                if (browser.ButtonByIdClick("ctl00_phContent_btnNext", "NoRegEx") == "NoPage") return;
                                            }
                                            else
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Due to conditions this policy has been switched to the E and S Product. Click Next to continue", LogFileName, true);
                                            }
                                            while (a._driver.FindElements(By.XPath("//li[contains(text(), 'Due to conditions selected on the quote you have been switched to our')]")).Count > 0)
                                                CF.WaitUsingTicks(1);
                                        }
                                    }
                                }

                                if (errorsText.Contains("Coverage A Value is more than the maximum value for this risk"))
                                {                                                                                                  // Coverage A Value is more than the maximum value for this risk is $225,500.00. The Coverage A Value has been adjusted to the $200,000. Please select 'Next' to continue with the quote.
                                    string val1 = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("ctl00_phContent_DwellingCvg"));
                                    string val2 = CF.GetNumbersOnly(browser.DivByIdGetText("ctl00_phContent_pnlPropMaxValue"));

                                    double value1 = Convert.ToDouble(val1);
                                    double value2 = Convert.ToDouble(val2);

                                    // Value 1 is the original QR Value (Could be higher or lower).. Value 2 should be highest amount allowed. Round it down to the closest hundred, if possible
                                    if (value2 < value1)
                                    {
                                        // Math.Round uses banker's rounding by default, so the
                                        // hundred can land above the ceiling, and the next line
                                        // corrects that. For example, 225,550 gives 2255.5, which
                                        // rounds to 2256, or 225,600; that exceeds the ceiling and
                                        // becomes 225,500. A ceiling of 225,520 gives 225,500
                                        // directly.
                                        double an = Math.Round(value2 / 100.0, 0) * 100.00;
                                        if (an > value2) an = an - 100.00;

                                        infoBox.Update(browser.SafehWnd(), "Adjusted Coverage A per Carrier's Site Request", LogFileName);
                                        string message = $"Adjusted Coverage A from {val1} to {an}";
                                        if (!pqMessages.Contains(message))
                                            pqMessages += message + "\r\n";

                                        if (browser.TextBoxByIdSetValue("ctl00_phContent_DwellingCvg", an.ToString(), "Highlight") == "NoPage") return;
                                    }

                                    // Next is clicked or requested even when value2 was not below
                                    // value1 and nothing was changed.
                                    if (handsFree)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Coverage A was adjusted per the Carriers request. Clicked Next to continue", LogFileName);
                                        if (browser.ButtonByIdClick("ctl00_phContent_btnNext", "NoRegEx") == "NoPage") return;
                                    }
                                    else
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Coverage A was adjusted per the Carriers request. Review the changes and click Next to continue with quote.", LogFileName, true);
                                    }

                                    if (errorsText.Contains("Coverage A Value is more than"))
                                    {
                                        while (a._driver.FindElements(By.XPath("//li[contains(text(), 'Coverage A Value is more than')]")).Count > 0)
                                            CF.WaitUsingTicks(1);
                                    }
                                }

                                if (errorsText.Contains("Coverage A Value selected is below the minimum estimated value for this risk"))
                                {                                                                                                   // Coverage A Value selected is below the minimum estimated value for this risk is $202,500. The Coverage A Value has been adjusted to the $225,500. Please select 'Next' to continue.
                                    string val1 = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("ctl00_phContent_DwellingCvg"));
                                    // The floor comes from pnlPropTotalValue, not from the maximum
                                    // panel used in the branch above.
                                    string val2 = CF.GetNumbersOnly(browser.DivByIdGetText("ctl00_phContent_pnlPropTotalValue"));

                                    double value1 = Convert.ToDouble(val1);
                                    double value2 = Convert.ToDouble(val2);

                                    // Value 1 is the original QR Value (Could be higher or lower).. Value 2 should be lowest amount allowed. Round it up to the closest hundred, if possible
                                    if (value2 > value1) // Get the required Value 2
                                    {
                                        // This rounds up to a hundred at or above the floor. For
                                        // example, 202,450 gives 2024.5, which banker's rounding
                                        // takes to 2024, or 202,400; that is below the floor, so
                                        // 100 is added for 202,500.
                                        double avn = Math.Round(value2 / 100.0, 0) * 100.00;
                                        if (avn < value2) avn = avn + 100.00;

                                        infoBox.Update(browser.SafehWnd(), "Adjusted Coverage A per Carrier's Site Request", LogFileName);
                                        string message = $"Adjusted Coverage A from {val1} to {avn}";
                                        if (!pqMessages.Contains(message))
                                            pqMessages += message + "\r\n";

                                        if (browser.TextBoxByIdSetValue("ctl00_phContent_DwellingCvg", avn.ToString(), "Highlight") == "NoPage") return;
                                    }

                                    if (handsFree)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Coverage A was adjusted per the Carriers request. Clicked Next to continue", LogFileName);
                                        if (browser.ButtonByIdClick("ctl00_phContent_btnNext", "NoRegEx") == "NoPage") return;
                                    }
                                    else
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Coverage A was adjusted per the Carriers request. Review the changes and click Next to continue with quote.", LogFileName, true);
                                    }

                                    // Waits until the site no longer lists the minimum-value
                                    // message.
                                    if (errorsText.Contains("Coverage A Value selected is below"))
                                    {
                                        while (a._driver.FindElements(By.XPath("//li[contains(text(), 'Coverage A Value selected is below ')]")).Count > 0)
                                            CF.WaitUsingTicks(1);
                                    }
                                }

                                // Same ceiling logic as the Coverage A maximum branch, but it acts
                                // only while the live page still lists the message.
                                if (errorsText.Contains("Value of Home cannot exceed "))
                                {                                                                                       // Value of Home cannot exceed $250000 due to a Detached Garage - Attached Attribute. Please add an additional policy using another submission for the house only.
                                    if (a._driver.FindElements(By.XPath("//li[contains(text(), 'Value of Home cannot exceed')]")).Count > 0)
                                    {
                                        string val1 = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("ctl00_phContent_DwellingCvg"));
                                        string val2 = CF.GetNumbersOnly(browser.DivByIdGetText("ctl00_phContent_pnlPropMaxValue"));

                                        double value1 = Convert.ToDouble(val1);
                                        double value2 = Convert.ToDouble(val2);

                                        // Value 1 is the original QR Value (Could be higher or lower).. Value 2 should be highest amount allowed. Round it down to the closest hundred, if possible
                                        if (value2 < value1)
                                        {
                                            double an = Math.Round(value2 / 100.0, 0) * 100.00;
                                            if (an > value2) an = an - 100.00;

                                            infoBox.Update(browser.SafehWnd(), "Adjusted Coverage A per Carrier's Site Request", LogFileName);
                                            string message = $"Adjusted Coverage A from {val1} to {an}";
                                            if (!pqMessages.Contains(message))
                                                pqMessages += message + "\r\n";

                                            if (browser.TextBoxByIdSetValue("ctl00_phContent_DwellingCvg", an.ToString(), "Highlight") == "NoPage") return;
                                        }

                                        if (handsFree)
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Coverage A was adjusted per the Carriers request. Clicked Next to continue", LogFileName);
                                            if (browser.ButtonByIdClick("ctl00_phContent_btnNext", "NoRegEx") == "NoPage") return;
                                        }
                                        else
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Coverage A was adjusted per the Carriers request. Review the changes and click Next to continue with quote.", LogFileName, true);
                                        }

                                        // Waits like the minimum case until the message is gone.
                                        if (errorsText.Contains("Value of Home cannot exceed"))
                                        {
                                            while (a._driver.FindElements(By.XPath("//li[contains(text(), 'Value of Home cannot exceed')]")).Count > 0)
                                                CF.WaitUsingTicks(1);
                                        }
                                    }
                                }

                                // Even after the endorsement list is reset, the quote ends with a
                                // zero quote, result "Error" and the browser closed.
                                if (errorsText.Contains("Limited Fungi, Wet/Dry Rot, or Bacteria Endorsement requires Underwriting approval."))
                                {
                                    browser.SelectListByIdSetByValue("ct100_phContent_56", "1", "NoRegEx");  // THis will bump it back down to the default
                                    string p = "The requested endorsement for Limited Fungi, Wet/Dry Rot requires Underwriting approval. We used the base amount to obtain a quote.";
                                    if (!pqMessages.Contains(p))
                                        pqMessages += p + "\r\n";

                                    infoBox.Update(browser.SafehWnd(), p, LogFileName);
                                    CreateZeroQuote(p);
                                    result = "Error"; valid = false; browser.Close();
                                    return;
                                }

                                // The checkbox is ticked, then Next is clicked or prompted and the
                                // message is waited out.
                                if (errorsText.Contains("Roof Exclusion is required."))
                                {
                                    string p = "Roof Exclusion is required. Checkbox was checked to exclude.";
                                    if (!pqMessages.Contains(p))
                                        pqMessages += p + "\r\n";

                                    if (browser.CheckBoxByIdCheck("ctl00_phContent_38A") == "NoPage") return;
                                    if (handsFree)
                                    {
                                        if (browser.ButtonByIdClick("ctl00_phContent_btnNext", "NoRegEx") == "NoPage") return;
                                    }
                                    else
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Roof Exclusion was checked. Click Next to continue", LogFileName, true);
                                    }
                                    while (a._driver.FindElements(By.XPath("//li[contains(text(), 'Roof Exclusion is required.')]")).Count > 0)
                                        CF.WaitUsingTicks(1);
                                }

                                // Acts only when the base flag IncreaseCoverageA is on. In
                                // handsFree mode, each error line for which GetNumbersOnly returns
                                // non-blank text overwrites Coverage A and clicks Next, so the
                                // last such line sets the final value. In manual mode nothing is
                                // typed, but breakOut still suppresses the second pass.
                                if (errorsText.Contains("Value of Home must be more") && IncreaseCoverageA)
                                {
                                    breakOut = true;
                                    for (int j = 0; j < errorLI.Count; j++)
                                    {
                                        if (handsFree)
                                        {
                                            string sv = CF.GetNumbersOnly(errorLI[j]);
                                            if (!String.IsNullOrWhiteSpace(sv))
                                            {
                                                if (browser.TextBoxByIdSetValue("ctl00_phContent_DwellingCvg", sv, "Change", "Highlight") == "NoPage") return;
                                                if (browser.ButtonByIdClick("ctl00_phContent_btnNext", "NoRegEx") == "NoPage") return;
                                            }
                                        }
                                    }
                                }

                                // This runs after the branch above on the same snapshot, so it can
                                // act on the same message. If that branch's wait has already
                                // cleared the message, no li matches and indexing [0] throws; the
                                // catch logs it and the first pass ends.
                                if (errorsText.Contains("Value of Home cannot exceed"))
                                {
                                    errorMessage = a._driver.FindElements(By.XPath("//li[contains(text(), 'Value of Home cannot exceed')]"))[0].Text.ToString();
                                    string f = CF.GetNumbersOnly(errorMessage);
                                    // Unlike most branches, this one always prompts the user, even
                                    // in handsFree mode. The value is typed with a "Change" flag
                                    // and no Next click follows.
                                    if (!pqMessages.Contains("Coverage A was above the maximum and was adjusted from " + coverageA + " down to " + f + "\r\n"))
                                    {
                                        pqMessages += "Coverage A was above the maximum and was adjusted from " + coverageA + " down to " + f + "\r\n";
                                        infoBox.Update(browser.SafehWnd(), "Coverage A was over the maximum allowed, Coverage A was adjusted from " + coverageA + " down to " + f + ", click Next to continue", LogFileName, true);

                                        if (browser.TextBoxByIdSetValue("ctl00_phContent_DwellingCvg", f, "Change", "Highlight") == "NoPage") return;

                                        while (a._driver.FindElements(By.XPath("//li[contains(text(), 'Value of Home cannot exceed')]")).Count > 0)
                                            CF.WaitUsingTicks(1);
                                    }
                                }

                                // For an ineligible risk, handsFree mode ends the quote. Manual
                                // mode also records the zero quote but leaves the page open and
                                // waits until the user clears the message.
                                if (errorsText.Contains("This risk is ineligible at this time."))
                                {
                                    if (a._driver.FindElements(By.XPath("//li[contains(text(), 'This risk is ineligible at this time.')]")).Count > 0)
                                    {
                                        errorMessage = a._driver.FindElements(By.XPath("//li[contains(text(), 'This risk is ineligible at this time.')]"))[0].Text.ToString();

                                        if (handsFree)
                                        {
                                            infoBox.Update(browser.SafehWnd(), errorMessage, LogFileName);
                                            CreateZeroQuote(errorMessage);
                                            result = "Error"; valid = false; browser.Close();
                                            return;
                                        }
                                        infoBox.Update(browser.SafehWnd(), errorMessage + " Fix Errors, Then click Next or just close the site to continue quoting.", LogFileName, true);
                                        CreateZeroQuote(errorMessage);

                                        while (a._driver.FindElements(By.XPath("//li[contains(text(), 'This risk is ineligible at this time.')]")).Count > 0)
                                            CF.WaitUsingTicks(1);
                                    }
                                }

                                // This runs in both modes without prompting: the subcompany list
                                // is switched to SGIC and Next is clicked, once per recorded note.
                                // The li lookup happens before the guard, so it throws if the live
                                // page no longer lists the message.
                                if (errorsText.Contains("Risk is ineligible for the admitted program please resubmit as E&S (update Subcompany to SGIC)."))
                                {
                                    errorMessage = a._driver.FindElements(By.XPath("//li[contains(text(), 'Risk is ineligible for the admitted program please resubmit as E&S (update Subcompany to SGIC).')]"))[0].Text.ToString();

                                    if (!pqMessages.Contains("Risk is ineligible for the admitted program please resubmit as E&S (update Subcompany to SGIC)."))
                                    {
                                        pqMessages += "Risk is ineligible for the admitted program please resubmit as E&S (update Subcompany to SGIC)." + "\r\n";

                                        // Change the Subcompany to SGIC
                                        infoBox.Update(browser.SafehWnd(), "Subcompany was changed to SGIC... Clicked Next to continue", LogFileName);
                                        if (browser.SelectListByIdSetBySelection("ctl00_phContent_Subcompany", "SGIC") == "NoPage") return;
                                        if (browser.ButtonByIdClick("ctl00_phContent_btnNext", "NoRegEx") == "NoPage") return;
                                    }
                                }

                                // Handles closure messages that the MHO branch above did not
                                // match, since that branch returns first.
                                if (errorsText.Contains("currently closed"))
                                {
                                    errorMessage = a._driver.FindElements(By.XPath("//li[contains(text(), 'currently closed')]"))[0].Text.ToString();

                                    if (handsFree)
                                    {
                                        infoBox.Update(browser.SafehWnd(), errorMessage, LogFileName);
                                        CreateZeroQuote(errorMessage);
                                        result = "Error"; valid = false; browser.Close(); ;
                                        return;
                                    }
                                    infoBox.Update(browser.SafehWnd(), errorMessage + " Fix Errors, Then click Next or just close the site to continue quoting.", LogFileName, true);
                                    CreateZeroQuote(errorMessage);

                                    while (a._driver.FindElements(By.XPath("//li[contains(text(), 'currently closed')]")).Count > 0)
                                    {
                                        if (a._driver.FindElements(By.XPath("//li[contains(text(), 'currently closed')]")).Count > 0)
                                            CF.WaitUsingTicks(1);
                                    }
                                }

                                // In handsFree mode this records a zero quote and closes the
                                // browser; the manual path waits for the message to clear.
                                if (errorsText.Contains("Homes must be"))
                                {
                                    // The message text read here becomes the zero-quote reason.
                                    errorMessage = a._driver.FindElements(By.XPath("//li[contains(text(), 'Homes must be')]"))[0].Text.ToString();

                                    if (handsFree)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Creating Zero Quote and Closing Browser to move on to the next site", LogFileName, true);
                                        breakOut = true;
                                        CreateZeroQuote(errorMessage);
                                        infoBox.Update(browser.SafehWnd(), "Closing Unique to continue with next quote", LogFileName, true);
                                        result = "Error"; valid = false; browser.Close();
                                        return;
                                    }
                                    else
                                    {
                                        infoBox.Update(browser.SafehWnd(), errorMessage + " Fix Errors, Then click Next or just close the site to continue quoting.", LogFileName, true);
                                    }

                                    while (a._driver.FindElements(By.XPath("//li[contains(text(), 'Homes must be')]")).Count > 0)
                                        CF.WaitUsingTicks(1);
                                }

                                if (errorsText.Contains("New Quote Button is Disabled."))
                                {
                                    // Acts only when the insert button is actually disabled. The
                                    // handsFree path sets valid to false and closes the browser
                                    // but leaves result as it was.
                                    if (browser.ButtonByIdDisabled("ctl00_phContent_btnInsert"))
                                    {
                                        errorMessage = "New Quote Button is Disabled.  Login Credentials don't have access to create a new Quote.";
                                        infoBox.Update(browser.SafehWnd(), errorMessage, LogFileName, !handsFree);
                                        if (handsFree)
                                        {
                                            CreateZeroQuote(errorMessage);
                                            valid = false;
                                            browser.Close();
                                            return;
                                        }

                                        CreateZeroQuote(errorMessage);
                                        infoBox.Update(browser.SafehWnd(), "Close Unique to continue with next quote", LogFileName, true);

                                        // In manual mode the method waits for as long as the
                                        // insert button stays disabled.
                                        while (browser.ButtonByIdDisabled("ctl00_phContent_btnInsert"))
                                            CF.WaitUsingTicks(1);
                                    }
                                }

                                // When the address cannot be found, handsFree mode accepts the
                                // entered address through the override button and adds a note;
                                // manual mode asks the user. Both then wait until the override
                                // button is gone.
                                if (browser.DivByIdExists("ctl00_phContent_wucAddressValidator_NoHitAddressPanel", "UseRegEx"))
                                {
                                    if (handsFree)  // This will leave the address validation... But continue.
                                    {
                                        pqMessages += "Address could not be validated" + Environment.NewLine;

                                        browser.ButtonByIdClick("ctl00_phContent_wucAddressValidator_btnOverride");
                                    }
                                    else
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Address could not be validated. Fix address or click 'Use my entered address'", LogFileName, true);
                                    }


                                    while (browser.ButtonByIdExists("ctl00_phContent_wucAddressValidator_btnOverride")) CF.WaitUsingTicks(1);
                                }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This catch only logs, so the second pass below still runs after any failure
                // above.
                Logging.writeLog("Error in CheckForErrors Method:" + ex.Message, LogFileName);
            }

            // Second pass: while breakOut is still false, the first li in the error list is
            // treated as fatal. It also runs after first-pass branches that only clicked Next, so
            // any message still shown at that point ends up here.
            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome a = browser as AutomateChrome;

                    System.Collections.ObjectModel.ReadOnlyCollection<OpenQA.Selenium.IWebElement> ulError;
                    OpenQA.Selenium.IWebElement error;

                    // The list is looked up by id straight through the driver, independent of the
                    // text the first pass read.
                    ulError = a._driver.FindElements(By.XPath("//ul[@id=\"ctl00_phContent_errors\"]"));

                    if (ulError.Count > 0 && breakOut == false)
                    {
                        error = ulError[0];
                        // The XPath ".//li" searches only within this list.
                        if (error.FindElements(By.XPath(".//li")).Count > 0)
                        {
                            breakOut = true;

                            errorMessage = error.FindElements(By.XPath(".//li"))[0].Text;
                            infoBox.Update(browser.SafehWnd(), errorMessage + " - Creating 0 Quote", LogFileName);

                            if (handsFree)
                            {
                                CreateZeroQuote(errorMessage);
                                // A message containing "closed" sets result to "Capacity closed";
                                // any other message sets "Error".
                                if (error.FindElements(By.XPath(".//li"))[0].Text.Contains("closed")) result = "Capacity closed"; else result = "Error";
                                valid = false;
                                browser.Close();
                                return;
                            }
                            CreateZeroQuote(errorMessage);
                            breakOut = true;

                            // Manual mode keeps the browser open. For "will not produce" or "Homes
                            // must be " messages the user is told only to close the site; other
                            // messages also invite a fix.
                            if (errorMessage.Contains("will not produce") || errorMessage.Contains("Homes must be "))
                                infoBox.Update(browser.SafehWnd(), "Close Unique to continue with next quote", LogFileName, true);
                            else
                                infoBox.Update(browser.SafehWnd(), "Fix error or Close Unique to continue with next quote", LogFileName, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in CheckForErrors Method:" + ex.Message, LogFileName);
            }
        }
        #endregion
        #region User Prompt

        /// <summary>
        /// Shows a modal FormFixComboBox that lists mhParkList with typed auto-complete, then
        /// returns the park name. The form is placed at xCoordinate and yCoordinate, which are read
        /// after SetCoordinates runs.
        /// </summary>
        private string PromptUserToSelectMHPark()
        {
            infoBox.Update(browser.SafehWnd(), "Select Park Name and Select Plan Id, and Territory if needed", LogFileName, true);

            SetCoordinates();

            CB = new FormFixComboBox(xCoordinate, yCoordinate, false);

            CB.txtMessage.Text = $"Search for Park by Name: \r\n ";

            CB.cboComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            // A new form is built on each call, so the key handler is attached to a fresh combo
            // box each time.
            CB.cboComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDown_Event);
            CB.cboComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            CB.cboComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            CB.cboComboBox.DataSource = mhParkList;
            // This needs a non-empty mhParkList: with DataSource bound, index 0 on an empty list
            // throws.
            CB.cboComboBox.SelectedIndex = 0;

            CB.lblEntry.Text = "Mobile Home Park Name is required.";

            CB.TopMost = true;

            if (!string.IsNullOrWhiteSpace(mhParkName))
                CB.txtMessage.Text += $"In QR park name is {mhParkName}\r\n select a Park to continue.";

            // ShowDialog blocks until the form closes, and the combo text is read only afterward.
            CB.ShowDialog();

            // With no stored name, the typed or chosen text is kept. With neither, the result is
            // "Blank - No Entry". With a stored name, the dialog choice is ignored and the name is
            // cut at its first comma, so "Palm Park, Lot 4" becomes "Palm Park".
            if (!string.IsNullOrWhiteSpace(CB.cboComboBox.Text) && string.IsNullOrWhiteSpace(mhParkName))
            {
                mhParkName = CB.cboComboBox.Text;
            }
            else if (string.IsNullOrWhiteSpace(mhParkName))
                mhParkName = "Blank - No Entry";
            else if (mhParkName.Contains(","))
            {
                string[] split = mhParkName.Split(',');
                mhParkName = split[0].Trim();
            }

            return mhParkName;
        }

        #endregion
        #region Get Property Attributes Methods

        /// <summary>
        /// Unknown values fall back to the owner-occupied option, the same as "Primary".
        /// </summary>
        private string GetOccupancyType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return "Owner (primary residence)";
                case "Secondary":
                case "Seasonal":
                    return "Seasonal/Secondary";
                case "Rental":
                    return "Rental";
                default:
                    return "Owner (primary residence)";
            }
        }

        /// <summary>
        /// Percentages the site lacks move up to the next listed option: "25%" gives "30% of CovA"
        /// and "75%" gives "80% of CovA". "20%" comes back without the "of CovA" suffix, and
        /// anything unlisted gives "50% of CovA".
        /// </summary>
        private string GetCoverageC(string coverageCPercent)
        {
            if (coverageCPercent == "0% - Excluded")
                return "Excluded";
            else
                switch (coverageCPercent)
                {
                    case "20%":
                        return "20%";
                    case "25%":
                    case "30%":
                        return "30% of CovA";
                    case "35%":
                    case "40%":
                        return "40% of CovA";
                    case "45%":
                    case "50%":
                        return "50% of CovA";
                    case "55%":
                    case "60%":
                        return "60% of CovA";
                    case "65%":
                    case "70%":
                        return "70% of CovA";
                    case "75%":
                        return "80% of CovA";
                    default:
                        return "50% of CovA";
                }
        }

        /// <summary>
        /// Returns an element id, not a label: "_1" is the exclude-wind radio for an "Excluded"
        /// hurricane deductible, and "_0" is returned otherwise.
        /// </summary>
        private string GetWindPolicyRadio(string hurricaneDeductible)
        {
            if (hurricaneDeductible == "Excluded")
                return "ctl00_phContent_ExcludeWind_1";
            else
                return "ctl00_phContent_ExcludeWind_0";
        }

        /// <summary>
        /// The percentage is adjusted by dwelling size. For example, "2%" with Coverage A 45,000
        /// gives "5%", while 60,000 falls through to "2%". "5%" gives "10%" below 20,001 and "5%"
        /// above 20,000. "Excluded" gives " X-Wind" with a leading space, and unknown input gives
        /// "2%".
        /// </summary>
        private string GetHurricaneDeductible(string hurricaneDeductible, string coverageA)
        {
            double covA = CF.ConvertStringToDouble(coverageA);

            if (hurricaneDeductible == "Excluded")
            {
                return " X-Wind";
            }

            if (hurricaneDeductible == "2%")
                if (covA < 50001)
                    return "5%";

            if (hurricaneDeductible == "5%")
                if (covA < 20001)
                    return "10%";
                else if (covA > 20000)
                    return "5%";

            if (hurricaneDeductible == "10%")
                return "10%";

            return "2%";    // Default
        }

        /// <summary>
        /// Only 1000 and 2500 pass through. Any other amount becomes "1000"; for example, "$500"
        /// gives "500", which is unlisted.
        /// </summary>
        private string GetAOPTranslation(string aopDeductible)
        {
            string ad = CF.GetNumbersOnly(aopDeductible);

            switch (ad)
            {
                case "1000":
                    return "1000";
                case "2500":
                    return "2500";
                default:
                    return "1000";
            }
        }

        /// <summary>
        /// Builds the site's combined "AOP / wind" label. Wind text under three characters becomes
        /// a percent, so a GetNumbersOnly result of "2" gives "2%"; longer text becomes dollars, so
        /// "2500" gives "$2500". A null result counts as empty and becomes "%".
        /// </summary>
        private string GetAOPHurricaneDeductible(string AopDeduct, string HurricaneDeduct)
        {
            string aopd = AopDeduct;
            string aop = "$" + CF.GetNumbersOnly(aopd);
            string wind = CF.GetNumbersOnly(HurricaneDeduct) ?? "";

            if (wind.Length < 3)
                wind += "%";
            else if (wind.Length > 2)
                wind = "$" + wind;

            // An AOP of $2500 or $500 paired with a different listed wind value is lowered to
            // $1000, with a note, so "$2500" with "5%" returns "$1000 / 5%". Any other pairing
            // falls through unchanged to the last return.
            if (aop == "$2500")
            {
                if (wind == "$2500")
                {
                    return aop + " / " + wind;
                }
                else if (wind == "$1000" || wind == "2%" || wind == "5%" || wind == "10%")
                {
                    pqMessages += "AllOtherPerils Deductible of $2500 was not available and was changed to $1000\r\n";
                    return "$1000" + " / " + wind;
                }
            }
            else if (aop == "$500")
            {
                if (wind == "$500")
                {
                    return aop + " / " + wind;
                }
                else if (wind == "$1000" || wind == "2%" || wind == "5%" || wind == "10%")
                {
                    pqMessages += "AllOtherPerils Deductible of $500 was not available and was changed to $1000\r\n";
                    return "$1000" + " / " + wind;
                }
            }

            return aop + " / " + wind;
        }

        /// <summary>
        /// "Yes" and "No" gain the " Previous Claims" suffix; anything else, including null, reads
        /// as no previous claims.
        /// </summary>
        private string GetClaims(string Claims)
        {
            switch (Claims)
            {
                case "Yes":
                case "No":
                    return Claims + " Previous Claims";
                default:
                    return "No Previous Claims";
            }
        }

        private string GetEPolicy(bool QREPolicy)
        {
            if (QREPolicy)
                return "Yes";
            else
                return "No";
        }

        /// <summary>
        /// Only "Full" counts as sprinklered; partial, none or unknown values give "No".
        /// </summary>
        private string GetSprinklers(string sprinklers)
        {
            switch (sprinklers)
            {
                case "None":
                case "Partial":
                    return "No";
                case "Full":
                    return "Yes";
                default:
                    return "No";
            }
        }

        /// <summary>
        /// Each band includes its lower bound: 1.5 gives "Less than 2 miles" and 2 gives "Less than
        /// 5 miles". Zero, negative values and 15 or more all give "15 or greater miles".
        /// </summary>
        private string GetDistanceToCoast(string milesToCoast)
        {
            double m = CF.ConvertStringToDouble(milesToCoast);

            if (m < 2 && m > 0)
                return "Less than 2 miles";
            else if (m < 5 && m >= 2)
                return "Less than 5 miles";
            else if (m < 10 && m >= 5)
                return "Less than 10 miles";
            else if (m < 15 && m >= 10)
                return "Less than 15 miles";
            else
                return "15 or greater miles";
        }

        /// <summary>
        /// A new purchase wins over the lapse answer; otherwise a lapse means no coverage in the
        /// last 90 days. For example, lapses "Yes" with newPurchase "No" gives "No".
        /// </summary>
        private string GetCoverageForLast90Days(string lapses, string newPurchase)
        {
            if (newPurchase == "Yes")
                return "New Purchase";
            else if (lapses == "Yes")
                return "No";
            else
                return "Yes";
        }

        /// <summary>
        /// Maps roof types onto the site's list. Every shingle type except architectural becomes
        /// 3-tab, the concrete and tile variants become "Tile", and unknown values default to
        /// architectural shingle.
        /// </summary>
        private string GetRoofMaterial(string roofMaterial)
        {
            switch (roofMaterial)
            {
                case "Metal":
                    return "Metal";
                case "Composite Shingle":
                case "Tar Shingle":
                case "Wood Shingle":
                    return "Composite Shingle 3-Tab";
                case "Architectural Shingles":
                    return "Composite Shingle Architectural";
                case "Tile":
                case "Barrel Tile":
                case "Flat Tile":
                case "Tile-Concrete":
                case "Poured Concrete":
                case "Superior Construction w/Poured Concrete":
                    return "Tile";
                case "Tar and Gravel":
                    return "Tar and Gravel";
                case "Rubber":
                    return "Membrane";
                case "Other":
                    return "Elastomeric/Spray On";
                case "Rolled Roofing":
                    return "Rolled";
                default:
                    return "Composite Shingle Architectural";
            }
        }

        #endregion
    }
}
