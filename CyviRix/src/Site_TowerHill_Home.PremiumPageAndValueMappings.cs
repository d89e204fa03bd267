/*
 * Partial class that drives a carrier's quoting web site through Selenium: it reads the policy id
 * and premium off the result page, saves them as quotes, and handles the site's error pages. The
 * premium path runs GetPidQuote first, then saves, then logs out, with LoadingWait used after each
 * click that makes the site reload. State shared between methods through fields includes pid,
 * theQuote, wo, pqMessages, addDesc, PQ and FQ, so the order of calls matters: SetPackage changes
 * the page, and GetPidQuote must run again before each further save. The later half is a set of
 * pure lookups that turn submitted form values into the option text the site expects; each has a
 * fallback for unknown input.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;

namespace CyviRix
{
    public sealed partial class Site_TowerHill_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Handles the premium page. When a new non-zero premium is shown it saves it. In
        /// hands-free mode it may also re-rate and save package variants, then logs out and closes
        /// the browser; otherwise the agent finishes the entry. When no usable premium is shown, it
        /// reads the site's error alert and records a zero quote. It ends by polling the page until
        /// the premium changes, the browser leaves the carrier host, or a global flag asks to move
        /// on or stop. Every return path gives "".
        /// </summary>
        private string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);
            UpdatePQ();
            GetPidQuote();
            // A premium of "0", or one equal to wo, is skipped, so revisiting the page doesn't
            // save the same quote twice. For example, if wo is "1234.00" and the page still shows
            // 1234.00, nothing is saved. wo is set to the new value before anything else, so an
            // early return further down still counts this premium as handled.
            if (theQuote != "0" && theQuote != wo)
            {
                wo = theQuote;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);

                // Adds the explanatory note to pqMessages before any quote is created, so every
                // quote saved below includes it.
                if (requote)
                    pqMessages += "\r\nRisk quoted on the site using BelmeRo with the Latitude and Longitude due to an issue validating the property address.\r\n\r\n";

                PQ.PolicyId = pid;
                PQ.PremiumText = wo;

                // carrierQuote is put in front of addDesc only once. With carrierQuote "X" and an
                // empty addDesc the result is "X. ". A later pass that already contains "X" leaves
                // addDesc unchanged.
                if (string.IsNullOrEmpty(addDesc) || !addDesc.Contains(carrierQuote))
                    addDesc = carrierQuote + ". " + addDesc;

                if (handsFree)
                {
                    // In hands-free mode PremiumText is replaced with the numbers-only form of
                    // theQuote, overriding the raw wo assigned just above.
                    PQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote);

                    CreateQuote();

                    // The package passes must run in this order. Each pass calls SetPackage to
                    // tick boxes and re-rate, then GetPidQuote to read the new premium, then
                    // ClearDesc to drop the coverage-adjustment notes, and then saves one more
                    // quote. The Deluxe pass unticks the Emerald box that the first pass ticked,
                    // so swapping the two would leave Emerald unticked when Deluxe is rated.
                    if (runPackages && HO3)
                    {
                        SetPackage("Emerald");

                        GetPidQuote();
                        PQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote);
                        ClearDesc();
                        CreateQuote();

                        SetPackage("Deluxe");

                        GetPidQuote();
                        PQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote);
                        ClearDesc();
                        CreateQuote();
                    }

                    // The Exit control may be a button or a span. If either click reports
                    // "NoPage", the method returns at once and the browser stays open. Otherwise
                    // it clicks the "Log Out" image, waits, and closes the browser if it still
                    // exists.
                    infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName);
                    if (browser.ButtonByTextExists("Exit"))
                    {
                        if (browser.ButtonByTextClick("Exit") == "NoPage")
                            return "";
                    }
                    else if (browser.SpanByTextExists("Exit"))
                    {
                        if (browser.SpanByTextClick("Exit") == "NoPage")
                            return "";
                    }
                    CF.WaitUsingTicks(2);
                    browser.ImageByAltClick("Log Out");
                    CF.WaitUsingTicks(2);
                    CF.WaitUsingTicks(1);
                    if (browser.Exists)
                        browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                }
            }
            else
            {
                // No new premium was read, so the page is checked for the site's error alert. When
                // the alert is empty, nothing happens here and control goes straight to the
                // polling loop at the end.
                string error = browser.DivByClassGetText("alert alert-block alert-error");
                if (!string.IsNullOrEmpty(error))
                {
                    // pid is cleared before re-reading, so the zero quote only gets a policy id if
                    // the page currently shows one, not one left over from an earlier read.
                    pid = "";
                    GetPidQuote();

                    infoBox.Update(browser.SafehWnd(), error, LogFileName, false);

                    if (handsFree)
                    {
                        // The ineligible risk is still recorded as a zero quote carrying the
                        // site's error text, and result tells the caller why no premium was saved.
                        CreateZeroQuote(error);
                        result = "Risk Ineligible";

                        infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName);
                        if (browser.ButtonByTextExists("Exit"))
                        {
                            if (browser.ButtonByTextClick("Exit") == "NoPage")
                                return "";
                        }
                        else if (browser.SpanByTextExists("Exit"))
                        {
                            if (browser.SpanByTextClick("Exit") == "NoPage")
                                return "";
                        }
                        CF.WaitUsingTicks(2);
                        browser.ImageByAltClick("Log Out");
                        CF.WaitUsingTicks(2);
                        browser.Close();
                        // Polls until the browser no longer reports a URL on the carrier host, so
                        // the next site does not start while this one is still closing.
                        while (browser.GETURL().ToLower().Contains("thig.com"))
                            CF.WaitUsingTicks(.1);

                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                    }
                    else
                    {
                        CreateZeroQuote(error);
                        infoBox.Update(browser.SafehWnd(), "Verify and Fix errors or Close Tower Hill site to continue with next quote", LogFileName, true);
                    }
                }
            }
            // Resets the comparison value to the premium just handled. The loop below then ends as
            // soon as GetPidQuote reads a different premium, for example after the agent edits and
            // re-rates. It also ends when the browser leaves the host or when QRGlobals.NextSite
            // or QRGlobals.CancelQuoting is set.
            wo = theQuote;
            while (browser.GETURL().ToLower().Contains("thig.com") && theQuote == wo && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                GetPidQuote();
            }
            return "";
        }

        /// <summary>
        /// Strips the notes about default values and coverage changes from pqMessages, so the
        /// package quotes saved after the base quote don't repeat them. Each phrase is removed
        /// wherever it appears. The rest is trimmed and ends with a blank line, so
        /// "Note\r\nCoverage A modified from requested value in order to complete quote." becomes
        /// "Note\r\n\r\n". An empty pqMessages becomes just "\r\n\r\n".
        /// </summary>
        private void ClearDesc()
        {
            pqMessages = pqMessages.Replace("Quote on carriers site may have been created using some defaults.  Verify quote details for accuracy and eligibility.", "");
            var sectionA = new List<string>() {
                "Coverage A modified from requested value in order to complete quote.",
                "Coverage B modified from requested value in order to complete quote.",
                "Coverage C modified from requested value in order to complete quote.",
                "Coverage D modified from requested value in order to complete quote.",
                "Coverage E modified from requested value in order to complete quote.",
                "Coverage F modified from requested value in order to complete quote.",
                "All Other Perils Deductible modified from requested value in order to complete quote.",
                "Hurricane Deductible modified from requested value in order to complete quote.",
                "Wind Hail Deductible modified from requested value in order to complete quote."};

            foreach (var s in sectionA)
            {
                pqMessages = pqMessages.Replace(s, "");
            }
            pqMessages = pqMessages.Trim();
            pqMessages += "\r\n\r\n";
        }

        /// <summary>
        /// Reads the policy id into pid and the premium into theQuote from the current page. It
        /// waits silently for loading first, and it does nothing when the browser is not an
        /// AutomateChrome. Fields it cannot find keep their previous values, which is what lets
        /// callers compare theQuote with wo.
        /// </summary>
        private void GetPidQuote()
        {
            LoadingWait(false);
            try
            {
                if (browser is AutomateChrome b)
                {
                    // First attempt: the spans tagged with data-identifier attributes. If both the
                    // policy number and the total premium are present, both fields are set and the
                    // method returns. If only the policy number is found, pid is still updated
                    // before falling through to the header parsing.
                    ReadOnlyCollection<IWebElement> elements = b.FindElementsByXPath("//span[@data-identifier=\"policyTerm|policyNum\"]");

                    if (elements.Count > 0)
                    {
                        pid = elements[0].Text.Trim();

                        elements = b.FindElementsByXPath("//span[@data-identifier=\"policyTerm|premiums|totalPremium\"]");

                        if (elements.Count > 0)
                        {
                            theQuote = CF.GetNumbersAndDecimalOnly(elements[0].Text.Trim());
                            return;
                        }
                    }

                    CF.WaitUsingTicks(1);
                    string quoteInfo = "";

                    // Fallback source: the policy-info-header div's text, or else the text of the
                    // first span6 div followed directly by the second one's.
                    if (browser.DivByIdExists("policy-info-header", new string[] { "UseRegEx" }))
                    {
                        quoteInfo = browser.DivByIdGetText("policy-info-header");
                    }
                    else
                    {
                        quoteInfo = browser.DivByClassGetText("span6");
                        // Index [1] needs at least two span6 divs. With fewer, the exception goes
                        // to the empty catch at the end, leaving pid and theQuote as they were.
                        IWebElement element = b.FindElementsByXPath("//div[@class=\"span6\"]")[1];
                        quoteInfo += element.Text;
                    }

                    if (!string.IsNullOrEmpty(quoteInfo))
                    {
                        quoteInfo = quoteInfo.Trim();
                        quoteInfo = quoteInfo.Replace("\r", "").Replace("\n", "");
                        // The header text is split on single spaces. Its first token becomes pid
                        // unless it is the literal "TOWER", and the first token containing "$"
                        // gives the premium. For "ABC123 Premium $1,234.00", pid is "ABC123" and
                        // theQuote comes from "$1,234.00" through CF.GetNumbersAndDecimalOnly.
                        var quoteInfoArray = quoteInfo.Split(' ');
                        if (quoteInfoArray[0] != "TOWER")
                            pid = quoteInfoArray[0].Trim();
                        for (int i = 0; i < quoteInfoArray.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(quoteInfoArray[i]) && quoteInfoArray[i].Contains("$"))
                            {
                                theQuote = CF.GetNumbersAndDecimalOnly(quoteInfoArray[i]);
                                Logging.writeLog("Quote Amount from Site: " + theQuote, LogFileName);
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Ticks the package options on the page, records their coverage values and description
        /// text, then clicks Rate and waits for the page to reload. "Emerald" ticks the Emerald
        /// box. "Deluxe" unticks Emerald, unticks the screened-enclosure exclusion if it is ticked,
        /// and then ticks Emerald Deluxe. Any other name goes straight to Rate. A checkbox whose
        /// label isn't found is skipped, and a "NoPage" result from a check or uncheck returns ""
        /// before rating.
        /// </summary>
        private string SetPackage(string Package)
        {
            string checkboxName = "";
            if (Package == "Emerald")
            {
                checkboxName = GetCheckBoxNameByLabelFor("Emerald Coverage");
                if (!string.IsNullOrEmpty(checkboxName))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Emerald Coverage", LogFileName);
                    if (browser.CheckBoxByNameCheck(checkboxName, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "";
                    // PQ.CoverageE and PQ.CoverageF are set only after the box is ticked, so the
                    // saved quote matches what the site was asked to rate.
                    addDesc += " - Quote Includes Emerald Coverage.";
                    PQ.CoverageE = "300000";
                    PQ.CoverageF = "5000";
                    LoadingWait();
                }
            }
            else if (Package == "Deluxe")
            {
                checkboxName = GetCheckBoxNameByLabelFor("Emerald Coverage");
                if (!string.IsNullOrEmpty(checkboxName))
                {
                    infoBox.Update(browser.SafehWnd(), "UnChecking Emerald Coverage", LogFileName);
                    if (browser.CheckBoxByNameUnCheck(checkboxName, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "";
                    CF.WaitUsingTicks(1);

                    // Waits only if the loading text actually appeared, so an uncheck that doesn't
                    // reload the page adds no extra wait.
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait();

                    checkboxName = GetCheckBoxNameByLabelFor("Screened Enclosure Exclusion");
                    if (!string.IsNullOrEmpty(checkboxName))
                    {
                        // The exclusion is unticked only when it is currently ticked, because
                        // unticking toggles the box rather than setting a state.
                        if (browser.CheckBoxByNameChecked(checkboxName, new string[] { "NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "UnChecking Screen Coverage Rejection", LogFileName);
                            browser.CheckBoxByNameUnCheck(checkboxName, new string[] { "NoRegEx" });
                            CF.WaitUsingTicks(1);

                            if (browser.SpanByTextExists("Loading ..."))
                                LoadingWait();
                        }
                    }
                }

                if (!string.IsNullOrEmpty(carrierQuote) && carrierQuote.Contains("Sign"))
                    checkboxName = "policyTerm|endorsements|RP006100|endorsementSelected";
                else
                    checkboxName = "policyTerm|endorsements|HP0061|endorsementSelected";

                // The Deluxe checkbox is found by its label text; the name from this lookup is the
                // one used below.
                checkboxName = GetCheckBoxNameByLabelFor("Emerald Deluxe Coverage");
                if (!string.IsNullOrEmpty(checkboxName))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Emerald Deluxe", LogFileName);
                    if (browser.CheckBoxByNameCheck(checkboxName, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "";
                    PQ.CoverageE = "500000";
                    PQ.CoverageF = "5000";
                    LoadingWait();
                    CF.WaitUsingTicks(1);
                    // Replaces the Emerald phrase added by the earlier Emerald pass, so the
                    // description names only the package actually rated. For example, "Q. - Quote
                    // Includes Emerald Coverage." becomes "Q. - Quote Includes Emerald Deluxe
                    // Coverage.".
                    addDesc = addDesc.Replace(" - Quote Includes Emerald Coverage.", "");
                    addDesc += " - Quote Includes Emerald Deluxe Coverage.";
                }
            }

            infoBox.Update(browser.SafehWnd(), "Clicked Rate Button", LogFileName);
            // Rate may be a button or a span. If neither exists, no click happens, but the waits
            // still run.
            if (browser.ButtonByTextExists("Rate"))
            {
                browser.ButtonByTextClick("Rate");
            }
            else if (browser.SpanByTextExists("Rate"))
            {
                browser.SpanByTextClick("Rate");
            }
            CF.WaitUsingTicks(1);
            LoadingWait();
            CF.WaitUsingTicks(1);
            return "";
        }

        /// <summary>
        /// Clicks a control by its text, trying a button first and then a span. The info box is
        /// updated, and the optional loading wait runs, only when a click happened. An override
        /// that is empty or only whitespace keeps the default text "Clicked &lt;name&gt; Button".
        /// </summary>
        private void ClickButton(string buttonName, string infoBoxOverride = "", bool loadWait = false)
        {
            string infoBoxText = "Clicked " + buttonName + " Button";
            bool clicked = false;
            if (!string.IsNullOrWhiteSpace(infoBoxOverride))
                infoBoxText = infoBoxOverride;

            if (browser.ButtonByTextExists(buttonName))
            {
                browser.ButtonByTextClick(buttonName);
                clicked = true;
            }
            else if (browser.SpanByTextExists(buttonName))
            {
                browser.SpanByTextClick(buttonName);
                clicked = true;
            }
            if (clicked)
            {
                infoBox.Update(browser.SafehWnd(), infoBoxText, LogFileName);
                if (loadWait)
                    LoadingWait();
            }
        }

        /// <summary>
        /// Fills the roof-update year from ho.UpdateRoofYear when the roofYear input is on the
        /// page. It clicks the input first, then sets the value with the "FireChange" option and
        /// waits if the page starts loading. A missing input does nothing. Exceptions in either
        /// block are swallowed, so a failure here never stops the quote.
        /// </summary>
        private void FillRoofYear()
        {
            try
            {
                if (browser is AutomateChrome b)
                {
                    ReadOnlyCollection<IWebElement> elements = b.FindElementsByXPath("//input[@name=\"policyTerm|location|roofYear\"]");
                    try
                    {
                        if (elements.Count > 0)
                        {
                            b.ClickElement(elements[0]);
                            CF.WaitUsingTicks(.5);
                            infoBox.Update(browser.SafehWnd(), "Setting Year Roof Updated", LogFileName);
                            if (browser.TextBoxByNameSetValue("policyTerm|location|roofYear", ho.UpdateRoofYear, new string[] { "Highlight", "NoRegEx", "FireChange" }) == "NoPage")
                                return;
                            if (browser.SpanByTextExists("Loading ..."))
                                LoadingWait();
                        }
                    }
                    catch
                    {
                        //continue
                    }
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
            }
        }

        /// <summary>
        /// Waits for the site's loading overlay to go away. The first fixed wait gives the overlay
        /// time to appear. The loop then continues only while both the "Loading ..." span exists
        /// and the "modal loading" div is visible, so it stops as soon as either one is gone. Any
        /// exception ends the wait quietly, and the result is always "".
        /// </summary>
        private string LoadingWait(bool displayInfoBox = true)
        {
            CF.WaitUsingTicks(1);
            try
            {
                if (displayInfoBox)
                    infoBox.Update(browser.SafehWnd(), "Loading Data ...", LogFileName);

                while (browser.SpanByTextExists("Loading ...", new string[] { LogFileName }) && browser.DivByClassIsVisible("modal loading"))
                    CF.WaitUsingTicks(1);
            }
            catch
            {

            }
            return "";
        }

        /// <summary>
        /// Returns the name attribute of the first input inside a label whose text contains
        /// LabelText, falling back to AltLabelText. No break is used, so when several labels match,
        /// the last one wins. On every path other than success, including after a logged exception,
        /// the "not found" line is written and "" is returned; callers treat "" as "skip this
        /// option".
        /// </summary>
        private string GetCheckBoxNameByLabelFor(string LabelText, string AltLabelText = "")
        {
            string checkBoxName = "";
            try
            {
                if (browser is AutomateChrome a)
                {
                    IWebElement label = null;
                    ReadOnlyCollection<IWebElement> labels = a.FindElementsByXPath("//label");
                    foreach (IWebElement l in labels)
                    {
                        if (l.Text.Contains(LabelText))
                            label = l;
                    }
                    if (label == null && !string.IsNullOrEmpty(AltLabelText))
                    {
                        foreach (IWebElement l in labels)
                        {
                            if (l.Text.Contains(AltLabelText))
                                label = l;
                        }
                    }

                    if (label != null)
                    {
                        // A matching label with no input inside makes [0] throw. The exception is
                        // logged by the catch below, and the method then returns "".
                        IWebElement checkbox = label.FindElements(By.XPath(".//input"))[0];
                        return checkbox.GetAttribute("name");
                    }
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR getting checkbox for " + LabelText + ": " + e.Message, LogFileName);
            }

            Logging.writeLog("ERROR - CHECKBOX NOT FOUND:  Option may not exist for this company or label may be different." + LabelText, LogFileName);
            return checkBoxName;
        }

        /// <summary>
        /// Handles a page that failed to display. On the first visit it only sets
        /// CheckBrowserSettingsVisited and goes back if the 403 CSRF text is shown, which gives one
        /// retry. On later visits it builds an error message. Hands-free mode records a zero quote,
        /// marks the run with "Page Error" and valid = false, and closes the browser. Attended mode
        /// shows the message and waits until the browser leaves the host or a global flag is set.
        /// </summary>
        private string CheckBrowserSettings()
        {
            if (!CheckBrowserSettingsVisited)
            {
                CheckBrowserSettingsVisited = true;
                if (browser.ElementByTextExists("HTTP Status 403 - Expected CSRF token not found. Has your session expired?"))
                {
                    browser.Back();
                }
            }
            else
            {
                string message;
                if (browser.ElementByTextExists("HTTP Status 403 - Expected CSRF token not found. Has your session expired?"))
                {
                    message = "Tower Hill website Error: HTTP Status 403";
                    browser.Back();
                }
                else
                    message = "Page could not be displayed. Check browser settings and compatibility with carrier.";

                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), message, LogFileName);
                    CreateZeroQuote(message);
                    result = "Page Error";
                    valid = false;
                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), message, LogFileName, true);

                    while (browser.GETURL().Contains("thig.com") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        CF.WaitUsingTicks(1);
                }
            }

            return "";
        }

        /// <summary>
        /// Premium page of a private flood quote: reads the policy id and premium and saves them
        /// as a flood quote, once per premium as PremiumPage does for the home quote. Hands-free
        /// then logs out and closes the site.
        /// </summary>
        private string FloodEndorsementsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Flood Premium Page", LogFileName);
            GetPidQuote();
            // Same once-per-premium check as in PremiumPage: "0" and an unchanged premium are
            // skipped, and wo is updated first.
            if (theQuote != "0" && theQuote != wo)
            {
                wo = theQuote;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);

                FQ.PolicyId = pid;
                FQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote);
                // The flood quote carries the whole of pqMessages, and its premium is always the
                // numbers-only form of theQuote.
                FQ.Messages = pqMessages;

                if (handsFree)
                {
                    // The hands-free save passes FQ and addDesc; the attended save at the other
                    // branch also passes qr before the agent is prompted to finish.
                    FloodQuote.SetQuote(FQ, addDesc);
                    ClickLogoutButton();
                    if (browser.Exists)
                        browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    FloodQuote.SetQuote(qr, FQ, addDesc);
                    infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                }
            }

            return "";
        }

        /// <summary>
        /// The portal's 401 page: the session is no longer authorized, so the quote cannot go on
        /// from here. Hands-free records a zero quote and closes the site; otherwise the agent is
        /// asked to log in again or close the site.
        /// </summary>
        private string GlobalErrorPage()
        {
            string message = "Tower Hill website Error: HTTP Status 401";
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), message, LogFileName);
                CreateZeroQuote(message);
                result = "Page Error";
                valid = false;
                browser.Close();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), message + ". Log in again or close Tower Hill site to continue with next quote", LogFileName, true);
                // The loop compares the whole URL for exact equality, so any navigation away from
                // the 401 page ends the wait, even to another page on the same site.
                // QRGlobals.NextSite or QRGlobals.CancelQuoting ends it too.
                while (browser.GETURL() == "https://portal.beta.thig.com/401" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
            }

            return "";
        }

        /// <summary>
        /// Finds a company code by case-sensitive substring tests in a fixed order, and the first
        /// match wins. A value containing both "OMEGA" and "SELECT" gives "OMEGA". Null, empty or
        /// unmatched input gives "".
        /// </summary>
        private string GetCompany(string Submitted)
        {
            if (!string.IsNullOrEmpty(Submitted))
            {
                if (Submitted.Contains("OMEGA"))
                    return "OMEGA";
                else if (Submitted.Contains("PREFERRED"))
                    return "PREFERRED";
                else if (Submitted.Contains("PRIME"))
                    return "PRIME";
                else if (Submitted.Contains("SELECT"))
                    return "SELECT";
                else if (Submitted.Contains("SIGNATURE"))
                    return "RP";
                else if (Submitted.Contains("ROCKHILL"))
                    return "RH";
                else if (Submitted.Contains("LLOYD"))
                    return "ASCOT";
                else
                    return "";
            }
            else
                return "";
        }

        /// <summary>
        /// Folds the pool choices into three answers: every in-ground size gives "In Ground"
        /// whether detached or not, both above-ground forms give "Above Ground", and "None" or
        /// anything unrecognised gives "No".
        /// </summary>
        private string GetSwimmingPool(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "No";

                case "Inground - small < 300 sq. ft.":
                case "Inground - 300 - 600 sq. ft.":
                case "Inground - large > 600 sq. ft.":
                case "Inground - small < 300 sq. ft. - Detached":
                case "Inground - 300 - 600 sq. ft. - Detached":
                case "Inground - large > 600 sq. ft. - Detached":
                    return "In Ground";

                case "Above Ground":
                case "Above Ground - Detached":
                    return "Above Ground";

                default:
                    return "No";
            }
        }

        private string GetResidenceType(string Submitted)
        {
            // In TX, and in GA when DP3 is set, the site asks for a family count rather than a
            // building style. "Duplex" gives "2 Family" there, while elsewhere it gives "Multi
            // Family 2-4". Triplex and Quadplex give "Other" under this rule.
            if (ho.State == "TX" || (ho.State == "GA" && DP3))
            {
                switch (Submitted)
                {
                    case "Single Family":
                    case "Townhouse (End Unit)":
                    case "Townhouse (Center Unit)":
                    case "Rowhouse(End Unit)":
                    case "Rowhouse(Center Unit)":
                        return "1 Family";

                    case "Duplex":
                        return "2 Family";

                    case "Triplex":
                    case "Quadplex":
                        return "Other";

                    case "Condo":
                    case "Apartment":
                    case "Mobile Home":
                    default:
                        return "1 Family";
                }
            }

            switch (Submitted)
            {
                case "Single Family":
                    return "Single Family";

                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Townhome/Rowhome";

                case "Duplex":
                case "Triplex":
                case "Quadplex":
                    return "Multi Family 2-4";

                // Condo, Apartment, Mobile Home and unknown values all fall back to "Single
                // Family".
                case "Condo":
                case "Apartment":
                case "Mobile Home":
                default:
                    return "Single Family";
            }
        }

        /// <summary>
        /// Converts the rental frequency to the site's wording. "Quarterly" is folded into
        /// "Monthly", "Short-term" gives "2-6 Nights", and unknown input gives "Annually".
        /// </summary>
        private string GetRentalPeriod(string Submitted)
        {
            switch (Submitted)
            {
                case "Annual":
                    return "Annually";

                case "Semi-Annual":
                    return "Semi-Annually";

                case "Quarterly":
                case "Monthly":
                    return "Monthly";

                case "Weekly":
                    return "Weekly";

                case "Short-term":
                    return "2-6 Nights";

                case "Daily":
                    return "1 Night";

                default:
                    return "Annually";
            }
        }

        /// <summary>
        /// Groups rental frequency into term bands: daily, weekly and monthly give "Less than 3
        /// Months", quarterly and semi-annual give "More than 3 Months", and anything else gives
        /// "Annual".
        /// </summary>
        private string GetRentalTerm(string Submitted)
        {
            switch (Submitted)
            {
                case "Daily":
                case "Weekly":
                case "Monthly":
                    return "Less than 3 Months";

                case "Quarterly":
                case "Semi-Annual":
                    return "More than 3 Months";

                case "Annual":
                    return "Annual";

                default:
                    return "Annual";
            }
        }

        private string GetOccupiedBy(string Submitted)
        {
            // The MHO test comes first and overrides HO3 and HO4. Under MHO only "Rental" gives
            // "Tenant", and "Vacant" is treated as "Owner".
            if (MHO)
            {
                switch (Submitted)
                {
                    case "Primary":
                    case "Secondary":
                    case "Seasonal":
                        return "Owner";

                    case "Rental":
                        return "Tenant";

                    case "Vacant":
                    default:
                        return "Owner";
                }
            }

            // HO3 always gives "Owner" and HO4 always gives "Tenant", whatever was submitted. Only
            // the remaining forms can return "Vacant", and unmatched input reaches the final
            // "Owner".
            if (HO3)
                return "Owner";
            else if (HO4)
                return "Tenant";
            else
            {
                switch (Submitted)
                {
                    case "Primary":
                    case "Secondary":
                    case "Seasonal":
                        return "Owner";

                    case "Rental":
                        return "Tenant";

                    case "Vacant":
                        return "Vacant";
                }
            }
            return "Owner";
        }

        private string SetTrueFalseToYOrN(bool Submitted)
        {
            if (Submitted)
                return "Y";
            else
                return "N";
        }

        /// <summary>
        /// Rounds the submitted amount to an option the site offers: $1,000 goes up to 2000, $4,000
        /// to 5000, and $15,000 to $25,000 down to 10000. "" and "$0" give "", meaning no coverage.
        /// Any other value gives "2000" when HO6 is set, otherwise "".
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "$0":
                    return "";

                case "$1,000":
                case "$2,000":
                    return "2000";

                case "$3,000":
                    return "3000";

                case "$4,000":
                case "$5,000":
                    return "5000";

                case "$10,000":
                case "$15,000":
                case "$20,000":
                case "$25,000":
                    return "10000";

                default:
                    if (HO6)
                        return "2000";
                    else
                        return "";
            }
        }

        /// <summary>
        /// Only "24 hr Manned Gate" and "Passkey Gate" count as a gated community; every other
        /// value, including unknown ones, gives "N".
        /// </summary>
        private string GetGatedCommunity(string Submitted)
        {
            switch (Submitted)
            {
                case "No":
                    return "N";

                case "Single Entry":
                case "24 hr Security":
                    return "N";

                case "24 hr Manned Gate":
                case "Passkey Gate":
                    return "Y";

                default:
                    return "N";
            }
        }

        /// <summary>
        /// "0% - Excluded" stays at 0% only when HO3 is set, and other forms get 1%. "1%" stays
        /// only when DP3 is set, and others get 2%. Values from 2% up pass through unchanged, and
        /// unknown input gives "2%".
        /// </summary>
        private string GetCoverageBPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                    if (HO3) return "0%";
                    return "1%";

                case "1%":
                    if (DP3) return "1%";
                    return "2%";

                case "2%":
                    return "2%";

                case "5%":
                    return "5%";

                case "10%":
                    return "10%";

                case "15%":
                    return "15%";

                case "20%":
                    return "20%";

                default:
                    return "2%";
            }
        }

        private string GetMinimumCoverageC(string CoverageC, string CoverageA)
        {
            try
            {
                double A = Convert.ToDouble(CoverageA);
                double C = Convert.ToDouble(CoverageC);

                double minC = A * 0.25; //25% of A

                if (C < minC) //Coverage C is less than needed
                {
                    if (minC.ToString().Contains("."))
                    {
                        var CArray = minC.ToString().Split('.');
                        return CArray[0];
                    }
                    else
                        return minC.ToString();
                }
            }
            catch
            {
            }
            return CoverageC; //Keep the same
        }

        private string GetCoverageDPct(string Submitted)
        {
            // HO6 is fixed at "40%". Other forms get either 10% or 20%: "25%" and "30%" drop to
            // 20%, and unknown input gives 10%.
            if (HO6)
            {
                return "40%";
            }
            else
            {
                switch (Submitted)
                {
                    case "0% - Excluded":
                    case "10%":
                        return "10%";

                    case "20%":
                    case "25%":
                    case "30%":
                        return "20%";

                    default:
                        return "10%";
                }
            }
        }

        /// <summary>
        /// Maps a submitted builder name to the option text the site lists for that builder, which
        /// can differ in spelling, punctuation or suffix. Matching is exact and case-sensitive,
        /// with no trimming. Any name not listed, including null, returns "", so the builder field
        /// gets no value.
        /// </summary>
        public static string GetAccreditedBuilder(string Submitted)
        {
            switch (Submitted)
            {
                case "Aburton Homes":
                    return "Aburton Homes";

                case "Adams Homes":
                    return "Adams Homes of Northwest Florida, Inc";

                case "All American Homes of Gainesville Inc":
                    return "All American Homes of Gainesville";

                case "Arthur Rutenberg Homes":
                    return "Arthur Rutenberg Homes";

                case "Ashton Woods":
                    return "Ashton Woods Homes";

                case "Atlantic Homes":
                    return "Atlantic Homes";

                case "Avtec Homes":
                    return "Avtec Homes";

                case "Bayview Construction Corp":
                    return "Bayview Construction Corp";

                case "Beazer Homes":
                    return "Beazer Homes";

                case "Bellagio Custom Homes":
                    return "Bellagio Custom Homes";

                case "Bryan-Co Services, Inc":
                    return "Bryan-Co Services, Inc";

                case "CalAtlantic Homes":
                    return "CalAtlantic Homes";

                case "Carlton Construction, Inc":
                    return "Carlton Construction, Inc";

                case "Carlton Naumann Construction Inc":
                    return "Carlton Nauman Construction, Inc";

                case "CBV Resort Homes":
                    return "CBV Resort Homes";

                case "Center State Construction, Inc.":
                    return "Center State Construction, Inc";

                case "Centex Homes":
                    return "Centex Homes";

                case "Chesmar Homes, Ltd":
                    return "Chesmar Homes, Ltd";

                case "Citrus Hills Construction LLC":
                    return "Citrus Hills Construction, LLC";

                case "Coachman Homes Inc":
                    return "Coachman Homes, Inc";

                case "Collins Builders LLC":
                    return "Collins Builders";

                case "Colony Homes":
                    return "Colony Homes";

                case "D.R. Horton":
                    return "D.R. Horton";

                case "David Weekley Homes":
                    return "David Weekley Homes";

                case "Dell Webb":
                    return "Del Webb";

                case "Divosta Homes":
                    return "Divosta Homes";

                case "Dream Finder Homes, LLC":
                    return "Dream Finders Homes";

                case "Drees Homes":
                    return "Drees Homes";

                case "Elite Florida Homebuilders Inc":
                    return "Elite Florida Homebuilders Inc";

                case "Engle Homes":
                    return "Engel Homes, Inc";

                case "Extreme Remodelers of Sarasota":
                    return "Extreme Remodelers of Sarasota";

                case "Fabian Dinkins Construction, Inc":
                    return "Fabian Dinkins Construction, Inc";

                case "Five Star Builders, Inc":
                    return "Fice Star Builders, Inc";

                case "Foundation Homes":
                    return "Foundation Homes";

                case "GHO Home":
                    return "GHO Homes";

                case "GL Homes":
                    return "GL Homes";

                case "GW Robinson Builders":
                    return "GW Robinson Builders";

                case "Gallery Houses of Deland, Inc":
                    return "Gallery Houses of Deland, Inc";

                case "Greater Homes":
                    return "Greater Homes";

                case "Harbor Hills Development L.P.":
                    return "Harbor Hills Development L.P.";

                case "Hanover Homes":
                    return "Hanover Family Builders";

                case "Heartland Homes":
                    return "Heartland Homes";

                case "Hibiscus Homes of Florida":
                    return "Hibiscus Homes of Florida";

                case "Highland Homes":
                    return "Highland Homes";

                case "Hoffman Custom Builder Homes, LLC":
                    return "Hoffman Custom Built Homes, LLC";

                case "Holder Johnson Homes":
                    return "Holder Johnson Homes";

                case "Holiday Builders":
                    return "Holiday Builders";

                case "Homes by West Bay":
                    return "Homes by WestBay";

                case "Housing & Urban Design Inc":
                    return "Housing & Urban Design, Inc";

                case "Hulbert Homes":
                    return "Hulbert Homes, Inc.";

                case "ICI Homes":
                    return "ICE Homes";

                case "Inland Homes":
                    return "Inland Homes";

                case "J & J Homes Inc":
                    return "J & J Homes";

                case "Jeffrey M. Wilde, Builder Inc":
                    return "Jeffrey M. Wilde Builders, Inc";

                case "John Cannon Homes Inc":
                    return "John Cannon Homes, Inc";

                case "K Hovnanian Homes":
                    return "K. Hovnanian homes";

                case "KB Homes":
                    return "HB Homes";

                case "Kenco Communities":
                    return "Kenco Communities";

                case "Kolter Homes":
                    return "Kolter Homes";

                case "Landstar Homes":
                    return "Landstar Homes";

                case "LGI Homes, LTD":
                    return "LGI Homes, LTD";

                case "Lennar/US Home Corp":
                    return "Lennar Homes";

                case "M/I Homes":
                    return "M/I Hones";

                case "Marco Polo Builders Inc":
                    return "Marco Polo Builders, Inc";

                case "Maronda Homes":
                    return "Maronda Homes";

                case "Mattamy Homes":
                    return "Mattamy Homes";

                case "Medallion Homes":
                    return "Medallion Homes";

                case "Mercedes Homes":
                    return "Mercedes Homes";

                case "Meritage Homes":
                    return "Meritage Homes Corp.";

                case "Midas Construction Group":
                    return "Midas Construction Group";

                case "Midland Homes":
                    return "Midland Homes";

                case "Minto Communities LLC":
                    return "Minto Communities LLC";

                case "Morrison Homes":
                    return "Morrison Homes";

                case "Murphy Kaufman Builders, Inc":
                    return "Murphy Kaufman Builders, Inc";

                case "Murray Homes":
                    return "Murray Homes";

                case "Neal Community":
                    return "Neal Community";

                case "Nelson Homes Inc / Arthur Rutenberg Homes":
                    return "Nelson Homes INC/ Arthur Rutenberg Homes";

                case "Newmark Homes":
                    return "Newmark Homes";

                case "NVR Homes":
                    return "NVR Ryan Homes";

                case "Olsen Custom Homes":
                    return "Olson Cstom Homes";

                case "Paragon Homes":
                    return "Paragon Homes";

                case "Peterson Homes Inc":
                    return "Peterson Homes";

                case "PGI Group Inc":
                    return "PIG Group, Inc";

                case "Plantation Housing Corp":
                    return "Plantation Housing Corp";

                case "Plymel Homes Inc":
                    return "Plymel Homes, Inc";

                case "Premier Homes Inc":
                    return "Premier Homes, Inc";

                case "Princeton Homes":
                    return "Princeton Homes";

                case "Providence Homes":
                    return "Providence Homes";

                case "Pulte Homes":
                    return "Pulte Homes, Inc.";

                case "Reed Homes":
                    return "Reed Homes";

                case "Residential Development Corp":
                    return "Residential Development Corp/dba Walker Homes Inc";

                case "Richmond American Homes":
                    return "Richmond American Homes";

                case "Robinshore Inc":
                    return "Robinshore";

                case "Round Hill Development":
                    return "Round Hill Development";

                case "Royal Oak Homes":
                    return "Royal Oak Homes";

                case "Ryan Homes":
                    return "Ryan Homes";

                case "Ryland Homes":
                    return "Ryland Homes";

                case "Ryman Construction":
                    return "Ryman Construction";

                case "SPO Construction":
                    return "SPO Construction";

                case "Samuel Taylor Homes":
                    return "Samuel Taylor Builders";

                case "Schmidt Brothers Homes Inc":
                    return "Schmidt Brothers Homes, Inc";

                case "SeaGate Homes":
                    return "Seagate Homes";

                case "Shea Homes":
                    return "She Homes";

                case "Sid Higginbotham Builder, Inc":
                    return "Sid Higginbotham Builders, Inc";

                case "Spain & Cooper Construction":
                    return "Spain & Cooper Construction";

                case "Standard Pacific Homes":
                    return "Standard Pacific Homes";

                case "Stanley Homes, Inc":
                    return "Stanley Homes, Inc";

                case "Sweetwater Homes of Citrus Inc":
                    return "Sweetwater Homes of Citrus, Inc";

                case "Taylor Morrison Homes":
                    return "Taylor Morrison";

                case "The Johnson Group":
                    return "The Johnson Group";

                case "The Villages of Lake Sumter":
                    return "The Villages of Lake Sumter";

                case "Thomas W. Hunt":
                    return "Thomas W. Hunt";

                case "Tommy Waters Custom  Homes Inc":
                    return "Tommy Water Custom Homes";

                case "Tommy Williams Homes":
                    return "Tommy Williams Homes";

                case "Transeastern Homes":
                    return "Transeaster Homes";

                case "Trophey Homes":
                    return "Tophey Homes";

                case "Tropical Homes":
                    return "Tropical Homes";

                case "Toll Brothers":
                    return "Toll Brothers";

                case "US Homes":
                    return "US Homes";

                case "VSP Enterprise":
                    return "VSP Enterprises/dba Construction of Manatee";

                case "Vintage Estate Homes":
                    return "Wintage Estate Homes";

                case "WCI":
                    return "WCI";

                case "Windjammer Home Builders":
                    return "Windjamer Home Builders";

                case "Woodlan Custom Homes":
                    return "Woodlad Custom Homes";

                case "Woodside Home Builders":
                    return "Woodside Homes";

                case "Woodside Homes of Southeast":
                    return "Woodside Homes of Southeast Florida, LLC";

                case "Zurich":
                    return "Zurich";

                default:
                    return "";
            }
        }

        /// <summary>
        /// The single-space entry, "$0" and "$10,000" all give "", and so does any unlisted value
        /// including an empty string. Both "$25,000" and "$50,000" choose the one combined
        /// "25000/50000" option.
        /// </summary>
        private static string GetFungusMold(string Submitted)
        {
            switch (Submitted)
            {
                case " ":
                case "$0":
                case "$10,000":
                    return "";

                case "$25,000":
                case "$50,000":
                    return "25000/50000";

                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns true only for "Actual Cash Value". "Replacement Cost", "", and every other value
        /// give false.
        /// </summary>
        private bool GetRoofLossSettlement(string Submitted)
        {
            switch (Submitted)
            {
                case "Actual Cash Value":
                    return true;

                case "Replacement Cost":
                    return false;

                case "":
                    return false;
            }
            return false;
        }

        private string GetScreenCoverage(string Submitted)
        {
            // Form types containing "DP" take the amount as shown, with $5,000 raised to 10000 and
            // unknown amounts giving "". The other forms map one option lower: $15,000 gives 5000,
            // $40,000 gives 30000, $50,000 gives 40000, and $5,000 or $10,000 give "". Unknown
            // input gives "Exclude" for these forms, which is not the same as "".
            if (ho.FormType.Contains("DP"))
            {
                switch (Submitted)
                {
                    case "$5,000":
                    case "$10,000":
                        return "10000";
                    case "$15,000":
                        return "15000";
                    case "$20,000":
                        return "20000";
                    case "$25,000":
                        return "25000";
                    case "$30,000":
                        return "30000";
                    case "$40,000":
                        return "40000";
                    case "$50,000":
                        return "50000";
                    default:
                        return "";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "$5,000":
                    case "$10,000":
                        return "";

                    case "$15,000":
                        return "5000";

                    case "$20,000":
                        return "10000";

                    case "$25,000":
                        return "15000";

                    case "$30,000":
                        return "20000";

                    case "$40,000":
                        return "30000";

                    case "$50,000":
                        return "40000";

                    default:
                        return "Exclude";
                }
            }
        }

        /// <summary>
        /// When HO4 is set, "10%" is raised to "25%", the lowest option used for that form.
        /// Otherwise 10%, 25% and 50% pass through. Any other value gives "" in both branches.
        /// </summary>
        private string GetIncreasedOrdinanceLawLimit(string Submitted)
        {
            if (HO4)
            {
                switch (Submitted)
                {
                    case "10%":
                    case "25%":
                        return "25%";
                    case "50%":
                        return "50%";
                    default:
                        return "";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "10%":
                        return "10%";

                    case "25%":
                        return "25%";

                    case "50%":
                        return "50%";

                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Turns the answer into three states: empty input counts as "No", and any value other than
        /// "Yes" or "No" is sent as "Unknown".
        /// </summary>
        private string GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Yes":
                    return "Yes";

                case "":
                case "No":
                    return "No";

                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// "Full" is sent as "Complete", "Partial" is passed through, and unknown or empty input
        /// defaults to "Complete".
        /// </summary>
        private string GetRoofUpdateType(string Submitted)
        {
            switch (Submitted)
            {
                case "Partial":
                    return "Partial";

                case "Full":
                    return "Complete";

                default:
                    return "Complete";
            }
        }
    }
}
