/*
 * Drives a browser through an online flood-quote flow. It picks the agency location and fills the
 * coverage, deductible and prior-loss fields. It then reads the premium and records the result
 * through CreateQuote, or through CreateZeroQuote when the agency is missing or the rating engine
 * reports errors. Page handlers return "NoPage" as soon as a browser call reports it, and return
 * "" otherwise. Several of them block by polling CF.WaitUsingTicks until a page element goes away
 * or QRGlobals.CancelQuoting or QRGlobals.NextSite is set. The remaining helpers show modal
 * prompts, copy site-derived flood data back into the quoteRush form, and translate user choices
 * into the site's element ids and option labels.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using CyviRix.Automation;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.Extensions;
using OpenQA.Selenium.Support.UI;
using AngleSharp.Text;
using SeleniumExtras.WaitHelpers;
using System.CodeDom;

namespace CyviRix
{
    partial class Site_Torrent_Flood : WebSiteFloodCarrier
    {
        #region Coverages
        /// <summary>
        /// Handles the coverages page. On the first visit it fills coverage type, amounts and
        /// deductible. On every visit it waits for the options panel, records the premium from the
        /// first options row, and then blocks until the page changes.
        /// </summary>
        private string Coverages()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);

            // The visited flag means a return to this page skips the data entry, so user edits
            // made after the first pass are not overwritten.
            if (!CoveragesVisited)
            {
                CoveragesVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Coverage Type", LogFileName);
                // Coverage type is set first because the Building and Contents checks below read
                // coverageType to decide which amount boxes to fill.
                if (browser.SelectListByIdSetBySelection("CoverageType", coverageType, "Highlight", "NoRegEx") == "NoPage") return "NoPage";

                // maxed stays false unless the maximum-coverage control is confirmed selected. Any
                // failure then falls through to typing both amounts by hand.
                bool maxed = false;
                // These are substring tests on the raw strings, so the shortcut is tried whenever
                // both values contain those digit runs.
                if (buildingCoverage.Contains("250000") && contentsCoverage.Contains("100000"))
                {
                    if (browser is AutomateChrome)
                    {
                        AutomateChrome ac = browser as AutomateChrome;
                        string xPath = "//i[contains(@class, \"maxNFIP\")]";
                        try
                        {
                            IWebElement ele = ac._driver.FindElement(By.XPath(xPath));
                            ac.HighlightElement(ele);
                            ele.Click();
                            // A click alone is not trusted; only the selectedRadio class confirms
                            // that the site took the maximum option. A missing element or a failed
                            // click is swallowed by the empty catch.
                            if (ele.GetAttribute("class").Contains("selectedRadio")) maxed = true;
                            infoBox.Update(browser.SafehWnd(), "Building Coverage and Contents Coverage at max, clicking max coverage...", LogFileName);
                        }
                        catch { }
                    }
                }

                // Skipped when maxed, because the maximum option has already set the amounts.
                if (coverageType.Contains("Building") && !maxed)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Coverage", LogFileName);
                    if (browser.TextBoxByIdSetValue("QuoteBuildingCoverage", buildingCoverage, "Highlight", "NoRegEx", "PressTab") == "NoPage") return "NoPage";
                }

                if (coverageType.Contains("Contents") && !maxed)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting contents coverage, rounding up to nearest 1000", LogFileName);
                    // contentsCoverage must be a plain integer string; Convert.ToInt32 throws on
                    // text such as separators or decimals.
                    int coverageAmount = Convert.ToInt32(contentsCoverage);
                    // Rounds to the nearest thousand, with halves going up. For example, 12499 has
                    // remainder 499 and becomes 12000, while 12500 has remainder 500 and becomes
                    // 12500 + 500 = 13000.
                    int roundedAmount = ((coverageAmount % 1000) >= 500) ? (coverageAmount + (1000 - coverageAmount % 1000)) : (coverageAmount - coverageAmount % 1000);
                    string roundedCoverage = roundedAmount.ToString();
                    if (browser.TextBoxByIdSetValue("QuoteContentsCoverage", roundedCoverage, "Highlight", "NoRegEx", "PressTab") == "NoPage") return "NoPage";
                }

                // The deductible list is optional on this page, so it is only set when the "Value"
                // select exists.
                if (browser.SelectListByIdExists("Value"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Value", floodDeductible, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
            }

            // Calculation and premium capture run on every visit, including visits where the entry
            // block above was skipped.
            infoBox.Update(browser.SafehWnd(), "Calculating...", LogFileName);
            if (browser is AutomateChrome)
            {
                AutomateChrome ac = browser as AutomateChrome;
                string premiumText = "";

                string optionsxPath = "//div[@id=\"NFIPOptions\"]"; ;
                // Allows up to 20 seconds for the options panel. A timeout falls to the catch,
                // where the page is scanned for rating errors.
                WebDriverWait wait = new WebDriverWait(ac._driver, TimeSpan.FromSeconds(20));
                try
                {
                    wait.Until(d => d.FindElement(By.XPath(optionsxPath)).Displayed);
                }
                catch
                {
                    // When no errors are found after a timeout, execution continues, and the row
                    // lookup below simply finds nothing.
                    if (CheckForErrors()) return "ErrorsFound";
                }

                // Only the row with id "0" is read, so the premium always comes from the first
                // options row.
                string qpOptionsXpath = "//tr[@id=\"0\"]";
                ReadOnlyCollection<IWebElement> eles = ac._driver.FindElements(By.XPath(qpOptionsXpath));
                if (eles.Count > 0)
                {
                    ReadOnlyCollection<IWebElement> tds = eles[0].FindElements(By.TagName("td"));
                    if(tds.Count > 0)
                    {
                        try
                        {
                            // The premium is the text of the first cell carrying a non-blank
                            // data-premium attribute. If no cell has one, FirstOrDefault yields
                            // null, the .Text access throws and is logged, and premiumText stays
                            // "".
                            premiumText = tds.FirstOrDefault((e) => !string.IsNullOrWhiteSpace(e.GetAttribute("data-premium"))).Text;
                        }
                        catch (Exception ex)
                        {
                            Logging.writeLog("Exception finding premium: " + ex.Message, LogFileName);
                        }

                        // The collapse toggle is clicked when present, presumably so the detail
                        // spans read next can be found; a "NoPage" result aborts the handler.
                        if (browser.SpanByTextExists("Toggle Collapse"))
                        {
                            if (browser.SpanByTextClick("Toggle Collapse", "Highlight") == "NoPage") return "NoPage";
                        }

                        // The tracking-number cell is preferred, and the display_PolicyNumber span
                        // is used only when that cell is blank or missing.
                        string policyNumber = browser.TableCellByIdGetText("trackingNumber");
                        if (string.IsNullOrWhiteSpace(policyNumber)) policyNumber = browser.SpanByNameGetText("display_PolicyNumber");

                        // FQ is filled before CreateQuote because CreateQuote is called with no
                        // arguments; addDesc also gains the premium text.
                        infoBox.Update(browser.SafehWnd(), @"Verify Entries and click add to quote.", LogFileName, true);
                        FQ.EffectiveDate = browser.SpanByIdGetText("display_EffectiveDate");
                        FQ.PolicyId = policyNumber;
                        FQ.PremiumText = premiumText;
                        addDesc += "Quote found for " + premiumText;
                        CreateQuote();
                    }
                }
            }

            // Blocks while the CoverageType select is still on screen, so the caller only advances
            // after navigation or a cancel or next-site request.
            while (browser.SelectListByIdExists("CoverageType") && (!QRGlobals.CancelQuoting && !QRGlobals.NextSite))
            {
                CF.WaitUsingTicks(1);
            }

            return "";
        }
        #endregion

        #region NationalGeneralAgencyLocationPage
        /// <summary>
        /// Logs in under the agency location whose table row contains CLI.AgencyId. If no row
        /// matches, it either records a zero quote and closes the browser (handsFree) or waits for
        /// the user to pick a location.
        /// </summary>
        private string NationalGeneralAgencyLocationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Agency Location Page", LogFileName);

            // Runs once per session; later calls only update the info box and return "".
            if (!NationalGeneralAgencyLocationPageVisited)
            {
                NationalGeneralAgencyLocationPageVisited = true;

                try
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Agency", LogFileName);
                    // selected starts true and is cleared only after a matching row's radio button
                    // is clicked. A true value after the search therefore means the agency was not
                    // found.
                    bool selected = true;
                    string agencyId = CLI.AgencyId;
                    // When no cell has the agency text, the whole Chrome block is skipped and
                    // selected stays true.
                    if (browser.TableCellByTextExists(agencyId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Selecting Agency", LogFileName);
                        try
                        {
                            AutomateChrome ac = browser as AutomateChrome;
                            if (ac != null)
                            {
                                IWebElement agancyChosenLabelEle = ac.FindElementByXPath(
                                    XPathBuilder.Create(agencyId, LogFileName, "td", "text()")
                                    );

                                // The first table on the page is assumed to hold the locations.
                                // With no tables, indexing [0] throws and the empty catch leaves
                                // selected true, so the not-found path runs.
                                IWebElement tableEle = ac._driver.FindElements(By.TagName("table"))[0];
                                if (tableEle != null)
                                {
                                    ReadOnlyCollection<IWebElement> tableRows = ac.TableGetRows(tableEle);
                                    for (int r = 0; r < tableRows.Count; r++)
                                    {
                                        IWebElement row = tableRows[r];
                                        int jrow = 0;
                                        // The header row is counted in r but never matched.
                                        if (row.Text.Contains("AGENCY CODE"))
                                            continue;
                                        else if (row.Text.Contains(agencyId))
                                        {
                                            // The radio group is indexed without the header row,
                                            // so the index is one less than the table row. For
                                            // example, a match at r = 1, the first data row,
                                            // clicks radio 0.
                                            jrow = r = r - 1; // back off 1 to get to the correct radio button
                                            ac.RadioButtonByNameAndIndexClick("gvAgencyLocations", jrow, "Highlight", "UseRegEx");
                                            selected = false;
                                            break;
                                        }
                                    }
                                }

                                // Login is attempted even when no row matched, as long as the
                                // button exists.
                                if(browser.LinkByIdExists("btnLoginWithLocation"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Clicking LogIn", LogFileName);
                                    if (browser.LinkByIdClick("btnLoginWithLocation", "Highlight", "NoRegEx") == "NoPage") return ("Closed Unexpectedly");
                                }
                            }
                        }
                        catch { }
                    }
                    // Reached when the agency was not found, or when an exception in the Chrome
                    // block stopped the search before a click.
                    if (selected)
                    {
                        // In hands-free mode nothing can be chosen, so the quote is marked invalid
                        // with a zero quote, the user is logged out, and the browser is closed.
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), @"Agency with code " + agencyId + " not found", LogFileName, true);
                            CreateZeroQuote("Agency with code " + agencyId + " was not found, please update it in QuoteRUSH Site Manager and try again");
                            valid = false;
                            result = "Agency code not found";

                            infoBox.Update(browser.SafehWnd(), "Clicking Log Out", LogFileName);
                            if (browser.LinkByIdClick("btnLogOut", "Highlight", "NoRegEx") == "NoPage") return ("Closed Unexpectedly");
                            browser.Close();
                        }
                        else
                        {
                            // In interactive mode the method waits until the login button is gone,
                            // meaning the user has picked a location and logged in, or until the
                            // run is cancelled or skipped.
                            infoBox.Update(browser.SafehWnd(), @"Agency with code " + agencyId + " not found, please select an agency manually to continue and update it in QuoteRUSH Site Manager", LogFileName, true);
                            while(browser.LinkByIdExists("btnLoginWithLocation") && (!QRGlobals.CancelQuoting && !QRGlobals.NextSite))
                                CF.WaitUsingTicks(1);
                        }
                    }
                }
                catch { }
            }
            return "";
        }
        #endregion

        #region Utilities
        /// <summary>
        /// Returns the visibility of the "Please calculate" prompt span. A non-Chrome browser, a
        /// missing span, or any lookup exception all yield false.
        /// </summary>
        private bool PremiumWaitSpanExists()
        {
            try
            {
                AutomateChrome ac = browser as AutomateChrome;
                if(ac != null)
                {
                    // The text match is exact, including the trailing period.
                    IWebElement waitSpan = ac.FindElementByXPath(@"//span[text()=""Please calculate to view options.""]");
                    return waitSpan.Displayed;
                }
            }
            catch { }
            return false;
        }
        /// <summary>
        /// Answers "No" to each prior-loss question present on the page, unless the flood record
        /// reports a prior loss. Questions absent from the page are skipped, and the first "NoPage"
        /// click aborts with "NoPage".
        /// </summary>
        private string FillPriorLosses()
        {
            // Only the exact string "Yes" skips these defaults; any other value, including null or
            // empty, gets all "No" answers.
            if (flood.PriorFloodLoss != "Yes") // This sets everything to no by default unless there was a loss
            {
                if (browser.RadioButtonByIdExists("HasPriorFloodLossCondition_No"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Has Prior Flood Loss", LogFileName);
                    if (browser.RadioButtonByIdClick("HasPriorFloodLossCondition_No", "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
                if (browser.RadioButtonByIdExists("LossPaymentTwoMoreThanOneK_No"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting 2 or more loss payments, each more than $1000?", LogFileName);
                    if (browser.RadioButtonByIdClick("LossPaymentTwoMoreThanOneK_No", "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
                if (browser.RadioButtonByIdExists("LossPaymentThreeAnyAmount_No"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting 3 or more loss payments, regardless of the amount?", LogFileName);
                    if (browser.RadioButtonByIdClick("LossPaymentThreeAnyAmount_No", "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
                if (browser.RadioButtonByIdExists("LossPaymentTwoFDRMoreThanOneK_No"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting 2 Federal Disaster Relief Payments each of more than $1000? ", LogFileName);
                    if (browser.RadioButtonByIdClick("LossPaymentTwoFDRMoreThanOneK_No", "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
                if (browser.RadioButtonByIdExists("LossPaymentThreeFDRAnyAmount_No"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting 3 Federal Disaster Relief Payments, Regardless of Amount?  ", LogFileName);
                    if (browser.RadioButtonByIdClick("LossPaymentThreeFDRAnyAmount_No", "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
                if (browser.RadioButtonByIdExists("LossPaymentClaimAndFRDMoreThanOneK_No"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting 1 Flood Insurance Claim payment and 1 Flood Disaster Relief Payment including grants and loans, each more than $1000?", LogFileName);
                    if (browser.RadioButtonByIdClick("LossPaymentClaimAndFRDMoreThanOneK_No", "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
            }
            return "";
        }
        /// <summary>
        /// Pauses minWait ticks, then, if the working-bar overlay is visible, waits up to maxWait
        /// seconds for it to hide. A timeout is swallowed, so callers proceed whether or not
        /// loading finished.
        /// </summary>
        private void WaitForLoader(int minWait = 0, int maxWait=10)
        {
            infoBox.Update(browser.SafehWnd(), "Waiting for loader...", LogFileName);
            // The fixed pause comes first so an overlay that appears slightly late is still caught
            // by the visibility check below.
            if (minWait > 0)
                CF.WaitUsingTicks(minWait);

            if (browser is AutomateChrome)
            {
                AutomateChrome ac = browser as AutomateChrome;
                string xPath = "//div[@id=\"WorkingBarOverlay\"]";
                // When the overlay is already hidden or missing, the method returns right after
                // the optional pause.
                if (browser.DivByIdExists("WorkingBarOverlay") && browser.DivByIdIsVisible("WorkingBarOverlay"))
                {
                    WebDriverWait wait = new WebDriverWait(ac._driver, TimeSpan.FromSeconds(maxWait));
                    try
                    {
                        // The lambda re-finds the overlay on each poll. An exception from a
                        // vanished element ends the wait, and the empty catch absorbs it.
                        wait.Until(d => !d.FindElement(By.XPath(xPath)).Displayed);
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// Gathers the text of the two rating-error panels. If any text is found, it records a zero
        /// quote with that text, marks the run invalid, and blocks until the main error panel is
        /// hidden. The return value reports whether either panel was visible.
        /// </summary>
        private bool CheckForErrors()
        {
            bool errorsFound = false;
            string bodyError = "";
            infoBox.Update(browser.SafehWnd(), "Scanning for errors...", LogFileName);

            // Rating error
            if (browser is AutomateChrome)
            {
                AutomateChrome ac = browser as AutomateChrome;
                // A short 5-second wait gives the error panel time to render. On a page without
                // errors this wait always times out silently.
                WebDriverWait wait = new WebDriverWait(ac._driver, TimeSpan.FromSeconds(5));

                try
                {
                    wait.Until(ExpectedConditions.ElementIsVisible(
                        By.XPath("//div[@id=\"NFIPRatingEngineErrorMessages\"]")));
                }
                catch { }
            }
            // Texts are joined with " | ". If only the second panel is visible, bodyError
            // therefore starts with " | ".
            if (browser.DivByIdExists("NFIPRatingEngineErrorMessages") && browser.DivByIdIsVisible("NFIPRatingEngineErrorMessages"))
            {
                bodyError += browser.DivByIdGetText("NFIPRatingEngineErrorMessages");
                errorsFound = true;
            }
            if (browser.DivByIdExists("RateErrorRR2") && browser.DivByIdIsVisible("RateErrorRR2"))
            {
                bodyError += " | " + browser.DivByIdGetText("RateErrorRR2");
                errorsFound = true;
            }
            
            // errorsFound can be true while bodyError is blank, when visible panels have no text.
            // In that case true is returned without creating a zero quote.
            if(errorsFound && !string.IsNullOrWhiteSpace(bodyError))
            {
                infoBox.Update(browser.SafehWnd(), "There were errors with the quote, please review then log out.", LogFileName, true);
                CreateZeroQuote(bodyError);
                result = "Errors found";
                valid = false;

                // Holds the flow on the error screen until the main error panel is hidden.
                while (browser.DivByIdIsVisible("NFIPRatingEngineErrorMessages"))
                {
                    CF.WaitUsingTicks(1);
                }

                return errorsFound;
            }
            else
                return errorsFound;
        }

        /// <summary>
        /// If the convert-to-PRP confirmation is visible, it tells the user to choose and waits
        /// until the dialog is gone. It then pauses two more ticks for the reload; if the dialog
        /// never showed, it returns at once.
        /// </summary>
        private void CheckForPRPMessage()
        {
            bool isVisible = false;
            if (browser.DivByIdExists("switchToPRPConfirmation") && browser.DivByIdIsVisible("switchToPRPConfirmation"))
            {
                infoBox.Update(browser.SafehWnd(), @"Select if you want to Convert to PRP", LogFileName, true);
                while (browser.DivByIdExists("switchToPRPConfirmation") && browser.DivByIdIsVisible("switchToPRPConfirmation"))
                {
                    isVisible = true;
                    CF.WaitUsingTicks(1);
                }
            }

            // isVisible is set inside the loop, so the extra pause only happens when the dialog
            // was actually waited on.
            if (isVisible) // If the message was displayed wait for reload
                CF.WaitUsingTicks(2);
        }

        /// <summary>
        /// Copies four site-derived values into the quoteRush form. A value is skipped when the
        /// site value is empty, copied silently when the local value is empty, left alone when both
        /// match, and copied only after a Yes answer when they differ.
        /// </summary>
        private void UpdateFloodDetailsInQuoteRush()
        {
            if (!string.IsNullOrEmpty(siteFloodZone))
            {
                if (string.IsNullOrEmpty(flood.FloodZone))
                {
                    // The flood zone is written to both the flood-specific and the general flood
                    // zone combo boxes so they stay in step.
                    quoteRush.cboFloodZoneFlood.Text = siteFloodZone;
                    quoteRush.cboFloodZone.Text = siteFloodZone;
                }
                else if (!string.IsNullOrEmpty(flood.FloodZone) && flood.FloodZone != siteFloodZone)
                {
                    // A new TopMost form is passed as the owner so the question appears above the
                    // browser window.
                    if (MessageBox.Show(new Form { TopMost = true }, "Flood Zone entered in Quote Rush (" + flood.FloodZone + ") is different than the Flood Zone calculated by Torrent Flood (" + siteFloodZone + ")." + Environment.NewLine + "Would you like to save the Torrent Flood Zone in Quote Rush?", "Flood Zone", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        quoteRush.cboFloodZoneFlood.Text = siteFloodZone;
                        quoteRush.cboFloodZone.Text = siteFloodZone;
                    }
                }
            }

            // The map panel follows the same empty, equal, or ask rule, with a single target text
            // box.
            if (!string.IsNullOrEmpty(siteMapPanel))
            {
                if (string.IsNullOrEmpty(flood.MapPanel))
                {
                    quoteRush.txtMapPanel.Text = siteMapPanel;
                }
                else if (!string.IsNullOrEmpty(flood.MapPanel) && flood.MapPanel != siteMapPanel)
                {
                    if (MessageBox.Show(new Form { TopMost = true }, "Map Panel entered in Quote Rush (" + flood.MapPanel + ") is different than the Map Panel calculated by Torrent Flood (" + siteMapPanel + ")." + Environment.NewLine + "Would you like to save the Torrent Map Panel in Quote Rush?", "Map Panel", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        quoteRush.txtMapPanel.Text = siteMapPanel;
                    }
                }
            }

            // The map panel suffix follows the same rule, with its target in a combo box.
            if (!string.IsNullOrEmpty(siteMapPanelSuffix))
            {
                if (string.IsNullOrEmpty(flood.MapPanelSuffix))
                {
                    quoteRush.cboMapPanelSuffix.Text = siteMapPanelSuffix;
                }
                else if (!string.IsNullOrEmpty(flood.MapPanelSuffix) && flood.MapPanelSuffix != siteMapPanelSuffix)
                {
                    if (MessageBox.Show(new Form { TopMost = true }, "Map Panel Suffix entered in Quote Rush (" + flood.MapPanelSuffix + ") is different than the Map Panel Suffix calculated by Torrent Flood (" + siteMapPanelSuffix + ")." + Environment.NewLine + "Would you like to save the Torrent Map Panel Suffix in Quote Rush?", "Map Panel Suffix", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        quoteRush.cboMapPanelSuffix.Text = siteMapPanelSuffix;
                    }
                }
            }

            // The community number follows the same rule, with its target in a text box.
            if (!string.IsNullOrEmpty(siteCommunityNumber))
            {
                if (string.IsNullOrEmpty(flood.CommunityNumber))
                {
                    quoteRush.txtCommunityNumber.Text = siteCommunityNumber;
                }
                else if (!string.IsNullOrEmpty(flood.CommunityNumber) && flood.CommunityNumber != siteCommunityNumber)
                {
                    if (MessageBox.Show(new Form { TopMost = true }, "Community Number entered in Quote Rush (" + flood.CommunityNumber + ") is different than the Community Number calculated by Torrent Flood (" + siteCommunityNumber + ")." + Environment.NewLine + "Would you like to save the Torrent Community Number in Quote Rush?", "Community Number", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        quoteRush.txtCommunityNumber.Text = siteCommunityNumber;
                    }
                }
            }
        }
        #endregion

        #region Premium
        /// <summary>
        /// Reads the premium and records it once per distinct value, then polls while the
        /// quote-result div exists. Polling stops on cancel or next-site, or when a new non-"0"
        /// value different from the last recorded one appears.
        /// </summary>
        private string Premium()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);
            try
            {
                AutomateChrome ac = browser as AutomateChrome;
                if (ac != null)
                {
                    try
                    {
                        // A failed read leaves theQuote at its previous value.
                        theQuote = GetQuote();
                    }
                    catch { }
                }
            }
            catch { }

            // Taken together, the condition records the quote only when theQuote is not "0" and
            // differs from wo.
            if ((string.IsNullOrWhiteSpace(theQuote) || theQuote != "0") && theQuote != wo) // The site may have a 0 premium wait around a while for another value
            {
                // wo holds the last recorded premium, so returning to this page with an unchanged
                // premium does not add a duplicate entry.
                wo = theQuote; // Only once avoid duplicates on this screen
                GetCurrentCoverages();
                FQ.EffectiveDate = browser.SpanByIdGetText("display_EffectiveDate");
                FQ.PolicyId = browser.SpanByNameGetText("display_PolicyNumber");
                FQ.PremiumText = theQuote;
                infoBox.Update(browser.SafehWnd(), @"Adjust description as desired and Click Add Entry", LogFileName, true);
                CreateQuote();
                infoBox.Update(browser.SafehWnd(), @"Close Torrent Site to continue with next quote", LogFileName, true);
            }

            // Each pass re-reads the premium and compares it to wo, so a recalculation on the site
            // ends the loop.
            while (browser.DivByClassExists("quoteResult", "NoRegEx") && (!QRGlobals.NextSite && !QRGlobals.CancelQuoting))
            {
                string tempQuote = "";
                try
                {
                    AutomateChrome ac = browser as AutomateChrome;
                    if (ac != null)
                    {
                        try
                        {
                            tempQuote = GetQuote();
                        }
                        catch { }
                    }
                }
                catch { }

                // An empty tempQuote, from a failed read or a non-Chrome browser, also counts as
                // new unless wo is itself empty, and it ends the loop immediately.
                if (tempQuote != "0" && wo != tempQuote) // Can see quote with 0 premium wait for something better
                {
                    break;// There is a new quote
                }

                CF.WaitUsingTicks(1);

            }

            // Clears the info box message when leaving the page.
            infoBox.Update(browser.SafehWnd(), "", LogFileName);
            return "";
        }
        #endregion

        #region PromptUser Entries
        /// <summary>
        /// Asks a yes/no question in a modal combo dialog and stores the answer as id plus "_Yes"
        /// or "_No" in controlID, which is the radio-button id to click.
        /// </summary>
        private void PromptUserEntryRadio(string question, string id)
        {
            infoBox.Update(browser.SafehWnd(), question, LogFileName, true);
            SetCoordinates();
            CB = new FormFixComboBox(xCoordinate, yCoordinate);
            CB.txtMessage.Text = question;
            CB.cboComboBox.DataSource = yesNoList;
            CB.cboComboBox.SelectedItem = "No";
            CB.lblEntry.Text = "";
            CB.TopMost = true;
            CB.ShowDialog();

            // Any selection other than exactly "Yes" produces the "_No" id.
            if (CB.cboComboBox.Text == "Yes")
                controlID = id + "_Yes";
            else
                controlID = id + "_No";

            CB = null;
        }
        /// <summary>
        /// Shows selectOptions in a modal combo dialog and returns the chosen item's text. CB is
        /// not reset here, unlike in the other prompt helpers.
        /// </summary>
        private string PromptUserEntrySelect(string question, List<string> selectOptions)
        {
            infoBox.Update(browser.SafehWnd(), question, LogFileName, true);
            SetCoordinates();
            CB = new FormFixComboBox(xCoordinate, yCoordinate);
            CB.txtMessage.Text = question;
            CB.cboComboBox.DataSource = selectOptions;
            CB.lblEntry.Text = "";
            CB.ShowDialog();

            // SelectedItem is read after the dialog closes, so it reflects the user's final
            // choice.
            return CB.cboComboBox.SelectedItem.ToString();
        }
        /// <summary>
        /// Asks for a date in a modal dialog and stores the typed text, without parsing it, in
        /// dateEntry. The question goes to the info box, and text goes into the dialog.
        /// </summary>
        private void PromptUserEntryDate(string question, string text)
        {
            infoBox.Update(browser.SafehWnd(), question, LogFileName, true);
            SetCoordinates();
            DB = new FormFixDate();
            DB.txtMessage.Text = text;
            // The date is pre-filled with today's date in the current culture's short format.
            DB.txtDate.Text = DateTime.Now.ToShortDateString();
            // With the picker hidden, the value comes only from the text box.
            DB.dateTimePicker1.Visible = false;
            DB.TopMost = true;
            DB.ShowDialog();
            // Read after ShowDialog returns, so this is the user's final entry.
            dateEntry = DB.txtDate.Text;
            DB = null;
        }
        /// <summary>
        /// Shows a modal text prompt and stores the entry in textEntry; args are passed unchanged
        /// to the FormTextBox constructor.
        /// </summary>
        private void PromptUserEntryText(string question, params string[] args)
        {
            infoBox.Update(browser.SafehWnd(), question, LogFileName, true);
            SetCoordinates();
            // The dialog is placed at the coordinates that SetCoordinates just computed.
            TB = new FormTextBox(xCoordinate, yCoordinate, args);
            TB.txtMessage.Text = question;
            TB.txtEntry.Text = "";
            TB.TopMost = true;
            TB.ShowDialog();
            textEntry = TB.txtEntry.Text;
            TB = null;
        }
        #endregion

        #region GetPageData
        /// <summary>
        /// Reads the validvalue attribute of the QuoteContentsCoverage element and returns it
        /// formatted as currency in the current culture.
        /// </summary>
        private string GetQuote()
        {
            // Any exception from this lookup reaches Premium, whose callers catch it.
            string quote = browser.ElementByIdGetAttributeValue("QuoteContentsCoverage", "validvalue");

            decimal value = 0;
            // TryParse leaves value at 0 for unparsable or empty text. For example, "1234.5"
            // formats as "$1,234.50" under a US culture, while "" gives the culture's zero
            // currency string.
            Decimal.TryParse(quote, out value);
            string quote2 = value.ToString("C");

            string data_premium = CF.GetNumbersAndDecimalOnly(quote).Split('.')[0];
            return quote2;
        }
        /// <summary>
        /// Maps a submitted deductible label to one the site accepts, mostly by rounding down to a
        /// supported step. Unknown labels, and null, return "$1,250".
        /// </summary>
        private string GetBuildingDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "$500":
                case "$1,000":
                    // Low deductibles depend on building coverage. For example, "$500" with
                    // buildingCoverage "150000" gives "$1,250", and with "100000" gives "$1,000",
                    // since the test is strictly greater than 100000.
                    return (CF.ConvertStringToInteger(buildingCoverage) > 100000) ? "$1,250" : "$1,000";
                case "$1,250":
                    return "$1,250";
                case "$1,500":
                    return "$1,500";
                case "$2,000":
                case "$2,500":
                    // Half steps round down: "$2,500" becomes "$2,000", as do "$3,500" and
                    // "$4,500" with their lower steps.
                    return "$2,000";
                case "$3,000":
                case "$3,500":
                    return "$3,000";
                case "$4,000":
                case "$4,500":
                    return "$4,000";
                case "$5,000":
                    return "$5,000";
                default:
                    return "$1,250";
            }
        }
        /// <summary>
        /// Uses the same mapping as GetBuildingDeductible, except that "$500" and "$1,000" always
        /// give "$1,000", whatever the coverage amount.
        /// </summary>
        private string GetContentsDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "$500":
                case "$1,000":
                    return "$1,000";
                case "$1,250":
                    return "$1,250";
                case "$1,500":
                    return "$1,500";
                case "$2,000":
                case "$2,500":
                    return "$2,000";
                case "$3,000":
                case "$3,500":
                    return "$3,000";
                case "$4,000":
                case "$4,500":
                    return "$4,000";
                case "$5,000":
                    return "$5,000";
                default:
                    return "$1,250";
            }
        }
        /// <summary>
        /// Returns the yes or no prior-flood-loss radio id from the claim history. It counts only
        /// claims whose ClaimDetail is exactly "Flood", and an empty list gives the "_No" id.
        /// </summary>
        private string GetClaims(List<QRFrontDoor.Claim> claims)
        {
            int floodPaymentsCount = 0;
            int floodPaymentsOver1000Count = 0;

            foreach (QRFrontDoor.Claim claim in claims)
            {
                // Non-flood claims are ignored entirely, whatever their amount.
                if (claim.ClaimDetail == "Flood")
                {
                    floodPaymentsCount++;
                    if (CF.ConvertStringToDouble(claim.Amount) >= 1000)
                        floodPaymentsOver1000Count++;
                }
            }

            // Two paid flood claims of at least 1000, or three flood claims of any size, mean Yes.
            // For example, 1200 and 1500 give Yes; 500, 800 and 300 give Yes through the count;
            // 1500 and 300 give No.
            if (floodPaymentsOver1000Count >= 2 || floodPaymentsCount >= 3)
                return "PriorLossInformation_HasPriorFloodLossCondition_Yes";
            else
                return "PriorLossInformation_HasPriorFloodLossCondition_No";
        }
        /// <summary>
        /// Pads single-digit A and V zone numbers to two digits and upper-cases every other zone
        /// unchanged. For example, "a5" becomes "A05" and "ae" becomes "AE".
        /// </summary>
        private string GetFloodZone(string Submitted)
        {
            switch (Submitted.ToUpper())
            {
                case "A1":
                    return "A01";
                case "A2":
                    return "A02";
                case "A3":
                    return "A03";
                case "A4":
                    return "A04";
                case "A5":
                    return "A05";
                case "A6":
                    return "A06";
                case "A7":
                    return "A07";
                case "A8":
                    return "A08";
                case "A9":
                    return "A09";
                case "V1":
                    return "V01";
                case "V2":
                    return "V02";
                case "V3":
                    return "V03";
                case "V4":
                    return "V04";
                case "V5":
                    return "V05";
                case "V6":
                    return "V06";
                case "V7":
                    return "V07";
                case "V8":
                    return "V08";
                case "V9":
                    return "V09";
                // Only one-digit suffixes are padded, so "A10" passes through as given.
                default: // ex AH, AO A, C, X
                    return Submitted.ToUpper();
            }
        }
        /// <summary>
        /// Maps an effective-date choice to its radio-button id. Matching is exact and
        /// case-sensitive, and unknown text falls back to the 30-day id.
        /// </summary>
        private string GetEffectiveDateId(string Submitted)
        {
            switch (Submitted)
            {
                case "Standard 30 Day wait":
                    return "EffectiveDateLogic_CalcEffectiveDate30Day";
                case "Loan Closing":
                    return "EffectiveDateLogic_CalcEffectiveDateLoanClosing";
                case "Map Revision":
                    return "EffectiveDateLogic_CalcEffectiveDateMapRevision";
                case "Transfer":
                    return "EffectiveDateLogic_RolloverExpirationDate";
                default:
                    return "EffectiveDateLogic_CalcEffectiveDate30Day";
            }
        }
        /// <summary>
        /// Maps a waiting-period choice to the site's option label. Matching is exact, and the
        /// input labels differ from those accepted by GetEffectiveDateId, e.g. "Loan Closing - No
        /// Wait" here versus "Loan Closing" there.
        /// </summary>
        private string GetWaitingPeriod(string Submitted)
        {
            switch (Submitted)
            {
                case "Standard 30 Day wait":
                    return "Standard 30 Day Wait";
                case "Loan Closing - No Wait":
                    return "Loan Closing";
                case "Map Revision":
                    return "Map Revision";
                case "Rollover/Transfer":
                    return "Transfer";
                default:
                    return "Standard 30 Day Wait";
            }
        }
        /// <summary>
        /// Returns the site's application type and, as a side effect, sets the four element-id
        /// fields used to read values. It must therefore run before any code that reads
        /// premiumTableId or the coverage and deductible ids.
        /// </summary>
        private string GetPolicyType(string Submitted)
        {
            switch (Submitted)
            {
                case "Standard":
                    {
                        premiumTableId = "NFIPNewValuesTable";
                        buildingCoverageId = "newBuildingCoverageVal";
                        contentsCoverageId = "newContentsCoverageVal";
                        deductibleId = "newBuildingDeductibleVal";
                        return "New Application";
                    }

                // Only PRP switches to the "upper" table and value ids; every other case uses the
                // "new" ids.
                case "Preferred Risk (PRP)":
                    {
                        premiumTableId = "NFIPUpperValuesTable";
                        buildingCoverageId = "upperBuildingCoverageVal";
                        contentsCoverageId = "upperContentsCoverageVal";
                        deductibleId = "upperBuildingDeductibleVal";
                        return "New Application";
                    }
                // MPPP shares the standard ids but returns its own application label.
                case "Mortgage Portfolio Protection Program (MPPP)":
                    {
                        premiumTableId = "NFIPNewValuesTable";
                        buildingCoverageId = "newBuildingCoverageVal";
                        contentsCoverageId = "newContentsCoverageVal";
                        deductibleId = "newBuildingDeductibleVal";
                        return "New MPPP Application";
                    }
                default:
                    premiumTableId = "NFIPNewValuesTable";
                    buildingCoverageId = "newBuildingCoverageVal";
                    contentsCoverageId = "newContentsCoverageVal";
                    deductibleId = "newBuildingDeductibleVal";
                    return "New Application";
            }
        }
        /// <summary>
        /// Maps months occupied to the principal-residence radio id: four months or more, and any
        /// unknown value, give Yes, while "0 - 3 months" gives No.
        /// </summary>
        private string GetMonthsOccupied(string Submitted)
        {
            switch (Submitted)
            {
                case "9 months or more":
                case "4 - 8 months":
                    return "Occupancy_IsPrincipalResidence_Yes";
                case "0 - 3 months":
                    return "Occupancy_IsPrincipalResidence_No";
                default:
                    return "Occupancy_IsPrincipalResidence_Yes";
            }
        }
        /// <summary>
        /// Maps the occupancy type to its radio-button id. Entries here must be kept parallel with
        /// GetOccupancyValue, which maps the same inputs to display labels.
        /// </summary>
        private string GetOccupancy(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                    return "Occupancy_OccupancyType_SingleFamily";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Occupancy_OccupancyType_SingleFamily";
                case "Duplex":
                case "Triplex":
                    return "Occupancy_OccupancyType_TwotoFourFamily";
                case "Condo":
                    return "Occupancy_OccupancyType_ResidentialCondoUnitInResidentialBuilding";
                case "Apartment":
                    return "Occupancy_OccupancyType_SingleFamilyApartmentWithinMultiApartmentBuilding";
                case "Mobile Home":
                    return "Occupancy_OccupancyType_MobileHome";
                default:
                    return "Occupancy_OccupancyType_SingleFamily";
            }
        }
        /// <summary>
        /// Maps the occupancy type to the site's display label. Townhouses and rowhouses map to
        /// "Other Residential Building" here, while GetOccupancy gives them the single-family id.
        /// </summary>
        private string GetOccupancyValue(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                    return "Single-Family Home";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Other Residential Building";
                case "Duplex":
                case "Triplex":
                    return "Two-to-Four Family Building";
                case "Condo":
                    return "Residential Unit";
                case "Apartment":
                    return "Residential Unit";
                case "Mobile Home":
                    return "Residential Mobile/Manufactured Home";
                default:
                    return "Single-Family Home";
            }
        }
        #endregion
    }
}
