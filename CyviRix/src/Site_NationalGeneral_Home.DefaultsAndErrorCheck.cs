/*
 * Reads carrier-specific defaults into fields and inspects the current quote page for error
 * messages. GetDefaults copies named entries from CarrierDefaults. CheckForError reads errors from
 * one of three page sources. Depending on the message, it then does one of three things: puts a
 * replacement-cost figure into a field and continues, goes back to reset usage after a vacancy
 * rejection, or records a zero quote. After a zero quote it either closes the site (hands-free) or
 * waits for the user to clear the errors. Any exception thrown while checking is swallowed, so the
 * method never fails its caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRix.Automation;
using CyviRix.EllaNia;
using System.Collections.ObjectModel;
using OpenQA.Selenium;
using System.IO;

namespace CyviRix
{
    public sealed partial class Site_NationalGeneral_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Each lookup needs an exact DefaultName match; a missing entry leaves its field null
        /// because of the null-conditional access.
        /// </summary>
        protected override void GetDefaults()
        {
            producer = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "NationalGeneralProducer")?.DefaultValue;
            hoa = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "NationalGeneralHOA")?.DefaultValue;
            autoPolicy = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "NationalGeneralAutoPolicy")?.DefaultValue;
            letter = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "NationalGeneralLetter")?.DefaultValue;
            ATV = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "NationalGeneralATV")?.DefaultValue;
            quoteType = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "NationalGeneralQuoteType")?.DefaultValue;
            mfaDeliveryMethod = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "NationalGeneralMFADeliveryMethod")?.DefaultValue;
            // Only producer gets a fallback: a blank or whitespace value becomes a fixed name for
            // one specific agency QRId and "Unknown" for every other agency.
            if (string.IsNullOrWhiteSpace(producer))
            {
                if (QRGlobals.agency.QRId == "QR9818884463")
                    producer = "Jordan T Sample";
                else
                    producer = "Unknown";
            }
            
        }

        /// <summary>
        /// Errors come from at most one source per call, checked in priority order: the lstErrors
        /// list, then the bolt info label, then error-msg spans.
        /// </summary>
        void CheckForError()
        {
            try
            {
                string ulErrors = "";
                string boltError = "";
                List<string> spans = new List<string>();
                bool critical = false;
                // Only Chrome automation is inspected; with any other browser type all collectors
                // stay empty, critical stays false and the method does nothing.
                if (browser is AutomateChrome)
                {
                    AutomateChrome cr = browser as AutomateChrome;

                    ReadOnlyCollection<IWebElement> ulError = cr.FindElementsById("ul", "lstErrors");
                    if (ulError.Count > 0)
                        ulErrors = ulError[0].Text;
                    else if(browser.ElementByIdExists("lblBoltInfoErrorMessage"))
                    {
                        boltError = browser.ElementByIdGetText("lblBoltInfoErrorMessage");
                    }
                    else if (browser.SpanByClassExists("error-msg", "UseRegEx"))
                    {
                        var reasons = cr.GetElementsByxPath(XPathBuilder.Create("error-msg", LogFileName, "span", "@class"));

                        for (int j = 0; j < reasons.Count; j++)
                        {
                            spans.Add(reasons[j].Text);
                        }
                    }
                }

                if (!String.IsNullOrWhiteSpace(ulErrors))
                {
                    // Line breaks become '*' so the single string can be tested as a whole here
                    // and split into separate messages further down.
                    var uls = ulErrors.Replace("\r\n", "*");

                    // Any text containing none of these validation or ineligibility phrases, and
                    // equal to neither informational notice, is treated as a replacement-cost
                    // message.
                    if(!uls.Contains("You must choose a") && !uls.Contains("is required") && !uls.Contains("Please select ") && !uls.Contains("Select a ") 
                        && !uls.Contains("You must answer") && !uls.Contains("Must Select") && !uls.Contains("Not Eligible") && !uls.Contains("Unacceptable Coastal Catastrophe Exposure")
                        && uls != "The address entered has been validated, please select Next to continue." 
                        && uls != "Home replacement cost data has been prefilled. Please validate the accuracy of all of the home characteristics and recalculate if necessary.")
                    {
                        // For "X of 150,000 and Y" the split gives ["X ", " 150,000 ", " Y"], and
                        // index 1 goes to CF.GetNumbersOnly. If neither separator appears, index 1
                        // throws and the outer catch ends the call silently.
                        var newulErrors = uls.Split(new string[] { "of", "and" }, StringSplitOptions.None);
                        var replacementCosts = CF.GetNumbersOnly(newulErrors[1]);
                        // The figure goes into txtCovC and the page moves on; returning here
                        // records no zero quote.
                        browser.TextBoxByIdSetValue("txtCovC", replacementCosts, "UseRegEx");
                        CF.WaitUsingTicks(1);
                        browser.ButtonByIdClick("btnContinue");
                        return;
                    }

                    // The two informational notices fall past this block with no action taken.
                    if (uls != "The address entered has been validated, please select Next to continue." 
                        && uls != "Home replacement cost data has been prefilled. Please validate the accuracy of all of the home characteristics and recalculate if necessary.")
                    {
                        // The vacancy correction runs at most once per instance, because
                        // vacancyCorrected is set before navigating. It is skipped when usage is
                        // already "Vacant", so a repeated rejection falls to the zero-quote path.
                        if (handsFree && uls.Contains("Not Eligible: Vacancy") && !vacancyCorrected && usage != "Vacant")
                        {
                            vacancyCorrected = true;
                            // Four Previous clicks, with a one-tick wait after each, step back to
                            // the page with the usage dropdown.
                            browser.ButtonByIdClick("MainContent_btnPrevious", "Highlight");
                            CF.WaitUsingTicks(1);
                            browser.ButtonByIdClick("MainContent_btnPrevious", "Highlight");
                            CF.WaitUsingTicks(1);
                            browser.ButtonByIdClick("MainContent_btnPrevious", "Highlight");
                            CF.WaitUsingTicks(1);
                            browser.ButtonByIdClick("MainContent_btnPrevious", "Highlight");
                            CF.WaitUsingTicks(1);

                            infoBox.Update(browser.SafehWnd(), "Setting Usage", LogFileName);
                            // A "NoPage" result ends the call; otherwise the usage is set and
                            // control reaches the end without clicking forward.
                            if (browser.SelectListByIdSetBySelection("MainContent_ddlUsage", usage, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                                return;
                        }
                        else
                        {
                            // Only the first non-empty message is acted on, because the loop body
                            // returns after handling it.
                            var list = uls.Split(new char[] { '*' });

                            for (int i = 0; i < list.Length; i++)
                            {
                                if (!String.IsNullOrEmpty(list[i]))
                                {
                                    CreateZeroQuote(list[i]);

                                    // Hands-free mode logs out and closes the browser; interactive
                                    // mode asks the user to fix the errors or close the site.
                                    if (handsFree)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Error - " + list[i], LogFileName);
                                        browser.LinkByIdClick("lblLogOut");
                                        browser.Close();
                                        
                                    }
                                    else
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Fix errors or Close National General to continue with next quote", LogFileName, true);
                                    }

                                    // Polls the error list once per tick until it is empty or the
                                    // user skips or cancels. For non-Chrome browsers ulErrors
                                    // never changes, so only NextSite or CancelQuoting ends the
                                    // wait.
                                    while (!String.IsNullOrWhiteSpace(ulErrors) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                    {
                                        CF.WaitUsingTicks(1);
                                        if (browser is AutomateChrome)
                                        {
                                            AutomateChrome cr = browser as AutomateChrome;

                                            ReadOnlyCollection<IWebElement> ulError = cr.FindElementsById("ul", "lstErrors");
                                            if (ulError.Count > 0)
                                                ulErrors = ulError[0].Text;
                                            else
                                                ulErrors = "";
                                        }
                                    }

                                    return;
                                }
                            }
                        }

                        
                    }
                }
                else if(!String.IsNullOrEmpty(boltError) || spans.Any())
                {
                    // The generic processing-error text makes even a bolt-label-only error
                    // critical.
                    if (browser.ElementByTextExists("There was an error processing the request."))
                        critical = true;

                    if (spans.Any())
                    {
                        // Any span error is critical on its own.
                        critical = true;
                        if (spans.Any(e => e.Contains("Please complete all required fields")))
                        {
                            // Count is at least one here because Any already matched, so the next
                            // check always passes.
                            int count = spans.Where(e => e.Contains("Please complete all required fields")).Count();

                            if (count > 0)
                            {
                                List<string> missing = new List<string>();
                                string missingElems;

                                try
                                {
                                    if (browser is AutomateChrome)
                                    {
                                        AutomateChrome cr = browser as AutomateChrome;

                                        for (int i = 0; i < count; i++)
                                        {
                                            int index = i + 1;

                                            // The same index selects both the que-txt div and the
                                            // question inside it, so i = 0 looks for
                                            // que-txt[1]//question[1] and i = 1 for
                                            // que-txt[2]//question[2].
                                            var elem = cr.FindElementByXPath(String.Format("//span[contains(text(), \"Please complete all required fields.\")]//parent::div//parent::div//preceding-sibling::div[@class = \"que-txt\"][{0}]//question[{1}]", index , index));

                                            if(elem != null)
                                            {
                                                missing.Add(elem.Text);
                                            }
                                            
                                        }
                                    }
                                }
                                catch
                                { }

                                // A lookup failure leaves the list partly filled; if nothing was
                                // found, the message ends with an empty list after the colon.
                                missingElems = String.Join(",", missing);

                                // All required-field spans collapse into one combined message that
                                // names the missing questions.
                                spans.RemoveAll(e => e.Contains("Please complete all required fields"));
                                spans.Add("Please complete all required fields: " + missingElems);
                                

                            }

                        }

                        // The joined spans become the error text that is reported, logged and
                        // waited on below.
                        boltError = String.Join(",", spans);
                    }
                }

                // A bolt label without the processing-error text is not critical and only reaches
                // the wait at the end.
                if (critical)
                {
                    // The zero quote records the reason before any navigation, so it is saved
                    // whether or not logout succeeds.
                    CreateZeroQuote(boltError);

                    if (handsFree)
                    {
                        // valid = false marks this site's quote as failed in hands-free mode.
                        valid = false;
                        infoBox.Update(browser.SafehWnd(), "Closing Site. Error - " + boltError, LogFileName);

                        // On the interview page, logout is found by visible text, and then every
                        // open window is closed one by one.
                        if(interviewPage)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Home", LogFileName);
                            if (browser.SpanByTextExists("Home", "NoRegEx"))
                                browser.SpanByTextClick("Home", "NoRegEx");

                            infoBox.Update(browser.SafehWnd(), "Clicked Log Out", LogFileName);
                            if (browser.LinkByTextExists("Log Out", "UseRegEx"))
                                browser.LinkByTextClick("Log Out", "UseRegEx");

                            AutomateChrome ac  = browser as AutomateChrome;
                            if(ac != null)
                            {
                                if (ac._driver.WindowHandles.Count > 0)
                                {
                                    foreach (var w in ac._driver.WindowHandles)
                                    {
                                        // The driver must switch to each handle before Close so
                                        // that each window is closed in turn.
                                        ac._driver.SwitchTo().Window(w);
                                        ac.Close();
                                    }
                                }
                            }
                        }
                        else
                        {                           
                            infoBox.Update(browser.SafehWnd(), "Clicked Log Out", LogFileName);
                            browser.LinkByIdClick("lblLogOut");
                            browser.Close();

                        }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Fix errors or Close National General to continue with next quote", LogFileName, true);
                    }
                }

                // Waits while the error text is still on the page (matched as a regular
                // expression) unless the user skips or cancels.
                if (!String.IsNullOrEmpty(boltError))
                {
                    while (browser.ElementByTextExists(boltError, "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        CF.WaitUsingTicks(1);
                }
            }
            catch
            {
            }
        }
    }
}
