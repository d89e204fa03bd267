/*
 * Turns one homeowner or condo lead (the base class's client and ho objects) into a JSON quote
 * request for a single carrier's rating API, sends it with a bearer token, and records the priced
 * or zero-premium result. CarrierSpecificTranslator runs first: it validates the lead and stops
 * with a zero quote and a result code at the first bad value, otherwise mapping each lead value
 * into a private field. CreateRequestObject then assembles the nested request from those fields,
 * while GetToken and CreateRestRequest share the credential pairs and the token field.
 * ParseForCarrierResults reads the reply, copies returned coverages into PQ through
 * GetCurrentCoverages, and saves the quote number and request id on ho so a later run sends them
 * back. The HO3/HO6 flags set during translation steer minimums, option tables and the submit URL,
 * so translation must come before request building and URL lookup.
 */
using RestSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net;
using System.Windows.Automation;
using System.Collections.Generic;
using System.Net.Http;
using CyviRix.EllaNia;
using System.Linq;
using System.Text.RegularExpressions;
using CyviRix.Slide;
using Serialize = CyviRix.Slide.Serialize;
using Address = CyviRix.Slide.Address;
using OpenQA.Selenium.Support.Extensions;

namespace CyviRix
{
    /// <summary>
    /// Carrier adapter built on ServicePropertyCarrier. The base class is expected to call the
    /// overridden steps; this class keeps all state between them in its private fields.
    /// </summary>
    class Service_Slide_Home : CyviRix.Automation.ServicePropertyCarrier
    {
        /// <summary>
        /// Environment switches, checked in the order Staging, QA, Dev, with production used when
        /// none is set. The same order picks the submit URL, the token URL and the credential
        /// pairs, so all three always agree on one environment.
        /// </summary>
        private bool StagingEnv;
        private bool QAEnv;
        private bool DevEnv;

        /// <summary>
        /// Policy-form flags set only by GetCoverageForm during translation. Both are false before
        /// then, which makes GetSubmitURL use the ho3 path and makes HO6-dependent helpers take
        /// their HO3 branch.
        /// </summary>
        private bool HO3;
        private bool HO6;

        /// <summary>
        /// Filled by GetDefaults from the carrier default named SlideHO6SPCovAExclude; when true
        /// the HO6 UnitOwnersCoverageA indicator is sent as 0 instead of 1.
        /// </summary>
        private bool excludeSpCovA;

        /// <summary>
        /// Fixed values copied into every request: the rater name goes out as a header, and the
        /// next three fill the NewQuote block built by CreateSlideNewQuote.
        /// </summary>
        private const string compRaterName = "BelmeRo";
        private const string lineOfBusiness = "PersonalHome";
        private const string policyWritingCompany = "SLIDE";
        private const string directingSourceMethod = "Direct";
        private const string mailingCountryCode = "";

        // MUST BE DEFINED FOR EACH CARRIER
        public override String CarrierName { get { return "Slide"; } }
        public override Guid Carrier_Id { get { return new Guid("049251a0-bf03-496a-b591-2d67f31e2722"); } }
        public override Guid Endpoint_Id { get { return new Guid("fbcf4caf-8bd4-4b10-82cd-63d8df073667"); } }

        /// <summary>
        /// Returns the URL for the Slide Submit URL. Production is default, but can switch between Production, Staging, QA, and Dev
        /// </summary>
        /// <returns>Returns the URL for Slide Submit</returns>
        protected override string GetSubmitURL()
        {
            // The path suffix depends on HO6, which is only known after translation has run
            // GetCoverageForm; called earlier, this returns the ho3 path even for a condo lead.
            string policyType = "ho3";
            if (HO6)
                policyType = "ho6";
            // The host is chosen by the first environment flag that is set, and the ho3/ho6 suffix
            // is appended to whichever host wins.
            if (StagingEnv)
                return "https://slide-comp-raters-quote-exp-api-uat-dzkaey.6xp95m.usa-e1.cloudhub.io/api/quote/" + policyType;
            else if (QAEnv)
                return "https://slide-comp-raters-quote-exp-api-qa-fawzyz.6xp95m.usa-e1.cloudhub.io/api/quote/" + policyType;
            else if (DevEnv)
                return "https://slide-comp-raters-quote-exp-api-dev-m77015.6xp95m.usa-e1.cloudhub.io/api/quote/" + policyType;
            else
                return "https://slide-comp-raters-quote-exp-api-rwsfhu.el9z15.usa-e1.cloudhub.io/api/quote/" + policyType;
        }

        /// <summary>
        /// Returns the URL for the Slide Get Token URL. Production is default, but can switch between Production, Staging, QA, and Dev
        /// </summary>
        /// <returns>Returns the URL for Slide</returns>
        protected string GetTokenURL()
        {
            // Token endpoint for the client-credentials grant in GetToken; it must match the
            // environment GetSubmitURL chose, since both read the same flags in the same order.
            if (StagingEnv)
                return "https://slide-agents-uat.us.auth0.com/oauth/token";
            else if (QAEnv)
                return "https://slide-agents-qa.us.auth0.com/oauth/token";
            else if (DevEnv)
                return "https://dev-n16b4sfjekzo7iuf.us.auth0.com/oauth/token";
            else
                return "https://slide-agents-prod.us.auth0.com/oauth/token";
        }

        /// <summary>
        /// Tells the base class the request and response bodies are JSON.
        /// </summary>
        public override CyviRix.Automation.ServiceFormat GetServiceFormat()
        {
            return CyviRix.Automation.ServiceFormat.JSON;
        }

        /// <summary>
        /// Only staging can be requested by the caller; QA and Dev start false here, and
        /// translation may still switch staging on for certain agencies and users.
        /// </summary>
        public Service_Slide_Home(Client C, HO H, Boolean HandsFree = false, TreeNodeClass TreeNode = null, bool stagingEnv = false) : base(C,H,HandsFree, TreeNode)
        {
            StagingEnv = stagingEnv;
            QAEnv = false;
            DevEnv = false;
        }

        /// <summary>
        /// Validates and maps the lead into the fields the request builders read, in an order that
        /// matters: the form flags are set before any helper that branches on HO6, phone and email
        /// before the co-applicant, the previous address before the prior-address flag, and the
        /// NewQuote block last. Any failed check calls CreateZeroQuote, sets valid false and a
        /// short result code, and returns false, so nothing after it runs. Returns true only when
        /// every field has been filled.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // Because && binds tighter than ||, staging is forced when either the agency matches
            // the listed company ids and the user is the named test login, or the agency matches
            // the single id and the user is anyone but the named house login.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && CLI?.Username == "slide.tester@mail.example" || CF.CheckQRIdMatch("QR371561620741") && CLI?.Username != "house.account@vendor.example")
                StagingEnv = true;

            // This note goes into pqMessages on every run, before any validation, so it also
            // appears on zero quotes.
            pqMessages += "Carrier automatically pulls Territory in VIP and does not accept us sending it. If blank on site, it will need to be set manually. This may cause the premium to change." + Environment.NewLine + Environment.NewLine;

            // Cleared first so a stale number from an earlier run on this instance is not sent
            // unless ho supplies both values again below.
            quoteNumber = "";
            requestId = "";

            // Two credential pairs per environment: the *Credentials pair is posted to the token
            // endpoint by GetToken, and the clientId/clientSecret pair is sent as request headers
            // by CreateRestRequest.
            if (StagingEnv)
            {
                // UAT / Staging
                clientIdCredentials = "STAGING_AUTH_CLIENT_ID";
                clientSecretCredentials = "STAGING_AUTH_CLIENT_SECRET";

                clientId = "STAGING_QUOTE_CLIENT_ID";
                clientSecret = "STAGING_QUOTE_CLIENT_SECRET";
            }
            else if (QAEnv)
            {
                // QA
                clientIdCredentials = "QA_AUTH_CLIENT_ID";
                clientSecretCredentials = "QA_AUTH_CLIENT_SECRET";

                clientId = "QA_QUOTE_CLIENT_ID";
                clientSecret = "QA_QUOTE_CLIENT_SECRET";
            }
            else if (DevEnv)
            {
                // DEV Endpoint
                clientIdCredentials = "DEV_AUTH_CLIENT_ID";
                clientSecretCredentials = "DEV_AUTH_CLIENT_SECRET";

                clientId = "DEV_QUOTE_CLIENT_ID";
                clientSecret = "DEV_QUOTE_CLIENT_SECRET";
            }
            else
            {
                // Production reads both pairs from the front-door service by name and decrypts the
                // second entry. A pair is only assigned when exactly two entries come back;
                // otherwise those fields keep whatever they held, null on a fresh instance.
                var slideAuthDetails = QRFrontDoorClient.GetAPINetworkCredentials("Slide Auth Creds");
                if (slideAuthDetails?.Count == 2)
                {
                    clientIdCredentials = slideAuthDetails[0];
                    clientSecretCredentials = Encryption.DecryptIt(slideAuthDetails[1]);
                }

                var slideQuoteDetails = QRFrontDoorClient.GetAPINetworkCredentials("Slide Quote Creds");
                if (slideQuoteDetails?.Count == 2)
                {
                    clientId = slideQuoteDetails[0];
                    clientSecret = Encryption.DecryptIt(slideQuoteDetails[1]);
                }
            }

            // The login username doubles as the producer email and as the agencyEmailAddress
            // header, so a username that fails the email check stops the quote here.
            producerEmailId = CLI.Username;
            agencyEmailAddress = producerEmailId;
            if(string.IsNullOrWhiteSpace(agencyEmailAddress) || !CF.IsValidEMail(agencyEmailAddress))
            {
                CreateZeroQuote("The entered username (" + agencyEmailAddress + ") is in an invalid format. Please update Site Manager and resubmit with a valid email address.");
                valid = false;
                result = "Bad Username";
                return false;
            }

            // Upper-cased agency id, or null when the login or its agency id is missing; it is
            // echoed in the blank-response message of ParseForCarrierResults.
            agencyReference = CLI?.AgencyId?.ToUpper();

            // A quote number and request id saved on ho by an earlier successful response are
            // resent, but only as a pair; if either is blank both stay empty.
            if(!string.IsNullOrWhiteSpace(ho.SlideQuoteNumber) && !string.IsNullOrWhiteSpace(ho.SlideRequestID))
            {
                quoteNumber = ho.SlideQuoteNumber;
                requestId = ho.SlideRequestID;
            }

            // Any failure loading claims is swallowed, leaving claimsList null; GetNonStormClaims
            // treats null as an empty list, so the count becomes 0.
            try
            {
                claimsList = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
            }
            catch
            {
                //eat exception
            }

            nonStormClaims3Years = GetNonStormClaims(claimsList);
            
            maritalStatus = GetMaritalStatus(client.MaritalStatus);

            // The effective date is capped: when CF reports it more than 60 days away it is
            // replaced by today plus 60 in MM/dd/yyyy, the month-first form the converter on the
            // next line expects.
            effectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            if(CF.GetDaysDifferenceFromDate(effectiveDate) > 60) 
            {
                effectiveDate = ((DateTime.Now).AddDays(60)).ToString("MM/dd/yyyy");
            }
            effectiveDate = CF.ConvertDateFromMiddleEndianToBigEndian(effectiveDate);

            // GetCoverageForm must run before anything that reads HO3 or HO6, including the pool
            // branch, deductible tables and coverage minimums further down.
            policyCode = GetPolicyCode("home3");
            coverageForm = GetCoverageForm(ho.FormType);

            // Property state is required; when the abbreviation is blank, the first state returned
            // for the property zip is written back into ho.State and tried again.
            locationState = CF.GetAbrevFromState(ho.State);
            individualOrTrust = GetEntityType(client.EntityType);
            email = client.EmailAddress;
            if (string.IsNullOrWhiteSpace(locationState))
            {
                if(!string.IsNullOrWhiteSpace(ho.Zip))
                {
                    //If submitted quote is missing state, we can attempt to look up the state by zip.
                    List<string> getState = QRFrontDoorClient.GetStateByZip(ho.Zip);
                    if (getState.Count > 0)
                    {
                        ho.State = getState[0];
                        locationState = CF.GetAbrevFromState(ho.State);
                    }
                }
                if (string.IsNullOrWhiteSpace(locationState))
                {
                    CreateZeroQuote("Slide requires a valid state for the property and mailing address. Please resend with a valid state.");
                    valid = false;
                    result = "Blank State";
                    return false;
                }
            }
            // Lead email is checked after the state checks, so a lead with both a missing state
            // and a bad email reports only the state.
            if (!CF.IsValidEMail(email))
            {
                CreateZeroQuote("The submitted lead email (" + email + ") was formatted incorrectly. Please resend with a valid email.");
                valid = false;
                result = "Bad Email Format";
                return false;
            }
            // A blank date of birth is replaced by 01/01/1970 before conversion rather than
            // rejected.
            if (string.IsNullOrWhiteSpace(client.DateOfBirth))
                birthDate = CF.ConvertDateFromMiddleEndianToBigEndian("01/01/1970");
            else
                birthDate = CF.ConvertDateFromMiddleEndianToBigEndian(client.DateOfBirth);
            // Phone sources are tried in order main, cell, alternate, and only the first non-blank
            // one is used; if all are blank primaryPhone keeps its prior value and the validity
            // check below decides.
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber))
                primaryPhone = CF.GetNumbersOnly(client.PhoneNumber);
            else if (!string.IsNullOrWhiteSpace(client.PhoneCell))
                primaryPhone = CF.GetNumbersOnly(client.PhoneCell);
            else if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt))
                primaryPhone = CF.GetNumbersOnly(client.PhoneNumberAlt);
            if (!CF.IsValidPhone(primaryPhone))
            {
                CreateZeroQuote("The submitted lead phone (" + primaryPhone + ") was formatted incorrectly. Please resend with a valid phone number.");
                valid = false;
                result = "Bad Phone Format";
                return false;
            }
            firstName = client.NameFirst;
            middleName = client.NameMiddle;
            lastName = client.NameLast;

            suffix = GetSuffix(client.NameSuffix);

            // Mailing fields come from the client record, while the property address comes from
            // ho; GetMailingAddressSame compares the two street lines.
            mailingAddressSame = GetMailingAddressSame();
            mailingAddress1 = client.Address;
            mailingAddress2 = client.Address2;
            mailingCity = client.City;
            mailingZip = client.Zip;
            mailingState = CF.GetAbrevFromState(client.State);
            mailingCountry = GetMailingCountry(client.Country);

            // County is normalized before the mailing-state check but only validated after it, so
            // a blank county is reported only once both states are present.
            county = GetCounty(ho.County);
            // Same zip fallback as the property state, this time using the client zip and writing
            // the found state back into client.State.
            if(string.IsNullOrWhiteSpace(mailingState))
            {
                if (!string.IsNullOrWhiteSpace(client.Zip))
                {
                    //If submitted quote is missing state, we can attempt to look up the state by zip.
                    List<string> getState = QRFrontDoorClient.GetStateByZip(client.Zip);
                    if (getState.Count > 0)
                    {
                        client.State = getState[0];
                        mailingState = CF.GetAbrevFromState(client.State);
                    }
                }
                if(string.IsNullOrWhiteSpace(mailingState))
                {
                    CreateZeroQuote("Slide requires a valid state for the property and mailing address. Please resend with a valid state.");
                    valid = false;
                    result = "Blank State";
                    return false;
                }
            }
            if (string.IsNullOrWhiteSpace(county))
            {
                CreateZeroQuote("The submitted county (" + county + ") was formatted incorrectly. Please resend with a valid county.");
                valid = false;
                result = "Bad County";
                return false;
            }

            // The property location uses the normalized county and the property state
            // abbreviation, which the checks above guarantee are non-blank.
            propertyAddress = CreateSlideAddress(ho.Address, ho.Address2, ho.City, county, locationState, ho.Zip);

            // A failed previous-address lookup is ignored, leaving previousAddress null, which
            // CreateExternalDataPriorAddress reads as no prior address.
            try
            {
                previousAddress = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString());
            }
            catch
            {
                //eat exception
            }
            externalDataPriorAddress = CreateExternalDataPriorAddress(ho.PurchaseDate);

            // AtCurrentAddressLessThan5Years is 1 exactly when a previous address with a street
            // line exists, so this block runs whenever one was found and then demands city,
            // county, state and zip too.
            if (externalDataPriorAddress?.AtCurrentAddressLessThan5Years == 1 && previousAddress != null && !string.IsNullOrWhiteSpace(previousAddress.Address))
            {
                if(string.IsNullOrWhiteSpace(previousAddress.City) || string.IsNullOrWhiteSpace(previousAddress.County) || string.IsNullOrWhiteSpace(previousAddress.State) || string.IsNullOrWhiteSpace(previousAddress.Zip))
                {
                    CreateZeroQuote("The Prior Address is missing required information. Please make sure the prior address City, County, State, and Zip are all valid and resubmit.");
                    valid = false;
                    result = "Bad Prior Address Info";
                    return false;
                }

                priorAddress = CreateSlideAddress(previousAddress.Address, previousAddress.Address2, previousAddress.City, GetCounty(previousAddress.County), CF.GetAbrevFromState(previousAddress.State), previousAddress.Zip);
            }

            // Built after primaryPhone and email are set, because CreateCoApplicant falls back to
            // them for a co-applicant with no valid phone or email.
            coApp = CreateCoApplicant();
            previousCarrier = GetCarrier(ho.CurrentCarrier);

            // Depends on previousCarrier: a blank expiration date is sent empty only for a lapse
            // and otherwise defaults to the policy effective date.
            priorPolicyExpirationDate = GetPriorPolicyExpirationDate(ho.PropertyCurrentPolicyExpDate, previousCarrier);
            galvanizedPlumbing = GetPlumbingType(ho.PlumbingType);

            // Pool, screen enclosure, stories and open foundation apply only to non-HO6 forms; the
            // HO6 branch fills the unit-position fields instead, leaving the other group's
            // nullable fields null.
            if (!HO6)
            {
                pool = GetPool(ho.Pool);
                poolSize = GetPoolSize(ho.Pool);
                attachedScreenEnclosure = GetAttachedScreenEnclosure(ho.ScreenedEnclosureSquareFeet);

                // Enclosure details are filled only when a positive square footage was submitted;
                // otherwise the value, size, height and over-pool fields stay null.
                if (attachedScreenEnclosure == 1)
                {
                    attachedScreenEnclosureValue = GetAttachedScreenEnclosureValue(ho.ScreenedCoverage);
                    attachedScreenEnclosureSizedSquareFeet = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.ScreenedEnclosureSquareFeet));
                    attachedScreenEnclosureHeight = GetAttachedScreenEnclosureHeight(ho.Stories);
                    attachedScreenEnclosureReplacementCost = attachedScreenEnclosureValue;
                    attachedBuiltOverPool = GetOverPool(ho.PoolScreenedEnclosure, pool);
                }
                // Detached enclosures are always reported as none.
                detachedScreenEnclosure = 0;
                numberOfStories = GetStories(ho.Stories);
                openFoundation = GetOpenFoundation(ho.FoundationType);
            }
            else
            {
                // A blank floor is treated as floor 1.
                floorUnitOn = CF.ConvertStringToInteger(!string.IsNullOrWhiteSpace(ho.Floor) ? ho.Floor : "1");
                unitAboveOrBelow = GetUnitsAboveOrBelow(ho.StructureType, ho.Stories);
                highRiseConstruction = IsUnitHighRise(ho.Stories);
                numberOfFloorsAboveUnit = GetNumberOfUnitsAboveOrBelow(ho.Stories, ho.Floor);
            }

            occupancyType = GetOccupancyType(ho.UsageType);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            sprinklers = GetSprinklers(ho.Sprinklers);
            // Any prior cancellation flagged in underwriting is sent as a rejection within five
            // years, 1 or 0.
            policyEverRejected5Years = ho.underwriting.InsuranceCanceled ? 1 : 0;
            bceg = GetBCEG(ho.BCEG);
            ratedProtectionClass = GetProtectionClass(ho.ProtectionClass);
            distanceToFireHydrant = GetDistanceToFireHydrant(ho.FireHydrant);
            distanceToFireStation = GetDistanceToFireStation(ho.FireStation);
            // Only the exact text No gives N; blank or any other value is sent as Y.
            inWindPool = ho.WindOnlyEligible == "No" ? "N" : "Y";
            // Miles to coast becomes 0 when the text cannot be parsed as a number.
            distanceToCoast = ConvertStringToFloat(ho.MilesToCoast);
            floodZone = GetFloodZone(ho.FloodZone);
            yearBuilt = CF.ConvertStringToInteger(ho.YearBuilt);
            // Construction class uses the year built as well, because solid masonry types split on
            // 2002 inside GetConstruction.
            constructionType = GetConstruction(ho.Construction, ho.YearBuilt);
            superiorConstruction = ho.Construction == "Superior" ? 1 : 0;
            structureType = GetStructureType(ho.StructureType);
            numOfFamilies = CF.ConvertStringToInteger(ho.Families);
            exteriorWallFinish = GetWallConstruction(ho.Construction);
            squareFeet = CF.ConvertStringToInteger(ho.SquareFeet);
            roofGeometry = GetRoofShape(ho.RoofShape);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            roofUpdateYear = GetRoofYear(ho.UpdateRoofYear, ho.UpdateRoofType);
            foundationType = GetFoundation(ho.FoundationType);
            // Each system update year falls back to the year built when no update year was
            // entered; the water-heater year is kept as an integer rather than text.
            coolingUpdateYear = !string.IsNullOrWhiteSpace(ho.UpdateHeatingYear) ? ho.UpdateHeatingYear : ho.YearBuilt;
            electricUpdateYear = !string.IsNullOrWhiteSpace(ho.UpdateElectricalYear) ? ho.UpdateElectricalYear : ho.YearBuilt;
            heatingUpdateYear = !string.IsNullOrWhiteSpace(ho.UpdateHeatingYear) ? ho.UpdateHeatingYear : ho.YearBuilt;
            plumbingUpdateYear = !string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear) ? ho.UpdatePlumbingYear : ho.YearBuilt;
            hotWaterUpdateYear = !string.IsNullOrWhiteSpace(ho.WaterHeaterYear) ? CF.ConvertStringToInteger(ho.WaterHeaterYear) : yearBuilt;
            locatedInGarage = GetLocatedInGarage(ho.WaterHeaterLocation);
            // Wind-mitigation detail fields are filled only when the form is on file; without it
            // they stay null and the discount flag is 0.
            windMitDiscount = !ho.HaveWindMitForm ? 0 : 1;

            if (ho.HaveWindMitForm)
            {
                roofCovering = GetRoofCovering(ho.RoofCovering);
                terrain = GetTerrain(ho.Terrain);
                fbcWindSpeed = GetFBCWindSpeed(ho.WindSpeedDesign);
                fbcWindDesign = GetFBCWindSpeed(ho.WindSpeedDesign);
                wbdr = GetWBDR(ho.Terrain);
                internalPressure = GetInternalPressure("enclosed");
                openingProtection = GetOpeningProtection(ho.OpeningProtection, ho.OpeningProtectionA3);
                swr = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
                roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
                roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
                windMitInspectionDate = CF.ConvertDateFromMiddleEndianToBigEndian(ho.WindMitigationInspectionDate);
            }

            #region Support Coverages

            // Coverage A is raised to the form's minimum first, because the HO3 Coverage C and D
            // percentages are validated against it and the dwelling replacement cost below reuses
            // it.
            coverageA = GetMinimumCoverageA(ho.CoverageA);
            covA = CreateSlideCoverageDataLimit("COA", CreateSlideLimitTypeIValue("Standard", CF.ConvertStringToInteger(coverageA)));

            covAIncreased = CreateSlideCoverageDataIndicator("CoverageAIncreasedLimits", Get01FromBool(ho.IncreaseReplacementCostOnDwelling));
            // HO3 sends Coverage C and D as percentage numbers, for example 50 and 10, while the
            // HO6 branch sends dollar amounts; GetCurrentCoverages later tells them apart by
            // string length.
            if(HO3)
            {
                coverageCPct = GetCoverageCPct(ho.GetValidatedCoverageCPct(coverageA));
                covC = CreateSlideCoverageDataLimit("COC", CreateSlideLimitTypeIValue("Standard", CF.ConvertStringToInteger(coverageCPct)));
                coverageDPct = GetCoverageDPct(ho.GetValidatedCoverageDPct(coverageA));
                covD = CreateSlideCoverageDataLimit("COD", CreateSlideLimitTypeIValue("Standard", CF.ConvertStringToInteger(coverageDPct)));
                sectionIIndicators.Add(CreateSlideCoverageDataIndicator("ScreenEnclosure", HasScreenedEnclosureCoverageHurricane()));
            }
            if(HO6)
            {
                // HO6 Coverage C is rounded through CF.RoundUp with 100 and then held to a 5,000
                // floor; Coverage D is sent through LimitValue instead of IValue.
                coverageC = GetMinimumCoverageCHO6(CF.RoundUp(CF.GetNumbersOnly(ho.CoverageC), 100));
                covC = CreateSlideCoverageDataLimit("COC", CreateSlideLimitTypeIValue("Standard", CF.ConvertStringToInteger(coverageC)));
                coverageD = GetMinimumCoverageDHO6(ho.CoverageD);
                covD = CreateSlideCoverageDataLimit("COD", CreateSlideLimitTypeLimitValue("Standard", CF.ConvertStringToInteger(coverageD)));
                sectionIIndicators.Add(CreateSlideCoverageDataIndicator("UnitOwnersCoverageA", Get01FromBool(excludeSpCovA ? false : true)));
                // structureType is the mapped value, so this matches a submitted Condo used as a
                // Rental.
                if (structureType == "Condominium" && ho.UsageType == "Rental")
                {
                    sectionIIndicators.Add(CreateSlideCoverageDataIndicator("UnitOwnersSpecialCoverageC", 1));
                }
            }

            // E and F are snapped to the carrier's option lists by their mapping helpers; no
            // amount is passed through as entered.
            coverageE = GetCoverageE(ho.CoverageE);
            covE = CreateSlideCoverageDataLimit("COE", CreateSlideLimitTypeIValue("Standard", CF.ConvertStringToInteger(coverageE)));
            coverageF = GetCoverageF(ho.CoverageF);
            covF = CreateSlideCoverageDataLimit("COF", CreateSlideLimitTypeIValue("Standard", CF.ConvertStringToInteger(coverageF)));

            aop = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            hurricaneDed = GetHurricaneDeductible(ho.HurricaneDeductible);

            // sectionIIndicators is only appended to, so the order of these Add calls is the order
            // the indicators appear in the request.
            sectionIIndicators.Add(CreateSlideCoverageDataIndicator("WaterBackupAndSumpOverflow", Get01FromBool(ho.WaterBackup)));
            sectionIIndicators.Add(CreateSlideCoverageDataIndicator("WaterDamageExclusion", Get01FromBool(ho.WaterDamageExclusion)));

            //LimitedWaterDamage is included for homes 40 or more years old or in the listed counties.
            int thresholdYearForLWDAge = 40;
            // The county names are compared upper-cased after GetCounty, which maps MIAMI-DADE to
            // Dade; that is why DADE is listed. A house built 45 years ago qualifies by age alone,
            // as does any house in Palm Beach.
            List<string> limitedWaterDamageCounties = new List<string>() { "BROWARD", "MIAMI-DADE", "DADE", "PALM BEACH" };
            int AgeOfHome = DateTime.Now.Year - CF.ConvertStringToInteger(ho.YearBuilt);
            if (AgeOfHome >= thresholdYearForLWDAge || limitedWaterDamageCounties.Contains(county.ToUpper()))
            {
                string pqLWDString = "Per carrier, limited water damage was included either due to the age of home or county.";
                // The note goes into both addDesc and pqMessages, while the exclusion case below
                // writes only to pqMessages.
                addDesc += ", " + pqLWDString + " ";
                pqMessages += pqLWDString + Environment.NewLine + Environment.NewLine;
                sectionIIndicators.Add(CreateSlideCoverageDataIndicator("LimitedWaterDamage", Get01FromBool(true)));
            }
            else
            {
                sectionIIndicators.Add(CreateSlideCoverageDataIndicator("LimitedWaterDamage", Get01FromBool(false)));
                pqMessages += "Excludes Limited Water Damage" + Environment.NewLine + Environment.NewLine;
            }

            sectionIIndicators.Add(CreateSlideCoverageDataIndicator("Equipmentbreakdown", Get01FromBool(ho.EquipmentBreakdown)));
            sectionIIndicators.Add(CreateSlideCoverageDataIndicator("ServiceLine", Get01FromBool(ho.ServiceLine)));
            sectionIIndicators.Add(CreateSlideCoverageDataIndicator("AnimalLiability", Get01FromBool(ho.DogLiability)));
            sectionIIndicators.Add(CreateSlideCoverageDataIndicator("IdentityFraudExpense", Get01FromBool(ho.IdentityTheft)));
            sectionIIndicators.Add(CreateSlideCoverageDataIndicator("SinkholeCoverage", Get01FromBool(ho.SinkholeCoverage)));
            sectionIIndicators.Add(CreateSlideCoverageDataIndicator("PersonalPropertyReplacementCost", Get01FromBool(ho.OptionalPersonalPropertyReplacementCost)));

            lawOrdinance = GetLawOrdinance(ho.AdditionalLawOrdinance);
            lawOrd = CreateSlideCoverageDataLimit("OrdinanceOrLaw", CreateSlideLimitTypeIValue("Standard", CF.ConvertStringToInteger(lawOrdinance)));
            sectionILimits.Add(lawOrd);
            lossAssessment = GetLossAssessment(ho.LossAssessment);
            lossAsses = CreateSlideCoverageDataLimit("LossAssessment", CreateSlideLimitTypeIValue("Standard", CF.ConvertStringToInteger(lossAssessment)));
            sectionILimits.Add(lossAsses);
            fungiMold = GetFungiMold(ho.FungusMold);
            fungusMold = CreateSlideCoverageDataLimit("LimitedFungiBacteria", CreateSlideLimitTypeSValue("Standard", fungiMold));
            sectionILimits.Add(fungusMold);

            personalInjury = CreateSlideCoverageDataIndicator("PersonalInjury", Get01FromBool(ho.PersonalInjuryCoverage));

            // Replacement cost of the dwelling is sent as an exposure equal to the adjusted
            // Coverage A.
            replacementCostDwelling = CreateSlideCoverageDataExposure("ReplacementCostDwelling", CreateSlideLimitTypeIValue("ReplacementCostValue", CF.ConvertStringToInteger(coverageA)));
            coverageExposures.Add(replacementCostDwelling);
            // Golf-cart physical damage and increased special personal-property limits are always
            // sent, with zero values.
            indicatorsCoverages.Add(CreateCovIndicatorCoverage("GolfCartPhysicalDamage", CreateSlideLimitTypeBValue("GolfCartPhysicalDamage", 0)));
            covPersonalPropertyCoverages.Add(CreatePersonalPropertyCoverage("PersonalPropertyIncreasedSpecialLimitsLiability", 0, 0));

            #endregion

            // Built last so it carries the validated effective date, the HO3/HO6 form, the state
            // abbreviation and any reused quote number and request id.
            slideNewQuote = CreateSlideNewQuote(agencyReference, policyCode, producerEmailId, effectiveDate, coverageForm, locationState, quoteNumber, requestId);

            return true;
        }

        #region ObjectModels
        /// <summary>
        /// Quote-API pair, sent as client_id and client_secret headers on the quote request.
        /// </summary>
        private String clientId;
        private String clientSecret;
        /// <summary>
        /// Auth pair, posted to the token endpoint in GetToken.
        /// </summary>
        private String clientIdCredentials;
        private String clientSecretCredentials;
        /// <summary>
        /// Bearer token set by GetToken and read by CreateRestRequest; left unchanged if the token
        /// reply cannot be parsed.
        /// </summary>
        private String token;
        /// <summary>
        /// Quote number and request id resent to the carrier; empty unless ho held both from an
        /// earlier response.
        /// </summary>
        private String quoteNumber;
        private String requestId;
        private string agencyEmailAddress;
        private string producerEmailId;
        private string agencyReference;
        private string effectiveDate;
        private string policyCode;
        private string coverageForm;
        private string locationState;
        private string email;
        private string birthDate;
        private string primaryPhone;
        private string firstName;
        private string middleName;
        private string lastName;
        private string suffix;
        private string mailingAddress1;
        private string mailingAddress2;
        private string mailingCity;
        private string mailingState;
        private string mailingZip;
        private string mailingCountry;
        private string county;
        private string previousCarrier;
        private string priorPolicyExpirationDate;
        private string poolSize;
        private string attachedScreenEnclosureHeight;
        private string galvanizedPlumbing;
        private string occupancyType;
        private string fireAlarm;
        private string burglarAlarm;
        private string sprinklers;
        private string bceg;
        private string ratedProtectionClass;
        private string inWindPool;
        private string floodZone;
        private string constructionType;
        private string structureType;
        private string exteriorWallFinish;
        private string roofGeometry;
        private string roofMaterial;
        private string roofUpdateYear;
        private string foundationType;
        private string openFoundation;
        private string coolingUpdateYear;
        private string electricUpdateYear;
        private string heatingUpdateYear;
        private string plumbingUpdateYear;
        private string roofCovering;
        private string terrain;
        private string fbcWindSpeed;
        private string fbcWindDesign;
        private string wbdr;
        private string internalPressure;
        private string openingProtection;
        private string swr;
        private string roofDeckAttachment;
        private string roofWallConnection;
        private string windMitInspectionDate;
        private string coverageA;
        private string coverageC;
        private string coverageCPct;
        private string coverageD;
        private string coverageDPct;
        private string coverageE;
        private string coverageF;
        private string lossAssessment;
        private string lawOrdinance;
        private string fungiMold;
        private string aop;
        private string hurricaneDed;
        private string numberOfFloorsAboveUnit;
        private string maritalStatus;

        /// <summary>
        /// Values returned by the carrier, set in ParseForCarrierResults; GetCurrentCoverages
        /// prefers them over the submitted values whenever they are non-blank.
        /// </summary>
        private string respCovA;
        private string respCovB;
        private string respCovC;
        private string respCovD;
        private string respCovE;
        private string respCovF;
        private string respAOP;
        private string respHurricanDed;

        /// <summary>
        /// Integer request values; nonStormClaims3Years ranges from 0 to 3 by construction in
        /// GetNonStormClaims.
        /// </summary>
        private int nonStormClaims3Years;
        private int unitAboveOrBelow;
        private int individualOrTrust;
        private int mailingAddressSame;
        private int policyEverRejected5Years;
        private int distanceToFireStation;
        private int distanceToFireHydrant;
        private int yearBuilt;
        private int superiorConstruction;
        private int numOfFamilies;
        private int squareFeet;
        private int hotWaterUpdateYear;
        private int locatedInGarage;
        private int windMitDiscount;

        /// <summary>
        /// Nullable so the values belonging to the other policy form, or to a missing enclosure,
        /// remain null on the request.
        /// </summary>
        private int? attachedScreenEnclosure;
        private int? attachedScreenEnclosureValue;
        private int? attachedScreenEnclosureSizedSquareFeet;
        private int? attachedScreenEnclosureReplacementCost;
        private int? detachedScreenEnclosure;
        private int? attachedBuiltOverPool;
        private int? pool;
        private int? floorUnitOn;
        private int? highRiseConstruction;

        /// <summary>
        /// Parsed miles to coast; 0 when the input is blank or not numeric.
        /// </summary>
        private float distanceToCoast;

        /// <summary>
        /// Stories as a number so half levels survive, such as 1.5 or 2.25 for Bi-Level.
        /// </summary>
        private double? numberOfStories;

        /// <summary>
        /// Coverage blocks built during translation and placed into the request by
        /// CreateSlideCoverage; covC and covD hold percentages for HO3 and amounts for HO6.
        /// </summary>
        private CoverageData covA;
        private CoverageData covAIncreased;
        private CoverageData covC;
        private CoverageData covD;
        private CoverageData covE;
        private CoverageData covF;
        private CoverageData lawOrd;
        private CoverageData lossAsses;
        private CoverageData personalInjury;
        /// <summary>
        /// These lists are filled during translation and only ever appended to, so each instance
        /// should translate once; a second run would send duplicate entries.
        /// </summary>
        private List<CoverageData> sectionIIndicators = new List<CoverageData>();
        private List<CoverageData> sectionILimits = new List<CoverageData>();
        private CoverageData replacementCostDwelling;
        private List<CoverageData> coverageExposures = new List<CoverageData>();
        private List<CovIndicatorsCoverage> indicatorsCoverages = new List<CovIndicatorsCoverage>();
        private List<CovPersonalPropertyCoverage> covPersonalPropertyCoverages = new List<CovPersonalPropertyCoverage>();
        private CoverageData fungusMold;
        /// <summary>
        /// Order matters in GetCarrier: the first entry whose upper-cased text occurs in the
        /// submitted carrier wins, so a name containing both Grange and National Grange resolves to
        /// Grange.
        /// </summary>
        private List<string> masterCarrierList = new List<string> { "AAA", "AIG", "Allstate", "American Integrity", "American Traditions", "Argus", "ASI", "Auto Owners", "Bankers", "Chubb", "Citizens", "Cotton States", "Cypress", "Edison", "Encompass", "Farm Bureau", "Farmers", "Firemans Fund", "First Home", "Florida Family", "Florida Peninsula", "Foremost", "Frontline", "Grange", "Hanover", "Hartford", "Heritage", "Homeowners Choice", "Homeowners of America", "Homewise", "Kemper", "Kin", "Lexington", "Liberty Mutual", "Loggerhead", "Magnolia", "Metropolitan", "Monarch", "National Grange", "Nationwide", "Northern Capital", "Old Dominion", "Olympus", "Orchid", "Orion180", "Peoples Trust", "Pure", "Safeco", "Safepoint", "Sagesure", "Scottsdale", "Security First", "Slide", "Southern Oak", "State Farm", "SURE", "Tower Hill", "Travelers", "True", "TypTap", "United Property & Casualty", "Universal North America", "Universal Property & Casualty", "USAA", "Vault", "Vyrd", "Wilshire" };

        /// <summary>
        /// Parts of the request kept between translation and CreateRequestObject; priorAddress
        /// stays null unless a previous address was found and complete.
        /// </summary>
        private NewQuote slideNewQuote;
        private ExternalAccountData slideExternalAccountData;
        private Location propertyAddress;
        private Location priorAddress;
        private ExternalDataPriorAddress externalDataPriorAddress;
        private Coapplicant coApp;
        private PreviousAddress previousAddress;
        /// <summary>
        /// Null when the claims lookup failed or translation has not run yet.
        /// </summary>
        private List<QRFrontDoor.Claim> claimsList;
        #endregion

        /// <summary>
        /// Combines the NewQuote block built in translation with sections rebuilt here from the
        /// translated fields, so it must run after CarrierSpecificTranslator returns true.
        /// </summary>
        protected override string CreateRequestObject()
        {
            Request slideRequest = new Request {
                NewQuote = slideNewQuote,
                Data = CreateSlideData(),
                Dwelling = CreateSlideDwelling(),
                Coverages = CreateSlideCoverage(),
                SectionICoverages = CreateSectionICoverages(),
                SectionIiCoverages = CreateSectionIICoverages()
            };
            string requestJson = Serialize.ToJson(slideRequest);

            // The request JSON is also written to requestFileName only when QRGlobals.IsQRMaster
            // is set.
            if (QRGlobals.IsQRMaster)
                System.IO.File.WriteAllText(requestFileName, requestJson);

            return requestJson;
        }

        /// <summary>
        /// Posts a JSON client-credentials grant built from the auth pair to the environment's
        /// token URL and reads access_token from the reply.
        /// </summary>
        protected override string GetToken()
        {
            var client2 = new RestClient(GetTokenURL());
            var request2 = new RestRequest();
            request2.Method = Method.POST;
            request2.AddHeader("Content-Type", "application/json");
            ClientCredentials creds = new ClientCredentials();
            creds.ClientId = clientIdCredentials;
            creds.ClientSecret = clientSecretCredentials;
            creds.GrantType = "client_credentials";
            request2.AddParameter("application/json; charset=utf-8", Serialize.ToJson(creds), ParameterType.RequestBody);


            IRestResponse tokenResponse = client2.Execute(request2);

            // Parsing failures, including an empty body or a reply without access_token, are only
            // logged; the method then returns whatever token already held, null on a fresh
            // instance.
            try
            {
                var jobj = JObject.Parse(tokenResponse.Content);
                token = jobj.SelectToken("access_token").ToString();
            }
            catch (Exception e)
            {
                Logging.writeLog("Issue finding token: " + e.Message, LogFileName);
            }
            return token;
        }

        /// <summary>
        /// The URL includes the ho3 or ho6 path, so this must be called after translation.
        /// </summary>
        protected override RestClient CreateRestClient()
        {
            RestClient client = new RestClient(GetSubmitURL());
            return client;
        }

        /// <summary>
        /// The request carries the rater name, producer email, quote-API client pair and bearer
        /// token as headers, plus the JSON body; the token must already have been fetched by
        /// GetToken.
        /// </summary>
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            var request = new RestRequest();
            request.Method = Method.POST;
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("compRaterName", compRaterName);
            request.AddHeader("agencyEmailAddress", agencyEmailAddress);
            Logging.writeLog("Agency Email Address for Header: " + agencyEmailAddress, LogFileName);
            request.AddHeader("client_id", clientId);
            request.AddHeader("client_secret", clientSecret);
            request.AddHeader("Authorization", "Bearer " + token);
            request.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);

            return request;
        }

        /// <summary>
        /// Fills PQ with the coverages the carrier returned, falling back to the submitted values
        /// field by field. A value shorter than three characters is treated as a percentage and
        /// converted to dollars: with Coverage A 300000 and Coverage C 50, C becomes
        /// CF.GetCoverageCByPercent of those two.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            string covA = !string.IsNullOrWhiteSpace(respCovA) ? respCovA : coverageA;
            string covC = respCovC;
            if (string.IsNullOrWhiteSpace(covC))
            {
                if (!HO6)
                    covC = this.coverageCPct;
                else
                    covC = this.coverageC;
            }

            // The length test relies on percentages having at most two digits and dollar amounts
            // at least three.
            if (covC.Length < 3)
                covC = CF.GetCoverageCByPercent(covA, covC);
            string covB = !string.IsNullOrWhiteSpace(respCovB) ? respCovB : ho.CoverageB;
            // Coverage B is derived from Coverage A for HO3 and from Coverage C for HO6, since
            // Coverage A is not the main amount on a condo unit.
            if (covB.Length < 3)
            {
                if (!HO6)
                    covB = CF.GetCoverageBFromPercent(covA, covB);
                else
                    covB = CF.GetCoverageBFromPercent(covC, covB);
            }
            string covD = respCovD;
            if (string.IsNullOrWhiteSpace(covD))
            {
                if (!HO6)
                    covD = coverageDPct;
                else
                    covD = coverageD;
            }

            // Coverage D follows the same split as B: based on A for HO3 and on C for HO6.
            if (covD.Length < 3)
            {
                if (!HO6)
                    covD = CF.GetCoverageDFromPercent(covA, covD);
                else
                    covD = CF.GetCoverageDFromPercent(covC, covD);
            }
            string covE = !string.IsNullOrWhiteSpace(respCovE) ? respCovE : coverageE;
            string covF = !string.IsNullOrWhiteSpace(respCovF) ? respCovF : coverageF;
            string AOP = !string.IsNullOrWhiteSpace(respAOP) ? respAOP : aop;
            string hurrDed = !string.IsNullOrWhiteSpace(respHurricanDed) ? respHurricanDed : hurricaneDed;

            PQ.CoverageA = CF.GetNumbersOnly(covA);
            PQ.CoverageB = CF.GetNumbersOnly(covB);
            PQ.CoverageC = CF.GetNumbersOnly(covC);
            PQ.CoverageD = CF.GetNumbersOnly(covD);
            PQ.CoverageE = CF.GetNumbersOnly(covE);
            PQ.CoverageF = CF.GetNumbersOnly(covF);
            // Deductibles and the ordinance-or-law value are passed through DeductibleFormatter,
            // so percentages and dollar amounts share one display format; ordinance or law always
            // comes from the submitted mapping, never from the response.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", AOP);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", hurrDed);
            PQ.AdditionalLawOrdinance = string.Format(new DeductibleFormatter(), "{0}", lawOrdinance);
            PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
        }

        /// <summary>
        /// When the default is missing, FirstOrDefault returns null, TryParse fails and
        /// excludeSpCovA becomes false.
        /// </summary>
        protected override void GetDefaults()
        {
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SlideHO6SPCovAExclude")?.DefaultValue, out excludeSpCovA);
        }

        /// <summary>
        /// Turns the raw reply into one of four outcomes: blank reply, parse failure, carrier error
        /// or missing premium, each ending in a zero quote, or a priced quote built by CreateQuote.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            // A reply that is blank or exactly an empty JSON object printed with a newline and two
            // spaces counts as blank; the message points to credentials and the agency id sent.
            if (string.IsNullOrWhiteSpace(rContent) || rContent == "{\n  \n}")
            {
                Logging.writeLog("The response was blank.", LogFileName);
                CreateZeroQuote($"There was no premium returned. Please confirm in Site Manager that credentials are correct. If an Agency Id was sent with a hyphen, please only use the numbers to the right of the hyphen. Current Agency Id sent: {agencyReference}", "", pqMessages); 
                return;
            }            

            Response response = null;
            try
            {
                response = Response.FromJson(rContent);
            }
            catch (Exception e)
            {
                Logging.writeLog($"Error while parsing response: {e.Message}", LogFileName);
                CreateZeroQuote("Slide ran into an unhandled exception and was unable to complete quoting, please try again later.");
                result = "Unexpected Error";
                valid = false;
                return;
            }

            // Every read is null-conditional, so a reply missing any of these parts yields nulls
            // and a premium converted from null rather than an exception. The local quoteNumber
            // hides the field of the same name.
            string status = response ?.Status;
            RespCovs respCovs = response?.QuoteData?.Coverage;
            RespDwelling respDwelling = response?.QuoteData?.Dwelling;
            string error = string.IsNullOrWhiteSpace(response?.Description) ? response?.ErrorMessage : response?.Description;
            string premium = response?.Premium;
            double premFinal = CF.ConvertStringToDouble(premium);
            string quoteUrl = response?.QuoteUrl;
            string quoteNumber = response?.QuoteNumber;


            // Carrier errors decide the outcome only when CheckForErrors produced a message and
            // either the status lacks SUCCESS or the premium is zero or less. A null status makes
            // that status test false, so the premium alone decides: a message with premium 350
            // still gives a priced quote.
            if (CheckForErrors(error, out string message) && ((status?.ToUpper()?.Contains("SUCCESS") == false) || premFinal <= 0))
            {
                CreateZeroQuote(message, "", pqMessages);
                valid = false;
                result = "Error";
                return;
            }
            else if (premFinal <= 0)
            {
                CreateZeroQuote("There was no premium returned.", "", pqMessages);
                valid = false;
                result = "No Premium";
                return;
            }
            else
            {
                // Returned coverages and deductibles are stored before GetCurrentCoverages runs,
                // because that method reads these fields.
                respCovA = respCovs?.COVA;
                respCovB = respCovs?.COVB;
                respCovC = respCovs?.COVC;
                respCovD = respCovs?.COVD;
                respCovE = respCovs?.COVE;
                respCovF = respCovs?.COVF;
                respAOP = respDwelling?.AllOtherPerils;
                respHurricanDed = respDwelling?.HurricaneWindDeductible;
                GetCurrentCoverages();

                // Saved on ho so the next translation resends them to the carrier.
                ho.SlideRequestID = response?.RequestId;
                ho.SlideQuoteNumber = quoteNumber;

                // A premium from 1 up to 200 is treated as suspect: an address-verification error
                // turns it into a zero quote with the carrier's quote link; otherwise it is still
                // quoted with a low-premium note in front of addDesc.
                if (premFinal >= 1 && premFinal < 200)
                {
                    if ((!string.IsNullOrWhiteSpace(message) && message?.ToLower()?.Contains("verify the address") == true) || (!string.IsNullOrWhiteSpace(error) && error?.ToLower()?.Contains("unverified address") == true))
                    {
                        CreateZeroQuote("Slide couldn't verify the address/territory. Please bridge to the website to verify and complete the quote.", quoteNumber, pqMessages, quoteUrl);
                        result = "Verify Address on Slide Site";
                        valid = false;
                        return;                        
                    }

                    addDesc = $"Low premium detected. Please check the quote on the Slide site for Validation issues. Premium on site will likely be different after bridging, {addDesc}";
                    pqMessages += "Low premium detected. Please check the quote on the Slide site for Validation issues. Premium on site will likely be different after bridging" + Environment.NewLine;
                }

                PQ.PremiumText = premium;
                PQ.PolicyId = quoteNumber;
                PQ.urlQuote = quoteUrl;

                CreateQuote();
            }
        }

        /// <summary>
        /// Always returns Home3; the argument is not read.
        /// </summary>
        private string GetPolicyCode(string submitted)
        {
            return "Home3";
        }

        /// <summary>
        /// Sets exactly one of HO3 or HO6 as a side effect; anything other than the two known
        /// labels is treated as HO3.
        /// </summary>
        private string GetCoverageForm(string submitted)
        {
            switch (submitted)
            {
                case "HO-3: Home Owners Policy":
                    HO3 = true;
                    return "HO3";
                case "HO-6: Condo Owners Policy":
                    HO6 = true;
                    return "HO6";
                default:
                    HO3 = true;
                    return "HO3";
            }
        }

        /// <summary>
        /// Returns 1 when client.EntityType contains Trust and 0 otherwise; it reads the client
        /// record directly rather than the argument.
        /// </summary>
        private int GetEntityType(string submitted)
        {
            if (!client.EntityType.Contains("Trust"))
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// 1 when the numeric part of the submitted enclosure square footage is above zero, read
        /// from ho directly.
        /// </summary>
        private int GetAttachedScreenEnclosure(string submitted)
        {
            if (CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.ScreenedEnclosureSquareFeet)) > 0)
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// Entered enclosure coverage as an integer; 0 or no digits is raised to 5,000 and the
        /// change is noted in pqMessages.
        /// </summary>
        private int GetAttachedScreenEnclosureValue(string submitted)
        {
            int value = 0;
            value = CF.ConvertStringToInteger(CF.GetNumbersOnly(submitted));
            if(value == 0)
            {
                pqMessages += "Screened Enclosure Amount was quoted with the $5,000 minimum." + Environment.NewLine + Environment.NewLine;
                value = 5000;
            }
            return value;
        }

        /// <summary>
        /// Suffixes with no matching carrier option, such as I, IV and D.D.S., become Other;
        /// unknown or blank values become an empty string.
        /// </summary>
        private string GetSuffix(string submitted)
        {
            switch (submitted)
            {
                case "I":
                case "IV":
                case "D.D.S.":
                    return "Other";
                case "II":
                    return "II";
                case "III":
                    return "III";
                case "Jr.":
                    return "Jr";
                case "Sr.":
                    return "Sr";
                case "Esq.":
                    return "Esquire";
                case "M.D.":
                    return "MD";
                case "Ph.D.":
                    return "PhD";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Exact, case-sensitive comparison of the street lines only, so 12 Main St against 12 main
        /// st counts as different (0).
        /// </summary>
        private int GetMailingAddressSame()
        {
            if (client.Address != ho.Address)
                return 0;
            else return 1;
        }

        /// <summary>
        /// Blank or United States becomes UnitedStatesOfAmerica; any other country text is passed
        /// through unchanged.
        /// </summary>
        private string GetMailingCountry(string submitted)
        {
            var result = "";
            if (string.IsNullOrWhiteSpace(submitted) || submitted == "United States")
                result = "UnitedStatesOfAmerica";
            else
                result = submitted;
            return result;
        }

        /// <summary>
        /// Upper-cases, removes the word COUNTY and trims, then maps four special spellings;
        /// everything else is title-cased with the current culture, so PALM BEACH COUNTY becomes
        /// Palm Beach.
        /// </summary>
        private string GetCounty(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted))
                return "";

            submitted = submitted.ToUpper().Replace("COUNTY", "").Trim();

            switch (submitted)
            {
                case "DE SOTO":
                    return "Desoto";
                case "MIAMI-DADE":
                    return "Dade";
                case "SAINT JOHNS":
                    return "St. Johns";
                case "SAINT LUCIE":
                    return "St. Lucie";
                default:
                    return System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(submitted.ToLower());//Gets the current TextInfo object to be able to convert strings to titlecase. Then converts the county to lowercase, then to titlecase and returns this.
            }
        }

        /// <summary>
        /// Status checks come before name matching and in this order: a new purchase, then any
        /// lapse or an already passed expiration date, then no mortgage and not insured. Only after
        /// those is the submitted name matched against masterCarrierList.
        /// </summary>
        private string GetCarrier(string carrier)
        {
            if (ho.NewPurchase == "Yes")
                return "NewPurchase";
            else if (ho.AnyLapses == "Yes" || CF.GetDaysDifferenceFromDate(ho.PropertyCurrentPolicyExpDate) < 0)
                return "LapseInCoverage";
            else if (ho.Mortgage == "No" && ho.CurrentlyInsured == "No")
                return "NoPriorCarrier";
            //if there's no current carrier, we can't match to our list, so we just go to all other companies
            else if (string.IsNullOrWhiteSpace(carrier))
                return "AllOtherCompanies";
            else
            {
                //we want to find the carrier the user submitted in our master carrier list to translate it properly
                List<string> possibleCarrier = masterCarrierList.Where(x => carrier.ToUpper().Contains(x.ToUpper())).ToList();
                // The matched list entry has spaces and ampersands removed, so United Property &
                // Casualty becomes UnitedPropertyCasualty; no match gives AllOtherCompanies.
                if (possibleCarrier.Count > 0)
                    return possibleCarrier[0].Replace(" ", "").Replace("&", "");
                return "AllOtherCompanies";
            }
        }

        /// <summary>
        /// A blank expiration date is sent empty only for LapseInCoverage; any other carrier result
        /// uses the policy effective date instead.
        /// </summary>
        private string GetPriorPolicyExpirationDate(string submitted, string prevCarrier)
        {
            if (string.IsNullOrWhiteSpace(submitted))
            {
                if (prevCarrier == "LapseInCoverage")
                    return "";
                else
                    return CF.ConvertDateFromMiddleEndianToBigEndian(ho.PolicyEffectiveDate);
            }
            else
                return CF.ConvertDateFromMiddleEndianToBigEndian(submitted);
        }

        /// <summary>
        /// Any non-blank value other than None counts as having a pool.
        /// </summary>
        private int GetPool(string submitted)
        {
            int result = 0;
            if (!string.IsNullOrWhiteSpace(submitted) && submitted != "None")
                result = 1;
            return result;
        }

        /// <summary>
        /// Only the listed pool labels give a size; None and unknown labels give null, so a
        /// non-blank unknown label gives pool 1 with no size.
        /// </summary>
        private string GetPoolSize(string Submitted)
        {
            switch (Submitted)
            {
                case "Inground - small < 300 sq. ft.":
                case "Inground - small < 300 sq. ft. - Detached":
                    return "Small";
                case "Inground - 300 - 600 sq. ft.":
                case "Inground - 300 - 600 sq. ft. - Detached":
                case "Above Ground - Detached":
                    return "Medium";
                case "Inground - large > 600 sq. ft.":
                case "Inground - large > 600 sq. ft. - Detached":
                    return "Large";
                case "None":
                default:
                    return null;
            }
        }
        /// <summary>
        /// Only exactly 1 story gives 1Story; every other value, including 1.5 or blank, gives
        /// 2Story.
        /// </summary>
        private string GetAttachedScreenEnclosureHeight(string submitted)
        {
            if (submitted != "1")
                return "2Story";
            else
                return "1Story";
        }

        /// <summary>
        /// Built over pool is 1 only when a pool was reported and the enclosure is marked as over
        /// it.
        /// </summary>
        private int GetOverPool(bool isOverPool, int? hasPool)
        {
            if (hasPool != 1)
                return 0;
            else
                return(isOverPool ? 1 : 0);
        }

        /// <summary>
        /// Tenant and Rental both map to PrimaryTenant; blank or unknown usage defaults to
        /// PrimaryOwner.
        /// </summary>
        private string GetOccupancyType(string Submitted)
        {
            switch(Submitted)
            {
                case "Primary":
                    return "PrimaryOwner";
                case "Seasonal":
                    return "Seasonal";
                case "Secondary":
                    return "Secondary";
                case "Tenant":
                case "Rental":
                    return "PrimaryTenant";
                case "Vacant":
                    return "UnoccupiedVacant";
                default:
                    return "PrimaryOwner";
            }
        }

        /// <summary>
        /// Unknown or blank alarm text is sent as None.
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "None";
                case "Local Burglar Alarm":
                    return "Local";
                case "Rep to Central Station":
                    return "Central";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// A plain smoke alarm counts as no fire alarm; only local or central-station alarms change
        /// the value.
        /// </summary>
        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "None";
                case "Smoke Alarm":
                    return "None";
                case "Local Fire Alarm":
                    return "Local";
                case "Rep to Central Station":
                    return "Central";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Unknown or blank sprinkler text is sent as None.
        /// </summary>
        private string GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "None";
                case "Partial":
                    return "Partial";
                case "Full":
                    return "Full";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// A blank grade is sent as 99; any other text is passed through unchanged.
        /// </summary>
        private string GetBCEG(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted))
                return "99";
            else
                return submitted;
        }

        /// <summary>
        /// Only the text 1 through 10 passes through; blank or anything else, such as 8B, becomes
        /// class 1.
        /// </summary>
        private string GetProtectionClass(string Submitted)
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
                    return "1";
            }
        }

        /// <summary>
        /// Within 1000 feet or unknown gives 0; only More than 1000 Feet gives 1.
        /// </summary>
        private int GetDistanceToFireHydrant(string Submitted)
        {
            switch (Submitted)
            {
                case "Within 1000 Feet":
                    return 0;
                case "More than 1000 Feet":
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Sent as miles: 5 for within five miles or unknown, 6 for more than five.
        /// </summary>
        private int GetDistanceToFireStation(string Submitted)
        {
            switch (Submitted)
            {
                case "Within 5 Miles":
                    return 5;
                case "More than 5 Miles":
                    return 6;
                default:
                    return 5;
            }
        }

        /// <summary>
        /// Convert.ToSingle uses the current culture, and any failure returns 0 instead of
        /// throwing.
        /// </summary>
        private float ConvertStringToFloat(string submitted)
        {
            float result = 0;
            try
            {
                result = Convert.ToSingle(submitted);
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Blank gives null and VE passes through. A value without V that has an A followed by
        /// digits is grouped, so A12 becomes A1-A30, while AE or X are returned unchanged.
        /// </summary>
        private string GetFloodZone(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted))
                return null;
            else if (submitted == "VE")
                return "VE";
            else
            {

                if (!submitted.Contains("V"))
                {
                    //if flood is an A it needs to be specially parsed
                    string pattern = @"[aA]\d+";
                    var regexNonVFloodZone = new Regex(pattern);
                    MatchCollection matchesNonVFloodZone = regexNonVFloodZone.Matches(submitted);
                    if (matchesNonVFloodZone.Count > 0)
                        return "A1-A30";
                    else
                        return submitted;
                }
                else
                {
                    //v flood zone needs specially parsing
                    string pattern = @"[vV]\d+";
                    var regexVFloodZone = new Regex(pattern);
                    MatchCollection matchesVFloodZone = regexVFloodZone.Matches(submitted);
                    if (matchesVFloodZone.Count < 0)
                        return submitted;
                    else 
                        return "V";
                }
            }
        }

        /// <summary>
        /// Frame-like finishes map to Frame and veneers to MasonryVeneer; solid block, brick or
        /// stone is Masonry when built before 2002 and ReinforcedMasonry from 2002 on, so concrete
        /// block from 1995 gives Masonry. Mixed types are resolved by mapping the separate frame or
        /// masonry selection on ho.
        /// </summary>
        private string GetConstruction(string Submitted, string submittedYearBuilt)
        {
            int yearBuilt = CF.ConvertStringToInteger(submittedYearBuilt);
            switch (Submitted)
            {
                case "Frame":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                case "Logs":
                case "Asbestos":
                    return "Frame";
                case "Brick Veneer":
                case "Stone Veneer":
                case "Masonry Veneer":
                case "Frame - Stucco":
                case "Hardiplank Siding":
                    return "MasonryVeneer";
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                    if (yearBuilt < 2002)
                        return "Masonry";
                    else
                        return "ReinforcedMasonry";
                case "Superior":
                    return "FireResistive";
                case "Masonry 50% - Frame 50%":
                    return GetConstruction(ho.FrameConstruction, submittedYearBuilt);
                case "Masonry 75% - Frame 25%":
                case "Masonry 67% - Frame 33%":
                    return GetConstruction(ho.MasonryConstruction, submittedYearBuilt);
                default:
                    return "Masonry";
            }
        }

        /// <summary>
        /// Apartments are treated as interior attached units; blank or unknown types default to
        /// single-family detached.
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                    return "SingleFamilyDetached";
                case "Townhouse (End Unit)":
                case "Rowhouse(End Unit)":
                    return "SingleFamilyAttachedEndUnit";
                case "Townhouse (Center Unit)":
                case "Rowhouse(Center Unit)":
                case "Apartment":
                    return "SingleFamilyAttachedInteriorUnit";
                case "Duplex":
                    return "TwoFamilyDuplex";
                case "Triplex":
                    return "ThreeFamilyTriplex";
                case "Quadplex":
                    return "FourFamilyFourplex";
                case "Condo":
                    return "Condominium";
                default:
                    return "SingleFamilyDetached";
            }
        }

        /// <summary>
        /// Maps the construction label to an exterior finish; mixed types reuse the masonry or
        /// frame selection on ho, the same pairing GetConstruction uses.
        /// </summary>
        private string GetWallConstruction(string Submitted)
        {
            string constructor = Submitted;
            switch (constructor)
            {
                case "Frame":
                    return "SidingPlywoodVerticalGroove";
                case "Frame - Stucco":
                case "Concrete Block - Stucco":
                    return "StuccoTraditionalHardCoat";
                case "Aluminum Siding":
                    return "SidingAlumOrMetal";
                case "Vinyl Siding":
                    return "SidingVinyl";
                case "Wood Siding":
                    return "SidingPineTongueGroove";
                case "Hardiplank Siding":
                    return "SidingCementFiberClapboard";
                case "Asbestos":
                    return "SidingHardboardMasonite";
                case "Brick Veneer":
                case "Masonry Veneer":
                    return "BrickVeneer";
                case "Stone Veneer":
                    return "StoneVeneerNatural";
                case "Logs":
                    return "SidingLog";
                case "Superior":
                    return "None";
                case "Masonry 75% - Frame 25%":
                case "Masonry 67% - Frame 33%":
                    return GetWallConstruction(ho.MasonryConstruction);
                case "Masonry 50% - Frame 50%":
                    return GetWallConstruction(ho.FrameConstruction);
                case "Concrete Block":
                    return "ConcreteBlockDecorative";
                case "Solid Brick":
                    return "BrickSolid";
                case "Solid Stone":
                    return "SolidStone";
                default:
                    return "StuccoTraditionalHardCoat";
            }
        }

        /// <summary>
        /// Holds the full plumbing type despite the field name; unknown or blank defaults to PVC.
        /// </summary>
        private string GetPlumbingType(string submitted)
        {
            switch (submitted)
            {
                case "Copper":
                    return "Copper";
                case "Galvanized":
                    return "Galvanized";
                case "PEX":
                    return "PEX";
                case "Polybutylene":
                    return "Polybutylene";
                case "PVC":
                    return "PVC";
                default:
                    return "PVC";
            }
        }

        /// <summary>
        /// Text story counts become numbers; Tri-Level is 1.5, Bi-Level 2.25, and unknown or blank
        /// values, including 5 and above, give 1.
        /// </summary>
        private double? GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return 1;
                case "1.5":
                case "Tri-Level":
                    return 1.5;
                case "2":
                    return 2;
                case "2.5":
                    return 2.5;
                case "3":
                    return 3;
                case "4":
                    return 4;
                case "Bi-Level":
                    return 2.25;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Compares the raw structure type; a unit has others above or below only for Apartment or
        /// Condo in a building of more than one story.
        /// </summary>
        private int GetUnitsAboveOrBelow(string structureType, string stories)
        {
            if ((structureType != "Apartment" && structureType != "Condo") || CF.ConvertStringToInteger(stories) <= 1)
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// Seven or more stories counts as high-rise; text that does not convert to a number is
        /// treated as below seven here.
        /// </summary>
        private int? IsUnitHighRise(string submittedStories)
        {
            int stories = CF.ConvertStringToInteger(submittedStories);
            if (stories < 7)
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// Floors above the unit are stories minus the unit's floor, reported as 0, 1, 2 or 3+; for
        /// example 10 stories on floor 4 gives 6, sent as 3+, and 3 stories on floor 2 gives 1.
        /// Split-level buildings and single-story buildings always give 0.
        /// </summary>
        private string GetNumberOfUnitsAboveOrBelow(string stories, string floor)
        {
            if (stories == "Bi-Level" || stories == "Tri-Level")
                return "0";

            int storyCount = CF.ConvertStringToInteger(stories);
            if (storyCount <= 1)
                return "0";

            int unitFloor = CF.ConvertStringToInteger(floor);
            int floorCount = storyCount - unitFloor;

            if (floorCount <= 0)
                return "0";
            else if (floorCount == 1)
                return "1";
            else if (floorCount == 2)
                return "2";
            else
                return "3+";
        }

        /// <summary>
        /// Only Garage gives 1; every other location, blank included, gives 0.
        /// </summary>
        private int GetLocatedInGarage(string submitted)
        {
            switch (submitted)
            {
                case "Basement":
                case "Exterior":
                case "Interior (First Floor)":
                case "Interior (Above First Floor)":
                case "Attic":
                    return 0;
                case "Garage":
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Only Hip, Flat and Gable pass through; everything else is Other.
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Hip":
                    return "Hip";
                case "Flat":
                    return "Flat";
                case "Gable":
                    return "Gable";
                case "N/A":
                    return "Other";
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// All clay and generic tile labels map to ClayTile, while Tile-Concrete alone maps to
        /// ConcreteTile; unknown materials give AllOther.
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Wood Shingle":
                    return "WoodShinglesShakes";
                case "Clay Tile":
                case "Barrel Tile":
                case "Flat Tile":
                case "Tile":
                    return "ClayTile";
                case "Rolled Roofing":
                    return "CompositionRoll";
                case "Asphalt Shingle":
                case "Composite Shingle":
                    return "CompositionShingles";
                case "Architectural Shingles":
                    return "ArchitecturalShingles";
                case "Other":
                case "Poured Concrete":
                case "Superior Construction w/Poured Concrete":
                    return "AllOther";
                case "Tile-Concrete":
                    return "ConcreteTile";
                case "Metal":
                    return "Metal";
                case "Tar and Gravel":
                    return "TarAndGravel";
                case "Rubber":
                    return "Membrane";
                default:
                    return "AllOther";
            }
        }

        /// <summary>
        /// A partial roof replacement does not count as an update, so the year built is sent
        /// instead, as it is for a blank year.
        /// </summary>
        private string GetRoofYear(string roofYear, string roofRenoType)
        {
            if (string.IsNullOrWhiteSpace(roofYear) || roofRenoType == "Partial")
                return ho.YearBuilt;
            else
                return roofYear;
        }

        /// <summary>
        /// Every crawl-space percentage maps to Crawlspace here; GetOpenFoundation separates the
        /// 100% case.
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    return "ConcreteSlab";
                case "Open Foundation":
                    return "PierGradeBeam";
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "Crawlspace";
                case "Piers (elevated)":
                    return "ElevatedPostPierBeamStilts";
                case "Basement":
                    return "Basement";
                default:
                    return "ConcreteSlab";
            }
        }

        /// <summary>
        /// Piers, open foundations and fully open crawl spaces give SAO; everything else, blank
        /// included, gives No.
        /// </summary>
        private string GetOpenFoundation(string foundationType)
        {
            switch (foundationType)
            {
                case "Slab":
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Basement":
                    return "No";
                case "Piers (elevated)":
                case "Open Foundation":
                case "Crawl Space (100%)":
                    return "SAO";
                default:
                    return "No";
            }
        }

        /// <summary>
        /// Both FBC editions count as equivalent, and unknown or blank text defaults to
        /// FBCEquivalent rather than Unknown.
        /// </summary>
        private string GetRoofCovering(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    return "Unknown";
                case "Non-FBC":
                    return "NonFBCEquivalent";
                case "Meets FBC 2001":
                case "Meets FBC 1994":
                    return "FBCEquivalent";
                case "Reinf Concrete Roof Deck":
                    return "ReinforcedConcreteRoofDeck";
                default:
                    return "FBCEquivalent";
            }
        }

        /// <summary>
        /// Only Exposure C gives TerrainC; anything else is TerrainB. GetWBDR keys off the same
        /// input, so the two always agree.
        /// </summary>
        private string GetTerrain(string Submitted)
        {
            switch (Submitted)
            {
                case "Exposure B":
                    return "TerrainB";
                case "Exposure C":
                    return "TerrainC";
                default:
                    return "TerrainB";
            }
        }

        /// <summary>
        /// Only the three listed speeds pass through; anything else is sent as N/A.
        /// </summary>
        private string GetFBCWindSpeed(string Submitted)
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
                    return "N/A";
            }
        }

        /// <summary>
        /// Exposure C is treated as inside the wind-borne debris region; every other terrain is
        /// outside it.
        /// </summary>
        private string GetWBDR(string Submitted)
        {
            if (Submitted == "Exposure C")
                return "YesWBDR";
            else
                return "NoWBDR";
        }
        //THIS IS ALWAYS GOING TO BE ENCLOSED SINCE WE DON'T HAVE A GOOD WAY TO HANDLE PARTIALLY ENCLOSED OTHER THAN ASKING A10-A15. we're going to send Enclosed internal pressure rating
        private string GetInternalPressure(string submitted)
        {
            return "Enclosed";
        }

        /// <summary>
        /// When the A3 flag is set, hurricane-rated opening protection is sent regardless of the
        /// selected level.
        /// </summary>
        private string GetOpeningProtection(string Submitted, bool a3)
        {
            if (a3)
                return "HurricaneWindowsorAll";

            switch (Submitted)
            {
                case "Unknown or None":
                    return "Unknown";
                case "Basic":
                    return "BasicWindowsorAll";
                case "Hurricane Protection":
                    return "HurricaneWindowsorAll";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Only Yes gives YesSWR; blank or anything else gives NoSWR.
        /// </summary>
        private string GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Yes":
                    return "YesSWR";
                case "No":
                    return "NoSWR";
                default:
                    return "NoSWR";
            }
        }

        /// <summary>
        /// Metal decks are sent as Unknown, and the nailing levels map to the carrier's nail-size
        /// and spacing codes.
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "Metal Deck - Type II or III":
                case "Unknown":
                    return "Unknown";
                case "Level A":
                    return "6d6/12";
                case "Level B":
                    return "8d6/12";
                case "Level C":
                    return "8d6/6";
                case "Wood Deck - Type II only":
                    return "8d6/6DimensionalLumberDeck";
                case "Reinforced Concrete Roof Deck":
                    return "ReinforcedConcreteRoofDeck";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Structural connections are reported with the reinforced-concrete code; unknown or blank
        /// text gives Unknown.
        /// </summary>
        private string GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "Toe Nails":
                    return "ToeNails";
                case "Clips":
                    return "Clips";
                case "Single Wraps":
                    return "SingleWraps";
                case "Double Wraps":
                    return "DoubleWraps";
                case "Structural":
                    return "ReinforcedConcreteRoofDeck";
                case "Unknown":
                    return "Unknown";
                case "N/A":
                    return "N/A";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Only the four listed amounts pass through; blank or anything else gives 2500.
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            switch (Submitted)
            {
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

        /// <summary>
        /// Returns a percentage (1, 2, 5, 10) or a dollar amount (500, 1000), with 0 for Excluded;
        /// 3% is lowered to 2. The HO6 table has no $1,000 entry, so for HO6 that choice falls to
        /// the default 2.
        /// </summary>
        private string GetHurricaneDeductible(string Submitted)
        {
            if (HO6)
            {
                switch (Submitted)
                {
                    case "Excluded":
                        return "0";
                    case "$500":
                        return "500";
                    case "1%":
                        return "1";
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
            switch (Submitted)
            {
                case "Excluded":
                    return "0";
                case "$500":
                    return "500";
                case "$1,000":
                    return "1000";
                case "1%":
                    return "1";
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

        private void SetAOPHurricaneOptions(string aop, string hurricane, string coverage)
        {
            double[] aopOptionalValues = new double[]
            {
                500, 1000, 2500, 5000
            };
            double[] hurrOptionalValues = new double[]
            {
                1, 2, 5, 10, 500, 1000
            };
            if (HO6)
            {
                aopOptionalValues = new double[]
                {
                        500, 1000, 2500, 5000, 7500, 10000
                };
                hurrOptionalValues = new double[]
                {
                        1, 2, 5, 10, 500
                };
            }

            System.Tuple<string, string> aopHurrPair = CF.GetBestAOPWindCombo(aopOptionalValues, hurrOptionalValues, coverage, aop, hurricane);
            this.aop = aopHurrPair.Item1;
            hurricaneDed = aopHurrPair.Item2;
        }

        /// <summary>
        /// Raises Coverage A to 100,000 for HO3 or 5,000 for HO6 and notes the change; for example
        /// $85,000 on HO3 becomes 100000. The result is always plain digits.
        /// </summary>
        private string GetMinimumCoverageA(string CovA)
        {
            int CoverageMin = 100000;
            if (HO6)
                CoverageMin = 5000;
            int result = CF.ConvertStringToInteger(CF.GetNumbersOnly(CovA));
            if (result < CoverageMin)
            {
                pqMessages += string.Format("The submitted Coverage A ({0}) was changed to the minimum ({1}) so the quote could complete.", CovA, CoverageMin);
                result = CoverageMin;
            }
            
            return result.ToString();
        }

        /// <summary>
        /// Below 5,000 the minimum is returned and noted; otherwise the input text is returned as
        /// given, not the parsed integer.
        /// </summary>
        private string GetMinimumCoverageCHO6(string CovC)
        {
            int covCMin = 5000;
            int result = CF.ConvertStringToInteger(CF.GetNumbersOnly(CovC));
            if (result < covCMin)
            {
                pqMessages += string.Format("{0}Coverage C was changed from the submitted value of ({1}) to the HO6 minimum value of ({2}) so the quote could complete.{3}{4}", Environment.NewLine, result, covCMin, Environment.NewLine, Environment.NewLine);
                return covCMin.ToString();
            }
            else
                return CovC;
        }

        /// <summary>
        /// Maps the Coverage C percentage to the carrier's steps: 20% is raised to 25, Excluded
        /// becomes 0, and unknown or blank gives 50.
        /// </summary>
        private string GetCoverageCPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                case "Excluded":
                    return "0";
                case "20%":
                case "25%":
                    return "25";
                case "30%":
                    return "30";
                case "35%":
                    return "35";
                case "40%":
                    return "40";
                case "45%":
                    return "45";
                case "50%":
                    return "50";
                case "55%":
                    return "55";
                case "60%":
                    return "60";
                case "65%":
                    return "65";
                case "70%":
                    return "70";
                case "75%":
                    return "75";
                default:
                    return "50";
            }
        }

        /// <summary>
        /// Coverage D percentages collapse to two steps: up to 10% gives 10, 20–30% gives 20, and
        /// anything else gives 10.
        /// </summary>
        private string GetCoverageDPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                case "Excluded":
                case "5%":
                case "10%":
                return "10";
                case "20%":
                case "25%":
                case "30%":
                    return "20";
                default:
                    return "10";
            }
        }

        /// <summary>
        /// The floor comes from passing the submitted amount through CF.RoundUp with 1000; when
        /// that result is larger it replaces the amount and a note is added, otherwise the input
        /// text is returned unchanged.
        /// </summary>
        private string GetMinimumCoverageDHO6(string covD)
        {
            int covDInt = CF.ConvertStringToInteger(CF.GetNumbersOnly(covD));
            int CovDmin = CF.ConvertStringToInteger(CF.RoundUp(covDInt.ToString(), 1000));
            if (covDInt < CovDmin)
            {
                pqMessages += string.Format("{0}Coverage D was changed from the submitted value of ({1}) to the minimum value of ({2}) so the quote could complete.{3}{4}", Environment.NewLine, covD, CovDmin, Environment.NewLine, Environment.NewLine);
                return CovDmin.ToString();
            }
            else
                return covD;
        }

        /// <summary>
        /// Liability is snapped up to 100,000, 300,000 or 500,000; $0 becomes 100,000 and
        /// $1,000,000 is lowered to 500,000.
        /// </summary>
        private string GetCoverageE(string submitted)
        {
            switch (submitted)
            {
                case "$0":
                case "$100,000":
                    return "100000";
                case "$200,000":
                case "$300,000":
                    return "300000";
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    return "500000";
                default:
                    return "100000";
            }
        }

        /// <summary>
        /// Medical payments are snapped to the carrier's steps; $0 becomes 1,000 and $2,500 becomes
        /// 3,000.
        /// </summary>
        private string GetCoverageF(string submitted)
        {
            switch (submitted)
            {
                case "$0":
                case "$1,000":
                    return "1000";
                case "$2,000":
                    return "2000";
                case "$2,500":
                case "$3,000":
                    return "3000";
                case "$4,000":
                    return "4000";
                case "$5,000":
                    return "5000";
                case "$10,000":
                    return "10000";
                default:
                    return "1000";
            }
        }

        /// <summary>
        /// 10% is raised to 25; only 50% gives 50.
        /// </summary>
        private string GetLawOrdinance(string submitted)
        {
            switch (submitted)
            {
                case "10%":
                case "25%":
                    return "25";
                case "50%":
                    return "50";
                default:
                    return "25";
            }
        }

        /// <summary>
        /// The lowest step is 2,000 for HO6 and 1,000 otherwise; every amount from $4,000 to
        /// $25,000 is capped at 5,000.
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$1,000":
                    if (HO6)
                        return "2000";
                    else
                        return "1000";
                case "$2,000":
                    return "2000";
                case "$3,000":
                    return "3000";
                case "$4,000":
                case "$5,000":
                case "$10,000":
                case "$15,000":
                case "$20,000":
                case "$25,000":
                    return "5000";
                default:
                    if (HO6)
                        return "2000";
                    else
                        return "1000";  
            }
        }

        /// <summary>
        /// $0 and unknown values give 10,000; only 25,000 and 50,000 pass through unchanged.
        /// </summary>
        private string GetFungiMold(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$10,000":
                    return "10000";
                case "$25,000":
                    return "25000";
                case "$50,000":
                    return "50000";
                default:
                    return "10000";
            }
        }

        /// <summary>
        /// Splits the carrier error text on newlines, logs and translates each piece into
        /// pqMessages, and returns true with message set when anything was found. message keeps the
        /// last translated piece, or a generic text when the split produced more than one piece.
        /// </summary>
        private bool CheckForErrors(string submittedError, out string message)
        {
            message = "";

            if (string.IsNullOrWhiteSpace(submittedError))
                return false;

            string[] tempErrors = submittedError.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (tempErrors?.Length < 1)
                return false;

            pqMessages += "Errors from Carrier:" + Environment.NewLine;

            foreach (var error in tempErrors)
            {
                if(string.IsNullOrWhiteSpace(error))
                {
                    continue;
                }

                Logging.writeLog("Error: " + error, LogFileName);
                var translatedMessage = TranslateError(error);
                pqMessages += translatedMessage + Environment.NewLine;
                message = translatedMessage;
            }

            if (tempErrors.Length > 1)
                message = "Multiple errors reported, please check messages for details.";

            pqMessages += Environment.NewLine; 

            if (!string.IsNullOrWhiteSpace(message))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Known phrases are checked in order and replaced with fixed messages. Other text is cut
        /// to the part after its last slash, so a/b/c becomes c, then softened or replaced for
        /// enum, credential and address errors.
        /// </summary>
        private string TranslateError(string submittedError)
        {
            if (string.IsNullOrWhiteSpace(submittedError))
                return "";

            string result = submittedError;
            if (result.ToLower().Contains("syntax error in the following text"))
            {
                result = "There was an error in the request and the quote could not be completed.";
                return result;
            }
            else if (result.ToLower().Contains("timeout exceeded"))
            {
                result = "The Slide VIP is currently down, please try your request again later.";
                return result;
            }
            else if(result.ToLower().Contains("unsuccessful/partial quote due to missing data;"))
                return "The quote was unsuccessful/partial due to missing data:";
            else if (result.ToLower().Contains("unverified address"))
                return "Slide couldn't verify the address. Please bridge to the website to verify and complete the quote.";
            else
            {
                try
                {
                    if (submittedError.Contains('/'))
                    {
                        string[] tempErrors = submittedError.Split(new char[] { '/' });
                        if (tempErrors?.Length > 0)
                        {
                            result = tempErrors[tempErrors.Length - 1];
                        }
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error while splitting error: " + e.Message, LogFileName);
                }

                if (result.ToLower().Contains("is not a valid enum value"))
                {
                    // The whole message is lower-cased as a side effect of this replacement.
                    result = result.ToLower().Replace("is not a valid enum value", "is not a valid value");
                }
                
                if (result.ToLower().Contains("invalid producer credentials for slide.") || result.ToLower().Contains("invalid agency reference"))
                {
                    result = "Slide VIP Account issue detected, please contact Slide Support at agencysupport@slideinsurance.com";
                }
                if (result.ToLower().Contains("unverified address;"))
                    result = "Unverified Address";
                
                return result;
            }
        }

        #region "ClaimsStuff"
        /// <summary>
        /// Counts claims under three years old whose detail is not Tornado, Hail, Lightning or
        /// Hurricane, only when the lead says it had claims. The count is capped at 3: four such
        /// claims stop the loop at 3 and return 3.
        /// </summary>
        private int GetNonStormClaims(List<QRFrontDoor.Claim> claimsList)
        {
            int varClaims = 0;

            if (ho.Claims == "Yes")
            {
                //we're going to figure out the number of claims in the last three years that weren't wind/storm related, eventually further down we will limit the number of claims sent to the carrier to three
                int nonStormClaims = 0;
                foreach (QRFrontDoor.Claim claim in claimsList ?? new List<QRFrontDoor.Claim>())
                {
                    //only concerned about claims less then 3 years old
                    if (CF.GetYearsDifferenceFromDate(claim.Date, false) < 3)
                    {
                        if (claim.ClaimDetail != "Tornado" && claim.ClaimDetail != "Hail" && claim.ClaimDetail != "Lightning" && claim.ClaimDetail != "Hurricane")
                        {
                            nonStormClaims++;
                            //no need to continue to increment if we're already at 3 claims or greater. We will send 3+
                            if (nonStormClaims >= 3)
                                break;
                        }
                    }
                }
                //if we have greater than or equal to three claims we need to send 3+, otherwise we send the number of claims we see up to three
                if (nonStormClaims >= 3)
                    varClaims = 3;
                else if (nonStormClaims == 2)
                    varClaims = 2;
                else if (nonStormClaims == 1)
                    varClaims = 1;
            }


            return varClaims;
        }
        #endregion

        #region Marital Status
        /// <summary>
        /// Separated is sent as Divorced; blank or unknown status defaults to Single.
        /// </summary>
        private string GetMaritalStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Single":
                    return "Single";
                case "Married":
                    return "Married";
                case "Widowed":
                    return "Widowed";
                case "Divorced":
                case "Separated":
                    return "Divorced";
                default:
                    return "Single";
            }
        }
        #endregion
        /// <summary>
        /// Converts a flag to the 1/0 form the carrier's indicator fields use.
        /// </summary>
        private int Get01FromBool(bool submitted)
        {
            return submitted ? 1 : 0;
        }

        /// <summary>
        /// A null enclosure value compares as false, so this gives 0 whenever no attached enclosure
        /// was reported.
        /// </summary>
        private int HasScreenedEnclosureCoverageHurricane()
        {
            return Get01FromBool(attachedScreenEnclosureValue > 0);
        }
        #region Data Creation
        /// <summary>
        /// Combines the fixed line-of-business, company and source constants with the translated
        /// values; empty quote number and request id start a new quote.
        /// </summary>
        private NewQuote CreateSlideNewQuote(String agencyReference, String policyCode, String producerEmailId, String effectiveDate, String coverageForm, String locationState, String quoteNumber = "", String requestId = "")
        {
            NewQuote slideNQ = new NewQuote
            {
                QuoteNumber = quoteNumber,
                RequestId = requestId,
                AgencyReference = agencyReference,
                ProducerEmailId = producerEmailId,
                LineOfBusiness = lineOfBusiness,
                EffectiveDate = effectiveDate,
                PolicyProductCode = policyCode,
                PolicyWritingCompany = policyWritingCompany,
                CoverageForm = coverageForm,
                LocationState = locationState,
                DirectingSourceMethod = directingSourceMethod
            };
            return slideNQ;
        }

        /// <summary>
        /// Built from current fields each time CreateRequestObject runs; the electronic-policy
        /// choice is read from ho at that point.
        /// </summary>
        private Data CreateSlideData()
        {
            Data slideData = new Data
            {
                Account = CreateSlideAccount(),
                Policy = CreatePolicy(ho.EPolicy)
            };
            return slideData;
        }

        /// <summary>
        /// Mixes parts built now (external data, person, mailing) with parts already built during
        /// translation (locations, prior address flag, co-applicant).
        /// </summary>
        private Account CreateSlideAccount()
        {
            Account slideAccount = new Account
            {
                ExternalAccountData = CreateSlideExternalAccountData(),
                Person = CreateSlidePerson(),
                Mailingaddressinfo = CreateSlideMailingAddress(),
                Location = propertyAddress,
                ExternalDataPriorAddress = externalDataPriorAddress,
                PriorAddress = priorAddress,
                Coapplicant = coApp
            };
            return slideAccount;
        }

        /// <summary>
        /// Enclosure presence and value appear here as well as in the dwelling data.
        /// </summary>
        private ExternalAccountData CreateSlideExternalAccountData()
        {
            ExternalAccountData slideExternalAccount = new ExternalAccountData
            {
                IndividualOrTrust = individualOrTrust,
                Email = email,
                BirthDate = birthDate,
                PrimaryPhone = primaryPhone,
                AttachedScreenEnclosure = attachedScreenEnclosure,
                Value = attachedScreenEnclosureValue,
                NumberOfClaims = nonStormClaims3Years,
                MaritalStatus = maritalStatus
            };
            return slideExternalAccount;
        }

        private Person CreateSlidePerson()
        {
            Person slidePerson = new Person
            {
                FirstName = firstName,
                MiddleName = middleName,
                LastName = lastName,
                SuffixName = suffix
            };
            return slidePerson;
        }

        /// <summary>
        /// The country code is the fixed constant; the country text comes from GetMailingCountry.
        /// </summary>
        private Mailingaddressinfo CreateSlideMailingAddress()
        {
            Mailingaddressinfo slideMailingAddress = new Mailingaddressinfo
            {
                MailingAddressSame = mailingAddressSame,
                MailingAddress1 = mailingAddress1,
                MailingAddress2 = mailingAddress2,
                MailingCity = mailingCity,
                MailingState = mailingState,
                MailingZipcode = mailingZip,
                MailingAddressCountry = mailingCountry,
                MailingAddressCountryCode = mailingCountryCode
            };
            return slideMailingAddress;
        }

        /// <summary>
        /// The state is upper-cased, so a null state would throw here; the translator checks the
        /// property and prior-address states before calling it.
        /// </summary>
        private Location CreateSlideAddress(string address1, string address2, string city, string county, string state, string zip)
        {
            Location slideAddress = new Location
            {
                Address = new Slide.Address
                {
                    Address1 = address1,
                    Address2 = address2,
                    City = city,
                    County = county,
                    State = state.ToUpper(),
                    ZipCode = zip
                }
            };
            return slideAddress;
        }

        /// <summary>
        /// The flag is 1 exactly when a previous address with a street line was loaded; the
        /// purchase date is not consulted.
        /// </summary>
        private ExternalDataPriorAddress CreateExternalDataPriorAddress(string purchasedDate)
        {
            int atPrevious = 0;
            if (previousAddress != null && !string.IsNullOrWhiteSpace(previousAddress.Address))
                atPrevious = 1;

            ExternalDataPriorAddress slidePriorAddress = new ExternalDataPriorAddress
            {
                AtCurrentAddressLessThan5Years = atPrevious
            };
            return slidePriorAddress;
        }
        
        /// <summary>
        /// Without both a first and last name, a placeholder with AddACoApplicant 0 and empty
        /// strings is returned. Otherwise a blank birth date becomes 01/01/1970, and a missing or
        /// invalid phone or email falls back to the primary applicant's.
        /// </summary>
        private Coapplicant CreateCoApplicant()
        {
            Coapplicant slideCoApp = null;

            if (string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) || string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
            {
                slideCoApp = new Coapplicant
                {
                    AddACoApplicant = 0,
                    FirstName = "",
                    MiddleName = "",
                    LastName = "",
                    DateOfBirth = "",
                    PrimaryPhone = "",
                    EmailAddress = "",
                    MailingAddressSame = 0,
                    Country = ""
                };
                return slideCoApp;
            }


            string tempCoAppBirthday = CF.ConvertDateFromMiddleEndianToBigEndian(client.CoApplicantDateOfBirth);
            if (string.IsNullOrWhiteSpace(tempCoAppBirthday))
                tempCoAppBirthday = CF.ConvertDateFromMiddleEndianToBigEndian("01/01/1970");

            string tempCoAppPhone = CF.GetNumbersOnly(client.CoApplicantPhone);
            if (string.IsNullOrWhiteSpace(tempCoAppPhone) || !CF.IsValidPhone(tempCoAppPhone))
                tempCoAppPhone = primaryPhone;

            string tempCoAppEmail = client.CoApplicantEmail;
            if (string.IsNullOrWhiteSpace(tempCoAppEmail) || !CF.IsValidEMail(tempCoAppEmail))
                tempCoAppEmail = email;

            slideCoApp = new Coapplicant
            {
                AddACoApplicant = 1,
                FirstName = client.CoApplicantNameFirst,
                MiddleName = client.CoApplicantNameMiddle,
                LastName = client.CoApplicantNameLast,
                DateOfBirth = tempCoAppBirthday,
                PrimaryPhone = tempCoAppPhone,
                EmailAddress = tempCoAppEmail,
                MailingAddressSame = mailingAddressSame,
                Country = GetMailingCountry(client.Country)
            };
            return slideCoApp;
        }

        /// <summary>
        /// The same flag is sent twice, as Yes/No text and as 1/0.
        /// </summary>
        private Policy CreatePolicy(bool ePolicy)
        {
            int PaperOrElectron = 0;
            if (ePolicy == true)
                PaperOrElectron = 1;
            Policy slidePolicy = new Policy
            {
                ElectronicDelivery = PaperOrElectron == 0 ? "No" : "Yes",
                ConsentToElectronicDelivery = PaperOrElectron
            };
            return slidePolicy;
        }

        /// <summary>
        /// Deductibles are sent as integers; the hurricane value may be a percentage like 2 or a
        /// dollar amount like 500, as GetHurricaneDeductible produced.
        /// </summary>
        private Dwelling CreateSlideDwelling()
        {
            Dwelling slideDwelling = new Dwelling
            {
                DwellingData = CreateSlideDwellingData(),
                Standard = CreateSlideLimit(iValue: CF.ConvertStringToInteger(aop)),
                WindDeductible = CreateSlideLimit(iValue: CF.ConvertStringToInteger(hurricaneDed)),
            };
            return slideDwelling;
        }

        /// <summary>
        /// Copies the translated dwelling fields into one object; the enclosure replacement cost is
        /// sent as null, and fields of the other policy form stay null.
        /// </summary>
        private DwellingData CreateSlideDwellingData()
        {
            DwellingData slideDwellingData = new DwellingData
            {
                PreviousCarrier = previousCarrier,
                PriorPremium = ho.CurrentAnnualPremium,
                PriorPolicyNumber = ho.CurrentPolicyNumber,
                PriorInsuranceExpiration = priorPolicyExpirationDate,
                Pool = pool,
                PoolSize = poolSize,
                AttachedScreenEnclosure = attachedScreenEnclosure,
                DetachedScreenEnclosure = detachedScreenEnclosure,
                AttachedScreenEnclosureStatedValue = attachedScreenEnclosureValue,
                AttachedScreenEnclosureReplacementCost = null,
                AttachedHeight = attachedScreenEnclosureHeight,
                AttachedSizeSqFt = attachedScreenEnclosureSizedSquareFeet,
                BuiltOverPool = attachedBuiltOverPool,
                GalvanizedPlumbing = galvanizedPlumbing,
                OccupancyType = occupancyType,
                FireAlarm = fireAlarm,
                BurglarAlarm = burglarAlarm,
                Sprinkler = sprinklers,
                HasCoverageRejectedInLast5Years = policyEverRejected5Years,
                County = county,
                RatedProtectionClass = ratedProtectionClass,
                BuildingCodeEffectivenessGrading = bceg,
                DistanceToFireStation = distanceToFireStation,
                DistanceToHydrant = distanceToFireHydrant,
                WindPoolElgIndic = inWindPool,
                DistanceToCoast = distanceToCoast,
                FloodZone = floodZone,
                YearBuilt = yearBuilt,
                Construction = constructionType,
                SuperiorConstruction = superiorConstruction,
                BuildingType = structureType,
                NumberOfFamilyDwellings = numOfFamilies,
                ExteriorWallFinish = exteriorWallFinish,
                SquareFeet = squareFeet,
                NumberOfStories = numberOfStories,
                RoofGeometry = roofGeometry,
                RoofingMaterial = roofMaterial,
                RoofUpdateYear = roofUpdateYear,
                FoundationType = foundationType,
                OpenFoundation = openFoundation,
                CoolingUpdateYear = coolingUpdateYear,
                ElectricSystemUpdateYear = electricUpdateYear,
                HeatingUpdateYear = heatingUpdateYear,
                PlumbingUpdateYear = plumbingUpdateYear,
                YearHotWaterHeaterReplaced = hotWaterUpdateYear,
                LocatedInGarage = locatedInGarage,
                WindMitigationDiscount = windMitDiscount,
                RoofCover = roofCovering,
                Terrain = terrain,
                FbcWindSpeed = fbcWindSpeed,
                FbcWindSpeedOfDesign = fbcWindDesign,
                WindBorneDebrisRegion = wbdr,
                InternalPressure = internalPressure,
                OpeningProtection = openingProtection,
                SecondaryWaterResistance = swr,
                RoofDeckAttachment = roofDeckAttachment,
                RoofToWallConnection = roofWallConnection,
                WindMitInspectionDate = windMitInspectionDate,
                AllOtherPerils = CF.ConvertStringToInteger(aop),
                HurricaneWindDeductible = CF.ConvertStringToInteger(hurricaneDed),
                UnitsAboveOrBelow = unitAboveOrBelow,
                WhatFloorIsTheUnitOn = floorUnitOn,
                HighRiseConstruction = highRiseConstruction,
                NumberOfFloorsAboveUnit = numberOfFloorsAboveUnit
            };
            return slideDwellingData;
        }

        /// <summary>
        /// Coverage A through F limits plus the increased-Coverage-A indicator, all built during
        /// translation.
        /// </summary>
        private Coverages CreateSlideCoverage()
        {
            Coverages slideCoverages = new Coverages
            {
                RiskCoverage = new RiskCoverage
                {
                    CoverageA = covA,
                    CoverageC = covC,
                    CoverageD = covD,
                    CoverageE = covE,
                    CoverageF = covF
                },
                RiskOptCoverage = new TypeIndicatorCoverages
                {
                    Coverage = covAIncreased
                }
            };
            return slideCoverages;
        }

        /// <summary>
        /// Wraps the lists filled during translation as arrays, in insertion order.
        /// </summary>
        private SectionICoverages CreateSectionICoverages()
        {
            SectionICoverages slideSectionICoverages = new SectionICoverages
            {
                CovIndicator = CreateSectionICoverageIndicators(),
                CovLimit = CreateSectionICoverageLimits(),
                CovExposure = CreateCoverageExposure(),
                CovIndicators = CreateCovIndicators(),
                CovPersonalProperty = CreateCovPersonalProperty(),
                CovResidencePremises = CreateCovResidencePremises()
            };
            return slideSectionICoverages;
        }

        /// <summary>
        /// Section II carries only the personal-injury indicator.
        /// </summary>
        private TypeIndicatorCoverages CreateSectionIICoverages()
        {
            TypeIndicatorCoverages slideSectionIICoverages = new TypeIndicatorCoverages
            {
                Coverage = personalInjury
            };
            return slideSectionIICoverages;
        }

        private CoverageDataCollection CreateSectionICoverageIndicators()
        {
            CoverageDataCollection slideSectionICoveragesIndicators = new CoverageDataCollection
            {
                Coverage = sectionIIndicators.ToArray()
            };
            return slideSectionICoveragesIndicators;
        }

        private CoverageDataCollection CreateSectionICoverageLimits()
        {
            CoverageDataCollection slideSectionICoveragesLimits = new CoverageDataCollection
            {
                Coverage = sectionILimits.ToArray()
            };
            return slideSectionICoveragesLimits;
        }

        /// <summary>
        /// Each wrapper below sets exactly one of indicator, limit or exposure and leaves the rest
        /// null.
        /// </summary>
        private CoverageData CreateSlideCoverageData(string type = null, int? indicator = null, Limit limit = null, Limit exposure = null)
        {
            CoverageData slideCoverageData = new CoverageData
            {
                Type = type,
                Indicator = indicator,
                Limit = limit,
                Exposure = exposure
            };
            return slideCoverageData;
        }

        private CoverageDataCollection CreateCoverageExposure()
        {
            CoverageDataCollection slideCoverageExposure = new CoverageDataCollection
            {
                Coverage = coverageExposures.ToArray()
            };
            return slideCoverageExposure;
        }

        private CovIndicators CreateCovIndicators()
        {
            CovIndicators slideCovIndicators = new CovIndicators
            {
                Coverage = indicatorsCoverages.ToArray()
            };
            return slideCovIndicators;
        }

        private CovPersonalProperty CreateCovPersonalProperty()
        {
            CovPersonalProperty slideCovPersonalProperty = new CovPersonalProperty
            {
                Coverage = covPersonalPropertyCoverages.ToArray()
            };
            return slideCovPersonalProperty;
        }

        private CovResidencePremises CreateCovResidencePremises()
        {
            CovResidencePremises slideCovResidencePremises = new CovResidencePremises
            {
                Coverage = new CovResidencePremisesCoverage[0] //returning empty because we do not need to send to get a rate. it is optional.
            };
            return slideCovResidencePremises;
        }
        
        /// <summary>
        /// Places a limit object in the Indicators slot of the coverage entry.
        /// </summary>
        private CovIndicatorsCoverage CreateCovIndicatorCoverage(string type, Limit limit)
        {
            CovIndicatorsCoverage slideIndicatorsCoverage = new CovIndicatorsCoverage
            {
                Type = type,
                Indicators = limit
            };
            return slideIndicatorsCoverage;
        }

        /// <summary>
        /// Jewelry and silverware amounts are passed as given; the translator passes zeros.
        /// </summary>
        private CovPersonalPropertyCoverage CreatePersonalPropertyCoverage(string type, int jewelry, int silverware)
        {
            CovPersonalPropertyCoverage slidePersonalPropResidenceEmployees = new CovPersonalPropertyCoverage
            {
                Type = type,
                JewelryWatchesFurs = jewelry,
                SilverwareGoldwarePewterware = silverware
            };
            return slidePersonalPropResidenceEmployees;
        }

        private CoverageData CreateSlideCoverageDataIndicator(string type, int indicator)
        {
            return CreateSlideCoverageData(type, indicator: indicator);
        }

        private CoverageData CreateSlideCoverageDataLimit(string type, Limit limit)
        {
            return CreateSlideCoverageData(type, limit: limit);
        }

        private CoverageData CreateSlideCoverageDataExposure(string type, Limit exposure)
        {
            return CreateSlideCoverageData(type, exposure: exposure);
        }

        /// <summary>
        /// Each typed wrapper below sets only one value slot, so a limit carries an integer, a
        /// BValue, a string or a LimitValue, never two at once.
        /// </summary>
        private Limit CreateSlideLimit(string type = null, int? iValue = null, int? bValue = null, string sValue = null, int? limitValue = null)
        {
            Limit slidelimit = new Limit
            {
                Type = type,
                IValue = iValue,
                BValue = bValue,
                SValue = sValue,
                LimitValue = limitValue
            };
            return slidelimit;
        }

        private Limit CreateSlideLimitTypeIValue(string type, int iValue)
        {
            return CreateSlideLimit(type, iValue: iValue);
        }

        private Limit CreateSlideLimitTypeBValue(string type, int bValue)
        {
            return CreateSlideLimit(type, bValue: bValue);
        }

        private Limit CreateSlideLimitTypeSValue(string type, string sValue)
        {
            return CreateSlideLimit(type, sValue: sValue);
        }

        private Limit CreateSlideLimitTypeLimitValue(string type, int limitValue)
        {
            return CreateSlideLimit(type, limitValue: limitValue);
        }
        #endregion
    }
}
