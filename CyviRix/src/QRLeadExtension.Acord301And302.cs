/*
 * Fills ACORD 301 and 302 field objects from one QRLead. It copies text values from the lead's HO,
 * Flood, Client and MobileHome parts, and marks checkbox-style fields by setting them to "1". Both
 * builders walk the lead in the same order: location and flood map data, waiting period, phone,
 * occupancy and structure, foundation, storeys, coverage amounts, usage, garage, then mobile home
 * details. A field that none of the branches reaches is left as the new object holds it, so a
 * Yes/No pair can end with neither marked when the source value is empty or not recognised. Any
 * exception inside either builder is logged to LogFileName, and a new empty field object is
 * returned in place of the partly filled one.
 */
using PrinoNo.ACORD;
using DocumentFormat.OpenXml.Math;
using OpenQA.Selenium.Remote;
using System;
using System.Linq;
using System.Media;

namespace CyviRix
{
    public static partial class QRLeadExtension
    {
        /// <summary>
        /// Builds the 301 field set. It dereferences lead.HO, lead.Flood, lead.Client,
        /// lead.MobileHome, lead.HO.underwriting, and strings such as Client.Address,
        /// Flood.PolicyType, HO.StructureType, HO.FormType, HO.UsageType, HO.FoundationType,
        /// GarageList and each garage Type. A null in any of these throws, and the catch turns that
        /// into an empty Acord301Fields.
        /// </summary>
        private static AcordFields GetAcord301Fields(QRLead lead)
        {
            try
            {
                // Filled field by field below, and returned only if every step finishes without an
                // exception.
                var fields = new Acord301Fields();

                #region General Part A
                // Copied as text, with no parsing or validation.
                fields.Policy_EffectiveDate_A = lead.HO.PolicyEffectiveDate;
                // string.Equals here is ordinal and case-sensitive, so "12 Main St" against "12
                // main st" fails and the No indicator is marked. On a match, the four
                // physical-address fields are set to empty strings. On a mismatch, this method
                // does not fill the physical address lines.
                if (lead.Client.Address.Equals(lead.HO.Address) && lead.Client.Zip.Equals(lead.HO.Zip))
                {
                    fields.Location_SameAsInsuredAddressYesIndicator_A = "1";
                    fields.Location_PhysicalAddress_LineOne_A = "";
                    fields.Location_PhysicalAddress_CityName_A = "";
                    fields.Location_PhysicalAddress_StateOrProvinceCode_A = "";
                    fields.Location_PhysicalAddress_PostalCode_A = "";
                }
                else
                { fields.Location_SameAsInsuredAddressNoIndicator_A = "1"; }
                // Optional text in this block is copied only when non-empty, so null or "" leaves
                // the target field untouched.
                if (!string.IsNullOrEmpty(lead.HO.Address2))
                    fields.Location_BuildingDesciption_A = lead.HO.Address2;

                if (!string.IsNullOrEmpty(lead.HO.County))
                    fields.Location_PhysicalAddress_CountyName_A = lead.HO.County;
                if (!string.IsNullOrEmpty(lead.Flood.CommunityNumber))
                    fields.FloodCommunity_FloodRateMap_CurrentCommunityIdentifier_A = lead.Flood.CommunityNumber;
                if (!string.IsNullOrEmpty(lead.Flood.MapPanel))
                    fields.FloodCommunity_FloodRateMap_CurrentPanelIdentifier_A = lead.Flood.MapPanel;
                if (!string.IsNullOrEmpty(lead.Flood.MapPanelSuffix))
                    fields.FloodCommunity_FloodRateMap_CurrentSuffixIdentifier_A = lead.Flood.MapPanelSuffix;
                // Only the exact text "Standard" marks the regular program. Any other policy type
                // leaves the indicator unset, and a null PolicyType throws.
                if (lead.Flood.PolicyType.Equals("Standard"))
                    fields.FloodCommunity_ProgramType_RegularIndicator_A = "1";

                

                // Exact, case-sensitive match against four labels. An unlisted value, or null
                // (which a C# string switch sends to default), marks no waiting-period indicator.
                switch (lead.Flood.WaitingPeriod)
                {
                    case "Standard 30 Day wait":
                        fields.FloodInformation_WaitingPeriod_StandardIndicator_A = "1";
                        break;

                    case "Loan Closing - No Wait":
                        fields.FloodInformation_WaitingPeriod_LoanNoWaitingIndicator_A = "1";
                        break;

                    case "Map Revision":
                        fields.FloodInformation_WaitingPeriod_MapRevisionIndicator_A = "1";
                        break;                
                    case "Rollover/Transfer":
                        fields.FloodInformation_WaitingPeriod_TransferIndicator_A = "1";
                        break;
                    default:
                        break;
                }
                #endregion

                #region General Part B
                // The TryParse result is not checked. On a parse failure, purchaseDate holds
                // default(DateTime), which is DateTime.MinValue, so it lands below the cutoff and
                // takes the No branch. Parsing follows the current culture.
                DateTime.TryParse(lead.HO.PurchaseDate, out var purchaseDate);
                // A date on or after the cutoff marks Yes and keeps the original text. Anything
                // earlier or unparsable marks No and blanks the date. Example: "8/1/2015" gives
                // Yes with "8/1/2015"; "unknown" gives No with "".
                if (purchaseDate >= new DateTime(2012, 7, 6))
                {
                    fields.ResidentialStructure_PurchasedAsOfSpecifiedDateIndicator_A = "1";
                    fields.ResidentialStructure_PurchaseDate_A = lead.HO.PurchaseDate;
                }
                else
                {
                    fields.ResidentialStructure_PurchasedAsOfSpecifiedDateNoIndicator_A = "1";
                    fields.ResidentialStructure_PurchaseDate_A = "";
                }
                #endregion

                #region Other Information Part A
                // Keeps the first number that is not null, empty or whitespace, trying
                // PhoneNumber, then PhoneCell, then PhoneNumberAlt. Example: PhoneNumber "  " and
                // a filled PhoneCell gives the cell number. If all three are blank, the field ends
                // with PhoneNumberAlt's value as is.
                fields.NamedInsured_Primary_PhoneNumber_A = lead.Client.PhoneNumber;
                if (string.IsNullOrWhiteSpace(fields.NamedInsured_Primary_PhoneNumber_A))
                {
                    fields.NamedInsured_Primary_PhoneNumber_A = lead.Client.PhoneCell;
                    if (string.IsNullOrWhiteSpace(fields.NamedInsured_Primary_PhoneNumber_A))
                        fields.NamedInsured_Primary_PhoneNumber_A = lead.Client.PhoneNumberAlt;
                }
                #endregion

                #region Other Information Part B

                // Grandfathering is a bool, so exactly one of this Yes/No pair is always marked.
                if (lead.Flood.Grandfathering)
                    fields.FloodCoverage_Building_GrandfatheredYesIndicator_A = "1";
                else
                    fields.FloodCoverage_Building_GrandfatheredNoIndicator_A = "1";

                if (!string.IsNullOrEmpty(lead.Flood.FloodZone))
                    fields.FloodCommunity_CurrentFloodZoneCode_A = lead.Flood.FloodZone;

                // Any non-empty BusinessOnPremises other than the exact text "No" counts as
                // business use, including "Yes" or a lowercase "no". The flag lets the structure
                // switch below skip the other-residential mark for commercially occupied
                // townhouses, rowhouses and mobile homes.
                var isCommercialOccupied = false;
                if (!string.IsNullOrEmpty(lead.HO.BusinessOnPremises) && lead.HO.BusinessOnPremises != "No")
                {
                    isCommercialOccupied = true;
                    fields.ResidenceOccupancy_NonResidentialIndicator_A = "1";
                    fields.ResidenceOccupancy_NonResidentialIndicator_B = "1";
                    fields.FloodBuilding_Question_KACYesIndicator_A = "1";
                }
                else
                {
                    fields.ResidenceOccupancy_OccupancyType_ResidentialIndicator_A = "1";
                    fields.FloodBuilding_Question_KACNoIndicator_A = "1";
                }

                // Exact-match switch on the structure label. Unlisted or null types fall to
                // default and mark nothing here. The rowhouse labels have no space before the
                // parenthesis, so only that exact spelling matches.
                switch (lead.HO.StructureType)
                {
                    case "Single Family":
                        fields.ResidenceOccupancy_OneFamilyIndicator_A = "1";
                        break;

                    case "Townhouse (End Unit)":
                    case "Townhouse (Center Unit)":
                    case "Rowhouse(End Unit)":
                    case "Rowhouse(Center Unit)":
                        if (!isCommercialOccupied)
                            fields.ResidenceOccupancy_OtherResidentialIndicator_A = "1";
                        fields.ResidenceOccupancy_ResidenceType_TownhouseIndicator_A = "1";
                        break;

                    case "Duplex":
                    case "Triplex":
                    case "Quadplex":
                        fields.ResidenceOccupancy_TwoToFourFamiliesIndicator_A = "1";
                        break;

                    case "Mobile Home":
                        if (!isCommercialOccupied)
                            fields.ResidenceOccupancy_OtherResidentialIndicator_A = "1";
                        fields.ResidenceOccupancy_ResidenceType_MobileHomeIndicator_A = "1";
                        break;

                    // For condos, the single-unit mark is set, the unit count is copied as text,
                    // and the storey value picks the high-rise pair. Example: "12" gives high-rise
                    // Yes and "4" gives No. Empty Stories leaves both unset.
                    case "Condo":
                        fields.FloodInformation_SingleUnitCoverageYesIndicator_A = "1";
                        if (!string.IsNullOrEmpty(lead.HO.UnitsInBuilding))
                            fields.BuildingOccupancy_UnitCount_A = lead.HO.UnitsInBuilding;
                        if (!string.IsNullOrEmpty(lead.HO.Stories))
                        {
                            // The high-rise split is at 10: a value from CF.ConvertStringToInteger
                            // of 9 or less marks No, and 10 or more marks Yes.
                            if (CF.ConvertStringToInteger(lead.HO.Stories) < 10)
                                fields.FloodInformation_HighRiseBuildingNoIndicator_A = "1";
                            else
                                fields.FloodInformation_HighRiseBuildingYesIndicator_A = "1";
                        }
                        break;

                    default:
                        break;
                }

                // The three crawl-space labels share one mark, and "Basement" is split by finish.
                // Every other value, including null and "Slab", marks no basement.
                switch (lead.HO.FoundationType)
                {
                    case "Crawl Space (25%)":
                    case "Crawl Space (50%)":
                    case "Crawl Space (100%)":
                        fields.ResidentialStructure_Basement_CrawlSpaceIndicator_A = "1";
                        break;
                    case "Basement":
                        var basementPercent = CF.ConvertStringToInteger(CF.GetNumbersOnlyOrReturnEmpty(lead.HO.BasementPercentFinished));
                        // Counts as finished when the converted number is 100 or when the raw text
                        // is empty. A basement with no percent recorded is therefore marked
                        // finished. Any other value, such as "50", is marked unfinished.
                        if (basementPercent == 100 || string.IsNullOrEmpty(lead.HO.BasementPercentFinished))
                            fields.ResidentialStructure_Basement_FoundationFinishedIndicator_A = "1";
                        else
                            fields.ResidentialStructure_Basement_UnfinishedIndicator_A = "1";
                        break;
                    default:
                        fields.ResidentialStructure_BasementNoIndicator_A = "1";
                        break;
                }

                // Storey-count marks are skipped for mobile homes, townhouses and rowhouses.
                // Contains covers both the end-unit and center-unit labels.
                if (!lead.HO.StructureType.Equals("Mobile Home") &&
                    !lead.HO.StructureType.Contains("Townhouse") &
                    !lead.HO.StructureType.Contains("Rowhouse"))
                {
                    // "1" and "2" are matched as exact text. Any other value marks three-or-more
                    // only when CF.ConvertStringToInteger gives more than 2; for example, "3"
                    // does, and otherwise no storey mark is set.
                    switch (lead.HO.Stories)
                    {
                        case "1":
                            fields.ResidentialStructure_StoreyCount_OneIndicator_A = "1";
                            break;

                        case "2":
                            fields.ResidentialStructure_StoreyCount_TwoIndicator_A = "1";
                            break;

                        default:
                            if (CF.ConvertStringToInteger(lead.HO.Stories) > 2)
                                fields.ResidentialStructure_StoreyCount_ThreeOrMoreIndicator_A = "1";
                            break;
                    }
                }

                // One of the course-of-construction pair is always marked. KAA Yes is set only
                // together with the No construction mark, and nothing in this method marks KAA No.
                if (lead.HO.UnderConstruction)
                    fields.ResidenceOccupancy_OccupancyType_CourseOfConstructionYesIndicator_A = "1";
                else
                {
                    fields.ResidenceOccupancy_OccupancyType_CourseOfConstructionNoIndicator_A = "1";
                    fields.FloodBuilding_Question_KAAYesIndicator_A = "1";
                }

                // True uses the partial over-water mark, and false marks No.
                if (lead.HO.underwriting.OverWater)
                    fields.FloodInformation_BuildingOverWater_PartialIndicator_A = "1";
                else
                    fields.FloodInformation_BuildingOverWater_NoIndicator_A = "1";

                // KAD Yes covers rental usage, or a form type containing "HO-4" or "DP". Inside
                // that branch, KAG Yes is set only for HO-4, so FormType "DP-3" gives KAD Yes with
                // no KAG mark. Outside the branch, KAD and KAG are both marked No.
                if (lead.HO.UsageType == "Rental" || lead.HO.FormType.Contains("HO-4") || lead.HO.FormType.Contains("DP"))
                {
                    fields.FloodBuilding_Question_KADYesIndicator_A = "1";
                    if (lead.HO.FormType.Contains("HO-4"))
                        fields.FloodBuilding_Question_KAGYesIndicator_A = "1";
                }
                else
                {
                    fields.FloodBuilding_Question_KADNoIndicator_A = "1";
                    fields.FloodBuilding_Question_KAGNoIndicator_A = "1";
                }

                // Slab and Basement answer AAG No. Any other non-empty foundation, such as a crawl
                // space or "Piers (elevated)", answers Yes. An empty foundation leaves AAG
                // unanswered.
                if (!string.IsNullOrEmpty(lead.HO.FoundationType))
                {
                    if (lead.HO.FoundationType.Equals("Slab") || lead.HO.FoundationType.Equals("Basement"))
                        fields.FloodBuilding_Question_AAGNoIndicator_A = "1";
                    else
                        fields.FloodBuilding_Question_AAGYesIndicator_A = "1";
                }

                if (!string.IsNullOrEmpty(lead.Flood.ElevationCertDate))
                    fields.FloodInformation_ElevationCertificateDate_A = lead.Flood.ElevationCertDate;

                // The construction date and its indicator are filled only when YearBuilt is
                // present and CF.GetFormType returns neither "MDP" nor "MHO" for the form type.
                if (!string.IsNullOrEmpty(lead.HO.YearBuilt) && CF.GetFormType(lead.HO.FormType) != "MDP" && CF.GetFormType(lead.HO.FormType) != "MHO")
                {
                    fields.FloodInformation_BuildingConstruction_ConstructionIndicator_A = "1";
                    fields.Construction_BuiltDate_A = lead.HO.YearBuilt;
                }                
                if (!string.IsNullOrEmpty(lead.Flood.Diagram))
                    fields.FloodInformation_DiagramIdentifier_A = lead.Flood.Diagram;
                #endregion

                #region Coverage
                // Replacement cost comes from CoverageA only when CF.GetNumbersOnlyOrReturnEmpty
                // yields non-empty text. Replace then removes every "$" from the formatted amount.
                if (!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(lead.HO.CoverageA)))
                    fields.ResidentialStructure_ReplacementCostAmount_A = CF.GetFormattedDollarAmount(CF.GetNumbersOnlyOrReturnEmpty(lead.HO.CoverageA)).Replace("$", "");

                // The contents limit prefers the flood-specific amount and falls back to HO
                // Coverage C. If both yield empty text, the field stays unset.
                if (!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(lead.Flood.ContentsCoverage)))
                {
                    fields.FloodCoverage_Contents_TotalLimitAmount_A = CF.GetFormattedDollarAmount(CF.GetNumbersOnlyOrReturnEmpty(lead.Flood.ContentsCoverage)).Replace("$", "");
                }
                else if (!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(lead.HO.CoverageC)))
                {
                    fields.FloodCoverage_Contents_TotalLimitAmount_A = CF.GetFormattedDollarAmount(CF.GetNumbersOnlyOrReturnEmpty(lead.HO.CoverageC));
                }

                // Same preference order for the building limit: Flood.BuildingCoverage first, then
                // HO Coverage A.
                if (!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(lead.Flood.BuildingCoverage)))
                {
                    fields.FloodCoverage_Building_TotalLimitAmount_A = CF.GetFormattedDollarAmount(CF.GetNumbersOnlyOrReturnEmpty(lead.Flood.BuildingCoverage)).Replace("$", "");
                }
                else if (!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(lead.HO.CoverageA)))
                {
                    fields.FloodCoverage_Building_TotalLimitAmount_A = CF.GetFormattedDollarAmount(CF.GetNumbersOnlyOrReturnEmpty(lead.HO.CoverageA));
                }
                #endregion

                #region Usage

                // Exactly "Primary" marks principal residence Yes and dwelling. Any other
                // non-empty usage marks No, checks Other and puts the usage text itself, such as
                // "Rental", in the description. An empty string marks none, and null throws on
                // Equals.
                if (lead.HO.UsageType.Equals("Primary"))
                {
                    fields.CommercialStructure_StructureType_DwellingIndicator_A = "1";
                    fields.ResidentialStructure_PrincipalResidenceYesIndicator_A = "1";
                }
                else if (!string.IsNullOrEmpty(lead.HO.UsageType))
                {
                    fields.ResidentialStructure_PrincipalResidenceNoIndicator_A = "1";
                    fields.CommercialStructure_StructureType_OtherIndicator_A = "1";
                    fields.CommercialStructure_StructureType_OtherDescription_A = lead.HO.UsageType;
                }

                #endregion

                #region Garage attached
                // One garage whose Type contains "Attached" is enough for Yes. An empty GarageList
                // gives No.
                if (lead.HO.GarageList.Any(g => g.Type.Contains("Attached")))
                    fields.GarageInformation_AttachedYesIndicator_A = "1";
                else
                    fields.GarageInformation_AttachedNoIndicator_A = "1";
                #endregion

                #region Mobile Home
                // The piers mark depends only on the foundation label, so any structure type on
                // "Piers (elevated)" gets it. A null FoundationType throws here.
                if (lead.HO.FoundationType.Equals("Piers (elevated)"))
                    fields.MobileHome_Foundation_PiersPostsOrPilesIndicator_A = "1";

                // Details are copied only for the exact "Mobile Home" type, each one only when
                // non-empty. YearBuilt is reused as the model year.
                if (lead.HO.StructureType.Equals("Mobile Home"))
                {
                    if (!string.IsNullOrEmpty(lead.MobileHome.Manufacturer))
                        fields.MobileHome_ManufacturersName_A = lead.MobileHome.Manufacturer;

                    if (!string.IsNullOrEmpty(lead.HO.YearBuilt))
                        fields.MobileHome_ModelYear_A = lead.HO.YearBuilt;

                    if (!string.IsNullOrEmpty(lead.MobileHome.Model))
                        fields.MobileHome_ModelName_A = lead.MobileHome.Model;

                    if (!string.IsNullOrEmpty(lead.MobileHome.SerialNumber))
                        fields.MobileHome_SerialNumberIdentifier_A = lead.MobileHome.SerialNumber;

                    if (!string.IsNullOrEmpty(lead.MobileHome.Length))
                        fields.MobileHome_Length_A = lead.MobileHome.Length;

                    if (!string.IsNullOrEmpty(lead.MobileHome.Width))
                        fields.MobileHome_Width_A = lead.MobileHome.Width;
                }
                #endregion

                return fields;
            }
            catch (Exception ex)
            {
                // Only ex.Message is passed to the log, together with the form name built by
                // AcordFormIdExtensions.ToString.
                Logging.writeLog($"Error while getting ACORD {AcordFormIdExtensions.ToString(AcordFormId.Form_301)}: {ex.Message}", LogFileName);
            }

            // Reached only after an exception. The caller gets a new empty Acord301Fields rather
            // than null, and everything filled before the failure is dropped.
            return new Acord301Fields();
        }

        /// <summary>
        /// Builds the 302 field set with the same steps and null behaviour as the 301 builder,
        /// except where noted below. Errors likewise produce an empty Acord302Fields.
        /// </summary>
        private static AcordFields GetAcord302Fields(QRLead lead)
        {
            try
            {
                var fields = new Acord302Fields();

                #region Applicant
                fields.Policy_EffectiveDate_A = lead.HO.PolicyEffectiveDate;
                // Same ordinal, case-sensitive comparison of address and zip. The physical-address
                // fields are blanked only on a match.
                if (lead.Client.Address.Equals(lead.HO.Address) && lead.Client.Zip.Equals(lead.HO.Zip))
                {
                    fields.Location_SameAsInsuredAddressYesIndicator_A = "1";
                    fields.Location_PhysicalAddress_LineOne_A = "";
                    fields.Location_PhysicalAddress_CityName_A = "";
                    fields.Location_PhysicalAddress_StateOrProvinceCode_A = "";
                    fields.Location_PhysicalAddress_PostalCode_A = "";
                }
                else
                {
                    fields.Location_SameAsInsuredAddressNoIndicator_A = "1";
                }
                if (!string.IsNullOrEmpty(lead.HO.Address2))
                    fields.Location_BuildingDesciption_A = lead.HO.Address2;

                if (!string.IsNullOrEmpty(lead.HO.County))
                    fields.Location_PhysicalAddress_CountyName_A = lead.HO.County;
                if (!string.IsNullOrEmpty(lead.Flood.CommunityNumber))
                    fields.FloodCommunity_FloodRateMap_CurrentCommunityIdentifier_A = lead.Flood.CommunityNumber;
                if (!string.IsNullOrEmpty(lead.Flood.MapPanel))
                    fields.FloodCommunity_FloodRateMap_CurrentPanelIdentifier_A = lead.Flood.MapPanel;
                if (!string.IsNullOrEmpty(lead.Flood.MapPanelSuffix))
                    fields.FloodCommunity_FloodRateMap_CurrentSuffixIdentifier_A = lead.Flood.MapPanelSuffix;
                // Only the exact text "Standard" marks the regular program.
                if (lead.Flood.PolicyType.Equals("Standard"))
                    fields.FloodCommunity_ProgramType_RegularIndicator_A = "1";
                
                // Only three waiting-period labels are recognised here. Any other value leaves
                // every waiting-period mark unset.
                switch (lead.Flood.WaitingPeriod)
                {
                    case "Standard 30 Day wait":
                        fields.FloodInformation_WaitingPeriod_StandardIndicator_A = "1";
                        break;

                    case "Loan Closing - No Wait":
                        fields.FloodInformation_WaitingPeriod_LoanNoWaitingIndicator_A = "1";
                        break;

                    case "Map Revision":
                        fields.FloodInformation_WaitingPeriod_MapRevisionIndicator_A = "1";
                        break;
                
                    default:
                        break;
                }

                // The purchase date is copied as given, with no parsing or date check, and no
                // purchased-as-of indicator is set.
                fields.ResidentialStructure_PurchaseDate_A = lead.HO.PurchaseDate;
                
                #endregion

                #region Other Information Part A
                // Same fallback order: PhoneNumber, then PhoneCell, then PhoneNumberAlt.
                fields.NamedInsured_Primary_PhoneNumber_A = lead.Client.PhoneNumber;
                if (string.IsNullOrWhiteSpace(fields.NamedInsured_Primary_PhoneNumber_A))
                {
                    fields.NamedInsured_Primary_PhoneNumber_A = lead.Client.PhoneCell;
                    if (string.IsNullOrWhiteSpace(fields.NamedInsured_Primary_PhoneNumber_A))
                        fields.NamedInsured_Primary_PhoneNumber_A = lead.Client.PhoneNumberAlt;
                }
                #endregion

                #region Other Information Part B

                if (lead.Flood.Grandfathering)
                    fields.FloodCoverage_Building_GrandfatheredYesIndicator_A = "1";
                else
                    fields.FloodCoverage_Building_GrandfatheredNoIndicator_A = "1";

                if (!string.IsNullOrEmpty(lead.Flood.FloodZone))
                    fields.FloodCommunity_CurrentFloodZoneCode_A = lead.Flood.FloodZone;

                // Same business-use test as the 301 builder. The flag again suppresses the
                // other-residential mark for commercially occupied townhouses, rowhouses and
                // mobile homes.
                var isCommercialOccupied = false;
                if (!string.IsNullOrEmpty(lead.HO.BusinessOnPremises) && lead.HO.BusinessOnPremises != "No")
                {
                    isCommercialOccupied = true;
                    fields.ResidenceOccupancy_NonResidentialIndicator_A = "1";
                    fields.ResidenceOccupancy_NonResidentialIndicator_B = "1";
                    fields.FloodBuilding_Question_KACYesIndicator_A = "1";
                }
                else
                {
                    fields.ResidenceOccupancy_OccupancyType_ResidentialIndicator_A = "1";
                    fields.FloodBuilding_Question_KACNoIndicator_A = "1";
                }

                // Same exact-label switch, with the condo high-rise split at 10 storeys.
                switch (lead.HO.StructureType)
                {
                    case "Single Family":
                        fields.ResidenceOccupancy_OneFamilyIndicator_A = "1";
                        break;

                    case "Townhouse (End Unit)":
                    case "Townhouse (Center Unit)":
                    case "Rowhouse(End Unit)":
                    case "Rowhouse(Center Unit)":
                        if (!isCommercialOccupied)
                            fields.ResidenceOccupancy_OtherResidentialIndicator_A = "1";
                        fields.ResidenceOccupancy_ResidenceType_TownhouseIndicator_A = "1";
                        break;

                    case "Duplex":
                    case "Triplex":
                    case "Quadplex":
                        fields.ResidenceOccupancy_TwoToFourFamiliesIndicator_A = "1";
                        break;

                    case "Mobile Home":
                        if (!isCommercialOccupied)
                            fields.ResidenceOccupancy_OtherResidentialIndicator_A = "1";
                        fields.ResidenceOccupancy_ResidenceType_MobileHomeIndicator_A = "1";
                        break;

                    case "Condo":
                        fields.FloodInformation_SingleUnitCoverageYesIndicator_A = "1";
                        if (!string.IsNullOrEmpty(lead.HO.UnitsInBuilding))
                            fields.BuildingOccupancy_UnitCount_A = lead.HO.UnitsInBuilding;
                        if (!string.IsNullOrEmpty(lead.HO.Stories))
                        {
                            if (CF.ConvertStringToInteger(lead.HO.Stories) < 10)
                                fields.FloodInformation_HighRiseBuildingNoIndicator_A = "1";
                            else
                                fields.FloodInformation_HighRiseBuildingYesIndicator_A = "1";
                        }
                        break;

                    default:
                        break;
                }

                // Same foundation mapping. An empty BasementPercentFinished on a basement is
                // marked finished.
                switch (lead.HO.FoundationType)
                {
                    case "Crawl Space (25%)":
                    case "Crawl Space (50%)":
                    case "Crawl Space (100%)":
                        fields.ResidentialStructure_Basement_CrawlSpaceIndicator_A = "1";
                        break;
                    case "Basement":
                        var basementPercent = CF.ConvertStringToInteger(CF.GetNumbersOnlyOrReturnEmpty(lead.HO.BasementPercentFinished));
                        if (basementPercent == 100 || string.IsNullOrEmpty(lead.HO.BasementPercentFinished))
                            fields.ResidentialStructure_Basement_FoundationFinishedIndicator_A = "1";
                        else
                            fields.ResidentialStructure_Basement_UnfinishedIndicator_A = "1";
                        break;
                    default:
                        fields.ResidentialStructure_BasementNoIndicator_A = "1";
                        break;
                }

                if(!string.IsNullOrEmpty(lead.HO.BusinessOnPremises) && lead.HO.BusinessOnPremises != "No")
                {
                    fields.ResidenceOccupancy_NonResidentialIndicator_A = "1";
                    fields.ResidenceOccupancy_NonResidentialIndicator_B = "1";
                    fields.FloodBuilding_Question_KACYesIndicator_A = "1";
                }
                else
                {
                    fields.ResidenceOccupancy_OccupancyType_ResidentialIndicator_A = "1";
                    fields.FloodBuilding_Question_KACNoIndicator_A = "1";
                }

                // Same storey rules: exact "1" or "2", otherwise three-or-more when
                // CF.ConvertStringToInteger gives more than 2. Mobile homes, townhouses and
                // rowhouses are skipped.
                if (!lead.HO.StructureType.Equals("Mobile Home") &&
                    !lead.HO.StructureType.Contains("Townhouse") &
                    !lead.HO.StructureType.Contains("Rowhouse"))
                {
                    switch (lead.HO.Stories)
                    {
                        case "1":
                            fields.ResidentialStructure_StoreyCount_OneIndicator_A = "1";
                            break;

                        case "2":
                            fields.ResidentialStructure_StoreyCount_TwoIndicator_A = "1";
                            break;

                        default:
                            if (CF.ConvertStringToInteger(lead.HO.Stories) > 2)
                                fields.ResidentialStructure_StoreyCount_ThreeOrMoreIndicator_A = "1";
                            break;
                    }
                }

                // KAA Yes is again set only when the building is not under construction.
                if (lead.HO.UnderConstruction)
                    fields.ResidenceOccupancy_OccupancyType_CourseOfConstructionYesIndicator_A = "1";
                else
                {
                    fields.ResidenceOccupancy_OccupancyType_CourseOfConstructionNoIndicator_A = "1";
                    fields.FloodBuilding_Question_KAAYesIndicator_A = "1";
                }

                if (lead.HO.underwriting.OverWater)
                    fields.FloodInformation_BuildingOverWater_PartialIndicator_A = "1";
                else
                    fields.FloodInformation_BuildingOverWater_NoIndicator_A = "1";

                // Same KAD/KAG rule: KAG Yes only for HO-4 forms inside the KAD Yes branch, and
                // both No otherwise.
                if (lead.HO.UsageType == "Rental" || lead.HO.FormType.Contains("HO-4") || lead.HO.FormType.Contains("DP"))
                {
                    fields.FloodBuilding_Question_KADYesIndicator_A = "1";
                    if (lead.HO.FormType.Contains("HO-4"))
                        fields.FloodBuilding_Question_KAGYesIndicator_A = "1";
                }
                else
                {
                    fields.FloodBuilding_Question_KADNoIndicator_A = "1";
                    fields.FloodBuilding_Question_KAGNoIndicator_A = "1";
                }

                // Slab and Basement answer AAG No, and other non-empty foundations answer Yes.
                if (!string.IsNullOrEmpty(lead.HO.FoundationType))
                {
                    if (lead.HO.FoundationType.Equals("Slab") || lead.HO.FoundationType.Equals("Basement"))
                        fields.FloodBuilding_Question_AAGNoIndicator_A = "1";
                    else
                        fields.FloodBuilding_Question_AAGYesIndicator_A = "1";
                }

                if (!string.IsNullOrEmpty(lead.Flood.ElevationCertDate))
                    fields.FloodInformation_ElevationCertificateDate_A = lead.Flood.ElevationCertDate;

                // Same guard: YearBuilt present and CF.GetFormType giving neither "MDP" nor "MHO".
                if (!string.IsNullOrEmpty(lead.HO.YearBuilt) && CF.GetFormType(lead.HO.FormType) != "MDP" && CF.GetFormType(lead.HO.FormType) != "MHO")
                {
                    fields.FloodInformation_BuildingConstruction_ConstructionIndicator_A = "1";
                    fields.Construction_BuiltDate_A = lead.HO.YearBuilt;
                }                
                
                if (!string.IsNullOrEmpty(lead.Flood.Diagram))
                    fields.FloodInformation_DiagramIdentifier_A = lead.Flood.Diagram;
                #endregion

                #region Coverage
                // Replacement cost from CoverageA, with every "$" removed from the formatted text.
                if (!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(lead.HO.CoverageA)))
                    fields.ResidentialStructure_ReplacementCostAmount_A = CF.GetFormattedDollarAmount(CF.GetNumbersOnlyOrReturnEmpty(lead.HO.CoverageA)).Replace("$", "");

                // The building basic limit prefers Flood.BuildingCoverage and falls back to HO
                // Coverage A. The value is stored exactly as CF.GetFormattedDollarAmount returns
                // it.
                if (!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(lead.Flood.BuildingCoverage)))
                    fields.FloodCoverage_Building_BasicLimitAmount_A = CF.GetFormattedDollarAmount(CF.GetNumbersOnlyOrReturnEmpty(lead.Flood.BuildingCoverage));
                else if (!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(lead.HO.CoverageA)))
                    fields.FloodCoverage_Building_BasicLimitAmount_A = CF.GetFormattedDollarAmount(CF.GetNumbersOnlyOrReturnEmpty(lead.HO.CoverageA));

                // The contents basic limit tries the flood contents amount first, then HO Coverage
                // C. It stays unset when both are empty after CF.GetNumbersOnlyOrReturnEmpty.
                if (!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(lead.Flood.ContentsCoverage)))
                {
                    fields.FloodCoverage_Contents_BasicLimitAmount_A = CF.GetFormattedDollarAmount(CF.GetNumbersOnlyOrReturnEmpty(lead.Flood.ContentsCoverage));
                }
                else if (!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(lead.HO.CoverageC)))
                {
                    fields.FloodCoverage_Contents_BasicLimitAmount_A = CF.GetFormattedDollarAmount(CF.GetNumbersOnlyOrReturnEmpty(lead.HO.CoverageC));
                }
                #endregion

                #region Usage

                // Same usage mapping: "Primary" gives dwelling and principal Yes, another
                // non-empty value gives Other with that text, and null throws.
                if (lead.HO.UsageType.Equals("Primary"))
                {
                    fields.CommercialStructure_StructureType_DwellingIndicator_A = "1";
                    fields.ResidentialStructure_PrincipalResidenceYesIndicator_A = "1";
                }
                else if (!string.IsNullOrEmpty(lead.HO.UsageType))
                {
                    fields.ResidentialStructure_PrincipalResidenceNoIndicator_A = "1";
                    fields.CommercialStructure_StructureType_OtherIndicator_A = "1";
                    fields.CommercialStructure_StructureType_OtherDescription_A = lead.HO.UsageType;
                }

                #endregion

                #region Garage attached
                // Yes when any garage Type contains "Attached", No for an empty list.
                if (lead.HO.GarageList.Any(g => g.Type.Contains("Attached")))
                    fields.GarageInformation_AttachedYesIndicator_A = "1";
                else
                    fields.GarageInformation_AttachedNoIndicator_A = "1";
                #endregion

                #region Mobile Home
                // Set for "Piers (elevated)" whatever the structure type.
                if (lead.HO.FoundationType.Equals("Piers (elevated)"))
                    fields.MobileHome_Foundation_PiersPostsOrPilesIndicator_A = "1";

                // Mobile home details are copied only for the exact "Mobile Home" type, with
                // YearBuilt as the model year.
                if (lead.HO.StructureType.Equals("Mobile Home"))
                {
                    if (!string.IsNullOrEmpty(lead.MobileHome.Manufacturer))
                        fields.MobileHome_ManufacturersName_A = lead.MobileHome.Manufacturer;

                    if (!string.IsNullOrEmpty(lead.HO.YearBuilt))
                        fields.MobileHome_ModelYear_A = lead.HO.YearBuilt;

                    if (!string.IsNullOrEmpty(lead.MobileHome.Model))
                        fields.MobileHome_ModelName_A = lead.MobileHome.Model;

                    if (!string.IsNullOrEmpty(lead.MobileHome.SerialNumber))
                        fields.MobileHome_SerialNumberIdentifier_A = lead.MobileHome.SerialNumber;

                    if (!string.IsNullOrEmpty(lead.MobileHome.Length))
                        fields.MobileHome_Length_A = lead.MobileHome.Length;

                    if (!string.IsNullOrEmpty(lead.MobileHome.Width))
                        fields.MobileHome_Width_A = lead.MobileHome.Width;
                }
                #endregion

                return fields;
            }
            catch (Exception ex)
            {
                // Only the exception message and the 302 form name are logged.
                Logging.writeLog($"Error while getting ACORD {AcordFormIdExtensions.ToString(AcordFormId.Form_302)}: {ex.Message}", LogFileName);
            }

            // Reached only after an exception. It returns a new empty Acord302Fields and discards
            // the partly filled one.
            return new Acord302Fields();
        }
    }
}
