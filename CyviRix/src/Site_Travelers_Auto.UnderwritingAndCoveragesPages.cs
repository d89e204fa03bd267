/*
 * Fills in the underwriting and coverages tabs of a carrier's quoting web page through the browser
 * automation wrapper, then waits for the page to move on. Each page method fills its fields only
 * on the first call, guarded by its Visited flag. It then either clicks the continue button
 * (handsFree) or asks the user to verify and continue, and polls the active tab text until it
 * changes. CoveragesPage calls AddCoverageForVehicle once per autosList entry, and only index 0
 * also sets the policy-wide coverages. The shared fields fieldID, controlId, aqMessages and
 * uninsuredMotoristPropertyDamage are overwritten or appended across these calls.
 */
namespace CyviRix
{

    public sealed partial class Site_Travelers_Auto : CyviRix.Automation.WebSiteAutoCarrier
    {   
        #region Underwriting Page
        /// <summary>
        /// Returns "" when it finishes, and also when a field setter reports "NoPage" during the
        /// fill, which leaves the remaining fields unset. It returns "NoPage" only when the
        /// continue button click fails.
        /// </summary>
        private string UnderwritingPage()
        {
            // Step messages pass false as the last argument; the verify prompts at the end and the
            // dialog question pass true.
            infoBox.Update(browser.SafehWnd(), "Underwriting Page", LogFileName, false);

            // The flag is set before any field is filled, so a later call for this tab skips
            // straight to the continue-and-wait step, even if the first fill stopped early on
            // "NoPage".
            if (!UnderwritingPageVisited)
            {
                UnderwritingPageVisited = true;

                // fieldID is a shared field that each lookup overwrites, so it only ever holds the
                // id of the most recently looked-up control.
                fieldID = GetControlIdForSelectList("*Insurance Status", 0);

                infoBox.Update(browser.SafehWnd(), "Setting Insurance Status", LogFileName, false);
                // A "NoPage" result from a setter ends the method at once with "", so no later
                // question is answered on this visit.
                if (browser.SelectListByIdSetBySelection(fieldID, currentlyInsured, "Highlight", "FireJQChg") == "NoPage")
                    return "";

                fieldID = GetControlIdForTextBox("*Current Auto Insurance Carrier", 0);

                // The carrier is typed only when the box is still empty and a carrier value
                // exists, so text already in the box is kept.
                if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(fieldID)) && !string.IsNullOrWhiteSpace(autoPolicy.CurrentCarrier))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Current Auto Carrier", LogFileName, false);
                    // The text is typed key by key and then Tab is pressed. "DontVerify" is passed
                    // here, so the result is checked by hand below after a two-tick wait.
                    if (browser.TextBoxByIdTypeUsingKeyboard(fieldID, autoPolicy.CurrentCarrier, 0.1, "Highlight", "FireJQChg", "PressTab", "DontVerify") == "NoPage")
                        return "";
                    CF.WaitUsingTicks(2);
                    // If the box is still empty after the wait, the typed carrier was not kept.
                    // The fixed text "Other Companies/Company Car" is typed instead, with a
                    // shorter key delay and without "DontVerify".
                    if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(fieldID)) && !string.IsNullOrWhiteSpace(autoPolicy.CurrentCarrier))
                    {
                        if (browser.TextBoxByIdTypeUsingKeyboard(fieldID, "Other Companies/Company Car", 0.01, "Highlight", "FireJQChg", "PressTab") == "NoPage")
                            return "";
                    }
                }

                // Any value containing "No Prior" sets only the reason list. Any other non-blank
                // value sets the expiration date and the prior bodily injury limits. Only the
                // exact text "Currently Insured" also sets continuous insurance and time with the
                // carrier. A blank status skips all of this.
                if (!string.IsNullOrWhiteSpace(currentlyInsured))
                {
                    if (currentlyInsured.Contains("No Prior"))
                    {
                        fieldID = GetControlIdForSelectList("*Reason for No Prior Insurance", 0);

                        infoBox.Update(browser.SafehWnd(), "Setting Reason for No Prior", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(fieldID, noPriorReason, "Highlight", "FireJQChg") == "NoPage")
                            return "";
                    }
                    else
                    {
                        if (currentlyInsured == "Currently Insured")
                        {
                            fieldID = GetControlIdForSelectList("*Continuous Insurance", 0);

                            infoBox.Update(browser.SafehWnd(), "Setting Continuous Insurance", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection(fieldID, continuousInsurance, "Highlight", "FireJQChg") == "NoPage")
                                return "";

                            fieldID = GetControlIdForSelectList("*Length of time with Current Company", 0);

                            infoBox.Update(browser.SafehWnd(), "Setting Length of Time with Current Company", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection(fieldID, yearsWithCurrentCarrier, "Highlight", "FireJQChg") == "NoPage")
                                return "";
                        }

                        // check for same date error
                        policyExpirationDate = autoPolicy.CurrentExpirationDate;
                        // This is a plain string comparison, so it matches only when
                        // CurrentExpirationDate uses the same leading-zero short-date form as
                        // today's date. On a match, tomorrow's date in that form is entered
                        // instead.
                        if (autoPolicy.CurrentExpirationDate == CF.AddLeadingZerosToDate(System.DateTime.Today.ToShortDateString()))
                            policyExpirationDate = CF.AddLeadingZerosToDate(System.DateTime.Today.AddDays(1).ToShortDateString());

                        fieldID = GetControlIdForTextBox("*Current Policy Expiration Date", 0);

                        infoBox.Update(browser.SafehWnd(), "Setting Current Policy Expiration", LogFileName, false);
                        // The date is written straight into the box by value, not typed key by key
                        // like the carrier.
                        if (browser.TextBoxByIdSetValue(fieldID, policyExpirationDate, "Highlight", "FireJQChg") == "NoPage")
                            return "";

                        fieldID = GetControlIdForSelectList("*Current Bodily Injury Limits", 0);

                        infoBox.Update(browser.SafehWnd(), "Setting Prior Bodily Injury Limits", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(fieldID, priorBodilyInjuryLimits, "Highlight", "FireJQChg") == "NoPage")
                            return "";
                    }
                }

                //<! -- Are any vehicles not registered to the Named Insured, resident parents, or resident child<26 of the Named Insured ? -->

                controlId = GetRadioNamebySpanDataLabel("Are any vehicles not registered to the Named Insured, resident parents, or resident child <26 of the Named Insured?");

                // The radio group name is found from its span label text, and an empty result
                // means the question is not on the page. When the question is present, it is
                // always answered "NO".
                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    string answer;
                    answer = "NO";

                    infoBox.Update(browser.SafehWnd(), "Setting Vehicle registered to someone other than the Named Insured", LogFileName, false);

                    if (browser.RadioButtonByNameAndValueClick(controlId, answer, "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                        return "";

                }

                // This radio id is fixed, and the existence check skips pages that lack this
                // question. Hands-free runs answer NO. Otherwise the upper-cased dialog choice is
                // appended to the id prefix, so "No" gives "489156430_NO" and "Yes" gives
                // "489156430_YES".
                if (browser.RadioButtonByIdExists("489156430_NO"))
                {
                    if (handsFree)
                        controlId = "489156430_NO";
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Are any vehicles titled to a business?", LogFileName, true);
                        // SetCoordinates fills xCoordinate and yCoordinate, which place the dialog
                        // created on the next line.
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Are any vehicles titled to a business?";
                        CB.cboComboBox.DataSource = yesNoList;
                        CB.cboComboBox.SelectedItem = "No";
                        CB.lblEntry.Text = "";
                        CB.TopMost = true;
                        // ShowDialog blocks until the user closes the dialog, so the answer is
                        // read only after that.
                        CB.ShowDialog();
                        controlId = "489156430_" + CB.cboComboBox.Text.ToUpper();
                    }


                    infoBox.Update(browser.SafehWnd(), "Setting Are any vehicles titled to a business?", LogFileName, false);
                    if (browser.RadioButtonByIdClick(controlId, "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                        return "";
                    CB = null;
                }

                controlId = GetRadioNamebySpanDataLabel("Is any driver in the household currently without a valid drivers license?");

                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting without a Valid Drivers License", LogFileName, false);
                    // The noValidDriversLicense value is used directly as the radio value to click
                    // within the named group.
                    if (browser.RadioButtonByNameAndValueClick(controlId, noValidDriversLicense, "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                        return "";
                }

                if (browser.RadioButtonByIdExists("3459581955_NO"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Drivers License suspended or revoked", LogFileName, false);
                    // Existence is tested on the "_NO" radio id, but the click goes by group name
                    // and the driversLicenseSuspended value, so either answer can be chosen.
                    if (browser.RadioButtonByNameAndValueClick("3459581955", driversLicenseSuspended, "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                        return "";
                }

                // This and each later fixed-id question is answered NO whenever its radio exists,
                // with no user input.
                if (browser.RadioButtonByIdExists("412006368_NO"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Insurance Fraud", LogFileName, false);
                    if (browser.RadioButtonByIdClick("412006368_NO", "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                        return "";
                }

                if (browser.RadioButtonByIdExists("3945822223_NO"))
                {
                    controlId = "3945822223_NO";

                    infoBox.Update(browser.SafehWnd(), "Setting Does anyone in the household have a criminal record?", LogFileName, false);
                    if (browser.RadioButtonByIdClick(controlId, "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                        return "";
                }

                if (browser.RadioButtonByIdExists("425365590_NO"))
                {
                    controlId = "425365590_NO";

                    infoBox.Update(browser.SafehWnd(), "Setting Has a household member owned or leased a car and been uninsured greater than 30 days?", LogFileName, false);
                    if (browser.RadioButtonByIdClick(controlId, "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                        return "";
                }

                if (browser.RadioButtonByIdExists("3836478341_NO"))
                {
                    controlId = "3836478341_NO";

                    infoBox.Update(browser.SafehWnd(), "Setting Has any company declined, cancelled or refused to renew your auto insurance policy for you or any listed driver in the last 3 years?", LogFileName, false);
                    if (browser.RadioButtonByIdClick(controlId, "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                        return "";
                }

                if (browser.RadioButtonByIdExists("1075194697_NO"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Crime / Theft of Motor Vehicle", LogFileName, false);
                    if (browser.RadioButtonByIdClick("1075194697_NO", "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                        return "";
                }
                if (browser.RadioButtonByIdExists("436051171_NO"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fraudulent Claim", LogFileName, false);
                    if (browser.RadioButtonByIdClick("436051171_NO", "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                        return "";
                }

                if (browser.RadioButtonByIdExists("521000344_NO"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting False / Misleading information", LogFileName, false);
                    if (browser.RadioButtonByIdClick("521000344_NO", "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                        return "";
                }

                // Unlike the radio questions, the residence list has no presence check, so the
                // lookup result goes straight to the setter.
                controlId = GetControlIdForSelectList("*Primary Residence", 0);

                infoBox.Update(browser.SafehWnd(), "Setting Residence Type", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(controlId, residenceType, "Highlight", "FireJQChg") == "NoPage")
                    return "";

                // aqMessages collects notices across the run, and this line is appended on every
                // first visit to the tab.
                aqMessages += "Verify and update underwriting questions before binding.\r\n";

                controlId = GetControlNameForRadioButton("Payroll Deduction Credit", 0);

                // The group is answered "IN" only when a name is found and a visible element
                // matches it, with the name used as a regular expression.
                if (!string.IsNullOrWhiteSpace(controlId) && browser.TextBoxByIdIsVisible(controlId, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Payroll Deduction Credit", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick(controlId, "IN", "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                        return "";

                }

                controlId = GetRadioNamebySpanDataLabel("Has the Named Insured and/or spouse been actively deployed on military duty within the last 5 years?");

                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    string answer;
                    // The answer follows the military flag: true gives "YES" and false gives "NO".
                    answer = military ? "YES" : "NO";
                    infoBox.Update(browser.SafehWnd(), "Setting Has the Named Insured and/or spouse been actively deployed on military duty within the last 5 years?", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick(controlId, answer, "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                        return "";
                }
            }

            // This part runs on every call, including calls where the fill above was skipped.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Underwriting page complete. Clicked Rate Button", LogFileName, false);
                // This is the only path that returns "NoPage", and in that case the wait loop
                // below never runs.
                if (browser.ButtonByIdClick("dynamicContinueButton", "NoRegEx", "Highlight") == "NoPage")
                    return "NoPage";

                CF.WaitUsingTicks(1);
            }
            else
            {            
                // The shorter prompt is shown when a current carrier exists and the status is
                // blank or does not contain "No Prior"; otherwise the longer prompt is shown.
                if (!string.IsNullOrWhiteSpace(autoPolicy.CurrentCarrier) && (string.IsNullOrEmpty(currentlyInsured) || !currentlyInsured.Contains("No Prior")))
                    infoBox.Update(browser.SafehWnd(), "Verify Entries and click Continue", LogFileName, true);
                else
                    infoBox.Update(browser.SafehWnd(), "Underwriting page complete. Verify Entries and Click Continue", LogFileName, true);
            }

            // The loop polls once per tick and runs CheckForError on each pass. It stops when the
            // tab text is no longer "UNDERWRITING", the URL no longer contains the site text, or
            // the global CancelQuoting or NextSite flag is set.
            pageNavText = GetActiveTabText();

            while (pageNavText == "UNDERWRITING" && browser.GETURL().Contains("travelers") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks(1);
                CheckForError();
                pageNavText = GetActiveTabText();
            }

            return "";
        }

        #endregion

        #region Coverages Page
        /// <summary>
        /// Returns null when it finishes and "NoPage" only when the continue click fails. A
        /// "NoPage" inside AddCoverageForVehicle ends only that vehicle, and the loop goes on to
        /// the next one.
        /// </summary>
        private string CoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName, false);

            if (!CoveragesPageVisited)
            {
                CoveragesPageVisited = true;

                // Vehicles are filled in list order, and the index x is also the vehicle's column
                // in the coverage grid. With an empty list nothing is filled, but the continue and
                // wait steps still run.
                for (int x = 0; x < autosList.Count; x++)
                {
                    AddCoverageForVehicle(x);
                }
            }

            // This is the same continue-or-prompt step as on the underwriting tab, with the prompt
            // asking the user to click Rate.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Coverages page complete. Clicked Rate Button", LogFileName, false);
                if (browser.ButtonByIdClick("dynamicContinueButton", "NoRegEx", "Highlight") == "NoPage")
                    return "NoPage";

                CF.WaitUsingTicks(1);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Coverages page complete. Verify Entries and Click Rate", LogFileName, true);
            }

            CyviRix.Automation.AutomateChrome cr;
            cr = browser as CyviRix.Automation.AutomateChrome;
            // The wait below runs only when the browser is the Chrome automation type; with any
            // other browser the method returns at once.
            if (cr != null)
            {
                // The loop keeps waiting while the quote status table's style contains "none". If
                // the table is missing, eStyle stays "" and the loop never runs.
                System.Collections.ObjectModel.ReadOnlyCollection<OpenQA.Selenium.IWebElement> eWEs = cr.FindElementsByXPath(@"//table[@id=""quoteStatus_coverage_Pkg1""]");
                string eStyle = "";
                if (eWEs.Count > 0)
                {
                    eStyle = eWEs[0].GetAttribute("style");
                }

                pageNavText = GetActiveTabText();
                while (pageNavText == "COVERAGES" && eStyle.Contains("none") && browser.GETURL().Contains("travelers") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                {
                    CF.WaitUsingTicks(1);
                    CheckForError();
                    pageNavText = GetActiveTabText();
                    // A failed style read, such as one on an element the page has redrawn, is
                    // ignored, and the previous style stays in place for the loop test.
                    try
                    {
                        eStyle = eWEs[0].GetAttribute("style");
                    }
                    catch
                    {
                    }
                }
            }

            return null;
        }

        ///
        ///  Add coverage starting from left
        ///
        private void AddCoverageForVehicle(int x)
        {
            // The vehicle defaults to autosList[x], but the column header text below can pick a
            // different entry. With a non-Chrome browser, cr is null, so header matching and the
            // policy-wide block are skipped, but the per-vehicle fields from the arrow click
            // onward still run.
            Auto anAuto = autosList[x];
            CyviRix.Automation.AutomateChrome cr;
            cr = browser as CyviRix.Automation.AutomateChrome;
            if (cr != null)
            {
                // The header row is the tr whose text contains "Vehicle Coverage". Its first th is
                // the row label, so vehicle x sits in column x + 1.
                System.Collections.ObjectModel.ReadOnlyCollection<OpenQA.Selenium.IWebElement> cVehHeader = cr.FindElementsByXPath(@"//tr[contains(text(),""Vehicle Coverage"")]");
                if (cVehHeader.Count > 0)
                {
                    System.Collections.ObjectModel.ReadOnlyCollection<OpenQA.Selenium.IWebElement> columns;
                    columns = cVehHeader[0].FindElements(OpenQA.Selenium.By.XPath(".//th"));
                    if ((x + 1) < columns.Count) // aka if we're in the range.
                    {
                        // see if the column title includes the year.
                        OpenQA.Selenium.IWebElement colummHeader;
                        colummHeader = columns[x + 1]; // add 1 for the "vehicle coverage" header" we don't need.
                        // Matching narrows by year, then by upper-cased make, then by upper-cased
                        // model. For example, a "2018 HONDA CIVIC" header with two 2018 vehicles,
                        // a Honda and a Ford, gives sameYA 2 and sameMA 1, so the Honda is chosen.
                        // With no year match, or with several year-and-make matches but no model
                        // match, the default is kept. Among several model matches, the first is
                        // taken.
                        System.Collections.Generic.List<Auto> sameYA = autosList.FindAll(y => colummHeader.Text.Contains(y.Year.ToString()));
                        if (sameYA.Count > 1)
                        {
                            System.Collections.Generic.List<Auto> sameMA = sameYA.FindAll(y => colummHeader.Text.Contains(y.Make.ToUpper()));
                            if (sameMA.Count > 1)
                            {
                                System.Collections.Generic.List<Auto> sameSA = sameMA.FindAll(y => colummHeader.Text.Contains(y.Model.ToUpper()));
                                if (sameSA.Count >= 1)
                                    anAuto = sameSA[0];
                            }
                            else if (sameMA.Count == 1)
                            {
                                anAuto = sameMA[0];
                            }
                        }
                        else if (sameYA.Count == 1)
                        {
                            anAuto = sameYA[0];
                        }
                    }
                }

                // Policy-wide coverages are set only on the first vehicle's pass, so their lookups
                // use column 0.
                if (x == 0)
                {
                    // <!-- We set comprehensive and collision coverages field a few lines down -->

                    if (!string.IsNullOrEmpty(plan))
                    {
                        // The plan list is reached by going from the label up to its parent, then
                        // to the next sibling, then taking the first select inside it. Any failure
                        // on that path is ignored, and the existence check below decides whether
                        // anything is set.
                        System.Collections.ObjectModel.ReadOnlyCollection<OpenQA.Selenium.IWebElement> eWEs = cr.FindElementsByXPath(@"//label[text()=""*Responsible Driver Plan""]");

                        if (eWEs.Count > 0)
                        {
                            try
                            {
                                controlId = cr.NextSibling(cr.Parent(eWEs[0], 1, "*"), 1).FindElements(OpenQA.Selenium.By.XPath(".//select"))[0].GetAttribute("id");
                            }
                            catch
                            { }
                        }

                        if (browser.SelectListByIdExists(controlId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Responsible Driver Plan", LogFileName, false);
                            // The plan is matched against the option value, while the other lists
                            // here are set by selection.
                            if (browser.SelectListByIdSetByValue(controlId, plan, "Highlight", "FireJQChg") == "NoPage")
                                return;
                        }
                    }

                    controlId = GetControlIdForSelectList("*Lawsuit Option", x);

                    // The lawsuit option is forced to "No Limitation" only when a PIP limit is
                    // present, and a notice about it is added to aqMessages.
                    if (!string.IsNullOrWhiteSpace(controlId) && !string.IsNullOrWhiteSpace(PIPLimit))
                    {
                        aqMessages += "Lawsuit options set to No Limitation.\r\n";
                        infoBox.Update(browser.SafehWnd(), "Setting Lawsuit Option", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(controlId, "No Limitation", "Highlight", "FireJQChg") == "NoPage")
                            return;
                    }

                    //<!-- Bodily Injury -->
                    controlId = "";

                    try
                    {
                        // The third label with text "Liability" is used, along with its table row
                        // and that row's x-th select. Any failure, such as fewer than three labels
                        // or too few selects, leaves controlId empty, so the label lookup below
                        // takes over.
                        OpenQA.Selenium.IWebElement theLabel = cr.FindElementsByXPath(@"//label[text()=""Liability""]")[2];
                        OpenQA.Selenium.IWebElement theRow = cr.ContainingTableRow(theLabel);
                        System.Collections.ObjectModel.ReadOnlyCollection<OpenQA.Selenium.IWebElement> theSelects = theRow.FindElements(OpenQA.Selenium.By.XPath(".//select"));
                        controlId = theSelects[x].GetAttribute("id");
                    }
                    catch
                    {
                    }

                    if (string.IsNullOrWhiteSpace(controlId))
                        controlId = GetControlIdForSelectList("*Liability", x);

                    infoBox.Update(browser.SafehWnd(), "Setting Liability", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(controlId, bodilyInjury, "Highlight", "FireJQChg") == "NoPage")
                        return;

                    //<!-- Property Damage -->
                    if (!string.IsNullOrWhiteSpace(propertyDamage))
                    {
                        controlId = GetControlIdForSelectList("*Property Damage", x);

                        infoBox.Update(browser.SafehWnd(), "Setting Property Damage", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(controlId, propertyDamage, "Highlight", "FireJQChg") == "NoPage")
                            return;
                    }

                    // With no PIP limit, every "_1" in the found radio id becomes "_0", so a
                    // different radio in the group is clicked. For example, "abc_1" becomes
                    // "abc_0". A disabled radio is left alone.
                    controlId = GetControlIdForRadioButton("*Personal Injury Protection", 0, 0);

                    if (!string.IsNullOrWhiteSpace(controlId) && !browser.RadioButtonByIdIsDisabled(controlId))
                    {
                        if (string.IsNullOrWhiteSpace(PIPLimit))
                        {
                            controlId = controlId.Replace("_1", "_0");
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting PIP", LogFileName, false);
                        if (browser.RadioButtonByIdClick(controlId, "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                            return;
                    }

                    controlId = GetControlIdForSelectList("*PIP Limit", x);

                    if (!string.IsNullOrWhiteSpace(controlId) && !string.IsNullOrWhiteSpace(PIPLimit))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting PIP Limit", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(controlId, PIPLimit, "Highlight", "FireJQChg") == "NoPage")
                            return;
                    }

                    controlId = GetControlIdForSelectList("*PIP Work Loss Exclusion", x);

                    if (!string.IsNullOrWhiteSpace(controlId) && !string.IsNullOrWhiteSpace(pipWorkLoss))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting PIP Work Loss Exclusion", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(controlId, pipWorkLoss, "Highlight", "FireJQChg") == "NoPage")
                            return;
                    }

                    //<!-- PIP Deductible -->
                    if (!string.IsNullOrWhiteSpace(pipDeductible))
                    {
                        controlId = GetControlIdForSelectList("*PIP Deductible", x);

                        if (!string.IsNullOrWhiteSpace(controlId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting PIP Deductible", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection(controlId, pipDeductible, "Highlight", "FireJQChg") == "NoPage")
                                return;
                        }

                        controlId = GetControlIdForSelectList("*PIP Ded Applicability", x);

                        if (!string.IsNullOrWhiteSpace(controlId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting PIP Deductible Applicability", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection(controlId, pipDeductibleAppl, "Highlight", "FireJQChg") == "NoPage")
                                return;
                        }

                        controlId = GetControlIdForSelectList("*Addl Personal Injury Protection", x);

                        if (!string.IsNullOrWhiteSpace(controlId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Additional PIP", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection(controlId, addPIP, "Highlight", "FireJQChg") == "NoPage")
                                return;
                        }
                    }

                    // <!-- Uninsured Motorist -->

                    controlId = GetControlIdForSelectList("*Uninsured Motorist", x);
                    // Three lookups are tried in order: the plain label first, then two calls to
                    // GetSCControlIdForSelectList, one with the combined UM/UIM label and one with
                    // the plain label.
                    if (string.IsNullOrWhiteSpace(controlId))
                        controlId = GetSCControlIdForSelectList("*Uninsd/Underinsd Motorist", x);

                    if (string.IsNullOrWhiteSpace(controlId))
                        controlId = GetSCControlIdForSelectList("*Uninsured Motorist", x);

                    // When a list is found and a UM value exists, the stacking radio is also set.
                    // Its id is the group name plus "_ST" when StackedCoverage is true and "_NS"
                    // otherwise.
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        if (!string.IsNullOrWhiteSpace(uninsuredMotorist))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection(controlId, uninsuredMotorist, "Highlight", "FireJQChg") == "NoPage")
                                return;

                            controlId = GetControlNameForRadioButton("*Uninsd/Underinsd Motorist Stacking", x);
                            if (!string.IsNullOrWhiteSpace(controlId))
                            {
                                if (autoPolicy.StackedCoverage)
                                    controlId += "_ST";
                                else
                                    controlId += "_NS";
                                infoBox.Update(browser.SafehWnd(), "Setting Uninsd/Underinsd Motorist Stacking", LogFileName, false);
                                if (browser.RadioButtonByIdClick(controlId, "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                                    return;
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            // This fallback runs only when none of the lookups found a list. It
                            // uses the third matching td label when there are more than two
                            // matches and the first otherwise, goes to its parent row, and takes
                            // the x-th select. With no match, indexing throws, the error is
                            // ignored, and controlId stays empty.
                            System.Collections.ObjectModel.ReadOnlyCollection<OpenQA.Selenium.IWebElement> eWEs = cr.FindElementsByXPath(@"//td[text()=""*Uninsd/Underinsd Motorist""]");
                            OpenQA.Selenium.IWebElement theLabel = null;
                            if (eWEs.Count > 2)
                            {
                                theLabel = eWEs[2];
                            }
                            else
                            {
                                theLabel = eWEs[0];
                            }
                            OpenQA.Selenium.IWebElement theRow = cr.Parent(theLabel, 1, "*");
                            System.Collections.ObjectModel.ReadOnlyCollection<OpenQA.Selenium.IWebElement> theSelects = theRow.FindElements(OpenQA.Selenium.By.XPath(".//select"));
                            controlId = theSelects[x].GetAttribute("id");
                        }
                        catch
                        { }

                        if (!string.IsNullOrWhiteSpace(controlId) && !string.IsNullOrWhiteSpace(uninsuredMotorist))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Uninsured / Underinsured Motorist", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection(controlId, uninsuredMotorist, "Highlight", "FireJQChg") == "NoPage")
                                return;
                            // On this fallback path, the stacking radio is set only when the FL
                            // flag is true.
                            if (FL)
                            {
                                controlId = GetControlNameForRadioButton("*Uninsd/Underinsd Motorist Stacking", x);
                                if (autoPolicy.StackedCoverage)
                                    controlId += "_ST";
                                else
                                    controlId += "_NS";
                                if (!string.IsNullOrWhiteSpace(controlId))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Uninsd/Underinsd Motorist Stacking", LogFileName, false);
                                    if (browser.RadioButtonByIdClick(controlId, "Highlight", "FireJQChg", "UseJavaScript") == "NoPage")
                                        return;
                                }
                            }
                        }
                    }

                    // <!-- Uninsured Motorist Property Damage -->

                    controlId = GetControlIdForSelectList("*Uninsured Motorist PD", x);
                    if (string.IsNullOrWhiteSpace(controlId))
                        controlId = GetSCControlIdForSelectList("*Uninsd/Underinsd Motorist PD", x);

                    if (string.IsNullOrWhiteSpace(controlId))
                        controlId = GetControlIdForSelectList("Underinsd Motorist PD", x);

                    // UM property damage is set only when its list is found and enabled.
                    if (!string.IsNullOrWhiteSpace(controlId) && !browser.SelectListByIdIsDisabled(controlId))
                    {               // list is enabled
                        // For TX or SC, the value is recomputed from the vehicle's UMPDLimit only
                        // when the UM choice is blank or lacks "PD". Otherwise
                        // uninsuredMotoristPropertyDamage keeps whatever value it already holds.
                        if (TX || SC)
                        {
                            if (string.IsNullOrWhiteSpace(uninsuredMotorist) || !uninsuredMotorist.Contains("PD"))
                            {
                                uninsuredMotoristPropertyDamage = GetUninsuredMotoristPropertyDamage(anAuto.UMPDLimit);
                            }
                        }
                        else
                        {
                            uninsuredMotoristPropertyDamage = GetUninsuredMotoristPropertyDamage(anAuto.UMPDLimit);
                        }
                        try
                        {
                            // This caps UMPD at the property damage limit. For example, a UMPD of
                            // 50000 with a property damage limit of 25000 becomes 25000. If either
                            // conversion throws, the cap is skipped and the value is left
                            // unchanged.
                            if (CF.ConvertStringToInteger(uninsuredMotoristPropertyDamage) > CF.ConvertStringToInteger(propertyDamage))
                                uninsuredMotoristPropertyDamage = propertyDamage;
                        }
                        catch
                        { }

                        if (!string.IsNullOrWhiteSpace(uninsuredMotoristPropertyDamage))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist Property Damage", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection(controlId, uninsuredMotoristPropertyDamage, "Highlight", "FireJQChg") == "NoPage")
                                return;
                        }
                    }

                    // The underinsured list gets the same value as uninsured motorist, and the
                    // SC-specific lookup is tried only for SC.
                    controlId = GetControlIdForSelectList("*Underinsured Motorist", x);
                    if (string.IsNullOrWhiteSpace(controlId) && SC)
                        controlId = GetSCControlIdForSelectList("*Underinsured Motorist", x);

                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Additional PIP", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(controlId, uninsuredMotorist, "Highlight", "FireJQChg") == "NoPage")
                            return;
                    }

                    // The underinsured PD list gets the UMPD value worked out above, including the
                    // property damage cap.
                    controlId = GetControlIdForSelectList("*Underinsured Motorist PD", x);
                    if (string.IsNullOrWhiteSpace(controlId) && SC)
                        controlId = GetSCControlIdForSelectList("*Underinsured Motorist PD", x);

                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Additional PIP", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(controlId, uninsuredMotoristPropertyDamage, "Highlight", "FireJQChg") == "NoPage")
                            return;
                    }
                }//<!-- End First pass -->
            }

            // Every vehicle after the fourth causes one right-arrow click before its fields are
            // set. For example, x = 4 clicks once and x = 5 clicks again. After each click the
            // code waits two ticks and then waits for the page to finish loading, with a limit of
            // 10.
            if (x > 3) // The coverage grid shows at most 4 vehicle columns at a time.
            {
                //click right arrow.
                infoBox.Update(browser.SafehWnd(), "Clicked Right Arrow", LogFileName, false);
                browser.ImageBySrcClick("rightBtn.png");
                CF.WaitUsingTicks(2);
                browser.WaitForComplete(10);
            }
            // <!-- medical Payments -->
            if (!string.IsNullOrWhiteSpace(medicalPayment))
            {
                // If there is no "*Medical Payments" list, the code falls back to the "*Medical
                // Expense Limit" label. Nothing is set unless a medical payment value exists.
                controlId = GetControlIdForSelectList("*Medical Payments", x);
                if (string.IsNullOrWhiteSpace(controlId))
                {
                    controlId = GetControlIdForSelectList("*Medical Expense Limit", x);
                }

                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Medical Payments ", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(controlId, medicalPayment, "Highlight", "FireJQChg") == "NoPage")
                        return;

                }
            }

            //<!-- Comprehensive -->

            string estValue = GetComprehensive(anAuto.Comprehensive);

            controlId = GetControlIdForSelectList("*Comprehensive", x);

            // The mapped value from GetComprehensive is set only when both that value and the list
            // exist. Collision below follows the same rule with GetCollision.
            if (!string.IsNullOrWhiteSpace(estValue) && !string.IsNullOrWhiteSpace(controlId))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Comprehensive", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(controlId, estValue, "Highlight", "FireJQChg") == "NoPage")
                    return;
            }

            //<!-- Collision -->

            string estValue2 = GetCollision(anAuto.Collision);

            controlId = GetControlIdForSelectList("*Collision", x);

            if (!string.IsNullOrWhiteSpace(estValue2) && !string.IsNullOrWhiteSpace(controlId))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Collision", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(controlId, estValue2, "Highlight", "FireJQChg") == "NoPage")
                    return;
            }

            //<!-- Towing -->

            string estValue3 = GetTowing(anAuto.Towing);

            // When the roadside list is missing, a fixed radio group is used instead. The choice
            // depends on the raw anAuto.Towing value, not the mapped one: blank or "No Coverage"
            // clicks "4084956032_", and anything else clicks "4084956032_1".
            if (!string.IsNullOrWhiteSpace(estValue3))
            {
                controlId = GetControlIdForSelectList("*Roadside Assistance", x);

                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Towing", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(controlId, estValue3, "Highlight", "FireJQChg") == "NoPage")
                        return;
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(anAuto.Towing) || anAuto.Towing == "No Coverage")
                        controlId = "4084956032_";
                    else
                        controlId = "4084956032_1";

                    infoBox.Update(browser.SafehWnd(), "Setting Towing", LogFileName, false);
                    if (browser.RadioButtonByIdClick(controlId, "Highlight", "NoRegEx", "FireJQChg", "UseJavaScript") == "NoPage")
                        return;
                }

            } // <!-- End Towing -->

            //<!-- Rental -->
            string estValue4 = GetRental(anAuto.Rental);

            // Rental is set whenever the mapped value is non-blank, and the setter is called
            // without first checking that the "*Rental ETE" lookup found a list.
            if (!string.IsNullOrWhiteSpace(estValue4))
            {
                controlId = GetControlIdForSelectList("*Rental ETE", x);

                infoBox.Update(browser.SafehWnd(), "Setting Rental", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(controlId, estValue4, "Highlight", "FireJQChg") == "NoPage")
                    return;
            }
        }
        #endregion
    }//Class
}//Name Space
