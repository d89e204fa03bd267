/*
 * Gathers the open client and home record into a set of static lead values and sends them through
 * ws, either as a plain lead or as a lead with history notes. Start and StartHistory each delete
 * the per-client XML copy and the log file, stop with a message box when the client lacks a first
 * or last name, and then call Translator, which fills the static LeadData holder.
 * GetListOfCampaigns then sets LeadData.CampaignId from the campaigns returned for the stored API
 * id and transaction id. Each static Invoke method builds a request from LeadData, writes it as
 * XML to QRGlobals.XMLFileName, sends it and shows the response. Because LeadData is static,
 * Translator must run before either Invoke method, and every export overwrites the values of the
 * one before.
 */
using CyviRix.Streamlining_Processes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CyviRix
{
    /// <summary>
    /// Among the public string properties, the class itself assigns only apiId, fullName,
    /// propertyAddress, emailAddress, altPhoneNumber and leadId; the requests are built from
    /// LeadData, not from these properties.
    /// </summary>
    public class LeadExportBlitzHome
    {
        private FormBelmeRo mainForm;
        private Client client;
        private HO ho;
        private PropertyQuote PQ;
        /// <summary>
        /// Set only by StartHistory. After a Start call on a fresh instance it is still null, so
        /// GetAllQuotesHtml returns null and Notes becomes an empty string.
        /// </summary>
        private List<PropertyQuote> propertyQuoteList;
        private LeadData leadInfo;

        /// <summary>
        /// Both entry points set it to the same constant, and it is used only to name the log file
        /// as siteName plus ".log" in QRGlobals.LoggingFolder.
        /// </summary>
        internal string siteName;
        internal string logFile;
        /// <summary>
        /// Translator fills it from the stored login's Password, or sets it to an empty string when
        /// no login is found, and copies it to LeadData.TransactionId. It is separate from the
        /// public transactionId property.
        /// </summary>
        private string transactionID; // API key used for validation
        /// <summary>
        /// Result of GetCarrierLogins; its Username becomes apiId and its Password becomes
        /// transactionID.
        /// </summary>
        private QRFrontDoor.CarrierLoginInfo CLI;

        public string leadProvider { get; set; }
        public string apiId { get; set; }
        public string transactionId { get; set; }
        public string providerId { get; set; }
        public string leadtype { get; set; }
        public string fullName { get; set; }
        public string website { get; set; }
        public string propertyAddress { get; set; }
        public string propertyAddress2 { get; set; }
        public string propertyCity { get; set; }
        public string propertyState { get; set; }
        public string propertyZip { get; set; }
        public string propertyCountry { get; set; }
        public string phoneNumber { get; set; }
        public string ext { get; set; }
        public string fax { get; set; }
        public string emailAddress { get; set; }
        public string altPhoneNumber { get; set; }
        public string propertyCounty { get; set; }
        public string dwellingType { get; set; }
        public string storiesCoverage { get; set; }
        public string aopDeductible { get; set; }
        public string personalLiability { get; set; }
        public string squarefoot { get; set; }
        public string yearBuilt { get; set; }
        public string birthDate { get; set; }
        public string fireAlarm { get; set; }
        public string deadBolts { get; set; }
        public string garage { get; set; }
        public string burglarAlarm { get; set; }
        public string foundation { get; set; }
        public string currentCarrier { get; set; }
        public string havewindmitform { get; set; }
        public string personalPropReplacementCost { get; set; }
        public string leadStatus { get; set; }
        public string animalLiability { get; set; }
        public string leadSource { get; set; }

        public string quoteHtml { get; set; }
        public string quotePremium { get; set; }
        public string policyExpirationDate { get; set; }

        public string quoteTable { get; set; }
        public string revenueCovA { get; set; }
        public string contractDate { get; set; }
        public string description { get; set; }
        public int leadId{ get; set; }

        /// <summary>
        /// Separate from LeadData.existingLeadAddHistoryOnly. The history request reads only the
        /// static flag, which Translator sets to false.
        /// </summary>
        public bool existingLeadAddHistoryOnly { get; set; }

        /// <summary>
        /// Entry point for the lead-with-history export. It takes the client, the home record and
        /// the quote list from QRGlobals instead of parameters, and returns an empty string on
        /// every path.
        /// </summary>
        public string StartHistory(FormBelmeRo MainForm)
        {
            siteName = "LeadManagerBlitzWebService";

            mainForm = MainForm;

            client = QRGlobals.client;
            ho = QRGlobals.ho;
            PQ = QRGlobals.PropertyQuote;
            propertyQuoteList = QRGlobals.PropertyQuoteList;
            // Only spaces are removed. For example, NameLast "Ab Cd" and NameFirst "Ef" give
            // "BlitzExport-AbCd-Ef.xml". This runs before the name check below, so empty names
            // give "BlitzExport--.xml", and that file is still deleted.
            string friendlyFileName = "BlitzExport-" + this.client.NameLast + "-" + this.client.NameFirst + ".xml";
            friendlyFileName = friendlyFileName.Replace(" ", "").Trim();
            QRGlobals.XMLFileName = Path.Combine(QRGlobals.XMLFileFolder,friendlyFileName);
            try
            {
                // Deleting the file means the XML left on disk comes only from this run's request.
                // A failed delete is ignored, and the later write overwrites the file anyway.
                if (File.Exists(QRGlobals.XMLFileName))
                    File.Delete(QRGlobals.XMLFileName);
            }
            catch { }

            // The previous log file is removed at the start of every export, and any failure to
            // delete it is ignored.
            this.logFile = Path.Combine(QRGlobals.LoggingFolder, siteName + ".log");
            try
            {
                if (File.Exists(this.logFile))
                {
                    File.Delete(this.logFile);
                }
            }
            catch
            {
                // ignore                    
            }

            // The files above are already gone when this check stops the export, so an export with
            // no open client still clears the previous run's XML copy and log.
            if (string.IsNullOrEmpty(client.NameFirst) || string.IsNullOrEmpty(client.NameLast))
            {
                MessageBox.Show("You need to open a Client before Exporting to Blitz", "Client required");
                return "";
            }

            // Translator has to run before the apiId check, because Translator is what sets apiId.
            Translator();

            // apiId is empty when no stored login was found, so this branch stops the history
            // export before any request is made.
            if (string.IsNullOrEmpty( apiId))
            {
                MessageBox.Show("You need to add the API Id and Transaction Id to Site Login Manager to Export.  The Id's are displayed in Blitz under your profile options.", "API settings required");
            }
            else
            {
                //first step get list of campaigns
                ws w = GetListOfCampaigns();

                //next add lead and history
                InvokeAddLeadAndHistory();

            }
            return "";
        }
        /// <summary>
        /// Plain-lead export. The request uses the passed client and home record, but the XML file
        /// name comes from QRGlobals.client, so the two must be the same client for the file to
        /// carry the exported client's name. Unlike StartHistory, it makes no apiId check, so an
        /// empty API id still reaches ws.GetCampaigns and ws.AddLead.
        /// </summary>
        public string Start(FormBelmeRo MainForm, Client C, HO H)
        {
            siteName = "LeadManagerBlitzWebService";

            mainForm = MainForm;

            client = C;
            ho = H;
            string friendlyFileName = "BlitzExport-" + QRGlobals.client.NameLast + "-" + QRGlobals.client.NameFirst + ".xml";
            friendlyFileName = friendlyFileName.Replace(" ", "").Trim();
            QRGlobals.XMLFileName = Path.Combine(QRGlobals.XMLFileFolder,friendlyFileName);
            try
            {
                if (File.Exists(QRGlobals.XMLFileName))
                    File.Delete(QRGlobals.XMLFileName);
            }
            catch { }

            this.logFile = Path.Combine(QRGlobals.LoggingFolder, siteName + ".log");
            try
            {
                if (File.Exists(this.logFile))
                {
                    File.Delete(this.logFile);
                }
            }
            catch
            {
                // ignore                    
            }

            if (string.IsNullOrEmpty(client.NameFirst) || string.IsNullOrEmpty(client.NameLast))
            {
                MessageBox.Show("You need to open a Client before Exporting to Blitz", "Client required");
                return "";
            }

            // Translator reads the client and ho fields set above, so it uses the objects passed
            // in here, not those in QRGlobals.
            Translator();

            {
 
                //first step get list of campaigns
                ws w = GetListOfCampaigns();

                //next add lead
                InvokeAddLead();

            }
            return "";
        }

        /// <summary>
        /// Resets CampaignId to 0 and then takes the first campaign whose name matches
        /// LeadData.LeadSource, ignoring case and a " leads" suffix. For example, "BelmeRo
        /// FMAP-Home leads" matches "BelmeRo FMAP-Home". If nothing matches, CampaignId stays 0
        /// and LeadSource is left as it was.
        /// </summary>
        private ws GetListOfCampaigns()
        {
            // CampaignId is reset here so that a campaign matched in an earlier run cannot carry
            // over.
            LeadData.CampaignId = 0;
            List<string> arr = new List<string>();
            ws ws = new ws();
            CampaignResponse cr = new CampaignResponse();
            cr = ws.GetCampaigns(LeadData.APIId, LeadData.TransactionId,0);
            // Translator sets this value from GetLeadProviders, so a campaign is found only when
            // its name, minus the suffix, equals one of those labels.
            string SearchingForThisCampaign = LeadData.LeadSource;
            if (cr.Campaigns.ToString().ToUpper().Contains(SearchingForThisCampaign.ToUpper()))
            {
            }
            foreach (Campaign c in cr.Campaigns)
            {
                if (!string.IsNullOrEmpty(c.Name))
                {
                    // The replace is case-sensitive, so a name ending in " Leads" keeps that
                    // suffix and then fails the comparison.
                    string CampaignName = c.Name.Replace(" leads", "").Trim();
                    if (CampaignName.ToUpper().Equals(SearchingForThisCampaign.ToUpper()))
                    {
                        LeadData.CampaignId = c.CampaignId;
                        // LeadSource now holds the full campaign name, suffix included. A second
                        // search without a new Translator call would compare stripped names
                        // against that suffixed value and find nothing.
                        LeadData.LeadSource = c.Name;
                        break;
                    }
                }  
            }
            return ws;
        }
        /// <summary>
        /// Static and driven entirely by LeadData, so Translator and GetListOfCampaigns must run
        /// first. CampaignId is 0 when no campaign matched.
        /// </summary>
        public static void InvokeAddLead()
        {
            ws ws = new ws();
            LeadAddRequest ad = new LeadAddRequest();
            ad.APIId = LeadData.APIId;
            ad.TransactionId = LeadData.TransactionId;
            ad.CampaignId = LeadData.CampaignId;
            ad.Name = LeadData.Name;
            ad.Address1 = LeadData.Address1;
            ad.Address2 = LeadData.Address2;
            ad.Address3 = LeadData.Address3;
            ad.City = LeadData.City;
            ad.State = LeadData.State;
            ad.ZipCode = LeadData.ZipCode;
            // Country, Ext and Fax are sent as fixed values, not from LeadData, which holds "USA"
            // for Country.
            ad.Country = "US";
            ad.Phone = LeadData.Phone;
            ad.Ext = "";
            ad.Fax = "";
            ad.EmailAddress = LeadData.EmailAddress;
            ad.Website = LeadData.Website;
            ad.Description = LeadData.Description;
            ad.ContactName = LeadData.ContactName;
            ad.Revenue = LeadData.Revenue;
            ad.ContractDate = LeadData.ContractDate;
            ad.Custom1 = LeadData.Custom1;
            ad.Custom2 = LeadData.Custom2;
            ad.Custom3 = LeadData.Custom3;
            ad.Custom4 = LeadData.Custom4;
            ad.Custom5 = LeadData.Custom5;
            ad.Custom6 = LeadData.Custom6;
            ad.Custom7 = LeadData.Custom7;
            ad.Custom8 = LeadData.Custom8;
            ad.Custom9 = LeadData.Custom9;
            ad.Custom10 = LeadData.Custom10;
            ad.Custom11 = LeadData.Custom11;
            ad.Custom12 = LeadData.Custom12;
            ad.Custom13 = LeadData.Custom13;
            ad.Custom14 = LeadData.Custom14;
            ad.Custom15 = LeadData.Custom15;
            ad.Custom16 = LeadData.Custom16;
            ad.Custom17 = LeadData.Custom17;
            ad.Custom18 = LeadData.Custom18;
            ad.Custom19 = LeadData.Custom19;
            ad.Custom20 = LeadData.Custom20;

            XmlSerializer ser = new XmlSerializer(typeof(LeadAddRequest));

            // The request is written to disk before it is sent, so the file exists even when
            // AddLead throws. File.Create truncates any file already there.
            using (FileStream file = System.IO.File.Create(QRGlobals.XMLFileName))
            {
                ser.Serialize(file, ad);
            }

            LeadAddResponse lr;
            lr = ws.AddLead(ad);
            Dumper.Dump("result", lr);
            // Message, lead id and result are shown on one line. Lead id and result are converted
            // with ToString, so the response must not be null.
            MessageBox.Show("Lead Message:" + lr.Message + " Lead ID:" + lr.LeadId.ToString() + " Result:" + lr.Result.ToString(), "Lead Uploaded");
        }
        /// <summary>
        /// Static, like InvokeAddLead, and fed from LeadData after Translator has run. This request
        /// carries ProviderId, the history flag and Notes, but no CampaignId.
        /// </summary>
        public static void InvokeAddLeadAndHistory()
        {
            ws ws = new ws();
            LeadAndHistoryAddRequest ad = new LeadAndHistoryAddRequest();
            ad.APIId = LeadData.APIId;
            ad.TransactionId = LeadData.TransactionId;

            ad.ProviderId = LeadData.ProviderId;
            // The value is fixed. LeadData.LeadType, which Translator sets from GetLeadType, is
            // not used in this request.
            ad.LeadType = "FMAP-Home";
            // Always 0, so the value GetLeadId stored in LeadData.LeadId is not part of this
            // request.
            ad.LeadId = 0;
            ad.Name = LeadData.Name;
            ad.Address1 = LeadData.Address1;
            ad.Address2 = LeadData.Address2;
            ad.Address3 = LeadData.Address3;
            ad.City = LeadData.City;
            ad.State = LeadData.State;
            ad.ZipCode = LeadData.ZipCode;
            ad.Country = "US";
            ad.Phone = LeadData.Phone;
            ad.Ext = "";
            ad.Fax = "";
            ad.EmailAddress = LeadData.EmailAddress;
            ad.Website = LeadData.Website;
            ad.Description = LeadData.Description;
            ad.ContactName = LeadData.ContactName;
            ad.Revenue = LeadData.Revenue;
            ad.ContractDate = LeadData.ContractDate;   
            ad.Custom1 = LeadData.Custom1;
            ad.Custom2 = LeadData.Custom2;
            ad.Custom3 = LeadData.Custom3;
            ad.Custom4 = LeadData.Custom4;
            ad.Custom5 = LeadData.Custom5;
            ad.Custom6 = LeadData.Custom6;
            ad.Custom7 = LeadData.Custom7;
            ad.Custom8 = LeadData.Custom8;
            ad.Custom9 = LeadData.Custom9;
            ad.Custom10 = LeadData.Custom10;
            ad.Custom11 = LeadData.Custom11;
            ad.Custom12 = LeadData.Custom12;
            ad.Custom13 = LeadData.Custom13;
            ad.Custom14 = LeadData.Custom14;
            ad.Custom15 = LeadData.Custom15;
            ad.Custom16 = LeadData.Custom16;
            ad.Custom17 = LeadData.Custom17;
            ad.Custom18 = LeadData.Custom18;
            ad.Custom19 = LeadData.Custom19;
            ad.Custom20 = LeadData.Custom20;
            ad.ExistingLeadAddHistoryOnly = LeadData.existingLeadAddHistoryOnly;
            // Notes holds the quotes table from GetAllQuotesHtml, or an empty string when there
            // are no quotes.
            ad.Notes = LeadData.Notes;

            XmlSerializer ser = new XmlSerializer(typeof(LeadAndHistoryAddRequest));

            // StreamWriter replaces any existing file, just as File.Create does in InvokeAddLead,
            // so only the latest request stays on disk.
            using (TextWriter writer = new StreamWriter(QRGlobals.XMLFileName))
            {
                ser.Serialize(writer, ad);
            }

            LeadAndHistoryAddResponse lr;
            lr = ws.AddLeadAndHistory(ad);
            Dumper.Dump("result", lr);
            MessageBox.Show("Lead Message:" + lr.LeadMessage
                + "\r\nLead ID:" + lr.LeadId.ToString() + "\r\nResult:" + lr.LeadResult.ToString());
            // The same three values shown in the message box are also passed to Logging.writeLog
            // under a category label.
            Logging.writeLog("Lead Message:" + lr.LeadMessage 
                + "\r\nLead ID:" + lr.LeadId.ToString() + "\r\nResult:" + lr.LeadResult.ToString(),"Blitz Export");
        }

        /// <summary>
        /// Writes one XmlElement named MyElement, in namespace "ns", with innerstringItem as its
        /// text, to filename, and replaces any existing file.
        /// </summary>
        private void SerializeElement(string filename, string innerstringItem)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(System.Xml.XmlElement));
            System.Xml.XmlElement value = (new System.Xml.XmlDocument()).CreateElement("MyElement", "ns");
            value.InnerText = innerstringItem;
            TextWriter writer = new StreamWriter(filename);
            serializer.Serialize(writer, value);
            writer.Close();


        }
        /// <summary>
        /// Copies the login, client and home values into the static LeadData members. Text values
        /// go through CheckForNull and flags through ConvertToString. ContactName copies Name, so
        /// Name has to be set first.
        /// </summary>
        public void Translator()
        {
            // When no login is found, both credentials become empty strings. StartHistory detects
            // this through apiId.
            CLI = QRFrontDoor.LoginToolBox.GetCarrierLogins("Blitz", QRGlobals.User.EmailAddress, "", false, "");
            if (CLI != null)
            {
                this.apiId = CLI.Username;
                this.transactionID = CLI.Password;
            }
            else
            {
                this.apiId = "";
                this.transactionID = "";

            }
            // Creates the underwriting object when it is missing, so that reading
            // ho.underwriting.Deadbolts below cannot hit null.
            if (ho.underwriting == null)
            {
                ho.underwriting = new Underwriting();
            }
            leadInfo = new LeadData();

            LeadData.APIId = apiId;                  
            LeadData.TransactionId = transactionID;             

            LeadData.ProviderId = "YOUR_PROVIDER_ID";              
            // GetLeadType returns "Home" or "Auto". CheckForNull only guards the call.
            LeadData.LeadType = CheckForNull(GetLeadType());  //or Home or Both

            // GetLeadId returns 0 when ho.Lead_Id cannot be converted.
            LeadData.LeadId = GetLeadId();

            LeadData.Name = CheckForNull(GetFullName());

            LeadData.Address1 = CheckForNull(GetPropertyAddress());
            LeadData.Address2 = CheckForNull(GetPropertyAddress2());
            LeadData.Address3 = "";
            LeadData.City = CheckForNull(ho.City);
            LeadData.State = CheckForNull(ho.State);
            LeadData.ZipCode = CheckForNull(ho.Zip);
            // This value stays in LeadData, but both requests send "US" instead.
            LeadData.Country = "USA";
            LeadData.Phone = CheckForNull(client.PhoneNumber);
            LeadData.Ext = "";
            LeadData.Fax = "";
            LeadData.Website = "https://www.quoteapp.example";
            LeadData.EmailAddress = CheckForNull(client.EmailAddress);
            LeadData.Description = CheckForNull(ho.FormType);
            LeadData.ContactName = LeadData.Name;
            // Revenue takes ho.CoverageA as text, and ContractDate below takes the current policy
            // expiration date.
            LeadData.Revenue = CheckForNull(ho.CoverageA);
            LeadData.ContractDate = CheckForNull(ho.PropertyCurrentPolicyExpDate);
            LeadData.Custom1 = CheckForNull(client.PhoneNumberAlt);
            LeadData.Custom2 = CheckForNull(ho.County);
            LeadData.Custom3 = CheckForNull(ho.StructureType);
            LeadData.Custom4 = CheckForNull(ho.Stories);
            LeadData.Custom5 = CheckForNull(ho.AllOtherPerilsDeductible);
            LeadData.Custom6 = CheckForNull(ho.CoverageE);
            LeadData.Custom7 = CheckForNull(ho.SquareFeet);
            LeadData.Custom8 = CheckForNull(ho.YearBuilt);
            LeadData.Custom9 = CheckForNull(client.DateOfBirth);
            LeadData.Custom10 = CheckForNull(ho.FireAlarm);
            LeadData.Custom11 = ConvertToString(ho.underwriting.Deadbolts);
            // GetGarage returns null when no garage has both a type and a capacity, and
            // CheckForNull turns that null into an empty string.
            LeadData.Custom12 = CheckForNull(GetGarage());
            LeadData.Custom13 = CheckForNull(ho.BurglarAlarm);
            LeadData.Custom14 = CheckForNull(ho.FoundationType);
            LeadData.Custom15 = CheckForNull(ho.CurrentCarrier);
            LeadData.Custom16 = ConvertToString(ho.HaveWindMitForm);
            LeadData.Custom17 = ConvertToString(ho.OptionalPersonalPropertyReplacementCost);
            LeadData.Custom18 = CheckForNull(client.LeadStatus);
            LeadData.Custom19 = ConvertToString(ho.DogLiability);
            // Custom20 and LeadSource get the same provider label. LeadSource is later compared
            // with campaign names and may be replaced by the full campaign name.
            LeadData.Custom20 = CheckForNull(GetLeadProviders(client.LeadSource));
            LeadData.existingLeadAddHistoryOnly = false;
            // A null table, when there are no quotes, becomes an empty string.
            LeadData.Notes = CheckForNull(GetAllQuotesHtml());
            LeadData.LeadSource = GetLeadProviders(client.LeadSource);

            LeadData.CampaignId = 0;
            // Recomputes the name for the public fullName property, separately from LeadData.Name.
            fullName = CheckForNull(GetFullName());

        }
        /// <summary>
        /// Returns an empty string for any arguments.
        /// </summary>
        private string GetUsersApiIDFromScreen(string apiID, string transationID)
        {
            return "";
        }
        /// <summary>
        /// Checks are made in order and the first substring found, in any case, decides the result.
        /// "NetQuote FMAP" gives "BelmeRo FMAP-Home", because FMAP is tested first, and
        /// "NetLeads360" gives "BelmeRo Leads360-Home". Null or empty input gives "BelmeRo
        /// FMAP-Home", and any text that matches nothing is returned unchanged.
        /// </summary>
        private string GetLeadProviders(string Submitted)
        {
            if (string.IsNullOrEmpty(Submitted)) return "BelmeRo FMAP-Home";
            else if (Submitted.ToUpper().Equals("")) return "BelmeRo FMAP-Home";
            else if (Submitted.ToUpper().Contains("FMAP")) return "BelmeRo FMAP-Home";
            else if (Submitted.ToUpper().Contains("SALESFORCE")) return "BelmeRo SalesForce-Home";
            else if (Submitted.ToUpper().Contains("AGENCYIQ")) return "BelmeRo AgencyIQ-Home";
            else if (Submitted.ToUpper().Contains("ZOHO")) return "BelmeRo Zoho-Home";
            else if (Submitted.ToUpper().Contains("AMS360")) return "BelmeRo AMS360-Home";
            else if (Submitted.ToUpper().Contains("LEADS360")) return "BelmeRo Leads360-Home";
            else if (Submitted.ToUpper().Contains("NETQUOTE")) return "BelmeRo NetQuote-Home";
            else if (Submitted.ToUpper().Contains("INSURANCEQUOTES")) return "BelmeRo InsuranceQuotes.com-Home";
            else if (Submitted.ToUpper().Contains("EAGENT")) return "BelmeRo eAgent-Home";
            else if (Submitted.ToUpper().Contains("LEADCLOUD")) return "BelmeRo LeadCloud-Home";
            else if (Submitted.ToUpper().Contains("ALLWEBLEADS")) return "BelmeRo AllWebLeads-Home";
            else if (Submitted.ToUpper().Contains("AGENTINSIDER")) return "BelmeRo AgentInsider-Home";
            else if (Submitted.ToUpper().Contains("INSURANCEAGENTS")) return "BelmeRo InsuranceAgents.com-Home";
            else if (Submitted.ToUpper().Contains("QUOTEWIZARD")) return "BelmeRo QuoteWizard-Home";
            else if (Submitted.ToUpper().Contains("EVERQUOTE")) return "BelmeRo EverQuote-Home";
            else if (Submitted.ToUpper().Contains("NETLEADS")) return "BelmeRo NetLeads-Home";

            else return Submitted;
        }
        /// <summary>
        /// Joins the names with one space. For example, "Ab" and "Cd" give "Ab Cd". Both entry
        /// points have already rejected empty names before Translator runs.
        /// </summary>
        private string GetFullName()
        {
            string fullName = client.NameFirst + " " + client.NameLast;
            return fullName;
        }
        /// <summary>
        /// Records ho.Address in propertyAddress and returns it. A null address passes through, and
        /// Translator's CheckForNull maps it to an empty string.
        /// </summary>
        private string GetPropertyAddress()
        {
            this.propertyAddress=null;
            propertyAddress = ho.Address;
            return propertyAddress;
        }
        /// <summary>
        /// Copies a non-empty client email into the emailAddress property, and returns an empty
        /// string in every case.
        /// </summary>
        private string GetEmailAddress()
        {
            if (!string.IsNullOrEmpty(client.EmailAddress))
            {
                emailAddress = client.EmailAddress;
            }
            return "";
        }

        /// <summary>
        /// Copies a non-empty alternate phone into altPhoneNumber, and returns an empty string in
        /// every case.
        /// </summary>
        private string GetWorkPhone()
        {
            if (!string.IsNullOrEmpty(client.PhoneNumberAlt))
            {
                altPhoneNumber = client.PhoneNumberAlt;
            }
            return "";
        }

        /// <summary>
        /// Maps null and "" to "" and returns any other text unchanged. Whitespace-only text is
        /// kept as it is.
        /// </summary>
        private string CheckForNull(string Submitted)
        {
            if (!string.IsNullOrEmpty(Submitted))
            {
                return Submitted;
            }
            return "";
        }
        /// <summary>
        /// Returns the first garage in list order that has both Type and Capacity. For example,
        /// Capacity "2" and Type "Attached" give "2 Car Attached". When no garage qualifies, it
        /// returns null.
        /// </summary>
        private string GetGarage()
        {
            string Garage = null;
            foreach (Garages g in ho.GarageList)
            {
                if (!string.IsNullOrEmpty(g.Type) && (!string.IsNullOrEmpty(g.Capacity)))
                {
                    Garage = g.Capacity + " Car " + g.Type;    //only need first garage byt not sure which one is first on list
                    break;
                }
            }
            return Garage;
        }
        /// <summary>
        /// true gives "Yes" and false gives "No", the form used for Custom11, Custom16, Custom17
        /// and Custom19.
        /// </summary>
        private string ConvertToString(bool SubmittedBool)
        {
            if (SubmittedBool)
            {
                return "Yes";
            }
            return "No"; 
        }
        /// <summary>
        /// Behaves like CheckForNull applied to ho.Address2.
        /// </summary>
        private string GetPropertyAddress2()
        {
            if (!string.IsNullOrEmpty(ho.Address2))
            {
                return ho.Address2;
            }
            return "";
        }
        /// <summary>
        /// "Home" is returned both when ho's ToString text is non-empty and on the final fallback.
        /// "Auto" results only when that text is null or empty and QRGlobals.DriversList has at
        /// least one entry.
        /// </summary>
        private string GetLeadType()
        {

            if (!string.IsNullOrEmpty(ho.ToString()))  //built as a ho because one of these types will always be built by global
                return "Home";
            else if (QRGlobals.DriversList.Count > 0) return "Auto";
            return "Home";
        }

        /// <summary>
        /// With two quotes, the result is a heading row plus two rows. Each row has cells for
        /// SiteName, Premium, PolicyId and Description, and the whole is wrapped in a Table
        /// element. With a null or empty list, the result is null.
        /// </summary>
        private string GetAllQuotesHtml()
        {
            string quotesHtml = null;
            if (propertyQuoteList != null && propertyQuoteList.Count > 0)
            {
                quotesHtml = "<Table><tr><td><h2>Quotes Completed:</h2></td></tr>";

                for (int i = 0; i < propertyQuoteList.Count; i++)  //both home and auto are in this list
                {
                    quotesHtml = quotesHtml + "<tr><td>" + propertyQuoteList[i].SiteName + "</td><td>" + this.propertyQuoteList[i].Premium.ToString() + "</td><td>" + this.propertyQuoteList[i].PolicyId + "</td><td>" + this.propertyQuoteList[i].Description + "</td></tr>";
                }
                quotesHtml += "</Table>";

            }

            return quotesHtml;
        }
        /// <summary>
        /// Also stores the result in the leadId property. A Lead_Id of "123" gives 123. A value
        /// that cannot become a 16-bit integer, such as 40000 or non-numeric text, throws inside
        /// the try and leaves 0.
        /// </summary>
        private int GetLeadId()
        {
            leadId = 0;
            try
            {
                leadId = System.Convert.ToInt16(ho.Lead_Id);
            }
            catch { }
            return leadId;
        }

        /// <summary>
        /// Every member is static, so the process holds one shared set of lead values. Instances
        /// add no separate copies, and each Translator call overwrites the previous export's data.
        /// </summary>
        public class LeadData
        {
            public static string APIId { get; set; }
            public static string TransactionId { get; set; }
            public static string ProviderId = "YOUR_PROVIDER_ID";
            public static string LeadType { get; set; }
            public static int CompanyId = 0;
            public static int LeadId { get; set; }
            public static string LeadSource { get; set; }
            public static string Name { get; set; }
            public static string Address1 { get; set; }
            public static string Address2 { get; set; }
            public static string Address3 { get; set; }
            public static string City { get; set; }
            public static string State { get; set; }
            public static string ZipCode { get; set; }
            public static string Country = "USA";
            public static string Phone { get; set; }
            public static string Ext = "";
            public static string Fax = "";
            public static string Website = "quoteapp.example";
            public static string EmailAddress { get; set; }
            public static string Description { get; set; }
            public static string ContactName { get; set; }
            public static string Revenue { get; set; }
            public static string ContractDate { get; set; }
            public static string Custom1 { get; set; }
            public static string Custom2 { get; set; }
            public static string Custom3 { get; set; }
            public static string Custom4 { get; set; }
            public static string Custom5 { get; set; }
            public static string Custom6 { get; set; }
            public static string Custom7 { get; set; }
            public static string Custom8 { get; set; }
            public static string Custom9 { get; set; }
            public static string Custom10 { get; set; }
            public static string Custom11 { get; set; }
            public static string Custom12 { get; set; }
            public static string Custom13 { get; set; }
            public static string Custom14 { get; set; }
            public static string Custom15 { get; set; }
            public static string Custom16 { get; set; }
            public static string Custom17 { get; set; }
            public static string Custom18 { get; set; }
            public static string Custom19 { get; set; }
            public static string Custom20 { get; set; }
            /// <summary>
            /// Translator sets it to false on every run before InvokeAddLeadAndHistory copies it
            /// into the request.
            /// </summary>
            public static bool existingLeadAddHistoryOnly = false;
            public static string Notes { get; set; }
            /// <summary>
            /// Stays 0 unless GetListOfCampaigns finds a campaign with a matching name. Only
            /// InvokeAddLead sends it.
            /// </summary>
            public static int CampaignId { get; set; }
        }
    }
}
