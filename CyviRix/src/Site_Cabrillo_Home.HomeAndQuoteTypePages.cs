/*
 * Drives three pages of a carrier quoting website in a browser: the expired-password prompt, the
 * home page where a new quote is started, and the quote-type page where the policy form and
 * applicant basics are entered. Each page method updates the on-screen info box, fills controls
 * found by their visible labels, and returns "NoPage" when a browser action reports it, ""
 * otherwise. The home page can first obtain a replacement-cost value and derive coverages A, B and
 * C, which are held in shared fields. Visited flags make data entry run only once per page, so
 * repeated calls only advance or wait. Hands-free mode clicks Next itself and closes the browser
 * on a dead end; manual mode prompts the user and polls until the page changes or the global
 * cancel or next-site flags are raised.
 */
using System;
using System.Collections.Generic;

using RestSharp;
using Newtonsoft.Json;
using System.IO;
using System.Net.Http;
using AngleSharp;

namespace CyviRix
{
    public sealed partial class Site_Cabrillo_Home : Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Waits out the expired-password modal. In hands-free mode the first pass ends the quote
        /// with a zero quote, result "Password Expired", valid false and the browser closed. In
        /// manual mode the user is prompted once, and the loop runs until the modal's class shows
        /// it closed or a global flag stops quoting.
        /// </summary>
        private string ExpiredPassword()
        {
            infoBox.Update(browser.SafehWnd(), "Expired Password Page", this.LogFileName, false);

            // Expired is cleared only by the class check below. doneOnce keeps the manual prompt
            // and its inner wait to the first pass.
            bool Expired = true, doneOnce = false;
            while (Expired && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // Only the Selenium-driven browser can read the modal's class attribute. With any
                // other browser Expired never turns false here, so in manual mode the loop ends
                // only through QRGlobals.NextSite or QRGlobals.CancelQuoting.
                if (browser as Automation.AutomateChrome != null)
                {
                    var ChromeBrowser = browser as Automation.AutomateChrome;

                    var el = ChromeBrowser._driver.FindElements(OpenQA.Selenium.By.Id("expired-pwd-modal"));
                    if (el.Count > 0)
                    {
                        // The class string must equal one of these three values exactly. Any other
                        // order or extra class keeps the loop going.
                        if (el[0].GetAttribute("class") == "modal-open ng-hide ng-scope" || el[0].GetAttribute("class") == "modal-open ng-scope ng-hide" ||
                        el[0].GetAttribute("class") == "modal-open ng-scope")
                            Expired = false;
                    }
                        
                }
                // This branch returns on the first iteration whatever the modal's state, so a
                // hands-free run never waits for a password reset.
                if(this.handsFree)
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Password Expired", this.LogFileName, false);
                    CreateZeroQuote("Password Expired.  Reset your password and run quote again.");
                    result = "Password Expired";
                    valid = false;
                    browser.Close();
                    return "";
                }
                else
                {
                    if (!doneOnce)
                    {
                        doneOnce = true;
                        this.infoBox.Update(this.browser.SafehWnd(), "Password Expired.  Update Password or close site to continue with next quote.", this.LogFileName, true);
                        CF.WaitUsingTicks(2);
                        // Blocks while the modal div is still present, checking the global flags
                        // each tick so cancelling or skipping to the next site still ends the
                        // wait.
                        while (this.browser.DivByIdExists("expired-pwd-modal") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                            CF.WaitUsingTicks(1);
                    }
                }
            }

            return "";
        }


        /// <summary>
        /// Starts a new quote from the home page. On the first visit it may fetch a
        /// replacement-cost value and derive coverages, then clicks New Quote, picks the matching
        /// form type and fills date, zip and names. On every visit it then clicks Next (hands-free)
        /// or prompts the user, and waits for the page to change.
        /// </summary>
        private string Home()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", this.LogFileName);

            // HomeVisited makes everything inside run once per quote; later calls skip straight to
            // the Next and wait logic below.
            if (!HomeVisited)
            {
                HomeVisited = true;
                
                if (ho.RCE)
                {
                    // A non-empty value from QRGlobals.GetRCEAmountAll is used as is. Only an
                    // empty one triggers the in-browser value tool below.
                    string RCE = QRGlobals.GetRCEAmountAll(this.CarrierName, "360Value", browser.SafehWnd(), handsFree);
                    if (String.IsNullOrEmpty(RCE))
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting RCE", this.LogFileName);
                        // Cleared before the tool runs, so the check after it cannot pick up a
                        // value left over from an earlier quote.
                        QRGlobals.RCEValue = "";
                        infoBox.Update(browser.SafehWnd(), "Clicked 360 Value Link", this.LogFileName);

                        // Returns "" rather than "NoPage" here, so a failed click on this link is
                        // not reported upward as a missing page.
                        if (browser.LinkByTextClick("360 VALUE", new string[] { "Highlight" }) == "NoPage")
                            return ""; 

                        // The tool shares this browser, client and form data. Any exception from
                        // it is logged to both logs and swallowed, so the quote goes on without a
                        // coverage A value; the using block disposes the tool either way.
                        using (Site_360Value_RCE rceTool = new Site_360Value_RCE(this.quoteRush, this.browser, this.CarrierName, this.LogFileName, this.client,
                            this.ho, this.handsFree, this.browserType, false))
                        {
                            try
                            {
                                rceTool.StartRCE();
                            }
                            catch (Exception ex)
                            {
                                Logging.writeLog("Error occurred in " + rceTool.CarrierName + " and recorded to the " + rceTool.LogFileName + " Log File", "QuoteRush");
                                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, rceTool.LogFileName);
                            }
                        }

                        if (!String.IsNullOrEmpty(QRGlobals.RCEValue))
                            this.coverageA = CF.RoundUp(QRGlobals.RCEValue, 100);
                    }
                    else
                    {
                        QRGlobals.RCEValue = RCE;
                        if (!string.IsNullOrEmpty(RCE))
                            this.coverageA = CF.RoundUp(RCE, 100);
                    }

                    // RCE-only runs stop here. The result carries the value, valid is false so no
                    // premium is expected, and the site is logged out and closed.
                    if (this.runRCEOnly)
                    {
                        this.result = QRGlobals.RCEValue;
                        this.valid = false;
                        browser.SpanByTextClick("Logout");
                        CF.WaitUsingTicks(1);
                        this.browser.Close();
                        return "";
                    }

                    // "Custom" takes the typed coverage B amount with non-digits stripped; any
                    // other choice is computed from coverage A and the percent. SetCoverageB then
                    // caps the result.
                    if (ho.CoverageBPercent == "Custom")                    
                        SetCoverageB(CF.GetNumbersOnly(ho.CoverageB));                    
                    else                    
                        SetCoverageB(CF.GetCoverageBFromPercent(coverageA, ho.CoverageBPercent));

                    // Runs after the cap, so the capped value is what gets passed through
                    // CF.RoundUp with 100.
                    this.coverageB = CF.RoundUp(this.coverageB, 100);
                                        
                    if (ho.CoverageCPercent == "Custom")
                    {
                        this.coverageC = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageC), 100);
                    }
                    else
                    {
                        // A percent-based coverage C is only computed when coverage A exists and
                        // is not "0"; otherwise coverageC keeps its earlier value. "$" and "," are
                        // removed so the value is plain digits.
                        if (!String.IsNullOrEmpty(ho.CoverageCPercent) && !String.IsNullOrEmpty(coverageA) && this.coverageA != "0")
                            this.coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent).Replace("$", "").Replace(",", "");
                    }
                    // HO-6 forms get a floor on coverage C. For example 18000 becomes "25000",
                    // while 30000 is left alone.
                    if (this.ho.FormType.Contains("HO-6") && Convert.ToDouble(CF.GetNumbersOnly(this.coverageC)) < 25000)
                        this.coverageC = "25000";
                }

                
                infoBox.Update(browser.SafehWnd(), "Clicked New Quote", this.LogFileName);
                // The site shows New Quote as a link or a span, in two casings, and each form is
                // tried in turn. Form-type selection below runs only when the "+ New Quote" link
                // was not found.
                if (browser.LinkByTextExists("+ New Quote"))
                {
                    if (browser.LinkByTextClick("+ New Quote", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }
                else
                {
                    if (browser.LinkByTextExists("NEW QUOTE"))
                    {
                        if (browser.LinkByTextClick("NEW QUOTE", new string[] { "Highlight" }) == "NoPage")
                            return "NoPage";
                    }
                    else if (browser.SpanByTextExists("+ NEW QUOTE"))
                    {
                        if (browser.SpanByTextClick("+ NEW QUOTE", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";
                        
                    }
                    else if (browser.SpanByTextExists("+ New Quote"))
                    {
                        if (browser.SpanByTextClick("+ New Quote", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";

                    }
                    CF.WaitUsingTicks(4);

                    // Reset so a match from an earlier page does not carry over.
                    formTypeMatch = false;

                    List<string> listOfResults = new List<string>();
                    if (browser as Automation.AutomateChrome != null)
                    {
                        var ChromeBrowser = browser as Automation.AutomateChrome;
                        // Reads the select2 dropdown results. A result qualifies only if its text
                        // contains both the form type and the upper-cased state, e.g. a label
                        // holding "HO3" and "CA" for form "HO3" in state "ca".
                        var results = ChromeBrowser._driver.FindElements(OpenQA.Selenium.By.ClassName("select2-result-label"));
                        if (results.Count > 0)
                        {
                            foreach (var r in results)
                            {
                                var txt = r.Text;
                                if (txt.Contains(this.formType) && txt.Contains(this.ho.State.ToUpper()))
                                    listOfResults.Add(txt);
                            }
                        }
                        // No qualifying result ends the quote in either mode: zero quote recorded,
                        // valid false, logout and browser closed.
                        if (listOfResults == null || listOfResults.Count == 0)
                        {
                            string emsg = "Carrier Form Type selected is not available to quote.";
                            CreateZeroQuote(emsg);
                            this.result = "Form Type Selected can not be quoted at this time.";
                            this.valid = false;
                            browser.SpanByTextClick("Logout");
                            CF.WaitUsingTicks(1);
                            this.browser.Close();
                            return "";
                        }
                        else if (listOfResults != null && listOfResults.Count > 0)
                        {
                            // Only the first qualifying result is used. Its text is turned into a
                            // div XPath, and if the lookup throws the error is swallowed and no
                            // click happens, so entry continues with whatever form is showing.
                            string xPath = XPathBuilder.Create(listOfResults[0], this.LogFileName, "div", "text()", 0, false, false);
                            OpenQA.Selenium.IWebElement we = null;
                            try
                            {
                                we = ChromeBrowser._driver.FindElement(OpenQA.Selenium.By.XPath(xPath));
                            }
                            catch { }
                            if (we != null)
                                we.Click();
                        }
                        CF.WaitUsingTicks(3);
                    }
                }
                
                
                // Each field is located by its label, with a fallback id name. When no id is found
                // the field is skipped silently rather than failing the page.
                controlId = this.SetTextboxIdByLabel("Requested Effective Date", "EffectiveDate");
                if (!String.IsNullOrEmpty(this.controlId))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Effective Date", this.LogFileName);
                    if (this.browser.TextBoxByIdTypeUsingKeyboard(this.controlId, policyEffectiveDate, Convert.ToDouble(0.01), new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }

                controlId = this.SetTextboxIdByLabel("Risk Zip code", "ZipCode");
                if (!String.IsNullOrEmpty(this.controlId))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Zip Code", this.LogFileName);
                    if (this.browser.ControlByIdSetByValueUsingJQuery(this.controlId, zip, new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }

                controlId = this.SetTextboxIdByLabel("First Name", "FirstName");
                if (!String.IsNullOrEmpty(this.controlId))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting First Name", this.LogFileName);
                    // First and last names are limited to 18 and 16 characters. QuoteType fills
                    // the same fields with the same limits, so both places must change together.
                    if (this.browser.ControlByIdSetByValueUsingJQuery(this.controlId, CF.Truncate(this.client.NameFirst, 18), new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                        
                controlId = this.SetTextboxIdByLabel("Last Name", "LastName");
                if (!String.IsNullOrEmpty(this.controlId))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Last Name", this.LogFileName);
                    if (this.browser.ControlByIdSetByValueUsingJQuery(this.controlId, CF.Truncate(this.client.NameLast, 16), new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }

                // The empty check also guarantees Substring(0, 1) below has at least one character
                // to take.
                if (!String.IsNullOrEmpty(this.client.NameMiddle))
                {
                    controlId = this.SetTextboxIdByLabel("Middle Initial", "Middle");
                    if (!String.IsNullOrEmpty(this.controlId))
                    {
                        this.infoBox.Update(this.browser.SafehWnd(), "Setting Middle Initial", this.LogFileName);
                        if (this.browser.ControlByIdSetByValueUsingJQuery(this.controlId, this.client.NameMiddle.Substring(0, 1), new string[] { "Highlight" }) == "NoPage")
                            return "NoPage";
                    }
                }


            }

            // Hands-free mode clicks NEXT as a link, or else as a span. If neither exists nothing
            // is clicked, and the wait below runs until a flag stops it or the page changes.
            if (this.handsFree)
            {
                this.infoBox.Update(this.browser.SafehWnd(), "Quote Page Complete.  Clicked Next", this.LogFileName);
                if (browser.LinkByTextExists("NEXT"))
                {
                    if (this.browser.LinkByTextClick("NEXT", new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                else if (this.browser.SpanByTextExists("NEXT"))
                {
                    if (this.browser.SpanByTextClick("NEXT", new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                                
                CF.WaitUsingTicks(1);
            }
            else
            {
                // The final true argument on this prompt marks it as a message for the user, who
                // must check the entries and click Next.
                this.infoBox.Update(this.browser.SafehWnd(), "Quote Page Complete.  Verify Entries and Click Next", this.LogFileName, true);
            }

            // The "NEW APPLICATION" span marks this page as still showing. Polling until it
            // disappears, or until a global flag is set, keeps the next step from running on the
            // wrong page.
            while (this.browser.SpanByTextExists("NEW APPLICATION") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", this.LogFileName);

            return "";
        }

        /// <summary>
        /// Sets coverageB from the requested amount but caps it at 20% of coverage A. With A 300000
        /// and a request of 75000 the ratio is 25%, so coverageB becomes 60000; a request of 45000
        /// (15%) is kept as given.
        /// </summary>
        private void SetCoverageB(string CovB)
        {
            try
            {
                double CovA = CF.ConvertStringToDouble(this.coverageA);
                double CovC = CF.ConvertStringToDouble(CovB);
                // The variable named CovC holds the requested coverage B amount, not coverage C.
                // Double division by a zero coverage A gives infinity, which exceeds 20, so
                // coverageB is then Math.Floor(0) = "0" rather than an exception.
                double Percentage = CovC / CovA;
                Percentage = Percentage * 100;
                if (Percentage > 20)
                    this.coverageB = Math.Floor(CovA * .20).ToString();
                else
                    this.coverageB = CovB;
            }
            catch
            {
                // If either conversion throws, coverage B falls back to 2% of coverage A.
                this.coverageB = CF.GetCoverageBFromPercent(this.coverageA, "2%");
            }
        }

        /// <summary>
        /// Fills the quote-type page. On the first visit it picks the policy form that matches form
        /// type, state and company, ends the quote if none matches, records the insuring company
        /// for the description, and enters date, zip and names. Each call then advances and watches
        /// for site messages that block quoting.
        /// </summary>
        private string QuoteType()
        {
            infoBox.Update(browser.SafehWnd(), "Quote Page", this.LogFileName);
            
            // QuoteTypeVisited keeps the selection and field entry to one run per quote. The
            // browser is brought to the front first so the user sees the page being filled.
            if (!QuoteTypeVisited)
            {
                this.browser.BringToFront();
                QuoteTypeVisited = true;
                                
                formTypeMatch = false; 
                
                controlId = this.SetSelectListIdByLabel("Policy Form", "PolicyFormSelect");
                if (!String.IsNullOrEmpty(this.controlId))
                {
                    if(this.browser as Automation.AutomateChrome != null)
                    {
                        var ChromeBrowser = this.browser as Automation.AutomateChrome;
                        var sel = ChromeBrowser._driver.FindElements(OpenQA.Selenium.By.Id(controlId));
                        if (sel.Count > 0)
                        {
                            OpenQA.Selenium.Support.UI.SelectElement selectBox = new OpenQA.Selenium.Support.UI.SelectElement(sel[0]);
                            foreach (OpenQA.Selenium.IWebElement option in selectBox.Options)
                            {
                                // An option qualifies when its text contains the form type and the
                                // state as given, with no upper-casing, unlike the dropdown search
                                // on the home page.
                                if (!String.IsNullOrEmpty(option.Text) && option.Text.Contains(this.formType) && option.Text.Contains(this.ho.State))
                                {
                                    // With no company set, the first form and state match wins.
                                    // Otherwise "PC" is removed from the company before the text
                                    // check, so a company "AlphaPC" matches an option containing
                                    // "Alpha".
                                    if (String.IsNullOrWhiteSpace(this.company) || option.Text.Contains(this.company.Replace("PC", "")))
                                    {                                    
                                        formTypeMatch = true;
                                        // formType is replaced with the full option text, which
                                        // the company-name split and the partial-match selection
                                        // below rely on.
                                        formType = option.Text;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // No match ends the quote. Hands-free mode logs out and closes; manual mode
                    // records the zero quote, asks the user to close the site, and waits while the
                    // "Select Product" page stays up.
                    if (!formTypeMatch)
                    {
                        string emsg = "Carrier Form Type selected is not available to quote.";

                        if (this.handsFree)
                        {
                            CreateZeroQuote(emsg);
                            this.result = "Carrier Ineligible";
                            this.browser.SpanByTextClick("Logout");
                            CF.WaitUsingTicks(1);
                            this.browser.Close();
                            this.infoBox.Update(browser.SafehWnd(), "", this.LogFileName);
                            return "";
                        }
                        else
                        {
                            this.infoBox.Update(browser.SafehWnd(), emsg, this.LogFileName, true);
                            CreateZeroQuote(emsg);
                            this.infoBox.Update(browser.SafehWnd(), "Close Cabrillo to continnue with next quote.", this.LogFileName, true);
                            
                            while (this.browser.DivByTextExists("Select Product", new string[] { "NoRegEx" }) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                                CF.WaitUsingTicks(1);

                            return "";
                        }

                    }

                    // Takes the text after the first "-" as the insuring company. For example "HO3
                    // - Alpha Insurance - CA" gives "Alpha Insurance", and " Quoted as Alpha
                    // Insurance. " is put in front of any existing addDesc.
                    if (!String.IsNullOrEmpty(this.formType) && this.formType.Contains("-"))
                    {
                        string[] vals = this.formType.Split('-');
                        if (vals.Length >= 2)
                        {
                            this.companyName = vals[1].Trim();                            
                            this.addDesc = " Quoted as " + companyName + ". " + this.addDesc;
                        }
                    }

                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Policy Form", this.LogFileName);
                    // Selection is by partial text match. The option flags include firing a jQuery
                    // change event, so the page reacts to the new form.
                    if (this.browser.SelectListByIdSetBySelectionPartialMatch(this.controlId, this.formType, new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                        return "NoPage";
                    CF.WaitUsingTicks(1);
                }
                
                controlId = this.SetTextboxIdByLabel("Requested Effective Date", "EffectiveDate");
                if (!String.IsNullOrEmpty(this.controlId))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Effective Date", this.LogFileName);
                    if (this.browser.TextBoxByIdTypeUsingKeyboard(this.controlId, policyEffectiveDate, Convert.ToDouble(0.01), new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }

                controlId = this.SetTextboxIdByLabel("Risk Zip code", "ZipCode");
                if (!String.IsNullOrEmpty(this.controlId))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Zip Code", this.LogFileName);
                    if (this.browser.ControlByIdSetByValueUsingJQuery(this.controlId, zip, new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }

                controlId = this.SetTextboxIdByLabel("First Name", "FirstName");
                if (!String.IsNullOrEmpty(this.controlId))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting First Name", this.LogFileName);
                    if (this.browser.ControlByIdSetByValueUsingJQuery(this.controlId, CF.Truncate(this.client.NameFirst, 18), new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }

                controlId = this.SetTextboxIdByLabel("Last Name", "LastName");
                if (!String.IsNullOrEmpty(this.controlId))
                {
                    this.infoBox.Update(this.browser.SafehWnd(), "Setting Last Name", this.LogFileName);
                    if (this.browser.ControlByIdSetByValueUsingJQuery(this.controlId, CF.Truncate(this.client.NameLast, 16), new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                
                if (!String.IsNullOrEmpty(this.client.NameMiddle))
                {
                    controlId = this.SetTextboxIdByLabel("Middle Initial", "Middle");
                    if (!String.IsNullOrEmpty(this.controlId))
                    {
                        this.infoBox.Update(this.browser.SafehWnd(), "Setting Middle Initial", this.LogFileName);
                        if (this.browser.ControlByIdSetByValueUsingJQuery(this.controlId, this.client.NameMiddle.Substring(0, 1), new string[] { "Highlight" }) == "NoPage")
                            return "NoPage";
                    }
                }
            }

            if (this.handsFree)
            {
                this.infoBox.Update(this.browser.SafehWnd(), "Quote Page Complete.  Clicked Next", this.LogFileName);
                if (browser.LinkByTextExists("NEXT"))
                {
                    if (this.browser.LinkByTextClick("NEXT", new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                else if (this.browser.SpanByTextExists("NEXT"))
                {
                    if (this.browser.SpanByTextClick("NEXT", new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                                
            }
            else
            {
                this.infoBox.Update(this.browser.SafehWnd(), "Quote Page Complete.  Verify Entries and Click Next", this.LogFileName, true);
            }
            // While the "Select Product" page is still showing, every tick checks for two site
            // messages that block quoting. Either one ends the quote, and once the page goes away
            // the loop exits normally.
            while (this.browser.DivByTextExists("Select Product", new string[] { "NoRegEx" }) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks(1);
                // The effective-date message is searched with regular expressions because its text
                // goes on past the fixed part. In hands-free mode valid is set false, a zero quote
                // is recorded, and the site is logged out and closed.
                if (browser.ListItemByTextExists("We are temporarily unable to quote policies with an effective date of", new string[] { "UseRegEx" }))
                {
                    if (this.handsFree)
                    {
                        this.valid = false;
                        CreateZeroQuote("We are temporarily unable to quote policies while we program our new rates.");
                        this.result = "Unable to quote";
                        this.browser.SpanByTextClick("Logout");
                        CF.WaitUsingTicks(1);
                        this.browser.Close();
                        this.infoBox.Update(browser.SafehWnd(), "", this.LogFileName);
                        return "";
                    }
                    else
                    {
                        CreateZeroQuote("We are temporarily unable to quote policies while we program our new rates.");
                        this.infoBox.Update(this.browser.SafehWnd(), "Close Cabrillo site to continue with next quote", this.LogFileName, true);
                        // In manual mode the zero quote is recorded and the same page condition is
                        // polled here. When it ends the outer loop's condition is false too, so
                        // the method returns "" through the normal path.
                        while (this.browser.DivByTextExists("Select Product", new string[] { "NoRegEx" }) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                            CF.WaitUsingTicks(1);

                    }
                }
                // Same handling as above for a zip code closed to new business, with result "Risk
                // Ineligible" in hands-free mode.
                if (browser.ListItemByTextExists("That zip code is currently closed for new business."))
                {
                    if (this.handsFree)
                    {
                        this.valid = false;
                        CreateZeroQuote("Zip code is currently closed for new business.");
                        this.result = "Risk Ineligible";
                        this.browser.SpanByTextClick("Logout");
                        CF.WaitUsingTicks(1);
                        this.browser.Close();
                        this.infoBox.Update(browser.SafehWnd(), "", this.LogFileName);
                        return "";
                    }
                    else
                    {
                        CreateZeroQuote("Zip code is currently closed for new business.");
                        this.infoBox.Update(this.browser.SafehWnd(), "Close Cabrillo site to continue with next quote", this.LogFileName, true);
                        while (this.browser.DivByTextExists("Select Product", new string[] { "NoRegEx" }) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                            CF.WaitUsingTicks(1);

                    }
                }
                
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", this.LogFileName);

            return "";
        }



    }
}
