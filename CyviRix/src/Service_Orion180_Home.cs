/*
 * Builds a homeowners quote request for one carrier's JSON quoting API, sends it with an OAuth2
 * client-credentials bearer token plus an agent Basic header, and turns the reply into a quote or
 * a zero quote. The work runs through overrides of ServicePropertyCarrier that share private
 * string fields. GetDefaults loads carrier defaults into some fields. CarrierSpecificTranslator
 * maps the client and home inputs to the carrier's codes in those fields, or stops with a zero
 * quote. CreateRequestObject serializes the fields into Policy, Property, Coverages and Applicant
 * objects. ParseForCarrierResults pulls carrier-adjusted coverages from bumped messages into the
 * resp* fields, then reports coverages through GetCurrentCoverages, while user-facing notes build
 * up in pqMessages across every step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRix.Orion180;
using CyviRix.Automation;
using System.Net;
using System.Net.Http;
using System.Web.Services;
using System.Data;
using Newtonsoft.Json;
using System.Text;
using System.IO;
using static CyviRix.QRGlobals;
using Newtonsoft.Json.Linq;
using RestSharp;
using System.Security.Cryptography;
using WebDriverManager;
using WebDriverManager.Helpers;
using WebDriverManager.DriverConfigs.Impl;


namespace CyviRix
{
    /// <summary>
    /// State lives in private string fields. The translator methods write them and
    /// CreateRequestObject reads them, so a field no translator sets reaches the request objects as
    /// null. Most values are already lowercase carrier codes such as "yes", "no" or decimal
    /// fractions by the time the request is built.
    /// </summary>
    class Service_Orion180_Home : ServicePropertyCarrier
    {
        #region Class PolicyProperties

        /// <summary>
        /// Set only in CarrierSpecificTranslator. It switches the submit URL, the token credentials
        /// and scope, and adds a staging note to addDesc and pqMessages. While false, production
        /// endpoints are used.
        /// </summary>
        private bool stagingEnv = false;
        /// <summary>
        /// Written by GetToken and read by CreateRestRequest, so GetToken has to run before the
        /// request is built. It keeps its earlier value, or null, when the token call or parse
        /// fails.
        /// </summary>
        private string token;
        #region Policy Configuration
        /// <summary>
        /// Policy-level answers, filled by CarrierSpecificTranslator and read only by
        /// CreateRequestObject when it builds the Policy object.
        /// </summary>
        string productCode;
        string homeownersProduct;
        string effectiveDate;
        string creditCheckAuthorized;
        string autoCompanionPolicy;
        string ownedByCorp;
        string newHomeBuyer;

        #endregion Policy Configuration
        #region Property Configuration
        string construction;
        /// <summary>
        /// Some of these are filled as side effects of other helpers rather than by direct
        /// assignment: GetFoundationAndBasementType sets basementType. tanklessWaterHeater and
        /// waterLeakProtection start with the values GetDefaults loaded and are then normalised by
        /// the translator.
        /// </summary>
        string foundationType, basementType, roofCovering, stories, halfBaths, fullBaths, residenceType, dwellingUsage,
            protectionClass, roofShape, roofReplaced, roofYear, numberOfMortgages, fireAlarm, burglarAlarm, securedCommunity,
            tanklessWaterHeater, premiumProtection, waterLeakProtection, poolHotTubProtection, homeUpdateDiscount;

        string windStormProtection, hasWindMitForm;

        /// <summary>
        /// GetPool sets poolHasFence and hasDivingBoardSlide, and GetAnimals sets dangerousAnimal.
        /// The pool pair stays null when no pool is recognised.
        /// </summary>
        string hasPool, hasDivingBoardSlide, poolHasFence, dogProperty, dangerousAnimal, woodBurningStove;
        /// <summary>
        /// GetGarageTypeAndSize sets garageSize. insuredCoPay and claimsFreeParticipationBonus hold
        /// raw defaults from GetDefaults until the translator replaces them with carrier codes.
        /// </summary>
        string maritalStatus, garageType, garageSize, waterDamageCoverage, waterDamageCoverageOpt, windPreventionMeasure, roofDamageExclusion;
        string fireStationDistance, isRoofSecuredPerFBC, insuredCoPay, claimsFreeParticipationBonus, increasedReplacementCostCoverage;
        /// <summary>
        /// GetIncreasedPaymentCostAndCov sets increasedReplacementCost to "yes" or "no" while it
        /// returns the coverage fraction stored in increasedReplacementCostCoverage.
        /// </summary>
        string increasedReplacementCost, fortifiedRoofEndorsement;
        #endregion Property Configuration
        #region Coverages Configuration
        /// <summary>
        /// covBPct, covCPct and covDPct hold fractions of Coverage A such as "0.20", not dollar
        /// amounts. SetAOPWind writes aop and hurricane together after coverageA is final.
        /// </summary>
        string coverageA, covBPct, covCPct, covDPct, coverageE, coverageF, aop, hurricane, identityTheft;
        string ordLaw, personalInjury, pprc, waterBackupSump, equipmentBreakdown, lossAssessment;
        #endregion Coverages Configuration


        /// <summary>
        /// Values the carrier reports having changed, pulled out of bumped messages by
        /// GetCoverageFromBumpedMessages. That method writes a field only while it is still blank,
        /// so the first matching message wins. GetCurrentCoverages prefers each of these over the
        /// submitted counterpart.
        /// </summary>
        string respCovA, respCovBPct, respCovCPct, respCovDPct, respCovE, respCovF, respAOP, respHurricane;

        #endregion

        public override string CarrierName => "Orion180";
        /// <summary>
        /// Each access constructs a new Guid from the same literal, so callers get equal values but
        /// not a cached instance.
        /// </summary>
        public override Guid Carrier_Id => new Guid("315872e0-959d-427b-9293-63d5e21dccb5");
        public override Guid Endpoint_Id => new Guid("57c6132b-b4ec-41ad-904f-b774e7df8c46");

        /// <summary>
        /// Reads stagingEnv at call time, so it returns the production URL until
        /// CarrierSpecificTranslator has set the flag. CreateRestClient is its caller here.
        /// </summary>
        protected override string GetSubmitURL()
        {
            if(stagingEnv) return "https://ls-gateway-externaltesting.azurewebsites.net/api/v1/common/quotes";
           return "https://ls-gateway-prod.azurewebsites.net/api/v1/common/quotes";
        }

        /// <summary>
        /// GetToken uses this one token endpoint for both environments; only the client credentials
        /// and scope differ between staging and production.
        /// </summary>
        private string GetTokenURL()
        {
            return "https://login.microsoftonline.com/<TENANT_ID>/oauth2/v2.0/token";
        }

        /// <summary>
        /// Matches CreateRequestObject, which serializes the request as JSON and sends it with an
        /// application/json body.
        /// </summary>
        public override ServiceFormat GetServiceFormat()
        {
            return ServiceFormat.JSON;
        }

        /// <summary>
        /// All setup is passed to the base constructor; the carrier fields stay unset until
        /// GetDefaults and CarrierSpecificTranslator fill them.
        /// </summary>
        public Service_Orion180_Home(Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null) : base(C, H, HandsFree, TreeNode)
        {

        }

        /// <summary>
        /// Translates inputs in an order later steps depend on: roofYear before the roof helpers,
        /// hasWindMitForm before opening protection, numberOfMortgages before co-pay, and coverageA
        /// before the B/C/D percentages and deductibles. It returns false after creating a zero
        /// quote when either zip is blank or opening protection comes out as "none", and true
        /// otherwise. The default-driven helpers read fields GetDefaults should already have
        /// filled.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {

            // Staging is chosen for one agent login inside a set of company QR ids, or for one
            // single QR id; every other caller keeps the production default.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && CLI?.Username == "staging.agent@carrier.example") stagingEnv = true;
            else if (CF.CheckQRIdMatch("QR418747386979")) stagingEnv = true;

            // Verify Quoting Smarter Honest Policy
            pqMessages = pqMessages + "Carrier includes all Perils on every quote. Please verify on site for accuracy." + Environment.NewLine + Environment.NewLine;
            // The staging note goes both into addDesc, comma-terminated for appending, and into
            // the user messages, so a staging quote is marked in both places.
            if (stagingEnv)
            {
                string tEnv = "Quoted in Staging Environment";
                addDesc = addDesc + tEnv + ", ";
                pqMessages += tEnv + Environment.NewLine + Environment.NewLine;
            }

            // This is only a notice; the RCE flag does not change any field sent to the carrier.
            if (ho.RCE) pqMessages += "Carrier is VIP only and does not run the RCE." + Environment.NewLine;
            // Both product values are constants returned by their helpers.
            productCode = GetProductCode();
            homeownersProduct = GetHomeownersProduct();
            effectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            effectiveDate = DateTime.Parse(effectiveDate).ToShortDateString();
            // The date is reparsed and rewritten in the current culture's short date form. If
            // CF.GetDaysDifferenceFromDate reports more than 60 days, it is replaced with today
            // plus 60. For example, a date 90 days out becomes today plus 60, while one 30 days
            // out is kept.
            if (CF.GetDaysDifferenceFromDate(effectiveDate) > 60) effectiveDate = DateTime.Now.AddDays(60).ToShortDateString();
            // Both the property zip and the mailing zip are required. Returning here happens
            // before any other field is translated, so nothing below runs for such a quote.
            if (string.IsNullOrWhiteSpace(ho.Zip) || string.IsNullOrWhiteSpace(client.Zip))
            {
                CreateZeroQuote("Orion180 requires a zip to quote. Please confirm there are valid zip codes for the Mailing and Property addresses and resubmit.");
                return false;
            }
            // Only the exact string "Yes" yields "yes".
            newHomeBuyer = GetNewHomeBuyer(ho.NewPurchase);

            #region Default Values Not In Greenlight
            // Each helper receives the value GetDefaults loaded into the same field. When no
            // matching default was found the field is null, and each helper falls to its "no",
            // "none" or "false" fallback.
            autoCompanionPolicy = GetAutoCompanionPolicy(autoCompanionPolicy);
            claimsFreeParticipationBonus = GetClaimsFreeBonus(claimsFreeParticipationBonus);
            tanklessWaterHeater = GetTanklessWaterHeater(tanklessWaterHeater);
            waterLeakProtection = GetWaterLeakPrevention(waterLeakProtection);
            poolHotTubProtection = GetPoolHotTubProtection(poolHotTubProtection);
            premiumProtection = GetPremiumProtection(premiumProtection);
            #endregion Default Values Not In Greenlight

            // Policy Configuration
            creditCheckAuthorized = GetCreditCheckAuthorization(client.CreditPermission);
            // Corporate-like entity types map to "yes"; "Individual" and anything unrecognised map
            // to "no".
            ownedByCorp = GetOwnedByCorp(client.EntityType);

            // Property Configuration
            construction = GetConstruction(ho.Construction);
            roofCovering = GetRoofCovering(ho.RoofMaterial);
            stories = GetNumberOfStories(ho.Stories);
            // Besides returning the foundation code, this sets basementType, which stays null
            // unless the foundation is "Basement".
            foundationType = GetFoundationAndBasementType(ho.FoundationType, ho.BasementPercentFinished);
            fullBaths = GetNumberOfFullBaths(ho.FullBathCount);
            halfBaths = GetNumberOfHalfBaths(ho.HalfBathCount);
            residenceType = GetResidenceType(ho.StructureType);
            dwellingUsage = GetDwellingUsage(ho.UsageType);
            protectionClass = GetProtectionClass(ho.ProtectionClass);
            roofShape = GetRoofShapeAndGeometry(ho.RoofShape);
            // The roof year falls back to the build year when no update year is given. Built 1995
            // with no update gives a roofYear of 1995, so GetRoofReplaced then depends only on
            // UpdateRoofType.
            roofYear = !string.IsNullOrWhiteSpace(ho.UpdateRoofYear) ? ho.UpdateRoofYear : ho.YearBuilt;
            roofReplaced = GetRoofReplaced(ho.UpdateRoofType, roofYear, ho.YearBuilt);
            numberOfMortgages = GetNumberOfMortgages(ho.Mortgage);

            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            // Full sprinklers take precedence over the fire alarm answer inside GetFireAlarm.
            fireAlarm = GetFireAlarm(ho.FireAlarm, ho.Sprinklers);
            fireStationDistance = GetFireStation(ho.FireStation);

            securedCommunity = GetGatedCommunity(ho.GatedCommunity);
            // In SC the home update discount comes straight from the building-code answer;
            // elsewhere it is derived from the ages of the plumbing, electrical and heating
            // updates.
            if (ho.State == "SC")
            {
                if (ho.BuildingCodeDiscount == "Yes") homeUpdateDiscount = "Yes";
                else homeUpdateDiscount = "No";
            }
            else homeUpdateDiscount = GetHomeUpdateDiscount(ho.YearBuilt, ho.UpdatePlumbingYear, ho.UpdateElectricalYear, ho.UpdateHeatingYear);
            // hasWindMitForm is "true" or "false" only for homes built before 2002 and null
            // otherwise. The disclosure below and GetOpeningProtection both read it.
            hasWindMitForm = GetWindMitForm(ho.HaveWindMitForm, ho.YearBuilt);
            // The disclosure is added only for pre-2002 homes that report no wind mitigation form,
            // because those are rated as if the windstorm credits apply.
            if (CF.ConvertStringToInteger(ho.YearBuilt) < 2002 && hasWindMitForm?.ToUpper() == "FALSE")
            {
                pqMessages += "Disclosure from Orion180: This quote was based upon the property qualifying for windstorm protection credits. The final rate will be based upon the credits applicable to the actual property." + Environment.NewLine + Environment.NewLine;
            }
            // A3 opening protection overrides the selected option. A result of "none" ends the
            // quote here with a zero quote, before pool, coverage or deductible translation.
            windStormProtection = GetOpeningProtection(ho.OpeningProtection, ho.OpeningProtectionA3, hasWindMitForm);
            if (windStormProtection?.ToUpper() =="NONE") { CreateZeroQuote("Orion180 does not accept quotes that have no Opening Protection."); return false; }


            // Null when the roof is under 11 years old by CF.GetYearsDifferenceFromYear; otherwise
            // it is "TRUE" or "FALSE" from the roof covering answer.
            isRoofSecuredPerFBC = HasFBCRoofCovering(ho.RoofCovering, roofYear);

            bool enclosure = false;
            // Either a fence or a screened enclosure counts as a fenced pool for the request.
            if (ho.PoolFence || ho.PoolScreenedEnclosure) enclosure = true;

            // Besides returning "yes" or "no", GetPool fills poolHasFence and hasDivingBoardSlide,
            // and leaves both null when the pool value is not a listed pool type.
            hasPool = GetPool(ho.Pool, ho.PoolDivingboardSlide, enclosure);
            // Returns "true" when any dog or flagged animal is present, and sets dangerousAnimal
            // to "true" only for a vicious dog or a bite history.
            dogProperty = GetAnimals(ho.underwriting.ExoticAnimals, ho.underwriting.FarmAnimals, ho.underwriting.ViciousDog, ho.underwriting.DogWithBiteHistory);
            // Wood, coal or pellet stove use is always sent as "no".
            woodBurningStove = "no";
            maritalStatus = GetMaritalStatus(client.MaritalStatus);
            garageType = GetGarageTypeAndSize(ho.GarageList);
            waterDamageCoverage = GetWaterDamageCoverage();
            // The limit is derived from the coverage flag just computed, so the two always agree:
            // "true" gives "10000" and "false" gives "0".
            waterDamageCoverageOpt = GetWaterDamageCoverageLimit(waterDamageCoverage);
            // Placed after numberOfMortgages is set, because a 30% co-pay is reduced to 20% when
            // there is at least one mortgage.
            insuredCoPay = GetInsuredCoPay(insuredCoPay, numberOfMortgages);
            // Also sets increasedReplacementCost, which is sent separately as
            // ReplacementCostDwelling.
            increasedReplacementCostCoverage = GetIncreasedPaymentCostAndCov(ho.IncreaseReplacementCostOnDwelling);

            // Coverages Configuration
            coverageA = GetCovAMin(ho.CoverageA);
            // Each validated percentage is snapped to one of the fractions the carrier accepts,
            // such as "15%" becoming "0.20".
            covBPct = GetCoverageBPct(ho.GetValidatedCoverageBPct(coverageA));
            covCPct = GetCoverageCPct(ho.GetValidatedCoverageCPct(coverageA));
            covDPct = GetCoverageDPct(ho.GetValidatedCoverageDPct(coverageA));

            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(ho.CoverageF);
            // Needs the final coverageA, since dollar deductibles are converted to a percentage of
            // it before the best AOP and wind pair is chosen.
            SetAOPWind(coverageA);


            ordLaw = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
            pprc = ho.OptionalPersonalPropertyReplacementCost.ToString();
            // The equipment breakdown flag is sent as "yes" or "no".
            equipmentBreakdown = ho.EquipmentBreakdown ? "yes" : "no";
            // Unlisted water backup amounts become "exclude" rather than a dollar value.
            waterBackupSump = GetWaterBackupAmount(ho.WaterBackupAmount);
            personalInjury = GetPersonalInjury(ho.PersonalInjuryCoverage);
            lossAssessment = GetLossAssessment(ho.LossAssessment);

            return true;
        }

        /// <summary>
        /// Assembles the request from the fields CarrierSpecificTranslator filled, so it only makes
        /// sense after that method returned true. It adds the co-applicant only when both first and
        /// last names are present. Every call gets a fresh TransactionID and an empty prior-loss
        /// list, and the JSON is written to requestFileName as well when IsQRMaster is set.
        /// </summary>
        protected override string CreateRequestObject()
        {
            // PriorCarrier is passed through untranslated from the home record.
            Policy p = new Policy
            {
                EffectiveDate = effectiveDate,
                CreditCheckAuthorized = creditCheckAuthorized,
                PriorCarrier = ho.CurrentCarrier,
                AutoCompanionPolicy = autoCompanionPolicy,
                OwnedByCorp = ownedByCorp,
                NewHomeBuyer = newHomeBuyer
            };

            // Several answers are fixed here instead of translated: IsTreeFreeYard and
            // FirstResponderAffinityDisc are "no", and ResidentsUnder18 is "0". Families, year
            // built and square footage pass through untranslated.
            Property prop = new Property
            {
                PropertyAddress = ho.Address,
                PropertyCity = ho.City,
                PropertyState = ho.State,
                PropertyZip = ho.Zip,
                PropertyCounty = ho.County,
                ProtectionClass = protectionClass,
                ConstructionType = construction,
                FoundationType = foundationType,
                BasementType = basementType,
                RoofCovering = roofCovering,
                NumberOfFamilies = ho.Families,
                NumberOfStories = stories,
                NumberFullBaths = fullBaths,
                NumberHalfBaths = halfBaths,
                ResidenceType = residenceType,
                DwellingUsage = dwellingUsage,
                YearBuilt = ho.YearBuilt,
                SquareFootage = ho.SquareFeet,
                RoofShape = roofShape,
                RoofReplaced = roofReplaced,
                RoofingRenovationYear = roofYear,
                NumberOfMortgages = numberOfMortgages,
                FireAlarmType = fireAlarm,
                DistanceToFireStation = fireStationDistance,
                BurglarAlarmType = burglarAlarm,
                SecuredGatedCommunity = securedCommunity,
                TanklessWaterHeater = tanklessWaterHeater,
                HomeUpdateDiscount = homeUpdateDiscount,
                IsTreeFreeYard = "no",
                FirstResponderAffinityDisc = "no",
                ResidentsUnder18 = "0",
                WindMitForm = hasWindMitForm,
                WindStormProtection = windStormProtection,
                IsRoofSecuredPerFBC = isRoofSecuredPerFBC,
                WaterLossPreventionMeasures = waterLeakProtection,
                SwimmingPool = hasPool,
                SwimmingPoolHasFence = poolHasFence,
                SwimmingPoolHasSlide = hasDivingBoardSlide,
                DogProperty = dogProperty,
                DangerousAnimalOwned = dangerousAnimal,
                WoodCoalPellet = woodBurningStove,
                MaritalStatus = maritalStatus,
                GarageType = garageType,
                GarageSize = garageSize,
                WaterDamageCoverage = waterDamageCoverage,
                WaterDamageCoverageOpt = waterDamageCoverageOpt,
                InsuredCopayOpt = insuredCoPay,
                ClaimsFreeParticipationBonus = claimsFreeParticipationBonus,
                IncreasedReplacementCostCoverage = increasedReplacementCostCoverage,
                WindPreventionMeasure = windPreventionMeasure,
                RoofDamageExclusion = roofDamageExclusion
            };

            // OtherStructures, PersonalProperty and LossOfUse carry fractions of Coverage A, not
            // dollars. The deductibles carry whatever SetAOPWind chose, and ComputerEquipment is
            // always "false".
            Coverages c = new Coverages
            {
                DwellingCoverage = coverageA,
                OtherStructures = covBPct,  
                PersonalProperty = covCPct,  
                LossOfUse = covDPct,
                PersonalLiability = coverageE,
                MedicalPayments = coverageF,
                NonWeatherDeductible = aop,
                WeatherWildfireDeductible = hurricane,
                OrdinanceLaw = ordLaw,
                PersonalInjury = personalInjury,
                ReplacementCostContents = pprc,
                ReplacementCostDwelling = increasedReplacementCost,
                WaterBackupSumpOverflow = waterBackupSump,
                EquipmentBreakdown = equipmentBreakdown,
                IdentityTheft = identityTheft,
                LossAssessment = lossAssessment,
                ComputerEquipment = "false",
                PremiumProtection = premiumProtection,
                SwimmingPoolHotTubLiability = poolHotTubProtection,
                FortifiedRoofEndorsement = fortifiedRoofEndorsement
            };

            List<Applicant> applicants = new List<Applicant>();
            // MailingAddressSameAsProperty compares only the first address lines,
            // case-insensitively. Address2 is appended to the mailing address but not compared;
            // "123 Main" with an empty Address2 becomes "123 Main" after Trim.
            Applicant applicant = new Applicant
            {
                FirstName = client.NameFirst,
                LastName = client.NameLast,
                MiddleName = client.NameMiddle,
                CellPhone = GetPhone(),
                Email = client.EmailAddress,
                BirthDate = CF.ConvertDateFromMiddleEndianToBigEndian(client.DateOfBirth),
                MailingAddressSameAsProperty = ho.Address.ToUpper() == client.Address.ToUpper() ? "yes" : "no",
                MailingAddress = (client.Address + " " + client.Address2).Trim(),
                MailingCity = client.City,
                MailingState = client.State,
                MailingZip = client.Zip
            };
            applicants.Add(applicant);

            // Both co-applicant names must be non-blank. The co-applicant reuses the primary
            // client's mailing address and address comparison, while its phone, email and birth
            // date come from the co-applicant fields.
            if(!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
            {
                Applicant coApp = new Applicant
                {
                    FirstName = client.CoApplicantNameFirst,
                    LastName = client.CoApplicantNameLast,
                    MiddleName = client.CoApplicantNameMiddle,
                    CellPhone = CF.GetNumbersOnly(client.CoApplicantPhone),
                    Email = client.CoApplicantEmail,
                    BirthDate = CF.ConvertDateFromMiddleEndianToBigEndian(client.CoApplicantDateOfBirth),
                    MailingAddressSameAsProperty = ho.Address.ToUpper() == client.Address.ToUpper() ? "yes" : "no",
                    MailingAddress = (client.Address + " " + client.Address2).Trim(),
                    MailingCity = client.City,
                    MailingState = client.State,
                    MailingZip = client.Zip
                };
                applicants.Add(coApp);
            }





            // A new GUID per call means two submissions of the same data carry different
            // TransactionIDs.
            string request = Orion180.Serialize.ToJson(new Request
            {
                Source = "BelmeRo",
                ProductCode = productCode,
                HomeownersProduct = homeownersProduct,
                TransactionID = System.Guid.NewGuid().ToString(),
                Policy = p,
                Property = prop,
                Coverages = c,
                Applicants = applicants.ToArray(),
                PriorLosses = new PriorLoss[] { }

            });
            // The serialized JSON is saved to disk only in the master context; the same string is
            // returned for sending either way.
            if (QRGlobals.IsQRMaster)
            {
              File.WriteAllText(requestFileName, request);
            }
            return request;
        }

        /// <summary>
        /// Gets an OAuth2 client-credentials token. Staging uses fixed credentials. Production
        /// takes the carrier's stored credential list and decrypts its second item as the secret,
        /// leaving the id and secret empty unless the list has exactly two items. Failures in the
        /// call or the parse are logged rather than thrown, and the method returns whatever token
        /// then holds.
        /// </summary>
        protected override string GetToken()
        {
            IRestResponse tokenResponse = null;
            string clientId = "", clientSecret = "", scope = "";


            if (stagingEnv)
            {
                clientId = "<STAGING_CLIENT_ID>";
                clientSecret = "<STAGING_CLIENT_SECRET>";
                scope = "api://<STAGING_API_APP_ID>/.default";
            }
            else
            {
                var networkcreds = QRFrontDoor.QRFrontDoorClient.GetAPINetworkCredentials("Orion180");
                // With a missing or wrongly sized credential list the request still goes out with
                // empty id and secret; the endpoint's error reply then leaves token without a new
                // value.
                if (networkcreds?.Count == 2)
                {
                    clientId = networkcreds[0];
                    clientSecret = Encryption.DecryptIt(networkcreds[1]);
                }
                scope = "api://<PRODUCTION_API_APP_ID>/.default";
            }
            string grant_type = "client_credentials";

            var client = new RestClient(GetTokenURL());
            var request = new RestRequest(Method.POST);
            // The form body is assembled as one string and sent as the raw request body, with the
            // form content type set both as a header and as the parameter name.
            string bodyParams = "grant_type=" + grant_type + "&client_id=" + clientId + "&client_secret=" + clientSecret + "&scope=" + scope;
            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            request.AddParameter("application/x-www-form-urlencoded", bodyParams, ParameterType.RequestBody);
            try
            {
                tokenResponse = client.Post(request);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Issue while getting token response: " + ex.Message, LogFileName);
            }
            try
            {
                // A null response makes JToken.Parse throw, which the catch logs. A reply without
                // access_token sets token to null through the null-conditional.
                token = JToken.Parse(tokenResponse?.Content).SelectToken("access_token")?.ToString();

            }
            catch (Exception ex)
            {
                Logging.writeLog("Issue while getting token: " + ex.Message, LogFileName);
            }
            return token;
        }

        /// <summary>
        /// The URL comes from GetSubmitURL, so this must run after CarrierSpecificTranslator has
        /// decided stagingEnv.
        /// </summary>
        protected override RestClient CreateRestClient()
        {
            var client = new RestClient(GetSubmitURL());

            return client;
        }

        /// <summary>
        /// Sends two credentials at once: the agent's login as a Basic value in
        /// X-Authorization-Agent, and the OAuth token from GetToken as the Bearer Authorization
        /// header. The serialized request is the JSON body.
        /// </summary>
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest requestObj = new RestRequest
            {
                Method = Method.POST
            };

            // The username and password are joined with a colon and Base64-encoded from UTF-8, so
            // "user:pass" becomes "dXNlcjpwYXNz".
            string authKey = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(CLI.Username + ":" + CLI.Password));

            requestObj.AddHeader("X-Authorization-Agent", "Basic " + authKey);
            requestObj.AddHeader("Authorization", "Bearer " + token);
            requestObj.AddHeader("Content-Type", "application/json");
            requestObj.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);

            return requestObj;
        }

        /// <summary>
        /// Reports the coverages in effect. Each value prefers what the carrier reported in bumped
        /// messages and otherwise what was sent. B, C and D are turned from fractions into amounts
        /// against the chosen Coverage A, so a carrier-changed Coverage A also rescales them.
        /// Deductibles and ordinance are turned from fractions into percentages before formatting.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            string strCoverageA = !string.IsNullOrWhiteSpace(respCovA) ? respCovA : coverageA;
            string strCoverageB = CF.GetCoverageBFromPercent(strCoverageA, !string.IsNullOrWhiteSpace(respCovBPct) ? respCovBPct : covBPct);
            string strCoverageC = CF.GetCoverageCByPercent(strCoverageA, !string.IsNullOrWhiteSpace(respCovCPct) ? respCovCPct : covCPct);
            string strCoverageD = CF.GetCoverageDFromPercent(strCoverageA, !string.IsNullOrWhiteSpace(respCovDPct) ? respCovDPct : covDPct);
            string strCoverageE = !string.IsNullOrWhiteSpace(respCovE) ? respCovE : coverageE;
            string strCoverageF = !string.IsNullOrWhiteSpace(respCovF) ? respCovF : coverageF;

            // If the carrier gave no AOP or wind deductible, the pair SetAOPWind chose before
            // sending is reported.
            string AOP = !string.IsNullOrWhiteSpace(respAOP) ? respAOP : aop;
            string Hur = !string.IsNullOrWhiteSpace(respHurricane) ? respHurricane : hurricane;

            PQ.CoverageA = CF.GetNumbersOnly(strCoverageA);
            PQ.CoverageB = CF.GetNumbersOnly(strCoverageB);
            PQ.CoverageC = CF.GetNumbersOnly(strCoverageC);
            PQ.CoverageD = CF.GetNumbersOnly(strCoverageD);
            PQ.CoverageE = CF.GetNumbersOnly(strCoverageE);
            PQ.CoverageF = CF.GetNumbersOnly(strCoverageF);

            // TryConvertDecimalToPercent turns "0.02" into "2" before the deductible formatter
            // runs. The ordinance fraction always comes from the submitted ordLaw, since no
            // carrier-reported ordinance value is tracked.
            PQ.AllOtherPerils = String.Format(new DeductibleFormatter(), "{0}", TryConvertDecimalToPercent(AOP));
            PQ.HurricaneDeductible = String.Format(new DeductibleFormatter(), "{0}", TryConvertDecimalToPercent(Hur));
            PQ.AdditionalLawOrdinance = String.Format(new DeductibleFormatter(), "{0}", TryConvertDecimalToPercent(ordLaw));
            PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;

        }

        /// <summary>
        /// Loads named carrier defaults into the same fields the translator later normalises, so it
        /// has to run before CarrierSpecificTranslator for the defaults to take effect. A missing
        /// defaults list or missing name leaves the field null, which the helpers then map to their
        /// fallback.
        /// </summary>
        protected override void GetDefaults()
        {
            autoCompanionPolicy = CarrierDefaults?.FirstOrDefault(x => x.DefaultName == "Orion180AutoCompanion")?.DefaultValue;
            claimsFreeParticipationBonus = CarrierDefaults?.FirstOrDefault(x => x.DefaultName == "Orion180ClaimsFreeParticipation")?.DefaultValue;
            // insuredCoPay holds the raw default, such as "30%", until GetInsuredCoPay converts it
            // to a fraction.
            insuredCoPay = CarrierDefaults?.FirstOrDefault(x => x.DefaultName == "Orion180CoPay")?.DefaultValue;
            tanklessWaterHeater = CarrierDefaults?.FirstOrDefault(x => x.DefaultName == "Orion180TanklessWaterHeater")?.DefaultValue;
            waterLeakProtection = CarrierDefaults?.FirstOrDefault(x => x.DefaultName == "Orion180WaterLeakProtection")?.DefaultValue;
            poolHotTubProtection = CarrierDefaults?.FirstOrDefault(x => x.DefaultName == "Orion180PoolHotTubCoverage")?.DefaultValue;
            premiumProtection = CarrierDefaults?.FirstOrDefault(x => x.DefaultName == "Orion180PremiumProtection")?.DefaultValue;
        }

        /// <summary>
        /// Turns the carrier reply into a quote or a zero quote. A blank reply or a JSON parse
        /// failure ends in a zero quote with valid set false. Otherwise the bumped messages are
        /// shown and mined for adjusted coverages, coverages are reported, and any error messages
        /// produce a zero quote that keeps the quote id and link. With no error messages the
        /// premium, id and link form a real quote.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            if (string.IsNullOrWhiteSpace(rContent))
            {
                Logging.writeLog("Response was blank", QRGlobals.LogFileName);
                CreateZeroQuote("There was no response returned from Orion180, please try again later.", "", pqMessages);
                valid = false;
                return;
            }

            Response response = null;
            try
            {
                response = Response.FromJson(rContent);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error when creating response: " + ex.Message, QRGlobals.LogFileName);
                CreateZeroQuote("There was an error with the response from Orion180, please try again later.");
                valid = false;
                return;
            }

            string status = response?.Status;
            string quoteLink = response?.QuoteLink;
            string quoteId = response?.QuoteID;
            // A quote id of "0" is treated as no id, so zero quotes and quotes get an empty
            // PolicyId instead.
            if (quoteId == "0") quoteId = "";
            string premium = response?.TotalPremium;
            List<BumpedMessage> bumpedMessages = new List<BumpedMessage>();
            // The list is replaced by the reply's list, so it is null when the reply has no bumped
            // messages and the block below is skipped.
            bumpedMessages = response?.BumpedMessages?.ToList();
            if (bumpedMessages?.Count > 0)
            {
                pqMessages += "Messages from Carrier:" + Environment.NewLine;
                foreach (var bumpedMess in bumpedMessages)
                {
                    string messText = bumpedMess?.Bumpedmessage;
                    if (string.IsNullOrWhiteSpace(messText)) continue;
                    // The coverage extraction sees the carrier's original text, before the known
                    // Coverage A message is rewritten for display below.
                    GetCoverageFromBumpedMessages(messText);
                    // Only the display text changes here. respCovA has already been filled from
                    // the original message on the line above, if it was blank.
                    if (messText.ToUpper().Contains("COVERAGEA HAD AN INVALID VALUE THEN IT WAS SET TO 200000")) messText = "Carrier encountered known internal error while calculating premium. Please see Errors for details.";
                    pqMessages = pqMessages + messText + Environment.NewLine;
                }
                pqMessages += Environment.NewLine;
            }

            // Called after the bumped messages are mined, so PQ shows carrier-adjusted coverages.
            // It is also called before both branches, so zero quotes carry coverages too.
            GetCurrentCoverages();
            List<Messages> messages = new List<Messages>();

            messages = response?.Messages?.ToList();

            if (messages?.Count > 0)
            {
                pqMessages = pqMessages + "Errors:" + Environment.NewLine;
                string outMessage = "";

                foreach (var message in messages)
                {
                    string messText = message?.Message;
                    if (string.IsNullOrWhiteSpace(messText)) continue;
                    Logging.writeLog(messText, LogFileName);
                    // outMessage keeps the last non-blank translated error, even when that text is
                    // skipped as a duplicate. That last message becomes the zero-quote reason when
                    // there is only one message.
                    outMessage = TranslateError(messText);
                    // The check is a substring test against everything already in pqMessages,
                    // including bumped messages and earlier notes, so any text already shown is
                    // not repeated.
                    if (pqMessages.Contains(outMessage)) continue;
                    pqMessages = pqMessages + outMessage + Environment.NewLine;
                }
                // More than one entry, blank ones included, replaces the reason with a generic
                // pointer to the message list.
                if (messages.Count > 1) outMessage = "Unable to complete quote. Check Messages in QR for a list of errors.";
                CreateZeroQuote(outMessage, quoteId, pqMessages, quoteLink);
            }
            else
            {
                // Only the premium text, quote id and link are taken on success; coverages were
                // already set by GetCurrentCoverages.
                PQ.PremiumText = premium;
                PQ.PolicyId = quoteId;
                PQ.urlQuote = quoteLink;
                CreateQuote();
            }
        }

        #region Translate Fields
        private string GetProductCode()
        {
            // The carrier product code sent in every request.
            return "FLX";
        }

        private string GetHomeownersProduct()
        {
            // The homeowners product type sent in every request.
            return "Non-Admitted";
        }

        /// <summary>
        /// Only "Yes" authorises a credit check. "Only If Required", "No", null and any other value
        /// all send "no".
        /// </summary>
        private string GetCreditCheckAuthorization(string submitted)
        {
            switch (submitted)
            {
                case "Yes":
                    return "yes";
                case "No":
                    return "no";
                case "Only If Required":
                    return "no";
            }
            return "no";
        }

        /// <summary>
        /// Only the exact string "Yes" yields "yes"; a null default from GetDefaults gives "no".
        /// </summary>
        private string GetAutoCompanionPolicy(string submitted)
        {
            if (submitted == "Yes") return "yes";
            return "no";
        }

        /// <summary>
        /// Maps the four known labels to carrier option codes; anything else, including null, is
        /// "none".
        /// </summary>
        private string GetClaimsFreeBonus(string submitted)
        {
            switch (submitted) 
            {
                case "None":
                    return "none";
                case "Option 1":
                    return "option1";
                case "Option 2":
                    return "option2";
                case "Option 3":
                    return "option3"; 
            }
            return "none";
        }

        /// <summary>
        /// Only the exact string "Yes" yields "yes".
        /// </summary>
        private string GetTanklessWaterHeater(string submitted)
        {
            if (submitted == "Yes") return "yes";
            return "no";
        }

        /// <summary>
        /// Maps the three device labels to the carrier codes; unknown or null values send "none".
        /// </summary>
        private string GetWaterLeakPrevention(string submitted)
        {
            switch (submitted)
            {
                case "None":
                    return "none";
                case "Water Leak Sensors":
                    return "waterleaksensors";
                case "Water Leak Sensors with Automatic Shutoff":
                    return "waterleaksensorswithautomaticshutoff";
                case "Water Flow Monitor with Automatic Shutoff":
                    return "waterflowmonitorwithautomaticshutoff";
            }
            return "none";
        }

        /// <summary>
        /// Unlike the neighbouring flags, this one is sent as "true" or "false" rather than "yes"
        /// or "no".
        /// </summary>
        private string GetPremiumProtection(string submitted)
        {
            if (submitted == "Yes") return "true";
            return "false";
        }

        /// <summary>
        /// Only the exact string "Yes" yields "yes".
        /// </summary>
        private string GetPoolHotTubProtection(string submitted)
        {
            if (submitted == "Yes") return "yes";
            return "no";
        }

        private string GetFortifiedRoofEndorsement(string submitted)
        {
            return "no";
        }
        /// <summary>
        /// Only the exact string "Yes" yields "yes".
        /// </summary>
        private string GetNewHomeBuyer(string submitted)
        {
            if (submitted == "Yes") return "yes";
            return "no";
        }

        /// <summary>
        /// Any corporate, estate, trust or company entity counts as corporate ownership;
        /// "Individual" and unrecognised types do not.
        /// </summary>
        private string GetOwnedByCorp(string submitted)
        {
            switch (submitted)
            {
                case "Individual":
                    return "no";
                case "Corporation":
                case "Entity":
                case "Estate":
                case "INC":
                case "LLC":
                case "Trust":
                    return "yes";
            }
            return "no";
        }

        /// <summary>
        /// Maps wall types to frame, masonry veneer, masonry or superior. Mixed types are resolved
        /// by recursing on a second answer: 50/50 uses FrameConstruction, while 75/25 and 67/33 use
        /// MasonryConstruction. A null or unlisted value, including a null second answer, ends as
        /// "masonry".
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Frame":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                case "Logs":
                case "Asbestos":
                case "Frame - Stucco":
                case "Hardiplank Siding":
                    return "frame";
                case "Brick Veneer":
                case "Stone Veneer":
                case "Masonry Veneer":
                    return "masonryveneer";
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                    return "masonry";
                case "Superior":
                    return "superior";
                case "Masonry 50% - Frame 50%": return GetConstruction(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%":
                case "Masonry 67% - Frame 33%":
                    return GetConstruction(ho.MasonryConstruction);
            }
            return "masonry";
        }

        /// <summary>
        /// Wood, composite and architectural shingles all share the architectural shingle code.
        /// Unrecognised or null coverings send "other".
        /// </summary>
        private string GetRoofCovering(string submitted)
        {
            switch (submitted)
            {
                case "Asphalt Shingle":
                    return "asphaltfiberglasscomposite";
                case "Poured Concrete":
                case "Superior Construction w/Poured Concrete":
                    return "pouredconcrete";
                case "Wood Shingle":
                case "Composite Shingle":
                case "Architectural Shingles":
                    return "architectureshingles";
                case "Barrel Tile":
                case "Flat Tile":
                case "Tile":
                case "Tile-Concrete":
                    return "clayorconcretetile";
                case "Metal":
                    return "metal";
                case "Tar and Gravel":
                case "Rolled Roofing":
                case "Rubber":
                case "Other":
                    return "other";

            }
            return "other";
        }

        /// <summary>
        /// Split-level answers collapse to story counts: "Bi-Level" gives "2", and "Tri-Level" or
        /// "4" give "3". Any other value sends "1".
        /// </summary>
        private string GetNumberOfStories(string submitted)
        {
            switch (submitted)
            {
                case "1": return "1";
                case "1.5": return "1.5";
                case "2":
                case "Bi-Level":
                    return "2";
                case "2.5": return "2.5";
                case "3":
                case "4":
                case "Tri-Level":
                    return "3";
            }
            return "1";
        }

        /// <summary>
        /// Counts above 8 are capped, so "9" sends "8". "0" and any unlisted value send "1", the
        /// minimum full-bath count here.
        /// </summary>
        private string GetNumberOfFullBaths(string submitted)
        {
            switch (submitted)
            {
                case "1": return "1";
                case "2": return "2";
                case "3": return "3";
                case "4": return "4";
                case "5": return "5";
                case "6": return "6";
                case "7": return "7";
                case "8":
                case "9":
                    return "8";
            }
            return "1";
        }

        /// <summary>
        /// Same cap as full baths, but the fallback is "0", so a missing half-bath count sends no
        /// half baths.
        /// </summary>
        private string GetNumberOfHalfBaths(string submitted)
        {
            switch (submitted)
            {
                case "0": return "0";
                case "1": return "1";
                case "2": return "2";
                case "3": return "3";
                case "4": return "4";
                case "5": return "5";
                case "6": return "6";
                case "7": return "7";
                case "8":
                case "9":
                    return "8";
            }
            return "0";
        }
        /// <summary>
        /// Multi-unit types such as Triplex, Quadplex and Apartment return an empty string, not a
        /// fallback type. Unlisted values send "singlefamilyhome".
        /// </summary>
        private string GetResidenceType(string submitted)
        {
            switch (submitted)
            {
                case "Single Family": return "singlefamilyhome";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "townhouse";
                case "Duplex": return "duplex";
                case "Triplex":
                case "Quadplex":
                case "Apartment":
                    return "";
                case "Condo": return "condo";
                case "Mobile Home": return "mobilehome";
            }
            return "singlefamilyhome";
        }

        /// <summary>
        /// Only "1" through "10" pass through; any other text, such as a split class, sends "1".
        /// </summary>
        private string GetProtectionClass(string submitted)
        {
            switch (submitted)
            {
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
            }
            return "1";
        }

        /// <summary>
        /// Rentals are sent as primary, and secondary and seasonal share one code. Unknown usage
        /// sends "primary".
        /// </summary>
        private string GetDwellingUsage(string submitted)
        {
            switch (submitted)
            {
                case "Primary":
                case "Rental":
                    return "primary";
                case "Secondary":
                case "Seasonal":
                    return "secondary/seasonal";
                case "Vacant":
                    return "vacant";
            }
            return "primary";
        }

        /// <summary>
        /// "N/A" maps to "other", "Flat" to "flatconcrete", and unknown shapes to "hip".
        /// </summary>
        private string GetRoofShapeAndGeometry(string submitted)
        {
            switch (submitted)
            {
                case "Hip":
                    return "hip";
                case "Flat":
                    return "flatconcrete";
                case "Gable":
                    return "gable";
                case "N/A":
                    return "other";

            }
            return "hip";
        }

        /// <summary>
        /// Any roof year later than the build year counts as replaced, whatever the update type.
        /// Roof year 2015 on a 1998 home gives "yes". When the years are equal, only a "Partial" or
        /// "Full" update type gives "yes".
        /// </summary>
        private string GetRoofReplaced(string submitted, string roofYear, string yearBuilt)
        {
            if (CF.ConvertStringToInteger(roofYear) > CF.ConvertStringToInteger(yearBuilt)) return "yes";
            switch (submitted)
            {
                case "Partial":
                case "Full":
                    return "yes";
            }
            return "no";
        }

        /// <summary>
        /// A "Yes" means exactly one mortgage; anything else means "0". GetInsuredCoPay depends on
        /// this count.
        /// </summary>
        private string GetNumberOfMortgages(string submitted)
        {
            switch (submitted)
            {
                case "No": return "0";
                case "Yes": return "1";
            }
            return "0";
        }

        /// <summary>
        /// A local burglar alarm is sent under the motion-detecting camera code, and a
        /// central-station alarm as professionally monitored.
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "none";
                case "Rep to Central Station":
                    return "professionallymonitored";
                case "Local Burglar Alarm":
                    return "motiondetectingcamera";
            }
            return "none";
        }

        /// <summary>
        /// Full sprinklers win regardless of the alarm answer. Without them, every alarm except a
        /// central-station one, unknown values included, is sent as a smoke detector.
        /// </summary>
        private string GetFireAlarm(string Submitted, string sprinklers)
        {
            if (sprinklers == "Full") return "completehomesprinkler";
            switch (Submitted)
            {
                
                case "None":
                case "Smoke Alarm":
                case "Local Fire Alarm":
                    return "smokedetector";
                case "Rep to Central Station":
                    return "professionallymonitored";
            }
            return "smokedetector";
        }

        /// <summary>
        /// Distance is sent as a bucket value: "5" for within five miles and "6" for farther. An
        /// unknown answer is treated as within five miles.
        /// </summary>
        private string GetFireStation(string Submitted)
        {
            switch (Submitted)
            {
                case "Within 5 Miles":
                    return "5";
                case "More than 5 Miles":
                    return "6";
                
            }
            return "5";
        }

        /// <summary>
        /// Any listed gate or security arrangement counts as a secured community; "No" and
        /// unrecognised answers send "no".
        /// </summary>
        private string GetGatedCommunity(string Submitted)
        {
            switch (Submitted)
            {
                case "No":
                    return "no";

                case "Single Entry":
                case "24 hr Security":
                case "24 hr Manned Gate":
                case "Passkey Gate":
                    return "yes";
            }
            return "no";
        }
        /// <summary>
        /// Returns "true" or "false" only when the build year converts to less than 2002. Newer
        /// homes return null, which the opening-protection logic treats as "no form".
        /// </summary>
        private string GetWindMitForm(bool submitted, string yearBuilt)
        {
            if (CF.ConvertStringToInteger(yearBuilt) < 2002) return (submitted ? "true" : "false");
            return null;
        }

        /// <summary>
        /// The A3 flag wins outright. Otherwise the three known options map directly, so "Unknown
        /// or None" yields "none" even for a new home. Only unlisted values reach the year check,
        /// which reads ho.YearBuilt directly: a 2002-or-later home with no "true" form value gets
        /// "allwindowsareprotected", and everything else "none", which the caller rejects.
        /// </summary>
        private string GetOpeningProtection(string Submitted, bool a3, string hasWindMitForm)
        {
            if (a3) return "allwindowsdoorsgarageprotected";

            switch (Submitted)
            {
                case "Unknown or None":
                    return "none";
                case "Basic":
                    return "allwindowsareprotected";
                case "Hurricane Protection":
                    return "allwindowsdoorsgarageprotected";

            }
            bool windMitForm = CF.ConvertStringToInteger(ho.YearBuilt) >= 2002
                    && (string.IsNullOrWhiteSpace(hasWindMitForm) || hasWindMitForm?.ToUpper() == "FALSE");
            if (windMitForm) return "allwindowsareprotected";
            return "none";

        }

        /// <summary>
        /// Answers only for roofs 11 or more years old; younger roofs return null. For older roofs,
        /// reinforced concrete decks and either FBC code year give "TRUE", while "Unknown",
        /// "Non-FBC" and anything unlisted give "FALSE".
        /// </summary>
        private string HasFBCRoofCovering(string Submitted, string roofYear)
        {
            if (CF.GetYearsDifferenceFromYear(roofYear) < 11) return null;
            switch (Submitted)
            {
                case "Unknown":
                case "Non-FBC":
                    return "FALSE";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                case "Meets FBC 2001":
                case "Meets FBC 1994":
                    return "TRUE";
            }
            return "FALSE";
        }

        /// <summary>
        /// Resets the fence and slide fields first, so a later non-pool result leaves them null
        /// rather than carrying an earlier answer. Only the listed pool types count as a pool, and
        /// for those both flags are always set to "yes" or "no".
        /// </summary>
        private string GetPool(string submitted, bool divingBoardSlide, bool enclosure)
        {
            poolHasFence = null;
            hasDivingBoardSlide = null;
            switch (submitted)
            {
                case "None":
                    return "no";
                case "Inground - small < 300 sq. ft.":
                case "Inground - 300 - 600 sq. ft.":
                case "Inground - large > 600 sq. ft.":
                case "Inground - small < 300 sq. ft. - Detached":
                case "Inground - 300 - 600 sq. ft. - Detached":
                case "Inground - large > 600 sq. ft. - Detached":
                case "Above Ground - Detached":
                    if (enclosure) poolHasFence = "yes";
                    else poolHasFence = "no";
                    if (divingBoardSlide) hasDivingBoardSlide = "yes";
                    else hasDivingBoardSlide = "no";
                    return "yes";
            }
            return "no";
        }

        /// <summary>
        /// Counts dogs by splitting DogBreeds on '*': an empty string gives 0 and "Lab*Boxer" gives
        /// 2. An exception while reading the list is logged and leaves the count at 0.
        /// dangerousAnimal is reset on each call, then set to "true" only for a vicious dog or a
        /// bite history.
        /// </summary>
        private string GetAnimals(bool hasExoticAnimals, bool hasFarmAnimals, bool hasViciousAnimals, bool hasBiteHistory)
        {
            dangerousAnimal = "false";
            int dogCount = 0;
            try
            {
                var pets = ho.underwriting.DogBreeds.Split('*');
                if (pets.Count() == 1 && string.IsNullOrWhiteSpace(pets[0])) dogCount = 0;
                else dogCount = pets.Count();
            }
            catch (Exception ex)
            {
                Logging.writeLog("Issue getting dog list: " + ex.Message, QRGlobals.LogFileName);
            }
            // Any dog or any of the four flags marks the property as having animals. The
            // non-short-circuit | evaluates every operand, which makes no difference for plain
            // bools.
            if (dogCount > 0 | hasExoticAnimals | hasFarmAnimals | hasViciousAnimals | hasBiteHistory)
            {
                if (hasViciousAnimals | hasBiteHistory) dangerousAnimal = "true";
                return "true";
            }
            return "false";
        }

        /// <summary>
        /// Widowed and divorced are sent as single, and separated as married. Unknown status sends
        /// "single".
        /// </summary>
        private string GetMaritalStatus(string submitted)
        {
            switch (submitted)
            {
                case "Single":
                case "Widowed":
                case "Divorced":
                    return "single";
                case "Married":
                case "Separated":
                    return "married";
            }
            return "single";
        }

        /// <summary>
        /// Foundation types collapse to carrier codes, with all crawl space percentages sharing
        /// one. For a basement, the finish percentage sets basementType: "0%" is unfinished, 25–75%
        /// is partial, and "100%" or any unlisted value is finished. Non-basement foundations leave
        /// basementType null, and unknown foundations send "slab".
        /// </summary>
        private string GetFoundationAndBasementType(string submitted, string basementFinished)
        {
            basementType = null;
            switch (submitted)
            {
                case "Slab":
                    return "slab";
                case "Open Foundation":
                    return "open";
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "crawlspace";
                case "Piers (elevated)":
                    return "stilts";
                case "Basement":
                    switch (basementFinished)
                    {
                        case "0%":
                            basementType = "unfinished";
                            break;
                        case "25%":
                        case "50%":
                        case "75%":
                            basementType = "partial";
                            break;
                        case "100%":
                            basementType = "finished";
                            break;
                        default:
                            basementType = "finished";
                            break;
                    }
                    return "basement";
            }

            return "slab";
        }


        /// <summary>
        /// Only the first garage in the list is used. Capacity is bucketed: "1.5" and "2" become
        /// "2", and anything from "2.5" to "5" becomes "3". An empty or null list returns "none"
        /// with garageSize left null. The switch is case-sensitive, so both "Carport" and "CarPort"
        /// spellings are listed, and unlisted types send "attached".
        /// </summary>
        private string GetGarageTypeAndSize(List<Garages> garages)
        {
            garageSize = null;
            if (garages == null || garages?.Count < 1) return "none";
            var garage = garages[0];
            switch (garage.Capacity)
            {
                case "1":
                    garageSize = "1";
                    break;
                case "1.5":
                case "2":
                    garageSize = "2";
                    break;
                case "2.5":
                case "3":
                case "3.5":
                case "4":
                case "4.5":
                case "5":
                    garageSize = "3";
                    break;
                default:
                    garageSize = "1";
                    break;
            }

            switch (garage.Type)
            {
                case "Attached":
                    return "attached";
                case "Detached":
                case "Detached w/ Living Area Above":
                    return "detached";
                case "Built in":
                    return "builtin";
                case "Carport":
                case "Carport - 1 Wall":
                case "Carport - 1 Wall-Storage 4x6":
                case "Carport - 1 Wall-Storage 4x12":
                case "Carport - 1 Wall-Storage 4x16":
                case "Carport - 1 Wall-Storage 4x20":
                case "Carport - 2 Wall":
                case "Carport - 2 Wall-Storage 4x6":
                case "CarPort - 2 Wall-Storage 4x12":
                case "CarPort - 2 Wall-Storage 4x16":
                case "CarPort - 2 Wall-Storage 4x20":
                case "CarPort - 3 Wall":
                case "CarPort - 3 Wall-Storage 4x6":
                case "CarPort - 3 Wall-Storage 4x12":
                case "CarPort - 3 Wall-Storage 4x16":
                case "CarPort - 3 Wall-Storage 4x20":
                    return "carport";
            }
            return "attached";
        }

        /// <summary>
        /// Water damage is covered unless the home record asks for the exclusion.
        /// </summary>
        private string GetWaterDamageCoverage()
        {
            if (!ho.WaterDamageExclusion) return "true";
            return "false";
        }

        private string GetWaterDamageCoverageLimit(string submitted)
        {
            if (submitted == "true") return "10000";
            return "0";
        }

        /// <summary>
        /// Converts a percentage co-pay to a fraction. A 30% co-pay with at least one mortgage is
        /// lowered to "0.20" and a note is added; with "Yes" mortgages, "30%" sends "0.20", while
        /// with "No" it sends "0.30". Unknown or null values send "0".
        /// </summary>
        private string GetInsuredCoPay(string submitted, string numberOfMortgages)
        {
            int mortgages = CF.ConvertStringToInteger(numberOfMortgages);
            switch (submitted)
            {
                case "0": return "0";
                case "10%":
                    return "0.10";
                case "20%":
                    return "0.20";
                case "30%": 
                    if(mortgages > 0)
                    {
                        pqMessages += "30% CoPay is only available when there's no mortgages" + Environment.NewLine + Environment.NewLine;
                        return "0.20";
                    }
                    return "0.30";
            }
            return "0";
        }

        /// <summary>
        /// Returns the coverage fraction and sets increasedReplacementCost as a side effect: true
        /// gives "0.25" and "yes", false gives "0" and "no".
        /// </summary>
        private string GetIncreasedPaymentCostAndCov(bool hasIncreasedReplacementCost)
        {
            increasedReplacementCost = "no";
            if (hasIncreasedReplacementCost)
            {
                increasedReplacementCost = "yes";
                return "0.25";
            }
            return "0";
        }

        /// <summary>
        /// Coverage A below 300000 is raised to 300000 with a note. A submitted 250000 adds "The
        /// original Coverage A (250000) was raised..." and returns "300000". Values at or above the
        /// minimum are returned as the original text.
        /// </summary>
        private string GetCovAMin(string submitted)
        {
            int coverageA = CF.ConvertStringToInteger(submitted);
            const int CVAMIN = 300000;
            if (coverageA >= CVAMIN) return submitted; 
            else
            {
                pqMessages += String.Format("The original Coverage A ({0}) was raised to the minimum of ({1}) so the quote could complete." 
                    + "{2}{3}", coverageA, CVAMIN, Environment.NewLine, Environment.NewLine);

                return CVAMIN.ToString();
            }
        }

        /// <summary>
        /// Rounds Other Structures up to the nearest offered fraction: "0% - Excluded", "1%" and
        /// "2%" send "0.02", "5%" sends "0.10", and "15%" sends "0.20". Unknown values send "0.20".
        /// </summary>
        private string GetCoverageBPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                case "1%":
                case "2%":
                    return "0.02";
                case "5%":
                case "10%":
                    return "0.10";
                case "15%":
                case "20%":
                    return "0.20";
            }
            return "0.20";
        }

        /// <summary>
        /// Rounds Personal Property up to an offered fraction, capped at "0.50": "25%" sends "0.30"
        /// and "75%" sends "0.50". Exclusion and unknown values send "0.20".
        /// </summary>
        private string GetCoverageCPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                case "20%":
                    return "0.20";
                case "25%":
                case "30%":
                    return "0.30";
                case "35%":
                case "40%":
                    return "0.40";
                case "45%":
                case "50%":
                case "55%":
                case "60%":
                case "65%":
                case "70%":
                case "75%":
                    return "0.50";
            }
            return "0.20";
        }

        /// <summary>
        /// Only "0% - Excluded" sends "exclude"; every listed percentage and every unknown value
        /// sends "0.10".
        /// </summary>
        private string GetCoverageDPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                    return "exclude";
                case "5%":
                case "10%":
                    return "0.10";
                case "20%":
                case "25%":
                case "30%":
                    return "0.10";
            }
            return "0.10";
        }

        /// <summary>
        /// Liability snaps up to 0, 100000, 300000 or 500000. "$200,000" sends "300000", and
        /// "$1,000,000" is capped at "500000". Unknown values send "300000".
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                    return "0";
                case "$100,000":
                    return "100000";
                case "$200,000":
                case "$300,000":
                    return "300000";
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    return "500000";
            }
            return "300000";
        }

        /// <summary>
        /// Medical payments snap up to 0, 1000, 2500 or 5000. "$2,000" sends "2500", and "$10,000"
        /// is capped at "5000". Unknown values send "0".
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                    return "0";
                case "$1,000":
                    return "1000";
                case "$2,000":
                    return "2500";
                case "$3,000":
                case "$4,000":
                case "$5,000":
                case "$10,000":
                    return "5000";
            }
            return "0";
        }

        /// <summary>
        /// A dollar deductible is converted to a share of Coverage A and rounded up to the next
        /// offered fraction. $5,000 on 300000 is 1.67% and gives "0.02", while $12,000 on 300000 is
        /// 4% and gives "0.05". A zero Coverage A makes the ratio infinite or NaN, and both fall to
        /// "0.10". Percent labels map directly, and "1%" is raised to "0.02".
        /// </summary>
        private string GetHurricaneDeductible(string Submitted, string CovA)
        {
            //if hurricane is a $
            if (!String.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
            {
                Double pct = (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(CovA)) * 100);

                if (pct <= 2.0)
                    return ("0.02");
                else if (pct <= 3.0)
                    return ("0.03");
                else if (pct <= 5.0)
                    return ("0.05");
                else
                    return ("0.10");
            }

            switch (Submitted)
            {
                case "Excluded":
                case "$500":
                case "$1,000":
                case "$2,500":
                case "$5,000":
                    return "0.02";
                case "1%":
                case "2%":
                    return "0.02";
                case "3%":
                    return "0.03";
                case "5%":
                    return "0.05";
                case "10%":
                    return "0.10";

            }
            return "0.02";
        }

        /// <summary>
        /// Works like the hurricane mapping with an extra 1% step. $1,000 on 300000 is 0.33% and
        /// gives "0.01", while $2,500 on 100000 is 2.5% and gives "0.03". Non-dollar input other
        /// than "1%" sends "0.02".
        /// </summary>
        private string GetAOPDeductible(string Submitted, string CovA)
        {
            //if aop is a $
            if (!String.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
            {
                Double pct = (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(CovA)) * 100);

                if (pct <= 1.0)
                    return ("0.01");
                else if (pct <= 2.0)
                    return ("0.02");
                else if (pct <= 3.0)
                    return ("0.03");
                else if (pct <= 5.0)
                    return ("0.05");
                else
                    return ("0.10");
            }

            switch (Submitted)
            {
                case "1%":
                case "$100":
                case "$250":
                case "$500":
                    return "0.01";
                case "$1,000":
                case "$2,500":
                case "$5,000":
                    return "0.02";

            }
            return "0.02";
        }

        /// <summary>
        /// Water backup snaps to 5000, 10000 or 25000: "$2,000" sends "5000" and "$50,000" sends
        /// "25000". Unlisted amounts, including none, send "exclude". TranslateError quotes this
        /// value when the carrier finds no rate.
        /// </summary>
        private string GetWaterBackupAmount(string Submitted)
        {
            switch (Submitted)
            {
                case "$2,000":
                case "$5,000":
                    return "5000";
                case "$10,000":
                    return "10000";
                case "$15,000":
                case "$20,000":
                case "$25,000":
                case "$30,000":
                case "$50,000":
                    return "25000";
            }
            return "exclude";
        }
        /// <summary>
        /// Ordinance or law snaps to "0.1" or "0.25". Anything other than 25% or 50% sends "0.1".
        /// GetCurrentCoverages shows it back as a percentage.
        /// </summary>
        private string GetAdditionalLawAndOrd(string Submitted)
        {
            switch (Submitted)
            {
                case "10%":
                    return "0.1";
                case "25%":
                case "50%":
                    return "0.25";
            }
            return "0.1";
        }

        /// <summary>
        /// Selected personal injury is sent as a fixed "100000" limit; otherwise the text "False"
        /// is sent.
        /// </summary>
        private string GetPersonalInjury(bool submitted)
        {
            if (submitted) return "100000";
            return "False";
        }

        /// <summary>
        /// Loss assessment snaps up to 1000, 5000 or 10000: "$0" sends "1000" and "$25,000" sends
        /// "10000". Unknown values send "1000".
        /// </summary>
        private string GetLossAssessment(string submitted)
        {
            switch (submitted)
            {
                case "$0":
                case "$1,000":
                    return "1000";
                case "$2,000":
                case "$3,000":
                case "$4,000":
                case "$5,000":
                    return "5000";
                case "$10,000":
                case "$15,000":
                case "$20,000":
                case "$25,000":
                    return "10000";
            }
            return "1000";
        }

        private string GetIdentityTheft(bool submitted)
        {
            return "False";
        }

        /// <summary>
        /// Converts the AOP and hurricane answers to fractions against coverageA, then passes both
        /// to CF.GetBestAOPWindCombo with the allowed lists. The pair it returns replaces both
        /// fields. The lists mix dollar amounts with fractions, so the final aop or hurricane may
        /// be either form, and GetCurrentCoverages leaves dollar-style values without a '.'
        /// unconverted.
        /// </summary>
        private void SetAOPWind(string coverageA)
        {
            aop = GetAOPDeductible(ho.AllOtherPerilsDeductible, coverageA);
            hurricane = GetHurricaneDeductible(ho.HurricaneDeductible, coverageA);
            Double[] wcombos = new Double[] { 10000, 25000, 50000, 100000, 0.01, 0.02, 0.03, 0.05, 0.10 };
            Double[] hcombos = new Double[] { 25000, 50000, 100000, 0.02, 0.03, 0.05, 0.10 };

            var wh = CF.GetBestAOPWindCombo(wcombos, hcombos, coverageA, aop, hurricane);
            aop = wh.Item1;
            hurricane = wh.Item2;

        }

        /// <summary>
        /// Uses the first non-blank number in order: main phone, then cell, then alternate. The
        /// alternate is used even when it is blank.
        /// </summary>
        private string GetPhone()
        {
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber)) return CF.GetNumbersOnly(client.PhoneNumber);
            else if (!string.IsNullOrWhiteSpace(client.PhoneCell)) return CF.GetNumbersOnly(client.PhoneCell);
            return CF.GetNumbersOnly(client.PhoneNumberAlt);
        }
        /// <summary>
        /// A home 10 or fewer years old gets the discount outright. An older home gets it only when
        /// plumbing, electrical and heating years are all given and none is more than 10 years old.
        /// For example, plumbing 5 years ago with electrical 12 years ago gives "No", and a missing
        /// heating year also gives "No".
        /// </summary>
        private string GetHomeUpdateDiscount(string subYearBuilt, string subPlumbingYear, string subElectricalYear, string subHeatingYear)
        {
            if(CF.GetYearsDifferenceFromYear(subYearBuilt) > 10)
            {
                if ((!string.IsNullOrWhiteSpace(subPlumbingYear) && !string.IsNullOrWhiteSpace(subElectricalYear))
                        && !string.IsNullOrWhiteSpace(subHeatingYear))
                {
                    if ((CF.GetYearsDifferenceFromYear(subPlumbingYear) > 10 || CF.GetYearsDifferenceFromYear(subElectricalYear) > 10
                        || CF.GetYearsDifferenceFromYear(subHeatingYear) > 10)) return "No";
                    else return "Yes";
                }
                else return "No";
            }
            return "Yes";
        }

        /// <summary>
        /// Rewrites known carrier errors into friendlier text through case-insensitive substring
        /// checks and returns any other text unchanged. The water backup message adds the amount
        /// sent and, when a basement was reported, the basement type. The first Coverage A check
        /// matches only its exact two-space spelling, and the second catches "COVERAGEA: 0".
        /// </summary>
        private string TranslateError(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted)) return "";

            if (submitted.ToUpper().Contains("PLEASE TRY AGAIN - 500 INTERNAL SERVER ERROR"))
            {
                return "Orion180 ran into an error, their servers may have an outage. Please try again later.";
            }
            if (submitted.ToUpper().Contains("A POLICY FOR THIS ADDRESS ALREADY EXISTS"))
            {
                return "A policy for this address already exists within My180. Please reach out to your territory manager";
            }
            if (submitted.ToUpper().Contains("NOT ELIGIBLE DUE TO NOT FINDING RATE FOR WATERBACKUPSUMPOVERFLOW"))
            {
                string retMessage = "Not eligible. Cannot find rate with included Water Backup / Sump Overflow: " + waterBackupSump;
                if (!string.IsNullOrWhiteSpace(basementType)) retMessage += " and Basement Type: " + basementType;
                return retMessage;
            }
            if (submitted.ToUpper().Contains("NOT ELIGIBLE DUE TO NOT FINDING RATE FOR COVERAGEA  WITH VALUES 0") || submitted.ToUpper().Contains("COVERAGEA: 0"))
                return "There is a known issue with the carrier where they sometimes encounter an incorrect error due to Coverage A. This error has been reported to the carrier and they are working to address the issue.";

            return submitted;
        }

        /// <summary>
        /// Handles one bumped message. Because the branches form an else-if chain, a message fills
        /// at most one field. Each branch also requires its field to still be blank, so the first
        /// matching message for a coverage wins and later ones are ignored. Coverage A, E and F
        /// keep digits only, while percentage and deductible fields keep the decimal point.
        /// </summary>
        private void GetCoverageFromBumpedMessages(string bumpedMessage)
        {
            /*
             * Need CoverageA, CoverageB%, CoverageC%, CoverageD%, CoverageE, CoverageF, AOP, Hurricane
             */
            if (string.IsNullOrWhiteSpace(respCovA) && (bumpedMessage.ToUpper().Contains("COVERAGEA PREFILLED") ||
                bumpedMessage.ToUpper().Contains("COVERAGEA HAD AN INVALID") || bumpedMessage.ToUpper().Contains("COVERAGEA MIDPOINT")))
            {
                   respCovA = CF.GetNumbersOnly(bumpedMessage);
            }
            else if (string.IsNullOrWhiteSpace(respCovBPct) && (bumpedMessage.ToUpper().Contains("COVERAGEB BUMPED") || bumpedMessage.ToUpper().Contains("COVERAGEB DEFAULTED")))
            {
                    respCovBPct = CF.GetNumbersAndDecimalOnly(bumpedMessage);
            }
            else if (string.IsNullOrWhiteSpace(respCovCPct) && (bumpedMessage.ToUpper().Contains("COVERAGEC BUMPED") || bumpedMessage.ToUpper().Contains("COVERAGEC DEFAULTED")))
            {
                    respCovCPct = CF.GetNumbersAndDecimalOnly(bumpedMessage);
            }
            else if (string.IsNullOrWhiteSpace(respCovDPct) && (bumpedMessage.ToUpper().Contains("COVERAGED BUMPED") || bumpedMessage.ToUpper().Contains("COVERAGED DEFAULTED")))
            {
                    respCovDPct = CF.GetNumbersAndDecimalOnly(bumpedMessage);
            }
            else if (string.IsNullOrWhiteSpace(respCovE) && bumpedMessage.ToUpper().Contains("COVERAGEE MIDPOINT"))
            {
                    respCovE = CF.GetNumbersOnly(bumpedMessage);
            }
            else if (string.IsNullOrWhiteSpace(respCovF) && bumpedMessage.ToUpper().Contains("COVERAGEF MIDPOINT"))
            {
                    respCovF = CF.GetNumbersOnly(bumpedMessage);
            }
            else if (string.IsNullOrWhiteSpace(respAOP) && bumpedMessage.ToUpper().Contains("ALLPERILSDEDUCTIBLE"))
            {
                    if (bumpedMessage.ToUpper().Contains("ALLPERILSDEDUCTIBLE HAS BEEN DEFAULTED"))
                    {
                        // TrimEnd removes a sentence-ending period left after the number, so
                        // "0.02." becomes "0.02".
                        respAOP = CF.GetNumbersAndDecimalOnly(bumpedMessage).TrimEnd('.');
                    }
                    else if (bumpedMessage.ToUpper().Contains("ALLPERILSDEDUCTIBLE EXCEED THE VALUE"))
                    {
                        string aopValue = "";
                        try
                        {
                            // The split is case-sensitive and cuts at every "to", so index 1 is
                            // the text between the first and second "to". A message with no "to"
                            // throws on the index; the error is logged and aopValue stays empty.
                            var aopArray = bumpedMessage.Split(new string[] { "to" }, StringSplitOptions.None);
                            aopValue = aopArray[1];
                        }
                        catch (Exception ex)
                        {
                            Logging.writeLog("Issue while getting AOP in response: " + ex.Message, LogFileName);
                        }
                        respAOP = CF.GetNumbersAndDecimalOnly(aopValue).TrimEnd('.');
                    }
            }
            else if (string.IsNullOrWhiteSpace(respHurricane) && (bumpedMessage.ToUpper().Contains("WINDHAILDEDUCTIBLE") || bumpedMessage.ToUpper().Contains("WINDDEDUCTIBLE")))
            {
                    if (bumpedMessage.ToUpper().Contains("WINDHAILDEDUCTIBLE HAS BEEN DEFAULTED") ||
                        bumpedMessage.ToUpper().Contains("WINDDEDUCTIBLE BUMPED UP"))
                    {
                        respHurricane = CF.GetNumbersAndDecimalOnly(bumpedMessage).TrimEnd('.');
                    }
                    else if (bumpedMessage.ToUpper().Contains("WINDHAILDEDUCTIBLE HAS BEEN SET TO AOP"))
                    {
                        // When the carrier ties wind to AOP, the AOP it reported is used if known,
                        // otherwise the AOP that was sent.
                        if (!string.IsNullOrWhiteSpace(respAOP)) respHurricane = respAOP;
                        else respHurricane = aop;
                    }
            }
        }

        /// <summary>
        /// Turns a fraction into a percentage for display: "0.02" becomes "2" and "0.1" becomes
        /// "10". Blank, dollar-style or dot-free values such as "10000" are returned unchanged, and
        /// so are values that convert to 0 or to more than 100.
        /// </summary>
        private string TryConvertDecimalToPercent(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted) || submitted.Contains("$") || !submitted.Contains('.')) return submitted;

            double num = CF.ConvertStringToDouble(submitted);
            if (num == 0 || num > 100) return submitted;

            return (num * 100).ToString();
        }


        #endregion Translate Fields
    }
}
