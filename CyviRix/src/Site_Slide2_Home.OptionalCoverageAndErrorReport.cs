/*
 * Drives the optional-coverages step of a quoting website through a browser wrapper, then reads
 * the premium and records the quote. OptionalCoveragePage fills each coverage control it can find
 * by its label and waits out the loading overlay after every change. It then compares the header
 * premium with the last saved premium in wo to decide whether to save a quote, loop through extra
 * packages, move on and log out, or wait for the user. ErrorReportPage handles the site's
 * system-error page in the same hands-free or manual way. The remaining helpers work only on the
 * Chrome wrapper, except SetPoolSizeSelectList and part of WaitForPageLoadingMask: they find
 * elements, click with fallbacks, log out, and wait for the loadingMask div. The methods share
 * state through instance fields such as fieldId, wo, package, packageAdded, runPackage and
 * addDesc.
 */
using System;
using Microsoft.Win32;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using CyviRix.Automation;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium;
using SeleniumExtras.WaitHelpers;

namespace CyviRix
{
    public sealed partial class Site_Slide2_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Returns "Closed Unexpectedly" as soon as any control setter reports "NoPage", and
        /// otherwise returns "". Coverage fields are filled only on the first visit; later visits
        /// only re-read the premium and act on it.
        /// </summary>
        private string OptionalCoveragePage()
        {
            infoBox.Update(browser.SafehWnd(), "Optional Coverage Page..", LogFileName);

            if (!OptionalCoveragePageVisited)
            {
                // The flag is set before any field is touched, so a pass that returns early part
                // way through still makes later visits skip the filling.
                OptionalCoveragePageVisited = true;

                if (HO3 == true)
                {
                    // A package is applied only on HO3 forms and only when a package name is
                    // given. The package select is located through the label's target id plus
                    // fieldIdSuffix, as every control on this page is.
                    if (!string.IsNullOrWhiteSpace(package))
                    {
                        fieldId = browser.LabelByTextGetFor("Select Package");
                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Package", LogFileName);

                            if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, package, "Highlight") == "NoPage") return "Closed Unexpectedly";
                            WaitForPageLoadingMask();
                        }

                        // Any package other than "Standard" adds a note to the quote description
                        // kept in addDesc.
                        if (package != "Standard")
                            addDesc += " Quote includes " + package + " package";
                    }
                }

                // Each block below follows the same pattern. The control id comes from the label's
                // target, and a missing label skips that field without a message, so form variants
                // that lack some fields still go through. Radio ids are built as fieldId + "_" +
                // "1" or "0" + fieldIdSuffix. For example, a label that targets "abc" with
                // WaterBackup true clicks "abc_1" followed by the suffix.
                fieldId = browser.LabelByTextGetFor("Water Back-Up and Sump Discharge or Overflow Coverage");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    radioButtonValue = ho.WaterBackup == true ? "1" : "0";
                    infoBox.Update(browser.SafehWnd(), "Setting Water Back-Up and Sump Discharge or Overflow Coverage", LogFileName);
                    if (browser.RadioButtonByIdClick(fieldId + "_" + radioButtonValue + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                // Non-DP3 forms set Water Damage Exclusion and then Limited Water Damage here. DP3
                // forms set the same pair further down, after the fungi limit, in the reverse
                // order.
                if (DP3 != true)
                {
                    fieldId = browser.LabelByTextGetFor("Water Damage Exclusion");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        radioButtonValue = waterDamageExclusion == true ? "1" : "0";
                        infoBox.Update(browser.SafehWnd(), "Setting Water Damage Exclusion", LogFileName);
                        if (browser.RadioButtonByIdClick(fieldId + "_" + radioButtonValue + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }

                    fieldId = browser.LabelByTextGetFor("Limited Water Damage");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        radioButtonValue = limitedWaterDamage == true ? "1" : "0";
                        infoBox.Update(browser.SafehWnd(), "Setting Limited Water Damage", LogFileName);
                        if (browser.RadioButtonByIdClick(fieldId + "_" + radioButtonValue + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }
                }

                fieldId = browser.LabelByTextGetFor("Equipment Breakdown");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    radioButtonValue = ho.EquipmentBreakdown == true ? "1" : "0";
                    infoBox.Update(browser.SafehWnd(), "Setting Equipment Breakdown", LogFileName);
                    if (browser.RadioButtonByIdClick(fieldId + "_" + radioButtonValue + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }
                
                fieldId = browser.LabelByTextGetFor("Service Line");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    radioButtonValue = ho.ServiceLine == true ? "1" : "0";
                    infoBox.Update(browser.SafehWnd(), "Setting Service Line", LogFileName);
                    if (browser.RadioButtonByIdClick(fieldId + "_" + radioButtonValue + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Animal Liability");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    // The Animal Liability answer is taken from the DogLiability flag.
                    radioButtonValue = ho.DogLiability == true ? "1" : "0";
                    infoBox.Update(browser.SafehWnd(), "Setting Animal Liability", LogFileName);
                    if (browser.RadioButtonByIdClick(fieldId + "_" + radioButtonValue + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }
                
                fieldId = browser.LabelByTextGetFor("Identity Theft");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    radioButtonValue = ho.IdentityTheft == true ? "1" : "0";
                    infoBox.Update(browser.SafehWnd(), "Setting Identity Theft", LogFileName);
                    if (browser.RadioButtonByIdClick(fieldId + "_" + radioButtonValue + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Ordinance or Law");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Ordinance or Law", LogFileName);
                    // On DP3 forms, Ordinance or Law is a yes/no radio that is "yes" whenever
                    // AdditionalLawOrdinance has any text. Other forms treat it as a select and
                    // set it to the ordinanceOrLaw value.
                    if (DP3 == true)
                    {
                        radioButtonValue = !string.IsNullOrWhiteSpace(ho.AdditionalLawOrdinance) ? "1" : "0";
                        if (browser.RadioButtonByIdClick(fieldId + "_" + radioButtonValue + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                    }
                    else
                    {
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, ordinanceOrLaw, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }

                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Loss Assessment Limit");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment Limit", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, lossAssessment, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Additional Coverage A");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    radioButtonValue = ho.IncreaseReplacementCostOnDwelling == true ? "1" : "0";
                    infoBox.Update(browser.SafehWnd(), "Setting Additional Coverage A", LogFileName);
                    if (browser.RadioButtonByIdClick(fieldId + "_" + radioButtonValue + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }
                
                fieldId = browser.LabelByTextGetFor("Screen Enclosure Coverage - Hurricane");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    // Answers "yes" whenever screenEnclosureCoverage holds any non-whitespace
                    // text, whatever that text is.
                    radioButtonValue = !string.IsNullOrWhiteSpace(screenEnclosureCoverage) ? "1" : "0";
                    infoBox.Update(browser.SafehWnd(), "Setting Screen Enclosure Coverage - Hurricane", LogFileName);
                    if (browser.RadioButtonByIdClick(fieldId + "_" + radioButtonValue + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }
                
                fieldId = browser.LabelByTextGetFor("Sinkhole Coverage");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    radioButtonValue = ho.SinkholeCoverage == true ? "1" : "0";
                    infoBox.Update(browser.SafehWnd(), "Setting Sinkhole Coverage", LogFileName);
                    if (browser.RadioButtonByIdClick(fieldId + "_" + radioButtonValue + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Personal Injury Coverage");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    radioButtonValue = ho.PersonalInjuryCoverage == true ? "1" : "0";
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Injury Coverage", LogFileName);
                    if (browser.RadioButtonByIdClick(fieldId + "_" + radioButtonValue + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Personal Property Replacement Cost");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    radioButtonValue = ho.OptionalPersonalPropertyReplacementCost == true ? "1" : "0";
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName);
                    if (browser.RadioButtonByIdClick(fieldId + "_" + radioButtonValue + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }
                    

                // The HO6 and DP3 branches exclude each other, and HO6 is checked first.
                if (HO6 == true)
                {
                    fieldId = browser.LabelByTextGetFor("Unit-Owners Rental to Others");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        // Answers "1" only when UsageType is exactly "Rental"; the string
                        // comparison is ordinal and case-sensitive.
                        radioButtonValue = ho.UsageType == "Rental" ? "1" : "0";
                        infoBox.Update(browser.SafehWnd(), "Setting Unit-Owners Rental to Others", LogFileName);
                        if (browser.RadioButtonByIdClick(fieldId + "_" + radioButtonValue + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }

                    fieldId = browser.LabelByTextGetFor("Unit-Owners Coverage A - Special Coverage");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        // This answer is inverted: excludeSpCovA true selects "0", and false or
                        // null selects "1".
                        radioButtonValue = excludeSpCovA == true ? "0" : "1";
                        infoBox.Update(browser.SafehWnd(), "Setting Unit-Owners Coverage A - Special Coverage", LogFileName);
                        if (browser.RadioButtonByIdClick(fieldId + "_" + radioButtonValue + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }
                }
                else if (DP3 == true)
                {
                    fieldId = browser.LabelByTextGetFor("Vacancy Endorsement");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        radioButtonValue = ho.UsageType == "Vacant" ? "1" : "0";
                        infoBox.Update(browser.SafehWnd(), "Setting Vacancy Endorsement", LogFileName);
                        if (browser.RadioButtonByIdClick(fieldId + "_" + radioButtonValue + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }

                    // The DP3 loss-assessment field receives the same lossAssessment value that
                    // the "Loss Assessment Limit" field used above.
                    fieldId = browser.LabelByTextGetFor("Loss Assessment Coverage");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment Coverage", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, lossAssessment, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }
                }

                fieldId = browser.LabelByTextGetFor("Limited Fungi, Wet or Dry Rot or Bacteria Coverage");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Limited Fungi, Wet or Dry Rot or Bacteria Coverage", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, fungiMold, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                if (DP3 == true)
                {
                    fieldId = browser.LabelByTextGetFor("Limited Water Damage");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        radioButtonValue = limitedWaterDamage == true ? "1" : "0";
                        infoBox.Update(browser.SafehWnd(), "Setting Limited Water Damage", LogFileName);
                        if (browser.RadioButtonByIdClick(fieldId + "_" + radioButtonValue + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }

                    fieldId = browser.LabelByTextGetFor("Water Damage Exclusion");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        radioButtonValue = waterDamageExclusion == true ? "1" : "0";
                        infoBox.Update(browser.SafehWnd(), "Setting Water Damage Exclusion", LogFileName);
                        if (browser.RadioButtonByIdClick(fieldId + "_" + radioButtonValue + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }
                }
            }

            // The premium is read from the page header and filtered through
            // CF.GetNumbersAndDecimalOnly before the comparisons below.
            var prem = CF.GetNumbersAndDecimalOnly(browser.DivByIdGetText("headerPremium"));

            // A quote is saved only when a premium is present, is not the text "0", and either
            // differs from wo or a package switch is pending. Without the packageAdded term, a
            // package that leaves the premium unchanged would never be saved.
            if (!string.IsNullOrWhiteSpace(prem) && prem != "0" && (prem != wo || packageAdded))
            {
                // wo now holds the saved premium, so the checks in this method and in the wait
                // loop below can detect a change.
                wo = prem;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);

                // The coverages, quote number and premium are loaded into PQ before CreateQuote is
                // called in either branch.
                GetCurrentCoverages();
                //Gets the quote number to be used in the QG
                var quoteNumber = browser.DivByIdGetText("activeAccountReferenceId");
                PQ.PolicyId = quoteNumber;
                PQ.PremiumText = wo;

                if (handsFree)
                {
                    CreateQuote();

                    // In the hands-free package loop, a first pass with package "" saves the plain
                    // quote and switches to "Slide Your Terms". The next pass saves that quote and
                    // switches to "Slide Your Terms Plus", clearing runPackage. The third pass
                    // saves again and falls through to Next and logout.
                    if (HO3 == true && runPackage)
                    {
                        if (package == "")
                        {
                            packageAdded = true;
                            package = "Slide Your Terms";
                            // originalAddDesc keeps the description without any package note, so
                            // the second switch replaces the note instead of adding a second one.
                            originalAddDesc = addDesc;
                            addDesc += " Quote includes " + package + " package";
                        }
                        else if (package == "Slide Your Terms")
                        {
                            // Clearing runPackage makes the pass after "Slide Your Terms Plus"
                            // skip this block and leave the site.
                            runPackage = false;
                            package = "Slide Your Terms Plus";
                            addDesc = originalAddDesc;
                            addDesc += " Quote includes " + package + " package";
                        }
                        fieldId = browser.LabelByTextGetFor("Select Package");
                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Package", LogFileName);

                            if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, package, "Highlight") == "NoPage") return "Closed Unexpectedly";
                            WaitForPageLoadingMask();
                        }

                        // Returning right after Previous skips the wait loop and the wo reset
                        // below, so wo still holds this premium on the next pass. packageAdded
                        // then makes that pass save even if the premium is unchanged.
                        infoBox.Update(browser.SafehWnd(), "Clicked Previous Button", LogFileName);
                        browser.SpanByTextClick("Previous", "Highlight");

                        WaitForPageLoadingMask();

                        CF.WaitUsingTicks(3);

                        return "";
                    }
                    
                    infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                    browser.SpanByTextClick("Next", "Highlight");

                    WaitForPageLoadingMask();

                    // The home link is clicked only when it exists. LogoutAndClose is then given 6
                    // seconds, rather than its default of 3, to find the logout control.
                    if (browser.LinkByIdExists("id_MainActions_Home"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Navigating to homepage.", LogFileName);
                        browser.LinkByIdClick("id_MainActions_Home");

                        WaitForPageLoadingMask();

                        browser.WaitForComplete();
                    }

                    LogoutAndClose(6);

                    infoBox.Update(browser.SafehWnd(), "", LogFileName); 
                }
                else
                {
                    // In manual mode, CreateQuote runs between two prompts, and the user is left
                    // to navigate and close the site.
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Navigate to Home, logout, and close site to continue with next quote", LogFileName, true);
                }
            }
            else
            {
                // Without a usable premium, a hands-free run records a zero quote only when both
                // the current premium and wo are blank. A "0" premium, or one equal to the quote
                // already saved, closes the site without a new entry.
                if (handsFree)
                {
                    if (string.IsNullOrWhiteSpace(prem) && string.IsNullOrWhiteSpace(wo))
                            CreateZeroQuote("Error Getting Premium");

                    browser.LinkByTextClick("LOGOUT");

                    CF.WaitUsingTicks(1);

                    // Any exception from closing the browser is ignored, so the run continues
                    // either way.
                    try
                    {
                        browser.Close();
                    }
                    catch
                    {
                    }

                    return "";
                }

                infoBox.Update(browser.SafehWnd(), "No Premium found. Fix errors or close site to continue with next quote", LogFileName, true);
            }

            // Once CheckForErrors returns true, it is not called again for the rest of the wait
            // loop.
            errorFound = false;

            // Polls while the page title stays "Optional Coverages" and neither global skip nor
            // cancel is set. The loop also exits once the header premium differs from wo and is
            // not "0", for example after the user edits a coverage and the site shows a new
            // premium.
            while ((browser.DivByIdGetText("pageTitle") == "Optional Coverages") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                var premString = string.Empty;

                if (!errorFound) errorFound = CheckForErrors("Optional Coverages");

                premString = CF.GetNumbersAndDecimalOnly(browser.DivByIdGetText("headerPremium"));

                if (premString != wo && premString != "0")
                {
                    break;
                }
            }

            //This is used because sometimes the premium is available before the data has finished processing. 
            //After it is processed the premium will be invalid but the page will not update until something is clicked
            //or $0 premium was generated
            wo = null;

            // The overlay wait runs even after the loop ends because of a page change, so the next
            // step starts with no loading mask showing.
            WaitForPageLoadingMask();

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// In hands-free mode, submits the site's error report if the button is present, records a
        /// zero quote with the error text, marks the quote invalid and logs out. In manual mode, it
        /// only tells the user. Both paths then wait for the report button to disappear or for a
        /// global skip or cancel.
        /// </summary>
        private string ErrorReportPage()
        {
            infoBox.Update(browser.SafehWnd(), "System Error Page", LogFileName);

            if (handsFree)
            {
                if(browser.SpanByTextExists("Submit Error Report"))
                    browser.SpanByTextClick("Submit Error Report");

                infoBox.Update(browser.SafehWnd(), "Website Error", LogFileName);

                // The zero quote is created before the logout, so the error entry is recorded even
                // if closing the site fails part way through.
                CreateZeroQuote("A system error has occurred on the website. A report was submitted to Slide.");
                valid = false;

                // Log out
                LogoutAndClose();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "A system error has occurred on the website. Report Error if desired, then close site to continue with next quote.", LogFileName, true);
            }

            while (browser.SpanByTextExists("Submit Error Report") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            return "";
        }

        /// <summary>
        /// Works only on the Chrome wrapper; for any other browser it returns false and element
        /// stays null. It builds an XPath from tag, attribute and value, with tag "*" matching any
        /// element and attribute defaulting to "id". It waits up to maxWait seconds for the element
        /// to exist.
        /// </summary>
        private bool TryGetElementByTagAndAttributeValue(string value, out IWebElement element, string tag = "*", string attribute = "id", bool useRegEx = false, int maxWait = 3)
        {
            Logging.writeLog("Trying to get an ELEMENT with: " + tag + " by " + attribute + " with value: " + value, LogFileName);

            bool elementFound = false;
            element = null;

            if (browser is AutomateChrome chromeInstance)
            {
                var xPath = XPathBuilder.Create(value, LogFileName, tag, attribute, 0, useRegEx);
                try
                {
                    var wait = new WebDriverWait(chromeInstance._driver, TimeSpan.FromSeconds(maxWait));
                    element = wait.Until(ExpectedConditions.ElementExists(By.XPath(xPath)));
                    elementFound = true;
                }
                catch (Exception exp)
                {
                    // After a timeout or any other wait failure, it makes one immediate
                    // FindElement attempt. An exception there is swallowed, leaving element null
                    // and the result false.
                    Logging.writeLog("Error while trying to get an element by value: " + exp.Message, LogFileName);
                    try
                    {
                        element = chromeInstance._driver.FindElement(By.XPath(xPath));
                        elementFound = true;
                    }
                    catch { }
                }
            }
            return elementFound;
        }

        /// <summary>
        /// Acts only on the Chrome wrapper; for other browsers it does nothing.
        /// </summary>
        private void LogoutAndClose(int maxWait = 3)
        {
            IWebElement logoutButton = null;
            infoBox.Update(browser.SafehWnd(), "Closing Site", LogFileName);

            if (browser is AutomateChrome)
            {
                var chromeInstance = browser as AutomateChrome;

                try
                {
                    // Moves the mouse over the loggedInUser element, then waits up to maxWait
                    // seconds for id_sso_logout to exist. Any failure here is logged and leaves
                    // logoutButton null.
                    IWebElement loggedInUser = chromeInstance._driver.FindElement(By.Id("loggedInUser"));
                    chromeInstance.actions.MoveToElement(loggedInUser).Perform();

                    var wait = new WebDriverWait(chromeInstance._driver, TimeSpan.FromSeconds(maxWait));
                    logoutButton = wait.Until(ExpectedConditions.ElementExists(By.Id("id_sso_logout")));
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error while finding logout button: " + e.Message, LogFileName);
                }

                // The browser is closed whether or not the logout control was found. When it was
                // found, the click goes through ClickElement with its fallbacks and an overlay
                // wait before the close.
                if (logoutButton != null)
                {
                    ClickElement(logoutButton, chromeInstance, false, true);
                    browser.Close();
                    Logging.writeLog("Logout complete", LogFileName);
                }
                else
                {
                    browser.Close();
                }
            }
        }

        /// <summary>
        /// Escalates through three kinds of click: a plain WebDriver click, then a real mouse click
        /// through Actions, then a JavaScript click. Passing forceJava skips straight to the
        /// JavaScript click. When waitForLoader is true, it always finishes with an overlay wait,
        /// whichever click path ran.
        /// </summary>
        private void ClickElement(IWebElement element, AutomateChrome chrome, bool forceJava = false, bool waitForLoader = false)
        {
            bool interceptExceptionFound = false;
            if (!forceJava)
            {
                try
                {// Try a normal click
                    element.Click();
                    Logging.writeLog($"CLICKED element: {element}", LogFileName);
                }
                catch (ElementClickInterceptedException)
                {
                    Logging.writeLog("Click was intercepted, trying a physical click.", LogFileName);
                    try
                    {// Try a real mouse click
                        chrome.actions.MoveToElement(element).Click().Build().Perform();
                        Logging.writeLog($"CLICKED element: {element}", LogFileName);
                        // After the mouse click, an element that is still displayed is treated as
                        // not clicked. The rethrown exception is caught just below, which turns on
                        // the JavaScript fallback.
                        if (element.Displayed)
                        {
                            Logging.writeLog($"Element was not clicked: {element}", LogFileName);
                            throw new ElementClickInterceptedException();
                        }
                    }
                    catch (ElementClickInterceptedException)
                    {// Physical click failed, so force js click
                        Logging.writeLog("Physical click was intercepted, trying a javascript click.", LogFileName);
                        interceptExceptionFound = true;
                    }
                    catch (StaleElementReferenceException)
                    {
                        // A stale element after the mouse click means the page has changed under
                        // it. This counts as a completed click, so no JavaScript click follows.
                        Logging.writeLog($"Element was detached after the physical click: {element}", LogFileName);
                    }
                    catch (ElementNotInteractableException exp)
                    {
                        // A non-interactable element after the mouse click is only logged, with no
                        // JavaScript fallback. This differs from the outer handler below, which
                        // does fall back.
                        Logging.writeLog($"Element was not interactable: {exp}", LogFileName);
                    }
                }
                catch (ElementNotInteractableException exp)
                {
                    Logging.writeLog($"Element was not interactable: {exp}", LogFileName);
                    interceptExceptionFound = true;
                }
            }

            // JavaScript-click failures are logged and not rethrown, so callers never see a click
            // exception from this method.
            if (interceptExceptionFound || forceJava)
            {
                try
                {// Javascript click
                    chrome.js.ExecuteScript("arguments[0].click();", element);
                    Logging.writeLog($"CLICKED element: {element}", LogFileName);
                }
                catch (ElementClickInterceptedException e)
                {
                    Logging.writeLog("Javascript click was intercepted: " + e.Message, LogFileName);
                }
                catch (ElementNotInteractableException exp)
                {
                    Logging.writeLog($"Element was not interactable: {exp}", LogFileName);
                }
            }

            if (waitForLoader)
            {
                WaitForPageLoadingMask();
            }
        }
        /// <summary>
        /// Chrome path: waits up to 1 second for the loadingMask div to become visible, and returns
        /// at once if it never does. If the mask's style contains "Block", it waits up to maxWait
        /// seconds for that text to leave the style; otherwise it waits for the mask to become
        /// invisible. An empty style means no further wait. Every timeout is swallowed, so callers
        /// carry on after maxWait even if the mask remains.
        /// </summary>
        private void WaitForPageLoadingMask(int maxWait = 35)
        {
            if (browser is AutomateChrome chrome)
            {
                var xPath = XPathBuilder.Create("loadingMask", LogFileName, "div", "@id", 0, false, false);
                IWebElement loaderElement = null;
                try
                {
                    var wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(1));
                    loaderElement = wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(xPath)));
                }
                catch
                {
                }

                if (loaderElement != null)
                {
                    string style = "";
                    try
                    {
                        style = loaderElement.GetAttribute("style");
                    }
                    catch
                    {
                    }
                    if (!string.IsNullOrWhiteSpace(style))
                    {
                        if (style.Contains("Block"))
                        {
                            try
                            {
                                var wait2 = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(maxWait));
                                wait2.Until(ExpectedConditionsExtensions.TextToBeGoneInElementStyle(loaderElement, "Block"));
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            try
                            {
                                var wait3 = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(maxWait));
                                wait3.Until(ExpectedConditions.InvisibilityOfElementLocated(By.XPath(xPath)));
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            else if (browser.DivByIdExists("loadingMask"))
            {
                if (browser.DivByIdGetDisplayValue("loadingMask").Contains("Block"))
                {
                    var time1 = DateTime.Now;

                    while (browser.DivByIdGetDisplayValue("loadingMask").Contains("Block") && CF.ElapsedTime(time1) < 35)
                        CF.WaitUsingTicks(1);
                }
                CF.WaitUsingTicks(2);
            }
        }
        /// <summary>
        /// Sets the pool size select from poolSize and reads it back. A blank value or "(Select)"
        /// means the value was not taken, so poolSize is overwritten with GetPoolSize(ho.Pool,
        /// true) and set once more, with no further check. Returns "Closed Unexpectedly" on
        /// "NoPage" and "" otherwise, including when no Pool Size label exists.
        /// </summary>
        private string SetPoolSizeSelectList()
        {
            fieldId = browser.LabelByTextGetFor("Pool Size");
            if (!string.IsNullOrWhiteSpace(fieldId))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Pool Size", LogFileName);

                if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, poolSize, "Highlight") == "NoPage") return "Closed Unexpectedly";
                WaitForPageLoadingMask();

                var sPoolSizeFromHtml = browser.TextBoxByIdGetValue(fieldId + fieldIdSuffix);
                
                if (string.IsNullOrWhiteSpace(sPoolSizeFromHtml) || sPoolSizeFromHtml == "(Select)")
                {
                    poolSize = GetPoolSize(ho.Pool, true);
                    infoBox.Update(browser.SafehWnd(), "Setting Pool Size", LogFileName);

                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, poolSize, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }
            }
            return "";
        }
    }
}
