/*
 * Drives a homeowners quote page through the browser automation wrapper, reads its total premium,
 * and records either a quote or a zero quote with a reason. When the page shows messages,
 * CheckForMessages matches their text and changes deductibles, roof fields or the wind exclusion,
 * then calls ClickValidate and reads on. Outcomes pass between methods through shared fields such
 * as valid, result, errortext, pqMessages, addDesc and wo, so callers check valid after
 * ClickValidate or CheckForMessages before going on. Throughout, a deductible value below 100 is
 * taken as a percent of Coverage A and 100 or more as a dollar amount. The remaining methods turn
 * submitted coverage, claim and credit values into the exact option text the site's dropdowns
 * expect.
 */
using OpenQA.Selenium;
using System;
using System.Collections.Generic;
using System.Linq;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;
using AngleSharp;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed partial class Site_AlliedTrust_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns false only when a dialog is open and its text contains "ineligible". In that
        /// case a zero quote carrying the alert text is created and valid is cleared. Returns true
        /// when there is no dialog, or when the dialog's text cannot be read or lacks that word.
        /// </summary>
        private bool CheckforDialog()
        {
            //Check for Dialog box
            if (CF.DialogBoxExist(""))
            {
                // alertText stays empty when the browser is not AutomateChrome or the lookup
                // throws, and the method then falls through to return true.
                string alertText = "";
                var driver = browser as AutomateChrome;
                if (driver != null)
                {
                    try
                    {
                        //Should be by Id, looks like Id is dynamic so using regex to search the id
                        var outsideDiv = driver.FindElementById("div", "RadWindowWrapper_alert", new string[] { "UseRegEx" });
                        // An XPath starting with // is evaluated from the document root, so this
                        // matches rwDialogText divs anywhere on the page, not only inside
                        // outsideDiv.
                        var innerDivs = outsideDiv.FindElements(By.XPath("//div[@class=\"rwDialogText\"]"));

                        // If no div matched, indexing throws and the empty catch leaves alertText
                        // empty.
                        alertText = innerDivs[0].Text;
                    }
                    catch { }
                }
                if (!string.IsNullOrEmpty(alertText) && alertText.Contains("ineligible"))
                {
                    // Newlines are stripped before the text becomes the zero quote description and
                    // the status message.
                    alertText = alertText.Replace("\n", "");
                    // In hands-free mode the dialog and browser are closed at once, with result
                    // set to "Risk Ineligible". Manual mode instead shows the reason and waits for
                    // the user.
                    if (handsFree)
                    {
                        DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
                        CreateZeroQuote(alertText);
                        result = "Risk Ineligible";
                        valid = false;
                        browser.Close();
                        return false;
                    }

                    //Just to show why, No need to add to the PQ Messages
                    infoBox.Update(browser.SafehWnd(), alertText, LogFileName, true);

                    //Create an error quote so we know it has been done
                    CreateZeroQuote(alertText);

                    //All done, close this alert
                    DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());

                    //Wait until the site closes
                    infoBox.Update(browser.SafehWnd(), "Close site to continue with next quote.", LogFileName, true);
                    valid = false;
                    // Polls once per tick until the browser URL no longer contains the site's
                    // domain text or the global next-site or cancel flag is set.
                    while (browser.GETURL().Contains("alliedtrust") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        CF.WaitUsingTicks(1);
                    return false;
                }
            }
            // Reached both when no dialog exists and when the dialog text is not an ineligibility
            // notice.
            return true;
        }

        /// <summary>
        /// Clicks Validate and waits for the page's loading image to come and go. A "NoPage" click
        /// result returns at once without touching valid. Only a failure while waiting for the
        /// image to disappear marks the quote as declined.
        /// </summary>
        private void ClickValidate()
        {
            // Click on Validate Button
            infoBox.Update(browser.SafehWnd(), "Clicked Validate", LogFileName);
            //Check for good data load
            if (browser.ButtonByIdClick("ContentPlaceHolderBody_QuoteFooter1_btnValidate", new string[]{"Highlight"}) == "NoPage") return;

            // Give it a wait until the spinner goes away
            try
            {
                var driver = browser as AutomateChrome;
                if (driver != null)
                {
                    infoBox.Update(browser.SafehWnd(), "Waiting for the spinner to load...", LogFileName);
                    // If the loading image never appears within 20 seconds, the request is taken
                    // as already processed and only a short pause follows.
                    IWebElement element = null;
                    // Waits up to 20 seconds for the loading gif to become visible. A timeout is
                    // swallowed and leaves element null, which selects the fixed three-tick pause.
                    try { element = (new WebDriverWait(driver._driver, TimeSpan.FromSeconds(20))).Until(ExpectedConditions.ElementIsVisible(By.XPath("//img[@src = \"/Images/loading6.gif\"]"))); }
                    catch (WebDriverTimeoutException) { }
                    if (element != null)
                    {
                        infoBox.Update(browser.SafehWnd(), "Loading...", LogFileName);
                        (new WebDriverWait(driver._driver, TimeSpan.FromSeconds(20))).Until(ExpectedConditions.InvisibilityOfElementLocated(By.XPath("//img[@src = \"/Images/loading6.gif\"]")));
                    }
                    else CF.WaitUsingTicks(3);
                }
            }
            catch
            {
                // A timeout while waiting for the loading image to go away is recorded as a decline
                // with a zero quote, and the browser is closed. Callers must check valid after
                // calling this method.
                infoBox.Update(browser.SafehWnd(), "The site took long to process the request please try again or continue with next quote", LogFileName);
                //Mark it as a decline and move on
                valid = false;
                // This result text and the zero quote description are what later code and the
                // saved record show for a slow site.
                result = "The site took long to process the request";
                CreateZeroQuote("The site took long to process the request, please try again.");
                // The browser is closed here, so after a false valid every caller must stop using
                // the page.
                browser.Close();
                return;
            }
        }

        /// <summary>
        /// Reads the premium after validation. A new nonzero amount is saved as a quote, and a zero
        /// amount gathers the page messages into an error. Returns "Closed Unexpectedly" only when
        /// setting the package finds no page, and otherwise an empty string. Before returning, it
        /// waits for the premium to change unless it left early for a package change.
        /// </summary>
        private string Premium()
        {
            // Obtain Quote
            infoBox.Update(browser.SafehWnd(), "Premium Page - Getting Quote Amount", LogFileName);
            // The label text is reduced to digits and decimal points, so the comparisons with "0"
            // and wo are made on the stripped text.
            string qAmt = browser.SpanByIdGetText("ContentPlaceHolderBody_QuoteFooter1_lblTotalPremium");

            //remove everything but the numbers or periods
            qAmt = CF.GetNumbersAndDecimalOnly(qAmt);
            // wo holds the last premium text recorded. An amount equal to it is not saved again,
            // and the exact text "0" goes to the error branch instead.
            if (qAmt != "0" && qAmt != wo)
            {
                wo = qAmt;

                // Current coverages are read before the quote fields are filled, so the saved
                // quote matches what the page shows.
                GetCurrentCoverages();

                // Send Quote info to XML
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                // The quote number is reduced to digits before being stored as the policy id.
                PQ.PolicyId = CF.GetNumbersOnly(browser.SpanByIdGetText("ContentPlaceHolderHeader2_QuoteHeader1_lblQuoteId"));
                PQ.PremiumText = wo;

                // Create Quote
                if (handsFree)
                {
                    // The premium for the package as it stands is saved first. The package change
                    // below is then validated, and the method returns without logging out, so a
                    // later premium read can record the changed package.
                    CreateQuote();

                    //Select Package
                    if (runPackage)
                    {
                        // First pass: addDesc does not yet mention the Priority package, so the
                        // package is set to Priority and the text is appended. Second pass: the
                        // text is already there, so a primary residence is switched to Advanced.
                        // If the package list is missing, the appended text remains and the code
                        // falls through to logout.
                        if (string.IsNullOrWhiteSpace(addDesc) || (!addDesc.Contains("Quote Includes Priority package")))
                        {
                            package = "Priority";
                            addDesc += " Quote Includes Priority package";
                            if (browser.SelectListByIdExists("ContentPlaceHolderBody_QuoteBody_ddlPackageCd"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Package to Priority", LogFileName);
                                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_ddlPackageCd", package, new string[] { "Highlight", "Change" }) == "NoPage")
                                    return "Closed Unexpectedly";
                                ClickValidate();
                                // ClickValidate may already have created a zero quote and closed
                                // the browser after a slow response.
                                if (!valid) return "";
                                return "";
                            }
                        }
                        //Only if First or Second runthrough and primary
                        else if (ho.UsageType == "Primary")
                        {
                            package = "Advanced";
                            // Rewrites the appended " Quote Includes Priority package" so the
                            // description names Advanced instead.
                            addDesc = addDesc.Replace("Priority", "Advanced");
                            infoBox.Update(browser.SafehWnd(), "Setting Package to Advanced", LogFileName);
                            if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_ddlPackageCd", package, new string[] { "Highlight", "Change" }) == "NoPage")
                                return "Closed Unexpectedly";
                            ClickValidate();
                            if (!valid) return "";
                            // Clearing runPackage makes the next premium read skip package
                            // handling and log out.
                            runPackage = false;
                            return "";
                        }
                    }

                    //Logout If No Errors
                    browser.LinkByIdClick("ContentPlaceHolderHeader_TopNavOne1_lnkLogOut");
                    // Hands-free runs end the session here after saving the final package's quote.
                    browser.Close();
                }
                else
                {
                    //Purely for documentation reasons, doesn't have to be added to the messages
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    // Manual mode saves the quote but leaves the site open for the user to log out
                    // and close.
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                }
            }
            else if (qAmt == "0")
            {
                // CheckForMessages may change fields and validate again. With true passed,
                // critical messages collect in errortext.
                CheckForMessages(true);
                if (string.IsNullOrEmpty(errortext))
                    errortext = "Validation Errors - Unable to Quote at this time";
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), errortext, LogFileName);
                    //Create and error quote record so we know it has been tried
                    CreateZeroQuote(errortext, CF.GetNumbersOnly(browser.SpanByIdGetText("ContentPlaceHolderHeader2_QuoteHeader1_lblQuoteId")));
                    result = "Error";
                    browser.LinkByIdClick("ContentPlaceHolderHeader_TopNavOne1_lnkLogOut");
                    //Close Site and Continue
                    browser.Close();
                    // An empty message with the flag set clears the status shown to the user.
                    infoBox.Update(browser.SafehWnd(), "", LogFileName, true);
                }
                else
                {
                    // In manual mode the site stays open so the user can fix the listed errors and
                    // validate again.
                    CreateZeroQuote(errortext);
                    infoBox.Update(browser.SafehWnd(), "Fix Errors Listed and Click Validate or Close Site to continue with next quote.", LogFileName, true);
                }
            }

			// Waits while the premium label still exists, polling each tick. It stops when the
			// displayed amount differs from the recorded wo and is not "0", as after a user edit
			// and revalidation, or when the next-site or cancel flag is set.
			while ((browser.SpanByIdExists("ContentPlaceHolderBody_QuoteFooter1_lblTotalPremium", new string[] { "NoRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting))
			{
				CF.WaitUsingTicks(1);
				string qAmt2 = browser.SpanByIdGetText("ContentPlaceHolderBody_QuoteFooter1_lblTotalPremium");

				//remove everything but the numbers or periods
				qAmt2 = CF.GetNumbersAndDecimalOnly(qAmt2);
				if (qAmt2 != wo && qAmt2 != "0")
				{
					break;
				}
			}

			// Both the normal path and the wait loop end with an empty string, so callers tell
			// outcomes apart by valid and result.
			return "";
		}

		/// <summary>
		/// Walks the message grid's rows, reading severity from the first cell, type from the
		/// second and text from the third. Known texts trigger a field change followed by
		/// ClickValidate, or a zero quote when the risk is ineligible. Other rows go to pqMessages
		/// or errortext, and all exceptions are swallowed.
		/// </summary>
		private void CheckForMessages(bool AddToMessages)
        {
            // Check for Messages

            errortext = "";
            string sev = "";
            string msg = "";
            // Set again to true for each qualifying row. Branches that only record text clear it
            // so Validate is not clicked for them.
            bool callvalidate = true;
            try
            {
                var driver = browser as AutomateChrome;
                if (driver != null)
                {
                    // First we'll get the table element. Once we have that, we'll find each row element within it.
                    var divmessages = driver.FindElementsById("table", "ContentPlaceHolderBody_QuoteFooter1_RadGridQuoteFooter");
                    if (divmessages.Count > 0)
                    {
                        // Next, get all the rows within the table.
                        var rows = divmessages[0].FindElements(By.TagName("tr"));

                        foreach (var row in rows)
                        {
                            var col = row.FindElements(By.TagName("td"));
                            // Rows with fewer than two td cells are skipped, as are rows with an
                            // empty second cell.
                            if (col.Count > 1)
                            {
                                if (!string.IsNullOrEmpty(col[1].Text))
                                {
                                    sev = col[0].Text.Trim();
                                    var type = col[1].Text.Trim();
                                    // A row without a third cell gets an empty message and is
                                    // ignored by the next check.
                                    if (col.Count < 3) msg = ""; else msg = col[2].Text;
                                    if (!string.IsNullOrEmpty(msg) && !string.IsNullOrEmpty(sev))
                                    {
                                        callvalidate = true;
                                        // Texts are tested in this order and the first match wins.
                                        // The specific "Tier 2" and "less than 2%" wind/hail texts
                                        // must stay ahead of the general "The minimum Wind/Hail
                                        // Deductible is" branch, or they would be handled as a
                                        // generic minimum.
                                        if (msg.Contains("county that must exclude wind"))
                                        {
                                            // Appended every time the message appears, with no
                                            // check for text already present.
                                            addDesc = addDesc + " Wind excluded per carrier guidelines for this County.";
                                            excludeWind = "Yes";
                                            //Set Exclude Wind to "Yes"
                                            infoBox.Update(browser.SafehWnd(), "Setting Exclude Wind", LogFileName);
                                            // A "NoPage" result returns without validating, since
                                            // the page is gone.
                                            if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_ddlExcludeWind", excludeWind, new string[] { "Highlight" }) == "NoPage")
                                                return;
                                        }
                                        else if (msg.Contains("minimum Wind/Hail Deductible for Tier 2 locations is 1%"))
                                        {
                                            //SetWind/Hail/Named Storm Deductible Minimum Available based on location
                                            infoBox.Update(browser.SafehWnd(), "Setting Wind Hail Deductible", LogFileName);
                                            if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_ddlDeductibleWindHailCd", "1%", new string[] { "Highlight" }) == "NoPage")
                                                return;
                                            // Forced changes are recorded in pqMessages so the
                                            // quote explains why the deductible differs from what
                                            // was submitted.
                                            pqMessages += "Wind Hail Deductible set to 1%, the minimum for Tier 2 locations.\r\n";
                                        }
                                        else if (msg.Contains("The minimum Wind/Hail Deductible is less than 2%"))
                                        {
                                            //SetWind/Hail/Named Storm Deductible Minimum Available based on location
                                            infoBox.Update(browser.SafehWnd(), "Setting Wind Hail Deductible", LogFileName);
                                            if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_ddlDeductibleWindHailCd", "2%", new string[] { "Highlight" }) == "NoPage")
                                                return;
                                            pqMessages += "Wind Hail Deductible set to 2%, the minimum for this locations.\r\n";
                                        }
                                        else if (msg.Contains("The current roof age requires Limited Loss Settlement Roof Surfacing to be selected."))
                                        {
                                            //Set LimwLLsettlementroof to Yes
                                            infoBox.Update(browser.SafehWnd(), "Setting Limited Loss Settlement Roof Surfacing to Yes", LogFileName);
                                            if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_ddlAnyACVRoofLossesCvg", "Yes", new string[] { "Highlight" }) == "NoPage")
                                                return;
                                            pqMessages += "Roof age required Limited Loss Settlement Roof Surfacing to be set to Yes.\r\n";
                                        }
                                        else if (msg.Contains("Roofing Material Selection is not eligible for this program"))
                                        {
                                            // Roofing ineligibility cannot be fixed by a field
                                            // change, so a zero quote is recorded and no
                                            // validation follows.
                                            errortext = "Roofing Material Selection is not eligible for this program";
                                            //Manual can choose to change but and hand off gets documented
                                            if (handsFree)
                                            {
                                                infoBox.Update(browser.SafehWnd(), errortext, LogFileName);
                                                infoBoxMessage = errortext;

                                                //Create and error quote record so we know it has been tried
                                                CreateZeroQuote(errortext);
                                                result = "Error";
                                                browser.LinkByIdClick("ContentPlaceHolderHeader_TopNavOne1_lnkLogOut");
                                                browser.Close();
                                                infoBox.Update(browser.SafehWnd(), "", LogFileName, true);
                                            }
                                            else
                                            {
                                                //Create and error quote record so we know it has been tried
                                                CreateZeroQuote(errortext);
                                                infoBoxMessage = "Fix Errors Listed and Click Validate or Close Site to continue with next quote.";
                                                // Only the manual branch flags the decline as
                                                // already documented.
                                                alreadyDocumentedDecline = true;
                                                infoBox.Update(browser.SafehWnd(), "Fix Errors Listed and Click Validate or Close Site to continue with next quote.", LogFileName, true);
                                            }
                                            callvalidate = false;
                                        }
                                        else if (msg.Contains("Policy is not elegible for Paid in Full/Easy Pay Discount"))
                                        {
                                            // Handled like the roofing case: the discount message
                                            // ends the attempt with a zero quote.
                                            errortext = "Policy is not elegible for Paid in Full/Easy Pay Discount";
                                            //Manual can choose to change but and hand off gets documented
                                            if (handsFree)
                                            {
                                                infoBox.Update(browser.SafehWnd(), errortext, LogFileName);

                                                //Create and error quote record so we know it has been tried
                                                CreateZeroQuote(errortext);
                                                result = "Error";
                                                browser.LinkByIdClick("ContentPlaceHolderHeader_TopNavOne1_lnkLogOut");
                                                browser.Close();
                                                infoBox.Update(browser.SafehWnd(), "", LogFileName, true);
                                            }
                                            else
                                            {
                                                //Create and error quote record so we know it has been tried
                                                CreateZeroQuote(errortext);
                                                infoBoxMessage = "Fix Errors Listed and Click Validate or Close Site to continue with next quote.";
                                                alreadyDocumentedDecline = true;
                                                infoBox.Update(browser.SafehWnd(), "Fix Errors Listed and Click Validate or Close Site to continue with next quote.", LogFileName, true);
                                            }
                                            callvalidate = false;
                                        }
                                        else if (msg.Contains("The minimum Wind/Hail Deductible is"))
                                        {
                                            // The digits and decimal points in the message become
                                            // the minimum passed to UpdateAOPDeductible, which
                                            // then moves both deductibles.
                                            string minPer = CF.GetNumbersAndDecimalOnly(msg);
                                            UpdateAOPDeductible(minWindHailDed: minPer);
                                        }
                                        else if ((msg.Contains("The AOP Deductible is below the minimum required.") || (msg.Contains("The minimum AOP Deductible is"))))
                                        {
                                            // The same digit extraction feeds the AOP minimum,
                                            // which UpdateAOPDeductible compares with the
                                            // submitted AOP in dollars.
                                            string minPer = CF.GetNumbersAndDecimalOnly(msg);
                                            UpdateAOPDeductible(minAOPDed: minPer);
                                        }
                                        else if ((msg.Contains("The Named Stormed Deductible selected is not available for this location.") || msg.Contains("The Wind/Hail/Named Storm Deductible selected is not available for this Roof Material.")))
                                        {
                                            UpdateNamedStormDeductible();
                                        }
                                        else if (msg.Contains("Roof Replacement Year is blank"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Setting Roof Replacement Year", LogFileName);
                                            // The roof replacement year is filled from roofYear
                                            // when the site reports it blank.
                                            if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_QuoteBody_txtRenovRoofYear", roofYear, new string[] { "Highlight" }) == "NoPage")
                                                return;
                                        }
                                        else if (sev == "0" || (sev == "1" && type != "Critical"))
                                        {
                                            if (AddToMessages)
                                                AddToPQMessages(msg);
                                            callvalidate = false;
                                        }
                                        else
                                        {
                                            if (AddToMessages)
                                                errortext = errortext + msg + "  ";
                                            callvalidate = false;
                                        }
                                        // Validation follows each correction. A slow validation
                                        // clears valid and closes the browser, so the loop must
                                        // stop.
                                        if (callvalidate) ClickValidate();
                                        if (!valid) return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Moves the AOP deductible, and the wind/hail deductible with it, to a combination the
        /// site accepts. Example: coverageA 250000 and a submitted AOP of "5" give 12500. A minimum
        /// of "5" gives 12500 as well and is selected as "5%". A minimum of "12500" matches too and
        /// is selected as a dollar amount. Without a match, the AOP steps to the next higher
        /// option.
        /// </summary>
        private void UpdateAOPDeductible(string minWindHailDed = null, string minAOPDed = null)
        {
            Logging.writeLog("Updating AOP Deductible...", LogFileName);

            // Coverage A in dollars is the base for every percent-to-dollar conversion below.
            double covA = CF.ConvertStringToDouble(CF.GetNumbersOnly(coverageA));

            //Check if the Min AOP matches the submitted AOP, if so use it
            //Because the amounts don't work in 5% and $2,500 format and actual dollar amounts can change, we need to have them check that's the same as the
            //submitted percentage in dollars. So 5% for $250,000 is $12,500, as long as that's the same amount in both, we'll use it
            if (!string.IsNullOrEmpty(minAOPDed) && minAOPDed != "0")
            {
                string sumbittedAopAmount;
                // A submitted AOP under 100 is a percent, converted to dollars; otherwise it is
                // already a dollar amount.
                if (CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(aopDeductible)) < 100)
                    sumbittedAopAmount = ((CF.ConvertStringToDouble(aopDeductible) / 100) * covA).ToString();
                else
                    sumbittedAopAmount = aopDeductible;
                string minAOPDedPercOrAmount;
                // minAOPDed is rewritten into dropdown text: a "%" suffix for percents, or dollar
                // formatting for amounts.
                if (CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(minAOPDed)) < 100)
                {
                    minAOPDedPercOrAmount = ((CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(minAOPDed)) / 100) * covA).ToString();
                    minAOPDed = minAOPDed + "%";
                }
                else
                {
                    minAOPDedPercOrAmount = minAOPDed;
                    minAOPDed = CF.GetFormattedDollarAmount(minAOPDed);
                }

                // Compared as stripped number text, so equal dollar values match whether either
                // side began as a percent or as dollars.
                if (CF.GetNumbersAndDecimalOnly(minAOPDedPercOrAmount) == CF.GetNumbersAndDecimalOnly(sumbittedAopAmount))
                {
                    //Same AOP, update it
                    infoBox.Update(browser.SafehWnd(), "Updating AOP Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_ddlDeductibleAOPCd", minAOPDed, new string[] { "Highlight", "Change" }) == "NoPage")
                        return;
                    //Do not update Wind since it's the same
                    return;
                }
            }

            //If the Min Wind is setup pass it, otherwise it will pass whatever is
            if (!string.IsNullOrEmpty(minWindHailDed)) windHailDeductible = minWindHailDed;

            //Make a shallow copy of the array so it doesn't update the object
            double[] shallowCopy = new double[siteAOPOptions.Length];
            //Convert any percents in the array to the dollar amounts
            for (int i = 0; i < siteAOPOptions.Length; i++)
            {
                // Percent options become dollars: with covA 250000, an option of 2 becomes 5000.
                // Dollar options are kept, so the sorted list mixes both on one dollar scale.
                shallowCopy[i] = siteAOPOptions[i];
                if (shallowCopy[i] < 100)
                {
                    shallowCopy[i] = (shallowCopy[i] / 100) * covA;
                }
            }
            Array.Sort(shallowCopy);

            //Currently this is an array of doubles, so we can sort it and try to go up until we get what works.
            int currDedIndex = Array.IndexOf(shallowCopy, CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(aopDeductible)));
            int nextDedIndex = currDedIndex + 1;
            if (currDedIndex != -1)
                aopDeductible = shallowCopy[nextDedIndex].ToString();

            // The chosen pair is turned into dropdown text below. Each value is formatted as a
            // percent of Coverage A when under 100, or as a dollar amount otherwise.
            var windCombo = CF.GetBestAOPWindCombo(siteAOPOptions, siteWindOptions, coverageA, aopDeductible, windHailDeductible);

            //Since it doesn't have the percent, it'll fail and we would have to
            //have a list of all the dollar amounts for AOP and return it as the dollar amount
            string newAOP;
            // Example: "2" becomes "2% of Coverage A", "2.5" becomes "2.50% of Coverage A", and
            // "5000" gets dollar formatting.
            if (Convert.ToDouble(windCombo.Item1) < 100)
                newAOP = FormatPercentage(windCombo.Item1, "{0:0.00}", "% of Coverage A");
            else
                newAOP = CF.GetFormattedDollarAmount(windCombo.Item1.ToString());

            string newWind;
            if (Convert.ToDouble(windCombo.Item2) < 100)
                newWind = FormatPercentage(windCombo.Item2, "{0:0.00}", "% of Coverage A");
            else
                newWind = CF.GetFormattedDollarAmount(windCombo.Item2.ToString());

            infoBox.Update(browser.SafehWnd(), "Updating AOP Deductible", LogFileName);
            // AOP is set before wind/hail, and a "NoPage" on AOP skips the wind/hail change.
            if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_ddlDeductibleAOPCd", newAOP, new string[] { "Highlight", "Change" }) == "NoPage")
                return;
            infoBox.Update(browser.SafehWnd(), "Updating Wind/Hail Deductible", LogFileName);
            if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_ddlDeductibleWindHailCd", newWind, new string[] { "Highlight", "Change" }) == "NoPage")
                return;
        }

        /// <summary>
        /// Steps the named storm deductible to the next entry in siteNamedStormOptions and picks a
        /// matching AOP, then sets both dropdowns. Unlike the AOP path, the array is used in its
        /// own order without dollar conversion, and percents get only a "%" suffix.
        /// </summary>
        private void UpdateNamedStormDeductible()
        {
            Logging.writeLog("Updating Named Storm Deductible...", LogFileName);

            // Looks up the current value as a number, so the deductible text must reduce to a
            // value present in the options array.
            int currNamedStormIndex = Array.IndexOf(siteNamedStormOptions, CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(namedStormDeductible)));
            // The prefix increment stores and uses the next option. A value not found leaves the
            // deductible as submitted.
            if (!(currNamedStormIndex == -1))
                namedStormDeductible = siteNamedStormOptions[currNamedStormIndex += 1].ToString();

            //Get the possible options
            var NSCombo = CF.GetBestAOPWindCombo(siteAOPOptions, siteNamedStormOptions, coverageA, aopDeductible, namedStormDeductible);

            //Can't pass the combo as is, must convert.
            string newAOP;
            // Example: "5" becomes "5%" and "2.5" becomes "2.50%". Values of 100 or more get
            // dollar formatting.
            if (Convert.ToDouble(NSCombo.Item1) < 100)
                newAOP = FormatPercentage(NSCombo.Item1, "{0:0.00}", "%");
            else
                newAOP = CF.GetFormattedDollarAmount(NSCombo.Item1.ToString());

            string newNamedStorm;
            if (Convert.ToDouble(NSCombo.Item2) < 100)
                newNamedStorm = FormatPercentage(NSCombo.Item2, "{0:0.00}", "%");
            else
                newNamedStorm = CF.GetFormattedDollarAmount(NSCombo.Item2.ToString());

            infoBox.Update(browser.SafehWnd(), "Updating AOP Deductible", LogFileName);
            if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_ddlDeductibleAOPCd", newAOP, new string[] { "Highlight", "Change" }) == "NoPage")
                return;
            infoBox.Update(browser.SafehWnd(), "Updating Named Storm Deductible", LogFileName);
            // This dropdown is set with "Highlight" only, without the "Change" option passed for
            // the AOP list.
            if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_ddlDeductibleNamedStormCd", newNamedStorm, new string[] { "Highlight" }) == "NoPage")
                return;
        }

        /// <summary>
        /// Applies numberFormat only when the text contains a decimal point. Example: "2.5" with
        /// "{0:0.00}" and "%" gives "2.50%", while "2" gives "2%" unformatted.
        /// </summary>
        private string FormatPercentage(string number, string numberFormat, string text)
        {
            string newValue;
            if (number.Contains("."))
                newValue = string.Format(numberFormat, Convert.ToDouble(number)) + text;
            else
                newValue = number + text;

            return newValue;
        }

        /// <summary>
        /// Adds a message only when pqMessages does not already contain it as a substring, so text
        /// inside a longer earlier message is also skipped.
        /// </summary>
        private void AddToPQMessages(string Msg)
        {
            if (string.IsNullOrEmpty(pqMessages) || (!pqMessages.Contains(Msg)))
                pqMessages = pqMessages + Msg + "\r\n";
        }

        /// <summary>
        /// Returns the "for" attribute of the first label matching LabelText. Returns empty when
        /// there is no match, when the browser is not AutomateChrome, or when a lookup throws.
        /// </summary>
        private string GetElementIdByLabelFor(string LabelText)
        {
            try
            {
                var driver = browser as AutomateChrome;
                if (driver != null)
                {
                    var label = driver.FindElementsByText("label", LabelText);
                    if (label.Count > 0)
                    {
                        return label[0].GetAttribute("for");
                    }
                }
            }
            catch { }
            return string.Empty;
        }

        /// <summary>
        /// Uses the Index-th matching label. An index past the matches throws inside the try and
        /// yields an empty string.
        /// </summary>
        private string GetElementIdByLabelAndIndexFor(string LabelText, int Index)
        {
            try
            {
                var driver = browser as AutomateChrome;
                if (driver != null)
                {
                    var label = driver.FindElementsByText("label", LabelText);
                    if (label.Count > 0)
                    {
                        return label[Index].GetAttribute("for");
                    }
                }
            }
            catch { }
            return string.Empty;
        }

        /// <summary>
        /// The first loop waits, with status updates, until the WaitingDiv is hidden or SecsToWait
        /// seconds pass. The second loop then keeps waiting silently with no time limit. Example:
        /// with SecsToWait 10 and a 15-second load, updates show for about 10 seconds and the last
        /// 5 are silent.
        /// </summary>
        private void LoadingWait(int SecsToWait)
        {
            var driver = browser as AutomateChrome;
            if (driver != null)
            {
                // Looked up again on every tick so the check follows the element currently on the
                // page.
                var loaddiv = driver.FindElementsById("div", "WaitingDiv");
                DateTime dt = DateTime.Now;
                try
                {
                    while (loaddiv.Count > 0 && loaddiv[0].Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        double dsecs = CF.ElapsedTime(dt);
                        if (dsecs > SecsToWait)
                        {
                            break;
                        }
                        infoBox.Update(browser.SafehWnd(), "Waiting ...", LogFileName);
                        CF.WaitUsingTicks(1);
                        loaddiv = driver.FindElementsById("div", "WaitingDiv");
                    }
                    while (loaddiv.Count > 0 && loaddiv[0].Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);
                        loaddiv = driver.FindElementsById("div", "WaitingDiv");
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Maps the submitted loss assessment to the site's option, rounding up to the next tier:
        /// "$2,000" becomes "5,000" and "$15,000" becomes "10,000". Blank, "$0" and "$1,000" give
        /// "1,000", written without "(Std)" for state "LA". Unlisted values give "1,000 (Std)" in
        /// every state.
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "$0":
                case "$1,000":
                    if (ho.State == "LA") return "1,000"; else return "1,000 (Std)"; // want no higher;
                case "$2,000":
                case "$3,000":
                case "$4,000":
                case "$5,000":
                    return "5,000";
                case "$10,000":
                case "$15,000":
                case "$20,000":
                case "$25,000":
                    return "10,000";
                default:
                    return "1,000 (Std)"; // want no higher;
            }
        }

        /// <summary>
        /// Fills the covXPct fields with submitted percent text and the coverageXPct fields with
        /// site dropdown text for Coverages B, C and D. C and D fall back to percents computed from
        /// Coverage A when the submitted percent is "Custom" or empty.
        /// </summary>
        private void SetCoverages()
        {
            // Coverage B
            if (ho.CoverageBPercent == "Custom")
                covBPct = GetCoverageBPercentCustom(coverageA, ho.CoverageB);
            else
                covBPct = ho.CoverageBPercent;
            // A custom B percent already comes back as dropdown text from
            // GetCoverageBPercentCustom, so it is copied without GetCoverageBPct.
            if (ho.CoverageBPercent == "Custom")
                coverageBPct = covBPct;
            else
                coverageBPct = GetCoverageBPct(covBPct);

            // Coverage C
            if (ho.CoverageCPercent == "Custom" || string.IsNullOrEmpty(ho.CoverageCPercent))
                covCPct = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
            else
                covCPct = ho.CoverageCPercent;
            coverageCPct = GetCoverageCPct(covCPct);

            // Coverage D
            if (ho.CoverageDPercent == "Custom" || string.IsNullOrEmpty(ho.CoverageDPercent))
                covDPct = CF.GetCoverageDPercent(coverageA, ho.CoverageD);
            else
                covDPct = ho.CoverageDPercent;
            coverageDPct = GetCoverageDPct(covDPct);
        }

        /// <summary>
        /// Turns Coverage B dollars into the nearest site option at or above the ratio to Coverage
        /// A. Example: covA 200000 and covB 30000 give 15, so "15%". covB 12000 gives 6, so "10%
        /// (Std)", or "10%" for state "LA". Empty or "0" covA and unparsable values give "10%
        /// (Std)" in every state.
        /// </summary>
        private string GetCoverageBPercentCustom(string covA, string covB)
        {
            try
            {
                if (!string.IsNullOrEmpty(covA) && covA != "0")
                {
                    var vCovB = Convert.ToDecimal(covB);
                    var vCovA = Convert.ToDecimal(covA);
                    var perc = (vCovB / vCovA * 100);

                    if (perc == 0)
                        return "0%";
                    if (perc <= 2)
                        return "2%";
                    if (perc <= 10)
                    {
                        if (ho.State == "LA")
                            return "10%"; // want no higher;
                        return "10% (Std)";
                    }
                    if (perc <= 15)
                        return "15%";
                    if (perc <= 20)
                        return "20%";
                    if (perc <= 25)
                        return "25%";
                    if (perc <= 30)
                        return "30%";
                    if (perc <= 40)
                        return "40%";
                    else
                        return "50%";
                }
            }
            catch { }

            //Set Default to 10% as 10% Is the Default
            return "10% (Std)";
        }

        /// <summary>
        /// Rounds the submitted B percent up to a site option: "1%" becomes "2%" and "5%" becomes
        /// the 10% option. Values not listed, such as "25%", map to "2%".
        /// </summary>
        private string GetCoverageBPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                    return "0%";
                case "1%":
                case "2%":
                    return "2%"; // no lower
                case "5%":
                case "10%":
                    if (ho.State == "LA") return "10%"; else return "10% (Std)";
                case "15%":
                    return "15%";
                case "20%":
                    return "20%";
                default:
                    return "2%";
            }
        }

        /// <summary>
        /// Exclusion and "20%" are raised to "25%", the lowest C option used here. Unlisted values
        /// take the 50% option, written with "(Std)" outside state "LA".
        /// </summary>
        private string GetCoverageCPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                case "20%":
                    return "25%"; // Not at 20%
                case "25%":
                    return "25%";
                case "30%":
                    return "30%";
                case "35%":
                    return "35%";
                case "40%":
                    return "40%";
                case "45%":
                    return "45%";
                case "50%":
                    if (ho.State == "LA") return "50%"; else return "50% (Std)";
                case "55%":
                    return "55%";
                case "60%":
                    return "60%";
                case "65%":
                    return "65%";
                case "70%":
                    return "70%";
                case "75%":
                    return "75%";
                default:
                    if (ho.State == "LA") return "50%"; else return "50% (Std)";
            }
        }

        /// <summary>
        /// For DP3 forms, exclusion stays "0%", "10%" stays, and everything else becomes "20%". For
        /// other forms, exclusion becomes "10%", "25%" and "30%" pass through, and the remaining
        /// cases break out to "20% (Std)" unless the state is "LA".
        /// </summary>
        private string GetCoverageDPct(string Submitted)
        {
            if (formType == "DP3")
            {
                switch (Submitted)
                {
                    case "0% - Excluded":
                        return "0%";
                    case "10%":
                        return "10%";
                    default:
                        return "20%"; // no lower
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "0% - Excluded":
                        return "10%";
                    case "10%":
                        return "10%"; // no lower
                    case "20%":
                        if (ho.State == "LA")
                            return "20%";
                        break;
                    case "25%":
                        return "25%";
                    case "30%":
                        return "30%";
                    default:
                        if (ho.State == "LA")
                            return "20%";
                        break;
                }

                return "20% (Std)";
            }
        }

        /// <summary>
        /// Rounds Coverage E up to the next offered limit, so "$200,000" becomes "$300,000" and
        /// "$400,000" becomes "$500,000". "$1,000,000" is capped at "$500,000", and unlisted values
        /// take "$100,000".
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                case "$0": return "$100,000"; // no lower
                case "$100,000": return "$100,000";
                case "$200,000": return "$300,000";
                case "$300,000": return "$300,000";
                case "$400,000": return "$500,000";
                case "$500,000": return "$500,000";
                case "$1,000,000": return "$500,000"; // no higher
                default: return "$100,000"; // no lower
            }
        }

        /// <summary>
        /// Rounds Coverage F up to an offered amount: "$2,000" becomes "$2,500", and "$3,000" or
        /// "$4,000" become "$5,000". "$0" and unlisted values take "$1,000".
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            switch (Submitted)
            {
                case "$0": return "$1,000"; // no lower
                case "$1,000": return "$1,000"; // want no higher
                case "$2,000": return "$2,500"; // want no higher
                case "$3,000": return "$5,000";
                case "$4,000": return "$5,000";
                case "$5,000": return "$5,000";
                case "$10,000": return "$10,000";
                default: return "$1,000"; // no lower
            }
        }

        /// <summary>
        /// True as soon as any claim has a non-empty date that CF.GetYearsDifferenceFromDate puts
        /// three years or less in the past. An empty list gives false.
        /// </summary>
        private bool GetClaims(List<Claim> lstClaims)
        {
            foreach (Claim c in lstClaims)
            {
                if (!string.IsNullOrEmpty(c.Date) && CF.GetYearsDifferenceFromDate(c.Date) <= 3)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Maps the submitted loss description to the site's claim category. The fire causes listed
        /// collapse to "Fire" and the bodily injury types to the liability categories. Any unlisted
        /// description becomes "Physical Damage".
        /// </summary>
        private string GetClaimType(string Submitted)
        {
            switch (Submitted)
            {
                case "Falling Objects": return "Physical Damage";
                case "Lightning": return "Lightning";
                case "Hail": return "Hail";
                case "Wind": return "Wind";
                case "Hurricane": return "Hurricane";
                case "Earthquake": return "Earthquake";
                case "Landslide": return "Earth Movement";
                case "Flood": return "Flood";
                case "Tornado": return "Tornado";
                case "Sinkhole": return "Sinkhole";
                case "Loss Assessment - Act of God": return "Physical Damage";
                case "Loss Assessment - Non Act of God": return "Physical Damage";
                case "Electrical Fire": return "Fire";
                case "Fireplace Fire": return "Fire";
                case "Heating System Fire": return "Fire";
                case "Woodburning Stove Fire": return "Fire";
                case "Grease Fire": return "Fire";
                case "Smoking, Matches Fire": return "Fire";
                case "Storage of combustible materials Fire": return "Fire";
                case "Off Premises Fire": return "Fire";
                case "Undetermined Fire": return "Fire";
                case "Animal Bite - Bodily Injury": return "Dog Bite (Liability)";
                case "Animal Related (non-bite) - Bodily Injury": return "Dog Bite (Liability)";
                case "Fall on Ice and Snow - Bodily Injury": return "Slip/Fall (Liability)";
                case "Fall Inside Home - Bodily Injury": return "Slip/Fall (Liability)";
                case "Fall Outside Home - Bodily Injury": return "Slip/Fall (Liability)";
                case "Sports Related - Bodily Injury": return "Liability (All Others)";
                case "Other Bodily Injury": return "Liability (All Others)";
                case "Animal Related - Property Damage": return "Physical Damage";
                case "Sports Related - Property Damage": return "Physical Damage";
                case "Property Damage to Property of Others": return "Damage to Property of Others";
                case "Residence Employee Liability": return "Liability (All Others)";
                case "Additional Dwelling Rented to Others Liability": return "Liability (All Others)";
                case "Additional Dwelling Maintained by Insured Liability": return "Liability (All Others)";
                case "Business Pursuits Liability": return "Liability (All Others)";
                case "Incidental Office Occupancy Liability": return "Liability (All Others)";
                case "Day Care Liability": return "Liability (All Others)";
                case "All Terrain Vehicle Liability": return "Liability (All Others)";
                case "Snowmobile Liability": return "Liability (All Others)";
                case "Watercraft Liability": return "Liability (All Others)";
                case "Theft": return "Theft/Burglary";
                case "Mysterious Disappearance - On Premises": return "Theft/Burglary";
                case "Mysterious Disappearance - Off Premises": return "Theft/Burglary";
                case "Plumbing": return "Accidental discharge/overflow- Plumbing";
                case "Sewer Back-up": return "Accidental discharge/overflow- Plumbing";
                case "Credit Card": return "Credit Card";
                case "Money": return "Extended Coverage Perils";
                case "Securities": return "Extended Coverage Perils";
                case "Computer": return "Extended Coverage Perils";
                case "Refrigerator Contents": return "Extended Coverage Perils";
                case "SPP Physical Damage": return "Physical Damage";
                case "Watercraft Physical Damage": return "Watercraft";
                case "Other Personal Property": return "Physical Damage";
                case "Explosion": return "Physical Damage";
                case "Falling Trees": return "Physical Damage";
                case "Glass": return "Physical Damage";
                case "Smoke": return "Smoke";
                case "Vandalism, Riot, Civil Commotion": return "Vandalism/Malicious Mischief";
                case "Rot/Mold/Fungi": return "Water/Mold";
                case "Other Physical Damage": return "Physical Damage";
                default: return "Physical Damage";
            }
        }

        /// <summary>
        /// Maps the credit tier to a score range text. Unlisted tiers get "676-700", the same as
        /// "Average".
        /// </summary>
        private string GetCreditScore(string Submitted)
        {
            switch (Submitted)
            {
                case "Excellent": return "876+";
                case "Very Good": return "776-800";
                case "Average": return "676-700";
                case "Below Average": return "576-599";
                case "Poor": return "1-550";
                default: return "676-700";
            }
        }
    }
}
