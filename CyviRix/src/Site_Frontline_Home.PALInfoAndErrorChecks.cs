/*
 * Drives the property-information step of a home quote on the website. A wait loop keeps the page
 * open while an "Expiration Date" span shows, and it checks the page for problems on each pass.
 * The check reads the underwriting exception table, the validation rules table and the
 * missing-field panel. It repairs two known validation messages itself and recalculates; any other
 * problem text is recorded through CreateZeroQuote. Afterwards, hands-free mode leaves the quote,
 * logs out and closes the browser, while manual mode blocks until the user clears the problem,
 * cancels or moves to the next site. It reads and updates handsFree, pqMessages, result, valid and
 * theQuote, which the rest of the class shares.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Windows.Forms;

using System.Windows.Automation;
using AngleSharp;
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using RestSharp;


namespace CyviRix
{
    public sealed partial class Site_Frontline_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns an empty string in every case, so the caller gets no status from it. The loop
        /// runs while the "Expiration Date" span exists and neither NextSite nor CancelQuoting is
        /// set, so it ends when the page moves on, the user cancels or another site is chosen.
        /// </summary>
        private string PALInfoPage()
        {

            // In manual mode the user is asked to check the entries and move on. In hands-free
            // mode no prompt is shown, but the loop below still waits for the page to change.
            if (!handsFree)
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Home Details", LogFileName);

            // Each pass runs CheckForErrors, so all error handling, including the hands-free
            // log-out, happens inside this wait.
            while (browser.SpanByTextExists("Expiration Date", new[] { "NoRegEx" }) && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false) {
                CF.WaitUsingTicks(1);
                CheckForErrors();
            }
            // Shown once the loop exits, before waiting on the spinner for the next page.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            WaitForSpinner(1, 3);
            return "";
        }

        /// <summary>
        /// Any exception is swallowed by the outer catch, so a failed lookup just ends this pass
        /// and the polling loop in PALInfoPage calls again. Only an AutomateChrome browser is
        /// checked; with any other browser type the method does nothing.
        /// </summary>
        private void CheckForErrors()
        {
            try
            {
                // Collects the page's problem text. An empty value after the first section means
                // nothing needs reporting, and the field-error section below reuses the same
                // variable.
                string errors = "";
                if (browser is AutomateChrome c)
                {
                    try
                    {
                        // An underwriting exception block takes priority: when one is present, the
                        // validation rules table is not read at all.
                        ReadOnlyCollection<IWebElement> elems = c.FindElementsByXPath( "//div[@gw-quote-uw-issue=\"uwExceptions\"]");
                        if (elems.Count > 0)
                        {
                            ReadOnlyCollection<IWebElement> Msg = c.FindElementsByXPath("//td[@title=\"Short Description\"]");
                            // Only the first Short Description cell is used, even if the table
                            // lists several issues.
                            if (Msg.Count > 0) errors = Msg[0].Text;
                            // A short description that reads exactly this, trailing space
                            // included, is replaced by the full sentence so the recorded message
                            // is complete.
                            if (errors == "All HO4 Policies ") errors = "All HO4 Policies require underwriting approval prior to binding.: Homeowners Line. ";
                        }
                        else
                        {
                            // With no exception block, the presence of the Validation Rules
                            // heading decides whether there are validation messages to read.
                            ReadOnlyCollection<IWebElement> validationRules = c.FindElementsByXPath("//h3[text()=\"Validation Rules\"]");
                            if (validationRules.Count > 0)
                            {
                                IWebElement parent = c.Parent(validationRules[0], 1, "*");
                                ReadOnlyCollection<IWebElement> Msg = c.FindElementsByXPath("//td[@title=\"Long Description\"]");
                                if (Msg.Count > 0)
                                {
                                    // All Long Description cells are joined with no separator, so
                                    // the Contains checks below match a phrase found in any row.
                                    for (int i = 0; i < Msg.Count; i++) errors += Msg[i].Text;
                                    // These two messages are handled automatically: the dialog is
                                    // closed, the input is corrected, the quote is recalculated,
                                    // and the method returns without recording an error. If both
                                    // appear, both corrections run, with the hurricane one first.
                                    if (errors.Contains("Policy qualifies for Hurricane Opening Protection") ||
                                    errors.Contains("Personal Property limit is below the allowable minimum $6,000"))
                                    {
                                        browser.ButtonByTextClick("Close", new[] { "UseRegEx" });
                                        CF.WaitUsingTicks(1);
                                        if (errors.Contains("Policy qualifies for Hurricane Opening Protection"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Clicked Wind Mitigation Info", LogFileName, false);
                                            try
                                            {
                                                // Each section-header click is wrapped on its own,
                                                // so a missing header does not abort the correction
                                                // and the later steps still run.
                                                c.ClickElement(c.FindElementByXPath("//h3[contains(text(),\"Wind Mitigation\")]"));
                                            }
                                            catch { }
                                            CF.WaitUsingTicks(1);
                                            WaitForSpinner(2, 3);
                                            // Sometimes it's locked, unlock it and save
                                            try
                                            {
                                                // If the section shows a lock icon, clicking it and
                                                // confirming with OK unlocks it. When there is no
                                                // lock, FindElementByXPath throws and the empty
                                                // catch skips these steps.
                                                IWebElement lockBtn = c.FindElementByXPath("//*[@class=\"gw-icon fa fa-lock\"]");
                                                lockBtn.Click();
                                                browser.ButtonByTextClick("OK", new[] { "NoRegEx" });
                                                CF.WaitUsingTicks(1);
                                                WaitForSpinner(2, 3);
                                            }
                                            catch { }
                                            infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName, false);
                                            // A NoPage result from the helper stops the whole
                                            // check, which also skips the recalculation.
                                            if (browser.SelectListByIdSetBySelection(GetIdBySpan("Opening Protection", 0), "Hurricane", new[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") return;
                                            CF.WaitUsingTicks(1);
                                            infoBox.Update(browser.SafehWnd(), "Clicked Coverages", LogFileName, false);
                                            try
                                            {
                                                c.ClickElement(c.FindElementByXPath("//h3[contains(text(),\"Coverages\")]"));
                                            }
                                            catch { }
                                            CF.WaitUsingTicks(1);
                                            // Closes the validation dialog again before the
                                            // personal property check and the recalculation.
                                            browser.ButtonByTextClick("Close", new[] { "UseRegEx" });
                                            CF.WaitUsingTicks(1);
                                            WaitForSpinner(2, 3);
                                        }
                                        if (errors.Contains("Personal Property limit is below the allowable minimum $6,000"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Setting Personal Property Limit", LogFileName, false);
                                            SetCoverageIds();
                                            // SetCoverageIds runs first so that qrCovCLimit holds
                                            // the id of the limit box. The box is then set to the
                                            // 6000 minimum named in the message, and the change is
                                            // noted in pqMessages.
                                            if (browser.TextBoxByIdSetByValueWithAngularJS(qrCovCLimit, "6000", new[] { "Highlight", "NoRegEx", "FireJQBlur" }) == "NoPage") return;
                                            WaitForCoverageSpinner(0, 1);
                                            pqMessages += "Personal Property limit changed to the allowable minimum $6,000" + Environment.NewLine;
                                        }
                                        // Cleared so nothing is reported; the return below ends
                                        // this pass before the field-error section.
                                        errors = "";
                                        infoBox.Update(browser.SafehWnd(), "Clicked Calculate Quote Again", LogFileName, false);
                                        try
                                        {
                                            ReadOnlyCollection<IWebElement> b = c.FindElementsByXPath("//button[contains(text(), \"Calculate quote\")]");
                                            // The last matching Calculate quote button is clicked,
                                            // in case the page shows more than one.
                                            c.ClickElement(b.Last());
                                            WaitForSpinner(1, 3);
                                            // After recalculation a tenant-occupied unit can raise
                                            // this notice. It is noted in pqMessages and then
                                            // dismissed with OK.
                                            if (browser.ElementByTextExists("Only Premises Liability is available when the unit is tenant occupied.", new[] { "UseRegEx" }))
                                            {
                                                if (!pqMessages.Contains("Only Premises Liability is available when the unit is tenant occupied."))
                                                    pqMessages += "Only Premises Liability is available when the unit is tenant occupied" + Environment.NewLine;
                                                if (browser.ButtonByTextClick("OK") == "NoPage") return;
                                            }
                                        }
                                        catch { }
                                        return;
                                    }
                                    else if (errors.ToUpper().Contains("STEPDOWN DEDUCTIBLE IS NO LONGER AVAILABLE AND HAS BEEN REMOVED"))
                                    {
                                        // The stepdown deductible notice is treated as
                                        // informational, and ToUpper makes the match
                                        // case-insensitive. The text is cleared so no quote is
                                        // recorded, and the dialog is closed.
                                        errors = "";
                                        browser.ButtonByTextClick("Close", new[] { "Highlight", "UseRegEx" });
                                    }
                                }
                            }
                        }
                        // If this page has errors, create quote
                        if (!String.IsNullOrWhiteSpace(errors))
                        {
                            // The message for the record is rebuilt from every Long Description
                            // cell, joined with spaces. When there are none, as with an exception
                            // block that has only a Short Description, the collected errors text
                            // is used instead.
                            ReadOnlyCollection<IWebElement> Msg = c.FindElementsByXPath("//td[@title=\"Long Description\"]");
                            string message = "";
                            if (Msg.Count > 0)
                            {
                                for (int i = 0; i < Msg.Count; i++)
                                {
                                    message += Msg[i].Text + " ";
                                }
                            }
                            else
                            {
                                message = errors;
                            }
                            if (handsFree)
                            {
                                // In hands-free mode these two messages only get the dialog
                                // closed. Nothing is recorded, and the method still returns below.
                                if (errors.Contains("CREDIT CARD, FUND TRANSFER CARD, FORGERY ") || errors.Contains("F. MEDICAL PAYMENTS TO OTHERS "))
                                {
                                    browser.ButtonByTextClick("Close");
                                }
                                else if (browser.ButtonByTextExists("Submit to Underwriter", new[] { "UseRegEx" }) && CoverageSVisited)
                                {
                                    // Reached only when a Submit to Underwriter button exists and
                                    // CoverageSVisited is set. The quote is recorded with an
                                    // instruction to submit it, result becomes Requires
                                    // Underwriting, and the session is cancelled and shut down.
                                    infoBox.Update(browser.SafehWnd(), message, LogFileName, false);
                                    CreateZeroQuote(message + ". Log in and submit to underwriting for approval", pid, "");
                                    result = "Requires Underwriting";
                                    // Cancels out of the quote. The portal link and Exit Quote are
                                    // used only if present; then the user is logged out, the
                                    // browser is closed and valid is set false.
                                    browser.ButtonByTextClick("Cancel");
                                    WaitForSpinner(0, 1);
                                    CF.WaitUsingTicks(5);
                                    if (browser.LinkByTextExists("Frontline Pro Quotes & Policies"))
                                    {
                                        browser.LinkByTextClick("Frontline Pro Quotes & Policies");
                                        CF.WaitUsingTicks(1);
                                    }
                                    if (browser.ButtonByTextExists("Exit Quote"))
                                    {
                                        browser.ButtonByTextClick("Exit Quote");
                                        WaitForSpinner(0, 1);
                                    }
                                    browser.LinkByTextClick("Log out");
                                    browser.Close();
                                    valid = false;
                                }
                                else
                                {
                                    // Any other error is recorded as a website message, with
                                    // result set to Web Site Error, and is followed by the same
                                    // exit and log-out sequence.
                                    infoBox.Update(browser.SafehWnd(), errors, LogFileName, false);
                                    CreateZeroQuote("Message from website: " + message);
                                    result = "Web Site Error";
                                    if (browser.LinkByTextExists("Frontline Pro Quotes & Policies"))
                                    {
                                        browser.LinkByTextClick("Frontline Pro Quotes & Policies");
                                        CF.WaitUsingTicks(1);
                                    }
                                    if (browser.ButtonByTextExists("Exit Quote"))
                                    {
                                        browser.ButtonByTextClick("Exit Quote");
                                        WaitForSpinner(0, 1);
                                    }
                                    browser.LinkByTextClick("Log out");
                                    browser.Close();
                                    valid = false;
                                }
                                // Every hands-free branch returns here, so the field-error section
                                // below does not run in the same pass.
                                return;
                            }
                            else
                            {
                                // In manual mode the error is recorded, and then the code waits
                                // for the user to fix it. The wait ends when the exception block
                                // (or the validation rules panel, when there is no exception
                                // block) disappears or the user cancels or moves on.
                                infoBox.Update(browser.SafehWnd(), errors, LogFileName);
                                // The quote is recorded before the wait, so the record holds the
                                // error even if the user fixes it afterwards.
                                CreateZeroQuote(message);
                                // The elems list was read before the wait, so the loop re-checks
                                // Displayed on that same element. The Validation Rules heading, by
                                // contrast, is searched afresh on every pass.
                                infoBox.Update(browser.SafehWnd(), "Resolve Errors or close website", LogFileName);
                                while (((elems.Count>0 && elems[0].Displayed) || (elems.Count == 0 && c.FindElementsByXPath("//h3[text()=\"Validation Rules\"]").Any(e => e.Displayed))) && QRGlobals.CancelQuoting == false && QRGlobals.NextSite == false) CF.WaitUsingTicks(1);
                            }
                        }
                    }
                    catch { }

                    // If this page has field errors, issue quote
                    if (browser.SpanByTextExists("Property Endorsements") && theQuote == "0")
                    {
                        // Runs only while the Property Endorsements span shows and theQuote is
                        // still "0". The patterns match the missing-field panel and its per-field
                        // children by the ng-if values passed to XPathBuilder.
                        string xpathPattern = XPathBuilder.Create("getMissingFieldCount() > 0", LogFileName, "div", "ng-if", 0, false, true);
                        string childXpath = XPathBuilder.Create("fieldErrors.", LogFileName, "div", "ng-if", 0, true, true);

                        IWebElement parentElement = null;
                        List<IWebElement> missingFieldElements = new List<IWebElement>();
                        // Waits at most 3 seconds for the panel to become visible. On timeout, the
                        // catch below leaves the list empty, so no field errors are recorded.
                        WebDriverWait wait = new WebDriverWait(c._driver, TimeSpan.FromSeconds(3));

                        try
                        {
                            parentElement = wait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementIsVisible(By.XPath(xpathPattern)));
                            missingFieldElements = parentElement.FindElements(By.XPath(childXpath))?.ToList();
                        }
                        catch (Exception) { }
                        // A failure on one field is caught for that entry alone, so the remaining
                        // fields are still read.
                        foreach (IWebElement missingField in missingFieldElements)
                        {
                            try
                            {
                                string ngIfValue = missingField.GetAttribute("ng-if");
                                var h6Element = missingField.FindElement(By.TagName("h6"))?.GetText();

                                // An entry whose ng-if is the NearMap report button is not a field
                                // error and is skipped.
                                if (ngIfValue == "canShowNearMapReportButton()")
                                {
                                    continue;
                                }

                                if (missingFieldElements.Count() < 1)
                                {
                                    break;
                                }
                                // Any field entry sets the summary text. The details go to
                                // pqMessages as the h6 heading followed by one indented line per
                                // error div, with surrounding line breaks and tabs trimmed.
                                errors = "Check Messages in QR for a list of Errors.";
                                pqMessages = pqMessages +"Errors found with - " + h6Element + Environment.NewLine;
                                string childXpath2 = XPathBuilder.CreateChildXPath("error in fieldErrors.", LogFileName, "div", "ng-repeat", 0, true, true);
                                var errorDivs = missingField.FindElements(By.XPath(childXpath2))?.ToList();
                                foreach (var errorDiv in errorDivs)
                                {
                                    var innerText = errorDiv.GetText()?.Trim('\r', '\n', '\t');
                                    pqMessages = pqMessages + " - " + innerText + Environment.NewLine;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }

                        // The details are passed to CreateZeroQuote as pqMessages, and the summary
                        // text points the user to them.
                        if (!string.IsNullOrWhiteSpace(errors))
                        { 
                            CreateZeroQuote(errors, "", pqMessages);

                            // Hands-free mode exits and logs out as in the section above, but does
                            // not change result or valid here.
                            if (handsFree)
                            {
                                if (browser.LinkByTextExists("Frontline Pro Quotes & Policies"))
                                {
                                    browser.LinkByTextClick("Frontline Pro Quotes & Policies");
                                    CF.WaitUsingTicks(1);
                                }
                                if (browser.ButtonByTextExists("Exit Quote"))
                                {
                                    browser.ButtonByTextClick("Exit Quote");
                                    WaitForSpinner(0, 1);
                                }
                                browser.LinkByTextClick("Log out");
                                browser.Close();
                            }
                            else
                            {
                                // In manual mode the wait lasts until the Property Endorsements
                                // span goes away, theQuote changes from "0", or a global flag is
                                // set.
                                infoBox.Update(browser.SafehWnd(), "Resolve Errors or close website", LogFileName);
                                while (browser.SpanByTextExists("Property Endorsements") && theQuote == "0" && QRGlobals.CancelQuoting == false && QRGlobals.NextSite == false) CF.WaitUsingTicks(1);
                            }
                        }
                    }
                }
            }
            catch { }
        }
    }
}
