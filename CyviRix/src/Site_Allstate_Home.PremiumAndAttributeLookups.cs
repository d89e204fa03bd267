/*
 * Reads a finished quote off the carrier's web pages through Selenium and records it.
 * AdvisorProPremium drives the flow. It reads the premium with GetQuote and the policy number with
 * GetPolicyId, may tick the multi-policy discount and recalculate, and notes which package the
 * premium matches. It then copies the page's coverage values into PQ through
 * GetCurrentCoveragesAdvisorPro and calls CreateQuote, and in hands-free mode repeats this for
 * extra packages. The attribute helpers build an XPath of the form //tag[@attr="value"], run it on
 * whichever of AutomateChrome or AutomateEdge the browser field holds, and turn any failure into
 * null, false or no action. State is shared through fields such as theQuote, wo, policyId, addDesc
 * and the package flags, so the premium is read before coverages are copied and saved.
 */
using OpenQA.Selenium;
using CyviRix.Automation;
using System;
using System.Collections.Generic;

namespace CyviRix
{
    public sealed partial class Site_Allstate_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Fills PQ's coverage properties for the current product, taking some from the page's
        /// controls and others from values already held on the class, such as coverageA, coverageB
        /// and ho. Only Homeowners, Condominium and Renters are handled; any other product,
        /// Landlords included, leaves PQ unchanged. Any exception, such as a missing control, is
        /// swallowed, so properties assigned before the failing line keep their new values and the
        /// rest keep their old ones.
        /// </summary>
        private void GetCurrentCoveragesAdvisorPro()
        {
            try
            {
                if (product == "Homeowners")
                {
                    PQ.CoverageA = coverageA;
                    PQ.CoverageB = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("DWELL_COVERAGES_DESCRIPTION_104_UID", Array.Empty<string>()));
                    PQ.CoverageC = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("DWELL_COVERAGES_DESCRIPTION_003_UID", Array.Empty<string>()));
                    // Coverage D is not read from the page here; CF derives it from coverageA and
                    // the percentage held in ho.
                    PQ.CoverageD = CF.GetCoverageDFromPercent(coverageA, ho.CoverageDPercent);
                    // Only the first space-separated token of the selected option text goes to
                    // CF.GetNumbersOnly, so words after it are dropped; e.g. an option "500 per
                    // person" passes just "500".
                    PQ.CoverageE = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("DWELL_COVERAGES_DESCRIPTION_02X_UID", Array.Empty<string>()).Split(' ')[0]);
                    PQ.CoverageF = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("DWELL_COVERAGES_DESCRIPTION_02Y_UID", Array.Empty<string>()).Split(' ')[0]);
                    PQ.AllOtherPerils = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("DWELL_COVERAGES_DESCRIPTION_001_UID", Array.Empty<string>()).Split(' ')[0]);
                    // The hurricane deductible is kept as the raw selected option text, unlike its
                    // numeric neighbours.
                    PQ.HurricaneDeductible = browser.SelectListByIdGetSelection("DWELL_COVERAGES_DESCRIPTION_T41_UID", Array.Empty<string>());
                    // Wind/hail deductible and replacement cost come from ho, not from the page,
                    // in this branch.
                    PQ.WindHailDeductible = ho.WindHailDeductible;
                    PQ.AdditionalLawOrdinance = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("DWELL_COVERAGES_DESCRIPTION_209_UID", Array.Empty<string>()));
                    PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
                }
                else if (product == "Condominium")
                {
                    // Condominium pages use different ids, several of them readable labels with
                    // spaces, and take coverages A and B from class fields.
                    PQ.CoverageA = coverageA;
                    PQ.CoverageB = coverageB;
                    PQ.CoverageC = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("QuoteOrPolicy.HomeLineBusiness[0].DwellInfo[0].Coverage[5].Limit[0].FormatText", Array.Empty<string>()));
                    PQ.CoverageD = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Additional_living", Array.Empty<string>()));
                    PQ.CoverageE = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Family Liability Protection", Array.Empty<string>()));
                    PQ.CoverageF = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Guest Medical Protection", Array.Empty<string>()));
                    PQ.AllOtherPerils = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Building or Personal Property Deductible", Array.Empty<string>()).Split(' ')[0]);
                    PQ.HurricaneDeductible = browser.SelectListByIdGetSelection("Hurricane Deductible", Array.Empty<string>());
                    PQ.WindHailDeductible = ho.WindHailDeductible;
                    PQ.AdditionalLawOrdinance = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("Building Codes Coverage", Array.Empty<string>()));
                    // True only when the selected option text is exactly "Yes"; any other text,
                    // including an empty selection, gives false.
                    PQ.OptionalPersonalPropertyReplacementCost = browser.SelectListByIdGetSelection("Personal Property Protection Replacement Cost Method", Array.Empty<string>()) == "Yes";
                }
                else if (product == "Renters")
                {
                    // For Renters, coverages A through D all come from class fields, and the
                    // selects use the NonPersistedState ids with the whole option text, with no
                    // split on spaces.
                    PQ.CoverageA = coverageA;
                    PQ.CoverageB = coverageB;
                    PQ.CoverageC = coverageC;
                    PQ.CoverageD = coverageD;
                    PQ.CoverageE = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("NonPersistedState.Coverages.Dwell.SelectedCoverages.02X", Array.Empty<string>()));
                    PQ.CoverageF = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("NonPersistedState.Coverages.Dwell.SelectedCoverages.02Y", Array.Empty<string>()));
                    PQ.AllOtherPerils = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("NonPersistedState.Coverages.Dwell.SelectedCoverages.001", Array.Empty<string>()));
                    // Here the hurricane deductible does go through CF.GetNumbersOnly, unlike in
                    // the other two branches.
                    PQ.HurricaneDeductible = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("NonPersistedState.Coverages.Dwell.SelectedCoverages.T41", Array.Empty<string>()));
                    PQ.WindHailDeductible = ho.WindHailDeductible;
                    // The law and ordinance select reuses the Homeowners id.
                    PQ.AdditionalLawOrdinance = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("DWELL_COVERAGES_DESCRIPTION_209_UID", Array.Empty<string>()));
                    PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
                }
            }
            catch
            {
            }
        }

        private IWebElement GetElementByAttribute(string attribute, string attributeValue, string attributeIdentifier)
        {
            string xpath = "//" + attributeIdentifier + "[@" + attribute + "=\"" + attributeValue + "\"]";
            // Only AutomateChrome and AutomateEdge are supported; for any other browser type both
            // casts give null and the method falls through to return null.
            AutomateChrome chrome = browser as AutomateChrome;
            if (chrome != null)
            {
                try
                {
                    return chrome.FindElementByXPath(xpath);
                }
                catch
                {
                    return null;
                }
            }

            // Edge is tried only when the browser is not an AutomateChrome.
            AutomateEdge edge = browser as AutomateEdge;
            if (edge != null)
            {
                try
                {
                    return edge.FindElementByXPath(xpath);
                }
                catch
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Same XPath and browser dispatch as GetElementByAttribute but returns every match; an
        /// error or an unsupported browser gives null rather than an empty list, so callers need a
        /// null check before reading Count.
        /// </summary>
        private IList<IWebElement> GetElementsByAttribute(string attribute, string attributeValue, string attributeIdentifier)
        {
            string xpath = "//" + attributeIdentifier + "[@" + attribute + "=\"" + attributeValue + "\"]";
            AutomateChrome chrome = browser as AutomateChrome;
            if (chrome != null)
            {
                try
                {
                    return chrome.FindElementsByXPath(xpath);
                }
                catch
                {
                    return null;
                }
            }

            AutomateEdge edge = browser as AutomateEdge;
            if (edge != null)
            {
                try
                {
                    return edge.FindElementsByXPath(xpath);
                }
                catch
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// True only when the first match is found, displayed and enabled; a hidden or disabled
        /// element, a lookup error or an unsupported browser all give false.
        /// </summary>
        private bool GetElementByAttributeExists(string attribute, string attributeValue, string attributeIdentifier)
        {
            string xpath = "//" + attributeIdentifier + "[@" + attribute + "=\"" + attributeValue + "\"]";
            AutomateChrome chrome = browser as AutomateChrome;
            if (chrome != null)
            {
                try
                {
                    IWebElement element = chrome.FindElementByXPath(xpath);
                    // Short-circuit && means Displayed and Enabled are read only after the null
                    // check passes.
                    return element != null && element.Displayed && element.Enabled;
                }
                catch
                {
                    return false;
                }
            }

            AutomateEdge edge = browser as AutomateEdge;
            if (edge != null)
            {
                try
                {
                    IWebElement element = edge.FindElementByXPath(xpath);
                    return element != null && element.Displayed && element.Enabled;
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }

        private string GetElementTextByAttribute(string attribute, string attributeValue, string tagName)
        {
            string xpath = null;
            if (!string.IsNullOrEmpty(tagName))
            {
                xpath = "//" + tagName + "[@" + attribute + "=\"" + attributeValue + "\"]";
            }
            else
            {
                xpath = "//*[@" + attribute + "=\"" + attributeValue + "\"]";
            }

            AutomateChrome chrome = browser as AutomateChrome;
            if (chrome != null)
            {
                try
                {
                    IWebElement element = chrome.FindElementByXPath(xpath);
                    // Prefers the value attribute, which holds what an input shows, and falls back
                    // to the element's visible Text when that attribute is null or empty.
                    if (!string.IsNullOrEmpty(element.GetAttribute("value")))
                    {
                        return element.GetAttribute("value");
                    }
                    return element.Text;
                }
                catch
                {
                    // Null therefore means no element, a failed read or an unsupported browser,
                    // while an empty string means an element with neither a value nor text.
                    return null;
                }
            }

            AutomateEdge edge = browser as AutomateEdge;
            if (edge != null)
            {
                try
                {
                    IWebElement element = edge.FindElementByXPath(xpath);
                    if (!string.IsNullOrEmpty(element.GetAttribute("value")))
                    {
                        return element.GetAttribute("value");
                    }
                    return element.Text;
                }
                catch
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Clicks the first match; a missing element, a failed click or an unsupported browser is
        /// ignored, so callers get no sign that nothing was clicked.
        /// </summary>
        private void ClickElementByAttribute(string attribute, string attributeValue, string attributeIdentifier)
        {
            string xpath = "//" + attributeIdentifier + "[@" + attribute + "=\"" + attributeValue + "\"]";
            AutomateChrome chrome = browser as AutomateChrome;
            if (chrome != null)
            {
                try
                {
                    IWebElement element = chrome.FindElementByXPath(xpath);
                    element.Click();
                }
                catch
                {
                }
            }
            else
            {
                AutomateEdge edge = browser as AutomateEdge;
                if (edge != null)
                {
                    try
                    {
                        IWebElement element = edge.FindElementByXPath(xpath);
                        element.Click();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Resets theQuote to empty, then reads the premium from the first matching element.
        /// Homeowners and Condominium use the elements named "premium"; Renters and Landlords use
        /// id "monthly" on Chrome and a div whose data-uid contains the renters total premium key
        /// on Edge. The result is stored in theQuote and also returned trimmed; it stays empty when
        /// nothing matches or the product is none of these four.
        /// </summary>
        private string GetQuote()
        {
            theQuote = "";
            try
            {
                if (product == "Homeowners" || product == "Condominium")
                {
                    AutomateChrome chrome = browser as AutomateChrome;
                    if (chrome != null)
                    {
                        IList<IWebElement> premiums = chrome._driver.FindElements(By.Name("premium"));
                        if (premiums.Count > 0)
                        {
                            // The element is highlighted on screen before its text is read.
                            chrome.HighlightElement(premiums[0]);
                            theQuote = CF.GetNumbersAndDecimalOnly(premiums[0].Text);
                        }
                    }
                    else
                    {
                        AutomateEdge edge = browser as AutomateEdge;
                        if (edge != null)
                        {
                            IList<IWebElement> premiums = edge._driver.FindElements(By.Name("premium"));
                            if (premiums.Count > 0)
                            {
                                edge.HighlightElement(premiums[0]);
                                theQuote = CF.GetNumbersAndDecimalOnly(premiums[0].Text);
                            }
                        }
                    }
                }
                else if (product == "Renters" || product == "Landlords")
                {
                    AutomateChrome chrome = browser as AutomateChrome;
                    if (chrome != null)
                    {
                        IList<IWebElement> premiums = chrome._driver.FindElements(By.Id("monthly"));
                        if (premiums.Count > 0)
                        {
                            chrome.HighlightElement(premiums[0]);
                            theQuote = CF.GetNumbersAndDecimalOnly(premiums[0].Text);
                        }
                    }
                    else
                    {
                        AutomateEdge edge = browser as AutomateEdge;
                        if (edge != null)
                        {
                            IList<IWebElement> premiums = edge._driver.FindElements(By.XPath("//div[contains(@data-uid,\"RP_RENTERS_COVERAGES_TOTAL_PREMIUM_BOTTOM\")]"));
                            if (premiums.Count > 0)
                            {
                                // The Edge renters path reads the text without highlighting.
                                theQuote = CF.GetNumbersAndDecimalOnly(premiums[0].Text);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, and the method still returns whatever theQuote holds at that
                // point, usually empty.
                Logging.writeLog(ex.Message, LogFileName);
            }
            // Only the returned string is trimmed; the theQuote field keeps its untrimmed value.
            return theQuote.Trim();
        }

        /// <summary>
        /// Reads the policy number from the first span whose data-uid contains controlNumber,
        /// passing its text through CF.GetNumbersOnly. Returns empty on no match, an error or an
        /// unsupported browser.
        /// </summary>
        private string GetPolicyId()
        {
            string foundPolicyId = "";
            try
            {
                AutomateChrome chrome = browser as AutomateChrome;
                if (chrome != null)
                {
                    IList<IWebElement> controlNumbers = chrome.FindElementsByXPath("//span[contains(@data-uid,\"controlNumber\")]");
                    if (controlNumbers.Count > 0) foundPolicyId = CF.GetNumbersOnly(controlNumbers[0].Text);
                }
                else
                {
                    AutomateEdge edge = browser as AutomateEdge;
                    if (edge != null)
                    {
                        IList<IWebElement> controlNumbers = edge.FindElementsByXPath("//span[contains(@data-uid,\"controlNumber\")]");
                        if (controlNumbers.Count > 0) foundPolicyId = CF.GetNumbersOnly(controlNumbers[0].Text);
                    }
                }
            }
            catch
            {
            }
            return foundPolicyId;
        }

        /// <summary>
        /// Reads, labels and saves the quote on the current page. It fills theQuote and policyId
        /// when blank, applies the multi-policy discount when its checkbox exists, notes which
        /// package the premium matches, and saves when the premium is nonzero and differs from wo.
        /// In hands-free mode it then tries the two extra packages, saving each one that changes
        /// the premium, and closes the browser; otherwise it hands the page to the user. It ends by
        /// polling while a coverage_amount element remains.
        /// </summary>
        private void AdvisorProPremium()
        {
            // The page wait and status message happen only when no premium is held yet.
            if (string.IsNullOrWhiteSpace(theQuote))
            {
                browser.WaitForComplete(10);
                infoBox.Update(browser.SafehWnd(), "Getting Premium", LogFileName, false);
                if (string.IsNullOrEmpty(theQuote))
                {
                    theQuote = GetQuote();
                }
            }
            // An existing policyId is kept; the page is read only when it is blank.
            if (string.IsNullOrWhiteSpace(policyId))
            {
                policyId = GetPolicyId();
            }

            // When the discount checkbox is present, it is ticked, the auto policy code select is
            // set to a fixed option, and Calculate is clicked so that the page shows the savings
            // message.
            if (browser.CheckBoxByNameExists("QuoteOrPolicy.Policy.MultiPolicyDiscountInd", Array.Empty<string>()))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Auto and Home Discount", LogFileName, false);
                browser.CheckBoxByNameCheck("QuoteOrPolicy.Policy.MultiPolicyDiscountInd", Array.Empty<string>());
                browser.SelectListByIdSetBySelection("QuoteOrPolicy.HomeLineBusiness[0].AllstateAutoPolicyCd.SrcCd", "Auto-AFCIC", new string[] { "Highlight", "NoRegEx" });
                browser.ButtonByTextClick("Calculate", Array.Empty<string>());
                try
                {
                    if (browser is AutomateChrome)
                    {
                        AutomateChrome chrome = browser as AutomateChrome;
                        IList<IWebElement> savingsLabels = chrome.FindElementsByXPath("//label[@data-uid=\"Possible_Savings_Message\"]");
                        // Polls until the savings label appears or CF.ElapsedTime(start) reaches
                        // 20; if it never appears, indexing savingsLabels[0] throws and the catch
                        // skips the savings note.
                        DateTime start = DateTime.Now;
                        while (savingsLabels.Count == 0 && CF.ElapsedTime(start) < 20)
                        {
                            savingsLabels = chrome.FindElementsByXPath("//label[@data-uid=\"Possible_Savings_Message\"]");
                        }
                        string savings = CF.GetNumbersAndDecimalOnly(savingsLabels[0].Text);
                        // addDesc is appended to, never reset here; e.g. a savings text of "45.00"
                        // adds "$45.00 Possible savings with Home & Auto bundle."
                        addDesc += "$" + savings + " Possible savings with Home & Auto bundle.";
                    }
                    else if (browser is AutomateEdge)
                    {
                        AutomateEdge edge = browser as AutomateEdge;
                        IList<IWebElement> savingsLabels = edge.FindElementsByXPath("//label[@data-uid=\"Possible_Savings_Message\"]");
                        DateTime start = DateTime.Now;
                        while (savingsLabels.Count == 0 && CF.ElapsedTime(start) < 20)
                        {
                            savingsLabels = edge.FindElementsByXPath("//label[@data-uid=\"Possible_Savings_Message\"]");
                        }
                        string savings = CF.GetNumbersAndDecimalOnly(savingsLabels[0].Text);
                        addDesc += "$" + savings + " Possible savings with Home & Auto bundle.";
                    }
                }
                catch
                {
                }
            }

            infoBox.Update(browser.SafehWnd(), "Quote Amount Found: " + theQuote, LogFileName, false);
            List<string> packageTexts = new List<string>();
            IList<IWebElement> packageElements = null;
            // A premium of "0" counts as missing, so the premium and the policy id are both read
            // again after the discount recalculation.
            if (string.IsNullOrWhiteSpace(theQuote) || theQuote == "0")
            {
                theQuote = GetQuote();
                policyId = GetPolicyId();
                infoBox.Update(browser.SafehWnd(), "Quote Amount Found: " + theQuote, LogFileName, false);
            }

            // Package labels are collected only when a premiumAmt element exists, and only spans
            // whose text begins with the enhanced package prefix are kept, skipping empty ones.
            if (browser is AutomateEdge)
            {
                AutomateEdge edge = browser as AutomateEdge;
                try
                {
                    if (edge._driver.FindElements(By.Id("premiumAmt")).Count > 0)
                    {
                        packageElements = edge._driver.FindElements(By.XPath("//span[starts-with(text(), 'Allstate Enhanced')]"));
                        for (int i = 0; i < packageElements.Count; i++)
                        {
                            if (!string.IsNullOrEmpty(packageElements[i].Text))
                            {
                                packageTexts.Add(packageElements[i].Text);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            else if (browser is AutomateChrome)
            {
                AutomateChrome chrome = browser as AutomateChrome;
                try
                {
                    if (chrome._driver.FindElements(By.Id("premiumAmt")).Count > 0)
                    {
                        packageElements = chrome._driver.FindElements(By.XPath("//span[starts-with(text(), 'Allstate Enhanced')]"));
                        for (int i = 0; i < packageElements.Count; i++)
                        {
                            if (!string.IsNullOrEmpty(packageElements[i].Text))
                            {
                                packageTexts.Add(packageElements[i].Text);
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            // A package is credited only when a label contains the current premium text and the
            // word Enhanced or Base. Enhanced is tested first, and the first hit sets its
            // completed flag and stops the loop. If theQuote is empty, Contains("") is true for
            // every label.
            foreach (string packageText in packageTexts)
            {
                if (packageText.Contains(theQuote) && packageText.Contains("Enhanced"))
                {
                    addDesc += " Enhanced Package";
                    enhancedPackageCompleted = true;
                    break;
                }
                if (packageText.Contains(theQuote) && packageText.Contains("Base"))
                {
                    addDesc += " Base Package";
                    basePackageCompleted = true;
                    break;
                }
            }

            // wo holds the last saved premium, so an unchanged page is not saved a second time; an
            // empty theQuote still passes both tests.
            if (theQuote != "0" && theQuote != wo)
            {
                // wo is set before the coverages are copied and before CreateQuote, and
                // PQ.PremiumText is taken from it.
                wo = theQuote;
                GetCurrentCoveragesAdvisorPro();
                infoBox.Update(browser.SafehWnd(), "Quote Amount Found: " + theQuote, LogFileName, false);
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName, false);
                PQ.PolicyId = policyId;
                PQ.PremiumText = wo;
                // handsFree chooses between saving and closing automatically and handing control
                // to the user.
                if (handsFree)
                {
                    CreateQuote();
                    // The base package is tried only if the label match did not already credit it
                    // and its text is on the page. After its selector is clicked and the page
                    // settles, a premium that differs from wo is saved as a new quote.
                    if (!basePackageCompleted && browser.ElementByTextExists("Allstate Base", Array.Empty<string>()))
                    {
                        infoBox.Update(browser.SafehWnd(), "Adding Package", LogFileName, false);
                        browser.ElementByIdClick("SPP_PACKAGE_SELECTION_FIELD_A1_UID.A1", new string[] { "UseRegEx" });
                        browser.WaitForComplete(10);
                        theQuote = GetQuote();
                        // An unchanged premium means nothing is saved for this package.
                        if (theQuote != wo)
                        {
                            pqMessages += "Includes Allstate Base Package";
                            addDesc += " Base Package";
                            wo = theQuote;
                            GetCurrentCoveragesAdvisorPro();
                            infoBox.Update(browser.SafehWnd(), "Saving Quote w/ Allstate Base Package", LogFileName, false);
                            PQ.PolicyId = policyId;
                            PQ.PremiumText = wo;
                            CreateQuote();
                        }
                    }
                    // The enhanced package follows the same steps, but appends only to pqMessages
                    // and leaves addDesc unchanged.
                    if (!enhancedPackageCompleted && browser.ElementByTextExists("Allstate Enhanced", Array.Empty<string>()))
                    {
                        infoBox.Update(browser.SafehWnd(), "Adding Package", LogFileName, false);
                        browser.ElementByIdClick("SPP_PACKAGE_SELECTION_FIELD_EP_UID.EP", new string[] { "UseRegEx" });
                        browser.WaitForComplete(10);
                        theQuote = GetQuote();
                        if (theQuote != wo)
                        {
                            pqMessages += "Includes Allstate Enhanced Package";
                            wo = theQuote;
                            GetCurrentCoveragesAdvisorPro();
                            infoBox.Update(browser.SafehWnd(), "Saving Quote w/ Allstate Enhanced Package", LogFileName, false);
                            PQ.PolicyId = policyId;
                            PQ.PremiumText = wo;
                            CreateQuote();
                        }
                    }
                    // A "NoPage" result from either click ends the method at once, skipping the
                    // browser close and the final polling loop.
                    if (browser.DivByTextClick("Save", new string[] { "Highlight", "UseRegEx" }) == "NoPage") return;
                    if (browser.ButtonByTextClick("Done", new string[] { "Highlight", "UseRegEx" }) == "NoPage") return;
                    browser.WaitForComplete(10);
                    browser.ForceClose();
                    if (browser is AutomateChrome)
                    {
                        AutomateChrome chrome = browser as AutomateChrome;
                        // This runs only when the Chrome driver still reports at least one window
                        // after ForceClose.
                        if (chrome._driver.WindowHandles.Count > 0)
                        {
                            // The window handles are read once before the loop, each window is
                            // closed in turn, and the driver session is ended after the loop.
                            IList<string> windowHandles = chrome._driver.WindowHandles;
                            for (int windowIndex = 0; windowIndex < windowHandles.Count; windowIndex++)
                            {
                                chrome._driver.SwitchTo().Window(windowHandles[windowIndex]);
                                chrome._driver.Close();
                            }
                            chrome._driver.Quit();
                        }
                    }
                }
                else
                {
                    // In manual mode the user is prompted, CreateQuote is called, and the method
                    // then spins until the discount select disappears or the global NextSite or
                    // CancelQuoting flag is set.
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Logout and close " + CarrierName + " to continue with next quote", LogFileName, true);
                    while (browser.SelectListByIdExists("QuoteOrPolicy.HomeLineBusiness[0].AllstateAutoPolicyCd.SrcCd", Array.Empty<string>()) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                }
            }

            // Rereads the premium while a coverage_amount element stays on the page and the user
            // has not moved on. The method returns as soon as the reading differs from wo and is
            // not "0"; otherwise the loop ends when the element disappears or a global flag is
            // set.
            while (browser.ElementByNameExists("coverage_amount", Array.Empty<string>()) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                string newQuote = GetQuote();
                // e.g. with wo "812.50", a reading of "812.50" keeps looping and "790.00" returns;
                // an empty reading also differs from a nonempty wo and returns.
                if (newQuote != wo && newQuote != "0") return;
            }
        }
    }
}
