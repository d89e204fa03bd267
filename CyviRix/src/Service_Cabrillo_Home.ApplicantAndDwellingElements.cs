/*
 * Builds the applicant and dwelling parts of an XML request with LINQ to XML, as fragments that
 * callers elsewhere in the partial class place into the full document. Each method reads fields
 * shared across the class, such as policy-form flags (MHO, MDP, HO6, DP3), state flags (FL, NC,
 * NY, SC, TX) and answer strings, and returns an XElement or null. Null is ignored when passed as
 * XElement content, so returning null leaves that child out of its parent.
 * CreateDwellingLineBusiness is the main entry point: it picks one of three layouts and calls most
 * of the other builders to fill in the Dwell node and the coverage list.
 */
using CyviRix.Automation;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Xml = System.Xml;

namespace CyviRix
{
    internal partial class Service_Cabrillo_Home : ServicePropertyCarrier

    {
        /// <summary>
        /// Always returns an OtherGivenName element, so the node is present even when no middle
        /// name is known. Only the first character is sent, so "Marie" becomes "M". A null or empty
        /// middle name gives an element with empty CDATA instead.
        /// </summary>
        private XElement CreateMiddleName()
        {
            if (!string.IsNullOrEmpty(client.NameMiddle))
            {
                return new XElement("OtherGivenName", new XCData(client.NameMiddle.Substring(0,1)));
            }
            else
            {
                return new XElement("OtherGivenName", new XCData(""));
            }
        }
        /////////////////// Communications
        private XElement CreateCommunications(string phone = "", string email = "")
        {
            // Outside Florida no Communications node is built, and the caller gets null.
            if (FL == false)
                return null; // UW Requested Use API to Build for Other States

            // Returns null here only when all three form flags are set together; any other
            // combination goes on to build the node.
            if (HO3 && DP3 && HO6)
                return null;

            // Phone and email are each null when blank. The container is passed through
            // CreateNodeIfNotBlank together with that list.
            return CreateNodeIfNotBlank("Communications", new List<XElement>() { CreatePhone(phone), CreateEmail(email) });
        }
        private XElement CreatePhone(string phone)
        {
            // Null, empty or whitespace-only input gives null, so no PhoneInfo is added.
            if (string.IsNullOrWhiteSpace(phone))
                return null;

            // The number is first passed through CF.GetNumbersOnly, and the resulting text is
            // wrapped in CDATA under PhoneInfo/PhoneNumber.
            return new XElement("PhoneInfo",
                      new XElement("PhoneNumber", new XCData(CF.GetNumbersOnly(phone))));
        }
        private XElement CreateEmail(string email)
        {
            // Whitespace-only addresses count as blank here. A non-blank address is sent exactly
            // as given, without trimming.
            if (string.IsNullOrWhiteSpace(email))
                return null;
            return new XElement("ElectronicMailAddress", new XCData(email));
        }

        /////////////////// Credit Score
        private XElement CreateCreditReport()
        {
            // For MHO the authorization comes from the orderCredit field. Every other form sends a
            // fixed "false" authorization plus a "no" QuoteOrderOverrideInd. Both layouts pass the
            // estimated score through CreateNodeIfNotBlank.
            if (MHO)
            {
                return new XElement("CreditReport",
                            new XElement("InsuredAuthorization", new XCData(orderCredit)),
                            CreateNodeIfNotBlank("EstimatedCreditScore", creditScore));
            }
            else
            {
                return new XElement("CreditReport",
                            new XElement("InsuredAuthorization", new XCData("false")),
                            new XElement("QuoteOrderOverrideInd", new XCData("no")),
                            CreateNodeIfNotBlank("EstimatedCreditScore", creditScore));
            }
            

        }

        ///////////////////// DwellSurplus
        private XElement CreateDwellingSurplus()
        {
            // Only Texas gets this Dwelling fragment, which holds just the pool-fence answer. For
            // every other state the method returns null and adds nothing.
            if (TX)
            {
                return new XElement("Dwelling",
                            new XElement("SwimmingPool",
                                new XElement("FencedInd", new XCData(surplusPoolFenced))));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// BirthDt is always written, even when dateOfBirth is empty. The XCData constructor throws
        /// on a null string, so dateOfBirth must not be null. The other person fields pass through
        /// CreateNodeIfNotBlank, and the email party info from CreateGeneralPartyInfoEmail is added
        /// after PersonInfo.
        /// </summary>
        private XElement CreateInsuredOrPrincipalInfo()
        {
            return new XElement("InsuredOrPrincipalInfo",
                      new XElement("InsuredOrPrincipalRoleCd", new XCData("Insured")),
                      new XElement("PersonInfo",
                          CreateNodeIfNotBlank("Commerce", commerce),
                          CreateNodeIfNotBlank("InsuredType", insuredType),
                          new XElement("BirthDt", new XCData(dateOfBirth)),
                          CreateNodeIfNotBlank("MaritalStatusCd", maritalStatus)),
                      CreateGeneralPartyInfoEmail());
        }
        ///////////////////////////////Dwell Line Business Start
        private XElement CreateDwellingLineBusiness()
        {
            // MHO is tested before MDP, so a quote with both flags set takes this first layout.
            // Any form that is neither gets the DwellFireLineBusiness layout in the final branch.
            // Arguments are written in the order given, so the order of the children in each
            // branch is the order they appear in the output.
            if (MHO)
            {
                // Mobile-home layout. CreatePerils returns null for MHO, so no Perils node appears
                // here. PP is written twice: once with the coverageC limit and once with the
                // coverageCPct limit code. The AS limit of "1000", the "no" on 9972 and the WATR
                // count of "0" are fixed values, not user input.
                return new XElement("HomeLineBusiness",
                        new XElement("ExcludeWindCoverageInd", new XCData(excludeWind)),
                        CreatePerils(),
                        new XElement("Dwell",
                            new XElement("PolicyTypeCd", new XCData(formType)),
                            new XElement("PurchaseDt", new XCData(purchaseDate)),
                            CreateNodeIfNotBlank("MonthsOccupiedPerYear", monthsOccupied),
                            CreateNodeIfNotBlank("RentalTermCd", rentalTerm),
                            CreateConstructionMH(),
                            CreateDwellOccupancy(),
                            CreateBldgProtectionMH(),
                            CreateMobileHomeDetails()),
                        CreateCoveragesWithLimit("DWELL", coverageA),
                        CreateCoveragesWithLimit("AS","1000"),
                        CreateOtherStructures("OS", coverageB, coverageBPct),
                        CreateCoveragesWithLimit("PP", coverageC),
                        CreateCoveragesWithLimitCd("PP", coverageCPct),
                        CreateCoveragesWithLimit("LIAB", coverageE),
                        CreateCoveragesWithLimit("MEDPY", coverageF),
                        CreateCoveragesWithDeductible("AOP", allOtherPerils),
                        CreateCoveragesWithDeductible("HURR", hurricaneDeductible),
                        CreateCoveragesWithLimit("ANIMA", animalLiability),
                        CreateCoveragesWithInclude("WBUSO", waterBackup),
                        CreateCoveragesWithInclude("PPRC", optionalPersonalPropertyReplacementCost),
                        CreateCoveragesWithInclude("9971", stormShutters),
                        CreateCoveragesWithInclude("9972", "no"),
                        CreateCoveragesWithDeductible("IWL", iwl),
                        CreateCoveragesWithSPXCount("WATR", "0"),
                        CreateFloodCoverageWithInclude());


            }
            else if (MDP)
            {
                // MDP layout. Perils is emitted here because CreatePerils only drops it for MHO.
                // OS is sent as a fixed "10%", and LIAB uses the combined coverageEF value instead
                // of coverageE. The Dwell node shares the mobile-home construction, protection and
                // park-detail builders with the MHO branch.
                return new XElement("HomeLineBusiness",
                        new XElement("ExcludeWindCoverageInd", new XCData(excludeWind)),
                        CreatePerils(),
                        new XElement("Dwell", 
                            new XElement("PolicyTypeCd", new XCData(formType)),
                            new XElement("PurchaseDt", new XCData(purchaseDate)),
                            CreateNodeIfNotBlank("MonthsOwnerOccupiedPerYear", monthsOccupied),
                            CreateNodeIfNotBlank("NumberOccupants", numberOfOccupants),
                            CreateConstructionMH(),
                            CreateDwellOccupancy(),
                            CreateBldgProtectionMH(),
                            CreateMobileHomeDetails()),
                        CreateCoveragesWithLimit("DWELL", coverageA),
                        CreateCoveragesWithLimit("OS", "10%"),
                        CreateCoveragesWithLimit("PP", coverageC),
                        CreateCoveragesWithLimit("LIAB", coverageEF),
                        CreateCoveragesWithDeductible("AOP", allOtherPerils),
                        CreateCoveragesWithDeductible("HURR", hurricaneDeductible),
                        CreateCoveragesWithLimit("MOLD1", fungusMold),
                        CreateCoveragesWithLimit("MOLD2", fungusMold2));
            }
            else
            {
                // Default layout for every form other than MHO and MDP. ExcludeWindCoverageInd
                // goes through CreateNodeIfNotBlank here, not a fixed CDATA element. The Dwell
                // node can hold two Credits children: one from CreateWindMitCredits (NC, NY, SC
                // and TX only) and one from CreateAutoPolicyCredits (always). WBUSO and ANIMA each
                // appear through two separate builders, one for a limit and one for an include
                // flag.
                return new XElement("DwellFireLineBusiness",
                        CreateNodeIfNotBlank("ExcludeWindCoverageInd", excludeWind),
                        new XElement("Dwell",
                            new XElement("PolicyTypeCd", new XCData(formType)),
                            new XElement("PurchaseDt", new XCData(purchaseDate)),
                            CreateNodeIfNotBlank("FirstTimeBuyer", firstTimeOwner),
                            CreateNodeIfNotBlank("YearWaterHeaterReplacement", ho.WaterHeaterYear),
                            CreateNodeIfNotBlank("Rented", rented),
                            CreateNodeIfNotBlank("RentalLength", rentalLength),
                            CreateNodeIfNotBlank("RentalTermCd", rentalTerm),
                            CreateNodeIfNotBlank("NumberOfNightsRented", numberOfNightsRented),
                            CreateWindMitCredits(),
                            CreateUnitsInFirewall(unitsInFirewall),
                            new XElement("NumberOfStories", new XCData(stories)),
                            CreateNodeIfNotBlank("LocationStory", floor),
                            CreateNodeIfNotBlank("MonthsOccupiedPerYear", monthsOccupied),
                            CreateNodeIfNotBlank("HOA", hoa),
                            new XElement("SPXRoofAge", new XCData(roofage)),
                            CreateConstruction(),
                            CreateBldgProtection(),
                            CreateDwellOccupancy(),
                            CreateDwellInspectionValuation(),
                            CreateNodeIfNotBlank("LiabilityLimit", priorLiability),
                            CreateLot(),
                            CreateSecuredBuilding(),
                            CreateNodeIfNotBlank("AMSLElevationInFeet", FloodC2AFeet),
                            CreateAutoPolicyCredits()),
                        CreateWindMitigation(),
                        CreateCoveragesWithLimit("DWELL", coverageA),
                        CreateOtherStructures("OS",coverageB,coverageBPct),
                        CreateCoveragesWithLimit("PP", coverageC),
                        CreateCoveragesWithLimit("LOU", coverageD),
                        CreateCoveragesWithLimit("LIAB", coverageE),
                        CreateCoveragesWithLimit("MEDPY", coverageF),
                        CreateCoveragesWithDeductible("AOP", allOtherPerils),
                        CreateCoveragesWithDeductible("HURR", hurricaneDeductible),
                        CreateCoveragesWithDeductible("WIND", wind),
                        CreateCoveragesWithDeductible("HAIL", windHailDeductible),
                        CreateCoveragesWithDeductible("WATR", waterDeductible),
                        CreateCoveragesWithInclude("WD", waterLimitVal),
                        CreateCoveragesWithInclude("WDE", waterDamageExclusion),
                        CreateCoveragesWithInclude("THEFT", theft),
                        CreateCoveragesWithLimit("LAC", lossAssessment),
                        CreateCoveragesWithLimit("MOLD", fungusMold),
                        CreateCoveragesWithLimit("ISLJ", jewelry),
                        CreateCoveragesWithLimit("ISLG", gold),
                        CreateCoveragesWithLimit("QUAKE", earthquakeDeductible),
                        CreateCoveragesWithInclude("RCPP", optionalPersonalPropertyReplacementCost),
                        CreateCoveragesWithInclude("IRCD", increaseReplacementCostOnDwelling),
                        CreateCoveragesWithInclude("SPECPP", specPP),
                        CreateCoveragesWithInclude("IDTHEFT", identityTheft),
                        CreateCoveragesWithInclude("PERSINJ", personalInjuryCoverage),
                        CreateCoveragesWithInclude("SINK", sinkhole),
                        CreateCoveragesWithLimit("WBUSO", waterBackupAmount),
                        CreateWBUSOWithLimitandInclude("WBUSO", waterBackup),
                        CreateCoveragesWithInclude("EBC", equipmentBreakdown),
                        CreateCoveragesWithInclude("BULC", serviceLine),
                        CreateCoveragesWithInclude("DOGLIAB", dogLiability),
                        CreateCoveragesWithLimit("ANIMA",animalLiability),
                        CreateCoveragesWithInclude("ANIMA", animalLiabilityExclude),
                        CreateCoveragesWithInclude("HARBOR", harborMasterPackage),
                        CreateCoveragesWithInclude("WINDHAILEXC", windHailExc),
                        CreateCoveragesWithInclude("RPP", refrigeratedContents),
                        CreateCoveragesWithInclude("RSPSE", roofLossACV),
                        CreateGolfCartCoverage(),
                        CreateFloodCoverageWithInclude(),
                        CreateCoverageOL(),
                        CreateCoverageSE());
            }
        }

        /// <summary>
        /// The comparison with "Yes" is exact and case-sensitive, so "yes" or "YES" takes the
        /// shorter branch. The lowercased answer is what gets sent, so "Yes" becomes "yes".
        /// autoPolicyWithinAgency must not be null, because both branches call ToLower on it.
        /// </summary>
        private XElement CreateAutoPolicyCredits()
        {
            if (autoPolicyWithinAgency == "Yes")
            {
                // When the answer is "Yes", an AccountDiscount block is added as well. Its company
                // name and policy number are fixed literal texts, not values read from the
                // applicant.
                return new XElement("Credits", new XElement("AutoPolicy", new XCData(autoPolicyWithinAgency.ToLower())), new XElement("AccountDiscount", new XElement("CompanyName", new XCData("Enter Company Name")), new XElement("PolicyNumber", new XCData("Enter Number"))));
            }
            else
            {
                return new XElement("Credits", new XElement("AutoPolicy", new XCData(autoPolicyWithinAgency.ToLower())));
            }
        }

        private XElement CreateGolfCartCoverage()
        {
            // A blank golf-cart count leaves out the MGCPL coverage entirely. Otherwise the count
            // text is sent as given in NumCarts.
            if (string.IsNullOrWhiteSpace(golfCart))
            {
                return null;
            }
            else
            {
                return new XElement("Coverage", new XElement("CoverageCd", new XCData("MGCPL")),
                                            new XElement("NumCarts", new XCData(golfCart)));
            }
        }


        /// <summary>
        /// The branches are tested in order, and the first state that matches wins. Every
        /// state-specific credit shape is returned under the same Credits element name.
        /// </summary>
        private XElement CreateWindMitCredits()
        {
            if (NC)
            {


                // North Carolina sends the IBHS value when it is not blank, the opening-protection
                // answer, and a fixed "None" discount type.
                return new XElement("Credits",
                            CreateNodeIfNotBlank("IBHS", IBHS),
                            new XElement("WindowProtection", new XCData(openingProtection)),
                            new XElement("AccountDiscount", new XElement("TypeOrAmt", new XCData("None"))));
            }
            else if (NY)
            {
                // New York sends only fixed "no" values. None of the applicant's answers are used
                // here.
                return new XElement("Credits",
                            new XElement("LaminatedGlass", new XCData("no")),
                            new XElement("StormShutters", new XCData("no")),
                            new XElement("AccountDiscount", new XElement("TypeOrAmt", new XCData("no")))
                            );
            }
            else if (SC)
            {
                // South Carolina pairs the opening-protection answer with buildingCodeDiscount.
                return new XElement("Credits",
                            new XElement("WindowProtection", new XCData(openingProtection)),
                            new XElement("BuildingCode", new XCData(buildingCodeDiscount)));
            }

            else if (TX)
            {
                // Texas sends a fixed WPI8 value of "11". Both IBHS and WindowProtection go
                // through CreateNodeIfNotBlank, so either can be left out.
                return new XElement("Credits",
                            CreateNodeIfNotBlank("IBHS", IBHS),
                            new XElement("WPI8", new XCData("11")),
                            CreateNodeIfNotBlank("WindowProtection", openingProtection));
            }
            else
            {
                // Any other state writes a log line to LogFileName and adds no wind-mitigation
                // credits.
                Logging.writeLog("Created without Wind Mit Credits", LogFileName);
                return null;
            }
        }

        private XElement CreatePerils()
        {
            // Only MHO leaves Perils out. The MDP layout calls this method and gets the fixed
            // FIRECVM value. The default layout never calls it.
            if (MHO)
            {
                return null;
            }
            else
            {
                return new XElement("Perils", new XCData("FIRECVM"));
            }
        }

        private XElement CreateUnitsInFirewall(string Units)
        {
            // IsNullOrEmpty is used here, unlike the whitespace checks elsewhere, so a string of
            // spaces still produces a FireProtection node with that text.
            if (!string.IsNullOrEmpty(Units))
            {
                return new XElement("FireProtection",
                                            new XElement("NumUnitsInDivision", new XCData(Units)));
            }
            else
            { return null; }
        }

        /// <summary>
        /// YearBuilt, ConstructionCd, the roofing pair, BldgArea, PrimaryHeatingCd and
        /// SPXStructureCd are always written. Their source fields must not be null, because XCData
        /// rejects null text. The rest are optional nodes, plus the firewall flag, which depends on
        /// the structure type.
        /// </summary>
        private XElement CreateConstruction()
        {
            return new XElement("Construction",
                       new XElement("YearBuilt", new XCData(ho.YearBuilt)),
                       CreateNodeIfNotBlank("FiberCementSidingInd", cementSiding),
                       CreateNodeIfNotBlank("FoundationCd", foundation),
                       CreateNodeIfNotBlank("CrawlspaceTypeCd", crawlSpaceType),
                       CreateNodeIfNotBlank("FloodFoundationCd", floodFoundation),
                       new XElement("ConstructionCd", new XCData(construction)),
                       new XElement("RoofingMaterial",
                           new XElement("RoofMaterialCd", new XCData(roofMaterial)),
                           new XElement("RoofShapeCd", new XCData(roofShape))),
                       CreateBldgArea() ?? new XElement("BldgArea", new XElement("NumUnits", new XCData(ho.SquareFeet))),
                       CreateNodeIfNotBlank("PlumbingSupplyLineMaterial", plumbingSupplyLineMaterial),
                       CreateNodeIfNotBlank("PlumbingDrainLineMaterial", plumbingDrainLineMaterial),
                       CreateNodeIfNotBlank("PolybutelyneInd", polybutylene),
                       CreateNodeIfNotBlank("PexPlumbing", pexPlumbing2001Prior),
                       CreateNodeIfNotBlank("IneligibleElectricPanelInd", ineligibleElectric),
                       new XElement("PrimaryHeatingCd", new XCData(primaryHeatSource)),
                       new XElement("SPXStructureCd", new XCData(structureType)),
                       CreateNodeIfNotBlank("WaterHeaterType", waterHeaterType),
                       CreateNodeIfNotBlank("WaterHeaterLocation", waterHeaterLocation),
                       CreateNodeIfNotBlank("OilTank", oilTank),
                       CreateNodeIfNotBlank("PropaneTank", propaneTank),
                       CreateNodeIfNotBlank("ExteriorFinish", exteriorFinish),
                       CreateNodeIfNotBlank("Basement", basementFinished),
                       CreateNodeIfNotBlank("CoveredPorchInd", coveredporch),
                       CreateNodeIfNotBlank("ComplexId", complex),
                       CreateFireWallInd(structureType));
        }
        private XElement CreateBldgArea()
        {
            // Returns the area element for a Florida HO6, or for any SC or TX quote. For example,
            // a Florida HO3 gets null here, and CreateConstruction falls back to building the
            // element itself.
            if ((FL && HO6) || SC || TX)
            {
                return new XElement("BldgArea",
                                        new XElement("NumUnits", new XCData(ho.SquareFeet)));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Construction for both mobile-home layouts. ConstructionCd is a fixed "1", and
        /// roofMaterial goes out as RoofType instead of under a RoofingMaterial block. Length and
        /// Width come from the mh object and are optional.
        /// </summary>
        private XElement CreateConstructionMH()
        {
            return new XElement("Construction",
                            new XElement("YearBuilt", new XCData(ho.YearBuilt)),
                            CreateNodeIfNotBlank("FoundationCd", foundation),
                            new XElement("ConstructionCd", new XCData("1")),
                            new XElement("RoofAge", new XCData(roofage)),
                            CreateNodeIfNotBlank("Length", mh.Length),
                            CreateNodeIfNotBlank("Width", mh.Width),
                            new XElement("ManufacturerModel", new XCData(mhManufacturer)),
                            CreateNodeIfNotBlank("RoofType", roofMaterial));
        }

        private XElement CreateFireWallInd(string Submitted)
        {
            // Only the exact string "TOWN" produces FirewallInd "yes". Any other structure type,
            // or a different letter case, leaves the node out, so "no" is never sent.
            if (Submitted == "TOWN")
            {
                return new XElement("FirewallInd", new XCData("yes"));
            }
            else { return null; }
        }

        private XElement CreateBldgProtection()
        {
            // The branches are tested in order, so a state flag wins over surplus or form flags.
            // For example, a surplus quote in NC gets the NC shape. NC adds a Smoke element whose
            // value is plain text, not CDATA, and sends no distance blocks.
            if (NC)
            {
                return new XElement("BldgProtection",
                            new XElement("ProtectionDevices",
                                new XElement("ProtectionDeviceFireCd", new XCData(fireAlarm)),
                                new XElement("ProtectionDeviceTheftCd", new XCData(burglarAlarm)),
                                new XElement("SprinklerInd", new XCData(sprinklers))),
                            new XElement("Smoke", smokeDetector));

            }
            else if (NY || SC)
            {
                // NY and SC send the three device codes plus distances to the fire station and
                // hydrant, but no HydrantInd.
                return new XElement("BldgProtection",
                             new XElement("ProtectionDevices",
                                 new XElement("ProtectionDeviceFireCd", new XCData(fireAlarm)),
                                 new XElement("ProtectionDeviceTheftCd", new XCData(burglarAlarm)),
                                 new XElement("SprinklerInd", new XCData(sprinklers))),
                             new XElement("DistanceToFireStation",
                                 new XElement("NumUnits", new XCData(fireStation))),
                             new XElement("DistanceToHydrant",
                                 new XElement("NumUnits", new XCData(fireHydrant))));
            }
            else if (surplus)
            {
                // Surplus quotes outside NC, NY and SC put an optional HydrantInd between the
                // theft code and the sprinkler flag, and also send both distances.
                return new XElement("BldgProtection",
                             new XElement("ProtectionDevices",
                                 new XElement("ProtectionDeviceFireCd", new XCData(fireAlarm)),
                                 new XElement("ProtectionDeviceTheftCd", new XCData(burglarAlarm)),
                                 CreateNodeIfNotBlank("HydrantInd", fireHydrantInd),
                                 new XElement("SprinklerInd", new XCData(sprinklers))),
                             new XElement("DistanceToFireStation",
                                 new XElement("NumUnits", new XCData(fireStation))),
                             new XElement("DistanceToHydrant",
                                 new XElement("NumUnits", new XCData(fireHydrant))));
            }

            else if (DP3 || MDP)
            {
                // DP3 and MDP send fire, sprinkler and hydrant indicators only. There is no theft
                // code and there are no distance blocks.
                return new XElement("BldgProtection",
                             new XElement("ProtectionDevices",
                                 new XElement("ProtectionDeviceFireCd", new XCData(fireAlarm)),
                                 new XElement("SprinklerInd", new XCData(sprinklers)),
                                 new XElement("HydrantInd", new XCData(fireHydrantInd))
                                 ));
            }

            else if (HO6)
            {
                // HO6 adds the theft code but still leaves out the distances. HydrantInd comes
                // before SprinklerInd in this branch.
                return new XElement("BldgProtection",
                             new XElement("ProtectionDevices",
                                 new XElement("ProtectionDeviceFireCd", new XCData(fireAlarm)),
                                 new XElement("ProtectionDeviceTheftCd", new XCData(burglarAlarm)),
                                 new XElement("HydrantInd", new XCData(fireHydrantInd)),
                                 new XElement("SprinklerInd", new XCData(sprinklers))));
            }
            else
            {
                // Every remaining case sends all four device values followed by both distance
                // blocks.
                return new XElement("BldgProtection",
                             new XElement("ProtectionDevices",
                                 new XElement("ProtectionDeviceFireCd", new XCData(fireAlarm)),
                                 new XElement("ProtectionDeviceTheftCd", new XCData(burglarAlarm)),
                                 new XElement("SprinklerInd", new XCData(sprinklers)),
                                 new XElement("HydrantInd", new XCData(fireHydrantInd))),
                             new XElement("DistanceToFireStation",
                                 new XElement("NumUnits", new XCData(fireStation))),
                             new XElement("DistanceToHydrant",
                                 new XElement("NumUnits", new XCData(fireHydrant))));
            }
        }
        /// <summary>
        /// Reached only from the MHO and MDP layouts. MHO sends just the sprinkler flag. The other
        /// path, MDP, adds the fire alarm code after it, at the same level and not inside
        /// ProtectionDevices.
        /// </summary>
        private XElement CreateBldgProtectionMH()
        {
            if (MHO)
            {
                return new XElement("BldgProtection",
                                 new XElement("SprinklerInd", new XCData(sprinklers)));
            }
            else
            {
                return new XElement("BldgProtection",
                                 new XElement("SprinklerInd", new XCData(sprinklers)),
                                 new XElement("ProtectionDeviceFireCd", new XCData(fireAlarm)));
            }
            
        }
        /// <summary>
        /// Park name, park code and land ownership are always written. The tie-down, anchoring,
        /// acreage, farm and rental-frequency answers are optional. acreage is also used by
        /// CreateLot, but only the default layout calls that method.
        /// </summary>
        private XElement CreateMobileHomeDetails()
        {
            return new XElement("MobileHome",
                        new XElement("SPXParkName", new XCData(mhParkSubdivision)),
                        new XElement("SPXParkCode", new XCData(mhLocation)),
                        new XElement("OwnLandInd", new XCData(mhLandOwner)),
                        CreateNodeIfNotBlank("TieDownCd", mhTieDown),
                        CreateNodeIfNotBlank("AnchoredInd", mhAnchored),
                        CreateNodeIfNotBlank("Acreage", acreage),
                        CreateNodeIfNotBlank("Farm", farm),
                        CreateNodeIfNotBlank("RentalFrequency", rentalFrequency));
        }
        private XElement CreateDwellOccupancy()
        {
            // The state test comes before the HO6 test, so an HO6 quote in NC, NY, SC or TX still
            // gets an occupancy node, with NumFamilies.
            if (NC || NY || SC || TX)
            {

                return new XElement("DwellOccupancy",
                            new XElement("NumFamilies", new XCData(numberOfFamilies)),
                            new XElement("OccupancyTypeCd", new XCData(occupancy)));
            }
            else if(HO6)
            {
                // An HO6 quote outside those four states has no occupancy node.
                return null;
            }
            else
            {
                // For a mobile home, only MHO gets an occupancy node, and it carries just the type
                // code. For example, an MDP mobile home ends up with no DwellOccupancy at all.
                if(mobileHome)
                {
                    if (MHO)
                    {
                        return new XElement("DwellOccupancy",
                                    new XElement("OccupancyTypeCd", new XCData(occupancy)));
                    }
                    return null;
                }    
                                        
                // Every other case sends numberOfFamilies under the NumApartments name, not
                // NumFamilies.
                return new XElement("DwellOccupancy",
                                    new XElement("NumApartments", new XCData(numberOfFamilies)),
                                    new XElement("OccupancyTypeCd", new XCData(occupancy)));
            }
        }
        private XElement CreateDwellInspectionValuation()
        {
            // New York leaves this node out. Every other state sends the supplemental heat source,
            // which must not be null because it goes into CDATA.
            if (NY)
            {
                return null;

            }
            else
            {
                return new XElement("DwellInspectionValuation",
                              new XElement("HeatSourceSupplementalCd", new XCData(supplementalHeatSource)));
            }

        }

        private XElement CreateLot()
        {

            // HO6 quotes get no Lot node. Every other form called from the default layout sends
            // acreage as Acres, so acreage must not be null there.
            if (HO6)
            {
                return null;
            }
            else
            {
                return new XElement("Lot",
                            new XElement("Acres", new XCData(acreage)));
            }
        }

    }
}
