using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using CyviRix;
using CyviRix.Automation;
using CyviRix.AmericanTraditions;
using RestSharp;
using RestSharp.Serialization;

namespace CyviRix
{
    /// <summary>
    /// Quotes a homeowners policy with one carrier's rating service. CarrierSpecificTranslator
    /// turns the client and home data into carrier strings, CreateRequestObject builds and saves
    /// the JSON body, GetToken fetches an auth token, and CreateRestClient and CreateRestRequest
    /// send the quote. ParseForCarrierResults then reads the reply into a quote or a zero quote.
    /// The steps share state only through the instance fields, so each one relies on the fields
    /// that the earlier steps set.
    /// </summary>
    class Service_AmericanTraditions_Home : ServicePropertyCarrier
    {
        override public string CarrierName { get { return "American Traditions"; } }
        /// <summary>
        /// A new Guid is parsed from the fixed text on every read, so callers compare by value and
        /// never by reference.
        /// </summary>
        override public System.Guid Carrier_Id { get { return new System.Guid("1f49576c-6eac-489a-a632-5446aab549b0"); } }
        override public System.Guid Endpoint_Id { get { return new System.Guid("f82b59ae-5d43-4d79-915b-e10322a9c2ef"); }}

        /// <summary>
        /// Response coverage and deductible strings that GetCurrentCoverages reads and formats into
        /// the PQ object.
        /// </summary>
        string respCovA;
        string respCovB;
        string respCovC;
        string respCovD;
        string respCovE;
        string respCovF;
        string respAOP;
        string respHurr;
        string respWindHail;
        string respLawOrd;

        /// <summary>
        /// Set once in the constructor; GetSubmitURL and GetTokenURL both build on it, so changing
        /// it moves both the auth and the quote endpoints together.
        /// </summary>
        string apiURL;
        /// <summary>
        /// userId, password and companyName are filled by CarrierSpecificTranslator, while token is
        /// filled by GetToken; CreateRestRequest sends all but password as headers, so both methods
        /// must run before a request is built.
        /// </summary>
        string userId; string password; string companyName; string token;
        CyviRix.AmericanTraditions.Request quoteRequest;
        /// <summary>
        /// Holds the serialized request body built in CreateRequestObject, which also writes the
        /// same text to requestFileName.
        /// </summary>
        string requestObjectString;

        /// <summary>
        /// planID and stateID are query-string values for GetSubmitURL; planID comes from
        /// GetFormType and is empty when the form type is not recognised.
        /// </summary>
        string planID;
        string stateID;

        /// <summary>
        /// HandsFree and TreeNode are only passed through to the base class; the only
        /// carrier-specific setup here is the API base address.
        /// </summary>
        public Service_AmericanTraditions_Home(Client C, HO H, Boolean HandsFree = false, TreeNodeClass TreeNode = null) : base(C, H, HandsFree, TreeNode)
        {
            apiURL = "https://uatportal2.carrier-rating.example";
        }

        override protected string GetSubmitURL()
        {
            // Reads planID and stateID at call time, so the translator must have run first; with
            // an unrecognised form type the URL ends in "planID=&stateID=FL".
            return this.apiURL + "/Services/InsurRateAPI/Quotes?planID=" + this.planID + "&stateID=" + this.stateID;
        }
        string GetTokenURL()
        {
            return this.apiURL + "/Services/InsurRateAPI/Auth";
        }

        override public ServiceFormat GetServiceFormat()
        {
            return ServiceFormat.JSON;
        }

        /// <summary>
        /// Carrier-side values. Those filled by CarrierSpecificTranslator are read back by
        /// CreateRequestObject; the rest are declared but unset in the code shown.
        /// </summary>
        string accreditedBuilderName; 
        string address;
        string animalLiability;
        string BCEG;
        string burglarAlarm;
        string CoastalCompositeScore;
        string constructionType;
        string coverageC;
        string county;
        string effectiveDate;
        string ePolicy;
        string equipmentBreakdown;
        string fireAlarm;
        string FloodCoverageEBFlag;
        string floodPolicy;
        string fortifiedHome;
        string fungiMoldCoverage;
        string Geocode;
        string hardiplankSiding;
        string identityTheftExpenseCoverage;
        string increasedReplacementCost;
        string increasedLossAssessment;
        string MapRiskConstructionType;
        string newPurchase;
        string ordinanceOrLaw;
        string personalInjuryCoverage;
        string PlanID;
        string PoolCageCarports;
        string previousTerm_AnimalLiability;
        string previousTerm_SinkholeLossCoverage;
        string previousTerm_SolarPanelsCoverage;
        string previousTerm_WaterDamage;
        string previousTerm_WaterDamageExclusion;
        /// <summary>
        /// Result of the prior-address lookup; it stays null when that call throws or returns
        /// nothing.
        /// </summary>
        PreviousAddress pa;
        string priorAddress; string priorAddress2; string priorCity; string priorState; string priorZipCode;
        string propertyRiskReportTerrainID;
        string protectionClass;
        string renovRoofingDate;
        string replacementCostOnContent;
        string RiverineCompositeScore;
        string roofingMaterial;
        string RoofSurfacesPaymentScheduleEBFlag;
        string rtStandardFBCWindSpeedID;
        string rtStandardFBCWindDesignID;
        string rtStandardIntPressureDesignID;
        string rtStandardOpenProtectionID;
        string rtStandardRoofCoverID;
        string rtStandardRoofDeckAttachmentID;
        string rtStandardRoofShapeID;
        string roofSurfacesPaymentSchedule;
        string rtStandardRoofWallConnectionID;
        string rtStandardSecondaryWaterResID;
        string rTStandardTerrainID;
        string securedCommunity;
        string smokerSurcharge;
        string subcompany;
        string TerritoryID;
        string UserID;
        string DwellingCvg;
        string WaterBackupSumpOverflowEBFlag;
        string waterBackupSumpOverflow;
        string waterDamageExclusion;
        string AccreditedBuilder;
        string city; string state;
        string bioEmail; string bioHomePhone; string bioFirstName; string bioLastName; string bioMiddleInit;
        string coverageA;
        string woodBurningStove;
        string BehavioralDataCategoryCode;
        string BuildFaxRoofYear;
        string ExcludeWindRate;
        string FinancialResponsibility;
        string CompanionPolicy;
        string FloodInsuranceCarrier;
        string FloodPolicyNumber;
        string FloodZone;
        string FloodHazards;
        string GolfCartPhyDamage;
        string WindLoadZone;
        string ProofofFireBurglarInstallation;
        string ProofOfWaterLossPreventionInstall;
        string IncreasedDeductibles;
        string SeniorDiscount;
        string JewelryWatchFurs;
        string WaterDamage;
        string NetMetering;
        string MatureOwner;
        string silverwareGoldwarePewterware;
        string sinkholeLossCoverage;
        string solarPanelsCoverage;
        string specialPersonPropCov;
        string waterControlDevice;
        string RTStandardWindBorneDebrisRegionID;
        string SchPerPropAntique; string SchPerPropBicycle; string SchPerPropCameras; string SchPerPropCoins;
        string SchPerPropFineArtsBreakage; string SchPerPropFineArtsNoBreakage; string SchPerPropFurs; string SchPerPropGolfersEq;
        string SchPerPropGunCollectible; string SchPerPropGunFired; string SchPerPropJewelry; string SchPerPropMiscPerProp;
        string SchPerPropMusicalInstrument; string SchPerPropOtherSportsEq; string schPerPropSilverware; string schPerPropStamps;

        /// <summary>
        /// Copies input data into the carrier-format fields and always returns true. Boolean inputs
        /// become the strings "TRUE" or "FALSE", and list values go through the Get* mapping
        /// switches below, each of which falls back to a fixed default for unknown or null text.
        /// </summary>
        override protected bool CarrierSpecificTranslator()
        {
            this.userId = this.CLI.Username;
            this.companyName = "AMTR";
            this.password = this.CLI.Password;
            // planID is used both in the submit URL and as PlanId in the body, so an unmapped form
            // type leaves both empty.
            this.planID = GetFormType(this.ho.FormType);
            this.stateID = "FL";
            this.subcompany = "AMTR";
            // Info
            this.address = this.ho.Address;
            this.city = this.ho.City;
            this.state = CF.GetAbrevFromState(this.ho.State);
            this.county = this.ho.County;
            this.zip = this.ho.Zip;            
            // Client            
            this.bioEmail = this.client.EmailAddress;
            // Falls back to the cell number when the main phone is null, empty or whitespace; if
            // both are blank the blank cell value is sent.
            this.bioHomePhone = string.IsNullOrWhiteSpace(this.client.PhoneNumber) ? this.client.PhoneCell : this.client.PhoneNumber;
            this.bioFirstName = this.client.NameFirst;
            this.bioLastName = this.client.NameLast;
            // A missing middle name becomes an empty string rather than null, so the serialized
            // request carries "" for BioMiddleInit.
            this.bioMiddleInit = string.IsNullOrWhiteSpace(this.client.NameMiddle) ? "" : this.client.NameMiddle;
            // Additional
            this.accreditedBuilderName = GetAccreditedBuilderName(this.ho.AccreditedBuilderName);
            this.animalLiability = this.ho.DogLiability ? "TRUE" : "FALSE";
            this.BCEG = GetBCEG(this.ho.BCEG);
            this.burglarAlarm = GetBurglarAlarm(this.ho.BurglarAlarm);
            this.constructionType = GetConstructionType(this.ho.ConstructionType);
            // The date is normalized by CF.DateSetPolicyEffectiveDate; the next line caps how far
            // out it may be.
            this.effectiveDate = CF.DateSetPolicyEffectiveDate(this.ho.PolicyEffectiveDate, LogFileName);
            // When the day difference reported for the effective date exceeds 50, the date is
            // replaced by today plus 50 days in MM/dd/yyyy form; for example, a difference of 80
            // gives today plus 50, while a difference of exactly 50 keeps the given date.
            if (CF.GetDaysDifferenceFromDate(this.effectiveDate) > 50) this.effectiveDate = System.DateTime.Now.AddDays(50).ToString("MM/dd/yyyy");
            this.ePolicy = this.client.EPolicy ? "TRUE" : "FALSE";
            this.equipmentBreakdown = this.ho.EquipmentBreakdown ? "TRUE" : "FALSE";
            // The sprinkler value is passed along because a full sprinkler system changes the fire
            // alarm answer, but only for central-station alarms.
            this.fireAlarm = GetFireAlarm(this.ho.FireAlarm, this.ho.Sprinklers);
            this.floodPolicy = this.ho.FloodPolicy ? "TRUE" : "FALSE";
            this.fortifiedHome = GetIBHS(this.ho.IBHS);
            this.fungiMoldCoverage = GetFungusMold(this.ho.FungusMold);
            // Siding is a flag of its own here, taken from FrameConstruction by exact text match,
            // separate from the construction-type mapping.
            this.hardiplankSiding = this.ho.FrameConstruction == "Hardiplank Siding" ? "TRUE" : "FALSE";
            this.identityTheftExpenseCoverage = this.ho.IdentityTheft ? "TRUE" : "FALSE";
            this.increasedReplacementCost = this.ho.IncreaseReplacementCostOnDwelling ? "TRUE" : "FALSE";
            this.increasedLossAssessment = GetLossAssessment(this.ho.LossAssessment);
            this.newPurchase = this.ho.NewPurchase == "Yes" ? "TRUE" : "FALSE";
            this.ordinanceOrLaw = GetIncreasedOrdinanceLawLimit(this.ho.AdditionalLawOrdinance);
            this.personalInjuryCoverage = this.ho.PersonalInjuryCoverage ? "TRUE" : "FALSE";
            this.protectionClass = GetProtectionClass(this.ho.ProtectionClass);
            // Any exception from the prior-address lookup is swallowed, so quoting continues with
            // the prior address fields left as they were.
            try
            {
                this.pa = CyviRix.EllaNia.QRFrontDoorClient.GetPreviousAddress(this.client.Id.ToString(), "");
            }
            catch
            {
                // pass                                
            }
            
            // Prior address fields are copied only when a street line exists, so a record that has
            // only a city or zip sends no prior address at all.
            if (this.pa != null && !string.IsNullOrWhiteSpace(this.pa.Address))
            {
                this.priorAddress = this.pa.Address; this.priorAddress2 = this.pa.Address2; this.priorCity = this.pa.City; this.priorState = this.pa.State; this.priorZipCode = this.pa.Zip;
            }
            // The roof date falls back to the year built when no roof update year is given; e.g. a
            // blank UpdateRoofYear with YearBuilt "1998" sends "1998".
            if (!string.IsNullOrWhiteSpace(this.ho.UpdateRoofYear)) this.renovRoofingDate = this.ho.UpdateRoofYear; else this.renovRoofingDate = this.ho.YearBuilt;
            this.replacementCostOnContent = this.ho.OptionalPersonalPropertyReplacementCost ? "TRUE" : "FALSE";
            this.roofingMaterial = GetRoofMaterial(this.ho.RoofMaterial);
            this.rtStandardOpenProtectionID = GetOpeningProtection(this.ho.OpeningProtection);
            this.rtStandardRoofCoverID = GetRoofCovering(this.ho.RoofCovering);
            this.rtStandardRoofDeckAttachmentID = GetRoofDeckAttachment(this.ho.RoofDeckAttachment);
            this.rtStandardRoofShapeID = GetRoofShape(this.ho.RoofShape);
            this.rtStandardRoofWallConnectionID = GetRoofWallConnection(this.ho.RoofWallConnection);
            // Exactly "Yes" gives "SWR"; any other text, including null, gives "No SWR".
            this.rtStandardSecondaryWaterResID = this.ho.SecondaryWaterResistance == "Yes" ? "SWR" : "No SWR";
            this.rTStandardTerrainID = GetTerrain(this.ho.Terrain);
            this.securedCommunity = GetSecuredCommunity(this.ho.GatedCommunity);
            this.smokerSurcharge = this.ho.Smokers ? "TRUE" : "FALSE";
            this.waterBackupSumpOverflow = this.ho.WaterBackup ? "TRUE" : "FALSE";
            this.waterDamageExclusion = this.ho.WaterDamageExclusion ? "TRUE" : "FALSE";
            this.woodBurningStove = this.ho.WoodBurningStove ? "TRUE" : "FALSE";
            this.yearBuilt = this.ho.YearBuilt;            
            // Coverages
            this.coverageA = CF.RoundUp(CF.GetNumbersOnly(this.ho.CoverageA), 1000);
            this.coverageB = GetCoverageBPct(this.ho.CoverageBPercent);
            this.coverageC = GetCoverageC(this.ho.CoverageCPercent);
            this.coverageE = GetCoverageE(this.ho.CoverageE);
            this.coverageF = GetCoverageF(this.ho.CoverageF);
            return true;
        }

        /// <summary>
        /// Builds the request from the translated fields plus many fixed answers, such as
        /// deductibles, flood flags and inflation guard. The same constructionType fills both
        /// ConstructionType and MapRiskConstructionType, and userId fills both AgentId and UserId.
        /// </summary>
        override protected string CreateRequestObject()
        {
            this.quoteRequest = new CyviRix.AmericanTraditions.Request
            {
                AccreditedBuilder = this.accreditedBuilderName,
                AgentId = this.userId,
                AnimalLiability = this.animalLiability,
                Bceg = this.BCEG,
                BehavioralDataCategoryCode = "",
                BioEmail = bioEmail,
                BioFirstName = this.bioFirstName,
                BioHomePhone = this.bioHomePhone,
                BioLastName = this.bioLastName,
                BioMiddleInit = this.bioMiddleInit,
                BuildFaxRoofYear = "",
                BurglarAlarm = this.burglarAlarm,
                CoastalCompositeScore = "",
                CompanionPolicy = "FALSE",
                ConstructionType = this.constructionType,
                CoverageB = this.coverageB,
                CoverageC = this.coverageC,
                CoverageE = this.coverageE,
                CoverageF = this.coverageF,
                DwellingCvg = this.coverageA,
                EffectiveDate = this.effectiveDate,
                EPolicy = this.ePolicy,
                EquipmentBreakdown = this.equipmentBreakdown,
                ExcludeWindRate = "FALSE",
                FinancialResponsibility = "Less than 700 (0%)",
                FireAlarm = this.fireAlarm,
                FloodCoverage = "FALSE",
                FloodCoverageEbFlag = "",
                FloodHazards = "No",
                FloodInsuranceCarrier = "",
                FloodPolicy = floodPolicy,
                FloodPolicyNumber = "",
                FloodZone = "",
                FortifiedHome = this.fortifiedHome,
                FungiMoldCoverage = this.fungiMoldCoverage,
                Geocode = "",
                GolfCartPhyDamage = " ",
                HardiplankSiding = this.hardiplankSiding,
                IdentityTheftExpenseCoverage = this.identityTheftExpenseCoverage,
                IncreasedDeductibles = "$1,000 / $500",
                IncreasedLossAssessment = this.increasedLossAssessment,
                IncreasedReplacementCost = this.increasedReplacementCost,
                InflationGuard = "10%",
                JewelryWatchFurs = "$1,000 Included",
                LocAddress = this.address,
                LocCity = this.city,
                LocCounty = this.county,
                LocState = this.state,
                LocZipCode = this.zip,
                MapRiskConstructionType = this.constructionType,
                MatureOwner = "FALSE",
                MhNewPurchase = this.newPurchase,
                NbxCovC = "FALSE",
                NbxWind = "FALSE",
                NetMetering = "No",
                OrdinanceOrLaw = this.ordinanceOrLaw,
                PermFoundation = "FALSE",
                PersonalInjuryCoverage = personalInjuryCoverage,
                PlanId = this.planID,
                PoolCageCarports = "",
                PreviousTermAnimalLiability = "",
                PreviousTermSinkholeLossCoverage = "",
                PreviousTermSolarPanelsCoverage = "",
                PreviousTermWaterDamage = "",
                PreviousTermWaterDamageExclusion = "",
                PriorAddress1 = this.priorAddress,
                PriorAddress2 = this.priorAddress2,
                PriorCity = this.priorCity,
                PriorState = this.priorState,
                PriorZipCode = this.priorZipCode,
                ProofofFireBurglarInstallation = "Yes",
                ProofOfWaterLossPreventionInstall = "Yes",
                PropertyRiskReportTerrainId = "",
                ProtectionClass = protectionClass,
                RenovRoofingDate = this.renovRoofingDate,
                ReplacementCostOnContent = this.replacementCostOnContent,
                RiverineCompositeScore = "",
                RoofingMaterial = this.roofingMaterial,
                RoofSurfacesPaymentSchedule = "FALSE",
                RoofSurfacesPaymentScheduleEbFlag = "",
                RtStandardFbcWindDesignId = " ",
                RtStandardFbcWindSpeedId = " ",
                RtStandardIntPressureDesignId = " ",
                RtStandardOpenProtectionId = this.rtStandardOpenProtectionID,
                RtStandardRoofCoverId = this.rtStandardRoofCoverID,
                RtStandardRoofDeckAttachmentId = this.rtStandardRoofDeckAttachmentID,
                RtStandardRoofShapeId = this.rtStandardRoofShapeID,
                RtStandardRoofWallConnectionId = this.rtStandardRoofWallConnectionID,
                RtStandardSecondaryWaterResId = this.rtStandardSecondaryWaterResID,
                RtStandardTerrainId = this.rTStandardTerrainID,
                RtStandardWindBorneDebrisRegionId = "No",
                SchPerPropAntique = "",
                SchPerPropBicycle = "",
                SchPerPropCameras = "",
                SchPerPropCoins = "",
                SchPerPropFineArtsBreakage = "",
                SchPerPropFineArtsNoBreakage = "",
                SchPerPropFurs = "",
                SchPerPropGolfersEq = "",
                SchPerPropGunCollectible = "",
                SchPerPropGunFired = "",
                SchPerPropJewelry = "",
                SchPerPropMiscPerProp = "",
                SchPerPropMusicalInstrument = "",
                SchPerPropOtherSportsEq = "",
                SchPerPropSilverware = "",
                SchPerPropStamps = "",
                SecuredCommunity = securedCommunity,
                SeniorDiscount = "No",
                SilverwareGoldwarePewterware = "$2,500 Included",
                SinkholeLossCoverage = "Catastrophic Ground Cover Collapse",
                SmokerSurcharge = this.smokerSurcharge,
                SolarPanelsCoverage = "",
                SpecialPersonPropCov = "TRUE",
                Subcompany = this.subcompany,
                TerritoryId = "",
                UserId = this.userId,
                WaterBackupSumpOverflow = this.waterBackupSumpOverflow,
                WaterBackupSumpOverflowEbFlag = "",
                WaterControlDevice = "Closes the Master Plumbing Valve",
                WaterDamage = "FALSE",
                WaterDamageExclusion = this.waterDamageExclusion,
                WindLoadZone = "Unknown",
                WoodBurningStove = this.woodBurningStove,
                YearBuilt = this.yearBuilt,
            };
            // Serializes with the carrier model's own Serialize helper, so JSON property names and
            // formatting follow that model rather than default Newtonsoft settings.
            this.requestObjectString = CyviRix.AmericanTraditions.Serialize.ToJson(quoteRequest);
            // File.WriteAllText overwrites any earlier file at requestFileName; if the write
            // throws, the method does not return the body.
            System.IO.File.WriteAllText(requestFileName, requestObjectString);
            return requestObjectString;
        }
        
        /// <summary>
        /// Posts userId, companyName and password as JSON to the auth endpoint and keeps the reply
        /// as this.token, which CreateRestRequest later sends as the Token header.
        /// </summary>
        override protected string GetToken()
        {
            RestClient Tokenclient = new RestClient(this.GetTokenURL());
            var tokenrequest = new RestRequest();
            tokenrequest.Method = Method.POST;
            tokenrequest.AddHeader("Content-Type", "application/json");
            CyviRix.AmericanTraditions.Credentials credentials = new CyviRix.AmericanTraditions.Credentials
            {
                UserId = this.userId,
                CompanyName = this.companyName,
                Password = this.password,
            };
            // The body parameter's name is used as its content type, so the credentials go as a
            // raw JSON body rather than as form fields.
            tokenrequest.AddParameter("application/json; charset=utf-8", CyviRix.AmericanTraditions.Serialize.ToJson(credentials), ParameterType.RequestBody);
            IRestResponse TokenResponse = Tokenclient.Execute(tokenrequest);
            // The reply body is read as a JSON string literal, e.g. content "\"abc123\"" gives
            // abc123; if it is not valid JSON for a string, the error is logged and this.token
            // keeps its earlier value, which is null on first use.
            try { this.token = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(TokenResponse.Content); }
            catch (Exception e) { Logging.writeLog("Issue finding token: " + e.Message, this.LogFileName); }
            return this.token;
        }

        /// <summary>
        /// The client is built from GetSubmitURL, so planID and stateID must already be set by the
        /// translator when this runs.
        /// </summary>
        override protected RestClient CreateRestClient()
        {
            RestClient restClient = new RestClient(GetSubmitURL());
            return restClient;
        }
        /// <summary>
        /// Sends the prepared JSON as the raw body and adds the three auth headers; a null token
        /// from a failed GetToken is passed through as the Token header value.
        /// </summary>
        override protected RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest restRequest = new RestRequest();
            restRequest.Method = Method.POST;
            restRequest.AddHeader("Content-Type", "application/json");
            restRequest.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);
            restRequest.AddHeader("UserID", this.userId);
            restRequest.AddHeader("CompanyName", this.companyName);
            restRequest.AddHeader("Token", this.token);
            return restRequest;
        }
        /// <summary>
        /// Coverage amounts are reduced to digits by CF.GetNumbersOnly, while the deductible and
        /// ordinance values are formatted through DeductibleFormatter with a plain "{0}" pattern.
        /// The replacement-cost flag is copied from the submitted home data, not from the response.
        /// </summary>
        override protected void GetCurrentCoverages()
        {
            this.PQ.CoverageA = CF.GetNumbersOnly(this.respCovA);
            this.PQ.CoverageB = CF.GetNumbersOnly(this.respCovB);
            this.PQ.CoverageC = CF.GetNumbersOnly(this.respCovC);
            this.PQ.CoverageD = CF.GetNumbersOnly(this.respCovD);
            this.PQ.CoverageE = CF.GetNumbersOnly(this.respCovE);
            this.PQ.CoverageF = CF.GetNumbersOnly(this.respCovF);
            this.PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", this.respAOP);
            this.PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", this.respHurr);
            this.PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", this.respWindHail);
            this.PQ.AdditionalLawOrdinance = string.Format(new DeductibleFormatter(), "{0}", this.respLawOrd);
            this.PQ.OptionalPersonalPropertyReplacementCost = this.ho.OptionalPersonalPropertyReplacementCost;
        }
        override protected void GetDefaults()
        {
        }
        /// <summary>
        /// Three failure paths each end in a zero quote: a blank body, a body that does not parse,
        /// or a null parse result. Only the parse-exception path also sets valid to false; the
        /// others leave it unchanged.
        /// </summary>
        override protected void ParseForCarrierResults(string rContent)
        {
            Response jsonResponse = null;
            if (string.IsNullOrWhiteSpace(rContent))
            {
                Logging.writeLog("The response returned was blank.", this.LogFileName);
                this.result = "Blank response";
                this.CreateZeroQuote("There was no premium returned with the response.", "", this.pqMessages, "");
            }
            else
            {
                try
                {
                    jsonResponse = Response.FromJson(rContent);
                }
                catch (Exception parse)
                {
                    Logging.writeLog("Error while parsing response: " + parse.Message, this.LogFileName);
                    // The parse failure returns at once, so result and valid are set after the
                    // zero quote is created and nothing below runs.
                    this.CreateZeroQuote("Slide ran into an unhandled exception and was unable to complete quoting, please try again later.", "", "", "");
                    this.result = "Unexpected Error";
                    this.valid = false;
                    return;
                }                
                if (jsonResponse == null)
                {
                    Logging.writeLog("The response is null", this.LogFileName);
                    this.result = "Parsing Error";
                    this.CreateZeroQuote("There was an error reading the response. No quote available at this time.", "", this.pqMessages, "");
                }                
                else
                {
                    // Messages
                    if(jsonResponse?.Messages.Count > 0)
                    {
                        string error = string.Empty;
                        // Message keys that start with "error" are gathered into one error string,
                        // and every other message is appended to addDesc. For example,
                        // {"error1":"Bad zip","note":"Check roof"} gives error "Bad zip " and adds
                        // "Check roof \r\n" to addDesc.
                        foreach (KeyValuePair<string, string> entry in jsonResponse.Messages)
                        {
                            if (entry.Key.StartsWith("error"))
                                error = error + entry.Value + " ";
                            else this.addDesc = this.addDesc + entry.Value + " \r\n";
                        }
                        // Any error text stops the quote here, so the premium, quote id and URL
                        // are not read, and the zero quote carries the joined messages.
                        if (!string.IsNullOrWhiteSpace(error))
                        {
                            Logging.writeLog("The response returned errors: " + error, this.LogFileName);
                            this.result = "error";
                            this.CreateZeroQuote(error, "", "", "");
                            return;
                        }
                    }
                    // Quote info
                    this.PQ.PremiumText = (jsonResponse?.Result.Premium);
                    this.PQ.PolicyId= (jsonResponse?.Result.QuoteId);
                    this.PQ.urlQuote= (jsonResponse?.Result.QuoteUrl);
                    
                    // Create quote response object                    
                    this.CreateQuote();
                }
            }
        }


        /// <summary>
        /// Maps a builder name from the input list to the carrier's spelling. Most cases return the
        /// input unchanged, while some replace "&amp;" with "and", drop or change a legal suffix,
        /// or reword the name. The returned text is sent verbatim, so editing any string here
        /// changes the request. Null or any unmatched name returns "None".
        /// </summary>
        string GetAccreditedBuilderName(string accreditedBuilder)
        {
            switch (accreditedBuilder)
            {
                case "Aburton Homes": return "Aburton Homes";
                case "Adams Homes": return "Adams Homes";
                case "All American Homes of Gainesville Inc": return "All American Homes of Gainesville Inc";
                case "Armstrong Homes": return "Armstrong Homes";
                case "Atlantic Homes": return "Atlantic Homes";
                case "AV Homes": return "AV Homes";
                case "Banyan Homes": return "Banyan Homes";
                case "Beazer Homes": return "Beazer Homes";
                case "Carlton Naumann Construction Inc": return "Carlton Naumann Construction Inc";
                case "Cassidy Homes": return "Cassidy Homes";
                case "Centex Homes": return "Centex Homes";
                case "Citrus Hills Construction LLC": return "Citrus Hills";
                case "Coachman Homes Inc": return "Coachman Homes Inc";
                case "Collins Builders LLC": return "Collins Builders LLC";
                case "Colony Homes": return "Colony Homes";
                case "D McGuire Construction": return "D McGuire Construction";
                case "D.R. Horton": return "D.R. Horton";
                case "Dell Webb": return "Del Webb Homes";
                case "Divosta Homes": return "Divosta Homes";
                case "Drees Homes": return "Drees Homes";
                case "Elite Florida Homebuilders Inc": return "Elite Florida Homebuilders Inc";
                case "Engle Homes": return "Engle Homes Inc";
                case "Greater Homes": return "Greater Homes";               
                case "GL Homes": return "GL Homes";
                case "GW Robinson Builders": return "GW Robinson Builders";
                case "Heartland Homes": return "Heartland Homes";
                case "Hickman Homes": return "Hickman Homes";
                case "Highland Homes": return "Highland Homes";
                case "Holiday Builders": return "Holiday Builders";
                case "Homes by West Bay": return "Homes by West Bay";
                case "Housing & Urban Design Inc": return "Housing and Urban Design Inc";
                case "Hulbert Homes": return "Hulbert Homes";                
                case "Inland Homes": return "Inland Homes";
                case "J & J Homes Inc": return "J and J Homes Inc";
                case "J. Cherry & Sons": return "J. Cherry and Sons";
                case "John Cannon Homes Inc": return "John Cannon Homes Inc";
                case "KB Homes": return "KB Homes";
                case "K Hovnanian Homes": return "K Hovnanian Homes";                
                case "Landstar Homes": return "Landstar Homes";
                case "Lenner Homes": return "Lenner Homes";
                case "Lennar/US Home Corp": return "Lennar/US Home Corp";
                case "LGI Homes, LTD": return "LGI Homes";
                case "Marco Polo Builders Inc": return "Marco Polo Builders Inc";
                case "Marsella Enterprises Inc": return "Marsella Enterprises Inc";
                case "Mattamy Homes": return "Mattamy Homes";
                case "Medallion Homes": return "Medallion Homes";
                case "Mercedes Homes": return "Mercedes Homes";
                case "Meritage Homes": return "Meritage Homes";
                case "MI Homes": return "MI Homes";
                case "Midland Homes": return "Midland Homes";
                case "Minto Communities LLC": return "Minto Communities ";
                case "Morrison Homes": return "Morrison Homes";
                case "Neal Community": return "Neal Communities";
                case "Peterson Homes Inc": return "Peterson Homes Inc.";
                case "Pioneer Homes": return "Pioneer Homes";
                case "Plantation Housing Corp": return "Plantation Housing Corp";
                case "Premier Construction & Development": return "Premier Construction and Development";
                case "Premier Homes Inc": return "Premier Homes Inc";
                case "Princeton Homes": return "Princeton Homes";
                case "Pringle Development": return "Pringle Development";
                case "Pulte Homes": return "Pulte Homes";
                case "Reed Homes": return "Reed Homes";
                case "Rick Strawbridge Homes": return "Rick Strawbridge Homes";
                case "Ryan Homes": return "Ryan Homes";
                case "Ryland Homes": return "Ryland Homes";
                case "Ryman Construction": return "Ryman Construction";
                case "Schmidt Brothers Homes Inc": return "Schmidt Brothers Homes Inc";
                case "Socia Homes": return "Socia Homes";
                case "Southern Homes": return "Southern Homes";
                case "Spain & Cooper Construction": return "Spain and Cooper Construction";
                case "SPO Construction": return "SPO Construction";
                case "Standard Pacific Homes": return "Standard Pacific Homes";
                case "Sweetwater Homes of Citrus Inc": return "Sweetwater Homes";
                case "The Villages of Lake Sumter": return "The Villages of Lake Sumter";                
                case "Transeastern Homes": return "Transeastern Homes";
                case "Toll Brothers": return "Toll Brothers";
                case "Topical Homes": return "Tropical Homes";
                case "Tyler Homes of Polk County": return "Tyler Homes of Polk County";
                case "US Homes": return "US Homes";
                case "VSP Enterprise": return "VSP Enterprise";
                case "Walker Homes Inc": return "Walker Homes Inc";
                case "WCI": return "WCI";
                case "Windjammer Home Builders": return "Windjammer Home Builders";
                case "Woodland Custom Homes": return "Woodland Custom Homes";
                case "Zurich": return "Zurich";
                default: return "None";
            }            
        }
        /// <summary>
        /// Removes the leading zero from grades "01" through "09" and passes "10" unchanged; e.g.
        /// "07" becomes "7". "98", "99", null and anything else become "Ungraded".
        /// </summary>
        string GetBCEG(string Submitted)
        {
            switch (Submitted)
            {
                case "01": return "1";
                case "02": return "2";
                case "03": return "3";
                case "04": return "4";
                case "05": return "5";
                case "06": return "6";
                case "07": return "7";
                case "08": return "8";
                case "09": return "9";
                case "10": return "10";
                case "98":
                case "99":
                default: return "Ungraded";
            }
            
        }
        /// <summary>
        /// Only the two alarm types listed get the longer carrier wording; "None", null and any
        /// other text send "None".
        /// </summary>
        string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "None";
                case "Local Burglar Alarm":
                    return "Complete Local Burglar Alarm";
                case "Rep to Central Station":
                    return "Complete Burglar Alarm reporting to Police or Central Station";
                default: return "None";
            }            
        }
        /// <summary>
        /// Groups the many wall types into Masonry, Frame or Superior. Veneer walls depend on the
        /// policy form: a form type containing "HO-3" or "HO-6" gives Masonry, otherwise Frame, so
        /// "Brick Veneer" on "DP-3 Dwelling Fire/Renters" sends Frame. Mixed walls give Masonry
        /// only for the 75/25 split. Unknown or null input gives Masonry.
        /// </summary>
        string GetConstructionType(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                    return "Masonry";                                
                case "Frame":
                case "Frame - Stucco":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                case "Hardiplank Siding":
                case "Logs":
                case "Asbestos":
                    return "Frame";                                
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    if (this.ho.FormType.Contains("HO-3") || this.ho.FormType.Contains("HO-6")) return "Masonry"; else return "Frame";                    
                case "Superior":
                    return "Superior";                    
                case "Masonry 50% - Frame 50%":
                    return "Frame";                    
                case "Masonry 75% - Frame 25%":
                    return "Masonry";                    
                case "Masonry 67% - Frame 33%":
                    return "Frame";                    
                default: return "Masonry";
            }            
        }
        /// <summary>
        /// Percentages of 2% or less, including excluded, and any unlisted value all send the
        /// included 2% option; only 5, 10, 15 and 20 percent pick a paid tier.
        /// </summary>
        string GetCoverageBPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                case "1%":
                case "2%":
                    return "2% of Coverage A Included";
                case "5%":
                    return "5% of Coverage A";
                case "10%":
                    return "10% of Coverage A";
                case "15%":
                    return "15% of Coverage A";
                case "20%":
                    return "20% of Coverage A";
                default: return "2% of Coverage A Included";
            }            
        }
        /// <summary>
        /// "0% - Excluded" sends 0%, and 20 to 75 percent in 5-point steps map one to one; 50% and
        /// any unlisted value, such as "80%" or null, send the included 50% option.
        /// </summary>
        string GetCoverageC(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                    return "0% of Coverage A";
                case "20%":
                    return "20% of Coverage A";
                case "25%":
                    return "25% of Coverage A";
                case "30%":
                    return "30% of Coverage A";
                case "35%":
                    return "35% of Coverage A";
                case "40%":
                    return "40% of Coverage A";
                case "45%":
                    return "45% of Coverage A";
                case "50%":
                    return "50% of Coverage A Included";
                case "55%":
                    return "55% of Coverage A";
                case "60%":
                    return "60% of Coverage A";
                case "65%":
                    return "65% of Coverage A";
                case "70%":
                    return "70% of Coverage A";
                case "75%":
                    return "75% of Coverage A";
                default: return "50% of Coverage A Included";
            }            
        }
        /// <summary>
        /// Liability limits above $200,000 are capped at the $300,000 tier, so "$1,000,000" sends
        /// "Increase to $300,000"; unlisted values send the included $100,000.
        /// </summary>
        string GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                case "$100,000":
                    return "$100,000 Included";
                case "$200,000":
                    return "Increase to $200,000";
                case "$300,000":
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    return "Increase to $300,000";
                default: return "$100,000 Included";
            }            
        }
        /// <summary>
        /// Medical payments round up to the next carrier tier: $2,000 sends the $2,500 increase,
        /// and $3,000 through $10,000 send the $5,000 increase; anything else sends the included
        /// $1,000.
        /// </summary>
        string GetCoverageF(string Submitted)
        {
            switch(Submitted)
            {
                case "$1,000":
                    return "$1,000 Included";
                case "$2,000":
                case "$2,500":
                    return "Increase to $2,500";
                case "$3,000":
                case "$4,000":
                case "$5,000":
                case "$10,000":
                    return "Increase to $5,000";
                default: return "$1,000 Included";
            }            
        }
        /// <summary>
        /// Smoke and local alarms count as no alarm. A central-station alarm becomes the sprinkler
        /// option only when Sprinkler is exactly "Full", and otherwise the central-station fire
        /// alarm; the sprinkler value is ignored for every other alarm input.
        /// </summary>
        string GetFireAlarm(string FireAlarm, string Sprinkler)
        {
            switch(FireAlarm)
            {
                case "None":
                case "Smoke Alarm":
                case "Local Fire Alarm":
                    return "None";
                case "Rep to Central Station":
                    if (Sprinkler == "Full") return "Complete Home Sprinkler System";
                    else return "Fire Alarm reporting to Fire or Central Station";                    
                default: return "None";
            }            
        }
        /// <summary>
        /// Blank or "None" sends "No", while "Fortified", null and any unlisted value send "None";
        /// Bronze maps to the roof tier and Silver and Gold to their own tiers.
        /// </summary>
        string GetIBHS(string Submitted)
        {
            switch(Submitted)
            {
                case "":
                case "None":
                    return "No";
                case "Bronze":
                    return "Fortified Roof";
                case "Silver":
                    return "Fortified Silver";
                case "Gold":
                    return "Fortified Gold";
                case "Fortified":
                default: return "None";
            }            
        }
        /// <summary>
        /// A $0 request still sends the lowest $10,000/$20,000 tier, as does any unlisted or null
        /// value; only $25,000 and $50,000 pick higher tiers.
        /// </summary>
        string GetFungusMold(string Submitted)
        {
            switch(Submitted)
            {
                case "$0":
                case "$10,000":
                    return "$10,000 each covered loss / $20,000 Policy aggregate";                    
                case "$25,000":
                    return "$25,000 Each covered loss / $50,000 Policy Aggregate";
                case "$50,000":
                    return "$50,000 Each covered loss / $50,000 Policy Aggregate";
                default: return "$10,000 each covered loss / $20,000 Policy aggregate";
            }            
        }
        /// <summary>
        /// Amounts are grouped into three tiers: up to $1,000 (including blank) is included,
        /// $2,000–$5,000 sends the $5,000 increase, and $10,000–$25,000 sends the $10,000 increase.
        /// For example, "$3,000" becomes "Increase to $5,000".
        /// </summary>
        string GetLossAssessment(string Submitted)
        {
            switch(Submitted)
            {
                case "":
                case "$0":
                case "$1,000":
                    return "$1,000 Included";                    
                case "$2,000":
                case "$3,000":
                case "$4,000":
                case "$5,000":
                    return "Increase to $5,000";                    
                case "$10,000":
                case "$15,000":
                case "$20,000":
                case "$25,000":
                    return "Increase to $10,000";
                default: return "$1,000 Included";
            }            
        }
        /// <summary>
        /// Only 25% and 50% pick an increase; 10%, null and any other value send the rejection text
        /// that keeps the 10% limit.
        /// </summary>
        string GetIncreasedOrdinanceLawLimit(string Submitted)
        {
            switch(Submitted)
            {
                case "10%":
                    return "Rejects 25%/50%. 10% provided";                    
                case "25%":
                    return "Increase to 25%";
                case "50%":
                    return "Increase to 50%";
                default: return "Rejects 25%/50%. 10% provided";
            }            
        }
        /// <summary>
        /// Matches the full form-type label exactly and returns the short plan code; any other
        /// text, including null, returns "", which leaves the plan id empty in both the URL and the
        /// body.
        /// </summary>
        string GetFormType(string Submitted)
        {
            switch(Submitted)
            {
                case "HO-3: Home Owners Policy":
                    return "HO3";                    
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    return "HO4";                    
                case "HO-6: Condo Owners Policy":
                    return "HO6";                    
                case "DP-3 Dwelling Fire/Renters":
                    return "DP3";                    
                default: return "";
            }            
        }
        /// <summary>
        /// Classes "1" through "10" pass through as given, while "11", "01", null or any other text
        /// send "1".
        /// </summary>
        string GetProtectionClass(string Submitted)
        {
            switch(Submitted)
            {
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                case "10":
                    return Submitted;
                default: return "1";
            }
        }
        /// <summary>
        /// Groups roofing labels into the carrier's material list: both concrete labels send
        /// "Concrete", the two tile variants send "Tile", and "Rubber", "Other" and anything
        /// unlisted send "Composite Shingle".
        /// </summary>
        string GetRoofMaterial(string Submitted)
        {
            switch(Submitted)
            {
                case "Asphalt Shingle":
                    return "Asphalt Shingle";                    
                case "Superior Construction w/Poured Concrete":
                    return "Concrete";                    
                case "Wood Shingle":
                    return "Wood Shingle";                    
                case "Composite Shingle":
                case "Architectural Shingles":
                    return "Composite Shingle";                    
                case "Barrel Tile":
                    return "Barrel Tile";                    
                case "Flat Tile":
                    return "Flat Tile";                    
                case "Tile":
                case "Tile-Concrete":
                    return "Tile";                
                case "Metal":
                    return "Metal";                    
                case "Tar and Gravel":
                    return "Tar and Gravel";                    
                case "Poured Concrete":
                    return "Concrete";                    
                case "Rubber":
                case "Other":
                default: return "Composite Shingle";
            }            
        }
        /// <summary>
        /// "Unknown or None", null and any other text send "None"; only "Basic" and "Hurricane
        /// Protection" pick a protection level.
        /// </summary>
        string GetOpeningProtection(string Submitted)
        {
            switch(Submitted)
            {
                case "Unknown or None":
                    return "None";                    
                case "Basic":
                    return "Basic - Windows or All";                    
                case "Hurricane Protection":
                    return "Hurricane - Windows or All";
                default: return "None";
            }            
        }
        /// <summary>
        /// Both FBC years map to the same equivalent value, and "Unknown", null or unlisted text
        /// send an empty string rather than a default rating.
        /// </summary>
        string GetRoofCovering(string Submitted)
        {
            switch(Submitted)
            {
                case "Unknown":
                    return "";                    
                case "Non-FBC":
                    return "Non-FBC Equivalent";                    
                case "Meets FBC 2001":
                    return "FBC Equivalent";                    
                case "Meets FBC 1994":
                    return "FBC Equivalent";                    
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    return "Reinforced Concrete Roof Deck";                    
                default: return "";
            }            
        }
        /// <summary>
        /// Both spellings of the concrete deck map to one value, and any unknown input, including
        /// null, is treated as Level A.
        /// </summary>
        string GetRoofDeckAttachment(string Submitted)
        {
            switch(Submitted)
            {
                case "Level A":
                    return "Level A: 6 D @ 6/12";                    
                case "Level B":
                    return "Level B: 8 D @ 6/12";                    
                case "Level C":
                    return "Level C: 8 D @ 6/6";                    
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    return "Reinforced Concrete Roof Deck";                    
                default: return "Level A: 6 D @ 6/12";
            }            
        }
        /// <summary>
        /// Only "Hip" is told apart; every other shape, including null, sends "Other".
        /// </summary>
        string GetRoofShape(string Submitted)
        {
            switch(Submitted)
            {
                case "Hip":
                    return "Hip Roof";                    
                case "Gable":
                case "Flat":
                case "N/A":
                default: return "Other";
            }            
        }
        /// <summary>
        /// "Unknown", "N/A", null and unlisted values all send "Toe Nails"; "Reinforced Concrete
        /// Deck" and "Structural" both send the concrete deck value.
        /// </summary>
        string GetRoofWallConnection(string Submitted)
        {
            switch(Submitted)
            {
                case "Unknown":
                case "Toe Nails":
                    return "Toe Nails";                    
                case "Clips":
                    return "Clips";                    
                case "Single Wraps":
                    return "Single Wraps";                    
                case "Double Wraps":
                    return "Double Wraps";                    
                case "Reinforced Concrete Deck":
                case "Structural":
                    return "Reinforced Concrete Roof Deck";                    
                case "N/A":
                default: return "Toe Nails";
            }            
        }
        /// <summary>
        /// Only exposures B and C map to a letter; anything else sends an empty terrain id.
        /// </summary>
        string GetTerrain(string Submitted)
        {
            switch(Submitted)
            {
                case "Exposure B":
                    return "B";                    
                case "Exposure C":
                    return "C";                    
                default: return "";
            }            
        }
        /// <summary>
        /// The four security options fold into two carrier tiers, and "No", null or unlisted text
        /// send "None".
        /// </summary>
        string GetSecuredCommunity(string Submitted)
        {
            switch(Submitted)
            {
                case "No":
                    return "None";                    
                case "Single Entry":
                case "24 hr Security":
                    return "Single Entry or 24 Hour Security";                    
                case "24 hr Manned Gate":
                case "Passkey Gate":
                    return "24 Hour Manned Gates or Passkeys";                    
                default: return "None";
            }            
        }
        
        /// <summary>
        /// Set by CarrierSpecificTranslator (yearBuilt and coverages B, C, E and F) and read by
        /// CreateRequestObject; the other names on this line are not assigned in the code shown.
        /// </summary>
        string yearBuilt; string coverageE; string coverageF; string inflationGuard; string coverageB; string floodCoverage; string nbxCovC; string nbxWind; string permFoundation;

        /// <summary>
        /// Filled from the home's zip in the translator and sent as LocZipCode.
        /// </summary>
        string zip;
    }
}
