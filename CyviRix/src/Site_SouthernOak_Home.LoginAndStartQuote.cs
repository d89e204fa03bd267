/*
 * Drives a homeowners quote site through its first pages: logging in, opening the agent workbench,
 * choosing the policy form, entering applicant and property data, and handling agent selection and
 * capacity errors. Each page handler writes status text to infoBox and returns "" to carry on, or
 * "Closed Unexpectedly" when a browser call reports "NoPage". A Visited flag per handler lets its
 * clicks and typing happen once; later calls only wait for the page to move on. Wait loops also
 * stop when QRGlobals.CancelQuoting or QRGlobals.NextSite is set. In handsFree mode a dead end
 * creates a zero quote, clears valid and closes the browser; otherwise the user is told what to do
 * and the code waits.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_SouthernOak_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Handles two login pages: the site's own form, found by the "username-inputEl" box, or an
        /// external sign-in flow that uses the ids i0116 and idSIButton9. Each step is tried only
        /// if its element exists, so steps that a given account or session skips are passed over
        /// rather than failing.
        /// </summary>
        protected override void FillLogin()
        {
            // Waits for the page to finish loading, so the existence check below does not run
            // against a page that is still loading.
            browser.WaitForComplete(10);
            if (browser.TextBoxByIdExists("username-inputEl"))
            {
                infoBox.Update(browser.SafehWnd(), "Filling User Name", LogFileName);
                // A "NoPage" result means the browser went away, so the method stops without
                // trying later fields.
                if (browser.TextBoxByIdSetValue("username-inputEl", CLI?.Username, new string[] { "Highlight", "NoRegEx", "KeyDown" }) == "NoPage") return;
                infoBox.Update(browser.SafehWnd(), "Filling Password", LogFileName);
                if (browser.TextBoxByIdSetValue("password-inputEl", CLI?.Password, new string[] { "Highlight", "NoRegEx", "Password" }) == "NoPage") return;
                // Short pause between typing the password and clicking Login.
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
                if (browser.SpanByTextClick("Login", new string[] { "Highlight" }) == "NoPage") return;
            }
            else
            {
                // If the external username box is already showing, the username is typed.
                // Otherwise an account picker may be showing, and "Use another account" has to be
                // clicked before that box appears.
                if (browser.TextBoxByIdExists("i0116")) EnterUsername();
                else
                {
                    if (browser.DivByTextExists("Use another account", new string[] { "UseRegEx" }))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Use another account", LogFileName);
                        if (browser.DivByTextClick("Use another account", new string[] { "Highlight", "UseRegEx" }) == "NoPage") return;
                        CF.WaitUsingTicks(3);
                        browser.WaitForComplete(10);
                        // The username box is checked again after the click because the picker
                        // page may not lead to it.
                        if (browser.TextBoxByIdExists("i0116")) EnterUsername();
                    }
                }
                CF.WaitUsingTicks(1);
                browser.WaitForComplete(10);
                // GetLoginSiteAndPasswordId runs before passwordId and goDaddy are read below.
                // When goDaddy is true, the rest of this flow is skipped.
                GetLoginSiteAndPasswordId();
                if (goDaddy) return;
                // passwordId is matched literally ("NoRegEx"), because its value comes from
                // GetLoginSiteAndPasswordId and is not a pattern.
                if (browser.TextBoxByIdExists(passwordId, new string[] { "NoRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
                    if (browser.TextBoxByIdSetValue(passwordId, CLI?.Password, new string[] { "Highlight", "NoRegEx", "Password" }) == "NoPage") return;
                    CF.WaitUsingTicks(2);
                    browser.WaitForComplete(10);
                    infoBox.Update(browser.SafehWnd(), "Clicked Sign In", LogFileName);
                }
                // A "Next" button leads to a confirmation step, and "Yes" is clicked there
                // straight after, with no check that it exists.
                if (browser.ButtonByTextExists("Next"))
                {
                    if (browser.ButtonByTextClick("Next", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;
                    CF.WaitUsingTicks(1);
                    browser.WaitForComplete(10);
                    infoBox.Update(browser.SafehWnd(), "Clicked Yes", LogFileName);
                    if (browser.ButtonByTextClick("Yes", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;
                }
                // idSIButton9 is clicked once to submit. If a "Stay signed in" prompt follows, the
                // same id is clicked again to answer it.
                if (browser.ButtonByIdExists("idSIButton9"))
                {
                    if (browser.ButtonByIdClick("idSIButton9", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;
                    CF.WaitUsingTicks(2);
                    browser.WaitForComplete(10);
                    if (browser.DivByTextExists("Stay signed in", new string[] { "UseRegEx" }))
                    {
                        if (browser.ButtonByIdClick("idSIButton9", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;
                        CF.WaitUsingTicks(2);
                        browser.WaitForComplete(10);
                    }
                }
                // A "Verify" button, when present, is clicked; after that the method only waits
                // for the load.
                if (browser.ButtonByValueExists("Verify"))
                {
                    if (browser.ButtonByValueClick("Verify", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;
                }
                browser.WaitForComplete(10);
            }
        }

        /// <summary>
        /// Opens the workbench from the home page. The click uses "NoWait" because the workbench is
        /// found afterwards by URL, not by waiting on this page.
        /// </summary>
        private string Home()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);
            // On the first visit only, the Workbench link is clicked and the browser is moved onto
            // the workbench page. Repeat calls go straight to the wait loop below.
            if (!HomeVisited)
            {
                HomeVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicked Workbench", LogFileName);
                if (browser.SpanByTextClick("Workbench", new string[] { "Highlight", "NoRegEx", "NoWait" }) == "NoPage") return "Closed Unexpectedly";
                try
                {
                    // Failures while attaching or moving between windows are only logged, so the
                    // method still reaches the wait loop and returns "".
                    WaitForWorkBench();
                    string url = browser.GETURL();
                    // Both workbench URL forms are checked, matching the two addresses
                    // WaitForWorkBench tries.
                    if (url.Contains("/agentlisting") || url.Contains("/agent-listing-ng"))
                    {
                        browser.WaitForComplete(10);
                        // /agentlisting page doesn't have css styling, to fix this we have to go back to the first page and then refocus on the wbing window
                        browser.AttachToPageByURL(baseUrl + "/cms", 3);
                        // Attaches to the /cms page and closes it, then moves back to the
                        // workbench, so the browser ends up on the workbench page alone.
                        browser.Close();
                        
                        // Maximize and BringToFront run inside a try with an empty catch, so a
                        // failure there does not count as a failed workbench connection.
                        WaitForWorkBench();
                        try
                        {
                            browser.Maximize();
                            browser.BringToFront();
                        }
                        catch { }
                    }
                }
                catch (Exception E)
                {
                    Logging.writeLog("Error connecting to Workbench " + E.Message, LogFileName);
                }
            }
            // Waits while the home page's Workbench link is still found, that is, until the
            // browser is no longer showing the home page.
            while (browser.SpanByTextExists("Workbench") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Chooses the policy form in the workbench dropdown and clicks Start New, then waits for
        /// the quote page.
        /// </summary>
        private string Workbench()
        {
            infoBox.Update(browser.SafehWnd(), "Workbench", LogFileName);
            // On the first visit, formType must match an option in headerForm:polFormDropDown. If
            // it does not, two trimmed forms of the name are tried; example: "HO3 Premier" becomes
            // "HO3 " after Replace and then "HO3" after Trim, with the list checked after each
            // step.
            if (!WorkbenchVisited)
            {
                WorkbenchVisited = true;
                var b = false;
                if (!browser.SelectListByIdGetAllSelectionsReturnList("headerForm:polFormDropDown").Contains(formType))
                {
                    if (!string.IsNullOrWhiteSpace(formType) && formType.Contains("Premier"))
                    {
                        // Replace leaves the space that stood before "Premier", so the untrimmed
                        // form is tried first and the trimmed form second.
                        formType = formType.Replace("Premier", "");
                        if (browser.SelectListByIdGetAllSelectionsReturnList("headerForm:polFormDropDown").Contains(formType)) b = true;
                        else
                        {
                            formType = formType.Trim();
                            if (browser.SelectListByIdGetAllSelectionsReturnList("headerForm:polFormDropDown").Contains(formType)) b = true;
                        }
                    }
                    // b stays false when neither trimmed form is in the list, or when formType was
                    // blank or lacked "Premier".
                    if (!b)
                    {
                        // In handsFree mode the quote is recorded as zero, valid is cleared and
                        // the browser is closed. The empty return leaves the next step to the
                        // caller.
                        if (handsFree)
                        {
                            CreateZeroQuote("The Logins used might not have access to quote " + formType);
                            valid = false;
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName);
                            return "";
                        }
                        infoBox.Update(browser.SafehWnd(), "The Logins used do not have access to quote " + formType + ". Close site to continue with next quote", LogFileName);
                        // Without handsFree the user is told to close the site, and the loop below
                        // waits until the dropdown disappears or a global flag is set.
                        CreateZeroQuote("The Logins used might not have access to quote " + formType + ", please verify and continue or close site.");
                        //wait until site closes
                        while (browser.SelectListByIdExists("headerForm:polFormDropDown") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                        return "";
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Setting Policy Type", LogFileName);
                // formType may have been shortened above, and the shortened value is the one
                // selected.
                if (browser.SelectListByIdSetBySelection("headerForm:polFormDropDown", formType, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Clicked Start New Button", LogFileName);
                if (browser.ElementByIdClick("headerForm:startNewButton", new string[] { "Highlight", "NoRegEx", "NoWait" }) == "NoPage") return "Closed Unexpectedly";
            }
            infoBox.Update(browser.SafehWnd(), "Waiting for New Quote Page to Load...", LogFileName);
            // dtNow marks the start of the wait. The loop below has an empty body and polls the
            // dropdown and URL until the quote page ("/quote2issue" or "/q2i") shows, the dropdown
            // disappears, CF.ElapsedTime reaches 30, or a global flag is set.
            dtNow = DateTime.Now;
            while (browser.SelectListByIdExists("headerForm:polFormDropDown") && 
                !browser.GETURL().Contains("/quote2issue") && !browser.GETURL().Contains("/q2i") &&
                CF.ElapsedTime(dtNow) < 30 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting){}
            return "";
        }
        /// <summary>
        /// Moves the browser onto the workbench page, trying "/agentlisting" first and
        /// "/agent-listing-ng" second. If neither attaches, it returns to the page it started on.
        /// </summary>
        private void WaitForWorkBench()
        {
            // The start URL is kept so the browser can return to it if both attach attempts fail.
            var startUrl = browser.GETURL();
            browser.AttachToPageByURL(baseUrl + "/agentlisting", 10);
            var url = browser.GETURL();
            // The second address is tried when the first attach left no URL or a URL without
            // "agent".
            if (string.IsNullOrEmpty(url) || !url.Contains("agent")) browser.AttachToPageByURL(baseUrl + "/agent-listing-ng", 10);
            bool bAttached = false;
            // browser.Exists is read after both attach attempts, so it shows whether either of
            // them succeeded.
            if (browser.Exists)
            {
                bAttached = true;
                browser.WaitForComplete(10);
            }
            else
            {
                Logging.writeLog("ERROR attaching to Workbench!", LogFileName);
                browser.AttachToPageByURL(startUrl, 10);
            }
        }

        /// <summary>
        /// Clicks "New Risk" once, then waits until that button is gone or the ddSelectState button
        /// shows up, which the loop takes to mean the next page has appeared.
        /// </summary>
        private string NewRisk()
        {
            infoBox.Update(browser.SafehWnd(), "Start A Quote Page", LogFileName);
            if (!NewRiskVisited)
            {
                NewRiskVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicked New Risk", LogFileName);
                if (browser.ButtonByTextClick("New Risk", new string[] { "Highlight", "NoRegEx", "NoWait" }) == "NoPage") return "Closed Unexpectedly";
            }
            while (browser.ButtonByTextExists("New Risk") && !browser.ButtonByIdExists("ddSelectState") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Newer workbench page: picks the line of business from ddSelectLOB, clicks the formType
        /// button and "Start New", then moves the browser onto the quote page.
        /// </summary>
        private string SelectFormType()
        {
            infoBox.Update(browser.SafehWnd(), "WorkBench Page", LogFileName);
            if (!SelectFormTypeVisited)
            {
                SelectFormTypeVisited = true;
                var bMatched = false;
                // If no button text equals formType and formType is not blank, "Premier" is
                // removed and the result trimmed; example: "HO3 Premier" becomes "HO3". A blank
                // formType leaves bMatched false and goes to the no-access handling.
                if (!browser.ButtonByTextExists(formType))
                {
                    if (!string.IsNullOrWhiteSpace(formType))
                    {
                        // The shortened name is not checked against the page again before the
                        // clicks below use it.
                        formType = formType.Replace("Premier", "").Trim();
                        bMatched = true;
                    }
                    if (!bMatched)
                    {
                        if (handsFree)
                        {
                            CreateZeroQuote("The Logins used might not have access to quote " + formType);
                            valid = false;
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName);
                            return "";
                        }
                        infoBox.Update(browser.SafehWnd(), "The Logins used do not have access to quote " + formType + ". Close site to continue with next quote", LogFileName);
                        CreateZeroQuote("The Logins used might not have access to quote " + formType + ", please verify and continue or close site.");
                        //wait until site closes
                        while ((browser.ButtonByIdExists("ddSelectLOB") || browser.ButtonByIdExists("ddSelectState")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                        return "";
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Clicked Policy Type", LogFileName);
                //SelectFormType
                browser.ButtonByIdClick("ddSelectLOB", new string[] { "Highlight", "NoRegEx" });
                CF.WaitUsingTicks(1);
                browser.ButtonByTextClick(formType, new string[] { "Highlight" });
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked Start New Button", LogFileName);
                // The button text starts with a space, written as the page shows it.
                if (browser.ButtonByTextClick(" Start New", new string[] { "Highlight", "NoRegEx", "NoWait" }) == "NoPage") return "Closed Unexpectedly";
            }
            // Runs while the selector buttons remain and the URL is not a quote page. Each pass
            // tries to attach to a "/q2i" page, then a "/quote2issue" page, and returns to the
            // previous URL when neither exists.
            while ((browser.ButtonByIdExists("ddSelectState") || browser.ButtonByIdExists("ddSelectLOB")) &&
                (!browser.GETURL().Contains("/quote2issue") && !browser.GETURL().Contains("/q2i") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite))
            {
                // The current URL is saved before attaching elsewhere, so the browser can go back
                // to this page.
                string baseUrlBeforeRefresh = browser.GETURL();
                CF.WaitUsingTicks(1);
                browser.AttachToPageByURL(baseUrl + "/q2i", 1);
                if (!browser.Exists) browser.AttachToPageByURL(baseUrl + "/quote2issue", 1);
                CF.WaitUsingTicks(1);
                if (!browser.Exists)
                {
                    //couldn't refresh because workbench opens (new tab or new page) when starting a new quote
                    browser.AttachToPageByURL(baseUrlBeforeRefresh, 1);
                }
                else
                {
                    // Runs when the attached page's URL contains "/quote2issue" or lacks "/q2i".
                    // The earlier page is closed and the browser attaches to the quote page again.
                    if (browser.GETURL().Contains("/quote2issue") || !browser.GETURL().Contains("/q2i"))
                    {
                        //wait for page to go back before closing page
                        browser.AttachToPageByURL(baseUrlBeforeRefresh, 1, false);
                        browser.Close();
                        //open new page
                        browser.AttachToPageByURL(baseUrl + "/q2i", 1);
                        if (!browser.Exists) browser.AttachToPageByURL(baseUrl + "/quote2issue", 1);
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills the quick-quote form, finding each box by its placeholder text, then sets the
        /// credit score. The field values come from client, ho and assumedCreditScore.
        /// </summary>
        private string ApplicantDataQuick()
        {
            infoBox.Update(browser.SafehWnd(), "Get Your Instant Quick Quote", LogFileName);
            if (!ApplicantDataQuickVisited)
            {
                ApplicantDataQuickVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                if (browser.TextBoxByAttributeSetValue("placeholder", "First Name", client.NameFirst, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByAttributeSetValue("placeholder", "Last Name", client.NameLast, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Property Address", LogFileName);
                if (browser.TextBoxByAttributeSetValue("placeholder", "Property Address", ho.Address, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                if (browser.TextBoxByAttributeSetValue("placeholder", "City", ho.City, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                if (browser.TextBoxByAttributeSetValue("placeholder", "Zip Code", ho.Zip, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Coverage A Limit", LogFileName);
                if (browser.TextBoxByAttributeSetValue("placeholder", "Coverage A Limit", ho.CoverageA, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                if (browser.TextBoxByAttributeSetValue("placeholder", "MM/DD/YYYY", ho.PolicyEffectiveDate, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Credit Score", LogFileName);

                // The credit-score select is only set on AutomateChrome, because it goes straight
                // to that class's Selenium driver. On other browsers this step is skipped.
                if (browser is AutomateChrome)
                {
                    // Takes the first select whose class contains "form-control", so the
                    // credit-score dropdown has to be the first such select on the page.
                    ReadOnlyCollection<IWebElement> collection = ((AutomateChrome)browser)._driver.FindElements(By.XPath("//select[contains(@class, \"form-control\")]"));
                    if (collection.Count > 0)
                    {
                        SelectElement selElement = new SelectElement(collection[0]);
                        // SelectByText with false matches the whole option text, not part of it,
                        // so assumedCreditScore must equal an option's text exactly.
                        selElement.SelectByText(assumedCreditScore, false);
                        ((AutomateChrome)browser).js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true;", selElement);
                        // handsFree clicks the estimate button itself. Otherwise the loop waits
                        // until that button is gone, which happens once the user has clicked it.
                        if (handsFree)
                        {
                            if (browser.ButtonByTextClick(" ESTIMATE CREDIT FOR A QUICK QUOTE ", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Verify information and click 'Estimate Credit for a Quick Quote'", LogFileName, true);
                            // This wait has no check of the cancel or next-site flags and ends
                            // only when the button disappears.
                            while (browser.ButtonByTextExists(" ESTIMATE CREDIT FOR A QUICK QUOTE "))
                            {
                                CF.WaitUsingTicks(1);
                            }
                        }
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Handles the capacity error page. Its message is added to addDesc and becomes the reason
        /// on the zero quote.
        /// </summary>
        private string ErrorPage()
        {
            infoBox.Update(browser.SafehWnd(), "Capacity Error Page Reached", LogFileName);
            var sErrorMessage = browser.DivByClassGetText("capacity-message", new string[] { "UseRegex" });
            // addDesc is appended to, not replaced, so any text already there is kept in front of
            // the message.
            addDesc += sErrorMessage;
            CreateZeroQuote(addDesc);
            // handsFree ends the quote at once. Otherwise the user sees the message and must close
            // the site themselves.
            if (handsFree)
            {
                valid = false;
                browser.Close();
                return "";
            }
            infoBox.Update(browser.SafehWnd(), addDesc + ". Close website to continue with next quote.", LogFileName, true);
            return "";
        }

        /// <summary>
        /// Chooses the agent radio button on the agent-select page. It waits while "agentId" radios
        /// remain and watches for an unauthorized-agent message.
        /// </summary>
        private string AgentSelect()
        {
            infoBox.Update(browser.SafehWnd(), "Agent Select Page", LogFileName);
            // agentList is created empty here, and the branches below are chosen by its count.
            if (!AgentSelectVisited)
            {
                AgentSelectVisited = true;                
                var agentList = new List<string>();
                if (agentList.Count == 0)
                {
                    // In handsFree mode, no agent to pick ends the quote with result "Error".
                    // Otherwise the user is asked to pick one or close the site.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Unable to finding agent to select", LogFileName);
                        CreateZeroQuote("Unable to find quoting agent to set");
                        result = "Error";
                        valid = false;
                        browser.Close();
                        return "";
                    }
                    infoBox.Update(browser.SafehWnd(), "Unable to Find agent to select. If possible select agent to continue quote, or close website to continue with next quote", LogFileName, true);
                }
                else
                {
                    if (agentList.Count == 1)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Agent", LogFileName);
                        if (browser.RadioButtonByNameClick("agentId", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    else
                    {
                        // When agent is blank or not in the list, handsFree falls back to the
                        // first entry. Without handsFree, agent is left as it is.
                        if (string.IsNullOrWhiteSpace(agent) || !agentList.Contains(agent))
                        {
                            if (handsFree)
                            {
                                //use first agent
                                agent = agentList[0];
                                // The note takes the text after the first '-'; example: "123 -
                                // Jones" gives " Jones". A value with no '-' throws, and the catch
                                // only logs it.
                                try { pqMessages += " Agent set to" + agent.Split('-')[1] + " for quote\r\n"; } catch { Logging.writeLog("Error Splitting Agent", LogFileName); }
                            }
                        }
                        // The radio value is the text before the first '-', trimmed; example: "123
                        // - Jones" gives "123".
                        var id = agent.Split('-')[0].Trim();
                        infoBox.Update(browser.SafehWnd(), "Setting Agent", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick("agentId", id, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    // handsFree submits the form itself. Otherwise the user is asked to click
                    // Submit, and the loop below waits for that.
                    if (handsFree)
                    {
                        if (browser.ButtonByValueClick("Submit", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Click Submit when ready", LogFileName, true);
                    }
                }
            } 
            // The wait ends when the agent radios disappear or a global flag is set. On each pass
            // it checks for the not-authorized span.
            while (browser.RadioButtonByNameExists("agentId") &&
                !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks(1);
                // The span text is matched exactly as written here. In handsFree mode a match ends
                // the quote with result "Error".
                if (browser.SpanByTextExists("Selected agent is not authoized.")) {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Selected agent is not authorized.", LogFileName);
                        CreateZeroQuote("Selected agent is not authorized to begin a quote for " + formType);
                        result = "Error";
                        valid = false;
                        browser.Close();
                        return "";
                    }
                    infoBox.Update(browser.SafehWnd(), "Selected agent is not authorized.. If possible select another agent to continue quote, or close website to continue with next quote", LogFileName, true);
            }
            } 
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills the missing-information form once. It types the values from ho and fields into
        /// boxes found by placeholder text and sets the construction type select.
        /// </summary>
        private string EnterMissingInformation()
        {
            
            if (!MissingInformationVisited)
            {
                MissingInformationVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                // This call passes no option flags, unlike the other fields in this method.
                if (browser.TextBoxByAttributeSetValue("placeholder", "Year Built", ho.YearBuilt) == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                // The select is found by the name given here, and constructionType is chosen by
                // option value, not by visible text.
                if (browser.SelectListByNameSetByValue("_ngcontent-dkw-c11", constructionType, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName);
                if (browser.TextBoxByAttributeSetValue("placeholder", "Roof Year", roofYear, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Square Footage", LogFileName);
                if (browser.TextBoxByAttributeSetValue("placeholder", "Square Footage", ho.SquareFeet, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Stories", LogFileName);
                if (browser.TextBoxByAttributeSetValue("placeholder", "Number of Stories in Building", stories, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Units", LogFileName);
                if (browser.TextBoxByAttributeSetValue("placeholder", "Number of Units in Building", unitsInBuilding, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            }
            return "";
        }

    }
}
