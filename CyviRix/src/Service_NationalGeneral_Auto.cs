/*
 * Builds an ACORD XML personal-auto quote inquiry for one carrier and posts it as the raw body of
 * an HTTP POST through RestSharp. GetQuotingLogins loads the login record into CLI, and
 * CarrierSpecificTranslator copies the login, effective date, mailing address, phones and email
 * into fields. CreateRequestObject then assembles SignonRq and InsuranceSvcRq from a chain of
 * Create* builders that read those fields, so the translator has to run first. Builders that
 * return null drop their element, because XElement ignores null content. The posted string is read
 * back from the saved request file.
 */
using AngleSharp.Dom;
using AngleSharp.Html.Parser;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CyviRix.Automation;
using CyviRix.EllaNia;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Management.Instrumentation;
using System.Net.NetworkInformation;

namespace CyviRix
{
    /// <summary>
    /// Uses state it does not declare here (client, ho, autoPolicy, driversList, CLI,
    /// CarrierDefaults, requestFileName, LogFileName), which the builders read.
    /// </summary>
    internal class Service_NationalGeneral_Auto : ServiceAutoCarrier
    {
        string producer;
        string accidentalDeath;
        string diminishingDed;
        private XDocument xmlResponse;
        private string username;
        private string password;
        /// <summary>
        /// Set once per CreateRequestObject call and written into both RqUID elements, so the outer
        /// and inner requests carry the same id.
        /// </summary>
        private string rquid;
        /// <summary>
        /// Set once per request and used for both ClientDt and TransactionRequestDt, so the two
        /// timestamps always match.
        /// </summary>
        private string acordDateTime;
        private string effectiveDate;
        /// <summary>
        /// This field and the next four are set together by CarrierSpecificTranslator, all from the
        /// home record or all from the client, never mixed.
        /// </summary>
        private string generalAddress;
        private string generalCity;
        private string generalState;
        private string generalZip;
        private string generalCounty;
        /// <summary>
        /// homePhone, altPhone and emailAddress decide whether their Communications children exist:
        /// a blank value omits the element.
        /// </summary>
        private string homePhone;
        private string altPhone;
        private string emailAddress;

        public override string CarrierName => "National General";
        public override Guid Carrier_Id => new Guid("a0fee1fc-33b1-11ea-b9f6-000d3a7ae61a");
        public override Guid Endpoint_Id => new Guid("4d1c7e2a-9b63-4f0e-a8d5-6e2b19c4f7a3"); // id not in the tree: a new constant

        /// <summary>
        /// CreateRestClient uses this as the client's base address, and the request adds no
        /// resource path, so the POST goes to this address as given.
        /// </summary>
        protected override string GetSubmitURL()
        {
            return "https://testrates2.nationalgeneral.com/HOVendorWS01/ComparativeRaterService.svc?wsdl";
        }

        public override ServiceFormat GetServiceFormat()
        {
            // XML selects the XML branch in both CreateRestClient and CreateRestRequest.
            return ServiceFormat.XML;
        }

        protected override void GetQuotingLogins()
        {
            // This local hides the emailAddress field; the field is set only in
            // CarrierSpecificTranslator.
            string emailAddress = QRGlobals.User.EmailAddress;
            // In multi-user mode with an agent picked, logins are looked up for that agent instead
            // of the signed-in user.
            if (QRGlobals.MultiUser && QRGlobals.SelectedAgent != null)
                emailAddress = QRGlobals.SelectedAgent;
            // QuotingState is upper-cased for the lookup; a null state stays null through the ?.
            // operator.
            CLI = LoginToolBox.GetCarrierLogins(CarrierName, emailAddress, QuotingState?.ToUpper(), handsFree, "Auto");
        }


        public Service_NationalGeneral_Auto(Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, TreeNodeClass TreeNode = null)
        : base(C, H, AP, D, A, HandsFree, TreeNode)
        {
        }

        /// <summary>
        /// Reads CLI, so the login record must already be loaded; the shown path always returns
        /// true.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {

            username = CLI.Username;
            password = CLI.Password;

            // TransactionEffectiveDt gets this value; it is built from the policy's effective date
            // through the CF helpers.
            effectiveDate = CF.CreateAcordDateTime(CF.DateSetPolicyEffectiveDate(autoPolicy.EffectiveDate, LogFileName), false, true, true, false);

            // The home address is used only when all five parts are non-blank. For example, a home
            // with street, city, state and zip but a blank county falls back to all five client
            // fields.
            if (!string.IsNullOrWhiteSpace(ho.Address) && !string.IsNullOrWhiteSpace(ho.City) && !string.IsNullOrWhiteSpace(ho.State) && !string.IsNullOrWhiteSpace(ho.Zip) && !string.IsNullOrWhiteSpace(ho.County))
            {
                // Address2 is folded into Addr1. With Address "12 Main St" and a blank Address2
                // the joined "12 Main St " is trimmed to "12 Main St".
                generalAddress = (ho.Address + " " + ho.Address2).Trim();
                generalCity = ho.City;
                generalState = ho.State;
                generalZip = ho.Zip;
                generalCounty = ho.County;
            }
            else
            {
                generalAddress = (client.Address + " " + client.Address2).Trim();
                generalCity = client.City;
                generalState = client.State;
                generalZip = client.Zip;
                generalCounty = client.County;
            }

            // Whatever the helper returns is used as is; a blank or whitespace result leaves the
            // matching PhoneInfo out of the request.
            homePhone = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneNumber);
            altPhone = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneNumberAlt);
            emailAddress = CF.GetValidEMail(client.EmailAddress);

            return true;
        }

        /// <summary>
        /// Matches case-insensitively after ToUpper, so "male" and "M" both give "M". Null or any
        /// other value gives "", and GenderCd is still emitted, empty.
        /// </summary>
        private string GetGenderCode(string Submitted)
        {
            if (Submitted == null)
                return "";
            switch (Submitted.ToUpper())
            {
                case "M":
                case "MALE":
                    return "M";
                case "F":
                case "FEMALE":
                    return "F";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Matches exact, case-sensitive text. Anything unmatched, including null or "single" in
        /// lower case, falls to the default "S". Both domestic-partner spellings map to "V".
        /// </summary>
        private string GetMaritalStatusCode(string Submitted)
        {
            switch (Submitted)
            {
                case "Single":
                    return "S";
                case "Married":
                    return "M";
                case "Separated":
                    return "P";
                case "Divorced":
                    return "D";
                case "Widowed":
                    return "W";
                case "Domestic Partner":
                    return "V";
                case "Other":
                    return "O";
                case "Unknown":
                    return "U";
                case "CivilUnionRegisteredDomesticPartner":
                    return "V";
                default:
                    return "S";
            }
        }

        protected override string CreateRequestObject()
        {
            // Fresh id and timestamp are set before the document is built, because the builders
            // below read these two fields.
            rquid = Guid.NewGuid().ToString();
            acordDateTime = CF.CreateAcordDateTime("", false, true, true, false);
            // Element order here fixes the request layout: SignonRq, then InsuranceSvcRq.
            XDocument request = new XDocument
            (
                new XDeclaration("1.0", "", null),
                new XElement("ACORD",
                    CreateSignOnRQ(),
                    CreateInsuranceSvcRq()
                )
            );

            // The request is written to requestFileName first and then read back, so the string
            // returned is the saved text, declaration line included. Anything that changes how the
            // document is saved also changes what gets posted. The file is then saved again with
            // the login fields and the SSN blanked, so only the posted string holds them.
            request.Save(requestFileName);

            string requestData = string.Empty;
            StreamReader sReader = new StreamReader(requestFileName);
            requestData = sReader.ReadToEnd();
            sReader.Close();
            // The copy kept on disk has the login fields and the SSN blanked; the string sent was read above.
            foreach (XElement e in request.Descendants().Where(x => x.Name.LocalName == "Pswd" || x.Name.LocalName == "CustLoginId" || x.Name.LocalName == "TaxId")) e.Value = "";
            request.Save(requestFileName);
            // The file path is logged only on the master install; the file is written either way.
            if (QRGlobals.IsQRMaster)
                Logging.writeLog(CarrierName + " XML file created:\r\n" + " File Name:  " + requestFileName, this.LogFileName);



            return requestData;
        }

        /// <summary>
        /// Carries the login pair, the client timestamp, a fixed language and the application
        /// identity, in that order.
        /// </summary>
        private XElement CreateSignOnRQ()
        {
            XElement SignonRq = new XElement("SignonRq",
                                            new XElement("SignonPswd",
                                                         CreateCustId(),
                                                         CreateCustPswd()
                                            ),
                                            new XElement("ClientDt", acordDateTime),
                                            new XElement("CustLangPref", "en-US"),
                                            CreateClientApp()
                );
            return SignonRq;
        }

        private XElement CreateCustId()
        {
            // CustPermId is sent empty; CustLoginId is one of the names cleared in the copy saved
            // to disk.
            XElement CustId = new XElement("CustId",
                                                new XElement("SPName", "com.zalnetec"),
                                                new XElement("CustPermId", ""),
                                                new XElement("CustLoginId", username)
                );
            return CustId;
        }

        /// <summary>
        /// EncryptionTypeCd is "NONE", so the Pswd element holds the password as stored in the
        /// login record. The saved request file has it blanked (see CreateRequestObject).
        /// </summary>
        private XElement CreateCustPswd()
        {
            XElement CustPswd = new XElement("CustPswd",
                                                new XElement("EncryptionTypeCd", "NONE"),
                                                new XElement("Pswd", password)
                );
            return CustPswd;
        }

        private XElement CreateClientApp()
        {
            // A null version from the agency settings would give an empty Version element rather
            // than an error.
            XElement ClientApp = new XElement("ClientApp",
                                              new XElement("Org", "QuoteRUSH"),
                                              new XElement("Name", "QuoteRUSH"),
                                              new XElement("Version", QRGlobals.agency.QuoteRushVersion)
                );
            return ClientApp;
        }

        private XElement CreateInsuranceSvcRq()
        {
            // Reuses rquid, so this RqUID equals the one in PersAutoPolicyQuoteInqRq.
            XElement InsuranceSvcRq = new XElement("InsuranceSvcRq",
                                                        new XElement("RqUID", rquid),
                                                        new XElement("SPName", "com.zalnetec"),
                                                        CreatePersAutoPolicyQuoteInqRq()
                );
            return InsuranceSvcRq;
        }
        private XElement CreatePersAutoPolicyQuoteInqRq()
        {
            // Holds the dates, currency, the insured block and the policy line, in that order. If
            // CreateInsuredOrPrincipal returns null, the insured block is simply absent.
            XElement PersAutoPolicyQuoteInqRq = new XElement("PersAutoPolicyQuoteInqRq",
                                                                new XElement("RqUID", rquid),
                                                                new XElement("TransactionRequestDt", acordDateTime),
                                                                new XElement("TransactionEffectiveDt", effectiveDate),
                                                                new XElement("CurCd", "USD"),
                                                                CreateInsuredOrPrincipal(),
                                                                CreatePersPolicy()
                );
            return PersAutoPolicyQuoteInqRq;
        }

        private XElement CreateInsuredOrPrincipal()
        {
            // Any exception in the name, tax-id, address or contact builders is caught here. For
            // example, an empty driversList makes CreateTaxIdentity's index throw. The error is
            // logged, and null makes the caller drop InsuredOrPrincipal from the request instead
            // of aborting it.
            try
            {
                return new XElement("InsuredOrPrincipal",
                                    CreateGeneralPartyInfo(),
                                    CreateInsuredOrPrincipalInfo()
                    );
            }
            catch (Exception e)
            {
                Logging.writeLog("Error in CreateInsuredOrPrincipal:  " + e.Message, LogFileName);
            }
            return null;
        }

        /// <summary>
        /// Only the non-co-applicant form carries Addr and Communications; the co-applicant form
        /// holds a name alone.
        /// </summary>
        private XElement CreateGeneralPartyInfo(bool CoApp = false, Driver driver = null)
        {
            if (!CoApp)
                return new XElement("GeneralPartyInfo",
                                    CreateNameInfo(CoApp, driver),
                                    CreateAddr(),
                                    CreateCommunications()
                );
            else
                return new XElement("GeneralPartyInfo",
                                    CreateNameInfo(CoApp, driver)
                );
        }

        /// <summary>
        /// Three cases. A co-applicant gets names with no TaxIdentity. With no driver, the client's
        /// names are paired with the first driver's SSN. A given driver gets that driver's names
        /// and SSN.
        /// </summary>
        private XElement CreateNameInfo(bool CoApp = false, Driver driver = null)
        {
            if (CoApp)
                return new XElement("NameInfo",
                                    new XElement("PersonName",
                                                 new XElement("Surname", client.CoApplicantNameLast),
                                                 new XElement("GivenName", client.CoApplicantNameFirst),
                                                 new XElement("OtherGivenName", client.CoApplicantNameMiddle)
                                    )
                    );
            else if (driver == null)
                return new XElement("NameInfo",
                                    new XElement("PersonName",
                                                 new XElement("Surname", client.NameLast),
                                                 new XElement("GivenName", client.NameFirst),
                                                 new XElement("OtherGivenName", client.NameMiddle)
                                    ),
                                    CreateTaxIdentity()
                    );
            else
                return new XElement("NameInfo",
                                    new XElement("PersonName",
                                                 new XElement("Surname", driver.NameLast),
                                                 new XElement("GivenName", driver.NameFirst),
                                                 new XElement("OtherGivenName", driver.NameMiddle)
                                    ),
                                    CreateTaxIdentity(driver)
                    );
        }

        /// <summary>
        /// With no driver given, driversList[0] is read, so the list must be non-empty. A blank
        /// stored SSN returns null and TaxIdentity is left out.
        /// </summary>
        private XElement CreateTaxIdentity(Driver driver = null)
        {
            string decryptedSSN;
            if (driver == null)
                decryptedSSN = driversList[0].SSN;
            else
                decryptedSSN = driver.SSN;
            if (string.IsNullOrWhiteSpace(decryptedSSN))
                return null;
            // The stored SSN is decrypted before being reduced to digits for TaxId. The saved
            // request file clears TaxId, so only the posted string holds it.
            decryptedSSN = Encryption.DecryptIt(decryptedSSN);
            decryptedSSN = CF.GetNumbersOnly(decryptedSSN);
            return new XElement("TaxIdentity",
                                new XElement("TaxIdTypeCd", "SSN"),
                                new XElement("TaxId", decryptedSSN)
                );

        }

        private XElement CreateCommunications()
        {
            // Null children are skipped, so with no phones and no email this is an empty
            // Communications element.
            return new XElement("Communications",
                                CreateHomePhoneInfo(),
                                CreateAltPhoneNumber(),
                                CreateEmailAddress()
                );
        }

        private XElement CreateEmailAddress()
        {
            if (!string.IsNullOrWhiteSpace(emailAddress))
            {
                return new XElement("EmailInfo",
                                    new XElement("EmailAddr", emailAddress)
                    );
            }
            else
            {
                return null;
            }
        }
        private XElement CreateHomePhoneInfo()
        {
            if (!string.IsNullOrWhiteSpace(homePhone))
            {

                return new XElement("PhoneInfo",
                                    new XElement("PhoneTypeCd", "Phone"),
                                    new XElement("CommunicationUseCd", "Home"),
                                    new XElement("PhoneNumber", homePhone)
                    );
            }
            else
                return null;
        }

        private XElement CreateAltPhoneNumber()
        {
            if (!string.IsNullOrWhiteSpace(altPhone))
            {
                return new XElement("PhoneInfo",
                                                new XElement("PhoneTypeCd", "Phone"),
                                                new XElement("CommunicationUseCd", "Alternate"),
                                                new XElement("PhoneNumber", altPhone)
                                  );
            }
            else
                return null;
        }
        private XElement CreateAddr()
        {
            // Takes the address chosen in CarrierSpecificTranslator, so it cannot mix home and
            // client parts.
            return new XElement("Addr",
                                new XElement("Addr1", generalAddress),
                                new XElement("City", generalCity),
                                new XElement("StateProvCd", generalState),
                                new XElement("PostalCode", generalZip),
                                new XElement("County", generalCounty)
                );
        }

        private XElement CreateInsuredOrPrincipalInfo(bool CoApp = false)
        {
            if (!CoApp)
            {
                // Role "Insured" with the client's gender, birth date and marital status; BirthDt
                // is formatted through CF.CreateAcordDateTime.
                return new XElement("InsuredOrPrincipalInfo",
                                    new XElement("InsuredOrPrincipalRoleCd", "Insured"),
                                    new XElement("PersonInfo",
                                                 new XElement("GenderCd", GetGenderCode(client.Gender)),
                                                 new XElement("BirthDt", CF.CreateAcordDateTime(client.DateOfBirth, true, false, false, false)),
                                                 new XElement("MaritalStatusCd", GetMaritalStatusCode(client.MaritalStatus))
                                    )
                    );
            }
            else //CoApplicant is Present
            {
                // Same shape with role "Coinsured" and the co-applicant's fields.
                return new XElement("InsuredOrPrincipalInfo",
                                    new XElement("InsuredOrPrincipalRoleCd", "Coinsured"),
                                    new XElement("PersonInfo",
                                                 new XElement("GenderCd", GetGenderCode(client.CoApplicantGender)),
                                                 new XElement("BirthDt", CF.CreateAcordDateTime(client.CoApplicantDateOfBirth, true, false, false, false)),
                                                 new XElement("MaritalStatusCd", GetMaritalStatusCode(client.CoApplicantMaritalStatus))
                                    )
                    );
            }
        }

        /// <summary>
        /// Static because it reads no instance state; the line-of-business code is fixed.
        /// </summary>
        private static XElement CreatePersPolicy()
        {
            return new XElement("PersPolicy", new XElement("LOBCd", "AUTOP"));
        }

        /// <summary>
        /// Returns an empty token; the login travels inside SignonRq instead.
        /// </summary>
        protected override string GetToken()
        {
            return "";
        }

        protected override RestClient CreateRestClient()
        {
            // Built on GetSubmitURL, which makes the endpoint the client's base address.
            RestClient _restClient = new RestClient(GetSubmitURL());

            if (GetServiceFormat() == ServiceFormat.XML)
            {
                _restClient.AddHandler("application/xml", () => new RestSharp.Serialization.Json.JsonDeserializer());
            }
            return _restClient;
        }
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest _request = new RestRequest();
            // The request string is sent as the body of a POST.
            _request.Method = Method.POST;

            if (GetServiceFormat() == ServiceFormat.XML)
            {
                // With a RequestBody parameter, RestSharp treats the name as the content type, so
                // the body goes out as XML in UTF-8.
                _request.AddParameter("application/xml; charset=utf-8", requestObject, ParameterType.RequestBody);
            }
            else
            {
                _request.AddHeader("Content-Type", "application/json");
                _request.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);
                
            }

            return _request;
        }

        protected override void GetDefaults()
        {
            // Each default is looked up by exact name; a missing entry leaves the field null
            // through ?. rather than throwing.
            producer = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AutoNationalGeneralProducer")?.DefaultValue;
            accidentalDeath = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AutoNationalGeneralADD")?.DefaultValue;
            diminishingDed = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AutoNationalGeneralDiminishingDed")?.DefaultValue;
        }

        protected override void ParseForCarrierResults(string rContent)
        {
        }
    }
}
