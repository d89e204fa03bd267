/*
 * Fills in the first dynamic quote page of an insurance agent portal in a browser, using the
 * insured driver, other drivers, vehicles and residence data already held by the partial class. On
 * its first visit the page method sets the insured's personal and licence fields and adds the
 * other drivers. It also clears any pre-listed vehicles, orders credit and re-adds the vehicles in
 * an order matched to the site's first vehicle. It then calls SetDriverUsageToDefaults to fill the
 * driver-by-vehicle usage grid and re-checks fields the site may have changed. On every visit it
 * either clicks through to coverages or asks the user to, then waits until the page is left or
 * quoting is stopped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Mail;
using System.Net.Mime;
using System.Windows.Forms;
using OpenQA.Selenium;
using CyviRix.Automation;


namespace CyviRix
{
    public sealed partial class Site_Allstate_Auto : WebSiteAutoCarrier
    {
        /************************************************************************************************
        * 
        * AdvisorProAuto Pages
        *
        ************************************************************************************************/
        /// <summary>
        /// The Dashboard Page of Advisor Pro Dynamic Quote screens.
        /// </summary>
        private string AdvisorProAutoPage()
        {
            // Every browser helper returns the sentinel "NoPage" when the window is gone; each
            // call site turns that into "Closed Unexpectedly", and an empty string means the page
            // was handled.
            infoBox.Update(browser.SafehWnd(), "Dashboard Page", LogFileName);
            // The flag is set before any field is touched, so a repeat visit skips all data entry
            // and goes straight to the continue and wait steps.
            if (AdvisorProAutoPageVisited == false)
            {
                AdvisorProAutoPageVisited = true;
                string maritalStatus = GetMaritalStatus(insuredDriver.MaritalStatus);

                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                // The marital status is mapped from the stored value by GetMaritalStatus before
                // being chosen by its visible text.
                if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.PersDriver[0].PersDriverInfo.PersonInfo.MaritalStatusCd.SrcCd",
                    maritalStatus, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                // Choosing an occupation class makes the site add an occupation description field,
                // which the next loop waits for.
                string occupationType = GetDriverOccupationStatus(insuredDriver.Occupation);
                infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName);
                if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.PersDriver[0].PersDriverInfo.PersonInfo.OccupationInfo[0].OccupationClassCd.SrcCd",
                    occupationType, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(2);
                DateTime sd;
                sd = System.DateTime.Now;
                // Polls once per tick until the description shows up as either a text box or a
                // drop-down, giving up once CF.ElapsedTime reaches 15; after the timeout neither
                // branch below runs.
                while (browser.TextBoxByIdExists("QuoteOrPolicy.PersDriver[0].PersDriverInfo.PersonInfo.OccupationInfo[0].OccupationDesc") == false && browser.SelectListByIdExists("QuoteOrPolicy.PersDriver[0].PersDriverInfo.PersonInfo.OccupationInfo[0].OccupationDesc") == false && CF.ElapsedTime(sd) < 15)
                    CF.WaitUsingTicks(1);
                // The free-text form of the description takes the client's own occupation text,
                // falling back to "Other" when it is blank or whitespace.
                if(browser.TextBoxByIdExists("QuoteOrPolicy.PersDriver[0].PersDriverInfo.PersonInfo.OccupationInfo[0].OccupationDesc"))
                {
                    string occupationDescription = client.Occupation;

                    if (String.IsNullOrWhiteSpace(occupationDescription))
                        occupationDescription = "Other";

                    infoBox.Update(browser.SafehWnd(), "Setting Occupation Description", LogFileName);
                    if (browser.TextBoxByIdSetValue("QuoteOrPolicy.PersDriver[0].PersDriverInfo.PersonInfo.OccupationInfo[0].OccupationDesc",
                        occupationDescription, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                }    
                // The drop-down form needs a value that exists in the list, so it is mapped
                // through GetDriverOccupation rather than using the raw text; it is matched
                // without the NoRegEx option.
                if (browser.SelectListByIdExists("QuoteOrPolicy.PersDriver[0].PersDriverInfo.PersonInfo.OccupationInfo[0].OccupationDesc"))
                {
                    string occDesc = GetDriverOccupation(insuredDriver.Occupation);
                    infoBox.Update(browser.SafehWnd(), "Setting Occupation Description", LogFileName);
                    if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.PersDriver[0].PersDriverInfo.PersonInfo.OccupationInfo[0].OccupationDesc",
                        occDesc, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                // A blank age first licensed defaults to "16" so the required field is never left
                // empty.
                string ageFirstLicensed = insuredDriver.AgeFirstLicensed;
                if (String.IsNullOrWhiteSpace(ageFirstLicensed))
                    ageFirstLicensed = "16";

                infoBox.Update(browser.SafehWnd(), "Setting Age First Licensed", LogFileName);
                if (browser.TextBoxByIdSetValue("QuoteOrPolicy.PersDriver[0].PersDriverInfo.AgeFirstLicensed",
                    ageFirstLicensed, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting License State", LogFileName);
                // The licence state comes from the first entry of driversList, not from
                // insuredDriver.
                if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.PersDriver[0].PersDriverInfo.License[0].StateProvCd.SrcCd",
                    driversList[0].LicenseState, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                // The stored licence number is decrypted, and it is typed only when longer than 4
                // characters, after dashes are removed; for example "A123-456-789" becomes
                // "A123456789". The field is cleared with the keyboard before typing.
                string driversLicense = Encryption.DecryptIt(insuredDriver.LicenseNumber);
                if (driversLicense.Length > 4)
                {
                    driversLicense = driversLicense.Replace("-", "");
                    infoBox.Update(browser.SafehWnd(), "Setting Driver's License Number", LogFileName);
                    if (browser.TextBoxByIdSetValue("QuoteOrPolicy.PersDriver[0].PersDriverInfo.License[0].LicensePermitNumber",
                        driversLicense, new string[] { "Highlight", "NoRegEx", "ClearUsingKeyboard" }) == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Ownership Type", LogFileName);
                if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Policy.PersApplicationInfo.ResidenceOwnedRentedCd.SrcCd",
                    residenceOwn, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Residence Type", LogFileName);
                if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Policy.PersApplicationInfo.ResidenceTypeCd.SrcCd",
                    residenceType, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                // The years-at-address list only appears for some quotes, so it is set only when
                // present.
                if (browser.SelectListByIdExists("QuoteOrPolicy.Policy.PersApplicationInfo.LengthTimeCurrentAddr.NumUnits"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Years At Current Address", LogFileName);
                    if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Policy.PersApplicationInfo.LengthTimeCurrentAddr.NumUnits",
                        yearsAtCurrentAddress, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.RadioButtonByIdExists("QuoteOrPolicy.PersDriver[0].PersDriverInfo.GoodStudentInd"))
                {
                    // The first option tells RadioButtonByIdClick which value to pick, "true" or
                    // "false", and the click is made through JavaScript.
                    string goodStudent = insuredDriver.GoodStudent ? "true" : "false";
                    infoBox.Update(browser.SafehWnd(), "Setting Driver a Good Student", LogFileName);
                    if (browser.RadioButtonByIdClick("QuoteOrPolicy.PersDriver[0].PersDriverInfo.GoodStudentInd", new string[] { goodStudent, "Highlight", "UseJavaScript" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.RadioButtonByIdExists("QuoteOrPolicy.PersDriver[0].PersDriverInfo.DistantStudentInd"))
                {
                    // Unlike the good student answer, this one is chosen by radio group name plus
                    // value.
                    string residentStudent = insuredDriver.StudentOver100MilesAway ? "true" : "false";
                    infoBox.Update(browser.SafehWnd(), "Setting Driver a Resident Student", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("QuoteOrPolicy.PersDriver[0].PersDriverInfo.DistantStudentInd",
                        residentStudent, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                // Financial responsibility filings are not entered here; when
                // GetFinancialResponsibility returns "Yes", a note is appended to addDesc for the
                // user.
                string cfr = GetFinancialResponsibility(insuredDriver.SR22FR44);
                if (cfr == "Yes")
                {
                    addDesc += "CFR data must be added manually. ";
                }

                CF.WaitUsingTicks(1);
                // When the comprehensive claims list appears, it is set to "0".
                if (browser.SelectListByIdExists("QuoteOrPolicy.Policy.PolicyRatingFactors[0].NumQualifyingComprehensiveClaims"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Comprehensive Claims", LogFileName);
                    if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Policy.PolicyRatingFactors[0].NumQualifyingComprehensiveClaims",
                        "0", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                try
                {
                    // Moves the insured driver to the front of updatedDriversList so that index 0
                    // is the insured. If the insured is not in the list, IndexOf gives -1 and
                    // RemoveAt throws, which lands in the catch below and resets the list.
                    updatedDriversList = driversList;
                    if (insuredDriver != null)
                    {
                        if (insuredDriver.Id != updatedDriversList[0].Id)
                        {
                            var i = updatedDriversList.IndexOf(insuredDriver);
                            updatedDriversList.RemoveAt(i);
                            updatedDriversList.Insert(0, insuredDriver);
                        }
                    }
                }
                catch (Exception err)
                {
                    Logging.writeLog("Error updating Driver's List: " + err.Message, LogFileName);
                    updatedDriversList = driversList;
                }

                // The insured is already on the page, so it is skipped, and drivers rated
                // "Excluded" are not added; every other driver is added by its position i in
                // updatedDriversList.
                for (int i = 0; i < updatedDriversList.Count; i++)
                {
                    if (updatedDriversList[i].Id == insuredDriver.Id)
                    {

                    }
                    else if (updatedDriversList[i].RatedDriver != "Excluded")
                        AdvisorProAddDriver(i);
                }
                // Removes vehicles the site listed on its own by clicking the first remove link
                // again and again, until none are left or CF.ElapsedTime reaches 20. The links are
                // searched again after each click because removing one changes the page. Errors
                // are swallowed so a missing link does not stop the run.
                if (browser is AutomateChrome)
                {
                    AutomateChrome chrome = browser as AutomateChrome;
                    try
                    {
                        sd = System.DateTime.Now;
                        var bns = chrome.FindElementsByXPath(@"//a[@data-uid=""rp-auto-removeLink-0""]");
                        while (bns.Count > 0 && CF.ElapsedTime(sd) < 20)
                        {
                            chrome.ClickElement(bns[0]);
                            browser.WaitForComplete();
                            CF.WaitUsingTicks(1);
                            bns = chrome.FindElementsByXPath(@"//a[@data-uid=""rp-auto-removeLink-0""]");
                        }
                    }
                    catch { }
                }
                else if (browser is AutomateEdge)
                {
                    // Same removal loop as the AutomateChrome branch, using the AutomateEdge
                    // driver type.
                    AutomateEdge chrome = browser as AutomateEdge;
                    try
                    {
                        sd = System.DateTime.Now;
                        var bns = chrome.FindElementsByXPath(@"//a[@data-uid=""rp-auto-removeLink-0""]");
                        while (bns.Count > 0 && CF.ElapsedTime(sd) < 20)
                        {
                            chrome.ClickElement(bns[0]);
                            browser.WaitForComplete();
                            CF.WaitUsingTicks(1);
                            bns = chrome.FindElementsByXPath(@"//a[@data-uid=""rp-auto-removeLink-0""]");
                        }
                    }
                    catch { }
                }

                // runCredit is forced true here, so the credit and insurance report order path
                // below is the one taken.
                runCredit = true;
                if (runCredit)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Order Credit & LIS", LogFileName);
                    if (browser.ButtonByTextClick("Order Credit & LIS", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Clicked Yes", LogFileName);
                    // Answers the oral notice question with "true" before the order can be
                    // continued.
                    if (browser.RadioButtonByNameAndValueClick("UserSelection.oralNoticeProvidedValueInd", "true", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);

                    if (browser is AutomateChrome)
                    {
                        AutomateChrome chrome = browser as AutomateChrome;
                        try
                        {
                            // The confirmation Continue button is found by its data-uid; if it is
                            // not there, the catch skips it and the pending check still runs.
                            var elem = chrome.FindElementByXPath(@"//button[@data-uid=""rp-auto-OrderConfirmation-Continue-Button""]");
                            chrome.ClickElement(elem);
                            browser.WaitForComplete();
                            CF.WaitUsingTicks(3);
                        }
                        catch { }
                        try
                        {
                            // If the credit status reads "Pending", the reports page is opened,
                            // refreshed and left via "Back to Auto" to pull the results. Any
                            // lookup failure, such as no pending badge, is swallowed.
                            var elem = chrome.FindElementByXPath(@"//span[@data-uid=""rp-auto-Credit_Status_Pending""]");
                            if (elem.Text == "Pending")
                            {

                                infoBox.Update(browser.SafehWnd(), "Clicked Go to Consumer Reports", LogFileName);
                                if (browser.LinkByIdClick("rp-auto-reportsLink", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                                browser.WaitForComplete();
                                CF.WaitUsingTicks(1);

                                infoBox.Update(browser.SafehWnd(), "Clicked Refresh Reports", LogFileName);
                                if (browser.LinkByIdClick("visibleRefreshButtonLink", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                                browser.WaitForComplete();
                                CF.WaitUsingTicks(1);

                                infoBox.Update(browser.SafehWnd(), "Clicked Back to Auto", LogFileName);
                                if (browser.LinkByTextClick("Back to Auto", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                                browser.WaitForComplete();
                                CF.WaitUsingTicks(2);
                            }
                        }
                        catch { }
                    }
                    else if (browser is AutomateEdge)
                    {
                        // Same credit confirmation and pending-report handling as the
                        // AutomateChrome branch, using the AutomateEdge driver type.
                        AutomateEdge chrome = browser as AutomateEdge;
                        try
                        {
                            var elem = chrome.FindElementByXPath(@"//button[@data-uid=""rp-auto-OrderConfirmation-Continue-Button""]");
                            chrome.ClickElement(elem);
                            browser.WaitForComplete();
                            CF.WaitUsingTicks(3);
                        }
                        catch { }
                        try
                        {
                            var elem = chrome.FindElementByXPath(@"//span[@data-uid=""rp-auto-Credit_Status_Pending""]");
                            if (elem.Text == "Pending")
                            {

                                infoBox.Update(browser.SafehWnd(), "Clicked Go to Consumer Reports", LogFileName);
                                if (browser.LinkByIdClick("rp-auto-reportsLink", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                                browser.WaitForComplete();
                                CF.WaitUsingTicks(1);

                                infoBox.Update(browser.SafehWnd(), "Clicked Refresh Reports", LogFileName);
                                if (browser.LinkByIdClick("visibleRefreshButtonLink", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                                browser.WaitForComplete();
                                CF.WaitUsingTicks(1);

                                infoBox.Update(browser.SafehWnd(), "Clicked Back to Auto", LogFileName);
                                if (browser.LinkByTextClick("Back to Auto", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                                browser.WaitForComplete();
                                CF.WaitUsingTicks(2);
                            }
                        }
                        catch { }
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Add / Edit Manually", LogFileName);
                    // Manual credit entry: the site's manual form is opened and
                    // AdvisorProEditCreditManually fills it.
                    if (browser.ButtonByTextClick("Add / Edit Manually", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    AdvisorProEditCreditManually();
                }

                //find matching automobile to add first
                for (int a = 0; a < autosList.Count; a++)
                {
                    // Looks for the vehicle whose VIN is shown in the site's first vehicle block,
                    // VEHICLE_0, so the vehicles are added in the same order as the site's own
                    // first slot.
                    Auto aut = autosList[a];

                    IList<IWebElement> eleList = new List<IWebElement>();
                    IWebElement elem = null;

                    if (browser is AutomateChrome)
                    {
                        try
                        {
                            AutomateChrome chrome = browser as AutomateChrome;
                            // The block is looked up through the concrete driver type; if it is
                            // missing, elem stays null.
                            elem = chrome.FindElementByXPath(@"//div[@data-uid=""VEHICLE_0""]");
                        }
                        catch
                        { }
                    }

                    if (browser is AutomateEdge)
                    {
                        try
                        {
                            AutomateEdge chrome = browser as AutomateEdge;
                            elem = chrome.FindElementByXPath(@"//div[@data-uid=""VEHICLE_0""]");
                        }
                        catch
                        { }
                    }

                    try
                    {
                        // Matches a span whose text equals the VIN exactly. A null elem throws
                        // here, which is logged and leaves eleList empty, so no match is taken.
                        eleList = elem.FindElements(OpenQA.Selenium.By.XPath(@".//span[text()=""" + aut.VIN + @"""]"));
                    }
                    catch (Exception err) { Logging.writeLog("Error:" + err.Message, LogFileName); };
                    // On a match, that vehicle goes first and the rest follow in their original
                    // order. For example, autosList [A, B, C] with B's VIN in VEHICLE_0 gives
                    // siteAutosList [B, A, C].
                    if (eleList.Count > 0)
                    {
                        siteAutosList.Add(aut);
                        for (int i = 0; i < autosList.Count; i++)
                        {
                            if (i!=a)
                            {
                                siteAutosList.Add(autosList[i]);
                            }
                        }
                        break;
                    }
                }

                // With no VIN match, the vehicles keep their autosList order.
                if (!siteAutosList.Any())
                    siteAutosList = autosList;

                for (int i = 0; i < siteAutosList.Count; i++)
                {
                    // Each vehicle is added by its index into siteAutosList, which
                    // SetDriverUsageToDefaults also uses for the columns of its grid.
                    AdvisorProAddVehicle(i);
                }

                // The usage grid needs every driver and vehicle on the page, so it runs after both
                // add loops; its return value is not checked here.
                SetDriverUsageToDefaults();

                CF.WaitUsingTicks(1);
                browser.WaitForComplete();

                if (browser.SelectListByIdExists("QuoteOrPolicy.Policy.AdditionalAssetOwnedCd.SrcCd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Additional Assets", LogFileName);
                    if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Policy.AdditionalAssetOwnedCd.SrcCd", "None",
                        new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdExists("QuoteOrPolicy.Policy.UserSelectionInfo[0].CustomerRequestedPolicyEffectiveDt"))
                {
                    // The effective date is only retyped when the page's value differs from
                    // effectiveDate, so an equal value is left alone.
                    string eff = browser.TextBoxByIdGetValue("QuoteOrPolicy.Policy.UserSelectionInfo[0].CustomerRequestedPolicyEffectiveDt");
                    if (eff != effectiveDate)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                        if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Policy.UserSelectionInfo[0].CustomerRequestedPolicyEffectiveDt",
                            effectiveDate) == "NoPage") return "Closed Unexpectedly";
                    }
                }

                // Adding drivers and vehicles can alter the insured's licence state, so it is read
                // back and reset to the first driver's state when it differs.
                if (browser.SelectListByIdExists("QuoteOrPolicy.PersDriver[0].PersDriverInfo.License[0].StateProvCd.SrcCd"))
                {
                    string state = browser.SelectListByIdGetSelection("QuoteOrPolicy.PersDriver[0].PersDriverInfo.License[0].StateProvCd.SrcCd");
                    if (state != driversList[0].LicenseState)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Driver License State", LogFileName);
                        if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.PersDriver[0].PersDriverInfo.License[0].StateProvCd.SrcCd",
                            driversList[0].LicenseState, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                }

                if (browser.TextBoxByIdExists("QuoteOrPolicy.PersDriver[0].PersDriverInfo.License[0].LicensePermitNumber"))
                {
                    string license = browser.TextBoxByIdGetValue("QuoteOrPolicy.PersDriver[0].PersDriverInfo.License[0].LicensePermitNumber");
                    // The licence number is rewritten only when the box already holds a value that
                    // differs from the decrypted stored number; an empty box is left empty.
                    if (!String.IsNullOrWhiteSpace(license) && license != Encryption.DecryptIt(driversList[0].LicenseNumber))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Driver License Number", LogFileName);
                        if (browser.TextBoxByIdSetValue("QuoteOrPolicy.PersDriver[0].PersDriverInfo.License[0].LicensePermitNumber",
                            Encryption.DecryptIt(driversList[0].LicenseNumber), new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                }
                // Driver blocks are numbered from zero, so a full list of n drivers should show
                // DRIVER_(n-1); for example 3 drivers means DRIVER_2.
                string did1 = @"DRIVER_" + (driversList.Count - 1).ToString();
                if (!browser.ElementByTagAndAttributeValueExists("div", "data-uid", did1))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Driver Count Results - Values do not match", LogFileName);
                    // When drivers fall short and the site offers "POSSIBLE PERSONS", the first
                    // "Add to quote" link inside that notice is clicked. This is done only through
                    // the AutomateChrome driver, and failures are ignored.
                    if (browser.SpanByTextExists("POSSIBLE PERSONS"))
                    {
                        //Add-to-quote
                        if (browser is AutomateChrome)
                        {
                            try
                            {
                                AutomateChrome chrome = browser as AutomateChrome;
                                var msg = chrome._driver.FindElement(OpenQA.Selenium.By.XPath("//*[contains(text(), 'POSSIBLE PERSONS')]"));
                                if (msg.FindElements(OpenQA.Selenium.By.LinkText("Add to quote")).Count > 0)
                                {
                                    var ele = msg.FindElements(OpenQA.Selenium.By.LinkText("Add to quote"))[0];
                                    ele.Click();
                                }
                            }
                            catch { }
                        }
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Driver Count Results - Values do match, proceed with Quote.", LogFileName);
                }
                // The vehicle count is checked the same way with VEHICLE_(n-1) from autosList, but
                // a mismatch is only reported.
                string vid1 = @"VEHICLE_" + (autosList.Count - 1).ToString();
                if (!browser.ElementByTagAndAttributeValueExists("div", "data-uid", vid1))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Vehicle Count Results - Values do not match", LogFileName);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Vehicle Count Results - Values do match, proceed with Quote.", LogFileName);
                }
            }
            // In hands-free mode the coverage button is clicked for the user; if it is not
            // visible, the right rail menu is opened first to reveal it.
            if (handsFree)
            {

                if (!browser.ButtonByIdExists("rp-auto-coverages-btn"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Navigation Menu", LogFileName);
                    if (browser.ButtonByIdClick("rightRailButton", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Clicking Continue to Coverage", LogFileName);
                if (browser.ButtonByIdClick("rp-auto-coverages-btn", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                // Outside hands-free mode the user is asked to verify and continue by hand.
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue to Coverage.", LogFileName, true);
            }
            // The occupation class list exists only on this page, so its presence means the page
            // is still open. The loop polls CheckForError each tick until the page changes or the
            // global NextSite or CancelQuoting flag is set.
            while (browser.SelectListByIdExists("QuoteOrPolicy.PersDriver[0].PersDriverInfo.PersonInfo.OccupationInfo[0].OccupationClassCd.SrcCd") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        private string SetDriverUsageToDefaults()
        {
            try
            {
                // Grid of usage-percent input ids, one row per driver and one column per vehicle,
                // in driversList and siteAutosList order.
                string[,] usageTbPercents = new string[driversList.Count, siteAutosList.Count];
                if (browser is AutomateChrome)
                {
                    AutomateChrome chrome = browser as AutomateChrome;
                    try
                    {
                        // All usage inputs are read in page order and assumed row by row. For 2
                        // drivers and 3 vehicles, cell [1, 2] takes csList[1 × 3 + 2] = csList[5].
                        // If the page has fewer inputs, the index error is swallowed and the rest
                        // of the cells stay null.
                        var csList = chrome.FindElementsByXPath(@"//input[contains(@id, ""UsePct"")]");
                        int j = 0;
                        for (int i = 0; i < driversList.Count; i++)
                        {
                            for (int k = 0; k < siteAutosList.Count; k++)
                            {
                                string idCheck = csList[j].GetAttribute("id");
                                usageTbPercents[i, k] = idCheck;
                                j += 1;
                            }
                        }
                    }
                    catch { }
                }
                if (browser is AutomateEdge)
                {
                    // Same id collection as the AutomateChrome branch, using the AutomateEdge
                    // driver type.
                    AutomateEdge chrome = browser as AutomateEdge;
                    try
                    {
                        var csList = chrome.FindElementsByXPath(@"//input[contains(@id, ""UsePct"")]");
                        int j = 0;
                        for (int i = 0; i < driversList.Count; i++)
                        {
                            for (int k = 0; k < siteAutosList.Count; k++)
                            {
                                string idCheck = csList[j].GetAttribute("id");
                                usageTbPercents[i, k] = idCheck;
                                j += 1;
                            }
                        }
                    }
                    catch { }
                }

                // Each driver gets a share on every vehicle: "1" by default, "0" when younger than
                // 25 by CF.GetYearsDifferenceFromDate, and "100" on the first vehicle whose
                // PrimaryDriver names them. For example, a driver aged 22 who is primary on no
                // vehicle gets "0" everywhere.
                for (int i = 0; i < driversList.Count; i++)
                {
                    Driver d = driversList[i];
                    bool primaryAssigned = false;
                    for (int j = 0; j < siteAutosList.Count; j++)
                    {
                        Auto a = siteAutosList[j];
                        string usagePct = "1";

                        if (CF.GetYearsDifferenceFromDate(d.DateOfBirth, false, false) < 25)
                            usagePct = "0";

                        // A driver is primary on at most one vehicle: the first whose
                        // PrimaryDriver contains both their first and last name, compared in upper
                        // case. Later matches get the default share.
                        if (primaryAssigned == false)
                            if (!String.IsNullOrWhiteSpace(a.PrimaryDriver) && a.PrimaryDriver.ToUpper().Contains(d.NameFirst.ToUpper()) && a.PrimaryDriver.ToUpper().Contains(d.NameLast.ToUpper()))
                            {
                                primaryAssigned = true;
                                usagePct = "100";
                            }

                        // Several inputs can share one id; index picks the first of them whose
                        // value is blank, counting the filled ones before it. For example, values
                        // "1", "", "" give index 1. With one or no match, index stays 0.
                        var index = 0;
                        if (browser is AutomateChrome)
                        {
                            AutomateChrome chrome = browser as AutomateChrome;
                            try
                            {
                                var elements = chrome.FindElementsById("input", usageTbPercents[i, j]);
                                if (elements.Count > 1)
                                {
                                    foreach (IWebElement e in elements)
                                    {
                                        if (String.IsNullOrWhiteSpace(e.GetAttribute("value")))
                                        {
                                            //value not found:  "" > "0" > "1" > "2"
                                            break;
                                        }
                                        else
                                        {
                                            index += 1;
                                        }
                                    }
                                }
                            }
                            catch { }
                        }
                        else if (browser is AutomateEdge)
                        {
                            // Same duplicate-id index search as the AutomateChrome branch, using
                            // the AutomateEdge driver type.
                            AutomateEdge chrome = browser as AutomateEdge;
                            try
                            {
                                var elements = chrome.FindElementsById("input", usageTbPercents[i, j]);
                                if (elements.Count > 1)
                                {
                                    foreach (IWebElement e in elements)
                                    {
                                        if (String.IsNullOrWhiteSpace(e.GetAttribute("value")))
                                        {
                                            //value not found:  "" > "0" > "1" > "2"
                                            break;
                                        }
                                        else
                                        {
                                            index += 1;
                                        }
                                    }
                                }
                            }
                            catch { }
                        }

                        infoBox.Update(browser.SafehWnd(), $"Setting Driver Usage for {d} and {a}", LogFileName);
                        // Writes the share into the chosen duplicate of that cell's input.
                        if (browser.TextBoxByIdAndIndexSetValue(usageTbPercents[i, j], index,
                            usagePct, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    // A driver primary on no vehicle is given a share of the first vehicle. The
                    // share depends on what the first vehicle's column already holds: "50" if any
                    // driver there shows "100" or "1", "49" if one shows "51", otherwise "100".
                    // The scan stops at the first of these it finds.
                    if (primaryAssigned == false)
                    {
                        string newUsagePct = "100";
                        for (int a = 0; a < driversList.Count; a++)
                        {
                            //check values in the 1st vehicle
                            string tbCheck = browser.TextBoxByIdGetValue(usageTbPercents[a, 0]);
                            if (tbCheck == "100" || tbCheck == "1")
                            {
                                newUsagePct = "50";
                                break;
                            }
                            else if (tbCheck == "51")
                            {
                                newUsagePct = "49";
                                break;
                            }
                        }
                        infoBox.Update(browser.SafehWnd(), $"Setting Primary Vehicle {d}", LogFileName);
                        // The fallback share is written into the driver's first-vehicle input
                        // without the duplicate index.
                        if (browser.TextBoxByIdSetValue(usageTbPercents[i, 0], newUsagePct,
                            new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                }

                //ensure each vehicle has a driver listed
                for (int i = 0; i < siteAutosList.Count; i++)
                {
                    // Second pass: each vehicle is checked for a driver holding "100", and
                    // vehicles without one are covered below.
                    bool driverAssigned = false;
                    for (int j = 0; j < driversList.Count; j++)
                    {
                        // Here index counts the inputs sharing the id that come before the first
                        // one whose data-uid equals its id; that input is the one read.
                        var index = 0;
                        if (browser is AutomateChrome)
                        {
                            AutomateChrome chrome = browser as AutomateChrome;
                            try
                            {
                                var elements = chrome.FindElementsById("input", usageTbPercents[j, i]);
                                if (elements.Count > 1)
                                {
                                    foreach (IWebElement e in elements)
                                    {
                                        if (e.GetAttribute("data-uid") != e.GetAttribute("id"))
                                        {
                                            //last value = "" > "0" > "1" > "2"
                                            index += 1;
                                        }
                                        else
                                        {
                                            //last value found is it
                                            break;
                                        }
                                    }
                                }
                            }
                            catch { }
                        }
                        if (browser is AutomateEdge)
                        {
                            // Same index search as the AutomateChrome branch, using the
                            // AutomateEdge driver type.
                            AutomateEdge chrome = browser as AutomateEdge;
                            try
                            {
                                var elements = chrome.FindElementsById("input", usageTbPercents[j, i]);
                                if (elements.Count > 1)
                                {
                                    foreach (IWebElement e in elements)
                                    {
                                        if (e.GetAttribute("data-uid") != e.GetAttribute("id"))
                                        {
                                            //last value = "" > "0" > "1" > "2"
                                            index += 1;
                                        }
                                        else
                                        {
                                            //last value found is it
                                            break;
                                        }
                                    }
                                }
                            }
                            catch { }
                        }

                        // The first driver found at "100" marks the vehicle as covered and ends
                        // the search for that vehicle.
                        var usagePct = browser.TextBoxByIdAndIndexGetValue(usageTbPercents[j, i], index);
                        if (usagePct == "100")
                        {
                            driverAssigned = true;
                            break;
                        }
                    }

                    if (driverAssigned == false)
                    {
                        // A vehicle with no "100" driver gets "51" for the first driver in
                        // driversList.
                        if (browser.TextBoxByIdSetValue(usageTbPercents[0, i], "51",
                            new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                }
            }
            catch { }
            // Any exception in the grid work is swallowed above, so the additional assets list is
            // still set to "None" in every case. The method returns "Closed Unexpectedly" only if
            // the page is gone, otherwise an empty string.
            infoBox.Update(browser.SafehWnd(), "Setting Insured Additional Vehicle Types to None", LogFileName);
            return browser.SelectListByIdSetBySelection("QuoteOrPolicy.Policy.AdditionalAssetOwnedCd.SrcCd", "None",
                                new string[] { "Highlight" }) == "NoPage" ? "Closed Unexpectedly" : "";
        }
    }
}
