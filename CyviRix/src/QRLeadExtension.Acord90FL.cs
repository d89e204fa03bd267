/*
 * Converts one QRLead into a PrinoNo.ACORD.Acord90FLFields field set by copying and reformatting
 * its client, policy, garage, vehicle and driver data into fixed lettered slots. One field set
 * object is both the result and running state: later steps read it back to find the next blank
 * accident slot and to keep a question answer from being raised twice. The sections run in a fixed
 * order: residence, policy limits, up to three garage locations, up to four vehicles, then up to
 * six drivers whose violations share five slots. Any exception inside the single try is logged and
 * answered with a new, empty field set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
    public static partial class QRLeadExtension
    {
        /// <summary>
        /// Takes the lead and returns a field set: either the one filled below or a fresh empty one
        /// after a failure. lead.Autos, lead.Client, lead.AutoPolicy and lead.Drivers are read
        /// without null checks, so each must be present; a missing one throws inside the try and
        /// yields the empty result. lead.HO is read only when some garage entry mentions Property
        /// Address, and lead.PreviousAddress is guarded with ?. before use.
        /// </summary>
        private static PrinoNo.ACORD.Acord90FLFields GetAcord90FLFields(QRLead lead)
        {
            // Declared outside the try and replaced by the catch on failure. Every section writes
            // into it, and several also read it back, such as the accident slots tested for a
            // blank DriverProducerIdentifier and the question codes compared against "Y".
            PrinoNo.ACORD.Acord90FLFields acord90FLFields = new PrinoNo.ACORD.Acord90FLFields();

            // Every section sits in this one try, so an exception anywhere abandons all fields
            // filled so far. Examples are a null ResidenceType, or a vehicle UseType that contains
            // "To" but has no space after it. The catch at the end logs the message and returns an
            // empty field set.
            try
            {
                // DWELLING & RESIDENCE
                //--------------------

                if (lead.Autos.Any(x =>
                            !string.IsNullOrWhiteSpace(x.GarageLocation)
                            && x.GarageLocation.Contains("Mailing Address")
                                    ))
                {
                    // Set to "1" when at least one vehicle's GarageLocation contains the text
                    // "Mailing Address". The whitespace test runs first, so a null GarageLocation
                    // is passed over instead of throwing. The same text makes the location loop
                    // further down skip that vehicle, so garaging at the mailing address is
                    // reported only through this indicator. The match is ordinal and
                    // case-sensitive.
                    acord90FLFields.PersonalVehicleLineOfBusiness_MailingAddress_SameAsPhysicalAddressIndicator_A = "1";
                }

                // The phone field takes the first non-blank value in the order PhoneNumber,
                // PhoneCell, PhoneNumberAlt. Blank here means null, empty or only whitespace, so a
                // client whose PhoneNumber is " " falls through to PhoneCell.
                acord90FLFields.NamedInsured_Primary_PhoneNumber_A = lead.Client.PhoneNumber;
                if (string.IsNullOrWhiteSpace(acord90FLFields.NamedInsured_Primary_PhoneNumber_A))
                {
                    acord90FLFields.NamedInsured_Primary_PhoneNumber_A = lead.Client.PhoneCell;
                    // No further fallback exists: when PhoneNumberAlt is also blank, the field
                    // keeps that blank or null value rather than an earlier one.
                    if (string.IsNullOrWhiteSpace(acord90FLFields.NamedInsured_Primary_PhoneNumber_A)) acord90FLFields.NamedInsured_Primary_PhoneNumber_A = lead.Client.PhoneNumberAlt;
                }

                // The ?. makes a null PreviousAddress read as a null LastYear, which the
                // whitespace test treats as blank. The whole block is then skipped, so neither the
                // residence year count nor any previous-address field is set.
                if (!string.IsNullOrWhiteSpace(lead.PreviousAddress?.LastYear))
                {
                    // yearsRes is numeric, since it is compared with 3 below. It is computed once
                    // and reused for both the year count and the previous-address decision.
                    var yearsRes = CF.GetYearsDifferenceFromYear(lead.PreviousAddress.LastYear);
                    // The "{0}" format writes the value with its default text form, so a result of
                    // 2 is stored as "2".
                    acord90FLFields.Residence_Current_YearCount_A = string.Format("{0}", yearsRes);

                    // Previous-address details are copied only when the count is below 3. A result
                    // of 2 copies them, while 3 or more leaves those four fields empty.
                    if (yearsRes < 3)
                    {
                        // City, address line, postal code and state are copied unchanged. No
                        // county is set for the previous address.
                        acord90FLFields.Residence_PreviousAddress_CityName_A = lead.PreviousAddress.City;
                        acord90FLFields.Residence_PreviousAddress_LineOne_A = lead.PreviousAddress.Address;
                        acord90FLFields.Residence_PreviousAddress_PostalCode_A = lead.PreviousAddress.Zip;
                        acord90FLFields.Residence_PreviousAddress_StateOrProvinceCode_A = lead.PreviousAddress.State;
                    }
                }

                // ResidenceType is matched ordinally and case-sensitively. Any value containing
                // "owned" sets the owned indicator. Otherwise, exactly "Apartment" or anything
                // containing "Rental" sets the rented indicator, and any other value sets neither,
                // so the two indicators are never both set. A null ResidenceType throws on
                // Contains and sends control to the catch, emptying the whole field set.
                if (lead.AutoPolicy.ResidenceType.Contains("owned")) acord90FLFields.Residence_Current_OwnedIndicator_A = "1";
                else if (lead.AutoPolicy.ResidenceType == "Apartment" || lead.AutoPolicy.ResidenceType.Contains("Rental")) acord90FLFields.Residence_Current_RentedIndicator_A = "1";

                // POLICY
                //-------

                acord90FLFields.PriorCoverage_InsurerFullName_A = lead.AutoPolicy.CurrentCarrier;
                // The insurer name on the line above and this year count are copied straight from
                // AutoPolicy with no blank check, so null values simply leave these fields null.
                acord90FLFields.PriorCoverage_InsurerYearCount_A = lead.AutoPolicy.YearsWithCurrentCarrier;

                // The prior expiration date is filled only when both tests pass: CurrentlyInsured
                // contains the exact phrase "Continuous Insurance - 6+ months", and CF.IsDate
                // accepts CurrentExpirationDate. The date is then stored as the original string,
                // not reformatted. CurrentlyInsured must not be null, since Contains is called on
                // it directly.
                if ((lead.AutoPolicy.CurrentlyInsured.Contains("Continuous Insurance - 6+ months")) && (CF.IsDate(lead.AutoPolicy.CurrentExpirationDate)))
                    acord90FLFields.PriorCoverage_ExpirationDate_A = lead.AutoPolicy.CurrentExpirationDate;

                // A blank BodilyInjury or the literal "No Coverage" leaves all three liability
                // limit fields unset. Every other value is parsed either as a combined single
                // limit or as a split limit.
                if (!string.IsNullOrWhiteSpace(lead.AutoPolicy.BodilyInjury) && lead.AutoPolicy.BodilyInjury != "No Coverage")
                {
                    // A value containing "CSL" is taken as a combined single limit. Removing
                    // "CSL", trimming and appending ",000" turns "300 CSL" into "300,000". Only
                    // the combined field is set on this path; the per-person and per-accident
                    // fields stay empty.
                    if (lead.AutoPolicy.BodilyInjury.Contains("CSL"))
                    {
                        acord90FLFields.Vehicle_CombinedSingleLimit_EachAccidentAmount_A = lead.AutoPolicy.BodilyInjury.Replace("CSL", "").Trim() + ",000";
                    }
                    else
                    {
                        // Split limits are written as two numbers separated by '/', so "100/300"
                        // yields bi[0] = "100" and bi[1] = "300".
                        var bi = lead.AutoPolicy.BodilyInjury.Split('/');
                        // Exactly two parts are required. A value with no '/' gives one part and
                        // one with two slashes gives three, and both leave the split-limit fields
                        // empty without any error.
                        if (bi.Count() == 2) // split was sucessful in creating 2 ints (PER/ACCT)
                        {
                            // Each part gets ",000" appended, so "100" becomes "100,000" per
                            // person and "300" becomes "300,000" per accident.
                            acord90FLFields.Vehicle_BodilyInjury_PerPersonLimitAmount_A = bi[0] + ",000";
                            acord90FLFields.Vehicle_BodilyInjury_PerAccidentLimitAmount_A = bi[1] + ",000";
                        }
                    }
                }

                // Property damage starts as the raw AutoPolicy value. It is reformatted only when
                // it is non-blank and is not the literal "State Minimum".
                string pd = lead.AutoPolicy.PropertyDamage;
                // Reformatting passes the value through CF.GetFormattedDollarAmount.
                // TrimStart('$') then removes every leading dollar sign from that result, so the
                // form gets the amount text without the currency symbol.
                if (!string.IsNullOrWhiteSpace(pd) && pd != "State Minimum") pd = CF.GetFormattedDollarAmount(pd).TrimStart('$');
                // Whichever form pd ended in is stored: "State Minimum" verbatim, a blank or null
                // value unchanged, or the trimmed formatted amount.
                acord90FLFields.Vehicle_PropertyDamage_PerAccidentLimitAmount_A = pd;

                // Medical payments follow the same rule as property damage, with "None" as the
                // literal that is kept verbatim instead of being formatted.
                string medPay = lead.AutoPolicy.MedicalPayments;
                if (!string.IsNullOrWhiteSpace(medPay) && medPay != "None") medPay = CF.GetFormattedDollarAmount(medPay).TrimStart('$');
                // As with property damage, a null or blank medPay is stored unchanged.
                acord90FLFields.Vehicle_MedicalPayments_PerPersonLimitAmount_A = medPay;

                //Added 03.17
                //------------

                acord90FLFields.PersonalVehicleLineOfBusiness_HouseholdVehicleCount_A = lead.Autos.Count.ToString();

                // LOCATIONS
                //------------------

                int locCount = -1; //At least 1
                // usedLocations records the exact garage strings that have already filled a
                // location slot. A later vehicle with an identical GarageLocation string is
                // therefore skipped rather than producing a duplicate row. Strings that differ by
                // even one character count as different.
                List<string> usedLocations = new List<string>();
                // garageLocations mirrors lead.Autos by index, null and blank entries included, so
                // g in the loop below is also the vehicle index. The break rule further down
                // depends on that position, not on how many locations were placed.
                List<string> garageLocations = new List<string>();
                // ForEach copies each vehicle's GarageLocation in list order. A null lead.Autos
                // would already have thrown at the Any call near the top.
                lead.Autos.ForEach(a => garageLocations.Add(a.GarageLocation));

                // locCount, declared as -1 just above, counts the locations actually found. It
                // becomes 0 for the first one, so its value picks slot A, B or C directly.
                for (int g = 0; g < garageLocations.Count; g++)
                {
                    // The five address parts and the found flag are reset for every garage entry,
                    // so values parsed for one vehicle never carry into the next vehicle's slot.
                    string _Address = "";
                    string _City = "";
                    string _State = "";
                    string _Zip = "";
                    string _County = "";
                    // Only this flag, not the address variables, decides whether a slot is
                    // written. An entry whose parse failed halfway keeps it false even if _Address
                    // was already set.
                    bool locationInfoExists = false;

                    var gar = garageLocations[g];

                    // Blank or null entries do nothing at all. They are neither placed nor
                    // counted, and they bypass the break check in the else branch below, so the
                    // loop simply moves on.
                    if (!string.IsNullOrWhiteSpace(gar))
                    {
                        // Three cases skip an entry outright. The first is text containing
                        // "Mailing Address", already reported through the indicator at the top.
                        // The second is "Property Address" when CF.GetNumbersOnly gives equal
                        // results for the client's address and lead.HO's address, in which case no
                        // location row is made for it. The third is any string already in
                        // usedLocations. Skipped entries never reach the break below.
                        if (gar.Contains("Mailing Address") || (gar.Contains("Property Address") && (CF.GetNumbersOnly(lead.Client.Address) == CF.GetNumbersOnly(lead.HO.Address))) || usedLocations.Contains(gar)) continue;
                        // A Property Address entry that passed the skip test takes all five parts,
                        // county included, from lead.HO. This is the only path that fills a
                        // location county.
                        if (gar.Contains("Property Address"))
                        {
                            _Address = lead.HO.Address;
                            _City = lead.HO.City;
                            _State = lead.HO.State;
                            _Zip = lead.HO.Zip;
                            _County = lead.HO.County;
                            locationInfoExists = true;
                            // locCount moves from -1 to 0 for the first location found, so the
                            // first placed location lands in slot A, the second in B and the third
                            // in C.
                            locCount = locCount + 1;
                        }
                        else if (gar.Contains("*"))
                        {
                            // Star entries are parsed inside their own try. A malformed string is
                            // then skipped quietly instead of reaching the outer catch and
                            // emptying the whole field set.
                            try
                            {
                                // Split('*')[1] keeps only the text between the first and second
                                // '*'. For "x*A:B:C:D:E", parts is "A:B:C:D:E". When nothing
                                // follows the star, the element is an empty string.
                                var parts = gar.Split('*')[1];
                                // The colon-separated parts are read by position. For "A:B:C:D:E",
                                // the address is "A", the city "C", the state "D" and the zip "E";
                                // the second part "B" is not used. Fewer than five parts makes one
                                // of these index reads throw, and the empty catch absorbs it.
                                var inner = parts.Split(':');
                                _Address = inner[0].Trim();
                                _City = inner[2].Trim();
                                _State = inner[3].Trim();
                                _Zip = inner[4].Trim();

                                // This string format carries no county, so the county is set empty
                                // for every star entry.
                                _County = "";
                                // The flag and the counter change only after all four index reads
                                // succeed. When parsing throws, both keep their earlier values and
                                // the entry counts as having no location.
                                locationInfoExists = true;
                                locCount = locCount + 1;
                            }
                            catch { }
                        }

                        // Assign
                        if (locationInfoExists && locCount < 3)
                        {
                            // Only locCount values 0, 1 and 2 reach this switch, because of the
                            // locCount < 3 test, and they map to location slots A, B and C. A
                            // fourth found location falls to the else branch instead.
                            switch (locCount)
                            {
                                // Slot A receives the first location found, whether it came from
                                // lead.HO or from a star entry.
                                case 0:
                                    acord90FLFields.Location_PhysicalAddress_LineOne_A = _Address;
                                    acord90FLFields.Location_PhysicalAddress_CityName_A = _City;
                                    acord90FLFields.Location_PhysicalAddress_StateOrProvinceCode_A = _State;
                                    acord90FLFields.Location_PhysicalAddress_PostalCode_A = _Zip;
                                    acord90FLFields.Location_PhysicalAddress_CountyName_A = _County;
                                    break;
                                case 1:
                                    acord90FLFields.Location_PhysicalAddress_LineOne_B = _Address;
                                    acord90FLFields.Location_PhysicalAddress_CityName_B = _City;
                                    acord90FLFields.Location_PhysicalAddress_StateOrProvinceCode_B = _State;
                                    acord90FLFields.Location_PhysicalAddress_PostalCode_B = _Zip;
                                    acord90FLFields.Location_PhysicalAddress_CountyName_B = _County;
                                    break;
                                // Slot C is the last location slot; nothing after the third found
                                // location is written anywhere.
                                case 2:
                                    acord90FLFields.Location_PhysicalAddress_LineOne_C = _Address;
                                    acord90FLFields.Location_PhysicalAddress_CityName_C = _City;
                                    acord90FLFields.Location_PhysicalAddress_StateOrProvinceCode_C = _State;
                                    acord90FLFields.Location_PhysicalAddress_PostalCode_C = _Zip;
                                    acord90FLFields.Location_PhysicalAddress_CountyName_C = _County;
                                    break;
                            }

                            // An entry is marked used only after it is actually placed. A string
                            // that failed to parse, or that was found past slot C, is not recorded
                            // and is tested again if it appears later.
                            usedLocations.Add(gar); // used a limited set of locations so we don't duplicate.
                        }
                        else
                        {
                            // This branch is reached when an entry yields no location, because it
                            // is neither a Property Address nor a star entry or its parse failed,
                            // or when a fourth location was found. From index 3 onward such an
                            // entry ends the loop; at indexes 0 to 2 the loop continues. Example:
                            // with five vehicles and an unrecognised fourth entry, the loop stops
                            // at g = 3 and the fifth garage is never examined.
                            if (g >= 3) break; // don't go over 4 (0-3) locations.
                        }
                    }
                }

                //VEHICLE DETAIL AND INFORMATION
                //------------------------------------------------------
                acord90FLFields.PersonalVehicle_Question_ABACode_A = "N";
                // The damage question code starts at "N" on the line above and is raised to "Y" by
                // any damaged vehicle below. The loop visits every vehicle, but the switch has
                // cases only for indexes 0 to 3. A fifth or later vehicle is therefore written
                // nowhere, while the household count above still includes it.
                for (int i = 0; i < lead.Autos.Count; i++)
                {
                    var auto = lead.Autos[i];

                    // val is the 1-based vehicle number as text, "1" for the first vehicle up to
                    // "4" for the fourth. It is stamped into the row's identifier fields and into
                    // the damage question slots.
                    string val = (i + 1).ToString();
                    // vInd is whatever GetDriverIndex returns for this vehicle's PrimaryDriver,
                    // looked up in lead.Drivers as the lead holds it. The same value fills both
                    // the driver and the governing-driver fields of the row.
                    string vInd = GetDriverIndex(lead.Drivers, auto.PrimaryDriver);

                    // Each case writes one lettered row, A to D, from the same vehicle properties,
                    // and the cases differ only in the letter. The damage question fields keep
                    // their A or AE/AF names in every case because all rows share them.
                    switch (i)
                    {
                        case 0:
                            // The same vehicle number goes into several identifier fields of row A
                            // (A, A1, A2, and further down A4, A5, A8), tying each part of the row
                            // to vehicle 1.
                            acord90FLFields.Vehicle_ProducerIdentifier_A = val;
                            acord90FLFields.Vehicle_ProducerIdentifier_A1 = val;
                            acord90FLFields.Vehicle_ProducerIdentifier_A2 = val;
                            acord90FLFields.Vehicle_DriverProducerIdentifier_A = vInd;
                            acord90FLFields.Vehicle_GoverningDriverProducerIdentifier_A = vInd;
                            acord90FLFields.Vehicle_ModelName_A = auto.Model;
                            // The year is written as text through string.Format, and a null value
                            // comes out as an empty string.
                            acord90FLFields.Vehicle_ModelYear_A = string.Format("{0}", auto.Year);
                            acord90FLFields.Vehicle_ManufacturersName_A = auto.Make;
                            acord90FLFields.Vehicle_BodyCode_A = auto.BodyStyle;
                            acord90FLFields.Vehicle_AnnualMileCount_A = auto.AnnualMileage;
                            acord90FLFields.Vehicle_CostNewAmount_A = auto.CostNewValue;
                            acord90FLFields.Vehicle_OdometerReading_A = auto.OdometerReading;
                            // The use code is one letter. When UseType contains "To", the second
                            // space-separated word supplies it, so "To Work" gives "W"; otherwise
                            // the first letter of UseType is taken, so "Business" gives "B". A
                            // UseType containing "To" with no space throws at Split(' ')[1], which
                            // the outer catch turns into an empty field set. A blank UseType
                            // leaves the code unset.
                            if (!string.IsNullOrWhiteSpace(auto.UseType)) acord90FLFields.Vehicle_UseCode_A = auto.UseType.Contains("To") ? auto.UseType.Split(' ')[1].Substring(0, 1) : auto.UseType.Substring(0, 1);
                            acord90FLFields.Vehicle_VINIdentifier_A = auto.VIN;
                            acord90FLFields.Vehicle_AntiTheftDeviceCode_A = auto.AntiTheft;
                            acord90FLFields.Vehicle_DrivenOneWayMileCount_A = auto.MilesOneWay;
                            // OriginalOwner maps to "New" when true and "Used" when false, so this
                            // field is set for every row that exists.
                            acord90FLFields.Vehicle_PurchaseNewOrUsedCode_A = auto.OriginalOwner ? "New" : "Used";
                            // This indicator depends on the total vehicle count, not on this
                            // vehicle. It is "1" on every row when the lead has two or more
                            // vehicles and "0" when it has exactly one.
                            acord90FLFields.Vehicle_MultipleVehicleDiscountIndicator_A = lead.Autos.Count > 1 ? "1" : "0";
                            acord90FLFields.Vehicle_DrivenOneWayMileCount_A = auto.MilesOneWay;
                            acord90FLFields.Vehicle_DrivenDaysPerWeekCount_A = auto.DaysPerWeek;
                            acord90FLFields.Vehicle_WeeksPerMonthCount_A = auto.WeeksPerMonth;
                            acord90FLFields.Vehicle_ProducerIdentifier_A4 = val;
                            // Collision and comprehensive deductibles are copied as given, each
                            // next to its own identifier field carrying the vehicle number.
                            acord90FLFields.Vehicle_Collision_DeductibleAmount_A = auto.Collision;
                            acord90FLFields.Vehicle_ProducerIdentifier_A5 = val;
                            acord90FLFields.Vehicle_Comprehensive_DeductibleAmount_A = auto.Comprehensive;
                            acord90FLFields.Vehicle_ProducerIdentifier_A8 = val;

                            // Rental is written as two '/'-separated values: "30/900" puts "30" in
                            // the per-day limit and "900" in the maximum. Any other number of
                            // parts leaves both fields empty, and the parts are stored untrimmed.
                            if (!string.IsNullOrEmpty(auto.Rental))
                            {
                                var rental = auto.Rental.Split('/');
                                if (rental.Count() == 2) // split was sucessful in creating 2 values
                                {
                                    acord90FLFields.Vehicle_TransportationExpense_PerDayLimitAmount_A = rental[0];
                                    acord90FLFields.Vehicle_TransportationExpense_MaximumLimitAmount_A = rental[1];
                                }
                            }

                            //Questions
                            if (auto.ExistingDamage)
                            {
                                // The damage question has one answer for the whole form. The first
                                // damaged vehicle turns it to "Y", and the check keeps later ones
                                // from rewriting it.
                                if (acord90FLFields.PersonalVehicle_Question_ABACode_A != "Y")
                                    acord90FLFields.PersonalVehicle_Question_ABACode_A = "Y";
                                // Up to two damaged vehicles are listed by number: the first goes
                                // to AE and the second to AF. Any further damaged vehicle leaves
                                // no number, although the answer stays "Y". Example: with vehicles
                                // 1 and 3 damaged, AE = "1" and AF = "3".
                                if (string.IsNullOrEmpty(acord90FLFields.Vehicle_ProducerIdentifier_AE))
                                    acord90FLFields.Vehicle_ProducerIdentifier_AE = val;
                                else if (string.IsNullOrEmpty(acord90FLFields.Vehicle_ProducerIdentifier_AF))
                                    acord90FLFields.Vehicle_ProducerIdentifier_AF = val;
                            }
                            break;
                        case 1:
                            // Row B is the second vehicle. val here is "2", and its identifiers
                            // use B, B1, B2, B4, B5 and B8.
                            acord90FLFields.Vehicle_ProducerIdentifier_B = val;
                            acord90FLFields.Vehicle_ProducerIdentifier_B1 = val;
                            acord90FLFields.Vehicle_ProducerIdentifier_B2 = val;
                            acord90FLFields.Vehicle_DriverProducerIdentifier_B = vInd;
                            acord90FLFields.Vehicle_GoverningDriverProducerIdentifier_B = vInd;
                            acord90FLFields.Vehicle_ModelName_B = auto.Model;
                            acord90FLFields.Vehicle_ModelYear_B = string.Format("{0}", auto.Year);
                            acord90FLFields.Vehicle_ManufacturersName_B = auto.Make;
                            acord90FLFields.Vehicle_BodyCode_B = auto.BodyStyle;
                            acord90FLFields.Vehicle_AnnualMileCount_B = auto.AnnualMileage;
                            acord90FLFields.Vehicle_CostNewAmount_B = auto.CostNewValue;
                            acord90FLFields.Vehicle_OdometerReading_B = auto.OdometerReading;
                            // Same one-letter use-code rule as row A; for example, "To School"
                            // gives "S".
                            if (!string.IsNullOrWhiteSpace(auto.UseType)) acord90FLFields.Vehicle_UseCode_B = auto.UseType.Contains("To") ? auto.UseType.Split(' ')[1].Substring(0, 1) : auto.UseType.Substring(0, 1);
                            acord90FLFields.Vehicle_VINIdentifier_B = auto.VIN;
                            acord90FLFields.Vehicle_AntiTheftDeviceCode_B = auto.AntiTheft;
                            acord90FLFields.Vehicle_DrivenOneWayMileCount_B = auto.MilesOneWay;
                            acord90FLFields.Vehicle_PurchaseNewOrUsedCode_B = auto.OriginalOwner ? "New" : "Used";
                            // This row exists only when there are at least two vehicles, so the
                            // indicator written here is always "1".
                            acord90FLFields.Vehicle_MultipleVehicleDiscountIndicator_B = lead.Autos.Count > 1 ? "1" : "0";
                            acord90FLFields.Vehicle_DrivenOneWayMileCount_B = auto.MilesOneWay;
                            acord90FLFields.Vehicle_DrivenDaysPerWeekCount_B = auto.DaysPerWeek;
                            acord90FLFields.Vehicle_WeeksPerMonthCount_B = auto.WeeksPerMonth;
                            acord90FLFields.Vehicle_ProducerIdentifier_B4 = val;
                            acord90FLFields.Vehicle_Collision_DeductibleAmount_B = auto.Collision;
                            acord90FLFields.Vehicle_ProducerIdentifier_B5 = val;
                            acord90FLFields.Vehicle_Comprehensive_DeductibleAmount_B = auto.Comprehensive;
                            acord90FLFields.Vehicle_ProducerIdentifier_B8 = val;

                            if (!string.IsNullOrEmpty(auto.Rental))
                            {
                                // The rental split for row B uses the same two-part rule, so
                                // "30/900" again yields "30" and "900".
                                var rental = auto.Rental.Split('/');
                                if (rental.Count() == 2) // split was sucessful in creating 2 values
                                {
                                    acord90FLFields.Vehicle_TransportationExpense_PerDayLimitAmount_B = rental[0];
                                    acord90FLFields.Vehicle_TransportationExpense_MaximumLimitAmount_B = rental[1];
                                }
                            }

                            //Questions
                            if (auto.ExistingDamage)
                            {
                                // A damaged second vehicle raises the same shared answer used by
                                // row A. If vehicle 1 was not damaged, vehicle 2 takes AE;
                                // otherwise it takes AF.
                                if (acord90FLFields.PersonalVehicle_Question_ABACode_A != "Y")
                                    acord90FLFields.PersonalVehicle_Question_ABACode_A = "Y";
                                if (string.IsNullOrEmpty(acord90FLFields.Vehicle_ProducerIdentifier_AE))
                                    acord90FLFields.Vehicle_ProducerIdentifier_AE = val;
                                else if (string.IsNullOrEmpty(acord90FLFields.Vehicle_ProducerIdentifier_AF))
                                    acord90FLFields.Vehicle_ProducerIdentifier_AF = val;
                            }
                            break;
                        case 2:
                            // Row C is the third vehicle, with val "3".
                            acord90FLFields.Vehicle_ProducerIdentifier_C = val;
                            acord90FLFields.Vehicle_ProducerIdentifier_C1 = val;
                            acord90FLFields.Vehicle_ProducerIdentifier_C2 = val;
                            acord90FLFields.Vehicle_DriverProducerIdentifier_C = vInd;
                            acord90FLFields.Vehicle_GoverningDriverProducerIdentifier_C = vInd;
                            acord90FLFields.Vehicle_ModelName_C = auto.Model;
                            acord90FLFields.Vehicle_ModelYear_C = string.Format("{0}", auto.Year);
                            acord90FLFields.Vehicle_ManufacturersName_C = auto.Make;
                            acord90FLFields.Vehicle_BodyCode_C = auto.BodyStyle;
                            acord90FLFields.Vehicle_AnnualMileCount_C = auto.AnnualMileage;
                            acord90FLFields.Vehicle_CostNewAmount_C = auto.CostNewValue;
                            acord90FLFields.Vehicle_OdometerReading_C = auto.OdometerReading;
                            if (!string.IsNullOrWhiteSpace(auto.UseType)) acord90FLFields.Vehicle_UseCode_C = auto.UseType.Contains("To") ? auto.UseType.Split(' ')[1].Substring(0, 1) : auto.UseType.Substring(0, 1);
                            acord90FLFields.Vehicle_VINIdentifier_C = auto.VIN;
                            acord90FLFields.Vehicle_AntiTheftDeviceCode_C = auto.AntiTheft;
                            acord90FLFields.Vehicle_DrivenOneWayMileCount_C = auto.MilesOneWay;
                            acord90FLFields.Vehicle_PurchaseNewOrUsedCode_C = auto.OriginalOwner ? "New" : "Used";
                            // Like row B, this row exists only with three or more vehicles, so the
                            // indicator here is "1".
                            acord90FLFields.Vehicle_MultipleVehicleDiscountIndicator_C = lead.Autos.Count > 1 ? "1" : "0";
                            acord90FLFields.Vehicle_DrivenOneWayMileCount_C = auto.MilesOneWay;
                            acord90FLFields.Vehicle_DrivenDaysPerWeekCount_C = auto.DaysPerWeek;
                            acord90FLFields.Vehicle_WeeksPerMonthCount_C = auto.WeeksPerMonth;
                            acord90FLFields.Vehicle_ProducerIdentifier_C4 = val;
                            acord90FLFields.Vehicle_Collision_DeductibleAmount_C = auto.Collision;
                            acord90FLFields.Vehicle_ProducerIdentifier_C5 = val;
                            acord90FLFields.Vehicle_Comprehensive_DeductibleAmount_C = auto.Comprehensive;
                            acord90FLFields.Vehicle_ProducerIdentifier_C8 = val;

                            if (!string.IsNullOrEmpty(auto.Rental))
                            {
                                // Row C's rental follows the same rule; a value with no '/' leaves
                                // both transportation fields blank.
                                var rental = auto.Rental.Split('/');
                                if (rental.Count() == 2) // split was sucessful in creating 2 values
                                {
                                    acord90FLFields.Vehicle_TransportationExpense_PerDayLimitAmount_C = rental[0];
                                    acord90FLFields.Vehicle_TransportationExpense_MaximumLimitAmount_C = rental[1];
                                }
                            }

                            //Questions
                            if (auto.ExistingDamage)
                            {
                                // A damaged third vehicle gets a number only if AE or AF is still
                                // empty. With vehicles 1 and 2 already damaged, vehicle 3 is not
                                // listed.
                                if (acord90FLFields.PersonalVehicle_Question_ABACode_A != "Y")
                                    acord90FLFields.PersonalVehicle_Question_ABACode_A = "Y";
                                if (string.IsNullOrEmpty(acord90FLFields.Vehicle_ProducerIdentifier_AE))
                                    acord90FLFields.Vehicle_ProducerIdentifier_AE = val;
                                else if (string.IsNullOrEmpty(acord90FLFields.Vehicle_ProducerIdentifier_AF))
                                    acord90FLFields.Vehicle_ProducerIdentifier_AF = val;
                            }
                            break;
                        case 3:
                            // Row D is the last vehicle row. val is "4", and nothing is written
                            // for any vehicle after this one.
                            acord90FLFields.Vehicle_ProducerIdentifier_D = val;
                            acord90FLFields.Vehicle_ProducerIdentifier_D1 = val;
                            acord90FLFields.Vehicle_ProducerIdentifier_D2 = val;
                            acord90FLFields.Vehicle_DriverProducerIdentifier_D = vInd;
                            acord90FLFields.Vehicle_GoverningDriverProducerIdentifier_D = vInd;
                            acord90FLFields.Vehicle_ModelName_D = auto.Model;
                            acord90FLFields.Vehicle_ModelYear_D = string.Format("{0}", auto.Year);
                            acord90FLFields.Vehicle_ManufacturersName_D = auto.Make;
                            acord90FLFields.Vehicle_BodyCode_D = auto.BodyStyle;
                            acord90FLFields.Vehicle_AnnualMileCount_D = auto.AnnualMileage;
                            acord90FLFields.Vehicle_CostNewAmount_D = auto.CostNewValue;
                            acord90FLFields.Vehicle_OdometerReading_D = auto.OdometerReading;
                            if (!string.IsNullOrWhiteSpace(auto.UseType)) acord90FLFields.Vehicle_UseCode_D = auto.UseType.Contains("To") ? auto.UseType.Split(' ')[1].Substring(0, 1) : auto.UseType.Substring(0, 1);
                            acord90FLFields.Vehicle_VINIdentifier_D = auto.VIN;
                            acord90FLFields.Vehicle_AntiTheftDeviceCode_D = auto.AntiTheft;
                            acord90FLFields.Vehicle_DrivenOneWayMileCount_D = auto.MilesOneWay;
                            acord90FLFields.Vehicle_PurchaseNewOrUsedCode_D = auto.OriginalOwner ? "New" : "Used";
                            // With four or more vehicles present, this indicator is "1" as well.
                            acord90FLFields.Vehicle_MultipleVehicleDiscountIndicator_D = lead.Autos.Count > 1 ? "1" : "0";
                            acord90FLFields.Vehicle_DrivenOneWayMileCount_D = auto.MilesOneWay;
                            acord90FLFields.Vehicle_DrivenDaysPerWeekCount_D = auto.DaysPerWeek;
                            acord90FLFields.Vehicle_WeeksPerMonthCount_D = auto.WeeksPerMonth;
                            acord90FLFields.Vehicle_ProducerIdentifier_D4 = val;
                            acord90FLFields.Vehicle_Collision_DeductibleAmount_D = auto.Collision;
                            acord90FLFields.Vehicle_ProducerIdentifier_D5 = val;
                            acord90FLFields.Vehicle_Comprehensive_DeductibleAmount_D = auto.Comprehensive;
                            acord90FLFields.Vehicle_ProducerIdentifier_D8 = val;

                            if (!string.IsNullOrEmpty(auto.Rental))
                            {
                                var rental = auto.Rental.Split('/');
                                if (rental.Count() == 2) // split was sucessful in creating 2 values
                                {
                                    acord90FLFields.Vehicle_TransportationExpense_PerDayLimitAmount_D = rental[0];
                                    acord90FLFields.Vehicle_TransportationExpense_MaximumLimitAmount_D = rental[1];
                                }
                            }

                            //Questions
                            if (auto.ExistingDamage)
                            {
                                // By the fourth vehicle AE and AF may both be taken; in that case
                                // only the shared "Y" answer reflects this vehicle's damage.
                                if (acord90FLFields.PersonalVehicle_Question_ABACode_A != "Y")
                                    acord90FLFields.PersonalVehicle_Question_ABACode_A = "Y";
                                if (string.IsNullOrEmpty(acord90FLFields.Vehicle_ProducerIdentifier_AE))
                                    acord90FLFields.Vehicle_ProducerIdentifier_AE = val;
                                else if (string.IsNullOrEmpty(acord90FLFields.Vehicle_ProducerIdentifier_AF))
                                    acord90FLFields.Vehicle_ProducerIdentifier_AF = val;
                            }
                            // After case 3 the switch has no further cases. Indexes 4 and up fall
                            // through it with no effect apart from the GetDriverIndex call above.
                            break;
                    }
                }

                //Driver Info
                //---------------
                List<Driver> driversSearch = new List<Driver>(); // WE CANNOT LEAVE EMPTY IF WE HAVE SPACE: 03.17
                // driversSearch is a new list holding the same Driver references as lead.Drivers,
                // so the placeholders added below do not change lead.Drivers itself.
                driversSearch.AddRange(lead.Drivers);
                // Padding runs whenever there are fewer than seven drivers and adds 6 minus the
                // count. Two drivers get 4 placeholders, giving 6 rows, and six drivers get none.
                // With seven or more, no padding runs, and rows past the sixth are passed over by
                // the switch below.
                if (driversSearch.Count() < 7) // add placeholders
                {
                    int count = 6 - driversSearch.Count();
                    for (int p = 0; p < count; p++)
                    {
                        // Each placeholder sets only NameLast, Occupation and SSN to empty
                        // strings. Its other properties keep whatever defaults Driver gives them,
                        // and its row is written through the same code path as a real driver.
                        driversSearch.Add(new Driver() { NameLast = "", Occupation = "", SSN = "" });
                    }
                }

                // accidentsNextValue is shared by all drivers. Once one driver's violations
                // overflow the five accident slots, it turns true and every later driver's
                // violation loop is skipped.
                bool accidentsNextValue = false;
                // Both driver questions start at "N" and can only move to "Y". Each records the
                // number of the first driver that triggered it.
                acord90FLFields.PersonalDriver_Question_AAICode_A = "N";
                acord90FLFields.PersonalDriver_Question_AAJCode_A = "N";
                // i runs over the padded list, and cases 0 to 5 fill driver rows A to F. val is
                // the 1-based driver number, "1" to "6", used in the row and in the accident and
                // question fields.
                for (int i = 0; i < driversSearch.Count; i++)
                {
                    var driver = driversSearch[i];

                    string val = (i + 1).ToString();

                    switch (i)
                    {
                        case 0:
                            // Row A identifiers and personal details come straight from the first
                            // driver. Name parts and birth date are copied without reformatting.
                            acord90FLFields.Driver_ProducerIdentifier_A = val;
                            acord90FLFields.Driver_ProducerIdentifier_A1 = val;
                            acord90FLFields.Driver_GivenName_A = driver.NameFirst;
                            acord90FLFields.Driver_OtherGivenNameInitial_A = driver.NameMiddle;
                            acord90FLFields.Driver_Surname_A = driver.NameLast;
                            acord90FLFields.Driver_BirthDate_A = driver.DateOfBirth;
                            // The three yes/no indicators (training, distant student, good
                            // student) are "Y" or "N" only when NameFirst is non-empty. A driver
                            // with a null or empty NameFirst gets "" in all three, so a row
                            // without a first name carries no indicator answers.
                            acord90FLFields.Driver_DriverTrainingCreditIndicator_A = string.IsNullOrEmpty(driver.NameFirst) ? "" : (driver.Training ? "Y" : "N");
                            acord90FLFields.Driver_DistantStudentIndicator_A = string.IsNullOrEmpty(driver.NameFirst) ? "" : (driver.StudentOver100MilesAway ? "Y" : "N");
                            // The gender code is the first character of Gender, so "Female" gives
                            // "F"; a blank Gender leaves it unset.
                            if (!string.IsNullOrWhiteSpace(driver.Gender)) acord90FLFields.Driver_GenderCode_A = driver.Gender.Substring(0, 1);
                            acord90FLFields.Driver_GoodStudentIndicator_A = string.IsNullOrEmpty(driver.NameFirst) ? "" : (driver.GoodStudent ? "Y" : "N");
                            acord90FLFields.Driver_LicensedStateOrProvinceCode_A = driver.LicenseState;
                            // The stored LicenseNumber is passed through Encryption.DecryptIt, and
                            // the returned value is what the form receives. The SSN further down
                            // goes through the same call.
                            acord90FLFields.Driver_LicenseNumberIdentifier_A = Encryption.DecryptIt(driver.LicenseNumber);
                            // The whole Driver object is handed to CF.GetDriverDateFirstLicensed,
                            // and its return value fills the licensed date.
                            acord90FLFields.Driver_LicensedDate_A = CF.GetDriverDateFirstLicensed(driver);
                            // Marital status, and further down relationship, are written only when
                            // Gender is non-blank, so the Gender test gates three fields. Inside
                            // it MaritalStatus must be non-empty, because Substring(0, 1) on a
                            // null or empty string throws into the outer catch. "Married", for
                            // example, becomes "M".
                            if (!string.IsNullOrWhiteSpace(driver.Gender))
                            {
                                if (driver.MaritalStatus == "Separated") acord90FLFields.Driver_MaritalStatusCode_A = "P"; // Separated doesn't follow "take first letter" rule
                                else acord90FLFields.Driver_MaritalStatusCode_A = driver.MaritalStatus.Substring(0, 1);
                            }
                            acord90FLFields.Driver_Occupation_A = driver.Occupation;
                            // The relationship code is the first character of Relationship, taken
                            // under the same Gender test rather than a test of Relationship
                            // itself.
                            if (!string.IsNullOrWhiteSpace(driver.Gender)) acord90FLFields.Driver_RelationshipCode_A = driver.Relationship.Substring(0, 1);
                            acord90FLFields.Driver_TaxIdentifier_A = Encryption.DecryptIt(driver.SSN);

                            // Driver's Accident Loop
                            if (!accidentsNextValue)
                            {
                                // Violations are scanned only while the shared flag is false.
                                // driver.DriverViolationsList?.Count is null for a missing list,
                                // and dv < null is false, so such a driver adds no accidents and
                                // nothing throws.
                                for (int dv = 0; dv < driver.DriverViolationsList?.Count; dv++)
                                {
                                    var dvl = driver.DriverViolationsList[dv];
                                    // Accident slots A to E are filled in order across all
                                    // drivers. A slot is free while its DriverProducerIdentifier
                                    // is blank, and each violation takes the first free one.
                                    // Example: driver 1 with three violations fills A to C with
                                    // "1"; driver 2 with three more fills D and E with "2", and
                                    // its third finds no free slot.
                                    if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_A))
                                    {
                                        // The slot records the owning driver by number, plus the
                                        // violation date, description and property-damage claim
                                        // amount copied as given.
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_A = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_A = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_A = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_A = dvl.ClaimAmountPD;
                                        // The bodily injury or death code is "Y" only for the
                                        // exact descriptions "Felony Involving a Motor Vehicle"
                                        // and "Vehicular Manslaughter", and "N" for every other
                                        // violation.
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_A = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_A = "N";
                                    }
                                    else if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_B))
                                    {
                                        // Slot B is taken only after slot A holds a driver number,
                                        // whether from this driver or an earlier one.
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_B = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_B = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_B = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_B = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_B = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_B = "N";
                                    }
                                    else if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_C))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_C = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_C = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_C = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_C = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_C = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_C = "N";
                                    }
                                    else if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_D))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_D = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_D = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_D = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_D = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_D = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_D = "N";
                                    }
                                    else if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_E))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_E = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_E = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_E = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_E = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_E = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_E = "N";
                                    }
                                    else
                                    {
                                        // A sixth violation overall lands here. It is dropped, the
                                        // flag is set so no later driver is scanned, and the break
                                        // ends this driver's loop.
                                        accidentsNextValue = true;
                                        break;
                                    }
                                }
                            }

                            //Questions
                            if (driver.Occupation == "Government/Military" && acord90FLFields.PersonalDriver_Question_AAICode_A != "Y")
                            {
                                // The Government/Military question is answered "Y" by the first
                                // driver whose Occupation equals "Government/Military" exactly.
                                // The != "Y" guard keeps later matching drivers from overwriting
                                // Driver_ProducerIdentifier_J, which holds that first driver's
                                // number.
                                acord90FLFields.PersonalDriver_Question_AAICode_A = "Y";
                                acord90FLFields.Driver_ProducerIdentifier_J = val;
                            }
                            if (driver.SuspendRevoked5 == "Yes" && acord90FLFields.PersonalDriver_Question_AAJCode_A != "Y")
                            {
                                // The suspension question works the same way when SuspendRevoked5
                                // equals "Yes", recording the first such driver's number in
                                // Driver_ProducerIdentifier_K.
                                acord90FLFields.PersonalDriver_Question_AAJCode_A = "Y";
                                acord90FLFields.Driver_ProducerIdentifier_K = val;
                            }
                            break;
                        case 1:
                            // Row B is the second entry of the padded list: a real second driver,
                            // or a placeholder when the lead has only one driver.
                            acord90FLFields.Driver_ProducerIdentifier_B = val;
                            acord90FLFields.Driver_ProducerIdentifier_B1 = val;
                            acord90FLFields.Driver_GivenName_B = driver.NameFirst;
                            acord90FLFields.Driver_OtherGivenNameInitial_B = driver.NameMiddle;
                            acord90FLFields.Driver_Surname_B = driver.NameLast;
                            acord90FLFields.Driver_BirthDate_B = driver.DateOfBirth;
                            // For a placeholder row, these indicators depend on the default
                            // NameFirst that Driver supplies; if it is null or empty, they are
                            // blank.
                            acord90FLFields.Driver_DriverTrainingCreditIndicator_B = string.IsNullOrEmpty(driver.NameFirst) ? "" : (driver.Training ? "Y" : "N");
                            acord90FLFields.Driver_DistantStudentIndicator_B = string.IsNullOrEmpty(driver.NameFirst) ? "" : (driver.StudentOver100MilesAway ? "Y" : "N");
                            if (!string.IsNullOrWhiteSpace(driver.Gender)) acord90FLFields.Driver_GenderCode_B = driver.Gender.Substring(0, 1);
                            acord90FLFields.Driver_GoodStudentIndicator_B = string.IsNullOrEmpty(driver.NameFirst) ? "" : (driver.GoodStudent ? "Y" : "N");
                            acord90FLFields.Driver_LicensedStateOrProvinceCode_B = driver.LicenseState;
                            acord90FLFields.Driver_LicenseNumberIdentifier_B = Encryption.DecryptIt(driver.LicenseNumber);
                            acord90FLFields.Driver_LicensedDate_B = CF.GetDriverDateFirstLicensed(driver);
                            if (!string.IsNullOrWhiteSpace(driver.Gender))
                            {
                                if (driver.MaritalStatus == "Separated") acord90FLFields.Driver_MaritalStatusCode_B = "P"; // Separated doesn't follow "take first letter" rule
                                else acord90FLFields.Driver_MaritalStatusCode_B = driver.MaritalStatus.Substring(0, 1);
                            }
                            acord90FLFields.Driver_Occupation_B = driver.Occupation;
                            if (!string.IsNullOrWhiteSpace(driver.Gender)) acord90FLFields.Driver_RelationshipCode_B = driver.Relationship.Substring(0, 1);
                            acord90FLFields.Driver_TaxIdentifier_B = Encryption.DecryptIt(driver.SSN);

                            // Driver's Accident Loop
                            if (!accidentsNextValue)
                            {
                                // This loop continues from wherever earlier drivers left the
                                // shared slots, so driver 2's first violation goes to the earliest
                                // still-blank slot, which is A if driver 1 had none.
                                for (int dv = 0; dv < driver.DriverViolationsList?.Count; dv++)
                                {
                                    var dvl = driver.DriverViolationsList[dv];
                                    if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_A))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_A = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_A = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_A = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_A = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_A = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_A = "N";
                                    }
                                    else if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_B))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_B = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_B = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_B = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_B = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_B = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_B = "N";
                                    }
                                    else if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_C))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_C = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_C = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_C = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_C = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_C = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_C = "N";
                                    }
                                    else if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_D))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_D = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_D = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_D = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_D = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_D = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_D = "N";
                                    }
                                    else if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_E))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_E = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_E = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_E = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_E = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_E = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_E = "N";
                                    }
                                    else
                                    {
                                        // An overflow here keeps drivers 3 to 6 from being scanned
                                        // for violations.
                                        accidentsNextValue = true;
                                        break;
                                    }
                                }
                            }

                            //Questions
                            if (driver.Occupation == "Government/Military" && acord90FLFields.PersonalDriver_Question_AAICode_A != "Y")
                            {
                                // If driver 1 already answered this question, a second driver with
                                // the same occupation is not recorded, and J keeps "1".
                                acord90FLFields.PersonalDriver_Question_AAICode_A = "Y";
                                acord90FLFields.Driver_ProducerIdentifier_J = val;
                            }
                            if (driver.SuspendRevoked5 == "Yes" && acord90FLFields.PersonalDriver_Question_AAJCode_A != "Y")
                            {
                                acord90FLFields.PersonalDriver_Question_AAJCode_A = "Y";
                                acord90FLFields.Driver_ProducerIdentifier_K = val;
                            }
                            break;
                        case 2:
                            // Row C is the third entry of the padded list, with val "3".
                            acord90FLFields.Driver_ProducerIdentifier_C = val;
                            acord90FLFields.Driver_ProducerIdentifier_C1 = val;
                            acord90FLFields.Driver_GivenName_C = driver.NameFirst;
                            acord90FLFields.Driver_OtherGivenNameInitial_C = driver.NameMiddle;
                            acord90FLFields.Driver_Surname_C = driver.NameLast;
                            acord90FLFields.Driver_BirthDate_C = driver.DateOfBirth;
                            acord90FLFields.Driver_DriverTrainingCreditIndicator_C = string.IsNullOrEmpty(driver.NameFirst) ? "" : (driver.Training ? "Y" : "N");
                            acord90FLFields.Driver_DistantStudentIndicator_C = string.IsNullOrEmpty(driver.NameFirst) ? "" : (driver.StudentOver100MilesAway ? "Y" : "N");
                            if (!string.IsNullOrWhiteSpace(driver.Gender)) acord90FLFields.Driver_GenderCode_C = driver.Gender.Substring(0, 1);
                            acord90FLFields.Driver_GoodStudentIndicator_C = string.IsNullOrEmpty(driver.NameFirst) ? "" : (driver.GoodStudent ? "Y" : "N");
                            acord90FLFields.Driver_LicensedStateOrProvinceCode_C = driver.LicenseState;
                            acord90FLFields.Driver_LicenseNumberIdentifier_C = Encryption.DecryptIt(driver.LicenseNumber);
                            acord90FLFields.Driver_LicensedDate_C = CF.GetDriverDateFirstLicensed(driver);
                            if (!string.IsNullOrWhiteSpace(driver.Gender))
                            {
                                if (driver.MaritalStatus == "Separated") acord90FLFields.Driver_MaritalStatusCode_C = "P"; // Separated doesn't follow "take first letter" rule
                                else acord90FLFields.Driver_MaritalStatusCode_C = driver.MaritalStatus.Substring(0, 1);
                            }
                            acord90FLFields.Driver_Occupation_C = driver.Occupation;
                            if (!string.IsNullOrWhiteSpace(driver.Gender)) acord90FLFields.Driver_RelationshipCode_C = driver.Relationship.Substring(0, 1);
                            acord90FLFields.Driver_TaxIdentifier_C = Encryption.DecryptIt(driver.SSN);

                            // Driver's Accident Loop
                            if (!accidentsNextValue)
                            {
                                // Once an earlier driver has set the flag, this whole loop is
                                // skipped and the third driver adds no violations at all.
                                for (int dv = 0; dv < driver.DriverViolationsList?.Count; dv++)
                                {
                                    var dvl = driver.DriverViolationsList[dv];
                                    if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_A))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_A = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_A = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_A = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_A = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_A = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_A = "N";
                                    }
                                    else if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_B))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_B = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_B = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_B = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_B = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_B = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_B = "N";
                                    }
                                    else if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_C))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_C = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_C = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_C = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_C = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_C = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_C = "N";
                                    }
                                    else if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_D))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_D = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_D = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_D = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_D = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_D = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_D = "N";
                                    }
                                    else if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_E))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_E = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_E = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_E = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_E = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_E = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_E = "N";
                                    }
                                    else
                                    {
                                        accidentsNextValue = true;
                                        break;
                                    }
                                }
                            }

                            //Questions
                            if (driver.Occupation == "Government/Military" && acord90FLFields.PersonalDriver_Question_AAICode_A != "Y")
                            {
                                // A third driver can set J only when neither earlier driver had
                                // the exact "Government/Military" occupation.
                                acord90FLFields.PersonalDriver_Question_AAICode_A = "Y";
                                acord90FLFields.Driver_ProducerIdentifier_J = val;
                            }
                            if (driver.SuspendRevoked5 == "Yes" && acord90FLFields.PersonalDriver_Question_AAJCode_A != "Y")
                            {
                                acord90FLFields.PersonalDriver_Question_AAJCode_A = "Y";
                                acord90FLFields.Driver_ProducerIdentifier_K = val;
                            }
                            break;
                        case 3:
                            // Row D is the fourth entry, with val "4".
                            acord90FLFields.Driver_ProducerIdentifier_D = val;
                            acord90FLFields.Driver_ProducerIdentifier_D1 = val;
                            acord90FLFields.Driver_GivenName_D = driver.NameFirst;
                            acord90FLFields.Driver_OtherGivenNameInitial_D = driver.NameMiddle;
                            acord90FLFields.Driver_Surname_D = driver.NameLast;
                            acord90FLFields.Driver_BirthDate_D = driver.DateOfBirth;
                            acord90FLFields.Driver_DriverTrainingCreditIndicator_D = string.IsNullOrEmpty(driver.NameFirst) ? "" : (driver.Training ? "Y" : "N");
                            acord90FLFields.Driver_DistantStudentIndicator_D = string.IsNullOrEmpty(driver.NameFirst) ? "" : (driver.StudentOver100MilesAway ? "Y" : "N");
                            if (!string.IsNullOrWhiteSpace(driver.Gender)) acord90FLFields.Driver_GenderCode_D = driver.Gender.Substring(0, 1);
                            acord90FLFields.Driver_GoodStudentIndicator_D = string.IsNullOrEmpty(driver.NameFirst) ? "" : (driver.GoodStudent ? "Y" : "N");
                            acord90FLFields.Driver_LicensedStateOrProvinceCode_D = driver.LicenseState;
                            acord90FLFields.Driver_LicenseNumberIdentifier_D = Encryption.DecryptIt(driver.LicenseNumber);
                            acord90FLFields.Driver_LicensedDate_D = CF.GetDriverDateFirstLicensed(driver);
                            if (!string.IsNullOrWhiteSpace(driver.Gender))
                            {
                                if (driver.MaritalStatus == "Separated") acord90FLFields.Driver_MaritalStatusCode_D = "P"; // Separated doesn't follow "take first letter" rule
                                else acord90FLFields.Driver_MaritalStatusCode_D = driver.MaritalStatus.Substring(0, 1);
                            }
                            acord90FLFields.Driver_Occupation_D = driver.Occupation;
                            if (!string.IsNullOrWhiteSpace(driver.Gender)) acord90FLFields.Driver_RelationshipCode_D = driver.Relationship.Substring(0, 1);
                            acord90FLFields.Driver_TaxIdentifier_D = Encryption.DecryptIt(driver.SSN);

                            // Driver's Accident Loop
                            if (!accidentsNextValue)
                            {
                                // The fourth driver's violations can use only slots left blank by
                                // drivers 1 to 3.
                                for (int dv = 0; dv < driver.DriverViolationsList?.Count; dv++)
                                {
                                    var dvl = driver.DriverViolationsList[dv];
                                    if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_A))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_A = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_A = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_A = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_A = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_A = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_A = "N";
                                    }
                                    else if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_B))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_B = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_B = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_B = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_B = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_B = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_B = "N";
                                    }
                                    else if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_C))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_C = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_C = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_C = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_C = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_C = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_C = "N";
                                    }
                                    else if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_D))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_D = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_D = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_D = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_D = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_D = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_D = "N";
                                    }
                                    else if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_E))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_E = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_E = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_E = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_E = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_E = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_E = "N";
                                    }
                                    else
                                    {
                                        accidentsNextValue = true;
                                        break;
                                    }
                                }
                            }

                            //Questions
                            if (driver.Occupation == "Government/Military" && acord90FLFields.PersonalDriver_Question_AAICode_A != "Y")
                            {
                                acord90FLFields.PersonalDriver_Question_AAICode_A = "Y";
                                acord90FLFields.Driver_ProducerIdentifier_J = val;
                            }
                            if (driver.SuspendRevoked5 == "Yes" && acord90FLFields.PersonalDriver_Question_AAJCode_A != "Y")
                            {
                                acord90FLFields.PersonalDriver_Question_AAJCode_A = "Y";
                                acord90FLFields.Driver_ProducerIdentifier_K = val;
                            }
                            break;
                        case 4:
                            // Row E is the fifth entry, with val "5". With the padding above, this
                            // row is written for any lead with up to six drivers.
                            acord90FLFields.Driver_ProducerIdentifier_E = val;
                            acord90FLFields.Driver_ProducerIdentifier_E1 = val;
                            acord90FLFields.Driver_GivenName_E = driver.NameFirst;
                            acord90FLFields.Driver_OtherGivenNameInitial_E = driver.NameMiddle;
                            acord90FLFields.Driver_Surname_E = driver.NameLast;
                            acord90FLFields.Driver_BirthDate_E = driver.DateOfBirth;
                            acord90FLFields.Driver_DriverTrainingCreditIndicator_E = string.IsNullOrEmpty(driver.NameFirst) ? "" : (driver.Training ? "Y" : "N");
                            acord90FLFields.Driver_DistantStudentIndicator_E = string.IsNullOrEmpty(driver.NameFirst) ? "" : (driver.StudentOver100MilesAway ? "Y" : "N");
                            if (!string.IsNullOrWhiteSpace(driver.Gender)) acord90FLFields.Driver_GenderCode_E = driver.Gender.Substring(0, 1);
                            acord90FLFields.Driver_GoodStudentIndicator_E = string.IsNullOrEmpty(driver.NameFirst) ? "" : (driver.GoodStudent ? "Y" : "N");
                            acord90FLFields.Driver_LicensedStateOrProvinceCode_E = driver.LicenseState;
                            acord90FLFields.Driver_LicenseNumberIdentifier_E = Encryption.DecryptIt(driver.LicenseNumber);
                            acord90FLFields.Driver_LicensedDate_E = CF.GetDriverDateFirstLicensed(driver);
                            if (!string.IsNullOrWhiteSpace(driver.Gender))
                            {
                                if (driver.MaritalStatus == "Separated") acord90FLFields.Driver_MaritalStatusCode_E = "P"; // Separated doesn't follow "take first letter" rule
                                else acord90FLFields.Driver_MaritalStatusCode_E = driver.MaritalStatus.Substring(0, 1);
                            }
                            acord90FLFields.Driver_Occupation_E = driver.Occupation;
                            if (!string.IsNullOrWhiteSpace(driver.Gender)) acord90FLFields.Driver_RelationshipCode_E = driver.Relationship.Substring(0, 1);
                            acord90FLFields.Driver_TaxIdentifier_E = Encryption.DecryptIt(driver.SSN);

                            // Driver's Accident Loop
                            if (!accidentsNextValue)
                            {
                                // As with every row, a null violation list or a set flag leaves
                                // the accident slots untouched.
                                for (int dv = 0; dv < driver.DriverViolationsList?.Count; dv++)
                                {
                                    var dvl = driver.DriverViolationsList[dv];
                                    if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_A))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_A = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_A = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_A = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_A = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_A = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_A = "N";
                                    }
                                    else if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_B))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_B = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_B = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_B = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_B = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_B = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_B = "N";
                                    }
                                    else if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_C))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_C = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_C = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_C = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_C = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_C = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_C = "N";
                                    }
                                    else if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_D))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_D = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_D = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_D = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_D = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_D = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_D = "N";
                                    }
                                    else if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_E))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_E = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_E = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_E = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_E = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_E = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_E = "N";
                                    }
                                    else
                                    {
                                        accidentsNextValue = true;
                                        break;
                                    }
                                }
                            }

                            //Questions
                            if (driver.Occupation == "Government/Military" && acord90FLFields.PersonalDriver_Question_AAICode_A != "Y")
                            {
                                acord90FLFields.PersonalDriver_Question_AAICode_A = "Y";
                                acord90FLFields.Driver_ProducerIdentifier_J = val;
                            }
                            if (driver.SuspendRevoked5 == "Yes" && acord90FLFields.PersonalDriver_Question_AAJCode_A != "Y")
                            {
                                acord90FLFields.PersonalDriver_Question_AAJCode_A = "Y";
                                acord90FLFields.Driver_ProducerIdentifier_K = val;
                            }
                            break;
                        case 5:
                            // Row F is the last driver row. A seventh or later driver in
                            // lead.Drivers is not written, because the switch ends after this
                            // case.
                            acord90FLFields.Driver_ProducerIdentifier_F = val;
                            acord90FLFields.Driver_ProducerIdentifier_F1 = val;
                            acord90FLFields.Driver_GivenName_F = driver.NameFirst;
                            acord90FLFields.Driver_OtherGivenNameInitial_F = driver.NameMiddle;
                            acord90FLFields.Driver_Surname_F = driver.NameLast;
                            acord90FLFields.Driver_BirthDate_F = driver.DateOfBirth;
                            acord90FLFields.Driver_DriverTrainingCreditIndicator_F = string.IsNullOrEmpty(driver.NameFirst) ? "" : (driver.Training ? "Y" : "N");
                            acord90FLFields.Driver_DistantStudentIndicator_F = string.IsNullOrEmpty(driver.NameFirst) ? "" : (driver.StudentOver100MilesAway ? "Y" : "N");
                            if (!string.IsNullOrWhiteSpace(driver.Gender)) acord90FLFields.Driver_GenderCode_F = driver.Gender.Substring(0, 1);
                            acord90FLFields.Driver_GoodStudentIndicator_F = string.IsNullOrEmpty(driver.NameFirst) ? "" : (driver.GoodStudent ? "Y" : "N");
                            acord90FLFields.Driver_LicensedStateOrProvinceCode_F = driver.LicenseState;
                            acord90FLFields.Driver_LicenseNumberIdentifier_F = Encryption.DecryptIt(driver.LicenseNumber);
                            acord90FLFields.Driver_LicensedDate_F = CF.GetDriverDateFirstLicensed(driver);
                            if (!string.IsNullOrWhiteSpace(driver.Gender))
                            {
                                if (driver.MaritalStatus == "Separated") acord90FLFields.Driver_MaritalStatusCode_F = "P"; // Separated doesn't follow "take first letter" rule
                                else acord90FLFields.Driver_MaritalStatusCode_F = driver.MaritalStatus.Substring(0, 1);
                            }
                            acord90FLFields.Driver_Occupation_F = driver.Occupation;
                            if (!string.IsNullOrWhiteSpace(driver.Gender)) acord90FLFields.Driver_RelationshipCode_F = driver.Relationship.Substring(0, 1);
                            acord90FLFields.Driver_TaxIdentifier_F = Encryption.DecryptIt(driver.SSN);

                            // Driver's Accident Loop
                            if (!accidentsNextValue)
                            {
                                // The sixth driver's violations can reach a slot only if fewer
                                // than five were recorded for drivers 1 to 5.
                                for (int dv = 0; dv < driver.DriverViolationsList?.Count; dv++)
                                {
                                    var dvl = driver.DriverViolationsList[dv];
                                    if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_A))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_A = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_A = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_A = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_A = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_A = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_A = "N";
                                    }
                                    else if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_B))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_B = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_B = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_B = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_B = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_B = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_B = "N";
                                    }
                                    else if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_C))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_C = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_C = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_C = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_C = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_C = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_C = "N";
                                    }
                                    else if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_D))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_D = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_D = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_D = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_D = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_D = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_D = "N";
                                    }
                                    else if (string.IsNullOrWhiteSpace(acord90FLFields.AccidentConviction_DriverProducerIdentifier_E))
                                    {
                                        acord90FLFields.AccidentConviction_DriverProducerIdentifier_E = val;
                                        acord90FLFields.AccidentConviction_IncidentDate_E = dvl.ViolationDate;
                                        acord90FLFields.AccidentConviction_IncidentDescription_E = dvl.Violation;
                                        acord90FLFields.AccidentConviction_PropertyDamageAmount_E = dvl.ClaimAmountPD;
                                        if (dvl.Violation == "Felony Involving a Motor Vehicle" || dvl.Violation == "Vehicular Manslaughter") acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_E = "Y"; else acord90FLFields.AccidentConviction_BodilyInjuryOrDeathCode_E = "N";
                                    }
                                    else
                                    {
                                        // An overflow on the last row only sets the flag, since no
                                        // driver follows to be affected.
                                        accidentsNextValue = true;
                                        break;
                                    }
                                }
                            }

                            //Questions
                            if (driver.Occupation == "Government/Military" && acord90FLFields.PersonalDriver_Question_AAICode_A != "Y")
                            {
                                acord90FLFields.PersonalDriver_Question_AAICode_A = "Y";
                                acord90FLFields.Driver_ProducerIdentifier_J = val;
                            }
                            if (driver.SuspendRevoked5 == "Yes" && acord90FLFields.PersonalDriver_Question_AAJCode_A != "Y")
                            {
                                acord90FLFields.PersonalDriver_Question_AAJCode_A = "Y";
                                acord90FLFields.Driver_ProducerIdentifier_K = val;
                            }
                            // After case 5 the switch ends. Indexes 6 and up, possible only when
                            // lead.Drivers had seven or more entries, are passed over.
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // The log line names the form through AcordFormIdExtensions.ToString(Form_90FL),
                // and the message passed to Logging.writeLog carries only e.Message, so neither
                // the exception type nor the stack trace is included.
                Logging.writeLog($"Error while getting ACORD {PrinoNo.ACORD.AcordFormIdExtensions.ToString(PrinoNo.ACORD.AcordFormId.Form_90FL)}: " + e.Message, LogFileName);
                // The partly filled object is discarded and replaced by a new empty one, so this
                // path never returns a half-filled form. The assignment inside the return has no
                // further effect, since the method ends here.
                return acord90FLFields = new PrinoNo.ACORD.Acord90FLFields();
            }
            // Normal completion returns the object filled above. Fields whose conditions were not
            // met keep whatever values a new Acord90FLFields holds.
            return acord90FLFields;
        }
    }
}
