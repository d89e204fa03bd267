/*
 * Builds a personal-auto quote request for one carrier from the client, policy, driver and vehicle
 * records, posts it, and turns the reply into a quote or a zero quote. CarrierSpecificTranslator
 * fills the instance fields: credentials, addresses, phones, policy dates, and the D/V/L reference
 * dictionaries. CreateRequestObject then reads those fields to assemble an ACORD-style Request and
 * serialize it inside a SOAP envelope. CreateRestRequest posts that body with the Basic token from
 * GetToken, and ParseForCarrierResults unwraps the escaped reply, gathers carrier messages, and
 * reads premium, quote URL and policy number. Most of the remaining code is lookup tables that
 * turn the application's dropdown text into the carrier's codes, each with a fallback for unknown
 * values.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using CyviRix.AAA;
using QuoteInfo = CyviRix.AAA.QuoteInfo;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Text;
using System.Web;
using RestSharp;
using RestSharp.Extensions;
using CyviRix.EllaNia;
using System.Globalization;
using CyviRix.Automation;

namespace CyviRix
{
    /// <summary>
    /// Carrier adapter over ServiceAutoCarrier. Per-run state lives in instance fields that the
    /// translator fills and the request builders read. phoneNumbers is only ever appended to, so
    /// translating twice on one instance would list the insured's phones twice.
    /// </summary>
    class Service_AAA_Auto : ServiceAutoCarrier
    {
        /// <summary>
        /// The three identifiers are fixed values, and each access builds a fresh Guid from the
        /// literal.
        /// </summary>
        public override Guid Endpoint_Id { get { return new Guid("5238456b-66a3-46b3-b13b-108dcf1871be"); } }
        public override string CarrierName { get { return "AAA"; } }
        public override Guid Carrier_Id { get { return new Guid("a0fece68-33b1-11ea-b9f6-000d3a7ae61a"); } }
        /// <summary>
        /// Selects staging or production for the fallback login, client id/secret and submit URL.
        /// It is set by the constructor, may be reset by GetDefaults, and is forced on in the
        /// translator for the test producer login.
        /// </summary>
        private bool testEnv;
        private string username;
        private string password;
        /// <summary>
        /// Quote number from an earlier response on this policy, or an empty string when there is
        /// none. It is sent back in QuoteInfo.CompanysQuoteNumber by GetPersPolicy.
        /// </summary>
        private string previousAAAQuoteId;
        private PreviousAddress pa;
        private string paAddrTypeCd;
        /// <summary>
        /// Holds a value only when the prior address was left less than three years ago.
        /// GetPersAutoPolicyQuoteInqRq adds it to the insured's addresses only when Addr1 is
        /// non-blank.
        /// </summary>
        private AAA.Addr previousAddress;
        /// <summary>
        /// Stays null when the client's street address or city is blank, because the translator
        /// builds it only when both are present.
        /// </summary>
        private AAA.Addr insuredsAddress;
        private string insuredAddrCode;
        private Address garageAddress;
        /// <summary>
        /// The insured's phones in +1-AAA-NNNNNNN form. The translator removes any entry whose
        /// digits are not exactly ten long.
        /// </summary>
        private List<PhoneInfo> phoneNumbers = new List<PhoneInfo>();
        private InsuredOrPrincipal insured;
        /// <summary>
        /// Upper-cased GUID made once per translation and used as RqUID on both InsuranceSvcRq and
        /// PersAutoPolicyQuoteInqRq, so the two carry the same id.
        /// </summary>
        private string reqGuid;
        private string insuredPrefix;
        private string insuredSuffix;
        private string insuredOrPrincipalCode;
        private string insuredMaritalStatus;
        private string insuredGender;
        /// <summary>
        /// True only when both co-applicant first and last name are present. It adds the second
        /// InsuredOrPrincipal and decides whether the secondary-named-insured message is ignored in
        /// SkipErrorMessage.
        /// </summary>
        private bool coApp = false;
        private string coAppPrefix;
        private string coAppSuffix;
        private string coAppRoleCode;
        private string coAppMaritalStatus;
        private string coAppGender;
        private string companyCode;
        private string effectiveDate;
        /// <summary>
        /// Policy length in months as a digit string. It defaults to "6" and drives the expiration
        /// date, the prior-term dates and the continuous DurationPeriod.
        /// </summary>
        private string term;
        private string expirationDate;
        /// <summary>
        /// "1" or "0". GetContinuousInd sets it first, the prior-date check reads it, and
        /// GetDurationPeriod may then rewrite it.
        /// </summary>
        private string continuousInd;
        private string priorExpirationDate;
        private string priorEffectiveDate;
        private string controllingState;
        private DurationPeriod durationPeriod;
        /// <summary>
        /// Keys D1, D2, ... in driversList order. These keys are the DriverRef in prior policies,
        /// violations, DriverVeh pairs and PersDriver ids, so all of them must come from this one
        /// dictionary.
        /// </summary>
        private Dictionary<string, Driver> driverRefs;
        /// <summary>
        /// Keys V1, V2, ... in autosList order. They are used as VehRef in DriverVeh and as PersVeh
        /// ids.
        /// </summary>
        private Dictionary<string, Auto> vehRefs;
        /// <summary>
        /// One entry per distinct garage address (same Line1 and Zip), keyed L100, L200, ... They
        /// are used as Location ids and as PersVeh LocationRef.
        /// </summary>
        private Dictionary<string, Address> locationRefs;
        private string agentPlan;
        private string paperless;
        private string priorBIPerPerson;
        private string priorBIPerAcc;
        private string businessUse;
        private string clientSecret;
        private string clientId;
        /// <summary>
        /// Base64 of "username:password", set by GetToken. It must exist before CreateRestRequest
        /// puts it in the Authorization header.
        /// </summary>
        private string authToken;
        private string workLoss;
        /// <summary>
        /// Set only as a side effect of GetPIPDeductible. GetCoverages reads it in the same PIP
        /// Coverage initializer, after the Deductible property has called that method.
        /// </summary>
        private string pipAppliesTo;
        /// <summary>
        /// Underwriting questions keyed by question code. GetQuestionAnswerList answers each
        /// through a switch on the key, so a key added here without a matching case is sent with no
        /// YesNoCd.
        /// </summary>
        private static readonly Dictionary<string, string> questionsDict = new Dictionary<string, string>() { { "AUTOP07", "Does any household resident or driver require an SR22 Financial Responsibility filing?" }, { "AUTOP05", "Are there any household residents or drivers with an expired, suspended, cancelled or revoked license, regardless of issuing state?" } };

        /// <summary>
        /// Stays null unless the co-applicant phone yields exactly ten digits. It is then a
        /// one-item list.
        /// </summary>
        private List<PhoneInfo> coAppPhoneInfo;
        /// <summary>
        /// Driver-to-vehicle pairs built by GetDriverVehList while PersPolicy is assembled.
        /// GetDistantStudent and GetVehiclesDriversLocsRefs read it afterwards, so they depend on
        /// that call having run first.
        /// </summary>
        private List<DriverVeh> driverVehList;

        /// <summary>
        /// Hands all records to the base class. The testing flag only seeds testEnv, which
        /// GetDefaults and the translator can still change.
        /// </summary>
        public Service_AAA_Auto(Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, TreeNodeClass TreeNode = null, bool testing = false) : base(C, H, AP, D, A, HandsFree, TreeNode)
        {
            testEnv = testing;
        }

        /// <summary>
        /// Reports XML, which matches the SOAP body that CreateRequestObject produces.
        /// </summary>
        public override ServiceFormat GetServiceFormat()
        {
            return ServiceFormat.XML;
        }

        /// <summary>
        /// The token is built before anything else. When the username is blank, GetToken has
        /// already recorded a zero quote, and returning here skips the base call, so no request
        /// goes out.
        /// </summary>
        protected override void PerformWebService()
        {
            // GetToken reads the username field, so CarrierSpecificTranslator must have filled it
            // before this point.
            string tokenResult = GetToken();
            if (string.IsNullOrWhiteSpace(tokenResult))
                return;
            base.PerformWebService();
        }

        protected override bool CarrierSpecificTranslator()
        {
            // The test producer login on one of the listed company QR ids forces staging even when
            // the configured default says production.
            if ((CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && CLI?.Username == "TEST_PRODUCER_ID"))
                testEnv = true;

            if (testEnv)
            {
                // The staging note is added to both the quote description and the quote messages
                // shown with the result.
                addDesc += "Quoted in Staging Environment.";
                aqMessages += "Quoted in Staging Environment." + Environment.NewLine + Environment.NewLine;
            }

            // Credentials come from CLI and are null when CLI is null. The fallback below covers a
            // blank username for one company id.
            username = CLI?.Username;
            password = CLI?.Password;
            previousAAAQuoteId = "";
            // Keeps the earlier quote number, so a repeat quote refers back to the carrier's
            // existing quote.
            if (!string.IsNullOrWhiteSpace(autoPolicy.AAAQuoteId))
                previousAAAQuoteId = autoPolicy.AAAQuoteId;

            // For this one company id, a blank or "testuser" login is replaced with the built-in
            // login for the current environment.
            if (CF.CheckQRIdMatch("QR321019391347") && (string.IsNullOrWhiteSpace(username) || username == "testuser"))
            {
                if (testEnv)
                {
                    username = "TEST_PRODUCER_ID";
                    password = "TEST_PASSWORD";
                }
                else
                {
                    username = "PROD_USERNAME";
                    password = "PROD_PASSWORD";
                }
            }

            // The client id and secret are chosen by environment and sent as request headers by
            // CreateRestRequest.
            if (testEnv)
            {
                clientSecret = "STAGING_CLIENT_SECRET";
                clientId = "STAGING_CLIENT_ID";
            }
            else
            {
                clientSecret = "PROD_CLIENT_SECRET";
                clientId = "PROD_CLIENT_ID";
            }

            // A new id for every translation, so each request gets its own RqUID.
            reqGuid = Guid.NewGuid().ToString().ToUpper();

            insuredPrefix = GetNamePrefix(client.NamePrefix);
            insuredSuffix = GetNameSuffix(client.NameSuffix);

            // The street and city are upper-cased. State and Zip are copied as given.
            if (!string.IsNullOrWhiteSpace(client.Address) && !string.IsNullOrWhiteSpace(client.City))
            {
                Address addr = new Address { Line1 = client.Address.ToUpper(), City = client.City.ToUpper(), State = client.State, Zip = client.Zip };
                insuredAddrCode = "InsuredsAddress";
                insuredsAddress = GetAddr(addr, insuredAddrCode);
            }

            // Previous Address
            PreviousAddress pa = QRFrontDoorClient.GetPreviousAddress(QRGlobals.client.Id.ToString(), "");
            // Needs a previous address plus month and year values that contain digits. The date is
            // built as the first day of that month and year.
            if (!string.IsNullOrWhiteSpace(pa?.Address) && !string.IsNullOrWhiteSpace(CF.GetNumbersOnlyOrReturnEmpty(pa?.LastMonth)) && !string.IsNullOrWhiteSpace(CF.GetNumbersOnlyOrReturnEmpty(pa?.LastYear)))
            {
                DateTime paDate = new DateTime(CF.ConvertStringToInteger(pa?.LastYear), CF.ConvertStringToInteger(pa?.LastMonth), 1);
                // Only a previous address left less than three years ago, per
                // CF.GetYearsDifferenceFromDate, is sent. Older ones are dropped.
                if (CF.GetYearsDifferenceFromDate(paDate.ToString()) < 3)
                {
                    Address addr = new Address { Line1 = pa.Address, Line2 = pa.Address2, City = pa.City, State = pa.State, Zip = pa.Zip };
                    paAddrTypeCd = "PreviousAddress";
                    previousAddress = GetAddr(addr, paAddrTypeCd);
                }
            }

            // Scratch variables reused by the three phone blocks below. Each block adds its own
            // PhoneInfo.
            string phoneNum = null;
            string phoneType = null;
            string useCd = null;
            // Home, cell and alternate numbers all use CommunicationUseCd "Home". Only the type
            // code differs: Cell for the cell number, Phone for the others.
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber))
            {
                phoneNum = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneNumber);
                phoneType = "Phone";
                useCd = "Home";
                phoneNumbers.Add(new PhoneInfo { PhoneNumber = phoneNum, PhoneTypeCd = phoneType, CommunicationUseCd = useCd});
            }
            if (!string.IsNullOrWhiteSpace(client.PhoneCell))
            {
                phoneNum = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneCell);
                phoneType = "Cell";
                useCd = "Home";
                phoneNumbers.Add(new PhoneInfo { PhoneNumber = phoneNum, PhoneTypeCd = phoneType, CommunicationUseCd = useCd});
            }
            if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt))
            {
                phoneNum = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneNumberAlt);
                phoneType = "Phone";
                useCd = "Home";
                phoneNumbers.Add(new PhoneInfo { PhoneNumber = phoneNum, PhoneTypeCd = phoneType, CommunicationUseCd = useCd });
            }
            // Loops over a ToList copy because entries are removed from phoneNumbers inside the
            // loop, and removing from the list being enumerated would throw. For example,
            // 5551234567 becomes +1-555-1234567, while a seven-digit entry is removed.
            foreach (PhoneInfo pi in phoneNumbers.ToList())
            {
                if(!string.IsNullOrWhiteSpace(pi.PhoneNumber) && pi.PhoneNumber.Length == 10)
                    pi.PhoneNumber = "+1-" + pi.PhoneNumber.Substring(0, 3) + "-" + pi.PhoneNumber.Substring(3);
                else phoneNumbers.Remove(pi);
            }

            // The primary person is always sent with role "Insured". Marital status and gender
            // fall back to S and M for unknown values.
            insuredOrPrincipalCode = "Insured";
            insuredMaritalStatus = GetMaritalStatus(client.MaritalStatus);
            insuredGender = GetGender(client.Gender);

            // Parse for Co-Applicant if present
            if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
            {
                coApp = true;
                coAppPrefix = GetNamePrefix(client.NamePrefix);
                coAppSuffix = GetNameSuffix(client.NameSuffix);
                // The co-applicant phone gets the same ten-digit check and +1-AAA-NNNNNNN format
                // as the insured's phones. Otherwise coAppPhoneInfo stays null.
                if (!string.IsNullOrWhiteSpace(client.CoApplicantPhone))
                {
                    phoneNum = CF.GetNumbersOnlyOrReturnEmpty(client.CoApplicantPhone);
                    if (!string.IsNullOrWhiteSpace(phoneNum) && phoneNum.Length == 10)
                    {
                        phoneNum = "+1-" + phoneNum.Substring(0, 3) + "-" + phoneNum.Substring(3);
                        coAppPhoneInfo = new List<PhoneInfo> { new PhoneInfo { PhoneNumber = phoneNum, CommunicationUseCd = "Home", PhoneTypeCd = "Phone" } };
                    }
                }
                coAppRoleCode = "Coinsured";
                coAppMaritalStatus = GetMaritalStatus(client.CoApplicantMaritalStatus);
                coAppGender = GetGender(client.CoApplicantGender);
            }

            // The garage state is the controlling state of the policy.
            controllingState = autoPolicy.GarageState;

            // An effective date already in the past is replaced with today before conversion, so
            // the request never starts the term earlier than today.
            effectiveDate = (DateTime.Parse(autoPolicy.EffectiveDate) < DateTime.Today) ? DateTime.Today.ToShortDateString() : autoPolicy.EffectiveDate;
            effectiveDate = CF.CreateAcordDateTime(effectiveDate);
            // The term comes from the digits of the current policy term and falls back to "6" when
            // they parse to zero. For example, "12 Months" gives "12" and an expiration twelve
            // months after the effective date.
            term = int.Parse(CF.GetNumbersOnly(autoPolicy.CurrentPolicyTerm)) > 0 ? CF.GetNumbersOnly(autoPolicy.CurrentPolicyTerm) : "6";
            // The converted effective date is parsed back so that months can be added. The
            // expiration is then converted the same way.
            expirationDate = DateTime.Parse(effectiveDate).AddMonths(int.Parse(term)).ToShortDateString();
            expirationDate = CF.CreateAcordDateTime(expirationDate);
            continuousInd = GetContinuousInd(autoPolicy.CurrentlyInsured);
            // A prior expiration date, when present, gives a prior effective date one term
            // earlier. For example, with term 6 it is six months before the prior expiration.
            priorExpirationDate = CF.CreateAcordDateTime(autoPolicy.CurrentExpirationDate);
            if (!string.IsNullOrWhiteSpace(priorExpirationDate))
            {
                priorEffectiveDate = DateTime.Parse(priorExpirationDate).AddMonths(int.Parse(term) * -1).ToShortDateString();
                priorEffectiveDate = CF.CreateAcordDateTime(priorEffectiveDate);
            }
            // With no prior expiration date, or a continuous one already past, the prior term is
            // assumed to end on the new effective date and start one term before it. This check
            // uses continuousInd before GetDurationPeriod may rewrite it.
            if (string.IsNullOrWhiteSpace(priorExpirationDate) || (DateTime.Parse(priorExpirationDate) < DateTime.Today && continuousInd == "1"))
            {
                priorExpirationDate = effectiveDate;
                priorEffectiveDate = DateTime.Parse(priorExpirationDate).AddMonths(int.Parse(term) * -1).ToShortDateString();
                priorEffectiveDate = CF.CreateAcordDateTime(priorEffectiveDate);
            }

            // Must come after term and continuousInd are set, because it reads term and may
            // overwrite continuousInd.
            GetDurationPeriod();

            // The reference dictionaries must be built before request building. Every builder
            // looks drivers, vehicles and garages up by these keys.
            driverRefs = GetDriversRefs();
            vehRefs = GetVehsRefs();
            locationRefs = GetGarageLocationsRefs();

            agentPlan = "Advantage";
            // The e-policy flag becomes the paperless indicator as "0" or "1".
            paperless = Get01FromTrueFalse(client.EPolicy);
            // workLoss must be set here, before request building, because GetPIPDeductible
            // compares it with "I" when choosing pipAppliesTo.
            workLoss = GetWorkLoss(autoPolicy.WageLoss);
            // Always returns true, even when optional inputs such as the addresses or phones were
            // skipped.
            return true;
        }

        /// <summary>
        /// Serializes the Request and wraps it in a SOAP envelope. On master installs the result is
        /// also written to requestFileName.
        /// </summary>
        protected override string CreateRequestObject()
        {
            string requestStr = "";
            string retFormat = "";
            try
            {
                // The sign-on block and the whole quote body are built at this point, so every
                // translator field must already be set.
                Request request = new Request();
                request.SignonRq = GetSignOnRq();
                request.InsuranceSvcRq = GetInsuranceSvcRq();
                // An empty prefix and namespace keep XmlSerializer from writing xsi/xsd namespace
                // declarations on the root element.
                XmlSerializerNamespaces xmlNs = new XmlSerializerNamespaces();
                xmlNs.Add("", "");
                // The XML declaration is left out because the serialized text is placed inside
                // acor:requestMsg. A declaration in the middle of a document would make the
                // envelope invalid XML.
                XmlWriterSettings xws = new XmlWriterSettings() { OmitXmlDeclaration = true, Indent = true };
                XmlSerializer serializer = new XmlSerializer(typeof(Request));
                using (StringWriter textWriter = new StringWriter())
                {
                    using (XmlWriter xmlWriter = XmlWriter.Create(textWriter, xws))
                    {
                        serializer.Serialize(xmlWriter, request, xmlNs);
                        requestStr = textWriter.ToString();
                    }
                }
                // The serialized Request is inserted as markup in a SOAP 1.2 envelope, inside
                // processRequest/requestMsg.
                retFormat = "<soap:Envelope xmlns:soap=\"http://www.w3.org/2003/05/soap-envelope\" xmlns:soap1=\"http://guidewire.com/ws/soapheaders\" xmlns:acor=\"http://guidewire.com/pc/ws/gw/acc/acord/webservice/AcordSubmissionRequestV2API\">\r\n" +
                                     "                      <soap:Body><acor:processRequest><acor:requestMsg>" + requestStr + "</acor:requestMsg></acor:processRequest></soap:Body></soap:Envelope>";

            } catch { }
            // If building or serializing threw, the catch above leaves retFormat empty, so an
            // empty string is written and returned.
            if (QRGlobals.IsQRMaster)
                File.WriteAllText(requestFileName, retFormat);
            return retFormat;
        }

        protected override RestClient CreateRestClient()
        {
            return new RestClient(GetSubmitURL());
        }

        /// <summary>
        /// The body is posted raw as XML. It relies on GetToken having set authToken and on the
        /// translator having set clientSecret and clientId.
        /// </summary>
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest request = new RestRequest();
            request.Method = RestSharp.Method.POST;
            request.AddHeader("Content-Type", "application/xml");
            request.AddHeader("Authorization", "Basic " + authToken);
            request.AddHeader("client_secret", clientSecret);
            request.AddHeader("client_id", clientId);
            request.AddParameter("application/xml; charset=utf-8", requestObject, ParameterType.RequestBody);

            return request;
        }

        /// <summary>
        /// bool.TryParse sets testEnv to false when the AAATestEnvironment default is missing or
        /// not a boolean. Whenever this runs, it replaces the constructor's testing flag.
        /// </summary>
        protected override void GetDefaults()
        {
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AAATestEnvironment")?.DefaultValue, out testEnv);
        }

        /// <summary>
        /// The endpoint is picked from testEnv when the call is made, so any later change to
        /// testEnv changes the target.
        /// </summary>
        protected override string GetSubmitURL()
        {
            if (testEnv)
                return "https://api.qa.acg.aaa.com/acg/gw/2.0.0/rtq/getQuote";
            else return "https://api.acg.aaa.com/acg/gw/2.0.0/rtq/getQuote";
        }

        /// <summary>
        /// Builds the Basic credential from UTF-8 "username:password". For example, username u and
        /// password p give "dTpw". A blank password still yields a token from "username:".
        /// </summary>
        protected override string GetToken()
        {
            if (!string.IsNullOrWhiteSpace(username))
            {
                authToken = Convert.ToBase64String(Encoding.UTF8.GetBytes(username + ":" + password));
                return authToken;
            }
            else
            {
                // A blank username records a zero quote and returns an empty token.
                // PerformWebService then stops.
                CreateZeroQuote("Carrier username and password required.", "", "", "");
                return "";
            }
        }

        /// <summary>
        /// Handles the reply in this order: empty body, carrier XML-parse failure, ACORD extraction
        /// and parse, carrier messages, premium, then quote URL and policy number. It ends with
        /// CreateQuote or CreateZeroQuote.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            if (string.IsNullOrWhiteSpace(rContent))
            {
                Logging.writeLog("Response is null or empty.", LogFileName);
                CreateZeroQuote("No premium returned at this time, please try again later", "", "", "");
                result = "No response returned.";
            }
            else if (rContent.Contains("Unable to parse XML from xml string"))
            {
                // This text in the reply means the carrier could not parse the request. The raw
                // reply is logged and the user is told to contact support.
                Logging.writeLog("ERROR:" + Environment.NewLine + rContent, LogFileName);
                CreateZeroQuote("No premium returned at this time, please contact BelmeRo Support", "", "", "");
                result = "Bad request";
            }
            else
            {
                // If extraction fails below, the raw reply is parsed as it stands.
                string xmlContent = rContent;
				try
				{
                    xmlContent = rContent;
                    // The ACORD payload arrives HTML-escaped inside the SOAP reply. The slice runs
                    // from the escaped opening tag to the end of the escaped closing tag, whose
                    // marker is 14 characters long, and HtmlDecode turns it back into markup. If a
                    // marker is missing, IndexOf gives -1, Substring throws, and the catch keeps
                    // the raw reply.
                    int eStrtAcord = rContent.IndexOf("&lt;ACORD&gt;");
                    int eAcordLngth = ((rContent.IndexOf("&lt;/ACORD&gt;") - eStrtAcord) + "&lt;/ACORD&gt;".Length);
                    xmlContent = HttpUtility.HtmlDecode(rContent.Substring(eStrtAcord, eAcordLngth));
                } 
                catch { }
                XDocument xmlResp = new XDocument();
                bool quoted = true;
                string errors = "";
                try
                {
                    // A parse failure ends the method. An authentication failure is passed to the
                    // user word for word, and any other failure is logged and reported
                    // generically.
                    xmlResp = XDocument.Parse(xmlContent);
                }
                catch(Exception e)
                {
                    if(rContent.Contains("Authentication failed for principal"))
                    {
                        errors = rContent;
                        CreateZeroQuote(errors, "", "", "");
                        result = "Authentication Error";
                    }
                    else
                    {
                        Logging.writeLog("Error while parsing response: " + e.Message, LogFileName);
                        errors = "Error while retrieving results from Carrier, please try again later.";
                        CreateZeroQuote(errors, "", "", "");
                        result = "Error retrieving results";
                    }
                    // Returning here stops the steps below from searching an empty document.
                    return;
                }

                // Essential forces paperless on and does not accept paperless change
                addDesc += " Quoted as Essential.";
                aqMessages += "Essential plan includes paperless by default." + Environment.NewLine;

                // Check for error messages returned
                string eMsgs = "";
                // Matches by local name only, so namespace prefixes in the reply do not affect
                // which ExtendedStatus elements under MsgStatus are found.
                IEnumerable<XElement> messageDescendants = xmlResp.Descendants().Where(p => p.Name.LocalName == "MsgStatus").Descendants().Where(p => p.Name.LocalName == "ExtendedStatus");
                if (messageDescendants.Any())
                {
                    // Declared outside the loop, so a node whose messages are all blank leaves the
                    // previous message in place. The Contains check below then keeps it from being
                    // added twice.
                    string bestErrorMsg = "";
                    foreach (var n in messageDescendants)
                    {
                        // Ignorable notices are skipped before anything is recorded. Otherwise the
                        // description text is preferred.
                        string eMsg = n.Descendants().Where(p => p.Name.LocalName == "ExtendedStatusDesc").FirstOrDefault()?.Value;
                        bool skipErr = SkipErrorMessage(eMsg);
                        if (skipErr) continue;
                        if (!string.IsNullOrWhiteSpace(eMsg) && !skipErr)
                            bestErrorMsg = eMsg.Trim();

                        // Falls back to ExtendedStatusCd when no description has been captured
                        // yet.
                        if (!skipErr && string.IsNullOrWhiteSpace(bestErrorMsg))
                        {
                            eMsg = n.Descendants().Where(p => p.Name.LocalName == "ExtendedStatusCd").FirstOrDefault()?.Value;
                            if (!string.IsNullOrWhiteSpace(eMsg) && !SkipErrorMessage(eMsg))
                                bestErrorMsg = eMsg.Trim();
                        }

                        // Removes duplicates by substring: a message already contained in eMsgs is
                        // not added again. While bestErrorMsg is still empty, Contains("") is
                        // true, so nothing blank is appended.
                        if (!eMsgs.Contains(bestErrorMsg))
                            eMsgs += "- " + bestErrorMsg + Environment.NewLine;
                    }

                    if (!string.IsNullOrWhiteSpace(eMsgs))
                    {
                        // The header is added only when at least one message survived, and the
                        // block goes into the quote messages.
                        eMsgs = eMsgs.Insert(0, "\r\nCarrier Messages:\r\n");
                        aqMessages += eMsgs;
                    }
                }

                string premium = "";
                XElement fullTermAmtXml = null;
                // TryGetValueFromLocalName returns true even when no PolicySummaryInfo exists,
                // with a null element, so the null-conditional chain leaves premium null. Only the
                // first FullTermAmt/Amt is read.
                if (TryGetValueFromLocalName(xmlResp, "PolicySummaryInfo", out fullTermAmtXml))
                    premium = fullTermAmtXml?.Descendants().Where(e => e.Name.LocalName == "FullTermAmt")?.FirstOrDefault()?.Descendants().Where(a => a.Name.LocalName == "Amt")?.FirstOrDefault()?.Value;
                if (string.IsNullOrWhiteSpace(premium))
                {
                    if (!string.IsNullOrWhiteSpace(eMsgs))
                    {
                        // Once the header and bullets are stripped, carrier text under 100
                        // characters becomes the zero-quote error itself and is removed from
                        // aqMessages so it does not appear twice. Longer text gets a summary, and
                        // the case-sensitive word "ineligible" selects the ineligible wording.
                        if (eMsgs.Replace("Carrier Messages:", "").Replace("- ", "").Trim().Length < 100)
                        {
                            errors = eMsgs.Replace("Carrier Messages:", "").Replace("- ", "").Trim();
                            aqMessages = aqMessages.Replace(eMsgs, "");
                        }
                        else if (eMsgs.Contains("ineligible"))
                            errors = "Risk is ineligible, check quote messages";
                        else errors = "No premium returned, check quote messages.";
                    }
                    else errors = "No premium returned at this time, please try again later.";
                    // A missing premium always means a zero quote, whatever else the reply
                    // contains.
                    quoted = false;
                }

                XElement urlQuoteXml = null;
                XElement policyNumXml = null;
                string urlQuote = "";
                string policyNum = "";
                // The quote URL and policy number are read whether or not a premium came back.
                if(TryGetValueFromLocalName(xmlResp, "ResponseURL", out urlQuoteXml))
                    urlQuote = urlQuoteXml?.Value;
                if (TryGetValueFromLocalName(xmlResp, "PolicyNumber", out policyNumXml))
                {
                    policyNum = policyNumXml?.Value;
                    if(!string.IsNullOrWhiteSpace(policyNum))
                    {
                        // The policy number is saved to the lead even when no premium was
                        // returned. The next translation reads it back and sends it as
                        // CompanysQuoteNumber.
                        autoPolicy.AAAQuoteId = policyNum;
                        QRFrontDoorClient.SaveLeadOptions(ho, client, autoPolicy);
                    }
                }
                if (quoted)
                {
                    // A priced reply still becomes a quote when the URL or the number is missing;
                    // only a note is added.
                    if (string.IsNullOrWhiteSpace(urlQuote))
                        aqMessages += "No Quote URL was returned.";
                    if (string.IsNullOrWhiteSpace(policyNum))
                        aqMessages += "No Policy Number was returned.";
                    AQ.PremiumText = premium;
                    AQ.urlQuote = urlQuote;
                    AQ.PolicyId = policyNum;
                    CreateQuote();
                }
                else
                {
                    // A zero quote still carries the policy number and the gathered messages.
                    CreateZeroQuote(errors, policyNum, aqMessages, "");
                }
            }
        }

        /// <summary>
        /// Wraps the quote inquiry under the shared request id.
        /// </summary>
        private InsuranceSvcRq GetInsuranceSvcRq()
        {
            InsuranceSvcRq rq = new InsuranceSvcRq();
            rq.RqUID = reqGuid;
            rq.PersAutoPolicyQuoteInqRq = GetPersAutoPolicyQuoteInqRq();

            return rq;
        }

        private PersAutoPolicyQuoteInqRq GetPersAutoPolicyQuoteInqRq()
        {
            List<InsuredOrPrincipal> iops = new List<InsuredOrPrincipal>();
            // The insured's address list starts with insuredsAddress, and the previous address is
            // added only when its Addr1 is non-blank.
            List<AAA.Addr> addrs = new List<AAA.Addr>() { insuredsAddress };
            if (!string.IsNullOrWhiteSpace(previousAddress?.Addr1))
                addrs.Add(previousAddress);
            // Finds the first driver that IsDriverTheInsured accepts, so the insured's SSN comes
            // from the driver record rather than from the client.
            Driver insuredDriver = driversList.FirstOrDefault(x => IsDriverTheInsured(x));
            TaxIdentity taxId = null;
            if (!string.IsNullOrWhiteSpace(insuredDriver?.SSN))
            {
                string ssn = Encryption.DecryptIt(insuredDriver.SSN);
                string cleanSSN = CF.GetNumbersOnly(ssn);
                // Only a decrypted SSN with exactly nine digits produces a TaxIdentity. Anything
                // else leaves taxId null.
                if (cleanSSN.Length == 9)
                {
                    string fSSN = FormatSSN(cleanSSN);
                    if(!string.IsNullOrWhiteSpace(fSSN))
                    {
                        taxId = new TaxIdentity { TaxId = fSSN, TaxIdTypeCd = "SSN" };
                    }
                }
            }
            InsuredOrPrincipal insured = GetInsuredOrPrincipal(client.NameFirst, client.NameLast, client.NameMiddle, insuredPrefix, insuredSuffix, client.EmailAddress, phoneNumbers, addrs, insuredOrPrincipalCode, client.DateOfBirth, insuredGender, insuredMaritalStatus, taxId);
            iops.Add(insured);
            InsuredOrPrincipal coIops = null;
            if (coApp)
            {
                // The co-applicant is sent with only the insured's current address and with no tax
                // identity.
                coIops = GetInsuredOrPrincipal(client.CoApplicantNameFirst, client.CoApplicantNameLast, client.CoApplicantNameMiddle, coAppPrefix, coAppSuffix, client.CoApplicantEmail, coAppPhoneInfo, new List<AAA.Addr>() { insuredsAddress }, coAppRoleCode, client.CoApplicantDateOfBirth, coAppGender, coAppMaritalStatus);
                iops.Add(coIops);
            }
            Producer producer = new Producer { ProducerInfo = new ProducerInfo { ContractNumber = "TEST_PRODUCER_ID" } };
            // Object initializers run in written order. PersPolicy is evaluated first and builds
            // driverVehList through GetDriverVehList, before PersAutoLineBusiness reads that list
            // in GetPersDriver and GetPersVeh. Putting PersAutoLineBusiness first would make those
            // reads fail.
            PersAutoPolicyQuoteInqRq rq = new PersAutoPolicyQuoteInqRq() { RqUID = reqGuid, TransactionRequestDt = CF.CreateAcordDateTime("", false, true, true), CurCd = "USD", Producer = producer, InsuredOrPrincipal = iops, PersPolicy = GetPersPolicy(), PersAutoLineBusiness = GetPersAutoLineBusiness(), Location = GetLocation() };

            return rq;
        }

        /// <summary>
        /// One Location per locationRefs entry, in insertion order. Each Id (L100, L200, ...) is
        /// the value that PersVeh.LocationRef points to.
        /// </summary>
        private List<AAA.Location> GetLocation()
        {
            List<AAA.Location> locations = new List<AAA.Location>();
            foreach (var location in locationRefs)
            {
                locations.Add(new AAA.Location
                {
                    Id = location.Key,
                    ItemIdInfo = "",
                    Addr = new AAA.Addr
                    {
                        AddrTypeCd = "GaragingAddress",
                        Addr1 = location.Value.Line1,
                        Addr2 = location.Value.Line2,
                        City = location.Value.City,
                        StateProvCd = location.Value.State,
                        PostalCode = location.Value.Zip
                    }
                });
            }
            return locations;
        }

        /// <summary>
        /// Each driver gets one prior-policy entry. All entries share the same prior term and
        /// limits and differ only in DriverRef. Violations from every driver go into one list.
        /// </summary>
        private PersPolicy GetPersPolicy()
        {
            ContractTerm contractTerm = new ContractTerm() { EffectiveDt = effectiveDate, ExpirationDt = expirationDate };
            List<OtherOrPriorPolicy> priorPolicy = new List<OtherOrPriorPolicy>();
            List<AccidentViolation> accidentViolations = new List<AccidentViolation>();
            foreach (var driver in driverRefs)
            {
                OtherOrPriorPolicy preP = null;
                preP = GetOtherOrPriorPolicy(driver.Key, driver.Value);
                priorPolicy.Add(preP);
                accidentViolations.AddRange(GetDriverViolations(driver.Key, driver.Value));
            }
            string multiProduct = GetMultiProduct(autoPolicy.ResidenceType);
            PaymentOption paymentOpt = null;
            if (autoPolicy.EFT)
            {
                paymentOpt = new PaymentOption { MethodPaymentCd = "EFT" };
            }
            // The digits of the membership field are read as years. For example, "5" gives the
            // year five years before the current one as the member-since value.
            string aaaMemberSinceDate = null;
            if (!string.IsNullOrWhiteSpace(CF.GetNumbersOnlyOrReturnEmpty(autoPolicy.AAAMember)))
            {
                int yrs = CF.ConvertStringToInteger(CF.GetNumbersOnly(autoPolicy.AAAMember));
                DateTime now = DateTime.Today;
                now = now.AddYears(-yrs);
                aaaMemberSinceDate = now.Year.ToString();
            }
            // The membership flag is "1" when the membership field contains digits, and the plan
            // is always sent as "Essential".
            PersPolicy qRPolicy = new PersPolicy
            {
                LOBCd = "AUTOP",
                NAICCd = "00000",
                ControllingStateProvCd = controllingState,
                ContractTerm = contractTerm,
                OtherOrPriorPolicy = priorPolicy,
                QuestionAnswer = GetQuestionAnswerList(),
                PersApplicationInfo = "",
                AccidentViolations = accidentViolations,
                DriverVeh = GetDriverVehList(),
                PaperLessInd = paperless,
                ComAciaagentPlan = "Essential",
                ComAciaagentMultiProduct = multiProduct,
                ComAciaagentMembership = Get01FromTrueFalse(string.IsNullOrWhiteSpace(CF.GetNumbersOnlyOrReturnEmpty(autoPolicy.AAAMember)) ? false : true),
                ComAciaagentMembershipSinceDate = aaaMemberSinceDate,
                PaymentOption = paymentOpt
            };
            // Empty on a first quote, or the number saved from an earlier reply on this policy.
            qRPolicy.QuoteInfo = new QuoteInfo { CompanysQuoteNumber = previousAAAQuoteId };
            return qRPolicy;
        }

        /// <summary>
        /// Keeps only violations whose date is present, valid and no more than five years old by
        /// CF.GetYearsDifferenceFromDate. Each is tagged with the driver's D-key, and an unmapped
        /// violation type gets an empty description.
        /// </summary>
        private List<AccidentViolation> GetDriverViolations(string driverRef, Driver driver)
        {
            List<AccidentViolation> accidentViolations = new List<AccidentViolation>();
            foreach (DriverViolation dv in driver?.DriverViolationsList)
            {
                if (!string.IsNullOrWhiteSpace(dv.ViolationDate) 
                    && CF.IsDate(dv.ViolationDate)
                    && CF.GetYearsDifferenceFromDate(dv.ViolationDate) <= 5)
                {
                    AccidentViolation av = new AccidentViolation
                    {
                        DriverRef = driverRef,
                        AccidentViolationDt = CF.CreateAcordDateTime(dv.ViolationDate, true, true, true),
                        AccidentViolationDesc = GetViolationDesc(dv.Violation)
                    };
                    accidentViolations.Add(av);
                }
            }
            return accidentViolations;
        }

        /// <summary>
        /// Rebuilds driverVehList on every call, since the rest of the request reads this list.
        /// </summary>
        private List<DriverVeh> GetDriverVehList()
        {
            driverVehList = new List<DriverVeh>();

            // The notice is added when any driver in the reference list is excluded, before the
            // pairing below.
            if (driverRefs.Values.Any(x => x.RatedDriver == "Excluded"))
                aqMessages += "One or more Excluded drivers were set as primary drivers in BelmeRo. To complete quote, only Rated drivers were assigned to vehicles." + Environment.NewLine;
            // Should only assign rated drivers to vehicles.
            // If rated is match for a veh, continue on.
            // If rated isn't match for a veh, assign remaining vehs based on list order.
            IEnumerable<KeyValuePair<string, Driver>> ratedDrivers = driverRefs.Where(x => x.Value.RatedDriver != "Excluded");
            // A driver can match several vehicles, and a vehicle can match several drivers.
            // Duplicate VehRef pairs are resolved later in GetVehiclesDriversLocsRefs, which keeps
            // the first.
            foreach (var drv in ratedDrivers)
            {
                foreach (var veh in vehRefs)
                {
                    // The key is the upper-cased first name, middle initial and last name with no
                    // separators, for example FIRSTMLAST.
                    string fullDrv = drv.Value.NameFirst.ToUpper();
                    if (!string.IsNullOrWhiteSpace(drv.Value.NameMiddle))
                        fullDrv += drv.Value.NameMiddle.Substring(0, 1).ToUpper();
                    fullDrv += drv.Value.NameLast.ToUpper();
                    // PrimaryDriver is upper-cased and its spaces removed, so "First M Last" on
                    // the vehicle matches the key built above.
                    if (fullDrv == veh.Value.PrimaryDriver.ToUpper().Replace(" ", ""))
                    {
                        DriverVeh drvVeh = new DriverVeh()
                        {
                            VehRef = veh.Key,
                            DriverRef = drv.Key,
                            UsePct = "51"
                        };
                        driverVehList.Add(drvVeh);
                    }
                }
            }

            try
            {
                // Unmatched rated drivers are paired with unmatched vehicles in list order. For
                // example, with unmatched drivers D2 and D3 and only V2 free, D2 gets V2.
                var drvsNotAssigned = ratedDrivers.Where(x => driverVehList.Any(y => y.DriverRef == x.Key) == false).ToList();
                var vehsNotAssigned = vehRefs.Where(x => driverVehList.Any(y => y.VehRef == x.Key) == false).ToList();
                int v = 0;
                foreach (var drv in drvsNotAssigned)
                {
                    try
                    {
                        DriverVeh drvVeh = new DriverVeh()
                        {
                            VehRef = vehsNotAssigned[v].Key,
                            DriverRef = drv.Key,
                            UsePct = "51"
                        };
                        v++;
                        driverVehList.Add(drvVeh);
                    }
                    catch { break; }
                }
            }
            catch { }

            return driverVehList;
        }

        /// <summary>
        /// One answer per entry in questionsDict, with YES or NO computed from the whole driver
        /// list.
        /// </summary>
        private List<QuestionAnswer> GetQuestionAnswerList()
        {
            List<QuestionAnswer> questionAnswers = new List<QuestionAnswer>();

            foreach (KeyValuePair<string, string> kvp in questionsDict)
            {
                QuestionAnswer qa = new QuestionAnswer();
                qa.QuestionCd = kvp.Key;
                qa.QuestionText = kvp.Value;
                switch (kvp.Key)
                {
                    case "AUTOP07":
                        // A driver with a null SR22FR44 counts as no. The match is a substring
                        // match on "SR-22".
                        if (driversList.Any(d => d.SR22FR44?.Contains("SR-22") == true)) qa.YesNoCd = "YES";
                        else qa.YesNoCd = "NO";
                        break;
                    // YES when any driver passes HasRevokedLicense.
                    case "AUTOP05":
                        if (driversList.Any(d => HasRevokedLicense(d)))
                            qa.YesNoCd = "YES";
                        else qa.YesNoCd = "NO";
                        break;
                }
                questionAnswers.Add(qa);
            }

            return questionAnswers;
        }

        /// <summary>
        /// Builds the prior-policy block for one driver. Its term, carrier, limits and premium come
        /// from the policy, so every driver gets the same values.
        /// </summary>
        private OtherOrPriorPolicy GetOtherOrPriorPolicy(string driverInd, Driver driver)
        {
            ContractTerm contractTerm = new ContractTerm() { EffectiveDt = priorEffectiveDate, ExpirationDt = priorExpirationDate, ContinuousInd = continuousInd, DurationPeriod = durationPeriod };
            LengthTimeWithPreviousInsurer lengthTimeWithPreviousInsurer = null;
            // Years with the current carrier default to "1" when the field has no digits. They are
            // sent in ANN units, meaning years.
            string yrsWCarrier = !string.IsNullOrWhiteSpace(CF.GetNumbersOnlyOrReturnEmpty(autoPolicy.YearsWithCurrentCarrier)) ? CF.GetNumbersOnly(autoPolicy.YearsWithCurrentCarrier) : "1";

            lengthTimeWithPreviousInsurer = new LengthTimeWithPreviousInsurer() { NumUnits = yrsWCarrier, UnitMeasurementCd = "ANN" };

            (string biPer, string biAcc) priorLiabLimits = ("","");
            // Blank prior limits leave both BI limit values as empty strings. Otherwise
            // GetBILimits maps them, so "25/25" is sent as 25000/50000.
            if (!string.IsNullOrWhiteSpace(autoPolicy.PriorLiabilityLimits))
                priorLiabLimits = GetBILimits(autoPolicy.PriorLiabilityLimits);

            Coverage coverage = new Coverage()
            {
                CoverageCd = "BI",
                Limit = new List<Limit>() { new Limit() { FormatInteger = priorLiabLimits.biPer, LimitAppliesToCd = "PerPerson" },
                                new Limit() { FormatInteger = priorLiabLimits.biAcc, LimitAppliesToCd = "PerAcc" } }
            };
            PolicyAmt policyAmt = null;
            // The prior premium is sent only when it is not "0" and contains digits. Otherwise
            // PolicyAmt stays null.
            if (autoPolicy.CurrentAnnualPremium != "0" && !string.IsNullOrWhiteSpace(CF.GetNumbersOnlyOrReturnEmpty(autoPolicy.CurrentAnnualPremium)))
            {
                policyAmt = new PolicyAmt() { Amt = CF.GetNumbersOnly(autoPolicy.CurrentAnnualPremium), CurCd = "USD" };
            }

            return new OtherOrPriorPolicy
            {
                DriverRef = driverInd,
                PolicyCd = "Prior",
                LOBCd = "AUTOP",
                NAICCd = "00000",
                InsurerName = GetInsurerName(autoPolicy.CurrentCarrier),
                ContractTerm = contractTerm,
                LengthTimeWithPreviousInsurer = lengthTimeWithPreviousInsurer,
                Coverage = coverage,
                PolicyAmt = policyAmt
            };
        }

        private PersAutoLineBusiness GetPersAutoLineBusiness()
        {
            return new PersAutoLineBusiness
            {
                LOBCd = "AUTO",
                PersDriver = GetPersDriver(),
                PersVeh = GetPersVeh()
            };
        }

        /// <summary>
        /// Iterates the vehicle-driver-location map, so vehicles follow driverVehList order. A
        /// vehicle that was never paired with a driver is left out. InsurerId counts from 1 in that
        /// order.
        /// </summary>
        private List<PersVeh> GetPersVeh()
        {
            List<PersVeh> persVehs = new List<PersVeh>();

            Dictionary<string, (string ratedDrv, string location)> vehsDrvsLocs = GetVehiclesDriversLocsRefs();
            int veh = 0;
            foreach (var v in vehsDrvsLocs)
            {
                veh++;

                string vehKey = v.Key;
                // The vehicle record is taken by its V-key from vehRefs.
                Auto a = vehRefs.FirstOrDefault(x => x.Key == vehKey).Value;
                string driver = v.Value.ratedDrv;
                string location = v.Value.location;

                PersVeh persVeh = new PersVeh()
                {
                    Id = vehKey,
                    LocationRef = location,
                    RatedDriverRef = driver,
                    ItemIdInfo = new ItemIdInfo { InsurerId = veh },
                    Manufacturer = a.Make.ToUpper(),
                    Model = a.Model,
                    ModelYear = a.Year,
                    VehIdentificationNumber = a.VIN,
                    AntiLockBrakeCd = Get01FromYesNo(a.AntiLockBrakes),
                    NewVehInd = IsNewVehicle(a.LengthOfOwnership, a.OriginalOwner),
                    AntiTheftDeviceCd = GetAntiTheftDevice(a.AntiTheft),
                    VehUseCd = GetVehicleUse(a),
                    AAASafetyInspectionInd = Get01FromTrueFalse(false),
                    Coverage = GetCoverages(a),
                    ComAciaagentPerformanceModInd = Get01FromTrueFalse(false),
                    ComAciaagentOem = Get01FromTrueFalse(a.OEMPartsEndorsement),
                    ComAciaagentDamagedInd = Get01FromTrueFalse(a.ExistingDamage)
                };
                if (!string.IsNullOrWhiteSpace(CF.GetNumbersOnlyOrReturnEmpty(a.AnnualMileage)))
                    persVeh.EstimatedAnnualDistance = new EstimatedAnnualDistance { NumUnits = CF.GetNumbersOnlyOrReturnEmpty(a.AnnualMileage) };
                // When the days-per-week value is "0", commute use (DW) is given five days and a
                // quote message. Other uses leave the field unset.
                if (CF.GetNumbersOnly(a.DaysPerWeek) != "0")
                    persVeh.NumDaysDrivenPerWeek = a.DaysPerWeek;
                else if(GetVehicleUse(a) == "DW")
                {
                    persVeh.NumDaysDrivenPerWeek = "5";
                    aqMessages += "Number of days driven per week set to 5 to complete quote." + Environment.NewLine;
                }
                // The same fallback applies to one-way distance, with 10 for commute use.
                if (CF.GetNumbersOnly(a.MilesOneWay) != "0")
                    persVeh.DistanceOneWay = new DistanceOneWay { NumUnits = a.MilesOneWay };
                else if (GetVehicleUse(a) == "DW")
                {
                    persVeh.DistanceOneWay = new DistanceOneWay { NumUnits = "10" };
                    aqMessages += "Distance one way set to 10 to complete quote." + Environment.NewLine;
                }
                // An airbag type is set only when the mapping returns non-blank; "None" and
                // seatbelt-only values leave it unset.
                if (!string.IsNullOrWhiteSpace(GetAirbagType(a.PassiveRestraints)))
                    persVeh.AirBagTypeCd = GetAirbagType(a.PassiveRestraints);
                // CostNewAmt is sent only when the cost value contains digits.
                if (!string.IsNullOrWhiteSpace(CF.GetNumbersOnlyOrReturnEmpty(a.CostNewValue)))
                    persVeh.CostNewAmt = a.CostNewValue;
                // An original owner is sent as "0" previous owners, and everyone else as "1".
                if (a.OriginalOwner)
                    persVeh.ComAciaagentNbrOwners = "0";
                else persVeh.ComAciaagentNbrOwners = "1";

                persVehs.Add(persVeh);
            }
            return persVehs;
        }

        /// <summary>
        /// BI, PD, UM, PIP and medical payments come from the policy and repeat on every vehicle.
        /// Comprehensive, collision and rental come from the vehicle itself.
        /// </summary>
        private List<Coverage> GetCoverages(Auto veh)
        {
            List<Coverage> coverages = new List<Coverage>();

            string covCd = "";
            // BI
            covCd = "BI";
            // Each BI limit is added only when non-blank, and CreateLimit with true puts the value
            // in FormatCurrencyAmt.
            var bi = GetBILimits(autoPolicy.BodilyInjury);
            List<Limit> limits = new List<Limit>();
            if (!string.IsNullOrWhiteSpace(bi.biPer))
                limits.Add(CreateLimit(bi.biPer, "PerPerson", true));
            if (!string.IsNullOrWhiteSpace(bi.biAcc))
                limits.Add(CreateLimit(bi.biAcc, "PerAcc", true));
            coverages.Add(new Coverage() { CoverageCd = covCd, Limit = limits });

            // PD
            covCd = "LPD";
            // Property damage is a single currency limit with no LimitAppliesToCd.
            coverages.Add(new Coverage() { CoverageCd = covCd, Limit = new List<Limit>() { CreateLimit(GetPropertyDamage(autoPolicy.PropertyDamage)) } });

            // UM
            covCd = "UM";
            var um = GetBILimits(autoPolicy.UninsuredMotorist);
            // UM higher than BI raises BI to match. For example, UM "100/300" gives 100000 against
            // BI "50/100" at 50000, so BI becomes 100000/300000. The BI coverage already in the
            // list is updated in place.
            if (UpdateBILimits(um.biPer, bi.biPer))
            {
                bi = um;
                var biCv = coverages.Where(x => x.CoverageCd == "BI").First();
                limits = new List<Limit>();
                biCv.Limit.Clear();
                if (!string.IsNullOrWhiteSpace(bi.biPer))
                     limits.Add(CreateLimit(bi.biPer, "PerPerson", true));
                if (!string.IsNullOrWhiteSpace(bi.biAcc))
                    limits.Add(CreateLimit(bi.biAcc, "PerAcc", true));
                biCv.Limit = limits;
            }
            limits = new List<Limit>();
            if (!string.IsNullOrWhiteSpace(um.biPer))
                limits.Add(CreateLimit(um.biPer, "PerPerson", true));
            if (!string.IsNullOrWhiteSpace(um.biAcc))
                limits.Add(CreateLimit(um.biAcc, "PerAcc", true));
            // The stacking option is ST when stacked coverage is on, otherwise NS.
            string stackOption = autoPolicy.StackedCoverage ? "ST" : "NS";
            coverages.Add(new Coverage() { CoverageCd = covCd, Limit = limits, Option = new List<Option> { new Option { OptionTypeCd = "Opt1", OptionCd = stackOption } } });

            // PIP
            covCd = "PIP";
            // The Deductible initializer calls GetPIPDeductible, which sets pipAppliesTo, before
            // the Option list reads it. Reordering these properties would send the previous value.
            coverages.Add(new Coverage
            {
                CoverageCd = covCd,
                Limit = new List<Limit> { CreateLimit("10000", "PerPerson", true) },
                Deductible = CreateDeductible(GetPIPDeductible(autoPolicy.PIPDeductible), "Coverage"),
                Option = new List<Option>
                {
                    new Option {OptionTypeCd = "Opt1", OptionCd = workLoss },
                    new Option {OptionTypeCd = "Opt2", OptionCd = pipAppliesTo }
                }
            });

            // COMP
            covCd = "COMP";
            // Comprehensive and collision deductibles are snapped to the values those mappers
            // allow.
            coverages.Add(new Coverage() { CoverageCd = covCd, CoverageDesc = "Comprehensive Coverage", Deductible = CreateDeductible(GetComprehensive(veh.Comprehensive), "Coverage") });

            // COLL
            covCd = "COLL";
            coverages.Add(new Coverage() { CoverageCd = covCd, CoverageDesc = "Collision Coverage", Deductible = CreateDeductible(GetCollision(veh.Collision), "Coverage")});

            // MEDPM
            covCd = "MEDPM";
            // Medical payments is a per-accident limit, mapped to 1000, 2000, 5000 or 10000.
            string mp = GetMedicalPayments(autoPolicy.MedicalPayments);
            limits = new List<Limit>();
            if (!string.IsNullOrWhiteSpace(mp))
                limits.Add(CreateLimit(mp, "PerAcc", true));
            coverages.Add(new Coverage() { CoverageCd = covCd, Limit = limits });

            // RREIM
            covCd = "RREIM";
            // Rental limits go in FormatInteger, not as currency.
            var rRem = GetRental(veh.Rental);
            List<Limit> limits2 = new List<Limit>();
            if (!string.IsNullOrWhiteSpace(rRem.rentDay))
                limits2.Add(CreateLimit(rRem.rentDay, "PerDay", false));
            if (!string.IsNullOrWhiteSpace(rRem.rentMax))
                limits2.Add(CreateLimit(rRem.rentMax, "MaxAmount", false));
            // The rental coverage is left out only when GetRental returned nulls, which means the
            // input did not split into exactly two parts on "/".
            if (rRem.rentDay != null || rRem.rentMax != null)
            {
                coverages.Add(new Coverage() { CoverageCd = covCd, CoverageDesc = "Rental Reimbursement", Limit = limits2 });
            }


            return coverages;
        }

        /// <summary>
        /// One PersDriver per driverRefs entry, including excluded drivers. InsurerId counts from 1
        /// in D-key order.
        /// </summary>
        private List<PersDriver> GetPersDriver()
        {
            List<PersDriver> drivers = new List<PersDriver>();
            int driver = 0;
            foreach (var d in driverRefs)
            {
                driver++;
                Driver dr = d.Value;
                TaxIdentity taxId = null;
                // The SSN is decrypted and kept only when it has exactly nine digits, as for the
                // insured.
                if (!string.IsNullOrWhiteSpace(dr.SSN))
                {
                    string ssn = Encryption.DecryptIt(dr.SSN);
                    string cleanSSN = CF.GetNumbersOnly(ssn);
                    if (cleanSSN.Length == 9)
                    {
                        string fSSN = FormatSSN(cleanSSN);
                        if (!string.IsNullOrWhiteSpace(fSSN))
                        {
                            taxId = new TaxIdentity { TaxId = fSSN, TaxIdTypeCd = "SSN" };
                        }
                    }
                }
                GeneralPartyInfo generalPartyInfo = new GeneralPartyInfo
                {
                    NameInfo = new NameInfo()
                    {
                        PersonName = new PersonName()
                        {
                            Surname = dr.NameLast.ToPascalCase(CultureInfo.InvariantCulture),
                            GivenName = dr.NameFirst.ToPascalCase(CultureInfo.InvariantCulture)
                        },
                        TaxIdentity = taxId
                    }
                };
                var occuCodeDesc = GetOccupationCodeAndDesc(dr.Occupation);
                // The licensed date is the birth date plus the age first licensed. For example,
                // age 16 gives the sixteenth birthday.
                string dLicensedDt = CF.CreateAcordDateTime(ConvertAgeToDate(dr.AgeFirstLicensed, dr.DateOfBirth));
                // The decrypted license number is sent with its dashes removed.
                string dLicenseNum = Encryption.DecryptIt(dr.LicenseNumber).Replace("-", "");
                DriverInfo driverInfo = new DriverInfo
                {
                    PersonInfo = new PersonInfo
                    {
                        GenderCd = GetGender(dr.Gender),
                        BirthDt = CF.CreateAcordDateTime(dr.DateOfBirth),
                        MaritalStatusCd = GetMaritalStatus(dr.MaritalStatus),
                        OccupationClassCd = occuCodeDesc.Item1,
                        OccupationDesc = occuCodeDesc.Item2,
                        EducationLevelCd = GetEducation(dr.EducationLevel)
                    },
                    License = new License
                    {
                        LicensedDt = dLicensedDt,
                        LicensePermitNumber = dLicenseNum,
                        StateProvCd = dr.LicenseState
                    }
                };
                string driverRel = "";
                // A driver recognized as the insured is always sent as IN, whatever relationship
                // was entered.
                if (IsDriverTheInsured(dr))
                    driverRel = GetDriverRelationshipToApplicant("Insured");
                else driverRel = GetDriverRelationshipToApplicant(dr.Relationship);

                PersDriverInfo persDriverInfo = new PersDriverInfo
                {
                    DriverTypeCd = GetDriverStatus(dr),
                    DefensiveDriverCd = GetDefensiveDriver(dr),
                    DriverTrainingInd = GetDriverTraining(dr),
                    GoodStudentCd = GetGoodStudent(dr),
                    DriverRelationshipToApplicantCd = driverRel,
                    DistantStudentInd = GetDistantStudent(dr, d.Key)
                };
                PersDriver persDriver = new PersDriver
                {
                    Id = d.Key,
                    ItemIdInfo = new ItemIdInfo { InsurerId = driver },
                    GeneralPartyInfo = generalPartyInfo,
                    DriverInfo = driverInfo,
                    PersDriverInfo = persDriverInfo,
                    ComAciaagentUBIEnrollmentInd = Get01FromTrueFalse(autosList.Any(x => x.Telematics))
                };
                drivers.Add(persDriver);
            }
            return drivers;
        }

        /// <summary>
        /// Splits a nine-digit string 3-2-4, so abcdefghi becomes abc-de-fghi. Shorter input throws
        /// inside Substring and returns "".
        /// </summary>
        private string FormatSSN(string Submitted)
        {
            try
            {
                return Submitted.Substring(0, 3) + "-" + Submitted.Substring(3, 2) + "-" + Submitted.Substring(5);
            } catch { return ""; }
        }

        /// <summary>
        /// Puts party info and role info together for either the insured or the co-applicant.
        /// </summary>
        private InsuredOrPrincipal GetInsuredOrPrincipal(string firstName, string lastName, string middleName, string prefix, string suffix, string email, List<PhoneInfo> phoneInfo, List<AAA.Addr> addressList, string role, string dateOfBirth, string gender, string maritalStatus, TaxIdentity taxIdentity = null)
        {
            GeneralPartyInfo generalPartyInfo = GetGeneralPartyInfo(firstName, lastName, middleName, prefix, suffix, email, phoneInfo, addressList, taxIdentity);
            InsuredOrPrincipalInfo insuredOrPrincipalInfo = GetInsuredOrPrincipalInfo(role, dateOfBirth, gender, maritalStatus);
            return new InsuredOrPrincipal { GeneralPartyInfo = generalPartyInfo, InsuredOrPrincipalInfo = insuredOrPrincipalInfo };
        }

        /// <summary>
        /// The birth date is converted. Gender and marital status arrive already mapped to codes.
        /// </summary>
        private InsuredOrPrincipalInfo GetInsuredOrPrincipalInfo(string role, string dateOfBirth, string gender, string maritalStatus)
        {
            return new InsuredOrPrincipalInfo
            {
                InsuredOrPrincipalRoleCd = role,
                PersonInfo = new PersonInfo
                {
                    BirthDt = CF.CreateAcordDateTime(dateOfBirth),
                    GenderCd = gender,
                    MaritalStatusCd = maritalStatus
                }
            };
        }

        /// <summary>
        /// The name, tax id, addresses, phones and email are copied as given, and a null phone list
        /// passes through unchanged. Prefix, suffix and middle name are not placed in the result.
        /// </summary>
        private GeneralPartyInfo GetGeneralPartyInfo(string firstName, string lastName, string middleName, string prefix, string suffix, string email, List<PhoneInfo> phoneInfo, List<AAA.Addr> addressList, TaxIdentity taxIdentity = null)
        {
            NameInfo nameInfo = new NameInfo()
            {
                PersonName = new PersonName()
                {
                    GivenName = firstName.ToPascalCase(CultureInfo.InvariantCulture),
                    Surname = lastName.ToPascalCase(CultureInfo.InvariantCulture)
                },
                TaxIdentity = taxIdentity
            };
            Communications communications = new Communications()
            {
                PhoneInfo = phoneInfo,
                EmailInfo = new EmailInfo
                {
                    EmailAddr = email
                }
            };
            GeneralPartyInfo generalPartyInfo = new GeneralPartyInfo
            {
                NameInfo = nameInfo,
                Addr = addressList,
                Communications = communications
            };
            return generalPartyInfo;
        }

        /// <summary>
        /// The username and password come from the translator, so it must have run first. ClientDt
        /// is built the same way as TransactionRequestDt.
        /// </summary>
        private SignonRq GetSignOnRq()
        {
            SignonRq signOnRq = new SignonRq();
            signOnRq.SignonPswd = new SignonPswd()
            {
                CustId = new CustId()
                {
                    SPName = "belmero.com",
                    CustPermId = username
                },
                CustPswd = new CustPswd()
                {
                    EncryptionTypeCd = "NONE",
                    Pswd = password
                }
            };
            signOnRq.ClientDt = CF.CreateAcordDateTime("", false, true, true);
            signOnRq.CustLangPref = "en-US";
            signOnRq.ClientApp = new ClientApp()
            {
                Org = "BelmeRo",
                Name = "BelmeRo",
                Version = QRGlobals.agency.BelmeRoVersion
            };

            return signOnRq;
        }

        // Helper funcs to resort to Descp of drop downs that AAA only accpets; "Select" cannot be used as AAA denies this as val opt
        private string GetMultiProduct(string Submitted)
        {
            // Only owned home, condo and mobile home get their own codes. Rentals, living with
            // parents, other and unknown values share the default.
            switch (Submitted)
            {
                case "Home (owned)":
                    return "AUTO/HOME OWNERSHIP";
                case "Condo (owned)":
                    return "AUTO/CONDO OWNERSHIP";
                case "Mobile Home":
                    return "AUTO/MOBILEHOME";
                case "Apartment":
                case "Rental Home/Condo":
                case "Rental Home/Condo/Mobile Home":
                case "Live With Parents":
                case "Other":
                default:
                    return "Auto/Home";
            }
        }

        /// <summary>
        /// "Exclude Driver Only" counts as included work loss ("I"). Anything else, including
        /// blank, is "E".
        /// </summary>
        private string GetWorkLoss(string Submitted)
        {
            switch(Submitted)
            {
                case "Included" :
                case "Exclude Driver Only":
                    return "I";
                case "Excluded" :
                default:
                    return "E";
            }
        }

        /// <summary>
        /// Every driver is sent as "N" whatever the record says.
        /// </summary>
        private string GetDefensiveDriver(Driver driver)
        {
            return "N";
        }

        /// <summary>
        /// The good student flag holds only for ages 16 to 24 inclusive by
        /// CF.GetYearsDifferenceFromDate.
        /// </summary>
        private string GetGoodStudent(Driver driver)
        {
            if (driver.GoodStudent && CF.GetYearsDifferenceFromDate(driver.DateOfBirth) >= 16 && CF.GetYearsDifferenceFromDate(driver.DateOfBirth) <= 24)
                return "1";
            else return "0";
        }

        /// <summary>
        /// A driver assigned to a vehicle cannot be a distant student. The flag is cleared with a
        /// message, and otherwise it is granted only for ages 16 to 24.
        /// </summary>
        private string GetDistantStudent(Driver driver, string driverRef)
        {
            if (driver.StudentOver100MilesAway)
            {
                if (driverVehList.Any(x => x.DriverRef == driverRef))
                {
                    aqMessages += "Student Away drivers cannot be assigned to a vehicle, Student Away for " + driver.NameFirst + " " + driver.NameLast + " set to No to complete quote." + Environment.NewLine;
                    return "0";
                }
                if (CF.GetYearsDifferenceFromDate(driver.DateOfBirth) >= 16 && CF.GetYearsDifferenceFromDate(driver.DateOfBirth) <= 24)
                    return "1";
            }
            return "0";
        }

        /// <summary>
        /// Training counts only for single drivers: females aged 24 or under and males aged 29 or
        /// under. Any other gender value gets "0".
        /// </summary>
        private string GetDriverTraining(Driver driver)
        {
            if (driver.Training && driver.MaritalStatus == "Single")
            {
                if (driver.Gender == "Female")
                {
                    if (CF.GetYearsDifferenceFromDate(driver.DateOfBirth) <= 24)
                        return "1";
                }
                else if (driver.Gender == "Male")
                {
                    if (CF.GetYearsDifferenceFromDate(driver.DateOfBirth) <= 29)
                        return "1";
                }
            }
            return "0";
        }

        /// <summary>
        /// Mr., Mrs., Ms. and Dr. lose the dot and are lower-cased, so "Mrs." becomes "mrs". Every
        /// other prefix becomes "".
        /// </summary>
        private string GetNamePrefix(string Submitted)
        {
            switch (Submitted)
            {
                case "Mr.":
                case "Mrs.":
                case "Ms.":
                case "Dr.":
                    return Submitted.Replace(".", "").ToLower();
                case "Miss":
                case "Rev.":
                case "Hon.":
                case "Father":
                case "Prof":
                default:
                    return "";
            }
        }

        /// <summary>
        /// Numeral suffixes gain a c_ prefix, so "III" becomes "c_III". Degrees become, for
        /// example, "c_phd", and Jr./Sr. become "jr"/"sr". The rest become "".
        /// </summary>
        private string GetNameSuffix(string Submitted)
        {
            switch (Submitted)
            {
                case "I":
                case "II":
                case "III":
                case "IV":
                    return "c_" + Submitted.ToUpper();
                case "M.D.":
                case "Ph.D.":
                    return "c_" + Submitted.Replace(".", "").ToLower();
                case "Jr.":
                case "Sr.":
                    return Submitted.Replace(".", "").ToLower();
                case "Esq.":
                case "D.D.S.":
                default:
                    return "";
            }
        }

        /// <summary>
        /// Only Single, Married and Widowed have their own codes. Every other status is sent as S.
        /// </summary>
        private string GetMaritalStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Single":
                    return "S";
                case "Married":
                    return "M";
                case "Widowed":
                    return "W";
                case "Divorced":
                case "Separated":
                case "Domestic Partner":
                default:
                    return "S";
            }
        }

        /// <summary>
        /// Any value other than Female, including blank, is sent as M.
        /// </summary>
        private string GetGender(string Submitted)
        {
            switch (Submitted)
            {
                case "Male":
                    return "M";
                case "Female":
                    return "F";
                default:
                    return "M";
            }
        }

        /// <summary>
        /// Continuous coverage and lapses of 30 days or less count as continuous ("1"). Longer
        /// lapses, no prior insurance and unknown values give "0".
        /// </summary>
        private string GetContinuousInd(string submitted)
        {
            switch (submitted)
            {
                case "Continuous Insurance - 6+ months":
                case "Lapse within last 30 days - 7 days or less":
                case "Lapse within last 30 days - 8 to 14 days":
                case "Lapse within last 30 days - 15 to 30 days":
                    return "1";
                case "More than 30 days lapse in last 6 months":
                case "No Prior Insurance":
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Maps a limit choice to the nearest allowed split pair, with 10000/20000 as the floor and
        /// for unknown values. Combined single limits become splits, so "300 CSL" gives
        /// 250000/500000.
        /// </summary>
        private (string biPer, string biAcc) GetBILimits(string priorLiabilityLimits)
        {
            string perPerson = "";
            string perAcc = "";
            switch (priorLiabilityLimits)
            {
                case "None Needed":
                case "No Coverage":
                case "10/20":
                case "15/30":
                    perPerson = "10000";
                    perAcc = "20000";
                    break;
                case "25/25":
                case "25/50":
                    perPerson = "25000";
                    perAcc = "50000";
                    break;
                case "50/50":
                case "50/100":
                    perPerson = "50000";
                    perAcc = "100000";
                    break;
                case "100/100":
                case "100/300":
                    perPerson = "100000";
                    perAcc = "300000";
                    break;
                case "250/500":
                case "300/300":
                    perPerson = "250000";
                    perAcc = "500000";
                    break;
                case "500/500":
                case "1000/1000":
                    perPerson = "500000";
                    perAcc = "500000";
                    break;
                case "50 CSL":
                    perPerson = "50000";
                    perAcc = "100000";
                    break;
                case "100 CSL":
                    perPerson = "100000";
                    perAcc = "300000";
                    break;
                case "300 CSL":
                    perPerson = "250000";
                    perAcc = "500000";
                    break;
                case "500 CSL":
                    perPerson = "500000";
                    perAcc = "500000";
                    break;
                default:
                    perPerson = "10000";
                    perAcc = "20000";
                    break;
            }
            return (perPerson, perAcc);
        }

        /// <summary>
        /// Relationships without their own code, such as Employee or an unknown value, are sent as
        /// OT.
        /// </summary>
        private string GetDriverRelationshipToApplicant(string Submitted)
        {
            switch (Submitted)
            {
                case "Insured":
                    return "IN";
                case "Spouse":
                    return "SP";
                case "Child":
                    return "CH";
                case "Parent":
                    return "PA";
                case "Relative":
                    return "RE";
                case "Domestic Partner":
                    return "DP";
                case "Employee":
                case "Other":
                default:
                    return "OT";
            }
        }

        /// <summary>
        /// Unknown and unlisted education levels are both sent as "Unknown".
        /// </summary>
        private static string GetEducation(string Submitted)
        {
            switch (Submitted)
            {
                case "No High School Diploma":
                    return "LessThanHighSchoolDiploma";
                case "High School Diploma":
                    return "HighSchool";
                case "Vocational/Technical Degree":
                    return "VocationalTechnical";
                case "Some College - No Degree":
                    return "SomeCollegeNoDegree";
                case "Associates Degree":
                    return "AssociateDegree";
                case "Bachelors":
                    return "BachelorsDegree";
                case "Masters":
                    return "MastersDegree";
                case "Phd":
                    return "Doctorate";
                case "Medical Degree":
                    return "DoctorMedicine";
                case "Law Degree":
                    return "LawDegree";
                case "Unknown":
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Every listed occupation and every unknown one map to SA. Only retired, student,
        /// unemployed and disabled get their own class codes, and the description is always
        /// "Other".
        /// </summary>
        private (string occupationCls, string desc) GetOccupationCodeAndDesc(string Submitted)
        {
            string occCode = "";
            string desc = "Other";
            switch (Submitted)
            {
                case "Account Executive":
                case "Accountant/Auditor":
                case "Actor":
                case "Actuary":
                case "Administrative Assistant":
                case "Agent/Broker":
                case "Airport Security Officer":
                case "Analyst":
                case "Analyst/Broker":
                case "Animal Control Officer":
                case "Announcer/Broadcaster":
                case "Arborist":
                case "Architect":
                case "Artist/Animator":
                case "Athlete":
                case "Attorney":
                case "Author/Writer":
                case "Bailiff":
                case "Baker":
                case "Bartender":
                case "Bellhop":
                case "Boiler Operator/Maker":
                case "Bookkeeper":
                case "Branch Manager":
                case "Bricklayer/Mason":
                case "Bus Person":
                case "Buyer":
                case "Caregiver":
                case "Carpenter":
                case "Carpet Installer":
                case "Caterer":
                case "Chef":
                case "Chief Executive":
                case "Child/Daycare Worker":
                case "Clergy":
                case "Clerk":
                case "Client Care Worker":
                case "Clinical Data Coordinator":
                case "Coach":
                case "Collections":
                case "Commissioner":
                case "Composer/Director":
                case "Concessionaire":
                case "Concierge":
                case "Concrete Worker":
                case "Consultant":
                case "Contractor":
                case "Controller":
                case "Council Member":
                case "Counselor":
                case "Court Clerk/Reporter":
                case "Crane Loader/Operator":
                case "Crane Operator":
                case "Curator":
                case "Custodian/Janitor":
                case "Delivery Person":
                case "Dental Hygienist":
                case "Dentist":
                case "Deputy Sheriff":
                case "Designer":
                case "Desk Clerk":
                case "Director/Administrator":
                case "Dishwasher":
                case "Dispatcher":
                case "Doctor":
                case "Drafter":
                case "Driver - Bus/Streetcar":
                case "Dry Cleaner/Laundry":
                case "Editor":
                case "Electrician":
                case "Engineer":
                case "Equipment Operator":
                case "Event Manager/Promoter":
                case "Examiner":
                case "Executive":
                case "Factory Worker":
                case "Farm/Ranch Owner":
                case "Farm/Ranch Worker":
                case "Field Service Technician":
                case "Financial Advisor":
                case "Fire Chief":
                case "Flight Attendant":
                case "Floor Layer/Finisher":
                case "Florist":
                case "Foreman/Supervisor":
                case "Forklift Operator":
                case "Furniture Finisher":
                case "Handyman":
                case "Heat/Air Technician":
                case "Highway Patrol Officer":
                case "Hospice Volunteer":
                case "Housekeeper":
                case "Housekeeper/Maid":
                case "Inspector":
                case "Investment Banker":
                case "Investor":
                case "Jeweler":
                case "Journalist/Reporter":
                case "Judge/Hearing Officer":
                case "Laborer/Worker":
                case "Landscaper":
                case "Landscaper/Nursery Worker":
                case "Legal Assistant/Secretary":
                case "Legislator":
                case "Librarian/Curator":
                case "Loan/Escrow Processor":
                case "Logger":
                case "Longshoreman":
                case "Machine Operator":
                case "Maintenance Mechanic":
                case "Manager":
                case "Manager - District":
                case "Manager - Finance":
                case "Manager - Fitness Club":
                case "Manager - Marketing/Sales":
                case "Manicurist":
                case "Mate/Sailor":
                case "Mathematician":
                case "Mayor/City Manager":
                case "Mechanic":
                case "Messenger/Courier":
                case "Metalworker":
                case "Meter Reader":
                case "Miner":
                case "Mortician":
                case "Musician/Singer":
                case "Nanny":
                case "Network Administrator":
                case "Nurse - LPN":
                case "Nurse - RN":
                case "Nurse Practitioner":
                case "Optometrist":
                case "Other":
                case "Packer":
                case "Painter":
                case "Paralegal/Law Clerk":
                case "Park Ranger":
                case "Pet Services":
                case "Pharmacist":
                case "Pilot/Captain/Engineer":
                case "Planner":
                case "Plant Manager":
                case "Plaster/Drywall/Stucco":
                case "Plumber":
                case "Police Chief":
                case "Police Officer/Supervisor":
                case "Postmaster":
                case "Printer":
                case "Printer/Bookbinder":
                case "Process Server":
                case "Producer":
                case "Product Manager":
                case "Production Crew":
                case "Programmer":
                case "Project Coordinator":
                case "Projectionist":
                case "Quality Control":
                case "Railroad Worker":
                case "Ranger":
                case "Realtor":
                case "Receptionist/Secretary":
                case "Refining Operator":
                case "Regulator":
                case "Research Program Director":
                case "Researcher":
                case "Roofer":
                case "Sales Agent/Representative":
                case "Sales Representative":
                case "Scientist":
                case "Security Guard":
                case "Sheriff":
                case "Shipping/Receiving Clerk":
                case "Shoemaker":
                case "Social Worker":
                case "Sociologist":
                case "Subway/Light Rail Operator":
                case "Superintendent":
                case "Supervisor":
                case "Support Services":
                case "Support Technician":
                case "Surveyor/Mapmaker":
                case "Systems Security":
                case "Tailor/Custom Sewer":
                case "Teaching Assistant/Aide":
                case "Technical Writer":
                case "Technician":
                case "Textile Worker":
                case "Therapist":
                case "Ticket Agent":
                case "Trainer/Instructor":
                case "Transportation Specialist":
                case "Tutor":
                case "Underwriter":
                case "Upholsterer":
                case "Valet":
                case "Veterinarian":
                case "Waiter/Waitress":
                case "Web Developer":
                case "Wine Steward":
                    occCode = "SA";
                    break;
                case "Retired":
                    occCode = "RET";
                    break;
                case "Student":
                    occCode = "ST";
                    break;
                case "Unemployed":
                    occCode = "UNEM";
                    break;
                case "Disabled":
                    occCode = "DIS";
                    break;
                default:
                    occCode = "SA";
                    break;
            }
            return (occCode, desc);
        }

        /// <summary>
        /// A vehicle is new only for an original owner who has owned it for less than six months.
        /// </summary>
        private string IsNewVehicle(string ownershipLength, bool originalOwner)
        {
            if (originalOwner && ownershipLength == "Less than 6 months")
                return "1";
            else return "0";
        }

        /// <summary>
        /// The SuspendRevoked5 answer is checked only when LicenseStatus is non-blank, because both
        /// alternatives sit inside the non-blank condition.
        /// </summary>
        private bool HasRevokedLicense(Driver driver)
        {
            if(!string.IsNullOrWhiteSpace(driver.LicenseStatus) 
                && ((driver.LicenseStatus == "Expired" || driver.LicenseStatus == "Suspended" || driver.LicenseStatus == "Cancelled" || driver.LicenseStatus == "Permanently Revoked") 
                || driver.SuspendRevoked5 == "Yes"))
                return true;
            else return false;
        }

        /// <summary>
        /// Unlisted text that mentions an airbag in any letter case is treated as a driver-side
        /// airbag. Other unlisted text gives "".
        /// </summary>
        private string GetAirbagType(string Submitted)
        {
            switch (Submitted)
            {
                case "Airbag (Drvr Side)":
                case "Auto Stbelts/Drvr Airbag":
                    return "FrontSide";
                case "Airbag Both Sides":
                case "Auto Stbelts/Airbag Both":
                    return "FrontBoth";
                case "None":
                case "Automatic Seatbelts":
                    return "";
                default:
                    if (Submitted.ToUpper().Contains("AIRBAG"))
                        return "FrontSide";
                    break;
            }
            return "";
        }

        /// <summary>
        /// Farming counts as business use, and school trips count as commute (DW). The DW code
        /// triggers the day and distance fallbacks in GetPersVeh.
        /// </summary>
        private string GetVehicleUse(Auto Submitted)
        {
            switch (Submitted.UseType)
            {
                case "Business":
                case "Farming":
                    return "BU";
                case "Pleasure":
                    return "PL";
                case "To Work":
                case "To School":
                    return "DW";
                default:
                    return "OT";
            }
        }

        /// <summary>
        /// Passive devices and combined active/passive devices both map to P. Unknown values get N.
        /// </summary>
        private string GetAntiTheftDevice(string Submitted)
        {
            switch (Submitted)
            {
                case "Vehicle Recovery System":
                    return "E";
                case "Active":
                    return "D";
                case "Alarm Only":
                    return "A";
                case "Passive":
                    return "P";
                case "Both Active and Passive":
                    return "P";
                case "VIN# Etching":
                    return "W";
                case "None":
                    return "N";
                default:
                    return "N";
            }
        }

        /// <summary>
        /// Deductibles of 250 or less, and no coverage, become 250. The 2500 and 5000 choices
        /// become 2000, and unknown values fall back to 250.
        /// </summary>
        private string GetCollision(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                case "0":
                case "50":
                case "100":
                case "200":
                case "250":
                    return "250";
                case "500":
                    return "500";
                case "1000":
                    return "1000";
                case "2500":
                case "5000":
                    return "2000";
                default:
                    return "250";
            }
        }

        /// <summary>
        /// Deductibles of 200 or less, and no coverage, become 100, which is also the fallback.
        /// </summary>
        private string GetComprehensive(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                case "0":
                case "50":
                case "100":
                case "200":
                    return "100";
                case "250":
                    return "250";
                case "500":
                    return "500";
                case "1000":
                    return "1000";
                default:
                    return "100";
            }
        }

        /// <summary>
        /// Values are snapped to allowed limits: state minimum and 15000 give 10000, while 500000
        /// and unknown values give 250000.
        /// </summary>
        private string GetPropertyDamage(string Submitted)
        {
            switch (Submitted)
            {
                case "State Minimum":
                    return "10000";
                case "10000":
                case "15000":
                    return "10000";
                case "25000":
                    return "25000";
                case "50000":
                    return "50000";
                case "100000":
                    return "100000";
                case "250000":
                case "500000":
                    return "250000";
                default:
                    return "250000";
            }
        }

        /// <summary>
        /// Input must split into exactly two parts on "/". Anything else returns nulls, and the
        /// RREIM coverage is then omitted. Valid pairs below 30/900, and unknown pairs, become
        /// 30/900.
        /// </summary>
        private (string rentDay, string rentMax) GetRental(string Submitted)
        {
            if (Submitted.Split('/').Length == 2)
            {
                string rentDay;
                string rentMax;
                switch (Submitted)
                {
                    case "No Coverage":
                    case "20/600":
                    case "30/900":
                        rentDay = "30";
                        rentMax = "900";
                        break;
                    case "40/1200":
                        rentDay = "40";
                        rentMax = "1200";
                        break;
                    case "50/1500":
                        rentDay = "50";
                        rentMax = "1500";
                        break;
                    default:
                        rentDay = "30";
                        rentMax = "900";
                        break;
                }
                return (rentDay, rentMax);
            }
            else return (null, null);
        }

        /// <summary>
        /// Excluded drivers give E and unlicensed ones give U. Every other driver gets null.
        /// </summary>
        private string GetDriverStatus(Driver Submitted)
        {
            if (Submitted.RatedDriver == "Excluded") return "E";
            else if (Submitted.LicenseStatus == "Not Licensed") return "U";
            else return null;
        }

        /// <summary>
        /// Many distinct violations fold into major or minor buckets. An unlisted violation gets an
        /// empty description.
        /// </summary>
        private string GetViolationDesc(string Submitted)
        {
            switch (Submitted)
            {
                case "Careless/Reckless driving":
                    return "Careless driving";
                case "Driving Under The Influence":
                    return "Driving under influence";
                case "Failure to Yield":
                    return "Fail to yield";
                case "Failure to Obey Traffic Device":
                    return "Fail to obey traffic device or signal";
                case "Improper Turn":
                    return "Improper Turn";
                case "Accident - At Fault":
                case "Drag Racing":
                case "Driving With A Suspended/Revoked License":
                case "Failure To Report Accident":
                case "Failure to stop for a school bus":
                case "Felony Involving a Motor Vehicle":
                case "Leave Scene of Accident":
                case "Vehicular Manslaughter":
                case "Wrong way/wrong lane":
                case "Other Major Violations":
                    return "Other major violation";
                case "Accident - Not At Fault":
                case "Carpool violation":
                case "Comprehensive Claim < $1000":
                case "Comprehensive Claim > $1000":
                case "Following Too Closely":
                case "Improper child restraint":
                case "Improper Passing":
                case "Open Container":
                case "Other Minor Violation":
                    return "Other minor violation";
                case "Seat belt violation":
                    return "Seatbelt Violation";
                case "Speeding 1 - 5 Over Limit":
                    return "Speeding Violation: 1-5 mph";
                case "Speeding 6 - 10 Over Limit":
                    return "Speeding Violation: 6-10 mph";
                case "Speeding 11 - 15 Over Limit":
                    return "Speeding Violation: 11-15 mph";
                case "Speeding 16 - 20 Over Limit":
                    return "Speeding Violation: 16-20 mph";
                case "Speeding 21+ Over Limit":
                    return "Speeding Violation: 20+ mph";
                case "Unsafe vehicle/equipment":
                    return "Equipment violation";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Example: "500 + Rel" gives deductible "500" with pipAppliesTo WR, while "No Coverage"
        /// gives "" with NO. pipAppliesTo starts at WI on every call.
        /// </summary>
        private string GetPIPDeductible(string Submitted)
        {
            string d = "";
            // Rules:
            //'0' - WorkLoss = 'I' AND PipAppliesTo = 'NO'
            //'500' - 'WR' with ded of 500
            //'1000' - 'WR' with ded of 1000
            pipAppliesTo = "WI";
            switch (Submitted)
            {
                case "No Coverage":
                    pipAppliesTo = "NO";
                    d = "";
                    break;
                case "0":
                case "250":
                    d = Submitted;
                    break;
                case "500":
                case "1000":
                    d = Submitted;
                    break;
                case "250 + Rel":
                case "500 + Rel":
                case "1000 + Rel":
                    pipAppliesTo = "WR";
                    d = CF.GetNumbersOnly(Submitted);
                    break;
                default:
                    d = "250";
                    break;
            }
            // A zero deductible with work loss included switches pipAppliesTo to NO. This is why
            // workLoss has to be set in the translator beforehand.
            if (workLoss == "I" && d == "0")
                pipAppliesTo = "NO";
            return d;
        }

        /// <summary>
        /// Limits are snapped up or down to 1000, 2000, 5000 or 10000. "None" is sent as 1000.
        /// </summary>
        private string GetMedicalPayments(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                case "500":
                case "1000":
                    return "1000";
                case "2000":
                case "2500":
                    return "2000";
                case "5000":
                    return "5000";
                case "10000":
                case "15000":
                case "25000":
                case "50000":
                case "100000":
                    return "10000";
                default:
                    return "10000";
            }
        }

        /// <summary>
        /// Compares the numeric per-person values and is true only when UM is strictly greater.
        /// Equal limits leave BI unchanged.
        /// </summary>
        private bool UpdateBILimits(string umLimitItem1, string biLimitItem1)
        {
            if (CF.ConvertStringToInteger(CF.GetNumbersOnly(umLimitItem1))
                > CF.ConvertStringToInteger(CF.GetNumbersOnly(biLimitItem1)))
                return true;
            else return false;
        }

        /// <summary>
        /// Maps the prior carrier's short name to the full name the carrier expects. "Other" and
        /// any unlisted carrier get the generic standard name.
        /// </summary>
        private string GetInsurerName(string Submitted)
        {
            switch (Submitted)
            {
                case "21st Century Centennial Ins Co":
                    return "21ST CENTURY CENTENNIAL INSURANCE COMPANY";
                case "Alfa Gen Ins Corp":
                    return "ALFA GENERAL INSURANCE CORPORATION";
                case "Alfa Ins Corp":
                    return "ALFA INSURANCE CORPORATION";
                case "Allstate Fire & Cas Ins Co":
                    return "ALLSTATE FIRE & CASUALTY INSURANCE COMPANY";
                case "Allstate Ind Co":
                    return "ALLSTATE INDEMNITY COMPANY";
                case "Allstate Ins Co":
                    return "ALLSTATE INSURANCE COMPANY";
                case "Allstate Prop & Cas Ins Co":
                    return "ALLSTATE PROPERTY & CASUALTY INSURANCE CO";
                case "American Bankers Ins Co Of FL":
                    return "AMERICAN BANKERS INSURANCE COOF FLORIDA";
                case "American Family Ins Co":
                    return "AMERICAN FAMILY INSURANCE COMPANY";
                case "American Natl Prop & Cas Co":
                    return "AMERICAN NATIONAL PROPERTY & CASUALTY CO";
                case "American Standard Ins Co Of OH":
                    return "AMERICAN STANDARD INSURANCE COOF OHIO";
                case "Amica Mut Ins Co":
                    return "AMICA MUTUAL INSURANCE COMPANY";
                case "AssuranceAmerica Ins Co":
                    return "ASSURANCEAMERICA INSURANCE COMPANY";
                case "Auto Club Ins Co of FL":
                    return "AUTO CLUB INSURANCE COMPANY OF FLORIDA";
                case "Auto Club Grp Ins Co":
                    return "AUTO CLUB GROUP INSURANCE COMPANY";
                case "Auto Club Ins Assoc":
                    return "AUTO CLUB INSURANCE ASSOCIATION";
                case "Auto Club Prop Cas Ins Co":
                    return "AUTO CLUB PROPERTY-CASUALTY INSURANCE CO";
                case "Auto Club S Ins Co":
                    return "AUTO CLUB SOUTH INSURANCE COMPANY";
                case "Auto Owners Ins Co":
                    return "AUTO-OWNERS INSURANCE COMPANY";
                case "Bankers Standard Ins Co":
                    return "BANKERS STANDARD INSURANCE COMPANY";
                case "Central Mut Ins Co":
                    return "CENTRAL MUTUAL INSURANCE COMPANY";
                case "Coast Natl Ins Co":
                    return "COAST NATIONAL INSURANCE COMPANY";
                case "Cornerstone Natl Insurance Co":
                    return "CORNERSTONE NATIONAL INSURANCECOMPANY";
                case "Country Mut Insurance Co":
                    return "COUNTRY MUTUAL INSURANCE COMPANY";
                case "Country Pref Insurance Co":
                    return "COUNTRY PREFERRED INSURANCE COMPANY";
                case "Depositors Ins Co":
                    return "DEPOSITORS INSURANCE COMPANY";
                case "Direct Gen Ins Co":
                    return "DIRECT GENERAL INSURANCE COMPANY";
                case "Encompass Home & Auto Ins Co":
                    return "ENCOMPASS HOME AND AUTO INSURANCE COMPANY";
                case "Encompass Ind Co":
                    return "ENCOMPASS INDEMNITY COMPANY";
                case "Encompass Ins Co Of Amer":
                    return "ENCOMPASS INSURANCE COMPANY OF AMERICA";
                case "Equity Ins Co":
                    return "EQUITY INSURANCE COMPANY";
                case "Esurance Prop & Cas Ins Co":
                    return "ESURANCE PROPERTY & CASUALTY INSURANCE CO";
                case "Everest Security Ins Co":
                    return "EVEREST SECURITY INSURANCE COMPANY";
                case "First Acceptance Ins Co of GA Inc":
                    return "FIRST ACCEPTANCE INS CO OF GEORGIA INC";
                case "Foremost Ins Co Grand Rapids MI":
                    return "FOREMOST INSURANCE COMPANY GRAND RAPIDS MI";
                case "Fremont Ins Co":
                    return "FREMONT INSURANCE COMPANY";
                case "Garrison Prop & Cas Ins Co":
                    return "GARRISON PROPERTY & CASUALTY INSURANCE CO";
                case "Geico Gen Ins Co":
                    return "GEICO GENERAL INSURANCE COMPANY";
                case "Geico Ind Co":
                    return "GEICO INDEMNITY COMPANY";
                case "Georgia Farm Bureau Mut Ins Co":
                    return "GEORGIA FARM BUREAU MUTUAL INSURANCE CO";
                case "Georgia Mut Ins Co":
                    return "GEORGIA MUTUAL INSURANCE COMPANY";
                case "Government Employees Ins Co":
                    return "GOVERNMENT EMPLOYEES INSURANCE COMPANY";
                case "Grange Mut Fire Ins Co":
                    return "GRANGE MUTUAL CASUALTY COMPANY";
                case "Grange Prop & Cas Ins Co":
                    return "GRANGE PROPERTY & CASUALTY INSURANCE CO";
                case "Hartford Ins Co Of The Midwest":
                    return "HARTFORD INSURANCE COMPANY OF THE MIDWEST";
                case "Hartford Ins Co Of The Southeast":
                    return "HARTFORD INSURANCE CO OFTHE SOUTHEAST";
                case "IDS Property Casualty Ins Co":
                    return "IDS PROPERTY CASUALTY INSURANCE COMPANY";
                case "Infinity Auto Ins Co":
                    return "INFINITY AUTO INSURANCE COMPANY";
                case "Infinity Select Ins Co":
                    return "INFINITY SELECT INSURANCE COMPANY";
                case "Integon Natl Ins Co":
                    return "INTEGON NATIONAL INSURANCE COMPANY";
                case "Knightbrook Ins Co":
                    return "KNIGHTBROOK INSURANCE COMPANY";
                case "Liberty Mut Fire Ins Co":
                    return "LIBERTY MUTUAL FIRE INSURANCE COMPANY";
                case "Liberty Mut Ins Co":
                    return "LIBERTY MUTUAL GENERAL INSURANCE COMPANY";
                case "Meemic Ins Co":
                    return "MEEMIC";
                case "Memberselect Ins Co":
                    return "MEMBERSELECT INSURANCE COMPANY";
                case "Mercury Ind Co Of GA":
                    return "MERCURY INDEMNITY COMPANY OF GEORGIA";
                case "Meridian Security Ins Co":
                    return "MERIDIAN SECURITY INSURANCE COMPANY";
                case "Metropolitan Gen Ins Co":
                    return "METROPOLITAN CASUALTY INSURANCE COMPANY";
                case "Metropolitan Group Prop & Cas Ins Co":
                    return "METROPOLITAN GROUP PROP & CASINS CO";
                case "Metropolitan Prop & Cas Ins Co":
                    return "METROPOLITAN PROPERTY & CASUALTY INS CO";
                case "MGA Ins Co Inc":
                    return "MGA INSURANCE COMPANY INC";
                case "National Gen Assur Co":
                    return "NATIONAL GENERAL ASSURANCE COMPANY";
                case "Nationwide Affinity Co of Amer":
                    return "NATIONWIDE AFFINITY COMPANY OF AMERICA";
                case "Nationwide Prop & Cas Ins Co":
                    return "NATIONWIDE PROPERTY & CASUALTYINS CO";
                case "Northbrook Ind Co":
                    return "NORTHBROOK INDEMNITY COMPANY";
                case "Omni Ind Co":
                    return "OMNI INDEMNITY COMPANY";
                case "Owners Ins Co":
                    return "OWNERS INSURANCE COMPANY";
                case "Peerless Ins Co":
                    return "PEERLESS INSURANCE COMPANY";
                case "Permanent Gen Assur Corp Of OH":
                    return "PERMANENT GENERAL ASSURANCE CORP OF OHIO";
                case "Permanent Gen Assur Corp":
                    return "PERMANENT GENERAL ASSURANCE CORPORATION";
                case "Phoenix Ins Co":
                    return "PHOENIX INSURANCE COMPANY";
                case "Progressive Advanced Ins Co":
                    return "PROGRESSIVE ADVANCED INSURANCE COMPANY";
                case "Progressive Amer Ins Co":
                    return "PROGRESSIVE AMERICAN INSURANCE COMPANY";
                case "Progressive Bayside Ins Co":
                    return "PROGRESSIVE BAYSIDE INSURANCE COMPANY";
                case "Progressive Classic Ins Co":
                    return "PROGRESSIVE CLASSIC INSURANCE COMPANY";
                case "Progressive Direct Ins Co":
                    return "PROGRESSIVE DIRECT INSURANCE COMPANY";
                case "Progressive Mountain Ins Co":
                    return "PROGRESSIVE MOUNTAIN INSURANCE COMPANY";
                case "Progressive Premier Ins Co Of IL":
                    return "PROGRESSIVE PREMIER INS CO OF ILLINOIS";
                case "Progressive Southeastern Ins Co":
                    return "PROGRESSIVE SOUTHEASTERN INSURANCE COMPANY";
                case "Safe Auto Ins Co":
                    return "SAFE AUTO INSURANCE COMPANY";
                case "Safeco Ins Co Of Amer":
                    return "SAFECO INSURANCE COMPANY OF AMERICA";
                case "Safeco Ins Co Of IL":
                    return "SAFECO INSURANCE COMPANY OF ILLINOIS";
                case "Safeco Ins Co Of IN":
                    return "SAFECO INSURANCE COMPANY OF INDIANA";
                case "Safeco Natl Ins Co":
                    return "SAFECO NATIONAL INSURANCE COMPANY";
                case "Safeway Ins Co Of GA":
                    return "SAFEWAY INSURANCE COMPANY OF GEORGIA";
                case "Southern Gen Ins Co":
                    return "SOUTHERN GENERAL INSURANCE COMPANY";
                case "Southern Ins Co Of VA":
                    return "SOUTHERN INSURANCE COMPANY OFVIRGINIA";
                case "Southern Trust Ins Co":
                    return "SOUTHERN TRUST INSURANCE COMPANY";
                case "Standard Fire Ins Co":
                    return "STANDARD FIRE INSURANCE COMPANY";
                case "State Auto Prop & Cas Ins Co":
                    return "STATE AUTO PROPERTY & CASUALTYINSURANCE C";
                case "State Farm Fire & Cas Co":
                    return "STATE FARM FIRE AND CASUALTY COMPANY";
                case "State Farm Mut Auto Ins Co":
                    return "STATE FARM MUTUAL AUTO INSURANCE COMPANY";
                case "Travelers Commercial Ins Co":
                    return "TRAVELERS COMMERCIAL INSURANCE COMPANY";
                case "Travelers Home & Marine Ins Co":
                    return "TRAVELERS HOME & MARINE INSURANCE COMPANY";
                case "Travelers Ind Co Of Amer":
                    return "TRAVELERS INDEMNITY COMPANY OFAMERICA";
                case "United Automobile Ins Co":
                    return "UNITED AUTOMOBILE INSURANCE COMPANY";
                case "United Serv Automobile Assn":
                    return "UNITED SERVICES AUTOMOBILE ASSOC (USAA)";
                case "Unitrin Auto & Home Ins Co":
                    return "UNITRIN AUTO & HOME INSURANCECOMPANY";
                case "USAA Cas Ins Co":
                    return "USAA CASUALTY INSURANCE COMPANY";
                case "USAA Gen Ind Co":
                    return "USAA GENERAL INDEMNITY COMPANY";
                case "Victoria Select Ins Co":
                    return "VICTORIA SELECT INSURANCE COMPANY";
                case "Other":
                default:
                    return "ALL OTHER INSURANCE-STANDARD";
            }
        }

        /// <summary>
        /// Fills durationPeriod from the insured status and brings continuousInd in line with it.
        /// The translator calls it after term is known.
        /// </summary>
        private void GetDurationPeriod()
        {
            // Only required if Lapse is true
            durationPeriod = new DurationPeriod();
            switch (autoPolicy.CurrentlyInsured)
            {
                // Short lapses send one unit with no UnitMeasurementCd and mark coverage as
                // continuous.
                case "Lapse within last 30 days - 7 days or less":
                case "Lapse within last 30 days - 8 to 14 days":
                case "Lapse within last 30 days - 15 to 30 days":
                    durationPeriod.NumUnits = "1";
                    if (continuousInd != "1")
                        continuousInd = "1";
                    break;
                case "More than 30 days lapse in last 6 months":
                    durationPeriod.NumUnits = "1";
                    durationPeriod.UnitMeasurementCd = "";
                    if (continuousInd != "0")
                        continuousInd = "0";
                    break;
                case "No Prior Insurance":
                    // No prior insurance with no carrier, expiration date or years sends six
                    // months. If any prior detail exists, the method returns early with one unit
                    // and leaves continuousInd at "0" from GetContinuousInd.
                    if (string.IsNullOrWhiteSpace(autoPolicy.CurrentCarrier) && string.IsNullOrEmpty(autoPolicy.CurrentExpirationDate)
                        && string.IsNullOrWhiteSpace(autoPolicy.YearsContinuouslyInsured) && string.IsNullOrEmpty(autoPolicy.YearsWithCurrentCarrier))
                    {
                        durationPeriod.NumUnits = "6";
                        durationPeriod.UnitMeasurementCd = "MON";
                    }
                    else
                    {
                        durationPeriod.NumUnits = "1";
                        durationPeriod.UnitMeasurementCd = "";
                        return;
                    }
                    if (continuousInd != "0")
                        continuousInd = "0";
                    break;
                case "Continuous Insurance - 6+ months":
                default:
                    // Continuous coverage and unknown statuses send the policy term in months, for
                    // example 6 MON.
                    durationPeriod.NumUnits = term;
                    durationPeriod.UnitMeasurementCd = "MON";
                    if (continuousInd != "1")
                        continuousInd = "1";
                    break;
            }
        }

        /// <summary>
        /// Collapses double spaces and lower-cases the text before matching three known notices.
        /// The secondary-named-insured notice is ignored only when no co-applicant was sent.
        /// </summary>
        private bool SkipErrorMessage(string error)
        {
            if (!string.IsNullOrWhiteSpace(error))
            {
                error = error.Replace("  ", " ").ToLower();
                if (error.Contains("does not include a valid vehicle history report")
                    || error.Contains("credit score not found. rated with default premier values")
                    || (error.Contains("quote was rated without secondary named insured") && !coApp))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Keys are numbered from 1, so three drivers give D1, D2 and D3, matching list positions
        /// 0, 1 and 2.
        /// </summary>
        private Dictionary<string, Driver> GetDriversRefs()
        {
            Dictionary<string, Driver> dict = new Dictionary<string, Driver>();
            int i = 0;
            for (var d = 0; d < driversList.Count; d++)
            {
                i++;
                dict.Add(string.Format("D{0}", i), driversList[d]);
            }
            return dict;
        }

        /// <summary>
        /// Same numbering for vehicles, V1 to Vn, in autosList order.
        /// </summary>
        private Dictionary<string, Auto> GetVehsRefs()
        {
            Dictionary<string, Auto> dict = new Dictionary<string, Auto>();
            int k = 0;
            for (var v = 0; v < autosList.Count; v++)
            {
                k++;
                dict.Add(string.Format("V{0}", k), autosList[v]);
            }
            return dict;
        }

        /// <summary>
        /// Adds the age to the birth date and formats the result as MM/dd/yyyy. An age with no
        /// digits would add the helper's result unchanged.
        /// </summary>
        private string ConvertAgeToDate(string driverAge, string driverDOB)
        {
            DateTime dt =  DateTime.Parse(driverDOB);
            int age = CF.ConvertStringToInteger(driverAge);
            return dt.AddYears(age).ToString("MM/dd/yyyy");
        }

        /// <summary>
        /// Copies the address fields into the carrier's address type with the given type code.
        /// </summary>
        private AAA.Addr GetAddr(Address address, string addressCode)
        {
            return new AAA.Addr()
            {
                Addr1 = address.Line1,
                Addr2 = address.Line2,
                City = address.City,
                StateProvCd = address.State,
                PostalCode = address.Zip,
                AddrTypeCd = addressCode
            };
        }

        /// <summary>
        /// A relationship of "Insured" short-circuits. Otherwise the upper-cased first, full middle
        /// and last names are joined without separators and compared with the client's names built
        /// the same way.
        /// </summary>
        private bool IsDriverTheInsured(Driver driver)
        {
            if (driver.Relationship == "Insured") return true;
            string dName = driver.NameFirst.ToUpper();
            if (!string.IsNullOrWhiteSpace(driver.NameMiddle))
                dName += driver.NameMiddle.ToUpper();
            dName += driver.NameLast.ToUpper();

            string insName = client.NameFirst.ToUpper();
            if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                insName += client.NameMiddle.ToUpper();
            insName += client.NameLast.ToUpper();

            if (dName == insName) return true;
            return false;
        }

        /// <summary>
        /// Finds a vehicle's driver by case-insensitive "First M Last". With no match,
        /// FirstOrDefault gives a null Key, ToString throws, and the catch returns an empty key
        /// with a new Driver.
        /// </summary>
        private KeyValuePair<string, Driver> GetDriverRef(KeyValuePair<string, Auto> veh)
        {
            KeyValuePair<string, Driver> driverKeyVal;
            try
            {
                if (!string.IsNullOrWhiteSpace(veh.Value.PrimaryDriver))
                {
                    var drv = driverRefs.FirstOrDefault(x => GetDriverFullName(x.Value).ToUpper() == veh.Value.PrimaryDriver.ToUpper());
                    driverKeyVal = new KeyValuePair<string, Driver>(drv.Key.ToString(), drv.Value);
                }
                else if (driverRefs.Any())
                    driverKeyVal = driverRefs.FirstOrDefault();
                else driverKeyVal = new KeyValuePair<string, Driver>("", new Driver());
            }
            catch
            {
                driverKeyVal = new KeyValuePair<string, Driver>("", new Driver());
            }
            return driverKeyVal;
        }

        /// <summary>
        /// Garage addresses are de-duplicated on Line1 plus Zip. For example, two vehicles at the
        /// same place give one L100, and a third at another place gives L200.
        /// </summary>
        private Dictionary<string, Address> GetGarageLocationsRefs()
        {
            Dictionary<string, Address> dict = new Dictionary<string, Address>();
            int l = 0;
            for (var a = 0; a < autosList.Count; a++)
            {
                Address garLoc = autosList[a].GetGarageAddress(client, ho);
                if (!dict.Values.Any(x => x.Line1 == garLoc.Line1 && x.Zip == garLoc.Zip))
                {
                    l++;
                    dict.Add(string.Format("L{0}00", l), garLoc);
                }
            }
            return dict;
        }

        /// <summary>
        /// Builds "First M Last" from the middle initial, trimmed so that a blank first name does
        /// not leave a leading space.
        /// </summary>
        private string GetDriverFullName(Driver driver)
        {
            string name = driver.NameFirst;
            if (!string.IsNullOrWhiteSpace(driver.NameMiddle))
                name += " " + driver.NameMiddle.Substring(0, 1);
            name += " " + driver.NameLast;
            return name.Trim();
        }

        /// <summary>
        /// Builds one entry per driverVehList pair, keyed by VehRef. Dictionary.Add throws on a
        /// second pair for the same vehicle, and the catch keeps the first driver.
        /// </summary>
        private Dictionary<string, (string ratedDrv, string location)> GetVehiclesDriversLocsRefs()
        {
            Dictionary<string, (string ratedDrv, string location)> vehDrvLoc = new Dictionary<string, (string ratedDrv, string location)>();
            KeyValuePair<string, Address> garageLocKey;
            Auto motorVeh;
            foreach (var vehDrv in driverVehList)
            {
                try
                {
                    motorVeh = vehRefs.FirstOrDefault(x => x.Key == vehDrv.VehRef).Value;
                    garageLocKey = GetGarageLocationsRef(motorVeh);
                    vehDrvLoc.Add(vehDrv.VehRef, (vehDrv.DriverRef, garageLocKey.Key));
                }
                catch { }
            }
            return vehDrvLoc;
        }

        /// <summary>
        /// Matches on Line1 only. With no match, the default pair has a null Key, ToString throws,
        /// and the catch falls back to the first location.
        /// </summary>
        private KeyValuePair<string, Address> GetGarageLocationsRef(Auto veh)
        {
            KeyValuePair<string, Address> garageLocKey;
            try
            {
                var location = locationRefs.FirstOrDefault(x => x.Value.Line1 == veh.GetGarageAddress(client, ho).Line1);
                garageLocKey = new KeyValuePair<string, Address>(location.Key.ToString(), location.Value);
            }
            catch
            {
                garageLocKey = locationRefs.FirstOrDefault();
            }
            return garageLocKey;
        }

        /// <summary>
        /// With formatInteger true the value goes into FormatCurrencyAmt.Amt, and with false into
        /// FormatInteger, so callers pass false for plain counts such as rental limits.
        /// </summary>
        private Limit CreateLimit(string limit, string appliesTo = null, bool formatInteger = true)
        {
            if(formatInteger)
            {
                return new Limit() { FormatCurrencyAmt = new FormatCurrencyAmt { Amt = limit }, LimitAppliesToCd = appliesTo };
            }
            else
            {
                return new Limit() { FormatInteger = limit, LimitAppliesToCd = appliesTo };
            }
        }

        /// <summary>
        /// The deductible always goes in FormatInteger, and the caller chooses the applies-to code.
        /// </summary>
        private Deductible CreateDeductible(string deductible, string appliesTo = "")
        {
            return new Deductible() { FormatInteger = deductible, DeductibleAppliesToCd = appliesTo };
        }

        /// <summary>
        /// Returns true whenever the search itself does not throw, even if no element matched and
        /// respVal is null. Callers therefore check the element with null-conditionals.
        /// </summary>
        private bool TryGetValueFromLocalName(XDocument xmlResp, string localName, out XElement respVal)
        {
            bool tryB = false;
            respVal = null;
            try
            {
                respVal = xmlResp.Descendants().FirstOrDefault(p => p.Name.LocalName == localName);
                tryB = true;
            }
            catch(Exception e)
            {
                Logging.writeLog("Error while trying to find Local Name (" + localName + ") value: " + e.Message, LogFileName);
            }

            return tryB;
        }
    }
}
