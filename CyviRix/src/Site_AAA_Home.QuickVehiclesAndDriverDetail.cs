/*
 * Fills the vehicle and driver-detail pages of an online quote form by driving a browser wrapper
 * and copying values from the loaded client, vehicle and driver data. QuickFillAutoInfo fills one
 * vehicle row, and the page's element ids use the 1-based row number. QuickDriverDetail prepares
 * the driver rows once per session: it either applies defaults to prefilled rows through
 * SetDriverInfoToDefaults, or deletes extra drivers and fills driversList through
 * QuickFillDriverInfo. It then moves on or waits for the user. Fields such as priorLiability,
 * daysPerWeek and relationship keep their values between calls, so one call can reuse what an
 * earlier one chose. handsFree decides whether dialogs and prompts are shown or defaults are used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using OpenQA.Selenium;

namespace CyviRix
{
    /// <summary>
    /// Summary description for Site_AAA_Home.
    /// </summary>
    public sealed partial class Site_AAA_Home : CyviRix.Automation.WebSitePropertyCarrier
    {
        #region Vehicle QuickFill Method

        /// <summary>
        /// Takes x as a 0-based index into autosList and fills the fields whose ids use x + 1, so x
        /// = 0 writes "Vehicle_1_...". Most fields are written only when the page shows them empty
        /// or at "Please Select...", which keeps values already on the page. Prior liability,
        /// primary use, days per week and annual mileage are written on every call. It returns
        /// "NoPage" as soon as a browser call reports it, leaving later fields unset, and ""
        /// otherwise.
        /// </summary>
        string QuickFillAutoInfo(int x)
        {
            Auto a = autosList[x];

            //Allows the drop down menus to be updated
            CF.WaitUsingTicks(2);

            //VIN Number
            if (!String.IsNullOrWhiteSpace(a.VIN))
            {
                infoBox.Update(browser.SafehWnd(), "Setting VIN", LogFileName);
                if (browser.TextBoxByIdSetValue("Vehicle_" + (x + 1) + "_VehIdentificationNumber", a.VIN, "Highlight", "Change") == "NoPage")
                    return "NoPage";
                CF.WaitUsingTicks(2);
            }

            //If VIN is Not Valid
            if (browser.DivByIdIsVisible("Vehicle_" + (x + 1) + "_ValidVinInd_ajax"))
            {
                // This check runs whether or not a VIN was entered on this call, so an invalid VIN
                // that was already on the page is also blanked. There is a one-tick pause before
                // the next field is read.
                infoBox.Update(browser.SafehWnd(), "Clearing VIN", LogFileName);
                if (browser.TextBoxByIdSetValue("Vehicle_" + (x + 1) + "_VehIdentificationNumber", "", "Highlight", "Change") == "NoPage")
                    return "NoPage";
                CF.WaitUsingTicks(1);
            }

            //Model Year
            if (String.IsNullOrEmpty(browser.TextBoxByIdGetValue("Vehicle_" + (x + 1) + "_ModelYr")))
            {
                // The year is written only when the box is empty after the VIN steps, so a year
                // already on the page is kept.
                infoBox.Update(browser.SafehWnd(), "Setting Model Year", LogFileName);

                if (browser.TextBoxByIdSetValue("Vehicle_" + (x + 1) + "_ModelYr", a.Year.ToString(), "Highlight", "Change") == "NoPage")
                    return "NoPage";
                CF.WaitUsingTicks(1);
            }

            //Manufacturer
            if (browser.SelectListByIdGetSelection("Vehicle_" + (x + 1) + "_Manufacturer") == "Please Select...")
            {
                // Only the hyphenated spelling is rewritten. For example, "Mercedes-Benz" becomes
                // "MERCEDES-BENZ" and then "MERCEDES BENZ". Every other make is passed uppercased
                // and must match a list option as it is.
                string make = a.Make.ToUpper();
                if (make == "MERCEDES-BENZ")
                    make = "MERCEDES BENZ";
                infoBox.Update(browser.SafehWnd(), "Setting Make", LogFileName);

                if (browser.SelectListByIdSetBySelection("Vehicle_" + (x + 1) + "_Manufacturer", make, "Highlight", "Change") == "NoPage")
                    return "NoPage";

                CF.WaitUsingTicks(2);
            }

            //Model
            if (String.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("Vehicle_" + (x + 1) + "_Model", "NoRegEx")))
            {
                try
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName);
                    // Runs the page's own modelSearch script for the 1-based row, waits five
                    // ticks, then lets VehicleModelPrompt pick the model. Any exception in this
                    // block is ignored and filling goes on with the next field.
                    browser.Eval("modelSearch(\"" + (x + 1) + "\");");
                    CF.WaitUsingTicks(5);

                    #region Button Prompt Version

                    VehicleModelPrompt(a);

                    #endregion
                }
                catch { }
                CF.WaitUsingTicks(1);
            }

            //Sets Prior Liability from first Auto
            if (String.IsNullOrEmpty(priorLiability))
            {
                // priorLiability is chosen only while it is empty, which is on the first vehicle
                // processed, and it is then reused for every later vehicle. Hands-free mode takes
                // "$10,000/$20,000" without asking.
                if (!handsFree)
                {
                    SetCoordinates();

                    infoBox.Update(browser.SafehWnd(), "Select Prior Liability", LogFileName, true);
                    // The dialog is placed at the coordinates from SetCoordinates and its list is
                    // filled from the page's own Vehicle_PBILimit options, with the default
                    // preselected. ShowDialog blocks until it closes. Whatever text the combo then
                    // holds becomes priorLiability, and CB is released.
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Please Select Prior Liability";
                    CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("Vehicle_PBILimit", "UseRegEx");
                    CB.cboComboBox.SelectedItem = "$10,000/$20,000";
                    CB.lblEntry.Text = "Prior Liability";
                    CB.TopMost = true;
                    CB.ShowDialog();

                    priorLiability = CB.cboComboBox.Text;
                    CB = null;
                }
                else
                {
                    priorLiability = "$10,000/$20,000";
                }
            }
            //Sets Prior Liability each time
            infoBox.Update(browser.SafehWnd(), "Setting Prior Liability", LogFileName);
            // Vehicle_PBILimit has no row number, so the one control is set again on each vehicle,
            // and it uses "Blur" rather than "Change".
            if (browser.SelectListByIdSetBySelection("Vehicle_PBILimit", priorLiability, "Highlight", "Blur") == "NoPage")
                return "NoPage";

            //Primary Use
            primaryUse = GetPrimaryUse(a.UseType);

            // primaryUse is stored in a field and decides below whether miles and days to work or
            // school are filled.
            infoBox.Update(browser.SafehWnd(), "Setting Primary Use", LogFileName);
            if (browser.SelectListByIdSetBySelection("Vehicle_" + (x + 1) + "_VehUseCd", primaryUse, "Highlight", "Change") == "NoPage")
                return "NoPage";

            //Sets Miles to Work / School
            if (primaryUse == "Work" || primaryUse == "School")
            {
                // Only an empty string is replaced by "5". The default is written back into the
                // Auto object, so a keeps it after this call.
                if (a.MilesOneWay == "")
                    a.MilesOneWay = "5";

                infoBox.Update(browser.SafehWnd(), "Setting Miles to Work / School", LogFileName);
                if (browser.TextBoxByIdSetValue("Vehicle_" + (x + 1) + "_MilestoWorkSchool", a.MilesOneWay, "Highlight", "Change") == "NoPage")
                    return "NoPage";

                // When daysPerWeek is still empty from earlier vehicles and this vehicle has no
                // value, it becomes 5 days; for example, an a.DaysPerWeek of "1" gives
                // "1 day per week" and "3" gives "3 days per week".
                if (String.IsNullOrEmpty(daysPerWeek) && String.IsNullOrWhiteSpace(a.DaysPerWeek))
                    daysPerWeek = "5 days per week";
                else if (a.DaysPerWeek == "1")
                    daysPerWeek = a.DaysPerWeek + " day per week";
                else if (!String.IsNullOrWhiteSpace(a.DaysPerWeek))
                    daysPerWeek = a.DaysPerWeek + " days per week";
                else
                    daysPerWeek = "Not Driven to and from work";
            }
            else
                daysPerWeek = "Not Driven to and from work";

            //Days Per Week
            infoBox.Update(browser.SafehWnd(), "Setting Days Per Week", LogFileName);
            // Always written. Any use other than "Work" or "School" gets "Not Driven to and from
            // work".
            if (browser.SelectListByIdSetBySelection("Vehicle_" + (x + 1) + "_DaysPerWeek", daysPerWeek, "Highlight", "Change") == "NoPage")
                return "NoPage";

            //Annual Mileage
            string annualMileage = (!String.IsNullOrWhiteSpace(a.AnnualMileage)) ? a.AnnualMileage : "10000";
            // A blank or whitespace-only mileage becomes "10000".
            infoBox.Update(browser.SafehWnd(), "Setting Estimated Annual Mileage", LogFileName);
            if (browser.TextBoxByIdSetValue("Vehicle_" + (x + 1) + "_EstimatedAnnualDistance", annualMileage, "Highlight", "Change") == "NoPage")
                return "NoPage";

            //Passive Restraints
            if (String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("Vehicle_" + (x + 1) + "_RestraintCd"))
                || browser.SelectListByIdGetSelection("Vehicle_" + (x + 1) + "_RestraintCd") == "Please Select...")
            {
                // Restraints are written even when GetRestraints returns blank. The anti-theft and
                // anti-lock steps below skip the write when their mapping is blank.
                restraints = GetRestraints(a.PassiveRestraints);
                infoBox.Update(browser.SafehWnd(), "Setting Restraints", LogFileName);
                if (browser.SelectListByIdSetBySelection("Vehicle_" + (x + 1) + "_RestraintCd", restraints, "Highlight", "Change") == "NoPage")
                    return "NoPage";
            }

            //Anti-Theft Device
            if (String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("Vehicle_" + (x + 1) + "_AntiTheftCd"))
               || browser.SelectListByIdGetSelection("Vehicle_" + (x + 1) + "_AntiTheftCd") == "Please Select...")
            {
                antiTheft = GetAntiTheft(a.AntiTheft);
                if (!String.IsNullOrWhiteSpace(antiTheft))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Anti-Theft Device", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Vehicle_" + (x + 1) + "_AntiTheftCd", antiTheft, "Highlight", "Change") == "NoPage")
                        return "NoPage";
                }
            }

            //Anti-Lock Brakes
            if (String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("Vehicle_" + (x + 1) + "_AntiBrakingSystemCd"))
                || browser.SelectListByIdGetSelection("Vehicle_" + (x + 1) + "_AntiBrakingSystemCd") == "Please Select...")
            {
                antiLockBrakes = GetAntiLockBrakes(a.AntiLockBrakes);
                if (!String.IsNullOrWhiteSpace(antiLockBrakes))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Anti-Lock Braking System", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Vehicle_" + (x + 1) + "_AntiBrakingSystemCd", antiLockBrakes, "Highlight", "Change") == "NoPage")
                        return "NoPage";
                }
            }

            //Inspection Status
            if (browser.SelectListByIdExists("Vehicle_" + (x + 1) + "_InspectionStatus"))
            {
                // The select appears only on some pages. When it exists it is set to "N/A"
                // whatever its current value.
                infoBox.Update(browser.SafehWnd(), "Setting Inspection Status", LogFileName);
                if (browser.SelectListByIdSetBySelection("Vehicle_" + (x + 1) + "_InspectionStatus", "N/A", "Highlight", "Change") == "NoPage")
                    return "NoPage";
            }


            //Garaging Address
            //Checks for a different garage address
            if (!string.IsNullOrWhiteSpace(a.GarageLocation) && !a.GarageLocation.Contains("Same As The Mailing Address"))
            {
                // Runs only when the vehicle has a garage location that does not contain "Same As
                // The Mailing Address". Any exception in the block is ignored, which can leave the
                // address partly filled.
                try
                {
                    garageLocation = new List<string>();
                    garageLocation = GetGarageLocation(a.GarageLocation);

                    if (garageLocation.Count > 0)
                    {
                        string lnOrAddr = "", line2 = "", city = "", stateRaw = "", zip = "";

                        try
                        {
                            if (garageLocation.Count == 5)
                            {
                                lnOrAddr = garageLocation[0];
                                line2 = garageLocation[1];
                                city = garageLocation[2];
                                // The abbreviation goes through CF.GetStateFromAbrev before it is
                                // matched against the state list.
                                stateRaw = CF.GetStateFromAbrev(garageLocation[3]);
                                zip = garageLocation[4];
                            }
                            else
                            {
                                lnOrAddr = garageLocation[0];
                                city = garageLocation[1];
                                stateRaw = CF.GetStateFromAbrev(garageLocation[2]);
                                zip = garageLocation[3];
                            }
                        }
                        catch
                        { }

                        infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                        if (browser.TextBoxByIdSetValue("VehicleGarageAddr_" + (x + 1) + "_Addr1", lnOrAddr, "Highlight") == "NoPage")
                            return "NoPage";

                        if (!string.IsNullOrWhiteSpace(line2))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Address Lin 2", LogFileName);
                            if (browser.TextBoxByIdSetValue("VehicleGarageAddr_" + (x + 1) + "_Addr2", line2, "Highlight") == "NoPage")
                                return "NoPage";
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                        if (browser.TextBoxByIdSetValue("VehicleGarageAddr_" + (x + 1) + "_City", city, "Highlight") == "NoPage")
                            return "NoPage";

                        infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                        if (browser.SelectListByIdSetBySelection("VehicleGarageAddr_" + (x + 1) + "_StateProvCd", stateRaw, "Highlight", "Change") == "NoPage")
                            return "NoPage";

                        infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                        if (browser.TextBoxByIdSetValue("VehicleGarageAddr_" + (x + 1) + "_PostalCode", zip, "Highlight") == "NoPage")
                            return "NoPage";

                        //Validate Address
                        browser.ImageByIdClick("VehicleGarageAddr_" + (x + 1) + "_addrVerifyImg");
                        // Pauses between clicking the verify image and checking its result.
                        CF.WaitUsingTicks(2);
                        //Solves Address Requirement that is flagged when selecting Save from Address Validation.
                        CheckAddressValidation();
                    }
                }
                catch
                { }
            }

            // "" tells the caller the row is done. It is also returned when the garage block ended
            // in an ignored exception.
            return "";
        }

        #endregion

        #region Driver Detail QuickFill Page Method

        /// <summary>
        /// Returns "NoPage" only when the Next Page click reports it, and "" otherwise, including
        /// after the hands-free shutdown. The driver setup runs only on the first visit. Later
        /// calls go straight to navigation and the wait loop.
        /// </summary>
        string QuickDriverDetail()
        {

            infoBox.Update(browser.SafehWnd(), "Driver Detail Page", LogFileName);

            //Creates the Driver Detail page from primary data on first visiting
            if (!DriverDetailVisited)
            {
                // The flag is set before any work, so the visit counts even when the code below
                // returns early.
                DriverDetailVisited = true;
                //Checks for Driver information that has not been entered.
                if (driversList.Count == 0)
                {
                    // With no drivers in the data and no prefill returned, hands-free mode ends
                    // the quote. It records a zero quote with the application number read from the
                    // page, marks the run invalid, signs out, dismisses the browser message
                    // dialog, closes the browser and returns "". Manual mode asks the user to
                    // enter the drivers.
                    if (noPreFillInfoReturned)
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "No Drivers Entered, closing site. . .", LogFileName);
                            CreateZeroQuote("No Driver Info Entered into QuoteRush. Not able to finish quote.", browser.TableCellByIdGetText("QuoteAppSummary_QuoteAppNumber"), "");
                            valid = false;
                            browser.LinkByIdClick("SignOut", "NoWait");
                            if (browser.DialogBoxExist("Message from webpage"))
                                browser.CloseDialogNoTitle();
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName);
                            return "";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "No Drivers entered in QuoteRush. Enter Drivers and click Next Page.", LogFileName, true);
                        }
                    }
                    else
                    {
                        //Sets defaults on the prefilled drivers for cleanup
                        for (int i = 1; i < 10; i++)
                        {
                            // Walks the prefilled slots 1 to 9 in order and applies defaults to
                            // each one. It stops at the first slot without a given-name box.
                            if (browser.TextBoxByIdExists("NameInfo_GivenName_" + i))
                            {
                                SetDriverInfoToDefaults(i);
                                CF.WaitUsingTicks(1);
                            }
                            else
                            {
                                break;
                            }
                        }
                    }

                }
                else
                {
                    //Delete Drivers
                    if (!String.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("NameInfo_GivenName_1")))
                    {
                        // Runs only when slot 1 has a name, and scans slots 1 to 8. A driver whose
                        // first name matches the client's or the co-applicant's first name,
                        // ignoring case, is kept. Every other named driver is deleted.
                        infoBox.Update(browser.SafehWnd(), "Clearing Drivers", LogFileName);
                        for (int i = 1; i < 9; i++)
                        {

                            if (browser.TextBoxByIdExists("NameInfo_GivenName_" + i))
                            {
                                string driverFirstName = browser.TextBoxByIdGetValue("NameInfo_GivenName_" + i);
                                if (!string.IsNullOrWhiteSpace(driverFirstName))
                                {
                                    //Ignore Named Insured and Spouse
                                    if (driverFirstName.ToUpper() != client.NameFirst.ToUpper() && driverFirstName.ToUpper() != client.CoApplicantNameFirst.ToUpper())
                                    {
                                        // The delete link expects the 0-based index of the slot.
                                        // Once this driver is deleted the rows after it move into
                                        // the same slot, so the loop index is stepped back and the
                                        // next pass rereads it.
                                        try
                                        {
                                            browser.LinkByIdAndIndexClick("DeleteDriver", i - 1);
                                            CF.WaitUsingTicks(1);
                                            // When the name in slot i is unchanged after the
                                            // click, i is not stepped back and the loop moves to
                                            // the next slot, so the same slot is not tried again.
                                            if (browser.TextBoxByIdGetValue("NameInfo_GivenName_" + i) != driverFirstName)
                                                i--;
                                        }
                                        catch
                                        { 
                                        
                                        }

                                    }
                                }
                            }
                            else
                            {
                                // Slots are contiguous, so the first missing box ends the scan.
                                break;
                            }
                        }

                    }

                    //Adds / Completes Drivers
                    for (int d = 0; d < driversList.Count; d++)
                    {
                        //Clicks add driver when needed
                        if (d > 0 && !browser.TextBoxByIdExists("NameInfo_GivenName_" + (d + 1)))
                        {
                            // Row 1 is assumed to exist. A later driver gets Add Driver only when
                            // its row is missing, so rows left by kept drivers are reused. For
                            // example, three drivers with only row 1 present cause clicks for d =
                            // 1 and d = 2.
                            infoBox.Update(browser.SafehWnd(), "Clicked Add Driver", LogFileName);

                            browser.LinkByIdClick("AddDriver", "Highlight");
                            CF.WaitUsingTicks(1);
                        }

                        // QuickFillDriverInfo takes the 0-based list index, and its result is not
                        // checked.
                        infoBox.Update(browser.SafehWnd(), "Filling Driver # " + (d + 1), LogFileName);
                        //Fill driver Information
                        QuickFillDriverInfo(d);

                    }
                    //Saves Driver Detail
                    browser.LinkByIdClick("Save", "Highlight");
                }

            }

            //If Hands Free - continues without user intervention.
            if (handsFree)
            {
                // Hands-free mode moves on by itself and then runs CheckForMissingInfo for the
                // driver tab.
                infoBox.Update(browser.SafehWnd(), "Clicked Next Page", LogFileName);
                if (browser.LinkByIdClick("NextPage", "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";

                CF.WaitUsingTicks(2);

                CheckForMissingInfo("Driver Information tab");
            }
            else
            {
                // Manual mode only prompts here. The loop below waits until the user leaves the
                // page.
                infoBox.Update(browser.SafehWnd(), "Driver Detail page complete. Verify Entries and Click Next Page", LogFileName, true);
            }

            //Wait for sidebar driving record data
            while (browser.SelectListByIdExists("LicenseStatus", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // Polls once per tick while the LicenseStatus select is on the page. The method
                // returns only after that select is gone or the global flags call for moving to
                // the next site or cancelling.
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading. . .", LogFileName);

            return "";

        }

        #endregion

        #region Driver Detail Set defaults for cleanup Method

        /// <summary>
        /// Takes a 1-based slot number and fills the blank fields of a prefilled driver with
        /// defaults. Each write returns early on "NoPage", which skips all the remaining fields.
        /// relationship is a shared field: it is recomputed only when the select exists and differs
        /// from it, and otherwise the value from the previous slot stays. Gender, marital status,
        /// education and employment all branch on it.
        /// </summary>
        void SetDriverInfoToDefaults(int i)
        {
            //Set Driver Relationship
            if (browser.SelectListByIdExists("DriverInfo_RelationshipToInsuredCd_" + i)
                && browser.SelectListByIdGetSelection("DriverInfo_RelationshipToInsuredCd_" + i) != relationship)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Driver Relationship", LogFileName);

                //Verifies that the Co Applicant Name is the Spouse
                if (!String.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !String.IsNullOrWhiteSpace(client.CoApplicantNameLast)
                    && browser.TextBoxByIdGetValue("NameInfo_GivenName_" + i, "NoRegEx").Contains(client.CoApplicantNameFirst.ToUpper())
                    && browser.TextBoxByIdGetValue("NameInfo_Surname_" + i, "NoRegEx").Contains(client.CoApplicantNameLast.ToUpper()))
                {
                    // The page's name values must contain the uppercased client names. For
                    // example, a co-applicant "Jane" is found only where the given-name box
                    // contains "JANE".
                    relationship = "2nd Named Insured";
                }
                else
                {
                    // Without a co-applicant match, slot 1 is the insured and every other slot is
                    // "Other".
                    if (i == 1)
                        relationship = "Insured";
                    else
                        relationship = "Other";
                }

                if (browser.SelectListByIdSetBySelection("DriverInfo_RelationshipToInsuredCd_" + i, relationship, "Highlight", "Change") == "NoPage")
                    return;
            }

            //Set Driver Status
            if (browser.SelectListByIdExists("DriverInfo_DriverStatusCd_" + i))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Driver Status", LogFileName);
                // Each slot starts as "Principal". The vehicle step below can change it to
                // "Occasional".
                if (browser.SelectListByIdSetBySelection("DriverInfo_DriverStatusCd_" + i, "Principal", "Highlight", "Change") == "NoPage")
                    return;
            }

            //Set Date of Birth
            if (String.IsNullOrEmpty(browser.TextBoxByIdGetValue("PersonInfo_BirthDt_" + i)))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);

                // A fixed date of birth is used only when the box is empty.
                if (browser.TextBoxByIdSetValue("PersonInfo_BirthDt_" + i, "01/01/1970", "Highlight", "Change") == "NoPage")
                    return;
            }

            //Gender
            if (browser.SelectListByIdGetSelection("PersonInfo_GenderCd_" + i) == "Please Select...")
            {
                // Uses the insured's or co-applicant's gender by relationship. Everyone else, and
                // any blank value, gets "Male".
                string gender = "Male";
                if (relationship == "Insured")
                    gender = client.Gender;
                else if (relationship == "2nd Named Insured")
                    gender = client.CoApplicantGender;

                if (string.IsNullOrWhiteSpace(gender))
                    gender = "Male";

                infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName);
                if (browser.SelectListByIdSetBySelection("PersonInfo_GenderCd_" + i, gender, "Highlight", "Change") == "NoPage")
                    return;
            }

            //Marital Status
            if (browser.SelectListByIdGetSelection("PersonInfo_MaritalStatusCd_" + i) == "Please Select...")
            {
                // Drivers who are neither insured nor co-applicant are set to "Single".
                string mrtlStatus = "";
                if (relationship == "Insured")
                    mrtlStatus = GetMaritalStatus(client.MaritalStatus);
                else if (relationship == "2nd Named Insured")
                    mrtlStatus = GetMaritalStatus(client.CoApplicantMaritalStatus);
                else
                    mrtlStatus = "Single";

                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                if (browser.SelectListByIdSetBySelection("PersonInfo_MaritalStatusCd_" + i, mrtlStatus, "Highlight", "Change") == "NoPage")
                    return;
            }

            //Age First Licensed
            infoBox.Update(browser.SafehWnd(), "Setting Age First Licensed", LogFileName);
            // Always overwritten with 16, even when the page already holds a value.
            if (browser.TextBoxByIdSetValue("PersonInfo_AgeFirstLicensed_" + i, "16", "Highlight", "Change") == "NoPage")
                return;

            //Driver Vehicle / Status
            if (browser.SelectListByIdExists("DriverInfo_AttachedVehicleRef_" + i))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Vehicle Driver Primarily Drives", LogFileName);

                // Looks for the vehicle option whose text contains the slot number and a
                // parenthesis, so slot 2 matches an option containing "2)".
                if (browser.SelectListByIdSetBySelectionPartialMatch("DriverInfo_AttachedVehicleRef_" + i, i + ")", "Highlight", "Change") == "NoPage")
                    return;

                if (browser.SelectListByIdGetSelection("DriverInfo_AttachedVehicleRef_" + i) == "Please Select..." || !browser.SelectListByIdGetSelection("DriverInfo_AttachedVehicleRef_" + i).Contains(i + ")"))
                {
                    // If no matching vehicle was selected, the driver is attached to vehicle "1)"
                    // and marked "Occasional".
                    if (browser.SelectListByIdSetBySelectionPartialMatch("DriverInfo_AttachedVehicleRef_" + i, "1)", "Highlight", "Change") == "NoPage")
                        return;

                    infoBox.Update(browser.SafehWnd(), "Setting Driver Status", LogFileName);
                    if (browser.SelectListByIdSetBySelection("DriverInfo_DriverStatusCd_" + i, "Occasional", "Highlight", "Change") == "NoPage")
                        return;
                }
            }

            //License Status
            if (browser.SelectListByIdGetSelection("DriverInfo_LicenseStatus_" + i) == "Please Select...")
            {
                infoBox.Update(browser.SafehWnd(), "Setting Status of License", LogFileName);
                if (browser.SelectListByIdSetBySelection("DriverInfo_LicenseStatus_" + i, "Active", "Highlight", "Change") == "NoPage")
                    return;
            }

            //Education Level
            if (browser.SelectListByIdExists("PersonInfo_EducationLevel_" + i) && browser.SelectListByIdGetSelection("PersonInfo_EducationLevel_" + i) == "Please Select...")
            {
                // Drivers other than the insured or co-applicant get "Unknown".
                string educationLevel = "Unknown";
                if (relationship == "Insured")
                    educationLevel = GetEducationLevel(client.EducationLevel);
                else if (relationship == "2nd Named Insured")
                    educationLevel = GetEducationLevel(client.CoApplicantEducation);

                infoBox.Update(browser.SafehWnd(), "Setting Education Level", LogFileName);
                if (browser.SelectListByIdSetBySelection("PersonInfo_EducationLevel_" + i, educationLevel, "Highlight", "Change") == "NoPage")
                    return;
            }

            //Employment Status + Industry
            Tuple<string, string> employInd = Tuple.Create("Employed", "Other");
            // Item1 is the employment status and Item2 the industry. Drivers who are not the
            // insured or co-applicant keep ("Employed", "Other"). The pair is computed even when
            // neither select exists.
            if (relationship == "Insured")
                employInd = GetEmploymentStatus(client.Industry);
            else if (relationship == "2nd Named Insured")
                employInd = GetEmploymentStatus(client.CoApplicantIndustry);

            if (browser.SelectListByIdExists("PersonInfo_EmploymentStatus_" + i) && browser.SelectListByIdGetSelection("PersonInfo_EmploymentStatus_" + i) == "Please Select...")
            {
                infoBox.Update(browser.SafehWnd(), "Setting Employment Status", LogFileName);
                if (browser.SelectListByIdSetBySelection("PersonInfo_EmploymentStatus_" + i, employInd.Item1, "Highlight", "Change") == "NoPage")
                    return;
            }
            if (browser.SelectListByIdExists("PersonInfo_Industry_" + i) && browser.SelectListByIdGetSelection("PersonInfo_Industry_" + i) == "Please Select...")
            {
                infoBox.Update(browser.SafehWnd(), "Setting Industry", LogFileName);
                if (browser.SelectListByIdSetBySelection("PersonInfo_Industry_" + i, employInd.Item2, "Highlight", "Change") == "NoPage")
                    return;
            }
            if (browser.SelectListByIdExists("PersonInfo_Occupation_" + i) && browser.SelectListByIdGetSelection("PersonInfo_Occupation_" + i) == "Please Select...")
            {
                // Drivers other than the insured or co-applicant get "Other".
                string occupation = "Other";
                if (relationship == "Insured")
                    occupation = GetOccupation(client.Occupation);
                else if (relationship == "2nd Named Insured")
                    occupation = GetOccupation(client.CoApplicantOccupation);

                infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName);
                if (browser.SelectListByIdSetBySelection("PersonInfo_Occupation_" + i, occupation, "Highlight", "Change") == "NoPage")
                    return;
            }
        }

        #endregion



    }
}
