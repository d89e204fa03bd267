/*
 * Fills the basic home information step of a carrier's quoting site through the browser automation
 * object, taking values from quote fields held on this partial class and moving through its
 * sections with the Next buttons. The large first block runs only once per quote because
 * BasicHomeInfoVisited guards it; later calls only recheck the effective date and the SSN box,
 * then press the final Next and wait. Whenever a browser call returns "NoPage" the method stops
 * with an empty string, which is also what normal completion returns, so callers can only pick out
 * "Not accepting Business" and "Closed Unexpectedly". Ineligible or blocked risks are recorded
 * with CreateZeroQuote. In hands-free mode the method then sets result and logs out; otherwise it
 * waits for the user or for the NextSite or CancelQuoting flags. A Site_360Value_RCE run and the
 * page's own estimate panel can change coverageA and coverageC before they are typed.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_Stillwater_Home : CyviRix.Automation.WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Returns "" on normal completion and on every early stop. It returns "Not accepting
        /// Business" when CheckForZipClosure reports true after either address step, and "Closed
        /// Unexpectedly" when the save-and-exit script finds no page. Callers therefore have to
        /// read result, the global flags or the page state to tell a finished page from an
        /// abandoned one.
        /// </summary>
        String BasicHomeInfo()
        {
            infoBox.Update(browser.SafehWnd(), "Basic Home Info Page", LogFileName, false);
            // Only the first call fills the address, name and dwelling sections. Any later call
            // skips straight to the effective date, SSN and final Next handling below.
            if (!BasicHomeInfoVisited)
            {
                // The flag is set before any field is filled. Even if a "NoPage" result ends this
                // call partway through, a later call will not enter this block again.
                BasicHomeInfoVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Does the residence share walls with another residence?", LogFileName, false);
                // The comparison is exact and case-sensitive. Only the string "Yes" picks
                // sharedWallsYN1; "yes", null or any other value clicks sharedWallsYN2.
                if (shareWalls == "Yes")
                {
                    if (browser.RadioButtonByIdClick("HomeLineBusiness.Dwell0.DwellOccupancy.sharedWallsYN1", new string[] { "Highlight" }) == "NoPage")
                    {
                        return "";
                    }
                }
                else
                {
                    if (browser.RadioButtonByIdClick("HomeLineBusiness.Dwell0.DwellOccupancy.sharedWallsYN2", new string[] { "Highlight" }) == "NoPage")
                    {
                        return "";
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Will the Property be Owned or Rented?", LogFileName, false);
                // The owner option is chosen only when UsageType is not "Rental" and HO4 is false.
                // For example, UsageType "Primary" with HO4 true still selects the tenant option,
                // as does "Rental" with HO4 false.
                if (ho.UsageType != "Rental" && !HO4)
                {
                    if (browser.SelectListByIdSetBySelection("occupancyTypeCd", "I own the Property/Unit I am insuring", new string[] { "Highlight"}) == "NoPage")
                    {
                        return "";
                    }
                }
                else
                {
                    if (browser.SelectListByIdSetBySelection("occupancyTypeCd", "I will occupy as a tenant", new string[] { "Highlight"}) == "NoPage")
                    {
                        return "";
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Type of Property", LogFileName, false);
                // propertyType is matched against the option text. The short wait after it gives
                // the page time to show or hide the dependent property use list that is checked
                // next.
                if (browser.SelectListByIdSetBySelection("residenceTypeSelect", propertyType, new string[] { "Highlight" }) == "NoPage")
                {
                    return "";
                }
                CF.WaitUsingTicks(2);

                // The property use list is set by option value rather than by text, and only while
                // its container div is visible. When the page hides it for the chosen property
                // type, dwellingUse is not used.
                if (browser.DivByIdIsVisible("divDwellUseTypes"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Property Use", LogFileName, false);
                    if (browser.SelectListByIdSetByValue("useTypeSelect", dwellingUse, new string[] { "Highlight" }) == "NoPage")
                    {
                        return "";
                    }
                    CF.WaitUsingTicks(2);
                }

                // When HO6 is false, PolicyTypeCd1 is clicked only if it exists. When HO6 is true,
                // PolicyTypeCd2 is preferred, and PolicyTypeCd1 is clicked without an existence
                // check when PolicyTypeCd2 is missing.
                if (!HO6)
                {
                    if (browser.RadioButtonByIdExists("HomeLineBusiness.Dwell0.PolicyTypeCd1"))
                    {
                        if (browser.RadioButtonByIdClick("HomeLineBusiness.Dwell0.PolicyTypeCd1", new string[] { "Highlight" }) == "NoPage")
                        {
                            return "";
                        }
                    }
                }
                else
                {
                    if (browser.RadioButtonByIdExists("HomeLineBusiness.Dwell0.PolicyTypeCd2"))
                    {
                        if (browser.RadioButtonByIdClick("HomeLineBusiness.Dwell0.PolicyTypeCd2", new string[] { "Highlight" }) == "NoPage")
                        {
                            return "";
                        }
                    }
                    else
                    {
                        if (browser.RadioButtonByIdClick("HomeLineBusiness.Dwell0.PolicyTypeCd1", new string[] { "Highlight" }) == "NoPage")
                        {
                            return "";
                        }
                    }
                }

                CF.WaitUsingTicks(2);

                // Both the existence check and the visibility check must pass. Only a span whose
                // text contains the "not currently accepting business" phrase counts; any other
                // text in the modal lets filling go on.
                if (browser.DivByIdExists("policyTypeMsgModalAgent") && browser.DivByIdIsVisible("policyTypeMsgModalAgent"))
                {
                    if (browser.SpanByIdExists("policyTypeMsgModalAgentText") && browser.SpanByIdGetText("policyTypeMsgModalAgentText").Contains("We are not currently accepting business in this area"))
                    {
                        // In hands-free mode the modal is dismissed with its OK button and a zero
                        // quote is recorded with a fixed reason. result becomes "Risk Ineligible"
                        // before the logout, so the caller sees that status even though the return
                        // value is empty.
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Risk Ineligible", LogFileName, false);
                            browser.ButtonByIdClick("agentOKButton");
                            CreateZeroQuote("Carrier is not currently accepting business in this area.");
                            result = "Risk Ineligible";
                            LogoutAndCloseSite();
                            return "";
                        }
                        else
                        {
                            // In manual mode the zero quote is recorded, but the modal is left
                            // open for the user to deal with.
                            infoBox.Update(browser.SafehWnd(), "Carrier is not accepting business in this area. Close Stillwater to continue with next quote", LogFileName, true);
                            CreateZeroQuote("Carrier is not currently accepting business in this area.");
                            // The wait ends when the modal disappears or when either global flag
                            // is set. The method returns in every case without filling anything
                            // more.
                            while (browser.DivByIdExists("policyTypeMsgModalAgent") && browser.DivByIdIsVisible("policyTypeMsgModalAgent") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            {
                                CF.WaitUsingTicks(1);
                            }
                            return "";
                        }
                    }
                }
                CF.WaitUsingTicks(2);
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);
                // The first Next button is clicked with the "NoWait" option. The short tick wait
                // afterwards stands in for the page load before the address box is filled.
                if (browser.ButtonByValueClick("Next", new string[] { "Highlight", "NoWait" }) == "NoPage")
                {
                    return "";
                }
                CF.WaitUsingTicks(2);

                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                if (browser.TextBoxByIdSetValue("PropertyAddress.Addr1", ho.Address, new string[] { "Highlight" }) == "NoPage")
                {
                    return "";
                }
                // The unit box is filled only when ho.Address2 has non-whitespace text, so a blank
                // unit leaves whatever the page already shows.
                if (!string.IsNullOrWhiteSpace(ho.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address Unit", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("PropertyAddress.AptNo", ho.Address2, new string[] { "Highlight" }) == "NoPage")
                    {
                        return "";
                    }
                }
                // The city is typed, in upper case, only when the page left the box blank. A city
                // the page has already filled is never overwritten.
                if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("PropertyAddress.City")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("PropertyAddress.City", ho.City.ToUpper(), new string[] { "Highlight" }) == "NoPage")
                    {
                        return "";
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Clicked Verify Address", LogFileName, false);
                // The page's own scrubAddress function is called directly to verify the address.
                // Any script error is swallowed, so filling goes on whether or not verification
                // ran.
                try
                {
                    browser.Eval("scrubAddress();");
                }
                catch { }
                CF.WaitUsingTicks(2);

                // The return value of CheckForInvalidAddress is not used here. Only
                // CheckForZipClosure can end the method at this point, and it does so with the
                // distinct "Not accepting Business" result.
                CheckForInvalidAddress();
                if (CheckForZipClosure())
                {
                    return "Not accepting Business";
                }

                dtNow = DateTime.Now;
                // The loop waits for the personal details section and stops early once
                // CF.ElapsedTime(dtNow) reaches 10 or either global flag is set. No error is
                // raised when the section never appears; filling simply goes on.
                while (!browser.DivByIdIsVisible("personalDetailsContent") && CF.ElapsedTime(dtNow) < 10 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);
                }

                // The radio id is built by joining "corp" and dwellingOwnedByBusiness, so "Y"
                // clicks "corpY". The click happens only for HO6 quotes whose page shows both the
                // named radio group and the corporation section.
                if (HO6 && browser.RadioButtonByNameExists("HomeLineBusiness.Dwell[0].DwellOccupancy.IsCorporationOwned") && browser.DivByIdIsVisible("corporationSection"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is the dwelling owned/titled in the name of a corporation or a business", LogFileName, false);
                    if (browser.RadioButtonByIdClick("corp" + dwellingOwnedByBusiness, new string[] { "Highlight" }) == "NoPage")
                    {
                        return "";
                    }
                }

                // The business name and phone are used only for HO6 with dwellingOwnedByBusiness
                // exactly "Y" and a visible corporation section. In every other case the person's
                // first, middle and last names and date of birth are entered instead.
                if (HO6 && dwellingOwnedByBusiness == "Y" && browser.DivByIdIsVisible("corporationSection"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Business Name", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("CorporationOwnerName", client.EntityName, new string[] { "Highlight", "Change" }) == "NoPage")
                    {
                        return "";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Business Name", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("CorporationOwnerPhone", client.PhoneNumber, new string[] { "Highlight", "Change" }) == "NoPage")
                    {
                        return "";
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("PersonName.GivenName", CF.GetValidName(client.NameFirst), new string[] { "Highlight", "Change" }) == "NoPage")
                    {
                        return "";
                    }

                    // The middle name box is addressed by its full indexed name with "NoRegEx",
                    // and only when client.NameMiddle has text.
                    if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("InsuredOrPrincipal[0].InsuredOrPrincipalInfo.PersonInfo.NameInfo[0].PersonName.OtherGivenName[0]", CF.GetValidName(client.NameMiddle), new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                        {
                            return "";
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("PersonName.Surname", CF.GetValidName(client.NameLast), new string[] { "Highlight", "Change" }) == "NoPage")
                    {
                        return "";
                    }

                    // dateOfBirth is read as eight characters in month, day, year order, so
                    // "07041985" gives "07", "04" and "1985". A shorter string makes Substring
                    // throw, and the empty catch then leaves the remaining parts unset without
                    // stopping the method.
                    try
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("dobmonth", dateOfBirth.Substring(0, 2), new string[] { "Highlight", "Change" }) == "NoPage")
                        {
                            return "";
                        }

                        if (browser.TextBoxByIdSetValue("dobday", dateOfBirth.Substring(2, 2), new string[] { "Highlight", "Change" }) == "NoPage")
                        {
                            return "";
                        }

                        if (browser.TextBoxByIdSetValue("dobyear", dateOfBirth.Substring(4, 4), new string[] { "Highlight", "Change" }) == "NoPage")
                        {
                            return "";
                        }
                    }
                    catch { }
                }

                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);
                // This Next is chosen by index 2 among the buttons valued "Next", unlike the first
                // click, which had no index. It moves the form past the personal details section.
                if (browser.ButtonByValueAndByIndexClick("Next", 2, new string[] { "Highlight" }) == "NoPage")
                {
                    return "";
                }
                CF.WaitUsingTicks(2);
                // The spinner wait sits between tick waits, and the address and zip checks run
                // again. The page can reject the address only after this submit, so the earlier
                // checks do not cover this case.
                WaitForSpinner();
                CF.WaitUsingTicks(7);

                CheckForInvalidAddress();
                if (CheckForZipClosure())
                {
                    return "Not accepting Business";
                }
                WaitForSpinner();

                // The OK prompt and quick quote modal checks use Selenium lookups, so they run
                // only when the browser is an AutomateChrome. Other browser types skip straight to
                // waiting for the year built field.
                if (browser is CyviRix.Automation.AutomateChrome)
                {
                    CyviRix.Automation.AutomateChrome ChromeBrowser = browser as CyviRix.Automation.AutomateChrome;

                    try
                    {
                        System.Collections.ObjectModel.ReadOnlyCollection<OpenQA.Selenium.IWebElement> Buttons = ChromeBrowser.FindElementsByXPath("//input[@value=\"OK\"]");
                        // The XPath match is case-sensitive, so "Ok" is tried when no "OK" input
                        // is found.
                        if (Buttons.Count == 0)
                        {
                            Buttons = ChromeBrowser.FindElementsByXPath("//input[@value=\"Ok\"]");
                        }
                        // If neither XPath matched, Buttons[0] throws, and the empty catch below
                        // skips the OK click entirely. A match that is not displayed is left alone
                        // as well.
                        if (Buttons[0].Displayed)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName, false);
                            if (browser.ButtonByValueClick("OK", new string[] { "Highlight", "NoWait" }) == "NoPage")
                            {
                                return "";
                            }
                            WaitForSpinner();
                        }
                    }
                    catch
                    { }

                    if (browser.DivByIdExists("quickQuoteModal"))
                    {
                        try
                        {
                            OpenQA.Selenium.IWebElement Div = ChromeBrowser.FindElementById("div", "quickQuoteModal");
                            // The modal's whole text is checked for either the out-of-area phrase
                            // or "does not qualify". That same text is passed to CreateZeroQuote
                            // as the reason.
                            if (Div.Text.Contains("We are not currently accepting business in this area.") || Div.Text.Contains("does not qualify"))
                            {
                                if (handsFree)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Risk Ineligible", LogFileName, false);
                                    browser.CloseDialogNoTitle();
                                    CreateZeroQuote(Div.Text);
                                    result = "Risk Ineligible";
                                    LogoutAndCloseSite();
                                    return "";
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Risk Ineligible.  Close Stillwater to continue with next quote", LogFileName, true);
                                    CreateZeroQuote(Div.Text);
                                    // The manual wait lasts while the current URL still contains
                                    // the carrier's domain and neither global flag is set. Closing
                                    // or navigating away from the site is what releases it.
                                    while (browser.GETURL().Contains("stillwaterinsurance.com") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                    {
                                        CF.WaitUsingTicks(1);
                                    }
                                    return "";
                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                }

                // The loop waits for the estimate tool's year built box until
                // CF.ElapsedTime(StartTime) reaches 12. Unlike the other waits, the global flags
                // do not cut this loop short.
                DateTime StartTime = DateTime.Now;
                while (!browser.TextBoxByIdExists("PRI-XT_YEAR_BUILT-VAL", "NoRegEx") && CF.ElapsedTime(StartTime) < 12)
                {
                    CF.WaitUsingTicks(1);
                }

                if (browser.TextBoxByIdExists("PRI-XT_YEAR_BUILT-VAL", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "360 Value found.", LogFileName, false);
                    // The estimate object is disposed when the using block ends. Any exception
                    // from StartRCE is written to the general log and to this carrier's log and
                    // then swallowed, so the quote continues without an estimate.
                    using (Site_360Value_RCE RCE = new Site_360Value_RCE(belmeRo, browser, CarrierName, LogFileName, client, ho, handsFree, browserType, true, "", ""))
                    {
                        try
                        {
                            RCE.StartRCE();
                        }
                        catch (Exception e)
                        {
                            Logging.writeLog("Error occurred in " + RCE.CarrierName + " and recorded to the " + RCE.LogFileName + " Log File", "BelmeRo");
                            Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, RCE.LogFileName);
                        }
                    }
                    // QRGlobals.RCEValue is only read here. When it holds text after the run,
                    // coverageA is replaced by CF.RoundUp(QRGlobals.RCEValue, 1000).
                    if (!string.IsNullOrWhiteSpace(QRGlobals.RCEValue))
                    {
                        coverageA = CF.RoundUp(QRGlobals.RCEValue, 1000);
                    }
                }

                // When the page's own estimate panel is present, its value replaces coverage A if
                // ho.RCE is set; otherwise it replaces coverage A only when the estimate is
                // higher. Coverage A is cut at the decimal point, so "245300.50" becomes "245300".
                // A value with no decimal point is used whole.
                if (browser.ButtonByIdExists("iv360-finish"))
                {
                    string sRCE = CF.GetNumbersAndDecimalOnly(browser.DivByIdGetText("iv360-ercValue"));
                    if (ho.RCE)
                    {
                        coverageA = sRCE.Split('.')[0];
                    }
                    else
                    {
                        // For example, with coverageA "200000" and an estimate of "245300.50",
                        // coverageA becomes "245300". With coverageA "300000" it stays unchanged.
                        double dRCE = CF.ConvertStringToDouble(sRCE);
                        if (CF.ConvertStringToDouble(coverageA) < dRCE)
                        {
                            coverageA = sRCE.Split('.')[0];
                        }
                    }
                    // Coverage C is worked out after coverageA may have changed, so a percentage
                    // in ho.CoverageCPercent follows the new coverageA. Without a percentage,
                    // ho.CoverageC is used as given.
                    if (!string.IsNullOrWhiteSpace(ho.CoverageCPercent))
                    {
                        coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent);
                    }
                    else
                    {
                        coverageC = ho.CoverageC;
                    }

                    infoBox.Update(browser.SafehWnd(), "Clicked Finish", LogFileName, false);
                    // Finish is pressed only after both coverage values are settled. The spinner
                    // wait between tick waits lets any rejection message render before it is read
                    // below.
                    if (browser.ButtonByIdClick("iv360-finish", new string[] { "Highlight", "NoWait" }) == "NoPage")
                    {
                        return "";
                    }
                    CF.WaitUsingTicks(2);
                    WaitForSpinner();
                    CF.WaitUsingTicks(2);

                    try
                    {
                        String pause = "";
                        String pause2 = "";
                        // An error message comes from the additionalInfoErrors div when that div
                        // is visible. Otherwise, on AutomateChrome only, it comes from the first
                        // span inside the first alert box; a missing box or span throws and leaves
                        // pause2 empty.
                        if (browser.DivByIdIsVisible("additionalInfoErrors"))
                        {
                            pause = browser.DivByIdGetText("additionalInfoErrors");
                        }
                        else
                        {
                            if (browser is CyviRix.Automation.AutomateChrome)
                            {
                                CyviRix.Automation.AutomateChrome ChromeBrowser = browser as CyviRix.Automation.AutomateChrome;

                                try
                                {
                                    OpenQA.Selenium.IWebElement WebElement = ChromeBrowser.FindElementByXPath("//div[@class=\"alert-box alert\"]");
                                    System.Collections.ObjectModel.ReadOnlyCollection<OpenQA.Selenium.IWebElement> x = WebElement.FindElements(OpenQA.Selenium.By.XPath(".//span"));
                                    pause2 = x[0].Text;
                                }
                                catch { }
                            }
                        }

                        if (!string.IsNullOrWhiteSpace(pause2))
                        {
                            // Alert text becomes a stopping message only when it contains the high
                            // value dwelling limit sentence. Any other alert text is ignored at
                            // this point.
                            if (pause2.Contains("Thank you for your High Value Dwelling Submission. We are unable to quote the requested coverage limit because it exceeds the maximum allowed."))
                            {
                                pause = "Thank you for your High Value Dwelling Submission. We are unable to quote the requested coverage limit because it exceeds the maximum allowed.";
                            }
                        }

                        if (!string.IsNullOrWhiteSpace(pause))
                        {
                            // Any non-blank message stops a hands-free run with result "Error" and
                            // a logout. In manual mode the zero quote is recorded, but the method
                            // does not return here.
                            infoBox.Update(browser.SafehWnd(), pause, LogFileName, !handsFree);
                            CreateZeroQuote(pause);
                            if (handsFree)
                            {
                                result = "Error";
                                LogoutAndCloseSite();
                                return "";
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Close site to continue with next quote.", LogFileName, true);
                                // The loop re-attaches to the carrier's page by URL fragment each
                                // tick, for as long as a Next button exists and no global flag is
                                // set. After it ends, filling continues below.
                                while (browser.ButtonByValueExists("Next") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                {
                                    browser.AttachToPageByURL("stillwater");
                                    CF.WaitUsingTicks(1);
                                }
                            }
                        }

                    }
                    catch { }
                }

                WaitForSpinner();
                CF.WaitUsingTicks(2);

                // The effective date is typed here only when effectiveDate holds exactly three
                // parts, taken in month, day, year order.
                if (effectiveDate.Length == 3)
                {
                    dtNow = DateTime.Now;
                    // The loop waits until the effmonth box exists, the URL is blank, a global
                    // flag is set, or CF.ElapsedTime(dtNow) reaches 60. The fixed wait of five
                    // ticks follows whichever way the loop ends.
                    while (!browser.TextBoxByIdExists("effmonth") && !string.IsNullOrWhiteSpace(browser.GETURL()) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting && CF.ElapsedTime(dtNow) < 60)
                    {
                        CF.WaitUsingTicks(1);
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
                    CF.WaitUsingTicks(5);
                    if (browser.TextBoxByIdSetValue("effmonth", effectiveDate[0], new string[] { "Change", "Highlight" }) == "NoPage")
                    {
                        return "";
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.TextBoxByIdSetValue("effday", effectiveDate[1], new string[] { "Change", "Highlight" }) == "NoPage")
                    {
                        return "";
                    }
                    CF.WaitUsingTicks(1);
                    if (browser.TextBoxByIdSetValue("effyear", effectiveDate[2], new string[] { "Change", "Highlight" }) == "NoPage")
                    {
                        return "";
                    }
                    CF.WaitUsingTicks(1);
                }

                // From here each dwelling field is filled only if its control exists on the page.
                // A missing control is skipped silently, so the page decides which answers are
                // asked.
                if (browser.SelectListByIdExists("Construction.ConstructionCd", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Construction.ConstructionCd", construction, new string[] { "Highlight" }) == "NoPage")
                    {
                        return "";
                    }
                }

                if (browser.SelectListByIdExists("Construction.FoundationCd", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Construction.FoundationCd", foundationType, new string[] { "Highlight" }) == "NoPage")
                    {
                        return "";
                    }

                    // For a "Basement" foundation, the total basement share is always set to
                    // "100%". Only the finished share comes from basementPercentFinished.
                    if (foundationType == "Basement")
                    {
                        if (browser.SelectListByIdExists("BasementFoundationRatio", "UseRegEx"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Total Basement Percentage", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("BasementFoundationRatio", "100%", new string[] { "Highlight" }) == "NoPage")
                            {
                                return "";
                            }
                        }

                        if (browser.SelectListByIdExists("FinishedBasementPct", "UseRegEx"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Basement Percentage Finished", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("FinishedBasementPct", basementPercentFinished, new string[] { "Highlight" }) == "NoPage")
                            {
                                return "";
                            }
                        }
                    }
                }

                if (browser.TextBoxByNameExists("Construction.YearBuilt", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("Construction.YearBuilt", ho.YearBuilt, new string[] { "Highlight", "Change" }) == "NoPage")
                    {
                        return "";
                    }
                }


                if (browser.TextBoxByIdExists("YearOccupancy", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Insured Occupied Property", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("YearOccupancy", yearMovedIntoProperty, new string[] { "Highlight", "Change" }) == "NoPage")
                    {
                        return "";
                    }
                }

                // The purchase month is set from lastMonth here. The recheck further down takes
                // the month from ho.PurchaseDate instead.
                if (browser.TextBoxByIdExists("purchaseDateM"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Month Purchased", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("purchaseDateM", lastMonth, new string[] { "Highlight", "DispatchChange" }) == "NoPage")
                    {
                        return "";
                    }
                }

                if (browser.TextBoxByIdExists("purchaseDateY"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Purchased", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("purchaseDateY", yearPurchased, new string[] { "Highlight", "DispatchChange" }) == "NoPage")
                    {
                        return "";
                    }
                }

                if (browser.TextBoxByIdExists("HomeLineBusiness.Dwell[0].DwellInspectionValuation[0].SqFt"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Livable Square Footage", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("HomeLineBusiness.Dwell[0].DwellInspectionValuation[0].SqFt", squareFeet, new string[] { "Highlight", "Change", "NoRegEx" }) == "NoPage")
                    {
                        return "";
                    }
                }

                // When HO3 is true the replacement cost box receives coverageA. Every other form
                // receives coverageC, so a change to either value above reaches this box only for
                // the matching form.
                if (browser.TextBoxByIdExists("HomeLineBusiness.Dwell[0].TotalInsurableReplCostAmount"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost", LogFileName, false);
                    if (HO3)
                    {
                        if (browser.TextBoxByIdSetValue("HomeLineBusiness.Dwell[0].TotalInsurableReplCostAmount", coverageA, new string[] { "Highlight", "Change", "NoRegEx" }) == "NoPage")
                        {
                            return "";
                        }
                    }
                    else
                    {
                        if (browser.TextBoxByIdSetValue("HomeLineBusiness.Dwell[0].TotalInsurableReplCostAmount", coverageC, new string[] { "Highlight", "Change", "NoRegEx" }) == "NoPage")
                        {
                            return "";
                        }
                    }
                }

                if (browser.TextBoxByIdExists("HomeLineBusiness.Dwell[0].DwellInspectionValuation[0].NumFireplaces"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Fireplaces", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("HomeLineBusiness.Dwell[0].DwellInspectionValuation[0].NumFireplaces", fireplaces, new string[] { "Highlight", "Change", "NoRegEx" }) == "NoPage")
                    {
                        return "";
                    }
                }

                if (browser.SelectListByIdExists("HomeLineBusiness.Dwell[0].Construction.NumStories"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("HomeLineBusiness.Dwell[0].Construction.NumStories", stories, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    {
                        return "";
                    }
                }

                if (browser.SelectListByIdExists("HomeLineBusiness.Dwell[0].Construction.RoofingMaterial[0].RoofMaterialCd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Type of Roof", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("HomeLineBusiness.Dwell[0].Construction.RoofingMaterial[0].RoofMaterialCd", roofMaterial, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    {
                        return "";
                    }
                }

                if (browser.TextBoxByIdExists("HomeLineBusiness.Dwell[0].DwellInspectionValuation[0].NumGarages"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of garage stalls", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("HomeLineBusiness.Dwell[0].DwellInspectionValuation[0].NumGarages", garageCapacity, new string[] { "Highlight", "Change", "NoRegEx" }) == "NoPage")
                    {
                        return "";
                    }
                }

                // The garage type list is set only while the garageschild container is visible,
                // since it depends on the garage stall count entered just before.
                if (browser.SelectListByIdExists("HomeLineBusiness.Dwell[0].DwellInspectionValuation[0].GarageTypeCd") && browser.DivByIdIsVisible("garageschild"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Type of Garage", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("HomeLineBusiness.Dwell[0].DwellInspectionValuation[0].GarageTypeCd", garageType, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    {
                        return "";
                    }
                }

                if (browser.TextBoxByIdExists("HomeLineBusiness.Dwell[0].DwellInspectionValuation[0].NumBathrooms"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Bathrooms", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("HomeLineBusiness.Dwell[0].DwellInspectionValuation[0].NumBathrooms", bathrooms, new string[] { "Highlight", "Change", "NoRegEx" }) == "NoPage")
                    {
                        return "";
                    }
                }

                if (browser.SelectListByIdExists("HomeLineBusiness.Dwell[0].DwellInspectionValuation[0].KitchBathQualityCd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Kitchen Grade", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("HomeLineBusiness.Dwell[0].DwellInspectionValuation[0].KitchBathQualityCd", kitchenGrade, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    {
                        return "";
                    }
                }

                if (browser.SelectListByIdExists("HomeLineBusiness.Dwell[0].Construction.RoofYearUpdated"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Roof Last Updated", LogFileName, false);
                    // The roof counts as updated only when its year is strictly later than the
                    // build year. For example, built 1990 with a roof from 2015 selects "Updated -
                    // year known" and types 2015, while a roof year of 1990 selects "Never
                    // Updated".
                    if (CF.ConvertStringToInteger(ho.UpdateRoofYear) > CF.ConvertStringToInteger(ho.YearBuilt))
                    {
                        if (browser.SelectListByIdSetBySelection("HomeLineBusiness.Dwell[0].Construction.RoofYearUpdated", "Updated - year known", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        {
                            return "";
                        }
                        // The short wait gives the roofYear box time to appear after the "Updated
                        // - year known" choice, before it is filled.
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("roofYear", ho.UpdateRoofYear, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        {
                            return "";
                        }
                    }
                    else
                    {
                        if (browser.SelectListByIdSetBySelection("HomeLineBusiness.Dwell[0].Construction.RoofYearUpdated", "Never Updated", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        {
                            return "";
                        }
                    }
                }

                if (browser.SelectListByIdExists("HomeLineBusiness.Dwell[0].Construction.RoofShape"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("HomeLineBusiness.Dwell[0].Construction.RoofShape", roofShape, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    {
                        return "";
                    }
                }

                if (browser.SelectListByIdExists("HomeLineBusiness.Dwell[0].Construction.Siding"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Cladding(Siding)", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("HomeLineBusiness.Dwell[0].Construction.Siding", siding, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    {
                        return "";
                    }
                }

                if (atAddressLessThan2Years && browser.ElementByIdIsVisible("previousAddressSet"))
                {
                    // Prior Address Required if < 2 years
                    if (previousAddressInfoNotAvailable)
                    {
                        // When the prior address is flagged as unavailable, the page's skip box is
                        // checked and no prior address field is touched.
                        infoBox.Update(browser.SafehWnd(), "Checking Previous Address information is not available at this time", LogFileName, false);
                        if (browser.CheckBoxByIdCheck("userSkippedPrev", new string[] { "Highlight", "Change" }) == "NoPage")
                        {
                            return "";
                        }
                    }
                    else
                    {

                        infoBox.Update(browser.SafehWnd(), "Setting Prior Address", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("previousAddress.street", priorAddress, new string[] { "Highlight", "Change" }) == "NoPage")
                        {
                            return "";
                        }

                        // The unit line is filled from priorAddress2, but whether it is filled
                        // depends on client.Address2 being non-blank.
                        if (!string.IsNullOrWhiteSpace(client.Address2))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Prior Address Unit Number", LogFileName, false);
                            if (browser.TextBoxByNameSetValue("previousAddress.unit", priorAddress2, new string[] { "Highlight", "Change" }) == "NoPage")
                            {
                                return "";
                            }
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Prior City", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("previousAddress.city", priorCity, new string[] { "Highlight", "Change" }) == "NoPage")
                        {
                            return "";
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Prior State", LogFileName, false);
                        // The state is upper-cased and wrapped in single spaces before being
                        // matched as option text, so "tx" is passed as " TX ".
                        if (browser.SelectListByNameSetBySelection("previousAddress.state", " " + priorState.ToUpper() + " ", new string[] { "Highlight", "Change" }) == "NoPage")
                        {
                            return "";
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Prior Address Zip", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("previousAddress.zip", priorZip, new string[] { "Highlight", "Change" }) == "NoPage")
                        {
                            return "";
                        }
                    }
                }

                // When the year purchased box no longer holds yearPurchased, the year is typed
                // again. The month is then set as well, this time taken from ho.PurchaseDate.
                if (browser.TextBoxByIdExists("purchaseDateY") && browser.TextBoxByIdGetValue("purchaseDateY") != yearPurchased)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Purchased", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("purchaseDateY", yearPurchased, new string[] { "Highlight", "DispatchChange" }) == "NoPage")
                    {
                        return "";
                    }
                    if (browser.TextBoxByIdExists("purchaseDateM"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Month Purchased", LogFileName, false);
                        // The month is taken from ho.PurchaseDate as two digits, so "3/15/2019"
                        // gives "03". This line is outside any try, so a date that cannot be
                        // parsed throws out of the method.
                        string PurchaseMonth = DateTime.Parse(ho.PurchaseDate).ToString("MM");
                        if (browser.TextBoxByIdSetValue("purchaseDateM", PurchaseMonth, new string[] { "Highlight", "DispatchChange" }) == "NoPage")
                        {
                            return "";
                        }
                    }
                }
            }

            // This check runs on every call, including calls after the first. It fills all three
            // date parts whenever the month box is empty, indexing effectiveDate directly without
            // the length check used above.
            if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("effmonth")))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Effective Date Again", LogFileName, false);
                if (browser.TextBoxByIdSetValue("effmonth", effectiveDate[0], new string[] { "Change", "Highlight" }) == "NoPage")
                {
                    return "";
                }
                CF.WaitUsingTicks(1);
                if (browser.TextBoxByIdSetValue("effday", effectiveDate[1], new string[] { "Change", "Highlight" }) == "NoPage")
                {
                    return "";
                }
                CF.WaitUsingTicks(1);
                if (browser.TextBoxByIdSetValue("effyear", effectiveDate[2], new string[] { "Change", "Highlight" }) == "NoPage")
                {
                    return "";
                }
                CF.WaitUsingTicks(1);
            }

            // When the SSN box is present in hands-free mode, it is filled with a fixed value only
            // for form types containing "HO-4" and left empty for the rest. In manual mode the
            // user is prompted, and a blank answer leaves the box untouched.
            if (browser.TextBoxByIdExists("additionalInfoSsn"))
            {
                if (handsFree)
                {
                    if(ho.FormType.Contains("HO-4"))
                    {
                        if (browser.TextBoxByIdSetValue("additionalInfoSsn", "000000000", new string[] { "Highlight", "Change" }) == "NoPage")
                        {
                            return "";
                        }
                    }
                }
                else
                {
                    string ssn = PromptForSSN();
                    if (!string.IsNullOrWhiteSpace(ssn))
                    {
                        if (browser.TextBoxByIdSetValue("additionalInfoSsn", ssn, new string[] { "Highlight", "Change" }) == "NoPage")
                        {
                            return "";
                        }
                    }
                }
            }


            // Only hands-free mode presses the Next at index 3. In manual mode the user verifies
            // the entries and clicks Next, and the loop below then tracks the page.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Basic Home Info Page Complete.  Clicked Next", LogFileName, false);
                if (browser.ButtonByValueAndByIndexClick("Next", 3, new string[] { "Highlight" }) == "NoPage")
                {
                    return "";
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Basic Home Info Page Complete.  Verify Entries and Click Next", LogFileName, true);
            }

            // The loop runs while the residence info section is visible and the optional discounts
            // section is not. Reaching the discounts section, or setting either global flag, ends
            // it and leads to the final status line.
            bool additionalInfoStarted = false;
            while (browser.DivByIdIsVisible("residenceInfoContent") && !browser.DivByIdIsVisible("optionalDiscountsContent") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                if (browser is CyviRix.Automation.AutomateChrome)
                {
                    CyviRix.Automation.AutomateChrome ChromeBrowser = browser as CyviRix.Automation.AutomateChrome;

                    // The Request Review check uses the Chrome driver directly, looking for a span
                    // whose text asks the user to click "Request Review" under Quote.
                    if (ChromeBrowser._driver.FindElements(OpenQA.Selenium.By.XPath("//span[contains(text(), 'click on \"Request Review\" under Quote')]")).Count > 0)
                    {
                        string jassscript = "saveAndExitQuote();";
                        // The quote is saved through the page's saveAndExitQuote script. A
                        // "NoPage" result here returns "Closed Unexpectedly".
                        if (browser.RunScript(jassscript) == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                        infoBox.Update(browser.SafehWnd(), "More Information is needed. Login and click Request Review.", LogFileName, false);
                        CreateZeroQuote("More Information is needed. Login and click Request Review.");
                        // Only hands-free mode sets result and logs out. Both modes then wait
                        // while a Next button exists, and afterwards the outer loop condition is
                        // tested again rather than returning.
                        if (handsFree)
                        {
                            result = "Request Review";
                            LogoutAndCloseSite();
                        }

                        infoBox.Update(browser.SafehWnd(), "Close site to continue with next quote.", LogFileName, !handsFree);
                        while (browser.ButtonByValueExists("Next"))
                        {
                            CF.WaitUsingTicks(1);
                        }

                    }
                }

                // The estimate tool is run at most once per call, the first time its year built
                // box shows up in this loop. Its value replaces coverageA in the same way as in
                // the first block.
                if (!additionalInfoStarted && browser.TextBoxByIdExists("PRI-XT_YEAR_BUILT-VAL", "NoRegEx"))
                {
                    additionalInfoStarted = true;
                    using (Site_360Value_RCE RCE = new Site_360Value_RCE(belmeRo, browser, CarrierName, LogFileName, client, ho, handsFree, browserType, true, "", ""))
                    {
                        try
                        {
                            RCE.StartRCE();
                        }
                        catch (Exception e)
                        {
                            Logging.writeLog("Error occurred in " + RCE.CarrierName + " and recorded to the " + RCE.LogFileName + " Log File", "BelmeRo");
                            Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, RCE.LogFileName);
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(QRGlobals.RCEValue))
                    {
                        coverageA = CF.RoundUp(QRGlobals.RCEValue, 1000);
                    }
                }

                // Once the estimate has run, hands-free mode presses the index 3 Next on every
                // pass of the loop until the section changes.
                if (additionalInfoStarted)
                {
                    if (handsFree)
                    {
                        if (browser.ButtonByValueAndByIndexClick("Next", 3, new string[] { "Highlight" }) == "NoPage")
                        {
                            return "";
                        }
                    }
                }

                CF.WaitUsingTicks(1);

                // CheckForRedTextError is called on every pass, before the error messages are
                // read.
                CheckForRedTextError();

                try
                {
                    String pause = "";
                    String pause2 = "";
                    if (browser.DivByIdIsVisible("additionalInfoErrors"))
                    {
                        pause = browser.DivByIdGetText("additionalInfoErrors");
                    }
                    else
                    {
                        if (browser is CyviRix.Automation.AutomateChrome)
                        {
                            CyviRix.Automation.AutomateChrome ChromeBrowser = browser as CyviRix.Automation.AutomateChrome;

                            try
                            {
                                OpenQA.Selenium.IWebElement WebElement = ChromeBrowser.FindElementByXPath("//div[@class=\"alert-box alert\"]");
                                System.Collections.ObjectModel.ReadOnlyCollection<OpenQA.Selenium.IWebElement> x = WebElement.FindElements(OpenQA.Selenium.By.XPath(".//span"));
                                pause2 = x[0].Text;
                            }
                            catch { }
                        }
                    }

                    // The alert text is tested in a fixed order and the first phrase that matches
                    // wins. Only the HOA approval and "does not qualify" cases pass the page's own
                    // text through, trimmed; the other cases replace it with a fixed message.
                    if (!string.IsNullOrWhiteSpace(pause2))
                    {
                        if (pause2.Contains("We are not able to obtain an insurance score. Please send email with the quote number to"))
                        {
                            pause = "Insurance Score Not found.  Please send e-mail with the quote number to underwriting.";
                        }
                        else if (pause2.Contains("SSN is required to obtain an insurance score."))
                        {
                            pause = "SSN is required to obtain an insurance score. Run quote manually";
                        }
                        else if (pause2.Contains("A Social Security Number is required"))
                        {
                            pause = "SSN is required to continue quote. Run quote manually";
                        }
                        else if (pause2.Contains("HOA Value is below minimum filed in this state - we are unable to quote this risk."))
                        {
                            pause = "HOA Value is below minimum filed in this state - we are unable to quote this risk.";
                        }
                        else if (pause2.Contains("Underwriting approval required to write HOA value less than"))
                        {
                            pause = pause2.Trim();
                        }
                        else if (pause2.Contains("does not qualify"))
                        {
                            pause = pause2.Trim();
                        }
                    }

                    try
                    {
                        if (browser is CyviRix.Automation.AutomateChrome)
                        {
                            CyviRix.Automation.AutomateChrome ChromeBrowser = browser as CyviRix.Automation.AutomateChrome;
                            // Only the first input marked with the error class is checked. If it
                            // is the SSN box, its message replaces whatever was found above; when
                            // no such input exists, the lookup throws and the catch ignores it.
                            OpenQA.Selenium.IWebElement WebElement = ChromeBrowser.FindElementByXPath("//input[@class=\"error\"]");
                            if (WebElement.GetAttribute("id") == "additionalInfoSsn")
                                pause = "SSN is required to obtain an insurance score. Run quote manually";
                        }
                    }
                    catch { }

                    if (!string.IsNullOrWhiteSpace(pause))
                    {
                        // The page's generic missing-field text is replaced with a message that
                        // points to the SSN as a possible cause.
                        if (pause == "A required field is missing")
                        {
                            pause = "Required field is missing. SSN may be required to quote and can be entered by running quote with Execute.";
                        }
                        infoBox.Update(browser.SafehWnd(), pause, LogFileName, false);
                        CreateZeroQuote(pause);
                        // In hands-free mode, any message sets result to "No Insurance Score" and
                        // logs out, whichever of the mapped cases produced it.
                        if (handsFree)
                        {
                            result = "No Insurance Score";
                            LogoutAndCloseSite();
                        }

                        infoBox.Update(browser.SafehWnd(), "Close site to continue with next quote.", LogFileName, !handsFree);
                        // The method waits, re-attaching to the carrier page each tick, until no
                        // Next button remains, then returns. Unlike the loops above, this wait
                        // does not watch the global flags.
                        while (browser.ButtonByValueExists("Next"))
                        {
                            browser.AttachToPageByURL("stillwater");
                            CF.WaitUsingTicks(1);
                        }
                        return "";
                    }
                }
                catch { }
            }

            // This point is reached only after the loop ends without a stopping message, normally
            // because the optional discounts section has appeared.
            infoBox.Update(browser.SafehWnd(), "Page Loading ...", LogFileName, false);
            return "";
        }


    }
}
