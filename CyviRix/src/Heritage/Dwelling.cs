/*
 * Holds one dwelling's property details and questionnaire answers as a Newtonsoft.Json data
 * object. Every member is an auto-property bound to a fixed JSON key, and the class has no
 * constructor, methods or validation. The values are yes/no flags (bool?), whole numbers (long?),
 * free text (string), nested CodeName values and one Coverage array. Every property uses
 * NullValueHandling.Ignore, so a property left null is left out of the JSON entirely. Callers
 * therefore tell "not supplied" apart from false or 0 by null. Nothing links related properties to
 * each other, so keeping them consistent is the job of the code that fills them.
 */
using Newtonsoft.Json;

namespace CyviRix.Heritage
{
	/// <summary>
	/// The string in each JsonProperty attribute decides the JSON key, not the C# property name.
	/// Renaming a property leaves the JSON unchanged, but editing the string changes what is
	/// written and what is read back. Every attribute carries NullValueHandling.Ignore, and every
	/// property starts out null. So a freshly constructed Dwelling with nothing set serializes to
	/// {}, and setting a single flag such as AffinityDiscount = true gives
	/// {"affinityDiscount":true}.
	/// </summary>
	public class Dwelling
	{
		/// <summary>
		/// This is the first of many CodeName-typed members. A null reference is omitted from the
		/// output. A non-null instance is written as a nested value, following whatever mapping
		/// CodeName itself declares, since this class adds no converter for it.
		/// </summary>
		[JsonProperty("accreditedBuilderName", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName AccreditedBuilderName { get; set; }

		/// <summary>
		/// A bool? here has three distinct outcomes on serialization. With true the output is
		/// "affinityDiscount":true, and with false it is "affinityDiscount":false. With null the
		/// key is absent altogether. When reading, a JSON null for this key leaves the property at
		/// its current value, which is null on a new instance.
		/// </summary>
		[JsonProperty("affinityDiscount", NullValueHandling = NullValueHandling.Ignore)]
		public bool? AffinityDiscount { get; set; }

		/// <summary>
		/// The JSON key must stay exactly as written, character for character, even though it reads
		/// oddly. The C# name differs from it only in the case of the first letter. Editing the
		/// string to something longer or "tidier" would stop incoming JSON with the existing key
		/// from binding to this property.
		/// </summary>
		[JsonProperty("allresidentsofthehomearenonsmo", NullValueHandling = NullValueHandling.Ignore)]
		public bool? Allresidentsofthehomearenonsmo { get; set; }

		[JsonProperty("altHeatingSource", NullValueHandling = NullValueHandling.Ignore)]
		public bool? AltHeatingSource { get; set; }

		[JsonProperty("anyBusinessConductedOnPremises", NullValueHandling = NullValueHandling.Ignore)]
		public bool? AnyBusinessConductedOnPremises { get; set; }

		[JsonProperty("anyHomeDayCareExpOnPremises", NullValueHandling = NullValueHandling.Ignore)]
		public bool? AnyHomeDayCareExpOnPremises { get; set; }

		/// <summary>
		/// The animal-related flags in this class are independent of each other. These are
		/// AreAnyAnimalsOwnedOrKeptOnPrem, AreDogsTrained, AreThereAnyDogsOnThePremisesOf,
		/// AreThereAnyViciousExoticAnimal, HaveanyPet, PetViciousAggressive and the two IsTheAnimal
		/// flags. A value such as AreDogsTrained = true with AreThereAnyDogsOnThePremisesOf = false
		/// is accepted and serialized as given.
		/// </summary>
		[JsonProperty("areAnyAnimalsOwnedOrKeptOnPrem", NullValueHandling = NullValueHandling.Ignore)]
		public bool? AreAnyAnimalsOwnedOrKeptOnPrem { get; set; }

		[JsonProperty("areAnyMotorizedWatercraft", NullValueHandling = NullValueHandling.Ignore)]
		public bool? AreAnyMotorizedWatercraft { get; set; }

		[JsonProperty("areaScore", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName AreaScore { get; set; }

		[JsonProperty("areDogsTrained", NullValueHandling = NullValueHandling.Ignore)]
		public bool? AreDogsTrained { get; set; }

		/// <summary>
		/// This member is typed CodeName rather than bool?, unlike the flags around it. Code that
		/// reads or sets it must go through CodeName, and changing its type would change the JSON
		/// shape written for this key.
		/// </summary>
		[JsonProperty("arePorchesOrDecksMoreThanTwoFt", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName ArePorchesOrDecksMoreThanTwoFt { get; set; }

		[JsonProperty("areThereAnyDogsOnThePremisesOf", NullValueHandling = NullValueHandling.Ignore)]
		public bool? AreThereAnyDogsOnThePremisesOf { get; set; }

		[JsonProperty("areThereAnyViciousExoticAnimal", NullValueHandling = NullValueHandling.Ignore)]
		public bool? AreThereAnyViciousExoticAnimal { get; set; }

		/// <summary>
		/// AttachedStructures and DetachedStructures are separate CodeName keys. Setting one does
		/// not set or clear the other.
		/// </summary>
		[JsonProperty("attachedStructures", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName AttachedStructures { get; set; }

		[JsonProperty("autoCarrier", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName AutoCarrier { get; set; }

		[JsonProperty("autoComPolicy", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName AutoComPolicy { get; set; }

		[JsonProperty("automaticWaterShutoffAlarm", NullValueHandling = NullValueHandling.Ignore)]
		public bool? AutomaticWaterShutoffAlarm { get; set; }

		[JsonProperty("bceg", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName Bceg { get; set; }

		[JsonProperty("biLimitsofAutoPolicy", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName BiLimitsofAutoPolicy { get; set; }

		[JsonProperty("billingOption", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName BillingOption { get; set; }

		[JsonProperty("bodyofWater", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName BodyofWater { get; set; }

		[JsonProperty("buildingCodeDiscount", NullValueHandling = NullValueHandling.Ignore)]
		public bool? BuildingCodeDiscount { get; set; }

		[JsonProperty("burglarAlarm", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName BurglarAlarm { get; set; }

		[JsonProperty("businessConductedonPremisesBed", NullValueHandling = NullValueHandling.Ignore)]
		public bool? BusinessConductedonPremisesBed { get; set; }

		/// <summary>
		/// CarrierName is plain text and is stored apart from AutoCarrier, which is a CodeName. The
		/// two are written under different keys and are not synchronized.
		/// </summary>
		[JsonProperty("carrierName", NullValueHandling = NullValueHandling.Ignore)]
		public string CarrierName { get; set; }

		/// <summary>
		/// The JSON key spells "MT20" in upper case, while the property uses "Mt20". Only the key
		/// string is matched on the wire, so the C# casing can change freely, but the attribute
		/// string must not.
		/// </summary>
		[JsonProperty("centralHeatingSystemMT20YrsOld", NullValueHandling = NullValueHandling.Ignore)]
		public bool? CentralHeatingSystemMt20YrsOld { get; set; }

		[JsonProperty("certifiedPropertyManager", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName CertifiedPropertyManager { get; set; }

		[JsonProperty("clearSpaceDiscount", NullValueHandling = NullValueHandling.Ignore)]
		public bool? ClearSpaceDiscount { get; set; }

		[JsonProperty("consenttoRate", NullValueHandling = NullValueHandling.Ignore)]
		public bool? ConsenttoRate { get; set; }

		/// <summary>
		/// ConstructionClass and ConstructionType are CodeName values, while ConstructionQuality,
		/// declared just after, is a plain string. Code that handles all three has to treat them by
		/// their differing types.
		/// </summary>
		[JsonProperty("constructionClass", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName ConstructionClass { get; set; }

		[JsonProperty("constructionQuality", NullValueHandling = NullValueHandling.Ignore)]
		public string ConstructionQuality { get; set; }

		[JsonProperty("constructionType", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName ConstructionType { get; set; }

		[JsonProperty("convictedofCrime", NullValueHandling = NullValueHandling.Ignore)]
		public bool? ConvictedofCrime { get; set; }

		/// <summary>
		/// CostperSquareFeet is a long?, so it holds whole numbers only. For example, 125 is
		/// written as 125. Nothing here derives it from TotalSqFeet or any other member; it carries
		/// whatever value was assigned or read.
		/// </summary>
		[JsonProperty("costperSquareFeet", NullValueHandling = NullValueHandling.Ignore)]
		public long? CostperSquareFeet { get; set; }

		[JsonProperty("coverableJurisdiction", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName CoverableJurisdiction { get; set; }

		/// <summary>
		/// This member is kept as a string, so this class does not parse or check its text.
		/// Whatever text is assigned, or read from the key, is written back unchanged as a JSON
		/// string.
		/// </summary>
		[JsonProperty("dateHeatingSystemLastServiced", NullValueHandling = NullValueHandling.Ignore)]
		public string DateHeatingSystemLastServiced { get; set; }

		/// <summary>
		/// DeductibleZone is free text and is unrelated to the CodeName Zone declared at the end of
		/// the class. They are two independent keys.
		/// </summary>
		[JsonProperty("deductibleZone", NullValueHandling = NullValueHandling.Ignore)]
		public string DeductibleZone { get; set; }

		[JsonProperty("desOtherAnimals", NullValueHandling = NullValueHandling.Ignore)]
		public string DesOtherAnimals { get; set; }

		[JsonProperty("detachedStructures", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName DetachedStructures { get; set; }

		/// <summary>
		/// The distance members are CodeName values, not numbers, so no arithmetic or comparison
		/// can be done on them as declared. DistancetoShore here and PropDistancetoShore further
		/// down are distinct keys that can hold different values at the same time.
		/// </summary>
		[JsonProperty("distanceCoastMiles", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName DistanceCoastMiles { get; set; }

		[JsonProperty("distanceFireHydrant", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName DistanceFireHydrant { get; set; }

		[JsonProperty("distanceFireStation", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName DistanceFireStation { get; set; }

		[JsonProperty("distancetoShore", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName DistancetoShore { get; set; }

		[JsonProperty("divingBoardOrDivRock", NullValueHandling = NullValueHandling.Ignore)]
		public bool? DivingBoardOrDivRock { get; set; }

		[JsonProperty("divingBoardSlide", NullValueHandling = NullValueHandling.Ignore)]
		public bool? DivingBoardSlide { get; set; }

		[JsonProperty("divingPlatform", NullValueHandling = NullValueHandling.Ignore)]
		public bool? DivingPlatform { get; set; }

		/// <summary>
		/// DoesApplicantOwnAnyMotorizedGo, DoesTheApplicantOwnAnyOffRoadA and
		/// AreAnyMotorizedWatercraft are three separate flags. Each one is omitted from the output
		/// independently when it is null.
		/// </summary>
		[JsonProperty("doesApplicantOwnAnyMotorizedGo", NullValueHandling = NullValueHandling.Ignore)]
		public bool? DoesApplicantOwnAnyMotorizedGo { get; set; }

		[JsonProperty("doesflatroofsecMT20per", NullValueHandling = NullValueHandling.Ignore)]
		public bool? DoesflatroofsecMt20Per { get; set; }

		[JsonProperty("doesRiskHaveExistingDamage", NullValueHandling = NullValueHandling.Ignore)]
		public bool? DoesRiskHaveExistingDamage { get; set; }

		[JsonProperty("doesTheApplicantOwnAnyOffRoadA", NullValueHandling = NullValueHandling.Ignore)]
		public bool? DoesTheApplicantOwnAnyOffRoadA { get; set; }

		[JsonProperty("doesTheHomeLackThermostaticall", NullValueHandling = NullValueHandling.Ignore)]
		public bool? DoesTheHomeLackThermostaticall { get; set; }

		[JsonProperty("doesthetenantcarryLIwith100000", NullValueHandling = NullValueHandling.Ignore)]
		public bool? DoesthetenantcarryLIwith100000 { get; set; }

		[JsonProperty("doyouhavechildren", NullValueHandling = NullValueHandling.Ignore)]
		public bool? Doyouhavechildren { get; set; }

		[JsonProperty("doyouhaveZephyrResidentialHurr", NullValueHandling = NullValueHandling.Ignore)]
		public bool? DoyouhaveZephyrResidentialHurr { get; set; }

		[JsonProperty("dtiqFatHomeCredit", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName DtiqFatHomeCredit { get; set; }

		[JsonProperty("dwellingaTownhouseorRowhouse", NullValueHandling = NullValueHandling.Ignore)]
		public bool? DwellingaTownhouseorRowhouse { get; set; }

		/// <summary>
		/// DwellingCoverages is the only array in the class. A null array is omitted, but an empty
		/// array is not null, so it is written as "dwellingCoverages":[]. Consumers can therefore
		/// see the difference between "no coverages" and "coverages not supplied". The elements
		/// keep their array order.
		/// </summary>
		[JsonProperty("dwellingCoverages", NullValueHandling = NullValueHandling.Ignore)]
		public Coverage[] DwellingCoverages { get; set; }

		[JsonProperty("dwellingHaveSmokeDetectors", NullValueHandling = NullValueHandling.Ignore)]
		public bool? DwellingHaveSmokeDetectors { get; set; }

		[JsonProperty("dwellingInPoorCondition", NullValueHandling = NullValueHandling.Ignore)]
		public bool? DwellingInPoorCondition { get; set; }

		[JsonProperty("dwellingLocatedinCondemnedArea", NullValueHandling = NullValueHandling.Ignore)]
		public bool? DwellingLocatedinCondemnedArea { get; set; }

		/// <summary>
		/// Like the other flags, this member stores only a yes/no answer. The distance in its name
		/// is not a value held anywhere in this class.
		/// </summary>
		[JsonProperty("dwellingLocatedWithin300ft", NullValueHandling = NullValueHandling.Ignore)]
		public bool? DwellingLocatedWithin300Ft { get; set; }

		[JsonProperty("earthquakeInsuranceDiscount", NullValueHandling = NullValueHandling.Ignore)]
		public bool? EarthquakeInsuranceDiscount { get; set; }

		[JsonProperty("electricalSystemMinimumof100am", NullValueHandling = NullValueHandling.Ignore)]
		public bool? ElectricalSystemMinimumof100Am { get; set; }

		/// <summary>
		/// EnclosureType, PoolType and the pool and diving flags further down are unrelated fields
		/// as far as this class is concerned. Setting IsThereaPool to false does not clear PoolType
		/// or any diving-board flag.
		/// </summary>
		[JsonProperty("enclosureType", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName EnclosureType { get; set; }

		[JsonProperty("endorsementsPack", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName EndorsementsPack { get; set; }

		[JsonProperty("engineered", NullValueHandling = NullValueHandling.Ignore)]
		public bool? Engineered { get; set; }

		[JsonProperty("exteriorWallFinish", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName ExteriorWallFinish { get; set; }

		[JsonProperty("extWallConstruction", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName ExtWallConstruction { get; set; }

		[JsonProperty("farmingChildcare", NullValueHandling = NullValueHandling.Ignore)]
		public bool? FarmingChildcare { get; set; }

		[JsonProperty("fbcRoofCovering", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName FbcRoofCovering { get; set; }

		[JsonProperty("fbcWindSpeed", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName FbcWindSpeed { get; set; }

		[JsonProperty("fbcWindSpeedDesign", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName FbcWindSpeedDesign { get; set; }

		[JsonProperty("financialResponsibilityCredit", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName FinancialResponsibilityCredit { get; set; }

		[JsonProperty("fireAlarm", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName FireAlarm { get; set; }

		[JsonProperty("firewiseCommunity", NullValueHandling = NullValueHandling.Ignore)]
		public bool? FirewiseCommunity { get; set; }

		[JsonProperty("flatorSlightlyPitchedRoofs", NullValueHandling = NullValueHandling.Ignore)]
		public bool? FlatorSlightlyPitchedRoofs { get; set; }

		/// <summary>
		/// FloodCompanionPolicy is a CodeName, while IsThereaFloodPolicy and
		/// IsPropLocatedInFloodHazard are separate bool? flags. None of them is derived from
		/// another.
		/// </summary>
		[JsonProperty("floodCompanionPolicy", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName FloodCompanionPolicy { get; set; }

		[JsonProperty("formCode", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName FormCode { get; set; }

		/// <summary>
		/// Foundation and FoundationType are two keys with the same CodeName type. Both can be
		/// present in one JSON object with different values, and the class does not choose between
		/// them.
		/// </summary>
		[JsonProperty("foundation", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName Foundation { get; set; }

		[JsonProperty("foundationType", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName FoundationType { get; set; }

		[JsonProperty("fourTenantsFamilies", NullValueHandling = NullValueHandling.Ignore)]
		public bool? FourTenantsFamilies { get; set; }

		[JsonProperty("garageSize", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName GarageSize { get; set; }

		[JsonProperty("garageStyle", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName GarageStyle { get; set; }

		[JsonProperty("gatedCommunity", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName GatedCommunity { get; set; }

		[JsonProperty("goPaperless", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName GoPaperless { get; set; }

		[JsonProperty("hardiplankSidingDiscount", NullValueHandling = NullValueHandling.Ignore)]
		public bool? HardiplankSidingDiscount { get; set; }

		[JsonProperty("hasAnyAppBeenCancelled", NullValueHandling = NullValueHandling.Ignore)]
		public bool? HasAnyAppBeenCancelled { get; set; }

		[JsonProperty("hasAnyCarrierCanDecNonRenewed", NullValueHandling = NullValueHandling.Ignore)]
		public bool? HasAnyCarrierCanDecNonRenewed { get; set; }

		[JsonProperty("hasApplicantHadForeclosureInLa", NullValueHandling = NullValueHandling.Ignore)]
		public bool? HasApplicantHadForeclosureInLa { get; set; }

		[JsonProperty("hasPropSinkholeActivity", NullValueHandling = NullValueHandling.Ignore)]
		public bool? HasPropSinkholeActivity { get; set; }

		[JsonProperty("haveanyPet", NullValueHandling = NullValueHandling.Ignore)]
		public bool? HaveanyPet { get; set; }

		[JsonProperty("heatingSystem", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName HeatingSystem { get; set; }

		[JsonProperty("hoComPolicy", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName HoComPolicy { get; set; }

		[JsonProperty("homeOcassionallyRented", NullValueHandling = NullValueHandling.Ignore)]
		public bool? HomeOcassionallyRented { get; set; }

		[JsonProperty("ibhsDesignation", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName IbhsDesignation { get; set; }

		[JsonProperty("ifthePropRentedOtherThanAnnual", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IfthePropRentedOtherThanAnnual { get; set; }

		[JsonProperty("individualRiskPremiumModificat", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IndividualRiskPremiumModificat { get; set; }

		[JsonProperty("insrudActingGeneralCon", NullValueHandling = NullValueHandling.Ignore)]
		public bool? InsrudActingGeneralCon { get; set; }

		/// <summary>
		/// InternalPressureDesign, FbcWindSpeed, FbcWindSpeedDesign and OpeningProtection are each
		/// a standalone CodeName. Any pairing between them has to be kept by the caller.
		/// </summary>
		[JsonProperty("internalPressureDesign", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName InternalPressureDesign { get; set; }

		[JsonProperty("isDwellingLocatedEntirelyorPar", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsDwellingLocatedEntirelyorPar { get; set; }

		/// <summary>
		/// Four separate keys carry an under-construction answer: IsDwellingUnderConstruction,
		/// IsHomeUnderConstruction, IsTheDwellingUnderConstruction and UnderConstruction. They may
		/// disagree, and any of them may be null while another is set. Code that decides whether
		/// construction is underway has to pick which one to read.
		/// </summary>
		[JsonProperty("isDwellingUnderConstruction", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsDwellingUnderConstruction { get; set; }

		[JsonProperty("isDwellingWithinUSGeologicalSu", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsDwellingWithinUsGeologicalSu { get; set; }

		[JsonProperty("isHeatingNotInstalledWithNFPAS", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsHeatingNotInstalledWithNfpas { get; set; }

		[JsonProperty("isHomeNotOnaPermanentFoundatio", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsHomeNotOnaPermanentFoundatio { get; set; }

		[JsonProperty("isHomeUnderConstruction", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsHomeUnderConstruction { get; set; }

		[JsonProperty("isHomeUnoccupiedWinter2weeks", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsHomeUnoccupiedWinter2Weeks { get; set; }

		[JsonProperty("isHomeVisible", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsHomeVisible { get; set; }

		[JsonProperty("isHomeWMYearround", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsHomeWmYearround { get; set; }

		[JsonProperty("isPlumbingLeadPolybutyleneMTFi", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsPlumbingLeadPolybutyleneMtFi { get; set; }

		[JsonProperty("isPropCertifiedAsLeadfree", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsPropCertifiedAsLeadfree { get; set; }

		[JsonProperty("isPropertySituatedOnMoreThan5A", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsPropertySituatedOnMoreThan5A { get; set; }

		[JsonProperty("isPropLocatedInFloodHazard", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsPropLocatedInFloodHazard { get; set; }

		[JsonProperty("isPropLocatedInWindPoolZone", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsPropLocatedInWindPoolZone { get; set; }

		[JsonProperty("isPropVisibleToAtleastTwoOther", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsPropVisibleToAtleastTwoOther { get; set; }

		[JsonProperty("isPropWithinLandslide", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsPropWithinLandslide { get; set; }

		[JsonProperty("isRiskLocatedEnteirelyOverWate", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsRiskLocatedEnteirelyOverWate { get; set; }

		[JsonProperty("isRiskLocatedinWholePartwater", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsRiskLocatedinWholePartwater { get; set; }

		[JsonProperty("isTheAnimalRequiredBczOfDisabi", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsTheAnimalRequiredBczOfDisabi { get; set; }

		[JsonProperty("isTheAnimalServiceOrEmotionalS", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsTheAnimalServiceOrEmotionalS { get; set; }

		[JsonProperty("istheDwellingCollegeHousing", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IstheDwellingCollegeHousing { get; set; }

		[JsonProperty("isTheDwellingOnPremisesMobileH", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsTheDwellingOnPremisesMobileH { get; set; }

		[JsonProperty("isTheDwellingUnderConstruction", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsTheDwellingUnderConstruction { get; set; }

		[JsonProperty("isTheHomeDeededInTheNameOfAnEs", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsTheHomeDeededInTheNameOfAnEs { get; set; }

		[JsonProperty("isTheHomeLocWI100Ft", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsTheHomeLocWi100Ft { get; set; }

		[JsonProperty("isTheHomeRentedToStudentsTenan", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsTheHomeRentedToStudentsTenan { get; set; }

		[JsonProperty("isTheHomeUndergoingMajorRenova", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsTheHomeUndergoingMajorRenova { get; set; }

		[JsonProperty("isTheHomeVacantUnoccupiedForSa", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsTheHomeVacantUnoccupiedForSa { get; set; }

		[JsonProperty("isThePropertySubjectToBrushOrF", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsThePropertySubjectToBrushOrF { get; set; }

		[JsonProperty("isThereaFloodPolicy", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsThereaFloodPolicy { get; set; }

		[JsonProperty("isThereAnUndergroundOilKerosen", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsThereAnUndergroundOilKerosen { get; set; }

		/// <summary>
		/// The business-on-premises answers are spread over several independent flags:
		/// AnyBusinessConductedOnPremises, BusinessConductedonPremisesBed, IsThereAnyBusinessCon,
		/// IsThereAnyBusinessConductedOnT and IsThereBusinessConductedOnPrem. Each is serialized on
		/// its own.
		/// </summary>
		[JsonProperty("isThereAnyBusinessCon", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsThereAnyBusinessCon { get; set; }

		[JsonProperty("isThereAnyBusinessConductedOnT", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsThereAnyBusinessConductedOnT { get; set; }

		[JsonProperty("isThereaPool", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsThereaPool { get; set; }

		[JsonProperty("isThereATrampolineBicycleRampS", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsThereATrampolineBicycleRampS { get; set; }

		[JsonProperty("isThereBusinessConductedOnPrem", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsThereBusinessConductedOnPrem { get; set; }

		/// <summary>
		/// The key "isthereINGPool" and the property IsthereIngPool differ in the case of the
		/// middle letters. Keep the key string exactly as written, because that is what is matched.
		/// </summary>
		[JsonProperty("isthereINGPool", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsthereIngPool { get; set; }

		[JsonProperty("isThereTrampolineBicycleSkateb", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsThereTrampolineBicycleSkateb { get; set; }

		[JsonProperty("isThereUGoilKerosene", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsThereUGoilKerosene { get; set; }

		[JsonProperty("isTheRiskOwnedByTrust", NullValueHandling = NullValueHandling.Ignore)]
		public bool? IsTheRiskOwnedByTrust { get; set; }

		[JsonProperty("lastFiveYearApplicantConvicted", NullValueHandling = NullValueHandling.Ignore)]
		public bool? LastFiveYearApplicantConvicted { get; set; }

		/// <summary>
		/// LastInspected is stored as text, not as a date type. No parsing or range check happens
		/// in this class.
		/// </summary>
		[JsonProperty("lastInspected", NullValueHandling = NullValueHandling.Ignore)]
		public string LastInspected { get; set; }

		[JsonProperty("liabilityLimit", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName LiabilityLimit { get; set; }

		[JsonProperty("matureHomeownerDiscount", NullValueHandling = NullValueHandling.Ignore)]
		public bool? MatureHomeownerDiscount { get; set; }

		/// <summary>
		/// MonthsOccupiedPerYear and NumOfMonthsOccPerYear are separate CodeName keys with no link
		/// between them. Filling one leaves the other null and therefore absent from the output.
		/// </summary>
		[JsonProperty("monthsOccupiedPerYear", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName MonthsOccupiedPerYear { get; set; }

		[JsonProperty("newPurchase", NullValueHandling = NullValueHandling.Ignore)]
		public bool? NewPurchase { get; set; }

		/// <summary>
		/// The unit and lease-agreement counts here are CodeName values rather than long?. A count
		/// arrives in whatever form CodeName defines and cannot be added up directly as a number.
		/// </summary>
		[JsonProperty("nosOfAttachedUnits", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName NosOfAttachedUnits { get; set; }

		[JsonProperty("numberOfLeaseAgreeForUnitThree", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName NumberOfLeaseAgreeForUnitThree { get; set; }

		/// <summary>
		/// The loss-count members are CodeName values and each sits under its own key. These are
		/// NumNonWeatherLossesInLast3Year, NumofLiabilityLossesinLast3Yea, NumOfLlThreeYears,
		/// NumOfLlYears, NumofNonCatPropertyClaimsinlas, NumOfNwlYears, NumOfWlYears and
		/// NumWeatherLossesInLast3Years. No total is computed across them here.
		/// </summary>
		[JsonProperty("numNonWeatherLossesInLast3Year", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName NumNonWeatherLossesInLast3Year { get; set; }

		[JsonProperty("numOfFamilies", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName NumOfFamilies { get; set; }

		[JsonProperty("numOfLeaseAgreeForUnit1", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName NumOfLeaseAgreeForUnit1 { get; set; }

		[JsonProperty("numOfLeaseAgreeForUnit2", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName NumOfLeaseAgreeForUnit2 { get; set; }

		[JsonProperty("numOfLeaseAgreeForUnitFour", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName NumOfLeaseAgreeForUnitFour { get; set; }

		[JsonProperty("numofLiabilityLossesinLast3Yea", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName NumofLiabilityLossesinLast3Yea { get; set; }

		[JsonProperty("numOfLLThreeYears", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName NumOfLlThreeYears { get; set; }

		[JsonProperty("numOfLLYears", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName NumOfLlYears { get; set; }

		[JsonProperty("numOfMonthsOccPerYear", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName NumOfMonthsOccPerYear { get; set; }

		[JsonProperty("numofNonCatPropertyClaimsinlas", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName NumofNonCatPropertyClaimsinlas { get; set; }

		[JsonProperty("numOfNWLYears", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName NumOfNwlYears { get; set; }

		[JsonProperty("numOfWLYears", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName NumOfWlYears { get; set; }

		[JsonProperty("numStories", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName NumStories { get; set; }

		[JsonProperty("numWeatherLossesInLast3Years", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName NumWeatherLossesInLast3Years { get; set; }

		[JsonProperty("occupancy", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName Occupancy { get; set; }

		[JsonProperty("ofOccupants", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName OfOccupants { get; set; }

		[JsonProperty("openFoundationSurcharge", NullValueHandling = NullValueHandling.Ignore)]
		public bool? OpenFoundationSurcharge { get; set; }

		[JsonProperty("openingProtection", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName OpeningProtection { get; set; }

		[JsonProperty("petViciousAggressive", NullValueHandling = NullValueHandling.Ignore)]
		public bool? PetViciousAggressive { get; set; }

		[JsonProperty("plumbingPolyLeadPipes", NullValueHandling = NullValueHandling.Ignore)]
		public bool? PlumbingPolyLeadPipes { get; set; }

		[JsonProperty("plumbingPolyOrGalSteelPipes", NullValueHandling = NullValueHandling.Ignore)]
		public bool? PlumbingPolyOrGalSteelPipes { get; set; }

		/// <summary>
		/// PolicyExpDate is a long?, while LastInspected, PropPurchaseDate,
		/// DateHeatingSystemLastServiced and UnderConsCompletionDate are strings. Code that handles
		/// these members together has to treat this one as a number and the others as text.
		/// </summary>
		[JsonProperty("policyExpDate", NullValueHandling = NullValueHandling.Ignore)]
		public long? PolicyExpDate { get; set; }

		[JsonProperty("poolType", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName PoolType { get; set; }

		[JsonProperty("predElectricalSystem", NullValueHandling = NullValueHandling.Ignore)]
		public bool? PredElectricalSystem { get; set; }

		[JsonProperty("priorCoverageType", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName PriorCoverageType { get; set; }

		[JsonProperty("proofOfInsThirtyDayLapse", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName ProofOfInsThirtyDayLapse { get; set; }

		[JsonProperty("propDistancetoShore", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName PropDistancetoShore { get; set; }

		[JsonProperty("propertyRented", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName PropertyRented { get; set; }

		[JsonProperty("propertyType", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName PropertyType { get; set; }

		[JsonProperty("propFloodHazardZoneAV", NullValueHandling = NullValueHandling.Ignore)]
		public bool? PropFloodHazardZoneAv { get; set; }

		/// <summary>
		/// PropPurchaseDate is held as text and is independent of the NewPurchase flag. Either one
		/// can be set without the other.
		/// </summary>
		[JsonProperty("propPurchaseDate", NullValueHandling = NullValueHandling.Ignore)]
		public string PropPurchaseDate { get; set; }

		[JsonProperty("protectedSubdivision", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName ProtectedSubdivision { get; set; }

		[JsonProperty("protectedSubdivisionName", NullValueHandling = NullValueHandling.Ignore)]
		public string ProtectedSubdivisionName { get; set; }

		[JsonProperty("protectionClass", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName ProtectionClass { get; set; }

		/// <summary>
		/// RateTerritory (string) and RatingTerritory (long?) are two different keys with different
		/// types. For RatingTerritory, a value of 0 is not null, so it is written as
		/// "ratingTerritory":0. Only null leaves the key out.
		/// </summary>
		[JsonProperty("rateTerritory", NullValueHandling = NullValueHandling.Ignore)]
		public string RateTerritory { get; set; }

		[JsonProperty("ratingTerritory", NullValueHandling = NullValueHandling.Ignore)]
		public long? RatingTerritory { get; set; }

		/// <summary>
		/// RenovationYear is a plain long? with no range check. A value of 0, a negative number or
		/// a future year passes through unchanged.
		/// </summary>
		[JsonProperty("renovationYear", NullValueHandling = NullValueHandling.Ignore)]
		public long? RenovationYear { get; set; }

		[JsonProperty("rentedMoreThan16Weeks", NullValueHandling = NullValueHandling.Ignore)]
		public bool? RentedMoreThan16Weeks { get; set; }

		[JsonProperty("respondingFireStationName", NullValueHandling = NullValueHandling.Ignore)]
		public string RespondingFireStationName { get; set; }

		[JsonProperty("riskAlsoInsuredUnderAnotherIns", NullValueHandling = NullValueHandling.Ignore)]
		public bool? RiskAlsoInsuredUnderAnotherIns { get; set; }

		/// <summary>
		/// This key is kept exactly as written. The property name changes only its letter case, and
		/// the string is what binds the JSON.
		/// </summary>
		[JsonProperty("riskaQHMHHBHTTH", NullValueHandling = NullValueHandling.Ignore)]
		public bool? RiskaQhmhhbhtth { get; set; }

		[JsonProperty("riskOwnedByaCPLLCB", NullValueHandling = NullValueHandling.Ignore)]
		public bool? RiskOwnedByaCpllcb { get; set; }

		/// <summary>
		/// The roof members mix types. RoofMaterial is a string, RoofSkylightsOverhangs and
		/// RooftoWall are bool?, and the others, such as RoofCover, RoofShape and RoofType, are
		/// CodeName. RooftoWall, RooftoWallAttachment and RoofToWallConnection are three separate
		/// keys that this class does not reconcile.
		/// </summary>
		[JsonProperty("roofCover", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName RoofCover { get; set; }

		[JsonProperty("roofDeckAttachment", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName RoofDeckAttachment { get; set; }

		[JsonProperty("roofMaterial", NullValueHandling = NullValueHandling.Ignore)]
		public string RoofMaterial { get; set; }

		[JsonProperty("roofRenovationStatus", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName RoofRenovationStatus { get; set; }

		[JsonProperty("roofShape", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName RoofShape { get; set; }

		[JsonProperty("roofSkylightsOverhangs", NullValueHandling = NullValueHandling.Ignore)]
		public bool? RoofSkylightsOverhangs { get; set; }

		[JsonProperty("rooftoWall", NullValueHandling = NullValueHandling.Ignore)]
		public bool? RooftoWall { get; set; }

		[JsonProperty("rooftoWallAttachment", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName RooftoWallAttachment { get; set; }

		[JsonProperty("roofToWallConnection", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName RoofToWallConnection { get; set; }

		[JsonProperty("roofType", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName RoofType { get; set; }

		[JsonProperty("safeHomeCredit", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName SafeHomeCredit { get; set; }

		[JsonProperty("secondaryWaterResistance", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName SecondaryWaterResistance { get; set; }

		[JsonProperty("securedCommunity", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName SecuredCommunity { get; set; }

		[JsonProperty("seniorRetireeDiscount", NullValueHandling = NullValueHandling.Ignore)]
		public bool? SeniorRetireeDiscount { get; set; }

		[JsonProperty("sidingType", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName SidingType { get; set; }

		[JsonProperty("sinkholeScore", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName SinkholeScore { get; set; }

		[JsonProperty("slideGreaterThan5Feet", NullValueHandling = NullValueHandling.Ignore)]
		public bool? SlideGreaterThan5Feet { get; set; }

		[JsonProperty("smartProtectiveDevice", NullValueHandling = NullValueHandling.Ignore)]
		public bool? SmartProtectiveDevice { get; set; }

		/// <summary>
		/// SmokeDetector and DwellingHaveSmokeDetectors are separate flags that can hold different
		/// values. FireAlarm, BurglarAlarm and TheftAlarm are also independent, and they are
		/// CodeName values rather than flags.
		/// </summary>
		[JsonProperty("smokeDetector", NullValueHandling = NullValueHandling.Ignore)]
		public bool? SmokeDetector { get; set; }

		[JsonProperty("sprinkler", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName Sprinkler { get; set; }

		[JsonProperty("structureType", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName StructureType { get; set; }

		[JsonProperty("style", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName Style { get; set; }

		[JsonProperty("swimmingPoolHotTub", NullValueHandling = NullValueHandling.Ignore)]
		public bool? SwimmingPoolHotTub { get; set; }

		[JsonProperty("terrain", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName Terrain { get; set; }

		[JsonProperty("theftAlarm", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName TheftAlarm { get; set; }

		[JsonProperty("totalNumOfFamilyUnitsInFireDiv", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName TotalNumOfFamilyUnitsInFireDiv { get; set; }

		/// <summary>
		/// TotalSqFeet is a whole-number long?. It is not tied to CostperSquareFeet by any
		/// calculation in this class.
		/// </summary>
		[JsonProperty("totalSqFeet", NullValueHandling = NullValueHandling.Ignore)]
		public long? TotalSqFeet { get; set; }

		/// <summary>
		/// TransPremium is a long?, so it can only carry whole numbers. The class does not compute
		/// it from any other member.
		/// </summary>
		[JsonProperty("transPremium", NullValueHandling = NullValueHandling.Ignore)]
		public long? TransPremium { get; set; }

		[JsonProperty("umComPolicy", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName UmComPolicy { get; set; }

		/// <summary>
		/// UnderConsCompletionDate is text with no parsing. It is also not checked against any of
		/// the under-construction flags, so it can be set while all of them are false or null.
		/// </summary>
		[JsonProperty("underConsCompletionDate", NullValueHandling = NullValueHandling.Ignore)]
		public string UnderConsCompletionDate { get; set; }

		[JsonProperty("underConstruction", NullValueHandling = NullValueHandling.Ignore)]
		public bool? UnderConstruction { get; set; }

		[JsonProperty("usage", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName Usage { get; set; }

		[JsonProperty("useOf", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName UseOf { get; set; }

		[JsonProperty("vacantUnoccupied", NullValueHandling = NullValueHandling.Ignore)]
		public bool? VacantUnoccupied { get; set; }

		[JsonProperty("walltoFoundation", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName WalltoFoundation { get; set; }

		[JsonProperty("wasThisPropPurchasedAsForeClos", NullValueHandling = NullValueHandling.Ignore)]
		public bool? WasThisPropPurchasedAsForeClos { get; set; }

		[JsonProperty("waterLeakDetectionDevice", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName WaterLeakDetectionDevice { get; set; }

		[JsonProperty("waterTurnedOff", NullValueHandling = NullValueHandling.Ignore)]
		public bool? WaterTurnedOff { get; set; }

		[JsonProperty("whatWorkOrTaskHasAnimalBeenTra", NullValueHandling = NullValueHandling.Ignore)]
		public string WhatWorkOrTaskHasAnimalBeenTra { get; set; }

		[JsonProperty("wildfireBuildingCodeDiscount", NullValueHandling = NullValueHandling.Ignore)]
		public bool? WildfireBuildingCodeDiscount { get; set; }

		[JsonProperty("willConstructionBeCompletedWit", NullValueHandling = NullValueHandling.Ignore)]
		public bool? WillConstructionBeCompletedWit { get; set; }

		/// <summary>
		/// These two keys end in "45D" and "55d", with different letter case. Each attribute string
		/// must be kept exactly, and both flags can be present together.
		/// </summary>
		[JsonProperty("willthehomebeoccupiedwithin45D", NullValueHandling = NullValueHandling.Ignore)]
		public bool? Willthehomebeoccupiedwithin45D { get; set; }

		[JsonProperty("willthehomebeoccupiedwithin55d", NullValueHandling = NullValueHandling.Ignore)]
		public bool? Willthehomebeoccupiedwithin55D { get; set; }

		[JsonProperty("windBorneDebrisRegion", NullValueHandling = NullValueHandling.Ignore)]
		public bool? WindBorneDebrisRegion { get; set; }

		[JsonProperty("winterizedByLicensedPlumber", NullValueHandling = NullValueHandling.Ignore)]
		public bool? WinterizedByLicensedPlumber { get; set; }

		[JsonProperty("woodBurningStove", NullValueHandling = NullValueHandling.Ignore)]
		public bool? WoodBurningStove { get; set; }

		/// <summary>
		/// YearBuilt and YearRoofInstalled are unchecked long? values. For example,
		/// YearRoofInstalled = 1990 with YearBuilt = 2000 is accepted and written as given.
		/// </summary>
		[JsonProperty("yearBuilt", NullValueHandling = NullValueHandling.Ignore)]
		public long? YearBuilt { get; set; }

		[JsonProperty("yearRoofInstalled", NullValueHandling = NullValueHandling.Ignore)]
		public long? YearRoofInstalled { get; set; }

		/// <summary>
		/// This identifier is a string rather than a long?. Leading zeros, letters and separators
		/// in it survive a round trip, which a numeric type could not guarantee.
		/// </summary>
		[JsonProperty("zephyrPolicyNumber", NullValueHandling = NullValueHandling.Ignore)]
		public string ZephyrPolicyNumber { get; set; }

		/// <summary>
		/// Zone is the last CodeName in the class and, like every other member, is omitted from the
		/// JSON when null. It has no connection to the string DeductibleZone.
		/// </summary>
		[JsonProperty("zone", NullValueHandling = NullValueHandling.Ignore)]
		public CodeName Zone { get; set; }
	}
}
