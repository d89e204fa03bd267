/*
 * Tags Chrome page controls with a caller-chosen id by finding a label div and walking to the
 * control beside it, reads coverage values back into PQ through stored control ids, fills any
 * blank or "0" PQ fields from ho and local fields, and loads carrier defaults. The setters each
 * return the id or name they applied, or an empty string when no control was found, the browser is
 * not AutomateChrome, or an exception was logged. GetCurrentCoverages overwrites PQ with on-page
 * values, while UpdatePQ only fills gaps, so values read from the page take priority over values
 * from ho.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

using OpenQA.Selenium;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed partial class Site_Cabrillo_Home : Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Backfills PQ, treating both null/empty and "0" as missing, so any value already captured
        /// from the page is kept. Coverages A, C, E and F come from this class's fields and B and D
        /// from ho. Only one wind-type deductible branch runs: FL wins over NC, SC and TX because
        /// of the else-if. Always returns true.
        /// </summary>
        private Boolean UpdatePQ()
        {
            if (String.IsNullOrEmpty(PQ.CoverageA) || PQ.CoverageA == "0") PQ.CoverageA = CF.GetNumbersOnly(coverageA);
            if (String.IsNullOrEmpty(PQ.CoverageB) || PQ.CoverageB == "0") PQ.CoverageB = CF.GetNumbersOnly(ho.CoverageB); 
            if (String.IsNullOrEmpty(PQ.CoverageC) || PQ.CoverageC == "0") PQ.CoverageC = CF.GetNumbersOnly(coverageC);
            if (String.IsNullOrEmpty(PQ.CoverageD) || PQ.CoverageD == "0") PQ.CoverageD = CF.GetNumbersOnly(ho.CoverageD);
            if (String.IsNullOrEmpty(PQ.CoverageE) || PQ.CoverageE == "0") PQ.CoverageE = CF.GetNumbersOnly(coverageE);
            if (String.IsNullOrEmpty(PQ.CoverageF) || PQ.CoverageF == "0") PQ.CoverageF = CF.GetNumbersOnly(coverageF);
            if (String.IsNullOrEmpty(PQ.AllOtherPerils) || PQ.AllOtherPerils == "0") PQ.AllOtherPerils = String.Format(new DeductibleFormatter(), "{0}", ho.AllOtherPerilsDeductible);
            if (FL)
            {
                if (String.IsNullOrEmpty(PQ.HurricaneDeductible) || PQ.HurricaneDeductible == "0") 
                {
                    // The literal "Excluded" is stored as "X-Wind"; any other value is passed
                    // through DeductibleFormatter.
                    if (ho.HurricaneDeductible == "Excluded")
                    {
                        PQ.HurricaneDeductible = "X-Wind";
                    }
                    else
                    {
                        PQ.HurricaneDeductible = String.Format(new DeductibleFormatter(), "{0}", ho.HurricaneDeductible);
                    }

                }
            }
            else if (NC || SC || TX)
            {
                if (String.IsNullOrEmpty(PQ.WindHailDeductible) || PQ.WindHailDeductible == "0")
                {
                    if (ho.WindHailDeductible == "Excluded")
                    {
                        PQ.WindHailDeductible = "X-Wind";
                    }
                    else
                    {
                        PQ.WindHailDeductible = String.Format(new DeductibleFormatter(), "{0}", ho.WindHailDeductible);
                    }
                }
            }
            // Unlike the coverages, a "0" effective date is not treated as missing; only null or
            // empty is replaced.
            if (String.IsNullOrEmpty(PQ.EffectiveDate)) PQ.EffectiveDate = ho.PolicyEffectiveDate;
            // Overwritten unconditionally, even when PQ already has a value.
            PQ.HaveWindMit = ho.HaveWindMitForm;
            return true;
        }

        /// <summary>
        /// When regex is true the label is matched with XPath contains(), a substring test, rather
        /// than a regular expression; otherwise the div text must equal Label exactly. Only the
        /// first matching label and the first text input under its neighbour are used.
        /// </summary>
        private String SetTextboxIdByLabel(String Label,String Id, Boolean regex = false)
        {
            try
            {
                if (browser is Automation.AutomateChrome)
                {
                    var automater = browser as Automation.AutomateChrome;
                    ReadOnlyCollection<IWebElement> elements;
                    if (!regex)
                        elements = automater.FindElementsByXPath("//div[text()=\"" + Label + "\"]");
                    else
                        elements = automater.FindElementsByXPath("//div[contains(text(), \"" + Label + "\")]");
                    if (elements.Count > 0)
                    {
                        // The label div is climbed two levels with Parent, and NextSibling with 1
                        // is taken from there; the select setters below reach the same spot
                        // explicitly with two "./.." steps and the first following sibling.
                        IWebElement elements1 = automater.NextSibling(automater.Parent(elements[0], 2),1);
                        ReadOnlyCollection<IWebElement> elements2 = elements1.FindElements(By.XPath(".//input[@type=\"text\"]"));
                        if (elements2.Count > 0)
                        {
                        automater.js.ExecuteScript("arguments[0].setAttribute('id', '" + Id + "');", elements2[0]);
                            // Besides returning it, the id read back from the element is stored in
                            // the shared controlId field.
                            controlId = elements2[0].GetAttribute("id");
                            return controlId;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR Setting Id for " + Label + ":  " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Index is zero-based over all exact-match label divs in document order; for example,
        /// Index 1 needs at least two matching labels, otherwise "" is returned. A negative Index
        /// passes the Count check but throws on indexing, which is caught, logged and yields "".
        /// </summary>
        private String SetTextboxIdByLabelAndByIndex(String Label, String Id, Int32 Index)
        {
            try
            {
                if (browser is Automation.AutomateChrome)
                {
                    var automater = browser as Automation.AutomateChrome;
                    ReadOnlyCollection<IWebElement> elements;
                    elements = automater.FindElementsByXPath("//div[text()=\"" + Label + "\"]");
                    if (elements.Count > Index)
                    {
                        IWebElement elements1 = automater.NextSibling(automater.Parent(elements[Index],2),1);
                        ReadOnlyCollection<IWebElement> elements2 = elements1.FindElements(By.XPath(".//input[@type=\"text\"]"));
                        if (elements2.Count > 0)
                        {
                            // Applies the id through the automater's SetAttribute helper, then
                            // returns the id as read back from the element rather than the Id
                            // argument.
                            automater.SetAttribute(elements2[0], "id", Id);
                            return elements2[0].GetAttribute("id");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR Setting Id for " + Label + ":  " + ex.Message, LogFileName);
            }
            return "";
        }
        /// <summary>
        /// Navigates from the first exact-match label div up to its grandparent, then into the
        /// first following sibling, and tags the first select found anywhere inside it. Returns the
        /// Id argument itself, not a value read back from the page.
        /// </summary>
        private String SetSelectListIdByLabel(String Label, String Id)
        {
            try
            {
                if (browser is Automation.AutomateChrome)
                {
                    var automater = browser as Automation.AutomateChrome;
                    ReadOnlyCollection<IWebElement> elements;
                    elements = automater.FindElementsByXPath("//div[text()=\"" + Label + "\"]");
                    if (elements.Count > 0)
                    {
                        elements = elements[0].FindElement(By.XPath("./..")).FindElement(By.XPath("./..")).FindElements(By.XPath("following-sibling::*"));
                        if (elements.Count > 0)
                        {
                            ReadOnlyCollection<IWebElement> elements2 = elements[0].FindElements(By.TagName("select"));
                            if (elements2.Count > 0)
                            {
                                automater.js.ExecuteScript("arguments[0].setAttribute('id', '" + Id + "');", elements2[0]);
                                return Id;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR Setting Id for " + Label + ":  " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Same walk as SetSelectListIdByLabel, but starting from the Index-th matching label, so
        /// repeated labels on the page can be told apart.
        /// </summary>
        private String SetSelectListIdByLabelAndByIndex(String Label, String Id, Int32 Index)
        {
            try
            {
                if (browser is Automation.AutomateChrome)
                {
                    var automater = browser as Automation.AutomateChrome;
                    ReadOnlyCollection<IWebElement> elements;
                    elements = automater.FindElementsByXPath("//div[text()=\"" + Label + "\"]");
                    if (elements.Count > Index)
                    {
                        elements = elements[Index].FindElement(By.XPath("./..")).FindElement(By.XPath("./..")).FindElements(By.XPath("following-sibling::*"));
                        if (elements.Count > 0)
                        {
                            ReadOnlyCollection<IWebElement> elements2 = elements[0].FindElements(By.TagName("select"));
                            if (elements2.Count > 0)
                            {
                                automater.js.ExecuteScript("arguments[0].setAttribute('id', '" + Id + "');", elements2[0]);
                                return Id;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR Setting Id for " + Label + ":  " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Writes Name into the id attribute of every displayed radio input beside the first
        /// matching label, so several elements can end up sharing one id. Hidden radios are
        /// skipped; if none is displayed, "" is returned.
        /// </summary>
        private String SetRadioButtonNameByLabel(String Label, String Name)
        {
            String result = "";
            try
            {
                if (browser is Automation.AutomateChrome)
                {
                    var automater = browser as Automation.AutomateChrome;
                    ReadOnlyCollection<IWebElement> elements;
                    elements = automater.FindElementsByXPath("//div[text()=\"" + Label + "\"]");
                    if (elements.Count > 0)
                    {
                        elements = elements[0].FindElement(By.XPath("./..")).FindElement(By.XPath("./..")).FindElements(By.XPath("following-sibling::*"));
                        if (elements.Count > 0)
                        {
                            Boolean set = false;
                            foreach(IWebElement element in elements[0].FindElements(By.XPath(".//input[@type='radio']")))
                            {
                                if(element.Displayed)
                                {
                                    automater.js.ExecuteScript("arguments[0].setAttribute('id', '" + Name + "');", element);
                                    set = true;
                                }
                            }
                            if (set)
                                return Name;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR Setting Id for " + Label + ":  " + ex.Message, LogFileName);
            }
            return result;
        }

        /// <summary>
        /// Reads the page controls identified by the controlIdCov fields into PQ. Any exception
        /// inside the try aborts the remaining reads silently, but the wind-mitigation and
        /// deductible steps after the catch still run.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            try
            {
                String t;
                if (CheckGoodValue(t = browser.TextBoxByIdGetValue(controlIdCovC))) PQ.CoverageC = CF.GetNumbersOnly(t);
                if (CheckGoodValue(t = browser.TextBoxByIdGetValue(controlIdCovA))) PQ.CoverageA = CF.GetNumbersOnly(t);
                // Coverage B is tried as a text box first, then as a select list; when neither
                // yields a good value, or no control id is known, it is forced to "0".
                if (!String.IsNullOrEmpty(controlIdCovB))
                {
                    if (CheckGoodValue(t = browser.TextBoxByIdGetValue(controlIdCovB))) PQ.CoverageB = CF.GetNumbersOnly(t);
                    else if (CheckGoodValue(t = browser.SelectListByIdGetSelection(controlIdCovB))) PQ.CoverageB = CF.GetNumbersOnly(t);
                    else PQ.CoverageB = "0";
                }
                else PQ.CoverageB = "0";
                // When F has its own select list, E is read separately; otherwise E's select list
                // is assumed to hold either "None" or a combined "E/F" choice.
                if (CheckGoodValue(t = browser.SelectListByIdGetSelection(controlIdCovF)))
                {
                    PQ.CoverageF = CF.GetNumbersOnly(t);
                    if (CheckGoodValue(t = browser.SelectListByIdGetSelection(controlIdCovE))) PQ.CoverageE = CF.GetNumbersOnly(t);
                }
                else
                {
                    if (CheckGoodValue(t = browser.SelectListByIdGetSelection(controlIdCovE)))
                    {
                        String[] coverageSplit;
                        if (t == "None")
                        {
                            PQ.CoverageE = "0";
                            PQ.CoverageF = "0";
                        }
                        else if ((coverageSplit = t.Split('/')).Length == 2)
                        {
                            PQ.CoverageE = CF.GetNumbersOnly(coverageSplit[0]);
                            PQ.CoverageF = CF.GetNumbersOnly(coverageSplit[1]);
                        }
                    }
                }
                // A stored coverageD wins; otherwise D is derived from the Coverage A value just
                // read, which is why this runs after A.
                if (!String.IsNullOrEmpty(coverageD)) PQ.CoverageD = coverageD;
                else PQ.CoverageD = GetCoverageD(PQ.CoverageA);
            }
            catch { }
            PQ.HaveWindMit = ho.HaveWindMitForm;
            // Only the "Excluded" case is copied from ho; other hurricane deductibles keep
            // whatever PQ already held.
            if(ho.HurricaneDeductible == "Excluded")
            {
                PQ.HurricaneDeductible = "Excluded";
            }
            // Both deductibles are passed through DeductibleFormatter on every call, including
            // when the read above failed.
            PQ.AllOtherPerils = String.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = String.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
        }

        /// <summary>
        /// Missing defaults give null through the ?. operator. TryParse leaves onePackageOnly false
        /// for a missing or unparsable value. With duplicate DefaultName entries, the first one
        /// wins.
        /// </summary>
        protected override void GetDefaults()
        {
            surplusLine = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CabrilloSurplusLines")?.DefaultValue;
            harborMaster = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CabrilloHarborMaster")?.DefaultValue;
            Boolean.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CabrilloHFPackageOnly")?.DefaultValue, out onePackageOnly);
            // Falls back to the "CabrilloHarborMasterOnce" default only when the primary
            // harbor-master default is missing or empty.
            if (String.IsNullOrEmpty(harborMaster)) harborMaster = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CabrilloHarborMasterOnce")?.DefaultValue;
        }
    }
}
