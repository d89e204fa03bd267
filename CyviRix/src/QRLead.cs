/*
 * Models a whole lead as one JSON document and builds contract resolvers that trim it for output.
 * The document holds the client, home, previous address, mobile home, claims, flood, auto policy,
 * drivers, autos, quotes and replacement-cost estimates. Every section starts as an empty object
 * or list, so a new lead has no null sections. GetContractResolver names the fields to hide for
 * public output, and GetCarrierContractResolver adds lead-level exclusions for a line of business
 * on top of it. FromQRFile reads an encrypted file, decrypts it and passes the resulting JSON to
 * FromJson.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.IO;
using CyviRix.EllaNia;

namespace CyviRix
{
    public class QRLead
    {
        /// <summary>
        /// When forPublic is false, a new resolver is returned without any IgnoreProperty calls.
        /// Otherwise each entity type gets the list of property names the resolver should leave
        /// out, which covers database keys, linking ids and carrier policy or quote identifiers.
        /// </summary>
        public static QRContractResolver GetContractResolver(bool forPublic)
        {
            if (!forPublic)
                return new QRContractResolver();

            QRContractResolver resolver = new QRContractResolver();
            resolver.IgnoreProperty(typeof(Client), new[] { "Id", "Agency_Id", "DateModified", "DateEntered", "AgencyIQLeadId", "AgencyIQClientId", "AgencyIQPropertyId", "AgencyIQAutoPolicyId", "Zoho_Id", "IntegrationSystem", "IntegrationKey", "Deleted", "Lob_Home", "Lob_Flood", "Lob_Auto" });
            resolver.IgnoreProperty(typeof(HO), new[] { "Id", "Lead_Id", "RCE", "LuxuryItems", "ComputerCoverage", "HasHurricaneDeductible", "HasNamedStormDeductible", "HasWindHailDeductible", "CovAFromClient", "Options", "AllRisksCustomerId", "AllRisksRiskId", "AmericanStrategicPolicyId", "AMSInsQuoteId", "AMSInsured2Id", "AMSInsuredId", "EdisonPolicyId", "FlPenWSPolicyId", "LoggerheadQuoteId", "MonarchPolicyId", "OvationPolicyId", "SafecoPolicyId", "SageSurePolicyId", "SlideQuoteNumber", "SlideRequestID", "TowerHillPolicyId", "MirabexFloodQuoteNumber", "MirabexFloodDrpId", "MirabexFloodHiscoxPolicyState", "MirabexFloodHiscoxPolicyCode", "MirabexFloodHiscoxPolicyOccur" });
            resolver.IgnoreProperty(typeof(MobileHome), new[] { "Id", "Lead_Id", "PropertyId" });
            resolver.IgnoreProperty(typeof(Garages), new[] { "Id", "Lead_Id", "PropertyId", "Deleted" });
            resolver.IgnoreProperty(typeof(Underwriting), new[] { "Id", "Lead_Id", "PropertyId" });
            resolver.IgnoreProperty(typeof(PreviousAddress), new[] { "Id", "Lead_Id" });
            resolver.IgnoreProperty(typeof(Claim), new[] { "Id", "Claim_Id", "Lead_Id", "Client_Id", "PropertyId", "Agency_Id" });
            resolver.IgnoreProperty(typeof(Flood), new[] { "Id", "Lead_Id", "PropertyId" });
            resolver.IgnoreProperty(typeof(AutoPolicy), new[] { "Id", "Lead_Id", "AAAQuoteId", "SafecoPolicyId", "TheGeneralQuoteId", "Options" });
            // Besides the id fields, the driver list also names SSN, LicenseState and
            // LicenseNumber, so these personal details are asked to be left out.
            resolver.IgnoreProperty(typeof(Driver), new[] { "Id", "AutoPolicy_Id", "SSN", "LicenseState", "LicenseNumber", "Options", "LexisNexisOrderId", "AMSDriverId" });
            resolver.IgnoreProperty(typeof(DriverViolation), new[] { "Id", "Driver_Id" });
            resolver.IgnoreProperty(typeof(Auto), new[] { "Id", "AutoPolicy_Id", "Options", "AMSAutoId", "LexisNexisOrderId" });
            resolver.IgnoreProperty(typeof(PropertyQuote), new[] { "Id", "Property_Id", "User_Id", "AgencyUser_Id", "LogFileName", "Agency_Id", "BotSubmission_Id", "FranchiseService_Id", "DatabaseName", "urlQuote", "urlOther", "Vip", "VirtualBot", "ExecutionType" });
            resolver.IgnoreProperty(typeof(AutoQuote), new[] { "Id", "AutoPolicy_Id", "User_Id", "AgencyUser_Id", "LogFileName", "Agency_Id", "BotSubmission_Id", "FranchiseService_Id", "LogFileName", "urlQuote", "urlOther", "Vip", "VirtualBot", "ExecutionType" });
            resolver.IgnoreProperty(typeof(FloodQuote), new[] { "Id", "Lead_Id", "PropertyId", "User_Id", "Agency_Id", "AgencyUser_Id", "BotSubmission_Id", "FranchiseService_Id", "urlOther", "urlQuote", "Vip", "VirtualBot", "ExecutionType" });
            resolver.IgnoreProperty(typeof(PropertyRCE), new[] { "Id", "Property_Id" });
            return resolver;
        }

        /// <summary>
        /// Starts from the public resolver and adds QRLead-level exclusions. The four quote and
        /// estimate lists are always named. For Auto, the home, mobile home, garage, underwriting,
        /// claims and flood names are added. For any other value, the auto policy, driver,
        /// violation and auto names are added instead.
        /// </summary>
        public static QRContractResolver GetCarrierContractResolver(LineOfBusiness lineOfBusiness)
        {
            // Each call builds a fresh resolver, so the lead-level exclusions added here never
            // reach other callers.
            QRContractResolver resolver = GetContractResolver(true);
            resolver.IgnoreProperty(typeof(QRLead), new[] { "RCEs", "AutoQuotes", "FloodQuotes", "PropertyQuotes" });
            if (lineOfBusiness == LineOfBusiness.Auto)
            {
                resolver.IgnoreProperty(typeof(QRLead), new[] { "HO", "MobileHome", "GarageList", "underwriting", "Claims", "Flood" });
            }
            else
            {
                resolver.IgnoreProperty(typeof(QRLead), new[] { "AutoPolicy", "Drivers", "DriverViolationsList", "Autos" });
                // Only Home also drops Flood. Any other non-Auto value keeps Flood alongside the
                // home sections.
                if (lineOfBusiness == LineOfBusiness.Home)
                    resolver.IgnoreProperty(typeof(QRLead), new[] { "Flood" });
            }
            return resolver;
        }

        /// <summary>
        /// Requires an existing file whose whole text is an encrypted JSON lead. A null path throws
        /// ArgumentNullException, a path that FileInfo rejects gives "Invalid File Path", and a
        /// missing file gives "File does not exist".
        /// </summary>
        public static QRLead FromQRFile(string FilePath)
        {
            if (FilePath == null)
                throw new ArgumentNullException(nameof(FilePath));

            // Exceptions from the FileInfo constructor are swallowed, so fileInfo stays null and
            // the check below reports a malformed path as one ArgumentException.
            FileInfo fileInfo = null;
            try
            {
                fileInfo = new FileInfo(FilePath);
            }
            catch
            {
            }

            if (fileInfo == null)
                throw new ArgumentException("Invalid File Path");
            if (!fileInfo.Exists)
                throw new ArgumentException("File does not exist");

            string content = File.ReadAllText(FilePath);
            // The file holds encrypted text, and FromJson expects plain JSON, so decryption must
            // come before deserializing.
            content = Encryption.DecryptIt(content);
            return FromJson(content);
        }

        /// <summary>
        /// Uses default Newtonsoft settings with no contract resolver. Sections absent from the
        /// JSON keep their initializer defaults, while an explicit JSON null replaces them with
        /// null.
        /// </summary>
        public static QRLead FromJson(string json) => JsonConvert.DeserializeObject<QRLead>(json);

        [JsonProperty("Client")]
        public Client Client { get; set; } = new Client();

        /// <summary>
        /// HO starts with an empty Underwriting and garage list, so code that reaches into
        /// HO.underwriting or HO.GarageList on a new lead finds objects, not null.
        /// </summary>
        [JsonProperty("HO")]
        public HO HO { get; set; } = new HO()
        {
            underwriting = new Underwriting(),
            GarageList = new List<Garages>()
        };

        [JsonProperty("PreviousAddress")]
        public PreviousAddress PreviousAddress { get; set; } = new PreviousAddress();

        [JsonProperty("MobileHome")]
        public MobileHome MobileHome { get; set; } = new MobileHome();

        [JsonProperty("Claims")]
        public List<Claim> Claims { get; set; } = new List<Claim>();

        [JsonProperty("Flood")]
        public Flood Flood { get; set; } = new Flood();

        [JsonProperty("AutoPolicy")]
        public AutoPolicy AutoPolicy { get; set; } = new AutoPolicy();

        [JsonProperty("Drivers")]
        public List<Driver> Drivers { get; set; } = new List<Driver>();

        [JsonProperty("Autos")]
        public List<Auto> Autos { get; set; } = new List<Auto>();

        /// <summary>
        /// The quote lists use camel-case JSON names, unlike the other sections of the lead.
        /// </summary>
        [JsonProperty("propertyQuotes")]
        public List<PropertyQuote> PropertyQuotes { get; set; } = new List<PropertyQuote>();

        [JsonProperty("autoQuotes")]
        public List<AutoQuote> AutoQuotes { get; set; } = new List<AutoQuote>();

        [JsonProperty("floodQuotes")]
        public List<FloodQuote> FloodQuotes { get; set; } = new List<FloodQuote>();

        [JsonProperty("RCEs")]
        public List<PropertyRCE> RCEs { get; set; } = new List<PropertyRCE>();
    }
}
