/*
 * Handles the end of a home quote run in the browser automation. It reads the policy ID and
 * premium from the premium page and records a quote. It turns error, denial, ineligible,
 * additional-action and locked-account pages into zero quotes. In hands-free mode each path
 * records the outcome, sets result and valid, and closes the carrier windows. Otherwise it shows a
 * message and polls once per tick until the page changes or the global NextSite or CancelQuoting
 * flag is set. PremiumPage calls itself again after each coverage or package change, sharing
 * oldPremium, addDesc, homeShieldPackage, runPackages and the bundle flags across those calls, and
 * uses CheckForError and RunAutoBundle along the way.
 */
using CyviRix.Automation;
using System;
using System.Collections.ObjectModel;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using WebDriverManager.Helpers;
using static CyviRix.CommonFunctions;

namespace CyviRix
{
    public sealed partial class Site_Progressive_Home : Automation.WebSitePropertyCarrier
    {
        #region Check For Error
        /// <summary>
        /// This Function Checks to see if there are errors
        /// </summary>
        /// <returns></returns>
        private bool CheckForError()
        {
            // Returns true only from the hands-free fallback branch, after a zero quote is
            // recorded and the browser is closed. Every other path returns false, including a
            // handled fix, an ignored message, no error, a resolved manual error and any
            // exception, so a caller should read true as "stop this quote".
            try
            {
                // error comes from the visible-div check below. errorText holds the message text,
                // and field holds the label of the input the message belongs to.
                bool error = false;
                string errorText = "";
                string field = "";

                // Only a Chrome-backed browser is inspected. For any other browser type error
                // stays false and errorText stays empty, so the method falls through to return
                // false.
                if (browser is Automation.AutomateChrome)
                {
                    var tempBrowser = browser as Automation.AutomateChrome;
                    // Gathers every div whose class attribute contains error-message; the next
                    // step filters out hidden ones.
                    ReadOnlyCollection<IWebElement> elements = tempBrowser._driver.FindElements(By.XPath("//div[contains(@class, \"error-message\")]"));
                    if (elements.Count > 0)
                    {
                        try
                        {
                            // A message counts only if both it and its parent are displayed, so
                            // error divs the page keeps hidden are skipped. An exception from
                            // these lookups lands in the catch below.
                            var tempElement = elements.FirstOrDefault(x => x.Displayed && x.FindElements(By.XPath("./.."))[0].Displayed);
                            // Repeats the same conditions so that error is false when no element
                            // matched and tempElement is null.
                            error = tempElement != null && tempElement.Displayed && tempElement.FindElements(By.XPath("./.."))[0].Displayed;
                            if (error)
                            {
                                errorText = tempElement.Text;
                                // The label is taken from the element just before the message's
                                // parent, using the Parent and PreviousSibling helpers of the
                                // Chrome wrapper.
                                var temptempElement = tempBrowser.Parent(tempElement, tag: "*");
                                if (!string.IsNullOrEmpty(temptempElement.Text))
                                {
                                    var tempDivLabel = tempBrowser.PreviousSibling(temptempElement, tag: "");
                                    // Line breaks and colons are stripped from the label, so
                                    // "Email:\r\n" becomes "Email".
                                    if (tempDivLabel is object && !string.IsNullOrEmpty(tempDivLabel.Text))
                                        field = tempDivLabel.Text.Replace("\r\n", "").Replace(":", "");
                                }
                            }
                        }
                        catch
                        {
                            // Any exception while reading these elements is treated as no error.
                            error = false;
                        }
                    }
                }

                // The handling below needs a message that is not blank. With a blank errorText the
                // code skips to return false, even when error is true.
                if (error || !string.IsNullOrEmpty(errorText))
                {
                    string displayText = errorText;
                    if (!string.IsNullOrWhiteSpace(displayText))
                    {
                        // The low-replacement-cost message is ignored while the replacement cost
                        // estimate text box exists, and false lets the caller carry on. formType
                        // is spliced into the element ID, as in the other coverage IDs in this
                        // file.
                        if (displayText.Contains("The value for this home is too low, Replacement cost is") && browser.TextBoxByIdExists("Products" + formType + "_Properties_List_0_FlowType_Embedded_Questions_List_ReplacementCostEstimate"))
                            return false;
                        else if (displayText == "Please fill out this field to continue.")
                        {
                            // A generic required-field message gets the label appended, e.g.
                            // "Please fill out this field to continue.: Email".
                            if (!string.IsNullOrWhiteSpace(field))
                                displayText = displayText + ": " + field;
                        }

                        // Hands-free mode fixes the form for the known messages and returns false.
                        // Any other message falls to the final else and becomes a zero quote.
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), displayText, LogFileName);

                            // The site's wording is logged, then replaced by a customer-facing
                            // text. That text matches none of the branches below, so it becomes
                            // the zero-quote description.
                            if (displayText.Contains("Agent e-mail address identified. Customer e-mail address required."))
                            {
                                Logging.writeLog("Email Address Error. This is the original message: " + displayText, LogFileName);
                                displayText = "The customer email must be valid or not the same as the agents.";
                            }                                

                            if (displayText == "Email address is not formatted correctly.")
                            {
                                infoBox.Update(browser.SafehWnd(), "Removing e-mail Address", LogFileName);
                                // A "NoPage" reply from a browser helper means the page is gone;
                                // every such check in this method returns false.
                                if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_PrimaryEmailAddress", "", new string[] { "NoRegEx", "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                                    return false;

                                // pqMessages collects notes for the saved quote. Here the code
                                // records that the email was removed, then goes back to the
                                // products tab so the caller continues from there.
                                pqMessages += "Error from Progressive: \"Email address is not formatted correctly\". In order to get a quote, BelmeRo removed the email address.";
                                infoBox.Update(browser.SafehWnd(), "Clicked Products Again", LogFileName);
                                if (browser.SpanByTextClick("PRODUCTS", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                                    return false;
                                return false;
                            }
                            else if (displayText.ToLower() == "limited water damage coverage must be selected if water backup coverage is selected." || displayText == "Limited water damage coverage must be selected if water backup/sump overflow coverage selected.")
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Limited Water Damage", LogFileName);
                                // The limited-water-damage box is unchecked and then checked, so
                                // it always ends checked and passes through an unchecked state
                                // first.
                                if (browser.CheckBoxByIdUnCheck("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_LimitedWaterDamage", new string[] { "Highlight" }) == "NoPage")
                                    return false;
                                infoBox.Update(browser.SafehWnd(), "Setting Limited Water Damage", LogFileName);
                                if (browser.CheckBoxByIdCheck("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_LimitedWaterDamage", new string[] { "Highlight" }) == "NoPage")
                                    return false;

                                // The exclusion box gets the same uncheck-then-check treatment,
                                // but only when it is already checked, so it ends checked.
                                if (browser.CheckBoxByIdChecked("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WaterDamageExclusion"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Water Damage Exclusion", LogFileName);
                                    if (browser.CheckBoxByIdUnCheck("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WaterDamageExclusion", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                        return false;
                                    infoBox.Update(browser.SafehWnd(), "Setting Water Damage Exclusion", LogFileName);
                                    if (browser.CheckBoxByIdCheck("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_WaterDamageExclusion", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                        return false;
                                }

                                infoBox.Update(browser.SafehWnd(), "Clicked Recalculate", LogFileName);
                                // After Recalculate the code waits 2 ticks, then for the loader,
                                // then 1 tick. It then reaches return false at the end, so the
                                // caller reads the recalculated page.
                                if (browser.SpanByTextClick("Recalculate", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                                    return false;

                                WaitUsingTicks(2);
                                WaitForLoader();
                                WaitUsingTicks(1);
                            }
                            else if (displayText.Contains("Loss Settlement-Wind/Hail Losses to Roof:"))
                            {
                                // The roof settlement select is set only when it is present. The
                                // description and pqMessages notes are appended before the set
                                // call.
                                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_AcvLossSettlement"))
                                {
                                    addDesc += " Roof Loss Settlement set to Roofing Materials Payment Schedule. ";
                                    pqMessages += "Roof Loss Settlement set to Roofing Materials Payment Schedule due to \"A covered loss for 'roof material' caused by the peril of windstorm or hail will be subject to a settlement based on the roofing materials payment schedule.\"\r\n\r\n";
                                    infoBox.Update(browser.SafehWnd(), "Setting Roof Loss Settlement", LogFileName);
                                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_AcvLossSettlement", "Roofing Materials Payment Schedule", new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                                        return false;
                                }
                                WaitUsingTicks(1);
                                infoBox.Update(browser.SafehWnd(), "Clicked COVERAGES/BILL PLANS", LogFileName);
                                // The code returns to the coverages tab, then ends with false like
                                // the other fixes.
                                if (browser.SpanByTextClick("COVERAGES/BILL PLANS", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                                    return false;
                            }
                            else
                            {
                                // Any other message ends the quote. The quote number comes from
                                // the quote-number-text span, or on Chrome from the table cell
                                // containing "Quote #:" when the span text is blank.
                                string quoteNumber = browser.SpanByClassGetText("quote-number-text");
                                if (string.IsNullOrWhiteSpace(quoteNumber))
                                {
                                    if (browser is Automation.AutomateChrome)
                                    {
                                        var tempBrowser = browser as Automation.AutomateChrome;
                                        try
                                        {
                                            var spanElement = tempBrowser.FindElementByText("td", "Quote #:", new string[] { "UseRegEx" });
                                            quoteNumber = spanElement.Text;
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }

                                try
                                {
                                    // Keeps the text after the first ": ". For example, "Quote #:
                                    // 12345" gives IndexOf 7, plus 2 is 9, so the result is
                                    // "12345". A null quoteNumber throws, the exception is
                                    // swallowed, and the value stays null.
                                    quoteNumber = quoteNumber.Substring(quoteNumber.IndexOf(": ") + 2);
                                }
                                catch
                                {
                                }

                                // Records the zero quote with the message and number, marks the
                                // run as Error, and closes the browser, a second time if it still
                                // exists. It clears valid and returns true.
                                CreateZeroQuote(displayText, quoteNumber);
                                result = "Error";
                                browser.Close();
                                if (browser.Exists)
                                    browser.Close();
                                valid = false;
                                return true;
                            }
                        }
                        else
                        {
                            // Manual mode records the zero quote right away, asks the user to fix
                            // the page, and then polls.
                            infoBox.Update(browser.SafehWnd(), displayText, LogFileName, true);
                            CreateZeroQuote(displayText);
                            infoBox.Update(browser.SafehWnd(), "Resolve error or close site to continue with next quote", LogFileName, true);

                            // Loop until error is resolved
                            while (error && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            {
                                // Each tick repeats the same displayed-message-and-parent check as
                                // above. The loop also stops when the user skips to the next site
                                // or cancels.
                                WaitUsingTicks(1);
                                if (browser is Automation.AutomateChrome)
                                {
                                    var tempBrowser = browser as Automation.AutomateChrome;
                                    ReadOnlyCollection<IWebElement> elements = tempBrowser._driver.FindElements(By.XPath("//div[contains(@class, \"error-message\")]"));
                                    if (elements.Count > 0)
                                    {
                                        // When no error divs are left at all, error is cleared
                                        // below and the loop ends.
                                        var tempElement = elements.FirstOrDefault(x => x.Displayed && x.FindElements(By.XPath("./.."))[0].Displayed);
                                        // This check has no inner try, so an exception here goes
                                        // to the outer catch and the method returns false.
                                        error = tempElement != null && tempElement.Displayed && tempElement.FindElements(By.XPath("./.."))[0].Displayed;
                                    }
                                    else
                                        error = false;
                                }
                            }
                        }
                    }
                }

                return false;
            }
            catch
            {
                // Any exception not handled above is reported as no error.
                return false;
            }
        }
        #endregion

        #region Premium Page
        /// <summary>
        /// This defines what to do if a the website is on the premium page.
        /// </summary>
        /// <returns></returns>
        private string PremiumPage()
        {
            // Reads the policy ID and premium and saves a quote when the premium is new. In
            // hands-free mode it may then switch off the auto discount or select packages, calling
            // itself to save each variant, before saving and exiting the site.
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);

            // Get Policy ID and Premium
            string premium = "";
            // The policy ID comes from the quote-number span. When that is blank, the first
            // quote-number table cell is used, and a failure there is swallowed.
            string policyID = browser.SpanByClassGetText("quote-number");
            if (string.IsNullOrWhiteSpace(policyID))
            {
                try
                {
                    policyID = browser.TableCellByClassAndByIndexGetText("quote-number", 0);
                }
                catch
                {
                }
            }

            try
            {
                // Uses the same ": " trim as CheckForError, e.g. "Quote #: A1" becomes "A1".
                policyID = policyID.Substring(policyID.IndexOf(": ") + 2);
            }
            catch
            {
            }

            // Current coverages are read on every pass through this method, before the premium.
            GetCurrentCoverages();

            // Premium
            try
            {
                if (browser is Automation.AutomateChrome)
                {
                    var tempBrowser = browser as Automation.AutomateChrome;
                    IWebElement element = null;
                    // The premium label depends on the form flags: HO4 reads the renters total,
                    // HO6 the condo total, and anything else the home total. The value is the
                    // label's next sibling element.
                    if (HO4)
                    {
                        ReadOnlyCollection<IWebElement> elements = tempBrowser._driver.FindElements(By.XPath("//div[text()=\"Total Renters Premium:\"]"));
                        if (elements.Count > 0)
                            element = elements[0];
                    }
                    else if (HO6)
                    {
                        ReadOnlyCollection<IWebElement> elements = tempBrowser._driver.FindElements(By.XPath("//div[text()=\"Total Condo Premium:\"]"));
                        if (elements.Count > 0)
                            element = elements[0];
                    }
                    else
                    {
                        ReadOnlyCollection<IWebElement> elements = tempBrowser._driver.FindElements(By.XPath("//div[text()=\"Total Home Premium:\"]"));
                        if (elements.Count > 0)
                            element = elements[0];
                    }

                    // When no label is found element stays null, so premium stays empty.
                    if (element != null)
                        premium = element.FindElement(By.XPath("following-sibling::*")).Text;
                }
            }
            catch
            {
            }

            // autoBundleAdded is set before RunAutoBundle, so recursive calls add the auto product
            // only once. The premium is then re-read from the portfolio summary, replacing the
            // value read above.
            if (runAutoBundle)
            {
                if (!autoBundleAdded)
                {
                    autoBundleAdded = true;
                    RunAutoBundle();
                }
                try
                {
                    if (browser is Automation.AutomateChrome)
                    {
                        var tempBrowser = browser as Automation.AutomateChrome;
                        var portfolioElement = tempBrowser.FindElement("div", "class", "portfolio-summary-all-products-container");
                        var childreen = portfolioElement.FindElements(By.XPath(".//div[@class=\"portfolio-data-row portfolio-data-info-row\"]"));
                        foreach (var child in childreen)
                        {
                            var labels = child.FindElements(By.XPath(".//span"));
                            foreach (var label in labels)
                            {
                                if (label.Text == "Home" || label.Text == "Renters")
                                {
                                    // From each span reading Home or Renters, the code climbs five
                                    // ancestors and takes the next sibling's text. If several rows
                                    // match, the last one wins.
                                    var labelParent = tempBrowser.Parent(label, 5, "*");
                                    var labelFinal = tempBrowser.NextSibling(labelParent, 1, "");
                                    premium = labelFinal.Text;
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            // The premium is reduced to digits and the decimal point. It is saved only when it is
            // not "0" and differs from oldPremium.
            premium = GetNumbersAndDecimalOnly(premium);
            if (premium != "0" && premium != oldPremium)
            {
                // oldPremium holds the last saved premium. Before each recursive call the code
                // resets it to "", so the next nonzero read is saved even if the amount has not
                // changed.
                oldPremium = premium;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                PQ.PolicyId = policyID;
                PQ.PremiumText = premium;

                if (handsFree)
                {
                    // Notes are added to addDesc before CreateQuote so they go into this quote.
                    // The bundle note is added only if it is not already there.
                    if (packagePolicy == "Progressive Auto")
                        addDesc += " Progressive Auto Discount.";
                    if (runAutoBundle && !addDesc.Contains(" Bundled with Auto."))
                        addDesc += " Bundled with Auto.";
                    CreateQuote();

                    // This runs the without-discount pass once, because
                    // RunWithAutoDiscountAndWithout is cleared first. It sets the package policy
                    // to "None", resubmits through additional details and coverages, and waits
                    // until the all-other-perils select appears or ElapsedTime reaches 15. It then
                    // calls itself to save the new premium.
                    if (ho.FormType.Contains("HO") && RunWithAutoDiscountAndWithout)
                    {
                        RunWithAutoDiscountAndWithout = false;
                        infoBox.Update(browser.SafehWnd(), "Removing Progressive Auto Discount", LogFileName);
                        packagePolicy = "None";
                        // This removes the exact sentence given and the " Progressive Auto
                        // Discount." note added above from the description.
                        addDesc = addDesc.Replace("Quote includes Progressive Auto Discount.", "").Replace(" Progressive Auto Discount.", "");

                        infoBox.Update(browser.SafehWnd(), "Clicked Additional Details", LogFileName);
                        browser.LinkByTextClick("ADDITIONAL DETAILS");
                        WaitUsingTicks(1);
                        WaitForLoader();

                        infoBox.Update(browser.SafehWnd(), "Setting Package Policy:", LogFileName);
                        // A NoPage reply here returns "", while the coverages click after it
                        // returns "Closed Unexpectedly".
                        if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_PackagePolicy",
                            packagePolicy,
                            new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                            return "";

                        infoBox.Update(browser.SafehWnd(), "Clicked COVERAGES/BILL PLANS", LogFileName);
                        if (browser.SpanByTextClick("COVERAGES/BILL PLANS", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";

                        WaitUsingTicks(1);
                        WaitForLoader();

                        oldPremium = "";
                        DateTime timerStart = DateTime.Now;
                        while (!browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_AllOtherPerils") && CF.ElapsedTime(timerStart) < 15)
                            WaitUsingTicks(1);

                        // The recursive call saves the discount-free quote and may also run the
                        // package passes. When it returns, this call goes on to the package check
                        // below, reading the shared flags as the inner call left them.
                        PremiumPage();
                    }
                    // The package passes run for forms containing HO-3. The first pass selects the
                    // base package and calls itself. The next pass, when homeShieldPackage already
                    // names the base package, switches to the plus package, clears runPackages and
                    // sets homeshieldPlusPackageAttempt, so no later pass runs.
                    if (ho.FormType.Contains("HO-3") && runPackages)
                    {
                        if (string.IsNullOrWhiteSpace(homeShieldPackage) || !addDesc.Contains("HomeShield Package"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Package", LogFileName);
                            homeShieldPackage = "HomeShield Package";

                            if (browser is Automation.AutomateChrome)
                            {
                                var tempBrowser = browser as Automation.AutomateChrome;
                                ReadOnlyCollection<IWebElement> elements = tempBrowser._driver.FindElements(By.ClassName("title"));
                                // The package menu is opened by hovering over the fourth element
                                // with class title, then clicking the span with the package name.
                                // With three or fewer such elements nothing is clicked, but the
                                // pass still adds its note and calls itself again.
                                if (elements.Count > 3)
                                {
                                    tempBrowser.actions.MoveToElement(elements[3]).Perform();
                                    WaitUsingTicks(1);
                                    browser.SpanByTextClick(homeShieldPackage);
                                }
                            }

                            WaitUsingTicks(2);
                            WaitForLoader();

                            addDesc += " HomeShield Package. ";

                            oldPremium = "";
                            PremiumPage();
                            // Returning right after the recursive call skips the save and exit
                            // below, because the innermost call performs it.
                            return "";
                        }
                        else if (homeShieldPackage == "HomeShield Package")
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Package", LogFileName);
                            homeShieldPackage = "HomeShield Plus Package";
                            if (browser is Automation.AutomateChrome)
                            {
                                var tempBrowser = browser as Automation.AutomateChrome;
                                ReadOnlyCollection<IWebElement> elements = tempBrowser._driver.FindElements(By.ClassName("title"));
                                if (elements.Count > 3)
                                {
                                    tempBrowser.actions.MoveToElement(elements[3]).Perform();
                                    WaitUsingTicks(1);
                                    browser.SpanByTextClick(homeShieldPackage);
                                }
                            }

                            WaitUsingTicks(2);
                            WaitForLoader();
                            // Changing the note's wording turns the base-package note into the
                            // plus-package note, rather than adding a second note.
                            addDesc = addDesc.Replace("Shield Package", "Shield Plus Package");

                            runPackages = false;
                            homeshieldPlusPackageAttempt = true;
                            oldPremium = "";
                            PremiumPage();
                            return "";
                        }
                    }
                    try
                    {
                        if (browser is Automation.AutomateChrome)
                        {
                            var tempBrowser = browser as Automation.AutomateChrome;
                            ReadOnlyCollection<IWebElement> elements = tempBrowser._driver.FindElements(By.ClassName("options-menu"));
                            // The code hovers over the first options-menu element and then clicks
                            // Save & Exit with the NoWait option.
                            if (elements.Count > 0)
                                tempBrowser.actions.MoveToElement(elements[0]).Perform();
                        }
                    }
                    catch
                    {
                    }

                    browser.SpanByTextClick("Save & Exit", new string[] { "HighLight", "NoRegEx", "NoWait" });

                    // A browser dialog raised by the save is dismissed before the window is
                    // closed.
                    if (browser.DialogBoxExist("Message from webpage"))
                        browser.CloseDialogNoTitle();

                    WaitUsingTicks(1);
                    if (browser.Exists)
                        browser.Close();
                    // Other portal windows are looked up by URL fragment in turn: 1 for each of
                    // the first two tries and AttachToPageTimeoutLength for the last. The window
                    // found is closed.
                    browser.AttachToPageByURL("sbr5.foragentsonly.com", 1, false);
                    if (!browser.Exists)
                        browser.AttachToPageByURL("americanstrategic.com/Policy", 1, false);
                    if (!browser.Exists)
                        browser.AttachToPageByURL("foragentsonly.com", AttachToPageTimeoutLength, false);
                    if (browser.Exists)
                        browser.Close();
                }
                else
                {
                    // Manual mode saves the quote through CreateQuote while the user is prompted
                    // to adjust the description. Polling then continues in the loop at the end.
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Click Save and Exit to Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                }

            }
            else
            {
                // When no new premium was read, and the plus-package pass is not running, the code
                // tries a full quote once. That happens when fullQuoteInfoSet is false and the
                // switch link shows; otherwise it reports the failure.
                if (!homeshieldPlusPackageAttempt)
                {
                    if (!fullQuoteInfoSet && browser.SpanByTextExists("Switch To Full Quote"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Switch To Full Quote", LogFileName);
                        if (browser.SpanByTextClick("Switch To Full Quote", new string[] { "Highlight" }) == "NoPage")
                            return "";
                        // After the switch, the RCE section is filled and the coverages link is
                        // clicked so the premium can be recalculated.
                        FillRCESection();

                        infoBox.Update(browser.SafehWnd(), "Clicked COVERAGES/BILL PLANS", LogFileName);
                        if (browser.LinkByTextClick("COVERAGES/BILL PLANS", new string[] { "Highlight" }) == "NoPage")
                            return "";

                        WaitUsingTicks(3);

                        // If an error ends the quote, this call stops. Otherwise it calls itself
                        // to read the premium again. Either way it returns "".
                        if (CheckForError())
                            return "";

                        PremiumPage();
                        return "";
                    }
                    else
                    {
                        // errStr names the package when one is set and is not "None", e.g. "Error
                        // getting premium. Package selected: X".
                        string errStr = "Error getting premium.";
                        if (!string.IsNullOrWhiteSpace(homeShieldPackage) && homeShieldPackage != "None")
                            errStr = errStr + " Package selected: " + homeShieldPackage;
                        infoBox.Update(browser.SafehWnd(), "An error has occurred getting premium", LogFileName);
                        if (handsFree)
                        {
                            // Hands-free mode records a zero quote with the policy ID, sets result
                            // to Error, closes the portal windows as in the save path, and clears
                            // valid.
                            CreateZeroQuote(errStr, policyID);
                            result = "Error";
                            browser.Close();
                            browser.AttachToPageByURL("sbr5.foragentsonly.com", 1, false);
                            if (!browser.Exists)
                                browser.AttachToPageByURL("americanstrategic.com/Policy", 1, false);
                            if (!browser.Exists)
                                browser.AttachToPageByURL("foragentsonly.com", AttachToPageTimeoutLength, false);
                            if (browser.Exists)
                                browser.Close();
                            valid = false;
                            return "";
                        }
                        else
                            infoBox.Update(browser.SafehWnd(), "Unable to get premium, resolve error or close site to continue with next quote", LogFileName, true);
                    }
                }

                // Close here if failed
                if (homeshieldPlusPackageAttempt)
                {
                    // Runs when the plus-package pass produced no new premium. It hovers over the
                    // options menu and saves and exits the same way as after a successful save.
                    try
                    {
                        if (browser is Automation.AutomateChrome)
                        {
                            var tempBrowser = browser as Automation.AutomateChrome;
                            ReadOnlyCollection<IWebElement> elements = tempBrowser._driver.FindElements(By.ClassName("quote-options options-menu"));
                            if (elements.Count > 0)
                                tempBrowser.actions.MoveToElement(elements[0]).Perform();
                        }
                    }
                    catch
                    {
                    }
                    browser.SpanByTextClick("Save & Exit", new string[] { "HighLight", "NoRegEx", "NoWait" });

                    if (browser.DialogBoxExist("Message from webpage"))
                        browser.CloseDialogNoTitle();

                    WaitUsingTicks(1);
                    if (browser.Exists)
                        browser.Close();
                    browser.AttachToPageByURL("sbr5.foragentsonly.com", 1, false);
                    if (!browser.Exists)
                        browser.AttachToPageByURL("americanstrategic.com/Policy", 1, false);
                    if (!browser.Exists)
                        browser.AttachToPageByURL("foragentsonly.com", AttachToPageTimeoutLength, false);
                    if (browser.Exists)
                        browser.Close();
                }
            }

            // Polls once per tick while the coverages page is still open, detected by the
            // all-other-perils select. It returns as soon as the pif-total-wrapper total is
            // nonzero and differs from oldPremium, or when the user skips or cancels.
            while (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_AllOtherPerils") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                WaitUsingTicks(1);
                string tempPremium = browser.DivByClassGetText("pif-total-wrapper");
                tempPremium = GetNumbersAndDecimalOnly(tempPremium);
                if (tempPremium != oldPremium && tempPremium != "0")
                {
                    return ""; // finish bundle when premium text has changed           
                }
            }
            return "";
        }
        #endregion

        #region AutoBundle
        /// <summary>
        /// Adds the auto product through three clicks and returns "" at the first NoPage reply. It
        /// then passes the same browser, info box and log name to an auto site object built from
        /// the shared client, policy, driver and vehicle data, which runs the bundle quote. The
        /// result is always "".
        /// </summary>
        private string RunAutoBundle()
        {
            infoBox.Update(browser.SafehWnd(), "Adding Auto Product", LogFileName);

            infoBox.Update(browser.SafehWnd(), "Clicked Add Product", LogFileName);
            if (browser.DivByTextClick("ADD PRODUCT(S)", new string[] { "Highlight" }) == "NoPage")
                return "";
            else
            {
                WaitUsingTicks(2);

                infoBox.Update(browser.SafehWnd(), "Clicked Auto", LogFileName);
                if (browser.SpanByTextClick("Auto", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "";
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Add Product(s) to Quote", LogFileName);
                    if (browser.SpanByTextClick("ADD PRODUCT(S) TO QUOTE", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "";
                    else
                    {
                        WaitUsingTicks(2);
                        WaitForLoader();
                        WaitUsingTicks(1);

                        // The using block disposes the auto site object afterwards. An exception
                        // from its bundle run is logged to the general log and to the auto site's
                        // own log, and does not reach the home flow.
                        using (var Site = new Site_Progressive_Auto(belmeRo, client, ho, autoPolicy, driversList, autosList, handsFree, BrowserType: browserType))
                        {
                            try
                            {
                                Site.StartBundleQuote(browser, infoBox, LogFileName);
                            }
                            catch (Exception ex)
                            {
                                Logging.writeLog("Error occurred in " + Site.CarrierName + " and recorded to the " + Site.LogFileName + " Log File", "BelmeRo");
                                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, Site.LogFileName);
                            }
                        }
                    }
                }
            }
            return "";
        }
        #endregion

        #region Error Page
        /// <summary>
        /// This defines what to do if a the website is on the error page.
        /// </summary>
        /// <returns></returns>
        private string ErrorPage()
        {
            // Does anything only with a Chrome-backed browser. The error description is the first
            // paragraph inside a messageBody div, or a fixed technical-difficulties text when the
            // page has none.
            infoBox.Update(browser.SafehWnd(), "Error Page", LogFileName);
            if (browser is Automation.AutomateChrome)
            {
                var tempBrowser = browser as Automation.AutomateChrome;
                try
                {
                    var allMessages = tempBrowser._driver.FindElements(By.XPath("//div[@class=\"messageBody\"]/p"));

                    // Hands-free mode records the zero quote, sets result to Error, closes the
                    // browser and the portal windows found by URL fragment, and clears valid.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "An error has occurred", LogFileName);
                        string errDesc;
                        if (allMessages.Count > 0)
                        {
                            errDesc = allMessages[0].Text;
                            CreateZeroQuote(errDesc);
                        }
                        else
                            CreateZeroQuote("We are not able to complete your request due to technical difficulties. One or more products failed to add to your package.");

                        result = "Error";
                        browser.Close();
                        browser.AttachToPageByURL("sbr5.foragentsonly.com", 1, false);
                        if (!browser.Exists)
                            browser.AttachToPageByURL("americanstrategic.com/Policy", 1, false);
                        if (!browser.Exists)
                            browser.AttachToPageByURL("foragentsonly.com", AttachToPageTimeoutLength, false);
                        if (browser.Exists)
                            browser.Close();
                        valid = false;
                        return "";
                    }        
                    else
                    {
                        // Manual mode records the same zero quote and then polls while either form
                        // of the technical-difficulties text stays on the page.
                        infoBox.Update(browser.SafehWnd(), "An error has occurred", LogFileName, true);
                        string errDesc;
                        if (allMessages.Count > 0)
                        {
                            errDesc = allMessages[0].Text;
                            CreateZeroQuote(errDesc);
                        }
                        else
                            CreateZeroQuote("We are not able to complete your request due to technical difficulties. One or more products failed to add to your package.");
                        infoBox.Update(browser.SafehWnd(), "Resolve error or close site to continue with next quote", LogFileName, true);

                        // Loop until error is resolved
                        while ((browser.DivByTextExists("We are not able to complete your request due to technical difficulties", new string[] { "UseRegEx" }) || browser.ElementByTextExists("Our apologies for the inconvenience.  We are not able to complete your request due to technical difficulties", new string[] { "UseRegEx" }))
                            && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            WaitUsingTicks(1);
                    }
                }
                catch
                {
                }
            }

            return "";
        }

        private string ErrorPageQuoteExists()
        {
            // Handles the page reporting that a newer version of the quote exists. Both modes
            // record a zero quote with a fixed message.
            infoBox.Update(browser.SafehWnd(), "Quote Exists Error Page", LogFileName);

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "An error has occurred", LogFileName);
                CreateZeroQuote("Carrier is not able to complete your request because a more recent version of this quote exists. Please access ForAgentsOnly.com and retrieve this quote to ensure access to the most recent version.");
                result = "Error";
                // Closes the browser and then each portal window found by URL fragment, the same
                // way as the other error handlers.
                browser.Close();
                browser.AttachToPageByURL("sbr5.foragentsonly.com", 1, false);
                if (!browser.Exists)
                    browser.AttachToPageByURL("americanstrategic.com/Policy", 1, false);
                if (!browser.Exists)
                    browser.AttachToPageByURL("foragentsonly.com", AttachToPageTimeoutLength, false);
                if (browser.Exists)
                    browser.Close();
                valid = false;
                return "";
            }         
            else
            {
                // Manual mode polls while the newer-version text is on the page, or until the user
                // skips or cancels.
                infoBox.Update(browser.SafehWnd(), "An error has occurred", LogFileName, true);
                CreateZeroQuote("Carrier is not able to complete your request because a more recent version of this quote exists. Please access ForAgentsOnly.com and retrieve this quote to ensure access to the most recent version..");
                infoBox.Update(browser.SafehWnd(), "Resolve error or close site to continue with next quote", LogFileName, true);

                // Loop until error is resolved
                while (browser.ElementByTextExists("We are not able to complete your request because a more recent version of this quote exists. Please access ForAgentsOnly.com and retrieve this quote to ensure access to the most recent version.")
                    && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    WaitUsingTicks(1);
            }

            return "";
        }
        #endregion

        #region Denial Letter Page
        /// <summary>
        /// This defines what to do if a the website is on the denial letter page.
        /// </summary>
        /// <returns></returns>
        private string DenialLetterPage()
        {
            // Handles the denial-letter page with a fixed decline message as the zero-quote
            // description.
            infoBox.Update(browser.SafehWnd(), "Denial Letter Page", LogFileName);

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "An error has occurred", LogFileName);
                CreateZeroQuote("Based on the information provided, we are unable to offer your customer a policy at this time.");
                result = "Error";
                // Hands-free mode marks the run as Error, closes all portal windows as elsewhere,
                // and clears valid.
                browser.Close();
                browser.AttachToPageByURL("sbr5.foragentsonly.com", 1, false);
                if (!browser.Exists)
                    browser.AttachToPageByURL("americanstrategic.com/Policy", 1, false);
                if (!browser.Exists)
                    browser.AttachToPageByURL("foragentsonly.com", AttachToPageTimeoutLength, false);
                if (browser.Exists)
                    browser.Close();
                valid = false;
                return "";
            }         
            else
            {
                // Manual mode polls while the denial-letter link is shown.
                infoBox.Update(browser.SafehWnd(), "An error has occurred", LogFileName, true);
                CreateZeroQuote("Based on the information provided, we are unable to offer your customer a policy at this time.");
                infoBox.Update(browser.SafehWnd(), "Resolve error or close site to continue with next quote", LogFileName, true);

                // Loop until error is resolved
                while (browser.LinkByTextExists("View Choicepoint Denial Letter") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    WaitUsingTicks(1);
            }

            return "";
        }
        #endregion

        #region Lead Ineligible Page
        /// <summary>
        /// This defines what to do if a the website is on the lead ineligible page.
        /// </summary>
        /// <returns></returns>
        private string LeadIneligiblePage()
        {
            // Hands-free mode records the decline as a zero quote and sets result to "Bad Login",
            // not "Error". It closes only the current browser and skips the portal-window sweep.
            infoBox.Update(browser.SafehWnd(), "Lead Ineligible Page", LogFileName);

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Based on the information provided, we are unable to offer your customer a policy at this time.", LogFileName);
                CreateZeroQuote("Message from Progressive: Based on the information provided, we are unable to offer your customer a policy at this time.");
                result = "Bad Login";
                valid = false;
                browser.Close();
            }
            else
            {
                // Manual mode polls while the decline text is on the page, or until the user
                // cancels or skips.
                infoBox.Update(browser.SafehWnd(), "Based on the information provided, we are unable to offer your customer a policy at this time. Resolve issues or close site.", LogFileName, true);

                // Loop until input is corrected
                while (browser.ElementByTextExists("Based on the information provided, we are unable to offer your customer a policy at this time", new string[] { "UseRegEx" }) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                    WaitUsingTicks(1);
            }

            return "";
        }
        #endregion

        #region Additional Action Page
        /// <summary>
        /// This defines what to do if the website says additional action is required for the quote.
        /// </summary>
        /// <returns></returns>
        private string AdditionalActionPage()
        {
            // Handles the additional-action message. Hands-free mode records a zero quote, sets
            // result to Error and closes only the current browser.
            infoBox.Update(browser.SafehWnd(), "Additional Action Page", LogFileName);

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Based on the information provided, additional action is required for this quote.", LogFileName);
                CreateZeroQuote("Message from Progressive: Based on the information provided, additional action is required for this quote.");
                result = "Error";
                valid = false;
                browser.Close();
            }
            else
            {
                // Manual mode polls while the additional-action text is on the page.
                infoBox.Update(browser.SafehWnd(), "Based on the information provided, additional action is required for this quote. Resolve issues or close site.", LogFileName, true);

                // Loop until input is corrected
                while (browser.ElementByTextExists("Based on the information provided, additional action is required for this quote.", new string[] { "UseRegEx" }) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                    WaitUsingTicks(1);
            }

            return "";
        }
        #endregion

        #region Account Locked Page
        /// <summary>
        /// This defines what to do if the website reports that the agent's account is locked.
        /// </summary>
        /// <returns></returns>
        private string AccountLockedPage()
        {
            // Handles the locked-account page. Hands-free mode sets result to "Bad Login", records
            // a zero quote telling the user to unlock the account, and closes only the current
            // browser.
            infoBox.Update(browser.SafehWnd(), "Account Locked Page", LogFileName);

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Account Locked", LogFileName);
                CreateZeroQuote("Account Locked. Unlock the account on the carrier site, then update the login in BelmeRo if needed.");
                result = "Bad Login";
                valid = false;
                browser.Close();
            }
            else
            {
                // Manual mode polls while the mainCONTAINER div exists and its text still contains
                // the lock message. Because of the && order, the div's text is read only after its
                // existence is confirmed.
                infoBox.Update(browser.SafehWnd(), "Account Locked. Unlock the account on the carrier site or close site to continue with next quote.", LogFileName, true);

                // Loop until the lock is cleared
                while (browser.DivByIdExists("mainCONTAINER") && browser.DivByIdGetText("mainCONTAINER").Contains("Your account has been locked because there have been") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                    WaitUsingTicks(1);
            }

            return "";
        }
        #endregion
    }
}
