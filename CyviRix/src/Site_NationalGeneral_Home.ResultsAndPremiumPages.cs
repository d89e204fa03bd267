/*
 * Drives an already-open browser session through a multi-carrier quote results screen and a
 * single-carrier premium summary screen. It reads premiums, quote numbers and coverage amounts
 * from the page into the shared PQ object, then records each outcome through CreateQuote or, for
 * declines, CreateZeroQuote. InterviewResultsPage walks the comparison table one carrier column at
 * a time; GetCoverageIndex finds a coverage row by its label and GetCovValue picks that column's
 * value. PremiumPage reads one total premium, rates again once if it is missing, and fills
 * coverages through GetCurrentCoverages. Fields shared across calls include wo (last stored
 * premium), PQ, pqMessages, addDesc, valid and result. Both page handlers finish by polling until
 * the page changes or QRGlobals.NextSite or QRGlobals.CancelQuoting is set.
 */
using AngleSharp.Text;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.Extensions;
using OpenQA.Selenium.Support.UI;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_NationalGeneral_Home : CyviRix.Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Scrapes the results page on its first visit only, stores a quote per priced carrier and
        /// a zero quote per declined carrier, then either closes the site (handsFree) or waits for
        /// the user. It returns an empty string when it finishes normally and a "Close(d)
        /// Unexpectedly" text whenever a click helper reports "NoPage". The catch blocks are nested
        /// so that a failure in one carrier column or section ends only that part.
        /// </summary>
        string InterviewResultsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Interview Results Page", LogFileName, false);
            // Every step below needs the Chrome-specific element lookups, so when the browser is
            // of another type the method only updates the status box and returns an empty string.
            CyviRix.Automation.AutomateChrome b = browser as CyviRix.Automation.AutomateChrome;
            if (b != null)
            {
                try
                {
                    // The flag is set before any scraping, so a later call skips straight to
                    // closing and waiting even if this pass threw part way through.
                    if (!InterviewResultsPageVisited)
                    {
                        InterviewResultsPageVisited = true;
                        // Sets interviewPolicyId, which each carrier column copies into
                        // PQ.PolicyId and which every zero quote below also uses.
                        GetInterviewPageQuoteId();

                        if (browser.ElementByTextExists("Quick Quote", "NoRegEx"))
                        {
                            try
                            {
                                // The wrapper table holds one header cell per quoted carrier; its
                                // header collection drives the per-carrier loop.
                                string table_XPath = "//div[@class =\"second-table-wrapper\"]//table";

                                IWebElement table = b.FindElementByXPath(table_XPath);
                                if (table != null)
                                {
                                    try
                                    {
                                        // Expands the table so all coverage rows are present
                                        // before the labels are looked up.
                                        if (browser.ElementByTextClick("See more", "UseRegEx") == "NoPage")
                                            return "Close Unexpectedly";

                                        // The label rows of this table are what GetCoverageIndex
                                        // searches; the position it returns is then used against
                                        // the value rows of the second table's body.
                                        IWebElement comparisonTable = b.FindElement("table", "class", "comparison-table", "UseRegEx");

                                        string relPath;
                                        //just grab the nth one later.

                                        string riddertsXPath = table_XPath
                                             + "//th";
                                        // Each th is one carrier column. The loop index h is used
                                        // to take the h-th logo, premium, quote number and
                                        // coverage value, so all those lists are assumed to run in
                                        // the same column order as these headers.
                                        ReadOnlyCollection<IWebElement> results = b.FindElementsByXPath(riddertsXPath);

                                        for (int h = 0; h < results.Count; h++)//loop through each quoted carrier
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Retrieving Results", LogFileName, false);
                                            IWebElement resultHeader = results[h];
                                            // PQ is one shared object reused for every column, so
                                            // any field not assigned for this carrier keeps what
                                            // the previous carrier left in it.
                                            PQ.PolicyId = interviewPolicyId;
                                            //Getting Carrier Name and Quote Id
                                            string carrier;
                                            try
                                            {
                                                // The logo's src attribute carries the carrier name,
                                                // which GetCarrierNameFromLogo extracts from its
                                                // name= parameter.
                                                relPath = riddertsXPath + "//parent::div//img[contains(@src, \"type=carrier\")]";
                                                ReadOnlyCollection<IWebElement> logo = b.FindElementsByXPath(relPath);

                                                string logoLink = string.Empty;
                                                // With no logos found, logoLink stays empty and the
                                                // carrier name comes back as an empty string; a list
                                                // shorter than h throws and the catch below drops
                                                // the description step for this column.
                                                if (logo.Any())
                                                    logoLink = logo[h].GetAttribute("src");

                                                string carrierName = GetCarrierNameFromLogo(logoLink);

                                                relPath = riddertsXPath + "//div[contains(@ng-if, \"insurer.premium.yearly\")]";
                                                ReadOnlyCollection<IWebElement> currentPremium = b.FindElementsByXPath(relPath);
                                                string curPremium = string.Empty;

                                                if (currentPremium.Any())
                                                    curPremium = CF.GetNumbersOnly(currentPremium[h].Text.Split('/')[0]).ToString();

                                                relPath = riddertsXPath + "//span[contains(@ng-if, \"insurer.value.quoteNumber\")]";
                                                ReadOnlyCollection<IWebElement> quoteIdLink = b.FindElementsByXPath(relPath);
                                                string quoteId = string.Empty;

                                                if (quoteIdLink.Any())
                                                {
                                                    IWebElement copybtn = quoteIdLink[h];

                                                    // A value shown with "..." is not complete on
                                                    // screen, so the element is clicked and the full
                                                    // number is read from the Windows clipboard instead.
                                                    if (!copybtn.Text.Contains("..."))
                                                    {
                                                        quoteId = copybtn.Text;
                                                    }
                                                    else
                                                    {
                                                        b.ClickElement(copybtn);
                                                        quoteId = Clipboard.GetText();
                                                    }
                                                }                                                

                                                // A zero premium, or one equal to the last stored
                                                // value, leaves wo and PQ.PremiumText unchanged.
                                                if (curPremium != "0" && curPremium != wo)
                                                {
                                                    wo = curPremium.Replace(".00", "");
                                                    PQ.PremiumText = wo;
                                                }

                                                // GetClearedDesc reads the current addDesc before it
                                                // is overwritten here, so its notes are based on the
                                                // previous description.
                                                carrier = " " + carrierName + " - Quote Id: " + quoteId;
                                                string cleanDesc = GetClearedDesc();
                                                addDesc = cleanDesc + " " + carrier;
                                            }
                                            catch
                                            { }

                                            try
                                            {
                                                // The body rows hold the per-carrier values; each
                                                // row's text has one line per carrier, which
                                                // GetCovValue splits apart.
                                                IWebElement comparisonTableBody = table.FindElement(By.XPath("//div[@class =\"second-table-wrapper\"]//following::tbody"));
                                                ReadOnlyCollection<IWebElement> rows = b.TableGetRows(comparisonTableBody);
                                                try
                                                {
                                                    // Each coverage follows the same three steps: find
                                                    // the label's row position, take the h-th line of
                                                    // the matching value row, and store the digits only
                                                    // when the label was found.
                                                    int index = GetCoverageIndex("Dwelling", comparisonTable);
                                                    string curValue = GetCovValue(rows[index].Text, h, results.Count);
                                                    
                                                    if (index != -1)
                                                        PQ.CoverageA = CF.GetNumbersOnly(curValue);
                                                    
                                                    index = GetCoverageIndex("Other Structures", comparisonTable);
                                                    curValue = GetCovValue(rows[index].Text, h, results.Count);                                                    
                                                    
                                                    if (index != -1)
                                                        PQ.CoverageB = CF.GetNumbersOnly(curValue);
                                                    
                                                    index = GetCoverageIndex("Personal Property", comparisonTable);                                                    
                                                    curValue = GetCovValue(rows[index].Text, h, results.Count);
                                                    
                                                    if (index != -1)
                                                        PQ.CoverageC = CF.GetNumbersOnly(curValue);
                                                    
                                                    index = GetCoverageIndex("Loss of Use", comparisonTable);
                                                    curValue = GetCovValue(rows[index].Text, h, results.Count);
                                                  

                                                    if (index != -1)
                                                        PQ.CoverageD = CF.GetNumbersOnly(curValue);
                                                   
                                                    index = GetCoverageIndex("Personal Liability", comparisonTable);
                                                    curValue = GetCovValue(rows[index].Text, h, results.Count);
                                                  

                                                    if (index != -1)
                                                        PQ.CoverageE = CF.GetNumbersOnly(curValue);
                                                   

                                                    index = GetCoverageIndex("Medical Payments", comparisonTable);
                                                    curValue = GetCovValue(rows[index].Text, h, results.Count);

                                                    if (index != -1)
                                                        PQ.CoverageF = CF.GetNumbersOnly(curValue);
                                                   
                                                    index = GetCoverageIndex("General Deductible", comparisonTable);
                                                    curValue = GetCovValue(rows[index].Text, h, results.Count);
                                                    if (index != -1)
                                                    PQ.AllOtherPerils = CF.GetNumbersOnly(curValue);
                                                                                                        
                                                    // The hurricane deductible is not read from the
                                                    // page; it is the requested value from ho, passed
                                                    // through DeductibleFormatter unless excluded.
                                                    if (ho.HurricaneDeductible == "Excluded")
                                                    {
                                                        PQ.HurricaneDeductible = "Excluded";
                                                    }
                                                    else
                                                    {
                                                        PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", ho.HurricaneDeductible);
                                                    }

                                                    // Wind/hail is read from the page only when the
                                                    // request did not exclude it.
                                                    if (ho.WindHailDeductible == "Excluded")
                                                    {
                                                        PQ.WindHailDeductible = "Excluded";
                                                    }
                                                    else
                                                    {                                                        
                                                        index = GetCoverageIndex("Windstorm Deductible", comparisonTable);
                                                        curValue = GetCovValue(rows[index].Text, h, results.Count);
                                                      
                                                        // A "Not Applicable" value adds a note to pqMessages
                                                        // and leaves PQ.WindHailDeductible as it was before
                                                        // formatting.
                                                        if (curValue == "Not Applicable")
                                                        {
                                                            pqMessages = pqMessages + Environment.NewLine + Environment.NewLine + " Wind set to Not Applicable by carrier." + Environment.NewLine + Environment.NewLine;
                                                        } else if (index != -1)
                                                            PQ.WindHailDeductible = CF.GetNumbersOnly(curValue);

                                                        // Formatting runs in both branches, so a value left
                                                        // over from an earlier column is formatted again as
                                                        // well.
                                                        PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
                                                    }

                                                    // All other perils is formatted only after its raw
                                                    // digits were stored, because DeductibleFormatter
                                                    // works on the stored value.
                                                    PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);

                                                    // The replacement cost option comes from the
                                                    // personalPropertyReplacementCost field, not from
                                                    // the page.
                                                    PQ.OptionalPersonalPropertyReplacementCost = personalPropertyReplacementCost;

                                                    // Hands-free mode only shows a status; otherwise the
                                                    // prompt asks the user to edit the description,
                                                    // passing true as the last argument.
                                                    if (handsFree)
                                                    {
                                                        infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName, false);
                                                    }
                                                    else
                                                    {
                                                        infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                                                    }

                                                    // One quote is saved per carrier column from the PQ
                                                    // values set above; result holds the last stored
                                                    // premium text.
                                                    CreateQuote();
                                                    result = wo.ToString();
                                                }
                                                catch
                                                { }
                                            }
                                            catch
                                            { }
                                        }
                                    }
                                    catch
                                    { }
                                }
                            }
                            catch
                            { }
                        }

                        // Any one of these headings means at least one carrier declined, so the
                        // non-quoted list is opened and read.
                        if ((browser.DivByTextExists("NOT QUOTED", "NoRegEx") || (browser.DivByTextExists("Declinations and Failures", "NoRegEx"))) || (browser.DivByTextExists("Declinations and Failuresd", "NoRegEx")))
                        {
                            try
                            {
                                infoBox.Update(browser.SafehWnd(), "Checking Non-Quoted Carriers", LogFileName, false);

                                string relPath = string.Empty;
                                string nonquoteListXPath = "//not-quoted-carrier-list";

                                IWebElement nqCarriers = b.FindElementByXPath(nonquoteListXPath);
                                // The declined list is collapsed at first; clicking its expand
                                // arrow reveals the entries read below.
                                IWebElement noncarriersXPath = b.FindElementByXPath(XPathBuilder.Create("expand-arrow", LogFileName, attribute: "@class"));
                                b.HighlightElement(noncarriersXPath);
                                b.ClickElement(noncarriersXPath);
                                
                                IWebElement nqContainer = null;
                                try
                                {
                                    // Waits at most three seconds for the expanded container. On
                                    // timeout it pauses and nqContainer stays null, which skips
                                    // the declined-carrier section.
                                    WebDriverWait wait = new WebDriverWait(b._driver, TimeSpan.FromSeconds(3));
                                    nqContainer = wait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementIsVisible((By.ClassName("notquoted-wrap"))));
                                } catch
                                {
                                    CF.WaitUsingTicks(2);
                                }
                                                                

                                if (nqContainer != null)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Retrieving Non-Quoted Carriers Information", LogFileName, false);
                                    // The number of logo blocks found after the container sets how
                                    // many declined carriers are processed.
                                    relPath = nonquoteListXPath + "//div[@class=\"notquoted-wrap\"]//following::div[@class =\"logo\"]";                                                                        
                                    var nqCarrier = nqCarriers.FindElements(By.XPath(relPath));
                                    if (nqCarrier.Any())
                                    {
                                        for (int h = 0; h < nqCarrier.Count; h++)
                                        {
                                            relPath = "";
                                            // As in the quoted loop, the h-th logo is assumed to
                                            // belong to the h-th declined carrier.
                                            relPath = nonquoteListXPath + "//parent::div//img[contains(@src, \"type=carrier\")]";
                                            ReadOnlyCollection<IWebElement> logo = b.FindElementsByXPath(relPath);

                                            string logoLink = string.Empty;
                                            if (logo.Any())
                                                logoLink = logo[h].GetAttribute("src");

                                            string carrierName = GetCarrierNameFromLogo(logoLink);

                                            // The paragraph after each logo holds that carrier's
                                            // reasons as list items; their texts are joined with
                                            // no separator.
                                            relPath += "//following::p";
                                            var carrierStatus = new StringBuilder();
                                            string decReason;

                                            try
                                            {
                                                var carrier = b.FindElementsByXPath(relPath)[h];
                                                var errors = carrier.FindElements(By.TagName("li"));
                                                for (int x = 0; x < errors.Count; x++)
                                                {
                                                    carrierStatus.Append(errors[x].Text);
                                                }
                                            }
                                            catch (Exception e)
                                            { }

                                            // Example: an empty status gives "Name: Carrier did
                                            // not provide a quote"; a 12-character status gives
                                            // "Name: " plus that text; a status over 40 characters
                                            // goes into pqMessages and the description only points
                                            // to it.
                                            if (carrierStatus.Length.Equals(0))
                                                decReason = carrierName + ": Carrier did not provide a quote";
                                            else
                                            {
                                                if (carrierStatus.Length > 40)
                                                {
                                                    //There should really only be one Message or Error but we'll make sure. Remove existing and add again to start.
                                                    if (pqMessages.Contains("End of errors."))
                                                    {
                                                        // The block runs from "Errors:" to the end of "End
                                                        // of errors."; adding 7, the length of "errors.",
                                                        // makes the removal cover that final word. Example:
                                                        // "Errors:" at 10 and "errors." at 50 removes 47
                                                        // characters starting at 10.
                                                        var startIndex = pqMessages.IndexOf("Errors:");
                                                        var length = pqMessages.IndexOf("errors.");
                                                        try
                                                        {
                                                            pqMessages = pqMessages.Remove(startIndex, (length - startIndex) + 7);
                                                        }
                                                        catch (Exception e)
                                                        { }
                                                    }

                                                    // After the old block is removed the header is
                                                    // missing, so it is added again before the new
                                                    // status; each long status therefore replaces the
                                                    // previous block.
                                                    if (!pqMessages.Contains("Errors"))
                                                        pqMessages = pqMessages + "Errors:" + Environment.NewLine;

                                                    // The block ends with "End of errors.", the marker
                                                    // the removal step searches for on the next long
                                                    // status.
                                                    if (!pqMessages.Contains(carrierStatus.ToString()))
                                                        pqMessages += string.Format("{0}{1}End of errors.", carrierStatus, Environment.NewLine);

                                                    decReason = carrierName + ": No premium returned, please check quote messages";
                                                }
                                                else
                                                    decReason = string.Format("{0}: {1}", carrierName, carrierStatus);
                                            }

                                            if (handsFree)
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Saving Zero Quote", LogFileName, false);
                                            }
                                            else
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                                            }

                                            string cleanDesc = GetClearedDesc();
                                            // Each declined carrier gets its own zero quote,
                                            // carrying the current pqMessages text.
                                            CreateZeroQuote(cleanDesc + " " + decReason, interviewPolicyId, pqMessages);
                                        }

                                        // These are set only after at least one declined carrier
                                        // entry was found and processed.
                                        valid = false;
                                        result = "Carrier from Marketplace returned decline";
                                    }
                                }
                            }
                            catch
                            { }
                        }
                        else if (browser.ElementByTextExists("No available carriers"))
                        {
                            //We're back to square one, now return the decline with new methods
                            infoBox.Update(browser.SafehWnd(), "No available carriers", LogFileName, false);
                            // In hands-free mode the zero quote is saved and the site is backed
                            // out through Back, Finish later and Close, each step only if its
                            // control is present.
                            if (handsFree)
                            {
                                CreateZeroQuote("No online carriers were found. Open quote to see further details.", interviewPolicyId, "");
                                valid = false;
                                result = "No online carriers found";
                                if (browser.SpanByTextExists("Back", "NoRegEx"))
                                {
                                    if (browser.SpanByTextClick("Back", "NoRegEx") == "NoPage")
                                        return ("Closed Unexpectedly");

                                    if (browser.SpanByTextExists("Finish later", "NoRegEx"))
                                    {
                                        if (browser.SpanByTextClick("Finish later", "NoRegEx") == "NoPage")
                                            return ("Closed Unexpectedly");

                                        if (browser.LinkByTextExists("Close", "NoRegEx"))
                                        {
                                            if (browser.LinkByTextClick("Close", "NoRegEx") == "NoPage")
                                                return ("Closed Unexpectedly");
                                        }
                                    }
                                }
                                else
                                {
                                    //top left Go back may not be displayed based on URL
                                    if (browser.SpanByTextExists("Finish later", "NoRegEx"))
                                    {
                                        if (browser.SpanByTextClick("Finish later", "NoRegEx") == "NoPage")
                                            return ("Closed Unexpectedly");
                                    }
                                }
                            }
                            else
                            {
                                // Without hands-free mode the zero quote is saved and the method
                                // waits while the Results text is still shown, until the user
                                // leaves it or quoting is moved on or cancelled.
                                CreateZeroQuote("No online carriers were found. Open quote to see details per carrier.", interviewPolicyId, "");

                                while (browser.ElementByTextExists("Results", "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                    CF.WaitUsingTicks(1);
                            }
                        }
                    }

                    // Closing in hands-free mode goes Home, then Log Out, then closes every open
                    // window handle so the next site starts without this session.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing Site", LogFileName, false);

                        if (browser.SpanByTextExists("Home", "NoRegEx"))
                        {
                            if (browser.SpanByTextClick("Home", "NoRegEx") == "NoPage")
                                return ("Closed Unexpectedly");
                        }

                        if (browser.LinkByTextExists("Log Out", "UseRegEx"))
                        {
                            if (browser.LinkByTextClick("Log Out", "UseRegEx") == "NoPage")
                                return ("Closed Unexpectedly");
                        }

                        if (b._driver.WindowHandles.Count > 0)
                        {
                            foreach (string curWindow in b._driver.WindowHandles)
                            {
                                // Each handle is made current before closing, so every window is
                                // closed, not just the active one.
                                b._driver.SwitchTo().Window(curWindow);
                                b.Close();
                            }
                        }
                    }
                    else
                    {
                        // The true argument matches the other prompts that ask the user to act;
                        // the method then waits below for the site to be closed.
                        infoBox.Update(browser.SafehWnd(), "Close carrier site to continue with next quote", LogFileName, true);
                    }

                    // Polls once per tick while the Results text is present and neither global
                    // flag is set; CheckForError runs on each pass.
                    while (browser.ElementByTextExists("Results", "NoRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                    {
                        CheckForError();
                        CF.WaitUsingTicks(1);
                    }
                }
                catch
                { }
            }

            // Reached after the try block, including when an exception ended it early; the status
            // box is reset before returning an empty string.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Builds the note prefix placed in front of each saved description. It reads the shared
        /// addDesc from the previous carrier, so it must be called before addDesc is reassigned.
        /// </summary>
        string GetClearedDesc()
        {
            string cleanDesc = "";

            // The note is added only when ho.FormType contains neither the CF.GetNumbersOnly nor
            // the CF.GetLettersOnly part of PQ.FormType; an empty part counts as contained and
            // suppresses the note.
            if (!ho.FormType.Contains(CF.GetNumbersOnly(PQ.FormType.ToString())) && !ho.FormType.Contains(CF.GetLettersOnly(PQ.FormType.ToString())))
                cleanDesc = string.Format("Quoted as {0}. ", PQ.FormType);

            // If the earlier description mentioned quoteType, that note is kept in the new prefix.
            if (addDesc.Contains(quoteType))
                cleanDesc = cleanDesc + "Quoted as " + quoteType + ". ";

            if (addDesc.Contains("X-Wind"))
                cleanDesc += "X-Wind.";

            return cleanDesc;
        }

        /// <summary>
        /// Returns the carrier's value from one table row whose text holds one line per carrier.
        /// Example: with text "250000", "300000", "0" on three lines and resultsCount 3, h 1 gives
        /// the digits of "300000" and h 2 gives an empty string.
        /// </summary>
        string GetCovValue(string value, int h, int resultsCount)
        {
            try
            {
                string[] values = value.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                // A line count other than the carrier count means the row cannot be matched to
                // columns, so nothing is returned rather than a wrong carrier's value.
                if (values.Length.Equals(resultsCount))
                {
                    string curValue = CF.GetNumbersOnly(values[h]);
                    // A zero value is treated as missing and comes back as an empty string.
                    if (curValue != "0")
                        return curValue;
                }
            }
            catch
            { }

            return "";
        }

        /// <summary>
        /// Takes the name= query parameter from a logo URL. Example:
        /// "...?name=TowerHill&amp;type=carrier" becomes "name=TowerHill&amp;type=carrier", then
        /// "name=TowerHill", then "TowerHill", which ParseCarrierName turns into "Tower Hill".
        /// </summary>
        string GetCarrierNameFromLogo(string src)
        {
            try
            {
                if (!string.IsNullOrEmpty(src))
                {
                    // A URL without "name=" makes IndexOf return -1, Substring throws and the
                    // method returns an empty string.
                    string carrier = src.Substring(src.IndexOf("name="));
                    // The parameter must be followed by '&'; without one, Remove(-1) throws and
                    // the result is an empty string.
                    carrier = carrier.Remove(carrier.IndexOf("&"));
                    carrier = carrier.Replace("name=", "").Replace("&", "");

                    // Replaces the text "Persoanl" with "Personal" before the name lookup.
                    if (carrier.Contains("Persoanl"))
                        carrier = carrier.Replace("Persoanl", "Personal");

                    return ParseCarrierName(carrier);
                }
            }
            catch
            { }

            return string.Empty;
        }

        /// <summary>
        /// Maps run-together carrier names to their spaced display form; any name not listed is
        /// returned unchanged.
        /// </summary>
        string ParseCarrierName(string carrier)
        {
            switch(carrier)
            {
                case "AmericanModern":
                    return "American Modern";

                case "TowerHill":
                    return "Tower Hill";

                case "TowerHillExchangeInsurance":
                    return "Tower Hill Exchange Insurance";

                case "TowerHillPreferredInsurance":
                    return "Tower Hill Preferred Insurance";

                case "TowerHillPrimeInsurance":
                    return "Tower Hill Prime Insurance";

                case "TowerHillSignatureInsurance":
                    return "Tower Hill Signature Insurance";

                default:
                    return carrier;
            }
        }

        /// <summary>
        /// Returns the zero-based position of the first row whose whole text equals the label
        /// exactly and case-sensitively, or -1 when no row matches or the lookup fails.
        /// </summary>
        int GetCoverageIndex(string label, IWebElement comparisonTable)
        {
            try
            {
                ReadOnlyCollection<IWebElement> rows = comparisonTable.FindElements(By.XPath("//tbody//tr"));

                // First throws when nothing matches, and the catch turns that into -1; extra
                // whitespace or text in the row also prevents a match.
                IWebElement foundRow = rows.Where(el => el.Text.Equals(label)).First();
                return rows.IndexOf(foundRow);

            }
            catch
            { }

            return -1;
        }

        /// <summary>
        /// Reads the quote number label and stores it in interviewPolicyId with the word "Quote"
        /// removed, e.g. "Quote 12345" becomes "12345".
        /// </summary>
        void GetInterviewPageQuoteId()
        {
            CyviRix.Automation.AutomateChrome b = browser as CyviRix.Automation.AutomateChrome;
            if (b != null)
            {
                try
                {
                    string full_id = browser.SpanByClassGetText("quote-number-for-result-page", "UseRegEx");

                    // "NoPage" and "Failed" are the helper's failure results; in those cases, and
                    // on empty text, interviewPolicyId keeps its earlier value.
                    if (string.IsNullOrEmpty(full_id) || full_id == "NoPage" || full_id == "Failed")
                        full_id = "";
                    else
                        interviewPolicyId = full_id.Replace("Quote", "").Trim();
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Returns true only when first name, last name and birth date are all present. With none
        /// of them given it returns false with no message; with only some given it returns false
        /// and adds a note to pqMessages.
        /// </summary>
        bool CoApplicantInfoIsComplete()
        {
            if (!string.IsNullOrEmpty(client.CoApplicantNameFirst) || !string.IsNullOrEmpty(client.CoApplicantNameLast) || !string.IsNullOrEmpty(client.CoApplicantDateOfBirth))
            {
                if (string.IsNullOrEmpty(client.CoApplicantNameFirst) || string.IsNullOrEmpty(client.CoApplicantNameLast) || string.IsNullOrEmpty(client.CoApplicantDateOfBirth))
                {
                    pqMessages = pqMessages + Environment.NewLine + "Quoted without Co Applicant due to missing information (First Name, Last Name and Date of Birth are required)." + Environment.NewLine;
                    return false;
                }
                else
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Handles the single-carrier summary page: it reads the total premium, rates again once if
        /// none is shown, saves a quote for a new premium or zero quotes for "Not eligible" errors,
        /// then polls while the page still shows the same premium.
        /// </summary>
        string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName, false);
            string curPremium = "";
            curPremium = browser.SpanByIdGetText("MainContent_ucHODFSummary_lblDisplayTotalLocationPremium");
            // ".00" is removed before extracting digits so the cents do not end up as extra zeros
            // in the number.
            curPremium = CF.GetNumbersOnly(curPremium.Replace(".00", ""));

            // An empty or zero premium triggers one extra rating click followed by a fresh read.
            if (string.IsNullOrWhiteSpace(curPremium) || curPremium == "0")
            {
                //No premium, rate again
                browser.ButtonByIdClick("MainContent_ucRater_btnRate");
                CF.WaitUsingTicks(1);
                CheckForError();
                curPremium = browser.SpanByIdGetText("MainContent_ucHODFSummary_lblDisplayTotalLocationPremium");
                curPremium = CF.GetNumbersOnly(curPremium.Replace(".00", ""));
            }

            string lblPolicyId = browser.SpanByIdGetText("lblContainerHighLevelInfo");
            lblPolicyId = CF.GetNumbersOnly(lblPolicyId);

            // Only a non-zero premium that differs from the last stored one is saved; wo is
            // updated first, so the polling loop below sees the page premium as unchanged.
            if (curPremium != "0" && curPremium != wo)
            {
                wo = curPremium;
                // Coverages are read from the page before CreateQuote so the saved quote carries
                // them.
                GetCurrentCoverages();
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName, false);
                PQ.PolicyId = lblPolicyId;
                PQ.PremiumText = wo;
                if (handsFree)
                {
                    CreateQuote();
                    // In hands-free mode the session is logged out and closed right after saving.
                    browser.LinkByIdClick("lblLogOut");
                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Logout and Close " + this.CarrierName + " site to continue with next quote", LogFileName, true);
                }
            }
            else
            {
                //It still hasn't quoted after rating again
                try
                {
                    string errs = "";
                    // The error list is read only through the Chrome-specific lookup; other
                    // browser types leave errs empty and nothing is recorded.
                    var a = browser as CyviRix.Automation.AutomateChrome;

                    if (a != null)
                    {                        
                        ReadOnlyCollection<IWebElement> lstErr = a.FindElementsById("ul", "lstErrors");
                        
                        if (lstErr.Count > 0)
                            errs = lstErr[0].Text;
                    }

                    if (!string.IsNullOrWhiteSpace(errs))
                    {
                        // Line breaks are turned into '*' and split on, so each error line is
                        // tested alone; e.g. "Bad zip" and "Not eligible: roof" on two lines give
                        // two entries, and only the second makes a zero quote.
                        string message = errs.Replace("\r\n", "*");
                        CF.WaitUsingTicks(1);
                        string[] Err = message.Split('*');
                        for (int i = 0; i < Err.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(Err[i]) && (Err[i].Contains("Not eligible") || Err[i].Contains("Not Eligible")))
                            {
                                CreateZeroQuote(Err[i]);
                                // Hands-free mode saves the first ineligible message, marks the
                                // run invalid, logs out, closes and returns at once; otherwise
                                // every matching line gets a zero quote and a pause.
                                if (handsFree)
                                {
                                    valid = false;
                                    browser.LinkByTextClick("Log Out >");
                                    CF.WaitUsingTicks(2);
                                    browser.Close();
                                    infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                                    return "";
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Fix errors or Close National General to continue with next quote", LogFileName, true);
                                    CF.WaitUsingTicks(5);
                                }
                            }
                        }
                    }
                }
                catch
                { }
            }

            // Runs only while the page premium equals wo, i.e. after a premium was stored or when
            // the page still shows the last stored one. Each pass clicks Rate when present, checks
            // for errors and rereads the premium, stopping once it changes, the payment dropdown
            // disappears or a global flag is set.
            while (browser.SelectListByIdExists("MainContent_ucPaymentMethod_ddlPayMethod") && wo == curPremium && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (browser.ButtonByIdExists("MainContent_ucRater_btnRate"))
                {
                    browser.ButtonByIdClick("MainContent_ucRater_btnRate");
                }
                CheckForError();
                curPremium = browser.SpanByIdGetText("MainContent_ucHODFSummary_lblDisplayTotalLocationPremium");
                curPremium = CF.GetNumbersOnly(curPremium.Replace(".00", ""));
            }

            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);

            return "";
        }

        /// <summary>
        /// Fills PQ coverages A to F and the deductibles from whichever of several control ids the
        /// summary page shows. Any failure inside the lookups stops the remaining reads, but the
        /// steps after the catch always run.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            string curCov = "";

            try
            {
                // Both checks run with no else, so when both text boxes exist the second one's
                // value is used.
                if (browser.TextBoxByIdExists("MainContent_ucQuickCovSelection_txtCovA", "UseRegEx"))
                    curCov = browser.TextBoxByIdGetValue("MainContent_ucQuickCovSelection_txtCovA");
                if (browser.TextBoxByIdExists("MainContent_ucQuickCovSelection_ucCoreCoverages_rptCoreCoverages_txtCovA", "UseRegEx"))
                    curCov = browser.TextBoxByIdGetValue("MainContent_ucQuickCovSelection_ucCoreCoverages_rptCoreCoverages_txtCovA");

                if (CheckGoodValue(curCov))
                    PQ.CoverageA = CF.GetNumbersOnly(curCov);

                if (browser.TextBoxByIdExists("MainContent_ucQuickCovSelection_ucCoreCoverages_rptCoreCoverages_txtCovB", "UseRegEx"))
                    curCov = browser.TextBoxByIdGetValue("MainContent_ucQuickCovSelection_ucCoreCoverages_rptCoreCoverages_txtCovB");
                else if (browser.SelectListByIdExists("MainContent_ucQuickCovSelection_ucCoreCoverages_rptCoreCoverages_ddlCovAOthStr_1", "UseRegEx"))
                    curCov = (CF.ConvertStringToDouble(CF.GetNumbersOnly(browser.SelectListByIdGetSelection("MainContent_ucQuickCovSelection_ucCoreCoverages_rptCoreCoverages_ddlCovAOthStr_1"))) * CF.ConvertStringToDouble(PQ.CoverageA) / 100).ToString();
                else
                    curCov = "";

                if (CheckGoodValue(curCov))
                    PQ.CoverageB = CF.GetNumbersOnly(curCov);

                if (browser.TextBoxByIdExists("MainContent_ucQuickCovSelection_ucCoreCoverages_rptCoreCoverages_txtCovC", "UseRegEx"))
                    curCov = browser.TextBoxByIdGetValue("MainContent_ucQuickCovSelection_ucCoreCoverages_rptCoreCoverages_txtCovC");
                else if (browser.TextBoxByIdExists("MainContent_ucQuickCovSelection_txtCovC"))
                    curCov = browser.TextBoxByIdGetValue("MainContent_ucQuickCovSelection_txtCovC");
                else if (browser.SelectListByIdExists("MainContent_ucQuickCovSelection_ucCoreCoverages_rptCoreCoverages_ddlCovBPersPropFire_2", "UseRegEx"))
                    curCov = (CF.ConvertStringToDouble(CF.GetNumbersOnly(browser.SelectListByIdGetSelection("MainContent_ucQuickCovSelection_ucCoreCoverages_rptCoreCoverages_ddlCovBPersPropFire_2"))) * CF.ConvertStringToDouble(PQ.CoverageA) / 100).ToString();

                if (CheckGoodValue(curCov))
                    PQ.CoverageC = CF.GetNumbersOnly(curCov);
                //The Ids are reused on the page for optional coverages and depend on ddlCovF selections (in order) to bring up replacement coverages. The textbox does not exist unless ddlCovF is selected.
                if (browser.TextBoxByIdExists("MainContent_ucQuickCovSelection_ucCoreCoverages_rptCoreCoverages_txtCovD", "UseRegEx"))
                    curCov = browser.TextBoxByIdGetValue("MainContent_ucQuickCovSelection_ucCoreCoverages_rptCoreCoverages_txtCovD");
                else if (browser.TextBoxByIdExists("MainContent_ucQuickCovSelection_ucCoreCoverages_rptCoreCoverages_txtCovD_2"))
                    curCov = browser.TextBoxByIdGetValue("MainContent_ucQuickCovSelection_ucCoreCoverages_rptCoreCoverages_txtCovD_2");
                else if (browser.TextBoxByIdExists("MainContent_ucQuickCovSelection_ucCoreCoverages_rptCoreCoverages_txtLossOfUse_3"))
                    curCov = browser.TextBoxByIdGetValue("MainContent_ucQuickCovSelection_ucCoreCoverages_rptCoreCoverages_txtLossOfUse_3");
                else
                    curCov = "";

                if (CheckGoodValue(curCov))
                    PQ.CoverageD = CF.GetNumbersOnly(curCov);

                if (browser.SelectListByIdExists("MainContent_ucQuickCovSelection_ucCoreCoverages_rptCoreCoverages_ddlCovE", "UseRegEx"))
                    curCov = browser.SelectListByIdGetSelection("MainContent_ucQuickCovSelection_ucCoreCoverages_rptCoreCoverages_ddlCovE");
                else if (browser.SelectListByIdExists("MainContent_ucQuickCovSelection_ddlCovE"))
                    curCov = browser.SelectListByIdGetSelection("MainContent_ucQuickCovSelection_ddlCovE");
                else if (browser.SelectListByIdExists("MainContent_ucQuickCovSelection_ucCoreCoverages_rptCoreCoverages_ddlCovCLiab_4"))
                    curCov = browser.SelectListByIdGetSelection("MainContent_ucQuickCovSelection_ucCoreCoverages_rptCoreCoverages_ddlCovCLiab_4");

                if (CheckGoodValue(curCov))
                    PQ.CoverageE = CF.GetNumbersOnly(curCov);

                if (browser.SelectListByIdExists("MainContent_ucQuickCovSelection_ucCoreCoverages_rptCoreCoverages_ddlCovF", "UseRegEx"))
                    curCov = browser.SelectListByIdGetSelection("MainContent_ucQuickCovSelection_ucCoreCoverages_rptCoreCoverages_ddlCovF");
                else if (browser.SelectListByIdExists("MainContent_ucQuickCovSelection_ddlCovF"))
                    curCov = browser.SelectListByIdGetSelection("MainContent_ucQuickCovSelection_ddlCovF");
                else if (browser.SelectListByIdExists("MainContent_ucQuickCovSelection_ucCoreCoverages_rptCoreCoverages_ddlCovDMedPay_5"))
                    curCov = browser.SelectListByIdGetSelection("MainContent_ucQuickCovSelection_ucCoreCoverages_rptCoreCoverages_ddlCovDMedPay_5");

                if (CheckGoodValue(curCov))
                    PQ.CoverageF = CF.GetNumbersOnly(curCov);

                // Texas deductibles come from the read-only deductible display with decimals kept;
                // other states read the all-perils dropdown and keep digits only.
                if (ho.State == "TX")
                {
                    //for ddlAllPerilsDeductible on the NG site = MainContent_ucQuickCovSelection_ddlAllPerilsDeductible (which is the deductible when a % is not typed in)
                    PQ.AllOtherPerils = CF.GetNumbersAndDecimalOnly(browser.SpanByIdGetText("MainContent_ucDeductibles_rptDeductibleDisplay_lblDeductibleValue_1"));
                    PQ.WindHailDeductible = CF.GetNumbersAndDecimalOnly(browser.SpanByIdGetText("MainContent_ucDeductibles_rptDeductibleDisplay_lblDeductibleValue_2"));
                }
                else
                {
                    // This control is read without an existence check; when it is missing the
                    // exception is caught and all other perils keeps its earlier value.
                    curCov = browser.SelectListByIdGetSelection("MainContent_ucQuickCovSelection_ddlAllPerilsDeductible");

                    if (CheckGoodValue(curCov))
                        PQ.AllOtherPerils = CF.GetNumbersOnly(curCov);
                }
            }
            catch
            {
            }

            // These steps run even when the reads above failed, so the replacement cost and wind
            // mitigation flags always come from the request data in ho.
            PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
            PQ.HaveWindMit = ho.HaveWindMitForm;

            // The hurricane deductible is not read from the page here; it is overwritten only when
            // the request excluded it.
            if (ho.HurricaneDeductible == "Excluded")
            {
                PQ.HurricaneDeductible = "Excluded";
            }

            if (ho.WindHailDeductible == "Excluded")
            {
                PQ.WindHailDeductible = "Excluded";
            }

            // All three deductibles are passed through DeductibleFormatter last, after every raw
            // value and exclusion has been set.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
            PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
        }
    }
}
