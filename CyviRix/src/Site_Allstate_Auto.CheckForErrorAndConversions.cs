/*
 * Handles Allstate quoting pages in two ways. CheckForError reads whichever error banner the
 * current page shows, matches its text against known messages, and refills fields or clicks
 * buttons to clear it. The other methods translate the program's submitted values (coverage
 * limits, deductibles, vehicle and driver facts) into the option text the Allstate forms expect.
 * The error handler uses the shared browser, siteAutosList, driversList, handsFree, NextSite and
 * CancelQuoting state. Several converters read autoPolicy.GarageState so that Texas gets its own
 * tables. An unrecognised error produces a zero quote, and the handler then waits until the error
 * clears or quoting moves on.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text.Json;
using System.Net.Http; 
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using AngleSharp.Html.Parser;
using Newtonsoft.Json;
using RestSharp;
using CyviRix.Automation;
using static CyviRix.QRGlobals;


namespace CyviRix
{
    public sealed partial class Site_Allstate_Auto : WebSiteAutoCarrier
    {
        // When there is a General Error on a page, this will read through the error on the page
        private void CheckForError()
        {
            // The whole handler sits in one try whose catch swallows every exception. Any failed
            // lookup, out-of-range index or throwing string call therefore ends the method
            // quietly, leaves the page as it was, and gives the caller no signal.
            try
            {
                // The URL picks which page layout to read. Pages on this host use the c-alert
                // banner; every other page falls to the span and table-cell checks in the else
                // branch.
                if (browser.GETURL().Contains("iaadvisorpro.allstate.com"))
                {
                    // Nothing is done unless the alert icon div is on the page. With no icon the
                    // method returns without reading any text.
                    if (browser.DivByClassExists("c-alert__icon"))
                    {
                        // The message_0 element is tried first. When its text is blank, the code
                        // falls back to walking the DOM around the alert icon.
                        var error = browser.ElementByIdGetText("message_0");
                        if (String.IsNullOrWhiteSpace(error))
                        {
                            // The DOM walk needs the concrete driver wrapper, so it is repeated
                            // for Chrome and Edge. Any other browser type keeps the blank text
                            // from message_0.
                            if (browser is AutomateChrome)
                            {
                                // Any lookup failure in this block is swallowed and error keeps
                                // its earlier blank value, so the later checks see no text.
                                try
                                {
                                    // First find the required error symbol
                                    var redSymbol = (browser as AutomateChrome).FindElementByXPath("//div[@class=\"c-alert__icon\"]");
                                    // Selenium's FindElement throws when nothing matches, so this
                                    // line acts as a gate. The message is read only when the icon
                                    // holds an element whose fill attribute contains that value;
                                    // otherwise control jumps to the empty catch.
                                    var redError = redSymbol.FindElement(By.XPath(".//*[contains(@fill, \"cf102d\")]")); 
                                    // Now find the full error message
                                    redSymbol = (browser as AutomateChrome).NextSibling(redSymbol);
                                    // FindElement returns the first match, so when the banner
                                    // lists several messages only the first li under the icon's
                                    // next sibling is used.
                                    var errorMsg = redSymbol.FindElement(By.XPath(".//li"));
                                    error = errorMsg.Text; 
                                }
                                catch 
                                { 
                                }
                                
                            }
                            else if (browser is AutomateEdge)
                            {
                                // Same walk as the Chrome branch, done through the Edge wrapper,
                                // with failures likewise swallowed.
                                try
                                {
                                    // First find the required error symbol
                                    var redSymbol = (browser as AutomateEdge).FindElementByXPath("//div[@class=\"c-alert__icon\"]");
                                    var redError = redSymbol.FindElement(By.XPath(".//*[contains(@fill, \"cf102d\")]"));

                                    // Now find the full error message
                                    redSymbol = (browser as AutomateEdge).NextSibling(redSymbol);
                                    var errorMsg = redSymbol.FindElement(By.XPath(".//li"));
                                    error = errorMsg.Text;
                                }
                                catch
                                {
                                }

                            }
                        }

                        // The duplicate-VIN message is tolerated once. The first time, the page is
                        // given time to settle, the flag is cleared and the method returns. On
                        // later occurrences the flag is false, so the text runs through the checks
                        // below and, matching none of them, reaches the unknown-error branch.
                        if (error == "VIN - This Vehicle already exists in the workspace" && FirstTimeVehicleAlreadyAddedError)
                        {
                            // Waits on page completion with a limit of 10, then five more ticks,
                            // before the flag is cleared.
                            browser.WaitForComplete(10);
                            CF.WaitUsingTicks(5);
                            FirstTimeVehicleAlreadyAddedError = false;
                            return;
                        }

                        // Uses Contains, so extra text around the reorder message still matches.
                        // If the reorder button is absent, the text falls through to the checks
                        // below.
                        if (error.Contains("Must Reorder CCDB/LIS due to change in Primary Insured and/or Spouse information."))
                        {
                            if (browser.ButtonByIdExists("rp-auto-lis-reorder"))
                            {
                                if (browser.ButtonByIdClick("rp-auto-lis-reorder") == "NoPage") { return; } // The click failed due to the page closing
                                CF.WaitUsingTicks(2);
                                // Returning right after the click means any other message still on
                                // the page is not handled in this call.
                                return;
                            }

                        }

                        // A blank error at this point means the icon was present but no text could
                        // be read, and the method then does nothing.
                        if (!String.IsNullOrWhiteSpace(error))
                        {
                            // These two messages are informational and are left on screen.
                            // Returning keeps them out of the unknown-error branch, which would
                            // create a zero quote.
                            if (error.Contains("An email will be sent to customers either confirming their eBill and") ||
                                error.Contains("Auto: Please verify Your Choice Package"))
                            {
                                return;
                            }
                            // The preset-value notice is closed through the alert's dismiss
                            // button. If the lookup or click throws, or the browser is neither
                            // Chrome nor Edge, the text falls through and, matching nothing later,
                            // ends in the unknown-error branch.
                            if (error.Contains("preset value applied due to line placement"))
                            {
                                // Need to click the blue X to close
                                if (browser is AutomateChrome)
                                {
                                    try
                                    {
                                        // The dismiss button is found by its aria-label. A
                                        // successful click returns, so the dismissed notice is
                                        // never counted as an unknown error.
                                        var blueX = (browser as AutomateChrome).FindElementByXPath("//button[@aria-label=\"Dismiss Alert\"]");
                                        (browser as AutomateChrome).ClickElement(blueX);
                                        return;
                                    }
                                    catch
                                    {
                                    }
                                }
                                else if (browser is AutomateEdge)
                                {
                                    try
                                    {
                                        var blueX = (browser as AutomateEdge).FindElementByXPath("//button[@aria-label=\"Dismiss Alert\"]");
                                        (browser as AutomateEdge).ClickElement(blueX);
                                        return;
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            // A missing miles-to-work value is refilled for each vehicle whose
                            // field exists and is blank, then Continue is clicked. This branch
                            // always returns, so none of the later branches run for this message.
                            if (error.Contains("Miles To Work (Vehicle"))
                            {
                                // When no DistanceOneWay box is found by the regex lookup, the
                                // Miles To Work link is clicked first to bring the fields up.
                                if (!browser.TextBoxByIdExists("DistanceOneWay.NumUnits", "UseRegEx"))
                                {
                                    browser.LinkByTextClick("Miles To Work", "UseRegEx");
                                }
                                // The loop index doubles as the PersVeh index, so the page's
                                // vehicle order must match siteAutosList. For example, i = 1
                                // targets QuoteOrPolicy.PersVeh[1].DistanceOneWay.NumUnits.
                                for (int i = 0; i < siteAutosList.Count; i++)
                                {
                                    var milesId = String.Format("QuoteOrPolicy.PersVeh[{0}].DistanceOneWay.NumUnits", i);
                                    // Only empty fields are written, so values the page already
                                    // holds are kept.
                                    if (browser.TextBoxByIdExists(milesId) && String.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(milesId)))
                                    {
                                        var milesOneWay = siteAutosList[i].MilesOneWay;
                                        if (String.IsNullOrWhiteSpace(milesOneWay)) milesOneWay = siteAutosList[i].MilesOneWay;
                                        // A vehicle with no miles value gets 10, so the required
                                        // field is never left blank.
                                        if (String.IsNullOrWhiteSpace(milesOneWay)) milesOneWay = "10";
                                        infoBox.Update(browser.SafehWnd(), "Setting Miles to Work/School again", LogFileName);
                                        // A NoPage result means the page went away, so the method
                                        // stops instead of clicking Continue on a closed page.
                                        if (browser.TextBoxByIdSetValue(milesId, milesOneWay, "Highlight", "NoRegEx", "Change") == "NoPage") { return; }
                                    }
                                }
                                infoBox.Update(browser.SafehWnd(), "Clicking Continue", LogFileName);
                                if (browser.ButtonByIdClick("rp-auto-coverages-btn", "Highlight") == "NoPage") { return; } // The click failed due to the page closing
                                CF.WaitUsingTicks(3);
                                return;
                            }
                            // The vehicle number comes from the digits in the message and is made
                            // zero-based. If the digits come back as "2", siteAutosList[1] is read
                            // and PersVeh[1].CostNewAmt.Amt is filled. A "0" result means the
                            // vehicle cannot be identified; because the branches form an
                            // if/else-if chain, the method then ends with no action.
                            if (error.Contains("PGS not available for Vehicle"))
                            {
                                var v = CF.GetNumbersOnly(error);
                                if (v != "0")
                                {
                                    // A vehicle number larger than siteAutosList throws
                                    // ArgumentOutOfRangeException, which the outer catch absorbs.
                                    var auto = siteAutosList[CF.ConvertStringToInteger(v) - 1];

                                    // Cost new is reduced to its digits, and a "0" result is
                                    // replaced with 21000 so the field is not submitted empty.
                                    var costNew = CF.GetNumbersOnly(auto.CostNewValue);
                                    if (costNew == "0") costNew = "21000";
                                    infoBox.Update(browser.SafehWnd(), "Setting Vehicle Original Cost New", LogFileName);
                                    if (browser.TextBoxByIdSetValue(String.Format("QuoteOrPolicy.PersVeh[{0}].CostNewAmt.Amt", (CF.ConvertStringToInteger(v) - 1)), costNew, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") { return; }

                                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                                    if (browser.ButtonByIdClick("rp-auto-coverages-btn", "Highlight", "NoWait") == "NoPage") { return; } // The click failed due to the page closing
                                    CF.WaitUsingTicks(1);
                                    return;
                                }
                                else
                                {
                                    // We don't know which vehicle the error is for 
                                }
                            }
                            else if (error.Contains(" The Territory Selection previously entered is no longer valid"))
                            {
                                // For every vehicle that has a territory list, the second entry
                                // returned for that list is chosen. A list with fewer than two
                                // entries throws, and the outer catch ends the method.
                                for (int i = 0; i < siteAutosList.Count; i++)
                                {
                                    if (browser.SelectListByIdExists(String.Format("QuoteOrPolicy.PersVeh[{0}].VehLocation.Addr.TerritoryCd.SrcCd", i)))
                                    {
                                        var selectedTerritory = browser.SelectListByIdGetAllSelectionsReturnList(String.Format("QuoteOrPolicy.PersVeh[{0}].VehLocation.Addr.TerritoryCd.SrcCd", i));
                                        infoBox.Update(browser.SafehWnd(), "Setting Territory", LogFileName);
                                        if (browser.SelectListByIdSetBySelection(String.Format("QuoteOrPolicy.PersVeh[{0}].VehLocation.Addr.TerritoryCd.SrcCd", i), selectedTerritory[1], "Highlight", "NoRegEx") == "NoPage") { return; }
                                    }
                                }
                                // In hands-free mode the page is advanced automatically. Otherwise
                                // the user is prompted to check the entries and continue by hand,
                                // and the method returns without waiting.
                                if (handsFree)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Clicking Continue", LogFileName);
                                    if (browser.ButtonByIdClick("rp-auto-TerritoryAdjustment-Button", "Highlight", "NoRegEx") == "NoPage") { return; } // The click failed due to the page closing
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue.", LogFileName, true);
                                }
                            }
                            else if (error.Contains("Is Driver a Good Student? - This is required"))
                            {
                                // The driver is found when the message starts with the upper-cased
                                // first name and contains the upper-cased last name, which relies
                                // on the page printing names in capitals. The first matching
                                // driver wins, and its list index is also the PersDriver index in
                                // the radio name.
                                for (int i = 0; i < driversList.Count; i++)
                                {
                                    if (error.StartsWith(driversList[i].NameFirst.ToUpper()) && error.Contains(driversList[i].NameLast.ToUpper()))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Good Student", LogFileName);
                                        var v = driversList[i].GoodStudent;
                                        // The driver's GoodStudent value is turned into text with
                                        // ToString and used as the radio value, so the page's
                                        // radio values must use that same text.
                                        if (browser.RadioButtonByNameAndValueClick(String.Format("auto#109_QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.GoodStudentInd", i), v.ToString(), "Highlight") == "NoPage") { return; } // The click failed due to the page closing
                                        break;
                                    }
                                }
                            }
                            else if (error.Contains("Is Driver a Resident Student? - This is required"))
                            {
                                for (int i = 0; i < driversList.Count; i++)
                                {
                                    if (error.StartsWith(driversList[i].NameFirst.ToUpper()) && error.Contains(driversList[i].NameLast.ToUpper()))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Resident Student", LogFileName);
                                        var v = driversList[i].StudentOver100MilesAway;
                                        if (browser.RadioButtonByNameAndValueClick(String.Format("auto#109_QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.DistantStudentInd", i), v.ToString(), "Highlight") == "NoPage") { return; } // The click failed due to the page closing
                                        break;
                                    }
                                }
                                // After the resident-student radio, hands-free mode continues with
                                // the same button id as the territory branch; otherwise the user
                                // is prompted.
                                if (handsFree)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Clicking Continue", LogFileName);
                                    if (browser.ButtonByIdClick("rp-auto-TerritoryAdjustment-Button", "Highlight", "NoRegEx") == "NoPage") { return; } // The click failed due to the page closing
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue.", LogFileName, true);
                                }
                            }
                            else
                            {
                                // Something went wrong that we haven't figured out yet.
                                if (handsFree)
                                {
                                    // Hands-free mode records a zero quote carrying the page's
                                    // message and force-closes the browser. Interactive mode shows
                                    // a persistent prompt and records the zero quote with the
                                    // prompt text instead. Both then poll one tick at a time until
                                    // the alert icon is gone or NextSite or CancelQuoting is set,
                                    // blocking the caller meanwhile.
                                    CreateZeroQuote(error);
                                    browser.ForceClose();
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "There was an error in the page, solve errors or close page to continue quoting.",
                                        LogFileName, true);

                                    CreateZeroQuote("There was an error in the page, solve errors or close page to continue quoting.");
                                }
                                while (browser.DivByClassExists("c-alert__icon") && !NextSite && !CancelQuoting) CF.WaitUsingTicks(1);
                            }
                        }
                    }
                }
                else
                {
                    // Allstate uses more than one error format, so we need to check for both styles
                    string error = browser.SpanByClassGetText("error_text_pre_special_char");
                    // The error span is checked first. Only when it is blank does the code look
                    // for the table-cell informational layout further down.
                    if (!String.IsNullOrWhiteSpace(error))
                    {
                        // This notice is matched by exact equality, unlike the Contains checks
                        // elsewhere, and is left alone so it never produces a zero quote.
                        if (error != "Please verify Your Choice Package due to change in available Packages.")
                        {
                            // Same vehicle lookup as the other layout, but the cost box is
                            // addressed by name as vehicleInfo[n].costNewAmountForPPV and Continue
                            // is found by its button value.
                            if (error.Contains("PGS not available for Vehicle"))
                            {
                                var v = CF.GetNumbersOnly(error);
                                if (v != "0")
                                {
                                    var auto = siteAutosList[CF.ConvertStringToInteger(v) - 1];

                                    var costNew = CF.GetNumbersOnly(auto.CostNewValue);
                                    if (costNew == "0") costNew = "21000";
                                    infoBox.Update(browser.SafehWnd(), "Setting Vehicle Original Cost New", LogFileName);
                                    if (browser.TextBoxByNameSetValue(String.Format("vehicleInfo[{0}].costNewAmountForPPV", (CF.ConvertStringToInteger(v) - 1)), costNew, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") { return; }

                                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                                    if (browser.ButtonByValueClick("Continue to Coverage >>", "Highlight", "NoWait") == "NoPage") { return; } // The click failed due to the page closing
                                    CF.WaitUsingTicks(1);
                                    return;
                                }
                                else
                                {
                                    // We don't know which vehicle the error is for 
                                }
                            }
                            else if (error.Contains("Make/Model Vehicle"))
                            {
                                // The number taken from the message picks the vehicle. Its Make
                                // and Model are joined with one space, so Make "Alpha" and Model
                                // "Beta" give "Alpha Beta", and the result is typed into that
                                // vehicle's userSuppliedMakeOrModel box.
                                var v = CF.GetNumbersOnly(error);
                                if (v != "0")
                                {
                                    var vehicle = siteAutosList[CF.ConvertStringToInteger(v) - 1];
                                    var makeModel = vehicle.Make + " " + vehicle.Model;

                                    infoBox.Update(browser.SafehWnd(), "Setting Vehicle Original Cost New", LogFileName);
                                    if (browser.TextBoxByNameSetValue(String.Format("vehicleInfo[{0}].userSuppliedMakeOrModel", (CF.ConvertStringToInteger(v) - 1)), makeModel, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") { return; }

                                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                                    if (browser.ButtonByValueClick("Continue to Coverage >>", "Highlight", "NoWait") == "NoPage") { return; } // The click failed due to the page closing
                                    CF.WaitUsingTicks(1);
                                    return;
                                }
                                else
                                {
                                    // We don't know which vehicle the error is for 
                                }
                            }
                            else if (error.Contains("must have percent use on at least one vehicle."))
                            {
                                // Needs to be multiplied by the number of drivers for this to work
                                var i = (CF.ConvertStringToInteger(CF.GetNumbersOnly(error)) - 1).ToString();
                                // Worked through: digits of 3 give i = 2, which is over 1, so with
                                // three drivers i becomes 2 * (3 - 1) = 4 and vehicleUsageInfo[4]
                                // is set. Digits of 2 give i = 1, which is not over 1, so
                                // vehicleUsageInfo[1] is used unchanged.
                                if (CF.ConvertStringToInteger(i) > 1)
                                {
                                    i = (CF.ConvertStringToInteger(i) * (driversList.Count - 1)).ToString();
                                }

                                infoBox.Update(browser.SafehWnd(), "Setting Vehicle Primary Driver", LogFileName);
                                // The usage box gets "1", then Continue is clicked, and the branch
                                // returns whatever the click does.
                                if (browser.TextBoxByNameSetValue("vehicle.vehicleUsageInfo[" + i + "].vehicleUsage", "1", "Highlight", "NoRegEx", "Change") == "NoPage") { return; }

                                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                                if (browser.ButtonByValueClick("Continue to Coverage >>", "Highlight", "NoWait") == "NoPage") { return; } // The click failed due to the page closing
                                CF.WaitUsingTicks(1);
                                return;
                            }
                            else if (error.Contains("The Territory Selection previously entered is no longer valid due to a change in line placement"))
                            {
                                // Closes any untitled dialog over the browser window before the
                                // territory list is read.
                                DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
                                // v is the zero-based index built from all digits in the message.
                                // If its text is longer than one character (extra numbers in the
                                // message, or a result of -1), the digits are read again from the
                                // text after the first "vehicle". If that word is absent, IndexOf
                                // gives -1, Substring throws, and v keeps its value.
                                var v = CF.ConvertStringToInteger(CF.GetNumbersOnly(error)) - 1;
                                if (v.ToString().Length > 1)
                                {
                                    try
                                    {
                                        v = CF.ConvertStringToInteger(CF.GetNumbersOnly( error.Substring(error.IndexOf("vehicle")) )) - 1;
                                    }
                                    catch
                                    {
                                    }
                                    
                                }
                                // Only indexes 0 to 9 reach the list, since -1 and two-digit
                                // values have longer text. The third option returned is chosen,
                                // and a list with fewer than three entries throws into the empty
                                // catch.
                                if (v.ToString().Length == 1)
                                {
                                    // This is just a last ditch effort to solve the error, it will not work in most cases
                                    try
                                    {
                                        var territorys = browser.SelectListByNameGetAllSelectionsReturnList(String.Format("vehicleInfo[{0}].territorySelected", v));
                                        infoBox.Update(browser.SafehWnd(), "Setting Territory Again", LogFileName);
                                        if (browser.SelectListByNameSetBySelection(String.Format("vehicleInfo[{0}].territorySelected", v), territorys[2], "NoRegEx", "Highlight") == "NoPage") { return; }
                                    }
                                    catch
                                    {
                                    }
                                }

                                // Continue is clicked whether or not the territory was changed,
                                // and the branch then returns.
                                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                                if (browser.ButtonByValueClick("Continue to Coverage >>", "Highlight") == "NoPage") { return; } // The click failed due to the page closing
                                return;
                            }
                            else
                            {
                                // Something went wrong that we haven't figured out yet.
                                if (handsFree)
                                {
                                    // Hands-free mode records a zero quote with the span text,
                                    // clicks Save and then OK, and force-closes the browser.
                                    // Interactive mode prompts the user and records the zero
                                    // quote. Both then wait, one tick at a time, until the span is
                                    // blank or NextSite or CancelQuoting is set.
                                    CreateZeroQuote(browser.SpanByClassGetText("error_text_pre_special_char"));
                                    browser.ButtonByIdClick("Save");
                                    browser.ButtonByTextClick("OK");
                                    browser.ForceClose();
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "There was an error in the page, solve errors or close page to continue quoting.", LogFileName, true);
                                    CreateZeroQuote(browser.SpanByClassGetText("error_text_pre_special_char"));
                                }
                                while (!String.IsNullOrWhiteSpace(browser.SpanByClassGetText("error_text_pre_special_char")) && !NextSite && !CancelQuoting) CF.WaitUsingTicks(1);
                            }
                        }
                    }
                    else if (browser.TableCellByClassExists("error_conditional_sentence"))
                    {
                        // The informational header only causes a wait. The loop re-reads the first
                        // error cell every tick and ends when its text changes or quoting moves
                        // on; any other header text is ignored.
                        if (browser.TableCellByClassAndByIndexGetText("error_conditional_sentence", 0) == "The following informational messages were generated")
                        {
                            // We can't do anything about these. We just have to wait until the user fixes the problem
                            while (browser.TableCellByClassAndByIndexGetText("error_conditional_sentence", 0) == "The following informational messages were generated" && !NextSite && !CancelQuoting) CF.WaitUsingTicks(1);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps a prior bodily injury limit to the page's wording. Blank and no-coverage answers
        /// become None. Some equal pairs are raised to a wider pair (25/25 to 25/50, 50/50 to
        /// 50/100, 100/100 to 100/300), while 300/300 and higher pairs stay. Combined single limits
        /// become a comma-grouped amount, and any unlisted value passes through unchanged.
        /// </summary>
        private string GetPriorBodilyInjury(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                case "None Needed":
                case "No Coverage":
                    return "None";
                case "10/20":
                    return "10/20";
                case "15/30":
                    return "15/30";
                case "25/25":
                    return "25/50";
                case "25/50":
                    return "25/50";
                case "30/60":
                    return "30/60";
                case "50/50":
                    return "50/100";
                case "50/100":
                    return "50/100";
                case "100/100":
                    return "100/300";
                case "100/300":
                    return "100/300";
                case "250/500":
                    return "250/500";
                case "300/300":
                    return "300/300";
                case "500/500":
                    return "500/500";
                case "1000/1000":
                    return "1000/1000";
                // Combined single limits are written out in full thousands, so 55 CSL gives 55,000
                // and 500 CSL gives 500,000.
                case "55 CSL":
                    return "55,000";
                case "100 CSL":
                    return "100,000";
                case "300 CSL":
                    return "300,000";
                case "500 CSL":
                    return "500,000";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// Turns a count of years with prior coverage into one of the six buckets listed below. A
        /// policy marked No Prior Insurance returns None whatever was submitted. Otherwise blank
        /// and 0 give 0 &lt; 1, 1 to 4 pass through, and 5 through 20 plus 20+ give 5+. Any other
        /// text, such as 21, falls to 0 &lt; 1.
        /// </summary>
        private string GetYearsCoverage(string Submitted)
        {
            // 0 < 1, 1, 2, 3, 4, 5+
            if (autoPolicy.CurrentlyInsured == "No Prior Insurance") return "None";
            else
            {
                switch (Submitted) // Convert expiration date to year and convert to number of years without this coverage
                {
                    case "":
                    case "0":
                        return "0 < 1";
                    case "1":
                        return "1";
                    case "2":
                        return "2";
                    case "3":
                        return "3";
                    case "4":
                        return "4";
                    case "5":
                        return "5+";
                    case "6":
                        return "5+";
                    case "7":
                        return "5+";
                    case "8":
                        return "5+";
                    case "9":
                        return "5+";
                    case "10":
                        return "5+";
                    case "11":
                        return "5+";
                    case "12":
                        return "5+";
                    case "13":
                        return "5+";
                    case "14":
                        return "5+";
                    case "15":
                        return "5+";
                    case "16":
                        return "5+";
                    case "17":
                        return "5+";
                    case "18":
                        return "5+";
                    case "19":
                        return "5+";
                    case "20":
                        return "5+";
                    // 20+ is the only non-numeric label accepted here, and unlisted values go to
                    // the lowest bucket rather than the highest.
                    case "20+":
                        return "5+";
                    default:
                        return "0 < 1";
                }
            }
        }
        /// <summary>
        /// Answers Yes only for the exact SR-22 or FR-44 Required strings; every other value, blank
        /// included, gives No.
        /// </summary>
        private string GetFinancialResponsibility(string Submitted)
        {
            switch (Submitted)
            {
                case "SR-22 Required":
                case "FR-44 Required":
                    return "Yes";
                default:
                    return "No";
            }
        }
        /// <summary>
        /// Texas gets coded option values (2500 gives 01, up to 25000 giving 04), No Coverage
        /// becomes Not Desired, and any unlisted Texas amount returns an empty string. Elsewhere
        /// the "+ Rel" forms drop their suffix, so 500 + Rel gives 500, and other values pass
        /// through.
        /// </summary>
        private string GetPIP(string Submitted)
        {
            if (autoPolicy.GarageState == "TX")
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "Not Desired";
                    case "2500":
                        return "01";
                    case "5000":
                        return "02";
                    case "10000":
                        return "03";
                    case "25000":
                        return "04";

                    default:
                        return "";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "0":
                        return "0";
                    case "250":
                        return "250";
                    case "500":
                        return "500";
                    case "1000":
                        return "1000";
                    case "250 + Rel":
                        return "250";
                    case "500 + Rel":
                        return "500";
                    case "1000 + Rel":
                        return "1000";
                    default:
                        return Submitted;
                }
            }
        }
        /// <summary>
        /// Takes the daily part of a daily/maximum pair, so 40/1200 gives 40. No Coverage and any
        /// unlisted pair give Not Desired.
        /// </summary>
        private string GetRental(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    return "Not Desired";
                case "20/600":
                    if (autoPolicy.GarageState == "TX") return "30"; // Red bank TX, is the only place that the Rental can be less than 30/90
                    return "20";
                case "30/900":
                    return "30";
                case "40/1200":
                    return "40";
                case "50/1500":
                    return "50";
                default:
                    return "Not Desired";
            }
        }
        /// <summary>
        /// In Texas every answer except No Coverage becomes 120, unlisted values included.
        /// Elsewhere 25 and 50 become 50, 75 and above including Unlimited become 100, and unlisted
        /// values give Not Desired.
        /// </summary>
        public string GetTowing(string Submitted)
        {
            if (autoPolicy.GarageState == "TX")
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "Not Desired";
                    case "25":
                        return "120";
                    case "50":
                        return "120";
                    case "75":
                        return "120";
                    case "100":
                        return "120";
                    case "200":
                        return "120";
                    case "Unlimited":
                        return "120";
                    default:
                        return "120";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "Not Desired";
                    case "25":
                        return "50";
                    case "50":
                        return "50";
                    case "75":
                        return "100";
                    case "100":
                        return "100";
                    case "200":
                        return "100";
                    case "Unlimited":
                        return "100";
                    default:
                        return "Not Desired";
                }
            }
        }
        /// <summary>
        /// Searches autosList, not siteAutosList, for the first vehicle with exactly this VIN and
        /// reads its AntiLockBrakes. Only the text No gives None. An unknown VIN leaves ABS null,
        /// which the switch sends to the default, so that vehicle is reported with factory
        /// four-wheel brakes.
        /// </summary>
        private string GetAntiLockBrakes(string VIN)
        {
            string ABS = null;
            for (int i = 0; i < autosList.Count; i++)
            {
                if (autosList[i].VIN == VIN)
                {
                    ABS = autosList[i].AntiLockBrakes;
                    break;
                }
            }

            switch (ABS)
            {
                case "No":
                    return "None";
                default:
                    return "FOUR WHEEL (Factory Installed)";
            }
        }
        /// <summary>
        /// Deductibles pass through unchanged except 200, which drops to 150. No Coverage and
        /// unlisted amounts give Not Desired.
        /// </summary>
        public string GetComprehensive(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    return "Not Desired";
                case "0":
                    return "0";
                case "50":
                    return "50";
                case "100":
                    return "100";
                case "150":
                    return "150";
                case "200":
                    return "150";
                case "250":
                    return "250";
                case "500":
                    return "500";
                case "1000":
                    return "1000";
                default:
                    return "Not Desired";
            }
        }
        /// <summary>
        /// Exact, case-sensitive match: anything but Leased, including null, gives No.
        /// </summary>
        private string GetLease(string Submitted)
        {
            if (Submitted == "Leased")
                return "Yes";
            else
                return "No";
        }
        /// <summary>
        /// Lien maps to the financed option; Owned and every unlisted value default to paid in
        /// full.
        /// </summary>
        private string GetOwnershipStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Owned":
                    return "Owned - Paid in Full";
                case "Leased":
                    return "Leased";
                case "Lien":
                    return "Owned - Financed";
                default:
                    return "Owned - Paid in Full";
            }
        }
        /// <summary>
        /// A 0 deductible is raised to 50. 2500 and 5000 are capped at 2000, or at 1000 when
        /// garaged in Texas. No Coverage and unlisted values give Not Desired.
        /// </summary>
        private string GetCollision(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    return "Not Desired";
                case "0":
                    return "50";
                case "50":
                    return "50";
                case "100":
                    return "100";
                case "200":
                    return "200";
                case "250":
                    return "250";
                case "500":
                    return "500";
                case "1000":
                    return "1000";
                case "2500":
                case "5000":
                    if (autoPolicy.GarageState == "TX") return "1000";
                    return "2000";
                default:
                    return "Not Desired";
            }
        }
        /// <summary>
        /// Rounds a medical payments amount to an allowed option. In Texas 500 rises to 1000, 2500
        /// to 5000 and 15000 to 25000, while the larger listed amounts pass through. Elsewhere
        /// choices top out at 5000, so 2500 through 100000 all give 5000. None gives Not Desired in
        /// both, and unlisted text gives 1000.
        /// </summary>
        private string GetMedicalPayment(string Submitted)
        {
            if (autoPolicy.GarageState == "TX") // Different terms used in Texas
            {
                switch (Submitted)
                {
                    case "None":
                        return "Not Desired";
                    case "500":
                    case "1000":
                        return "1000";
                    case "2000":
                        return "2000";
                    case "2500":
                    case "5000":
                        return "5000";
                    case "10000":
                        return "10000";
                    case "15000":
                    case "25000":
                        return "25000";
                    case "50000":
                        return "50000";
                    case "100000":
                        return "100000";
                    default:
                        return "1000";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "None":
                        return "Not Desired";
                    case "500":
                        return "1000";
                    case "1000":
                        return "1000";
                    case "2000":
                        return "2000";
                    case "2500":
                    case "5000":
                    case "10000":
                    case "15000":
                    case "25000":
                    case "50000":
                    case "100000":
                        return "5000";
                    default:
                        return "1000";
                }
            }
        }
        /// <summary>
        /// Works like the bodily injury mapping: equal pairs such as 250/250 widen to 250/500, and
        /// combined single limits become split pairs, so 100 CSL gives 100/300. Unlike the bodily
        /// injury mappers, unlisted values give Not Desired instead of passing through.
        /// </summary>
        private string GetUninsuredMotorist(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "No Coverage":
                    return "Not Desired";
                case "10/20":
                    return "10/20";
                case "15/30":
                    return "15/30";
                case "25/25":
                    return "25/50";
                case "25/50":
                    return "25/50";
                case "50/50":
                    return "50/100";
                case "50/100":
                    return "50/100";
                case "100/100":
                    return "100/300";
                case "100/300":
                    return "100/300";
                case "250/250":
                    return "250/500";
                case "300/300":
                    return "300/300";
                case "500/500":
                    return "500/500";
                case "1000/1000":
                    return "1000/1000";
                case "50 CSL":
                case "55 CSL":
                    return "50/100";
                case "100 CSL":
                    return "100/300";
                case "300 CSL":
                    return "300/300";
                case "500 CSL":
                case "500 CSL500/500":
                    return "500/500";
                default:
                    return "Not Desired";
            }
        }
        /// <summary>
        /// Converts a dollar amount to thousands, so 50000 gives 50. Texas has a floor of 25: State
        /// Minimum, 10000 and unlisted values give 25 there, but 10 elsewhere. Outside Texas,
        /// 250000 is raised to 300.
        /// </summary>
        private string GetPropertyDamage(string Submitted)
        {
            if (autoPolicy.GarageState == "TX")
            {
                switch (Submitted)
                {
                    case "State Minimum":
                    case "10000":
                        return "25";
                    case "15000":
                    case "25000":
                        return "25";
                    case "50000":
                        return "50";
                    case "100000":
                        return "100";
                    case "250000":
                        return "250";
                    case "500000":
                        return "500";

                    default:
                        return "25";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "State Minimum":
                        return "10";
                    case "10000":
                        return "10";
                    case "15000":
                        return "25";
                    case "25000":
                        return "25";
                    case "50000":
                        return "50";
                    case "100000":
                        return "100";
                    case "250000":
                        return "300";
                    case "500000":
                        return "500";
                    default:
                        return "10";
                }
            }
        }
        /// <summary>
        /// In Texas, every limit below 30/60, plus blank and No Coverage, becomes 30/60, so Texas
        /// never gets Not Desired here. Other states map blank and No Coverage to Not Desired,
        /// widen equal pairs, and convert CSL forms, e.g. 300 CSL -or- 300/300/250 gives 300/500.
        /// Unlisted values pass through unchanged in both.
        /// </summary>
        private string GetBodilyInjury(string Submitted)
        {
            // 10/20, 15/30, 25/50, 50/100, 100/300, 250/500, 300/500, 500/500, 1000/1000, 2000/4000, 3500/3500, 5000/5000, None
            if (autoPolicy.GarageState == "TX")
            {
                switch (Submitted)
                {
                    case "":
                    case "No Coverage":
                    case "10/20":
                    case "15/30":
                    case "25/25":
                    case "25/50":
                    case "50/50":
                    case "30/60":
                        return "30/60";
                    case "50/100":
                        return "50/100";
                    case "100/100":
                    case "100/300":
                        return "100/300";
                    case "250/500":
                        return "250/500";
                    case "300/300":
                        return "300/500";
                    case "500/500":
                        return "500/500";
                    case "1000/1000":
                        return "1000/1000";
                    case "50 CSL":
                    case "55 CSL -or- 50/50/50":
                    case "100 CSL":
                    case "100 CSL -or- 100/100/100":
                    case "300 CSL":
                    case "300 CSL -or- 300/300/250":
                    case "300 CSL -or- 300/300/300":
                    case "500 CSL":
                    case "500 CSL -or- 500/500/500":
                        // None of these are applicable for Allstate, so just go with the minimum allowed
                        return "30/60";
                    default:
                        return Submitted;
                }
            }
            else
            {
                // All states not covered in the IF above
                switch (Submitted)
                {
                    case "":
                        return "Not Desired";
                    case "No Coverage":
                        return "Not Desired";
                    case "10/20":
                        return "10/20";
                    case "15/30":
                        return "15/30";
                    case "25/25":
                        return "25/50";
                    case "25/50":
                        return "25/50";
                    case "50/50":
                        return "50/100";
                    case "50/100":
                        return "50/100";
                    case "100/100":
                        return "100/300";
                    case "100/300":
                        return "100/300";
                    case "250/500":
                        return "250/500";
                    case "300/300":
                        return "300/500";
                    case "500/500":
                        return "500/500";
                    case "1000/1000":
                        return "1000/1000";
                    case "50 CSL":
                    case "55 CSL -or- 50/50/50":
                        return "50/100";
                    case "100 CSL":
                    case "100 CSL -or- 100/100/100":
                        return "100/300";
                    case "300 CSL":
                    case "300 CSL -or- 300/300/250":
                    case "300 CSL -or- 300/300/300":
                        return "300/500";
                    case "500 CSL":
                    case "500 CSL -or- 500/500/500":
                        return "500/500";
                    default:
                        return Submitted;
                }
            }
        }
        /// <summary>
        /// Renames Farming to Farm and both commute answers to Work/School; blank and unlisted
        /// values pass through as given.
        /// </summary>
        private string GetUsage(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "";
                case "Business":
                    return "Business";
                case "Farming":
                    return "Farm";
                case "Pleasure":
                    return "Pleasure";
                case "To Work":
                    return "Work/School";
                case "To School":
                    return "Work/School";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// Returns the mileage as digits when it parses to a 16-bit integer, raising 0 to 1. Blank
        /// or non-integer input gives 15. A value past the Int16 range makes Convert.ToInt16 throw
        /// OverflowException, and the catch also gives 15. For example, 12000 returns "12000" and
        /// 40000 returns "15".
        /// </summary>
        private string GetAnnualMiles(string Submitted) // Choose the appropriate radio button
        {
            try
            {
                Int16 intSubmitted = 0;
                if (!String.IsNullOrWhiteSpace(Submitted))
                {
                    if (CF.IsInteger(Submitted))
                    {
                        intSubmitted = Convert.ToInt16(Submitted);
                        if (intSubmitted == 0) intSubmitted = 1;
                        return intSubmitted.ToString(); // Just set it to the number, they are using TextBoxbyNameSetValue and not the Select Option
                    }
                }
            }
            catch
            {
                return "15";
            }
            return "15";
        }
        /// <summary>
        /// Seatbelt-only answers count as None, driver-side and both-side answers map to the
        /// after-market options, and blank or unlisted text gives an empty string.
        /// </summary>
        private string GetAirBags(string airbags)
        {
            switch (airbags)
            {
                case "":
                    return "";
                case "None":
                    return "None";
                case "Automatic Seatbelts":
                    return "None";
                case "Airbag (Drvr Side)":
                    return "After Market - Driver Only front seat air bag";
                case "Auto Stbelts/Drvr Airbag":
                    return "After Market - Driver Only front seat air bag";
                case "Airbag Both Sides":
                    return "After Market - Both Driver and passenger front seat air bag";
                case "Auto Stbelts/Airbag Both":
                    return "After Market - Both Driver and passenger front seat air bag";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Each result joins two values with an asterisk: a dwelling kind and an ownership answer.
        /// Only exact listed labels match, and Live With Parents, Other and anything unlisted give
        /// Single Family*Other.
        /// </summary>
        private string GetHomeResidence(String ResidenceType)
        {
            switch (ResidenceType)
            {
                case "Home (owned)":
                    return "Single Family*Own";
                case "Condo (owned)":
                    return "Condominium*Own";
                case "Apartment":
                    return "Apartment*Rent";
                case "Rental Home/Condo)":
                    return "Condominium*Own and Rent";
                case "Mobile Home":
                    return "Mobile Home*Own";
                case "Live With Parents":
                    return "Single Family*Other";
                case "Other":
                    return "Single Family*Other";
                default:
                    return "Single Family*Other";
            }
        }

        /// <summary>
        /// Compares strings, not numbers: 0 or 1 give the under-2 bucket and 2 through 5 the middle
        /// one. Everything else, including blank, null or "01", gives 5 Years or More.
        /// </summary>
        private string GetYearsAtCurrentAddress(string years)
        {
            if (years == "0" || years == "1")
            {
                return "Less than 2 Years";
            }
            else if (years == "2" || years == "3" || years == "4" || years == "5")
            {
                return "Between 2 and 5 Years";
            }
            else
            {
                return "5 Years or More";
            }
        }

        /// <summary>
        /// Blank, Single, Domestic Partner and unlisted values all map to Single (Never Married);
        /// Married and Separated get the page's longer wording.
        /// </summary>
        public string GetMaritalStatus(string maritalStatus)
        {
            switch (maritalStatus)
            {
                case "":
                    return "Single (Never Married)";
                case "Single":
                    return "Single (Never Married)";
                case "Married":
                    return "Married and lives with Spouse";
                case "Widowed":
                    return "Widowed";
                case "Divorced":
                    return "Divorced";
                case "Separated":
                    return "Legally married but separated";
                case "Domestic Partner":
                    return "Single (Never Married)";
                default:
                    return "Single (Never Married)";
            }

        }

        /// <summary>
        /// Non-working statuses keep a specific answer and Government/Military becomes Military;
        /// every industry label and any unlisted value gives Employed.
        /// </summary>
        private string GetDriverOccupationStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Homemaker/House person":
                    return "Homemaker";
                case "Retired":
                    return "Retired";
                case "Disabled":
                    return "Disabled";
                case "Unemployed":
                    return "Unemployed";
                case "Student":
                    return "Student";
                case "Government/Military":
                    return "Military";
                case "Agriculture/Forestry/Fishing":
                case "Art/Design/Media":
                case "Banking/Finance/Real Estate":
                case "Business/Sales/Office":
                case "Construction/Energy Trades":
                case "Education/Library":
                case "Engineer/Architect/Science/Math":
                case "Information Technology":
                case "Insurance":
                case "Legal/Law Enforcement/Security":
                case "Maintenance/Repair/Housekeeping":
                case "Manufacturing/Production":
                case "Medical/Social Services/Religion":
                case "Personal Care/Service":
                case "Restaurant/Hotel Services":
                case "Sports/Recreation":
                case "Travel/Transportation/Warehousing":
                case "Other":
                    return "Employed";
                default:
                    return "Employed";
            }
        }


    }
}
