/*
 * Drives two pages of a quoting web site through the shared browser wrapper: Loss History, where
 * each claim in claimsList that the site does not already show is entered through a popup, and
 * Coverages, where limits and deductibles are typed in by policy form and the resulting values are
 * read back into PQ. Both page methods set their fields only on the first visit, guarded by a
 * visited flag. Each field is found through its label's for-id plus fieldIdSuffix, held in the
 * shared fieldId field. A "NoPage" result from any set call ends the method with "Closed
 * Unexpectedly". After filling, both methods click Next in hands-free mode, or ask the user to,
 * and then poll until the page title changes or quoting is stopped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static CyviRix.QRGlobals;
using System.Text.RegularExpressions;
using CyviRix.Automation;
using System.Data;
using System.Management;
using OpenQA.Selenium;
using CyviRix.EllaNia;
using System.Collections.ObjectModel;

namespace CyviRix
{
    public sealed partial class Site_Slide2_Home
    {
        #region Loss History Page

        /// <summary>
        /// Returns "Closed Unexpectedly" if the browser reports the page gone while a loss field is
        /// being set, and "" otherwise. On later visits it skips both the loss entry and the wait
        /// loop and returns straight away.
        /// </summary>
        string LossHistoryPage()
        {
            infoBox.Update(browser.SafehWnd(), "Loss History Page..", LogFileName, false);

            // Setting the flag before any work means a second call never adds the losses again,
            // even if this pass returned early.
            if (!LossHistoryPageVisited)
            {
                LossHistoryPageVisited = true;

                // With no claims the add step is skipped, but Next is still handled below.
                if (claimsList != null && claimsList.Count > 0)
                {
                    #region Add Losses

                    infoBox.Update(browser.SafehWnd(), "Adding losses...", LogFileName, false);

                    // Holds one key per loss table already on the site, built in the same line
                    // layout as the claim keys below so they can be compared as text.
                    List<string> siteLosses = new List<string>();

                    // Reading the site's losses is best effort: any exception leaves siteLosses
                    // with whatever was collected before it, and the empty catch lets the add loop
                    // continue. With an empty list every claim is added.
                    try
                    {
                        // Only the Chrome automation path reads existing losses. For any other
                        // browser type siteLosses stays empty and all claims are entered.
                        if (browser is AutomateChrome)
                        {
                            AutomateChrome cBrowser = (AutomateChrome)browser;

                            ReadOnlyCollection<IWebElement> allElements = cBrowser.GetElementsByxPath("//table");

                            if (allElements.Any())
                            {
                                // A table counts as a loss only if its text contains ".00", which
                                // is how amounts appear on the page. Other tables are ignored.
                                List<IWebElement> tblElements = allElements.Where(t => t.Text.Contains(".00")).ToList();

                                if (tblElements.Any())
                                {
                                    infoBox.Update(browser.SafehWnd(), "Detecting losses provided by the site...", LogFileName, false);

                                    List<string> tblText = tblElements.Select(t => t.Text).ToList();

                                    foreach (string loss in tblText)
                                    {
                                        // Splitting on "\r" and "\n" separately leaves an empty
                                        // entry between the two halves of each "\r\n". For
                                        // example, "A\r\nB\r\nC" gives ["A","","B","","C"], so
                                        // indexes 0, 2 and 4 are the first three lines of the
                                        // table text.
                                        string[] lossSplit = loss.Split(new[] { "\r", "\n" }, StringSplitOptions.None);
                                        // The key is the first line, the second line reparsed as a
                                        // date and written as MM/dd/yyyy, and the third line, each
                                        // followed by "\r\n". If the date does not parse or there
                                        // are fewer than five entries, an exception is thrown and
                                        // handled by the catch below.
                                        string lossKey = lossSplit[0] + "\r\n" + DateTime.Parse(lossSplit[2]).ToString("MM/dd/yyyy") + "\r\n" + lossSplit[4] + "\r\n";

                                        siteLosses.Add(lossKey);
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                    foreach (Claim claim in claimsList)
                    {
                        // Builds the claim's key in the same three-line layout as the site keys:
                        // detail, date, then the formatted amount with ".00" appended. The claim
                        // date is used as stored, so it only matches when it is already in
                        // MM/dd/yyyy form.
                        string lossKey = claim.ClaimDetail + "\r\n" + claim.Date + "\r\n" + string.Format("{0}.00", CF.GetFormattedDollarAmount(claim.Amount)) + "\r\n";

                        // A claim is entered only when no site key contains its key as a
                        // substring. A claim that matches any existing table is skipped, so
                        // running the page again does not duplicate it.
                        if (siteLosses.Count == 0 || !siteLosses.Any(c => c.Contains(lossKey)))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Add Loss button", LogFileName, false);
                            browser.SpanByTextClick("Add Loss", "Highlight");
                            WaitForPageLoadingMask(35);

                            // The page URL is saved before switching into the popup frame so the
                            // driver can return to the main page after the popup closes.
                            string siteURL = browser.GETURL();

                            // The loss fields live in a frame whose name is matched as a regular
                            // expression. All the lookups below run inside that frame.
                            browser.FrameAttachByName("dctPopup", "UseRegEx");

                            // Each loss field is set only when its label yields a for-id and a
                            // text box with that id plus the suffix exists. A missing field is
                            // skipped silently rather than stopping the claim.
                            fieldId = browser.LabelByTextGetFor("Date Of Loss");
                            if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Date Of Loss", LogFileName, false);
                                // A "NoPage" result means the browser window is gone, so the
                                // method returns at once and leaves the rest of the claims
                                // unentered.
                                if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, claim.Date, "Highlight") == "NoPage")
                                {
                                    return "Closed Unexpectedly";
                                }
                                else
                                {
                                    WaitForPageLoadingMask(35);
                                }
                            }

                            fieldId = browser.LabelByTextGetFor("Loss Type");
                            if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Loss Type", LogFileName, false);
                                // The value typed is whatever GetLossType maps from the claim's
                                // detail text, not the raw detail.
                                if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, GetLossType(claim.ClaimDetail), "Highlight") == "NoPage")
                                {
                                    return "Closed Unexpectedly";
                                }
                                else
                                {
                                    WaitForPageLoadingMask(35);
                                }
                            }

                            fieldId = browser.LabelByTextGetFor("Amount Paid");
                            if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Amount Paid", LogFileName, false);
                                // Only the digits of the amount are typed, while the comparison
                                // key above uses the formatted amount.
                                if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, CF.GetNumbersOnly(claim.Amount), "Highlight") == "NoPage")
                                {
                                    return "Closed Unexpectedly";
                                }
                                else
                                {
                                    WaitForPageLoadingMask(35);
                                }
                            }

                            fieldId = browser.LabelByTextGetFor("Description of Loss");
                            if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Description of Loss", LogFileName, false);
                                if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, claim.ClaimDetail, "Highlight") == "NoPage")
                                {
                                    return "Closed Unexpectedly";
                                }
                                else
                                {
                                    WaitForPageLoadingMask(35);
                                }
                            }

                            fieldId = browser.LabelByTextGetFor("Loss Location");
                            if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                            {
                                // Defaults to the current residence and switches to the prior one
                                // only when the claim is flagged PriorResidence.
                                string locType = "Current Residence";
                                if (claim.PriorResidence)
                                    locType = "Prior Residence";

                                infoBox.Update(browser.SafehWnd(), "Setting Loss Location", LogFileName, false);
                                if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, locType, "Highlight") == "NoPage")
                                {
                                    return "Closed Unexpectedly";
                                }
                                else
                                {
                                    WaitForPageLoadingMask(35);
                                }
                            }

                            fieldId = browser.LabelByTextGetFor("Loss Status");
                            if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Loss Status", LogFileName, false);
                                // The status value comes from GetLossStatus, using both the paid
                                // flag and the claim date.
                                if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, GetLossStatus(claim.Paid, claim.Date), "Highlight") == "NoPage")
                                {
                                    return "Closed Unexpectedly";
                                }
                                else
                                {
                                    WaitForPageLoadingMask(35);
                                }
                            }

                            fieldId = browser.LabelByTextGetFor("Match Type");
                            if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Match Type", LogFileName, false);
                                // The match type comes from GetLossMatchType, based on the same
                                // PriorResidence flag used for Loss Location.
                                if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, GetLossMatchType(claim.PriorResidence), "Highlight") == "NoPage")
                                {
                                    return "Closed Unexpectedly";
                                }
                                else
                                {
                                    WaitForPageLoadingMask(35);
                                }
                            }

                            infoBox.Update(browser.SafehWnd(), "Clicked OK button", LogFileName, false);
                            // OK is clicked even if some fields were skipped above, so the site's
                            // own validation decides what happens to a partly filled loss.
                            browser.SpanByTextClick("OK", "Highlight");
                            WaitForPageLoadingMask(35);

                            // Reattaches to the main page by the saved URL so the next claim's Add
                            // Loss click and the Next lookup act on the main page and not the
                            // closed popup.
                            browser.AttachToPageByURL(siteURL, AttachToPageTimeoutLength);
                            WaitForPageLoadingMask(35);
                        }
                    }

                    #endregion Add Losses

                }

                // If no Next span is found, neither the click nor the wait loop runs, and the
                // method falls through to return "".
                if (browser.SpanByTextExists("Next"))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName, false);
                        browser.SpanByTextClick("Next", "Highlight");
                        // Waits for the document to complete before the loading mask wait, which
                        // the Coverages page does not do.
                        browser.WaitForComplete(10);
                        WaitForPageLoadingMask(35);
                    }
                    else
                    {
                        // In manual mode nothing is clicked, and the wait loop below blocks until
                        // the user moves the site past this page.
                        infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next Button", LogFileName, true);
                    }

                    // Reset before polling so errors are checked again on each pass through this
                    // page.
                    errorFound = false;

                    // Polls once per tick while the title still reads "Loss History". NextSite or
                    // CancelQuoting, set elsewhere, end the wait without leaving the page.
                    while (browser.DivByIdGetText("pageTitle") == "Loss History" && !NextSite && !CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);

                        // CheckForErrors runs on every tick until it first returns true, then is
                        // not called again for the rest of this wait.
                        if (!errorFound)
                            errorFound = CheckForErrors("Loss History");
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

            return "";
        }

        #endregion Loss History Page

        #region Coverages Page

        /// <summary>
        /// Returns "Closed Unexpectedly" if a set call reports the page gone, otherwise "". Only
        /// the field filling is guarded by the visited flag: reading back the coverages, clicking
        /// Next and waiting run on every call.
        /// </summary>
        string CoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page..", LogFileName, false);

            if (!CoveragesPageVisited)
            {
                CoveragesPageVisited = true;

                // Coverage A is entered first and for every form type, with the dollar value in
                // coverageA.
                fieldId = browser.LabelByTextGetFor("Coverage A:");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, coverageA, "Highlight") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                    else
                    {
                        WaitForPageLoadingMask(35);
                    }
                }

                // Coverage B is entered only for DP3. The label lookup only decides whether to
                // try, and the value goes in by field reference as a percentage (coverageBPct)
                // instead of by the label's id.
                if (DP3)
                {
                    fieldId = browser.LabelByTextGetFor("Coverage B:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName, false);
                        if (browser.TextBoxByFieldRefSetValue("CoverageBOtherStructuresInput.Limit", coverageBPct, "Highlight") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                        else
                        {
                            WaitForPageLoadingMask(35);
                        }
                    }
                }

                // For HO3, Coverage C is entered as a percentage by field reference. For every
                // other form it is typed as a dollar value into the field found by its label.
                if (HO3)
                {
                    fieldId = browser.LabelByTextGetFor("Coverage C:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName, false);
                        if (browser.TextBoxByFieldRefSetValue("CoverageCPersonalPropertyHO3Input.Limit", coverageCPct, "Highlight") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                        else
                        {
                            WaitForPageLoadingMask(35);
                        }
                    }
                }
                else
                {
                    fieldId = browser.LabelByTextGetFor("Coverage C:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, coverageC, "Highlight") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                        else
                        {
                            WaitForPageLoadingMask(35);
                        }
                    }
                }

                // Coverage D is entered only for HO6.
                if (HO6)
                {
                    fieldId = browser.LabelByTextGetFor("Coverage D:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage D", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, coverageD, "Highlight") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                        else
                        {
                            WaitForPageLoadingMask(35);
                        }
                    }
                }

                // Non-DP3 forms use Coverage E and F. DP3 uses Coverage L and M instead and types
                // the same coverageE and coverageF values into them.
                if (!DP3)
                {
                    fieldId = browser.LabelByTextGetFor("Coverage E:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage E", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, coverageE, "Highlight") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                        else
                        {
                            WaitForPageLoadingMask(35);
                        }
                    }

                    fieldId = browser.LabelByTextGetFor("Coverage F:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage F", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, coverageF, "Highlight") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                        else
                        {
                            WaitForPageLoadingMask(35);
                        }
                    }
                }
                else
                {
                    fieldId = browser.LabelByTextGetFor("Coverage L:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage L", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, coverageE, "Highlight") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                        else
                        {
                            WaitForPageLoadingMask(35);
                        }
                    }

                    fieldId = browser.LabelByTextGetFor("Coverage M:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage M", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, coverageF, "Highlight") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                        else
                        {
                            WaitForPageLoadingMask(35);
                        }
                    }
                }

                // The two deductibles are entered for every form type whenever their labels are
                // present.
                fieldId = browser.LabelByTextGetFor("All Other Perils:");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting All Other Perils", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, aopDeductible, "Highlight") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                    else
                    {
                        WaitForPageLoadingMask(35);
                    }
                }

                fieldId = browser.LabelByTextGetFor("Hurricane:");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, hurricaneDeductible, "Highlight") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                    else
                    {
                        WaitForPageLoadingMask(35);
                    }
                }
            }

            // Runs on every visit, so PQ reflects what the site shows after entry or after the
            // user's own edits.
            GetCurrentCoverages();

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName, false);
                browser.SpanByTextClick("Next", "Highlight");
                WaitForPageLoadingMask(35);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next Button", LogFileName, true);
            }

            errorFound = false;

            // Same polling as Loss History: stays until the title is no longer "Coverages", or
            // until NextSite or CancelQuoting is set. CheckForErrors is called until its first
            // true result.
            while (browser.DivByIdGetText("pageTitle") == "Coverages" && !NextSite && !CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                if (!errorFound)
                    errorFound = CheckForErrors("Coverages");
            }

            // One more loading mask wait after the title changes, so the caller starts on the next
            // page once it has loaded.
            WaitForPageLoadingMask(35);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

            return "";
        }

        /// <summary>
        /// Reads each coverage field back into PQ. A field whose label is missing, or whose value
        /// is not usable in either place, leaves the earlier PQ value unchanged.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            string curVal = string.Empty;

            #region Coverages

            // Coverage A must be read first, because the percentage conversions for B, C and D
            // below are computed from PQ.CoverageA.
            fieldId = browser.LabelByTextGetFor("Coverage A:");
            if (!string.IsNullOrWhiteSpace(fieldId))
            {
                // Tries the text box value first. When that is empty, "0" or an error marker, it
                // falls back to the text of an element with the same id, which covers fields shown
                // as read-only text.
                curVal = browser.TextBoxByIdGetValue(fieldId + fieldIdSuffix);

                if (!CheckGoodValue(curVal))
                    curVal = browser.DivByIdGetText(fieldId + fieldIdSuffix);

                if (CheckGoodValue(curVal))
                    PQ.CoverageA = CF.GetNumbersOnly(curVal);
            }

            fieldId = browser.LabelByTextGetFor("Coverage B:");
            if (!string.IsNullOrWhiteSpace(fieldId))
            {
                curVal = browser.TextBoxByIdGetValue(fieldId + fieldIdSuffix);

                if (!CheckGoodValue(curVal))
                    curVal = browser.DivByIdGetText(fieldId + fieldIdSuffix);

                if (CheckGoodValue(curVal))
                {
                    // A value containing "%" is a share of Coverage A. It is turned into an amount
                    // through CF before the digits are kept.
                    if (curVal.Contains("%"))
                        curVal = CF.GetCoverageBFromPercent(PQ.CoverageA, curVal);

                    PQ.CoverageB = CF.GetNumbersOnly(curVal);
                }
            }

            fieldId = browser.LabelByTextGetFor("Coverage C:");
            if (!string.IsNullOrWhiteSpace(fieldId))
            {
                curVal = browser.TextBoxByIdGetValue(fieldId + fieldIdSuffix);

                if (!CheckGoodValue(curVal))
                    curVal = browser.DivByIdGetText(fieldId + fieldIdSuffix);

                if (CheckGoodValue(curVal))
                {
                    if (curVal.Contains("%"))
                        curVal = CF.GetCoverageCByPercent(PQ.CoverageA, curVal);

                    PQ.CoverageC = CF.GetNumbersOnly(curVal);
                }
            }

            fieldId = browser.LabelByTextGetFor("Coverage D:");
            if (!string.IsNullOrWhiteSpace(fieldId))
            {
                curVal = browser.TextBoxByIdGetValue(fieldId + fieldIdSuffix);

                if (!CheckGoodValue(curVal))
                    curVal = browser.DivByIdGetText(fieldId + fieldIdSuffix);

                if (CheckGoodValue(curVal))
                {
                    if (curVal.Contains("%"))
                        curVal = CF.GetCoverageDFromPercent(PQ.CoverageA, curVal);

                    PQ.CoverageD = CF.GetNumbersOnly(curVal);
                }
            }

            fieldId = browser.LabelByTextGetFor("Coverage E:");
            if (!string.IsNullOrWhiteSpace(fieldId))
            {
                curVal = browser.TextBoxByIdGetValue(fieldId + fieldIdSuffix);

                if (!CheckGoodValue(curVal))
                    curVal = browser.DivByIdGetText(fieldId + fieldIdSuffix);

                if (CheckGoodValue(curVal))
                {
                    PQ.CoverageE = CF.GetNumbersOnly(curVal);
                }
            }

            // Coverage L is stored in PQ.CoverageE, the same slot as Coverage E. If both labels
            // were present, L's value would replace E's because it is read later.
            fieldId = browser.LabelByTextGetFor("Coverage L:");
            if (!string.IsNullOrWhiteSpace(fieldId))
            {
                curVal = browser.TextBoxByIdGetValue(fieldId + fieldIdSuffix);

                if (!CheckGoodValue(curVal))
                    curVal = browser.DivByIdGetText(fieldId + fieldIdSuffix);

                if (CheckGoodValue(curVal))
                {
                    PQ.CoverageE = CF.GetNumbersOnly(curVal);
                }
            }

            fieldId = browser.LabelByTextGetFor("Coverage F:");
            if (!string.IsNullOrWhiteSpace(fieldId))
            {
                curVal = browser.TextBoxByIdGetValue(fieldId + fieldIdSuffix);

                if (!CheckGoodValue(curVal))
                    curVal = browser.DivByIdGetText(fieldId + fieldIdSuffix);

                if (CheckGoodValue(curVal))
                    PQ.CoverageF = CF.GetNumbersOnly(curVal);
            }

            // Coverage M is stored in PQ.CoverageF, just as L is stored in E.
            fieldId = browser.LabelByTextGetFor("Coverage M:");
            if (!string.IsNullOrWhiteSpace(fieldId))
            {
                curVal = browser.TextBoxByIdGetValue(fieldId + fieldIdSuffix);

                if (!CheckGoodValue(curVal))
                    curVal = browser.DivByIdGetText(fieldId + fieldIdSuffix);

                if (CheckGoodValue(curVal))
                    PQ.CoverageF = CF.GetNumbersOnly(curVal);
            }

            fieldId = browser.LabelByTextGetFor("All Other Perils:");
            if (!string.IsNullOrWhiteSpace(fieldId))
            {
                curVal = browser.TextBoxByIdGetValue(fieldId + fieldIdSuffix);

                if (!CheckGoodValue(curVal))
                    curVal = browser.DivByIdGetText(fieldId + fieldIdSuffix);

                if (CheckGoodValue(curVal))
                    PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", curVal);
            }

            fieldId = browser.LabelByTextGetFor("Hurricane:");
            if (!string.IsNullOrWhiteSpace(fieldId))
            {
                curVal = browser.TextBoxByIdGetValue(fieldId + fieldIdSuffix);

                if (!CheckGoodValue(curVal))
                    curVal = browser.DivByIdGetText(fieldId + fieldIdSuffix);

                if (CheckGoodValue(curVal))
                    PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", curVal);
            }

            fieldId = browser.LabelByTextGetFor("Ordinance or Law");
            if (!string.IsNullOrWhiteSpace(fieldId))
            {
                curVal = browser.TextBoxByIdGetValue(fieldId + fieldIdSuffix);

                if (!CheckGoodValue(curVal))
                    curVal = browser.DivByIdGetText(fieldId + fieldIdSuffix);

                if (CheckGoodValue(curVal))
                    PQ.AdditionalLawOrdinance = CF.GetNumbersOnly(curVal) + "%";
            }

            // No value check here: the option is read as the checked state of the radio whose id
            // is the label's for-id plus "_1" and the suffix.
            fieldId = browser.LabelByTextGetFor("Personal Property Replacement Cost");
            if (!string.IsNullOrWhiteSpace(fieldId))
                PQ.OptionalPersonalPropertyReplacementCost = browser.RadioButtonByIdChecked(fieldId + "_1" + fieldIdSuffix);

            #endregion Coverages
        }

        /// <summary>
        /// Treats null, blank, "0" and the browser's "NoPage" and "Failed" results as unusable, so
        /// error markers and empty fields never reach PQ. Any other text passes, including text
        /// with no digits.
        /// </summary>
        bool CheckGoodValue(string test)
        {
            if (!string.IsNullOrWhiteSpace(test) && test != "0" && test != "NoPage" && test != "Failed")
                return true;
            else
                return false;
        }

        #endregion Coverages Page
    }
}
