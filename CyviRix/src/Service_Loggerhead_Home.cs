/*
 * Builds a homeowners quote request for the carrier from the client and HO records, sends it, and
 * turns the reply into a quote or a zero quote. CarrierSpecificTranslator maps the raw input into
 * the string, int and address fields below. CreateRequestObject assembles those fields into nested
 * request objects and serializes them to JSON. PerformWebService gets an OAuth2 client-credentials
 * token, posts the JSON to a relay endpoint with the carrier URL in a header, and hands the reply
 * to ParseForCarrierResults. The quote id is read from the HO record, decides the submit path, is
 * replaced from the reply and saved back. Notes for the user pile up in pqMessages and addDesc
 * along the way.
 */
using Newtonsoft.Json.Linq;
using CyviRix;
using CyviRix.Automation;
using CyviRix.Loggerhead;
using CyviRix.EllaNia;
using RestSharp;
using System;
using System.Linq;

namespace CyviRix
{
    /// <summary>
    /// Overrides the ServicePropertyCarrier hooks for the carrier's homeowners product. Most
    /// mapping helpers write to instance fields, so each quote run needs its own instance.
    /// </summary>
    class Service_Loggerhead_Home : ServicePropertyCarrier
    {
        public override string CarrierName { get { return "Loggerhead"; } }
        /// <summary>
        /// Each read of either id parses the literal into a new Guid.
        /// </summary>
        public override Guid Carrier_Id { get { return new Guid("310209af-a10e-4207-9ffe-7cbac73c173e"); } }
        public override Guid Endpoint_Id { get { return new Guid("dc3ec3f6-f9f5-4b28-93e1-9c184369f214"); } }

        /// <summary>
        /// Fetched from QRFrontDoorClient before translation. If that call throws, the field stays
        /// null and CreatePriorAddress returns null.
        /// </summary>
        private PreviousAddress previousAddressQR;

        private RiskAddress riskAddress;
        /// <summary>
        /// Null when the client's address matches the property address. It must be built before
        /// CreateApplicant, which copies this field and priorAddress into the applicant.
        /// </summary>
        private RiskAddress mailingAddress;
        private RiskAddress priorAddress;
        private ApplicantDetails applicant;
        private ApplicantDetails coApplicant;

        /// <summary>
        /// These flags pick both the API subdomain and the token credentials. qaEnv is tested first
        /// in GetAPISubdomain and GetToken, so it wins if both are true; only stagingEnv is set in
        /// the code shown.
        /// </summary>
        private bool qaEnv = false;
        private bool stagingEnv = false;
        /// <summary>
        /// Set by GetProductType, which returns HO3 for every input.
        /// </summary>
        private bool HO3 = false;
        private bool DP3 = false;

        /// <summary>
        /// Upper limit, in days from now, for the policy effective date; later dates are pulled
        /// back to this limit.
        /// </summary>
        private const int effectiveDateMax = 60;
        private const string apiKey = "YOUR_API_KEY";
        private const string apiVersion = "v2";
        /// <summary>
        /// An empty value means a new quote. A non-empty value switches GetSubmitURL to the
        /// per-quote path, and it is also sent as a header to the relay.
        /// </summary>
        private string quoteId = "";
        private string clientId;
        private string clientSecret;
        private string resource;
        private string tenantId;
        private string agencyId;
        private string agentId;
        private string agentEmail;
        /// <summary>
        /// Written only when GetToken parses an access token. It is read by CreateRestRequest and
        /// SendToQRPost, so on a failed token call it keeps its earlier value.
        /// </summary>
        private string token;

        /// <summary>
        /// Recomputed on every GetSubmitURL call from the environment flags.
        /// </summary>
        private string apiSubdomain;

        private string effectiveDate;

        private string productType;
        /// <summary>
        /// Holds lowercase "yes" or "no". CreatePriorAddress compares it after ToUpper.
        /// </summary>
        private string lessThan2YearsAtProp;

        private string isOwnedByCompany;
        private string isBelow21;
        private string isVacant;
        private string isVacantOver30Days;
        private string isRentedOver60Days;
        private string hasLapse;
        private string hasLapseOver30Days;
        private string hasTwoFamilies;
        private string isBusiness;
        /// <summary>
        /// Starts as "No". Only GetBusiness changes it, to "Yes", for the Business and Daycare
        /// options.
        /// </summary>
        private string hasFootTraffic = "No";

        /// <summary>
        /// Plain names hold what was sent and resp- names hold what the carrier returned.
        /// GetCurrentCoverages uses a resp value when it is not blank and falls back to the sent
        /// one otherwise.
        /// </summary>
        private string coverageA;
        private string respCoverageA;
        private string coverageB;
        private string covBPct;
        private string respCovBPct;
        private string coverageC;
        private string covCPct;
        private string respCovCPct;
        private string coverageD;
        private string covDPct;
        private string respCovDPct;
        private string coverageE;
        private string respCoverageE;
        private string coverageF;
        private string respCoverageF;

        private string hurricaneDed;
        private string respHurricaneDed;
        private string aopDed;
        private string respAOPDed;

        private string insuranceScorePermission;
        private string assumedCreditRating;

        /// <summary>
        /// The carrier's wind-exclusion flag from the reply. "Yes" forces the hurricane deductible
        /// shown to the user to Excluded.
        /// </summary>
        private string respXWind;

        private string exteriorWallConstruction;
        private string roofCoverageBuildingCode;
        private string roofMaterial;
        private string roofDeckAttachment;
        /// <summary>
        /// Starts as "No". GetRoofCovering or GetRoofDeckAttachment turn it to "Yes" when they see
        /// a reinforced concrete deck, and nothing here sets it back.
        /// </summary>
        private string reinforcedConcreteRoofDeck = "No";
        private string roofToWallConnection;
        private string roofType;
        private string secondaryWaterResistance;
        private string openingProtection;

        private string castIronPlumbing;

        private string swimmingPool;

        private string numberOfMonthsOccupied;

        private string burglarAlarm;
        private string fireAlarm;
        private string homeSprinklerSystem;
        private string smartWaterSensor;
        /// <summary>
        /// Both defaults come from GetDefaults. If a default is absent it stays null and maps to
        /// "None" or "No".
        /// </summary>
        private string defaultSmartWaterSensor;
        private string securedCommunity;
        private string managedProperty;
        private string defaultManagedProperty;
        private string distanceToHydrant;

        private string numberOfStories;
        private string foundationType;
        private string exteriorWallFinish;

        private string additionalFungi;
        private string animalLiability;
        private string hurricaneScreenedEnclosure;
        private string ordinanceOrLaw;
        private string respOrdLaw;
        private string sinkhole;
        private string waterBackup;
        private string additionalCoverageA;
        private string roofSurfacePaymentSchedule;
        private string personalPropertyReplacementCost;
        private string personalInjury;
        private string supplementalLossAssessment;

        private string bceg;
        private string protectionClass;
        private string typeOfResidence;


        /// <summary>
        /// Each year falls back to the year built when the update year is blank, "-1" or zero (see
        /// GetValidatedUpdateYear).
        /// </summary>
        private int yearRoofReplaced;
        private int yearPlumbingReplaced;
        private int yearWaterHeaterReplaced;
        private int yearElectricalReplaced;
        private int yearHVACReplaced;

        /// <summary>
        /// Nullable so that a blank miles-to-coast value goes out as null instead of zero.
        /// </summary>
        private double? distanceToCoast;

        private string buildingGrade;


        /// <summary>
        /// With a stored quote id the URL targets that quote, so a re-run updates the existing
        /// carrier quote instead of creating a new one.
        /// </summary>
        protected override string GetSubmitURL()
        {
            apiSubdomain = GetAPISubdomain();
            if (!string.IsNullOrWhiteSpace(quoteId)) return "https://" + apiSubdomain + @"/ni/comprater/v2/quote/" + quoteId;
            else return "https://" + apiSubdomain + @"/ni/comprater/v2/quote";
        }

        /// <summary>
        /// Every quote request is posted to this relay address. The real carrier URL travels in the
        /// "url" header that SendToQRPost adds.
        /// </summary>
        private string GetPostURL()
        {
            return @"https://post.quoteportal.example/Home/SendData?carrier=Loggerhead";
        }

        /// <summary>
        /// The tenant id is part of the path of the OAuth2 token endpoint. When no tenant id was
        /// loaded, the path segment is empty.
        /// </summary>
        private string GetTokenURL(string tenantId)
        {
            return @"https://login.microsoftonline.com/" + tenantId + @"/oauth2/token";
        }

        public override ServiceFormat GetServiceFormat()
        {
            return ServiceFormat.JSON;
        }

        /// <summary>
        /// Passes everything to the base carrier class; all setup happens in the overrides.
        /// </summary>
        public Service_Loggerhead_Home(Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null) : base(C, H, HandsFree, TreeNode)
        {
        }

        /// <summary>
        /// Returns false only when the agency id or agent id is blank, after it has made a zero
        /// quote. The order of steps matters because several helpers read fields set earlier or
        /// write fields as a side effect.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // With no CLI these three become null, and the check below then stops the quote.
            agentEmail = CLI?.Username;
            agencyId = CLI?.AgencyId;
            agentId = CLI?.ProducerCode;
            // Reusing a saved id makes GetSubmitURL and the relay header point at the existing
            // carrier quote.
            if (!string.IsNullOrWhiteSpace(ho.LoggerheadQuoteId)) quoteId = ho.LoggerheadQuoteId;

            if (string.IsNullOrWhiteSpace(agencyId) || string.IsNullOrWhiteSpace(agentId))
            {
                CreateZeroQuote("Loggerhead requires both an Agency Id and an Agent Id to quote. Please add both to Site Manager and try quoting again."); return false;
            }

            // Staging is chosen for one fixed QR id, or for a company QR id used together with one
            // specific test agent login. All other runs stay on production.
            if ((CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && agentEmail == "test.agent@mail.example") || CF.CheckQRIdMatch("QR420115894408"))
            {
                stagingEnv = true;
            }

            if (stagingEnv)
            {
                // Marks the quote description and the messages so the user can see the quote did
                // not run on production.
                addDesc += "Quoted in Staging Environment, ";
                pqMessages += "Quoted in Staging Environment." + Environment.NewLine + Environment.NewLine;
            }

            // The RCE flag only adds a message; this carrier does not run it.
            if (ho.RCE) pqMessages += "Carrier is VIP only and does not run the RCE." + Environment.NewLine + Environment.NewLine;
            // Sent on every run, because the carrier may overwrite these submitted fields when the
            // quote is bridged.
            pqMessages += "The Carrier will replace values of some fields when bridging over to the site which may cause the premium to change." + Environment.NewLine + "These fields are Year Built, BCEG, Terrain, High Velocity, Wind Speed, Windborne Debris, Distance to Coast, and Protection Class." + Environment.NewLine + "Please verify fields on site for accuracy and reach out to Loggerhead agency support for any concerns." + Environment.NewLine + Environment.NewLine;

            // Handle Request Values
            try { previousAddressQR = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString()); } catch (Exception e) { Logging.writeLog("Issue while trying to get previousAddress: " + e.Message, LogFileName); }

            // Basic Info
            effectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, CarrierName);
            // Example: an effective date 90 days out gives a difference above 60, so the date
            // becomes today plus 60 days as a short date string.
            if (CF.GetDaysDifferenceFromDate(effectiveDate) > effectiveDateMax) effectiveDate = DateTime.Now.AddDays(effectiveDateMax).ToShortDateString();
            // Always "HO3"; the HO3 flag is set as a side effect.
            productType = GetProductType(ho.FormType);

            riskAddress = CreatePropertyAddress();

            // Computed before the prior address and the applicant, because both take this value.
            lessThan2YearsAtProp = GetLessThan2YearsAtProperty(ho.PurchaseDate);

            // Mailing and prior addresses must exist before CreateApplicant runs, because it
            // copies these two fields into the applicant.
            mailingAddress = CreateMailingAddress();
            priorAddress = CreatePriorAddress(lessThan2YearsAtProp);

            applicant = CreateApplicant(lessThan2YearsAtProp);
            // Null unless the co-applicant has both a first and a last name.
            coApplicant = CreateCoApplicant();

            // Permission comes first because GetCreditScore sends no assumed rating when
            // permission is "Yes".
            insuranceScorePermission = GetInsuranceScorePermission(client.CreditPermission);
            assumedCreditRating = GetCreditScore(client.AssumedCreditScore, insuranceScorePermission);

            // Also reads the HO screened-enclosure and fence flags to choose the safety barrier.
            swimmingPool = GetPoolType(ho.Pool);
            numberOfMonthsOccupied = GetNumberOfMonthsOccupied(ho.MonthsOwnerOccupied);
            // Parsed once and shared by GetVacancy and Get30DaysVacant.
            int numDaysVacant = CF.ConvertStringToInteger(ho.underwriting.DaysVacant);

            // Coverages
            coverageA = GetMinCoverageA(ho.CoverageA);
            // coverageA must already hold its floored value, since the HO validators work from it
            // and their results are then narrowed to the carrier's percent options.
            covBPct = GetCoverageBPct(ho.GetValidatedCoverageBPct(coverageA));
            covCPct = GetCoverageCPct(ho.GetValidatedCoverageCPct(coverageA));
            covDPct = GetCoverageDPct(ho.GetValidatedCoverageDPct(coverageA));
            // Coverage E and F amounts are rounded onto the carrier's fixed steps, for example
            // "$400,000" to "$500,000".
            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(ho.CoverageF);
            // Must stay after coverageA is set: the hurricane mapper reads coverageA to decide if
            // a $500 hurricane deductible is allowed.
            GetHurricaneAOP();

            // Plumbing
            castIronPlumbing = GetCastIronPlumbing(ho.PlumbingType);
            // Each update year falls back to the year built when the update year is blank or zero.
            yearPlumbingReplaced = GetValidatedUpdateYear(ho.UpdatePlumbingYear, ho.YearBuilt);
            yearWaterHeaterReplaced = GetValidatedUpdateYear(ho.WaterHeaterYear, ho.YearBuilt);
            yearElectricalReplaced = GetValidatedUpdateYear(ho.UpdateElectricalYear, ho.YearBuilt);
            yearHVACReplaced = GetValidatedUpdateYear(ho.UpdateHeatingYear, ho.YearBuilt);
            buildingGrade = GetBuildingGrade(ho.QualityGrade);

            // Construction
            foundationType = GetFoundationType(ho.FoundationType);
            // The same construction label feeds two mappings: the wall type and the wall finish.
            exteriorWallConstruction = GetConstruction(ho.Construction);
            exteriorWallFinish = GetConstructionFinish(ho.Construction);
            numberOfStories = GetNumberOfStories(ho.Stories);
            yearRoofReplaced = GetValidatedUpdateYear(ho.UpdateRoofYear, ho.YearBuilt);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            roofType = GetRoofShape(ho.RoofShape);
            // This call and the next can set reinforcedConcreteRoofDeck to "Yes", which the
            // request sends with the roof fields.
            roofCoverageBuildingCode = GetRoofCovering(ho.RoofCovering);
            roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
            roofToWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
            secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
            openingProtection = GetOpeningProtection(ho.OpeningProtection);

            // Safety Info
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            homeSprinklerSystem = GetSprinklers(ho.Sprinklers);
            distanceToHydrant = GetFireHydrantDistance(ho.FireHydrant);
            securedCommunity = GetGatedCommunity(ho.GatedCommunity);
            // Comes from the carrier default loaded by GetDefaults, not from the HO record.
            smartWaterSensor = GetWaterSensor(defaultSmartWaterSensor);
            // Only an exact "Yes" default marks the property as managed.
            managedProperty = defaultManagedProperty == "Yes" ? "Yes" : "No";

            // Two-digit BCEG codes become unpadded numbers, and 98 and 99 become labels (see
            // GetBCEG).
            bceg = GetBCEG(ho.BCEG);
            distanceToCoast = GetDistanceToCoast(ho.MilesToCoast);
            protectionClass = GetProtectionClass(ho.ProtectionClass);
            typeOfResidence = GetResidenceType(ho.StructureType);

            // The amount comes from CF.GetScreenedEnclosureAmount and is then mapped onto the
            // carrier's steps.
            hurricaneScreenedEnclosure = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho));
            ordinanceOrLaw = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
            waterBackup = GetWaterBackupAmount(ho.WaterBackupAmount);
            additionalFungi = GetFungusMold(ho.FungusMold);
            animalLiability = GetAnimalLiability(ho.DogLiability);
            // Kept as sent so ParseForCarrierResults can compare it with what the carrier returns.
            sinkhole = ho.SinkholeCoverage ? "Yes" : "No";
            additionalCoverageA = GetAdditionalCoverageA(ho.IncreaseReplacementCostOnDwelling);
            // The roof year is passed as text of the validated integer, so a blank roof year
            // reaches the age check as the year built.
            roofSurfacePaymentSchedule = GetRoofSurfacePaymentSchedule(ho.RoofLossSettlement, yearRoofReplaced.ToString());
            // Relies on covCPct being set above: a "0%" contents percent turns personal property
            // replacement cost off.
            personalPropertyReplacementCost = GetPersonalPropertyReplacementCost(ho.OptionalPersonalPropertyReplacementCost, covCPct);
            personalInjury = ho.PersonalInjuryCoverage ? "Yes" : "No";
            // The loss-assessment amount is mapped onto the carrier's steps; "$0" and unlisted
            // amounts give null.
            supplementalLossAssessment = GetSupplementalLossAssessment(ho.LossAssessment);

            // Eligibility Factors
            isOwnedByCompany = GetOwnedByCompany(client.EntityType);
            // The co-applicant's birth date is checked only when it is not blank.
            isBelow21 = GetUnder21(client.DateOfBirth, client.CoApplicantDateOfBirth);
            // Any vacant days, foreclosure, for sale or a Vacant usage type all count as vacant.
            isVacant = GetVacancy(numDaysVacant, ho.underwriting.Foreclosure, ho.underwriting.ForSale, ho.UsageType);
            isVacantOver30Days = Get30DaysVacant(numDaysVacant);
            isRentedOver60Days = Get60DaysRented(ho.UsageType, ho.underwriting.RentalTerm);
            // Both lapse answers are based on the days difference to the current policy expiration
            // date, where a negative value means the date has passed.
            hasLapse = GetLapse(ho.AnyLapses, ho.PropertyCurrentPolicyExpDate);
            hasLapseOver30Days = GetLapseOver30Days(ho.PropertyCurrentPolicyExpDate);
            // More than one family on the property answers the two-family question "Yes".
            hasTwoFamilies = GetTwoFamilies(CF.ConvertStringToInteger(ho.Families));
            isBusiness = GetBusiness(ho.BusinessOnPremises);

            // The request fields are now filled in for CreateRequestObject.
            return true;
        }

        /// <summary>
        /// Only reads fields set by CarrierSpecificTranslator, apart from a few HO underwriting
        /// flags read here. Running it before the translator would send nulls and defaults.
        /// </summary>
        protected override string CreateRequestObject()
        {
            // Instantiate objects
            EligibilityQuestions eQuestions = new EligibilityQuestions
            {
                ElgOwnedByCompany = isOwnedByCompany,
                ElgFiledSuit = "No",
                ElgPrevailSuit = "No",
                ElgConvictedFraud = GetYesNoFromTrueFalse(ho.underwriting.Conviction),
                ElgConvictedFelony = GetYesNoFromTrueFalse(ho.underwriting.Conviction),
                ElgSinkhole = GetYesNoFromTrueFalse(ho.underwriting.SinkholeActivity),
                ElgVacant = isVacant,
                ElgVacantMore30Days = isVacantOver30Days,
                ElgRentedToOthers60Days = isRentedOver60Days,
                ElgTwoFamilies = hasTwoFamilies,
                ElgBusinessOnProperty = isBusiness,
                ElgBusinessFootTraffic = hasFootTraffic,
                ElgUnderAge21 = isBelow21,
                ElgDuplicateInsurance = "No",
                ElgRejectedCoverage = GetYesNoFromTrueFalse(ho.underwriting.InsuranceCanceled),
                ElgLapseCoverage = hasLapse,
                ElgLapseOver30Days = hasLapseOver30Days
            };

            // Assumed credit rating is null whenever insurance score permission is "Yes", so the
            // rating is sent only without consent.
            Consent consent = new Consent
            {
                ConsentInsurancePractices = insuranceScorePermission,
                AssumedCreditRating = assumedCreditRating
            };

            // Coverage A is sent as a formatted dollar amount, while B, C and D are sent as
            // percent strings taken from the mappers.
            Coverages coverages = new Coverages
            {
                CoverageA = CF.GetFormattedDollarAmount(coverageA),
                CoverageB = covBPct,
                CoverageC = covCPct,
                CoverageD = covDPct,
                CoverageE = coverageE,
                CoverageF = coverageF,
                HurricaneDeductible = hurricaneDed,
                NonHurricaneDeductible = aopDed
            };

            // The agency and agent ids were checked as non-blank by the translator; the email may
            // still be null.
            AgentInfo agentInfo = new AgentInfo
            {
                AgencyId = agencyId,
                AgentId = agentId,
                Email = agentEmail
            };

            // ReinforcedConcreteRoofDeck reflects side effects of the roof mappers, so it is only
            // correct after GetRoofCovering and GetRoofDeckAttachment have run.
            ConstructionAndWindMitigation constructionAndWindMitigation = new ConstructionAndWindMitigation
            {
                ExteriorWallConstruction = exteriorWallConstruction,
                YearRoofReplaced = yearRoofReplaced,
                RoofCoverageBuildingCode = roofCoverageBuildingCode,
                RoofMaterial = roofMaterial,
                RoofDeckAttachment = roofDeckAttachment,
                ReinforcedConcreteRoofDeck = reinforcedConcreteRoofDeck,
                RoofToWallConnection = roofToWallConnection,
                RoofType = roofType,
                SecondaryWaterResistance = secondaryWaterResistance,
                OpeningProtection = openingProtection,
            };

            // All plumbing-related years are ints already checked against the year built, so none
            // is sent as zero unless the year built itself parses to zero.
            ElectricalAndPlumbing electricalAndPlumbing = new ElectricalAndPlumbing
            {
                CastIronPlumbing = castIronPlumbing,
                YearPlumbingReplaced = yearPlumbingReplaced,
                YearWaterHeaterReplaced = yearWaterHeaterReplaced,
                YearElectricalReplaced = yearElectricalReplaced,
                YearHVACReplaced = yearHVACReplaced,
                SwimmingPool = swimmingPool

            };

            // Smart water protection and managed property come from carrier defaults rather than
            // from the HO record.
            SafetyAndOccupancy safetyAndOccupancy = new SafetyAndOccupancy
            {
                NumberMonthsOccupied = numberOfMonthsOccupied,
                BurglarAlarm = burglarAlarm,
                FireAlarm = fireAlarm,
                HomeSprinklerSystem = homeSprinklerSystem,
                SmartWaterProtection = smartWaterSensor,
                SecuredCommunity = securedCommunity,
                ManagedProperty = managedProperty,
                DistanceToHydrant = distanceToHydrant
            };

            // The wall finish and story count may be "Unknown" or null for labels the carrier does
            // not accept.
            OptionalReplacementCostFeatures optionalReplacementCostFeatures = new OptionalReplacementCostFeatures
            {
                NumberOfStories = numberOfStories,
                FoundationType = foundationType,
                ExteriorWallFinish = exteriorWallFinish,
                BuildingGrade = buildingGrade
            };

            // Distance to coast may be null, and BCEG and protection class are null for codes
            // outside their lists.
            SupplementalInformation supplementalInformation = new SupplementalInformation
            {
                BuildingCodeEffectivenessGrade = bceg,
                DistanceToCoast = distanceToCoast,
                ProtectionClass = protectionClass,
                TypeOfResidence = typeOfResidence
            };

            // Instantiate PropertyDetails object
            PropertyDetails propertyDetails = new PropertyDetails
            {
                ConstructionAndWindMitigation = constructionAndWindMitigation,
                ElectricalAndPlumbing = electricalAndPlumbing,
                SafetyAndOccupancy = safetyAndOccupancy,
                OptionalReplacementCostFeatures = optionalReplacementCostFeatures,
                SupplementalInformation = supplementalInformation
            };

            // Optional coverages left null here are omitted or defaulted by the carrier; four of
            // them are compared against the reply afterwards.
            OptionalCoverage optionalCoverage = new OptionalCoverage
            {
                HurricaneScreenedEnclosure = hurricaneScreenedEnclosure,
                OrdinanceOrLaw = ordinanceOrLaw,
                WaterBackup = waterBackup,
                AdditionalFungi = additionalFungi,
                AnimalLiability = animalLiability,
                Sinkhole = sinkhole,
                AdditionalCoverageA = additionalCoverageA,
                RoofSurfacePaymentSchedule = roofSurfacePaymentSchedule,
                PersonalPropertyReplacementCost = personalPropertyReplacementCost,
                PersonalInjury = personalInjury,
                SupplementalLossAssessment = supplementalLossAssessment
            };

            // Risk addresses and coverages are single-element arrays. The co-applicant entry may
            // be null.
            Request req = new Request
            {
                ProductType = productType,
                PolicyEffectiveDate = effectiveDate,
                RiskAddresses = new RiskAddress[] { riskAddress },
                ApplicantDetails = applicant,
                CoApplicantDetails = coApplicant,
                EligibilityQuestions = eQuestions,
                Consent = consent,
                Coverages = new Coverages[] { coverages },
                AgentInfo = agentInfo,
                PropertyDetails = propertyDetails,
                OptionalCoverage = optionalCoverage
              
          
            };

            // Serialize request
            string r = req.ToJson();

            // Write request to file if QRMaster
            if (QRGlobals.IsQRMaster) System.IO.File.WriteAllText(requestFileName, r);
            // The JSON is also written to requestFileName when IsQRMaster is true.
            return r;
        }

        /// <summary>
        /// Loads the client credentials for the active environment, posts a form-encoded
        /// client-credentials grant, and returns the access token. Any failure is logged and
        /// returns "".
        /// </summary>
        protected override string GetToken()
        {
            // Test and staging credentials are fixed in code; production ones come from
            // QRFrontDoorClient further down.
            if (qaEnv)
            {
                clientId = "YOUR_QA_CLIENT_ID";
                clientSecret = "YOUR_QA_CLIENT_SECRET";
                resource = "YOUR_RESOURCE_ID";
                tenantId = "YOUR_QA_TENANT_ID";
            }
            else if (stagingEnv)
            {
                clientId = "YOUR_STAGING_CLIENT_ID";
                clientSecret = "YOUR_STAGING_CLIENT_SECRET";
                resource = "YOUR_RESOURCE_ID";
                tenantId = "YOUR_STAGING_TENANT_ID";
            }
            else
            {
                // Each credential set is used only when exactly two entries come back: the first
                // is taken as is and the second is decrypted. Otherwise the fields keep their
                // current values.
                var creds = QRFrontDoorClient.GetAPINetworkCredentials("Loggerhead Auth Creds");
                if (creds?.Count == 2)
                {
                    clientId = creds[0];
                    clientSecret = Encryption.DecryptIt(creds[1]);
                }
                var tenantCreds = QRFrontDoorClient.GetAPINetworkCredentials("Loggerhead Tenant Creds");
                if (tenantCreds?.Count == 2)
                {
                    resource = tenantCreds[0];
                    tenantId = Encryption.DecryptIt(tenantCreds[1]);
                }
            }

            // OAuth2 token endpoints expect form-encoded fields, so the grant values are added as
            // plain parameters, not as a JSON body.
            RestRequest tokenReq = new RestRequest(Method.POST);
            tokenReq.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            tokenReq.AddHeader("apiKey", apiKey);

            tokenReq.AddParameter("grant_type", "client_credentials");
            tokenReq.AddParameter("client_id", clientId);
            tokenReq.AddParameter("client_secret", clientSecret);
            tokenReq.AddParameter("resource", resource);

            var client = new RestClient(GetTokenURL(tenantId));
            IRestResponse response = null;

            // A thrown exception and a null response both give "" and leave the token field
            // unchanged.
            try { response = client.Post(tokenReq); } catch (Exception e) { Logging.writeLog("Error while trying to generate token: " + e.Message, LogFileName); return ""; }

            if (response == null) { Logging.writeLog("The token response was null", LogFileName); return ""; }

            try    
            {
                // A reply without "access_token" makes SelectToken return null, ToString then
                // throws, and the catch returns "".
                var json = Newtonsoft.Json.Linq.JToken.Parse(response.Content);
                token = json.SelectToken("access_token").ToString();
            }
            catch (Exception ex) { Logging.writeLog("Error getting the access token: " + ex.Message, LogFileName); return ""; }

            // Returns the same value that was just stored in the token field.
            return token;
        }

        /// <summary>
        /// Runs one full quote round trip: token, request body, relay post, response log, error
        /// check, result parse, then the API log.
        /// </summary>
        protected override void PerformWebService()
        {

            // Must run before SendToQRPost, because it fills the token field that the relay
            // request puts in its header.
            var token = GetToken();

            string requestObject = CreateRequestObject();

            // The request body and send time are recorded on Log before sending, so the API log
            // has them even if parsing fails later.
            Log.RequestBody = requestObject;
            Log.RequestSent = DateTime.UtcNow;
            // The reply comes from the relay, which receives the carrier URL, token and quote id
            // as headers.
            var response = SendToQRPost(requestObject);

            this.LogResponseFile(response.Content);

            // The base error check and the Bad Request handling set valid; carrier results are
            // parsed only while it stays true.
            this.ParseForStandardErrors(response, false);
            if (valid) this.ParseForCarrierResults(response.Content);

            /* Logging API Data To QR Front Door */
            QRFrontDoorClient.AddApiLog(Log);
        }

        protected override RestClient CreateRestClient()
        {
            // Uses GetSubmitURL, so the client targets the existing quote when a quote id is
            // stored.
            RestClient client = new RestClient(GetSubmitURL());
            return client;
        }

        protected override RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest request = new RestRequest();
            request.Method = Method.POST;
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("apiKey", apiKey);
            // Sends the token field as a Bearer credential; the field must be filled by GetToken
            // first.
            request.AddHeader("Authorization", "Bearer " + token);
            request.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);
            return request;
        }

        /// <summary>
        /// Sends the same JSON body to the relay address, and passes the carrier URL, token and
        /// quote id as headers. Execute returns the response object whatever the status.
        /// </summary>
        private IRestResponse SendToQRPost(string requestObject)
        {
            RestClient client = new RestClient(GetPostURL());
            RestRequest request = new RestRequest();

            request.Method = Method.POST;
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("apiKey", apiKey);
            request.AddHeader("token", token);
            request.AddHeader("quoteId", quoteId);
            // The URL is computed at send time, so the quote id held at that moment decides
            // between the new-quote and update paths.
            request.AddHeader("url", GetSubmitURL());
            request.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);

            return client.Execute(request);
        }

        /// <summary>
        /// Copies final coverage values into PQ, preferring the carrier's returned values and
        /// falling back to what was sent.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            // When the carrier returned Coverage A, B to D are all derived from the returned A and
            // returned percents through the CF helpers; otherwise the sent A and percents are used
            // for all four.
            if (!string.IsNullOrWhiteSpace(respCoverageA))
            {
                PQ.CoverageA = CF.GetNumbersOnly(respCoverageA);
                PQ.CoverageB = CF.GetNumbersOnly(CF.GetCoverageBFromPercent(respCoverageA, respCovBPct));
                PQ.CoverageC = CF.GetNumbersOnly(CF.GetCoverageCByPercent(respCoverageA, respCovCPct));
                PQ.CoverageD = CF.GetNumbersOnly(CF.GetCoverageDFromPercent(respCoverageA, respCovDPct));
            }
            else
            {
                PQ.CoverageA = CF.GetNumbersOnly(coverageA);
                PQ.CoverageB = CF.GetNumbersOnly(CF.GetCoverageBFromPercent(coverageA, covBPct));
                PQ.CoverageC = CF.GetNumbersOnly(CF.GetCoverageCByPercent(coverageA, covCPct));
                PQ.CoverageD = CF.GetNumbersOnly(CF.GetCoverageDFromPercent(coverageA, covDPct));
            }
            // E and F are chosen one by one: each uses the returned amount when it is not blank,
            // otherwise the sent amount, stripped to digits.
            PQ.CoverageE = !string.IsNullOrWhiteSpace(respCoverageE) ? CF.GetNumbersOnly(respCoverageE) : CF.GetNumbersOnly(coverageE);
            PQ.CoverageF = !string.IsNullOrWhiteSpace(respCoverageF) ? CF.GetNumbersOnly(respCoverageF) : CF.GetNumbersOnly(coverageF);

            // Excluded is shown when the user asked for it, when the carrier returns "Wind
            // Excluded", or when the XWind flag is "Yes".
            if (ho.HurricaneDeductible == "Excluded" || respHurricaneDed == "Wind Excluded" || respXWind == "Yes")
            {
                PQ.HurricaneDeductible = "Excluded";

                // The description note is added only when the carrier excluded wind without the
                // user asking for it.
                if (ho.HurricaneDeductible != "Excluded") addDesc += "Wind Excluded by carrier, ";
            }
            else
            {
                string returned = CF.GetNumbersOnly(respHurricaneDed);
                // A blank or "0" returned deductible falls back to the user's original HO
                // deductible, not to the mapped one that was sent.
                if (string.IsNullOrWhiteSpace(returned) || returned == "0") returned = CF.GetNumbersOnly(ho.HurricaneDeductible);
                PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", returned);
            }

            string returnedAOP = CF.GetNumbersOnly(CF.GetNumbersOnly(respAOPDed));
            // Same fallback for all-other-perils: a blank or "0" carrier value is replaced by the
            // HO deductible before formatting.
            if (string.IsNullOrWhiteSpace(returnedAOP) || returnedAOP == "0") returnedAOP = CF.GetNumbersOnly(ho.AllOtherPerilsDeductible);
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", returnedAOP);

            string orddd = respOrdLaw;
            // Ordinance or law uses the carrier's value when present, otherwise the HO selection,
            // and is formatted like a deductible.
            if (string.IsNullOrWhiteSpace(respOrdLaw)) orddd = ho.AdditionalLawOrdinance;

            PQ.AdditionalLawOrdinance = string.Format(new DeductibleFormatter(), "{0}", orddd);
            // Copied straight from the HO record, whatever was sent or returned.
            PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
        }

        /// <summary>
        /// Reads two carrier defaults by name; either one is null when no default with that name
        /// exists.
        /// </summary>
        protected override void GetDefaults()
        {
            defaultSmartWaterSensor = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "LoggerheadWaterSensor")?.DefaultValue;
            defaultManagedProperty = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "LoggerheadPropManaged")?.DefaultValue;
        }

        protected override void ParseForStandardErrors(IRestResponse response, bool overrideZeroQuote = false)
        {
            // Runs the base checks first, then sends a "Bad Request" status through
            // HandleHTTPError without overriding a zero quote.
            base.ParseForStandardErrors(response, overrideZeroQuote);
            if (response.StatusDescription == "Bad Request") HandleHTTPError(response, false);
        }

        /// <summary>
        /// Turns the reply into a quote or a zero quote. Every zero-quote path sets valid to false
        /// and returns before any quote fields are written.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {

            // An empty body can't be parsed, so it becomes a zero quote with a retry message.
            if (string.IsNullOrWhiteSpace(rContent))
            {
                Logging.writeLog("Response was blank", LogFileName);
                CreateZeroQuote("Was unable to get a response from Loggerhead. Please try again later.", "", pqMessages);
                valid = false; return;
            }

            Response objects = null;
            ResponseData responseData = null;
            Error errorObject = null;
            string errorString = null;

            // Attempt to parse Json into response objects
            try
            {
                // A parse failure is only logged; responseData stays null and the error branch
                // below handles the reply.
                objects = Response.FromJson(rContent);
                responseData = objects?.Data;
            }
            catch (Exception e) { Logging.writeLog("Error while parsing json: " + e.Message, LogFileName); }

            // If no data is detected - check for errors
            if (responseData == null)
            {
                // Without a data block, the reply is read as an error object first, then as an
                // error string, then as a plain JSON object whose values are each treated as an
                // error.
                Logging.writeLog("Data was null", LogFileName);
                try
                {
                    // A missing "error" token makes ToString throw, and control moves to the
                    // string attempt in the catch.
                    var j = Newtonsoft.Json.Linq.JToken.Parse(rContent);
                    var s = j.SelectToken("error").ToString();
                    errorObject = Error.FromJson(s);
                }
                catch (Exception e) 
                { 
                    Logging.writeLog("Error trying to parse the Error field: " + e.Message, LogFileName); 
                    Logging.writeLog("Trying to parse by string instead.", LogFileName);
                    try
                    {
                        // The same "error" lookup is repeated; it only succeeds here if the token
                        // exists but did not deserialize as an Error object.
                        var j = Newtonsoft.Json.Linq.JToken.Parse(rContent);
                        var s = j.SelectToken("error").ToString();
                        errorString = s;
                    }
                    catch (Exception ex) { Logging.writeLog("Error trying to parse the Error field as a string: " + ex.Message, LogFileName); }
                }

                if (errorObject != null)
                {
                    Logging.writeLog("Error field detected. Information:" + Environment.NewLine + "Error Message: " + errorObject?.ErrorMessage + Environment.NewLine + "Error Code: " + errorObject?.ErrorCode + Environment.NewLine + "Correlation Id: " + errorObject.CorrelationId, LogFileName);
                    // The user sees the translated error message, while the code and correlation
                    // id are only logged.
                    CreateZeroQuote(TranslateError(errorObject?.ErrorMessage), "", pqMessages);
                    valid = false; return;
                }
                else if (!string.IsNullOrWhiteSpace(errorString))
                {
                    Logging.writeLog("Error field detected as a string: " + errorString, LogFileName);
                    CreateZeroQuote(TranslateError(errorString), "", pqMessages);
                    valid = false; return;
                }
                else
                {
                    // Last attempt: every top-level property value of the reply is translated and
                    // added to the messages as an error line.
                    JObject respObject = null; 
                    try { respObject = Newtonsoft.Json.JsonConvert.DeserializeObject<Newtonsoft.Json.Linq.JObject>(rContent); } catch (Exception e) { Logging.writeLog("Issue while trying to parse nonstandard errors: " + e.Message, LogFileName); }

                    if (respObject != null)
                    {
                        // The ERRORS: header is added only once per message text; the check is
                        // case-insensitive because of ToUpper.
                        if (!pqMessages.ToUpper().Contains("ERRORS:")) { pqMessages += Environment.NewLine + "ERRORS:" + Environment.NewLine; }

                        foreach (var item in respObject)
                        {
                            string translated = TranslateError(item.Value?.ToString());
                            // TranslateError returns "" for blank input, so empty values add no
                            // line.
                            if (string.IsNullOrWhiteSpace(translated)) continue;
                            pqMessages += translated + Environment.NewLine;
                        }

                        CreateZeroQuote("Was unable to quote due to errors. Please check Messages in BelmeRo for a list of errors.", "", pqMessages);
                        valid = false; return;
                    }
                    else
                    {
                        // Nothing usable could be read from the reply, so the user gets the retry
                        // message.
                        CreateZeroQuote("Was unable to get a response from Loggerhead. Please try again later.", "", pqMessages);
                        valid = false; return;
                    }
                }
            }

            // Check for errors
            if (responseData != null ? !responseData.Eligible : false)
            {
                // An ineligible reply with an error list is shown one translated line per entry,
                // with blank translations skipped.
                if (responseData?.ErrorMessages != null)
                {
                    if (!pqMessages.ToUpper().Contains("ERRORS:")) { pqMessages += Environment.NewLine + "ERRORS:" + Environment.NewLine; }

                    foreach (var item in responseData != null ? responseData.ErrorMessages : null)
                    {
                        string translated = TranslateError(item != null ? item.ErrorMessageResp : null);
                        if (string.IsNullOrWhiteSpace(translated)) continue;
                        pqMessages += translated + Environment.NewLine;
                    }

                    CreateZeroQuote("Was unable to quote due to errors. Please check Messages in BelmeRo for a list of errors.", "", pqMessages);
                    valid = false; return;
                }
                else
                {
                    // Without an error list, an "error" token is tried; if it is missing, the
                    // exception is only logged.
                    try
                    {
                        var j = Newtonsoft.Json.Linq.JToken.Parse(rContent);
                        var s = j.SelectToken("error").ToString();
                        errorString = s;
                    }
                    catch (Exception e) { Logging.writeLog("Error trying to parse the Error field: " + e.Message, LogFileName); }

                    if (!string.IsNullOrWhiteSpace(errorString))
                    {
                        pqMessages += TranslateError(errorString) + Environment.NewLine;
                        CreateZeroQuote("Was unable to quote due to errors. Please check Messages in BelmeRo for a list of errors.", "", pqMessages);
                        valid = false; return;
                    }

                    // With no error text at all, a general ineligible zero quote is made with an
                    // empty message argument.
                    CreateZeroQuote("The quote is ineligible. Please check Messages to see if the carrier has reported anything.", "", "");
                    valid = false; return;
                }
            }

            // The reply's id replaces the stored one even when it is empty, but it is saved back
            // to the HO record only when it is not blank, so the next run updates that quote.
            quoteId = responseData != null ? responseData.QuoteId : null;
            if (!string.IsNullOrWhiteSpace(quoteId)) { ho.LoggerheadQuoteId = quoteId; QRFrontDoorClient.SaveLeadOptions(ho, client, null); }

            // The returned coverage values must be stored before GetCurrentCoverages runs, because
            // it reads these fields.
            respCoverageA = responseData != null ? responseData.CoverageA : null;
            respCovBPct = responseData != null ? responseData.CoverageB : null;
            respCovCPct = responseData != null ? responseData.CoverageC : null;
            respCovDPct = responseData != null ? responseData.CoverageD : null;
            respCoverageE = responseData != null ? responseData.CoverageE : null;
            respCoverageF = responseData != null ? responseData.CoverageF : null;
            respXWind = responseData != null ? responseData.XWind : null;
            respHurricaneDed = responseData != null ? responseData.HurricaneDeductible : null;
            respAOPDed = responseData != null ? responseData.NonHurricaneDeductible: null;
            respOrdLaw = responseData != null ? responseData.OrdinanceOrLaw : null;
            GetCurrentCoverages();

            // Validate some frontend fields and display messages if needed
            var validatedFungi = responseData != null ? responseData.AdditionalFungi : null;
            // Example: sending "$25,000/$50,000" fungi and receiving "$10,000/$10,000" adds a
            // message that the value was changed. Null sent and null returned count as equal, so
            // no message is added.
            var validatedScreen = responseData != null ? responseData.HurricaneScreenedEnclosure : null;
            var validatedSinkhole = responseData != null ? responseData.Sinkhole : null;
            var validatedBackup = responseData != null ? responseData.WaterBackup : null;
            if (additionalFungi != validatedFungi)
            {
                pqMessages += "Fungi/Mold was changed to (" + validatedFungi + ") so the quote could complete." + Environment.NewLine;
            }
            if (hurricaneScreenedEnclosure != validatedScreen)
            {
                pqMessages += "Screened Enclosure was changed to (" + validatedScreen + ") so the quote could complete." + Environment.NewLine;
            }
            if (sinkhole != validatedSinkhole)
            {
                pqMessages += "Sinkhole was changed to (" + validatedSinkhole + ") so the quote could complete." + Environment.NewLine;
            }
            if (waterBackup != validatedBackup)
            {
                pqMessages += "Water Backup was changed to (" + validatedBackup + ") so the quote could complete." + Environment.NewLine;
            }

            // Only digits and the decimal point of the total premium are kept for the premium
            // text.
            string pricepricece = CF.GetNumbersAndDecimalOnly(responseData != null ? responseData.TotalPolicyPremium : null);
            PQ.PremiumText = pricepricece;
            PQ.PolicyId = quoteId;
            // The bridge URL lets the user open the quote on the carrier site.
            PQ.urlQuote = responseData != null ? responseData.BridgeURL : null;

            // Made only after the eligible and error checks above have passed.
            CreateQuote();
        }

        /// <summary>
        /// Every input, including the one listed case, gives "HO3" and sets the HO3 flag.
        /// </summary>
        private string GetProductType(string submitted)
        {
            switch (submitted)
            {
                case "HO-3: Home Owners Policy":
                    HO3 = true;
                    return "HO3";
                default: HO3 = true; return "HO3";
            }
        }

        /// <summary>
        /// QA first, then staging, then production, in the same order as GetToken.
        /// </summary>
        private string GetAPISubdomain()
        {
            if (qaEnv) return "qa-api.loggerhead.insurance";
            else if (stagingEnv) return "uat-api.loggerhead.insurance";
            else return "api.loggerhead.insurance";
        }

        private RiskAddress CreateRiskAddress(string address1, string city, string state, string subZip, string subAddress2 = null, string subSquareFeet = null,string subYearBuilt = null, string subCountry = null)
        {
            string formattedAddress2 = null;
            string country = null;
            string formattedZip = null;
            int? subSquareFeet2 = null;
            int? yrBuilt = null;

            if (!string.IsNullOrWhiteSpace(subAddress2)) formattedAddress2 = subAddress2;
            if (!string.IsNullOrWhiteSpace(subSquareFeet)) subSquareFeet2 = CF.ConvertStringToInteger(subSquareFeet);
            if (!string.IsNullOrWhiteSpace(subYearBuilt)) yrBuilt = CF.ConvertStringToInteger(subYearBuilt);
            if (!string.IsNullOrWhiteSpace(subCountry)) country = subCountry;
            if (!string.IsNullOrWhiteSpace(subZip)) formattedZip = subZip;
            RiskAddress r = new RiskAddress
            {
                AddressLine1 = address1,
                AddressLine2 = formattedAddress2,
                City = city,
                State = state,
                ZipCode = formattedZip,
                SquareFootage = subSquareFeet2,
                YearBuilt = yrBuilt,
                Country = country
            };
            return r;
        }

        private RiskAddress CreatePropertyAddress()
        {
            // Only the property address carries square footage and year built; mailing and prior
            // addresses pass null for both.
            return CreateRiskAddress(ho.Address, ho.City, ho.State, ho.Zip, ho.Address2, ho.SquareFeet, ho.YearBuilt);
        }

        private RiskAddress CreateMailingAddress()
        {
            if (ho.Address.ToUpper() == client.Address.ToUpper())
            {
                return null;
            }
            else
            {
                string country = "USA";
                // The country is "USA" unless the client is flagged international and has a
                // country filled in.
                if (!string.IsNullOrWhiteSpace(client.Country) && client.International) country = client.Country;

                return CreateRiskAddress(client.Address, client.City, client.State, client.Zip, client.Address2, null, null, country);
            }
        }

        private RiskAddress CreatePriorAddress(string lessThan2YearsAtProp)
        {
            // Returns null when the client has lived there two years or more (any case of "no"),
            // or when no previous address could be loaded.
            if (lessThan2YearsAtProp.ToUpper() == "NO" || previousAddressQR == null) return null;
            // The message warns that the carrier site will ask for any previous-address parts that
            // are missing.
            pqMessages += "Previous Address is required to be filled in on site when the lead has lived at the property address for less than two years." + Environment.NewLine + "If no or partial previous address information was sent, the site will require you to fill in the missing information." + Environment.NewLine + Environment.NewLine;
            string address1 = previousAddressQR.Address;
            string address2 = previousAddressQR.Address2;
            string city = previousAddressQR.City;
            string state = previousAddressQR.State;
            string prevzip = previousAddressQR.Zip;
            string country = "USA";

            // Each blank part becomes null so it is sent as absent rather than as an empty string.
            if (string.IsNullOrWhiteSpace(address1)) address1 = null;
            if (string.IsNullOrWhiteSpace(address2)) address2 = null;
            if (string.IsNullOrWhiteSpace(city)) city = null;
            if (string.IsNullOrWhiteSpace(state)) state = null;
            if (string.IsNullOrWhiteSpace(prevzip)) prevzip = null;

            return CreateRiskAddress(address1, city, state, prevzip, address2, null, null, country);
        }

        private string GetLessThan2YearsAtProperty(string purchaseDate)
        {
            // Example: a purchase 14 months ago gives a year difference below 2, so the method
            // returns "yes"; a difference of 2 or more gives "no".
            int age = CF.GetYearsDifferenceBetweenDates(purchaseDate, DateTime.Today.ToShortDateString());
            if (age >= 2) return "no";
            else return "yes";
        }

        private ApplicantDetails CreateApplicant(string living2YearsInProp)
        {
            string phone = "";
            // The phone is taken from the main, cell, then alternate number, in that order; the
            // first non-blank one wins.
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber)) phone = client.PhoneNumber;
            else if (!string.IsNullOrWhiteSpace(client.PhoneCell)) phone = client.PhoneCell;
            else if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt)) phone = client.PhoneNumberAlt;
            // A blank phone becomes null; otherwise only digits are kept.
            if (string.IsNullOrWhiteSpace(phone)) phone = null;
            else phone = CF.GetNumbersOnly(phone);

            ApplicantDetails app = new ApplicantDetails()
            {
                FirstName = client.NameFirst,
                MiddleName = client.NameMiddle,
                LastName = client.NameLast,
                DOB = client.DateOfBirth,
                PhoneNumber = phone,
                Email = string.IsNullOrWhiteSpace(client.EmailAddress) ? null : client.EmailAddress,
                MaritalStatus = GetMaritalStatus(client.MaritalStatus),
                Living2YearsInTheProperty = living2YearsInProp,
                MailingAddress = mailingAddress,
                PriorAddress = priorAddress
            };

            return app;
        }

        private ApplicantDetails CreateCoApplicant()
        {
            // Both a first and a last name are required, or no co-applicant is sent.
            if (string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) || string.IsNullOrWhiteSpace(client.CoApplicantNameLast)) return null;

            string coPhone = client.CoApplicantPhone;
            if (string.IsNullOrWhiteSpace(coPhone)) coPhone = null;
            else coPhone = CF.GetNumbersOnly(coPhone);

            ApplicantDetails coApp = new ApplicantDetails
            {
                FirstName = client.CoApplicantNameFirst,
                MiddleName = client.CoApplicantNameMiddle,
                LastName = client.CoApplicantNameLast,
                DOB = client.CoApplicantDateOfBirth,
                PhoneNumber = coPhone,
                Email = string.IsNullOrWhiteSpace(client.CoApplicantEmail) ? null : client.CoApplicantEmail,
                MaritalStatus = GetMaritalStatus(client.CoApplicantMaritalStatus),
                SameAsPropertyAddress = "yes"
            };

            return coApp;
        }

        /// <summary>
        /// Unlisted or null marital statuses default to "Single".
        /// </summary>
        private string GetMaritalStatus(string submitted)
        {
            switch (submitted)
            {
                case "Single":
                    return "Single";
                case "Married":
                    return "Married";
                case "Widowed":
                    return "Widowed";
                case "Separated":
                    return "Separated";
                case "Divorced":
                    return "Divorced";
                default: return "Single";
            }
        }

        /// <summary>
        /// Company-type entities answer "Yes"; individuals, trusts and unlisted types answer "No".
        /// </summary>
        private string GetOwnedByCompany(string submitted)
        {
            switch (submitted)
            {
                case "Individual":
                case "Trust":
                    return "No";
                case "Corporation":
                case "Entity":
                case "Estate":
                case "INC":
                case "LLC":
                    return "Yes";
                default: return "No";
            }
        }
            
        private string GetUnder21(string appDoB, string coAppDoB)
        {
            string today = DateTime.Now.ToShortDateString();
            int ageApp = CF.GetYearsDifferenceBetweenDates(appDoB, today);
            // The applicant is checked first, so an applicant under 21 returns "Yes" without
            // looking at the co-applicant.
            if (ageApp < 21) return "Yes";
            if (!string.IsNullOrWhiteSpace(coAppDoB))
            {
                int ageCoApp = CF.GetYearsDifferenceBetweenDates(coAppDoB, today);
                if (ageCoApp < 21) return "Yes";
            }
            return "No";
        }

        private string GetVacancy(int daysVacant, bool inForeclosure, bool forSale, string usageType)
        {
            // Any one condition is enough. Example: 0 vacant days but for sale gives "Yes".
            if ((daysVacant >= 1) | inForeclosure | forSale || usageType == "Vacant") return "Yes";
            else return "No";
        }

        private string Get30DaysVacant(int daysVacant)
        {
            // Thirty days exactly counts: 30 gives "Yes" and 29 gives "No".
            return daysVacant >= 30 ? "Yes" : "No";
        }

        private string Get60DaysRented(string usageType, string submitted)
        {
            // Only Rental usage can answer "Yes", and only for quarterly, semi-annual or annual
            // terms; short and unlisted terms give "No".
            if (usageType != "Rental") return "No";
            switch (submitted)
            {
                case "Daily":
                case "Weekly":
                case "Monthly":
                    return "No"; 
                case "Quarterly":
                case "Semi-Annual":
                case "Annual":
                    return "Yes"; 
                default: return "No";
            }
        }

        private string GetLapse(string anyLapses, string expDate)
        {
            // Example: an expiration 10 days ago gives -10, so the answer is "Yes" even when
            // AnyLapses is not "Yes".
            if (anyLapses == "Yes" || CF.GetDaysDifferenceFromDate(expDate) < 0) return "Yes"; else return "No";
        }

        private string GetLapseOver30Days(string expDate)
        {
            // Example: an expiration 45 days ago gives -45, below -30, so "Yes"; 10 days ago gives
            // "No".
            if (CF.GetDaysDifferenceFromDate(expDate) < -30) return "Yes"; else return "No";
        }

        private string GetTwoFamilies(int numOfFamilies)
        {
            if (numOfFamilies > 1) return "Yes";
            else return "No";
        }

        private string GetBusiness(string submitted)
        {
            switch (submitted)
            {
                case "No": return "No";
                // Business and Daycare also mark foot traffic, which is sent as a separate
                // eligibility answer.
                case "Business": hasFootTraffic = "Yes"; return "Yes";
                case "Daycare": hasFootTraffic = "Yes"; return "Yes";
                default: return "No";
            }
        }

        private string GetMinCoverageA(string covA)
        {
            // Example: "85000" parses below 100000, so "100000" is returned with a message; larger
            // amounts are returned stripped to digits.
            if (CF.ConvertStringToInteger(covA) < 100000)
            {
                pqMessages += "Coverage A was set to the carrier minimum of $100,000" + Environment.NewLine;
                return "100000";
            }
            return CF.GetNumbersOnly(covA);
        }

        private string GetCoverageBPct(string covBPct)
        {
            switch (covBPct)
            {
                // An excluded Coverage B is sent as "0%"; unlisted percents default to "2%".
                case "0% - Excluded": return "0%";
                case "1%": return "1%";
                case "2%": return "2%";
                case "5%": return "5%";
                case "10%": return "10%";
                case "15%": return "15%";
                case "20%": return "20%";
                default: return "2%";
            }
        }

        private string GetCoverageCPct(string covCPct)
        {
            switch (covCPct)
            {
                // "0% - Excluded" becomes "0%", which also switches off personal property
                // replacement cost; unlisted values default to "50%".
                case "0% - Excluded": return "0%";
                case "20%": return "20%";
                case "25%": return "25%";
                case "30%": return "30%";
                case "35%": return "35%";
                case "40%": return "40%";
                case "45%": return "45%";
                case "50%": return "50%";
                case "55%": return "55%";
                case "60%": return "60%";
                case "65%": return "65%";
                case "70%": return "70%";
                case "75%": return "75%";
                default: return "50%"; 
            }
        }
            
        private string GetCoverageDPct(string covDPct)
        {
            switch (covDPct)
            {
                // Coverage D is sent only as 10% or 20%. Example: "15%" and "30%" become "20%"; an
                // excluded D and "5%" become "10%".
                case "0% - Excluded": return "10%";
                case "5%": return "10%";
                case "10%": return "10%";
                case "15%": return "20%";
                case "20%": return "20%";
                case "25%": return "20%";
                case "30%": return "20%";
                default: return "10%"; 
            }
        }

        private string GetCoverageE(string submitted)
        {
            switch (submitted)
            {
                // Coverage E goes up to the next carrier step, and amounts above "$500,000" come
                // down to it. Example: "$0" gives "$100,000" and "$1,000,000" gives "$500,000".
                case "$0": return "$100,000";
                case "$100,000": return "$100,000";
                case "$200,000": return "$200,000";
                case "$300,000": return "$300,000";
                case "$400,000": return "$500,000";
                case "$500,000": return "$500,000";
                case "$1,000,000": return "$500,000";
                default: return "$100,000"; 
            }
        }

        private string GetCoverageF(string submitted)
        {
            switch (submitted)
            {
                // Coverage F moves to carrier steps. Example: "$2,000" gives "$2,500", "$3,000"
                // gives "$5,000", and unlisted amounts give "$5,000".
                case "$0": return "$1,000";
                case "$1,000": return "$1,000";
                case "$2,000": return "$2,500";
                case "$3,000": return "$5,000";
                case "$4,000": return "$5,000";
                case "$5,000": return "$5,000";
                case "$10,000": return "$10,000";
                default: return "$5,000";
            }
        }

        /// <summary>
        /// Maps both deductibles, then, unless wind is excluded, lets CF.GetBestAOPWindCombo choose
        /// a pair from the allowed options using the Coverage A amount.
        /// </summary>
        private void GetHurricaneAOP()
        {
            hurricaneDed = GetHurricaneDeductible(ho.HurricaneDeductible);
            aopDed = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            // With wind excluded, both deductibles keep their mapped values and no combination
            // check runs.
            if (hurricaneDed == "Wind Excluded") return;

            // The hurricane options are the numeric parts of the values the hurricane mapper can
            // return; the AOP list also has percent steps that mapper never returns.
            double[] hurricaneOptions = new double[] { 500, 2, 5, 10 };
            double[] aopOptions = new double[] { 500, 1000, 2500, 5000, 1, 2, 3, 5, 10 };

            var validated = CF.GetBestAOPWindCombo(aopOptions, hurricaneOptions, CF.GetNumbersOnly(coverageA), aopDed, hurricaneDed);
            // Item1 is the all-other-perils deductible and Item2 the hurricane deductible. Both
            // are formatted through DeductibleFormatter.
            aopDed = string.Format(new DeductibleFormatter(), "{0}", validated.Item1);
            hurricaneDed = string.Format(new DeductibleFormatter(), "{0}", validated.Item2);
        }

        private string GetHurricaneDeductible(string submitted)

        {
            // Reads the coverageA field, so it must run after GetMinCoverageA has set it.
            int covANum = CF.ConvertStringToInteger(CF.GetNumbersOnly(coverageA));
            switch (submitted)
            {
                case "Excluded": return "Wind Excluded";
                case "$500":
                    // A $500 hurricane deductible is kept only up to $250,000 of Coverage A.
                    // Example: 300000 gives "2%".
                    if (covANum > 250000) return "2%";
                    else return "$500";
                case "$1,000": return "2%";
                case "1%": return "2%";
                case "2%": return "2%";
                case "3%": return "2%";
                case "5%": return "5%";
                case "10%": return "10%";
                default: return "2%";
            }
        }

        private string GetAOPDeductible(string submitted)
        {
            switch (submitted)
            {
                // "$100" and "$250" are raised to "$500"; unlisted values become "$2,500".
                case "1%": return "1%";
                case "$100": return "$500";
                case "$250": return "$500";
                case "$500": return "$500";
                case "$1,000": return "$1,000";
                case "$2,500": return "$2,500";
                case "$5,000": return "$5,000";
                default: return "$2,500";
            }
        }

        private string GetInsuranceScorePermission(string submitted)
        {
            switch (submitted)
            {
                // Only an exact "Yes" grants permission. Any other value, including "No" and null,
                // adds the bridging message and returns "No".
                case "Yes": return "Yes";
                case "No": break;
            }
            pqMessages += "When Credit Score Permission is set to No, the Carrier may run calculations when bridging to the site. This may effect the Premium." + Environment.NewLine + Environment.NewLine;
            return "No";
        }
        
        private string GetCreditScore(string Submitted, string insuranceScoreConsent)
        {
            // No assumed rating is sent when permission is "Yes". Otherwise unlisted ratings
            // default to "Excellent".
            if (insuranceScoreConsent == "Yes") return null;
            switch (Submitted)
            {
                case "Excellent": return "Excellent";
                case "Very Good": return "Very Good";
                case "Average": return "Average";
                case "Below Average": return "Below Average";
                case "Poor": return "Poor";
                default: return "Excellent";
            }
        }

        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block": return "Masonry";  
                case "Concrete Block - Stucco": return "Masonry";
                case "Solid Brick": return "Masonry";
                case "Solid Stone": return "Masonry";
                case "Superior": return "Superior";
                case "Frame": return "Frame";
                case "Frame - Stucco": return "Frame";
                case "Aluminum Siding": return "Frame";
                case "Vinyl Siding": return "Frame";
                case "Wood Siding": return "Frame";
                case "Hardiplank Siding": return "Frame";
                case "Masonry Veneer": return "Frame";
                case "Brick Veneer": return "Frame";
                case "Stone Veneer": return "Frame";
                case "Logs": return "Frame";
                case "Asbestos": return "Frame";
                // Mixed masonry and frame labels are resolved again from the HO frame or masonry
                // construction value. The 75% masonry case uses the masonry value and the others
                // use the frame value.
                case "Masonry 50% - Frame 50%": return GetConstruction(ho.FrameConstruction); 
                case "Masonry 67% - Frame 33%": return GetConstruction(ho.FrameConstruction); 
                case "Masonry 75% - Frame 25%": return GetConstruction(ho.MasonryConstruction); 
                default: return "Frame"; 
            }
        }

        private string GetConstructionFinish(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block": return "Concrete Block - Decorative";
                case "Concrete Block - Stucco": return "Stucco - Traditional Hard Coat";
                case "Solid Brick": return "Brick - Solid";
                case "Solid Stone": return "Solid Stone";
                case "Superior": return "None - Included In Ext. Wall Construction";
                case "Frame": return "Siding - Plywood (Vertical Groove)";
                case "Frame - Stucco": return "Stucco - Traditional Hard Coat";
                case "Aluminum Siding": return "Siding - Alum. or Metal";
                case "Vinyl Siding": return "Siding - Vinyl";
                case "Wood Siding": return "Siding - Plywood (Vertical Groove)";
                case "Hardiplank Siding": return "Siding - Cedar (Clapboard)";
                case "Masonry Veneer": return "Brick Veneer";
                case "Brick Veneer": return "Brick Veneer";
                case "Stone Veneer": return "Stone Veneer (Natural)";
                case "Logs": return "Siding - Log";
                case "Asbestos": return "Siding - Hardboard/Masonite";
                // Mixed labels recurse the same way as in GetConstruction, so the finish matches
                // the construction source picked there.
                case "Masonry 50% - Frame 50%": return GetConstructionFinish(ho.FrameConstruction);
                case "Masonry 67% - Frame 33%": return GetConstructionFinish(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%": return GetConstructionFinish(ho.MasonryConstruction);
                // Unlisted labels send the literal "Unknown" finish, which TranslateError names if
                // the carrier rejects it.
                default: return "Unknown";
            }
        }

        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                // Shingle, tile and metal types are grouped; flat and poured roofs go to "Other";
                // unlisted values default to "Shingle".
                case "Asphalt Shingle": return "Shingle";
                case "Composite Shingle": return "Shingle";
                case "Architectural Shingles": return "Shingle";
                case "Barrel Tile": return "Tile";
                case "Flat Tile": return "Tile";
                case "Tile": return "Tile";
                case "Tile-Concrete": return "Tile";
                case "Metal": return "Metal";
                case "Tar and Gravel": return "Other";
                case "Rubber": return "Other";
                case "Rolled Roofing": return "Other";
                case "Wood Shingle": return "Shingle";
                case "Poured Concrete": return "Other";
                case "Superior Construction w/Poured Concrete": return "Other";
                case "Other": return "Other";
                default: return "Shingle"; 
            }
        }

        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Hip": return "Hip";
                case "Flat": return "Flat";
                case "Gable": return "Gable";
                // "N/A" and unlisted shapes are both sent as "Unknown".
                case "N/A": return "Unknown";
                default: return "Unknown"; 
            }
        }

        private string GetRoofCovering(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown": return "None";
                case "Non-FBC": return "None";
                // The two reinforced-concrete spellings map to the 2001-or-later code and also set
                // reinforcedConcreteRoofDeck. Unknown and non-FBC values give "None".
                case "Meets FBC 1994": return "South Florida Building Code 1994";
                case "Meets FBC 2001": return "Florida Building Code 2001 or Later";
                case "Reinf Concrete Roof Deck": reinforcedConcreteRoofDeck = "Yes"; return "Florida Building Code 2001 or Later";
                case "Reinforced Concrete Roof Deck": reinforcedConcreteRoofDeck = "Yes"; return "Florida Building Code 2001 or Later";
                default: return "None"; 
            }
        }

        private string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                // Unknown and metal decks send null; unlisted values default to "Level A". Both
                // reinforced-concrete spellings also set the reinforced deck flag.
                case "Unknown": return null;
                case "Level A": return "Level A";
                case "Level B": return "Level B";
                case "Level C": return "Level C";
                case "Reinf Concrete Roof Deck": reinforcedConcreteRoofDeck = "Yes"; return "Reinforced Concrete";
                case "Reinforced Concrete Roof Deck": reinforcedConcreteRoofDeck = "Yes"; return "Reinforced Concrete";
                case "Metal Deck - Type II or III": return null;
                case "Wood Deck - Type II only": return "Level C Dimensional Lumber";
                default: return "Level A"; 
            }
        }

        private string GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown": return null;
                case "Toe Nails": return "Toe Nails";
                case "Clips": return "Clips";
                case "Single Wraps": return "Single Wraps";
                // Double wraps and structural connections share one carrier value. Unknown, N/A
                // and unlisted values send null.
                case "Double Wraps": return "Double Wraps or Structural";
                case "Structural": return "Double Wraps or Structural";
                case "N/A": return null;
                default: return null;
            }
        }

        private string GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Yes": return "Yes";
                case "No": return "No";
                // Anything other than an exact "Yes", including null, sends "No".
                default: return "No";
            }
        }

        private string GetOpeningProtection(string Submitted)
        {
            switch (Submitted)
            {
                // "Hurricane Protection" becomes "Hurricane"; unknown and unlisted values become
                // "None".
                case "Unknown or None": return "None";
                case "Basic": return "Basic";
                case "Hurricane Protection": return "Hurricane";
                default: return "None"; 
            }
        }

        private string GetPoolType(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "No Pool";
                case "Inground - small < 300 sq. ft.":
                case "Inground - 300 - 600 sq. ft.":
                case "Inground - large > 600 sq. ft.":
                case "Inground - small < 300 sq. ft. - Detached":
                case "Inground - 300 - 600 sq. ft. - Detached":
                case "Inground - large > 600 sq. ft. - Detached":
                case "Above Ground - Detached":
                    // For a listed pool a screened enclosure wins over a fence. Pool types not
                    // listed here, and "None", are sent as "No Pool".
                    if (ho.PoolScreenedEnclosure) return "Screened Enclosure";
                    if (ho.PoolFence) return "4 ft Fence with Locking Gate";
                    return "No Safety Barrier";
                default: return "No Pool"; 
            }
        }

        private string GetCastIronPlumbing(string Submitted)
        {
            switch (Submitted)
            {
                // Every listed plumbing type and the default all return "No".
                case "Copper": return "No";
                case "Galvanized": return "No";
                case "PEX": return "No";
                case "Polybutylene": return "No";
                case "PVC": return "No";
                default: return "No";
            }
        }

        private int GetValidatedUpdateYear(string updateYear, string yearBuilt)
        {
            // Example: an update year of "", "-1" or "0" with year built "1995" gives 1995; "2018"
            // gives 2018.
            if (string.IsNullOrWhiteSpace(updateYear) || updateYear == "-1" || CF.ConvertStringToInteger(updateYear) == 0) return CF.ConvertStringToInteger(yearBuilt);
            return CF.ConvertStringToInteger(updateYear);
        }

        private string GetNumberOfMonthsOccupied(string Submitted)
        {
            switch (Submitted)
            {
                // The three occupancy bands are renamed to the carrier's bands; unlisted values
                // mean full-year occupancy.
                case "9 months or more": return "8-12 months";
                case "4 - 8 months": return "4-7 consecutive months";
                case "0 - 3 months": return "Less than 4 months";
                default: return "8-12 months"; 
            }
        }

        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None": return "None";
                // A smoke alarm alone is sent as no fire alarm.
                case "Smoke Alarm": return "None";
                case "Rep to Central Station": return "Central Station";
                case "Local Fire Alarm": return "Local";
                default: return "None"; 
            }
        }

        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                // Only central-station and local burglar alarms are recognized; anything else is
                // "None".
                case "None": return "None";
                case "Rep to Central Station": return "Central Station";
                case "Local Burglar Alarm": return "Local";
                default: return "None"; 
            }
        }

        private string GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "None": return "No";
                // Partial and full sprinklers are both sent as "Yes".
                case "Partial": return "Yes";
                case "Full": return "Yes";
                default: return "No"; 
            }
        }

        private string GetGatedCommunity(string Submitted)
        {
            switch (Submitted)
            {
                // "No" sends null, but an unlisted or null value defaults to "Single Entry".
                case "No": return null;
                case "Single Entry": return "Single Entry";
                case "24 hr Security": return "24-hour Security";
                case "24 hr Manned Gate": return "24-hour Manned Gates";
                case "Passkey Gate": return "24-hour Passkey Gates";
                default: return "Single Entry"; 
            }
        }

        private string GetFireHydrantDistance(string Submitted)
        {
            switch (Submitted)
            {
                // Unlisted hydrant distances are sent as within 1000 feet.
                case "Within 1000 Feet": return "Less than 1000ft away from home";
                case "More than 1000 Feet": return "More than 1000ft away from home";
                default: return "Less than 1000ft away from home"; 
            }
        }

        private string GetWaterSensor(string Submitted)
        {
            switch (Submitted)
            {
                // The input here is the carrier default, so an absent default maps to "None".
                case "None": return "None";
                case "Level 1": return "Level 1";
                case "Level 2": return "Level 2";
                case "Level 3": return "Level 3";
                default: return "None"; 
            }
        }

        private string GetFoundationType(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab": return "Concrete Slab";
                // Open foundations send null, all crawl-space sizes become "Crawlspace", and
                // unlisted values default to a concrete slab.
                case "Open Foundation": return null;
                case "Crawl Space (25%)": return "Crawlspace";
                case "Crawl Space (50%)": return "Crawlspace";
                case "Crawl Space (100%)": return "Crawlspace";
                case "Piers (elevated)": return "Elevated Post/Pier & Beam (Stilts)";
                case "Basement": return "Basement";
                default: return "Concrete Slab"; 
            }
        }

        private string GetNumberOfStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1": return "1";
                case "1.5": return "1.5";
                case "2": return "2";
                case "2.5": return "2.5";
                case "3": return "3";
                case "4": return "4";
                case "Bi-Level": return "Bi-Level"; 
                // Tri-level homes send null, and unlisted values are sent as one story.
                case "Tri-Level": return null;
                default: return "1";
            }
        }

        private string GetAnimalLiability(bool hasAnimalLiability)
        {
            // Animal liability is either a fixed $25,000 limit or null; TranslateError repeats
            // this value if the carrier rejects it.
            if (hasAnimalLiability) return "$25,000"; 
            return null;
        }

        private string GetFungusMold(string Submitted)
        {
            switch (Submitted)
            {
                // Each fungi limit becomes the carrier's paired limit; "$0" and unlisted values
                // send null.
                case "$0": return null;
                case "$10,000": return "$10,000/$10,000";
                case "$25,000": return "$25,000/$50,000";
                case "$50,000": return "$50,000/$50,000";
                default: return null;
            }
        }

        private string GetAdditionalLawAndOrd(string Submitted)
        {
            switch (Submitted)
            {
                // Only an exact empty string adds the manual-selection message; null is not "" in
                // a switch and falls to the default "10%" without it.
                case "":
                    pqMessages += "Law & Ordinance Coverage Exclusion must be manually selected on the website." + Environment.NewLine; 
                    return "10%"; //Exclusion not provided
                case "10%": return "10%";
                case "25%": return "25%";
                case "50%": return "50%";
                default: return "10%";
            }
        }

        private string GetWaterBackupAmount(string Submitted)
        {
            switch (Submitted)
            {
                // Amounts move to the carrier's $5,000, $10,000 or $25,000 steps. Example:
                // "$15,000" gives "$25,000"; unlisted amounts send "$0".
                case "$2,000": return "$5,000";
                case "$5,000": return "$5,000";
                case "$10,000": return "$10,000";
                case "$15,000": return "$25,000";
                case "$20,000": return "$25,000";
                case "$25,000": return "$25,000";
                case "$30,000": return "$25,000";
                case "$50,000": return "$25,000";
                default: return "$0";
            }
        }

        private string GetScreenCoverage(string Submitted)
        {
            switch (Submitted)
            {
                // "$5,000" goes up to the carrier's $10,000 floor; unlisted amounts send null.
                case "$5,000": return "$10,000";
                case "$10,000": return "$10,000";
                case "$15,000": return "$15,000";
                case "$20,000": return "$20,000";
                case "$25,000": return "$25,000";
                case "$30,000": return "$30,000";
                case "$40,000": return "$40,000";
                case "$50,000": return "$50,000";
                default: return null;
            }
        }

        private string GetAdditionalCoverageA(bool submitted)
        {
            // When requested, additional Coverage A is always sent as 20%.
            if (!submitted) return null;
            return "20%";
        }

        private string GetRoofSurfacePaymentSchedule(string submitted, string roofYear)
        {
            // Example: a roof year 11 or more years before now forces "Scheduled" with a message,
            // whatever settlement was selected.
            if (CF.GetYearsDifferenceFromYear(roofYear) >= 11)
            {
                addDesc += " Roof Loss Settlement at Actual Cash Value. ";
                pqMessages += "Carrier requires Roof Loss Settlement at Actual Cash Value for roof's 11 years or older." + Environment.NewLine;
                return "Scheduled";
            }

            switch (submitted)
            {
                // A newer roof with an actual cash value selection is also sent as "Scheduled";
                // blank and unlisted selections get replacement cost.
                case "Actual Cash Value": addDesc += " Roof Loss Settlement at Actual Cash Value. ";
                    pqMessages += "Roof Loss Settlement at Actual Cash Value." + Environment.NewLine;
                    return "Scheduled";
                case "":
                case "Replacement Cost": return "Replacement Cost";
                default: return "Replacement Cost";
            }
        }

        private string GetPersonalPropertyReplacementCost(bool submitted, string covCPct)
        {
            // Replacement cost for personal property needs both the HO option and a contents
            // percent other than "0%".
            if (covCPct == "0%" || !submitted) return "No";
            return "Yes";
        }

        private string GetSupplementalLossAssessment(string Submitted)
        {
            switch (Submitted)
            {
                case "$0": return null;
                case "$1,000": return "$1,000";
                // Amounts move to the carrier's $1,000, $5,000 or $10,000 steps. Example: "$2,000"
                // gives "$5,000" and "$25,000" gives "$10,000".
                case "$2,000": return "$5,000";
                case "$3,000": return "$5,000";
                case "$4,000": return "$5,000";
                case "$5,000": return "$5,000";
                case "$10,000": return "$10,000";
                case "$15,000": return "$10,000";
                case "$20,000": return "$10,000";
                case "$25,000": return "$10,000";
                default: return null;
            }
        }

        private string GetBCEG(string submitted)
        {
            switch (submitted)
            {
                // Codes 01 to 10 lose their leading zero, 98 and 99 become labels, and anything
                // else sends null.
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
                case "98": return "Non-Participating";
                case "99": return "Ungraded";
                default: return null;
            }
        }

        private double? GetDistanceToCoast(string submitted)
        {
            // Blank input sends null; otherwise everything but digits and the decimal point is
            // removed before parsing.
            if (string.IsNullOrWhiteSpace(submitted)) return null;
            return CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(submitted));
        }

        private string GetProtectionClass(string submitted)
        {
            switch (submitted)
            {
                // Only classes 1 to 10 are sent; any other value, including split classes, sends
                // null.
                case "1": return "1";
                case "2": return "2";
                case "3": return "3";
                case "4": return "4";
                case "5": return "5";
                case "6": return "6";
                case "7": return "7";
                case "8": return "8";
                case "9": return "9";
                case "10": return "10";
                default: return null;
            }
        }

        private string GetResidenceType(string submitted)
        {
            switch (submitted)
            {
                // Townhouse and rowhouse units merge by type; multi-family, condo, apartment and
                // mobile home send null, and unlisted values default to single-family.
                case "Single Family": return "Single-Family";
                case "Townhouse (End Unit)": return "Townhouse";
                case "Townhouse (Center Unit)": return "Townhouse";
                case "Rowhouse(End Unit)": return "Rowhouse";
                case "Rowhouse(Center Unit)": return "Rowhouse";
                case "Duplex": return "Duplex";
                case "Triplex": return null;
                case "Quadplex": return null;
                case "Condo": return null;
                case "Apartment": return null;
                case "Mobile Home": return null;
                default: return "Single-Family";
            }
        }

        private string GetBuildingGrade(string submitted)
        {
            switch (submitted)
            {
                case "Economy": return "Economy";
                case "Standard": return "Standard";
                case "Above Average": return "Above Average";
                case "Custom": return "Custom";
                case "Premium": return "Premium";
                // Only the five listed grades are sent; anything else sends null.
                default: return null;

            }
        }

        /// <summary>
        /// Makes carrier error text easier to read, matching without regard to case. Blank input
        /// returns "" so callers can skip it, and unmatched text is returned unchanged.
        /// </summary>
        private string TranslateError(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted)) return "";
            else if (submitted.ToUpper() == "ACCESS DENIED")
            {
                // "Access denied" must match the whole message; the other cases below match on a
                // substring.
                return "Access was denied. Please reach out to agency.support@loggerhead.insurance to resolve this issue.";
            }
            else if (submitted.ToUpper().Contains("ANIMAL LIABILITY"))
            {
                // The error names the value actually sent, taken from the field filled during
                // translation.
                return "The submitted Animal Liability (" + animalLiability + ") was not valid.";
            }
            else if (submitted.ToUpper().Contains("EXTERIOR WALL FINISH"))
            {
                return "The submitted Exterior Wall Finish (" + exteriorWallFinish + ") was not valid.";
            }
            else if (submitted.ToUpper().Contains("PRIOR ADDRESS CANNOT BE EMPTY"))
            {
                // Pairs with the prior-address message CreatePriorAddress adds for owners of less
                // than two years.
                return "Prior Address must be submitted for this quote to complete.";
            }
            else return submitted;
        }
    }
}
