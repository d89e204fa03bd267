/*
 * Builds a homeowners quote request for one carrier's rating API, sends it, and turns the JSON
 * reply into a quote or a zero quote. GetDefaults and GetQuotingLogins load the package choice,
 * the staging flag and the credentials. CarrierSpecificTranslator then fills the request
 * dictionary through many small mapping helpers, which share state through fields: the package
 * flags, the translated coverages and the deductibles. CreateRequestObject serializes that
 * dictionary, and GetToken fetches the token that CreateRestRequest sends as a header beside the
 * body. ParseForStandardErrors and ParseForCarrierResults read the reply, and GetCurrentCoverages
 * copies the translated coverages back onto PQ.
 */
namespace CyviRix
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Automation;
    using EllaNia;
    using Newtonsoft.Json;
    using Properties;
    using RestSharp;
    using IRestResponse = RestSharp.IRestResponse;
    using PatriotSelect;

    /// <summary>
    /// Carrier-specific implementation of ServicePropertyCarrier. The overrides hand values to one
    /// another through instance fields, so one instance serves a single quote run.
    /// </summary>
    internal class Service_PatriotSelect_Home : ServicePropertyCarrier
    {
        #region Variables
        /// <summary>
        /// Claims fetched for the client in the translator; only the prior-loss count and the
        /// water-claim checks read them.
        /// </summary>
        private List<Claim> carrierClaimsList;

        /// <summary>
        /// Flood record for the client; when it has building coverage, the request gets FloodPolicy
        /// and, if present, FloodInsuranceCarrier.
        /// </summary>
        private Flood flood;

        /// <summary>
        /// Chooses between the staging and production base addresses. The constructor sets it,
        /// GetDefaults may overwrite it, and the translator clears it unless the agency matches.
        /// </summary>
        private bool stagingEnv;

        public override string CarrierName => "Patriot Select";

        public override Guid Carrier_Id { get; } = new Guid("8051633f-28aa-418e-9049-e8442549c0be");
        public override Guid Endpoint_Id { get; } = new Guid("4b4b40a1-9c97-4355-a986-647add07070d");

        /// <summary>
        /// Sent as CompanyName in the token request body and as a header on every quote request.
        /// </summary>
        private const string companyName = "PSIC";
        /// <summary>
        /// Holds the raw token after GetToken strips its surrounding quotes; CreateRestRequest
        /// sends it in the Token header.
        /// </summary>
        private string token;

        // Carrier Specific Check Fields
        private string userID;

        private string password;
        /// <summary>
        /// Cached base address; GetSubmitURL and GetTokenURL fill it lazily when the translator has
        /// not run yet.
        /// </summary>
        private string baseURL;
        /// <summary>
        /// planID and stateID go into the submit query string, so they are empty until
        /// CarrierSpecificTranslator sets them.
        /// </summary>
        private string planID;
        private string stateID;
        #endregion

        /// <summary>
        /// Returns the staging address when stagingEnv is true and the production address
        /// otherwise; both end in the same service path.
        /// </summary>
        private string GetBaseURL()
        {
            return stagingEnv
                ? "https://uatpatriotselect.insursys.com/Services/InsurRateAPI"
                : "https://patriotselect.insursys.com/Services/InsurRateAPI";
        }

        /// <summary>
        /// Builds the quote endpoint as base + "/Quotes?planID=...&amp;stateID=...". The values are
        /// appended raw, so the state code appears exactly as stored on ho.
        /// </summary>
        protected override string GetSubmitURL()
        {
            if (string.IsNullOrWhiteSpace(this.baseURL))
            {
                this.baseURL = this.GetBaseURL();
            }

            return this.baseURL + "/Quotes?planID=" + this.planID + "&stateID=" + this.stateID;
        }

        /// <summary>
        /// Token endpoint: the same base address with "/Auth" appended, so staging and production
        /// tokens come from matching hosts.
        /// </summary>
        private string GetTokenURL()
        {
            if (string.IsNullOrWhiteSpace(this.baseURL))
            {
                this.baseURL = this.GetBaseURL();
            }

            return this.baseURL + "/Auth";
        }

        public override ServiceFormat GetServiceFormat()
        {
            return ServiceFormat.JSON;
        }

        /// <summary>
        /// AOP deductible text such as "$1,000"; SetAndAddWindRelatedFields sets it and
        /// GetCurrentCoverages reads it back.
        /// </summary>
        private string aopDed;

        /// <summary>
        /// Wind deductible in the carrier's wording, e.g. "2% of Coverage A", "$1,000" or "X-Wind";
        /// ParseWindDed shortens it for PQ.
        /// </summary>
        private string windHurrNamedDed;

        /// <summary>
        /// Raw package default ("Patriot", "Minuteman", "None" or empty) read by GetDefaults and
        /// turned into the two flags by SetPackageFields.
        /// </summary>
        private string packageType;

        /// <summary>
        /// covA through covF keep the translated coverage strings so GetCurrentCoverages can report
        /// what was actually sent, not what was entered.
        /// </summary>
        private string covA;

        private string covB;

        private string covC;

        private string covE;

        private string covF;

        /// <summary>
        /// Ordinance or law text in the "N% of Coverage A" form, split back to "N%" by ParseLawOrd.
        /// </summary>
        private string lawOrd;

        /// <summary>
        /// Set as a side effect of GetScreenedEnclosureAndCarport and read right after that call
        /// for PoolCageCarports.
        /// </summary>
        private string screenEnclosureAndCarportLimitCoverage;

        private string lossAssessmentCoverage;

        /// <summary>
        /// Either "Replacement Cost" or "Actual Cash Value"; GetCurrentCoverages turns it into a
        /// bool by comparing with "Replacement Cost".
        /// </summary>
        private string pprc;

        /// <summary>
        /// Set only when the form type contains "HO-3"; GetPlanID returns "HO3" either way.
        /// </summary>
        private bool HO3;

        private bool waterBackUpAndSumpOverflow;

        private bool personalInjury;

        /// <summary>
        /// Package flags. Both start false and are set in SetPackageFields. Several coverage
        /// helpers read them, so the translator must call SetPackageFields before any of those
        /// helpers.
        /// </summary>
        private bool minutemanPackage;

        private bool patriotPackage;

        /// <summary>
        /// Body of the quote request: carrier field name to string value. It is serialized as a
        /// flat JSON object. Keys are only ever added or overwritten, never removed.
        /// </summary>
        private Dictionary<string, string> request = new Dictionary<string, string>();

        /// <summary>
        /// Stores the staging choice from the caller; GetDefaults and the translator can still
        /// change it before the first request.
        /// </summary>
        public Service_PatriotSelect_Home(Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, bool stagingEnv = false)
            : base(C, H, HandsFree, TreeNode)
        {
            this.stagingEnv = stagingEnv;
        }

        /// <summary>
        /// Loads the base logins and then keeps trimmed copies of the username and password for the
        /// token call and the UserID header; a null CLI leaves both null.
        /// </summary>
        protected override void GetQuotingLogins()
        {
            base.GetQuotingLogins();

            userID = CLI?.Username?.Trim();
            password = CLI?.Password?.Trim();
        }

        /// <summary>
        /// Maps client, property and claim data into the request dictionary. Returns false after
        /// creating a zero quote when no agency id is set; otherwise returns true. Later fields
        /// depend on earlier ones: the package flags come before the coverage helpers, covA before
        /// covB and covC, covC before pprc, and terrain before WBDR.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // Staging stays on only if one of the two CF.CheckQRIdMatch calls succeeds; for every
            // other agency the flag is cleared here, whatever the constructor or GetDefaults set.
            if (!CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && !CF.CheckQRIdMatch("QR400084373316"))
            {
                this.stagingEnv = false;
            }

            if (this.stagingEnv)
            {
                var message = "Quoted in staging environment";
                this.addDesc += message + ", ";
                this.pqMessages += message + Environment.NewLine + Environment.NewLine;
            }

            // Always added, ahead of every other message built later in the translator.
            this.pqMessages += "The carrier pulls data and overwrites various submitted fields, please be sure to review the fields generated on site for accuracy." + Environment.NewLine + Environment.NewLine;

            // Recomputed here because stagingEnv may have just been cleared, which would make an
            // earlier lazily cached address stale.
            this.baseURL = this.GetBaseURL();

            // The plan id is sent both in the URL query and in the body as PlanID.
            this.planID = this.GetPlanID(this.ho.FormType);
            this.request["PlanID"] = this.planID;

            this.stateID = this.GetStateID(this.ho.State);

            // Without an agency id the carrier cannot be quoted. The method stops here, after the
            // URL fields are set but before any client data is added.
            if (string.IsNullOrWhiteSpace(this.CLI?.AgencyId))
            {
                this.CreateZeroQuote("The Patriot Select VIP requires an Agency Id to quote", "", "", "");
                this.valid = false;
                return false;
            }

            this.request["AgentID"] = this.CLI?.AgencyId?.Trim();

            // Must run before every helper that reads patriotPackage or minutemanPackage, such as
            // the coverage, loss assessment and water backup helpers.
            this.SetPackageFields(this.packageType);

            // If packageType names neither package, both flags stay false and both fields are sent
            // as "False".
            this.request["PatriotPackage"] = this.BoolToString(this.patriotPackage);
            this.request["MinutemanPackage"] = this.BoolToString(this.minutemanPackage);

            if (this.patriotPackage)
            {
                var message = "Quoted with the Patriot Package";
                this.addDesc += message + ", ";
                this.pqMessages += message + Environment.NewLine + Environment.NewLine;
            }

            if (this.minutemanPackage)
            {
                var message = "Quoted with the Minuteman Package";
                this.addDesc += message + ", ";
                this.pqMessages += message + Environment.NewLine + Environment.NewLine;
            }

            this.request["bioFirstName"] = this.client.NameFirst;
            this.request["bioLastName"] = this.client.NameLast;

            // Phones and email are added only when non-blank, so the keys are absent rather than
            // empty.
            if (!string.IsNullOrWhiteSpace(this.client.PhoneCell))
            {
                this.request["bioCellPhone"] = this.client.PhoneCell;
            }

            if (!string.IsNullOrWhiteSpace(this.client.PhoneNumber))
            {
                this.request["bioHomePhone"] = this.client.PhoneNumber;
            }

            if (!string.IsNullOrWhiteSpace(this.client.EmailAddress))
            {
                this.request["bioEmail"] = this.client.EmailAddress;
            }

            this.request["bioOccupation"] = this.GetOccupation(this.client.Occupation);
            this.request["bioPriorCancellations"] = this.BoolYesNo(this.ho.underwriting.InsuranceCanceled);
            this.request["bioState"] = this.client.State;
            
            // A missing birth date is sent as a fixed placeholder. GetMatureOwner further down
            // reads the raw DateOfBirth, so an empty one still counts as not mature.
            var birthdate = this.client.DateOfBirth;
            if (string.IsNullOrEmpty(birthdate))
            {
                birthdate = "01/01/1970";
            }

            this.request["BirthDate"] = birthdate;
            this.request["bioMaritalStatus"] = this.GetMaritalStatus(this.client.MaritalStatus);
            this.request["EPolicy"] = this.BoolToString(this.ho.EPolicy);
            // Maps the assumed credit band to a score range; unknown bands get the top range.
            this.request["FinancialResponsibility"] = this.GetCreditScore(this.client.AssumedCreditScore);

            this.request["LocAddress"] = this.ho.Address;
            this.request["LocCity"] = this.ho.City;
            this.request["LocCounty"] = this.GetCounty(this.ho.County);
            this.request["LocState"] = this.ho.State;
            this.request["LocZipCode"] = this.ho.Zip;

            // Prior address fields are sent only when the stored previous address has a non-blank
            // first line; the second line is optional.
            PreviousAddress prevAddress = QRFrontDoorClient.GetPreviousAddress(this.client.Id.ToString(), "");
            if (prevAddress != null && !string.IsNullOrWhiteSpace(prevAddress?.Address))
            {
                this.request["priorAddress1"] = prevAddress.Address;
                if (!string.IsNullOrWhiteSpace(prevAddress?.Address2))
                {
                    this.request["priorAddress2"] = prevAddress.Address2;
                }

                this.request["priorCity"] = prevAddress.City;
                this.request["priorState"] = prevAddress.State;
                this.request["priorZipCode"] = prevAddress.Zip;
            }

            this.flood = QRFrontDoorClient.GetFloodById(this.client.Id);

            // Both flood keys depend on a non-blank building coverage, and the carrier name is
            // added only when known.
            if (!string.IsNullOrWhiteSpace(this.flood?.BuildingCoverage))
            {
                if (!string.IsNullOrWhiteSpace(this.flood?.FloodCarrier))
                {
                    this.request["FloodInsuranceCarrier"] = this.flood?.FloodCarrier;
                }

                this.request["FloodPolicy"] = "Yes";
            }

            if (!string.IsNullOrWhiteSpace(this.ho.FloodZone))
            {
                this.request["FloodZone"] = this.GetFloodZone(this.ho.FloodZone);
            }

            this.request["EffectiveDate"] = this.ho.PolicyEffectiveDate;

            this.request["ProtectionClass"] = this.GetProtectionClass(this.ho.ProtectionClass);

            this.request["PurchaseDate"] = this.ho.PurchaseDate;
            // ConvertToDollarAmount sends an empty price as "$0"; non-numeric text would throw in
            // Convert.ToDecimal.
            this.request["PurchasePrice"] = ConvertToDollarAmount(this.ho.PurchasePrice);
            this.request["MHNewPurchase"] = this.BoolYesNo(this.ho.NewPurchase == "Yes");
            // Bucketed from miles to the nearest body of water; blank miles become "Select One".
            this.request["MarketingOpenWaterWithin1500Feet"] = this.GetDistanceToCoast(this.ho.MilesToCoast);
            // "Yes" when fewer than five years have passed since the purchase date, so it marks a
            // recent move.
            this.request["LivedAtThisAddress"] = this.GetLivedAtAddress(this.ho.PurchaseDate);
            this.request["BusType"] = "H";

            this.request["Occupancy"] = this.GetOccupancy(this.ho.UsageType);
            this.request["HomeUsage"] = this.GetHomeUsage(this.ho.UsageType);
            this.request["BCEG"] = this.GetBCEG(this.ho.BCEG);

            // A hot tub alone is enough to report a pool; the diving board and fence flags are
            // sent only when the pool answer is "Yes".
            var pool = this.GetPool(this.ho.Pool, this.ho.HotTub);
            this.request["SwimmingPool"] = pool;
            if (pool == "Yes")
            {
                this.request["DivingBoardFlg"] = this.BoolYesNo(this.ho.PoolDivingboardSlide);
                this.request["FourFootFenceFlg"] = this.BoolYesNo(this.ho.PoolFence);
            }

            // Either construction or renovation in progress sends "Yes".
            this.request["PropRenovOrRecon"] = this.BoolYesNo(this.ho.UnderConstruction || this.ho.UnderRenovation);

            this.request["YearBuilt"] = this.ho.YearBuilt;

            this.request["SquareFeet"] = this.ho.SquareFeet;
            this.request["TypeResidence"] = this.GetStructureType(this.ho.StructureType);
            // Reinforced construction overrides the foundation mapping; see GetElevationMaterial.
            this.request["ElevationMaterial"] = this.GetElevationMaterial(this.ho.FoundationType, this.ho.Construction);
            this.request["Foundation"] = this.GetFoundation(this.ho.FoundationType);
            this.request["numStories"] = this.GetNumStories(this.ho.Stories);
            this.request["ConstructionType"] = this.GetConstructionType(this.ho.ConstructionType, this.ho.Construction);
            this.request["PropUnconventional"] = this.BoolYesNo(this.ho.StructureType == "Logs");
            // Upper-cased to "TRUE"/"FALSE", the same style GetFlatTileRoof returns, unlike the
            // "True"/"False" used elsewhere.
            this.request["HardiplankSiding"] = this.BoolToString(this.ho.Construction == "Hardiplank Siding").ToUpper();

            // Receives ho.RoofMaterial, although the helper's parameter is named roofShape.
            this.request["FlatTileRoof"] = this.GetFlatTileRoof(this.ho.RoofMaterial);
            this.request["RoofStyle"] = this.GetFlatRoof(this.ho.RoofShape, this.ho.RoofPortionFlat);
            this.request["HeatSource"] = this.ho.CentralHeatAndAir;
            // Each renovation date falls back to the year built when that system's update year is
            // blank.
            this.request["RenovationWaterHeating"] = this.GetRenovationDate(this.ho.WaterHeaterYear, this.ho.YearBuilt);
            this.request["WaterHeaterLocation"] = this.GetWaterHeaterLocation(this.ho.WaterHeaterLocation);
            this.request["RenovHeatingDate"] = this.GetRenovationDate(this.ho.UpdateHeatingYear, this.ho.YearBuilt);
            this.request["RenovPlumbingDate"] = this.GetRenovationDate(this.ho.UpdatePlumbingYear, this.ho.YearBuilt);
            this.request["PEXPlumbing"] = this.BoolYesNo(this.ho.PlumbingType == "PEX");
            this.request["RenovRoofingDate"] = this.GetRenovationDate(this.ho.UpdateRoofYear, this.ho.YearBuilt);
            this.request["RenovWiringDate"] = this.GetRenovationDate(this.ho.UpdateElectricalYear, this.ho.YearBuilt);

            this.request["BurglarAlarm"] = this.GetBurglarAlarm(this.ho.BurglarAlarm);
            this.request["FireAlarm"] = this.GetFireAlarm(this.ho.FireAlarm, this.ho.Sprinklers);
            this.request["SmokeDetect"] = this.GetSmokeAlarm(this.ho.FireAlarm);
            this.request["DistanceToFireDept"] = this.GetFireStationDistance(this.ho.FireStation);
            this.request["FireDeptName"] = "Unknown";
            this.request["BusinessChildCare"] = this.BoolYesNo(this.ho.BusinessOnPremises == "Daycare");
            this.request["HomeBusOrFarm"] = this.BoolYesNo(this.ho.BusinessOnPremises == "Business");

            // Sets aopDed and windHurrNamedDed and adds the deductible keys; GetCurrentCoverages
            // later depends on those two fields.
            this.SetAndAddWindRelatedFields();

            this.request["Lapse"] = this.BoolYesNo(this.ho.AnyLapses == "Yes");

            // Raises Coverage A to the 250000 minimum when needed and formats it as currency, e.g.
            // "$250,000" under a US culture.
            this.covA = ConvertToDollarAmount(this.GetMinimumCoverageA(CF.GetNumbersOnly(this.ho.CoverageA)));
            this.request["DwellingCvg"] = this.covA;
            // covB and covC use covA after it has been raised, so the validated percentages apply
            // to the amount actually sent.
            this.covB = this.GetCoverageBPct(this.ho.GetValidatedCoverageBPct(CF.GetNumbersOnly(this.covA)));
            this.request["CoverageB"] = this.covB;
            this.covC = this.GetCoverageCPct(this.ho.GetValidatedCoverageCPct(CF.GetNumbersOnly(this.covA)));
            this.request["CoverageC"] = this.covC;
            // Liability and medical payments are snapped to the carrier's fixed steps; see GetCovE
            // and GetCovF.
            this.covE = this.GetCovE(this.ho.CoverageE);
            this.request["CoverageE"] = this.covE;
            this.covF = this.GetCovF(this.ho.CoverageF);
            this.request["CoverageF"] = this.covF;

            // The literal "Enclosed" is ignored by GetPressure; the result depends only on whether
            // a wind mitigation form exists.
            this.request["RTStandardIntPressureDesignID"] = this.GetPressure("Enclosed", this.ho.HaveWindMitForm);
            this.request["RTStandardFBCWindDesignID"] = this.GetWindSpeedDesign(this.ho.WindSpeedDesign);
            this.request["RTStandardOpenProtectionID"] = this.GetOpeningProtection(this.ho.OpeningProtection);
            this.request["RTStandardRoofCoverID"] = this.GetRoofCovering(this.ho.RoofCovering);
            this.request["RTStandardRoofDeckAttachmentID"] = this.GetRoofDeckAttachment(this.ho.RoofDeckAttachment);
            this.request["RTStandardRoofWallConnectionID"] = this.GetRoofWallConnection(this.ho.RoofWallConnection);
            this.request["RTStandardSecondaryWaterResID"] = this.GetSWR(this.ho.SecondaryWaterResistance);
            this.request["RTStandardRoofShapeID"] = this.GetRoofShape(this.ho.RoofShape);
            this.request["RoofingMaterial"] = this.GetRoofMaterial(this.ho.RoofMaterial);

            // Terrain is kept in a local because the wind-borne debris region is derived from it
            // on the next line.
            string terrain = this.GetTerrain(this.ho.Terrain, CF.ConvertStringToInteger(this.ho.YearBuilt));
            this.request["RTStandardTerrainID"] = terrain;
            this.request["RTStandardWindBorneDebrisRegionID"] = this.GetWBDR(terrain);

            // Forced to 25% when either package is on; otherwise maps the submitted percentage.
            this.lawOrd = this.GetOrdinanceOrLaw(this.ho.AdditionalLawOrdinance);
            this.request["OrdinanceOrLaw"] = this.lawOrd;

            this.lossAssessmentCoverage = this.GetLossAssessment(this.ho.LossAssessment);
            this.request["IncreasedLossAssessment"] = this.lossAssessmentCoverage;
            this.request["FungiMoldCoverage"] = this.GetFungiMold(this.ho.FungusMold);
            // Either package forces water backup on; the flag is kept for reference after the
            // request is built.
            this.waterBackUpAndSumpOverflow = this.GetWaterBackup(this.ho.WaterBackup);
            this.request["WaterBackupSumpOverflow"] = this.BoolToString(this.waterBackUpAndSumpOverflow);

            // WaterDamageExclusion is forced to "True" for homes built 40 or more years ago;
            // WaterDamage always sends the raw flag.
            this.request["WaterDamageExclusion"] = this.GetWaterDamageExclusion(this.ho.WaterDamageExclusion, this.ho.YearBuilt);
            this.request["WaterDamage"] = this.BoolToString(this.ho.WaterDamageExclusion);

            // Must follow the Coverage C translation, because excluded contents cannot get
            // replacement cost.
            this.pprc = this.GetReplacementCostOnContent(this.ho.OptionalPersonalPropertyReplacementCost, this.covC);
            this.request["ReplacementCostOnContent"] = this.pprc;

            this.request["SinkholeLossCoverage"] = this.GetSinkholeLossCoverage(this.ho.SinkholeCoverage);
            this.request["SecuredCommunity"] = this.GetSecuredCommunity(this.ho.GatedCommunity);

            this.personalInjury = this.GetPersonalInjuryCoverage(this.ho.PersonalInjuryCoverage);
            this.request["PersonalInjuryCoverage"] = this.BoolToString(this.personalInjury);

            // Uses the unmodified DateOfBirth; see the placeholder above.
            this.request["MatureOwner"] = this.BoolToString(GetMatureOwner(this.client.DateOfBirth));
            this.request["bioForeclosure"] = this.BoolYesNo(this.ho.underwriting.Foreclosure);
            this.request["PropForSale"] = this.BoolYesNo(this.ho.underwriting.ForSale);

            // Animal details are sent only when dog liability is selected; GuardDog is always "No"
            // in that case.
            this.request["AnimalLiability"] = this.BoolToString(this.ho.DogLiability);
            if (this.ho.DogLiability)
            {
                this.request["ViciousDogs"] = this.BoolYesNo(this.ho.underwriting.ViciousDog);
                this.request["GuardDog"] = "No";
                var numAnimals = 0;
                if (!string.IsNullOrWhiteSpace(this.ho.underwriting.DogBreeds))
                {
                    // Breeds are '*'-separated, so "Lab*Poodle" counts as 2. An empty list leaves
                    // 0, which GetNumAnimals reports as "1".
                    numAnimals = this.ho.underwriting.DogBreeds.Split('*').Count();
                }

                this.request["numAnimals"] = this.GetNumAnimals(numAnimals, this.ho.DogLiability);
            }

            this.request["IncreasedReplacementCost"] = this.BoolYesNo(this.ho.IncreaseReplacementCostOnDwelling);
            this.request["AccreditedBuilder"] = this.BoolToString(this.ho.AccreditedBuilder);

            this.request["AdjacentSinkholeDamage"] = this.BoolYesNo(this.ho.underwriting.SinkholeActivity);
            this.request["SinkholeDamage"] = this.BoolYesNo(this.ho.underwriting.SinkholeActivity);
            this.request["AnyExistingDamage"] = this.BoolYesNo(this.ho.underwriting.ExistingDamage);

            this.request["Asbestos"] = this.BoolYesNo(this.ho.Construction == "Asbestos");
            this.request["DFAnimalsOnPremises"] = this.BoolYesNo(this.ho.underwriting.FarmAnimals);
            this.request["TrampolinesFlg"] = this.BoolYesNo(this.ho.underwriting.Trampoline);
            this.request["WoodBurningStove"] = this.BoolToString(this.ho.WoodBurningStove);
            this.request["Ramp"] = this.BoolYesNo(this.ho.underwriting.SkateboardRamp);
            this.request["PPLotSize"] = this.BoolToString(this.ho.underwriting.MoreThan5Acres);
            this.request["LocatedOpenWater"] = this.BoolYesNo(this.ho.underwriting.OverWater);

            // Besides returning the replacement-cost text, the call sets
            // screenEnclosureAndCarportLimitCoverage, which the next line reads.
            var enclosureReplacementCost =
                this.GetScreenedEnclosureAndCarport(this.ho.ScreenedEnclosureSquareFeet, this.ho.ScreenedCoverage);
            this.request["PoolCageCarports"] = this.screenEnclosureAndCarportLimitCoverage;
            this.request["PoolCageCarportsReplacementCost"] = enclosureReplacementCost;

            this.request["GolfCarts"] = "False";
            // The scheduled property and special personal property values depend only on the
            // package flags.
            this.request["SilverwareGoldwarePewterware"] = this.GetSilverGoldPewterware();
            this.request["JewelryWatchFurs"] = this.GetJewelryWatchFurs();
            this.request["HomeCPU"] = "";
            this.request["WaterControlDevice"] = "False";
            this.request["RoofSurfacesPaymentSchedule"] = "False";
            this.request["SpecialPersonPropCov"] = this.GetSpecialPersonPropCov();

            // Claims are looked up by agency QR id and client id; the same list feeds the
            // prior-loss count and the water-claim filter.
            this.carrierClaimsList = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, this.client.Id);
            this.request["PreviousClaims"] = this.GetPriorLossCount(this.carrierClaimsList);
            List<Claim> waterClaims = this.GetWaterClaims(this.carrierClaimsList);
            // The water claim keys are omitted entirely when there are no "Water Damage" claims.
            if (waterClaims.Count > 0)
            {
                this.request["WaterClaims3Years"] = this.GetWaterClaims3Years(waterClaims);
                this.request["WaterClaims5Years"] = this.GetWaterClaims5Years(waterClaims);
            }

            return true;
        }

        /// <summary>
        /// Serializes the dictionary as one flat JSON object with the shared Converter settings.
        /// When QRGlobals.IsQRMaster is set, it also writes a copy of the body to requestFileName.
        /// </summary>
        protected override string CreateRequestObject()
        {
            var trimmedTranslatedObj = JsonConvert.SerializeObject(this.request, Converter.Settings);

            if (QRGlobals.IsQRMaster)
            {
                System.IO.File.WriteAllText(this.requestFileName, trimmedTranslatedObj);
            }

            return trimmedTranslatedObj;
        }

        /// <summary>
        /// Posts the user id, company name and password as JSON to the auth endpoint. The reply
        /// body is the token, possibly wrapped in JSON quotes. The result is stored in the token
        /// field for CreateRestRequest and also returned.
        /// </summary>
        protected override string GetToken()
        {
            string tokenJSON = Serialize.ToJson(new TokenRequest() { UserID = this.userID, CompanyName = companyName, Password = this.password });

            RestRequest tokenRequest = new RestRequest(Method.POST);
            tokenRequest.AddHeader("Content-Type", "application/json");
            tokenRequest.AddParameter("application/json; charset=utf-8", tokenJSON, ParameterType.RequestBody);

            RestClient tokenClient = new RestClient(this.GetTokenURL());
            var response = tokenClient.Post(tokenRequest);
            // A null response or empty content leaves the token null or empty; that is only
            // logged, and the empty value still goes out in the header.
            this.token = response?.Content;

            Logging.writeLog($"Token Status Code: {response?.StatusCode}", this.LogFileName);

            if (string.IsNullOrWhiteSpace(this.token))
            {
                Logging.writeLog("There was no token returned.", this.LogFileName);
            }
            else
            {
                // Strips JSON string quotes, e.g. a body of "abc" wrapped in quotes becomes abc.
                this.token = this.token.TrimStart('\"');
                this.token = this.token.TrimEnd('\"');
            }

            return this.token;
        }

        /// <summary>
        /// Built from GetSubmitURL, so planID and stateID must already be set by the translator or
        /// the query values are empty.
        /// </summary>
        protected override RestClient CreateRestClient()
        {
            RestClient rClient = new RestClient(this.GetSubmitURL());
            return rClient;
        }

        /// <summary>
        /// Each request carries the company, user id and token as headers beside the JSON body, so
        /// GetToken has to run first.
        /// </summary>
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest rRequest = new RestRequest();
            rRequest.Method = Method.POST;
            rRequest.AddHeader("Content-Type", "application/json");
            rRequest.AddHeader("CompanyName", companyName);
            rRequest.AddHeader("UserID", this.userID);
            rRequest.AddHeader("Token", this.token);
            rRequest.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);
            return rRequest;
        }

        /// <summary>
        /// Copies the coverages that were sent onto PQ. B and C are turned from "N% of Coverage A"
        /// text back into amounts based on covA. Coverage D comes straight from ho, because it is
        /// never translated.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            var covA = CF.GetNumbersOnly(this.covA);
            this.PQ.CoverageA = covA;
            this.PQ.CoverageB = CF.GetNumbersOnly(this.GetCovBFromPercent(this.covB, covA));
            this.PQ.CoverageC = CF.GetNumbersOnly(this.GetCovCFromPercent(this.covC, covA));
            this.PQ.CoverageD = CF.GetNumbersOnly(this.ho.CoverageD);
            this.PQ.CoverageE = CF.GetNumbersOnly(this.covE);
            this.PQ.CoverageF = CF.GetNumbersOnly(this.covF);

            // ParseWindDed turns "2% of Coverage A" into "2%" and passes "$1,000" through;
            // DeductibleFormatter then formats the text for display.
            var hurrVal = ParseWindDed(this.windHurrNamedDed);
            this.PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", hurrVal);

            this.PQ.AllOtherPerils =
                string.Format(new DeductibleFormatter(), "{0}", CF.GetNumbersOnly(this.aopDed));
            this.PQ.AdditionalLawOrdinance = ParseLawOrd(this.lawOrd);
            // True only when contents were sent at replacement cost.
            this.PQ.OptionalPersonalPropertyReplacementCost = this.pprc == "Replacement Cost";
        }

        /// <summary>
        /// Reads two carrier defaults: the package choice and the staging flag.
        /// </summary>
        protected override void GetDefaults()
        {
            this.packageType = this.CarrierDefaults.FirstOrDefault(x => x.DefaultName == "PatriotPackages")?.DefaultValue;

            // bool.TryParse sets stagingEnv to false when the default is missing or is not
            // "true"/"false", replacing the constructor value.
            bool.TryParse(this.CarrierDefaults.FirstOrDefault(x => x.DefaultName == "PatriotSelectUAT")?.DefaultValue, out this.stagingEnv);
        }

        /// <summary>
        /// Flags the two carrier error bodies before calling the base parser. Afterwards it records
        /// a zero quote and a result label for them.
        /// </summary>
        protected override void ParseForStandardErrors(IRestResponse response, bool overrideZeroQuote = false)
        {
            // The access-denied body is a JSON string, so the constant includes the surrounding
            // double quotes and must match the content exactly.
            const string noAccess = @"""The provided user does not have access to create a Quote.""";
            const string apiError = "We have encountered an internal error.";

            if (!string.IsNullOrWhiteSpace(response?.Content))
            {
                if (response?.Content == noAccess)
                {
                    overrideZeroQuote = true;
                }

                // The internal error text is matched anywhere in the body, unlike the exact
                // access-denied match.
                if (response?.Content.Contains(apiError) ?? false)
                {
                    overrideZeroQuote = true;
                }
            }

            // overrideZeroQuote is set to true for both known carrier errors before the base call.
            base.ParseForStandardErrors(response, overrideZeroQuote);

            // The same tests run again after the base parser, which sets result to "No Access" or
            // "Internal Error".
            if (response?.Content == noAccess)
            {
                Logging.writeLog("User has no access: " + response?.Content, this.LogFileName);
                this.CreateZeroQuote(response?.Content, "", this.pqMessages, "");
                this.result = "No Access";
            }
            else if (response?.Content.Contains(apiError) ?? false)
            {
                Logging.writeLog("There was an internal error: " + response?.Content, this.LogFileName);
                this.CreateZeroQuote("Patriot Select has ran into an unexpected error, please try again later.", "", this.pqMessages, "");
                this.result = "Internal Error";
            }
        }

        /// <summary>
        /// Turns the quote reply into a quote or a zero quote. A blank or unparsable body, errors
        /// without a result, and a missing or zero premium each end in a zero quote with its own
        /// result label.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            if (string.IsNullOrWhiteSpace(rContent))
            {
                Logging.writeLog("Response was blank", this.LogFileName);
                this.CreateZeroQuote("There was no response returned, please try again later.", "", this.pqMessages, "");
                this.result = "Blank Response";
                return;
            }

            Response quoteResponse = Response.FromJson(rContent);
            if (quoteResponse == null)
            {
                Logging.writeLog("Response was null", this.LogFileName);
                this.CreateZeroQuote("There was no response returned, please try again later.", "", this.pqMessages, "");
                this.result = "Blank Response";
                return;
            }

            // True means CheckForErrorsAndMessages has already created a zero quote, so parsing
            // stops. Errors that come with a result only add a warning, and the quote continues.
            if (this.CheckForErrorsAndMessages(quoteResponse))
            {
                return;
            }

            var quote = quoteResponse?.Result;
            var policyGuid = quote?.QuoteId;
            // Filled before the premium check, so PQ holds the translated coverages even when a
            // zero quote follows.
            this.GetCurrentCoverages();

            if (quote == null || quote.Premium is 0)
            {
                this.CreateZeroQuote("There was no premium returned with quote.", "", this.pqMessages, "");
                this.result = "No Premium";
                return;
            }

            // The returned effective date is parsed, converted to UTC and written in short date
            // form.
            this.PQ.EffectiveDate = DateTime.Parse(quote?.EffectiveDate).ToUniversalTime().ToShortDateString();
            this.PQ.PolicyId = policyGuid;
            this.PQ.PremiumText = quote.Premium.ToString();
            this.CreateQuote();
        }

        #region CarrierSpecificHelpers

        /// <summary>
        /// Always returns "HO3". The only difference is that a form type containing "HO-3" also
        /// sets the HO3 field.
        /// </summary>
        private string GetPlanID(string formtype)
        {
            if (formtype.Contains("HO-3"))
            {
                this.HO3 = true;
                return "HO3";
            }

            return "HO3";
        }

        /// <summary>
        /// The state value is used as the stateID query parameter unchanged.
        /// </summary>
        private string GetStateID(string state)
        {
            return state;
        }

        /// <summary>
        /// The carrier's boolean fields take the strings "True"/"False"; BoolYesNo covers the
        /// fields that expect "Yes"/"No".
        /// </summary>
        private string BoolToString(bool value)
        {
            return value ? "True" : "False";
        }

        private string BoolYesNo(bool value)
        {
            return value ? "Yes" : "No";
        }

        /// <summary>
        /// Forces the exclusion when the current year minus the year built is at least 40. For
        /// example, a home with 40 years between those years sends "True" even when waterDamage is
        /// false.
        /// </summary>
        private string GetWaterDamageExclusion(bool waterDamage, string yearBuilt)
        {
            int year = CF.ConvertStringToInteger(yearBuilt);
            var systemYear = DateTime.Now.Year;
            const int fortyYears = 40;
            if (systemYear - year >= fortyYears)
            {
                return this.BoolToString(true);
            }

            return this.BoolToString(waterDamage);
        }

        /// <summary>
        /// A hot tub is checked first and reports a pool on its own. Otherwise only the listed
        /// in-ground sizes and detached above-ground pools count; "None" and unlisted values send
        /// "No".
        /// </summary>
        private string GetPool(string pool, bool hotTub)
        {
            if (hotTub)
            {
                return "Yes";
            }

            switch (pool)
            {
                case "None":
                    return "No";
                case "Inground - small < 300 sq. ft.":
                case "Inground - 300 - 600 sq. ft.":
                case "Inground - large > 600 sq. ft.":
                case "Inground - small < 300 sq. ft. - Detached":
                case "Inground - 300 - 600 sq. ft. - Detached":
                case "Inground - large > 600 sq. ft. - Detached":
                case "Above Ground - Detached":
                    return "Yes";
                default:
                    return "No";
            }
        }

        /// <summary>
        /// Blank becomes "1" and 98 or 99 becomes "Ungraded". Other grades lose their leading
        /// zeros, so "03" becomes "3", while "00" becomes an empty string.
        /// </summary>
        private string GetBCEG(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted))
            {
                return "1";
            }

            switch (submitted)
            {
                case "98":
                case "99":
                    return "Ungraded";
                default:
                    return submitted.TrimStart('0');
            }
        }

        /// <summary>
        /// Maps credit bands to score ranges. There is no range for "Good", so it falls to the
        /// default, the same as "Excellent".
        /// </summary>
        private string GetCreditScore(string submitted)
        {
            switch (submitted)
            {
                case "Excellent":
                    return "801-825";
                case "Very Good":
                    return "726-750";
                case "Average":
                    return "701-725";
                case "Below Average":
                    return "676-700";
                case "Poor":
                    return "651-675";
                default:
                    return "801-825";
            }
        }

        /// <summary>
        /// Widowed, divorced and separated all report as "Single"; anything unlisted sends the
        /// placeholder "Select One".
        /// </summary>
        private string GetMaritalStatus(string submitted)
        {
            switch (submitted)
            {
                case "Single":
                case "Widowed":
                case "Divorced":
                case "Separated":
                    return "Single";
                case "Married":
                    return "Married";
                default:
                    return "Select One";
            }
        }

        /// <summary>
        /// Collapses the many occupation categories into the carrier's few groups; an unknown value
        /// sends "Select One".
        /// </summary>
        private string GetOccupation(string submitted)
        {
            switch (submitted)
            {
                case "Agriculture/Forestry/Fishing":
                case "Art/Design/Media":
                case "Banking/Finance/Real Estate":
                case "Education/Library":
                case "Engineer/Architect/Science/Math":
                case "Government/Military":
                case "Information Technology":
                case "Insurance":
                case "Legal/Law Enforcement/Security":
                case "Medical/Social Services/Religion":
                case "Personal Care/Service":
                case "Restaurant/Hotel Services":
                case "Sports/Recreation":
                case "Travel/Transportation/Warehousing":
                    return "Professional";
                case "Business/Sales/Office":
                    return "Office";
                case "Construction/Energy Trades":
                    return "Trades";
                case "Disabled":
                case "Unemployed":
                    return "Unemployed";
                case "Homemaker/House person":
                case "Maintenance/Repair/Housekeeping":
                    return "Homemaker";
                case "Manufacturing/Production":
                    return "Factory";
                case "Retired":
                    return "Retired";
                case "Student":
                case "Other":
                    return "Other";
                default:
                    return "Select One";
            }
        }

        /// <summary>
        /// Split-level homes map to their story counts ("Bi-Level" to 2, "Tri-Level" to 3); unknown
        /// values default to one story.
        /// </summary>
        private string GetNumStories(string submitted)
        {
            switch (submitted)
            {
                case "1":
                    return "1 Story";
                case "1.5":
                    return "1.5 Stories";
                case "2":
                    return "2 Stories";
                case "Bi-Level":
                    return "2 Stories (Bi-Level)";
                case "2.5":
                    return "2.5 Stories";
                case "3":
                case "Tri-Level":
                    return "3 Stories";
                case "4":
                    return "4 Stories";
                default:
                    return "1 Story";
            }
        }

        /// <summary>
        /// A blank update year is replaced by the year built, so an untouched system reports as
        /// original to the house.
        /// </summary>
        private string GetRenovationDate(string renovationYear, string yearBuilt)
        {
            var renovationDate = renovationYear;
            if (string.IsNullOrWhiteSpace(renovationYear))
            {
                renovationDate = yearBuilt;
            }

            return renovationDate;
        }

        /// <summary>
        /// Basements count as first floor and attics as upper floor, while garages count as outside
        /// the living area.
        /// </summary>
        private string GetWaterHeaterLocation(string submitted)
        {
            switch (submitted)
            {
                case "Interior (First Floor)":
                case "Basement":
                    return "Inside of the home on the first floor";
                case "Interior (Above First Floor)":
                case "Attic":
                    return "Inside of the home on the second floor";
                case "Exterior":
                case "Garage":
                    return "Outside of the living area";
                default:
                    return "Select One";
            }
        }

        /// <summary>
        /// No alarm and unknown values both send "Select One".
        /// </summary>
        private string GetBurglarAlarm(string submitted)
        {
            switch (submitted)
            {
                case "None":
                    return "Select One";
                case "Rep to Central Station":
                    return "Central/Police Station Reporting Burglar Alarm";
                case "Local Burglar Alarm":
                    return "Local Burglar Alarm System";
                default:
                    return "Select One";
            }
        }

        /// <summary>
        /// Full sprinklers take priority. A reporting alarm adds to them; without sprinklers, only
        /// a station-reporting alarm gives a value.
        /// </summary>
        private string GetFireAlarm(string fireAlarm, string sprinklers)
        {
            if (sprinklers == "Full")
            {
                if (fireAlarm == "Rep to Central Station")
                {
                    return "Complete Home Sprinkler system AND Fire alarm reporting to fire or central station";
                }

                return "Complete Home Sprinkler System";
            }

            if (fireAlarm == "Rep to Central Station")
            {
                return "Fire alarm reporting to fire or central station.";
            }

            return "Select One";
        }

        /// <summary>
        /// Any smoke or fire alarm type reports "Yes"; "None" and unknown values report "No".
        /// </summary>
        private string GetSmokeAlarm(string submitted)
        {
            switch (submitted)
            {
                case "None":
                    return "No";
                case "Smoke Alarm":
                case "Rep to Central Station":
                case "Local Fire Alarm":
                    return "Yes";
                default:
                    return "No";
            }
        }

        /// <summary>
        /// Both distance answers and the default map to neighbouring bands, so an unknown distance
        /// sends the nearer band.
        /// </summary>
        private string GetFireStationDistance(string submitted)
        {
            switch (submitted)
            {
                case "Within 5 Miles":
                    return "GREATER THAN 4 TO 5 MILES";
                case "More than 5 Miles":
                    return "GREATER THAN 5 TO 6 MILES";
                default:
                    return "GREATER THAN 4 TO 5 MILES";
            }
        }

        /// <summary>
        /// An exact "A" becomes "A1", and any zone containing 'V', e.g. "VE", becomes "V". Others
        /// such as "AE" pass through unchanged. The 'V' test would throw on null, but the
        /// translator only calls this with a non-blank zone.
        /// </summary>
        private string GetFloodZone(string submitted)
        {
            if (submitted == "A")
            {
                return "A1";
            }

            if (submitted.Contains('V'))
            {
                return "V";
            }

            return submitted;
        }

        /// <summary>
        /// Passes classes 1–10 through unchanged and sends an empty string for anything else,
        /// including "10W"-style values.
        /// </summary>
        private string GetProtectionClass(string submitted)
        {
            switch (submitted)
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
                    return "";
            }
        }

        private string GetDistanceToCoast(string milesToCoast)
        {
            if (string.IsNullOrWhiteSpace(milesToCoast))
            {
                return "Select One";
            }

            const int footsInMile = 5280;

            var miles = Convert.ToDouble(milesToCoast);
            var feet = miles * footsInMile;

            // Below one mile the bands are in feet; 0.6 miles is 3168 feet and lands in the last
            // feet band.
            if (miles < 1)
            {
                if (feet >= 0 && feet <= 500)
                {
                    return "0 to 500 feet";
                }

                if (feet >= 501 && feet <= 1000)
                {
                    return "501 to 1000 feet";
                }

                if (feet >= 1001 && feet <= 1500)
                {
                    return "1001 to 1500 feet";
                }

                if (feet >= 1501 && feet <= 2000)
                {
                    return "1501 to 2000 feet";
                }

                if (feet >= 2001 && feet <= 2500)
                {
                    return "2001 to 2500 feet";
                }

                if (feet >= 2501 && feet <= footsInMile)
                {
                    return "2501 ft to less than 1 mi";
                }

                return "2501 ft to less than 1 mi";
            }

            // From one mile upward the bands use the miles value itself, each with an inclusive
            // lower bound and an exclusive upper bound.
            if (miles >= 1 && miles < 2)
            {
                return "1 mi to less than 2 mi";
            }

            if (miles >= 2 && miles < 3)
            {
                return "2 mi to less than 3 mi";
            }

            if (miles >= 3 && miles < 4)
            {
                return "3 mi to less than 4 mi";
            }

            if (miles >= 4 && miles < 5)
            {
                return "4 mi to less than 5 mi";
            }

            if (miles >= 5 && miles < 10)
            {
                return "5 mi to less than 10 mi";
            }

            if (miles >= 10 && miles < 15)
            {
                return "10 mi to less than 15 mi";
            }

            if (miles >= 15 && miles < 20)
            {
                return "15 mi to less than 20 mi";
            }

            if (miles >= 20 && miles < 25)
            {
                return "20 mi to less than 25 mi";
            }

            if (miles >= 25 && miles < 30)
            {
                return "25 mi to less than 30 mi";
            }

            if (miles >= 30)
            {
                return "30 mi and greater";
            }

            return "30 mi and greater";
        }

        /// <summary>
        /// Compares the CF year difference for the purchase date with 5, so a home bought three
        /// years ago sends "Yes" and one bought six years ago sends "No".
        /// </summary>
        private string GetLivedAtAddress(string submitted)
        {
            var yearAtHome = CF.GetYearsDifferenceFromDate(submitted, overrideQuote: false, allow0Years: false);
            if (yearAtHome < 5)
            {
                return "Yes";
            }

            return "No";
        }

        /// <summary>
        /// Entity-style owner types report "Yes", while the generic "Entity" and unknown values
        /// report "No".
        /// </summary>
        private string GetTrust(string submitted)
        {
            switch (submitted)
            {
                case "Trust":
                case "Corporation":
                case "Estate":
                case "LLC":
                case "INC":
                    return "Yes";
                case "Entity":
                    return "No";
                default:
                    return "No";
            }
        }

        /// <summary>
        /// Vacant homes are reported as primary occupancy, and secondary and seasonal homes share
        /// one value.
        /// </summary>
        private string GetOccupancy(string submitted)
        {
            switch (submitted)
            {
                case "Primary":
                case "Vacant":
                    return "Primary";
                case "Rental":
                    return "Rental";
                case "Secondary":
                case "Seasonal":
                    return "Secondary/Seasonal";
                default:
                    return "Primary";
            }
        }

        /// <summary>
        /// Only rentals report a tenant; every other usage, including unknown values, reports
        /// owner.
        /// </summary>
        private string GetHomeUsage(string submitted)
        {
            switch (submitted)
            {
                case "Primary":
                case "Vacant":
                case "Secondary":
                case "Seasonal":
                    return "Owner";
                case "Rental":
                    return "Tenant";
                default:
                    return "Owner";
            }
        }

        /// <summary>
        /// Multi-unit buildings map to "Other", townhouses and rowhouses share one value, and
        /// unknown types become a residential dwelling.
        /// </summary>
        private string GetStructureType(string submitted)
        {
            switch (submitted)
            {
                case "Single Family":
                    return "Residential Dwelling";
                case "Condo":
                    return "Condo";
                case "Apartment":
                case "Duplex":
                case "Triplex":
                case "Quadplex":
                    return "Other";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Townhouse/Rowhouse";
                default:
                    return "Residential Dwelling";
            }
        }

        /// <summary>
        /// Any construction containing "Reinforced" wins regardless of foundation; otherwise only
        /// elevated piers give "Piers".
        /// </summary>
        private string GetElevationMaterial(string submitted, string construction)
        {
            if (construction.Contains("Reinforced"))
            {
                return "Reinforced Concrete";
            }

            switch (submitted)
            {
                case "Slab":
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                case "Basement":
                case "Open Foundation":
                    return "None";
                case "Piers (elevated)":
                    return "Piers";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Crawl spaces count as open foundations and basements as closed; unknown values send the
        /// closed value.
        /// </summary>
        private string GetFoundation(string submitted)
        {
            switch (submitted)
            {
                case "Slab":
                case "Basement":
                    return "Closed or Slab";
                case "Open Foundation":
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "Open";
                case "Piers (elevated)":
                    return "Piers and Post";
                default:
                    return "Closed or Slab";
            }
        }

        /// <summary>
        /// For mixed walls, only the 75% masonry split counts as masonry; 50% and 67% masonry are
        /// sent as frame.
        /// </summary>
        private string GetConstructionType(string wallType, string wallConstruction)
        {
            if (wallType == "Mixed Masonry-Frame")
            {
                switch (wallConstruction)
                {
                    case "Masonry 50% - Frame 50%":
                    case "Masonry 67% - Frame 33%":
                        return "Frame";
                    case "Masonry 75% - Frame 25%":
                        return "Masonry";
                    default:
                        return "Frame";
                }
            }

            // Veneers, siding and logs count as frame. Unknown wall types and asbestos send
            // "Other".
            switch (wallConstruction)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                    return "Masonry";
                case "Superior":
                    return "Superior";
                case "Frame":
                case "Frame - Stucco":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                case "Hardiplank Siding":
                case "Brick Veneer":
                case "Stone Veneer":
                case "Logs":
                    return "Frame";
                case "Masonry Veneer":
                    return "Masonry Veneer";
                case "Asbestos":
                    return "Other";
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// "Excluded" and unknown AOP values become the $500 minimum. The values must use dollar
        /// formatting with a comma to match.
        /// </summary>
        private string GetIncreasedDeductibles(string submitted)
        {
            switch (submitted)
            {
                case "Excluded":
                case "$500":
                    return "$500";
                case "$1,000":
                    return "$1,000";
                case "$2,500":
                    return "$2,500";
                case "$5,000":
                    return "$5,000";
                default:
                    return "$500";
            }
        }

        /// <summary>
        /// Normalizes a wind deductible, given as a bare number, dollar text or percent text, into
        /// one of the carrier's choices.
        /// </summary>
        private string GetIncreasedDeductiblesWindstorm(string submitted)
        {
            var tSubmitted = submitted;
            // A null value falls through to the default choice. Callers pass the result of the
            // search or a deductible field from ho.
            if (tSubmitted != null && tSubmitted != "Excluded" && !tSubmitted.Contains('$') && !tSubmitted.Contains('%'))
            {
                // A bare number under 100 is read as a percent and anything larger as dollars. For
                // example, "2" becomes "2%" and then "2% of Coverage A", while "2500" becomes
                // "$2,500" and then "$1,000".
                var tDecSubmitted = (decimal)CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(tSubmitted));
                if (tDecSubmitted < 100)
                { // Percentage
                    tSubmitted = $"{tDecSubmitted}%";
                }
                else
                {
                    tSubmitted = ConvertToDollarAmount(tDecSubmitted);
                }
            }

            // Every dollar amount collapses to $1,000, and 1–3% collapses to 2%. Unmatched text,
            // such as a dollar string formatted under a non-US culture, falls to the 2% default.
            switch (tSubmitted)
            {
                case "Excluded":
                    return "X-Wind";
                case "$500":
                case "$1,000":
                case "$2,000":
                case "$2,500":
                case "$5,000":
                    return "$1,000";
                case "1%":
                case "2%":
                case "3%":
                    return "2% of Coverage A";
                case "5%":
                    return "5% of Coverage A";
                case "10%":
                    return "10% of Coverage A";
                default:
                    return "2% of Coverage A";
            }
        }

        /// <summary>
        /// Shortens a translated wind deductible for display. Dollar text is returned as is, "5% of
        /// Coverage A" becomes "5%", text without "of" comes back trimmed, and blank input becomes
        /// an empty string.
        /// </summary>
        public static string ParseWindDed(string translatedWindDed)
        {
            if (string.IsNullOrWhiteSpace(translatedWindDed))
            {
                return "";
            }

            if (translatedWindDed.Contains('$'))
            {
                return translatedWindDed;
            }

            var splitInput = translatedWindDed.Split(new[] { "of" }, StringSplitOptions.None);
            return splitInput[0].Trim();
        }

        /// <summary>
        /// Chooses the wind deductible source, translates both deductibles and writes
        /// ExcludeWindRate, IncreasedDeductibles and IncreasedDeductiblesWindstorm. Unless wind is
        /// excluded, the pair is replaced by the combination CF.GetBestAOPWindCombo returns.
        /// </summary>
        private void SetAndAddWindRelatedFields()
        {
            // A hurricane deductible beats wind/hail, which beats named storm; only one source is
            // used.
            if (this.ho.HasHurricaneDeductible)
            {
                this.windHurrNamedDed = this.ho.HurricaneDeductible;
            }
            else if (this.ho.HasWindHailDeductible)
            {
                this.windHurrNamedDed = this.ho.WindHailDeductible;
            }
            else
            {
                this.windHurrNamedDed = this.ho.NamedStormDeductible;
            }

            this.aopDed = this.GetIncreasedDeductibles(this.ho.AllOtherPerilsDeductible);
            this.windHurrNamedDed = this.GetIncreasedDeductiblesWindstorm(this.windHurrNamedDed);
            // Wind is excluded exactly when the translated deductible is "X-Wind", and the pair is
            // then sent without searching for a combination.
            this.request["ExcludeWindRate"] = this.BoolToString(this.windHurrNamedDed == "X-Wind");
            if (this.windHurrNamedDed == "X-Wind")
            {
                this.request["IncreasedDeductibles"] = this.aopDed;
                this.request["IncreasedDeductiblesWindstorm"] = this.windHurrNamedDed;
            }
            else
            {
                // Candidate values for the search: AOP in dollars, and wind as $1,000 followed by
                // the 2, 5 and 10 percent choices. The windstorm mapper reads 1000 as dollars and
                // values under 100 as percents.
                double[] aopDedOptions = { 500, 1000, 2500, 5000 };
                double[] windHurrNamedDedOptions = { 1000, 2, 5, 10 };
                var bestAopWindcombo = CF.GetBestAOPWindCombo(aopDedOptions, windHurrNamedDedOptions, this.ho.CoverageA, this.aopDed, this.windHurrNamedDed);
                // Both results go back through the mappers, so whatever the search returns is
                // snapped to a value from the carrier's lists.
                this.aopDed = this.GetIncreasedDeductibles(ConvertToDollarAmount(bestAopWindcombo?.Item1));
                this.windHurrNamedDed = this.GetIncreasedDeductiblesWindstorm(bestAopWindcombo?.Item2);
                this.request["IncreasedDeductibles"] = this.aopDed;
                this.request["IncreasedDeductiblesWindstorm"] = this.windHurrNamedDed;
            }
        }

        /// <summary>
        /// Enforces the 250000 floor. Blank input returns the floor silently, while a lower entered
        /// value also adds a message. Values at or above it go to CF.RoundUp with 1000.
        /// </summary>
        private string GetMinimumCoverageA(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted))
            {
                return "250000";
            }

            int min = 250000;
            if (CF.ConvertStringToInteger(submitted) < min)
            {
                this.pqMessages += $"Coverage A was raised to the carrier minimum of {min}{Environment.NewLine}{Environment.NewLine}";
                return min.ToString();
            }

            return CF.RoundUp(submitted, 1000);
        }

        /// <summary>
        /// Translates Coverage B into the carrier's "N% of Coverage A" wording. Excluded is raised
        /// to 1%, and unknown values default to 2%.
        /// </summary>
        private string GetCoverageBPct(string covBPct)
        {
            switch (covBPct)
            {
                case "0% - Excluded":
                case "1%":
                    return "1% of Coverage A";
                case "2%":
                    return "2% of Coverage A";
                case "5%":
                    return "5% of Coverage A";
                case "10%":
                    return "10% of Coverage A";
                case "15%":
                    return "15% of Coverage A";
                case "20%":
                    return "20% of Coverage A";
                default:
                    return "2% of Coverage A";
            }
        }

        /// <summary>
        /// Takes the text before "of", e.g. "2%" from "2% of Coverage A", and hands it with the
        /// covA digits to CF.GetCoverageBFromPercent.
        /// </summary>
        private string GetCovBFromPercent(string translatedCovBPercent, string covA)
        {
            var split = translatedCovBPercent.Split(new[] { "of" }, StringSplitOptions.None);
            return CF.GetCoverageBFromPercent(covA, split[0].Trim());
        }

        /// <summary>
        /// Translates Coverage C with the package rules. The Minuteman flag fixes it at 70%, the
        /// Patriot flag raises anything under 50% to 50%, and each adjustment adds a message.
        /// Without a package, 0% gives "Excluded".
        /// </summary>
        private string GetCoverageCPct(string covCPct)
        {
            if (this.minutemanPackage)
            {
                this.pqMessages += $"The Minuteman Package only accepts 70% Coverage C.{Environment.NewLine}";
                return "70% of Coverage A";
            }

            // Requests are rounded to the nearest allowed step. For example, 35% becomes 50% and
            // 20% becomes 25%, or 50% with the Patriot flag.
            switch (covCPct)
            {
                case "0% - Excluded":
                    if (this.patriotPackage)
                    {
                        this.pqMessages += $"The Patriot Package has a 50% Coverage C Minimum.{Environment.NewLine}";
                        return "50% of Coverage A";
                    }

                    return "Excluded";
                case "20%":
                case "25%":
                    if (this.patriotPackage)
                    {
                        this.pqMessages += $"The Patriot Package has a 50% Coverage C Minimum.{Environment.NewLine}";
                        return "50% of Coverage A";
                    }

                    return "25% of Coverage A";
                case "30%":
                case "35%":
                case "40%":
                case "45%":
                case "50%":
                    return "50% of Coverage A";
                case "55%":
                case "60%":
                case "65%":
                case "70%":
                    // Minuteman already returned above, so 55–70% always becomes 75% here and the
                    // message is added.
                    if (!this.minutemanPackage)
                    {
                        this.pqMessages += $"70% Coverage C is only available for the Minuteman Package. Setting to 75% Coverage C.{Environment.NewLine}";
                        return "75% of Coverage A";
                    }

                    return "70% of Coverage A";
                case "75%":
                    return "75% of Coverage A";
                default:
                    return "50% of Coverage A";
            }
        }

        /// <summary>
        /// Splits "N% of Coverage A" the same way as for Coverage B. When covC is "Excluded", the
        /// whole word is passed to CF.GetCoverageCByPercent.
        /// </summary>
        private string GetCovCFromPercent(string translatedCovCPercent, string covA)
        {
            var split = translatedCovCPercent.Split(new[] { "of" }, StringSplitOptions.None);
            return CF.GetCoverageCByPercent(covA, split[0].Trim());
        }

        /// <summary>
        /// Liability snaps to the carrier's steps. $0 is raised to $100,000, and $400,000 and above
        /// become $500,000.
        /// </summary>
        private string GetCovE(string covE)
        {
            switch (covE)
            {
                case "$0":
                case "$100,000":
                    return "$100,000";
                case "$200,000":
                    return "$200,000";
                case "$300,000":
                    return "$300,000";
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    return "$500,000";
                default:
                    return "$100,000";
            }
        }

        /// <summary>
        /// Medical payments snap to $1,000, $2,500 or $5,000, so $2,000 is raised to $2,500 and
        /// $10,000 is cut to $5,000.
        /// </summary>
        private string GetCovF(string covF)
        {
            switch (covF)
            {
                case "$0":
                case "$1,000":
                    return "$1,000";
                case "$2,000":
                    return "$2,500";
                case "$3,000":
                case "$4,000":
                case "$5,000":
                case "$10,000":
                    return "$5,000";
                default:
                    return "$1,000";
            }
        }

        /// <summary>
        /// Most materials, including tiles and shingles other than composite and wood, are sent as
        /// "Other". Unknown values send an empty string.
        /// </summary>
        private string GetRoofMaterial(string submitted)
        {
            switch (submitted)
            {
                case "Composite Shingle":
                    return "Composition Shingle";
                case "Architectural Shingles":
                case "Asphalt Shingle":
                case "Barrel Tile":
                case "Flat Tile":
                case "Poured Concrete":
                case "Rolled Roofing":
                case "Rubber":
                case "Superior Construction w/Poured Concrete":
                case "Tile":
                case "Other":
                    return "Other";
                case "Metal":
                    return "Metal";
                case "Tar and Gravel":
                    return "Gravel";
                case "Tile-Concrete":
                    return "Concrete Tile";
                case "Wood Shingle":
                    return "Wood Shingle";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Tests the roof material passed in; any of the three tile names sends "TRUE".
        /// </summary>
        private string GetFlatTileRoof(string roofShape)
        {
            if (roofShape == "Flat Tile" || roofShape == "Tile-Concrete" || roofShape == "Tile")
            {
                return "TRUE";
            }

            return "FALSE";
        }

        /// <summary>
        /// A flat roof shape, or any flat portion on another shape, reports a flat roof.
        /// </summary>
        private string GetFlatRoof(string roofShape, bool portionFlat)
        {
            if (roofShape == "Flat" || portionFlat)
            {
                return "Yes";
            }

            return "No";
        }

        /// <summary>
        /// Only hip roofs get a distinct value. Flat, gable and "N/A" send "Other", and unknown
        /// shapes send an empty string.
        /// </summary>
        private string GetRoofShape(string submitted)
        {
            switch (submitted)
            {
                case "Hip":
                    return "Hip Roof";
                case "N/A":
                case "Flat":
                case "Gable":
                    return "Other";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Without a wind mitigation form the field stays empty. With one, it is always "Enclosed",
        /// with a log line and a message, whatever submitted holds.
        /// </summary>
        private string GetPressure(string submitted, bool windMitForm)
        {
            if (!windMitForm)
            {
                return "";
            }

            Logging.writeLog("Pressure Design set to Enclosed by default", this.LogFileName);
            this.pqMessages += "Pressure Design set to Enclosed by default" + Environment.NewLine + Environment.NewLine;
            return "Enclosed";
        }

        /// <summary>
        /// Only the three design speeds map; other speeds send an empty string.
        /// </summary>
        private string GetWindSpeedDesign(string submitted)
        {
            switch (submitted)
            {
                case "100":
                    return "Greater Than or Equal To 100";
                case "110":
                    return "Greater Than or Equal To 110";
                case "120":
                    return "Greater Than or Equal To 120";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Unknown and unlisted protection both report "None".
        /// </summary>
        private string GetOpeningProtection(string submitted)
        {
            switch (submitted)
            {
                case "Unknown or None":
                    return "None";
                case "Basic":
                    return "Basic Impact";
                case "Hurricane Protection":
                    return "Hurricane Impact";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Both qualifying code years map to the same equivalent value; unknown covering sends an
        /// empty string.
        /// </summary>
        private string GetRoofCovering(string submitted)
        {
            switch (submitted)
            {
                case "Unknown":
                    return "";
                case "Non-FBC":
                    return "Non-FBC Equivalent";
                case "Meets FBC 2001":
                case "Meets FBC 1994":
                    return "FBC Equivalent";
                case "Reinf Concrete Roof Deck":
                    return "Reinforced Concrete Roof Deck";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Unknown attachment and Type II/III metal decks are reported as the lowest level, A,
        /// rather than left empty.
        /// </summary>
        private string GetRoofDeckAttachment(string submitted)
        {
            switch (submitted)
            {
                case "Unknown":
                case "Metal Deck - Type II or III":
                case "Level A":
                    return "Level A: 6 D @ 6/12";
                case "Level B":
                    return "Level B: 8 D @ 6/12";
                case "Level C":
                    return "Level C: 8 D @ 6/6";
                case "Reinforced Concrete Roof Deck":
                    return "Reinforced Concrete Roof Deck";
                case "Wood Deck - Type II only":
                    return "Level D: 8 D @ 6/6 Dimensional Lumber Deck";
                default:
                    return "";
            }
        }

        /// <summary>
        /// "Structural" maps to the reinforced concrete deck value. Unknown, "N/A" and unlisted
        /// values send an empty string.
        /// </summary>
        private string GetRoofWallConnection(string submitted)
        {
            switch (submitted)
            {
                case "Unknown":
                case "N/A":
                    return "";
                case "Structural":
                    return "Reinforced Roof Concrete Deck";
                case "Toe Nails":
                    return "Toenails";
                case "Clips":
                    return "Clips";
                case "Single Wraps":
                    return "Single Wraps";
                case "Double Wraps":
                    return "Double Wraps";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Only explicit "Yes" or "No" map; anything else leaves the secondary water resistance
        /// empty.
        /// </summary>
        private string GetSWR(string submitted)
        {
            switch (submitted)
            {
                case "No":
                    return "No SWR";
                case "Yes":
                    return "SWR";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Miami-Dade always takes the first branch, whatever terrain was submitted, while Broward
        /// takes it only when terrain is empty. In that branch, homes built before 2002 get "C" and
        /// later ones "HVHZ".
        /// </summary>
        private string GetTerrain(string submitted, int yearBuilt)
        {
            // The comparisons call ToUpper on ho.County directly, so the county must be non-null.
            if ((string.IsNullOrEmpty(submitted) && this.ho.County.ToUpper() == "BROWARD") || this.ho.County.ToUpper() == "MIAMI-DADE")
            {
                return yearBuilt < 2002 ? "C" : "HVHZ";
            }

            switch (submitted)
            {
                case "Exposure B":
                    return "B";
                case "Exposure C":
                    return "C";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Both "HVHZ" and "C" terrain place the home in the wind-borne debris region; B or empty
        /// terrain does not.
        /// </summary>
        private string GetWBDR(string terrain)
        {
            if (terrain == "HVHZ" || terrain == "C")
            {
                return "Yes";
            }

            return "No";
        }

        /// <summary>
        /// Either package fixes ordinance or law at 25% and adds a message. Otherwise 10, 25 and 50
        /// map, and anything else becomes 25%.
        /// </summary>
        private string GetOrdinanceOrLaw(string submitted)
        {
            if (this.minutemanPackage || this.patriotPackage)
            {
                this.pqMessages = this.pqMessages + "The Patriot Package or Minuteman Package only accepts 25% Ordinance or Law." + Environment.NewLine;
                return "25% of Coverage A";
            }

            switch (submitted)
            {
                case "10%":
                    return "10% of Coverage A";
                case "25%":
                    return "25% of Coverage A";
                case "50%":
                    return "50% of Coverage A";
                default:
                    return "25% of Coverage A";
            }
        }

        /// <summary>
        /// Returns the part before "of", e.g. "25%" from "25% of Coverage A".
        /// </summary>
        private string ParseLawOrd(string lawOrd)
        {
            var split = lawOrd.Split(new[] { "of" }, StringSplitOptions.None);
            return split[0].Trim();
        }

        /// <summary>
        /// Minuteman is checked before Patriot, so Minuteman's $10,000 applies if both flags were
        /// ever set. Without a package, amounts snap to $1,000, $5,000 or $10,000.
        /// </summary>
        private string GetLossAssessment(string submitted)
        {
            if (this.minutemanPackage)
            {
                this.pqMessages += $"The Minuteman Package only accepts $10,000 Loss Assessment.{Environment.NewLine}";
                return "$10,000";
            }

            if (this.patriotPackage)
            {
                this.pqMessages += $"The Patriot Package only accepts $5,000 Loss Assessment.{Environment.NewLine}";
                return "$5,000";
            }

            switch (submitted)
            {
                case "$0":
                case "$1,000":
                    return "$1,000";
                case "$2,000":
                case "$3,000":
                case "$4,000":
                case "$5,000":
                    return "$5,000";
                case "$10,000":
                case "$15,000":
                case "$20,000":
                case "$25,000":
                    return "$10,000";
                default:
                    return "$1,000";
            }
        }

        /// <summary>
        /// Either package turns water backup on and adds a message; otherwise the entered choice is
        /// kept.
        /// </summary>
        private bool GetWaterBackup(bool submitted)
        {
            if (this.minutemanPackage || this.patriotPackage)
            {
                this.pqMessages += $"The Patriot Package or Minuteman Package always includes Water Backup.{Environment.NewLine}";
                return true;
            }

            return submitted;
        }

        /// <summary>
        /// Every choice shares the $50,000 aggregate, and $0 or unknown values get the $10,000
        /// per-loss level.
        /// </summary>
        private string GetFungiMold(string submitted)
        {
            switch (submitted)
            {
                case "$0":
                case "$10,000":
                    return "$10,000 Each Covered Loss / $50,000 Policy Aggregate";
                case "$25,000":
                    return "$25,000 Each Covered Loss / $50,000 Policy Aggregate";
                case "$50,000":
                    return "$50,000 Each Covered Loss / $50,000 Policy Aggregate";
                default:
                    return "$10,000 Each Covered Loss / $50,000 Policy Aggregate";
            }
        }

        /// <summary>
        /// Replacement cost needs both the option and contents that are not excluded; otherwise it
        /// is actual cash value.
        /// </summary>
        private string GetReplacementCostOnContent(bool submitted, string covC)
        {
            if (!submitted || covC == "Excluded")
            {
                return "Actual Cash Value";
            }

            return "Replacement Cost";
        }

        /// <summary>
        /// Without sinkhole coverage, the carrier's catastrophic ground cover collapse option is
        /// sent instead.
        /// </summary>
        private string GetSinkholeLossCoverage(bool submitted)
        {
            if (submitted)
            {
                return "Sinkhole Coverage";
            }

            return "Catastrophic Ground Cover Collapse";
        }

        /// <summary>
        /// Gate types fall into two groups, and "No" or unknown values send an empty string.
        /// </summary>
        private string GetSecuredCommunity(string submitted)
        {
            switch (submitted)
            {
                case "No":
                    return "";
                case "Single Entry":
                case "24 hr Security":
                    return "Single Entry or 24h Security Patrol";
                case "24 hr Manned Gate":
                case "Passkey Gate":
                    return "24h Manned gate or passkey gate on all entrances";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Either package turns personal injury on and adds a message; otherwise the entered choice
        /// is kept.
        /// </summary>
        private bool GetPersonalInjuryCoverage(bool submitted)
        {
            if (this.minutemanPackage || this.patriotPackage)
            {
                this.pqMessages += $"The Patriot Package or Minuteman Package always includes Personal Injury.{Environment.NewLine}";
                return true;
            }

            return submitted;
        }

        /// <summary>
        /// An unparsable or empty date returns false.
        /// </summary>
        private bool GetMatureOwner(string submitted)
        {
            if (!DateTime.TryParse(submitted, out var bday))
            {
                return false;
            }

            // Age is the difference between calendar years only, so someone turning 60 later this
            // year already counts as mature.
            var age = DateTime.Now.Year - bday.Year;
            if (age < 60)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Null or empty gives "None", and one or two claims give their count. Three or more, e.g.
        /// 5 claims, give "2+".
        /// </summary>
        private string GetPriorLossCount(List<Claim> claims)
        {
            if (claims == null || claims?.Count <= 0)
            {
                return "None";
            }

            switch (claims?.Count)
            {
                case 1:
                    return "1";
                case 2:
                    return "2";
                default:
                    return "2+";
            }
        }

        /// <summary>
        /// Keeps only claims whose detail is exactly "Water Damage"; null or empty input gives an
        /// empty list, never null.
        /// </summary>
        private List<Claim> GetWaterClaims(List<Claim> claims)
        {
            List<Claim> waterClaims = new List<Claim>();
            if (claims == null || claims?.Count <= 0)
            {
                return waterClaims;
            }

            foreach (var claim in claims)
            {
                if (claim.ClaimDetail == "Water Damage")
                {
                    waterClaims.Add(claim);
                }
            }

            return waterClaims;
        }

        /// <summary>
        /// "Yes" as soon as one water claim is paid, at least 10000.00 and no more than 3 calendar
        /// years old.
        /// </summary>
        private string GetWaterClaims3Years(List<Claim> claims)
        {
            if (claims == null || claims?.Count <= 0)
            {
                return "No";
            }

            foreach (var claim in claims)
            {
                var amount = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(claim.Amount));
                var dateOfLoss = DateTime.Parse(claim.Date);
                // The age test subtracts years only, so a loss from any day of the year three
                // years ago still counts. DateTime.Parse throws on an unreadable claim date.
                if (DateTime.Now.Year - dateOfLoss.Year <= 3 && claim.Paid && amount >= 10000.00)
                {
                    return "Yes";
                }
            }

            return "No";
        }

        /// <summary>
        /// Counts paid water claims of at least 10000.00 within 5 calendar years, and answers "Yes"
        /// only for three or more.
        /// </summary>
        private string GetWaterClaims5Years(List<Claim> claims)
        {
            if (claims == null || claims?.Count <= 0)
            {
                return "No";
            }

            var validWaterClaims = 0;
            foreach (var claim in claims)
            {
                var amount = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(claim.Amount));
                var dateOfLoss = DateTime.Parse(claim.Date);
                if (DateTime.Now.Year - dateOfLoss.Year <= 5 && claim.Paid && amount >= 10000.00)
                {
                    validWaterClaims++;
                }
            }

            // Two qualifying claims still report "No"; the threshold is strictly greater than 2.
            if (validWaterClaims > 2)
            {
                return "Yes";
            }

            return "No";
        }

        /// <summary>
        /// Logs every carrier message and adds it to pqMessages. Returns true only when a message
        /// is an error and the reply has no result, after creating a zero quote. Errors that come
        /// with a result only mark addDesc, so the quote still goes ahead.
        /// </summary>
        private bool CheckForErrorsAndMessages(Response response)
        {
            // No messages means nothing to report, and parsing continues.
            if (response?.Messages == null || response?.Messages.Count < 1)
            {
                return false;
            }

            var errors = new List<string>();
            Logging.writeLog("Messages from Carrier: " + Environment.NewLine, this.LogFileName);
            this.pqMessages += "Messages from Carrier: " + Environment.NewLine;
            foreach (KeyValuePair<string, string> message in response.Messages)
            {
                var subject = message.Key;
                var msg = message.Value;
                Logging.writeLog(subject + ": " + msg + Environment.NewLine, this.LogFileName);
                // Message keys containing any of these three markers count as errors and are
                // reworded by ParseError; all other messages are listed as is.
                if (subject.Contains("PreventBinding") || subject.Contains("RTStandard") || subject.Contains("errorFL"))
                {
                    errors.Add(this.ParseError(subject + ": " + msg));
                }
                else
                {
                    var parsedMessage = ParseMessage(subject + ": " + msg);
                    this.pqMessages += "- " + parsedMessage + Environment.NewLine;
                }
            }

            if (errors.Count > 0)
            {
                this.pqMessages += $"{Environment.NewLine}Errors: {Environment.NewLine}";
                foreach (var item in errors)
                {
                    this.pqMessages += "- " + item + Environment.NewLine;
                }

                this.pqMessages += Environment.NewLine;

                var quoteId = response?.Result?.QuoteId;
                string errorMsg = "";
                // One error becomes the zero quote's text directly, and several produce a pointer
                // to the messages instead.
                if (errors?.Count == 1)
                {
                    errorMsg = errors?.First();
                }
                else
                {
                    errorMsg = "Errors in quote, check Messages for more details.";
                }

                if (response?.Result == null)
                {
                    if (!string.IsNullOrWhiteSpace(quoteId))
                    {
                        this.CreateZeroQuote(errorMsg, quoteId, this.pqMessages, "");
                    }
                    else
                    {
                        this.CreateZeroQuote(errorMsg, "", this.pqMessages, "");
                    }

                    return true;
                }

                // The result exists, so the quote continues, and the description warns that
                // binding may be blocked.
                this.addDesc += " Check Messages for Errors that may prevent binding.";
                return false;
            }

            return false;
        }

        /// <summary>
        /// Returns the message unchanged; it exists so that message formatting goes through one
        /// place.
        /// </summary>
        private string ParseMessage(string message)
        {
            return message;
        }

        /// <summary>
        /// Replaces known carrier error texts and field ids with readable guidance. Checks run in
        /// order, so the rating error text wins over a field id in the same message. Unmatched
        /// errors come back as given.
        /// </summary>
        private string ParseError(string error)
        {
            if (error.Contains("We've encountered an error while calculating the rate for this policy. Please use your QuoteID to open the quote through our website and fill out the form."))
            {
                return "Patriot Select encountered an error while calculating the rate for this policy. Please search by First and Last name or QuoteID to open the quote through Patriot Select's website and fill out the form.";
            }

            if (error.Contains("RTStandardFBCWindDesignID"))
            {
                return "Wind Speed/Design must be provided to recieve Windstorm Loss Mitigation Premium Credit.";
            }

            if (error.Contains("RTStandardIntPressureDesignID"))
            {
                return "Wind pressure must be provided to recieve Windstorm Loss Mitigation Premium Credit.";
            }

            if (error.Contains("RTStandardRoofDeckAttachmentID"))
            {
                return "Roof Deck Attachment must be provided to recieve Windstorm Loss Mitigation Premium Credit.";
            }

            if (error.Contains("RTStandardSecondaryWaterResID"))
            {
                return "SWR must be provided to recieve Windstorm Loss Mitigation Premium Credit.";
            }

            if (error.Contains("RTStandardTerrainID"))
            {
                return "Terrain must be provided to recieve Windstorm Loss Mitigation Premium Credit.";
            }

            if (error.Contains("RTStandardWindBorneDebrisRegionID"))
            {
                return "WBDR must be provided to recieve Windstorm Loss Mitigation Premium Credit.";
            }

            if (error.Contains("RTStandardRoofWallConnectionID"))
            {
                return "Roof Wall Connection must be provided to recieve Windstorm Loss Mitigation Premium Credit.";
            }

            if (error.Contains("OpenWaterWithin1500Feet"))
            {
                return "Distance to Coast is required to get a quote";
            }

            return error;
        }

        /// <summary>
        /// Formats with "C0", the current culture's currency without decimals, so "250000" becomes
        /// "$250,000" under a US culture. Blank gives "$0", and non-numeric text throws.
        /// </summary>
        public static string ConvertToDollarAmount(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted))
            {
                return "$0";
            }

            return string.Format("{0:C0}", Convert.ToDecimal(submitted));
        }

        /// <summary>
        /// Decimal overload used by the windstorm mapper; it formats the same way as the string
        /// version.
        /// </summary>
        public static string ConvertToDollarAmount(decimal submitted)
        {
            return string.Format("{0:C0}", submitted);
        }

        /// <summary>
        /// Returns the PoolCageCarportsReplacementCost value and, as a side effect, sets the limit
        /// field. No square footage or $0 coverage clears both; $5,000 is raised to $10,000.
        /// </summary>
        private string GetScreenedEnclosureAndCarport(string enclosureSqFt, string enclosureCovAmt)
        {
            if (string.IsNullOrWhiteSpace(enclosureSqFt))
            {
                this.screenEnclosureAndCarportLimitCoverage = "";
                return "";
            }

            switch (enclosureCovAmt)
            {
                case "$0":
                    this.screenEnclosureAndCarportLimitCoverage = "";
                    return "";
                case "$5,000":
                    this.screenEnclosureAndCarportLimitCoverage = "$10,000";
                    break;
                case "$10,000":
                    this.screenEnclosureAndCarportLimitCoverage = "$10,000";
                    break;
                case "$15,000":
                    this.screenEnclosureAndCarportLimitCoverage = "$15,000";
                    break;
                case "$20,000":
                    this.screenEnclosureAndCarportLimitCoverage = "$20,000";
                    break;
                case "$25,000":
                    this.screenEnclosureAndCarportLimitCoverage = "$25,000";
                    break;
                case "$30,000":
                    this.screenEnclosureAndCarportLimitCoverage = "$30,000";
                    break;
                case "$40,000":
                    this.screenEnclosureAndCarportLimitCoverage = "$40,000";
                    break;
                case "$50,000":
                    this.screenEnclosureAndCarportLimitCoverage = "$50,000";
                    break;
            }

            // Unlisted amounts leave the limit field as it was, still null if never set, but still
            // return "Replacement Cost".
            return "Replacement Cost";
        }

        /// <summary>
        /// Patriot is checked first and gives $3,000; Minuteman gives $5,000; without a package the
        /// field sends "Select One".
        /// </summary>
        private string GetJewelryWatchFurs()
        {
            if (this.patriotPackage)
            {
                this.pqMessages = this.pqMessages + "The Patriot Package includes includes a Jewelery/Watch/Fur of $3,000." + Environment.NewLine;
                return "$3,000";
            }

            if (this.minutemanPackage)
            {
                this.pqMessages = this.pqMessages + "The Minuteman Package includes a Jewelery/Watch/Fur of $5,000." + Environment.NewLine;
                return "$5,000";
            }

            return "Select One";
        }

        /// <summary>
        /// Only the Minuteman package includes the $4,000 silverware limit.
        /// </summary>
        private string GetSilverGoldPewterware()
        {
            if (this.minutemanPackage)
            {
                this.pqMessages = this.pqMessages + "The Minuteman Package includes includes a Silverware/Goldware/Pewterware of $4,000." + Environment.NewLine;
                return "$4,000";
            }

            return "Select One";
        }

        /// <summary>
        /// Only the Minuteman package turns on special personal property coverage.
        /// </summary>
        private string GetSpecialPersonPropCov()
        {
            if (this.minutemanPackage)
            {
                this.pqMessages += $"The Minuteman Package always includes Special Personal Property Coverage.{Environment.NewLine}";
                return "True";
            }

            return "False";
        }

        /// <summary>
        /// Counts of 0 or 1 both send "1", and three or more send "3+". The translator only calls
        /// this with animalLiability true.
        /// </summary>
        private string GetNumAnimals(int numAnimals, bool animalLiability)
        {
            if (!animalLiability)
            {
                return "Select One";
            }

            if (numAnimals <= 1)
            {
                return "1";
            }

            if (numAnimals == 2)
            {
                return "2";
            }

            return "3+";
        }

        private string GetCounty(string county)
        {
            // Removes "County" wherever it appears and trims, so "Miami-dade County" becomes
            // "Miami-dade", which the switch then fixes to "Miami-Dade".
            var tCounty = county.Replace("County", "").Trim();
            switch (tCounty)
            {
                case "De Soto":
                    return "DeSoto";
                case "Miami-dade":
                    return "Miami-Dade";
                default:
                    return tCounty;
            }
        }

        /// <summary>
        /// Blank or "none" (any case) leaves both flags false. Otherwise the flags are set from a
        /// case-insensitive match, so "patriot" sets only patriotPackage.
        /// </summary>
        private void SetPackageFields(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted)
                || submitted.ToUpper() == "NONE")
            {
                return;
            }

            // Any other text sets both flags false, the same as no package.
            this.patriotPackage = submitted.ToUpper() == "PATRIOT";
            this.minutemanPackage = submitted.ToUpper() == "MINUTEMAN";
        }
        #endregion
    }
}
