/*
 * Holds the details of one home as a flat set of settable properties, most of them strings and the
 * rest flags or lists, with no validation or defaults of its own. Values such as year built,
 * square feet or purchase price are stored as text, so any parsing or range check falls to the
 * code that reads them. Copy gives a shallow duplicate, so a second set of values can be edited
 * without touching the first, except through the shared lists.
 */
using System.Collections.Generic;

namespace CyviRix
{
	public class HomeDetails
	{
		/// <summary>
		/// MemberwiseClone copies every property value into a new object. Strings and bools then
		/// act as independent because strings cannot be changed in place, but both list properties
		/// refer to the same list instances, so adding a garage to the copy also adds it to the
		/// original.
		/// </summary>
		public HomeDetails Copy()
		{
			return (HomeDetails) MemberwiseClone();
		}
		public string Address { get; set; }
		public string Address2 { get; set; }
		public string City { get; set; }
		public string State { get; set; }
		public string Zip { get; set; }
		public string County { get; set; }
		public bool WithinCityLimits { get; set; }
		public string NewPurchase { get; set; }
		public string PurchaseDate { get; set; }
		public string PurchasePrice { get; set; }
		public string UsageType { get; set; }
		public string MonthsOwnerOccupied { get; set; }
		public string MilesToCoast { get; set; }
		public string BCEG { get; set; }
		public string Territory { get; set; }
		public string ProtectionClass { get; set; }
		public string FloodZone { get; set; }
		public bool FloodPolicy { get; set; }
		public bool FloodCobraZone { get; set; }
		public string FloodCommunityNumber { get; set; }
		public string WindOnlyEligible { get; set; }
		public string YearBuilt { get; set; }
		public string StructureType { get; set; }
		public string Families { get; set; }
		public string Stories { get; set; }
		public string Floor { get; set; }
		public string SquareFeet { get; set; }
		public string UnitsInFirewall { get; set; }
		public string UnitsInBuilding { get; set; }
		public string ConstructionType { get; set; }
		public string Construction { get; set; }
		public string FrameConstruction { get; set; }
		public string MasonryConstruction { get; set; }
		public string FoundationType { get; set; }
		public string BasementPercentFinished { get; set; }
		public string RoofShape { get; set; }
		public bool RoofPortionFlat { get; set; }
		public string RoofHipPercent { get; set; }
		public string RoofMaterial { get; set; }
		public string Pool { get; set; }
		public bool PoolScreenedEnclosure { get; set; }
		public bool PoolFence { get; set; }
		public bool PoolDivingboardSlide { get; set; }
		public string ScreenedEnclosureSquareFeet { get; set; }
		public string ScreenedCoverage { get; set; }
		public bool Jacuzzi { get; set; }
		public bool HotTub { get; set; }
		public bool UnderRenovation { get; set; }
		public bool UnderConstruction { get; set; }
		public string UpdateRoofYear { get; set; }
		public string UpdateRoofType { get; set; }
		public string UpdatePlumbingYear { get; set; }
		public string PlumbingType { get; set; }
		public string UpdateElectricalYear { get; set; }
		public string ElectricalType { get; set; }
		public string UpdateHeatingYear { get; set; }
		public string PrimaryHeatSource { get; set; }
		public string WaterHeaterYear { get; set; }
		public string BurglarAlarm { get; set; }
		public string FireAlarm { get; set; }
		public string FireHydrant { get; set; }
		public string FireStation { get; set; }
		public string GatedCommunity { get; set; }
		public string Sprinklers { get; set; }
		public string BusinessOnPremises { get; set; }
		public string Subdivision { get; set; }
		public bool ProtectedSubdivision { get; set; }
		public bool WoodBurningStove { get; set; }
		public bool AccreditedBuilder { get; set; }
		public string AccreditedBuilderName { get; set; }
		public string Kitchen1Type { get; set; }
		public string Kitchen1Count { get; set; }
		public string FullBathType { get; set; }
		public string FullBathCount { get; set; }
		public string HalfBathType { get; set; }
		public string HalfBathCount { get; set; }
		/// <summary>
		/// Has no initializer, so it is null on a new instance until assigned, and the list must be
		/// created before anything is added to it.
		/// </summary>
		public List<Garages> GarageList { get; set; }
		public string WallHeight { get; set; }
		public string CentralHeatAndAir { get; set; }
		public string Fireplaces { get; set; }
		public string Stoves { get; set; }
		public string Carpet { get; set; }
		public string Hardwood { get; set; }
		public string Vinyl { get; set; }
		public string Tile { get; set; }
		public string Marble { get; set; }
		public string Laminate { get; set; }
		public string Terrazzo { get; set; }
		public string QualityGrade { get; set; }
		public string FoundationShape { get; set; }
		public string SiteAccess { get; set; }
		public string RCEStyle { get; set; }
		/// <summary>
		/// Also null until assigned, and shared with any Copy result rather than duplicated.
		/// </summary>
		public List<string> PorchDeckPatio { get; set; }
		public bool PorchRoofDifferent { get; set; }
		public string ParcelNumber { get; set; }
		public string Flooring { get; set; }
		public string PoolSqFt { get; set; }
		/// <summary>
		/// These text fields sit beside GarageList with no link kept between them, so setting one
		/// does not update the other.
		/// </summary>
		public string Garage { get; set; }
		public string GarageType1 { get; set; }
		public string GarageSqFt { get; set; }
		public string Deck { get; set; }
		public string Patios { get; set; }
		public string OpenPatio { get; set; }
		public string OpenPorch { get; set; }
		public string EnclosedPorch { get; set; }
		public string ScreenedPorch { get; set; }
		/// <summary>
		/// Error and ErrorMessage are independent properties, and nothing here keeps them in step,
		/// so a true Error may come with a null message.
		/// </summary>
		public bool Error { get; set; }
		public string ErrorMessage { get; set; }
		public bool Logging { get; set; }
		/// <summary>
		/// Like the other bools, this defaults to false on a new instance.
		/// </summary>
		public bool Finished { get; set; }
	}
}
