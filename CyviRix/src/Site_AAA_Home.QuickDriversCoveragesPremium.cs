/*
 * Fills a quoting site's driver fields and coverage page through the shared browser wrapper, then
 * reads the resulting premium and records it as a quote. QuickCoverages sets policy-level auto and
 * home limits on its first visit and calls QuickFillAutoDamages for each vehicle. It then clicks
 * Save and GetRate and, after an error check, hands off to QuickPremium. QuickFillDriverInfo is
 * called per driver index and writes into that driver's numbered page fields. The methods share
 * class fields such as browser, driversList, autosList, handsFree, valid, addDesc and PQ, and most
 * page writes return "NoPage" early when the browser wrapper reports the page gone.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using OpenQA.Selenium;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_AAA_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Fills the page fields of the driver at index x, whose ids end in x + 1, so driver 0 maps
        /// to suffix _1. It returns "NoPage" as soon as any write reports the page is gone, and
        /// otherwise an empty string. Several shared fields (relationship, primarilyDrives,
        /// ageLicensed, licenseStatus, licenseNumber, driverAge) are overwritten here and keep
        /// their values after the call.
        /// </summary>
        private string QuickFillDriverInfo(int x)
        {
            // driversList must hold an entry at x; an out-of-range index throws before any field
            // is touched.
            Driver driver = driversList[x];

            // Short pause so the driver section has loaded before its current values are read.
            CF.WaitUsingTicks(1);

            // The first name is rewritten when the field is empty or differs from the uppercased
            // stored name, so a field already showing the stored name in capitals is left alone.
            if (string.IsNullOrEmpty(browser.TextBoxByIdGetValue("NameInfo_GivenName_" + (x + 1))) ||
                browser.TextBoxByIdGetValue("NameInfo_GivenName_" + (x + 1)) != driver.NameFirst.ToUpper())
            {
                // Each step reports progress through infoBox, using the browser window handle and
                // the log file, before it writes.
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                // A "NoPage" result from any write ends the method at once, leaving later fields
                // for this driver unfilled.
                if (browser.TextBoxByIdSetValue("NameInfo_GivenName_" + (x + 1), driver.NameFirst, "Highlight", "Change") == "NoPage") return "NoPage";
            }

            if (string.IsNullOrEmpty(browser.TextBoxByIdGetValue("NameInfo_Surname_" + (x + 1))) ||
                browser.TextBoxByIdGetValue("NameInfo_Surname_" + (x + 1)) != driver.NameLast.ToUpper())
            {
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                // The value written has special characters removed by CF.RemoveSpecialCharacters,
                // while the check above compares against the unmodified uppercased last name.
                if (browser.TextBoxByIdSetValue("NameInfo_Surname_" + (x + 1), CF.RemoveSpecialCharacters(driver.NameLast),
                    "Highlight", "Change") == "NoPage") return "NoPage";
            }

            // The test compares the page selection with the relationship field as it stood on
            // entry, which is whatever a previous call or other code left there; the field is only
            // recomputed inside the block. If the select list is absent, nothing is written.
            if (browser.SelectListByIdExists("DriverInfo_RelationshipToInsuredCd_" + (x + 1)) && browser.SelectListByIdGetSelection("DriverInfo_RelationshipToInsuredCd_" + (x + 1)) != relationship)
            {
                // The first driver (x == 0) is always the insured; later drivers get their stored
                // relationship mapped through GetDriverRelationship.
                if (x == 0)
                    relationship = "Insured";
                else
                    relationship = GetDriverRelationship(driver.Relationship);
                infoBox.Update(browser.SafehWnd(), "Setting Driver Relationship", LogFileName);
                if (browser.SelectListByIdSetBySelection("DriverInfo_RelationshipToInsuredCd_" + (x + 1), relationship,
                    "Highlight", "Change") == "NoPage") return "NoPage";
            }

            // Status is written whenever the list exists, without reading the current selection.
            if (browser.SelectListByIdExists("DriverInfo_DriverStatusCd_" + (x + 1)))
            {
                var principal = "Principal";
                // Drivers beyond the vehicle count are occasional. With 3 drivers and 2 vehicles,
                // indexes 1 and 2 become Occasional; with 2 drivers and 2 vehicles all stay
                // Principal. Driver 0 is always Principal.
                if (x > 0 && driversList.Count > autosList.Count)
                    principal = "Occasional";
                infoBox.Update(browser.SafehWnd(), "Setting Driver Status", LogFileName);
                if (browser.SelectListByIdSetBySelection("DriverInfo_DriverStatusCd_" + (x + 1), principal, "Highlight", "Change") == "NoPage") return "NoPage";
            }

            // The birth date is written only into an empty field; an existing value is never
            // replaced.
            if (string.IsNullOrEmpty(browser.TextBoxByIdGetValue("PersonInfo_BirthDt_" + (x + 1))))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                if (browser.TextBoxByIdSetValue("PersonInfo_BirthDt_" + (x + 1), driver.DateOfBirth, "Highlight", "Change") == "NoPage") return "NoPage";
            }

            // Gender and marital status are set only while the list still shows its placeholder,
            // falling back to Male and Single when the driver record has no value.
            if (browser.SelectListByIdGetSelection("PersonInfo_GenderCd_" + (x + 1)) == "Please Select...")
            {
                var gender = "";
                if (!string.IsNullOrWhiteSpace(driver.Gender))
                    gender = driver.Gender;
                else
                    gender = "Male";
                infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName);
                if (browser.SelectListByIdSetBySelection("PersonInfo_GenderCd_" + (x + 1), gender, "Highlight", "Change") == "NoPage") return "NoPage";
            }

            if (browser.SelectListByIdGetSelection("PersonInfo_MaritalStatusCd_" + (x + 1)) == "Please Select...")
            {
                var status = "";
                if (!string.IsNullOrWhiteSpace(driver.MaritalStatus))
                    status = driver.MaritalStatus;
                else
                    status = "Single";
                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                if (browser.SelectListByIdSetBySelection("PersonInfo_MaritalStatusCd_" + (x + 1), status, "Highlight", "Change") == "NoPage") return "NoPage";
            }

            // Age first licensed defaults to 16 when missing and is written on every call,
            // whatever the field already holds.
            ageLicensed = driver.AgeFirstLicensed;
            if (string.IsNullOrEmpty(ageLicensed)) ageLicensed = "16";
            infoBox.Update(browser.SafehWnd(), "Setting Age First Licensed", LogFileName);
            if (browser.TextBoxByIdSetValue("PersonInfo_AgeFirstLicensed_" + (x + 1), ageLicensed, "Highlight", "Change") == "NoPage") return "NoPage";

            // The option list is read as displayed; the matching below starts at index 1, so the
            // first option is never chosen automatically.
            var vehicles = browser.SelectListByIdGetAllSelectionsReturnList("DriverInfo_AttachedVehicleRef_" + (x + 1));
            primarilyDrives = "";

            // Any exception during matching, such as a null Make or Model on an auto, is
            // swallowed. primarilyDrives then stays empty or keeps the last match found, and an
            // empty value sends control to the fallback below.
            try
            {
                //automatically deduce driver of vehicle
                if (autosList.Count > 0)
                {
                    // Matching needs at least two options, since index 0 is skipped.
                    if (vehicles.Count > 1)
                    {
                        for (var z = 1; z < vehicles.Count; z++)
                        {
                            for (var y = 0; y < autosList.Count; y++)
                            {
                                // An auto belongs to this driver when its PrimaryDriver text
                                // contains both the first and last name. A vehicle option then
                                // matches on year and uppercased make, plus either the full
                                // uppercased model or, for a multi-word model, its first word: a
                                // model "Camry LE" matches an option containing "CAMRY". The break
                                // exits only the inner loop, so a later option that also matches
                                // replaces an earlier pick.
                                if (!string.IsNullOrEmpty(autosList[y].PrimaryDriver) && autosList[y].PrimaryDriver.Contains(driver.NameFirst) && autosList[y].PrimaryDriver.Contains(driver.NameLast))
                                {
                                    if (!string.IsNullOrEmpty(vehicles[z]) && vehicles[z].Contains(autosList[y].Year.ToString()) && vehicles[z].Contains(autosList[y].Make.ToUpper()) && vehicles[z].Contains(autosList[y].Model.ToUpper()))
                                    {
                                        primarilyDrives = vehicles[z];
                                        break;
                                    }

                                    if (!string.IsNullOrEmpty(vehicles[z]) && vehicles[z].Contains(autosList[y].Year.ToString()) && vehicles[z].Contains(autosList[y].Make.ToUpper()) && autosList[y].Model.IndexOf(" ") > 0 && vehicles[z].Contains(autosList[y].Model.Substring(0, autosList[y].Model.IndexOf(" ")).ToUpper()))
                                    {
                                        primarilyDrives = vehicles[z];
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // ignored
            }

            // With no match, interactive runs ask the user and hands-free runs assign a vehicle by
            // position.
            if (string.IsNullOrEmpty(primarilyDrives))
            {
                if (!handsFree)
                {
                    // SetCoordinates is called before xCoordinate and yCoordinate are read for the
                    // dialog position.
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(),
                        "Select Vehicle Driver " + driver.NameFirst + " " + driver.NameLast + " Primarily Drives",
                        LogFileName, true);

                    // SelectedItem reads vehicles[1] when there is an option besides index 0.
                    // Otherwise nothing is preselected.
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false)
                    {
                        txtMessage = {Text = "Please Select Vehicle Driver Primarily Drives"},
                        cboComboBox =
                        {
                            DataSource = vehicles,
                            SelectedItem = vehicles.Count > 1 ? vehicles[1] : null
                        },
                        lblEntry = {Text = @"Primary Vehicle for Driver"},
                        TopMost = true
                    };

                    // ShowDialog blocks until the user closes the form. The combo box text at that
                    // moment becomes the choice, and it may be empty if nothing was selected.
                    CB.ShowDialog();

                    primarilyDrives = CB.cboComboBox.Text;
                    // CB is cleared after its text is read, so the next prompt builds a fresh
                    // dialog.
                    CB = null;
                }
                else
                {
                    // For x = 2 with four options the pick is vehicles[3]; with only three options
                    // it falls back to vehicles[1]; with one option or none, primarilyDrives stays
                    // empty.
                    try
                    {
                        // assign drivers and vehicles sequentially (drivers 0 to 4 and then vehicle 1 to 5)
                        if (vehicles.Count > x + 1) primarilyDrives = vehicles[x + 1];
                        else if (vehicles.Count > 1) primarilyDrives = vehicles[1];

                    }
                    catch
                    {
                        // ignored
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Setting Vehicle Driver Primarily Drives", LogFileName);
            // The attached vehicle is written even when primarilyDrives is still empty.
            if (browser.SelectListByIdSetBySelection("DriverInfo_AttachedVehicleRef_" + (x + 1), primarilyDrives, "Highlight", "Change") == "NoPage") return "NoPage"; 
            // License status is mapped from the stored value and written unconditionally.
            licenseStatus = GetLicenseStatus(driver.LicenseStatus);
            infoBox.Update(browser.SafehWnd(), "Setting Status of License", LogFileName);
            if (browser.SelectListByIdSetBySelection("DriverInfo_LicenseStatus_" + (x + 1), licenseStatus, "Highlight", "Change") == "NoPage") return "NoPage";

            if (!string.IsNullOrEmpty(driver.LicenseNumber))
            {
                // The stored license number is encrypted. It is decrypted just before being typed,
                // and the extra "Password" argument is passed through to the write call.
                licenseNumber = Encryption.DecryptIt(driver.LicenseNumber);
                infoBox.Update(browser.SafehWnd(), "Setting License Number", LogFileName);
                if (browser.TextBoxByIdSetValue("DriverInfo_LicenseNumber_" + (x + 1), licenseNumber, "Highlight", "Change", "Password") == "NoPage") return "NoPage";
            }

            try
            {
                // The age is read from this driver's page field. Any parse failure is swallowed,
                // and driverAge then keeps whatever value it held before.
                var age = browser.TextBoxByIdGetValue("PersonInfo_Age_" + (x + 1));
                // Convert.ToInt16 throws on non-numeric text or values outside the short range,
                // which the catch below absorbs.
                if (!string.IsNullOrEmpty(age))				
                	driverAge = Convert.ToInt16(age);
            }
            catch
            {
                // ignored
            }

            // driverAge comes from the page field read above, or from an earlier driver if that
            // read failed or was empty. Good student is set only at age 23 or younger.
            if (driver.GoodStudent && driverAge <= 23)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Good Student", LogFileName);
                if (browser.SelectListByIdSetBySelection("DriverInfo_ScholasticDiscountInd_" + (x + 1), "Yes", "Highlight", "Change") == "NoPage") return "NoPage";
            }


            // Both training checks write the same accident-prevention field. Ages 55 and up and
            // ages 23 and under get Yes, while ages 24 to 54 leave the field untouched.
            if (driver.Training && driverAge >= 55)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Mature Driver with Defensive Driving course", LogFileName);
                if (browser.SelectListByIdSetBySelection("DriverInfo_AccidentPreventionCourseInd_" + (x + 1), "Yes", "Highlight", "Change") == "NoPage") return "NoPage";
            }

            if (driver.Training && driverAge <= 23) 
            {
                infoBox.Update(browser.SafehWnd(), "Setting Driver Training", LogFileName);
                if (browser.SelectListByIdSetBySelection("DriverInfo_AccidentPreventionCourseInd_" + (x + 1), "Yes", "Highlight", "Change") == "NoPage") return "NoPage";
            }

            // Education level is touched only when the driver has one recorded and the page offers
            // the list.
            if (!string.IsNullOrWhiteSpace(driver.EducationLevel) && browser.SelectListByIdExists("PersonInfo_EducationLevel_" + (x + 1)))
            {
                var educationLevel = GetEducationLevel(driver.EducationLevel);
                infoBox.Update(browser.SafehWnd(), "Setting Education Level", logFileName: LogFileName);
                //AAA set Education Level back to unknown (just as with all of AAA's 'unknown' class codes), 
                //because of account rating form issues with education degree & no degree '(unknown' is the 'degreeless degree' for AAA)
                if (browser.SelectListByIdSetBySelection("PersonInfo_EducationLevel_" + (x + 1), "Unknown", "Highlight", "Change") == "NoPage") return "NoPage";
            }

            if (!string.IsNullOrWhiteSpace(driver.Occupation))
            {
                // GetEmploymentStatus returns a pair. Item1 goes to the employment status list and
                // Item2 to the industry list, each only when non-blank and the list is present.
                var employment = GetEmploymentStatus(driver.Occupation);
                if (!string.IsNullOrWhiteSpace(employment.Item1) && browser.SelectListByIdExists("PersonInfo_EmploymentStatus_" + (x + 1)))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Employment Status", logFileName: LogFileName);
                    if (browser.SelectListByIdSetBySelection("PersonInfo_EmploymentStatus_" + (x + 1), employment.Item1, "Highlight", "Change") == "NoPage") return "NoPage";
                }
                if (!string.IsNullOrWhiteSpace(employment.Item2) && browser.SelectListByIdExists("PersonInfo_Industry_" + (x + 1)))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Industry", logFileName: LogFileName);
                    if (browser.SelectListByIdSetBySelection("PersonInfo_Industry_" + (x + 1), employment.Item2, "Highlight", "Change") == "NoPage") return "NoPage";
                }
            }

            if (!string.IsNullOrWhiteSpace(driver.OccupationTitle) && browser.SelectListByIdExists("PersonInfo_Occupation_" + (x + 1)))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Occupation", logFileName: LogFileName);
                // Occupation titles are matched partially, so the stored title need not equal a
                // list option exactly.
                if (browser.SelectListByIdSetBySelectionPartialMatch("PersonInfo_Occupation_" + (x + 1), driver.OccupationTitle, "Highlight", "Change") == "NoPage") return "NoPage";
            }

            // An empty string signals that the driver was filled without losing the page.
            return "";
        }

        /// <summary>
        /// Sets coverage limits once per run, guarded by quickCoveragesVisited. Then, on every
        /// call, it waits, runs CheckForErrors and, if valid is still true, reads coverages and
        /// takes the premium. It returns "NoPage" when a write loses the page, otherwise an empty
        /// string.
        /// </summary>
        private string QuickCoverages()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);

            if (!quickCoveragesVisited)
            {
                // The flag is set before any writes, so a call that returns early with "NoPage" is
                // not refilled on the next visit; later calls go straight to the error check.
                quickCoveragesVisited = true;

                // Each auto liability limit is written only when a value was supplied; an empty
                // value leaves the site's current selection.
                if (!string.IsNullOrEmpty(bodilyInjury))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Bodily Injury", LogFileName);
                    if (browser.SelectListByIdSetBySelection("VehicleLine_BILimit", bodilyInjury, "Highlight", "Change") == "NoPage") return "NoPage";
                }

                if (!string.IsNullOrEmpty(propertyDamage))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Property Damage", LogFileName);
                    if (browser.SelectListByIdSetBySelection("VehicleLine_PDLimit", propertyDamage, "Highlight", "Change") == "NoPage") return "NoPage";
                }

                if (!string.IsNullOrEmpty(medicalPayment))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName);
                    if (browser.SelectListByIdSetBySelection("VehicleLine_MedPayLimit", medicalPayment, "Highlight", "Change") == "NoPage") return "NoPage";
                }
                if (!string.IsNullOrEmpty(uninsuredMotorist))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist - Bodily Injury", LogFileName);
                    if (browser.SelectListByIdSetBySelection("VehicleLine_UMBILimit", uninsuredMotorist, "Highlight", "Change") == "NoPage") return "NoPage";
                }

                if (!string.IsNullOrEmpty(umType))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("VehicleLine_UMCoverageTypeCd", umType, "Highlight", "Change") == "NoPage") return "NoPage";
                }

                if (!string.IsNullOrEmpty(pipDeductible))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting PIP Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("VehicleLine_PIPSelection", pipDeductible, "Highlight", "Change") == "NoPage") return "NoPage";
                }

                // Each vehicle's damage coverages are filled by index, and this loop continues
                // whatever QuickFillAutoDamages returns.
                for (var x = 0; x < autosList.Count; x++)
                {
                    infoBox.Update(browser.SafehWnd(), "Filling Automobile Damage Coverages", LogFileName);
                    QuickFillAutoDamages(x);
                }

                // Home coverages from here on are written without an emptiness check, and the
                // select lists below pass only "Highlight", not "Change".
                infoBox.Update(browser.SafehWnd(), "Setting A - Dwelling", LogFileName);
                if (browser.TextBoxByIdSetValue("Building_1_CovALimit", coverageA, "Highlight", "Change") == "NoPage") return "NoPage";

                if (browser.TextBoxByIdExists("Building_1_CovCLimitIncluded"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName);
                    if (browser.TextBoxByIdSetValue("Building_1_CovCLimitIncluded", coverageC, "Highlight", "Change") == "NoPage") return "NoPage";
                }


                infoBox.Update(browser.SafehWnd(), "Setting Coverage E - Liability", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building_1_CovELimit", coverageE, "Highlight") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Coverage F - Medical", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building_1_CovFLimit", coverageF, "Highlight") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting All Peril Deductible", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building_1_AllPerilDed", aopDeductible, "Highlight") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building_1_HurrDed", hurricaneDeductible, "Highlight") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Sinkhole Coverage", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building_1_SinkholeEligibilityInd", sinkhole, "Highlight") == "NoPage") return "NoPage";
                // Options that apply to several buildings are written to buildings 1, 2 and 3 in
                // turn; any one of them losing the page aborts the method.
                if (browser.SelectListByIdSetBySelection("Building_2_SinkholeEligibilityInd", sinkhole, "Highlight") == "NoPage") return "NoPage";
                if (browser.SelectListByIdSetBySelection("Building_3_SinkholeEligibilityInd", sinkhole, "Highlight") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Increased Replacement Cost on Dwelling", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building_1_ERCDInd", increaseReplacementCostOnDwelling, "Highlight") == "NoPage") return "NoPage";

                if (browser.SelectListByIdExists("Building_1_RRCInd"))
                {
                    // When roof loss is settled at actual cash value, a note is appended to both
                    // addDesc and pqMessages before the list is set.
                    if (roofLossACV == "Yes")
                    {
                        addDesc += " Roof Loss Settlement at Actual Cash Value. ";
                        pqMessages += "Roof Loss Settlement at Actual Cash Value." + Environment.NewLine;
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Roof Loss Settlement", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building_1_RRCInd", roofLossACV, "Highlight") == "NoPage") return "NoPage";
                    if (browser.SelectListByIdSetBySelection("Building_2_RRCInd", roofLossACV, "Highlight") == "NoPage") return "NoPage";
                    if (browser.SelectListByIdSetBySelection("Building_3_RRCInd", roofLossACV, "Highlight") == "NoPage") return "NoPage";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building_1_PPRCInd", personalPropertyReplacementCost, "Highlight") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Ordinance or Law", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building_1_OrdAndLaw", ordinanceOrLaw, "Highlight") == "NoPage") return "NoPage";
                if (browser.SelectListByIdSetBySelection("Building_2_OrdAndLaw", ordinanceOrLaw, "Highlight") == "NoPage") return "NoPage";
                if (browser.SelectListByIdSetBySelection("Building_3_OrdAndLaw", ordinanceOrLaw, "Highlight") == "NoPage") return "NoPage";

                if (ho.IdentityTheft)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Identity Theft", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building_1_IDFRAUDInd", "Yes", "Highlight") ==
                        "NoPage") return "NoPage";
                    if (browser.SelectListByIdSetBySelection("Building_2_IDFRAUDInd", "Yes", "Highlight") ==
                        "NoPage") return "NoPage";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Animal Liability", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building_1_ANIMALLIA", dogLiability, "Highlight") == "NoPage") return "NoPage";
                if (browser.SelectListByIdSetBySelection("Building_2_ANIMALLIA", dogLiability, "Highlight") == "NoPage") return "NoPage";
                if (browser.SelectListByIdSetBySelection("Building_3_ANIMALLIA", dogLiability, "Highlight") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Personal Injury", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building_1_PERSINJLimit", personalInjury, "Highlight") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building_1_LOSSASMTLimit", lossAssessment, "Highlight") == "NoPage") return "NoPage";
                if (browser.SelectListByIdSetBySelection("Building_2_LOSSASMTLimit", lossAssessment, "Highlight") == "NoPage") return "NoPage";
                if (browser.SelectListByIdSetBySelection("Building_3_LOSSASMTLimit", lossAssessment, "Highlight") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Screened Enclosure Coverage", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building_1_ScreenedEnclCoverage", screenedCoverage, "Highlight") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Water and Sewer Backup", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building_1_SEWERInd", waterBackup, "Highlight") == "NoPage") return "NoPage";
                if (browser.SelectListByIdSetBySelection("Building_2_SEWERInd", waterBackup, "Highlight") == "NoPage") return "NoPage";

                // Save and GetRate are clicked without checking for a lost page; the rating
                // outcome is checked after the wait below.
                browser.LinkByIdClick("Save", "Highlight");
                browser.LinkByIdClick("GetRate", "Highlight");
                // HO-6 forms also get the unit-owners special coverage added, followed by a short
                // pause.
                if (ho.FormType.Contains("HO-6"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Add for Unit-owners Special Coverage", LogFileName);
                    if (browser.LinkByIdClick("CoverageList_UOSC_Add") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }
            }

            // The pause lets rating finish before CheckForErrors inspects the page; coverages and
            // premium are read only while valid is true.
            CF.WaitUsingTicks(3);
            CheckForErrors();
            if (valid)
            {
                GetCurrentCoverages();
                QuickPremium();
            }

            return "";
        }

        /// <summary>
        /// Writes the deductibles for vehicle x into fields numbered x + 1. A comprehensive choice
        /// mapped to "No Coverage" also skips collision and rental. Rental uses the shared rental
        /// field, so every vehicle gets the same limit.
        /// </summary>
        private string QuickFillAutoDamages(int x)
        {
            var comp = "";
            var coll = "";

            if (!string.IsNullOrWhiteSpace(autosList[x].Comprehensive))
            {
                comp = GetComprehensive(autosList[x].Comprehensive);
                infoBox.Update(browser.SafehWnd(), "Setting Comprehensive (Other than Collision)", LogFileName);
                if (browser.SelectListByIdSetBySelection("Vehicle_" + (x + 1) + "_ComprehensiveDed", comp, "Highlight", "Change") == "NoPage") return "NoPage";
            }

            if (!string.IsNullOrWhiteSpace(autosList[x].Collision) && comp != "No Coverage")
            {
                coll = GetCollision(autosList[x].Collision);
                infoBox.Update(browser.SafehWnd(), "Setting Collision", LogFileName);
                if (browser.SelectListByIdSetBySelection("Vehicle_" + (x + 1) + "_CollisionDed", coll, "Highlight", "Change") == "NoPage") return "NoPage";
            }

            if (!string.IsNullOrWhiteSpace(rental) && comp != "No Coverage")
            {
                infoBox.Update(browser.SafehWnd(), "Setting Rental Reimbursement", LogFileName);
                if (browser.SelectListByIdSetBySelection("Vehicle_" + (x + 1) + "_RentalReimbursementLimit", rental, "Highlight", "Change") == "NoPage") return "NoPage";
            }

            return "";
        }

        /// <summary>
        /// Reads the quote number and premiums, subtracts the summed vehicle totals from each
        /// package total to get the home-only premium, and records the quote. Hands-free runs save
        /// one quote, or three when runPackages is set, then sign out and close the browser. Unless
        /// the hands-free warning path returns early, the method ends by polling once per tick
        /// while btnContinueToQuote exists and neither NextSite nor CancelQuoting is set.
        /// </summary>
        private void QuickPremium()
        {
            infoBox.Update(browser.SafehWnd(), "Getting Premium", LogFileName);

            string autoPremium = "";
            string quotePremium = "";
            string quotePremium2 = "";
            string quotePremium3 = "";
            string quotePremium4 = "";
            string quoteNumber = "";

            // The quote number is read first so it is available for PQ.PolicyId.
            quoteNumber = browser.TableCellByIdGetText("QuoteAppSummary_QuoteAppNumber");
            try
            {
                var tot = 0.0;

                // Vehicle totals are summed from VehicleTotal_1 upward, stopping at the first
                // missing div or after 9. Example: divs showing $412.50 and $300.00 with no third
                // give tot = 712.5.
                for (int i = 1; i < 10; i++)
                {
                    if (browser.DivByIdExists($"VehicleTotal_{i}"))
                    {
                        tot += CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(browser.DivByIdGetText($"VehicleTotal_{i}")));
                    }
                    else
                    {
                        break;
                    }
                }

                autoPremium = tot.ToString();
            }
            catch
            {
                // ignored
            }

            // This note is appended only when the summed total reduces to the digit string "0".
            if (CF.GetNumbersOnly(autoPremium) == "0")
            {
                addDesc += " Premium incldes Auto Insurance.";
            }

            try
            {
                // TotalPremium_1 to _3 are the three package totals; quotePremium2 keeps the first
                // one before the auto share is removed, for use in the description.
                quotePremium = CF.GetNumbersAndDecimalOnly(browser.DivByIdGetText("TotalPremium_1"));
                quotePremium2 = quotePremium;
                quotePremium3 = CF.GetNumbersAndDecimalOnly(browser.DivByIdGetText("TotalPremium_2"));
                quotePremium4 = CF.GetNumbersAndDecimalOnly(browser.DivByIdGetText("TotalPremium_3"));

                // A package total of 2100.00 with autoPremium 712.5 leaves quotePremium as
                // "1387.5". If any read or conversion throws, the values assigned so far are kept.
                if (CF.GetNumbersOnly(autoPremium) != "0")
                {
                    quotePremium = (CF.ConvertStringToDouble(quotePremium) - CF.ConvertStringToDouble(autoPremium)).ToString(); 
                    quotePremium3 = (CF.ConvertStringToDouble(quotePremium3) - CF.ConvertStringToDouble(autoPremium)).ToString();
                    quotePremium4 = (CF.ConvertStringToDouble(quotePremium4) - CF.ConvertStringToDouble(autoPremium)).ToString();
                }
            }
            catch
            {
                // ignored
            }

            // A quote counts as priced only when the home premium is non-empty and not zero in
            // either form; otherwise the failure branch runs.
            if (!string.IsNullOrEmpty(quotePremium) && quotePremium != "0" && quotePremium != "0.00")
            {
                PQ.PolicyId = quoteNumber;
                PQ.PremiumText = CF.GetNumbersAndDecimalOnly(quotePremium);
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                browser.LinkByIdClick("Save", "Highlight");

                if (handsFree)
                {
                    // addDesc is replaced here, dropping notes appended earlier in this run,
                    // before the base quote is created.
                    addDesc = "Packaged with Auto. Total Premium: $" + quotePremium2;

                    infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                    CreateQuote();
                    CF.WaitUsingTicks(0.5);

                    // With runPackages, the deluxe and ultra packages each have their coverages
                    // read, the PQ premium replaced with their home-only share, and their own
                    // quote created. Their descriptions show the page totals, which still include
                    // auto.
                    if (runPackages)
                    {
                        addDesc = " Deluxe Package with Auto. Total Premium: $" + CF.GetNumbersAndDecimalOnly(browser.DivByIdGetText("TotalPremium_2"));

                        GetCurrentCoveragesDeluxe();
                        PQ.PremiumText = CF.GetNumbersAndDecimalOnly(quotePremium3);

                        CreateQuote();
                        CF.WaitUsingTicks(0.5);

                        addDesc = " Ultra Package with Auto. Total Premium: $" + CF.GetNumbersAndDecimalOnly(browser.DivByIdGetText("TotalPremium_3"));

                        GetCurrentCoveragesUltra();
                        PQ.PremiumText = CF.GetNumbersAndDecimalOnly(quotePremium4);
                        CreateQuote();
                        CF.WaitUsingTicks(0.5);
                    }

                    // Signing out may raise a browser dialog, which is closed before the browser
                    // itself.
                    browser.LinkByIdClick("SignOut", "NoWait");
                    if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();

                    infoBox.Update(browser.SafehWnd(), "", LogFileName);
                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Close AAA site to continue with next quote", LogFileName, true);
                }
            }
            else
            {
                // Hands-free failures with a warning cell record a zero quote carrying the warning
                // text and close the site. Without the warning cell, nothing is recorded and
                // control falls through to the final wait loop.
                if (handsFree)
                {
                    if (browser.TableCellByIdExists("WarningIssues"))
                    {
                        var xPremMessage = "";

                        // The warning text is read only through AutomateChrome; other browser
                        // types pass an empty message, and any lookup failure also leaves it
                        // empty.
                        if (browser is AutomateChrome browserChrome)
                        {
                            try
                            {
                                IWebElement messages = browserChrome.FindElementById("div", "Issues");
                                ReadOnlyCollection<IWebElement> WarningIssues = messages.FindElements(By.XPath(".//td[@id=\"WarningIssues\"]"));

                                if (WarningIssues.Count > 0)
                                    xPremMessage = WarningIssues[0].Text;
                                else
                                    xPremMessage = "Error Getting Premium.";
                            }
                            catch { }
                        }
                        // CreateZeroQuote records the failed quote with whatever message was
                        // gathered.
                        CreateZeroQuote(xPremMessage);

                        valid = false; //so HandsFree will continue to next quote;

                        browser.LinkByIdClick("SignOut", "NoWait");
                        if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();

                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                        browser.Close();

                        return;
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Fix errors or Close AAA site to continue with next quote",
                        LogFileName, true);
                }
            }

            while (browser.LinkByIdExists("btnContinueToQuote") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
        }

        /// <summary>
        /// Checks for a visible MissingFieldError message. When it has text, it records a zero
        /// quote with that message, suffixed with pageName when given, and the quote number.
        /// Hands-free runs then set valid to false, sign out and close the browser. Interactive
        /// runs show the errors field and block while the BasicPolicy.ControllingStateCd list
        /// exists and neither NextSite nor CancelQuoting is set. Every exception is swallowed, so a
        /// failure anywhere ends the check silently.
        /// </summary>
        private void CheckForMissingInfo(string pageName = "")
        {
            var errMessage = "";
            var quoteNumber = "";

            try
            {
                // The div must both exist and be visible; a hidden one left in the page is
                // ignored.
                if (browser.DivByIdExists("MissingFieldError") && browser.DivByIdIsVisible("MissingFieldError"))
                {
                    errMessage = browser.DivByIdGetText("MissingFieldError");
                    if (!string.IsNullOrWhiteSpace(errMessage))
                    {
                        if (!string.IsNullOrWhiteSpace(pageName)) errMessage += " - " + pageName;
                        quoteNumber = browser.TableCellByIdGetText("QuoteAppSummary_QuoteAppNumber");

                        if (handsFree)
                        {
                            CreateZeroQuote(errMessage, quoteNumber, "");
                            valid = false; //so HandsFree will continue to next quote;

                            browser.LinkByIdClick("SignOut", "NoWait");
                            if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();

                            infoBox.Update(browser.SafehWnd(), "", LogFileName);
                            browser.Close();

                            return;
                        }

                        // errors is a class field shown as it stands. The zero quote is created
                        // before the wait, so it exists even if the user fixes the page and
                        // continues.
                        infoBox.Update(browser.SafehWnd(), errors, LogFileName, true);
                        CreateZeroQuote(errMessage, quoteNumber, "");
                        infoBox.Update(browser.SafehWnd(), "Errors on the page, resolve issues or close site to continue with the next quote.", LogFileName, true);
                        while (browser.SelectListByIdExists("BasicPolicy.ControllingStateCd") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                    }
                }
            }
            catch
            {
                // ignored
            }
        }
    }
}
