/*
 * Turns applicant, driver, vehicle and coverage answers into the option strings that this site's
 * form fields accept, and fills in one page section through the browser. Most methods are lookups
 * from a submitted value to a site label. They branch on the shared fields state, autoProduct and
 * autoPolicy.GarageState, so the same answer can map differently when the product is "Custom360
 * Auto 2.0" in TX. Some methods use other shared fields: GetIfMovedWithin60Days writes the
 * previous-address fields and may change yearsAtResidence, the uninsured motorist and property
 * damage lookups read bodilyInjury, and GetRental reads rental. AddLossPayee is the method that
 * drives the page, adding an additional-interest entry for a vehicle. Most switches send unmatched
 * input to a default label.
 */
using System;
using System.Linq;

namespace CyviRix
{
    /// <seealso cref="CyviRix.Automation.WebSiteAutoCarrier" />
    public sealed partial class Site_NationalGeneral_Auto : Automation.WebSiteAutoCarrier
    {
        #region Questions


        /// <summary>
        /// Gets if moved within 60 days.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetIfMovedWithin60Days(string Submitted)
        {
            // The previous-address check runs only when the policy reports "0" years at the
            // current residence or the yearsAtResidence field does not contain "3"; otherwise the
            // answer is "No" with no lookup. A null lookup below sets yearsAtResidence to "3", so
            // a later call skips this block unless YearsAtCurrentResidence is "0".
            if(autoPolicy.YearsAtCurrentResidence == "0" || !yearsAtResidence.Contains("3"))
            {
                // Looks up the client's stored previous address by the client Id turned into a
                // string, with an empty second argument. A null result is handled in the else
                // branch below.
                var previousAddress = EllaNia.QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");

                if(previousAddress != null)
                {
                    // The month and year of the move are both needed to build a date. If either is
                    // blank, nothing is returned inside this block and control falls to the
                    // prompt-or-"No" choice at the end.
                    if(!string.IsNullOrWhiteSpace(previousAddress.LastMonth) && !string.IsNullOrWhiteSpace(previousAddress.LastYear))
                    {
                        // Builds a date string with day "01" first, then the month and the year
                        // exactly as stored. Month "7" with year Y gives "01/7/Y", so every move
                        // is dated to the first of its month.
                        string yearsAddressString = "01/" + previousAddress.LastMonth + "/" + previousAddress.LastYear;
                        // The day count comes from CommonFunctions.GetDaysDifferenceFromDate. The
                        // test below reads it as the days since the move, counted from the first
                        // of the move month.
                        int daysSinceResidence = CyviRix.CommonFunctions.GetDaysDifferenceFromDate(yearsAddressString);

                        // Fewer than 60 days counts as a recent move. A count of 60 or more skips
                        // this block and returns "No" without touching the previous-address
                        // fields.
                        if(daysSinceResidence < 60)
                        {
                            // "Yes" needs the previous street, city, state and zip to be present.
                            // Address2 may be blank and is copied as it is.
                            if(!string.IsNullOrWhiteSpace(previousAddress.Address) && !string.IsNullOrWhiteSpace(previousAddress.City) && !string.IsNullOrWhiteSpace(previousAddress.State) && !string.IsNullOrWhiteSpace(previousAddress.Zip))
                            {
                                // The local previousAddress shadows the field of the same name, so
                                // the fields are written through this. The values stay in the
                                // instance for other members of the class to read.
                                this.previousAddress = previousAddress.Address;
                                this.previousAddress2 = previousAddress.Address2;
                                this.previousCity = previousAddress.City;
                                this.previousState = previousAddress.State;
                                this.previousZip = previousAddress.Zip;

                                // "Yes" is returned only after all five previous-address fields
                                // are set, so those fields are filled whenever a recent move is
                                // reported.
                                return "Yes";
                            }
                            else
                            {
                                // A recent move with an incomplete previous address copies the
                                // client's current address into the previous-address fields. The
                                // method then falls through and still answers "No".
                                this.previousAddress = client.Address;
                                this.previousAddress2 = client.Address2;
                                this.previousCity = client.City;
                                this.previousState = client.State;
                                this.previousZip = client.Zip;
                            }
                        }

                        // Reached for a move 60 or more days back and for a recent move with an
                        // incomplete address. Neither case prompts the user.
                        return "No";
                    }
                }
                else
                {
                    // With no previous address on record, the residence length is forced to "3"
                    // and a note is added. This also changes the entry test at the top of the
                    // method for later calls.
                    yearsAtResidence = "3";

                    // Each note ends in CR LF, so notes collected in aqMessages stay one per line.
                    this.aqMessages += "Set Years at Residence to 3 years due to missing previous address information.\r\n";
                }

                // Reached when the lookup was null or the stored month or year was blank. When
                // handsFree is false the caller gets "prompt"; when it is true the answer is "No".
                if(!handsFree)
                    return "prompt";
                else
                    return "No";
            }
            else
                return "No";
        }

        /// <summary>
        /// Adds the loss payee.
        /// </summary>
        /// <param name="vehicleIndex">Index of the vehicle.</param>
        void AddLossPayee(string vehicleIndex)
        {
            // Every element id is "ctl00_MainContent_Auto" + vehicleIndex + a suffix, so
            // vehicleIndex "2" targets "ctl00_MainContent_Auto2_dgAdditionalInterest". If that
            // table already exists, the whole add sequence is skipped, so repeated calls for one
            // vehicle add nothing more.
            if(!browser.TableByIdExists("ctl00_MainContent_Auto" + vehicleIndex + "_dgAdditionalInterest"))
            {
                // Every step writes a status line through infoBox, passing the browser window
                // handle from SafehWnd and LogFileName, so the log shows how far the sequence got.
                infoBox.Update(browser.SafehWnd(), "Clicked Add for vehicle " + vehicleIndex, LogFileName);

                // Clicking Add for this vehicle shows the additional-interest inputs that the
                // steps below fill. The CF.WaitUsingTicks(2) call comes between this click and the
                // first read of those inputs.
                browser.LinkByIdClick("ctl00_MainContent_Auto" + vehicleIndex + "_btnAddAdditionalInterest");

                CF.WaitUsingTicks(2);

                // Compares the type list's selection value with "LossPayee" and, when it differs,
                // sets the list by the text "Loss Payee". The read and the write use different
                // forms of the same entry.
                if(browser.SelectListByIdGetSelectionValue("ctl00_MainContent_Auto" + vehicleIndex + "_ddlAIType") != "LossPayee")
                {
                    infoBox.Update(browser.SafehWnd(), "Set Type to Loss Payee for vehicle " + vehicleIndex, LogFileName);

                    browser.SelectListByIdSetBySelection("ctl00_MainContent_Auto" + vehicleIndex + "_ddlAIType", "Loss Payee");
                }

                infoBox.Update(browser.SafehWnd(), "Set Name for vehicle " + vehicleIndex, LogFileName);

                // The name is the fixed text "Unknown", not client data. The street, city and zip
                // below are also fixed ("123 Unknown", "Unknown", "12345").
                browser.TextBoxByIdSetValue("ctl00_MainContent_Auto" + vehicleIndex + "_txtAdiName", "Unknown");

                infoBox.Update(browser.SafehWnd(), "Set Mailing Address for vehicle " + vehicleIndex, LogFileName);

                browser.TextBoxByIdSetValue("ctl00_MainContent_Auto" + vehicleIndex + "_txtAdiAdr", "123 Unknown");

                infoBox.Update(browser.SafehWnd(), "Set City for vehicle " + vehicleIndex, LogFileName);

                browser.TextBoxByIdSetValue("ctl00_MainContent_Auto" + vehicleIndex + "_txtAdiCity", "Unknown");

                infoBox.Update(browser.SafehWnd(), "Set State for vehicle " + vehicleIndex, LogFileName);

                // Only the state comes from the policy: it is set to autoPolicy.GarageState, so
                // that value must match an entry in the state list.
                browser.SelectListByIdSetBySelection("ctl00_MainContent_Auto" + vehicleIndex + "_ddlAdiState", autoPolicy.GarageState);

                infoBox.Update(browser.SafehWnd(), "Set Zip for vehicle " + vehicleIndex, LogFileName);

                // The zip is always "12345", whatever the garaging address.
                browser.TextBoxByIdSetValue("ctl00_MainContent_Auto" + vehicleIndex + "_txtAdiZip", "12345");

                infoBox.Update(browser.SafehWnd(), "Clicked Save for vehicle " + vehicleIndex, LogFileName);

                // Save submits the entry for this vehicle. Once the additional-interest table
                // exists on the page, a later call with the same vehicleIndex takes the else
                // branch and only logs.
                browser.LinkByIdClick("ctl00_MainContent_Auto" + vehicleIndex + "_btnSave");

                CF.WaitUsingTicks(1);
            }
            else
                infoBox.Update(browser.SafehWnd(), "A Loss Payee for vehicle " + vehicleIndex + " has already been added", LogFileName);
        }

        /// <summary>
        /// Gets the suffix.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetSuffix(string Submitted)
        {
            // Maps a name suffix to the site's choices. Only II, III, IV, Sr and Jr come back as
            // themselves. "I", professional titles such as "M.D." or "Esq.", unlisted text and
            // null all return "None".
            switch (Submitted)
            {
                case "I":
                    // "I" does not keep its numeral; only II, III and IV do.
                    return "None";
                case "II":
                    return "II";
                case "III":
                    return "III";
                case "IV":
                    return "IV";
                // The submitted "Sr." and "Jr." end in a period, and the returned values drop it.
                case "Sr.":
                    return "Sr";
                case "Jr.":
                    return "Jr";
                case "Esq.":
                    return "None";
                case "D.D.S.":
                    return "None";
                case "M.D.":
                    return "None";
                case "Ph.D.":
                    return "None";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Gets the wage loss.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetWageLoss(string Submitted)
        {
            // The answer is about exclusion, so the sense flips: "Included" means nothing is
            // excluded and returns "No". The two exclusion choices return "Yes" plus who is
            // excluded. Unlisted input defaults to "No", the same as "Included".
            switch (Submitted)
            {
                case "Included":
                    return "No";
                case "Excluded":
                    return "Yes - Named Insured and Resident Relatives";
                case "Exclude Driver Only":
                    // "Exclude Driver Only" narrows the exclusion to the named insured, without
                    // resident relatives.
                    return "Yes - Named Insured";
                default:
                    return "No";
            }
        }

        /// <summary>
        /// Gets the driver violation.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetDriverViolation(string Submitted)
        {
            // Sorts an incident into the site's category. Both accident types give "Accidents",
            // only the comprehensive claim over $1000 gives "Comp Loss >1000", and everything
            // else, listed or not, gives "Violations".
            switch (Submitted)
            {
                case "Accident - At Fault":
                case "Accident - Not At Fault":
                    return "Accidents";
                // The claim over $1000 has its own category, but the claim under $1000 is grouped
                // with the violations below.
                case "Comprehensive Claim > $1000":
                    return "Comp Loss >1000";
                case "Careless/Reckless driving":
                case "Carpool violation":
                case "Comprehensive Claim < $1000":
                case "Drag Racing":
                case "Driving Under The Influence":
                case "Driving With A Suspended/Revoked License":
                case "Failure To Report Accident":
                case "Failure to stop for a school bus":
                case "Failure to Yield":
                case "Failure to Obey Traffic Device":
                case "Felony Involving a Motor Vehicle":
                case "Following Too Closely":
                case "Improper child restraint":
                case "Improper Passing":
                case "Improper Turn":
                case "Leave Scene of Accident":
                case "Open Container":
                case "Seat belt violation":
                case "Speeding 1 - 5 Over Limit":
                case "Speeding 6 - 10 Over Limit":
                case "Speeding 11 - 15 Over Limit":
                case "Speeding 16 - 20 Over Limit":
                case "Speeding 21+ Over Limit":
                case "Unsafe vehicle/equipment":
                case "Vehicular Manslaughter":
                case "Wrong way/wrong lane":
                case "Other Major Violations":
                case "Other Minor Violation":
                    // Listed violations and unlisted text both return "Violations", so a
                    // misspelled incident still gets a category.
                    return "Violations";
                default:
                    return "Violations";
            }
        }

        /// <summary>
        /// Gets the driver violation description.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetDriverViolationDescription(string Submitted)
        {
            // Picks the site's description text for an incident. Several inputs share one
            // description. Unlisted input returns an empty string, not a default description, so
            // the caller gets "".
            switch (Submitted)
            {
                case "Accident - At Fault":
                    return "Generic at fault accident";
                case "Accident - Not At Fault":
                    return "Not at fault accident";
                case "Comprehensive Claim > $1000":
                    return "Comprehensive Claim";
                case "Careless/Reckless driving":
                    return "Careless driving";
                case "Drag Racing":
                    return "Racing";
                case "Driving Under The Influence":
                    // Driving under the influence maps to the description that also names refusing
                    // a chemical test.
                    return "Drug convictions: Refusing chem test, DUI: drugs";
                case "Driving With A Suspended/Revoked License":
                    return "Driving with suspended/revoked/invalid, unlawful use";
                case "Failure To Report Accident":
                    // Failure to report an accident and leaving the scene share the hit-and-run
                    // description.
                    return "Hit and run, non-reported accident";
                case "Failure to stop for a school bus":
                case "Failure to Yield":
                case "Failure to Obey Traffic Device":
                    // Failing to stop for a school bus, failing to yield and failing to obey a
                    // traffic device share one combined description.
                    return "Failure to yield, stop, comply, or yield to pedestrian";
                case "Felony Involving a Motor Vehicle":
                    return "Felony, assault, violation of law resulting in death or injury";
                case "Following Too Closely":
                    return "Following too closely, driving on wrong side/wrong direction";
                case "Improper Passing":
                    return "Illegal passing, improper passing";
                case "Improper Turn":
                    return "Improper/Unsafe Turn";
                case "Leave Scene of Accident":
                    return "Hit and run, non-reported accident";
                case "Open Container":
                // Open container and seat-belt violations share the minor speeding description
                // with speeds up to 15 over the limit.
                case "Seat belt violation":
                case "Speeding 1 - 5 Over Limit":
                case "Speeding 6 - 10 Over Limit":
                case "Speeding 11 - 15 Over Limit":
                    return "Speeding: minor <=15 mph over speed limit";
                case "Speeding 16 - 20 Over Limit":
                case "Speeding 21+ Over Limit":
                    // The major speeding text is returned exactly as written, including the run of
                    // spaces before ">15".
                    return "Speeding: major   >15 mph over speed limit";
                case "Unsafe vehicle/equipment":
                    return "Defective equipment, Improper use of lights/signal";
                case "Wrong way/wrong lane":
                    // Wrong way or wrong lane shares its description with following too closely.
                    return "Following too closely, driving on wrong side/wrong direction";
                case "Vehicular Manslaughter":
                case "Other Major Violations":
                    return "Unlawful use of vehicle, abandon vehicle, major violations";
                // Child restraint, carpool, the comprehensive claim under $1000 and other minor
                // violations all return "Minor Violation".
                case "Improper child restraint":
                case "Carpool violation":
                case "Comprehensive Claim < $1000":
                case "Other Minor Violation":
                    return "Minor Violation";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Gets the driver violation description custom360.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetDriverViolationDescriptionCustom360(string Submitted)
        {
            // Returns a two-letter code for an incident. Accidents, reckless driving, racing,
            // driving under the influence, a suspended license and leaving the scene each have a
            // code. Everything in the long list below, and any unlisted text, returns "OM".
            switch (Submitted)
            {
                case "Accident - At Fault":
                    return "AF";
                case "Accident - Not At Fault":
                    return "AN";
                case "Careless/Reckless driving":
                    return "RK";
                case "Drag Racing":
                    return "RA";
                case "Driving Under The Influence":
                    return "AD";
                case "Driving With A Suspended/Revoked License":
                    return "UO";
                // Failure to report an accident and leaving the scene both return "LS".
                case "Failure To Report Accident":
                    return "LS";
                case "Leave Scene of Accident":
                    return "LS";
                // The seat-belt violation and speeding up to 15 over the limit return "SD".
                case "Seat belt violation":
                case "Speeding 1 - 5 Over Limit":
                case "Speeding 6 - 10 Over Limit":
                case "Speeding 11 - 15 Over Limit":
                    return "SD";
                case "SD":
                case "Speeding 21+ Over Limit":
                    return "SM";
                case "Unsafe vehicle/equipment":
                case "Wrong way/wrong lane":
                case "Vehicular Manslaughter":
                case "Other Major Violations":
                case "Improper child restraint":
                case "Carpool violation":
                case "Comprehensive Claim < $1000":
                case "Comprehensive Claim > $1000":
                case "Failure to stop for a school bus":
                case "Failure to Yield":
                case "Failure to Obey Traffic Device":
                case "Felony Involving a Motor Vehicle":
                case "Following Too Closely":
                case "Improper Passing":
                case "Improper Turn":
                case "Open Container":
                case "Other Minor Violation":
                    return "OM";
                default:
                    return "OM";
            }
        }

        /// <summary>
        /// Gets the rated driver.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetRatedDriver(string Submitted)
        {
            // Only "Excluded" returns "Excluded". "Rated", null and anything else return "Rated
            // Driver".
            switch (Submitted)
            {
                case "Rated":
                    return "Rated Driver";
                case "Excluded":
                    return "Excluded";
                default:
                    return "Rated Driver";
            }
        }

        /// <summary>
        /// Gets the license status.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <param name="licenseState">State of the license.</param>
        /// <returns>System.String.</returns>
        string GetLicenseStatus(string Submitted, string licenseState)
        {
            // A license from Canada, Mexico or "International" settles the result whatever
            // Submitted says: "Foreign License" for Custom360 Auto 2.0 in TX, otherwise
            // "International License".
            if(licenseState == "Canada" || licenseState == "Mexico" || licenseState == "International")
                return autoProduct == "Custom360 Auto 2.0" && state == "TX" ? "Foreign License" : "International License";
            else
            {
                // For other license states, the TX Custom360 Auto 2.0 case uses its own labels for
                // most statuses; "Expired" and "Suspended" are the same for both. Unlisted
                // statuses fall back to the valid label, so unknown input reads as an active
                // license.
                switch (Submitted)
                {
                    case "Valid":
                        return autoProduct == "Custom360 Auto 2.0" && state == "TX" ? "Active" : "Valid";
                    case "Permit":
                        return autoProduct == "Custom360 Auto 2.0" && state == "TX" ? "Learners Permit" : "Permit";
                    case "Expired":
                        return "Expired";
                    case "Suspended":
                        return "Suspended";
                    case "Cancelled":
                        return autoProduct == "Custom360 Auto 2.0" && state == "TX" ? "Unlicensed" : "Cancelled";
                    case "Not Licensed":
                        // "Not Licensed" becomes "Never Licensed" on the TX product and "Not/Never
                        // Licensed" otherwise.
                        return autoProduct == "Custom360 Auto 2.0" && state == "TX" ? "Never Licensed" : "Not/Never Licensed";
                    case "Permanently Revoked":
                        return autoProduct == "Custom360 Auto 2.0" && state == "TX" ? "Revoked" : "Permanently Revoked License";
                    default:
                        return autoProduct == "Custom360 Auto 2.0" && state == "TX" ? "Active" : "Valid";
                }
            }
        }

        /// <summary>
        /// Gets the smart drive.
        /// </summary>
        /// <param name="driver">The driver.</param>
        /// <returns></returns>
        string GetSmartDrive(Driver driver)
        {
            // The answer starts as "No" and changes only when a matching vehicle is found.
            string telematics = "No";

            // Checks each vehicle in autosList. Vehicles with telematics off, or with an empty or
            // null PrimaryDriver, are skipped.
            foreach(Auto vehicle in autosList)
            {
                if(!string.IsNullOrEmpty(vehicle.PrimaryDriver) && vehicle.Telematics)
                {
                    // The match ignores case and looks for substrings: both the first and the last
                    // name must appear somewhere in PrimaryDriver, in any order. A short name can
                    // match inside a longer one, and an empty first or last name matches any
                    // driver. Both names must be non-null for ToUpper.
                    if(vehicle.PrimaryDriver.ToUpper().Contains(driver.NameFirst.ToUpper()) && vehicle.PrimaryDriver.ToUpper().Contains(driver.NameLast.ToUpper()))
                    {
                        telematics = "Yes";
                        // One matching telematics vehicle is enough for "Yes", so the loop stops
                        // at the first.
                        break;
                    }
                }
            }

            return telematics;
        }

        /// <summary>
        /// Gets the ownership status.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetOwnershipStatus(string Submitted)
        {
            // Owned, Leased and Lien map to Own, Lease and Loan for Custom360 Auto 2.0 in TX, and
            // to Owned, Leased and Financed otherwise. Any other value is treated as owned. The
            // non-short-circuit & on these two bool comparisons gives the same result as &&.
            switch (Submitted)
            {
                case "Owned":
                    return autoProduct == "Custom360 Auto 2.0" & state == "TX" ? "Own" : "Owned";
                case "Leased":
                    return autoProduct == "Custom360 Auto 2.0" & state == "TX" ? "Lease" : "Leased";
                case "Lien":
                    return autoProduct == "Custom360 Auto 2.0" & state == "TX" ? "Loan" : "Financed";
                default:
                    return autoProduct == "Custom360 Auto 2.0" & state == "TX" ? "Own" : "Owned";
            }
        }

        /// <summary>
        /// Gets the antilock brakes.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetABS(string Submitted)
        {
            // Only the exact string "Yes" returns "Yes". Other casing, null and anything else
            // return "No".
            if(Submitted == "Yes")
                return "Yes";
            else
                return "No";
        }

        /// <summary>
        /// Sets the air bags.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string SetAirBags(string Submitted)
        {
            // The labels depend on state, not on the product: TX uses "Both Sides" or "None",
            // every other state uses "Yes" or "No".
            switch (state)
            {
                case "TX":
                    // Any description containing "AIRBAG" in any case counts, so "Dual Airbags"
                    // matches but "Air Bag" with a space does not. Submitted must not be null
                    // because ToUpper is called on it.
                    if(Submitted.ToUpper().Contains("AIRBAG"))
                        return "Both Sides";
                    else
                        return "None";
                default:
                    if(Submitted.ToUpper().Contains("AIRBAG"))
                        return "Yes";
                    else
                        return "No";
            }
        }

        /// <summary>
        /// Gets the length of ownership.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetLengthOfOwnership(string Submitted)
        {
            // The three shortest spans fold into "2 years or less". "5 or more years" maps to the
            // ">5 years and <=8 years" band. Unlisted input lands in the 2-to-5-year band.
            switch (Submitted)
            {
                case "Less than 6 months":
                case "6 months to 1 year":
                case "1 to 2 years":
                    return "2 years or less";
                case "2 to 5 years":
                    return ">2 years and <=5 years";
                case "5 or more years":
                    return ">5 years and <=8 years";
                default:
                    return ">2 years and <=5 years";
            }
        }

        /// <summary>
        /// Gets the bodily injury.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetBodilyInjury(string Submitted)
        {
            // TX has its own limit set, with 30/60 as the lowest split limit and the default.
            // Other states use a list that starts at 10/20, with 50/100 as the default.
            if(state == "TX")
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "No Coverage";
                    case "30/60":
                        return "30/60";
                    case "50/100":
                        return "50/100";
                    case "100/300":
                        return "100/300";
                    case "250/500":
                        return "250/500";
                    // In TX, combined single limits are turned into split limits: both 50 CSL and
                    // 100 CSL become 100/300.
                    case "50 CSL":
                    case "100 CSL":
                        return "100/300";
                    case "300 CSL":
                        // 300 CSL becomes 500/500 on Custom360 Auto 2.0 and 300/300 on other TX
                        // products. Inside this branch the state test is always true, so only the
                        // product decides.
                        return autoProduct == "Custom360 Auto 2.0" && state == "TX" ? "500/500" : "300/300";
                    case "500/500":
                    case "500 CSL":
                        return "500/500";
                    default:
                        return "30/60";
                }
            }
            else
            {
                // With an international driver on the policy, any choice other than No Coverage,
                // 10/20 or 15/30 becomes 25/50. For example, "100/300" returns "25/50" before the
                // switch runs. The three excluded values go through the switch as usual.
                if(internationalDriverOnPolicy && Submitted != "No Coverage" && Submitted != "10/20" && Submitted != "15/30")
                    return "25/50";

                switch (Submitted)
                {
                    // Outside TX, No Coverage is not kept. It becomes 10/20, or 25/50 when the
                    // garage state is AL; 15/30 is raised to 25/50 for AL in the same way.
                    case "No Coverage":
                    case "10/20":
                        if(autoPolicy.GarageState == "AL")
                            return "25/50";
                        else
                            return "10/20";
                    case "15/30":
                        if(autoPolicy.GarageState == "AL")
                            return "25/50";
                        else
                            return "15/30";
                    case "25/50":
                        return "25/50";
                    case "50/100":
                        return "50/100";
                    case "100/300":
                        return "100/300";
                    case "250/500":
                        return "250/500";
                    case "500/500":
                        return "500/500";
                    // Outside TX, each combined single limit steps down to a split limit: 50 CSL
                    // to 25/50, 100 CSL to 50/100, 300 CSL to 100/300 and 500 CSL to 250/500.
                    case "50 CSL":
                        return "25/50";
                    case "100 CSL":
                        return "50/100";
                    case "300 CSL":
                        return "100/300";
                    case "500 CSL":
                        return "250/500";
                    default:
                        return "50/100";
                }
            }
        }

        /// <summary>
        /// Gets the relationship.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetRelationship(string Submitted)
        {
            // Insured and Relative get "Insured" and "Relative" for Custom360 Auto 2.0 in TX, and
            // "Named Insured" and "Other" otherwise. Spouse, Child and Parent pass through. Every
            // other value, including Domestic Partner and Employee, becomes "Other".
            switch (Submitted)
            { 
                case "Insured":
                    return autoProduct == "Custom360 Auto 2.0" && state == "TX" ? "Insured" : "Named Insured";
                case "Spouse":
                    return "Spouse";
                case "Child":
                    return "Child";
                case "Parent":
                    return "Parent";
                case "Relative":
                    return autoProduct == "Custom360 Auto 2.0" && state == "TX" ? "Relative" : "Other";
                case "Single":
                case "Domestic Partner":
                case "Employee":
                case "Other":
                    return "Other";
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// Gets the uninsured motorist.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <param name="Stacked">if set to <c>true</c> [stacked].</param>
        /// <returns></returns>
        string GetUninsuredMotorist(string Submitted, bool Stacked)
        {
            // In TX this table is the same as the TX table in GetBodilyInjury, and Stacked plays
            // no part.
            if(state == "TX")
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "No Coverage";
                    case "30/60":
                        return "30/60";
                    case "50/100":
                        return "50/100";
                    case "100/300":
                        return "100/300";
                    case "250/500":
                        return "250/500";
                    case "50 CSL":
                    case "100 CSL":
                        return "100/300";
                    case "300 CSL":
                        return autoProduct == "Custom360 Auto 2.0" && state == "TX" ? "500/500" : "300/300";
                    case "500/500":
                    case "500 CSL":
                        return "500/500";
                    default:
                        return "30/60";
                }
            }
            else
            {
                // Outside TX, Stacked changes only how 10/20 and 15/30 are handled. Stacked keeps
                // them; unstacked raises them to 25/50 when the garage state is AL.
                if(Stacked)
                {
                    // With an international driver, the uninsured limit may not exceed bodily
                    // injury. The check reads the bodilyInjury field, so that field must already
                    // hold the chosen liability value when this runs.
                    if(internationalDriverOnPolicy && Submitted != bodilyInjury)
                    {
                        // The leading number is taken by splitting on '/' or space: "25/50" gives
                        // 25, "100 CSL" gives 100, and "No Coverage" counts as 0. Any other text
                        // whose first piece is not a number makes int.Parse throw a
                        // FormatException.
                        int bi = bodilyInjury == "No Coverage" ? 0 : int.Parse(bodilyInjury.Split('/', ' ')[0]);
                        int umbi = Submitted == "No Coverage" ? 0 : int.Parse(Submitted.Split('/', ' ')[0]);

                        // If the uninsured figure is higher, bodilyInjury is returned unchanged
                        // without going through the switch. For example, bodilyInjury "25/50" and
                        // Submitted "100/300" compare 25 with 100 and return "25/50". An equal or
                        // lower figure goes on to the switch.
                        if(umbi > bi)
                            return bodilyInjury;
                    }

                    switch (Submitted)
                    {
                        case "No Coverage":
                            return "No Coverage";
                        case "10/20":
                            return "10/20";
                        case "15/30":
                            return "15/30";
                        case "25/50":
                            return "25/50";
                        case "50/100":
                            return "50/100";
                        case "100/300":
                            return "100/300";
                        case "250/500":
                            return "250/500";
                        // Unlike the liability mapping, all three combined limits (50, 100 and 300
                        // CSL) become 300/300, in both stacked and unstacked forms.
                        case "50 CSL":
                        case "100 CSL":
                        case "300 CSL":
                            return "300/300";
                        case "500/500":
                        case "500 CSL":
                            return "500/500";
                        default:
                            // Unlisted input returns "No Coverage", not a minimum limit.
                            return "No Coverage";
                    }
                }
                else
                {
                    // The same cap on the uninsured limit as the stacked branch, with the same
                    // parsing and the same dependence on bodilyInjury.
                    if(internationalDriverOnPolicy && Submitted != bodilyInjury)
                    {
                        int bi = bodilyInjury == "No Coverage" ? 0 : int.Parse(bodilyInjury.Split('/', ' ')[0]);
                        int umbi = Submitted == "No Coverage" ? 0 : int.Parse(Submitted.Split('/', ' ')[0]);

                        if(umbi > bi)
                            return bodilyInjury;
                    }

                    switch (Submitted)
                    {
                        case "No Coverage":
                            return "No Coverage";
                        case "10/20":
                            // Unstacked 10/20 and 15/30 are raised to 25/50 for an AL garage
                            // state, matching the liability mapping outside TX.
                            if(autoPolicy.GarageState == "AL")
                                return "25/50";
                            else
                                return "10/20";
                        case "15/30":
                            if(autoPolicy.GarageState == "AL")
                                return "25/50";
                            else
                                return "15/30";
                        case "25/50":
                            return "25/50";
                        case "50/100":
                            return "50/100";
                        case "100/300":
                            return "100/300";
                        case "250/500":
                            return "250/500";
                        case "50 CSL":
                        case "100 CSL":
                        case "300 CSL":
                            return "300/300";
                        case "500/500":
                        case "500 CSL":
                            return "500/500";
                        default:
                            return "No Coverage";
                    }
                }
            }
        }

        /// <summary>
        /// Gets the uninsured motorist property damage.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetUninsuredMotoristPropertyDamage(string Submitted)
        {
            // Branches on the product only, not on state, so Custom360 Auto 2.0 uses whole-dollar
            // amounts in any state. An empty string means no coverage in both branches.
            if(autoProduct == "Custom360 Auto 2.0")
            {
                switch (Submitted)
                {
                    case "":
                        return "No Coverage";
                    // Amounts from 7500 to 25000 all map up to the 25000 tier, and 200000 maps to
                    // 250000.
                    case "7500":
                    case "10000":
                    case "15000":
                    case "20000":
                    case "25000":
                        return "25000";
                    case "50000":
                        return "50000";
                    case "100000":
                        return "100000";
                    case "200000":
                        return "250000";
                    default:
                        return "No Coverage";
                }
            }
            else
            {
                // Other products give the same tiers in thousands: 25, 50, 100, and 300 for a
                // submitted 200000. Unlisted amounts, including 250000, return "No Coverage".
                switch (Submitted)
                {
                    case "":
                        return "No Coverage";
                    case "7500":
                    case "10000":
                    case "15000":
                    case "20000":
                    case "25000":
                        return "25";
                    case "50000":
                        return "50";
                    case "100000":
                        return "100";
                    case "200000":
                        return "300";
                    default:
                        return "No Coverage";
                }
            }
        }

        /// <summary>
        /// Gets the property damage.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetPropertyDamage(string Submitted)
        {
            // TX and AL share one block, which then branches on the product. FL and every other
            // state choose the limit from the bodilyInjury field, so that field must already hold
            // the liability value when this runs.
            switch (state)
            {
                case "TX":
                case "AL":
                    // Only Custom360 Auto 2.0 in TX gets comma-formatted dollar labels. AL, and TX
                    // on other products, use the thousands form below.
                    if(autoProduct == "Custom360 Auto 2.0" && state == "TX")
                    {
                        switch (Submitted)
                        {
                            // "State Minimum" means No Coverage on this product, while the
                            // thousands form below treats it as 25.
                            case "State Minimum":
                                return "No Coverage";
                            case "10000":
                            case "15000":
                            case "25000":
                                return "25,000";
                            case "50000":
                                return "50,000";
                            case "100000":
                                return "100,000";
                            case "250000":
                                return "250,000";
                            case "500000":
                                return "500,000";
                            default:
                                return "25,000";
                        }
                    }
                    else
                    {
                        switch (Submitted)
                        {
                            case "State Minimum":
                            case "10000":
                            case "15000":
                            case "25000":
                                return "25";
                            case "50000":
                                return "50";
                            case "100000":
                                return "100";
                            case "250000":
                                // In the thousands form, 250000 maps up to "300".
                                return "300";
                            case "500000":
                                return "500";
                            default:
                                return "25";
                        }
                    }
                case "FL":
                default:
                    // Each liability tier caps property damage. For example, bodilyInjury "50/100"
                    // with a submitted 100000 returns "50", and "15/30" returns "15" for any
                    // amount from 15000 up.
                    switch (bodilyInjury)
                    {
                        case "No Coverage":
                        case "10/20":
                            // With No Coverage or 10/20 liability, the result is always "10",
                            // whatever was submitted.
                            switch (Submitted)
                            {
                                case "State Minimum":
                                case "10000":
                                case "15000":
                                case "25000":
                                case "50000":
                                case "100000":
                                case "250000":
                                case "500000":
                                    return "10";
                                default:
                                    return "10";
                            }
                        case "15/30":
                            switch (Submitted)
                            {
                                case "State Minimum":
                                case "10000":
                                    return "10";
                                case "15000":
                                case "25000":
                                case "50000":
                                case "100000":
                                case "250000":
                                case "500000":
                                    return "15";
                                default:
                                    return "10";
                            }
                        // With 20/40 or 25/50 liability, 10000 or less gives 10, 15000 gives 15,
                        // and anything higher is held at 25.
                        case "20/40":
                        case "25/50":
                            switch (Submitted)
                            {
                                case "State Minimum":
                                case "10000":
                                    return "10";
                                case "15000":
                                    return "15";
                                case "25000":
                                case "50000":
                                case "100000":
                                case "250000":
                                case "500000":
                                    return "25";
                                default:
                                    return "10";
                            }
                        case "50/100":
                            switch (Submitted)
                            {
                                case "State Minimum":
                                case "10000":
                                case "15000":
                                case "25000":
                                    return "25";
                                case "50000":
                                case "100000":
                                case "250000":
                                case "500000":
                                    return "50";
                                default:
                                    return "25";
                            }
                        // With 100/300 liability, amounts up to 50000 give 50 and higher ones are
                        // held at 100.
                        case "100/300":
                            switch (Submitted)
                            {
                                case "State Minimum":
                                case "10000":
                                case "15000":
                                case "25000":
                                case "50000":
                                    return "50";
                                case "100000":
                                case "250000":
                                case "500000":
                                    return "100";
                                default:
                                    return "50";
                            }
                        // With 250/500 liability, the result is always "100".
                        case "250/500":
                            switch (Submitted)
                            {
                                case "State Minimum":
                                case "10000":
                                case "15000":
                                case "25000":
                                case "50000":
                                case "100000":
                                case "250000":
                                case "500000":
                                    return "100";
                                default:
                                    return "100";
                            }
                        // Liability values outside the listed tiers, such as 500/500, use the
                        // submitted amount directly in thousands. 250000 becomes "300", 500000
                        // becomes "500", and unlisted amounts become "10".
                        default:
                             switch (Submitted)
                             {
                                 case "State Minimum":
                                 case "10000":
                                     if(bodilyInjury == "10/20")
                                         return "10";
                                     else
                                        return "25";
                                case "15000":
                                case "25000":
                                    return "25";
                                case "50000":
                                    return "50";
                                case "100000":
                                    return "100";
                                case "250000":
                                    return "300";
                                case "500000":
                                    return "500";
                                default:
                                    return "10";
                            }
                    }
            }
        }

        /// <summary>
        /// Gets the pip coverage.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetPIPCoverage(string Submitted)
        {
            // Custom360 Auto 2.0 in TX uses comma-formatted amounts and also offers 50000. Other
            // cases pass the digits through and send 50000 and unlisted input to "No Coverage".
            if(autoProduct == "Custom360 Auto 2.0" && state == "TX")
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "No Coverage";
                    case "2500":
                        return "2,500";
                    case "5000":
                        return "5,000";
                    case "10000":
                        return "10,000";
                    case "25000":
                        return "25,000";
                    case "50000":
                        return "50,000";
                    default:
                        return "No Coverage";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "No Coverage";
                    case "2500":
                        return "2500";
                    case "5000":
                        return "5000";
                    case "10000":
                        return "10000";
                    case "25000":
                        return "25000";
                    default:
                        return "No Coverage";
                }
            }
        }

        /// <summary>
        /// Gets the pip deductible.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetPIPDeductible(string Submitted)
        {
            // A plain amount applies the deductible to the named insured only, and the "+ Rel"
            // forms extend it to resident relatives. "0" becomes "0 Ded" with no party named.
            // Unlisted input means no coverage.
            switch (Submitted)
            {
                case "No Coverage":
                    return "No Coverage";
                case "0":
                    return "0 Ded";
                case "250":
                    return "250 Ded - Named Insured";
                case "500":
                    return "500 Ded - Named Insured";
                case "1000":
                    return "1000 Ded - Named Insured";
                case "250 + Rel":
                    return "250 Ded - Named Insured and Resident Relatives";
                case "500 + Rel":
                    return "500 Ded - Named Insured and Resident Relatives";
                case "1000 + Rel":
                    return "1000 Ded - Named Insured and Resident Relatives";
                default:
                    return "No Coverage";
            }
        }

        /// <summary>
        /// Gets the vehicle use.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetVehicleUse(string Submitted)
        {
            // Business and farming map to "Business". Pleasure, commuting, school and any unlisted
            // or null value map to "Pleasure/Commute".
            switch (Submitted)
            {
                case "Business":
                case "Farming":
                    return "Business";
                case "Pleasure":
                case "To Work":
                case "To School":
                    return "Pleasure/Commute";
                default:
                    return "Pleasure/Commute";
            }
        }

        /// <summary>
        /// Gets the comprehensive.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        public string GetComprehensive(string Submitted)
        {
            // Unlike most lookups here, this one is public. On Custom360 Auto 2.0 in TX,
            // deductibles up to 250 become "250 Deductible", higher choices up to 5000 are kept,
            // and unlisted input gets 1000.
            if(autoProduct == "Custom360 Auto 2.0" && state == "TX")
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "No Coverage";
                    case "0":
                    case "50":
                    case "100":
                    case "200":
                    case "250":
                        return "250 Deductible";
                    case "500":
                        return "500 Deductible";
                    case "1000":
                        return "1000 Deductible";
                    case "2000":
                        return "2000 Deductible";
                    case "2500":
                        return "2500 Deductible";
                    case "5000":
                        return "5000 Deductible";
                    default:
                        return "1000 Deductible";
                }
            }
            else
            {
                switch (state)
                {
                    // Other TX products have a 100 tier, so 0 to 100 become "100 Ded" and 200
                    // becomes 250. Amounts above 1000 are not listed and fall to "1000 Ded".
                    case "TX":
                        switch (Submitted)
                        {
                            case "No Coverage":
                                return "No Coverage";
                            case "0":
                            case "50":
                            case "100":
                                return "100 Ded";
                            case "200":
                            case "250":
                                return "250 Ded";
                            case "500":
                                return "500 Ded";
                            case "1000":
                                return "1000 Ded";
                            default:
                                return "1000 Ded";
                        }
                    // AL, FL and all other states have no 100 tier here, so everything up to 250
                    // becomes "250 Ded". The cap is 1000.
                    case "AL":
                    case "FL":
                    default:
                        switch (Submitted)
                        {
                            case "No Coverage":
                                return "No Coverage";
                            case "0":
                            case "50":
                            case "100":
                            case "200":
                            case "250":
                                return "250 Ded";
                            case "500":
                                return "500 Ded";
                            case "1000":
                                return "1000 Ded";
                            default:
                                return "1000 Ded";
                        }
                }
            }
        }

        /// <summary>
        /// Gets the sr22.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetSR22(string Submitted)
        {
            // TX offers only "SR22" or "No", so an FR-44 filing maps to "No" there. Other states
            // add "FR44", use "None" for no filing, and label the SR-22 filing "SR22 Cancelable".
            switch (state)
            {
                case "TX":
                    switch (Submitted)
                    {
                        case "No":
                            return "No";
                        case "SR-22 Required":
                            return "SR22";
                        case "FR-44 Required":
                            return "No";
                        default:
                            return "No";
                    }
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "No":
                            return "None";
                        case "SR-22 Required":
                            return "SR22 Cancelable";
                        case "FR-44 Required":
                            return "FR44";
                        default:
                            return "None";
                    }
            }
        }

        /// <summary>
        /// Gets the collision.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetCollision(string Submitted)
        {
            // Same table as comprehensive on Custom360 Auto 2.0 in TX, with deductibles up to 5000
            // kept.
            if(autoProduct == "Custom360 Auto 2.0" && state == "TX")
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "No Coverage";
                    case "0":
                    case "50":
                    case "100":
                    case "200":
                    case "250":
                        return "250 Deductible";
                    case "500":
                        return "500 Deductible";
                    case "1000":
                        return "1000 Deductible";
                    case "2000":
                        return "2000 Deductible";
                    case "2500":
                        return "2500 Deductible";
                    case "5000":
                        return "5000 Deductible";
                    default:
                        return "1000 Deductible";
                }
            }
            else
            {
                switch (state)
                {
                    // Other TX products keep the 100 tier and add a 2500 tier, and 5000 maps down
                    // to it. This differs from comprehensive, which caps at 1000.
                    case "TX":
                        switch (Submitted)
                        {
                            case "No Coverage":
                                return "No Coverage";
                            case "0":
                            case "50":
                            case "100":
                                return "100 Ded";
                            case "200":
                            case "250":
                                return "250 Ded";
                            case "500":
                                return "500 Ded";
                            case "1000":
                                return "1000 Ded";
                            case "2500":
                            case "5000":
                                return "2500 Ded";
                            default:
                                return "1000 Ded";
                        }
                    // AL, FL and other states keep the 100 tier for collision, unlike
                    // comprehensive, but cap at 1000, so 2500 and 5000 both become "1000 Ded".
                    case "AL":
                    case "FL":
                    default:
                        switch (Submitted)
                        {
                            case "No Coverage":
                                return "No Coverage";
                            case "0":
                            case "50":
                            case "100":
                                return "100 Ded";
                            case "200":
                            case "250":
                                return "250 Ded";
                            case "500":
                                return "500 Ded";
                            case "1000":
                            case "2500":
                            case "5000":
                                return "1000 Ded";
                            default:
                                return "1000 Ded";
                        }
                }
            }
        }

        /// <summary>
        /// Gets the rental.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetRental(string Submitted)
        {
            // On Custom360 Auto 2.0 in TX, the four day/total pairs pass through unchanged.
            // Unlisted input means no coverage.
            if(autoProduct == "Custom360 Auto 2.0" && state == "TX")
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "No Coverage";
                    case "20/600":
                        return "20/600";
                    case "30/900":
                        return "30/900";
                    case "40/1200":
                        return "40/1200";
                    case "50/1500":
                        return "50/1500";
                    default:
                        return "No Coverage";
                }
            }
            else
            {
                switch (state)
                {
                    // Other TX products have only the single choice "SureDrive", returned for any
                    // listed pair.
                    case "TX":
                        switch (Submitted)
                        {
                            case "No Coverage":
                                return "No Coverage";
                            case "20/600":
                            case "30/900":
                            case "40/1200":
                            case "50/1500":
                                return "SureDrive";
                            default:
                                return "No Coverage";
                        }
                    case "AL":
                    case "FL":
                    default:
                        // Outside TX, the result depends on the rental field as well as on
                        // Submitted, so a value already stored there can come back in place of the
                        // plain mapping.
                        switch (Submitted)
                        {
                            case "No Coverage":
                                return "No Coverage";
                            case "20/600":
                                 // For "20/600", a rental of "25" or "SureDrive" is returned as it
                                 // stands; otherwise the answer is "20".
                                 if(rental == "25" || rental == "SureDrive")
                                     return rental;
                                else
                                     return "20";
                            case "30/900":
                            case "40/1200":
                                 // 30/900 and 40/1200 map to "25" unless rental already holds
                                 // "SureDrive".
                                 if(rental == "SureDrive")
                                     return rental;
                                else
                                     return "25";
                            // 50/1500 always maps to "SureDrive", whatever rental holds.
                            case "50/1500":
                                return "SureDrive";
                            default:
                                return "No Coverage";
                        }
                }
            }
        }

        /// <summary>
        /// Gets the towing.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetTowing(string Submitted)
        {
            // On Custom360 Auto 2.0 in TX, 25 to 75 become "75", 100 is kept, and 200 and
            // Unlimited become "200".
            if(autoProduct == "Custom360 Auto 2.0" && state == "TX")
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "No Coverage";
                    case "25":
                    case "50":
                    case "75":
                        return "75";
                    case "100":
                        return "100";
                    case "200":
                    case "Unlimited":
                        return "200";
                    default:
                        return "No Coverage";
                }
            }
            else
            {
                // All states run the same inner switch here; only the garage state changes the
                // result. With AL garaging, 25 becomes "35" and 50 stays "50"; elsewhere both
                // become "75". 75 and above, including Unlimited, always become "75".
                switch (state)
                {
                    case "TX":
                    case "AL":
                    case "FL":
                    default:
                        switch (Submitted)
                        {
                            case "No Coverage":
                                return "No Coverage";
                            case "25":
                                if(autoPolicy.GarageState == "AL")
                                    return "35";
                                else
                                    return "75";
                            case "50":
                                if(autoPolicy.GarageState == "AL")
                                    return "50";
                                else
                                    return "75";
                            case "75":
                            case "100":
                            case "200":
                            case "Unlimited":
                                return "75";
                            default:
                                return "No Coverage";
                        }
                }
            }
        }


        #endregion
    }
}
