/*
 * Builds an ACORD XML sign-on request from client credentials, posts it with RestSharp, and copies
 * stored response text into the quote's coverage and deductible fields. CreateRequestObject gets
 * its tree from CreateSignOnRQ and its helpers, which read the credentials from CLI. It returns
 * the full text for sending and saves a credential-blanked copy to requestFileName.
 * CreateRestRequest puts that text in a POST body whose content type follows GetServiceFormat.
 * GetCurrentCoverages then maps the resp fields onto PQ.
 */
using System;
using System.Xml.Linq;
using System.IO;
using System.Net.Http;
using RestSharp;
using Newtonsoft.Json;
using CyviRix.Automation;

namespace CyviRix
{
    class Service_TemplateNew : ServicePropertyCarrier
    {
        /// <summary>
        /// Raw response text that GetCurrentCoverages reads: the coverage fields pass through
        /// CF.GetNumbersOnly and the deductible fields through DeductibleFormatter.
        /// </summary>
        private string respCovA;
        private string respCovB;
        private string respCovC;
        private string respCovD;
        private string respCovE;
        private string respCovF;
        private string respAOP;
        private string respHurr;
        private string respWindHail;
        private string respLawOrd;
        override public string CarrierName { get { throw new NotImplementedException(); } }
        override public Guid Carrier_Id { get { throw new NotImplementedException(); } }
        override public Guid Endpoint_Id { get { throw new NotImplementedException(); } }

        override protected string GetSubmitURL()
        {
            throw new NotImplementedException();
        }

        public override ServiceFormat GetServiceFormat()
        {
            throw new NotImplementedException();
        }

        public Service_TemplateNew(Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null) : base(C, H, HandsFree, TreeNode) { }

        override protected bool CarrierSpecificTranslator()
        {
            //override this if certain fields are required for a specific carrier and can't be mapped generically to other carriers (like territory)
            return true;
        }

        override protected string CreateRequestObject()
        {
            XDocument requestXML = new XDocument(
                                     new XDeclaration("1.0", "", null),
                                     new XElement("ACORD",
                                       CreateSignOnRQ()));

            // The request is saved to a memory stream and read back, so the returned string is
            // the same text Save produces, declaration included. The copy written to
            // requestFileName has the login id and password emptied.
            XDocument fileXML = new XDocument(requestXML);
            // These lookups rely on the exact element names and nesting that CreateSignOnRQ,
            // CreateCustId and CreateCustPswd build; renaming any of those elements makes Element
            // return null here and throws NullReferenceException.
            XElement fileSignonPswd = fileXML.Root.Element("SignonRq").Element("SignonPswd");
            fileSignonPswd.Element("CustId").Element("CustLoginId").Value = "";
            fileSignonPswd.Element("CustPswd").Element("Pswd").Value = "";
            // The XDocument copy constructor makes a deep copy, so blanking the login id and
            // password here leaves the credentials in requestXML, which is what gets sent.
            fileXML.Save(requestFileName);
            string returnString = String.Empty;
            using (MemoryStream outputStream = new MemoryStream())
            {
                requestXML.Save(outputStream);
                // Save leaves the stream positioned at its end, so without rewinding, ReadToEnd
                // would return an empty string.
                outputStream.Position = 0;
                StreamReader outputReader = new StreamReader(outputStream);
                returnString = outputReader.ReadToEnd();
                outputReader.Close();
            }
            // The creation is logged only when QRGlobals.IsQRMaster is set.
            if (QRGlobals.IsQRMaster) Logging.writeLog(CarrierName + " XML file created:\r\n File Name:  " + requestFileName, LogFileName);
            return returnString;
        }
        override protected string GetToken()
        {
            // No token is fetched; the credentials travel inside the XML SignonPswd element
            // instead.
            return  "";
        }
        protected override RestClient CreateRestClient()
        {
            RestClient client = new RestClient(GetSubmitURL());
            if (GetServiceFormat() == ServiceFormat.XML)
            {
                client.AddHandler("application/xml", () => new RestSharp.Serialization.Json.JsonDeserializer());
            }
            return client;
        }

        override protected RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest request = new RestRequest();
            request.Method = Method.POST;
            // With RequestBody, RestSharp uses the parameter name as the body's content type. XML
            // sends the string as application/xml in UTF-8, and any other format sends it as JSON
            // with a matching Content-Type header.
            if (GetServiceFormat() == ServiceFormat.XML)
            {
                request.AddParameter("application/xml; charset=utf-8", requestObject, ParameterType.RequestBody);
            }
            else
            {
                request.AddHeader("Content-Type", "application/json");
                request.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);
            }

            return request;
        }

        override protected void GetCurrentCoverages()
        {
            // Coverages keep only digits, while the deductibles below use String.Format with a
            // DeductibleFormatter provider so that it can shape each value's text.
            PQ.CoverageA = CF.GetNumbersOnly(respCovA);
            PQ.CoverageB = CF.GetNumbersOnly(respCovB);
            PQ.CoverageC = CF.GetNumbersOnly(respCovC);
            PQ.CoverageD = CF.GetNumbersOnly(respCovD);
            PQ.CoverageE = CF.GetNumbersOnly(respCovE);
            PQ.CoverageF = CF.GetNumbersOnly(respCovF);
            PQ.AllOtherPerils = String.Format(new DeductibleFormatter(), "{0}", respAOP);
            PQ.HurricaneDeductible = String.Format(new DeductibleFormatter(), "{0}", respHurr);
            PQ.WindHailDeductible = String.Format(new DeductibleFormatter(), "{0}", respWindHail);
            PQ.AdditionalLawOrdinance = String.Format(new DeductibleFormatter(), "{0}", respLawOrd);
            // This value comes from the homeowner input, not from the response.
            PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
        }

        override protected void GetDefaults()
        {
            throw new NotImplementedException();
        }

        override protected void ParseForCarrierResults(string rContent)
        {
            throw new NotImplementedException();
        }

        private XElement CreateSignOnRQ()
        {
            // Child order is SignonPswd, ClientDt, CustLangPref, ClientApp. ClientDt is the local
            // time formatted with the current culture's default pattern.
            XElement result = new XElement("SignonRq",
                                new XElement("SignonPswd",
                                    CreateCustId(),
                                    CreateCustPswd()
                                    ),
                                new XElement("ClientDt", DateTime.Now.ToString()),
                                new XElement("CustLangPref", "US-en"),
                                CreateClientApp()
                                    );
            return result;
        }
        private XElement CreateCustId()
        {
            // CustLoginId must keep this name and position because CreateRequestObject looks it up
            // to blank the saved copy.
            XElement result = new XElement("CustId",
                                new XElement("SPName", "com.csc_EEQuickQuoteInqRq"),
                                new XElement("CustPermId", ""),
                                new XElement("CustLoginId", CLI.Username)
                                    );
            return result;
        }
        private XElement CreateCustPswd()
        {
            // The password is placed as plain text, and EncryptionTypeCd is left empty;
            // CreateRequestObject blanks Pswd in the saved copy by this element path.
            XElement result = new XElement("CustPswd",
                                new XElement("EncryptionTypeCd", ""),
                                new XElement("Pswd", CLI.Password)
                                    );
            return result;
        }
        private XElement CreateClientApp()
        {
            // Org and Name are fixed values, and Version is read from the agency settings in
            // QRGlobals each time a request is built.
            XElement result = new XElement("ClientApp",
                                new XElement("Org", "BELMERO"),
                                new XElement("Name", "BELMERO"),
                                new XElement("Version", QRGlobals.agency.BelmeRoVersion));
            return result;
        }
    }
}
