/*
 * Fills in the policy interview step of a web quote form through the Chrome automation wrapper,
 * then leaves the step and waits for the page to change. Field filling runs only on the first
 * call, tracked by InterviewPolicyPageVisited, and only when the browser is an AutomateChrome.
 * Each question is answered only if an element with its name is present, using values held in
 * class fields such as dates, coverages, loss lists and deductibles. A failure from a field helper
 * makes the method return a non-empty status at once. Otherwise it clicks Next itself (hands-free)
 * or leaves that to the operator, and polls until the page text changes or a global flag stops it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;

namespace CyviRix
{
    public sealed partial class Site_NationalGeneral_Home : Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns an empty string when it reaches the end. It returns a non-empty status as soon
        /// as any helper reports that the page is gone or a value could not be set.
        /// </summary>
        string InterviewPolicyPage()
        {
            // The final argument is false on every status update here except the operator prompt
            // near the end, which passes true.
            infoBox.Update(browser.SafehWnd(), "Interview Policy Page", LogFileName, false);

            // On a later call for the same page the whole filling block is skipped, and control
            // goes straight to the Next and wait logic below.
            if (!InterviewPolicyPageVisited)
            {
                // The flag is set before any field is touched, so an exception part way through
                // still counts the page as visited and nothing is filled twice.
                InterviewPolicyPageVisited = true;

                // If the browser is not an AutomateChrome, no fields are filled at all, but the
                // Next click and the wait loop still run.
                Automation.AutomateChrome c = browser as Automation.AutomateChrome;
                if (c != null)
                {
                    // This try covers every field below. Any exception skips all remaining
                    // questions and falls through to the Next handling without a status, so the
                    // run carries on with a partly filled page.
                    try
                    {
                        // inputName is reused for each question in turn. Each block first checks
                        // that the named element exists, so questions the site does not show are
                        // skipped.
                        string inputName = @"PolicyData.EffectiveDate";
                        if (browser.ElementByNameExists(inputName, new string[] { @"NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting When do you need your insurance to begin?", LogFileName, false);
                            // Date fields are set through their datepicker parent element. The
                            // "NoPage" result from the helper is the only case treated as a
                            // failure here.
                            if (InputByParentNameSetValue(@"datepicker", inputName, policyEffectiveDate, new string[] { @"Highlight", @"NoRegEx", @"WaitForLoading" }) == "NoPage")
                                return "Close Unexpectedly";
                        }

                        inputName = @"PolicyData.CurrentPersonalHomeownerCarrier";
                        if (browser.ElementByNameExists(inputName, new string[] { @"NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Insurance company currently providing coverage", LogFileName, false);
                            // Failures in the carrier dropdown are swallowed by this try, so the
                            // questions after it are still attempted.
                            try
                            {
                                // The custom-dropdown is located by its name attribute and clicked
                                // to open its option list.
                                IWebElement we = c.FindElementByXPath($@"//custom-dropdown[@name=""{inputName}""]");
                                if (we != null)
                                {
                                    c.HighlightElement(we);
                                    c.ClickElement(we);

                                    try
                                    {
                                        // This looks for an option whose text matches
                                        // currentCarrier exactly. If the lookup or click throws,
                                        // the catch below falls back to a generic carrier.
                                        IWebElement wei = c.FindElementByXPath($@"//custom-dropdown[@name=""{inputName}""]//div[text() = ""{currentCarrier}""]");
                                        c.HighlightElement(wei);
                                        c.ClickElement(wei);

                                        WaitForLoadingMask(true);
                                    }
                                    catch
                                    {
                                        // The open dropdown is clicked again to close it before
                                        // the helper reopens it and picks the fallback.
                                        c.ClickElement(we);

                                        // The shared currentCarrier field is overwritten here, so
                                        // the fallback value stays for any later use in the run.
                                        currentCarrier = "Other Standard";

                                        CF.WaitUsingTicks(2);

                                        // This helper signals failure with any non-empty string
                                        // rather than "NoPage", unlike the date and input helpers.
                                        if (!string.IsNullOrEmpty(InputSetValueByCustomDropdownName(inputName, currentCarrier, new string[] { "Highlight", "NoRegEx", "WaitForLoading" })))
                                            return "Closed Unexpectedly";
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }

                        //---------------------------------------------------------------------------------------------

                        inputName = @"PolicyData.PriorCarrierExperationDate";
                        // The prior policy expiry date uses the same datepicker pattern as the
                        // effective date above.
                        if (browser.ElementByNameExists(inputName, new string[] { @"NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting When does the current policy expire?", LogFileName, false);
                            if (InputByParentNameSetValue(@"datepicker", inputName, currPolicyExpDate, new string[] { @"Highlight", @"NoRegEx", @"WaitForLoading" }) == "NoPage")
                                return "Close Unexpectedly";
                        }

                        //---------------------------------------------------------------------------------------------

                        inputName = @"PolicyData.PariorLiabilityCoverageHome";
                        if (browser.ElementByNameExists(inputName, new string[] { @"NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Prior liability limit", LogFileName, false);
                            // The prior liability limit is picked from a custom-dropdown by the
                            // text in priorLiability.
                            if (!string.IsNullOrEmpty(InputSetValueByCustomDropdownName(inputName, priorLiability, new string[] { @"Highlight", @"NoRegEx", @"WaitForLoading" })))
                                return "Closed Unexpectedly";
                        }

                        //---------------------------------------------------------------------------------------------

                        inputName = @"PolicyData.PropertyInsuranceCancelled";
                        if (browser.ElementByNameExists(inputName, new string[] { @"NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Insurance company currently providing coverage", LogFileName, false);
                            // The yes/no answer comes from policyCancelled. No WaitForLoading
                            // option is passed for this button click.
                            if (!string.IsNullOrEmpty(YesNoButtonByNameClickSpan(inputName, policyCancelled, new string[] { @"Highlight", @"NoRegEx" })))
                                return "Closed Unexpectedly";
                        }

                        //---------------------------------------------------------------------------------------------

                        inputName = @"PolicyData.NumberOfMortgagees";
                        if (browser.ElementByNameExists(inputName, new string[] { @"NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Number of mortgagees?", LogFileName, false);
                            // The mortgagee count is set through a numeric stepper helper with no
                            // extra options.
                            if (!string.IsNullOrEmpty(NumericStepperByNameSetValue(inputName, mortgagees)))
                                return "Closed Unexpectedly";
                        }

                        //---------------------------------------------------------------------------------------------

                        inputName = @"PolicyData.PLHaveAnyLosses";
                        // The losses block runs only if claimDate has entries. A null claimDate
                        // makes Any throw, and the outer catch then skips every remaining field.
                        if (browser.ElementByNameExists(inputName, new string[] { @"NoRegEx" }) && claimDate.Any())
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Do you have any losses?", LogFileName, false);
                            // The yes/no value comes from losses, which is set apart from
                            // claimDate, so the two must agree for the loss rows to appear.
                            if (!string.IsNullOrEmpty(YesNoButtonByNameClickSpan(inputName, losses, new string[] { @"Highlight", @"NoRegEx" })))
                                return "Closed Unexpectedly";

                            // This waits up to 3 seconds for the first loss row heading to be
                            // visible. On timeout WebDriverWait throws, the outer catch skips the
                            // rest of the page, and the returned element is not used further.
                            WebDriverWait wait = new WebDriverWait(c._driver, TimeSpan.FromSeconds(3));
                            IWebElement element = wait.Until(ExpectedConditions.ElementIsVisible(By.XPath("//*[text() = \"Loss #1\"]")));

                            // claimDate, claimAmount and claimType are parallel lists indexed by
                            // i. The amount and type lists need at least as many entries as
                            // claimDate, or the index throws into the outer catch.
                            for (int i = 0; i < claimDate.Count; i++)
                            {
                                // Names in the loss rows are matched with UseRegEx. Every pass
                                // sets index 0, so each iteration fills the first element that
                                // matches the name.
                                inputName = @"DateOfLoss";
                                if (browser.ElementByNameExists(inputName, new string[] { @"UseRegEx" }))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting When did it happen?", LogFileName, false);
                                    // The date of loss goes into a date-input parent rather than
                                    // the datepicker used for the policy dates.
                                    if (InputByParentNameAndIndexSetValue(@"date-input", inputName, claimDate[i], 0, new string[] { @"Highlight", @"UseRegEx", @"WaitForLoading" }) == "NoPage")
                                        return "Close Unexpectedly";
                                }

                                inputName = @"PersonalLineLossAmount";
                                if (browser.ElementByNameExists(inputName, new string[] { @"UseRegEx" }))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting How much did your insurance pay for this claim?", LogFileName, false);
                                    // The claim amount is typed into an unmasked-input parent,
                                    // paired with the date of the same index.
                                    if (InputByParentNameAndIndexSetValue(@"unmasked-input", inputName, claimAmount[i], 0, new string[] { @"Highlight", @"UseRegEx", @"WaitForLoading" }) == "NoPage")
                                        return "Close Unexpectedly";
                                }

                                inputName = @"PLLossDescription";
                                if (browser.ElementByNameExists(inputName, new string[] { @"UseRegEx" }))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Loss description", LogFileName, false);
                                    // The loss description is picked from a dropdown by
                                    // claimType[i], using the same first-match index of 0.
                                    if (InputSetValueByCustomDropdownNameAndIndex(inputName, claimType[i], 0, new string[] { @"Highlight", @"UseRegEx", @"WaitForLoading" }) == "NoPage")
                                        return "Close Unexpectedly";
                                }

                                // A new loss row is added only between entries. With 3 claims,
                                // "Add another loss" is clicked after i = 0 and i = 1, but not
                                // after i = 2.
                                if (i < claimDate.Count - 1)
                                {
                                    if (browser.SpanByTextExists("Add another loss"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Clicking Add Another Loss", LogFileName, false);
                                        if (browser.SpanByTextClick("Add another loss", new string[] { @"NoRegEx" }) == "NoPage")
                                            return "Closed unexpectedly";

                                        // Waiting for the loading mask lets the new row render
                                        // before the next pass looks up its fields.
                                        WaitForLoadingMask(true);

                                    }

                                }
                            }
                        }

                        //---------------------------------------------------------------------------------------------

                        inputName = @"PolicyData.PersonalLineReplacementCost";
                        if (browser.ElementByNameExists(inputName, new string[] { @"NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting How much would it cost to completely replace or rebuild your home?", LogFileName, false);
                            // Amount fields add DispatchChange to their options. The other amount
                            // fields below use the same options.
                            if (InputByParentNameSetValue(@"unmasked-input", inputName, coverageA, new string[] { @"Highlight", @"NoRegEx", @"DispatchChange", @"WaitForLoading" }) == "NoPage")
                                return "Close Unexpectedly";
                        }

                        //---------------------------------------------------------------------------------------------

                        inputName = @"PolicyData.ActualCashValue";
                        if (browser.ElementByNameExists(inputName, new string[] { @"NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting What is the market value of the home minus the land value (ACV)?", LogFileName, false);
                            // The market value is set from marketValue with the same options as
                            // the replacement cost.
                            if (InputByParentNameSetValue(@"unmasked-input", inputName, marketValue, new string[] { @"Highlight", @"NoRegEx", @"DispatchChange", @"WaitForLoading" }) == "NoPage")
                                return "Close Unexpectedly";
                        }

                        //---------------------------------------------------------------------------------------------

                        inputName = @"PolicyData.PLOtherStructures";
                        if (browser.ElementByNameExists(inputName, new string[] { @"NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Other structures", LogFileName, false);
                            if (InputByParentNameSetValue(@"unmasked-input", inputName, coverageB, new string[] { @"Highlight", @"NoRegEx", @"DispatchChange", @"WaitForLoading" }) == "NoPage")
                                return "Close Unexpectedly";

                            // The value is read back, passed through CF.GetNumbersOnly, and
                            // compared with coverageB as strings. If they differ it is set once
                            // more, with no further check afterwards.
                            string curr = CF.GetNumbersOnly(InputByParentNameGetValue(@"unmasked-input", inputName));
                            if (curr != coverageB)
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Other structures", LogFileName, false);
                                if (InputByParentNameSetValue(@"unmasked-input", inputName, coverageB, new string[] { @"Highlight", @"NoRegEx", @"DispatchChange", @"WaitForLoading" }) == "NoPage")
                                    return "Close Unexpectedly";
                            }
                        }

                        //---------------------------------------------------------------------------------------------

                        inputName = @"PolicyData.PLPersonalProperty";
                        if (browser.ElementByNameExists(inputName, new string[] { @"NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Personal property", LogFileName, false);
                            if (InputByParentNameSetValue(@"unmasked-input", inputName, coverageC, new string[] { @"Highlight", @"NoRegEx", @"DispatchChange", @"WaitForLoading" }) == "NoPage")
                                return "Close Unexpectedly";

                            // This uses the same read-back and single retry as Other structures,
                            // this time against coverageC.
                            string curr = CF.GetNumbersOnly(InputByParentNameGetValue(@"unmasked-input", inputName));
                            if (curr != coverageC)
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Personal property", LogFileName, false);
                                if (InputByParentNameSetValue(@"unmasked-input", inputName, coverageC, new string[] { @"Highlight", @"NoRegEx", @"DispatchChange", @"WaitForLoading" }) == "NoPage")
                                    return "Close Unexpectedly";
                            }
                        }

                        //---------------------------------------------------------------------------------------------

                        inputName = @"PolicyData.PLPersonalLiability";
                        if (browser.ElementByNameExists(inputName, new string[] { @"NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Personal liability", LogFileName, false);
                            // Personal liability is a custom-dropdown picked by the text in
                            // coverageE.
                            if (!string.IsNullOrEmpty(InputSetValueByCustomDropdownName(inputName, coverageE, new string[] { @"Highlight", @"NoRegEx", @"DispatchChange", @"WaitForLoading" })))
                                return "Closed Unexpectedly";
                        }

                        //---------------------------------------------------------------------------------------------

                        inputName = @"PolicyData.DwellingMedicalPayments";
                        if (browser.ElementByNameExists(inputName, new string[] { @"NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Medical payments", LogFileName, false);
                            // Medical payments follow the same dropdown pattern, using coverageF.
                            if (!string.IsNullOrEmpty(InputSetValueByCustomDropdownName(inputName, coverageF, new string[] { @"Highlight", @"NoRegEx", @"DispatchChange", @"WaitForLoading" })))
                                return "Closed Unexpectedly";
                        }


                        //---------------------------------------------------------------------------------------------

                        GetInterviewPageAOPWindstormCombo();

                        // aopDeductible and windStormDeductible are read only after the
                        // GetInterviewPageAOPWindstormCombo call just above, so that call must
                        // stay first.
                        inputName = @"PolicyData.PLAllPerilsDeductible";
                        // The current dropdown value is read only when the element exists, because
                        // && short-circuits. The field is reselected only if it differs, which
                        // avoids a needless change and loading wait.
                        if (browser.ElementByNameExists(inputName, new string[] { @"NoRegEx" }) && InputByParentNameGetValue(@"custom-dropdown", inputName, new string[] { "NoRegEx" }) != aopDeductible)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting General deductible", LogFileName, false);
                            if (!string.IsNullOrEmpty(InputSetValueByCustomDropdownName(inputName, aopDeductible, new string[] { @"Highlight", @"NoRegEx", @"DispatchChange", @"WaitForLoading" })))
                                return "Closed Unexpectedly";
                        }

                        //---------------------------------------------------------------------------------------------

                        inputName = @"PolicyData.WindstormDeductible";
                        // This uses the same compare-before-set check as the general deductible,
                        // against windStormDeductible.
                        if (browser.ElementByNameExists(inputName, new string[] { @"NoRegEx" }) && InputByParentNameGetValue(@"custom-dropdown", inputName, new string[] { "NoRegEx" }) != windStormDeductible)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Windstorm deductible", LogFileName, false);
                            if (!string.IsNullOrEmpty(InputSetValueByCustomDropdownName(inputName, windStormDeductible, new string[] { @"Highlight", @"NoRegEx", @"DispatchChange", @"WaitForLoading" })))
                                return "Closed Unexpectedly";
                        }

                        //---------------------------------------------------------------------------------------------

                        inputName = @"PolicyData.HomeAutoInsurance";
                        if (browser.ElementByNameExists(inputName, new string[] { @"NoRegEx" }))
                        {
                            // In hands-free mode the stored autoPolicy answer is used as is, and
                            // the auto carrier question below is never filled.
                            if (handsFree)
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Do you currently have a personal auto policy?", LogFileName, false);
                                if (!string.IsNullOrEmpty(YesNoButtonByNameClickSpan(inputName, autoPolicy, new string[] { @"WaitForLoading" })))
                                    return "Closed Unexpectedly";
                            }
                            else
                            {
                                try
                                {
                                    // A modal combo box asks the operator Yes or No. ShowDialog
                                    // blocks until it is closed.
                                    FormFixComboBox form = new FormFixComboBox();
                                    form.lblEntry.Text = "";
                                    form.txtMessage.Text = $@"Do you currently have a personal auto policy?";
                                    form.cboComboBox.DataSource = new List<string>() { "Yes", "No" };
                                    form.TopMost = true;
                                    form.ShowDialog();
                                    // The answer is uppercased so the comparison with "YES" below
                                    // matches either case the operator chose.
                                    autoPolicy = form.cboComboBox.Text.ToUpper();
                                    form = null;

                                    infoBox.Update(browser.SafehWnd(), $@"Setting Do you currently have a personal auto policy?", LogFileName, false);
                                    if (!string.IsNullOrEmpty(YesNoButtonByNameClickSpan(inputName, autoPolicy, new string[] { @"WaitForLoading" })))
                                        return "Closed Unexpectedly";
                                }
                                catch
                                {

                                }

                                // The auto carrier dropdown is handled only in manual mode, and
                                // only when the answer is YES. If the dialog threw, autoPolicy
                                // keeps its earlier value here.
                                if (autoPolicy == "YES")
                                {
                                    try
                                    {

                                        inputName = @"PolicyData.CurrentPersonalAutoCarrier";
                                        // The carrier dropdown is opened first so its list items
                                        // are present and can be read.
                                        IWebElement we = c.FindElementByXPath($@"//custom-dropdown[@name = ""{inputName}""]");
                                        c.HighlightElement(we);
                                        c.ClickElement(we);

                                        // Every li under the dropdown is collected, and items with
                                        // empty text are skipped.
                                        ReadOnlyCollection<IWebElement> rc = c.FindElementsByXPath($@"//custom-dropdown[@name = ""{inputName}""]//li");
                                        List<string> carriers = new List<string>();

                                        // If reading an item throws, the list keeps only the
                                        // carriers read before that point.
                                        try
                                        {
                                            for (int j = 0; j < rc.Count; j++)
                                            {
                                                string s = rc[j].Text;
                                                if (!string.IsNullOrEmpty(s))
                                                    carriers.Add(rc[j].Text);
                                            }
                                        }
                                        catch
                                        {

                                        }


                                        if (carriers.Any())
                                        {

                                            // List.Remove drops only the first matching entry and
                                            // does nothing if the option is absent. The YES answer
                                            // makes that choice unsuitable.
                                            carriers.Remove("No Prior Insurance");

                                            FormFixComboBox form = new FormFixComboBox();
                                            form.lblEntry.Text = "Select Current Insurance Carrier for Auto Policy...";
                                            form.txtMessage.Text = $@"Current Auto Policy Carrier:";
                                            form.cboComboBox.DataSource = carriers;
                                            // "Other Standard" is preselected so that closing the
                                            // dialog unchanged picks it when it is in the list.
                                            form.cboComboBox.SelectedItem = "Other Standard";
                                            form.TopMost = true;
                                            form.ShowDialog();
                                            autoCarrier = form.cboComboBox.Text;
                                            form = null;
                                        }

                                        // If the list was empty, no dialog was shown, and an empty
                                        // autoCarrier falls back to "Other Standard".
                                        if (string.IsNullOrEmpty(autoCarrier))
                                            autoCarrier = "Other Standard";

                                        // The dropdown opened above is closed before the helper
                                        // sets the chosen carrier.
                                        c.ClickElement(we);

                                        infoBox.Update(browser.SafehWnd(), "Setting Current auto insurance company", LogFileName, false);
                                        if (!string.IsNullOrEmpty(InputSetValueByCustomDropdownName(inputName, autoCarrier, new string[] { @"WaitForLoading" })))
                                            return "Closed Unexpectedly";


                                    }
                                    catch
                                    {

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

            // Next is clicked on every call that reaches here, including revisits where no field
            // was filled.
            if (handsFree)
            {
                if (browser.SpanByTextExists("Next", new string[] { @"NoRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Next Button", LogFileName, false);
                    if (browser.SpanByTextClick("Next", new string[] { @"NoRegEx", @"Highlight" }) == "NoPage")
                        return "Close Unexpectedly";
                }
            }
            else
            {
                // In manual mode nothing is clicked. The operator checks the entries and presses
                // Next, and the loop below waits for that.
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }

            // This polls until the text "Policy" is no longer found, or a global cancel or
            // next-site flag is set. It has no timeout of its own.
            while (browser.ElementByTextExists("Policy", new string[] { @"NoRegEx" }) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                // CheckForError runs on every tick while the page is still shown.
                CheckForError();

                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

            // The empty string is also returned when the loop ended because of CancelQuoting or
            // NextSite, so only the global flags tell those exits apart.
            return "";
        }

    }

}
