/*
 * Moves form data into and between two object models. Answer dictionaries and configured defaults
 * are filtered by form section, matched by field name and, with one exception, written only into
 * blank strings, false flags or empty lists, so whichever source reaches a field first keeps it.
 * Answers run inside a per-entry try block that swallows failures, while defaults have no catch
 * and their errors reach the caller. Paired ToQRFrontDoor and ToQRDesktop methods copy each type
 * member by member. For HO, auto policy, auto and driver, Options is filled on the desktop source
 * before export and read back with SetValuesFromOptions after import.
 */
using Newtonsoft.Json;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix.EllaNia
{
    /// <summary>
    /// Extension methods that move values between captured form answers, configured defaults, the
    /// desktop model in CyviRix and the front-door model in this namespace. The fill methods only
    /// write into empty targets, so values already present always win over answers and defaults.
    /// </summary>
    public static class QRFrontDoorExtensions
    {
        /// <summary>
        /// Accepts either the long dropdown label or the short code for each form. Anything not
        /// listed, including null and the empty string, falls to the default case and becomes HO3
        /// rather than throwing, so a typo in a label silently quotes as HO3.
        /// </summary>
        public static FormType ToFormType(this string _string)
        {
            // A null string does not throw here; the switch simply matches no case and falls to
            // the default.
            switch(_string)
            {
                // Long labels are matched character for character, spacing and punctuation
                // included, and short codes only in upper case. So "HO-3: Home Owners Policy "
                // with a trailing space and "ho3" both miss every case. They still come back as
                // HO3, but only through the default branch below.
                case "HO-3: Home Owners Policy":
                case "HO3":
                    return FormType.HO3;
                // The renters label must include the whole parenthetical sentence. An input that
                // stops after "Renters Policy." matches nothing and returns HO3, not HO4, so a
                // shortened dropdown label changes the form without any error.
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                case "HO4":
                    return FormType.HO4;
                // Example: "HO5" and "HO-5: Comprehensive Home Owners Policy" both return HO5,
                // while "HO-5" with a hyphen but no label text returns HO3.
                case "HO-5: Comprehensive Home Owners Policy":
                case "HO5":
                    return FormType.HO5;
                case "HO-6: Condo Owners Policy":
                case "HO6":
                    return FormType.HO6;
                // Each string above and below lands on exactly one enum value, and no string can
                // appear in two cases, because C# rejects duplicate case labels within one switch.
                case "DP-1: Dwelling Fire (Basic)":
                case "DP1":
                    return FormType.DP1;
                case "DP-3 Dwelling Fire/Renters":
                case "DP3":
                    return FormType.DP3;
                case "HO-8: Actual Cash Value":
                case "HO8":
                    return FormType.HO8;
                // The mobile home codes MHO and MDP need their exact upper-case spelling. A phrase
                // such as "Mobile Home" matches neither and becomes HO3.
                case "MHO: Mobile Home Owners Policy":
                case "MHO":
                    return FormType.MHO;
                case "MDP: Mobile Home Dwelling Fire/Renters":
                case "MDP":
                    return FormType.MDP;
                // For Auto and Flood the short form is a plain word and the long form adds "
                // Insurance". Either spelling returns the same value, but "auto" in lower case
                // falls to HO3 like any other unknown text.
                case "Auto":
                case "Auto Insurance":
                    return FormType.Auto;
                case "Flood":
                case "Flood Insurance":
                    return FormType.Flood;
                // From here on the short code is listed before its label, the reverse of the cases
                // above. Labels that share one body are alternatives, so their order does not
                // change the result.
                case "HW2":
                case "HW-2: Home Owners (Wind Only)":
                    return FormType.HW2;
                case "HW4":
                case "HW-4: Renters (Wind Only)":
                    return FormType.HW4;
                case "HW6":
                case "HW-6: Condo Owners (Wind Only)":
                    return FormType.HW6;
                // The wind-only forms follow the same two-way mapping. "DW2" and its label both
                // return DW2, while a lower-case "dw2" returns HO3.
                case "DW2":
                case "DW-2: Dwelling Fire (Wind Only)":
                    return FormType.DW2;
                case "MW2":
                case "MW-2: Mobile Home Owners (Wind Only)":
                    return FormType.MW2;
                case "MD1":
                case "MD-1: Mobile Home Dwelling (Wind Only)":
                    return FormType.MD1;
                // HurrGap accepts "Hurricane Gap" with a space as its long form. "HurricaneGap"
                // without the space is not listed and returns HO3.
                case "HurrGap":
                case "Hurricane Gap":
                    return FormType.HurrGap;
                // HO3 doubles as the fallback, so callers cannot tell an explicit HO3 from an
                // unrecognised value.
                default:
                    // Trace: ToFormType("HO6") gives HO6, ToFormType("HO-6") gives HO3, and
                    // ToFormType("") and ToFormType(null) both give HO3. Code that has to reject
                    // unknown input must check the text against the known labels before calling,
                    // because the result alone cannot show a miss.
                    return FormType.HO3;
            }
        }

        /// <summary>
        /// Copies captured answers into a desktop HO record without overwriting anything already
        /// set. A string target is written only while it is null, empty or whitespace. A boolean
        /// target is written only while it is false, so an answer can turn a flag on but never turn
        /// it off. Entries from sections outside the property list are ignored.
        /// </summary>
        public static void ApplyPropertyInformation(this Dictionary<QRFormField, String> propertyInformation, CyviRix.HO ho)
        {
            // An empty dictionary returns at once. A null dictionary is not guarded and throws
            // here.
            if (propertyInformation.Count == 0) return;

            // Dictionary order is not defined, but the order does not matter here: each key names
            // one field, and a field is filled only once because of the empty-target checks.
            foreach (KeyValuePair<QRFormField, String> item in propertyInformation)
            {
                // Only property, policy, coverage, underwriting, claims and inspection sections
                // feed the HO record. Client and contact sections are skipped even when a field
                // name matches one below.
                if (item.Key.Section != QRFormSection.Claims &&
                    item.Key.Section != QRFormSection.Discounts &&
                    item.Key.Section != QRFormSection.Endorsements &&
                    item.Key.Section != QRFormSection.FloodCoverages &&
                    item.Key.Section != QRFormSection.FourPointInformation &&
                    item.Key.Section != QRFormSection.PolicyDetails &&
                    item.Key.Section != QRFormSection.PropertyInformation &&
                    item.Key.Section != QRFormSection.RCEInformation &&
                    item.Key.Section != QRFormSection.SecurityInformation &&
                    item.Key.Section != QRFormSection.Underwriting &&
                    item.Key.Section != QRFormSection.WindMitigationInformation) continue;

                // Each entry gets its own try block, so one failure only loses that entry and the
                // loop carries on. Typical failures are a boolean answer other than "True" or
                // "False", a null underwriting object, or GarageList JSON that does not parse.
                try
                {
                    // Matching is exact and case-sensitive on the field name. A name with no case
                    // falls to default and is dropped without notice.
                    switch (item.Key.Name)
                    {
                        // Address text is stored raw, with no trimming. An answer of "  " written
                        // into a blank Address leaves it blank under the IsNullOrWhiteSpace test,
                        // so a later entry or a later default with real text can still fill it.
                        case "Address":
                            if (String.IsNullOrWhiteSpace(ho.Address)) ho.Address = item.Value;
                            break;
                        case "Address2":
                            if (String.IsNullOrWhiteSpace(ho.Address2)) ho.Address2 = item.Value;
                            break;
                        // City, State, Zip and County are filled independently. Nothing here
                        // checks that they agree with each other or with Address, and a filled
                        // City is kept even when the answered Zip points somewhere else.
                        case "City":
                            if (String.IsNullOrWhiteSpace(ho.City)) ho.City = item.Value;
                            break;
                        case "State":
                            if (String.IsNullOrWhiteSpace(ho.State)) ho.State = item.Value;
                            break;
                        // Zip is a string target, so leading zeros and ZIP+4 forms such as
                        // "02134-1234" are stored exactly as answered.
                        case "Zip":
                            if (String.IsNullOrWhiteSpace(ho.Zip)) ho.Zip = item.Value;
                            break;
                        case "County":
                            if (String.IsNullOrWhiteSpace(ho.County)) ho.County = item.Value;
                            break;
                        case "AccreditedBuilder":
                            // Convert.ToBoolean accepts only "True" or "False", in any case and
                            // with surrounding whitespace. A null value gives false. Text such as
                            // "Yes" or "1" throws, and the catch below discards that entry. This
                            // differs from the lenient ConvertToBoolean used for defaults.
                            if (!ho.AccreditedBuilder) ho.AccreditedBuilder = Convert.ToBoolean(item.Value);
                            break;
                        case "AccreditedBuilderName":
                            // AccreditedBuilderName is filled whatever the AccreditedBuilder flag
                            // holds. The two cases never read each other, so a name can be stored
                            // while the flag stays false, and the flag can be raised with no name.
                            if (String.IsNullOrWhiteSpace(ho.AccreditedBuilderName)) ho.AccreditedBuilderName = item.Value;
                            break;
                        case "AdditionalLawOrdinance":
                            if (String.IsNullOrWhiteSpace(ho.AdditionalLawOrdinance)) ho.AdditionalLawOrdinance = item.Value;
                            break;
                        case "AllOtherPerilsDeductible":
                            if (String.IsNullOrWhiteSpace(ho.AllOtherPerilsDeductible)) ho.AllOtherPerilsDeductible = item.Value;
                            break;
                        // AnyLapses is a string target. A stored "No" counts as filled, so an
                        // answer of "Yes" cannot replace it; only null, empty or whitespace lets
                        // the answer through. This is the string form of the flag rule, under
                        // which only false can be replaced.
                        case "AnyLapses":
                            if (String.IsNullOrWhiteSpace(ho.AnyLapses)) ho.AnyLapses = item.Value;
                            break;
                        // BasementPercentFinished is text, so "50%" keeps its percent sign, and
                        // "half" is accepted as readily as "50".
                        case "BasementPercentFinished":
                            if (String.IsNullOrWhiteSpace(ho.BasementPercentFinished)) ho.BasementPercentFinished = item.Value;
                            break;
                        case "BCEG":
                            if (String.IsNullOrWhiteSpace(ho.BCEG)) ho.BCEG = item.Value;
                            break;
                        // BillTo is text and is filled only while blank. If a default has already
                        // filled it before the answers are applied, the answer is skipped here.
                        case "BillTo":
                            if (String.IsNullOrWhiteSpace(ho.BillTo)) ho.BillTo = item.Value;
                            break;
                        case "BuildingCode":
                            if (String.IsNullOrWhiteSpace(ho.BuildingCode)) ho.BuildingCode = item.Value;
                            break;
                        case "BuildingCodeDiscount":
                            if (String.IsNullOrWhiteSpace(ho.BuildingCodeDiscount)) ho.BuildingCodeDiscount = item.Value;
                            break;
                        // BurglarAlarm and FireAlarm are strings, not flags, so answers such as
                        // "Central" or "None" are kept as text. A stored "None" counts as filled
                        // and blocks any later answer.
                        case "BurglarAlarm":
                            if (String.IsNullOrWhiteSpace(ho.BurglarAlarm)) ho.BurglarAlarm = item.Value;
                            break;
                        case "BusinessOnPremises":
                            if (String.IsNullOrWhiteSpace(ho.BusinessOnPremises)) ho.BusinessOnPremises = item.Value;
                            break;
                        case "Carpet":
                            if (String.IsNullOrWhiteSpace(ho.Carpet)) ho.Carpet = item.Value;
                            break;
                        case "CentralHeatAndAir":
                            if (String.IsNullOrWhiteSpace(ho.CentralHeatAndAir)) ho.CentralHeatAndAir = item.Value;
                            break;
                        // Claims is both a section name and a field name. The switch tests only
                        // Name, so a key named "Claims" from any accepted section reaches this
                        // case. If two keys from different sections share a name, the one
                        // enumerated first fills the field and the other finds it taken.
                        case "Claims":
                            if (String.IsNullOrWhiteSpace(ho.Claims)) ho.Claims = item.Value;
                            break;
                        case "ClaimsInfo":
                            if (String.IsNullOrWhiteSpace(ho.ClaimsInfo)) ho.ClaimsInfo = item.Value;
                            break;
                        // ComputerCoverage, like LossAssessment and FungusMold further down, is a
                        // string rather than a flag, so its answer is stored as the chosen text
                        // and is never parsed.
                        case "ComputerCoverage":
                            if (String.IsNullOrWhiteSpace(ho.ComputerCoverage)) ho.ComputerCoverage = item.Value;
                            break;
                        case "Construction":
                            if (String.IsNullOrWhiteSpace(ho.Construction)) ho.Construction = item.Value;
                            break;
                        case "ConstructionType":
                            if (String.IsNullOrWhiteSpace(ho.ConstructionType)) ho.ConstructionType = item.Value;
                            break;
                        // Coverage amounts are stored as the answered text, for example "250,000"
                        // with its comma. Nothing here parses them, rounds them or checks them
                        // against each other.
                        case "CoverageA":
                            if (String.IsNullOrWhiteSpace(ho.CoverageA)) ho.CoverageA = item.Value;
                            break;
                        case "CoverageB":
                            if (String.IsNullOrWhiteSpace(ho.CoverageB)) ho.CoverageB = item.Value;
                            break;
                        // Each percent is stored apart from its amount. Filling CoverageBPercent
                        // does not recompute CoverageB here, and a CoverageB that is already
                        // filled stays as it was even if the percent disagrees with it.
                        case "CoverageBPercent":
                            if (String.IsNullOrWhiteSpace(ho.CoverageBPercent)) ho.CoverageBPercent = item.Value;
                            break;
                        case "CoverageC":
                            if (String.IsNullOrWhiteSpace(ho.CoverageC)) ho.CoverageC = item.Value;
                            break;
                        case "CoverageCPercent":
                            if (String.IsNullOrWhiteSpace(ho.CoverageCPercent)) ho.CoverageCPercent = item.Value;
                            break;
                        case "CoverageD":
                            if (String.IsNullOrWhiteSpace(ho.CoverageD)) ho.CoverageD = item.Value;
                            break;
                        case "CoverageDPercent":
                            if (String.IsNullOrWhiteSpace(ho.CoverageDPercent)) ho.CoverageDPercent = item.Value;
                            break;
                        case "CoverageE":
                            if (String.IsNullOrWhiteSpace(ho.CoverageE)) ho.CoverageE = item.Value;
                            break;
                        case "CoverageF":
                            if (String.IsNullOrWhiteSpace(ho.CoverageF)) ho.CoverageF = item.Value;
                            break;
                        // Premium, carrier, insured status and policy number are copied as text.
                        // CurrentlyInsured is a string target, so an answer of "False" is stored
                        // as that word rather than read as a flag.
                        case "CurrentAnnualPremium":
                            if (String.IsNullOrWhiteSpace(ho.CurrentAnnualPremium)) ho.CurrentAnnualPremium = item.Value;
                            break;
                        case "CurrentCarrier":
                            if (String.IsNullOrWhiteSpace(ho.CurrentCarrier)) ho.CurrentCarrier = item.Value;
                            break;
                        case "CurrentlyInsured":
                            if (String.IsNullOrWhiteSpace(ho.CurrentlyInsured)) ho.CurrentlyInsured = item.Value;
                            break;
                        case "CurrentPolicyNumber":
                            if (String.IsNullOrWhiteSpace(ho.CurrentPolicyNumber)) ho.CurrentPolicyNumber = item.Value;
                            break;
                        // Trace: with DogLiability false, an answer of "true" passes
                        // Convert.ToBoolean and sets it to true. With DogLiability already true
                        // the answer is never read, so "False" leaves it true. An empty answer
                        // throws FormatException inside Convert.ToBoolean, and the flag stays
                        // false.
                        case "DogLiability":
                            if (!ho.DogLiability) ho.DogLiability = Convert.ToBoolean(item.Value);
                            break;
                        case "EarthquakeDeductible":
                            if (String.IsNullOrWhiteSpace(ho.EarthquakeDeductible)) ho.EarthquakeDeductible = item.Value;
                            break;
                        case "ElectricalType":
                            if (String.IsNullOrWhiteSpace(ho.ElectricalType)) ho.ElectricalType = item.Value;
                            break;
                        // WaterHeaterLocation sits among the E fields but is matched only by its
                        // exact name. The order of cases in the switch has no effect on which one
                        // runs.
                        case "WaterHeaterLocation":
                            if (String.IsNullOrWhiteSpace(ho.WaterHeaterLocation)) ho.WaterHeaterLocation = item.Value;
                            break;
                        // This sets the EPolicy member of ho only. The client's EPolicy is a
                        // separate member that this method never touches, so an answer here does
                        // not reach the client.
                        case "EPolicy":
                            if (!ho.EPolicy) ho.EPolicy = Convert.ToBoolean(item.Value);
                            break;
                        case "EquipmentBreakdown":
                            if (!ho.EquipmentBreakdown) ho.EquipmentBreakdown = Convert.ToBoolean(item.Value);
                            break;
                        case "Families":
                            if (String.IsNullOrWhiteSpace(ho.Families)) ho.Families = item.Value;
                            break;
                        case "FireAlarm":
                            if (String.IsNullOrWhiteSpace(ho.FireAlarm)) ho.FireAlarm = item.Value;
                            break;
                        // Hydrant and station distances are text. They are stored exactly as
                        // answered, and no units are added or checked.
                        case "FireHydrant":
                            if (String.IsNullOrWhiteSpace(ho.FireHydrant)) ho.FireHydrant = item.Value;
                            break;
                        case "Fireplaces":
                            if (String.IsNullOrWhiteSpace(ho.Fireplaces)) ho.Fireplaces = item.Value;
                            break;
                        case "FireStation":
                            if (String.IsNullOrWhiteSpace(ho.FireStation)) ho.FireStation = item.Value;
                            break;
                        // FloodEndorsement and FloodPolicy are separate flags, and each can only
                        // be raised. A record that starts true stays true whatever the form says,
                        // so answers alone cannot remove flood from a record.
                        case "FloodEndorsement":
                            if (!ho.FloodEndorsement) ho.FloodEndorsement = Convert.ToBoolean(item.Value);
                            break;
                        case "FloodPolicy":
                            if (!ho.FloodPolicy) ho.FloodPolicy = Convert.ToBoolean(item.Value);
                            break;
                        case "FloodZone":
                            if (String.IsNullOrWhiteSpace(ho.FloodZone)) ho.FloodZone = item.Value;
                            break;
                        // FormType is stored as the answered text, long label or short code, and
                        // is not passed through ToFormType here. A reader that needs the enum
                        // converts it later; a stored "HO-6: Condo Owners Policy" then gives HO6.
                        case "FormType":
                            if (String.IsNullOrWhiteSpace(ho.FormType)) ho.FormType = item.Value;
                            break;
                        case "FoundationShape":
                            if (String.IsNullOrWhiteSpace(ho.FoundationShape)) ho.FoundationShape = item.Value;
                            break;
                        case "FoundationType":
                            if (String.IsNullOrWhiteSpace(ho.FoundationType)) ho.FoundationType = item.Value;
                            break;
                        case "FrameConstruction":
                            if (String.IsNullOrWhiteSpace(ho.FrameConstruction)) ho.FrameConstruction = item.Value;
                            break;
                        // Counts are strings, so "2" and "two" are both accepted and stored
                        // unchanged. Nothing checks that FullBathCount and HalfBathCount hold
                        // numbers.
                        case "FullBathCount":
                            if (String.IsNullOrWhiteSpace(ho.FullBathCount)) ho.FullBathCount = item.Value;
                            break;
                        case "FullBathType":
                            if (String.IsNullOrWhiteSpace(ho.FullBathType)) ho.FullBathType = item.Value;
                            break;
                        case "FungusMold":
                            if (String.IsNullOrWhiteSpace(ho.FungusMold)) ho.FungusMold = item.Value;
                            break;
                        // GatedCommunity is a string target, while ProtectedSubdivision further
                        // down is a flag. Answers for the two are applied separately and never
                        // compared.
                        case "GatedCommunity":
                            if (String.IsNullOrWhiteSpace(ho.GatedCommunity)) ho.GatedCommunity = item.Value;
                            break;
                        case "HalfBathCount":
                            if (String.IsNullOrWhiteSpace(ho.HalfBathCount)) ho.HalfBathCount = item.Value;
                            break;
                        case "HalfBathType":
                            if (String.IsNullOrWhiteSpace(ho.HalfBathType)) ho.HalfBathType = item.Value;
                            break;
                        case "Hardwood":
                            if (String.IsNullOrWhiteSpace(ho.Hardwood)) ho.Hardwood = item.Value;
                            break;
                        // HaveWindMitForm is a flag, and the inspection details further down are
                        // strings. The flag can be raised with no inspection details, and details
                        // can be stored while the flag stays false.
                        case "HaveWindMitForm":
                            if (!ho.HaveWindMitForm) ho.HaveWindMitForm = Convert.ToBoolean(item.Value);
                            break;
                        case "HotTub":
                            if (!ho.HotTub) ho.HotTub = Convert.ToBoolean(item.Value);
                            break;
                        case "HurricaneDeductible":
                            if (String.IsNullOrWhiteSpace(ho.HurricaneDeductible)) ho.HurricaneDeductible = item.Value;
                            break;
                        case "IBHS":
                            if (String.IsNullOrWhiteSpace(ho.IBHS)) ho.IBHS = item.Value;
                            break;
                        case "IdentityTheft":
                            if (!ho.IdentityTheft) ho.IdentityTheft = Convert.ToBoolean(item.Value);
                            break;
                        case "ImpactResistantRoof":
                            if (String.IsNullOrWhiteSpace(ho.ImpactResistantRoof)) ho.ImpactResistantRoof = item.Value;
                            break;
                        // Long flag names still need a strict "True" or "False" answer. A checkbox
                        // value of "on" for IncreaseReplacementCostOnDwelling throws, and the flag
                        // keeps its current value.
                        case "IncreaseReplacementCostOnDwelling":
                            if (!ho.IncreaseReplacementCostOnDwelling) ho.IncreaseReplacementCostOnDwelling = Convert.ToBoolean(item.Value);
                            break;
                        case "Jacuzzi":
                            if (!ho.Jacuzzi) ho.Jacuzzi = Convert.ToBoolean(item.Value);
                            break;
                        case "Kitchen1Count":
                            if (String.IsNullOrWhiteSpace(ho.Kitchen1Count)) ho.Kitchen1Count = item.Value;
                            break;
                        case "Kitchen1Type":
                            if (String.IsNullOrWhiteSpace(ho.Kitchen1Type)) ho.Kitchen1Type = item.Value;
                            break;
                        case "Laminate":
                            if (String.IsNullOrWhiteSpace(ho.Laminate)) ho.Laminate = item.Value;
                            break;
                        case "LossAssessment":
                            if (String.IsNullOrWhiteSpace(ho.LossAssessment)) ho.LossAssessment = item.Value;
                            break;
                        case "LuxuryItems":
                            if (String.IsNullOrWhiteSpace(ho.LuxuryItems)) ho.LuxuryItems = item.Value;
                            break;
                        case "Marble":
                            if (String.IsNullOrWhiteSpace(ho.Marble)) ho.Marble = item.Value;
                            break;
                        case "MasonryConstruction":
                            if (String.IsNullOrWhiteSpace(ho.MasonryConstruction)) ho.MasonryConstruction = item.Value;
                            break;
                        // MediationArbitration is filled from answers only. ApplyPropertyDefaults
                        // has no case for it, so a default configured under this name reaches that
                        // method's default branch and does nothing.
                        case "MediationArbitration":
                            if (!ho.MediationArbitration) ho.MediationArbitration = Convert.ToBoolean(item.Value);
                            break;
                        case "MilesToCoast":
                            if (String.IsNullOrWhiteSpace(ho.MilesToCoast)) ho.MilesToCoast = item.Value;
                            break;
                        case "MonthsOwnerOccupied":
                            if (String.IsNullOrWhiteSpace(ho.MonthsOwnerOccupied)) ho.MonthsOwnerOccupied = item.Value;
                            break;
                        // Mortgage is a string target. An answer such as "None" is stored as text
                        // and then counts as filled, which blocks later answers and defaults for
                        // this field.
                        case "Mortgage":
                            if (String.IsNullOrWhiteSpace(ho.Mortgage)) ho.Mortgage = item.Value;
                            break;
                        case "NamedStormDeductible":
                            if (String.IsNullOrWhiteSpace(ho.NamedStormDeductible)) ho.NamedStormDeductible = item.Value;
                            break;
                        case "NewPurchase":
                            if (String.IsNullOrWhiteSpace(ho.NewPurchase)) ho.NewPurchase = item.Value;
                            break;
                        // OpeningProtection is text, while OpeningProtectionA3 just below is a
                        // flag. The two are filled independently and can disagree.
                        case "OpeningProtection":
                            if (String.IsNullOrWhiteSpace(ho.OpeningProtection)) ho.OpeningProtection = item.Value;
                            break;
                        case "OpeningProtectionA3":
                            if (!ho.OpeningProtectionA3) ho.OpeningProtectionA3 = Convert.ToBoolean(item.Value);
                            break;
                        case "OpenWaterExposure":
                            if (!ho.OpenWaterExposure) ho.OpenWaterExposure = Convert.ToBoolean(item.Value);
                            break;
                        case "OptionalPersonalPropertyReplacementCost":
                            if (!ho.OptionalPersonalPropertyReplacementCost) ho.OptionalPersonalPropertyReplacementCost = Convert.ToBoolean(item.Value);
                            break;
                        case "PersonalInjuryCoverage":
                            if (!ho.PersonalInjuryCoverage) ho.PersonalInjuryCoverage = Convert.ToBoolean(item.Value);
                            break;
                        case "PlumbingType":
                            if (String.IsNullOrWhiteSpace(ho.PlumbingType)) ho.PlumbingType = item.Value;
                            break;
                        // Dates arrive as text and are stored as given. Unlike the client
                        // date-of-birth defaults, they do not pass through CF.FormatDate, so the
                        // stored form is whatever form the answer used.
                        case "PolicyEffectiveDate":
                            if (String.IsNullOrWhiteSpace(ho.PolicyEffectiveDate)) ho.PolicyEffectiveDate = item.Value;
                            break;
                        // Pool is a string target, while the three pool flags below are booleans.
                        // A pool flag can be raised even when Pool is blank or holds a value such
                        // as "None".
                        case "Pool":
                            if (String.IsNullOrWhiteSpace(ho.Pool)) ho.Pool = item.Value;
                            break;
                        case "PoolDivingboardSlide":
                            if (!ho.PoolDivingboardSlide) ho.PoolDivingboardSlide = Convert.ToBoolean(item.Value);
                            break;
                        case "PoolFence":
                            if (!ho.PoolFence) ho.PoolFence = Convert.ToBoolean(item.Value);
                            break;
                        case "PoolScreenedEnclosure":
                            if (!ho.PoolScreenedEnclosure) ho.PoolScreenedEnclosure = Convert.ToBoolean(item.Value);
                            break;
                        // On ho, PorchDeckPatio is a string, so a multi-select answer such as
                        // "Porch*Deck" is stored whole, separators included.
                        // ApplyPropertyInformationHomeDetails splits the same text into a list
                        // instead.
                        case "PorchDeckPatio":
                            if (String.IsNullOrWhiteSpace(ho.PorchDeckPatio)) ho.PorchDeckPatio = item.Value;
                            break;
                        case "PorchRoofDifferent":
                            if (!ho.PorchRoofDifferent) ho.PorchRoofDifferent = Convert.ToBoolean(item.Value);
                            break;
                        case "PrimaryHeatSource":
                            if (String.IsNullOrWhiteSpace(ho.PrimaryHeatSource)) ho.PrimaryHeatSource = item.Value;
                            break;
                        // PriorLiabilityLimits is text, so a limit written as "100/300" is stored
                        // with its slash.
                        case "PriorLiabilityLimits":
                            if (String.IsNullOrWhiteSpace(ho.PriorLiabilityLimits)) ho.PriorLiabilityLimits = item.Value;
                            break;
                        case "PropertyCurrentPolicyExpDate":
                            if (String.IsNullOrWhiteSpace(ho.PropertyCurrentPolicyExpDate)) ho.PropertyCurrentPolicyExpDate = item.Value;
                            break;
                        case "ProtectedSubdivision":
                            if (!ho.ProtectedSubdivision) ho.ProtectedSubdivision = Convert.ToBoolean(item.Value);
                            break;
                        case "ProtectionClass":
                            if (String.IsNullOrWhiteSpace(ho.ProtectionClass)) ho.ProtectionClass = item.Value;
                            break;
                        // PurchaseDate and PurchasePrice, like the address fields, can be filled
                        // only from answers, because ApplyPropertyDefaults has no case for them.
                        case "PurchaseDate":
                            if (String.IsNullOrWhiteSpace(ho.PurchaseDate)) ho.PurchaseDate = item.Value;
                            break;
                        case "PurchasePrice":
                            if (String.IsNullOrWhiteSpace(ho.PurchasePrice)) ho.PurchasePrice = item.Value;
                            break;
                        case "QualityGrade":
                            if (String.IsNullOrWhiteSpace(ho.QualityGrade)) ho.QualityGrade = item.Value;
                            break;
                        case "RCEStyle":
                            if (String.IsNullOrWhiteSpace(ho.RCEStyle)) ho.RCEStyle = item.Value;
                            break;
                        case "RefrigeratedContents":
                            if (!ho.RefrigeratedContents) ho.RefrigeratedContents = Convert.ToBoolean(item.Value);
                            break;
                        // RoofCovering and RoofMaterial are separate string targets with separate
                        // names in the answers, so filling one leaves the other blank.
                        case "RoofCovering":
                            if (String.IsNullOrWhiteSpace(ho.RoofCovering)) ho.RoofCovering = item.Value;
                            break;
                        case "RoofDeckAttachment":
                            if (String.IsNullOrWhiteSpace(ho.RoofDeckAttachment)) ho.RoofDeckAttachment = item.Value;
                            break;
                        case "RoofHipPercent":
                            if (String.IsNullOrWhiteSpace(ho.RoofHipPercent)) ho.RoofHipPercent = item.Value;
                            break;
                        case "RoofLossSettlement":
                            if (String.IsNullOrWhiteSpace(ho.RoofLossSettlement)) ho.RoofLossSettlement = item.Value;
                            break;
                        case "RoofMaterial":
                            if (String.IsNullOrWhiteSpace(ho.RoofMaterial)) ho.RoofMaterial = item.Value;
                            break;
                        // RoofPortionFlat is a flag, while RoofShape and RoofHipPercent are
                        // strings. No case relates them, so a stored shape can sit beside any flag
                        // value.
                        case "RoofPortionFlat":
                            if (!ho.RoofPortionFlat) ho.RoofPortionFlat = Convert.ToBoolean(item.Value);
                            break;
                        case "RoofShape":
                            if (String.IsNullOrWhiteSpace(ho.RoofShape)) ho.RoofShape = item.Value;
                            break;
                        case "RoofWallConnection":
                            if (String.IsNullOrWhiteSpace(ho.RoofWallConnection)) ho.RoofWallConnection = item.Value;
                            break;
                        case "ScreenedCoverage":
                            if (String.IsNullOrWhiteSpace(ho.ScreenedCoverage)) ho.ScreenedCoverage = item.Value;
                            break;
                        case "ScreenedEnclosureSquareFeet":
                            if (String.IsNullOrWhiteSpace(ho.ScreenedEnclosureSquareFeet)) ho.ScreenedEnclosureSquareFeet = item.Value;
                            break;
                        case "SecondaryWaterResistance":
                            if (String.IsNullOrWhiteSpace(ho.SecondaryWaterResistance)) ho.SecondaryWaterResistance = item.Value;
                            break;
                        case "ServiceLine":
                            if (!ho.ServiceLine) ho.ServiceLine = Convert.ToBoolean(item.Value);
                            break;
                        // SinkholeCoverage here is a flag on ho itself, while SinkholeActivity
                        // further down is a flag on the nested underwriting object. An answer
                        // named for one never sets the other.
                        case "SinkholeCoverage":
                            if (!ho.SinkholeCoverage) ho.SinkholeCoverage = Convert.ToBoolean(item.Value);
                            break;
                        case "SiteAccess":
                            if (String.IsNullOrWhiteSpace(ho.SiteAccess)) ho.SiteAccess = item.Value;
                            break;
                        // Smokers uses the strict Convert.ToBoolean. A checkbox that posts "on"
                        // throws here and is dropped, whereas ApplyPropertyDefaults reads the same
                        // "on" as true through ConvertToBoolean.
                        case "Smokers":
                            if (!ho.Smokers) ho.Smokers = Convert.ToBoolean(item.Value);
                            break;
                        // Sprinklers is a string target, unlike the flags around it, so "None" is
                        // kept as text and counts as filled.
                        case "Sprinklers":
                            if (String.IsNullOrWhiteSpace(ho.Sprinklers)) ho.Sprinklers = item.Value;
                            break;
                        // SquareFeet on ho is text and is unrelated to the SquareFeet inside each
                        // garage. Neither value is derived from the other.
                        case "SquareFeet":
                            if (String.IsNullOrWhiteSpace(ho.SquareFeet)) ho.SquareFeet = item.Value;
                            break;
                        case "Stories":
                            if (String.IsNullOrWhiteSpace(ho.Stories)) ho.Stories = item.Value;
                            break;
                        case "Stoves":
                            if (String.IsNullOrWhiteSpace(ho.Stoves)) ho.Stoves = item.Value;
                            break;
                        case "StructureType":
                            if (String.IsNullOrWhiteSpace(ho.StructureType)) ho.StructureType = item.Value;
                            break;
                        // Subdivision is a string, separate from the ProtectedSubdivision flag.
                        // Like QualityGrade and the purchase fields, it has no counterpart in
                        // ApplyPropertyDefaults.
                        case "Subdivision":
                            if (String.IsNullOrWhiteSpace(ho.Subdivision)) ho.Subdivision = item.Value;
                            break;
                        // Terrain and Territory are different fields with different names, so an
                        // answer for Territory never lands in Terrain.
                        case "Terrain":
                            if (String.IsNullOrWhiteSpace(ho.Terrain)) ho.Terrain = item.Value;
                            break;
                        case "Terrazzo":
                            if (String.IsNullOrWhiteSpace(ho.Terrazzo)) ho.Terrazzo = item.Value;
                            break;
                        case "Territory":
                            if (String.IsNullOrWhiteSpace(ho.Territory)) ho.Territory = item.Value;
                            break;
                        case "TheftVandalism":
                            if (!ho.TheftVandalism) ho.TheftVandalism = Convert.ToBoolean(item.Value);
                            break;
                        case "Tile":
                            if (String.IsNullOrWhiteSpace(ho.Tile)) ho.Tile = item.Value;
                            break;
                        // UnderConstruction and UnderRenovation are separate flags, so an answer
                        // of "True" to one leaves the other untouched.
                        case "UnderConstruction":
                            if (!ho.UnderConstruction) ho.UnderConstruction = Convert.ToBoolean(item.Value);
                            break;
                        case "UnderRenovation":
                            if (!ho.UnderRenovation) ho.UnderRenovation = Convert.ToBoolean(item.Value);
                            break;
                        // From here the underwriting answers go into the nested ho.underwriting
                        // object. If that object is null, the access throws, the entry is skipped,
                        // and no underwriting answer is applied.
                        case "AbandonedVehicle":
                            if (!ho.underwriting.AbandonedVehicle) ho.underwriting.AbandonedVehicle = Convert.ToBoolean(item.Value);
                            break;
                        case "Bankruptcy":
                            if (!ho.underwriting.Bankruptcy) ho.underwriting.Bankruptcy = Convert.ToBoolean(item.Value);
                            break;
                        case "BankruptcyYears":
                            // In this underwriting run, BankruptcyYears, DaysVacant, ElectricAmps
                            // and RentalTerm are the only strings and use the blank test. Every
                            // other underwriting case uses the false-flag test.
                            if (String.IsNullOrWhiteSpace(ho.underwriting.BankruptcyYears)) ho.underwriting.BankruptcyYears = item.Value;
                            break;
                        case "CircuitBreakerType":
                            if (!ho.underwriting.CircuitBreakerType) ho.underwriting.CircuitBreakerType = Convert.ToBoolean(item.Value);
                            break;
                        case "Conviction":
                            if (!ho.underwriting.Conviction) ho.underwriting.Conviction = Convert.ToBoolean(item.Value);
                            break;
                        case "CrippleWalls":
                            if (!ho.underwriting.CrippleWalls) ho.underwriting.CrippleWalls = Convert.ToBoolean(item.Value);
                            break;
                        case "CrippleWallsBraced":
                            if (!ho.underwriting.CrippleWallsBraced) ho.underwriting.CrippleWallsBraced = Convert.ToBoolean(item.Value);
                            break;
                        // DaysVacant is text and is never compared with Unoccupied8Weeks, so the
                        // two answers can contradict each other without error.
                        case "DaysVacant":
                            if (String.IsNullOrWhiteSpace(ho.underwriting.DaysVacant)) ho.underwriting.DaysVacant = item.Value;
                            break;
                        case "Deadbolts":
                            if (!ho.underwriting.Deadbolts) ho.underwriting.Deadbolts = Convert.ToBoolean(item.Value);
                            break;
                        // DogWithBiteHistory and ViciousDog are flags on the nested object, while
                        // DogLiability is on ho itself. Each is set only by its own field name.
                        case "DogWithBiteHistory":
                            if (!ho.underwriting.DogWithBiteHistory) ho.underwriting.DogWithBiteHistory = Convert.ToBoolean(item.Value);
                            break;
                        case "DomesticEmployee":
                            if (!ho.underwriting.DomesticEmployee) ho.underwriting.DomesticEmployee = Convert.ToBoolean(item.Value);
                            break;
                        case "ElectricAmps":
                            if (String.IsNullOrWhiteSpace(ho.underwriting.ElectricAmps)) ho.underwriting.ElectricAmps = item.Value;
                            break;
                        case "ExistingDamage":
                            if (!ho.underwriting.ExistingDamage) ho.underwriting.ExistingDamage = Convert.ToBoolean(item.Value);
                            break;
                        case "ExoticAnimals":
                            if (!ho.underwriting.ExoticAnimals) ho.underwriting.ExoticAnimals = Convert.ToBoolean(item.Value);
                            break;
                        case "FarmAnimals":
                            if (!ho.underwriting.FarmAnimals) ho.underwriting.FarmAnimals = Convert.ToBoolean(item.Value);
                            break;
                        case "FireExtinguisher":
                            if (!ho.underwriting.FireExtinguisher) ho.underwriting.FireExtinguisher = Convert.ToBoolean(item.Value);
                            break;
                        case "FireViolations":
                            if (!ho.underwriting.FireViolations) ho.underwriting.FireViolations = Convert.ToBoolean(item.Value);
                            break;
                        case "Foreclosure":
                            if (!ho.underwriting.Foreclosure) ho.underwriting.Foreclosure = Convert.ToBoolean(item.Value);
                            break;
                        case "ForSale":
                            if (!ho.underwriting.ForSale) ho.underwriting.ForSale = Convert.ToBoolean(item.Value);
                            break;
                        case "FoundationNotSecured":
                            if (!ho.underwriting.FoundationNotSecured) ho.underwriting.FoundationNotSecured = Convert.ToBoolean(item.Value);
                            break;
                        // GarageConverted is an underwriting flag and has no link to GarageList at
                        // the end of the switch. Filling one never changes the other.
                        case "GarageConverted":
                            if (!ho.underwriting.GarageConverted) ho.underwriting.GarageConverted = Convert.ToBoolean(item.Value);
                            break;
                        // InsuranceCanceled is a flag on the nested object, and AnyLapses is a
                        // string on ho. Both can be filled from one form with no check between
                        // them.
                        case "InsuranceCanceled":
                            if (!ho.underwriting.InsuranceCanceled) ho.underwriting.InsuranceCanceled = Convert.ToBoolean(item.Value);
                            break;
                        case "MoreThan5Acres":
                            if (!ho.underwriting.MoreThan5Acres) ho.underwriting.MoreThan5Acres = Convert.ToBoolean(item.Value);
                            break;
                        case "NearIndustrial":
                            if (!ho.underwriting.NearIndustrial) ho.underwriting.NearIndustrial = Convert.ToBoolean(item.Value);
                            break;
                        case "NotVisible":
                            if (!ho.underwriting.NotVisible) ho.underwriting.NotVisible = Convert.ToBoolean(item.Value);
                            break;
                        case "OilStorage":
                            if (!ho.underwriting.OilStorage) ho.underwriting.OilStorage = Convert.ToBoolean(item.Value);
                            break;
                        case "OnCliff":
                            if (!ho.underwriting.OnCliff) ho.underwriting.OnCliff = Convert.ToBoolean(item.Value);
                            break;
                        case "OverEarthquake":
                            if (!ho.underwriting.OverEarthquake) ho.underwriting.OverEarthquake = Convert.ToBoolean(item.Value);
                            break;
                        case "OverWater":
                            if (!ho.underwriting.OverWater) ho.underwriting.OverWater = Convert.ToBoolean(item.Value);
                            break;
                        case "PropertyConverted":
                            if (!ho.underwriting.PropertyConverted) ho.underwriting.PropertyConverted = Convert.ToBoolean(item.Value);
                            break;
                        case "RentalTerm":
                            if (String.IsNullOrWhiteSpace(ho.underwriting.RentalTerm)) ho.underwriting.RentalTerm = item.Value;
                            break;
                        // Rented and RentalTerm are filled independently, so a RentalTerm can be
                        // stored while Rented stays false.
                        case "Rented":
                            if (!ho.underwriting.Rented) ho.underwriting.Rented = Convert.ToBoolean(item.Value);
                            break;
                        case "RoommatesBoarders":
                            if (!ho.underwriting.RoommatesBoarders) ho.underwriting.RoommatesBoarders = Convert.ToBoolean(item.Value);
                            break;
                        case "SinkholeActivity":
                            if (!ho.underwriting.SinkholeActivity) ho.underwriting.SinkholeActivity = Convert.ToBoolean(item.Value);
                            break;
                        case "SkateboardRamp":
                            if (!ho.underwriting.SkateboardRamp) ho.underwriting.SkateboardRamp = Convert.ToBoolean(item.Value);
                            break;
                        // Trampoline, SkateboardRamp and the other hazard flags can only be raised
                        // by answers. A "False" answer to a flag that is already true has no
                        // effect.
                        case "Trampoline":
                            if (!ho.underwriting.Trampoline) ho.underwriting.Trampoline = Convert.ToBoolean(item.Value);
                            break;
                        case "Unoccupied8Weeks":
                            if (!ho.underwriting.Unoccupied8Weeks) ho.underwriting.Unoccupied8Weeks = Convert.ToBoolean(item.Value);
                            break;
                        case "ViciousDog":
                            if (!ho.underwriting.ViciousDog) ho.underwriting.ViciousDog = Convert.ToBoolean(item.Value);
                            break;
                        case "WaterHeaterNotSecured":
                            if (!ho.underwriting.WaterHeaterNotSecured) ho.underwriting.WaterHeaterNotSecured = Convert.ToBoolean(item.Value);
                            break;
                        // From here the cases go back to members of ho itself. If ho.underwriting
                        // is null, only the underwriting cases above fail; these still work
                        // because they do not touch the nested object.
                        case "UnitsInBuilding":
                            if (String.IsNullOrWhiteSpace(ho.UnitsInBuilding)) ho.UnitsInBuilding = item.Value;
                            break;
                        case "UnitsInFirewall":
                            if (String.IsNullOrWhiteSpace(ho.UnitsInFirewall)) ho.UnitsInFirewall = item.Value;
                            break;
                        // Update years are text and are copied as given. No range or four-digit
                        // check is made, and a year earlier than YearBuilt is accepted.
                        case "UpdateElectricalYear":
                            if (String.IsNullOrWhiteSpace(ho.UpdateElectricalYear)) ho.UpdateElectricalYear = item.Value;
                            break;
                        case "UpdateHeatingYear":
                            if (String.IsNullOrWhiteSpace(ho.UpdateHeatingYear)) ho.UpdateHeatingYear = item.Value;
                            break;
                        case "UpdatePlumbingYear":
                            if (String.IsNullOrWhiteSpace(ho.UpdatePlumbingYear)) ho.UpdatePlumbingYear = item.Value;
                            break;
                        case "UpdateRoofType":
                            if (String.IsNullOrWhiteSpace(ho.UpdateRoofType)) ho.UpdateRoofType = item.Value;
                            break;
                        case "UpdateRoofYear":
                            if (String.IsNullOrWhiteSpace(ho.UpdateRoofYear)) ho.UpdateRoofYear = item.Value;
                            break;
                        case "UsageType":
                            if (String.IsNullOrWhiteSpace(ho.UsageType)) ho.UsageType = item.Value;
                            break;
                        case "Vinyl":
                            if (String.IsNullOrWhiteSpace(ho.Vinyl)) ho.Vinyl = item.Value;
                            break;
                        case "WallHeight":
                            if (String.IsNullOrWhiteSpace(ho.WallHeight)) ho.WallHeight = item.Value;
                            break;
                        // WaterBackup is a flag and WaterBackupAmount is a string. An amount can
                        // be stored while the flag is false, and the flag can be raised with no
                        // amount.
                        case "WaterBackup":
                            if (!ho.WaterBackup) ho.WaterBackup = Convert.ToBoolean(item.Value);
                            break;
                        case "WaterBackupAmount":
                            if (String.IsNullOrWhiteSpace(ho.WaterBackupAmount)) ho.WaterBackupAmount = item.Value;
                            break;
                        // WaterDamageExclusion and WaterDamageFoundation are separate flags, each
                        // set only by its own exact name.
                        case "WaterDamageExclusion":
                            if (!ho.WaterDamageExclusion) ho.WaterDamageExclusion = Convert.ToBoolean(item.Value);
                            break;
                        case "WaterDamageFoundation":
                            if (!ho.WaterDamageFoundation) ho.WaterDamageFoundation = Convert.ToBoolean(item.Value);
                            break;
                        case "WaterHeaterYear":
                            if (String.IsNullOrWhiteSpace(ho.WaterHeaterYear)) ho.WaterHeaterYear = item.Value;
                            break;
                        case "WindHailDeductible":
                            if (String.IsNullOrWhiteSpace(ho.WindHailDeductible)) ho.WindHailDeductible = item.Value;
                            break;
                        // The inspection date and the inspector fields are set only while blank. A
                        // record that already holds one inspection keeps those values even when
                        // the answers describe a newer one.
                        case "WindMitigationInspectionDate":
                            if (String.IsNullOrWhiteSpace(ho.WindMitigationInspectionDate)) ho.WindMitigationInspectionDate = item.Value;
                            break;
                        case "WindMitInspectionCompany":
                            if (String.IsNullOrWhiteSpace(ho.WindMitInspectionCompany)) ho.WindMitInspectionCompany = item.Value;
                            break;
                        case "WindMitInspectorLicenseNumber":
                            if (String.IsNullOrWhiteSpace(ho.WindMitInspectorLicenseNumber)) ho.WindMitInspectorLicenseNumber = item.Value;
                            break;
                        case "WindMitInspectorName":
                            if (String.IsNullOrWhiteSpace(ho.WindMitInspectorName)) ho.WindMitInspectorName = item.Value;
                            break;
                        // WindOnlyEligible is a string target here, so an answer of "False" is
                        // stored as that word and then counts as filled.
                        case "WindOnlyEligible":
                            if (String.IsNullOrWhiteSpace(ho.WindOnlyEligible)) ho.WindOnlyEligible = item.Value;
                            break;
                        case "WindSpeedDesign":
                            if (String.IsNullOrWhiteSpace(ho.WindSpeedDesign)) ho.WindSpeedDesign = item.Value;
                            break;
                        case "WithinCityLimits":
                            if (!ho.WithinCityLimits) ho.WithinCityLimits = Convert.ToBoolean(item.Value);
                            break;
                        // WPI8 is a flag that only answers can set, because ApplyPropertyDefaults
                        // has no case for it.
                        case "WPI8":
                            if (!ho.WPI8) ho.WPI8 = Convert.ToBoolean(item.Value);
                            break;
                        // Here WoodBurningStove has the usual guard, so an answer can only raise
                        // it. The defaults method assigns it without one.
                        case "WoodBurningStove":
                            if (!ho.WoodBurningStove) ho.WoodBurningStove = Convert.ToBoolean(item.Value);
                            break;
                        // YearBuilt is text and is not compared with any of the update years.
                        case "YearBuilt":
                            if (String.IsNullOrWhiteSpace(ho.YearBuilt)) ho.YearBuilt = item.Value;
                            break;
                        // GarageList arrives as the JSON of one Garages object, not an array. A
                        // null list is first replaced with a new one, and a garage is added only
                        // while the list is empty, so at most one garage comes from the answers.
                        case "GarageList":
                            // The null list is replaced before deserializing. Even when the JSON
                            // then fails, ho.GarageList is left as an empty list rather than null.
                            if (ho.GarageList == null) ho.GarageList = new List<CyviRix.Garages>();
                            // Invalid JSON throws, and the catch discards the entry. JSON that is
                            // the literal null deserializes to null, and nothing is added to the
                            // list.
                            if (ho.GarageList.Count == 0)
                            {
                                // A null answer makes DeserializeObject throw, and so does a JSON
                                // array, which cannot be read into one Garages object. In both
                                // cases the catch drops the entry and the list stays empty.
                                var garage = JsonConvert.DeserializeObject<CyviRix.Garages>(item.Value);
                                // The garage is added as parsed. Unlike the HomeDetails version,
                                // nothing checks SquareFeet or Capacity, so a garage with neither
                                // is still added here.
                                if (garage != null) ho.GarageList.Add(garage);
                            }
                            break;
                        // Names not listed above, including any client field name that arrives
                        // under an accepted section, end here and change nothing. Dropped names
                        // are not recorded anywhere.
                        default:
                            break;
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Same fill rules as ApplyPropertyInformation, but the target is HomeDetails and covers
        /// only home-description fields. It returns the same hd instance it was given, so the
        /// return value and the argument are the same object.
        /// </summary>
        public static HomeDetails ApplyPropertyInformationHomeDetails(this Dictionary<QRFormField, String> propertyInformation, HomeDetails hd)
        {
            // A null or empty dictionary leaves hd unchanged and returns it.
            if (propertyInformation == null || propertyInformation.Count == 0) return hd;

            // The loop works as in ApplyPropertyInformation: each entry is filtered, matched by
            // name and applied on its own, and enumeration order decides which of two same-named
            // entries fills a field.
            foreach (KeyValuePair<QRFormField, String> item in propertyInformation)
            {
                // This is one of three copies of the same eleven-section list; the other two are
                // in ApplyPropertyInformation and ApplyPropertyDefaults. Adding or removing a
                // section in only one copy makes the paths disagree about which entries count.
                if (item.Key.Section != QRFormSection.Claims &&
                    item.Key.Section != QRFormSection.Discounts &&
                    item.Key.Section != QRFormSection.Endorsements &&
                    item.Key.Section != QRFormSection.FloodCoverages &&
                    item.Key.Section != QRFormSection.FourPointInformation &&
                    item.Key.Section != QRFormSection.PolicyDetails &&
                    item.Key.Section != QRFormSection.PropertyInformation &&
                    item.Key.Section != QRFormSection.RCEInformation &&
                    item.Key.Section != QRFormSection.SecurityInformation &&
                    item.Key.Section != QRFormSection.Underwriting &&
                    item.Key.Section != QRFormSection.WindMitigationInformation) continue;

                // Each entry is isolated by its own try block, as in the HO version. A bad
                // boolean, bad garage JSON or a null hd loses only that entry.
                try
                {
                    // HomeDetails has no coverage, deductible, carrier, policy or underwriting
                    // cases. Entries with those names reach the default branch and change nothing,
                    // so the same answer dictionary can be passed to both fill methods.
                    switch (item.Key.Name)
                    {
                        // Address fields follow the same rules as on ho: raw text, set only while
                        // blank, never trimmed.
                        case "Address":
                            if (String.IsNullOrWhiteSpace(hd.Address)) hd.Address = item.Value;
                            break;
                        case "Address2":
                            if (String.IsNullOrWhiteSpace(hd.Address2)) hd.Address2 = item.Value;
                            break;
                        case "City":
                            if (String.IsNullOrWhiteSpace(hd.City)) hd.City = item.Value;
                            break;
                        case "State":
                            if (String.IsNullOrWhiteSpace(hd.State)) hd.State = item.Value;
                            break;
                        case "Zip":
                            if (String.IsNullOrWhiteSpace(hd.Zip)) hd.Zip = item.Value;
                            break;
                        case "County":
                            if (String.IsNullOrWhiteSpace(hd.County)) hd.County = item.Value;
                            break;
                        // Trace: with hd.AccreditedBuilder false, an answer of "False" leaves it
                        // false and "True" sets it. An answer of "yes" throws and is discarded, so
                        // the flag stays false.
                        case "AccreditedBuilder":
                            if (!hd.AccreditedBuilder) hd.AccreditedBuilder = Convert.ToBoolean(item.Value);
                            break;
                        case "AccreditedBuilderName":
                            if (String.IsNullOrWhiteSpace(hd.AccreditedBuilderName)) hd.AccreditedBuilderName = item.Value;
                            break;
                        case "BasementPercentFinished":
                            if (String.IsNullOrWhiteSpace(hd.BasementPercentFinished)) hd.BasementPercentFinished = item.Value;
                            break;
                        case "BCEG":
                            if (String.IsNullOrWhiteSpace(hd.BCEG)) hd.BCEG = item.Value;
                            break;
                        // BurglarAlarm, FireAlarm and Sprinklers are strings on HomeDetails too,
                        // so the same answer text reaches both models unchanged when both fill
                        // methods run.
                        case "BurglarAlarm":
                            if (String.IsNullOrWhiteSpace(hd.BurglarAlarm)) hd.BurglarAlarm = item.Value;
                            break;
                        case "BusinessOnPremises":
                            if (String.IsNullOrWhiteSpace(hd.BusinessOnPremises)) hd.BusinessOnPremises = item.Value;
                            break;
                        case "Carpet":
                            if (String.IsNullOrWhiteSpace(hd.Carpet)) hd.Carpet = item.Value;
                            break;
                        case "CentralHeatAndAir":
                            if (String.IsNullOrWhiteSpace(hd.CentralHeatAndAir)) hd.CentralHeatAndAir = item.Value;
                            break;
                        // Construction, ConstructionType, FrameConstruction and
                        // MasonryConstruction are four separate strings, each filled only by its
                        // own name.
                        case "Construction":
                            if (String.IsNullOrWhiteSpace(hd.Construction)) hd.Construction = item.Value;
                            break;
                        case "ConstructionType":
                            if (String.IsNullOrWhiteSpace(hd.ConstructionType)) hd.ConstructionType = item.Value;
                            break;
                        case "ElectricalType":
                            if (String.IsNullOrWhiteSpace(hd.ElectricalType)) hd.ElectricalType = item.Value;
                            break;
                        case "Families":
                            if (String.IsNullOrWhiteSpace(hd.Families)) hd.Families = item.Value;
                            break;
                        case "FireAlarm":
                            if (String.IsNullOrWhiteSpace(hd.FireAlarm)) hd.FireAlarm = item.Value;
                            break;
                        case "FireHydrant":
                            if (String.IsNullOrWhiteSpace(hd.FireHydrant)) hd.FireHydrant = item.Value;
                            break;
                        case "Fireplaces":
                            if (String.IsNullOrWhiteSpace(hd.Fireplaces)) hd.Fireplaces = item.Value;
                            break;
                        case "FireStation":
                            if (String.IsNullOrWhiteSpace(hd.FireStation)) hd.FireStation = item.Value;
                            break;
                        // HomeDetails takes FloodPolicy but has no FloodEndorsement case, so an
                        // endorsement answer reaches only the HO record.
                        case "FloodPolicy":
                            if (!hd.FloodPolicy) hd.FloodPolicy = Convert.ToBoolean(item.Value);
                            break;
                        // FloodZone here and FloodZone on ho are separate members. Each fill
                        // method writes its own, and a value already present on one does not stop
                        // the other from being filled.
                        case "FloodZone":
                            if (String.IsNullOrWhiteSpace(hd.FloodZone)) hd.FloodZone = item.Value;
                            break;
                        case "FoundationShape":
                            if (String.IsNullOrWhiteSpace(hd.FoundationShape)) hd.FoundationShape = item.Value;
                            break;
                        case "FoundationType":
                            if (String.IsNullOrWhiteSpace(hd.FoundationType)) hd.FoundationType = item.Value;
                            break;
                        case "FrameConstruction":
                            if (String.IsNullOrWhiteSpace(hd.FrameConstruction)) hd.FrameConstruction = item.Value;
                            break;
                        case "FullBathCount":
                            if (String.IsNullOrWhiteSpace(hd.FullBathCount)) hd.FullBathCount = item.Value;
                            break;
                        case "FullBathType":
                            if (String.IsNullOrWhiteSpace(hd.FullBathType)) hd.FullBathType = item.Value;
                            break;
                        case "GatedCommunity":
                            if (String.IsNullOrWhiteSpace(hd.GatedCommunity)) hd.GatedCommunity = item.Value;
                            break;
                        case "HalfBathCount":
                            if (String.IsNullOrWhiteSpace(hd.HalfBathCount)) hd.HalfBathCount = item.Value;
                            break;
                        case "HalfBathType":
                            if (String.IsNullOrWhiteSpace(hd.HalfBathType)) hd.HalfBathType = item.Value;
                            break;
                        case "Hardwood":
                            if (String.IsNullOrWhiteSpace(hd.Hardwood)) hd.Hardwood = item.Value;
                            break;
                        // HotTub and Jacuzzi are separate flags here, as on ho, and each needs the
                        // strict "True" or "False" text.
                        case "HotTub":
                            if (!hd.HotTub) hd.HotTub = Convert.ToBoolean(item.Value);
                            break;
                        case "Jacuzzi":
                            if (!hd.Jacuzzi) hd.Jacuzzi = Convert.ToBoolean(item.Value);
                            break;
                        case "Kitchen1Count":
                            if (String.IsNullOrWhiteSpace(hd.Kitchen1Count)) hd.Kitchen1Count = item.Value;
                            break;
                        case "Kitchen1Type":
                            if (String.IsNullOrWhiteSpace(hd.Kitchen1Type)) hd.Kitchen1Type = item.Value;
                            break;
                        case "Laminate":
                            if (String.IsNullOrWhiteSpace(hd.Laminate)) hd.Laminate = item.Value;
                            break;
                        case "Marble":
                            if (String.IsNullOrWhiteSpace(hd.Marble)) hd.Marble = item.Value;
                            break;
                        case "MasonryConstruction":
                            if (String.IsNullOrWhiteSpace(hd.MasonryConstruction)) hd.MasonryConstruction = item.Value;
                            break;
                        // MilesToCoast is text, so values such as "0.5" or "less than 1" are
                        // stored unchanged.
                        case "MilesToCoast":
                            if (String.IsNullOrWhiteSpace(hd.MilesToCoast)) hd.MilesToCoast = item.Value;
                            break;
                        case "MonthsOwnerOccupied":
                            if (String.IsNullOrWhiteSpace(hd.MonthsOwnerOccupied)) hd.MonthsOwnerOccupied = item.Value;
                            break;
                        case "NewPurchase":
                            if (String.IsNullOrWhiteSpace(hd.NewPurchase)) hd.NewPurchase = item.Value;
                            break;
                        // PlumbingType is text. The matching UpdatePlumbingYear further down is
                        // filled on its own, so a type can be stored with no year.
                        case "PlumbingType":
                            if (String.IsNullOrWhiteSpace(hd.PlumbingType)) hd.PlumbingType = item.Value;
                            break;
                        case "Pool":
                            if (String.IsNullOrWhiteSpace(hd.Pool)) hd.Pool = item.Value;
                            break;
                        // The three pool flags are independent of Pool, so a flag can be raised
                        // while Pool is blank.
                        case "PoolDivingboardSlide":
                            if (!hd.PoolDivingboardSlide) hd.PoolDivingboardSlide = Convert.ToBoolean(item.Value);
                            break;
                        case "PoolFence":
                            if (!hd.PoolFence) hd.PoolFence = Convert.ToBoolean(item.Value);
                            break;
                        case "PoolScreenedEnclosure":
                            if (!hd.PoolScreenedEnclosure) hd.PoolScreenedEnclosure = Convert.ToBoolean(item.Value);
                            break;
                        // PorchDeckPatio is a list of strings here, unlike the plain string on HO.
                        case "PorchDeckPatio":
                            // A null list is first replaced with an empty one. Values are taken
                            // only while the list is still empty.
                            if (hd.PorchDeckPatio == null) hd.PorchDeckPatio = new List<String>();
                            // The answer holds several selections joined by '*'. For example,
                            // "Porch*Deck*Patio" becomes three items. A value with no '*' gives a
                            // one-item list, and a trailing '*' adds an empty item.
                            if (hd.PorchDeckPatio.Count == 0) hd.PorchDeckPatio = item.Value.Split('*').ToList();
                            // The split keeps surrounding spaces: "Porch * Deck" gives "Porch "
                            // and " Deck", and "Porch, Deck" with no '*' becomes one item that
                            // holds the comma. A null answer throws at Split, after the empty list
                            // has already been assigned.
                            break;
                        case "PorchRoofDifferent":
                            if (!hd.PorchRoofDifferent) hd.PorchRoofDifferent = Convert.ToBoolean(item.Value);
                            break;
                        case "PrimaryHeatSource":
                            if (String.IsNullOrWhiteSpace(hd.PrimaryHeatSource)) hd.PrimaryHeatSource = item.Value;
                            break;
                        // ProtectedSubdivision is a flag here and Subdivision is a string, the
                        // same split as on ho.
                        case "ProtectedSubdivision":
                            if (!hd.ProtectedSubdivision) hd.ProtectedSubdivision = Convert.ToBoolean(item.Value);
                            break;
                        case "ProtectionClass":
                            if (String.IsNullOrWhiteSpace(hd.ProtectionClass)) hd.ProtectionClass = item.Value;
                            break;
                        // Purchase data is text and is set only while blank, so an earlier
                        // purchase stays in place when the answers describe a later one.
                        case "PurchaseDate":
                            if (String.IsNullOrWhiteSpace(hd.PurchaseDate)) hd.PurchaseDate = item.Value;
                            break;
                        case "PurchasePrice":
                            if (String.IsNullOrWhiteSpace(hd.PurchasePrice)) hd.PurchasePrice = item.Value;
                            break;
                        case "QualityGrade":
                            if (String.IsNullOrWhiteSpace(hd.QualityGrade)) hd.QualityGrade = item.Value;
                            break;
                        case "RCEStyle":
                            if (String.IsNullOrWhiteSpace(hd.RCEStyle)) hd.RCEStyle = item.Value;
                            break;
                        case "RoofHipPercent":
                            if (String.IsNullOrWhiteSpace(hd.RoofHipPercent)) hd.RoofHipPercent = item.Value;
                            break;
                        case "RoofMaterial":
                            if (String.IsNullOrWhiteSpace(hd.RoofMaterial)) hd.RoofMaterial = item.Value;
                            break;
                        // RoofPortionFlat is the only roof flag in this method. RoofShape,
                        // RoofMaterial and RoofHipPercent are strings.
                        case "RoofPortionFlat":
                            if (!hd.RoofPortionFlat) hd.RoofPortionFlat = Convert.ToBoolean(item.Value);
                            break;
                        case "RoofShape":
                            if (String.IsNullOrWhiteSpace(hd.RoofShape)) hd.RoofShape = item.Value;
                            break;
                        case "ScreenedCoverage":
                            if (String.IsNullOrWhiteSpace(hd.ScreenedCoverage)) hd.ScreenedCoverage = item.Value;
                            break;
                        case "ScreenedEnclosureSquareFeet":
                            if (String.IsNullOrWhiteSpace(hd.ScreenedEnclosureSquareFeet)) hd.ScreenedEnclosureSquareFeet = item.Value;
                            break;
                        case "SiteAccess":
                            if (String.IsNullOrWhiteSpace(hd.SiteAccess)) hd.SiteAccess = item.Value;
                            break;
                        case "Sprinklers":
                            if (String.IsNullOrWhiteSpace(hd.Sprinklers)) hd.Sprinklers = item.Value;
                            break;
                        case "SquareFeet":
                            if (String.IsNullOrWhiteSpace(hd.SquareFeet)) hd.SquareFeet = item.Value;
                            break;
                        case "Stories":
                            if (String.IsNullOrWhiteSpace(hd.Stories)) hd.Stories = item.Value;
                            break;
                        case "Stoves":
                            if (String.IsNullOrWhiteSpace(hd.Stoves)) hd.Stoves = item.Value;
                            break;
                        case "StructureType":
                            if (String.IsNullOrWhiteSpace(hd.StructureType)) hd.StructureType = item.Value;
                            break;
                        case "Subdivision":
                            if (String.IsNullOrWhiteSpace(hd.Subdivision)) hd.Subdivision = item.Value;
                            break;
                        case "Terrazzo":
                            if (String.IsNullOrWhiteSpace(hd.Terrazzo)) hd.Terrazzo = item.Value;
                            break;
                        // Territory is filled here and on ho from the same answer when both
                        // methods run. Neither copy reads the other.
                        case "Territory":
                            if (String.IsNullOrWhiteSpace(hd.Territory)) hd.Territory = item.Value;
                            break;
                        case "Tile":
                            if (String.IsNullOrWhiteSpace(hd.Tile)) hd.Tile = item.Value;
                            break;
                        case "UnderConstruction":
                            if (!hd.UnderConstruction) hd.UnderConstruction = Convert.ToBoolean(item.Value);
                            break;
                        case "UnderRenovation":
                            if (!hd.UnderRenovation) hd.UnderRenovation = Convert.ToBoolean(item.Value);
                            break;
                        // Unit counts are text. UnitsInBuilding and UnitsInFirewall are stored
                        // without any check of one against the other.
                        case "UnitsInBuilding":
                            if (String.IsNullOrWhiteSpace(hd.UnitsInBuilding)) hd.UnitsInBuilding = item.Value;
                            break;
                        case "UnitsInFirewall":
                            if (String.IsNullOrWhiteSpace(hd.UnitsInFirewall)) hd.UnitsInFirewall = item.Value;
                            break;
                        case "UpdateElectricalYear":
                            if (String.IsNullOrWhiteSpace(hd.UpdateElectricalYear)) hd.UpdateElectricalYear = item.Value;
                            break;
                        case "UpdateHeatingYear":
                            if (String.IsNullOrWhiteSpace(hd.UpdateHeatingYear)) hd.UpdateHeatingYear = item.Value;
                            break;
                        case "UpdatePlumbingYear":
                            if (String.IsNullOrWhiteSpace(hd.UpdatePlumbingYear)) hd.UpdatePlumbingYear = item.Value;
                            break;
                        case "UpdateRoofType":
                            if (String.IsNullOrWhiteSpace(hd.UpdateRoofType)) hd.UpdateRoofType = item.Value;
                            break;
                        case "UpdateRoofYear":
                            if (String.IsNullOrWhiteSpace(hd.UpdateRoofYear)) hd.UpdateRoofYear = item.Value;
                            break;
                        // UsageType is text stored as answered. Nothing here ties it to
                        // MonthsOwnerOccupied.
                        case "UsageType":
                            if (String.IsNullOrWhiteSpace(hd.UsageType)) hd.UsageType = item.Value;
                            break;
                        case "Vinyl":
                            if (String.IsNullOrWhiteSpace(hd.Vinyl)) hd.Vinyl = item.Value;
                            break;
                        case "WallHeight":
                            if (String.IsNullOrWhiteSpace(hd.WallHeight)) hd.WallHeight = item.Value;
                            break;
                        // Year fields are copied as typed, with no parsing, so a two-digit year
                        // stays two digits.
                        case "WaterHeaterYear":
                            if (String.IsNullOrWhiteSpace(hd.WaterHeaterYear)) hd.WaterHeaterYear = item.Value;
                            break;
                        // WindOnlyEligible is text here, as on ho, so "False" is stored as the
                        // word.
                        case "WindOnlyEligible":
                            if (String.IsNullOrWhiteSpace(hd.WindOnlyEligible)) hd.WindOnlyEligible = item.Value;
                            break;
                        case "WithinCityLimits":
                            if (!hd.WithinCityLimits) hd.WithinCityLimits = Convert.ToBoolean(item.Value);
                            break;
                        // WoodBurningStove is guarded here, so an answer can only raise it.
                        case "WoodBurningStove":
                            if (!hd.WoodBurningStove) hd.WoodBurningStove = Convert.ToBoolean(item.Value);
                            break;
                        case "YearBuilt":
                            if (String.IsNullOrWhiteSpace(hd.YearBuilt)) hd.YearBuilt = item.Value;
                            break;
                        // As on HO, the answer holds one Garages object as JSON, and it is used
                        // only while the list is empty.
                        case "GarageList":
                            // As on ho, the list is created before deserializing, so a failed
                            // parse still leaves an empty list where there was null.
                            if (hd.GarageList == null) hd.GarageList = new List<CyviRix.Garages>();
                            // Only the first answer to reach an empty list is used. If that garage
                            // is skipped below, the list stays empty and a later GarageList entry
                            // can still fill it.
                            if (hd.GarageList.Count == 0)
                            {
                                // A null result from deserializing the literal null would throw at
                                // the property access below, and the catch then drops this entry.
                                var garage = JsonConvert.DeserializeObject<CyviRix.Garages>(item.Value);
                                // A garage with both SquareFeet and Capacity is added as it is. A
                                // garage with only one of them is rebuilt through the
                                // three-argument constructor. The boolean tells that constructor
                                // which kind of measure it received: true for square feet, false
                                // for capacity.
                                if (garage.SquareFeet == null || garage.Capacity == null)
                                {
                                    // Trace: JSON with SquareFeet set and no Capacity is rebuilt
                                    // as new Garages(Type, SquareFeet, true), and JSON with only
                                    // Capacity is rebuilt with false. JSON with neither reaches
                                    // continue, which the switch does not consume, so the loop
                                    // moves to the next dictionary entry and nothing is added.
                                    if (garage.SquareFeet != null) garage = new CyviRix.Garages(garage.Type, garage.SquareFeet, true);
                                    else if (garage.Capacity != null) garage = new CyviRix.Garages(garage.Type, garage.Capacity, false);
                                    else continue;
                                }
                                // A rebuilt garage is a new object made from Type and one measure,
                                // so other members read from the JSON, such as Id, are not passed
                                // to its constructor. A garage with both measures keeps everything
                                // it was parsed with.
                                hd.GarageList.Add(garage);
                            }
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception) { }
            }

            // The changes are already on the hd that was passed in, so a caller that ignores the
            // return value loses nothing. The return lets the call be chained or assigned.
            return hd;
        }

        /// <summary>
        /// Applies one configured default to a client when the matching field is still empty or
        /// false. Only client, co-applicant and contact sections take part. There is no try block
        /// here, so a conversion failure reaches the caller.
        /// </summary>
        public static void ApplyClientDefaults(this WebFormDefault webFormDefault, CyviRix.Client client)
        {

            // A blank default never overwrites anything. Because of this, an empty default cannot
            // be used to clear a field.
            if (String.IsNullOrWhiteSpace(webFormDefault.DefaultValue)) return;
            // Defaults configured for property sections are handled by ApplyPropertyDefaults, not
            // here.
            if (webFormDefault.Field.Section != QRFormSection.ApplicantInformation &&
                webFormDefault.Field.Section != QRFormSection.CoApplicantInformation &&
                webFormDefault.Field.Section != QRFormSection.ContactInformation) return;

            // Only the names below are handled. Names, addresses and co-applicant contact fields
            // such as CoApplicantEmail and CoApplicantPhone have no case, so defaults configured
            // for them reach the default branch and are ignored.
            switch (webFormDefault.Field.Name)
            {
                // Trace: with client.Assigned null and a default of "Sales", Assigned becomes
                // "Sales". With Assigned already set to "Service", the default is skipped.
                case "Assigned":
                    if (String.IsNullOrWhiteSpace(client.Assigned)) client.Assigned = webFormDefault.DefaultValue;
                    break;
                // AssumedCreditScore is stored as the configured text, and no numeric range is
                // checked here.
                case "AssumedCreditScore":
                    if (String.IsNullOrWhiteSpace(client.AssumedCreditScore)) client.AssumedCreditScore = webFormDefault.DefaultValue;
                    break;
                case "CoApplicantDateOfBirth":
                    // Date defaults go through CF.FormatDate before they are stored, unlike the
                    // other string fields, which are copied unchanged.
                    if (String.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth)) client.CoApplicantDateOfBirth = CF.FormatDate(webFormDefault.DefaultValue);
                    break;
                // Co-applicant defaults fill only the co-applicant members, and primary-applicant
                // defaults further down fill only their own, even where the two names differ only
                // by the CoApplicant prefix.
                case "CoApplicantEducation":
                    if (String.IsNullOrWhiteSpace(client.CoApplicantEducation)) client.CoApplicantEducation = webFormDefault.DefaultValue;
                    break;
                case "CoApplicantGender":
                    if (String.IsNullOrWhiteSpace(client.CoApplicantGender)) client.CoApplicantGender = webFormDefault.DefaultValue;
                    break;
                case "CoApplicantIndustry":
                    if (String.IsNullOrWhiteSpace(client.CoApplicantIndustry)) client.CoApplicantIndustry = webFormDefault.DefaultValue;
                    break;
                case "CoApplicantMaritalStatus":
                    if (String.IsNullOrWhiteSpace(client.CoApplicantMaritalStatus)) client.CoApplicantMaritalStatus = webFormDefault.DefaultValue;
                    break;
                case "CoApplicantOccupation":
                    if (String.IsNullOrWhiteSpace(client.CoApplicantOccupation)) client.CoApplicantOccupation = webFormDefault.DefaultValue;
                    break;
                case "CoApplicantRelationship":
                    if (String.IsNullOrWhiteSpace(client.CoApplicantRelationship)) client.CoApplicantRelationship = webFormDefault.DefaultValue;
                    break;
                // CreditPermission is a string target, so a default of "true" is stored as text
                // and is not read as a flag.
                case "CreditPermission":
                    if (String.IsNullOrWhiteSpace(client.CreditPermission)) client.CreditPermission = webFormDefault.DefaultValue;
                    break;
                case "DateOfBirth":
                    // The blank test is made on the client's current value, before the default is
                    // formatted. If CF.FormatDate throws, the exception leaves this method, since
                    // nothing here catches it.
                    if (String.IsNullOrWhiteSpace(client.DateOfBirth)) client.DateOfBirth = CF.FormatDate(webFormDefault.DefaultValue);
                    break;
                case "EducationLevel":
                    if (String.IsNullOrWhiteSpace(client.EducationLevel)) client.EducationLevel = webFormDefault.DefaultValue;
                    break;
                // The default address is copied without any format check, and only into a blank
                // EmailAddress.
                case "EmailAddress":
                    if (String.IsNullOrWhiteSpace(client.EmailAddress)) client.EmailAddress = webFormDefault.DefaultValue;
                    break;
                // EntityType is text. A default here does not fill EntityName, which has no case.
                case "EntityType":
                    if (String.IsNullOrWhiteSpace(client.EntityType)) client.EntityType = webFormDefault.DefaultValue;
                    break;
                case "EPolicy":
                    // This uses Convert.ToBoolean, not ConvertToBoolean. A default such as "Yes"
                    // or "1" throws out of this method rather than reading as true.
                    if (!client.EPolicy) client.EPolicy = Convert.ToBoolean(webFormDefault.DefaultValue);
                    break;
                // Gender defaults for the applicant and the co-applicant use separate names, so
                // configuring one leaves the other blank.
                case "Gender":
                    if (String.IsNullOrWhiteSpace(client.Gender)) client.Gender = webFormDefault.DefaultValue;
                    break;
                case "Industry":
                    if (String.IsNullOrWhiteSpace(client.Industry)) client.Industry = webFormDefault.DefaultValue;
                    break;
                // LeadStatus defaults apply only to a client whose status is blank, so
                // configuration never resets an existing status.
                case "LeadStatus":
                    if (String.IsNullOrWhiteSpace(client.LeadStatus)) client.LeadStatus = webFormDefault.DefaultValue;
                    break;
                case "MaritalStatus":
                    if (String.IsNullOrWhiteSpace(client.MaritalStatus)) client.MaritalStatus = webFormDefault.DefaultValue;
                    break;
                case "Occupation":
                    if (String.IsNullOrWhiteSpace(client.Occupation)) client.Occupation = webFormDefault.DefaultValue;
                    break;
                // Phone defaults are stored exactly as configured. No digits are stripped and no
                // format is applied.
                case "PhoneCell":
                    if (String.IsNullOrWhiteSpace(client.PhoneCell)) client.PhoneCell = webFormDefault.DefaultValue;
                    break;
                case "PhoneNumber":
                    if (String.IsNullOrWhiteSpace(client.PhoneNumber)) client.PhoneNumber = webFormDefault.DefaultValue;
                    break;
                case "PhoneNumberAlt":
                    if (String.IsNullOrWhiteSpace(client.PhoneNumberAlt)) client.PhoneNumberAlt = webFormDefault.DefaultValue;
                    break;
                // Names outside the list end here without notice. Because of the section check
                // above, property names never reach this switch.
                default:
                    break;
            }
        }

        /// <summary>
        /// Applies one configured default to the HO record. It uses the same section filter and the
        /// same write-only-if-empty rule as ApplyPropertyInformation. Booleans go through the
        /// lenient ConvertToBoolean, so a default never throws during conversion.
        /// </summary>
        public static void ApplyPropertyDefaults(this WebFormDefault webFormDefault, CyviRix.HO ho)
        {
            // A blank default is ignored, so configuring an empty value never clears a field.
            if (String.IsNullOrWhiteSpace(webFormDefault.DefaultValue)) return;

            // This is the same property-section list as the fill methods. A default from any other
            // section leaves ho unchanged.
            if (webFormDefault.Field.Section != QRFormSection.Claims &&
                webFormDefault.Field.Section != QRFormSection.Discounts &&
                webFormDefault.Field.Section != QRFormSection.Endorsements &&
                webFormDefault.Field.Section != QRFormSection.FloodCoverages &&
                webFormDefault.Field.Section != QRFormSection.FourPointInformation &&
                webFormDefault.Field.Section != QRFormSection.PolicyDetails &&
                webFormDefault.Field.Section != QRFormSection.PropertyInformation &&
                webFormDefault.Field.Section != QRFormSection.RCEInformation &&
                webFormDefault.Field.Section != QRFormSection.SecurityInformation &&
                webFormDefault.Field.Section != QRFormSection.Underwriting &&
                webFormDefault.Field.Section != QRFormSection.WindMitigationInformation) return;

            // Compared with ApplyPropertyInformation, this switch lacks the address fields,
            // AccreditedBuilderName, MediationArbitration, PolicyEffectiveDate, PorchDeckPatio,
            // PropertyCurrentPolicyExpDate, PurchaseDate, PurchasePrice, QualityGrade,
            // Subdivision, WindMitigationInspectionDate, WPI8 and GarageList, so defaults under
            // those names have no effect.
            switch (webFormDefault.Field.Name)
            {
                case "AccreditedBuilder":
                    // A boolean default can only raise a false flag to true. It never lowers a
                    // flag that is already true.
                    if (!ho.AccreditedBuilder) ho.AccreditedBuilder = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                // String defaults are copied as configured, so a default of "Yes" here is stored
                // as the word and is not converted to a flag.
                case "AdditionalLawOrdinance":
                    if (String.IsNullOrWhiteSpace(ho.AdditionalLawOrdinance)) ho.AdditionalLawOrdinance = webFormDefault.DefaultValue;
                    break;
                case "AllOtherPerilsDeductible":
                    if (String.IsNullOrWhiteSpace(ho.AllOtherPerilsDeductible)) ho.AllOtherPerilsDeductible = webFormDefault.DefaultValue;
                    break;
                case "AnyLapses":
                    if (String.IsNullOrWhiteSpace(ho.AnyLapses)) ho.AnyLapses = webFormDefault.DefaultValue;
                    break;
                case "BasementPercentFinished":
                    if (String.IsNullOrWhiteSpace(ho.BasementPercentFinished)) ho.BasementPercentFinished = webFormDefault.DefaultValue;
                    break;
                // Trace: with ho.BCEG blank and a default of "3", BCEG becomes "3". If an answer
                // has already filled it, the default is skipped.
                case "BCEG":
                    if (String.IsNullOrWhiteSpace(ho.BCEG)) ho.BCEG = webFormDefault.DefaultValue;
                    break;
                case "BillTo":
                    if (String.IsNullOrWhiteSpace(ho.BillTo)) ho.BillTo = webFormDefault.DefaultValue;
                    break;
                case "BuildingCode":
                    if (String.IsNullOrWhiteSpace(ho.BuildingCode)) ho.BuildingCode = webFormDefault.DefaultValue;
                    break;
                case "BuildingCodeDiscount":
                    if (String.IsNullOrWhiteSpace(ho.BuildingCodeDiscount)) ho.BuildingCodeDiscount = webFormDefault.DefaultValue;
                    break;
                // An alarm default of "None" fills a blank alarm field and then blocks later
                // answers, because the fill rules treat any non-blank text as set.
                case "BurglarAlarm":
                    if (String.IsNullOrWhiteSpace(ho.BurglarAlarm)) ho.BurglarAlarm = webFormDefault.DefaultValue;
                    break;
                case "BusinessOnPremises":
                    if (String.IsNullOrWhiteSpace(ho.BusinessOnPremises)) ho.BusinessOnPremises = webFormDefault.DefaultValue;
                    break;
                case "Carpet":
                    if (String.IsNullOrWhiteSpace(ho.Carpet)) ho.Carpet = webFormDefault.DefaultValue;
                    break;
                case "CentralHeatAndAir":
                    if (String.IsNullOrWhiteSpace(ho.CentralHeatAndAir)) ho.CentralHeatAndAir = webFormDefault.DefaultValue;
                    break;
                case "Claims":
                    if (String.IsNullOrWhiteSpace(ho.Claims)) ho.Claims = webFormDefault.DefaultValue;
                    break;
                case "ClaimsInfo":
                    if (String.IsNullOrWhiteSpace(ho.ClaimsInfo)) ho.ClaimsInfo = webFormDefault.DefaultValue;
                    break;
                case "ComputerCoverage":
                    if (String.IsNullOrWhiteSpace(ho.ComputerCoverage)) ho.ComputerCoverage = webFormDefault.DefaultValue;
                    break;
                case "Construction":
                    if (String.IsNullOrWhiteSpace(ho.Construction)) ho.Construction = webFormDefault.DefaultValue;
                    break;
                case "ConstructionType":
                    if (String.IsNullOrWhiteSpace(ho.ConstructionType)) ho.ConstructionType = webFormDefault.DefaultValue;
                    break;
                // Coverage defaults apply one name at a time. A default for CoverageA does not
                // recompute B, C or D or any of the percents.
                case "CoverageA":
                    if (String.IsNullOrWhiteSpace(ho.CoverageA)) ho.CoverageA = webFormDefault.DefaultValue;
                    break;
                case "CoverageB":
                    if (String.IsNullOrWhiteSpace(ho.CoverageB)) ho.CoverageB = webFormDefault.DefaultValue;
                    break;
                case "CoverageBPercent":
                    if (String.IsNullOrWhiteSpace(ho.CoverageBPercent)) ho.CoverageBPercent = webFormDefault.DefaultValue;
                    break;
                case "CoverageC":
                    if (String.IsNullOrWhiteSpace(ho.CoverageC)) ho.CoverageC = webFormDefault.DefaultValue;
                    break;
                case "CoverageCPercent":
                    if (String.IsNullOrWhiteSpace(ho.CoverageCPercent)) ho.CoverageCPercent = webFormDefault.DefaultValue;
                    break;
                case "CoverageD":
                    if (String.IsNullOrWhiteSpace(ho.CoverageD)) ho.CoverageD = webFormDefault.DefaultValue;
                    break;
                case "CoverageDPercent":
                    if (String.IsNullOrWhiteSpace(ho.CoverageDPercent)) ho.CoverageDPercent = webFormDefault.DefaultValue;
                    break;
                case "CoverageE":
                    if (String.IsNullOrWhiteSpace(ho.CoverageE)) ho.CoverageE = webFormDefault.DefaultValue;
                    break;
                case "CoverageF":
                    if (String.IsNullOrWhiteSpace(ho.CoverageF)) ho.CoverageF = webFormDefault.DefaultValue;
                    break;
                case "CurrentAnnualPremium":
                    if (String.IsNullOrWhiteSpace(ho.CurrentAnnualPremium)) ho.CurrentAnnualPremium = webFormDefault.DefaultValue;
                    break;
                // Carrier and premium defaults fill only blank fields, so a record whose answers
                // already named a carrier keeps that carrier.
                case "CurrentCarrier":
                    if (String.IsNullOrWhiteSpace(ho.CurrentCarrier)) ho.CurrentCarrier = webFormDefault.DefaultValue;
                    break;
                case "CurrentlyInsured":
                    if (String.IsNullOrWhiteSpace(ho.CurrentlyInsured)) ho.CurrentlyInsured = webFormDefault.DefaultValue;
                    break;
                case "CurrentPolicyNumber":
                    if (String.IsNullOrWhiteSpace(ho.CurrentPolicyNumber)) ho.CurrentPolicyNumber = webFormDefault.DefaultValue;
                    break;
                // Trace: a default of "Yes" gives ConvertToBoolean true, so a false DogLiability
                // becomes true. A default of "No" gives false, which leaves a false flag false and
                // never reaches a true one. The same "Yes" as an answer in
                // ApplyPropertyInformation throws instead.
                case "DogLiability":
                    if (!ho.DogLiability) ho.DogLiability = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "EarthquakeDeductible":
                    if (String.IsNullOrWhiteSpace(ho.EarthquakeDeductible)) ho.EarthquakeDeductible = webFormDefault.DefaultValue;
                    break;
                case "ElectricalType":
                    if (String.IsNullOrWhiteSpace(ho.ElectricalType)) ho.ElectricalType = webFormDefault.DefaultValue;
                    break;
                // The update-year cases sit beside their type fields here rather than with the
                // other update cases. Their position in the switch has no effect.
                case "UpdateElectricalYear":
                    if (String.IsNullOrWhiteSpace(ho.UpdateElectricalYear)) ho.UpdateElectricalYear = webFormDefault.DefaultValue;
                    break;
                case "WaterHeaterLocation":
                    if (String.IsNullOrWhiteSpace(ho.WaterHeaterLocation)) ho.WaterHeaterLocation = webFormDefault.DefaultValue;
                    break;
                // This writes ho.EPolicy through the lenient parser, while ApplyClientDefaults
                // writes client.EPolicy through the strict one. The same configured "yes"
                // therefore sets the flag on ho but throws for the client.
                case "EPolicy":
                    if (!ho.EPolicy) ho.EPolicy = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "EquipmentBreakdown":
                    if (!ho.EquipmentBreakdown) ho.EquipmentBreakdown = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "Families":
                    if (String.IsNullOrWhiteSpace(ho.Families)) ho.Families = webFormDefault.DefaultValue;
                    break;
                case "FireAlarm":
                    if (String.IsNullOrWhiteSpace(ho.FireAlarm)) ho.FireAlarm = webFormDefault.DefaultValue;
                    break;
                case "FireHydrant":
                    if (String.IsNullOrWhiteSpace(ho.FireHydrant)) ho.FireHydrant = webFormDefault.DefaultValue;
                    break;
                case "Fireplaces":
                    if (String.IsNullOrWhiteSpace(ho.Fireplaces)) ho.Fireplaces = webFormDefault.DefaultValue;
                    break;
                case "FireStation":
                    if (String.IsNullOrWhiteSpace(ho.FireStation)) ho.FireStation = webFormDefault.DefaultValue;
                    break;
                // FloodEndorsement and FloodPolicy each take their own default. A default of "0"
                // reads as false and never lowers a flag that is already true.
                case "FloodEndorsement":
                    if (!ho.FloodEndorsement) ho.FloodEndorsement = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "FloodPolicy":
                    if (!ho.FloodPolicy) ho.FloodPolicy = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "FloodZone":
                    if (String.IsNullOrWhiteSpace(ho.FloodZone)) ho.FloodZone = webFormDefault.DefaultValue;
                    break;
                // A FormType default is stored as text, not through ToFormType, so a configured
                // "HO5" and a configured long label are both kept as written.
                case "FormType":
                    if (String.IsNullOrWhiteSpace(ho.FormType)) ho.FormType = webFormDefault.DefaultValue;
                    break;
                case "FoundationShape":
                    if (String.IsNullOrWhiteSpace(ho.FoundationShape)) ho.FoundationShape = webFormDefault.DefaultValue;
                    break;
                case "FoundationType":
                    if (String.IsNullOrWhiteSpace(ho.FoundationType)) ho.FoundationType = webFormDefault.DefaultValue;
                    break;
                case "FrameConstruction":
                    if (String.IsNullOrWhiteSpace(ho.FrameConstruction)) ho.FrameConstruction = webFormDefault.DefaultValue;
                    break;
                case "FullBathCount":
                    if (String.IsNullOrWhiteSpace(ho.FullBathCount)) ho.FullBathCount = webFormDefault.DefaultValue;
                    break;
                case "FullBathType":
                    if (String.IsNullOrWhiteSpace(ho.FullBathType)) ho.FullBathType = webFormDefault.DefaultValue;
                    break;
                case "FungusMold":
                    if (String.IsNullOrWhiteSpace(ho.FungusMold)) ho.FungusMold = webFormDefault.DefaultValue;
                    break;
                case "GatedCommunity":
                    if (String.IsNullOrWhiteSpace(ho.GatedCommunity)) ho.GatedCommunity = webFormDefault.DefaultValue;
                    break;
                case "HalfBathCount":
                    if (String.IsNullOrWhiteSpace(ho.HalfBathCount)) ho.HalfBathCount = webFormDefault.DefaultValue;
                    break;
                case "HalfBathType":
                    if (String.IsNullOrWhiteSpace(ho.HalfBathType)) ho.HalfBathType = webFormDefault.DefaultValue;
                    break;
                case "Hardwood":
                    if (String.IsNullOrWhiteSpace(ho.Hardwood)) ho.Hardwood = webFormDefault.DefaultValue;
                    break;
                case "HaveWindMitForm":
                    if (!ho.HaveWindMitForm) ho.HaveWindMitForm = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                // HotTub and Jacuzzi defaults go through ConvertToBoolean, so "1", "on" and "Yes"
                // all raise the flag.
                case "HotTub":
                    if (!ho.HotTub) ho.HotTub = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                // Deductible defaults are text. Values such as "2%" and "2500" are stored as
                // configured, with no conversion between a percent and an amount.
                case "HurricaneDeductible":
                    if (String.IsNullOrWhiteSpace(ho.HurricaneDeductible)) ho.HurricaneDeductible = webFormDefault.DefaultValue;
                    break;
                case "IBHS":
                    if (String.IsNullOrWhiteSpace(ho.IBHS)) ho.IBHS = webFormDefault.DefaultValue;
                    break;
                case "IdentityTheft":
                    if (!ho.IdentityTheft) ho.IdentityTheft = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "ImpactResistantRoof":
                    if (String.IsNullOrWhiteSpace(ho.ImpactResistantRoof)) ho.ImpactResistantRoof = webFormDefault.DefaultValue;
                    break;
                case "IncreaseReplacementCostOnDwelling":
                    if (!ho.IncreaseReplacementCostOnDwelling) ho.IncreaseReplacementCostOnDwelling = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "Jacuzzi":
                    if (!ho.Jacuzzi) ho.Jacuzzi = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "Kitchen1Count":
                    if (String.IsNullOrWhiteSpace(ho.Kitchen1Count)) ho.Kitchen1Count = webFormDefault.DefaultValue;
                    break;
                case "Kitchen1Type":
                    if (String.IsNullOrWhiteSpace(ho.Kitchen1Type)) ho.Kitchen1Type = webFormDefault.DefaultValue;
                    break;
                case "Laminate":
                    if (String.IsNullOrWhiteSpace(ho.Laminate)) ho.Laminate = webFormDefault.DefaultValue;
                    break;
                case "LossAssessment":
                    if (String.IsNullOrWhiteSpace(ho.LossAssessment)) ho.LossAssessment = webFormDefault.DefaultValue;
                    break;
                case "LuxuryItems":
                    if (String.IsNullOrWhiteSpace(ho.LuxuryItems)) ho.LuxuryItems = webFormDefault.DefaultValue;
                    break;
                case "Marble":
                    if (String.IsNullOrWhiteSpace(ho.Marble)) ho.Marble = webFormDefault.DefaultValue;
                    break;
                case "MasonryConstruction":
                    if (String.IsNullOrWhiteSpace(ho.MasonryConstruction)) ho.MasonryConstruction = webFormDefault.DefaultValue;
                    break;
                case "MilesToCoast":
                    if (String.IsNullOrWhiteSpace(ho.MilesToCoast)) ho.MilesToCoast = webFormDefault.DefaultValue;
                    break;
                case "MonthsOwnerOccupied":
                    if (String.IsNullOrWhiteSpace(ho.MonthsOwnerOccupied)) ho.MonthsOwnerOccupied = webFormDefault.DefaultValue;
                    break;
                // A Mortgage default fills only a blank field, and configured text such as "None"
                // then counts as filled.
                case "Mortgage":
                    if (String.IsNullOrWhiteSpace(ho.Mortgage)) ho.Mortgage = webFormDefault.DefaultValue;
                    break;
                case "NamedStormDeductible":
                    if (String.IsNullOrWhiteSpace(ho.NamedStormDeductible)) ho.NamedStormDeductible = webFormDefault.DefaultValue;
                    break;
                case "NewPurchase":
                    if (String.IsNullOrWhiteSpace(ho.NewPurchase)) ho.NewPurchase = webFormDefault.DefaultValue;
                    break;
                case "OpeningProtection":
                    if (String.IsNullOrWhiteSpace(ho.OpeningProtection)) ho.OpeningProtection = webFormDefault.DefaultValue;
                    break;
                // OpeningProtectionA3 is a flag read leniently here, while OpeningProtection above
                // is copied as text.
                case "OpeningProtectionA3":
                    if (!ho.OpeningProtectionA3) ho.OpeningProtectionA3 = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "OpenWaterExposure":
                    if (!ho.OpenWaterExposure) ho.OpenWaterExposure = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "OptionalPersonalPropertyReplacementCost":
                    if (!ho.OptionalPersonalPropertyReplacementCost) ho.OptionalPersonalPropertyReplacementCost = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "PersonalInjuryCoverage":
                    if (!ho.PersonalInjuryCoverage) ho.PersonalInjuryCoverage = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "PlumbingType":
                    if (String.IsNullOrWhiteSpace(ho.PlumbingType)) ho.PlumbingType = webFormDefault.DefaultValue;
                    break;
                case "UpdatePlumbingYear":
                    if (String.IsNullOrWhiteSpace(ho.UpdatePlumbingYear)) ho.UpdatePlumbingYear = webFormDefault.DefaultValue;
                    break;
                // The Pool text default and the pool flag defaults below are independent, so
                // configuring one does not set the others.
                case "Pool":
                    if (String.IsNullOrWhiteSpace(ho.Pool)) ho.Pool = webFormDefault.DefaultValue;
                    break;
                case "PoolDivingboardSlide":
                    if (!ho.PoolDivingboardSlide) ho.PoolDivingboardSlide = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "PoolFence":
                    if (!ho.PoolFence) ho.PoolFence = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "PoolScreenedEnclosure":
                    if (!ho.PoolScreenedEnclosure) ho.PoolScreenedEnclosure = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                // PorchRoofDifferent is handled, but PorchDeckPatio has no case here, so a porch
                // default is ignored.
                case "PorchRoofDifferent":
                    if (!ho.PorchRoofDifferent) ho.PorchRoofDifferent = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "PrimaryHeatSource":
                    if (String.IsNullOrWhiteSpace(ho.PrimaryHeatSource)) ho.PrimaryHeatSource = webFormDefault.DefaultValue;
                    break;
                case "UpdateHeatingYear":
                    if (String.IsNullOrWhiteSpace(ho.UpdateHeatingYear)) ho.UpdateHeatingYear = webFormDefault.DefaultValue;
                    break;
                case "PriorLiabilityLimits":
                    if (String.IsNullOrWhiteSpace(ho.PriorLiabilityLimits)) ho.PriorLiabilityLimits = webFormDefault.DefaultValue;
                    break;
                case "ProtectedSubdivision":
                    if (!ho.ProtectedSubdivision) ho.ProtectedSubdivision = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "ProtectionClass":
                    if (String.IsNullOrWhiteSpace(ho.ProtectionClass)) ho.ProtectionClass = webFormDefault.DefaultValue;
                    break;
                case "RCEStyle":
                    if (String.IsNullOrWhiteSpace(ho.RCEStyle)) ho.RCEStyle = webFormDefault.DefaultValue;
                    break;
                case "RefrigeratedContents":
                    if (!ho.RefrigeratedContents) ho.RefrigeratedContents = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "RoofCovering":
                    if (String.IsNullOrWhiteSpace(ho.RoofCovering)) ho.RoofCovering = webFormDefault.DefaultValue;
                    break;
                case "RoofDeckAttachment":
                    if (String.IsNullOrWhiteSpace(ho.RoofDeckAttachment)) ho.RoofDeckAttachment = webFormDefault.DefaultValue;
                    break;
                case "RoofHipPercent":
                    if (String.IsNullOrWhiteSpace(ho.RoofHipPercent)) ho.RoofHipPercent = webFormDefault.DefaultValue;
                    break;
                case "RoofMaterial":
                    if (String.IsNullOrWhiteSpace(ho.RoofMaterial)) ho.RoofMaterial = webFormDefault.DefaultValue;
                    break;
                case "RoofPortionFlat":
                    if (!ho.RoofPortionFlat) ho.RoofPortionFlat = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "RoofShape":
                    if (String.IsNullOrWhiteSpace(ho.RoofShape)) ho.RoofShape = webFormDefault.DefaultValue;
                    break;
                case "RoofWallConnection":
                    if (String.IsNullOrWhiteSpace(ho.RoofWallConnection)) ho.RoofWallConnection = webFormDefault.DefaultValue;
                    break;
                case "ScreenedCoverage":
                    if (String.IsNullOrWhiteSpace(ho.ScreenedCoverage)) ho.ScreenedCoverage = webFormDefault.DefaultValue;
                    break;
                case "ScreenedEnclosureSquareFeet":
                    if (String.IsNullOrWhiteSpace(ho.ScreenedEnclosureSquareFeet)) ho.ScreenedEnclosureSquareFeet = webFormDefault.DefaultValue;
                    break;
                case "SecondaryWaterResistance":
                    if (String.IsNullOrWhiteSpace(ho.SecondaryWaterResistance)) ho.SecondaryWaterResistance = webFormDefault.DefaultValue;
                    break;
                case "ServiceLine":
                    if (!ho.ServiceLine) ho.ServiceLine = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                // Trace: a default of "T" lower-cases to "t" and sets SinkholeCoverage if it was
                // false. A default of "TRUE " with a trailing space lower-cases to "true ",
                // matches nothing, and leaves the flag as it was.
                case "SinkholeCoverage":
                    if (!ho.SinkholeCoverage) ho.SinkholeCoverage = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "SiteAccess":
                    if (String.IsNullOrWhiteSpace(ho.SiteAccess)) ho.SiteAccess = webFormDefault.DefaultValue;
                    break;
                // Smokers is read leniently here, while the same field arriving as an answer needs
                // a strict "True" or "False".
                case "Smokers":
                    if (!ho.Smokers) ho.Smokers = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "Sprinklers":
                    if (String.IsNullOrWhiteSpace(ho.Sprinklers)) ho.Sprinklers = webFormDefault.DefaultValue;
                    break;
                case "SquareFeet":
                    if (String.IsNullOrWhiteSpace(ho.SquareFeet)) ho.SquareFeet = webFormDefault.DefaultValue;
                    break;
                case "Stories":
                    if (String.IsNullOrWhiteSpace(ho.Stories)) ho.Stories = webFormDefault.DefaultValue;
                    break;
                case "Stoves":
                    if (String.IsNullOrWhiteSpace(ho.Stoves)) ho.Stoves = webFormDefault.DefaultValue;
                    break;
                case "StructureType":
                    if (String.IsNullOrWhiteSpace(ho.StructureType)) ho.StructureType = webFormDefault.DefaultValue;
                    break;
                case "Terrain":
                    if (String.IsNullOrWhiteSpace(ho.Terrain)) ho.Terrain = webFormDefault.DefaultValue;
                    break;
                case "Terrazzo":
                    if (String.IsNullOrWhiteSpace(ho.Terrazzo)) ho.Terrazzo = webFormDefault.DefaultValue;
                    break;
                case "Territory":
                    if (String.IsNullOrWhiteSpace(ho.Territory)) ho.Territory = webFormDefault.DefaultValue;
                    break;
                case "TheftVandalism":
                    if (!ho.TheftVandalism) ho.TheftVandalism = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "Tile":
                    if (String.IsNullOrWhiteSpace(ho.Tile)) ho.Tile = webFormDefault.DefaultValue;
                    break;
                case "UnderConstruction":
                    if (!ho.UnderConstruction) ho.UnderConstruction = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "UnderRenovation":
                    if (!ho.UnderRenovation) ho.UnderRenovation = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                // Underwriting defaults write into ho.underwriting. There is no null check and no
                // catch here, so a null underwriting object throws to the caller.
                case "AbandonedVehicle":
                    if (!ho.underwriting.AbandonedVehicle) ho.underwriting.AbandonedVehicle = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "Bankruptcy":
                    if (!ho.underwriting.Bankruptcy) ho.underwriting.Bankruptcy = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                // BankruptcyYears, DaysVacant, ElectricAmps and RentalTerm are the string targets
                // in this block. The rest are flags read by ConvertToBoolean.
                case "BankruptcyYears":
                    if (String.IsNullOrWhiteSpace(ho.underwriting.BankruptcyYears)) ho.underwriting.BankruptcyYears = webFormDefault.DefaultValue;
                    break;
                case "CircuitBreakerType":
                    if (!ho.underwriting.CircuitBreakerType) ho.underwriting.CircuitBreakerType = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "Conviction":
                    if (!ho.underwriting.Conviction) ho.underwriting.Conviction = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "CrippleWalls":
                    if (!ho.underwriting.CrippleWalls) ho.underwriting.CrippleWalls = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "CrippleWallsBraced":
                    if (!ho.underwriting.CrippleWallsBraced) ho.underwriting.CrippleWallsBraced = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                // DaysVacant is text, so a default such as "0" is stored and then blocks any later
                // answer for this field.
                case "DaysVacant":
                    if (String.IsNullOrWhiteSpace(ho.underwriting.DaysVacant)) ho.underwriting.DaysVacant = webFormDefault.DefaultValue;
                    break;
                case "Deadbolts":
                    if (!ho.underwriting.Deadbolts) ho.underwriting.Deadbolts = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "DogWithBiteHistory":
                    if (!ho.underwriting.DogWithBiteHistory) ho.underwriting.DogWithBiteHistory = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "DomesticEmployee":
                    if (!ho.underwriting.DomesticEmployee) ho.underwriting.DomesticEmployee = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "ElectricAmps":
                    if (String.IsNullOrWhiteSpace(ho.underwriting.ElectricAmps)) ho.underwriting.ElectricAmps = webFormDefault.DefaultValue;
                    break;
                case "ExistingDamage":
                    if (!ho.underwriting.ExistingDamage) ho.underwriting.ExistingDamage = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "ExoticAnimals":
                    if (!ho.underwriting.ExoticAnimals) ho.underwriting.ExoticAnimals = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "FarmAnimals":
                    if (!ho.underwriting.FarmAnimals) ho.underwriting.FarmAnimals = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "FireExtinguisher":
                    if (!ho.underwriting.FireExtinguisher) ho.underwriting.FireExtinguisher = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "FireViolations":
                    if (!ho.underwriting.FireViolations) ho.underwriting.FireViolations = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "Foreclosure":
                    if (!ho.underwriting.Foreclosure) ho.underwriting.Foreclosure = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "ForSale":
                    if (!ho.underwriting.ForSale) ho.underwriting.ForSale = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "FoundationNotSecured":
                    if (!ho.underwriting.FoundationNotSecured) ho.underwriting.FoundationNotSecured = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "GarageConverted":
                    if (!ho.underwriting.GarageConverted) ho.underwriting.GarageConverted = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "InsuranceCanceled":
                    if (!ho.underwriting.InsuranceCanceled) ho.underwriting.InsuranceCanceled = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "MoreThan5Acres":
                    if (!ho.underwriting.MoreThan5Acres) ho.underwriting.MoreThan5Acres = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "NearIndustrial":
                    if (!ho.underwriting.NearIndustrial) ho.underwriting.NearIndustrial = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "NotVisible":
                    if (!ho.underwriting.NotVisible) ho.underwriting.NotVisible = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "OilStorage":
                    if (!ho.underwriting.OilStorage) ho.underwriting.OilStorage = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "OnCliff":
                    if (!ho.underwriting.OnCliff) ho.underwriting.OnCliff = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "OverEarthquake":
                    if (!ho.underwriting.OverEarthquake) ho.underwriting.OverEarthquake = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "OverWater":
                    if (!ho.underwriting.OverWater) ho.underwriting.OverWater = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "PropertyConverted":
                    if (!ho.underwriting.PropertyConverted) ho.underwriting.PropertyConverted = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "RentalTerm":
                    if (String.IsNullOrWhiteSpace(ho.underwriting.RentalTerm)) ho.underwriting.RentalTerm = webFormDefault.DefaultValue;
                    break;
                // Rented and RentalTerm take separate defaults, so a RentalTerm default applies
                // even when Rented stays false.
                case "Rented":
                    if (!ho.underwriting.Rented) ho.underwriting.Rented = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "RoommatesBoarders":
                    if (!ho.underwriting.RoommatesBoarders) ho.underwriting.RoommatesBoarders = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "SinkholeActivity":
                    if (!ho.underwriting.SinkholeActivity) ho.underwriting.SinkholeActivity = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "SkateboardRamp":
                    if (!ho.underwriting.SkateboardRamp) ho.underwriting.SkateboardRamp = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "Trampoline":
                    if (!ho.underwriting.Trampoline) ho.underwriting.Trampoline = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "Unoccupied8Weeks":
                    if (!ho.underwriting.Unoccupied8Weeks) ho.underwriting.Unoccupied8Weeks = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "ViciousDog":
                    if (!ho.underwriting.ViciousDog) ho.underwriting.ViciousDog = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "WaterHeaterNotSecured":
                    if (!ho.underwriting.WaterHeaterNotSecured) ho.underwriting.WaterHeaterNotSecured = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                // From here the cases write to ho again. A null ho.underwriting stops only the
                // underwriting defaults, and these still apply.
                case "UnitsInBuilding":
                    if (String.IsNullOrWhiteSpace(ho.UnitsInBuilding)) ho.UnitsInBuilding = webFormDefault.DefaultValue;
                    break;
                case "UnitsInFirewall":
                    if (String.IsNullOrWhiteSpace(ho.UnitsInFirewall)) ho.UnitsInFirewall = webFormDefault.DefaultValue;
                    break;
                case "UpdateRoofType":
                    if (String.IsNullOrWhiteSpace(ho.UpdateRoofType)) ho.UpdateRoofType = webFormDefault.DefaultValue;
                    break;
                case "UpdateRoofYear":
                    if (String.IsNullOrWhiteSpace(ho.UpdateRoofYear)) ho.UpdateRoofYear = webFormDefault.DefaultValue;
                    break;
                case "UsageType":
                    if (String.IsNullOrWhiteSpace(ho.UsageType)) ho.UsageType = webFormDefault.DefaultValue;
                    break;
                case "Vinyl":
                    if (String.IsNullOrWhiteSpace(ho.Vinyl)) ho.Vinyl = webFormDefault.DefaultValue;
                    break;
                case "WallHeight":
                    if (String.IsNullOrWhiteSpace(ho.WallHeight)) ho.WallHeight = webFormDefault.DefaultValue;
                    break;
                // WaterBackup is raised by a truthy default, while WaterBackupAmount below is
                // copied as text. Each needs its own configured default.
                case "WaterBackup":
                    if (!ho.WaterBackup) ho.WaterBackup = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "WaterBackupAmount":
                    if (String.IsNullOrWhiteSpace(ho.WaterBackupAmount)) ho.WaterBackupAmount = webFormDefault.DefaultValue;
                    break;
                case "WaterDamageExclusion":
                    if (!ho.WaterDamageExclusion) ho.WaterDamageExclusion = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "WaterDamageFoundation":
                    if (!ho.WaterDamageFoundation) ho.WaterDamageFoundation = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "WindHailDeductible":
                    if (String.IsNullOrWhiteSpace(ho.WindHailDeductible)) ho.WindHailDeductible = webFormDefault.DefaultValue;
                    break;
                // Inspector and company defaults fill only blank fields.
                // WindMitigationInspectionDate has no case here, so a date cannot be defaulted.
                case "WindMitInspectionCompany":
                    if (String.IsNullOrWhiteSpace(ho.WindMitInspectionCompany)) ho.WindMitInspectionCompany = webFormDefault.DefaultValue;
                    break;
                case "WindMitInspectorLicenseNumber":
                    if (String.IsNullOrWhiteSpace(ho.WindMitInspectorLicenseNumber)) ho.WindMitInspectorLicenseNumber = webFormDefault.DefaultValue;
                    break;
                case "WindMitInspectorName":
                    if (String.IsNullOrWhiteSpace(ho.WindMitInspectorName)) ho.WindMitInspectorName = webFormDefault.DefaultValue;
                    break;
                case "WindOnlyEligible":
                    if (String.IsNullOrWhiteSpace(ho.WindOnlyEligible)) ho.WindOnlyEligible = webFormDefault.DefaultValue;
                    break;
                case "WindSpeedDesign":
                    if (String.IsNullOrWhiteSpace(ho.WindSpeedDesign)) ho.WindSpeedDesign = webFormDefault.DefaultValue;
                    break;
                // WithinCityLimits keeps the usual guard. Only the case below assigns without one.
                case "WithinCityLimits":
                    if (!ho.WithinCityLimits) ho.WithinCityLimits = ConvertToBoolean(webFormDefault.DefaultValue);
                    break;
                case "WoodBurningStove":
                    // Unlike the other flags, this assignment has no guard. The default replaces
                    // the current value, and that includes setting it back to false.
                    ho.WoodBurningStove = ConvertToBoolean(webFormDefault.DefaultValue);
                    // Trace: with ho.WoodBurningStove true, a default of "no" gives false. If the
                    // method is called with "yes" and then with "no", the last call decides, and a
                    // value applied earlier by ApplyPropertyInformation can be replaced.
                    break;
                case "YearBuilt":
                    if (String.IsNullOrWhiteSpace(ho.YearBuilt)) ho.YearBuilt = webFormDefault.DefaultValue;
                    break;
                // Defaults whose names are not listed end here without effect.
                default:
                    break;
            }
        }

        /// <summary>
        /// Lenient boolean reading for configured defaults. After lower-casing, "1", "yes", "t",
        /// "true" and "on" give true. Every other value gives false, including null, empty, "0",
        /// "no" and " true" with a leading space. It never throws.
        /// </summary>
        private static Boolean ConvertToBoolean(String defaultValue)
        {
            // This uses IsNullOrEmpty, not IsNullOrWhiteSpace. A value of "  " passes this check,
            // lower-cases to itself, matches no case and returns false.
            if (!String.IsNullOrEmpty(defaultValue))
            {
                // ToLower uses the current culture. Only the exact lower-case forms listed below
                // count as true.
                switch (defaultValue.ToLower())
                {
                    // Trace: "YES" lower-cases to "yes" and returns true, and "On" returns true.
                    // "Y" becomes "y" and returns false, and "2" returns false.
                    case "1":
                    case "yes":
                    case "t":
                    case "true":
                    case "on":
                        return true;
                }
            }

            // Every unmatched value ends here, so a misspelt default such as "ture" reads as false
            // rather than raising an error.
            return false;
        }

        /// <summary>
        /// Field-by-field copy into the front-door client. A field added to either class must be
        /// added here and in ToQRDesktop, or it is silently lost on the round trip. The source
        /// client is not null-checked.
        /// </summary>
        public static Client ToQRFrontDoor(this CyviRix.Client client)
        {
            // A new front-door client is built member by member with no formatting, so dates and
            // phone numbers keep whatever text the desktop client holds. The identifier and
            // integration members are carried across unchanged, so both objects refer to the same
            // outside records. Unlike the HO and auto conversions, no Options step runs here.
            return new Client()
            {
                Address = client.Address,
                Address2 = client.Address2,
                Agency_Id = client.Agency_Id,
                AgencyIQAutoPolicyId = client.AgencyIQAutoPolicyId,
                AgencyIQClientId = client.AgencyIQClientId,
                AgencyIQLeadId = client.AgencyIQLeadId,
                AgencyIQPropertyId = client.AgencyIQPropertyId,
                Assigned = client.Assigned,
                AssumedCreditScore = client.AssumedCreditScore,
                City = client.City,
                Country = client.Country,
                CoApplicantDateOfBirth = client.CoApplicantDateOfBirth,
                CoApplicantEducation = client.CoApplicantEducation,
                CoApplicantEmail = client.CoApplicantEmail,
                CoApplicantGender = client.CoApplicantGender,
                CoApplicantIndustry = client.CoApplicantIndustry,
                CoApplicantMaritalStatus = client.CoApplicantMaritalStatus,
                CoApplicantMilitaryDiscount = client.CoApplicantMilitaryDiscount,
                CoApplicantNameFirst = client.CoApplicantNameFirst,
                CoApplicantNameLast = client.CoApplicantNameLast,
                CoApplicantNameMiddle = client.CoApplicantNameMiddle,
                CoApplicantNamePrefix = client.CoApplicantNamePrefix,
                CoApplicantNameSuffix = client.CoApplicantNameSuffix,
                CoApplicantOccupation = client.CoApplicantOccupation,
                CoApplicantPhone = client.CoApplicantPhone,
                CoApplicantRelationship = client.CoApplicantRelationship,
                County = client.County,
                CreditPermission = client.CreditPermission,
                DateEntered = client.DateEntered,
                DateModified = client.DateModified,
                DateOfBirth = client.DateOfBirth,
                Deleted = client.Deleted,
                EducationLevel = client.EducationLevel,
                EmailAddress = client.EmailAddress,
                EntityName = client.EntityName,
                EntityType = client.EntityType,
                EPolicy = client.EPolicy,
                Gender = client.Gender,
                Id = client.Id,
                Industry = client.Industry,
                IntegrationKey = client.IntegrationKey,
                IntegrationSystem = client.IntegrationSystem,
                International = client.International,
                LeadSource = client.LeadSource,
                LeadStatus = client.LeadStatus,
                Lob_Auto = client.Lob_Auto,
                Lob_Flood = client.Lob_Flood,
                Lob_Home = client.Lob_Home,
                MaritalStatus = client.MaritalStatus,
                MilitaryDiscount = client.MilitaryDiscount,
                NameFirst = client.NameFirst,
                NameLast = client.NameLast,
                NameMiddle = client.NameMiddle,
                NamePrefix = client.NamePrefix,
                NameSuffix = client.NameSuffix,
                Notes = client.Notes,
                OverviewNotes = client.OverviewNotes,
                Occupation = client.Occupation,
                PhoneCell = client.PhoneCell,
                PhoneNumber = client.PhoneNumber,
                PhoneNumberAlt = client.PhoneNumberAlt,
                Province = client.Province,
                State = client.State,
                Zip = client.Zip,
                Zoho_Id = client.Zoho_Id
            };
        }

        /// <summary>
        /// Mirror of the client copy above. The two member lists should stay identical so that a
        /// record survives being converted there and back.
        /// </summary>
        public static CyviRix.Client ToQRDesktop(this Client client)
        {
            // The reverse copy has no Options or formatting step either. A client sent to the
            // front door and back keeps every member listed in both initializers and loses any
            // member missing from either one.
            return new CyviRix.Client()
            {
                Address = client.Address,
                Address2 = client.Address2,
                Agency_Id = client.Agency_Id,
                AgencyIQAutoPolicyId = client.AgencyIQAutoPolicyId,
                AgencyIQClientId = client.AgencyIQClientId,
                AgencyIQLeadId = client.AgencyIQLeadId,
                AgencyIQPropertyId = client.AgencyIQPropertyId,
                Assigned = client.Assigned,
                AssumedCreditScore = client.AssumedCreditScore,
                City = client.City,
                Country = client.Country,
                CoApplicantDateOfBirth = client.CoApplicantDateOfBirth,
                CoApplicantEducation = client.CoApplicantEducation,
                CoApplicantEmail = client.CoApplicantEmail,
                CoApplicantGender = client.CoApplicantGender,
                CoApplicantIndustry = client.CoApplicantIndustry,
                CoApplicantMaritalStatus = client.CoApplicantMaritalStatus,
                CoApplicantMilitaryDiscount = client.CoApplicantMilitaryDiscount,
                CoApplicantNameFirst = client.CoApplicantNameFirst,
                CoApplicantNameLast = client.CoApplicantNameLast,
                CoApplicantNameMiddle = client.CoApplicantNameMiddle,
                CoApplicantNamePrefix = client.CoApplicantNamePrefix,
                CoApplicantNameSuffix = client.CoApplicantNameSuffix,
                CoApplicantOccupation = client.CoApplicantOccupation,
                CoApplicantPhone = client.CoApplicantPhone,
                CoApplicantRelationship = client.CoApplicantRelationship,
                County = client.County,
                CreditPermission = client.CreditPermission,
                DateEntered = client.DateEntered,
                DateModified = client.DateModified,
                DateOfBirth = client.DateOfBirth,
                Deleted = client.Deleted,
                EducationLevel = client.EducationLevel,
                EmailAddress = client.EmailAddress,
                EntityName = client.EntityName,
                EntityType = client.EntityType,
                EPolicy = client.EPolicy,
                Gender = client.Gender,
                Id = client.Id,
                Industry = client.Industry,
                IntegrationKey = client.IntegrationKey,
                IntegrationSystem = client.IntegrationSystem,
                International = client.International,
                LeadSource = client.LeadSource,
                LeadStatus = client.LeadStatus,
                Lob_Auto = client.Lob_Auto,
                Lob_Flood = client.Lob_Flood,
                Lob_Home = client.Lob_Home,
                MaritalStatus = client.MaritalStatus,
                MilitaryDiscount = client.MilitaryDiscount,
                NameFirst = client.NameFirst,
                NameLast = client.NameLast,
                NameMiddle = client.NameMiddle,
                NamePrefix = client.NamePrefix,
                NameSuffix = client.NameSuffix,
                Notes = client.Notes,
                OverviewNotes = client.OverviewNotes,
                Occupation = client.Occupation,
                PhoneCell = client.PhoneCell,
                PhoneNumber = client.PhoneNumber,
                PhoneNumberAlt = client.PhoneNumberAlt,
                Province = client.Province,
                State = client.State,
                Zip = client.Zip,
                Zoho_Id = client.Zoho_Id
            };
        }

        /// <summary>
        /// Converts a desktop HO to the front-door HO. FillValuesIntoOptions runs first, on the
        /// caller's own object, because Options is read in the initializer below and must already
        /// hold what that call puts there.
        /// </summary>
        public static HO ToQRFrontDoor(this CyviRix.HO ho)
        {
            // This call changes the caller's ho. It must stay before the initializer, or the
            // copied Options will be out of date.
            ho.FillValuesIntoOptions();
            // Nested collections and objects are converted item by item. A null GarageList or a
            // null underwriting stays null instead of throwing. Fields without a conversion call
            // are assigned directly.
            var _ho = new HO()
            {
                AccreditedBuilder = ho.AccreditedBuilder,
                AccreditedBuilderName = ho.AccreditedBuilderName,
                AdditionalLawOrdinance = ho.AdditionalLawOrdinance,
                Address = ho.Address,
                Address2 = ho.Address2,
                AllOtherPerilsDeductible = ho.AllOtherPerilsDeductible,
                AllRisksCustomerId = ho.AllRisksCustomerId,
                AllRisksRiskId = ho.AllRisksRiskId,
                AmericanStrategicPolicyId = ho.AmericanStrategicPolicyId,
                AMSInsQuoteId = ho.AMSInsQuoteId,
                AMSInsured2Id = ho.AMSInsured2Id,
                AMSInsuredId = ho.AMSInsuredId,
                AnyLapses = ho.AnyLapses,
                ASIProgressiveAutoDiscount = ho.ASIProgressiveAutoDiscount,
                BasementPercentFinished = ho.BasementPercentFinished,
                BCEG = ho.BCEG,
                BillTo = ho.BillTo,
                BuildingCode = ho.BuildingCode,
                BuildingCodeDiscount = ho.BuildingCodeDiscount,
                BurglarAlarm = ho.BurglarAlarm,
                BusinessOnPremises = ho.BusinessOnPremises,
                Carpet = ho.Carpet,
                CentralHeatAndAir = ho.CentralHeatAndAir,
                City = ho.City,
                Claims = ho.Claims,
                ClaimsInfo = ho.ClaimsInfo,
                ComputerCoverage = ho.ComputerCoverage,
                Construction = ho.Construction,
                ConstructionType = ho.ConstructionType,
                County = ho.County,
                CovAFromClient = ho.CovAFromClient,
                CoverageA = ho.CoverageA,
                CoverageB = ho.CoverageB,
                CoverageBPercent = ho.CoverageBPercent,
                CoverageC = ho.CoverageC,
                CoverageCPercent = ho.CoverageCPercent,
                CoverageD = ho.CoverageD,
                CoverageDPercent = ho.CoverageDPercent,
                CoverageE = ho.CoverageE,
                CoverageF = ho.CoverageF,
                CurrentAnnualPremium = ho.CurrentAnnualPremium,
                CurrentCarrier = ho.CurrentCarrier,
                CurrentlyInsured = ho.CurrentlyInsured,
                CurrentPolicyNumber = ho.CurrentPolicyNumber,
                DogLiability = ho.DogLiability,
                EarthquakeDeductible = ho.EarthquakeDeductible,
                EdisonPolicyId = ho.EdisonPolicyId,
                ElectricalType = ho.ElectricalType,
                EPolicy = ho.EPolicy,
                EquipmentBreakdown = ho.EquipmentBreakdown,
                Families = ho.Families,
                FireAlarm = ho.FireAlarm,
                FireHydrant = ho.FireHydrant,
                Fireplaces = ho.Fireplaces,
                FireStation = ho.FireStation,
                FloodEndorsement = ho.FloodEndorsement,
                FloodPolicy = ho.FloodPolicy,
                FloodZone = ho.FloodZone,
                Floor = ho.Floor,
                FlPenWSPolicyId = ho.FlPenWSPolicyId,
                FormType = ho.FormType,
                FoundationShape = ho.FoundationShape,
                FoundationType = ho.FoundationType,
                FrameConstruction = ho.FrameConstruction,
                FullBathCount = ho.FullBathCount,
                FullBathType = ho.FullBathType,
                FungusMold = ho.FungusMold,
                GarageList = ho.GarageList?.Select(x => x.ToQRFrontDoor()).ToList(),
                GatedCommunity = ho.GatedCommunity,
                HalfBathCount = ho.HalfBathCount,
                HalfBathType = ho.HalfBathType,
                Hardwood = ho.Hardwood,
                HaveWindMitForm = ho.HaveWindMitForm,
                HotTub = ho.HotTub,
                HurricaneDeductible = ho.HurricaneDeductible,
                IBHS = ho.IBHS,
                Id = ho.Id,
                IdentityTheft = ho.IdentityTheft,
                ImpactResistantRoof = ho.ImpactResistantRoof,
                IncreaseReplacementCostOnDwelling = ho.IncreaseReplacementCostOnDwelling,
                Jacuzzi = ho.Jacuzzi,
                Kitchen1Count = ho.Kitchen1Count,
                Kitchen1Type = ho.Kitchen1Type,
                Laminate = ho.Laminate,
                Lead_Id = ho.Lead_Id,
                LoggerheadQuoteId = ho.LoggerheadQuoteId,
                LossAssessment = ho.LossAssessment,
                LuxuryItems = ho.LuxuryItems,
                Marble = ho.Marble,
                MasonryConstruction = ho.MasonryConstruction,
                MediationArbitration = ho.MediationArbitration,
                MilesToCoast = ho.MilesToCoast,
                MonarchPolicyId = ho.MonarchPolicyId,
                MonthsOwnerOccupied = ho.MonthsOwnerOccupied,
                Mortgage = ho.Mortgage,
                NamedStormDeductible = ho.NamedStormDeductible,
                NewPurchase = ho.NewPurchase,
                Notes = ho.Notes,
                OpeningProtection = ho.OpeningProtection,
                OpeningProtectionA3 = ho.OpeningProtectionA3,
                OpenWaterExposure = ho.OpenWaterExposure,
                OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost,
                Options = ho.Options,
                OvationPolicyId = ho.OvationPolicyId,
                PersonalInjuryCoverage = ho.PersonalInjuryCoverage,
                PlumbingType = ho.PlumbingType,
                PolicyEffectiveDate = ho.PolicyEffectiveDate,
                Pool = ho.Pool,
                PoolDivingboardSlide = ho.PoolDivingboardSlide,
                PoolFence = ho.PoolFence,
                PoolScreenedEnclosure = ho.PoolScreenedEnclosure,
                PorchDeckPatio = ho.PorchDeckPatio,
                PorchRoofDifferent = ho.PorchRoofDifferent,
                PrimaryHeatSource = ho.PrimaryHeatSource,
                PriorLiabilityLimits = ho.PriorLiabilityLimits,
                PropertyCurrentPolicyExpDate = ho.PropertyCurrentPolicyExpDate,
                ProtectedSubdivision = ho.ProtectedSubdivision,
                ProtectionClass = ho.ProtectionClass,
                PurchaseDate = ho.PurchaseDate,
                PurchasePrice = ho.PurchasePrice,
                QualityGrade = ho.QualityGrade,
                RCE = ho.RCE,
                RCEStyle = ho.RCEStyle,
                RefrigeratedContents = ho.RefrigeratedContents,
                RoofCovering = ho.RoofCovering,
                RoofDeckAttachment = ho.RoofDeckAttachment,
                RoofHipPercent = ho.RoofHipPercent,
                RoofLossSettlement = ho.RoofLossSettlement,
                RoofMaterial = ho.RoofMaterial,
                RoofPortionFlat = ho.RoofPortionFlat,
                RoofShape = ho.RoofShape,
                RoofWallConnection = ho.RoofWallConnection,
                SafecoPolicyId = ho.SafecoPolicyId,
                SageSurePolicyId = ho.SageSurePolicyId,
                ScreenedCoverage = ho.ScreenedCoverage,
                ScreenedEnclosureSquareFeet = ho.ScreenedEnclosureSquareFeet,
                SecondaryWaterResistance = ho.SecondaryWaterResistance,
                ServiceLine = ho.ServiceLine,
                SinkholeCoverage = ho.SinkholeCoverage,
                SiteAccess = ho.SiteAccess,
                SlideQuoteNumber = ho.SlideQuoteNumber,
                SlideRequestID = ho.SlideRequestID,
                Smokers = ho.Smokers,
                Sprinklers = ho.Sprinklers,
                SquareFeet = ho.SquareFeet,
                State = ho.State,
                Stories = ho.Stories,
                Stoves = ho.Stoves,
                StructureType = ho.StructureType,
                Subdivision = ho.Subdivision,
                Terrain = ho.Terrain,
                Terrazzo = ho.Terrazzo,
                Territory = ho.Territory,
                TheftVandalism = ho.TheftVandalism,
                Tile = ho.Tile,
                TowerHillPolicyId = ho.TowerHillPolicyId,
                underwriting = ho.underwriting?.ToQRFrontDoor(),
                UnderConstruction = ho.UnderConstruction,
                UnderRenovation = ho.UnderRenovation,
                UnitsInBuilding = ho.UnitsInBuilding,
                UnitsInFirewall = ho.UnitsInFirewall,
                UpdateElectricalYear = ho.UpdateElectricalYear,
                UpdateHeatingYear = ho.UpdateHeatingYear,
                UpdatePlumbingYear = ho.UpdatePlumbingYear,
                UpdateRoofType = ho.UpdateRoofType,
                UpdateRoofYear = ho.UpdateRoofYear,
                UsageType = ho.UsageType,
                Vinyl = ho.Vinyl,
                WallHeight = ho.WallHeight,
                WaterBackup = ho.WaterBackup,
                WaterBackupAmount = ho.WaterBackupAmount,
                WaterDamageExclusion = ho.WaterDamageExclusion,
                WaterDamageFoundation = ho.WaterDamageFoundation,
                WaterHeaterLocation = ho.WaterHeaterLocation,
                WaterHeaterYear = ho.WaterHeaterYear,
                WindHailDeductible = ho.WindHailDeductible,
                WindMitigationInspectionDate = ho.WindMitigationInspectionDate,
                WindMitInspectionCompany = ho.WindMitInspectionCompany,
                WindMitInspectorLicenseNumber = ho.WindMitInspectorLicenseNumber,
                WindMitInspectorName = ho.WindMitInspectorName,
                WindOnlyEligible = ho.WindOnlyEligible,
                WindSpeedDesign = ho.WindSpeedDesign,
                WithinCityLimits = ho.WithinCityLimits,
                WoodBurningStove = ho.WoodBurningStove,
                WPI8 = ho.WPI8,
                MirabexFloodDrpId = ho.MirabexFloodDrpId,
                MirabexFloodHiscoxPolicyCode = ho.MirabexFloodHiscoxPolicyCode,
                MirabexFloodHiscoxPolicyOccur = ho.MirabexFloodHiscoxPolicyOccur,
                MirabexFloodHiscoxPolicyState = ho.MirabexFloodHiscoxPolicyState,
                MirabexFloodQuoteNumber = ho.MirabexFloodQuoteNumber,
                YearBuilt = ho.YearBuilt,
                Zip = ho.Zip
            };

            // The result holds a new GarageList of new garages and a new underwriting object built
            // from the source, so editing those on the result does not change the desktop record.
            // Options and PorchDeckPatio are assigned directly rather than rebuilt.
            return _ho;
        }

        /// <summary>
        /// Reverse of the HO conversion. SetValuesFromOptions runs after all fields are copied, so
        /// any values it sets from Options are applied last and override the copied fields.
        /// </summary>
        public static CyviRix.HO ToQRDesktop(this HO ho)
        {
            // A null GarageList or a null underwriting stays null here, the same as in the
            // opposite direction.
            var _ho = new CyviRix.HO()
            {
                AccreditedBuilder = ho.AccreditedBuilder,
                AccreditedBuilderName = ho.AccreditedBuilderName,
                AdditionalLawOrdinance = ho.AdditionalLawOrdinance,
                Address = ho.Address,
                Address2 = ho.Address2,
                AllOtherPerilsDeductible = ho.AllOtherPerilsDeductible,
                AllRisksCustomerId = ho.AllRisksCustomerId,
                AllRisksRiskId = ho.AllRisksRiskId,
                AmericanStrategicPolicyId = ho.AmericanStrategicPolicyId,
                AMSInsQuoteId = ho.AMSInsQuoteId,
                AMSInsured2Id = ho.AMSInsured2Id,
                AMSInsuredId = ho.AMSInsuredId,
                AnyLapses = ho.AnyLapses,
                ASIProgressiveAutoDiscount = ho.ASIProgressiveAutoDiscount,
                BasementPercentFinished = ho.BasementPercentFinished,
                BCEG = ho.BCEG,
                BillTo = ho.BillTo,
                BuildingCode = ho.BuildingCode,
                BuildingCodeDiscount = ho.BuildingCodeDiscount,
                BurglarAlarm = ho.BurglarAlarm,
                BusinessOnPremises = ho.BusinessOnPremises,
                Carpet = ho.Carpet,
                CentralHeatAndAir = ho.CentralHeatAndAir,
                City = ho.City,
                Claims = ho.Claims,
                ClaimsInfo = ho.ClaimsInfo,
                ComputerCoverage = ho.ComputerCoverage,
                Construction = ho.Construction,
                ConstructionType = ho.ConstructionType,
                County = ho.County,
                CovAFromClient = ho.CovAFromClient,
                CoverageA = ho.CoverageA,
                CoverageB = ho.CoverageB,
                CoverageBPercent = ho.CoverageBPercent,
                CoverageC = ho.CoverageC,
                CoverageCPercent = ho.CoverageCPercent,
                CoverageD = ho.CoverageD,
                CoverageDPercent = ho.CoverageDPercent,
                CoverageE = ho.CoverageE,
                CoverageF = ho.CoverageF,
                CurrentAnnualPremium = ho.CurrentAnnualPremium,
                CurrentCarrier = ho.CurrentCarrier,
                CurrentlyInsured = ho.CurrentlyInsured,
                CurrentPolicyNumber = ho.CurrentPolicyNumber,
                DogLiability = ho.DogLiability,
                EarthquakeDeductible = ho.EarthquakeDeductible,
                EdisonPolicyId = ho.EdisonPolicyId,
                ElectricalType = ho.ElectricalType,
                EPolicy = ho.EPolicy,
                EquipmentBreakdown = ho.EquipmentBreakdown,
                Families = ho.Families,
                FireAlarm = ho.FireAlarm,
                FireHydrant = ho.FireHydrant,
                Fireplaces = ho.Fireplaces,
                FireStation = ho.FireStation,
                FloodEndorsement = ho.FloodEndorsement,
                FloodPolicy = ho.FloodPolicy,
                FloodZone = ho.FloodZone,
                Floor = ho.Floor,
                FlPenWSPolicyId = ho.FlPenWSPolicyId,
                FormType = ho.FormType,
                FoundationShape = ho.FoundationShape,
                FoundationType = ho.FoundationType,
                FrameConstruction = ho.FrameConstruction,
                FullBathCount = ho.FullBathCount,
                FullBathType = ho.FullBathType,
                FungusMold = ho.FungusMold,
                GarageList = ho.GarageList?.Select(x => x.ToQRDesktop()).ToList(),
                GatedCommunity = ho.GatedCommunity,
                HalfBathCount = ho.HalfBathCount,
                HalfBathType = ho.HalfBathType,
                Hardwood = ho.Hardwood,
                HaveWindMitForm = ho.HaveWindMitForm,
                HotTub = ho.HotTub,
                HurricaneDeductible = ho.HurricaneDeductible,
                IBHS = ho.IBHS,
                Id = ho.Id,
                IdentityTheft = ho.IdentityTheft,
                ImpactResistantRoof = ho.ImpactResistantRoof,
                IncreaseReplacementCostOnDwelling = ho.IncreaseReplacementCostOnDwelling,
                Jacuzzi = ho.Jacuzzi,
                Kitchen1Count = ho.Kitchen1Count,
                Kitchen1Type = ho.Kitchen1Type,
                Laminate = ho.Laminate,
                Lead_Id = ho.Lead_Id,
                LoggerheadQuoteId = ho.LoggerheadQuoteId,
                LossAssessment = ho.LossAssessment,
                LuxuryItems = ho.LuxuryItems,
                Marble = ho.Marble,
                MasonryConstruction = ho.MasonryConstruction,
                MediationArbitration = ho.MediationArbitration,
                MilesToCoast = ho.MilesToCoast,
                MonarchPolicyId = ho.MonarchPolicyId,
                MonthsOwnerOccupied = ho.MonthsOwnerOccupied,
                Mortgage = ho.Mortgage,
                NamedStormDeductible = ho.NamedStormDeductible,
                NewPurchase = ho.NewPurchase,
                Notes = ho.Notes,
                OpeningProtection = ho.OpeningProtection,
                OpeningProtectionA3 = ho.OpeningProtectionA3,
                OpenWaterExposure = ho.OpenWaterExposure,
                OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost,
                Options = ho.Options,
                OvationPolicyId = ho.OvationPolicyId,
                PersonalInjuryCoverage = ho.PersonalInjuryCoverage,
                PlumbingType = ho.PlumbingType,
                PolicyEffectiveDate = ho.PolicyEffectiveDate,
                Pool = ho.Pool,
                PoolDivingboardSlide = ho.PoolDivingboardSlide,
                PoolFence = ho.PoolFence,
                PoolScreenedEnclosure = ho.PoolScreenedEnclosure,
                PorchDeckPatio = ho.PorchDeckPatio,
                PorchRoofDifferent = ho.PorchRoofDifferent,
                PrimaryHeatSource = ho.PrimaryHeatSource,
                PriorLiabilityLimits = ho.PriorLiabilityLimits,
                PropertyCurrentPolicyExpDate = ho.PropertyCurrentPolicyExpDate,
                ProtectedSubdivision = ho.ProtectedSubdivision,
                ProtectionClass = ho.ProtectionClass,
                PurchaseDate = ho.PurchaseDate,
                PurchasePrice = ho.PurchasePrice,
                QualityGrade = ho.QualityGrade,
                RCE = ho.RCE,
                RCEStyle = ho.RCEStyle,
                RefrigeratedContents = ho.RefrigeratedContents,
                RoofCovering = ho.RoofCovering,
                RoofDeckAttachment = ho.RoofDeckAttachment,
                RoofHipPercent = ho.RoofHipPercent,
                RoofLossSettlement = ho.RoofLossSettlement,
                RoofMaterial = ho.RoofMaterial,
                RoofPortionFlat = ho.RoofPortionFlat,
                RoofShape = ho.RoofShape,
                RoofWallConnection = ho.RoofWallConnection,
                SafecoPolicyId = ho.SafecoPolicyId,
                SageSurePolicyId = ho.SageSurePolicyId,
                ScreenedCoverage = ho.ScreenedCoverage,
                ScreenedEnclosureSquareFeet = ho.ScreenedEnclosureSquareFeet,
                SecondaryWaterResistance = ho.SecondaryWaterResistance,
                ServiceLine = ho.ServiceLine,
                SinkholeCoverage = ho.SinkholeCoverage,
                SiteAccess = ho.SiteAccess,
                SlideQuoteNumber = ho.SlideQuoteNumber,
                SlideRequestID = ho.SlideRequestID,
                Smokers = ho.Smokers,
                Sprinklers = ho.Sprinklers,
                SquareFeet = ho.SquareFeet,
                State = ho.State,
                Stories = ho.Stories,
                Stoves = ho.Stoves,
                StructureType = ho.StructureType,
                Subdivision = ho.Subdivision,
                Terrain = ho.Terrain,
                Terrazzo = ho.Terrazzo,
                Territory = ho.Territory,
                TheftVandalism = ho.TheftVandalism,
                Tile = ho.Tile,
                TowerHillPolicyId = ho.TowerHillPolicyId,
                underwriting = ho.underwriting?.ToQRDesktop(),
                UnderConstruction = ho.UnderConstruction,
                UnderRenovation = ho.UnderRenovation,
                UnitsInBuilding = ho.UnitsInBuilding,
                UnitsInFirewall = ho.UnitsInFirewall,
                UpdateElectricalYear = ho.UpdateElectricalYear,
                UpdateHeatingYear = ho.UpdateHeatingYear,
                UpdatePlumbingYear = ho.UpdatePlumbingYear,
                UpdateRoofType = ho.UpdateRoofType,
                UpdateRoofYear = ho.UpdateRoofYear,
                UsageType = ho.UsageType,
                Vinyl = ho.Vinyl,
                WallHeight = ho.WallHeight,
                WaterBackup = ho.WaterBackup,
                WaterBackupAmount = ho.WaterBackupAmount,
                WaterDamageExclusion = ho.WaterDamageExclusion,
                WaterDamageFoundation = ho.WaterDamageFoundation,
                WaterHeaterLocation = ho.WaterHeaterLocation,
                WaterHeaterYear = ho.WaterHeaterYear,
                WindHailDeductible = ho.WindHailDeductible,
                WindMitigationInspectionDate = ho.WindMitigationInspectionDate,
                WindMitInspectionCompany = ho.WindMitInspectionCompany,
                WindMitInspectorLicenseNumber = ho.WindMitInspectorLicenseNumber,
                WindMitInspectorName = ho.WindMitInspectorName,
                WindOnlyEligible = ho.WindOnlyEligible,
                WindSpeedDesign = ho.WindSpeedDesign,
                WithinCityLimits = ho.WithinCityLimits,
                WoodBurningStove = ho.WoodBurningStove,
                WPI8 = ho.WPI8,
                MirabexFloodDrpId = ho.MirabexFloodDrpId,
                MirabexFloodHiscoxPolicyCode = ho.MirabexFloodHiscoxPolicyCode,
                MirabexFloodHiscoxPolicyOccur = ho.MirabexFloodHiscoxPolicyOccur,
                MirabexFloodHiscoxPolicyState = ho.MirabexFloodHiscoxPolicyState,
                MirabexFloodQuoteNumber = ho.MirabexFloodQuoteNumber,
                YearBuilt = ho.YearBuilt,
                Zip = ho.Zip
            };

            // This must stay after the initializer. Moving it earlier would let the copied fields
            // overwrite what it sets.
            _ho.SetValuesFromOptions();

            // The garage list and underwriting on the result are new desktop objects built from
            // the front-door ones, while Options and the other members are assigned directly.
            // SetValuesFromOptions has already run on the result by the time it is returned.
            return _ho;
        }

        /// <summary>
        /// Plain member copy of a garage. Its members must match ToQRDesktop below so that a garage
        /// round-trips unchanged.
        /// </summary>
        public static Garages ToQRFrontDoor(this CyviRix.Garages garages)
        {
            // Every garage member is copied unchanged. Capacity and SquareFeet are not checked
            // here, so a garage with neither still converts, unlike the filter in
            // ApplyPropertyInformationHomeDetails.
            return new Garages()
            {
                Capacity = garages.Capacity,
                Deleted = garages.Deleted,
                Id = garages.Id,
                Lead_Id = garages.Lead_Id,
                PropertyId = garages.PropertyId,
                SquareFeet = garages.SquareFeet,
                Type = garages.Type
            };
        }

        /// <summary>
        /// Reverse of the garage copy above, used by the HO ToQRDesktop for each item of
        /// GarageList. It uses the parameterless constructor, so the three-argument rebuild from
        /// the HomeDetails fill is not applied here.
        /// </summary>
        public static CyviRix.Garages ToQRDesktop(this Garages garages)
        {
            // These are the same seven members as in the forward copy. A garage member added to
            // one initializer and not the other is lost whenever a garage crosses in that
            // direction.
            return new CyviRix.Garages()
            {
                Capacity = garages.Capacity,
                Deleted = garages.Deleted,
                Id = garages.Id,
                Lead_Id = garages.Lead_Id,
                PropertyId = garages.PropertyId,
                SquareFeet = garages.SquareFeet,
                Type = garages.Type
            };
        }

        /// <summary>
        /// Plain member copy of the underwriting answers. The caller guards against null with ?.,
        /// and this method does not check for null itself.
        /// </summary>
        public static Underwriting ToQRFrontDoor(this CyviRix.Underwriting underwriting)
        {
            // A new front-door object is built on every call, so the HO result and its source
            // never share one underwriting instance.
            return new Underwriting()
            {
                AbandonedVehicle = underwriting.AbandonedVehicle,
                Bankruptcy = underwriting.Bankruptcy,
                BankruptcyYears = underwriting.BankruptcyYears,
                CircuitBreakerType = underwriting.CircuitBreakerType,
                Conviction = underwriting.Conviction,
                CrippleWalls = underwriting.CrippleWalls,
                CrippleWallsBraced = underwriting.CrippleWallsBraced,
                GarageConverted = underwriting.GarageConverted,
                DaysVacant = underwriting.DaysVacant,
                Deadbolts = underwriting.Deadbolts,
                DogBreeds = underwriting.DogBreeds,
                DogWithBiteHistory = underwriting.DogWithBiteHistory,
                DomesticEmployee = underwriting.DomesticEmployee,
                ElectricAmps = underwriting.ElectricAmps,
                ExistingDamage = underwriting.ExistingDamage,
                ExoticAnimalDesc = underwriting.ExoticAnimalDesc,
                ExoticAnimals = underwriting.ExoticAnimals,
                FarmAnimalDesc = underwriting.FarmAnimalDesc,
                FarmAnimals = underwriting.FarmAnimals,
                FireExtinguisher = underwriting.FireExtinguisher,
                FireViolations = underwriting.FireViolations,
                Foreclosure = underwriting.Foreclosure,
                ForSale = underwriting.ForSale,
                FoundationNotSecured = underwriting.FoundationNotSecured,
                Id = underwriting.Id,
                InsuranceCanceled = underwriting.InsuranceCanceled,
                Lead_Id = underwriting.Lead_Id,
                MoreThan5Acres = underwriting.MoreThan5Acres,
                NearIndustrial = underwriting.NearIndustrial,
                NotVisible = underwriting.NotVisible,
                OilStorage = underwriting.OilStorage,
                OnCliff = underwriting.OnCliff,
                OverEarthquake = underwriting.OverEarthquake,
                OverWater = underwriting.OverWater,
                PropertyConverted = underwriting.PropertyConverted,
                PropertyId = underwriting.PropertyId,
                RentalTerm = underwriting.RentalTerm,
                Rented = underwriting.Rented,
                RoommatesBoarders = underwriting.RoommatesBoarders,
                SinkholeActivity = underwriting.SinkholeActivity,
                SkateboardRamp = underwriting.SkateboardRamp,
                Trampoline = underwriting.Trampoline,
                Unoccupied8Weeks = underwriting.Unoccupied8Weeks,
                ViciousDog = underwriting.ViciousDog,
                WaterHeaterNotSecured = underwriting.WaterHeaterNotSecured
            };
        }

        /// <summary>
        /// The HO ToQRDesktop calls this through ?., so on that path it receives only non-null
        /// values. Called directly with null, it throws when the first member is read.
        /// </summary>
        public static CyviRix.Underwriting ToQRDesktop(this Underwriting underwriting)
        {
            // Every member is assigned directly. DogBreeds, ExoticAnimalDesc and FarmAnimalDesc
            // have no fill case in this file, so they change only through these copies.
            return new CyviRix.Underwriting()
            {
                AbandonedVehicle = underwriting.AbandonedVehicle,
                Bankruptcy = underwriting.Bankruptcy,
                BankruptcyYears = underwriting.BankruptcyYears,
                CircuitBreakerType = underwriting.CircuitBreakerType,
                Conviction = underwriting.Conviction,
                CrippleWalls = underwriting.CrippleWalls,
                CrippleWallsBraced = underwriting.CrippleWallsBraced,
                GarageConverted = underwriting.GarageConverted,
                DaysVacant = underwriting.DaysVacant,
                Deadbolts = underwriting.Deadbolts,
                DogBreeds = underwriting.DogBreeds,
                DogWithBiteHistory = underwriting.DogWithBiteHistory,
                DomesticEmployee = underwriting.DomesticEmployee,
                ElectricAmps = underwriting.ElectricAmps,
                ExistingDamage = underwriting.ExistingDamage,
                ExoticAnimalDesc = underwriting.ExoticAnimalDesc,
                ExoticAnimals = underwriting.ExoticAnimals,
                FarmAnimalDesc = underwriting.FarmAnimalDesc,
                FarmAnimals = underwriting.FarmAnimals,
                FireExtinguisher = underwriting.FireExtinguisher,
                FireViolations = underwriting.FireViolations,
                Foreclosure = underwriting.Foreclosure,
                ForSale = underwriting.ForSale,
                FoundationNotSecured = underwriting.FoundationNotSecured,
                Id = underwriting.Id,
                InsuranceCanceled = underwriting.InsuranceCanceled,
                Lead_Id = underwriting.Lead_Id,
                MoreThan5Acres = underwriting.MoreThan5Acres,
                NearIndustrial = underwriting.NearIndustrial,
                NotVisible = underwriting.NotVisible,
                OilStorage = underwriting.OilStorage,
                OnCliff = underwriting.OnCliff,
                OverEarthquake = underwriting.OverEarthquake,
                OverWater = underwriting.OverWater,
                PropertyConverted = underwriting.PropertyConverted,
                PropertyId = underwriting.PropertyId,
                RentalTerm = underwriting.RentalTerm,
                Rented = underwriting.Rented,
                RoommatesBoarders = underwriting.RoommatesBoarders,
                SinkholeActivity = underwriting.SinkholeActivity,
                SkateboardRamp = underwriting.SkateboardRamp,
                Trampoline = underwriting.Trampoline,
                Unoccupied8Weeks = underwriting.Unoccupied8Weeks,
                ViciousDog = underwriting.ViciousDog,
                WaterHeaterNotSecured = underwriting.WaterHeaterNotSecured
            };
        }

        /// <summary>
        /// As with HO, FillValuesIntoOptions runs on the caller's policy before the copy, so the
        /// Options copied below are current. It must stay ahead of the initializer.
        /// </summary>
        public static AutoPolicy ToQRFrontDoor(this CyviRix.AutoPolicy autoPolicy)
        {
            // This changes the caller's autoPolicy before anything is copied, so the source is not
            // left as it was. The Options copied below are whatever this call leaves in place.
            autoPolicy.FillValuesIntoOptions();

            // Members are assigned directly with no nested conversion. This copy carries no
            // vehicle or driver lists; those convert separately through the Auto and Driver
            // methods.
            return new AutoPolicy()
            {
                AAAMember = autoPolicy.AAAMember,
                BodilyInjury = autoPolicy.BodilyInjury,
                CombatTheft = autoPolicy.CombatTheft,
                CurrentAnnualPremium = autoPolicy.CurrentAnnualPremium,
                CurrentCarrier = autoPolicy.CurrentCarrier,
                CurrentExpirationDate = autoPolicy.CurrentExpirationDate,
                CurrentlyInsured = autoPolicy.CurrentlyInsured,
                CurrentPolicyID = autoPolicy.CurrentPolicyID,
                CurrentPolicyTerm = autoPolicy.CurrentPolicyTerm,
                EffectiveDate = autoPolicy.EffectiveDate,
                EFT = autoPolicy.EFT,
                GarageState = autoPolicy.GarageState,
                Id = autoPolicy.Id,
                Lead_Id = autoPolicy.Lead_Id,
                MedicalPayments = autoPolicy.MedicalPayments,
                Notes = autoPolicy.Notes,
                OBEL = autoPolicy.OBEL,
                Options = autoPolicy.Options,
                PIPAddlCoverage = autoPolicy.PIPAddlCoverage,
                PIPCoverge = autoPolicy.PIPCoverge,
                PIPDeductible = autoPolicy.PIPDeductible,
                PIPMedicalCoverage = autoPolicy.PIPMedicalCoverage,
                PIPMedicalDeductible = autoPolicy.PIPMedicalDeductible,
                PriorLiabilityLimits = autoPolicy.PriorLiabilityLimits,
                PropertyDamage = autoPolicy.PropertyDamage,
                ResidenceType = autoPolicy.ResidenceType,
                SafecoPolicyId = autoPolicy.SafecoPolicyId,
                SpousalLiability = autoPolicy.SpousalLiability,
                StackedCoverage = autoPolicy.StackedCoverage,
                UninsuredMotorist = autoPolicy.UninsuredMotorist,
                UninsuredMotoristsPropertyDamage = autoPolicy.UninsuredMotoristsPropertyDamage,
                WageLoss = autoPolicy.WageLoss,
                YearsAtCurrentResidence = autoPolicy.YearsAtCurrentResidence,
                YearsContinuouslyInsured = autoPolicy.YearsContinuouslyInsured,
                YearsWithCurrentCarrier = autoPolicy.YearsWithCurrentCarrier
            };

        }

        /// <summary>
        /// SetValuesFromOptions runs after the copy, so values derived from Options have the last
        /// word over the copied fields.
        /// </summary>
        public static CyviRix.AutoPolicy ToQRDesktop(this AutoPolicy autoPolicy)
        {
            // Options is copied in with the other members so that SetValuesFromOptions, which runs
            // next, can read it on the new object.
            var _autoPolicy = new CyviRix.AutoPolicy()
            {
                AAAMember = autoPolicy.AAAMember,
                BodilyInjury = autoPolicy.BodilyInjury,
                CombatTheft = autoPolicy.CombatTheft,
                CurrentAnnualPremium = autoPolicy.CurrentAnnualPremium,
                CurrentCarrier = autoPolicy.CurrentCarrier,
                CurrentExpirationDate = autoPolicy.CurrentExpirationDate,
                CurrentlyInsured = autoPolicy.CurrentlyInsured,
                CurrentPolicyID = autoPolicy.CurrentPolicyID,
                CurrentPolicyTerm = autoPolicy.CurrentPolicyTerm,
                EffectiveDate = autoPolicy.EffectiveDate,
                EFT = autoPolicy.EFT,
                GarageState = autoPolicy.GarageState,
                Id = autoPolicy.Id,
                Lead_Id = autoPolicy.Lead_Id,
                MedicalPayments = autoPolicy.MedicalPayments,
                Notes = autoPolicy.Notes,
                OBEL = autoPolicy.OBEL,
                Options = autoPolicy.Options,
                PIPAddlCoverage = autoPolicy.PIPAddlCoverage,
                PIPCoverge = autoPolicy.PIPCoverge,
                PIPDeductible = autoPolicy.PIPDeductible,
                PIPMedicalCoverage = autoPolicy.PIPMedicalCoverage,
                PIPMedicalDeductible = autoPolicy.PIPMedicalDeductible,
                PriorLiabilityLimits = autoPolicy.PriorLiabilityLimits,
                PropertyDamage = autoPolicy.PropertyDamage,
                ResidenceType = autoPolicy.ResidenceType,
                SafecoPolicyId = autoPolicy.SafecoPolicyId,
                SpousalLiability = autoPolicy.SpousalLiability,
                StackedCoverage = autoPolicy.StackedCoverage,
                UninsuredMotorist = autoPolicy.UninsuredMotorist,
                UninsuredMotoristsPropertyDamage = autoPolicy.UninsuredMotoristsPropertyDamage,
                WageLoss = autoPolicy.WageLoss,
                YearsAtCurrentResidence = autoPolicy.YearsAtCurrentResidence,
                YearsContinuouslyInsured = autoPolicy.YearsContinuouslyInsured,
                YearsWithCurrentCarrier = autoPolicy.YearsWithCurrentCarrier
            };

            // Values that this call derives from Options overwrite members just copied from the
            // front-door policy, so for any member they cover, Options decides the final value.
            _autoPolicy.SetValuesFromOptions();

            // The new desktop policy is the only object changed here. The front-door argument is
            // read but never written, unlike the source in ToQRFrontDoor.
            return _autoPolicy;
        }

        /// <summary>
        /// The same Options ordering applies to a vehicle: fill first, then copy.
        /// </summary>
        public static Auto ToQRFrontDoor(this CyviRix.Auto auto)
        {
            // As with the policy, the caller's auto is changed first, and converting the same auto
            // twice runs FillValuesIntoOptions twice.
            auto.FillValuesIntoOptions();

            // Vehicle members, including AutoPolicy_Id and the Deleted flag, are assigned
            // unchanged. Rows marked Deleted convert like any other, with no filtering here.
            return new Auto()
            {
                ABS = auto.ABS,
                AnnualMileage = auto.AnnualMileage,
                AntiLockBrakes = auto.AntiLockBrakes,
                AntiTheft = auto.AntiTheft,
                AutoPolicy_Id = auto.AutoPolicy_Id,
                BodyStyle = auto.BodyStyle,
                Collision = auto.Collision,
                Comprehensive = auto.Comprehensive,
                CostNewValue = auto.CostNewValue,
                DaysPerWeek = auto.DaysPerWeek,
                Deleted = auto.Deleted,
                Drive = auto.Drive,
                EAP = auto.EAP,
                EngineInfo = auto.EngineInfo,
                Fuel = auto.Fuel,
                GarageLocation = auto.GarageLocation,
                Id = auto.Id,
                LengthOfOwnership = auto.LengthOfOwnership,
                LexisNexisOrderId = auto.LexisNexisOrderId,
                Make = auto.Make,
                MilesOneWay = auto.MilesOneWay,
                Model = auto.Model,
                OdometerReading = auto.OdometerReading,
                Options = auto.Options,
                OwnershipStatus = auto.OwnershipStatus,
                PassiveRestraints = auto.PassiveRestraints,
                PrimaryDriver = auto.PrimaryDriver,
                Rental = auto.Rental,
                Towing = auto.Towing,
                UMPDDed = auto.UMPDDed,
                UseType = auto.UseType,
                VIN = auto.VIN,
                WeeksPerMonth = auto.WeeksPerMonth,
                Year = auto.Year,
                AMSAutoId = auto.AMSAutoId,
                ExistingDamage = auto.ExistingDamage,
                OEMPartsEndorsement = auto.OEMPartsEndorsement,
                OriginalOwner = auto.OriginalOwner,
                RideShare = auto.RideShare,
                Telematics = auto.Telematics,
                UMPDLimit = auto.UMPDLimit
            };
        }

        /// <summary>
        /// The same Options ordering in reverse: copy first, then set from Options.
        /// </summary>
        public static CyviRix.Auto ToQRDesktop(this Auto auto)
        {
            // Options is carried into the new desktop auto so that the following call can read it.
            var _auto = new CyviRix.Auto()
            {
                ABS = auto.ABS,
                AnnualMileage = auto.AnnualMileage,
                AntiLockBrakes = auto.AntiLockBrakes,
                AntiTheft = auto.AntiTheft,
                AutoPolicy_Id = auto.AutoPolicy_Id,
                BodyStyle = auto.BodyStyle,
                Collision = auto.Collision,
                Comprehensive = auto.Comprehensive,
                CostNewValue = auto.CostNewValue,
                DaysPerWeek = auto.DaysPerWeek,
                Deleted = auto.Deleted,
                Drive = auto.Drive,
                EAP = auto.EAP,
                EngineInfo = auto.EngineInfo,
                Fuel = auto.Fuel,
                GarageLocation = auto.GarageLocation,
                Id = auto.Id,
                LengthOfOwnership = auto.LengthOfOwnership,
                LexisNexisOrderId = auto.LexisNexisOrderId,
                Make = auto.Make,
                MilesOneWay = auto.MilesOneWay,
                Model = auto.Model,
                OdometerReading = auto.OdometerReading,
                Options = auto.Options,
                OwnershipStatus = auto.OwnershipStatus,
                PassiveRestraints = auto.PassiveRestraints,
                PrimaryDriver = auto.PrimaryDriver,
                Rental = auto.Rental,
                Towing = auto.Towing,
                UMPDDed = auto.UMPDDed,
                UseType = auto.UseType,
                VIN = auto.VIN,
                WeeksPerMonth = auto.WeeksPerMonth,
                Year = auto.Year,
                AMSAutoId = auto.AMSAutoId,
                ExistingDamage = auto.ExistingDamage,
                OEMPartsEndorsement = auto.OEMPartsEndorsement,
                OriginalOwner = auto.OriginalOwner,
                RideShare = auto.RideShare,
                Telematics = auto.Telematics,
                UMPDLimit = auto.UMPDLimit
            };

            // This runs only after every member is set. The front-door auto passed in is not
            // modified by this method.
            _auto.SetValuesFromOptions();

            return _auto;
        }

        /// <summary>
        /// The same Options ordering applies to a driver. Violations are converted one by one, and
        /// a null list stays null.
        /// </summary>
        public static Driver ToQRFrontDoor(this CyviRix.Driver driver)
        {
            // This runs on the caller's driver before copying, so the Options copied below match
            // the driver's members at the moment of conversion.
            driver.FillValuesIntoOptions();

            // The violations list becomes a new list of new front-door violations. Every other
            // member, Options included, is assigned directly.
            return new Driver()
            {
                AgeFirstLicensed = driver.AgeFirstLicensed,
                AMSDriverId = driver.AMSDriverId,
                AutoPolicy_Id = driver.AutoPolicy_Id,
                DateOfBirth = driver.DateOfBirth,
                DefensiveDriverCourseDate = driver.DefensiveDriverCourseDate,
                Deleted = driver.Deleted,
                DriverViolationsList = driver.DriverViolationsList?.Select(x => x.ToQRFrontDoor()).ToList(),
                EducationLevel = driver.EducationLevel,
                Gender = driver.Gender,
                GoodStudent = driver.GoodStudent,
                Id = driver.Id,
                LexisNexisOrderId = driver.LexisNexisOrderId,
                LicenseNumber = driver.LicenseNumber,
                LicenseState = driver.LicenseState,
                LicenseStatus = driver.LicenseStatus,
                MaritalStatus = driver.MaritalStatus,
                NameFirst = driver.NameFirst,
                NameLast = driver.NameLast,
                NameMiddle = driver.NameMiddle,
                NamePrefix = driver.NamePrefix,
                NameSuffix = driver.NameSuffix,
                Occupation = driver.Occupation,
                OccupationTitle = driver.OccupationTitle,
                OccupationYears = driver.OccupationYears,
                Options = driver.Options,
                Points = driver.Points,
                RatedDriver = driver.RatedDriver,
                Relationship = driver.Relationship,
                SR22FR44 = driver.SR22FR44,
                SSN = driver.SSN,
                StudentOver100MilesAway = driver.StudentOver100MilesAway,
                SuspendRevoked5 = driver.SuspendRevoked5,
                Training = driver.Training
            };
        }

        /// <summary>
        /// Violations are converted back one by one before SetValuesFromOptions runs on the new
        /// driver.
        /// </summary>
        public static CyviRix.Driver ToQRDesktop(this Driver driver)
        {
            // Violations are rebuilt as new desktop objects, while every other member, including
            // Options, is assigned directly.
            var _driver = new CyviRix.Driver()
            {
                AgeFirstLicensed = driver.AgeFirstLicensed,
                AMSDriverId = driver.AMSDriverId,
                AutoPolicy_Id = driver.AutoPolicy_Id,
                DateOfBirth = driver.DateOfBirth,
                DefensiveDriverCourseDate = driver.DefensiveDriverCourseDate,
                Deleted = driver.Deleted,
                DriverViolationsList = driver.DriverViolationsList?.Select(x => x.ToQRDesktop()).ToList(),
                EducationLevel = driver.EducationLevel,
                Gender = driver.Gender,
                GoodStudent = driver.GoodStudent,
                Id = driver.Id,
                LexisNexisOrderId = driver.LexisNexisOrderId,
                LicenseNumber = driver.LicenseNumber,
                LicenseState = driver.LicenseState,
                LicenseStatus = driver.LicenseStatus,
                MaritalStatus = driver.MaritalStatus,
                NameFirst = driver.NameFirst,
                NameLast = driver.NameLast,
                NameMiddle = driver.NameMiddle,
                NamePrefix = driver.NamePrefix,
                NameSuffix = driver.NameSuffix,
                Occupation = driver.Occupation,
                OccupationTitle = driver.OccupationTitle,
                OccupationYears = driver.OccupationYears,
                Options = driver.Options,
                Points = driver.Points,
                RatedDriver = driver.RatedDriver,
                Relationship = driver.Relationship,
                SR22FR44 = driver.SR22FR44,
                SSN = driver.SSN,
                StudentOver100MilesAway = driver.StudentOver100MilesAway,
                SuspendRevoked5 = driver.SuspendRevoked5,
                Training = driver.Training
            };

            // As with auto and policy, the values from Options are applied to the new driver only
            // after the copy, so they take precedence over the copied members.
            _driver.SetValuesFromOptions();

            return _driver;
        }

        /// <summary>
        /// Plain member copy. The member lists here and in the method below must match for a
        /// violation to round-trip.
        /// </summary>
        public static DriverViolation ToQRFrontDoor(this CyviRix.DriverViolation violation)
        {
            // Each violation is copied unchanged, including Deleted. This is the per-item
            // conversion used by the driver's list copy.
            return new DriverViolation()
            {
                ClaimAmount = violation.ClaimAmount,
                ClaimAmountBI = violation.ClaimAmountBI,
                ClaimAmountPD = violation.ClaimAmountPD,
                CompDetail = violation.CompDetail,
                Deleted = violation.Deleted,
                Driver_Id = violation.Driver_Id,
                Id = violation.Id,
                ViolationDate = violation.ViolationDate,
                Violation = violation.Violation
            };
        }

        /// <summary>
        /// Reverse of the copy above, called for each item when a driver converts back.
        /// </summary>
        public static CyviRix.DriverViolation ToQRDesktop(this DriverViolation violation)
        {
            // Claim amounts are copied as they are. ClaimAmountBI and ClaimAmountPD are not added
            // into ClaimAmount here.
            return new CyviRix.DriverViolation()
            {
                ClaimAmount = violation.ClaimAmount,
                ClaimAmountBI = violation.ClaimAmountBI,
                ClaimAmountPD = violation.ClaimAmountPD,
                CompDetail = violation.CompDetail,
                Deleted = violation.Deleted,
                Driver_Id = violation.Driver_Id,
                Id = violation.Id,
                ViolationDate = violation.ViolationDate,
                Violation = violation.Violation
            };
        }

        /// <summary>
        /// Plain member copy with no Options step, unlike HO, auto and driver.
        /// </summary>
        public static MobileHome ToQRFrontDoor(this CyviRix.MobileHome mobileHome)
        {
            // Unlike the HO, auto and driver exports, no FillValuesIntoOptions call runs first, so
            // the source mobileHome is only read.
            return new MobileHome()
            {
                ANSI = mobileHome.ANSI,
                Id = mobileHome.Id,
                Lead_Id = mobileHome.Lead_Id,
                Length = mobileHome.Length,
                Location = mobileHome.Location,
                Make = mobileHome.Make,
                Manufacturer = mobileHome.Manufacturer,
                Model = mobileHome.Model,
                ParkSubdivision = mobileHome.ParkSubdivision,
                PropertyId = mobileHome.PropertyId,
                SerialNumber = mobileHome.SerialNumber,
                TieDownCompliant = mobileHome.TieDownCompliant,
                Width = mobileHome.Width
            };
        }

        /// <summary>
        /// This is the reverse copy with the same thirteen members, and no Options step runs
        /// afterwards.
        /// </summary>
        public static CyviRix.MobileHome ToQRDesktop(this MobileHome mobileHome)
        {
            // Lead_Id and PropertyId are copied, so the result stays linked to the same lead and
            // property ids.
            return new CyviRix.MobileHome()
            {
                ANSI = mobileHome.ANSI,
                Id = mobileHome.Id,
                Lead_Id = mobileHome.Lead_Id,
                Length = mobileHome.Length,
                Location = mobileHome.Location,
                Make = mobileHome.Make,
                Manufacturer = mobileHome.Manufacturer,
                Model = mobileHome.Model,
                ParkSubdivision = mobileHome.ParkSubdivision,
                PropertyId = mobileHome.PropertyId,
                SerialNumber = mobileHome.SerialNumber,
                TieDownCompliant = mobileHome.TieDownCompliant,
                Width = mobileHome.Width
            };
        }

        /// <summary>
        /// Plain member copy of a prior address. It has no null guard.
        /// </summary>
        public static PreviousAddress ToQRFrontDoor(this CyviRix.PreviousAddress previousAddress)
        {
            // LastMonth and LastYear are copied as separate members, and nothing combines or
            // validates them.
            return new PreviousAddress()
            {
                Address = previousAddress.Address,
                Address2 = previousAddress.Address2,
                City = previousAddress.City,
                County = previousAddress.County,
                Id = previousAddress.Id,
                LastMonth = previousAddress.LastMonth,
                LastYear = previousAddress.LastYear,
                Lead_Id = previousAddress.Lead_Id,
                State = previousAddress.State,
                Zip = previousAddress.Zip
            };
        }

        /// <summary>
        /// Reverse of the copy above, with the same ten members.
        /// </summary>
        public static CyviRix.PreviousAddress ToQRDesktop(this PreviousAddress previousAddress)
        {
            return new CyviRix.PreviousAddress()
            {
                Address = previousAddress.Address,
                Address2 = previousAddress.Address2,
                City = previousAddress.City,
                County = previousAddress.County,
                Id = previousAddress.Id,
                LastMonth = previousAddress.LastMonth,
                LastYear = previousAddress.LastYear,
                Lead_Id = previousAddress.Lead_Id,
                State = previousAddress.State,
                Zip = previousAddress.Zip
            };
        }

        /// <summary>
        /// Plain member copy of flood details. Any new flood field needs a line here and in the
        /// reverse method below.
        /// </summary>
        public static Flood ToQRFrontDoor(this CyviRix.Flood flood)
        {
            // Flood has its own FloodZone, copied here. It is not synchronised with the FloodZone
            // on HO that the fill methods write.
            return new Flood()
            {
                BuildingCoverage = flood.BuildingCoverage,
                CarrierType = flood.CarrierType,
                CBRAZone = flood.CBRAZone,
                CommunityDescription = flood.CommunityDescription,
                CommunityNumber = flood.CommunityNumber,
                ContentsCoverage = flood.ContentsCoverage,
                Diagram = flood.Diagram,
                ElevationCertDate = flood.ElevationCertDate,
                ElevationDifference = flood.ElevationDifference,
                FloodCarrier = flood.FloodCarrier,
                FloodDeductible = flood.FloodDeductible,
                FloodExpirationDate = flood.FloodExpirationDate,
                FloodPriorPolicyId = flood.FloodPriorPolicyId,
                FloodZone = flood.FloodZone,
                Grandfathering = flood.Grandfathering,
                HaveFloodElevationCert = flood.HaveFloodElevationCert,
                Id = flood.Id,
                Lead_Id = flood.Lead_Id,
                MapPanel = flood.MapPanel,
                MapPanelSuffix = flood.MapPanelSuffix,
                NonParticipatingFloodCommunity = flood.NonParticipatingFloodCommunity,
                PhotographDate = flood.PhotographDate,
                PolicyType = flood.PolicyType,
                PriorFloodLoss = flood.PriorFloodLoss,
                PropertyId = flood.PropertyId,
                WaitingPeriod = flood.WaitingPeriod
            };
        }

        /// <summary>
        /// This is the reverse copy with the same twenty-six members. A flood member present in
        /// only one initializer is lost in that direction.
        /// </summary>
        public static CyviRix.Flood ToQRDesktop(this Flood flood)
        {
            return new CyviRix.Flood()
            {
                BuildingCoverage = flood.BuildingCoverage,
                CarrierType = flood.CarrierType,
                CBRAZone = flood.CBRAZone,
                CommunityDescription = flood.CommunityDescription,
                CommunityNumber = flood.CommunityNumber,
                ContentsCoverage = flood.ContentsCoverage,
                Diagram = flood.Diagram,
                ElevationCertDate = flood.ElevationCertDate,
                ElevationDifference = flood.ElevationDifference,
                FloodCarrier = flood.FloodCarrier,
                FloodDeductible = flood.FloodDeductible,
                FloodExpirationDate = flood.FloodExpirationDate,
                FloodPriorPolicyId = flood.FloodPriorPolicyId,
                FloodZone = flood.FloodZone,
                Grandfathering = flood.Grandfathering,
                HaveFloodElevationCert = flood.HaveFloodElevationCert,
                Id = flood.Id,
                Lead_Id = flood.Lead_Id,
                MapPanel = flood.MapPanel,
                MapPanelSuffix = flood.MapPanelSuffix,
                NonParticipatingFloodCommunity = flood.NonParticipatingFloodCommunity,
                PhotographDate = flood.PhotographDate,
                PolicyType = flood.PolicyType,
                PriorFloodLoss = flood.PriorFloodLoss,
                PropertyId = flood.PropertyId,
                WaitingPeriod = flood.WaitingPeriod
            };
        }

        /// <summary>
        /// Plain member copy of a property quote. Messages is assigned directly rather than
        /// converted.
        /// </summary>
        public static PropertyQuote ToQRFrontDoor(this CyviRix.PropertyQuote propertyQuote)
        {
            // QuoteDate and QuoteDateTime are copied side by side, and neither is derived from the
            // other here.
            return new PropertyQuote()
            {
                AdditionalLawOrdinance = propertyQuote.AdditionalLawOrdinance,
                AllOtherPerils = propertyQuote.AllOtherPerils,
                CoverageA = propertyQuote.CoverageA,
                CoverageB = propertyQuote.CoverageB,
                CoverageC = propertyQuote.CoverageC,
                CoverageD = propertyQuote.CoverageD,
                CoverageE = propertyQuote.CoverageE,
                CoverageF = propertyQuote.CoverageF,
                DatabaseName = propertyQuote.DatabaseName,
                Deleted = propertyQuote.Deleted,
                Description = propertyQuote.Description,
                EffectiveDate = propertyQuote.EffectiveDate,
                HaveWindMit = propertyQuote.HaveWindMit,
                HurricaneDeductible = propertyQuote.HurricaneDeductible,
                Id = propertyQuote.Id,
                Messages = propertyQuote.Messages,
                NamedStormDeductible = propertyQuote.NamedStormDeductible,
                OptionalPersonalPropertyReplacementCost = propertyQuote.OptionalPersonalPropertyReplacementCost,
                PolicyId = propertyQuote.PolicyId,
                Premium = propertyQuote.Premium,
                Property_Id = propertyQuote.Property_Id,
                QuoteDate = propertyQuote.QuoteDate,
                QuoteDateTime = propertyQuote.QuoteDateTime,
                SiteName = propertyQuote.SiteName,
                urlQuote = propertyQuote.urlQuote,
                urlOther = propertyQuote.urlOther,
                User_Id = propertyQuote.User_Id,
                WindHailDeductible = propertyQuote.WindHailDeductible
            };
        }

        /// <summary>
        /// Reverse of the quote copy. Messages goes back by direct assignment as well, so both
        /// directions carry the same value.
        /// </summary>
        public static CyviRix.PropertyQuote ToQRDesktop(this PropertyQuote propertyQuote)
        {
            // urlQuote and urlOther keep their lower-case names in both models and are copied
            // unchanged.
            return new CyviRix.PropertyQuote()
            {
                AdditionalLawOrdinance = propertyQuote.AdditionalLawOrdinance,
                AllOtherPerils = propertyQuote.AllOtherPerils,
                CoverageA = propertyQuote.CoverageA,
                CoverageB = propertyQuote.CoverageB,
                CoverageC = propertyQuote.CoverageC,
                CoverageD = propertyQuote.CoverageD,
                CoverageE = propertyQuote.CoverageE,
                CoverageF = propertyQuote.CoverageF,
                DatabaseName = propertyQuote.DatabaseName,
                Deleted = propertyQuote.Deleted,
                Description = propertyQuote.Description,
                EffectiveDate = propertyQuote.EffectiveDate,
                HaveWindMit = propertyQuote.HaveWindMit,
                HurricaneDeductible = propertyQuote.HurricaneDeductible,
                Id = propertyQuote.Id,
                Messages = propertyQuote.Messages,
                NamedStormDeductible = propertyQuote.NamedStormDeductible,
                OptionalPersonalPropertyReplacementCost = propertyQuote.OptionalPersonalPropertyReplacementCost,
                PolicyId = propertyQuote.PolicyId,
                Premium = propertyQuote.Premium,
                Property_Id = propertyQuote.Property_Id,
                QuoteDate = propertyQuote.QuoteDate,
                QuoteDateTime = propertyQuote.QuoteDateTime,
                SiteName = propertyQuote.SiteName,
                urlQuote = propertyQuote.urlQuote,
                urlOther = propertyQuote.urlOther,
                User_Id = propertyQuote.User_Id,
                WindHailDeductible = propertyQuote.WindHailDeductible
            };
        }

        /// <summary>
        /// Plain member copy of an auto quote.
        /// </summary>
        public static AutoQuote ToQRFrontDoor(this CyviRix.AutoQuote autoQuote)
        {
            // The quote links back to its policy through AutoPolicy_Id, and no policy object is
            // converted along with it.
            return new AutoQuote()
            {
                AutoPolicy_Id = autoQuote.AutoPolicy_Id,
                Deleted = autoQuote.Deleted,
                Description = autoQuote.Description,
                Id = autoQuote.Id,
                Messages = autoQuote.Messages,
                PolicyId = autoQuote.PolicyId,
                Premium = autoQuote.Premium,
                QuoteDate = autoQuote.QuoteDate,
                QuoteDateTime = autoQuote.QuoteDateTime,
                SiteName = autoQuote.SiteName,
                State = autoQuote.State,
                Term = autoQuote.Term,
                urlOther = autoQuote.urlOther,
                urlQuote = autoQuote.urlQuote,
                User_Id = autoQuote.User_Id
            };
        }

        /// <summary>
        /// This is the reverse copy with the same fifteen members.
        /// </summary>
        public static CyviRix.AutoQuote ToQRDesktop(this AutoQuote autoQuote)
        {
            return new CyviRix.AutoQuote()
            {
                AutoPolicy_Id = autoQuote.AutoPolicy_Id,
                Deleted = autoQuote.Deleted,
                Description = autoQuote.Description,
                Id = autoQuote.Id,
                Messages = autoQuote.Messages,
                PolicyId = autoQuote.PolicyId,
                Premium = autoQuote.Premium,
                QuoteDate = autoQuote.QuoteDate,
                QuoteDateTime = autoQuote.QuoteDateTime,
                SiteName = autoQuote.SiteName,
                State = autoQuote.State,
                Term = autoQuote.Term,
                urlOther = autoQuote.urlOther,
                urlQuote = autoQuote.urlQuote,
                User_Id = autoQuote.User_Id
            };
        }
        /// <summary>
        /// Plain member copy of a flood quote.
        /// </summary>
        public static FloodQuote ToQRFrontDoor(this CyviRix.FloodQuote floodQuote)
        {
            // Agency, user, lead and property ids are all copied unchanged, so the converted quote
            // keeps every link the source had.
            return new FloodQuote()
            {
                Agency_Id = floodQuote.Agency_Id,
                AgencyUser_Id = floodQuote.AgencyUser_Id,
                CoverageA = floodQuote.CoverageA,
                CoverageC = floodQuote.CoverageC,
                Deleted = floodQuote.Deleted,
                Description = floodQuote.Description,
                EffectiveDate = floodQuote.EffectiveDate,
                FloodDeductible = floodQuote.FloodDeductible,
                FloodZone = floodQuote.FloodZone,
                Id = floodQuote.Id,
                Lead_Id = floodQuote.Lead_Id,
                Messages = floodQuote.Messages,
                PolicyId = floodQuote.PolicyId,
                Premium = floodQuote.Premium,
                PropertyId = floodQuote.PropertyId,
                QuoteDate = floodQuote.QuoteDate,
                QuoteDateTime = floodQuote.QuoteDateTime,
                SiteName = floodQuote.SiteName,
                urlOther = floodQuote.urlOther,
                urlQuote = floodQuote.urlQuote,
                User_Id = floodQuote.User_Id
            };
        }

        /// <summary>
        /// This is the reverse copy with the same twenty-one members.
        /// </summary>
        public static CyviRix.FloodQuote ToQRDesktop(this FloodQuote floodQuote)
        {
            return new CyviRix.FloodQuote()
            {
                Agency_Id = floodQuote.Agency_Id,
                AgencyUser_Id = floodQuote.AgencyUser_Id,
                CoverageA = floodQuote.CoverageA,
                CoverageC = floodQuote.CoverageC,
                Deleted = floodQuote.Deleted,
                Description = floodQuote.Description,
                EffectiveDate = floodQuote.EffectiveDate,
                FloodDeductible = floodQuote.FloodDeductible,
                FloodZone = floodQuote.FloodZone,
                Id = floodQuote.Id,
                Lead_Id = floodQuote.Lead_Id,
                Messages = floodQuote.Messages,
                PolicyId = floodQuote.PolicyId,
                Premium = floodQuote.Premium,
                PropertyId = floodQuote.PropertyId,
                QuoteDate = floodQuote.QuoteDate,
                QuoteDateTime = floodQuote.QuoteDateTime,
                SiteName = floodQuote.SiteName,
                urlOther = floodQuote.urlOther,
                urlQuote = floodQuote.urlQuote,
                User_Id = floodQuote.User_Id
            };
        }

        /// <summary>
        /// Plain member copy of an RCE result.
        /// </summary>
        public static PropertyRCE ToQRFrontDoor(this CyviRix.PropertyRCE propertyRCE)
        {
            // Five members are copied. A null argument throws as soon as Id is read.
            return new PropertyRCE()
            {
                Id = propertyRCE.Id,
                Property_Id = propertyRCE.Property_Id,
                RCE = propertyRCE.RCE,
                RCEDate = propertyRCE.RCEDate,
                SiteName = propertyRCE?.SiteName
            };
        }

        /// <summary>
        /// Reverse of the copy above, with the same five members.
        /// </summary>
        public static CyviRix.PropertyRCE ToQRDesktop(this PropertyRCE propertyRCE)
        {
            return new CyviRix.PropertyRCE()
            {
                Id = propertyRCE.Id,
                Property_Id = propertyRCE.Property_Id,
                RCE = propertyRCE.RCE,
                RCEDate = propertyRCE.RCEDate,
                SiteName = propertyRCE?.SiteName
            };
        }
    }
}
