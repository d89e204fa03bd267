/*
 * Drives three pages of an online quoting flow in a browser: program selection, qualification and
 * valuation. Each method fills its page only on the first call, guarded by a visited flag. It then
 * clicks the advance button itself when handsFree is set, or asks the user to click it. Last, it
 * polls until the page's marker element is gone or the global NextSite or CancelQuoting flag is
 * set. Any browser call returning "NoPage" makes the method return "Closed Unexpectedly",
 * otherwise it returns an empty string. Class fields such as coverageA, coverageB, coverageC and
 * rceRan carry values between these pages and other members of the partial class.
 */
using System;
using OpenQA.Selenium;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_AmericanModern_Home : WebSitePropertyCarrier
    {
        string ProgramPage()
        {
            infoBox.Update(browser.SafehWnd(), "Eligible Problems Page", LogFileName);
            // Later calls skip the RCE work and go straight to the program selection and the wait
            // loop.
            if (!programPageVisited)
            {
                programPageVisited = true;
                if (ho.RCE)
                {
                    // Program value 211 is used by default and 311 when the usage type is
                    // "Rental"; the hands-free selection below repeats the same choice.
                    string Program = "211";
                    if (ho.UsageType == "Rental")
                        Program = "311";
                    if (browser.RadioButtonByNameAndValueClick("selectedProgram", Program, "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Getting Calculated MSB Value. . .", LogFileName);
                    // Previous is clicked after choosing a program. The replacement cost cell is
                    // then read from the page that loads, after a fixed wait of 2 ticks.
                    if (browser.ButtonByIdClick("previousbutton", "Highlight", "NoRegEx", "NoWait") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(2);
                    try
                    {
                        // "0" marks that no replacement cost was read; it stays "0" if the browser
                        // is not Chrome or any lookup throws, and then the limit step is skipped.
                        string totalVal = "0";
                        try
                        {
                            if (browser is AutomateChrome ac)
                            {
                                // Every td whose text matches the pattern is collected and only
                                // the last match is used. An empty result throws on the index,
                                // which the catch absorbs, leaving totalVal at "0".
                                var Cells = ac.FindElementsByText("td", "- Replacement Cost", "UseRegEx");

                                var Cell = Cells[Cells.Count - 1];
                                totalVal = CF.GetNumbersOnly(Cell.Text);
                            }
                        }
                        catch { }
                        if (totalVal != "0")
                        {
                            // The rounded value becomes coverageA, which the coverage B, C and
                            // hurricane values below are all derived from.
                            coverageA = CF.RoundUp(totalVal, 100);
                            infoBox.Update(browser.SafehWnd(), "Setting Dwelling Limit", LogFileName);
                            if (browser.TextBoxByNameSetValue("limit", coverageA, "NoRegEx", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                            try
                            {
                                DateTime start = DateTime.Now;
                                // Clicks Next until the coverage field appears or CF.ElapsedTime
                                // reaches 30. It stops early if the program radios are shown
                                // again, because that page has its own selection step below.
                                while (!browser.TextBoxByNameExists("currentCoverageInformation.selectedValues[1]") && CF.ElapsedTime(start) < 30)
                                {
                                    if (browser.ButtonByValueExists("Next"))
                                    {
                                        if (browser.RadioButtonByNameExists("selectedProgram"))
                                        {
                                            break;
                                        }
                                        // After each click, AttachToOtherMainFrame re-attaches the
                                        // browser before the loop tests the page again.
                                        if (browser.ButtonByValueClick("Next", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
                                    }
                                    else
                                    {
                                        // When no "Next" button is found, the variant with a
                                        // trailing space is tried instead.
                                        if (browser.ButtonByValueClick("Next ", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
                                    }
                                    AttachToOtherMainFrame();
                                }
                            }
                            catch { }

                        }
                    }
                    catch { }

                    // A "Custom" setting turns the custom coverage B amount into a percentage of
                    // coverageA; any other setting is used as the percentage directly. This runs
                    // even when no replacement cost was read, using whatever coverageA already
                    // held.
                    string CoverageBPercent;
                    if (ho.CoverageBPercent == "Custom")
                        CoverageBPercent = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
                    else
                        CoverageBPercent = ho.CoverageBPercent;
                    // Coverage B is the amount for that percentage of coverageA, reduced to its
                    // numeric text.
                    coverageB = CF.GetNumbersOnly(CF.GetCoverageBFromPercent(CoverageBPercent, coverageA));

                    // Coverage C follows the same pattern as coverage B: a "Custom" amount is
                    // turned into a percentage of coverageA and converted back to an amount.
                    string CoverageCPercent;
                    if (ho.CoverageCPercent == "Custom")
                        CoverageCPercent = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
                    else
                        CoverageCPercent = ho.CoverageCPercent;
                    coverageC = CF.GetNumbersOnly(CF.GetCoverageCByPercent(CoverageCPercent, coverageA));

                    // Hurricane limits mirror the main A, B and C limits unless the hurricane
                    // exclusion is "Yes", in which case they keep their earlier values.
                    if (hurricaneExclusion != "Yes")
                    {
                        hurricaneCoverageA = coverageA;
                        hurricaneCoverageB = coverageB;
                        hurricaneCoverageC = coverageC;
                    }

                    CF.WaitUsingTicks(3); //Without this wait the radio button don't select
                }
            }
            // The selection runs on every call, not just the first, so a return to this page is
            // handled the same way.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Selecting Program", LogFileName);
                // Hands-free selects 211, or 311 for rentals, because the program radios
                // reappear here after the RCE pass.
                if (browser.RadioButtonByNameAndValueClick("selectedProgram", ho.UsageType == "Rental" ? "311" : "211", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Select Program and click Next to continue.", LogFileName, true);
            }
            // Polls once per tick while the program radios are still present. CheckForError runs
            // with true here, while the other two pages pass false.
            while (browser.RadioButtonByNameExists("selectedProgram") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                CheckForError(true);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Fills the qualification questions once: an optional previous address, then credit and
        /// underwriting radio answers. After that it advances and waits for the page to be
        /// replaced.
        /// </summary>
        string QualificationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Qualification Page", LogFileName);
            if (!QualificationVisited)
            {
                string Cred1 = "";
                string Cred2 = "";
                string Cred3 = "";
                string Cred4 = "";
                QualificationVisited = true;
                // The previous address is entered only when preAddress is non-blank and either the
                // purchase is new or the purchase date is at least 60 days away by
                // CF.GetDaysDifferenceFromDate.
                if ((ho.NewPurchase == "Yes" || (CF.GetDaysDifferenceFromDate(ho.PurchaseDate) >= 60)) && !string.IsNullOrWhiteSpace(preAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Previous Address", LogFileName);
                    // Answers the moved question with radio-binary1. SetQualificationPageFieldIDs
                    // then runs after a one-tick pause and before any address field is filled.
                    if (browser.RadioButtonByIdClick("radio-binary1", "NoRegEx", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    SetQualificationPageFieldIDs();
                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 1", LogFileName);
                    if (browser.TextBoxByIdSetByValueWithAngularJS("addressLine1", preAddress, "NoRegEx", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                    if (!string.IsNullOrWhiteSpace(preAddress2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName);
                        if (browser.TextBoxByIdSetByValueWithAngularJS("addressLine2", preAddress2, "NoRegEx", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByIdSetByValueWithAngularJS("city", preCity, "NoRegEx", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                    // The state list takes the full state name from preState's abbreviation,
                    // chosen by down-arrow navigation.
                    SetSelectionByIdWithDownArrows("state", CF.GetStateFromAbrev(preState));
                    infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                    if (browser.TextBoxByIdSetByValueWithAngularJS("postalCode", preZip, "NoRegEx", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(2);

                    // On Chrome the same full state name is set again directly on the select list.
                    // Any exception here is ignored, so the arrow-based choice stands.
                    if (browser.SelectListByIdExists("state"))
                    {
                        try
                        {
                            if (browser is AutomateChrome)
                            {
                                AutomateChrome ac = browser as AutomateChrome;
                                string fullstate = CF.GetStateFromAbrev(preState);
                                browser.SelectListByIdSetBySelection("state", fullstate);
                            }
                        }
                        catch { }
                    }



                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                    if (browser.ButtonByTextClick("Continue", "NoRegEx", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    // A Re-Enter Address button marks an address suggestion prompt. Hands-free
                    // mode clicks the Continue button at index 1, otherwise the user picks the
                    // suggestion.
                    if (browser.ButtonByTextExists("Re-Enter Address"))
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                            if (browser.ButtonByTextAndByIndexClick("Continue", 1, "NoRegEx", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Select the Suggested Address and Click continue", LogFileName, true);
                        }
                        // This wait does not check NextSite or CancelQuoting, so it lasts until
                        // the Re-Enter Address button is gone.
                        while (browser.ButtonByTextExists("Re-Enter Address"))
                            CF.WaitUsingTicks(1);
                    }

                }
                // Condo forms number the questions from x0. Other forms start at x1 because x0 is
                // the credit permission radio clicked below.
                if (formType.Trim() == "Condo")
                {
                    Cred1 = "binaryinputctrlx0Left";
                    Cred2 = "binaryinputctrlx1Left";
                    Cred3 = "binaryinputctrlx2";
                    Cred4 = "binaryinputctrlx3Right";
                }
                else
                {
                    Cred1 = "binaryinputctrlx1Left";
                    Cred2 = "binaryinputctrlx2Left";
                    Cred3 = "binaryinputctrlx3";
                    Cred4 = "binaryinputctrlx4Right";
                    infoBox.Update(browser.SafehWnd(), "Setting Credit Permission", LogFileName);
                    // The id is built as binaryinputctrlx0 plus creditPermission; for example, a
                    // value of "Left" gives binaryinputctrlx0Left.
                    if (browser.RadioButtonByIdClick("binaryinputctrlx0" + creditPermission, "NoRegEx", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Claims History Review", LogFileName);
                if (browser.RadioButtonByIdClick(Cred1, "NoRegEx", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Disclaimer", LogFileName);
                if (browser.RadioButtonByIdClick(Cred2, "NoRegEx", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting applicant been convicted of arson, fraud, or other insurance-related offenses?", LogFileName);
                // A conviction selects the Left radio and no conviction selects Right; for a
                // non-condo form that is binaryinputctrlx3Left or binaryinputctrlx3Right.
                if (ho.underwriting.Conviction)
                {
                    if (browser.RadioButtonByIdClick(Cred3 + "Left", "NoRegEx", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                else
                {
                    if (browser.RadioButtonByIdClick(Cred3 + "Right", "NoRegEx", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Is the applicant in foreclosure", LogFileName);
                if (browser.RadioButtonByIdClick(Cred4, "NoRegEx", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                if (browser.ButtonByTextClick("Next", "UseRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }
            // The NextSite and CancelQuoting checks apply only to the moved-question span. While
            // the Credit Disclosure button exists, the loop keeps polling regardless of those
            // flags.
            while (browser.ButtonByTextExists("Credit Disclosure") || (browser.SpanByTextExists("Has the applicant moved in the last 60 days?") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting))
            {
                CheckForError(false);
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills the valuation page once, in two stages for non-condo forms. First the construction
        /// details, then a Continue, then the added foundation, roof and heating fields. The
        /// dwelling value is written last, after reconciling it with RCE and the MSB figures.
        /// </summary>
        string ValuationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Valuation Page", LogFileName);
            if (!ValuationPageVisited)
            {
                ValuationPageVisited = true;
                // Field ids are set before any field is filled; SetValuationPageFieldIDs2 later
                // covers the fields that appear after Continue.
                SetValuationPageFieldIDs();
                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                SetTextBoxValueByLabel("Year Built", ho.YearBuilt);
                infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                // Each list is first reset to "Please Select" with up arrows and then moved down
                // to the wanted option, so navigation always starts from the top entry.
                SetSelectionByIdWithUpArrows("construction", "Please Select");
                SetSelectionByIdWithDownArrows("construction", constructionType);
                // Condo forms fill their fields and write ho.CoverageA as the dwelling limit
                // directly, with no Continue step or RCE reconciliation.
                if (formType.Trim() == "Condo")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unit's Lowest Level", LogFileName);
                    SetSelectionByIdWithUpArrows("unitFloor", "Please Select");
                    SetSelectionByIdWithDownArrows("unitFloor", unitLowestLevel);
                    infoBox.Update(browser.SafehWnd(), "Setting Finished Living Area (Sq Ft)", LogFileName);
                    SetTextBoxValueByLabel("Finished Living Area (Sq Ft)", ho.SquareFeet);
                    infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName);
                    if (browser.TextBoxByIdSetByValueWithAngularJS("localDateChooser", ho.PurchaseDate, "NoRegEx", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Dwelling Limit", LogFileName);
                    SetTextBoxValueByLabel("Dwelling Limit", ho.CoverageA);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName);
                    SetSelectionByIdWithUpArrows("stories", "Please Select");
                    SetSelectionByIdWithDownArrows("stories", stories);
                    infoBox.Update(browser.SafehWnd(), "Setting Finished Living Area (Sq Ft)", LogFileName);
                    SetTextBoxValueByLabel("Finished Living Area (Sq Ft)", ho.SquareFeet);

                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                        if (browser is AutomateChrome ac)
                        {
                            // Every button whose text contains "Continue" is highlighted and
                            // clicked; the loop does not stop after the first match.
                            var butts = ac._driver.FindElements(By.TagName("button"));
                            for (int i = 0; i < butts.Count; i++)
                                if (string.IsNullOrEmpty(butts[i].Text) == false && butts[i].Text.Contains("Continue"))
                                {
                                    ac.HighlightElement(butts[i]);
                                    butts[i].Click();
                                }
                        }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
                    }
                    // The wait was added because after Continue it might go to MSBpage (Constructoion type didn't display) or not.
                    while (browser.SelectListByIdExists("construction") && !(browser.RadioButtonByIdExists("radio-binary", "UseRegEx")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        CF.WaitUsingTicks(1);
                    // Runs after the wait so the ids, including townhomeRowHomeID, are set once
                    // the second set of fields can be present.
                    SetValuationPageFieldIDs2();
                    if (browser.RadioButtonByIdExists(townhomeRowHomeID))
                    {

                        infoBox.Update(browser.SafehWnd(), "Setting Townhome or Row Home?", LogFileName);
                        if (browser.RadioButtonByIdClick(townhomeRowHomeID, "NoRegEx", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                    if (browser.SelectListByIdExists("foundation"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName);
                        SetSelectionByIdWithUpArrows("foundation", "Please Select");
                        SetSelectionByIdWithDownArrows("foundation", foundation);
                    }
                    if (browser.SelectListByIdExists("roofType"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Covering", LogFileName);
                        SetSelectionByIdWithUpArrows("roofType", "Please Select");
                        SetSelectionByIdWithDownArrows("roofType", roofType);
                    }
                    // Roof shape is set only when the roofType list exists and roof shape is blank
                    // or still "Please Select", so a shape already on the page is kept.
                    if (browser.SelectListByIdExists("roofType") && (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("roofShape", LogFileName)) || browser.SelectListByIdGetSelection("roofShape") == "Please Select"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
                        SetSelectionByIdWithUpArrows("roofShape", "Please Select");
                        SetSelectionByIdWithDownArrows("roofShape", roofShape);
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Year Roof Replaced", LogFileName);
                    SetTextBoxValueByLabel("Year Roof Replaced", ho.UpdateRoofYear);
                    if (browser.SelectListByIdExists("heating"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Primary Heating", LogFileName);
                        SetSelectionByIdWithUpArrows("heating", "Please Select");
                        SetSelectionByIdWithDownArrows("heating", primaryHeating);
                    }

                    // The error check runs only when no RCE has been requested or run for this
                    // quote.
                    if (!ho.RCE && !rceRan)
                    {
                        CheckForError(false);
                    }
                    // Reads as ho.RCE or (rceRan and a Homeowners or Dwelling - Special form), so
                    // a requested RCE enters this branch for any non-condo form type.
                    if (ho.RCE || rceRan && (formType.Trim() == "Homeowners" || formType.Trim() == "Dwelling - Special"))
                    {
                        // An empty amount triggers RunRCE at most once, tracked by rceRan. A
                        // non-empty amount replaces coverageA.
                        string RCE = QRGlobals.GetRCEAmountAll(CarrierName, "MSB", browser.SafehWnd(), handsFree);
                        if (string.IsNullOrEmpty(RCE))
                        {
                            if (!rceRan)
                            {
                                RunRCE();
                                rceRan = true;
                            }
                        }
                        else
                        {
                            coverageA = RCE;

                        }
                        // Update the value with value in the box. The value won't get replaced in cov C or D even after continue
                        // so the MSB/Estimated valuation value needs to be used
                        try
                        {
                            // The Estimated Valuation input sits in the next sibling of the
                            // label's parent. When that sibling is displayed, its value overrides
                            // coverageA, even over an RCE amount set just above.
                            if (browser is AutomateChrome ac)
                            {
                                IWebElement EV = ac.FindElementByText("span", "Estimated Valuation");
                                if (ac.NextSibling(ac.Parent(EV, 1), 1).Displayed)
                                {
                                    IWebElement EVC = ac.NextSibling(ac.Parent(EV, 1), 1);
                                    IWebElement EstimatedValue = EVC.FindElement(By.XPath(".//*[@ng-model=\"model.value\"]"));
                                    coverageA = CF.GetNumbersOnly(EstimatedValue.GetAttribute("value"));
                                }
                            }
                        }
                        catch { }
                        string MSBValue = GetSpanValueByLabel("MSB Reported Value");
                        // The page's MSB reported value is compared with coverageA to give the
                        // final value. SetNewCovBCD then recomputes the dependent coverages from
                        // it before the box is written.
                        coverageA = CompareCovAToMSBValue(MSBValue, coverageA);
                        SetNewCovBCD();

                        infoBox.Update(browser.SafehWnd(), "Setting Estimated Valuation", LogFileName);
                        SetTextBoxValueByLabel("Estimated Valuation", coverageA);
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Estimated Valuation", LogFileName);
                        SetTextBoxValueByLabel("Estimated Valuation", coverageA);
                    }
                }
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                if (browser.ButtonByTextClick("Next", "UseRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }
            // Polls while the Year Built label remains. A notice that the dwelling limit changed
            // other limits gets Next clicked again, followed by the same wait.
            while (browser.SpanByTextExists("Year Built") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError(false);
                CF.WaitUsingTicks(1);
                if (browser.DivByTextExists("Because Dwelling Limit has changed other coverage limits may have changed. Please review all limits."))
                {
                    if (browser.ButtonByTextClick("Next", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    while (browser.SpanByTextExists("Year Built") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        CF.WaitUsingTicks(1);
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

    }


}
