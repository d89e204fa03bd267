/*
 * Builds an ACORD 80 homeowner-application field set from a QRLead, drawing on the property record
 * in lead.HO and its underwriting answers, the client and co-applicant details, the claims list
 * and the previous address. GetAcord80Fields walks the form section by section and writes string
 * codes into a single Acord80Fields object: "1" for checkbox indicators, "Y" or "N" for question
 * codes, and amounts or dates for the rest. Several later sections read fields that earlier ones
 * wrote, namely the built year, the foundation indicator, the animal slots and the KBC answer, so
 * the order of the sections matters. Any exception along the way is logged and replaced by a fresh
 * empty Acord80Fields, so callers never receive a partly filled form.
 */
using PrinoNo.ACORD;
using CyviRix.EllaNia;
using System;
using System.Linq;

namespace CyviRix
{
    public static partial class QRLeadExtension
    {
        /// <summary>
        /// Returns a new Acord80Fields for the lead, with every value a string; an input value that
        /// matches none of the expected strings simply leaves its field unset. The lead, lead.HO,
        /// lead.HO.underwriting, lead.Client and lead.Claims are dereferenced without null checks,
        /// so a null there throws and the catch at the end turns it into an empty result.
        /// </summary>
        private static Acord80Fields GetAcord80Fields(QRLead lead)
        {
            // Declared outside the try so that the catch can replace it and the single return at
            // the end can hand back either the filled object or the empty one.
            Acord80Fields acord80;

            try
            {
                acord80 = new Acord80Fields();

                // Only the two exact strings below set a burglar-alarm indicator, and the two are
                // exclusive; any other value, including blank or a different spelling, leaves both
                // the central-station and local-gong fields unset.
                if (lead.HO.BurglarAlarm == "Rep to Central Station")
                    acord80.Alarm_Burglar_CentralStationIndicator_A = "1";
                else if (lead.HO.BurglarAlarm == "Local Burglar Alarm")
                    acord80.Alarm_Burglar_LocalGongIndicator_A = "1";
                // The fire alarm follows the same pattern, with a report to a central station
                // mapped to the direct smoke indicator.
                if (lead.HO.FireAlarm == "Rep to Central Station")
                    acord80.Alarm_Smoke_DirectIndicator_A = "1";
                else if (lead.HO.FireAlarm == "Local Fire Alarm")
                    acord80.Alarm_Smoke_LocalGongIndicator_A = "1";

                // DogBreeds holds up to two breeds separated by '*', and each breed may carry a
                // bite-history marker; entries past the second are ignored.
                if (!string.IsNullOrWhiteSpace(lead.HO.underwriting.DogBreeds))
                {
                    // Split keeps empty entries, so "*Beagle" gives ["", "Beagle"]: the first slot
                    // is skipped and the second is still filled.
                    var dogBreeds = lead.HO.underwriting.DogBreeds.Split('*').ToList();

                    // Any recorded dog answers the animal question KBC with Y. The N default is
                    // applied only near the end, after the exotic-animal step has had a chance to
                    // set Y.
                    if (dogBreeds.Count >= 1 && !string.IsNullOrWhiteSpace(dogBreeds[0]))
                    {
                        acord80.Residential_Question_KBCCode_A = "Y";

                        acord80.AnimalExposure_AnimalTypeCode_A = "Dog";
                        // The parenthesised marker is cut out and the rest trimmed, so "Boxer
                        // (BITE HISTORY)" becomes the breed "Boxer".
                        acord80.AnimalExposure_BreedCode_A = dogBreeds[0].Replace("(BITE HISTORY)", "").Trim();
                        // The bite test looks for the marker text without parentheses and is
                        // case-sensitive. It reads the original entry, not the cleaned breed
                        // written above, so "Boxer (BITE HISTORY)" gets bite code Y.
                        if (dogBreeds[0].Contains("BITE HISTORY"))
                            acord80.AnimalExposure_BiteHistoryCode_A = "Y";
                        else
                            acord80.AnimalExposure_BiteHistoryCode_A = "N";
                    }

                    // The second breed goes to slot B whether or not slot A was filled. The
                    // exotic-animal step later fills whichever of the A and B animal types is
                    // still empty.
                    if (dogBreeds.Count >= 2 && !string.IsNullOrWhiteSpace(dogBreeds[1]))
                    {
                        acord80.Residential_Question_KBCCode_A = "Y";

                        acord80.AnimalExposure_AnimalTypeCode_B = "Dog";
                        acord80.AnimalExposure_BreedCode_B = dogBreeds[1].Replace("(BITE HISTORY)", "").Trim();
                        if (dogBreeds[1].Contains("BITE HISTORY"))
                            acord80.AnimalExposure_BiteHistoryCode_B = "Y";
                        else
                            acord80.AnimalExposure_BiteHistoryCode_B = "N";
                    }
                }

                // Building Protection

                if (lead.HO.underwriting.FireExtinguisher)
                    acord80.BuildingFireProtection_ExtinguisherCode_A = "Y";
                else
                    acord80.BuildingFireProtection_ExtinguisherCode_A = "N";

                // The units-in-firewall count and, below, the protection class are copied as
                // entered; the two distance fields strip a unit word first.
                if (!string.IsNullOrWhiteSpace(lead.HO.UnitsInFirewall))
                    acord80.BuildingFireProtection_FireDivisionUnitCount_A = lead.HO.UnitsInFirewall;
                // Removes the literal "Miles" and trims, so "5 Miles" becomes "5". The removal is
                // case-sensitive and any other text stays in the value.
                if (!string.IsNullOrWhiteSpace(lead.HO.FireStation))
                    acord80.BuildingFireProtection_FireStationDistanceMileCount_A = lead.HO.FireStation.Replace("Miles", "").Trim();
                // Hydrant distance works the same way with "Feet", so "1000 Feet" becomes "1000".
                if (!string.IsNullOrWhiteSpace(lead.HO.FireHydrant))
                    acord80.BuildingFireProtection_HydrantDistanceFeetCount_A = lead.HO.FireHydrant.Replace("Feet", "").Trim();
                if (!string.IsNullOrWhiteSpace(lead.HO.ProtectionClass))
                    acord80.BuildingFireProtection_ProtectionClassCode_A = lead.HO.ProtectionClass;

                // Full and Partial are exclusive; any other sprinkler value leaves both indicators
                // unset.
                if (lead.HO.Sprinklers == "Full")
                    acord80.BuildingFireProtection_Sprinkler_FullIndicator_A = "1";
                else if (lead.HO.Sprinklers == "Partial")
                    acord80.BuildingFireProtection_Sprinkler_PartialIndicator_A = "1";
                if (!string.IsNullOrWhiteSpace(lead.HO.BCEG))
                    acord80.Construction_BuildingCodeEffectivenessGradeCode_A = lead.HO.BCEG;

                // All four improvement years are cleared first, so a system not updated after the
                // build year ends up as an empty string rather than the new object's default.
                acord80.BuildingImprovement_HeatingYear_A = "";
                acord80.BuildingImprovement_PlumbingYear_A = "";
                acord80.BuildingImprovement_RoofingYear_A = "";
                acord80.BuildingImprovement_WiringYear_A = "";

                // Only the blankness of this converted value is used. It gates the whole
                // improvement block, while the stored built year is CF.GetNumbersOnly of the raw
                // YearBuilt. With no usable built year, no improvement indicator or year is
                // written.
                var builtYear = CF.ConvertToYearOrBlank(lead.HO.YearBuilt);

                if (!string.IsNullOrWhiteSpace(builtYear))
                {
                    acord80.Construction_BuiltYear_A = CF.GetNumbersOnly(lead.HO.YearBuilt);

                    var heatingYear = CF.ConvertToYearOrBlank(lead.HO.UpdateHeatingYear);
                    // An update counts only when its year is strictly later than the build year,
                    // comparing CF.ConvertStringToInteger of both raw strings. If those give 1990
                    // for the build and 2012 for heating, the complete indicator and the year are
                    // set; a heating year of 1990 would be ignored.
                    if (!string.IsNullOrWhiteSpace(heatingYear) && CF.ConvertStringToInteger(lead.HO.UpdateHeatingYear) > CF.ConvertStringToInteger(lead.HO.YearBuilt))
                    {
                        acord80.BuildingImprovement_HeatingCompleteIndicator_A = "1";
                        acord80.BuildingImprovement_HeatingYear_A = CF.GetNumbersOnly(lead.HO.UpdateHeatingYear);
                    }

                    // Plumbing, roof and electrical repeat the heating rule: the converted year
                    // must be non-blank and later than the build year.
                    var plumbingYear = CF.ConvertToYearOrBlank(lead.HO.UpdatePlumbingYear);
                    if (!string.IsNullOrWhiteSpace(plumbingYear) && CF.ConvertStringToInteger(lead.HO.UpdatePlumbingYear) > CF.ConvertStringToInteger(lead.HO.YearBuilt))
                    {
                        acord80.BuildingImprovement_PlumbingCompleteIndicator_A = "1";
                        acord80.BuildingImprovement_PlumbingYear_A = CF.GetNumbersOnly(lead.HO.UpdatePlumbingYear);
                    }

                    var roofYear = CF.ConvertToYearOrBlank(lead.HO.UpdateRoofYear);
                    if (!string.IsNullOrWhiteSpace(roofYear) && CF.ConvertStringToInteger(lead.HO.UpdateRoofYear) > CF.ConvertStringToInteger(lead.HO.YearBuilt))
                    {
                        // A roof update marked Partial sets the partial indicator, and every other
                        // roof type, including blank, counts as complete. The roof year is written
                        // in both cases.
                        if (lead.HO.UpdateRoofType == "Partial")
                            acord80.BuildingImprovement_RoofingPartialIndicator_A = "1";
                        else
                            acord80.BuildingImprovement_RoofingCompleteIndicator_A = "1";

                        acord80.BuildingImprovement_RoofingYear_A = CF.GetNumbersOnly(lead.HO.UpdateRoofYear);
                    }

                    // Electrical updates are reported in the wiring fields.
                    var electricalYear = CF.ConvertToYearOrBlank(lead.HO.UpdateElectricalYear);
                    if (!string.IsNullOrWhiteSpace(electricalYear) && CF.ConvertStringToInteger(lead.HO.UpdateElectricalYear) > CF.ConvertStringToInteger(lead.HO.YearBuilt))
                    {
                        acord80.BuildingImprovement_WiringCompleteIndicator_A = "1";
                        acord80.BuildingImprovement_WiringYear_A = CF.GetNumbersOnly(lead.HO.UpdateElectricalYear);
                    }
                }

                // Construction

                acord80.Construction_ConstructionCode_A = "";

                // ConstructionType chooses the construction-type indicators and percentages, and
                // the finer Construction or FrameConstruction string then decides between masonry
                // veneer and frame. An unrecognised ConstructionType sets none of these fields.
                if (lead.HO.ConstructionType == "Masonry")
                {
                    acord80.Construction_ConstructionType_MasonryIndicator_A = "1";
                    acord80.Construction_ConstructionType_MasonryPercent_A = "100";
                }
                else if (lead.HO.ConstructionType == "Frame")
                {
                    // A Frame building with any of the three veneer finishes is reported entirely
                    // as masonry veneer at 100 percent instead of as frame.
                    if (lead.HO.Construction == "Masonry Veneer" || lead.HO.Construction == "Brick Veneer" || lead.HO.Construction == "Stone Veneer")
                    {
                        acord80.Construction_ConstructionType_MasonryVeneerIndicator_A = "1";
                        acord80.Construction_ConstructionType_MasonryVeneerPercent_A = "100";
                    }
                    else
                    {
                        acord80.Construction_ConstructionType_FrameIndicator_A = "1";
                        acord80.Construction_ConstructionType_FramePercent_A = "100";
                    }
                }
                else if (lead.HO.ConstructionType == "Mixed Masonry-Frame")
                {
                    // The percent pair comes only from the three listed Construction strings. For
                    // any other value both stay null, and the check below then writes nothing for
                    // a mixed building.
                    string masonryPercent = null, framePercent = null;

                    if (lead.HO.Construction == "Masonry 50% - Frame 50%")
                    {
                        masonryPercent = "50";
                        framePercent = "50";
                    }
                    else if (lead.HO.Construction == "Masonry 67% - Frame 33%")
                    {
                        masonryPercent = "67";
                        framePercent = "33";
                    }
                    else if (lead.HO.Construction == "Masonry 75% - Frame 25%")
                    {
                        masonryPercent = "75";
                        framePercent = "25";
                    }

                    // The masonry share always goes to the masonry fields, and the frame share
                    // goes to veneer or frame depending on FrameConstruction. For example,
                    // "Masonry 67% - Frame 33%" with Brick Veneer gives masonry 67 and masonry
                    // veneer 33.
                    if (!string.IsNullOrWhiteSpace(masonryPercent) && !string.IsNullOrWhiteSpace(framePercent))
                    {
                        acord80.Construction_ConstructionType_MasonryIndicator_A = "1";
                        acord80.Construction_ConstructionType_MasonryPercent_A = masonryPercent;

                        if (lead.HO.FrameConstruction == "Masonry Veneer" || lead.HO.FrameConstruction == "Brick Veneer" || lead.HO.FrameConstruction == "Stone Veneer")
                        {
                            acord80.Construction_ConstructionType_MasonryVeneerIndicator_A = "1";
                            acord80.Construction_ConstructionType_MasonryVeneerPercent_A = framePercent;
                        }
                        else
                        {
                            acord80.Construction_ConstructionType_FrameIndicator_A = "1";
                            acord80.Construction_ConstructionType_FramePercent_A = framePercent;
                        }
                    }
                }

                // The Other construction indicator is always cleared; no branch above sets it.
                acord80.Construction_ConstructionType_OtherIndicator_A = "";

                // Depends on Construction_BuiltYear_A having been written by the improvement step,
                // so that step must stay before this one. A built year no earlier than the current
                // calendar year means builder's risk; an older or blank built year means
                // reconstruction.
                if (lead.HO.UnderConstruction)
                {
                    if (!string.IsNullOrWhiteSpace(acord80.Construction_BuiltYear_A) && CF.ConvertStringToInteger(acord80.Construction_BuiltYear_A) >= DateTime.Now.Year)
                        acord80.Construction_CourseOfConstruction_BuildersRiskIndicator_A = "1";
                    else
                        acord80.Construction_CourseOfConstruction_ReconstructionIndicator_A = "1";
                }
                // Renovation is independent and can be set alongside either course-of-construction
                // indicator.
                if (lead.HO.UnderRenovation)
                    acord80.Construction_CourseOfConstruction_RenovationIndicator_A = "1";

                if (!string.IsNullOrWhiteSpace(lead.HO.underwriting.ElectricAmps))
                    acord80.Construction_ElectricalPanel_AmpereCount_A = CF.GetNumbersOnly(lead.HO.underwriting.ElectricAmps);
                // Circuit breakers and fuses are exclusive; any other panel type leaves both
                // unset.
                if (lead.HO.ElectricalType == "Circuit Breakers")
                    acord80.Construction_ElectricalPanel_CircuitBreakersIndicator_A = "1";
                else if (lead.HO.ElectricalType == "Fuses")
                    acord80.Construction_ElectricalPanel_FusesIndicator_A = "1";

                // Slab and Basement count as closed foundations and any other non-blank type as
                // open. The oil-tank step near the end reads the open indicator, so this step must
                // run first.
                if (lead.HO.FoundationType == "Slab" || lead.HO.FoundationType == "Basement")
                    acord80.Construction_Foundation_ClosedIndicator_A = "1";
                else if (!string.IsNullOrWhiteSpace(lead.HO.FoundationType))
                    acord80.Construction_Foundation_OpenIndicator_A = "1";

                // The roof material is copied as entered, including null or blank.
                acord80.Construction_RoofMaterialCode_A = lead.HO.RoofMaterial;

                // Siding comes from the same Construction string used for the veneer logic above.
                // Each single-material case writes one siding type at 100 percent. Concrete block,
                // solid masonry, frame and logs are reported as Other with the description "None",
                // while Hardiplank, the veneers and asbestos carry their own name as the
                // description. Values not listed leave siding unset.
                switch (lead.HO.Construction)
                {
                    case "Concrete Block":
                        acord80.Construction_Siding_OtherDescription_A = "None";
                        acord80.Construction_Siding_OtherIndicator_A = "1";
                        acord80.Construction_Siding_OtherPercent_A = "100";
                        break;
                    case "Concrete Block - Stucco":
                        acord80.Construction_Siding_StuccoIndicator_A = "1";
                        acord80.Construction_Siding_StuccoPercent_A = "100";
                        break;
                    case "Solid Brick":
                    case "Solid Stone":
                    case "Superior":
                        acord80.Construction_Siding_OtherDescription_A = "None";
                        acord80.Construction_Siding_OtherIndicator_A = "1";
                        acord80.Construction_Siding_OtherPercent_A = "100";
                        break;
                    case "Frame":
                        acord80.Construction_Siding_OtherDescription_A = "None";
                        acord80.Construction_Siding_OtherIndicator_A = "1";
                        acord80.Construction_Siding_OtherPercent_A = "100";
                        break;
                    case "Frame - Stucco":
                        acord80.Construction_Siding_StuccoIndicator_A = "1";
                        acord80.Construction_Siding_StuccoPercent_A = "100";
                        break;
                    case "Aluminum Siding":
                        acord80.Construction_Siding_AluminiumIndicator_A = "1";
                        acord80.Construction_Siding_AluminiumPercent_A = "100";
                        break;
                    case "Vinyl Siding":
                        acord80.Construction_Siding_VinylPlasticIndicator_A = "1";
                        acord80.Construction_Siding_VinylPlasticPercent_A = "100";
                        break;
                    case "Wood Siding":
                        acord80.Construction_Siding_CedarWoodShingleIndicator_A = "1";
                        acord80.Construction_Siding_CedarWoodShinglePercent_A = "100";
                        break;
                    case "Hardiplank Siding":
                    case "Masonry Veneer":
                    case "Brick Veneer":
                    case "Stone Veneer":
                        acord80.Construction_Siding_OtherDescription_A = lead.HO.Construction;
                        acord80.Construction_Siding_OtherIndicator_A = "1";
                        acord80.Construction_Siding_OtherPercent_A = "100";
                        break;
                    case "Logs":
                        acord80.Construction_Siding_OtherDescription_A = "None";
                        acord80.Construction_Siding_OtherIndicator_A = "1";
                        acord80.Construction_Siding_OtherPercent_A = "100";
                        break;
                    case "Asbestos":
                        acord80.Construction_Siding_OtherDescription_A = lead.HO.Construction;
                        acord80.Construction_Siding_OtherIndicator_A = "1";
                        acord80.Construction_Siding_OtherPercent_A = "100";
                        break;
                    // A mixed building splits siding between the masonry part
                    // (MasonryConstruction) and the frame part (FrameConstruction), using the
                    // percentages named in the Construction string.
                    case "Masonry 50% - Frame 50%":
                    case "Masonry 67% - Frame 33%":
                    case "Masonry 75% - Frame 25%":
                        {
                            // Starts at 50/50, which covers the first label, and is overridden for
                            // the other two.
                            string masonryPercent = "50", framePercent = "50";
                            if (lead.HO.Construction == "Masonry 67% - Frame 33%") { masonryPercent = "67"; framePercent = "33"; }
                            else if (lead.HO.Construction == "Masonry 75% - Frame 25%") { masonryPercent = "75"; framePercent = "25"; }

                            // These flags record which single siding field the masonry part
                            // already used, so the frame part can tell when it writes into that
                            // same field.
                            bool isMasonry = false;
                            bool isStucco1 = false;

                            // Only concrete block (plain or stucco) and the solid and superior
                            // masonry types are recognised; any other MasonryConstruction value
                            // writes nothing for the masonry share.
                            switch (lead.HO.MasonryConstruction)
                            {
                                case "Concrete Block":
                                    acord80.Construction_Siding_OtherDescription_A = "None";
                                    acord80.Construction_Siding_OtherIndicator_A = "1";
                                    acord80.Construction_Siding_OtherPercent_A = masonryPercent;
                                    isMasonry = true;
                                    break;
                                case "Concrete Block - Stucco":
                                    acord80.Construction_Siding_StuccoIndicator_A = "1";
                                    acord80.Construction_Siding_StuccoPercent_A = masonryPercent;
                                    isStucco1 = true;
                                    break;
                                case "Solid Brick":
                                case "Solid Stone":
                                case "Superior":
                                    acord80.Construction_Siding_OtherDescription_A = "None";
                                    acord80.Construction_Siding_OtherIndicator_A = "1";
                                    acord80.Construction_Siding_OtherPercent_A = masonryPercent;
                                    isMasonry = true;
                                    break;
                            }

                            // The frame part can write to the same Other or Stucco fields the
                            // masonry part used; when it does, its description replaces the
                            // masonry one.
                            switch (lead.HO.FrameConstruction)
                            {
                                case "Frame":
                                    acord80.Construction_Siding_OtherDescription_A = "None";
                                    acord80.Construction_Siding_OtherIndicator_A = "1";
                                    // When the masonry part already put its share into Other, a
                                    // frame share of the same kind fills the rest, so the single
                                    // Other percent becomes 100. For example, Solid Brick with
                                    // Frame in a 75/25 house gives Other 100.
                                    if (isMasonry) acord80.Construction_Siding_OtherPercent_A = "100";
                                    else acord80.Construction_Siding_OtherPercent_A = framePercent;
                                    break;
                                case "Frame - Stucco":
                                    acord80.Construction_Siding_StuccoIndicator_A = "1";
                                    // In the same way, stucco on both parts combines into the one
                                    // Stucco field at 100 percent.
                                    if (isStucco1) acord80.Construction_Siding_StuccoPercent_A = "100";
                                    else acord80.Construction_Siding_StuccoPercent_A = framePercent;
                                    break;
                                case "Aluminum Siding":
                                    acord80.Construction_Siding_AluminiumIndicator_A = "1";
                                    acord80.Construction_Siding_AluminiumPercent_A = framePercent;
                                    break;
                                case "Vinyl Siding":
                                    acord80.Construction_Siding_VinylPlasticIndicator_A = "1";
                                    acord80.Construction_Siding_VinylPlasticPercent_A = framePercent;
                                    break;
                                case "Wood Siding":
                                    acord80.Construction_Siding_CedarWoodShingleIndicator_A = "1";
                                    acord80.Construction_Siding_CedarWoodShinglePercent_A = framePercent;
                                    break;
                                case "Hardiplank Siding":
                                case "Masonry Veneer":
                                case "Brick Veneer":
                                case "Stone Veneer":
                                    acord80.Construction_Siding_OtherDescription_A = lead.HO.FrameConstruction;
                                    acord80.Construction_Siding_OtherIndicator_A = "1";
                                    acord80.Construction_Siding_OtherPercent_A = framePercent;
                                    break;
                                case "Logs":
                                    acord80.Construction_Siding_OtherDescription_A = "None";
                                    acord80.Construction_Siding_OtherIndicator_A = "1";
                                    // Logs follows the Frame rule when combining with a masonry
                                    // share already reported as Other.
                                    if (isMasonry) acord80.Construction_Siding_OtherPercent_A = "100";
                                    else acord80.Construction_Siding_OtherPercent_A = framePercent;
                                    break;
                                case "Asbestos":
                                    acord80.Construction_Siding_OtherDescription_A = lead.HO.FrameConstruction;
                                    acord80.Construction_Siding_OtherIndicator_A = "1";
                                    acord80.Construction_Siding_OtherPercent_A = framePercent;
                                    break;
                            }
                        }
                        break;
                }

                // Hurricane Protection and Basic are exclusive; any other opening-protection value
                // sets no shutter indicator.
                if (lead.HO.OpeningProtection == "Hurricane Protection")
                    acord80.Construction_WindstormShutters_ShutterWindDebrisIndicator_A = "1";
                else if (lead.HO.OpeningProtection == "Basic")
                    acord80.Construction_WindstormShutters_WindIndicator_A = "1";

                // Form

                acord80.Form_CompletionDate_A = DateTime.Now.ToString("MM/dd/yyyy");

                // Location

                acord80.Location_PhysicalAddress_CityName_A = lead.HO.City;
                // Like the city above, the risk location is the property address from lead.HO, not
                // the client's mailing address.
                acord80.Location_PhysicalAddress_CountyName_A = lead.HO.County;
                acord80.Location_PhysicalAddress_LineOne_A = lead.HO.Address;
                acord80.Location_PhysicalAddress_PostalCode_A = lead.HO.Zip;
                acord80.Location_PhysicalAddress_StateOrProvinceCode_A = lead.HO.State;

                // Prior Loss

                if (lead.Claims.Count > 0)
                {
                    // Claims map by position to loss slots A through D, and a fifth or later claim
                    // is not written. Only the first claim sets the prior-losses answer to Y.
                    for (int j = 0; j < lead.Claims.Count; j++)
                    {
                        var claim = lead.Claims[j];

                        switch (j)
                        {
                            case 0:
                                acord80.LossHistory_PriorLossesCode_A = "Y";

                                // A claim date is kept only when CF.IsDate accepts it; the detail
                                // and amount are copied as entered when non-blank.
                                if (!string.IsNullOrWhiteSpace(claim.Date) && CF.IsDate(claim.Date))
                                    acord80.LossHistory_OccurrenceDate_A = claim.Date;
                                if (!string.IsNullOrWhiteSpace(claim.ClaimDetail))
                                    acord80.LossHistory_OccurrenceDescription_A = claim.ClaimDetail;
                                if (!string.IsNullOrWhiteSpace(claim.Amount))
                                    acord80.LossHistory_PaidAmount_A = claim.Amount;

                                // A paid claim is marked as not in dispute and an unpaid one as in
                                // dispute.
                                if (claim.Paid)
                                    acord80.LossHistory_InDisputeCode_A = "N";
                                else
                                    acord80.LossHistory_InDisputeCode_A = "Y";
                                break;
                            // Slots B, C and D repeat slot A without touching the prior-losses
                            // answer.
                            case 1:

                                if (!string.IsNullOrWhiteSpace(claim.Date) && CF.IsDate(claim.Date))
                                    acord80.LossHistory_OccurrenceDate_B = claim.Date;
                                if (!string.IsNullOrWhiteSpace(claim.ClaimDetail))
                                    acord80.LossHistory_OccurrenceDescription_B = claim.ClaimDetail;
                                if (!string.IsNullOrWhiteSpace(claim.Amount))
                                    acord80.LossHistory_PaidAmount_B = claim.Amount;

                                if (claim.Paid)
                                    acord80.LossHistory_InDisputeCode_B = "N";
                                else
                                    acord80.LossHistory_InDisputeCode_B = "Y";
                                break;
                            case 2:

                                if (!string.IsNullOrWhiteSpace(claim.Date) && CF.IsDate(claim.Date))
                                    acord80.LossHistory_OccurrenceDate_C = claim.Date;
                                if (!string.IsNullOrWhiteSpace(claim.ClaimDetail))
                                    acord80.LossHistory_OccurrenceDescription_C = claim.ClaimDetail;
                                if (!string.IsNullOrWhiteSpace(claim.Amount))
                                    acord80.LossHistory_PaidAmount_C = claim.Amount;

                                if (claim.Paid)
                                    acord80.LossHistory_InDisputeCode_C = "N";
                                else
                                    acord80.LossHistory_InDisputeCode_C = "Y";
                                break;
                            case 3:

                                if (!string.IsNullOrWhiteSpace(claim.Date) && CF.IsDate(claim.Date))
                                    acord80.LossHistory_OccurrenceDate_D = claim.Date;
                                if (!string.IsNullOrWhiteSpace(claim.ClaimDetail))
                                    acord80.LossHistory_OccurrenceDescription_D = claim.ClaimDetail;
                                if (!string.IsNullOrWhiteSpace(claim.Amount))
                                    acord80.LossHistory_PaidAmount_D = claim.Amount;

                                if (claim.Paid)
                                    acord80.LossHistory_InDisputeCode_D = "N";
                                else
                                    acord80.LossHistory_InDisputeCode_D = "Y";
                                break;
                        }
                    }
                }
                else
                {
                    // An empty claims list answers prior losses with N. A null list throws at the
                    // Count check instead, and the catch then blanks the whole form.
                    acord80.LossHistory_PriorLossesCode_A = "N";
                }

                // Named Insured

                if (CF.IsDate(lead.Client.DateOfBirth))
                    acord80.NamedInsured_BirthDate_A = lead.Client.DateOfBirth;
                // The co-applicant birth date, like the applicant's above, is written only when
                // CF.IsDate accepts it, so an unparseable value leaves the field unset.
                if (CF.IsDate(lead.Client.CoApplicantDateOfBirth))
                    acord80.NamedInsured_BirthDate_B = lead.Client.CoApplicantDateOfBirth;
                // Joins the five name parts with single spaces, replaces one round of double
                // spaces and trims the ends. With only first name X and last name Y filled in, " X
                // Y " becomes "X Y".
                acord80.NamedInsured_FullName_A = (lead.Client.NamePrefix + " " + lead.Client.NameFirst + " " + lead.Client.NameMiddle + " " + lead.Client.NameLast + " " + lead.Client.NameSuffix).Replace("  ", " ").Trim();
                // The given name, the surname and NameMiddle below are dereferenced directly, so a
                // null part throws and the catch returns an empty form.
                acord80.NamedInsured_GivenName_A = lead.Client.NameFirst.Trim();
                acord80.NamedInsured_Surname_A = lead.Client.NameLast.Trim();
                // Only the first character of the middle name is kept, as the initial.
                if (lead.Client.NameMiddle.Length >= 1)
                    acord80.NamedInsured_OtherGivenNameInitial_A = lead.Client.NameMiddle.Substring(0, 1);

                acord80.NamedInsured_MailingAddress_CityName_A = lead.Client.City;
                acord80.NamedInsured_MailingAddress_LineOne_A = lead.Client.Address;
                acord80.NamedInsured_MailingAddress_LineTwo_A = lead.Client.Address2;
                acord80.NamedInsured_MailingAddress_PostalCode_A = lead.Client.Zip;
                // International clients supply a province instead of a state for the mailing
                // address.
                if (lead.Client.International)
                    acord80.NamedInsured_MailingAddress_StateOrProvinceCode_A = lead.Client.Province;
                else
                    acord80.NamedInsured_MailingAddress_StateOrProvinceCode_A = lead.Client.State;

                // Name Insured (Employer) (3.1)

                acord80.Employer_FullName_A = "";
                // The employer section is always left blank for both insureds.
                acord80.Employer_FullName_B = "";
                acord80.Employer_PhysicalAddress_CityName_A = "";
                acord80.Employer_PhysicalAddress_CityName_B = "";
                acord80.Employer_PhysicalAddress_LineOne_A = "";
                acord80.Employer_PhysicalAddress_LineOne_B = "";
                acord80.Employer_PhysicalAddress_LineTwo_A = "";
                acord80.Employer_PhysicalAddress_LineTwo_B = "";
                acord80.Employer_PhysicalAddress_PostalCode_A = "";
                acord80.Employer_PhysicalAddress_PostalCode_B = "";
                acord80.Employer_PhysicalAddress_StateOrProvinceCode_A = "";
                acord80.Employer_PhysicalAddress_StateOrProvinceCode_B = "";

                // Named Insured (Physical Address)

                acord80.NamedInsured_PhysicalAddress_CityName_A = lead.HO.City;
                // The named insured's physical address is again the property address from lead.HO,
                // while the mailing address above comes from lead.Client.
                acord80.NamedInsured_PhysicalAddress_LineOne_A = lead.HO.Address;
                acord80.NamedInsured_PhysicalAddress_LineTwo_A = lead.HO.Address2;
                acord80.NamedInsured_PhysicalAddress_PostalCode_A = lead.HO.Zip;
                acord80.NamedInsured_PhysicalAddress_StateOrProvinceCode_A = lead.HO.State;

                // Marital status and occupation are copied as entered.
                acord80.NamedInsured_MaritalStatusCode_A = lead.Client.MaritalStatus;
                acord80.NamedInsured_OccupationDescription_A = lead.Client.Occupation;

                // Named Insured (Contact Primary)

                acord80.NamedInsured_Primary_EmailAddress_A = lead.Client.EmailAddress.Replace("<", "").Replace(">", "");
                // The primary phone prefers the home number, then the cell, then the alternate.
                // With a home number, the cell is secondary, or the alternate when there is no
                // cell. With no home number, the cell is primary and the alternate secondary. With
                // neither, the alternate becomes primary with no type indicator. The email above
                // has its angle brackets stripped.
                acord80.NamedInsured_Primary_PhoneNumber_A = lead.Client.PhoneNumber;
                if (!string.IsNullOrWhiteSpace(acord80.NamedInsured_Primary_PhoneNumber_A))
                {
                    acord80.NamedInsured_Primary_HomePhoneIndicator_A = "1";
                    acord80.NamedInsured_Secondary_PhoneNumber_A = lead.Client.PhoneCell;
                    // Only a real cell number gets the cell indicator; the alternate number used
                    // as a fallback carries none.
                    if (!string.IsNullOrWhiteSpace(acord80.NamedInsured_Secondary_PhoneNumber_A))
                        acord80.NamedInsured_Secondary_CellPhoneIndicator_A = "1";
                    else
                        acord80.NamedInsured_Secondary_PhoneNumber_A = lead.Client.PhoneNumberAlt;
                }
                else
                {
                    acord80.NamedInsured_Primary_PhoneNumber_A = lead.Client.PhoneCell;
                    if (!string.IsNullOrWhiteSpace(acord80.NamedInsured_Primary_PhoneNumber_A))
                    {
                        acord80.NamedInsured_Primary_CellPhoneIndicator_A = "1";
                        acord80.NamedInsured_Secondary_PhoneNumber_A = lead.Client.PhoneNumberAlt;
                    }
                    else
                    {
                        // The primary number can still end up blank here if the alternate is empty
                        // too.
                        acord80.NamedInsured_Primary_PhoneNumber_A = lead.Client.PhoneNumberAlt;
                    }
                }

                // The co-applicant name parts are trimmed and, like the applicant's, dereferenced
                // without null checks.
                acord80.NamedInsured_GivenName_B = lead.Client.CoApplicantNameFirst.Trim();
                acord80.NamedInsured_Surname_B = lead.Client.CoApplicantNameLast.Trim();
                if (lead.Client.CoApplicantNameMiddle.Length >= 1)
                    acord80.NamedInsured_OtherGivenNameInitial_B = lead.Client.CoApplicantNameMiddle.Substring(0, 1);

                // A co-applicant counts as present when either trimmed name is non-blank. In that
                // case the applicant's mailing address is copied into slot B and the
                // same-as-applicant indicator is set.
                if (!string.IsNullOrWhiteSpace(acord80.NamedInsured_GivenName_B) || !string.IsNullOrWhiteSpace(acord80.NamedInsured_Surname_B))
                {
                    acord80.NamedInsured_MailingAddress_SameAsApplicantIndicator_A = "1";

                    acord80.NamedInsured_MailingAddress_CityName_B = lead.Client.City;
                    acord80.NamedInsured_MailingAddress_LineOne_B = lead.Client.Address;
                    acord80.NamedInsured_MailingAddress_LineTwo_B = lead.Client.Address2;
                    acord80.NamedInsured_MailingAddress_PostalCode_B = lead.Client.Zip;
                    if (lead.Client.International)
                        acord80.NamedInsured_MailingAddress_StateOrProvinceCode_B = lead.Client.Province;
                    else
                        acord80.NamedInsured_MailingAddress_StateOrProvinceCode_B = lead.Client.State;

                    acord80.NamedInsured_MaritalStatusCode_B = lead.Client.CoApplicantMaritalStatus;
                    acord80.NamedInsured_OccupationDescription_B = lead.Client.CoApplicantOccupation;
                }

                // Personal Policy

                if (lead.HO.underwriting.InsuranceCanceled)
                    acord80.PersonalPolicy_Question_KABCode_A = "Y";
                // The bankruptcy question is Y only when bankruptcy is flagged and
                // CF.GetYearsDifferenceFromYear of BankruptcyYears is 5 or less. Neither this
                // question nor the cancellation question above is ever set to N here.
                if (lead.HO.underwriting.Bankruptcy && CF.GetYearsDifferenceFromYear(lead.HO.underwriting.BankruptcyYears) <= 5)
                    acord80.PersonalPolicy_Question_KAHCode_A = "Y";

                // Policy

                if (CF.IsDate(lead.HO.PolicyEffectiveDate))
                    acord80.Policy_EffectiveDate_A = lead.HO.PolicyEffectiveDate;
                // Full pay sets both the full-pay and insured-payor indicators, a pay plan sets
                // only the insured payor, and mortgage billing sets the mortgagee payor; any other
                // BillTo value sets none.
                if (lead.HO.BillTo == "Insured Full Pay")
                {
                    acord80.Policy_Payment_FullPayIndicator_A = "1";
                    acord80.Policy_Payor_InsuredIndicator_A = "1";
                }
                else if (lead.HO.BillTo == "Insured Pay Plan")
                {
                    acord80.Policy_Payor_InsuredIndicator_A = "1";
                }
                else if (lead.HO.BillTo == "Mortgage Billed")
                {
                    acord80.Policy_Payor_MortgageeIndicator_A = "1";
                }
                // The policy number is always blank.
                acord80.Policy_PolicyNumberIdentifier_A = "";

                // Prior Policy
                if (lead.HO.CurrentlyInsured == "No" || lead.HO.CurrentlyInsured == "N/A" || lead.HO.NewPurchase == "Yes")
                {
                    // No prior coverage wins whenever the home is a new purchase, even if
                    // CurrentlyInsured is Yes, because this branch is tested first. The insurer,
                    // policy number and expiry are then blanked.
                    acord80.PriorCoverage_NoPriorCoverageIndicator_A = "1";
                    acord80.PriorCoverage_InsurerFullName_A = "";
                    acord80.PriorCoverage_PolicyNumberIdentifier_A = "";
                    acord80.PriorCoverage_ExpirationDate_A = "";
                }
                else if (lead.HO.CurrentlyInsured == "Yes")
                {
                    // For a current policy, the expiry date is kept only if it parses as a date;
                    // the carrier and policy number are copied as entered.
                    if (CF.IsDate(lead.HO.PropertyCurrentPolicyExpDate))
                        acord80.PriorCoverage_ExpirationDate_A = lead.HO.PropertyCurrentPolicyExpDate;
                    acord80.PriorCoverage_InsurerFullName_A = lead.HO.CurrentCarrier;
                    acord80.PriorCoverage_PolicyNumberIdentifier_A = lead.HO.CurrentPolicyNumber;
                }

                // Residence Occupancy

                acord80.ResidenceOccupancy_ApartmentCount_A = lead.HO.UnitsInBuilding;

                // A blank BusinessOnPremises leaves the KAZ question unset. "No" answers N, and
                // any other value answers Y; only Daycare and Business also pick a business type.
                if (!string.IsNullOrWhiteSpace(lead.HO.BusinessOnPremises))
                {
                    if (lead.HO.BusinessOnPremises == "No")
                    {
                        acord80.Residential_Question_KAZCode_A = "N";
                    }
                    else
                    {
                        acord80.Residential_Question_KAZCode_A = "Y";
                        if (lead.HO.BusinessOnPremises == "Daycare")
                            acord80.ResidenceOccupancy_BusinessType_DayCareIndicator_A = "1";
                        else if (lead.HO.BusinessOnPremises == "Business")
                            acord80.ResidenceOccupancy_BusinessType_HomeOfficeIndicator_A = "1";
                    }
                }

                // The family count is copied as entered.
                acord80.ResidenceOccupancy_FamilyCount_A = lead.HO.Families;

                // Checked in this order: Vacant first, then Rental or an HO4 form as tenant, then
                // any other non-blank usage as owner. An HO4 form with blank usage still counts as
                // tenant.
                if (lead.HO.UsageType == "Vacant")
                    acord80.ResidenceOccupancy_OccupancyType_VacantIndicator_A = "1";
                else if (lead.HO.UsageType == "Rental" || HO.GetFormTypeAbbreviation(lead.HO.FormType) == "HO4")
                    acord80.ResidenceOccupancy_OccupancyType_TenantIndicator_A = "1";
                else if (!string.IsNullOrWhiteSpace(lead.HO.UsageType))
                    acord80.ResidenceOccupancy_OccupancyType_OwnerIndicator_A = "1";

                if (!string.IsNullOrWhiteSpace(lead.HO.UsageType))
                {
                    // For non-rental usage, the apartment count taken from UnitsInBuilding above
                    // is overwritten with 0, and rented weeks are 0.
                    if (lead.HO.UsageType != "Rental")
                    {
                        acord80.ResidenceOccupancy_ApartmentCount_A = "0";
                        acord80.ResidenceOccupancy_RentedWeekCount_A = "0";
                    }
                    else
                    {
                        // WeeksVacant holds 365 minus the vacant days, and WeeksOccupied divides
                        // that by 7 with integer truncation. For 20 vacant days, 365 - 20 = 345,
                        // and 345 / 7 = 49 rented weeks.
                        string DaysVacant = CF.GetNumbersOnly(lead.HO.underwriting.DaysVacant);
                        int WeeksVacant = 365 - CF.ConvertStringToInteger(DaysVacant);
                        int WeeksOccupied = WeeksVacant / 7;
                        acord80.ResidenceOccupancy_RentedWeekCount_A = String.Format("{0}", WeeksOccupied);
                    }
                }

                // Single family, townhouse, rowhouse, condo and apartment have their own
                // indicators, while the multi-unit types and mobile homes go to Other with the
                // structure type as the description. Unlisted values set nothing, and the rowhouse
                // labels are matched exactly as written, without a space before the parenthesis.
                switch (lead.HO.StructureType)
                {
                    case "Single Family":
                        acord80.ResidenceOccupancy_ResidenceType_DwellingIndicator_A = "1";
                        break;
                    case "Townhouse (End Unit)":
                    case "Townhouse (Center Unit)":
                        acord80.ResidenceOccupancy_ResidenceType_TownhouseIndicator_A = "1";
                        break;
                    case "Rowhouse(End Unit)":
                    case "Rowhouse(Center Unit)":
                        acord80.ResidenceOccupancy_ResidenceType_RowHouseIndicator_A = "1";
                        break;
                    case "Duplex":
                    case "Triplex":
                    case "Quadplex":
                        acord80.ResidenceOccupancy_ResidenceType_OtherDescription_A = lead.HO.StructureType;
                        acord80.ResidenceOccupancy_ResidenceType_OtherIndicator_A = "1";
                        break;
                    case "Condo":
                        acord80.ResidenceOccupancy_ResidenceType_CondominiumIndicator_A = "1";
                        break;
                    case "Apartment":
                        acord80.ResidenceOccupancy_ResidenceType_ApartmentIndicator_A = "1";
                        break;
                    case "Mobile Home":
                        acord80.ResidenceOccupancy_ResidenceType_OtherDescription_A = lead.HO.StructureType;
                        acord80.ResidenceOccupancy_ResidenceType_OtherIndicator_A = "1";
                        break;
                }

                // Secondary and Seasonal are exclusive, and every other non-blank usage, including
                // Rental and Vacant, is reported as primary usage.
                if (lead.HO.UsageType == "Secondary")
                    acord80.ResidenceOccupancy_Usage_SecondaryIndicator_A = "1";
                else if (lead.HO.UsageType == "Seasonal")
                    acord80.ResidenceOccupancy_Usage_SeasonalIndicator_A = "1";
                else if (!string.IsNullOrWhiteSpace(lead.HO.UsageType))
                    acord80.ResidenceOccupancy_Usage_PrimaryIndicator_A = "1";

                // Current Residence

                if (HO.GetFormTypeAbbreviation(lead.HO.FormType) == "HO4")
                    acord80.Residence_Current_RentedIndicator_A = "1";
                else if (!string.IsNullOrWhiteSpace(lead.HO.FormType))
                    acord80.Residence_Current_OwnedIndicator_A = "1";
                // An HO4 form marks the current residence as rented and any other non-blank form
                // as owned. The resident date is the purchase date when that parses as a date.
                if (CF.IsDate(lead.HO.PurchaseDate))
                    acord80.Residence_Current_ResidentDate_A = lead.HO.PurchaseDate;

                // Residence Previous

                if (!string.IsNullOrWhiteSpace(lead.PreviousAddress?.Address))
                {
                    // The previous address is copied only when its first line is non-blank; the
                    // null-conditional check above also covers a lead with no previous address.
                    acord80.Residence_PreviousAddress_LineOne_A = lead.PreviousAddress.Address;
                    acord80.Residence_PreviousAddress_LineTwo_A = lead.PreviousAddress.Address2;
                    acord80.Residence_PreviousAddress_CityName_A = lead.PreviousAddress.City;
                    acord80.Residence_PreviousAddress_StateOrProvinceCode_A = lead.PreviousAddress.State;
                    acord80.Residence_PreviousAddress_PostalCode_A = lead.PreviousAddress.Zip;
                }

                // Residential Coverage

                if (!string.IsNullOrWhiteSpace(lead.HO.AdditionalLawOrdinance))
                {
                    // Law or ordinance coverage is marked as included, with the rebuild percent
                    // from CF.GetNumbersOnly of the entered value.
                    acord80.ResidentialCoverage_BuildingOrdinanceOrLaw_IncludedIndicator_A = "1";
                    acord80.ResidentialCoverage_BuildingOrdinanceOrLaw_RebuildPercent_A = CF.GetNumbersOnly(lead.HO.AdditionalLawOrdinance);
                }

                // The hurricane deductible prefers HurricaneDeductible and falls back to
                // NamedStormDeductible. A value containing "%" is a percent with type Perc, one
                // containing "$" is a flat amount with type Flat, and a value with neither symbol,
                // such as "Excluded", writes no deductible.
                if (!string.IsNullOrWhiteSpace(lead.HO.HurricaneDeductible) || !string.IsNullOrWhiteSpace(lead.HO.NamedStormDeductible))
                {
                    string hurricaneDeds;
                    if (!string.IsNullOrWhiteSpace(lead.HO.HurricaneDeductible))
                        hurricaneDeds = lead.HO.HurricaneDeductible;
                    else
                        hurricaneDeds = lead.HO.NamedStormDeductible;

                    if (hurricaneDeds.Contains("%"))
                    {
                        acord80.ResidentialCoverage_Deductible_NamedHurricanePercent_A = CF.GetNumbersOnly(hurricaneDeds);
                        acord80.ResidentialCoverage_Deductible_NamedHurricaneTypeCode_A = "Perc";
                    }
                    else if (hurricaneDeds.Contains("$"))
                    {
                        acord80.ResidentialCoverage_Deductible_NamedHurricaneAmount_A = CF.GetNumbersAndDecimalOnly(hurricaneDeds);
                        acord80.ResidentialCoverage_Deductible_NamedHurricaneTypeCode_A = "Flat";
                    }
                }

                if (!string.IsNullOrWhiteSpace(lead.HO.AllOtherPerilsDeductible))
                {
                    // The all-other-perils deductible uses the same % versus $ test. "%" is
                    // checked first, so a value containing both symbols is treated as a percent.
                    if (lead.HO.AllOtherPerilsDeductible.Contains("%"))
                    {
                        acord80.ResidentialCoverage_Deductible_BasePercent_A = CF.GetNumbersOnly(lead.HO.AllOtherPerilsDeductible);
                        acord80.ResidentialCoverage_Deductible_BaseTypeCode_A = "Perc";
                    }
                    else if (lead.HO.AllOtherPerilsDeductible.Contains("$"))
                    {
                        acord80.ResidentialCoverage_Deductible_BaseAmount_A = CF.GetNumbersAndDecimalOnly(lead.HO.AllOtherPerilsDeductible);
                        acord80.ResidentialCoverage_Deductible_BaseTypeCode_A = "Flat";
                    }
                }

                if (!string.IsNullOrWhiteSpace(lead.HO.WindHailDeductible))
                {
                    // The wind/hail deductible follows the same rule, with its own percent, amount
                    // and type fields.
                    if (lead.HO.WindHailDeductible.Contains("%"))
                    {
                        acord80.ResidentialCoverage_Deductible_WindHailPercent_A = CF.GetNumbersOnly(lead.HO.WindHailDeductible);
                        acord80.ResidentialCoverage_Deductible_WindHailTypeCode_A = "Perc";
                    }
                    else if (lead.HO.WindHailDeductible.Contains("$"))
                    {
                        acord80.ResidentialCoverage_Deductible_WindHailAmount_A = CF.GetNumbersAndDecimalOnly(lead.HO.WindHailDeductible);
                        acord80.ResidentialCoverage_Deductible_WindHailTypeCode_A = "Flat";
                    }
                }

                if (!string.IsNullOrWhiteSpace(lead.HO.EarthquakeDeductible))
                {
                    // Earthquake deductibles set only the percent or the amount, with no type
                    // code.
                    if (lead.HO.EarthquakeDeductible.Contains("%"))
                        acord80.ResidentialCoverage_Earthquake_DeductiblePercent_A = CF.GetNumbersOnly(lead.HO.EarthquakeDeductible);
                    else if (lead.HO.EarthquakeDeductible.Contains("$"))
                        acord80.ResidentialCoverage_Earthquake_DeductibleAmount_A = CF.GetNumbersAndDecimalOnly(lead.HO.EarthquakeDeductible);
                }

                // Coverages A to D are copied as entered, while E and F go through
                // CF.GetNumbersOnlyOrReturnEmpty.
                acord80.ResidentialCoverage_Dwelling_LimitAmount_A = lead.HO.CoverageA;
                acord80.ResidentialCoverage_OtherStructures_LimitAmount_A = lead.HO.CoverageB;
                acord80.ResidentialCoverage_PersonalProperty_LimitAmount_A = lead.HO.CoverageC;
                acord80.ResidentialCoverage_LossofUse_LimitAmount_A = lead.HO.CoverageD;
                acord80.ResidentialCoverage_PersonalLiability_EachOccurrenceLimitAmount_A = CF.GetNumbersOnlyOrReturnEmpty(lead.HO.CoverageE);
                acord80.ResidentialCoverage_MedicalPayments_EachPersonLimitAmount_A = CF.GetNumbersOnlyOrReturnEmpty(lead.HO.CoverageF);

                if (lead.HO.EquipmentBreakdown)
                    acord80.ResidentialCoverage_EquipmentBreakdown_YesIndicator_A = "1";
                if (!string.IsNullOrWhiteSpace(lead.HO.FungusMold))
                {
                    // A fungus/mold value of exactly "$0" excludes both liability and property
                    // damage; any other non-blank value sets both limits to the same converted
                    // amount.
                    if (lead.HO.FungusMold == "$0")
                    {
                        acord80.ResidentialCoverage_FungusAndMould_ExcludeLiabilityIndicator_A = "1";
                        acord80.ResidentialCoverage_FungusAndMould_ExcludePropertyDamageIndicator_A = "1";
                    }
                    else
                    {
                        acord80.ResidentialCoverage_FungusAndMould_LiabilityLimit_A = CF.GetNumbersAndDecimalOnly(lead.HO.FungusMold);
                        acord80.ResidentialCoverage_FungusAndMould_PropertyLimit_A = CF.GetNumbersAndDecimalOnly(lead.HO.FungusMold);
                    }
                }
                if (lead.HO.IdentityTheft)
                    acord80.ResidentialCoverage_IdentityFraudExpense_IncludedIndicator_A = "1";
                // Loss assessment is written only for a non-blank value other than "$0".
                if (!string.IsNullOrWhiteSpace(lead.HO.LossAssessment) && lead.HO.LossAssessment != "$0")
                    acord80.ResidentialCoverage_LossAssessment_LimitAmount_A = CF.GetNumbersAndDecimalOnly(lead.HO.LossAssessment);
                if (lead.HO.RefrigeratedContents)
                    acord80.ResidentialCoverage_RefrigeratedFoodProducts_IncludedIndicator_A = "1";
                if (lead.HO.OptionalPersonalPropertyReplacementCost)
                    acord80.ResidentialCoverage_ReplacementCostContents_IncludedIndicator_A = "1";
                if (lead.HO.SinkholeCoverage)
                    acord80.ResidentialCoverage_SinkHoleCollapse_IncludedIndicator_A = "1";
                // Water backup is marked as included when selected, with a limit only when an
                // amount is given.
                if (lead.HO.WaterBackup)
                {
                    acord80.ResidentialCoverage_WaterBackupOfSewerAndDrains_IncludedIndicator_A = "1";
                    if (!string.IsNullOrWhiteSpace(lead.HO.WaterBackupAmount))
                        acord80.ResidentialCoverage_WaterBackupOfSewerAndDrains_LimitAmount_A = CF.GetNumbersAndDecimalOnly(lead.HO.WaterBackupAmount);
                }

                // Any of the three wind-related deductibles set to "Excluded" marks the windstorm
                // exclusion. Those values write no deductible above because they contain neither
                // "%" nor "$".
                if (lead.HO.HurricaneDeductible == "Excluded" || lead.HO.WindHailDeductible == "Excluded" || lead.HO.NamedStormDeductible == "Excluded")
                    acord80.ResidentialCoverage_WindstormExclusion_YesIndicator_A = "1";

                // Residential Location

                if (lead.HO.WithinCityLimits)
                    acord80.ResidentialLocation_RiskLocation_InCityLimitsIndicator_A = "1";
                // The in-city-limits and protected-subdivision indicators are only ever set to 1
                // and are left unset otherwise.
                if (lead.HO.ProtectedSubdivision)
                    acord80.ResidentialLocation_RiskLocation_InProtectedSuburbIndicator_A = "1";

                // Residential Structure

                acord80.ResidentialStructure_Fireplace_HearthCount_A = "0";
                // Hearth and prefabricated counts are always 0; the chimney count comes from
                // Fireplaces.
                acord80.ResidentialStructure_Fireplace_PrefabricatedCount_A = "0";

                acord80.ResidentialStructure_Fireplace_ChimneyCount_A = CF.GetNumbersOnly(lead.HO.Fireplaces);

                // The wood-stove insert count is taken from Stoves only when a wood-burning stove
                // is flagged, and is 0 otherwise.
                if (lead.HO.WoodBurningStove)
                    acord80.ResidentialStructure_Fireplace_WoodStoveInsertCount_A = CF.GetNumbersOnly(lead.HO.Stoves);
                else
                    acord80.ResidentialStructure_Fireplace_WoodStoveInsertCount_A = "0";

                // The garage area is that of the first garage whose Type does not contain
                // "Carport"; if every entry is a carport, the area stays unset. Each Type is read
                // with Contains, so a null Type throws into the catch.
                if (lead.HO.GarageList.Count >= 1)
                {
                    Garages garage = lead.HO.GarageList.FirstOrDefault(x => !x.Type.Contains("Carport"));

                    if (garage != null)
                        acord80.ResidentialStructure_GarageArea_A = garage.SquareFeet;
                }

                // A value containing "Gate" answers ABA with Y and names the subdivision as the
                // gated community; any other non-blank value answers N. A separate "24 hr"
                // substring adds manned security whatever the gate answer is.
                if (!string.IsNullOrWhiteSpace(lead.HO.GatedCommunity))
                {
                    if (lead.HO.GatedCommunity.Contains("Gate"))
                    {
                        acord80.ResidentialStructure_GatedCommunityName_A = lead.HO.Subdivision;
                        acord80.Residential_Question_ABACode_A = "Y";
                    }
                    else
                    {
                        acord80.Residential_Question_ABACode_A = "N";
                    }

                    if (lead.HO.GatedCommunity.Contains("24 hr"))
                        acord80.ResidentialStructure_RatingCredit_MannedSecurityIndicator_A = "1";
                }

                // "None" marks no primary heat and no oil tank. A source containing "Oil" is
                // reported as Heating Oil, with a tank location taken from the exact strings
                // below. Any other non-blank source is reported as entered, with no oil tank.
                if (lead.HO.PrimaryHeatSource == "None")
                {
                    acord80.ResidentialStructure_HeatingUnit_NoPrimaryHeatIndicator_A = "1";
                    acord80.ResidentialStructure_OilStorageTank_NoIndicator_A = "1";
                }
                else if (!string.IsNullOrWhiteSpace(lead.HO.PrimaryHeatSource))
                {
                    if (lead.HO.PrimaryHeatSource.Contains("Oil"))
                    {
                        acord80.ResidentialStructure_HeatingUnit_PrimaryHeatSource_A = "Heating Oil";

                        if (lead.HO.PrimaryHeatSource == "Oil tank located inside")
                        {
                            // An indoor tank counts as sitting on a masonry floor unless the
                            // foundation step above marked the foundation as open.
                            if (acord80.Construction_Foundation_OpenIndicator_A == "1")
                                acord80.ResidentialStructure_OilStorageTank_IndoorsAboveGroundIndicator_A = "1";
                            else
                                acord80.ResidentialStructure_OilStorageTank_IndoorsAboveGroundMasonryFloorIndicator_A = "1";
                        }
                        else if (lead.HO.PrimaryHeatSource == "Oil tank located outside underground")
                        {
                            acord80.ResidentialStructure_OilStorageTank_OutdoorsBelowGroundIndicator_A = "1";
                        }
                        else if (lead.HO.PrimaryHeatSource == "Oil tank located outside above ground")
                        {
                            acord80.ResidentialStructure_OilStorageTank_OutdoorsAboveGroundIndicator_A = "1";
                        }
                    }
                    else
                    {
                        acord80.ResidentialStructure_HeatingUnit_PrimaryHeatSource_A = lead.HO.PrimaryHeatSource;
                        acord80.ResidentialStructure_OilStorageTank_NoIndicator_A = "1";
                    }
                }
                // Runs after the block above and rewrites the heat source for every value not
                // containing "Oil", including "None" and null. "None" is written as the source, a
                // null source writes null, and oil sources keep "Heating Oil".
                if (lead.HO.PrimaryHeatSource?.Contains("Oil") != true)
                    acord80.ResidentialStructure_HeatingUnit_PrimaryHeatSource_A = lead.HO.PrimaryHeatSource;
                // The form type code is the abbreviation from HO.GetFormTypeAbbreviation, the same
                // value compared with "HO4" in the occupancy and residence steps.
                if (!string.IsNullOrWhiteSpace(lead.HO.FormType))
                    acord80.ResidentialStructure_PolicyForm_FormTypeCode_A = HO.GetFormTypeAbbreviation(lead.HO.FormType);
                if (CF.IsDate(lead.HO.PurchaseDate))
                    acord80.ResidentialStructure_PurchaseDate_A = lead.HO.PurchaseDate;
                if (!string.IsNullOrWhiteSpace(lead.HO.PurchasePrice))
                    acord80.ResidentialStructure_PurchasePriceAmount_A = CF.GetNumbersAndDecimalOnly(lead.HO.PurchasePrice);
                // The non-smoker credit is set whenever Smokers is false.
                if (!lead.HO.Smokers)
                    acord80.ResidentialStructure_RatingCredit_NonSmokerIndicator_A = "1";
                if (lead.HO.underwriting.Deadbolts)
                    acord80.ResidentialStructure_Security_DoorLockDeadboltIndicator_A = "1";
                // Occupied daily applies to primary usage, or to a rental whose CF.GetNumbersOnly
                // vacant-day value equals "0".
                if (lead.HO.UsageType == "Primary" || (lead.HO.UsageType == "Rental" && CF.GetNumbersOnly(lead.HO.underwriting.DaysVacant) == "0"))
                    acord80.ResidentialStructure_Security_OccupiedDailyIndicator_A = "1";
                // Unless the property is flagged as not visible, both visibility indicators are
                // set together.
                if (!lead.HO.underwriting.NotVisible)
                {
                    acord80.ResidentialStructure_Security_VisibleToNeighboursIndicator_A = "1";
                    acord80.ResidentialStructure_Security_VisibleFromRoadIndicator_A = "1";
                }
                // Any non-blank miles-to-coast value sets the tidal-water indicator, with the
                // distance from CF.GetNumbersAndDecimalOnly.
                if (!string.IsNullOrWhiteSpace(lead.HO.MilesToCoast))
                {
                    acord80.ResidentialStructure_TidalWaterMilesIndicator_A = "1";
                    acord80.ResidentialStructure_TidalWaterDistance_A = CF.GetNumbersAndDecimalOnly(lead.HO.MilesToCoast);
                }
                acord80.ResidentialStructure_TotalLivingArea_A = lead.HO.SquareFeet;
                // Basement area is 0 for any known non-basement foundation and stays unset for a
                // basement or a blank type.
                if (lead.HO.FoundationType != "Basement" && !string.IsNullOrWhiteSpace(lead.HO.FoundationType))
                    acord80.ResidentialStructure_BasementArea_A = "0";

                // Residential Question

                if (lead.HO.underwriting.MoreThan5Acres)
                    acord80.Residential_Question_AAHCode_A = "Y";
                else
                    acord80.Residential_Question_AAHCode_A = "N";

                // These questions (AAH above, then KBA, KBD, KBE, KBG and KBH) are always
                // answered: Y when the flag is set and N otherwise.
                if (lead.HO.underwriting.DomesticEmployee)
                    acord80.Residential_Question_KBACode_A = "Y";
                else
                    acord80.Residential_Question_KBACode_A = "N";
                // Exotic animals also answer KBC with Y, and the description goes into the first
                // animal-type slot the dog step left empty. With two dogs already recorded, it is
                // not written.
                if (lead.HO.underwriting.ExoticAnimals)
                {
                    acord80.Residential_Question_KBCCode_A = "Y";

                    if (string.IsNullOrWhiteSpace(acord80.AnimalExposure_AnimalTypeCode_A))
                        acord80.AnimalExposure_AnimalTypeCode_A = lead.HO.underwriting.ExoticAnimalDesc;
                    else if (string.IsNullOrWhiteSpace(acord80.AnimalExposure_AnimalTypeCode_B))
                        acord80.AnimalExposure_AnimalTypeCode_B = lead.HO.underwriting.ExoticAnimalDesc;
                }
                // KBC becomes N only when neither dogs nor exotic animals set it to Y.
                if (string.IsNullOrWhiteSpace(acord80.Residential_Question_KBCCode_A))
                    acord80.Residential_Question_KBCCode_A = "N";

                if (lead.HO.underwriting.FireViolations)
                    acord80.Residential_Question_KBDCode_A = "Y";
                else
                    acord80.Residential_Question_KBDCode_A = "N";
                if (lead.HO.underwriting.ForSale)
                    acord80.Residential_Question_KBECode_A = "Y";
                else
                    acord80.Residential_Question_KBECode_A = "N";

                if (lead.HO.underwriting.Trampoline)
                    acord80.Residential_Question_KBGCode_A = "Y";
                else
                    acord80.Residential_Question_KBGCode_A = "N";
                if (lead.HO.underwriting.PropertyConverted)
                    acord80.Residential_Question_KBHCode_A = "Y";
                else
                    acord80.Residential_Question_KBHCode_A = "N";

                // Swimming Pool

                if (!string.IsNullOrWhiteSpace(lead.HO.Pool) && lead.HO.Pool != "None")
                {
                    // Any pool whose description contains "Above Ground" is above ground, and
                    // every other pool is in-ground. A fence and a screened enclosure both count
                    // as approved fencing.
                    if (lead.HO.Pool.Contains("Above Ground"))
                        acord80.SwimmingPool_AboveGroundIndicator_A = "1";
                    else
                        acord80.SwimmingPool_InGroundIndicator_A = "1";
                    if (lead.HO.PoolFence || lead.HO.PoolScreenedEnclosure)
                        acord80.SwimmingPool_ApprovedFenceIndicator_A = "1";
                    if (lead.HO.PoolDivingboardSlide)
                        acord80.SwimmingPool_DivingBoardIndicator_A = "1";
                }
                else
                {
                    // A blank pool value or "None" marks no pool.
                    acord80.SwimmingPool_NoIndicator_A = "1";
                }
            }
            catch (Exception er)
            {
                // Any exception above is logged with the form id and its message, and the partly
                // filled object is dropped for an empty one, so the caller gets a blank form
                // rather than an exception.
                Logging.writeLog("Error while getting ACORD " + AcordFormIdExtensions.ToString(AcordFormId.Form_80) + ": " + er.Message, LogFileName);
                acord80 = new Acord80Fields();
            }

            // Returns either the mapped fields or, after a failure, the empty object created in
            // the catch.
            return acord80;
        }
    }
}
