/*
 * Gets a homeowners or dwelling quote from a carrier's REST API in three stages: it verifies the
 * property address (and the mailing address when that differs), posts a full application, then
 * reads the created application back through the URL in the Location header to get the premium and
 * issue lists. The translator turns the client and home records into many private fields, and
 * CreateRequestObject copies those fields into the JSON body, so the translator must run before
 * the quote is posted. The fields stay set between passes, which lets a single extra pass switch
 * HO3 to HO5 or add hurricane opening protection. Results reach PQ through CreateQuote or
 * CreateZeroQuote, with addDesc and pqMessages carrying the text the agent sees.
 */
using CyviRix.Automation;
using CyviRix.EllaNia;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Linq;
using System.Net;
using CyviRix.SecurityFirst;
using System.Text.Json;
using Method = RestSharp.Method;

namespace CyviRix
{
    /// <summary>
    /// Carrier service that overrides the ServicePropertyCarrier hooks for URLs, request building,
    /// defaults and parsing. valid, addDesc, pqMessages, PQ, ho, client, CF and CLI are not
    /// declared here but are used by nearly every method, so a change to one of them affects the
    /// whole flow. Methods communicate through the private fields below rather than through
    /// parameters, so the order in which they are called matters.
    /// </summary>
    class Service_SecurityFirst2_Home : ServicePropertyCarrier
    {

        /// <summary>
        /// Chooses UAT or production for the address and application endpoints. GetDefaults reads
        /// it from a carrier default, and the translator then forces it to false for agencies that
        /// are not listed. The GET for the full application does not use it, because that call goes
        /// to the URL returned in the Location header.
        /// </summary>
        private bool stagingEnv;
        /// <summary>
        /// Form flags. Only GetFormType sets them, and HO3 is the only one ever cleared, during the
        /// HO5 requote. Most mapping helpers branch on these flags, so GetFormType has to run
        /// before those helpers. When no flag is set (HO-8 and the mobile home forms), the helpers
        /// fall through to their last else or default branch.
        /// </summary>
        private bool HO3;
        private bool HO4;
        private bool HO5;
        private bool HO6;
        private bool DP1;
        /// <summary>
        /// Holds "Homeowners" or "Dwelling" as set by GetFormType. The request uses it twice, as
        /// the line code and as the risk type code. Forms that GetFormType returns blank leave it
        /// unset.
        /// </summary>
        private string lob;
        /// <summary>
        /// The sub-type code returned by GetFormType, sent as BasicPolicy.SubTypeCd; for example
        /// "DF3-DL" or "HO3".
        /// </summary>
        private string formType;
        /// <summary>
        /// Holds MM/dd/yyyy text through the 30-day cap, the GetFormType cutover check and the
        /// one-year expiration calculation. It is switched to year-first form only after all three,
        /// so any new date arithmetic placed after the conversion will see the other format.
        /// </summary>
        private string policyEffectiveDate;
        private string expirationDate;
        /// <summary>
        /// Product version reference chosen in GetFormType and sent as ProductVersionIdRef. For HO3
        /// it also depends on the effective date.
        /// </summary>
        private string sfiVersion;
        private string structureType;
        /// <summary>
        /// Set when a DP-3 form is quoted with Rental usage (landlord version). DF3_DO below covers
        /// every other DP-3 usage. Exactly one of the two is set for a DP-3 quote.
        /// </summary>
        private bool DF3_DL;
        private bool DF3_DO;
        private string occupancy;
        private string usage;
        private string constructionType;
        private int yearBuilt;
        private int squareFeet;
        /// <summary>
        /// Kept as text because it is copied straight from ho.UpdateRoofYear, or from ho.YearBuilt
        /// when no roof update year is given.
        /// </summary>
        private string roofYear;
        private string stories;
        private string homeStyle;
        private string roofDeckAttachment;
        private string roofCover;
        private string roofWallAttachment;
        private string openingProtection;
        private string secondaryWaterResistance;
        private string roofSlope;
        private string roofShape;
        private string screenEnclosure;
        private string screenCoverage;
        private string roofMaterial;
        private string sprinklers;
        private string burglarAlarm;
        private string fireAlarm;
        private string gatedCommunity;
        /// <summary>
        /// Dwelling limit. It is read from ho for every form except HO4 and then raised to the
        /// form's floor. The value persists after a pass, and both the HO5 requote check in
        /// PerformQuoteWebService and the HO3 case of GetFormType rely on that.
        /// </summary>
        private int covA;
        private int covB;
        private string covBPct;
        /// <summary>
        /// Medical payments limit. Only GetCoverageE writes it, as a side effect of choosing the
        /// liability limit, and it is sent for every form.
        /// </summary>
        private int covF;
        private string aopDeductible;
        private string hurricaneDeductible;
        private string entityType;
        private string deliveryMethod;
        private string dateOfBirth;
        private int covC;
        private int covD;
        /// <summary>
        /// Property address verification result. CreateRequestObject reads Addresses[0] from it for
        /// both risk address entries, so PerformWebService must confirm it holds at least one
        /// address before the quote is built.
        /// </summary>
        private AddressResponse addressResult;
        private string phoneName;
        private string phoneNumber;
        private string email;
        private string phoneNumberAlt;
        /// <summary>
        /// Mailing address verification result. It is either a separate verification of
        /// client.Address or a re-parse of the property response when the two addresses match.
        /// </summary>
        private AddressResponse addressMailingResult;
        private string covCPct;
        private string coverageCPct;
        private string coverageBPct;
        /// <summary>
        /// Set from the Location header of the application POST, then has "/full" appended before
        /// the GET.
        /// </summary>
        private string quoteResponseUrl;
        private string quoteText;
        private int covE;
        private int covL;
        private int covM;
        /// <summary>
        /// Stays null unless dog liability is chosen with a breed. The DOGL coverage block is
        /// always sent, so without a dog its status and breed fields go out empty.
        /// </summary>
        private string dogStatus;
        private string dogBreed;
        private string otherDogBreed;
        /// <summary>
        /// The first breed taken from ho.underwriting.DogBreeds, with any bite-history suffix
        /// removed, before it is mapped.
        /// </summary>
        private string qrDogBreed;
        private string biteHistory;
        private string fungusMold;
        private string ordinanceLaw;
        private string equipmentService;
        private string identityTheft;
        private string personalInjury;
        private string replacementCost;
        private string rentalTerm;
        private string numberOfStoriesUnit;
        private int covP;
        private string coverageDPct;
        private string covDPct;
        private string sinkhole;
        private bool vandalismMaliciousMischief;
        private string limitedWaterDamage;
        private string replacementCostAB;
        private string theftCoverage;
        /// <summary>
        /// Set after a pass that quoted HO3 at 500,000 or more. It makes the next GetFormType call
        /// quote HO5.
        /// </summary>
        private bool requoteAsHO5;
        private bool quoteAsHO5;
        /// <summary>
        /// Guards the single extra pass. Once it is set, neither requote branch in
        /// PerformQuoteWebService runs again for this object.
        /// </summary>
        private bool requoted;
        /// <summary>
        /// Set by RequoteWithHurricaneProtection when a risk issue demands hurricane opening
        /// protection. It works together with openingProtection being set to "Hurricane".
        /// </summary>
        private bool requoteWithHurricaneProtection;
        public override string CarrierName => "Security First";
        /// <summary>
        /// Fixed identifiers that the base class uses to tell this carrier and endpoint apart from
        /// others.
        /// </summary>
        public override Guid Carrier_Id => new Guid("a0fec62e-33b1-11ea-b9f6-000d3a7ae61a");
        public override Guid Endpoint_Id => new Guid("30eb3393-9c86-4298-aaf9-f046d42ae77d");

        /// <summary>
        /// Both branches point at the same address verification endpoint on different environments.
        /// CreateAddressRestClient reads this once, and the mailing address verification reuses
        /// that client.
        /// </summary>
        protected string GetAddressSubmitURL()
        {
            if (stagingEnv)
            {
                return "https://sfi-uat.mu-1-us-west-2.guidewire.net/coreapi/v5/addresses/verificationRequest?oauth=off";
            }
            else
            {
                return "https://sfi-prod.xi-1-us-west-2.guidewire.net/coreapi/v5/addresses/verificationRequest?oauth=off";
            }
        }
        /// <summary>
        /// Application endpoint for the quote POST. It is chosen by stagingEnv in the same way as
        /// the address URL, so the translator's override of stagingEnv applies to both.
        /// </summary>
        protected override string GetSubmitURL()
        {
            if (stagingEnv)
            {
                return "https://sfi-uat.mu-1-us-west-2.guidewire.net/coreapi/v5/applications/full/?oauth=off";
            }
            else
            {
                return "https://sfi-prod.xi-1-us-west-2.guidewire.net/coreapi/v5/applications/full?oauth=off";
            }
        }
        /// <summary>
        /// Tells the base class that requests and responses here are JSON.
        /// </summary>
        public override ServiceFormat GetServiceFormat()
        {
            return ServiceFormat.JSON;
        }
        /// <summary>
        /// Passes everything to the base constructor and does no setup of its own. Every field
        /// therefore starts at its default (false, 0 or null) until GetDefaults and the translator
        /// fill it.
        /// </summary>
        public Service_SecurityFirst2_Home(Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null) : base(C, H, HandsFree, TreeNode)
        {
        }

        /// <summary>
        /// Controls the address stage. It verifies the property address, stops with a zero quote on
        /// NotFound, Unauthorized or an empty result, then resolves the mailing address and starts
        /// the quote only if both addresses produced at least one match. Every stop sets valid to
        /// false, and no application is posted.
        /// </summary>
        protected override void PerformWebService()
        {
            // CreateAddressObject builds the property request from ho, and it writes the request
            // file only on the master instance.
            string addressRequest = CreateAddressObject();
            RestRequest request = CreateAddressRestRequest(addressRequest);
            RestClient restClient = CreateAddressRestClient();
            // SendRequestObject is shared with the quote stage. The raw body is logged before the
            // status is checked, so even failed verifications leave a trace.
            var response = SendRequestObject(restClient, request);
            LogResponseFile(response.Content);
            // StatusCode is compared by its enum name. Any status other than NotFound or
            // Unauthorized goes on to parsing.
            if (response.StatusCode.ToString() == "NotFound")
            {
                // The message suggests quoting on the carrier's site by coordinates, because the
                // API cannot proceed without a verified match.
                quoteText = " Security First is unable to validate the Property address using the API. Risk may be quoted on the site using the Latitude and Longitude. ";
                CreateZeroQuote(quoteText, "", "", "");
                valid = false;
            }
            else if (response.StatusCode.ToString() == "Unauthorized")
            {
                // Unauthorized comes back from the verification call itself. Because the same
                // credentials are also used for the quote, the run stops here.
                quoteText = $" User could not be validate. Check/Update your Security First Guidewire credentials in Site Manager.";
                CreateZeroQuote(quoteText, "", "", "");
                valid = false;
            }
            else
            {
                // Parsing can clear valid on malformed JSON. The valid test on the next line then
                // keeps the same failure from also producing a zero quote.
                ParseForAddressResults(response.Content);
                // Covers a 200 response that holds no match. Without this check,
                // CreateRequestObject would fail indexing Addresses[0].
                if (valid && (addressResult == null || addressResult.Addresses == null || !addressResult.Addresses.Any()))
                {
                    quoteText = " Security First is unable to validate the Property address using the API. Risk may be quoted on the site using the Latitude and Longitude. ";
                    CreateZeroQuote(quoteText, "", "", "");
                    valid = false;
                }
                if (valid)
                {
                    // The mailing address is verified separately only when it differs from the
                    // property address, ignoring case. Otherwise the property verification
                    // response is reused for the mailing address.
                    if (client.Address.ToUpper() != ho.Address.ToUpper())
                    {
                        string mailingAddressRequest = CreateMailingAddressObject();
                        RestRequest requestMailingAddress = CreateAddressRestRequest(mailingAddressRequest);
                        // The property verification client is reused because the mailing check
                        // posts to the same endpoint with the same credentials.
                        var responseMailing = SendRequestObject(restClient, requestMailingAddress);
                        LogResponseFile(responseMailing.Content);
                        // Only NotFound stops the quote for the mailing address. Other statuses go
                        // straight to parsing.
                        if (responseMailing.StatusCode.ToString() == "NotFound")
                        {
                            quoteText = " Security First is unable to validate the Mailing address using the API. Risk may be quoted on the site using the Latitude and Longitude. ";
                            CreateZeroQuote(quoteText, "", "", "");
                            valid = false;
                            // Returns at once, because nothing that follows in this method applies
                            // once the mailing address has failed.
                            return;
                        }
                        ParseForMailingAddressResults(responseMailing.Content);
                    }
                    else
                    {
                        // When the addresses match, the property verification body is parsed a
                        // second time into the mailing result, so both address blocks in the
                        // request come from the same match.
                        ParseForMailingAddressResults(response.Content);
                    }

                    // The same emptiness rule as for the property address. CreateRequestObject
                    // indexes Addresses[0] of the mailing result as well.
                    if (valid && (addressMailingResult == null || addressMailingResult.Addresses == null || !addressMailingResult.Addresses.Any()))
                    {
                        quoteText = " Security First is unable to validate the Mailing address using the API. Risk may be quoted on the site using the Latitude and Longitude. ";
                        CreateZeroQuote(quoteText, "", "", "");
                        valid = false;
                    }
                    if (valid)
                        PerformQuoteWebService();
                }
            }
        }

        /// <summary>
        /// Runs one quote pass. It builds and posts the application, turns the Location header into
        /// the full-application URL, fetches it, and parses the premium and issues. After the pass
        /// it can call itself once more, for an HO5 requote or a hurricane protection requote,
        /// after running Translator again so the fields reflect the new choice.
        /// </summary>
        private void PerformQuoteWebService()
        {
            // Reads every translated field together with both address results, so it must not run
            // before the translator and the address stage.
            string requestObject = CreateRequestObject();
            RestRequest request = CreateRestRequest(requestObject);
            // This local shadows the inherited client record within the method. Later client
            // references in this method mean the RestClient.
            RestClient client = CreateRestClient();

            var response = SendRequestObject(client, request);
            LogResponseFile(response.Content);
            // The base class checks the response for generic errors and may clear valid, which
            // skips result parsing for this pass.
            ParseForStandardErrors(response, false);

            if (valid)
            {
                // An empty body yields the Location URL. A body is read as a decline, which
                // creates a zero quote and clears valid.
                ParseQuoteResults(response);

                if (!string.IsNullOrWhiteSpace(quoteResponseUrl))
                {
                    // The Location URL points at the application; appending "/full" fetches the
                    // complete application, which carries the premium and the issue lists read by
                    // ParseForCarrierResults.
                    quoteResponseUrl += "/full";

                    // The GET sends the same basic credentials, but to the URL taken from the
                    // header instead of a configured endpoint.
                    request = CreateGetRestRequest();
                    client = CreateGetRestClient(quoteResponseUrl);
                    var fullQuoteResponse = SendRequestObject(client, request);
                    LogResponseFile(fullQuoteResponse.Content);

                    ParseForCarrierResults(fullQuoteResponse.Content);
                }
            }
            // Runs on every pass, including each requote pass, whether or not the pass produced a
            // quote.
            CyviRix.EllaNia.QRFrontDoorClient.AddApiLog(Log);
            // covA here is the value from this pass. GetFormType reads requoteAsHO5 on the next
            // Translator run, and because fields persist between passes, the HO3 line can then
            // switch to HO5.
            if (HO3 && covA >= 500000)
                requoteAsHO5 = true;
            // The requoted flag allows only one extra pass per run, whether for HO5 or for
            // hurricane protection. Without it the recursive call below could repeat indefinitely
            // while the same condition holds.
            if (HO3 && requoteAsHO5 && !requoted)
            {
                // requoted is set before the recursive call, so a second pass cannot start a
                // third.
                requoted = true;
                addDesc = "";
                // pqMessages is reset to the opening line that the first pass also began with. The
                // translator then adds its standard notes again.
                pqMessages = "VIP Carrier Quote." + Environment.NewLine + Environment.NewLine;
                // A requote runs only when Translator returns true. addDesc and pqMessages are
                // reset first so messages from the earlier pass are not repeated.
                valid = Translator();
                // If Translator returns false, valid stays false and no second quote is posted.
                // The first pass's quote or zero quote stands.
                if (valid)
                    PerformQuoteWebService();
            }
            // When the hurricane issue fires, ParseForCarrierResults has returned before creating
            // any quote. This pass is therefore the only one that records a result for the run.
            if (requoteWithHurricaneProtection && !requoted)
            {
                requoted = true;
                addDesc = "";
                pqMessages = "VIP Carrier Quote." + Environment.NewLine + Environment.NewLine;
                // The bind requirement is added to both texts after the reset, so it survives into
                // the second pass's messages and description.
                pqMessages = pqMessages + "Hurricane Protection required to bind." + Environment.NewLine + Environment.NewLine;
                addDesc += "Hurricane Protection required to bind.";
                valid = Translator();
                if (valid)
                    PerformQuoteWebService();
            }
        }

        /// <summary>
        /// Fills every field the request needs from ho and client. It caps the date, sets the form
        /// flags, maps building, roof and protection answers, applies coverage floors, derives
        /// percentages, and selects the phone, dog and optional coverages. The order matters:
        /// GetFormType must run before any flag-based helper, the covA floor before the percentage
        /// derivation, and GetCoverageE before covM copies covF. It always returns true, because
        /// failures show up only in the later network stages.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // addDesc is appended to throughout, so a null value is replaced with an empty string
            // first.
            if (addDesc == null)
                addDesc = string.Empty;

            // The UAT setting from carrier defaults applies only to the listed QR ids; every other
            // agency is forced to production.
            if (!CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && !CF.CheckQRIdMatch("QR224520038990"))
                stagingEnv = false;

            // These notes are appended on every translator pass. The requote branches reset
            // pqMessages before calling Translator so that the notes appear once.
            pqMessages += $"Carrier's API may return a premium even when risk is not eligible for binding. The premium may change when you page through the quote on the site as additional data is gathered by the carrier.\r\n";
            pqMessages += $"Open quote on site to verify eligibility and see the updated premium.\r\n";
            pqMessages += $"Some coverages are not available in the API and must be set on the carrier site. Please verify all coverages before binding.\r\n\r\n";
            pqMessages += $"Per Carrier, Estimated credit score defaults to Excellent and is not available in the API. Estimated score can be updated on site before binding.\r\n\r\n";

            // CF produces the MM/dd/yyyy effective date that the 30-day check and the one-year
            // expiration calculation expect.
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            // Effective dates more than 30 days ahead are pulled back to today plus 30 days; the
            // expiration date below is derived from the adjusted date.
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 30)
                policyEffectiveDate = DateTime.Now.AddDays(30).ToString("MM/dd/yyyy");
            // GetFormType runs after the 30-day cap, so the HO3 version cutover is judged on the
            // effective date that will actually be sent.
            formType = GetFormType(ho.FormType);
            // The expiration date is one year after the possibly capped effective date. For
            // example, a request 45 days ahead is sent as today plus 30 days, and its expiration
            // is one year after that.
            expirationDate = CF.AddYearFromDate(policyEffectiveDate, 1);
            // The carrier takes yyyy-MM-dd style dates, so the conversion follows the one-year
            // expiration calculation, which works on MM/dd/yyyy.
            policyEffectiveDate = CF.ConvertDateFromMiddleEndianToBigEndian(policyEffectiveDate);
            expirationDate = CF.ConvertDateFromMiddleEndianToBigEndian(expirationDate);

            //Building
            structureType = GetStructureType(ho.StructureType, ho.UnitsInBuilding);
            // Item1 becomes the occupancy type and Item2 the usage type. Both come from one
            // lookup, so the pair always stays consistent for the form.
            Tuple<string, string> getUsageType = GetUsageType(ho.UsageType);
            occupancy = getUsageType.Item1;
            usage = getUsageType.Item2;
            constructionType = GetConstructionType(ho.ConstructionType, ho.Construction);
            // The text fields are converted to integers here because the request takes numeric
            // YearBuilt and SqFt.
            yearBuilt = CF.ConvertStringToInteger(ho.YearBuilt);
            squareFeet = CF.ConvertStringToInteger(ho.SquareFeet);

            // A stated roof update year takes priority. Otherwise the roof is treated as being as
            // old as the house.
            if (!string.IsNullOrWhiteSpace(ho.UpdateRoofYear))
                roofYear = ho.UpdateRoofYear;
            else
                roofYear = ho.YearBuilt;

            stories = GetStories(ho.Stories);
            // Renters and condo unit forms send no home style.
            if (HO4 || HO6)
            {
                homeStyle = "";
            }
            else
            {
                // The Rowhouse and Townhouse tests match substrings, so both end and center unit
                // variants of those structure types match.
                if (ho.StructureType.Contains("Rowhouse"))
                    homeStyle = "Rowhouse";
                else if (ho.StructureType.Contains("Townhouse"))
                    homeStyle = "Townhouse";
                else if(string.IsNullOrWhiteSpace(homeStyle))
                    homeStyle = "Cottage";
            }

            // With a wind mitigation form, the agent's roof and opening answers are mapped.
            // Without one, the branch below sends the carrier's weakest values.
            if (ho.HaveWindMitForm)
            {
                roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
                roofCover = GetRoofCovering(ho.RoofCovering);
                roofWallAttachment = GetRoofWallConnection(ho.RoofWallConnection);
                secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
                // openingProtection is set only when it is blank. This keeps the "Hurricane" value
                // written by RequoteWithHurricaneProtection in place when the translator runs
                // again for the requote.
                if (string.IsNullOrWhiteSpace(openingProtection))
                    openingProtection = GetOpeningProtection(ho.OpeningProtection);
            }
            else
            {
                // These fallback values line up with what the mapping helpers return for unknown
                // or missing answers, so a home with no form is rated as the least protected case.
                roofDeckAttachment = "Unknown";
                roofCover = "Non-FBC";
                roofWallAttachment = "Unknown";
                secondaryWaterResistance = "No SWR";
                if (string.IsNullOrWhiteSpace(openingProtection))
                    openingProtection = "None";
            }
            // Default Roof Slope to low
            roofSlope = "Low Roof Slope";
            // Roof shape, material and the alarm, sprinkler and gate answers are mapped the same
            // way whether or not a wind mitigation form exists.
            roofShape = GetRoofShape(ho.RoofShape);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            sprinklers = GetSprinklers(ho.Sprinklers);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            gatedCommunity = GetGatedCommunity(ho.GatedCommunity);
            // The roof loss settlement notes are added only when wind is not excluded and the form
            // covers a dwelling. HO4 and HO6 never get them.
            if (ho.HurricaneDeductible != "Excluded")
            {
                if (!HO4 && !HO6)
                {
                    if (ho.RoofLossSettlement == "Actual Cash Value")
                    {
                        addDesc += $" Roof Loss Settlement at Actual Cash Value. ";
                        pqMessages += $"Roof Loss Settlement at Actual Cash Value.\r\n";
                    }
                    else
                    {
                        addDesc += $" Per carrier, Roof Loss Settlement defaults to Actual Cash Value. ";
                        pqMessages += $"Per carrier, Roof Loss Settlement defaults to Actual Cash Value for API quotes but it can be updated to Replacement Cost on site.\r\n";
                    }
                }
            }
            //Coverages

            if (!HO4)
            {
                covA = CF.ConvertStringToInteger(ho.CoverageA);
                covB = CF.ConvertStringToInteger(ho.CoverageB);
            }

            // Raises Coverage A to each form's floor. For example, HO3 with 150,000 is sent as
            // 200,000, HO5 with 300,000 as 500,000, and HO6 with 20,000 as 30,000. HO4 and DP1
            // keep their values.
            if (HO3)
            {
                if (covA < 200000)
                    covA = 200000;
            }
            else if (HO5)
            {
                if (covA < 500000)
                    covA = 500000;
            }
            else if (HO6)
            {
                if (covA < 30000)
                    covA = 30000;
            }
            else if (DF3_DL)
            {
                if (covA < 125000)
                    covA = 125000;
            }
            else if (DF3_DO)
            {
                if (covA < 125000)
                    covA = 125000;
            }

            // Blank or "Custom" percentages are derived from the dollar amount against Coverage A.
            // The floor above has already been applied, so the percent is computed on the raised
            // covA.
            if (string.IsNullOrWhiteSpace(ho.CoverageBPercent) || ho.CoverageBPercent == "Custom")
                coverageBPct = CF.GetCoverageBPercent(covA.ToString(), ho.CoverageB);
            else
                coverageBPct = ho.CoverageBPercent;

            // The percentage text, derived or entered, becomes the decimal code the carrier
            // expects; "10%" becomes "0.1".
            covBPct = GetCoverageBPct(coverageBPct);

            // Contents floors apply only to HO4 (15,000) and HO6 (20,000), where Coverage C is the
            // main limit. For example, an HO6 with 12,000 is sent as 20,000.
            covC = CF.ConvertStringToInteger(ho.CoverageC);
            if (HO4)
            {
                if (covC < 15000)
                    covC = 15000;
            }
            else if (HO6)
            {
                if (covC < 20000)
                    covC = 20000;
            }

            // Like Coverage B, a blank or "Custom" percent is derived from the dollar value. Here
            // it uses the floored covC against covA.
            if (string.IsNullOrWhiteSpace(ho.CoverageCPercent) || ho.CoverageCPercent == "Custom")
                coverageCPct = CF.GetCoverageCPercent(covA.ToString(), covC.ToString());
            else
                coverageCPct = ho.CoverageCPercent;

            covCPct = GetCoverageCPct(coverageCPct);
            if (HO3 || HO5 || DF3_DL || DF3_DO)
            {
                // Coverage D is a fixed share of Coverage C using integer division, so fractions
                // are dropped. With covC 50,000: HO3, HO5 and DF3 give 5,000, HO4 gives 10,000,
                // and HO6 gives 20,000.
                covD = covC / 10;
            }
            else if (HO4)
            {
                // HO4 loss of use is 20% of contents. For example, 15,000 gives 30,000 / 10 =
                // 3,000.
                covD = (covC * 2) / 10;
            }
            else if (HO6)
            {
                covD = (covC * 4) / 10;
            }
            else if (DP1)
            {
                // DP1 alone takes Coverage D from the agent's input and sends a percentage as
                // well.
                covD = CF.ConvertStringToInteger(ho.CoverageD);
                // The percent is derived against covA from the raw ho.CoverageD text, in the same
                // way Coverage B uses ho.CoverageB.
                if (string.IsNullOrWhiteSpace(ho.CoverageDPercent) || ho.CoverageDPercent == "Custom")
                    coverageDPct = CF.GetCoverageDPercent(covA.ToString(), ho.CoverageD);
                else
                    coverageDPct = ho.CoverageDPercent;

                // For other forms covDPct is never assigned and keeps its earlier value, which is
                // null on the first pass.
                covDPct = GetCoverageDPct(coverageDPct);
            }
            // GetCoverageE also sets covF as a side effect, so it must run before covF is used.
            // DF3-DL sends the result as Coverage P, DF3-DO as Coverage L, and the other forms as
            // Coverage E.
            if (DF3_DL)
            {
                covP = GetCoverageE(ho.CoverageE);
            }
            else if (DF3_DO)
            {
                covL = GetCoverageE(ho.CoverageE);
            }
            else if (DP1)
            {
                covE = GetCoverageE(ho.CoverageE);
                covL = GetCoverageE(ho.CoverageE);
                // This relies on covF having just been set by the GetCoverageE calls above.
                covM = covF;
            }
            else
                covE = GetCoverageE(ho.CoverageE);

            // The same mapped value is sent as both the all-perils and the water deductible in the
            // request.
            aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);

            // A fixed delivery preference sent with the insured on every quote.
            deliveryMethod = "Batch";
            //Client
            entityType = GetEntityType(client.EntityType);
            if (entityType == "Individual")
            {
                if (!string.IsNullOrEmpty(client.CoApplicantNameFirst) && !string.IsNullOrEmpty(client.CoApplicantNameLast))
                {
                    // The request carries only one insured party, so co-applicants are reported to
                    // the agent instead of being sent.
                    pqMessages += $"\r\nCo-Applicant not available in API. Add Co-Applicant in Carrier System\r\n\r\n";
                }
            }
            // The birth date gets the same year-first conversion as the policy dates.
            dateOfBirth = CF.ConvertDateFromMiddleEndianToBigEndian(client.DateOfBirth);

            // Only numbers with exactly 10 digits are sent. The home number is preferred, and the
            // cell number is used when the home number does not qualify.
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber) && CF.GetNumbersOnly(client.PhoneNumber).Length == 10)
            {
                phoneName = "Home";
                phoneNumber = client.PhoneNumber;
            }
            else if (!string.IsNullOrWhiteSpace(client.PhoneCell) && CF.GetNumbersOnly(client.PhoneCell).Length == 10)
            {
                phoneName = "Mobile";
                phoneNumber = client.PhoneCell;
            }

            // This block overwrites phoneName, so both phone entries in the request carry the name
            // chosen here when an alternate or cell number qualifies.
            if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt) && CF.GetNumbersOnly(client.PhoneNumberAlt).Length == 10)
            {
                phoneName = "Home";
                phoneNumberAlt = client.PhoneNumberAlt;
            }
            else if (!string.IsNullOrWhiteSpace(client.PhoneCell) && CF.GetNumbersOnly(client.PhoneCell).Length == 10)
            {
                phoneNumberAlt = client.PhoneCell;
                phoneName = "Mobile";
            }

            // CF screens the email address before it is sent.
            email = CF.GetValidEMail(client.EmailAddress);

            // The dog fields are filled only with both the liability flag and a breed list.
            // Otherwise they stay at their earlier values.
            if (ho.DogLiability && !string.IsNullOrWhiteSpace(ho.underwriting.DogBreeds))
            {
                // Breeds may be '*'-separated; only the first one is sent.
                if (ho.underwriting.DogBreeds.Contains("*"))
                {
                    // Only the first '*'-separated breed is sent. For example, "Beagle*Pug" sends
                    // Beagle.
                    string[] dogBreedObject = ho.underwriting.DogBreeds.Split('*');
                    qrDogBreed = dogBreedObject[0];
                }
                else
                {
                    qrDogBreed = ho.underwriting.DogBreeds;
                }

                // A " (BITE HISTORY)" suffix marks bite history and is stripped before the breed
                // lookup.
                if (qrDogBreed.Contains("BITE HISTORY"))
                {
                    qrDogBreed = qrDogBreed.Replace(" (BITE HISTORY)", "");
                    biteHistory = "Yes";
                }
                else
                    biteHistory = "No";

                dogStatus = "Active";
                // GetDogBreed also sets otherDogBreed, which is sent as the ClassCd coverage
                // datum.
                dogBreed = GetDogBreed(qrDogBreed);
            }
            // Rental term is sent for the landlord and renters forms and for any rental usage.
            // Other forms leave it at its earlier value.
            if (DF3_DL || DF3_DO || HO4 || ho.UsageType == "Rental")
            {
                rentalTerm = GetRentalTerm(ho.underwriting.RentalTerm);
            }
            // Condo units are sent as sitting on one story of the building, whatever the
            // building's own stories value.
            if (HO6 || ho.StructureType == "Condo")
            {
                numberOfStoriesUnit = "1";
            }
            // Sinkhole, screen enclosure, mold and the Ordinance and Law notice are skipped for
            // HO4, and those fields keep their earlier values.
            if (!HO4)
            {
                //sinkhole
                if (ho.SinkholeCoverage)
                    sinkhole = "Included";
                else
                    sinkhole = "Excluded";

                // Any digit string other than exactly "0" counts as having a screen enclosure, and
                // the amount is mapped to the carrier's tiers for the form.
                if (CF.GetNumbersOnly(ho.ScreenedCoverage) != "0")
                {
                    screenEnclosure = "Yes";
                    screenCoverage = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho));
                }
                else
                {
                    screenEnclosure = "No";
                    screenCoverage = "0";
                }

                // Mold limits are returned as "per occurrence/aggregate" text. HO4 never reaches
                // this call because of the enclosing check.
                fungusMold = GetFungusMold(ho.FungusMold);

                if (!DP1)
                {
                    // The API cannot send 50% Ordinance and Law, so the agent is told to change it
                    // on the site.
                    if (ho.AdditionalLawOrdinance == "50%")
                    {
                        pqMessages += $"Per carrier, Ordinance and Law quoted at 25%. It can be updated on the site to 50% before binding.\r\n\r\n";
                    }
                }
            }
            // DP1 sends no vandalism coverage and adds the limited water damage and replacement
            // cost fields that other forms do not use.
            if (DP1)
            {
                vandalismMaliciousMischief = false;
                // A home more than 10 years old loses limited water damage. For example, if
                // YearBuilt is 15 years back, it is sent as "Excluded" even without the exclusion
                // flag.
                if (ho.WaterDamageExclusion || CF.GetYearsDifferenceFromYear(ho.YearBuilt) > 10)
                    limitedWaterDamage = "Excluded";
                else
                    limitedWaterDamage = "10000";
                replacementCostAB = "Yes";
            }
            else
            {
                // Identity theft is sent for every form except DP1, as "Yes" or "No".
                identityTheft = GetYesNoFromTrueFalse(ho.IdentityTheft);
            }
            // Personal injury and the equipment/service line option are sent only for HO3, HO4 and
            // HO6. Other forms keep these fields unset.
            if (HO3 || HO4 || HO6)
            {
                personalInjury = GetYesNoFromTrueFalse(ho.PersonalInjuryCoverage);
                equipmentService = GetEquipmentBreakdownServiceLine(ho.EquipmentBreakdown, ho.ServiceLine);
            }
            // Replacement cost on contents is sent for HO3, HO6 and DF3-DO.
            if (HO3 || HO6 || DF3_DO)
            {
                replacementCost = GetYesNoFromTrueFalse(ho.OptionalPersonalPropertyReplacementCost);
            }
            // Both DF3 versions always send theft coverage as "Yes".
            if (DF3_DL || DF3_DO)
            {
                theftCoverage = "Yes";
            }
            // Always succeeds. Problems with the inputs surface only when the carrier answers.
            return true;
        }
        /// <summary>
        /// Maps the agent's entity type to the carrier's code. For HO3, HO4 and HO5, "LLC" becomes
        /// blank. For the other forms it becomes "Corporation", "Entity" and "INC" also become
        /// "Corporation", and Estate and Trust keep their names. Unknown text defaults to
        /// "Individual".
        /// </summary>
        private string GetEntityType(string Submitted)
        {
            // For HO3, HO4 and HO5 only individuals are coded; any other listed entity type is
            // sent blank.
            if (HO3 || HO4 || HO5)
            {
                switch (Submitted)
                {
                    case "Individual":
                        return "Individual";
                    case "Corporation":
                        return "";
                    case "Entity":
                        return "";
                    case "Estate":
                        return "";
                    case "INC":
                        return "";
                    case "LLC":
                        return "";
                    case "Trust":
                        return "";
                    default:
                        return "Individual";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Individual":
                        return "Individual";
                    case "Corporation":
                        return "Corporation";
                    case "Entity":
                        return "Corporation";
                    case "Estate":
                        return "Estate";
                    case "INC":
                        return "Corporation";
                    case "LLC":
                        return "Corporation";
                    case "Trust":
                        return "Trust";
                    default:
                        return "Individual";
                }
            }
        }
        /// <summary>
        /// Maps the screened enclosure dollar choice to the carrier's limit text. Unlisted values
        /// default to "10,000" for every form. For example, "$15,000" stays "15,000" for HO6 and
        /// becomes "20,000" for DP1.
        /// </summary>
        private string GetScreenCoverage(string Submitted)
        {
            if (HO3 || HO5 || HO6)
            {
                switch (Submitted)
                {
                    case "$5,000":
                        return "5,000";
                    case "$10,000":
                        return "10,000";
                    case "$15,000":
                        return "15,000";
                    case "$20,000":
                        return "20,000";
                    case "$25,000":
                        return "25,000";
                    case "$30,000":
                        return "30,000";
                    case "$40,000":
                        return "40,000";
                    case "$50,000":
                        return "50,000";
                    default:
                        return "10,000";
                }
            }
            else
            {
                // Forms other than HO3, HO5 and HO6 accept only the 10k, 20k, 30k, 40k and 50k
                // tiers, so a value between tiers rounds up to the next one.
                switch (Submitted)
                {
                    case "$5,000":
                    case "$10,000":
                        return "10,000";
                    case "$15,000":
                    case "$20,000":
                        return "20,000";
                    case "$25,000":
                    case "$30,000":
                        return "30,000";
                    case "$40,000":
                        return "40,000";
                    case "$50,000":
                        return "50,000";
                    default:
                        return "10,000";
                }
            }
        }
        /// <summary>
        /// Maps a water backup dollar choice to the carrier's limits between 5000 and 25000.
        /// "$2,000" rises to 5000, "$30,000" and "$50,000" come down to 25000, and unlisted values
        /// give 5000.
        /// </summary>
        private string GetWaterBackupAmount(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "";
                case "$2,000":
                case "$5,000":
                    return "5000";
                case "$10,000":
                    return "10000";
                case "$15,000":
                    return "15000";
                case "$20,000":
                    return "20000";
                case "$25,000":
                case "$30,000":
                case "$50,000":
                    return "25000";
                default:
                    return "5000";
            }
        }

        /// <summary>
        /// HO4 sends a plain yes/no for equipment breakdown. Other forms send one combined option,
        /// so service line alone, without equipment breakdown, is sent as "None".
        /// </summary>
        private string GetEquipmentBreakdownServiceLine(bool equipmentBreakdown, bool serviceLine)
        {
            if (HO4)
            {
                return GetYesNoFromTrueFalse(equipmentBreakdown);
            }
            else
            {
                if (equipmentBreakdown && serviceLine)
                    return "Equipment Breakdown and Service Line";
                else if (equipmentBreakdown)
                    return "Equipment Breakdown Only";
                else
                    return "None";
            }
        }
        /// <summary>
        /// Turns the Ordinance and Law percent into a decimal. "10%" and unlisted values become
        /// 0.25, and "50%" becomes 0.5.
        /// </summary>
        private string GetAdditionalLawAndOrd(string Submitted)
        {
            switch (Submitted)
            {
                case "10%":
                    return "0.25";
                case "25%":
                    return "0.25";
                case "50%":
                    return "0.5";
                default:
                    return "0.25";
            }
        }
        /// <summary>
        /// Maps rental frequency to the carrier's wording. "Daily" becomes "Daily or Nightly", and
        /// unlisted values become "Annual".
        /// </summary>
        private string GetRentalTerm(string Submitted)
        {
            switch (Submitted)
            {
                case "Daily":
                    return "Daily or Nightly";
                case "Weekly":
                    return "Weekly";
                case "Monthly":
                    return "Monthly";
                case "Quarterly":
                    return "Quarterly";
                case "Semi-Annual":
                    return "Semi-Annual";
                case "Annual":
                    return "Annual";
                default:
                    return "Annual";
            }
        }

        /// <summary>
        /// Mold limits come as "per occurrence/aggregate". "$0" is raised to the 10,000 tier. HO3,
        /// HO5 and HO6 get a 50,000 aggregate on that tier, while dwelling forms get 10,000/10,000.
        /// The 25,000 and 50,000 choices share the 50,000 aggregate for every form.
        /// </summary>
        private string GetFungusMold(string Submitted)
        {
            if (HO4)
            {
                return "";
            }
            else
            {
                switch (Submitted)
                {
                    case "$0":
                    case "$10,000":
                        if (HO3 || HO5 || HO6)
                            return "10000/50000";
                        else
                            return "10000/10000";
                    case "$25,000":
                        return "25000/50000";
                    case "$50,000":
                        return "50000/50000";
                    default:
                        if (HO3 || HO5 || HO6)
                            return "10000/50000";
                        else
                            return "10000/10000";
                }
            }
        }
        /// <summary>
        /// Matches the breed text exactly and case-sensitively, after the bite-history suffix has
        /// been removed. "English Bulldog" and "French Bulldog" both map to the carrier's single
        /// bulldog class.
        /// </summary>
        private string GetDogBreed(string Submitted)
        {
            // otherDogBreed defaults to "Dog" for listed breeds. For unlisted breeds it carries
            // the agent's text, and the breed is sent as "Other".
            otherDogBreed = "Dog";
            switch (Submitted)
            {
                case "Akita":
                    return "Akita - full";
                case "American Bulldog":
                    return "American Bull Dog - full";
                case "Beagle":
                    return "Beagle - full";
                case "Beauceron":
                    return "Beauceron - full";
                case "Boxer":
                    return "Boxer - full";
                case "Caucasian Mountain Dog":
                    return "Caucasian Mountain Dog - full";
                case "Chihuahua":
                    return "Chihuahua - full";
                case "Chow Chow":
                    return "Chow - full";
                case "Dachshund":
                    return "Dachshund - full";
                case "Doberman Pinscher":
                    return "Doberman Pinscher - full";
                case "English Bulldog":
                    return "Bulldogs - full";
                case "French Bulldog":
                    return "Bulldogs - full";
                case "German Shepherd":
                    return "German Shepherd - full";
                case "Golden Retriever":
                    return "Golden Retriever - full";
                case "Great Dane":
                    return "Great Dane - full";
                case "Keeshond":
                    return "Keeshond - full";
                case "Labrador Retriever":
                    return "Labrador Retriever - full";
                case "Pit Bull":
                    return "Pit Bull - full";
                case "Poodle":
                    return "Poodle - full";
                case "Presa Canario":
                    return "Presa Canarios - full";
                case "Pug":
                    return "Pug - full";
                case "Rottweiler":
                    return "Rottweiler - full";
                case "Shih Tzu":
                    return "Shih Tzus - full";
                case "Staffordshire Bull Terrier":
                    return "Staffordshire Terrier - full";
                case "Yorkshire Terrier":
                    return "Yorkshire Terrier - full";
                default:
                    // An unlisted breed is sent as "Other", and the agent's breed text travels in
                    // otherDogBreed.
                    otherDogBreed = Submitted;
                    return "Other";
            }
        }
        /// <summary>
        /// Each liability limit sets a matching medical payments limit in covF. DP1 is capped at
        /// 300,000. Above 300,000, only HO5 can reach 1,000,000; the other forms stop at 500,000.
        /// </summary>
        private int GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                    // "$0" means no liability only for DF3-DL; every other form is sent the
                    // 100,000 minimum.
                    if (DF3_DL)
                    {
                        covF = 0;
                        return 0;
                    }
                    else
                    {
                        covF = 1000;
                        return 100000;
                    }
                case "$100,000":
                    covF = 1000;
                    return 100000;
                case "$200,000":
                    covF = 2500;
                    return 200000;
                case "$300,000":
                    covF = 5000;
                    return 300000;
                // "$400,000" has no tier of its own and is rounded up to 500,000, or down to the
                // 300,000 cap for DP1.
                case "$400,000":
                case "$500,000":
                    if (DP1)
                    {
                        covF = 5000;
                        return 300000;
                    }
                    else
                    {
                        covF = 5000;
                        return 500000;
                    }
                case "$1,000,000":
                    if (DP1)
                    {
                        covF = 5000;
                        return 300000;
                    }
                    else if (HO5)
                    {
                        covF = 5000;
                        return 1000000;
                    }
                    else
                    {
                        covF = 5000;
                        return 500000;
                    }
                // Unlisted or blank liability choices are sent at the 100,000 minimum with 1,000
                // medical payments.
                default:
                    covF = 1000;
                    return 100000;
            }
        }
        /// <summary>
        /// Excluded and 1% map to 1% for dwelling forms and to the 2% minimum for homeowners forms.
        /// </summary>
        private string GetCoverageBPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                case "1%":
                    if (DP1 || DF3_DL || DF3_DO)
                        return "0.01";
                    else
                        return "0.02";
                case "2%":
                    return "0.02";
                case "5%":
                    return "0.05";
                case "10%":
                    return "0.1";
                case "15%":
                    return "0.15";
                case "20%":
                    return "0.2";
                // Unlisted percentages fall back to 2%, the homeowners minimum, even for dwelling
                // forms.
                default:
                    return "0.02";
            }
        }
        /// <summary>
        /// Loss of use percent for DP1. "20%" to "30%" are reduced to 0.1, "0% - Excluded" becomes
        /// 0, and unlisted values give 0.05.
        /// </summary>
        private string GetCoverageDPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                    return "0";
                case "5%":
                    return "0.05";
                case "10%":
                case "20%":
                case "25%":
                case "30%":
                    return "0.1";
                default:
                    return "0.05";
            }
        }
        /// <summary>
        /// Contents percent as a decimal. "20%" rises to 0.25, the lowest nonzero tier, and
        /// unlisted values give 0.5.
        /// </summary>
        private string GetCoverageCPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                    return "0";
                case "20%":
                case "25%":
                    return "0.25";
                case "30%":
                    return "0.3";
                case "35%":
                    return "0.35";
                case "40%":
                    return "0.4";
                case "45%":
                    return "0.45";
                case "50%":
                    return "0.5";
                case "55%":
                    return "0.55";
                case "60%":
                    return "0.6";
                case "65%":
                    return "0.65";
                case "70%":
                    return "0.7";
                case "75%":
                    return "0.75";
                default:
                    return "0.5";
            }
        }
        /// <summary>
        /// Maps the hurricane deductible to the carrier's code for each form group. "Excluded"
        /// becomes "Ex-Wind" everywhere. HO4 takes only dollar amounts, HO6 turns percents into
        /// dollar tiers, and the other forms send percents as decimal strings with a leading dot,
        /// which GetCurrentCoverages later turns back.
        /// </summary>
        private string GetHurricaneDeductible(string Submitted)
        {
            // HO4 has no percent option, so percent choices fall to the default of 1000.
            if (HO4)
            {
                switch (Submitted)
                {
                    case "Excluded":
                        return "Ex-Wind";
                    case "$500":
                        return "500";
                    case "$1,000":
                        return "1000";
                    case "$2,500":
                        return "2500";
                    case "$5,000":
                        return "5000";
                    default:
                        return "1000";
                }
            }
            else if (HO6)
            {
                switch (Submitted)
                {
                    case "Excluded":
                        return "Ex-Wind";
                    case "$500":
                        return "500";
                    case "$1,000":
                        return "1000";
                    case "1%":
                    case "2%":
                    case "3%":
                    case "5%":
                    case "10%":
                        // A percent hurricane deductible for HO6 is turned into the carrier's
                        // dollar tiers based on Coverage C. For example, 2% of 40,000 is 800,
                        // which is sent as "1000"; anything over 2,500 becomes "5000".
                        double percentDed = CF.ConvertStringToDouble(CF.GetNumbersOnly(Submitted)) / 100 * CF.ConvertStringToInteger(ho.CoverageC);
                        if (percentDed <= 500)
                            return "500";
                        else if (percentDed <= 1000)
                            return "1000";
                        else if (percentDed <= 2500)
                            return "2500";
                        else
                            return "5000";
                    default:
                        return "1000";
                }
            }
            else if (HO5 || HO3 || DF3_DL || DF3_DO)
            {
                // These forms accept every listed choice directly. Unlisted text is sent as 2%.
                switch (Submitted)
                {
                    case "Excluded":
                        return "Ex-Wind";
                    case "$500":
                        return "500";
                    case "$1,000":
                        return "1000";
                    case "1%":
                        return ".01";
                    case "2%":
                        return ".02";
                    case "3%":
                        return ".03";
                    case "5%":
                        return ".05";
                    case "10%":
                        return ".10";
                    default:
                        return ".02";
                }
            }
            else
            {
                // The remaining forms accept 500 as the only dollar option and 2% as the lowest
                // percent, so smaller choices are raised to those.
                switch (Submitted)
                {
                    case "Excluded":
                        return "Ex-Wind";
                    case "$500":
                    case "$1,000":
                        return "500";
                    case "1%":
                    case "2%":
                    case "3%":
                        return ".02";
                    case "5%":
                        return ".05";
                    case "10%":
                        return ".10";
                    default:
                        return ".02";
                }
            }
        }
        /// <summary>
        /// "$100" and "$250" rise to the 500 minimum, and unlisted values give 1000. The result is
        /// used for both the all-perils and water deductibles.
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "$100":
                case "$250":
                case "$500":
                    return "500";
                case "$1,000":
                    return "1000";
                case "$2,500":
                    return "2500";
                case "$5,000":
                    return "5000";
                default:
                    return "1000";
            }
        }
        /// <summary>
        /// The carrier has three gate classes. Patrol-type and manned or passkey answers are each
        /// merged into one class, and unknown answers give "None".
        /// </summary>
        private string GetGatedCommunity(string Submitted)
        {
            switch (Submitted)
            {
                case "No":
                    return "None";
                case "Single Entry":
                case "24 hr Security":
                    return "Single Entry or 24 hr Patrol";
                case "24 hr Manned Gate":
                case "Passkey Gate":
                    return "24 hr Manned or Passkey Gates";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Only a central station or a local fire alarm counts. Smoke alarms and unknown answers
        /// are sent as "None".
        /// </summary>
        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                case "Smoke Alarm":
                    return "None";
                case "Rep to Central Station":
                    return "Central Monitoring Station";
                case "Local Fire Alarm":
                    return "Fire Station";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// A local burglar alarm is sent as reporting to the police station. Unlisted answers
        /// become "None".
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "None";
                case "Rep to Central Station":
                    return "Central Monitoring Station";
                case "Local Burglar Alarm":
                    return "Police Station";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Partial sprinklers earn nothing here. Only "Full" is sent as Full.
        /// </summary>
        private string GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                case "Partial":
                    return "None";
                case "Full":
                    return "Full";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Returns the roof loss settlement code and may add notes as a side effect. DP1 always
        /// adds the ACV note, and the ACV case appends to both addDesc and pqMessages, so every
        /// call appends the text again. HO4 and HO6 return blank.
        /// </summary>
        private string GetRoofLossSettlement(string Submitted)
        {
            // DP1 is always settled at Actual Cash Value.
            if (DP1)
            {
                pqMessages += $"Roof Loss Settlement at Actual Cash Value.\r\n";
                return "Actual Cash Value";
            }
            else if (HO4 || HO6)
            {
                return "";
            }
            else
            {
                switch (Submitted)
                {
                    case "":
                        return "Replacement Cost";
                    case "Actual Cash Value":
                        addDesc += $" Roof Loss Settlement at Actual Cash Value. ";
                        pqMessages += $"Roof Loss Settlement at Actual Cash Value.\r\n";
                        return "Actual Cash Value";
                    case "Replacement Cost":
                        return "Replacement Cost";
                    default:
                        return "Replacement Cost";
                }
            }
        }
        /// <summary>
        /// An explicit answer maps directly. A missing or unlisted answer becomes "Unknown", or "No
        /// SWR" for DF3-DO.
        /// </summary>
        private string GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Yes":
                    return "SWR";
                case "No":
                    return "No SWR";
                default:
                    // DF3-DO gets "No SWR" rather than "Unknown" when the answer is missing.
                    if (DF3_DO)
                        return "No SWR";
                    else
                        return "Unknown";
            }
        }

        /// <summary>
        /// "Hurricane Protection" becomes "Hurricane". The hurricane requote writes that same value
        /// directly, and the translator then keeps it because it only fills a blank field.
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown or None":
                    return "None";
                case "Basic":
                    return "Basic";
                case "Hurricane Protection":
                    return "Hurricane";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Only HO5 tells three-tab shingles apart from architectural ones. The other forms put
        /// asphalt, composite and architectural shingles into one class. Unlisted materials become
        /// "Other".
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Asphalt Shingle":
                    if (HO5)
                        return "Shingles: 3-Tab";
                    else
                        return "Shingles: Asphalt or Composition";
                case "Superior Construction w/Poured Concrete":
                    return "Built-Up: Concrete fill";
                case "Wood Shingle":
                    return "Shingles: Wood or Wood Shake";
                case "Composite Shingle":
                    if (HO5)
                        return "Shingles: 3-Tab";
                    else
                        return "Shingles: Asphalt or Composition";
                case "Architectural Shingles":
                    if (HO5)
                        return "Shingles: Architectural/Dimensional";
                    else
                        return "Shingles: Asphalt or Composition";
                case "Barrel Tile":
                case "Tile":
                case "Tile-Concrete":
                    return "Tile: S Curve Concrete, Clay or Composite";
                case "Flat Tile":
                    return "Tile: Flat Concrete, Clay or Composite";
                case "Metal":
                    return "Metal: Standing Seam";
                case "Tar and Gravel":
                    return "Built-up: Roof Ballasted";
                case "Poured Concrete":
                    return "Built-Up: Concrete fill";
                case "Rolled Roofing":
                case "Rubber":
                    return "Built-up: Not Ballasted";
                case "Other":
                    return "Other";
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// "Single Wraps" is renamed to "Wraps". "Structural", "N/A" and unlisted answers are all
        /// sent as "Unknown".
        /// </summary>
        private string GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    return "Unknown";
                case "Toe Nails":
                    return "Toe Nails";
                case "Clips":
                    return "Clips";
                case "Single Wraps":
                    return "Wraps";
                case "Double Wraps":
                    return "Double Wraps";
                case "N/A":
                case "Structural":
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Deck levels A to C map to the nail pattern codes, and both spellings of reinforced
        /// concrete map to one value.
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    if (DF3_DO)
                        return "A - 6d @ 6\" / 12\"";
                    else
                        return "Unknown";
                case "Level A":
                    return "A - 6d @ 6\" / 12\"";
                case "Level B":
                    return "B - 8d @ 6\" / 12\"";
                case "Level C":
                    return "C - 8d @ 6\" / 6\"";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    return "Reinforced Concrete";

                case "Metal Deck - Type II or III":
                case "Wood Deck - Type II only":
                    if (DF3_DO)
                        return "A - 6d @ 6\" / 12\"";
                    else
                        return "Unknown";
                default:
                    // DF3-DO sends deck level A instead of "Unknown" for unknown or unlisted
                    // decks.
                    if (DF3_DO)
                        return "A - 6d @ 6\" / 12\"";
                    else
                        return "Unknown";
            }
        }

        /// <summary>
        /// Hip, Flat and Gable pass through. Anything else is sent as "Other".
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
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// Both FBC years count as FBC. Unknown and unlisted answers are Non-FBC, the same value
        /// used when there is no wind mitigation form.
        /// </summary>
        private string GetRoofCovering(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                case "Non-FBC":
                    return "Non-FBC";
                case "Meets FBC 2001":
                case "Meets FBC 1994":
                    return "FBC";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    // The renter and condo forms take the concrete deck as its own class; the
                    // other forms count it as FBC.
                    if (HO4 || HO6)
                        return "Reinforced Concrete Roof Deck";
                    else
                        return "FBC";
                default:
                    return "Non-FBC";
            }
        }
        /// <summary>
        /// Half stories round up: "1.5" is sent as "2" and "2.5" as "3". Bi-level and tri-level
        /// count as 2 and 3. The top tiers differ by form: "4" is "4+" except for HO4 and HO6, and
        /// "7" is "7+" only for HO4.
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return "1";
                case "1.5":
                    return "2";
                case "2":
                    return "2";
                case "2.5":
                    return "3";
                case "3":
                    return "3";
                case "4":
                    if (HO4 || HO6)
                        return "4";
                    else
                        return "4+";
                case "5":
                    return "5";
                case "6":
                    return "6";
                case "7":
                    if (HO4)
                        return "7+";
                    else
                        return "7";
                case "Bi-Level":
                    return "2";
                case "Tri-Level":
                    return "3";
                default:
                    // HO6 passes any unlisted story count through unchanged; the other forms
                    // default to 1.
                    if (HO6)
                        return Submitted;
                    else
                        return "1";
            }
        }

        /// <summary>
        /// Combines the construction type with the construction detail. For example, Masonry with
        /// "Superior" gives "Superior", and Mixed with "Masonry 75% - Frame 25%" gives the
        /// 25%-or-less-frame class. Frame "Logs" becomes "Log" only for the listed forms, and an
        /// unlisted type becomes "Masonry 100%".
        /// </summary>
        private string GetConstructionType(string ConstructionType, string Construction)
        {
            switch (ConstructionType)
            {
                case "Masonry":
                    if (Construction == "Superior")
                        return "Superior";
                    else
                        return "Masonry 100%";
                case "Frame":
                    if (Construction == "Logs" && (HO3 || HO5 || DP1 || DF3_DL || DF3_DO))
                        return "Log";
                    else
                        return "Frame 100%";
                case "Mixed Masonry-Frame":
                    if (Construction == "Masonry 75% - Frame 25%")
                        return "Mixed Masonry (25% or Less Frame)";
                    else
                        return "Mixed Masonry (26% or More Frame)";
                default:
                    return "Masonry 100%";
            }
        }

        /// <summary>
        /// Returns the occupancy and usage pair for the form. Each form group has its own table.
        /// DF3-DL marks owner-occupied homes as rented. DF3-DO has no rental case, so rental falls
        /// to its primary default. The final branch, used by HO3 and HO5, sends rental as a
        /// secondary residence.
        /// </summary>
        private Tuple<string, string> GetUsageType(string Submitted)
        {
            if (HO4)
            {
                // HO4 is always tenant-occupied rental, regardless of the usage answer.
                return Tuple.Create("Tenant Occupied", "Rental Only");
            }
            else if (HO6)
            {
                switch (Submitted)
                {
                    case "Primary":
                        return Tuple.Create("Owner Occupied", "Primary Residence, Not Rented");
                    case "Secondary":
                    case "Seasonal":
                    case "Vacant":
                        return Tuple.Create("Owner Occupied", "Secondary Residence, Not Rented");
                    case "Rental":
                        return Tuple.Create("Tenant Occupied", "Rental Only");
                    default:
                        return Tuple.Create("Owner Occupied", "Primary Residence, Not Rented");
                }
            }
            else if (DF3_DL)
            {
                switch (Submitted)
                {
                    case "Primary":
                        return Tuple.Create("Owner Occupied", "Primary Residence, Rented");
                    case "Secondary":
                    case "Seasonal":
                    case "Vacant":
                        return Tuple.Create("Owner Occupied", "Secondary Residence, Rented");
                    case "Rental":
                        return Tuple.Create("Tenant Occupied", "Rental Only");
                    default:
                        return Tuple.Create("Owner Occupied", "Primary Residence, Rented");
                }
            }
            else if (DF3_DO)
            {
                switch (Submitted)
                {
                    case "Primary":
                        return Tuple.Create("Owner Occupied", "Primary Residence, Not Rented");
                    case "Secondary":
                    case "Seasonal":
                    case "Vacant":
                        return Tuple.Create("Owner Occupied", "Secondary Residence, Not Rented");
                    default:
                        return Tuple.Create("Owner Occupied", "Primary Residence, Not Rented");
                }
            }
            else if (DP1)
            {
                switch (Submitted)
                {
                    case "Primary":
                        return Tuple.Create("Owner Occupied", "Primary Residence, Not Rented");
                    case "Secondary":
                    case "Seasonal":
                        return Tuple.Create("Owner Occupied", "Secondary Residence, Not Rented");
                    // Only DP1 can be coded as Vacant; the other forms treat vacant as secondary.
                    case "Vacant":
                        return Tuple.Create("Vacant", "Vacant");
                    case "Rental":
                        return Tuple.Create("Tenant Occupied", "Rental Only");
                    default:
                        return Tuple.Create("Owner Occupied", "Primary Residence, Not Rented");
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Primary":
                        return Tuple.Create("Owner Occupied", "Primary Residence, Not Rented");
                    case "Secondary":
                    case "Seasonal":
                    case "Vacant":
                    case "Rental":
                        return Tuple.Create("Owner Occupied", "Secondary Residence, Not Rented");
                    default:
                        return Tuple.Create("Owner Occupied", "Primary Residence, Not Rented");
                }
            }
        }

        /// <summary>
        /// Maps the structure type and unit count to the carrier's classes. Triplex and quadplex
        /// are sent as Duplex for HO3 and HO5. For HO6, condo and unlisted types become condo
        /// classes by unit count; for example, "12 units" gives "Condo - 5+ Units". Unlisted types
        /// for other forms give "Single Family House".
        /// </summary>
        private string GetStructureType(string Submitted, string numberOfUnits)
        {
            // The unit count is read from the digits in the text, and 5 or more units selects the
            // larger condo or apartment class.
            int numOfUnits = CF.ConvertStringToInteger(CF.GetNumbersOnly(numberOfUnits));
            switch (Submitted)
            {
                case "Single Family":
                    return "Single Family House";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Townhouse";
                case "Duplex":
                    return "Duplex";
                case "Triplex":
                    if (HO3 || HO5)
                        return "Duplex";
                    else
                        return "Triplex";
                case "Quadplex":
                    if (HO3 || HO5)
                        return "Duplex";
                    else
                        return "Fourplex";
                // HO3 and HO5 cannot be coded as a condo and are sent as a single family house;
                // the dwelling forms use Townhouse.
                case "Condo":
                    if (HO3 || HO5)
                        return "Single Family House";
                    else if (DF3_DL || DF3_DO || DP1)
                        return "Townhouse";
                    else if (numOfUnits >= 5)
                        return "Condo - 5+ Units";
                    else
                        return "Condo - 2 to 4 Units";
                case "Apartment":
                    if (HO4 && numOfUnits >= 5)
                        return "Apartments - 5+ Units";
                    else if (HO4)
                        return "Apartments - 2 to 4 Units";
                    else if (HO3 || HO5)
                        return "Single Family House";
                    else if (DF3_DL || DF3_DO)
                        return "Townhouse";
                    else if (numOfUnits >= 5)
                        return "Condo - 5+ Units";
                    else
                        return "Condo - 2 to 4 Units";
                case "Mobile Home":
                    return "Mobile/Manufactured/Park Model/RV";
                default:
                    if (HO6)
                    {
                        if (numOfUnits >= 5)
                            return "Condo - 5+ Units";
                        else
                            return "Condo - 2 to 4 Units";
                    }
                    else
                    {
                        return "Single Family House";
                    }
            }
        }

        /// <summary>
        /// Sets the form flag, line of business and product version, and returns the sub-type code.
        /// It runs on every translator pass, and because the flags are never cleared, an HO3
        /// requote keeps HO5 set from then on. A DP-3 choice is split by usage, and a form returned
        /// blank leaves lob and sfiVersion at their earlier values.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    // On the first pass covA is still 0 and requoteAsHO5 is false, because
                    // coverages are read later in the translator, so this branch only fires on a
                    // requote pass. It clears HO3 and falls through to the HO5 case via goto.
                    if (covA >= 500000 && requoteAsHO5)
                    {
                        addDesc = " Quoted as HO5. " + addDesc;
                        HO3 = false;
                        // The displayed form type is changed as well, so the quote shown to the
                        // agent matches the HO5 request.
                        PQ.FormType = CyviRix.EllaNia.FormType.HO5;
                        goto case "HO-5: Comprehensive Home Owners Policy";
                    }
                    HO3 = true;
                    lob = "Homeowners";
                    // The HO3 product version depends on whether the effective date falls before
                    // or after a fixed cutover date; the default case uses the same rule.
                    if (CF.GetDaysDifferenceBetweenDates("05/17/2025", policyEffectiveDate) > 0)
                        sfiVersion = "sfi-FL-Signature-v01-00-00";
                    else
                        sfiVersion = "sfi-FL-Signature2025-v01-00-00";
                    return "HO3";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    HO4 = true;
                    lob = "Homeowners";
                    sfiVersion = "sfi-FL-Renters-v01-00-00";
                    return "HO4";
                case "HO-5: Comprehensive Home Owners Policy":
                    HO5 = true;
                    lob = "Homeowners";
                    sfiVersion = "sfi-FL-Premier-v01-00-00";
                    return "HO5";
                case "HO-6: Condo Owners Policy":
                    HO6 = true;
                    lob = "Homeowners";
                    sfiVersion = "sfi-FL-Condominium-v01-00-00";
                    return "HO6";
                // Forms returned blank here set no form flag and no product version.
                case "HO-8: Actual Cash Value":
                    return "";
                case "DP-1: Dwelling Fire (Basic)":
                    DP1 = true;
                    lob = "Dwelling";
                    sfiVersion = "sfi-FL-DwellingBasic-v01-00-00";
                    return "DF1";
                // For DP-3, the usage type chooses the product: Rental goes to the landlord
                // version and everything else to the owner version.
                case "DP-3 Dwelling Fire/Renters":
                    lob = "Dwelling";
                    // This reads ho.UsageType directly. GetUsageType, called later, then applies
                    // the DF3 table chosen here.
                    if (ho.UsageType == "Rental")
                    {
                        addDesc += $" Quoted as DF3-DL. ";
                        DF3_DL = true;
                        sfiVersion = "sfi-FL-DwellingFlexLandlord-v01-00-00";
                        return "DF3-DL";
                    }
                    else
                    {
                        addDesc += $" Quoted as DF3-DO. ";
                        DF3_DO = true;
                        sfiVersion = "sfi-FL-DwellingFlexOwner-v01-00-00";
                        return "DF3-DO";
                    }
                case "MHO: Mobile Home Owners Policy":
                    return "";
                case "MDP: Mobile Home Dwelling Fire/Renters":
                    return "";
                default:
                    {
                        // Unlisted form text is quoted as HO3 under the same version rule, but
                        // without the HO5 switch in the named HO3 case.
                        HO3 = true;
                        lob = "Homeowners";
                        if (CF.GetDaysDifferenceBetweenDates("05/17/2025", policyEffectiveDate) > 0)
                            sfiVersion = "sfi-FL-Signature-v01-00-00";
                        else
                            sfiVersion = "sfi-FL-Signature2025-v01-00-00";
                        return "HO3";
                    }
            }
        }

        /// <summary>
        /// Builds the mailing verification request from the client record instead of the home
        /// record. Unlike the property request, it writes the request file and logs on every
        /// instance.
        /// </summary>
        internal string CreateMailingAddressObject()
        {
            AddressRequest request = new AddressRequest
            {
                Addr1 = client.Address,
                Addr2 = client.Address2,
                City = client.City,
                StateProvCd = client.State,
                PostalCode = client.Zip,
            };
            string requestData = Serialize.ToJson(request);
            // This writes to the same requestFileName as the property address request, so the
            // later write replaces the earlier one.
            System.IO.File.WriteAllText(requestFileName, requestData);
            Logging.writeLog("Mailing Address Request: " + requestData, LogFileName);
            return requestData;
        }
        /// <summary>
        /// Builds the property verification request from the home record. The request file and log
        /// are written only on the master instance.
        /// </summary>
        internal string CreateAddressObject()
        {
            AddressRequest request = new AddressRequest
            {
                Addr1 = ho.Address,
                Addr2 = ho.Address2,
                City = ho.City,
                StateProvCd = ho.State,
                PostalCode = ho.Zip,
            };
            string requestData = Serialize.ToJson(request);
            if (QRGlobals.IsQRMaster)
            {
                System.IO.File.WriteAllText(requestFileName, requestData);
                Logging.writeLog(requestData, LogFileName);
            }
            return requestData;
        }

        /// <summary>
        /// Builds the whole application: one line with one risk holding the building fields and the
        /// dog liability coverage, the insured party with phone, email and both addresses, and the
        /// policy terms. Null fields go out as whatever Serialize produces for null. Every value
        /// comes from fields set earlier, so this must follow the translator and the address stage.
        /// </summary>
        protected override string CreateRequestObject()
        {
            Request request = new Request
            {
                TypeCd = "Quote",
                LockTaskId = "QuoteTask2001",
                Description = "New Quote",
                Lines = new[]
                {
                    new Line
                    {
                        // The same lob value names both the line and the risk type, so the two
                        // always match.
                        LineCd = lob,
                        Risks = new[]
                        {
                            new Risks
                            {
                                TypeCd = lob,
                                Coverages = new[]
                                {
                                    new Coverage
                                    {
                                        Status = dogStatus,
                                        CoverageCd = "DOGL",
                                        Description = "Dog Liability",
                                        Limits = new[]{
                                             new CoverageLimit
                                             {
                                                 // The dog liability limit and its item limit are
                                                 // fixed at 50,000. The agent's choice does not
                                                 // change them.
                                                 Id = "Limit-1074244766-1446084495",
                                                 LimitCd = "Limit1",
                                                 Value = "50000",
                                             },
                                         },
                                        CoverageItems = new[]
                                        {
                                            new CoverageItem
                                            {
                                                Status = dogStatus,
                                                CoverageItemCd = "ScheduledItem",
                                                ItemDesc = dogBreed,
                                                Limits = new[]
                                                {
                                                    new CoverageItemLimit
                                                    {
                                                        LimitCd = "ItemLimit1",
                                                        Value = "50000",
                                                    },
                                                },
                                                CoverageData = new []
                                                {
                                                    new CoverageDatum
                                                    {
                                                        CoverageDataCd = "ClassCd",
                                                        Value = otherDogBreed,
                                                    },
                                                },
                                                DogBiteAttackHistory = biteHistory,
                                                DogBreed = dogBreed,
                                            },
                                        },
                                    },
                                },
                                Building = new Building
                                {
                                    StructureType = structureType,
                                    OccupancyType = occupancy,
                                    UsageType = usage,
                                    ConstructionCd = constructionType,
                                    YearBuilt = yearBuilt,
                                    YearRoofBuilt = roofYear,
                                    SqFt = squareFeet,
                                    RentalTerm = rentalTerm,
                                    NumberOfStories = stories,
                                    numberOfStoriesUnit = numberOfStoriesUnit,
                                    HomeStyle = homeStyle,
                                    RoofCoverAgeClass = roofCover,
                                    RoofSlope = roofSlope,
                                    RoofShape = roofShape,
                                    RoofDeck = roofDeckAttachment,
                                    RoofWallAttachment = roofWallAttachment,
                                    HurricaneAttachedAluminum = screenEnclosure,
                                    RoofCd = roofMaterial,
                                    OpeningProtection = openingProtection,
                                    SecondaryWaterResistance = secondaryWaterResistance,
                                    CovALimit = covA,
                                    CovBLimit = covB,
                                    CovCLimit = covC,
                                    CovDLimit = covD,
                                    CovELimit = covE,
                                    CovFLimit = covF,
                                    covLLimit = covL,
                                    covPLimit = covP,
                                    covMLimit = covM,
                                    covBLimitPct = covBPct,
                                    covCLimitPct = covCPct,
                                    covDLimitPct = covDPct,
                                    AllPerilDed = aopDeductible,
                                    hurricaneDed = hurricaneDeductible,
                                    WaterDed = aopDeductible,
                                    sprinklerSystem = sprinklers,
                                    waterMonitoringSystem = "None",
                                    burglarAlarmCd = burglarAlarm,
                                    fireAlarmCd = fireAlarm,
                                    gateGuarded = gatedCommunity,
                                    limitedFMWDBCov = fungusMold,
                                    limitedSECCov = screenCoverage,
                                    TheftFraudExpenseCov = identityTheft,
                                    PersonalInjuryCov = personalInjury,
                                    PersonalPropertyReplacementCost = replacementCost,
                                    replacementCostLossSettlementCov = replacementCostAB,
                                    EquipServiceEnhancement = equipmentService,
                                    optionalSinkholeLoss = sinkhole,
                                    vandalismMaliciousMischief = vandalismMaliciousMischief,
                                    limitedWaterDamageCov = limitedWaterDamage,
                                    limitedTheftCov = theftCoverage,
                                    Addresses = new[]{
                                        new CyviRix.SecurityFirst.Addresses
                                        {
                                            // The first verified match is used for the risk
                                            // address. The same match is repeated below as
                                            // InsuredRiskAddr.
                                            AddrTypeCd = "RiskAddr",
                                            Addr1 = addressResult.Addresses[0].Addr1,
                                            City = addressResult.Addresses[0].City,
                                            StateProvCd = addressResult.Addresses[0].StateProvCd,
                                            PostalCode = addressResult.Addresses[0].PostalCode,
                                            County = addressResult.Addresses[0].County,
                                            RegionCd = addressResult.Addresses[0].RegionCd,
                                            RegionIsoCd = addressResult.Addresses[0].RegionIsoCd,
                                            VerificationHash = addressResult.Addresses[0].VerificationHash,
                                            Latitude = addressResult.Addresses[0].Latitude,
                                            Longitude = addressResult.Addresses[0].Longitude,
                                            Score = addressResult.Addresses[0].Score,
                                            Dpv = addressResult.Addresses[0].Dpv,
                                            DpvDesc = addressResult.Addresses[0].DpvDesc,
                                            DpvNotes = addressResult.Addresses[0].DpvNotes,
                                            DpvNotesDesc = addressResult.Addresses[0].DpvNotesDesc,
                                            BarcodeDigits = addressResult.Addresses[0].BarcodeDigits,
                                            CarrierRoute = addressResult.Addresses[0].CarrierRoute,
                                            CongressCode = addressResult.Addresses[0].CongressCode,
                                            CountyCode = addressResult.Addresses[0].CountyCode,
                                        },
                                    },
                                },
                            },
                        },
                    },
                },
                Insured = new Insured
                {
                    EntityTypeCd = entityType,
                    PreferredDeliveryMethod = deliveryMethod,
                    PartyInfo = new[]
                    {
                        new PartyInfo
                        {
                            // Sent with a single insured party, which is why co-applicants are
                            // reported in pqMessages instead.
                            PartyTypeCd = "InsuredParty",
                            PersonInfo = new PersonInfo
                            {
                                PersonTypeCd = "InsuredPersonal",
                                BirthDt = dateOfBirth,
                            },
                            PhoneInfo = new[]
                                    {
                                         new PhoneInfo
                                         {
                                             // Both entries share the phoneName chosen last in the
                                             // translator, and the secondary entry can repeat the
                                             // cell number when it also qualified as the primary.
                                             PhoneTypeCd = "InsuredPhonePrimary",
                                             PhoneNumber = phoneNumber,
                                             PhoneName = phoneName,
                                         },
                                         new PhoneInfo
                                         {
                                             PhoneTypeCd = "InsuredPhoneSecondary",
                                             PhoneNumber = phoneNumberAlt,
                                             PhoneName = phoneName,
                                         },
                                     },
                            NameInfo = new NameInfo
                            {
                                GivenName = client.NameFirst,
                                Surname = client.NameLast,
                                NameTypeCd = "InsuredName",
                            },
                            EmailInfo = new EmailInfo
                            {
                                EmailAddr = email,
                                EmailTypeCd = "InsuredEmail",
                            },
                            Addresses = new[] {
                                new CyviRix.SecurityFirst.Addresses
                                {
                                    // The mailing entry comes from the mailing verification, and
                                    // the entry after it repeats the property match as the
                                    // insured's risk address.
                                    AddrTypeCd = "InsuredMailingAddr",
                                    Addr1 = addressMailingResult.Addresses[0].Addr1,
                                    City = addressMailingResult.Addresses[0].City,
                                    StateProvCd = addressMailingResult.Addresses[0].StateProvCd,
                                    PostalCode = addressMailingResult.Addresses[0].PostalCode,
                                    County = addressMailingResult.Addresses[0].County,
                                    RegionCd = addressMailingResult.Addresses[0].RegionCd,
                                    RegionIsoCd = addressMailingResult.Addresses[0].RegionIsoCd,
                                    VerificationHash = addressMailingResult.Addresses[0].VerificationHash,
                                    Latitude = addressMailingResult.Addresses[0].Latitude,
                                    Longitude = addressMailingResult.Addresses[0].Longitude,
                                    Score = addressMailingResult.Addresses[0].Score,
                                    Dpv = addressMailingResult.Addresses[0].Dpv,
                                    DpvDesc = addressMailingResult.Addresses[0].DpvDesc,
                                    DpvNotes = addressMailingResult.Addresses[0].DpvNotes,
                                    DpvNotesDesc = addressMailingResult.Addresses[0].DpvNotesDesc,
                                    BarcodeDigits = addressMailingResult.Addresses[0].BarcodeDigits,
                                    CarrierRoute = addressMailingResult.Addresses[0].CarrierRoute,
                                    CongressCode = addressMailingResult.Addresses[0].CongressCode,
                                    CountyCode = addressMailingResult.Addresses[0].CountyCode,
                                },
                                new CyviRix.SecurityFirst.Addresses
                                {
                                    AddrTypeCd = "InsuredRiskAddr",
                                    Addr1 = addressResult.Addresses[0].Addr1,
                                    City = addressResult.Addresses[0].City,
                                    StateProvCd = addressResult.Addresses[0].StateProvCd,
                                    PostalCode = addressResult.Addresses[0].PostalCode,
                                    County = addressResult.Addresses[0].County,
                                    RegionCd = addressResult.Addresses[0].RegionCd,
                                    RegionIsoCd = addressResult.Addresses[0].RegionIsoCd,
                                    VerificationHash = addressResult.Addresses[0].VerificationHash,
                                    Latitude = addressResult.Addresses[0].Latitude,
                                    Longitude = addressResult.Addresses[0].Longitude,
                                    Score = addressResult.Addresses[0].Score,
                                    Dpv = addressResult.Addresses[0].Dpv,
                                    DpvDesc = addressResult.Addresses[0].DpvDesc,
                                    DpvNotes = addressResult.Addresses[0].DpvNotes,
                                    DpvNotesDesc = addressResult.Addresses[0].DpvNotesDesc,
                                    BarcodeDigits = addressResult.Addresses[0].BarcodeDigits,
                                    CarrierRoute = addressResult.Addresses[0].CarrierRoute,
                                    CongressCode = addressResult.Addresses[0].CongressCode,
                                    CountyCode = addressResult.Addresses[0].CountyCode,
                                },
                            },
                        },
                    },
                },
                BasicPolicy = new BasicPolicy
                {
                    BusinessSourceCd = "BelmeRo",
                    EffectiveDt = policyEffectiveDate,
                    RenewalTermCd = "1 year",
                    ExpirationDt = expirationDate,
                    SubTypeCd = formType,
                    ProductVersionIdRef = sfiVersion,
                    TransactionCd = "New Business",
                    CarrierGroupCd = "SFI",
                    CarrierCd = "SFI",
                    ControllingStateCd = ho.State,
                },
            };
            // On the master instance this write replaces the verification request stored in the
            // same file, so the file ends up holding the application.
            var requestData = Serialize.ToJson(request);
            if (QRGlobals.IsQRMaster)
                System.IO.File.WriteAllText(requestFileName, requestData);
            return requestData;
        }
        /// <summary>
        /// No token is fetched. Every client and request here sends basic credentials instead.
        /// </summary>
        protected override string GetToken()
        {
            return "";
        }
        /// <summary>
        /// Address client. It carries the same basic credentials that each request also sets in its
        /// own Authorization header.
        /// </summary>
        protected RestClient CreateAddressRestClient()
        {
            var client = new RestClient(GetAddressSubmitURL());
            client.Authenticator = new HttpBasicAuthenticator(CLI.Username, CLI.Password);
            return client;
        }
        /// <summary>
        /// Client for the full-application GET, built from the URL taken from the Location header
        /// instead of a configured endpoint.
        /// </summary>
        protected RestClient CreateGetRestClient(string url)
        {
            var client = new RestClient(url);
            client.Authenticator = new HttpBasicAuthenticator(CLI.Username, CLI.Password);
            return client;
        }
        /// <summary>
        /// Application client for the quote POST, pointed at GetSubmitURL.
        /// </summary>
        protected override RestClient CreateRestClient()
        {
            var client = new RestClient(GetSubmitURL());
            client.Authenticator = new HttpBasicAuthenticator(CLI.Username, CLI.Password);
            return client;
        }
        /// <summary>
        /// A POST with a JSON body. The Authorization header is "Basic " plus the base64 of
        /// "username:password"; for example, "a" and "b" give "Basic YTpi".
        /// </summary>
        protected RestRequest CreateAddressRestRequest(string requestObject)
        {
            RestRequest request = new RestRequest()
            {
                Method = Method.POST
            };
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", string.Format("Basic {0}", Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(CLI.Username + ":" + CLI.Password))));
            request.AddHeader("Cookie", "JSESSIONID=<session-id>; x-gwre-session=<session-token>");
            request.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);
            return request;
        }
        /// <summary>
        /// A GET with the same headers as the POSTs and an empty JSON body parameter.
        /// </summary>
        protected RestRequest CreateGetRestRequest()
        {
            RestRequest request = new RestRequest()
            {
                Method = Method.GET
            };
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", string.Format("Basic {0}", Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(CLI.Username + ":" + CLI.Password))));
            request.AddHeader("Cookie", "JSESSIONID=<session-id>; x-gwre-session=<session-token>");
            request.AddParameter("application/json; charset=utf-8", "", ParameterType.RequestBody);
            return request;
        }
        /// <summary>
        /// Same shape as the address request, used for the application POST with the serialized
        /// request as its body.
        /// </summary>
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest request = new RestRequest()
            {
                Method = Method.POST
            };
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", string.Format("Basic {0}", Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(CLI.Username + ":" + CLI.Password))));
            request.AddHeader("Cookie", "JSESSIONID=<session-id>; x-gwre-session=<session-token>");
            request.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);
            return request;
        }

        /// <summary>
        /// Copies the limits and deductibles that were actually sent into PQ, so the quote shown
        /// matches the request rather than the agent's input. This includes floors and tier
        /// rounding; for example, an HO3 entered at 150,000 shows 200,000. DF3-DL and DF3-DO store
        /// their liability limit in covP and covL but show it as Coverage E.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            PQ.CoverageA = covA.ToString();
            PQ.CoverageB = covB.ToString();
            PQ.CoverageC = covC.ToString();
            PQ.CoverageD = covD.ToString();
            if (DF3_DL)
                PQ.CoverageE = covP.ToString();
            else if (DF3_DO)
                PQ.CoverageE = covL.ToString();
            else
                PQ.CoverageE = covE.ToString();
            PQ.CoverageF = covF.ToString();

            // An excluded hurricane deductible is shown as "Excluded" instead of the carrier's
            // "Ex-Wind" code.
            if (ho.HurricaneDeductible == "Excluded")
            {
                PQ.HurricaneDeductible = "Excluded";
            }
            else
            {
                PQ.HurricaneDeductible = hurricaneDeductible;
                // Turns the carrier code back into a display value. ".02" becomes "2" and ".10"
                // becomes "10", while dollar codes such as "1000" are unchanged.
                PQ.HurricaneDeductible = PQ.HurricaneDeductible.Replace(".0", "");
                PQ.HurricaneDeductible = PQ.HurricaneDeductible.Replace(".1", "1");
            }

            // The all-perils code is already a plain dollar number such as "1000".
            // DeductibleFormatter formats it at the end.
            PQ.AllOtherPerils = aopDeductible;
            // The API always quotes Ordinance and Law at 25% (see the translator message), and
            // ordinanceLaw is not set in this class, so the non-HO4/DP1 forms report "25%".
            if (HO4 || DP1)
                PQ.AdditionalLawOrdinance = "";
            else if (ordinanceLaw == "0.5")
                PQ.AdditionalLawOrdinance = "50%";
            else
                PQ.AdditionalLawOrdinance = "25%";

            // The agent's replacement cost choice is shown as entered, not as the mapped
            // "Yes"/"No" that was sent.
            PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;

            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
        }

        /// <summary>
        /// Reads the carrier defaults by name. homeStyle takes the stored text directly, and it is
        /// null when the default is absent, so the translator then falls back to "Cottage".
        /// </summary>
        protected override void GetDefaults()
        {
            // Missing defaults leave quoteAsHO5 and stagingEnv false, because TryParse fails on
            // null.
            homeStyle = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SecurityFirstHomeStyle")?.DefaultValue;
            Boolean.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SecurityFirstHO5")?.DefaultValue, out quoteAsHO5);
            Boolean.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SecurityFirstUseUAT")?.DefaultValue, out stagingEnv);
        }
        /// <summary>
        /// Parse failures mark the quote invalid; an empty body leaves the previous result in
        /// place.
        /// </summary>
        protected void ParseForMailingAddressResults(string rContent)
        {
            if (!string.IsNullOrWhiteSpace(rContent))
            {
                try
                {
                    addressMailingResult = AddressResponse.FromJson(rContent);
                }
                catch (Exception ex)
                {
                    valid = false;
                    Logging.writeLog($"Error validating the Property Address: {ex.Message}", LogFileName);
                }
            }
        }
        /// <summary>
        /// Parses the property verification body. A parse failure clears valid and is logged. An
        /// empty body leaves addressResult as it was, null on the first pass, and
        /// PerformWebService's emptiness check then produces the zero quote.
        /// </summary>
        protected void ParseForAddressResults(string rContent)
        {
            if (!string.IsNullOrWhiteSpace(rContent))
            {
                try
                {
                    addressResult = AddressResponse.FromJson(rContent);
                }
                catch (Exception ex)
                {
                    valid = false;
                    Logging.writeLog($"Error validating the Property Address: {ex.Message}", LogFileName);
                }
            }
        }
        /// <summary>
        /// Decides the outcome of the application POST. An empty body is taken as acceptance and
        /// its Location header is read. A non-empty body is read as a decline, whose message
        /// becomes a zero quote.
        /// </summary>
        protected void ParseQuoteResults(IRestResponse quoteResponse)
        {
            if (string.IsNullOrWhiteSpace(quoteResponse.Content))
            {
                try
                {
                    // An empty body means the carrier accepted the quote and put its address in
                    // the Location header. If that header is absent, FirstOrDefault returns null
                    // and the exception is only logged, so quoteResponseUrl keeps whatever it held
                    // before.
                    quoteResponseUrl = quoteResponse.Headers.FirstOrDefault(t => t.Name == "Location").Value.ToString();
                    Logging.writeLog("Quote Response Location Header: " + quoteResponseUrl, LogFileName);
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error extracting Quote Id from Location Header: " + ex.Message, LogFileName);
                }
            }
            else
            {
                try
                {
                    // A non-empty body is read as a decline; if it cannot be parsed, valid is
                    // unchanged and the quote steps that follow still run.
                    var decline = ResponseDecline.FromJson(quoteResponse.Content);
                    // The decline's message is shown as is. A blank message is replaced with a
                    // generic note so the zero quote still explains itself.
                    quoteText = decline.message;
                    if (string.IsNullOrEmpty(quoteText))
                    {
                        quoteText = " No premium returned from carrier. Check messages for details. ";
                    }
                    CreateZeroQuote(quoteText, "", "", "");
                    valid = false;
                }
                catch
                {
                    //Do Nothing Here
                }
            }
        }

        /// <summary>
        /// Reads the full application. Top-level issues become description or message text. Risk
        /// issues may trigger the hurricane requote, or else replace addDesc. A non-empty
        /// FullTermAmt creates the quote with PQ coverages filled, and a missing one creates a zero
        /// quote with the application number. Any exception, including a response with no lines or
        /// risks, is only logged, so no quote is created.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            if (!string.IsNullOrWhiteSpace(rContent))
            {
                try
                {
                    var response = Response.FromJson(rContent);
                    // The application number becomes PQ.PolicyId, or the id passed to the zero
                    // quote when there is no premium.
                    string result_policyId = response.ApplicationNumber;
                    string policyText = response.BasicPolicy.FullTermAmt;
                    if (response.Issues != null && response.Issues.Length > 0)
                    {
                        for (int i = 0; i < response.Issues.Length; i++)
                        {
                            var subTypeCd = response.Issues[i].subTypeCd;
                            var msg = response.Issues[i].msg;
                            if (!string.IsNullOrEmpty(msg))
                            {
                                // Errors containing "java" are left out of the description and are
                                // not logged to messages either.
                                if (subTypeCd == "ERROR" && !msg.Contains("java"))
                                {
                                    addDesc += " " + msg + " ";
                                    // "RISK MAY NOT BE ELIGIBLE." is prefixed only once, however
                                    // many error issues are returned.
                                    if (string.IsNullOrWhiteSpace(addDesc) || !addDesc.Contains("RISK MAY NOT BE ELIGIBLE."))
                                        addDesc = "RISK MAY NOT BE ELIGIBLE. " + addDesc;
                                }
                                else
                                {
                                    // Non-error issues, and errors mentioning java, are still
                                    // shown to the agent in pqMessages.
                                    pqMessages += $"{msg}\r\n\r\n";
                                }
                            }
                        }
                    }
                    // Indexes the first line and its first risk without a check. A missing element
                    // throws into the catch below, and nothing is recorded.
                    var riskIssues = response.lines[0].Risks[0].RiskIssues;
                    if(riskIssues != null && riskIssues.Any())
                    {
                        for (int i = 0; i < riskIssues.Length; i++)
                        {
                            var subTypeCd = riskIssues[i].subTypeCd;
                            var msg = riskIssues[i].msg;

                            if (!string.IsNullOrWhiteSpace(msg))
                            {
                                // A risk issue that triggers a requote stops parsing here, so no
                                // quote or zero quote is created for this pass.
                                // PerformQuoteWebService then sees requoteWithHurricaneProtection
                                // and quotes again.
                                if (CheckForRequote(msg))
                                    return;
                                if (subTypeCd == "ERROR" && !msg.Contains("java"))
                                {
                                    // Risk-level errors replace addDesc rather than add to it, so
                                    // only the wording from the last error remains.
                                    if (msg.ToLower().Contains("ineligible") && (string.IsNullOrWhiteSpace(addDesc) || !addDesc.Contains("RISK MAY NOT BE ELIGIBLE.")))
                                        addDesc = "RISK MAY NOT BE ELIGIBLE. Check quote messages.";
                                    else
                                        addDesc = "No premium returned from carrier API, check messages for details.";
                                    // The "Errors:" heading is written once, before the first risk
                                    // error.
                                    if (!pqMessages.Contains("Errors:"))
                                    {
                                        msg = msg.Insert(0, $"Errors:{Environment.NewLine}");
                                        pqMessages += $"{msg}\r\n\r\n";
                                    }
                                    else
                                        pqMessages += $"{msg}\r\n\r\n";
                                }
                            }
                        }
                    }

                    // An empty premium string decides between a quote and a zero quote. "0.00"
                    // still counts as a premium.
                    if (!string.IsNullOrEmpty(policyText))
                    {
                        // A premium of "0.00" is still recorded as a quote, but the description
                        // tells the agent to finish on the site.
                        if (policyText == "0.00" && !addDesc.Contains("No premium returned from carrier"))
                        {
                            addDesc += $"No premium returned from carrier API. Open quote on site to complete the quote. ";
                        }
                        // A water damage value other than "Standard" is reported in both texts. It
                        // is kept out of addDesc when the risk error note is already present.
                        var waterDmgCov = response.lines[0].Risks[0].Building.WaterDamageCov;

                        if (!string.IsNullOrEmpty(waterDmgCov))
                        {
                            if (waterDmgCov != "Standard")
                            {
                                if(!addDesc.Contains("No premium returned from carrier API, check messages for details"))
                                    addDesc += $" Carrier set Water damage Coverage to {waterDmgCov} based on age of home. ";
                                pqMessages += $"Carrier set Water damage Coverage to {waterDmgCov} based on age of home. ";
                            }
                        }

                        // Must run before CreateQuote so that PQ holds the sent limits when the
                        // quote is stored.
                        GetCurrentCoverages();

                        PQ.PolicyId = result_policyId;
                        // Only digits and the decimal point of FullTermAmt are kept for the
                        // premium, while result keeps the original text.
                        PQ.PremiumText = CF.GetNumbersAndDecimalOnly(policyText);
                        CreateQuote();
                        result = policyText;
                    }
                    else
                    {
                        // With no premium amount, a zero quote is created and still carries the
                        // application number and messages.
                        if (string.IsNullOrEmpty(quoteText))
                        {
                            quoteText = " No premium returned from carrier. Check messages for details. ";
                        }
                        // The zero quote carries pqMessages, so issue text collected above still
                        // reaches the agent.
                        CreateZeroQuote(quoteText, result_policyId, pqMessages, "");
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog($"Error Parsing Carrier results: {ex.Message}", LogFileName);
                }
            }
        }
        /// <summary>
        /// Returns true only when the hurricane protection rule matches. A true result makes
        /// ParseForCarrierResults stop before recording anything.
        /// </summary>
        private bool CheckForRequote(string message)
        {
            if (RequoteWithHurricaneProtection(message))
                return true;

            return false;
        }
        /// <summary>
        /// Checks one risk issue for the carrier's hurricane opening protection requirement. On a
        /// match it sets both the requote flag and openingProtection, which PerformQuoteWebService
        /// and the next translator pass rely on.
        /// </summary>
        private bool RequoteWithHurricaneProtection(string message)
        {
            // The match is on a lower-cased fixed carrier message, so any change to the carrier's
            // wording stops the requote from triggering.
            if (message.ToLower().Contains("all properties where the wbdr wind speed design is hvhz must have hurricane opening protection"))
            {
                requoteWithHurricaneProtection = true;
                // Setting the field here, before the next Translator pass, is what makes the
                // requote send hurricane opening protection.
                openingProtection = "Hurricane";
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
