/*
 * Automates the later pages of a quote flow in a Selenium-driven browser: wind mitigation,
 * coverages and premium. Each page method fills its fields only on its first call, guarded by a
 * visited flag. It then either clicks Next Page (when handsFree) or asks the user to verify, and
 * polls until a field that marks that page is gone or a global NextSite or CancelQuoting flag is
 * set. Any browser helper that returns "NoPage" ends the method at once, and the page methods
 * always return an empty string. The lookup helpers reach the raw driver through AutomateChrome to
 * find dynamically generated ids or quote values in table cells; they swallow errors and leave
 * empty results. The premium page stores the quote number and premium on PQ and creates the quote.
 */
using OpenQA.Selenium;
using CyviRix.Automation;
using System;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_Bankers_Home : CyviRix.Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Fills the wind mitigation page: on the first call it records and closes any message box,
        /// then sets the building code list and the optional protection list. Later calls only
        /// repeat the advance-or-prompt step and the wait.
        /// </summary>
        private string WindMitPage2()
        {
            infoBox.Update(browser.SafehWnd(), "Wind Mitigation Page", LogFileName);
            if (WindMitpageVisited == false)
            {
                // The flag is set before any field is filled, so a call that returns early on
                // "NoPage" still counts as a visit and is not refilled later.
                WindMitpageVisited = true;
                #region "Close Messages"
                if (browser.DivByIdExists("MB_content"))
                {
                    // Errors while reading the message text are swallowed so the Close click below
                    // still runs.
                    try
                    {
                        // When browser is not an AutomateChrome the cast gives null and the
                        // message text is skipped, but the Close button is still clicked.
                        AutomateChrome ac = browser as AutomateChrome;
                        if (ac != null)
                        {
                            IWebElement div = ac._driver.FindElement(By.Id("MB_content"));
                            var spans = div.FindElements(By.TagName("span"));
                            foreach (IWebElement span in spans)
                            {
                                // Each span's text is added with a leading space and a trailing
                                // newline, e.g. spans "A" and "B" append " A\n B\n" to whatever
                                // pqMessages already holds.
                                pqMessages = pqMessages + " " + span.Text + "\n";
                            }
                        }
                    }
                    catch { }
                    if (browser.ButtonByValueClick("Close", "Highlight") == "NoPage") return "";
                }

                #endregion
                infoBox.Update(browser.SafehWnd(), "Setting Building Code", LogFileName);
                // The building code is picked by its visible option text from roofFBCStandards.
                if (browser.SelectListByIdSetBySelection("WRFCVFBC", roofFBCStandards,"Highlight") == "NoPage") return "";

                // An empty protection value leaves the site's current selection as it is.
                if (!string.IsNullOrEmpty(windowGarageDoorProtection))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hurricane Protection", LogFileName);
                    if (browser.SelectListByIdSetBySelection("WSOPCD", windowGarageDoorProtection,"Highlight") == "NoPage") return "";
                }
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Wind Mitigation Page complete. Clicked Next Page", LogFileName);
                if (browser.ButtonByValueClick("Next Page","Highlight") == "NoPage") return "";

            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Wind Mitigation Page complete. Verify Entries and Click Next Page", LogFileName, true);
            }
            // The building code list only exists on this page, so its disappearance means the site
            // has moved on; this loop ends only on that or on one of the two global flags.
            while (browser.SelectListByIdExists("WRFCVFBC") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            return "";
        }
        /// <summary>
        /// Fills the coverages page on the first call, then advances or prompts. While the page
        /// stays up it checks for errors and, when handsFree, responds to three known validation
        /// messages by raising a value to a minimum and clicking Next Page again.
        /// </summary>
        private string CoveragesPage2()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);
            if (CoveragesPage2Visited == false)
            {
                CoveragesPage2Visited = true;
                // Reused by the B, C and D fallbacks; each fallback overwrites it before reading
                // it.
                string labelFieldId = "";

                #region "Covereage B"
                // A visible percentage list is set by option text; otherwise the label-based
                // lookup finds a text box and the dollar amount is typed instead.
                if (browser.SelectListByIdIsVisible("COVB"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Other Structures", LogFileName);
                    if (browser.SelectListByIdSetBySelection("COVB", coverageBPct, "Blur", "Highlight", "Change") == "NoPage") return "";
                }
                else  //With Lexington...FL fixed coverage B at 10 percent so no selection required
                {
                    labelFieldId = GetFieldIDByLabel("Other Structures");
                    // A blank id means no cell with the label was found or the lookup failed, so
                    // the coverage is left untouched.
                    if (!string.IsNullOrWhiteSpace(labelFieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Other Structures", LogFileName);
                        if (browser.TextBoxByIdSetValue(labelFieldId, coverageB, "Blur", "Highlight", "Change") == "NoPage") return "";
                    }
                }
                #endregion

                #region "Covereage C"
                if (browser.SelectListByIdIsVisible("COVC"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName);
                    if (browser.SelectListByIdSetBySelection("COVC", coverageCPct, "Blur", "Highlight", "Change") == "NoPage") return "";
                }
                else
                {
                    labelFieldId = GetFieldIDByLabel("Personal Property");
                    if (!string.IsNullOrWhiteSpace(labelFieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName);
                        if (browser.TextBoxByIdSetValue(labelFieldId, coverageC, "Blur", "Highlight", "Change") == "NoPage") return "";
                    }
                }
                #endregion

                #region "Covereage D"
                // For HO6 and HO4 forms the list is skipped even when visible, so those forms
                // always take the label-based text box path with coverageD.
                if (browser.SelectListByIdIsVisible("COVD") && formType != "HO6" && formType != "HO4")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss of Use", LogFileName);
                    if (browser.SelectListByIdSetBySelection("COVD", coverageDPct, "Blur", "Highlight", "Change") == "NoPage") return "";
                }
                else
                {
                    labelFieldId = GetFieldIDByLabel("Loss of Use");
                    if (!string.IsNullOrWhiteSpace(labelFieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Loss of Use", LogFileName);
                        if (browser.TextBoxByIdSetValue(labelFieldId, coverageD, "Blur", "Highlight", "Change") == "NoPage") return "";
                    }
                }
                #endregion

                #region "Covereage A"
                // Only HO6 forms type the dwelling amount, into COCCOV02, followed by a one-tick
                // pause.
                if (formType == "HO6")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dwelling", LogFileName);
                    if (browser.TextBoxByIdSetValue("COCCOV02", coverageA,"Highlight","Blur") == "NoPage") return "";
                    CF.WaitUsingTicks(1);
                }
                #endregion

                #region "Coverage E and F"
                // Any form type containing "DP" skips liability and medical payments entirely.
                if (!formType.Contains("DP"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Liability", LogFileName);
                    // These two lists are set by option value, not by visible text, and use the
                    // Focus-Click-Select-Click-Blur event sequence.
                    if (browser.SelectListByIdSetByValue("COVE", coverageE, "Blur", "Highlight", "Change", "Focus-Click-Select-Click-Blur") == "NoPage") return "";

                    infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName);
                    if (browser.SelectListByIdSetByValue("COVF", coverageF, "Blur", "Highlight","Change", "Focus-Click-Select-Click-Blur") == "NoPage") return "";
                }
                #endregion

                #region "Covereages"
                //***************Coverages*********************************
                if (ho.DogLiability)
                {
                    // fieldId is a class field shared by all the optional coverages below; each
                    // block assigns it before use. The dog liability limit is always the fixed
                    // option "$1000/$25000".
                    fieldId = GetCheckboxIdByLabel("Dog Liability");
                    infoBox.Update(browser.SafehWnd(), "Setting Dog Liability", LogFileName);
                    if (browser.CheckBoxByIdCheck(fieldId, "Highlight", "Blur", "NoRegEx") == "NoPage") return "";
                    if (browser.SelectListByIdSetBySelection("COVDOGL", "$1000/$25000", "Highlight", "Blur", "NoRegEx") == "NoPage") return "";
                }

                if (ho.IncreaseReplacementCostOnDwelling)
                {
                    fieldId = GetCheckboxIdByLabel("Additional Replacement Cost");
                    infoBox.Update(browser.SafehWnd(), "Setting Additional Replacement Cost ", LogFileName);
                    if (browser.CheckBoxByIdCheck(fieldId, "Highlight", "Blur", "NoRegEx") == "NoPage") return "";
                }

                if (ho.WaterBackup)
                {
                    // The first label is tried exactly as written, surrounding spaces included,
                    // and the second label only when the first gives a blank id.
                    fieldId = GetCheckboxIdByLabel(" Water Back up and Sump Ovrflw ");
                    if (string.IsNullOrWhiteSpace(fieldId))
                        fieldId = GetCheckboxIdByLabel("Backup of Sewers or Drain Cov ");
                    if (!string.IsNullOrEmpty(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Water Backup and Sump Overflow", LogFileName);
                        if (browser.CheckBoxByIdCheck(fieldId, "Highlight", "Blur") == "NoPage") return "";
                        if (browser.SelectListByIdSetBySelection("COVHWBU", waterBackUp, "Highlight", "Blur", "NoRegEx") == "NoPage") return "";
                    }
                }

                // Ordinance or Law runs without any ho flag: it needs both the label to be found
                // and a non-blank OrdinancePercent.
                fieldId = GetCheckboxIdByLabel("Ordinance or Law Coverage");
                if (!string.IsNullOrWhiteSpace(fieldId) && !string.IsNullOrWhiteSpace(OrdinancePercent))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Ordinance or Law Coverage", LogFileName);
                    if (browser.CheckBoxByIdCheck(fieldId, "Highlight", "Blur") == "NoPage") return "";
                    if (browser.SelectListByIdSetBySelection("COVOLC", OrdinancePercent, "Highlight", "Blur") == "NoPage") return "";
                }



                if (ho.PersonalInjuryCoverage)
                {
                    fieldId = GetCheckboxIdByLabel("Personal Injury");
                    if (!string.IsNullOrEmpty(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Injury", LogFileName);
                        if (browser.CheckBoxByIdCheck(fieldId, "Highlight", "Blur", "NoRegEx") == "NoPage") return "";
                    }
                    // The limit list is set even when the checkbox label was not found. COVPI is
                    // preferred, then COV2482; if neither exists no limit is chosen. Both are
                    // given the personal liability value coverageE.
                    if (browser.SelectListByIdExists("COVPI"))
                    {
                        if (browser.SelectListByIdSetByValue("COVPI", coverageE, "Highlight", "Blur", "NoRegEx", "Change", "Focus-Click-Select-Click-Blur") == "NoPage") return "";
                    }
                    else if (browser.SelectListByIdExists("COV2482"))
                    {
                        if (browser.SelectListByIdSetByValue("COV2482", coverageE, "Highlight", "Blur", "NoRegEx", "Change", "Focus-Click-Select-Click-Blur") == "NoPage") return "";
                    }
                }

                // Loss assessment is driven by the presence of a lossAssessment value, not by an
                // ho flag.
                if (!string.IsNullOrEmpty(lossAssessment))
                {
                    fieldId = GetCheckboxIdByLabel("Loss Assessment Coverage");
                    if (!string.IsNullOrEmpty(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment Coverage", LogFileName);
                        if (browser.CheckBoxByIdCheck(fieldId, "Highlight", "Blur") == "NoPage") return "";
                        if (browser.SelectListByIdSetBySelection("COV0435", lossAssessment, "Highlight", "Blur", "NoRegEx") == "NoPage") return "";
                    }
                }


                if (ho.IdentityTheft)
                {
                    fieldId = GetCheckboxIdByLabel("Identity Fraud Expense");
                    if (!string.IsNullOrEmpty(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Identity Theft", LogFileName);
                        if (browser.CheckBoxByIdCheck(fieldId, "Highlight", "Blur", "NoRegEx") == "NoPage") return "";
                    }
                }
                // The status message is shown even when neither label is found and nothing is
                // changed.
                infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName);
                fieldId = GetCheckboxIdByLabel("Personal Property Replacement");
                if (string.IsNullOrWhiteSpace(fieldId))
                    fieldId = GetCheckboxIdByLabel("Personal Property Rplmt Cost");
                if (!string.IsNullOrEmpty(fieldId))
                {
                    //Personal property replacement is generally checked by default
                    //Only uncheck if desired off.
                    if (ho.OptionalPersonalPropertyReplacementCost)
                    {
                        if (browser.CheckBoxByIdCheck(fieldId, "Highlight", "Blur", "NoRegEx") == "NoPage") return "";
                    }
                    else
                    {
                        // The NoWait option skips the helper's own wait; the one-tick pause that
                        // follows takes its place.
                        if (browser.CheckBoxByIdUnCheck(fieldId, "Highlight", "NoWait", "NoRegEx") == "NoPage") return "";
                        CF.WaitUsingTicks(1);//Provide time for the uncheck to process
                    }
                }


                //Program Specific
                //Screened Area
                if (!string.IsNullOrEmpty(screenCoverage))
                {
                    // The id from the label lookup is used without a blank check here.
                    fieldId = GetCheckboxIdByLabel("Ltd Hurr for Pool Cages or Scr");
                    infoBox.Update(browser.SafehWnd(), "Setting Screen Coverage", LogFileName);
                    if (browser.CheckBoxByIdCheck(fieldId, "Highlight", "Blur") == "NoPage") return "";
                    if (browser.SelectListByIdSetBySelection("COVHSCR", screenCoverage, "Highlight", "Blur") == "NoPage") return "";
                }
                //Condo Coverages
                if (formType == "HO6")
                {
                    // Condo forms always check the special Coverage A option, and also the
                    // rented-to-others option when the usage type is "Rental".
                    fieldId = GetCheckboxIdByLabel("Unit Owners Special Coverage A");
                    infoBox.Update(browser.SafehWnd(), "Setting Unit Owners Special Coverage A ", LogFileName);
                    if (browser.CheckBoxByIdCheck(fieldId, "Highlight", "Blur") == "NoPage") return "";
                    if (ho.UsageType == "Rental")
                    {
                        fieldId = GetCheckboxIdByLabel("Unit Owners Rented to Others");
                        infoBox.Update(browser.SafehWnd(), "Setting Unit Owners Rented to Others", LogFileName);
                        if (browser.CheckBoxByIdCheck(fieldId, "Highlight", "Blur") == "NoPage") return "";
                    }
                }
                //Earthquake
                if (!string.IsNullOrWhiteSpace(earthquakeDeductible))
                {
                    // The same label is looked up twice, once for its checkbox and once for its
                    // select list, which then takes the deductible by option text.
                    fieldId = GetCheckboxIdByLabel("Earthquake Coverage");
                    infoBox.Update(browser.SafehWnd(), "Setting Earthquake Coverage", LogFileName);
                    if (browser.CheckBoxByIdCheck(fieldId, "Highlight", "Blur") == "NoPage") return "";
                    fieldId = GetSelectListIdByLabel("Earthquake Coverage");
                    infoBox.Update(browser.SafehWnd(), "Setting Earthquake Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection(fieldId, earthquakeDeductible, "Highlight", "Blur") == "NoPage") return "";
                }
                //Equipment Breakdown
                if (ho.EquipmentBreakdown)
                {
                    // Equipment breakdown is checked only when its label is found on the page.
                    fieldId = GetCheckboxIdByLabel("Equip Breakdown Mutual Boiler");
                    if (!string.IsNullOrEmpty(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Equipment Breakdown", LogFileName);
                        if (browser.CheckBoxByIdCheck(fieldId, "Highlight", "Blur", "NoRegEx") == "NoPage") return "";
                    }
                }
                #endregion
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Coverage page complete. Clicked Next Page", LogFileName);
                // This Next Page click also passes the FireJQChg option, as do the repeated clicks
                // in the loop below.
                if (browser.ButtonByValueClick("Next Page", "NoRegEx", "Highlight", "FireJQChg", "Blur") == "NoPage") return "";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Coverage page complete. Verify Entries and Click Next Page", LogFileName, true);
            }
            closed = false;
            // COCCOV03 marks this page; each tick calls CheckForErrors2, and in handsFree mode
            // inspects the MB_content message box.
            while (browser.TextBoxByIdExists("COCCOV03") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);


                #region "Check For Changes"
                CheckForErrors2();
                if (handsFree)
                {
                    string results = browser.DivByIdGetText("MB_content");
                    if (!string.IsNullOrEmpty(results))
                    {
                        // The first matching message wins, and unrecognised messages are left
                        // alone while the loop keeps waiting.
                        if (results.Contains("Medical Payments to Others must be $5,000"))
                        {
                            // coverageF is overwritten, so any later use sees the minimum. The
                            // retry selects by visible text, whereas the first pass set COVF by
                            // value.
                            coverageF = "$5,000 Per Person";
                            browser.ButtonByValueClick("Close", "NoRegEx", "Highlight");
                            infoBox.Update(browser.SafehWnd(), "Setting Medical Payments to minimum required", LogFileName);
                            if (browser.SelectListByIdSetBySelection("COVF", coverageF, "Blur", "Highlight", "Change", "Focus-Click-Select-Click-Blur") == "NoPage") return "";
                            infoBox.Update(browser.SafehWnd(), "Updated Medical payments and Clicked Next Page again", LogFileName);
                            if (browser.ButtonByValueClick("Next Page", "NoRegEx", "Highlight", "FireJQChg", "Blur") == "NoPage") return "";
                        }
                        else if (results.Contains("Can not Have PP Replacement Cost, Cov C Below Minimum Percentage"))
                        {
                            // Only Texas quotes are adjusted, with Personal Property forced to "30
                            // Percent"; for other states the message stays and the loop keeps
                            // polling.
                            if (ho.State == "TX")
                            {
                                coverageCPct = "30 Percent";
                                infoBox.Update(browser.SafehWnd(), "Setting Personal Property to minimum", LogFileName);
                                if (browser.SelectListByIdSetBySelection("COVC", coverageCPct, "Blur", "Highlight", "Change") == "NoPage") return "";
                                infoBox.Update(browser.SafehWnd(), "Updated Personal Property and Clicked Next Page again", LogFileName);
                                if (browser.ButtonByValueClick("Next Page", "NoRegEx", "Highlight", "FireJQChg", "Blur") == "NoPage") return "";
                            }
                        }
                        else if (results.Contains("Loss of Use Limit is Below Minimum"))
                        {
                            // Only Florida quotes are adjusted. Loss of Use becomes 20000 in a
                            // text box whose id depends on the form: HO3 uses COCCOV04, HO6 uses
                            // COCCOV03 (the same id the loop polls), and HO4 uses COCCOV02. Any
                            // other form sets nothing but still clicks Next Page.
                            if (ho.State == "FL")
                            {
                                coverageD = "20000";
                                infoBox.Update(browser.SafehWnd(), "Setting Loss Of Use to minimum", LogFileName);
                                if (formType == "HO3")
                                {
                                    if (browser.TextBoxByIdSetValue("COCCOV04", coverageD, "Blur", "Highlight","Change") == "NoPage") return "";
                                }
                                else if (formType == "HO6")
                                {
                                    if (browser.TextBoxByIdSetValue("COCCOV03", coverageD , "Blur", "Highlight", "Change") == "NoPage") return "";
                                }
                                else if (formType == "HO4")
                                {
                                    if (browser.TextBoxByIdSetValue("COCCOV02", coverageD, "Blur", "Highlight", "Change") == "NoPage")
                                        return "";
                                }
                                 
                                infoBox.Update(browser.SafehWnd(), "Updated Loss Of Use and Clicked Next Page again", LogFileName);
                                if (browser.ButtonByValueClick("Next Page", "NoRegEx", "Highlight", "FireJQChg", "Blur") == "NoPage") return "";
                            }

                        }
                    }
                }
                #endregion
            }
            // Runs only after the coverage page is gone or a global flag stopped the wait.
            SpinnerWait(2,infoBox);
            return "";
        }
        /// <summary>
        /// Returns "" when browser is not an AutomateChrome, when no cell matches, or when any
        /// driver call throws, including an index past the end of an empty result.
        /// </summary>
        private string GetFieldIDByLabel(string text)
        {
            //Searches the page for the passed table row text...Next the following sibling element is located
            //Matching the element type of TextBox, and returns the id.
            //This is used when a page displays input fields dynamically. So the id is unknown for search
            try
            {
                AutomateChrome ac = browser as AutomateChrome;
                if (ac != null)
                {
                    var tds = ac._driver.FindElements(By.TagName("td"));
                    // This is a case-sensitive substring match on the first td in document order.
                    // A cell's Text includes its nested elements' text, so an enclosing cell can
                    // match before the inner one; "Loss of Use" would also match a cell reading
                    // "Loss of Use Limit".
                    IWebElement element = tds.FirstOrDefault(t => t.Text.Contains(text));
                    if (element != null)
                    {
                        element = element.FindElement(By.XPath("following-sibling::*"));
                        // The id comes from the first element the XPath query returns, relative to
                        // the nearest following sibling found above.
                        string id = element.FindElements(By.XPath("$//input[@type='text']"))[0].GetAttribute("id");
                        return id;
                    }
                }
            }
            catch { }
            return "";
        }
        #region "Premium Section"
        /// <summary>
        /// Reads the quote number and premium, closes any dialog, and records current coverages. If
        /// no premium was read, it waits and reads once more. A found premium is stored on PQ and a
        /// quote entry is created; handsFree runs then log out and close the site, while others
        /// prompt the user to do so.
        /// </summary>
        private string PremiumPage2()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);
            CF.WaitUsingTicks(2);
            // Cleared first because GetQuoteInfo leaves them unchanged when a value is not found,
            // so an empty theQuote afterwards means no premium was read.
            theQuote = "";
            pid = "";
            GetQuoteInfo();




            // A dialog is closed only after the first read, so that read happens with any dialog
            // still open.
            if (browser.ButtonByValueExists("Close"))
                browser.ButtonByValueClick("Close");

            GetCurrentCoverages();

            if (string.IsNullOrEmpty(theQuote))
            {
                CF.WaitUsingTicks(2);
                GetQuoteInfo();
            }





            // When no premium was read, nothing is stored or created and the method goes straight
            // to the final wait.
            if (!string.IsNullOrEmpty(theQuote))
            {
                PQ.PolicyId = pid;
                PQ.PremiumText = CF.GetNumbersOnly(theQuote);

                if (handsFree)
                {
                    CreateQuote();
                    browser.LinkByTextClick("Logout");
                    valid = false;
                    browser.Close();
                    // Polls until the browser URL, lowercased, no longer contains the site's
                    // domain after Close.
                    while (browser.GETURL().ToLower().Contains("bankersinsurance.com"))
                        CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "", LogFileName);
                }
                else
                {
                    // The user is prompted before CreateQuote runs, so the entry can be adjusted
                    // while it is being added.
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Logout and Close Bankers site to continue with the next quote", LogFileName, true);
                }
            }
            // The "content" div marks the site's pages; the method returns only after it
            // disappears or a global flag is set.
            while (browser.DivByIdExists("content", "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            return "";
        }
        /// <summary>
        /// Each value is found by a label cell with this exact text, unlike the substring match
        /// used elsewhere. The code climbs two parent levels, takes the second tr under that
        /// element, and reads cell 3 for the quote number or cell 1 for the premium. Each value has
        /// its own try so a failure on one does not block the other; a failed read leaves the field
        /// unchanged.
        /// </summary>
        private void GetQuoteInfo()
        {
            #region "Get Policyid"
            try
            {
                AutomateChrome ac = browser as AutomateChrome;
                if (ac != null)
                {
                    var tds = ac._driver.FindElements(By.TagName("td"));
                    IWebElement t = tds.FirstOrDefault(t2 => t2.Text == "Quote Number");
                    if (t != null)
                    {
                        // The first step reaches the label's row, the second that row's container,
                        // so the tr search runs over every row in that container, nested rows
                        // included.
                        t = t.FindElement(By.XPath("./.."));
                        t = t.FindElement(By.XPath("./.."));
                        pid = t.FindElements(By.TagName("tr"))[1].FindElements(By.TagName("td"))[3].Text;
                    }
                }
            }
            catch { }
            #endregion
            #region "Get Premium"
            try
            {
                AutomateChrome ac = browser as AutomateChrome;
                if (ac != null)
                {
                    var tds = ac._driver.FindElements(By.TagName("td"));
                    IWebElement t = tds.FirstOrDefault(t2 => t2.Text == "Initial Payment");
                    if (t != null)
                    {
                        t = t.FindElement(By.XPath("./.."));
                        t = t.FindElement(By.XPath("./.."));
                        theQuote = t.FindElements(By.TagName("tr"))[1].FindElements(By.TagName("td"))[1].Text;
                        // Any ".00" is removed before the GetNumbersOnly filter, e.g. "$1,234.00"
                        // becomes "$1,234" first.
                        theQuote = theQuote.Replace(".00", "");
                        theQuote = CF.GetNumbersOnly(theQuote);
                    }
                }
            }
            catch { }
            #endregion
        }
        #endregion
    }
}
