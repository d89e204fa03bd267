/*
 * Reads the coverage limits, effective date and deductibles shown on the carrier's quote page into
 * PQ, then sets up carrier defaults and helpers for the date picker and the loading spinner.
 * GetCurrentCoverages chooses between two page layouts by state and form. The older layout reads
 * named input and select controls. The newer layout scans table cells by their label text. Both
 * paths end by passing the deductibles through DeductibleFormatter. The methods share the browser,
 * the ho input record and the PQ result, and the Chrome-specific reads do nothing when browser is
 * not an AutomateChrome.
 */
using System;
using System.Linq;
using OpenQA.Selenium;
using CyviRix.Automation;
using static CyviRix.Automation.AutomateChrome;

namespace CyviRix
{
    public sealed partial class Site_Bankers_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Fills PQ from the page currently shown. Failures inside either branch are swallowed or
        /// logged, so PQ keeps whatever values were already set for any field that could not be
        /// read.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            // FL, TX, and SC on an HO-3 form use the older control-based page; every other state
            // or form uses the table-based page in the else branch.
            if (ho.State == "FL" || ho.State == "TX" || (ho.State == "SC" && ho.FormType.Contains("HO-3")))
            {
                try
                {
                    // B is copied from the input record rather than read, because this layout
                    // shows no Other Structures control.
                    PQ.CoverageA = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("dwelling"));
                    PQ.CoverageB = ho.CoverageB;
                    string tempBall;
                    // Switches on the formType field, not ho.FormType, so the HO3 case depends on
                    // how that field was set elsewhere.
                    switch (formType)
                    {
                        case "HO3":
                            tempBall = browser.SelectListByIdGetSelection("personalProperty");
                            // The amount starts at the first "$" in the selected option text. If
                            // an option has no "$", IndexOf returns -1 and Substring throws, so
                            // the catch skips every coverage read after this point.
                            tempBall = CF.GetNumbersOnly(tempBall.Substring(tempBall.IndexOf("$")));
                            PQ.CoverageC = tempBall;
                            break;
                        default:
                            PQ.CoverageC = ho.CoverageC;
                            break;
                    }
                    tempBall = browser.SelectListByIdGetSelection("lossOfUse");
                    tempBall = CF.GetNumbersOnly(tempBall.Substring(tempBall.IndexOf("$")));
                    PQ.CoverageD = tempBall;
                    PQ.CoverageE = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("personalLiability"));
                    PQ.CoverageF = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("medicalPaymentsToOthers"));
                    // Either of two checkbox ids counts, since the option can appear under either
                    // label.
                    PQ.OptionalPersonalPropertyReplacementCost = (browser.CheckBoxByIdChecked("Personal Property Replacement") || browser.CheckBoxByIdChecked("Personal Property Rplmt Cost"));
                }
                catch { }
            }
            else
            { // New website for new states - matches Federated, Hanover, Liberty Mutual.
                try
                {
                    AutomateChrome sitePointer = browser as AutomateChrome;
                    if (sitePointer != null)
                    {
                        // Finds the cell labelled "Quote Number". The effective date is then read
                        // from the second row, third cell, of that cell's parent, keeping only the
                        // text before the first hyphen.
                        IWebElement oneTime = sitePointer._driver.FindElements(By.TagName("td")).FirstOrDefault(t => t.Text == "Quote Number");
                        IWebElement quoteElements;
                        if (oneTime != null)
                        {
                            quoteElements = oneTime.FindElement(By.XPath("./.."));
                            if (quoteElements.Displayed)
                            {
                                PQ.EffectiveDate = quoteElements.FindElements(By.TagName("tr"))[1].FindElements(By.TagName("td"))[2].Text.Split('-')[0].Trim(); ;
                            }
                        }

                        oneTime = sitePointer._driver.FindElements(By.TagName("td")).FirstOrDefault(t => t.Text == "Personal Liability");
                        // FirstOrDefault returns null when no cell matches, and the coverage rows
                        // are then skipped while the reads below still run.
                        if (oneTime != null && oneTime.Displayed)
                        {
                            // Goes up two levels from the label cell to reach the container that
                            // holds every coverage row.
                            quoteElements = oneTime.FindElement(By.XPath("./..")).FindElement(By.XPath("./.."));
                            if (quoteElements.Displayed)
                            {
                                // A value of -1 means no pending percentage for B. Any value of
                                // zero or more is applied after the loop, once C is known.
                                double bPercent = -1;
                                foreach (IWebElement row in quoteElements.FindElements(By.TagName("tr")))
                                {
                                    var text = row.FindElements(By.TagName("td"));
                                    // Skips rows with fewer than two cells, because each match
                                    // below needs a label cell and a value cell.
                                    if (text.Count < 2) continue;
                                    // Labels are matched with Contains, and the first branch that
                                    // matches wins. A row is therefore assigned to at most one
                                    // coverage.
                                    if (text[0].Text.Contains("Dwelling"))
                                    {
                                        PQ.CoverageA = CF.GetNumbersOnly(text[1].Text);
                                    }
                                    else if (text[0].Text.Contains("Other Structures"))
                                    {
                                        // Stored as raw cell text. It is reduced to a number only
                                        // when it holds a percentage.
                                        PQ.CoverageB = text[1].Text;
                                        if (!string.IsNullOrEmpty(PQ.CoverageB))
                                        {
                                            if (PQ.CoverageB.Contains("%") || PQ.CoverageB.Contains("Percent"))
                                            {
                                                // A percent value is turned into dollars. With an
                                                // HO3 form and A = 300000, "10%" gives 0.10 * 300000
                                                // = 30000. Other forms scale from C once every row
                                                // has been read.
                                                double percent = CF.ConvertStringToDouble(CF.GetNumbersOnly(PQ.CoverageB)) / 100;
                                                double newvalue;
                                                if (formType == "HO3")
                                                    newvalue = CF.ConvertStringToDouble(CF.GetNumbersOnly(PQ.CoverageA)) * percent;
                                                else
                                                { bPercent = percent; continue; }
                                                PQ.CoverageB = newvalue.ToString();
                                            }
                                        }
                                    }
                                    else if (text[0].Text.Contains("Personal Property"))
                                    {
                                        PQ.CoverageC = text[1].Text;
                                        if (!string.IsNullOrEmpty(PQ.CoverageC))
                                        {
                                            if (PQ.CoverageC.Contains("%") || PQ.CoverageC.Contains("Percent"))
                                            {
                                                // C's percent is of A on every form: C cannot
                                                // be the base of its own percent.
                                                double percent = CF.ConvertStringToDouble(CF.GetNumbersOnly(PQ.CoverageC)) / 100;
                                                double newvalue;
                                                if (formType == "HO3")
                                                    newvalue = CF.ConvertStringToDouble(CF.GetNumbersOnly(PQ.CoverageA)) * percent;
                                                else
                                                    newvalue = CF.ConvertStringToDouble(CF.GetNumbersOnly(PQ.CoverageA)) * percent;
                                                PQ.CoverageC = newvalue.ToString();
                                            }
                                        }
                                    }
                                    else if (text[0].Text.Contains("Loss of Use"))
                                    {
                                        PQ.CoverageD = text[1].Text;
                                        if (!string.IsNullOrEmpty(PQ.CoverageD))
                                        {
                                            if (PQ.CoverageD.Contains("%") || PQ.CoverageD.Contains("Percent"))
                                            {
                                                double percent = CF.ConvertStringToDouble(CF.GetNumbersOnly(PQ.CoverageD)) / 100;
                                                double newvalue;
                                                if (formType == "HO3")
                                                    newvalue = CF.ConvertStringToDouble(CF.GetNumbersOnly(PQ.CoverageA)) * percent;
                                                else
                                                    newvalue = CF.ConvertStringToDouble(CF.GetNumbersOnly(PQ.CoverageC)) * percent;
                                                PQ.CoverageD = newvalue.ToString();
                                            }
                                        }
                                    }
                                    else if (text[0].Text.Contains("Personal Liability")) PQ.CoverageE = CF.GetNumbersOnly(text[1].Text);
                                    else if (text[0].Text.Contains("Medical Payments to Others")) PQ.CoverageF = CF.GetNumbersOnly(text[1].Text);
                                }
                                // Runs after every row is read, so C is final. For example, C =
                                // 150000 and a B of "10%" give 0.10 × 150000 = 15000.
                                if (bPercent >= 0) PQ.CoverageB = (CF.ConvertStringToDouble(CF.GetNumbersOnly(PQ.CoverageC)) * bPercent).ToString();
                            }
                        }

                        try
                        {
                            // An exclusion on either hurricane or wind/hail in the input makes the
                            // result the "X-Wind" marker, and the page is not read.
                            if (ho.HurricaneDeductible == "Excluded" || ho.WindHailDeductible == "Excluded")
                            {
                                PQ.WindHailDeductible = "X-Wind";
                            }
                            else
                            {
                                oneTime = sitePointer._driver.FindElements(By.TagName("td")).FirstOrDefault(t => t.Text == "Hurricane Deductible");
                                if (oneTime == null || !oneTime.Displayed)
                                {
                                    // Some states label the same deductible "Named Storm", so that
                                    // label is tried when the hurricane label is not shown. If that
                                    // lookup also returns null, it throws into the catch, and the
                                    // previous value is kept.
                                    oneTime = sitePointer._driver.FindElements(By.TagName("td")).FirstOrDefault(t => t.Text == "Named Storm Deductible");
                                }
                                if (oneTime.Displayed)
                                {
                                    // The value sits in the cell right after the label cell.
                                    PQ.WindHailDeductible = CF.GetNumbersOnly(oneTime.FindElement(By.XPath("following-sibling::*")).Text);
                                    // For example, an extracted "2" becomes "2%", while a longer
                                    // figure such as "1000" stays a dollar amount.
                                    if (PQ.WindHailDeductible.Length < 3) PQ.WindHailDeductible += "%"; // Add percentage back if it's lost.
                                }
                                else
                                {
                                    // When neither label is displayed, the windHailDeductible
                                    // field is used as the result.
                                    PQ.WindHailDeductible = windHailDeductible;
                                }
                            }
                        }
                        catch { }

                        try
                        {
                            oneTime = sitePointer._driver.FindElements(By.TagName("td")).FirstOrDefault(t => t.Text == "All Other Perils Deductible");
                            // If no cell has this label, oneTime is null and the catch leaves
                            // AllOtherPerils at its previous value.
                            if (oneTime.Displayed)
                            {
                                PQ.AllOtherPerils = CF.GetNumbersOnly(oneTime.FindElement(By.XPath("following-sibling::*")).Text);
                            }
                        }
                        catch { }
                        try
                        {
                            oneTime = sitePointer._driver.FindElements(By.TagName("td")).FirstOrDefault(t => t.Text == "Ordinance or Law Coverage");
                            if (oneTime != null && oneTime.Displayed)
                            {
                                // The page's value is stored as a percentage.
                                PQ.AdditionalLawOrdinance = CF.GetNumbersOnly(oneTime.FindElement(By.XPath("following-sibling::*")).Text) + "%";
                            }
                            else { PQ.AdditionalLawOrdinance = "10%"; }
                        }
                        catch { }
                        try
                        {
                            oneTime = sitePointer._driver.FindElements(By.TagName("td")).FirstOrDefault(t => t.Text == "Personal Property Replacement");
                            // The second label is tried only when the first is missing or hidden.
                            if (oneTime == null || !oneTime.Displayed) oneTime = sitePointer._driver.FindElements(By.TagName("td")).FirstOrDefault(t => t.Text == "Personal Property Rplmt Cost");
                            // The option is true only when one of the two labels is displayed on
                            // the page. Otherwise it is false.
                            if (oneTime != null && oneTime.Displayed) 
                            { 
                                PQ.OptionalPersonalPropertyReplacementCost = true; 
                            } 
                            else 
                            { 
                                PQ.OptionalPersonalPropertyReplacementCost = false; 
                            }
                        }
                        catch { }
                    }
                }
                catch (Exception ex)
                {
                    // Only exceptions outside the inner try blocks reach here, such as the
                    // effective-date or coverage-table reads. The message is logged under the
                    // quote ID label whichever of those steps failed.
                    Logging.writeLog("Error Getting Quote ID: " + ex.Message, LogFileName);
                }
            }
            // Runs after both branches. All three deductibles go through the same formatter,
            // including HurricaneDeductible, which this method does not read from the page.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
            PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
        }

        /// <summary>
        /// Looks up three carrier defaults by name. A missing string entry leaves its field null. A
        /// missing or unparsable package flag makes TryParse set onePackageOnly to false.
        /// </summary>
        protected override void GetDefaults()
        {
            participateInSelfInspection = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "BankersSelfInspection")?.DefaultValue;
            bankersPackage = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "BankersPackage")?.DefaultValue;
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "BankersHFPackageOnly")?.DefaultValue, out onePackageOnly);
        }
        /// <summary>
        /// Returns the digit part of the id of the first element whose id contains "datepicker". It
        /// returns an empty string when no such element exists, when the browser is not an
        /// AutomateChrome, or when the lookup throws.
        /// </summary>
        private string GetCalendarID()
        {
            try
            {
                string calID = string.Empty;
                AutomateChrome sitePointer = browser as AutomateChrome;
                if (sitePointer != null)
                {
                    var calendar = sitePointer._driver.FindElements(By.XPath("//*[contains(@id, \"datepicker\")]"));
                    if (calendar.Count > 0) calID = calendar[0].GetAttribute("id");
                }
                return CF.GetNumbersOnly(calID);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// The optional fixed wait first gives the spinner time to appear. Polling then repeats
        /// every WaitInterval while the "loading" element is displayed. It stops when
        /// CF.ElapsedTime reaches 30, when the quote moves to the next site, or when quoting is
        /// cancelled. If no "loading" element exists, FindElement throws and the catch returns at
        /// once.
        /// </summary>
        private void WaitForSpinner(int MinimumWait = 0, double WaitInterval = 1)
        {
            if (MinimumWait > 0) CF.WaitUsingTicks(MinimumWait);
            try
            {
                DateTime sTime = DateTime.Now;
                AutomateChrome sitePointer = browser as AutomateChrome;
                if (sitePointer != null)
                {
                    while (sitePointer._driver.FindElement(By.Id("loading")).Displayed && CF.ElapsedTime(sTime) < 30 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(WaitInterval);
                }
            }
            catch { }
        }
    }
}
