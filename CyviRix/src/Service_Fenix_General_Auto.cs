/*
 * Builds a SOAP 1.2 quote request for a personal auto policy from the client, household, policy,
 * driver and vehicle records, posts it, and turns the XML reply into one or more quote entries.
 * CarrierSpecificTranslator must run before any XML is built: it derives the address, coverage,
 * phone and producer fields and numbers the drivers that the builders read. CreateRequestObject
 * assembles the envelope from the Create* builders, and their argument order also fills the
 * vehicle references that later builders need. PerformWebService posts the text to a separate
 * posting endpoint, with the carrier address in a header, and passes the reply to
 * ParseForCarrierResults. A VIN decode failure makes the whole send repeat once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using RestSharp;

namespace CyviRix
{
    /// <summary>
    /// Holds the state for one quote run. CarrierSpecificTranslator fills the fields below, and the
    /// XML builders and the reply parser read them. requoteVin and vinRequoted carry over between
    /// the two passes of PerformWebService, so one instance should serve one quote.
    /// </summary>
    class Service_Fenix_General_Auto : Automation.ServiceAutoCarrier
    {
        /// <summary>
        /// Policy term in months, 6 or 12 from GetTermLength. It is sent as NumUnits with unit MON
        /// under ContractTerm/DurationPeriod.
        /// </summary>
        private int termLength;
        /// <summary>
        /// Value from GetMonthsOccupied, sent under LengthTimeCurrentAddr/DurationPeriod with unit
        /// MON.
        /// </summary>
        private int monthsOccupied;
        /// <summary>
        /// Selects the staging or production endpoint in GetSubmitURL and the product code in
        /// GetCompanyProduct. The constructor sets it, and it must not change after that, because
        /// both values are written into the request.
        /// </summary>
        private bool stagingEnv = false;
        /// <summary>
        /// Set by ParseForCarrierResults on an "Unable to decode VIN" status. It asks
        /// PerformWebService for one more send.
        /// </summary>
        private bool requoteVin;
        /// <summary>
        /// Set before the repeat send so that only one repeat happens. On the second pass the same
        /// VIN status falls through to a zero quote.
        /// </summary>
        private bool vinRequoted;
        /// <summary>
        /// Filled by GetDefaults. When true, only the originally requested quote is created, and
        /// the additional payment scenarios in the reply are skipped.
        /// </summary>
        private bool noAdditionalQuotes;
        /// <summary>
        /// Filled in CreateCustId while the request is being built, not in
        /// CarrierSpecificTranslator.
        /// </summary>
        private string username;
        /// <summary>
        /// Filled in CreateCustPswd during the build. CreateRequestObject blanks the matching
        /// element in the copy it saves to disk.
        /// </summary>
        private string password;
        private string effectiveDate;
        private string expirationDate;
        private string transactionDate;
        /// <summary>
        /// "1" only for six or more months of continuous cover, otherwise "0". It is sent in the
        /// prior-policy ContractTerm.
        /// </summary>
        private string continuousInd;
        private string prevCoverageliabilityLimits;
        private string paymentMethod;
        private string residenceType;
        private string clientPrimaryPhoneNum;
        private string clientPrimaryPhoneType;
        private string address;
        private string city;
        private string state;
        private string zip;
        /// <summary>
        /// Product code from GetCompanyProduct. It has one value for staging and another for
        /// production.
        /// </summary>
        private string companyProduct;
        private string producerFirst;
        private string producerLast;
        private string producerEmail;
        private string producerPhoneNum;
        private string producerPhoneType;
        private string producerAddress;
        private string producerCity;
        private string producerState;
        private string producerZip;
        /// <summary>
        /// Per-person bodily injury limit in dollars, or the single CSL figure. "0" when there is
        /// no coverage.
        /// </summary>
        private string bodilyInjury;
        /// <summary>
        /// Per-accident bodily injury limit. CreatePersVehs adds BI limits only when this is not
        /// blank.
        /// </summary>
        private string bodilyInjuryAcc;
        /// <summary>
        /// Either "30000" or "0". SetUninsuredMotoristInformation sends every selected UM option as
        /// the same fixed split limit.
        /// </summary>
        private string uninsuredMotorist;
        private string uninsuredMotoristAcc;
        /// <summary>
        /// PIP value for the state in use. For FL it comes from the deductible field, elsewhere
        /// from the coverage field.
        /// </summary>
        private string pipDeductible;
        private string propertyDamage;
        private string medicalPayments;
        #region response objects
        /// <summary>
        /// Client mailing address built once in CarrierSpecificTranslator. It is attached to every
        /// InsuredOrPrincipal block.
        /// </summary>
        private XElement mailingAddress;
        /// <summary>
        /// Parsed reply. It is reset to an empty document on each call to ParseForCarrierResults.
        /// </summary>
        private XDocument xmlResponse;
        #endregion
        /// <summary>
        /// Maps "Drv1", "Drv2", … to drivers in driversList order. These keys are the ids and
        /// DriverRef values used in the XML.
        /// </summary>
        private Dictionary<string, Driver> driverReferences;
        /// <summary>
        /// Maps "Veh1", "Veh2", … to the rated driver's ref and the auto. It is filled only while
        /// CreateDriverVehs is enumerated, so it is empty until the PersPolicy element is built.
        /// </summary>
        private Dictionary<string, (string driverRef, Auto auto)> autoReferences;
        /// <summary>
        /// Distinct garage refs (Gar1 to Gar3) of the vehicles. CreatePersVehs emits nothing when
        /// this set is empty.
        /// </summary>
        private HashSet<string> garageReferences;
        /// <summary>
        /// Static, so it is shared by all instances. It is reassigned on each translation run.
        /// </summary>
        private static List<Address> garageList;

        /// <summary>
        /// The endpoint chosen here also goes into the WS-Addressing To header and the carrierURL
        /// header. A change to stagingEnv after the build would make those disagree with the
        /// product code.
        /// </summary>
        protected override string GetSubmitURL()
        {
			if (stagingEnv) return "https://qa-opas.fenixga.com/ProdWS/svc/BelmeRoRaterService.svc";
			else return "https://opas.fenixga.com/ProdWS/svc/BelmeRoRaterService.svc";
		}

        /// <summary>
        /// Fixed posting endpoint. The request is sent here, not to GetSubmitURL, and the carrier
        /// address travels in a header.
        /// </summary>
        private string GetQRPostURL()
        {
            return "https://post.belmero.com/Home/SendData?carrier=FenixGeneral";
        }

        /// <summary>
        /// Returns true for any non-null response, including HTTP error statuses. PerformWebService
        /// leaves status checks to ParseForStandardErrors.
        /// </summary>
        private bool SendRequestToQRPost(string requestBody, out IRestResponse response)
        {
            bool result = false;
            response = null;
            // The null-coalesce guards only against a null URL. The RestClient is created without
            // a base URL, so the full URL comes from the request.
            var request = CreateURLRestRequest(GetQRPostURL() ?? "", requestBody);
            var client = new RestClient();
            var tempResponse = client.Execute(request);
            if (tempResponse != null)
            {
                response = tempResponse;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Builds a POST with the SOAP body as raw text, the agency id, and the carrier endpoint in
        /// the carrierURL header. QRGlobals.agency must be set before this runs.
        /// </summary>
        private RestRequest CreateURLRestRequest(string url, string requestObject)
        {
            var request = new RestRequest(url);
            request.Method = Method.POST;
            request.AddHeader("Content-Type", "application/soap+xml");
            request.AddHeader("agencyId", QRGlobals.agency.Agency_Id.ToString());
            request.AddHeader("carrierURL", GetSubmitURL());
            request.AddParameter("application/soap+xml", requestObject, ParameterType.RequestBody);
            return request;
        }

        public override Automation.ServiceFormat GetServiceFormat()
        {
            return Automation.ServiceFormat.XML;
        }

        public override string CarrierName { get => "Fenix General"; }
        public override Guid Carrier_Id { get => new Guid("b1507294-926b-444f-a470-afd36e9011ed"); }
        public override Guid Endpoint_Id { get => new Guid("0a933420-9b7a-4ebe-ab40-3475801689c2"); }

        /// <summary>
        /// Starts from the staging argument, then forces staging when the current QR id matches the
        /// configured company ids or one fixed id. A false argument cannot turn staging off in
        /// those cases.
        /// </summary>
        public Service_Fenix_General_Auto(Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, TreeNodeClass TreeNode = null, bool staging = false) : base(C, H, AP, D, A, HandsFree, TreeNode)
        {
            stagingEnv = staging;
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs)) stagingEnv = true;
            if (CF.CheckQRIdMatch("QR369247974301")) stagingEnv = true;
        }

        /// <summary>
        /// Derives every scalar field the XML builders read and returns true in all cases; the try
        /// blocks log their failures and carry on. Order matters: driver refs must exist before
        /// CreateDriverVehs matches primary drivers, and state must be set before GetPIP reads it.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // Added before any quote is made, so every quote and zero quote carries this notice.
            aqMessages = aqMessages + "There are some fields that the carrier requires to be entered on site. This may require some information to be reentered." + Environment.NewLine + Environment.NewLine;

            driverReferences = new Dictionary<string, Driver>();
            autoReferences = new Dictionary<string, (string driverRef, Auto auto)>();
            // Computed from the autos now, so CreatePersVehs can test later whether any garage ref
            // exists.
            garageReferences = GetGarageReferences(autosList);
            // Must run before CreateRequestObject. GetDriverRef and CreatePersDrivers only see
            // drivers registered here.
            PopulateDriverRefs();

            effectiveDate = CF.ConvertDateFromMiddleEndianToBigEndian(autoPolicy.EffectiveDate);
            expirationDate = CF.ConvertDateFromMiddleEndianToBigEndian(autoPolicy.CurrentExpirationDate);
            // Today's date is passed through the same CF conversion as the policy dates, so all
            // three share one format.
            transactionDate = CF.ConvertDateFromMiddleEndianToBigEndian(DateTime.Today.ToShortDateString());
            termLength = GetTermLength(autoPolicy.CurrentPolicyTerm);
            // Passes the raw CurrentlyInsured text. Only the continuous-cover option yields "1".
            continuousInd = GetContinuousInd(autoPolicy.CurrentlyInsured);

            paymentMethod = GetPaymentMethod(autoPolicy.EFT);
            residenceType = GetResidenceType(autoPolicy.ResidenceType);
            monthsOccupied = GetMonthsOccupied(autoPolicy.YearsAtCurrentResidence);

            // The household address is rated only when it is filled and differs from the client's.
            // Otherwise the client's address is used, and the mailing address below is always the
            // client's.
            if (!string.IsNullOrWhiteSpace(ho.Address) && ho.Address != client.Address)
            {
                address = ho.Address;
                city = ho.City;
                state = ho.State;
                zip = ho.Zip;
            }
            else
            {
                address = client.Address;
                city = client.City;
                state = client.State;
                zip = client.Zip;
            }

            SetBodilyInjuryInformation(autoPolicy.BodilyInjury);
            propertyDamage = GetPropertyDamage(autoPolicy.PropertyDamage);
            SetUninsuredMotoristInformation(autoPolicy.UninsuredMotorist);
            medicalPayments = GetMED(autoPolicy.MedicalPayments);

            // Depends on state having been set just above. GetPIP reads the field again to pick
            // its mapping. Example: for FL a PIPDeductible of "500 + Rel" gives "500".
            pipDeductible = GetPIP(state == "FL" ? autoPolicy.PIPDeductible : autoPolicy.PIPCoverge);
            SetPhoneInformation();

            // Built once, then added to both InsuredOrPrincipal blocks. XElement.Add copies an
            // element that already has a parent, so both blocks receive it.
            mailingAddress = CreateAddr("MailingAddress", client.Address, client.City, client.State, client.Zip);

            try
            {
                if (!string.IsNullOrWhiteSpace(QRGlobals.User.Name))
                {
                    // Splits the user name on single spaces. Two parts give first and last, and
                    // three or more give the first and third part. For example "First Middle Last"
                    // gives First and Last, while a one-word name leaves both producer names
                    // unset.
                    string[] names = QRGlobals.User.Name.Split(' ');
                    if (names.Length == 2)
                    {
                        producerFirst = names[0];
                        producerLast = names[1];
                    }
                    else if (names.Length > 2 || names.Length == 3)
                    {
                        producerFirst = names[0];
                        producerLast = names[2];
                    }
                }
                producerEmail = QRGlobals.User.EmailAddress;
                if (!string.IsNullOrWhiteSpace(QRGlobals.User.Phone))
                {
                    // The producer phone is set only when it passes CF.IsValidPhone. Otherwise the
                    // producer PhoneInfo is built from empty values.
                    if (CF.IsValidPhone(QRGlobals.User.Phone))
                    {
                        producerPhoneType = "Phone";
                        producerPhoneNum = CF.PhoneToDashes(QRGlobals.User.Phone);
                    }
                }
                producerAddress = QRGlobals.agency.Address;
                producerCity = QRGlobals.agency.City;
                producerState = QRGlobals.agency.State;
                producerZip = QRGlobals.agency.Zip;
            }
            catch (Exception e)
            {
                Logging.writeLog("Error while getting producer details: " + e.Message, LogFileName);
            }

            // Called after the constructor has settled stagingEnv, so the product code matches the
            // endpoint.
            companyProduct = GetCompanyProduct(stagingEnv);

            try
            {
                // A failure here is only logged. garageList then keeps the value from any earlier
                // run.
                garageList = AutoPolicy.GetGarageLocations(autosList, client, ho);
            }
            catch (Exception e)
            {
                Logging.writeLog("Error while getting the garage list: " + e.Message, LogFileName);
            }

            return true;
        }

        /// <summary>
        /// Builds the SOAP envelope, saves it to requestFileName, reads the file back as the text
        /// to send, then overwrites the file with a copy whose login fields are blanked. The
        /// returned string comes from the first save, so it still holds the credentials.
        /// </summary>
        protected override string CreateRequestObject()
        {
            XNamespace xmlns = "http://www.ACORD.org/standards/PC_Surety/ACORD1.11.0/xml/";
            XNamespace xsd = "http://www.w3.org/2001/XMLSchema";
            XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
            XNamespace soap = "http://www.w3.org/2003/05/soap-envelope";
            XNamespace wsa = "http://www.w3.org/2005/08/addressing";
            XDocument XmlDoc = new XDocument();
            // An empty encoding string is passed, so the saved file's declaration comes from this
            // XDeclaration and the writer's encoding.
            XmlDoc.Declaration = new XDeclaration("1.0", "", null);

            // Declares the soap, ns and a prefixes on the root. Child elements in those namespaces
            // then serialize with prefixes instead of repeating xmlns.
            XElement Envelope = new XElement(soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soap", soap),
                new XAttribute(XNamespace.Xmlns + "ns", xmlns),
                new XAttribute(XNamespace.Xmlns + "a", wsa));
            XmlDoc.Add(Envelope);

            // WS-Addressing header. Action is marked mustUnderstand, and To repeats the endpoint
            // from GetSubmitURL.
            XElement Header = new XElement(soap + "Header",
                new XElement(wsa + "To", GetSubmitURL()),
                new XElement(wsa + "Action", new XAttribute(soap + "mustUnderstand", "1"), "GetQuote"));
            Envelope.Add(Header);

            XElement Body = new XElement(soap + "Body");
            // The builders create elements with no namespace. Building them inside ACORD allows
            // the loop below to move them into the ACORD namespace.
            XElement acord = new XElement(xmlns + "ACORD",
                new XAttribute(XNamespace.Xmlns + "xsd", xsd),
                new XAttribute(XNamespace.Xmlns + "xsi", xsi),
                new XAttribute("xmlns", xmlns),
                CreateSignOnRQ(),
                CreateInsuranceSvcRq());
            // Descendants runs in document order, so a parent is renamed before its children. Each
            // child then copies its parent's namespace and the change cascades down the tree. For
            // example, InsuredOrPrincipal takes ACORD's namespace, and its GeneralPartyInfo takes
            // it in turn.
            foreach (var item in acord.Descendants())
            {
                if (item.Name.NamespaceName == "")
                {
                    item.Attributes("xmlns").Remove();
                    item.Name = item.Parent.Name.Namespace + item.Name.LocalName;
                }
            }
            Body.Add(new XElement(xmlns + "GetQuote", acord));
            Envelope.Add(Body);

            // The file is written first and then read back, so the text sent is exactly the
            // serialized document with its declaration.
            XmlDoc.Save(requestFileName);

            string requestObject = string.Empty;
            using (StreamReader reader = new StreamReader(requestFileName))
            {
                requestObject = reader.ReadToEnd();
                reader.Close();
            }
            // The copy kept on disk has the login fields blanked; the string sent was read above.
            foreach (XElement e in XmlDoc.Descendants().Where(x => x.Name.LocalName == "Pswd" || x.Name.LocalName == "CustLoginId")) e.Value = "";
            // Second save over the same file. Only this blanked version stays on disk.
            XmlDoc.Save(requestFileName);
            // Logs the file name only for a master user, and never the contents.
            if (QRGlobals.IsQRMaster) Logging.writeLog($"{CarrierName} XML file created:\r\n File Name:  " + requestFileName, LogFileName);
            return requestObject;
        }

		protected override string GetToken()
		{
			return "";
		}

        /// <summary>
        /// Registers a JSON deserializer for the SOAP content type on a client aimed straight at
        /// the carrier endpoint.
        /// </summary>
        protected override RestClient CreateRestClient()
        {
            var restClient = new RestClient(GetSubmitURL());
            restClient.AddHandler("application/soap+xml", () => new RestSharp.Serialization.Json.JsonDeserializer());
            return restClient;
        }

        /// <summary>
        /// Body-only POST whose content type carries the SOAP 1.2 action parameter.
        /// </summary>
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            var request = new RestRequest();
            request.Method = Method.POST;
            request.AddParameter("application/soap+xml;charset=UTF-8;action=\"GetQuote\"", requestObject, ParameterType.RequestBody);
            return request;
        }
        /// <summary>
        /// Reads the additional-quotes default. When it is missing or not a boolean, TryParse
        /// leaves noAdditionalQuotes false, so additional scenario quotes are created.
        /// </summary>
        protected override void GetDefaults()
        {
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "FenixGeneralAdditionalQuotes")?.DefaultValue, out noAdditionalQuotes);
        }
        /// <summary>
        /// Builds, logs and sends the request, parses the reply, then writes the API log. Requote
        /// pass: when the parse set requoteVin and no repeat has happened yet, it marks vinRequoted
        /// and calls itself once. The request is rebuilt from the same fields, and the ContainsKey
        /// checks stop duplicate vehicle refs.
        /// </summary>
        protected override void PerformWebService()
        {
            var requestContent = CreateRequestObject();
            Log.RequestBody = requestContent;
            Log.RequestSent = DateTime.UtcNow;
            // A false result means no response object at all. This gives a retry zero quote and
            // skips parsing.
            if (!SendRequestToQRPost(requestContent, out IRestResponse response))
            {
                Logging.writeLog("There was no response returned.", LogFileName);
                CreateZeroQuote("No response from Carrier, please try again shortly.", "", aqMessages);
            }
            else
            {
                LogResponseFile(response.Content);

                // ParseForStandardErrors decides valid. Carrier parsing runs only when it stays
                // true, but the API log is added either way.
                ParseForStandardErrors(response);
                if (valid) ParseForCarrierResults(response.Content);
                QRFrontDoor.QRFrontDoorClient.AddApiLog(Log);

                if (requoteVin && !vinRequoted)
                {
                    vinRequoted = true;
                    PerformWebService();
                }
            }
        }

        /// <summary>
        /// Walks the reply in stages. First it checks StatusDesc for unavailable or failure text,
        /// then MsgStatusCd and MsgStatusDesc for errors (a VIN decode error ends this pass quietly
        /// to allow the repeat). Next it collects ExtendedStatus notes, reads the premium, and
        /// builds the quote URL and number. Last it creates the main quote and one quote per
        /// additional payment scenario. Every exit without a premium produces a zero quote, except
        /// the first VIN decode failure.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            // Starts from an empty document, so a reply that fails to parse leaves lookups that
            // find nothing instead of stale data.
            xmlResponse = new XDocument();
            if (!string.IsNullOrWhiteSpace(rContent))
            {
                try
                {
                    xmlResponse = XDocument.Parse(rContent);
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error while parsing response: " + e.Message, LogFileName);
                    CreateZeroQuote("There was no premium returned at this time, please try again later.", "", aqMessages);

                }

                // TryGetValueFromLocalName returns false when StatusDesc is absent. This covers
                // replies that are not the expected envelope.
                if (!TryGetValueFromLocalName(xmlResponse, "StatusDesc", out string statusDesc))
                {
                    CreateZeroQuote("There was no premium returned at this time, please try again later.", "", aqMessages);
                }
                else
                {
                    // Substring checks are tried in order. Only an exact "Success" goes on to
                    // quote parsing, and any other text falls to the error zero quote at the end.
                    if (statusDesc.Contains("New business is temporarily unavailable. Check back soon."))
                        CreateZeroQuote("New business is temporarily unavailable. Check back soon.", "", aqMessages);
                    else if (statusDesc.Contains("Service unavailable"))
                        CreateZeroQuote("The Service was unavailable, please try again later.", "", aqMessages);
                    else if (statusDesc == "Success")
                    {
                        if (TryGetValueFromLocalName(xmlResponse, "MsgStatusCd", out string msgStatusCd))
                        {
                            bool isErr = false;
                            // SuccessWithInfo is treated as a clean result. Any other message
                            // status with a description is handled as an error.
                            if (msgStatusCd != "SuccessWithInfo")
                            {
                                if (TryGetValueFromLocalName(xmlResponse, "MsgStatusDesc", out string msgStatusDesc))
                                {
                                    isErr = true;
                                    // Adds the contact advice both to this zero quote's text and
                                    // to aqMessages, so later quotes in this run also show it.
                                    if (msgStatusDesc.Contains("No information found for this VIN"))
                                    {
                                        string customMsg = "Please contact your Fenix representative to resolve the VIN error.";
                                        msgStatusDesc = $"{msgStatusDesc} {customMsg} ";
                                        aqMessages = aqMessages + customMsg + Environment.NewLine + Environment.NewLine;

                                    }
                                    // On the first pass this sets requoteVin and returns without a
                                    // quote, so PerformWebService can repeat. On the repeat,
                                    // vinRequoted is true and the zero quote below is created.
                                    if (msgStatusDesc.Contains("Unable to decode VIN"))
                                    {
                                        if (!requoteVin)
                                            requoteVin = true;
                                        if (requoteVin && !vinRequoted)
                                        {
                                            Logging.writeLog(msgStatusDesc ?? "", LogFileName);
                                            return;
                                        }
                                    }
                                    if (isErr)
                                    {
                                        CreateZeroQuote(msgStatusDesc, "", aqMessages);
                                        return;
                                    }
                                }
                            }

                        }

                        try
                        {
                            // Status notes are appended to aqMessages so every quote from this
                            // reply shows them. Failures in this block are swallowed, so a
                            // malformed note never blocks the premium.
                            var extendedStats = xmlResponse.Descendants().Where(p => p.Name.LocalName == "ExtendedStatus").ToList();
                            if (extendedStats != null && extendedStats.Count > 0)
                            {
                                if (extendedStats.Count == 1)
                                {
                                    // With one ExtendedStatus, the first ExtendedStatusDesc found
                                    // under it is used. With several, the loop takes the first
                                    // description under each one.
                                    aqMessages = aqMessages + extendedStats.Descendants().Where(e => e.Name.LocalName == "ExtendedStatusDesc").FirstOrDefault().Value + Environment.NewLine;
                                }
                                else
                                {
                                    foreach (var stat in extendedStats)
                                    {
                                        var statDescList = stat.Descendants().ToList();
                                        foreach (var desc in statDescList)
                                        {
                                            if (desc.Name.LocalName == "ExtendedStatusDesc")
                                            {
                                                aqMessages = aqMessages + desc.Value + Environment.NewLine;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {

                        }

                        string sArr = "";
                        // premium
                        var persPolicy = xmlResponse?.Descendants().Where(p => p.Name.LocalName == "PersPolicy").FirstOrDefault();
                        // Premium is the first Amt under the first CurrentTermAmt of the first
                        // PersPolicy. If any link is missing the result is null, which gives the
                        // zero quote below.
                        sArr = persPolicy?.Descendants().Where(p => p.Name.LocalName == "CurrentTermAmt")
                            .FirstOrDefault()?.Descendants().Where(a => a.Name.LocalName == "Amt")
                            .FirstOrDefault()?.Value;

                        if (string.IsNullOrWhiteSpace(sArr))
                        {
                            CreateZeroQuote("There was no premium returned at this time, please try again later.", "", aqMessages);
                            return;
                        }

                        // main quote url
                        if (!TryGetValueFromLocalName(xmlResponse, "WebsiteURL", out string quoteUrl))
                        {
                            Logging.writeLog("There was no WebsiteURL to retrieve from this quote", LogFileName);
                        }
                        var orignalQuoteUrl = quoteUrl;
                        // will not parse if no WebsiteURL
                        var quoteNumber = "";
                        // Everything after "quoteNumber=" becomes the policy id. For example
                        // ".../Quote?quoteNumber=ABC123" gives "ABC123", and a URL with no marker
                        // or two markers leaves it blank.
                        var str = quoteUrl.Split(new List<string> { "quoteNumber=" }.ToArray(), StringSplitOptions.None);
                        if (str.Length == 2) quoteNumber = str[1];
                        var paymentPlanCd = "";
                        // The pay plan parameter is appended only when the reply carries both a
                        // URL and a PaymentPlanCd. Otherwise the bare URL is kept.
                        if (!string.IsNullOrWhiteSpace(quoteUrl))
                        {
                            paymentPlanCd = GetPaymentPlanCode(persPolicy);
                            if (!string.IsNullOrWhiteSpace(paymentPlanCd)) quoteUrl = GetPaymentPlanURL(quoteUrl, paymentPlanCd);
                        }
                        // extracting coverage info from response
                        var respPersVeh = xmlResponse?.Descendants().Where(p => p.Name.LocalName == "PersVeh").FirstOrDefault();
                        var bodInj = GetLimitByCoverageValue("BI", respPersVeh);
                        var propDam = GetLimitByCoverageValue("PD", respPersVeh);
                        var pip = GetLimitByCoverageValue("PIP", respPersVeh);
                        var medPay = GetLimitByCoverageValue("MED", respPersVeh);
                        var unMot = GetLimitByCoverageValue("UM", respPersVeh);
                        aqMessages = aqMessages + "Fenix may default some coverages that aren't listed. Please check the site and available options for accuracy." + Environment.NewLine + Environment.NewLine;
                        aqMessages += Environment.NewLine + "Fenix will always include these defaults:" + Environment.NewLine;
                        if (!string.IsNullOrWhiteSpace(bodInj)) aqMessages = aqMessages + bodInj + " for BI" + Environment.NewLine;
                        if (!string.IsNullOrWhiteSpace(propDam)) aqMessages = aqMessages + propDam + " for PD" + Environment.NewLine;
                        if (!string.IsNullOrWhiteSpace(pip)) aqMessages = aqMessages + pip + " for PIP" + Environment.NewLine;
                        if (!string.IsNullOrWhiteSpace(medPay)) aqMessages = aqMessages + medPay + " for MED" + Environment.NewLine;
                        if (!string.IsNullOrWhiteSpace(unMot)) aqMessages = aqMessages + unMot + " for UM" + Environment.NewLine;
                        aqMessages = aqMessages + Environment.NewLine + "Fenix will always default to Paperless." + Environment.NewLine;
                        AQ.PremiumText = sArr;
                        AQ.urlQuote = quoteUrl;
                        AQ.PolicyId = quoteNumber;

                        // Saves addDesc and aqMessages before the main quote. Each additional
                        // quote then starts from these values, not from whatever the previous
                        // CreateQuote left behind.
                        var tempAddDesc = addDesc;
                        var tempAqMsg = aqMessages;
                        // The main quote is labelled from the requested term. For example "6
                        // Month" gives "6 Month (Paid In Full), Orignal Requested Quote" followed
                        // by the saved description.
                        addDesc = GetPaymentPlanTranslation(autoPolicy.CurrentPolicyTerm) + ", Orignal Requested Quote" + addDesc;
                        CreateQuote();

                        // The main quote is already created. This only skips the scenario quotes.
                        if (noAdditionalQuotes) return;

                        List<XElement> addQuotedScenarios = new List<XElement>();
                        addQuotedScenarios = xmlResponse?.Descendants()?.Where(p => p.Name.LocalName == "AdditionalQuotedScenario")?.ToList();
                        if (addQuotedScenarios?.Count > 0)
                        {
                            foreach (var scenario in addQuotedScenarios)
                            {
                                // Each scenario takes its premium from the first FullTermAmt/Amt
                                // and its label from its id attribute. Its URL is built from the
                                // URL without the main quote's plan parameter, with its own
                                // PaymentPlanCd added. AQ.PolicyId keeps the main quote number.
                                var sArrAddi = scenario?.Descendants()?.Where(p => p.Name.LocalName == "FullTermAmt")?.FirstOrDefault()?.Descendants()?.Where(a => a.Name.LocalName == "Amt")?.FirstOrDefault()?.Value;
                                var planId = GetAdditionalPaymentScenerioId(scenario);
                                var planCd = GetPaymentPlanCode(scenario);
                                var quoteUrlAddi = GetPaymentPlanURL(orignalQuoteUrl, planCd);
                                // An unknown scenario id translates to an empty label, leaving
                                // only the saved description.
                                addDesc = GetPaymentPlanTranslation(planId) + tempAddDesc;
                                aqMessages = tempAqMsg;
                                AQ.PremiumText = sArrAddi;
                                AQ.urlQuote = quoteUrlAddi;

                                CreateQuote();
                            }
                        }
                    }
                    else
                    {
                        // success is false. like unable to rate
                        CreateZeroQuote("Error: " + statusDesc, "", aqMessages);
                    }
                }
            }
            else
            {
                CreateZeroQuote("There was no premium returned at this time, please try again later.", "", aqMessages);
            }
        }

        /// <summary>
        /// Anything other than the two listed terms, including null, is treated as six months.
        /// </summary>
        private int GetTermLength(string submitted)
        {
            switch (submitted)
            {
                case "6 Month":
                    return 6;
                case "12 Month":
                    return 12;
                default:
                    return 6;
            }
        }

        /// <summary>
        /// Every lapse option and any unknown text give "0". Only six or more months of continuous
        /// cover gives "1".
        /// </summary>
        private string GetContinuousInd(string submitted)
        {
            switch (submitted)
            {
                case "Continuous Insurance - 6+ months":
                    return "1";
                case "Lapse within last 30 days - 7 days or less":
                case "Lapse within last 30 days - 8 to 14 days":
                case "Lapse within last 30 days - 15 to 30 days":
                case "More than 30 days lapse in last 6 months":
                case "No Prior Insurance":
                default:
                    return "0";
            }
        }

        private string GetPaymentMethod(bool eft)
        {
            if (eft)
                return "EFT";
            else
                return "CHECK";
        }

        /// <summary>
        /// Owned homes, condos and mobile homes give OWNED, and the listed renting or living
        /// options give OTHER. Unknown text gives "", which makes ResidenceOwnedRentedCd optional
        /// wherever CreateNodeIfNotBlank is used.
        /// </summary>
        private string GetResidenceType(string submitted)
        {
            switch (submitted)
            {
                case "Home (owned)":
                case "Condo (owned)":
                case "Mobile Home":
                    return "OWNED";
                case "Apartment":
                case "Rental Home/Condo":
                case "Live With Parents":
                case "Other":
                    return "OTHER";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Multiplies the years-at-residence figure by 12. "15+" counts as 15, giving 180, and "2"
        /// gives 24. A zero product, such as from "0", becomes 3.
        /// </summary>
        private int GetMonthsOccupied(string submitted)
        {
            int numMonths = submitted == "15+" ? 15 : CF.ConvertStringToInteger(submitted);
            int numDays = numMonths * 12;
            if (numDays == 0)
                numDays = 3;
            return numDays;
        }

        /// <summary>
        /// Defaults to "5" days per week when no value was entered. Otherwise the text is passed
        /// through as given.
        /// </summary>
        private string GetNumberOfDaysDriven(string submitted)
        {
            string value = "5";
            if (!string.IsNullOrWhiteSpace(submitted))
                value = submitted;
            return value;
        }

        private string IsAutoLeased(string submitted)
        {
            if (submitted == "Leased")
                return "1";
            else
                return "0";
        }

        /// <summary>
        /// "1" whenever the policy lists more than one auto. Every vehicle in the request then
        /// carries the same indicator.
        /// </summary>
        private string GetMultiCarDiscount()
        {
            if (autosList.Count > 1)
                return "1";
            else
                return "0";
        }

        /// <summary>
        /// A vehicle counts as new only for an original owner with less than six months of
        /// ownership.
        /// </summary>
        private string IsNewVehicle(string ownershipLength, bool originalOwner)
        {
            if (originalOwner && ownershipLength == "Less than 6 months")
                return "1";
            else
                return "0";
        }

        /// <summary>
        /// Any device except none or VIN etching counts as anti-theft. Unknown text gives "N".
        /// </summary>
        private string HasAntiTheft(string submitted)
        {
            switch (submitted)
            {
                case "Active":
                case "Alarm Only":
                case "Passive":
                case "Vehicle Recovery System":
                case "Both Active and Passive":
                    return "Y";
                case "None":
                case "VIN# Etching":
                default:
                    return "N";
            }
        }

        /// <summary>
        /// School, pleasure and unknown uses all map to pleasure ("P").
        /// </summary>
        private string GetAutoUseType(string submitted)
        {
            switch (submitted)
            {
                case "Business":
                    return "B";
                case "Farming":
                    return "F";
                case "To Work":
                    return "W";
                case "To School":
                case "Pleasure":
                default:
                    return "P";
            }
        }

        /// <summary>
        /// Matched case-insensitively anywhere in the body style text. For example "SEDAN 4D AWD"
        /// gives "1".
        /// </summary>
        private string Has4WD(string submitted)
        {
            if (submitted.ToUpper().Contains("4WD") || submitted.ToUpper().Contains("AWD"))
                return "1";
            else
                return "0";
        }

        /// <summary>
        /// Only the both-sides airbag text gives BothSides. Every other value, matched or not,
        /// gives FrontSide.
        /// </summary>
        private string GetAirbagType(string submitted)
        {
            if (submitted.ToUpper().Contains("AIRBAG BOTH") || submitted.ToUpper().Contains("AIRBAG BOTH SIDES"))
                return "BothSides";
            else if (submitted.ToUpper().Contains("FRONT SIDE") || submitted.ToUpper().Contains("DRVR SIDE") || submitted.ToUpper().Contains("DRVR AIRBAG"))
                return "FrontSide";
            else
                return "FrontSide";
        }

        /// <summary>
        /// Splits a "per person/per accident" choice into dollar figures, for example "25/50" gives
        /// 25000 and 50000. CSL choices set only bodilyInjury and leave bodilyInjuryAcc as it was,
        /// so CreatePersVehs then sends the BI coverage without limits. Unknown text gives "0" with
        /// no per-accident figure.
        /// </summary>
        private void SetBodilyInjuryInformation(string submitted)
        {
            switch (submitted)
            {
                case "10/20":
                    bodilyInjury = "10000";
                    bodilyInjuryAcc = "20000";
                    break;
                case "15/30":
                    bodilyInjury = "15000";
                    bodilyInjuryAcc = "30000";
                    break;
                case "25/50":
                    bodilyInjury = "25000";
                    bodilyInjuryAcc = "50000";
                    break;
                case "50/100":
                    bodilyInjury = "50000";
                    bodilyInjuryAcc = "100000";
                    break;
                case "100/300":
                    bodilyInjury = "100000";
                    bodilyInjuryAcc = "300000";
                    break;
                case "250/500":
                    bodilyInjury = "250000";
                    bodilyInjuryAcc = "500000";
                    break;
                case "500/500":
                    bodilyInjury = "500000";
                    bodilyInjuryAcc = "500000";
                    break;
                case "50 CSL":
                    bodilyInjury = "50000";
                    break;
                case "100 CSL":
                    bodilyInjury = "100000";
                    break;
                case "300 CSL":
                    bodilyInjury = "300000";
                    break;
                case "500 CSL":
                    bodilyInjury = "500000";
                    break;
                case "0":
                default:
                    bodilyInjury = "0";
                    bodilyInjuryAcc = "";
                    break;
            }
        }

        /// <summary>
        /// Blank, "0" and "No Coverage" give no UM cover and a blank per-accident figure, which
        /// also suppresses UMPD in CreatePersVehs. Any other selection is sent as 30000/60000.
        /// </summary>
        private void SetUninsuredMotoristInformation(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted) || submitted == "0" || submitted == "No Coverage")
            {
                uninsuredMotorist = "0";
                uninsuredMotoristAcc = "";
            }
            else
            {
                uninsuredMotorist = "30000";
                uninsuredMotoristAcc = "60000";
            }
        }

        /// <summary>
        /// Property damage is never sent below 25000. State minimum and lower amounts are raised to
        /// it, higher listed amounts pass through, and unknown text gives 25000.
        /// </summary>
        private string GetPropertyDamage(string submitted)
        {
            switch (submitted)
            {
                case "State Minimum":
                case "10000":
                case "15000":
                case "25000":
                    return "25000";
                case "50000":
                case "100000":
                case "250000":
                case "500000":
                    return submitted;
                default:
                    return "25000";
            }
        }

        /// <summary>
        /// Listed amounts pass through. "None" or unknown text gives "", and CreatePersVehs then
        /// omits the MED coverage entirely.
        /// </summary>
        private string GetMED(string submitted)
        {
            switch (submitted)
            {
                case "None":
                    return "";
                case "500":
                case "1000":
                case "2000":
                case "2500":
                case "5000":
                case "10000":
                case "15000":
                case "25000":
                case "50000":
                case "100000":
                    return submitted;
                default:
                    return "";
            }
        }

        /// <summary>
        /// The branch is chosen by the state field, not by the argument. FL deductibles drop the "+
        /// Rel" suffix, for example "1000 + Rel" gives "1000". Other states accept only the four
        /// listed amounts, and anything else gives "0".
        /// </summary>
        private string GetPIP(string submitted)
        {
            if (state == "FL")
            {
                switch (submitted)
                {
                    case "250":
                    case "250 + Rel":
                        return "250";
                    case "500":
                    case "500 + Rel":
                        return "500";
                    case "1000":
                    case "1000 + Rel":
                        return "1000";
                    case "0":
                    default:
                        return "0";
                }
            }
            else
            {
                switch (submitted)
                {
                    case "2500":
                        return "2500";
                    case "5000":
                        return "5000";
                    case "10000":
                        return "10000";
                    case "25000":
                        return "25000";
                    case "No Coverage":
                    default:
                        return "0";
                }
            }
        }

        /// <summary>
        /// Deductibles are rounded to the carrier's tiers. 50 becomes 100, 200 becomes 250, and
        /// 2500 or 5000 become 1000. No coverage or unknown text gives "0".
        /// </summary>
        private string GetCompCoverage(string submitted)
        {
            switch (submitted)
            {
                case "50":
                case "100":
                    return "100";
                case "200":
                case "250":
                    return "250";
                case "500":
                    return "500";
                case "1000":
                case "2500":
                case "5000":
                    return "1000";
                case "No Coverage":
                case "0":
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Like GetCompCoverage, except that only 1000 maps to 1000. Higher deductibles are not
        /// listed and give "0".
        /// </summary>
        private string GetCollCoverage(string submitted)
        {
            switch (submitted)
            {
                case "50":
                case "100":
                    return "100";
                case "200":
                case "250":
                    return "250";
                case "500":
                    return "500";
                case "1000":
                    return "1000";
                case "No Coverage":
                case "0":
                default:
                    return "0";
            }
        }

        /// <summary>
        /// 25 becomes 50, and 75 through Unlimited become 75. No coverage gives "", which drops the
        /// towing coverage.
        /// </summary>
        private string GetTowingCoverage(string submitted)
        {
            switch (submitted)
            {
                case "25":
                case "50":
                    return "50";
                case "75":
                case "100":
                case "200":
                case "Unlimited":
                    return "75";
                case "No Coverage":
                default:
                    return "";
            }
        }

        /// <summary>
        /// Each selection maps down to the nearest offered pair, for example "30/900" gives 20/600.
        /// An empty per-day value means no rental coverage is sent.
        /// </summary>
        private (string rentalPerDay, string rentalPerOccurance) GetRentalCoverage(string submitted)
        {
            switch (submitted)
            {
                case "20/600":
                case "30/900":
                    return ("20", "600");
                case "40/1200":
                case "50/1500":
                    return ("40", "1200");
                case "No Coverage":
                default:
                    return ("", "");
            }
        }

        /// <summary>
        /// Adds the licensing age in years to the birth date. For example a birth date of
        /// 06/05/1984 and "16" give 06/05/2000. DateTime.Parse throws when the birth date cannot be
        /// parsed.
        /// </summary>
        private string ConvertAgeToDate(string submitted, string driverDob)
        {
            DateTime bday = DateTime.Parse(driverDob); //eg. 06/05/1984       
            int ageFirstLicensed = CF.ConvertStringToInteger(submitted);
            DateTime convertAge = bday.AddYears(ageFirstLicensed);
            return convertAge.ToString("MM/dd/yyyy");
        }

        /// <summary>
        /// Age is whole days divided by 365, truncated. The driver counts as mature at 75 or older.
        /// An unparseable date returns false.
        /// </summary>
        private bool IsMatureDriver(string submitted)
        {
            bool result = false;
            try
            {
                DateTime dob;
                if (!DateTime.TryParse(submitted, out dob)) return result;
                DateTime today = DateTime.Today;
                var duration = today - dob;
                var age = duration.Days / 365;
                if (age >= 75)
                    result = true;
            }
            catch (Exception e)
            {
                Logging.writeLog("Error while trying to parse for date of birth: " + e.Message, LogFileName);
            }
            return result;
        }

        /// <summary>
        /// Only an SR-22 requirement produces a filing code. FR-44 and anything else give "", and
        /// then no FinancialResponsibilityFiling element is built.
        /// </summary>
        private string GetSR22(string submitted)
        {
            switch (submitted)
            {
                case "SR-22 Required":
                    return "SR-22";
                case "FR-44 Required":
                default:
                    return "";
            }
        }

        /// <summary>
        /// Age is the difference in calendar years only. Outside 15 to 22 it appends a notice but
        /// still returns "2". An unparseable date leaves DateTime.MinValue, year 1, which always
        /// triggers the notice.
        /// </summary>
        private string GetGoodStudent(bool newStudent, string birthDate)
        {
            if (!newStudent)
                return "N";
            else
            {
                int currentYear = DateTime.Now.Year;
                DateTime.TryParse(birthDate, out DateTime birthDay);
                int quoteDriverYear = currentYear - birthDay.Year;
                if (quoteDriverYear < 15 || quoteDriverYear > 22) aqMessages = aqMessages + "Good Student discounts are only available for drivers aged between 15 and 22." + Environment.NewLine + Environment.NewLine;
                return "2";
            }
        }

        /// <summary>
        /// Linear scan collecting every Veh key whose rated driver is driverRef. Returns false when
        /// the driver rates no vehicle.
        /// </summary>
        private bool TryGetAutoRefsFromDriverRef(string driverRef, out List<string> autoRefs)
        {
            bool result = false;
            autoRefs = new List<string>();
            if (autoReferences.Count > 0)
            {
                foreach (var autoRefAndDriverRef in autoReferences)
                {
                    if (autoRefAndDriverRef.Value.driverRef == driverRef)
                    {
                        autoRefs.Add(autoRefAndDriverRef.Key);
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// True when autoRef is already a key in autoReferences.
        /// </summary>
        private bool DoesAutoRefMatch(string autoRef)
        {
            bool result = false;
            if (autoReferences.Count > 0)
            {
                foreach (var autoRefKey in autoReferences.Keys)
                {
                    if (autoRefKey == autoRef)
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Accepts either the requested term text or a scenario id from the reply. EFT and non-EFT
        /// ids share a label, and unknown input gives "".
        /// </summary>
        private string GetPaymentPlanTranslation(string submitted)
        {
            switch (submitted)
            {
                case "com.qqonline_1MthEFT":
                case "com.qqonline_1Mth":
                    return "1 Month (Paid In Full)";
                case "com.qqonline_2MthEFT":
                case "com.qqonline_2Mth":
                    return "2 Month (Paid In Full)";
                case "com.qqonline_3MthEFT":
                case "com.qqonline_3Mth":
                    return "3 Month (Paid In Full)";
                case "6 Month":
                case "com.qqonline_6MthEFT":
                    return "6 Month (Paid In Full)";
                case "com.qqonline_6Mth_17_EFT":
                case "com.qqonline_6Mth_17":
                    return "6 Month (17% Down)";
                case "com.qqonline_6Mth_20_EFT":
                case "com.qqonline_6Mth_20":
                    return "6 Month (20% Down)";
                case "com.qqonline_6Mth_33_EFT":
                case "com.qqonline_6Mth_33":
                    return "6 Month (33% Down)";
                case "12 Month":
                    return "12 Month (Paid In Full)";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Maps four plan codes to display labels. Any other code gives "".
        /// </summary>
        private string GetPaymentPlanCodeTranslation(string submitted)
        {
            switch (submitted)
            {
                case "217":
                    return "6 Month (Paid In Full)";
                case "235":
                    return "6 Month (17% Down)";
                case "236":
                    return "6 Month (20% Down)";
                case "219":
                    return "6 Month (33% Down)";
                default:
                    return "";
            }
        }

        /// <summary>
        /// A missing element makes FirstOrDefault return null, and reading Value then throws. That
        /// exception is caught and logged, and the result is false with respVal left as "". Only
        /// the first match in document order is read.
        /// </summary>
        private bool TryGetValueFromLocalName(XDocument xmlResp, string localName, out string respVal)
        {
            bool result = false;
            respVal = ""; 
            try
            {
                respVal = xmlResp.Descendants().Where(p => p.Name.LocalName == localName).FirstOrDefault().Value;
                result = true;
            }
            catch (Exception e)
            {
                Logging.writeLog($"Error while trying to find Local Name ({localName}) value: " + e.Message, LogFileName);
            }
            return result;
        }

        private string GetPaymentPlanCode(XElement planElement)
        {
            return planElement?.Descendants().Where(p => p.Name.LocalName == "PaymentPlanCd").FirstOrDefault()?.Value;
        }

        /// <summary>
        /// Reads the scenario's id attribute by local name, so a namespaced or plain id both match.
        /// </summary>
        private string GetAdditionalPaymentScenerioId(XElement planElement)
        {
            return planElement?.Attributes().Where(a => a.Name.LocalName == "id").FirstOrDefault()?.Value;
        }

        /// <summary>
        /// Returns "" when either part is blank. Callers must accept an empty quote URL for a
        /// scenario without a plan code.
        /// </summary>
        private string GetPaymentPlanURL(string quoteUrl, string paymentPlanCd)
        {
            if (string.IsNullOrWhiteSpace(quoteUrl) || string.IsNullOrWhiteSpace(paymentPlanCd)) return "";
            else return quoteUrl + "&PayPlanSel=" + paymentPlanCd;
        }

        /// <summary>
        /// Yields one DriverVeh per auto as "Veh1", "Veh2", … in autosList order, at full use. As a
        /// side effect it registers each pair in autoReferences, which CreatePersDrivers and
        /// CreatePersVehs read later. The XElement that receives this sequence enumerates it, which
        /// is when the side effect happens.
        /// </summary>
        private IEnumerable<XElement> CreateDriverVehs()
        {
            string vehRef = "Veh1";
            for (int x = 0; x < autosList.Count; x++)
            {
                // An auto whose primary driver matches no registered name gets an empty DriverRef.
                string drvTag = GetDriverRef(autosList[x]);
                vehRef = string.Format("Veh{0}", x + 1);
                if (!autoReferences.ContainsKey(vehRef))
                {
                    autoReferences.Add(vehRef, (drvTag, autosList[x]));
                }
                yield return new XElement("DriverVeh",
                    new XAttribute("DriverRef", drvTag),
                    new XAttribute("VehRef", vehRef),
                    new XElement("UsePct", "100"));
            }
        }

        /// <summary>
        /// Rebuilds each driver's full name as "First Middle Last", or "First Last" without a
        /// middle name. It compares this case-insensitively with auto.PrimaryDriver and returns the
        /// first matching Drv key, or "" when none matches.
        /// </summary>
        private string GetDriverRef(Auto auto)
        {
            foreach (var driverIdAndRef in driverReferences)
            {
                Driver driver = driverIdAndRef.Value;
                string name = driver.NameFirst ?? "";
                if (!string.IsNullOrWhiteSpace(driver.NameMiddle)) name = name + " " + driver.NameMiddle;
                name = name + " " + driver.NameLast;
                if (name.ToUpper() == auto.PrimaryDriver.ToUpper()) return driverIdAndRef.Key;
            }
            return "";
        }

        /// <summary>
        /// Numbers drivers from Drv1 in list order. The ContainsKey check keeps a second call from
        /// throwing on keys already added.
        /// </summary>
        private void PopulateDriverRefs()
        {
            string driverRef = "Drv1";
            for (int x = 0; x < driversList.Count; x++)
            {
                driverRef = string.Format("Drv{0}", x + 1);
                if (!driverReferences.ContainsKey(driverRef)) driverReferences.Add(driverRef, driversList[x]);
            }
        }

        private string GetCompanyProduct(bool staging)
        {
            if (staging)
                return "TXOA";
            else
                return "FFOA";
        }

        /// <summary>
        /// Uses the first filled number in the order home, cell, alternate, typed H, C or W. With
        /// none filled, the client phone fields stay unset.
        /// </summary>
        private void SetPhoneInformation()
        {
            (string type, string num) phone = ("", "");
            // Get most preferred phone number: House > Cell > Work
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber)) phone = ("H", client.PhoneNumber);
            else if (!string.IsNullOrWhiteSpace(client.PhoneCell)) phone = ("C", client.PhoneCell);
            else if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt)) phone = ("W", client.PhoneNumberAlt);
            if (!string.IsNullOrWhiteSpace(phone.num))
            {
                // Spaces are removed after CF.PhoneToDashes, so the stored number is compact.
                clientPrimaryPhoneNum = CF.PhoneToDashes(phone.num).Replace(" ", "");
                clientPrimaryPhoneType = phone.type;
            }
        }

        /// <summary>
        /// Maps violation descriptions to carrier codes. Unknown text gives an empty
        /// AccidentViolationCd.
        /// </summary>
        private string GetDriverViolation(string Submitted)
        {
            switch (Submitted)
            {
                case "Accident - At Fault":
                    return "1";
                case "Accident - Not At Fault":
                    return "2";
                case "Careless/Reckless driving":
                    return "3";
                case "Carpool violation":
                    return "4";
                case "Comprehensive Claim < $1000":
                    return "5";
                case "Comprehensive Claim > $1000":
                    return "6";
                case "Drag Racing":
                    return "7";
                case "Driving Under The Influence":
                    return "8";
                case "Driving With A Suspended/Revoked License":
                    return "9";
                case "Failure To Report Accident":
                    return "10";
                case "Failure to stop for a school bus":
                    return "11";
                case "Failure to Yield":
                    return "12";
                case "Failure to Obey Traffic Device":
                    return "13";
                case "Felony Involving a Motor Vehicle":
                    return "31";
                case "Following Too Closely":
                    return "14";
                case "Improper child restraint":
                    return "15";
                case "Improper Passing":
                    return "16";
                case "Improper Turn":
                    return "17";
                case "Leave Scene of Accident":
                    return "18";
                case "Open Container":
                    return "19";
                case "Other Major Violations":
                    return "20";
                case "Other Minor Violation":
                    return "21";
                case "Seat belt violation":
                    return "22";
                case "Speeding 1 - 5 Over Limit":
                    return "23";
                case "Speeding 6 - 10 Over Limit":
                    return "24";
                case "Speeding 11 - 15 Over Limit":
                    return "25";
                case "Speeding 16 - 20 Over Limit":
                    return "26";
                case "Speeding 21+ Over Limit":
                    return "27";
                case "Unsafe vehicle/equipment":
                    return "28";
                case "Vehicular Manslaughter":
                    return "29";
                case "Wrong way/wrong lane":
                    return "30";
                default:
                    return "";
            }
        }

        private XElement CreateInsuranceSvcRq()
        {
            return new XElement("InsuranceSvcRq",
                CreatePersAutoPolicyQuoteInqRq()
            );
        }

        /// <summary>
        /// Argument order is required. CreatePersPolicy runs its DriverVeh sequence, which fills
        /// autoReferences, before CreatePersAutoLineBusiness builds PersDriver and PersVeh from
        /// that dictionary. Moving the line business earlier would send drivers without vehicle
        /// info and no vehicles.
        /// </summary>
        private XElement CreatePersAutoPolicyQuoteInqRq()
        {
            return new XElement("PersAutoPolicyQuoteInqRq",
                new XElement("TransactionRequestDt", transactionDate),
                new XElement("TransactionEffectiveDt", effectiveDate),
                new XElement("CurCd", "USD"),
                CreateProducer(),
                CreateInsuredOrPrincipal(),
                CreatePersPolicy(),
                CreatePersAutoLineBusiness(),
                CreateLocations(autosList)
            );
        }

        /// <summary>
        /// The producer block has no mailing address. Its phone is present only when
        /// CarrierSpecificTranslator accepted the user's phone.
        /// </summary>
        private XElement CreateProducer()
        {
            return new XElement("Producer",
                CreateGeneralPartyInfo(
                    producerFirst,
                    producerLast,
                    producerAddress,
                    producerCity,
                    producerState,
                    producerZip,
                    producerEmail,
                    null,
                    producerPhoneType,
                    producerPhoneNum
                )
            );
        }

        /// <summary>
        /// Fixed contract number block. Nothing else in this class adds it to the request.
        /// </summary>
        private XElement CreateProducerInfo()
        {
            return new XElement("ProducerInfo",
                new XElement("ContractNumber", "RTRTest1")
            );
        }

        /// <summary>
        /// Called twice per request, once at the top level and once inside PersApplicationInfo.
        /// Both copies share the derived address and phone fields.
        /// </summary>
        private XElement CreateInsuredOrPrincipal()
        {
            return new XElement("InsuredOrPrincipal",
                CreateGeneralPartyInfo(
                client.NameFirst,
                    client.NameLast,
                    address,
                    city,
                    state,
                    zip,
                    client.EmailAddress,
                    mailingAddress,
                    clientPrimaryPhoneType,
                    clientPrimaryPhoneNum
                ),
                CreateInsuredOrPrincipalInfo()
            );
        }

        /// <summary>
        /// Child order follows the schema sequence. CreateDriverVehs must stay before the line
        /// business is built, as noted above.
        /// </summary>
        private XElement CreatePersPolicy()
        {
            return new XElement("PersPolicy",
                new XElement("CompanyProductCd", companyProduct),
                new XElement("LOBCd", "AUTOP"),
                new XElement("ControllingStateProvCd", state),
                CreateContractTermPersPolicy(),
                CreateOtherOrPriorPolicy(),
                CreatePaymentOption(),
                new XElement("PolicyStatusCd", "NBS"),
                CreatePersApplicationInfo(),
                CreateDriverVehs(),
                CreateViolations()
            );
        }

        private XElement CreateContractTermPersPolicy()
        {
            return new XElement("ContractTerm",
                new XElement("EffectiveDt", effectiveDate),
                new XElement("ExpirationDt", expirationDate),
                CreateDurationPeriod(termLength)
            );
        }

        private XElement CreateDurationPeriod(int duration)
        {
            return new XElement("DurationPeriod",
                new XElement("NumUnits", duration),
                new XElement("UnitMeasurementCd", "MON")
            );
        }

        /// <summary>
        /// With no prior insurance or no carrier named, only a transfer indicator of "0" is sent.
        /// Otherwise the prior policy details are sent, with a CSL coverage code that has no limit.
        /// </summary>
        private XElement CreateOtherOrPriorPolicy()
        {
            if (autoPolicy.CurrentlyInsured == "No Prior Insurance" || string.IsNullOrEmpty(autoPolicy.CurrentCarrier))
            {
                return new XElement("OtherOrPriorPolicy",
                    new XElement("PolicyTransferInd", "0")
                );
            }
            else
                return new XElement("OtherOrPriorPolicy",
                    new XElement("PolicyCd", "Prior"),
                    new XElement("LOBCd", "AUTOP"),
                    CreateNodeIfNotBlank("InsurerName", autoPolicy.CurrentCarrier),
                    CreateNodeIfNotBlank("PolicyNumber", autoPolicy.CurrentPolicyID),
                    CreateContractTermPriorPolicy(),
                    CreateCoverage("CSL")
                );
        }

        /// <summary>
        /// The prior expiration date repeats the current policy's expiration, with the continuity
        /// flag from GetContinuousInd.
        /// </summary>
        private XElement CreateContractTermPriorPolicy()
        {
            return new XElement("ContractTerm",
                new XElement("ExpirationDt", CF.ConvertDateFromMiddleEndianToBigEndian(autoPolicy.CurrentExpirationDate)),
                new XElement("ContinuousInd", continuousInd)
            );
        }

        /// <summary>
        /// The plan code is fixed. Only the payment method changes, between EFT and CHECK.
        /// </summary>
        private XElement CreatePaymentOption()
        {
            return new XElement("PaymentOption",
                new XElement("PaymentPlanCd", "MO"),
                new XElement("MethodPaymentCd", paymentMethod)
            );
        }

        /// <summary>
        /// Paperless comes from client.EPolicy, and the residence code is omitted when
        /// GetResidenceType returned "".
        /// </summary>
        private XElement CreatePersApplicationInfo()
        {
            return new XElement("PersApplicationInfo",
                CreateInsuredOrPrincipal(),
                new XElement("Paperless", GetYNFromTrueFalse(client.EPolicy)),
                CreateNodeIfNotBlank("ResidenceOwnedRentedCd", residenceType),
                CreateLengthTimeCurrentAddr()
            );
        }

        private XElement CreateLengthTimeCurrentAddr()
        {
            return new XElement("LengthTimeCurrentAddr",
                CreateDurationPeriod(monthsOccupied)
            );
        }

        /// <summary>
        /// PersDriver elements come before PersVeh elements. Both sequences read the reference
        /// dictionaries filled earlier in the build.
        /// </summary>
        private XElement CreatePersAutoLineBusiness()
        {
            return new XElement("PersAutoLineBusiness",
                new XElement("LOBCd", "AUTOP"),
                CreatePersDrivers(),
                CreatePersVehs()
            );
        }

        /// <summary>
        /// Yields one PersDriver per registered driver, with name, driver info, and one
        /// PersDriverInfo per vehicle it principally drives. A driver with no vehicle gets no
        /// PersDriverInfo.
        /// </summary>
        private IEnumerable<XElement> CreatePersDrivers()
        {
            if (driverReferences.Count > 0)
            {
                foreach (var driverRefKVP in driverReferences)
                {
                    XElement persDrivers = new XElement("PersDriver");
                    string driverRef = driverRefKVP.Key;
                    Driver driver = driverRefKVP.Value;

                    XAttribute driverIdAtt = new XAttribute("id", driverRef);
                    persDrivers.Add(driverIdAtt);
                    persDrivers.Add(CreateBasicGeneralPartyInfo(driver.NameFirst, driver.NameLast));
                    persDrivers.Add(CreateDriverInfo(driver));

                    List<string> autoRefs;
                    if (TryGetAutoRefsFromDriverRef(driverRef, out autoRefs))
                    {
                        foreach (string autoRef in autoRefs)
                        {
                            persDrivers.Add(CreatePersDriverInfo(driver, autoRef));
                        }
                    }

                    yield return persDrivers;
                }
            }
        }

        /// <summary>
        /// Per-driver form of the violation builder. Numbering starts at Vio1 and follows the
        /// driver's list order.
        /// </summary>
        private IEnumerable<XElement> CreateViolations(Driver driver, string driverRef)
        {
            var violations = driver?.DriverViolationsList;
            if (violations != null && violations.Count > 0)
            {
                for (int i = 0; i < violations.Count; i++)
                {
                    string violationRef = string.Format("Vio{0}", i + 1);
                    DriverViolation violation = violations[i];
                    XElement violationElement = new XElement("AccidentViolation",
                        new XAttribute("id", violationRef),
                        new XAttribute("DriverRef", driverRef),
                        new XElement("AccidentViolationCd", GetDriverViolation(violation.Violation)),
                        new XElement("AccidentViolationDt", CF.ConvertDateFromMiddleEndianToBigEndian(violation.ViolationDate))
                    );
                    yield return violationElement;
                }
            }
        }

        /// <summary>
        /// Yields AccidentViolation elements for every driver in Drv order. Numbering restarts at
        /// Vio1 for each driver, so DriverRef tells which driver the violations belong to.
        /// </summary>
        private IEnumerable<XElement> CreateViolations()
        {
            foreach (var driverKVP in driverReferences)
            {
                XElement violationElement = null;
                string driverRef = driverKVP.Key;
                Driver driver = driverKVP.Value;

                var violations = driver?.DriverViolationsList;
                if (violations != null && violations.Count > 0)
                {
                    for (int i = 0; i < violations.Count; i++)
                    {
                        string violationRef = string.Format("Vio{0}", i + 1);
                        DriverViolation violation = violations[i];
                        violationElement = new XElement("AccidentViolation",
                            new XAttribute("id", violationRef),
                            new XAttribute("DriverRef", driverRef),
                            new XElement("AccidentViolationCd", GetDriverViolation(violation.Violation)),
                            new XElement("AccidentViolationDt", CF.ConvertDateFromMiddleEndianToBigEndian(violation.ViolationDate))
                        );
                        yield return violationElement;
                    }
                }
            }
        }

        /// <summary>
        /// Yields one PersVeh per registered vehicle, but only when garages, drivers and vehicles
        /// are all registered; otherwise the line business has no vehicles. Coverage values come
        /// from the policy-wide fields, while comp, collision, towing, rental and UMPD come from
        /// each auto.
        /// </summary>
        private IEnumerable<XElement> CreatePersVehs()
        {
            if (garageReferences.Count > 0 && driverReferences.Count > 0 && autoReferences.Count > 0)
            {
                foreach (var autoKVP in autoReferences)
                {
                    XElement persVehs = new XElement("PersVeh");
                    string autoRef = autoKVP.Key;
                    string driverRef = autoKVP.Value.driverRef;
                    Auto auto = autoKVP.Value.auto;

                    // Attributes
                    string garageRef = GetGarageRef(auto);
                    // The location ref is recomputed from the auto and matches an id emitted by
                    // CreateLocations, because both call GetGarageRef.
                    XAttribute locationRef = new XAttribute("LocationRef", garageRef);
                    XAttribute ratedDriverRef = new XAttribute("RatedDriverRef", driverRef);
                    XAttribute autoRefId = new XAttribute("id", autoRef);

                    persVehs.Add(locationRef, ratedDriverRef, autoRefId);

                    XElement manufacturer = new XElement("Manufacturer", auto.Make);
                    XElement model = new XElement("Model", auto.Model);
                    XElement modelYear = new XElement("ModelYear", auto.Year);
                    XElement vehBodyTypeCd = new XElement("VehBodyTypeCd", auto.BodyStyle);
                    XElement daysDriven = new XElement("NumDaysDrivenPerWeek", GetNumberOfDaysDriven(auto.DaysPerWeek));
                    XElement leased = new XElement("LeasedVehInd", IsAutoLeased(auto.OwnershipStatus));
                    XElement vin = new XElement("VehIdentificationNumber", auto.VIN);
                    XElement altered = new XElement("AlteredInd", "0");
                    XElement antiLockBreak = new XElement("AntiLockBrakeCd", Get01FromYesNo(auto.AntiLockBrakes));
                    XElement vanConversion = new XElement("com.vertafore_VanConversionInd", "0");
                    XElement carpool = new XElement("CarpoolInd", "0");
                    XElement daytimeLight = new XElement("DaytimeRunningLightInd", "0");
                    XElement multiCarDiscount = new XElement("MultiCarDiscountInd", GetMultiCarDiscount());
                    XElement newVehicle = new XElement("NewVehInd", IsNewVehicle(auto.LengthOfOwnership, auto.OriginalOwner));
                    XElement antiTheft = new XElement("AntiTheftDeviceCd", HasAntiTheft(auto.AntiTheft));
                    XElement vehUse = new XElement("VehUseCd", GetAutoUseType(auto.UseType));
                    XElement fourWheelDrive = new XElement("FourWheelDriveInd", Has4WD(auto.BodyStyle));
                    XElement airbagType = new XElement("AirBagTypeCd", GetAirbagType(auto.PassiveRestraints));
                    // DistanceOneWay is built from two CreateNodeIfNotBlank results through
                    // CreateNodeIfBothNotBlank.
                    XElement milesToWork = CreateNodeIfBothNotBlank("DistanceOneWay", CreateNodeIfNotBlank("NumUnits", auto.MilesOneWay), CreateNodeIfNotBlank("UnitMeasurementCd", "SMI"));

                    persVehs.Add(manufacturer, model, modelYear, vehBodyTypeCd, daysDriven, leased, vin, altered, antiLockBreak, vanConversion, carpool, daytimeLight, multiCarDiscount, newVehicle, antiTheft, vehUse, fourWheelDrive, airbagType, milesToWork);

                    // BI always appears. Its limits are added only for split limits, because CSL
                    // and no-coverage choices leave bodilyInjuryAcc blank or unset.
                    XElement coverageBI = CreateCoverage("BI", "Bodily Injury Liability");
                    if (!string.IsNullOrWhiteSpace(bodilyInjuryAcc))
                    {
                        XElement limitBIPerson = CreateLimit(bodilyInjury, "PerPerson");
                        XElement limitBIAcc = CreateLimit(bodilyInjuryAcc, "PerAcc");
                        coverageBI.Add(limitBIPerson, limitBIAcc);
                    }
                    XElement coveragePD = CreateCoverage("PD", "Property Damage");
                    coveragePD.Add(CreateLimit(propertyDamage, "PerAcc"));

                    XElement coverageUM = CreateCoverage("UM", "Uninsured Motorist BI Split Limit");
                    if (!string.IsNullOrWhiteSpace(uninsuredMotoristAcc))
                    {
                        XElement limitUMPerson = CreateLimit(uninsuredMotorist, "PerPerson");
                        XElement limitUMAcc = CreateLimit(uninsuredMotoristAcc, "PerAcc");
                        coverageUM.Add(limitUMPerson, limitUMAcc);
                    }

                    // UMPD is sent only when the auto has a UMPD limit and split UM cover is
                    // selected. Its limit and deductible are fixed, whatever the auto's value.
                    XElement coverageUMPD = null;
                    if (!string.IsNullOrWhiteSpace(auto.UMPDLimit) && !string.IsNullOrWhiteSpace(uninsuredMotoristAcc))
                    {
                        coverageUMPD = CreateCoverage("UMPD");
                        XElement coverageUMPDLimit = CreateLimit("25000", "PerAcc");
                        XElement coverageUMPDDed = CreateDeductible("250");
                        coverageUMPD.Add(coverageUMPDLimit, coverageUMPDDed);
                    }

                    XElement medical = null;
                    if (!string.IsNullOrWhiteSpace(medicalPayments))
                    {
                        medical = CreateCoverage("MED");
                        XElement limitMedicalAcc = CreateLimit(medicalPayments, "PerAcc");
                        medical.Add(limitMedicalAcc);
                    }

                    // PIP is always sent, with "0" when no PIP was chosen.
                    XElement pipDed = CreateCoverage("PIP");
                    XElement pipPerson = CreateLimit(pipDeductible, "PerPerson");
                    pipDed.Add(pipPerson);

                    XElement coverageComp = CreateCoverage("COMP", "Comprehensive Coverage");
                    coverageComp.Add(CreateDeductible(GetCompCoverage(auto.Comprehensive)));

                    XElement coverageColl = CreateCoverage("COLL", "Collision Coverage");
                    coverageColl.Add(CreateDeductible(GetCollCoverage(auto.Collision)));

                    XElement coverageTowing = null;
                    string towing = GetTowingCoverage(auto.Towing);
                    if (!string.IsNullOrWhiteSpace(towing))
                    {
                        coverageTowing = CreateCoverage("TL");
                        coverageTowing.Add(CreateLimit(towing, "PerAcc"));
                    }

                    XElement coverageRental = null;
                    var translatedRental = GetRentalCoverage(auto.Rental);
                    if (!string.IsNullOrWhiteSpace(translatedRental.rentalPerDay))
                    {
                        coverageRental = CreateCoverage("RREIM");
                        coverageRental.Add(CreateLimit(translatedRental.rentalPerDay, "PerDay"));
                        coverageRental.Add(CreateLimit(translatedRental.rentalPerOccurance, "MaxLimit"));
                    }

                    // Coverages left null are skipped by XElement.Add, so MED, UMPD, towing and
                    // rental drop out cleanly.
                    persVehs.Add(coverageBI, coveragePD, coverageUM, coverageUMPD, medical, pipDed, coverageComp, coverageColl, coverageTowing, coverageRental);

                    yield return persVehs;
                }
            }
        }

        /// <summary>
        /// Classifies the garage text by substring: mailing gives Gar1, property gives Gar2, and
        /// anything else gives Gar3. All "other" garages share Gar3, even when their addresses
        /// differ.
        /// </summary>
        private string GetGarageRef(Auto auto)
        {
            string locationRef = "Gar1";
            if (auto.GarageLocation.Contains("Same As The Mailing Address"))
                locationRef = "Gar1";
            else if (auto.GarageLocation.Contains("Same As The Property Address"))
                locationRef = "Gar2";
            else
                locationRef = "Gar3";
            return locationRef;
        }

        /// <summary>
        /// Collects the distinct refs of all autos. The Contains check is redundant with
        /// HashSet.Add but does no harm.
        /// </summary>
        private HashSet<string> GetGarageReferences(List<Auto> autos)
        {
            HashSet<string> result = new HashSet<string>();
            foreach (var auto in autos)
            {
                string garRef = GetGarageRef(auto);
                if (!result.Contains(garRef)) result.Add(garRef);
            }
            return result;
        }

        /// <summary>
        /// Builds one Location per distinct garage ref. The first auto with a given ref supplies
        /// that location's address, and later autos with the same ref are dropped. Each element is
        /// built before the duplicate check.
        /// </summary>
        private IEnumerable<XElement> CreateLocations(List<Auto> autos)
        {
            HashSet<string> existing = new HashSet<string>();
            foreach (var auto in autos)
            {
                string garRef = "Gar1";
                XElement location = new XElement("Location");
                Address add = auto.GetGarageAddress(client, ho);
                garRef = GetGarageRef(auto);
                location.Add(new XAttribute("id", garRef));
                location.Add(CreateAddr("LegalAddr", add.Line1, add.City, add.State, add.Zip));
                if (existing.Add(garRef))
                    yield return location;
            }
        }

        /// <summary>
        /// The occupation length unit is fixed at "ANN" for drivers. The client's PersonInfo sends
        /// no occupation.
        /// </summary>
        private XElement CreateDriverInfo(Driver driver)
        {
            return new XElement("DriverInfo",
                CreatePersonInfo(driver.Gender, CF.ConvertDateFromMiddleEndianToBigEndian(driver.DateOfBirth), driver.MaritalStatus, driver.Occupation, driver.OccupationTitle, driver.OccupationYears, "ANN"),
                CreateLicense(driver)
            );
        }

        /// <summary>
        /// The licensed date is the birth date plus the first-licensed age, and it is converted
        /// again like other dates. The license number is decrypted with Encryption.DecryptIt just
        /// before it is written into the request.
        /// </summary>
        private XElement CreateLicense(Driver driver)
        {
            return new XElement("License",
                new XElement("LicenseTypeCd", "Driver"),
                CreateNodeIfNotBlank("LicenseStatusCd", driver.LicenseStatus),
                CreateNodeIfNotBlank("LicensedDt", CF.ConvertDateFromMiddleEndianToBigEndian(ConvertAgeToDate(driver.AgeFirstLicensed, driver.DateOfBirth))),
                CreateNodeIfNotBlank("LicensePermitNumber", Encryption.DecryptIt(driver.LicenseNumber)),
                CreateNodeIfNotBlank("StateProvCd", driver.LicenseState),
                new XElement("com.vertafore_InternationalInd", Get01FromTrueFalse(driver.LicenseState == "International"))
            );
        }

        /// <summary>
        /// The residence code is sent only for a driver whose first and last names equal the
        /// client's. DriverTypeCd appears only for excluded drivers, and the filing element only
        /// for SR-22.
        /// </summary>
        private XElement CreatePersDriverInfo(Driver driver, string autoRef)
        {
            // checking to see if client is same as the driver for residence type
            string resType = "";
            if (driver.NameFirst == client.NameFirst && driver.NameLast == client.NameLast)
                resType = GetResidenceType(autoPolicy.ResidenceType);

            string driverType = "";
            if (driver.RatedDriver == "Excluded")
                driverType = "Excluded";

            XElement finResponse = null;
            string sr22fr44 = GetSR22(driver.SR22FR44);
            if (!string.IsNullOrWhiteSpace(sr22fr44))
            {
                finResponse = new XElement("FinancialResponsibilityFiling",
                    new XElement("FilingStatusCd", sr22fr44)
                );
            }

            return new XElement("PersDriverInfo",
                new XAttribute("VehPrincipallyDrivenRef", autoRef),
                new XElement("DefensiveDriverCd", GetYNFromTrueFalse(driver.Training)),
                new XElement("DistantStudentInd", Get01FromTrueFalse(driver.StudentOver100MilesAway)),
                new XElement("DriverRelationshipToApplicantCd", driver.Relationship),
                new XElement("DriverTrainingInd", Get01FromTrueFalse(driver.Training)),
                new XElement("GoodStudentCd", GetGoodStudent(driver.GoodStudent, driver.DateOfBirth)),
                new XElement("MatureDriverInd", Get01FromTrueFalse(IsMatureDriver(driver.DateOfBirth))),
                new XElement("ResidentCustodyInd", "0"),
                finResponse,
                CreateNodeIfNotBlank("ResidenceOwnedRentedCd", resType),
                CreateNodeIfNotBlank("DriverTypeCd", driverType)
            );
        }

        /// <summary>
        /// Child order is name, street address, communications, then the optional mailing address.
        /// This order follows the party schema, so new children should respect it.
        /// </summary>
        private XElement CreateGeneralPartyInfo(string firstName, string lastName, string address, string city, string state, string zip, string email, XElement mailingAddress = null, string phoneType = "", string phoneNum = "")
        {
            XElement gpi = new XElement("GeneralPartyInfo",
                CreateNameInfo(lastName, firstName),
                CreateAddr("StreetAddress", address, city, state, zip),
                CreateCommunications(email, phoneType, phoneNum)
            );
            if (mailingAddress != null) gpi.Add(mailingAddress);
            return gpi;
        }

        private XElement CreateBasicGeneralPartyInfo(string firstName, string lastName)
        {
            XElement gpi = new XElement("GeneralPartyInfo",
                CreateNameInfo(lastName, firstName)
            );
            return gpi;
        }

        private XElement CreateNameInfo(string nameLast, string nameFirst)
        {
            return new XElement("NameInfo",
                CreatePersonName(nameLast, nameFirst)
            );
        }

        private XElement CreatePersonName(string nameLast, string nameFirst)
        {
            return new XElement("PersonName",
                new XElement("Surname", nameLast),
                new XElement("GivenName", nameFirst)
            );
        }

        /// <summary>
        /// Address elements are always present, even when a value is null or empty.
        /// </summary>
        private XElement CreateAddr(string addrType, string addr1, string city, string state, string zip)
        {
            return new XElement("Addr",
                new XElement("AddrTypeCd", addrType),
                new XElement("Addr1", addr1),
                new XElement("City", city),
                new XElement("StateProvCd", state),
                new XElement("PostalCode", zip)
            );
        }

        private XElement CreateCommunications(string email, string phoneType = "", string phoneNum = "")
        {
            return new XElement("Communications",
                CreatePhoneInfo(phoneType, phoneNum),
                CreateEmailInfo(email)
            );
        }

        /// <summary>
        /// PhoneInfo is built through CreateEitherNodeIfNotBlank from the type and number parts.
        /// </summary>
        private XElement CreatePhoneInfo(string type, string number)
        {
            return CreateEitherNodeIfNotBlank("PhoneInfo",
                CreateNodeIfNotBlank("PhoneTypeCd", type),
                CreateNodeIfNotBlank("PhoneNumber", number)
            );
        }

        private XElement CreateEmailInfo(string email)
        {
            return new XElement("EmailInfo",
                new XElement("EmailAddr", email)
            );
        }

        /// <summary>
        /// Role is fixed as Insured, with the client's gender, birth date and marital status only.
        /// </summary>
        private XElement CreateInsuredOrPrincipalInfo()
        {
            return new XElement("InsuredOrPrincipalInfo",
                new XElement("InsuredOrPrincipalRoleCd", "Insured"),
                CreatePersonInfo(client.Gender, CF.ConvertDateFromMiddleEndianToBigEndian(client.DateOfBirth), client.MaritalStatus)
            );
        }

        /// <summary>
        /// Gender, birth date and marital status are always written. The occupation parts go
        /// through the if-not-blank helpers.
        /// </summary>
        private XElement CreatePersonInfo(string gender, string birthday, string marital, string occupationDesc = "", string occupationClass = "", string occupationYears = "", string occupationLengthMeasurement = "")
        {
            return new XElement("PersonInfo",
                new XElement("GenderCd", gender),
                new XElement("BirthDt", birthday),
                new XElement("MaritalStatusCd", marital),
                CreateNodeIfNotBlank("OccupationDesc", occupationDesc),
                CreateNodeIfNotBlank("OccupationClassCd", occupationClass),
                CreateEitherNodeIfNotBlank("LengthTimeCurrentOccupation",
                    CreateNodeIfNotBlank("NumUnits", occupationYears),
                    CreateNodeIfNotBlank("UnitMeasurementCd", occupationLengthMeasurement)
                )
            );
        }

        private XElement CreateRqUID(string rqUID)
        {
            return new XElement("RqUID", rqUID);
        }

        /// <summary>
        /// Both parts go through the if-not-blank helpers, and CreateEitherNodeIfNotBlank combines
        /// them into the Coverage element that callers then add limits to.
        /// </summary>
        private XElement CreateCoverage(string cd = "", string desc = "")
        {
            XElement coverageCd = CreateNodeIfNotBlank("CoverageCd", cd);
            XElement coverageDesc = CreateNodeIfNotBlank("CoverageDesc", desc);
            return CreateEitherNodeIfNotBlank("Coverage", coverageCd, coverageDesc);
        }

        /// <summary>
        /// FormatInteger is written as given, so callers pass whole-dollar strings such as "25000".
        /// </summary>
        private XElement CreateLimit(string value, string appliedTo = "")
        {
            return new XElement("Limit",
                new XElement("FormatInteger", value),
                CreateNodeIfNotBlank("LimitAppliesToCd", appliedTo)
            );
        }

        private XElement CreateDeductible(string value, string appliedTo = "")
        {
            return new XElement("Deductible",
                new XElement("FormatInteger", value),
                CreateNodeIfNotBlank("DeductibleAppliesToCd", appliedTo)
            );
        }

        /// <summary>
        /// Finds the first Coverage whose full text contains the code, which can match a longer
        /// code containing it. It takes the first two Limit values as "person/acc", for example
        /// "25000/50000", or one value when only one exists. No match leaves a null list; the
        /// foreach then throws, which is caught, and "" is returned.
        /// </summary>
        private string GetLimitByCoverageValue(string value, XElement respPersVeh)
        {
            string res = "";

            List<XElement> limitElements = new List<XElement>();
            try
            {
                limitElements = respPersVeh?.Descendants()?.Where(p => p.Name.LocalName == "Coverage" && p.Value.Contains(value))?.FirstOrDefault()?.Descendants()?.Where(n => n.Name.LocalName == "Limit")?.ToList(); //fenix starts with 1st limit on respeonse
                string limitPerson = "";
                string limitAcc = "";
                foreach (var limitItem in limitElements)
                {
                    if (string.IsNullOrWhiteSpace(limitPerson))
                    {
                        limitPerson = limitItem?.Value;
                        continue;
                    }
                    if (string.IsNullOrWhiteSpace(limitAcc))
                    {
                        limitAcc = limitItem?.Value;
                    }
                    if (!string.IsNullOrWhiteSpace(limitPerson) && !string.IsNullOrWhiteSpace(limitAcc))
                        break;
                }
                if (!string.IsNullOrWhiteSpace(limitPerson) && !string.IsNullOrWhiteSpace(limitAcc))
                    res = limitPerson + "/" + limitAcc;
                else
                    res = limitPerson ?? "";
            }
            catch (Exception e)
            {
                Logging.writeLog($"Error while trying to get limit by coverage value ({value}): " + e.Message, LogFileName);
            }
            return res;
        }

        /// <summary>
        /// Sign-on block with the login, today's date and client app details. The CustLoginId and
        /// Pswd elements built here are the ones CreateRequestObject blanks in the saved file.
        /// </summary>
        private XElement CreateSignOnRQ()
        {
            return new XElement("SignonRq",
                new XElement("SignonPswd",
                    CreateCustId(),
                    CreateCustPswd()
                ),
                new XElement("ClientDt", CF.ConvertDateFromMiddleEndianToBigEndian(DateTime.Today.ToShortDateString())),
                new XElement("CustLangPref", "US-en"),
                CreateClientApp()
            );
        }

        /// <summary>
        /// Stores the login in username as a side effect, then builds CustId with it.
        /// </summary>
        private XElement CreateCustId()
        {
            username = CLI.Username;

            return new XElement("CustId",
                new XElement("SPName", "belmero.com"),
                new XElement("CustLoginId", username)
            );
        }

        /// <summary>
        /// Stores the password in the password field and writes it into Pswd under an
        /// EncryptionTypeCd of NONE.
        /// </summary>
        private XElement CreateCustPswd()
        {
            password = CLI.Password;

            return new XElement("CustPswd",
                new XElement("EncryptionTypeCd", "NONE"),
                new XElement("Pswd", password)
            );
        }

        /// <summary>
        /// Identifies the calling application. The version comes from QRGlobals.agency, which must
        /// be loaded before the request is built.
        /// </summary>
        private XElement CreateClientApp()
        {
            return new XElement("ClientApp",
                new XElement("Org", "BELMERO"),
                new XElement("Name", "BELMERO"),
                new XElement("Version", QRGlobals.agency.BelmeRoVersion)
            );
        }
    }
}
