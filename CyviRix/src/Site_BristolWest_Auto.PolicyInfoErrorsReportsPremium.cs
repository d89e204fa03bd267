/*
 * Fills in the carrier's policy-info page, reports page and premium page in a browser, and reads
 * back the quote result. Each page handler returns "Closed Unexpectedly" as soon as a browser
 * helper reports "NoPage". Otherwise it returns "" once its page is gone or the user cancels or
 * moves to the next site. The handlers share the visited flags, compareOne, aqMessages, valid and
 * result with the rest of the class. PolicyInfoPage calls CheckForError on every pass of its wait
 * loop, so page errors can end the quote with a zero quote and a closed browser.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.ObjectModel;
using OpenQA.Selenium;
using Newtonsoft.Json;
using SeleniumExtras.WaitHelpers;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_BristolWest_Auto : WebSiteAutoCarrier
    {
        #region page handlers
        /// <summary>
        /// Fills the policy coverage and discount fields only on the first visit, then clicks
        /// Continue in hands-free mode or prompts the user. It then polls until the coverage page
        /// is gone, watching for errors and credit notices on each pass.
        /// </summary>
        private string PolicyInfoPage()
        {
            infoBox.Update(browser.SafehWnd(), "PolicyInfo Page", LogFileName);
            // The flag is set before any field is written, so a later call skips straight to
            // Continue and the wait loop, even if this pass returned early on "NoPage".
            if (!PolicyInfoPageVisited)
            {
                PolicyInfoPageVisited = true;

                string veh = "";
                // For a garage state of "SC" the coverage lists sit under an extra
                // "VehicleControl_" segment, so every coverage id below is built from the base
                // prefix plus this value. Example: ddlBI becomes
                // ctl00_MainContent_PolCovsControl_VehicleControl_ddlBI.
                if (autoPolicy.GarageState == "SC") veh = "VehicleControl_";

                infoBox.Update(browser.SafehWnd(), "Setting Bodily Injury", LogFileName);
                // Bodily injury, property damage and the ddlLPD list are set without an existence
                // check. Each list below them is set only if it is present on the page.
                if (browser.SelectListByIdSetBySelection("ctl00_MainContent_PolCovsControl_" + veh + "ddlBI", bodilyInjury, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Property Damage", LogFileName);
                if (browser.SelectListByIdSetBySelection("ctl00_MainContent_PolCovsControl_" + veh + "ddlPD", propertyDamage, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist", LogFileName);
                if (browser.SelectListByIdSetBySelection("ctl00_MainContent_PolCovsControl_" + veh + "ddlLPD", uninsuredMotorist, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";

                // Each optional list follows the same pattern: check that it exists, log, then
                // select the mapped value. A list that is absent is skipped silently.
                if (browser.SelectListByIdExists("ctl00_MainContent_PolCovsControl_" + veh + "ddlPPI"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Underinsured Motorist BI", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_PolCovsControl_" + veh + "ddlPPI", uninsuredMotorist, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ctl00_MainContent_PolCovsControl_" + veh + "ddlPolcov1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist PD", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_PolCovsControl_" + veh + "ddlPolcov1", uninsuredMotoristPD, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ctl00_MainContent_PolCovsControl_" + veh + "ddlUM"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Underinsured Motorist PD", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_PolCovsControl_" + veh + "ddlUM", uninsuredMotoristPD, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ctl00_MainContent_PolCovsControl_" + veh + "ddlMed"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Medical Payment", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_PolCovsControl_" + veh + "ddlMed", medicalPayment, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ctl00_MainContent_PolCovsControl_" + veh + "ddlPolcov2"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting PIP", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_PolCovsControl_" + veh + "ddlPolcov2", PIP, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ctl00_MainContent_PolCovsControl_" + veh + "ddlPolcov3"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting PIP Insured", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_PolCovsControl_" + veh + "ddlPolcov3", PIPInsured, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ctl00_MainContent_PolCovsControl_" + veh + "ddlPolcov4"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting PIP Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_PolCovsControl_" + veh + "ddlPolcov4", PIPDeductible, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                // Only one prior-insurance list is filled: ddlSixMonths when it exists, otherwise
                // ddlPriorIns. Both take the same currentlyInsured value.
                if (browser.SelectListByIdExists("ctl00_MainContent_DiscountsControl_ddlSixMonths"))//5-10-2023 added for no prior
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Currently Insured", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_DiscountsControl_ddlSixMonths", currentlyInsured, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                else if (browser.SelectListByIdExists("ctl00_MainContent_DiscountsControl_ddlPriorIns"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Currently Insured", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_DiscountsControl_ddlPriorIns", currentlyInsured, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                // Prior carrier, prior limits, expiration date and continuous-coverage length are
                // filled only when currentlyInsured is exactly "Yes" or "No Lapse".
                if (currentlyInsured == "Yes" || currentlyInsured == "No Lapse")
                {
                    if (browser.SelectListByIdExists("ctl00_MainContent_DiscountsControl_ddlPriorCarrier"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ctl00_MainContent_DiscountsControl_ddlPriorCarrier", oldCurrentCarrier, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }

                    // If the carrier value found no matching option and the list still shows its
                    // placeholder, a partial match on "Other " picks the site's catch-all carrier
                    // entry instead.
                    if (browser.SelectListByIdGetSelection("ctl00_MainContent_DiscountsControl_ddlPriorCarrier") == "-Please Select-")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier to Other", LogFileName);
                        if (browser.SelectListByIdSetBySelectionPartialMatch("ctl00_MainContent_DiscountsControl_ddlPriorCarrier", "Other ", "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }

                    if (browser.SelectListByIdExists("ctl00_MainContent_DiscountsControl_ddlPriorLimits"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Policy Limits", LogFileName);
                        // This call passes the extra "DispatchChange" option, unlike the other
                        // selections here.
                        if (browser.SelectListByIdSetBySelection("ctl00_MainContent_DiscountsControl_ddlPriorLimits", priorLiability, "Highlight", "NoRegEx", "Change", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    }


                    if (browser.TextBoxByIdExists("ctl00_MainContent_DiscountsControl_txtEndDate_dateInput"))
                    {
                        // The date is written only when the box differs from
                        // autoPolicy.CurrentExpirationDate, so a revisit with the same value fires
                        // no events. The write dispatches input, change, keydown and blur events,
                        // then a keypress and a one-tick wait follow.
                        if (browser.TextBoxByIdGetValue("ctl00_MainContent_DiscountsControl_txtEndDate_dateInput") != autoPolicy.CurrentExpirationDate)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Expiration Date", LogFileName);
                            if (browser.TextBoxByIdSetValue("ctl00_MainContent_DiscountsControl_txtEndDate_dateInput", autoPolicy.CurrentExpirationDate, "Highlight", "NoRegEx", "Change", "DispatchInput", "DispatchChange", "DispatchKeydown", "DispatchBlur") == "NoPage") return "Closed Unexpectedly";
                            browser.ElementByIdDispatchKeypress("ctl00_MainContent_DiscountsControl_txtEndDate_dateInput");
                            CF.WaitUsingTicks(1);
                        }
                    }

                    // Any exception from the JavaScript-based selection of continuous-coverage
                    // length is swallowed, so quoting goes on with that field as the site left it.
                    try
                    {
                        if (browser.SelectListByIdExists("ctl00_MainContent_DiscountsControl_ddlContinuous"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Length of Continuous Insurance", LogFileName);
                            if (browser.SelectListByIdSetBySelectionUsingJS("ctl00_MainContent_DiscountsControl_ddlContinuous", yearsCoverage, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                    catch { }
                }

                if (browser.SelectListByIdExists("ctl00_MainContent_DiscountsControl_ddlPrimaryResidence"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Primary Residence", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_DiscountsControl_ddlPrimaryResidence", residenceType, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ctl00_MainContent_DiscountsControl_ddlGoPaperless"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Paperless Discount", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_DiscountsControl_ddlGoPaperless", paperlessDiscount, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ctl00_MainContent_DiscountsControl_ddlESigEnroll"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Use eSignature", LogFileName);
                    // The eSignature list receives the same paperlessDiscount value as the
                    // paperless list above.
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_DiscountsControl_ddlESigEnroll", paperlessDiscount, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                // The EFT list is looked up by the short id "ddlEFT" with the "UseRegEx" option,
                // not by the full prefixed id used elsewhere. The set call omits "NoRegEx".
                if (browser.SelectListByIdExists("ddlEFT", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting EFT Discount", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddlEFT", eftDiscount, "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ctl00_MainContent_DiscountsControl_ddlDPPaymentType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Down Payment Method", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_DiscountsControl_ddlDPPaymentType", downPaymentMethod, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }
            }

            // The Continue click or the user prompt runs on every call, even when the fields were
            // filled on an earlier visit.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Policy Info Page Completed.  Clicked Continue", LogFileName);
                if (browser.ButtonByIdClick("ctl00_MainContent_FooterControl_btnNext", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Policy Info Page Completed.  Verify Entries, Select Applicable Discounts and Click Continue", LogFileName, true);
            }

            // timePageStarts anchors the retry check in the loop below. waitedALittle is never set
            // to true in this method, so it never blocks that check.
            bool waitedALittle = false;
            DateTime timePageStarts = DateTime.Now;
            // The page counts as still showing while either form of the bodily-injury list exists,
            // whichever veh prefix was used above. The loop also ends on the global next-site or
            // cancel flags.
            while ((browser.SelectListByIdExists("ctl00_MainContent_PolCovsControl_ddlBI") || browser.SelectListByIdExists("ctl00_MainContent_PolCovsControl_VehicleControl_ddlBI")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // CheckForError may record a zero quote, set valid to false and close the browser.
                // Closing the browser removes the lists, which ends this loop.
                CheckForError();
                CF.WaitUsingTicks(1);
                if (browser.SpanByIdExists("ctl00_MainContent_CreditStatusControl_lblCredStatus"))
                {
                    // When the credit status span reports a deceased primary insured, the code
                    // clicks Applicant, then Policy Info, then Continue to resubmit the page.
                    // Exceptions in that sequence are ignored.
                    string weekendNotice = browser.SpanByIdGetText("ctl00_MainContent_CreditStatusControl_lblCredStatus");
                    try
                    {
                        if (weekendNotice.Contains("The credit vendor is reporting that the PNI is deceased"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Applicant", LogFileName);
                            if (browser.SpanByTextClick("Applicant", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                            CF.WaitUsingTicks(1);
                            infoBox.Update(browser.SafehWnd(), "Clicked Policy Info", LogFileName);
                            if (browser.SpanByTextClick("Policy Info", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                            CF.WaitUsingTicks(1);
                            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                            if (browser.ButtonByIdClick("ctl00_MainContent_FooterControl_btnNext", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                    catch { }
                }

                // In hands-free mode, once CF.ElapsedTime of the start time exceeds 10, every
                // later pass appends any soft error message to aqMessages and clicks Continue
                // again.
                if (handsFree && !waitedALittle && CF.ElapsedTime(timePageStarts) > 10)
                {
                    string message = browser.SpanByIdGetText("ctl00_MainContent_MessagesControl_SoftErrorList_ctl01_lblMessage");
                    if (!string.IsNullOrWhiteSpace(message)) aqMessages += message;
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue Again", LogFileName);
                    if (browser.ButtonByIdClick("ctl00_MainContent_FooterControl_btnNext", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            // An empty string tells the caller the page was handled and the next page is loading.
            return "";
        }
        /// <summary>
        /// Scans the Chrome page for three kinds of error elements and builds an error text from
        /// them. From that text it records a zero quote and either saves and closes the browser
        /// (hands-free) or waits for the user. It also handles the potential-additional-drivers
        /// prompt, the address verification dialog and a hard-error span.
        /// </summary>
        private void CheckForError()
        {
            // err collects the text to report. foundErrors makes the method return before the
            // hard-error check. pageUnaccepteble, once set by an address message, stays set for
            // the rest of the scan.
            string err = "";
            bool foundErrors = false;
            bool pageUnaccepteble = false;
            // Everything except the final hard-error check needs the Chrome automation driver.
            // With any other browser type, only that last block runs.
            AutomateChrome browserChrome = browser as AutomateChrome;
            if (browserChrome != null)
            {
                string btnId = "btn" + 0;
                // elems3 uses an XPath built by XPathBuilder for a div whose id is "btn0".
                string xpath0 = XPathBuilder.Create(btnId, LogFileName, "div", "@id");
                // The three collections are read once here. Later checks of Count use these
                // snapshots, not the live page.
                ReadOnlyCollection<IWebElement> elems = browserChrome._driver.FindElements(By.TagName("mat-error"));
                ReadOnlyCollection<IWebElement> elems2 = browserChrome._driver.FindElements(By.TagName("app-messages"));
                ReadOnlyCollection<IWebElement> elems3 = browserChrome._driver.FindElements(By.XPath(xpath0));
                try //this try/catch will catch times where the elems2 exist (responses are there) however the div is empty on screen (for no prior history)
                {
                    // Every mat-error element with non-empty text adds one line to err.
                    if (elems.Count > 0)
                    {
                        foreach (IWebElement elem in elems)
                        {
                            if (!String.IsNullOrEmpty(elem.Text))
                            {
                                err += elem.Text + "\r\n";
                            }
                        }
                    }
                    if (elems2.Count > 0)
                    {
                        foreach (IWebElement elem in elems2)
                        {
                            if (!String.IsNullOrEmpty(elem.Text))
                            {
                                // Messages containing "Add and review violations." are skipped, so
                                // they never reach err or aqMessages.
                                if (elem.Text.Contains("Add and review violations."))
                                {
                                    continue;
                                }
                                else if (elem.Text.Contains("Out of state zip is not allowed") || elem.Text.Contains("This policy is unacceptable because the mailing address provided is one of the following states:"))
                                {
                                    // Out-of-state and disallowed-mailing-state messages, and the
                                    // married-drivers count message, go into err and so produce a
                                    // zero quote below.
                                    err += elem.Text + "\r\n";
                                }
                                else if (elem.Text.Contains("even number of married drivers"))//Handle Bristol West complaining about even number of married drivers
                                {
                                    err += elem.Text + "\r\n";
                                }
                                else
                                {
                                    // A null aqMessages is turned into "" so the Contains check
                                    // works. A message already in aqMessages is not added again.
                                    if (String.IsNullOrEmpty(aqMessages)) aqMessages = "";
                                    if (!aqMessages.Contains(elem.Text)) aqMessages += elem.Text + "\r\n";
                                    // Street-number and street-name messages set the flag. From
                                    // then on, each remaining message also tries the Next button
                                    // or handles the stuck page.
                                    if (elem.Text.Contains("Street number not found") || elem.Text.Contains("street name is not valid for the city name")) pageUnaccepteble = true;
                                    if (pageUnaccepteble)
                                    {
                                        // If the site offers Next, clicking it moves past the
                                        // address message and scanning goes on.
                                        if (browser.ButtonByIdVisible("next"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                                            browser.ButtonByIdClick("next", "Highlight", "NoRegEx");
                                        }
                                        else
                                        {
                                            // With no Next button in hands-free mode, the quote is
                                            // ended at once: a zero quote carrying aqMessages is
                                            // created, valid and result are reset, and the browser
                                            // is closed before the method returns.
                                            if (handsFree)
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Errors are preventing the site from continuing with the quote", LogFileName);
                                                CreateZeroQuote("Errors found, check messages for details", "", aqMessages);
                                                valid = false;
                                                result = "";
                                                browser.Close();
                                                return;
                                            }
                                            // The messages are read again on each pass, so the wait
                                            // ends once they clear and Next exists, or on cancel or
                                            // next-site.
                                            infoBox.Update(browser.SafehWnd(), "Errors found, please fix them and try again or continue with next quote", LogFileName, true);
                                            while ((browserChrome._driver.FindElements(By.TagName("app-messages")).Count > 0 || !browser.ButtonByIdExists("next")) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (elems3.Count > 0)
                    {
                        // The elems3 div is read only when no app-messages elements were found.
                        foreach (IWebElement elem in elems3)
                        {
                            if (!String.IsNullOrEmpty(elem.Text))
                            {
                                err += elem.Text + "\r\n";
                            }
                        }
                    }
                }
                catch { }

                // Whitespace-only text counts as no error, so nothing below runs for blank
                // elements.
                if (!String.IsNullOrWhiteSpace(err))
                {
                    string badErrorTitle = "There are multiple errors on the page, please review messages for more details";
                    string pid = GetPID();
                    // GetPID is read before trimming, and its value goes to most of the zero-quote
                    // calls below.
                    err = err.Trim();

                    // When the site asks about potential additional drivers and the errors include
                    // "Action is required", those fields are filled instead of failing the quote.
                    // Next is clicked if visible, and the method returns without a zero quote.
                    if (browser.SpanByTextExists(" We found potential additional drivers. Drivers added to the policy will take you back to the Drivers section", "UseRegEx") && err.Contains("Action is required"))
                    {
                        SetPotentialDriverFields(numberOfTimesThroughPolicyPage);

                        if (browser.ButtonByIdVisible("next"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                            browser.ButtonByIdClick("next", "Highlight", "NoRegEx");
                        }
                        return;
                    }

                    // The collections are checked in fixed priority, mat-error first, then
                    // app-messages, then the div, and only the first non-empty one decides. It is
                    // the element count, not the number of non-empty texts, that picks the single
                    // or multiple case.
                    if (elems != null && elems.Count > 0)
                    {
                        foundErrors = true;
                        // Example: two mat-error elements where only one has text give err one
                        // line but Count 2. The generic multi-error title is used, and err is
                        // appended to aqMessages.
                        if (elems.Count == 1)
                        {
                            CreateZeroQuote(err, pid, aqMessages);
                            result = "Error";
                            valid = false;
                        }
                        else if (elems.Count > 1)
                        {
                            aqMessages += err;
                            CreateZeroQuote(badErrorTitle, pid, aqMessages);
                            result = "Error";
                            valid = false;
                        }
                    }
                    else if (elems2 != null && elems2.Count > 0)
                    {
                        foundErrors = true;
                        if (elems2.Count == 1)
                        {
                            // With a single app-messages element, the zero quote is made from err
                            // alone, with no PID or aqMessages.
                            CreateZeroQuote(err);
                            result = "Error";
                            valid = false;
                        }
                        else if (elems2.Count > 1)
                        {
                            aqMessages += err;
                            CreateZeroQuote(badErrorTitle, pid, aqMessages);
                            result = "Error";
                            valid = false;
                        }
                    }
                    else if (elems3 != null && elems3.Count > 0)
                    {
                        foundErrors = true;
                        if (elems3.Count == 1)
                        {
                            CreateZeroQuote(err, pid, aqMessages);
                            result = "Error";
                            valid = false;
                        }
                        else if (elems3.Count > 1)
                        {
                            aqMessages += err;
                            CreateZeroQuote(badErrorTitle, pid, aqMessages);
                            result = "Error";
                            valid = false;
                        }
                    }

                    // Hands-free handling saves if possible, then waits up to 3 seconds for an
                    // "ok" button to become visible and clicks it. It then closes any dialog
                    // within 4 and closes the browser.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Errors detected. Saving and exiting if possible.", LogFileName);
                        if (browser.ButtonByIdVisible("save"))
                            browser.ButtonByIdClick("save", "Highlight");

                        AutomateChrome driver = browser as AutomateChrome;
                        if (driver != null)
                        {
                            try
                            {
                                // If "ok" never appears, the wait's timeout exception is swallowed
                                // and closing goes ahead.
                                WebDriverWait wait = new WebDriverWait(driver._driver, TimeSpan.FromSeconds(3));
                                IWebElement okbutton = wait.Until(ExpectedConditions.ElementIsVisible(By.Id("ok")));
                                okbutton.Click();
                            }
                            catch { }
                        }

                        browser.WaitForDialogBoxAndClose(4);
                        browser.Close();
                    }
                    else
                    {
                        // In manual mode the method blocks until the Next button is no longer
                        // visible.
                        infoBox.Update(browser.SafehWnd(), "Please review errors, save and quit, and close the browser to continue quoting.", LogFileName, true);
                        while (browser.ButtonByIdVisible("next"))
                        {
                            CF.WaitUsingTicks(1);
                        }
                    }

                }

                // The address verification dialog is handled even when no errors were found.
                // Hands-free clicks Continue; manual mode waits until the dialog is gone or the
                // user cancels or moves on.
                if (browser.ElementByTextExists("Policy Holder Address Verification", "UseRegEx"))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                        if (browser.ButtonByIdClick("continue", "Highlight", "NoRegEx") == "NoPage") return;
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Please select the correct address and click Continue", LogFileName, true);
                        while (browser.ElementByTextExists("Policy Holder Address Verification", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                    }
                }

                // When errors were classified above, the hard-error span check is skipped.
                if (foundErrors) return;
            }
            // Exceptions anywhere in the hard-error block are swallowed, and the method just
            // returns.
            try
            {
                string message2 = browser.SpanByIdGetText("ctl00_MainContent_MessagesControl_HardErrorList_ctl01_lblMessage");//this is in case site errors out.  CD you normally see is ctl00_MainContent_MessagesControl_SoftErrorList_ctl01_lblMessage
                // The helper's "Failed" and "NoPage" results are not treated as error text.
                if (!String.IsNullOrWhiteSpace(message2) && message2 != "Failed" && message2 != "NoPage")
                {
                    CreateZeroQuote(message2);
                    if (handsFree)
                    {
                        valid = false;
                        infoBox.Update(browser.SafehWnd(), "Quote Completed.  Clicked Save and Exit", LogFileName);
                        // A "NoPage" from the exit link ends the method. Otherwise the dialog is
                        // closed and the browser is closed as well.
                        if (browser.LinkByIdClick("ctl00_btnExit", "Highlight", "NoRegEx", "NoWait") == "NoPage") return;
                        CF.WaitUsingTicks(1);
                        browser.CloseDialogNoTitle();
                        try
                        {
                            // If Close throws, control falls through to the wait loop below.
                            browser.Close();//close the browser in case the site doesn't exit
                            return;
                        }
                        catch { }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Fix errors or close site to continune with next quote", LogFileName, true);
                    }

                    while (browser.SpanByIdExists("ctl00_MainContent_MessagesControl_HardErrorList_ctl01_lblMessage") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                }
            }
            catch { }
        }

        /// <summary>
        /// Policy-info handler for a different page layout (cphBWIQuote ids). All five lists are
        /// set without existence checks on the first visit only, and the method waits until the
        /// prior-carrier list disappears. Unlike PolicyInfoPage, it does not call CheckForError
        /// while waiting.
        /// </summary>
        private string PolicyInfoPageAL()
        {
            infoBox.Update(browser.SafehWnd(), "PolicyInfo Page", LogFileName);
            if (!PolicyInfoPageVisited)
            {
                PolicyInfoPageVisited = true;

                // An applicant with "No Prior Insurance" is mapped to the "No Prior" carrier
                // entry. Anyone else uses autoPolicy.CurrentCarrier, matched partially.
                string priorcarrier = autoPolicy.CurrentlyInsured == "No Prior Insurance" ? "No Prior" : autoPolicy.CurrentCarrier;

                infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier", LogFileName);
                if (browser.SelectListByIdSetBySelectionPartialMatch("ctl00_cphBWIQuote_ddlPriorCarrier2", priorcarrier, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";

                // If the partial match left the placeholder "-Select-" selected, the exact "Other
                // Insurance Carrier" entry is chosen instead.
                if (browser.SelectListByIdGetSelection("ctl00_cphBWIQuote_ddlPriorCarrier2") == "-Select-")//this is a hack to take care of carriers not yet in the list
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier to Other", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_cphBWIQuote_ddlPriorCarrier2", "Other Insurance Carrier", "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Prior Insurance", LogFileName);
                if (browser.SelectListByIdSetBySelection("ctl00_cphBWIQuote_cmbPriorInsurance", currentlyInsured, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Prior Policy Limits", LogFileName);
                if (browser.SelectListByIdSetBySelection("ctl00_cphBWIQuote_cmbPriorLimits", priorLiability, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Paperless Discount", LogFileName);
                if (browser.SelectListByIdSetBySelection("ctl00_cphBWIQuote_ddlGoPaperless", paperlessDiscount, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Use eSignature", LogFileName);
                // The eSignature list is set from the same paperlessDiscount value as the
                // paperless list.
                if (browser.SelectListByIdSetBySelection("ctl00_cphBWIQuote_ddlESigEnroll", paperlessDiscount, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Policy Info Page Completed.  Clicked Continue", LogFileName);
                if (browser.ButtonByIdClick("ctl00_cphBWIQuote_btnContinue", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Policy Info Page Completed.  Verify Entries, Select Applicable Discounts and Click Continue", LogFileName, true);
            }

            // The page counts as open while the prior-carrier list exists. Only the next-site or
            // cancel flags end the wait early.
            while (browser.SelectListByIdExists("ctl00_cphBWIQuote_ddlPriorCarrier2") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// On the first visit, checks the MVR order box and types each driver's decrypted license
        /// number. It then always waits for the user to order reports or save and exit, even in
        /// hands-free mode.
        /// </summary>
        private string ReportsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Reports Page", LogFileName);
            // The flag is set first, so a revisit skips the field entry and goes straight to the
            // prompt and wait.
            if (!ReportsPageVisited)
            {
                ReportsPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Clicked MVR", LogFileName);
                if (browser.CheckBoxByIdCheck("ctl00_MainContent_rptrOrder_ctl01_chkOrderReport", "Highlight", "NoRegEx", "NoWait") == "NoPage") return "Closed Unexpectedly";

                for (int driverIndex = 0; driverIndex < driversList.Count; ++driverIndex)
                {
                    Driver driver = driversList[driverIndex];
                    infoBox.Update(browser.SafehWnd(), "Setting " + driver.NameFirst + " " + driver.NameLast + "'s License Number", LogFileName);
                    // Driver rows are addressed by appending index plus one to "ctl0". Example:
                    // driverIndex 0 gives ctl01 and driverIndex 2 gives ctl03. The decrypted
                    // number is passed with the "Password" option.
                    if (browser.TextBoxByIdSetValue("ctl00_MainContent_DriverContainer_pBar_i0_i0_rptrDrivers_ctl0" + (driverIndex + 1) + "_DriverControl_txtLicenseNumber", Encryption.DecryptIt(driver.LicenseNumber), "Highlight", "NoRegEx", "NoWait", "Password") == "NoPage") return "Closed Unexpectedly";
                    // Cancel or next-site stops filling any remaining drivers, but the prompt and
                    // wait below still run.
                    if (QRGlobals.CancelQuoting || QRGlobals.NextSite)
                    {
                        break;
                    }
                }
            }

            // The wait ends when the first driver's license-state list is gone, or on next-site or
            // cancel.
            infoBox.Update(browser.SafehWnd(), "Reports Page Completed. Click Order Reports and Proceed with Application or click Save and Exit to continue with the Next Quote.", LogFileName, true);
            while (browser.SelectListByIdExists("ctl00_MainContent_DriverContainer_pBar_i0_i0_rptrDrivers_ctl01_DriverControl_ddlLicenseState") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Reads the total premium, term and quote id, and saves a quote when the premium is
        /// nonzero and differs from the last one saved in compareOne. It then stays on the page
        /// until it closes or shows a different nonzero premium.
        /// </summary>
        private string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);
            // Example: a span reading " $1,234.50 " reduces to the digits-and-decimal string
            // "1234.50", which is compared as text against "0" and compareOne.
            string premiumText = CF.GetNumbersAndDecimalOnly(CF.GetNumbersAndDecimalOnly(browser.SpanByIdGetText("ctl00_MainContent_PremiumControl_lblTotalPremVal").Trim()));
            string term = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("ctl00_MainContent_RateControl_ddlTerm"));
            string quoteId = "";
            // The "Quote #" label is removed and the remainder is split on ':', taking the second
            // piece. Example: "Quote #: 12345" gives ": 12345", then "12345". With no colon,
            // quoteId stays "".
            string[] mySplit = browser.SpanByIdGetText("ctl00_MainContent_QuoteSummaryControl_lblQuoteID").Replace("Quote #", "").Split(':');
            if (mySplit.Length >= 2) quoteId = mySplit[1].Trim();

            // Comparing with compareOne keeps a revisit with an unchanged premium from creating
            // the same quote twice.
            if (premiumText != "0" && premiumText != compareOne)
            {
                // compareOne, AQ.PolicyId, AQ.Term and AQ.PremiumText are all set before
                // CreateQuote, which runs in both modes.
                compareOne = premiumText;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                AQ.PolicyId = quoteId;
                AQ.Term = term;
                AQ.PremiumText = compareOne;

                // Hands-free saves, clicks the exit link without waiting, and closes any untitled
                // dialog. Manual mode saves after prompting for a description, then asks the user
                // to log out.
                if (handsFree)
                {
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Quote Completed.  Clicked Save and Exit", LogFileName);
                    if (browser.LinkByIdClick("ctl00_btnExit", "Highlight", "NoRegEx", "NoWait") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    browser.CloseDialogNoTitle();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                }
            }

            // While the premium span exists, the loop keeps polling for a change.
            while (browser.SpanByIdExists("ctl00_MainContent_PremiumControl_lblTotalPremVal") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                string newPremiumText = CF.GetNumbersAndDecimalOnly(CF.GetNumbersAndDecimalOnly(browser.SpanByIdGetText("ctl00_MainContent_PremiumControl_lblTotalPremVal").Trim()));
                // A new nonzero premium that differs from compareOne breaks out and returns,
                // leaving compareOne unchanged, so a later call on this page saves the new amount.
                if (newPremiumText != compareOne && newPremiumText != "0")
                {
                    break;
                }
            }
            infoBox.Update(browser.SafehWnd(), "", LogFileName);
            return "";
        }
        #endregion
    }

}
