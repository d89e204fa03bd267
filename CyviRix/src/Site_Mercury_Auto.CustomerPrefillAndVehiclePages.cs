/*
 * Works through two pages of a quote wizard using the shared browser wrapper: a customer prefill
 * page and a vehicle page. CustomerPrefillPage dismisses an intro prompt and sets a reason for no
 * prior insurance. It then walks the prefilled household-member and vehicle tables, marking rows
 * that match entries in driversList and autosList. Vehicle pairs the page's vehicle slots with
 * autosList entries by year, make and model, records the pairs in autoDictionary keyed by slot
 * index, and fills each slot through NewFillVehicle. Both methods return "Closed Unexpectedly"
 * when a browser call reports "NoPage" and an empty string otherwise, and both click Next in
 * handsFree mode, then poll until the page's marker element disappears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Support;
using OpenQA.Selenium.Support.UI;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Web;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_Mercury_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// Returns an empty string once the page has moved on or a global flag stops quoting, or
        /// "Closed Unexpectedly" as soon as any click or selection reports "NoPage".
        /// </summary>
        private string CustomerPrefillPage()
        {
            GetElementCount();

            infoBox.Update(browser.SafehWnd(), "Customer Prefill Page", LogFileName);

            if (browser.ElementByTextExists("New Customer Prefill Screen"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Got It", LogFileName);
                if (browser.ButtonByTextClick("Got it!", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }

            // The existence and visibility checks use the short name with regex matching, while
            // the disabled check uses the full element name; the select is set to "Other" only
            // when all three checks pass.
            if (browser.SelectListByNameExists("VerifyPriorPolicyLV-RsnNoPriorIns", "UseRegEx") && browser.SelectListByNameIsVisible("VerifyPriorPolicyLV-RsnNoPriorIns", "UseRegEx") && !browser.SelectListByNameIsDisabled("SubmissionWizard-LOBWizardStepGroup-SubmissionWizard_CustomerPrefillScreen-CustomerPrefillPanelSet-VerifyPriorPanelSet-VerifyPriorPolicyLV-RsnNoPriorIns"))
            {
                infoBox.Update(browser.SafehWnd(), "Additional Household Members Page", LogFileName);
                if (browser.SelectListByNameSetBySelection("VerifyPriorPolicyLV-RsnNoPriorIns", "Other", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }

            // The table comparison needs direct element access, so it runs only when the browser
            // implements IAutomateSelenium; with any other browser the drivers and vehicles are
            // left as prefilled.
            if ((browser is IAutomateSelenium seleniumBrowser))
            {
                IList<IWebElement> tables = seleniumBrowser.GetListOfElementsByTagName("table");

                bool driverMatched = false;
                for (int i = 0; i < tables.Count; i++)
                {
                    ReadOnlyCollection<IWebElement> tableRows = tables[i].FindElements(By.TagName("tr"));
                
                    // A table is treated as a household-member table when its first row starts
                    // with "Name", and as a vehicle table when it starts with "Vehicle"; other
                    // tables are skipped.
                    if (tableRows[0].Text.StartsWith("Name"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Comparing Prefilled Drivers with the Drivers Listed in QuoteRUSH..", LogFileName);
                        // Data rows start at index 2 here, and the page's list index is trs - 1,
                        // so row 2 maps to "HouseholdMembersLV-1-HouseholdStatus".
                        for (int trs = 2; trs < tableRows.Count; trs++)
                        {
                            bool trow = false;
                            ReadOnlyCollection<IWebElement> trData = tableRows[trs].FindElements(By.TagName("td"));

                            string firstName = null;
                            string lastName = null;
                            string tableName = trData[0].Text.ToString().Trim();

                            // A name containing a digit is never compared with the drivers and
                            // always falls through to the Other branch.
                            if (DoesNameContainANumber(tableName))
                            {
                                trow = false;
                            }
                            else
                            {
                                // The scan does not stop at the first match. Because the
                                // comparison uses upper-cased names with a case-sensitive
                                // Contains, a row matches only when its cell text holds both names
                                // in upper case.
                                foreach (Driver driver in driversList)
                                {
                                    firstName = driver.NameFirst.ToUpper();
                                    lastName = driver.NameLast.ToUpper();

                                    if (trData[0].Text.Contains(firstName) && trData[0].Text.Contains(lastName))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Driver: " + firstName + " " + lastName + " was matched. Set Status to Driver", LogFileName);

                                        trow = true;
                                        driverMatched = true;
                                        if (browser.RadioButtonByNameExists("HouseholdMembersLV-" + (trs - 1) + "-HouseholdStatus", "UseRegEx"))
                                        {
                                            if (browser.RadioButtonByNameClick("HouseholdMembersLV-" + (trs - 1) + "-HouseholdStatus", "Highlight") == "NoPage") return "Closed Unexpectedly";
                                            CF.WaitUsingTicks(1);
                                            browser.WaitForComplete();
                                        }
                                    }
                                }
                            }
                            // An unmatched row is set to Other with "Unknown Person". The
                            // firstName and lastName in the message belong to the last driver
                            // compared, or are null when the name contained a digit.
                            if (!trow)
                            {
                                if (browser.RadioButtonByNameExists("HouseholdMembersLV-" + (trs - 1) + "-StatusOther", "UseRegEx"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Driver: " + firstName + " " + lastName + " Status set to Other", LogFileName);
                                    if (browser.RadioButtonByNameClick("HouseholdMembersLV-" + (trs - 1) + "-StatusOther", "Highlight") == "NoPage") return "Closed Unexpectedly";
                                    CF.WaitUsingTicks(1);
                                    browser.WaitForComplete();
                                    if (browser.SelectListByNameSetBySelection("HouseholdMembersLV-" + (trs - 1) + "-OtherMember", "Unknown Person", "Highlight") == "NoPage") return "Closed Unexpectedly";
                                }
                            }
                        }
                    }
                    if (tableRows[0].Text.StartsWith("Vehicle"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Comparing Prefilled Vehicles with the Vehicles Listed in QuoteRUSH..", LogFileName);
                        // Vehicle rows start at index 1, so row 1 maps to
                        // "VehiclesAtAddressLV-0-AddVehicle".
                        for (int trs = 1; trs < tableRows.Count; trs++)
                        {
                            ReadOnlyCollection<IWebElement> trData = tableRows[trs].FindElements(By.TagName("td"));

                            string vin = null;
                            string vehicle = null;

                            foreach (Auto auto in autosList)
                            {
                                if (!String.IsNullOrEmpty(auto.Make) && !String.IsNullOrEmpty(auto.Model))
                                {
                                    vehicle = auto.Year.ToString() + " " + auto.Make.ToUpper() + " " + auto.Model.ToUpper();
                                }
                                if (!String.IsNullOrEmpty(auto.VIN))
                                {
                                    vin = auto.VIN.ToUpper();
                                }
                                // The VIN is tried before year, make and model. The break happens
                                // only after the checkbox is found and checked, which stops the
                                // scan of autos for this row; if the checkbox is missing, the scan
                                // goes on.
                                if (!String.IsNullOrEmpty(vin) && tableRows[trs].Text.Contains(vin))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Vehicle VIN Matched for: " + vehicle + " Vehicle set to be Included.", LogFileName);

                                    if (browser.CheckBoxByNameExists("VehiclesAtAddressLV-" + (trs - 1) + "-AddVehicle", "UseRegEx"))
                                    {
                                        if (browser.CheckBoxByNameCheck("VehiclesAtAddressLV-" + (trs - 1) + "-AddVehicle", "UseRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
                                        CF.WaitUsingTicks(1);
                                        browser.WaitForComplete();
                                        break;
                                    }
                                }
                                if (!String.IsNullOrEmpty(vehicle) && tableRows[trs].Text.Contains(vehicle))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Vehicle Year Make and Model Matched for: " + vehicle + " Vehicle set to be Included.", LogFileName);

                                    if (browser.CheckBoxByNameExists("VehiclesAtAddressLV-" + (trs - 1) + "-AddVehicle", "UseRegEx"))
                                    {
                                        if (browser.CheckBoxByNameCheck("VehiclesAtAddressLV-" + (trs - 1) + "-AddVehicle", "UseRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
                                        CF.WaitUsingTicks(1);
                                        browser.WaitForComplete();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // In handsFree mode the method clicks Next itself; otherwise it shows a prompt, with
            // the extra true argument, and the user is expected to click Next.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Customer Prefill Page Completed. Clicked Next", LogFileName);
                if (browser.DivByTextClick("Next >", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            else
                infoBox.Update(browser.SafehWnd(), "Review Discovered Drivers and Vehicles. Click Next to Continue", LogFileName, true);

            //wait for page loading after clicking Next
            DateTime start = DateTime.Now;
            // Polls once per tick while the prefill div is still present and neither NextSite nor
            // CancelQuoting is set, calling CheckForError on each pass.
            while (browser.DivByIdExists("CustomerPrefillPPADV", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);

                // start is never reset, so after 15 seconds Next is clicked again on every tick
                // until the div disappears; for example, a page still loading at 16 and 17 seconds
                // gets two more clicks.
                if (handsFree && CF.ElapsedTime(start) > 15)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Next Again", LogFileName);
                    if (browser.DivByTextClick("Next >", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
            }
            infoBox.Update(browser.SafehWnd(), "", LogFileName);
            return "";
        }

        /// <summary>
        /// Matches page slots to autos, fills them, and then leaves the page the same way
        /// CustomerPrefillPage does, returning an empty string or "Closed Unexpectedly".
        /// </summary>
        private string Vehicle()
        {
            GetElementCount();

            infoBox.Update(browser.SafehWnd(), "Vehicle Page", LogFileName);

            // Matching and filling run only on the first visit; on later visits the method goes
            // straight to the Next handling.
            if (VehiclePageVisited == false)
            {
                VehiclePageVisited = true;
                int vehicleCount = 0;
                int vehicleMatched = 0;
                bool slotUnmatched = false;
                List<Auto> updatedAutoList = new List<Auto>();

                // A copy of autosList, so the RemoveAt calls below leave autosList whole.
                updatedAutoList.AddRange(autosList);

                // Slot titles are found by index, as in "-0-PPAVehicleSidebySideDV-title". The
                // loop ends when a title is empty, no autos remain, or a slot matches none of the
                // remaining autos.
                while (!slotUnmatched && updatedAutoList.Count > 0 && browser.DivByIdGetText("-" + vehicleCount + "-PPAVehicleSidebySideDV-title", "UseRegEx") != "")
                {
                    string firstTrySubtitle = browser.DivByIdGetText("-" + vehicleCount + "-PPAVehicleSidebySideDV-title", "UseRegEx").ToUpper();

                    // vehicleMatched indexes the remaining autos for the current slot. For
                    // example, with autos [A, B] and slot 0 showing B, index 0 fails, index 1
                    // matches, B is stored under key 0, and the list becomes [A] for slot 1.
                    while (updatedAutoList.Count > 0)
                    {
                        Auto slotedAuto = updatedAutoList[vehicleMatched];
                        int auToyear = slotedAuto.Year;
                        string auToMake = (slotedAuto.Make ?? "").ToUpper();
                        string auToModel = (slotedAuto.Model ?? "").ToUpper();
                        string auToVin = (slotedAuto.VIN ?? "").ToUpper();


                        // Make and model must be non-empty, and the year matches by string
                        // containment within the upper-cased slot title.
                        if (auToMake != "" && auToModel != "" && firstTrySubtitle.Contains(auToyear.ToString()) && firstTrySubtitle.Contains(auToMake) && firstTrySubtitle.Contains(auToModel))
                        {
                            autoDictionary.Add(vehicleCount, slotedAuto);
                            updatedAutoList.RemoveAt(vehicleMatched);
                            // Resetting to 0 makes the next slot scan the shortened list from its
                            // start; without it, the index could point past the end after
                            // RemoveAt.
                            vehicleMatched = 0;
                            vehicleCount++;
                            break;
                        }
                        else if (vehicleMatched + 1 < updatedAutoList.Count)
                            vehicleMatched++;
                        else
                        {
                            // One slot with no match ends all slot matching; every auto still
                            // unmatched goes to the leftover step below.
                            slotUnmatched = true;
                            break;
                        }
                    }
                }

                // edge case where some vehicles slots were empty.
                if (updatedAutoList.Count > 0)
                {
                    // Leftover keys continue from autoDictionary.Count; for example, with keys 0
                    // and 1 already present, two leftovers get keys 2 and 3, keeping the keys
                    // consecutive for the fill loop.
                    while (updatedAutoList.Count > 0)
                    {
                        // just add to the dictionary in fashion that matches with the consecutive slots so fill vehicle works properly;
                        autoDictionary.Add(autoDictionary.Count, updatedAutoList[0]);
                        updatedAutoList.RemoveAt(0);
                    }
                }
                vehicleCount = 0;
                // Autos are filled in key order. NewFillVehicle runs only when a "Vin_DV" text box
                // is found, and the loop stops early when valid is false or either global flag is
                // set.
                for (; vehicleCount < autoDictionary.Count; vehicleCount++)
                {
                    if (browser.TextBoxByNameExists("Vin_DV", "UseRegEx"))
                    {
                        Auto auto = autoDictionary[vehicleCount];
                       NewFillVehicle(auto, vehicleCount);
                    }
                    if (!valid || QRGlobals.CancelQuoting || QRGlobals.NextSite) // no need to continue if we don't find proper data
                    {
                       break;
                    }

                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                if (browser.DivByTextClick("Next >", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            else
                infoBox.Update(browser.SafehWnd(), "Vehicles Entry Page Complete. Verify Entries and Click Add for More Vehicles or Next to Proceed", LogFileName, true);


            //wait for page loading after clicking Next
            DateTime start = DateTime.Now;
            // The add-vehicle tab serves as the page marker: waiting ends when it disappears, with
            // the same 15-second re-click rule as the prefill page.
            while (browser.LinkByIdExists("addVehicleTab") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                if (handsFree && CF.ElapsedTime(start) > 15)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Next Again", LogFileName);
                    if (browser.DivByTextClick("Next >", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                CheckForError();
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading", LogFileName);
            return "";
        }

    }
}
