/*
 * Drives the later stages of a 360Value replacement cost estimate in an automated browser: the
 * suggestion page, the old and new results pages, and the detection and handling of on-page
 * errors. Helpers turn submitted property choices into form labels or codes. The handsFree flag
 * decides on each page whether the code clicks through itself or shows an infoBox prompt and polls
 * until the user acts; every polling loop also ends when QRGlobals.NextSite or
 * QRGlobals.CancelQuoting is set. CheckForError ignores warnings and, for quality grade errors,
 * gets the next grade from GetNextOptionIndex and passes it to FixQualityGradeError. That method
 * may set firstVisitPrimaryInformation, which makes the results methods click Edit and go back to
 * the primary information page. firstVisitResults limits reading and adding the estimate to one
 * pass, and rceCompleted and QRGlobals.CloseRCE carry the outcome and the close request between
 * steps.
 */
using System;
using System.Linq;
using OpenQA.Selenium;
using Microsoft.SqlServer.Server;
using System.Security.Cryptography;
using System.Net.Http.Headers;
using System.Web.UI.WebControls;
using CyviRix.Automation;

namespace CyviRix
{
    partial class Site_360Value_RCE : WebSiteRCE
    {
        /// <summary>
        /// Handles the suggestion page. In hands-free mode it clicks every checkbox found and then
        /// the Calculate link; in manual mode it only prompts the user. Both modes then share the
        /// same wait before returning.
        /// </summary>
        string SuggestionPage()
        {
            //suggestion page
            if (handsFree)
            {
                //uncheck any other warnings
                if (browser is AutomateChrome chrome)
                {
                    // Only the AutomateChrome driver is searched by XPath here, so with any other
                    // browser type no checkbox is touched and only Calculate is clicked. Each
                    // Click toggles a checkbox whatever its current state.
                    foreach (var element in chrome.FindElementsByXPath("//input[@type='checkbox']"))
                    {
                        element.Click();
                    }
                }
                //click calculate button
                infoBox.Update(browser.SafehWnd(), "Clicked Calculate", LogFileName);
                browser.LinkByTextClick("Calculate", new string[] { "Highlight", "NoRegEx" });
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Fix errors or Click Ignore, then click Calculate", LogFileName, true);
            }

            //wait for calculate to be clicked and then close
            while (browser.CheckBoxByIdExists("xtolform_w[PRI][XT_IGNORE_XTOL_RC_2].value") && (!QRGlobals.NextSite && !QRGlobals.CancelQuoting)) CF.WaitUsingTicks(1);

            // The wait before this return ends when the XT_IGNORE_XTOL_RC_2 checkbox leaves the
            // page or when NextSite or CancelQuoting is set. The result is always an empty string.
            return "";
        }

        /// <summary>
        /// Returns the quality grade one step above the given one. The first switch turns a grade
        /// name into the digit string of the next grade's index, and the second switch turns that
        /// digit into an index and a name, so only the digit cases of the second switch are ever
        /// matched. Trace: "Standard" becomes "2", which yields index 2 and "Above Average".
        /// </summary>
        QualityGradeOptions GetNextOptionIndex(string currentQualityOption)
        {
            string currentOption = currentQualityOption;
            // The mapping is Economy to "1", Standard to "2", Above Average to "3" and Custom to
            // "4". Anything else, including "Premium", an empty string or null, falls to the
            // default "1", so the result is Standard.
            switch (currentOption)
            {
                case "Economy":
                    currentOption = "1";
                    break;
                case "Standard":
                    currentOption = "2";
                    break;
                case "Above Average":
                    currentOption = "3";
                    break;
                case "Custom":
                    currentOption = "4";
                    break;
                default:
                    currentOption = "1";
                    break;
            }

            // Starts from the default struct; its fields are filled only by a matching case.
            QualityGradeOptions quality = default(QualityGradeOptions);
            switch (currentOption)
            {
                case "Economy":
                case "0":
                    quality.optionIndex = 0;
                    quality.optionValue = "Economy";
                    break;
                case "Standard":
                case "1":
                    quality.optionIndex = 1;
                    quality.optionValue = "Standard";
                    break;
                case "Above Average":
                case "2":
                    quality.optionIndex = 2;
                    quality.optionValue = "Above Average";
                    break;
                case "Custom":
                case "3":
                    quality.optionIndex = 3;
                    quality.optionValue = "Custom";
                    break;
                case "Premium":
                // "4" is produced only from Custom, so Premium is the top result. A Premium input
                // goes through the first switch's default and comes back as Standard.
                case "4":
                    quality.optionIndex = 4;
                    quality.optionValue = "Premium";
                    break;
                default:
                    break;
            }

            return quality;
        }

        /// <summary>
        /// Clicks the quality grade Fix Now button and writes optionValue into the
        /// PRI-XT_STRUCT_QUALITY-VAL field through SetCBFieldById if that field exists. When one of
        /// the three not-allowed messages shows, it also sets qualityGradeIndex to "1" and
        /// firstVisitPrimaryInformation to true, so the next call to Results or NewResultsPage
        /// clicks Edit. It always returns an empty string.
        /// </summary>
        string FixQualityGradeError(string optionValue)
        {
            //Fix Now button
            infoBox.Update(browser.SafehWnd(), "Clicked Fix Now", LogFileName);
            // The button is found by the PRI-XT_STRUCT_QUALITY-error-button id, so only the
            // quality grade error is targeted.
            browser.ButtonByIdClick("PRI-XT_STRUCT_QUALITY-error-button", new string[] { "Highlight" });

            //Your company guidelines do not allow for this quality grade to be selected for this dwelling size.
            if (browser.SpanByTextExists("Quality Grade: Economy is not available.") || browser.SpanByTextExists("Your company guidelines do not allow Economy Quality Grade.") || browser.SpanByTextExists("Your company guidelines do not allow for this quality grade to be selected for this dwelling size."))
            {
                infoBox.Update(browser.SafehWnd(), "Re-setting Quality Grade Index to Standard", LogFileName);
                // "1" is Standard in GetNextOptionIndex's index numbering.
                qualityGradeIndex = "1";
                firstVisitPrimaryInformation = true;
                // The same error button is clicked a second time before the field is looked up.
                browser.ButtonByIdClick("PRI-XT_STRUCT_QUALITY-error-button");

                CF.WaitUsingTicks(1);
                // If the field is absent after the click, nothing is written and the method still
                // returns normally.
                if (browser.TextBoxByIdExists("PRI-XT_STRUCT_QUALITY-VAL"))
                {
                    SetCBFieldById("PRI-XT_STRUCT_QUALITY-VAL", optionValue);
                    CF.WaitUsingTicks(1);
                }
            }
            else
            {
                if (browser.TextBoxByIdExists("PRI-XT_STRUCT_QUALITY-VAL"))
                {
                    SetCBFieldById("PRI-XT_STRUCT_QUALITY-VAL", optionValue);
                    CF.WaitUsingTicks(1);
                }
            }

            return "";
        }

        //results page
        string Results()
        {
            //store the current location of the 360value plugin
            GetCoordinates.RECT rcBrowserRect = default(GetCoordinates.RECT);
            // Results handles the older results layout. GetWindowRect fills the struct in place
            // from the browser's window handle, and its four edges are copied into QRGlobals.
            GetCoordinates.GetWindowRect(browser.SafehWnd(), ref rcBrowserRect);
            QRGlobals.BrowserTop = rcBrowserRect.Top;
            QRGlobals.BrowserLeft = rcBrowserRect.Left;
            QRGlobals.BrowserBottom = rcBrowserRect.Bottom;
            QRGlobals.BrowserRight = rcBrowserRect.Right;

            //Click Edit
            if (firstVisitPrimaryInformation)
            {
                // While firstVisitPrimaryInformation is set, no results are read. Edit is clicked
                // with NoWait, any "Message from webpage" dialog is closed, and the early return
                // sends the flow back to the primary information page. This method does not clear
                // the flag itself.
                browser.LinkByTitleClick("Edit", new string[] { "NoRegEx", "Highlight", "NoWait" });

                CF.WaitUsingTicks(1);
                // The dialog check comes after one CF.WaitUsingTicks call, so a dialog raised by
                // the Edit click can be closed before returning.
                if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
                CF.WaitUsingTicks(1);

                //return to primary information page.
                return "";
            }

            if (firstVisitResults)
            {
                // firstVisitResults is cleared at once, so the value is read and entered only on
                // the first call that gets past the Edit check. Later calls return an empty string
                // without doing anything.
                firstVisitResults = false;

                //get the RCE value
                infoBox.Update(browser.SafehWnd(), "Getting RCE Value", LogFileName);
                // The estimate is taken from the cost data value div. If the text is blank it is
                // read exactly once more, after one CF.WaitUsingTicks call.
                string rceString = browser.DivByClassGetText("iv360-resultsReportDataValue iv360-resultsReportCostDataValue");
                if (string.IsNullOrWhiteSpace(rceString))
                {
                    CF.WaitUsingTicks(1);
                    rceString = browser.DivByClassGetText("iv360-resultsReportDataValue iv360-resultsReportCostDataValue");
                }
                // Line breaks are swapped for '*' and the text is split on it, so only the text
                // before the first line break is used. Example: "$312,480\r\nEstimated" gives
                // columnData[0] = "$312,480". Split always yields at least one element, so
                // columnData[0] exists whenever rceString is not null.
                string[] columnData = rceString.Replace(Environment.NewLine, "*").Split(Convert.ToChar("*"));
                if (columnData.Length >= 0)
                {
                    rceValue = CF.GetNumbersAndDecimalOnly(columnData[0]);
                }
                else
                {
                    Logging.writeLog("Error getting RCE Value, Result returned = " + rceString, LogFileName);
                }

                //round up the rce to the next whole number
                if (!string.IsNullOrWhiteSpace(rceValue))
                {
                    // Rounding runs only on a non-blank value, so an empty read leaves rceValue
                    // empty.
                    rceValue = CF.RoundUpToNextWholeNumber(rceValue);
                }

                //Enter RCE
                if (handsFree)
                {
                    // In hands-free mode AddRCE runs only when a value was read. In manual mode it
                    // runs regardless, after the user is prompted to enter the value.
                    if (!string.IsNullOrWhiteSpace(rceValue))
                    {
                        AddRCE();
                    }
                }
                else
                {
                    //add the rce
                    infoBox.Update(browser.SafehWnd(), "Enter RCE Value", LogFileName, true);
                    AddRCE();
                }

                //close the tool
                if (handsFree) QRGlobals.CloseRCE = true;
                else if (!QRGlobals.CloseRCE) infoBox.Update(browser.SafehWnd(), "Click Add RCE or Click Finish and Close site to continue with no RCE Value", LogFileName, true);
                while (browser.LinkByTextExists("Finish") && (!QRGlobals.CloseRCE && (!QRGlobals.NextSite && !QRGlobals.CancelQuoting))) CF.WaitUsingTicks(1);

                //Click Finish
                if (QRGlobals.CloseRCE)
                {
                    // CloseRCE is reset before acting, so it starts false the next time. In
                    // hands-free mode it was set just above, so the preceding wait ends at once.
                    // In manual mode that wait ends when the Finish link disappears, CloseRCE is
                    // set, or the run moves on or is cancelled.
                    QRGlobals.CloseRCE = false;
                    if (browser.LinkByTextExists("Finish"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Finish", LogFileName);
                        browser.LinkByTextClick("Finish", new string[] { "Highlight", "NoRegEx" });
                    }
                    // When the tool is not in a frame the browser is closed here; when it is in a
                    // frame, the carrier steps below still use it.
                    if (!rceInFrame) browser.Close();
                }

                // Carrier handling is chosen by case-sensitive substring in a fixed order:
                // Citizens (with a Clearinghouse sub-case), then Edison or Peninsula, then
                // Universal_PC or Universal PC, then any name other than the exact "360ValueOnly".
                // A name containing "Citizens" takes the first branch even if it also contains
                // another carrier's name.
                if (rceInFrame)
                {
                    //if Citizens, Wait for the RCE tool to save the value back to the policy
                    if (CarrierName.Contains("Citizens"))
                    {
                        if (!CarrierName.Contains("Clearinghouse"))
                        {
                            if (handsFree)
                            {
                                //attach to the policy center page and save the RCE info
                                browser.AttachToPageByURL("policy.citizensfla.com/pc/PolicyCenter", 3, true);
                                // After saving on the PolicyCenter page, the frame named frameName
                                // is attached again. Without that step, later calls would still
                                // point at the policy page rather than at the RCE frame.
                                browser.SpanByIdClick("ITV360Screen:saveStd-btnInnerEl", new string[] { "Highlight" });

                                //attach to the RCE Frame once again for the next app
                                browser.FrameAttachByName(frameName);
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "RCE Complete. Click Save and Continue", CarrierName, true);
                            }
                        }
                        else
                        {
                            if (handsFree)
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Save & Continue", LogFileName);
                                // The Clearinghouse case clicks Save & Continue on the page
                                // already attached, without switching pages.
                                browser.LinkByTextClick("Save & Continue", new string[] { "Highlight", "NoRegEx" });
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "RCE Complete. Click Save && Continue", CarrierName, true);
                            }

                        }

                        //wait until the message from webpage is displayed, then close it
                        while (browser.LinkByTextExists("Edit") && (!browser.SpanByIdExists("itv360popup-btnInnerEl", new string[] { "UseRegEx" }) && (!QRGlobals.NextSite && !QRGlobals.CancelQuoting)))
                        {
                            // The loop ends when the Edit link disappears, when the itv360popup
                            // button span appears (matched by regex), or when the run moves on or
                            // is cancelled.
                            CF.WaitUsingTicks(1);
                        }

                        // The estimate is marked complete however the wait above ended.
                        rceCompleted = true;
                        CF.WaitUsingTicks(1);
                    }
                    else if (CarrierName.Contains("Edison") || CarrierName.Contains("Peninsula"))
                    {
                        if (handsFree)
                        {
                            //click the save button in the popup window
                            browser.LinkByTitleClick("Save and Continue");

                        }
                        else
                            infoBox.Update(browser.SafehWnd(), "RCE Complete. Click Save and Continue", CarrierName, true);

                        //wait until the edit link returns
                        while (browser.LinkByTextExists("Edit") && (!QRGlobals.NextSite && !QRGlobals.CancelQuoting)) CF.WaitUsingTicks(1);
                        // The empty message clears the info box once the Edit link is gone.
                        infoBox.Update(browser.SafehWnd(), "", CarrierName);
                        CF.WaitUsingTicks(1);
                    }
                    else if (CarrierName.Contains("Universal_PC") || CarrierName.Contains("Universal PC"))
                    {
                        //click the save button in the popup window
                        if (handsFree)
                        {
                            // A failed click is swallowed. The wait below still runs, so in that
                            // case only the Edit link going away or a NextSite or CancelQuoting
                            // flag can end it.
                            try
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Use Replacement Cost", CarrierName);
                                browser.ButtonByIdClick("ctl00_cphMain_cmdUSERCE", new string[] { "RealClick" });
                                CF.WaitUsingTicks(1);

                            }
                            catch { }
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "RCE Complete. Click Use Replacement Cost", CarrierName, true);
                        }

                        //wait until the edit link returns
                        while (browser.LinkByTextExists("Edit") && (!QRGlobals.NextSite && !QRGlobals.CancelQuoting)) CF.WaitUsingTicks(1);
                        rceCompleted = true;
                        CF.WaitUsingTicks(1);
                    }
                    else if (CarrierName != "360ValueOnly")
                    {
                        //close_Florida Family
                        if (handsFree)
                        {
                            // CloseRCE is cleared again before the close link is clicked.
                            QRGlobals.CloseRCE = false;
                            browser.LinkByTextClick("close", new string[] { "Highlight", "NoRegEx" });
                            CF.WaitUsingTicks(2);
                        }
                        else
                        {
                            // In manual mode the wait for the Edit link to go away is capped. It
                            // stops once CF.ElapsedTime(startTime) reaches 15, calling
                            // CF.WaitUsingTicks(.1) between checks.
                            infoBox.Update(browser.SafehWnd(), "RCE Complete. Close Replacement Cost Estimation Tool", CarrierName, true);

                            //wait until the edit link returns
                            var startTime = DateTime.Now;
                            while (browser.LinkByTextExists("Edit") && (CF.ElapsedTime(startTime) < 15 && (!QRGlobals.NextSite && !QRGlobals.CancelQuoting))) CF.WaitUsingTicks(.1);
                            CF.WaitUsingTicks(1);
                        }
                    }
                    else
                    {
                        // Only the exact name "360ValueOnly" inside a frame reaches this point. It
                        // is marked complete without any further clicks.
                        infoBox.Update(browser.SafehWnd(), "RCE Complete", CarrierName);
                        rceCompleted = true;
                    }
                    // Every in-frame path returns here, so the waits below run only when
                    // rceInFrame is false.
                    return "";
                }

                //360ValueOnly
                while (browser.LinkByTextExists("Finish") && (!QRGlobals.NextSite && !QRGlobals.CancelQuoting)) CF.WaitUsingTicks(1);
                //Copy Valuation
                while (browser.LinkByTextExists("Copy Valuation") && (!QRGlobals.NextSite && !QRGlobals.CancelQuoting)) CF.WaitUsingTicks(1);
                //Map it Page
                while (browser.DivByIdExists("MAP_IT_LINK", new string[] { "UseRegEx" }) && (!QRGlobals.NextSite && !QRGlobals.CancelQuoting)) CF.WaitUsingTicks(1);
                while (browser.GETURL().Contains("360-value.com") && (!QRGlobals.NextSite && !QRGlobals.CancelQuoting)) CF.WaitUsingTicks(1);
                // Reached only outside a frame. The four loops run one after another: wait for
                // Finish to go, then Copy Valuation, then the MAP_IT_LINK div, then for the URL to
                // leave 360-value.com. Each loop also ends on NextSite or CancelQuoting, and
                // rceCompleted is set in every case.
                rceCompleted = true;
            }

            // Calls made after the first results pass end here with nothing done.
            return "";
        }

        //new updated results page
        string NewResultsPage()
        {
            //store the current location of the 360value plugin
            GetCoordinates.RECT rcBrowserRect = default(GetCoordinates.RECT);
            // NewResultsPage follows the same flow as Results for the newer layout, using button
            // ids in place of links, and it reads the value only in hands-free mode. The window
            // rectangle is stored in QRGlobals first, as in Results.
            GetCoordinates.GetWindowRect(browser.SafehWnd(), ref rcBrowserRect);
            QRGlobals.BrowserTop = rcBrowserRect.Top;
            QRGlobals.BrowserLeft = rcBrowserRect.Left;
            QRGlobals.BrowserBottom = rcBrowserRect.Bottom;
            QRGlobals.BrowserRight = rcBrowserRect.Right;

            //Click Edit
            if (firstVisitPrimaryInformation && !PrimaryInformationContinuedVisited)
            {
                // Edit is clicked only while PrimaryInformationContinuedVisited is also false. The
                // iv360-edit_valuation id is tried before iv360-edit. If neither exists, nothing
                // is clicked but the method still returns early.
                if (browser.ButtonByIdExists("iv360-edit_valuation"))
                {
                    browser.ButtonByIdClick("iv360-edit_valuation", new string[] { "NoRegEx", "Highlight", "NoWait" });
                }
                else if (browser.ButtonByIdExists("iv360-edit"))
                {
                    browser.ButtonByIdClick("iv360-edit", new string[] { "NoRegEx", "Highlight", "NoWait" });
                }

                CF.WaitUsingTicks(1);
                if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
                CF.WaitUsingTicks(1);

                //return to primary information page.
                return "";
            }

            // As in Results, firstVisitResults limits reading and entry to one pass.
            if (firstVisitResults)
            {
                firstVisitResults = false;

                if (handsFree)
                {
                    //get the RCE value
                    infoBox.Update(browser.SafehWnd(), "Getting RCE Value", LogFileName);
                    // The value comes from the iv360-ercValue div, with one retry if it is blank.
                    string rceString = browser.DivByIdGetText("iv360-ercValue");
                    if (string.IsNullOrWhiteSpace(rceString))
                    {
                        CF.WaitUsingTicks(1);
                        rceString = browser.DivByIdGetText("iv360-ercValue");
                    }
                    string[] columnData = rceString.Replace(Environment.NewLine, "*").Split(Convert.ToChar("*"));
                    if (columnData.Length >= 0)
                    {
                        rceValue = CF.GetNumbersAndDecimalOnly(columnData[0]);
                        if (!string.IsNullOrWhiteSpace(rceValue))
                        {
                            try
                            {
                                // Rounding runs only when the value contains a decimal point, and
                                // any exception it throws is swallowed, leaving the unrounded
                                // text. Example: "198450" is kept as it is; "198450.25" is passed
                                // to CF.RoundUpToNextWholeNumber.
                                if (rceValue.Contains(".")) rceValue = CF.RoundUpToNextWholeNumber(rceValue);
                            }
                            catch { }
                        }

                        // Unlike Results, AddRCE is called here even when rceValue is blank.
                        AddRCE();
                    }
                    else
                    {
                        Logging.writeLog("Error getting RCE Value, Result returned = " + rceString, LogFileName);
                    }
                }
                else
                {
                    //Let the User enter the RCE amount
                    infoBox.Update(browser.SafehWnd(), "Enter RCE Value", LogFileName, true);

                    //enter the rce value
                    AddRCE();
                }

                //close the tool
                if (handsFree) QRGlobals.CloseRCE = true;
                else if (!QRGlobals.CloseRCE) infoBox.Update(browser.SafehWnd(), "Click Add RCE or Click Finish and Close site to continue with no RCE Value", LogFileName, true);
                while (browser.ButtonByIdExists("iv360-edit_valuation") && (!QRGlobals.CloseRCE && (!QRGlobals.NextSite && !QRGlobals.CancelQuoting))) CF.WaitUsingTicks(1);

                //Click Finish
                if (QRGlobals.CloseRCE)
                {
                    // In hands-free mode CloseRCE was just set, so the wait above ends
                    // immediately. In manual mode it ends when the iv360-edit_valuation button
                    // goes away, CloseRCE is set, or the run moves on or is cancelled.
                    QRGlobals.CloseRCE = false;
                    // The Finish button, the Finish span and the Close span are each checked on
                    // their own, so more than one can be clicked in a single pass.
                    if (browser.ButtonByTextExists("Finish"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Finish", LogFileName);
                        browser.ButtonByTextClick("Finish", new string[] { "Highlight", "NoRegEx" });
                    }
                    if (browser.SpanByTextExists("Finish"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Finish", LogFileName);
                        browser.SpanByTextClick("Finish", new string[] { "Highlight", "NoRegEx" });
                    }
                    if (browser.SpanByTextExists("Close"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Close", LogFileName);
                        browser.SpanByTextClick("Close", new string[] { "Highlight", "NoRegEx" });
                    }
                    // Switches to the carrier page at carrierURL, with 20 as the wait argument,
                    // before looking for the carrier's own controls. The value-matched Use
                    // Replacement Cost button and CalculatorModal_PrimaryButton are each clicked
                    // if present.
                    browser.AttachToPageByURL(carrierURL, 20, false);
                    if (browser.ButtonByValueExists("Use Replacement Cost"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Use Replacement Cost", LogFileName);
                        browser.ButtonByValueClick("Use Replacement Cost");
                    }
                    if (browser.ButtonByIdExists("CalculatorModal_PrimaryButton"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Use Replacement Cost", LogFileName);
                        browser.ButtonByIdClick("CalculatorModal_PrimaryButton");
                    }
                    if (browser.LinkByTitleExists("Back To Policy", new string[] { "NoRegEx" }))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Back To Policy", LogFileName);
                        browser.LinkByTitleClick("Back To Policy", new string[] { "NoRegEx", "Highlight" });
                    }
                    else  //wait until the page changes
                    {
                        browser.AttachToPageByURL("360-value.com", 5, true);
                    }
                    // rceCompleted is set even when none of the carrier buttons were found.
                    rceCompleted = true;
                    // Outside a frame, the browser is closed only if its URL still contains
                    // "360-value".
                    if (!rceInFrame && browser.GETURL().Contains("360-value")) browser.Close();
                }

                while (browser.ButtonByTextExists("Finish") && (!QRGlobals.NextSite && !QRGlobals.CancelQuoting)) CF.WaitUsingTicks(1);
            }
            // Reached after the final wait for the Finish button to go away, or directly when
            // firstVisitResults was already false.
            return "";
        }

        #region Error
        //click on button by image showing error colors
        void ButtonByImgIDClick(string id)
        {
            // Builds an XPath that matches any element with this id placed between double quotes,
            // so the id must not contain a double quote. Only the AutomateChrome driver is
            // handled. For other browser types, or when the element is missing or the click fails,
            // the method does nothing and raises no exception.
            try
            {
                // Cast the Web Driver to AutomateChrome
                if (browser is AutomateChrome driver)
                {
                    // Find the image element using its id
                    IWebElement image = driver._driver.FindElement(By.XPath("//*[@id=\"" + id + "\"]"));

                    // Click on the image
                    image.Click();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Calls CF.WaitUsingTicks(minWait) first, then returns true at once if no error marker is
        /// on the page: an "Error" div, a "Fix Now" span or the PRI-XTOL_RC-ignore-warning button.
        /// With a marker present, it returns false for a non-Chrome browser. In hands-free mode it
        /// ignores warnings and tries to fix quality grade errors, then either moves on to the next
        /// step or closes the tool. In manual mode it waits for the user and returns true. errorMsg
        /// stays empty when no marker is found.
        /// </summary>
        private bool CheckForError(out string errorMsg, int minWait = 3)
        {
            CF.WaitUsingTicks(minWait);
            var success = false;
            errorMsg = "";
            //check for error
            if (browser.DivByTextExists("Error", new string[] { "NoRegEx" }) || browser.SpanByTextExists("Fix Now", new string[] { "NoRegEx" }) || browser.ButtonByIdExists("PRI-XTOL_RC-ignore-warning", new string[] { "NoRegEx" }))
            {
                var newError = "";
                // This default text is what non-Chrome, manual and successful hands-free runs
                // return. The hands-free failure path replaces it with the collected warning and
                // error texts, which may be empty.
                errorMsg = "There was an error detected in the page that could not be resolved";

                //if error, see if the website is handled in different way to show errors. Check error rows to see if any of the errors can be resolved
                if (browser is AutomateChrome driver)
                {
                    //find the error rows
                    var errorElements = driver._driver.FindElements(By.XPath("//div[contains(@class, \"iv360-errorBody\")]//div[contains(@id, \"-error-row\")]"));

                    // The error rows were gathered before any warning is ignored, so the list
                    // reflects the page as it was on entry.
                    if (handsFree)
                    {
                        //ignore the warnings
                        var ignoreButtons = driver._driver.FindElements(By.XPath("//button[contains(@id, \"ignore-warning\")]"));
                        // Without any ignore buttons, success stays false here and only the
                        // error-row loop can set it. With no error rows either, the method takes
                        // the failure path.
                        if (ignoreButtons.Any())
                        {
                            infoBox.Update(browser.SafehWnd(), "Ignoring Warnings", LogFileName);
                            // One try wraps the whole loop, so the first click that fails stops
                            // the remaining ignore clicks.
                            try
                            {
                                foreach (var ignoreButton in ignoreButtons)
                                {
                                    ignoreButton.Click();
                                    CF.WaitUsingTicks(0.1);
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                //the warnings are handled when every warning button is disabled
                                var warningButtons = driver._driver.FindElements(By.XPath("//button[contains(@id, \"warning-button\")]"));
                                // All returns true for an empty list, so a page with no warning
                                // buttons counts as handled. Otherwise the texts of rows whose
                                // warning button is still enabled are joined with ", " into
                                // newError. A row missing either inner element throws during the
                                // Join and leaves newError empty.
                                if (warningButtons.All(x => !x.Enabled)) success = true;
                                else
                                {
                                    try
                                    {
                                        //collect the text of the warnings that are still open
                                        var warningTexts = driver._driver.FindElements(By.XPath("//div[contains(@id, \"-warning-row\")]"))
                                            .Where(x => x.FindElement(By.XPath(".//button[contains(@id, \"warning-button\")]")).Enabled)
                                            .Select(x => x.FindElement(By.XPath(".//div[contains(@id, \"-warning-text\")]")));
                                        newError = string.Join(", ", warningTexts.Select(x => x.Text));
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }

                        // Each row resets success first, so after the loop it reflects the last
                        // row handled; with no rows, the value from the warning check stands. The
                        // null-conditional Count makes the loop skip entirely when the list is
                        // null.
                        for (int i = 0; i < errorElements?.Count; i++)
                        {
                            success = false;
                            // try to find a resolution for the error
                            //=============================================================================================================================
                            try
                            {
                                infoBox.Update(browser.SafehWnd(), "Attempting to solve the errors detected", LogFileName);
                                // If the row has no -error-text element, the exception is
                                // swallowed, success stays false and the loop moves to the next
                                // row without recording any text.
                                var errorText = errorElements[i].FindElement(By.XPath(".//div[contains(@id, \"-error-text\")]")).Text;
                                {
                                    // This case is taken if the phrase appears in any span on the
                                    // page, not only in this row's text. While such a span is
                                    // shown, every error row takes this path.
                                    if (browser.SpanByTextExists("Quality Grade") || browser.SpanByTextExists("quality grade") || errorText.Contains("Quality Grade") || errorText.Contains("quality grade"))
                                    {
                                        //Get the next Quality Grade option index and option value that is closest to what the customer selected
                                        QualityGradeOptions nextQualityGrade = GetNextOptionIndex(ho.QualityGrade);

                                        //Get the Quality Grade option from the 360Value Screen, and find the option index and option value that is closest to it
                                        //----------------------------------------------------------------------------------------------------------------------------
                                        var currentQualityGradeIndex = browser.TextBoxByIdGetValue("PRI-XT_STRUCT_QUALITY-VAL");
                                        // The grade passed on comes from the value currently in
                                        // PRI-XT_STRUCT_QUALITY-VAL, which replaces the result
                                        // computed from ho.QualityGrade just above. Example: if
                                        // the field reads "Economy", the next grade is Standard at
                                        // index 1.
                                        nextQualityGrade = GetNextOptionIndex(currentQualityGradeIndex);

                                        //Fix the Error with our new Quality Grade Option
                                        FixQualityGradeError(nextQualityGrade.optionValue);

                                        // success is set after FixQualityGradeError returns,
                                        // without checking the page again.
                                        success = true;
                                    }
                                }

                                //error is not solved, update the error text so that the error gets displayed to user
                                //--------------------------------------------------------------------------------------------------
                                if (!success)
                                {
                                    // The first unhandled row's text is appended directly after
                                    // any warning text, with no separator. The loop stops there
                                    // and leaves later rows untouched.
                                    newError += errorText;
                                    break;
                                }
                                //--------------------------------------------------------------------------------------------------
                            }
                            catch
                            {
                            }
                            //=============================================================================================================================
                        }

                        //========================================================================================================
                        if (success)
                        {
                            // On success, only the first control found is clicked, checked in this
                            // order: Enter More Details, then the Calculate link, then the
                            // iv360-calculate_now button.
                            if (browser.ButtonByIdExists("iv360-optional_questions_navigation_text", new string[] { "Highlight", "NoRegEx" }))
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Enter More Details", LogFileName);
                                //click on it
                                browser.ButtonByIdClick("iv360-optional_questions_navigation_text", new string[] { "Highlight", "NoRegEx" });
                            }
                            else if (browser.LinkByTextExists("Calculate"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Calculate", LogFileName);
                                browser.LinkByTextClick("Calculate", new string[] { "Highlight", "NoRegEx" });
                            }
                            else if (browser.ButtonByIdExists("iv360-calculate_now", new string[] { }))
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Calculate", LogFileName);
                                browser.ButtonByIdClick("iv360-calculate_now", new string[] { "Highlight", "NoRegEx" });
                            }
                        }
                        //Error is not Resolved - Check to see if the property has been parsed
                        else
                        {
                            // On the failure path, the collected newError becomes errorMsg.
                            errorMsg = newError;

                            // In a frame, the first control found among the modal header, Finish
                            // button, Finish span, Close span and Back To Policy is clicked. Only
                            // if none exists and the carrier name is exactly "Florida Family" or
                            // "Universal PC" does it switch to carrierURL and close that page's
                            // modal.
                            if (rceInFrame)
                            {
                                //close the popup window
                                if (browser.DivByIdExists("iso-360value-plugin-modal-header", new string[] { }))
                                {
                                    //click close button
                                    infoBox.Update(browser.SafehWnd(), "Clicked Close", LogFileName);
                                    browser.DivByIdClick("iso-360value-plugin-modal-header", new string[] { "Highlight", "NoRegEx" });
                                }
                                else if (browser.ButtonByTextExists("Finish"))
                                {
                                    //click close button
                                    infoBox.Update(browser.SafehWnd(), "Clicked Finish", LogFileName);
                                    browser.ButtonByTextClick("Finish", new string[] { "Highlight", "NoRegEx" });
                                }
                                else if (browser.SpanByTextExists("Finish"))
                                {
                                    //click close button
                                    infoBox.Update(browser.SafehWnd(), "Clicked Finish", LogFileName);
                                    browser.SpanByTextClick("Finish", new string[] { "Highlight", "NoRegEx" });
                                }
                                else if (browser.SpanByTextExists("Close"))
                                {
                                    //click close button
                                    infoBox.Update(browser.SafehWnd(), "Clicked Close", LogFileName);
                                    browser.SpanByTextClick("Close", new string[] { "Highlight", "NoRegEx" });
                                }
                                else if (browser.LinkByTitleExists("Back To Policy"))
                                {
                                    //click close button
                                    infoBox.Update(browser.SafehWnd(), "Clicked Back To Policy", LogFileName);
                                    browser.LinkByTitleClick("Back To Policy", new string[] { "Highlight", "NoRegEx" });
                                }
                                else if (CarrierName == "Florida Family" || CarrierName == "Universal PC")
                                {
                                    browser.AttachToPageByURL(carrierURL, 3, false);
                                    if (browser.ButtonByClassExists("rce-modal-close", new string[] { "UseRegEx" }))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Clicked Close", LogFileName);
                                        browser.ButtonByClassClick("rce-modal-close", new string[] { "Highlight", "UseRegEx" });
                                    }
                                    else if (browser.ButtonByIdExists("CalculatorModal_CloseButton"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Clicked Close", LogFileName);
                                        browser.ButtonByIdClick("CalculatorModal_CloseButton");
                                    }
                                }
                            }
                            else //close the browser
                            {
                                // Outside a frame, the whole browser is closed instead.
                                browser.Close();
                            }

                            //attach view a message saying that we could not complete the RCE because of the error
                            infoBox.Update(browser.SafehWnd(), "Errors detected, unable to complete RCE", LogFileName);
                            Logging.writeLog("The following errors could not be resolved: " + errorMsg, LogFileName);
                            // rceCompleted is set even though the estimate failed, and false is
                            // returned with errorMsg holding the unresolved text.
                            rceCompleted = true;
                            return success;
                        }
                    }
                    else
                    {
                        //let the user fix or ignore the errors
                        infoBox.Update(browser.SafehWnd(), "Click Fix Now or Ignore", LogFileName, true);
                        // In manual mode the user resolves the errors, so the result is success
                        // once the ignore and error buttons have gone. These waits also end on
                        // NextSite or CancelQuoting.
                        success = true;
                        while ((browser.ButtonByIdExists("ignore-warning", new string[] { "UseRegEx" }) || browser.ButtonByIdExists("error-button", new string[] { "UseRegEx" })) && (!QRGlobals.NextSite && !QRGlobals.CancelQuoting)) CF.WaitUsingTicks(1);

                        // Once the ignore and error buttons are gone, the user is asked to click
                        // the next-step control and the method waits for that control to
                        // disappear. If neither control is present, it goes straight on to return
                        // true.
                        if (browser.ButtonByIdExists("iv360-optional_questions_navigation_text", new string[] { "Highlight", "NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Fix Error then Click Enter More Details", LogFileName, true);
                            while (browser.ButtonByIdExists("iv360-optional_questions_navigation_text", new string[] { "Highlight", "NoRegEx" }) && (!QRGlobals.NextSite && !QRGlobals.CancelQuoting)) CF.WaitUsingTicks(1);
                        }
                        else if (browser.LinkByTextExists("Calculate") || browser.ButtonByIdExists("iv360-calculate_now"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Fix Error then Click Calculate", LogFileName, true);
                            while ((browser.LinkByTextExists("Calculate") || browser.ButtonByIdExists("iv360-calculate_now")) && (!QRGlobals.NextSite && !QRGlobals.CancelQuoting)) CF.WaitUsingTicks(1);
                        }
                    }
                } //if(browser is AutomateChrome))

                // Reached in manual mode, after a hands-free success, or for a non-Chrome browser,
                // where success is still false.
                return success;
            }
            // No error marker was found on the page.
            return true;
        }
        #endregion
        /// <summary>
        /// Sets garageStyle, garagePercent, carportWalls and carportStorage from a garage
        /// description. It writes page labels when returnText is true and option codes when it is
        /// false. The two branches map the same cases, and only the written values differ: "1"
        /// pairs with "Attached / Built-In", "2" with "Carport" and "3" with "Basement".
        /// </summary>
        private void SetGarageStyle(string GarageType, bool returnText = false)
        {
            if (returnText)
            {
                switch (GarageType)
                {
                    case "Attached":
                        garageStyle = "Attached / Built-In";
                        garagePercent = "0";
                        break;
                    case "Detached":
                        garageStyle = "Attached / Built-In";
                        garagePercent = "0";
                        break;
                    case "Detached w/ Living Area Above":
                        garageStyle = "Attached / Built-In";
                        // Living area above gives 50 for garagePercent, while plain attached and
                        // detached give 0.
                        garagePercent = "50";
                        break;
                    case "Basement Level":
                        // Basement Level leaves garagePercent at whatever value it already held.
                        garageStyle = "Basement";
                        break;
                    // treat as builtin for 2+ story, no additional cost for built-in
                    case "Built in":
                    // Any text not listed, including null and carport descriptions, lands here. A
                    // ho.Stories of "1" or "1.5" gives 0, and any other value gives 100.
                    default: //builtin
                        garageStyle = "Attached / Built-In";

                        //Default double story houses to have built-in garages
                        if ((ho.Stories == "1" || ho.Stories == "1.5")) garagePercent = "0";
                        else garagePercent = "100";
                        break;
                }

                // The carport check runs after the switch and overrides garageStyle, while
                // garagePercent keeps what the default case set. Example: "Carport 2 Wall 4x12"
                // gives Carport, walls "2" and storage "Medium - (4'x12')". With no size in the
                // text, carportStorage keeps its earlier value.
                if (!string.IsNullOrWhiteSpace(GarageType) && (GarageType.Contains("Carport")))
                {
                    garageStyle = "Carport";
                    if (GarageType.Contains("1 Wall")) carportWalls = "1";
                    else if (GarageType.Contains("2 Wall")) carportWalls = "2";
                    else if (GarageType.Contains("3 Wall")) carportWalls = "3";
                    else carportWalls = "0";

                    if (GarageType.Contains("4x6")) carportStorage = "Small - (4'x6')";
                    else if (GarageType.Contains("4x12")) carportStorage = "Medium - (4'x12')";
                    else if (GarageType.Contains("4x16")) carportStorage = "Large - (4'x16')";
                    else if (GarageType.Contains("4x20")) carportStorage = "Extra Large - (4'x20')";
                }


            }
            else
            {
                // Same mapping as the text branch, with codes in place of labels.
                switch (GarageType)
                {
                    case "Attached":
                        garageStyle = "1";
                        garagePercent = "0";
                        break;
                    case "Detached":
                        garageStyle = "1";
                        garagePercent = "0";
                        break;
                    case "Detached w/ Living Area Above":
                        garageStyle = "1";
                        garagePercent = "50";
                        break;
                    case "Basement Level":
                        garageStyle = "3";
                        break;
                    // treat as builtin for 2+ story, no additional cost for built-in
                    case "Built in":
                    default: //builtin
                        garageStyle = "1";

                        //Default double story houses to have built-in garages
                        if ((ho.Stories == "1" || ho.Stories == "1.5")) garagePercent = "0";
                        else garagePercent = "100";
                        break;
                }

                // Example in code form: "Carport 3 Wall 4x20" gives garageStyle "2", carportWalls
                // "3" and carportStorage "XL".
                if (!string.IsNullOrWhiteSpace(GarageType) && (GarageType.Contains("Carport")))
                {
                    garageStyle = "2";
                    if (GarageType.Contains("1 Wall")) carportWalls = "1";
                    else if (GarageType.Contains("2 Wall")) carportWalls = "2";
                    else if (GarageType.Contains("3 Wall")) carportWalls = "3";
                    else carportWalls = "0";

                    if (GarageType.Contains("4x6")) carportStorage = "S";
                    else if (GarageType.Contains("4x12")) carportStorage = "M";
                    else if (GarageType.Contains("4x16")) carportStorage = "L";
                    else if (GarageType.Contains("4x20")) carportStorage = "XL";
                }


            }
        }

        /// <summary>
        /// Maps a submitted site-access choice to the page label when returnText is true, or to the
        /// option code otherwise. Both island choices share one result, and anything else,
        /// including null, gives an empty string.
        /// </summary>
        private string GetSiteAccess(string Submitted, bool returnText = false)
        {
            if (returnText)
            {
                switch (Submitted)
                {
                    case "Normal Access": return "Average - No Unusual Constraints";
                    case "Island - Bridge Access":
                    case "Island - Boat Access": return "Island Access";
                    case "Rural / Remote": return "Rural / Remote";
                    default: return "";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Normal Access": return "XT_SA_N";
                    case "Island - Bridge Access":
                    case "Island - Boat Access": return "XT_SA_I";
                    case "Rural / Remote": return "XT_SA_RR";
                    default: return "";
                }
            }
        }

        /// <summary>
        /// Maps a quality grade to its code: Economy gives ECO, Above Average and Custom both give
        /// DLX, and Premium gives LUX. Any other value, including Standard and null, falls to STD;
        /// listing the default first has no effect on matching.
        /// </summary>
        private string GetQuality(string Submitted)
        {
            switch (Submitted)
            {
                default: return "STD"; // Standard
                case "Economy": return "ECO";
                case "Above Average":
                case "Custom": return "DLX"; //Above Av Ave / Custom
                case "Premium": return "LUX"; // Premium
            }
        }

        /// <summary>
        /// Turns a quality grade into a digit string ranked in reverse: Custom and Premium give
        /// "1", Above Average gives "2", Economy gives "4", and anything else gives "3".
        /// </summary>
        private string GetCondition(string Submitted)
        {
            switch (Submitted)
            {
                default: return "3"; //Standard
                case "Economy": return "4";
                case "Above Average": return "2";
                case "Custom": return "1"; //Above Av Ave / Custom
                case "Premium": return "1"; // Premium
            }
        }
    }
}
