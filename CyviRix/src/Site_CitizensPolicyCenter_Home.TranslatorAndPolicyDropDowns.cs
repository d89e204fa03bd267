/*
 * Translates the shared client and home (ho) intake values into the carrier's own dropdown texts,
 * storing each result in a field of the partial class for later use. CarrierSpecificTranslator
 * runs the private mapping helpers in a fixed order, and several helpers read fields set by
 * earlier steps instead of their parameters. For example, GetPerilsToQuote sets windOnly before
 * GetHurricaneDeductible uses it, and policyType must be set before GetCoverageBPct and
 * GetOccupiedStatus read it. Notes for the user collect in pqMessages and addDesc. The translator
 * returns false to stop the quote for an FMAP lead or when no wind mitigation chart applies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed partial class Site_CitizensPolicyCenter_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Fills every translated field from client, CLI and ho, and returns true when the quote
        /// can go on. The steps must stay in this order because later helpers read fields that
        /// earlier ones set: policyType feeds coverage E, residence, occupancy, usage and
        /// construction; the mapped deductibles feed CalculateCoveragesAndDeductibles;
        /// roofDeckAttachment feeds three later wind mitigation lookups. A false return happens
        /// only for an FMAP lead source or a WindMitFeatureChart of None. A blank policyType from
        /// GetPolicyType does not stop the run here.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {

            // Any lead source containing "FMAP-" ends the run at once: a zero quote carrying the
            // explanation is created, and no field below is set.
            if (!string.IsNullOrEmpty(client.LeadSource) && client.LeadSource.Contains("FMAP-"))
            {
                Logging.writeLog("Quote can not be run at this time due to this being a lead from the FMAP System.", LogFileName);
                CreateZeroQuote("Quote can not be run at this time. Please verify if this lead is currently insured by Citizens before resubmitting. Lead Source indicates it is an FMAP Lead.");
                return false;
            }
            // Only the text before the first '*' in the agency id is kept, so "1234*B" becomes
            // "1234". A blank AgencyId leaves agentCode unchanged.
            if (!string.IsNullOrWhiteSpace(CLI.AgencyId))
            {
                agentCode = CLI.AgencyId;
                if (agentCode.Contains("*"))
                    agentCode = agentCode.Split('*')[0];
            }
            // These three helpers only map fixed texts, and any unrecognised or null input falls
            // back to a default value.
            accountType = GetAccountType(client.EntityType);
            clientPrefix = GetPrefix(client.NamePrefix);
            clientSuffix = GetSuffix(client.NameSuffix);
            // NOTE: Citizens uses match logic to determine which of 2 duplicate name+address insureds to use, so trim down the phone numbers to just 10 numeric
            // digits, and don't attempt to put Alt phone in the "Work Phone" or to put Work/Alt phone in the Cell#, because they try to use them to match the right client.
            #region prep for phone numbers
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber) &&
                CF.GetNumbersOnly(client.PhoneNumber).Length == 10)
            {
                // A phone is kept only when it has exactly ten digits, so a number with a leading
                // country code (eleven digits) is dropped rather than trimmed.
                phoneHome = CF.PhoneToDashes(client.PhoneNumber);
                primaryPhoneType = "Home";
            }
            if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt) &&
                CF.GetNumbersOnly(client.PhoneNumberAlt).Length == 10)
            {
                // The alternate number fills phoneWork, yet the primary type stays "Home".
                phoneWork = CF.PhoneToDashes(client.PhoneNumberAlt);
                primaryPhoneType = "Home";
            }
            if (!string.IsNullOrWhiteSpace(client.PhoneCell) &&
                CF.GetNumbersOnly(client.PhoneCell).Length == 10)
            {
                // The cell check runs last, so a valid cell number always makes "Mobile" the
                // primary type, whatever the home or alternate numbers were.
                phoneCell = CF.PhoneToDashes(client.PhoneCell);
                primaryPhoneType = "Mobile";
            }
            #endregion
            // Both emails go through CF.GetValidEMail; the co-applicant's email becomes the
            // secondary address.
            emailAddress = CF.GetValidEMail(client.EmailAddress);
            secondaryEmailAddress = CF.GetValidEMail(client.CoApplicantEmail);
            personType = GetPersonType(client.EntityType);
            entityType = GetEntityType(client.EntityType);
            // The date is first set by CF.DateSetPolicyEffectiveDate; if the difference reported
            // for it is over 30 days, it is replaced with today plus 30 days in MM/dd/yyyy format.
            propertyPolicyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, CarrierName);
            if (CF.GetDaysDifferenceFromDate(propertyPolicyEffectiveDate) > 30) propertyPolicyEffectiveDate = DateTime.Now.AddDays(30).ToString("MM/dd/yyyy");
            // Besides returning the text, GetPerilsToQuote sets windOnly when the all-other-perils
            // deductible is "Excluded", and GetHurricaneDeductible reads that flag later.
            perilsToQuote = GetPerilsToQuote(ho.AllOtherPerilsDeductible);
            // Only this exact HO-4 form text counts as contents only; any other wording leaves
            // contentsOnly false.
            contentsOnly = ho.FormType == "HO-4: Renters Policy. (Renting property and just insuring contents.)";

            // FIELD: POLICY TYPE - Based on allOtherPerilsDeductible and property type, it is safe to determine which form to use.
            structure = GetStructure(ho.StructureType, ho.FormType);
            // For wind-only plus contents-only on a mobile home, this returns an empty string and
            // has already created a zero quote and cleared valid.
            policyType = GetPolicyType(perilsToQuote, contentsOnly, structure, ho.FormType, accountType);
            // A DP-3 policy on weekly or daily rental terms adds a warning but does not stop the
            // quote.
            if (policyType.Contains("DP-3") && (ho.underwriting.RentalTerm == "Weekly" || ho.underwriting.RentalTerm == "Daily")) pqMessages += "Risk may be ineligible due to rental terms" + Environment.NewLine + Environment.NewLine;
            // The mailing and property addresses are compared ignoring case. addressSame is only
            // ever set to true here, never reset to false.
            if (client.Address.ToUpper() == ho.Address.ToUpper()) addressSame = true;

            // propertyAddress starts as the full street line and may be cut below when a unit
            // marker is split off.
            propertyAddress = ho.Address;
            #region Address 2 logic
            // The pattern matches PH, APT, UNIT or STE only where they start a word and are not
            // followed by another letter, or # anywhere in the text. For example, "PH" inside
            // "Joseph" or "STE" inside "Stetson" does not split the street line.
            if (Regex.IsMatch(propertyAddress, @"(\b(PH|APT|UNIT|STE)(?![A-Z])|#)", RegexOptions.IgnoreCase))
            {
                // Any exception raised while splitting is swallowed, and translation goes on with
                // whatever values were already assigned.
                try
                {
                    int posofRegex = -1;
                    string regexmatched = "";
                    Match m = Regex.Match(propertyAddress, @"(\b(PH|APT|UNIT|STE)(?![A-Z])|#)", RegexOptions.IgnoreCase);
                    if (m.Success)
                    {
                        posofRegex = m.Index;
                        regexmatched = m.Value;
                    }

                    // When no separate Address2 was entered, the text from the marker onward
                    // becomes address2. For "123 Main St Apt 4", the match is at "Apt", so
                    // address2 is "Apt 4"; since that is five characters or fewer it becomes "Unit
                    // Apt 4", and the street is "123 Main St".
                    if (string.IsNullOrEmpty(ho.Address2))
                    {
                        if (posofRegex != -1)
                        {
                            address2 = propertyAddress.Substring(posofRegex);
                            propertyAddress = propertyAddress.Remove(posofRegex).Trim();
                            if (address2.Trim().Length <= 5)
                                address2 = "Unit " + address2.Trim();
                        }

                    }

                    // When Address2 was entered and the street also holds a marker, the street is
                    // cut at the marker and the entered Address2 is used. It gets "Unit " in front
                    // only if it is five characters or fewer.
                    if (!string.IsNullOrEmpty(ho.Address2) && (posofRegex != -1))
                    {
                        propertyAddress = propertyAddress.Remove(posofRegex);
                        address2 = ho.Address2.Trim().Length <= 5 ? "Unit " + ho.Address2.Trim() : ho.Address2.Trim();
                    }
                }
                catch
                {
                }

            }
            else //other way to get address2
            {
                // With no marker in the street, an entered Address2 of five characters or fewer
                // such as "4B" becomes "Unit 4B". Longer values pass through trimmed.
                if (!string.IsNullOrEmpty(ho.Address2))
                {
                    if (ho.Address2.Trim().Length <= 5)
                        address2 = "Unit " + ho.Address2.Trim();
                    else
                        address2 = ho.Address2.Trim();
                }
            }

            // As a last resort, the original ho.Address (not propertyAddress) is split at the
            // first " APT ". The street keeps the text before it and address2 takes the rest, for
            // example "APT 7".
            if (string.IsNullOrWhiteSpace(address2) && propertyAddress.ToUpper().Contains(" APT "))
            {
                propertyAddress = ho.Address.Substring(0, ho.Address.ToUpper().IndexOf(" APT ")).Trim();
                address2 = ho.Address.Substring(ho.Address.ToUpper().IndexOf(" APT ")).Trim();
            }
            #endregion

            #region FireHydrant
            // Any hydrant answer other than exactly "Within 1000 Feet", including blank, gives
            // "false".
            fireHydrantWithin1000ft = "false";
            if (ho.FireHydrant == "Within 1000 Feet")
                fireHydrantWithin1000ft = "true";
            #endregion

            // The no-prior-insurance surcharge applies when the home is uninsured or has had
            // lapses, unless it is a new purchase.
            if ((ho.CurrentlyInsured == "No" || ho.AnyLapses == "Yes") && ho.NewPurchase != "Yes")
                noPriorSurcharge = true;
            else
                noPriorSurcharge = false;
            // Protection classes outside 1–10 become 4, and a note is added to pqMessages.
            protectionClass = GetProtectionClass(ho.ProtectionClass);

            #region CoverageA
            // Coverage A for mobile homes is held between 3,000 and 250,000 by its digits. For
            // example, "$300,000" gives 300000, which is over the cap, so coverageA becomes
            // "250000" and a note is added. Other structure types pass the raw value through.
            if (ho.StructureType == "Mobile Home")
            {
                if (CF.ConvertStringToDouble(CF.GetNumbersOnly(ho.CoverageA)) > 250000)
                {
                    coverageA = "250000";
                    pqMessages = pqMessages + "\r\nCoverage A set to maximum of $250,000\r\n";
                }
                else if (CF.ConvertStringToDouble(CF.GetNumbersOnly(ho.CoverageA)) < 3000)
                {
                    coverageA = "3000";
                    pqMessages = pqMessages + "\r\nCoverage A set to minimum of $3,000\r\n";
                }
                else
                    coverageA = ho.CoverageA;
            }
            else
            {
                coverageA = ho.CoverageA;
            }
            #endregion
            // Coverage E depends on the policyType and accountType worked out above, so it cannot
            // move before them.
            coverageE = GetCoverageE(ho.CoverageE, policyType, accountType); // FIELD: COVERAGE E
            allOtherPerilsDeductible = GetAllOtherPerilsDeductible(ho.AllOtherPerilsDeductible);
            // GetHurricaneDeductible reads windOnly set by GetPerilsToQuote. GetWindHailDeductible
            // maps the hurricaneDeductible field just set, so these two lines must stay in this
            // order.
            hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible, windOnly);
            windHailDeductible = GetWindHailDeductible(ho.WindHailDeductible);
            // This rounds coverage A, derives coverage B and C, and may change both deductibles to
            // a combination that fits. It reads the coverageA, allOtherPerilsDeductible and
            // hurricaneDeductible fields set above.
            CalculateCoveragesAndDeductibles();
            replacementCost = ho.OptionalPersonalPropertyReplacementCost ? "Yes" : "No";
            sinkholeLossCoverage = ho.SinkholeCoverage ? "Yes" : "No";
            vandalism = ho.TheftVandalism ? "Yes" : "No";
            lawAndOrdinance = GetLawAndOrdinance(ho.AdditionalLawOrdinance);
            // Residence type, occupancy and usage all branch on policyType, so they must follow
            // GetPolicyType.
            residenceType = GetResidenceType(ho.StructureType, policyType);
            numberOfFamilies = GetNumberOfFamilies(ho.Families);
            occupancy = GetOccupiedStatus(ho.UsageType, policyType);   // FIELD: Occupancy
            usage = GetUsageType(ho.UsageType, ho.MonthsOwnerOccupied, policyType);
            monthsUnoccupied = GetMonthsUnoccupied(ho.MonthsOwnerOccupied, ho.UsageType);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            sprinklers = GetSprinklers(ho.Sprinklers);

            if (ho.StructureType == "Mobile Home")
            {
                // The details are fetched using the agency database name and the client id. If
                // nothing comes back, mhSurcharge and mhANSI stay "false" and mhLocation is not
                // set.
                mh = QRFrontDoorClient.GetMobileHomeDetails(QRGlobals.agency.DatabaseName, QRGlobals.client.Id.ToString());
                #region MH surcharge
                mhSurcharge = "false";
                mhANSI = "false";

                if (mh != null)
                {
                    // The surcharge applies when the home is 36 to 50 years old and neither
                    // electrical nor heating was updated. An update counts as missing when its
                    // year is blank, equals the year built, or gives a negative year difference.
                    // For example, a 40-year-old home with no update years entered is surcharged.
                    if (CF.GetYearsDifferenceFromYear(ho.YearBuilt) >= 36 && CF.GetYearsDifferenceFromYear(ho.YearBuilt) <= 50 &&
                        (string.IsNullOrEmpty(ho.UpdateElectricalYear) || ho.UpdateElectricalYear == ho.YearBuilt || CF.GetYearsDifferenceFromYear(ho.UpdateElectricalYear) < 0) &&
                        (string.IsNullOrEmpty(ho.UpdateHeatingYear) || ho.UpdateHeatingYear == ho.YearBuilt || CF.GetYearsDifferenceFromYear(ho.UpdateHeatingYear) < 0))
                    {
                        mhSurcharge = "true";
                        pqMessages = pqMessages + "\r\nOlder Mobile Home Surcharged applied due to risk age and not updated electrical wiring and heating.\r\n";

                    }
                    mhANSI = mh.ANSI ? "true" : "false";
                    mhLocation = GetMHLocation(mh.Location);
                }
                #endregion
            }
            stories = GetStories(ho.Stories);
            // Single family homes and mobile homes are always one unit. When there is one unit,
            // there is also one unit per firewall, so the entered firewall count is ignored.
            if (ho.StructureType == "Single Family" || ho.StructureType == "Mobile Home") unitsInBuilding = "1";
            else unitsInBuilding = GetUnitsInBuilding(ho.UnitsInBuilding);
            constructionType = GetConstruction(ho.Construction, policyType);
            if (unitsInBuilding == "1") unitsInFirewall = "1";
            else unitsInFirewall = GetUnitsInFirewall(ho.UnitsInFirewall);
            #region BCEG
            bceg = GetBCEG(ho.BCEG);
            #endregion
            // Building type is worked out from the units and stories just set, and the chart also
            // depends on policy type, year built and county.
            buildingType = GetBuildingType(unitsInBuilding, stories);
            windMitFeatureChart = GetWindMitFeatureChart(policyType, buildingType, ho.YearBuilt, ho.County);
            Logging.writeLog($"WindMitFeatureChart = '{windMitFeatureChart}", LogFileName);
            // No matching chart stops the quote, and the wind mitigation fields below are left
            // unset.
            if (windMitFeatureChart == WindMitFeatureChart.None)
                return false;

            #region Wind Mitigation
            // Without a wind mitigation form every feature is "Unknown". The only exception is
            // opening protection, which is "Class A" when the chart is
            // TypeC_2002_And_Later_Miami_Broward.
            if (!ho.HaveWindMitForm)
            {
                roofCover = "Unknown";
                roofDeckAttachment = "Unknown";
                roofWallConnection = "Unknown";
                secondaryWaterResistance = "Unknown";
                openingProtection = (windMitFeatureChart == WindMitFeatureChart.TypeC_2002_And_Later_Miami_Broward ? "Class A" : "Unknown");
                windSpeed = "Unknown";
                windDesign = "Unknown";
            }
            else
            {
                // roofDeckAttachment is translated first because the roof-wall connection,
                // secondary water resistance, wind speed and wind design lookups all take it as
                // input.
                roofCover = GetRoofCovering(ho.RoofCovering, windMitFeatureChart, policyType, null);
                roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment, windMitFeatureChart);
                roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection, roofDeckAttachment, windMitFeatureChart);
                secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance, roofDeckAttachment, windMitFeatureChart);
                openingProtection = GetOpeningProtection(ho.OpeningProtection, windMitFeatureChart);
                windSpeed = GetWindSpeed(ho.WindSpeedDesign, roofDeckAttachment, windMitFeatureChart, policyType);
                windDesign = GetWindDesign(ho.WindSpeedDesign, roofDeckAttachment, windMitFeatureChart);
            }
            #endregion
            roofShape = GetRoofShape(ho.RoofShape);
            // For DP-3 policies, an entered proof of primary residency wins. Otherwise a
            // hands-free run falls back to the redacted driver's license text, and a
            // non-hands-free run leaves the field as it was.
            if (policyType.Contains("DP-3"))
            {
                if (!string.IsNullOrWhiteSpace(proofOfPrimaryResidencyForDP3))
                    proofOfPrimaryResidency = proofOfPrimaryResidencyForDP3;

                if (handsFree && string.IsNullOrWhiteSpace(proofOfPrimaryResidencyForDP3))
                    proofOfPrimaryResidency = "Redacted Florida Drivers License";
            }

            return true;
        }
        /// <summary>
        /// Maps the mobile home location answer to the carrier's text. Any unmatched value,
        /// including null, is treated as an approved park.
        /// </summary>
        private string GetMHLocation(string Submitted)
        {
            switch (Submitted)
            {
                case "Park":
                    return "In an Approved Park";
                case "Subdivision":
                    return "In a Subdivision";
                case "Not in Park or Subdivision":
                    return "Not in an Approved Park or Subdivision";
                default:
                    return "In an Approved Park";
            }
        }
        #region handsfree drop downs
        /// <summary>
        /// Corporation, Entity, INC and LLC map to "Company". Individual, Estate, Trust and
        /// anything else map to "Person". The "Company" value later sends unit owners to DP-3 C and
        /// removes coverage E.
        /// </summary>
        private string GetAccountType(string _entityType)
        {
            switch (_entityType)
            {
                case "Individual":
                    return "Person";
                case "Corporation":
                    return "Company";
                case "Entity":
                    return "Company";
                case "INC":
                    return "Company";
                case "Estate":
                    return "Person";
                case "LLC":
                    return "Company";
                case "Trust":
                    return "Person";
                default:
                    return "Person";
            }
        }
        /// <summary>
        /// Recognised titles are rewritten to the carrier's spelling, for example "Rev." to "Rev"
        /// and "Hon." to "Honorable". Father, Prof. and anything unknown give an empty prefix.
        /// </summary>
        private string GetPrefix(string Submitted)
        {
            switch (Submitted)
            {
                case "Mr.":
                    return "Mr.";
                case "Mrs.":
                    return "Mrs.";
                case "Ms.":
                    return "Ms.";
                case "Miss":
                    return "Miss";
                case "Rev.":
                    return "Rev";
                case "Hon.":
                    return "Honorable";
                case "Dr.":
                    return "Dr.";
                case "Father":
                    return "";
                case "Prof.":
                    return "";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Suffixes are rewritten to the carrier's spelling, such as "Esq." to "Esq" and "Ph.D." to
        /// "PhD". D.D.S. and unknown values give an empty suffix.
        /// </summary>
        private string GetSuffix(string Submitted)
        {
            switch (Submitted)
            {
                case "I":
                    return "I";
                case "II":
                    return "II";
                case "III":
                    return "III";
                case "IV":
                    return "IV";
                case "Sr.":
                    return "Sr.";
                case "Jr.":
                    return "Jr.";
                case "Esq.":
                    return "Esq";
                case "D.D.S.":
                    return "";
                case "M.D.":
                    return "M.D.";
                case "Ph.D.":
                    return "PhD";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Only Trust gives "Trustee". Every other entity type, including companies and null, is
        /// treated as "Individual".
        /// </summary>
        private string GetPersonType(string _entityType)
        {
            switch (_entityType)
            {
                case "Individual":
                    return "Individual";
                case "Corporation":
                    return "Individual";
                case "Entity":
                    return "Individual";
                case "INC":
                    return "Individual";
                case "Estate":
                    return "Individual";
                case "LLC":
                    return "Individual";
                case "Trust":
                    return "Trustee";
                default:
                    return "Individual";
            }
        }
        /// <summary>
        /// Entity and INC both become "Other". Unknown values fall back to the individual / sole
        /// proprietor text.
        /// </summary>
        private string GetEntityType(string _entityType)
        {
            switch (_entityType)
            {
                case "Individual":
                    return "Individual / Sole Proprietor";
                case "Corporation":
                    return "Privately Held Corporation";
                case "Entity":
                    return "Other";
                case "INC":
                    return "Other";
                case "Estate":
                    return "Estate";
                case "LLC":
                    return "LLC";
                case "Trust":
                    return "Trust";
                default:
                    return "Individual / Sole Proprietor";
            }
        }

        /// <summary>
        /// Sets windOnly as a side effect when the deductible is "Excluded". It never sets windOnly
        /// back to false, so the flag keeps any earlier true value.
        /// </summary>
        private string GetPerilsToQuote(string allOtherPerilsDeductible)
        {
            if (allOtherPerilsDeductible == "Excluded")
            {
                windOnly = true;
                return "Wind-Only";
            }
            else
            {
                return "Multiperil";
            }
        }
        /// <summary>
        /// An HO-6 form always means "Unit Owner", whatever the structure type. Otherwise only
        /// Condo and Mobile Home differ from the "Dwelling" default.
        /// </summary>
        private string GetStructure(string structureType, string formType)
        {
            if (formType == "HO-6: Condo Owners Policy")
                return "Unit Owner";

            switch (structureType)
            {
                case "Single Family":
                    return "Dwelling";
                case "Townhouse (End Unit)":
                    return "Dwelling";
                case "Townhouse (Center Unit)":
                    return "Dwelling";
                case "Rowhouse(End Unit)":
                    return "Dwelling";
                case "Rowhouse(Center Unit)":
                    return "Dwelling";
                case "Duplex":
                    return "Dwelling";
                case "Triplex":
                    return "Dwelling";
                case "Quadplex":
                    return "Dwelling";
                case "Apartment":
                    return "Dwelling";
                case "Condo":
                    return "Unit Owner";
                case "Mobile Home":
                    return "Mobile Home";
                default:
                    return "Dwelling";
            }
        }
        /// <summary>
        /// Chooses the carrier policy form in this order: perils (wind-only or multiperil), then
        /// contents only, then structure, then the entered form type. For example, multiperil, not
        /// contents only, "Unit Owner", form "HO-6: Condo Owners Policy" and account "Company"
        /// returns DP-3 C. It also appends a note to addDesc and sets PQ.FormType to DP3. The same
        /// inputs with "Person" return HO-6.
        /// </summary>
        private string GetPolicyType(string perilsToQuote, bool contentsOnly, string structure, string formType, string _accountType)
        {
            switch (perilsToQuote)
            {
                case "Wind-Only":
                    // Wind-only contents cover exists only as HW-4. A mobile home gets a zero
                    // quote, valid is set to false and an empty string is returned.
                    if (contentsOnly)
                    {
                        switch (structure)
                        {
                            case "Mobile Home":
                                CreateZeroQuote("Policy Type not available for a Wind Only + Contents Only Policy on Mobile Homes");
                                valid = false;
                                return "";
                            case "Dwelling":
                                return "HW-4 Homeowners 4 - Contents Wind-Only Form";
                            default:
                                return "HW-4 Homeowners 4 - Contents Wind-Only Form";
                        }
                    }

                    switch (structure)
                    {
                        case "Unit Owner":
                            return "HW-6 Homeowners 6 - Unit Owners Wind-Only Form";
                        case "Mobile Home":
                            if (formType == "MDP: Mobile Home Dwelling Fire/Renters")
                                return "MD-1 Mobile Home Dwelling Property 1 - Wind-Only Form";
                            return "MW-2 Mobile Homeowners 2 - Wind-Only";
                        case "Dwelling":
                        default:
                            // Dwelling-fire forms (DP-3 or DP-1) take the DW-2 wind-only form;
                            // every other dwelling form takes HW-2.
                            if (formType == "DP-3 Dwelling Fire/Renters" || formType == "DP-1: Dwelling Fire (Basic)")
                                return "DW-2 Dwelling Property 2 - Wind-Only Form";
                            return "HW-2 Homeowners 2 - Wind-Only Form";
                    }
                case "Multiperil":
                default:
                    // Multiperil contents only gives MHO-4 for mobile homes and HO-4 for every
                    // other structure.
                    if (contentsOnly)
                    {
                        switch (structure)
                        {
                            case "Mobile Home":
                                return "MHO-4 Mobile Homeowners 4 - Contents Broad Form";
                            default:
                                return "HO-4 Homeowners 4 - Contents Broad Form";
                        }
                    }
                    switch (structure)
                    {
                        case "Unit Owner":
                            // For unit owners, an explicit DP-1 or DP-3 form wins. Otherwise the
                            // account type decides between DP-3 C and HO-6.
                            if (formType == "DP-1: Dwelling Fire (Basic)")
                            {
                                return "DP-1 C Dwelling Property 1 - Basic Form (Unit Owners)";
                            }
                            
                            if (formType == "DP-3 Dwelling Fire/Renters")
                            {
                                return "DP-3 C Dwelling Property 3 - Special Form (Unit Owners)";
                            }

                            switch (_accountType)
                            {
                                case "Company":
                                    addDesc = addDesc + " Non-Individual quoted as DP-3 C.";
                                    PQ.FormType = FormType.DP3;
                                    return "DP-3 C Dwelling Property 3 - Special Form (Unit Owners)";
                                case "Person":
                                    return "HO-6 Homeowners 6 - Unit-Owners Form";
                                default:
                                    return "HO-6 Homeowners 6 - Unit-Owners Form";
                            }
                        case "Mobile Home":
                            if (formType == "MDP: Mobile Home Dwelling Fire/Renters")
                            {
                                return "MDP-1 D Mobile Home Dwelling Property 1 - Basic Form (Dwelling)";
                            }
                            return "MHO-3 Mobile Homeowners 3 - Special Form";
                        case "Dwelling":
                        default:
                            // For dwellings, DP-1, DP-3 and HO-8 forms map to their own policies,
                            // and every other form text gives HO-3.
                            if (formType == "DP-1: Dwelling Fire (Basic)")
                            {
                                return "DP-1 D Dwelling Property 1 - Basic Form (Dwelling)";
                            }

                            if (formType == "DP-3 Dwelling Fire/Renters")
                            {
                                return "DP-3 D Dwelling Property 3 - Special Form (Dwelling)";
                            }

                            if (formType == "HO-8: Actual Cash Value")
                                return "HO-8 Homeowners 8 - Modified Coverage Form";
                            else
                                return "HO-3 Homeowners 3 - Special Form";
                    }
            }
        }

        /// <summary>
        /// Only the exact texts "1" to "10" pass through. Anything else, including blank or "01",
        /// becomes "4" and adds a note to pqMessages.
        /// </summary>
        private string GetProtectionClass(string protectionClass)
        {
            switch (protectionClass)
            {
                case "1":
                    return "1";
                case "2":
                    return "2";
                case "3":
                    return "3";
                case "4":
                    return "4";
                case "5":
                    return "5";
                case "6":
                    return "6";
                case "7":
                    return "7";
                case "8":
                    return "8";
                case "9":
                    return "9";
                case "10":
                    return "10";
                default:
                    pqMessages = pqMessages + "\r\nProtection Class set to 4 to complete quote\r\n";
                    return "4";
            }
        }
        #region All Other Perils Deductible
        /// <summary>
        /// Works only on fields: coverageA, the mapped deductibles and ho. It must run after those
        /// are set. It may rewrite allOtherPerilsDeductible and hurricaneDeductible, and may set
        /// ho.RCE.
        /// </summary>
        private void CalculateCoveragesAndDeductibles()
        {
            // Coverage A = Rounded Up.  Also, Coverage C should be calculated based on %'s entered.
            coverageA = CF.RoundUp(CF.GetNumbersOnly(coverageA), 100);
            string _coveragePercentB;
            // A blank or "Custom" coverage B percentage is derived by CF from coverage A and the
            // entered coverage B amount. That percentage is then snapped to a carrier option by
            // GetCoverageBPct.
            if (string.IsNullOrWhiteSpace(ho.CoverageBPercent) || ho.CoverageBPercent == "Custom")
                _coveragePercentB = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
            else
                _coveragePercentB = ho.CoverageBPercent;
            coverageBPct = GetCoverageBPct(_coveragePercentB);
            // A coverage C percentage is applied to coverage A only when one is chosen and
            // coverage A is not "0". Otherwise the digits of the entered coverage C amount are
            // used.
            if (!string.IsNullOrWhiteSpace(ho.CoverageCPercent) && ho.CoverageCPercent != "Custom" && coverageA != "0")
                coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent);
            else
                coverageC = CF.GetNumbersOnly(ho.CoverageC);
            // HO-6 and HO-4 forms get a coverage C floor of 6000 before the general minimum check
            // by GetMinimumCoverageC.
            if ((ho.FormType.Contains("HO-6") || ho.FormType.Contains("HO-4")) && CF.ConvertStringToInteger(coverageC) < 6000) coverageC = "6000";
            coverageC = GetMinimumCoverageC(coverageA, coverageC);

            // Percentage-based Deductibles
            if (hurricaneDeductible != "Wind Excluded" && ho.AllOtherPerilsDeductible != "Excluded")
            {
                // The combination search runs only when neither wind nor all other perils is
                // excluded. For condos, coverage C replaces coverage A as the value the
                // deductibles are measured against.
                double[] hurricaneOptions = GetHurricaneOptionsAvailable();
                double[] aopOptions = GetAOPOptionsAvailable();
                string _coverageA_AOP = coverageA;
                if (ho.StructureType == "Condo")
                {
                    _coverageA_AOP = coverageC;
                }

                if (!string.IsNullOrWhiteSpace(_coverageA_AOP) && CF.ConvertStringToInteger(_coverageA_AOP) > 0)
                {
                    // CF.GetBestAOPWindCombo returns the chosen AOP deductible as Item1 and the
                    // hurricane deductible as Item2.
                    Tuple<string, string> _oAll = CF.GetBestAOPWindCombo(aopOptions, hurricaneOptions, _coverageA_AOP, allOtherPerilsDeductible, hurricaneDeductible);

                    allOtherPerilsDeductible = _oAll.Item1;
                    hurricaneDeductible = _oAll.Item2;
                    // A comma is inserted after the first digit of any value longer than three
                    // characters, so "2500" becomes "2,500".
                    if (allOtherPerilsDeductible.Length > 3)
                        allOtherPerilsDeductible = allOtherPerilsDeductible.Insert(1, ",");
                    // Only bare "2", "5" and "10" get a percent sign; dollar values such as "500"
                    // stay as they are.
                    if (hurricaneDeductible == "2" || hurricaneDeductible == "5" || hurricaneDeductible == "10")
                        hurricaneDeductible = hurricaneDeductible + "%";
                }
                else
                {
                    // With no usable coverage value, non-condo risks have RCE switched on and
                    // addDesc records it. Condos, and risks where RCE is already on, are left
                    // alone.
                    if (ho.StructureType != "Condo" && !ho.RCE)
                    {
                        ho.RCE = true;
                        addDesc += " RCE forced to complete quote";
                    }
                }
            }
        }
        #endregion
        #region Coverage B Percentages
        /// <summary>
        /// Reads the policyType field, not a parameter, so it must run after GetPolicyType. Mobile
        /// home forms never go below 10% and default to 20%. Other forms turn 1% into 2% and
        /// default to 2%.
        /// </summary>
        private string GetCoverageBPct(string coverageBPercent)
        {
            if (policyType.Contains("Mobile Home"))
            {
                switch (coverageBPercent)
                {
                    case "0% - Excluded":
                        return "10%";
                    case "1%":
                        return "10%";
                    case "2%":
                        return "10%";
                    case "5%":
                        return "10%";
                    case "10%":
                        return "10%";
                    case "15%":
                        return "15%";
                    case "20%":
                        return "20%";
                    default:
                        return "20%";
                }
            }
            else
            {
                switch (coverageBPercent)
                {
                    case "0% - Excluded":
                        return "0%";
                    case "1%":
                        return "2%";
                    case "2%":
                        return "2%";
                    case "5%":
                        return "5%";
                    case "10%":
                        return "10%";
                    case "15%":
                        return "15%";
                    case "20%":
                        return "20%";
                    default:
                        return "2%";
                }
            }
        }
        #endregion
        #region CoverageE
        /// <summary>
        /// Only DP-3, DP-1 and DW-2 forms carry coverage E; any other or blank policy type returns
        /// an empty string. A company account also returns empty, and adds a note unless "$0" was
        /// asked for.
        /// </summary>
        private string GetCoverageE(string coverageE, string _policyType, string _accountType)
        {
            if (string.IsNullOrWhiteSpace(_policyType))
                return "";

            if (!_policyType.Contains("DP-3") && !_policyType.Contains("DP-1") && !_policyType.Contains("DW-2"))
                return "";

            if (_accountType == "Company")
            {
                if (ho.CoverageE != "$0")
                    pqMessages = pqMessages + "Liability excluded on quote based on Entity type of " + client.EntityType + "." + Environment.NewLine;
                return "";
            }

            // "$0" gives "0". Every other amount, including any above $100,000 and unknown values,
            // is capped at "100,000".
            switch (coverageE)
            {
                case "$0":
                    return "0";
                case "$100,000":
                    return "100,000";
                case "$200,000":
                    return "100,000";
                case "$300,000":
                    return "100,000";
                case "$400,000":
                    return "100,000";
                case "$500,000":
                    return "100,000";
                case "$1,000,000":
                    return "100,000";
                default:
                    return "100,000";
            }
        }
        #endregion
        /// <summary>
        /// Entered amounts are snapped to the carrier's choices. $100 goes up to 500; $5,000 and
        /// every percentage become 2,500; Excluded gives an empty string; anything unknown gives
        /// 1,000.
        /// </summary>
        private string GetAllOtherPerilsDeductible(string _allOtherPerilsDeductible)
        {
            switch (_allOtherPerilsDeductible)
            {
                case "$100":
                    return "500";
                case "$500":
                    return "500";
                case "$1,000":
                    return "1,000";
                case "$2,500":
                    return "2,500";
                case "$5,000":
                    return "2,500";
                case "1%":
                case "2%":
                case "5%":
                    return "2,500";
                case "Excluded":
                    return "";
                default:
                    return "1,000";
            }
        }
        private string GetHurricaneDeductible(string _hurricaneDeductible, bool _windOnly)
        {
            // On wind-only policies, wind cannot be excluded, so "Excluded" becomes 2%. Flat
            // dollar amounts all become 500, and 3% is kept.
            if (_windOnly)
            {
                switch (_hurricaneDeductible)
                {
                    case "Excluded":
                        return "2%";
                    case "$500":
                        return "500";
                    case "$1,000":
                        return "500";
                    case "$2,500":
                        return "500";
                    case "$5,000":
                        return "500";
                    case "1%":
                        return "2%";
                    case "2%":
                        return "2%";
                    case "3%":
                        return "3%";
                    case "5%":
                        return "5%";
                    case "10%":
                        return "10%";
                    default:
                        return "2%";
                }
            }

            // On multiperil policies, "Excluded" becomes "Wind Excluded", which later skips the
            // deductible search. Here 3% drops to 2%, unlike the wind-only table.
            switch (_hurricaneDeductible)
            {
                case "Excluded":
                    return "Wind Excluded";
                case "$500":
                    return "500";
                case "$1,000":
                    return "500";
                case "$2,500":
                    return "500";
                case "$5,000":
                    return "500";
                case "1%":
                    return "2%";
                case "2%":
                    return "2%";
                case "3%":
                    return "2%";
                case "5%":
                    return "5%";
                case "10%":
                    return "10%";
                default:
                    return "2%";
            }
        }
        /// <summary>
        /// The value mapped comes from the hurricaneDeductible field, not from the parameter. Both
        /// "Excluded" and "Wind Excluded" give "Wind Excluded", and 10% becomes 5%.
        /// </summary>
        private string GetWindHailDeductible(string _windHailDeductible)
        {
            switch (hurricaneDeductible)
            {
                case "Excluded":
                case "Wind Excluded":
                    return "Wind Excluded";
                case "500":
                    return "500";
                case "$500":
                    return "500";
                case "$1,000":
                    return "500";
                case "$2,000":
                    return "500";
                case "$2,500":
                    return "500";
                case "$5,000":
                    return "500";
                case "1%":
                    return "2%";
                case "2%":
                    return "2%";
                case "3%":
                    return "3%";
                case "5%":
                    return "5%";
                case "10%":
                    return "5%";
                default:
                    return "2%";
            }
        }
        /// <summary>
        /// 10% is raised to 25%, and any unknown or blank value defaults to 25%.
        /// </summary>
        private string GetLawAndOrdinance(string additionalLawOrdinance)
        {
            switch (additionalLawOrdinance)
            {
                case "10%":
                    return "25%";
                case "25%":
                    return "25%";
                case "50%":
                    return "50%";
                default:
                    return "25%";
            }
        }
        /// <summary>
        /// Apartments and condos depend on the chosen policy form: DP-3, DW-2 and DP-1 D give
        /// "Apartment Complex"; HO-6, HW-6 and DP-1 C give "Unit Owner"; anything else, including
        /// blank, gives "Dwelling".
        /// </summary>
        private string GetResidenceType(string structureType, string _policyType)
        {
            switch (structureType)
            {
                case "Single Family":
                    return "Dwelling";
                case "Townhouse (End Unit)":
                    return "Townhouse or Rowhouse";
                case "Townhouse (Center Unit)":
                    return "Townhouse or Rowhouse";
                case "Rowhouse(End Unit)":
                    return "Townhouse or Rowhouse";
                case "Rowhouse(Center Unit)":
                    return "Townhouse or Rowhouse";
                case "Duplex":
                    return "Dwelling";
                case "Triplex":
                    return "Dwelling";
                case "Quadplex":
                    return "Dwelling";
                case "Apartment":
                case "Condo":
                    if (string.IsNullOrWhiteSpace(_policyType))
                        return "Dwelling";
                    if (_policyType.Contains("DP-3") || _policyType.Contains("DW-2") || _policyType.Contains("DP-1 D"))
                        return "Apartment Complex";
                    if (_policyType.Contains("HO-6") || _policyType.Contains("HW-6") || _policyType.Contains("DP-1 C"))
                        return "Unit Owner";
                    return "Dwelling";
                case "Mobile Home":
                    return "Dwelling";
                default:
                    return "Dwelling";
            }
        }
        /// <summary>
        /// Counts of 5 to 9 are capped at 4, and any other value, including blank, gives 1.
        /// </summary>
        private string GetNumberOfFamilies(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return "1";
                case "2":
                    return "2";
                case "3":
                    return "3";
                case "4":
                    return "4";
                case "5":
                    return "4";
                case "6":
                    return "4";
                case "7":
                    return "4";
                case "8":
                    return "4";
                case "9":
                    return "4";
                default:
                    return "1";
            }
        }
        /// <summary>
        /// Reads the policyType field instead of the _policyType parameter. A vacant home on an
        /// MW-2 or MD-1 form is reported as "Owner Occupied".
        /// </summary>
        private string GetOccupiedStatus(string usageType, string _policyType)
        {
            switch (usageType)
            {
                case "Primary":
                    return "Owner Occupied";
                case "Secondary":
                    return "Owner Occupied";
                case "Seasonal":
                    return "Owner Occupied";
                case "Rental":
                    return "Tenant Occupied";
                case "Vacant":
                    if (policyType.Contains("MW-2") || policyType.Contains("MD-1"))
                        return "Owner Occupied";
                    return "Vacant";
                default:
                    return "Owner Occupied";
            }
        }
        /// <summary>
        /// Secondary and seasonal use on DW-2, HW-6, MW-2 and MD-1 forms give "Seasonal". Other
        /// forms map seasonal use by the months-occupied answer: "9 months or more" and "4 - 8
        /// months" give the 3-6 month option, "0 - 3 months" gives the over-6 option, and unknown
        /// values give 3-6.
        /// </summary>
        private string GetUsageType(string usageType, string monthsOccupied, string _policyType)
        {
            switch (usageType)
            {
                case "Primary":
                    return "Primary";
                case "Secondary":
                    if (_policyType.Contains("DW-2") || _policyType.Contains("HW-6") || _policyType.Contains("MW-2") || _policyType.Contains("MD-1"))
                        return "Seasonal";
                    return "Secondary";
                case "Seasonal":
                    if (_policyType.Contains("DW-2") || _policyType.Contains("HW-6") || _policyType.Contains("MW-2") || _policyType.Contains("MD-1"))
                        return "Seasonal";
                    switch (monthsOccupied)
                    {
                        case "9 months or more":
                            return "Seasonal(3-6 months)";
                        case "4 - 8 months":
                            return "Seasonal(3-6 months)";
                        case "0 - 3 months":
                            return "Seasonal(>6 months)";
                        default:
                            return "Seasonal(3-6 months)";
                    }
                // Rental on an HO-4 contents form is reported as "Primary". Other rentals become
                // "Rental Property", and vacant or unknown usage becomes "Primary".
                case "Rental":
                    if (_policyType.Contains("HO-4"))
                        return "Primary";
                    return "Rental Property";
                case "Vacant":
                    return "Primary";
                default:
                    return "Primary";
            }
        }
        #endregion
    }
}
