using Newtonsoft.Json;

namespace CyviRix.SageSure
{
    /// <summary>
    /// Every value here is a string, so numbers, years, dates and true/false answers all go out as
    /// JSON strings and the caller must format them. Each JsonProperty name is the exact key the
    /// rating service reads. Renaming a C# member is harmless, but changing the quoted name changes
    /// the request. Most members carry no NullValueHandling setting, so an unset value is written
    /// as an explicit null under default serializer settings. The exceptions are
    /// DistanceToFireDepartment and Coverages E, L, F and M, which are left out entirely when null.
    /// DistanceToFireDepartment is a public field rather than a property, but Newtonsoft.Json still
    /// serializes it with its attribute.
    /// </summary>
    public class Inputs
    {
        //  Dependents DistanceToFireHydrant & ProtectionClass
        //      if DistanceToFireHydrant = "Greater than 5 miles" then DistanceToFireDepartment is required
        [JsonProperty("DistanceToFireDepartment", NullValueHandling = NullValueHandling.Ignore)]
        public string DistanceToFireDepartment;
        /// <summary>
        /// The ACV settlement flags for the dwelling and the roof are separate keys. The
        /// RoofCoveringType notes list roof types for which the roof one must be ACV.
        /// </summary>
        [JsonProperty("ACVLossSettlementDwelling")]
        public string ACVLossSettlementDwelling { get; set; }
        [JsonProperty("ACVLossSettlementRoof")]
        public string ACVLossSettlementRoof { get; set; }
        [JsonProperty("AdditionalAmountsOfInsurance")]
        public string AdditionalAmountsOfInsurance { get; set; }
        [JsonProperty("AdditionalInterestIndicator")]
        public string AdditionalInterestIndicator { get; set; }
        //   AddressValidated is a System Generated Field
        [JsonProperty("AddressValidated")]
        public string AddressValidated { get; set; }
        //   AddressValidatedDisplay is a System Generated Field
        [JsonProperty("AddressValidatedDisplay")]
        public string AddressValidatedDisplay { get; set; }
        /// <summary>
        /// Like every other member without NullValueHandling, this is written as null when unset,
        /// not omitted.
        /// </summary>
        [JsonProperty("AgencyLocationCode")]
        public string AgencyLocationCode { get; set; }
        [JsonProperty("AllOtherPerilsDeductible")]
        public string AllOtherPerilsDeductible { get; set; }
        // is the insured liable for animals at the home, other than dogs? (such as horses, sheep, goats, llamas, etc.)
        [JsonProperty("AnimalLiability")]
        public string AnimalLiability { get; set; }
        [JsonProperty("Basement")]
        public string Basement { get; set; }
        [JsonProperty("BasementPercentComplete")]
        public string BasementPercentComplete { get; set; }
        [JsonProperty("BankruptcyValidation")]
        public string BankruptcyValidation { get; set; }
        [JsonProperty("BarrierIsland")]
        public string BarrierIsland { get; set; }
        // BCEG classification for home (BCEG is a score used to predict the likelihood of loss — 1 is best, 10 is worst) 
        [JsonProperty("BCEquivalent")]
        public string BCEquivalent { get; set; }
        /// <summary>
        /// This is a separate key from BCEquivalent, whose note gives the 1-to-10 scale where 1 is
        /// best. Nothing in this class keeps the two in agreement.
        /// </summary>
        [JsonProperty("BcegCode")]
        public string BcegCode { get; set; }
        [JsonProperty("BuildingNotOriginallyDwelling")]
        public string BuildingNotOriginallyDwelling { get; set; }
        //   Networked or Centrally Monitored = NETWORKED or CENTRAL
        [JsonProperty("BurglarAlarm")]
        public string BurglarAlarm { get; set; }
        [JsonProperty("BusinessPropertyLimit")]
        public string BusinessPropertyLimit { get; set; }
        [JsonProperty("CarrierID")]
        public string CarrierID { get; set; }
        [JsonProperty("CentralAir")]
        public string CentralAir { get; set; }
        [JsonProperty("ChildCare")]
        public string ChildCare { get; set; }
        [JsonProperty("CircuitBreakers")]
        public string CircuitBreakers { get; set; }
        // 	 Cladding (found in PDF page 7 row 1)
        // 	 	Aluminum, Steel
        // 	 	Brick, Concrete Tilt Up
        // 	 	Composite, Exterior Insulation Finishing Systems (EIFS)
        // 	 	Fiber Cement, Hardboard or similar
        // 	 	Not Applicable – Do Not Pick if other options still remain
        // 	 	Vinyl
        // 	 	Metal Stucco Over Brick, Concrete, CMU, Aluminum, Stucco Over Metal, or Steel Underlayment
        // 	 	Metal Stucco Frame Construction Over Brick, Concrete, CMU, Aluminum, Stucco Over Metal, or Steel Underlayment
        [JsonProperty("Cladding")]
        public string Cladding { get; set; }
        [JsonProperty("ClientTraffic")]
        public string ClientTraffic { get; set; }
        // Construction type of a home, which is primarily used to determine basic premiums. The following are the Construction Type
        // options
        // 		Frame
        // 		Masonry Veneer
        // 		Masonry Non-Combustible
        // 		Steel Frame – Non Combustible Walls
        // 		Superior Non-Combustible
        // 		Fire Resistive
        [JsonProperty("ConstructionType")]
        public string ConstructionType { get; set; }
        // the year the home was originally built
        [JsonProperty("ConstructionYear")]
        public string ConstructionYear { get; set; }
        // System generated
        [JsonProperty("ConstructionYearInput")]
        public string ConstructionYearInput { get; set; }
        // the year the roof was last replaced or built
        [JsonProperty("ConstructionYearRoof")]
        public string ConstructionYearRoof { get; set; }
        // Display Name COVERAGE A - DWELLING and VALUE
        [JsonProperty("CoverageA")]
        public string CoverageA { get; set; }
        [JsonProperty("CoverageADisplay")]
        public string CoverageADisplay { get; set; }
        /// <summary>
        /// This and CoverageADisplay are separate keys with no link in this class. Setting one does
        /// not fill in the other.
        /// </summary>
        [JsonProperty("CoverageALimit")]
        public string CoverageALimit { get; set; }
        // "Required Minimum 10% of the Coverage A value. Limit request to fit the needs of the client. Required if the Coverage B - Other Structures coverage is equal or less than zero, or Coverage B is left null/empty."
        [JsonProperty("CoverageB")]
        public string CoverageB { get; set; }
        /// <summary>
        /// The CoverageB note sets its floor at 10% of Coverage A. For example, with Coverage A at
        /// 300000, Coverage B must be at least 30000.
        /// </summary>
        [JsonProperty("CoverageBLimit")]
        public string CoverageBLimit { get; set; }
        [JsonProperty("CoverageC")]
        public string CoverageC { get; set; }
        [JsonProperty("CoverageCLimit")]
        public string CoverageCLimit { get; set; }
        [JsonProperty("CoverageD")]
        public string CoverageD { get; set; }
        [JsonProperty("CoverageDLimit")]
        public string CoverageDLimit { get; set; }
        /// <summary>
        /// Left out of the JSON when null rather than sent as null, so skipping the liability
        /// coverage means leaving this unset. An empty string is not null and would still be sent.
        /// </summary>
        [JsonProperty("CoverageE", NullValueHandling = NullValueHandling.Ignore)]
        public string CoverageE { get; set; }
        /// <summary>
        /// Dropped from the request when null, like CoverageE. Setting it to an empty string would
        /// put the key back in the JSON.
        /// </summary>
        [JsonProperty("CoverageL", NullValueHandling = NullValueHandling.Ignore)]
        public string CoverageL { get; set; }
        /// <summary>
        /// Dropped from the request when null. This is one of only four coverages here that are
        /// omitted instead of serialized as null.
        /// </summary>
        [JsonProperty("CoverageF", NullValueHandling = NullValueHandling.Ignore)]
        public string CoverageF { get; set; }
        /// <summary>
        /// Dropped from the request when null. If this attribute were removed, an unset value would
        /// go out as an explicit null.
        /// </summary>
        [JsonProperty("CoverageM", NullValueHandling = NullValueHandling.Ignore)]
        public string CoverageM { get; set; }
        [JsonProperty("CreditCardFraudCoverage")]
        public string CreditCardFraudCoverage { get; set; }
        [JsonProperty("CurrencySpecialLimits")]
        public string CurrencySpecialLimits { get; set; }
        [JsonProperty("DeductibleAmount")]
        public string DeductibleAmount { get; set; }
        [JsonProperty("DeluxeEndorsementOption")]
        public string DeluxeEndorsementOption { get; set; }
        [JsonProperty("DifferentPrimaryAddressInLast2Years")]
        public string DifferentPrimaryAddressInLast2Years { get; set; }
        // If Protection Class is not entered Distance is required - Distance is required and used to calculate the Protection Class when left blank
        [JsonProperty("DistanceFireHydrant")]
        public string DistanceFireHydrant { get; set; }
        [JsonProperty("DistanceToCoast")]
        public string DistanceToCoast { get; set; }
        [JsonProperty("DivingBoardSlide")]
        public string DivingBoardSlide { get; set; }
        // if the insured has dogs, including (New to Company) - any dogs historically known to us as prone to biting - Pit, Rottweiler, Chow Chow, Doberman, Wolf-dog, Cur
        [JsonProperty("Dogs")]
        public string Dogs { get; set; }
        // if the risk is exposed to earthquakes, has this peril been covered
        [JsonProperty("EarthquakeCoverage")]
        public string EarthquakeCoverage { get; set; }
        // Earthquake % selected for Minimum Deductible - Percent Deductible is applied to the home value up to $300k
        [JsonProperty("EarthquakeDeductible")]
        public string EarthquakeDeductible { get; set; }
        [JsonProperty("EarthquakeLossAssessmentCoverage")]
        public string EarthquakeLossAssessmentCoverage { get; set; }
        //   Exterior Insulation & Finish System = True or False
        [JsonProperty("EIFS")]
        public string EIFS { get; set; }
        //  The following are the Electrical Amperage options
        //  125
        //  200
        //  400
        [JsonProperty("ElectricalAmperage")]
        public string ElectricalAmperage { get; set; }
        [JsonProperty("ElectronicsSpecialLimits")]
        public string ElectronicsSpecialLimits { get; set; }
        [JsonProperty("ElectronicsSpecialLimitsLocation")]
        public string ElectronicsSpecialLimitsLocation { get; set; }
        [JsonProperty("ExoticAnimal")]
        public string ExoticAnimal { get; set; }
        [JsonProperty("Farming")]
        public string Farming { get; set; }
        [JsonProperty("FireAlarm")]
        public string FireAlarm { get; set; }
        [JsonProperty("FirearmsSpecialLimits")]
        public string FirearmsSpecialLimits { get; set; }
        [JsonProperty("FirstRowBuilding")]
        public string FirstRowBuilding { get; set; }
        [JsonProperty("FloodZone")]
        public string FloodZone { get; set; }
        [JsonProperty("Foreclosure")]
        public string Foreclosure { get; set; }
        [JsonProperty("FortifiedCertificateEffectiveDate")]
        public string FortifiedCertificateEffectiveDate { get; set; }
        [JsonProperty("FortifiedForSaferLiving")]
        public string FortifiedForSaferLiving { get; set; }
        // Foundation type used to determine basic premiums
        [JsonProperty("FoundationType")]
        public string FoundationType { get; set; }
        // This is the percentage of the foundation, based on linear feet that is below ground
        [JsonProperty("FoundationBasementPercentage")]
        public string FoundationBasementPercentage { get; set; }
        [JsonProperty("FoundationCoverage")]
        public string FoundationCoverage { get; set; }
        [JsonProperty("FullBathQuality")]
        public string FullBathQuality { get; set; }
        [JsonProperty("FursSpecialLimits")]
        public string FursSpecialLimits { get; set; }
        // The following are the Structure Type options
        //      Attached
        //      Detached
        //      None
        //      1-1/2 Story Frame
        //      2 Story Frame
        //      1 Story Frame
        //      1-1/2 Story Masonry Veneer
        //      2 Story Masonry Veneer
        //      1 Story Masonry Veneer
        //      1-1/2 Story Masonry Non-Combustible
        //      2 Story Masonry Non-Combustible
        //      1 Story Masonry Non-Combustible
        //      1-1/2 Story Steel Frame Non-Combustible
        //      2 Story Steel Frame Non-Combustible
        //      1 Story Steel Frame Non-Combustible
        //      1-1/2 Story Superior Non-Combustible
        //      2 Story Superior Non-Combustible
        //      1 Story Superior Non-Combustible
        //      1-1/2 Story Fire Resistive
        //      2 Story Fire Resistive
        //      1 Story Fire Resistive
        [JsonProperty("GarageType")]
        public string GarageType { get; set; }
        [JsonProperty("GatedCommunity")]
        public string GatedCommunity { get; set; }
        [JsonProperty("GatedCommunitySecurity")]
        public string GatedCommunitySecurity { get; set; }
        [JsonProperty("GoldSpecialLimits")]
        public string GoldSpecialLimits { get; set; }
        [JsonProperty("HalfBathQuality")]
        public string HalfBathQuality { get; set; }
        [JsonProperty("HeatPump")]
        public string HeatPump { get; set; }
        [JsonProperty("HeatingThermoControlled")]
        public string HeatingThermoControlled { get; set; }
        /// <summary>
        /// This is sent independently of ConstructionYear. Nothing in this class computes one from
        /// the other.
        /// </summary>
        [JsonProperty("HomeAge")]
        public string HomeAge { get; set; }
        // Home features can impact the premium. 	
        [JsonProperty("HomeFeatures1")]
        public string HomeFeatures1 { get; set; }
        // This feature has no impact without the correct value present. Currently, there are no Home Features with Square Footage requirements.
        [JsonProperty("HomeFeatures1SquareFeet")]
        public string HomeFeatures1SquareFeet { get; set; }
        [JsonProperty("HomeFeatures2")]
        public string HomeFeatures2 { get; set; }
        // This feature has no impact without the correct value present. Currently, there are no Home Features with Square Footage requirements.
        [JsonProperty("HomeFeatures2SquareFeet")]
        public string HomeFeatures2SquareFeet { get; set; }
        [JsonProperty("HomeFeatures3")]
        public string HomeFeatures3 { get; set; }
        // This feature has no impact without the correct value present. Currently, there are no Home Features with Square Footage requirements.
        [JsonProperty("HomeFeatures3SquareFeet")]
        public string HomeFeatures3SquareFeet { get; set; }
        [JsonProperty("HomeStyle")]
        public string HomeStyle { get; set; }
        /// <summary>
        /// This is a separate key from WindHailDeductible, whose note lists the regional
        /// percentages. Nothing here derives one from the other.
        /// </summary>
        [JsonProperty("HurricaneDeductible")]
        public string HurricaneDeductible { get; set; }
        [JsonProperty("IdentityFraudCoverage")]
        public string IdentityFraudCoverage { get; set; }
        [JsonProperty("IncidentalBusinessOccupancy")]
        public string IncidentalBusinessOccupancy { get; set; }
        [JsonProperty("IncidentalBusinessOccupancyDescription")]
        public string IncidentalBusinessOccupancyDescription { get; set; }
        [JsonProperty("IncidentalBusinessOccupancyType")]
        public string IncidentalBusinessOccupancyType { get; set; }
        [JsonProperty("IncludesWind")]
        public string IncludesWind { get; set; }
        [JsonProperty("IncreasedLimitsDamageToOthers")]
        public string IncreasedLimitsDamageToOthers { get; set; }
        [JsonProperty("IncreasedOrdinanceLimit")]
        public string IncreasedOrdinanceLimit { get; set; }
        [JsonProperty("InsuranceForClosing")]
        public string InsuranceForClosing { get; set; }
        [JsonProperty("InsuranceFraud")]
        public string InsuranceFraud { get; set; }
        // 	 Typical values might be "EstimatedScore750-799" however we don't see this used since we call the assessed value for Credit Rating method.
        [JsonProperty("InsuranceScoreRangeEstimate")]
        public string InsuranceScoreRangeEstimate { get; set; }
        // 	 Typically set to "False". We allow and expect the client to be providing us the CRP and SSN in our credit call.
        [JsonProperty("InsuranceScoreRangeEstimateIndicator")]
        public string InsuranceScoreRangeEstimateIndicator { get; set; }
        // 	 Insured 1 SSN Required Indicator
        [JsonProperty("Insured1SSNRequiredIndicator")]
        public string Insured1SSNRequiredIndicator { get; set; }
        // 	 Insured 1 Birth Date
        [JsonProperty("Insured1BirthDate")]
        public string Insured1BirthDate { get; set; }
        [JsonProperty("InsuredByCorporation")]
        public string InsuredByCorporation { get; set; }
        //   	Insured Email Address
        [JsonProperty("InsuredEmailAddress")]
        public string InsuredEmailAddress { get; set; }
        //   	Insured First Name
        [JsonProperty("InsuredFirstName")]
        public string InsuredFirstName { get; set; }
        // Insured Middle Name
        [JsonProperty("InsuredMiddleName")]
        public string InsuredMiddleName { get; set; }
        //   	Insured Last Name
        [JsonProperty("InsuredLastName")]
        public string InsuredLastName { get; set; }
        //   		Insured Name
        [JsonProperty("InsuredName")]
        public string InsuredName { get; set; }
        //   		Insured Mailing Address City
        [JsonProperty("InsuredMailingAddressCity")]
        public string InsuredMailingAddressCity { get; set; }
        //   		Insured Mailing Address Country
        [JsonProperty("InsuredMailingAddressCountry")]
        public string InsuredMailingAddressCountry { get; set; }
        //   		Insured Mailing Address Line1
        [JsonProperty("InsuredMailingAddressLine1")]
        public string InsuredMailingAddressLine1 { get; set; }
        // if additional address info,
        [JsonProperty("InsuredMailingAddressLine2")]
        public string InsuredMailingAddressLine2 { get; set; }
        //   		Insured Mailing Address State
        [JsonProperty("InsuredMailingAddressState")]
        public string InsuredMailingAddressState { get; set; }
        //   		Insured Mailing Address Zip
        [JsonProperty("InsuredMailingAddressZip")]
        public string InsuredMailingAddressZip { get; set; }
        //   		Insured Phone Number (unusual to quote without)
        [JsonProperty("InsuredPhoneNumber")]
        public string InsuredPhoneNumber { get; set; }
        //     	Insured Marital Status - I	f they say they rent or live w/others, it'll be a roommate, but "single" according to the carrier
        [JsonProperty("InsuredMaritalStatus")]
        public string InsuredMaritalStatus { get; set; }
        //   		Insured 2 Birth Date
        [JsonProperty("Insured2BirthDate")]
        public string Insured2BirthDate { get; set; }
        //   		Insured 2 First Name
        [JsonProperty("Insured2FirstName")]
        public string Insured2FirstName { get; set; }
        //   		Insured 2 Middle Name
        [JsonProperty("Insured2MiddleName")]
        public string Insured2MiddleName { get; set; }
        //   		Insured 2 Last Name
        [JsonProperty("Insured2LastName")]
        public string Insured2LastName { get; set; }
        [JsonProperty("JewelrySpecialLimits")]
        public string JewelrySpecialLimits { get; set; }
        [JsonProperty("KitchenQuality")]
        public string KitchenQuality { get; set; }
        [JsonProperty("LapseInCoverage")]
        public string LapseInCoverage { get; set; }
        // Minimum Coverage A must be $100,000 or more
        [JsonProperty("LimitedWaterDamageEndorsement")]
        public string LimitedWaterDamageEndorsement { get; set; }
        [JsonProperty("LogCabin")]
        public string LogCabin { get; set; }
        [JsonProperty("LossAssessmentCoverage")]
        public string LossAssessmentCoverage { get; set; }
        //   		Mailing Address Equals Property Address
        [JsonProperty("MailingEqualPropertyAddress")]
        public string MailingEqualPropertyAddress { get; set; }
        // Value assigned should be an integer greater than 0 and lower than or equal to 100 to be considered valid.
        [JsonProperty("MasonryVeneerPercentage")]
        public string MasonryVeneerPercentage { get; set; }
        [JsonProperty("MechanicalBreakdownCoverage")]
        public string MechanicalBreakdownCoverage { get; set; }
        // any metal structures above the 2% dollar threshhold
        // This is other structures coverage B, not building replacement cost.
        // Value should be a number greater than 0 but will not cause an error to undermine it.
        [JsonProperty("MetalOtherStructures")]
        public string MetalOtherStructures { get; set; }
        [JsonProperty("MoldLimit")]
        public string MoldLimit { get; set; }
        [JsonProperty("MonthlyPropertyCheck")]
        public string MonthlyPropertyCheck { get; set; }
        // if rented, number which indicates how many months out of the twelve that the unit was rented to another party. Should pull months rented over unoccupied but used used as a double check to server value in unoccupied
        [JsonProperty("MonthsRented")]
        public string MonthsRented { get; set; }
        /// <summary>
        /// MonthsRented is described as a cross-check against this value, so the two should not
        /// contradict each other for the same twelve months.
        /// </summary>
        [JsonProperty("MonthsUnoccupied")]
        public string MonthsUnoccupied { get; set; }
        // 		Multi Policy Indicator
        [JsonProperty("MultiPolicy")]
        public string MultiPolicy { get; set; }
        [JsonProperty("NamedInsuredIndicator")]
        public string NamedInsuredIndicator { get; set; }
        [JsonProperty("NeighboringHomes")]
        public string NeighboringHomes { get; set; }
        // Has this dwelling been occupied in the last 45 days?
        [JsonProperty("NewHomeOccupancy")]
        public string NewHomeOccupancy { get; set; }
        // Has the dwelling been purchased in the last 60 days? If yes, ACV Loss Settlement Rating Factors
        [JsonProperty("NewHomePurchase")]
        public string NewHomePurchase { get; set; }
        [JsonProperty("NonDomesticatedAnimals")]
        public string NonDomesticatedAnimals { get; set; }
        // True or False. Default is False if not included.
        [JsonProperty("NonStructuralHailLossLimitation")]
        public string NonStructuralHailLossLimitation { get; set; }
        /// <summary>
        /// This is a count sent as text, for example "1", not a JSON number.
        /// </summary>
        [JsonProperty("NumberFamilies")]
        public string NumberFamilies { get; set; }
        [JsonProperty("NumberOfAtriumDoors")]
        public string NumberOfAtriumDoors { get; set; }
        [JsonProperty("NumberOfAtriumWindows")]
        public string NumberOfAtriumWindows { get; set; }
        //     Number of Claims
        [JsonProperty("NumberOfClaims")]
        public string NumberOfClaims { get; set; }
        // number of dogs (if less than 3 they are licensed individually, except those located in NY due to a legal judgment)
        [JsonProperty("NumberOfDogs")]
        public string NumberOfDogs { get; set; }
        /// <summary>
        /// This is a count sent as text. Zero is written as "0", not left null, if the service
        /// should see none.
        /// </summary>
        [JsonProperty("NumberOfFireplaces")]
        public string NumberOfFireplaces { get; set; }
        [JsonProperty("NumberOfFullBaths")]
        public string NumberOfFullBaths { get; set; }
        [JsonProperty("NumberOfHalfBaths")]
        public string NumberOfHalfBaths { get; set; }
        [JsonProperty("NumberOfKitchens")]
        public string NumberOfKitchens { get; set; }
        [JsonProperty("NumberOfMortgagees")]
        public string NumberOfMortgagees { get; set; }
        [JsonProperty("NumberOfSolarPanels")]
        public string NumberOfSolarPanels { get; set; }
        // 	    Number of Stories
        [JsonProperty("NumberOfStories")]
        public string NumberOfStories { get; set; }
        /// <summary>
        /// OpeningProtectionTypeWLMForm and RoofGeometryTypeWLMForm are described as fallbacks for
        /// when the Windstorm/Hail fields are not used. Keep them consistent with whichever route
        /// is chosen here.
        /// </summary>
        [JsonProperty("WindMitigationForm")]
        public string WindMitigationForm { get; set; }
        // The Roof Deck Attachment Type used to determine basic premiums. Roof Deck Attachment Type and Roof Wall Connection Type are related, the following are the Roof Deck Attachment Type options
        [JsonProperty("RoofDeckAttachmentType")]
        public string RoofDeckAttachmentType { get; set; }
        // The Roof Wall Connection Type used to determine basic premiums. The following are the Roof Wall Connection Type options
        [JsonProperty("RoofWallConnectionType")]
        public string RoofWallConnectionType { get; set; }
        //  Secondary Water Resistance - SecondaryWaterResistance consists of underlayment protection and returns with type - options are SWR-Peel and Stick, Conventional Synthetic, Attached Roofing Strips, Not Applicable
        [JsonProperty("SecondaryWaterResistance")]
        public string SecondaryWaterResistance { get; set; }
        // Set to N/A if unknown. Protective measures used to protect Glazed Openings on the dwelling and not for other structures. The following are the Opening Protection types
        [JsonProperty("OpeningProtectionType")]
        public string OpeningProtectionType { get; set; }
        // Set to N/A if unknown. If not using the Windstorm/Hail fields, provide the Opening Protection Type used to determine basic premiums. The following are the Opening Protection types
        [JsonProperty("OpeningProtectionTypeWLMForm")]
        public string OpeningProtectionTypeWLMForm { get; set; }
        // The following are the Occupancy Type options
        // 		Owner Occupied
        // 		Tenant Occupied, Rent Seasonal
        // 		Tenant Occupied, Rent Long Term
        // 		Tenant Occupied, Rent Short Term
        [JsonProperty("OccupancyType")]
        public string OccupancyType { get; set; }
        /// <summary>
        /// This is sent next to CoverageB and its limit, with no relation enforced in this class.
        /// </summary>
        [JsonProperty("OptionCoverageB")]
        public string OptionCoverageB { get; set; }
        [JsonProperty("OptionCoverageC")]
        public string OptionCoverageC { get; set; }
        [JsonProperty("OptionCoverageD")]
        public string OptionCoverageD { get; set; }
        [JsonProperty("OutdatedElectricalMaterials")]
        public string OutdatedElectricalMaterials { get; set; }
        [JsonProperty("OutdatedPlumbingMaterials")]
        public string OutdatedPlumbingMaterials { get; set; }
        //   	Payment Plan Type
        [JsonProperty("PaymentPlanType")]
        public string PaymentPlanType { get; set; }
        // Usually tied to Coverage E
        // Value should be a number greater than 0 but will not cause an error to undermind it.
        [JsonProperty("PersonalInjuryCoverage")]
        public string PersonalInjuryCoverage { get; set; }
        // This can also be set to false
        [JsonProperty("PersonalPropertyReplacementCost")]
        public string PersonalPropertyReplacementCost { get; set; }
        [JsonProperty("Pets")]
        public string Pets { get; set; }
        //   Only applies if SPF policy
        [JsonProperty("PilingHeight")]
        public string PilingHeight { get; set; }
        [JsonProperty("PoolFence")]
        public string PoolFence { get; set; }
        [JsonProperty("PoolFenceAboveGround")]
        public string PoolFenceAboveGround { get; set; }
        [JsonProperty("PoolType")]
        public string PoolType { get; set; }
        // if yes, we need to know whether the damage has been repaired to industry standard or not, or whether it's cosmetic or not
        [JsonProperty("PreviousDamage")]
        public string PreviousDamage { get; set; }
        // if yes the damage was to the home's foundation
        [JsonProperty("PreviousDamageFoundation")]
        public string PreviousDamageFoundation { get; set; }
        [JsonProperty("PreviousDamageRoof")]
        public string PreviousDamageRoof { get; set; }
        [JsonProperty("PreviousDamageSinkhole")]
        public string PreviousDamageSinkhole { get; set; }
        //      Prime Time - A Payment Plan option where premium is fully due at issuance of the policy. If this option is selected a 2% fee is added to the premium and collected at the time of issuance.
        [JsonProperty("PrimeTimeDiscount")]
        public string PrimeTimeDiscount { get; set; }
        /// <summary>
        /// This only has meaning when PriorInsurance is Yes. PriorCarrierOther covers a carrier
        /// given by name instead.
        /// </summary>
        [JsonProperty("PriorCarrierNumber")]
        public string PriorCarrierNumber { get; set; }
        // 	 Prior Carrier Other
        [JsonProperty("PriorCarrierOther")]
        public string PriorCarrierOther { get; set; }
        // 	 	Prior Expiration Date
        [JsonProperty("PriorExpirationDate")]
        public string PriorExpirationDate { get; set; }
        // 		Prior Insurance = Yes or No
        [JsonProperty("PriorInsurance")]
        public string PriorInsurance { get; set; }
        // 		Prior CoverageE = NO LIABILITY or LIABILITY
        // if yes, select the value of the coverage provided by the prior investor
        [JsonProperty("PriorCoverageE")]
        public string PriorCoverageE { get; set; }
        //   	Product (in Leak Free have us quote a Homeowners Policy: HO-3 or HO-6)
        [JsonProperty("Product")]
        public string Product { get; set; }
        // 		Property Address Street Info
        [JsonProperty("PropertyAddressLine1PriorAddress")]
        public string PropertyAddressLine1PriorAddress { get; set; }
        // 		Property Address Street Info 2
        [JsonProperty("PropertyAddressLine2PriorAddress")]
        public string PropertyAddressLine2PriorAddress { get; set; }
        // 		Property Address City
        [JsonProperty("PropertyAddressCityPriorAddress")]
        public string PropertyAddressCityPriorAddress { get; set; }
        // 		Property Address State = 2 digit text (SC, FL, etc.)
        [JsonProperty("PropertyAddressStatePriorAddress")]
        public string PropertyAddressStatePriorAddress { get; set; }
        // 		Property Address Zip
        [JsonProperty("PropertyAddressZipCodePriorAddress")]
        public string PropertyAddressZipCodePriorAddress { get; set; }
        // if the home is listed as for sale
        [JsonProperty("PropertyForSale")]
        public string PropertyForSale { get; set; }
        // In TX we cannot quote non-owner occupied, including not owned by a person (corporation or trust)
        [JsonProperty("PropertyOccupancy")]
        public string PropertyOccupancy { get; set; }
        // Properties over 5 acres are required to have Information about land uses within 500′ of insured location on separate form and cannot be submitted for Usage options other than Other.
        [JsonProperty("PropertyOver5Acres")]
        public string PropertyOver5Acres { get; set; }
        //   	Property Usage (home package is a type of Property Usage option)
        [JsonProperty("PropertyUsage")]
        public string PropertyUsage { get; set; }
        [JsonProperty("QuoteOriginationSystem")]
        public string QuoteOriginationSystem { get; set; }
        // 		Property State
        [JsonProperty("PropertyState")]
        public string PropertyState { get; set; }
        // 		Property Street Name
        [JsonProperty("PropertyStreetName")]
        public string PropertyStreetName { get; set; }
        // 		Property Street Number
        [JsonProperty("PropertyStreetNumber")]
        public string PropertyStreetNumber { get; set; }
        //      cannot set to true unless Underconstruction value is "Under Renovation"
        [JsonProperty("PropertyUnderConstruction")]
        public string PropertyUnderConstruction { get; set; }
        // 		Property Zip
        [JsonProperty("PropertyZipCode")]
        public string PropertyZipCode { get; set; }
        // the year the furnace and heating system was last replaced or renovated. If not renovated, set this to zero
        [JsonProperty("RenovationYearFurnace")]
        public string RenovationYearFurnace { get; set; }
        // the year the plumbing was last updated or renovated. If not renovated, set this to zero
        [JsonProperty("RenovationYearPlumbing")]
        public string RenovationYearPlumbing { get; set; }
        // the year the water heater was replaced or upgraded. If not renovated, set this to zero
        [JsonProperty("RenovationYearWaterHeater")]
        public string RenovationYearWaterHeater { get; set; }
        // the year the electrical wiring was last renovated or upgraded If not renovated, set this to zero*
        // Determines Risk and Coverage A eligibility.
        [JsonProperty("RenovationYearWiring")]
        public string RenovationYearWiring { get; set; }
        // if rented how long?
        [JsonProperty("RentalExposure")]
        public string RentalExposure { get; set; }
        [JsonProperty("RentedRoom")]
        public string RentedRoom { get; set; }
        // If Coverage A Determination Method equals Cost to Rebuild choose Replacement Cost. See Also CoverageADeterminationMethod
        [JsonProperty("ReplacementCostBuilding")]
        public string ReplacementCostBuilding { get; set; }
        [JsonProperty("ResidenceBuiltOverWater")]
        public string ResidenceBuiltOverWater { get; set; }
        [JsonProperty("ResidenceBusinessType")]
        public string ResidenceBusinessType { get; set; }
        [JsonProperty("ResidenceBusinessDescription")]
        public string ResidenceBusinessDescription { get; set; }
        [JsonProperty("ResidenceEmployees")]
        public string ResidenceEmployees { get; set; }
        [JsonProperty("ResidenceHeldInTrust")]
        public string ResidenceHeldInTrust { get; set; }
        // Roof Type used to determine basic premiums. The following are the Roof Type options.
        //      For Wood Shake, Rubber, False, TPO, or Metal, show the message:
        //      "ACV Loss Settlement required for Roof Coverage(s)"
        //      If Corrugated or Standing Seam and Slope for Design Option is not 3:12 or greater, show the message:
        //      "ACV Loss Settlement required for Roof Coverage(s) approved to (X):12"
        //      Otherwise, if no conditions apply and Replacement Cost is the Loss Settlement, select "Replacement Cost" in the Default ACV/Replacement Cost dropdown.
        [JsonProperty("RoofCoveringType")]
        public string RoofCoveringType { get; set; }
        // Roof Shape used to determine basic premiums.
        // The following are the Roof Geometry Types:
        // Flat
        // Hip – Hip or Pyramid: Main roof Area extends from walls on all 4 sides.
        // Gable or Other – Rectangular and L/T Shapes: Roof slope front and rear all walls.
        // Complex or Multiple Gables / Irregular Shape: Main roof area extends from walls with multiple slopes or planes including T and L shapes.
        [JsonProperty("RoofGeometryType")]
        public string RoofGeometryType { get; set; }
        // Set to Unknown if not using Windstorm/Hail fields - If you do not want to use the Windstorm/Hail field's provided use this field. Roof Shape used to determine basic premiums.
        // The following are the Roof Geometry Types:
        // Complex
        // Flat
        // Gable
        // Hip
        // Other
        // Slope
        // Unknown
        [JsonProperty("RoofGeometryTypeWLMForm")]
        public string RoofGeometryTypeWLMForm { get; set; }
        [JsonProperty("ScreenedEnclosure")]
        public string ScreenedEnclosure { get; set; }
        /// <summary>
        /// This is a limit for the enclosure flagged by ScreenedEnclosure. Nothing in this class
        /// ties the two together.
        /// </summary>
        [JsonProperty("ScreenedEnclosureLimit")]
        public string ScreenedEnclosureLimit { get; set; }
        [JsonProperty("SecuritiesSpecialLimits")]
        public string SecuritiesSpecialLimits { get; set; }
        [JsonProperty("ServiceLineCoverage")]
        public string ServiceLineCoverage { get; set; }
        [JsonProperty("SinkholeActivity")]
        public string SinkholeActivity { get; set; }
        /// <summary>
        /// SinkholeDeductible is described as required only when this is false, so the two must be
        /// set together.
        /// </summary>
        [JsonProperty("SinkholeLossCoverage")]
        public string SinkholeLossCoverage { get; set; }
        [JsonProperty("SinkholeLossType")]
        public string SinkholeLossType { get; set; }
        // required only if sinkhole loss coverage is false
        [JsonProperty("SinkholeDeductible")]
        public string SinkholeDeductible { get; set; }
        // Does the dwelling or detached structure have a skateboard ramp?
        [JsonProperty("SkateboardRamp")]
        public string SkateboardRamp { get; set; }
        [JsonProperty("Sprinklers")]
        public string Sprinklers { get; set; }
        [JsonProperty("SquareFootUnderRoofFLA")]
        public string SquareFootUnderRoofFLA { get; set; }
        [JsonProperty("SquareFootUnderRoofGarage")]
        public string SquareFootUnderRoofGarage { get; set; }
        [JsonProperty("SquareFootageUnderRoof")]
        public string SquareFootageUnderRoof { get; set; }
        // This is a sub-field for the Home Style field. This is a custom field that pertains to only Townhouse Home Style.
        [JsonProperty("StructureType")]
        public string StructureType { get; set; }
        [JsonProperty("TerrainExposure")]
        public string TerrainExposure { get; set; }
        [JsonProperty("ThreeOrMoreHomes")]
        public string ThreeOrMoreHomes { get; set; }
        [JsonProperty("TownHouseStructureType")]
        public string TownHouseStructureType { get; set; }
        [JsonProperty("Trampoline")]
        public string Trampoline { get; set; }
        [JsonProperty("UndergroundTanks")]
        public string UndergroundTanks { get; set; }
        /// <summary>
        /// PropertyUnderConstruction may only be true when this holds "Under Renovation". Keep the
        /// two in step.
        /// </summary>
        [JsonProperty("UnderRenovation")]
        public string UnderRenovation { get; set; }
        // the date that the project is expected to conclude—ensure this is at least a year out from today's date (the API won't accept a date with less than 11 days between today and the end date)
        [JsonProperty("UnderRenovationCompletion")]
        public string UnderRenovationCompletion { get; set; }
        /// <summary>
        /// This belongs with UnderRenovation and UnderRenovationCompletion. The completion date is
        /// described as needing more than 11 days from today to be accepted.
        /// </summary>
        [JsonProperty("UnderRenovationOccupancy")]
        public string UnderRenovationOccupancy { get; set; }
        // is the home vacant or a resident present (If only seasonally occupied - the remainder of the year)?
        [JsonProperty("UnderRenovationUnoccupied")]
        public string UnderRenovationUnoccupied { get; set; }
        // true or false
        [JsonProperty("UnlockedPoolGate")]
        public string UnlockedPoolGate { get; set; }
        [JsonProperty("ViciousAnimal")]
        public string ViciousAnimal { get; set; }
        // if there is a fence, can the home be seen from the primary roadway?
        [JsonProperty("VisibleFromRoad")]
        public string VisibleFromRoad { get; set; }
        //   	Wall Height
        [JsonProperty("WallHeight")]
        public string WallHeight { get; set; }
        // when including Water Damage Exclusion in a quote, this must be set as true
        [JsonProperty("WaterDamageExclusion")]
        public string WaterDamageExclusion { get; set; }
        // true if need for backup is determined based on the age and condition of the plumbing
        [JsonProperty("WaterBackupCoverage")]
        public string WaterBackupCoverage { get; set; }
        //  Atlantic (AL, NC, and SC except leaks): 10% deductible
        //  Coastal (FL, GA, MS, and LA): 2% deductible
        //  Note: Major Upgrades and Certificates do not apply to the North Carolina Hurricane Deductible discount
        [JsonProperty("WindHailDeductible")]
        public string WindHailDeductible { get; set; }
        [JsonProperty("WaterHeaterAttic")]
        public string WaterHeaterAttic { get; set; }
        // In the event certificates are provided and the wind mitigation form is not completed these can be provided instead. At least one certificate is required if bypassing wind mitigation form. The inspection date will default to the current date if not provided.
        // Windstorm Hail Roof date you can provide instead of wind mitigation form.
        [JsonProperty("WindMitigationInspectionDate")]
        public string WindMitigationInspectionDate { get; set; }
        // is the insured seeking to purchase windstorm insurance only
        [JsonProperty("WindOnlyPolicy")]
        public string WindOnlyPolicy { get; set; }
        //   	Wood Burning Stove
        [JsonProperty("WoodStove")]
        public string WoodStove { get; set; }
        /// <summary>
        /// This and WindSpeedLocation are independent keys, both sent as null when unset.
        /// </summary>
        [JsonProperty("WindSpeedDesign")]
        public string WindSpeedDesign { get; set; }
        [JsonProperty("WindSpeedLocation")]
        public string WindSpeedLocation { get; set; }
        // This field controls if the quote for that deductible type is included in the Request and Response. If this field is present and not checked the quotes for that type will not be rated or included in the response.
        [JsonProperty("WindstormDeductibleOption")]
        public string WindstormDeductibleOption { get; set; }
    }
}
