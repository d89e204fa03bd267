/*
 * Fills the coverage and endorsement section of a Chrome-driven web form and resolves the element
 * ids that those fields need. CoveragesEndorsements works through the fields in a fixed order,
 * choosing field names from ho.FormType, TX, programType and ho.UsageType. It posts a progress
 * message through infoBox before each step and returns at the first call that reports "NoPage".
 * The lookup helpers find an element from a label, a span, or a fieldRef attribute, and return its
 * id or "". Every helper except GetDivIDByFieldRefFrame does its work only when browser is an
 * AutomateChrome, and each one logs caught exceptions to LogFileName instead of letting them reach
 * the caller.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using OpenQA.Selenium;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_ForemostStar_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Clears the first input with this id. It clicks the box only when it is checked and then
        /// forces the checked attribute to "false", so the box ends up unchecked either way.
        /// It does nothing outside AutomateChrome, and missing fields or errors are only
        /// logged.
        /// </summary>
        private void SetCheckBoxToUnChecked(string fieldId)
        {
            try
            {
                if (browser is AutomateChrome automateChrome)
                {
                    ReadOnlyCollection<IWebElement> list = automateChrome.FindElementsById("input", fieldId);
                    if (list.Count > 0)
                    {
                        if (list[0].Selected)
                        {
                            automateChrome.ClickElement(list[0]);
                        }
                        automateChrome.SetAttribute(list[0], "checked", "false");
                        // The highlight goes on the parent of the input, not on the input itself.
                        automateChrome.HighlightElement(automateChrome.Parent(list[0]));
                    }
                    else
                    {
                        Logging.writeLog("Checkbox with ID of " + fieldId + " does not exist", LogFileName);
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error checking checkbox with ID of " + fieldId + " - " + ex.Message, LogFileName);
            }
        }

        /// <summary>
        /// Returns the caption of the current tab with line breaks removed, or "" when the browser
        /// is not an AutomateChrome or any exception occurs. Callers can compare the result as a
        /// single-line string.
        /// </summary>
        private string GetActiveTab()
        {
            try
            {
                if (browser is AutomateChrome automateChrome)
                {
                    // The XPath compares the whole class attribute with this exact string. A tab
                    // whose classes are in a different order, or that carries one more class, does
                    // not match.
                    IWebElement webElement = automateChrome.FindElementByXPath("//li[@class=\"activeTab activeTabCompletedTab CompletedTab\"]");
                    // Only CR and LF are removed and no space is put in their place. For example,
                    // "Dwelling\r\nInfo" becomes "DwellingInfo".
                    return webElement.Text.Replace("\r", "").Replace("\n", "");
                }
            }
            catch
            {
            }
            return "";
        }

        private void MACoverages()
        {
            if (ho.FormType.Contains("HO"))
            {
            }
        }

        /// <summary>
        /// Writes deductible, coverage limits and endorsement check boxes into the current page.
        /// The same coverage uses a different input name in each branch, so each branch is tied to
        /// one page layout. For example, Loss Assessment goes to limit24, limit14, limit16,
        /// limit20, limit8 or limit21. Each awaited setter is compared with "NoPage", and that
        /// result ends the method so later fields are not written. Bare check-box calls whose
        /// result is discarded do not stop it.
        /// </summary>
        private void CoveragesEndorsements()
        {
            if (ho.FormType.Contains("HO"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Deductible", LogFileName);
                // This is the first write. If the page is not there, the method ends before any
                // other field is touched.
                if (browser.SelectListByNameSetBySelection("deductible0", deductible, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                {
                    return;
                }
                // limit1 is filled only when that text box exists, so a form without an Other
                // Structures box still goes on to limit2.
                if (browser.TextBoxByNameExists("limit1", LogFileName, "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage B (Other Structures)", LogFileName);
                    if (browser.TextBoxByNameSetValue("limit1", coverageB, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return;
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Setting Coverage C (Personal Property)", LogFileName);
                if (browser.TextBoxByNameSetValue("limit2", coverageC, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                {
                    return;
                }
                infoBox.Update(browser.SafehWnd(), "Setting PERSONAL LIABILITY ", LogFileName);
                if (browser.SelectListByNameSetBySelection("limit4", coverageE, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                {
                    return;
                }
                infoBox.Update(browser.SafehWnd(), "Setting MEDICAL PAYMENTS ", LogFileName);
                if (browser.SelectListByNameSetBySelection("limit5", coverageF, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                {
                    return;
                }
            }
            // fieldId is a class field, not a local, so each lookup here overwrites the value that
            // other members may read afterward.
            fieldId = GetCheckBoxNameByTableCell("MOLD AND LIQUID FUEL COVERAGE");
            if (!string.IsNullOrEmpty(fieldId))
            {
                infoBox.Update(browser.SafehWnd(), "Checking Mold Coverage", LogFileName);
                if (browser.CheckBoxByNameCheck(fieldId, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                {
                    return;
                }
                fieldId = GetTextBoxNameByTableCell("MOLD AND LIQUID FUEL COVERAGE");
                if (!string.IsNullOrEmpty(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mold Coverage Amount", LogFileName);
                    if (browser.TextBoxByNameSetValue("limit8", moldCoverage, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return;
                    }
                }
            }
            // The earthquake boxes are considered only when the call on ho.EarthquakeDeductible
            // returns a non-empty string. The masonry veneer box is checked on top of the base
            // earthquake box, not instead of it.
            if (!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(ho.EarthquakeDeductible)))
            {
                fieldId = GetCheckBoxNameByTableCell("EARTHQUAKE COVERAGE");
                if (!string.IsNullOrEmpty(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Earthquake Coverage", LogFileName);
                    if (browser.CheckBoxByNameCheck(fieldId, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return;
                    }
                }
                // string.Contains is ordinal and case-sensitive, so "veneer" in lower case would
                // not match.
                if (ho.Construction.Contains("Veneer"))
                {
                    fieldId = GetCheckBoxNameByTableCell("EARTHQUAKE - INCL. MASONRY VENEER");
                    if (!string.IsNullOrEmpty(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Earthquake Coverage included Masonry Veneer", LogFileName);
                        if (browser.CheckBoxByNameCheck(fieldId, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        {
                            return;
                        }
                    }
                }
            }
            // The else branch runs whenever either condition fails. That includes non-HO forms,
            // and HO forms when TX is false.
            if (ho.FormType.Contains("HO") && TX)
            {
                if (hailClass != "None")
                {
                    infoBox.Update(browser.SafehWnd(), "Checking EXCL. COS. DMG TO ROOF BY HAIL", LogFileName);
                    // The result is not checked here, so a "NoPage" from this check box does not
                    // stop the method.
                    browser.CheckBoxByNameCheck("coverageSelect9", LogFileName, "Highlight", "NoRegEx");
                }
                if (ho.PersonalInjuryCoverage)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking PERSONAL INJURY COVERAGE", LogFileName);
                    browser.CheckBoxByNameCheck("coverageSelect15", LogFileName, "Highlight", "NoRegEx");
                }
                if (!string.IsNullOrWhiteSpace(lossAssessment))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName);
                    // The setter gets a sixth argument, "Change", which the earlier HO limit calls
                    // do not pass.
                    if (browser.TextBoxByNameSetValue("limit24", lossAssessment, LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        return;
                    }
                }
                if (ho.OptionalPersonalPropertyReplacementCost)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking REPLACEMENT OF PERSONAL PROPERTY", LogFileName);
                    browser.CheckBoxByNameCheck("coverageSelect26", LogFileName, "Highlight", "NoRegEx");
                    // PQ.OptionalPersonalPropertyReplacementCost is set to true whatever the
                    // check-box call returned.
                    PQ.OptionalPersonalPropertyReplacementCost = true;
                }
                if (ho.PersonalInjuryCoverage)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking PERSONAL INJURY COVERAGE", LogFileName);
                    browser.CheckBoxByNameCheck("coverageSelect15", LogFileName, "Highlight", "NoRegEx");
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Checking SECTION 1 - MOLD COVERAGE  ", LogFileName);
                browser.CheckBoxByNameCheck("coverageSelect8", LogFileName, "Highlight", "NoRegEx");
                CF.WaitUsingTicks(1.0);
                infoBox.Update(browser.SafehWnd(), "Setting MOLD COVERAGE Amount", LogFileName);
                if (browser.TextBoxByNameSetValue("limit8", moldCoverage, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                {
                    return;
                }
                // This branch reads the class field propertyReplacementCost, while the TX branch
                // above reads ho.OptionalPersonalPropertyReplacementCost.
                if (propertyReplacementCost)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking REPLACEMENT COST PERSONAL PROPERTY ", LogFileName);
                    browser.CheckBoxByNameCheck("coverageSelect23", LogFileName, "Highlight", "NoRegEx");
                    PQ.OptionalPersonalPropertyReplacementCost = true;
                }
                if (!string.IsNullOrWhiteSpace(lossAssessment))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName);
                    if (browser.TextBoxByNameSetValue("limit14", lossAssessment, LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        return;
                    }
                }
            }
            // The tests run in order, and the first substring that matches wins, with case
            // sensitivity. For example, "Program Three" goes to the second branch. A value
            // containing both "3" and "One" takes the first branch.
            if (programType.Contains("3"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Deductible", LogFileName);
                if (browser.SelectListByNameSetBySelection("deductible1", deductible, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                {
                    return;
                }
                // coverageB must be an integer string, because int.Parse throws otherwise and this
                // method has no try block. For example, "0" skips the box and "5000" checks
                // coverageSelect21.
                if (int.Parse(coverageB) > 0)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Other Structures", LogFileName);
                    if (browser.CheckBoxByNameCheck("coverageSelect21", LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return;
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName);
                if (browser.TextBoxByNameSetValue("limit6", coverageC, LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage")
                {
                    return;
                }
                infoBox.Update(browser.SafehWnd(), "Setting PERSONAL LIABILITY ", LogFileName);
                if (browser.SelectListByNameSetBySelection("limit12", coverageE, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                {
                    return;
                }
                infoBox.Update(browser.SafehWnd(), "Setting MEDICAL PAYMENTS ", LogFileName);
                if (browser.SelectListByNameSetBySelection("limit13", coverageF, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                {
                    return;
                }
                if (hailClass != "None")
                {
                    infoBox.Update(browser.SafehWnd(), "Checking EXCL. COS. DMG TO ROOF BY HAIL", LogFileName);
                    browser.CheckBoxByNameCheck("coverageSelect14", LogFileName, "Highlight", "NoRegEx");
                }
                if (!string.IsNullOrWhiteSpace(lossAssessment))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName);
                    if (browser.TextBoxByNameSetValue("limit16", lossAssessment, LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        return;
                    }
                }
            }
            else if (programType.Contains("Three"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Deductible", LogFileName);
                if (browser.SelectListByNameSetBySelection("deductible0", deductible, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                {
                    return;
                }
                infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName);
                if (browser.TextBoxByNameSetValue("limit5", coverageC, LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage")
                {
                    return;
                }
                infoBox.Update(browser.SafehWnd(), "Setting PERSONAL LIABILITY ", LogFileName);
                if (browser.SelectListByNameSetBySelection("limit8", coverageE, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                {
                    return;
                }
                infoBox.Update(browser.SafehWnd(), "Setting MEDICAL PAYMENTS ", LogFileName);
                // In this branch Medical Payments is a text box (limit9), not the select list used
                // elsewhere.
                if (browser.TextBoxByNameSetValue("limit9", coverageF, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                {
                    return;
                }
                if (ho.OptionalPersonalPropertyReplacementCost)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking REPLACEMENT OF PERSONAL PROPERTY", LogFileName);
                    browser.CheckBoxByNameCheck("coverageSelect10", LogFileName, "Highlight", "NoRegEx");
                    PQ.OptionalPersonalPropertyReplacementCost = true;
                }
                if (!string.IsNullOrWhiteSpace(lossAssessment))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName);
                    if (browser.TextBoxByNameSetValue("limit20", lossAssessment, LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        return;
                    }
                }
                if (ho.PersonalInjuryCoverage)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking PERSONAL INJURY COVERAGE", LogFileName);
                    browser.CheckBoxByNameCheck("coverageSelect22", LogFileName, "Highlight", "NoRegEx");
                }
                // coverageSelect32 is checked every time this branch runs, whatever is in ho, and
                // its result is ignored.
                browser.CheckBoxByNameCheck("coverageSelect32", LogFileName, "Highlight", "NoRegEx");
            }
            else if (programType.Contains("One"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Deductible", LogFileName);
                if (browser.SelectListByNameSetBySelection("deductible0", deductible, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                {
                    return;
                }
                infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName);
                if (browser.TextBoxByNameSetValue("limit4", coverageC, LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage")
                {
                    return;
                }
                infoBox.Update(browser.SafehWnd(), "Setting PERSONAL LIABILITY ", LogFileName);
                if (browser.SelectListByNameSetBySelection("limit5", coverageE, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                {
                    return;
                }
                // Unlike the earlier branches, Loss Assessment is written here without an
                // IsNullOrWhiteSpace test, so an empty lossAssessment is sent to limit8 as well.
                infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName);
                if (browser.TextBoxByNameSetValue("limit8", lossAssessment, LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage")
                {
                    return;
                }
                infoBox.Update(browser.SafehWnd(), "Setting MEDICAL PAYMENTS ", LogFileName);
                if (browser.TextBoxByNameSetValue("limit6", coverageF, LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage")
                {
                    return;
                }
                if (browser.CheckBoxByNameCheck("coverageSelect23", LogFileName, "Highlight", "NoRegEx") == "NoPage")
                {
                    return;
                }
            }
            else
            {
                // UsageType is compared with == against exact strings, so case and spacing must
                // match. Any other value, including null, takes the else branch.
                if (ho.UsageType == "Primary" || ho.UsageType == "Rental" || programType.Contains("One"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Deductible", LogFileName);
                    if (browser.SelectListByNameSetBySelection("deductible1", deductible, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName);
                    if (browser.TextBoxByNameSetValue("limit4", coverageC, LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        return;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting PERSONAL LIABILITY ", LogFileName);
                    if (browser.SelectListByNameSetBySelection("limit8", coverageE, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName);
                    if (browser.TextBoxByNameSetValue("limit20", lossAssessment, LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        return;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting MEDICAL PAYMENTS ", LogFileName);
                    if (browser.SelectListByNameSetBySelection("limit9", coverageF, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return;
                    }
                    if (int.Parse(coverageB) > 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Other Structures", LogFileName);
                        if (browser.CheckBoxByNameCheck("coverageSelect17", LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        {
                            return;
                        }
                    }
                    if (hailClass != "None")
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking EXCL. COS. DMG TO ROOF BY HAIL", LogFileName);
                        browser.CheckBoxByNameCheck("coverageSelect16", LogFileName, "Highlight", "NoRegEx");
                    }
                }
                else
                {
                    // The non-Primary, non-Rental layout moves each field one name later than the
                    // branch above, for example limit5 instead of limit4. It also adds Fair Rental
                    // (limit15, taken from coverageD).
                    infoBox.Update(browser.SafehWnd(), "Setting Deductible", LogFileName);
                    if (browser.SelectListByNameSetBySelection("deductible1", deductible, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName);
                    if (browser.TextBoxByNameSetValue("limit5", coverageC, LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        return;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting PERSONAL LIABILITY ", LogFileName);
                    if (browser.SelectListByNameSetBySelection("limit9", coverageE, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName);
                    if (browser.TextBoxByNameSetValue("limit21", lossAssessment, LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        return;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting MEDICAL PAYMENTS ", LogFileName);
                    if (browser.SelectListByNameSetBySelection("limit10", coverageF, LogFileName, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Fair Rental", LogFileName);
                    if (browser.TextBoxByNameSetValue("limit15", coverageD, LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        return;
                    }
                    // The same int.Parse precondition on coverageB applies here. The box name is
                    // coverageSelect18, not coverageSelect17 as above.
                    if (int.Parse(coverageB) > 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Other Structures", LogFileName);
                        if (browser.CheckBoxByNameCheck("coverageSelect18", LogFileName, "Highlight", "NoRegEx") == "NoPage")
                        {
                            return;
                        }
                    }
                    if (hailClass != "None")
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking EXCL. COS. DMG TO ROOF BY HAIL", LogFileName);
                        browser.CheckBoxByNameCheck("coverageSelect16", LogFileName, "Highlight", "NoRegEx");
                    }
                }
            }
        }

        private string GetCheckBoxNameByTableCell(string Text)
        {
            CF.WaitUsingTicks(0.5);
            try
            {
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error getting Checkbox Name by TableCell Text: " + Text + " - " + ex.Message, LogFileName);
            }
            return "";
        }

        private string GetTextBoxNameByTableCell(string Text)
        {
            CF.WaitUsingTicks(0.5);
            try
            {
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error getting TextBox Name by TableCell Text: " + Text + " - " + ex.Message, LogFileName);
            }
            return "";
        }

        private string GetSelectListNameByTableCell(string Text)
        {
            CF.WaitUsingTicks(0.5);
            try
            {
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error getting SelectList Name by TableCell Text: " + Text + " - " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Returns the id of the input whose fieldRef attribute equals fieldRef, or "" on any
        /// exception or when the browser is not an AutomateChrome. Pass doWait false to skip the
        /// CF.WaitUsingTicks call, for example when several lookups run one after another.
        /// </summary>
        private string GetTextFieldIDByFieldRef(string fieldRef, bool doWait = true)
        {
            if (doWait)
            {
                CF.WaitUsingTicks(0.5);
            }
            try
            {
                if (browser is AutomateChrome automateChrome)
                {
                    // A single-element find is used here, so only one input is read even if
                    // several share the fieldRef.
                    IWebElement webElement = automateChrome.FindElementByXPath("//input[@fieldRef=\"" + fieldRef + "\"]");
                    return webElement.GetAttribute("id");
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error getting Field ID by fieldRef - " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Resolves an input id from the visible label with the given text by following the label's
        /// "for" attribute. With useRegEx the label text is handed on as a pattern marked
        /// "UseRegEx".
        /// </summary>
        private string GetTextFieldIDByLabelFor(string label, bool useRegEx = false)
        {
            CF.WaitUsingTicks(0.5);
            try
            {
                if (browser is AutomateChrome automateChrome)
                {
                    ReadOnlyCollection<IWebElement> readOnlyCollection = automateChrome.FindElementsByText("label", label, useRegEx ? "UseRegEx" : "");
                    // A plain-text search that finds nothing is retried once with a trailing space
                    // added, for labels whose text ends in a space. A regex search is not retried.
                    if (!useRegEx && readOnlyCollection.Count == 0)
                    {
                        readOnlyCollection = automateChrome.FindElementsByText("label", label + " ");
                    }
                    if (readOnlyCollection.Count > 0)
                    {
                        // Only a displayed label is used. If all matches are hidden, First throws,
                        // the catch logs it, and "" is returned.
                        IWebElement webElement = readOnlyCollection.First((IWebElement x) => x.Displayed);
                        // The "for" value is tried as an input id first, and then with "-inputEl"
                        // appended. For example, for="amount" tries input amount, then
                        // amount-inputEl.
                        ReadOnlyCollection<IWebElement> readOnlyCollection2 = automateChrome.FindElementsById("input", webElement.GetAttribute("for"));
                        if (readOnlyCollection2.Count > 0)
                        {
                            return readOnlyCollection2[0].GetAttribute("id");
                        }
                        readOnlyCollection2 = automateChrome.FindElementsById("input", webElement.GetAttribute("for") + "-inputEl");
                        if (readOnlyCollection2.Count > 0)
                        {
                            return readOnlyCollection2[0].GetAttribute("id");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error getting Field ID by Label - " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Picks the label at a zero-based index among matches, for labels whose text repeats, and
        /// follows its "for" attribute to the input as the overload above does. An index at or
        /// beyond the number of matches returns "".
        /// </summary>
        private string GetTextFieldIDByLabelFor(string label, int index)
        {
            CF.WaitUsingTicks(0.5);
            try
            {
                if (browser is AutomateChrome automateChrome)
                {
                    // Unlike the overload above, hidden labels count toward index, and there is no
                    // retry with a trailing space.
                    ReadOnlyCollection<IWebElement> readOnlyCollection = automateChrome.FindElementsByText("label", label);
                    if (readOnlyCollection.Count > index)
                    {
                        IWebElement webElement = readOnlyCollection[index];
                        ReadOnlyCollection<IWebElement> readOnlyCollection2 = automateChrome.FindElementsById("input", webElement.GetAttribute("for"));
                        if (readOnlyCollection2.Count > 0)
                        {
                            return readOnlyCollection2[0].GetAttribute("id");
                        }
                        readOnlyCollection2 = automateChrome.FindElementsById("input", webElement.GetAttribute("for") + "-inputEl");
                        if (readOnlyCollection2.Count > 0)
                        {
                            return readOnlyCollection2[0].GetAttribute("id");
                        }
                        return "";
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error getting Field ID by Label - " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Resolves an input id from the first span with this text through the span's parent
        /// element. If that parent has a "for" attribute, the value is used as in the label
        /// lookups. Otherwise the parent's own id is mapped to an input id.
        /// </summary>
        private string GetTextFieldIDBySpan(string text)
        {
            CF.WaitUsingTicks(0.5);
            try
            {
                if (browser is AutomateChrome automateChrome)
                {
                    ReadOnlyCollection<IWebElement> readOnlyCollection = automateChrome.FindElementsByText("span", text);
                    if (readOnlyCollection.Count > 0)
                    {
                        IWebElement parentElement = automateChrome.Parent(readOnlyCollection[0]);
                        ReadOnlyCollection<IWebElement> readOnlyCollection2 = null;
                        // When "for" is present but neither id resolves, the result is "" and the
                        // id mapping below is not tried.
                        if (!string.IsNullOrWhiteSpace(parentElement.GetAttribute("for")))
                        {
                            readOnlyCollection2 = automateChrome.FindElementsById("input", parentElement.GetAttribute("for"));
                            if (readOnlyCollection2.Count > 0)
                            {
                                return readOnlyCollection2[0].GetAttribute("id");
                            }
                            readOnlyCollection2 = automateChrome.FindElementsById("input", parentElement.GetAttribute("for") + "-inputEl");
                            if (readOnlyCollection2.Count > 0)
                            {
                                return readOnlyCollection2[0].GetAttribute("id");
                            }
                            return "";
                        }
                        // Replace changes every "c_" in the id, not just a leading one. For
                        // example, parent id "c_41" looks for input "f_41", then "f_41-inputEl".
                        readOnlyCollection2 = automateChrome.FindElementsById("input", parentElement.GetAttribute("id").Replace("c_", "f_"));
                        if (readOnlyCollection2.Count > 0)
                        {
                            return readOnlyCollection2[0].GetAttribute("id");
                        }
                        readOnlyCollection2 = automateChrome.FindElementsById("input", parentElement.GetAttribute("id").Replace("c_", "f_") + "-inputEl");
                        if (readOnlyCollection2.Count > 0)
                        {
                            return readOnlyCollection2[0].GetAttribute("id");
                        }
                        return "";
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error getting Field ID by SPAN - " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Like GetTextFieldIDBySpan, but uses the span at a zero-based index among matches, and
        /// always reads the parent's "for" attribute. An index at or beyond the number of matches
        /// returns "".
        /// </summary>
        private string GetTextFieldIDBySpanAndIndex(string text, int index)
        {
            CF.WaitUsingTicks(0.5);
            try
            {
                if (browser is AutomateChrome automateChrome)
                {
                    ReadOnlyCollection<IWebElement> readOnlyCollection = automateChrome.FindElementsByText("span", text);
                    if (readOnlyCollection.Count > index)
                    {
                        IWebElement parentElement = automateChrome.Parent(readOnlyCollection[index]);
                        ReadOnlyCollection<IWebElement> readOnlyCollection2 = automateChrome.FindElementsById("input", parentElement.GetAttribute("for"));
                        if (readOnlyCollection2.Count > 0)
                        {
                            return readOnlyCollection2[0].GetAttribute("id");
                        }
                        readOnlyCollection2 = automateChrome.FindElementsById("input", parentElement.GetAttribute("for") + "-inputEl");
                        if (readOnlyCollection2.Count > 0)
                        {
                            return readOnlyCollection2[0].GetAttribute("id");
                        }
                        // The last attempt applies the "c_" to "f_" mapping to the "for" value,
                        // not to the parent's id, and keeps the "-inputEl" suffix. For example,
                        // for="c_9" tries f_9-inputEl.
                        readOnlyCollection2 = automateChrome.FindElementsById("input", parentElement.GetAttribute("for").Replace("c_", "f_") + "-inputEl");
                        if (readOnlyCollection2.Count > 0)
                        {
                            return readOnlyCollection2[0].GetAttribute("id");
                        }
                        return "";
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error getting Field ID by Label - " + ex.Message, LogFileName);
            }
            return "";
        }

        private string GetTextFieldIDByFieldRefFrame(string fieldRef)
        {
            CF.WaitUsingTicks(0.5);
            try
            {
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error getting Field ID by fieldRef - " + ex.Message, LogFileName);
            }
            return "";
        }

        private string GetTextFieldIDByFieldRefAndIndex(string fieldRef, int index)
        {
            CF.WaitUsingTicks(0.5);
            try
            {
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error getting Field ID by fieldRef - " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Returns the id of the first div whose fieldRef attribute equals fieldRef, or "" when
        /// there is none. Unlike the input lookups, it makes no CF.WaitUsingTicks call first.
        /// </summary>
        private string GetDivIDByFieldRef(string fieldRef)
        {
            try
            {
                if (browser is AutomateChrome automateChrome)
                {
                    ReadOnlyCollection<IWebElement> readOnlyCollection = automateChrome.FindElementsByXPath("//div[@fieldRef=\"" + fieldRef + "\"]");
                    if (readOnlyCollection.Count > 0)
                    {
                        return readOnlyCollection[0].GetAttribute("id");
                    }
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error getting Field ID by fieldRef - " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Resolves a div id from caption text. A span is searched first and its parent is used.
        /// Only when no span matches is a label searched, and then the label itself is used.
        /// </summary>
        private string GetDivIDByLabelFor(string label)
        {
            try
            {
                if (browser is AutomateChrome automateChrome)
                {
                    // flag records which search produced the matches. true means a span, whose
                    // parent holds the "for" or id attribute. false means a label, which carries
                    // "for" itself.
                    bool flag = true;
                    ReadOnlyCollection<IWebElement> readOnlyCollection = automateChrome.FindElementsByText("span", label);
                    if (readOnlyCollection.Count == 0)
                    {
                        readOnlyCollection = automateChrome.FindElementsByText("label", label);
                        flag = false;
                    }
                    if (readOnlyCollection.Count > 0)
                    {
                        IWebElement parentElement = (flag ? automateChrome.Parent(readOnlyCollection[0]) : readOnlyCollection[0]);
                        ReadOnlyCollection<IWebElement> readOnlyCollection2 = null;
                        // The rest follows GetTextFieldIDBySpan step for step, except that it
                        // searches div elements instead of inputs.
                        if (!string.IsNullOrWhiteSpace(parentElement.GetAttribute("for")))
                        {
                            readOnlyCollection2 = automateChrome.FindElementsById("div", parentElement.GetAttribute("for"));
                            if (readOnlyCollection2.Count > 0)
                            {
                                return readOnlyCollection2[0].GetAttribute("id");
                            }
                            readOnlyCollection2 = automateChrome.FindElementsById("div", parentElement.GetAttribute("for") + "-inputEl");
                            if (readOnlyCollection2.Count > 0)
                            {
                                return readOnlyCollection2[0].GetAttribute("id");
                            }
                            return "";
                        }
                        readOnlyCollection2 = automateChrome.FindElementsById("div", parentElement.GetAttribute("id").Replace("c_", "f_"));
                        if (readOnlyCollection2.Count > 0)
                        {
                            return readOnlyCollection2[0].GetAttribute("id");
                        }
                        readOnlyCollection2 = automateChrome.FindElementsById("div", parentElement.GetAttribute("id").Replace("c_", "f_") + "-inputEl");
                        if (readOnlyCollection2.Count > 0)
                        {
                            return readOnlyCollection2[0].GetAttribute("id");
                        }
                        return "";
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error getting Field ID by fieldRef - " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Searches only inside frameBody: the leading ".//" in the XPath limits matches to
        /// descendants of that element. Because no AutomateChrome check is made, this is the one
        /// lookup that runs for any browser type. It returns the first matching div's id or "".
        /// </summary>
        private string GetDivIDByFieldRefFrame(IWebElement frameBody, string fieldRef)
        {
            CF.WaitUsingTicks(0.5);
            try
            {
                ReadOnlyCollection<IWebElement> readOnlyCollection = frameBody.FindElements(By.XPath(".//div[@fieldRef=\"" + fieldRef + "\"]"));
                if (readOnlyCollection.Count > 0)
                {
                    return readOnlyCollection[0].GetAttribute("id");
                }
                return "";
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error getting Field ID by fieldRef - " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Same lookup as GetDivIDByFieldRef, but over input elements, for check boxes tagged with
        /// a fieldRef attribute.
        /// </summary>
        private string GetCheckBoxIDByFieldRef(string fieldRef)
        {
            try
            {
                if (browser is AutomateChrome automateChrome)
                {
                    ReadOnlyCollection<IWebElement> readOnlyCollection = automateChrome.FindElementsByXPath("//input[@fieldRef=\"" + fieldRef + "\"]");
                    if (readOnlyCollection.Count > 0)
                    {
                        return readOnlyCollection[0].GetAttribute("id");
                    }
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error getting Field ID by fieldRef - " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Follows the first label with this text, whether or not it is displayed, to its input
        /// through the "for" value and then the "-inputEl" suffix. If that label's target is not
        /// found, the method returns "" without trying later labels.
        /// </summary>
        private string GetCheckBoxIDByLabelFor(string label)
        {
            try
            {
                if (browser is AutomateChrome automateChrome)
                {
                    ReadOnlyCollection<IWebElement> readOnlyCollection = automateChrome.FindElementsByText("label", label);
                    if (readOnlyCollection.Count > 0)
                    {
                        ReadOnlyCollection<IWebElement> readOnlyCollection2 = automateChrome.FindElementsById("input", readOnlyCollection[0].GetAttribute("for"));
                        if (readOnlyCollection2.Count > 0)
                        {
                            return readOnlyCollection2[0].GetAttribute("id");
                        }
                        readOnlyCollection2 = automateChrome.FindElementsById("input", readOnlyCollection[0].GetAttribute("for") + "-inputEl");
                        if (readOnlyCollection2.Count > 0)
                        {
                            return readOnlyCollection2[0].GetAttribute("id");
                        }
                        return "";
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error getting Field ID by fieldRef - " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Returns the result of CF.GetNumbersOnly for Submitted, except that a result of exactly
        /// "0" becomes "1". Any other result, including an empty one, is returned unchanged.
        /// CF.GetNumbersOnly is called twice on the same input.
        /// </summary>
        private string GetUnits(string Submitted)
        {
            if (CF.GetNumbersOnly(Submitted) == "0")
            {
                return "1";
            }
            return CF.GetNumbersOnly(Submitted);
        }
    }
}
