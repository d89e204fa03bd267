/*
 * Reads one quote-request XML file and builds static client, ho, auto-policy, driver and vehicle
 * records from it, then hands them to QRGlobals. Import stores the site name, which names the log
 * file and tags each log entry, and then calls ParseXML. ParseXML picks one request node and
 * reads, in this order, the policy header, the applicants, the dwelling and its coverages, the
 * auto policy, the drivers and the vehicles. Each section sits in its own try, so a bad node loses
 * only that section and parsing moves on. Raw codes pass through the static Get* lookups, and
 * street lines pass through UpdateAddress, which hands back its unit text in the shared address2
 * field. Scratch fields such as limit, coverageCd, option and pool are static, so every step and
 * every call shares them.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;

namespace CyviRix
{
    /// <summary>
    /// Every member is static, so the process holds one set of parsed records. Each ParseXML call
    /// builds new ones and publishes them, replacing what the previous call left.
    /// </summary>
    public class ACORD
    {
        /// <summary>
        /// Holds the raw PhoneNumber text of the PhoneInfo being read, before FormatPhoneNumber
        /// runs. After the phone loop it keeps the last number seen, whether plain or cell.
        /// </summary>
        public static string phoneNumber { get; set; }

        /// <summary>
        /// The raw construction code last passed to GetConstruction. It is filled from
        /// Construction/Description, or else from ConstructionCd, and later from
        /// ExteriorWallMaterialCd. It is not cleared at the start of an import.
        /// </summary>
        public static string constructionDesc { get; set; }

        /// <summary>
        /// The GetConstruction text split on its comma. It has one element for a code the map does
        /// not know and two for a mapped "Type,Detail" label.
        /// </summary>
        public static string[] construction { get; set; }

        /// <summary>
        /// The raw DistanceToHydrant/NumUnits text. It is kept as a string so that the Int16
        /// conversion can fail inside its own try without touching the other protection fields.
        /// </summary>
        public static string fireHydrant { get; set; }

        /// <summary>
        /// Scratch for the pool indicators. The same field takes AboveGroundInd and then
        /// ApprovedFenceInd, so after a fence read it holds the fence value, not the pool type.
        /// </summary>
        public static string pool { get; set; }

        /// <summary>
        /// The limit text of the coverage being read, cleared at the top of every coverage
        /// iteration. The dwell and home-line loops keep the raw Limit text, while the auto loops
        /// store the CF.GetNumbersOnly result.
        /// </summary>
        public static string limit { get; set; }

        /// <summary>
        /// The OptionCd of the current dwell or home-line coverage. Only the BOLAW branches read
        /// it, to build the law-ordinance percent.
        /// </summary>
        public static string option { get; private set; }
        /// <summary>
        /// The code of the coverage being read, shared by all four coverage loops. Each iteration
        /// sets it to "" first, so a node without CoverageCd fails the non-empty checks and is
        /// skipped.
        /// </summary>
        public static string coverageCd { get; set; }

        /// <summary>
        /// Written from each driver's DefensiveDriverCd and overwritten by the next driver. After
        /// the driver loop it holds the value from the last driver that had one.
        /// </summary>
        public static string defensiveDriverCd { get; set; }

        /// <summary>
        /// Follows the same pattern as defensiveDriverCd. Each driver's RestrictedInd overwrites
        /// the previous one, leaving the last driver's value.
        /// </summary>
        public static string restrictedInd { get; set; }

        /// <summary>
        /// The second limit of a split coverage, such as the per-accident part of BI. It is cleared
        /// before each auto coverage. When it is empty, CombineLimits repeats the first limit on
        /// both sides of the label.
        /// </summary>
        public static string limit2 { get; private set; }

        /// <summary>
        /// The raw DistanceToFireStation/NumUnits text. It is turned into a distance band inside
        /// its own try.
        /// </summary>
        public static string fireStation { get; private set; }

        /// <summary>
        /// ParseXML replaces these five with new objects at the start of each call and assigns them
        /// to QRGlobals at the end, whether or not parsing succeeded.
        /// </summary>
        public static Client client;
        public static HO ho;
        public static AutoPolicy autoPolicy;
        /// <summary>
        /// Receives only drivers with both a first and a last name, in the document order of their
        /// PersDriver nodes.
        /// </summary>
        public static List<Driver> driversList;
        /// <summary>
        /// Receives only vehicles that have a VIN, or both a make and a model, in the document
        /// order of their PersVeh nodes.
        /// </summary>
        public static List<Auto> autosList;
        /// <summary>
        /// Set by Import. ParseXML uses it for the log file name (siteName plus ".log") and as the
        /// tag on every log entry. A direct call to ParseXML reuses whatever value the previous
        /// Import left.
        /// </summary>
        public static string siteName;

        /// <summary>
        /// Reset to false at the start of each import. It is set only when PersPolicy/LOBCd
        /// contains "HOME", in any letter case.
        /// </summary>
        public static bool homeLead { get; private set; }
        /// <summary>
        /// Set when LOBCd contains "AUTO" but not "HOME". It decides whether the applicant's
        /// ResidenceTypeCd is copied onto the auto policy.
        /// </summary>
        public static bool autoLead { get; private set; }
        public static string rquid;

        /// <summary>
        /// The loaded document. Every ParseXML call replaces it before any node lookup.
        /// </summary>
        static XmlDocument xDoc;
        /// <summary>
        /// The output channel of UpdateAddress. Callers copy it only when it is non-empty, so an
        /// address without a unit never clears an Address2 that an earlier address already set.
        /// </summary>
        public static string address2 { get; private set; }

        /// <summary>
        /// Takes a file path and a site name. The name must be stored before ParseXML runs, because
        /// the log path and every log message use it. Results come back only through the static
        /// fields and QRGlobals, not as a return value.
        /// </summary>
        public static void Import(string Filename, string SiteName)
        {
            siteName = SiteName;
            // ParseXML catches its own parsing errors, so this returns normally even when the file
            // cannot be read. The exception is a failure while deleting the old log, which happens
            // before the main try.
            ParseXML(Filename);
        }

        #region xml functions

        /// <summary>
        /// Fills the static client, home, auto-policy, driver and vehicle records from one quote
        /// request and then publishes them to QRGlobals. Every import starts from new records, so a
        /// second import replaces the first one's results. Each section has its own try, so a
        /// failure in one node type loses only that section.
        /// </summary>
        public static void ParseXML(string FileName)
        {
            // These are created before anything can fail, so the records handed to QRGlobals are
            // never null.
            client = new Client();
            ho = new HO();
            autoPolicy = new AutoPolicy();
            driversList = new List<Driver>();
            autosList = new List<Auto>();

            #region create logging
            // The site's log is deleted first, so it only ever holds the messages from the latest
            // import.
            string logFileLocation = Path.Combine(QRGlobals.LoggingFolder, siteName + ".log");
            // This runs before the main try, so an error while deleting the old log, such as a
            // locked file, escapes ParseXML. The records are then not published.
            if (File.Exists(logFileLocation))
            {
                File.Delete(logFileLocation);
            }
            #endregion

            // The lead flags are reset on every import. They are set again only from
            // PersPolicy/LOBCd.
            homeLead = false;
            autoLead = false;

            // The outer try covers loading and every section. A file that cannot be loaded jumps
            // straight to the final catch, and the empty records created above are still
            // published.
            try
            {
                Logging.writeLog("Loading XML File", siteName);
                xDoc = new XmlDocument();
                // Load throws on a missing file or on XML that is not well formed. Either case
                // skips every section below.
                xDoc.Load(FileName);

                var InsuranceSvcRq = xDoc.SelectSingleNode("/ACORD/InsuranceSvcRq");
                // LocationNode is the single request node that every later section searches under.
                // DwellLocationNode, once set, is what switches on the dwelling section further
                // down.
                XmlNode LocationNode = null;
                XmlNode PolicyNode = null;
                XmlNode DwellLocationNode = null;
                XmlNode DwellNode = null;
                XmlNode PersHomeLineBusinessNode = null;
                XmlNode PersAutoLineBusinessNode = null;
                string lobType = "";

                // The request types are tried in a fixed order and the first one found wins. Home
                // and dwelling-fire requests enable only the home section, and auto requests
                // enable only the auto section. A package request enables both. A bare
                // PolicyDetail is treated as home.
                LocationNode = xDoc.SelectSingleNode("/ACORD/InsuranceSvcRq/HomePolicyQuoteInqRq");
                if (LocationNode != null)
                {
                    DwellLocationNode = LocationNode;
                }
                if (LocationNode == null)
                {
                    // Tried only when HomePolicyQuoteInqRq is absent. Like that request, it
                    // enables the dwelling section.
                    LocationNode = xDoc.SelectSingleNode("/ACORD/InsuranceSvcRq/PersHomePolicyQuoteInqRq");
                    if (LocationNode != null)
                    {
                        DwellLocationNode = LocationNode;
                    }
                }

                if (LocationNode == null)
                {
                    // Dwelling-fire requests go through the same dwelling code as homeowner
                    // requests. Nothing below tells the two apart.
                    LocationNode = xDoc.SelectSingleNode("/ACORD/InsuranceSvcRq/DwellFirePolicyQuoteInqRq");
                    if (LocationNode != null)
                    {
                        DwellLocationNode = LocationNode;
                    }
                }

                if (LocationNode == null)//auto
                {
                    LocationNode = xDoc.SelectSingleNode("/ACORD/InsuranceSvcRq/PersAutoPolicyQuoteInqRq");
                    if (LocationNode != null)
                    {
                        PersAutoLineBusinessNode = LocationNode;
                    }
                }
                if (LocationNode == null)//auto
                {
                    // This is a document-wide search, so an auto request nested anywhere in the
                    // file is accepted after the fixed path fails.
                    LocationNode = xDoc.SelectSingleNode("//PersAutoPolicyQuoteInqRq");
                    if (LocationNode != null)
                    {
                        PersAutoLineBusinessNode = LocationNode;
                    }
                }
                if (LocationNode == null)
                {
                    LocationNode = xDoc.SelectSingleNode("/ACORD/InsuranceSvcRq/PersPkgPolicyQuoteInqRq");
                    if (LocationNode != null)
                    {
                        // The prefix makes the home-line lookup below search for
                        // "PersPkgHomeLineBusiness". For the other request types it stays empty,
                        // which gives "HomeLineBusiness".
                        lobType = "PersPkg";
                        DwellLocationNode = LocationNode;
                        PersAutoLineBusinessNode = LocationNode;
                    }
                }
                if (LocationNode == null)
                {
                    // This last fallback searches the whole document. All later relative lookups,
                    // such as PersPolicy and InsuredOrPrincipal, then run beneath the first
                    // PolicyDetail found.
                    LocationNode = xDoc.SelectSingleNode("//PolicyDetail");
                    if (LocationNode != null)
                    {
                        DwellLocationNode = LocationNode;
                    }
                }

                // With no known request node, nothing else is read and no message is logged about
                // it. The fresh empty records are still published at the end.
                if (LocationNode != null)
                {
                    Logging.writeLog("Quote Node found: " + LocationNode.Name, siteName);

                    // Values read from PersPolicy are held in locals until LOBCd says which record
                    // they belong to. Without a LOBCd containing HOME or AUTO they are dropped
                    // here. The dwell and auto sections later read their own effective dates,
                    // which can still fill those records.
                    PolicyNode = LocationNode.SelectSingleNode("PersPolicy");
                    if (PolicyNode != null)
                    {
                        // These start empty, so a lead whose prior-policy nodes are missing gets
                        // "" for its effective date, expiration date or carrier.
                        string effectiveDate = "";
                        string expirationDate = "";
                        string carrier = "";
                        // EffectiveDt directly under PersPolicy is preferred.
                        // ContractTerm/EffectiveDt is read only when it is absent.
                        if (PolicyNode.SelectSingleNode("EffectiveDt") != null)
                        {
                            effectiveDate = ConvertDate(PolicyNode.SelectSingleNode("EffectiveDt").InnerText);
                        }
                        else if(PolicyNode.SelectSingleNode("ContractTerm/EffectiveDt") != null)
                        {
                            effectiveDate = ConvertDate(PolicyNode.SelectSingleNode("ContractTerm/EffectiveDt").InnerText);
                        }

                        // The prior policy's expiration date is what becomes the lead's
                        // current-policy expiration date below.
                        if(PolicyNode.SelectSingleNode("OtherOrPriorPolicy/ExpirationDt") != null)
                        {
                            expirationDate = ConvertDate(PolicyNode.SelectSingleNode("OtherOrPriorPolicy/ExpirationDt").InnerText);
                        }
                        if(PolicyNode.SelectSingleNode("OtherOrPriorPolicy/InsurerName") != null)
                        {
                            carrier = PolicyNode.SelectSingleNode("OtherOrPriorPolicy/InsurerName").InnerText;
                        }

                        // Only LOBCd decides homeLead and autoLead. The kind of request node found
                        // above does not set either flag.
                        if(PolicyNode.SelectSingleNode("LOBCd") != null)
                        {
                            string lob = PolicyNode.SelectSingleNode("LOBCd").InnerText;
                            if (!string.IsNullOrEmpty(lob))
                            {
                                // HOME is tested before AUTO, so a code containing both counts as
                                // a home lead only. The prior-policy dates and carrier go only to
                                // the matching record.
                                if (lob.ToUpper().Contains("HOME"))
                                {
                                    homeLead = true;
                                    ho.PolicyEffectiveDate = effectiveDate;
                                    ho.PropertyCurrentPolicyExpDate = expirationDate;
                                    ho.CurrentCarrier = carrier;
                                }
                                else if (lob.ToUpper().Contains("AUTO"))
                                {
                                    autoLead = true;
                                    autoPolicy.EffectiveDate = effectiveDate;
                                    autoPolicy.CurrentExpirationDate = expirationDate;
                                    autoPolicy.CurrentCarrier = carrier;
                                    // Years with the current carrier are read only for auto leads.
                                    // A home lead never gets this value.
                                    if (PolicyNode.SelectSingleNode("OtherOrPriorPolicy/LengthTimeWithPreviousInsurer/DurationPeriod/NumUnits") != null)
                                    {
                                        autoPolicy.YearsWithCurrentCarrier = CF.GetNumbersOnlyOrReturnEmpty(PolicyNode.SelectSingleNode("OtherOrPriorPolicy/LengthTimeWithPreviousInsurer/DurationPeriod/NumUnits").InnerText);
                                    }

                                }
                            }
                        }
                    }

                    // Despite its name, DwellNode here holds PersPolicy/PersApplicationInfo. It is
                    // read only for ResidenceTypeCd.
                    DwellNode = LocationNode.SelectSingleNode("PersPolicy/PersApplicationInfo");
                    // Residence type is copied to the auto policy only for auto leads. Home leads
                    // take the structure type from DwellOccupancy instead.
                    if (autoLead)
                    {
                        if(DwellNode != null)
                        {
                            if(DwellNode.SelectSingleNode("ResidenceTypeCd") != null)
                            {
                                // GetStructureType maps codes such as "DW" to "Single Family" and
                                // passes unknown codes through. The dwell section uses the same
                                // mapping for ho.StructureType.
                                autoPolicy.ResidenceType = GetStructureType(DwellNode.SelectSingleNode("ResidenceTypeCd").InnerText);
                            }
                        }
                    }
                    // The applicant list is looked for in three places, in order. The first place
                    // that yields any nodes is used, and its first node is always the primary
                    // applicant.
                    var InsuredOrPrincipal = LocationNode.SelectNodes("PersPolicy/PersApplicationInfo/InsuredOrPrincipal");
                    if (InsuredOrPrincipal.Count == 0)//try finding other location
                    {
                        InsuredOrPrincipal = LocationNode.SelectNodes("PersPolicy/InsuredOrPrincipal");
                    }
                    if (InsuredOrPrincipal.Count == 0)//try finding other location
                    {
                        InsuredOrPrincipal = LocationNode.SelectNodes("InsuredOrPrincipal");
                    }
                    // With no applicant nodes, the client gets no name, address, phone or personal
                    // details. The dwell, auto, driver and vehicle sections below still run,
                    // because they sit outside this block.
                    if (InsuredOrPrincipal.Count >= 1)
                    {
                        Logging.writeLog(InsuredOrPrincipal.Count + " InsuredOrPrincipal Nodes were found.", siteName);

                        #region GeneralPartyInfo

                        // Each applicant step has its own try, so a failure here does not stop the
                        // name, address or phone steps that follow.
                        try
                        {
                            var ItemIdInfo = InsuredOrPrincipal[0].SelectSingleNode("ItemIdInfo");
                            if (ItemIdInfo != null)
                            {
                                // CRMLeadId is stored on the client as its lead id, without any
                                // change.
                                if (ItemIdInfo.SelectSingleNode("CRMLeadId") != null)
                                {
                                    client.AgencyIQLeadId = ItemIdInfo.SelectSingleNode("CRMLeadId").InnerText;
                                }
                                if (ItemIdInfo.SelectSingleNode("QRWebId") != null)
                                {
                                    string rquid = ItemIdInfo.SelectSingleNode("QRWebId").InnerText;
                                }
                            }
                        }
                        catch (Exception x)
                        {
                            Logging.writeLog("Error in ItemIdInfo Node" + x.Message, siteName);
                        }

                        #region PersonName
                        try
                        {
                            // When the applicant has only a commercial name, PersonName is null.
                            // The next line then throws a NullReferenceException into the catch,
                            // which logs it, and the commercial-name step still runs.
                            var PersonName = InsuredOrPrincipal[0].SelectSingleNode("GeneralPartyInfo/NameInfo/PersonName");
                            // A PersonName without Surname or GivenName throws here, and both
                            // names stay empty. The co-applicant step below can then supply them.
                            client.NameLast = PersonName.SelectSingleNode("Surname").InnerText;
                            // Surname is assigned before this line. A PersonName that has a
                            // Surname but no GivenName therefore keeps the last name and loses
                            // only the first and middle names.
                            client.NameFirst = PersonName.SelectSingleNode("GivenName").InnerText;
                            // OtherGivenName is optional. Without it, NameMiddle stays as the new
                            // Client has it.
                            if (PersonName.SelectSingleNode("OtherGivenName") != null)
                                client.NameMiddle = PersonName.SelectSingleNode("OtherGivenName").InnerText;

                            Logging.writeLog("Lead Name " + client.NameFirst + " " + client.NameLast + " will be added to BelmeRo", siteName);
                        }
                        catch (Exception x)
                        {
                            Logging.writeLog("Error in PersonName Node" + x.Message, siteName);
                        }
                        #endregion

                        #region CommercialName
                        try
                        {
                            // CommlName itself is checked for null. A CommlName without a
                            // CommercialName child throws on the next line and is logged, and
                            // EntityType stays unset.
                            var CommlName = InsuredOrPrincipal[0].SelectSingleNode("GeneralPartyInfo/NameInfo/CommlName");
                            if (CommlName != null)
                            {
                                // A commercial name marks the client as a corporation, even when a
                                // person name was also read.
                                client.EntityName = CommlName.SelectSingleNode("CommercialName").InnerText;
                                client.EntityType = "Corporation";
                            }
                        }
                        catch (Exception x)
                        {
                            Logging.writeLog("Error in CommercialName Node" + x.Message, siteName);
                        }
                        #endregion

                        #region Addresses
                        try
                        {
                            // Every Addr under the primary applicant is handled in document order.
                            // Each one updates at most one of ho and the client, depending on its
                            // type code.
                            var GeneralPartyInfo = InsuredOrPrincipal[0].SelectNodes("GeneralPartyInfo/Addr");
                            for (int i = 0; i < GeneralPartyInfo.Count; i++)
                            {
                                Logging.writeLog(GeneralPartyInfo.Count + " Address nodes were found.", siteName);
                                // An address with no type code is treated as the street address.
                                string type = "StreetAddress";
                                if (GeneralPartyInfo[i].SelectSingleNode("AddrTypeCd") != null)
                                    type = GeneralPartyInfo[i].SelectSingleNode("AddrTypeCd").InnerText;

                                // Street and physical-risk addresses go to the home record, while
                                // mailing and garaging addresses go to the client. When several of
                                // the same type appear, the last one wins.
                                if (type == "StreetAddress" || type == "PhysicalRisk")
                                {
                                    // A DetailAddr street number with its street name is preferred
                                    // over the one-line Addr1.
                                    if (GeneralPartyInfo[i].SelectSingleNode("DetailAddr/StreetNumber") != null)
                                    {
                                        ho.Address = GeneralPartyInfo[i].SelectSingleNode("DetailAddr/StreetNumber").InnerText;
                                        // StreetName is read without a null check. A StreetNumber
                                        // without a StreetName throws and ends the address loop.
                                        ho.Address = ho.Address + " " + GeneralPartyInfo[i].SelectSingleNode("DetailAddr/StreetName").InnerText;
                                    }
                                    else if (GeneralPartyInfo[i].SelectSingleNode("Addr1") != null)
                                    {
                                        // Addr1 is taken as the whole street line, unit included.
                                        // UpdateAddress splits off the unit next.
                                        ho.Address = GeneralPartyInfo[i].SelectSingleNode("Addr1").InnerText;
                                    }
                                    // UpdateAddress returns the line uppercased with any unit
                                    // removed and leaves the unit in address2. address2 must be
                                    // read straight away, because the next call overwrites it.
                                    ho.Address = UpdateAddress(ho.Address);
                                    // When a later address of the same type has no unit,
                                    // ho.Address2 keeps the unit from the earlier one.
                                    if (!string.IsNullOrEmpty(address2))
                                    {
                                        ho.Address2 = address2;
                                    }

                                    // City, state, zip and county are copied one by one. A later
                                    // address that lacks one of them keeps that field from an
                                    // earlier address.
                                    if (GeneralPartyInfo[i].SelectSingleNode("City") != null)
                                        ho.City = GeneralPartyInfo[i].SelectSingleNode("City").InnerText;
                                    if (GeneralPartyInfo[i].SelectSingleNode("StateProvCd") != null)
                                        ho.State = GeneralPartyInfo[i].SelectSingleNode("StateProvCd").InnerText;
                                    if (GeneralPartyInfo[i].SelectSingleNode("PostalCode") != null)
                                        ho.Zip = GeneralPartyInfo[i].SelectSingleNode("PostalCode").InnerText;
                                    if (GeneralPartyInfo[i].SelectSingleNode("County") != null)
                                        ho.County = GeneralPartyInfo[i].SelectSingleNode("County").InnerText;
                                    Logging.writeLog("Address " + ho.Address + " found.", siteName);
                                }
                                else if (type == "MailingAddress" || type == "GaragingAddress")
                                {
                                    // Mailing and garaging addresses use the same street rules as
                                    // the home branch. This includes reading StreetName without a
                                    // null check.
                                    if (GeneralPartyInfo[i].SelectSingleNode("DetailAddr/StreetNumber") != null)
                                    {
                                        client.Address = GeneralPartyInfo[i].SelectSingleNode("DetailAddr/StreetNumber").InnerText;
                                        client.Address = client.Address + " " + GeneralPartyInfo[i].SelectSingleNode("DetailAddr/StreetName").InnerText;
                                    }
                                    else if (GeneralPartyInfo[i].SelectSingleNode("Addr1") != null)
                                    {
                                        client.Address = GeneralPartyInfo[i].SelectSingleNode("Addr1").InnerText;
                                    }

                                    // This is the same split as for ho.Address. The client's
                                    // Address2 is set only when a unit was found.
                                    client.Address = UpdateAddress(client.Address);
                                    if (!string.IsNullOrEmpty(address2))
                                    {
                                        client.Address2 = address2;
                                    }

                                    // Unlike the home branch, County is not read for the client,
                                    // while CountryCd is.
                                    if (GeneralPartyInfo[i].SelectSingleNode("City") != null)
                                        client.City = GeneralPartyInfo[i].SelectSingleNode("City").InnerText;
                                    if (GeneralPartyInfo[i].SelectSingleNode("StateProvCd") != null)
                                        client.State = GeneralPartyInfo[i].SelectSingleNode("StateProvCd").InnerText;
                                    if (GeneralPartyInfo[i].SelectSingleNode("PostalCode") != null)
                                        client.Zip = GeneralPartyInfo[i].SelectSingleNode("PostalCode").InnerText;
                                    if (GeneralPartyInfo[i].SelectSingleNode("CountryCd") != null)
                                    {
                                        // The two-letter "US" is widened to "USA". Other country
                                        // codes are stored as given.
                                        if (GeneralPartyInfo[i].SelectSingleNode("CountryCd").InnerText == "US")
                                            client.Country = "USA";
                                        else
                                            client.Country = GeneralPartyInfo[i].SelectSingleNode("CountryCd").InnerText;
                                    }
                                }
                            }
                        }
                        catch (Exception x)
                        {
                            Logging.writeLog("Error in GeneralPartyInfo/Addr Node" + x.Message, siteName);
                        }
                        // With no mailing address, the client takes the home address. The country
                        // is forced to USA because home addresses carry no country here.
                        if (string.IsNullOrEmpty(client.Address) && !string.IsNullOrEmpty(ho.Address))
                        {
                            client.Address = ho.Address;
                            client.Address2 = ho.Address2;
                            client.City = ho.City;
                            client.State = ho.State;
                            client.Zip = ho.Zip;
                            client.Country = "USA";
                        }
                        #endregion

                        #region Phones
                        try
                        {
                            // All PhoneInfo nodes are read in document order. Types other than
                            // "Phone" and "Cell", such as a fax type, are skipped. The type match
                            // is case-sensitive.
                            var PhoneInfo = InsuredOrPrincipal[0].SelectNodes("GeneralPartyInfo/Communications/PhoneInfo");
                            // iPhone goes from 1 to 2 only once. The first plain number therefore
                            // sets the main phone, and every later plain number overwrites
                            // PhoneNumberAlt, which ends up holding the last one. For example,
                            // three plain numbers leave the first as main and the third as
                            // alternate.
                            int iPhone = 1;
                            // phoneType is declared outside the loop. A PhoneInfo without
                            // PhoneTypeCd therefore reuses the type of the node before it, and
                            // starts as "Phone".
                            string phoneType = "Phone";
                            for (int i = 0; i < PhoneInfo.Count; i++)
                            {
                                Logging.writeLog(PhoneInfo.Count + " PhoneInfo nodes were found.", siteName);
                                if (PhoneInfo[i].SelectSingleNode("PhoneTypeCd") != null)
                                    phoneType = PhoneInfo[i].SelectSingleNode("PhoneTypeCd").InnerText;
                                if (phoneType == "Phone")
                                {
                                    if (PhoneInfo[i].SelectSingleNode("PhoneNumber") != null)
                                    {
                                        phoneNumber = PhoneInfo[i].SelectSingleNode("PhoneNumber").InnerText;
                                        // The first plain phone becomes the main number and the
                                        // second becomes the alternate. A third or later one is
                                        // ignored. For cell numbers, the last one wins.
                                        if (iPhone == 1)
                                        {
                                            client.PhoneNumber = FormatPhoneNumber(phoneNumber);
                                            iPhone++;
                                        }
                                        else if (iPhone == 2)
                                        {
                                            client.PhoneNumberAlt = FormatPhoneNumber(phoneNumber);
                                        }
                                    }
                                }
                                else if (phoneType == "Cell")
                                {
                                    if (PhoneInfo[i].SelectSingleNode("PhoneNumber") != null)
                                    {
                                        phoneNumber = PhoneInfo[i].SelectSingleNode("PhoneNumber").InnerText;
                                        // A cell entry with an empty number is skipped. A plain
                                        // entry, by contrast, is passed to FormatPhoneNumber even
                                        // when its text is empty.
                                        if (!string.IsNullOrEmpty(phoneNumber))
                                        {
                                            client.PhoneCell = FormatPhoneNumber(phoneNumber);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception x)
                        {
                            Logging.writeLog("Error in Communications/PhoneInfo Node" + x.Message, siteName);
                        }
                        #endregion

                        #region Get EmailAddress
                        try
                        {
                            var EmailInfo = InsuredOrPrincipal[0].SelectNodes("GeneralPartyInfo/Communications/EmailInfo");
                            // Only the first EmailInfo is used.
                            if (EmailInfo.Count >= 1)
                            {
                                if (EmailInfo[0].SelectSingleNode("EmailAddr") != null)
                                    client.EmailAddress = EmailInfo[0].SelectSingleNode("EmailAddr").InnerText;
                            }
                        }
                        catch (Exception x)
                        {
                            Logging.writeLog("Error in Communications/EmailInfo Node" + x.Message, siteName);
                        }
                        #endregion

                        #region Person info
                        try
                        {
                            // Only the primary applicant's PersonInfo is read here. The second
                            // applicant's is read in the co-applicant step.
                            var PersonInfo = InsuredOrPrincipal[0].SelectSingleNode("InsuredOrPrincipalInfo/PersonInfo");
                            if (PersonInfo != null)
                            {
                                Logging.writeLog("Person (Applicant) was found.", siteName);
                                // GetGender uppercases the code, so "m" and "M" both give "Male".
                                if (PersonInfo.SelectSingleNode("GenderCd") != null)
                                    client.Gender = GetGender(PersonInfo.SelectSingleNode("GenderCd").InnerText);
                                if (PersonInfo.SelectSingleNode("BirthDt") != null)
                                {
                                    // ConvertDate handles both a plain date and a date followed by
                                    // a space and a time.
                                    client.DateOfBirth = ConvertDate(PersonInfo.SelectSingleNode("BirthDt").InnerText);
                                }
                                if (PersonInfo.SelectSingleNode("EducationLevelCd") != null)
                                    client.EducationLevel = GetEducation(PersonInfo.SelectSingleNode("EducationLevelCd").InnerText);
                                if (PersonInfo.SelectSingleNode("MaritalStatusCd") != null)
                                    client.MaritalStatus = GetMaritalStatus(PersonInfo.SelectSingleNode("MaritalStatusCd").InnerText);
                                if (PersonInfo.SelectSingleNode("OccupationDesc") != null)
                                {
                                    string occupation = PersonInfo.SelectSingleNode("OccupationDesc").InnerText;
                                    // The raw occupation text is stored as it is, while Industry
                                    // receives the category it maps to.
                                    if (!string.IsNullOrEmpty(occupation))
                                    {
                                        client.Industry = GetOccupation(occupation);
                                        client.Occupation = occupation;
                                    }
                                }
                            }
                        }
                        catch (Exception x)
                        {
                            Logging.writeLog("Error in PersonInfo Node" + x.Message, siteName);
                        }
                        #endregion

                        #region second insured
                        try
                        {
                            // Only the second InsuredOrPrincipal is read as a co-applicant. A
                            // third or later one is ignored.
                            if (InsuredOrPrincipal.Count > 1)
                            {
                                Logging.writeLog("Multiple Insureds, (Coapplicant) found.", siteName);
                                var CoApplicantPerson = InsuredOrPrincipal[1].SelectSingleNode("GeneralPartyInfo/NameInfo/PersonName");
                                if (CoApplicantPerson != null)
                                {
                                    // GivenName is read before Surname here, the reverse of the
                                    // primary applicant. A missing GivenName throws to the outer
                                    // catch below, which logs it. That also skips the name fill-in
                                    // and the co-applicant's person details.
                                    client.CoApplicantNameFirst = CoApplicantPerson.SelectSingleNode("GivenName").InnerText;
                                    client.CoApplicantNameLast = CoApplicantPerson.SelectSingleNode("Surname").InnerText;
                                    if (CoApplicantPerson.SelectSingleNode("OtherGivenName") != null)
                                        client.CoApplicantNameMiddle = CoApplicantPerson.SelectSingleNode("OtherGivenName").InnerText;

                                    // The co-applicant's names fill the primary applicant's names
                                    // only when those are still empty.
                                    if (string.IsNullOrEmpty(client.NameFirst) && !string.IsNullOrEmpty(client.CoApplicantNameFirst))
                                    {
                                        client.NameFirst = client.CoApplicantNameFirst;
                                    }
                                    if (string.IsNullOrEmpty(client.NameLast) && !string.IsNullOrEmpty(client.CoApplicantNameLast))
                                    {
                                        client.NameLast = client.CoApplicantNameLast;
                                    }
                                }


                                try//put in a try because SelectSingleNode for "InsuredOrPrincipal[1].SelectSingleNode/GeneralPartyInfo/NameInfo/PersonName" doesn't return null if it fails
                                {
                                    // Errors in these lookups are swallowed with no log entry. Any
                                    // field after the one that failed stays unset.
                                    var CoApplicantInsuredInfo = InsuredOrPrincipal[1].SelectSingleNode("InsuredOrPrincipalInfo/PersonInfo");
                                    if (CoApplicantInsuredInfo != null)
                                    {
                                        if (CoApplicantInsuredInfo.SelectSingleNode("GenderCd") != null)
                                            client.CoApplicantGender = GetGender(CoApplicantInsuredInfo.SelectSingleNode("GenderCd").InnerText);
                                        if (CoApplicantInsuredInfo.SelectSingleNode("BirthDt") != null)
                                            client.CoApplicantDateOfBirth = ConvertDate(CoApplicantInsuredInfo.SelectSingleNode("BirthDt").InnerText);
                                        if (CoApplicantInsuredInfo.SelectSingleNode("MaritalStatusCd") != null)
                                            client.CoApplicantMaritalStatus = GetMaritalStatus(CoApplicantInsuredInfo.SelectSingleNode("MaritalStatusCd").InnerText);
                                        // The relationship code is stored raw, without any
                                        // mapping.
                                        if (CoApplicantInsuredInfo.SelectSingleNode("TitleRelationshipCd") != null)
                                            client.CoApplicantRelationship = CoApplicantInsuredInfo.SelectSingleNode("TitleRelationshipCd").InnerText;
                                        // The co-applicant's occupation field gets the mapped
                                        // category from GetOccupation. The primary applicant
                                        // instead keeps the raw text in Occupation and the
                                        // category in Industry.
                                        if (CoApplicantInsuredInfo.SelectSingleNode("OccupationDesc") != null)
                                            client.CoApplicantOccupation = GetOccupation(CoApplicantInsuredInfo.SelectSingleNode("OccupationDesc").InnerText);
                                        if (CoApplicantInsuredInfo.SelectSingleNode("EducationLevelCd") != null)
                                            client.CoApplicantEducation = GetEducation(CoApplicantInsuredInfo.SelectSingleNode("EducationLevelCd").InnerText);
                                    }
                                }
                                catch { }
                            }
                        }
                        catch (Exception x)
                        {
                            Logging.writeLog("Error in PersonName for CoApplicant Node" + x.Message, siteName);
                        }
                        #endregion
                        #endregion
                    }
                    #region DWELL
                    // This catch is empty, so an error anywhere in the dwelling section that is
                    // not handled inside it leaves no log entry.
                    try
                    {
                        // Home
                        if (DwellLocationNode != null)
                        {
                            Logging.writeLog("Home Quote - Gathering Home details", siteName);
                            // The home line is looked up under the request node. If it is missing,
                            // PersPolicy stands in, so dates are read from there.
                            XmlNode HomeLine = LocationNode.SelectSingleNode(lobType + "HomeLineBusiness");
                            if (HomeLine == null)
                            {
                                HomeLine = LocationNode.SelectSingleNode("PersPolicy");
                            }

                            #region Effective and expiration date
                            // These dates overwrite any home dates set from PersPolicy above. They
                            // are read even when LOBCd did not mark a home lead. When HomeLine
                            // fell back to PersPolicy, they are the same values read again.
                            try
                            {
                                if (HomeLine != null)
                                {
                                    if (HomeLine.SelectSingleNode("EffectiveDt") != null)
                                    {
                                        ho.PolicyEffectiveDate = ConvertDate(HomeLine.SelectSingleNode("EffectiveDt").InnerText);
                                    }
                                    else if (HomeLine.SelectSingleNode("ContractTerm/EffectiveDt") != null)
                                    {
                                        ho.PolicyEffectiveDate = ConvertDate(HomeLine.SelectSingleNode("ContractTerm/EffectiveDt").InnerText);
                                    }

                                    if (HomeLine.SelectSingleNode("OtherOrPriorPolicy/ExpirationDt") != null)
                                    {
                                        ho.PropertyCurrentPolicyExpDate = ConvertDate(HomeLine.SelectSingleNode("OtherOrPriorPolicy/ExpirationDt").InnerText);
                                    }

                                }
                            }
                            catch { }
                            #endregion

                            XmlNode Dwell = null;
                            // Dwell is searched directly under the request, then under the home
                            // line, then under PersHomeLineBusiness. Only the last lookup sets
                            // PersHomeLineBusinessNode, which the home-line coverage step needs.
                            Dwell = DwellLocationNode.SelectSingleNode("Dwell");
                            if (Dwell == null && HomeLine != null)
                            {
                                Dwell = HomeLine.SelectSingleNode("Dwell");
                            }

                            if (Dwell == null)
                            {
                                PersHomeLineBusinessNode = DwellLocationNode.SelectSingleNode("PersHomeLineBusiness");
                                if (PersHomeLineBusinessNode != null)
                                {
                                    Dwell = PersHomeLineBusinessNode.SelectSingleNode("Dwell");
                                }
                            }

                            #region Dwell
                            // Without a Dwell node, none of the building, coverage or location
                            // steps run. The dates read above are kept.
                            if (Dwell != null)
                            {
                                Logging.writeLog("Dwell Node Found.", siteName);
                                #region Form Type
                                try
                                {
                                    // GetFormType turns codes such as "03", "O3" or "HO3" into one
                                    // policy-form label and stores unknown codes raw.
                                    XmlNode FormType = Dwell.SelectSingleNode("PolicyTypeCd");
                                    if (FormType != null)
                                    {
                                        ho.FormType = GetFormType(FormType.InnerText);
                                    }
                                }
                                catch { }
                                #endregion

                                #region Territory
                                try
                                {
                                    // The territory code is stored as given, with no mapping.
                                    XmlNode Territory = Dwell.SelectSingleNode("DwellRating/TerritoryCd");
                                    if (Territory != null)
                                    {
                                        ho.Territory = Territory.InnerText;
                                    }
                                }
                                catch { }
                                #endregion

                                // Purchase date and price share one try. If the date conversion
                                // throws, the price is not read.
                                try
                                {
                                    XmlNode PurchaseDate = Dwell.SelectSingleNode("PurchaseDt");
                                    if (PurchaseDate != null)
                                    {
                                        ho.PurchaseDate = ConvertDate(PurchaseDate.InnerText);
                                    }
                                    XmlNode PurchasePrice = Dwell.SelectSingleNode("PurchasePriceAmt");
                                    if (PurchasePrice != null)
                                    {
                                        ho.PurchasePrice = CF.GetNumbersOnlyOrReturnEmpty(PurchasePrice.InnerText);
                                    }
                                }
                                catch { }

                                #region DwellConstruction
                                // This try's empty catch comes after the location step. It
                                // therefore encloses all the remaining dwell work, not just
                                // construction.
                                try
                                {
                                    var Construction = Dwell.SelectSingleNode("Construction");
                                    if (Construction != null)
                                    {
                                        Logging.writeLog("Construction data found.", siteName);
                                        try
                                        {
                                            // Description is preferred over ConstructionCd. Both
                                            // go through the same GetConstruction mapping and
                                            // split.
                                            if (Construction.SelectSingleNode("Description") != null)
                                            {
                                                constructionDesc = Construction.SelectSingleNode("Description").InnerText;
                                            }
                                            else if (Construction.SelectSingleNode("ConstructionCd") != null)
                                            {
                                                constructionDesc = Construction.SelectSingleNode("ConstructionCd").InnerText;
                                            }

                                            if (!string.IsNullOrEmpty(constructionDesc))
                                            {
                                                // The construction map returns "Type,Detail". For
                                                // example, "BrkVen" maps to "Frame,Brick Veneer",
                                                // which sets ConstructionType to "Frame" and
                                                // Construction to "Brick Veneer". An unmapped code
                                                // has no comma, so the raw code becomes
                                                // ConstructionType and Construction is left as it
                                                // was.
                                                construction = GetConstruction(constructionDesc).Split(',');
                                                if (construction.Length == 1)
                                                {
                                                    ho.ConstructionType = construction[0];
                                                }
                                                else if (construction.Length == 2)
                                                {
                                                    ho.ConstructionType = construction[0];
                                                    ho.Construction = construction[1];
                                                }
                                            }
                                        }
                                        catch (Exception x)
                                        {
                                            Logging.writeLog("Error in Construction Description Node" + x.Message, siteName);
                                        }


                                        try
                                        {
                                            // Trim runs first because GetYear tests the exact
                                            // length. A padded four-digit year would otherwise
                                            // miss the four-character case.
                                            if (Construction.SelectSingleNode("YearBuilt") != null)
                                                ho.YearBuilt = GetYear(Construction.SelectSingleNode("YearBuilt").InnerText.Trim());
                                            // BldgArea is stored trimmed but otherwise raw. The
                                            // inspection step may later replace it with TotalArea.
                                            if (Construction.SelectSingleNode("BldgArea") != null)
                                                ho.SquareFeet = Construction.SelectSingleNode("BldgArea").InnerText.Trim();
                                            if (Construction.SelectSingleNode("FoundationCd") != null)
                                                ho.FoundationType = GetFoundation(Construction.SelectSingleNode("FoundationCd").InnerText.Trim());
                                            // NumStories is stored raw here. Only the inspection
                                            // step's NumStoriesInDwellingCd goes through
                                            // GetStories.
                                            if (Construction.SelectSingleNode("NumStories") != null)
                                                ho.Stories = Construction.SelectSingleNode("NumStories").InnerText;
                                            if (Construction.SelectSingleNode("NumUnits") != null)
                                                ho.Families = Construction.SelectSingleNode("NumUnits").InnerText;
                                            if (Construction.SelectSingleNode("RoofingMaterial/RoofMaterialCd") != null)
                                                ho.RoofMaterial = GetRoofMaterial(Construction.SelectSingleNode("RoofingMaterial/RoofMaterialCd").InnerText);
                                            // This must run after both the construction mapping
                                            // and the roof mapping. It is the only place where
                                            // "Poured Concrete" plus a "Superior" construction
                                            // becomes the combined roof label.
                                            if (ho.RoofMaterial == "Poured Concrete" && ho.Construction == "Superior")
                                                ho.RoofMaterial = "Superior Construction w/Poured Concrete";

                                            // RoofGeometryTypeCd is preferred over RoofGeometryCd.
                                            // Whichever is found is passed to
                                            // CF.FirstLetterUpperCase.
                                            if (Construction.SelectSingleNode("RoofGeometryTypeCd") != null)
                                                ho.RoofShape = CF.FirstLetterUpperCase(Construction.SelectSingleNode("RoofGeometryTypeCd").InnerText);
                                            else if (Construction.SelectSingleNode("RoofGeometryCd") != null)
                                                ho.RoofShape = CF.FirstLetterUpperCase(Construction.SelectSingleNode("RoofGeometryCd").InnerText);
                                        }
                                        catch (Exception x)
                                        {
                                            Logging.writeLog("Error in Construction Node" + x.Message, siteName);
                                        }
                                    }
                                    try
                                    {
                                        // The variable named ResidenceIndCd holds the
                                        // DwellOccupancy node. Both its fields are optional.
                                        var ResidenceIndCd = Dwell.SelectSingleNode("DwellOccupancy");
                                        if (ResidenceIndCd != null)
                                        {
                                            if (ResidenceIndCd.SelectSingleNode("ResidenceTypeCd") != null)
                                                ho.StructureType = GetStructureType(ResidenceIndCd.SelectSingleNode("ResidenceTypeCd").InnerText);
                                            if (ResidenceIndCd.SelectSingleNode("DwellUseCd") != null)
                                                ho.UsageType = GetUsageType(ResidenceIndCd.SelectSingleNode("DwellUseCd").InnerText);
                                        }
                                    }
                                    catch (Exception x)
                                    {
                                        Logging.writeLog("Error in DwellOccupancy Node" + x.Message, siteName);
                                    }
                                    try
                                    {
                                        // Each protection field has its own inner try, so a bad
                                        // distance does not stop the alarm and sprinkler codes.
                                        var BldgProtection = Dwell.SelectSingleNode("BldgProtection");
                                        if (BldgProtection != null)
                                        {
                                            Logging.writeLog("Building Protection data found.", siteName);
                                            if (BldgProtection.SelectSingleNode("FireProtectionClassCd") != null)
                                            {
                                                ho.ProtectionClass =
                                                    BldgProtection.SelectSingleNode("FireProtectionClassCd").InnerText;
                                                if (!string.IsNullOrEmpty(ho.ProtectionClass))
                                                {
                                                    // Any protection class that contains an 8 anywhere
                                                    // collapses to "8". The zero-stripping below then
                                                    // turns "05" into "5". "10" is the only value that
                                                    // keeps its zero. For example, "08" gives "8" and
                                                    // "04" gives "4".
                                                    if (ho.ProtectionClass.Contains("8"))
                                                    {
                                                        ho.ProtectionClass = "8";
                                                    }

                                                    // This runs after the 8 check, so an 8 that was
                                                    // already collapsed is not touched again.
                                                    if (ho.ProtectionClass.Contains("0") && ho.ProtectionClass != "10")
                                                    {
                                                        ho.ProtectionClass = ho.ProtectionClass.Replace("0", "");
                                                    }
                                                }
                                            }

                                            try
                                            {
                                                if (BldgProtection.SelectSingleNode("DistanceToFireStation/NumUnits") != null)
                                                {
                                                    fireStation = BldgProtection.SelectSingleNode("DistanceToFireStation/NumUnits").InnerText;
                                                    if (!string.IsNullOrEmpty(fireStation))
                                                    {
                                                        // Convert.ToInt16 throws on decimals, text or values
                                                        // above 32767. The empty catch below then leaves
                                                        // FireStation unset rather than stopping the
                                                        // building-protection block. Distances of 5 or less
                                                        // count as within 5 miles.
                                                        int stationDistance = Convert.ToInt16(fireStation);
                                                        // Convert.ToInt16 accepts surrounding spaces and a
                                                        // leading sign, so " 3 " counts as within 5 miles,
                                                        // while "5.5" throws.
                                                        if (stationDistance <= 5) ho.FireStation = "Within 5 Miles";
                                                        else ho.FireStation = "More than 5 Miles";
                                                    }
                                                }
                                            }
                                            catch { }
                                            try
                                            {
                                                if (BldgProtection.SelectSingleNode("DistanceToHydrant/NumUnits") != null)
                                                {
                                                    fireHydrant = BldgProtection.SelectSingleNode("DistanceToHydrant/NumUnits").InnerText;
                                                    if (!string.IsNullOrEmpty(fireHydrant))
                                                    {
                                                        // Int16 parsing limits hydrant distances to 32767. A
                                                        // larger or non-integer value throws and leaves
                                                        // FireHydrant unset. Distances of 1000 or less count
                                                        // as within 1000 feet.
                                                        int hydrantDistance = Convert.ToInt16(fireHydrant);
                                                        if (hydrantDistance <= 1000) ho.FireHydrant = "Within 1000 Feet";
                                                        else ho.FireHydrant = "More than 1000 Feet";
                                                    }
                                                }
                                            }
                                            catch { }
                                            // A missing ProtectionDeviceBurglarCd leaves
                                            // BurglarAlarm unset. "None" comes only from an
                                            // element that is present but empty or "NO".
                                            try
                                            {
                                                if (BldgProtection.SelectSingleNode("ProtectionDeviceBurglarCd") != null)
                                                    ho.BurglarAlarm = GetBurglarAlarm(BldgProtection.SelectSingleNode("ProtectionDeviceBurglarCd").InnerText);
                                                // The fire code is preferred. The smoke code is used
                                                // only when ProtectionDeviceFireCd is absent, and
                                                // both go through GetFireAlarm.
                                                if (BldgProtection.SelectSingleNode("ProtectionDeviceFireCd") != null)
                                                    ho.FireAlarm = GetFireAlarm(BldgProtection.SelectSingleNode("ProtectionDeviceFireCd").InnerText);
                                                else if (BldgProtection.SelectSingleNode("ProtectionDeviceSmokeCd") != null)
                                                    ho.FireAlarm = GetFireAlarm(BldgProtection.SelectSingleNode("ProtectionDeviceSmokeCd").InnerText);
                                                if (BldgProtection.SelectSingleNode("ProtectionDeviceSprinklerCd") != null)
                                                    ho.Sprinklers = GetSprinkler(BldgProtection.SelectSingleNode("ProtectionDeviceSprinklerCd").InnerText);
                                            }
                                            catch { }
                                        }
                                    }
                                    catch (Exception x)
                                    {
                                        Logging.writeLog("Error in BldgProtection Node" + x.Message, siteName);
                                    }

                                    try
                                    {
                                        // Each improvement year goes through GetYear, so a bare
                                        // year and a slashed date with the year in third place
                                        // both give the year. These values are not trimmed, unlike
                                        // YearBuilt, so padding changes GetYear's length test.
                                        var BldgImprovements = Dwell.SelectSingleNode("BldgImprovements");
                                        if (BldgImprovements != null)
                                        {
                                            Logging.writeLog("Building Improvement Data found.", siteName);

                                            if (BldgImprovements.SelectSingleNode("RoofingImprovementYear") != null)
                                                ho.UpdateRoofYear = GetYear(BldgImprovements.SelectSingleNode("RoofingImprovementYear").InnerText);
                                            if (BldgImprovements.SelectSingleNode("HeatingImprovementYear") != null)
                                                ho.UpdateHeatingYear = GetYear(BldgImprovements.SelectSingleNode("HeatingImprovementYear").InnerText);
                                            if (BldgImprovements.SelectSingleNode("PlumbingImprovementYear") != null)
                                                ho.UpdatePlumbingYear = GetYear(BldgImprovements.SelectSingleNode("PlumbingImprovementYear").InnerText);
                                            if (BldgImprovements.SelectSingleNode("WiringImprovementYear") != null)
                                                ho.UpdateElectricalYear = GetYear(BldgImprovements.SelectSingleNode("WiringImprovementYear").InnerText);
                                        }
                                    }
                                    catch (Exception x)
                                    {
                                        Logging.writeLog("Error in BldgImprovements Node" + x.Message, siteName);
                                    }

                                    try
                                    {
                                        var DwellInspectionValuation = Dwell.SelectSingleNode("DwellInspectionValuation");
                                        if (DwellInspectionValuation != null)
                                        {
                                            Logging.writeLog("Dwelling Inspection Data found.", siteName);
                                            if (DwellInspectionValuation.SelectSingleNode("HeatSourcePrimaryCd") != null)
                                            {
                                                // GetHeatSource maps both "E" and "HEATPUMP" to
                                                // "Electric", so either one also sets
                                                // CentralHeatAndAir to "Yes".
                                                ho.PrimaryHeatSource = GetHeatSource(DwellInspectionValuation.SelectSingleNode("HeatSourcePrimaryCd").InnerText);
                                                // An electric heat source also marks central heat
                                                // and air as present.
                                                if (ho.PrimaryHeatSource == "Electric") ho.CentralHeatAndAir = "Yes";
                                            }

                                            // Values from the inspection block run after the
                                            // Construction block, so NumFamilies, stories and
                                            // TotalArea replace NumUnits, NumStories and BldgArea
                                            // when both are present.
                                            if (DwellInspectionValuation.SelectSingleNode("NumFamilies") != null)
                                                ho.Families = DwellInspectionValuation.SelectSingleNode("NumFamilies").InnerText;
                                            // NumStoriesInDwellingCd goes through GetStories, so
                                            // "1H" becomes "1.5". The raw NumStories set earlier
                                            // is replaced.
                                            if (DwellInspectionValuation.SelectSingleNode("NumStoriesInDwellingCd") != null)
                                                ho.Stories = GetStories(DwellInspectionValuation.SelectSingleNode("NumStoriesInDwellingCd").InnerText);
                                            if (DwellInspectionValuation.SelectSingleNode("TotalArea/NumUnits") != null)
                                                ho.SquareFeet = DwellInspectionValuation.SelectSingleNode("TotalArea/NumUnits").InnerText;
                                            // The count is stored as text, so "0" is the only
                                            // value turned into "None". A value such as "00" is
                                            // kept as it is.
                                            if (DwellInspectionValuation.SelectSingleNode("FireplaceInfo/NumFireplaces") != null)
                                            {
                                                ho.Fireplaces = DwellInspectionValuation.SelectSingleNode("FireplaceInfo/NumFireplaces").InnerText;
                                                // A fireplace count of "0" is stored as "None".
                                                if (ho.Fireplaces == "0") ho.Fireplaces = "None";
                                            }
                                            try
                                            {
                                                if (DwellInspectionValuation.SelectSingleNode("SwimmingPool/AboveGroundInd") != null)
                                                {
                                                    pool = DwellInspectionValuation.SelectSingleNode("SwimmingPool/AboveGroundInd").InnerText;
                                                    // An AboveGroundInd of "0" maps to a fixed in-ground
                                                    // size band, because the file carries no pool size
                                                    // here.
                                                    if (pool == "0") ho.Pool = "Inground - 300 - 600 sq. ft.";
                                                    else if (pool == "1") ho.Pool = "Above Ground";
                                                    // The fence flag is read only when AboveGroundInd
                                                    // exists, and it is only ever set to true.
                                                    if (DwellInspectionValuation.SelectSingleNode("SwimmingPool/ApprovedFenceInd") != null)
                                                    {
                                                        pool = DwellInspectionValuation.SelectSingleNode("SwimmingPool/ApprovedFenceInd").InnerText;
                                                        if (pool == "1") ho.PoolFence = true;
                                                    }
                                                }
                                            }
                                            catch { }
                                            try
                                            {
                                                // Each value below is the first match of its own
                                                // path across all BathroomInfo nodes. bathType is a
                                                // single value, so at most one of FullBathCount and
                                                // HalfBathCount is set per import.
                                                if (DwellInspectionValuation.SelectSingleNode("BathroomInfo") != null)
                                                {
                                                    if (DwellInspectionValuation.SelectSingleNode("BathroomInfo/NumBathrooms") != null)
                                                    {
                                                        string numBaths = DwellInspectionValuation.SelectSingleNode("BathroomInfo/NumBathrooms").InnerText;
                                                        // BathroomTypeCd and ConstructionQualityCd are read
                                                        // without null checks. If either is missing the
                                                        // catch skips the whole bathroom entry, including
                                                        // the count.
                                                        string bathType = DwellInspectionValuation.SelectSingleNode("BathroomInfo/BathroomTypeCd").InnerText;
                                                        string bathQual = DwellInspectionValuation.SelectSingleNode("BathroomInfo/ConstructionQualityCd").InnerText;
                                                        // Only "Full" and "Half" are recorded. The type
                                                        // label joins the code with its quality, so "Full"
                                                        // with "CUSTM" gives "Full Custom".
                                                        if (bathType == "Full")
                                                        {
                                                            ho.FullBathCount = numBaths;
                                                            ho.FullBathType = bathType + " " + GetQuality(bathQual);
                                                        }
                                                        else if (bathType == "Half")
                                                        {
                                                            ho.HalfBathCount = numBaths;
                                                            ho.HalfBathType = bathType + " " + GetQuality(bathQual);
                                                        }
                                                    }
                                                }
                                            }
                                            catch { }
                                            try
                                            {
                                                if (DwellInspectionValuation.SelectSingleNode("KitchenInfo") != null)
                                                {
                                                    if (DwellInspectionValuation.SelectSingleNode("KitchenInfo/ConstructionQualityCd") != null)
                                                    {
                                                        // GetQuality returns unknown codes unchanged, so any
                                                        // non-empty quality code records one kitchen. An
                                                        // empty code maps to "" and records none.
                                                        ho.Kitchen1Type = GetQuality(DwellInspectionValuation.SelectSingleNode("KitchenInfo/ConstructionQualityCd").InnerText);
                                                        // A kitchen count of 1 is recorded only when the
                                                        // quality code maps to a non-empty label.
                                                        if (!string.IsNullOrEmpty(ho.Kitchen1Type))
                                                            ho.Kitchen1Count = "1";
                                                    }
                                                }
                                            }
                                            catch { }
                                            try
                                            {
                                                if (DwellInspectionValuation.SelectSingleNode("ExteriorWallMaterialCd") != null)
                                                {
                                                    // An exterior wall code read here overrides the
                                                    // construction set from Construction/Description
                                                    // earlier, because this block runs later.
                                                    constructionDesc = DwellInspectionValuation.SelectSingleNode("ExteriorWallMaterialCd").InnerText;
                                                    // The wall code is split into type and detail in the
                                                    // same way as in the Construction step above.
                                                    construction = GetConstruction(constructionDesc).Split(',');
                                                    if (construction.Length == 1)
                                                    {
                                                        ho.ConstructionType = construction[0];
                                                    }
                                                    else if (construction.Length == 2)
                                                    {
                                                        ho.ConstructionType = construction[0];
                                                        ho.Construction = construction[1];
                                                    }
                                                }
                                            }
                                            catch { }
                                            try
                                            {
                                                if (DwellInspectionValuation.SelectSingleNode("GarageInfo") != null)
                                                {
                                                    // GarageTypeCd and NumVehs are both required. A
                                                    // missing node throws into the empty catch, and a
                                                    // blank mapped value skips the Add. For example,
                                                    // type "FrameLs" with NumVehs "2" adds a "Detached
                                                    // w/ Living Area Above" garage for 2.
                                                    string garageType = GetGarage(DwellInspectionValuation.SelectSingleNode("GarageInfo/GarageTypeCd").InnerText);
                                                    string garageCount = CF.GetNumbersOnlyOrReturnEmpty(DwellInspectionValuation.SelectSingleNode("GarageInfo/NumVehs").InnerText);
                                                    if (!string.IsNullOrWhiteSpace(garageType) && !string.IsNullOrWhiteSpace(garageCount))
                                                    {
                                                        // The type and count come from the first match of
                                                        // each GarageInfo path, so this adds at most one
                                                        // garage per import. The Add needs ho.GarageList to
                                                        // be non-null; otherwise the empty catch swallows
                                                        // the error.
                                                        ho.GarageList.Add(new Garages(garageType, garageCount, false));
                                                    }
                                                }
                                            }
                                            catch { }
                                        }
                                    }
                                    catch (Exception x)
                                    {
                                        Logging.writeLog("Error in DwellInspectionValuation Node" + x.Message, siteName);
                                    }


                                    // The dwell-level pool node is read only when the inspection
                                    // block did not already set a pool. On AboveGroundInd, "0"
                                    // means in-ground and "1" means above ground; any other value
                                    // leaves Pool empty.
                                    if (string.IsNullOrEmpty(ho.Pool))
                                    {
                                        try
                                        {
                                            if (Dwell.SelectSingleNode("SwimmingPool/AboveGroundInd") != null)
                                            {
                                                pool = Dwell.SelectSingleNode("SwimmingPool/AboveGroundInd").InnerText;
                                                if (pool == "0") ho.Pool = "Inground - 300 - 600 sq. ft.";
                                                else if (pool == "1") ho.Pool = "Above Ground";
                                                if (Dwell.SelectSingleNode("SwimmingPool/ApprovedFenceInd") != null)
                                                {
                                                    pool = Dwell.SelectSingleNode("SwimmingPool/ApprovedFenceInd").InnerText;
                                                    if (pool == "1") ho.PoolFence = true;
                                                }
                                            }
                                        }
                                        catch { }
                                    }
                                #endregion

                                #region DWELL COVERAGE NODES
                                try
                                {
                                    // Coverages are read in document order. A later node with the
                                    // same code overwrites the earlier value.
                                    var CovargeNodes = Dwell.SelectNodes("Coverage");
                                    Logging.writeLog(CovargeNodes.Count + " DWELL Coverage Nodes found.", siteName);
                                    for (int i = 0; i < CovargeNodes.Count; i++)
                                    {
                                        // These are reset on every coverage so that a value from
                                        // the previous node cannot carry over into one that lacks
                                        // the element.
                                        coverageCd = "";
                                        limit = "";
                                        option = "";
                                        if (CovargeNodes[i].SelectSingleNode("CoverageCd") != null)
                                        {
                                            coverageCd = CovargeNodes[i].SelectSingleNode("CoverageCd").InnerText;
                                        }
                                        // InnerText joins the text of every child. A Limit holding
                                        // both an amount and an applies-to code therefore yields
                                        // both run together in limit.
                                        if (CovargeNodes[i].SelectSingleNode("Limit") != null)
                                        {
                                            limit = CovargeNodes[i].SelectSingleNode("Limit").InnerText;
                                        }
                                        // A Limit with no direct text is read again through
                                        // FormatInteger. A Limit that has child elements normally
                                        // already returns their text, so this only matters when
                                        // that text is empty.
                                        if (string.IsNullOrEmpty(limit))
                                        {
                                            if (CovargeNodes[i].SelectSingleNode("Limit/FormatInteger") != null)
                                            {
                                                limit = CovargeNodes[i].SelectSingleNode("Limit/FormatInteger").InnerText;
                                            }
                                        }
                                        if (CovargeNodes[i].SelectSingleNode("Option/OptionCd") != null)
                                        {
                                            option = CovargeNodes[i].SelectSingleNode("Option/OptionCd").InnerText;
                                        }
                                        if (!string.IsNullOrEmpty(coverageCd))
                                        {
                                            if (coverageCd == "DED")// Dwelling All other perils deductiable
                                            {
                                                try
                                                {
                                                    // A "PC" deductible type marks a percentage. For
                                                    // example, FormatInteger "2" becomes "2%"; any other
                                                    // type is formatted as a dollar amount. A missing
                                                    // DeductibleTypeCd or FormatInteger throws into the
                                                    // empty catch and leaves this deductible unchanged.
                                                    string value = CovargeNodes[i].SelectSingleNode("Deductible/DeductibleTypeCd").InnerText;
                                                    ho.AllOtherPerilsDeductible = CovargeNodes[i].SelectSingleNode("Deductible/FormatInteger").InnerText;
                                                    if (value == "PC")
                                                    {
                                                        ho.AllOtherPerilsDeductible += "%";
                                                    }
                                                    else
                                                        ho.AllOtherPerilsDeductible = CF.GetFormattedDollarAmount(ho.AllOtherPerilsDeductible);
                                                }
                                                catch { }
                                            }
                                            else if (coverageCd == "@WHD")// Dwelling Hurricane deductiable
                                            {
                                                // Unlike DED, the hurricane amount is stored as
                                                // given, with no percent sign or dollar formatting.
                                                if (CovargeNodes[i].SelectSingleNode("Deductible/FormatInteger") != null)
                                                    ho.HurricaneDeductible = CovargeNodes[i].SelectSingleNode("Deductible/FormatInteger").InnerText;
                                            }
                                            else if (coverageCd == "PPREP" || coverageCd == "FVREP")
                                            {
                                                // Replacement-cost flags need only the code. The
                                                // node's limit and option are ignored.
                                                ho.OptionalPersonalPropertyReplacementCost = true;
                                            }
                                            else
                                            {
                                                // DWELL, OS, PP, PL, MEDPM, PIHOM, SEWER and BOLAW
                                                // are applied only when a limit is present. DED,
                                                // @WHD and the replacement-cost codes above do not
                                                // need one.
                                                if (!string.IsNullOrEmpty(limit))
                                                {
                                                    if (coverageCd == "DWELL")
                                                    {
                                                        // The DWELL deductibles below are read only inside
                                                        // this branch, so a DWELL node without a limit skips
                                                        // both CoverageA and its deductibles.
                                                        ho.CoverageA = CF.GetNumbersOnly(limit);

                                                        // The currency amount is applied first. A Deductible
                                                        // entry in the loop below that applies to AllPeril
                                                        // replaces it, so the last matching entry wins.
                                                        if (CovargeNodes[i].SelectSingleNode("Deductible/FormatCurrencyAmt/Amt") != null)
                                                            ho.AllOtherPerilsDeductible = CF.GetFormattedDollarAmount(CovargeNodes[i].SelectSingleNode("Deductible/FormatCurrencyAmt/Amt").InnerText);

                                                        try
                                                        {
                                                            // Every Deductible under the DWELL coverage is
                                                            // checked. One without an amount, or without an
                                                            // applies-to code it recognizes, changes nothing.
                                                            var deductibles = CovargeNodes[i].SelectNodes("Deductible");
                                                            if (deductibles.Count > 0)
                                                            {
                                                                for (int j = 0; j < deductibles.Count; j++)
                                                                {
                                                                    string dedApplies = "";
                                                                    string dedAmount = "";

                                                                    // The amount comes from FormatInteger first, then
                                                                    // FormatText, then FormatPct.
                                                                    if (deductibles[j].SelectSingleNode("FormatInteger") != null)
                                                                        dedAmount = deductibles[j].SelectSingleNode("FormatInteger").InnerText;
                                                                    else if (deductibles[j].SelectSingleNode("FormatText") != null)
                                                                        dedAmount = deductibles[j].SelectSingleNode("FormatText").InnerText;
                                                                    else if (deductibles[j].SelectSingleNode("FormatPct") != null)
                                                                        dedAmount = deductibles[j].SelectSingleNode("FormatPct").InnerText;
                                                                    if (!string.IsNullOrEmpty(dedAmount))
                                                                    {
                                                                        if (deductibles[j].SelectSingleNode("DeductibleAppliesToCd") != null)
                                                                        {
                                                                            dedApplies = deductibles[j].SelectSingleNode("DeductibleAppliesToCd").InnerText;
                                                                            // The AllPeril amount passes through
                                                                            // CF.GetNumbersOnlyOrReturnEmpty before
                                                                            // DeductibleFormatter. The Hurricane and WindHail
                                                                            // amounts reach the formatter unchanged.
                                                                            if (dedApplies == "AllPeril")
                                                                            {
                                                                                ho.AllOtherPerilsDeductible = string.Format(new DeductibleFormatter(), "{0}", CF.GetNumbersOnlyOrReturnEmpty(dedAmount));
                                                                            }
                                                                            else if (dedApplies == "Hurricane")
                                                                            {
                                                                                ho.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", dedAmount);
                                                                            }
                                                                            else if (dedApplies == "WindHail")
                                                                            {
                                                                                // WindHail sets both the hurricane and the wind/hail
                                                                                // deductibles. Whichever Hurricane or WindHail entry
                                                                                // comes last therefore decides HurricaneDeductible.
                                                                                ho.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", dedAmount);
                                                                                ho.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", dedAmount);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        catch { }
                                                    }
                                                    else if (coverageCd == "OS")
                                                    {
                                                        // OS, PP and DWELL store CF.GetNumbersOnly of the
                                                        // limit. PL, MEDPM and SEWER store
                                                        // CF.GetFormattedDollarAmount of it.
                                                        ho.CoverageB = CF.GetNumbersOnly(limit);
                                                    }
                                                    else if (coverageCd == "PP")
                                                    {
                                                        ho.CoverageC = CF.GetNumbersOnly(limit);
                                                    }
                                                    else if (coverageCd == "PL")
                                                    {
                                                        ho.CoverageE = CF.GetFormattedDollarAmount(limit);
                                                    }
                                                    else if (coverageCd == "MEDPM")
                                                    {
                                                        ho.CoverageF = CF.GetFormattedDollarAmount(limit);
                                                    }
                                                    else if (coverageCd == "PIHOM")// Personal injury
                                                    {
                                                        // In the dwell loop, personal injury needs a limit
                                                        // before it is set. In the home-line loop below, the
                                                        // code alone is enough.
                                                        ho.PersonalInjuryCoverage = true;
                                                    }
                                                    else if (coverageCd == "SEWER")
                                                    {
                                                        // Inside this branch limit is already known to be
                                                        // non-empty, so here the amount is always set
                                                        // together with the flag.
                                                        ho.WaterBackup = true;
                                                        if (!string.IsNullOrEmpty(limit))
                                                        {
                                                            ho.WaterBackupAmount = CF.GetFormattedDollarAmount(limit);
                                                        }
                                                    }
                                                    else if (coverageCd == "BOLAW")
                                                    {
                                                        // Here the law-ordinance percent needs both a limit
                                                        // and an option. The home-line loop needs only the
                                                        // option.
                                                        if (!string.IsNullOrEmpty(option))
                                                        {
                                                            // The option code keeps only its digits with "%"
                                                            // appended. For example, an OptionCd like "OPT25"
                                                            // becomes "25%".
                                                            ho.AdditionalLawOrdinance = CF.GetNumbersOnly(option) + "%";
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception x)
                                {
                                    Logging.writeLog("Error in Dwell Coverage Node" + x.Message, siteName);
                                }
                                #endregion

                                #region Home Line Coverage Nodes
                                try
                                {
                                    // PersHomeLineBusinessNode is set only when Dwell was found
                                    // through PersHomeLineBusiness. If Dwell came from the request
                                    // or the home line, this block is skipped even when a
                                    // PersHomeLineBusiness node exists.
                                    if (PersHomeLineBusinessNode != null)
                                    {
                                        // Coverages under the home line can only turn on flags and
                                        // set the sewer amount and law-ordinance percent. The
                                        // dollar coverages A through F come only from the Dwell
                                        // coverages.
                                        var CovargeNodes = PersHomeLineBusinessNode.SelectNodes("Coverage");
                                        Logging.writeLog(CovargeNodes.Count + " HOME LINE BUSINESS Coverage Nodes found.", siteName);
                                        // Each field read in this loop is also logged, so the site
                                        // log keeps a trace of every home-line coverage.
                                        for (int i = 0; i < CovargeNodes.Count; i++)
                                        {
                                            coverageCd = "";
                                            limit = "";
                                            option = "";
                                            if (CovargeNodes[i].SelectSingleNode("CoverageCd") != null)
                                            {
                                                coverageCd = CovargeNodes[i].SelectSingleNode("CoverageCd").InnerText;
                                                Logging.writeLog("CoverageCd = " + coverageCd, siteName);
                                            }
                                            if (CovargeNodes[i].SelectSingleNode("Limit") != null)
                                            {
                                                limit = CovargeNodes[i].SelectSingleNode("Limit").InnerText;
                                                Logging.writeLog("limit = " + limit, siteName);
                                            }
                                            if (string.IsNullOrEmpty(limit))
                                            {
                                                if (CovargeNodes[i].SelectSingleNode("Limit/FormatInteger") != null)
                                                {
                                                    limit = CovargeNodes[i].SelectSingleNode("Limit/FormatInteger").InnerText;
                                                    Logging.writeLog("limit = " + limit, siteName);
                                                }
                                            }
                                            if (CovargeNodes[i].SelectSingleNode("Option/OptionCd") != null)
                                            {
                                                option = CovargeNodes[i].SelectSingleNode("Option/OptionCd").InnerText;
                                                Logging.writeLog("option = " + option, siteName);
                                            }
                                            if (!string.IsNullOrEmpty(coverageCd))
                                            {
                                                // None of these codes needs a limit here. SEWER sets
                                                // its amount only when a limit exists.
                                                if (coverageCd == "PPREP" || coverageCd == "FVREP")
                                                {
                                                    ho.OptionalPersonalPropertyReplacementCost = true;
                                                }
                                                else if (coverageCd == "PIHOM")// Personal injury
                                                {
                                                    ho.PersonalInjuryCoverage = true;
                                                }
                                                else if (coverageCd == "SEWER")
                                                {
                                                    ho.WaterBackup = true;
                                                    if (!string.IsNullOrEmpty(limit))
                                                    {
                                                        ho.WaterBackupAmount = CF.GetFormattedDollarAmount(limit);
                                                    }
                                                }
                                                else if (coverageCd == "BOLAW")
                                                {
                                                    if (!string.IsNullOrEmpty(option))
                                                    {
                                                        ho.AdditionalLawOrdinance = CF.GetNumbersOnly(option) + "%";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception x)
                                {
                                    Logging.writeLog("Error in Home Line Coverage Node" + x.Message, siteName);
                                }
                                #endregion

                                #region Get Location
                                try
                                {
                                    // A PhysicalRisk location whose street line differs from the
                                    // applicant address replaces the home address, city, state and
                                    // zip. A location without Addr/AddrTypeCd throws, and that
                                    // ends the loop for all later locations.
                                    var DwellLocationNodes = LocationNode.SelectNodes("Location");
                                    // Each differing PhysicalRisk location replaces the address,
                                    // so with several of them the last one wins.
                                    for (int j = 0; j < DwellLocationNodes.Count; j++)
                                    {
                                        // Only Location nodes directly under the request are read.
                                        // Each path lookup takes the first match under that
                                        // location.
                                        string addrtype = DwellLocationNodes[j].SelectSingleNode("Addr/AddrTypeCd").InnerText;
                                        if (addrtype == "PhysicalRisk")
                                        {
                                            string lAddress1 = DwellLocationNodes[j].SelectSingleNode("Addr/Addr1").InnerText;//need to check if residential address is diffent
                                            // The stored address was already reduced by
                                            // UpdateAddress, so an unsplit Addr1 that still holds
                                            // a unit almost always differs from it and is
                                            // re-applied.
                                            if (ho.Address != lAddress1)
                                            {
                                                // The raw Addr1 is stored and then split. If the new
                                                // line has no unit, Address2 keeps the unit from the
                                                // applicant address.
                                                ho.Address = lAddress1;
                                                ho.Address = UpdateAddress(ho.Address);
                                                if (!string.IsNullOrEmpty(address2))
                                                {
                                                    ho.Address2 = address2;
                                                }

                                                // City, StateProvCd and PostalCode are read without
                                                // null checks. A missing one throws after the street
                                                // was already replaced, leaving the new street with
                                                // the old city, state or zip. County is not updated
                                                // here.
                                                ho.City = DwellLocationNodes[j].SelectSingleNode("Addr/City").InnerText;
                                                ho.State = DwellLocationNodes[j].SelectSingleNode("Addr/StateProvCd").InnerText;
                                                ho.Zip = DwellLocationNodes[j].SelectSingleNode("Addr/PostalCode").InnerText;
                                            }
                                        }
                                    }
                                }
                                catch (Exception x)
                                {
                                    Logging.writeLog("Error in Location Node" + x.Message, siteName);
                                }
                                #endregion
                                }
                                catch { }
                            }
                            #endregion
                        }
                    }
                    catch { }
                    #endregion

                    #region Auto Policy
                    // Errors in the auto-policy section are swallowed without a log entry.
                    try
                    {
                        // Dates read here overwrite the auto dates taken from PersPolicy for auto
                        // leads. They are set even when LOBCd did not mark an auto lead.
                        var PersAutoLineBusiness = LocationNode.SelectSingleNode("PersAutoLineBusiness");
                        if (PersAutoLineBusiness != null)
                        {
                            // RateEffectiveDt is preferred over ContractTerm/EffectiveDt, and
                            // RateExpirationDt over ContractTerm/ExpirationDt.
                            if (PersAutoLineBusiness.SelectSingleNode("RateEffectiveDt") != null)
                                autoPolicy.EffectiveDate = ConvertDate(PersAutoLineBusiness.SelectSingleNode("RateEffectiveDt").InnerText);
                            else if (PersAutoLineBusiness.SelectSingleNode("ContractTerm/EffectiveDt") != null)
                                autoPolicy.EffectiveDate = ConvertDate(PersAutoLineBusiness.SelectSingleNode("ContractTerm/EffectiveDt").InnerText);
                            if (PersAutoLineBusiness.SelectSingleNode("RateExpirationDt") != null)
                                autoPolicy.CurrentExpirationDate = ConvertDate(PersAutoLineBusiness.SelectSingleNode("RateExpirationDt").InnerText);
                            else if (PersAutoLineBusiness.SelectSingleNode("ContractTerm/ExpirationDt") != null)
                                autoPolicy.CurrentExpirationDate = ConvertDate(PersAutoLineBusiness.SelectSingleNode("ContractTerm/ExpirationDt").InnerText);

                            #region Coverage
                            // Policy-level coverages are used when present. Otherwise the first
                            // vehicle's coverages stand in for the policy limits.
                            var CovargeNodes = PersAutoLineBusiness.SelectNodes("Coverage");
                            if (CovargeNodes.Count == 0)
                            {
                                var PersVeh = PersAutoLineBusiness.SelectSingleNode("PersVeh");
                                if (PersVeh != null)
                                {
                                    CovargeNodes = PersVeh.SelectNodes("Coverage");
                                }
                            }
                            Logging.writeLog(CovargeNodes.Count + " AutoPolicy Coverage Nodes found.", siteName);
                            // The shared coverageCd and limit fields are reset on every pass.
                            // option is not used in the auto loops.
                            for (int i = 0; i < CovargeNodes.Count; i++)
                            {
                                coverageCd = "";
                                limit = "";

                                if (CovargeNodes[i].SelectSingleNode("CoverageCd") != null)
                                    coverageCd = CovargeNodes[i].SelectSingleNode("CoverageCd").InnerText;
                                // The FormatInteger child is preferred over the whole Limit text.
                                if (CovargeNodes[i].SelectSingleNode("Limit/FormatInteger") != null)
                                {
                                    limit = CF.GetNumbersOnly(CovargeNodes[i].SelectSingleNode("Limit/FormatInteger").InnerText);
                                }
                                else if (CovargeNodes[i].SelectSingleNode("Limit") != null)
                                {
                                    limit = CF.GetNumbersOnly(CovargeNodes[i].SelectSingleNode("Limit").InnerText);
                                }
                                limit2 = "";
                                // The second limit is taken from a second Limit element or,
                                // failing that, a second FormatInteger under Limit. It feeds the
                                // split BI, UM and rental labels.
                                var limits = CovargeNodes[i].SelectNodes("Limit");
                                if (limits.Count >= 2)
                                {
                                    // limits[1].InnerText is the text of the whole second Limit
                                    // element, including any applies-to code, before digit
                                    // extraction.
                                    limit2 = CF.GetNumbersOnly(limits[1].InnerText);
                                }
                                else
                                {
                                    limits = CovargeNodes[i].SelectNodes("Limit/FormatInteger");
                                    if (limits.Count >= 2)
                                    {
                                        limit2 = CF.GetNumbersOnly(limits[1].InnerText);
                                    }
                                }

                                // A coverage without a numeric limit is skipped entirely, even
                                // when its code is known.
                                if (!string.IsNullOrEmpty(coverageCd) && !string.IsNullOrEmpty(limit))
                                {
                                    // PD, MEDPM and PIP keep only the first limit. BI and UM also
                                    // use limit2.
                                    if (coverageCd == "BI")
                                    {
                                        autoPolicy.BodilyInjury = CombineLimits(limit, limit2);
                                    }
                                    else if (coverageCd == "PD")
                                    {
                                        autoPolicy.PropertyDamage = limit;
                                    }
                                    else if (coverageCd == "MEDPM")
                                    {
                                        autoPolicy.MedicalPayments = limit;
                                    }
                                    else if (coverageCd == "UM")
                                    {
                                        autoPolicy.UninsuredMotorist = CombineLimits(limit, limit2);
                                    }
                                    else if (coverageCd == "PIP")
                                    {
                                        // The PIP limit is stored in PIPDeductible.
                                        autoPolicy.PIPDeductible = limit;
                                    }
                                }
                            }
                            #endregion
                            Logging.writeLog("Auto Policy added to BelmeRo", siteName);
                        }
                    }
                    catch { }
                    #endregion

                    #region Drivers
                    try
                    {
                        // The variable named PersonName holds the PersDriver nodes. It takes those
                        // under PersAutoLineBusiness, or, when there are none, those directly
                        // under the request.
                        var PersonName = LocationNode.SelectNodes("PersAutoLineBusiness/PersDriver");
                        if (PersonName.Count == 0)
                            PersonName = LocationNode.SelectNodes("PersDriver");
                        // Each driver's steps have their own try blocks inside the loop, so one
                        // bad driver does not stop the later ones.
                        for (int i = 0; i < PersonName.Count; i++)
                        {
                            Driver driver = new Driver();

                            #region PersonName
                            try
                            {
                                var PName = PersonName[i].SelectSingleNode("GeneralPartyInfo/NameInfo/PersonName");
                                if (PName != null)
                                {
                                    // Surname is read first. A PersonName without GivenName leaves
                                    // the driver with only a last name, and the name check at the
                                    // end then drops the driver.
                                    driver.NameLast = PName.SelectSingleNode("Surname").InnerText;
                                    driver.NameFirst = PName.SelectSingleNode("GivenName").InnerText;
                                    if (PName.SelectSingleNode("OtherGivenName") != null)
                                        driver.NameMiddle = PName.SelectSingleNode("OtherGivenName").InnerText;
                                }
                            }
                            catch (Exception x)
                            {
                                Logging.writeLog("Error in PersonName Node for Driver" + x.Message, siteName);
                            }
                            #endregion

                            #region SSN
                            try
                            {
                                var SSN = PersonName[i].SelectSingleNode("GeneralPartyInfo/NameInfo/TaxIdentity");
                                if (SSN != null)
                                {
                                    string ssn_type = "";
                                    if (SSN.SelectSingleNode("TaxIdTypeCd") != null)
                                    {
                                        ssn_type = SSN.SelectSingleNode("TaxIdTypeCd").InnerText;
                                        // Only a TaxIdTypeCd of exactly "SSN" is stored. Other
                                        // tax-id types are ignored.
                                        if (ssn_type == "SSN")
                                        {
                                            if (SSN.SelectSingleNode("TaxId") != null)
                                            {
                                                driver.SSN = SSN.SelectSingleNode("TaxId").InnerText;
                                            }
                                        }
                                    }
                                }
                            }
                            catch { }
                            #endregion

                            #region Get Person info
                            try
                            {
                                // Gender, birth date and marital status use the same mappings as
                                // the applicant.
                                var DrvPersonInfo = PersonName[i].SelectSingleNode("DriverInfo/PersonInfo");
                                if (DrvPersonInfo != null)
                                {
                                    if (DrvPersonInfo.SelectSingleNode("GenderCd") != null)
                                        driver.Gender = GetGender(DrvPersonInfo.SelectSingleNode("GenderCd").InnerText);
                                    if (DrvPersonInfo.SelectSingleNode("BirthDt") != null)
                                    {
                                        driver.DateOfBirth = ConvertDate(DrvPersonInfo.SelectSingleNode("BirthDt").InnerText);
                                    }
                                    if (DrvPersonInfo.SelectSingleNode("MaritalStatusCd") != null)
                                        driver.MaritalStatus = GetMaritalStatus(DrvPersonInfo.SelectSingleNode("MaritalStatusCd").InnerText);
                                }
                            }
                            catch (Exception x)
                            {
                                Logging.writeLog("Error in PersonInfo Node for Driver" + x.Message, siteName);
                            }
                            #endregion

                            #region Get License Info
                            try
                            {
                                // DriversLicense is preferred. License is tried only when it is
                                // missing.
                                var Licence = PersonName[i].SelectSingleNode("DriverInfo/DriversLicense");
                                if (Licence == null)
                                {
                                    Licence = PersonName[i].SelectSingleNode("DriverInfo/License");
                                }

                                if (Licence != null)
                                {
                                    // GetLicenseStatus treats an empty status as "Valid".
                                    if (Licence.SelectSingleNode("LicenseStatusCd") != null)
                                        driver.LicenseStatus = GetLicenseStatus(Licence.SelectSingleNode("LicenseStatusCd").InnerText);
                                    // This depends on DateOfBirth having been read in the
                                    // person-info step above. If that step failed or there is no
                                    // BirthDt, the age stays empty.
                                    if (Licence.SelectSingleNode("LicenseDt") != null)
                                        driver.AgeFirstLicensed = GetAgeFirstLicensedFromDate(driver.DateOfBirth, ConvertDate(Licence.SelectSingleNode("LicenseDt").InnerText));
                                    // DriverLicenseNumber is preferred over DriversLicenseNumber.
                                    if (Licence.SelectSingleNode("DriverLicenseNumber") != null) driver.LicenseNumber = Licence.SelectSingleNode("DriverLicenseNumber").InnerText;
                                    else if (Licence.SelectSingleNode("DriversLicenseNumber") != null) driver.LicenseNumber = Licence.SelectSingleNode("DriversLicenseNumber").InnerText;
                                }
                            }
                            catch (Exception x)
                            {
                                Logging.writeLog("Error in PersonInfo Node for Driver" + x.Message, siteName);
                            }
                            #endregion

                            #region Get Person Driver info
                            try
                            {
                                var PersDriverInfo = PersonName[i].SelectSingleNode("PersDriverInfo");
                                if (PersDriverInfo != null)
                                {
                                    if (PersDriverInfo.SelectSingleNode("DefensiveDriverCd") != null)
                                        defensiveDriverCd = PersDriverInfo.SelectSingleNode("DefensiveDriverCd").InnerText;
                                    // GetDriverRelationship folds several spouse codes into
                                    // "Spouse" and passes unknown codes through.
                                    if (PersDriverInfo.SelectSingleNode("DriverRelationshipToApplicantCd") != null)
                                        driver.Relationship = GetDriverRelationship(
                                            PersDriverInfo.SelectSingleNode("DriverRelationshipToApplicantCd").InnerText);
                                    // A missing indicator leaves the property as the new Driver
                                    // has it. A present one is true only for "Y", "Yes" or "1".
                                    if (PersDriverInfo.SelectSingleNode("DriverTrainingInd") != null)
                                        driver.Training = GetTrueOrFalse(PersDriverInfo.SelectSingleNode("DriverTrainingInd").InnerText);
                                    if (PersDriverInfo.SelectSingleNode("GoodStudentCd") != null)
                                        driver.GoodStudent = GetTrueOrFalse(PersDriverInfo.SelectSingleNode("GoodStudentCd").InnerText);
                                    if (PersDriverInfo.SelectSingleNode("DistantStudentInd") != null)
                                        driver.StudentOver100MilesAway = GetTrueOrFalse(PersDriverInfo.SelectSingleNode("DistantStudentInd").InnerText);
                                    if (PersDriverInfo.SelectSingleNode("RestrictedInd") != null)
                                        restrictedInd = PersDriverInfo.SelectSingleNode("RestrictedInd").InnerText;
                                    // ReasonForFilingDesc is preferred over FilingStatusCd, and
                                    // with neither the filing is "No". A driver with no
                                    // PersDriverInfo never reaches this line, so it does not get
                                    // "No".
                                    if (PersDriverInfo.SelectSingleNode("FinancialResponsibilityFiling/ReasonForFilingDesc") != null)
                                        driver.SR22FR44 = GetSR22FR44(PersDriverInfo.SelectSingleNode("FinancialResponsibilityFiling/ReasonForFilingDesc").InnerText);
                                    else if (PersDriverInfo.SelectSingleNode("FinancialResponsibilityFiling/FilingStatusCd") != null)
                                        driver.SR22FR44 = GetSR22FR44(PersDriverInfo.SelectSingleNode("FinancialResponsibilityFiling/FilingStatusCd").InnerText);
                                    else driver.SR22FR44 = "No";

                                }
                            }
                            catch (Exception x)
                            {
                                Logging.writeLog("Error in PersonInfo Node for Driver" + x.Message, siteName);
                            }
                            #endregion
                            // A driver is kept only with both a first and a last name. Drivers
                            // without a PersonName are parsed and then discarded.
                            if (!string.IsNullOrEmpty(driver.NameFirst) && !string.IsNullOrEmpty(driver.NameLast))
                            {
                                driversList.Add(driver);
                                Logging.writeLog("Driver " + driver.NameFirst + " " + driver.NameLast + " will be added to BelmeRo", siteName);
                            }
                        }
                    }
                    catch(Exception x)
                    {
                        Logging.writeLog("Error in PersDriver Node" + x.Message, siteName);
                    }
                    #endregion

                    #region Vehicles
                    try
                    {
                        // This uses the same fallback as the drivers: PersVeh under
                        // PersAutoLineBusiness first, then directly under the request.
                        var PersVeh = LocationNode.SelectNodes("PersAutoLineBusiness/PersVeh");
                        if (PersVeh.Count == 0)
                            PersVeh = LocationNode.SelectNodes("PersVeh");
                        // Unlike the drivers, vehicle fields have no per-field try blocks. One
                        // exception ends the loop for this vehicle and every later one, and the
                        // outer catch logs it.
                        for (int i = 0; i < PersVeh.Count; i++)
                        {
                            Auto auto = new Auto();
                            if (PersVeh[i].SelectSingleNode("Manufacturer") != null)
                                auto.Make = PersVeh[i].SelectSingleNode("Manufacturer").InnerText;
                            if (PersVeh[i].SelectSingleNode("Model") != null)
                                auto.Model = PersVeh[i].SelectSingleNode("Model").InnerText;
                            else auto.Model = "";
                            // ModelYear is converted with CF.ConvertStringToInteger.
                            if (PersVeh[i].SelectSingleNode("ModelYear") != null)
                                auto.Year = CF.ConvertStringToInteger(PersVeh[i].SelectSingleNode("ModelYear").InnerText);
                            if (PersVeh[i].SelectSingleNode("EstimatedAnnualDistance/NumUnits") != null)
                                auto.AnnualMileage = PersVeh[i].SelectSingleNode("EstimatedAnnualDistance/NumUnits").InnerText;
                            if (PersVeh[i].SelectSingleNode("LeasedVehInd") != null)
                                auto.OwnershipStatus = GetOwnershipStatus(PersVeh[i].SelectSingleNode("LeasedVehInd").InnerText);
                            if (PersVeh[i].SelectSingleNode("VehIdentificationNumber") != null)
                                auto.VIN = PersVeh[i].SelectSingleNode("VehIdentificationNumber").InnerText;
                            // GetYesOrNo gives "" for any code that is neither a yes nor a no
                            // form.
                            if (PersVeh[i].SelectSingleNode("AntiLockBrakeCd") != null)
                                auto.AntiLockBrakes = GetYesOrNo(PersVeh[i].SelectSingleNode("AntiLockBrakeCd").InnerText);
                            if (PersVeh[i].SelectSingleNode("DistanceOneWay/NumUnits") != null)
                                auto.MilesOneWay = PersVeh[i].SelectSingleNode("DistanceOneWay/NumUnits").InnerText;
                            if (PersVeh[i].SelectSingleNode("VehUseCd") != null)
                                auto.UseType = GetVehicleUse(PersVeh[i].SelectSingleNode("VehUseCd").InnerText);

                            // The seat-belt code is only an input to GetAirBags. A vehicle with a
                            // SeatBeltTypeCd but no AirBagTypeCd gets no passive-restraint value.
                            string seatbelt = "";
                            if (PersVeh[i].SelectSingleNode("SeatBeltTypeCd") != null)
                                seatbelt = PersVeh[i].SelectSingleNode("SeatBeltTypeCd").InnerText;
                            if (PersVeh[i].SelectSingleNode("AirBagTypeCd") != null)
                                auto.PassiveRestraints = GetAirBags(
                                    seatbelt,
                                                                        PersVeh[i].SelectSingleNode("AirBagTypeCd").InnerText);
                            // Unknown anti-theft codes pass through unchanged, and "ETCWD" gives
                            // "".
                            if (PersVeh[i].SelectSingleNode("AntiTheftDeviceCd") != null)
                                auto.AntiTheft = GetAntiTheft(
                                    PersVeh[i].SelectSingleNode("AntiTheftDeviceCd").InnerText);
                            if (PersVeh[i].SelectSingleNode("CostNewAmt/Amt") != null)
                                auto.CostNewValue = CF.GetNumbersOnlyOrReturnEmpty(PersVeh[i].SelectSingleNode("CostNewAmt/Amt").InnerText);
                            // The Ownership element is read after LeasedVehInd, so when both exist
                            // it decides the ownership status.
                            if (PersVeh[i].SelectSingleNode("Ownership") != null)
                                auto.OwnershipStatus = CF.MakeFirstLetterCapital(PersVeh[i].SelectSingleNode("Ownership").InnerText);
                            // Vehicle coverages are read into the same shared coverageCd, limit
                            // and limit2 fields as the policy coverages.
                            var CovargeNodes = PersVeh[i].SelectNodes("Coverage");
                            for (int k = 0; k < CovargeNodes.Count; k++)
                            {

                                coverageCd = "";
                                limit = "";

                                if (CovargeNodes[k].SelectSingleNode("CoverageCd") != null)
                                    coverageCd = CovargeNodes[k].SelectSingleNode("CoverageCd").InnerText;
                                // For vehicle coverages a deductible takes priority over a limit,
                                // so COMP and COLL receive their deductible amounts.
                                if (CovargeNodes[k].SelectSingleNode("Deductible/FormatInteger") != null)
                                {
                                    limit = CF.GetNumbersOnly(CovargeNodes[k].SelectSingleNode("Deductible/FormatInteger").InnerText);
                                }
                                else if (CovargeNodes[k].SelectSingleNode("Limit/FormatInteger") != null)
                                {
                                    limit = CF.GetNumbersOnly(CovargeNodes[k].SelectSingleNode("Limit/FormatInteger").InnerText);
                                }
                                else if (CovargeNodes[k].SelectSingleNode("Deductible/FormatCurrencyAmt/Amt") != null)
                                {
                                    // The currency-amount deductible is used only when neither
                                    // FormatInteger path exists.
                                    limit = CF.GetNumbersOnly(CovargeNodes[k].SelectSingleNode("Deductible/FormatCurrencyAmt/Amt").InnerText);
                                }

                                // Here the second limit is needed by RREIM, and by BI and UM when
                                // they fill empty policy values.
                                limit2 = "";
                                var limits = CovargeNodes[k].SelectNodes("Limit");
                                if (limits.Count >= 2)
                                {
                                    limit2 = CF.GetNumbersOnly(limits[1].InnerText);
                                }
                                else
                                {
                                    limits = CovargeNodes[k].SelectNodes("Limit/FormatInteger");
                                    if (limits.Count >= 2)
                                    {
                                        limit2 = CF.GetNumbersOnly(limits[1].InnerText);
                                    }
                                }

                                if (!string.IsNullOrEmpty(coverageCd) && !string.IsNullOrEmpty(limit))
                                {
                                    // Comprehensive and collision take the deductible amount,
                                    // because the deductible is tried first above.
                                    if (coverageCd == "COMP")
                                    {
                                        auto.Comprehensive = limit;
                                    }
                                    else if (coverageCd == "COLL")
                                    {
                                        auto.Collision = limit;
                                    }
                                    else if (coverageCd == "UMPD")
                                    {
                                        auto.UMPDLimit = limit;
                                    }
                                    else if (coverageCd == "RREIM")
                                    {
                                        // Rental uses the same two-part label as BI and UM, with
                                        // limit2 as the second part.
                                        auto.Rental = CombineLimits(limit, limit2);
                                    }
                                    else if (coverageCd == "TL")
                                    {
                                        auto.Towing = limit;
                                    }
                                    else if (coverageCd == "BI" && string.IsNullOrEmpty(autoPolicy.BodilyInjury))
                                    {
                                        // Vehicle-level BI, PD, MEDPM and UM fill only policy
                                        // values that are still empty. Policy-level coverages
                                        // therefore win, and among vehicles the first one carrying
                                        // the code wins.
                                        autoPolicy.BodilyInjury = CombineLimits(limit, limit2);
                                    }
                                    else if (coverageCd == "PD" && string.IsNullOrEmpty(autoPolicy.PropertyDamage))
                                    {
                                        autoPolicy.PropertyDamage = limit;
                                    }
                                    else if (coverageCd == "MEDPM" && string.IsNullOrEmpty(autoPolicy.MedicalPayments))
                                    {
                                        autoPolicy.MedicalPayments = limit;
                                    }
                                    else if (coverageCd == "UM" && string.IsNullOrEmpty(autoPolicy.UninsuredMotorist))
                                    {
                                        autoPolicy.UninsuredMotorist = CombineLimits(limit, limit2);
                                    }
                                    else if (coverageCd == "PIP" && string.IsNullOrEmpty(autoPolicy.PIPCoverge))
                                    {
                                        autoPolicy.PIPDeductible = limit;
                                    }
                                }
                            }
                            // A vehicle is kept only when it has a VIN or both a make and a model.
                            // Model is set to "" when missing, so the make alone is not enough.
                            if (!string.IsNullOrEmpty(auto.VIN) || (!string.IsNullOrEmpty(auto.Make) && !string.IsNullOrEmpty(auto.Model)))
                            {
                                // Vehicles that fail the VIN or make-and-model test are dropped
                                // without a log entry.
                                autosList.Add(auto);
                                Logging.writeLog("Vehicle with VIN " + auto.VIN + ", Make " + auto.Make + ", Model " + auto.Model + " added to BelmeRo", siteName);
                            }
                        }
                    }
                    catch(Exception x)
                    {
                        Logging.writeLog("Error in PersVeh Node" + x.Message, siteName);
                    }
                    #endregion
                }
            }
            catch(Exception x)
            {
                // Only errors that escape every section's own try arrive here, such as a failed
                // Load.
                Logging.writeLog("Error Parsing XML File" + x.Message, siteName);
            }
            #region Update BelmeRo Globals
            // This runs outside the main try, so the shared state always receives whatever was
            // parsed before any failure. When nothing was found it receives the fresh empty
            // records.
            QRGlobals.client = client;
            QRGlobals.ho = ho;
            QRGlobals.autoPolicy = autoPolicy;
            QRGlobals.DriversList = driversList;
            QRGlobals.AutosList = autosList;
            CF.WaitUsingTicks(1);
            #endregion
        }
        #endregion

        #region functions to fix field data
        /// <summary>
        /// Splits a unit designator off a street line and leaves it in address2; the caller must
        /// read address2 straight after the call, because the next call overwrites it. " APT ", "
        /// STE " and " UNIT " need a space on both sides to match. "#" is used only when none of
        /// them is found. For example, "123 Main St Apt 4B" becomes "123 MAIN ST" with address2
        /// "4B". The returned line is uppercased even when nothing is split off. On null or empty
        /// input the text comes back unchanged and address2 keeps whatever the previous call left
        /// in it.
        /// </summary>
        static string UpdateAddress(string Submitted)
        {
            if (!string.IsNullOrEmpty(Submitted))
            {
                address2 = "";
                // Every designator is reduced to one "*" marker so a single Split can handle them
                // all. Only the first two pieces are used, so anything after a second marker is
                // dropped.
                Submitted = Submitted.ToUpper().Replace(" APT ", "*").Replace(" STE ", "*").Replace(" UNIT ", "*");
                // The "#" fallback runs only when no word designator matched. In a line with both,
                // "#" stays inside the unit text.
                if (!Submitted.Contains("*"))
                {
                    // Every "#" in the line is replaced. A "#" at the very end gives an empty
                    // unit: "12 MAIN #" becomes "12 MAIN *", splits into "12 MAIN " and "", and
                    // returns "12 MAIN" with address2 "".
                    Submitted = Submitted.Replace("#", "*");
                }
                if (Submitted.Contains("*"))
                {
                    string[] Address = Submitted.Split('*');
                    if (Address.Length >= 2)
                    {
                        address2 = Address[1].Trim();
                        return Address[0].Trim();
                    }
                }
            }
            // A designator also needs a space after it. A line ending in " APT" with nothing after
            // it, or one using a word such as SUITE, comes back uppercased but not split.
            return Submitted;
        }
        /// <summary>
        /// Unknown and empty codes both return "". C, V and S all count as single, and P means
        /// separated.
        /// </summary>
        static string GetMaritalStatus(string Submitted)
        {
            // The match is case-sensitive. A null code falls to default and gives "", because
            // switching on a null string does not throw.
            switch (Submitted)
            {
                case "":
                    return "";
                case "M":
                    return "Married";
                case "C":
                case "V":
                case "S":
                    return "Single";
                case "D":
                    return "Divorced";
                case "P":
                    return "Separated";
                case "W":
                    return "Widowed";
                default:
                    return "";

            }
        }
        /// <summary>
        /// The comparison is case-insensitive because of ToUpper. Anything other than M or F gives
        /// "".
        /// </summary>
        static string GetGender(string Submitted)
        {
            // Callers pass InnerText, which is never null, so ToUpper cannot fail here.
            switch (Submitted.ToUpper())
            {
                case "":
                    return "";
                case "M":
                    return "Male";
                case "F":
                    return "Female";
                default:
                    return "";

            }
        }
        /// <summary>
        /// Callers pass the InnerText of a PhoneNumber node, so Submitted is never null here.
        /// </summary>
        static string FormatPhoneNumber(string Submitted)
        {
            // Strips "+1" and dashes, keeps only digits and cuts the result to ten. For example,
            // "+1-555-123-4567 x89" gives "5551234567", and any extension digits are lost.
            string phone = CF.GetNumbersOnlyOrReturnEmpty(Submitted.Replace("+1", "").Replace("-", ""));
            // Only the "+1" form is removed before the digits are taken. A bare leading 1 is kept,
            // so an eleven-digit result loses its last digit, not its first, to this cut.
            if (phone.Length > 10)
            {
                phone = phone.Substring(0, 10);
            }

            return phone;
        }
        /// <summary>
        /// Only exact, case-sensitive matches map to an industry. Any other non-empty text becomes
        /// "Other".
        /// </summary>
        static string GetOccupation(string Submitted)
        {
            // Letter-case or whitespace differences miss every case, so "nurse" gives "Other". The
            // primary applicant's caller skips empty text, but the co-applicant's does not, and
            // there "" gives "".
            switch (Submitted)
            {
                case "":
                    return "";
                case "Homemaker":
                    return "Homemaker/House person";
                case "Retired":
                    return "Retired";
                case "Unemployed":
                    return "Unemployed";
                case "Agronomist":
                case "Forest Employee":
                case "Farmer":
                case "Horticulture":
                    return "Agriculture/Forestry/Fishing";
                case "Accountant":
                case "Auditor":
                case "Bank/Financial - Administration":
                case "Bank/Financial - Clerical":
                case "Bank/Financial - Management":
                case "Bookkeeper":
                case "Chartered Accountant":
                case "Comptroller":
                case "Collector":
                case "Certified Public Accountant":
                case "Financial Advisor/Broker/Economist":
                case "Payroll Distributor":
                    return "Banking/Finance/Real Estate";
                case "Administrative":
                case "Cashier":
                case "Retail Sales Person":
                case "Stock Clerk":
                case "Administrator/Director":
                case "Executive":
                case "Manager":
                case "Professional Manager":
                case "Automobile Sales/Dealer":
                case "Door-to-Door Salesperson":
                case "Marketing Employee":
                case "Salesperson - Commercial":
                    return "Business/Sales/Office";
                case "Carpenter":
                case "Miner":
                    return "Construction/Energy Trades";
                case "Computer Analyst":
                case "Professional/Advanced Degree":
                case "Professional/College Degree":
                case "Scientist":
                case "Technicians - Research/Medical":
                case "Technical - Supervisory":
                    return "Information Technology";
                case "Courts":
                case "Civil Service":
                case "Firefighter":
                case "Military (Armed Forces)":
                case "Police Officer":
                case "Security Officer":
                case "Lawyer":
                    return "Legal/Law Enforcement/Security";
                case "Custodian":
                case "Janitors":
                case "Maintenance/Janitor/Cleaner":
                case "Automobile Mechanic":
                    return "Maintenance/Repair/Housekeeping";
                case "Factory Worker":
                case "Warehouse Personnel":
                    return "Manufacturing/Production";
                case "Dentist":
                case "Dental Hygenist":
                case "Dietician/Nutritionist":
                case "Dieticians Who Order Food":
                case "Fitness/Health Employee":
                case "Medical Director":
                case "Medical Specialist":
                case "Nurse":
                case "Office - Sales":
                case "Optician":
                case "Optometrist/Opthamologist":
                case "Pharmacist":
                case "Physician":
                case "Therapist":
                    return "Medical/Social Services/Religion";
                case "Barber/Hairdresser":
                case "Daycare Worker/Provider":
                    return "Personal Care/Service";
                case "Food Industry":
                case "Food Inspector":
                case "Hotel/Motel Worker":
                case "Maitre D's and Assistants":
                case "Restaurant/Bar":
                case "Chef/Cook/Caterer":
                    return "Restaurant/Hotel Services";
                case "Delivery":
                case "Driver":
                case "Driver - Local Delivery":
                case "Driver - Long Haul":
                case "Driver - Public Transportation":
                case "Driver - Taxi/Chauffeur/Instructor":
                case "Public Transportation Worker - Other than Airline":
                case "Truck Driver":
                    return "Travel/Transportation/Warehousing";
                default:
                    return "Other";
            }
        }
        /// <summary>
        /// Unknown codes pass through unchanged, and "Unknown" becomes "".
        /// </summary>
        static string GetEducation(string Submitted)
        {
            // The match is case-sensitive. The same mapping serves the applicant and the
            // co-applicant.
            switch (Submitted)
            {
                case "LessThanHighSchoolDiploma":
                    return "No High School Diploma";
                case "HighSchool":
                case "GED":
                    return "High School Diploma";
                case "VocationalTechnical":
                    return "Vocational/Technical Degree";
                case "SomeCollegeNoDegree":
                case "OneYearCollegeNoDegree":
                case "TwoYearsCollegeNoDegree":
                case "ThreeYearsCollegeNoDegree":
                case "FourYearsCollegeNoDegree":
                    return "Some College - No Degree";
                case "AssociateDegree":
                    return "Associates Degree";
                case "BachelorsDegree":
                    return "Bachelors";
                case "MastersDegree":
                    return "Masters";
                case "PostGraduate":
                case "Doctorate":
                    return "Phd";
                case "DoctorDentistry":
                case "DoctorMedicine":
                case "DoctorVeterinary":
                    return "Medical Degree";
                case "LawDegree":
                    return "Law Degree";
                case "Unknown":
                    return "";
                // Passing through means an empty code comes back as "", and unknown codes reach
                // EducationLevel unchanged.
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// The form codes accept a leading zero or the letter O in place of "HO". For example,
        /// "03", "O3" and "HO3" all give the HO-3 label. Unknown codes pass through.
        /// </summary>
        static string GetFormType(string Submitted)
        {
            // The only caller stores the result in ho.FormType.
            switch (Submitted)
            {
                case "03":
                case "O3":
                case "HO3":
                    return "HO-3: Home Owners Policy";
                case "04":
                case "O4":
                case "HO4":
                    return "HO-4: Renters Policy. (Renting property and just insuring contents.)";
                case "06":
                case "O6":
                case "HO6":
                    return "HO-6: Condo Owners Policy";
                case "BASIC":
                case "DP1":
                    return "DP-1: Dwelling Fire (Basic)";
                case "BA":
                case "DP3":
                    return "DP-3 Dwelling Fire/Renters";
                case "O8":
                case "HO8":
                    return "HO-8: Actual Cash Value";
                case "MH":
                case "MHO":
                    return "MHO: Mobile Home Owners Policy";
                case "MDP":
                    return "MDP: Mobile Home Dwelling Fire/Renters";
                
                // Codes that are not listed, such as "HO5", are stored raw.
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// Finished and unfinished basements both give "Basement", so that difference is not kept.
        /// Unknown codes pass through unchanged.
        /// </summary>
        static string GetFoundation(string Submitted)
        {
            switch(Submitted)
            {
                case "S":
                case "Slab":
                    return "Slab";
                case "Open":
                    return "Open Foundation";
                case "Crawl":
                    return "Crawl Space (100%)";
                case "Piers":
                case "PiersOnly":
                    return "Piers (elevated)";
                case "B":
                case "BS":
                case "Finished":
                case "Unfinished":
                    return "Basement";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// An "H" suffix adds a half story, so "1H" gives "1.5" and "2H" gives "2.5".
        /// </summary>
        static string GetStories(string Submitted)
        {
            // Used only for NumStoriesInDwellingCd. Construction/NumStories is stored without it.
            switch(Submitted)
            {
                case "1":
                    return "1";
                case "1H":
                    return "1.5";
                case "2":
                    return "2";
                case "2H":
                    return "2.5";
                case "3":
                case "THREE":
                    return "3";
                case "4":
                    return "4";
                case "BILEVEL":
                case "SPTLV":
                    return "Bi-Level";
                case "TRILEVEL":
                    return "Tri-Level";
                // Codes that are not listed, such as "3H", are returned as given.
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// L and M both map to propane, and a heat pump counts as electric.
        /// </summary>
        static string GetHeatSource(string Submitted)
        {
            // The match is case-sensitive, so lowercase codes pass through unchanged.
            switch (Submitted)
            {
                case "NONE":
                    return "None";
                case "HEATPUMP":
                case "E":
                    return "Electric";
                case "G":
                    return "Gas";
                case "L":
                case "M":
                    return "Propane";
                case "O":
                    return "Oil Tank";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// An empty code and "NO" both mean no sprinklers.
        /// </summary>
        static string GetSprinkler(string Submitted)
        {
            // The caller reads ProtectionDeviceSprinklerCd. Unknown codes pass through.
            switch (Submitted)
            {
                case "":
                case "NO":
                    return "None";
                case "PT":
                    return "Partial";
                case "SP":
                    return "Full";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// An empty code and "NO" both mean no alarm. Codes that are not listed pass through
        /// unchanged.
        /// </summary>
        static string GetFireAlarm(string Submitted)
        {
            // Called with either the fire or the smoke device code, whichever the caller found
            // first.
            switch (Submitted)
            {
                case "":
                    return "None";
                case "BLC":
                case "CN":
                case "FC":
                    return "Rep to Central Station";
                case "SMOKE":
                case "DE":
                    return "Smoke Alarm";
                case "LO":
                    return "Local Fire Alarm";
                case "NO":
                    return "None";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// Unlike GetFireAlarm, "PC" rather than "FC" counts as a central-station alarm here.
        /// </summary>
        static string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "None";
                case "BLC":
                case "CN":
                case "PC":
                    return "Rep to Central Station";
                case "LO":
                    return "Local Burglar Alarm";
                case "NO":
                    return "None";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// Codes 1 and 2 both count as primary use.
        /// </summary>
        static string GetUsageType(string Submitted)
        {
            // Codes that are not listed, such as "5", are stored raw.
            switch (Submitted)
            {
                case "1":
                case "2":
                    return "Primary";
                case "3":
                    return "Secondary";
                case "4":
                    return "Seasonal";
                case "8":
                    return "Rental";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// Shared by ho.StructureType and autoPolicy.ResidenceType, so both use the same labels.
        /// </summary>
        static string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "APT":
                    return "Apartment";
                case "CD":
                    return "Condo";
                case "CO":
                    return "Co-Op";
                case "DW":
                    return "Single Family";
                case "MH":
                    return "Mobile Home";
                case "OTH":
                    return "Other";
                case "RH":
                    return "Rowhouse";
                case "TH":
                    return "Townhouse";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// "CONR" yields a label that is used only here. The combined superior-construction label
        /// is added later by the caller.
        /// </summary>
        static string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "";
                case "TAR":
                case "TARGRB":
                case "GRAVL":
                    return "Tar and Gravel";
                // ParseXML checks for this exact "Poured Concrete" text when it builds the
                // combined superior-construction label.
                case "POUR":
                case "CONCRETE":
                    return "Poured Concrete";
                case "WOODK":
                case "WOODS":
                case "WOODSS":
                case "CEDRS":
                    return "Wood Shingle";
                case "ALUM":
                case "ASPHS":
                case "COMP":
                    return "Composite Shingle";
                case "ARCH":
                    return "Architectural Shingles";
                case "CLAY":
                    return "Barrel Tile";
                case "SpTile":
                case "TILE":
                    return "Tile";
                case "CONC":
                    return "Tile-Concrete";
                case "COPP":
                case "METL":
                case "SEAMMETAL":
                case "STCOR":
                case "TIN":
                    return "Metal";
                case "CONR":
                    return"Construction w/Poured Concrete";
                case "RUBB":
                    return "Rubber";
                case "OT":
                    return"Other";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// Returns "Type,Detail" for known codes. Callers split on the comma, so no label may
        /// contain a further comma.
        /// </summary>
        static string GetConstruction(string Submitted)
        {
            // Called from both the Construction step and the ExteriorWallMaterialCd step. The
            // later call wins.
            switch (Submitted)
            {
                case "B":
                case "BlkPnt":
                case "BrkBlk":
                case "BrkBlkCus":
                case "Concrete Block":
                case "Cblock":
                case "Masonry":
                case "MY":
                case "MNC":
                case "NC":
                case "Pconcrete":
                case "Pmasonry":
                    return "Masonry,Concrete Block";
                case "StuccoC":
                case "StuccoM":
                    return "Masonry,Concrete Block - Stucco";
                case "Brick":
                case "BrkCom":
                case "BrkSol":
                case "BrkSolCus":
                    return "Masonry,Solid Brick";
                case "PreStone":
                case "Sstone":
                case "Stone":
                case "StoneBlk":
                case "StoneBlkCus":
                case "StoneCult":
                case "StoneNatv":
                case "StoneSolCus":
                    return "Masonry,Solid Stone";
                // The detail "Superior" returned for these codes is what ParseXML compares against
                // when it combines a poured-concrete roof into one label.
                case "Fire Resistive/Superior":
                case "ConPour":
                case "R":
                case "Rconcrete":
                case "SMNC":
                case "SNC":
                    return "Masonry,Superior";
                case "StuccoF":
                case "Asbestos and Stucco":
                    return "Frame,Frame - Stucco";
                case "Frame":
                    return "Frame,Frame";
                case "L":
                case "Log":
                    return "Frame,Logs";
                case "BrkVen":
                    return "Frame,Brick Veneer";
                case "Masonry Veneer":
                case "V":
                    return "Frame,Masonry Veneer";
                case "Aluminum":
                    return "Frame,Aluminum Siding";
                case "Metal/Plastic Siding":
                case "Plastic/Vinyl Siding":
                case "Vinyl":
                    return "Frame,Vinyl Siding";
                // The raw code comes back unchanged. With no comma it becomes ConstructionType
                // alone, and with exactly one comma it splits like a mapped label.
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// Frame and masonry garage codes both count as attached. The "Ls" variants count as
        /// detached with living area above.
        /// </summary>
        static string GetGarage(string Submitted)
        {
            // Unknown codes pass through unchanged, so any non-empty code yields a garage entry.
            switch (Submitted)
            {
                case "BI":
                    return "Built in";
                case "Frame":
                case "Masonry":
                    return "Attached";
                case "FrameLs":
                case "MasonryLs":
                    return "Detached w/ Living Area Above";
                case "CP":
                case "CS":
                    return "Carport";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// Several codes fold together. ECOST and STAND both give "Builder's Grade", and CUSLUX,
        /// CUSTM and LUXURY all give "Custom". Unknown codes pass through.
        /// </summary>
        static string GetQuality(string Quality)//ECONO, ECOST, STAND, LUXURY, CUSTM
        {
            // Used for both bathroom and kitchen quality. "Superior" gives "Designer".
            switch (Quality)
            {
                case "ECONO":
                case "Basic":
                    return "Basic";
                case "ECOST":
                case "STAND":
                    return "Builder's Grade";
                case "CUSLUX":
                case "CUSTM":
                case "LUXURY":
                    return "Custom";
                case "Designer":
                case "Superior":
                    return "Designer";
                case "STCUST":
                    return "Semi Custom";
                default:
                    return Quality;
            }
        }
        /// <summary>
        /// Builds the "per person/per accident" label from two limits in dollars by deleting every
        /// "000". For example, 100000 and 300000 give "100/300". When only one limit is present it
        /// is used on both sides, so 50000 gives "50/50". The pair 30000/60000 is always turned
        /// into "50/100" before formatting. If the first limit has no digits the result is empty,
        /// whatever the second holds.
        /// </summary>
        private static string CombineLimits(string Limit1, string Limit2)
        {
            // Both limits are cleaned the same way before the remap and the formatting.
            Limit1 = CF.GetNumbersOnlyOrReturnEmpty(Limit1);
            Limit2 = CF.GetNumbersOnlyOrReturnEmpty(Limit2);
            // This remap runs before the empty check and compares text, so only these exact digit
            // strings trigger it.
            if (Limit1 == "30000" && Limit2 == "60000")
            {
                Limit1 = "50000";
                Limit2 = "100000";
            }
            // Deleting every "000" works on the text, not on the value. So "500000" gives "500",
            // "20000" gives "20" and "1000000" gives "1".
            if (string.IsNullOrEmpty(Limit1)) return "";
            else if (!string.IsNullOrEmpty(Limit1) && !string.IsNullOrEmpty(Limit2)) return Limit1.Replace("000", "") + "/" + Limit2.Replace("000", "");
            else return Limit1.Replace("000", "") + "/" + Limit1.Replace("000", "");
        }
        /// <summary>
        /// HU, SO, SP and WI all map to spouse. BS maps to relative.
        /// </summary>
        static string GetDriverRelationship(string Submitted)
        {
            // The match is case-sensitive, and unknown codes are stored raw in Relationship.
            switch (Submitted)
            {
                case "BS":
                    return "Relative";
                case "CH":
                    return "Child";
                case "DP":
                    return "Domestic Partner";
                case "EM":
                    return "Employee";
                case "IN":
                    return "Insured";
                case "OT":
                    return "Other";
                case "HU":
                case "SO":
                case "SP":
                case "WI":
                    return "Spouse";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// An empty status counts as valid, and "Temporary" maps to a permit.
        /// </summary>
        static string GetLicenseStatus(string Submitted)
        {
            // Only whole, case-sensitive words match, so "active" passes through unchanged.
            switch (Submitted)
            {
                case "":
                case "V":
                case "Active":
                case "Valid":
                    return "Valid";
                case "Expired":
                    return "Expired";
                case "Revoked":
                    return "Permanently Revoked";
                case "Suspended":
                    return "Suspended";
                case "Temporary":
                    return "Permit";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// Null, empty or "0" means no filing. Text containing SR22 is tested before FR44, so text
        /// mentioning both gives SR-22. Any other text is returned as it is.
        /// </summary>
        static string GetSR22FR44(string Submitted)
        {
            // The match is exact on the text "SR22" or "FR44". A hyphenated "SR-22" is therefore
            // not matched and is returned as given.
            if (string.IsNullOrEmpty(Submitted) || Submitted == "0") return "No";
            else if (Submitted.Contains("SR22")) return "SR-22 Required";
            else if (Submitted.Contains("FR44")) return "FR-44 Required";
            else return Submitted;
        }
        /// <summary>
        /// Airbag codes are checked before seat-belt codes. A seat-belt code containing "Pass"
        /// upgrades the airbag label to its automatic-seatbelt form. For example, "PassDrv" with
        /// "Driver" gives "Auto Stbelts/Drvr Airbag". With no match on either, the raw airbag code
        /// is returned.
        /// </summary>
        static string GetAirBags(string SeatBelt, string AirBag)
        {
            // The caller invokes this only when AirBagTypeCd exists, so AirBag is never null,
            // though it can be empty.
            if (string.IsNullOrEmpty(SeatBelt) && string.IsNullOrEmpty(AirBag))
            {
                return "";
            }
            else
            {
                bool stbeltsVerified = false;
                if (!string.IsNullOrEmpty(SeatBelt))
                {
                    if (SeatBelt.Contains("Pass"))
                    {
                        stbeltsVerified = true;
                    }
                }
                if (!string.IsNullOrEmpty(AirBag))
                {
                    switch (AirBag)
                    {
                        case "Driver":
                            if (stbeltsVerified) return "Auto Stbelts/Drvr Airbag";
                            return "Airbag (Drvr Side)";
                        case "FrontSide":
                        case "FrontBoth":
                            if (stbeltsVerified) return "Auto Stbelts/Airbag Both";
                            return "Airbag Both Sides";
                        default:
                            break;
                    }
                }
                // Reached when the airbag code did not match. For example, "SeatAir" with airbag
                // "Other" gives "Auto Stbelts/Airbag Both".
                if (!string.IsNullOrEmpty(SeatBelt))
                {
                    switch (SeatBelt)
                    {
                        case "Active":
                            return "Automatic Seatbelts";
                        case "PassBoth":
                            return "Automatic Seatbelts";
                        case "PassDrv":
                            return "Automatic Seatbelts";
                        case "SeatAir":
                            return "Auto Stbelts/Airbag Both";

                    }
                }
                // An unmatched seat-belt code with an empty airbag code gives "".
                return AirBag;
            }
        }
        /// <summary>
        /// "ETCWD" is mapped to an empty label, so it leaves the vehicle without an anti-theft
        /// value.
        /// </summary>
        static string GetAntiTheft(string Submitted)
        {
            // Single-letter codes are matched case-sensitively.
            switch (Submitted)
            {
                case "N":
                    return "None";
                case "A":
                    return "Alarm Only";
                case "E":
                    return "Vehicle Recovery System";
                case "D":
                    return "Active";
                case "P":
                    return "Passive";
                case "ETCWD":
                    return "";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// "Y" or "!" means leased. Any other non-empty value, including "N", means owned.
        /// </summary>
        static string GetOwnershipStatus(string Submitted)
        {
            // The match is case-sensitive, so "y" counts as owned. The caller may replace this
            // result with the Ownership element afterwards.
            if (string.IsNullOrEmpty(Submitted)) return "";
            else if (Submitted == "Y" || Submitted == "!") return "Leased";
            else return "Owned";
        }
        static string GetVehicleUse(string Submitted)
        {
            // Several commute codes fold into "To Work", and unknown codes pass through.
            switch (Submitted)
            {
                case "BU":
                    return "Business";
                case "FM":
                    return "Farming";
                case "PL":
                    return "Pleasure";
                case "COM":
                case "CP":
                case "DO":
                case "DU":
                case "DW":
                case "WK":
                    return "To Work";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// The match is case-sensitive. Only "Y", "Yes" and "1" are true, and anything else,
        /// including "y", is false.
        /// </summary>
        static bool GetTrueOrFalse(string Submitted)
        {
            // Used for the driver training, good student and distant student flags.
            if (Submitted == "Y" || Submitted == "Yes" || Submitted == "1")
                return true;
            else return false;
        }
        /// <summary>
        /// Unlike GetTrueOrFalse, this has a third result: codes that are neither yes nor no give
        /// "".
        /// </summary>
        static string GetYesOrNo(string Submitted)
        {
            if (Submitted == "Y" || Submitted == "Yes" || Submitted == "1")
                return "Yes";

            else if (Submitted == "N" || Submitted == "0")
                return "No";
            else return "";
        }
        #endregion

        #region convert dates
        /// <summary>
        /// Input longer than ten characters is treated as a date followed by a time. The part
        /// before the first space is padded with leading zeros. Ten characters or fewer go to the
        /// CF byte-order conversion.
        /// </summary>
        static string ConvertDate(string Submitted)
        {
            // Length on null would throw. Callers pass InnerText, which is never null.
            if (Submitted.Length > 10)
            {
                // A long value with no space, such as a date and time joined by "T", is not split.
                // The whole text then reaches CF.AddLeadingZerosToDate.
                string[] dateonly = Submitted.Split(' ');
                if (dateonly.Length >= 1)
                    return CF.AddLeadingZerosToDate(dateonly[0]);
            }
            else
            {
                return CF.ConvertDateFromBigEndianToMiddleEndian(Submitted);
            }
            return Submitted;
        }
        /// <summary>
        /// A four-character value is taken as a year. A longer value with at least two slashes
        /// gives the first four characters after the second slash, so any time part is dropped.
        /// Anything else is returned unchanged.
        /// </summary>
        static string GetYear(string submitted)
        {
            // Values shorter than four characters come back unchanged. So do longer ones with
            // fewer than two slashes, such as a dashed date.
            if (submitted.Length == 4)
            {
                return submitted;
            }
            else if (submitted.Length > 4)
            {
                string[] dates = submitted.Split('/');
                if (dates.Length >= 3)
                {
                    if (dates[2].Length > 4)
                    {
                        return (dates[2].Substring(0, 4));
                    }
                    else
                    {
                        return dates[2];
                    }
                }
            }
            return submitted;
        }
        #endregion

        #region get driver age
        /// <summary>
        /// Returns "" unless both values parse as dates. Otherwise it returns the whole years
        /// between birth and first license, as text.
        /// </summary>
        static string GetAgeFirstLicensedFromDate(string dob, string dateFirstLicensed)
        {
            // dob is the driver's DateOfBirth, already run through ConvertDate, and the caller
            // converts the license date the same way. Both therefore reach CF.IsDate in the same
            // form.
            if (!CF.IsDate(dob) || !CF.IsDate(dateFirstLicensed)) return "";
            else return CF.GetYearsDifferenceBetweenDates(dob, dateFirstLicensed).ToString();
        }
        #endregion
    }
}
