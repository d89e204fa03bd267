/*
 * Reads the total premium and coverage choices from a homeowners quoting page driven through the
 * browser wrapper, and records the result as a quote entry or as a zero-premium entry that carries
 * the page's error text. GetPremium is the driver. It calls GetQuote and GetCurrentCoverages,
 * reads the errors container and, in hands-free mode, raises Coverage A once. It then saves the
 * base premium, adds one or two package options with a fresh save after each, and logs out and
 * closes the site. After every Calculate Premium click it calls WaitForSpinner and, when
 * cappingMsg is set, dismisses a dialog. State is shared through fields such as theQuote,
 * testError, addDesc, closed, coverageA, the package-run flags and the PQ record that the save
 * calls read.
 */
using RestSharp;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using OpenQA.Selenium;
using System.Net.Http.Headers;
using System.Management;
using System.Dynamic;
using System.Web;
using System.Xml.Serialization;
using CyviRix.Automation;
namespace CyviRix
{
    public sealed partial class Site_Centauri_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns "" on nearly every path and "Closed Unexpectedly" only when a page action
        /// reports "NoPage". The outer catch swallows any exception and also returns "". The real
        /// outcome is carried by the fields result, closed and addDesc and by the entries saved
        /// through CreateQuote or CreateZeroQuote.
        /// </summary>
        string GetPremium()
        {
            try
            {
                // The premium is read before the coverages, because GetQuote may click Calculate
                // Premium itself. GetCurrentCoverages then sees the recalculated page.
                theQuote = GetQuote();
                GetCurrentCoverages();

                // closed is reset on each call and set true only when a blocking error is found
                // below. That flag alone keeps the save branch from running.
                closed = false;
                // Any exception thrown while handling the error text is swallowed here. Control
                // then continues to the save branch with closed as it stood at that moment.
                try
                {
                    // Empty or whitespace text means the page shows no error, and every check
                    // below is skipped.
                    testError = browser.DivByIdGetText("errorsContainer");
                    if (!string.IsNullOrWhiteSpace(testError))
                    {
                        // Only the first matching branch of this else-if chain runs. The
                        // ineligibility check further down is a separate if, so it still runs
                        // after any of these branches.
                        if (testError.Contains("Coverage A must be within 95%"))
                        {
                            // Only a note is added to the description, and the quote continues.
                            addDesc += " Coverage A must be within 95% and 110% of the replacement cost to bind.";
                        }
                        else if (testError.Contains("Underwriting Referral") || testError.Contains("Binding not allowed"))
                        {
                            // The whole error text is appended to the description, followed by a
                            // period.
                            addDesc += testError + ".";
                        }
                        else if (handsFree && IncreaseCoverageA && testError.Contains("Coverage A minimum limit"))
                        {
                            // The message is split on spaces, and the first token containing "$"
                            // is taken as the new limit. For "Coverage A minimum limit is
                            // $250,000", the token "$250,000" is passed through CF.GetNumbersOnly
                            // and the result is stored in coverageA.
                            string[] messageParts = testError.Split(' ');
                            for (int i = 0; i < messageParts.Length; i++)
                            {
                                if (!string.IsNullOrWhiteSpace(messageParts[i]) && messageParts[i].Contains("$"))
                                {
                                    // coverageA is also read later, when deciding whether the Star
                                    // Advantage Package applies.
                                    coverageA = CF.GetNumbersOnly(messageParts[i]);
                                    infoBox.Update(browser.SafehWnd(), "Increasing Dwelling (Coverage A)", LogFileName, false);
                                    // A "NoPage" result means the page is gone. The method stops
                                    // with "Closed Unexpectedly" instead of acting on a missing
                                    // page.
                                    if (browser.TextBoxByIdSetValue("DWELL_Limit", coverageA, "Highlight", "NoRegEx", "Change", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                                    CF.WaitUsingTicks(0.5);
                                    infoBox.Update(browser.SafehWnd(), "Clicked Calculate Premium", LogFileName, false);
                                    if (browser.LinkByIdClick("ancCalculateTotalPremium", "NoRegEx", "Change", "NoWait") == "NoPage") return "Closed Unexpectedly";
                                    // WaitForSpinner waits one tick before it starts polling, so
                                    // the recalculation has time to begin.
                                    WaitForSpinner(1);

                                    // When cappingMsg is set, each recalculation is followed by a
                                    // dialog that has to be dismissed before the page can be read.
                                    if (cappingMsg)
                                    {
                                        CF.WaitUsingTicks(1);
                                        infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName, false);
                                        browser.CloseDialogNoTitle();  // CLick OK to Rate Capping Factor message
                                        CF.WaitUsingTicks(1);
                                    }
                                    // Only the first dollar token is used. If no token holds "$",
                                    // nothing is changed, but the premium, coverages and error
                                    // text are still re-read below.
                                    break;
                                }
                            }
                            // The premium, coverages and error text are refreshed so that the
                            // ineligibility check below judges the page after the raise, not the
                            // old message.
                            theQuote = GetQuote();
                            GetCurrentCoverages();
                            testError = browser.DivByIdGetText("errorsContainer");
                        }

                        // This check runs even after the Coverage A raise above, against the error
                        // text read again after that raise. An error that names ineligibility, a range
                        // or exposure management ends the quote as a zero-premium entry.
                        if (testError.Contains("Risk Ineligible") || testError.Contains("must be between") || testError.Contains("Exposure Management"))
                        {
                            // The fair credit line is removed only when it matches exactly,
                            // including its trailing carriage return and line feed. Otherwise the
                            // text is kept whole for the zero entry.
                            if (testError.Contains("* Binding not allowed when Fair Credit authorization is no\r\n")) testError = testError.Replace("* Binding not allowed when Fair Credit authorization is no\r\n", "");
 
                            // Setting closed here stops the save branch from treating a displayed
                            // premium as valid.
                            closed = true;

                            if (handsFree)
                            {
                                // This note is added only in the case where raising Coverage A was
                                // allowed and the limit was still too low.
                                if (testError.Contains("Exposure Management – Coverage A Limit less than minimum") && IncreaseCoverageA) 
                                    testError += ". Minimum Coverage A unknown."; // could not increase CovA
                                CreateZeroQuote(testError);
                                
                                // Any text containing "Ineligible" is reported as "Risk
                                // Ineligible", and every other blocking error as "Error".
                                if (testError.Contains("Ineligible")) result = "Risk Ineligible";
                                else result = "Error";


                                // Shutdown order: close the window, dismiss any capping dialog,
                                // reattach to the main site page, click logout, close again, and
                                // clear a leftover webpage message box. Each dialog step is
                                // wrapped so that a missing dialog does not abort the logout.
                                browser.Close();
                                if (cappingMsg)
                                {
                                    try
                                    {
                                        CF.WaitUsingTicks(1);
                                        infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName, false);
                                        browser.CloseDialogNoTitle();  // CLick OK to Rate Capping Factor message
                                        CF.WaitUsingTicks(1);
                                    }
                                    catch { }
                                }

                                browser.AttachToPageByURL("centauri-ins.com", AttachToPageTimeoutLength);
                                browser.ImageByIdClick("imgToolbarLogout", "NoWait");
                                browser.Close();
                                try
                                {
                                    if (browser.DialogBoxExist("Message from webpage"))
                                    {
                                        browser.CloseDialogNoTitle();
                                        browser.Close();
                                    }
                                }
                                catch { }
                                // The loop waits one tick per pass until the browser URL no longer
                                // contains that host name. There is no time limit on this loop.
                                while (browser.GETURL().ToLower().Contains("sjagents.com"))
                                {
                                    CF.WaitUsingTicks(1);
                                }
                                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                                // Hands-free mode returns here after logging out, and the caller
                                // reads the result field for the outcome.
                                return "";
                                
                            }

                            // In manual mode the zero entry is still recorded, and the user is
                            // asked to close the site themselves.
                            CreateZeroQuote(testError);
                            infoBox.Update(browser.SafehWnd(), "Close Centauri site to continue with next Quote", LogFileName, true);

                            // The loop polls once a tick while the deductible list is still on the
                            // page, which means the site is open. It ends as soon as
                            // QRGlobals.NextSite or QRGlobals.CancelQuoting is set.
                            while (browser.SelectListByIdExists("dd_Deductible") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            {
                                CF.WaitUsingTicks(1);
                            }
                        }
                    }
                }
                catch { }

                
                if (!closed)
                {
                    // A blank value or the exact strings "$0", "$27" and "$50" are handled like no
                    // premium and go to the error branch. The comparison is exact, so "$27.00"
                    // would not match.
                    if (!string.IsNullOrWhiteSpace(theQuote) && theQuote != "$0" && theQuote != "$27"&& theQuote != "$50")
                    {
                        infoBox.Update(browser.SafehWnd(), "Saving Premium", LogFileName, false);

                        // PQ holds the policy id and the numeric premium that CreateQuote records.
                        // For "$1,234.56", CF.GetNumbersAndDecimalOnly is applied to strip the
                        // symbols.
                        PQ.PolicyId = pid;
                        PQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote);

                        svQuote = theQuote;
                        newQuote = theQuote;

                        
                        if ((ho.County == "Miami-dade" || ho.County== "Broward") && Convert.ToDouble(CF.GetNumbersAndDecimalOnly(theQuote)) < 1300.0)
                            addDesc += "$1300 Minimum Premium required to Bind."; // Broward -also

                        // Hands-free mode saves the base quote first, then optionally adds
                        // packages with a separate save for each, then logs out.
                        if (handsFree)
                        {
                            // The base premium is saved before any package is checked, so the
                            // entry without a package always exists first.
                            CreateQuote();
                            

                            // ADD Package coverages 

                            if (!noPackage && runPackage)
                            { 

                                // The run flags and runPackage are fields, so each package is
                                // tried at most once however many times GetPremium runs.
                                if (!starPackageRun)
                                {
                                    starPackageRun = true;     
                                    infoBox.Update(browser.SafehWnd(), "Checking Star Package", LogFileName, false);
                                    // Homes built before 1960 use the SPO checkbox, and all others
                                    // use SP. For a YearBuilt of "1955", the value 1955 is below
                                    // 1960, so SPO_CheckBox is checked.
                                    if (CF.ConvertStringToInteger(ho.YearBuilt) < 1960)
                                    {
                                        if (browser.CheckBoxByIdCheck("SPO_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                                    } else
                                    {
                                        if (browser.CheckBoxByIdCheck("SP_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                                    }

                                   
                                    // make sure UnChecked
                                    if (browser.CheckBoxByIdExists("PI_CheckBox") && browser.CheckBoxByIdChecked("PI_CheckBox"))
                                    {
                                        // Each optional coverage below is unchecked only when its
                                        // box exists and is checked, so a missing box does not
                                        // cause a "NoPage" return.
                                        infoBox.Update(browser.SafehWnd(), "Unchecking Personal Injury", LogFileName, false);
                                        if (browser.CheckBoxByIdUnCheck("PI_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";

                                    }
                                    if (browser.CheckBoxByIdExists("LAC_CheckBox") && browser.CheckBoxByIdChecked("LAC_CheckBox"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Unchecking Loss Assessment", LogFileName, false);
                                        if (browser.CheckBoxByIdUnCheck("LAC_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                                    }
                                    if (browser.CheckBoxByIdExists("PPREP_CheckBox") && browser.CheckBoxByIdChecked("PPREP_CheckBox"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Unchecking PPRC", LogFileName, false);
                                        if (browser.CheckBoxByIdUnCheck("PPREP_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                                    }
                                    if (browser.CheckBoxByIdExists("SEWER_CheckBox") && browser.CheckBoxByIdChecked("SEWER_CheckBox"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Unchecking Water Backup", LogFileName, false);
                                        if (browser.CheckBoxByIdUnCheck("SEWER_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                                    }
                                    if (browser.CheckBoxByIdExists("IRCD_CheckBox") && browser.CheckBoxByIdChecked("IRCD_CheckBox"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Unchecking Increased Replacement Cost", LogFileName, false);
                                        if (browser.CheckBoxByIdUnCheck("IRCD_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                                    }
                                    if (browser.CheckBoxByIdExists("ORDLAWT_CheckBox") && browser.CheckBoxByIdChecked("ORDLAWT_CheckBox"))
                                    {
                                        // The ORDLAWT and ORDLAWF steps reuse the status text of
                                        // the step above, but each one unchecks its own box.
                                        infoBox.Update(browser.SafehWnd(), "Unchecking Increased Replacement Cost", LogFileName, false);
                                        if (browser.CheckBoxByIdUnCheck("ORDLAWT_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                                    }
                                    if (browser.CheckBoxByIdExists("ORDLAWF_CheckBox") && browser.CheckBoxByIdChecked("ORDLAWF_CheckBox"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Unchecking Increased Replacement Cost", LogFileName, false);
                                        if (browser.CheckBoxByIdUnCheck("ORDLAWF_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                                    }

                                    // The page is allowed to settle after the checkbox changes
                                    // before Calculate Premium is clicked.
                                    WaitForSpinner(1);

                                    infoBox.Update(browser.SafehWnd(), "Clicked Calculate Premium", LogFileName, false);
                                    if (browser.LinkByIdClick("ancCalculateTotalPremium", "NoRegEx", "Change", "NoWait") == "NoPage") return "Closed Unexpectedly";
                                    WaitForSpinner(2);

                                    if (cappingMsg)
                                    {
                                        CF.WaitUsingTicks(1);
                                        infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName, false);
                                        browser.CloseDialogNoTitle();  // CLick OK to Rate Capping Factor message
                                        CF.WaitUsingTicks(1);
                                    }
                                    // The package premium is re-read and saved as a second entry
                                    // through CreateQuote. The Star Package note is appended to
                                    // addDesc first so that this entry carries it.
                                    addDesc += " Quote includes Star Package.";
                                    theQuote = GetQuote();
                                    PQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote);
                                    svQuote = theQuote;
                                    newQuote = theQuote;
                                    CreateQuote();
                                }

                                // The Advantage package is tried only when coverageA converts to
                                // 200000 or more. For example, "250000" qualifies and "180000"
                                // does not.
                                if (!starAdvantagePackageRun && CF.ConvertStringToInteger(coverageA) >= 200000)
                                {
                                    starAdvantagePackageRun = true;
                                    infoBox.Update(browser.SafehWnd(), "Checking Star Advantage Package", LogFileName, false);
                                    // The same 1960 split as above selects the SAPO or SAP
                                    // checkbox.
                                    if (CF.ConvertStringToInteger(ho.YearBuilt) < 1960)
                                    {
                                        if (browser.CheckBoxByIdCheck("SAPO_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                                    } 
                                    else
                                    {
                                        if (browser.CheckBoxByIdCheck("SAP_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                                    }

                                    if (browser.CheckBoxByIdExists("ORDLAW_CheckBox") && browser.CheckBoxByIdChecked("ORDLAW_CheckBox"))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Unchecking Ordinance Law", LogFileName, false);
                                        if (browser.CheckBoxByIdUnCheck("ORDLAW_CheckBox", "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                                    }

                                    WaitForSpinner(1);
                                    infoBox.Update(browser.SafehWnd(), "Clicked Calculate Premium", LogFileName, false);
                                    if (browser.LinkByIdClick("ancCalculateTotalPremium", "NoRegEx", "Change", "NoWait") == "NoPage") return "Closed Unexpectedly";
                                    WaitForSpinner(1);

                                    if (cappingMsg)
                                    {
                                        CF.WaitUsingTicks(1);
                                        infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName, false);
                                        browser.CloseDialogNoTitle();  // CLick OK to Rate Capping Factor message
                                        CF.WaitUsingTicks(1);
                                    }
                                    // The existing note is reworded instead of adding a second
                                    // one. If the Star Package step did not add its note in this
                                    // run, Replace finds nothing and addDesc stays as it was.
                                    addDesc = addDesc.Replace("Star Package.", "Star Advantage Package.");
                                    theQuote = GetQuote();
                                    PQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote);
                                    svQuote = theQuote;
                                    newQuote = theQuote;
                                    CreateQuote();
                                }
                                // Package quoting is switched off after one pass, so later calls
                                // save only the base premium.
                                runPackage = false;
                            }



                           
                            infoBox.Update(browser.SafehWnd(), "Closing site", LogFileName, false);
                            // Both branches log out the same way. With cappingMsg set, a failing
                            // first close is logged and skipped, so the logout still takes place.
                            if (cappingMsg)
                            {
                                try
                                {
                                    browser.Close();
                                }
                                catch (Exception ex)
                                {
                                    Logging.writeLog("Error closing Dialog: " + ex.Message, LogFileName);
                                }
                                browser.AttachToPageByURL("centauri-ins.com", AttachToPageTimeoutLength);
                            
                                browser.ImageByIdClick("imgToolbarLogout", "NoWait");
                                browser.Close();
                            } 
                            else
                            {
                                browser.Close();
                                infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName, false);
                                browser.AttachToPageByURL("centauri-ins.com", AttachToPageTimeoutLength);
                                
                                browser.ImageByIdClick("imgToolbarLogout", "NoWait");
                                browser.Close();
                            }
                            // The method waits until the browser leaves that host before it
                            // reports completion, using the same wait as the error path.
                            while (browser.GETURL().ToLower().Contains("sjagents.com"))
                            {
                                CF.WaitUsingTicks(1);
                            }
                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                            return "";
                        }

                        // In manual mode the user is asked to edit the description before
                        // CreateQuote runs, and is then told to close the site.
                        infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                        CreateQuote();
                        infoBox.Update(browser.SafehWnd(), "Close Centauri site to continue with next quote", LogFileName, true);
                    }
                    else
                    {
                        // check for error
                        if (!zeroPremiumSaved)
                        {
                            zeroPremiumSaved = true;

                            // The method waits two ticks so the errors container can fill in
                            // before it is read. The message keeps the prefix even when the
                            // container is empty.
                            CF.WaitUsingTicks(2);
                            testError = browser.DivByIdGetText("errorsContainer");
                            string message = "Unable to get Premium - " + testError;

                            if (handsFree)
                            {
                                // This path uses the overload of CreateZeroQuote that also takes
                                // pid, unlike the ineligibility path above.
                                CreateZeroQuote(message, pid);
                                result = "Error";
                                
                                browser.Close();
                                if (cappingMsg)
                                {
                                    try
                                    {
                                        CF.WaitUsingTicks(1);
                                        infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName, false);
                                        browser.CloseDialogNoTitle();  // CLick OK to Rate Capping Factor message
                                        CF.WaitUsingTicks(1);
                                    }
                                    catch { }
                                }
                                browser.AttachToPageByURL("centauri-ins.com", AttachToPageTimeoutLength);
                        
                                browser.ImageByIdClick("imgToolbarLogout", "NoWait");
                                browser.Close();
                                while (browser.GETURL().ToLower().Contains("sjagents.com"))
                                {
                                    CF.WaitUsingTicks(1);
                                }
                                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                                return "";
                            } else
                            {
                                // In manual mode the method shows the prompt, waits eight ticks
                                // and falls through to return "", so the caller decides whether to
                                // call again.
                                infoBox.Update(browser.SafehWnd(), "Fix errors or Close Centauri site to continue with next quote", LogFileName, true);
                                CF.WaitUsingTicks(8);
                            }
                        } else
                        {
                            infoBox.Update(browser.SafehWnd(), "Fix errors or Close Centauri site to continue with next quote", LogFileName, true);
                            CF.WaitUsingTicks(8);
                        }
                    }
                }

            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Only the Chrome automation is read, so any other browser type returns "". If the label
        /// reads exactly "$0", Calculate Premium is clicked and the label re-read after three
        /// ticks. A second "$0" triggers one more click and a five-tick wait. An exception, such as
        /// a missing label, returns whatever was read before it, or "".
        /// </summary>
        string GetQuote()
        {
            string quote = "";
            try
            {
                AutomateChrome chrome = browser as AutomateChrome;
                if (chrome != null)
                {
                    quote = chrome._driver.FindElement(By.XPath("//span[@id=\"lbl_TotalPremium\"]")).Text;
                    if (quote == "$0")
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Calculate Premium", LogFileName, false);
                        // Returns "Closed Unexpectedly" instead of a premium when the page is
                        // gone.
                        if (browser.LinkByIdClick("ancCalculateTotalPremium", "NoRegEx", "Change", "NoWait") == "NoPage") return "Closed Unexpectedly";
                        WaitForSpinner(1);

                        if (cappingMsg)
                        {
                            CF.WaitUsingTicks(1);
                            infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName, false);
                            browser.CloseDialogNoTitle();  // CLick OK to Rate Capping Factor message
                            CF.WaitUsingTicks(1);
                        }

                        infoBox.Update(browser.SafehWnd(), "Checking for Premium", LogFileName, false);
                        CF.WaitUsingTicks(3);
                        // The same XPath as the first read is used, so the label is found again
                        // after the recalculation.
                        quote = chrome._driver.FindElement(By.XPath("//span[@id=\"lbl_TotalPremium\"]")).Text;
                    }
                    
                    // try again
                    if (quote == "$0")
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Calculate Premium", LogFileName, false);
                        if (browser.LinkByIdClick("ancCalculateTotalPremium", "NoRegEx", "Change", "NoWait") == "NoPage") return "Closed Unexpectedly";
                        WaitForSpinner(1);

                        if (cappingMsg)
                        {
                            CF.WaitUsingTicks(1);
                            infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName, false);
                            browser.CloseDialogNoTitle();  // CLick OK to Rate Capping Factor message
                            CF.WaitUsingTicks(1);
                        }
                        infoBox.Update(browser.SafehWnd(), "Checking for Premium", LogFileName, false);
                        CF.WaitUsingTicks(5);
                        quote = chrome._driver.FindElement(By.XPath("//span[@id=\"lbl_TotalPremium\"]")).Text;
                    }
                }
            }
            catch { }

            return quote;
        }


        /// <summary>
        /// Looks at the first table row with the given id. It returns true unless that row's style
        /// contains "display: none". No row, a non-Chrome browser or any exception gives false, and
        /// an exception is also logged.
        /// </summary>
        bool TableRowByIdIsVisible(string ID)
        {
            try
            {
                AutomateChrome chrome = browser as AutomateChrome;
                if (chrome != null)
                {
                    ReadOnlyCollection<IWebElement> check = chrome._driver.FindElements(By.XPath("//tr[@id=\"" + ID + "\"]"));
                    if (check.Count > 0)
                    {
                        var image = check[0];
                        // If the row has no style attribute, the Contains call below throws, and
                        // the catch returns false.
                        string nameAttribute = image.GetAttribute("style");
                        if (!nameAttribute.Contains("display: none"))
                            return true;
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error checking if TableRow Is Visible -" + ex.Message, LogFileName);
            }
            return false;
        }


        /// <summary>
        /// Attaches to the "main2" frame and returns true when a binding authority suspension
        /// applies. A notice without "is suspended for" applies everywhere and returns true. A
        /// notice with it returns true only when the home's county name appears in the text. If
        /// there is no notice span, the span without the matching text, or any exception, the
        /// result is false.
        /// </summary>
        bool CheckForWarning()
        {
            try
            {
                browser.FrameAttachById("main2");

                if (browser.SpanByTextExists("Binding Authority Suspension"))
                {
                    AutomateChrome chrome = browser as AutomateChrome;
                    if (chrome != null)
                    {
                        ReadOnlyCollection<IWebElement> check = chrome._driver.FindElements(By.XPath("//*[contains(text(), \"has issued a binding authority suspension effective\")]"));
                        if (check.Count > 0)
                        {
                            // errorMessage keeps the full suspension text in a field, whether or
                            // not this county is affected.
                            errorMessage = check[0].Text;
                            if (errorMessage.Contains("is suspended for"))
                            {
                                // The county test is a case-sensitive substring match against
                                // ho.County.
                                if (errorMessage.Contains(ho.County))
                                {
                                    // Suspended in ths County
                                    return true;
                                }
                                // Suspended for other if not this County
                                return false;
                            }
                            // Suspended for All if not this .. of "is suspended for"
                            return true;
                        }
                    }
                } else
                {
                    // no warning message
                    return false;
                }

            }
            catch { }

            return false;
        }

        /// <summary>
        /// Array positions are month, day and year. Only as many boxes are filled as the array has
        /// entries, and the month is skipped when it is an empty string. For {"", "5"}, only the
        /// day box is set. The method returns "NoPage" when the page is lost and "" otherwise,
        /// including when the array is null or the month box is absent.
        /// </summary>
        string SetInspectionDateMS(string[] IBHSinspectionDate)
        {
            if (browser.TextBoxByIdExists("txtLAInspectionMonth") && IBHSinspectionDate != null)
            {
                if (IBHSinspectionDate.Length >= 1 && IBHSinspectionDate[0] != "")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Inspection Date Month", LogFileName, false);
                    // Only the month entry also fires Change. The day fires key events, and the
                    // year fires only KeyPress.
                    if (browser.TextBoxByIdSetValue("txtLAInspectionMonth", IBHSinspectionDate[0], "Highlight", "NoRegEx", "Change", "KeyPress", "KeyUP") == "NoPage") return "NoPage";
                }
                if (IBHSinspectionDate.Length >= 2)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Inspection Date Day", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("txtLAInspectionDay", IBHSinspectionDate[1], "Highlight", "NoRegEx", "KeyPress", "KeyUP") == "NoPage") return "NoPage";
                }

                if (IBHSinspectionDate.Length >= 3)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Inspection Date Year", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("txtLAInspectionYear", IBHSinspectionDate[2], "Highlight", "NoRegEx", "KeyPress") == "NoPage") return "NoPage";
                }
            }
            return "";
        }
        /// <summary>
        /// Waits WaitToStart ticks, then, on Chrome only, polls the first open jQuery dialog div,
        /// or divUpdateWait when there is none. Polling continues while its style contains
        /// "display: block" and 30 seconds have not passed. The frame is reset to "main" afterwards
        /// so later lookups find the form.
        /// </summary>
        void WaitForSpinner(int WaitToStart)
        {
            infoBox.Update(browser.SafehWnd(), "Page is Working. . .", LogFileName, false);
            CF.WaitUsingTicks(WaitToStart);
            // Elapsed time is counted from here, after the initial wait, not from the start of the
            // call.
            DateTime start = DateTime.Now;

            // show processing message until done
            AutomateChrome chrome = browser as AutomateChrome;
            if (chrome != null)
            {
                // The method reattaches to the policy tabs page before looking for the spinner, so
                // the lookup runs against that page.
                browser.AttachToPageByURL("centauri-ins.com/Main/PolicyTabs", AttachToPageTimeoutLength);

                try
                {   
                    ReadOnlyCollection<IWebElement> check = chrome._driver.FindElements(By.XPath("//div[@class=\"ui-dialog ui-widget ui-widget-content ui-corner-all ui-draggable\"]"));
                    if (check.Count == 0)
                        check = chrome._driver.FindElements(By.XPath("//div[@id=\"divUpdateWait\"]"));

                    if (check.Count > 0)
                    {
                        var image = check[0];
                        string nameAttribute = image.GetAttribute("style");
                        // The element found once is polled again. If the page replaces it,
                        // GetAttribute throws, and the catch ends the wait early.
                        while (nameAttribute.Contains("display: block") && CF.ElapsedTime(start) < 30)
                        {
                            CF.WaitUsingTicks(1);
                            nameAttribute = image.GetAttribute("style");
                        }
                    }
                }
                catch { }
                browser.FrameAttachById("main");
            }
            // Polling stops near 30 seconds, so this only triggers when the attach and lookups
            // push the elapsed time past 45.
            if (CF.ElapsedTime(start) > 45)
                browser.CloseDialogNoTitle();  // jusr in case alert dialog is open
        }

        /// <summary>
        /// Copies the page's deductibles, limits, ordinance-law percentage, replacement-cost flag
        /// and effective date into PQ. The first three groups sit in separate try blocks so that a
        /// failure in one does not skip the others. The last lines are outside any try, so their
        /// exceptions reach the caller.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            try
            {

                // An exception anywhere in this block skips the limits that follow it, and PQ
                // keeps its earlier values for them.
                PQ.AllOtherPerils = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("dd_Deductible", "NoRegEx"));
                // Florida reads the hurricane deductible, and every other state reads wind/hail. A
                // value containing "$" is reduced by CF.GetNumbersOnly, and any other text, such
                // as excluded, is kept as shown but with the case normalized. A null selection
                // throws at ToLower and ends this block.
                if (ho.State == "FL")
                {
                    string deductibleText = browser.SelectListByIdGetSelection("dd_HurricaneDeductible");
                    if (!string.IsNullOrWhiteSpace(deductibleText) && deductibleText.Contains("$"))
                        PQ.HurricaneDeductible = CF.GetNumbersOnly(deductibleText);
                    else PQ.HurricaneDeductible = deductibleText;
                    if (PQ.HurricaneDeductible.ToLower()== "excluded") PQ.HurricaneDeductible = "Excluded";
                }
                else
                {
                    string deductibleText = browser.SelectListByIdGetSelection("dd_WindHailDeductible");
                    if (!string.IsNullOrWhiteSpace(deductibleText) && deductibleText.Contains("$"))
                        PQ.WindHailDeductible = CF.GetNumbersOnly(deductibleText);
                    else
                        PQ.WindHailDeductible = deductibleText;
                    if (PQ.WindHailDeductible.ToLower() == "excluded") PQ.WindHailDeductible = "Excluded";
                }
                PQ.CoverageA = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("DWELL_Limit"));
                PQ.CoverageB = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("OS_Limit"));
                PQ.CoverageC = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("PP_Limit"));
                // Dwelling-fire forms use FRV_Limit, or FRVALE_Limit when the form type contains
                // "3". Every other form reads LOU_Limit for Coverage D.
                if (ho.FormType.Contains("DP"))
                {
                    if (!ho.FormType.Contains("3"))
                        PQ.CoverageD = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("FRV_Limit"));
                    else
                        PQ.CoverageD = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("FRVALE_Limit"));
                } else
                {
                    PQ.CoverageD = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("LOU_Limit"));
                }
                PQ.CoverageE = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("PL_Limit"));
                PQ.CoverageF = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("MEDPM_Limit"));
            }
             catch
            {
            }
            try
            {
                
                AutomateChrome chrome = browser as AutomateChrome;
                if (chrome != null)
                {
                    // On forms other than DP-3, ORDLAWF checked gives 50%, ORDLAWT checked gives
                    // 25%, and neither gives 10%. On DP-3, only INCOR decides between 25% and 10%.
                    // Selenium returns the string "true" for a checked box.
                    if (!ho.FormType.Contains("DP-3"))
                    {
                        ReadOnlyCollection<IWebElement> check = chrome._driver.FindElements(By.XPath("//input[@id=\"ORDLAWF_CheckBox\"]"));
                        if (check.Count > 0 && check[0].GetAttribute("checked") == "true")
                        {
                            PQ.AdditionalLawOrdinance = "50%";
                        }
                        else
                        {
                            check = chrome._driver.FindElements(By.XPath("//input[@id=\"ORDLAWT_CheckBox\"]"));
                            if (check.Count > 0 && check[0].GetAttribute("checked") == "true")
                            {
                                PQ.AdditionalLawOrdinance = "25%";
                            }
                            else
                            {
                                PQ.AdditionalLawOrdinance = "10%";
                            }
                        }
                    }
                    else
                    {
                        ReadOnlyCollection<IWebElement> check = chrome._driver.FindElements(By.XPath("//input[@id=\"INCOR_CheckBox\"]"));
                        if (check.Count > 0 && check[0].GetAttribute("checked") == "true")
                        {
                            PQ.AdditionalLawOrdinance = "25%";
                        }
                        else
                        {
                            PQ.AdditionalLawOrdinance = "10%";
                        }
                    }

                }
            }
            catch
            {
            }
            try {
                AutomateChrome chrome = browser as AutomateChrome;
                if (chrome != null)
                {
                    ReadOnlyCollection<IWebElement> check = chrome._driver.FindElements(By.XPath("//input[@id=\"PPREP_CheckBox\"]"));
                    // A Star package in the package field counts as replacement cost even when the
                    // box is unchecked. The flag is only ever set true here, so a true value from
                    // an earlier read stays.
                    if (check.Count > 0 && (check[0].GetAttribute("checked") == "true" || package.Contains("Star")))
                    {
                        PQ.OptionalPersonalPropertyReplacementCost = true;
                    }

                }

            }
            catch
            {
            }

            PQ.HaveWindMit = ho.HaveWindMitForm;
            // If the span is blank, the effective date falls back to propertyPolicyEffectiveDate.
            PQ.EffectiveDate = CF.AddLeadingZerosToDate(browser.SpanByIdGetText("txtEffectiveDate", "NoRegEx").Trim());
            if (string.IsNullOrWhiteSpace(PQ.EffectiveDate)) PQ.EffectiveDate = propertyPolicyEffectiveDate;
            
            // All three deductibles are formatted last, including the one of the hurricane and
            // wind/hail pair that was not read this call, which is formatted as it already stood.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
            PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
        }

    }
}
