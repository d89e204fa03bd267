/*
 * Converts a home insurance quote in both directions between an ACORD-style XML file and the
 * client and ho records held in QRGlobals. ParseXML loads the file and reads the insured,
 * co-applicant, dwelling, coverage and location elements, turning each code into a display label
 * through the Get* mappers. It publishes whatever it filled to QRGlobals, even when some sections
 * fail. Export reloads the records from QRGlobals, picks an output folder with GetHawksoftFoler,
 * and has CreateHawksoftXML rebuild the document top-down through builders that turn labels back
 * into codes with the Set* mappers before saving. The builders share the static xDoc, nodes,
 * currentNode and newNode, and they attach each element to the last element matching a path or
 * tag, so a parent must exist before its children are built. Nearly every step swallows its own
 * exceptions, so a missing element or bad value quietly leaves the rest of that section unread or
 * unwritten.
 */
using System;
using System.IO;
using System.Xml;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CyviRix
{
    /// <summary>
    /// Reads a home quote request from an ACORD XML file into Client and HO, and writes those
    /// records back out in the same ACORD layout.
    /// </summary>
    public class Hawksoft
    {
        #region Globals
        /// <summary>
        /// These are shared between ParseXML and the export builders. ParseXML publishes them to
        /// QRGlobals, and Export reloads them from there.
        /// </summary>
        public static Client client;
        /// <summary>
        /// Replaced by a fresh instance at the start of each ParseXML, and reassigned from
        /// QRGlobals.ho at the start of Export, so the builders read whatever record QRGlobals held
        /// when the export began.
        /// </summary>
        public static HO ho;

        /// <summary>
        /// A single document shared by import and export: ParseXML replaces it with the loaded file
        /// and CreateHawksoftXML replaces it with an empty one. Every builder and AddToNewNode
        /// create their nodes through it, which is required because a node can only be appended
        /// within the document that created it.
        /// </summary>
        static XmlDocument xDoc;

        /// <summary>
        /// Scratch values for the person fields. ParseXML and AddPersonInfoToXML write the raw code
        /// or label here just before mapping it, so after a run each holds the last value
        /// processed, whether it came from the insured or the co-applicant.
        /// </summary>
        public static string dateOfBirth { get; set; }

        public static string maritalStatus { get; set; }
        public static string maritalCd { get; set; }

        public static string educationLevel { get; set; }
        public static string educationCd { get; set; }

        public static string occupation { get; set; }
        public static string ocupationCd { get; set; }

        /// <summary>
        /// Paths built during export. Some begin with "/" and some don't, and every builder
        /// prepends one more "/" before querying, so both forms end up as rooted XPath.
        /// </summary>
        public static string insuredOrPrincipalRoot { get; set; }
        public static string personNameRoot { get; set; }
        public static string addrRoot { get; set; }
        public static string communicationRoot { get; set; }

        public static string persPolicyRoot { get; set; }

        public static string nameLast { get; set; }
        public static string nameFirst { get; set; }
        public static string nameMiddle { get; set; }

        public static string homeLineBusinessRoot { get; set; }
        public static string contractTermRoot { get; set; }

        public static string dwellRoot { get; set; }
        public static string constructionRoot { get; set; }
        /// <summary>
        /// Holds the two halves of a mapped construction pair after the split at the comma: on
        /// import the result of GetConstruction, on export the result of SetConstruction.
        /// </summary>
        public static string[] construction { get; set; }
        public static string roofingMaterialRoot { get; set; }
        public static string roofMaterial { get; set; }
        public static string structureType { get; set; }
        public static string usageCode { get; set; }
        public static string burglarCd { get; set; }
        public static string sprinklerCd { get; set; }
        public static string heatSourceCd { get; set; }
        public static string stories { get; set; }
        public static string storiesCd { get; set; }
        public static string dwellInspectionValuationRoot { get; set; }
        public static string pool { get; set; }
        public static string fence { get; set; }
        public static string coverageCd { get; set; }
        public static string coverageDesc { get; set; }
        public static string limit { get; set; }

        public static string homePolicyQuoteRoot { get; set; }
        public static string locationRoot { get; set; }

        /// <summary>
        /// On import this holds the raw DistanceToHydrant text before the numeric check. On export
        /// it holds the NumUnits value that SetFireHydrant produced.
        /// </summary>
        public static string fireHydrant { get; set; }

        public static string emailAddress { get; set; }
        public static string phoneNumber { get; set; }

        /// <summary>
        /// Raw BirthDt text before ConvertDate runs on it. The co-applicant's date reuses it, so
        /// after ParseXML it holds the last birth date read.
        /// </summary>
        public static string date { get; set; }

        public static string constructionDesc { get; set; }

        public static string fireCd { get; set; }

        /// <summary>
        /// Set by CreateHawksoftXML only after Save returns without throwing. Export reads it to
        /// decide whether to open the saved file.
        /// </summary>
        public static bool fileSaved { get; set; }

        /// <summary>
        /// Log name shared by Export, GetHawksoftFoler and CreateHawksoftXML. ParseXML declares a
        /// local of the same name, so the import never writes here.
        /// </summary>
        public static string siteName { get; set; }
        /// <summary>
        /// Install path found by GetHawksoftFoler. hsFolder below holds the transfer folder that
        /// method returns, which CreateHawksoftXML joins with the file name.
        /// </summary>
        public static string hsPath { get; set; }
        public static string hsFolder { get; set; }

        /// <summary>
        /// The three members below are shared by every builder, and each builder overwrites them.
        /// Once a builder calls another builder, these members hold whatever the inner call left in
        /// them, not the builder's own node.
        /// </summary>
        public static XmlNodeList nodes { get; set; }

        public static XmlNode currentNode { get; set; }

        public static XmlNode newNode { get; set; }

        /// <summary>
        /// Built by CreateHawksoftXML from the client's last and first names. The private setter
        /// keeps all writes inside this class.
        /// </summary>
        public static string fileName { get; private set; }
        /// <summary>
        /// Picks one of the two file name and log name patterns in Export and CreateHawksoftXML,
        /// and when set, Export skips opening the saved file.
        /// </summary>
        public static bool nowCerts { get; private set; }
        #endregion

        /// <summary>
        /// Instance entry point that hands straight to the static ParseXML, so the results land in
        /// the static fields and in QRGlobals, not in this instance.
        /// </summary>
        public void Import(string Filename)
        {
            ParseXML(Filename);
        }

        /// <summary>
        /// Each section has its own try, so a missing element skips only that section, and the
        /// fields already read are kept.
        /// </summary>
        public static void ParseXML(string FileName)
        {
            // Fresh records on each call, so no field from an earlier file survives into this one,
            // even a field the new file lacks.
            client = new Client();
            ho = new HO();
            // This local hides the static siteName, so logging during import doesn't change the
            // log name that Export and the builders use.
            string siteName = "Hawksoft_Import";

            try
            {
                xDoc = new XmlDocument();
                // With no resolver, Load doesn't fetch external DTDs or entities the file refers
                // to.
                xDoc.XmlResolver = null;
                // Load throws on a missing file or malformed XML. The outer catch then skips all
                // parsing, and the empty records are still published at the end.
                xDoc.Load(FileName);
                // If the file lacks this path, root is null. The next line throws, and the outer
                // catch leaves client and ho empty.
                XmlNode root = xDoc.SelectSingleNode("/ACORD/InsuranceSvcRq/HomePolicyQuoteInqRq");
                // Only the first InsuredOrPrincipal is the client. The second, if any, is the
                // co-applicant. Any further entries are ignored.
                XmlNodeList insureds = root.SelectNodes("InsuredOrPrincipal");
                // With no InsuredOrPrincipal at all, every client field is skipped and parsing
                // goes straight to HomeLineBusiness.
                if (insureds.Count >= 1)
                {
                    try
                    {
                        // A missing PersonName leaves this null, so the next line throws and
                        // neither name is set. A missing GivenName keeps NameLast but skips the
                        // log line.
                        XmlNode persNameInfo = insureds[0].SelectSingleNode("GeneralPartyInfo/NameInfo/" +
                                "PersonName");
                        client.NameLast = persNameInfo.SelectSingleNode("Surname").InnerText;
                        client.NameFirst = persNameInfo.SelectSingleNode("GivenName").InnerText;
                        Logging.writeLog("Lead Name:  " + client.NameFirst + " " + client.NameLast, siteName);
                    }
                    catch (Exception err)
                    {
                        string errMsg = err.Message;
                    }

                    try
                    {
                        XmlNodeList Addrs = insureds[0].SelectNodes("GeneralPartyInfo/Addr");
                        // Every Addr is visited in document order, so if two carry the same
                        // AddrTypeCd, the later one overwrites the fields of the earlier one.
                        for (int a = 0; a < Addrs.Count; a++)
                        {
                            // A node without AddrTypeCd throws here and ends the whole address
                            // loop.
                            if (Addrs[a].SelectSingleNode("AddrTypeCd").InnerText == "StreetAddress")
                            {
                                // A missing child of a matched Addr throws and ends the whole
                                // loop, keeping only the fields assigned before it. For a mailing
                                // address, CountryCd must be present for Country to be set.
                                ho.Address = Addrs[a].SelectSingleNode("Addr1").InnerText;
                                ho.City = Addrs[a].SelectSingleNode("City").InnerText;
                                ho.State = Addrs[a].SelectSingleNode("StateProvCd").InnerText;
                                ho.Zip = Addrs[a].SelectSingleNode("PostalCode").InnerText;
                            }
                            else if (Addrs[a].SelectSingleNode("AddrTypeCd").InnerText == "MailingAddress")
                            {
                                client.Address = Addrs[a].SelectSingleNode("Addr1").InnerText;
                                client.City = Addrs[a].SelectSingleNode("City").InnerText;
                                client.State = Addrs[a].SelectSingleNode("StateProvCd").InnerText;
                                client.Zip = Addrs[a].SelectSingleNode("PostalCode").InnerText;
                                // For example, CountryCd "US" is stored as "USA", while "CA" is
                                // stored as "CA" unchanged.
                                if (Addrs[a].SelectSingleNode("CountryCd").InnerText == "US")
                                    client.Country = "USA";
                                else
                                    client.Country = Addrs[a].SelectSingleNode("CountryCd").InnerText;
                            }
                        }
                    }
                    catch { }
                    // With no MailingAddress entry, the client's address falls back to the
                    // property address, and the country is forced to USA.
                    if (string.IsNullOrEmpty(client.Address))
                    {
                        client.Address = ho.Address;
                        client.City = ho.City;
                        client.State = ho.State;
                        client.Zip = ho.Zip;
                        client.Country = "USA";
                    }

                    try
                    {
                        // Entries are told apart by PhoneTypeCd: "Phone" feeds the main and
                        // alternate numbers, "Cell" feeds the cell number, and any other type is
                        // skipped. A missing PhoneTypeCd or PhoneNumber throws and ends the loop
                        // for the remaining entries.
                        XmlNodeList Phones = insureds[0].SelectNodes("GeneralPartyInfo/Communications/PhoneInfo");
                        int p = 1;
                        for (int ph = 0; ph < Phones.Count; ph++)
                        {
                            string phoneType = Phones[ph].SelectSingleNode("PhoneTypeCd").InnerText;
                            if (phoneType == "Phone")
                            {

                                phoneNumber = Phones[ph].SelectSingleNode("PhoneNumber").InnerText;

                                if (p == 1)
                                {
                                    // Strips the country prefix and the hyphens, so
                                    // "+1-555-123-4567" becomes "5551234567". Only the first
                                    // "Phone" entry sets the main number. p then stays at 2, so
                                    // every later "Phone" entry overwrites the alternate and the
                                    // last one wins.
                                    client.PhoneNumber = phoneNumber.Replace("+1", "").Replace("-", "");
                                    p += 1;
                                }
                                else if (p == 2)
                                    client.PhoneNumberAlt = phoneNumber.Replace("+1", "").Replace("-", "");
                            }
                            else if (phoneType == "Cell")
                            {
                                // Unlike the "Phone" branch, an empty cell number is ignored, so
                                // an earlier non-empty cell survives it. A later non-empty cell
                                // number replaces it.
                                phoneNumber = Phones[ph].SelectSingleNode("PhoneNumber").InnerText;
                                if (!string.IsNullOrEmpty(phoneNumber))
                                    client.PhoneCell = phoneNumber.Replace("+1", "").Replace("-", "");
                            }
                        }
                    }
                    catch { }

                    try
                    {
                        XmlNodeList Emails = insureds[0].SelectNodes("GeneralPartyInfo/Communications/EmailInfo");
                        // Only the first email address is kept.
                        if (Emails.Count >= 1)
                            client.EmailAddress = Emails[0].SelectSingleNode("EmailAddr").InnerText;
                    }
                    catch { }

                    try
                    {
                        // The four fields inside are read in a fixed order within one try. A
                        // missing BirthDt skips all four, and a missing EducationLevelCd also
                        // skips the occupation. Only MaritalStatusCd is optional.
                        XmlNode birthDate = insureds[0].SelectSingleNode("InsuredOrPrincipalInfo/PersonInfo");
                        if (birthDate != null)
                        {
                            date = birthDate.SelectSingleNode("BirthDt").InnerText;
                            // For example, a BirthDt of "1980-04-15" is stored as "04/15/1980".
                            client.DateOfBirth = ConvertDate(date);

                            XmlNode maritalNode = birthDate.SelectSingleNode("MaritalStatusCd");
                            maritalStatus = maritalNode != null ? maritalNode.InnerText : "";
                            client.MaritalStatus = GetMaritalStatus(maritalStatus);

                            educationLevel = birthDate.SelectSingleNode("EducationLevelCd").InnerText;
                            client.EducationLevel = GetEducation(educationLevel);

                            occupation = birthDate.SelectSingleNode("OccupationDesc").InnerText;
                            client.Occupation = GetOccupation(occupation);

                        }
                    }
                    catch { }
                    // A failure in the co-applicant's names, such as a missing GivenName or
                    // Surname, jumps to the outer catch and skips the co-applicant's person info
                    // too. A missing PersonName element skips only the names.
                    try
                    {
                        // A co-applicant's data is read only when a second InsuredOrPrincipal
                        // exists.
                        if (insureds.Count > 1)
                        {

                            XmlNode coapplicantNameInfo = insureds[1].SelectSingleNode("GeneralPartyInfo/NameInfo/" +
                        "PersonName");
                            if (coapplicantNameInfo != null)
                            {
                                // The names are set in order, so a missing Surname still leaves
                                // the first and middle names set.
                                client.CoApplicantNameFirst = coapplicantNameInfo.SelectSingleNode("GivenName").InnerText;
                                XmlNode coMiddleNode = coapplicantNameInfo.SelectSingleNode("OtherGivenName");
                                client.CoApplicantNameMiddle = coMiddleNode != null ? coMiddleNode.InnerText : "";
                                client.CoApplicantNameLast = coapplicantNameInfo.SelectSingleNode("Surname").InnerText;
                            }

                            try
                            {
                                // The insured's rules apply again here: a missing BirthDt skips
                                // marital status, education and occupation, and a missing
                                // EducationLevelCd skips the occupation. The shared date,
                                // maritalStatus, educationLevel and occupation fields end up
                                // holding the co-applicant's values.
                                XmlNode coBirthDate = insureds[1].SelectSingleNode("InsuredOrPrincipalInfo/PersonInfo");
                                if (coBirthDate != null)
                                {
                                    date = coBirthDate.SelectSingleNode("BirthDt").InnerText;
                                    client.CoApplicantDateOfBirth = ConvertDate(date);

                                    XmlNode coMaritalNode = coBirthDate.SelectSingleNode("MaritalStatusCd");
                                    maritalStatus = coMaritalNode != null ? coMaritalNode.InnerText : "";
                                    client.CoApplicantMaritalStatus = GetMaritalStatus(maritalStatus);

                                    educationLevel = coBirthDate.SelectSingleNode("EducationLevelCd").InnerText;
                                    client.CoApplicantEducation = GetEducation(educationLevel);

                                    occupation = coBirthDate.SelectSingleNode("OccupationDesc").InnerText;
                                    client.CoApplicantOccupation = GetOccupation(occupation);

                                }
                            }
                            catch { }
                        }
                    }
                    catch { }

                }
                try
                {
                    // A missing HomeLineBusiness leaves this null. The effective-date try absorbs
                    // the first failure, but the Dwell lookup then throws, and the outer catch
                    // skips every dwelling field and the Location pass.
                    XmlNode homeLineBusiness = root.SelectSingleNode("HomeLineBusiness");
                    try
                    { ho.PolicyEffectiveDate = ConvertDate(homeLineBusiness.SelectSingleNode("ContractTerm/EffectiveDt").InnerText); }
                    catch { }

                    XmlNode Dwell = homeLineBusiness.SelectSingleNode("Dwell");

                    // The Location pass near the end of this block also sits inside this check, so
                    // without a Dwell element a PhysicalRisk location is never read.
                    if (Dwell != null)
                    {
                        try
                        {
                            XmlNode constructions = Dwell.SelectSingleNode("Construction");
                            if (constructions != null)
                            {
                                // The try opened above covers every Dwell section that follows. A
                                // missing Construction/Description throws here, outside any inner
                                // try, and so skips occupancy, protection, valuation, pool,
                                // coverages and locations.
                                constructionDesc = constructions.SelectSingleNode("Description").InnerText;
                                // GetConstruction returns "type,construction", for example
                                // "Masonry,Concrete Block". A description it doesn't map is
                                // returned unchanged. If that text has no comma, only
                                // ConstructionType is set.
                                construction = GetConstruction(constructionDesc).Split(',');
                                // An empty Description maps to "" and splits into one empty part,
                                // so ConstructionType becomes "". Text with two or more commas
                                // gives three or more parts and sets neither field.
                                if (construction.Length == 1)
                                {
                                    ho.ConstructionType = construction[0];
                                }
                                else if (construction.Length == 2)
                                {
                                    ho.ConstructionType = construction[0];
                                    ho.Construction = construction[1];
                                }

                                try
                                {
                                    // These are read in order, so a missing YearBuilt also skips
                                    // stories and roof, and a missing NumStories skips the roof.
                                    ho.YearBuilt = constructions.SelectSingleNode("YearBuilt").InnerText;
                                    ho.Stories = constructions.SelectSingleNode("NumStories").InnerText;
                                    roofMaterial = constructions.SelectSingleNode("RoofingMaterial/RoofMaterialCd").InnerText;
                                    ho.RoofMaterial = GetRoofMaterial(roofMaterial);

                                    // This check depends on ho.Construction, which is set above.
                                    // "Fire Resistive/Superior" maps to "Masonry,Superior", and
                                    // only then does a poured concrete roof get the combined
                                    // label.
                                    if (ho.RoofMaterial == "Poured Concrete" && ho.Construction == "Superior")
                                        ho.RoofMaterial = "Superior Construction w/Poured Concrete";
                                }
                                catch { }
                            }
                            try
                            {
                                // A missing ResidenceTypeCd also skips DwellUseCd. A missing
                                // DwellOccupancy skips both without throwing.
                                XmlNode ownerDwell = Dwell.SelectSingleNode("DwellOccupancy");
                                if (ownerDwell != null)
                                {
                                    structureType = ownerDwell.SelectSingleNode("ResidenceTypeCd").InnerText;
                                    ho.StructureType = GetStructureType(structureType);

                                    usageCode = ownerDwell.SelectSingleNode("DwellUseCd").InnerText;
                                    ho.UsageType = GetUsageType(usageCode);
                                }
                            }
                            catch { }

                            try
                            {
                                XmlNode protection = Dwell.SelectSingleNode("BldgProtection");
                                if (protection != null)
                                {
                                    // FireProtectionClassCd is required: without it, the hydrant
                                    // and alarm reads are skipped as well, because they are nested
                                    // inside this try.
                                    ho.ProtectionClass = protection.SelectSingleNode("FireProtectionClassCd").InnerText;

                                    // Any class that contains an 8 collapses to "8". For example,
                                    // "8B" and "8/9" both become "8".
                                    if (!string.IsNullOrEmpty(ho.ProtectionClass) && ho.ProtectionClass.Contains("8"))
                                        ho.ProtectionClass = "8";

                                    try
                                    {
                                        // The hydrant lookup has its own try, so a missing
                                        // DistanceToHydrant doesn't stop the alarm reads below.
                                        fireHydrant = protection.SelectSingleNode("DistanceToHydrant/NumUnits").InnerText;
                                        if (!string.IsNullOrEmpty(fireHydrant))
                                        {
                                            // Convert.ToInt16 throws on non-numeric text or on
                                            // values above 32767. The catch then leaves
                                            // FireHydrant unset. Exactly 1000 counts as within
                                            // 1000 feet.
                                            int hydrantDistance = Convert.ToInt16(fireHydrant);
                                            // For example, "750" gives "Within 1000 Feet" and
                                            // "1500" gives "More than 1000 Feet". A negative value
                                            // such as "-5" also passes this check and counts as
                                            // within.
                                            if (hydrantDistance <= 1000)
                                                ho.FireHydrant = "Within 1000 Feet";
                                            else
                                                ho.FireHydrant = "More than 1000 Feet";
                                        }
                                    }
                                    catch { }

                                    try
                                    {
                                        // The three device codes are read in sequence, so a
                                        // missing burglar code skips fire and sprinkler, and a
                                        // missing fire code skips the sprinkler.
                                        burglarCd = protection.SelectSingleNode("ProtectionDeviceBurglarCd").InnerText;
                                        ho.BurglarAlarm = GetBurglarAlarm(burglarCd);

                                        fireCd = protection.SelectSingleNode("ProtectionDeviceFireCd").InnerText;
                                        ho.FireAlarm = GetFireAlarm(fireCd);

                                        sprinklerCd = protection.SelectSingleNode("ProtectionDeviceSprinklerCd").InnerText;
                                        ho.Sprinklers = GetSprinkler(sprinklerCd);
                                    }
                                    catch { }
                                }
                            }
                            catch { }

                            try
                            {
                                XmlNode valuation = Dwell.SelectSingleNode("DwellInspectionValuation");
                                if (valuation != null)
                                {
                                    // HeatSourcePrimaryCd is required: without it, families,
                                    // stories, square feet, fireplaces and the valuation pool are
                                    // all skipped, and the Dwell-level pool below becomes the only
                                    // pool source.
                                    heatSourceCd = valuation.SelectSingleNode("HeatSourcePrimaryCd").InnerText;
                                    ho.PrimaryHeatSource = GetHeatSource(heatSourceCd);
                                    // An electric primary heat source is recorded as central heat
                                    // and air. On export, AddDwellInspectionValuation turns
                                    // CentralHeatAndAir "Yes" back into heat code "E".
                                    if (ho.PrimaryHeatSource == "Electric")
                                        ho.CentralHeatAndAir = "Yes";

                                    // NumFamilies, NumStoriesInDwellingCd and TotalArea/NumUnits
                                    // are each required in turn. The first missing one stops the
                                    // rest of this section, apart from nothing, since the
                                    // fireplace and pool reads come after them.
                                    ho.Families = valuation.SelectSingleNode("NumFamilies").InnerText;

                                    stories = valuation.SelectSingleNode("NumStoriesInDwellingCd").InnerText;
                                    // When a DwellInspectionValuation is present, this replaces
                                    // the Stories value read from Construction/NumStories.
                                    ho.Stories = GetStories(stories);

                                    ho.SquareFeet = valuation.SelectSingleNode("TotalArea/NumUnits").InnerText;

                                    // Fireplaces has its own try, so an absent FireplaceInfo
                                    // doesn't block the pool reads that follow.
                                    try
                                    { ho.Fireplaces = valuation.SelectSingleNode("FireplaceInfo/NumFireplaces").InnerText; }
                                    catch { }

                                    try
                                    {
                                        // An AboveGroundInd other than "0" or "1" leaves Pool
                                        // unset. ApprovedFenceInd is read only when AboveGroundInd
                                        // exists, and a fence value other than "1" leaves
                                        // PoolFence as it was.
                                        pool = valuation.SelectSingleNode("SwimmingPool/AboveGroundInd").InnerText;
                                        if (pool == "0")
                                            ho.Pool = "Inground - 300 - 600 sq. ft.";
                                        else if (pool == "1")
                                            ho.Pool = "Above Ground";

                                        pool = valuation.SelectSingleNode("SwimmingPool/ApprovedFenceInd").InnerText;
                                        if (pool == "1")
                                            ho.PoolFence = true;
                                    }
                                    catch { }
                                }
                            }
                            catch { }
                            // The pool may appear under DwellInspectionValuation or directly under
                            // Dwell. The Dwell-level copy is read only when the valuation gave no
                            // pool. The export writes it in both places.
                            if (string.IsNullOrEmpty(ho.Pool))
                            {
                                try
                                {
                                    pool = Dwell.SelectSingleNode("SwimmingPool/AboveGroundInd").InnerText;
                                    if (pool == "0")
                                        ho.Pool = "Inground - 300 - 600 sq. ft.";
                                    else if (pool == "1")
                                        ho.Pool = "Above Ground";

                                    pool = Dwell.SelectSingleNode("SwimmingPool/ApprovedFenceInd").InnerText;
                                    if (pool == "1")
                                        ho.PoolFence = true;
                                }
                                catch { }
                            }
                            try
                            {
                                // A Coverage without CoverageCd throws and ends the loop, so the
                                // coverages after it are lost. Codes not listed below are ignored,
                                // and a repeated code overwrites the earlier value.
                                XmlNodeList Coverages = Dwell.SelectNodes("Coverage");
                                for (int c = 0; c < Coverages.Count; c++)
                                {
                                    coverageCd = Coverages[c].SelectSingleNode("CoverageCd").InnerText;
                                    // Reset for each coverage, so that a coverage with no Limit
                                    // doesn't carry over the previous coverage's limit.
                                    limit = "";
                                    try
                                    {
                                        limit = Coverages[c].SelectSingleNode("Limit").InnerText;
                                    }
                                    catch { }

                                    if (!string.IsNullOrEmpty(coverageCd))
                                    {
                                        if (coverageCd == "DED")
                                        {
                                            // Both Deductible children are required. A missing one
                                            // ends the whole coverage loop, not just this entry.
                                            string dedType = Coverages[c].SelectSingleNode("Deductible/DeductibleTypeCd").InnerText;
                                            ho.AllOtherPerilsDeductible = Coverages[c].SelectSingleNode("Deductible/FormatInteger").InnerText;
                                            // A "PC" deductible is a percentage, so "2" becomes
                                            // "2%". Any other type is formatted as a dollar amount
                                            // by CF.
                                            if (dedType == "PC")
                                                ho.AllOtherPerilsDeductible += "%";
                                            else
                                                ho.AllOtherPerilsDeductible = CF.GetFormattedDollarAmount(ho.AllOtherPerilsDeductible);
                                        }
                                        else if (coverageCd == "DWELL")
                                        {
                                            // Coverages A, B and C keep the Limit text exactly as
                                            // written, while E and F go through
                                            // CF.GetFormattedDollarAmount.
                                            ho.CoverageA = limit;
                                        }
                                        else if (coverageCd == "OS")
                                        {
                                            ho.CoverageB = limit;
                                        }
                                        else if (coverageCd == "PP")
                                        {
                                            ho.CoverageC = limit;
                                        }
                                        else if (coverageCd == "PL")
                                        {
                                            ho.CoverageE = CF.GetFormattedDollarAmount(limit);
                                        }
                                        else if (coverageCd == "MEDPM")
                                        {
                                            ho.CoverageF = CF.GetFormattedDollarAmount(limit);
                                        }
                                        else if (coverageCd == "PPREP")
                                        {
                                            // Only the presence of this code matters. Any limit it
                                            // carries is ignored.
                                            ho.OptionalPersonalPropertyReplacementCost = true;
                                        }
                                    }

                                }
                            }
                            catch { }
                            try
                            {
                                // Locations are looked up under the quote request root, not under
                                // Dwell. Only the PhysicalRisk type is used, and a later
                                // PhysicalRisk entry can override an earlier one.
                                XmlNodeList Locations = root.SelectNodes("Location");
                                for (int l = 0; l < Locations.Count; l++)
                                {
                                    // A Location lacking Addr/AddrTypeCd throws and ends the loop
                                    // for the Locations after it.
                                    string addrType = Locations[l].SelectSingleNode("Addr/AddrTypeCd").InnerText;
                                    if (addrType == "PhysicalRisk")
                                    {
                                        string addr = Locations[l].SelectSingleNode("Addr/Addr1").InnerText;
                                        // A PhysicalRisk location replaces the street address only
                                        // when its Addr1 differs. In that case city, state and zip
                                        // are taken from the location as well.
                                        if (ho.Address != addr)
                                        {
                                            // If ho.Address was never set, any Addr1 text differs
                                            // from it, so the location supplies the whole property
                                            // address.
                                            ho.Address = addr;
                                            ho.City = Locations[l].SelectSingleNode("Addr/City").InnerText;
                                            ho.State = Locations[l].SelectSingleNode("Addr/StateProvCd").InnerText;
                                            ho.Zip = Locations[l].SelectSingleNode("Addr/PostalCode").InnerText;
                                        }
                                    }
                                }
                            }
                            catch { }
                        }
                        catch { }
                    }
                }
                catch { }
            }
            catch { }
            // Runs even when parsing failed part way through. The globals then receive whatever
            // fields were filled before the failure, possibly none.
            QRGlobals.client = client;
            QRGlobals.ho = ho;
        }

        /// <summary>
        /// Maps a stories code to the label that SetStories turns back into a code. Unlisted codes
        /// pass through, so for example "5" stays "5" here and is exported as "4".
        /// </summary>
        static string GetStories(string Submitted)
        {
            switch (Submitted)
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
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// "L" and "M" both become "Propane", so on export either one comes back as "L". "O"
        /// becomes "Oil", which SetPrimaryHeatSource does not list, so it exports with no heat
        /// code.
        /// </summary>
        static string GetHeatSource(string Submitted)
        {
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
                    return "Oil";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// Maps sprinkler codes to the labels SetSprinklers reverses. An unknown code passes
        /// through here and also through SetSprinklers, so it is written back unchanged.
        /// </summary>
        static string GetSprinkler(string Submitted)
        {
            switch (Submitted)
            {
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
        /// "BLC" and "CN" both become "Rep to Central Station", which SetFire writes as "CN". An
        /// unknown code passes through here, but SetFire turns it into "NO".
        /// </summary>
        static string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "BLC":
                case "CN":
                    return "Rep to Central Station";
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
        /// Three codes share the central-station label, and SetBurglar writes that label back as
        /// "CN". An unlisted code passes through here but exports as "NO".
        /// </summary>
        static string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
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
        /// "1" and "2" both give "Primary", which exports as "1" together with an OWNER occupancy
        /// type. Unlisted codes pass through and, unless they equal a SetUsage label, export as
        /// "1".
        /// </summary>
        static string GetUsageType(string Submitted)
        {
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
        /// "Single Family", "Condo", "Apartment" and "Mobile Home" map straight back through
        /// SetStructureType. "Townhouse", "Rowhouse", "Co-Op" and "Other" are not among its cases
        /// and export as "DW".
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
        /// Several codes merge into one label, and SetRoofMaterial picks one code per label. For
        /// example, "WOODK" exports as "CEDRS", "ALUM" as "COMP", "CLAY" (Barrel Tile) as "TILE"
        /// and "COPP" as "METL".
        /// </summary>
        static string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "";
                case "TAR":
                    return "Tar and Gravel";
                case "POUR":
                    return "Poured Concrete";
                case "WOODK":
                case "CEDRS":
                    return "Wood Shingle";
                case "ALUM":
                case "COMP":
                    return "Composite Shingle";
                case "CLAY":
                    return "Barrel Tile";
                case "TILE":
                    return "Tile";
                case "CONC":
                    return "Tile-Concrete";
                case "COPP":
                case "METL":
                case "SEAMMETAL":
                    return "Metal";
                case "OT":
                    return "Other";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// The text before the comma goes to ConstructionType and the text after it to
        /// Construction. Only the latter is read back, by SetConstruction, on export.
        /// </summary>
        static string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "";
                case "Asbestos and Stucco":
                    // Each result is "type,construction" and is split by ParseXML. Both "Masonry"
                    // and "Concrete Block" map to the same pair.
                    return "Frame,Frame - Stucco";
                case "Concrete Block":
                    return "Masonry,Concrete Block";
                case "Frame":
                    return "Frame,Frame";
                case "Log":
                    return "Frame,Logs";
                case "Masonry":
                    return "Masonry,Concrete Block";
                case "Masonry Veneer":
                    return "Frame,Masonry Veneer";
                case "Aluminum":
                    return "Frame,Aluminum Siding";
                case "Metal/Plastic Siding":
                case "Plastic/Vinyl Siding":
                    return "Frame,Vinyl Siding";
                case "Fire Resistive/Superior":
                    return "Masonry,Superior";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Any description not listed maps to "Other", never to the raw text.
        /// </summary>
        static string GetOccupation(string Submitted)
        {
            // Returns one of the broad category labels below. Of these, only "Personal
            // Care/Service", "Retired", "Unemployed" and "Other" are also SetOccupationCode cases,
            // so the other labels export with code "UN", while OccupationDesc carries the label
            // text.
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
        /// Labels produced here go to SetEducationCode on export. "High School Diploma" and
        /// "Associates Degree" map back to a code, while labels such as "Bachelors", "Masters" or
        /// "Phd" are not among its cases and export as "Unknown".
        /// </summary>
        static string GetEducation(string Submitted)
        {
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
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Unlike most of the mappers here, an unknown code gives an empty string rather than
        /// echoing the code back.
        /// </summary>
        static string GetMaritalStatus(string Submitted)
        {
            // "C", "V" and "S" all become "Single", and AddPersonInfoToXML writes that label back
            // as "S", so a file with "C" or "V" is re-exported as "S".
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
        /// Turns "yyyy-mm-dd" or "yyyy/mm/dd" into "mm/dd/yyyy". A value already in "mm/dd/yyyy"
        /// form passes through unchanged. Null, empty, or anything that doesn't split into exactly
        /// three parts returns an empty string.
        /// </summary>
        static string ConvertDate(string Submitted)
        {
            if (!string.IsNullOrEmpty(Submitted))
            {
                string[] dateParts;
                // A hyphen anywhere selects the hyphen split, so mixed separators such as
                // "1980-04/15" give two parts and return "".
                if (Submitted.Contains("-"))
                    dateParts = Submitted.Split('-');
                else
                    dateParts = Submitted.Split('/');

                // Examples: "1980/4/5" gives "4/5/1980", "15-04-1980" keeps its order as
                // "15/04/1980", and "19800415" has a single part and gives "".
                if (dateParts.Length == 3)
                {
                    // A four-character first part is taken to be the year, and it is moved to the
                    // end.
                    if (dateParts[0].Length == 4)
                        return dateParts[1] + "/" + dateParts[2] + "/" + dateParts[0];
                    else
                        return dateParts[0] + "/" + dateParts[1] + "/" + dateParts[2];
                }
            }
            else
                return "";

            return "";
        }

        /// <summary>
        /// Runs three steps that must stay in this order: pick the folder, build and save the XML,
        /// then open the saved file if the save succeeded and nowCerts is not set.
        /// </summary>
        public void Export()
        {
            if (QRGlobals.User.EmailAddress == "jdoe@company.example")
            {
            }
            // The builders read only the static client and ho, so both are reloaded from QRGlobals
            // here, before the folder lookup and the XML build.
            client = QRGlobals.client;
            ho = QRGlobals.ho;
            if (nowCerts)
                siteName = client.NameLast + "_NowCerts_Home_Export";
            else
                siteName = client.NameLast + "_Hawksoft_Home_Export";

            // Removes the previous log for this client and site, so the log covers only this
            // export.
            string LogName = System.IO.Path.Combine(QRGlobals.LoggingFolder, siteName + ".log");
            // File.Exists returns false for a missing file or folder rather than throwing, so a
            // first export simply skips the delete.
            if (File.Exists(LogName))
                File.Delete(LogName);


            // GetHawksoftFoler also writes siteName and hsPath. Its result must be in hsFolder
            // before CreateHawksoftXML builds the output path.
            hsFolder = GetHawksoftFoler(siteName);

            // CreateHawksoftXML catches and logs its own errors. The only sign of success it
            // leaves for the step below is fileSaved.
            CreateHawksoftXML();

            // The file is opened only after a successful save, and not for NowCerts. Process.Start
            // on a file path opens it with the program associated with its extension.
            if (fileSaved && !nowCerts)
            {
                try
                {
                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.FileName = QRGlobals.XMLFileName;
                    startInfo.Arguments = QRGlobals.XMLFileName;
                    Process.Start(startInfo);
                    CF.WaitUsingTicks(3);
                    Logging.writeLog("Launched Hawksoft with file", siteName);
                }
                catch (Exception err)
                {
                    Logging.writeLog("Error launching Hawksoft:  " + err.Message, siteName);
                }
            }
        }

        /// <summary>
        /// Chooses the transfer folder in this order: the HawksoftExport option, if that folder
        /// exists; otherwise the Transfer subfolder of the install path. The install path comes
        /// from the options file, then the registry, then C:\HAW. "0" counts as missing at each
        /// step. The folder is created if absent. If anything throws before a folder is chosen, the
        /// result is an empty string.
        /// </summary>
        internal static string GetHawksoftFoler(string Site)
        {
            siteName = Site;
            string transferFolder = "";
            try
            {
                // Both option values come from the same options file in the site options folder.
                string runFile = System.IO.Path.Combine(QRGlobals.SiteOptionsFolder, "Hawksoft.xml");
                string HawksoftFolder = XMLClass.GetNodeValue(runFile, "Options", "HawksoftExport");
                // A configured export folder is used only if it already exists. Otherwise the
                // install-path route below is taken, and the configured folder is never created.
                if (!string.IsNullOrEmpty(HawksoftFolder) && Directory.Exists(HawksoftFolder))
                {
                    transferFolder = HawksoftFolder;
                }
                else
                {
                    hsPath = XMLClass.GetNodeValue(runFile, "Options", "HawksoftInstall");
                    Logging.writeLog("Hawksoft Path from defaults: " + hsPath, siteName);

                    // Registry.GetValue returns null when the key itself is missing, and the
                    // string cast throws if the value is stored as a non-string type. This try
                    // absorbs that, and the default path below then applies.
                    try
                    {
                        if (string.IsNullOrEmpty(hsPath) || hsPath == "0")
                        {
                            // "0" is the value returned when the key or value is absent, so the
                            // check below treats it like an empty path.
                            hsPath = (string)Registry.GetValue(@"HKEY_CURRENT_USER\Software\HawkSoft\HawkSoft CMS\Launch", "Path", "0");
                            Logging.writeLog("Hawksoft Path from Registry: " + hsPath, siteName);
                            CF.WaitUsingTicks(1);
                        }
                    }
                    catch { }

                    // A null from the registry also lands here, so the default covers a missing
                    // key, a missing value, an empty option and "0" alike.
                    if (string.IsNullOrEmpty(hsPath) || hsPath == "0")
                    {
                        hsPath = @"C:\HAW";
                        Logging.writeLog("Hawksoft Default Path: " + hsPath, siteName);
                    }
                    // For example, with no install option and nothing in the registry, hsPath ends
                    // as "C:\HAW" and the transfer folder is "C:\HAW\Transfer".
                    transferFolder = hsPath + @"\Transfer";
                    Logging.writeLog("Hawksoft Transfer directory for Export file: " + transferFolder, siteName);
                }
                    // Runs for both routes, once transferFolder has been chosen.
                    Logging.writeLog("Checking for file in folder:  " + transferFolder, siteName);
                // CreateDirectory also builds any missing parent folders. If it fails, the path is
                // still returned, and the later Save throws inside CreateHawksoftXML, where the
                // error is only logged.
                if (!Directory.Exists(transferFolder))
                {
                    try
                    {
                        Directory.CreateDirectory(transferFolder);
                        Logging.writeLog("Directory Created:  " + transferFolder, siteName);
                    }
                    catch { }
                }
            }
            catch { }
            // An empty result makes Path.Combine in CreateHawksoftXML return just the file name,
            // so the file would be written relative to the working directory.
            return transferFolder;
        }

        /// <summary>
        /// Must run after Export has set client, ho and hsFolder. The document is built top-down,
        /// because each builder looks up its parent by path and needs that parent in place first.
        /// </summary>
        public static void CreateHawksoftXML()
        {
            try
            {
                // The export requires both names, because they make up the file name.
                if (string.IsNullOrEmpty(client.NameFirst) || string.IsNullOrEmpty(client.NameLast))
                {
                    System.Windows.Forms.MessageBox.Show("You need to open a Client before Exporting to Hawksoft", "Client required");
                    return;
                }
                if (nowCerts)
                {
                    // The random id makes each NowCerts file name unique.
                    fileName = "NowCerts_Home_" + client.NameLast + "_" + client.NameFirst + "_" + CF.CreateRandomIdReturnString() + ".xml";
                }
                else
                {
                    // This name is fixed per client, so a later export for the same client
                    // replaces the earlier file.
                    fileName = "Hawksoft_Home_" + client.NameLast + "_" + client.NameFirst + ".cmsacordxml";
                }
                // Spaces are removed from the names, so "Van Dyke" becomes "VanDyke".
                fileName = fileName.Replace(" ", "");

                // The full path is stored in QRGlobals before the document is built, and Export
                // later opens this same path.
                QRGlobals.XMLFileName = System.IO.Path.Combine(hsFolder, fileName);

                // A fresh document each time, so nothing from an earlier import or export carries
                // over.
                xDoc = new XmlDocument();
                // Passing null for encoding and standalone leaves both attributes out of the
                // declaration, so only the version is written.
                XmlDeclaration xmlDeclaration = xDoc.CreateXmlDeclaration("1.0", null, null);
                xDoc.AppendChild(xmlDeclaration);
                XmlElement root = xDoc.CreateElement("ACORD");
                xDoc.AppendChild(root);

                // These two elements are attached by tag name. Each parent tag is unique at this
                // point, so the last match is the only one.
                AppendXMLWithNewNode("ACORD", "InsuranceSvcRq");
                AppendXMLWithNewNode("InsuranceSvcRq", "HomePolicyQuoteInqRq");
                // This path already starts with "/", and the builders prepend another, which gives
                // "//ACORD/...". That XPath looks for ACORD at any depth, which here is only the
                // root, so it matches the same elements.
                homePolicyQuoteRoot = @"/ACORD/InsuranceSvcRq/HomePolicyQuoteInqRq";

                // The order of these four calls is the order of the elements inside the request:
                // PersPolicy, HomeLineBusiness, then the property and mailing Locations.
                AddPersPolicyToXML(homePolicyQuoteRoot);

                AddHomeLineBusinessToXML(homePolicyQuoteRoot);

                // The id "Location1" must match the LocationRef written on Dwell in AddDwellToXML.
                AddLocationsToXML(homePolicyQuoteRoot, "Property", "Location1");
                // The mailing Location repeats the client's address already written under
                // GeneralPartyInfo, just as the property Location repeats ho's, so each address
                // appears twice in the file.
                AddLocationsToXML(homePolicyQuoteRoot, "Mailing", "Location2");


                // Save overwrites any existing file at this path.
                xDoc.Save(QRGlobals.XMLFileName);

                // Reached only if Save didn't throw. Any earlier exception skips this line and the
                // message box, and is only logged.
                fileSaved = true;

                Logging.writeLog("HawkSoft file created in directory:\r\n" + hsFolder +
                    "  File Name:  " + fileName, siteName);

                System.Windows.Forms.MessageBox.Show("HawkSoft file created in directory:\r\n" + hsFolder +
                    "\r\n\r\nFile Name:  " + fileName, "File Exported");
            }
            catch (Exception err)
            {
                Logging.writeLog("Error Creating XML file:  " + err.Message, siteName);
            }
        }

        /// <summary>
        /// Adds one Location with the given id under the quote request and fills it with one Addr.
        /// "Property" writes ho's address with country "US", and any other Type writes the client's
        /// mailing address.
        /// </summary>
        private static void AddLocationsToXML(string RootName, string Type, string Id)
        {
            try
            {
                // Picks the last element matching the absolute path, which is the one the caller
                // just created. If nothing matches, nodes.Count - 1 is -1, the indexer throws, and
                // the catch skips this Location.
                nodes = xDoc.SelectNodes(@"/" + RootName);
                currentNode = nodes[nodes.Count - 1];
                newNode = xDoc.CreateNode(XmlNodeType.Element, "Location", null);
                // AddAddrToXML selects this path and takes the last Location, which is the one
                // appended below, so the Addr lands in the right Location.
                locationRoot = RootName + "/Location";

                XmlAttribute xAtt = xDoc.CreateAttribute("id");
                xAtt.Value = Id;
                newNode.Attributes.Append(xAtt);
                currentNode.AppendChild(newNode);

                if (Type == "Property")
                {
                    AddAddrToXML(locationRoot, "StreetAddress", ho.Address,
                        ho.Address2, ho.City, ho.State, ho.Zip, "US");
                }
                else
                {
                    string country = "US";
                    // International clients keep client.Country as stored. Everyone else is
                    // written as "US", although ParseXML stores a US country as "USA".
                    if (client.International)
                        country = client.Country;
                    AddAddrToXML(locationRoot, "MailingAddress", client.Address,
                        client.Address2, client.City, client.State, client.Zip, country);
                }

            }
            catch { }

        }

        /// <summary>
        /// Writes HomeLineBusiness with its LOBCd, then the optional ContractTerm, then the whole
        /// Dwell subtree. The two child builders find HomeLineBusiness again by path.
        /// </summary>
        private static void AddHomeLineBusinessToXML(string RootName)
        {
            try
            {
                nodes = xDoc.SelectNodes(@"/" + RootName);
                currentNode = nodes[nodes.Count - 1];
                newNode = xDoc.CreateNode(XmlNodeType.Element, "HomeLineBusiness", null);

                AddToNewNode(newNode, "LOBCd", "HOME");

                currentNode.AppendChild(newNode);

                // ContractTerm is written only when there is an effective date.
                if (!string.IsNullOrEmpty(ho.PolicyEffectiveDate))
                {
                    // Both roots are the same HomeLineBusiness path, and its last match is the
                    // element appended above.
                    contractTermRoot = RootName + "/HomeLineBusiness";
                    AddContractTermToXML(contractTermRoot);
                }

                homeLineBusinessRoot = RootName + "/HomeLineBusiness";
                AddDwellToXML(homeLineBusinessRoot);
            }
            catch { }
        }

        /// <summary>
        /// Appends Dwell and then runs its child builders in this order: Construction,
        /// DwellOccupancy, AreaTypeSurroundingsCd, BldgProtection, DwellInspectionValuation, an
        /// optional SwimmingPool, and the coverages. Each child builder finds Dwell again through
        /// dwellRoot, so Dwell must be in the tree before they run.
        /// </summary>
        private static void AddDwellToXML(string RootName)
        {
            try
            {
                nodes = xDoc.SelectNodes(@"/" + RootName);
                currentNode = nodes[nodes.Count - 1];
                newNode = xDoc.CreateNode(XmlNodeType.Element, "Dwell", null);
                dwellRoot = RootName + "/Dwell";

                XmlAttribute xAtt = xDoc.CreateAttribute("LocationRef");
                xAtt.Value = "Location1";
                newNode.Attributes.Append(xAtt);

                AddToNewNode(newNode, "PrincipalUnitAtRiskInd", "1");

                currentNode.AppendChild(newNode);

                AddConstructionToXML(dwellRoot);
                AddDwellOccupancyToXML(dwellRoot);
                AddAreaTypeSurroundingsCdToXML(dwellRoot);
                AddBldgProtectionToXML(dwellRoot);
                AddDwellInspectionValuation(dwellRoot);
                // The pool is written here and again under DwellInspectionValuation, mirroring the
                // two places the import reads it from.
                if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None")
                    AddSwimmingPoolToXML(dwellRoot);
                AddCoverages(dwellRoot);

                currentNode.AppendChild(newNode);
            }
            catch { }
        }

        /// <summary>
        /// Writes one Coverage per filled value, in a fixed order: deductible, A, B, C, E, F, the
        /// optional PPREP flag, then RCD. The static coverageCd, coverageDesc and limit serve as
        /// scratch, so after the call they hold the RCD values.
        /// </summary>
        private static void AddCoverages(string dwellRoot)
        {
            if (!string.IsNullOrEmpty(ho.AllOtherPerilsDeductible))
            {
                coverageCd = "DED";
                coverageDesc = "";
                // GetNumbersOnly removes the "%" or "$" formatting added on import, so "2%" is
                // written as "2" with deductible type "PC".
                limit = CF.GetNumbersOnly(ho.AllOtherPerilsDeductible);
                // For example, "2%" gives type "PC", and any text without "%" gives "FL".
                string dedType = ho.AllOtherPerilsDeductible.Contains("%") ? "PC" : "FL";
                AddCoverageToXML(dwellRoot, coverageCd, coverageDesc, limit, dedType);
            }

            if (!string.IsNullOrEmpty(ho.CoverageA))
            {
                coverageCd = "DWELL";
                coverageDesc = "Dwelling structure replacement (Coverage A)";
                limit = CF.GetNumbersOnly(ho.CoverageA);
                AddCoverageToXML(dwellRoot, coverageCd, coverageDesc, limit);
            }

            if (!string.IsNullOrEmpty(ho.CoverageB))
            {
                coverageCd = "OS";
                coverageDesc = "Other Structure replacement (Coverage B)";
                limit = CF.GetNumbersOnly(ho.CoverageB);
                AddCoverageToXML(dwellRoot, coverageCd, coverageDesc, limit);
            }

            if (!string.IsNullOrEmpty(ho.CoverageC))
            {
                coverageCd = "PP";
                coverageDesc = "Contents or personal property (Coverage C)";
                limit = CF.GetNumbersOnly(ho.CoverageC);
                AddCoverageToXML(dwellRoot, coverageCd, coverageDesc, limit);
            }

            if (!string.IsNullOrEmpty(ho.CoverageE))
            {
                coverageCd = "PL";
                coverageDesc = "Personal Liability";
                limit = CF.GetNumbersOnly(ho.CoverageE);
                AddCoverageToXML(dwellRoot, coverageCd, coverageDesc, limit);
            }

            if (!string.IsNullOrEmpty(ho.CoverageF))
            {
                coverageCd = "MEDPM";
                coverageDesc = "Med Pay Liability";
                limit = CF.GetNumbersOnly(ho.CoverageF);
                AddCoverageToXML(dwellRoot, coverageCd, coverageDesc, limit);
            }
            if (ho.OptionalPersonalPropertyReplacementCost)
            {
                coverageCd = "PPREP";
                coverageDesc = "Personal Property Replacement Cost";
                // PPREP carries no limit, so AddCoverageToXML writes only its code and
                // description.
                limit = "";
                AddCoverageToXML(dwellRoot, coverageCd, coverageDesc, limit);
            }

            // The replacement cost on dwelling coverage is always written, with no limit.
            coverageCd = "RCD";
            coverageDesc = "Replacement Cost - Dwelling";
            limit = "";
            AddCoverageToXML(dwellRoot, coverageCd, coverageDesc, limit);
        }

        /// <summary>
        /// Appends a Coverage under RootName and gives it either a Deductible, when DeductibleType
        /// is set, or a Limit, when Limit isn't empty, but never both. The child builders find it
        /// as the last match of RootName + "/Coverage", which is the one just appended.
        /// </summary>
        private static void AddCoverageToXML(string RootName, string CoverageCd, string CoverageDesc, string Limit, string DeductibleType = "")
        {
            try
            {
                nodes = xDoc.SelectNodes(@"/" + RootName);
                currentNode = nodes[nodes.Count - 1];
                newNode = xDoc.CreateNode(XmlNodeType.Element, "Coverage", null);
                AddToNewNode(newNode, "CoverageCd", CoverageCd);
                // An empty description leaves out CoverageDesc. Among the calls in AddCoverages,
                // only the DED entry passes one.
                if (!string.IsNullOrEmpty(CoverageDesc))
                    AddToNewNode(newNode, "CoverageDesc", CoverageDesc);

                currentNode.AppendChild(newNode);

                if (!string.IsNullOrEmpty(DeductibleType))
                    AddDeductibleToXML(RootName + "/Coverage", Limit, DeductibleType);
                else
                {
                    if (!string.IsNullOrEmpty(Limit))
                        AddLimitToXML(RootName + "/Coverage", Limit);
                }
            }
            catch { }
        }

        /// <summary>
        /// Wraps the value in Limit/FormatInteger under the last Coverage on the path, the same
        /// element ParseXML reads a coverage limit from.
        /// </summary>
        private static void AddLimitToXML(string RootName, string Limit)
        {
            try
            {
                nodes = xDoc.SelectNodes(@"/" + RootName);
                currentNode = nodes[nodes.Count - 1];
                newNode = xDoc.CreateNode(XmlNodeType.Element, "Limit", null);
                AddToNewNode(newNode, "FormatInteger", Limit);

                currentNode.AppendChild(newNode);
            }
            catch { }
        }

        /// <summary>
        /// Writes FormatInteger and DeductibleTypeCd inside Deductible, the two children ParseXML
        /// requires for a DED coverage.
        /// </summary>
        private static void AddDeductibleToXML(string RootName, string Limit, string DeductibleType)
        {
            try
            {
                nodes = xDoc.SelectNodes(@"/" + RootName);
                currentNode = nodes[nodes.Count - 1];
                newNode = xDoc.CreateNode(XmlNodeType.Element, "Deductible", null);
                AddToNewNode(newNode, "FormatInteger", Limit);
                AddToNewNode(newNode, "DeductibleTypeCd", DeductibleType);
                currentNode.AppendChild(newNode);
            }
            catch { }
        }

        /// <summary>
        /// Writes heat source, families and stories, then attaches TotalArea, an optional
        /// FireplaceInfo and an optional SwimmingPool through builders that find this element again
        /// through dwellInspectionValuationRoot.
        /// </summary>
        private static void AddDwellInspectionValuation(string RootName)
        {
            try
            {
                nodes = xDoc.SelectNodes(@"/" + RootName);
                currentNode = nodes[nodes.Count - 1];
                newNode = xDoc.CreateNode(XmlNodeType.Element, "DwellInspectionValuation", null);
                dwellInspectionValuationRoot = RootName + "/DwellInspectionValuation";

                // Central heat and air takes priority over the stored heat source.
                if (ho.CentralHeatAndAir == "Yes")
                    heatSourceCd = "E";
                else
                    heatSourceCd = SetPrimaryHeatSource(ho.PrimaryHeatSource);
                // An empty code leaves out HeatSourcePrimaryCd. ParseXML needs that element before
                // it reads anything else in this section, so re-importing such a file skips
                // families, stories and square feet.
                if (!string.IsNullOrEmpty(heatSourceCd))
                    AddToNewNode(newNode, "HeatSourcePrimaryCd", heatSourceCd);

                // NumFamilies is always written, and is empty if ho.Families is unset.
                AddToNewNode(newNode, "NumFamilies", ho.Families);

                // For example, "1.5" becomes "1H" and "Bi-Level" becomes "BILEVEL".
                storiesCd = SetStories(ho.Stories);
                AddToNewNode(newNode, "NumStoriesInDwellingCd", storiesCd);

                currentNode.AppendChild(newNode);
                AddTotalAreaToXML(dwellInspectionValuationRoot);
                // A fireplace count that is empty or "None" leaves out FireplaceInfo.
                if(!string.IsNullOrEmpty(ho.Fireplaces) && ho.Fireplaces != "None")
                    AddFireplaceInfoToXML(dwellInspectionValuationRoot);
                if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None")
                    AddSwimmingPoolToXML(dwellInspectionValuationRoot);

                currentNode.AppendChild(newNode);
            }
            catch { }
        }

        /// <summary>
        /// Depends on the caller's check that ho.Pool is not blank, because Contains on a null Pool
        /// throws, and the catch then drops the element.
        /// </summary>
        private static void AddSwimmingPoolToXML(string RootName)
        {
            try
            {
                nodes = xDoc.SelectNodes(@"/" + RootName);
                currentNode = nodes[nodes.Count - 1];
                newNode = xDoc.CreateNode(XmlNodeType.Element, "SwimmingPool", null);
                // Any label containing "Above", such as "Above Ground", gives "1". Anything else,
                // such as "Inground - 300 - 600 sq. ft.", gives "0", matching how ParseXML reads
                // AboveGroundInd.
                if (ho.Pool.Contains("Above"))
                    pool = "1";
                else
                    pool = "0";

                // A screened enclosure with a nonzero area also counts as an approved fence.
                if (ho.PoolFence || (!string.IsNullOrEmpty(ho.ScreenedEnclosureSquareFeet) && ho.ScreenedEnclosureSquareFeet != "0"))
                    fence = "1";
                else
                    fence = "0";

                AddToNewNode(newNode, "AboveGroundInd", pool);
                AddToNewNode(newNode, "ApprovedFenceInd", fence);
                currentNode.AppendChild(newNode);
            }
            catch { }
        }

        /// <summary>
        /// The type code is fixed as "Other". Only the count comes from ho.Fireplaces, written as
        /// stored.
        /// </summary>
        private static void AddFireplaceInfoToXML(string RootName)
        {
            try
            {
                nodes = xDoc.SelectNodes(@"/" + RootName);
                currentNode = nodes[nodes.Count - 1];
                newNode = xDoc.CreateNode(XmlNodeType.Element, "FireplaceInfo", null);
                AddToNewNode(newNode, "FireplaceTypeCd", "Other");
                AddToNewNode(newNode, "NumFireplaces", ho.Fireplaces);
                currentNode.AppendChild(newNode);
            }
            catch { }
        }

        /// <summary>
        /// TotalArea/NumUnits is written even when ho.SquareFeet is empty, so the element always
        /// exists for ParseXML to read.
        /// </summary>
        private static void AddTotalAreaToXML(string RootName)
        {
            try
            {
                nodes = xDoc.SelectNodes(@"/" + RootName);
                currentNode = nodes[nodes.Count - 1];
                newNode = xDoc.CreateNode(XmlNodeType.Element, "TotalArea", null);
                AddToNewNode(newNode, "NumUnits", ho.SquareFeet);
                currentNode.AppendChild(newNode);
            }
            catch { }
        }

        /// <summary>
        /// The three device codes are always written, with "NO" for an empty or "None" label.
        /// FireProtectionClassCd appears only when set, and the hydrant distance is nested inside.
        /// </summary>
        private static void AddBldgProtectionToXML(string RootName)
        {
            try
            {
                nodes = xDoc.SelectNodes(@"/" + RootName);
                currentNode = nodes[nodes.Count - 1];
                newNode = xDoc.CreateNode(XmlNodeType.Element, "BldgProtection", null);
                if (!string.IsNullOrEmpty(ho.ProtectionClass))
                    AddToNewNode(newNode, "FireProtectionClassCd", ho.ProtectionClass);
                // The element is attached before its device children are added. They still appear
                // in the file, because newNode is the same object that is now in the tree.
                currentNode.AppendChild(newNode);

                burglarCd = SetBurglar(ho.BurglarAlarm);
                AddToNewNode(newNode, "ProtectionDeviceBurglarCd", burglarCd);

                fireCd = SetFire(ho.FireAlarm);
                AddToNewNode(newNode, "ProtectionDeviceFireCd", fireCd);

                sprinklerCd = SetSprinklers(ho.Sprinklers);
                AddToNewNode(newNode, "ProtectionDeviceSprinklerCd", sprinklerCd);
                // The hydrant builder overwrites the shared currentNode and newNode, so both are
                // saved here and restored after it.
                XmlNode protectionParent = currentNode;
                XmlNode protectionNode = newNode;
                AddDistanceToHydrantToXML(RootName + "/BldgProtection");
                currentNode = protectionParent;
                newNode = protectionNode;

                // Appending a node that is already a child moves it to the end. BldgProtection is
                // still Dwell's last child at this point, so the order doesn't change.
                currentNode.AppendChild(newNode);
            }
            catch { }
        }

        private static void AddDistanceToHydrantToXML(string RootName)
        {
            try
            {
                nodes = xDoc.SelectNodes(@"/" + RootName);
                currentNode = nodes[nodes.Count - 1];
                newNode = xDoc.CreateNode(XmlNodeType.Element, "DistanceToHydrant", null);
                // For example, "Within 1000 Feet" is written as "500" and "More than 1000 Feet" as
                // "1001". ParseXML reads "1001" back as more than 1000 feet, because only values
                // up to 1000 count as within.
                fireHydrant = SetFireHydrant(ho.FireHydrant);
                AddToNewNode(newNode, "NumUnits", fireHydrant);
                currentNode.AppendChild(newNode);
            }
            catch { }
        }

        /// <summary>
        /// For example, "Single Family" with "Primary" gives ResidenceTypeCd "DW", DwellUseCd "1"
        /// and OccupancyTypeCd "OWNER". "Rental" gives DwellUseCd "OT" and no occupancy type.
        /// </summary>
        private static void AddDwellOccupancyToXML(string RootName)
        {
            try
            {
                nodes = xDoc.SelectNodes(@"/" + RootName);
                currentNode = nodes[nodes.Count - 1];
                newNode = xDoc.CreateNode(XmlNodeType.Element, "DwellOccupancy", null);
                structureType = SetStructureType(ho.StructureType);
                AddToNewNode(newNode, "ResidenceTypeCd", structureType);

                usageCode = SetUsage(ho.UsageType);
                AddToNewNode(newNode, "DwellUseCd", usageCode);
                // OccupancyTypeCd is added only for a primary residence.
                if (ho.UsageType == "Primary")
                    AddToNewNode(newNode, "OccupancyTypeCd", "OWNER");

                currentNode.AppendChild(newNode);
            }
            catch { }
        }

        private static void AddAreaTypeSurroundingsCdToXML(string RootName)
        {
            try
            {
                nodes = xDoc.SelectNodes(@"/" + RootName);
                currentNode = nodes[nodes.Count - 1];
                // Within city limits gives "INN". Otherwise the code is "FD".
                string protectionCode = "INN";
                if (!ho.WithinCityLimits)
                    protectionCode = "FD";

                // AddToNewNode receives currentNode, which is the Dwell itself, so the code
                // becomes a direct child of Dwell rather than of a new element.
                AddToNewNode(currentNode, "AreaTypeSurroundingsCd", protectionCode);
                currentNode.AppendChild(newNode);
            }
            catch { }
        }

        /// <summary>
        /// Called with the Construction path, so RoofingMaterial nests inside Construction, where
        /// ParseXML looks for RoofingMaterial/RoofMaterialCd. An empty roof label, which
        /// GetRoofMaterial returns for an empty code, is written as "OT".
        /// </summary>
        private static void AddRoofingMaterialToXML(string RootName)
        {
            try
            {
                nodes = xDoc.SelectNodes(@"/" + RootName);
                currentNode = nodes[nodes.Count - 1];
                newNode = xDoc.CreateNode(XmlNodeType.Element, "RoofingMaterial", null);
                roofMaterial = SetRoofMaterial(ho.RoofMaterial);
                AddToNewNode(newNode, "RoofMaterialCd", roofMaterial);

                currentNode.AppendChild(newNode);
            }
            catch { }
        }

        /// <summary>
        /// Writes ConstructionCd and Description from the SetConstruction pair, then YearBuilt,
        /// NumStories when set, and the nested RoofingMaterial. For example, "Frame - Stucco" gives
        /// ConstructionCd "F" and Description "Frame".
        /// </summary>
        private static void AddConstructionToXML(string RootName)
        {
            try
            {
                nodes = xDoc.SelectNodes(@"/" + RootName);
                currentNode = nodes[nodes.Count - 1];
                newNode = xDoc.CreateNode(XmlNodeType.Element, "Construction", null);
                // SetConstruction always returns a comma pair, so construction[1] exists.
                construction = SetConstruction(ho.Construction).Split(',');

                AddToNewNode(newNode, "ConstructionCd", construction[0]);
                AddToNewNode(newNode, "Description", construction[1]);
                AddToNewNode(newNode, "YearBuilt", ho.YearBuilt);

                currentNode.AppendChild(newNode);
                // Built from the static dwellRoot, which AddDwellToXML set to the same path that
                // arrives here as RootName.
                constructionRoot = dwellRoot + "/Construction";

                if (!string.IsNullOrEmpty(ho.Stories))
                {
                    // Levels map to a count: Bi→2, Tri→3. Anything else keeps digits and the
                    // decimal point, so "2.5" stays "2.5".
                    if (ho.Stories.Contains("Bi"))
                        stories = "2";
                    else if (ho.Stories.Contains("Tri"))
                        stories = "3";
                    else
                        stories = CF.GetNumbersAndDecimalOnly(ho.Stories);

                    AddToNewNode(newNode, "NumStories", stories);
                }
                // Saved and restored around the roofing builder, which overwrites the shared
                // currentNode and newNode.
                XmlNode constructionParent = currentNode;
                XmlNode constructionNode = newNode;
                AddRoofingMaterialToXML(constructionRoot);
                currentNode = constructionParent;
                newNode = constructionNode;

                // Construction is still Dwell's last child, so this append leaves it where it is.
                currentNode.AppendChild(newNode);
            }
            catch { }
        }

        /// <summary>
        /// EffectiveDt is written as stored. If it came from ParseXML, it is in the mm/dd/yyyy form
        /// that ConvertDate produced, and nothing here converts it back.
        /// </summary>
        private static void AddContractTermToXML(string RootName)
        {
            try
            {
                nodes = xDoc.SelectNodes(@"/" + RootName);
                currentNode = nodes[nodes.Count - 1];
                newNode = xDoc.CreateNode(XmlNodeType.Element, "ContractTerm", null);
                AddToNewNode(newNode, "EffectiveDt", ho.PolicyEffectiveDate);
                currentNode.AppendChild(newNode);
            }
            catch { }
        }

        /// <summary>
        /// Builds PersPolicy and PersApplicationInfo, then the insured, and the co-applicant when
        /// there is one. PersApplicationInfo is attached by tag name, which reaches the right
        /// parent because only one PersPolicy exists.
        /// </summary>
        private static void AddPersPolicyToXML(string RootName)
        {
            try
            {
                nodes = xDoc.SelectNodes(@"/" + RootName);
                currentNode = nodes[nodes.Count - 1];
                newNode = xDoc.CreateNode(XmlNodeType.Element, "PersPolicy", null);
                AddToNewNode(newNode, "LOBCd", "HOME");
                currentNode.AppendChild(newNode);
                AppendXMLWithNewNode("PersPolicy", "PersApplicationInfo");

                insuredOrPrincipalRoot = @"/ACORD/InsuranceSvcRq/HomePolicyQuoteInqRq/PersPolicy/PersApplicationInfo";

                // The insured is written first, so the co-applicant's InsuredOrPrincipal follows
                // it and is the last match for every lookup the co-applicant's builders make.
                AddInsuredOrPrincipalToXML(insuredOrPrincipalRoot, "Insured");

                // A second InsuredOrPrincipal with role "AI" is written only when the co-applicant
                // has a last name.
                if (!string.IsNullOrEmpty(client.CoApplicantNameLast))
                    AddInsuredOrPrincipalToXML(insuredOrPrincipalRoot, "AI");
                currentNode.AppendChild(newNode);

            }
            catch { }
        }

        /// <summary>
        /// Creates the InsuredOrPrincipal skeleton by tag name, then the name, then, for the
        /// insured only, the two addresses and Communications, and finally the role and person
        /// info. Every lookup relies on the new InsuredOrPrincipal being the last one in the
        /// document.
        /// </summary>
        private static void AddInsuredOrPrincipalToXML(string RootName, string ClientType)
        {
            try
            {
                nodes = xDoc.SelectNodes(@"/" + RootName);
                currentNode = nodes[nodes.Count - 1];
                newNode = xDoc.CreateNode(XmlNodeType.Element, "InsuredOrPrincipal", null);
                AppendXMLWithNewNode("PersApplicationInfo", "InsuredOrPrincipal");

                // GeneralPartyInfo and then NameInfo are attached to the last element with the
                // parent tag, which lies inside the InsuredOrPrincipal added just above.
                AppendXMLWithNewNode("InsuredOrPrincipal", "GeneralPartyInfo");
                AppendXMLWithNewNode("GeneralPartyInfo", "NameInfo");
                // When there is a co-applicant, this path matches both NameInfo elements.
                // AddPersonNameToXML takes the last one, which belongs to the InsuredOrPrincipal
                // created just above.
                personNameRoot = @"/ACORD/InsuranceSvcRq/HomePolicyQuoteInqRq/PersPolicy/PersApplicationInfo/" +
                   "InsuredOrPrincipal/GeneralPartyInfo/NameInfo";

                AddPersonNameToXML(personNameRoot, ClientType);

                // The co-applicant gets only a name and person info. Addresses and communications
                // are written for the insured alone.
                if (ClientType == "Insured")
                {

                    // This path has no leading slash. Every builder prepends "/", so it resolves
                    // to the same absolute path as the rooted ones above.
                    addrRoot = @"ACORD/InsuranceSvcRq/HomePolicyQuoteInqRq/PersPolicy/PersApplicationInfo/" +
                           "InsuredOrPrincipal/GeneralPartyInfo";

                    // StreetAddress carries ho's property address and MailingAddress the client's
                    // own, the two types ParseXML tells apart on import.
                    AddAddrToXML(addrRoot, "StreetAddress", ho.Address,
                        ho.Address2, ho.City, ho.State, ho.Zip, "US");

                    string country = "US";
                    if (client.International)
                        country = client.Country;

                    AddAddrToXML(addrRoot, "MailingAddress", client.Address,
                        client.Address2, client.City, client.State, client.Zip, country);

                    // One counter numbers phones and email alike. For example, phone, cell and
                    // email become PhoneInfo1, PhoneInfo2 and EmailInfo3.
                    int c = 1;

                    // Communications is created by tag name under the only GeneralPartyInfo that
                    // exists at this point, since the insured is built before the co-applicant.
                    AppendXMLWithNewNode("GeneralPartyInfo", "Communications");
                    communicationRoot = @"ACORD/InsuranceSvcRq/HomePolicyQuoteInqRq/PersPolicy/PersApplicationInfo/" +
                           "InsuredOrPrincipal/GeneralPartyInfo/Communications";

                    // Each entry is written only when its value is non-empty, so the ids have no
                    // gaps. For example, with no main phone, the alternate number becomes
                    // PhoneInfo1.
                    if (!string.IsNullOrEmpty(client.PhoneNumber))
                    {
                        AddCommunicationsToXML(communicationRoot, "PhoneInfo", "PhoneInfo" + c.ToString(),
                            "Phone", "Home", client.PhoneNumber);
                        c++;
                    }
                    if (!string.IsNullOrEmpty(client.PhoneNumberAlt))
                    {
                        // The alternate number is written with use "Business", while the main
                        // number and the cell use "Home".
                        AddCommunicationsToXML(communicationRoot, "PhoneInfo", "PhoneInfo" + c.ToString(),
                            "Phone", "Business", client.PhoneNumberAlt); c++;
                    }
                    if (!string.IsNullOrEmpty(client.PhoneCell))
                    {
                        AddCommunicationsToXML(communicationRoot, "PhoneInfo", "PhoneInfo" + c.ToString(),
                            "Cell", "Home", client.PhoneCell); c++;
                    }

                    if (!string.IsNullOrEmpty(client.EmailAddress))
                    {
                        AddCommunicationsToXML(communicationRoot, "EmailInfo", "EmailInfo" + c.ToString(),
                            "", "Home", client.EmailAddress); c++;
                    }
                }

                string contactRoot;
                contactRoot = @"ACORD/InsuranceSvcRq/HomePolicyQuoteInqRq/PersPolicy/PersApplicationInfo/" +
                       "InsuredOrPrincipal";

                // This runs after GeneralPartyInfo is complete, so InsuredOrPrincipalInfo comes
                // last inside the InsuredOrPrincipal.
                AddInsuredOrPrincipalInfoToXML(contactRoot, ClientType);
                currentNode.AppendChild(newNode);
            }
            catch { }
        }

        /// <summary>
        /// Picks the insured's or the co-applicant's names by ClientType, and any value other than
        /// "Insured" selects the co-applicant. Surname and GivenName are always written, and
        /// OtherGivenName only when present.
        /// </summary>
        private static void AddPersonNameToXML(string RootName, string ClientType)
        {
            try
            {
                nodes = xDoc.SelectNodes(@"/" + RootName);
                currentNode = nodes[nodes.Count - 1];
                newNode = xDoc.CreateNode(XmlNodeType.Element, "PersonName", null);

                if (ClientType == "Insured")
                {
                    nameLast = client.NameLast;
                    nameFirst = client.NameFirst;
                    nameMiddle = client.NameMiddle;
                }
                else
                {
                    nameLast = client.CoApplicantNameLast;
                    nameFirst = client.CoApplicantNameFirst;
                    nameMiddle = client.CoApplicantNameMiddle;
                }

                AddToNewNode(newNode, "Surname", nameLast);
                AddToNewNode(newNode, "GivenName", nameFirst);
                if (!string.IsNullOrEmpty(nameMiddle))
                    AddToNewNode(newNode, "OtherGivenName", nameMiddle);


                currentNode.AppendChild(newNode);

            }
            catch { }
        }

        /// <summary>
        /// All seven children are written, empty when the value is null or empty, so every Addr
        /// built here has the full set ParseXML reads, including CountryCd.
        /// </summary>
        public static void AddAddrToXML(string RootName, string AddressType, string Address, string Address2,
            string City, string State, string Zip, string Country)
        {
            try
            {
                nodes = xDoc.SelectNodes(@"/" + RootName);
                currentNode = nodes[nodes.Count - 1];
                newNode = xDoc.CreateNode(XmlNodeType.Element, "Addr", null);
                AddToNewNode(newNode, "AddrTypeCd", AddressType);
                AddToNewNode(newNode, "Addr1", Address);
                AddToNewNode(newNode, "Addr2", Address2);
                AddToNewNode(newNode, "City", City);
                AddToNewNode(newNode, "StateProvCd", State);
                AddToNewNode(newNode, "PostalCode", Zip);
                AddToNewNode(newNode, "CountryCd", Country);

                currentNode.AppendChild(newNode);
            }
            catch { }
        }

        /// <summary>
        /// Element is the tag, PhoneInfo or EmailInfo, and Id becomes its id attribute. PhoneTypeCd
        /// is written only for "Phone" or "Cell", the two types ParseXML recognizes.
        /// </summary>
        public static void AddCommunicationsToXML(string RootName, string Element, string Id, string Type,
            string Use, string Value)
        {
            try
            {
                nodes = xDoc.SelectNodes(@"/" + RootName);
                currentNode = nodes[nodes.Count - 1];
                newNode = xDoc.CreateNode(XmlNodeType.Element, Element, null);

                XmlAttribute xAtt = xDoc.CreateAttribute("id");
                xAtt.Value = Id;
                newNode.Attributes.Append(xAtt);

                if (Type == "Phone" || Type == "Cell")
                    AddToNewNode(newNode, "PhoneTypeCd", Type);
                AddToNewNode(newNode, "CommunicationUseCd", Use);
                string valueElement = "PhoneNumber";
                // An empty Type marks an email entry, so the value goes into EmailAddr and no
                // PhoneTypeCd is written.
                if (string.IsNullOrEmpty(Type))
                    valueElement = "EmailAddr";

                // The value is written as stored. A number that came through ParseXML has already
                // lost its "+1" and hyphens.
                AddToNewNode(newNode, valueElement, Value);

                currentNode.AppendChild(newNode);
            }
            catch { }
        }

        /// <summary>
        /// ClientType serves as the role code, "Insured" or "AI", and also tells AddPersonInfoToXML
        /// whose details to write.
        /// </summary>
        public static void AddInsuredOrPrincipalInfoToXML(string RootName, string ClientType)
        {
            try
            {
                nodes = xDoc.SelectNodes(@"/" + RootName);
                currentNode = nodes[nodes.Count - 1];
                newNode = xDoc.CreateNode(XmlNodeType.Element, "InsuredOrPrincipalInfo", null);
                AddToNewNode(newNode, "InsuredOrPrincipalRoleCd", ClientType);

                currentNode.AppendChild(newNode);

                AddPersonInfoToXML(RootName + "/InsuredOrPrincipalInfo", ClientType);

            }
            catch { }
        }

        /// <summary>
        /// BirthDt is always written, empty if unknown. The marital, education and occupation
        /// elements appear only when their labels are set.
        /// </summary>
        private static void AddPersonInfoToXML(string RootName, string ClientType)
        {
            try
            {
                nodes = xDoc.SelectNodes(@"/" + RootName);
                currentNode = nodes[nodes.Count - 1];
                newNode = xDoc.CreateNode(XmlNodeType.Element, "PersonInfo", null);

                if (ClientType == "Insured")
                {
                    dateOfBirth = client.DateOfBirth;
                    maritalStatus = client.MaritalStatus;
                    educationLevel = client.EducationLevel;
                    occupation = client.Occupation;
                }
                else
                {
                    dateOfBirth = client.CoApplicantDateOfBirth;
                    maritalStatus = client.CoApplicantMaritalStatus;
                    educationLevel = client.CoApplicantEducation;
                    occupation = client.CoApplicantOccupation;
                }

                AddToNewNode(newNode, "BirthDt", dateOfBirth);

                if (!string.IsNullOrEmpty(maritalStatus))
                {
                    // The first letter serves as the code: Married→M, Single→S, Divorced→D,
                    // Widowed→W. Separated would also give "S", so it is overridden to "P" to
                    // match the import mapping.
                    maritalCd = maritalStatus.Substring(0, 1);
                    if (maritalStatus == "Separated")
                        maritalCd = "P";
                    AddToNewNode(newNode, "MaritalStatusCd", maritalCd);
                }

                if (!string.IsNullOrEmpty(educationLevel))
                {
                    // For example, "Associates Degree" gives "AssociateDegree" and "High School
                    // Diploma" gives "HighSchool".
                    educationCd = SetEducationCode(educationLevel);
                    AddToNewNode(newNode, "EducationLevelCd", educationCd);
                }
                if (!string.IsNullOrEmpty(occupation))
                {
                    // OccupationDesc carries the label itself, and OccupationClassCd carries a
                    // code from SetOccupationCode, which is "UN" when the label is unlisted.
                    AddToNewNode(newNode, "OccupationDesc", occupation);
                    ocupationCd = SetOccupationCode(occupation);
                    AddToNewNode(newNode, "OccupationClassCd", ocupationCd);
                }
                // Written as "Insured" for both the insured and the co-applicant. The role
                // difference is carried only by InsuredOrPrincipalRoleCd.
                AddToNewNode(newNode, "TitleRelationshipCd", "Insured");
                currentNode.AppendChild(newNode);
            }
            catch { }
        }

        /// <summary>
        /// Appends to the last element with this tag anywhere in the document, not to an element at
        /// a given path. Each builder runs right after its parent element is created, so "last" is
        /// always the one just added. This is how a second InsuredOrPrincipal gets its own
        /// GeneralPartyInfo rather than the first one's. If no element has the tag, indexing at
        /// Count - 1 throws, and the caller's catch drops the rest of that branch.
        /// </summary>
        public static void AppendXMLWithNewNode(string RootName, string NodeName)
        {
            XmlNodeList refXML = xDoc.GetElementsByTagName(RootName);
            // This local newNode hides the shared static one, so the caller's newNode is left as
            // it was.
            XmlNode newNode = xDoc.CreateNode(XmlNodeType.Element, NodeName, null);
            refXML[refXML.Count - 1].AppendChild(newNode);
        }

        /// <summary>
        /// The parameter currentNode hides the static property, so the element is appended to
        /// whatever node the caller passes, and the shared field is untouched.
        /// </summary>
        public static void AddToNewNode(XmlNode currentNode, string NodeToAdd, string NodeValue)
        {
            // A null value still produces the element, just empty.
            if (string.IsNullOrEmpty(NodeValue))
                NodeValue = "";

            XmlNode NewNode = xDoc.CreateNode(XmlNodeType.Element, NodeToAdd, null);
            // InnerText stores the value as text, so characters such as "&" or "<" are escaped on
            // save rather than read as markup.
            NewNode.InnerText = NodeValue;
            currentNode.AppendChild(NewNode);
        }

        /// <summary>
        /// An empty distance is written as within 1000 feet. Other text that isn't one of the two
        /// labels passes through as is.
        /// </summary>
        static string SetFireHydrant(string Submitted)
        {
            // A null label matches no case, because a string switch compares by value and null is
            // not "". It falls to the default and returns null, which AddToNewNode writes as an
            // empty NumUnits.
            switch (Submitted)
            {
                case "":
                case "Within 1000 Feet":
                    return "500";
                case "More than 1000 Feet":
                    return "1001";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Any value not listed, including "4", is written as "4". Empty counts as one story.
        /// </summary>
        static string SetStories(string Submitted)
        {
            // For example, "2.5" becomes "2H", the code that GetStories turns back into "2.5".
            switch (Submitted)
            {
                case "":
                case "1":
                    return "1";
                case "1.5":
                    return "1H";
                case "2":
                    return "2";
                case "2.5":
                    return "2H";
                case "3":
                    return "3";
                case "Bi-Level":
                    return "BILEVEL";
                case "Tri-Level":
                    return "TRILEVEL";
                default:
                    return "4";
            }
        }

        /// <summary>
        /// Reverses GetHeatSource for "None", "Electric", "Gas" and "Propane". The three oil-tank
        /// labels give "O", but the bare "Oil" label that GetHeatSource produces is not listed and
        /// gives an empty code.
        /// </summary>
        static string SetPrimaryHeatSource(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "NONE";
                case "Electric":
                    return "E";
                case "Gas":
                    return "G";
                case "Propane":
                    return "L";
                case "Oil tank located inside":
                case "Oil tank located outside above ground":
                case "Oil tank located outside underground":
                    return "O";
                default:
                    // An unknown heat source gives an empty code, and then HeatSourcePrimaryCd is
                    // left out.
                    return "";
            }
        }
        /// <summary>
        /// "" and "None" both give "NO". An unlisted label, such as a raw code that GetSprinkler
        /// passed through, is returned unchanged.
        /// </summary>
        static string SetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    return "NO";
                case "Partial":
                    return "PT";
                case "Full":
                    return "SP";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Reverses GetBurglarAlarm, except that all three central-station codes come back as "CN".
        /// </summary>
        static string SetBurglar(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    return "NO";
                case "Local Burglar Alarm":
                    return "LO";
                case "Rep to Central Station":
                    return "CN";
                default:
                    // Any label not listed is written as "NO", the same as none.
                    return "NO";
            }
        }

        /// <summary>
        /// Reverses GetFireAlarm. A "BLC" read on import comes back as "CN", and any unlisted label
        /// as "NO".
        /// </summary>
        static string SetFire(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    return "NO";
                case "Smoke Alarm":
                    return "DE";
                case "Local Fire Alarm":
                    return "LO";
                case "Rep to Central Station":
                    return "CN";
                default:
                    return "NO";
            }
        }

        /// <summary>
        /// "", "Primary", "Secondary" and "Seasonal" map to the codes GetUsageType reads. An
        /// unlisted label also gives "1".
        /// </summary>
        static string SetUsage(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Primary":
                    return "1";
                case "Secondary":
                    return "3";
                case "Seasonal":
                    return "4";
                case "Rental":
                    // Rental is written as "OT", while the import reads usage "8" as Rental.
                    return "OT";
                default:
                    return "1";
            }
        }

        /// <summary>
        /// The townhouse and rowhouse labels here carry an end-unit or center-unit suffix, so the
        /// plain labels from GetStructureType fall to the default. "Duplex" gives "OTH".
        /// </summary>
        static string SetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                    return "DW";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                    return "TH";
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "RH";
                case "Duplex":
                    return "OTH";
                case "Condo":
                    return "CD";
                case "Apartment":
                    return "APT";
                case "Mobile Home":
                    return "MH";
                default:
                    // Any structure not listed is written as a single-family dwelling.
                    return "DW";
            }
        }
        /// <summary>
        /// "Asphalt Shingle" and "Composite Shingle" both give "COMP", and "Rubber" shares "OT"
        /// with "Other". "Rolled Roofing" gives "ROLL", which GetRoofMaterial passes through
        /// unchanged on import.
        /// </summary>
        static string SetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Asphalt Shingle":
                    return "COMP";
                case "Tar and Gravel":
                    return "TAR";
                case "Superior Construction w/Poured Concrete":
                case "Poured Concrete":
                    return "POUR";
                case "Wood Shingle":
                    return "CEDRS";
                case "Composite Shingle":
                case "Architectural Shingles":
                    return "COMP";
                case "Clay Tile":
                    return "CLAY";
                case "Barrel Tile":
                case "Flat Tile":
                case "Tile": 
                    return "TILE";
                case "Tile-Concrete":
                    return "CONC";
                case "Metal":
                    return "METL";
                case "Rubber":
                    return "OT";
                case "Rolled Roofing":
                    return "ROLL";
                case "Other":
                    return "OT";
                default:
                    // Any roof label not listed is written as "OT".
                    return "OT";
            }
        }

        /// <summary>
        /// Returns "code,description", and AddConstructionToXML writes the first part as
        /// ConstructionCd and the second as Description. The descriptions are ones GetConstruction
        /// reads on import: for example "Superior" gives "R,Fire Resistive/Superior", which maps
        /// back to "Masonry,Superior".
        /// </summary>
        static string SetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                    return "B,Concrete Block";
                case "Solid Brick":
                case "Masonry 75% - Frame 25%":
                    return "MY,Masonry";
                case "Solid Stone":
                    return "MY,Masonry";
                case "Frame":
                case "Frame - Stucco":
                case "Wood Siding":
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    return "F,Frame";
                case "Aluminum Siding":
                    return "Aluminum,Aluminum";
                case "Vinyl Siding":
                    return "I,Plastic/Vinyl Siding";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                case "EIFS":
                    return "V,Masonry Veneer";
                case "Logs":
                    return "L,Log";
                case "Superior":
                    return "R,Fire Resistive/Superior";
                default:
                    // Any construction not listed is written as "OT,Other", which is still a comma
                    // pair.
                    return "OT,Other";
            }
        }

        /// <summary>
        /// Maps broad occupation labels to short codes. The "" case isn't reached from
        /// AddPersonInfoToXML, which skips an empty label.
        /// </summary>
        internal static string SetOccupationCode(string Submitted)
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
                    // Any occupation not listed is written as "UN", the same code as an empty one.
                    return "UN";
            }
        }

        /// <summary>
        /// Both "" and any unlisted label give "Unknown", which GetEducation turns back into an
        /// empty label on import.
        /// </summary>
        internal static string SetEducationCode(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "Unknown";
                case "None":
                    return "LessThanHighSchoolDiploma";
                case "GED":
                    return "GED";
                case "High School Diploma":
                    return "HighSchool";
                case "Some College Courses":
                    return "SomeCollegeNoDegree";
                case "Associates Degree":
                    return "AssociateDegree";
                case "Bachelors Degree":
                    return "BachelorsDegree";
                case "Masters Degree":
                    return "MastersDegree";
                default:
                    // Any education level not listed is written as "Unknown".
                    return "Unknown";
            }
        }
    }
}
