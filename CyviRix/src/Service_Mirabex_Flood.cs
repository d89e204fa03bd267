/*
 * Quotes flood insurance through one carrier's JSON web API for three products: a private product,
 * NFIP and a third product. The product is chosen once in the constructor from the carrier string
 * and held in quoteType. CarrierSpecificTranslator reads the client, ho and flood records into
 * many private fields, writing codes specific to each product, and CreateRequestObject packs those
 * fields into one of three request shapes and serializes them. GetToken reads the staging flag and
 * host names the translator sets, and it supplies the uuid for the request body and the token for
 * the bearer header, so the translator must run first and GetToken must run before the request is
 * built and sent. ParseForStandardErrors screens transport and HTTP status failures, while
 * ParseForCarrierResults checks the body for carrier errors, picks the option matching the
 * requested deductible and fills FQ or makes a zero quote. All these steps share state through
 * instance fields, so the order of calls matters.
 */
namespace CyviRix
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using RestSharp;
    using CyviRix.EllaNia;
    using CyviRix.Automation;

    using Newtonsoft.Json.Serialization;
    using CyviRix.Mirabex;
    using CyviRix.Mirabex.MirabexPrivate;
    using CyviRix.Mirabex.MirabexNFIP;
    using CyviRix.Mirabex.MirabexHiscox;
    using System.Text.Json;
    using System.Reflection.Emit;

    /// <summary>
    /// Fills the override points of ServiceFloodCarrier. The inherited members client, ho, flood,
    /// CLI, FQ, fqMessages, result, valid and LogFileName are read or written by the steps here,
    /// and CreateZeroQuote and CreateQuote record the outcome of a run.
    /// </summary>
    class Service_Mirabex_Flood : ServiceFloodCarrier
    {
        /// <summary>
        /// The types of submissions this can provide.
        /// </summary>
        [Flags] private enum MirabexFloodQuoteType : byte
        {
            None = 0b_0000_0000,
            /// <summary>
            /// The constructor's type lookup only yields one of the three single flags, and every
            /// switch and comparison in this class tests single values. None or a combined value
            /// would therefore fall into the switches' default branches and skip every product
            /// block in the translator.
            /// </summary>
            NFIP = 0b_0000_0010,
            Private = 0b_0000_0100,
            Hiscox = 0b_0000_1000,
        }

        /// <summary>
        /// Starts from the constructor's staging argument and can be forced on by
        /// CarrierSpecificTranslator for the test login. It decides the host names, where GetToken
        /// gets the uuid from, and the host of the link GetQuoteURL builds.
        /// </summary>
        private bool stagingEnviornment { get; set; }
        private bool requoting { get; set; }

        /// <summary>
        /// Root of the version-one API, set by CarrierSpecificTranslator. GetTokenURL always builds
        /// on it, and GetSubmitURL uses it only for the private product.
        /// </summary>
        private string apiHostNamev1 { get; set; }
        /// <summary>
        /// Root of the version-two API. NFIP, the third product and any unmatched quote type submit
        /// here.
        /// </summary>
        private string apiHostNamev2 { get; set; }
        /// <summary>
        /// Copied from CLI.AgencyId in GetToken. When it is non-blank, the token request sends it
        /// alone; otherwise CLI's username and password are sent instead.
        /// </summary>
        private string agencyToken { get; set; }
        /// <summary>
        /// Sent as VendorUUID in all three request shapes. GetToken sets it, so a request built
        /// before GetToken carries null, as does one built after GetToken found no six-entry
        /// credential list outside staging.
        /// </summary>
        private string uuid { get; set; }
        /// <summary>
        /// Parsed from the token response's "token" property and sent as the bearer credential by
        /// CreateRestRequest. It keeps its previous value, null at first, when the token call or
        /// the parse fails.
        /// </summary>
        private string token { get; set; }

        #region Request Response Properties
        /// <summary>
        /// Decided once in the constructor and read by nearly every method. It selects the
        /// endpoint, the carrier name and id, the code set each translation uses, the request shape
        /// and the response parser.
        /// </summary>
        private MirabexFloodQuoteType quoteType { get; set; }
        private int? agentNumber { get; set; }
        /// <summary>
        /// Loaded only for mobile-home forms or structures. Only the NFIP block reads it, and there
        /// a blank serial number ends the translation.
        /// </summary>
        private MobileHome mh { get; set; }
        /// <summary>
        /// Null until a response or an error check sets it. After that it feeds the quote link,
        /// zero quotes, the options saved on ho, and the quote or policy number of any later
        /// request built by this instance.
        /// </summary>
        private string quoteNumber { get; set; }
        /// <summary>
        /// Set from the response (Drpid, Tdrpid or DrpId, depending on the product). It is stored
        /// on ho by SetHoOptions and sent back in later requests from this instance.
        /// </summary>
        private string drpId { get; set; }
        private string optionName { get; set; }
        /// <summary>
        /// The selected option's total premium as text. For the third product a blank value here
        /// counts as no premium.
        /// </summary>
        private string premium { get; set; }
        /// <summary>
        /// The deductible of the selected option as the carrier reports it. This can differ from
        /// the requested deductible when no option matched, and it is the value FQ reports.
        /// </summary>
        private string deductibleResponse { get; set; }
        /// <summary>
        /// Building amount reported on FQ. It comes from the response coverages for the private and
        /// third products, and from the capped requested buildingCoverage for NFIP.
        /// </summary>
        private string covA { get; set; }
        private string covC { get; set; }
        /// <summary>
        /// The last serialized request body. CreateRequestObject returns it and writes it to
        /// requestFileName when QRGlobals.IsQRMaster is set.
        /// </summary>
        private string requestObjectString { get; set; }
        /// <summary>
        /// Carrier error text shown in zero quotes. Some branches replace it and others append to
        /// it, so text from an earlier check on the same instance can carry over.
        /// </summary>
        private string errorMessages { get; set; }
        private string effectiveDate { get; set; }
        private string applicantType { get; set; }
        /// <summary>
        /// True when client.EntityType contains "Individual". It gates businessName and sets
        /// businessNameIndicator to its inverse.
        /// </summary>
        private bool isIndividual { get; set; }
        private string businessNameIndicator { get; set; }
        private string firstName1 { get; set; }
        private string lastName1 { get; set; }
        private string firstName2 { get; set; }
        private string lastName2 { get; set; }
        private string email { get; set; }
        private string businessName { get; set; }
        private string businessName2 { get; set; }
        /// <summary>
        /// Y when the client and property street lines match ignoring case, otherwise N.
        /// SetAddressInformation builds a separate property address only for N.
        /// </summary>
        private string mailingAddressSameAsProperty { get; set; }
        private string address1 { get; set; }
        private string address2 { get; set; }
        private string city { get; set; }
        private string state { get; set; }
        private string zip { get; set; }
        /// <summary>
        /// Whole dollars after non-digits are stripped. The NFIP path caps it at
        /// buildingCoverageMaxNFIP before it is sent or reported.
        /// </summary>
        private int buildingCoverage { get; set; }
        private int? coverageB { get; set; }
        private int contentsCoverage { get; set; }
        private int? coverageD { get; set; }
        private int? coverageF { get; set; }
        /// <summary>
        /// Holds the NFIP codes N, C or B, or the third product's Yes or No. It stays null for the
        /// private product, because SetBasementEnclosure writes it only for the other two.
        /// </summary>
        private string basementEnclosure { get; set; }
        private string finishedBasement { get; set; }
        /// <summary>
        /// One field with three code sets: letters for the private product, digit strings for NFIP
        /// and words for the third product. Later checks such as foundationType == "A" or == "1"
        /// assume the matching product.
        /// </summary>
        private string foundationType { get; set; }
        /// <summary>
        /// Integer floor count used by the NFIP request and the third product's primary mods. The
        /// private product uses numberOfFloorsPrivate instead.
        /// </summary>
        private int numOfFloors { get; set; }
        /// <summary>
        /// The code set differs by product: single digits for private, 11 to 16 for NFIP, and words
        /// for the third product. GetNumberOfUnits and GetFloorOfUnit branch on the NFIP codes.
        /// </summary>
        private string occupancyType { get; set; }
        private int yearBuilt { get; set; }
        private int squareFootage { get; set; }
        private string constructionType { get; set; }
        /// <summary>
        /// Translated by GetFloodZone, then replaced by CheckAndSetFZDInformation for NFIP. The
        /// final value is sent in the request and reported on FQ.
        /// </summary>
        private string floodZone { get; set; }
        /// <summary>
        /// The requested deductible in whole dollars. It is sent in the request and compared
        /// against each returned option to choose one.
        /// </summary>
        private int deductible { get; set; }
        private string nfipPolicyNumber { get; set; }
        private string nfipDrpId { get; set; }
        /// <summary>
        /// Y when the home is under construction or renovation. It goes into the private
        /// underwriting, the NFIP request and the third product's data part.
        /// </summary>
        private string underConstruction { get; set; }
        private string buildingOverWater { get; set; }
        /// <summary>
        /// Y for mobile-home forms or a structure type containing "Mobile Home". It is separate
        /// from mh, which holds the detail record.
        /// </summary>
        private string mobileHome { get; set; }
        /// <summary>
        /// NFIP gets C or A and the third product gets words. The private product leaves it null.
        /// </summary>
        private string usageType { get; set; }
        private string condoUnit { get; set; }

        //Mirabex Flood Private Quote Properties
        private PrivateRequest privateQuoteRequest { get; set; }
        private PrivateAddress propertyAddressPrivate { get; set; }
        private PrivateAddress mailingAddressPrivate { get; set; }
        /// <summary>
        /// Phone digits as a number for the private request. ConvertStringToLong yields 0 when the
        /// digits cannot be parsed.
        /// </summary>
        private long? phonePrivate { get; set; }
        /// <summary>
        /// A code from 1 to 5 set by SetLowestFloorElevation. It depends on foundationType being
        /// set first.
        /// </summary>
        private string firstFloorElevationPrivate { get; set; }
        private string basementCoverageEndorsementPrivate { get; set; }
        private string numberOfFloorsPrivate { get; set; }
        private string buildingUsagePrivate { get; set; }
        private string buildingPurposePrivate { get; set; }
        /// <summary>
        /// Y only for the loan-closing waiting period. Besides being sent, it controls the
        /// seven-day minimum in GetEffectiveDate.
        /// </summary>
        private string loanClosingPrivate { get; set; }
        /// <summary>
        /// Coverage A and C entries, plus any of B, D and F that ho supplied.
        /// </summary>
        private PrivateCoverage[] coveragesPrivate { get; set; }
        private string priorLossesPrivate { get; set; }
        /// <summary>
        /// Built from the Y/N underwriting fields once all of them have been computed.
        /// </summary>
        private PrivateUnderwriting underwritingPrivate { get; set; }
        private string dwellingisContainerPrivate { get; set; }
        private string isSingleCondoUnitOrApartmentPrivate { get; set; }
        private string isInsuredsPrincipleResidencePrivate { get; set; }
        private string isAnyPortionCommercialPrivate { get; set; }
        private string windstormPolicyInPlacePrivate { get; set; }


        //Mirabex Flood NFIP Quote Properties
        private NFIPRequest nfipQuoteRequest { get; set; }
        private string agentNumberNfip { get; set; }
        /// <summary>
        /// Phone digits kept as text for the NFIP request.
        /// </summary>
        private string phoneNfip { get; set; }
        /// <summary>
        /// Copied into both NFIP addresses, so it must be set before SetAddressInformation runs.
        /// </summary>
        private string countryNfip { get; set; }
        private double? lowestFloorElevationNfip { get; set; }
        private string priorClaimsNfip { get; set; }
        private NFIPQuoteAddress propertyAddressNfip { get; set; }
        private NFIPQuoteAddress mailingAddressNfip { get; set; }
        /// <summary>
        /// Numeric waiting-period code from SetWaitingPeriod: 1, 3 or 4.
        /// </summary>
        private int waitingPeriodNfip { get; set; }
        private string existingNfipPolicyNfip { get; set; }
        private string priorCarrierNaicNumberNfip { get; set; }
        private string priorCarrierNameNfip { get; set; }
        private string priorExpirationDateNfip { get; set; }
        private string originalNewBusinessDateNfip { get; set; }
        private string buildingPurposeNfip { get; set; }
        private string buildingDescriptionNfip { get; set; }
        private string walledAndRoofedNfip { get; set; }
        private string additionsExtensionsNfip { get; set; }
        private int constructionYearNfip { get; set; }
        private string substantiallyImproviedNfip { get; set; }
        private string substantiallyImprovedDateNfip { get; set; }
        private string rentalPropertyNfip { get; set; }
        private string tenantOccupiedNfip { get; set; }
        private string tenantInterestNfip { get; set; }
        private string nonProfitNfip { get; set; }
        private string lenderPlacedNfip { get; set; }
        private string federalLeasedNfip { get; set; }
        private string smallBusinessNfip { get; set; }
        private string priorNfipLapseNfip { get; set; }
        private string lapseReasonNfip { get; set; }
        private string communityReinstatementDateNfip { get; set; }
        /// <summary>
        /// Y asks the carrier to determine the zone itself, because some zone data was missing. The
        /// NFIP error check reads it to explain a rejected zone request.
        /// </summary>
        private string zoneRequestNfip { get; set; }
        /// <summary>
        /// Null when a zone request is made; otherwise the community number parsed by CF.
        /// </summary>
        private int? communityNumberNfip { get; set; }
        private string mapPanelNfip { get; set; }
        private string mapSuffixNfip { get; set; }
        /// <summary>
        /// Counts garages whose type contains "Detached", plus a detached pool. It only ever
        /// increases from zero on a new instance.
        /// </summary>
        private int numberOfDetachedStructuresNfip { get; set; }
        private string elevatorIndicatorNfip { get; set; }
        private int? numberOfElevatorsNfip { get; set; }
        private string elevationCertificateYNNfip { get; set; }
        private string ecSignatureDateNfip { get; set; }
        private string diagramNumberNfip { get; set; }
        private string hasSectionCNfip { get; set; }
        private string ecDatumNfip { get; set; }
        private double? topOfBottomFloorNfip { get; set; }
        private double? topOfNextHigherFloorNfip { get; set; }
        private double? bottomOfLowestHorizontalStructureNfip { get; set; }
        private double? attachedGarageTopOfSlabNfip { get; set; }
        private double? lowestElevationOfMachineryNfip { get; set; }
        private double? lwestAdjacentGradeNfip { get; set; }
        private string recentPhotoDateNfip { get; set; }
        private string basementEnclosureMENfip { get; set; }
        private int? buildingDeductibleNfip { get; set; }
        private int? contentsDeductibleNfip { get; set; }
        /// <summary>
        /// The capped buildingCoverage when that is above zero, otherwise the raw flood or ho
        /// amount.
        /// </summary>
        private int replacementCostNfip { get; set; }
        private string coverageForEntireBuildingNfip { get; set; }
        private int? contentsLocationNfip { get; set; }
        private string attachedGarageNfip { get; set; }
        private int? garageSquareFootageNfip { get; set; }
        private string equipmentInGarageNfip { get; set; }
        private string equipmentInEnclosureNfip { get; set; }
        private string garageUsageNfip { get; set; }
        private string garageAreaBelowElevatedFloorNfip { get; set; }
        private string condoUnitOwnerNfip { get; set; }
        private string contentsOnlyNfip { get; set; }
        private string percentResidentialAreaNfip { get; set; }
        private string mandatoryPurchaseNfip { get; set; }
        /// <summary>
        /// Built from mh only when mh exists and has a serial number.
        /// </summary>
        private NFIPMobileHome mobileHomeNfip { get; set; }
        private double? baseFloodElevationNfip { get; set; }
        private string zdDatumNfip { get; set; }
        private int? attachedGarageNumberOfPermanentOpeningsNfip { get; set; }
        private int? attachedGarageTotalNetAreaOfOpeningsNfip { get; set; }
        private string attachedGarageMEDescNfip { get; set; }
        private int? attachedGarageTotalCashValueNfip { get; set; }
        private string slabDesignNfip { get; set; }
        private string attachedGarageLocationNfip { get; set; }
        private string basementEnclosureMEActualCashValueNfip { get; set; }
        private int? basementEnclosureMETotalCashValueNfip { get; set; }
        private string basementEnclosureWasherDryerFreezerACVNfip { get; set; }
        private int? basementEnclosureWasherDryerFreezerTCVNfip { get; set; }
        private string partialOrFullEnclosureNfip { get; set; }
        private string basementEnclosureMEDescriptionNfip { get; set; }
        private string basementEnclosuerWasherDryerFreezerIndicatorNfip { get; set; }
        /// <summary>
        /// Derived from the crawl-space percentage of the home's size; null for other enclosure
        /// codes.
        /// </summary>
        private int? enclosureCrawlspaceSquareFootageNfip { get; set; }
        private string enclosureCrawlspaceUsageNfip { get; set; }
        private string enclosureCrawlspaceWallDesignNfip { get; set; }
        private int? enclosureCrawlspaceOpeningsNfip { get; set; }
        private int? enclosureCrawlspaceOpeningSquareFootageNfip { get; set; }
        private string enclosureCrawlspaceEngineeredFloodOpeningsNfip { get; set; }
        private string disasterAssistanceNfip { get; set; }
        private string stateOwnedNfip { get; set; }
        private string floodProofIndicatorNfip { get; set; }
        /// <summary>
        /// Unit count from GetNumberOfUnits, which branches on the NFIP occupancy code.
        /// </summary>
        private int numberOfUnitsNfip { get; set; }
        /// <summary>
        /// 1 except for apartments, which send ho.Floor.
        /// </summary>
        private int floorOfUnitNfip { get; set; }

        //Mirabex Flood Hiscox Quote Properties
        private HiscoxRequest hiscoxQuoteRequest { get; set; }
        /// <summary>
        /// Flood-type claims, each with a year and a rounded amount. Filled only when a prior flood
        /// loss is indicated.
        /// </summary>
        private HiscoxPriorFloodLoss[] priorFloodLossesHiscox { get; set; }
        /// <summary>
        /// Holds up to two entries: an attached garage and a crawl space.
        /// </summary>
        private HiscoxElevationDetail[] elevationDetailsHiscox { get; set; }
        /// <summary>
        /// The policy code and occurrence from the third product's response. Both are stored on ho
        /// and sent back in the next request's data part.
        /// </summary>
        private string policyCodeHiscox { get; set; }
        private int? policyOccurHiscox { get; set; }
        /// <summary>
        /// Yes only for a piers foundation. It chooses which foundation code set SetFoundationType
        /// uses for the third product.
        /// </summary>
        private string isElevatedHiscox { get; set; }
        /// <summary>
        /// -1 to 3, taken from the elevation bucket; null when the bucket is not recognised.
        /// </summary>
        private double? elevationHeightHiscox { get; set; }
        private string waitingPeriodHiscox { get; set; }
        private string attachedGarageHiscox { get; set; }
        private string attachedGarageFinishedHiscox { get; set; }
        /// <summary>
        /// Property address for the third product: the client's address when it matches the
        /// property, otherwise ho's address.
        /// </summary>
        private string propertyAddress1Hiscox { get; set; }
        private string propertyAddress2Hiscox { get; set; }
        private string propertyCityHiscox { get; set; }
        private string propertyStateHiscox { get; set; }
        private string propertyZipHiscox { get; set; }
        private string personalPropertyCostValueTypeHiscox { get; set; }
        private string houseElevatedAfterPriorFloodLossHiscox { get; set; }
        /// <summary>
        /// The crawl-space entry's type and its Finished or Unfinished status. Set only for
        /// crawl-space foundations.
        /// </summary>
        private string elevationDetailsTypeHiscox { get; set; }
        private string elevationDetailsCompletionStatusHiscox { get; set; }
        #endregion

        /// <summary>
        /// Depends on quoteType, so it is only meaningful after the constructor has run.
        /// GetEffectiveDate passes it to CF.DateSetPolicyEffectiveDate.
        /// </summary>
        public override string CarrierName => GetMirabexFloodCarrierName(quoteType);

        /// <summary>
        /// Per-product carrier id from GetCarrierId.
        /// </summary>
        public override Guid Carrier_Id => GetCarrierId(quoteType);

        /// <summary>
        /// A single endpoint id shared by all three products.
        /// </summary>
        public override Guid Endpoint_Id => new Guid("568ffb50-a654-421d-8002-21ded43dfb70");

        /// <summary>
        /// Returns the submit URL to the mirabex flood API.
        ///
        /// API Documentation Page: https://apim-mirabex.azure-api.net/wrightflood/v1/swagger/index.html
        /// </summary>
        /// <returns>A URL to the api to submit.</returns>
        protected override string GetSubmitURL()
        {
            // The private product posts to the v1 host, and NFIP and the third product post to v2.
            // Any other value falls through to a v2 private-product path. Both hosts are null
            // until CarrierSpecificTranslator sets them.
            switch (quoteType)
            {
                case MirabexFloodQuoteType.Private: return $"{apiHostNamev1}/quote/focusflood";
                case MirabexFloodQuoteType.NFIP: return $"{apiHostNamev2}/quote/nfip";
                case MirabexFloodQuoteType.Hiscox: return $"{apiHostNamev2}/quote/pfaplus";
            }

            return $"{apiHostNamev2}/quote/focusflood";
        }

        protected string GetTokenURL(string submittedAgentToken)
        {
            // A non-blank agency token selects the token-authentication path, otherwise the
            // username/password path is used. Both paths sit on the v1 host in either environment.
            if (!string.IsNullOrWhiteSpace(submittedAgentToken))
            {
                //Using agent token for auth
                if (stagingEnviornment)
                    return $"{apiHostNamev1}/token/authenticate"; // Staging environment doesn't seem to use a different url.
                else
                    return $"{apiHostNamev1}/token/authenticate";
            }
            else
            {
                //Using username/password for auth
                if (stagingEnviornment)
                    return $"{apiHostNamev1}/auth"; // Staging environment doesn't seem to use a different url.
                else
                    return $"{apiHostNamev1}/auth";
            }
        }

        protected string GetQuoteURL()
        {
            // Builds the carrier site link with quoteNumber as its query value, using the staging
            // host when stagingEnviornment is set. Before a response sets quoteNumber, the value
            // at the end of the link is empty.
            if (stagingEnviornment)
                return "https://sqa.wrightflood.net?qspn=" + quoteNumber;
            else
                return "https://www.wrightflood.net?qspn=" + quoteNumber;
        }

        /// <summary>
        /// Overrides the virtual method to use Json instead of XML.
        /// </summary>
        /// <returns>The service format type</returns>
        public override ServiceFormat GetServiceFormat()
        {
            // Tells the base class that request and response bodies are JSON.
            // ParseForStandardErrors relies on this to take the status-code checks rather than the
            // XML post-error check.
            return ServiceFormat.JSON;
        }

        /// <summary>
        /// Loads the credentials for the services.
        /// Needed for Services that don't use just Username and Password for a login.
        /// </summary>
        protected sealed override void GetQuotingLogins()
        {

            // The carrier login lookup below uses the selected agent's login on a multi-user
            // install, otherwise the signed-in user's email address, and the upper-cased quoting state.
            string Login = QRGlobals.User.EmailAddress;

            if (QRGlobals.MultiUser && QRGlobals.SelectedAgent != null)
                Login = QRGlobals.SelectedAgent;

            //Get the credentials to the carrier.
            CLI = LoginToolBox.GetCarrierLogins(
                "Mirabex Flood",
                Login,
                QuotingState?.ToUpper(),
                false,
                ""
                );
        }

        private string GetMirabexFloodCarrierName(MirabexFloodQuoteType submittedQuoteType)
        {
            // Display name for each product. Any other value gets the private product's name.
            switch (submittedQuoteType)
            {
                case MirabexFloodQuoteType.NFIP:
                    return "Mirabex Flood (NFIP)";
                case MirabexFloodQuoteType.Private:
                    return "Mirabex Flood";              
                case MirabexFloodQuoteType.Hiscox:
                    return "Mirabex Flood (Hiscox)";
            }

            return "Mirabex Flood";
        }
        /// <summary>
        /// NFIP coverage ceilings applied in CarrierSpecificTranslator. A larger requested amount
        /// is lowered and a message is added, so the quote still runs.
        /// </summary>
        int buildingCoverageMaxNFIP = 250000;
        int contentsCoverageMaxNFIP = 100000;

        /// <summary>
        /// Passes the records to the base class and stores the flags. stagingEnviornment can still
        /// be switched on later by CarrierSpecificTranslator.
        /// </summary>
        public Service_Mirabex_Flood(Client C, HO H, Flood F, bool HandsFree = false, bool staging = false, bool requote = false, string carrier = "Mirabex Flood")
            : base(C, H, F, HandsFree)
        {
            stagingEnviornment = staging;
            requoting = requote;
            // The product follows the carrier string, for example "Mirabex Flood (NFIP)" gives
            // NFIP. An exact "Mirabex Flood" or any unrecognised string gives Private.
            quoteType = GetMirabexFloodQuoteType(carrier); //Default is 'Private' if not quoting NFIP.
        }

        /// <summary>
        /// Retrieves the Id's of the carrier associated with the form submission.
        /// </summary>
        /// <param name="submittedQuoteType">The form submitted</param>
        /// <returns>The guid of the Carrier</returns>
        private Guid GetCarrierId(MirabexFloodQuoteType submittedQuoteType)
        {
            // Carrier id for each product. Any value other than the three falls back to the
            // private product's id.
            switch (submittedQuoteType)
            {
                case MirabexFloodQuoteType.Private:
                    return new Guid("a0fedfa6-33b1-11ea-b9f6-000d3a7ae61a");
                case MirabexFloodQuoteType.NFIP:
                    return new Guid("344d6cff-72a3-4709-8000-c727e9001aaf");
                case MirabexFloodQuoteType.Hiscox:
                    return new Guid("9c44d6f8-259b-4f01-a0fb-410f077a6903");
            }
            return new Guid("a0fedfa6-33b1-11ea-b9f6-000d3a7ae61a");
        }

        /// <summary>
        /// This is used to translate the client and ho properties into the carriers request properties.
        /// Run through the objects and assign the values required to bind/submit the quote to the carrier.
        /// </summary>
        /// <returns>A boolean value of whether the translation worked or not. Returns false if it finds a disqualifcation.</returns>
        protected override bool CarrierSpecificTranslator()
        {
            //If we are the internal test agency then use the staging environment
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && CLI.Username == "TESTUSER01")
            {
                stagingEnviornment = true;
            }

            // Chosen after the test-login override above, so that the override can redirect to
            // staging. GetSubmitURL and GetTokenURL read these hosts, so the translator has to run
            // before GetToken and CreateRestClient.
            if (stagingEnviornment)
            {
                apiHostNamev1 = "https://apim-love-resource.azure-api.net/wrightflood/v1";
                apiHostNamev2 = "https://apim-love-resource.azure-api.net/wrightflood/v2";
            }
            else
            {
                apiHostNamev1 = "https://apim-mirabex.azure-api.net/wrightflood/v1";
                apiHostNamev2 = "https://apim-mirabex.azure-api.net/wrightflood/v2";
            }

            // The mobile-home detail record is fetched for MHO or MDP forms or an exact "Mobile
            // Home" structure type. Only the NFIP block below uses it.
            if (ho.FormType.Contains("MHO") || ho.FormType.Contains("MDP") || ho.StructureType == "Mobile Home")
                mh = CyviRix.EllaNia.QRFrontDoorClient.GetMobileHomeDetails(QRGlobals.agency.DatabaseName, client.Id.ToString());
            
            // Must come before GetEffectiveDate, which reads the loanClosingPrivate value that
            // SetWaitingPeriod sets for the private product.
            SetWaitingPeriod(flood.WaitingPeriod, quoteType);
            // Produces the date in the format each product needs. For the private product it is
            // also clamped to an allowed window.
            effectiveDate = GetEffectiveDate(ho.PolicyEffectiveDate, loanClosingPrivate, quoteType);
            isIndividual = CheckIfIndividual(client.EntityType);

            // NFIP requests carry no applicant type, so it is left null for NFIP.
            if (quoteType != MirabexFloodQuoteType.NFIP)
                applicantType = GetApplicantType(client.EntityType);

            // The third product's data part has no business-name indicator, so only the other two
            // products get one.
            if (quoteType != MirabexFloodQuoteType.Hiscox)
                businessNameIndicator = GetBusinessNameIndicator(isIndividual);

            //Client Information
            if (!string.IsNullOrWhiteSpace(client.EntityName) && !isIndividual)
                businessName = client.EntityName;

            // Both names must be present or neither is copied. Blanks left here become empty
            // strings later for the non-private products.
            if (!string.IsNullOrWhiteSpace(client.NameFirst) && !string.IsNullOrWhiteSpace(client.NameLast))
            {
                firstName1 = client.NameFirst;
                lastName1 = client.NameLast;
            }

            // The co-applicant names follow the same both-or-neither rule.
            if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
            {
                firstName2 = client.CoApplicantNameFirst;
                lastName2 = client.CoApplicantNameLast;
            }

            // Only the first street lines are compared, ignoring case. For example "12 Oak St" and
            // "12 OAK ST" give Y even when the city or zip differ.
            if (client.Address.ToUpper() != ho.Address.ToUpper())
                mailingAddressSameAsProperty = "N";
            else
                mailingAddressSameAsProperty = "Y"; //Will set client address to ho address in method.

            // The client address always becomes the mailing address. SetAddressInformation reuses
            // it as the property address when the flag is Y.
            address1 = client.Address;

            // address2 stays null when blank. SetAddressInformation turns that null into an empty
            // string for NFIP and the third product.
            if (!string.IsNullOrWhiteSpace(client.Address2))
                address2 = client.Address2; // Set as blank or the address.

            city = client.City;
            state = client.State;
            zip = client.Zip;

            // Set before the address objects are built, because SetAddressInformation copies it
            // into both NFIP addresses.
            countryNfip = "US";

            // Uses the first non-blank of the main, alternate and cell numbers. For example "(555)
            // 010-1234" becomes "5550101234", kept as text for NFIP and as a number for the
            // private product.
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber))
            {
                string tempPhone = CF.GetNumbersOnly(client.PhoneNumber);
                phonePrivate = ConvertStringToLong(tempPhone);
                phoneNfip = tempPhone;
            }
            else if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt))
            {
                string tempPhone = CF.GetNumbersOnly(client.PhoneNumberAlt);
                phonePrivate = ConvertStringToLong(tempPhone);
                phoneNfip = tempPhone;
            }
            else if (!string.IsNullOrWhiteSpace(client.PhoneCell))
            {
                string tempPhone = CF.GetNumbersOnly(client.PhoneCell);
                phonePrivate = ConvertStringToLong(tempPhone);
                phoneNfip = tempPhone;
            }

            if (!string.IsNullOrWhiteSpace(client.EmailAddress))
                email = client.EmailAddress;

            //HO Information
            SetAddressInformation(mailingAddressSameAsProperty, quoteType);
            // The order of these calls matters. SetFinishedBasement reads the basementEnclosure
            // set here, and the private branch of SetLowestFloorElevation reads the foundationType
            // that SetFoundationType sets just before it.
            SetBasementEnclosure(ho.FoundationType, quoteType);
            SetFinishedBasement(basementEnclosure, ho.BasementPercentFinished, quoteType);
            SetFoundationType(ho.FoundationType, quoteType);
            SetLowestFloorElevation(flood.ElevationDifference, quoteType);
            // NFIP and the third product get the integer numOfFloors. The private product gets a
            // string bucket of at most three.
            SetNumberOfFloors(ho.Stories, ho.StructureType, quoteType);
            // Reads ho.Families as well as the structure type, so the family count can override
            // the structure type.
            SetOccupancyType(ho.StructureType, quoteType);
            // yearBuilt also becomes the mobile home's build year for NFIP.
            yearBuilt = CF.ConvertStringToInteger(ho.YearBuilt);
            // Mixed masonry/frame values recurse on ho's separate frame or masonry construction.
            constructionType = GetConstructionType(ho.ConstructionType, quoteType);

            // The flood record's zone is preferred over ho's. For NFIP this value is later
            // replaced by CheckAndSetFZDInformation.
            if (!string.IsNullOrWhiteSpace(flood.FloodZone))
                floodZone = GetFloodZone(flood.FloodZone, quoteType);
            else
                floodZone = GetFloodZone(ho.FloodZone, quoteType);

            // GetSquareFeet turns a zero result into 1.
            squareFootage = GetSquareFeet(ho.SquareFeet, quoteType);

            //Coverages
            if (!string.IsNullOrWhiteSpace(flood.BuildingCoverage))
                buildingCoverage = CF.ConvertStringToInteger(CF.GetNumbersOnly(flood.BuildingCoverage));
            else
                buildingCoverage = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageA));

            // buildingCoverage comes from flood.BuildingCoverage, or from ho.CoverageA when that
            // is blank, with non-digits stripped, so "$300,000" becomes 300000. For NFIP that
            // exceeds 250000, so it is lowered to 250000 and a message says so.
            if (quoteType == MirabexFloodQuoteType.NFIP && buildingCoverage > buildingCoverageMaxNFIP)
            {
                fqMessages += $"Original Building Coverage ({buildingCoverage}) was changed to the NFIP maximum of ({buildingCoverageMaxNFIP}) so the quote could complete.{Environment.NewLine}";
                buildingCoverage = buildingCoverageMaxNFIP;
            }

            if (!string.IsNullOrWhiteSpace(flood.ContentsCoverage))
                contentsCoverage = CF.ConvertStringToInteger(CF.GetNumbersOnly(flood.ContentsCoverage));
            else
                contentsCoverage = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageC));

            // Contents coverage follows the same source order and stripping. For NFIP, 150000
            // would be lowered to the 100000 ceiling with a message.
            if (quoteType == MirabexFloodQuoteType.NFIP && contentsCoverage > contentsCoverageMaxNFIP)
            {
                fqMessages += $"Original Contents Coverage ({contentsCoverage}) was changed to the NFIP maximum of ({contentsCoverageMaxNFIP}) so the quote could complete.{Environment.NewLine}";
                contentsCoverage = contentsCoverageMaxNFIP;
            }

            //Flood subject
            deductible = GetDeductible(flood.FloodDeductible, quoteType);

            // The deductible was just chosen by each product's rules. A "Yes" in ho.Claims loads
            // the lead's claim history; otherwise NFIP's prior-claims answer is N, which the other
            // products never read.
            if (ho.Claims.Contains("Yes"))
                SetFloodLossClaimsInformation(quoteType);
            else
                priorClaimsNfip = "N";

            // Y when the home is under construction or under renovation; N only when neither
            // holds.
            if (!ho.UnderConstruction && !ho.UnderRenovation)
                underConstruction = "N";
            else
                underConstruction = "Y";

            // The same boolean becomes Y/N, 3/1 or Entirely/No depending on the product.
            SetBuildingOverWater(ho.underwriting.OverWater, quoteType);

            // Unlike the mobile-home lookup above, the structure type is tested with Contains
            // here.
            if (ho.FormType.Contains("MHO") || ho.FormType.Contains("MDP") || ho.StructureType.Contains("Mobile Home"))
                mobileHome = "Y";
            else
                mobileHome = "N";

            // SetUsageType has no private branch, so usageType stays null for the private product.
            SetUsageType(ho.UsageType, quoteType);

            // Only the exact structure type "Condo" counts here. NFIP's condo-owner answer below
            // also accepts HO-6 forms.
            if (ho.StructureType == "Condo")
                condoUnit = "Y";
            else
                condoUnit = "N";

            //garages & other details
            SetGarages(ho.GarageList, quoteType);

            //Misc setup for required/optional fields
            SetNullRequiredFieldsAsBlank(quoteType);

            // Crafting the object for Private
            if (quoteType == MirabexFloodQuoteType.Private)
            {
                // The product blocks run after the shared setup, including SetGarages and the
                // blanking of names. The private loss answer uses only flood.PriorFloodLoss, not
                // the claim history.
                if (flood.PriorFloodLoss == "Yes")
                    priorLossesPrivate = "Y";
                else
                    priorLossesPrivate = "N";

                // A basement foundation ("A") declines the basement endorsement. For other
                // foundations the field stays null.
                if (foundationType == "A")
                    basementCoverageEndorsementPrivate = "N";

                // The optional B, D and F amounts are set only when ho supplies them, so
                // GetPrivateQuoteCoverages can leave them out.
                if (!string.IsNullOrWhiteSpace(ho.CoverageB))
                    coverageB = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageB));

                if (!string.IsNullOrWhiteSpace(ho.CoverageD))
                    coverageD = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageD));

                if (!string.IsNullOrWhiteSpace(ho.CoverageF))
                    coverageF = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageF));

                // The building and contents amounts are the stripped values, with no cap for this
                // product.
                coveragesPrivate = GetPrivateQuoteCoverages(buildingCoverage, contentsCoverage, coverageB, coverageD, coverageF);
                buildingPurposePrivate = GetBuildingPurposePrivate();
                buildingUsagePrivate = GetBuildingUsagePrivate();
                // buildingUsagePrivate is "1" from the line above, so the answer depends on
                // ho.UsageType alone.
                isInsuredsPrincipleResidencePrivate = GetIsInsuredsPrincipleResidencePrivate(buildingUsagePrivate, ho.UsageType);
                dwellingisContainerPrivate = GetIsContainerBuildingOrCondemnedPropertyOrLogCabinPrivate();
                isSingleCondoUnitOrApartmentPrivate = GetIsSingleCondoUnitOrApartmentPrivate(ho.StructureType);
                isAnyPortionCommercialPrivate = GetIsAnyPortionCommercialPrivate();
                windstormPolicyInPlacePrivate = GetWindStormPolicy(ho.CurrentlyInsured);

                // Built last because it copies the Y/N answers computed above; building it earlier
                // would send nulls.
                underwritingPrivate = GetPrivateQuoteUnderwriting();
            }

            //Crafting the object for NFIP
            if (quoteType == MirabexFloodQuoteType.NFIP)
            {
                // The NFIP block starts here, and the building purpose is fixed at residential.
                buildingPurposeNfip = "R";
                buildingDescriptionNfip = GetBuildingDescription(ho.StructureType);

                // The enclosure fields mostly stay null. Only the crawl-space square footage is
                // derived, from basementEnclosure and ho's foundation type and size.
                SetBasementEnclosureMEFields();
                SetBasementEnclosureFields();



                // Only a basement foundation ("1") gets an explicit N flood-proof answer; other
                // foundations leave it null.
                if (foundationType == "1")
                    floodProofIndicatorNfip = "N";

                // Replacement cost uses the capped buildingCoverage when it is positive. The raw
                // flood or ho amounts are used only when it is zero.
                if (buildingCoverage > 0)
                    replacementCostNfip = buildingCoverage;
                else if (!string.IsNullOrWhiteSpace(flood.BuildingCoverage))
                    replacementCostNfip = CF.ConvertStringToInteger(flood.BuildingCoverage);
                else if (!string.IsNullOrWhiteSpace(ho.CoverageA))
                    replacementCostNfip = CF.ConvertStringToInteger(ho.CoverageA);

                // Contents-only applies to HO-4 forms or rental usage.
                if (ho.FormType.Contains("HO-4") || ho.UsageType.Contains("Rental"))
                    contentsOnlyNfip = "Y";
                else
                    contentsOnlyNfip = "N";

                // HO-4, DP-3 and MDP forms, or rental usage, count as a tenant-occupied rental.
                // Tenant interest is N either way.
                if (ho.FormType.Contains("HO-4") || ho.FormType.Contains("DP-3") || ho.FormType.Contains("MDP") || ho.UsageType.Contains("Rental"))
                {
                    rentalPropertyNfip = "Y";
                    tenantOccupiedNfip = "Y";
                    tenantInterestNfip = "N";
                }
                else
                {
                    rentalPropertyNfip = "N";
                    tenantOccupiedNfip = "N";
                    tenantInterestNfip = "N";
                }

                // A condo-unit owner is an HO-6 form or a structure type containing "Condo".
                if (ho.FormType.Contains("HO-6") || ho.StructureType.Contains("Condo"))
                    condoUnitOwnerNfip = "Y";
                else
                    condoUnitOwnerNfip = "N";

                // Runs after SetOccupancyType because both helpers branch on the NFIP occupancy
                // code. For example code 12 with three families gives three units.
                numberOfUnitsNfip = GetNumberOfUnits(ho.UnitsInBuilding, occupancyType);

                floorOfUnitNfip = GetFloorOfUnit(ho.Floor, occupancyType);

                // A detached pool adds one to the detached-structure count left by SetGarages.
                CheckDetachedPool(ho.Pool);

                // Substantial improvement and elevators are answered N without reading ho.
                substantiallyImproviedNfip = "N";
                elevatorIndicatorNfip = "N";

                // A mobile home needs a serial number. Without one, a zero quote with the message
                // is made and false ends the translation before the zone step.
                if (mh != null)
                {
                    if (string.IsNullOrWhiteSpace(mh.SerialNumber))
                    {
                        string fqErrorMessage = "Carrier requires a valid Mobile Home serial number to quote.";
                        CreateZeroQuote(fqErrorMessage);
                        result = fqErrorMessage;
                        return false;
                    }

                    mobileHomeNfip = GetNfipMobileHome(mh);
                }

                // Runs last because it overwrites floodZone. When the flood record's zone,
                // community number, map panel and suffix are all present they are sent; otherwise
                // all four are nulled and a zone request is made.
                CheckAndSetFZDInformation(flood.FloodZone, flood.CommunityNumber, flood.MapPanel, flood.MapPanelSuffix);

            }

            //Build Hiscox Quote Request
            if (quoteType == MirabexFloodQuoteType.Hiscox)
            {
                // Personal property for the third product is always requested at actual cost
                // value.
                personalPropertyCostValueTypeHiscox = "ActualCostValue";

                // The elevated-after-loss answer is set only when SetFloodLossClaimsInformation
                // found at least one flood claim; otherwise it stays null.
                if (priorFloodLossesHiscox != null && priorFloodLossesHiscox.Length > 0)
                    houseElevatedAfterPriorFloodLossHiscox = "No";
                
                // Combines the attached-garage entry from SetGarages and the crawl-space entry
                // from SetBasementEnclosure; with neither, the array stays null. For example an
                // attached garage plus a 50% crawl space gives two entries, the second marked
                // Unfinished.
                if (!string.IsNullOrWhiteSpace(attachedGarageHiscox) || !string.IsNullOrWhiteSpace(elevationDetailsTypeHiscox))
                {
                    var elvnDetails = new List<HiscoxElevationDetail>();
                    if (!string.IsNullOrWhiteSpace(attachedGarageHiscox))
                    {
                        var loopHiscoxElevationOne = new HiscoxElevationDetail
                        {
                            Type = attachedGarageHiscox,
                            CompletionStatus = attachedGarageFinishedHiscox
                        };
                        elvnDetails.Add(loopHiscoxElevationOne);
                    }
                    if (!string.IsNullOrWhiteSpace(elevationDetailsTypeHiscox))
                    {
                        var loopHiscoxElevationTwo = new HiscoxElevationDetail
                        {
                            Type = elevationDetailsTypeHiscox,
                            CompletionStatus = elevationDetailsCompletionStatusHiscox
                        };
                        elvnDetails.Add(loopHiscoxElevationTwo);
                    }

                    elevationDetailsHiscox = elvnDetails.ToArray();
                }

            }

            // Only a missing mobile-home serial number returns false above, so every other input
            // reaches here.
            return true;
        }

        protected override void ParseForStandardErrors(IRestResponse response, bool overrideZeroQuote = false)
        {
            //Check if the response is empty
            if (!string.IsNullOrWhiteSpace(response.ErrorMessage))
            {
                // RestSharp fills ErrorMessage when the call itself failed. The zero quote then
                // carries that message and no status checks are made.
                CreateZeroQuote(response.ErrorMessage);
                result = "RESPONSE ERROR: " + response.ErrorMessage;
                valid = false;
                return;
            }
            else
            {
                //Check for a bad response message
                if (GetServiceFormat() == ServiceFormat.XML)
                {
                    if (CheckForPostErrors(response.Content, LogFileName))
                    {
                        CreateZeroQuote(response.Content);
                        result = "Error from VIP Quote";
                        valid = false;
                    }
                }
                else
                {
                    // This branch is reached only when ErrorMessage is blank, so the test comes
                    // down to a status of Internal Server Error or Unauthorized.
                    if (string.IsNullOrWhiteSpace(response.ErrorMessage) && (response.StatusDescription == "Internal Server Error") || response.StatusDescription == "Unauthorized")
                    {
                        string unknownError = "Error from VIP Quote";
                        if (!string.IsNullOrWhiteSpace(response.ErrorMessage))
                        {
                            unknownError = response.ErrorMessage;
                        }
                        else if (response.StatusDescription == "Unauthorized")
                        {
                            // An Unauthorized status points to the agency token. The steps for
                            // generating a new token are appended to fqMessages so they reach the
                            // zero quote.
                            unknownError = "Unauthorized to quote at this time. Check Site Manager to ensure your Agency Token is correct.";
                            fqMessages = fqMessages +
                            $"To generate an Agency Token you need to log in to Mirabex Flood,{Environment.NewLine}" +
                            $"Then on the left hand side in the blue ribbon click Agent/Agent Maintenance,{Environment.NewLine}" +
                            $"Finally find API Token and click Generate. It will ask you to log in to confirm.{Environment.NewLine}" +
                            $"Put the newly generated token into Agent Token under Mirabex Flood in Site Manager.{Environment.NewLine}";
                        }
                        else
                        {
                            // An Internal Server Error gets a generic premium message.
                            unknownError = "ERROR in quote response. Unable to retrieve premium at this time.";
                        }

                        // The zero quote carries fqMessages, which holds the token steps in the
                        // Unauthorized case.
                        CreateZeroQuote(unknownError, "", fqMessages);
                        result = "Error from VIP Quote";
                        valid = false;
                    }
                }

                // Checked separately after the block above. A Bad Gateway status cannot also be
                // Internal Server Error or Unauthorized, so only one zero quote is made here.
                if (response.StatusDescription == "Bad Gateway")
                {
                    CreateZeroQuote("The VIP cannot be reached at this time, please try again later.", "", fqMessages);
                    result = "Error from VIP Quote";
                    valid = false;
                }
            }
        }

        protected override string CreateRequestObject()
        {
            //Craft and serialize the request object.
            if (quoteType == MirabexFloodQuoteType.Private)
            {
                // Each builder reads the fields CarrierSpecificTranslator filled and the uuid set
                // by GetToken. Values such as the effective date arrive already translated.
                privateQuoteRequest = GetPrivateQuoteRequest();
                requestObjectString = Mirabex.Serialize.ToJson(privateQuoteRequest);
            }
            else if (quoteType == MirabexFloodQuoteType.NFIP)
            {
                nfipQuoteRequest = GetNfipQuoteRequest();
                requestObjectString = Mirabex.Serialize.ToJson(nfipQuoteRequest);
            }
            else if (quoteType == MirabexFloodQuoteType.Hiscox)
            {
                hiscoxQuoteRequest = GetHiscoxQuoteRequest();
                requestObjectString = Mirabex.Serialize.ToJson(hiscoxQuoteRequest);
            }

            // When QRGlobals.IsQRMaster is set, the body is also written to requestFileName,
            // replacing any earlier content.
            if (QRGlobals.IsQRMaster)
                System.IO.File.WriteAllText(requestFileName, requestObjectString);


            // A quote type outside the three leaves requestObjectString at its previous value,
            // which is null on a fresh instance.
            return requestObjectString;
        }

        protected override string GetToken()
        {
            //Set Token from CLI.APIIntegrationID
            agencyToken = CLI?.AgencyId;

            // agencyToken is set first because GetTokenURL and the request body below both branch
            // on it.
            string url, tokenRequestString, content;

            //Determine the Values of the UUID and the URL
            if (stagingEnviornment)
                uuid = "VENDOR-UUID-PLACEHOLDER";
            else
            {
                // Outside staging, the uuid comes from the stored network credentials for the
                // carrier. Only a list of exactly six entries is used; otherwise uuid keeps its
                // previous value.
                var apiSettings = QRFrontDoorClient.GetAPINetworkCredentials("Mirabex Flood");
                if (apiSettings.Count == 6)
                {
                    // 1 : Api Network UUID
                    var immutableUUID = apiSettings[1];
                    // Entry 1 is stored encrypted and is decrypted before use.
                    uuid = Encryption.DecryptIt(immutableUUID);
                }
            }

            // The URL is built on apiHostNamev1, so CarrierSpecificTranslator must already have
            // run.
            url = GetTokenURL(agencyToken);

            // Create the request object
            tokenRequestString = "";

            // An agency token is sent alone. Without one, CLI's username and password are sent
            // instead.
            if (!string.IsNullOrWhiteSpace(agencyToken))
            {
                tokenRequestString = Mirabex.Serialize.ToJson(new Authentication
                {
                    Token = agencyToken
                });
            }
            else
            {
                tokenRequestString = Mirabex.Serialize.ToJson(new Authentication
                {
                    Username = CLI?.Username,
                    Password = CLI?.Password,
                });
            }

            // Create the response object
            content = "";

            // Put the request through a Try Catch to fully observe errors.
            try
            {
                // Setup Request
                var tokenClient = new RestClient(url);
                var tokenRequest = new RestRequest(Method.POST);
                tokenRequest.AddHeader("Content-Type", "application/json");
                // The JSON text is added as the request body with the JSON content type.
                tokenRequest.AddParameter("application/json; charset=utf-8", tokenRequestString, ParameterType.RequestBody);



                // Post the Request
                IRestResponse tokenResponse = tokenClient.Execute(tokenRequest);
                // After a transport error, content holds the "RESPONSE ERROR:" text rather than
                // JSON. The parse below then fails and is logged, and token keeps its previous
                // value.
                if (!string.IsNullOrEmpty(tokenResponse.ErrorMessage))
                {
                    content = "RESPONSE ERROR: " + tokenResponse.ErrorMessage;
                    Logging.writeLog($"{DateTime.Now} {Environment.NewLine} {content}", LogFileName);
                }
                else
                {
                    content = tokenResponse.Content;
                }
            }
            catch (Exception ex)
            {
                // An exception leaves content empty, so parsing is skipped.
                Logging.writeLog("Mirabex Flood ERROR: " + ex.Message, LogFileName);
            }

            //Check the response.
            if (!string.IsNullOrEmpty(content))
            {
                Logging.writeLog("Token response received.", LogFileName);

                try
                {
                    //Parse out the token to continue.
                    JObject tokenResponse = JObject.Parse(content);
                    // Reads the top-level "token" property; a body without it sets token to null.
                    token = (string)tokenResponse.SelectToken("token");

                    Logging.writeLog($"Token generated", LogFileName);
                    CF.WaitUsingTicks(1); // This just gives the token a second to catch up with the transfer or something.
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error getting Token from response: " + ex.Message, LogFileName);
                }
            }

            // token can be null when any step above failed. CreateRestRequest would then send an
            // empty bearer value.
            return token;
        }

        protected override RestClient CreateRestClient()
        {

            // The URL depends on quoteType and on the hosts the translator set.
            RestClient client = new RestClient(GetSubmitURL());

            return client;
        }

        protected override RestRequest CreateRestRequest(string requestObject)
        {
            // Configure Request
            var request = new RestRequest();
            request.Method = Method.POST;
            request.AddHeader("Content-Type", "application/json");
            // Uses the token field from GetToken. If that is null, the header is just "Bearer ".
            request.AddHeader("Authorization", "Bearer " + token);
            request.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);

            return request;
        }


        protected override void GetDefaults()
        {
            // Defaults are requested with the id GetCarrierId gives the private product, whatever
            // quoteType is.
            CarrierDefaults = QRFrontDoorClient.GetCarrierDefaults(
                CF.GetQuotingAgencyUserId(),
                "a0fedfa6-33b1-11ea-b9f6-000d3a7ae61a"
                );
        }

        protected override void ParseForCarrierResults(string rContent)
        {
            // The whole body is logged before any parsing.
            Logging.writeLog($"Carrier results: {rContent}", LogFileName);

            // A blank body produces neither a quote nor a zero quote here.
            if (!string.IsNullOrWhiteSpace(rContent))
            {
                bool validQuote = false;

                //Private
                if (quoteType == MirabexFloodQuoteType.Private)
                {
                    PrivateResponse quoteResult = PrivateResponse.FromJson(rContent);

                    // CheckForPrivateQuoteErrors makes the zero quote itself when it returns true,
                    // so nothing more happens for an error.
                    if (!CheckForPrivateQuoteErrors(quoteResult))
                    {
                        validQuote = true;

                        // Stored before the deductible step, so ho keeps the number even when no
                        // option is found.
                        quoteNumber = quoteResult.QuoteNumber;
                        drpId = quoteResult.Drpid;

                        SetHoOptions(quoteNumber, drpId);

                        // Carrier messages can add allowable-limit and flood-zone notes to
                        // fqMessages.
                        if (quoteResult.Messages != null && quoteResult.Messages.Length > 0)
                        {
                            foreach (var message in quoteResult.Messages)
                            {
                                CheckForPrivateWarnings(message.MessageDescription);
                            }
                        }

                        PrivateResponseDeductibleOption desiredDeductibleOption = null;

                        //Check the deductibles and pick the deductible option equal to the submitted deductible. If it does not exist pick the last one.
                        if (quoteResult?.DeductibleOptions != null)
                        {
                            // Takes the first option whose deductible equals the requested one;
                            // with no match, the loop ends on the last option. For example a
                            // request of 2000 against options 1000, 2000 and 5000 picks 2000,
                            // while 20000 picks 5000.
                            foreach (var deductibleOption in quoteResult.DeductibleOptions)
                            {
                                if (deductible == deductibleOption.Deductible)
                                {
                                    desiredDeductibleOption = deductibleOption;
                                    break;
                                }
                                else
                                {
                                    //Will return the last deductible available if there is not a match.
                                    desiredDeductibleOption = deductibleOption;
                                }
                            }
                        }
                        // A null or empty option list leaves no option, so a zero quote is made
                        // instead of a quote.
                        if (desiredDeductibleOption != null)
                        {
                            SetPrivateQuoteDeductibleOptions(desiredDeductibleOption);
                        }
                        else
                        {
                            Logging.writeLog($"Deductible option was null.", LogFileName);
                            validQuote = false;
                            CreateZeroQuote($"The deductible option in the quote couldn't be found.");
                            return;
                        }

                        // covA and covC come from the returned A and C coverages. The two lines
                        // reach fqMessages only once both have been found.
                        foreach (var coverage in quoteResult.Coverages)
                        {
                            if (coverage.CoverageName == "A")
                                covA = coverage.CoverageAmount.ToString();
                            if (coverage.CoverageName == "C")
                                covC = coverage.CoverageAmount.ToString();

                            if (!string.IsNullOrWhiteSpace(covA) && !string.IsNullOrWhiteSpace(covC))
                            {
                                fqMessages += "Building Coverage: " + covA + Environment.NewLine;
                                fqMessages += "Contents Coverage: " + covC + Environment.NewLine;
                                break;
                            }
                        }
                    }
                }

                //NFIP
                if (quoteType == MirabexFloodQuoteType.NFIP)
                {
                    // Becomes true when an option's building deductible equals the requested one.
                    bool deductibleMatch = false;

                    NFIPResponse quoteResult = NFIPResponse.FromJson(rContent);

                    if (!CheckForNfipQuoteErrors(quoteResult))
                    {
                        validQuote = true;

                        // NFIP returns its number as Quote.PolicyNumber and its id as Tdrpid.
                        quoteNumber = quoteResult.Quote.PolicyNumber;
                        drpId = quoteResult.Quote.Tdrpid;

                        SetHoOptions(quoteNumber, drpId);

                        CoverageOptionNFIP quoteCoverageOpt = null;

                        // The first option whose building deductible matches is kept, whatever its
                        // contents deductible. Before a match, each option overwrites the choice,
                        // so without a match the last option is used; for example 1250 against
                        // building deductibles 1000, 1250 and 2000 picks the 1250 option.
                        foreach (var coverageOption in quoteResult.CoverageOptions)
                        {
                            int bldgDed = CF.ConvertStringToInteger(coverageOption.BuildingDeductible);
                            int contDed = CF.ConvertStringToInteger(coverageOption.ContentsDeductible);

                            if (deductible == bldgDed)
                            {
                                deductibleMatch = true;

                                if (deductible == contDed)
                                {
                                    quoteCoverageOpt = coverageOption;
                                }
                                else if (contDed > deductible)
                                {
                                    quoteCoverageOpt = coverageOption;

                                }
                                else // deductible is greater than contDed
                                {
                                    quoteCoverageOpt = coverageOption;
                                }

                                break;
                            }

                            if(!deductibleMatch)
                                quoteCoverageOpt = coverageOption;


                        }

                        if (quoteCoverageOpt != null)
                        {
                            if (!deductibleMatch)
                                Logging.writeLog($"There was no match for the deductible given: {deductible}", LogFileName);

                            // Reports the requested coverage amounts with the option's premium and
                            // deductibles.
                            SetQuoteInfoNfipQuote(quoteCoverageOpt);
                        }
                        else
                        {
                            // Reached only when the returned option list is empty.
                            Logging.writeLog($"Coverage option was null.", LogFileName);
                            validQuote = false;
                            CreateZeroQuote($"The coverage option in the quote couldn't be found.");
                            return;
                        }
                    }
                }

                //Hiscox
                if (quoteType == MirabexFloodQuoteType.Hiscox)
                {
                    bool deductibleMatch = false;

                    HiscoxResponse quoteResult = HiscoxResponse.FromJson(rContent);

                    if (!CheckForHiscoxQuoteErrors(quoteResult))
                    {
                        validQuote = true;

                        // Joins state, number and occurrence; for example state FL, number 123 and
                        // occurrence 1 give "FL123 1". This string serves as quoteNumber in the
                        // link and on FQ.
                        quoteNumber = $"{quoteResult?.Contents?.PolicyState}{quoteResult?.Contents?.PolicyNumber} {quoteResult?.Contents?.PolicyOccur}";
                        drpId = quoteResult?.Contents?.DrpId;
                        policyCodeHiscox = quoteResult?.Contents?.PolicyCode;
                        policyOccurHiscox = quoteResult?.Contents?.PolicyOccur;

                        // The state field stored here is the mailing state used throughout.
                        SetHoOptions(quoteNumber, drpId, state, policyCodeHiscox, policyOccurHiscox);

                        HiscoxOption quoteOption = null;

                        HiscoxOption[] allOptions = quoteResult.Contents.Quote.Options;

                        // A single option is used whatever its deductible. With several, a Combined
                        // Value match is preferred over the first other match, and without a match
                        // the last option is used.
                        if (allOptions != null && allOptions.Length > 0)
                        {
                            if (allOptions.Length == 1)
                            {
                                quoteOption = allOptions[0];
                            }
                            else
                            {
                                // For example a requested 1000 with options 2500 Standard, 1000
                                // Standard and 1000 Combined Value: the first option sets the
                                // fallback, the second replaces it because the held deductible
                                // differs, and the third is taken and ends the loop.
                                foreach (var option in allOptions)
                                {
                                    if (deductible == option.Deductible)
                                    {
                                        deductibleMatch = true;
                                        // Hiscox includes multiple options with the same deductible. Family Protector Combined & Standard.
                                        // If no preference has been given, combined value will always be selected to increase coverage.
                                        if (option.OptionName.Contains("Combined Value"))
                                        {
                                            quoteOption = option;
                                            break;
                                        }
                                        else
                                        {
                                            // Once a matching non-combined option is held, later
                                            // non-combined options with the same deductible do not
                                            // replace it. Non-matching options also stop
                                            // overwriting once deductibleMatch is true.
                                            if (quoteOption == null || quoteOption.Deductible != deductible)
                                                quoteOption = option;
                                            continue;
                                        }
                                    }
                                    // Runs for non-matching options until a match is found, so the
                                    // last option listed wins when nothing matches.
                                    if (!deductibleMatch)
                                        quoteOption = option; // to get option with biggest deductible available if no match found.
                                }
                            }
                        }
                        else if (allOptions == null || (allOptions != null && allOptions.Length == 0))
                        {
                            validQuote = false;
                            NoPremiumCreateZeroQuote();
                        }

                        if (quoteOption != null)
                        {
                            if (!deductibleMatch)
                                Logging.writeLog($"There was no match for the deductible given: {deductible}. Picking first available option.", LogFileName);

                            SetHiscoxQuoteOptions(quoteOption);

                            // An option whose premium text is blank counts as having no premium.
                            if (string.IsNullOrWhiteSpace(premium))
                            {
                                validQuote = false;
                                NoPremiumCreateZeroQuote();
                            }
                        }
                        else
                        {
                            validQuote = false;
                            NoPremiumCreateZeroQuote();
                        }
                    }
                }

                // Only a checked response with a chosen option reaches here. FQ takes the reported
                // values and ho's effective date, not the translated one.
                if (validQuote)
                {
                    FQ.PolicyId = quoteNumber;
                    FQ.PremiumText = premium;
                    FQ.CoverageA = covA;
                    FQ.CoverageC = covC;
                    FQ.FloodDeductible = deductibleResponse;
                    FQ.FloodZone = floodZone;
                    FQ.urlQuote = GetQuoteURL();
                    FQ.EffectiveDate = ho.PolicyEffectiveDate;
                    CreateQuote();
                }

            }
        }

        /// <summary>
        /// Marks the run invalid and makes a zero quote that still carries quoteNumber and the
        /// carrier link.
        /// </summary>
        private void NoPremiumCreateZeroQuote()
        {
            Logging.writeLog("No premiums were available for this lead.", LogFileName);
            result = "No premiums were available for this lead.";
            valid = false;
            fqMessages += $"No premiums were available for this lead.";
            CreateZeroQuote($"No premiums were available for this lead.", quoteNumber, fqMessages, GetQuoteURL());
        }

        /// <summary>
        /// Returns the type of quote being gotten based on the string submitted.
        /// </summary>
        /// <param name="submitted">The string submitted from the site manager</param>
        /// <returns>An enumerated type, either NFIP, Private or Hiscox</returns>
        private MirabexFloodQuoteType GetMirabexFloodQuoteType(string submitted)
        {
            // Only the exact string "Mirabex Flood" or an unrecognised one gives Private. This
            // throws on null.
            if (submitted == "Mirabex Flood")
                return MirabexFloodQuoteType.Private;
            else if (submitted.Contains("NFIP"))
                return MirabexFloodQuoteType.NFIP;
            else if (submitted.Contains("Hiscox"))
                return MirabexFloodQuoteType.Hiscox;
            else
                return MirabexFloodQuoteType.Private;
        }

        /// <summary>
        /// Corrects the Policy Effective Date using the out of band policy effective date methods.
        /// Specifically does a couple extra closed end procedures for Mirabex Flood Private Parties
        /// </summary>
        /// <param name="submitted">The string to check</param>
        /// <returns>The effective date as a string</returns>
        private string GetEffectiveDate(string submitted, string loanClosingPrivate, MirabexFloodQuoteType submittedQuoteType)
        {
            // CF picks the base date using CarrierName, which already reflects quoteType.
            string tempEffectiveDate = CF.DateSetPolicyEffectiveDate(submitted, CarrierName); //ho policy effective date used.

            //Mirabex Flood (Private) requires a date between 7 days to 30 days using loan close 'N'
            if (submittedQuoteType == MirabexFloodQuoteType.Private)
            {
                // For the private product, a date that CF reports as more than 30 days away is
                // replaced by today plus 30 days.
                if (CF.GetDaysDifferenceFromDate(tempEffectiveDate) > 30)
                {
                    tempEffectiveDate = DateTime.Now.AddDays(30).ToString("MM/dd/yyyy");
                }

                // Runs after the 30-day clamp, so a date just reset to 30 days ahead does not
                // trigger it. Without a loan closing, a date under 7 days away becomes today plus
                // 7; loanClosingPrivate must already be set by SetWaitingPeriod.
                if (loanClosingPrivate == "N" && CF.GetDaysDifferenceFromDate(tempEffectiveDate) < 7)
                {
                    tempEffectiveDate = DateTime.Now.AddDays(7).ToString("MM/dd/yyyy");
                }
            }

            //Mirabex Flood (NFIP) & Mirabex Flood (Private) need Big Endian format
            if (submittedQuoteType == MirabexFloodQuoteType.NFIP || submittedQuoteType == MirabexFloodQuoteType.Private)
                return CF.ConvertDateFromMiddleEndianToBigEndian(tempEffectiveDate);

            //Mirabex Flood (Hiscox) need Middle Endian format and already captured in the CarrierDateSet method.
            return tempEffectiveDate;
        }

        /// <summary>
        /// Converts a string to long.
        /// </summary>
        /// <param name="submitted">The string to convert to long</param>
        /// <returns>The long that was submitted or 0 if there was an exception.</returns>
        private long ConvertStringToLong(string submitted)
        {
            try
            {
                // Convert.ToInt64 returns 0 for null and throws on empty, non-numeric or
                // out-of-range text, which the catch turns into 0. A ten-digit phone number fits
                // within a long.
                return Convert.ToInt64(submitted);
            }
            catch (Exception)
            {
                // Do Nothing.
            }

            return 0;
        }

        /// <summary>
        /// Returns the translated applicant type from the client.EntityType
        /// </summary>
        /// <param name="submitted">The client.EntityType to be filtered on</param>
        /// <returns>The ApplicantType for the domain</returns>
        private string GetApplicantType(string submitted)
        {
            // Unrecognised entity types, null included, fall through to IND.
            switch (submitted)
            {
                case "Individual":
                    return "IND";
                case "Corporation":
                case "INC":
                case "Entity":
                case "Estate":
                    return "COR";
                case "LLC":
                    return "LLC";
                case "Trust":
                    return "TRU";
                default:
                    return "IND";
            }
        }

        /// <summary>
        /// Returns if the client.EntityType is an individual or not.
        /// </summary>
        /// <param name="submitted">The Entity Type</param>
        /// <returns>True or False</returns>
        private bool CheckIfIndividual(string submitted)
        {
            // A substring test, so any entity type that contains "Individual" counts.
            if (!submitted.Contains("Individual"))
                return false;

            return true;
        }


        /// <summary>
        /// Returns the BusinessNameIndicator as a string
        /// </summary>
        /// <param name="submitted">Bool variable</param>
        /// <returns>Boolean as string</returns>
        private string GetBusinessNameIndicator(bool submitted)
        {
            // Individuals get N; every other applicant gets Y.
            if (submitted)
                return "N";
            else
                return "Y";
        }

        /// <summary>
        /// Sets the main property and mailing property
        /// </summary>
        /// <param name="sameAsProperty">If the mailing address is the same as property address</param>
        /// <param name="submittedQuoteType">The form being used.</param>
        private void SetAddressInformation(string sameAsProperty, MirabexFloodQuoteType submittedQuoteType)
        {

            // hoState starts from ho.State and falls back to client.State when blank. state falls
            // back to client.State and then to ho.State.
            string hoState = ho.State;

            // Double check that there is a proper state before we quote.
            if (string.IsNullOrWhiteSpace(state))
            {
                if (!string.IsNullOrWhiteSpace(client.State))
                    state = client.State;
                else if (!string.IsNullOrWhiteSpace(ho.State))
                    state = ho.State;
            }

            if (string.IsNullOrWhiteSpace(hoState))
            {
                if (!string.IsNullOrWhiteSpace(ho.State))
                    hoState = ho.State;
                else if (!string.IsNullOrWhiteSpace(client.State))
                    hoState = client.State;
            }

            // With Y, the client fields double as the property address and no mailing address is
            // built. With N, ho's fields form the property address and the client's fields the
            // mailing address.
            if (sameAsProperty.Contains("Y"))
            {
                if (submittedQuoteType == MirabexFloodQuoteType.Private)
                {
                    propertyAddressPrivate = new PrivateAddress
                    {
                        Address1 = address1,
                        Address2 = address2,
                        City = city,
                        State = state,
                        ZipCode = zip,
                    };
                }
                else if (submittedQuoteType == MirabexFloodQuoteType.NFIP)
                {
                    // NFIP and the third product get an empty string in place of a null second
                    // address line.
                    if (string.IsNullOrWhiteSpace(address2))
                        address2 = "";

                    propertyAddressNfip = new NFIPQuoteAddress
                    {
                        Address1 = address1,
                        Address2 = address2,
                        City = city,
                        State = state,
                        ZipCode = zip,
                        Country = countryNfip,
                    };
                }
                else if (submittedQuoteType == MirabexFloodQuoteType.Hiscox)
                {
                    if (string.IsNullOrWhiteSpace(address2))
                        address2 = "";

                    // The third product keeps separate property strings rather than an address
                    // object.
                    propertyAddress1Hiscox = address1;
                    propertyAddress2Hiscox = address2;
                    propertyCityHiscox = city;
                    propertyStateHiscox = state;
                    propertyZipHiscox = zip;
                }
            }
            else
            {
                if (submittedQuoteType == MirabexFloodQuoteType.Private)
                {
                    propertyAddressPrivate = new PrivateAddress
                    {
                        Address1 = ho.Address,
                        Address2 = ho.Address2,
                        City = ho.City,
                        State = hoState,
                        ZipCode = ho.Zip,
                    };
                    // The mailing address for the private product is the client's address.
                    mailingAddressPrivate = new PrivateAddress
                    {
                        Address1 = address1,
                        Address2 = address2,
                        City = city,
                        State = state,
                        ZipCode = zip,
                    };
                }
                else if (submittedQuoteType == MirabexFloodQuoteType.NFIP)
                {
                    // Both second lines are blanked for NFIP, because both addresses are built
                    // here.
                    string hoAddress2 = ho.Address2;

                    if (string.IsNullOrWhiteSpace(address2))
                        address2 = "";

                    if (string.IsNullOrWhiteSpace(hoAddress2))
                        hoAddress2 = "";
                        

                    propertyAddressNfip = new NFIPQuoteAddress
                    {
                        Address1 = ho.Address,
                        Address2 = hoAddress2,
                        City = ho.City,
                        State = hoState,
                        ZipCode = ho.Zip,
                        Country = countryNfip,
                    };
                    mailingAddressNfip = new NFIPQuoteAddress
                    {
                        Address1 = address1,
                        Address2 = address2,
                        City = city,
                        State = state,
                        ZipCode = zip,
                        Country = countryNfip,
                    };
                }
                else if (submittedQuoteType == MirabexFloodQuoteType.Hiscox)
                {
                    string hoAddress2 = ho.Address2;

                    if (string.IsNullOrWhiteSpace(hoAddress2))
                        hoAddress2 = "";

                    // No mailing object is built for the third product. Its data part reads
                    // address1, address2, city, state and zip directly, so address2 is blanked
                    // here as well.
                    propertyAddress1Hiscox = ho.Address;
                    propertyAddress2Hiscox = hoAddress2;
                    propertyCityHiscox = ho.City;
                    propertyStateHiscox = hoState;
                    propertyZipHiscox = ho.Zip;

                    if (string.IsNullOrWhiteSpace(address2))
                        address2 = "";
                }
            }

        }

        /// <summary>
        /// Sets and translates the Foundation Type for Basement into something Mirabex Flood uses.
        /// </summary>
        /// <param name="submitted">The Foundation Type for Basement</param>
        /// <param name="submittedQuoteType">The form being used.</param>
        private void SetBasementEnclosure(string submitted, MirabexFloodQuoteType submittedQuoteType)
        {
            if (submittedQuoteType == MirabexFloodQuoteType.NFIP)
            {
                // NFIP codes: no enclosure for slab, open or pier foundations, C for any crawl
                // space, B for a basement. Unknown values count as no enclosure.
                switch (submitted)
                {
                    case "Slab":
                    case "Open Foundation":
                    case "Piers (elevated)":
                        basementEnclosure = "N"; //None
                        break;
                    case "Crawl Space (25%)":
                    case "Crawl Space (50%)":
                    case "Crawl Space (100%)":
                        basementEnclosure = "C"; //Crawl Space
                        break;
                    case "Basement":
                        basementEnclosure = "B";
                        break;
                    default:
                        basementEnclosure = "N";
                        break;
                }
            }
            else if (submittedQuoteType == MirabexFloodQuoteType.Hiscox)
            {
                // Yes only for a basement. A crawl space also records an elevation detail, which
                // is Finished only at 100%.
                if (submitted.Contains("Basement"))
                    basementEnclosure = "Yes";
                else
                    basementEnclosure = "No";

                if(submitted.Contains("Crawl Space"))
                {
                    elevationDetailsTypeHiscox = "crawlspace";

                    if(submitted == "Crawl Space (100%)")
                        elevationDetailsCompletionStatusHiscox = "Finished";
                    else
                        elevationDetailsCompletionStatusHiscox = "Unfinished";

                }

            }
        }

        /// <summary>
        /// Sets and translates the percent finished of the BasementPercentFinished for previously submitted FoundationType = Basement
        /// </summary>
        /// <param name="submittedBasement">The FoundationType in string format</param>
        /// <param name="submittedPercent">The BasementPercentFinished in string format</param>
        /// <param name="submittedQuoteType">The form being used.</param>
        private void SetFinishedBasement(string submittedBasement, string submittedPercent, MirabexFloodQuoteType submittedQuoteType)
        {
            if (submittedQuoteType == MirabexFloodQuoteType.NFIP)
            {
                // Only an NFIP basement (code B) with a percentage containing "100%" counts as
                // finished (1). Crawl spaces, partial basements and no enclosure all give 2.
                if (submittedBasement.Contains("B") && submittedPercent.Contains("100%"))
                {
                    finishedBasement = "1"; //Finished
                }
                else
                {
                    finishedBasement = "2"; //ALL BASEMENTS FOR ANYTHING ELSE OTHER THAN FINISHED ARE UNFINISHED
                }
            }
        }

        /// <summary>
        /// Sets and translates the Foundation Type into Mirabex Flood Type
        /// </summary>
        /// <param name="submitted">The Foundation Type from HO. In string format</param>
        /// <param name="submittedQuoteType">The form being used.</param>
        private void SetFoundationType(string submitted, MirabexFloodQuoteType submittedQuoteType)
        {
            //Set Foundation Type for Mirabex (Private)
            if (submittedQuoteType == MirabexFloodQuoteType.Private)
            {
                // Private codes: every crawl space counts as basement or crawl space (B), and an
                // unknown foundation counts as slab.
                switch (submitted)
                {
                    case "Slab":
                    case "Open Foundation":
                        foundationType = "E"; //Slab/Open Foundation (No Basement).
                        break;
                    case "Crawl Space (25%)":
                    case "Crawl Space (50%)":
                    case "Crawl Space (100%)":
                        foundationType = "B"; //Basement or Crawl Space
                        break;
                    case "Piers (elevated)":
                        foundationType = "D"; //Pillars/Post/Piers.
                        break;
                    case "Basement":
                        foundationType = "A"; //Basement Finished/Unfinished
                        break;
                    default:
                        foundationType = "E"; // Just going to go with Slab for now.
                        break;
                }
            }
            //Set Foundation Type for Mirabex (NFIP)
            else if (submittedQuoteType == MirabexFloodQuoteType.NFIP)
            {
                // NFIP codes follow the same grouping as the private ones, with digits instead of
                // letters.
                switch (submitted)
                {
                    case "Slab":
                    case "Open Foundation":
                        foundationType = "6"; //Slab on Grade / Open Foundation (No Basement).
                        break;
                    case "Crawl Space (25%)":
                    case "Crawl Space (50%)":
                    case "Crawl Space (100%)":
                        foundationType = "2"; //Basement or Crawl Space
                        break;
                    case "Piers (elevated)":
                        foundationType = "5"; //Piers. Pillars/Post/Piers.
                        break;
                    case "Basement":
                        foundationType = "1"; //Basement
                        break;
                    default:
                        foundationType = "6"; // Just going to go with Slab for now.
                        break;
                }
            }

            if (submittedQuoteType == MirabexFloodQuoteType.Hiscox)
            {
                // Only a piers foundation counts as elevated, and it gets PiersPostsPiles.
                if(submitted.Contains("Piers (elevated)"))
                    isElevatedHiscox = "Yes";
                else
                    isElevatedHiscox = "No";

                if(isElevatedHiscox == "Yes")
                {
                    if (submitted.Contains("Piers (elevated)"))
                        foundationType = "PiersPostsPiles";
                    else if (submitted.Contains("Open Foundation"))
                        foundationType = "SolidFoundationWalls";
                    else if (ho.ConstructionType.Contains("Masonry"))
                        foundationType = "ReinforcedMasonryEtc";
                    else
                        foundationType = "SolidFoundationWalls";
                }
                else
                {
                    // Every non-elevated foundation is sent as SlabOnGrade, except an open
                    // foundation, which becomes FoundationWall.
                    switch (submitted)
                    {
                        case "Slab":
                        case "Crawl Space (25%)":
                        case "Crawl Space (50%)":
                        case "Crawl Space (100%)":
                        case "Piers (elevated)":
                        case "Basement":
                            foundationType = "SlabOnGrade";
                            break;
                        case "Open Foundation":
                            foundationType = "FoundationWall";
                            break;
                        default:
                            foundationType = "SlabOnGrade";
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Sets and translate the Lowest Floor Elevation into an FirstFloorElevation type for Mirabex Flood
        /// </summary>
        /// <param name="submitted">The Lowest Floor Elevation from HO, but in string.</param>
        /// <param name="submittedQuoteType">The form being used.</param>
        private void SetLowestFloorElevation(string submitted, MirabexFloodQuoteType submittedQuoteType)
        {
            if (submittedQuoteType == MirabexFloodQuoteType.Private)
            {
                switch (submitted)
                {
                    case "Below 0":
                        // "Below 0" gives code 1 only for a basement foundation; otherwise it
                        // shares code 2 with ground level. This is why SetFoundationType must run
                        // first.
                        if (foundationType == "A")
                            firstFloorElevationPrivate = "1"; // below 0
                        else
                            firstFloorElevationPrivate = "2"; // 3 feet below ground.
                        break;
                    case "0":
                        firstFloorElevationPrivate = "2"; // 0
                        break;
                    case "+1":
                        firstFloorElevationPrivate = "3"; // 1 feet above ground.
                        break;
                    case "+2":
                        firstFloorElevationPrivate = "4"; // 2 feet above ground.
                        break;
                    case "3 or more":
                        firstFloorElevationPrivate = "5"; // 3 or more feet above ground.
                        break;
                    default:
                        firstFloorElevationPrivate = "2";
                        break;
                }
            }
            else if (submittedQuoteType == MirabexFloodQuoteType.NFIP)
            {
                switch (submitted)
                {
                    // NFIP and the third product take the bucket as feet from -1 to 3. An
                    // unrecognised bucket sends null.
                    case "Below 0":
                        lowestFloorElevationNfip = -1f;
                        break;
                    case "0":
                        lowestFloorElevationNfip = 0f;
                        break;
                    case "+1":
                        lowestFloorElevationNfip = 1f;
                        break;
                    case "+2":
                        lowestFloorElevationNfip = 2f;
                        break;
                    case "3 or more":
                        lowestFloorElevationNfip = 3f;
                        break;
                    default:
                        lowestFloorElevationNfip = null;
                        break;
                }
            }
            else if (submittedQuoteType == MirabexFloodQuoteType.Hiscox)
            {
                switch (submitted)
                {
                    case "Below 0":
                        elevationHeightHiscox = -1;
                        break;
                    case "0":
                        elevationHeightHiscox = 0;
                        break;
                    case "+1":
                        elevationHeightHiscox = 1;
                        break;
                    case "+2":
                        elevationHeightHiscox = 2;
                        break;
                    case "3 or more":
                        elevationHeightHiscox = 3;
                        break;
                    default:
                        elevationHeightHiscox = null;
                        break;
                }
            }
        }

        /// <summary>
        /// Sets and translates the number of stories into Number Of Floors for Mirabex Flood
        /// </summary>
        /// <param name="submittedStories">Number of Stories in the object</param>
        /// <param name="submittedStructureType">The structure type, differnet properties for condo and apartment</param>
        /// <param name="submittedQuoteType">The form being used.</param>
        private void SetNumberOfFloors(string submittedStories , string submittedStructureType, MirabexFloodQuoteType submittedQuoteType)
        {
            if (submittedQuoteType == MirabexFloodQuoteType.Private)
            {
                //If it isn't a condo or apartment we use this switch statement
                if (!submittedStructureType.Contains("Condo") && !submittedStructureType.Contains("Apartment"))
                {
                    // Private buckets stop at three, so "4" stories give "3".
                    switch (submittedStories)
                    {
                        case "1":
                            numberOfFloorsPrivate = "1"; //One floor
                            break;
                        case "1.5":
                        case "2":
                        case "Bi-Level":
                            numberOfFloorsPrivate = "2"; //Two floors
                            break;
                        case "2.5":
                        case "3":
                        case "Tri-Level":
                        case "4":
                            numberOfFloorsPrivate = "3"; //Three floors.
                            break;
                        default:
                            numberOfFloorsPrivate = "1";
                            break;
                    }
                }
                //Condo or Apartment.
                else
                {
                    if (!string.IsNullOrWhiteSpace(submittedStories))
                    {
                        // For condos and apartments the first digit test wins: "12" gives "1" and
                        // "2.5" gives "2". Blank gives "1".
                        if (submittedStories.Contains("1"))
                            numberOfFloorsPrivate = "1"; //One floor
                        else if (submittedStories.Contains("2"))
                            numberOfFloorsPrivate = "2"; //Two floors
                        else
                            numberOfFloorsPrivate = "3"; //Three floors
                    }
                    else
                    {
                        numberOfFloorsPrivate = "1";
                    }

                }
            }
            else
            {
                //If it isn't a condo or apartment we use this switch statement
                if (!submittedStructureType.Contains("Condo") && !submittedStructureType.Contains("Apartment"))
                {
                    // The other products keep four stories as 4.
                    switch (submittedStories)
                    {
                        case "1":
                            numOfFloors = 1; //For other forms
                            break;
                        case "1.5":
                        case "2":
                        case "Bi-Level":
                            numOfFloors = 2; //For other forms
                            break;
                        case "2.5":
                        case "3":
                        case "Tri-Level":
                            numOfFloors = 3; //For other forms
                            break;
                        case "4":
                            numOfFloors = 4; //For other forms
                            break;
                        default:
                            numOfFloors = 1; //For other forms
                            break;
                    }
                }
                //Condo or Apartment.
                else
                {
                    // Condo or apartment stories are parsed as an integer by CF.
                    if (!string.IsNullOrWhiteSpace(submittedStories))
                        numOfFloors = CF.ConvertStringToInteger(submittedStories); //For other forms
                    else
                        numOfFloors = 1; //For other forms

                }
            }
        }

        /// <summary>
        /// This method sets both properties for Occupancy Type, translates the client families and the ho structure type into a format that the NFIP and/or Private carrier can use.
        /// </summary>
        /// <param name="submitted">The structure type from the ho client</param>
        /// <param name="submittedQuoteType">The form being used.</param>
        private void SetOccupancyType(string submitted, MirabexFloodQuoteType submittedQuoteType)
        {
            // Parsed family count from ho. It can override the structure type for non-condo,
            // non-apartment homes.
            int families = CF.ConvertStringToInteger(ho.Families);

            if (submittedQuoteType == MirabexFloodQuoteType.Private)
            {
                // More than one family outside condos and apartments overrides the structure type:
                // 2 to 4 families give "2", and 5 or more give "3".
                if (families > 1 && !submitted.Contains("Condo") && !submitted.Contains("Apartment"))
                {
                    if (families >= 2 && families <= 4)
                        occupancyType = "2"; //Two to four.
                    else if (families >= 5)
                        occupancyType = "3"; //Five or more
                }
                else
                {
                    switch (submitted)
                    {
                        case "Single Family":
                        case "Townhouse (End Unit)":
                        case "Townhouse (Center Unit)":
                        case "Rowhouse(End Unit)":
                        case "Rowhouse(Center Unit)":
                            occupancyType = "1"; //One
                            break;
                        case "Duplex":
                        case "Triplex":
                        case "Quadplex":
                            occupancyType = "2"; //Two to four.
                            break;
                        case "Condo":
                        case "Apartment":
                            occupancyType = "4"; //Condo
                            break;
                        default:
                            occupancyType = "1"; //Default to one since they are not commercial.
                            break;
                    }
                }
            }
            else if (submittedQuoteType == MirabexFloodQuoteType.NFIP)
            {
                // A mobile home is tested first. 2 to 4 families outside condos and apartments
                // give 12, while five or more families fall through to the structure type, so a
                // Single Family home with 6 families is 11 here but "3" for the private product.
                if (ho.FormType.Contains("MHO") || ho.FormType.Contains("MDP") || submitted.Contains("Mobile Home"))
                {
                    occupancyType = "14"; //Mobile Home
                }
                else if (families > 1 && families <= 4 && !submitted.Contains("Condo") && !submitted.Contains("Apartment"))
                {
                    occupancyType = "12"; //Two to four.
                }
                else
                {
                    switch (submitted)
                    {
                        case "Single Family":
                        case "Townhouse (End Unit)":
                        case "Townhouse (Center Unit)":
                        case "Rowhouse(End Unit)":
                        case "Rowhouse(Center Unit)":
                            occupancyType = "11"; //One
                            break;
                        case "Duplex":
                        case "Triplex":
                        case "Quadplex":
                            occupancyType = "12"; //Two to four.
                            break;
                        case "Condo":
                            occupancyType = "15"; //Condo
                            break;
                        case "Apartment":
                            occupancyType = "16"; //Apartment
                            break;
                        default:
                            occupancyType = "11"; //Default to one since they are not commercial.
                            break;
                    }
                }
            }
            else if (submittedQuoteType == MirabexFloodQuoteType.Hiscox)
            {
                // Same rule as NFIP without the mobile-home case; five or more families also fall
                // through to the structure type.
                if (families > 1 && families <= 4 && !submitted.Contains("Condo") && !submitted.Contains("Apartment"))
                {
                    occupancyType = "2 to 4 Family";
                }
                else
                {
                    switch (submitted)
                    {
                        case "Single Family":
                        case "Townhouse (End Unit)":
                        case "Townhouse (Center Unit)":
                        case "Rowhouse(End Unit)":
                        case "Rowhouse(Center Unit)":
                            occupancyType = "Single Family";
                            break;
                        case "Duplex":
                        case "Triplex":
                        case "Quadplex":
                            occupancyType = "2 to 4 Family";
                            break;
                        case "Condo":
                        case "Apartment":
                            occupancyType = "Other Residential";
                            break;
                        default:
                            occupancyType = "Single Family"; //Default to one since they are not commercial.
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// This method sets the Construction Type information using the ho.Construction Type. Combines multiple construction types together if its masonry 75% frame 25% or frame 50% or 67%
        /// Has a recursive call to itself for these four types, passing in the ho.masonry or ho.frame as a construction type generated from the worksheet.
        /// </summary>
        /// <param name="Submitted">Ho Construction Type</param>
        /// <param name="submittedQuoteType">The form being used.</param>
        /// <returns>The Mirabex Flood Construction Type</returns>
        private string GetConstructionType(string Submitted, MirabexFloodQuoteType submittedQuoteType)
        {
            //Mirabex Flood (Private)
            if (submittedQuoteType == MirabexFloodQuoteType.Private)
            {
                // Mixed masonry/frame values recurse on ho.FrameConstruction or
                // ho.MasonryConstruction with the same quote type. For example "Masonry 75% -
                // Frame 25%" with masonry "Solid Brick" gives "002"; a blank or unknown value
                // takes the frame default.
                switch (Submitted)
                {
                    case "Concrete Block":
                    case "Concrete Block - Stucco":
                    case "Solid Brick":
                    case "Solid Stone":
                    case "Superior":
                        return "002"; //Masonry.
                    case "Frame":
                    case "Frame - Stucco":
                    case "Masonry Veneer":
                    case "Brick Veneer":
                    case "Stone Veneer":
                        return "001"; //Frame
                    case "Aluminum Siding":
                    case "Vinyl Siding":
                    case "Wood Siding":
                    case "Hardiplank Siding":
                    case "Asbestos":
                        return "006";
                    case "Logs":
                        return "005";
                    case "Masonry 50% - Frame 50%":
                    case "Masonry 67% - Frame 33%": // This is masonry veneer / stone veneer + frame.
                        return GetConstructionType(ho.FrameConstruction, submittedQuoteType); //recursive call to return the value of the frame.
                    case "Masonry 75% - Frame 25%":
                        return GetConstructionType(ho.MasonryConstruction, submittedQuoteType);
                    default:
                        return "001"; //Frame
                }
            }
            //Mirabex Flood (NFIP)
            else if (submittedQuoteType == MirabexFloodQuoteType.NFIP)
            {
                // NFIP puts veneers, sidings and logs under Other (3), whereas the private product
                // counts veneers as frame.
                switch (Submitted)
                {
                    case "Concrete Block":
                    case "Concrete Block - Stucco":
                    case "Solid Brick":
                    case "Solid Stone":
                    case "Superior":
                        return "2"; //Masonry.
                    case "Frame":
                    case "Frame - Stucco":
                        return "1"; //Frame
                    case "Aluminum Siding":
                    case "Vinyl Siding":
                    case "Wood Siding":
                    case "Hardiplank Siding":
                    case "Masonry Veneer":
                    case "Brick Veneer":
                    case "Stone Veneer":
                    case "Logs":
                    case "Asbestos":
                        return "3"; //Other
                    case "Masonry 50% - Frame 50%":
                    case "Masonry 67% - Frame 33%": // This is masonry veneer / stone veneer + frame.
                        return GetConstructionType(ho.FrameConstruction, submittedQuoteType); //recursive call to return the value of the frame.
                    case "Masonry 75% - Frame 25%":
                        return GetConstructionType(ho.MasonryConstruction, submittedQuoteType);
                    default:
                        return "1"; //Frame
                }
            }
            else if (submittedQuoteType == MirabexFloodQuoteType.Hiscox)
            {
                // The third product separates stucco, brick veneer, log and asbestos, and counts
                // sidings and other veneers as frame.
                switch (Submitted)
                {
                    case "Concrete Block":
                    case "Solid Brick":
                    case "Solid Stone":
                    case "Superior":
                        return "Masonry";
                    case "Frame":
                    case "Aluminum Siding":
                    case "Vinyl Siding":
                    case "Wood Siding":
                    case "Hardiplank Siding":
                    case "Masonry Veneer":
                    case "Stone Veneer":
                        return "Frame";
                    case "Concrete Block - Stucco":
                    case "Frame - Stucco":
                        return "Stucco";
                    case "Brick Veneer":
                        return "BrickVeneer";
                    case "Logs":
                        return "Log";
                    case "Asbestos":
                        return "Asbestos";
                    case "Masonry 50% - Frame 50%":
                    case "Masonry 67% - Frame 33%": // This is masonry veneer / stone veneer + frame.
                        return GetConstructionType(ho.FrameConstruction, submittedQuoteType); //recursive call to return the value of the frame.
                    case "Masonry 75% - Frame 25%":
                        return GetConstructionType(ho.MasonryConstruction, submittedQuoteType);
                    default:
                        return "Frame"; //Frame
                }
            }

            return ""; //Won't happen in theory unless something is wrong with the code.
        }

        /// <summary>
        /// Sets and/or Translates the Handlist/Worksheet Flood Zone into the format that Mirabex (Private) can use.
        /// </summary>
        /// <param name="submitted">The flood zone designated from the object</param>
        /// <param name="submittedQuoteType">The form being used.</param>
        /// <returns>The flood zone in a string form.</returns>
        private string GetFloodZone(string submitted, MirabexFloodQuoteType submittedQuoteType)
        {

            if (submittedQuoteType == MirabexFloodQuoteType.Private)
            {
                // Exact codes pass through unchanged. Any other value containing A becomes AE, and
                // one containing V becomes VE, tested in that order, so "A12" gives AE and "V3"
                // gives VE. "X500" or lower-case values match nothing and give null.
                if (submitted == "A")
                    return "A";
                else if (submitted == "AH")
                    return "AH";
                else if (submitted == "AO")
                    return "AO";
                else if (submitted == "AR")
                    return "AR";
                else if (submitted == "A99")
                    return "A99";
                else if (submitted == "AE" || submitted.Contains("A"))
                    return "AE";
                else if (submitted == "B")
                    return "B";
                else if (submitted == "C")
                    return "C";
                else if (submitted == "V")
                    return "V";
                else if (submitted == "VE" || submitted.Contains("V"))
                    return "VE";
                else if (submitted == "X")
                    return "X";
                else
                    return null;
            }
            else if (submittedQuoteType == MirabexFloodQuoteType.NFIP)
            {
                // NFIP and the third product get the zone unchanged.
                return submitted;
            }

            return submitted;
        }

        /// <summary>
        /// Converts the square feet to an integer. If it couldn't be read, 1 is returned.
        /// </summary>
        /// <param name="submitted">Square Feet as a string</param>
        /// <param name="submittedFormType">The form being used.</param>
        /// <returns>The square feet, or 1 if it was 0.</returns>
        private int GetSquareFeet(string submitted, MirabexFloodQuoteType submittedFormType)
        {
            int sqrFt = CF.ConvertStringToInteger(submitted);
            int length = submitted.Trim().Count();

            // A zero result becomes 1, so no request sends a square footage of zero.
            if (sqrFt == 0)
                return 1;
            return sqrFt;
        }

        /// <summary>
        /// This method sets the properties for the Number of Claims in the Loss History Section
        /// Usage is for the NFIP and Hiscox Mirabex Flood Carriers.
        /// </summary>
        private void SetFloodLossClaimsInformation(MirabexFloodQuoteType submittedQuoteType)
        {
            //Loss History
            List<Claim> listOfClaims = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);

            // A null claim list leaves every prior-loss field unset.
            if (listOfClaims != null)
            {
                // A prior loss is found either from the claim history through CF or from the flood
                // record's own answer.
                if ((CF.PriorFloodLoss(listOfClaims) || flood.PriorFloodLoss == "Yes"))
                {
                    if (submittedQuoteType == MirabexFloodQuoteType.NFIP)
                        priorClaimsNfip = "Y";
                    else if(submittedQuoteType == MirabexFloodQuoteType.Hiscox)
                    {
                        var arrayPriorFloodLosses = new List<HiscoxPriorFloodLoss>();        
                        foreach (var claim in listOfClaims)
                        {
                            // Only claims whose detail is exactly "Flood" become loss entries, so
                            // the list can be empty when only the flood record's answer triggered
                            // this branch.
                            if (claim.ClaimDetail == "Flood")
                            {
                                int yearOfLoss = 0;
                               
                                if (!string.IsNullOrWhiteSpace(claim.Date))
                                {
                                    // The year is the third slash-separated part, so MM/DD/YYYY
                                    // gives YYYY. A date without exactly three parts takes the
                                    // current year, and a blank date leaves 0.
                                    string[] splitClaimDate  = claim.Date.Split('/');
                                    if(splitClaimDate.Length == 3)
                                    {
                                        yearOfLoss = CF.ConvertStringToInteger(splitClaimDate[2]); //Get the year only off of the claim
                                    }
                                    else
                                    {
                                        //Just Assume the Year was current
                                        yearOfLoss = DateTime.Now.Year;
                                    }
                                }

                                // The amount is parsed by CF and rounded to cents.
                                double valueOfLoss = ConvertToLength11Precision2(CF.ConvertStringToDouble(claim.Amount));


                                var loopHiscoxPriorFloodLoss = new HiscoxPriorFloodLoss
                                {
                                    YearOfLoss = yearOfLoss,
                                    ValueOfLoss = valueOfLoss

                                };
                                arrayPriorFloodLosses.Add(loopHiscoxPriorFloodLoss);
                            }
                        }


                        priorFloodLossesHiscox = arrayPriorFloodLosses.ToArray();
                    }
                }
                else
                {
                    // With no prior loss found, the NFIP answer is N whatever the product.
                    priorClaimsNfip = "N";
                }

                int floodClaims = listOfClaims.Count(f => f.ClaimDetail == "Flood" && !(CF.GetYearsDifferenceFromDate(f.Date) > 10));
            }

        }

        /// <summary>
        /// Sets the building over water property.
        /// </summary>
        /// <param name="isOverWater">The underwriting selection</param>
        /// <param name="submittedQuoteType"></param>
        private void SetBuildingOverWater(bool isOverWater, MirabexFloodQuoteType submittedQuoteType)
        {
            if (submittedQuoteType == MirabexFloodQuoteType.Private)
                buildingOverWater = isOverWater ? "Y" : "N";
            else if (submittedQuoteType == MirabexFloodQuoteType.NFIP)
                buildingOverWater = isOverWater ? "3" : "1"; //1: None 3: Entirely
            else if (submittedQuoteType == MirabexFloodQuoteType.Hiscox)
                buildingOverWater = isOverWater ? "Entirely" : "No"; 
        }

        /// <summary>
        /// Sets the waiting period using an enumeration
        /// </summary>
        /// <param name="submitted">The Waiting Period specified by the carrier.</param>
        /// <param name="submittedQuoteType">The form being used.</param>
        private void SetWaitingPeriod(string submitted, MirabexFloodQuoteType submittedQuoteType)
        {
            if (submittedQuoteType == MirabexFloodQuoteType.Private)
            {
                // The private product only distinguishes loan closing (Y) from everything else
                // (N).
                switch (submitted)
                {
                    case "Standard 30 Day wait":
                    case "Rollover/Transfer":
                    case "Map Revision":
                        loanClosingPrivate = "N";
                        break;
                    case "Loan Closing - No Wait":
                        loanClosingPrivate = "Y";
                        break;
                    default:
                        loanClosingPrivate = "N";
                        break;
                }
            }
            else if (submittedQuoteType == MirabexFloodQuoteType.NFIP)
            {
                // Map revision gets its own code, 4, for NFIP and the third product. Unknown
                // values act like the standard wait.
                switch (submitted)
                {
                    case "Standard 30 Day wait":
                    case "Rollover/Transfer":
                        waitingPeriodNfip = 1;
                        break;
                    case "Loan Closing - No Wait":
                        waitingPeriodNfip = 3;
                        break;
                    case "Map Revision":
                        waitingPeriodNfip = 4;
                        break;
                    default:
                        waitingPeriodNfip = 1;
                        break;
                }
            }
            else if (submittedQuoteType == MirabexFloodQuoteType.Hiscox)
            {
                switch (submitted)
                {
                    case "Standard 30 Day wait":
                    case "Rollover/Transfer":
                        waitingPeriodHiscox = "1";
                        break;
                    case "Loan Closing - No Wait":
                        waitingPeriodHiscox = "3";
                        break;
                    case "Map Revision":
                        waitingPeriodHiscox = "4";
                        break;
                    default:
                        waitingPeriodHiscox = "1";
                        break;
                }
            }
        }

        /// <summary>
        /// Sets the usage type for the secondary homes.
        /// </summary>
        /// <param name="submitted">The HO.UsageType</param>
        /// <param name="submittedQuoteType">The form being used.</param>
        private void SetUsageType(string submitted, MirabexFloodQuoteType submittedQuoteType)
        {
            if (submittedQuoteType == MirabexFloodQuoteType.NFIP)
            {
                switch (submitted)
                {
                    // Rental counts as a main home for NFIP; secondary, seasonal and vacant homes
                    // are A.
                    case "Primary":
                    case "Rental":
                        usageType = "C"; // Main Home
                        break;
                    case "Secondary":
                    case "Seasonal":
                    case "Vacant":
                        usageType = "A"; // Secondary Home
                        break;
                    default:
                        usageType = "C";
                        break;
                }
            }
            else if (submittedQuoteType == MirabexFloodQuoteType.Hiscox)
            {
                // The third product names each usage, with Rental sent as Tenanted. Unknown usage
                // defaults to Primary.
                switch (submitted)
                {
                    case "Primary":
                        usageType = "Primary";
                        break;
                    case "Secondary":
                        usageType = "Secondary";
                        break;
                    case "Seasonal":
                        usageType = "Seasonal";
                        break;
                    case "Rental":
                        usageType = "Tenanted";
                        break;
                    case "Vacant":
                        usageType = "Vacant";
                        break;
                    default:
                        usageType = "Primary";
                        break;
                }
            }
        }

        /// <summary>
        /// Takes the arrays of garage sets them if need requests them in properties necessary for the request object.
        /// </summary>
        /// <param name="garages">The List of Garages from the HO</param>
        /// <param name="submittedQuoteType">The form being used.</param>
        private void SetGarages(List<Garages> garages, MirabexFloodQuoteType submittedQuoteType)
        {
            // An empty list answers NFIP's attached-garage question with N and sets nothing for
            // the other products.
            if (garages.Count == 0)
            {
                if (submittedQuoteType == MirabexFloodQuoteType.NFIP)
                    attachedGarageNfip = "N"; // No Garage
            }
            else if (submittedQuoteType == MirabexFloodQuoteType.NFIP)
            {
                if (garages.Any(x => x.Type == "Attached"))
                {
                    attachedGarageNfip = "Y";
                    // Garage square footage comes from the attached garages' SquareFeet text
                    // through Max, and CF then converts it.
                    garageSquareFootageNfip = CF.ConvertStringToInteger(garages
                        .Where(x => x.Type == "Attached")
                        .Select(x => x.SquareFeet).Max());
                }
                else
                    attachedGarageNfip = "N";

                //Generate properties for Detached Garages
                foreach (var garage in garages)
                {
                    // Each garage whose type contains "Detached" adds one to the NFIP
                    // detached-structure count.
                    if (!garage.Type.Contains("Detached"))
                        continue;
                    else
                        numberOfDetachedStructuresNfip++;
                }

            }
            else if(submittedQuoteType == MirabexFloodQuoteType.Hiscox)
            {
                // Any attached garage becomes a finished attached-garage elevation detail for the
                // third product.
                if (garages.Any(x => x.Type == "Attached"))
                {
                    attachedGarageHiscox = "attachedGarage";
                    attachedGarageFinishedHiscox = "Finished";
                }
            }
        }

        /// <summary>
        /// Counts a detached pool as a detached structure for NFIP.
        /// </summary>
        private void CheckDetachedPool(string submitted)
        {
            // Adds to the count SetGarages left, so it must run after SetGarages.
            if (submitted.Contains("Detached"))
                numberOfDetachedStructuresNfip++;
        }

        /// <summary>
        /// Sets the deductible. This option requires a non-decimal deductible, no more than 10,000
        /// </summary>
        /// <param name="submitted">The deductible from the HO Flood Subject</param>
        /// <param name="submittedQuoteType">The form being used.</param>
        /// <returns></returns>
        private int GetDeductible(string submitted, MirabexFloodQuoteType submittedQuoteType)
        {
            if (submittedQuoteType == MirabexFloodQuoteType.Private)
            {
                //Private Quote requires standard deductibles like 1000, 2000, 5000, so we convert it here.
                switch (submitted)
                {
                    // Private deductibles are pooled into tiers: "$2,500" gives 2000 and "$1,250"
                    // gives 1000. Unlisted text, null included, gives 1000.
                    case "$500":
                    case "$1,000":
                    case "$1,250":
                    case "$1,500":
                        return 1000;
                    case "$2,000":
                    case "$2,500":
                    case "$3,000":
                    case "$3,500":
                    case "$4,000":
                    case "$4,500":
                        return 2000;
                    case "$5,000":
                        return 5000;
                    case "$10,000":
                        return 10000;
                    case "$20,000":
                        return 20000;
                    default:
                        return 1000; // Default to 1000.
                }
            }
            else
            {
                // The other products keep the amount itself: "$1,250" gives 1250, and "$25,000" is
                // lowered to 10000 with a log line.
                int deduc = CF.ConvertStringToInteger(CF.GetNumbersOnly(submitted));

                if (deduc > 10000)
                {
                    Logging.writeLog("The deductible was detected to be over 10,000. Setting deductible to 10000.", LogFileName);
                    deduc = 10000;
                }

                return deduc;
            }
        }

        /// <summary>
        /// Set required fields as blank for a translation and continuing anyways. These values will have to be changed on the site later.
        /// </summary>
        /// <param name="submittedQuoteType">The form being processed</param>
        private void SetNullRequiredFieldsAsBlank(MirabexFloodQuoteType submittedQuoteType)
        {
            // Private requests keep nulls. NFIP and the third product get empty strings for any
            // missing name fields.
            if (submittedQuoteType != MirabexFloodQuoteType.Private)
            {
                if (string.IsNullOrWhiteSpace(firstName1))
                    firstName1 = "";

                if (string.IsNullOrWhiteSpace(lastName1))
                    lastName1 = "";

                if (string.IsNullOrWhiteSpace(firstName2))
                    firstName2 = "";

                if (string.IsNullOrWhiteSpace(lastName2))
                    lastName2 = "";

                if (string.IsNullOrWhiteSpace(businessName))
                    businessName = "";

                if (string.IsNullOrWhiteSpace(businessName2))
                    businessName2 = "";
            }
        }

        /// <summary>
        /// Set a HO field for agency site to protect reference information. Basically stores useful information for Binding later.
        /// </summary>
        /// <param name="submittedQuoteNumber">The quote number for Mirabex Flood</param>
        /// <param name="submittedDrpId">Sets the Drp Id for NFIP</param>
        private void SetHoOptions(string submittedQuoteNumber, string submittedDrpId, string submittedPolicyState = "", string submittedPolicyCode = "", int? submittedPolicyOccur = null)
        {
            // Each value is stored on ho only when present, except the policy code, which is
            // cleared to an empty string when absent. A private or NFIP result therefore clears
            // any policy code already on ho.
            if (!string.IsNullOrWhiteSpace(submittedQuoteNumber))
                ho.MirabexFloodQuoteNumber = submittedQuoteNumber;
            if (!string.IsNullOrWhiteSpace(submittedDrpId))
                ho.MirabexFloodDrpId = submittedDrpId;
            if (!string.IsNullOrWhiteSpace(submittedPolicyState))
                ho.MirabexFloodHiscoxPolicyState = submittedPolicyState;
            if (!string.IsNullOrWhiteSpace(submittedPolicyCode))
                ho.MirabexFloodHiscoxPolicyCode = submittedPolicyCode;
            else
                ho.MirabexFloodHiscoxPolicyCode = "";
            if (submittedPolicyOccur != null)
                ho.MirabexFloodHiscoxPolicyOccur = submittedPolicyOccur;
        }

        /// <summary>
        /// This just returns a Y if the ho is currently insured or a N if it isn't.
        /// </summary>
        /// <param name="isCurrentlyInsured"></param>
        /// <returns></returns>
        private string GetWindStormPolicy(string isCurrentlyInsured)
        {
            // Anything other than exactly "No", including null or blank, counts as insured.
            if (isCurrentlyInsured != "No")
                return "Y";
            else
                return "N";
        }

        /// <summary>
        /// This only returns a residential answer. Possibly can pass in commercial but we only cover residential properties.
        /// </summary>
        /// <returns></returns>
        private string GetBuildingPurposePrivate()
        {
            return "R"; // Residential
        }

        /// <summary>
        /// Default to 1 for making it a primary residence.
        /// </summary>
        /// <returns></returns>
        private string GetBuildingUsagePrivate()
        {
            return "1";
        }

        /// <summary>
        /// This returns a string Y or N to verify that a owner occupies the building for more than 10 months of the year.
        /// </summary>
        /// <returns></returns>
        private string GetIsInsuredsPrincipleResidencePrivate(string buildingUsage, string usageType)
        {
            // A building usage other than "1" sends no answer. With "1", primary and rental give
            // Y, secondary, seasonal and vacant give N, and unknown usage gives Y.
            if (buildingUsage != "1")
                return null;

            switch (usageType)
            {
                case "Primary":
                case "Rental":
                    return "Y";
                case "Secondary":
                case "Seasonal":
                case "Vacant":
                    return "N";
            }

            return "Y";
        }

        /// <summary>
        /// This returns a Y or N field for telling if a property is either near industrial, or a log.
        /// </summary>
        /// <returns></returns>
        private string GetIsContainerBuildingOrCondemnedPropertyOrLogCabinPrivate()
        {
            if (ho.underwriting.NearIndustrial || ho.Construction == "Log" || ho.FrameConstruction == "Log")
                return "Y";
            else
                return "N";
        }

        /// <summary>
        /// This returns a Y or N if a home is a home owner of a condo or not.
        /// </summary>
        /// <param name="submitted">The string value of the HO.StructureType</param>
        /// <returns></returns>
        private string GetIsSingleCondoUnitOrApartmentPrivate(string submitted)
        {
            switch (submitted)
            {
                case "Single Family":
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                case "Duplex":
                case "Triplex":
                case "Quadplex":
                case "Mobile Home":
                    return "N";
                case "Condo":
                case "Apartment":
                    return "Y";
                default:
                    return "N";
            }
        }

        /// <summary>
        /// This returns Y or N if a property is a commercial or not.
        /// </summary>
        /// <returns></returns>
        private string GetIsAnyPortionCommercialPrivate()
        {
            if (ho.underwriting.NearIndustrial)
                return "Y";
            else
                return "N";
        }

        /// <summary>
        /// This creates the coverages for a private party mirabex flood quote.
        /// </summary>
        /// <param name="submittedCovA">Coverage A</param>
        /// <param name="submittedCovC">Coverage C</param>
        /// <param name="submittedCovB">Coverage B</param>
        /// <param name="submittedCovD">Coverage D</param>
        /// <param name="submittedCovF">Coverage F</param>
        /// <returns></returns>
        private PrivateCoverage[] GetPrivateQuoteCoverages(int submittedCovA, int submittedCovC, int? submittedCovB = null, int? submittedCovD = null, int? submittedCovF = null)
        {
            // A and C are always included, even at zero, followed by B, D and F in that order when
            // supplied.
            List<PrivateCoverage> loopCoverages = new List<PrivateCoverage>();
            var CoverageA = new PrivateCoverage
            {
                CoverageName = "A",
                CoverageAmount = submittedCovA
            };
            loopCoverages.Add(CoverageA);
            var CoverageC = new PrivateCoverage
            {
                CoverageName = "C",
                CoverageAmount = submittedCovC
            };
            loopCoverages.Add(CoverageC);

            if (submittedCovB != null)
            {
                var CoverageB = new PrivateCoverage
                {
                    CoverageName = "B",
                    CoverageAmount = submittedCovB
                };
                loopCoverages.Add(CoverageB);
            }

            if (submittedCovD != null)
            {
                var CoverageD = new PrivateCoverage
                {
                    CoverageName = "D",
                    CoverageAmount = submittedCovD
                };
                loopCoverages.Add(CoverageD);
            }

            if (submittedCovF != null)
            {
                var CoverageF = new PrivateCoverage
                {
                    CoverageName = "F",
                    CoverageAmount = submittedCovF
                };
                loopCoverages.Add(CoverageF);
            }

            return loopCoverages.ToArray();
        }

        /// <summary>
        /// Creates the Private Underwriting for Mirabex Flood Private.
        /// </summary>
        /// <returns>PrivateUnderwriting object</returns>
        private PrivateUnderwriting GetPrivateQuoteUnderwriting()
        {
            PrivateUnderwriting loopQuoteUnderwriting = new PrivateUnderwriting
            {
                IsUnderConstructionAffectsHabitability = underConstruction,
                IsOverWaterOrSeawardOfMeanHighTide = buildingOverWater,
                IsMobileManufacturedOrPrefabricatedHome = mobileHome,
                IsContainerBuildingOrCondemnedPropertyOrLogCabin = dwellingisContainerPrivate,
                IsSingleCondoUnitOrApartment = isSingleCondoUnitOrApartmentPrivate,
                IsAnyPortionCommercial = isAnyPortionCommercialPrivate,
                IsWindstormHurricaneAndTropicalStormCoverage = windstormPolicyInPlacePrivate,
            };

            return loopQuoteUnderwriting;
        }

        /// <summary>
        /// Checks the quote result for potential errors that need to be looked at before processing.
        /// </summary>
        /// <param name="quoteResult">The returned quote result</param>
        /// <returns>True or False, if its an error or not.</returns>
        private bool CheckForPrivateQuoteErrors(PrivateResponse quoteResult)
        {
            // Either a message or a data block counts as a possible error. Only the recognised
            // messages below, or a data block without a message, make it one.
            if (!string.IsNullOrWhiteSpace(quoteResult.Message) || quoteResult.Data != null)
            {
                Logging.writeLog($"Errors found in response.", LogFileName);

                bool isError = false;
                bool multipleErrors = false;

                int countedErrors = 0;

                // A blank message with data present, or an "Unable to rate" message, is an error.
                // Data messages whose type contains C are counted and gathered, and a capacity
                // notice is replaced by a fixed sentence.
                if(string.IsNullOrWhiteSpace(quoteResult.Message) || quoteResult.Message.Contains("Unable to rate"))
                {
                    isError = true;

                    if (quoteResult.Data != null)
                    {
                        ResponseMessage[] messages = quoteResult.Data.Messages;

                        // quoteNumber is taken from the error data so the zero quote can still
                        // show it.
                        quoteNumber = quoteResult.Data.QuoteNumber;

                        if (messages != null && messages.Length > 0)
                        {
                            foreach (var submittedMessage in messages)
                            {
                                CheckForPrivateWarnings(submittedMessage.MessageDescription);

                                if (submittedMessage.MessageType.Contains("C"))
                                {
                                    countedErrors++;
                                    if (submittedMessage.MessageDescription.Contains("Capacity Limitations"))
                                        errorMessages += $"Mirabex Flood Private Quotes Are Currently Not Accepting Risks Due To Capacity Limitations";
                                    else
                                        errorMessages += submittedMessage.MessageDescription + Environment.NewLine;
                                }
                            }
                        }

                        // More than one counted message switches to the summary zero quote, with
                        // the details in fqMessages.
                        if (messages != null && messages.Length > 1 && countedErrors > 1)
                            multipleErrors = true;
                    }
                }
                else if(quoteResult.Message.Contains("Bad Data Supplied to API"))
                {
                    errorMessages = "There was an error with the data submitted to the API";
                    Logging.writeLog($"Bad Data was supplied to the API: {quoteResult.Message}", LogFileName);
                    isError = true;
                }
                else if (quoteResult.Message.Contains("Unknown Error"))
                {
                    errorMessages = "The API ran into an unexpected issue.";
                    Logging.writeLog($"An unknown error occurred: {quoteResult.Message}", LogFileName);
                    isError = true;
                }
                else if (quoteResult.Message.ToLower().Contains("uuid"))
                {
                    errorMessages = "VIP Quoting requires a valid UUID.";
                    Logging.writeLog($"The API has a UUID error: {quoteResult.Message}", LogFileName);
                    isError = true;
                }



                if (isError)
                {
                    if (multipleErrors)
                    {
                        fqMessages += errorMessages;
                        if (!string.IsNullOrWhiteSpace(quoteNumber))
                            CreateZeroQuote($"Multiple errors found, check messages for details", quoteNumber, fqMessages);
                        else
                            CreateZeroQuote($"Multiple errors found, check messages for details", "", fqMessages);
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(quoteNumber))
                            CreateZeroQuote(errorMessages ?? "", quoteNumber, fqMessages);
                        else
                            CreateZeroQuote($"{errorMessages}" ?? "", "", fqMessages);
                    }
                    // Returning true tells the caller that the zero quote has already been made.
                    return true;
                }
                else
                {
                    return false;
                }

            }

            return false;
        }

        /// <summary>
        /// Logs warnings and expected warnings.
        /// </summary>
        /// <param name="submitted">The string to check for warnings</param>
        private void CheckForPrivateWarnings(string submitted)
        {

            // Allowable-limit adjustments always reach fqMessages. The flood-zone notice does only
            // when no floodZone was sent.
            if (submitted.Contains("Adjusted due to Allowable Limits"))
            {
                fqMessages = fqMessages + submitted + Environment.NewLine;
            }
            else if (submitted.Contains("Flood zone required for this location") && string.IsNullOrWhiteSpace(floodZone))
            {
                /* Not required but nice to have. */
                fqMessages = fqMessages + submitted + Environment.NewLine;
            }

        }

        /// <summary>
        /// Sets the quote object data into the view/output information for the agency site.
        /// </summary>
        /// <param name="deductibleOption">The deductible option specified by the carrier</param>
        private void SetPrivateQuoteDeductibleOptions(PrivateResponseDeductibleOption deductibleOption)
        {
            // DisplayOrder serves as the option name.
            optionName = deductibleOption.DisplayOrder.ToString();
            premium = deductibleOption.TotalPremium.ToString();
            deductibleResponse = deductibleOption.Deductible.ToString();

            fqMessages = fqMessages + "Display Order of Option: " + optionName + Environment.NewLine;
        }

        /// <summary>
        /// Creates the quote request for a private party Mirabex Flood Quote
        /// </summary>
        /// <returns>PrivateRequest object that can be serialized.</returns>
        private PrivateRequest GetPrivateQuoteRequest()
        {
            // quoteNumber and drpId are null on a fresh instance; a request built later by the
            // same instance carries the values a response returned. The deductible is sent as
            // text.
            var loopQuoteRequest = new PrivateRequest
            {
                VendorUUID = uuid,
                QuoteNumber = quoteNumber,
                QuoteDrpId = drpId,
                EffectiveDate = effectiveDate,
                LoanClosing = loanClosingPrivate,
                ApplicantType = applicantType,
                BusinessNameIndicator = businessNameIndicator,
                InsuredFirstName1 = firstName1,
                InsuredLastName1 = lastName1,
                InsuredFirstName2 = firstName2,
                InsuredLastName2 = lastName2,
                InsuredEmail = email,
                InsuredPhone = phonePrivate,
                BusinessName1 = businessName,
                MailingAddressSameAsProperty = mailingAddressSameAsProperty,
                PropertyAddress = propertyAddressPrivate,
                MailingAddress = mailingAddressPrivate,
                FirstFloorElevation = firstFloorElevationPrivate,
                BasementCoverageEndorsement = basementCoverageEndorsementPrivate,
                FoundationType = foundationType,
                NumberOfFloors = numberOfFloorsPrivate,
                NumberOfFamilies = occupancyType,
                BuildingUsage = buildingUsagePrivate,
                BuildingPurpose = buildingPurposePrivate,
                IsInsuredsPrincipleResidence = isInsuredsPrincipleResidencePrivate,
                YearBuilt = yearBuilt,
                SquareFootage = squareFootage,
                ConstructionType = constructionType,
                FloodZone = floodZone,
                Deductible = deductible.ToString(),
                NfipPolicyNumber = nfipPolicyNumber,
                NfipDrpId = nfipDrpId,
                Coverages = coveragesPrivate,
                PriorLosses = priorLossesPrivate,
                Underwriting = underwritingPrivate,
            };
            return loopQuoteRequest;
        }

        /// <summary>
        /// This returns an NFIP building description for the type of home it is.
        /// </summary>
        /// <param name="submitted">The HO structure type</param>
        /// <returns></returns>
        private string GetBuildingDescription(string submitted)
        {
            // Unknown structure types use the main-building code 21.
            switch (submitted)
            {
                case "Single Family":
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                case "Duplex":
                case "Triplex":
                case "Quadplex":
                    return "21"; // Main Building
                case "Apartment":
                    return "29"; // Enclosed, deemed to be Condo Unit
                case "Condo":
                    return "34"; // Finished basement unit, deemed to be basement unit
                default:
                    return "21"; // just going to leave as main building for matching back to the owner.
            }
        }

        /// <summary>
        /// This is used to set some fields as null, since they are not needed.
        /// </summary>
        private void SetBasementEnclosureMEFields()
        {
            basementEnclosureMENfip = "N"; // basement enclosure ME Indicator
            basementEnclosureMEActualCashValueNfip = null; // Is not required, not null.
            basementEnclosureMETotalCashValueNfip = null; // Is not required
            basementEnclosureMEDescriptionNfip = null; // Is not requried
        }

        private void SetBasementEnclosureFields()
        {
            basementEnclosuerWasherDryerFreezerIndicatorNfip = null; // Not required, not null.
            basementEnclosureWasherDryerFreezerACVNfip = null; // Not required, not null.
            basementEnclosureWasherDryerFreezerTCVNfip = null; // Not required, not null.
            partialOrFullEnclosureNfip = null; // Not required, not null.
            // Reads basementEnclosure, so it must run after SetBasementEnclosure.
            enclosureCrawlspaceSquareFootageNfip = GetEnclosureCrawlspaceSquareFootage(basementEnclosure, ho.FoundationType, ho.SquareFeet); 
            enclosureCrawlspaceUsageNfip = null; // Not required, not null.
            enclosureCrawlspaceWallDesignNfip = null; // Not required, not null.
            enclosureCrawlspaceOpeningsNfip = null; // Not required, not null.
            enclosureCrawlspaceOpeningSquareFootageNfip = null; // Not required, not null.
            enclosureCrawlspaceEngineeredFloodOpeningsNfip = null; // Not required, not null.
        }

        private string GetBasementEnclosureACV(string submitted)
        {
            return null;
        }

        private void SetBasementEnclosureMEDescription()
        {
        }

        /// <summary>
        /// Basically if the basement is just crawlspace, or its an enclosure then we can gather data about the crawl space. If the basement percent is finished/partial, then it wouldnt
        /// be an enclosure.
        /// </summary>
        /// <param name="submittedBasementEnclosure">The data from the bsemeent enclosure</param>
        /// <param name="submittedFoundation">The foundation type of the home</param>
        /// <param name="submittedSqft">The HO squarefeet of home</param>
        /// <returns></returns>
        private int? GetEnclosureCrawlspaceSquareFootage(string submittedBasementEnclosure, string submittedFoundation, string submittedSqft)
        {
            // A size of zero gives 0 whatever the enclosure. A crawl space (C) gives the share its
            // foundation names, so 2000 square feet at 25% gives 500; a basement or no enclosure
            // gives null.
            int sqrFt = CF.ConvertStringToInteger(submittedSqft);

            if (sqrFt == 0)
                return 0;

            if (submittedBasementEnclosure == "E")
                return sqrFt;
            else if (submittedBasementEnclosure == "C")
            {
                if (submittedFoundation == "Crawl Space (25%)")
                    return (int)(sqrFt * .25);
                else if (submittedFoundation == "Crawl Space (50%)")
                    return (int)(sqrFt * .50);
                else if (submittedFoundation == "Crawl Space (100%)")
                    return sqrFt;
            }
            else
                return null;

            return null;
        }

        /// <summary>
        /// again not sure how this helps getting a quote rating so don't need this
        /// </summary>
        /// <param name="submitted"></param>
        /// <returns></returns>
        private string GetEnclosureCrawlspaceUsage(string submitted)
        {
            return null;
        }

        /// <summary>
        /// again not sure how this helps getting a quote rating so don't need this
        /// </summary>
        /// <returns></returns>
        private string GetEnclosureCrawlSpaceWallDesign()
        {
            return null;
        }

        /// <summary>
        /// Sets the number of units. But its really just ho.units in building but the max for the homes is a restriction around, so we set that as well.
        /// </summary>
        /// <param name="submittedUnits">Units submitted from ho</param>
        /// <param name="submittedOccupancyType">OccupancyType submitted here</param>
        /// <returns></returns>
        private int GetNumberOfUnits(string submittedUnits, string submittedOccupancyType)
        {
            int unitsIn = CF.ConvertStringToInteger(submittedUnits);
            int families = CF.ConvertStringToInteger(ho.Families);

            //Regulations on how many units can be put into to the NFIP for a rating based on the occupancy type.
            //2 to 4 family
            if (submittedOccupancyType == "12")
            {
                // For the two-to-four code, the unit count is the family count when that is 2, 3
                // or 4, and 2 otherwise.
                if (families == 2)
                    return 2; //two-to-four
                else if (families == 3)
                    return 3; //two-to-four
                else if (families == 4)
                    return 4; //two-to-four
                return 2; //two-to-four
            }
            //Other residential building
            else if (submittedOccupancyType == "13")
            {
                if (unitsIn >= 5 && unitsIn <= 99999)
                    return unitsIn;
                else if (unitsIn > 99999)
                    return 99999; //other residential max value
                return 5; //other residential person
            }

            //Else, we would return 1 for single family and the max allowed for condo and apartment.
            if (unitsIn >= 1 && unitsIn <= 99999)
                return unitsIn;
            else if (unitsIn > 99999)
                return 99999;
            // Other codes use the building's unit count clamped to 1 through 99999; for example 0
            // gives 1 and 150000 gives 99999.
            return 1;
        }

        /// <summary>
        /// Sets which floor a unit is on. Not really sure how this helps get quotes so don't need this
        /// </summary>
        /// <param name="submittedFloor">floor the unit is on</param>
        /// <param name="submittedOccupancyType">occupancy type selected for carrier</param>
        /// <returns></returns>
        private int GetFloorOfUnit(string submittedFloor, string submittedOccupancyType)
        {
            // Apartments (16) send the floor parsed from ho.Floor. Single family, two-to-four,
            // mobile home and condo codes send 1.
            if (submittedOccupancyType != "16" && submittedOccupancyType != "19")
                return 1; //All other occupancy types require a floor of 1
            else
                return CF.ConvertStringToInteger(submittedFloor);
        }

        /// <summary>
        /// NFIP Defines substantial improvements as: Improvements to a structure’s exterior 
        /// walls that exceed the dimensions of the footprint of the structure.
        /// precipitated by a casualty event, that are comparable to the dimensions 
        /// existing prior to the loss event, are not considered a substantial 
        /// improvement.
        /// </summary>
        /// <param name="submitted">The Date of the SI</param>
        /// <returns></returns>
        private string GetSubstantiallyImprovedDate(string submitted) 
        {
            string value = submitted;

            if (value.Contains(' ') || value == "  /  /")
                return null;
            else if (!string.IsNullOrWhiteSpace(value))
                return CF.ConvertDateFromMiddleEndianToBigEndian(value);

            return null;
        }

        private string GetSubstantiallyImproved(string submitted)
        {
            if (!string.IsNullOrWhiteSpace(submitted))
                return "Y";
            return "N";
        }

        private int? GetNumberOfElevators(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted))
                return null;

            int value = CF.ConvertStringToInteger(submitted);
            if (value != 0)
                return value;

            return null;
        }

        private string GetElevatorIndicator(int? submitted)
        {
            if (submitted != null && submitted != 0)
                return "Y";

            return "N";
        }


        private NFIPMobileHome GetNfipMobileHome(MobileHome mhome)
        {
            NFIPMobileHome loopMobileHome = null;

            // ANSI installation maps to 03, otherwise 01, and tie-down compliance gives Y or N.
            // Width and length are parsed by CF.
            loopMobileHome = new NFIPMobileHome
            {
                ParkName = mhome.ParkSubdivision,
                Make = mhome.Make,
                SerialNumber = mhome.SerialNumber,
                BuildYear = yearBuilt, //Assumed to be safe.
                Width = CF.ConvertStringToInteger(mhome.Width),
                Length = CF.ConvertStringToInteger(mhome.Length),
                InstalledToStandards = mhome.ANSI ? "03" : "01",
                AnchoredToFoundation = mhome.TieDownCompliant ? "Y" : "N",
            };

            return loopMobileHome;
        }

        private void CheckAndSetFZDInformation(string submittedFloodZone, string submittedCommunityNumber, string submittedMapPanel, string submittedMapSuffix)
        {
            /*
             If these are not valid an error will be returned: "Manual Zone Determinations are invalid for this operation".
             Setting this to true, means we can set the properties to null and it will proceed with the ZoneRequestNfip.
             
             A null value will invoke the Z Drop that Mirabex Flood needs to complete the quote.
             */

            if (!string.IsNullOrEmpty(submittedFloodZone) && !string.IsNullOrEmpty(submittedCommunityNumber) && !string.IsNullOrEmpty(submittedMapPanel) && !string.IsNullOrEmpty(submittedMapSuffix))
            {
                // For example zone AE, community 120000, panel 0150 and suffix F are sent as
                // given, with ZoneRequest N. If any one is empty, all four become null,
                // ZoneRequest is Y, and a notice goes to the log and to fqMessages.
                floodZone = submittedFloodZone;
                communityNumberNfip = CF.ConvertStringToInteger(submittedCommunityNumber);
                mapPanelNfip = submittedMapPanel;
                mapSuffixNfip = submittedMapSuffix;
                zoneRequestNfip = "N";
            }
            else
            {
                floodZone = null;
                communityNumberNfip = null;
                mapPanelNfip = null;
                mapSuffixNfip = null;
                zoneRequestNfip = "Y";

                string warningMessage = $"{Environment.NewLine}Please note the following is not an error:" +
                    $"{Environment.NewLine}A Zone Request was generated from Mirabex Flood so the quote can complete." +
                    $"{Environment.NewLine}This is required if one or more of the following fields are blank: Flood Zone, Community Number, Map Panel, Map Suffix." +
                    $"{Environment.NewLine}{Environment.NewLine}";

                Logging.writeLog(warningMessage, LogFileName);
                fqMessages += warningMessage;
            }

        }

        /// <summary>
        /// Sets the results of the quote into the data so we can use it for agency site data.
        /// </summary>
        /// <param name="coverageOption">The Option Selected from the choices given, responsibility of picking carrier</param>
        private void SetQuoteInfoNfipQuote(CoverageOptionNFIP coverageOption)
        {
            // DisplayOrder and TotalPremium arrive as text.
            optionName = coverageOption.DisplayOrder;
            premium = coverageOption.TotalPremium;
            // The coverage amounts reported are the requested ones after the NFIP caps, not values
            // from the response.
            covA = buildingCoverage.ToString();
            covC = contentsCoverage.ToString();

            // The building deductible is preferred; the contents deductible is used only when the
            // building one is blank.
            if (!string.IsNullOrWhiteSpace(coverageOption.BuildingDeductible))
            {
                Logging.writeLog("Deductible is based off of Building Deductible.", LogFileName);
                deductibleResponse = coverageOption.BuildingDeductible;
            }
            else if (!string.IsNullOrWhiteSpace(coverageOption.ContentsDeductible))
            {
                Logging.writeLog("Deductible is based off of Contents Deductible.", LogFileName);
                deductibleResponse = coverageOption.ContentsDeductible;
            }

            // addDesc gets a pointer to the display messages for every NFIP quote.
            addDesc += $"Check display messages for more detailed information."; //This is a good standard actually, since NFIP will tell us when something goes wrong.

            fqMessages += $"Display Order of Option: {optionName} {Environment.NewLine}";
            Logging.writeLog($"Selected Option Display Order Number: {optionName}", LogFileName);

            if (!string.IsNullOrWhiteSpace(coverageOption.BuildingDeductible))
            {
                fqMessages += $"Building Deductible: {coverageOption.BuildingDeductible} {Environment.NewLine}";
                Logging.writeLog($"Selected Option Building Deductible: {coverageOption.BuildingDeductible}", LogFileName);
            }

            if (!string.IsNullOrWhiteSpace(coverageOption.BuildingPremium))
            {
                fqMessages += $"Building Premium: {coverageOption.BuildingPremium} {Environment.NewLine}";
                Logging.writeLog($"Selected Option Building Premium: {coverageOption.BuildingPremium}", LogFileName);
            }

            if (!string.IsNullOrWhiteSpace(coverageOption.ContentsDeductible))
            {
                fqMessages += $"Contents Deductible: {coverageOption.ContentsDeductible} {Environment.NewLine}";
                Logging.writeLog($"Selected Option Contents Deductible: {coverageOption.ContentsDeductible}", LogFileName);
            }
            if (!string.IsNullOrWhiteSpace(coverageOption.ContentsPremium))
            {
                fqMessages += $"Contents Premium: {coverageOption.ContentsPremium} {Environment.NewLine}";
                Logging.writeLog($"Selected Option Contents Premium: {coverageOption.ContentsPremium}", LogFileName);
            }
        }

        /// <summary>
        /// The NFIP Error Checking for the invidividual parts of the message response to weed out errors.
        /// </summary>
        /// <param name="quoteResult"></param>
        /// <returns></returns>
        private bool CheckForNfipQuoteErrors(NFIPResponse quoteResult)
        {
            if (!string.IsNullOrWhiteSpace(quoteResult.Message) || quoteResult.Data != null)
            {
                Logging.writeLog($"Errors found in response.", LogFileName);

                bool isError = false;
                bool multipleErrors = false;

                // Unlike the private check, any non-blank message is an error here, and the final
                // else keeps the message text as the error.
                if (!string.IsNullOrWhiteSpace(quoteResult.Message))
                {
                    if (quoteResult.Message.Contains("Bad Data Supplied to API"))
                    {
                        errorMessages += "There was an error with the data submitted to Mirabex Flood:" + Environment.NewLine;
                        Logging.writeLog($"Bad Data was supplied to the API: {quoteResult.Message}", LogFileName);
                        isError = true;
                        // Bad data always takes the summary path, with each field message appended
                        // to errorMessages.
                        multipleErrors = true;

                        try
                        {
                            // Errors is read again as JSON, and each top-level property value must
                            // be an object with a "msg" entry, which is appended. A value without
                            // it throws, and the catch then appends the raw Errors text, or a
                            // fixed notice if even that fails.
                            dynamic jsonData = JsonConvert.DeserializeObject(quoteResult.Errors.ToString());
                            if (jsonData != null)
                            {
                                //{ {  "errors": [    "Name": "ElevatorIndicator",    "Value": "\"Y\"","Message": "Elevator Indicator must be Y or N"  ]}}
                                foreach (dynamic fields in jsonData)
                                {
                                    var name = fields.Name;
                                    var value = fields.Value;

                                    if (value != null)
                                    {
                                        JObject errorElement = JObject.Parse(value.ToString());
                                        string msg = errorElement.SelectToken("msg").ToString();

                                        errorMessages = errorMessages + msg + Environment.NewLine;
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Logging.writeLog("There was an error when trying to find the bad data error messages: " + e.Message, LogFileName);
                            string noErrorFound = "No further information of the error was found. Please verify all information entered is correct." + Environment.NewLine;
                            if (quoteResult.Errors != null)
                            {
                                try
                                {
                                    noErrorFound = quoteResult.Errors.ToString();
                                }
                                catch { }

                            }

                            errorMessages = errorMessages + noErrorFound + Environment.NewLine;

                        }
                    }
                    else if (quoteResult.Message.Contains("Unknown Error"))
                    {
                        errorMessages = "The API ran into an unexpected issue.";
                        Logging.writeLog($"An unknown error occurred: {quoteResult.Message}", LogFileName);
                        isError = true;
                    }
                    else if (quoteResult.Message.Contains("Unable to rate based on information given"))
                    {
                        Logging.writeLog($"Unable to rate based on information in request: {quoteResult.Message}", LogFileName);
                        isError = true;

                        // When a policy number is returned, it becomes quoteNumber so the zero
                        // quote carries it.
                        if (quoteResult.Quote != null && !string.IsNullOrWhiteSpace(quoteResult.Quote.PolicyNumber))
                        {
                            quoteNumber = quoteResult.Quote.PolicyNumber;
                        }

                        if (quoteResult.Data != null)
                        {
                            // Data messages are appended. With more than one, the summary path is
                            // used; otherwise the top message is appended as well.
                            multipleErrors = CheckForNfipDataMessages(quoteResult.Data);
                        }

                        if (!multipleErrors)
                            errorMessages += quoteResult.Message;

                    }
                    else if (quoteResult.Message.Contains("Manual Zone Determinations are invalid for this operation"))
                    {
                        errorMessages = quoteResult.Message;
                        isError = true;

                        // When a zone request was sent, the message instead asks for all four zone
                        // fields.
                        if (zoneRequestNfip == "Y")
                        {
                            errorMessages = $"Mirabex Flood was unable to pull flood data for this lead. To quote please include information for all of these fields: Flood Zone, Community Number, Map Panel, Map Suffix";
                        }
                    }
                    else if (quoteResult.Message.ToLower().Contains("uuid"))
                    {
                        errorMessages = "VIP Quoting requires a valid UUID.";
                        Logging.writeLog($"The API has a UUID error: {quoteResult.Message}", LogFileName);
                        isError = true;
                    }
                    else
                    {
                        errorMessages = quoteResult.Message;
                        isError = true;
                    }
                }
                else if (quoteResult.Data != null)
                {
                    // Data without a message is also an error.
                    isError = true;

                    multipleErrors = CheckForNfipDataMessages(quoteResult.Data);

                }

                if (isError)
                {
                    if (multipleErrors)
                    {
                        fqMessages += errorMessages;
                        if (!string.IsNullOrWhiteSpace(quoteNumber))
                            CreateZeroQuote($"Multiple errors found, check messages for details", quoteNumber, fqMessages);
                        else
                            CreateZeroQuote($"Multiple errors found, check messages for details", "", fqMessages);
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(quoteNumber))
                            CreateZeroQuote(errorMessages ?? "", quoteNumber, fqMessages);
                        else
                            CreateZeroQuote($"{errorMessages}" ?? "", "", fqMessages);
                    }
                    return true;
                }
                else
                {
                    return false;
                }

            }
            return false;
        }

        private void CheckForNfipWarnings(string submitted)
        {
        }

        /// <summary>
        /// Checks the data messages to produce errors and warnings
        /// </summary>
        /// <param name="data">The data submitted to check for errors/messages, etc</param>
        /// <returns></returns>
        private bool CheckForNfipDataMessages(NFIPResponseData data)
        {
            Logging.writeLog($"Found error in response Data Messages", LogFileName);

            ResponseMessage[] dataMessages = data.Messages;

            if (dataMessages != null && dataMessages.Length > 0)
            {
                foreach (var errorMessage in dataMessages)
                {
                    // A generic pricing error is replaced with a fixed sentence; other
                    // descriptions are appended one per line.
                    if (errorMessage.MessageDescription.Contains("Generic error during call to Pivot"))
                    {
                        Logging.writeLog($"Generic Error message: {errorMessage.MessageDescription}", LogFileName);
                        errorMessages += "There was an error getting a premium, please contact the carrier for more details.";
                    }
                    else
                    {
                        errorMessages = errorMessages + errorMessage.MessageDescription + Environment.NewLine;
                    }
                }
            }

            // Returns true for more than one message, which the callers treat as multiple errors.
            if (dataMessages != null && dataMessages.Length > 1)
                return true;
            return false;
        }

        /// <summary>
        /// Creates the request object for an NFIP quote.
        /// </summary>
        /// <returns>Objects for translating into Json</returns>

        private NFIPRequest GetNfipQuoteRequest()
        {
            // Fields come from the NFIP-coded values. Flood zone, community number, map panel and
            // suffix are null when a zone request is made.
            var loopNfipQuoteRequest = new NFIPRequest 
            {
                VendorUUID = uuid,
                QuoteNumber = quoteNumber,
                DrpId = drpId,
                FirstName1 = firstName1,
                LastName1 = lastName1,
                FirstName2 = firstName2,
                LastName2 = lastName2,
                EmailAddress = email,
                PhoneNumber = phoneNfip,
                BusinessName1 = businessName,
                BusinessName2 = businessName2,
                BusinessNameIndicator = businessNameIndicator,
                WaitingPeriod = waitingPeriodNfip,
                PolicyEffectiveDate = effectiveDate,
                PrincipalResidence = usageType,
                BuildingDescription = buildingDescriptionNfip,
                SubstantiallyImproved = substantiallyImproviedNfip,
                CondoUnitOwner = condoUnitOwnerNfip,
                CondoUnit = condoUnit,
                RentalProperty = rentalPropertyNfip,
                TenantOccupied = tenantOccupiedNfip,
                TenantInterest = tenantInterestNfip,
                ReplacementCost = replacementCostNfip,
                BuildingCoverage = buildingCoverage,
                ContentsCoverage = contentsCoverage,
                ContentsOnly = contentsOnlyNfip,
                AddressSameAsProperty = mailingAddressSameAsProperty,
                PropertyAddress = propertyAddressNfip,
                MailingAddress = mailingAddressNfip,
                ConstructionYear = yearBuilt,
                ConstructionDateType = constructionType,
                NumberOfFloors = numOfFloors,
                NumberOfUnits = numberOfUnitsNfip,
                OccupancyType = occupancyType,
                FloorOfUnit = floorOfUnitNfip,
                AttachedGarage = attachedGarageNfip,
                GarageSquareFootage = garageSquareFootageNfip,
                PriorClaims = priorClaimsNfip,
                UnderConstruction = underConstruction,
                BuildingOverWater = buildingOverWater,
                BuildingPurpose = buildingPurposeNfip,
                ZoneRequest = zoneRequestNfip,
                FloodZone = floodZone,
                CommunityNumber = communityNumberNfip,
                MapPanel = mapPanelNfip,
                MapSuffix = mapSuffixNfip,
                BuildingSquareFootage = squareFootage,
                FoundationType = foundationType,
                FloodProofIndicator = floodProofIndicatorNfip,
                NumberOfDetachedStructures = numberOfDetachedStructuresNfip,
                ElevatorIndicator = elevatorIndicatorNfip,
                MobileHome = mobileHomeNfip,
                BasementEnclosure = basementEnclosure,
                BasementEnclosureMe = basementEnclosureMENfip,
                FinishedBasementOrEnclosure = finishedBasement,
                EnclosureCrawlspaceSquareFootage = enclosureCrawlspaceSquareFootageNfip,
            };

            return loopNfipQuoteRequest;
        }

        #region HISCOX METHODS

        /// <summary>
        /// Rounds the value to two decimal places.
        /// </summary>
        /// <param name="submitted"></param>
        /// <returns></returns>
        private double ConvertToLength11Precision2(double submitted)
        {
            // Math.Round with two digits uses banker's rounding, so 10.125 becomes 10.12.
            return Math.Round(submitted, 2);
        }

        //--------------------------------------------------------------------------------
        // HISCOX QUOTE METHODS
        //--------------------------------------------------------------------------------        

        /// <summary>
        /// Builds the second object Hiscox needs, the Mirabex object. There is a lot of overlap between this object and the private object
        /// </summary>
        private HiscoxData SetMirabexHiscoxProperty()
        {
            // The property fields come from SetAddressInformation, while PolicyState and the
            // mailing fields use the client-based address fields. PolicyNumber, code and
            // occurrence carry values from a previous response, and are null on a fresh instance.
            var loopHiscoxData = new HiscoxData
            {       
                VendorUUID = uuid,
                DrpId = drpId,
                PolicyState = state,
                PolicyNumber = quoteNumber,
                PolicyCode = policyCodeHiscox,
                PolicyOccur = policyOccurHiscox,
                WaitingPeriod = waitingPeriodHiscox,
                EffectiveDate = effectiveDate,
                ApplicantType = applicantType,
                InsuredFirstName = firstName1,
                InsuredLastName = lastName1,
                BusinessName = businessName, // Normally null, but included.
                PropertyStreetAddress = propertyAddress1Hiscox, //HO.Address or Client.Address
                PropertyDescAddress = propertyAddress2Hiscox, //HO.Address2 or Client.Address2
                PropertyCity = propertyCityHiscox,
                PropertyState = propertyStateHiscox,
                PropertyZipCode = propertyZipHiscox,            
                MailingStreetAddress = address1, //Always Client.Address
                MailingDescAddress = address2, //Always Client.Address
                MailingCity = city,
                MailingState = state,
                MailingZipCode = zip,
                FloodZone = floodZone,
                UnderConstruction = underConstruction,
                CondoUnit = condoUnit,
                MobileHome = mobileHome,
            };

            return loopHiscoxData;
        }

        /// <summary>
        /// Builds the Hiscox object containing the detail request property.
        /// </summary>
        private HiscoxDetails SetHiscoxDetailsProperty()
        {

            var loopHiscoxDetails = new HiscoxDetails
            {
                Request = SetHiscoxDetailsRequestProperty()
            };

            return loopHiscoxDetails;
        }

        /// <summary>
        /// Builds the Hiscox detail request which has the mods -- primary and secondary
        /// </summary>
        /// <returns></returns>
        private HiscoxDetailsRequest SetHiscoxDetailsRequestProperty()
        {

            // Dwelling and personal property values are the requested coverages, which are not
            // capped for this product.
            var loopHiscoxDetailsRequest = new HiscoxDetailsRequest
            {
                DwellingTiv = buildingCoverage,
                PersonalPropertyTiv = contentsCoverage,
                PersonalPropertyCostValueType = personalPropertyCostValueTypeHiscox,
                PrimaryMods = SetHiscoxPrimaryMods(),
                SecondaryMods = SetHiscoxSecondaryMods(),
            };

            return loopHiscoxDetailsRequest;
        }

        /// <summary>
        /// Builds the Primary Mods for Hiscox, which has data required based on the HO
        /// </summary>
        /// <returns></returns>
        private HiscoxPrimaryMods SetHiscoxPrimaryMods()
        {


            // BuildingPurpose receives the third product's occupancy words, and Occupancy receives
            // its usage words.
            var loopHiscoxPrimaryMods = new HiscoxPrimaryMods
            {
                //Could be building purpose, but they only allow residential w/ all of these options.
                BuildingPurpose = occupancyType, //StructureType
                Occupancy = usageType, //UsageType
                YearBuilt = yearBuilt,
                Construction = constructionType,
                NoOfStories = numOfFloors,
                FloorArea = squareFootage,
            };

            return loopHiscoxPrimaryMods;
        }

        /// <summary>
        /// Builds the Hiscox Secondary
        /// </summary>
        /// <returns></returns>
        private HiscoxSecondaryMods SetHiscoxSecondaryMods()
        {
            // HasBasement gets the Yes/No basementEnclosure. The losses and elevation details can
            // be null when none were recorded.
            var loopHiscoxSecondaryMod = new HiscoxSecondaryMods
            {
                IsElevated = isElevatedHiscox,
                FoundationType = foundationType,
                ElevationHeight = elevationHeightHiscox,
                BuildingOverWater = buildingOverWater,
                HasBasement = basementEnclosure,
                HouseElevatedAfterPriorFloodLoss = houseElevatedAfterPriorFloodLossHiscox,
                PriorFloodLosses = priorFloodLossesHiscox,
                ElevationDetails = elevationDetailsHiscox,
            };

            return loopHiscoxSecondaryMod;
        }

        /// <summary>
        /// Creates the request for querying Hiscox for quotes. Builds modes for everything that is primaryMods and secondaryMods
        /// </summary>
        /// <returns></returns>
        private HiscoxRequest GetHiscoxQuoteRequest()
        {
            //Build Hiscox Object
            var loopHiscoxQuoteRequest = new HiscoxRequest
            {
                Mirabex = SetMirabexHiscoxProperty(),
                Details = SetHiscoxDetailsProperty()
            };
            return loopHiscoxQuoteRequest;
        }

        /// <summary>
        /// Checks the response for the Hiscox Quote. This is how we know if we got a premium likely.
        /// </summary>
        /// <param name="quoteResult"></param>
        /// <returns></returns>
        private bool CheckForHiscoxQuoteErrors(HiscoxResponse quoteResult)
        {
            bool isError = false;
            bool multipleErrors = false;


            // A recognised message sets an error; any other message on its own does not.
            if (!string.IsNullOrWhiteSpace(quoteResult.Message))
            {
                Logging.writeLog($"Errors found in response.", LogFileName);

                // Issued by API Network, hence API- prefix, defined by API Network's API Message List https://apim-mirabex.azure - api.net/wrightflood/v2
                //API - 201   Bad Data Supplied to API   Data element <[element name]> did not match the expected format
                //{"message":"Bad Data Supplied to API","errors":"Name: SqFt\r\nValue: \"1234\"\r\nMessage: Could not match \"Sq Ft\" to an acceptable value (expected input type: Integer64).","data":null}
                if (quoteResult.Message.Contains("Bad Data Supplied to API"))
                {
                    errorMessages = errorMessages + "There was an error with the data submitted to Mirabex Flood." + Environment.NewLine;
                    Logging.writeLog($"Bad Data was supplied to the API: {quoteResult.Message}", LogFileName);
                    isError = true;
                }
                else if (quoteResult.Message.Contains("Unknown Error"))
                {
                    errorMessages = "The API ran into an unexpected issue.";
                    Logging.writeLog($"An unknown error occurred: {quoteResult.Message}", LogFileName);
                    isError = true;
                }
                else if (quoteResult.Message.Contains("Unable to rate based on information given"))
                {
                    Logging.writeLog($"Unable to rate based on information in request: {quoteResult.Message}", LogFileName);
                    isError = true;
                    // quoteNumber is taken from Contents so the zero quote can show it.
                    quoteNumber = quoteResult.Contents.PolicyNumber;
                }
                else if (quoteResult.Message.ToLower().Contains("uuid"))
                {
                    errorMessages = "VIP Quoting requires a valid UUID.";
                    Logging.writeLog($"The API has a UUID error: {quoteResult.Message}", LogFileName);
                    isError = true;
                }
            }

            // Content errors are checked separately and can add to a message error. A single error
            // goes into errorMessages, while several go straight into fqMessages and take the
            // summary zero quote.
            if(quoteResult.Contents != null && quoteResult.Contents.Errors != null && quoteResult.Contents.Errors.Length > 0)
            {
                isError = true;
                HiscoxErrors[] messages = quoteResult.Contents.Errors;

                Logging.writeLog($"Errors found in response.", LogFileName);

                if (messages.Length == 1)
                    errorMessages += messages[0].Error;
                else if (messages.Length > 1)
                {
                    multipleErrors = true;
                    foreach (var hiscoxMessage in messages)
                    {
                        fqMessages = fqMessages + hiscoxMessage.Error + " " + Environment.NewLine;
                    }
                }

            }

            if (isError)
            {
                if (multipleErrors)
                {
                    fqMessages += errorMessages;
                    if (!string.IsNullOrWhiteSpace(quoteNumber))
                        CreateZeroQuote($"Multiple errors found, check messages for details", quoteNumber, fqMessages);
                    else
                        CreateZeroQuote($"Multiple errors found, check messages for details", "", fqMessages);
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(quoteNumber))
                        CreateZeroQuote(errorMessages ?? "", quoteNumber, fqMessages);
                    else
                        CreateZeroQuote($"{errorMessages}" ?? "", "", fqMessages);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        private void CheckForHiscoxWarnings(string submitted)
        {
        }

        /// <summary>
        /// This iterates through the array and just gives us the value if the coverage answer is the same, only used for Hiscox Quote Results
        /// </summary>
        /// <param name="coverageType"></param>
        /// <param name="coverages"></param>
        /// <returns></returns>
        private string GetHiscoxCoverageValueByCoverageType(string coverageType, HiscoxResponseCoverage[] coverages)
        {
            // Returns the first matching coverage's value as text, or an empty string when none
            // matches.
            string coverageValue = "";
            foreach (var coverage in coverages)
            {
                if (coverage.CoverageType == coverageType)
                    coverageValue = coverage.Value.ToString();

                if (!string.IsNullOrWhiteSpace(coverageValue))
                {
                    break;
                }
            }
            return coverageValue;
        }

        /// <summary>
        /// Sets the results of the quote results into the Quote Results object for the automation 
        /// </summary>
        /// <param name="option"></param>
        private void SetHiscoxQuoteOptions(HiscoxOption option)
        {
            optionName = option.OptionName;
            premium = option.Premium.ToString();
            deductibleResponse = option.Deductible.ToString();

            // The Dwelling and PersonalProperty coverages become covA and covC; either can be
            // empty.
            covA = GetHiscoxCoverageValueByCoverageType("Dwelling", option.Coverage);
            covC = GetHiscoxCoverageValueByCoverageType("PersonalProperty", option.Coverage);

            fqMessages = fqMessages + "Option: " + optionName + Environment.NewLine;

            if (!string.IsNullOrWhiteSpace(covA))
                fqMessages = fqMessages + "Dwelling: " + covA + Environment.NewLine;

            if (!string.IsNullOrWhiteSpace(covC))
                fqMessages = fqMessages + "Personal Property: " + covC + Environment.NewLine;
        }

        #endregion
    }
}
