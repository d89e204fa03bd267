/*
 * Turns one imported spreadsheet row into normalized policy data. For a homeowner record (HO), it
 * translates wall-construction text into a construction type and material. It settles coverages B,
 * C and D from cells or from Coverage A, and rounds the AOP, hurricane and wind/hail deductibles
 * onto fixed tiers. It also sets default policy dates, wind-mitigation fields and replacement-cost
 * extras. Other methods build mobile-home, auto-policy, vehicle and driver objects from the same
 * row. All cell reads go through GetCellStringFromCoordinates, using the form's column-index
 * fields, and warnings for unrecognized text are written to logFileName.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
namespace CyviRix
{
    #region CF.Import

    public partial class FormImportExcel : Form
    {
        /// <summary>
        /// Maps a single construction value to both ConstructionType and Construction. Matching
        /// ignores case and surrounding spaces, so " frame " gives Frame/Frame and "mv" gives
        /// Frame/Masonry Veneer.
        /// </summary>
        private void SetConstructionWithoutType(HO ho, string construction)
        {
            // A blank input clears both fields rather than leaving earlier values in place.
            if (string.IsNullOrWhiteSpace(construction))
            {
                ho.ConstructionType = "";
                ho.Construction = "";
                return;
            }

            // The bare codes "M", "MASONRY" and "1" fall back to Masonry/Concrete Block. The codes
            // "F", "FRAME" and "0" fall back to Frame/Frame.
            switch (construction.ToUpper().Trim())
            {
                case "M":
                case "MASONRY":
                case "1":
                case "CONCRETE BLOCK":
                case "MASONRY NON-COM":
                case "MASONRY NON-COMBUSTIBLE": { ho.ConstructionType = "Masonry"; ho.Construction = "Concrete Block"; break; }
                case "CONCRETE BLOCK - STUCCO": { ho.ConstructionType = "Masonry"; ho.Construction = "Concrete Block - Stucco"; break; }
                case "SOLID BRICK": { ho.ConstructionType = "Masonry"; ho.Construction = "Solid Brick"; break; }
                case "SOLID STONE": { ho.ConstructionType = "Masonry"; ho.Construction = "Solid Stone"; break; }
                case "FIRE-RESISTIVE":
                case "SUPERIOR": { ho.ConstructionType = "Masonry"; ho.Construction = "Superior"; break; }
                case "F":
                case "FRAME":
                case "0": { ho.ConstructionType = "Frame"; ho.Construction = "Frame"; break; }
                case "FRAME - STUCCO": { ho.ConstructionType = "Frame"; ho.Construction = "Frame - Stucco"; break; }
                case "ALUMINUM SIDING OVER FRAME":
                case "ALUMINUM SIDING": { ho.ConstructionType = "Frame"; ho.Construction = "Aluminum Siding"; break; }
                case "VINYL SIDING":
                case "PLASTIC SIDING OVER FRAME": { ho.ConstructionType = "Frame"; ho.Construction = "Vinyl Siding"; break; }
                case "WOOD SIDING": { ho.ConstructionType = "Frame"; ho.Construction = "Wood Siding"; break; }
                case "HARDIPLANK SIDING": { ho.ConstructionType = "Frame"; ho.Construction = "Hardiplank Siding"; break; }
                case "MASONRY VENEER":
                case "MV": { ho.ConstructionType = "Frame"; ho.Construction = "Masonry Veneer"; break; }
                case "BRICK VENEER": { ho.ConstructionType = "Frame"; ho.Construction = "Brick Veneer"; break; }
                case "STONE VENEER": { ho.ConstructionType = "Frame"; ho.Construction = "Stone Veneer"; break; }
                case "LOGS": { ho.ConstructionType = "Frame"; ho.Construction = "Logs"; break; }
                case "ASBESTOS": { ho.ConstructionType = "Frame"; ho.Construction = "Asbestos"; break; }
                // Only the type is set here, so Construction keeps whatever value it already had.
                case "MIXED MASONRY-FRAME": { ho.ConstructionType = "Mixed Masonry-Frame"; break; }
                case "MASONRY 50% - FRAME 50%": { ho.ConstructionType = "Mixed Masonry-Frame"; ho.Construction = "Masonry 50% - Frame 50%"; break; }
                case "MASONRY 75% - FRAME 25%": { ho.ConstructionType = "Mixed Masonry-Frame"; ho.Construction = "Masonry 75% - Frame 25%"; break; }
                case "MASONRY 67% - FRAME 33%": { ho.ConstructionType = "Mixed Masonry-Frame"; ho.Construction = "Masonry 67% - Frame 33%"; break; }
                // Unknown text is stored as is in Construction, and ConstructionType is left
                // untouched. The value is logged so it can be added to the table.
                default: { ho.Construction = construction; Logging.writeLog("ERROR - The following WALL CONSTRUCTION WITHOUT TYPE was not recognized in translation - " + construction, logFileName); break; }
            }
        }

        /// <summary>
        /// Works in two passes. The first pass switches on constructionType, and many type values
        /// fix the material outright. If that pass leaves Construction empty, the second pass
        /// switches on construction and can use the type already chosen to pick a material.
        /// </summary>
        private void SetConstruction(HO ho, string constructionType, string construction)
        {
            // Both values must be present for the two-pass logic. If only construction is given,
            // it goes through SetConstructionWithoutType. If only the type is given, it goes
            // through SetConstructionByTypeOnly. If both are blank, ho is left unchanged.
            if (string.IsNullOrWhiteSpace(construction) || string.IsNullOrWhiteSpace(constructionType)) { if (!string.IsNullOrWhiteSpace(construction)) SetConstructionWithoutType(ho, construction); else if (!string.IsNullOrWhiteSpace(constructionType)) SetConstructionByTypeOnly(ho, constructionType); return; }

            // Type values include single-letter codes such as "R", "S", "N", "V", "A", "P" and
            // "T", next to the full wording. The comparison is on the upper-cased, trimmed text.
            switch (constructionType.ToUpper().Trim())
            {
                // Masonry
                case "CONCRETE BLOCK":
                case "MASONRY NON-COM":
                case "MASONRY NON-COMBUSTIBLE":
                case "NON-COMBUSTIBLE": { ho.ConstructionType = "Masonry"; ho.Construction = "Concrete Block"; break; }
                case "R":
                case "CONCRETE BLOCK - STUCCO": { ho.ConstructionType = "Masonry"; ho.Construction = "Concrete Block - Stucco"; break; }
                case "SOLID BRICK": { ho.ConstructionType = "Masonry"; ho.Construction = "Solid Brick"; break; }
                case "SOLID STONE": { ho.ConstructionType = "Masonry"; ho.Construction = "Solid Stone"; break; }
                case "FIRE RESISTIVE":
                case "FIRE-RESISTIVE":
                case "S":
                case "SUPERIOR":
                case "N": { ho.ConstructionType = "Masonry"; ho.Construction = "Superior"; break; }
                case "FRAME - STUCCO": { ho.ConstructionType = "Frame"; ho.Construction = "Frame - Stucco"; break; }
                case "V":
                case "MASONRY VENEER":
                case "MV": { ho.ConstructionType = "Frame"; ho.Construction = "Masonry Veneer"; break; }
                case "ALUMINUM SIDING OVER FRAME":
                case "ALUMINUM SIDING":
                case "A": { ho.ConstructionType = "Frame"; ho.Construction = "Aluminum Siding"; break; }
                case "P":
                case "PLASTIC SIDING OVER FRAME":
                case "VINYL SIDING": { ho.ConstructionType = "Frame"; ho.Construction = "Vinyl Siding"; break; }
                case "WOOD SIDING": { ho.ConstructionType = "Frame"; ho.Construction = "Wood Siding"; break; }
                case "HARDIPLANK SIDING": { ho.ConstructionType = "Frame"; ho.Construction = "Hardiplank Siding"; break; }
                case "BRICK VENEER": { ho.ConstructionType = "Frame"; ho.Construction = "Brick Veneer"; break; }
                case "STONE VENEER": { ho.ConstructionType = "Frame"; ho.Construction = "Stone Veneer"; break; }
                case "LOGS": { ho.ConstructionType = "Frame"; ho.Construction = "Logs"; break; }
                case "ASBESTOS": { ho.ConstructionType = "Frame"; ho.Construction = "Asbestos"; break; }
                // "T" is the only case that also sets StructureType, marking the record as a
                // mobile home with a vinyl-siding frame.
                case "T": { ho.StructureType = "Mobile Home"; ho.ConstructionType = "Frame"; ho.Construction = "Vinyl Siding"; break; }
                // The raw construction text becomes the material. It is non-blank (checked on
                // entry), so the second pass is skipped and the text is not normalized.
                case "MIXED MASONRY-FRAME": { ho.ConstructionType = "Mixed Masonry-Frame"; ho.Construction = construction; break; }
                case "MASONRY 50% - FRAME 50%": { ho.ConstructionType = "Mixed Masonry-Frame"; ho.Construction = "Masonry 50% - Frame 50%"; break; }
                case "MASONRY 75% - FRAME 25%": { ho.ConstructionType = "Mixed Masonry-Frame"; ho.Construction = "Masonry 75% - Frame 25%"; break; }
                case "MASONRY 67% - FRAME 33%": { ho.ConstructionType = "Mixed Masonry-Frame"; ho.Construction = "Masonry 67% - Frame 33%"; break; }
                case "FRAME":
                case "F":
                // The generic type codes set only the type and leave Construction empty on
                // purpose, so that the second pass chooses the material.
                case "0": { ho.ConstructionType = "Frame"; ho.Construction = ""; break; }
                case "MASONRY":
                case "M":
                case "1": { ho.ConstructionType = "Masonry"; ho.Construction = ""; break; }
                // An unknown type is kept as submitted, and Construction is cleared so the second
                // pass can still fill in a material.
                default: { Logging.writeLog("ERROR - The following CONSTRUCTION TYPE was not recognized in translation - " + construction, logFileName); ho.ConstructionType = constructionType; ho.Construction = "";  break; }
            }
            // Runs only after a generic Frame/Masonry code or an unknown type, because every other
            // first-pass case writes a non-empty material.
            if (string.IsNullOrWhiteSpace(ho.Construction))
            {
                // Same vocabulary as the first pass, but now keyed on the material text. For
                // example, type "FRAME" with construction "SOLID BRICK" gives Frame and "" in pass
                // one, then "Brick Veneer" here because the type is Frame.
                switch (construction.ToUpper().Trim())
                {
                    // Masonry
                    case "CONCRETE BLOCK":
                    case "MASONRY NON-COM":
                    case "MASONRY NON-COMBUSTIBLE":
                    case "NON-COMBUSTIBLE": { if (ho.ConstructionType == "Frame") ho.Construction = "Masonry Veneer"; else ho.Construction = "Concrete Block"; break; }
                    case "R":
                    case "CONCRETE BLOCK - STUCCO": { ho.Construction = "Concrete Block - Stucco"; break; }
                    case "SOLID BRICK": { if (ho.ConstructionType == "Frame") ho.Construction = "Brick Veneer"; else ho.Construction = "Solid Brick"; break; }
                    case "SOLID STONE": { if (ho.ConstructionType == "Frame") ho.Construction = "Stone Veneer"; else ho.Construction = "Solid Stone"; break; }
                    case "FIRE RESISTIVE":
                    case "FIRE-RESISTIVE":
                    case "S":
                    case "SUPERIOR":
                    case "N": { ho.Construction = "Superior"; break; }
                    case "FRAME - STUCCO": { ho.Construction = "Frame - Stucco"; break; }
                    case "V":
                    case "MASONRY VENEER":
                    case "MV": { ho.Construction = "Masonry Veneer"; break; }
                    case "ALUMINUM SIDING OVER FRAME":
                    case "ALUMINUM SIDING":
                    case "A": { ho.Construction = "Aluminum Siding"; break; }
                    case "P":
                    case "PLASTIC SIDING OVER FRAME":
                    case "VINYL SIDING": { ho.Construction = "Vinyl Siding"; break; }
                    case "WOOD SIDING": { ho.Construction = "Wood Siding"; break; }
                    case "HARDIPLANK SIDING": { ho.Construction = "Hardiplank Siding"; break; }
                    case "BRICK VENEER": { ho.Construction = "Brick Veneer"; break; }
                    case "STONE VENEER": { ho.Construction = "Stone Veneer"; break; }
                    case "LOGS": { ho.Construction = "Logs"; break; }
                    case "ASBESTOS": { ho.Construction = "Asbestos"; break; }
                    // A mixed value here overrides the type chosen in pass one and leaves the
                    // material blank.
                    case "MIXED MASONRY-FRAME": { ho.ConstructionType = "Mixed Masonry-Frame"; ho.Construction = ""; break; }
                    case "MASONRY 50% - FRAME 50%": { ho.ConstructionType = "Mixed Masonry-Frame"; ho.Construction = "Masonry 50% - Frame 50%"; break; }
                    case "MASONRY 75% - FRAME 25%": { ho.ConstructionType = "Mixed Masonry-Frame"; ho.Construction = "Masonry 75% - Frame 25%"; break; }
                    case "MASONRY 67% - FRAME 33%": { ho.ConstructionType = "Mixed Masonry-Frame"; ho.Construction = "Masonry 67% - Frame 33%"; break; }
                    case "FRAME":
                    case "F":
                    // A material of "FRAME" forces the type to Frame, even if pass one chose
                    // Masonry.
                    case "0": { ho.ConstructionType = "Frame"; ho.Construction = "Frame"; break; }
                    case "MASONRY":
                    case "M":
                    // For example, type "M" with construction "1" gives Masonry/Concrete Block.
                    // With type "F" instead, the same construction gives Masonry Veneer.
                    case "1": { if (ho.ConstructionType == "Frame") ho.Construction = "Masonry Veneer"; else ho.Construction = "Concrete Block"; break; }
                    // Unrecognized material text is stored unchanged after logging.
                    default: { Logging.writeLog("ERROR - The following WALL CONSTRUCTION was not recognized in translation - " + construction, logFileName); ho.Construction = construction;  break; }
                }
            }
        }

        /// <summary>
        /// The coverage steps run before the deductible steps. B, C and D each read their
        /// spreadsheet cell only when no percent is set yet. They can derive an amount from
        /// Coverage A, so CoverageA should already be filled before this call.
        /// </summary>
        private void FinalizeCoverages(HO ho, int rowIndex)
        {
            FinalizeCoverageB(ho, rowIndex);
            FinalizeCoverageC(ho, rowIndex);
            FinalizeCoverageD(ho, rowIndex);
            FinalizeAOP(ho);
            FinalizeHurricane(ho);
            FinalizeWindHail(ho);

            // Law-and-ordinance is taken from its column only when no value was set earlier in the
            // import.
            if (string.IsNullOrWhiteSpace(ho.AdditionalLawOrdinance)) ho.AdditionalLawOrdinance = GetLawAndOrdinance(GetCellStringFromCoordinates(rowIndex, indexOrdinanceLaw10));
        }

        /// <summary>
        /// Rounds the all-other-perils deductible up to the next allowed dollar tier. "Excluded"
        /// and blank values are left as they are.
        /// </summary>
        private void FinalizeAOP(HO ho)
        {
            if (ho.AllOtherPerilsDeductible == "Excluded") return;
            if (string.IsNullOrWhiteSpace(ho.AllOtherPerilsDeductible)) return;

            // Any percentage is replaced by a fixed value regardless of its size: "1%" for TX,
            // "$2,500" everywhere else.
            if (ho.AllOtherPerilsDeductible.Contains("%"))
            {
                if (ho.State == "TX") ho.AllOtherPerilsDeductible = "1%"; else ho.AllOtherPerilsDeductible = "$2,500";
                return;
            }

            // Only the digits are kept, so "$1,500" becomes 1500, which falls in the "$2,500"
            // tier. Each threshold is exclusive: exactly 1000 stays "$1,000", and exactly 250
            // falls to the state-based lowest tier.
            double deductibleValue = CF.ConvertStringToDouble(CF.GetNumbersOnly(ho.AllOtherPerilsDeductible));

            if (deductibleValue > 2500) { ho.AllOtherPerilsDeductible = "$5,000"; }
            else if (deductibleValue > 1000) { ho.AllOtherPerilsDeductible = "$2,500"; }
            else if (deductibleValue > 500) { ho.AllOtherPerilsDeductible = "$1,000"; }
            else if (deductibleValue > 250) { ho.AllOtherPerilsDeductible = "$500"; }
            else
            {
                // For values of 250 or less, TX gets "$250". IL, NJ, NY and TN get "$250" above
                // 100 and "$100" otherwise. Any other state is raised to "$500", so 200 becomes
                // "$500" there.
                if (ho.State == "TX") { ho.AllOtherPerilsDeductible = "$250"; return; }
                if (ho.State == "IL" || ho.State == "NJ" || ho.State == "NY" || ho.State == "TN") { if (deductibleValue > 100) ho.AllOtherPerilsDeductible = "$250"; else ho.AllOtherPerilsDeductible = "$100"; return; }
                ho.AllOtherPerilsDeductible = "$500";
                return;
            }
        }

        /// <summary>
        /// Percent deductibles are rounded down to 10, 5, 3, 2 or 1 percent. Dollar deductibles are
        /// rounded up to 500, 1,000, 2,500 or 5,000. HO-4 forms get special dollar handling in both
        /// branches.
        /// </summary>
        private void FinalizeHurricane(HO ho)
        {
            if (ho.HurricaneDeductible == "Excluded") return;
            if (string.IsNullOrWhiteSpace(ho.HurricaneDeductible)) return;

            if (ho.HurricaneDeductible.Contains("%"))
            {
                // An HO-4 form with a percentage deductible always becomes "$2,500", whatever the
                // percent.
                if (ho.FormType.Contains("HO-4")) { ho.HurricaneDeductible = "$2,500"; return; }
                double deductibleValue = CF.ConvertStringToDouble(CF.GetNumbersOnly(ho.HurricaneDeductible));
                // Rounds down to the nearest listed percent: "4%" gives "3%", "12%" gives "10%",
                // and anything under 2, including 0, gives "1%".
                if (deductibleValue >= 10) ho.HurricaneDeductible = "10%";
                else if (deductibleValue >= 5) ho.HurricaneDeductible = "5%";
                else if (deductibleValue >= 3) ho.HurricaneDeductible = "3%";
                else if (deductibleValue >= 2) ho.HurricaneDeductible = "2%";
                else ho.HurricaneDeductible = "1%";
            }
            else
            {
                // On HO-4 forms, anything above 500 is capped at "$1,000". Otherwise 1,200 rounds
                // up to "$2,500", and 500 or less becomes "$500".
                double deductibleValue = CF.ConvertStringToDouble(CF.GetNumbersOnly(ho.HurricaneDeductible));
                if (ho.FormType.Contains("HO-4") && deductibleValue > 500) { ho.HurricaneDeductible = "$1,000"; return; }
                if (deductibleValue > 2500) ho.HurricaneDeductible = "$5,000";
                else if (deductibleValue > 1000) ho.HurricaneDeductible = "$2,500";
                else if (deductibleValue > 500) ho.HurricaneDeductible = "$1,000";
                else ho.HurricaneDeductible = "$500";
            }
        }

        /// <summary>
        /// Same rounding as the hurricane deductible, but with no form-type exceptions. The dollar
        /// tiers here are 500, 1,000, 2,000 and 5,000, so 1,500 gives "$2,000" and 2,001 gives
        /// "$5,000".
        /// </summary>
        private void FinalizeWindHail(HO ho)
        {
            if (ho.WindHailDeductible == "Excluded") return;
            if (string.IsNullOrWhiteSpace(ho.WindHailDeductible)) return;

            if (ho.WindHailDeductible.Contains("%"))
            {
                double deductibleValue = CF.ConvertStringToDouble(CF.GetNumbersOnly(ho.WindHailDeductible));
                if (deductibleValue >= 10) ho.WindHailDeductible = "10%";
                else if (deductibleValue >= 5) ho.WindHailDeductible = "5%";
                else if (deductibleValue >= 3) ho.WindHailDeductible = "3%";
                else if (deductibleValue >= 2) ho.WindHailDeductible = "2%";
                else ho.WindHailDeductible = "1%";
            }
            else
            {
                double deductibleValue = CF.ConvertStringToDouble(CF.GetNumbersOnly(ho.WindHailDeductible));
                if (deductibleValue > 2000) ho.WindHailDeductible = "$5,000";
                else if (deductibleValue > 1000) ho.WindHailDeductible = "$2,000";
                else if (deductibleValue > 500) ho.WindHailDeductible = "$1,000";
                else ho.WindHailDeductible = "$500";
            }
        }

        /// <summary>
        /// Fills Coverage B as a percent or an amount, then reconciles the two. The cell is read
        /// only when no percent is set yet.
        /// </summary>
        private void FinalizeCoverageB(HO ho, int rowIndex)
        {
            if (string.IsNullOrWhiteSpace(ho.CoverageBPercent))
            {
                string cellValue = GetCellStringFromCoordinates(rowIndex, indexCoverageB);
                if (!string.IsNullOrWhiteSpace(cellValue))
                {
                    // A cell starting with "0." is treated as a fraction and converted to a
                    // percent, so "0.1" takes the percent path. Any other text, such as "25000",
                    // is parsed as a whole-dollar amount.
                    if (cellValue.StartsWith("0.")) ho.CoverageBPercent = GetPercentForBCD(cellValue);
                    else ho.CoverageB = GetNumbersOnlyRoundUpToWholeNumber(cellValue);
                }
            }
            // An amount with no percent is labelled "Custom". A percent with no amount is turned
            // into an amount only when CoverageA is present. When both are already set, nothing
            // changes.
            if (string.IsNullOrWhiteSpace(ho.CoverageBPercent) && !string.IsNullOrWhiteSpace(ho.CoverageB)) ho.CoverageBPercent = "Custom";
            else if (string.IsNullOrWhiteSpace(ho.CoverageB) && !string.IsNullOrWhiteSpace(ho.CoverageBPercent) && !string.IsNullOrWhiteSpace(ho.CoverageA)) ho.CoverageB = CF.GetCoverageBFromPercent(ho.CoverageA, ho.CoverageBPercent);
        }

        /// <summary>
        /// Same steps as Coverage B, applied to the Coverage C column and fields.
        /// </summary>
        private void FinalizeCoverageC(HO ho, int rowIndex)
        {
            if (string.IsNullOrWhiteSpace(ho.CoverageCPercent))
            {
                string cellValue = GetCellStringFromCoordinates(rowIndex, indexCoverageC);
                if (!string.IsNullOrWhiteSpace(cellValue))
                {
                    if (cellValue.StartsWith("0.")) ho.CoverageCPercent = GetPercentForBCD(cellValue);
                    else ho.CoverageC = GetNumbersOnlyRoundUpToWholeNumber(cellValue);
                }
            }
            if (string.IsNullOrWhiteSpace(ho.CoverageCPercent) && !string.IsNullOrWhiteSpace(ho.CoverageC)) ho.CoverageCPercent = "Custom";
            else if (string.IsNullOrWhiteSpace(ho.CoverageC) && !string.IsNullOrWhiteSpace(ho.CoverageCPercent) && !string.IsNullOrWhiteSpace(ho.CoverageA)) ho.CoverageC = CF.GetCoverageCByPercent(ho.CoverageA, ho.CoverageCPercent);
        }

        /// <summary>
        /// Same steps as Coverage B, applied to the Coverage D column and fields.
        /// </summary>
        private void FinalizeCoverageD(HO ho, int rowIndex)
        {
            if (string.IsNullOrWhiteSpace(ho.CoverageDPercent))
            {
                string cellValue = GetCellStringFromCoordinates(rowIndex, indexCoverageD);
                if (!string.IsNullOrWhiteSpace(cellValue))
                {
                    if (cellValue.StartsWith("0.")) ho.CoverageDPercent = GetPercentForBCD(cellValue);
                    else ho.CoverageD = GetNumbersOnlyRoundUpToWholeNumber(cellValue);
                }
            }

            if (string.IsNullOrWhiteSpace(ho.CoverageDPercent) && !string.IsNullOrWhiteSpace(ho.CoverageD)) ho.CoverageDPercent = "Custom";
            else if (string.IsNullOrWhiteSpace(ho.CoverageD) && !string.IsNullOrWhiteSpace(ho.CoverageDPercent) && !string.IsNullOrWhiteSpace(ho.CoverageA)) ho.CoverageD = CF.GetCoverageDFromPercent(ho.CoverageA, ho.CoverageDPercent);
        }

        /// <summary>
        /// Fills in insured status, carrier and dates. The effective date defaults to seven days
        /// from today, and the insured flag can be inferred from the expiration date.
        /// </summary>
        private void FinalizePolicyInformation(HO ho)
        {
            if (!string.IsNullOrWhiteSpace(ho.CurrentPolicyNumber))
            {
                if (string.IsNullOrWhiteSpace(ho.CurrentlyInsured)) ho.CurrentlyInsured = "Yes";
                // A policy number starting with "F" sets the current carrier to the fixed name
                // shown here.
                if (ho.CurrentPolicyNumber.StartsWith("F")) ho.CurrentCarrier = "Citizens";
            }
            // When the effective date is blank, the expiration date is set to that same date. When
            // the date is past, the next branch instead sets the expiration one year later.
            if (string.IsNullOrWhiteSpace(ho.PolicyEffectiveDate)) { ho.PolicyEffectiveDate = DateTime.Today.AddDays(7).ToShortDateString(); ho.PropertyCurrentPolicyExpDate = ho.PolicyEffectiveDate; }
            else if (CF.DateIsPast(ho.PolicyEffectiveDate))
            {
                // With KeepPastEffectiveDate on, both the past effective date and the existing
                // expiration date are kept unchanged.
                if (KeepPastEffectiveDate) { }
                else { ho.PolicyEffectiveDate = DateTime.Today.AddDays(7).ToShortDateString(); ho.PropertyCurrentPolicyExpDate = Convert.ToDateTime(ho.PolicyEffectiveDate).AddYears(1).ToShortDateString(); }
            }
            // For example, after a blank effective date the expiration date is today plus 7, which
            // is later than today, so the policy is marked "Yes". A blank or unparseable date is
            // swallowed and leaves CurrentlyInsured blank.
            if (string.IsNullOrWhiteSpace(ho.CurrentlyInsured)) { try { if (DateTime.Parse(ho.PropertyCurrentPolicyExpDate) > DateTime.Today) ho.CurrentlyInsured = "Yes"; } catch { } }
        }

        /// <summary>
        /// Normalizes wind-mitigation fields: form presence, opening protection, terrain exposure
        /// and the inspector's name.
        /// </summary>
        private void FinalizeWindMits(HO ho, int rowIndex)
        {
            // This can only switch HaveWindMitForm on, based on missigWindMits. It never turns an
            // existing true value off.
            if (!ho.HaveWindMitForm) ho.HaveWindMitForm = !missigWindMits;
            // The order of these two lines matters: an "A3" code first sets the flag, and the flag
            // then replaces the text with "Unknown or None".
            if (ho.OpeningProtection == "A3") ho.OpeningProtectionA3 = true;
            if (ho.OpeningProtectionA3) ho.OpeningProtection = "Unknown or None";
            // Terrain is computed only when both County and MilesToCoast are present, and it gets
            // the "Exposure " prefix.
            if (!string.IsNullOrWhiteSpace(ho.County) && !string.IsNullOrWhiteSpace(ho.MilesToCoast)) ho.Terrain = "Exposure " + CF.TerrainCalculation(ho.County, ho.MilesToCoast);
            // The first and last name columns are joined and trimmed, so two empty cells give an
            // empty name.
            if (string.IsNullOrWhiteSpace(ho.WindMitInspectorName)) ho.WindMitInspectorName = (GetCellStringFromCoordinates(rowIndex, indexInspectorFirstName) + " " + GetCellStringFromCoordinates(rowIndex, indexInspectorLastName)).Trim();
        }

        /// <summary>
        /// Applies defaults for replacement-cost fields and rebuilds the garage and
        /// porch/deck/patio entries from row cells.
        /// </summary>
        private void FinalizeRCE(HO ho, int rowIndex)
        {
            if (string.IsNullOrWhiteSpace(ho.Kitchen1Type)) ho.Kitchen1Type = "Builders Grade";
            if (ho.Fireplaces == "0") ho.Fireplaces = "None";

            // After normalization, "Yes" becomes a count of "1" and sets WoodBurningStove. "No"
            // clears the count. Any other returned value is left in Stoves with the flag
            // untouched.
            ho.Stoves = GetYesNoFromString(ho.Stoves);
            if (ho.Stoves == "Yes") { ho.Stoves = "1"; ho.WoodBurningStove = true; }
            else if (ho.Stoves == "No") { ho.Stoves = ""; ho.WoodBurningStove = false; }

            // The garage list is replaced, so any garages set earlier are discarded.
            ho.GarageList = new List<Garages>();
            string garageType = GetCellStringFromCoordinates(rowIndex, indexGarageType);
            string SF = ConvertZeroToEmptyString(GetCellStringFromCoordinates(rowIndex, indexGarageSquareFeet));
            string Capacity = ConvertZeroToEmptyString(GetCellStringFromCoordinates(rowIndex, indexGarageCapacity));

            // A garage is added only when a type is given and at least one of the square-feet or
            // capacity cells is non-zero. The bool overloads pass true alongside square feet and
            // false alongside capacity.
            if (!string.IsNullOrWhiteSpace(garageType) && (!string.IsNullOrWhiteSpace(SF) || !string.IsNullOrWhiteSpace(Capacity)))
            {
                if (string.IsNullOrWhiteSpace(SF)) ho.GarageList.Add(new Garages(garageType, Capacity, false));
                else if (string.IsNullOrWhiteSpace(Capacity)) ho.GarageList.Add(new Garages(garageType, SF, true));
                else ho.GarageList.Add(new Garages(garageType, Capacity, SF));
            }
            // An index of -1 marks an absent column, so this block runs when any of the porch,
            // deck or patio columns exists.
            if (!(indexPorch == -1 && indexDeck == -1) || !(indexPatio == -1))
            {
                List<string> POP = new List<string>();
                // Existing entries are split on '*' and kept, and the new entries are appended. So
                // "Deck - Wood, 100sf" plus a 120 porch gives "Deck - Wood, 100sf*Porch - Open,
                // 120sf". Calling this again appends the same cells a second time.
                if (!string.IsNullOrWhiteSpace(ho.PorchDeckPatio)) POP = new List<string>(ho.PorchDeckPatio.Split('*'));
                // Only the digits of the cell are kept. A zero becomes empty, and that area is
                // skipped.
                if (!(indexPorch == -1)) { string Porch = ConvertZeroToEmptyString(CF.GetNumbersOnly(GetCellStringFromCoordinates(rowIndex, indexPorch))); if (!string.IsNullOrWhiteSpace(Porch)) POP.Add("Porch - Open, " + Porch + "sf"); }
                if (!(indexDeck == -1)) { string Deck = ConvertZeroToEmptyString(CF.GetNumbersOnly(GetCellStringFromCoordinates(rowIndex, indexDeck))); if (!string.IsNullOrWhiteSpace(Deck)) POP.Add("Deck - Wood, " + Deck + "sf"); }
                if (!(indexPatio == -1)) { string Patio = ConvertZeroToEmptyString(CF.GetNumbersOnly(GetCellStringFromCoordinates(rowIndex, indexPatio))); if (!string.IsNullOrWhiteSpace(Patio)) POP.Add("Patio - Open, " + Patio + "sf"); }
                ho.PorchDeckPatio = string.Join("*", POP);
            }
            if (string.IsNullOrWhiteSpace(ho.QualityGrade)) ho.QualityGrade = "Standard";
        }

        /// <summary>
        /// Reads the mobile-home columns of row x. ANSI defaults to false when the text is not
        /// recognized, and the location is mapped through GetMHLocation.
        /// </summary>
        private MobileHome CreateMobileHomeFromDataRow(int x)
        {
            return new MobileHome()
            {
                Manufacturer = GetCellStringFromCoordinates(x, indexMHManufacturer),
                Length = GetCellStringFromCoordinates(x, indexMHLength),
                Width = GetCellStringFromCoordinates(x, indexMHWidth),
                SerialNumber = GetCellStringFromCoordinates(x, indexMHSerno),
                ANSI = GetBooleanFromString(GetCellStringFromCoordinates(x, indexMHANSICREDIT), false),
                Location = GetMHLocation(GetCellStringFromCoordinates(x, indexMHLocation)),
                ParkSubdivision = GetCellStringFromCoordinates(x, indexMHParkSub)
            };
        }

        /// <summary>
        /// Matching is exact and case-sensitive with no trimming. A code or full label maps to
        /// "Park", "Subdivision" or "None", and anything else, including null, gives "None".
        /// </summary>
        private string GetMHLocation(string Submitted)
        {
            switch (Submitted)
            {
                case "A": case "Approved Park": return "Park";
                case "S": case "Subdivision": return "Subdivision";
                case "N": case "Not in Approved Park or Subdivision": return "None";
                default: return "None";
            }
        }

        #region CF.Import Auto

        /// <summary>
        /// Bodily injury and uninsured-motorist limits are reformatted from thousands. Stacked UM
        /// defaults to true when unrecognized, the residence type is mapped, and all other fields
        /// are raw cell text.
        /// </summary>
        private AutoPolicy CreateAutoPolicyFromDataRow(int Row)
        {
            return new AutoPolicy
            {
                BodilyInjury = FormatCoveragesFromThousandsToHundreds(GetCellStringFromCoordinates(Row, indexBodilyInjury)),
                PropertyDamage = GetCellStringFromCoordinates(Row, indexPropertyDamage),
                MedicalPayments = GetCellStringFromCoordinates(Row, indexMedicalPayments),
                UninsuredMotorist = FormatCoveragesFromThousandsToHundreds(GetCellStringFromCoordinates(Row, indexUninsuredMotorist)),
                PIPDeductible = GetCellStringFromCoordinates(Row, indexUMPDDeductible),
                CurrentCarrier = GetCellStringFromCoordinates(Row, indexAutoPriorCarrier),
                CurrentExpirationDate = GetCellStringFromCoordinates(Row, indexAutoPriorExpirationDate),
                CurrentAnnualPremium = GetCellStringFromCoordinates(Row, indexAutoPriorPremium),
                StackedCoverage = GetBooleanFromString(GetCellStringFromCoordinates(Row, indexUMStacked), true),
                AAAMember = GetCellStringFromCoordinates(Row, indexAAAMember),
                WageLoss = GetCellStringFromCoordinates(Row, indexWageLoss),
                GarageState = GetCellStringFromCoordinates(Row, indexGarageState),
                YearsWithCurrentCarrier = GetCellStringFromCoordinates(Row, indexYearsWithCarrier),
                CurrentlyInsured = GetCellStringFromCoordinates(Row, indexCurrentlyInsuredAuto),
                YearsContinuouslyInsured = GetCellStringFromCoordinates(Row, indexYearsContinuouslyInsured),
                ResidenceType = GetResidenceType(GetCellStringFromCoordinates(Row, indexAutoResidenceType)),
                EffectiveDate = GetCellStringFromCoordinates(Row, indexAutoEffectiveDate)
            };
        }

        /// <summary>
        /// Exact, case-sensitive aliases map onto the canonical labels. Unlike GetMHLocation,
        /// unknown input is returned unchanged rather than replaced by a default.
        /// </summary>
        private string GetResidenceType(string submitted)
        {
            switch (submitted)
            {
                case "Home (owned)":
                case "Own":
                case "Home":
                    return "Home (owned)";
                case "Condo (owned)":
                case "Condo":
                    return "Condo (owned)";
                case "Apartment":
                case "Apt":
                    return "Apartment";
                case "Rental Home/Condo": return "Rental Home/Condo";
                case "Mobile Home":
                case "Mobile":
                    return "Mobile Home";
                case "Live With Parents": return "Live With Parents";
                case "Other": return "Other";
                default: return submitted;
            }
        }

        /// <summary>
        /// autoNumber picks the same slot in every per-vehicle column-index array, so it must be
        /// within range of each array or indexing throws. Only Year is converted to an integer, and
        /// the other fields are raw text.
        /// </summary>
        private Auto CreateVehicleFromDataRow(int Row, int autoNumber)
        {
            return new Auto
            {
                VIN = GetCellStringFromCoordinates(Row, indexVehicleVIN[autoNumber]),
                Year = CF.ConvertStringToInteger(GetCellStringFromCoordinates(Row, indexVehicleYear[autoNumber])),
                Make = GetCellStringFromCoordinates(Row, indexVehicleManufacturer[autoNumber]),
                Model = GetCellStringFromCoordinates(Row, indexVehicleModel[autoNumber]),
                BodyStyle = GetCellStringFromCoordinates(Row, indexVehicleBodyType[autoNumber]),
                PrimaryDriver = GetCellStringFromCoordinates(Row, indexVehiclePrincipalOperator[autoNumber]),
                Towing = GetCellStringFromCoordinates(Row, indexVehicleTowing[autoNumber]),
                Rental = GetCellStringFromCoordinates(Row, indexVehicleRental[autoNumber]),
                Collision = GetCellStringFromCoordinates(Row, indexVehicleCollision[autoNumber]),
                Comprehensive = GetCellStringFromCoordinates(Row, indexVehicleComprehensive[autoNumber]),
                UseType = GetCellStringFromCoordinates(Row, indexVehicleUseType[autoNumber]),
                GarageLocation = GetCellStringFromCoordinates(Row, indexVehicleGarageLocation[autoNumber]),
                AnnualMileage = GetCellStringFromCoordinates(Row, indexVehicleAnnualMileage[autoNumber]),
                OwnershipStatus = GetCellStringFromCoordinates(Row, indexVehicleOwnershipStatus[autoNumber]),
                Drive = GetCellStringFromCoordinates(Row, indexVehicleDriveType[autoNumber]),
                EngineInfo = GetCellStringFromCoordinates(Row, indexVehicleEngine[autoNumber]),
                Fuel = GetCellStringFromCoordinates(Row, indexVehicleFuel[autoNumber]),
                AntiLockBrakes = GetCellStringFromCoordinates(Row, indexVehicleAntiLockBrakes[autoNumber]),
                AntiTheft = GetCellStringFromCoordinates(Row, indexVehicleAntiTheft[autoNumber]),
                LengthOfOwnership = GetCellStringFromCoordinates(Row, indexVehicleLengthOfOwnership[autoNumber])
            };
        }

        /// <summary>
        /// Uses the same slot pattern as vehicles, with driverNumber indexing each per-driver
        /// column array. License state, birth date, relationship, education, marital status,
        /// license status and SR22/FR44 are normalized, and the rest are copied as raw text.
        /// </summary>
        private Driver CreateDriverFromDataRow(int Row, int driverNumber)
        {
            return new Driver()
            {
                NamePrefix = GetCellStringFromCoordinates(Row, indexDriverPrefixName[driverNumber]),
                NameFirst = GetCellStringFromCoordinates(Row, indexDriverFirstName[driverNumber]),
                NameMiddle = GetCellStringFromCoordinates(Row, indexDriverMI[driverNumber]),
                NameLast = GetCellStringFromCoordinates(Row, indexDriverLastName[driverNumber]),
                NameSuffix = GetCellStringFromCoordinates(Row, indexDriverSuffixName[driverNumber]),
                SSN = GetCellStringFromCoordinates(Row, indexDriverSSN[driverNumber]),
                LicenseNumber = GetCellStringFromCoordinates(Row, indexDriverDL[driverNumber]),
                OccupationTitle = GetCellStringFromCoordinates(Row, indexDriverOccupation[driverNumber]),
                LicenseState = Address.GetStateAbbreviation(GetCellStringFromCoordinates(Row, indexDriverDLState[driverNumber])),
                DateOfBirth = GetDateFromString(GetCellStringFromCoordinates(Row, indexDriverBirthDate[driverNumber])),
                Relationship = SetRelationship(GetCellStringFromCoordinates(Row, indexDriverRelationship[driverNumber])),
                EducationLevel = GetEducationLevel(GetCellStringFromCoordinates(Row, indexDriverEducation[driverNumber])),
                Gender = GetCellStringFromCoordinates(Row, indexDriverGender[driverNumber]),
                MaritalStatus = GetMaritalStatus(GetCellStringFromCoordinates(Row, indexDriverMaritalStatus[driverNumber])),
                AgeFirstLicensed = GetCellStringFromCoordinates(Row, indexDriverAgeFirstLicensed[driverNumber]),
                LicenseStatus = SetLicenseStatus(GetCellStringFromCoordinates(Row, indexDriverLicenseStatus[driverNumber])),
                SuspendRevoked5 = GetCellStringFromCoordinates(Row, indexDriverSusRev[driverNumber]),
                SR22FR44 = SetSR22FR44(GetCellStringFromCoordinates(Row, indexDriverSR22FR44[driverNumber])),
                Occupation = GetCellStringFromCoordinates(Row, indexDriverIndustry[driverNumber]),
                OccupationYears = GetCellStringFromCoordinates(Row, indexDriverOccupationYears[driverNumber])
            };
        }

        #endregion
    }

    #endregion
}
