/*
 * Builds a quick-quote SOAP request for one homeowners and dwelling-fire carrier from the shared
 * client and ho records, and turns the carrier's XML reply into a quote or a zero quote.
 * CarrierSpecificTranslator runs first and fills the private fields through small mapper methods.
 * Many of those mappers also set flags, such as HO3, HO6, DP3 or the coverage booleans, that later
 * mappers read, so the order of its calls matters. CreateRequestObject writes the fields into a
 * DP3 or a regular request body inside a SOAP envelope with an authentication header.
 * ParseForCarrierResults reads the reply's status, premium, quote number and returned limits, and
 * it can set a flag that makes PerformWebService run the base call once more without the
 * wind-mitigation affidavit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using global::RestSharp;
using global::System.Collections;
using global::System.Collections.Specialized;
using global::System.Data.SqlClient;
using System.IO;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// Holds every translated value in instance fields, so one instance serves one quote run. A
    /// requote reuses the same fields, with hasMitigationAffidavit turned off by the reply
    /// handling.
    /// </summary>
    class Service_UniversalNorthAmerica_Home : Automation.ServicePropertyCarrier
    {
        /// <summary>
        /// Filled in CarrierSpecificTranslator from the agency QRId and the client id whatever the
        /// claims answer is. GetClaims counts it only when ho.Claims is "Yes"; otherwise
        /// numberOfClaims is forced to 0.
        /// </summary>
        List<Claim> claimsList;
        /// <summary>
        /// Georgia-only list of &lt;string&gt; elements that name protective devices.
        /// GetProtectiveDevices returns null instead of an empty list, and protectiveDevice is
        /// derived from that null test.
        /// </summary>
        List<XElement> protDevices;
        /// <summary>
        /// Set only while building an NC DP3 request and left null elsewhere. LINQ to XML ignores
        /// null content passed to an XElement constructor, so for other states no such node
        /// appears.
        /// </summary>
        XElement ncDP3SecureCommunity;
        /// <summary>
        /// Plain flags default to false. GetFormType sets HO3, HO4, HO6 and DP3, and most mappers
        /// branch on them. Other flags, such as fungusMoldCoverage, hasWaterBackup,
        /// lossAssessmentLiability and windhailHurrExclusion, are written as side effects by the
        /// mappers that return the matching amounts.
        /// </summary>
        bool newPurchase, orderInsuranceScore, disclaimer, HO3, HO4, HO6, DP3,
            protectedSubdivision, mailingSameAsProperty, mailingAddressPOBox, securedCommunity, overseen,
            proofYearBuilt, personalPropertyReplacementCost, personalPropertyExclusion, premisesLiabilityCoverage, protectiveDevice, firstTimeDeeded, firstTimeDeededWarranty,
            accreditedBuilder, lossAssessmentLiability, increaseCoverageALimit, windhailHurrExclusion, windHailExcludedQuestion, fungusMoldCoverage,
            seniorDiscount, floodCoverage, postFirmOverride, woodBurningStove, requoteWithoutWindMit, requotedWithoutWindMit, hasWaterBackup;
        /// <summary>
        /// Nullable flags stay null for states or forms a mapper doesn't serve, so null here
        /// differs from an explicit false. Examples are hasUNAAdvantage, hasACVRoof and
        /// trustEndorsement outside Georgia, and rentalProperty for non-DP3 forms.
        /// </summary>
        bool? rentalProperty, hasMitigationAffidavit, wbdr, increasedOtherStructures, ordinanceLawIncrease, lossAssessment, personalInjury, sinkhole,
            screenedCoverage, refrigeratedContents, animalLiability, limitedWaterDamage, waterDamageExclusion, hasACVRoof, trustEndorsement, hasUNAAdvantage;
        /// <summary>
        /// GetCovAMinimum clamps coverageA to a state minimum, and B, C and D are derived from the
        /// clamped value. coverageE is always 100000, 300000 or 500000, and coverageF follows from
        /// it. floorLocated and monthsUnoccupied are 0 where they don't apply.
        /// </summary>
        int numberOfClaims, coverageA, coverageC, monthsUnoccupied, coverageE, coverageF,
            UNAInsuredYears, floorLocated, yearBuilt;
        /// <summary>
        /// For these amounts, null means the option isn't offered. lossAssessmentAmount can be null
        /// in Georgia, screenedCoverageAmount and lossAssessmentLiabilityAmount are null outside
        /// Florida, and numOfFamilies is null for non-DP3 forms. trustCountQuick is set only for
        /// Georgia trusts.
        /// </summary>
        int? numOfFamilies, lossAssessmentAmount, lossAssessmentLiabilityAmount, screenedCoverageAmount, animalLiabilityLimit, trustCountQuick;

        /// <summary>
        /// Coverage D is 20 percent of coverageA, kept as a double; a coverageA of 200,000 gives
        /// 40,000.
        /// </summary>
        double coverageD;
        /// <summary>
        /// Candidate deductible values handed to CF.GetBestAOPWindCombo together with the chosen
        /// deductibles. Flat dollar amounts and percentages share one array, such as 500 next to 2,
        /// 5 and 10 in the hurricane options.
        /// </summary>
        double[] bestAOPOptions, bestHurrOptions, bestWindHailOptions;
        /// <summary>
        /// Carrier-format strings. Most hold codes returned by the Get* mappers. The mailing
        /// fields, purchaseDate, quoteText, pid, theQuote and quoteUrl carry raw input or reply
        /// text. Many stay null when their mapper branch doesn't run.
        /// </summary>
        string state, dateOfBirth, emailAddress, policyEffectiveDate, priorPolicyExpDate, lineOfBusiness, formType, countyCode, structureType, purchaseDate,
            occupancy, firewallUnits, numOfUnits, exposure, protectionClass, bceg, distanceToCoast, distanceToWater, creditScore, protectedSubdivisionLocation,
            pid, theQuote, mailingAddress, mailingCity, mailingZip, mailingCountry, mailingState, construction, roofMaterial, roofMaterialDesc, roofShape,
            roofWallConnection, roofCovering, dateOfAffidavit, affidavitFormEdition, openingProtection, secondaryWaterResistance, roofDecking, windSpeedDesign,
            internalPressureDesign, coverageB, otherStructureDesc, otherStructureLimit, allOtherPerils, territory, fireAlarm, burglarAlarm, sprinklerSystem,
            protectiveDeviceCreditCombination, accreditedBuilderName, sinkholeDeductible, fungusMoldAmount, animalBreed, animalBreedDesc, lapseInCoverage,
            stories, construction2ndFloor, fireStationDistance, fireHydrantDistance, hurricaneDeductible, windHailDeductible, status, quoteText,
            quoteUrl;

        /// <summary>
        /// ParseForCarrierResults reads the pq* values from the carrier's reply, and
        /// GetCurrentCoverages prefers them over the values that were sent. waterBackupLimit
        /// belongs to the request side. GetDefaults loads unaAdvantageDefault.
        /// </summary>
        string pqCoverageA, pqCoverageB, pqCoverageC, pqCoverageD, pqCoverageE, pqCoverageF, pqAOP, pqHurricane, waterBackupLimit, unaAdvantageDefault;

        public override string CarrierName { get { return "Universal North America"; } }
        public override Guid Carrier_Id { get { return new Guid("a0fecae9-33b1-11ea-b9f6-000d3a7ae61a"); } }
        public override Guid Endpoint_Id { get { return new Guid("859520d1-434e-4f10-a115-4840b6cad1bc"); } }

        /// <summary>
        /// Chooses the staging endpoint only for two specific pairs of agency QRId and username.
        /// Because &amp;&amp; binds tighter than ||, the condition reads as (first QRId set and
        /// first username) or (second QRId and second username). Every other run goes to the
        /// production endpoint.
        /// </summary>
        protected override string GetSubmitURL()
        {
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && CLI.Username == "testuser01" || CF.CheckQRIdMatch("QR158256336274") && CLI.Username == "testuser02")
                return "https://api-staging.uihna.com/services/quoting/quoteservice.asmx";
            else
                return "https://api.uihna.com/services/quoting/quoteservice.asmx";
        }

        public override Automation.ServiceFormat GetServiceFormat()
        {
            return Automation.ServiceFormat.XML;
        }

        /// <summary>
        /// Each key is compared as a substring of ho.Subdivision after it is uppercased and
        /// stripped of spaces. A name such as "Nocatee Parc" becomes "NOCATEEPARC" and matches
        /// "NOCATEE". The loop doesn't stop at the first hit, so the last matching key in this list
        /// is the one sent.
        /// </summary>
        internal List<string> protectedSubdivisionList = new List<string>()
        {
        "ABERDEEN", "ARTISIAN", "BARTRAMSPRINGS", "CORKSCREWFARMS", "DELWEBPONTEVEDRA", "DELWEBSTONECREEK",
        "GLENSTJOHNS", "JULINGTONCREEK", "LATHAMPARK", "LENNAR", "MURABELLA", "NOCATEE", "OAKLANDPARK",
        "PALENCIA", "PINERIDGE", "SERENOA", "SEVILLA", "SUMMERLAKE", "WORLDGOLFVILLAGE"
        };

        /// <summary>
        /// Compared with countyCode, which is the five-digit output of GetCounty, not the county
        /// name. A county that GetCounty doesn't list yields "" and can never match.
        /// </summary>
        internal List<string> protectedSubdivisionCountyList = new List<string>()
        {
          "12019", "12031", "12095", "12109",
          "12071", "12083", "12069"
        };

        /// <summary>
        /// For these zip codes, GetDistanceToWater bands the distance and it is sent as
        /// DistanceToMajorBodyOfWater. For any other zip, the same ho.MilesToCoast goes through
        /// GetDistanceToCoast instead, so only one of the two fields gets a value.
        /// </summary>
        internal List<string> distanceToWaterList = new List<string>()
        {
          "32754", "32759", "32780", "32796", "32901", "32905", "32922", "32926", "32927", "32935", "32940", "32949",
          "32950", "32955", "32958", "32960", "32962", "32967", "32976", "33455", "33462", "33469", "33487", "33534",
          "33570", "33572", "33578", "33605", "33607", "33609", "33611", "33615", "33619", "33629", "33634", "33635",
          "33701", "33702", "33703", "33704", "33705", "33707", "33709", "33710", "33711", "33712", "33716", "33755",
          "33756", "33759", "33760", "33762", "33764", "33770", "33772", "33774", "33776", "33777", "33901", "33903",
          "33904", "33914", "33919", "33947", "33948", "33950", "33952", "33953", "33955", "33980", "33981", "33991",
          "33993", "34103", "34108", "34110", "34112", "34207", "34210", "34221", "34224", "34231", "34234", "34239",
          "34243", "34607", "34652", "34677", "34683", "34695", "34698", "34946", "34950", "34957", "34994", "34996",
          "34997", "33602", "33131", "34223", "34229"
        };

        /// <summary>
        /// Georgia county names, matched against the raw ho.County text. For these counties
        /// GetHurricaneOptions offers only 2, 3, 5 and 10, and GetHurricaneDeductible uses its
        /// narrower banding and can return "EXCL".
        /// </summary>
        private List<string> gaCountyListHurricaneOptions = new List<string>(5) { "Bryan", "Camden", "Chatham", "Glynn", "McIntosh" };

        /// <summary>
        /// Passes the client, the home record and the run options to the base class. All
        /// translation waits for CarrierSpecificTranslator.
        /// </summary>
        public Service_UniversalNorthAmerica_Home(Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null) : base(C, H, HandsFree, TreeNode) { }
        /// <summary>
        /// Fills every request field and returns true; no step here reports failure. The call order
        /// matters. state comes first because nearly every mapper branches on it. GetFormType must
        /// precede anything that reads HO3, HO6 or DP3. hasUNAAdvantage must precede the Georgia
        /// mappers that return null under it. occupancy must precede GetCoverageCAndPPRC and
        /// GetSeniorDiscount. SetWindHailHurricaneOptions must precede GetScreenCoverage, because
        /// it sets windhailHurrExclusion.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // Two-letter code used by every state comparison below. GetLineOfBusiness and
            // GetFormType put it in front of their codes, so "FL" plus "HO3" gives "FLHO3".
            state = CF.GetAbrevFromState(ho.State);

            // Runs before GetFormType. GetFormType overwrites lineOfBusiness with the DF line when
            // an HO-6 choice for a rented non-condo is redirected to DP3.
            lineOfBusiness = GetLineOfBusiness(ho.FormType);
            formType = GetFormType(ho.FormType);

            // These notes only go into pqMessages for the user and change nothing in the request.
            if (ho.RCE)
                pqMessages += "Carrier is VIP only and does not run the RCE." + Environment.NewLine;

            pqMessages += "4 Point Construction isn't accepted through VIP and will need to be added to the site if applicable." + Environment.NewLine;

            // Null outside Georgia. In Georgia, only a carrier default of "Yes" turns it on.
            // GetRefridgeratedContents, GetLossAssessment, GetPersonalInjury, GetOrdinanceLaw and
            // GetCoverageCAndPPRC read it, so it has to be set before they run.
            hasUNAAdvantage = GetUNAAdvantage(unaAdvantageDefault);

            // Dates arrive month-first and are rewritten year-first by
            // CF.ConvertDateFromMiddleEndianToBigEndian before going into the request.
            dateOfBirth = CF.ConvertDateFromMiddleEndianToBigEndian(client.DateOfBirth);
            emailAddress = CF.GetValidEMail(client.EmailAddress);
            // countyCode is sent only in the DP3 request and drives the protected-subdivision
            // check. The regular request sends the raw ho.County name instead.
            countyCode = GetCounty(ho.County);
            // Null outside Florida; in Florida the territory is left-padded to three characters.
            territory = GetTerritory(ho.Territory);
            // Set before GetConstruction, which overwrites it with "LOG" for Georgia log homes.
            // GetFirewallUnits and GetFloorLocated later read whichever value it ends up with.
            structureType = GetStructureType(ho.StructureType);
            stories = GetStories(ho.Stories);
            construction = GetConstruction(ho.Construction);
            // The second-floor construction is filled only for 1.5 and 2 stories and stays null
            // otherwise. For a mixed masonry-frame house the upper floor takes the frame material,
            // so ho.FrameConstruction "Vinyl Siding" gives "FRA". Other houses repeat the
            // first-floor code.
            if (stories == "1.5" || stories == "2")
            {
                if (ho.ConstructionType == "Mixed Masonry-Frame")
                {
                    construction2ndFloor = GetConstruction(ho.FrameConstruction);
                }
                else
                {
                    construction2ndFloor = construction;
                }
            }
            // GetEffectiveDate also writes policyEffectiveDate itself while it works; the
            // year-first value it returns is what ends up stored here.
            policyEffectiveDate = GetEffectiveDate(ho.PolicyEffectiveDate);
            // With no current-policy expiry on file, the prior expiry is sent equal to the new
            // effective date.
            if (!string.IsNullOrWhiteSpace(ho.PropertyCurrentPolicyExpDate))
                priorPolicyExpDate = CF.ConvertDateFromMiddleEndianToBigEndian(ho.PropertyCurrentPolicyExpDate);
            else
                priorPolicyExpDate = policyEffectiveDate;
            newPurchase = ho.NewPurchase == "Yes";
            if (newPurchase)
            {
                // DateTime.Parse needs a parsable ho.PurchaseDate whenever NewPurchase is "Yes".
                // The "o" format writes an ISO 8601 round-trip timestamp; purchaseDate stays null
                // for other purchases.
                purchaseDate = DateTime.Parse(ho.PurchaseDate).ToString("o");
            }
            // The claims lookup runs whatever ho.Claims says; only the count below depends on that
            // answer.
            claimsList = QRFrontDoor.QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
            if (ho.Claims == "Yes")
                numberOfClaims = GetClaims(claimsList);
            else
                numberOfClaims = 0;
            // Must come before GetMonthsUnOccupied, GetCoverageCAndPPRC and GetSeniorDiscount,
            // which all test the occupancy code, such as OSEC or OPRIM.
            occupancy = GetOccupancy(ho.UsageType);
            // Georgia only; a trust also sets trustCountQuick to 1.
            trustEndorsement = HasTrustEndorsement(client.EntityType);

            // The family, unit and exposure mappers return null for non-DP3 forms, so those values
            // go out empty or are left off.
            numOfFamilies = GetNumOfFamilies(ho.Families);
            numOfUnits = GetNumOfUnits(ho.UnitsInBuilding);
            // Exposure is derived from the unit count already mapped on the line above; "3" gives
            // "NO3".
            exposure = GetExposure(numOfUnits);
            firewallUnits = GetFirewallUnits(ho.UnitsInFirewall);
            floorLocated = GetFloorLocated(ho.Floor);
            // True for a DP3 whose usage is "Rental" or whose underwriting marks it rented; null
            // for other forms.
            rentalProperty = GetRentalProperty(ho.UsageType, ho.underwriting.Rented);
            // Non-zero only for secondary or seasonal occupancy.
            monthsUnoccupied = GetMonthsUnOccupied(ho.MonthsOwnerOccupied, occupancy);
            securedCommunity = GetGatedCommunity(ho.GatedCommunity);
            // No input feeds this value; it is always false.
            overseen = false;

            // Coverage A is clamped first, and B, C and D are all derived from the clamped value,
            // so these four assignments must keep this order.
            coverageA = GetCovAMinimum();
            coverageB = GetCovBAndOtherStructure(coverageA);
            coverageC = GetCoverageCAndPPRC(coverageA);
            coverageD = GetCoverageD(coverageA);
            // The coverageE tier then fixes coverageF. DP3 rounds requests of 200,000 and above to
            // 300,000, and other forms round 400,000 and above to 500,000.
            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(coverageE);
            // GetCoverageE never returns 0, so premisesLiabilityCoverage ends up true for every
            // DP3; the test matters only if those tiers change.
            if (DP3)
            {
                if (coverageE > 0)
                    premisesLiabilityCoverage = true;
                else
                    premisesLiabilityCoverage = false;
            }

            // Must run after coverageA is set, because the hurricane deductible and the
            // best-combination search use it. It must also run before GetScreenCoverage, which
            // reads the windhailHurrExclusion set here.
            SetWindHailHurricaneOptions();

            protectionClass = GetProtectionClass(ho.ProtectionClass);
            bceg = GetBCEG(ho.BCEG);

            // Only one of distanceToWater and distanceToCoast gets a value. The other stays null,
            // and the DP3 request then writes DistanceToCoast as an empty element.
            if (distanceToWaterList.Contains(ho.Zip))
            {
                distanceToWater = GetDistanceToWater(ho.MilesToCoast);
            }
            else
            {
                distanceToCoast = GetDistanceToCoast(ho.MilesToCoast);
            }

            // Permission to pull credit only adds a note. The regular request always sends
            // OrderInsuranceScoreReport as false and uses the self-reported tier mapped below.
            if (client.CreditPermission == "Yes")
            {
                pqMessages += "Insurance Score is not available using the API. Open quote on site to run Insurance Score." + Environment.NewLine;
            }
            // Blank or unlisted tiers map to "".
            creditScore = GetCreditScore(client.AssumedCreditScore);

            // Checked only for the seven listed county codes and only when a subdivision name is
            // given. protectedSubdivision is copied from ho.ProtectedSubdivision only when a key
            // matches, so an unmatched name leaves it false.
            if (protectedSubdivisionCountyList.Contains(countyCode) && !string.IsNullOrWhiteSpace(ho.Subdivision))
            {
                foreach (string sub in protectedSubdivisionList)
                {
                    if (ho.Subdivision.ToUpper().Replace(" ", "").Contains(sub))
                    {
                        protectedSubdivision = ho.ProtectedSubdivision;
                        protectedSubdivisionLocation = sub;
                    }
                }
            }

            // Compares the two addresses ignoring case. The null-conditional calls make two
            // missing addresses compare equal, which counts as same-as-property.
            if (ho?.Address?.ToUpper() == client?.Address?.ToUpper())
                mailingSameAsProperty = true;
            else
            {
                mailingSameAsProperty = false;
                // The mailing fields stay null when the addresses match, so mailing details are
                // filled only for a separate mailing address.
                mailingAddress = client.Address;
                mailingCity = client.City;
                mailingZip = client.Zip;
                // A blank country defaults to "US".
                if (!string.IsNullOrWhiteSpace(client.Country))
                    mailingCountry = client.Country;
                else
                    mailingCountry = "US";
                // The state is kept for domestic clients and for Canada, and other international
                // addresses send no mailing state. The || short-circuits, so client.Country is
                // uppercased only for international clients.
                if (!client.International || client.Country.ToUpper() == "CANADA")
                {
                    mailingState = client.State;
                }
                // The PO-box flag is raised when the letters-only, uppercased mailing address
                // contains "PO BOX"; otherwise it stays false.
                if(!string.IsNullOrWhiteSpace(mailingAddress) && CF.GetLettersOnly(mailingAddress).ToUpper().Contains("PO BOX"))
                {
                    mailingAddressPOBox = true;
                }
            }

            // Only the non-Georgia mapping produces "OTHER2", and then the raw material text is
            // sent as roofMaterialDesc. Georgia's "OTHER" sends no description.
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            if (roofMaterial == "OTHER2")
                roofMaterialDesc = ho.RoofMaterial;
            roofShape = GetRoofShape(ho.RoofShape);

            // SetWindMitInfo and the roof-deck mapping both need yearBuilt, so it is parsed before
            // them.
            yearBuilt = CF.ConvertStringToInteger(ho.YearBuilt);
            SetWindMitInfo();
            // ProofYearBuilt is true for homes built in 2002 or later and false for any earlier
            // year.
            if (yearBuilt < 2002)
                proofYearBuilt = false;
            else
                proofYearBuilt = true;

            // Sets protectiveDevice and the device fields in the format each state uses.
            SetProtectiveDeviceInfo();

            fireStationDistance = GetFireStationDistance(ho.FireStation);
            fireHydrantDistance = GetFireHydrantDistance(ho.FireHydrant);

            // On success, GetFirstTimeDeeded sets firstTimeDeededWarranty to false.
            // GetAccreditedBuilder reads that flag next, so these two calls must stay in this
            // order.
            firstTimeDeeded = GetFirstTimeDeeded(yearBuilt, ho.NewPurchase);
            accreditedBuilder = GetAccreditedBuilder(ho.AccreditedBuilderName, ho.AccreditedBuilder, firstTimeDeededWarranty);
            hasACVRoof = HasACVRoof(ho.RoofLossSettlement);
            ordinanceLawIncrease = GetOrdinanceLaw(ho.AdditionalLawOrdinance);

            // Both calls read the same ho.LossAssessment answer. The first fills the liability
            // amount and the second the property amount, and each sets its own flag.
            lossAssessmentLiabilityAmount = GetLossAssessmentLiability(ho.LossAssessment, structureType);
            lossAssessmentAmount = GetLossAssessment(ho.LossAssessment, structureType);
            personalInjury = GetPersonalInjury(ho.PersonalInjuryCoverage);

            // The dwelling-increase request is passed through unchanged.
            increaseCoverageALimit = GetIncreasedCoverageA(ho.IncreaseReplacementCostOnDwelling);

            // Null outside Florida.
            sinkhole = GetSinkhole(ho.SinkholeCoverage, structureType);

            // Reads windhailHurrExclusion from SetWindHailHurricaneOptions; when wind is excluded,
            // the screen enclosure option is forced off.
            screenedCoverageAmount = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho), windhailHurrExclusion);

            // Also sets fungusMoldCoverage as a side effect.
            fungusMoldAmount = GetFungusMold(ho.FungusMold);

            // Reads personalPropertyExclusion, which GetCoverageCAndPPRC set above.
            refrigeratedContents = GetRefridgeratedContents(ho.RefrigeratedContents);
            // In Georgia the value returned is a basement descriptor, not a dollar limit.
            waterBackupLimit = GetWaterBackup(ho.WaterBackupAmount, ho.FoundationType, ho.BasementPercentFinished);

            // Both setters act only in Florida; elsewhere the related nullable fields stay null.
            SetLimitedWaterAndWaterDamageExclusion();
            SetAnimalLiability();

            // Depends on occupancy and on the applicant's or co-applicant's birth date.
            seniorDiscount = GetSeniorDiscount();
            // Non-empty only for Florida renewals.
            lapseInCoverage = GetLapseInCoverage(newPurchase, ho.CurrentlyInsured, ho.AnyLapses, ho.PropertyCurrentPolicyExpDate);

            // The prior-carrier text counts as one year with this carrier when it contains the
            // carrier's name in one of the spelled-out forms tested here. Any other carrier leaves
            // UNAInsuredYears at 0.
            if (!string.IsNullOrWhiteSpace(ho.CurrentCarrier) && ho.CurrentCarrier.ToUpper().Contains("UNIVERSAL") && (ho.CurrentCarrier.ToUpper().Contains("NA") || ho.CurrentCarrier.ToUpper().Contains("NORTH AMERICA") || ho.CurrentCarrier.ToUpper().Contains("N AMER")))
                UNAInsuredYears = 1;

            // DP3 requests always carry flood coverage and the post-FIRM override as false; only
            // the DP3 request writes these two nodes.
            if (DP3)
            {
                floodCoverage = false;
                postFirmOverride = false;
            }

            // Copied straight from the home record.
            woodBurningStove = ho.WoodBurningStove;

            // No translation step fails, so the method returns true in every case.
            return true;
        }

        /// <summary>
        /// Runs the base call first. If reply parsing asked for a requote without wind mitigation,
        /// it sets requotedWithoutWindMit before recursing, so the second pass can't trigger a
        /// third. CheckForRequote also passes requoteWithoutWindMit as isRequote, so a second
        /// "unable to create any quote offerings" reply is handled as an error instead.
        /// </summary>
        protected override void PerformWebService()
        {
            base.PerformWebService();
            if (requoteWithoutWindMit && !requotedWithoutWindMit)
            {
                requotedWithoutWindMit = true;
                PerformWebService();
            }
        }

        /// <summary>
        /// The affidavit edition is a fixed value; it is sent only when the Florida wind-mitigation
        /// block runs.
        /// </summary>
        private string GetAffidavitForm()
        {
            return "OIRB1_2012";
        }

        /// <summary>
        /// Submitted must be non-null, because ToUpper is called on it. It matches "yes" in any
        /// casing or exactly "1"; everything else, including "Y", is false.
        /// </summary>
        private bool SetYesNoToTrueFalse(string Submitted)
        {
            if (Submitted.ToUpper() == "YES" || Submitted == "1")
                return true;
            else
                return false;
        }
        /// <summary>
        /// Known labels map directly, with "Bi-Level" as 2 and "Tri-Level" as 3. For other text,
        /// the digits and decimal point decide. A value above 0 and below 21 is sent as typed, 21
        /// or more is capped at "21", and text that yields no positive number becomes "1". For
        /// example, "25" gives "21" and "7" stays "7".
        /// </summary>
        private string GetStories(string Submitted)
        {
            double number = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(Submitted));
            switch (Submitted)
            {
                case "1":
                    return "1";
                case "1.5":
                    return "1.5";
                case "2":
                case "Bi-Level":
                    return "2";
                case "2.5":
                    return "2.5";
                case "3":
                case "Tri-Level":
                    return "3";
                case "4":
                    return "4";
                default:
                    if (number > 0 && number < 21)
                        return Submitted;
                    else if (number >= 21)
                        return "21";
                    else
                        return "1";
            }
        }


        /// <summary>
        /// Maps a breed name to the carrier's breed code. Many terriers, spaniels, collies, setters
        /// and pointers share group codes. The long final case list maps to "OTHER", which makes
        /// SetAnimalLiability send the breed name as the description. A name that matches no case
        /// returns "".
        /// </summary>
        internal static string GetDogBreed(string Submitted)
        {
            switch (Submitted)
            {
                case "Airedale Terrier":
                    return "TERR";
                case "Akita":
                    return "AKITA";
                case "American Bulldog":
                    return "BULLDOG";
                case "American Hairless Terrier":
                    return "TERR";
                case "American Staffordshire Terrier":
                    return "ASTERR";
                case "American Water Spaniel":
                    return "SPAN";
                case "Australian Terrier":
                    return "TERR";
                case "Beagle":
                    return "BEAGLE";
                case "Bearded Collie":
                    return "COLL";
                case "Bedlington Terrier":
                    return "TERR";
                case "Black Russian Terrier":
                    return "TERR";
                case "Border Collie":
                    return "COLL";
                case "Border Terrier":
                    return "TERR";
                case "Boston Terrier":
                    return "TERR";
                case "Boxer":
                    return "BOXER";
                case "Boykin Spaniel":
                    return "SPAN";
                case "Bullmastiff":
                    return "BULLMAST";
                case "Cairn Terrier":
                    return "TERR";
                case "Cavalier King Charles Spaniel":
                    return "SPAN";
                case "Cesky Terrier":
                    return "TERR";
                case "Chihuahua":
                    return "CHIH";
                case "Chow Chow":
                    return "CHOW";
                case "Clumber Spaniel":
                    return "SPAN";
                case "Cocker Spaniel":
                    return "SPAN";
                case "Collie":
                    return "COLL";
                case "Dachshund":
                    return "DASCH";
                case "Dalmatian":
                    return "DALM";
                case "Dandie Dinmont Terrier":
                    return "TERR";
                case "Doberman Pinscher":
                    return "DOBPIN";
                case "English Bulldog":
                    return "ENGLISHBULLDOG";
                case "English Cocker Spaniel":
                    return "SPAN";
                case "English Setter":
                    return "SETT";
                case "English Springer Spaniel":
                    return "SPAN";
                case "English Toy Spaniel":
                    return "SPAN";
                case "Field Spaniel":
                    return "SPAN";
                case "Fox Terrier":
                    return "TERR";
                case "German Shepherd":
                    return "GERSHEP";
                case "German Shorthaired Pointer":
                    return "POINT";
                case "German Wirehaired Pointer":
                    return "POINT";
                case "Giant Schnauzer":
                    return "SCHNAU";
                case "Glen of Imaal Terrier":
                    return "TERR";
                case "Gordon Setter":
                    return "SETT";
                case "Great Dane":
                    return "DANE";
                case "Greyhound":
                    return "GREY";
                case "Irish Setter":
                    return "SETT";
                case "Irish Terrier":
                    return "TERR";
                case "Irish Water Spaniel":
                    return "SPAN";
                case "Keeshond":
                    return "KEESH";
                case "Kerry Blue Terrier":
                    return "TERR";
                case "Lakeland Terrier":
                    return "TERR";
                case "Lhasa Apso":
                    return "LLASA";
                case "Manchester Terrier":
                    return "TERR";
                case "Mastiff":
                    return "MAST";
                case "Miniature Bull Terrier":
                    return "TERR";
                case "Mixed Breed":
                    return "MIXED";
                case "Neapolitan Mastiff":
                    return "NEOMAST";
                case "Norfolk Terrier":
                    return "TERR";
                case "Norwich Terrier":
                    return "TERR";
                case "Ovtcharka":
                    return "OVTCH";
                case "Parson Russell Terrier":
                    return "TERR";
                case "Pekingese":
                    return "PEKIN";
                case "Pit Bull":
                    return "PIT";
                case "Pointer":
                    return "POINT";
                case "Pomeranian":
                    return "POME";
                case "Poodle":
                    return "POOD";
                case "Presa Canario":
                    return "PRES";
                case "Pug":
                    return "PUG";
                case "Rat Terrier":
                    return "TERR";
                case "Rhodesian Ridgeback":
                    return "RHOD";
                case "Rottweiler":
                    return "ROTT";
                case "Russell Terrier":
                    return "TERR";
                case "Samoyed":
                    return "SAMY";
                case "Scottish Terrier":
                    return "TERR";
                case "Sealyham Terrier":
                    return "TERR";
                case "Siberian Husky":
                    return "HUSKY";
                case "Silky Terrier":
                    return "TERR";
                case "Skye Terrier":
                    return "TERR";
                case "Smooth Fox Terrier":
                    return "TERR";
                case "Soft-Coated Wheaten Terrier":
                    return "TERR";
                case "Staffordshire Bull Terrier":
                    return "TERR";
                case "Sussex Spaniel":
                    return "SPAN";
                case "Tibetan Spaniel":
                    return "SPAN";
                case "Tibetan Terrier":
                    return "TERR";
                case "Weimaraner":
                    return "WEIN";
                case "Welsh Springer Spaniel":
                    return "SPAN";
                case "Welsh Terrier":
                    return "TERR";
                case "West Highland White Terrier":
                    return "TERR";
                case "Wire Fox Terrier":
                    return "TERR";
                case "Wolf":
                    return "WOLF";
                case "Yorkshire Terrier":
                    return "TERR";
                case "Affenpinscher":
                case "Afghan Hound":
                case "Alaskan Malamute":
                case "American Bandogge Mastiff":
                case "American English Coonhound":
                case "American Eskimo Dog":
                case "American Foxhound":
                case "Anatolian Shepherd":
                case "Australian Shepherd":
                case "Basenji":
                case "Basset Hound":
                case "Beauceron":
                case "Belgian Malinois":
                case "Belgian Sheepdog":
                case "Belgian Tervuren":
                case "Bergamasco":
                case "Bernese Mountain Dog":
                case "Bichon Frise":
                case "Black and Tan Coonhound":
                case "Bloodhound":
                case "Bluetick Coonhound":
                case "Boerboel":
                case "Borzoi":
                case "Bouvier des Flandres":
                case "Brazilian Mastiffs":
                case "Briard":
                case "Brittany":
                case "Brussels Griffon":
                case "Canaan Dog":
                case "Cane Corso":
                case "Cardigan Welsh Corgi":
                case "Catahoula Leopard":
                case "Caucasian Mountain Dog":
                case "Chesapeake Bay Retriever":
                case "Chinese Crested Dog":
                case "Chinese Shar Pei":
                case "Chinook":
                case "Coton de Tulear":
                case "Curly-Coated Retriever":
                case "Dingo":
                case "Dogue de Bordeaux":
                case "English Foxhound":
                case "Entlebucher Mountain Dog":
                case "Finnish Lapphund":
                case "Finnish Spitz":
                case "Flat-Coated Retriever":
                case "French Bulldog":
                case "German Pinscher":
                case "Golden Retriever":
                case "Great Pyrenees":
                case "Greater Swiss Mountain Dog":
                case "Harrier":
                case "Havanese":
                case "Ibizan Hound":
                case "Icelandic Sheepdog":
                case "Irish Wolfhound":
                case "Italian Greyhound":
                case "Japanese Chin":
                case "Komondor":
                case "Korean Jindo":
                case "Kuvasz":
                case "Kyiapso":
                case "Labrador Retriever":
                case "Leonberger":
                case "Lowchen":
                case "Maltese":
                case "Miniature Pinscher":
                case "Miniature Schnauzer":
                case "Newfoundland":
                case "Norwegian Buhund":
                case "Norwegian Elkhound":
                case "Norwegian Lundehund":
                case "Nova Scotia Duck-Tolling Retriever":
                case "Old English Sheepdog":
                case "Otterhound":
                case "Papillon":
                case "Pembroke Welsh Corgi":
                case "Petit Basset Griffon Vendeen":
                case "Pharaoh Hound":
                case "Plott":
                case "Polish Lowland Sheepdog":
                case "Portuguese Podengo Pequeno":
                case "Portuguese Water Dog":
                case "Puli":
                case "Pyrenean Shepherd":
                case "St. Bernard":
                case "Saluki":
                case "Schipperke":
                case "Scottish Deerhound":
                case "Shetland Sheepdog":
                case "Shiba Inu":
                case "Shih Tzu":
                case "Spinone Italiano":
                case "Standard Schnauzer":
                case "Swedish Vallhund":
                case "Thai Ridgeback":
                case "Tibetan Mastiff":
                case "Treeing Walker Coonhound":
                case "Vizsla":
                case "Whippet":
                case "Wirehaired Pointing Griffon":
                case "Wirehaired Vizsla":
                case "Xoloitzcuintli":
                    return "OTHER";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Maps the self-reported credit tier to the carrier's tier; an unmatched or blank tier
        /// returns "".
        /// </summary>
        private string GetCreditScore(string Submitted)
        {
            switch(Submitted)
            {
                case "Excellent":
                    return "SUPERIOR";
                case "Very Good":
                    return "ABOVE";
                case "Average":
                    return "AVERAGE";
                case "Below Average":
                    return "BELOW";
                case "Poor":
                    return "MINIMAL";
            }
            return "";
        }

        /// <summary>
        /// Returns the carrier's limit code and sets fungusMoldCoverage. Florida DP3 always
        /// includes the coverage, sending blank, $0, $10,000 and unknown answers as the lowest
        /// pair. Florida non-DP3 and the final branch include it only for $25,000 and $50,000.
        /// Georgia uses its own slash-separated codes and also includes $10,000. The final branch's
        /// default leaves the flag as it was.
        /// </summary>
        private string GetFungusMold(string Submitted)
        {
            if(state == "FL")
            {
                if(DP3)
                {
                    switch (Submitted)
                    {
                        case "":
                        case "$0":
                        case "$10,000":
                            fungusMoldCoverage = true;
                            return "10000AND20000";
                        case "$25,000":
                            fungusMoldCoverage = true;
                            return "25000AND50000";
                        case "$50,000":
                            fungusMoldCoverage = true;
                            return "50000AND50000";
                        default:
                            fungusMoldCoverage = true;
                            return "10000AND20000";
                    }
                }
                else
                {
                    switch (Submitted)
                    {
                        case "":
                        case "$0":
                        case "$10,000":
                            fungusMoldCoverage = false;
                            return "";
                        case "$25,000":
                            fungusMoldCoverage = true;
                            return "25000AND50000";
                        case "$50,000":
                            fungusMoldCoverage = true;
                            return "50000AND50000";
                        default:
                            fungusMoldCoverage = false;
                            return "";
                    }
                }
            }
            else if(state == "GA")
            {
                switch (Submitted)
                {
                    case "":
                    case "$0":
                        fungusMoldCoverage = false;
                        return "";
                    case "$10,000":
                        fungusMoldCoverage = true;
                        return "10000/50000";
                    case "$25,000":
                        fungusMoldCoverage = true;
                        return "25000/50000";
                    case "$50,000":
                        fungusMoldCoverage = true;
                        return "50000_Ext/50000";
                    default:
                        fungusMoldCoverage = false;
                        return "";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "":
                    case "$0":
                    case "$10,000":
                        fungusMoldCoverage = false;
                        return "";
                    case "$25,000":
                        fungusMoldCoverage = true;
                        return "25000AND50000";
                    case "$50,000":
                        fungusMoldCoverage = true;
                        return "50000AND50000";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Florida HO3 with personal property excluded can't take this option, so a requested true
        /// is turned off and a note is added. Georgia with the advantage endorsement returns null.
        /// Otherwise the request is passed through.
        /// </summary>
        private bool? GetRefridgeratedContents(bool Submitted)
        {
            if(state == "FL" && personalPropertyExclusion && HO3 && Submitted)
            {
                pqMessages += "Refrigerated Contents coverage is only available for HO3 when Personal Property coverge is not excluded." + Environment.NewLine;
                return false;
            }
            else if(state == "GA")
            {
                if (hasUNAAdvantage == true)
                    return null;
            }
            return Submitted;
        }

        /// <summary>
        /// Florida maps the requested amount to a limit tier: $2,000 becomes "5000", $30,000
        /// becomes "25000", and an unknown non-blank amount becomes "5000". Georgia turns the
        /// coverage on for any non-blank answer, returns null for a blank one, and returns a
        /// basement description from the foundation instead of a limit. Other states return null
        /// and leave hasWaterBackup unchanged.
        /// </summary>
        private string GetWaterBackup(string Submitted, string foundationType, string basementPercentage)
        {
            if (state == "FL")
            {
                switch (Submitted)
                {
                    case "":
                        hasWaterBackup = false;
                        return "";
                    case "$2,000":
                    case "$5,000":
                        hasWaterBackup = true;
                        return "5000";
                    case "$10,000":
                        hasWaterBackup = true;
                        return "10000";
                    case "$15,000":
                        hasWaterBackup = true;
                        return "15000";
                    case "$20,000":
                    case "$25,000":
                    case "$30,000":
                    case "$50,000":
                        hasWaterBackup = true;
                        return "25000";
                    default:
                        hasWaterBackup = true;
                        return "5000";
                }
            }
            else if (state == "GA")
            {
                switch (Submitted)
                {
                    case "":
                        hasWaterBackup = false;
                        return null;
                    case "$2,000":
                    case "$5,000":
                    case "$10,000":
                    case "$15,000":
                    case "$20,000":
                    case "$25,000":
                    case "$30,000":
                    case "$50,000":
                        hasWaterBackup = true;
                        break;
                    default:
                        hasWaterBackup = true;
                        break;
                }
                // Any non-basement or unknown foundation gives "NoBasement". A basement gives
                // "UnfinishBasement" only when it is 0% finished, and "PartialOrFinishBasement"
                // for any other percentage, including a blank one.
                switch (foundationType)
                {
                    case "Slab":
                    case "Open Foundation":
                    case "Crawl Space (25%)":
                    case "Crawl Space (50%)":
                    case "Crawl Space (100%)":
                    case "Piers (elevated)":
                        return "NoBasement";
                    case "Basement":
                        switch (basementPercentage)
                        {
                            case "0%":
                                return "UnfinishBasement";
                            case "25%":
                            case "50%":
                            case "75%":
                                return "PartialOrFinishBasement";
                            default:
                                return "PartialOrFinishBasement";
                        }
                    default:
                        return "NoBasement";
                }
            }
            return null;
        }

        /// <summary>
        /// Florida HO3 and HO6 only. For homes more than 40 years old, water damage is always
        /// excluded, and limited water damage is added, with a note, only when the user hadn't
        /// already chosen the exclusion. Younger homes follow the user's exclusion choice with no
        /// limited coverage. Outside these forms both fields stay null.
        /// </summary>
        private void SetLimitedWaterAndWaterDamageExclusion()
        {
            if (state != "FL") return;
            if (HO3 || HO6)
            {
                if (CF.GetYearsDifferenceFromYear(ho.YearBuilt) > 40)
                {
                    if (!ho.WaterDamageExclusion)
                    {
                        pqMessages += "Water Damage Excluded due to age of home.  Limited Water Damage included." + Environment.NewLine;
                        limitedWaterDamage = true;
                        waterDamageExclusion = true;
                    }
                    else
                    {
                        waterDamageExclusion = true;
                        limitedWaterDamage = false;
                    }
                }
                else
                {
                    waterDamageExclusion = ho.WaterDamageExclusion;
                    limitedWaterDamage = false;
                }
            }
        }

        /// <summary>
        /// Florida only. When the option is off, the flag is false and the limit 0. When it is on,
        /// the limit is fixed at 100,000 and the breed comes from the first '*'-separated entry of
        /// the underwriting breed list. A breed coded "OTHER" also sends its name, and a missing
        /// breed list sends "OTHER" with the description "Unknown".
        /// </summary>
        private void SetAnimalLiability()
        {
            if (state != "FL") return;
            if (!ho.DogLiability)
            {
                animalLiability = false;
                animalLiabilityLimit = 0;
            }
            else
            {
                animalLiability = true;
                animalLiabilityLimit = 100000;
                if (ho.underwriting.DogBreeds != null)
                {
                    string[] dogs = ho.underwriting.DogBreeds.Split(new char[1] { '*' });
                    if (dogs.Length != 0)
                    {
                        animalBreed = GetDogBreed(dogs[0]);
                        if (animalBreed == "OTHER")
                        {
                            animalBreedDesc = dogs[0];
                        }
                    }
                }
                else
                {
                    animalBreed = "OTHER";
                    animalBreedDesc = "Unknown";
                }
            }
        }

        /// <summary>
        /// True only for primary, tenant-primary, unoccupied or vacant occupancy when the applicant
        /// or co-applicant is 60 or older by CF.GetYearsDifferenceFromDate. A blank birth date is
        /// skipped rather than parsed.
        /// </summary>
        private bool GetSeniorDiscount()
        {
            if(occupancy == "OPRIM" || occupancy == "TPRIM" || occupancy == "UNOCC" || occupancy == "VACANT")
            {
                if (!string.IsNullOrWhiteSpace(client.DateOfBirth) && CF.GetYearsDifferenceFromDate(client.DateOfBirth) >= 60)
                    return true;
                else if (!string.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth) && CF.GetYearsDifferenceFromDate(client.CoApplicantDateOfBirth) >= 60)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Only Florida renewals get an answer; new purchases and other states send "". No current
        /// coverage or a reported lapse gives "YESMORETHAN45" when CF.GetDaysDifferenceFromDate on
        /// the prior expiry exceeds 45, and "YESLESSTHAN45" otherwise. Continuous coverage gives
        /// "NO".
        /// </summary>
        private string GetLapseInCoverage(bool newPurchase, string currentlyInsured, string anyLapses, string currentPolicyExpDate)
        {
            if (state == "FL" && !newPurchase)
            {
                if (currentlyInsured == "No" || anyLapses == "Yes")
                {
                    if (CF.GetDaysDifferenceFromDate(currentPolicyExpDate) > 45)
                        return "YESMORETHAN45";
                    else
                        return "YESLESSTHAN45";
                }
                else
                    return "NO";
            }
            else
                return "";
        }

        /// <summary>
        /// Florida only; other states return null and leave screenedCoverage null. A wind or
        /// hurricane exclusion forces the option off with 0. A $5,000 request is sent as 10,000,
        /// the lowest limit here, and unknown amounts turn the option off.
        /// </summary>
        private int? GetScreenCoverage(string Submitted, bool windHailHurrExcl)
        {
            if(state == "FL")
            {
                if(windHailHurrExcl)
                {
                    screenedCoverage = false;
                    return 0;
                }
                switch (Submitted)
                {
                    case "$5,000":
                        screenedCoverage = true;
                        return 10000;
                    case "$10,000":
                        screenedCoverage = true;
                        return 10000;
                    case "$15,000":
                        screenedCoverage = true;
                        return 15000;
                    case "$20,000":
                        screenedCoverage = true;
                        return 20000;
                    case "$25,000":
                        screenedCoverage = true;
                        return 25000;
                    case "$30,000":
                        screenedCoverage = true;
                        return 30000;
                    case "$40,000":
                        screenedCoverage = true;
                        return 40000;
                    case "$50,000":
                        screenedCoverage = true;
                        return 50000;
                    default:
                        screenedCoverage = false;
                        return 0;
                }
            }
            return null;
        }
        /// <summary>
        /// Coverage B is the other-structures amount capped at 10 percent of A, and any excess
        /// becomes an increased-other-structures limit. Example: A of 300,000 with a validated 20
        /// percent and an amount of 60,000 gives a minimum of 30,000, otherStructureLimit "30000",
        /// the flag true, and "30000" returned. HO6 skips the flag and the limit but still gets the
        /// cap.
        /// </summary>
        private string GetCovBAndOtherStructure(int covA)
        {
            double otherStructureAmount = CF.ConvertStringToDouble(CF.RoundUp(CF.GetNumbersOnly(ho.GetValidatedCoverageBFromPercent(covA.ToString())), 100));
            int otherStructurePercentage = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.GetValidatedCoverageBPct(covA.ToString())));
            double min = (covA * .1);
            if (!HO6)
            {
                if (otherStructurePercentage > 10)
                {
                    otherStructureDesc = "Unknown";
                    otherStructureLimit = (otherStructureAmount - min).ToString();
                    increasedOtherStructures = true;
                }
                else
                {
                    increasedOtherStructures = false;
                }
            }
            if(otherStructureAmount > min)
                return min.ToString();
            else
                return otherStructureAmount.ToString();
        }
        /// <summary>
        /// DP3 offers 100,000 and 300,000, and other forms offer 100,000, 300,000 and 500,000. Each
        /// request is rounded to a tier, with $0 and unknown answers going to 100,000, so the
        /// result is never zero.
        /// </summary>
        private int GetCoverageE(string Submitted)
        {
            if(DP3)
            {
                switch (Submitted)
                {
                    case "$0":
                    case "$100,000":
                        return 100000;
                    case "$200,000":
                    case "$300,000":
                    case "$400,000":
                    case "$500,000":
                    case "$1,000,000":
                        return 300000;
                    default:
                        return 100000;
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "$0":
                    case "$100,000":
                        return 100000;
                    case "$200,000":
                    case "$300,000":
                        return 300000;
                    case "$400,000":
                    case "$500,000":
                    case "$1,000,000":
                        return 500000;
                    default:
                        return 100000;
                }
            }
        }
        /// <summary>
        /// Medical payments follow the liability tier: 1,000 with 100,000 of liability, otherwise
        /// 3,000 for DP3 and 5,000 for other forms. An HO3 at 300,000 gives 5,000.
        /// </summary>
        private int GetCoverageF(int covE)
        {
            if (DP3)
            {
                if (covE == 100000)
                    return 1000;
                else
                    return 3000;
            }
            else
            {
                if (covE == 100000)
                    return 1000;
                else
                    return 5000;
            }
        }
        /// <summary>
        /// Maps the requested loss-assessment amount to the tiers each state and form allows, and
        /// sets lossAssessment. Requests above the top tier drop to it, so Florida HO6 $10,000
        /// becomes 6000. Low requests rise to the smallest tier, so NC non-DP3 $1,000 becomes 5000.
        /// Georgia returns null when the option is off or the advantage endorsement is on;
        /// elsewhere "off" is 0.
        /// </summary>
        private int? GetLossAssessment(string Submitted, string structureType)
        {
            if(state == "FL")
            {
                if (DP3)
                {
                    switch (Submitted)
                    {
                        case "":
                        case "$0":
                            lossAssessment = false;
                            return 0;
                        case "$1,000":
                            lossAssessment = true;
                            return 1000;
                        case "$2,000":
                            lossAssessment = true;
                            return 2000;
                        case "$3,000":
                            lossAssessment = true;
                            return 3000;
                        case "$4,000":
                            lossAssessment = true;
                            return 4000;
                        case "$5,000":
                        case "$10,000":
                        case "$15,000":
                        case "$20,000":
                        case "$25,000":
                            lossAssessment = true;
                            return 5000;
                        default:
                            lossAssessment = false;
                            return 0;
                    }
                }
                else if(HO6)
                {
                    switch (Submitted)
                    {
                        case "":
                        case "$0":
                            lossAssessment = false;
                            return 0;
                        case "$1,000":
                        case "$2,000":
                            lossAssessment = true;
                            return 2000;
                        case "$3,000":
                            lossAssessment = true;
                            return 3000;
                        case "$4,000":
                            lossAssessment = true;
                            return 4000;
                        case "$5,000":
                        case "$10,000":
                        case "$15,000":
                        case "$20,000":
                        case "$25,000":
                            lossAssessment = true;
                            return 6000;
                        default:
                            lossAssessment = false;
                            return 0;
                    }
                }
                else
                {
                    switch (Submitted)
                    {
                        case "":
                        case "$0":
                            lossAssessment = false;
                            return 0;
                        case "$1,000":
                        case "$2,000":
                            lossAssessment = true;
                            return 2000;
                        case "$3,000":
                            lossAssessment = true;
                            return 3000;
                        case "$4,000":
                        case "$5,000":
                        case "$10,000":
                        case "$15,000":
                        case "$20,000":
                        case "$25,000":
                            lossAssessment = true;
                            return 5000;
                        default:
                            lossAssessment = false;
                            return 0;
                    }
                }
            }
            else if (state == "NC")
            {
                if (DP3)
                {
                    switch (Submitted)
                    {
                        case "":
                        case "$0":
                            lossAssessment = false;
                            return 0;
                        case "$1,000":
                            lossAssessment = true;
                            return 1000;
                        case "$2,000":
                            lossAssessment = true;
                            return 2000;
                        case "$3,000":
                            lossAssessment = true;
                            return 3000;
                        case "$4,000":
                            lossAssessment = true;
                            return 4000;
                        case "$5,000":
                        case "$10,000":
                        case "$15,000":
                        case "$20,000":
                        case "$25,000":
                            lossAssessment = true;
                            return 5000;
                        default:
                            lossAssessment = false;
                            return 0;
                    }
                }
                else
                {
                    switch (Submitted)
                    {
                        case "":
                        case "$0":
                            lossAssessment = false;
                            return 0;
                        case "$1,000":
                        case "$2,000":
                        case "$3,000":
                        case "$4,000":
                        case "$5,000":
                            lossAssessment = true;
                            return 5000;
                        case "$10,000":
                            lossAssessment = true;
                            return 10000;
                        case "$15,000":
                            lossAssessment = true;
                            return 15000;
                        case "$20,000":
                            lossAssessment = true;
                            return 20000;
                        case "$25,000":
                            lossAssessment = true;
                            return 25000;
                        default:
                            lossAssessment = false;
                            return 0;
                    }
                }
            }
            else if (state == "GA")
            {
                // Under the Georgia advantage endorsement the option is suppressed before the
                // requested amount is read.
                if (hasUNAAdvantage == true)
                {
                    lossAssessment = false;
                    return null;
                }
                switch (Submitted)
                {
                    case "":
                    case "$0":
                        lossAssessment = false;
                        return null;
                    case "$1,000":
                        lossAssessment = true;
                        return 1001;
                    case "$2,000":
                    case "$3,000":
                    case "$4,000":
                    case "$5,000":
                    case "$10,000":
                    case "$15,000":
                    case "$20,000":
                    case "$25,000":
                        lossAssessment = true;
                        return 5000;
                    default:
                        lossAssessment = false;
                        return null;
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "":
                    case "$0":
                        lossAssessment = false;
                        return 0;
                    case "$1,000":
                    case "$2,000":
                        lossAssessment = true;
                        return 2000;
                    case "$3,000":
                        lossAssessment = true;
                        return 3000;
                    case "$4,000":
                    case "$5,000":
                    case "$10,000":
                    case "$15,000":
                    case "$20,000":
                    case "$25,000":
                        lossAssessment = true;
                        return 5000;
                    default:
                        lossAssessment = false;
                        return 0;
                }
            }
        }

        /// <summary>
        /// Passes the request through, except in Georgia with the advantage endorsement, where it
        /// returns null.
        /// </summary>
        private bool? GetPersonalInjury(bool submitted)
        {
            if(state == "GA")
            {
                if(hasUNAAdvantage == true)
                {
                    return null;
                }
            }
            return submitted;
        }

        private bool GetIncreasedCoverageA(bool submitted)
        {
            return submitted;
        }

        /// <summary>
        /// Florida only; other states get null. A Florida DP3 request for a non-condo also sets the
        /// sinkhole deductible code to "10". The requested value is returned either way.
        /// </summary>
        private bool? GetSinkhole(bool submitted, string structureType)
        {
            if(state == "FL")
            {
                if (DP3 && submitted && structureType != "CONDO")
                    sinkholeDeductible = "10";
                return submitted;
            }
            else
                return null;
        }

        /// <summary>
        /// Florida only; other states return null. Florida DP3 always sends false with 0. Other
        /// Florida forms map amounts to tiers up to 5,000 and set lossAssessmentLiability. "$0"
        /// returns 0 without touching the flag, which is false by default.
        /// </summary>
        private int? GetLossAssessmentLiability(string Submitted, string structureType)
        {
            if(state == "FL")
            {
                if(DP3)
                {
                    lossAssessmentLiability = false;
                    return 0;
                }
                if(DP3 && structureType == "CONDO")
                {
                    switch(Submitted)
                    {
                        case "$0":
                            return 0;
                        case "$1,000":
                            lossAssessmentLiability = true;
                            return 1000;
                        case "$2,000":
                            lossAssessmentLiability = true;
                            return 2000;
                        case "$3,000":
                            lossAssessmentLiability = true;
                            return 3000;
                        case "$4,000":
                        case "$5,000":
                        case "$10,000":
                        case "$15,000":
                        case "$20,000":
                        case "$25,000":
                            lossAssessmentLiability = true;
                            return 5000;
                        default:
                            lossAssessmentLiability = false;
                            return 0;
                    }
                }
                else
                {
                    switch (Submitted)
                    {
                        case "$0":
                            return 0;
                        case "$1,000":
                            lossAssessmentLiability = true;
                            return 1000;
                        case "$2,000":
                            lossAssessmentLiability = true;
                            return 2000;
                        case "$3,000":
                            lossAssessmentLiability = true;
                            return 3000;
                        case "$4,000":
                        case "$5,000":
                        case "$10,000":
                        case "$15,000":
                        case "$20,000":
                        case "$25,000":
                            lossAssessmentLiability = true;
                            return 5000;
                        default:
                            lossAssessmentLiability = false;
                            return 0;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Florida maps known builder names to carrier codes and returns "" for unknown names. A
        /// first-time-deeded warranty short-circuits to "NOTLISTED". Georgia returns "OTHRGA" only
        /// with the warranty, and every other case returns "".
        /// </summary>
        private string GetAccreditedBuilderName(string Submitted,bool firstTimeDeededWarranty)
        {
            if(state == "FL")
            {
                if (firstTimeDeededWarranty)
                    return "NOTLISTED";
                switch (Submitted)
                {
                    case "Aburton Homes":
                        return "ABUR";
                    case "Adams Homes":
                        return "ADAM";
                    case "All American Homes of Gainesville Inc":
                        return "AL01";
                    case "Armstrong Homes":
                        return "AR02";
                    case "Ashton Woods":
                        return "AS04";
                    case "Atlantic Homes":
                        return "AT05";
                    case "Bayview Construction Corp":
                        return "BA06";
                    case "Beazer Homes":
                        return "BEZE";
                    case "Bellagio Custom Homes":
                        return "BE07";
                    case "Bryan-Co Services, Inc":
                        return "BR08";
                    case "CalAtlantic Homes":
                        return "CALAC";
                    case "Carlton Construction, Inc":
                        return "CA10";
                    case "Carlton Naumann Construction Inc":
                        return "CA11";
                    case "CBV Resort Homes":
                        return "CB12";
                    case "Center State Construction, Inc":
                        return "CE13";
                    case "Centex Homes":
                        return "CETX";
                    case "Coachman Homes Inc":
                        return "CO14";
                    case "Collins Builders LLC":
                        return "CO15";
                    case "Colony Homes":
                        return "CO16";
                    case "Curington Contracting, Inc":
                        return "CU17";
                    case "D McGuire Construction":
                        return "DM18";
                    case "David Weekly Homes":
                        return "DAVW";
                    case "Dell Webb":
                        return "DELLWE";
                    case "Divosta Homes":
                        return "DI19";
                    case "Dream Finder Homes, LLC":
                        return "DR20";
                    case "D.R. Horton":
                        return "DRHON";
                    case "Elite Florida Homebuilders Inc":
                        return "EL21";
                    case "Engle Homes":
                        return "EN22";
                    case "Extreme Remodelers of Sarasota":
                        return "EN23";
                    case "Fabian Dinkins Construction, Inc":
                        return "FA24";
                    case "Five Star Builders, Inc":
                        return "FI25";
                    case "Foundation Homes":
                        return "FO26";
                    case "Gallery Houses of Deland, Inc":
                        return "GA27";
                    case "GL Homes":
                        return "GL29";
                    case "Greater Homes":
                        return "GR30";
                    case "GW Robinson Builders":
                        return "GW31";
                    case "Harbor Hills Development L.P.":
                        return "HA32";
                    case "Heartland Homes":
                        return "HE33";
                    case "Hibiscus Homes of Florida":
                        return "HI34";
                    case "Highland Homes":
                        return "HI35";
                    case "Holder Johnson Homes":
                        return "HO36";
                    case "Holiday Builders":
                        return "HO37";
                    case "Housing & Urban Design Inc":
                        return "HO38";
                    case "Inland Homes":
                        return "IN39";
                    case "Jeffrey M. Wilde, Builder Inc":
                        return "JE41";
                    case "J & J Homes Inc":
                        return "JJ40";
                    case "John Cannon Homes Inc":
                        return "JO42";
                    case "KB Homes":
                        return "KBHOM";
                    case "K Hovnanian Homes":
                        return "KH34";
                    case "Landstar Homes":
                        return "LA35";
                    case "Lennar/US Home Corp":
                        return "LENAR";
                    case "Lenner Homes":
                        return "LE36";
                    case "Marco Polo Builders Inc":
                        return "MA38";
                    case "Maronda Homes":
                        return "MA39";
                    case "MDC Holdings-American Homes":
                        return "MDCH";
                    case "Medallion Homes":
                        return "ME40";
                    case "Mercedes Homes":
                        return "ME41";
                    case "Meritage Homes":
                        return "ME42";
                    case "MI Homes":
                        return "MIHOM";
                    case "Midas Construction Group":
                        return "MI43";
                    case "Midland Homes":
                        return "MI44";
                    case "Minto Communities LLC":
                        return "MI45";
                    case "Morrison Homes":
                        return "MORSN";
                    case "Muprhy Kaufman Builders, Inc":
                        return "MU36";
                    case "Neal Community":
                        return "NE37";
                    case "Nelson Homes Inc / Arthur Rutenberg Homes":
                        return "NE38";
                    case "Newmark Homes":
                        return "NE39";
                    case "NVR Homes":
                        return "NV40";
                    case "Olsen Custom Homes":
                        return "OL41";
                    case "Peterson Homes Inc":
                        return "PE43";
                    case "PGI Group Inc":
                        return "PG44";
                    case "Pioneer Homes":
                        return "PI45";
                    case "Plantation Housing Corp":
                        return "PL46";
                    case "Plymel Homes Inc":
                        return "PL47";
                    case "Premier Homes Inc":
                        return "PR48";
                    case "Princeton Homes":
                        return "PR49";
                    case "Pulte Homes":
                        return "PULTEH";
                    case "Reed Homes":
                        return "RE50";
                    case "Richmond American Homes":
                        return "RI51";
                    case "Ryland Homes":
                        return "RYLDH";
                    case "Ryman Construction":
                        return "RY52";
                    case "Schmidt Brothers Homes Inc":
                        return "SC53";
                    case "SeatGate Homes":
                        return "SE53";
                    case "Shea Homes":
                        return "SHEAH";
                    case "Sid Higginbotham Builder, Inc":
                        return "SI54";
                    case "SPO Construction":
                        return "SP56";
                    case "Standard Pacific Homes":
                        return "ST57";
                    case "Stanley Homes, Inc":
                        return "ST58";
                    case "Taylor Morrison Homes":
                        return "TAYR";
                    case "The Villages of Lake Sumter":
                        return "TH61";
                    case "Thomas W. Hunt":
                        return "TH62";
                    case "The Johnson Group":
                        return "TJ60";
                    case "Toll Brothers":
                        return "TH63";
                    case "Transeastern Homes":
                        return "TR64";
                    case "Trophy Homes":
                        return "TR66";
                    case "Tropical Homes":
                        return "TR67";
                    case "US Homes":
                        return "TR68";
                    case "WCI":
                        return "WC69";
                    case "Windjammer Home Builders":
                        return "WI72";
                    case "Woodland Custom Homes":
                        return "WO73";
                    case "Woodside Homes of Southeast":
                        return "WHSF";
                    case "Zurich":
                        return "ZURI";
                    default:
                        return "";
                }
            }
            else if(state == "GA")
            {
                if(firstTimeDeededWarranty)
                {
                    return "OTHRGA";
                }
            }
            return "";
        }

        /// <summary>
        /// True only when the builder flag is set and GetAccreditedBuilderName finds a code. It
        /// also fills accreditedBuilderName, so an unlisted Florida builder, or a non-Florida
        /// builder without the warranty, gets no credit.
        /// </summary>
        private bool GetAccreditedBuilder(string Submitted, bool hasAccreditedBuilder, bool firstTimeDeededWarranty)
        {
            if (!hasAccreditedBuilder)
                return false;
            else
            {
                accreditedBuilderName = GetAccreditedBuilderName(ho.AccreditedBuilderName, firstTimeDeededWarranty);
                if (!string.IsNullOrWhiteSpace(accreditedBuilderName))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Georgia only; other states get null. Only an explicit actual-cash-value roof settlement
        /// counts as true.
        /// </summary>
        private bool? HasACVRoof(string Submitted)
        {
            if(state != "GA")
            {
                return null;
            }
            else
            {
                switch(Submitted)
                {
                    case "Actual Cash Value":
                        return true;
                    case "Replacement Cost":
                        return false;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Georgia only; elsewhere null. "Yes" appends a description to addDesc and a note to
        /// pqMessages. Any other value, including null from a missing default, is false.
        /// </summary>
        private bool? GetUNAAdvantage(string Submitted)
        {
            if(state != "GA")
            {
                return null;
            }
            else
            {
                switch (Submitted)
                {
                    case "Yes":
                        string unaAdvantageDesc = "Quoted with UNAAdvantage";
                        addDesc = $"{addDesc}{unaAdvantageDesc}, ";
                        pqMessages += $"{unaAdvantageDesc}. Some optional coverages aren't available with UNAAdvantage. Review on site for further details." + Environment.NewLine + Environment.NewLine;
                        return true;
                    case "No":
                        return false;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Georgia with the advantage endorsement returns null. Otherwise true means the higher
        /// ordinance-or-law option: Georgia treats 25% and 50% as increased, Florida only 50%, and
        /// every other state returns false. GetCurrentCoverages reports 50% for true and 25%
        /// otherwise.
        /// </summary>
        private bool? GetOrdinanceLaw(string Submitted)
        {
            if(state == "GA")
            {
                if (hasUNAAdvantage == true)
                    return null;
                switch (Submitted)
                {
                    case "10%":
                        return false;
                    case "25%":
                    case "50%":
                        return true;
                    default:
                        return false;
                }
            }
            else if(state == "FL")
            {
                switch (Submitted)
                {
                    case "10%":
                    case "25%":
                        return false;
                    case "50%":
                        return true;
                    default:
                        return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Florida sprinkler code. Blank, none and unknown values become "NA", which
        /// SetProtectiveDeviceInfo treats as no device.
        /// </summary>
        private string GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    return "NA";
                case "Partial":
                    return "LIM";
                case "Full":
                    return "ALL";
                default:
                    return "NA";
            }
        }

        /// <summary>
        /// Florida burglar alarm code. Blank, none and unknown values become "NA", which counts as
        /// no device.
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    return "NA";
                case "Local Burglar Alarm":
                    return "LBA";
                case "Rep to Central Station":
                    return "CSBA";
                default:
                    return "NA";
            }
        }

        /// <summary>
        /// Florida fire alarm code. A smoke alarm earns no code here and is treated like having no
        /// alarm.
        /// </summary>
        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    return "NA";
                case "Smoke Alarm":
                    return "NA";
                case "Rep to Central Station":
                    return "CSFA";
                case "Local Fire Alarm":
                    return "LFA";
                default:
                    return "NA";
            }
        }

        /// <summary>
        /// "Within 5 Miles" and blank or unknown answers are sent as 3, and "More than 5 Miles" as
        /// 6.
        /// </summary>
        private string GetFireStationDistance(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 5 Miles":
                    return "3";
                case "More than 5 Miles":
                    return "6";
                default:
                    return "3";
            }
        }

        /// <summary>
        /// A hydrant within 1,000 feet, or an unknown distance, is sent as 500; a hydrant farther
        /// away is sent as 1100.
        /// </summary>
        private string GetFireHydrantDistance(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 1000 Feet":
                    return "500";
                case "More than 1000 Feet":
                    return "1100";
                default:
                    return "500";
            }
        }

        /// <summary>
        /// True only for a new purchase of a home built within one year of the current year by the
        /// system clock, so in year N the years N-1, N and N+1 qualify. Success also sets
        /// firstTimeDeededWarranty to false.
        /// </summary>
        private bool GetFirstTimeDeeded(int yearBuilt, string newPurchase)
        {
            if(newPurchase != "Yes")
            {
                return false;
            }
            else
            {
                int currentYear = DateTime.Now.Year;
                if (yearBuilt >= (currentYear - 1) && yearBuilt <= (currentYear + 1))
                {
                    firstTimeDeededWarranty = false;
                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// NC picks one combination code by priority. Full sprinklers win outright, then central
        /// burglar and fire alarms together, then partial sprinklers, then a single central alarm,
        /// then local alarms, then a smoke alarm, and otherwise "". A central burglar alarm with a
        /// local fire alarm gives "CENB", because the central check comes before the local pair.
        /// </summary>
        private string GetProtectiveDeviceCombination(string burglarAlarm, string fireAlarm, string sprinklers)
        {
            if (sprinklers == "Full")
                return "AUTOSPRINK";
            else if (burglarAlarm == "Rep to Central Station" && fireAlarm == "Rep to Central Station")
                return "CENBF";
            else if (sprinklers == "Partial")
                return "AUTOSPRINKNA";
            else if (burglarAlarm == "Rep to Central Station")
                return "CENB";
            else if (fireAlarm == "Rep to Central Station")
                return "CENF";
            else if (burglarAlarm == "Local Burglar Alarm" && fireAlarm == "Local Fire Alarm")
                return "LBURG/FIRE";
            else if (burglarAlarm == "Local Burglar Alarm")
                return "LOCALBAS";
            else if (fireAlarm == "Local Fire Alarm")
                return "LOCALFAS";
            else if (fireAlarm == "Smoke Alarm")
                return "AUTOSMOKE";
            else
                return "";
        }

        /// <summary>
        /// Georgia adds one &lt;string&gt; child per device: a central or local burglar alarm, a
        /// smoke, central or local fire alarm, full sprinklers, a fire extinguisher and deadbolts.
        /// Partial sprinklers add nothing. An empty list returns null, which makes protectiveDevice
        /// false.
        /// </summary>
        private List<XElement> GetProtectiveDevices(string burglarAlarm, string fireAlarm, string sprinklers, bool fireExt, bool deadbolts)
        {
            List<XElement> devices = new List<XElement>();
            switch (burglarAlarm)
            {
                case "None":
                    break;
                case "Rep to Central Station":
                    devices.Add(new XElement("string", "CentralStaBurglAlarm"));
                    break;
                case "Local Burglar Alarm":
                    devices.Add(new XElement("string", "CLBA"));
                    break;
            }
            switch (fireAlarm)
            {
                case "None":
                    break;
                case "Smoke Alarm":
                    devices.Add(new XElement("string", "LocSmAlarm"));
                    break;
                case "Rep to Central Station":
                    devices.Add(new XElement("string", "CentralStaFireAlarm"));
                    break;
                case "Local Fire Alarm":
                    devices.Add(new XElement("string", "LocFireAlarm"));
                    break;
            }
            switch (sprinklers)
            {
                case "None":
                case "Partial":
                    break;
                case "Full":
                    devices.Add(new XElement("string", "CompHomeSprSysAll"));
                    break;
            }
            if (fireExt)
                devices.Add(new XElement("string", "FireExt"));
            if (deadbolts)
                devices.Add(new XElement("string", "DeadBolts"));
            if (devices.Count < 1)
                return null;

            return devices;
        }

        /// <summary>
        /// The exclusion flag comes from the first deductible kind present, checked as hurricane,
        /// then wind/hail, then named storm, and it stays false if none is present. Without an
        /// exclusion, a hurricane deductible or a Florida or Georgia risk takes the hurricane path.
        /// Otherwise a wind/hail deductible or an NC risk takes the wind/hail path. Each path keeps
        /// the pair CF.GetBestAOPWindCombo returns. An excluded risk keeps the AOP value and sends
        /// no storm deductible.
        /// </summary>
        private void SetWindHailHurricaneOptions()
        {
            List<string> stateListAOPOptions = new List<string>(2) { "FL", "GA" };
            List<string> stateListWindHailOptions = new List<string>(1) { "NC" };

            if (ho.HasHurricaneDeductible)
            {
                windhailHurrExclusion = ho.HurricaneDeductible == "Excluded";
            }
            else if (ho.HasWindHailDeductible)
            {
                windhailHurrExclusion = ho.WindHailDeductible == "Excluded";
            }
            else if (ho.HasNamedStormDeductible)
            {
                windhailHurrExclusion = ho.NamedStormDeductible == "Excluded";
            }
            
            // ho.WindOnlyEligible must be non-null for SetYesNoToTrueFalse. The answer becomes
            // windHailExcludedQuestion, and it is also passed to GetHurricaneDeductible as its
            // exclusion switch for Georgia's listed counties.
            windHailExcludedQuestion = SetYesNoToTrueFalse(ho.WindOnlyEligible);
            allOtherPerils = GetAOPDeductible(ho.AllOtherPerilsDeductible, windhailHurrExclusion);
            bestAOPOptions = GetAOPOptions();

            if (!windhailHurrExclusion)
            {
                if (ho.HasHurricaneDeductible || stateListAOPOptions.Contains(state))
                {
                    // A risk that carries only a wind/hail deductible but reaches the hurricane
                    // path has that value mapped through the hurricane table.
                    if(!ho.HasHurricaneDeductible && ho.HasWindHailDeductible)
                    {
                        hurricaneDeductible = GetHurricaneDeductible(ho.WindHailDeductible, coverageA, windHailExcludedQuestion, ho.County);
                    }
                    else
                    {
                        hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible, coverageA, windHailExcludedQuestion, ho.County);
                    }
                    
                    bestHurrOptions = GetHurricaneOptions(ho.County);
                    var bestCombo = CF.GetBestAOPWindCombo(bestAOPOptions, bestHurrOptions, coverageA.ToString(), allOtherPerils, hurricaneDeductible);
                    allOtherPerils = bestCombo.Item1;
                    hurricaneDeductible = bestCombo.Item2;
                }
                else if (ho.HasWindHailDeductible || stateListWindHailOptions.Contains(state))
                {
                    windHailDeductible = GetWindHailDeductible(ho.WindHailDeductible);
                    bestWindHailOptions = GetWindHailOptions();
                    var bestCombo = CF.GetBestAOPWindCombo(bestAOPOptions, bestWindHailOptions, coverageA.ToString(), allOtherPerils, windHailDeductible);
                    allOtherPerils = bestCombo.Item1;
                    windHailDeductible = bestCombo.Item2;
                }
            }           
        }

        /// <summary>
        /// NC appends "/EXCL" when wind is excluded, so $1,000 gives "1000/EXCL", while other
        /// states ignore the flag. Unknown values default to 2500, and so does "Excluded" outside
        /// NC.
        /// </summary>
        private string GetAOPDeductible(string Submitted, bool windHailExcluded = false)
        {
            if(state == "NC")
            {
                switch (Submitted)
                {
                    case "$500":
                        if (windHailExcluded)
                            return "500/EXCL";
                        else
                            return "500";
                    case "$1,000":
                        if (windHailExcluded)
                            return "1000/EXCL";
                        else
                            return "1000";
                    case "$2,500":
                        if (windHailExcluded)
                            return "2500/EXCL";
                        else
                            return "2500";
                    case "$5,000":
                        if (windHailExcluded)
                            return "5000/EXCL";
                        else
                            return "5000";
                    default:
                        if (windHailExcluded)
                            return "2500/EXCL";
                        else
                            return "2500";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Excluded":
                        return "2500";
                    case "$500":
                        return "500";
                    case "$1,000":
                        return "1000";
                    case "$2,500":
                        return "2500";
                    case "$5,000":
                        return "5000";
                    default:
                        return "2500";
                }
            }
        }

        /// <summary>
        /// Florida and the fallback branch map to the flat 500 or a percentage of 2, 5 or 10, with
        /// 1% and 3% moved to 2. Georgia turns a dollar amount into a percentage of coverage A and
        /// bands it; covA can't be zero, since Georgia's minimum is 125,000. Example: A of 200,000
        /// with "$5,000" gives 2.5 percent. The listed counties send that as "5", because only
        /// exactly 3 maps to "3", and other counties send "3".
        /// </summary>
        private string GetHurricaneDeductible(string Submitted, int covA, bool windHailExcl, string county)
        {
            if (state == "FL")
            {
                switch (Submitted)
                {
                    case "Excluded":
                        return "2";
                    case "$500":
                    case "$1,000":
                        return "500";
                    case "1%":
                    case "2%":
                    case "3%":
                        return "2";
                    case "5%":
                        return "5";
                    case "10%":
                        return "10";
                    default:
                        return "2";
                }
            }
            else if(state == "GA")
            {
                if(gaCountyListHurricaneOptions.Contains(county))
                {
                    // In the listed counties, a true wind-only answer sends "EXCL" before any
                    // amount is read.
                    if (windHailExcl)
                        return "EXCL";
                    else if(Submitted?.Contains("$") ?? false)
                    {
                        double convertedPct = (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / covA) *100;
                        if (convertedPct <= 2)
                            return "2";
                        else if (convertedPct == 3)
                            return "3";
                        else if (convertedPct <= 5)
                            return "5";
                        else
                            return "10";
                    }
                    else
                    {
                        switch (Submitted)
                        {
                            case "Excluded":
                            case "$500":
                            case "$1,000":
                            case "$2,000":
                            case "$2,500":
                            case "$5,000":
                                return "2";
                            case "1%":
                            case "2%":
                            case "3%":
                                return "2";
                            case "5%":
                                return "5";
                            case "10%":
                                return "10";
                            default:
                                return "2";
                        }
                    }
                }
                else
                {
                    if (Submitted?.Contains("$") ?? false)
                    {
                        double convertedPct = (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / covA) * 100;
                        if (convertedPct <= 1)
                            return "1";
                        else if (convertedPct <= 2)
                            return "2";
                        else if (convertedPct <= 3)
                            return "3";
                        else if (convertedPct <= 5)
                            return "5";
                        else
                            return "10";
                    }
                    else
                    {
                        switch (Submitted)
                        {
                            case "Excluded":
                            case "$500":
                            case "$1,000":
                            case "$2,000":
                            case "$2,500":
                            case "$5,000":
                                return "1";
                            case "1%":
                                return "1";
                            case "2%":
                                return "2";
                            case "3%":
                                return "3";
                            case "5%":
                                return "5";
                            case "10%":
                                return "10";
                            default:
                                return "2";
                        }
                    }
                }    
            }
            else
            {
                switch (Submitted)
                {
                    case "Excluded":
                        return "2";
                    case "$500":
                    case "$1,000":
                        return "500";
                    case "1%":
                    case "2%":
                    case "3%":
                        return "2";
                    case "5%":
                        return "5";
                    case "10%":
                        return "10";
                    default:
                        return "2";
                }
            }
        }

        /// <summary>
        /// All flat amounts become the 500 option, and percentages pass through as numbers.
        /// "Excluded" and unknown values default to 2.
        /// </summary>
        private string GetWindHailDeductible(string submitted)
        {
            switch (submitted)
            {
                case "Excluded":
                    return "2";
                case "$500":
                case "$1,000":
                case "$2,000":
                case "$2,500":
                case "$5,000":
                    return "500";
                case "1%":
                    return "1";
                case "2%":
                    return "2";
                case "3%":
                    return "3";
                case "5%":
                    return "5";
                case "10%":
                    return "10";
                default:
                    return "2";
            }
        }

        /// <summary>
        /// Mixes the flat 500 with percentage values. Georgia's listed counties drop the 1 percent
        /// option and the flat option.
        /// </summary>
        private double[] GetHurricaneOptions(string county)
        {
            if (state == "FL")
                return new double[] { 500, 2, 5, 10 };
            else if (state == "GA")
            {
                if(gaCountyListHurricaneOptions.Contains(county))
                    return new double[] { 2, 3, 5, 10 };
                else
                    return new double[] { 1, 2, 3, 5, 10 };
            }
            else
                return new double[] { 500, 2, 5, 10 };
        }

        /// <summary>
        /// The same options are returned for every state.
        /// </summary>
        private double[] GetWindHailOptions()
        {
            if (state == "NC")
                return new double[] { 500, 1, 2, 3, 5, 10 };
            else
                return new double[] { 500, 1, 2, 3, 5, 10 };
        }

        /// <summary>
        /// NC leaves out the 7,500 AOP option.
        /// </summary>
        private double[] GetAOPOptions()
        {
            if (state == "FL" || state == "GA")
                return new double[] { 500, 1000, 2500, 5000, 7500 };
            else if (state == "NC")
                return new double[] { 500, 1000, 2500, 5000 };
            else
                return new double[] { 500, 1000, 2500, 5000, 7500 };
        }

        /// <summary>
        /// Roof cover from the wind-mitigation form. Both building-code editions map to "FBC", and
        /// unknown answers map to "UNKNOWN".
        /// </summary>
        private string GetRoofCovering(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    return "UNKNOWN";
                case "Non-FBC":
                    return "NONFBC";
                case "Meets FBC 2001":
                case "Meets FBC 1994":
                    return "FBC";
                case "Reinf Concrete Roof Deck":
                    return "RCR";
                default:
                    return "UNKNOWN";
            }
        }

        /// <summary>
        /// Only "Yes" earns the SWR code; blank and any other answer give "NOSWR".
        /// </summary>
        private string GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Yes":
                    return "SWR";
                case "":
                case "No":
                    return "NOSWR";
                default:
                    return "NOSWR";
            }
        }

        /// <summary>
        /// Georgia maps the IBHS designation rather than the opening-protection answer. Florida
        /// uses one code set for homes built before 2002 and another for later ones, so "Basic" is
        /// "CLASSB" for a 1995 home and "WINDOWS" for a 2005 home. Other states use the later set.
        /// Unknown answers map to that set's none code.
        /// </summary>
        private string GetOpeningProtection(string Submitted, int Year, string ibhs)
        {
            if(state == "GA")
            {
                switch (ibhs)
                {
                    case "":
                    case "None":
                        return "NONE1";
                    case "Bronze":
                    case "Fortified":
                        return "IBHSROOF";
                    case "Silver":
                        return "IBHSSILVER";
                    case "Gold":
                        return "IBHSGOLD";
                    default:
                        return "NONE1";
                }
            }
            else if(state == "FL")
            {
                if (Year >= 2002)
                {
                    switch (Submitted)
                    {
                        case "":
                        case "Unknown or None":
                            return "NONE1";
                        case "Basic":
                            return "WINDOWS";
                        case "Hurricane Protection":
                            return "ALL";
                        default:
                            return "NONE1";
                    }
                }
                else
                {
                    switch (Submitted)
                    {
                        case "":
                        case "Unknown or None":
                            return "NOSHUNK";
                        case "Basic":
                            return "CLASSB";
                        case "Hurricane Protection":
                            return "CLASSA";
                        default:
                            return "NOSHUNK";
                    }
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "":
                    case "Unknown or None":
                        return "NONE1";
                    case "Basic":
                        return "WINDOWS";
                    case "Hurricane Protection":
                        return "ALL";
                    default:
                        return "NONE1";
                }
            }
        }

        /// <summary>
        /// Unknown shapes default to Gable.
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "N/A":
                    return "N/A";
                case "Gable":
                    return "Gable";
                case "Hip":
                    return "Hip";
                case "Flat":
                    return "Flat";
                default:
                    return "Gable";
            }
        }

        /// <summary>
        /// hasMitigationAffidavit is set only in Florida. Elsewhere it stays null, the == false
        /// test fails, and openingProtection is still filled, so Georgia sends its IBHS code. In
        /// Florida without a form, the method stops and every wind-mitigation field stays null.
        /// With a form, pre-2002 homes get a roof-wall connection. Newer homes get a wind speed
        /// design, a debris-region flag that is true only at 120, and an enclosed pressure design.
        /// </summary>
        private void SetWindMitInfo()
        {
            List<string> ListWindMit = new List<string>(1) { "FL" };
            if (ListWindMit.Contains(state))
                hasMitigationAffidavit = ho.HaveWindMitForm;
            if (hasMitigationAffidavit == false)
                return;

            openingProtection = GetOpeningProtection(ho.OpeningProtection, yearBuilt, ho.IBHS);

            if (state == "FL")
            {
                if (yearBuilt < 2002)
                {
                    roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
                }
                else
                {
                    windSpeedDesign = GetWindSpeedDesign(ho.WindSpeedDesign);
                    int windSpeedDesignNumber = CF.ConvertStringToInteger(windSpeedDesign);
                    if (windSpeedDesignNumber == 120)
                        wbdr = true;
                    else
                        wbdr = false;
                    internalPressureDesign = "ENCLOSED";
                }
                roofCovering = GetRoofCovering(ho.RoofCovering);
                roofDecking = GetRoofDeckAttachment(ho.RoofDeckAttachment, yearBuilt);
                secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);

                // A missing inspection date is replaced with today's short date before conversion,
                // so the affidavit date is never blank.
                dateOfAffidavit = string.IsNullOrWhiteSpace(ho.WindMitigationInspectionDate) ? DateTime.Now.ToShortDateString() : ho.WindMitigationInspectionDate;
                dateOfAffidavit = CF.ConvertDateFromMiddleEndianToBigEndian(dateOfAffidavit);
                affidavitFormEdition = GetAffidavitForm();
            }
        }

        /// <summary>
        /// Each state gets devices in its own format: Georgia as a device list, NC as one
        /// combination code, and Florida as separate alarm and sprinkler codes that are blanked
        /// when all three are "NA". protectiveDevice becomes true when anything qualifies and stays
        /// false for other states.
        /// </summary>
        private void SetProtectiveDeviceInfo()
        {
            if (state == "GA")
            {
                protDevices = GetProtectiveDevices(ho.BurglarAlarm, ho.FireAlarm, ho.Sprinklers,
                        ho.underwriting.FireExtinguisher, ho.underwriting.Deadbolts);

                protectiveDevice = protDevices != null;
            }
            else if (state == "NC")
            {
                protectiveDeviceCreditCombination = GetProtectiveDeviceCombination(ho.BurglarAlarm, ho.FireAlarm, ho.Sprinklers);
                protectiveDevice = !string.IsNullOrWhiteSpace(protectiveDeviceCreditCombination);
            }
            else if (state == "FL")
            {
                fireAlarm = GetFireAlarm(ho.FireAlarm); 
                burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
                sprinklerSystem = GetSprinklers(ho.Sprinklers);
                if (fireAlarm != "NA" || burglarAlarm != "NA" || sprinklerSystem != "NA")
                {
                    protectiveDevice = true;
                }
                else
                {
                    fireAlarm = "";
                    burglarAlarm = "";
                    sprinklerSystem = "";
                }
            }
        }

        /// <summary>
        /// Florida only; elsewhere null. Pre-2002 non-DP3 homes use the level codes A, B or C. From
        /// 2002 on, levels map to dimensional lumber, concrete to its own code, and the rest to
        /// "OTHER". Pre-2002 DP3 homes fall through to null.
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted, int yearBuilt)
        {
            if(state == "FL")
            {
                if (yearBuilt < 2002 && !DP3)
                {
                    switch (Submitted)
                    {
                        case "Unknown":
                        case "Metal Deck - Type II or III":
                        case "Wood Deck - Type II only":
                        case "Reinforced Concrete Roof Deck":
                            return "UNKNOWN";
                        case "Level A":
                            return "TYPEA";
                        case "Level B":
                            return "TYPEB";
                        case "Level C":
                            return "TYPEC";
                        default:
                            return "UNKNOWN";
                    }
                }
                else if(yearBuilt >= 2002)
                {
                    switch (Submitted)
                    {
                        case "Unknown":
                        case "Metal Deck - Type II or III":
                        case "Wood Deck - Type II only":
                            return "OTHER";
                        case "Level A":
                        case "Level B":
                        case "Level C":
                            return "DIMLUMBER";
                        case "Reinforced Concrete Roof Deck":
                            return "RECONROOF";
                        default:
                            return "OTHER";
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Only 100, 110 and 120 are accepted, and anything else becomes 100, so wbdr is true only
        /// for an explicit 120.
        /// </summary>
        private string GetWindSpeedDesign(string Submitted)
        {
            switch (Submitted)
            {
                case "100":
                    return "100";
                case "110":
                    return "110";
                case "120":
                    return "120";
                default:
                    return "100";
            }
        }

        /// <summary>
        /// Structural and N/A connections are sent as unknown.
        /// </summary>
        private string GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                case "Structural":
                case "N/A":
                    return "UNKNOWN";
                case "Toe Nails":
                    return "TOE";
                case "Clips":
                    return "CLIPS";
                case "Single Wraps":
                    return "SINGLE";
                case "Double Wraps":
                    return "DOUBLE";
                default:
                    return "UNKNOWN";
            }
        }

        /// <summary>
        /// Georgia and the other states use different code sets for the same materials, so "Metal"
        /// is "METALSEAM" in Georgia and "SEAMMETAL" elsewhere. Unknown materials fall to "OTHER"
        /// or "OTHER2".
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            if(state == "GA")
            {
                switch (Submitted)
                {
                    case "Asphalt Shingle":
                    case "Composite Shingle":
                        return "COMP3TAB";
                    case "Superior Construction w/Poured Concrete":
                    case "Poured Concrete":
                        return "REINFORCEDCONCRETE";
                    case "Wood Shingle":
                        return "WOODALLTYPES";
                    case "Architectural Shingles":
                        return "COMPARCHSHING";
                    case "Clay Tile":
                    case "Barrel Tile":
                    case "Tile":
                        return "TILECLAY";
                    case "Flat Tile":
                    case "Tile-Concrete":
                        return "TILECON";
                    case "Metal":
                        return "METALSEAM";
                    case "Tar and Gravel":
                        return "TARGRAVEL";
                    case "Rolled Roofing":
                        return "TARPAPER";
                    case "Rubber":
                    case "Other":
                        return "OTHER";
                    default:
                        return "OTHER";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Asphalt Shingle":
                        return "COMPS";
                    case "Superior Construction w/Poured Concrete":
                        return "REINFORCEDCONCRETE";
                    case "Wood Shingle":
                        return "WOODS";
                    case "Composite Shingle":
                        return "COMPS";
                    case "Architectural Shingles":
                        return "COMP3ARCHSHING";
                    case "Clay Tile":
                        return "TILECLAY";
                    case "Barrel Tile":
                        return "TILECLAY";
                    case "Flat Tile":
                        return "CLAYCON";
                    case "Tile":
                        return "TILECLAY";
                    case "Tile-Concrete":
                        return "CLAYCON";
                    case "Metal":
                        return "SEAMMETAL";
                    case "Tar and Gravel":
                        return "TARPAPER2";
                    case "Poured Concrete":
                        return "REINFORCEDCONCRETE";
                    case "Rolled Roofing":
                        return "TARPAPER2";
                    case "Rubber":
                        return "OTHER2";
                    case "Other":
                        return "OTHER2";
                    default:
                        return "OTHER2";
                }
            }
        }

        /// <summary>
        /// Maps the exterior wall type to a construction code, defaulting to "BRMA". Mixed
        /// masonry-frame answers recurse on one part: 50/50 and 67/33 use ho.FrameConstruction, and
        /// 75/25 uses ho.MasonryConstruction. Log homes in Georgia also set structureType to "LOG".
        /// Asbestos siding has its own code only in Florida and otherwise counts as frame.
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                    return "CONBLK";
                case "Solid Brick":
                case "Solid Stone":
                    return "BRMA";
                case "Superior":
                    return "SUPNC";
                case "Frame":
                case "Frame - Stucco":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                case "Hardiplank Siding":
                    return "FRA";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    return "BRVMAV";
                case "Logs":
                    if (state == "GA")
                        structureType = "LOG";
                    return "LOG";
                case "Asbestos":
                    if (state == "FL")
                        return "ASBEFIS";
                    else
                        return "FRA";
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    return GetConstruction(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%":
                    return GetConstruction(ho.MasonryConstruction);
                default:
                    return "BRMA";
            }
        }

        /// <summary>
        /// Security staff and access-controlled gates count as a secured community; "Single Entry",
        /// "No" and unknown answers don't.
        /// </summary>
        private bool GetGatedCommunity(string Submitted)
        {
            switch (Submitted)
            {
                case "No":
                case "Single Entry":
                    return false;
                case "24 hr Security":
                case "24 hr Manned Gate":
                case "Passkey Gate":
                    return true;
                default:
                    return false;
            }

        }
        /// <summary>
        /// Raises coverage A to the state minimum: 20,000 for Florida HO6, 200,000 for other
        /// Florida forms, 125,000 for Georgia, 10,000 for NC, and no minimum elsewhere. A Florida
        /// HO3 requested at 150,000 is sent as 200,000.
        /// </summary>
        private int GetCovAMinimum()
        {
            int min = 0;
            int covA = CF.ConvertStringToInteger(CF.RoundUp(ho.CoverageA, 1000));
            switch (state)
            {
                case "FL":
                    if (HO6)
                        min = 20000;
                    else
                        min = 200000;
                    break;
                case "GA":
                    min = 125000;
                    break;
                case "NC":
                    min = 10000;
                    break;
                default:
                    break;
            }
            if (covA < min)
                covA = min;
            return covA;
        }

        /// <summary>
        /// Only secondary or seasonal homes report unoccupied months. A numeric count of
        /// owner-occupied months is inverted, so "8" gives 4. The range answers map to 0, 6 or 9,
        /// and anything else gives 0.
        /// </summary>
        private int GetMonthsUnOccupied(string Submitted, string occupancyType)
        {
            if (occupancyType != "OSEC")
                return 0;
            else
            {
                switch (Submitted)
                {
                    case "0":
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
                    case "11":
                    case "12":
                        return 12 - CF.ConvertStringToInteger(Submitted);
                    case "9 months or more":
                        return 0;
                    case "4 - 8 months":
                        return 6;
                    case "0 - 3 months":
                        return 9;
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// DP3 only. Counts above 3 are capped at 4, and unknown counts become 1.
        /// </summary>
        private int? GetNumOfFamilies(string Submitted)
        {
            if (!DP3)
                return null;
            else
            {
                switch (Submitted)
                {
                    case "1":
                        return 1;
                    case "2":
                        return 2;
                    case "3":
                        return 3;
                    case "4":
                    case "5":
                    case "6":
                    case "7":
                    case "8":
                    case "9":
                        return 4;
                    default:
                        return 1;
                }
            }
        }

        /// <summary>
        /// DP3 only. Counts above 4 and unknown counts become "1".
        /// </summary>
        private string GetNumOfUnits(string Submitted)
        {
            if (!DP3)
                return null;
            else
            {
                switch (Submitted)
                {
                    case "1":
                        return "1";
                    case "2":
                        return "2";
                    case "3":
                        return "3";
                    case "4":
                        return "4";
                    default:
                        return "1";
                }
            }

        }

        /// <summary>
        /// DP3 only. The code is "NO" plus the unit count, and an unknown count gives "NO1".
        /// </summary>
        private string GetExposure(string Submitted)
        {
            if (!DP3)
                return null;
            else
            {
                switch (Submitted)
                {
                    case "1":
                        return "NO1";
                    case "2":
                        return "NO2";
                    case "3":
                        return "NO3";
                    case "4":
                        return "NO4";
                    default:
                        return "NO1";
                }
            }

        }

        /// <summary>
        /// Townhouses and rowhouses only. Counts above 5 and unknown counts become "1".
        /// </summary>
        private string GetFirewallUnits(string fireUnits)
        {
            if (structureType != "TOWNHSE" && structureType != "ROWHSE")
                return null;
            else
            {
                switch (fireUnits)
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
                    default:
                        return "1";
                }
            }
        }

        /// <summary>
        /// Condos only. The floor is clamped to 1 through 99, so 0 gives 1 and 120 gives 99.
        /// </summary>
        private int GetFloorLocated(string Submitted)
        {
            if (structureType != "CONDO")
                return 0;
            else
            {
                int floor = CF.ConvertStringToInteger(ho.Floor);
                if (floor < 1)
                    floor = 1;
                if (floor > 99)
                    floor = 99;
                return floor;
            }
        }

        /// <summary>
        /// DP3 only. The non-short-circuit | evaluates both operands, and for booleans the result
        /// matches ||.
        /// </summary>
        private bool? GetRentalProperty(string Submitted, bool uwRental)
        {
            if (!(DP3))
                return null;
            else if (ho.UsageType == "Rental" | uwRental)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Protection classes 1 through 10 pass through; anything else is sent as class 1.
        /// </summary>
        private string GetProtectionClass(string Submitted)
        {
            switch (Submitted)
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
                default:
                    return "1";
            }
        }

        /// <summary>
        /// Two-digit grades lose the leading zero, and 98 and 99 pass through. Unknown grades
        /// become "".
        /// </summary>
        private string GetBCEG(string Submitted)
        {
            switch (Submitted)
            {
                case "01":
                    return "1";
                case "02":
                    return "2";
                case "03":
                    return "3";
                case "04":
                    return "4";
                case "05":
                    return "5";
                case "06":
                    return "6";
                case "07":
                    return "7";
                case "08":
                    return "8";
                case "09":
                    return "9";
                case "10":
                    return "10";
                case "98":
                    return "98";
                case "99":
                    return "99";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Uses whole-mile bands from 1 mile up. Below 1 mile the distance is converted to feet at
        /// 5,280 per mile: 0.3 miles is 1,584 feet, giving "1501TO2000", and 0.5 miles is 2,640
        /// feet, giving "2501TO1".
        /// </summary>
        private string GetDistanceToCoast(string Submitted)
        {
            double amount = CF.ConvertStringToDouble(Submitted);
            if (amount >= 30)
                return "30ORMORE";
            else if (amount >= 25)
                return "25TO30";
            else if (amount >= 20)
                return "20TO25";
            else if (amount >= 15)
                return "15TO20";
            else if (amount >= 10)
                return "10TO15";
            else if (amount >= 5)
                return "5TO10";
            else if (amount >= 4)
                return "4TO5";
            else if (amount >= 3)
                return "3TO4";
            else if (amount >= 2)
                return "2TO3";
            else if (amount >= 1)
                return "1TO2";

            double value = amount * 5280;

            if (value >= 2501)
                return "2501TO1";
            else if (value >= 2001)
                return "2001TO2500";
            else if (value >= 1501)
                return "1501TO2000";
            else if (value >= 1001)
                return "1001TO1500";
            else if (value >= 501)
                return "501TO1000";
            else
                return "0TO500";
        }
        private string GetDistanceToWater(string Submitted)
        {
            // The mileage is read as a decimal, so a fractional distance such as 1.4 reaches the
            // 1.5 bands. Under 1 mile it is converted to feet.
            double amount = CF.ConvertStringToDouble(Submitted);

            if (amount >= 75)
                return "75ORMORE";
            else if (amount >= 50)
                return "50TOLESSTHAN75";
            else if (amount >= 30)
                return "30TOLESSTHAN50";
            else if (amount >= 25)
                return "25TO30";
            else if (amount >= 20)
                return "20TO25";
            else if (amount >= 15)
                return "15TO20";
            else if (amount >= 10)
                return "10TO15";
            else if (amount >= 5)
                return "5TO10";
            else if (amount >= 4)
                return "4TO5";
            else if (amount >= 3)
                return "3TO4";
            else if (amount >= 2)
                return "2TO3";
            else if (amount > 1.5)
                return "1TO2";
            else if (amount > 1)
                return "OVER1UPTO1.5";

            // 0.8 miles is 4,224 feet, giving "3961TO1", and 0.6 miles is 3,168 feet, giving
            // "2501TO3960".
            double value = amount * 5280;

            if (value >= 3961)
                return "3961TO1";
            else if (value >= 2501)
                return "2501TO3960";
            else if (value >= 2001)
                return "2001TO2500";
            else if (value >= 1501)
                return "1501TO2000";
            else if (value >= 1001)
                return "1001TO1500";
            else if (value >= 501)
                return "501TO1000";
            else
                return "0TO500";
        }
        /// <summary>
        /// Raises coverage C to a minimum set by state and form, and sets the personal-property
        /// replacement and exclusion flags. Florida HO4 and HO6 need 20,000. A Florida HO3 entry of
        /// 0 excludes personal property and returns 0. Secondary homes need 25 percent of A, or 50
        /// percent with replacement cost, and other HO3 and all Georgia risks need 50 percent.
        /// Example: A of 300,000, secondary, without replacement cost, requested at 60,000, becomes
        /// 75,000.
        /// </summary>
        private int GetCoverageCAndPPRC(int covA)
        {
            personalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
            int coverageC = CF.ConvertStringToInteger(CF.RoundUp(CF.GetNumbersOnly(ho.GetValidatedCoverageCFromPercent(covA.ToString())), 100));
            double minCovC = 0;
            if (state == "FL" && (HO6 || HO4))
            {
                minCovC = 20000;
            }
            else if (state == "FL" && HO3)
            {
                if (coverageC == 0)
                {
                    personalPropertyExclusion = true;
                    personalPropertyReplacementCost = false;
                    return 0;
                }
                else if (occupancy == "OSEC")
                {
                    if (personalPropertyReplacementCost)
                        minCovC = covA * .5;
                    else
                        minCovC = covA * .25;
                }
                else
                    minCovC = covA * .5;
            }
            else if (state == "GA")
            {
                if (hasUNAAdvantage == true)
                    personalPropertyReplacementCost = false;
                minCovC = covA * .5;
            }

            if (coverageC < minCovC)
                coverageC = (int)minCovC;
            return coverageC;
        }
        /// <summary>
        /// Computed from the coverageA field; the caller passes that same value, so 250,000 gives
        /// 50,000.
        /// </summary>
        private double GetCoverageD(int covA)
        {
            return coverageA * .2;
        }
        /// <summary>
        /// Florida rentals are tenant-primary when the owner occupies the home 9 or more months.
        /// That is read from the range label or from a numeric answer of at most two characters, so
        /// "10" gives TPRIM and "4 - 8 months" gives TSEC. Other states send NONOWN, and unknown
        /// usage gives OPRIM.
        /// </summary>
        private string GetOccupancy(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return "OPRIM";
                case "Secondary":
                case "Seasonal":
                    return "OSEC";
                case "Vacant":
                    return "VACANT";
                case "Rental":
                    if (state == "FL")
                    {
                        if (ho.MonthsOwnerOccupied == "9 months or more" || (ho.MonthsOwnerOccupied.Length < 3 ? CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.MonthsOwnerOccupied)) >= 9 : false))
                            return "TPRIM";
                        else
                            return "TSEC";
                    }
                    else
                        return "NONOWN";
            }
            return "OPRIM";
        }

        /// <summary>
        /// Georgia only; elsewhere null. A trust returns true and sets trustCountQuick to 1.
        /// </summary>
        private bool? HasTrustEndorsement(string Submitted)
        {
            if(state != "GA")
            {
                return null;
            }
            else
            {
                switch(Submitted)
                {
                    case "Individual":
                    case "Corporation":
                    case "Entity":
                    case "Estate":
                    case "INC":
                    case "LLC":
                        return false;
                    case "Trust":
                        trustCountQuick = 1;
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Counts paid claims that aren't weather-related and are dated less than 3 years back.
        /// Undated claims are skipped, and an empty list gives 0.
        /// </summary>
        private int GetClaims(List<Claim> lstClaims)
        {
            int count = 0;
            foreach (Claim cl in lstClaims)
            {
                if(!string.IsNullOrWhiteSpace(cl.Date))
                { 
                    if (CF.GetYearsDifferenceFromDate(cl.Date) < 3 && cl.Paid && !CF.IsClaimWeatherRelated(cl))
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Unknown structure types default to single family.
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                    return "SINGFAM";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                    return "TOWNHSE";
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "ROWHSE";
                case "Duplex":
                    return "DUPLEX";
                case "Triplex":
                    return "TRIPLEX";
                case "Quadplex":
                    return "FOURPLEX";
                case "Condo":
                    return "CONDO";
                case "Apartment":
                    return "APART";
                case "Mobile Home":
                    return "MOBHOME";
                default:
                    return "SINGFAM";
            }
        }
        /// <summary>
        /// Caps the effective date at a number of days ahead, 60 unless the form and state allow
        /// more. The limits are FL 90, HI, NC, SC and TX 120 for HO3 and HO6, FL 200 and HI 90 for
        /// DP3. A Florida HO3 date 120 days out becomes today plus 90. The method writes
        /// policyEffectiveDate as MM/dd/yyyy along the way and returns the year-first form.
        /// </summary>
        private string GetEffectiveDate(string Submitted)
        {
            int maxDaysOutFromToday = 60;

            if (HO3 || HO6)
            {
                switch (state)
                {
                    case "AZ":
                    case "CA":
                    case "GA":
                    case "NV":
                        maxDaysOutFromToday = 60;
                        break;
                    case "FL":
                        maxDaysOutFromToday = 90;
                        break;
                    case "HI":
                    case "NC":
                    case "SC":
                    case "TX":
                        maxDaysOutFromToday = 120;
                        break;
                }
            }
            else if (DP3)
            {
                switch (state)
                {
                    case "CA":
                    case "NC":
                    case "TX":
                        maxDaysOutFromToday = 60;
                        break;
                    case "FL":
                        maxDaysOutFromToday = 200;
                        break;
                    case "HI":
                        maxDaysOutFromToday = 90;
                        break;
                }
            }

            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);

            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > maxDaysOutFromToday)
                policyEffectiveDate = DateTime.Now.AddDays((double)maxDaysOutFromToday).ToString("MM/dd/yyyy");
            return CF.ConvertDateFromMiddleEndianToBigEndian(policyEffectiveDate);
        }
        /// <summary>
        /// Maps a county name to a five-digit code. Unlisted names give "", which keeps the
        /// protected-subdivision check false and sends a blank county in the DP3 request.
        /// </summary>
        private string GetCounty(string Submitted)
        {
            switch (Submitted)
            {
                case "Alachua":
                    return "12001";
                case "Baker":
                    return "12003";
                case "Bay":
                    return "12005";
                case "Bradford":
                    return "12007";
                case "Brevard":
                    return "12009";
                case "Broward":
                    return "12011";
                case "Calhoun":
                    return "12013";
                case "Charlotte":
                    return "12015";
                case "Citrus":
                    return "12017";
                case "Clay":
                    return "12019";
                case "Collier":
                    return "12021";
                case "Columbia":
                    return "12023";
                case "De Soto":
                    return "12027";
                case "Dixie":
                    return "12029";
                case "Duval":
                    return "12031";
                case "Escambia":
                    return "12033";
                case "Flagler":
                    return "12035";
                case "Franklin":
                    return "12037";
                case "Gadsden":
                    return "12039";
                case "Gilchrist":
                    return "12041";
                case "Glades":
                    return "12043";
                case "Gulf":
                    return "12045";
                case "Hamilton":
                    return "12047";
                case "Hardee":
                    return "12049";
                case "Hendry":
                    return "12051";
                case "Hernando":
                    return "12053";
                case "Highlands":
                    return "12055";
                case "Hillsborough":
                    return "12057";
                case "Holmes":
                    return "12059";
                case "Indian River":
                    return "12061";
                case "Jackson":
                    return "12063";
                case "Jefferson":
                    return "12065";
                case "Lafayette":
                    return "12067";
                case "Lake":
                    return "12069";
                case "Lee":
                    return "12071";
                case "Leon":
                    return "12073";
                case "Levy":
                    return "12075";
                case "Liberty":
                    return "12077";
                case "Madison":
                    return "12079";
                case "Manatee":
                    return "12081";
                case "Marion":
                    return "12083";
                case "Martin":
                    return "12085";
                case "Miami-dade":
                    return "12086";
                case "Monroe":
                    return "12087";
                case "Nassau":
                    return "12089";
                case "Okaloosa":
                    return "12091";
                case "Okeechobee":
                    return "12093";
                case "Orange":
                    return "12095";
                case "Osceola":
                    return "12097";
                case "Palm Beach":
                    return "12099";
                case "Pasco":
                    return "12101";
                case "Pinellas":
                    return "12103";
                case "Polk":
                    return "12105";
                case "Putnam":
                    return "12107";
                case "Saint Johns":
                    return "12109";
                case "Saint Lucie":
                    return "12111";
                case "Santa Rosa":
                    return "12113";
                case "Sarasota":
                    return "12115";
                case "Seminole":
                    return "12117";
                case "Sumter":
                    return "12119";
                case "Suwannee":
                    return "12121";
                case "Taylor":
                    return "12123";
                case "Union":
                    return "12125";
                case "Volusia":
                    return "12127";
                case "Wakulla":
                    return "12129";
                case "Walton":
                    return "12131";
                case "Washington":
                    return "12133";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Florida only. The territory must be non-null, and it is left-padded to three characters,
        /// so "7" becomes "007" and "45" becomes "045"; longer values are unchanged.
        /// </summary>
        private string GetTerritory(string territory)
        {
            if (state != "FL")
                return null;

            string territory2 = territory;
            if (territory.Length == 1)
                territory2 = "00" + territory;
            else if (territory.Length == 2)
                territory2 = "0" + territory;
            else
                territory2 = territory;

            return territory2;
        }
        /// <summary>
        /// Returns the state prefix plus HO or DF; an unknown form gives "".
        /// </summary>
        private string GetLineOfBusiness(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                case "HO-6: Condo Owners Policy":
                    return state + "HO";
                case "DP-3 Dwelling Fire/Renters":
                    return state + "DF";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Sets one of the form flags. HO-6 is accepted only for condos. Other HO-6 choices become
        /// DP3 if rented, which also overwrites lineOfBusiness, or HO3 otherwise, with notes in
        /// both pqMessages and addDesc. Unknown forms default to HO3.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    HO3 = true;
                    return state + "HO3";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    HO4 = true;
                    return state + "HO4";
                case "HO-6: Condo Owners Policy":
                    if (ho.StructureType == "Condo")
                    {
                        HO6 = true;
                        return state + "HO6";
                    }
                    else
                    {
                        if (ho.UsageType == "Rental")
                        {
                            pqMessages += $"Rental {ho.StructureType} Quoted as DP3. Only Condos can be quoted as HO6.{Environment.NewLine}{Environment.NewLine}";
                            addDesc += $"Rental {ho.StructureType} Quoted as DP3. Only Condos can be quoted as HO6.";
                            DP3 = true;
                            lineOfBusiness = state + "DF";
                            return state + "DP3";
                        }
                        else
                        {
                            pqMessages += $"{ho.StructureType} Quoted as HO3. Only Condos can be quoted as HO6.{Environment.NewLine}{Environment.NewLine}";
                            addDesc += $"{ho.StructureType} Quoted as HO3. Only Condos can be quoted as HO6.";
                            HO3 = true;
                            return state + "HO3";
                        }
                    }
                        
                case "DP-3 Dwelling Fire/Renters":
                    DP3 = true;
                    return state + "DP3";
                default:
                    HO3 = true;
                    return state + "HO3";
            }
        }
        /// <summary>
        /// Builds the envelope and serializes it through the request file. The saved text is read
        /// back and returned as the payload, so what is sent is exactly what XDocument.Save wrote,
        /// declaration included.
        /// </summary>
        protected override string CreateRequestObject()
        {
            XNamespace xNs = "http://quotingservice.quoting.api.uihna.com/";
            XNamespace soapEnv = "http://schemas.xmlsoap.org/soap/envelope/";
            XNamespace xsd = "http://www.w3.org/2001/XMLSchema";
            XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";

            // Create the Quote Authentication Header with Group, Username, and Password
            XElement header = CreateQuoteAuthenticationHeader(xNs, soapEnv);

            // Build the SOAP Envelope
            XElement envelope = new XElement(soapEnv + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soap", soapEnv),
                new XAttribute(XNamespace.Xmlns + "xsi", xsi),
                new XAttribute(XNamespace.Xmlns + "xsd", xsd),
                header,
                new XElement(soapEnv + "Body",
                    new XElement(xNs + "GetQuickQuote",
                        CreateRequest())));
            // Runs before the first save, so both the file and the payload come from the cleaned
            // tree.
            RemoveBlankXMLNS(envelope);
            // XDocument.Save writes this declaration at the top of the file, so it is part of the
            // returned string.
            XDocument xDoc = new XDocument(new XDeclaration("1.0", "", null), envelope);
            xDoc.Save(requestFileName);

            string xmlString = string.Empty;
            using (StreamReader sr = new StreamReader(requestFileName))
            {
                xmlString = sr.ReadToEnd();
                sr.Close();
            }
            // The copy kept on disk has the login fields blanked; the string sent was read above.
            foreach (XElement e in xDoc.Descendants().Where(x => x.Name.LocalName == "Username" || x.Name.LocalName == "Password")) e.Value = "";
            xDoc.Save(requestFileName);

            // The file location is logged only on the master installation.
            if (QRGlobals.IsQRMaster)
                Logging.writeLog($"{CarrierName} XML file created:" + Environment.NewLine + $" File Name:  {requestFileName}", LogFileName);
            return xmlString;
        }

        /// <summary>
        /// The child elements are created without a namespace, and LINQ to XML writes such a child
        /// with xmlns="" under a namespaced parent; RemoveBlankXMLNS is applied to the envelope
        /// afterwards.
        /// </summary>
        private XElement CreateQuoteAuthenticationHeader(XNamespace xNs, XNamespace soapEnv)
        {
            return new XElement(soapEnv + "Header",
                new XElement(xNs + "QuoteAuthenticationHeader",
                    new XElement("Group", "BelmeRo"),
                    new XElement("Username", CLI.Username),
                    new XElement("Password", CLI.Password)));
        }

        /// <summary>
        /// DP3 uses its own set of elements; HO3, HO4 and HO6 all share the regular request.
        /// </summary>
        private XElement CreateRequest()
        {
            if (DP3)
                return CreateDP3Request();
            else
                return CreateRegRequest();
        }

        /// <summary>
        /// DP3 inputs, with coverage E and F sent as CoverageLLimit and CoverageMLimit. XElement
        /// writes booleans as "true" or "false" and null content as an empty element. The optional
        /// values go through CreateNodeIfNotBlank. protectionClass fills both protection-class
        /// nodes, and windSpeedDesign fills both wind-speed nodes.
        /// </summary>
        private XElement CreateDP3Request()
        {
            if (state == "NC")
            {
                // The NC DP3 request carries the gated-community answer as the last input.
                ncDP3SecureCommunity = new XElement("SecuredOrGatedCommunity", securedCommunity);
            }

            return new XElement("Request",
                new XElement("Inputs",
                    new XElement("InsuredPropertyState", ho.State),
                    new XElement("LineOfBusiness", lineOfBusiness),
                    new XElement("TypeOfPolicy", formType),
                    new XElement("InsuredFirstName", client.NameFirst),
                    new XElement("InsuredLastName", client.NameLast),
                    new XElement("InsuredPropertyAddress", ho.Address),
                    new XElement("InsuredPropertyCity", ho.City),
                    new XElement("InsuredPropertyCounty", countyCode),
                    new XElement("InsuredPropertyZip", ho.Zip),
                    new XElement("TypeOfDwelling", structureType),
                    new XElement("TotalSquareFootage", ho.SquareFeet),
                    new XElement("YearBuilt", string.Format("{0}", yearBuilt)),
                    new XElement("ProofYearBuilt", proofYearBuilt),
                    new XElement("EffectiveDate", policyEffectiveDate),
                    new XElement("PriorPolicyExpirationDate", priorPolicyExpDate),
                    new XElement("NewClosing", newPurchase),
                    CreateNodeIfNotBlank("NewClosingDate", purchaseDate),
                    new XElement("NumberOfPropertyClaims", numberOfClaims),
                    new XElement("CoverageALimit", coverageA),
                    new XElement("CoverageBLimit", coverageB),
                    new XElement("CoverageCLimit", coverageC),
                    new XElement("CoverageDLimit", coverageD),
                    new XElement("CoverageLLimit", coverageE),
                    new XElement("CoverageMLimit", coverageF),
                    new XElement("AOPDeductible", allOtherPerils),
                    CreateNodeIfNotBlank("HurricaneDeductible", hurricaneDeductible),
                    CreateNodeIfNotBlank("WindHailDeductible", windHailDeductible),
                    new XElement("PremisesLiabilityCoverage", premisesLiabilityCoverage),
                    new XElement("IncreasedOtherStructures", increasedOtherStructures),
                    CreateNodeIfNotBlank("IncreasedOtherStructuresLimit", otherStructureLimit),
                    CreateNodeIfNotBlank("IncreasedOtherStructuresDescription", otherStructureDesc),
                    CreateNodeIfNotBlank("ProtectionClass", protectionClass),
                    CreateNodeIfNotBlank("ProtectionClassProtectedSubdivision", protectionClass),
                    new XElement("BCEGGrade", bceg),
                    new XElement("DistanceToCoast", distanceToCoast),
                    CreateNodeIfNotBlank("DistanceToMajorBodyOfWater", distanceToWater),
                    new XElement("CreditHistoryDescription", creditScore),
                    new XElement("ProtectedSubdivision", protectedSubdivision),
                    CreateNodeIfNotBlank("ProtectedSubdivisionLocation", protectedSubdivisionLocation),
                    new XElement("MailingSameAsProperty", mailingSameAsProperty),
                    new XElement("InsuredMailingAddressPOBoxIndicator", mailingAddressPOBox),
                    CreateNodeIfNotBlank("InsuredMailingAddress", mailingAddress),
                    CreateNodeIfNotBlank("InsuredMailingCity", mailingCity),
                    CreateNodeIfNotBlank("InsuredMailingState", mailingState),
                    CreateNodeIfNotBlank("InsuredMailingZip", mailingZip),
                    CreateNodeIfNotBlank("InsuredMailingCountry", mailingCountry),
                    CreateNodeIfNotBlank("Territory", territory),
                    new XElement("DwellingOccupancy", occupancy),
                    new XElement("RentalProperty", rentalProperty),
                    new XElement("ConstructionType", construction),
                    CreateNodeIfNotBlank("NumberOfUnits", numOfUnits),
                    CreateNodeIfNotBlank("NumberOfUnitsFirewalls", firewallUnits),
                    new XElement("NumberOfFamilies", numOfFamilies),
                    new XElement("DistanceFireDepartment", fireStationDistance),
                    new XElement("DistanceFireHydrant", fireHydrantDistance),
                    CreateNodeIfNotBlank("Exposure", exposure),
                    new XElement("WindHailExclusion", windhailHurrExclusion),
                    new XElement("WindHailExclusionQuestion", windHailExcludedQuestion),
                    new XElement("FloorLocation", floorLocated),
                    CreateNodeIfNotBlank("MitigationAffidavit", hasMitigationAffidavit),
                    new XElement("RoofingMaterial", roofMaterial),
                    CreateNodeIfNotBlank("RoofingMaterialOther", roofMaterialDesc),
                    new XElement("RoofShape", roofShape),
                    new XElement("OpeningProtection", openingProtection),
                    CreateNodeIfNotBlank("RoofCover", roofCovering),
                    CreateNodeIfNotBlank("RoofWallConnection", roofWallConnection),
                    CreateNodeIfNotBlank("RoofDecking", roofDecking),
                    CreateNodeIfNotBlank("FBCWindSpeed", windSpeedDesign),
                    CreateNodeIfNotBlank("WindSpeedDesign", windSpeedDesign),
                    CreateNodeIfNotBlank("WindBorneDebrisRegion", wbdr),
                    CreateNodeIfNotBlank("InternalPressureDesign", internalPressureDesign),
                    CreateNodeIfNotBlank("SecondaryWaterResistance", secondaryWaterResistance),
                    new XElement("ProtectiveDeviceCredit", protectiveDevice),
                    CreateNodeIfNotBlank("ProtectiveDeviceCreditFire", fireAlarm),
                    CreateNodeIfNotBlank("ProtectiveDeviceCreditSprinkler", sprinklerSystem),
                    CreateNodeIfNotBlank("LossAssessment", lossAssessment),
                    CreateNodeIfNotBlank("LossAssessmentLimit", lossAssessmentAmount),
                    CreateNodeIfNotBlank("LossAssessmentLiability", (bool?)lossAssessmentLiability),
                    CreateNodeIfNotBlank("LossAssessmentLiabilityLimit", lossAssessmentLiabilityAmount),
                    CreateNodeIfNotBlank("LimitedScreenEnclosure", screenedCoverage),
                    CreateNodeIfNotBlank("LimitedScreenEnclosureLimit", screenedCoverageAmount),
                    CreateNodeIfNotBlank("SinkholeLossCoverage", sinkhole),
                    CreateNodeIfNotBlank("SinkholeLossCoverageLimit", sinkholeDeductible),
                    new XElement("FungiIncreasedAmountCoverage", fungusMoldCoverage),
                    new XElement("FungiIncreasedAmountCoverageLimit", fungusMoldAmount),
                    new XElement("WaterBackupSumpOverflow", ho.WaterBackup),
                    new XElement("EquipmentBreakdown", ho.EquipmentBreakdown),
                    CreateNodeIfNotBlank("LapseInCoverageQuestion", lapseInCoverage),
                    new XElement("NumberUNAYears", UNAInsuredYears),
                    new XElement("NumberOfStories", stories),
                    new XElement("DateOfAffidavit", dateOfAffidavit),
                    new XElement("AffidavitFormEdition", affidavitFormEdition),
                    new XElement("FloodCoverage", floodCoverage),
                    new XElement("PostFirmOverride", postFirmOverride),
                    CreateNodeIfNotBlank("ConstructionTypeSecondFloor", construction2ndFloor),
                    new XElement("WoodburningStove", woodBurningStove),
                    ncDP3SecureCommunity));
        }

        /// <summary>
        /// Inputs for the HO forms. Disclaimer is always sent as true, and
        /// OrderInsuranceScoreReport, ScheduledPersonalProperty, IncreasedSpecialLimitsLiability
        /// and GolfCartPhysicalDamage always as false. securedCommunity fills both community nodes,
        /// and the county goes out as the raw name.
        /// </summary>
        private XElement CreateRegRequest()
        {
            return new XElement("Request",
                new XElement("Inputs",
                    new XElement("InsuredBirthDate", dateOfBirth),
                    new XElement("InsuredEmailAddress", emailAddress),
                    new XElement("InsuredFirstName", client.NameFirst),
                    new XElement("InsuredLastName", client.NameLast),
                    new XElement("InsuredPropertyAddress", ho.Address),
                    new XElement("InsuredPropertyCity", ho.City),
                    new XElement("InsuredPropertyZip", ho.Zip),
                    new XElement("InsuredPropertyCounty", ho.County),
                    new XElement("InsuredPropertyState", ho.State),
                    new XElement("MailingSameAsProperty", mailingSameAsProperty),
                    new XElement("InsuredMailingAddressPOBoxIndicator", mailingAddressPOBox),
                    CreateNodeIfNotBlank("InsuredMailingAddress", mailingAddress),
                    CreateNodeIfNotBlank("InsuredMailingCity", mailingCity),
                    CreateNodeIfNotBlank("InsuredMailingState", mailingState),
                    CreateNodeIfNotBlank("InsuredMailingZip", mailingZip),
                    CreateNodeIfNotBlank("InsuredMailingCountry", mailingCountry),
                    new XElement("LineOfBusiness", lineOfBusiness),
                    new XElement("TypeOfPolicy", formType),
                    new XElement("DwellingOccupancy", occupancy),
                    new XElement("TypeOfDwelling", structureType),
                    new XElement("TotalSquareFootage", ho.SquareFeet),
                    new XElement("YearBuilt", string.Format("{0}", yearBuilt)),
                    CreateNodeIfNotBlank("ProtectionClass", protectionClass),
                    new XElement("BCEGGrade", bceg),
                    new XElement("ConstructionType", construction),
                    new XElement("MatureHomeownerDiscount", seniorDiscount),
                    new XElement("NumberOfPropertyClaims", numberOfClaims),
                    new XElement("NumberOfStories", stories),
                    new XElement("ConstructionTypeSecondFloor", construction2ndFloor),
                    new XElement("RoofingMaterial", roofMaterial),
                    CreateNodeIfNotBlank("RoofingMaterialOther", roofMaterialDesc),
                    new XElement("RoofShape", roofShape),
                    CreateNodeIfNotBlank("RoofWallConnection", roofWallConnection),
                    CreateNodeIfNotBlank("RoofDecking", roofDecking),
                    CreateNodeIfNotBlank("RoofCover", roofCovering),
                    CreateNodeIfNotBlank("FBCWindSpeed", windSpeedDesign),
                    CreateNodeIfNotBlank("WindSpeedDesign", windSpeedDesign),
                    CreateNodeIfNotBlank("InternalPressureDesign", internalPressureDesign),
                    CreateNodeIfNotBlank("SecondaryWaterResistance", secondaryWaterResistance),
                    CreateNodeIfNotBlank("WindBorneDebrisRegion", wbdr),
                    CreateNodeIfNotBlank("NumberOfUnitsFirewalls", firewallUnits),
                    new XElement("ProtectiveDeviceCredit", protectiveDevice),
                    CreateNodeIfNotBlank("ProtectiveDeviceCreditBurglar", burglarAlarm),
                    CreateNodeIfNotBlank("ProtectiveDeviceCreditFire", fireAlarm),
                    CreateNodeIfNotBlank("ProtectiveDeviceCreditSprinkler", sprinklerSystem),
                    CreateNodeIfNotBlank("ProtectiveDeviceCreditCombination", protectiveDeviceCreditCombination),
                    CreateNodeIfNotBlank("ProtectiveDevice", protDevices),
                    CreateNodeIfNotBlank("SinkholeLossCoverage", sinkhole),
                    new XElement("WindHailExclusion", windhailHurrExclusion),
                    new XElement("WindHailExclusionQuestion", windHailExcludedQuestion),
                    new XElement("DistanceFireDepartment", fireStationDistance),
                    new XElement("DistanceFireHydrant", fireHydrantDistance),
                    CreateNodeIfNotBlank("MitigationAffidavit", hasMitigationAffidavit),
                    CreateNodeIfNotBlank("AffidavitFormEdition", affidavitFormEdition),
                    new XElement("OpeningProtection", openingProtection),
                    new XElement("SecuredCommunityProfessionalManagement", securedCommunity),
                    new XElement("SecuredOrGatedCommunity", securedCommunity),
                    new XElement("MonthsOfConsecutiveUnoccupancy", monthsUnoccupied),
                    new XElement("NumberUNAYears", UNAInsuredYears),
                    new XElement("PersonalPropertyExclusion", personalPropertyExclusion),
                    new XElement("Disclaimer", true),
                    new XElement("NewClosing", newPurchase),
                    new XElement("OrderInsuranceScoreReport", false),
                    new XElement("CreditHistoryDescription", creditScore),
                    new XElement("FirstTimeDeeded", firstTimeDeeded),
                    new XElement("FirstTimeDeededWarranty", firstTimeDeededWarranty),
                    new XElement("PreferredBuilderCredit", accreditedBuilder),
                    CreateNodeIfNotBlank("PreferredBuilder", accreditedBuilderName),
                    new XElement("EffectiveDate", policyEffectiveDate),
                    new XElement("CoverageALimit", coverageA),
                    new XElement("CoverageBLimit", coverageB),
                    new XElement("CoverageCLimit", coverageC),
                    new XElement("CoverageDLimit", coverageD),
                    new XElement("CoverageELimit", coverageE),
                    new XElement("CoverageFLimit", coverageF),
                    new XElement("AOPDeductible", allOtherPerils),
                    CreateNodeIfNotBlank("HurricaneDeductible", hurricaneDeductible),
                    CreateNodeIfNotBlank("WindHailDeductible", windHailDeductible),
                    CreateNodeIfNotBlank("IncreasedOtherStructures", increasedOtherStructures),
                    CreateNodeIfNotBlank("IncreasedOtherStructuresLimit", otherStructureLimit),
                    CreateNodeIfNotBlank("IncreasedOtherStructuresDescription", otherStructureDesc),
                    CreateNodeIfNotBlank("UNAAdvantage", hasUNAAdvantage),
                    CreateNodeIfNotBlank("LossAssessment", lossAssessment),
                    CreateNodeIfNotBlank("LossAssessmentLimit", lossAssessmentAmount),
                    CreateNodeIfNotBlank("OrdinanceLawIncrease", ordinanceLawIncrease),
                    CreateNodeIfNotBlank("PersonalInjury", personalInjury),
                    new XElement("CoverageALimitAdditional", increaseCoverageALimit),
                    new XElement("WaterBackupSumpOverflow", hasWaterBackup),
                    new XElement("WaterBackupSumpOverflowLimit", waterBackupLimit),
                    new XElement("ReplacementCostPersonalProperty", personalPropertyReplacementCost),
                    new XElement("ScheduledPersonalProperty", false),
                    new XElement("IncreasedSpecialLimitsLiability", false),
                    new XElement("EquipmentBreakdown", ho.EquipmentBreakdown),
                    new XElement("FungiIncreasedAmountCoverage", fungusMoldCoverage),
                    new XElement("FungiIncreasedAmountCoverageLimit", fungusMoldAmount),
                    CreateNodeIfNotBlank("AnimalLiability", animalLiability),
                    CreateNodeIfNotBlank("AnimalLiabilityLimit", animalLiabilityLimit),
                    new XElement("GolfCartPhysicalDamage", false),
                    new XElement("IdentityTheftExpense", ho.IdentityTheft),
                    CreateNodeIfNotBlank("RefrigeratedPersonalProperty", refrigeratedContents),
                    CreateNodeIfNotBlank("LimitedScreenEnclosure", screenedCoverage),
                    CreateNodeIfNotBlank("LimitedScreenEnclosureLimit", screenedCoverageAmount),
                    new XElement("CoverageALimitAdditional", ho.IncreaseReplacementCostOnDwelling),
                    CreateNodeIfNotBlank("WaterDamageExclusion", waterDamageExclusion),
                    CreateNodeIfNotBlank("LimitedWaterDamageCoverage", limitedWaterDamage),
                    CreateNodeIfNotBlank("ActualCashValueHoldbackWind", hasACVRoof),
                    CreateNodeIfNotBlank("TrustEndorsement", trustEndorsement),
                    CreateNodeIfNotBlank("TrustCountQuickQuote", trustCountQuick)
                    ));
        }

        /// <summary>
        /// Credentials travel in the SOAP header, so no token is used.
        /// </summary>
        protected override string GetToken()
        {
            return "";
        }

        /// <summary>
        /// Builds a client for the endpoint that GetSubmitURL picks on each call.
        /// </summary>
        protected override RestClient CreateRestClient()
        {
            RestClient restClient = new RestClient(GetSubmitURL());
            restClient.AddHandler("text/xml", () => new RestSharp.Serialization.Json.JsonDeserializer());
            return restClient;
        }

        /// <summary>
        /// Sends the SOAP text as the raw POST body. RestSharp uses a body parameter's name as its
        /// content type.
        /// </summary>
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest restRequest = new RestRequest();
            restRequest.Method = Method.POST;
            restRequest.AddParameter("text/xml; charftrans=utf-8", requestObject, ParameterType.RequestBody);
            return restRequest;
        }

        /// <summary>
        /// Returned limits override the values that were sent, with ".0" removed, so "250000.0"
        /// becomes "250000"; a missing limit falls back to the sent value. Storm deductibles follow
        /// the first deductible kind present, and Georgia wind/hail reads the returned hurricane
        /// selection. Every deductible goes through DeductibleFormatter at the end.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            if (!string.IsNullOrWhiteSpace(pqCoverageA))
                PQ.CoverageA = pqCoverageA.Replace(".0", "");
            else
                PQ.CoverageA = coverageA.ToString();
            if (!string.IsNullOrWhiteSpace(pqCoverageB))
                PQ.CoverageB = pqCoverageB.Replace(".0", "");
            else
                PQ.CoverageB = coverageB.ToString();
            if (!string.IsNullOrWhiteSpace(pqCoverageC))
                PQ.CoverageC = pqCoverageC.Replace(".0", "");
            else
                PQ.CoverageC = coverageC.ToString();
            if (!string.IsNullOrWhiteSpace(pqCoverageD))
                PQ.CoverageD = pqCoverageD.Replace(".0", "");
            else
                PQ.CoverageD = coverageD.ToString();
            if (!string.IsNullOrWhiteSpace(pqCoverageE))
                PQ.CoverageE = pqCoverageE.Replace(".0", "");
            else
                PQ.CoverageE = coverageE.ToString();
            if (!string.IsNullOrWhiteSpace(pqCoverageF))
                PQ.CoverageF = pqCoverageF.Replace(".0", "");
            else
                PQ.CoverageF = coverageF.ToString();
            if (ho.HasHurricaneDeductible)
            {
                if (ho.HurricaneDeductible == "Excluded")
                    PQ.HurricaneDeductible = "Excluded";
                else
                {
                    if (!string.IsNullOrWhiteSpace(pqHurricane))
                        PQ.HurricaneDeductible = pqHurricane;
                    else
                        PQ.HurricaneDeductible = CF.GetNumbersOnly(ho.HurricaneDeductible);
                }
            }
            else if (ho.HasWindHailDeductible)
            {
                if (ho.WindHailDeductible == "Excluded")
                    PQ.WindHailDeductible = "Excluded";
                else
                {
                    if (state == "GA")
                    {
                        if (!string.IsNullOrWhiteSpace(pqHurricane))
                            PQ.WindHailDeductible = pqHurricane;
                        else
                            PQ.WindHailDeductible = CF.GetNumbersOnly(ho.WindHailDeductible);
                    }
                    else
                    {
                        PQ.WindHailDeductible = CF.GetNumbersOnly(ho.WindHailDeductible);
                    }
                }
            }
            else if (ho.HasNamedStormDeductible)
            {
                if (ho.NamedStormDeductible == "Excluded")
                    PQ.NamedStormDeductible = "Excluded";
                else
                {
                    PQ.NamedStormDeductible = CF.GetNumbersOnly(ho.NamedStormDeductible);
                }
            }
            if (!string.IsNullOrWhiteSpace(pqAOP))
                PQ.AllOtherPerils = pqAOP;
            else
                PQ.AllOtherPerils = CF.GetNumbersOnly(ho.AllOtherPerilsDeductible);
            // Only HO3 and DP3 report ordinance or law: 50% when it was increased and 25%
            // otherwise.
            if (HO3 || DP3)
            {
                if (ordinanceLawIncrease == true)
                    PQ.AdditionalLawOrdinance = "50%";
                else
                    PQ.AdditionalLawOrdinance = "25%";
            }
            PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            if (!string.IsNullOrWhiteSpace(PQ.HurricaneDeductible))
                PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
            if (!string.IsNullOrWhiteSpace(PQ.WindHailDeductible))
                PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
            if (!string.IsNullOrWhiteSpace(PQ.NamedStormDeductible))
                PQ.NamedStormDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.NamedStormDeductible);
        }

        /// <summary>
        /// Null when the default isn't configured, which GetUNAAdvantage treats as false.
        /// </summary>
        protected override void GetDefaults()
        {
            unaAdvantageDefault = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "UniversalNAAdvantageEndorsement")?.DefaultValue;
        }

        /// <summary>
        /// A blank reply, a gateway timeout and unparsable XML each give a zero quote with valid
        /// set to false. A parsed reply that isn't "Completed" either arranges a requote or records
        /// an error. Otherwise the premium, quote number, URL, limits and messages are read, and a
        /// quote is made if a premium came back, a zero quote if not.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            if (string.IsNullOrWhiteSpace(rContent))
            {
                Logging.writeLog("API response was blank", LogFileName);
                CreateZeroQuote("VIP returned no response, please try again later", "", "", "");
                valid = false;
                result = "No Response";
            }
            else if (rContent?.Contains("Gateway Time-out") ?? false)
            {
                Logging.writeLog("API response has a Gateway Time-out", LogFileName);
                CreateZeroQuote("VIP response has a Gateway Time-out. Try running quote again.", "", "", "");
                valid = false;
                result = "Gateway Timeout";
            }
            else
            {
                XDocument htmlResult = new XDocument();
                try
                {
                    htmlResult = XDocument.Parse(rContent);
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error while parsing the response: " + e.Message, LogFileName);
                    CreateZeroQuote("There was an unexpected error reading the VIP response.", "", "", "");
                    valid = false;
                    result = "Error";
                    return;
                }
                List<string> messages = new List<string>();

                try
                {
                    // The first Status element anywhere in the reply, by document order, decides.
                    status = htmlResult?.Descendants()?.Where(p => p?.Name?.LocalName == "Status")?.FirstOrDefault()?.Value;
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error Getting Status:  " + e.Message, LogFileName);
                }

                // An exception in this block is logged, and parsing then continues to the premium
                // reads below.
                if (status != "Completed")
                {
                    try
                    {
                        messages = htmlResult?.Descendants()?.Where(p => p?.Name?.LocalName == "Summary")?.Select(x => x?.Value)?.ToList();
                        // Returning here leaves result unset; PerformWebService runs the requote
                        // after the base call returns.
                        if (CheckForRequote(messages))
                        {
                            return;
                        }
                        GetErrorMessage(htmlResult);
                        return;
                    }
                    catch (Exception e)
                    {
                        Logging.writeLog("Error Getting Error Details:  " + e.Message, LogFileName);
                    }
                }

                try
                {
                    // There is no ?. after FirstOrDefault, so a missing TotalPremium throws. The
                    // exception is caught and logged, theQuote stays unset, and the zero-quote
                    // branch below runs.
                    theQuote = htmlResult?.Descendants()?.Where(p => p?.Name?.LocalName == "TotalPremium").FirstOrDefault().Value;
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error Getting Premium:  " + e.Message, LogFileName);
                }
                try
                {
                    pid = htmlResult?.Descendants()?.Where(p => p?.Name?.LocalName == "QuoteNumber")?.FirstOrDefault()?.Value;
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error Getting Policy Id:  " + e.Message, LogFileName);
                }
                try
                {
                    quoteUrl = htmlResult?.Descendants()?.Where(p => p?.Name?.LocalName == "AppUrl")?.FirstOrDefault()?.Value;
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error Getting Quote URL:  " + e.Message, LogFileName);
                }

                // Takes the first Limit under each named coverage. DP3 doesn't read E and F, so
                // GetCurrentCoverages falls back to the sent values. Any exception is swallowed
                // and leaves the remaining pq values null.
                try
                {
                    pqCoverageA = htmlResult?.Descendants()?.Where(p => p?.Name?.LocalName == "CoverageA")?.Descendants()?.Where(x => x?.Name?.LocalName == "Limit")?.FirstOrDefault()?.Value;
                    pqCoverageB = htmlResult?.Descendants()?.Where(p => p?.Name?.LocalName == "CoverageB")?.Descendants()?.Where(x => x?.Name?.LocalName == "Limit")?.FirstOrDefault()?.Value;
                    pqCoverageC = htmlResult?.Descendants()?.Where(p => p?.Name?.LocalName == "CoverageC")?.Descendants()?.Where(x => x?.Name?.LocalName == "Limit")?.FirstOrDefault()?.Value;
                    pqCoverageD = htmlResult?.Descendants()?.Where(p => p?.Name?.LocalName == "CoverageD")?.Descendants()?.Where(x => x?.Name?.LocalName == "Limit")?.FirstOrDefault()?.Value;
                    if (!DP3)
                    {
                        pqCoverageE = htmlResult?.Descendants()?.Where(p => p?.Name?.LocalName == "CoverageE")?.Descendants()?.Where(x => x?.Name?.LocalName == "Limit")?.FirstOrDefault()?.Value;
                        pqCoverageF = htmlResult?.Descendants()?.Where(p => p?.Name?.LocalName == "CoverageF")?.Descendants()?.Where(x => x?.Name?.LocalName == "Limit")?.FirstOrDefault()?.Value;
                    }
                    pqAOP = htmlResult?.Descendants()?.Where(p => p?.Name?.LocalName == "AOP")?.Descendants()?.Where(x => x?.Name?.LocalName == "SelectedText")?.FirstOrDefault()?.Value;
                    pqHurricane = htmlResult?.Descendants()?.Where(p => p?.Name?.LocalName == "Hurricane")?.Descendants()?.Where(x => x?.Name?.LocalName == "SelectedText")?.FirstOrDefault()?.Value;
                }
                catch
                { }
                messages = htmlResult?.Descendants()?.Where(p => p?.Name?.LocalName == "Summary")?.Select(x => x?.Value)?.ToList();
                // Every summary line is appended to pqMessages, and the closed-location message is
                // also noted in addDesc.
                if (messages.Any(x => !string.IsNullOrWhiteSpace(x)))
                {
                    pqMessages = pqMessages + string.Join("\r\n", messages) + Environment.NewLine + Environment.NewLine;
                    if (messages.Any(x => x.ToLower().Contains("location is closed for quoting and submission of new business")))
                        addDesc += "Location is closed for new business.";
                }
                // quoteText may already hold error text from earlier handling, which is kept in
                // preference to the generic message.
                if (string.IsNullOrWhiteSpace(theQuote))
                {
                    if (string.IsNullOrWhiteSpace(quoteText))
                        quoteText = "No premium returned from carrier's VIP. Check messages for VIP response.";
                    CreateZeroQuote(quoteText, pid, pqMessages, "");
                    valid = false;
                    result = quoteText;
                }
                else
                {
                    // The returned coverages are copied onto PQ before CreateQuote runs.
                    GetCurrentCoverages();
                    PQ.PolicyId = pid;
                    PQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote);
                    PQ.urlQuote = quoteUrl;

                    CreateQuote();
                    result = theQuote;
                }
            }
        }

        /// <summary>
        /// Only the "unable to create any quote offerings" message can trigger a requote. Passing
        /// requoteWithoutWindMit as isRequote makes this return false once one requote has been set
        /// up.
        /// </summary>
        private bool CheckForRequote(List<string> messages)
        {
            if (messages.Any(x => !string.IsNullOrWhiteSpace(x)))
            {
                if (ShouldRequoteWithoutWindMit(messages, "unable to create any quote offerings", requoteWithoutWindMit))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// With an affidavit on file, it drops the affidavit, sets the requote flag and adds notes.
        /// Without one, it makes a zero quote and returns false, after which ParseForCarrierResults
        /// goes on to GetErrorMessage.
        /// </summary>
        private bool ShouldRequoteWithoutWindMit(List<string> messages, string match, bool isRequote = false)
        {
            if (ShouldRequote(messages, match, isRequote))
            {
                if (hasMitigationAffidavit == true)
                {
                    requoteWithoutWindMit = true;
                    hasMitigationAffidavit = false;
                    addDesc += "Wind Mitigation Affidavit not included.";
                    pqMessages = pqMessages + Environment.NewLine + Environment.NewLine +
                        "Carrier was unable to provide a quote when Wind Mitigation Affidavit was included, requoted without it to complete quote, please complete Wind Mitigation information in the site." + Environment.NewLine + Environment.NewLine;
                    return true;
                }
                else
                {
                    CreateZeroQuote("Carrier was unable to provide a quote, check quote messages", "", "", "");
                    pqMessages += "Carrier was unable to create any quote offerings, most likely due to risk located in a split territory. Please contact BelmeRo Support.";
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Each message is lowercased, so match must be given in lowercase. An active requote makes
        /// the result false.
        /// </summary>
        private bool ShouldRequote(List<string> messages, string match, bool isRequote = false)
        {
            return messages.Any(x => x.ToLower().Contains(match)) && !isRequote;
        }

        /// <summary>
        /// A SOAP Fault uses its Reason text. Otherwise the first Summary is translated, and both
        /// paths add the text to pqMessages and make a zero quote.
        /// </summary>
        private void GetErrorMessage(XDocument xmlResponse)
        {
            if (xmlResponse?.Descendants()?.Where(p => p?.Name?.LocalName == "Fault")?.Count() > 0)
            {
                quoteText = xmlResponse?.Descendants()?.Where(p => p?.Name?.LocalName == "Reason").FirstOrDefault().Value;
                pqMessages = pqMessages + quoteText + "\r\n\r\n";
                CreateZeroQuote("Error getting quote, verify XML response.", "", pqMessages, "");
            }
            else
            {
                quoteText = TranslateErrorMessage(xmlResponse?.Descendants()?.Where(p => p?.Name?.LocalName == "Summary")?.FirstOrDefault()?.Value);
                pqMessages = pqMessages + quoteText + "\r\n\r\n";
                CreateZeroQuote(quoteText, "", pqMessages, "");
            }
        }

        /// <summary>
        /// Logs the raw text first. Authentication and offering errors get fixed replacements. The
        /// year-built check ignores case, and the carrier's phrase is replaced with a message
        /// naming yearBuilt; errMsg is used alone only if that result is blank. Other errors,
        /// including null, pass through unchanged.
        /// </summary>
        private string TranslateErrorMessage(string error)
        {
            Logging.writeLog(error, LogFileName);
            string msg = "";
            if (error?.Contains("Unable to authenticate") ?? false)
                msg = "Login credentials are invalid. Please confirm credentials are correct in site manager and quote again.";
            else if (error?.Contains("Unable to create any quote offerings") ?? false)
                msg = "Unable to create any quote offerings";
            else if (error?.ToLower()?.Contains("yearbuiltentered : quote not available for this year of construction") ?? false)
            {
                string errMsg = $"Quote isn't available for this year of construction ({yearBuilt}). This may be effected by the carriers underwriting guidelines. Please verify.";
                try
                {
                    msg = error?.Replace("YearBuiltEntered : Quote not available for this year of construction", errMsg);
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error while trying to replace error message: " + e.Message, LogFileName);
                }
                if (string.IsNullOrWhiteSpace(msg))
                    msg = errMsg;
            }
            else
                msg = error;
            return msg;
        }
    }
}
