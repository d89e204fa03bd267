/*
 * Reads the error alerts shown on the quoting page through Selenium, tries to correct the coverage
 * and deductible fields each alert points to, and reports whatever stays unfixed. CheckForError
 * gets the alert items from GetLiFromDivClass and picks a fix by matching the item's text. Each
 * fix writes fields, calls ClickSave and reads the list again. Items still unresolved pass through
 * ParseErrors into errorMsg and pqMessages, and ParseErrors also sets the shared closed flag. The
 * rest of the file saves, logs out, writes zero-premium quotes and shows modal prompts that return
 * the user's entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CyviRix.Automation;
using System.Net.NetworkInformation;
using System.Text.Json.Nodes;
using System.Text.Json;

namespace CyviRix
{
    public sealed partial class Site_TowerHill_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns true with errorMsg filled when site errors remain after the fixes, and false
        /// when there were none or all were handled. maxWait is the number of seconds each alert
        /// lookup waits. For a browser that is not AutomateChrome, GetLiFromDivClass returns an
        /// empty list and the modal check is skipped, so the method returns false.
        /// </summary>
        private bool CheckForError(out string errorMsg, int maxWait = 3)
        {
            errorMsg = "";
            // Each entry is one li item inside the visible alert div. An empty list sends control
            // to the prequalify modal check at the end.
            List<OpenQA.Selenium.IWebElement> errors = GetLiFromDivClass("alert alert-block alert-error", maxWait);
            if (errors.Count > 0)
            {
                // Need to handle the errors
                string policyTermBit = "";
                // Collects the parsed text of unresolved errors, each added once, and becomes
                // errorMsg or part of pqMessages.
                string overrideQuote = "";

                // Counts passes that ended unresolved; more than one switches the report to the
                // full list.
                int knownErrorCount = 0;
                // Counts loop passes, including those after a restart, so the retry loop cannot
                // run forever.
                int attempts = 0;
                for (int el = 0; el < errors.Count; el++)
                {
                    // A fix may replace errors and restart the index, so the same item can be
                    // visited again on a later pass.
                    infoBox.Update(browser.SafehWnd(), "Attempting to solve errors", LogFileName);
                    var errorElement = errors[el];
                    bool Resolved = false;

                    // The guards are tested in order and the first match wins, so text holding two
                    // known phrases is handled by the earlier case. A null element matches no case
                    // and stays unresolved.
                    switch (true)
                    {
                        // "Coverage A above maximum" enters this case but matches neither inner
                        // branch, so such an item is counted as unresolved.
                        case bool c when errorElement?.Text.Contains("Coverage A Limit above maximum") == true || errorElement?.Text.Contains("Coverage A is greater than") == true || errorElement?.Text.Contains("Coverage A above maximum") == true:
                            {
                                if (errorElement.Text.Contains("Coverage A is greater than"))
                                {
                                    // Get their max
                                    string maxA = "0";
                                    try
                                    {
                                        // Example: Coverage A is greater than max allowed amount of 187 for this property.
                                        string maxMessage = errorElement.Text.Split(new string[] { "\r\n" }, StringSplitOptions.None).Where(x => x.Contains("Coverage A is greater than")).FirstOrDefault();
                                        // The site's line, for example "Coverage A is greater than
                                        // max allowed amount of 187 for this property.", is picked
                                        // from the multi-line alert text and reduced to its
                                        // digits. If the lookup throws, maxA keeps "0" and nothing
                                        // is changed.
                                        maxA = maxMessage.GetNumbersOnly();
                                    }
                                    catch (Exception exn)
                                    {
                                        Logging.writeLog("Error trying to update Coverage A Limit. " + exn.Message, LogFileName);
                                    }

                                    // If we're getting that message it means that they don't allow greater than the max of what is needed for this house so we need to set it to that.
                                    if (maxA != "0")
                                    {
                                        // The coverageA field is overwritten with the site
                                        // maximum, so later steps and the pqMessages note use that
                                        // value.
                                        coverageA = maxA;
                                        pqMessages += "Coverage A set to maximum of " + string.Format(coverageA, "{0:C0}") + ", as per site requirement.\r\n";
                                        // The value is typed only when the digits on the page
                                        // differ, which avoids firing a needless change event.
                                        if (browser.TextBoxByNameGetValue("policyTerm|coverages|coverageA", "NoRegEx").GetNumbersOnly() != coverageA)
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Updating Coverage A", LogFileName);
                                            browser.TextBoxByNameSetValue("policyTerm|coverages|coverageA", coverageA, "Highlight", "NoRegEx", "FireChange");
                                        }
                                        // Make sure it actually was changed
                                        if (browser.TextBoxByNameGetValue("policyTerm|coverages|coverageA").GetNumbersOnly() == coverageA)
                                        {
                                            // Resolved stays false unless the check after saving
                                            // shows the message has cleared.
                                            Resolved = false;
                                            CF.WaitUsingTicks(2);
                                            // Update Coverage B
                                            policyTermBit = "policyTerm|coverages|coverageB";
                                            // Coverage B is entered either as an amount in a text
                                            // box or as a percentage in a select list. The text
                                            // box wins when it is enabled, and the select is used
                                            // otherwise. MHO only forces entry into this block,
                                            // and each inner branch still tests the enabled state.
                                            if (MHO || !browser.TextBoxByNameIsDisabled(policyTermBit) || !browser.SelectListByNameIsDisabled("policyTerm|coverages|coverageBPercentage"))
                                            {
                                                if (!browser.TextBoxByNameIsDisabled(policyTermBit))
                                                {
                                                    if (browser.TextBoxByIdGetValue(policyTermBit).GetNumbersOnlyOrReturnEmpty() != coverageB.GetNumbersOnly())
                                                    {
                                                        infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName);
                                                        // The box is cleared first, then after a half-tick
                                                        // pause the amount is written. Both writes fire a
                                                        // change event.
                                                        browser.TextBoxByNameSetValue(policyTermBit, "", "Highlight", "NoRegEx", "FireChange");
                                                        CF.WaitUsingTicks(0.5);
                                                        browser.TextBoxByNameSetValue(policyTermBit, coverageB, "Highlight", "NoRegEx", "FireChange");
                                                    }
                                                }
                                                else
                                                {
                                                    if (!browser.SelectListByNameIsDisabled("policyTerm|coverages|coverageBPercentage"))
                                                    {
                                                        policyTermBit = "policyTerm|coverages|coverageBPercentage";
                                                        if (browser.SelectListByNameGetSelection(policyTermBit).GetNumbersOnly() != coverageBPct.GetNumbersOnly())
                                                        {
                                                            infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName);
                                                            // policyTermBit now names the select list, and the
                                                            // percentage is chosen by matching its text.
                                                            browser.SelectListByNameSetBySelection(policyTermBit, coverageBPct, "NoRegEx", "Highlight");
                                                        }
                                                    }
                                                }
                                            }
                                            // Re-add check if there are errors still
                                            ClickSave();

                                            // The list is read again after saving. Resolved is set
                                            // only when no item still holds this message, even if
                                            // other errors remain.
                                            errors = GetLiFromDivClass("alert alert-block alert-error", maxWait);
                                            if (!errors.Any(x => x.Text.Contains("Coverage A is greater than")))
                                                Resolved = true;
                                        }
                                    }
                                }
                                else if (errorElement.Text.Contains("Coverage A Limit above maximum"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Updating Coverage A", LogFileName);
                                    // Writes the requested amount from ho.CoverageA, not the
                                    // coverageA field, then saves and checks that the message is
                                    // gone.
                                    browser.TextBoxByNameSetValue("policyTerm|coverages|coverageA", ho.CoverageA, "Highlight", "NoRegEx", "FireChange"); // Could be 10,000,001 || 20,000,001

                                    ClickSave();

                                    errors = GetLiFromDivClass("alert alert-block alert-error", maxWait);
                                    if (!errors.Any(x => x.Text.Contains("Coverage A Limit above maximum")))
                                        Resolved = true;
                                }
                            }
                            break;

                        // "threshold" is a prefix of "thresholds", so the first test alone would
                        // match both spellings. The case is skipped when the same item also
                        // reports "Coverage A below minimum", leaving that text to be treated as
                        // unresolved.
                        case bool c when (errorElement?.Text.Contains("Exceeds reinsurance thresholds") == true || errorElement?.Text.Contains("Exceeds reinsurance threshold") == true) && errorElement?.Text.Contains("Coverage A below minimum") == false:
                            // Both values are read as raw page text, and the comparison below uses
                            // them unchanged.
                            string replCost = browser.TextBoxByNameGetValue("policyTerm|coverages|replacementCostEstimate");
                            string dwellVal = browser.TextBoxByNameGetValue("policyTerm|coverages|coverageA");

                            infoBox.Update(browser.SafehWnd(), "Attempting to fix the insurance threshold error message...", LogFileName);

                            // Only bump up Dwell if it's different to Repl Cost
                            if (dwellVal != replCost)
                            {
                                // Only the AutomateChrome path acts. For any other browser, and
                                // whenever Coverage A already equals the replacement cost,
                                // Resolved stays false.
                                switch (browser)
                                {
                                    case AutomateChrome aChrome:
                                        infoBox.Update(browser.SafehWnd(), "Clicked Calculate 360Value button to see if that removes the threshold error.. ", LogFileName);
                                        // The site may render the command as a button or as a
                                        // span, so the span is tried when no button matches.
                                        if (browser.ButtonByTextExists("Calculate 360Value", "NoRegEx"))
                                            browser.ButtonByTextClick("Calculate 360Value");
                                        else if (browser.SpanByTextExists("Calculate 360Value", "NoRegEx"))
                                            browser.SpanByTextClick("Calculate 360Value", "NoRegEx");

                                        // After three ticks the digits of Coverage A are compared
                                        // with the replacement cost. Coverage B is updated and
                                        // saved only when they match.
                                        CF.WaitUsingTicks(3);
                                        // Verify that it is now the same value
                                        if (browser.TextBoxByNameGetValue("policyTerm|coverages|coverageA").GetNumbersOnlyOrReturnEmpty() == replCost.GetNumbersOnlyOrReturnEmpty())
                                        {
                                            // Update Coverage B
                                            policyTermBit = "policyTerm|coverages|coverageB";
                                            // This is the same Coverage B update as in the
                                            // Coverage A case, text box first and percentage
                                            // select second.
                                            if (MHO || !browser.TextBoxByNameIsDisabled(policyTermBit) || !browser.SelectListByNameIsDisabled("policyTerm|coverages|coverageBPercentage"))
                                            {
                                                if (!browser.TextBoxByNameIsDisabled(policyTermBit))
                                                {
                                                    if (browser.TextBoxByIdGetValue(policyTermBit).GetNumbersOnlyOrReturnEmpty() != coverageB.GetNumbersOnly())
                                                    {
                                                        infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName);
                                                        browser.TextBoxByNameSetValue(policyTermBit, "", "Highlight", "NoRegEx", "FireChange");
                                                        CF.WaitUsingTicks(0.5);
                                                        browser.TextBoxByNameSetValue(policyTermBit, coverageB, "Highlight", "NoRegEx", "FireChange");
                                                    }
                                                }
                                                else
                                                {
                                                    if (!browser.SelectListByNameIsDisabled("policyTerm|coverages|coverageBPercentage"))
                                                    {
                                                        policyTermBit = "policyTerm|coverages|coverageBPercentage";
                                                        if (browser.SelectListByNameGetSelection(policyTermBit).GetNumbersOnly() != coverageBPct.GetNumbersOnly())
                                                        {
                                                            infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName);
                                                            browser.SelectListByNameSetBySelection(policyTermBit, coverageBPct, "NoRegEx", "Highlight");
                                                        }
                                                    }
                                                }
                                            }

                                            ClickSave();
                                        }
                                        // The list is reread even when nothing was saved, so
                                        // Resolved reflects the page as it is now.
                                        errors = GetLiFromDivClass("alert alert-block alert-error", maxWait);
                                        // Resolved is set when the list is empty or no threshold
                                        // item remains. If any item says "Coverage A below
                                        // minimum", a threshold item no longer counts. For
                                        // example, the list ["Exceeds reinsurance threshold",
                                        // "Coverage A below minimum"] resolves this case.
                                        if (!errors.Any() || errors.Any() && !errors.Any(x => x.Text.Contains("Exceeds reinsurance thresholds") && !errors.Any(a => a.Text.Contains("Coverage A below minimum"))) && !errors.Any(x => x.Text.Contains("Exceeds reinsurance threshold") && !errors.Any(a => a.Text.Contains("Coverage A below minimum"))))
                                        {
                                            Resolved = true;
                                            // The note records the dwelling and replacement-cost
                                            // texts read before the recalculation click.
                                            pqMessages += "\r\n\r\nInsurance Threshold Message was detected Coverage A was adjusted from " + dwellVal + " to " + replCost + "\r\n\r\n";
                                        }
                                        break;
                                }
                            }

                            break;

                        // Handles a deductible value the site rejects by choosing a new All Other
                        // Perils and hurricane pair from the current coverage.
                        case bool c when errorElement?.Text.Contains("not in list") == true || errorElement?.Text.Contains("Deductible option is not available") == true:
                            {
                                string covA = browser.TextBoxByNameGetValue("policyTerm|coverages|coverageA", "NoRegEx").GetNumbersOnly();
                                string covB = browser.TextBoxByNameGetValue("policyTerm|coverages|coverageB", "NoRegEx").GetNumbersOnly();
                                // For HO6 the larger of A and B drives the choice. For example,
                                // A=50000 and B=120000 uses 120000, and ties use A.
                                if (this.HO6)
                                {
                                    if (covA.ConvertStringToInteger() < covB.ConvertStringToInteger())
                                        GetBestAOPWindCombo(covB, true);
                                    else
                                        GetBestAOPWindCombo(covA, true);
                                }
                                else
                                    GetBestAOPWindCombo(covA, true);

                                // Continues only when both allOtherPerils and hurricaneDeductible
                                // are nonzero after GetBestAOPWindCombo. Otherwise the item stays
                                // unresolved.
                                if (allOtherPerils.ConvertStringToInteger() != 0 && hurricaneDeductible.GetNumbersOnly().ConvertStringToInteger() != 0)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting AOP Deductible", LogFileName);
                                    // Each select change may show a "Loading ..." mask, and
                                    // LoadingWait is called before the next field is read.
                                    browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|coverages|allOtherPerilsDeductible", allOtherPerils, "Highlight", "NoRegEx", "FireJQChg");
                                    CF.WaitUsingTicks(1);
                                    if (browser.SpanByTextExists("Loading ..."))
                                        LoadingWait();
                                    // Continues to hurricane and saves only when the page kept the
                                    // chosen AOP value, compared by digits.
                                    if (browser.SelectListByNameGetSelection("policyTerm|coverages|allOtherPerilsDeductible").GetNumbersOnly() == allOtherPerils.GetNumbersOnly())
                                    {
                                        // When the request has the hurricane deductible
                                        // "Excluded", the select is left alone but the form is
                                        // still saved.
                                        if (ho.HurricaneDeductible != "Excluded")
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
                                            browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|coverages|hurricaneDeductible", hurricaneDeductible, "Highlight", "NoRegEx", "FireJQChg");
                                            CF.WaitUsingTicks(1);
                                            if (browser.SpanByTextExists("Loading ..."))
                                                LoadingWait();
                                        }
                                        ClickSave();

                                        errors = GetLiFromDivClass("alert alert-block alert-error", maxWait);
                                        // Both deductible messages must be gone for the case to
                                        // count as resolved.
                                        if (!errors.Any(x => x.Text.Contains("not in list")) && !errors.Any(x => x.Text.Contains("Deductible option is not available")))
                                            Resolved = true;
                                    }
                                }
                            }

                            break;

                        case bool c when errorElement?.Text.Contains("Coverage C cannot be greater than Coverage A") == true:
                            infoBox.Update(browser.SafehWnd(), "Updating Coverage C", LogFileName);
                            // It will hurt their wind values.. but this isn't an allowed increment
                            string CovAval = browser.TextBoxByNameGetValue("policyTerm|coverages|coverageA", "NoRegEx");
                            // The raw Coverage A text is copied into Coverage C only when
                            // CheckGoodValue accepts it. Otherwise nothing is saved and the item
                            // stays unresolved.
                            if (CheckGoodValue(CovAval))
                            {
                                browser.TextBoxByNameSetValue("policyTerm|coverages|coverageC", CovAval, "Highlight", "NoRegEx", "FireChange");

                                ClickSave();

                                errors = GetLiFromDivClass("alert alert-block alert-error", maxWait);
                                if (!errors.Any(x => x.Text.Contains("Coverage C cannot be greater than Coverage A")))
                                    Resolved = true;
                            }

                            break;

                        case bool c when errorElement?.Text.Contains("Coverage C below minimum") == true || errorElement?.Text.Contains("Coverage C is blank") == true:
                            infoBox.Update(browser.SafehWnd(), "Updating Coverage C", LogFileName);
                            string CovCval = browser.TextBoxByNameGetValue("policyTerm|coverages|coverageC", "NoRegEx").GetNumbersOnly();
                            // The requested Coverage C is used only when the page value is
                            // unusable or below 10000 and the request is at least 10000. Site 5000
                            // with request 25000 writes 25000. Site 5000 with request 8000, or
                            // site 15000 with any request, writes 10000.
                            if ((!CheckGoodValue(CovCval) || int.Parse(CovCval) < 10000) && int.Parse(coverageC.GetNumbersOnly()) >= 10000) // Only when the site value is below 10000 and the requested value meets the minimum
                            {
                                browser.TextBoxByNameSetValue("policyTerm|coverages|coverageC", coverageC, "Highlight", "NoRegEx", "FireChange");
                            }
                            else
                            {
                                browser.TextBoxByNameSetValue("policyTerm|coverages|coverageC", "10000", "Highlight", "NoRegEx", "FireChange");
                                // This note is appended without a trailing newline, unlike most
                                // other pqMessages entries.
                                pqMessages += "Coverage C below minimum of $10,000. Coverage C was entered as $10,000 in order to quote.";
                            }

                            ClickSave();

                            errors = GetLiFromDivClass("alert alert-block alert-error", maxWait);
                            // Starts resolved and reverts if either Coverage C message is still
                            // listed after saving.
                            Resolved = true;
                            foreach (var ne in errors)
                            {
                                if (ne.Text.Contains("Coverage C below minimum") || ne.Text.Contains("Coverage C is blank"))
                                    Resolved = false;
                            }

                            break;

                        // This generic banner means field-level errors are shown in red on the
                        // form, so their label texts are collected as messages.
                        case bool c when errorElement?.Text.Contains("Please correct the validation errors shown in red.") == true:
                            // This is the UI error trap to check for the red text
                            Logging.writeLog("Error Popup: " + errorElement?.Text, LogFileName);
                            switch (browser)
                            {
                                case AutomateChrome aChrome2:
                                    var driver = (AutomateChrome)browser;
                                    // The wait lasts a fixed three seconds, independent of
                                    // maxWait.
                                    var wait2 = new OpenQA.Selenium.Support.UI.WebDriverWait(driver._driver, TimeSpan.FromSeconds(3));
                                    // The selector matches the class attribute exactly, so a label
                                    // with extra or reordered classes is not found.
                                    var cssPath = "label[class='control-group error']";
                                    List<OpenQA.Selenium.IWebElement> e = new List<OpenQA.Selenium.IWebElement>();

                                    try
                                    {
                                        wait2.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementIsVisible(OpenQA.Selenium.By.CssSelector(cssPath)));
                                        e = driver._driver.FindElements(OpenQA.Selenium.By.CssSelector(cssPath))?.ToList();
                                    }
                                    catch (Exception ex)
                                    {
                                        // A timeout is fine, we don't need to do anything
                                        if (!(ex is OpenQA.Selenium.WebDriverTimeoutException))
                                            Logging.writeLog("Issue while waiting for control group errors: " + ex.Message, LogFileName);
                                    }

                                    // Here Resolved means the field errors were reported in
                                    // pqMessages, not fixed. If no red labels appear, the banner
                                    // stays unresolved.
                                    if (e.Count > 0)
                                    {
                                        Resolved = true;
                                        pqMessages += Environment.NewLine + "Errors:" + Environment.NewLine;
                                        foreach (var err in e)
                                        {
                                            pqMessages += TranslateValidationError(err?.Text) + Environment.NewLine;
                                        }
                                    }

                                    break;
                            }

                            break;
                    }

                    try
                    {
                        // Re-reads the item at the current index because a fix may have replaced
                        // errors. An index past the new list's end is ignored, and the previous
                        // element is kept.
                        errorElement = errors[el];
                    }
                    catch { }

                    if (!Resolved)
                    {
                        knownErrorCount++;
                        // ParseErrors runs on each unresolved item and also sets closed when its
                        // text is non-blank.
                        if (!overrideQuote.Contains(ParseErrors(errorElement?.Text)))
                            overrideQuote += ParseErrors(errorElement?.Text) + Environment.NewLine;
                    }
                    else
                    {
                        // After a fix, the page list is reread. If anything remains, el is set to
                        // -1 so the loop's increment restarts it at index 0.
                        errors = GetLiFromDivClass("alert alert-block alert-error", maxWait);
                        // Recheck errors if we have them, since attempting to fix other errors could have changed the list.
                        if (errors.Any())
                            el = -1;
                    }

                    attempts++;
                    // Stops after four passes, restarts included, whether or not items remain.
                    if (attempts > 3)
                    {
                        break;
                    }    
                }
                if (knownErrorCount > 0) // If we had an error, let's throw out a mssg
                {
                    // With more than one unresolved pass, every error still on the page is added
                    // to overrideQuote. The full list goes into pqMessages, and errorMsg only
                    // points the reader there.
                    if (knownErrorCount > 1)
                    {
                        errors = GetLiFromDivClass("alert alert-block alert-error", maxWait);
                        foreach (var error in errors)
                        {
                            if (!overrideQuote.Contains(ParseErrors(error?.Text)))
                                overrideQuote += ParseErrors(error?.Text) + Environment.NewLine;
                        }
                        
                        pqMessages += overrideQuote.Insert(0, "\r\nSite Errors:\r\n\r\n");
                        errorMsg = " Errors found, please check messages for a list of errors. ";
                    }
                    else
                        errorMsg = overrideQuote;
                    // Returns true whenever any pass ended unresolved, even if a later fix cleared
                    // the page.
                    return true;
                }
                else
                    return false; // We had errors but we fixed them, so don't error. Proceed.
            }

            // Reached only when no alert items were found. The prequalify override modal is then
            // checked, and its body text becomes the error.
            if (browser is AutomateChrome)
            {
                // This is for the new prequalify modal type
                try
                {
                    AutomateChrome driver = (AutomateChrome)browser;
                    // Any lookup failure is swallowed, leaving errorMsg empty so the method
                    // returns false.
                    var bodyElem = driver.FindElementById("div", "prequalify-override-modal", "")
                        .FindElement(OpenQA.Selenium.By.ClassName("modal-body"));
                    errorMsg = bodyElem.Text;
                }
                catch { }

                if (string.IsNullOrWhiteSpace(errorMsg))
                    // It's not there, just return.
                    return false;
                // ParseErrors may add explanation text and sets closed for a non-blank message.
                errorMsg = ParseErrors(errorMsg);
                if (string.IsNullOrWhiteSpace(errorMsg.Trim()))
                    return false;

                return true;
            }
            else
                // No Errors
                return false;
        }

        /// <summary>
        /// Saves the form and waits out any "Loading ..." mask before returning, so callers can
        /// read the alert list straight after. If neither a Save button nor a Save span exists,
        /// nothing is clicked but the mask check still runs.
        /// </summary>
        private void ClickSave()
        {
            infoBox.Update(browser.SafehWnd(), "Clicking Save", LogFileName);

            // Click 'Save' button
            if (browser.ButtonByTextExists("Save"))
                browser.ButtonByTextClick("Save");
            else if (browser.SpanByTextExists("Save"))
                browser.SpanByTextClick("Save");

            // It seems to get "stuck" so we'll verify that the mask isn't existing anymore
            if (browser.SpanByTextExists("Loading ..."))
                LoadingWait();
        }

        /// <summary>
        /// Returns the full input text, with a note added for "#N/A" when requote is set or for
        /// unexpected-token and unexpected-error texts. The phrase match ignores case. Any
        /// non-blank input sets the shared closed flag.
        /// </summary>
        private string ParseErrors(string errorMsg)
        {
            string error = errorMsg;
            if (errorMsg.ToUpper().Contains("#N/A"))
            {
                errorMsg = errorMsg.Remove(errorMsg.IndexOf("#N/A")).Replace("\r\n", "").Trim();
                if (requote)
                    error += ": Address could not be validated. Please verify the address is correct and try again.";
            }
            else if (errorMsg.ToUpper().Contains("UNEXPECTED TOKEN") || errorMsg.ToUpper().Contains("AN UNEXPECTED ERROR OCCURRED"))
            {
                // Account Error
                error += "Unable to complete quote due to a site error, please try again.";
            }

            // This flag is set here for every non-blank message, including the modal text read by
            // CheckForError.
            if (!string.IsNullOrWhiteSpace(error))
                closed = true;

            return error;
        }

        /// <summary>
        /// Waits up to maxWait seconds for a visible element whose class matches divClass and
        /// returns its li descendants. The result is an empty list when nothing appears or the
        /// browser is not AutomateChrome.
        /// </summary>
        private List<OpenQA.Selenium.IWebElement> GetLiFromDivClass(string divClass, int maxWait = 3)
        {
            OpenQA.Selenium.IWebElement divElement = null;
            List<OpenQA.Selenium.IWebElement> lis = new List<OpenQA.Selenium.IWebElement>();

            // The XPath is built from the class value, matches any tag name, and uses the class
            // attribute.
            var xpath = XPathBuilder.Create(divClass, LogFileName, "*", "class");

            switch (browser)
            {
                case AutomateChrome aChrome:
                    try
                    {
                        var wait = new OpenQA.Selenium.Support.UI.WebDriverWait(aChrome._driver, TimeSpan.FromSeconds(maxWait));
                        divElement = wait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementIsVisible(OpenQA.Selenium.By.XPath(xpath)));
                    }
                    catch (Exception getDivExn)
                    {
                        // Timeouts are logged here too, so a page with no errors still leaves a
                        // log line.
                        Logging.writeLog("Error while waiting for the div elemment: " + getDivExn.Message, LogFileName);
                    }

                    // Returns before the li search when nothing appeared within the wait.
                    if (divElement == null)
                        return lis;

                    try
                    {
                        // Any failure while collecting items is logged, and the empty list is
                        // returned.
                        lis = divElement?.FindElements(OpenQA.Selenium.By.TagName("li"))?.ToList() ?? null;
                    }
                    catch (Exception errPopExn)
                    {
                        Logging.writeLog("Error while waiting for the li elements: " + errPopExn.Message, LogFileName);
                    }
                    break;
            }

            return lis;
        }

        /// <summary>
        /// Builds a copy of the current flood quote FQ with premium 0, formatted as currency in the
        /// current culture, and records it with the given reason. The copy carries the policy id
        /// and messages.
        /// </summary>
        private void CreateFloodZeroQuote(string ReasonForZeroQuote, string PolicyID = "", string Messages = "", string QuoteURL = "")
        {
            var FQ2 = new FloodQuote(FQ)
            {
                Premium = 0,
                PremiumText = string.Format("{0:C}", 0),
                PolicyId = PolicyID,
                Messages = Messages
            };

            // In hands-free mode the quote is set without qr. Otherwise it is set against qr.
            if (handsFree)
                FloodQuote.SetQuote(FQ2, ReasonForZeroQuote);
            else
                FloodQuote.SetQuote(qr, FQ2, ReasonForZeroQuote);
        }

        /// <summary>
        /// Clicks Exit as a button or span, waits two ticks, clicks the "Log Out" image and waits
        /// again so the page settles before the caller continues.
        /// </summary>
        private void ClickLogoutButton()
        {
            infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName);
            if (browser.ButtonByTextExists("Exit"))
                browser.ButtonByTextClick("Exit");
            else if (browser.SpanByTextExists("Exit")) 
                browser.SpanByTextClick("Exit");

            CF.WaitUsingTicks(2);

            browser.ImageByAltClick("Log Out");

            CF.WaitUsingTicks(2);
        }

        /// <summary>
        /// In hands-free mode it records a zero quote, flood or regular by quotingFlood, then logs
        /// out and closes the browser. Otherwise it only asks the user through infoBox to fix or
        /// exit, and the session stays open.
        /// </summary>
        private void CreateConditionalZeroQuote(string reason, string policyId = "", string messages = "")
        {
            if (handsFree)
            {
                if (!quotingFlood)
                    CreateZeroQuote(reason, policyId, messages);
                else
                    CreateFloodZeroQuote(reason, policyId, messages);

                ClickLogoutButton();

                // The browser is closed after logout, so no further page calls can be made in this
                // run.
                browser.Close();
            }
            else
                infoBox.Update(browser.SafehWnd(), "Verify and Fix errors or LOG OUT and Close Tower Hill site to continue with next quote", LogFileName, true);
        }

        private void CheckForFloodPremium()
        {
        }

        /// <summary>
        /// Shows a modal combo-box prompt near the coordinates from SetCoordinates and returns the
        /// box's Text after the dialog closes. The form is kept in the CB field only while it is
        /// shown.
        /// </summary>
        private string GetOptionFromCBEntry(string promptText, Object dataSource, string selectedItem, string promptLabel)
        {
            string ret = "";

            infoBox.Update(browser.SafehWnd(), promptText, LogFileName, true);

            SetCoordinates();

            // xCoordinate and yCoordinate are read after SetCoordinates runs, so the prompt opens
            // at the position it set.
            CB = new FormFixComboBox(xCoordinate, yCoordinate);
            CB.txtMessage.Text = promptText;
            CB.cboComboBox.DataSource = dataSource;
            CB.cboComboBox.SelectedItem = selectedItem;
            CB.lblEntry.Text = promptLabel;
            CB.TopMost = true;
            // ShowDialog blocks the automation until the user closes the prompt.
            CB.ShowDialog();

            // Text is read rather than SelectedItem, and the CB field is cleared afterwards.
            ret = CB.cboComboBox.Text;
            CB = null;

            return ret;
        }

        /// <summary>
        /// Shows a modal text-entry prompt of the given entry type at the coordinates from
        /// SetCoordinates and returns the typed text once the dialog closes.
        /// </summary>
        private string GetOptionFromTextEntry(string promptText, string entryType, string promptLabel)
        {
            string ret = "";

            infoBox.Update(browser.SafehWnd(), promptText, LogFileName, true);

            SetCoordinates();

            // The entry type is passed to the form as a one-item array.
            FormFixEntry entry = new FormFixEntry(new string[] { entryType });
            entry.txtMessage.Text = promptText;
            entry.lblEntry.Text = promptLabel;
            entry.TopMost = true;
            entry.SetDesktopLocation(xCoordinate, yCoordinate);
            entry.ShowDialog();

            ret = entry.txtEntry.Text;
            entry = null;

            return ret;
        }

        /// <summary>
        /// Joins multi-line label text into one line, so "Year Built\r\nRequired" becomes "Year
        /// Built - Required" in pqMessages.
        /// </summary>
        private string TranslateValidationError(string error)
        {
            string msg = error.Replace("\r\n", " - ");

            return msg;
        }

        /// <summary>
        /// A single list of breed names shared by all instances of the class. Because it is a
        /// mutable List, any change to it is seen everywhere it is used.
        /// </summary>
        internal static List<string> DogLiabilityList = new List<string>()
        {
            "Akita",
            "American Bulldog",
            "American Staffordshire Terrier",
            "Beauceron",
            "Caucasian Mountain Dog",
            "Chow Chow",
            "Doberman Pinscher",
            "German Shepherd",
            "Keeshond",
            "Pit Bull",
            "Presa Canario",
            "Rottweiler",
            "Staffordshire Bull Terrier",
            "Wolf"
        };
    }
}
