/*
 * Builds an XML lead for the current client and auto policy, saves it to a request file, then
 * posts it to a remote service as form fields and acts on the reply. Export is the entry point. It
 * copies the shared client, policy, driver and vehicle data from QRGlobals into fields, fetches
 * the agency id, sets derived values in Translator, then calls CreateAgencyMatrixXML and
 * PostTheXml. Every builder method writes into one XmlDocument and shares the scratch members
 * Nodes, CurrentNode, NewNode and CurrentRoot. Each builder finds its parent again by path and
 * takes the last match, so sections must be appended in document order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using CyviRix.EllaNia;


namespace CyviRix
{
    /// <summary>
    /// The instance is meant for one export at a time, since Export overwrites every field and the
    /// builders share mutable scratch state.
    /// </summary>
    public class AgencyMatrix
    {
        /// <summary>
        /// Names the log file and the request file, and is passed to logging and the response
        /// check.
        /// </summary>
        public string siteName;
        /// <summary>
        /// The document under construction. Every builder appends to it, so CreateAgencyMatrixXML
        /// must create it before any builder runs.
        /// </summary>
        private XmlDocument xDoc;
        private string xmlRequestFolder;
        /// <summary>
        /// Full path of the saved request. PostTheXml reads this same file back, so the request
        /// that is sent is what was saved to disk.
        /// </summary>
        private string XMLRequestFileName;

        public Client client;
        public HO ho;
        public AutoPolicy autoPolicy;
        /// <summary>
        /// Drivers are written in list order and numbered from 1. That number becomes the driver id
        /// and the vehicle reference.
        /// </summary>
        public List<Driver> driversList;
        /// <summary>
        /// Its count decides the multi-car value, and vehicles are numbered from 1 in list order.
        /// </summary>
        public List<Auto> autosList;
        /// <summary>
        /// Credentials returned by the login lookup in GetAgencyId. Only the AgencyId part is
        /// written into the XML.
        /// </summary>
        public CarrierLoginInfo CLI;
        public FormBelmeRo mainForm;

        /// <summary>
        /// Most of the string properties below are scratch values, overwritten each time a driver,
        /// vehicle or coverage is written. They keep whatever the last call set.
        /// </summary>
        public string DateOfBirth { get; set; }

        public string MaritalStatus { get; set; }
        public string MaritalCd { get; set; }
        public string EducationLevel { get; set; }
        public string Occupation { get; set; }
        public string OcupationCd { get; set; }

        public string NameLast { get; set; }
        public string NameFirst { get; set; }
        public string NameMiddle { get; set; }

        public string CoverageCd { get; set; }
        public string CoverageDesc { get; set; }
        public string Limit { get; set; }

        /// <summary>
        /// Set only after xDoc.Save succeeds in CreateAgencyMatrixXML.
        /// </summary>
        public bool FileSaved { get; set; }

        /// <summary>
        /// Full path of the quote request element, set only when the policy has a nonzero Id.
        /// </summary>
        public string AutoPolicyQuoteRoot { get; set; }
        public string BaseRoot { get; set; }
        /// <summary>
        /// Scratch path reassigned by most builders. Callers that need it after calling another
        /// builder set it again.
        /// </summary>
        public string CurrentRoot { get; set; }

        /// <summary>
        /// Shared parent pointer. AddProducer appends to it directly, so it depends on
        /// AddAutoPolicyQuoteToXML leaving it on the quote request node.
        /// </summary>
        public XmlNode CurrentNode { get; set; }
        public XmlNode NewNode { get; set; }
        public string DefensiveDriverCd { get; set; }
        public string Gender { get; set; }
        public string LimitAppliesTo { get; set; }
        public string Limit2 { get; set; }

        public string LimitAppliesTo2 { get; set; }

        /// <summary>
        /// Result of the latest path query. Builders take Nodes[Nodes.Count - 1], the last match in
        /// document order, which is the element appended most recently under that path.
        /// </summary>
        public XmlNodeList Nodes { get; set; }
        public string Relationship { get; set; }
        public string Leased { get; set; }
        public string AntiLockBrakes { get; set; }
        /// <summary>
        /// "1" or "0", computed once per export and written identically on every vehicle.
        /// </summary>
        public string MultiCarDiscount { get; set; }

        /// <summary>
        /// New GUID per export, set in Translator and written as RqUID of the quote request.
        /// </summary>
        public string rquid { get; private set; }
        public string AntiTheft { get; set; }
        public string VINEtching { get; set; }
        public string UseType { get; set; }
        public string SeatBelts { get; set; }
        public string AirBag { get; set; }
        public string Country { get; set; }
        /// <summary>
        /// Comes from the saved credentials. Export stops when it is blank.
        /// </summary>
        public string AgencyId { get; set; }




        /// <summary>
        /// The order of steps matters: the agency id and Translator's values must exist before the
        /// XML is built, and the file must be saved before it is posted.
        /// </summary>
        public void Export(string Site = "AgencyMatrix_Export")
        {

            // These fields are the copies read by every builder, so they must be set before any
            // XML is built.
            client = QRGlobals.client;
            ho = QRGlobals.ho;
            autoPolicy = QRGlobals.autoPolicy;
            driversList = QRGlobals.DriversList;
            autosList = QRGlobals.AutosList;

            siteName = Site;

            // Each export starts with a fresh log, because the previous log for this site is
            // deleted first.
            var logFilePath = Path.Combine(QRGlobals.LoggingFolder, siteName + ".log");
            if (System.IO.File.Exists(logFilePath)) System.IO.File.Delete(logFilePath);

            // GetAgencyId already shows a message for missing credentials, so a blank id just ends
            // the export quietly here.
            AgencyId = GetAgencyId();

            if (string.IsNullOrWhiteSpace(AgencyId))
                return;

            // Sets rquid, Country and MultiCarDiscount, which the builders write later.
            Translator();

            xmlRequestFolder = Path.Combine(QRGlobals.XMLFileFolder, "Request");

            // For example, site "AgencyMatrix_Export" with last name "A B" and first name "C"
            // gives "AgencyMatrix_Export-A B_C.xml". Removing spaces then turns it into
            // "AgencyMatrix_Export-AB_C.xml". A null name part adds nothing to the string.
            var newFileName = siteName + "-" + client.NameLast + "_" + client.NameFirst + ".xml";
            newFileName = newFileName.Replace(" ", "");

            XMLRequestFileName = Path.Combine(xmlRequestFolder, newFileName);

            // Nothing is posted when the build fails, either because of the name check or because
            // of an exception caught inside it.
            if (CreateAgencyMatrixXML())
            {
                CF.WaitUsingTicks(1);
                // The response text goes to the error check below. The completion message appears
                // only when that check returns false.
                string resultPageText = PostTheXml(XMLRequestFileName);

                if (!PostXML.CheckResponseForErrors(resultPageText, siteName, false))
                {
                    MessageBox.Show("Lead exported to Agency Matrix!\r\n\r\nWithin Agency Matrix, click import on the lead you exported from BelmeRo, review the information and click save to complete the export process.", "Export Complete", MessageBoxButtons.OK);
                }
            }

        }

        /// <summary>
        /// Reads the saved request back, posts it in a POST form body with fields "api_key" and
        /// "xmldata", and returns the response decoded as UTF-8.
        /// </summary>
        private string PostTheXml(string XMLRequestFileName)
        {
            string s = null;

            string apiKey = "YOUR_API_KEY";
            // Loads the file through XmlDocument, so a file that fails to parse throws out of this
            // method before anything is sent.
            string xmlData = GetTextFromXmlFile(XMLRequestFileName);

            // This local client is the web client. It hides the client field inside this block.
            using (var client = new System.Net.WebClient())
            {
                // UploadValues sends these pairs as form fields of the POST.
                var postData = new System.Collections.Specialized.NameValueCollection()
                {
                    { "api_key", apiKey },
                    { "xmldata", xmlData }
                };

                // UploadValues throws on a failed request, and nothing here catches it, so the
                // exception reaches Export's caller.
                var responseData = client.UploadValues("https://agents.agencymatrix.com/bridging/bridge/belmero-bridge.php", "POST", postData);
                s = System.Text.Encoding.UTF8.GetString(responseData);

                // Both checks are plain substring tests on the reply. A duplicate reply shows a
                // warning, and otherwise a reply that mentions the service's host opens that host
                // in the default browser.
                if (s.Contains("DuplicateLead"))
                {
                    MessageBox.Show("Duplicate Lead Detected!!! This Property Address is already in your Agency Matrix system.");
                }
                else if (s.Contains("agents.agencymatrix.com"))
                {
                    System.Diagnostics.Process.Start("https://agents.agencymatrix.com");
                }
            }


            return s;
        }

        /// <summary>
        /// Returns true only when the document was built and saved. Any exception makes it return
        /// false with no message.
        /// </summary>
        private bool CreateAgencyMatrixXML()
        {
            try
            {
                // Both the first and last name must be non-empty. Otherwise the user is told to
                // open a client, and no file is written.
                if (string.IsNullOrEmpty(client.NameFirst) || string.IsNullOrEmpty(client.NameLast))
                {
                    MessageBox.Show("You need to open a Client before Exporting to " + siteName, "Client required");
                    return false;
                }

                // A fresh document each call. The declaration is version 1.0 with no encoding or
                // standalone value, followed by the ACORD root.
                xDoc = new XmlDocument();
                var docNode = xDoc.CreateXmlDeclaration("1.0", null, null);
                xDoc.AppendChild(docNode);
                var acordRootNode = xDoc.CreateElement("ACORD");
                xDoc.AppendChild(acordRootNode);

                AddSignOnToXML("/ACORD");

                // Must come after the sign-on block, because the request sections go in document
                // order.
                AppendXMLWithNewNode("ACORD", "InsuranceSvcRq");

                // With a zero policy Id the file still holds the sign-on block and an empty
                // InsuranceSvcRq. It is saved, reported as success, and still posted.
                if (autoPolicy.Id != 0)
                {
                    AppendXMLWithNewNode("InsuranceSvcRq", "PersAutoPolicyQuoteInqRq");
                    // The path starts with "/", so builders that prefix another "/" produce
                    // "//ACORD/...", an XPath search for that path anywhere in the document.
                    AutoPolicyQuoteRoot = "/ACORD/InsuranceSvcRq/PersAutoPolicyQuoteInqRq";
                    AddAutoPolicyQuoteToXML(AutoPolicyQuoteRoot);
                }

                // Overwrites any earlier request file with the same name.
                xDoc.Save(XMLRequestFileName);
                FileSaved = true;
                Logging.writeLog("File created in directory:\r\n" + XMLRequestFileName, siteName);
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Root is used only to build the path. The two appended elements are located by tag name,
        /// through the last ACORD and the last SignonRq in the document.
        /// </summary>
        private void AddSignOnToXML(string Root)
        {
            AppendXMLWithNewNode("ACORD", "SignonRq");
            AppendXMLWithNewNode("SignonRq", "SignonPswd");
            CurrentRoot = Root + "/SignonRq/SignonPswd";
            // With Root "/ACORD" the query is "//ACORD/SignonRq/SignonPswd", and its last match is
            // the SignonPswd just appended.
            Nodes = xDoc.SelectNodes("/" + CurrentRoot);
            CurrentNode = Nodes[Nodes.Count - 1];
            AddToNewNode(CurrentNode, "SignonRoleCd", "Agent");
        }

        /// <summary>
        /// Writes the request header fields, then the sections in a fixed order: Producer, insured,
        /// auto line, and two Location elements. Later lookups by "last match" depend on this
        /// order.
        /// </summary>
        private void AddAutoPolicyQuoteToXML(string Root)
        {
            try
            {
                BaseRoot = Root;
                Nodes = xDoc.SelectNodes("/" + Root);
                // CurrentNode is left on the quote request node after this line. AddToNewNode
                // takes the node as a parameter and does not change it, so AddProducer can append
                // to it directly.
                CurrentNode = Nodes[Nodes.Count - 1];

                AddToNewNode(CurrentNode, "RqUID", rquid);
                AddToNewNode(CurrentNode, "TransactionRequestDt", CF.ConvertDateFromMiddleEndianToBigEndian(DateTime.Now.ToShortDateString()));
                AddToNewNode(CurrentNode, "TransactionEffectiveDt", CF.ConvertDateFromMiddleEndianToBigEndian(autoPolicy.EffectiveDate));
                AddToNewNode(CurrentNode, "CurCd", "USD");
                // Must run right after the header fields, because it appends Producer to the
                // CurrentNode set above.
                AddProducer(BaseRoot);
                AddInsuredOrPrincipal(BaseRoot, "Insured");
                AddPersAutoLineToXML(BaseRoot);
                AddLocationToXML(BaseRoot);
                AddLocation1ToXML(BaseRoot);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Writes the line-of-business block: fixed LOB code, rate date, policy coverages, then one
        /// PersDriver per driver and one PersVeh per vehicle.
        /// </summary>
        private void AddPersAutoLineToXML(string Root)
        {
            try
            {
                Nodes = xDoc.SelectNodes("/" + Root);
                CurrentNode = Nodes[Nodes.Count - 1];

                NewNode = xDoc.CreateNode(XmlNodeType.Element, "PersAutoLineBusiness", null);
                CurrentNode.AppendChild(NewNode);

                // AddItemToXML finds PersAutoLineBusiness by this path. That element was appended
                // just before, so it is the last match.
                CurrentRoot = Root + "/PersAutoLineBusiness";
                AddItemToXML(CurrentRoot, "LOBCd", "AUTOP");
                AddItemToXML(CurrentRoot, "RateEffectiveDt", CF.ConvertDateFromMiddleEndianToBigEndian(autoPolicy.EffectiveDate));
                AddCoverages(CurrentRoot);

                // Drivers are numbered from 1. The first driver becomes Drv1 and points at Veh1.
                for (int i = 0; i < driversList.Count; i++)
                {
                    AddDriversToXML(Root + "/PersAutoLineBusiness", i + 1, driversList[i]);
                }

                // Set again because the driver builders replace CurrentRoot with their own paths.
                CurrentRoot = Root + "/PersAutoLineBusiness";
                for (int i = 0; i < autosList.Count; i++)
                {
                    AddVehiclesToXML(CurrentRoot, i + 1, autosList[i]);
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Writes the agency as producer. It uses the agency id, name, address and phone from
        /// QRGlobals.agency, and the country set in Translator.
        /// </summary>
        private void AddProducer(string Root)
        {
            try
            {

                // Appends to whatever CurrentNode holds on entry, which AddAutoPolicyQuoteToXML
                // leaves on the quote request.
                NewNode = xDoc.CreateNode(XmlNodeType.Element, "Producer", null);
                CurrentNode.AppendChild(NewNode);

                Nodes = xDoc.SelectNodes("/" + Root + "/Producer");
                CurrentNode = Nodes[Nodes.Count - 1];
                NewNode = xDoc.CreateNode(XmlNodeType.Element, "ItemIdInfo", null);
                // The agency id read by GetAgencyId is the identifier written for the producer.
                AddToNewNode(NewNode, "AgencyId", AgencyId);
                CurrentNode.AppendChild(NewNode);

                NewNode = xDoc.CreateNode(XmlNodeType.Element, "GeneralPartyInfo", null);
                // AppendXMLWithNewNode builds its own element and finds its parent by tag name, so
                // it appends to the last Producer in the document.
                AppendXMLWithNewNode("Producer", "GeneralPartyInfo");

                NewNode = xDoc.CreateNode(XmlNodeType.Element, "NameInfo", null);
                AppendXMLWithNewNode("GeneralPartyInfo", "NameInfo");

                CurrentRoot = Root + "/Producer/GeneralPartyInfo/NameInfo";
                // The agency name goes in as a commercial name (CommlName/CommercialName), not as
                // a person name.
                AddAgencyNameToXML(CurrentRoot);

                CurrentRoot = Root + "/Producer/GeneralPartyInfo";
                // An empty address type makes AddAddrToXML leave out AddrTypeCd for the agency
                // address.
                AddAddrToXML(CurrentRoot, "", QRGlobals.agency.Address, QRGlobals.agency.City, QRGlobals.agency.State, QRGlobals.agency.Zip, Country);

                AppendXMLWithNewNode("GeneralPartyInfo", "Communications");
                CurrentRoot = Root + "/Producer/GeneralPartyInfo/Communications";
                // An empty agency phone leaves the Communications element with no children.
                if (!string.IsNullOrEmpty(QRGlobals.agency.Phone))
                {
                    AddCommunicationsToXML(CurrentRoot, "PhoneInfo", "PhoneInfo0", "Phone", "Business", CF.GetNumbersOnly(QRGlobals.agency.Phone));
                }

                Nodes = xDoc.SelectNodes("/" + Root);
                CurrentNode = Nodes[Nodes.Count - 1];
                NewNode = xDoc.CreateNode(XmlNodeType.Element, "ProducerInfo", null);
                AddToNewNode(NewNode, "PlacingOffice", QRGlobals.agency.AgencyName);
                AddToNewNode(NewNode, "ProducerRoleCd", "AgencyAndProducer");
                CurrentNode.AppendChild(NewNode);

            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in method AddProducer " + ex.Message, siteName);
            }

        }

        /// <summary>
        /// Adds one entry for each non-empty contact value: home phone, alternate phone, cell, then
        /// email. Missing values are skipped.
        /// </summary>
        private void AddCommunications(string Root)
        {
            try
            {

                // The counter goes up only when an entry was written, so the ids passed along have
                // no gaps.
                var id = 1;

                // The home number gets phone type "Phone" and use "Home". The alternate number
                // below gets the same type with use "Business".
                if (!string.IsNullOrEmpty(client.PhoneNumber))
                {
                    AddCommunicationsToXML(Root, "PhoneInfo", "PhoneInfo" + id, "Phone", "Home", CF.GetNumbersOnly(client.PhoneNumber));
                    id += 1;
                }

                if (!string.IsNullOrEmpty(client.PhoneNumberAlt))
                {
                    AddCommunicationsToXML(Root, "PhoneInfo", "PhoneInfo" + id, "Phone", "Business", CF.GetNumbersOnly(client.PhoneNumberAlt));
                    id += 1;
                }

                // The cell number gets phone type "Cell" with use "Home".
                if (!string.IsNullOrEmpty(client.PhoneCell))
                {
                    AddCommunicationsToXML(Root, "PhoneInfo", "PhoneInfo" + id, "Cell", "Home", CF.GetNumbersOnly(client.PhoneCell));
                    id += 1;
                }

                // An empty type makes AddCommunicationsToXML write an EmailAddr element and no
                // PhoneTypeCd.
                if (!string.IsNullOrEmpty(client.EmailAddress))
                {
                    AddCommunicationsToXML(Root, "EmailInfo", "EmailInfo" + id, "", "Home", client.EmailAddress);
                    id += 1;
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in method AddCommunications " + ex.Message, siteName);
            }

        }

        /// <summary>
        /// Writes the insured party: fixed item ids, name, garaging address, client contacts and
        /// role info. Each part is located again by path, and the last match is taken.
        /// </summary>
        private void AddInsuredOrPrincipal(string Root, string ClientType)
        {
            try
            {
                // This local hides the NewNode property inside this method. Nodes created here do
                // not change the property, but the nested builders still do.
                XmlNode NewNode;

                Nodes = xDoc.SelectNodes("/" + Root);
                CurrentNode = Nodes[Nodes.Count - 1];

                NewNode = xDoc.CreateNode(XmlNodeType.Element, "InsuredOrPrincipal", null);
                CurrentNode.AppendChild(NewNode);

                Nodes = xDoc.SelectNodes("/" + Root + "/InsuredOrPrincipal");
                CurrentNode = Nodes[Nodes.Count - 1];
                // The agency and insurer ids here are the fixed text "Drv1", not the agency id.
                NewNode = xDoc.CreateNode(XmlNodeType.Element, "ItemIdInfo", null);
                AddToNewNode(NewNode, "AgencyId", "Drv1");
                AddToNewNode(NewNode, "InsurerId", "Drv1");
                CurrentNode.AppendChild(NewNode);

                Nodes = xDoc.SelectNodes("/" + Root);
                CurrentNode = Nodes[Nodes.Count - 1];
                NewNode = xDoc.CreateNode(XmlNodeType.Element, "GeneralPartyInfo", null);
                // The lookup is by tag name, so GeneralPartyInfo goes under the last
                // InsuredOrPrincipal. NameInfo then goes under this newer GeneralPartyInfo rather
                // than the producer's.
                AppendXMLWithNewNode("InsuredOrPrincipal", "GeneralPartyInfo");

                NewNode = xDoc.CreateNode(XmlNodeType.Element, "NameInfo", null);
                AppendXMLWithNewNode("GeneralPartyInfo", "NameInfo");

                CurrentRoot = Root + "/InsuredOrPrincipal/GeneralPartyInfo/NameInfo";
                // With no driver passed and the type "Insured", the client's own name is used.
                AddPersonNameToXML(CurrentRoot, "Insured");

                CurrentRoot = Root + "/InsuredOrPrincipal/GeneralPartyInfo";
                // The insured's address is written with address type GaragingAddress.
                AddAddrToXML(CurrentRoot, "GaragingAddress", client.Address, client.City, client.State, client.Zip, Country);

                AppendXMLWithNewNode("GeneralPartyInfo", "Communications");
                CurrentRoot = Root + "/InsuredOrPrincipal/GeneralPartyInfo/Communications";
                AddCommunications(CurrentRoot);

                // The role info is built from this path and the type passed in, which
                // AddAutoPolicyQuoteToXML gives as "Insured".
                CurrentRoot = Root + "/InsuredOrPrincipal";
                AddInsuredOrPrincipalInfoToXML(CurrentRoot, ClientType);

                CurrentNode.AppendChild(NewNode);

            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in method AddInsuredOrPrincipal " + ex.Message, siteName);
            }

        }
        /// <summary>
        /// Chooses the name source in this order: the driver when one is passed, else the client
        /// for "Insured", else the co-applicant.
        /// </summary>
        private void AddPersonNameToXML(string RootName, string ClientType, Driver Driver = null)
        {
            try
            {
                Nodes = xDoc.SelectNodes("/" + RootName);
                CurrentNode = Nodes[Nodes.Count - 1];
                NewNode = xDoc.CreateNode(XmlNodeType.Element, "PersonName", null);
                if (Driver != null)
                {
                    // A driver takes priority over ClientType, so AddDriversToXML gets the
                    // driver's own name even though it passes "Driver".
                    NameLast = Driver.NameLast;
                    NameFirst = Driver.NameFirst;
                    NameMiddle = Driver.NameMiddle;
                }
                else if (ClientType == "Insured")
                {
                    NameLast = client.NameLast;
                    NameFirst = client.NameFirst;
                    NameMiddle = client.NameMiddle;
                }
                else
                {
                    NameLast = client.CoApplicantNameLast;
                    NameFirst = client.CoApplicantNameFirst;
                    NameMiddle = client.CoApplicantNameMiddle;
                }

                // Surname and GivenName are written even when empty, because AddToNewNode writes
                // an empty element for null or empty text.
                AddToNewNode(NewNode, "Surname", NameLast);
                AddToNewNode(NewNode, "GivenName", NameFirst);
                // OtherGivenName is written only when a middle name exists.
                if (!string.IsNullOrEmpty(NameMiddle)) AddToNewNode(NewNode, "OtherGivenName", NameMiddle);

                CurrentNode.AppendChild(NewNode);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds CommlName with CommercialName under the last element matching the path. Only
        /// AddProducer calls it.
        /// </summary>
        private void AddAgencyNameToXML(string RootName)
        {
            try
            {
                Nodes = xDoc.SelectNodes("/" + RootName);
                CurrentNode = Nodes[Nodes.Count - 1];
                NewNode = xDoc.CreateNode(XmlNodeType.Element, "CommlName", null);

                AddToNewNode(NewNode, "CommercialName", QRGlobals.agency.AgencyName);

                CurrentNode.AppendChild(NewNode);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds an Addr element under the last match of the path. Every field except the type code
        /// is written, even when empty.
        /// </summary>
        public void AddAddrToXML(string RootName, string AddressType, string Address, string City, string State, string Zip, string Country)
        {
            try
            {
                Nodes = xDoc.SelectNodes("/" + RootName);
                CurrentNode = Nodes[Nodes.Count - 1];
                NewNode = xDoc.CreateNode(XmlNodeType.Element, "Addr", null);

                // AddrTypeCd appears only when a type is given. Insured, driver and location
                // addresses pass "GaragingAddress", and the producer passes an empty string.
                if (!string.IsNullOrEmpty(AddressType)) AddToNewNode(NewNode, "AddrTypeCd", AddressType);
                AddToNewNode(NewNode, "Addr1", Address);
                AddToNewNode(NewNode, "City", City);
                AddToNewNode(NewNode, "StateProvCd", State);
                AddToNewNode(NewNode, "PostalCode", Zip);
                AddToNewNode(NewNode, "CountryCd", Country);
                CurrentNode.AppendChild(NewNode);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds one contact element named by Element. Type decides which children it gets:
        /// "Phone" or "Cell" adds a PhoneTypeCd, and an empty Type marks an email.
        /// </summary>
        public void AddCommunicationsToXML(string RootName, string Element, string Id, string Type, string Use, string Value)
        {
            try
            {
                Nodes = xDoc.SelectNodes("/" + RootName);
                CurrentNode = Nodes[Nodes.Count - 1];
                NewNode = xDoc.CreateNode(XmlNodeType.Element, Element, null);


                // Any other non-empty type gets no PhoneTypeCd, but its value is still written as
                // PhoneNumber.
                if (Type == "Phone" || Type == "Cell") AddToNewNode(NewNode, "PhoneTypeCd", Type);


                AddToNewNode(NewNode, "CommunicationUseCd", Use);

                // For example, Type "" with the value of client.EmailAddress writes an EmailAddr
                // child. Type "Cell" writes PhoneTypeCd "Cell" and a PhoneNumber child.
                string NodeName = "PhoneNumber";
                if (string.IsNullOrEmpty(Type)) NodeName = "EmailAddr";
                AddToNewNode(NewNode, NodeName, Value);


                CurrentNode.AppendChild(NewNode);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds InsuredOrPrincipalInfo with the role code, then the person details beneath it.
        /// </summary>
        public void AddInsuredOrPrincipalInfoToXML(string RootName, string ClientType)
        {
            try
            {
                Nodes = xDoc.SelectNodes("/" + RootName);
                CurrentNode = Nodes[Nodes.Count - 1];
                NewNode = xDoc.CreateNode(XmlNodeType.Element, "InsuredOrPrincipalInfo", null);

                // The role code is the type text passed in, for example "Insured".
                AddToNewNode(NewNode, "InsuredOrPrincipalRoleCd", ClientType);

                CurrentNode.AppendChild(NewNode);

                // Because PersonInfo is found by this path, the role info must already be in the
                // tree, which the append above ensures.
                CurrentRoot = RootName + "/InsuredOrPrincipalInfo";
                AddPersonInfoToXML(CurrentRoot, ClientType);

            }
            catch
            {
            }
        }
        /// <summary>
        /// Fills PersonInfo from the client when the type is "Insured", and from the co-applicant
        /// for any other type. It then writes gender, birth date and, when present, marital and
        /// occupation codes.
        /// </summary>
        private void AddPersonInfoToXML(string Root, string ClientType)
        {
            try
            {
                Nodes = xDoc.SelectNodes("/" + Root);
                CurrentNode = Nodes[Nodes.Count - 1];
                NewNode = xDoc.CreateNode(XmlNodeType.Element, "PersonInfo", null);
                if (ClientType == "Insured")
                {
                    // Only the first character is kept, so "Female" gives "F". An empty gender
                    // leaves Gender as the previous call left it.
                    if (!string.IsNullOrEmpty(client.Gender)) Gender = client.Gender.Substring(0, 1);
                    DateOfBirth = CF.ConvertDateFromMiddleEndianToBigEndian(client.DateOfBirth);
                    MaritalStatus = client.MaritalStatus;
                    EducationLevel = client.EducationLevel;
                    Occupation = client.Occupation;
                }
                else
                {
                    if (!string.IsNullOrEmpty(client.CoApplicantGender)) Gender = client.CoApplicantGender.Substring(0, 1);
                    DateOfBirth = CF.ConvertDateFromMiddleEndianToBigEndian(client.CoApplicantDateOfBirth);
                    MaritalStatus = client.CoApplicantMaritalStatus;
                    EducationLevel = client.CoApplicantEducation;
                    Occupation = client.CoApplicantOccupation;
                }

                CurrentRoot = Root + "/PersonInfo";

                // GenderCd and BirthDt are always written, empty if unset.
                AddToNewNode(NewNode, "GenderCd", Gender);
                AddToNewNode(NewNode, "BirthDt", DateOfBirth);
                // MaritalStatusCd is left out when no status is known.
                if (!string.IsNullOrEmpty(MaritalStatus))
                {
                    // The code is the first letter, so "Married" gives "M". "Separated" is changed
                    // to "P" instead of the "S" the first-letter rule would give.
                    MaritalCd = MaritalStatus.Substring(0, 1);
                    if (MaritalStatus == "Separated") MaritalCd = "P";
                    AddToNewNode(NewNode, "MaritalStatusCd", MaritalCd);
                }
                // Both occupation elements are written only when an occupation is present. The
                // code is looked up from the exact text.
                if (!string.IsNullOrEmpty(Occupation))
                {
                    AddToNewNode(NewNode, "OccupationDesc", Occupation);
                    OcupationCd = SetOccupationCode(Occupation);
                    AddToNewNode(NewNode, "OccupationClassCd", OcupationCd);
                }

                CurrentNode.AppendChild(NewNode);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the policy-level coverages. BI gets a per-person and a per-accident limit when
        /// the value has a slash, and PD gets a single per-occurrence limit.
        /// </summary>
        private void AddCoverages(string Root)
        {
            // No BI element is written when the value is empty or exactly "No Coverage".
            if (!string.IsNullOrEmpty(autoPolicy.BodilyInjury) && autoPolicy.BodilyInjury != "No Coverage")
            {
                CoverageCd = "BI";
                CoverageDesc = "BI";
                string BIValue = autoPolicy.BodilyInjury;

                // A CSL value offers two forms separated by "-or-". For "X CSL -or- 100/300",
                // replacing "-or-" with "*" and splitting gives " 100/300" as the part used below.
                // Without "-or-" the split has one part and the value stays as it was.
                if (BIValue.Contains("CSL"))
                {
                    BIValue = BIValue.Replace("-or-", "*");
                    string[] tmpArray3 = BIValue.Split('*');
                    if (tmpArray3.Length > 1) BIValue = tmpArray3[1];
                }

                // For "100/300" the part before the slash becomes the per-person limit and the
                // part after becomes the per-accident limit. A value with no slash writes no BI
                // coverage at all.
                string[] tmpArray2 = BIValue.Split('/');
                if (tmpArray2.Length > 1)
                {
                    Limit = CF.GetNumbersOnly(tmpArray2[0]);
                    LimitAppliesTo = "PerPerson";
                    Limit2 = CF.GetNumbersOnly(tmpArray2[1]);
                    LimitAppliesTo2 = "PerAcc";
                    AddCoverageToXML(Root, CoverageCd, CoverageDesc, Limit, LimitAppliesTo, Limit2, LimitAppliesTo2);
                }
            }

            // PD is written whenever the value is non-empty. Its limit is the raw text, with one
            // applies-to code.
            if (!string.IsNullOrEmpty(autoPolicy.PropertyDamage))
            {
                CoverageCd = "PD";
                CoverageDesc = "PD";
                Limit = autoPolicy.PropertyDamage;
                LimitAppliesTo = "PDEachOcc";
                AddCoverageToXML(Root, CoverageCd, CoverageDesc, Limit, LimitAppliesTo);
            }
        }

        /// <summary>
        /// Adds a Coverage element, then its limits and a CreditOrSurcharge. Each is appended to
        /// the last Coverage in the document, which is the one just created.
        /// </summary>
        private void AddCoverageToXML(string Root, string CoverageCd, string CoverageDesc, string Limit, string LimitAppliesTo, string Limit2 = "", string LimitAppliesTo2 = "")
        {
            try
            {
                Nodes = xDoc.SelectNodes("/" + Root);
                CurrentNode = Nodes[Nodes.Count - 1];
                NewNode = xDoc.CreateNode(XmlNodeType.Element, "Coverage", null);
                // CoverageCd is always written, while CoverageDesc is left out when empty.
                AddToNewNode(NewNode, "CoverageCd", CoverageCd);

                if (!string.IsNullOrEmpty(CoverageDesc)) AddToNewNode(NewNode, "CoverageDesc", CoverageDesc);

                CurrentNode.AppendChild(NewNode);

                // The limit paths select the last Coverage under Root. This is correct only
                // because the Coverage element was appended just above.
                if (!string.IsNullOrEmpty(Limit)) AddLimitToXML(Root + "/Coverage", Limit, LimitAppliesTo);

                // The second limit needs both a value and an applies-to code. Collision and
                // comprehensive pass neither, so they get one limit at most.
                if (!string.IsNullOrEmpty(Limit2) && !string.IsNullOrEmpty(LimitAppliesTo2)) AddLimitToXML(Root + "/Coverage", Limit2, LimitAppliesTo2);

                AddCreditOrSurchargeToXML(Root + "/Coverage", CoverageCd);


            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds one Limit element. LimitBasisCd is always "Incl", and ValuationCd "G" with
        /// LimitAppliesToCd is added only when an applies-to code is given.
        /// </summary>
        private void AddLimitToXML(string Root, string Limit, string LimitAppliesTo)
        {
            try
            {
                Nodes = xDoc.SelectNodes("/" + Root);
                CurrentNode = Nodes[Nodes.Count - 1];
                NewNode = xDoc.CreateNode(XmlNodeType.Element, "Limit", null);
                // The limit text is written as given, with no check that it is an integer.
                AddToNewNode(NewNode, "FormatInteger", Limit);
                AddToNewNode(NewNode, "LimitBasisCd", "Incl");

                if (!string.IsNullOrEmpty(LimitAppliesTo))
                {
                    // For PD this writes ValuationCd "G" with LimitAppliesToCd "PDEachOcc". For
                    // collision, which has no applies-to code, both are left out.
                    AddToNewNode(NewNode, "ValuationCd", "G");
                    AddToNewNode(NewNode, "LimitAppliesToCd", LimitAppliesTo);
                }

                CurrentNode.AppendChild(NewNode);

            }
            catch
            {
            }
        }

        private void AddCreditOrSurchargeToXML(string Root, string CoverageCd)
        {
            try
            {
                Nodes = xDoc.SelectNodes("/" + Root);
                CurrentNode = Nodes[Nodes.Count - 1];
                NewNode = xDoc.CreateNode(XmlNodeType.Element, "CreditOrSurcharge", null);
                AddToNewNode(NewNode, "CreditOrSurcharge", CoverageCd);
                CurrentNode.AppendChild(NewNode);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes one PersDriver. Index is its 1-based position, which gives the id "Drv"+Index and
        /// the vehicle reference "Veh"+Index.
        /// </summary>
        private void AddDriversToXML(string Root, int Index, Driver Driver)
        {
            try
            {
                Nodes = xDoc.SelectNodes("/" + Root);
                CurrentNode = Nodes[Nodes.Count - 1];
                NewNode = xDoc.CreateNode(XmlNodeType.Element, "PersDriver", null);
                XmlAttribute att = xDoc.CreateAttribute("id");
                // For example, the second driver gets id "Drv2", ItemIdInfo values "DRV2", and
                // VehPrincipallyDrivenRef "Veh2".
                att.Value = "Drv" + Index;
                NewNode.Attributes.Append(att);
                CurrentNode.AppendChild(NewNode);

                Nodes = xDoc.SelectNodes("/" + Root + "/PersDriver");
                CurrentNode = Nodes[Nodes.Count - 1];
                NewNode = xDoc.CreateNode(XmlNodeType.Element, "ItemIdInfo", null);
                AddToNewNode(NewNode, "AgencyId", "DRV" + Index);
                AddToNewNode(NewNode, "InsurerId", "DRV" + Index);
                CurrentNode.AppendChild(NewNode);

                NewNode = xDoc.CreateNode(XmlNodeType.Element, "GeneralPartyInfo", null);
                // Found by tag name, so GeneralPartyInfo goes under the last PersDriver, which is
                // this one since drivers are appended in order.
                AppendXMLWithNewNode("PersDriver", "GeneralPartyInfo");


                NewNode = xDoc.CreateNode(XmlNodeType.Element, "NameInfo", null);
                AppendXMLWithNewNode("GeneralPartyInfo", "NameInfo");

                CurrentRoot = Root + "/PersDriver/GeneralPartyInfo/NameInfo";
                // Passing the driver makes AddPersonNameToXML use the driver's name rather than
                // the client's.
                AddPersonNameToXML(CurrentRoot, "Driver", Driver);

                CurrentRoot = Root + "/PersDriver/GeneralPartyInfo";
                // Every driver is written with the client's garaging address and, below, the
                // client's contact details.
                AddAddrToXML(CurrentRoot, "GaragingAddress", client.Address, client.City, client.State, client.Zip, Country);

                AppendXMLWithNewNode("GeneralPartyInfo", "Communications");
                CurrentRoot = Root + "/PersDriver/GeneralPartyInfo/Communications";
                AddCommunications(CurrentRoot);

                // Set again because the builders above replaced CurrentRoot with their own paths.
                CurrentRoot = Root + "/PersDriver";

                Nodes = xDoc.SelectNodes("/" + CurrentRoot);
                CurrentNode = Nodes[Nodes.Count - 1];
                NewNode = xDoc.CreateNode(XmlNodeType.Element, "PersDriverInfo", null);



                att = xDoc.CreateAttribute("VehPrincipallyDrivenRef");
                // Drivers and vehicles are paired by list position, so driver N references the
                // vehicle written with id "Veh"+N.
                att.Value = "Veh" + Index;
                NewNode.Attributes.Append(att);
                CurrentNode.AppendChild(NewNode);


                // DefensiveDriverCd is "Y" or "N". DriverTrainingInd below reuses the same value.
                DefensiveDriverCd = GetDefensiveDriverCd(Driver.DefensiveDriverCourseDate);
                AddToNewNode(NewNode, "DefensiveDriverCd", DefensiveDriverCd);

                // Known relationship labels become short codes, and any other text is written
                // unchanged.
                Relationship = GetRelationship(Driver.Relationship);
                AddToNewNode(NewNode, "DriverRelationshipToApplicantCd", Relationship);
                AddToNewNode(NewNode, "DriverTrainingInd", DefensiveDriverCd);
                // DriverTypeCd and RestrictedInd are fixed values for every driver.
                AddToNewNode(NewNode, "DriverTypeCd", "P");
                AddToNewNode(NewNode, "GoodStudentCd", SetTrueFalseToYN(Driver.GoodStudent));
                AddToNewNode(NewNode, "RestrictedInd", "0");

            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes one PersVeh with id "Veh"+Index. Its LocationRef "loc1" matches the id that
        /// AddLocation1ToXML gives the second Location element.
        /// </summary>
        private void AddVehiclesToXML(string Root, int Index, Auto Auto)
        {
            try
            {
                Nodes = xDoc.SelectNodes("/" + Root);
                CurrentNode = Nodes[Nodes.Count - 1];
                NewNode = xDoc.CreateNode(XmlNodeType.Element, "PersVeh", null);
                XmlAttribute att = xDoc.CreateAttribute("id");
                att.Value = "Veh" + Index;
                NewNode.Attributes.Append(att);
                att = xDoc.CreateAttribute("LocationRef");
                // "loc1" must match the id set in AddLocation1ToXML for the reference to resolve.
                att.Value = "loc1";
                NewNode.Attributes.Append(att);
                CurrentNode.AppendChild(NewNode);

                Nodes = xDoc.SelectNodes("/" + Root + "/PersVeh");
                CurrentNode = Nodes[Nodes.Count - 1];
                NewNode = xDoc.CreateNode(XmlNodeType.Element, "ItemIdInfo", null);
                AddToNewNode(NewNode, "AgencyId", "Veh" + Index);
                AddToNewNode(NewNode, "InsurerId", "Veh" + Index);
                CurrentNode.AppendChild(NewNode);

                // The make, model, year and body style are appended straight under the PersVeh
                // just selected, after its ItemIdInfo.
                AddToNewNode(CurrentNode, "Manufacturer", Auto.Make);
                AddToNewNode(CurrentNode, "Model", Auto.Model);
                AddToNewNode(CurrentNode, "ModelYear", Auto.Year.ToString());
                AddToNewNode(CurrentNode, "VehBodyTypeCd", Auto.BodyStyle);

                // Annual mileage is written as text in NumUnits with the unit code "SMI". The
                // one-way distance below uses the same pattern.
                NewNode = xDoc.CreateNode(XmlNodeType.Element, "EstimatedAnnualDistance", null);
                AddToNewNode(NewNode, "NumUnits", Auto.AnnualMileage);
                AddToNewNode(NewNode, "UnitMeasurementCd", "SMI");
                CurrentNode.AppendChild(NewNode);

                // Only the ownership status "Leased" gives "1". Owned, lien and any other status
                // give "0".
                Leased = GetLeased(Auto.OwnershipStatus);
                AddToNewNode(CurrentNode, "LeasedVehInd", Leased);
                // TerritoryCd and TerritoryCodeCommutingDestinationCd both take the same
                // ho.Territory value.
                AddToNewNode(CurrentNode, "TerritoryCd", ho.Territory);
                AddToNewNode(CurrentNode, "VehIdentificationNumber", Auto.VIN);

                AddToNewNode(CurrentNode, "AlteredInd", "0");

                AntiLockBrakes = GetAntiLockBrakes(Auto.AntiLockBrakes);
                AddToNewNode(CurrentNode, "AntiLockBrakeCd", AntiLockBrakes);

                NewNode = xDoc.CreateNode(XmlNodeType.Element, "DistanceOneWay", null);
                AddToNewNode(NewNode, "NumUnits", Auto.MilesOneWay);
                AddToNewNode(NewNode, "UnitMeasurementCd", "SMI");
                CurrentNode.AppendChild(NewNode);

                // The same value is written on every vehicle. It comes from the vehicle count,
                // computed in Translator.
                AddToNewNode(CurrentNode, "MultiCarDiscountInd", MultiCarDiscount);


                // Both anti-theft elements are derived from Auto.AntiTheft. For example, "VIN#
                // Etching" gives "Y" for the device code and "Y" for the VIN etch code.
                AntiTheft = GetAntiTheft(Auto.AntiTheft);
                AddToNewNode(CurrentNode, "AntiTheftDeviceCd", AntiTheft);

                VINEtching = GetVINEtching(Auto.AntiTheft);
                AddToNewNode(CurrentNode, "AntiTheftVINEtchCd", VINEtching);

                AddToNewNode(CurrentNode, "PrincipalOperatorInd", "Y");


                AddToNewNode(CurrentNode, "TerritoryCodeCommutingDestinationCd", ho.Territory);

                // Unmapped or empty use types are written as empty elements.
                UseType = GetUseType(Auto.UseType);
                AddToNewNode(CurrentNode, "VehUseCd", UseType);

                // Seat belts and air bags are both derived from the passive restraint value.
                SeatBelts = GetSeatBelts(Auto.PassiveRestraints);
                AddToNewNode(CurrentNode, "SeatBeltTypeCd", SeatBelts);

                AirBag = GetAirBags(Auto.PassiveRestraints);
                AddToNewNode(CurrentNode, "AirBagTypeCd", AirBag);

                AddCoverages(Root);

                // Collision and comprehensive are written only when set. With no applies-to code,
                // their limits carry no ValuationCd or LimitAppliesToCd.
                if (!string.IsNullOrEmpty(Auto.Collision))
                {
                    CoverageCd = "COLL";
                    CoverageDesc = "Collision";
                    Limit = Auto.Collision;
                    AddCoverageToXML(Root, CoverageCd, CoverageDesc, Limit, "", "", "");
                }

                if (!string.IsNullOrEmpty(Auto.Comprehensive))
                {
                    CoverageCd = "COMP";
                    CoverageDesc = "Comprehensive Coverage";
                    Limit = Auto.Comprehensive;
                    AddCoverageToXML(Root, CoverageCd, CoverageDesc, Limit, "", "", "");
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a Location with the agency id, the client's garaging address, and a SubLocation
        /// whose item ids are the fixed text "Drv1".
        /// </summary>
        private void AddLocationToXML(string Root)
        {

            try
            {
                Nodes = xDoc.SelectNodes("/" + Root);
                CurrentNode = Nodes[Nodes.Count - 1];
                NewNode = xDoc.CreateNode(XmlNodeType.Element, "Location", null);
                CurrentNode.AppendChild(NewNode);


                // The last Location match is the one just appended, because AddLocation1ToXML runs
                // only after this method.
                Nodes = xDoc.SelectNodes("/" + Root + "/Location");
                CurrentNode = Nodes[Nodes.Count - 1];
                NewNode = xDoc.CreateNode(XmlNodeType.Element, "ItemIdInfo", null);
                // Like the producer, this Location uses the saved agency id as its AgencyId.
                AddToNewNode(NewNode, "AgencyId", AgencyId);

                CurrentNode.AppendChild(NewNode);

                CurrentRoot = Root + "/Location";
                AddAddrToXML(CurrentRoot, "GaragingAddress", client.Address, client.City, client.State, client.Zip, Country);

                Nodes = xDoc.SelectNodes("/" + CurrentRoot);
                CurrentNode = Nodes[Nodes.Count - 1];
                NewNode = xDoc.CreateNode(XmlNodeType.Element, "SubLocation", null);
                CurrentNode.AppendChild(NewNode);

                Nodes = xDoc.SelectNodes("/" + CurrentRoot + "/SubLocation");
                CurrentNode = Nodes[Nodes.Count - 1];
                NewNode = xDoc.CreateNode(XmlNodeType.Element, "ItemIdInfo", null);
                AddToNewNode(NewNode, "AgencyId", "Drv1");
                AddToNewNode(NewNode, "InsurerId", "Drv1");
                CurrentNode.AppendChild(NewNode);

            }
            catch
            {
            }
        }
        /// <summary>
        /// Adds a second Location, this one with id "loc1" and the client's garaging address. Every
        /// vehicle's LocationRef points to it.
        /// </summary>
        private void AddLocation1ToXML(string Root)
        {

            try
            {
                Nodes = xDoc.SelectNodes("/" + Root);
                CurrentNode = Nodes[Nodes.Count - 1];
                NewNode = xDoc.CreateNode(XmlNodeType.Element, "Location", null);
                XmlAttribute att = xDoc.CreateAttribute("id");
                att.Value = "loc1";
                NewNode.Attributes.Append(att);
                CurrentNode.AppendChild(NewNode);


                CurrentRoot = Root + "/Location";
                // The path "/Location" now matches both Location elements. The last match is this
                // new "loc1" element, so the address goes here and not to the first Location.
                AddAddrToXML(CurrentRoot, "GaragingAddress", client.Address, client.City, client.State, client.Zip, Country);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the values the builders read later. It must run before CreateAgencyMatrixXML.
        /// </summary>
        private bool Translator()
        {
            // Two or more vehicles give "1", and zero or one give "0".
            MultiCarDiscount = GetMultiCarDiscount(autosList.Count);
            // A new request id is made on each export, so a second export of the same client sends
            // a different RqUID.
            rquid = Guid.NewGuid().ToString();
            Country = "US";
            // Country stays "US" unless the client is marked international, in which case the
            // client's own country text is used as given.
            if (client.International) Country = client.Country;
            // The result is always false.
            return false;
        }

        /// <summary>
        /// Looks up saved logins for the current user and the state upper-cased. It warns about
        /// each missing part, but only a null login or a blank agency id stops the export.
        /// </summary>
        private string GetAgencyId()
        {
            CLI = LoginToolBox.GetCarrierLogins("Agency Matrix", QRGlobals.User.EmailAddress, ho.State.ToUpper(), false, "");

            // No saved login at all returns null, and Export then ends without building anything.
            if (CLI == null)
            {
                MessageBox.Show("No login credentials entered in Site Manager. Enter your Agency Matrix login credentials before exporting.");
            }
            else
            {
                // Each missing part gets its own message box. A missing username or password only
                // warns, and the agency id is still returned.
                if (string.IsNullOrEmpty(CLI.AgencyId)) MessageBox.Show("No Agency ID is Saved in BelmeRo. Contact Agency Matrix for your Agency's Code and update The Agency Matrix credentials saved in Site Manager.");
                if (string.IsNullOrEmpty(CLI.Username)) MessageBox.Show("No Username is Saved in BelmeRo. Enter your Agency Matrix username in Site Manager.");
                if (string.IsNullOrEmpty(CLI.Password)) MessageBox.Show("No Password is Saved in BelmeRo. Enter your Agency Matrix password in Site Manager.");

                return CLI.AgencyId;
            }

            return null;
        }

        /// <summary>
        /// Returns the saved document as one string through InnerXml, which includes the XML
        /// declaration.
        /// </summary>
        private string GetTextFromXmlFile(string file)
        {
            string s = null;
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            s = doc.InnerXml;

            return s;
        }
        /// <summary>
        /// The checks are case-insensitive and go in order. "BOTH" is tested before "AIRBAG", so
        /// "Both Airbags" gives "FrontBoth". Empty, "None" and anything unmatched give "None".
        /// </summary>
        private string GetAirBags(string Submitted)
        {
            if (string.IsNullOrEmpty(Submitted) || Submitted.ToUpper() == "NONE") return "None";
            else if (Submitted.ToUpper().Contains("BOTH")) return "FrontBoth";
            else if (Submitted.ToUpper().Contains("AIRBAG")) return "FrontDriver";
            else return "None";
        }
        /// <summary>
        /// Only the exact text "None" gives "None". Any other value, including null or empty, gives
        /// "Active".
        /// </summary>
        private string GetSeatBelts(string Submitted)
        {
            if (Submitted == "None") return "None"; else return "Active";
        }
        /// <summary>
        /// Maps the vehicle use text to a short code. "Business" and "Farming" both give "BU", and
        /// null, empty or unknown text gives an empty string.
        /// </summary>
        private string GetUseType(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "";
                case "Business":
                    return "BU";
                case "Farming":
                    return "BU";
                case "Pleasure":
                    return "PL";
                case "To Work":
                    return "WO";
                case "To School":
                    return "SC";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Only the exact text "VIN# Etching" gives "Y".
        /// </summary>
        private string GetVINEtching(string Submitted)
        {
            if (Submitted == "VIN# Etching")
                return "Y";
            else
                return "N";
        }
        /// <summary>
        /// Empty, "None" and "Alarm Only" give "N". Every other value gives "Y", including unknown
        /// text and null, which reaches the default.
        /// </summary>
        private string GetAntiTheft(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    return "N";
                case "Active":
                    return "Y";
                case "Alarm Only":
                    return "N";
                case "Passive":
                    return "Y";
                case "Vehicle Recovery System":
                    return "Y";
                case "Both Active and Passive":
                    return "Y";
                case "VIN# Etching":
                    return "Y";
                default:
                    return "Y";
            }
        }

        /// <summary>
        /// Writes "1" when the count is above 1, so two vehicles give "1" and one vehicle gives
        /// "0".
        /// </summary>
        private string GetMultiCarDiscount(int Submitted)
        {
            if (Submitted > 1) return "1"; else return "0";
        }
        /// <summary>
        /// Accepts only "Yes" or "Y", with exact case. Anything else gives "N".
        /// </summary>
        private string GetAntiLockBrakes(string Submitted)
        {
            if (Submitted == "Yes" || Submitted == "Y") return "Y"; else return "N";
        }
        /// <summary>
        /// Only "Leased" gives "1". Every other status, including unknown ones, gives "0".
        /// </summary>
        private string GetLeased(string Submitted)
        {
            switch (Submitted)
            {
                case "Owned":
                    return "0";
                case "Leased":
                    return "1";
                case "Lien":
                    return "0";
                default:
                    return "0";
            }
        }
        /// <summary>
        /// "Relative", "Domestic Partner" and "Other" all give "O". Unknown text passes through
        /// unchanged, and null gives null, which AddToNewNode writes as an empty element.
        /// </summary>
        private string GetRelationship(string Submitted)
        {
            switch (Submitted)
            {
                case "Insured":
                    return "IN";
                case "Spouse":
                    return "S";
                case "Child":
                    return "C";
                case "Parent":
                    return "P";
                case "Relative":
                    return "O";
                case "Domestic Partner":
                    return "O";
                case "Employee":
                    return "E";
                case "Other":
                    return "O";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// Gives "Y" only when a course date is present and CF.IsDate accepts it, and "N"
        /// otherwise.
        /// </summary>
        private string GetDefensiveDriverCd(string Submitted)
        {
            if (string.IsNullOrEmpty(Submitted)) return "N";
            else if (CF.IsDate(Submitted)) return "Y";
            else return "N";
        }

        /// <summary>
        /// Maps a boolean to "Y" or "N". It is used for the good-student flag.
        /// </summary>
        private string SetTrueFalseToYN(bool Submitted)
        {
            if (Submitted) return "Y"; else return "N";
        }
        /// <summary>
        /// Maps a boolean to "1" or "0".
        /// </summary>
        private string SetTrueFalseTo01(bool Submitted)
        {
            if (Submitted) return "1"; else return "0";
        }
        /// <summary>
        /// The match is exact and case-sensitive. For example, "Police/Public Safety/ Military"
        /// must keep the space after the second slash to give "POL". Empty and unknown text give
        /// "UN".
        /// </summary>
        private string SetOccupationCode(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "UN";
                case "Unemployed":
                    return "UNEM";
                case "Retired":
                    return "RET";
                case "Homemaker":
                    return "HO";
                case "Legal":
                    return "LAW";
                case "Transportation/Driver":
                    return "DRI";
                case "Personal Care/Service":
                    return "DAY";
                case "Farming/Forestry":
                    return "FRM";
                case "Police/Public Safety/ Military":
                    return "POL";
                case "Other":
                    return "OT";
                case "Construction Mining":
                    return "CRP";
                case "Restaurant/Hotel Service":
                    return "RSB";
                case "Finance/Banking":
                    return "FIN";
                case "Maintenance Repair":
                    return "MNT";
                case "Retail Clerk":
                    return "RTS";
                case "Education":
                    return "TMSEC";
                case "Manufacturing Worker":
                    return "FAC";
                case "Office/Clerical Worker":
                    return "ADM";
                case "Technical/Engineer/Science/Research":
                    return "TEC";
                case "Healthcare":
                    return "MSP";
                case "Manager":
                    return "MGR";
                case "Sales":
                    return "SAL";
                default:
                    return "UN";
            }
        }

        /// <summary>
        /// Appends an empty element under the last element with the given tag name anywhere in the
        /// document. At least one such element must exist, or the indexing throws.
        /// </summary>
        public void AppendXMLWithNewNode(string RootName, string NodeName)
        {
            // GetElementsByTagName lists elements in document order. The last one is the newest
            // only because every section is appended after the ones before it.
            XmlNodeList CurrentNodeList = xDoc.GetElementsByTagName(RootName);
            XmlNode NewNode = xDoc.CreateNode(XmlNodeType.Element, NodeName, null);
            CurrentNodeList[CurrentNodeList.Count - 1].AppendChild(NewNode);
        }

        /// <summary>
        /// Adds a child element with the given text. Null or empty text still produces the element,
        /// just with no text, so the element always appears in the output.
        /// </summary>
        public void AddToNewNode(XmlNode CurrentNode, string NodeToAdd, string NodeValue)
        {
            if (string.IsNullOrEmpty(NodeValue)) NodeValue = "";
            XmlNode NewNode = xDoc.CreateNode(XmlNodeType.Element, NodeToAdd, null);
            NewNode.InnerText = NodeValue;
            CurrentNode.AppendChild(NewNode);
        }

        /// <summary>
        /// Appends a text child under the last element matching the path. Exceptions are swallowed,
        /// so a path with no match adds nothing.
        /// </summary>
        private void AddItemToXML(string RootName, string Node, string Value)
        {
            try
            {
                Nodes = xDoc.SelectNodes("/" + RootName);
                CurrentNode = Nodes[Nodes.Count - 1];
                AddToNewNode(CurrentNode, Node, Value);

                CurrentNode.AppendChild(NewNode);

            }
            catch
            {
            }
        }
    }
}
