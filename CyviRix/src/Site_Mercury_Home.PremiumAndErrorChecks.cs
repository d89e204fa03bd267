/*
 * Automates the premium, error and underwriting pages of a carrier quoting site through the shared
 * browser wrapper, using Selenium directly whenever that wrapper is an AutomateChrome. PremiumPage
 * and the error handlers read the account number from the page and record a quote or a zero quote.
 * They then set result and valid, log out and close the browser when handsFree is on, or else
 * prompt the user and poll until the page changes or QRGlobals.NextSite or QRGlobals.CancelQuoting
 * is raised. GetCurrentCoverages fills the PQ fields before CreateQuote runs, and CheckForError
 * gathers page messages into pqMessages, which UnderwritingErrorPage later passes to
 * CreateZeroQuote. Smaller helpers find rows and inputs by exact div text, SetRCECoverages derives
 * coverages B, C and D from coverageA, and GetDefaults reads stored carrier defaults.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using System.Timers;
using CyviRix.EllaNia;
using CyviRix.Automation;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using OpenQA.Selenium;

namespace CyviRix
{ 
    public sealed partial class Site_Mercury_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns "" on every path. A quote is saved only when the normalized premium is not "0"
        /// and differs from rememberTheQuote, so visiting the same premium page again does not save
        /// a duplicate.
        /// </summary>
        private string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);
            // The premium div is found with "UseRegEx", so the id only has to match the pattern
            // and need not be the full element id.
            theQuote = browser.DivByIdGetText("PolicyPremium-TotalPremium", "UseRegEx");
            string theAccount = "";
            // The "Rated" lookup needs the Selenium driver. Any other browser type skips straight
            // to the info-bar account number below.
            var autoChrome = browser as AutomateChrome;
            if (autoChrome != null)
            {
                try
                {
                    // Takes the element just before the div whose text is "Rated" and keeps
                    // everything after its first space. For example, "Account 12345" gives
                    // "12345". If there is no space, IndexOf returns -1, Substring throws, and
                    // theAccount stays "".
                    var itemElem = autoChrome.FindElementByText("div", "Rated");
                    itemElem = autoChrome.PreviousSibling(itemElem);
                    theAccount = itemElem.Text.Substring(itemElem.Text.IndexOf(" ")).Trim();
                }
                catch { }
            }
            // Falls back to the info bar when the "Rated" route found nothing or threw.
            if (String.IsNullOrWhiteSpace(theAccount))
            {
                theAccount = browser.DivByIdGetText("SubmissionWizard-JobWizardInfoBar-AccountNumber");
                // IndexOf returns -1 when there is no newline, so the +1 makes the start 0 and
                // keeps the whole string. "Label\n12345" becomes "12345". A null theAccount throws
                // here and is swallowed, leaving it null.
                try
                {
                    //Content not manager placed the regular AccountNumber on the first line
                    theAccount = theAccount.Substring(theAccount.IndexOf("\n") + 1);
                }
                catch { }
            }
            // Two identical retries, each after CF.WaitUsingTicks(3), cover a premium that has not
            // rendered yet. After the second retry the code goes on with whatever was read.
            if (String.IsNullOrWhiteSpace(theQuote))
            {
                CF.WaitUsingTicks(3);
                theQuote = browser.DivByIdGetText("PolicyPremium-TotalPremium", "UseRegEx");
            }
            if (String.IsNullOrWhiteSpace(theQuote))
            {
                CF.WaitUsingTicks(3);
                theQuote = browser.DivByIdGetText("PolicyPremium-TotalPremium", "UseRegEx");
            }

            // The comparisons with "0" and with rememberTheQuote below use this normalized text,
            // not the raw div text.
            theQuote = CF.GetNumbersAndDecimalOnly(theQuote);

            if (theQuote != "0" && theQuote != rememberTheQuote)
            {
                // Set before saving, so the wait loop below and later calls compare against this
                // premium.
                rememberTheQuote = theQuote;
                // Must run before CreateQuote so the coverage and deductible fields of PQ are
                // filled when the quote is created.
                GetCurrentCoverages();

                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                PQ.PolicyId = theAccount;
                PQ.PremiumText = rememberTheQuote;
                // In hands-free mode the quote is created and the session is ended. Otherwise the
                // user is prompted to edit the description, and the browser is left open for them
                // to close.
                if (handsFree)
                {
                    CreateQuote();
                    ClickLogout();
                    CF.WaitUsingTicks(2);
                    if (browser.Exists)
                        browser.ForceClose();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                }
            }
            // Polls while the premium is still shown. It breaks only when a different non-zero
            // premium appears, such as after a re-rate, so the caller can run this method again
            // and save the new figure. It also stops when the page leaves or either global flag is
            // set.
            while (browser.DivByIdExists("PolicyPremium-TotalPremium", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                //have to check it may have renewed, causing the time consuming page refresh
                string refreshedTheQuote = browser.DivByIdGetText("PolicyPremium-TotalPremium", "UseRegEx");
                refreshedTheQuote = CF.GetNumbersAndDecimalOnly(refreshedTheQuote);

                if (refreshedTheQuote != rememberTheQuote && refreshedTheQuote != "0")
                {
                    break;
                }
            }
            // Clears the info-box prompt whichever way the wait ended.
            infoBox.Update(browser.SafehWnd(), "", LogFileName);
            return "";
        }

        /// <summary>
        /// Records a zero quote that carries pqMessages, the messages CheckForError collected
        /// earlier, and then either closes the session or waits for the user. Returns "" on every
        /// path.
        /// </summary>
        private string UnderwritingErrorPage()
        {
            // Same account extraction as PremiumPage: whatever follows the first newline, or the
            // whole text when there is none.
            string theAccount = browser.DivByIdGetText("SubmissionWizard-JobWizardInfoBar-AccountNumber");

            try
            {
                //Content not manager placed the regular AccountNumber on the first line
                theAccount = theAccount.Substring(theAccount.IndexOf("\n") + 1);
            }
            catch { }

            CreateZeroQuote("This quote will require underwriting approval.", theAccount, pqMessages);

            // Hands-free mode marks the run invalid with "Underwriting Errors", saves a draft if
            // that button is shown, and force-closes the browser.
            if (handsFree)
            {
                result = "Underwriting Errors";
                valid = false;
                if (browser.SpanByTextExists("Save Draft"))
                    browser.SpanByTextClick("Save Draft");
                CF.WaitUsingTicks(3);
                browser.ForceClose();
                // A "Message from webpage" dialog may appear only after closing, so the check runs
                // after ForceClose and not before.
                if (CF.DialogBoxExist("Message from webpage"))
                    DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
                infoBox.Update(browser.SafehWnd(), "", LogFileName);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Underwriting Approval required. Fix the errors or Close Mercury to continue with next quote", LogFileName, true);
                // Manual mode polls until the URL no longer contains the carrier's host text, the
                // error_icon image is gone, or a global flag is set.
                while (browser.GETURL().Contains("mercury") && browser.ImageByClassExists("error_icon", "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
            }
            return "";
        }

        /// <summary>
        /// The whole body sits in one try, so the first exception stops the remaining reads and
        /// keeps the fields already set.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            try
            {
                // Each label, including its two trailing spaces, must equal the div text exactly,
                // because GetCoverageAmountByText matches with XPath text() equality.
                PQ.CoverageA = CF.GetNumbersOnly(GetCoverageAmountByText("Dwelling (Cov A)  "));
                PQ.CoverageB = CF.GetNumbersOnly(GetCoverageAmountByText("Other Structures (Cov B)  "));
                PQ.CoverageC = CF.GetNumbersOnly(GetCoverageAmountByText("Personal Property (Cov C)  "));
                PQ.CoverageD = CF.GetNumbersOnly(GetCoverageAmountByText("Loss Of Use (Cov D)  "));
                PQ.CoverageE = CF.GetNumbersOnly(GetCoverageAmountByText("Personal Liability (Cov E)  "));
                PQ.CoverageF = CF.GetNumbersOnly(GetCoverageAmountByText("Medical Payments (Cov F)  "));
                // All Other Perils is read from a select list matched by name pattern, not by a
                // label row like the other amounts.
                PQ.AllOtherPerils = CF.GetNumbersOnly(browser.SelectListByNameGetSelection("CovPatternInputGroup-0-CovTermPOCHOEInputSet-OptionTermInput", "UseRegEx"));
                PQ.HurricaneDeductible = CF.GetNumbersOnly(GetCoverageAmountByText("Hurricane"));
                PQ.WindHailDeductible = CF.GetNumbersOnly(GetCoverageAmountByText("Windstorm or Hail"));
                // Only ever sets the flag to true. A false value left by earlier code is not reset
                // here.
                if (browser.DivByTextExists("Personal Property Replacement Cost", "DontRunSecondCheck"))
                    PQ.OptionalPersonalPropertyReplacementCost = true;

                // DeductibleFormatter is applied after the raw values are stored, so it receives
                // the output of CF.GetNumbersOnly.
                PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
                PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
                PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
            }
            catch
            {
                //skip if error
            }
        }

        /// <summary>
        /// Finds the first div whose text equals divText exactly and returns its parent's full
        /// text, which includes the label. Returns "" when the browser is not AutomateChrome, when
        /// no div matches (FindElement throws), or when divText contains a double quote that breaks
        /// the XPath.
        /// </summary>
        private string GetCoverageAmountByText(string divText)
        {
            try
            {
                var autoChrome = browser as AutomateChrome;
                if (autoChrome != null)
                {
                    var itemWithText = autoChrome._driver.FindElement(By.XPath("//div[text()=\"" + divText + "\"]"));
                    itemWithText = itemWithText.FindElement(By.XPath("./.."));
                    return itemWithText.Text;
                }
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Returns "" both when the click succeeds and when nothing matches. It returns "NoPage"
        /// when Chrome is unreachable or the window is closed, and "Failed" on any other exception.
        /// </summary>
        private string RadioButtonByIdClick(string identifier, params string[] args)
        {
            var autoChrome = browser as AutomateChrome;
            if (autoChrome != null)
            {
                try
                {
                    Logging.writeLog("Attempting to CLICK RADIOBUTTON with an ID of " + identifier, LogFileName);

                    // By default the id only has to contain identifier. "NoRegEx" switches to an
                    // exact id match.
                    string lookFor = "//input[contains(@id, \"" + identifier + "\")][@type='radio']";
                    
                    if (args.Contains("NoRegEx"))
                        lookFor = "//input[@id=\"" + identifier + "\"][@type='radio']";

                    ReadOnlyCollection<IWebElement> elements = autoChrome._driver.FindElements(By.XPath(lookFor));
                    if (elements.Count > 0)
                    {
                        autoChrome.HighlightElement(elements[0]);
                        // Clicks the grandparent of the first matching radio input instead of the
                        // input itself.
                        var trElem = elements[0].FindElement(By.XPath("./.."));
                        trElem = trElem.FindElement(By.XPath("./.."));

                        trElem.Click();
                        return "";
                    }
                    else
                    {
                        Logging.writeLog("RADIOBUTTON with an ID of " + identifier + " not found", LogFileName);
                        return "";
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("ERROR " + ex.Message, LogFileName);
                    // The message is lowercased first, so these two phrases match whatever casing
                    // the driver uses.
                    if (ex.Message.ToLower().Contains("chrome not reachable") ||
                        ex.Message.ToLower().Contains("no such window: target window already closed"))
                        return "NoPage";
                    else
                        return "Failed";
                }
            }
            return "";
        }

        /// <summary>
        /// Checks four page states in priority order: error or ineligible banners, the message
        /// worksheet, data-validation or wind-exclusion notices, and underwriting approval. Only
        /// the first state found is handled on each call.
        /// </summary>
        private void CheckForError()
        {
            string errorText = "";
            // "Ineligible Risk" is the only one of the three checks that uses "UseRegEx".
            if ((browser.DivByTextExists("Errors on current page:", "DontRunSecondCheck") ||
                browser.DivByTextExists("Errors:", "DontRunSecondCheck")) ||
                browser.DivByTextExists("Ineligible Risk", "DontRunSecondCheck", "UseRegEx"))
            {
                try
                {
                    var autoChrome = browser as AutomateChrome;
                    if (autoChrome != null)
                    {
                        // Looks for a messages container whose id contains "_msgs-0" and falls
                        // back to "Msgs-0". If both come back empty, indexing [0] throws and the
                        // outer catch ends the call silently.
                        ReadOnlyCollection<IWebElement> errorMessageCollection =
                            autoChrome._driver.FindElements(By.XPath("//div[contains(@id, \"_msgs-0\")]"));

                        if (errorMessageCollection.Count == 0)
                            errorMessageCollection = autoChrome._driver.FindElements(By.XPath("//div[contains(@id, \"Msgs-0\")]"));

                        // The class attribute must equal "gw-WebMessage" exactly, with
                        // "gw-message" as the fallback. Only the first message found is used.
                        ReadOnlyCollection<IWebElement> errorMessage = errorMessageCollection[0].FindElements(By.XPath(".//div[@class=\"gw-WebMessage\"]"));

                        if(errorMessage.Count == 0)
                            errorMessage = errorMessageCollection[0].FindElements(By.XPath(".//div[@class=\"gw-message\"]"));

                        if (errorMessage.Count > 0)
                        {
                            errorText = errorMessage[0].Text;

                            string theAccount = browser.DivByIdGetText("SubmissionWizard-JobWizardInfoBar-AccountNumber");
                            try
                            {
                                //Content not manager placed the regular AccountNumber on the first line
                                theAccount = theAccount.Substring(theAccount.IndexOf("\n") + 1);
                            }
                            catch { }
                            if (handsFree)
                            {
                                // Replaces the generic fence message with a specific one: the pool
                                // message when ho.Pool is non-empty and not "None", otherwise the
                                // hot-tub message.
                                if (errorText == "Ineligible Risk: Property is not fenced")
                                {
                                    if(!String.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None")
                                        errorText = "Ineligible Risk: Pool must be fenced.";
                                    else
                                        errorText = "Ineligible Risk: Hot Tub/Jacuzzi must be fenced.";
                                }

                                CreateZeroQuote(errorText, theAccount, "");
                                // The result category depends on a case-insensitive "ineligible"
                                // match in the final error text.
                                if (errorText.ToLower().Contains("ineligible"))
                                    result = "Risk Ineligible";
                                else
                                    result = "Site Error";
                                valid = false;
                                ClickLogout();
                                // The dialog is checked both before and after closing, because
                                // logging out or closing can each raise it.
                                if (browser.DialogBoxExist("Message from webpage"))
                                    browser.CloseDialogNoTitle();
                                CF.WaitUsingTicks(3);
                                browser.Close();
                                if (browser.DialogBoxExist("Message from webpage"))
                                    browser.CloseDialogNoTitle();
                                infoBox.Update(browser.SafehWnd(), "", LogFileName);
                            }
                            else
                            {
                                CreateZeroQuote(errorText, theAccount, "");
                                infoBox.Update(browser.SafehWnd(), "Fix the errors or Close Mercury to continue with next quote", LogFileName, true);
                                // Manual mode waits until the URL leaves the carrier's host, all
                                // three banners are gone, or a global flag is set.
                                while (browser.GETURL().Contains("mercury") && (browser.DivByTextExists("Errors on current page:", "DontRunSecondCheck") ||
                                   browser.DivByTextExists("Errors:", "DontRunSecondCheck") ||
                                   browser.DivByTextExists("Ineligible Risk", "DontRunSecondCheck", "UseRegEx")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                    CF.WaitUsingTicks(1);
                            }
                        }
                    }
                }
                catch { }
            }
            else if (browser.DivByIdExists("WebMessageWorksheet-WebMessageWorksheetScreen-grpMsgs-0"))
            {
                // Handles the message worksheet. A displayed error group is dealt with and
                // returns; otherwise the messages are collected and the wizard moves on.
                try
                {
                    var autoChrome = browser as AutomateChrome;
                    if (autoChrome != null)
                    {
                        // contains() on class matches any class value that includes this fragment,
                        // not only one exact class name.
                        ReadOnlyCollection<IWebElement> errorMessageCollection =
                            autoChrome._driver.FindElements(By.XPath("//div[contains(@class, \"gw-MessagesWidget--group-erro\")]"));

                        if (errorMessageCollection.Count > 0)
                        {
                            // An error group that exists but is hidden is ignored, and control
                            // falls through to collecting messages and clicking Next.
                            if(errorMessageCollection[0].Displayed)
                            {
                                ReadOnlyCollection<IWebElement> errorMessage = errorMessageCollection[0].FindElements(By.XPath(".//div[@class=\"gw-message\"]"));
                                if(errorMessage.Count > 0)
                                    errorText = errorMessage[0].Text;

                                string theAccount = browser.DivByIdGetText("SubmissionWizard-JobWizardInfoBar-AccountNumber");
                                try
                                {
                                    //Content not manager placed the regular AccountNumber on the first line
                                    theAccount = theAccount.Substring(theAccount.IndexOf("\n") + 1);
                                }
                                catch { }

                                if (handsFree)
                                {
                                    // This one error is resolved automatically rather than
                                    // recorded. When either ho.ServiceLine or
                                    // ho.EquipmentBreakdown is false, both coverages are removed;
                                    // when both are true, both are added. The page is then rated
                                    // again, and result and valid are left unchanged.
                                    if (errorText.Contains("Service Line Coverage cannot be selected without Home Systems Protection Coverage"))
                                    {
                                        if(!ho.ServiceLine || !ho.EquipmentBreakdown)
                                        {
                                            if (RemoveAdditionalCoverageUsingRadioButton("Service Line Coverage ($10,000 / $500)") == "NoPage") return;
                                            CF.WaitUsingTicks(1);
                                            if (RemoveAdditionalCoverageUsingRadioButton("Home Systems Protection ($50,000 / $500)") == "NoPage") return;
                                        }
                                        else
                                        {
                                            if (AddAdditionalCoverageUsingRadioButton("Service Line Coverage ($10,000 / $500)") == "NoPage") return;
                                            CF.WaitUsingTicks(1);
                                            if (AddAdditionalCoverageUsingRadioButton("Home Systems Protection ($50,000 / $500)") == "NoPage") return;
                                        }

                                        // Rates with the Primary_QuoteOrReview div when it exists,
                                        // and otherwise advances with ClickNext.
                                        if (browser.DivByIdExists("Primary_QuoteOrReview", "UseRegEx"))
                                        {
                                            if (browser.DivByIdClick("Primary_QuoteOrReview", "UseRegEx") == "NoPage") return;
                                        }
                                        else
                                        {
                                            ClickNext("Next");
                                        }
                                    }
                                    else
                                    {
                                        // Any other displayed error ends the run as in the first
                                        // branch, except that the dialog is checked only after
                                        // closing.
                                        CreateZeroQuote(errorText, theAccount, "");
                                        if (errorText.ToLower().Contains("ineligible"))
                                            result = "Risk Ineligible";
                                        else
                                            result = "Site Error";
                                        valid = false;
                                        ClickLogout();
                                        CF.WaitUsingTicks(3);
                                        browser.Close();
                                        if (browser.DialogBoxExist("Message from webpage"))
                                            browser.CloseDialogNoTitle();
                                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                                    }
                                }
                                else
                                {
                                    CreateZeroQuote(errorText, theAccount, "");
                                    infoBox.Update(browser.SafehWnd(), "Fix the errors or Close Mercury to continue with next quote", LogFileName, true);
                                    // The wait reads Displayed on the element captured earlier. If
                                    // that element is removed, Selenium throws a stale-element
                                    // exception, the outer catch swallows it, and execution
                                    // continues to the Next click below.
                                    while (browser.GETURL().Contains("mercury") && errorMessageCollection[0].Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                        CF.WaitUsingTicks(1);
                                }
                                // Returning here skips the message collection and the Next click
                                // that run when no error is displayed.
                                return;
                            }
                              
                        }
                        // Non-blank messages are appended to pqMessages on new lines. A message is
                        // skipped when its text already occurs anywhere in pqMessages, so the same
                        // text is never added twice.
                        ReadOnlyCollection<IWebElement> messageCollection = autoChrome._driver.FindElements(By.XPath("//div[@class=\"gw-message\"]"));

                        if (messageCollection.Count > 0)
                        {
                            foreach (var itemText in messageCollection)
                            {
                                try
                                {
                                    if (!String.IsNullOrWhiteSpace(itemText.Text))
                                    {
                                        if (!pqMessages.Contains(itemText.Text))
                                            pqMessages = pqMessages + System.Environment.NewLine + itemText.Text;
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                }
                catch { }
                // The status text is set before any click is attempted.
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                // Tries "Next", then "Next >", then "Rate". For "Rate" it clicks the
                // Primary_QuoteOrReview div rather than the text itself.
                if (browser.DivByTextExists("Next", "DontRunSecondCheck"))
                {
                    if (browser.DivByTextClick("Next", "Highlight") == "NoPage") return;
                }
                else if (browser.DivByTextExists("Next >", "DontRunSecondCheck"))
                {
                    if (browser.DivByTextClick("Next >", "Highlight") == "NoPage") return;
                }
                else if (browser.DivByTextExists("Rate", "DontRunSecondCheck"))
                {
                    if (browser.DivByIdClick("Primary_QuoteOrReview", "Highlight") == "NoPage") return;
                }
            }
            else if (browser.DivByTextExists("Please verify differences returned from the reported data validation. Please review and make updates if necessary.", "DontRunSecondCheck") ||
                browser.DivByTextExists("Hurricane and Windstorm or Hail coverages have been excluded due to the location of the property", "DontRunSecondCheck"))
            {
                // These two notices need no action other than rating the page again.
                infoBox.Update(browser.SafehWnd(), "Clicked Rate", LogFileName);
                if (browser.DivByIdClick("Primary_QuoteOrReview", "Highlight") == "NoPage") return;
                CF.WaitUsingTicks(4);
            }
            else if (browser.DivByTextExists("This quote will require underwriting approval prior to proceeding."))
            {
                // The underwriting notice is acted on only when the premium text is exactly "".
                // When a premium is shown, nothing happens in this branch.
                string checkPremiumText = browser.DivByIdGetText("PolicyPremium-TotalPremium", "UseRegEx");
                if (checkPremiumText == "")
                {
                    string theAccount = browser.DivByIdGetText("SubmissionWizard-JobWizardInfoBar-AccountNumber");
                    try
                    {
                        //Content not manager placed the regular AccountNumber on the first line
                        theAccount = theAccount.Substring(theAccount.IndexOf("\n") + 1);
                    }
                    catch { }

                    // Hands-free mode records the zero quote with "Underwriting Approval Required"
                    // and closes the session, checking for the dialog after close.
                    if (handsFree)
                    {
                        CreateZeroQuote("This quote will require underwriting approval. Please proceed to UW Issues.", theAccount, "");
                        result = "Underwriting Approval Required";
                        valid = false;
                        ClickLogout();
                        CF.WaitUsingTicks(3);
                        browser.Close();
                        if (browser.DialogBoxExist("Message from webpage"))
                            browser.CloseDialogNoTitle();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                    }
                    else
                    {
                        CreateZeroQuote("This quote will require underwriting approval. Please proceed to UW Issues.", theAccount, "");
                        infoBox.Update(browser.SafehWnd(), "Fix the errors or Close Mercury to continue with next quote", LogFileName, true);
                        // Manual mode polls the premium each pass and stops once a premium
                        // appears, the notice disappears, or a flag is set.
                        while (browser.DivByTextExists("This quote will require underwriting approval prior to proceeding.") && checkPremiumText == "" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            checkPremiumText = browser.DivByIdGetText("PolicyPremium-TotalPremium", "UseRegEx");
                            CF.WaitUsingTicks(1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the settings tab if it is present, clicks the tab menu link unconditionally, then
        /// clicks logout if it is present. Each click is followed by CF.WaitUsingTicks(.5).
        /// </summary>
        private void ClickLogout()
        {
            if (browser.DivByIdExists("gw-TabBarWidget--settings"))
                browser.DivByIdClick("gw-TabBarWidget--settings");
            CF.WaitUsingTicks(.5);
            browser.LinkByIdClick(":TabLinkMenuButton");
            if (browser.DivByIdExists("TabBar-LogoutTabBarLink"))
                browser.DivByIdClick("TabBar-LogoutTabBarLink");
            CF.WaitUsingTicks(.5);
        }

        /// <summary>
        /// Derives coverageB, coverageC and coverageD from the string coverageA. "Custom" percents
        /// are passed to the Set* helpers, and every other percent is raised to a floor: 10% for B,
        /// 70% for C, and for D 50% on HO-6 forms and 30% otherwise.
        /// </summary>
        private void SetRCECoverages()
        {
            if (ho.CoverageBPercent == "Custom")
            {
                coverageB = SetCoverageB(ho.CoverageB, coverageA);
            }
            else
            {
                // The percent string's digits are divided by 100, so digits "20" give 0.2. For
                // example, a coverageA of 250000 with 5% falls below the floor and gives 250000 *
                // .10 = 25000 before rounding.
                double percent = CF.ConvertStringToDouble(CF.GetNumbersOnly(ho.CoverageBPercent)) / 100;
                if (percent >= .10)
                {
                    coverageB = CF.RoundUpToNextWholeNumber((CF.ConvertStringToDouble(coverageA) * percent).ToString());
                }
                else
                {
                    coverageB = CF.RoundUpToNextWholeNumber((CF.ConvertStringToDouble(coverageA) * .10).ToString());
                }
            }


            if (ho.CoverageCPercent == "Custom")
            {
                coverageC = SetCoverageC(ho.CoverageC, coverageA);
            }
            else
            {
                // For example, a coverageA of 250000 with 50% is below the 0.70 floor and gives
                // 175000, which is then passed to CF.RoundUp with 1000.
                double percent = (CF.ConvertStringToDouble(CF.GetNumbersOnly(ho.CoverageCPercent)) / 100);
                if (percent >= .70)
                {
                    coverageC = CF.RoundUp((CF.ConvertStringToDouble(coverageA) * percent).ToString(), 1000);
                }
                else
                {
                    coverageC = CF.RoundUp((CF.ConvertStringToDouble(coverageA) * .70).ToString(), 1000);
                }
            }

            if (ho.CoverageDPercent == "Custom")
            {
                // For a custom D, HO-3 forms are based on coverageA and every other form on
                // coverageC. The percent path below always uses coverageA.
                coverageD = SetCoverageD(ho.CoverageD, (ho.FormType.Contains("HO-3") ? coverageA : coverageC));
            }
            else
            {
                double percent = (CF.ConvertStringToDouble(CF.GetNumbersOnly(ho.CoverageDPercent)) / 100);
                double minPercent = 0.0;
                // For example, an HO-6 form with 40% is raised to 0.5, so a coverageA of 100000
                // gives 50000.
                if (ho.FormType.Contains("HO-6"))
                    minPercent = 0.5;
                else
                    minPercent = 0.3;

                if (percent >= minPercent)
                {
                    coverageD = CF.RoundUpToNextWholeNumber((CF.ConvertStringToDouble(coverageA) * percent).ToString());
                }
                else
                {
                    coverageD = CF.RoundUpToNextWholeNumber((CF.ConvertStringToDouble(coverageA) * minPercent).ToString());
                }
            }
        }

        /// <summary>
        /// index picks the nth div whose text equals divText. The first input in that div's
        /// containing table row supplies the name. The box is checked only when check is true and a
        /// name was found, and every other combination goes to uncheck. An out-of-range index
        /// throws, and the exception is logged.
        /// </summary>
        private string CheckBoxByDivSelect(string divText, bool check, int index = 0)
        {
            try
            {
                string myName = "";
                var autoChrome = browser as AutomateChrome;
                if (autoChrome != null)
                {
                    var itemElem = autoChrome._driver.FindElements(By.XPath("//div[text()=\"" + divText + "\"]"))[index];
                    var checkBoxElem = autoChrome.ContainingTableRow(itemElem).FindElement(By.XPath(".//input"));
                    myName = checkBoxElem.GetAttribute("name");
                }
                if (check && !String.IsNullOrWhiteSpace(myName))
                    browser.CheckBoxByNameCheck(myName);
                else
                    browser.CheckBoxByNameUnCheck(myName);
                browser.WaitForComplete(10);
                CF.WaitUsingTicks(1);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error Setting Button with a Div Text of " + divText + " - " + ex.Message, LogFileName);
            }
            // Runs even after a failure, so the caller always waits out any loading screen.
            // Returns "" on every path.
            WaitForLoadingScreen();
            return "";
        }

        /// <summary>
        /// ancestor::tr returns every enclosing row in document order, so the last one is the
        /// innermost row holding the label. Its first input is checked by name. Errors are logged,
        /// and the method returns "" on every path.
        /// </summary>
        private string AddAdditionalCoverageUsingRadioButton(string divText)
        {
            try
            {
                var autoChrome = browser as AutomateChrome;
                if (autoChrome != null)
                {
                    var itemWithText = autoChrome._driver.FindElement(By.XPath("//div[text()=\"" + divText + "\"]"));
                    var lastRow = itemWithText.FindElements(By.XPath(".//ancestor::tr"));
                    itemWithText = lastRow[lastRow.Count - 1];

                    var checkBoxElem = itemWithText.FindElement(By.XPath(".//input"));

                    browser.CheckBoxByNameCheck(checkBoxElem.GetAttribute("name"));
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error Setting Button with a Div Text of " + divText + " - " + ex.Message, LogFileName);
            }
            WaitForLoadingScreen();
            return "";
        }

        /// <summary>
        /// Same row lookup as AddAdditionalCoverageUsingRadioButton, but it unchecks the input.
        /// Returns "" on every path.
        /// </summary>
        private string RemoveAdditionalCoverageUsingRadioButton(string divText)
        {
            try
            {
                var autoChrome = browser as AutomateChrome;
                if (autoChrome != null)
                {
                    var itemWithText = autoChrome._driver.FindElement(By.XPath("//div[text()=\"" + divText + "\"]"));
                    var lastRow = itemWithText.FindElements(By.XPath(".//ancestor::tr"));
                    itemWithText = lastRow[lastRow.Count - 1];

                    var checkBoxElem = itemWithText.FindElement(By.XPath(".//input"));

                    browser.CheckBoxByNameUnCheck(checkBoxElem.GetAttribute("name"));
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error Setting Button with a Div Text of " + divText + " - " + ex.Message, LogFileName);
            }
            WaitForLoadingScreen();
            return "";
        }

        /// <summary>
        /// Same innermost-row lookup, but it returns the name of the first select in that row.
        /// Returns "" when the browser is not AutomateChrome or any step throws.
        /// </summary>
        private string GetCoverageSelectListIdByDivText(string divText)
        {
            try
            {
                var autoChrome = browser as AutomateChrome;
                if (autoChrome != null)
                {
                    var itemWithText = autoChrome._driver.FindElement(By.XPath("//div[text()=\"" + divText + "\"]"));
                    var lastRow = itemWithText.FindElements(By.XPath(".//ancestor::tr"));
                    itemWithText = lastRow[lastRow.Count - 1];

                    var selectElem = itemWithText.FindElement(By.XPath(".//select"));

                    return selectElem.GetAttribute("name");
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error Setting Button with a Div Text of " + divText + " - " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Maps true to "0" and false to "1".
        /// </summary>
        private string BoolToString(bool Submitted)
        {
            if (Submitted)
                return "0";
            else
                return "1";
        }

        /// <summary>
        /// FirstOrDefault takes the first matching entry when a name repeats. The ?. operator
        /// leaves the field null when no entry has that name.
        /// </summary>
        protected override void GetDefaults()
        {
            package = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "MercuryPackage")?.DefaultValue;
            enhancedHome = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "MercuryEnhanced")?.DefaultValue;
            agency = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "MercuryHomeAgency")?.DefaultValue;
        }
    }
}
