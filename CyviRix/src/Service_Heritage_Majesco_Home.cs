/*
 * Gets a homeowners or dwelling-fire quote from one carrier's web service. Start takes the client
 * (C) and the property (H), and Translator maps their answers into the many private string and
 * flag fields. GetToken then gets an access token through an OAuth password grant, CreateXMLFile
 * builds an XML request with an ACORD root from those fields and saves it, and SendXMLFile posts
 * the saved file and sorts the reply. The fields carry the state from one step to the next, so
 * Translator must run before any Create* builder, and CreateXMLFile must run before SendXMLFile,
 * which reads back the file the builder wrote. The mapping helpers read the state flags (FL, AL,
 * GA, NC, SC) and the form flags (HO3, HO4, HO5, HO6, DP3), so those flags are set first. A
 * premium, or a zero-premium failure with a message, is recorded through Quote.SetQuote, and Start
 * returns a short result string.
 */
using Newtonsoft.Json.Linq;
using CyviRix.EllaNia;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace CyviRix
{
    /// <summary>
    /// One instance holds the state of one quote run. Translator or a Get* mapper writes most
    /// fields below, and the XML builders and SendXMLFile read them later, so their values only
    /// mean something after Translator has run.
    /// </summary>
    internal class Service_Heritage_Majesco_Home
    {
        private FormBelmeRo mainForm;
        /// <summary>
        /// Source of the insured's names, mailing address, phone numbers, email, birth dates and
        /// entity data. Start stops early when its first or last name is empty.
        /// </summary>
        private Client client;
        private HO ho;
        /// <summary>
        /// Log name for the run. Start builds it from the client's last name, a fixed tag and
        /// dateTime, and adds an HF_ prefix in hands-free mode. It is passed to the logging and
        /// posting calls and stored in PQ.LogFileName.
        /// </summary>
        private string siteName;
        private string carrier;
        private string sFile;
        /// <summary>
        /// Login record that Translator looks up by carrier, user email and property state. Its
        /// Username and Password feed GetToken, and its UserAccessList decides whether the quote is
        /// tagged with the agency's franchise service.
        /// </summary>
        private CyviRix.EllaNia.CarrierLoginInfo CLI;
        /// <summary>
        /// Optional results node passed to Start. When it is not null, a successful quote writes
        /// the premium, a status and a time stamp into it and saves it.
        /// </summary>
        private TreeNodeClass tn;
        /// <summary>
        /// Digits taken from the current time in Start. Both siteName and the request file name use
        /// them, so the log and XML files of one run carry the same stamp.
        /// </summary>
        private string dateTime;
        /// <summary>
        /// Value that Start returns. Several steps overwrite it, so the last assignment decides
        /// what the caller sees.
        /// </summary>
        private string result;
        /// <summary>
        /// Quote record that Translator creates with the agency, user, property and execution
        /// details. CreateZeroQuote and UnderwritingHardStopHit build their zero-premium quotes
        /// from it. A successful reply fills in its premium, policy id, messages, link and
        /// coverages.
        /// </summary>
        PropertyQuote PQ;
        List<UnderwritingGuideline> UG;
        /// <summary>
        /// Carrier defaults for the quoting agency user. Start loads them before Translator reads
        /// the package and condo-package choices from this list.
        /// </summary>
        List<CarrierDefault> CarrierDefaults;
        /// <summary>
        /// When true, message boxes are skipped and the log name gets an HF_ prefix. Translator
        /// also fills a missing birth date and phone number with fixed values so the request can
        /// still be sent.
        /// </summary>
        private bool handsFree;
        /// <summary>
        /// Request document built by CreateXMLFile. SendXMLFile works on the saved file and on a
        /// local variable of the same name, not on this field.
        /// </summary>
        XDocument xDoc;
        /// <summary>
        /// Request id written at two levels of InsuranceSvcRq. Start sets one and Translator
        /// replaces it before any XML is built, so the request carries the second id.
        /// </summary>
        private string rquid;
        string webServiceSubmiturl;
        string tokenUrl;
        /// <summary>
        /// Raw reply of the last call made: first the token request, then each quote post.
        /// </summary>
        string webServiceResponse;
        string strXML;
        string XMLRequestFolder;
        /// <summary>
        /// Folder for the saved replies. Start sets it, and SendXMLFile combines it with the
        /// request file name plus _Resp.
        /// </summary>
        string XMLResponseFolder;
        /// <summary>
        /// Full path of the saved request. CreateXMLFile sets it and SendXMLFile reads the file
        /// back from it, which is why building must come before sending.
        /// </summary>
        string XMLRequestFileName;
        string XMLResponseFileName;
        private string userName;
        private string password;
        /// <summary>
        /// Coverage amounts and percents are kept as strings. The unsuffixed fields feed the non-FL
        /// dwelling list. The HO and DP suffixed copies are only filled for FL, where the request
        /// uses separate coverage codes for homeowner and dwelling-fire forms.
        /// </summary>
        private string coverageA;
        private string coverageAHO;
        private string coverageADP;
        private string coverageB;
        private string coverageBHO;
        private string coverageBDP;
        private string covBPct;
        private string coverageBPct;
        private string coverageBPctHO;
        private string coverageBPctDP;
        private string coverageC;
        private string coverageCHO;
        private string coverageCDP;
        private string covCPct;
        private string coverageCPct;
        private string coverageCPctHO;
        private string coverageD;
        /// <summary>
        /// Liability L and medical M are only used for FL DP-3. GetCoverageL sets both, M as a side
        /// effect.
        /// </summary>
        private string coverageL;
        private string coverageM;
        private string waterDamageExclusionDP;
        private string windExcludedDP;
        private string lossAssessmentHO;
        private string lossAssessmentDP;
        private string coverageDHO;
        private string coverageDDP;
        private string coverageDPctDP;
        private string coverageDPctHO;
        private string coverageE;
        private string coverageF;
        private string coverageDPct;
        /// <summary>
        /// AOP and wind deductibles in the form the request carries: either a dollar amount such as
        /// "1000" or a small percent code such as "2". A hurricane value of "0" means wind is
        /// excluded; it skips the combination search and GetCurrentCoverages reports it as
        /// Excluded.
        /// </summary>
        private string aopDeductible;
        private string hurricaneDeductible;

        /// <summary>
        /// StatusCd text from the quote reply; only "200" leads to a premium being recorded.
        /// </summary>
        private string status;
        private string pid;
        private string theQuote;
        /// <summary>
        /// Notes appended while mapping and while handling replies, for example about limited water
        /// damage or wind exclusion. On success it is passed as the description to Quote.SetQuote.
        /// </summary>
        private string addDesc;
        private string error;
        /// <summary>
        /// Message given to CreateZeroQuote on failure. GetToken clears it at its start, and the
        /// reply handling sets it.
        /// </summary>
        private string quoteText;
        private string errors;
        /// <summary>
        /// Result of Translator. False means a zero quote or an underwriting stop has already been
        /// recorded, and Start sends nothing.
        /// </summary>
        private bool valid;
        /// <summary>
        /// Request file name without folder. SendXMLFile also uses it to name the response file.
        /// </summary>
        private string fileName;
        /// <summary>
        /// Messages collected during mapping and reply handling, copied into the quote's Messages.
        /// The pieces appended to it end with line breaks.
        /// </summary>
        private string pqMessages;
        /// <summary>
        /// Form code such as HO-3 or DP-3 from GetFormType. An empty value means the form is not
        /// offered in the state.
        /// </summary>
        private string formType;
        private string quoteUrl;
        private string mailingCountry;
        private string email;
        private string entityType;
        private string phoneNumber;
        private string phoneType;
        /// <summary>
        /// Form flags set by GetFormType. At most one of HO3, HO4, HO5, HO6 and DP3 becomes true,
        /// and many mappers branch on them.
        /// </summary>
        private bool HO3;
        private bool HO6;
        private bool DP3;
        private string dateOfBirth;
        private string maritalStatus;
        private string creditScore;
        private string coAppDateOfBirth;
        private string creditPermission;
        private string lob;
        private string paperless;
        private string construction;
        private string foundation;
        private string stories;
        private string bceg;
        private string windSpeed;
        private string electricType;
        private string roofMaterial;
        private string roofCover;
        private string roofShape;
        private string roofDeckAttachment;
        private string roofWallConnection;
        private string secondaryWaterResistance;
        private string otherRoofMaterial;
        private string roofUpdateType;
        private string purchaseDate;
        private string windBornDebrisRegion;
        private string structureType;
        private string usageType;
        private string occupancy;
        private string monthsOccupied;
        private string fireStation;
        private string fireHydrant;
        private string burglarAlarm;
        private string fireAlarm;
        private string sprinklers;
        private string rented;
        private string rentalTerm;
        private string policyEffectiveDate;
        private string policyExpirationDate;
        private string requestDate;
        private string protectedSubdivision;
        private string protectedSubdivisionName;
        private string newPurchaseOrPriorInsurance;
        private string seniorDiscount;
        private string gatedCommunity;
        private string accreditedBuilderName;
        private string homeVisible;
        private string roadAccess;
        /// <summary>
        /// Package default read from CarrierDefaults. Only exact matches of the two Pillar package
        /// names add an endorsement.
        /// </summary>
        private string package;
        private string pillar;
        private string pillarPlus;
        private string condoPackage;
        private string pillarCondo;
        private string dogLiability;
        private string equipmentBreakdown;
        private string identityTheft;
        private string increaseReplacementCostOnDwelling;
        private string fungusMoldHO;
        private string screenCoverageHO;
        private string ordinanceLawHO;
        private string personalInjury;
        private string personalPropertyReplacementCostHO;
        private string fungusMoldDP;
        private string screenCoverageDP;
        private string ordinanceLawDP;
        private string personalPropertyReplacementCostDP;
        private string serviceLine;
        private string sinkholeDP;
        private string sinkholeHO;
        private string groundCollapseHO;
        /// <summary>
        /// Coverage code sent with waterBackup in the non-FL dwelling list. The state branches in
        /// Translator set the code and the amount together.
        /// </summary>
        private string waterBackupCd;
        private string waterBackup;
        private string waterDamageExclusionHO;
        private string windExcludedHO;
        /// <summary>
        /// A value of "0" includes the unit-owner special coverage for HO-6. Translator sets it in
        /// FL, AL, GA and SC.
        /// </summary>
        private string specialCoverageA;
        private string roofACVLS;
        private string roofALSWLRS;
        private string theftCoverage;
        /// <summary>
        /// Access token read from the token reply in GetToken and passed with each quote post. When
        /// it stays empty, Start sends nothing.
        /// </summary>
        private string token;
        private string terrain;
        private string polybutylene;
        private string galvanized;
        private string pool;
        private string openingProtection;
        private string aboveGroundPool;
        private string divingBoard;
        private string poolEnclosure;
        private string nonCatClaims;
        private string newPurchase;
        private string unitsInFirewall;
        private string limitedWaterDamageDP;
        private string limitedWaterDamageHO;
        private string mailingCounty;
        private string propertyCounty;
        private string families;
        /// <summary>
        /// Always "0" after Translator, but only the FL dwelling list sends the savings program
        /// that uses it.
        /// </summary>
        private string platinum;
        private string tenantLiability;
        private string entityName;
        /// <summary>
        /// SendXMLFile sets this when the reply reports missing name or trust-name fields, and
        /// Start then posts the same file once more. It is only set while still false, which limits
        /// this to one retry.
        /// </summary>
        private bool requote;
        /// <summary>
        /// State flags set once in Translator from the property state. At most one is true, and a
        /// state outside these five leaves all of them false.
        /// </summary>
        private bool FL;
        private bool AL;
        private bool GA;
        private bool HO4;
        private string IBHS;
        bool NC;
        bool SC;
        private string priorCoverageType;
        private string currentCarrier;
        private string priorLiability;
        private string roofAttachementsLength;
        private string ageOfInsured;
        private bool HO5;
        private string covDPct;
        private string windstormPaintExclusion;
        /// <summary>
        /// SendXMLFile sets this after it changes the wind or paint exclusion fields because of the
        /// reply. Start then rebuilds the XML and posts once more.
        /// </summary>
        private bool requoteWithUpdatedXML;
        /// <summary>
        /// "Y" adds the windstorm or hail exclusion to the non-FL dwelling list. FL uses the HO and
        /// DP copies instead.
        /// </summary>
        private string windExcluded;
        private string ordinanceLawOLOC;
        private string ordinanceLawOLC;
        private string earthquakeDeductible;
        private string refrigeratedContents;
        private string unitOwnerRented;
        private string personalPropertyReplacementCost;
        /// <summary>
        /// Code and amount for limited water damage in the non-FL list. Only GA DP-3 homes over 40
        /// years set them.
        /// </summary>
        private string waterDamageCd;
        private string waterDamage;
        /// <summary>
        /// Code and amount for fungus coverage in the non-FL list, set per state. FL uses
        /// fungusMoldHO and fungusMoldDP instead.
        /// </summary>
        private string fungusMoldCd;
        private string fungusMold;
        private string addCovAAmount;
        /// <summary>
        /// Allowed AOP and wind deductible values. GetAOPDeductible and GetHurricaneDeductible fill
        /// them as side effects, and they are then handed to CF.GetBestAOPWindCombo, so both
        /// mappers must run before that call.
        /// </summary>
        private double[] siteAOPOptions;
        private double[] siteHurrOptions;
        private string smokeDetector;
        /// <summary>
        /// Set by GetMinimumCoverageA when coverage A is raised to a carrier minimum. Translator
        /// then recomputes the B, C and D percents from the new coverage A instead of using the
        /// chosen percents.
        /// </summary>
        private bool covAUpdated;
        private string autoPolicy;
        private string floodPolicy;
        private string homeOwnerPolicy;
        private string billTo;
        private string nonSmokers;
        private string child;
        private string woodBurningStove;
        private string centralAir;
        private string floodZone;
        /// <summary>
        /// Coverage A override passed to Start. When CF.GetNumbersOnly of it is not "0", it
        /// replaces the property's coverage A before rounding and the minimum check.
        /// </summary>
        private string rceCovA;
        private string roofRCLSR;

        /// <summary>
        /// Fixed identifier of this carrier. It is the key for the carrier defaults and the
        /// underwriting violation lookup.
        /// </summary>
        public Guid Carrier_Id { get { return new Guid("a0fec4df-33b1-11ea-b9f6-000d3a7ae61a"); } }

        public Service_Heritage_Majesco_Home() { }

        /// <summary>
        /// Runs one quote from start to end and returns result. When the client has no first or
        /// last name it returns an empty string, after showing a dialog unless hands free.
        /// Otherwise result ends as the premium text on success or as a failure label. HandsFree
        /// turns off dialogs, TN receives the premium on success, and rceCoverageA can override
        /// coverage A.
        /// </summary>
        public string Start(FormBelmeRo MainForm, Client C, HO H, bool HandsFree = false, TreeNodeClass TN = null, string rceCoverageA = "0")
        {
            mainForm = MainForm;
            client = C;
            ho = H;
            // Cleared so an earlier run's result is not returned when no step assigns it.
            result = "";
            handsFree = HandsFree;
            tn = TN;
            rceCovA = rceCoverageA;
            // Used in both siteName and the request file name, so the log and the files of one run
            // share this stamp.
            dateTime = CF.GetNumbersOnly(DateTime.Now.ToString());
            // Translator assigns a fresh id again before the request is built, so this first value
            // does not reach the XML.
            rquid = Guid.NewGuid().ToString();
            // Requests and replies are kept in sibling subfolders of the shared XML folder.
            XMLRequestFolder = Path.Combine(QRGlobals.XMLFileFolder, "Request");
            XMLResponseFolder = Path.Combine(QRGlobals.XMLFileFolder, "Response");
            carrier = "Heritage";
            siteName = client.NameLast + "_Heritage_VIP_" + dateTime;
            // The HF_ prefix keeps hands-free log files apart from interactive ones with the same
            // client and stamp.
            if(handsFree) siteName = "HF_" + siteName;

            // Loaded before Translator, because Translator reads the package choices from this
            // list.
            CarrierDefaults = CyviRix.EllaNia.QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), Carrier_Id.ToString());

            // A log from an earlier run with the same name is removed. Errors are swallowed, so a
            // locked file does not stop the quote.
            var logFilePath = Path.Combine(QRGlobals.LoggingFolder, siteName + ".log");
            try
            {
                if (File.Exists(logFilePath))
                {
                    File.Delete(logFilePath);
                }
            }
            catch (Exception) { }

            // Both names are required, because the surname and given name in the request come from
            // them.
            if (string.IsNullOrEmpty(client.NameFirst) || string.IsNullOrEmpty(client.NameLast))
            {
                // Hands-free runs return the same empty string, just without the dialog.
                if(!handsFree) System.Windows.Forms.MessageBox.Show("You need to open a Client before quoting Heritage", "Client required");
                return "";
            }
            else
            {
                CF.LogAgencyAndPCDetails(siteName);
                Logging.writeLog("LEAD:  " + client.Id.ToString() + " - " + client.NameFirst + " " + client.NameLast, siteName);
                // Translator runs before the endpoint choice below because it fills userName from
                // the login lookup, and that choice depends on the login name.
                valid = Translator();


                // Chooses one of three pairs of submit and token endpoints. The first two pairs
                // are kept for certain login names when the agency's QRId is in
                // BelmeRoCompanyQRIDs or is contained in a fixed id string. Every other user gets
                // the third pair.
                if ((QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId) || "QR86702944885".Contains(QRGlobals.agency.QRId)) && (userName == "AGENT01" || userName == "AGENT02" || userName == "AGENT03"))
                {
                    webServiceSubmiturl = "https://dc.hrtgagents.com/comparatorrater/quoteService/generateQuoteDetails";
                    tokenUrl = "https://dc.hrtgagents.com/auth/realms/AgentRealm/protocol/openid-connect/token";
                }
                else if ((QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId) || "QR86702944885".Contains(QRGlobals.agency.QRId)) && (userName == "HTEST1" || userName == "HTEST2"))
                {
                    webServiceSubmiturl = "https://uat.hrtgagents.com/comparatorrater/quoteService/generateQuoteDetails";
                    tokenUrl = "https://uat.hrtgagents.com/auth/realms/AgentRealm/protocol/openid-connect/token";
                }
                else
                {
                    webServiceSubmiturl = "https://hrtgagents.com/comparatorrater/quoteService/generateQuoteDetails";
                    tokenUrl = "https://hrtgagents.com/auth/realms/AgentRealm/protocol/openid-connect/token";
                }

                // When Translator returned false it has already recorded a zero quote or an
                // underwriting stop, so nothing is sent.
                if (valid)
                {
                    // GetToken records a zero quote itself when no token comes back, so an empty
                    // token here simply ends the run.
                    GetToken();
                    if (!string.IsNullOrEmpty(token))
                    {
                        // Building must come first, because SendXMLFile reads the request back
                        // from the file that CreateXMLFile saved.
                        CreateXMLFile();
                        SendXMLFile();
                        // SendXMLFile can ask for one retry. requoteWithUpdatedXML means it
                        // changed exclusion fields, so the XML is rebuilt; the new file overwrites
                        // the first because the name depends only on the client names and
                        // dateTime. requote means the same file is posted again.
                        if(requoteWithUpdatedXML)
                        {
                            CreateXMLFile();
                            SendXMLFile();
                        }
                        else if (requote)
                        {
                            SendXMLFile();
                        }
                    }
                }
            }

            // Holds the last value written by the token, send or zero-quote steps, or the empty
            // string set at the top.
            return result;
        }

        /// <summary>
        /// Builds the request from the fields Translator filled, saves it under the request folder
        /// and returns an empty string. Builders that return null add nothing, because LINQ to XML
        /// ignores null content, so optional sections and unused coverages drop out of the
        /// document.
        /// </summary>
        public string CreateXMLFile()
        {
            // Same folder that Start placed in XMLRequestFolder, rebuilt here from QRGlobals.
            string requestFolder = Path.Combine(QRGlobals.XMLFileFolder, "Request");
            fileName = "Heritage_" + client.NameLast + "_" + client.NameFirst + "_" + dateTime + ".xml";
            // Spaces inside any name part are removed, so a two-word last name appears as one word
            // in the file name.
            fileName = fileName.Replace(" ", "");
            XMLRequestFileName = Path.Combine(requestFolder, fileName);

            // The declaration is given an empty encoding. SendXMLFile also strips an
            // encoding="utf-8" attribute from the saved text before posting.
            xDoc = new XDocument(new XDeclaration("1.0", "", null),
                                    new XElement("ACORD",
                                        CreateSignOnRQ(),
                                        CreateInsuranceScvRq()
                )
            ); ;
            // Save overwrites any earlier file at this path, which is how a rebuilt request
            // replaces the first one on a retry.
            xDoc.Save(XMLRequestFileName);

            // Only the file name is logged, not the XML content.
            Logging.writeLog("Heritage XML file created:\r\n File Name:  " + fileName, siteName);

            return "";
        }

        /// <summary>
        /// Sign-on block with the login name, the request date formatted in Translator and the
        /// client application details.
        /// </summary>
        private XElement CreateSignOnRQ()
        {
            return new XElement("SignonRq",
                        CreateSignonPswd(),
                        new XElement("ClientDt", requestDate),
                        CreateClientApp()
                   );
        }

        /// <summary>
        /// Only the login id is written. No password goes into the XML; the quote post is sent with
        /// the token from GetToken instead.
        /// </summary>
        private XElement CreateSignonPswd()
        {
            return new XElement("SignonPswd",
                        new XElement("CustId",
                            new XElement("CustLoginId", userName)
                        )
                   );
        }

        /// <summary>
        /// Fixed organization and name values, plus the agency's version string from QRGlobals.
        /// </summary>
        private XElement CreateClientApp()
        {
            return new XElement("ClientApp",
                        new XElement("Org", "BELMERO"),
                        new XElement("Name", "BELMERO"),
                        new XElement("Version", QRGlobals.agency.BelmeRoVersion)
                   );
        }

        /// <summary>
        /// The same rquid is written at both levels. The children appear in the request in this
        /// order: producer, insured, policy, location, home line of business. CreateProducer
        /// returns null outside GA, so that element is often absent.
        /// </summary>
        private XElement CreateInsuranceScvRq()
        {
            return new XElement("InsuranceSvcRq",
                        new XElement("RqUID", rquid),
                        new XElement("HomePolicyQuoteInqRq",
                            new XElement("RqUID", rquid),
                            new XElement("TransactionRequestDt", requestDate),
                            new XElement("TransactionEffectiveDt", policyEffectiveDate),
                            new XElement("CurCd", ""),
                            CreateProducer(),
                            CreateInsuredOrPrincipal(),
                            CreatePersPolicy(),
                            CreateLocation(),
                            CreateHomeLineBusiness()
                        )
                   );
        }

        /// <summary>
        /// Producer block with an empty contract number, for GA only. Elsewhere it returns null and
        /// the element is omitted.
        /// </summary>
        private XElement CreateProducer()
        {
            if(GA)
            {
                return new XElement("Producer",
                            new XElement("ProducerInfo",
                                new XElement("ContractNumber", "")
                            )
                        );
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Called twice while building: once under HomePolicyQuoteInqRq and, outside FL, again
        /// inside PersApplicationInfo. Non-FL requests therefore carry the insured block in both
        /// places.
        /// </summary>
        private XElement CreateInsuredOrPrincipal()
        {
            return new XElement("InsuredOrPrincipal",
                        CreateGeneralPartyInfo(),
                        CreateInsuredOrPrincipalInfo()
                   );
        }

        private XElement CreateGeneralPartyInfo()
        {
            return new XElement("GeneralPartyInfo",
                        CreateNameInfo(),
                        CreateMailingAddr(),
                        CreateCommunications(),
                        CreateCoinsured()
                   );
        }

        /// <summary>
        /// Names pass through CF.GetLettersOnly and then Truncate, with limits of 39 characters for
        /// the surname, 38 for the given name and 1 for the middle name; a 45-character surname
        /// keeps its first 39. Suffix and prefix are cut to 5 and left out when blank.
        /// </summary>
        private XElement CreateNameInfo()
        {
            return new XElement("NameInfo",
                        new XElement("PersonName",
                            new XElement("Surname", Truncate(CF.GetLettersOnly(client.NameLast), 39)),
                            new XElement("GivenName", Truncate(CF.GetLettersOnly(client.NameFirst), 38)),
                            new XElement("OtherGivenName", Truncate(CF.GetLettersOnly(client.NameMiddle), 1)),
                            CreateNodeIfNotBlank("NameSuffix", Truncate(client.NameSuffix, 5)),
                            CreateNodeIfNotBlank("TitlePrefix", Truncate(client.NamePrefix, 5))
                        )
                   );
        }

        /// <summary>
        /// Mailing address from the client record. Addr2 is dropped when blank, while the other
        /// parts give empty elements when null. Country and county are the values Translator
        /// adjusted.
        /// </summary>
        private XElement CreateMailingAddr()
        {
            return new XElement("Addr",
                        new XElement("AddrTypeCd", "MailingAddress"),
                        new XElement("Addr1", client.Address),
                        CreateNodeIfNotBlank("Addr2", client.Address2),
                        new XElement("City", client.City),
                        new XElement("StateProvCd", client.State),
                        new XElement("CountryCd", mailingCountry),
                        new XElement("County", mailingCounty),
                        new XElement("PostalCode", client.Zip)
                   );
        }

        private XElement CreateCommunications()
        {
            return new XElement("Communications",
                        CreatePhoneInfo(),
                        CreateEmailInfo()
                   );
        }

        /// <summary>
        /// Number and type come from Translator's priority order. With no number the element is
        /// omitted, though hands-free runs get a fixed number first.
        /// </summary>
        private XElement CreatePhoneInfo()
        {
            if (!string.IsNullOrEmpty(phoneNumber))
            {
                return new XElement("PhoneInfo",
                            new XElement("PhoneTypeCd", "Phone"),
                            new XElement("CommunicationUseCd", phoneType),
                            new XElement("PhoneNumber", phoneNumber)
                       );
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Email is only sent when CF.GetValidEMail returned a non-empty value in Translator.
        /// </summary>
        private XElement CreateEmailInfo()
        {
            if (!string.IsNullOrEmpty(email))
            {
                return new XElement("EmailInfo",
                            new XElement("EmailAddr", email)
                       );
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Co-insured names and birth date are sent only when both the co-applicant's first and
        /// last names are present. Both branches emit a CoInsured element, and LINQ to XML writes
        /// the bool flag as true or false.
        /// </summary>
        private XElement CreateCoinsured()
        {
            if(!string.IsNullOrEmpty(client.CoApplicantNameFirst) && !string.IsNullOrEmpty(client.CoApplicantNameLast))
            {
                return new XElement("CoInsured",
                            new XElement("CoInsuredAvailable", true),
                            new XElement("NameInfo",
                                new XElement("PersonName",
                                    new XElement("Surname", Truncate(CF.GetLettersOnly(client.CoApplicantNameLast), 39)),
                                    new XElement("GivenName", Truncate(CF.GetLettersOnly(client.CoApplicantNameFirst), 38)),
                                    new XElement("OtherGivenName", Truncate(CF.GetLettersOnly(client.CoApplicantNameMiddle), 1)),
                                    CreateNodeIfNotBlank("NameSuffix", Truncate(client.CoApplicantNameSuffix, 5)),
                                    CreateNodeIfNotBlank("TitlePrefix", Truncate(client.CoApplicantNamePrefix, 5))
                                )
                            ),
                            new XElement("PersonInfo",
                                new XElement("BirthDt", coAppDateOfBirth)
                            )
                       );
            }
            else
            {
                return new XElement("CoInsured",
                            new XElement("CoInsuredAvailable", false)
                       );
            }
        }

        /// <summary>
        /// The role code comes from GetEntityType. TrustOrCustomerName only appears when entityName
        /// was set, which Translator does only for the B role. The age band and marital status drop
        /// out when blank.
        /// </summary>
        private XElement CreateInsuredOrPrincipalInfo()
        {
            return new XElement("InsuredOrPrincipalInfo",
                        new XElement("InsuredOrPrincipalRoleCd", entityType),
                        CreateNodeIfNotBlank("TrustOrCustomerName", entityName),
                        new XElement("PersonInfo",
                            new XElement("BirthDt", dateOfBirth),
                            CreateNodeIfNotBlank("AgeOfInsured", ageOfInsured),
                            CreateNodeIfNotBlank("MaritalStatusCd", maritalStatus)
                        )
                   );
        }

        /// <summary>
        /// The policy term is fixed at 12 months, and Translator builds the expiration date one
        /// year after the effective date. Credit score and credit permission are always written.
        /// </summary>
        private XElement CreatePersPolicy()
        {
            return new XElement("PersPolicy",
                        new XElement("ContractTerm",
                            new XElement("EffectiveDt", policyEffectiveDate),
                            new XElement("ExpirationDt", policyExpirationDate),
                            new XElement("DurationPeriod",
                                new XElement("NumUnits", 12),
                                new XElement("UnitMeasurementCd", "MON")
                            )
                        ),
                        CreateOtherOrPriorPolicy(),
                        new XElement("CreditScoreInfo",
                            new XElement("CreditScore", creditScore),
                            new XElement("FRCCall", creditPermission)
                        ),
                        CreatePersApplicationInfo()
                   );
        }

        /// <summary>
        /// FL requests carry no prior-policy block. Other states send the prior coverage type
        /// Translator chose, with the insurer name and liability limit only when set.
        /// </summary>
        private XElement CreateOtherOrPriorPolicy()
        {
            if(FL)
            {
                return null;
            }
            else
            {
                return new XElement("OtherOrPriorPolicy",
                            CreateNodeIfNotBlank("InsurerName", currentCarrier),
                            new XElement("CoverageType", priorCoverageType),
                            CreateNodeIfNotBlank("LiabilityLimit", priorLiability),
                            CreateContractTerm()
                       );
            }
        }

        /// <summary>
        /// Only the COMPANY_INFO case adds a term, and it reuses the new policy's effective and
        /// expiration dates.
        /// </summary>
        private XElement CreateContractTerm()
        {
            if (priorCoverageType == "COMPANY_INFO")
            {
                return new XElement("ContractTerm",
                            new XElement("EffectiveDt", policyEffectiveDate),
                            new XElement("ExpirationDt", policyExpirationDate)
                       );
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// FL sends the firewall and household counts plus paperless. Other states also repeat the
        /// insured block and add the companion-policy and billing answers; each of these is dropped
        /// when blank.
        /// </summary>
        private XElement CreatePersApplicationInfo()
        {
            if(FL)
            {
                return new XElement("PersApplicationInfo",
                            CreateNodeIfNotBlank("NumFamiliesInFireDivision", unitsInFirewall),
                            CreateNodeIfNotBlank("NumResidentsInHousehold", families),
                            new XElement("GoPaperless", paperless)
                        );
            }
            else
            {
                return new XElement("PersApplicationInfo",
                            CreateInsuredOrPrincipal(),
                            CreateNodeIfNotBlank("NumResidentsInHousehold", families),
                            CreateNodeIfNotBlank("AutoCompanionPolicy", autoPolicy),
                            CreateNodeIfNotBlank("FloodCompanionPolicy", floodPolicy),
                            CreateNodeIfNotBlank("HomeOwnerCompanionPolicy", homeOwnerPolicy),
                            CreateNodeIfNotBlank("BillingOption", billTo),
                            CreateNodeIfNotBlank("NumFamiliesInFireDivision", unitsInFirewall),
                            new XElement("GoPaperless", paperless)
                        );
            }
        }

        /// <summary>
        /// Property address, cut to the lengths the code sets: 100 for the street, 28 for the city,
        /// 2 for the state, 5 for the ZIP and 15 for the county. A nine-digit ZIP with a dash keeps
        /// only its first five characters. The id of 1 is what the dwelling's LocationRef points
        /// to.
        /// </summary>
        private XElement CreateLocation()
        {
            return new XElement("Location",
                        new XAttribute("id", "1"),
                            new XElement("Addr",
                                new XElement("AddrTypeCd", "StreetAddress"),
                                new XElement("Addr1", Truncate(ho.Address, 100)),
                                CreateNodeIfNotBlank("Addr2", ho.Address2),
                                new XElement("City", Truncate(ho.City, 28)),
                                new XElement("StateProvCd", Truncate(ho.State, 2)),
                                new XElement("PostalCode", Truncate(ho.Zip, 5)),
                                new XElement("County", Truncate(propertyCounty, 15))
                        )
                  );
        }

        /// <summary>
        /// lob is DF for DP-3 and HO otherwise, as set in Translator.
        /// </summary>
        private XElement CreateHomeLineBusiness()
        {
            return new XElement("HomeLineBusiness",
                        new XElement("LOBCd", lob),
                        CreateDwell()
                   );
        }

        /// <summary>
        /// Dwelling block with two coverage lists. The FL list names homeowner and dwelling-fire
        /// codes side by side; Translator fills only the fields for the chosen form, so
        /// CreateCoverages drops the rest. The other list serves the remaining states and takes the
        /// water backup, water damage and fungus codes from fields set per state.
        /// </summary>
        private XElement CreateDwell()
        {
            if (FL)
            {
                // Only the two coverage A entries carry the AOP and hurricane deductibles, and
                // only the one whose field is filled is sent. The sinkhole entries pass "10" into
                // the AOP slot. The platinum entry is included because Translator always sets
                // platinum to "0".
                return new XElement("Dwell",
                        new XAttribute("LocationRef", "1"),
                        new XElement("PolicyTypeCd", formType),
                        CreateConstruction(),
                        CreateDwellOccupancy(),
                        CreateBldgProtection(),
                        CreateInspectionValuation(),
                        CreateCoverages("DWELHO", coverageAHO, "Coverage - A - Dwelling", "", aopDeductible, hurricaneDeductible),
                        CreateCoverages("DWELDP", coverageADP, "Coverage - A - Dwelling", "", aopDeductible, hurricaneDeductible),
                        CreateCoverages("OTHHO", coverageBHO, "Coverage - B - Other Structures", coverageBPctHO),
                        CreateCoverages("OTHDP", coverageBDP, "Coverage - B - Other Structures", coverageBPctDP),
                        CreateCoverages("PPHO", coverageCHO, "Coverage - C - Personal Property", coverageCPctHO),
                        CreateCoverages("PPDP", coverageCDP, "Coverage - C - Personal Property", ""),
                        CreateCoverages("LOUHO", coverageDHO, "Coverage - D - Loss Of Use", coverageDPctHO),
                        CreateCoverages("ALEXP", coverageDDP, "Coverage - D -Fair Rental Value / Additional Living Expense", coverageDPctDP),
                        CreateCoverages("PLHO", coverageE, "Coverage - E - Personal Liability"),
                        CreateCoverages("PLDP", coverageL, "Coverage - L - Personal Liability"),
                        CreateCoverages("MPHO", coverageF, "Coverage - F - Medical Payments To Others"),
                        CreateCoverages("MPOTS", coverageM, "Coverage - M - Medical Payments To Others"),
                        CreateCoverages("PILL", pillar, "Preferred Homeowners Pillar Endorsement"),
                        CreateCoverages("PILLP", pillarPlus, "Preferred Homeowners Pillar Plus Endorsement"),
                        CreateCoverages("PILLC", pillarCondo, "Preferred Condominium Pillar Endorsement"),
                        CreateCoverages("DLCHO", dogLiability, "Dog Liability Coverage"),
                        CreateCoverages("EBC", equipmentBreakdown, "Equipment Breakdown"),
                        CreateCoverages("ITEARS", identityTheft, "Identity Fraud Expense Coverage"),
                        CreateCoverages("IRCD", increaseReplacementCostOnDwelling, "Increase Replacement Cost Dwelling"),
                        CreateCoverages("LFWDBHO", fungusMoldHO, "Limited Fungi, Wet Or Dry Rot, Or Bacteria Coverage"),
                        CreateCoverages("LFWDBDP", fungusMoldDP, "Limited Fungi, Wet Or Dry Rot, Or Bacteria Coverage"),
                        CreateCoverages("SECHC", screenCoverageHO, "Limited Screened Enclosure And Carport Coverage"),
                        CreateCoverages("SECC", screenCoverageDP, "Screened Enclosure Coverage"),
                        CreateCoverages("INOLHO", ordinanceLawHO, "Ordinance Or Law Offer Of Coverage"),
                        CreateCoverages("OOLDP", ordinanceLawDP, "Ordinance Or Law Coverage"),
                        CreateCoverages("PICHO", personalInjury, "Personal Injury Coverage"),
                        CreateCoverages("RCPPHO", personalPropertyReplacementCostHO, "Personal Property Replacement Cost"),
                        CreateCoverages("RCPPDP", personalPropertyReplacementCostDP, "Personal Property Replacement Cost"),
                        CreateCoverages("PPSP", platinum, "Platinum Preferred Savings Program"),
                        CreateCoverages("SLE", serviceLine, "Service Line Coverage"),
                        CreateCoverages("SNKHO", sinkholeHO, "Sinkhole Coverage", "", "10"),
                        CreateCoverages("SNKDP", sinkholeDP, "Sinkhole Coverage", "", "10"),
                        CreateCoverages("WBUSO", waterBackup, "Water Back Up And Sump Discharge Or Overflow"),
                        CreateCoverages("CGCCHO", groundCollapseHO, "Catastrophic Ground Coverage Collapse (CGCC)"),
                        CreateCoverages("WDEHO", waterDamageExclusionHO, "Water Damage Exclusion"),
                        CreateCoverages("WDEDP", waterDamageExclusionDP, "Water Damage Exclusion"),
                        CreateCoverages("LWDHO", limitedWaterDamageHO, "Limited Water Damage Coverage"),
                        CreateCoverages("LWDDP", limitedWaterDamageDP, "Limited Water Damage Coverage"),
                        CreateCoverages("WHEHO", windExcludedHO, "Windstorm Or Hail Exclusion"),
                        CreateCoverages("WHEDP", windExcludedDP, "Windstorm Or Hail Exclusion"),
                        CreateCoverages("LAPC", lossAssessmentDP, "Loss Assessment Property Coverage"),
                        CreateCoverages("LACHO", lossAssessmentHO, "Loss Assessment Coverage"),
                        CreateCoverages("UOSC", specialCoverageA, "Unit-Owners Coverage A Special Coverage"),
                        CreateCoverages("TFT", theftCoverage, "Theft Coverage"),
                        CreateCoverages("WEPWE", windstormPaintExclusion, "Windstorm Exterior Paint or Waterproofing Exclusion – Seacoast "),
                        CreateCoverages("RCLSR", roofRCLSR, "Replacement Cost Loss Settlement On Roofs"),
                    //Cope data part 1
                    CreateInterior(),
                    CreateSwimmingPool()
                   );
            }
            else
            {
                // In this list coverage A carries the deductibles; for HO-4, CreateCoverages moves
                // them to personal property. Earthquake goes through
                // CreateCoveragesWithDeductible. Entries whose field stayed null or empty are
                // skipped.
                return new XElement("Dwell",
                        new XAttribute("LocationRef", "1"),
                        new XElement("PolicyTypeCd", formType),
                        CreateConstruction(),
                        CreateDwellOccupancy(),
                        CreateBldgProtection(),
                        CreateInspectionValuation(),
                        CreateCoverages("DWEL", coverageA, "Coverage - A - Dwelling", "", aopDeductible, hurricaneDeductible),
                        CreateCoverages("OTHS", coverageB, "Coverage - B - Other Structures", coverageBPct),
                        CreateCoverages("PERPROP", coverageC, "Coverage - C - Personal Property", coverageCPct),
                        CreateCoverages("LOU", coverageD, "Coverage - D - Loss Of Use", coverageDPct),
                        CreateCoverages("PERLIA", coverageE, "Coverage - L - Personal Liability"),
                        CreateCoverages("MPTO", coverageF, "Coverage - M - Medical Payments To Others"),
                        CreateCoverages("PILLE", pillar, "Preferred Homeowners Pillar Endorsement"),
                        CreateCoverages("PILLPE", pillarPlus, "Preferred Homeowners Pillar Plus Endorsement"),
                        CreateCoverages("PILLCONDE", pillarCondo, "Preferred Condominium Pillar Endorsement"),
                        CreateCoverages("WHE", windExcluded, "Windstorm Or Hail Exclusion"),
                        CreateCoverages("ADDCOVA", addCovAAmount, "Increase Replacement Cost Dwelling"),
                        CreateCoverages("OLC", ordinanceLawOLC, "Ordinance Or Law Coverage"),
                        CreateCoverages("OLOC", ordinanceLawOLOC, "Ordinance Or Law Coverage"),
                        CreateCoverages("OOLDP", ordinanceLawDP, "Ordinance Or Law Coverage"),
                        CreateCoverages("EBC", equipmentBreakdown, "Equipment Breakdown"),
                        CreateCoverages("SLE", serviceLine, "Service Line Coverage"),
                        CreateCoverages("ITCRS", identityTheft, "Identity Fraud Expense Coverage"),
                        CreateCoveragesWithDeductible("EQC", earthquakeDeductible, "Earthquake"),
                        CreateCoverages("RPC", refrigeratedContents, "Refrigerated Property Coverage"),
                        CreateCoverages("PIC", personalInjury, "Personal Injury Coverage"),
                        CreateCoverages("URRTO", unitOwnerRented, "Unit-Owner Rented To Others"),
                        CreateCoverages("UOCOVAS", specialCoverageA, "Unit-Owners Coverage A Special Coverage"),
                        CreateCoverages("PPRC", personalPropertyReplacementCost, "Personal Property Replacement Cost"),
                        CreateCoverages("ALC", dogLiability, "Animal Liability Coverage"),
                        CreateCoverages(waterDamageCd, waterDamage, "Limited Water Damage Coverage"),
                        CreateCoverages(waterBackupCd, waterBackup, "Limited Water Back Up and Sump Discharge or Overflow Coverage"),
                        CreateCoverages(fungusMoldCd, fungusMold, "Limited Fungi, Wet Or Dry Rot, Or Bacteria Coverage"),
                        CreateCoverages("SNK", sinkholeHO, "Sinkhole Coverage"),
                        CreateCoverages("TFT", theftCoverage, "Theft Coverage"),
                        CreateCoverages("WEPWE", windstormPaintExclusion, "Windstorm Exterior Paint or Waterproofing Exclusion – Seacoast "),
                        CreateCoverages("ACVLS", roofACVLS, "Actual Cash Value Loss Settlement Windstorm Or Hail Losses To Roof Surfacing"),
                        CreateCoverages("ALSWLRS", roofALSWLRS, "Actual Cash Value Loss Settlement Windstorm Or Hail Losses To Roof Surfacing"),
                    //Cope data part 1
                    CreateInterior(),
                    CreateSwimmingPool()
                   );
            }
        }

        /// <summary>
        /// Builds one Coverage element, or returns null when CovAmt is null or empty. "0" is not
        /// empty, so a "0" from SetTrueTo0 includes an endorsement with a zero amount, while ""
        /// leaves it out. WEPWE and ALSWLRS are sent with a limit only. The others carry AOP and
        /// hurricane deductible elements, empty unless values are passed, plus an optional percent.
        /// </summary>
        private XElement CreateCoverages(string CovCd, string CovAmt, string CovDesc, string CovPct = "", string AOP = "", string Hurricane = "")
        {
            // HO-4 has no coverage A, so the deductibles go on the personal property coverage.
            // This replaces whatever AOP and Hurricane values were passed.
            if(HO4 && CovCd == "PERPROP")
            {
                AOP = aopDeductible;
                Hurricane = hurricaneDeductible;
            }

            if (!string.IsNullOrEmpty(CovAmt))
            {
                if (CovCd == "WEPWE" || CovCd == "ALSWLRS")
                {
                    return new XElement("Coverage",
                            new XElement("CoverageCd", CovCd),
                            new XElement("CoverageDesc", CovDesc),
                            new XElement("Limit",
                                new XElement("FormatCurrencyAmt",
                                    new XElement("Amt", CovAmt)
                                ),
                                new XElement("LimitAppliesToCd", "Coverage")
                            )
                       );
                }
                else
                {
                    return new XElement("Coverage",
                            new XElement("CoverageCd", CovCd),
                            new XElement("CoverageDesc", CovDesc),
                            new XElement("AOPDeductible", AOP),
                            new XElement("HurricaneDeductible", Hurricane),
                            new XElement("Limit",
                                new XElement("FormatCurrencyAmt",
                                    new XElement("Amt", CovAmt)
                                ),
                                new XElement("LimitAppliesToCd", "Coverage"),
                                CreateNodeIfNotBlank("FormatPct", CovPct)
                            )
                       );
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Earthquake coverage: the deductible percent goes into the Deductible amount, while the
        /// limit amount and the other deductibles are sent empty. It returns null when no percent
        /// was chosen, for example No Coverage.
        /// </summary>
        private XElement CreateCoveragesWithDeductible(string CovCd, string DeductiblePct, string CovDesc)
        {
            if (!string.IsNullOrEmpty(DeductiblePct))
            {
                return new XElement("Coverage",
                                new XElement("CoverageCd", CovCd),
                                new XElement("CoverageDesc", CovDesc),
                                new XElement("AOPDeductible", ""),
                                new XElement("HurricaneDeductible", ""),
                                new XElement("Limit",
                                    new XElement("FormatCurrencyAmt",
                                        new XElement("Amt", "")
                                    ),
                                    new XElement("LimitAppliesToCd", "Coverage")
                                ),
                                new XElement("Deductible",
                                    new XElement("FormatCurrencyAmt",
                                        new XElement("Amt", DeductiblePct)
                                    )
                                )
                );
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// GA gets no Interior block. Elsewhere the plumbing flag is always written, while terrain
        /// and galvanized only appear when Translator set them, which happens in FL.
        /// </summary>
        private XElement CreateInterior()
        {
            if (GA)
            {
                return null;
            }
            else
            {
                return new XElement("Interior",
                               CreateNodeIfNotBlank("DwellingTerrian", terrain),
                               new XElement("IsPlumbing", polybutylene),
                               CreateNodeIfNotBlank("IsGalvanizedSteel", galvanized)
                       );
            }
        }

        /// <summary>
        /// Always sent. Above-ground, enclosure and diving board only appear when Translator found
        /// a pool or hot tub.
        /// </summary>
        private XElement CreateSwimmingPool()
        {
            return new XElement("SwimmingPool",
                            new XElement("SwimmngPoolInd", pool),
                            CreateNodeIfNotBlank("AboveGroundInd", aboveGroundPool),
                            CreateNodeIfNotBlank("EnclosureType", poolEnclosure),
                            CreateNodeIfNotBlank("DivingBoard", divingBoard)
                   );
        }

        /// <summary>
        /// BCEG and wind speed are only set for FL non-DP-3, so elsewhere those elements drop out.
        /// The wind-speed and wind-borne-debris values are each written under two element names.
        /// </summary>
        private XElement CreateConstruction()
        {
            return new XElement("Construction",
                            new XElement("ConstructionCd", construction),
                            new XElement("YearBuilt", ho.YearBuilt),
                            new XElement("FoundationCd", foundation),
                            CreateNodeIfNotBlank("NumStories", stories),
                            CreateNodeIfNotBlank("BldgCodeEffectivenessGradeCd", bceg), //Must include for Service_Heritage_Majesco_Home
                            CreateNodeIfNotBlank("FBCWindSpeedOfDesignCode", windSpeed),
                            CreateNodeIfNotBlank("FBCWindSpeedCode", windSpeed),
                            new XElement("PredominantElectricalSystem", electricType), 
                            new XElement("NonCATWeatherClaims", nonCatClaims),
                            CreateBldgArea(),
                            CreateRoofMaterial(),
                            CreateNodeIfNotBlank("DwellingPurchaseDate", purchaseDate),
                            //Cope data part 2
                            CreateNodeIfNotBlank("WindBornDebrisRegionCode", windBornDebrisRegion),
                            CreateNodeIfNotBlank("WindZoneCd", windBornDebrisRegion)
                   );
        }

        /// <summary>
        /// Square footage for AL, GA, NC and SC only.
        /// </summary>
        private XElement CreateBldgArea()
        {
            if((AL || GA || NC) || SC)
            {
                return new XElement("BldgArea",
                        new XElement("NumUnits", ho.SquareFeet),
                        new XElement("UnitMeasurementCd", "square foot")
                );
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// RoofShape, RoofMaterialCd and the roof year are always written. The FL wind-mitigation
        /// fields, the IBHS designation and the hip-roof attachment answer only appear when
        /// Translator set them.
        /// </summary>
        private XElement CreateRoofMaterial()
        {
            return new XElement("RoofingMaterial",
                            CreateNodeIfNotBlank("RoofCoverAttachmentCd", roofCover),
                            CreateNodeIfNotBlank("RoofDeckAttachment", roofDeckAttachment),
                            new XElement("RoofShape", roofShape),
                            new XElement("RoofMaterialCd", roofMaterial),
                            CreateNodeIfNotBlank("RoofWallAttachmmentCd", roofWallConnection),
                            new XElement("YearRoofInstalled", ho.UpdateRoofYear),
                            CreateNodeIfNotBlank("SecondaryWaterResistance", secondaryWaterResistance),
                            CreateNodeIfNotBlank("OtherRoofMaterial", otherRoofMaterial),
                            CreateNodeIfNotBlank("RoofAttachementsLength", roofAttachementsLength),
                            CreateNodeIfNotBlank("IBHSDesignation", IBHS),
                            CreateRenovation()
                ); 
        }

        /// <summary>
        /// Renovation status and year for FL, NC and SC only. The year is the roof update year, the
        /// same value as YearRoofInstalled.
        /// </summary>
        private XElement CreateRenovation()
        {
            if((FL || NC) || SC)
            {
                return new XElement("Renovation",
                            new XElement("RoofRenovationStatus", roofUpdateType),
                            new XElement("RenovationYear", ho.UpdateRoofYear)
                   );
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Rented, rental term and tenant liability only appear in the cases Translator filled,
        /// such as tenant occupancy or FL DP-3 rentals.
        /// </summary>
        private XElement CreateDwellOccupancy()
        {
            return new XElement("DwellOccupancy",
                            new XElement("ResidenceTypeCd", structureType),
                            new XElement("DwellUseCd", usageType),
                            new XElement("DwellingOccupancyTypeCode", occupancy),
                            new XElement("MonthOccupiedCode", monthsOccupied),
                            CreateNodeIfNotBlank("PropertyRented", rented),
                            CreateNodeIfNotBlank("RentalTerm", rentalTerm),
                            CreateNodeIfNotBlank("TenantliabInsLimit", tenantLiability)
                        );
        }

        /// <summary>
        /// Mixes elements that are always present with optional ones. The subdivision name is cut
        /// to 38 characters. Flood zone, smoke detector and proof of insurance depend on state
        /// branches in Translator.
        /// </summary>
        private XElement CreateBldgProtection()
        {
            return new XElement("BldgProtection",
                            CreateNodeIfNotBlank("FireProtectionClassCd", ho.ProtectionClass),
                            CreateNodeIfNotBlank("FloodZoneMapRisk", floodZone),
                            new XElement("DistanceToFireStation",
                                new XElement("NumUnits", fireStation)
                            ),
                            new XElement("DistanceToHydrant",
                                new XElement("NumUnits", fireHydrant)
                            ),
                            new XElement("ProtectionDeviceBurglarCd", burglarAlarm),
                            CreateNodeIfNotBlank("ProtectionDeviceFireCd", fireAlarm),
                            CreateNodeIfNotBlank("ProtectionDeviceSmokeCd", smokeDetector),
                            CreateNodeIfNotBlank("ProtectionDeviceSprinklerCd", sprinklers),
                            new XElement("ProtectedSubdivisionCd", protectedSubdivision),
                            CreateNodeIfNotBlank("ProtectedSubdivisionName", Truncate(protectedSubdivisionName,38)),
                            CreateNodeIfNotBlank("NewOrPriorPurchase", newPurchase),
                            CreateNodeIfNotBlank("OpeningProtectionCd", openingProtection),
                            new XElement("SeniorOrRetireeDiscount", seniorDiscount),
                            new XElement("SecuredCummunity", gatedCommunity),
                            CreateNodeIfNotBlank("AccreditedBuilderName", accreditedBuilderName),
                            CreateNodeIfNotBlank("HomeVisibleToNeighborsOrStreet", homeVisible),
                            CreateNodeIfNotBlank("HomeAccessibleThroughRoad", roadAccess),
                            CreateNodeIfNotBlank("ProofOfInsurance", newPurchaseOrPriorInsurance),
                            CreateNodeIfNotBlank("IsChildInHouse", child),
                            CreateNodeIfNotBlank("AreAllResidentsNonSmokers", nonSmokers)
                        );
        }

        /// <summary>
        /// Wood-burning stove answer for AL and GA, central heating and cooling for FL, and nothing
        /// for other states.
        /// </summary>
        private XElement CreateInspectionValuation()
        {
            if(AL || GA)
            {
                return new XElement("DwellInspectionValuation",
                                new XElement("WoodBurningStoveCd", woodBurningStove)
                       );
            }
            else if(FL)
            {
                return new XElement("DwellInspectionValuation",
                                new XElement("CentralHeatingAndCooling", centralAir)
                       );
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Returns an element only when Value is not null or empty, so blanks drop out of the
        /// request instead of appearing as empty tags.
        /// </summary>
        private XElement CreateNodeIfNotBlank(string Node, string Value)
        {
            if (!string.IsNullOrEmpty(Value))
            {
                return new XElement(Node, Value);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Cuts a string to MaxLength characters. Null, empty or short values come back unchanged;
        /// "ABCDEFGHIJKL" with a limit of 10 gives "ABCDEFGHIJ".
        /// </summary>
        private string Truncate(string Submitted, int MaxLength)
        {
            if (!string.IsNullOrEmpty(Submitted) && Submitted.Length > MaxLength)
            {
                Submitted = Submitted.Substring(0, MaxLength);
            }
            return Submitted;
        }

        /// <summary>
        /// Requests an access token with an OAuth password grant, using the login that Translator
        /// found. The reply is checked for known failure texts before it is parsed as JSON. Any
        /// failure leaves a message in quoteText, and a non-empty quoteText ends in a zero quote
        /// with that message.
        /// </summary>
        private void GetToken()
        {
            // Cleared so a message from an earlier step cannot turn a good token reply into a
            // failure below.
            quoteText = "";
            // The user name and password are URL encoded, so a '&' or '%' in either one does not
            // change how the server reads the form.
            string urlInfo = "client_id=agentportal&grant_type=password&username=" + Uri.EscapeDataString(userName ?? "") + "&password=" + Uri.EscapeDataString(password ?? "");
            // Sends the form body to the token endpoint and keeps the raw reply in the shared
            // webServiceResponse.
            webServiceResponse = PostXML.SubmitTokenRequest(tokenUrl, urlInfo, siteName);
            if (!string.IsNullOrEmpty(webServiceResponse))
            {
                // A reply that contains access_token is logged as a short line, so the token
                // itself is not written to the log. Any other reply is logged in full.
                Logging.writeLog(webServiceResponse.Contains("access_token") ? "Token response received." : webServiceResponse, siteName);
                try
                {
                    // Known error texts are checked first, since these replies are not parsed for
                    // a token; the first match decides the message.
                    if(webServiceResponse.Contains("Invalid user credentials"))
                    {
                        // The message only mentions special characters when the stored password
                        // contains a percent sign or an ampersand.
                        if (!string.IsNullOrWhiteSpace(password) && (password.Contains("%") || password.Contains("&")))
                        {
                            quoteText = "Invalid user credentials. Password contains a special character that causes an error getting token from Heritage. Update password in Heritage and in Site Manager to remove all special characters, such as '%' and '&'.";
                        }
                        else
                        {
                            quoteText = "INVALID LOGIN CREDENTIALS. Unable to quote at this time.";
                        }
                    }
                    else if (webServiceResponse.Contains("Account is not fully set up"))
                    {
                        quoteText = "Account is not fully set up to quote. Log it Heritage Agent Portal to verify login credentials.";
                    }
                    else if(webServiceResponse.Contains("The remote name could not be resolved"))
                    {
                        quoteText = "Error getting token from Heritage. URL may be bad.";
                    }
                    else if(webServiceResponse.Contains("Error") && !string.IsNullOrWhiteSpace(password) && password.Contains("%"))
                    {
                        quoteText = "Password contains a '%' and it causes an error getting token from Heritage. Update password in Heritage and in Site Manager to remove the '%'.";
                    }
                    else
                    {
                        // Reached only when no known error text matched. A reply that is not JSON
                        // throws here, and the catch logs it and leaves token empty.
                        JObject jResults = JObject.Parse(webServiceResponse);
                        // SelectToken gives null when access_token is missing, and the cast turns
                        // that into a null token.
                        token = (string)jResults.SelectToken("access_token");
                        CF.WaitUsingTicks(1);
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error Getting Token from response:  " + ex.Message, siteName);
                }
            }

            // Covers an empty reply, a parse failure and a reply without access_token, so an empty
            // token always ends with a message.
            if (string.IsNullOrEmpty(token) && string.IsNullOrEmpty(quoteText))
            {
                quoteText = "No token returned from Service for Login Credentials.  Contact Heritage.";
            }

            // Any message ends the token step with a zero quote that carries it as its text.
            if (!string.IsNullOrEmpty(quoteText))
            {
                result = "Credential error";
                CreateZeroQuote(quoteText);
            }
        }

        /// <summary>
        /// Posts the saved request and sorts the reply. Fixed failure texts produce zero quotes. A
        /// few recoverable replies set requote or requoteWithUpdatedXML and return, and Start posts
        /// again. Anything else is parsed as XML: a StatusCd of 200 with a premium records the
        /// quote, and any other status records a zero quote with the carrier's messages.
        /// </summary>
        private void SendXMLFile()
        {
            strXML = string.Empty;
            // The file saved by CreateXMLFile is read back, so the posted text matches what is on
            // disk.
            System.IO.StreamReader sr = new System.IO.StreamReader(XMLRequestFileName);
            strXML = sr.ReadToEnd();
            sr.Close();
            sr = null;

            // Removes the encoding attribute from the XML declaration that Save wrote.
            strXML = strXML.Replace(" encoding=\"utf-8\"", "");
            // Removes pairs of spaces. This strips the two-space indentation that Save writes by
            // default, so each element starts at the beginning of its line.
            strXML = strXML.Replace("  ", "");

            // Posts with the token from GetToken. The reply replaces the token reply in
            // webServiceResponse.
            webServiceResponse = PostXML.SubmitXMLToHeritage(strXML, webServiceSubmiturl, siteName, token);
            
            // An empty reply records no quote and leaves result unchanged.
            if (!string.IsNullOrEmpty(webServiceResponse))
            {
                Logging.writeLog("VIP Quote Response Received From " + carrier, siteName);
                Logging.writeLog("Response Received:  \r\n" + webServiceResponse, siteName);

                // The reply is saved in the response folder with _Resp before the extension, so
                // X.xml becomes X_Resp.xml.
                XMLResponseFileName = Path.Combine(XMLResponseFolder, fileName.Replace(".xml", "_Resp.xml"));
                System.IO.File.WriteAllText(XMLResponseFileName, webServiceResponse);


                // The checks run in order and the first match wins. PostXML.CheckResponseForErrors
                // is asked before the fixed texts are tested.
                if (PostXML.CheckResponseForErrors(webServiceResponse, siteName, handsFree))
                {
                    // When that check flags the reply, the whole reply text becomes the zero
                    // quote's message.
                    CreateZeroQuote(webServiceResponse, "");
                    result = "Error from VIP Quote";
                }
                else if (webServiceResponse.Contains("404 Not Found"))
                {
                    quoteText = "Quote response has 404 error.  Contact Heritage.";
                    result = "Error from VIP Quote";
                    CreateZeroQuote(quoteText);
                }
                else if (webServiceResponse.Contains("Internal Server Error"))
                {
                    quoteText = "Quote response has Internal Server Error.  Contact Heritage.";
                    result = "Error from VIP Quote";
                    CreateZeroQuote(quoteText);
                }
                else if (webServiceResponse.Contains("Quote Info processing failed"))
                {
                    // A failed quote-info step is reported as a possibly ineligible risk.
                    quoteText = "Quote failed. Risk may be ineligible.";
                    result = "Ineligible";
                    CreateZeroQuote(quoteText);
                }
                else if (webServiceResponse.Contains("Coverage processing failed"))
                {
                    // A failed coverage step is reported as a dwelling amount that may be below
                    // the carrier's limit.
                    quoteText = "Coverage error. Dwelling coverage may be below limit.";
                    result = "Coverage below limit";
                    CreateZeroQuote(quoteText);
                }
                else if (webServiceResponse.Contains("Error while rating application") && ho.YearBuilt == "2020")
                {
                    // Reached only when the rating error comes with a year built equal to the one
                    // value tested above. Any other year with that error goes on to the branches
                    // below.
                    quoteText = "Error while rating application. Heritage address validation may have failed.";
                    result = "Address validation error";
                    CreateZeroQuote(quoteText);
                }
                else
                {
                    // Missing name fields: the failure is written to the shared error log and the
                    // method returns without parsing, so Start posts the same file again. The
                    // !requote test allows this only once.
                    if (webServiceResponse.Contains("Field is required.") && webServiceResponse.Contains("givenName") && webServiceResponse.Contains("surname") && !requote)
                    {
                        requote = true;
                        CyviRix.EllaNia.QRFrontDoorClient.WriteToErrorLog("BelmeRo - Heritage", "Heritage Missing name error", string.Format("Agency: {0}, Lead Id: {1}", QRGlobals.agency.AgencyName, client.Id));
                        return;
                    }
                    else if (webServiceResponse.Contains("Field is required.") && webServiceResponse.Contains("trustOrCustomerName") && !requote)
                    {
                        // Same handling when the missing field is the trust or customer name.
                        requote = true;
                        CyviRix.EllaNia.QRFrontDoorClient.WriteToErrorLog("BelmeRo - Heritage", "Heritage Missing trustOrCustomerName error", string.Format("Agency: {0}, Lead Id: {1}", QRGlobals.agency.AgencyName, client.Id));
                        return;
                    }
                    else if(webServiceResponse.Contains("Please exclude") && webServiceResponse.Contains("Windstorm or Hail Deductible") && !requoteWithUpdatedXML)
                    {
                        // The carrier asked to drop the wind deductible, so the quote is marked
                        // wind excluded, the hurricane deductible becomes "0", and Start rebuilds
                        // the XML. windExcluded only feeds the non-FL list, while the "0"
                        // deductible reaches the coverage A entry in both lists and makes
                        // GetCurrentCoverages report Excluded.
                        addDesc = addDesc + "Wind Excluded by carrier";
                        windExcluded = "Y";
                        hurricaneDeductible = "0";
                        requoteWithUpdatedXML = true;
                        return;
                    }
                    else if ((webServiceResponse.Contains("Windstorm Exterior Paint or Waterproofing Exclusion must be selected") || webServiceResponse.Contains("Windstorm Exterior Paint or Waterproofing Exclusion is required")) && !requoteWithUpdatedXML)
                    {
                        // A value of "0" makes CreateCoverages include the exterior paint
                        // exclusion, which SC requests otherwise leave out. The rebuilt XML
                        // carries it.
                        windstormPaintExclusion = "0";
                        pqMessages = pqMessages + "Windstorm Exterior Paint or Waterproofing Exclusion added to quote.\r\n";
                        requoteWithUpdatedXML = true;
                        return;
                    }
                    else
                    {
                        try
                        {
                            // The reply is loaded from the saved file. This local xDoc hides the
                            // request field of the same name.
                            XDocument xDoc = new XDocument();
                            xDoc = XDocument.Load(XMLResponseFileName);

                            try
                            {
                                // Takes the first StatusCd anywhere in the reply and matches on
                                // LocalName, so namespaces do not matter. When there is none,
                                // .Value throws, the error is logged, and status keeps its earlier
                                // value.
                                status = xDoc.Descendants().Where(p => p.Name.LocalName == "StatusCd").FirstOrDefault().Value;
                            }
                            catch (Exception ex)
                            {
                                Logging.writeLog("Error Getting Status:  " + ex.Message, siteName);
                            }

                            // Compared as text, so only the exact string 200 counts as success.
                            if (status == "200")
                            {
                                try
                                {
                                    // The premium is the first Amt element anywhere in the reply.
                                    theQuote = xDoc.Descendants().Where(p => p.Name.LocalName == "Amt").FirstOrDefault().Value;
                                }
                                catch (Exception ex)
                                {
                                    Logging.writeLog("Error Getting Premium:  " + ex.Message, siteName);
                                }

                                try
                                {
                                    // Carrier quote number, stored as the policy id.
                                    pid = xDoc.Descendants().Where(p => p.Name.LocalName == "CompanysQuoteNumber").FirstOrDefault().Value;
                                }
                                catch (Exception ex)
                                {
                                    Logging.writeLog("Error Getting Policy Id:  " + ex.Message, siteName);
                                }

                                try
                                {
                                    // Link to retrieve the quote, stored in PQ.urlQuote.
                                    quoteUrl = xDoc.Descendants().Where(p => p.Name.LocalName == "RetrieveQuote").FirstOrDefault().Value;
                                }
                                catch (Exception ex)
                                {
                                    Logging.writeLog("Error URL:  " + ex.Message, siteName);
                                }

                                // If status is 200 but no Amt was read, no quote is recorded and
                                // result keeps its earlier value.
                                if (!string.IsNullOrEmpty(theQuote))
                                {
                                    // Coverages are copied into PQ before SetQuote, so the saved
                                    // quote shows the amounts that were sent rather than the
                                    // property's own entries.
                                    GetCurrentCoverages();

                                    PQ.PolicyId = pid;
                                    PQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote);
                                    PQ.Messages = pqMessages;
                                    PQ.urlQuote = quoteUrl;
                                    // Hands-free runs get the premium, a status of 2 and the
                                    // current time on their tree node, and the node is saved.
                                    if (tn != null)
                                    {
                                        tn.QuoteAmount = Convert.ToDouble(CF.GetNumbersAndDecimalOnly(theQuote));
                                        tn.QuoteStatus = 2;
                                        tn.QuoteDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                        CyviRix.EllaNia.QRFrontDoorClient.SaveToHandsFreeResultsTree(tn);
                                    }

                                    // addDesc carries the notes collected while mapping, such as
                                    // wind exclusion or limited water damage.
                                    Quote.SetQuote(ho, PQ, addDesc, "");
                                    // result becomes the raw Amt text; the digit filtering above
                                    // applies only to PQ and the tree node.
                                    result = theQuote;
                                }
                            }
                            else
                            {
                                // Any status other than 200: the status description becomes the
                                // main message, and the first ErrorMessage is appended to the
                                // collected messages.
                                try
                                {
                                    quoteText = xDoc.Descendants().Where(p => p.Name.LocalName == "StatusDesc").FirstOrDefault().Value;
                                }
                                catch (Exception ex)
                                {
                                    Logging.writeLog("Error Getting Error Details:  " + ex.Message, siteName);
                                }

                                try
                                {
                                    pqMessages = pqMessages + xDoc.Descendants().Where(p => p.Name.LocalName == "ErrorMessage").FirstOrDefault().Value + Environment.NewLine;
                                }
                                catch (Exception ex)
                                {
                                    Logging.writeLog("Error Getting Error Message:  " + ex.Message, siteName);
                                }

                                // The whole reply text is searched for the required-field message
                                // to refine quoteText. A BCEG field name gets its own message, the
                                // pair of name and co-insured birth-date paths gets another, and
                                // anything else appends a generic note to the status description.
                                if (xDoc.ToString().Contains("Field is required."))
                                {
                                    if(xDoc.ToString().Contains("bldgCodeEffectivenessGradeCd"))
                                    {
                                        quoteText = "BCEG is required when address can't be validated by Heritage. No premium returned.";
                                    }
                                    else if(xDoc.ToString().Contains("nameInfo/personName/givenName") && xDoc.ToString().Contains("generalPartyInfo/coInsured/personInfo/birthDt"))
                                    {
                                        // This pair of paths is reported as a carrier-side
                                        // validation problem, and the user is told that running
                                        // the quote again may return a premium.
                                        quoteText = "Heritage's API has an error while validating request details. Premium may be returned if quoted again.";
                                        pqMessages += "Heritage's API has a bug that sometimes causes an error that required fields are missing even though they are included in the request properly. If you run the quote again, you may get a premium. Contact Heritage for additional information.\r\n\r\n";
                                    }
                                    else
                                    {
                                        quoteText = quoteText + " - Required data is missing.";
                                    }
                                }

                                // Falls back to a generic message when the reply had no
                                // StatusDesc.
                                if (string.IsNullOrEmpty(quoteText))
                                {
                                    quoteText = "No Premium returned from VIP Quote.";
                                }

                                result = "Risk Ineligible";
                                CreateZeroQuote(quoteText, pqMessages);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure to load the reply as XML is only logged, and no quote is
                            // recorded.
                            Logging.writeLog("Error Parsing XML file.  " + ex.Message, siteName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records a zero-premium quote built from PQ, with no policy id or link. Text is the
        /// fourth argument to SetQuote and messages becomes the quote's messages. It also sets
        /// result to "Risk Ineligible", and callers that assign result afterwards replace that
        /// value.
        /// </summary>
        private void CreateZeroQuote(string Text, string messages = "")
        {
            // PremiumText is zero formatted as currency in the current culture.
            PropertyQuote ZeroPQ = new PropertyQuote(PQ)
            {
                Premium = 0,
                PremiumText = string.Format("{0:C}", 0),
                PolicyId = "",
                Messages = messages,
                urlQuote = ""
            };
            Quote.SetQuote(ho, ZeroPQ, "", Text);
            result = "Risk Ineligible";
        }

        /// <summary>
        /// Copies the coverage values that were actually sent into PQ. FL DP-3 uses the DP fields
        /// with L and M, other FL forms use the HO fields with E and F, and other states use the
        /// plain fields. The deductibles follow, with a "0" or an excluded property hurricane
        /// deductible shown as Excluded.
        /// </summary>
        private void GetCurrentCoverages()
        {
            if(FL)
            {
                if(DP3)
                {
                    PQ.CoverageA = CF.GetNumbersOnly(coverageADP);
                    PQ.CoverageB = CF.GetNumbersOnly(coverageBDP);
                    PQ.CoverageC = CF.GetNumbersOnly(coverageCDP);
                    PQ.CoverageD = CF.GetNumbersOnly(coverageDDP);
                    PQ.CoverageE = CF.GetNumbersOnly(coverageL);
                    PQ.CoverageF = CF.GetNumbersOnly(coverageM);
                }
                else
                {
                    PQ.CoverageA = CF.GetNumbersOnly(coverageAHO);
                    PQ.CoverageB = CF.GetNumbersOnly(coverageBHO);
                    PQ.CoverageC = CF.GetNumbersOnly(coverageCHO);
                    PQ.CoverageD = CF.GetNumbersOnly(coverageDHO);
                    PQ.CoverageE = CF.GetNumbersOnly(coverageE);
                    PQ.CoverageF = CF.GetNumbersOnly(coverageF);
                }
            }
            else
            {
                PQ.CoverageA = CF.GetNumbersOnly(coverageA);
                PQ.CoverageB = CF.GetNumbersOnly(coverageB);
                PQ.CoverageC = CF.GetNumbersOnly(coverageC);
                PQ.CoverageD = CF.GetNumbersOnly(coverageD);
                PQ.CoverageE = CF.GetNumbersOnly(coverageE);
                PQ.CoverageF = CF.GetNumbersOnly(coverageF);
            }

            if(ho.HurricaneDeductible == "Excluded" || hurricaneDeductible == "0")
            {
                PQ.HurricaneDeductible = "Excluded";
            }
            else
            {
                PQ.HurricaneDeductible = hurricaneDeductible;
            }

            PQ.AllOtherPerils = aopDeductible;
            // The FL homeowner ordinance value gets a percent sign, so "25" becomes "25%".
            PQ.AdditionalLawOrdinance = ordinanceLawHO + "%";
            PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;

            // Both deductibles go through DeductibleFormatter only after the Excluded substitution
            // above.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
        }
        
        /// <summary>
        /// Maps the client and property answers into carrier codes and fills the fields the
        /// builders read. It returns false, after recording a zero quote, when the form is not
        /// offered in the state or an underwriting stop is not overridden; otherwise it returns
        /// true. The order matters: state flags before GetFormType, form flags before the other
        /// mappers, coverage A before the B, C and D amounts and the deductible mappers, and those
        /// mappers before the combination search that uses the option arrays they fill.
        /// </summary>
        private bool Translator()
        {
            // Logins are looked up by carrier, user email and upper-cased property state. With no
            // match both credentials are empty, and the token request later fails with a message.
            CLI = CyviRix.EllaNia.LoginToolBox.GetCarrierLogins(carrier, QRGlobals.User.EmailAddress, ho.State.ToUpper(), handsFree);
            if (CLI != null)
            {
                userName = CLI.Username;
                password = CLI.Password;
            }
            else
            {
                userName = "";
                password = "";
            }

            var AU = CF.GetQuotingAgencyUser();
            // PQ starts with a zero premium and the context needed to save it; later steps fill in
            // the results.
            PQ = new PropertyQuote();
            {
                //Logging & Security
                PQ.User_Id = AU.Id;
                PQ.AgencyUser_Id = AU.AgencyUser_Id;
                PQ.Agency_Id = QRGlobals.agency.Agency_Id;
                PQ.DatabaseName = QRGlobals.agency.DatabaseName;

                PQ.SiteName = carrier;
                PQ.LogFileName = siteName;

                //Quote Setup
                PQ.Property_Id = ho.Id;
                PQ.FormType = ho.FormType.ToFormType();
                // An empty id is stored when there is no current bot submission.
                PQ.BotSubmission_Id = (QRGlobals.CurrentBotSubmission != null && QRGlobals.CurrentBotSubmission.Id != Guid.Empty) ? QRGlobals.CurrentBotSubmission.Id : Guid.Empty;
                // Franchise logins tag the quote with the agency's franchise service. Other
                // logins, or no login, leave an empty id.
                PQ.FranchiseService_Id = CLI?.UserAccessList == "FRANCHISE" ? QRGlobals.agency.FranchiseService_Id : Guid.Empty;
                PQ.Vip = true;
                PQ.VirtualBot = QRGlobals.IsVirtualBot;
                // When the send-to-bot control was pressed the Bot execution type is forced;
                // otherwise CF.GetExecutionType decides.
                PQ.ExecutionType = QRGlobals.SendToBotPressed ? ExecutionType.Bot : CF.GetExecutionType();

                //Quote results
                PQ.Premium = 0;
                PQ.PremiumText = string.Format("{0:C}", 0);
            }

            // pqMessages starts as null, and string concatenation treats null as empty, so this
            // becomes the first line of the messages.
            pqMessages = pqMessages + "VIP Carrier Quote.\r\n\r\n";

            package = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "HeritagePackage")?.DefaultValue;
            // This and the package default just above decide later whether the Pillar, Pillar Plus
            // or condo Pillar endorsements are added. A missing default gives null, which matches
            // none of those tests.
            condoPackage = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "HeritagePreferredCondo")?.DefaultValue;

            // At most one flag is set. They must be set before GetFormType, which tests AL, NC,
            // SC, FL and GA to decide whether a form is offered.
            if (ho.State == "FL") FL = true; else if (ho.State == "AL") AL = true; else if (ho.State == "GA") GA = true; else if (ho.State == "NC") NC = true; else if (ho.State == "SC") SC = true;

            // The savings program is always requested with a "0" amount, and a note says so.
            platinum = "0";
            pqMessages = pqMessages + "Per carrier, quote included Platinum Preferred Savings.\r\n";

            // GetFormType also sets the form flags that the later mappers read, so it must run
            // before them.
            formType = GetFormType(ho.FormType);
            if (string.IsNullOrWhiteSpace(formType))
            {
                // Forms that are not offered, such as HO-4 in GA or DP-3 in AL, end the run with a
                // zero quote that names the form and the state.
                CreateZeroQuote("Form type " + CF.GetFormType(ho.FormType) + " not available for quoting in " + ho.State + ".");
                result = "Form Type no avaiable";
                return false;
            }
            else
            {
                // DP-3 is sent as the DF line of business and every other accepted form as HO.
                if (DP3) lob = "DF"; else lob = "HO";

                // Underwriting violations either stop the run here, with the quote already
                // recorded, or are overridden by the user in a dialog.
                if (UnderwritingHardStopHit())
                    return false;

                rquid = Guid.NewGuid().ToString();

                // The steps below treat the effective date as month/day/year text, which is why
                // the format conversion waits until after them.
                policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, siteName);

                // Dates more than 60 days out are pulled back to today plus 60 days, written as
                // month/day/year.
                if(CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 60)
                {
                    policyEffectiveDate = DateTime.Now.AddDays(60).ToString("MM/dd/yyyy");
                }

                // A leap-day effective date is moved back one day, and a note is added to the
                // messages.
                if(policyEffectiveDate.Contains("02/29"))
                {
                    pqMessages = pqMessages + "Heritage does not allow quotes with an effective date of 2/29, effective date set to 2/28.\r\n";
                    policyEffectiveDate = policyEffectiveDate.Replace("/29", "/28");
                }

                // The expiration date is written as year plus one, month and day joined by dashes.
                // Parts M, D and Y give (Y+1)-M-D. If the text does not split into three parts,
                // the expiration stays unset and ExpirationDt is sent empty.
                var dtParts = policyEffectiveDate.Split('/');
                if (dtParts.Length == 3)
                {
                    int y = CF.ConvertStringToInteger(dtParts[2]);
                    y++;

                    policyExpirationDate = y.ToString() + "-" + dtParts[0] + "-" + dtParts[1];
                }

                newPurchase = SetYesNoToYN(ho.NewPurchase);
                // A purchase date is kept for new purchases in FL and for every property in other
                // states. FL properties that are not new purchases send none.
                if(newPurchase == "Y" || !FL)
                {
                    // With no purchase date recorded, the effective date is used. A leap-day
                    // purchase date is moved back one day, and when
                    // CF.GetDaysDifferenceBetweenDates gives a negative value the effective date
                    // is used instead.
                    if(!string.IsNullOrEmpty(ho.PurchaseDate))
                    {
                        purchaseDate = ho.PurchaseDate;
                        if(ho.PurchaseDate.Contains("2/29"))
                        {
                            purchaseDate = ho.PurchaseDate.Replace("/29", "/28");
                        }

                        if (CF.GetDaysDifferenceBetweenDates(policyEffectiveDate, ho.PurchaseDate) < 0)
                        {
                            purchaseDate = policyEffectiveDate;
                        }
                    }
                    else
                    {
                        purchaseDate = policyEffectiveDate;
                    } 
                }

                // From here on the three dates hold what CF.ConvertDateFromMiddleEndianToBigEndian
                // returns. The month/day/year checks above must stay before these calls.
                purchaseDate = CF.ConvertDateFromMiddleEndianToBigEndian(purchaseDate);
                policyEffectiveDate = CF.ConvertDateFromMiddleEndianToBigEndian(policyEffectiveDate);
                requestDate = CF.ConvertDateFromMiddleEndianToBigEndian(CF.AddLeadingZerosToDate(DateTime.Now.ToShortDateString()));
                mailingCountry = client.Country;

                // A blank country or "USA" is sent as "US"; other values pass through unchanged.
                if (string.IsNullOrEmpty(mailingCountry) || mailingCountry == "USA")
                {
                    mailingCountry = "US";
                }

                // Both counties go through GetUpdatedCounty, which changes a few spellings.
                // GetMinimumCoverageA and the terrain calculation still receive the property's own
                // county text.
                mailingCounty = GetUpdatedCounty(client.County);
                propertyCounty = GetUpdatedCounty(ho.County);

                // Phone priority: the main number, then the cell number, both sent as Mobile, then
                // the alternate number as Work. With none of them the phone element is omitted,
                // unless hands-free mode fills it.
                if(!string.IsNullOrEmpty(client.PhoneNumber))
                {
                    phoneNumber = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneNumber);
                    phoneType = "Mobile";
                }
                else if(!string.IsNullOrEmpty(client.PhoneCell))
                {
                    phoneNumber = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneCell);
                    phoneType = "Mobile";
                }
                else if (!string.IsNullOrEmpty(client.PhoneNumberAlt))
                {
                    phoneNumber = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneNumberAlt);
                    phoneType = "Work";
                }

                email = CF.GetValidEMail(client.EmailAddress);
                // The role code decides whether the entity name is sent. Only FL DP-3
                // business-type entities map to B.
                entityType = GetEntityType(client.EntityType);
                if(entityType == "B")
                {
                    entityName = client.EntityName;
                }

                // Birth dates are only converted when present. Hands-free runs fill missing ones
                // at the end of this method.
                if(!string.IsNullOrEmpty(client.DateOfBirth))
                {
                    dateOfBirth = CF.ConvertDateFromMiddleEndianToBigEndian(client.DateOfBirth);
                }

                if (!string.IsNullOrEmpty(client.CoApplicantDateOfBirth))
                {
                    coAppDateOfBirth = CF.ConvertDateFromMiddleEndianToBigEndian(client.CoApplicantDateOfBirth);
                }

                maritalStatus = GetMaritalStatus(client.MaritalStatus);
                // GetCreditScore adds a default notice to the messages when the assumed score is
                // not one of its labels.
                creditScore = GetCreditScore(client.AssumedCreditScore);
                // Credit permission is N unless the client's answer is exactly Yes.
                creditPermission = "N";
                if(client.CreditPermission == "Yes")
                {
                    creditPermission = "Y";
                }

                paperless = SetTrueFalseToYN(ho.EPolicy);
                construction = GetConstruction(ho.Construction);
                foundation = GetFoundationType(ho.FoundationType);
                stories = GetStories(ho.Stories);
                electricType = GetElectricType(ho.ElectricalType);
                roofMaterial = GetRoofMaterial(ho.RoofMaterial);
                // When the material maps to O, the property's own wording is also sent as
                // OtherRoofMaterial.
                if(roofMaterial =="O")
                {
                    otherRoofMaterial = ho.RoofMaterial;
                }
                roofShape = GetRoofShape(ho.RoofShape);
                // A roof year that differs from the year built counts as an update: the recorded
                // update type, or Full when none is recorded. Matching years send No.
                if(ho.YearBuilt != ho.UpdateRoofYear)
                {
                    if(!string.IsNullOrEmpty(ho.UpdateRoofType))
                    {
                        roofUpdateType = ho.UpdateRoofType;
                    }
                    else
                    {
                        roofUpdateType = "Full";
                    }
                }
                else
                {
                    roofUpdateType = "No";
                }
                structureType = GetStructureType(ho.StructureType);
                usageType = GetUsage(ho.UsageType);
                occupancy = GetOccupancy(ho.UsageType);
                // Tenant-occupied forms other than HO-4 send the rental frequency, and
                // GetRentalTerm also sets rentalTerm. DP-3 otherwise sends NEVER. For other forms
                // rented stays null and the element is dropped.
                if(occupancy == "TNT" && !HO4)
                {
                    rented = GetRentalTerm(ho.underwriting.RentalTerm);
                }
                else if ((GA || NC) && DP3 && usageType == "SCS")
                {
                    rented = "NEVER";
                }
                else if(DP3)
                {
                    rented = "NEVER";
                }

                monthsOccupied = GetMonthsOccupied(ho.MonthsOwnerOccupied);
                fireStation = GetFireStation(ho.FireStation);
                fireHydrant = GetFireHydrant(ho.FireHydrant);
                burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
                // The fire alarm code also depends on whether the sprinklers answer is Full.
                fireAlarm = GetFireAlarm(ho.FireAlarm, ho.Sprinklers == "Full");
                sprinklers = GetSprinklers(ho.Sprinklers);
                // Protected subdivisions send Y and a name: the subdivision itself for FL, or
                // Unknown when it is blank; OTH for AL and for NC DP-3; no name elsewhere.
                // Properties outside a protected subdivision send NA.
                if(ho.ProtectedSubdivision)
                {
                    protectedSubdivision = "Y";
                    if(FL)
                    {
                        if (!string.IsNullOrEmpty(ho.Subdivision))
                            protectedSubdivisionName = ho.Subdivision;
                        else
                            protectedSubdivisionName = "Unknown";
                    }
                    else if(AL || (NC && DP3))
                    {
                        protectedSubdivisionName = "OTH";
                    }
                }
                else
                {
                    protectedSubdivision = "NA";
                }
                // Opening protection is taken from the property only when there is a wind
                // mitigation form; otherwise N is sent.
                if(ho.HaveWindMitForm)
                {
                    openingProtection = GetOpeningProtection(ho.OpeningProtection);
                }
                else
                {
                    openingProtection = "N";
                }

                // The senior discount is Y when CF.GetYearsDifferenceFromDate gives more than 54
                // for either applicant's valid birth date, for quotes that are neither rentals nor
                // DP-3; otherwise N.
                seniorDiscount = "N";
                if (ho.UsageType != "Rental" && !DP3)
                {
                    if (!string.IsNullOrEmpty(client.DateOfBirth) && CF.IsDate(client.DateOfBirth))
                    {
                        if (CF.GetYearsDifferenceFromDate(client.DateOfBirth, false, false) > 54)
                            seniorDiscount = "Y";
                    }
                    if (!string.IsNullOrEmpty(client.CoApplicantDateOfBirth) && CF.IsDate(client.CoApplicantDateOfBirth))
                    {
                        if (CF.GetYearsDifferenceFromDate(client.CoApplicantDateOfBirth, false, false) > 54)
                            seniorDiscount = "Y";
                    }
                }

                gatedCommunity = GetGatedCommunity(ho.GatedCommunity);
                accreditedBuilderName = ho.AccreditedBuilderName;


                // HO-4 has no dwelling or other-structures coverage, so coverage A and B stay
                // unset for it.
                if (!HO4)
                {
                    // A non-zero rceCoverageA from Start takes priority over the property's
                    // coverage A. Either value is passed to CF.RoundUp with 1000.
                    if(CF.GetNumbersOnly(rceCovA) != "0") coverageA = CF.RoundUp(CF.GetNumbersAndDecimalOnly(rceCovA), 1000); else coverageA = CF.RoundUp(ho.CoverageA, 1000);
                    // The minimum check may raise coverage A and set covAUpdated, which the
                    // percent logic below reads.
                    coverageA = GetMinimumCoverageA(coverageA, ho.County, ho.YearBuilt);

                    // A custom percent, or a coverage A that was raised to the minimum, makes the
                    // B percent be recomputed from the amounts; otherwise the chosen percent is
                    // used.
                    if (ho.CoverageBPercent == "Custom" || covAUpdated) covBPct = CF.GetCoverageBPercent(coverageA, ho.CoverageB); else covBPct = ho.CoverageBPercent;
                    coverageBPct = GetCoverageBPct(covBPct);
                    if (!HO6)
                    {
                        try
                        {
                            // Integer arithmetic: with converted values 300000 and 2, coverage B
                            // is 300000 * 2 / 100 = 6000. An exception here is ignored and leaves
                            // coverage B unset. HO-6 does not compute it.
                            coverageB = (CF.ConvertStringToInteger(coverageA) * CF.ConvertStringToInteger(coverageBPct) / 100).ToString();
                        }
                        catch (Exception) { }
                    }
                }

                // Coverage C follows the same custom-or-raised rule. HO-4 sends the property's own
                // C amount, and the other forms derive it from coverage A and the percent.
                if (ho.CoverageCPercent == "Custom" || covAUpdated) covCPct = CF.GetCoverageCPercent(coverageA, ho.CoverageC); else covCPct = ho.CoverageCPercent;
                coverageCPct = CF.GetNumbersOnly(covCPct);
                if(HO4)
                {
                    coverageC = CF.GetNumbersOnly(ho.CoverageC);
                }
                else
                {
                    coverageC = CF.GetCoverageCByPercent(coverageA, coverageCPct);
                }

                if (ho.CoverageDPercent == "Custom" || covAUpdated) covDPct = CF.GetCoverageDPercent(coverageA, ho.CoverageD); else covDPct = ho.CoverageDPercent;
                coverageDPct = GetCoverageDPct(covDPct);
                // Coverage D by form. HO-3 and HO-5 take the percent of A and HO-4 the percent of
                // C. HO-6 uses A plus C in AL, A in GA, and C in NC and SC. For example, HO-4 with
                // C of 40000 and 20 percent gives 8000. FL DP-3, HO-3 and HO-6 later replace this
                // with their own fixed percents.
                if (HO3 || HO5)
                {
                    coverageD = (CF.ConvertStringToInteger(coverageA) * CF.ConvertStringToInteger(coverageDPct) / 100).ToString();
                }
                else if (HO4)
                {
                    coverageD = (CF.ConvertStringToInteger(coverageC) * CF.ConvertStringToInteger(coverageDPct) / 100).ToString();
                }
                else if(HO6)
                {
                    if (AL)
                    {
                        coverageD = ((CF.ConvertStringToInteger(coverageA) + CF.ConvertStringToInteger(coverageC)) * CF.ConvertStringToInteger(coverageDPct) / 100).ToString();
                    }
                    else if (GA)
                    {
                        coverageD = (CF.ConvertStringToInteger(coverageA) * CF.ConvertStringToInteger(coverageDPct) / 100).ToString();
                    }
                    else if (NC || SC)
                    {
                        coverageD = (CF.ConvertStringToInteger(coverageC) * CF.ConvertStringToInteger(coverageDPct) / 100).ToString();
                    }
                }

                //these are different depending on state
                if (FL && DP3)
                {
                    // FL DP-3 uses liability L and medical M, and GetCoverageL sets both. Every
                    // other case maps E and F.
                    coverageL = GetCoverageL(ho.CoverageE);
                }
                else
                {
                    coverageE = GetCoverageE(ho.CoverageE);
                    coverageF = GetCoverageF(ho.CoverageF);
                }

                // The deductible mappers run after the coverage amounts because they compare
                // dollar choices with coverage A, or C for HO-4 and HO-6. They also fill the
                // option arrays used below.
                aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);

                // FL uses the hurricane deductible answer, and other states use the wind/hail
                // deductible answer.
                if (FL)
                {
                    hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
                }
                else
                {
                    hurricaneDeductible = GetHurricaneDeductible(ho.WindHailDeductible);
                }

                // Unless wind is excluded, CF.GetBestAOPWindCombo picks the pair that is sent,
                // using the option arrays the two mappers have just filled.
                if (hurricaneDeductible != "0")
                {
                    var aopHurr = CF.GetBestAOPWindCombo(siteAOPOptions, siteHurrOptions, coverageA, aopDeductible, hurricaneDeductible);
                    aopDeductible = aopHurr.Item1;
                    hurricaneDeductible = aopHurr.Item2;
                }

                if (ho.EquipmentBreakdown)
                {
                    // Equipment breakdown is sent at a fixed 100000 and identity theft below at a
                    // fixed 25000 whenever the property asks for them.
                    equipmentBreakdown = "100000";
                }

                if(ho.IdentityTheft)
                {
                    identityTheft = "25000";
                }

                // When the property reports claims, the lead's property claims are fetched and
                // counted by GetClaims; otherwise the count is 0.
                if (ho.Claims == "Yes") nonCatClaims = GetClaims(CyviRix.EllaNia.QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id)); else nonCatClaims = "0";
                // The pool flag is Y when Pool is set and is not None, or when there is a hot tub;
                // && binds tighter than ||.
                pool = SetTrueFalseToYN(!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None" || ho.HotTub);
                if(pool == "Y")
                {
                    // Pool details are only filled for Y, so otherwise they drop out. Above ground
                    // is decided by the word Above in the pool text, and a screened enclosure
                    // takes priority over a fence.
                    if(!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool.Contains("Above"))
                    {
                        aboveGroundPool = "AG";
                    }
                    else
                    {
                        aboveGroundPool = "IG";
                    }
                    if(ho.PoolScreenedEnclosure)
                    {
                        poolEnclosure = "Screened";
                    }
                    else if (ho.PoolFence)
                    {
                        poolEnclosure = "Fenced";
                    }
                    else
                    {
                        poolEnclosure = "None";
                    }

                    if(ho.PoolDivingboardSlide)
                    {
                        divingBoard = "Y";
                    }
                    else
                    {
                        divingBoard = "N";
                    }
                }

                // FL homeowner forms later replace this with a value that also counts galvanized
                // plumbing.
                polybutylene = SetTrueFalseToYN(ho.PlumbingType == "Polybutylene");

                if (AL)
                {
                    floodPolicy = "N";
                }

                if (FL)
                {
                    // Terrain text has the word Exposure removed. When it is blank, terrain is
                    // calculated from the county and the miles to the coast.
                    if (!string.IsNullOrEmpty(ho.Terrain))
                    {
                        terrain = ho.Terrain.Replace("Exposure", "").Trim();
                    }
                    else
                    {
                        terrain = CF.TerrainCalculation(ho.County, ho.MilesToCoast);
                    }

                    // Y unless the answer is exactly No, so a blank answer counts as Y.
                    centralAir = SetTrueFalseToYN(ho.CentralHeatAndAir != "No");

                    // Without a wind mitigation form, fixed codes are used for the four roof
                    // fields.
                    if(ho.HaveWindMitForm)
                    {
                        roofCover = GetRoofCovering(ho.RoofCovering);
                        roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
                        roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
                        secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
                    }
                    else
                    {
                        roofCover = "NMF";
                        roofDeckAttachment = "U";
                        roofWallConnection = "UN";
                        secondaryWaterResistance = "NS";
                    }

                    // FL DP-3 copies the shared coverages into the DP fields. Coverage D is fixed
                    // at 10 percent of A, so 300000 gives 30000, and it replaces the amount
                    // computed earlier.
                    if(DP3)
                    {
                        coverageADP = coverageA;
                        coverageBDP = coverageB;
                        coverageBPctDP = coverageBPct;
                        coverageCDP = coverageC;

                        coverageDPctDP = "10";
                        coverageDDP = (CF.ConvertStringToInteger(coverageA) * CF.ConvertStringToInteger(coverageDPctDP) / 100).ToString(); 
                        coverageD = coverageDDP;

                        // Theft coverage is included unless personal property is excluded.
                        if (ho.CoverageCPercent != "0% - Excluded")
                        {
                            theftCoverage = "0";
                        }

                        if(ho.HurricaneDeductible == "Excluded")
                        {
                            windExcludedDP = "Y";
                        }

                        lossAssessmentDP = GetLossAssessment(ho.LossAssessment);
                        fungusMoldDP = GetFungusMold(ho.FungusMold);
                        screenCoverageDP = GetScreenCoverage(ho.ScreenedCoverage);
                        ordinanceLawDP = "25A";
                        // Personal property replacement cost is withheld for tenant-occupied
                        // dwellings, with a note.
                        if(ho.UsageType == "Rental")
                        {
                            pqMessages = pqMessages + "Personal Property Replacement Cost is not available when tenant occupied. \r\n";
                            personalPropertyReplacementCostDP = "";
                        }
                        else
                        {
                            personalPropertyReplacementCostDP = SetTrueTo0(ho.OptionalPersonalPropertyReplacementCost);
                        }

                        // In FL DP-3, service line is only added together with equipment
                        // breakdown.
                        if(ho.ServiceLine && ho.EquipmentBreakdown)
                        {
                            serviceLine = "10000";
                        }

                        sinkholeDP = SetTrueTo0(ho.SinkholeCoverage);
                        galvanized = SetTrueFalseToYN(ho.PlumbingType == "Galvanized");
                        
                        // Water damage rules for FL DP-3 when the user has not chosen the
                        // exclusion. Polybutylene plumbing forces the exclusion. Galvanized
                        // plumbing forces it too, and adds limited water damage of 10000 when
                        // CF.GetYearsDifferenceFromYear of the year built is 30 or less.
                        waterDamageExclusionDP = SetTrueTo0(ho.WaterDamageExclusion);
                        if(!ho.WaterDamageExclusion)
                        {
                            if(polybutylene == "Y")
                            {
                                waterDamageExclusionDP = "0";
                                addDesc = addDesc + " Water Damage is excluded due to Polybutylene Plumbing.";
                            }
                            else if(galvanized == "Y")
                            {
                                if (CF.GetYearsDifferenceFromYear(ho.YearBuilt) > 30)
                                {
                                    waterDamageExclusionDP = "0";
                                    addDesc = addDesc + " Water Damage is excluded due to Galvanized Plumbing and age of home.";
                                }
                                else
                                {
                                    waterDamageExclusionDP = "0";
                                    limitedWaterDamageDP = "10000";
                                    addDesc = addDesc + " Full Water Damage not available due to Galvanized Plumbing. Quoted with Limited water damage.";
                                }
                            }
                        }

                        // For FL DP-3 rentals, tenant liability is N unless an interactive user
                        // answers Yes in the dialog.
                        if(ho.UsageType == "Rental")
                        {
                            tenantLiability = "N";
                            if(!handsFree)
                            {
                                if (System.Windows.Forms.MessageBox.Show("Does the tenant carry liability insurance with limits of $100,000 or greater?", "Tenant Liability Insurance", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    tenantLiability = "Y";
                                }
                            }
                        }
                    }
                    else
                    {
                        //Coverages 
                        coverageAHO = coverageA;
                        // FL homeowner forms: coverage A and C go into the HO fields here. B and D
                        // are copied further down, only for HO-3, and HO-6 gets its own D.
                        coverageCHO = coverageC;
                        coverageCPctHO = coverageCPct;

                        //Cope data part 2
                        bceg = ho.BCEG;
                        windSpeed = ho.WindSpeedDesign;
                        // A design wind speed of 120 is sent as >=120, and a blank one as 100.
                        if (windSpeed == "120")
                        {
                            windSpeed = ">=120";
                        }
                        if(string.IsNullOrEmpty(windSpeed))
                        {
                            windSpeed = "100";
                        }
                        // The wind-only eligibility answer is sent as the wind-borne debris
                        // region, Y only for Yes.
                        windBornDebrisRegion = SetYesNoToYN(ho.WindOnlyEligible);

                        //coverages
                        if (ho.DogLiability)
                        {
                            dogLiability = "50000";
                        }
                        increaseReplacementCostOnDwelling = SetTrueTo0(ho.IncreaseReplacementCostOnDwelling);
                        fungusMoldHO = GetFungusMold(ho.FungusMold);
                        lossAssessmentHO = GetLossAssessment(ho.LossAssessment);
                        // Screened coverage uses the amount from CF.GetScreenedEnclosureAmount,
                        // while DP-3 passes the property's screened answer directly.
                        screenCoverageHO = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho));
                        ordinanceLawHO = GetOrdinanceOrLaw(ho.AdditionalLawOrdinance);
                        personalInjury = SetTrueTo0(ho.PersonalInjuryCoverage);
                        personalPropertyReplacementCostHO = SetTrueTo0(ho.OptionalPersonalPropertyReplacementCost);
                        // Inside this FL branch the FL test holds, so service line is only added
                        // together with equipment breakdown.
                        if(ho.ServiceLine)
                        {
                            if(FL)
                            {
                                if(ho.EquipmentBreakdown)
                                    serviceLine = "10000";
                            }
                            else
                            {
                                serviceLine = "10000";
                            }
                        }
                        sinkholeHO = SetTrueTo0(ho.SinkholeCoverage);
                        // Catastrophic ground collapse is always included for FL homeowner forms.
                        groundCollapseHO = "0";
                        if(ho.WaterBackup)
                        {
                            // Water backup is sent at 5000 under the FL code.
                            waterBackup = "5000";
                        }
                        // Replaces the earlier plumbing flag, so galvanized plumbing also counts
                        // as Y for FL homeowner forms.
                        polybutylene = SetTrueFalseToYN(ho.PlumbingType == "Polybutylene" || ho.PlumbingType == "Galvanized");
                        waterDamageExclusionHO = SetTrueTo0(ho.WaterDamageExclusion);
                        // Without a chosen exclusion, homes older than 40 years by
                        // CF.GetYearsDifferenceFromYear, or with polybutylene plumbing, get the
                        // exclusion plus limited water damage of 10000 and a note.
                        if(!ho.WaterDamageExclusion)
                        {
                            if (CF.GetYearsDifferenceFromYear(ho.YearBuilt) > 40)
                            {
                                waterDamageExclusionHO = "0";
                                limitedWaterDamageHO = "10000";
                                addDesc = addDesc + " Full Water Damage not available due to age of home. Quoted with Limited water damage.";
                            }
                            else if (ho.PlumbingType == "Polybutylene")
                            {
                                waterDamageExclusionHO = "0";
                                limitedWaterDamageHO = "10000";
                                addDesc = addDesc + " Full Water Damage not available due to Polybutylene Plumbing. Quoted with Limited water damage.";
                            }
                        }
                        if(ho.HurricaneDeductible == "Excluded")
                        {
                            windExcludedHO = "Y";
                        }
                        // HO-3 includes replacement-cost roof settlement unless the property chose
                        // actual cash value, in which case the notes say so instead.
                        if(HO3)
                        {
                            if(ho.RoofLossSettlement != "Actual Cash Value")
                            {
                                //RCLSR isn't offered in AL
                                roofRCLSR = "0";
                            }
                            else
                            {
                                addDesc = addDesc + " Roof Loss Settlement at Actual Cash Value. ";
                                pqMessages = pqMessages + "Roof Loss Settlement at Actual Cash Value.\r\n\r\n";
                            }

                            // HO-3 copies B into the HO fields and fixes D at 10 percent of A, so
                            // 250000 gives 25000.
                            coverageBHO = coverageB;
                            coverageBPctHO = coverageBPct;
                            coverageDPctHO = "10";
                            coverageDHO = (CF.ConvertStringToInteger(coverageA) * CF.ConvertStringToInteger(coverageDPctHO) / 100).ToString();
                            coverageD = coverageDHO;
                        }
                        else if (HO6)
                        {
                            // HO-6 fixes D at 40 percent of C, so 50000 gives 20000, and includes
                            // the unit-owner special coverage.
                            coverageDPctHO = "40";
                            coverageDHO = (CF.ConvertStringToInteger(coverageC) * CF.ConvertStringToInteger(coverageDPctHO) / 100).ToString();
                            coverageD = coverageDHO;
                            specialCoverageA = "0";
                        }
                    }

                    // Proof of insurance is Y for new purchases or properties that are currently
                    // insured.
                    if (ho.NewPurchase == "Yes" || ho.CurrentlyInsured == "Yes")
                    {
                        newPurchaseOrPriorInsurance = "Y";
                    }
                    else
                    {
                        newPurchaseOrPriorInsurance = "N";
                    }
                }
                else
                {
                    // Prior coverage outside FL: a new purchase, a current policy with the carrier
                    // name (Unknown when blank) and the liability limit, or none.
                    if (ho.NewPurchase == "Yes")
                    {
                        priorCoverageType = "NEW_PURCHASE";
                    }
                    else if(ho.CurrentlyInsured == "Yes")
                    {
                        priorCoverageType = "COMPANY_INFO";
                        if(!string.IsNullOrWhiteSpace(ho.CurrentCarrier))
                        {
                            currentCarrier = ho.CurrentCarrier;
                        }
                        else
                        {
                            currentCarrier = "Unknown";
                        }
                        priorLiability = GetPriorLiability(ho.PriorLiabilityLimits);
                    }
                    else
                    {
                        priorCoverageType = "NONE";
                    }

                    // Hip roofs send N for roof attachments length; other shapes send nothing.
                    if(ho.RoofShape == "Hip")
                    {
                        roofAttachementsLength = "N";
                    }
                    ageOfInsured = GetAgeOfInsured(client.DateOfBirth);

                    if (!HO4)
                    {
                        IBHS = GetIBHS(ho.IBHS);
                        // NC falls back to EHB1 when no designation maps.
                        if(NC && string.IsNullOrEmpty(IBHS))
                        {
                            IBHS = "EHB1";
                        }
                    }

                    // This flag adds the windstorm or hail exclusion to the non-FL list.
                    if(ho.WindHailDeductible == "Excluded")
                    {
                        windExcluded = "Y";
                    }

                    if(ho.RefrigeratedContents)
                    {
                        refrigeratedContents = "500";
                    }

                    // Personal injury follows the liability limit, with 200000 raised to 300000.
                    if (ho.PersonalInjuryCoverage)
                    {
                        personalInjury = coverageE;
                        if(personalInjury == "200000")
                        {
                            personalInjury = "300000";
                        }
                    }
                }
                // AL renter and condo forms send limited water backup with a 0 amount. AL fungus
                // coverage is sent as LFWDB at 5000 whenever CF.GetNumbersOnly of the fungus
                // answer is not "0".
                if(AL)
                {
                    if (HO4 || HO6)
                    {
                        if(ho.WaterBackup)
                        {
                            waterBackupCd = "LWBSDO";
                            waterBackup = "0";
                        }
                    }
                    if (CF.GetNumbersOnly(ho.FungusMold) != "0")
                    {
                        fungusMoldCd = "LFWDB";
                        fungusMold = "5000";
                    }
                }
                if (GA)
                {
                    // GA clears newPurchase, so NewOrPriorPurchase is left out of the request.
                    newPurchase = ""; 
                    
                    if(!string.IsNullOrWhiteSpace(ho.FloodZone))
                    {
                        // Flood zone is Y only when the zone text contains A or V and the property
                        // has no flood policy.
                        if ((ho.FloodZone.Contains("A") || ho.FloodZone.Contains("V")) && !ho.FloodPolicy) floodZone = "Y"; else floodZone = "N";
                    }
                    else
                    {
                        floodZone = "N";
                    }

                    // GA HO-3 and DP-3 with actual cash value roofs add ALSWLRS, which
                    // CreateCoverages sends with a limit only.
                    if (DP3 || HO3)
                    {
                        if (ho.RoofLossSettlement == "Actual Cash Value")
                        {
                            addDesc = addDesc + " Roof Loss Settlement at Actual Cash Value. ";
                            pqMessages = pqMessages + "Roof Loss Settlement at Actual Cash Value.\r\n\r\n";
                            roofALSWLRS = "0";
                        }
                    }

                    // GA DP-3: theft unless personal property is excluded, water backup at 0,
                    // limited water damage for homes over 40 years, and fungus as a limit pair.
                    if(DP3)
                    {
                        if (ho.CoverageCPercent != "0% - Excluded")
                        {
                            theftCoverage = "0";
                        }
                        if (ho.WaterBackup)
                        {
                            waterBackupCd = "WBSDO";
                            waterBackup = "0";
                        }
                        if (!ho.WaterDamageExclusion)
                        {
                            if(CF.GetYearsDifferenceFromYear(ho.YearBuilt) > 40)
                            {
                                waterDamageCd = "LWDDP";
                                waterDamage = "10000";
                                addDesc = addDesc + " Full Water Damage not available due to age of home. Quoted with Limited water damage.";
                            }
                        }

                        if (CF.GetNumbersOnly(ho.FungusMold) != "0")
                        {
                            fungusMoldCd = "LFWDBDP";
                            fungusMold = "5/50";
                        }
                    }
                    else
                    {
                        // Other GA forms: HO-3 sends limited backup at 0, and the others send full
                        // backup at 5000.
                        if (ho.WaterBackup)
                        {
                            if(HO3)
                            {
                                waterBackupCd = "LWBSDO";
                                waterBackup = "0";
                            }
                            else
                            {
                                waterBackupCd = "WBSDO";
                                waterBackup = "5000";
                            }
                        }

                        if (CF.GetNumbersOnly(ho.FungusMold) != "0")
                        {
                            fungusMoldCd = "LFWDB";
                            fungusMold = "5000";
                        }
                    }
                }
                if(NC)
                {
                    // NC proof of insurance uses three values: P for a new purchase, Y for a
                    // currently insured property, N otherwise.
                    if(ho.NewPurchase == "Yes")
                    {
                        newPurchaseOrPriorInsurance = "P";
                    }
                    else if(ho.CurrentlyInsured == "Yes")
                    {
                        newPurchaseOrPriorInsurance = "Y";
                    }
                    else
                    {
                        newPurchaseOrPriorInsurance = "N";
                    }

                    if(HO3 || HO5)
                    {
                        sinkholeHO = SetTrueTo0(ho.SinkholeCoverage);
                    }
                    // NC DP-3: actual cash value roofs add ACVLS, theft is included unless
                    // personal property is excluded, and water backup and fungus use the
                    // dwelling-fire codes.
                    if(DP3)
                    {
                        if (ho.RoofLossSettlement == "Actual Cash Value")
                        {
                            addDesc = addDesc + " Roof Loss Settlement at Actual Cash Value. ";
                            pqMessages = pqMessages + "Roof Loss Settlement at Actual Cash Value.\r\n\r\n";
                            roofACVLS = "0";
                        }

                        if (ho.CoverageCPercent != "0% - Excluded")
                        {
                            theftCoverage = "0";
                        }
                        if (ho.WaterBackup)
                        {
                            waterBackupCd = "LWBSDO";
                            waterBackup = "0";
                        }

                        if (CF.GetNumbersOnly(ho.FungusMold) != "0")
                        {
                            fungusMoldCd = "LFWDBDP";
                            fungusMold = "5000";
                        }

                        homeOwnerPolicy = "N";
                    }
                    else
                    {
                        // NC homeowner forms send ordinance as OLOC and water backup at the amount
                        // mapped from the chosen limit.
                        ordinanceLawOLOC = GetOrdinanceOrLaw(ho.AdditionalLawOrdinance);
                        if (ho.WaterBackup)
                        {
                            waterBackupCd = "WBSDO";
                            waterBackup = GetWaterBackupAmount(ho.WaterBackupAmount);
                        }
                    }

                    // Smoke detector is Y unless the fire alarm answer is exactly None.
                    if(ho.FireAlarm != "None")
                    {
                        smokeDetector = "Y";
                    }
                    else
                    {
                        smokeDetector = "N";
                    }
                }

                if(SC)
                {
                    // SC starts without the paint exclusion. If the carrier replies that it is
                    // required, SendXMLFile sets it and the XML is rebuilt.
                    windstormPaintExclusion = "";

                    if (!DP3)
                    {
                        if (ho.WaterBackup)
                        {
                            waterBackupCd = "LWBSDO";
                            waterBackup = "0";
                        }
                        if (CF.GetNumbersOnly(ho.FungusMold) != "0")
                        {
                            fungusMoldCd = "LFWDB";
                            fungusMold = "5000";
                        }
                    }
                }

                // Units in firewall go to FL HO-3, NC and SC, and the household count to FL DP-3,
                // AL, GA, NC and SC. GetFamiliesFirewall maps both and caps them at 4.
                if ((FL && HO3) || NC || SC)
                {
                    unitsInFirewall = GetFamiliesFirewall(ho.UnitsInFirewall);
                }
                if ((FL && DP3) || AL || GA || NC || SC)
                {
                    families = GetFamiliesFirewall(ho.Families);
                }

                if (FL || NC)
                {
                    // Home visibility is the negation of the not-visible underwriting answer.
                    homeVisible = SetTrueFalseToYN(!ho.underwriting.NotVisible);
                    roadAccess = GetSiteAccess(ho.SiteAccess);
                }

                if ((FL || GA) || SC)
                {
                    // HO-3 and HO-5 in FL, GA and SC get the Pillar or Pillar Plus endorsement
                    // when the package default names it exactly.
                    if (HO3 || HO5)
                    {
                        if(package == "Preferred Pillar")
                        {
                            pillar = "0";
                            addDesc = addDesc + " Quote includes " + package + " package.";
                        }
                        else if (package == "Preferred Pillar Plus")
                        {
                            pillarPlus = "0";
                            addDesc = addDesc + " Quote includes " + package + " package.";
                        }
                    }
                    if(HO6)
                    {
                        // Rented HO-6 units send a short-term or annual lease code.
                        if(ho.UsageType == "Rental")
                        {
                            unitOwnerRented = GetUnitRentalTerm(ho.underwriting.RentalTerm);
                        }
                    }
                }

                if(AL || GA)
                {
                    // Billing option for AL and GA HO-3, HO-4 and HO-6, and for GA DP-3.
                    if ((HO3 || HO4 || HO6) || (GA && DP3))
                    {
                        billTo = GetBillTo(ho.BillTo);
                    }

                    nonSmokers = SetTrueFalseToYN(!ho.Smokers);
                    // No children in the household is sent by default, with a note to verify it
                    // before binding.
                    child = "N";
                    pqMessages = pqMessages + "Quoted with no children in household. Verify and update before binding.\r\n";
                    woodBurningStove = SetTrueFalseToYN(ho.WoodBurningStove);
                }

                //AL, GA, SC
                if (AL || GA || SC)
                {
                    // Non-DP-3 forms in AL, GA and SC send ordinance as OLC, HO-6 adds the
                    // unit-owner special coverage, and the auto companion answer is N.
                    if(!DP3)
                    {
                        ordinanceLawOLC = GetOrdinanceOrLaw(ho.AdditionalLawOrdinance);
                    }
                    if(HO6)
                    {
                        specialCoverageA = "0";
                    }
                    autoPolicy = "N";
                }

                if(AL || FL || GA || SC)
                {
                    if(HO6)
                    {
                        // The condo Pillar endorsement is added only when the condo package
                        // default is exactly Yes.
                        if (condoPackage == "Yes")
                        {
                            pillarCondo = "0";
                            addDesc = addDesc + " Quote includes Preferred Condo Pillar Endorsement.";
                        }
                    }
                }

                if(GA || NC || SC)
                {
                    if((HO3 || HO5) && ho.IncreaseReplacementCostOnDwelling)
                    {
                        addCovAAmount = "25"; //Replacement cost increase to 25% all perils for $1,200
                    }
                    // In GA, NC and SC, personal property replacement cost uses the non-FL code,
                    // with "0" meaning included.
                    personalPropertyReplacementCost = SetTrueTo0(ho.OptionalPersonalPropertyReplacementCost);
                }

                if(GA || NC)
                {
                    if (DP3)
                    {
                        // NC and GA DP-3 use the dwelling-fire ordinance mapper, which caps the
                        // percent at 25.
                        ordinanceLawDP = GetOrdinanceOrLawDP(ho.AdditionalLawOrdinance);
                    }
                }

                if(NC || SC)
                {
                    earthquakeDeductible = GetEarthquakeDeductible(ho.EarthquakeDeductible);
                    // Masonry construction removes any earthquake deductible and adds a note.
                    if (ho.ConstructionType == "Masonry" && !string.IsNullOrEmpty(earthquakeDeductible))
                    {
                        earthquakeDeductible = "";
                        pqMessages = pqMessages + "Earthquake Coverage is not available for risks with masonry construction.\r\n";
                    }
                    // Dog liability follows the liability limit for SC non-DP-3 and NC DP-3. FL
                    // set its own fixed amount earlier.
                    if (ho.DogLiability)
                    {
                        if(SC && !DP3)
                        {
                            dogLiability = coverageE;
                        }
                        if(NC && DP3)
                        {
                            dogLiability = coverageE;
                        }
                    }
                }

                // Outside AL, service line needs equipment breakdown, and without it a note
                // explains why it was left out. This runs after the FL branches and gives the same
                // value they do.
                if(!AL)
                {
                    if(ho.ServiceLine)
                    {
                        if(ho.EquipmentBreakdown)
                        {
                            serviceLine = "10000";
                        }
                        else
                        {
                            pqMessages = pqMessages + "Service Line Enhancement is only available with Equipment Breakdown Coverage\r\n";
                        }
                    }
                }

                // Hands-free runs cannot ask the user. A missing birth date, a missing
                // co-applicant birth date when there is a co-applicant, and a missing phone number
                // get fixed values.
                if(handsFree)
                {
                    if(string.IsNullOrEmpty(dateOfBirth))
                    {
                        dateOfBirth = "1970-01-01";
                    }
                    if(!string.IsNullOrEmpty(client.CoApplicantNameFirst) && !string.IsNullOrEmpty(client.CoApplicantNameLast) && string.IsNullOrEmpty(coAppDateOfBirth))
                    {
                        coAppDateOfBirth = "1970-01-01";
                    }

                    if(string.IsNullOrEmpty(phoneNumber))
                    {
                        phoneNumber = "5555555555";
                        phoneType = "Mobile";
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Asks for underwriting violations for this lead and carrier and returns false when there
        /// are none. Otherwise the violations are logged, and an interactive user may choose to
        /// quote anyway, which also returns false. When not overridden, or in hands-free mode, a
        /// zero quote listing the violations is recorded, result and valid are set, and true is
        /// returned.
        /// </summary>
        private bool UnderwritingHardStopHit()
        {
            List<string> lstErrors = CyviRix.EllaNia.QRFrontDoorClient.GetUGViolationsForLeadAndCarrier(QRGlobals.agency.Agency_Id.ToString(), client.Id, Carrier_Id.ToString());
            if (lstErrors.Count == 0)
                return false;

            Logging.writeLog("Risk does not meet underwriting guidelines.", siteName);

            string sList = string.Join(Environment.NewLine, lstErrors);
            Logging.writeLog("List of Violations:" + Environment.NewLine + sList, siteName);
            if (!handsFree)
            {
                // The dialog's owner is a new topmost form, so the question appears above other
                // windows.
                if (System.Windows.Forms.MessageBox.Show(new System.Windows.Forms.Form() { TopMost = true }, carrier + ": The following Underwriting Guidelines were not met." + Environment.NewLine + Environment.NewLine + 
                    sList + Environment.NewLine + Environment.NewLine + "Would you still like to run the quote?", "Underwriting Guideline Violations", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
                    return false;
            }

            // The violations go into Messages, with a note that no quote was created on the
            // carrier site.
            PropertyQuote PQ2 = new PropertyQuote(PQ) { Premium = 0, PremiumText = "0.00", Messages = sList + Environment.NewLine + Environment.NewLine + "No Quote created on carrier site." };
            var msg = "Risk does not meet underwriting guidelines. See Messages for full list of underwriting violations";
            // A single violation is shown in the main message; with more than one, the user is
            // pointed to Messages.
            if (lstErrors.Count == 1)
                msg = "Risk does not meet underwriting guidelines. " + sList;
            Quote.SetQuote(ho, PQ2, "", msg);
            result = "Risk Ineligible";
            valid = false;
            return true;
        }

        /// <summary>
        /// Only YES in any letter case maps to Y. Anything else, including No or blank, gives N.
        /// </summary>
        private string SetYesNoToYN(string Submitted)
        {
            if (Submitted.ToUpper() == "YES")
                return "Y";
            else
                return "N";
        }

        private string SetTrueFalseToYN (bool Submitted)
        {
            if (Submitted)
                return "Y";
            else
                return "N";
        }

        /// <summary>
        /// Returns "0" for true, which CreateCoverages treats as include with a 0 amount, and ""
        /// for false, which leaves the coverage out.
        /// </summary>
        private string SetTrueTo0(bool Submitted)
        {
            if (Submitted)
                return "0";
            else
                return "";
        }

        /// <summary>
        /// Raises coverage A to a carrier minimum. In FL that is 250000 for HO-3 and HO-5, 275000
        /// for HO-3 and DP-3 in Miami-dade or Broward, 400000 in Palm Beach, and 25000 for HO-6;
        /// elsewhere it is 200000 for HO-3 and HO-5. For example, FL HO-3 in Palm Beach at 350000
        /// becomes 400000, covAUpdated is set and a note is added.
        /// </summary>
        private string GetMinimumCoverageA(string Submitted, string County, string YearBuilt)
        {
            int sub = CF.ConvertStringToInteger(Submitted);
            int min = 0;

            if (FL)
            {
                if (HO3 || HO5)
                {
                    min = 250000;
                }

                if (HO3 || DP3)
                {
                    // The county is compared in the property's own spelling, before
                    // GetUpdatedCounty changes it.
                    if(County == "Miami-dade" || County == "Broward")
                    {
                        min = 275000;
                    }
                    else if(County == "Palm Beach")
                    {
                        min = 400000;
                    }
                }
                else if (HO6)
                {
                    min = 25000;
                }
            }
            else
            {
                if (HO3 || HO5)
                {
                    min = 200000;
                }
            }

            // Values at or above the minimum are returned unchanged, as the submitted text.
            if (sub < min)
            {
                covAUpdated = true;
                pqMessages = pqMessages + "Coverage A set to carrier minimum of " + min.ToString() + " for " + County + ".\r\n";
                return min.ToString();
            }
            else
                return Submitted;
        }

        /// <summary>
        /// Unknown billing answers default to MB.
        /// </summary>
        private string GetBillTo(string Submitted)
        {
            switch (Submitted)
            {
                case "Mortgage Billed":
                    return "MB";
                case "Insured Pay Plan":
                    return "IPP";
                case "Insured Full Pay":
                    return "IFP";
                default:
                    return "MB";
            }
        }

        /// <summary>
        /// Maps water backup choices to 5000, 10000, 15000 or 25000. A blank answer gives 5000,
        /// larger choices are capped at 25000, and unlisted ones give 10000.
        /// </summary>
        private string GetWaterBackupAmount(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "$2,000":  //Not offered on NC CD
                case "$5,000":
                    return "5000";
                case "$10,000":
                    return "10000";
                case "$15,000":
                    return "15000";
                case "$20,000":
                case "$25,000":
                case "$30,000":
                case "$50,000":
                    return "25000";
                default:
                    return "10000";
            }
        }

        /// <summary>
        /// Semi-annual and annual leases, and anything unlisted, map to AL.
        /// </summary>
        private string GetUnitRentalTerm(string Submitted)
        {
            //accepts ST[SHORT TERM]/AL[ANNUAL LEASE]. use SHORT TERM for any rental less than 12 months
            switch (Submitted)
            {
                case "Daily":
                case "Weekly":
                case "Monthly":
                case "Quarterly":
                    return "ST";
                case "Semi-Annual":
                    return "AL";
                case "Annual":
                    return "AL";
                default:
                    return "AL";
            }
        }

        /// <summary>
        /// Returns the start of the age band the client's age falls in: 40 gives "32" and 27 gives
        /// "27". Ages up to 26 give "00" and ages over 76 give "77". It reads the client's birth
        /// date directly and returns an empty string when there is no valid date.
        /// </summary>
        private string GetAgeOfInsured(string Submitted)
        {
            if(!string.IsNullOrEmpty(client.DateOfBirth) && CF.IsDate(client.DateOfBirth))
            {
                int years = CF.GetYearsDifferenceFromDate(client.DateOfBirth, false, false);

                if(years <=26)
                {
                    return "00";
                }
                else if(years <= 31)
                {
                    return "27";
                }
                else if(years <=45)
                {
                    return "32";
                }
                else if(years <= 51)
                {
                    return "46";
                }
                else if(years <= 57)
                {
                    return "52";
                }
                else if(years <=66)
                {
                    return "58";
                }
                else if(years <=70)
                {
                    return "67";
                }
                else if(years <= 76)
                {
                    return "71";
                }
                else
                {
                    return "77";
                }
            } 
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Counts map one to one up to 4, larger counts are capped at 4, and blank or unknown
        /// values give 1.
        /// </summary>
        private string GetFamiliesFirewall(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "1":
                    return "1";
                case "2":
                    return "2";
                case "3":
                    return "3";
                case "4":
                    return "4";
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                case "9+":
                    return "4";
                default:
                    return "1";
            }
        }

        /// <summary>
        /// Prior liability: 200000 is sent as 100000, and 400000 and 500000 as 300000, except in AL
        /// where they give 300001. Blank, first-time buyer and unknown answers give 100000.
        /// </summary>
        private string GetPriorLiability(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "$100,000":
                    return "100000";
                case "$200,000":
                    return "100000";
                case "$300,000":
                    return "300000";
                case "$400,000":
                case "$500,000":
                    if(AL)
                        return "300001";
                    return "300000";
                case "First Time Home Buyer":
                case "No Prior Liability Limit":
                default:
                    return "100000";
            }
        }

        /// <summary>
        /// Bronze, Silver and Gold map to codes, and Fortified maps only in AL. Anything else gives
        /// empty, so IBHSDesignation is left out unless NC fills in its default.
        /// </summary>
        private string GetIBHS(string Submitted)
        {
            switch (Submitted)
            {
                case "Bronze":
                    return "EHB1";
                case "Silver":
                    return "EHS1";
                case "Gold":
                    return "EHG1";
                case "Fortified":
                    if (AL)
                        return "SL";
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Changes a few county spellings; other names pass through unchanged.
        /// </summary>
        private string GetUpdatedCounty(string Submitted)
        {
            switch(Submitted)
            {
                case "De Soto":
                    return "Desoto";
                case "Miami-dade":
                    return "Miami-Dade";
                case "Saint Johns":
                    return "St. Johns";
                case "Saint Lucie":
                    return "St. Lucie";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Maps the coverage B percent choice by state. HO-4 and HO-6 get empty. AL and GA snap to
        /// 2, 10 or 20. NC gives 10 for HO-3 and HO-5 and snaps like AL for DP-3. SC gives 2 or 10.
        /// FL and other states keep the listed percent, with HO-3 turning excluded into 0 and 1%
        /// into 2. Unlisted choices give 2.
        /// </summary>
        private string GetCoverageBPct(string Submitted)
        {
            if(HO4 || HO6)
            {
                return "";
            }
            switch (ho.State)
            {
                case "AL":
                case "GA":
                    switch (Submitted)
                    {
                        case "0% - Excluded":
                        case "1%":
                        case "2%":
                            return "2";
                        case "5%":
                        case "10%":
                            return "10";
                        case "15%":
                        case "20%":
                            return "20";

                        default:
                            return "2";
                    }
                case "NC":
                    if(HO3 || HO5)
                    {
                        return "10";
                    }
                    if(DP3)
                    {
                        switch (Submitted)
                        {
                            case "0% - Excluded":
                            case "1%":
                            case "2%":
                                return "2";
                            case "5%":
                            case "10%":
                                return "10";
                            case "15%":
                            case "20%":
                                return "20";
                            default:
                                return "2";
                        }
                    }
                    // Other NC forms get no percent.
                    return "";
                case "SC":
                    switch (Submitted)
                    {
                        case "0% - Excluded":
                        case "1%":
                        case "2%":
                            return "2";
                        case "5%":
                        case "10%":
                        case "15%":
                        case "20%":
                            return "10";
                        default:
                            return "2";
                    }
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "0% - Excluded":   //HO3 = Basic HO3 is FL and Exclusion is NC/SC
                            if (HO3)    
                                return "0";
                            return "1";
                        case "1%":
                            if (HO3)
                                return "2";
                            return "1";
                        case "2%":
                            return "2";
                        case "5%":
                            return "5";
                        case "10%":
                            return "10";
                        case "15%":
                            return "15";
                        case "20%":
                            return "20";
                        default:
                            return "2";
                    }
            }
        }

        /// <summary>
        /// Liability: $0 and $100,000 give 100000. $200,000 stays 200000 only in FL and becomes
        /// 300000 elsewhere. $400,000 and above give 500000, and unlisted values give 100000.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch(Submitted)
            {
                case "$0":
                case "$100,000":
                    return "100000";
                case "$200,000":
                    if (FL)
                        return "200000";
                    else
                        return "300000";
                case "$300,000":
                    return "300000";
                case "$400,000":
                case "$500,000":
                    return "500000";
                case "$1,000,000":
                    if (AL || SC)
                        return "500000";
                    else
                        return "500000";
                default:
                    return "100000";
            }
        }

        /// <summary>
        /// Medical payments: NC has its own table, in which DP-3 maps $0 to 00 and $2,000 to $4,000
        /// up to 5000. Other states give 1000, 2500 or 5000. Unlisted values give 1000.
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            if(NC)
            {
                switch (Submitted)
                {
                    case "$0":
                        if (DP3)
                            return "00";
                        else
                            return "1000";
                    case "$1,000":
                        return "1000";
                    case "$2,000":
                        if (DP3)
                            return "5000";
                        return "2000";
                    case "$3,000":
                        if (DP3)
                            return "5000";
                        else
                            return "3000";
                    case "$4,000":
                        if (DP3)
                            return "5000";
                        else
                            return "4000";
                    case "$5,000":
                    case "$10,000":
                        return "5000";
                    default:
                        return "1000";
                }
            }
            switch (Submitted)
            {
                case "$0":
                case "$1,000":
                    return "1000";
                case "$2,000":
                    return "2500";
                case "$3,000":
                case "$4,000":
                case "$5,000":
                case "$10,000":
                    return "5000";
                default:
                    return "1000";
            }
        }

        /// <summary>
        /// Maps FL DP-3 liability and medical payments together, so the liability choice decides
        /// both; amounts above 100000 are sent as 300000 with medical at 5000. It sets coverageM as
        /// a side effect.
        /// </summary>
        private string GetCoverageL(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                    coverageM = "00";
                    return "00";
                case "$100,000":
                    coverageM = "1000";
                    return "100000";
                case "$200,000":
                case "$300,000":
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    coverageM = "5000";
                    return "300000";
                default:
                    coverageM = "1000";
                    return "100000";
            }
        }

        /// <summary>
        /// Boat access and rural or remote sites give N. Blank and other answers give Y.
        /// </summary>
        private string GetSiteAccess(string Submitted)
        {
            switch(Submitted)
            {
                case "":
                    return "Y";
                case "Normal Access":
                    return "Y";
                case "Island - Bridge Access":
                    return "Y";
                case "Island - Boat Access":
                    return "N";
                case "Rural / Remote":
                    return "N";
                default:
                    return "Y";
            }
        }

        /// <summary>
        /// Counts claims that are not catastrophic and whose detail mentions neither Injury nor
        /// Liability, and returns that count capped at 2, so three such claims give "2".
        /// </summary>
        private string GetClaims(List<Claim> lstClaims)
        {
            int iTotalNonCatClaims = 0;
            int iLiabilityClaims = 0;
            foreach (Claim c in lstClaims)
            {
                if (c.CatastrophicLoss == false &&
                    c.ClaimDetail.Contains("Injury") == false &&
                    c.ClaimDetail.Contains("Liability") == false)
                    iTotalNonCatClaims++;

                if(c.ClaimDetail.Contains("Injury") || c.ClaimDetail.Contains("Liability"))
                {
                    if (!string.IsNullOrEmpty(c.Date) && CF.GetYearsDifferenceFromDate(c.Date, false, false) < 3)
                        iLiabilityClaims++;
                }
            }
            if (iTotalNonCatClaims >= 2)
                return "2";
            else
                return iTotalNonCatClaims.ToString();
        }

        /// <summary>
        /// Percent choices from 5 to 25 keep their number. Blank, No Coverage and unlisted choices
        /// give empty, which leaves earthquake out.
        /// </summary>
        private string GetEarthquakeDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "";
                case "No Coverage":
                    return "";
                case "5%":
                    return "5";
                case "10%":
                    return "10";
                case "15%":
                    return "15";
                case "20%":
                    return "20";
                case "25%":
                    return "25";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Ordinance or law percent. AL always gets 10, NC HO-4 gets 100PR and SC HO-4 gets 10
        /// before the table is used. The table gives 10, 25 or 50, with GA capping 50 at 25, and
        /// anything unlisted gives 10.
        /// </summary>
        private string GetOrdinanceOrLaw(string Submitted)
        {
            if(AL)
            {
                return "10";
            }
            else if(NC)
            {
                if(HO4)
                {
                    return "100PR";
                }
            }
            else if(SC)
            {
                if(HO4)
                {
                    return "10";
                }
            }
            switch (Submitted)
            {
                case "":
                case "10%":
                    return "10";
                case "25%":
                    return "25";
                case "50%":
                    if (GA)
                        return "25"; 
                    else 
                        return "50";
            }
            return "10";
        }

        /// <summary>
        /// Dwelling-fire version: 10 or 25, with 50 capped at 25.
        /// </summary>
        private string GetOrdinanceOrLawDP(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "10%":
                    return "10";
                case "25%":
                case "50%":
                    return "25";
                default:
                    return "10";
            }
        }

        /// <summary>
        /// Loss assessment by form. HO-6 rounds up within its list and keeps 15000 and 20000 only
        /// in SC. DP-3 gives 5000 or 10000, and HO-3 gives 1000, 5000 or 10000. Blank or $0 gives
        /// empty, which leaves the coverage out, and other forms always get empty.
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            if(HO6)
            {
                switch (Submitted)
                {
                    case "":
                    case "$0":
                        return "";
                    case "$1,000":
                    case "$2,000":
                        return "2000";
                    case "$3,000":
                    case "$4,000":
                    case "$5,000":
                        return "5000";
                    case "$10,000":
                        return "10000";
                    case "$15,000":
                        // $15,000 is kept only in SC; other states get 10000.
                        if(ho.State == "SC")
                        {
                            return "15000";
                        }
                        else
                        {
                            return "10000";
                        }
                    case "$20,000":
                    case "$25,000":
                        if (ho.State == "SC")
                        {
                            return "20000";
                        }
                        else
                        {
                            return "10000";
                        }
                    default:
                        return "5000";
                }
            }
            else if(DP3)
            {
                switch (Submitted)
                {
                    case "":
                    case "$0":
                        return "";
                    case "$1,000":
                    case "$2,000":
                    case "$3,000":
                    case "$4,000":
                    case "$5,000":
                        return "5000";
                    case "$10,000":
                        return "10000";
                    default:
                        return "";
                }
            }
            else if (HO3)
            {
                switch (Submitted)
                {
                    case "":
                    case "$0":
                        return "";
                    case "$1,000":
                        return "1000";
                    case "$2,000":
                    case "$3,000":
                    case "$4,000":
                    case "$5,000":
                        return "5000";
                    case "$10,000":
                        return "10000";
                    default:
                        return "";
                }
            }
            return "";
        }

        /// <summary>
        /// Screened enclosure amounts. DP-3 rounds up to the next of 10000, 20000, 30000, 40000 or
        /// 50000, and other forms keep the listed amount. Unlisted answers, blank included, give
        /// empty and the coverage is dropped.
        /// </summary>
        private string GetScreenCoverage(string Submitted)
        {
            if(DP3)
            {
                switch (Submitted)
                {
                    case "$5,000":
                    case "$10,000":
                        return "10000";
                    case "$15,000":
                    case "$20,000":
                        return "20000";
                    case "$25,000":
                    case "$30,000":
                        return "30000";
                    case "$40,000":
                        return "40000";
                    case "$50,000":
                        return "50000";
                    default:
                        return "";
                }
            }

            switch (Submitted)
            {
                case "$5,000":
                    return "5000";
                case "$10,000":
                    return "10000";
                case "$15,000":
                    return "15000";
                case "$20,000":
                    return "20000";
                case "$25,000":
                    return "25000";
                case "$30,000":
                    return "30000";
                case "$40,000":
                    return "40000";
                case "$50,000":
                    return "50000";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Fungus or mold limit pairs, with FL falling through to the shared table. $25,000 and
        /// $50,000 add a note that binding may need approval. Unlisted answers give empty.
        /// </summary>
        private string GetFungusMold(string Submitted)
        {
            switch(ho.State)
            {
                case "FL":
                
                default:
                    switch (Submitted)
                    {
                        case " ":
                        case "$0":
                            return "";
                        case "$10,000":
                            return "10/50";
                        case "$25,000":
                            pqMessages = pqMessages + "Fungus/Mold coverage of $25,000 may require underwriting approval to bind.\r\n";
                            return "25/50";
                        case "$50,000":
                            pqMessages = pqMessages + "Fungus/Mold coverage of $50,000 may require underwriting approval to bind.\r\n";
                            return "50/50";
                        default:
                            return "";
                    }
            }
        }

        /// <summary>
        /// Maps the wind or hurricane deductible choice to a carrier value and fills
        /// siteHurrOptions for the state and form. The arrays mix dollar amounts with the small
        /// numbers that the percent choices map to.
        /// </summary>
        private string GetHurricaneDeductible(string Submitted)
        {
            // sub is the dollar value of a percent choice: with converted values 2 and 300000 it
            // is 6000. HO-4 and HO-6 use coverage C instead.
            double sub = (CF.ConvertStringToDouble(CF.GetNumbersOnly(Submitted))*CF.ConvertStringToDouble(coverageA))/100;
            if(HO4 || HO6)
            {
                sub = (CF.ConvertStringToDouble(CF.GetNumbersOnly(Submitted)) * CF.ConvertStringToDouble(coverageC)) / 100;
            }
            // subPct is a dollar choice expressed as a percent of coverage A. With converted
            // values 5000 and 250000 it is 2, so in AL or GA a choice of $5,000 returns "2".
            double subPct = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(coverageA)) * 100;

            switch (ho.State)
            {
                case "AL":
                case "GA":
                    siteHurrOptions = new double[] { 1000, 2500, 1, 2, 3, 5 };
                    switch (Submitted)
                    {
                        case "Excluded":
                            return "0";
                        case "$500":
                        case "$1,000":
                            return "1000";
                        case "$2,000":
                        case "$2,500":
                            return "2500";
                        case "$5,000":
                            if (subPct <= 1)
                                return "1";
                            if (subPct <= 2)
                                return "2";
                            if (subPct <= 3)
                                return "3";
                            return "5";
                        case "1%":
                            return "1";
                        case "2%":
                            return "2";
                        case "3%":
                            return "3";
                        case "5%":
                            return "5";
                        case "10%":
                            return "5";
                        default:
                            return "2";
                    }
                case "NC":
                    if (DP3)
                    {
                        siteHurrOptions = new double[] { 1000, 2500, 1, 2, 5 };
                    }
                    else
                    {
                        siteHurrOptions = new double[] { 1000, 2000, 2500, 5000, 1, 2, 5 };
                    }
                    switch (Submitted)
                    {
                        case "Excluded":
                            return "0";
                        case "$500":
                        case "$1,000":
                            return "1000";
                        case "$2,000":
                            return "2000";
                        case "$2,500":
                            return "2500";
                        case "$5,000":
                            return "5000";
                        case "1%":
                            return "1";
                        case "2%":
                            return "2";
                        case "3%":
                        case "5%":
                            return "5";
                        case "10%":
                            return "5";
                        default:
                            return "2";
                    }
                case "SC":
                    if (HO4)
                    {
                        siteHurrOptions = new double[] { 500, 1000, 2500, 1, 2, 5 };
                    }
                    else
                    {
                        siteHurrOptions = new double[] { 1000, 2000, 2500, 1, 2, 5 };
                    }
                    switch (Submitted)
                    {
                        case "Excluded":
                            return "0";
                        case "$500":
                            if (HO4)
                                return "500";
                            else
                                return "1000";
                        case "$1,000":
                            return "1000";
                        case "$2,000":
                            return "2500";
                        case "$5,000":
                            if (subPct <= 1)
                                return "1";
                            if (subPct <= 2)
                                return "2";
                            return "5";
                        case "1%":
                            return "1";
                        case "2%":
                            return "2";
                        case "3%":
                        case "5%":
                            return "5";
                        case "10%":
                            return "5";
                        default:
                            return "2";
                    }
                case "FL":
                default:
                    // FL HO-6 turns percent choices into dollars using sub and rounds down to 500,
                    // 1000 or 2500. For example, 2 percent of 60000 is 1200, which returns "1000".
                    if (HO6)
                    {
                        siteHurrOptions = new double[] { 500, 1000, 2500, 5000 };
                        switch (Submitted)
                        {
                            case "Excluded":
                                return "0";
                            case "$500":
                                return "500";
                            case "$1,000":
                                return "1000";
                            case "1%":
                            case "2%":
                            case "3%":
                            case "5%":
                            case "10%":
                            default:
                                if (sub < 1000)
                                    return "500";
                                if (sub < 2500)
                                    return "1000";
                                return "2500";
                        }
                    }
                    else
                    {
                        // Other FL forms: $500 stays 500, $1,000, 1% and 2% give 2, 3% and 5% give
                        // 5, 10% gives 10, and unlisted choices give 2.
                        siteHurrOptions = new double[] { 500, 2, 5, 10 };
                        switch (Submitted)
                        {
                            case "Excluded":
                                return "0";
                            case "$500":
                                return "500";
                            case "$1,000":
                            case "1%":
                            case "2%":
                                return "2";
                            case "3%":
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

        /// <summary>
        /// Coverage D percent by state and form. HO-4 and HO-6 often get a fixed percent whatever
        /// was chosen, and excluded becomes 0 only for GA and NC DP-3. Unlisted choices give 20, or
        /// 10 in SC and other states.
        /// </summary>
        private string GetCoverageDPct(string Submitted)
        {
            switch (ho.State)
            {
                case "AL":
                    if (HO4)
                    {
                        return "40";
                    }
                    if (HO6)
                    {
                        return "20";
                    }
                    switch (Submitted)
                    {
                        case "0% - Excluded":
                        case "10%":
                            return "10";
                        case "20%":
                            return "20";
                        default:
                            return "20";
                    }
                case "GA":
                    if(HO6)
                    {
                        return "20";
                    }
                    switch (Submitted)
                    {
                        case "0% - Excluded":
                            if (DP3)
                                return "0";
                            return "10";
                        case "10%":
                            return "10";
                        case "20%":
                            return "20";
                        default:
                            return "20";
                    }
                case "NC":
                    if (HO4)
                    {
                        return "20";
                    }
                    if (HO6)
                    {
                        return "40";
                    }
                    if (DP3)
                    {
                        switch (Submitted)
                        {
                            case "0% - Excluded":
                                return "0";
                            case "10%":
                                return "10";
                            case "20%":
                            case "25%":
                            case "30%":
                                return "20";
                            default:
                                return "20";
                        }
                    }
                    else
                    {
                        switch (Submitted)
                        {
                            case "0% - Excluded":
                            case "10%":
                            case "20%":
                                return "20";
                            case "25%":
                                return "25";
                            case "30%":
                                return "30";
                            default:
                                return "20";
                        }
                    }
                case "SC":
                default:
                    if (HO4)
                    {
                        return "20";
                    }
                    if (HO6)
                    {
                        return "40";
                    }
                    else
                    {
                        switch (Submitted)
                        {
                            case "0% - Excluded":
                            case "10%":
                                return "10";
                            case "20%":
                                return "20";
                            case "25%":
                            case "30%":
                                return "30";
                        }
                        return "10";
                    }
            }
        }

        /// <summary>
        /// Maps the AOP deductible by state and fills siteAOPOptions. $5,000 becomes a percent code
        /// from its share of coverage A in AL, in GA for forms other than HO-3, and in SC for forms
        /// other than HO-4. For example, 5000 against 400000 is a share of 1.25, which gives code
        /// 2.
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            // Computed before the switch for every state, including those that do not use it.
            double subPct = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(coverageA)) * 100;
            switch (ho.State)
            {
                case "AL":
                    siteAOPOptions = new double[] { 1000, 2500, 1, 2, 3, 5 };
                    switch (Submitted)
                    {
                        case "$500":
                        case "$1,000":
                            return "1000";
                        case "$2,500":
                            return "2500";
                        case "$5,000":
                            if (subPct <= 1)
                                return "1";
                            if (subPct <= 2)
                                return "2";
                            if (subPct <= 3)
                                return "3";
                            return "5";
                        default:
                            return "1000";
                    }
                case "GA":
                    if (HO3)
                    {
                        siteAOPOptions = new double[] { 1000, 2500, 5000, 1, 2, 3, 5 };
                    }
                    else
                    {
                        siteAOPOptions = new double[] { 1000, 2500, 1, 2, 3, 5 };
                    }
                    switch (Submitted)
                    {
                        case "$500":
                        case "$1,000":
                            return "1000";
                        case "$2,500":
                            return "2500";
                        case "$5,000":
                            if (HO3)
                                return "5000";
                            if (subPct <= 1)
                                return "1";
                            if (subPct <= 2)
                                return "2";
                            if (subPct <= 3)
                                return "3";
                            return "5";
                        default:
                            return "1000";
                    }
                case "NC":
                    if (HO4 || HO6)
                        siteAOPOptions = new double[] { 500, 1000, 2500 };
                    else if (DP3)
                        siteAOPOptions = new double[] { 1000, 2500, 5000, 7500, 10000 };
                    else
                        siteAOPOptions = new double[] { 500, 1000, 1500, 2500, 5000, 7500, 10000 };

                    switch (Submitted)
                    {
                        case "$500":
                            if (DP3)
                                return "1000";
                            return "500";
                        case "$1,000":
                            return "1000";
                        case "$2,500":
                            return "2500";
                        case "$5,000":
                            if (HO4 || HO6)
                            {
                                return "2500";
                            }
                            return "5000";
                        default:
                            return "1000";
                    }
                case "SC":
                    if (HO4)
                        siteAOPOptions = new double[] { 500, 1000, 2500 };
                    else
                        siteAOPOptions = new double[] { 1000, 2500, 1, 2, 3, 5 };
                    switch (Submitted)
                    {
                        case "$500":
                            if (HO4)
                                return "500";
                            else
                                return "1000";
                        case "$1,000":
                            return "1000";
                        case "$2,500":
                            return "2500";
                        case "$5,000":
                            if (HO4)
                            {
                                return "2500";
                            }
                            else
                            {
                                if (subPct <= 1)
                                    return "1";
                                if (subPct <= 2)
                                    return "2";
                                if (subPct <= 3)
                                    return "3";
                                return "5";
                            }
                        default:
                            return "1000";
                    }
                case "FL":
                default:
                    // FL and other states keep the listed dollar amount, and unlisted answers give
                    // 2500.
                    siteAOPOptions = new double[] { 500, 1000, 2500, 5000 };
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
        }

        /// <summary>
        /// Gated community codes. No and unlisted answers give empty, as does single entry for FL
        /// HO-6, so SecuredCummunity is then sent without a code.
        /// </summary>
        private string GetGatedCommunity(string Submitted)
        {
            switch (Submitted)
            {
                case "No":
                    return "";
                case "Single Entry":
                    if (FL && HO6)
                    {
                        return "";
                    }
                    return "SE";
                case "24 hr Security":
                    return "HMP";
                case "24 hr Manned Gate":
                    return "PMG";
                case "Passkey Gate":
                    return "PKG";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Unknown or unlisted answers still give BS when the property has OpeningProtectionA3 set,
        /// and N otherwise.
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            switch (Submitted)
            {
                case "Basic":
                    return "BS";
                case "Hurricane Protection":
                    return "H";
                case "Unknown or None":
                default:
                    if (ho.OpeningProtectionA3)
                        return "BS";
                    return "N";
            }
        }

        /// <summary>
        /// In FL, HO-3 with full sprinklers gives CSP. Central station reporting gives BOT for HO-6
        /// or DP-3 with sprinklers and CSR otherwise, and other answers give CSP with sprinklers
        /// and NON without. Other states give CSR, LFA or empty.
        /// </summary>
        private string GetFireAlarm(string Submitted, bool Sprinkler)
        {
            switch (ho.State)
            {
                case "FL":
                    if (HO3 && Sprinkler)
                    {
                        return "CSP";
                    }
                    switch (Submitted)
                    {
                        case "Rep to Central Station":
                            if(HO6 || DP3)
                            {
                                if (Sprinkler)
                                    return "BOT";
                            }
                            return "CSR";
                        case "Local Fire Alarm":
                        case "None":
                        case "Smoke Alarm":
                        default:
                            if (Sprinkler)
                            {
                                return "CSP";
                            }
                            return "NON";
                    }
                case "AL":
                case "GA":
                case "NC":
                case "SC":
                default:
                    switch (Submitted)
                    {
                        case "Rep to Central Station":
                            return "CSR";
                        case "Local Fire Alarm":
                            return "LFA";
                        case "None":
                        case "Smoke Alarm":
                        default:
                            return "";
                    }
            }
        }

        /// <summary>
        /// Burglar alarm codes differ between FL and the other states only in the central-station
        /// and local codes. None and unlisted answers give NON.
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch(ho.State)
            {
                case "FL":
                    switch (Submitted)
                    {
                        case "None":
                            return "NON";
                        case "Rep to Central Station":
                            return "CSP";
                        case "Local Burglar Alarm":
                            return "LO";
                        default:
                            return "NON";
                    }
                case "AL":
                case "GA":
                case "NC":
                case "SC":
                default:
                    switch (Submitted)
                    {
                        case "None":
                            return "NON";
                        case "Rep to Central Station":
                            return "CSR";
                        case "Local Burglar Alarm":
                            return "LOC";
                        default:
                            return "NON";
                    }
            }
        }

        /// <summary>
        /// FL sends no sprinkler code. Other states send FEW or ALL, or nothing.
        /// </summary>
        private string GetSprinklers(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    return "";
                case "AL":
                case "GA":
                case "NC":
                case "SC":
                default:
                    switch (Submitted)
                    {
                        case "None":
                            return "";
                        case "Partial":
                            return "FEW";
                        case "Full":
                            return "ALL";
                        default:
                            return "";
                    }
            }
        }

        /// <summary>
        /// More than 5 miles gives 05; blank and every other answer give 00.
        /// </summary>
        private string GetFireStation(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 5 Miles":
                    return "00";
                case "More than 5 Miles":
                    return "05";
                default:
                    return "00";
            }
        }

        /// <summary>
        /// More than 1000 feet gives 11; blank and every other answer give 10.
        /// </summary>
        private string GetFireHydrant(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 1000 Feet":
                    return "10";
                case "More than 1000 Feet":
                    return "11";
                default:
                    return "10";
            }
        }

        /// <summary>
        /// Returns a rental frequency code and also sets rentalTerm: daily and weekly rentals give
        /// 29, everything else 30. The returned code groups daily to monthly, then quarterly and
        /// semi-annual, then annual and unlisted answers.
        /// </summary>
        private string GetRentalTerm(string Submitted)
        {
            switch (Submitted)
            {
                case "Daily":
                    rentalTerm = "29";
                    return ">5";
                case "Weekly":
                    rentalTerm = "29";
                    return ">5";
                case "Monthly":
                    rentalTerm = "30";
                    return ">5";
                case "Quarterly":
                case "Semi-Annual":
                    rentalTerm = "30";
                    return "<5";
                case "Annual":
                    rentalTerm = "30";
                    return ">=12";
                default:
                    rentalTerm = "30";
                    return ">=12";
            }
        }

        /// <summary>
        /// Numeric months from 0 to 12 pass through, the range answers map to 12, 6 or 3, and
        /// anything else gives 12.
        /// </summary>
        private string GetMonthsOccupied(string Submitted)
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
                    return Submitted;
                case "9 months or more":
                    return "12";
                case "4 - 8 months":
                    return "6";
                case "0 - 3 months":
                    return "3";
                default:
                    return "12";
            }
        }

        /// <summary>
        /// HO-4 is always a tenant. Rental is a tenant except for HO-3, and every other answer is
        /// an owner.
        /// </summary>
        private string GetOccupancy(string Submitted)
        {
            if(HO4)
            {
                return "TNT";
            }    
            switch (Submitted)
            {
                case "Primary":
                    return "OW";
                case "Secondary":
                    return "OW";
                case "Seasonal":
                    return "OW";
                case "Rental":
                    if (HO3)     //Modified for seasonal rental homeowners.
                        return "OW";
                    return "TNT";
                default:
                    return "OW";
            }
        }

        /// <summary>
        /// Secondary and Seasonal give SCS; Primary, Rental and unlisted answers give PM.
        /// </summary>
        private string GetUsage(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return "PM";
                case "Secondary":
                case "Seasonal":
                    return "SCS";
                case "Rental":
                    return "PM";
                default:
                    return "PM";
            }
        }

        private string GetStories(string Submitted)
        {
            //Stories field is only used if AL, GA or SC HO3 or HO5
            if((AL || GA || SC) && (HO3 || HO5))
            {
                // Whole and half stories up to 3 pass through. 4 stays 4 only in SC and becomes 3
                // elsewhere, and unlisted answers give 1.
                switch (Submitted)
                {
                    case "1":
                    case "1.5":
                    case "2":
                    case "2.5":
                    case "3":
                        return Submitted;
                    case "4":
                        if (SC)
                            return "4";
                        else
                            return "3";
                    case "Bi-Level":
                        return "BI";
                    case "Tri-Level":
                        return "TRI";
                    default:
                        return "1";
                }
            }

            return "";
        }

        /// <summary>
        /// Townhouses and rowhouses give TR, condos give CN for HO-6, and every other answer gives
        /// RD.
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                    return "RD";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":      //Unable to determine how these are different
                case "Rowhouse(Center Unit)":
                    return "TR";
                case "Duplex":
                case "Triplex":
                case "Quadplex":
                    return "RD";
                case "Condo":
                    if (HO6)
                        return "CN";
                    return "RD";
                case "Apartment":
                case "Mobile Home":
                default:
                    return "RD";
            }
        }

        /// <summary>
        /// Only Yes gives S; everything else gives NS.
        /// </summary>
        private string GetSecondaryWaterResistance(string Submitted)
        {
            switch(Submitted)
            {
                case "":
                    return "NS";
                case "Yes":
                    return "S";
                case "No":
                    return "NS";
                default:
                    return "NS";
            }
        }

        /// <summary>
        /// Unlisted answers hit the default at the top of the switch and give UN.
        /// </summary>
        private string GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "N/A":
                case "Unknown":
                default:
                    return "UN";
                case "Toe Nails":
                    return "TN";
                case "Clips":
                    return "CL";
                case "Single Wraps":    //Required for coverage requested
                    return "SW";
                case "Double Wraps":
                    return "DW";
                case "Structural":      //Required for coverage requested
                    return "SC";
            }
        }

        /// <summary>
        /// Roof material codes. Several tile names share TIL, and materials without a code fall to
        /// O, which makes Translator also send the property's wording.
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Asphalt Shingle":
                    return "COMP";
                case "Superior Construction w/Poured Concrete":
                    return "O";
                case "Wood Shingle":
                    return "W";
                case "Composite Shingle":
                    return "COMP";
                case "Architectural Shingles":
                    return "A_COMP";
                case "Clay Tile":
                case "Barrel Tile":
                    return "TIL";
                case "Flat Tile":
                    return "TIL";
                case "Tile":
                    return "TIL";
                case "Tile-Concrete":
                    return "TILC";
                case "Metal":
                    return "MTL";
                case "Tar and Gravel":
                    return "BUP";
                case "Poured Concrete":
                    return "O";
                case "Rolled Roofing":
                    return "RR";
                case "Rubber":
                    return "O";
                case "Other":
                    return "O";
                default:
                    return "O";

            }
        }

        /// <summary>
        /// Anything other than Hip or Flat is sent as G.
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Gable":
                    return "G";
                case "Hip":
                    return "H";
                case "Flat":
                    return "F";
                case "N/A":
                default:
                    return "G";
            }
        }

        /// <summary>
        /// Blank, Unknown and unlisted answers give U.
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Unknown":
                    return "U";
                case "Level A":
                    return "A";
                case "Level B":
                    return "B";
                case "Level C":
                    return "C";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    return "R";
                default:
                    return "U";
            }
        }

        /// <summary>
        /// Unknown, non-FBC and unlisted coverings give NMF.
        /// </summary>
        private string GetRoofCovering(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                case "Non-FBC":
                    return "NMF";
                case "Meets FBC 2001":
                case "Meets FBC 1994":
                    return "MF";
                case "Reinf Concrete Roof Deck":
                    return "R";
                default:
                    return "NMF";
            }
        }

        /// <summary>
        /// Unlisted electrical types give CB.
        /// </summary>
        private string GetElectricType(string Submitted)
        {
            switch (Submitted)
            {
                case "Circuit Breakers":
                    return "CB";
                case "Fuses":
                    return "F";
                case "Knob and Tube":
                    return "KA";
                default:
                    return "CB";
            }
        }

        /// <summary>
        /// Slab, basement, crawl spaces and unlisted answers give C; open foundation gives O and
        /// piers give P.
        /// </summary>
        private string GetFoundationType(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                case "Basement":
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "C";
                case "Open Foundation":
                    return "O";
                case "Piers (elevated)":
                    return "P";
                default:
                    return "C";
            }
        }

        /// <summary>
        /// Construction codes. Hardiplank gives HP only for FL HO-3, and veneers give F for DP-3
        /// and MV otherwise. Mixed masonry and frame answers call this method again on the
        /// property's frame or masonry construction field, so 75/25 maps whatever
        /// MasonryConstruction holds. Unlisted answers give MN.
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                    return "MN";
                case "Frame":
                case "Frame - Stucco":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                    return "F";
                case "Hardiplank Siding":
                    if (FL && HO3)
                        return "HP";
                    else
                        return "F";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    if(DP3)
                    {
                        return "F";
                    }
                    return "MV";
                case "Logs":
                case "Asbestos":
                    return "F";
                case "Superior":
                    return "SP";
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":     //Likley to fail after API 244 because Frame % is not supplied anymore.
                    return GetConstruction(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%":
                    return GetConstruction(ho.MasonryConstruction);
                default:
                    return "MN";
            }
        }

        /// <summary>
        /// Credit score tiers come from three tables: FL DP-3, GA or NC DP-3, and every other case.
        /// An unlisted score returns the same code as Excellent in that table and adds a note.
        /// </summary>
        private string GetCreditScore(string Submitted)
        {
            if (FL && DP3)
            {
                switch (Submitted)
                {
                    case "Poor":
                        return "3";
                    case "Below Average":
                        return "3";
                    case "Average":
                        return "2";
                    case "Very Good":
                        return "1";
                    case "Excellent":
                        return "1";
                    default:
                        pqMessages = pqMessages + "Credit Score Defaulted to '750 or greater' per Carrier\r\n";
                        return "1";
                }
            }
            else if ((GA || NC) && DP3)
            {
                switch (Submitted)
                {
                    case "Poor":
                        return "D1";
                    case "Below Average":
                        return "D1";
                    case "Average":
                        return "D2";
                    case "Very Good":
                        return "D2";
                    case "Excellent":
                        return "D2";
                    default:
                        pqMessages = pqMessages + "Credit Score Defaulted to '637-999' per Carrier\r\n";
                        return "D2";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Poor":
                        return "P1";
                    case "Below Average":
                        return "F3";
                    case "Average":
                        return "F1";
                    case "Very Good":
                        return "G2";
                    case "Excellent":
                        return "E3";
                    default:
                        pqMessages = pqMessages + "Credit Score Defaulted to '801-825' per Carrier\r\n";
                        return "E3";
                }
            }
        }

        private string GetMaritalStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Single":
                    return "I";
                case "Married":
                    return "M";
                case "Widowed":
                    return "I";
                case "Divorced":
                    return "D";
                case "Separated":
                    return "E";
                default:
                    if (AL || GA)
                    {
                        if(string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
                            return "I";
                        return "M";
                    }
                    return "";
            }
        }

        private string GetEntityType(string Submitted)
        {
            switch (ho.State)
            {
                case "AL":
                case "GA":
                case "NC":
                case "SC":
                    switch (Submitted)
                    {
                        case "Individual":
                            return "I";
                        case "Corporation":
                            return "I";
                        case "Entity":
                            return "I";
                        case "Estate":
                            return "T";
                        case "INC":
                            return "I";
                        case "LLC":
                            return "I";
                        case "Trust":
                            return "T";
                        default:
                            return "I";
                    }
                case "FL":
                default:
                    if (DP3)
                    {
                        switch (Submitted)
                        {
                            case "Individual":
                                return "I";
                            case "Corporation":
                                return "B";
                            case "Entity":
                                return "B";
                            case "Estate":
                                return "B";
                            case "INC":
                                return "B";
                            case "LLC":
                                return "B";
                            case "Trust":
                                return "I";
                            default:
                                return "I";
                        }
                    }
                    return "I";
            }
        }

        /// <summary>
        /// Maps the form type text to the carrier's form code and sets the matching form flag. HO-3
        /// and HO-6 are accepted in every state, HO-4 only in AL, NC and SC, HO-5 only in NC and
        /// SC, and DP-3 only in FL, GA and NC. Anything else gives empty, which Translator treats
        /// as not offered.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    HO3 = true;
                    return "HO-3";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    if (AL || NC || SC)
                    {
                        HO4 = true;
                        return "HO-4";
                    }
                    return "";
                case "HO-5: Comprehensive Home Owners Policy":
                    if (NC || SC)
                    {
                        HO5 = true;
                        return "HO-5";
                    }
                    return "";
                case "HO-6: Condo Owners Policy":
                    HO6 = true;
                    return "HO-6";
                case "HO-8: Actual Cash Value":
                    return "";
                case "DP-1: Dwelling Fire (Basic)":
                    return "";
                case "DP-3 Dwelling Fire/Renters":
                    if (FL || GA || NC)
                    {
                        DP3 = true;
                        return "DP-3";
                    }
                    return "";
                case "MHO: Mobile Home Owners Policy":
                    return "";
                case "MDP: Mobile Home Dwelling Fire/Renters":
                    return "";
                default:
                    return "";
            }
        }
    }
}
