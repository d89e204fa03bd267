/*
 * Drives the Premium page of a carrier quoting session in a browser. It reads the premium, records
 * which coverage package was quoted in addDesc, and in hands-free mode re-rates the policy for the
 * other packages before saving and closing. Premium gets the amount from GetQuoteAmount and checks
 * the page with CheckForError first. After each package change it calls itself again. Per-package
 * flags (goldPackageRan, platinumPackageRan and the three ...Run flags) are the shared state that
 * stops this recursion once each package has been rated. RemovePlatinumPackageEndorsements clears
 * endorsements that conflict with the Platinum package, SecurityQuestion handles a forced
 * security-question page, and GetDefaults loads the CarrierDefaults settings that steer these
 * steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_Travelers_Home : Automation.WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Everything that happens on the Premium page.
        /// Gets the Quote amount. Reads the current coverages.
        /// Rates the policy. For some states goes through levels to rate them
        /// all. Packages for each level and updates addDesc accordingly.
        /// </summary>
        string Premium()
        {
            // Set before any check, so the flag holds even when a later step returns early.
            PremiumVisited = true;

            // Runs before the quote is read, so site errors or an address-suggestion prompt are
            // recorded or handled first. In hands-free mode a real error closes the browser and
            // sets valid to false inside CheckForError.
            CheckForError();

            CF.WaitUsingTicks(2);
            infoBox.Update(browser.SafehWnd(), "Premium Page - Getting Quote Amount", LogFileName);

            // theQuote stays empty when neither the Chrome premium element nor the homePremium
            // span yields text. An empty value skips all quoting below and leaves only the wait
            // loop at the end.
            theQuote = GetQuoteAmount();

            GetCurrentCoverages();

            // For these two states the checked package radio button decides the wording, and only
            // the first checked one found adds text. Its phrase begins with "Quoted with", which
            // the package branches below trim off before rating another package.
            if (ho.State == "NC" || ho.State == "NY")
            {
                if (browser.RadioButtonByIdExists("SILVER", "UseRegEx") && browser.RadioButtonByIdChecked("SILVER"))
                    addDesc += " Quoted with Silver Package";
                else if (browser.RadioButtonByIdExists("GOLD", "UseRegEx") && browser.RadioButtonByIdChecked("GOLD"))
                    addDesc += " Quoted with Gold Package";
                else if (browser.RadioButtonByIdExists("PLATINUM PLUS", "UseRegEx") && browser.RadioButtonByIdChecked("PLATINUM PLUS"))
                    addDesc += " Quoted with Platinum Plus Package";
                else if (browser.RadioButtonByIdExists("PLATINUM", "UseRegEx") && browser.RadioButtonByIdChecked("PLATINUM"))
                    addDesc += " Quoted with Platinum Package";
            }
            else
            {
                // Only the first pass appends the selected base coverage level. Recursive passes
                // keep that text and rename the package inside it instead.
                if (!notFirstPremium)
                {
                    addDesc += " Quote includes " + browser.SelectListByIdGetSelection(GetSelectListIDByDataLabel("Base Coverage Level")) + " Package.";
                    notFirstPremium = true;
                }
                // The service-mark sign is stripped so the Contains checks match the plain package
                // names. The longer names are tested first because the base name is a prefix of
                // both: for a Plus selection, testing the base name first would set the base flag
                // instead.
                addDesc = addDesc.Replace("℠", "");
                if (addDesc.Contains("Travelers Protect Premier"))
                    travelersProtectPremierRun = true;
                else if (addDesc.Contains("Travelers Protect Plus"))
                    travelersProtectPlusRun = true;
                else if (addDesc.Contains("Travelers Protect"))
                    travelersProtectRun = true;
            }

            //if errors abort quote
            if (!string.IsNullOrEmpty(theQuote))
            {
                // wo keeps the amount text exactly as read, before ".00" is trimmed.
                wo = theQuote;
                // Example: "1,234.00" becomes "1,234". Every later reading gets the same trim so
                // it can be compared with this value.
                theQuote = theQuote.Replace(".00", "");

                // PolicyId is reset to empty on every pass, and PremiumText gets the trimmed
                // amount passed through CF.GetNumbersAndDecimalOnly, before CreateQuote is called.
                PQ.PolicyId = "";
                PQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote);

                // Hands-free mode creates a quote for the current package, rates any remaining
                // packages by recursion, then saves, closes the browser and returns an empty
                // string. Otherwise the user edits the description and adds the entry.
                if (handsFree)
                {
                    // Each recursive pass reaches this call too, so one quote is created per rated
                    // package.
                    CreateQuote();

                    // onePackageOnly comes from GetDefaults. When it is true, only the package
                    // already on the page is quoted.
                    if (!onePackageOnly)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Packages", LogFileName);

                        // Gold and then Platinum are rated in turn. Each branch sets its flag
                        // before recursing, so the nested Premium call skips that branch, and the
                        // nesting ends once both flags are set.
                        if (ho.State == "NC" || ho.State == "NY")
                        {
                            // on NC do Gold and platinum packages
                            if (browser.RadioButtonByIdExists("GOLD", "UseRegEx") && !goldPackageRan)
                            {
                                package = "Gold";
                                // Trims the earlier "Quoted with" phrase so the nested pass can
                                // append the new package; the -1 also drops the space before the
                                // phrase. Example: " Quoted with Silver Package" has the phrase at
                                // index 1, so Substring(0, 0) leaves "". If the phrase sits at
                                // index 0 the length is -1, Substring throws and the catch leaves
                                // addDesc unchanged.
                                if (addDesc.Contains("Quoted with"))
                                {
                                    try { addDesc = addDesc.Substring(0, addDesc.IndexOf("Quoted with") - 1); } catch { }
                                }
                                infoBox.Update(browser.SafehWnd(), "Setting Gold Package", LogFileName);

                                // A NoPage result from any click ends the method with an empty
                                // string.
                                if (browser.RadioButtonByIdClick("GOLD") == "NoPage")
                                    return "";
                                CF.WaitUsingTicks(1);
                                infoBox.Update(browser.SafehWnd(), "Clicked Rate", LogFileName);
                                // reRate applies the newly selected package. goldPackageRan is set
                                // only after both clicks succeed, so a NoPage return leaves Gold
                                // unmarked.
                                if (browser.ButtonByIdClick("reRate") == "NoPage")
                                    return "";
                                goldPackageRan = true;

                                CF.WaitUsingTicks(2);
                                // Recurses only when the displayed amount is not "0" or the
                                // homePremium span exists, so a page with no rated amount does not
                                // start another pass.
                                if (CF.GetNumbersOnly(browser.SpanByClassGetText("displayPremiumAmt")) != "0" || browser.SpanByIdExists("homePremium"))
                                    Premium(); // get premium the passes through here again, terminating once all packages have been rated
                            }
                            // Same steps as Gold for the Platinum package, plus handling of the
                            // endorsement conflict message that can follow the re-rate.
                            if (browser.RadioButtonByIdExists("PLATINUM?", "UseRegEx") && !platinumPackageRan)
                            {
                                package = "Platinum";
                                if (addDesc.Contains("Quoted with"))
                                {
                                    try { addDesc = addDesc.Substring(0, addDesc.IndexOf("Quoted with") - 1); } catch { }
                                }
                                infoBox.Update(browser.SafehWnd(), "Setting Platinum Package", LogFileName);

                                if (browser.RadioButtonByIdClick("PLATINUM?") == "NoPage")
                                    return "";
                                CF.WaitUsingTicks(1);
                                infoBox.Update(browser.SafehWnd(), "Clicked Rate", LogFileName);
                                if (browser.ButtonByIdClick("reRate") == "NoPage")
                                    return "";
                                platinumPackageRan = true;

                                CF.WaitUsingTicks(2);

                                // When the conflict message appears, the Endorsements tab is
                                // opened. The loop polls until the message clears or
                                // CF.ElapsedTime reaches 10, then the conflicting endorsements are
                                // unchecked and Rate is clicked. This path returns "NoPage" on
                                // failure rather than an empty string.
                                if (browser.DivByTextExists("Ho-85 is not allowed with"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Clicked Endorsements", LogFileName);
                                    browser.DivByTextClick("Endorsements", "NoRegEx");
                                    var timeStarted = DateTime.Now;
                                    while (browser.DivByTextExists("Ho-85 is not allowed with") && CF.ElapsedTime(timeStarted) < 10)
                                        CF.WaitUsingTicks(1);

                                    RemovePlatinumPackageEndorsements();

                                    if (browser.ButtonByIdClick("Rate", "NoRegEx", "Highlight") == "NoPage")
                                        return "NoPage";
                                }

                                if (CF.GetNumbersOnly(browser.SpanByClassGetText("displayPremiumAmt")) != "0" || browser.SpanByIdExists("homePremium"))
                                    Premium(); // get premium the passes through here again, terminating once all packages have been rated
                            }
                        }
                        else
                        {
                            //on States that don't allow selecting packages and getting a premium, bind based on the amount entered by using the
                            //base coverage.
                            //other packages are rated with the first so running through those selections once is all that's needed
                            if (!travelersProtectRun)
                            {
                                // The flag is set before the selection changes, so the recursive
                                // Premium call below, and its first-pass bookkeeping, skip this
                                // branch.
                                travelersProtectRun = true;
                                // Selects the base level by partial match, then rewrites the
                                // package name inside addDesc to match. The Plus and Premier names
                                // contain the base name, so each is replaced whole: " Quote
                                // includes ... Plus Package." loses only the word Plus.
                                if (browser.SelectListByIdSetBySelectionPartialMatch(GetSelectListIDByDataLabel("Base Coverage Level"), "Travelers Protect", "Highlight", "FireJQChg") == "NoPage")
                                    return "";
                                if (addDesc.Contains("Travelers Protect Plus"))
                                    addDesc = addDesc.Replace("Travelers Protect Plus", "Travelers Protect");
                                else if (addDesc.Contains("Travelers Protect Premier"))
                                    addDesc = addDesc.Replace("Travelers Protect Premier", "Travelers Protect");

                                // Continue submits the new level. After it, the amount is polled
                                // until it differs from theQuote or CF.ElapsedTime reaches 30, so
                                // the nested pass reads the new premium. If the amount never
                                // changes, the nested pass still runs on the unchanged figure.
                                if (browser.ButtonByIdClick("dynamicContinueButton", "NoRegEx", "Highlight") == "NoPage")
                                    return "NoPage";

                                CF.WaitUsingTicks(3);

                                var timeStarted = DateTime.Now;
                                string newQuo = GetQuoteAmount();
                                // ".00" is trimmed exactly as theQuote was. Without it, "1,234.00"
                                // and "1,234" would never be equal and the loop would exit at
                                // once.
                                newQuo = newQuo.Replace(".00", "");
                                while (newQuo == theQuote && CF.ElapsedTime(timeStarted) < 30)
                                {
                                    CF.WaitUsingTicks(1);
                                    newQuo = GetQuoteAmount();
                                    newQuo = newQuo.Replace(".00", "");
                                }
                                // The nested pass sees this flag set and itself goes on to any
                                // level still unrated. By the time it returns, the later branches
                                // here find their flags set and are skipped.
                                Premium(); // go back and rate case for the next package set
                            }
                            if (!travelersProtectPlusRun)
                            {
                                travelersProtectPlusRun = true;
                                // Same steps for the Plus level. The Premier name is tested before
                                // the base name because replacing the base name inside a Premier
                                // text would leave "Plus Premier".
                                if (browser.SelectListByIdSetBySelectionPartialMatch(GetSelectListIDByDataLabel("Base Coverage Level"), "Travelers Protect Plus", "Highlight", "FireJQChg") == "NoPage")
                                    return "";

                                if (addDesc.Contains("Travelers Protect Premier"))
                                    addDesc = addDesc.Replace("Travelers Protect Premier", "Travelers Protect Plus");
                                else if (addDesc.Contains("Travelers Protect"))
                                    addDesc = addDesc.Replace("Travelers Protect", "Travelers Protect Plus");

                                if (browser.ButtonByIdClick("dynamicContinueButton", "NoRegEx", "Highlight") == "NoPage")
                                    return "NoPage";

                                CF.WaitUsingTicks(3);

                                var timeStarted = DateTime.Now;
                                string newQuo = GetQuoteAmount();
                                newQuo = newQuo.Replace(".00", "");
                                while (newQuo == theQuote && CF.ElapsedTime(timeStarted) < 30)
                                {
                                    CF.WaitUsingTicks(1);
                                    newQuo = GetQuoteAmount();
                                    newQuo = newQuo.Replace(".00", "");
                                }
                                Premium(); // go back and rate case for the next package set
                            }
                            if (!travelersProtectPremierRun)
                            {
                                travelersProtectPremierRun = true;
                                // Same steps for the Premier level, with the Plus name tested
                                // before the base name for the same prefix reason.
                                if (browser.SelectListByIdSetBySelectionPartialMatch(GetSelectListIDByDataLabel("Base Coverage Level"), "Travelers Protect Premier", "Highlight", "FireJQChg") == "NoPage")
                                    return "";

                                if (addDesc.Contains("Travelers Protect Plus"))
                                    addDesc = addDesc.Replace("Travelers Protect Plus", "Travelers Protect Premier");
                                else if (addDesc.Contains("Travelers Protect"))
                                    addDesc = addDesc.Replace("Travelers Protect", "Travelers Protect Premier");

                                if (browser.ButtonByIdClick("dynamicContinueButton", "NoRegEx", "Highlight") == "NoPage")
                                    return "NoPage";

                                CF.WaitUsingTicks(3);

                                var timeStarted = DateTime.Now;
                                string newQuo = GetQuoteAmount();
                                newQuo = newQuo.Replace(".00", "");
                                while (newQuo == theQuote && CF.ElapsedTime(timeStarted) < 30)
                                {
                                    CF.WaitUsingTicks(1);
                                    newQuo = GetQuoteAmount();
                                    newQuo = newQuo.Replace(".00", "");
                                }
                                Premium(); // go back and rate case for the next package set
                            }

                        }
                    }
                    // Every nested pass also runs this block before returning, so it runs once per
                    // rated package, each time setting valid to false and closing the browser.
                    valid = false;
                    // The save link is clicked only when present, with a pause before the browser
                    // is closed.
                    if (browser.LinkByIdExists("utilitySaveAndClose"))
                    {
                        browser.LinkByIdClick("utilitySaveAndClose");
                        CF.WaitUsingTicks(1);
                    }
                    browser.Close();
                    return "";
                }
                else
                {
                    // Manual mode creates the quote from the user's input and leaves the site
                    // open. The wait loop below then holds until the user closes it.
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();

                    infoBox.Update(browser.SafehWnd(), "Close Travelers site to continue with next quote", LogFileName, true);
                }
            }

            // Waits while the premium display remains on the page. Because && binds tighter than
            // ||, the NextSite and CancelQuoting checks apply only together with the homePremium
            // clause, and SCPremiumTab gates only the displayPremiumAmt clause.
            while ((!SCPremiumTab && browser.DivByClassExists("displayPremiumAmt")) || 
                (browser.SpanByIdExists("homePremium") && !string.IsNullOrWhiteSpace(browser.SpanByIdGetText("homePremium", "NoRegEx")))
                && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "", LogFileName);

            // Returns null here, while the early exits above return an empty string or "NoPage".
            return null;
        }
        /// <summary>
        /// Reads the premium amount, preferring the Chrome element path and falling back to the
        /// homePremium span for other browsers or when that path yields nothing.
        /// </summary>
        string GetQuoteAmount()
        {
            string theQuote = "";
            if (browser is Automation.AutomateChrome)
            {
                string displayPremiumAmtClass = "displayPremiumAmt";
                string currentClass = "current";
                string centsClass = "cents";
                string centsText = "";
                // Waits up to 5 seconds for the displayPremiumAmt element to become visible. A
                // timeout is logged and leaves displayParent null, which sends the method to the
                // span fallback.
                OpenQA.Selenium.Support.UI.WebDriverWait driverwait = new OpenQA.Selenium.Support.UI.WebDriverWait(((Automation.AutomateChrome)browser)._driver, TimeSpan.FromSeconds(5));
                OpenQA.Selenium.IWebElement displayParent = null;
                OpenQA.Selenium.IWebElement current = null;
                try
                {
                    displayParent = driverwait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementIsVisible(
                                                OpenQA.Selenium.By.ClassName(displayPremiumAmtClass)));
                }
                catch (Exception x) { Logging.writeLog("Issue while waiting for display premium amt parent: " + x.Message, LogFileName); }
                if (displayParent != null)
                {
                    try
                    {
                        // The current child holds the premium text including the cents, and the
                        // cents child holds the cents alone. Each lookup failure is logged and
                        // leaves its value null or empty.
                        current = displayParent.FindElement(OpenQA.Selenium.By.ClassName(currentClass));
                    }
                    catch (Exception y) { Logging.writeLog("Issue while getting premium element: " + y.Message, LogFileName); }

                    try
                    {
                        centsText = displayParent.FindElement(OpenQA.Selenium.By.ClassName(centsClass))?.Text;
                    }
                    catch (Exception z) { Logging.writeLog("Issue while getting premium element: " + z.Message, LogFileName); }
                }

                var premPlusCents = current?.Text;
                // We remove the cents from the parent text content of the premium element:
                if (!string.IsNullOrWhiteSpace(centsText) && premPlusCents != null && premPlusCents.LastIndexOf(centsText) >= 0) premPlusCents = premPlusCents.Remove(premPlusCents.LastIndexOf(centsText));
                if (!string.IsNullOrWhiteSpace(premPlusCents)) theQuote = CF.GetNumbersOnly(premPlusCents);
            }
            // Fall back to the premium span if the cents option didn't work
            if (!string.IsNullOrWhiteSpace(theQuote)) return theQuote;

            // Reached on non-Chrome browsers and whenever the Chrome path produced no digits.
            theQuote = browser.SpanByIdGetText("homePremium");

            // Warning text is added to pqMessages at most once, guarded by premiumMessagesAdded,
            // and the success message is skipped. This check runs only on the fallback path, since
            // a Chrome reading returns earlier.
            if (browser.DivByIdIsVisible("WarningMessages"))
            {
                String firstCheck;
                firstCheck = browser.DivByIdGetText("WarningMessages");

                if (!firstCheck.Contains("Quote transaction successfully processed") && !premiumMessagesAdded) // We do not want quote warnings as it always will display regardless
                {
                    pqMessages += "\n" + firstCheck + "\n";
                    premiumMessagesAdded = true;
                }
            }
            return theQuote;
        }
        /// <summary>
        /// Unchecks up to four endorsements after the page reports a conflict with the Platinum
        /// package. Each one is touched only when its ho flag is set, its checkbox id is found by
        /// label text and the box is currently checked. Two of them raise a delete confirmation
        /// overlay, which is accepted. Any NoPage result stops the method and leaves the later
        /// endorsements as they are; Premium clicks Rate afterwards.
        /// </summary>
        void RemovePlatinumPackageEndorsements()
        {
            string chkbid = GetCheckBoxIDByText("Additional Replacement Cost Protection");
            if (ho.IncreaseReplacementCostOnDwelling && !string.IsNullOrWhiteSpace(chkbid) && browser.CheckBoxByIdChecked(chkbid))
            {
                infoBox.Update(browser.SafehWnd(), "Unchecking Additional Replacement Cost Protection", LogFileName);
                if (browser.CheckBoxByIdUnCheck(chkbid, "Highlight", "FireJQChg") == "NoPage")
                    return;
                if (browser.ButtonByIdExists("deleteconfirmationOverlayYES"))
                {
                    if (browser.ButtonByIdClick("deleteconfirmationOverlayYES", "Highlight", "FireJQChg") == "NoPage")
                        return;
                }
                CF.WaitUsingTicks(1);
            }
            chkbid = GetCheckBoxIDByText("Replacement Cost Contents");
            if (ho.OptionalPersonalPropertyReplacementCost && !string.IsNullOrWhiteSpace(chkbid) && browser.CheckBoxByIdChecked(chkbid))
            {
                infoBox.Update(browser.SafehWnd(), "Unchecking Replacement Cost Contents", LogFileName);
                if (browser.CheckBoxByIdUnCheck(chkbid, "Highlight", "FireJQChg") == "NoPage")
                    return;
            }
            chkbid = GetCheckBoxIDByText("Personal Injury");
            if (ho.PersonalInjuryCoverage && !string.IsNullOrWhiteSpace(chkbid) && browser.CheckBoxByIdChecked(chkbid))
            {
                infoBox.Update(browser.SafehWnd(), "Unchecking Personal Injury", LogFileName);
                if (browser.CheckBoxByIdUnCheck(chkbid, "Highlight", "FireJQChg") == "NoPage")
                    return;
            }
            chkbid = GetCheckBoxIDByText("Water Backup Of Sewers Or Drains");
            if (ho.WaterBackup && !string.IsNullOrWhiteSpace(chkbid) && browser.CheckBoxByIdChecked(chkbid))
            {
                infoBox.Update(browser.SafehWnd(), "Unchecking Water Backup of Sewers or Drains", LogFileName);
                if (browser.CheckBoxByIdUnCheck(chkbid, "Highlight", "FireJQChg") == "NoPage")
                    return;
                if (browser.ButtonByIdExists("deleteconfirmationOverlayYES"))
                {
                    if (browser.ButtonByIdClick("deleteconfirmationOverlayYES", "Highlight", "FireJQChg") == "NoPage")
                        return;
                }
                CF.WaitUsingTicks(1);
            }
        }
        /// <summary>
        /// Scans the Chrome error list and then the alert list; other browser types are not
        /// checked. The whole body sits in a catch-all, so any Selenium exception, such as a stale
        /// element while waiting, ends the check silently.
        /// </summary>
        void CheckForError()
        {
            try
            {
                int iError = 0;
                int iWarning = 0;
                string firstCheck = "";

                if (browser is Automation.AutomateChrome)
                {
                    // check main error list
                    var myList = ((Automation.AutomateChrome)browser).FindElementsByXPath(@"//div[@id=""errors-list-container""]");

                    // Every non-empty span in the visible error list becomes a line of pqMessages,
                    // and the first one decides the handling below. A visible list with no text
                    // returns without reading alerts.
                    if (myList.Count > 0 && myList[0].Displayed)
                    {
                        OpenQA.Selenium.IWebElement EuiAlertDiv = myList[0];

                        foreach (var alert in EuiAlertDiv.FindElements(OpenQA.Selenium.By.XPath(".//span")))
                        {
                            if (!string.IsNullOrEmpty(alert.Text))
                            {
                                if (iError == 0)
                                    firstCheck = alert.Text;
                                pqMessages += alert.Text + "\r\n";
                                iError += 1;
                            }
                        }
                        if (iError > 0)
                        {
                            // An address-suggestion error is not treated as a quote failure.
                            // Hands-free mode accepts the suggested address, or the user is left
                            // to choose, and the method returns without recording a zero quote or
                            // reading the alert list.
                            if (firstCheck.Contains("Would you like to use the suggested address below?"))
                            {
                                if (browser.ButtonByIdExists("overlayButton-addressDifference-Use Suggested"))
                                {
                                    if (handsFree)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Clicked Suggested Address.", LogFileName);
                                        if (browser.ButtonByIdClick("overlayButton-addressDifference-Use Suggested", "Highlight", "KeyPress") == "NoPage")
                                            return;
                                        CF.WaitUsingTicks(1);
                                    }
                                    else
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Select Suggested or Original Address to continue. . .", LogFileName, true);
                                        while (browser.ButtonByIdExists("overlayButton-addressDifference-Use Suggested"))
                                            CF.WaitUsingTicks(1);
                                    }
                                    return;
                                }
                                // Second form of the address prompt, found by the resiUseSuggested
                                // button while the compareAddress panel is visible. Hands-free
                                // mode must also press Continue itself.
                                if (browser.ButtonByIdExists("resiUseSuggested") &&
                                    browser.DivByIdIsVisible("compareAddress"))
                                {
                                    if (handsFree)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Clicked Use Suggested Address", LogFileName);
                                        if (browser.ButtonByIdClick("resiUseSuggested", "Highlight", "KeyPress") == "NoPage")
                                            return;
                                        CF.WaitUsingTicks(1);
                                        infoBox.Update(browser.SafehWnd(), "Customer Info page complete. Clicked Continue", LogFileName);
                                        if (browser.ButtonByIdClick("Continue", "Highlight", "KeyPress") == "NoPage")
                                            return;
                                        //need to delay so sites has time to reload after continue clicked
                                        // also if county is not set needs to be click a second time for the county to be set.
                                        CF.WaitUsingTicks(1);
                                        // Index 0 is passed when looking up the County list. When
                                        // that list has no selection, the county is set by value
                                        // from ho.County in upper case, change and blur events are
                                        // dispatched, and Continue is clicked again.
                                        if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(GetSelectListIDByDataLabel("County", 0))))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                                            if (browser.SelectListByIdSetByValue("selectcounty", ho.County.ToUpper(), "Highlight", "KeyPress") == "NoPage")
                                                return;
                                            browser.ElementByIdDispatchChange("selectcounty");
                                            browser.ElementByIdDispatchBlur("selectcounty");
                                            infoBox.Update(browser.SafehWnd(), "Customer Info page complete. Clicked Continue", LogFileName);
                                            if (browser.ButtonByIdClick("Continue", "Highlight", "KeyPress") == "NoPage")
                                                return;
                                        }

                                    }
                                    else
                                    {
                                        // Manual mode waits until the suggestion button is gone or
                                        // quoting is cancelled, then asks the user to continue.
                                        infoBox.Update(browser.SafehWnd(), "Verify address and click Use Suggested or Use Original", LogFileName, true);
                                        while (browser.ButtonByIdExists("resiUseSuggested") && !QRGlobals.CancelQuoting)
                                            CF.WaitUsingTicks(1);
                                        infoBox.Update(browser.SafehWnd(), "Named Insured page complete. Click Continue Again.", LogFileName, true);
                                    }
                                    return;
                                }
                            }
                            // This one message gets a contact suffix before it becomes the zero
                            // quote's text.
                            if (firstCheck == "TRX EFF AFTER AGCY CLOSED INV")
                                firstCheck += ". Contact Travelers for assistance.";
                            // Any other error records a zero quote with the first message and all
                            // collected messages. Hands-free mode then sets result and valid and
                            // closes the browser. Manual mode waits until the error list is hidden
                            // or the run moves on or is cancelled, then goes on to the alert
                            // check.
                            CreateZeroQuote(firstCheck, "", pqMessages);

                            if (handsFree)
                            {
                                result = "Error";
                                valid = false;
                                browser.Close();
                                return;
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "There were errors on the site, resolve the issues or close the site to continue", LogFileName, true);
                                while (EuiAlertDiv.Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                    CF.WaitUsingTicks(1);
                            }
                        }
                        else
                            return;
                    }

                    // check to see if there are alerts to add after cleaing main error list
                    myList = ((Automation.AutomateChrome)browser).FindElementsByXPath(@"//div[@id=""alert-list-container""]");

                    // Alerts are gathered only once, guarded by alertsAdded, which is set even
                    // when no price shows, so they are never read on a later call. Only a non-zero
                    // premium lets them into pqMessages, and addDesc gets a pointer to them when
                    // at least one is non-empty.
                    if (!alertsAdded && myList.Count > 0 && myList[0].Displayed)
                    {
                        alertsAdded = true;
                        // only notify of these alerts if we get a price. If we don't, then these aren't useful.
                        if (CF.GetNumbersOnly(browser.SpanByClassGetText("displayPremiumAmt")) != "0")
                        {
                            OpenQA.Selenium.IWebElement EuiAlertDiv = myList[0];
                            foreach (var alert in EuiAlertDiv.FindElements(OpenQA.Selenium.By.XPath(".//span")))
                            {
                                if (!string.IsNullOrEmpty(alert.Text))
                                {
                                    pqMessages += "- " + alert.Text + "\n\n";
                                    iWarning += 1;
                                }
                            }
                            if (iWarning > 0)
                            {
                                addDesc += "Check Messages for alerts regarding binding.";
                            }
                            else
                                return;
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Handles a forced security-question page. Hands-free runs record a zero quote, set result
        /// and valid, and close the browser. Manual runs record a zero quote with instructions and
        /// wait until the secQuestion1 list is gone or the run moves on or is cancelled. Both paths
        /// return an empty string.
        /// </summary>
        string SecurityQuestion()
        {
            infoBox.Update(browser.SafehWnd(), "Security Question Page", LogFileName);

            if (handsFree)
            {
                CreateZeroQuote("Security Question must be updated to login. Log in manually or run in Execute to set it.");
                result = "Security Question";
                valid = false;
                browser.Close();
                return "";
            }
            else
            {
                CreateZeroQuote("Security Question must be updated. Set the question and click Finish to continue.");

                infoBox.Update(browser.SafehWnd(), "Security Question must be updated. Set the question and click Finish to continue.", LogFileName, true);

                while (browser.SelectListByIdExists("secQuestion1", "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);
                }
                infoBox.Update(browser.SafehWnd(), "", LogFileName);
            }
            return "";
        }
        /// <summary>
        /// Assigns values to variables, from the default file, which determine site behavior.
        /// </summary>
        protected override void GetDefaults()
        {
            // Each setting is looked up by DefaultName with FirstOrDefault. A missing entry gives
            // null for the string fields, and the first entry wins when a name repeats.
            coverageLevel = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TravelersPackage")?.DefaultValue;
            package = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TravelersSCPackage")?.DefaultValue;
            // bool.TryParse sets its out value to false on null or on text other than true or
            // false in any letter case. For example, "Yes" or a missing entry both give false, and
            // "TRUE" gives true.
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TravelersHFPackageOnly")?.DefaultValue, out onePackageOnly);
            installedBy = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TravelersWoodStoveInstalledBy")?.DefaultValue;
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TravelersAdditionalCoverage")?.DefaultValue, out additionalCoverage);
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TravelersPremierAdditionalCoverage")?.DefaultValue, out premierAdditionalCoverage);
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TravelersDecreasingDeductible")?.DefaultValue, out decreasingDeductiblePackage);
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TravelersWaterPackage")?.DefaultValue, out enhancedWaterPackage);
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TravelersRoofSidingPackage")?.DefaultValue, out roofSidingMatching);
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TravelersSecurityPackage")?.DefaultValue, out enhancedSecurityPackage);
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TravelersEnhancedPackage")?.DefaultValue, out enhancedHomePackage);
            agentCode = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TravelersAutoAgentCode")?.DefaultValue;
        }
    }
}
