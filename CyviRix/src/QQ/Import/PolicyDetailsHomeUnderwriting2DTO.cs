/*
 * Holds the second half of a home location's underwriting answers: renovation history, size and
 * value, fireplaces, rating credits, pools and windstorm protection. FromJson reads it from JSON
 * with the shared Converter.Settings, and LocationId binds the same "LocationID" key as the first
 * half, so both can be matched to one location. Renovations appear both as status text and as an
 * ID plus year pair.
 */
using System;

using Newtonsoft.Json;

namespace CyviRix.QQ.Import
{
    public class PolicyDetailsHomeUnderwriting2DTO
    {
        /// <summary>
        /// Named LocationId here but LocationID in the first half; code joining the two halves has
        /// to use each class's own property name.
        /// </summary>
        [JsonProperty("LocationID")]
        public int LocationId { get; set; }

        /// <summary>
        /// Free-text renovation statuses; the coded form of the same data is the Renovation*Id and
        /// Renovation*Year properties further down.
        /// </summary>
        [JsonProperty("RenovationRoofStatus")]
        public string RenovationRoofStatus { get; set; }

        [JsonProperty("RenovationWiringStatus")]
        public string RenovationWiringStatus { get; set; }

        [JsonProperty("RenovationPlumbingStatus")]
        public string RenovationPlumbingStatus { get; set; }

        [JsonProperty("RenovationHeatingStatus")]
        public string RenovationHeatingStatus { get; set; }

        [JsonProperty("DwellingLocation")]
        public string DwellingLocation { get; set; }

        /// <summary>
        /// Int years and counts are 0 when the key is missing, so 0 here cannot be told apart from
        /// an absent answer.
        /// </summary>
        [JsonProperty("YearBuilt")]
        public int YearBuilt { get; set; }

        [JsonProperty("NumberOfRooms")]
        public int NumberOfRooms { get; set; }

        [JsonProperty("NumberOfFamilies")]
        public int NumberOfFamilies { get; set; }

        [JsonProperty("MarketValue")]
        public decimal MarketValue { get; set; }

        [JsonProperty("NumberOfApartments")]
        public int NumberOfApartments { get; set; }

        [JsonProperty("NumberOfHouseholdResidents")]
        public int NumberOfHouseholdResidents { get; set; }

        [JsonProperty("ReplacementCost")]
        public decimal ReplacementCost { get; set; }

        [JsonProperty("NumberWeeksRented")]
        public int NumberWeeksRented { get; set; }

        [JsonProperty("TaxCode")]
        public string TaxCode { get; set; }

        /// <summary>
        /// The keys "TotalLivingAreSQFT" and "BreezewayAreSQFT" are spelled this way in the JSON
        /// and in the property names; the attribute string must stay as is to keep binding.
        /// </summary>
        [JsonProperty("TotalLivingAreSQFT")]
        public int TotalLivingAreSQFT { get; set; }

        [JsonProperty("BasementAreaSQFT")]
        public int BasementAreaSQFT { get; set; }

        [JsonProperty("GarageAreaSQFT")]
        public int GarageAreaSQFT { get; set; }

        [JsonProperty("BreezewayAreSQFT")]
        public int BreezewayAreSQFT { get; set; }

        [JsonProperty("BuildingCodeGrade")]
        public string BuildingCodeGrade { get; set; }

        [JsonProperty("BuildingInspected")]
        public bool BuildingInspected { get; set; }

        /// <summary>
        /// Fireplace entries are strings, not ints, so any count they hold has to be parsed by the
        /// reader.
        /// </summary>
        [JsonProperty("FireplacesChimneys")]
        public string FireplacesChimneys { get; set; }

        [JsonProperty("FireplacesHearts")]
        public string FireplacesHearts { get; set; }

        [JsonProperty("FireplacesPrefab")]
        public string FireplacesPrefab { get; set; }

        [JsonProperty("FireplacesWoodStove")]
        public string FireplacesWoodStove { get; set; }

        [JsonProperty("RatingCreditNonSmoker")]
        public bool RatingCreditNonSmoker { get; set; }

        [JsonProperty("RatingCreditMannedSecurity")]
        public bool RatingCreditMannedSecurity { get; set; }

        [JsonProperty("RatingCreditLightningProtection")]
        public bool RatingCreditLightningProtection { get; set; }

        [JsonProperty("RatingCreditOffPremiseTheftExcl")]
        public bool RatingCreditOffPremiseTheftExcl { get; set; }

        /// <summary>
        /// Each extra rating credit is a flag plus a label; two such slots exist, and nothing ties
        /// a label to its flag.
        /// </summary>
        [JsonProperty("RatingCreditOther1")]
        public bool RatingCreditOther1 { get; set; }

        [JsonProperty("RatingCreditOther1Label")]
        public string RatingCreditOther1Label { get; set; }

        [JsonProperty("RatingCreditOther2")]
        public bool RatingCreditOther2 { get; set; }

        [JsonProperty("RatingCreditOther2Label")]
        public string RatingCreditOther2Label { get; set; }

        /// <summary>
        /// The pool flags are separate booleans; nothing stops SwimmingPoolNone being true together
        /// with an above-ground or in-ground flag.
        /// </summary>
        [JsonProperty("SwimmingPoolNone")]
        public bool SwimmingPoolNone { get; set; }

        [JsonProperty("SwimmingPoolAboveGround")]
        public bool SwimmingPoolAboveGround { get; set; }

        [JsonProperty("SwimmingPoolInGround")]
        public bool SwimmingPoolInGround { get; set; }

        [JsonProperty("SwimmingPoolApprovedFence")]
        public bool SwimmingPoolApprovedFence { get; set; }

        [JsonProperty("SwimmingPoolDivingBoard")]
        public bool SwimmingPoolDivingBoard { get; set; }

        [JsonProperty("SwimmingPoolSlide")]
        public bool SwimmingPoolSlide { get; set; }

        [JsonProperty("SwimmingPoolOther")]
        public bool SwimmingPoolOther { get; set; }

        [JsonProperty("SwimmingPoolOtherLabel")]
        public string SwimmingPoolOtherLabel { get; set; }

        [JsonProperty("DwellingLocationID")]
        public string DwellingLocationId { get; set; }

        [JsonProperty("DwellingLocationOtherLabel")]
        public string DwellingLocationOtherLabel { get; set; }

        [JsonProperty("RatingID")]
        public string RatingId { get; set; }

        [JsonProperty("FoundationTypeID")]
        public string FoundationTypeId { get; set; }

        [JsonProperty("FuelStorageTankTypeID")]
        public string FuelStorageTankTypeId { get; set; }

        [JsonProperty("FuelLineLocationID")]
        public string FuelLineLocationId { get; set; }

        [JsonProperty("RenovationWiringID")]
        public string RenovationWiringId { get; set; }

        /// <summary>
        /// The year is an int and its type code a string; a year of 0 means the key was absent or
        /// sent as 0.
        /// </summary>
        [JsonProperty("RenovationWiringYear")]
        public int RenovationWiringYear { get; set; }

        [JsonProperty("RenovationPlumbingID")]
        public string RenovationPlumbingId { get; set; }

        [JsonProperty("RenovationPlumbingYear")]
        public int RenovationPlumbingYear { get; set; }

        [JsonProperty("RenovationHeatingID")]
        public string RenovationHeatingId { get; set; }

        [JsonProperty("RenovationHeatingYear")]
        public int RenovationHeatingYear { get; set; }

        [JsonProperty("RenovationRoofID")]
        public string RenovationRoofId { get; set; }

        [JsonProperty("RenovationRoofYear")]
        public int RenovationRoofYear { get; set; }

        /// <summary>
        /// Stored as an int with no matching ID property, unlike the other renovation entries.
        /// </summary>
        [JsonProperty("RenovationExteriorPaint")]
        public int RenovationExteriorPaint { get; set; }

        [JsonProperty("WindClassID")]
        public string WindClassId { get; set; }

        [JsonProperty("WindClassOtherLabel")]
        public string WindClassOtherLabel { get; set; }

        /// <summary>
        /// Storm protection options are independent booleans, so several may be true at once.
        /// </summary>
        [JsonProperty("WindStormShuttersA")]
        public bool WindStormShuttersA { get; set; }

        [JsonProperty("WindStormShuttersB")]
        public bool WindStormShuttersB { get; set; }

        [JsonProperty("WindStormHurricaneGlass")]
        public bool WindStormHurricaneGlass { get; set; }

        [JsonProperty("WindStormOther")]
        public bool WindStormOther { get; set; }

        [JsonProperty("WindStormOtherLabel")]
        public string WindStormOtherLabel { get; set; }

        /// <summary>
        /// Builds one instance from a JSON object string; a JSON literal null returns null.
        /// </summary>
        public static PolicyDetailsHomeUnderwriting2DTO FromJson(string json) => JsonConvert.DeserializeObject<PolicyDetailsHomeUnderwriting2DTO>(json, Converter.Settings);
    }
}
