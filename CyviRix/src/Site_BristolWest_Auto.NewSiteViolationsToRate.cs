/*
 * Runs one quote through the web pages for violations, vehicles, coverages, policy info and rate,
 * driven through the `browser` wrapper and, where direct element lookups are needed, its Chrome
 * driver. Each page method fills its fields only when its Visited flag is unset, and some pages
 * also need their pass counter to equal 1. It then clicks Next itself in hands-free mode, or
 * prompts the user to click. Finally it polls `CheckForError` until that page's marker element is
 * gone or `QRGlobals.NextSite` or `CancelQuoting` is set. The data comes from the shared
 * `driversList`, `autosList`, `autoPolicy` and `client` fields, and notes for the user accumulate
 * in `aqMessages`. Each method returns "" on success, or "Closed Unexpectedly" when a browser
 * helper reports "NoPage". The rate page stores the premium, term and plan id in `AQ` and calls
 * `CreateQuote`.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using SeleniumExtras.WaitHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace CyviRix
{
    public sealed partial class Site_BristolWest_Auto : WebSiteAutoCarrier
    {
        #region Page Loads
        /// <summary>
        /// For each driver with violations, enters every violation the site does not already show
        /// for that driver: it opens the add form, sets the type and date, and clicks add. Any
        /// exception inside the entry loop is caught once, adds a single manual-entry note to
        /// `aqMessages`, and the method still goes on to the Next handling below.
        /// </summary>
        private string NewViolationsPage()
        {
            #region Violations Page
            infoBox.Update(browser.SafehWnd(), "Violations Page", LogFileName);
            #region Violations Only Once
            // Setting the flag first means a later call of this method skips all entry. The
            // navigation and wait-loop sections below the region still run on every call.
            if (!ViolationsPageVisited)
            {
                #region Start Page Load
                ViolationsPageVisited = true;
                WaitForSpinner(2);
                // Entry uses the Chrome wrapper's XPath lookups, so with any other browser type
                // nothing is entered and no note is added to `aqMessages`.
                AutomateChrome? chrome = browser as AutomateChrome;
                if(chrome != null)
                {
                    try
                    {
                        // Entry happens only when the counter is exactly 1. Incrementing it at
                        // once makes any later pass skip entry, even if `ViolationsPageVisited` is
                        // cleared again.
                        if(numberOfTimesThroughViolationsPage == 1)
                        {
                            numberOfTimesThroughViolationsPage++;
                            // Despite its name, this index walks `driversList`. Index + 1 is the
                            // 1-based position of that driver's addViolation block in the XPath,
                            // and the index itself is the suffix of the form's element ids.
                            for (int vehicleIndex = 0; vehicleIndex < driversList.Count; vehicleIndex++)
                            {
                                Driver driver = driversList[vehicleIndex];
                                // A driver whose list is null or empty is skipped without touching
                                // the page.
                                if (driver.DriverViolationsList != null && driver.DriverViolationsList.Count > 0)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting accidents/violations for driver: " + driver.NameFirst + " " + driver.NameLast, LogFileName);
                                    foreach (DriverViolation violation in driver.DriverViolationsList)
                                    {
                                        // The mapped text serves both as the existence check below
                                        // and as the value chosen in the violation type combo box,
                                        // so the two always agree.
                                        string driverViolation = GetDriverViolation(violation.Violation);
                                        try
                                        {
                                            // For the driver at index 1, this looks in the second
                                            // addViolation div for a div whose text equals the
                                            // mapped violation. When nothing matches, the lookup
                                            // throws and the empty catch treats the violation as
                                            // absent.
                                            var driverViolationExists = chrome.FindElementByXPath(string.Format("//div[contains(@formarrayname, \"addViolation\")][{0}]//div[text() = \"{1}\"]", vehicleIndex + 1, driverViolation)).Text;
                                            // An exact text match means the violation is already
                                            // on the quote. It is skipped so that a rerun does not
                                            // add it twice.
                                            if (driverViolationExists == driverViolation)
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Violation " + driverViolation + " for driver: " + driver.NameFirst + " " + driver.NameLast + " was found on the site", LogFileName);
                                                continue;
                                            }
                                        }
                                        catch
                                        {
                                            // Do Nothing, the violation was not found on the quote
                                        }
                                        // The stored date string is typed as is; no format
                                        // conversion happens here.
                                        string driverViolationDate = violation.ViolationDate;

                                        //1. Click add a new accident/violation
                                        infoBox.Update(browser.SafehWnd(), "Clicked Add New Accident/Violation button", LogFileName);
                                        // The header is matched against the upper-cased full name.
                                        // A driver whose name is shown differently makes
                                        // FindElement throw, and the outer catch then ends all
                                        // remaining violation entry and tells the quote's messages.
                                        string driverNameKey = driver.NameFirst.ToUpper() + " " + driver.NameLast.ToUpper();
                                        // Picks the quote style for the XPath 1.0 string literal
                                        // so an apostrophe in a name does not end it early. For
                                        // example, JOHN O'NEIL is wrapped in double quotes, while
                                        // JOHN SMITH is wrapped in single quotes.
                                        string driverNameLiteral = driverNameKey.Contains("'") ? "\"" + driverNameKey + "\"" : "'" + driverNameKey + "'";
                                        IWebElement driverNameElement = chrome._driver.FindElement(By.XPath("//h5[contains(text(), " + driverNameLiteral + ")]"));
                                        string inputId = "addNew" + vehicleIndex;
                                        // The addNew div is clicked only when it is present;
                                        // otherwise the form fields below are set directly.
                                        if (browser.DivByIdExists(inputId))
                                        {
                                            // "NoPage" means the browser window is gone, so the
                                            // whole page stops and the caller is told at once.
                                            if (browser.DivByIdClick(inputId, "Highlight") == "NoPage")
                                            {
                                                return "Closed Unexpectedly";
                                            }
                                        }

                                        infoBox.Update(browser.SafehWnd(), "Setting Violation Type", LogFileName);
                                        // The combo box id carries the same driver index, for
                                        // example violationCode0 for the first driver.
                                        SetComboBoxValueById(string.Format("violationCode{0}", vehicleIndex), driverViolation);

                                        infoBox.Update(browser.SafehWnd(), "Setting Violation Occurrence Date", LogFileName);
                                        // Note that the id is spelled occurenceDate, and it takes
                                        // the same index suffix.
                                        if (browser.TextBoxByIdSetValue(string.Format("occurenceDate{0}", vehicleIndex), driverViolationDate, "Highlight", "NoRegEx") == "NoPage")
                                        {
                                            return "Closed Unexpectedly";
                                        }

                                        infoBox.Update(browser.SafehWnd(), "Clicked Add", LogFileName);
                                        // Clicking add{index} commits the row, and the next
                                        // violation for the same driver reuses the same ids.
                                        if (browser.ButtonByIdClick(string.Format("add{0}", vehicleIndex), "Highlight", "NoRegEx") == "NoPage")
                                        {
                                            return "Closed Unexpectedly";
                                        }
                                    }
                                }
                            }
                        }
                        infoBox.Update(browser.SafehWnd(), "Violations Page Completed!", LogFileName);
                    }
                    catch
                    {
                        // Only one note is added, whatever point the failure happened at. Entries
                        // made before the exception stay on the site.
                        aqMessages += "Not all accidents/violations were entered on the site, they must be entered manually.\r\n";
                    }
                }
                #endregion
            }
            #endregion

            // In hands-free mode the code clicks Next itself. Otherwise the final true argument
            // marks the info box message as a prompt for the user.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                // Unlike the coverages page, Next is clicked here with the "Physical Click First"
                // option, followed by a fixed tick wait before polling starts.
                if (browser.ButtonByIdClick("next", "Highlight", "NoRegEx", "Physical Click First") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }
                CF.WaitUsingTicks(4);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Violations Page Completed! Please click next to continue", LogFileName, true);
            }

            //Wait for the next page to load before continuing.
            while (browser.DivByClassExists("violation-container") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // The loop ends only when the violation-container div disappears, or when the
                // global next-site or cancel flag is set. It has no time limit of its own.
                CheckForError();
            }

            #endregion
            #region End Page Load
            infoBox.Update(browser.SafehWnd(), "Page Loading . . .", LogFileName);
            #endregion
            // An empty string is the success value every page method returns to its caller.
            return ""; //Successful
        }
        /// <summary>
        /// Links the vehicles already on the quote to `autosList` by VIN and fills their details,
        /// then enters the remaining vehicles in the following slots. When no vehicle matches, it
        /// enters all of them from slot 0.
        /// </summary>
        private string NewVehiclesPage()
        {
            #region Vehicle Page
            infoBox.Update(browser.SafehWnd(), "Vehicles Page", LogFileName);
            // The local dictionary maps VIN to site slot and is rebuilt on every call. The shared
            // `enteredVehicles` field is also reset here and receives the same pairs during the
            // fill.
            Dictionary<string, int> existingVehicleVinsToList = new Dictionary<string, int>();
            enteredVehicles = new Dictionary<string, int>();
            #region Vehicle Page Once
            if (!VehiclePageVisited)
            {
                #region Start Page Load
                VehiclePageVisited = true;
                // As on the violations page, the fill runs only on the pass where the counter is
                // 1, and incrementing it first blocks later passes.
                if(numberOfTimesThroughVehiclePage == 1)
                {
                    numberOfTimesThroughVehiclePage++;
                    WaitForSpinner(20);

                    //Fill in pre-existing vehicles
                    infoBox.Update(browser.SafehWnd(), "Waiting for preexisting vehicle popup . . .", LogFileName);
                    bool vehiclePreexisting = false;
                    // A quick text check comes first. If it fails, two 6-second visibility waits
                    // follow, one for the popup heading and one for an accordion panel id. Either
                    // one marks the popup as present, so detection can take up to about 12
                    // seconds.
                    if (browser.ElementByTextExists(" Add Vehicles To Your Quote "))
                        vehiclePreexisting = true;

                    if (!vehiclePreexisting)
                    {
                        if (browser is AutomateChrome)
                        {
                            AutomateChrome acBrowser = (AutomateChrome)browser;
                            // Builds an XPath for any element whose text() is the popup heading,
                            // using the same text as the quick check above.
                            var xPath = XPathBuilder.Create(" Add Vehicles To Your Quote ", LogFileName, "*", "text()");
                            //Add preexisting vins
                            try
                            {
                                WebDriverWait wait = new WebDriverWait(acBrowser._driver, TimeSpan.FromSeconds(6));
                                wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(xPath)));
                                vehiclePreexisting = true;
                            }
                            catch { }
                            if (!vehiclePreexisting)
                            {
                                try
                                {
                                    WebDriverWait wait = new WebDriverWait(acBrowser._driver, TimeSpan.FromSeconds(6));
                                    wait.Until(ExpectedConditions.ElementIsVisible(By.Id("cdk-accordion-child-16")));
                                    vehiclePreexisting = true;
                                }
                                catch { }
                            }
                        }
                    }
                    if (vehiclePreexisting)
                    {
                        bool clickedACarBox = false;
                        infoBox.Update(browser.SafehWnd(), "Adding pre-existing Vehicles", LogFileName);
                        // Each `autosList` VIN that appears in the popup is clicked to select it;
                        // a VIN not shown is skipped silently.
                        foreach (Auto auto in autosList)
                        {
                            if (browser.ElementByTextExists(auto.VIN))
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked VIN " + auto.VIN, LogFileName);
                                if (browser.ElementByTextClick(auto.VIN) == "NoPage")
                                {
                                    return "Closed Unexpectedly";
                                }
                                clickedACarBox = true;
                            }
                        }
                        // If at least one vehicle was selected, Continue confirms the choice.
                        // Otherwise Cancel dismisses the popup, so it never stays open.
                        if (clickedACarBox)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                            if (browser.ButtonByIdClick("continue", "Highlight", "NoRegEx") == "NoPage")
                            {
                                return "Closed Unexpectedly";
                            }
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "No pre-existing Vehicles exist, clicking cancel . . . ", LogFileName);
                            if (browser.ButtonByIdClick("cancel", "Highlight", "NoRegEx") == "NoPage")
                            {
                                return "Closed Unexpectedly";
                            }
                        }

                        WaitForSpinner(5);

                        //Fill the rest of the vehicles
                        infoBox.Update(browser.SafehWnd(), "Updating pre-existing Vehicle information", LogFileName);
                        // For each vehicle, slots 0 to `autosList.Count` - 1 are scanned through
                        // `GetSiteVin`. The first slot showing the same VIN is filled with that
                        // vehicle's data and recorded in both dictionaries, and the scan stops.
                        // Vehicles matched to no slot are left for the remaining-vehicle step.
                        foreach (Auto vehicle in autosList)
                        {
                            for (int vehicleID = 0; vehicleID < autosList.Count; vehicleID++)
                            {
                                //Find out what vehicle is in this slot
                                string siteVin = GetSiteVin(vehicleID, vehicle.VIN);
                                if (vehicle.VIN == siteVin)
                                {
                                    //Add the preexisting vehicle info
                                    SetVehiclePageInformation(vehicleID, vehicle);
                                    existingVehicleVinsToList.Add(vehicle.VIN, vehicleID);
                                    enteredVehicles.Add(vehicle.VIN, vehicleID);
                                    break;
                                }
                            }
                        }
                    }
                    int blankVehicles = 0;
                    if (existingVehicleVinsToList != null && existingVehicleVinsToList.Count > 0)
                    {
                        // This is the count of vehicles not matched to any slot. For example, with
                        // 3 autos and 1 match, 2 still need entering.
                        blankVehicles = autosList.Count - existingVehicleVinsToList.Count;
                    }
                    //if there are none existing, fill them all
                    else if (existingVehicleVinsToList == null || (existingVehicleVinsToList != null && existingVehicleVinsToList.Count == 0))
                    {
                        // With no match, all vehicles are entered starting from slot 0, and the
                        // empty VIN is passed to the helper.
                        LoopThroughVehiclePageIndexes("", 0);
                    }

                    //Add the remaining vehicles
                    if (blankVehicles > 0)
                    {
                        // The slot numbers are sorted, and the loop keeps the last one plus 1. For
                        // slots {0, 2}, new entry starts at slot 3.
                        List<int> keyList = existingVehicleVinsToList.OrderBy(d => d.Value).Select(d => d.Value).ToList();
                        int startingVehicleIndex = 0;
                        foreach (int item in keyList)
                        {
                            startingVehicleIndex = item + 1;
                        }
                        List<string> vitalDataVins = GetAutoListVins(); //get all the vins from vital
                        List<string> existingVins = ExistingVehicleVinsToList(existingVehicleVinsToList); //get all the ones that are preexisting on the site
                        // `Except` keeps, in their original order and without duplicates, the VINs
                        // from the stored data that are not already on the site.
                        List<string> enteredVins = vitalDataVins.Except(existingVins).ToList(); //Get all the vins that were not preexisting on the site
                        foreach (string vin in enteredVins)
                        {
                            // Each remaining VIN goes into the next slot. The index stops rising
                            // once it reaches `autosList.Count`. For example, with 3 autos and
                            // slot 0 matched, the next two VINs go to slots 1 and 2.
                            LoopThroughVehiclePageIndexes(vin, startingVehicleIndex);
                            if (startingVehicleIndex < autosList.Count)
                                startingVehicleIndex = startingVehicleIndex + 1;
                        }
                    }
                }
                #endregion

                
                infoBox.Update(browser.SafehWnd(), "Vehicles Page Completed!", LogFileName);
            }
            #endregion
            #region AutoApp Automation
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                if (browser.ButtonByIdClick("next", "Highlight", "NoRegEx", "Physical Click First") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }
                // After Next, a short spinner wait runs before polling for the vehicles form to
                // disappear.
                WaitForSpinner(2);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Vehicles Page Completed! Please click next to continue", LogFileName, true);
            }

            //Wait for the next page to load before continuing.
            while (DivByFormArrayNameExists("vehicles") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // The loop polls until no element with the vehicles form array name remains, or
                // until the global next-site or cancel flag is set.
                CheckForError();
            }
            #endregion
            #endregion
            #region End Page Load
            infoBox.Update(browser.SafehWnd(), "Page Loading . . .", LogFileName);
            #endregion
            return ""; //Successful
        }

        #endregion
        #region Coverages Page
        /// <summary>
        /// Maps `autoPolicy` values into the coverage combo boxes by id. It then records continuous
        /// insurance and, when the answer is yes, the prior carrier details. Only the Visited flag
        /// guards the fill here; there is no pass counter.
        /// </summary>
        private string NewCoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);
            if (!CoveragesPageVisited)
            {
                #region Start Page Load
                CoveragesPageVisited = true;
                WaitForSpinner(2);

                #region Fill Information
                infoBox.Update(browser.SafehWnd(), "Setting Bodily Injury", LogFileName);
                string BodilyInjury = GetNewBodilyInjury(autoPolicy.BodilyInjury);
                SetComboBoxValueById("BI", BodilyInjury, 1, 2f);

                infoBox.Update(browser.SafehWnd(), "Setting Property Damage", LogFileName);
                string PropertyDamage = GetNewPropertyDamage(autoPolicy.PropertyDamage);
                SetComboBoxValueById("PD", PropertyDamage, 1, 2f);

                infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist", LogFileName);
                // Uninsured motorist is mapped with the same helper as bodily injury, so it takes
                // the same set of limit strings.
                string UninsuredMotorist = GetNewBodilyInjury(autoPolicy.UninsuredMotorist);
                SetComboBoxValueById("UMBI", UninsuredMotorist, 1, 2f);

                infoBox.Update(browser.SafehWnd(), "Setting PIP", LogFileName);
                string pip = GetNewPIP(autoPolicy.WageLoss);
                SetComboBoxValueById("PIP", pip, 1, 2f);

                infoBox.Update(browser.SafehWnd(), "Setting PIP Insured", LogFileName);
                // PIP insured and the PIP deductible below are both derived from
                // `autoPolicy.PIPDeductible`, through two different helpers.
                string pipi = GetPIPInsured(autoPolicy.PIPDeductible);
                SetComboBoxValueById("PIPI", pipi, 1, 2f);

                infoBox.Update(browser.SafehWnd(), "Setting PIP Deductible", LogFileName);
                string PIPDeductible = GetNewPIPDeductible(autoPolicy.PIPDeductible);
                SetComboBoxValueById("PIPD", PIPDeductible, 1, 2f);

                infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName);
                string MedicalPayments = GetMedicalPayments(autoPolicy.MedicalPayments);
                SetComboBoxValueById("MP", MedicalPayments, 1, 2f);

                infoBox.Update(browser.SafehWnd(), "Clicking 6 months of continuous Insurance", LogFileName);
                // The helper returns a radio button id, which is clicked only when visible. The
                // yes check below reads that id, not the page, so the prior carrier fields are
                // filled whenever the id names the yes button, even if it was not visible.
                string ContinuousInsurance = GetContinuousInsurance(autoPolicy.CurrentlyInsured);
                if (IsMatRadioButtonVisibleById(ContinuousInsurance))
                {
                    ClickMatRadioButtonById(ContinuousInsurance);
                }

                //If the dropdown was set to yes, fill out the rest.
                if (ContinuousInsurance.Contains("autoInsuranceYes"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier", LogFileName);
                    // The prior carrier is typed from the shared `currentCarrier` field, not from
                    // `autoPolicy`.
                    if (browser.TextBoxByIdSetValue("priorCarrier", currentCarrier, "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Prior Policy Limits", LogFileName);
                    string PriorPolicyLimits = GetPriorPolicyLimits(autoPolicy.PriorLiabilityLimits);
                    SetComboBoxValueById("policyLimit", PriorPolicyLimits, 1, 2f);

                    infoBox.Update(browser.SafehWnd(), "Setting Prior Policy End Date", LogFileName);
                    // The expiration date is passed as stored, using the helper's default options.
                    if (browser.TextBoxByIdSetValue("expiryDate", autoPolicy.CurrentExpirationDate) == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }
                #endregion

                infoBox.Update(browser.SafehWnd(), "Coverages Page Completed!", LogFileName);
                #endregion
            }
            #region AutoApp Automation
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                // Next is clicked without the physical-click option, and there is no fixed wait
                // before polling.
                if (browser.ButtonByIdClick("next", "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Coverages Page Completed! Please click next to continue", LogFileName, true);
            }
            //Wait for the next page to load before continuing.
            while (browser.DivByClassExists("coverages-container") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // The loop polls until the coverages-container div is gone, or until the global
                // next-site or cancel flag is set.
                CheckForError();
            }
            #endregion
            #region End Page Load
            infoBox.Update(browser.SafehWnd(), "Page Loading . . .", LogFileName);
            #endregion
            return ""; //Successful
        }
        #endregion
        #region Policy Info Page
        /// <summary>
        /// Fills the policy info choices on the pass where its counter is 1. Some are fixed and
        /// some come from `client` and `autoPolicy`, and when paperless or e-signature is set to
        /// No, a note explaining why is added to `aqMessages`. On any other pass it only clicks
        /// Next if that button is shown.
        /// </summary>
        private string NewPolicyInfoPage()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Info Page", LogFileName);
            if (!PolicyInfoPageVisited)
            {
                #region Start Page Load
                PolicyInfoPageVisited = true;
                // Later passes leave the fields as they are and only advance the page.
                if(numberOfTimesThroughPolicyPage == 1)
                {
                    numberOfTimesThroughPolicyPage++;
                    WaitForSpinner(2);
                    #region Fill Information
                    infoBox.Update(browser.SafehWnd(), "Setting Primary Residence", LogFileName);
                    string PrimaryResidence = GetPrimaryResidence(autoPolicy.ResidenceType);
                    SetComboBoxValueById("primaryResidence", PrimaryResidence, 1, 2f);

                    infoBox.Update(browser.SafehWnd(), "Setting Multi-policy Discount", LogFileName);
                    // Multi-policy discount is always set to "None" here, whatever the stored data
                    // says.
                    SetComboBoxValueById("multilineDiscount", "None", 1, 2f);

                    // Paperless follows the `client.EPolicy` flag, and e-signature below follows
                    // whether the client email is non-empty. Each No choice leaves an explaining
                    // note in `aqMessages`.
                    if (client.EPolicy)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Go Paperless Option to Yes", LogFileName);
                        SetComboBoxValueById("goPaperlessDiscount", "Yes", 1, 2f);
                    }
                    else
                    {
                        aqMessages += "Set Go Paperless Option to No since EPolicy was unchecked in BelmeRo. \r\n";
                        infoBox.Update(browser.SafehWnd(), "Setting Go Paperless Option to No", LogFileName);
                        SetComboBoxValueById("goPaperlessDiscount", "No", 1, 2f);
                    }

                    if (!String.IsNullOrEmpty(client.EmailAddress))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting ESignature Option to Yes", LogFileName);
                        SetComboBoxValueById("eSignature", "Yes", 1, 2f);
                    }
                    else
                    {
                        aqMessages += "Set ESignature Option to No since Client Email is blank in BelmeRo. \r\n";
                        infoBox.Update(browser.SafehWnd(), "Setting ESignature Option to No", LogFileName);
                        SetComboBoxValueById("eSignature", "No", 1, 2f);
                    }

                    infoBox.Update(browser.SafehWnd(), "Selecting Down Payment Method", LogFileName);
                    // Down payment and future installment methods are both fixed to
                    // Checking/Savings.
                    SetComboBoxValueById("downPayment", "Checking/Savings", 1, 2f);

                    infoBox.Update(browser.SafehWnd(), "Selecting EFT for Future Installments", LogFileName);
                    SetComboBoxValueById("eft", "Checking/Savings", 1, 2f);

                    //Add potential drivers to the policy
                    if (browser.SpanByTextExists(" We found potential additional drivers. Drivers added to the policy will take you back to the Drivers section", "UseRegEx"))
                    {
                        // Runs only when the potential-drivers notice is on the page. It receives
                        // the counter after its increment, so it gets 2 on the pass that fills the
                        // page.
                        SetPotentialDriverFields(numberOfTimesThroughPolicyPage);
                    }

                    string householdMembers = GetComboBoxValue("householdMember");

                    //Only fill this box if there is a dropdown, and the current value is not the number of drivers already in the household in QR 
                    string numberOfHouseholdMembers = householdMembers;
                    // The site value is changed only when it differs from the driver count. For
                    // example, if the site shows 2 and there are 3 drivers, the value mapped from
                    // 3 is selected. It is set only when a current value could be read.
                    if (CF.ConvertStringToInteger(householdMembers) != driversList.Count)
                    {
                        numberOfHouseholdMembers = GetNumberOfHouseholdMembers(driversList.Count);
                        if (householdMembers != null)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Number of Household Members", LogFileName);
                            SetComboBoxValueById("householdMember", numberOfHouseholdMembers, 1, 2f);
                        }
                    }
                    #endregion
                }
                else
                {
                    if (browser.ButtonByIdVisible("next"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                        browser.ButtonByIdClick("next", "Highlight", "NoRegEx");
                    }
                }
                #endregion
            }
            #region AutoApp Automation
            // Even in hands-free mode, Next is clicked only when the button is visible.
            if (handsFree)
            {
                if (browser.ButtonByIdVisible("next"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                    browser.ButtonByIdClick("next", "Highlight", "NoRegEx");
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Policy Info Page Completed! Please click next to continue", LogFileName, true);
            }
            //Wait for the next page to load before continuing.
            while (browser.DivByClassExists("bwr-policyinfo-form") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // The loop polls until the bwr-policyinfo-form div is gone, or until the global
                // next-site or cancel flag is set.
                CheckForError();
            }
            #endregion
            #region End Page Load
            infoBox.Update(browser.SafehWnd(), "Page Loading . . .", LogFileName);
            #endregion
            return ""; //Successful
        }
        #endregion
        #region Rate Page
        /// <summary>
        /// Reads the premium, term and payment plan id from the rate page, stores them in `AQ` and
        /// the result fields, and calls `CreateQuote` once per Visited cycle. In hands-free mode it
        /// then saves, dismisses the confirmation dialogs and closes the browser.
        /// </summary>
        private string NewRatePage()
        {
            #region Rate Page
            infoBox.Update(browser.SafehWnd(), "Rate Page", LogFileName);
            #region Rate Page Once
            if (!RatePageVisited)
            {
                #region Start Page Load
                RatePageVisited = true;
                WaitForSpinner(20);

                string premiumText = "";
                string paymentPlanID = "";
                string term = "";
                if (browser is AutomateChrome)
                {
                    AutomateChrome acBrowser = (AutomateChrome)browser;
                    IWebElement? premiumDiv = null;
                    try
                    {
                        // The CSS lookup is tried first. If it throws, the message is logged and
                        // the app-Premium fallback below is used.
                        premiumDiv = acBrowser._driver.FindElement(By.CssSelector(".rates-prem.mb-2"));
                        acBrowser.HighlightElement(premiumDiv);
                    }
                    catch (Exception e)
                    {
                        Logging.writeLog("Error finding premium element: " + e.Message, LogFileName);
                    }

                    if (premiumDiv != null)
                    {
                        // The price is kept as the digits-and-decimal string that
                        // `CF.GetNumbersAndDecimalOnly` returns from the element text.
                        premiumText = CF.GetNumbersAndDecimalOnly(premiumDiv.Text);
                    }
                    else
                    {
                        // In the fallback, the element's text is searched line by line, and the
                        // first line containing "$" becomes the premium. For example, with lines
                        // "Premium" and "$812.00", the second line is used.
                        string xPath = $@"//app-Premium";
                        Logging.writeLog("Trying to find Premium an alternative way by xpath tag: " + xPath, LogFileName);

                        IWebElement? parent2 = null;
                        try
                        {
                            parent2 = acBrowser._driver.FindElement(By.XPath(xPath));
                            acBrowser.HighlightElement(parent2);
                        }
                        catch { }

                        if (parent2 != null)
                        {
                            // The element text is split on CRLF or bare LF line breaks.
                            string[] tables = parent2.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                            foreach (string row in tables)
                            {
                                if (row.Contains("$"))
                                {
                                    premiumText = CF.GetNumbersAndDecimalOnly(row);
                                    break;
                                }
                            }
                        }
                    }

                    IWebElement? termElement = null;
                    try
                    {
                        // The term comes from the first element carrying all three classes. If
                        // none is found, the error is logged and the term stays empty.
                        termElement = acBrowser._driver.FindElement(By.CssSelector(".col.col-val.bold"));
                    }
                    catch (Exception e)
                    {
                        Logging.writeLog("Error finding term element: " + e.Message, LogFileName);
                    }
                    if (termElement != null)
                    {
                        term = termElement.Text;
                        acBrowser.HighlightElement(termElement);
                    }
                    paymentPlanID = GetPID();
                }

                // With a non-Chrome browser, the premium, term and plan id all stay empty, and a
                // quote is still created with those values.
                wo = premiumText;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                AQ.PolicyId = paymentPlanID;
                AQ.Term = term;
                AQ.PremiumText = wo;
                result = premiumText;
                // `CreateQuote` runs after `AQ` and the result fields are set, so it sees this
                // page's values.
                CreateQuote();
                #endregion
            }
            #endregion

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Quote Completed. Clicked Save and Exit", LogFileName);
                // Save is clicked only when visible; the click result is not checked.
                if (browser.ButtonByIdVisible("save"))
                    browser.ButtonByIdClick("save", "Highlight");

                if (browser is AutomateChrome)
                {
                    AutomateChrome acBrowser = (AutomateChrome)browser;
                    try
                    {
                        WebDriverWait wait = new WebDriverWait(acBrowser._driver, TimeSpan.FromSeconds(3));
                        // Waits up to 3 seconds for the ok button and clicks it. A timeout is
                        // swallowed, so a missing confirmation does not stop the flow.
                        wait.Until(ExpectedConditions.ElementIsVisible(By.Id("ok"))).Click();

                    }
                    catch { }
                }
                // Any dialog box that appears within 4 seconds is also closed before the browser
                // is shut.
                browser.WaitForDialogBoxAndClose(4);

                //Close the browser
                try
                {
                    // Errors from closing the browser are ignored, and the wait loop below still
                    // runs.
                    browser.Close();
                }
                catch { }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Please review information, click save and exit, and close the browser to continue quoting.", LogFileName, true);
            }
           

            //Wait for the next page to load before continuing.
            while ((browser.LinkByTextExists("Print Quote Sheet", "UseRegEx") || browser.DialogBoxExist("Message from webpage")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // While the Print Quote Sheet link or a "Message from webpage" dialog exists, each
                // pass closes any dialog and waits one tick. The loop also ends when the global
                // next-site or cancel flag is set.
                browser.WaitForDialogBoxAndClose(4);
                CF.WaitUsingTicks(1);
            }
            #endregion
            #region End Page Load
            infoBox.Update(browser.SafehWnd(), "Page Loading . . .", LogFileName);
            #endregion
            // The empty string signals success even when the premium could not be read.
            return ""; //Successful
        }

        #endregion
    }
}
