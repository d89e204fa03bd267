/*
 * Reads the coverage amounts shown on a carrier's policy page in a Chrome session and copies them
 * onto PQ, then fills in deductible, ordinance and date values. GetCurrentCoverages takes the
 * first table whose class is "coverageTable" and walks its rows. It matches each row's trimmed
 * first-cell label against fixed texts to choose a PQ field, and reads the amount from the second
 * cell, or from the third for deductibles and ordinance. After the scan, any empty deductible or
 * ordinance value gets a fallback, and both deductibles are passed through DeductibleFormatter.
 * CarrierClaim and VyrdField are plain data holders declared alongside.
 */
using System;
using System.Windows.Forms;
using System.Net.Mail;
using System.Security;
using System.ComponentModel.Design;
using Keys = OpenQA.Selenium.Keys;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using System.Windows.Forms.VisualStyles;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using OpenQA.Selenium.Interactions;
using System.Collections.ObjectModel;
using System.Drawing.Printing;


namespace CyviRix
{
    public sealed partial class Site_Unique_Home : Automation.WebSitePropertyCarrier
    {
        #region GetCurrentCoverages
        /// <summary>
        /// Scans the coverage table, then applies the carry-forward section. Any exception thrown
        /// during the scan is caught by the empty catch, so values read before it stay on PQ and
        /// the carry-forward section still runs.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            try
            {
                {
                    // Only a Chrome automation browser is scanned; any other browser type goes
                    // straight to the carry-forward section with PQ left as it was.
                    if (browser is Automation.AutomateChrome)
                    {
                        Automation.AutomateChrome chromeAutomateFeatures = browser as Automation.AutomateChrome;
                        // Selenium's FindElements returns an empty collection rather than throwing
                        // when nothing matches, which is why a Count check is enough here.
                        ReadOnlyCollection<IWebElement> getCoverages = chromeAutomateFeatures._driver.FindElements(By.XPath(@"//table[@class=""coverageTable""]"));
                        if (getCoverages.Count > 0)
                        {
                            // Only the first matching table is read, even if the page has several.
                            IWebElement elm = getCoverages[0];
                            // The leading dot keeps the XPath relative to this table, so rows
                            // elsewhere on the page are not picked up.
                            ReadOnlyCollection<IWebElement> allRows = elm.FindElements(By.XPath(@".//tr"));
                            foreach (IWebElement row in allRows)
                            {
                                //get all the 'td' elements of 'tr'
                                ReadOnlyCollection<IWebElement> columns = row.FindElements(By.XPath(".//td"));
                                // Rows with fewer than two td cells are skipped, for example rows
                                // built only from th cells.
                                if (columns.Count >= 2)
                                {
                                    // Labels are compared after Trim, so surrounding spaces don't
                                    // matter but case and spelling must match exactly; that is why
                                    // both "Loss of Use" and "Loss Of Use" appear below.
                                    string columnval = columns[0].Text;
                                    string rowvalue = columns[1].Text;
                                    {
                                        // Each row enters at most one branch, so branch order
                                        // decides which label wins. Branches without an emptiness
                                        // check overwrite on every match, so the last matching row
                                        // sets the value.
                                        if (columnval.Trim() == "Coverage A" ||
                                            columnval.Trim() == "Coverage A - Dwelling" ||
                                            columnval.Trim() == "Coverage A (Dwelling + Attached Structures)"
                                           || columnval.Trim() == "Coverage A (Dwelling)")
                                        {
                                            chromeAutomateFeatures.HighlightElement(columns[0]);
                                            chromeAutomateFeatures.HighlightElement(columns[1]);
                                            PQ.CoverageA = CF.GetNumbersOnly(rowvalue);
                                        }
                                        else if (columnval.Trim() == "Increase Other Structures To" ||
                                            columnval.Trim() == "Coverage B (Other Structures)" ||
                                            columnval.Trim() == "Coverage B - Unattached Structures" ||
                                           columnval.Trim() == "Coverage B (Other Structures)"
                                            || columnval.Trim() == "Coverage B - Other Structures")

                                        {
                                            chromeAutomateFeatures.HighlightElement(columns[0]);
                                            chromeAutomateFeatures.HighlightElement(columns[1]);
                                            // An "increase" or explicit Coverage B row always
                                            // overwrites CoverageB, even if an "Included" row was
                                            // read first.
                                            PQ.CoverageB = CF.GetNumbersOnly(rowvalue);
                                        }
                                        else if ((columnval.Trim() == "Other Structures Included" && String.IsNullOrWhiteSpace(PQ.CoverageB)))
                                        {
                                            chromeAutomateFeatures.HighlightElement(columns[0]);
                                            chromeAutomateFeatures.HighlightElement(columns[1]);
                                            PQ.CoverageB = CF.GetNumbersOnly(rowvalue);
                                        }
                                        else if ((columnval.Trim() == "Contents" ||
                                            columnval.Trim() == "Coverage C" ||
                                             columnval.Trim() == "Coverage C(Personal Property)" ||
                                            columnval.Trim() == "Coverage C (Personal Property)" ||
                                             columnval.Trim() == "Coverage C - Personal Property") && String.IsNullOrWhiteSpace(PQ.CoverageC))
                                        {
                                            // Base personal property labels fill CoverageC only
                                            // while it is empty, so the first such row wins. The
                                            // "Increase Personal Property" branch below overwrites
                                            // it whatever the row order.
                                            chromeAutomateFeatures.HighlightElement(columns[0]);
                                            chromeAutomateFeatures.HighlightElement(columns[1]);
                                            PQ.CoverageC = CF.GetNumbersOnly(rowvalue);
                                        }
                                        else if (columnval.Trim() == "Increase Personal Property")
                                        {
                                            chromeAutomateFeatures.HighlightElement(columns[0]);
                                            chromeAutomateFeatures.HighlightElement(columns[1]);
                                            PQ.CoverageC = CF.GetNumbersOnly(rowvalue);
                                        }
                                        else if (columnval.Trim() == "Loss of Use" ||
                                            columnval.Trim() == "Coverage D (Loss of Use)" ||
                                            columnval.Trim() == "Loss Of Use" ||
                                            columnval.Trim() == "Coverage D - Loss of Use" ||
                                            columnval.Trim() == "Coverage D (Fair Rental Value)*"
                                            || columnval.Trim() == "Coverage D - Fair Rental Value")
                                        {
                                            chromeAutomateFeatures.HighlightElement(columns[0]);
                                            chromeAutomateFeatures.HighlightElement(columns[1]);
                                            // CoverageD has no emptiness check, so when several
                                            // Loss of Use labels appear, the last one read is
                                            // kept.
                                            PQ.CoverageD = CF.GetNumbersOnly(rowvalue);
                                        }
                                        else if (columnval.Trim() == "Increase Liability To" ||
                                            columnval.Trim() == "Increase Liability")
                                        {
                                            chromeAutomateFeatures.HighlightElement(columns[0]);
                                            chromeAutomateFeatures.HighlightElement(columns[1]);
                                            // As with B and C, the increase row for liability
                                            // overwrites CoverageE, while the "Included" labels
                                            // below only fill it while it is empty.
                                            PQ.CoverageE = CF.GetNumbersOnly(rowvalue);
                                        }
                                        else if ((columnval.Trim() == "Liability Included" ||
                                            columnval.Trim() == "Coverage E (Personal Liability)" ||
                                            columnval.Trim() == "Coverage E - Liability Included" ||
                                            columnval.Trim() == "Coverage L (Personal Liability)" ||
                                            columnval.Trim() == "Coverage L - Personal Liability" ||
                                           columnval.Trim() == "Coverage E (Personal Liability)")
                                            && String.IsNullOrWhiteSpace(PQ.CoverageE))
                                        {
                                            chromeAutomateFeatures.HighlightElement(columns[0]);
                                            chromeAutomateFeatures.HighlightElement(columns[1]);
                                            PQ.CoverageE = CF.GetNumbersOnly(rowvalue);
                                        }
                                        else if (columnval.Trim() == "Increase Medical To" ||
                                            columnval.Trim() == "Increase Medical Payments")
                                        {
                                            chromeAutomateFeatures.HighlightElement(columns[0]);
                                            chromeAutomateFeatures.HighlightElement(columns[1]);
                                            // The same rule applies to medical payments: the
                                            // increase row always sets CoverageF, and the included
                                            // labels only fill an empty one.
                                            PQ.CoverageF = CF.GetNumbersOnly(rowvalue);
                                        }
                                        else if ((columnval.Trim() == "Medical Payments Included" ||
                                            columnval.Trim() == "Coverage F (Medical Payments)" ||
                                            columnval.Trim() == "Coverage F - Medical Payments Included" ||
                                            columnval.Trim() == "Coverage M (Medical Payments)" ||
                                            columnval.Trim() == "Coverage M - Medical Payments" ||
                                           columnval.Trim() == "Coverage F (Medical Payments)" ||
                                           columnval.Trim() == "Coverage F - Medical Payments")
                                            && String.IsNullOrWhiteSpace(PQ.CoverageF))
                                        {
                                            chromeAutomateFeatures.HighlightElement(columns[0]);
                                            chromeAutomateFeatures.HighlightElement(columns[1]);
                                            PQ.CoverageF = CF.GetNumbersOnly(rowvalue);
                                        }
                                        else if (columnval.Trim() == "Increase Deductibles (NHR / HUR)" ||
                                            columnval.Trim() == "Deductibles NHR/HUR" ||
                                            columnval.Trim() == "AOP/Hurricane Deductibles"
                                            || columnval.Trim() == "Increase Deductibles (NHR/HUR)")
                                        {
                                            // This reads the third cell, so a matching row with
                                            // only two cells throws an index exception that ends
                                            // the whole scan in the catch. A value such as "$500 /
                                            // 2%" splits on '/' into "$500 " and " 2%", which go
                                            // to AllOtherPerils and HurricaneDeductible in that
                                            // order.
                                            string[] deductibles = columns[2].Text.Trim().Split('/');
                                            // With no '/' in the cell, nothing is set or
                                            // highlighted, and the carry-forward defaults apply
                                            // later.
                                            if (deductibles.Length >= 2)
                                            {
                                                PQ.AllOtherPerils = CF.GetNumbersOnly(deductibles[0]);
                                                PQ.HurricaneDeductible = CF.GetNumbersOnly(deductibles[1]).Trim();
                                                chromeAutomateFeatures.HighlightElement(columns[0]);
                                                chromeAutomateFeatures.HighlightElement(columns[2]);
                                            }
                                        }
                                        else if (columnval.Trim() == "Ordinance or Law" ||
                                                 columnval.Trim() == "Ordinance or Law Coverage")
                                        {
                                            // With two or more '%' signs, the text between the
                                            // second and third '%' is used; for example "5%, 10%,
                                            // 25%" splits into "5", ", 10", ", 25" and "", so
                                            // aol[2] is ", 25". With fewer '%' signs, the whole
                                            // cell is used. In both cases a "%" is appended.
                                            string[] aol = columns[2].Text.Split('%');
                                            if (aol.Length > 2)
                                                PQ.AdditionalLawOrdinance = CF.GetNumbersOnly(aol[2]) + "%";
                                            else
                                                PQ.AdditionalLawOrdinance = CF.GetNumbersOnly(columns[2].Text) + "%";
                                            chromeAutomateFeatures.HighlightElement(columns[0]);
                                            chromeAutomateFeatures.HighlightElement(columns[2]);
                                        }
                                        else if (columnval.Trim() == "Replacement Cost on Contents" ||
                                                 columnval.Trim() == "Personal Property Replacement Cost")
                                        {
                                            // The row's presence alone sets the flag, and its
                                            // value cell is not read. If no such row appears, the
                                            // flag keeps whatever PQ already held.
                                            PQ.OptionalPersonalPropertyReplacementCost = true;
                                            chromeAutomateFeatures.HighlightElement(columns[0]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }

            #region Deductible Carry Forward

            // Fallbacks come from this object's stored deductibles whenever the table gave
            // nothing, including when the scan threw or the browser was not Chrome.
            if (String.IsNullOrWhiteSpace(PQ.HurricaneDeductible))
                PQ.HurricaneDeductible = this.hurricaneDeductible;
            if (String.IsNullOrWhiteSpace(PQ.AllOtherPerils))
                PQ.AllOtherPerils = this.allOtherPerilsDeductible;
            // The "10%" fallback has the same trailing "%" form as scanned ordinance values.
            if (String.IsNullOrWhiteSpace(PQ.AdditionalLawOrdinance))
                PQ.AdditionalLawOrdinance = "10%";
            // The effective date is read from a span by id, independent of the coverage table.
            // This runs outside the try block, so an exception here is not swallowed by the empty
            // catch.
            PQ.EffectiveDate = CF.AddLeadingZerosToDate(browser.SpanByIdGetText("ctl00_phContent_HeaderHistory_lblInceptiondate"));
            PQ.HaveWindMit = ho.HaveWindMitForm;
            // This check runs before formatting, so it compares the raw "0" from the scan or the
            // carried-forward value. It requires ho to report "Excluded" as well.
            if (ho.HurricaneDeductible == "Excluded" && PQ.HurricaneDeductible == "0")
            {
                PQ.HurricaneDeductible = "Excluded";
            }

            // Formatting comes last, after the "Excluded" substitution, so that text also passes
            // through DeductibleFormatter as the {0} argument.
            PQ.AllOtherPerils = String.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = String.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);


            #endregion
        }
        #endregion
    }

    /// <summary>
    /// Holds one claim's details as settable properties; every value is a string except the date of
    /// loss, which is a DateTime.
    /// </summary>
    public class CarrierClaim
    {
        public string claimAmountPaid { get; set; }
        public string claimLossSource { get; set; }
        public string claimCauseOfLoss { get; set; }
        public string claimStatus { get; set; }
        public string claimLiabilityClaims { get; set; }
        public DateTime claimDateOfLoss { get; set; }
    }

    /// <summary>
    /// Describes one form field: its name, type, the page it is on, an identifier, and whether it
    /// is mandatory or auto-filled. The value field is not set by the constructor and stays null
    /// until assigned.
    /// </summary>
    public sealed class VyrdField
    {
        public string name;
        public VyrdFieldType fieldType;
        public string value;
        public string pageLocated;
        public string identifier;
        public bool isMandatory;
        public bool isAutoFilled;

        /// <summary>
        /// Parameter order differs from the field order: _identifier comes last, after the two
        /// flags. Callers that pass arguments by position must follow this order.
        /// </summary>
        public VyrdField(string _name, VyrdFieldType _fieldType, string _pageLocated, bool _isMandatory, bool _isAutoFilled, string _identifier)
        {
            this.name = _name;
            this.fieldType = _fieldType;
            this.pageLocated = _pageLocated;
            this.isMandatory = _isMandatory;
            this.identifier = _identifier;
            this.isAutoFilled = _isAutoFilled;
        }
    }



}
