/*
 * Reads an XML quote file and loads it into the shared client, home, auto policy, driver and
 * vehicle objects that the rest of the program reads through QRGlobals. Import first scans the raw
 * text to set importType to "Home" or "Auto". ParseXML then uses importType to bind the "el"
 * prefix and walks the document's top-level sections in a fixed order, each inside its own
 * try/catch that logs to a per-run log file, so a failing section leaves earlier results in place
 * and the rest still run. Translator then rewrites some home values into the target vocabulary,
 * and the finished objects are published. All state lives in static fields rebuilt on every
 * ParseXML call, and several helpers read fields that earlier steps set, so the order of steps
 * matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace CyviRix
{
    /// <summary>
    /// Holds only static state and methods, so there is one import context per process and two
    /// imports must not run at the same time. Every object field is replaced at the start of
    /// ParseXML, so values never carry over from one file to the next.
    /// </summary>
    public class EZLynxImport
    {
        // EZLynx related fields

        public static Client client;
        /// <summary>
        /// Home policy being built; every home section writes into it, and Translator later
        /// rewrites many of its strings in place.
        /// </summary>
        public static HO ho;
        /// <summary>
        /// Auto policy level values such as coverages, garage state and years at residence, filled
        /// from several different sections.
        /// </summary>
        public static AutoPolicy autoPolicy;

        /// <summary>
        /// One Driver per Driver element, in document order; published as QRGlobals.DriversList.
        /// </summary>
        public static List<Driver> driversList;
        /// <summary>
        /// One Auto per Vehicle element, in document order; the Coverages section later writes
        /// deductibles into each entry, so Vehicles must be parsed before Coverages.
        /// </summary>
        public static List<Auto> autosList;

        /// <summary>
        /// Filled by the rating section and SetProtectiveDevices, then attached to ho just before
        /// publishing.
        /// </summary>
        private static Underwriting underwriting;

        // File reading objects
        private static XmlDocument xDoc;
        /// <summary>
        /// Maps the "el" prefix used in every XPath query; it is created in ParseXML before any
        /// helper runs, and the helpers read this field directly.
        /// </summary>
        private static XmlNamespaceManager nsMgr;

        // Miscellaneoues local objects and variables
        private static Dictionary<string, string> driverToVehicleDictionary;
        /// <summary>
        /// Driver id attribute mapped to "First Last", filled while parsing drivers.
        /// </summary>
        private static Dictionary<int, string> driverDictionary;
        /// <summary>
        /// Keyed by an int id like driverDictionary; recreated on each parse.
        /// </summary>
        private static Dictionary<int, string> vehicleDictionary;
        /// <summary>
        /// Either "Home" or "Auto", as returned by GetImportType; it picks the namespace in
        /// ParseXML and the branch in Translator.
        /// </summary>
        private static string importType;

        // Client Demographics
        private static string nameFirst;
        /// <summary>
        /// The demographic fields below are overwritten on every pass of the applicant loop, so
        /// after the loop they hold the last applicant's values.
        /// </summary>
        private static string nameMiddle;
        private static string nameLast;
        /// <summary>
        /// Holds the DOB already converted by CF.ConvertDateFromBigEndianToMiddleEndian, not the
        /// raw XML text.
        /// </summary>
        private static string dateOfBirth;
        private static string gender;
        private static string maritalStatus;
        private static string relation;
        /// <summary>
        /// Holds the mapped value from GetIndustry, so an unrecognised industry is stored as
        /// "Other".
        /// </summary>
        private static string industry;
        private static string occupation;

        /// <summary>
        /// Six entries in fixed order from GetAddress: street line, unit, city, state, county, zip.
        /// The rating section reuses it for the home address, so it must be set before that section
        /// runs.
        /// </summary>
        private static string[] address;
        private static string phone;
        private static string email;
        /// <summary>
        /// Read by SetPhoneNumber to decide between the cell and the main phone field, so it must
        /// be set before that call.
        /// </summary>
        private static string phoneType;

        /// <summary>
        /// Entry point; it returns nothing, and results are read from QRGlobals afterwards.
        /// </summary>
        public static void Import(string Filename)
        {
            // The import type has to be known before parsing, because the namespace bound in
            // ParseXML depends on it; a file that cannot be read throws here, before ParseXML and
            // its message box are reached.
            importType = GetImportType(Filename);
            // Reads the file a second time, now as XML.
            ParseXML(Filename);
            return;
        }

        /// <summary>
        /// Parses the document section by section into the static objects, then translates and
        /// publishes them. Exceptions inside a section are only logged; an exception while loading
        /// the file, or from Translator, reaches the outer catch and is shown in a message box, and
        /// then nothing is published to QRGlobals.
        /// </summary>
        private static void ParseXML(string FileName)
        {
            // Objects used in BelmeRo Magic
            client = new Client();
            // Fresh objects on every run; QRGlobals still points at the previous run's objects
            // until the assignments at the end replace them.
            ho = new HO();
            autoPolicy = new AutoPolicy();

            // The lists start empty, so a file with no Drivers or Vehicles section still publishes
            // empty lists rather than null.
            driversList = new List<Driver>();
            autosList = new List<Auto>();
            underwriting = new Underwriting();

            // EZLynx only objects and their initialization
            driverToVehicleDictionary = new Dictionary<string, string>();
            // The lookup tables are reset as well, so duplicate-key checks apply only within one
            // file.
            driverDictionary = new Dictionary<int, string>();
            vehicleDictionary = new Dictionary<int, string>();
            
            // One log per import run, kept in the configured logging folder.
            string logFile = Path.Combine(QRGlobals.LoggingFolder, "EZLynx_XML_Import.log");
            // Deleting the old log first means the file only holds entries from the current
            // import.
            if (File.Exists(logFile)) File.Delete(logFile);

            try
            {
                Logging.writeLog("Loading XML File", logFile);
                xDoc = new XmlDocument();
                // With no resolver, the loader does not fetch external resources such as DTDs or
                // external entities named in the file.
                xDoc.XmlResolver = null;
                xDoc.Load(FileName);

                // The manager shares the document's name table, which XPath lookups against this
                // document use.
                nsMgr = new XmlNamespaceManager(xDoc.NameTable);

                // Every query below uses the "el" prefix, so elements must be in the namespace
                // bound here; a file whose elements use another namespace matches nothing, and its
                // sections are skipped or end in logged errors.
                if (importType == "Home")
                    nsMgr.AddNamespace("el", "http://www.ezlynx.com/XMLSchema/Home/V200");
                else
                    nsMgr.AddNamespace("el", "http://www.ezlynx.com/XMLSchema/Auto/V200");

                // All section lookups below are relative to the root element, so each section must
                // be a direct child of it.
                XmlNode currentFile = xDoc.DocumentElement;
                // Declared up front so each section's try block can assign them; none of them are
                // used across sections.
                XmlNodeList applicantNodeList = null;
                XmlNode policyInfoNode = null;
                XmlNode prioroPolicyInfoNode = null;
                XmlNode ratingInfoNode = null;
                XmlNode replacementCostNode = null;
                XmlNode endorsementsNode = null;
                XmlNode residenceInfoNode = null;
                XmlNodeList driversNodeList = null;
                XmlNode vehiclesNode = null;
                XmlNode generalInfoNode = null;
                XmlNodeList vehicleNodeList = null;
                XmlNode vehicleUsageNode = null;
                XmlNodeList vehicleUsageNodeList = null;
                XmlNode coveragesNode = null;
                XmlNode vehicleAssignmentsNode = null;

                //
                // Look for Demographics
                //
                try
                {
                    // If the root is null or has no Applicant children, the list is empty or null;
                    // a null list makes the Count check throw, which this section's catch logs.
                    applicantNodeList = currentFile?.SelectNodes("el:Applicant", nsMgr);
                    // Each Applicant is parsed into the shared demographic fields and then copied
                    // to client according to its type; a later applicant of the same type
                    // overwrites the earlier one.
                    for (int i = 0; i < applicantNodeList.Count; i++)
                    {
                        XmlNode applicantNode = applicantNodeList[i];

                        // A missing ApplicantType leaves this null, and the Contains call below
                        // then throws, ending the loop for any remaining applicants.
                        string appPolType = applicantNode?.SelectSingleNode("el:ApplicantType", nsMgr)?.InnerText;

                        XmlNode personalInfoNode = applicantNode?.SelectSingleNode("el:PersonalInfo", nsMgr);
                        XmlNode nameInfoNode = personalInfoNode?.SelectSingleNode("el:Name", nsMgr);
                        nameFirst = nameInfoNode?.SelectSingleNode("el:FirstName", nsMgr)?.InnerText;
                        nameMiddle = nameInfoNode?.SelectSingleNode("el:MiddleName", nsMgr)?.InnerText;
                        nameLast = nameInfoNode?.SelectSingleNode("el:LastName", nsMgr)?.InnerText;
                        // Dates in the file are reordered by the CF helper; the same conversion is
                        // used for every date field in this class.
                        dateOfBirth = CF.ConvertDateFromBigEndianToMiddleEndian(
                            personalInfoNode?.SelectSingleNode("el:DOB", nsMgr)?.InnerText
                            );
                        gender = personalInfoNode?.SelectSingleNode("el:Gender", nsMgr)?.InnerText;
                        maritalStatus = personalInfoNode?.SelectSingleNode("el:MaritalStatus", nsMgr)?.InnerText;
                        // GetIndustry and GetOccupation map unlisted values, including a missing
                        // element, to "Other".
                        industry = GetIndustry(personalInfoNode?.SelectSingleNode("el:Industry", nsMgr)?.InnerText);
                        occupation = GetOccupation(personalInfoNode?.SelectSingleNode("el:Occupation", nsMgr)?.InnerText);
                        // GetRelationship returns its input unchanged for every value.
                        relation = GetRelationship(
                            personalInfoNode?.SelectSingleNode("el:Relation", nsMgr)?.InnerText
                        );

                        // The Address element also carries the Phone and Email children read
                        // below.
                        XmlNode contactInfoNode = applicantNode?.SelectSingleNode("el:Address", nsMgr);

                        // Get address lines (0), lot (1), city (2), state (3), county (4), and zip (5) 
                        address = GetAddress(contactInfoNode);

                        // Only the first Phone element under Address is read.
                        XmlNode phoneInfoNode = contactInfoNode?.SelectSingleNode("el:Phone", nsMgr);
                        phoneType = phoneInfoNode?.SelectSingleNode("el:PhoneType", nsMgr)?.InnerText;
                        phone = phoneInfoNode?.SelectSingleNode("el:PhoneNumber", nsMgr)?.InnerText;

                        email = contactInfoNode?.SelectSingleNode("el:Email", nsMgr)?.InnerText;

                        // This test must come first, because "CoApplicant" also contains
                        // "Applicant" and would otherwise match the applicant branch; the match is
                        // case-sensitive.
                        if (appPolType.Contains("CoApplicant"))
                        {
                            Logging.writeLog("Coapplicant's information found", logFile);
                            //
                            // Fill in the CoApplicant information
                            //
                            client.CoApplicantNameFirst = nameFirst;
                            client.CoApplicantNameMiddle = nameMiddle;
                            client.CoApplicantNameLast = nameLast;

                            client.CoApplicantDateOfBirth = dateOfBirth;
                            client.CoApplicantGender = gender;
                            client.CoApplicantMaritalStatus = maritalStatus;

                            client.CoApplicantRelationship = relation;

                            client.CoApplicantIndustry = industry;
                            client.CoApplicantOccupation = occupation;

                            Logging.writeLog("CoApplicant Name " + client.CoApplicantNameFirst + " " + client.CoApplicantNameMiddle + " " + client.CoApplicantNameLast + " will be added to BelmeRo", logFile);
                        }
                        else if (appPolType.Contains("Applicant"))
                        {
                            Logging.writeLog("Applicant's information found", logFile);
                            //
                            // Fill in the Applicant information
                            //
                            client.NameFirst = nameFirst;
                            client.NameMiddle = nameMiddle;
                            client.NameLast = nameLast;

                            client.DateOfBirth = dateOfBirth;
                            client.Gender = gender;
                            client.MaritalStatus = maritalStatus;

                            client.Industry = industry;
                            client.Occupation = occupation;

                            // Indexes follow GetAddress's fixed order, which always returns six
                            // entries.
                            client.Address = address[0];
                            client.Address2 = address[1];
                            client.City = address[2];
                            client.State = address[3];
                            client.County = address[4];
                            client.Zip = address[5];

                            client.EmailAddress = email;

                            // Relies on phoneType set just above for this same applicant.
                            SetPhoneNumber(phone);

                            Logging.writeLog("Lead Name " + client.NameFirst + " " + client.NameMiddle + " " + client.NameLast + " will be added to BelmeRo", logFile);
                        }
                    }
                }
                catch(Exception e)
                {

                    // The message is appended with no separator, so the log reads "Error in
                    // Applicant Node" directly followed by the exception text.
                    Logging.writeLog("Error in Applicant Node" + e.Message, logFile);
                }

                //
                // Get Prior Policy Information
                //
                try
                {
                    // Section is optional; when it is absent, the current carrier and
                    // currently-insured values are never assigned by this import.
                    prioroPolicyInfoNode = currentFile?.SelectSingleNode("el:PriorPolicyInfo", nsMgr);
                    if (prioroPolicyInfoNode != null)
                    {
                        Logging.writeLog("Prior Policy information found", logFile);
                        ho.CurrentCarrier = GetCurrentCarrier(
                                                prioroPolicyInfoNode?.SelectSingleNode("el:PriorCarrier", nsMgr)?.InnerText
                                             );
                        // Expiration goes through the same date conversion as DOB.
                        ho.PropertyCurrentPolicyExpDate = CF.ConvertDateFromBigEndianToMiddleEndian(prioroPolicyInfoNode?.SelectSingleNode("el:Expiration", nsMgr)?.InnerText);

                        // "No" only when both carrier and expiration are empty or null; a
                        // non-empty value in either gives "Yes".
                        ho.CurrentlyInsured = string.IsNullOrEmpty(ho.CurrentCarrier) && string.IsNullOrEmpty(ho.PropertyCurrentPolicyExpDate) ? "No" : "Yes";

                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error in Prior Policy Node" + e.Message, logFile);
                }

                //
                // Get Policy Info
                //
                try
                {
                    // The effective date and form type go to the home policy; credit permission
                    // goes to the client, whatever the import type.
                    policyInfoNode = currentFile?.SelectSingleNode("el:PolicyInfo", nsMgr);
                    if (policyInfoNode != null)
                    {
                        Logging.writeLog("Policy information found", logFile);
                        ho.PolicyEffectiveDate = CF.ConvertDateFromBigEndianToMiddleEndian(
                            policyInfoNode?.SelectSingleNode("el:Effective", nsMgr)?.InnerText);

                        // Known codes such as "HO3", "O3" or "03" all become "HO-3: Home Owners
                        // Policy"; unknown codes pass through unchanged.
                        ho.FormType = GetFormType(policyInfoNode?.SelectSingleNode("el:PolicyType", nsMgr)?.InnerText);
                        // Copied as raw text, with no yes/no conversion.
                        client.CreditPermission = policyInfoNode?.SelectSingleNode("el:CreditCheckAuth", nsMgr)?.InnerText;
                    }
                }
                catch(Exception e)
                {
                    Logging.writeLog("Error in Policy Node" + e.Message, logFile);
                }

                //
                // Get Rating Info - Customize for home version, it is different vs. auto version
                //
                try
                {
                    // Rating info supplies the home's physical details, the pool, construction
                    // updates, wind mitigation and some underwriting flags.
                    ratingInfoNode = currentFile?.SelectSingleNode("el:RatingInfo", nsMgr);
                    if (ratingInfoNode != null)
                    {
                        Logging.writeLog("Rating information found", logFile);
                        // Get residence infor from personal info node
                        ho.Address = address[0];
                        ho.Address2 = address[1];
                        ho.City = address[2];
                        ho.State = address[3];
                        ho.County = address[4];
                        ho.Zip = address[5];
                        // Many of these values are stored raw here and translated later by
                        // Translator, for example StructureType, FireHydrant, FireStation and
                        // RoofMaterial.
                        ho.YearBuilt = ratingInfoNode?.SelectSingleNode("el:YearBuilt", nsMgr)?.InnerText;
                        ho.SquareFeet = ratingInfoNode?.SelectSingleNode("el:SquareFootage", nsMgr)?.InnerText;
                        ho.PurchaseDate = CF.ConvertDateFromBigEndianToMiddleEndian(
                            ratingInfoNode?.SelectSingleNode("el:PurchaseDate", nsMgr)?.InnerText);
                        ho.StructureType = ratingInfoNode?.SelectSingleNode("el:Dwelling", nsMgr)?.InnerText;
                        ho.UsageType = ratingInfoNode?.SelectSingleNode("el:DwellingUse", nsMgr)?.InnerText;
                        ho.FireHydrant = ratingInfoNode?.SelectSingleNode("el:DistanceToFireHydrant", nsMgr)?.InnerText;
                        // GetBoolFromYesNo turns the text into a bool by comparing with "Yes"
                        // through the CF helper.
                        ho.WithinCityLimits = GetBoolFromYesNo(ratingInfoNode?.SelectSingleNode("el:WithinCityLimits", nsMgr)?.InnerText);
                        ho.AnyLapses = ratingInfoNode?.SelectSingleNode("el:PropertyInsCancelledLapsed", nsMgr)?.InnerText;
                        ho.FireStation = ratingInfoNode?.SelectSingleNode("el:DistanceToFireStation", nsMgr)?.InnerText;
                        ho.ProtectionClass = ratingInfoNode?.SelectSingleNode("el:ProtectionClass", nsMgr)?.InnerText;
                        ho.Stories = ratingInfoNode?.SelectSingleNode("el:NumberOfStories", nsMgr)?.InnerText;
                        ho.Construction = ratingInfoNode?.SelectSingleNode("el:Construction", nsMgr)?.InnerText;
                        ho.RoofMaterial = ratingInfoNode?.SelectSingleNode("el:Roof", nsMgr)?.InnerText;
                        // GetPoolType also reads the SwimmingPool flag from the same node, and
                        // returns "None" whenever that flag is not yes, whatever the pool type
                        // says.
                        ho.Pool = GetPoolType(ratingInfoNode, ratingInfoNode?.SelectSingleNode("el:SwimmingPoolType", nsMgr)?.InnerText);
                        ho.PoolFence = GetBoolFromYesNo(ratingInfoNode?.SelectSingleNode("el:SwimmingPoolFenced", nsMgr)?.InnerText);
                        // Writes the roof, electrical, plumbing and heating update fields and
                        // UnderConstruction directly into ho.
                        GetConstructionUpdates(ratingInfoNode, nsMgr);
                        ho.BusinessOnPremises = ratingInfoNode?.SelectSingleNode("el:BusinessOnPremises", nsMgr)?.InnerText;
                        ho.RoofShape = ratingInfoNode?.SelectSingleNode("el:RoofShape", nsMgr)?.InnerText;
                        ho.FoundationType = ratingInfoNode?.SelectSingleNode("el:Foundation", nsMgr)?.InnerText;
                        // Writes wind speed and the wind mitigation fields directly into ho; they
                        // are translated later in Translator.
                        GetWindMit(ratingInfoNode, nsMgr);
                        ho.FullBathCount = ratingInfoNode?.SelectSingleNode("el:NumberOfFullBaths", nsMgr)?.InnerText;


                        // Get underwriting info
                        underwriting.Trampoline = GetBoolFromYesNo(ratingInfoNode?.SelectSingleNode("el:Trampoline", nsMgr)?.InnerText);
                        underwriting.DogWithBiteHistory = GetBoolFromYesNo(ratingInfoNode?.SelectSingleNode("el:DogBiteHistoryInd", nsMgr)?.InnerText);
                        // Appends accepted breed names to underwriting.DogBreeds.
                        SetDogBreeds(underwriting, ratingInfoNode);
                    }
                }
                catch(Exception e)
                {
                    Logging.writeLog("Error in Rating Node" + e.Message, logFile);
                }
                //
                // Get Replacement Cost Node
                //
                try
                {
                    // Coverage amounts and rating credits for the home policy.
                    replacementCostNode = currentFile?.SelectSingleNode("el:ReplacementCost", nsMgr);
                    if (replacementCostNode != null)
                    {
                        Logging.writeLog("Replacement Cost information found", logFile);
                        // Coverage A and D are stored as given, while E and F go through
                        // CF.GetFormattedDollarAmount.
                        ho.CoverageA = replacementCostNode?.SelectSingleNode("el:Dwelling", nsMgr)?.InnerText;
                        ho.CoverageD = replacementCostNode?.SelectSingleNode("el:LossOfUse", nsMgr)?.InnerText;
                        ho.CoverageE = CF.GetFormattedDollarAmount(replacementCostNode?.SelectSingleNode("el:PersonalLiability", nsMgr)?.InnerText);
                        ho.CoverageF = CF.GetFormattedDollarAmount(replacementCostNode?.SelectSingleNode("el:MedicalPayments", nsMgr)?.InnerText);

                        // Deductible info
                        XmlNode deductibleInfoNode = replacementCostNode?.SelectSingleNode("el:DeductibeInfo", nsMgr);
                        ho.HurricaneDeductible = deductibleInfoNode?.SelectSingleNode("el:HurricaneDeductible", nsMgr)?.InnerText;

                        // Rating credits
                        XmlNode ratingCreditsNode = replacementCostNode?.SelectSingleNode("el:RatingCredits", nsMgr);
                        // Stored raw here, then read and replaced by SetProtectiveDevices, so this
                        // section must run before the endorsements section.
                        ho.GatedCommunity = ratingCreditsNode?.SelectSingleNode("el:GatedCommunity", nsMgr)?.InnerText;
                        // The flag is the inverse of the file's NonSmoker answer, so a "Yes" for
                        // NonSmoker stores false.
                        ho.Smokers = !GetBoolFromYesNo(ratingCreditsNode?.SelectSingleNode("el:NonSmoker", nsMgr)?.InnerText);

                    }
                }
                catch(Exception e)
                {
                    Logging.writeLog("Error in Replacement Cost Node" + e.Message, logFile);
                }

                //
                // Get Endorsement Node
                //
                try
                {
                    // Endorsements set sinkhole coverage and, through SetProtectiveDevices, the
                    // alarm, deadbolt and gated community fields.
                    endorsementsNode = currentFile?.SelectSingleNode("el:Endorsements", nsMgr);
                    if (endorsementsNode != null)
                    {
                        Logging.writeLog("Endorsements information found", logFile);
                        XmlNode sinkholeNode = endorsementsNode?.SelectSingleNode("el:Sinkhole", nsMgr);
                        ho.SinkholeCoverage = GetBoolFromYesNo(sinkholeNode?.SelectSingleNode("el:SinkholeCollapse", nsMgr)?.InnerText);

                        // Protective Devices
                        XmlNode protectiveDevicesNode = endorsementsNode?.SelectSingleNode("el:ProtectiveDevices", nsMgr);
                        // A missing ProtectiveDevices element makes SetProtectiveDevices throw,
                        // which this catch logs; sinkhole coverage set just before is kept.
                        SetProtectiveDevices(protectiveDevicesNode);
                    }
                }
                catch(Exception e)
                {
                    Logging.writeLog("Error in Endorsements Node" + e.Message, logFile);
                }

                // Get residence node for AutoPolicy information
                try
                {
                    // Residence info only supplies years at the current address for the auto
                    // policy.
                    residenceInfoNode = currentFile?.SelectSingleNode("el:ResidenceInfo", nsMgr);
                    if (residenceInfoNode != null)
                    {
                        Logging.writeLog("Residence information found", logFile);
                        // YearsAtCurrent    
                        XmlNode yearsAtCurrentAddressNode = residenceInfoNode?.SelectSingleNode("el:CurrentAddress", nsMgr);
                        XmlNode yearsAtCurrentResidence = yearsAtCurrentAddressNode?.SelectSingleNode("el:YearsAtCurrent", nsMgr);
                        string yearsAtCurrentResidenceYears = yearsAtCurrentResidence?.SelectSingleNode("el:Years", nsMgr)?.InnerText;
                        string yearsAtCurrentResidenceMonths = yearsAtCurrentResidence?.SelectSingleNode("el:Months", nsMgr)?.InnerText;
                        // Months over five round the years up, so 3 years 7 months gives "4" and 3
                        // years 5 months gives "3".
                        autoPolicy.YearsAtCurrentResidence = GetYearsAtCurrentResidence(yearsAtCurrentResidenceYears, yearsAtCurrentResidenceMonths);
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error in Residence Node" + e.Message, logFile);
                }

                //
                // Get Drivers
                //
                try
                {
                    // A file with no Drivers element leaves the list null, so the loop's Count
                    // throws and only a log entry is written.
                    XmlNode driversNode = currentFile?.SelectSingleNode("el:Drivers", nsMgr);
                    driversNodeList = driversNode?.SelectNodes("el:Driver", nsMgr);
                    // Drivers are added in document order; an exception on one driver stops the
                    // loop, but drivers already added stay in driversList.
                    for (int i = 0; i < driversNodeList.Count; i++)
                    {
                        Driver driver = new Driver();

                        // The id attribute is required: a missing one throws on Value, and text
                        // that is not a 16-bit integer throws in Convert.ToInt16, for example
                        // "40000" overflows.
                        int driverId = Convert.ToInt16(driversNodeList[i]?.Attributes["id"].Value);
                        XmlNode driverNode = driversNodeList[i];

                        XmlNode nameNode = driverNode?.SelectSingleNode("el:Name", nsMgr);
                        driver.NameFirst = nameNode?.SelectSingleNode("el:FirstName", nsMgr)?.InnerText;
                        driver.NameLast = nameNode?.SelectSingleNode("el:LastName", nsMgr)?.InnerText;
                        // Dictionary.Add throws on a repeated id, which ends the driver loop at
                        // that driver.
                        driverDictionary.Add(driverId, driver.NameFirst + " " + driver.NameLast);

                        driver.Gender = driverNode?.SelectSingleNode("el:Gender", nsMgr)?.InnerText;
                        driver.DateOfBirth = CF.ConvertDateFromBigEndianToMiddleEndian(driverNode?.SelectSingleNode("el:DOB", nsMgr)?.InnerText);

                        driver.LicenseNumber = driverNode?.SelectSingleNode("el:DLNumber", nsMgr)?.InnerText;
                        driver.LicenseState = driverNode?.SelectSingleNode("el:DLState", nsMgr)?.InnerText;
                        driver.AgeFirstLicensed = driverNode?.SelectSingleNode("el:DateLicensed", nsMgr)?.InnerText;
                        driver.LicenseStatus = driverNode?.SelectSingleNode("el:DLStatus", nsMgr)?.InnerText;
                        driver.AgeFirstLicensed = driverNode?.SelectSingleNode("el:AgeLicensed", nsMgr)?.InnerText;
                        
                        driver.MaritalStatus = driverNode?.SelectSingleNode("el:MaritalStatus", nsMgr)?.InnerText;
                        driver.Relationship = driverNode?.SelectSingleNode("el:Relation", nsMgr)?.InnerText;
                        // The driver's Occupation property takes the Industry element and
                        // OccupationTitle takes the Occupation element.
                        driver.Occupation = driverNode?.SelectSingleNode("el:Industry", nsMgr)?.InnerText;
                        driver.OccupationTitle = driverNode?.SelectSingleNode("el:Occupation", nsMgr)?.InnerText;

                        driver.RatedDriver = driverNode?.SelectSingleNode("el:Rated", nsMgr)?.InnerText;

                        // The second call sees the first call's result, so a "Yes" in either SR22
                        // or FR44 leaves "Yes", and otherwise the result is "No".
                        driver.SR22FR44 = GetSR22FR44(driver, driverNode?.SelectSingleNode("el:SR22", nsMgr)?.InnerText);
                        driver.SR22FR44 = GetSR22FR44(driver, driverNode?.SelectSingleNode("el:FR44", nsMgr)?.InnerText);

                        driver.SuspendRevoked5 = driverNode?.SelectSingleNode("el:LicenseRevokedSuspended", nsMgr)?.InnerText;

                        // Each driver with a non-blank industry or occupation overwrites the
                        // client's values, so the last such driver wins over the applicant
                        // section.
                        if (!string.IsNullOrWhiteSpace(driver.Occupation))
                            client.Industry = driver.Occupation;
                        if (!string.IsNullOrWhiteSpace(driver.OccupationTitle))
                            client.Occupation = driver.OccupationTitle;

                        Logging.writeLog("Driver " + driver.NameFirst + " " + driver.NameLast + " will be added to BelmeRo", logFile);

                        // Added only after all fields are set, so a driver that throws partway is
                        // not added.
                        driversList.Add(driver);
                    }
                }
                catch(Exception e)
                {
                    Logging.writeLog("Error in Drivers Node" + e.Message, logFile);
                }

                //
                // Get Vehicles
                //
                try
                {
                    // Vehicle and VehicleUse elements live in two separate sections and are paired
                    // only by position.
                    vehiclesNode = currentFile?.SelectSingleNode("el:Vehicles", nsMgr);
                    vehicleNodeList = vehiclesNode?.SelectNodes("el:Vehicle", nsMgr);

                    // Get Vehicle Use
                    vehicleUsageNode = currentFile?.SelectSingleNode("el:VehiclesUse", nsMgr);
                    vehicleUsageNodeList = vehicleUsageNode?.SelectNodes("el:VehicleUse", nsMgr);

                    // A missing Vehicles section leaves the list null, so Count throws and only
                    // the error is logged.
                    for (int i = 0; i < vehicleNodeList.Count; i++)
                    {
                        Auto auto = new Auto();

                        XmlNode vehicleNode = vehicleNodeList[i];

                        // A missing Year becomes 0; non-numeric text throws a FormatException and
                        // ends the loop.
                        auto.Year = Convert.ToInt16(vehicleNode?.SelectSingleNode("el:Year", nsMgr)?.InnerText);
                        auto.VIN = vehicleNode?.SelectSingleNode("el:Vin", nsMgr)?.InnerText;
                        auto.Make = vehicleNode?.SelectSingleNode("el:Make", nsMgr)?.InnerText;
                        auto.Model = vehicleNode?.SelectSingleNode("el:Model", nsMgr)?.InnerText;
                        auto.BodyStyle = vehicleNode?.SelectSingleNode("el:Sub-Model", nsMgr)?.InnerText;

                        auto.PassiveRestraints = vehicleNode?.SelectSingleNode("el:PassiveRestraints", nsMgr)?.InnerText;
                        auto.AntiLockBrakes = vehicleNode?.SelectSingleNode("el:AntiLockBrake", nsMgr)?.InnerText;
                        // ConvertYesNoToBool is true only for the exact text "Yes".
                        auto.Telematics = ConvertYesNoToBool(vehicleNode?.SelectSingleNode("el:Telematics", nsMgr)?.InnerText);
                        Logging.writeLog("Vehicle:" + auto.Year.ToString() + " " + auto.Make + " " + auto.Model + " information found", logFile);

                        // The i-th VehicleUse goes with the i-th Vehicle; when there are fewer
                        // VehicleUse entries, the indexer gives null and the usage fields stay
                        // null.
                        XmlNode vehicleUsage = vehicleUsageNodeList[i];
                        auto.UseType = vehicleUsage?.SelectSingleNode("el:Useage", nsMgr)?.InnerText;
                        auto.MilesOneWay = vehicleUsage?.SelectSingleNode("el:OneWayMiles", nsMgr)?.InnerText;
                        auto.DaysPerWeek = vehicleUsage?.SelectSingleNode("el:DaysPerWeek", nsMgr)?.InnerText;
                        auto.WeeksPerMonth = vehicleUsage?.SelectSingleNode("el:WeeksPerMonth", nsMgr)?.InnerText;
                        auto.AnnualMileage = vehicleUsage?.SelectSingleNode("el:AnnualMiles", nsMgr)?.InnerText;
                        auto.OwnershipStatus = vehicleUsage?.SelectSingleNode("el:Ownership", nsMgr)?.InnerText;
                        auto.OdometerReading = vehicleUsage?.SelectSingleNode("el:Odometer", nsMgr)?.InnerText;

                        // Stored as the raw text of PrincipalOperator; it is not looked up in
                        // driverDictionary.
                        auto.PrimaryDriver = vehicleUsage?.SelectSingleNode("el:PrincipalOperator", nsMgr)?.InnerText;

                        auto.CostNewValue = vehicleUsage?.SelectSingleNode("el:CostNew", nsMgr)?.InnerText;
                        auto.ExistingDamage = ConvertYesNoToBool(vehicleUsage?.SelectSingleNode("el:PriorDamagePresent", nsMgr)?.InnerText);
                        Logging.writeLog("Vehicle Use information found", logFile);

                        // Only vehicles that got through all the steps above are added, so vehicle
                        // indexes line up with VehicleUse positions only up to the first failure.
                        autosList.Add(auto);
                    }

                    // vehicleInfoAuto fields in the collection vehicleAutoInsurance do not have values, so will not be translated

                }
                catch (Exception e)
                {
                    Logging.writeLog("Error in Vehicle Nodes" + e.Message, logFile);
                }

                //
                // Get Coverages
                //
                try 
                {
                    // Coverages hold policy-wide limits, per-vehicle deductibles and
                    // state-specific values.
                    coveragesNode = currentFile?.SelectSingleNode("el:Coverages", nsMgr);
                    if (coveragesNode != null)
                    {
                        XmlNode generalCoverageNode = coveragesNode?.SelectSingleNode("el:GeneralCoverage", nsMgr);
                        autoPolicy.BodilyInjury = generalCoverageNode?.SelectSingleNode("el:BI", nsMgr)?.InnerText;
                        autoPolicy.PropertyDamage = generalCoverageNode?.SelectSingleNode("el:PD", nsMgr)?.InnerText;
                        autoPolicy.MedicalPayments = generalCoverageNode?.SelectSingleNode("el:MP", nsMgr)?.InnerText;
                        // A "Reject" answer becomes "No Coverage"; any other text is kept.
                        autoPolicy.UninsuredMotorist = GetUninsuredMotorist(generalCoverageNode?.SelectSingleNode("el:UM", nsMgr)?.InnerText);
                        // The UIM element is what fills the uninsured motorist property damage
                        // field.
                        autoPolicy.UninsuredMotoristsPropertyDamage = GetUninsuredMotoristPD(generalCoverageNode?.SelectSingleNode("el:UIM", nsMgr)?.InnerText);
                        Logging.writeLog("General Coverage information found", logFile);

                        XmlNode vehicleCoverageNode = coveragesNode?.SelectSingleNode("el:VehicleCoverage", nsMgr);
                        // Only the first VehicleCoverage element is read, and its values are
                        // copied to every vehicle in autosList.
                        for (int i = 0; i < autosList.Count; i++)
                        {
                            // Comprehensive takes its value from the OtherCollisionDeductible
                            // element.
                            autosList[i].Comprehensive = vehicleCoverageNode?.SelectSingleNode("el:OtherCollisionDeductible", nsMgr)?.InnerText;
                            autosList[i].Collision = vehicleCoverageNode?.SelectSingleNode("el:CollisionDeductible", nsMgr)?.InnerText;
                            autosList[i].Towing = vehicleCoverageNode?.SelectSingleNode("el:TowingDeductible", nsMgr)?.InnerText;
                            // GetRental turns "None" into "No Coverage" and keeps every other
                            // value.
                            autosList[i].Rental = GetRental(vehicleCoverageNode?.SelectSingleNode("el:RentalDeductible", nsMgr)?.InnerText);
                        }
                        Logging.writeLog("Vehicle Coverage information found", logFile);

                        // Only the FL-Coverages block is read; a missing block leaves these fields
                        // null or false.
                        XmlNode stateSpecificCoverage = coveragesNode?.SelectSingleNode("el:StateSpecificCoverage", nsMgr);
                        XmlNode floridaStateSpecificCoverage = stateSpecificCoverage?.SelectSingleNode("el:FL-Coverages", nsMgr);
                        // GetPIPDeductible returns its input unchanged.
                        autoPolicy.PIPDeductible = GetPIPDeductible(floridaStateSpecificCoverage?.SelectSingleNode("el:FL-PIPDeductible", nsMgr)?.InnerText);
                        autoPolicy.WageLoss = floridaStateSpecificCoverage?.SelectSingleNode("el:FL-WageLoss", nsMgr)?.InnerText;
                        autoPolicy.StackedCoverage = ConvertYesNoToBool(floridaStateSpecificCoverage?.SelectSingleNode("el:FL-StackedUM", nsMgr)?.InnerText);
                        Logging.writeLog("State Specific Coverage information found", logFile);
                    }
                }
                catch(Exception e)
                {
                    Logging.writeLog("Error in Coverages Node" + e.Message, logFile);
                }
                //
                // Get driver vehicle assignment information
                //
                try
                {
                    // Each VehicleAssignment links a vehicle id to the id on its DriverAssignment
                    // child.
                    vehicleAssignmentsNode = currentFile?.SelectSingleNode("el:VehicleAssignments", nsMgr);
                    if (vehicleAssignmentsNode != null)
                    {
                        Logging.writeLog("Vehicle Assignment information found", logFile);
                        XmlNodeList vehicleAssignmentNodeList = vehicleAssignmentsNode?.SelectNodes("el:VehicleAssignment", nsMgr);
                        for (int i = 0; i < vehicleAssignmentNodeList.Count; i++)
                        {
                            // The dictionary is keyed by vehicle id with the driver id as the
                            // value; a null vehicle id or a repeated one makes Add throw, which
                            // ends the loop.
                            string vehicleId = vehicleAssignmentNodeList[i]?.Attributes["id"]?.Value;
                            XmlNode driverAssignmentNode = vehicleAssignmentNodeList[i]?.SelectSingleNode("el:DriverAssignment", nsMgr);
                            // A VehicleAssignment without a DriverAssignment child throws here.
                            string driverId = driverAssignmentNode.Attributes["id"]?.Value;

                            driverToVehicleDictionary.Add(vehicleId, driverId);
                        }
                    }
                }
                catch(Exception e)
                {
                    Logging.writeLog("Error in Vehicle Assignments Node" + e.Message, logFile);
                }

                // 
                // Get General information (State) for underwriting
                // 
                try
                {
                    // General info supplies the rating state, stored as the auto policy's garage
                    // state.
                    generalInfoNode = currentFile?.SelectSingleNode("el:GeneralInfo", nsMgr);
                    if (generalInfoNode != null)
                    {
                        Logging.writeLog("General Information found", logFile);
                        autoPolicy.GarageState = generalInfoNode?.SelectSingleNode("el:RatingStateCode", nsMgr)?.InnerText;
                    }
                }
                catch(Exception e)
                {
                    Logging.writeLog("Error in General Information Node" + e.Message, logFile);
                }

                // Now move everything over to BelmeRo

                Translator();

                // Set after the rating and endorsement sections have filled underwriting; it is
                // reached only if Translator did not throw.
                ho.underwriting = underwriting;

                // Publishing happens last, so other code sees either the complete new objects or,
                // if something threw earlier, the previous run's objects.
                QRGlobals.client = client;
                QRGlobals.ho = ho;
                QRGlobals.autoPolicy = autoPolicy;
                QRGlobals.DriversList = driversList;
                QRGlobals.AutosList = autosList;

                // The outer catch shows any exception in a message box, so a file that failed to
                // load is reported.
                CF.WaitUsingTicks(1);

            }
            catch (Exception e)
            {
                //Something failed in parsing the XML
                System.Windows.Forms.MessageBox.Show(e.Message, "EZLynx Import Error");
            }

        }

        /// <summary>
        /// Appends each breed to underwriting.DogBreeds followed by "*", skipping empty entries and
        /// "Others"; for example, two listed breeds A and B give "A*B*".
        /// </summary>
        private static void SetDogBreeds(Underwriting underwriting, XmlNode ratingNode)
        {
            // SelectNodes returns an empty list when no breeds match, so a missing DogBreedInfo
            // adds nothing.
            XmlNodeList dogNodeList = ratingNode?.SelectNodes("el:DogBreedInfo/el:Breed", nsMgr);
            for (int i = 0; i < dogNodeList.Count; i++)
            {
                string breed = dogNodeList[i].InnerText;
                if (!string.IsNullOrEmpty(breed) && breed != "Others")
                    underwriting.DogBreeds += dogNodeList[i].InnerText + "*";
            }
        }

        /// <summary>
        /// Only the exact text "Mobile" fills the cell number; any other type, including none,
        /// fills the main phone number.
        /// </summary>
        private static void SetPhoneNumber(string phone)
        {
            switch(phoneType)
            {
                case "Mobile":
                    client.PhoneCell = phone;
                    break;
                default:
                    client.PhoneNumber = phone;
                    break;
            }
            return;
        }

        /// <summary>
        /// Turns the BurglarAlarm children into one alarm choice, a deadbolt flag and a gated
        /// community value. A missing BurglarAlarm node makes ChildNodes throw, and the caller's
        /// catch logs it with nothing here applied.
        /// </summary>
        private static void SetProtectiveDevices(XmlNode parentNode)
        {
            XmlNode burglarAlarmNode = parentNode?.SelectSingleNode("el:BurglarAlarm", nsMgr);

            // Fire Alarm DU 'None' option not available, KW calls it 'None' so will default to that
            string burglarAlarm = "";

            // Gated Community default is blank
            string gatedCommunity = "";

            // Local Alarm, Central Alarm, Fire Alarm, None
            // DU has "Local Burglar Alarm" default
            // Leave blank if No Burglar Alarm selected, because KW will leave HOME screen if we select anything else

            // DeadBolt
            bool deadbolt = false;

            // Every child is checked, including text or comment nodes, but only those whose text
            // reads as yes can change anything.
            XmlNodeList burglarAlarmNodesList = burglarAlarmNode.ChildNodes;
            for (int i = 0; i < burglarAlarmNodesList.Count; i++)
            {
                XmlNode burglarAlarmOptionNode = burglarAlarmNodesList[i];
                // Names are matched against XmlNode.Name, the qualified name, so only unprefixed
                // element names equal "MannedSecurity" or "DeadBolt".
                if (GetBoolFromYesNo(burglarAlarmOptionNode?.InnerText))
                {
                    switch (burglarAlarmOptionNode?.Name)
                    {
                        case "MannedSecurity":
                            burglarAlarm = "Local Burglar Alarm";
                            // Reads the raw GatedCommunity text stored by the replacement cost
                            // section, which must have run first.
                            if (GetBoolFromYesNo(ho.GatedCommunity))
                                gatedCommunity = "24 hr Manned Gate";
                            break;
                        case "DeadBolt":
                            burglarAlarm = "Local Burglar Alarm";
                            deadbolt = true;
                            break;
                        default:
                            break;
                    }
                }
            }

            // Protective Deviced is made during this seubroutine should fall back between 'None' and 'Local Burglar Alarm'
            // Since it is required field with no default, we need a solution in case submitted ProtectiveDevices is completely empty
            // So if protective device node didn't have any of those above items selected then set to 'None' in below if clause

            burglarAlarm = string.IsNullOrEmpty(burglarAlarm) ? "None" : burglarAlarm;
            ho.BurglarAlarm = burglarAlarm;
            underwriting.Deadbolts = deadbolt;

            // Replaces the raw value, so after this method finishes GatedCommunity is either "" or
            // "24 hr Manned Gate" and the answer from the file is no longer kept.
            ho.GatedCommunity = gatedCommunity;
        }

        /// <summary>
        /// The nsMgr parameter hides the static field of the same name; the caller passes that
        /// field, so the lookups behave the same.
        /// </summary>
        private static void GetWindMit(XmlNode ratingNode, XmlNamespaceManager nsMgr)
        {
            ho.WindSpeedDesign = ratingNode?.SelectSingleNode("el:WindSpeed", nsMgr)?.InnerText;

            XmlNode mitigationNode = ratingNode?.SelectSingleNode("el:WindMitigation", nsMgr);
            // Missing WindMitigation leaves every field from this node null, apart from whatever
            // the date helper returns for null.
            ho.WindMitigationInspectionDate = 
                CF.ConvertDateFromBigEndianToMiddleEndian(
                    mitigationNode?.SelectSingleNode("el:InspectionDate", nsMgr)?.InnerText);
            ho.RoofCovering = mitigationNode?.SelectSingleNode("el:RoofCovering", nsMgr)?.InnerText;
            ho.RoofDeckAttachment = mitigationNode?.SelectSingleNode("el:RoofDeckAttachment", nsMgr)?.InnerText;
            ho.RoofWallConnection = mitigationNode?.SelectSingleNode("el:RoofWallAttachment", nsMgr)?.InnerText;
            ho.SecondaryWaterResistance = mitigationNode?.SelectSingleNode("el:SecondaryWaterResistance", nsMgr)?.InnerText;
            ho.OpeningProtection = mitigationNode?.SelectSingleNode("el:OpeningProtection", nsMgr)?.InnerText;
            ho.Terrain = mitigationNode?.SelectSingleNode("el:Terrain", nsMgr)?.InnerText;

            return;
        }

        private static void GetConstructionUpdates(XmlNode parentNode, XmlNamespaceManager nsMgr)
        {
            // Only a complete update yields "Full"; "NOT UPDATED" or anything else gives "".
            ho.UpdateRoofType = GetRoofUpdate(parentNode?.SelectSingleNode("el:RoofingUpdate", nsMgr)?.InnerText);
            ho.UpdateRoofYear = parentNode?.SelectSingleNode("el:RoofingUpdateYear", nsMgr)?.InnerText;
            ho.UpdateElectricalYear = parentNode?.SelectSingleNode("el:ElectricalUpdateYear", nsMgr)?.InnerText;
            ho.UpdatePlumbingYear = parentNode?.SelectSingleNode("el:PlumbingUpdateYear", nsMgr)?.InnerText;
            ho.PrimaryHeatSource = parentNode?.SelectSingleNode("el:HeatingType", nsMgr)?.InnerText;
            ho.UpdateHeatingYear = parentNode?.SelectSingleNode("el:HeatingUpdateYear", nsMgr)?.InnerText;
            // Converted to bool here, unlike the update years, which stay raw text.
            ho.UnderConstruction = GetBoolFromYesNo(parentNode?.SelectSingleNode("el:UnderConstruction", nsMgr)?.InnerText);
        }

        /// <summary>
        /// Returns "Full" only for the exact text "COMPLETE UPDATE" and "" for everything else,
        /// including null.
        /// </summary>
        private static string GetRoofUpdate(string submitted)
        {
            switch (submitted)
            {
                case "NOT UPDATED":
                    return "";
                case "COMPLETE UPDATE":
                    return "Full";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Rewrites raw home values in place into the target wording; auto imports are left
        /// unchanged. It runs outside any section try/catch, so an exception here, such as an
        /// unparsable fire station distance, goes to the outer catch and stops publishing.
        /// </summary>
        private static void Translator()
        {
            if (importType == "Home")
            {
                // Structure Type
                ho.StructureType = GetStructureType(ho.StructureType);
                // Must come after the structure type mapping, so a raw "One Family" first becomes
                // "Single Family" and then gives Families "1".
                ho.Families = GetFamilies(ho.StructureType);

                // Usage Type
                ho.UsageType = GetUsageType(ho.UsageType);

                // FireHydrant
                ho.FireHydrant = GetDistanceToHydrant(ho.FireHydrant);

                // Fire Station
                ho.FireStation = GetDistanceToFireStation(ho.FireStation);

                // Pool
                //KW has no matching fields, so will not be translated

                // Roof Material
                ho.RoofMaterial = GetRoofMaterial(ho.RoofMaterial);

                // PrimaryHeatSource
                ho.PrimaryHeatSource = GetPrimaryHeatSource(ho.PrimaryHeatSource);

                // RoofShape
                ho.RoofShape = GetRoofShape(ho.RoofShape);

                // Foundation Type
                ho.FoundationType = GetFoundationType(ho.FoundationType);

                // Wind Speed
                ho.WindSpeedDesign = GetWindSpeed(ho.WindSpeedDesign);

                // RoofCovering
                ho.RoofCovering = GetRoofCovering(ho.RoofCovering);

                // Roof Deck Attachment
                ho.RoofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);

                // Roof Wall Attachment
                ho.RoofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);

                // Secondary Water Resistance
                ho.SecondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);

                // Opening Protection
                ho.OpeningProtection = GetOpeningProtection(ho.OpeningProtection);

                // Terrain
                ho.Terrain = GetTerrain(ho.Terrain);

                // Construction
                string construction = GetConstruction(ho.Construction);
                // A comma splits type from detail, for example "Masonry, Concrete Block - Stucco"
                // gives type "Masonry" and construction "Concrete Block - Stucco". With three or
                // more parts, or no Construction in the file, neither field is changed.
                string[] split = construction?.Split(',') ?? new string[0];
                // A single part only sets ConstructionType and leaves the raw Construction value
                // in place.
                if (split.Length == 1)
                {
                    ho.ConstructionType = split[0].Trim();
                }
                else if (split.Length == 2)
                {
                    ho.ConstructionType = split[0].Trim();
                    ho.Construction = split[1].Trim();
                }
            }
            else if (importType == "Auto")
            {
            }
            return;
        }

        /// <summary>
        /// "1" only for "Single Family"; every other structure type gives an empty family count.
        /// </summary>
        private static string GetFamilies(string submitted)
        {
            switch (submitted)
            {
                case "Single Family":
                    return "1";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Clears "Not Applicable" and keeps all other coverings.
        /// </summary>
        private static string GetRoofCovering(string submitted)
        {
            switch (submitted)
            {
                case "Not Applicable":
                    return "";
                default:
                    return submitted;
            }
        }

        /// <summary>
        /// Maps the two terrain labels to exposure labels and keeps any other value.
        /// </summary>
        private static string GetTerrain(string submitted)
        {
            switch (submitted)
            {
                case "Terrain B":
                    return "Exposure B";
                case "Terrain C":
                    return "Exposure C";
                default:
                    return submitted;
            }
        }

        /// <summary>
        /// Shortens the unknown answer to "Unknown"; others pass through.
        /// </summary>
        private static string GetRoofDeckAttachment(string submitted)
        {
            switch (submitted)
            {
                case "Unknown or Unidentified":
                    return "Unknown";
                default:
                    return submitted;
            }
        }

        /// <summary>
        /// Same unknown mapping as roof deck attachment.
        /// </summary>
        private static string GetRoofWallConnection(string submitted)
        {
            switch (submitted)
            {
                case "Unknown or Unidentified":
                    return "Unknown";
                default:
                    return submitted;
            }
        }

        /// <summary>
        /// The undetermined answer becomes an empty string rather than a label.
        /// </summary>
        private static string GetSecondaryWaterResistance(string submitted)
        {
            switch (submitted)
            {
                case "Unknown or Undetermined":
                    return "";
                default:
                    return submitted;
            }
        }

        /// <summary>
        /// Both "None" and the unknown answer collapse to one combined label.
        /// </summary>
        private static string GetOpeningProtection(string submitted)
        {
            switch (submitted)
            {
                case "None":
                case "Unknown or Unidentified":
                    return "Unknown or None";
                default:
                    return submitted;
            }
        }

        /// <summary>
        /// Clears "Not Applicable", keeping any other wind speed.
        /// </summary>
        private static string GetWindSpeed(string submitted)
        {
            switch(submitted)
            {
                case "Not Applicable":
                    return "";
                default:
                    return submitted;
            }

        }

        /// <summary>
        /// Only "Concrete Slab" is renamed, to "Slab".
        /// </summary>
        private static string GetFoundationType(string submitted)
        {
            switch(submitted)
            {
                case "Concrete Slab":
                    return "Slab";
                default:
                    return submitted;
            }
        }

        /// <summary>
        /// The "Hip" case falls into default, so every input is returned unchanged.
        /// </summary>
        private static string GetRoofShape(string submitted)
        {
            switch(submitted)
            {
                case "Hip":
                default:
                    break;
            }
            return submitted;
        }

        /// <summary>
        /// Returns every input unchanged.
        /// </summary>
        private static string GetPrimaryHeatSource(string submitted)
        {
            switch(submitted)
            {
                case "Electric":
                default:
                    break;
            }
            return submitted;
        }

        /// <summary>
        /// Gives "None" when the SwimmingPool flag is not yes; otherwise maps "In Ground without
        /// Slide" to a sized in-ground label and keeps other pool types as given.
        /// </summary>
        private static string GetPoolType(XmlNode parentNode, string submitted)
        {
            bool pool = GetBoolFromYesNo(parentNode?.SelectSingleNode("el:SwimmingPool", nsMgr)?.InnerText);
            if (pool)
            {
                switch (submitted)
                {
                    case "In Ground without Slide":
                        return "Inground - 300 - 600 sq. ft.";
                    default:
                        return submitted;
                }
            }
            else
            {
                return "None";
            }
        }

        /// <summary>
        /// Only "TILE(CLAY)" is renamed, to "Barrel Tile".
        /// </summary>
        private static string GetRoofMaterial(string submitted)
        {
            switch (submitted)
            {
                case "TILE(CLAY)":
                    return "Barrel Tile";
                default:
                    return submitted;
            }
        }

        /// <summary>
        /// The mapped value may contain a comma, which Translator uses to split construction type
        /// from detail.
        /// </summary>
        private static string GetConstruction(string submitted)
        {
            switch(submitted)
            {
                case "Stucco on Block":
                    return "Masonry, Concrete Block - Stucco";
                default:
                    return submitted;
            }
        }

        /// <summary>
        /// Keeps only the digits and parses them, so if the digits give 6 the result is "More than
        /// 5 Miles", while 5 or less gives "Within 5 Miles". short.Parse throws on empty or
        /// non-numeric text, or on a number past the short range.
        /// </summary>
        private static string GetDistanceToFireStation(string submitted)
        {
            short distance = short.Parse(CF.GetNumbersOnly(submitted));
            if (distance > 5)
                return "More than 5 Miles";
            else
                return "Within 5 Miles";
        }

        /// <summary>
        /// Only the "501-600" band is recognised; every other distance, including a missing one,
        /// becomes "".
        /// </summary>
        private static string GetDistanceToHydrant(string submitted)
        {
            switch(submitted)
            {
                case "501-600":
                    return "Within 1000 Feet";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns every usage type unchanged.
        /// </summary>
        private static string GetUsageType(string submitted)
        {
            switch(submitted)
            {
                case "Primary":
                default:
                    break;
            }
            return submitted;
        }

        /// <summary>
        /// Renames "One Family" to "Single Family" and keeps others, which GetFamilies then relies
        /// on.
        /// </summary>
        private static string GetStructureType(string submitted)
        {
            switch (submitted)
            {
                case "One Family":
                    return "Single Family";
                default:
                    return submitted;
            }
        }

        /// <summary>
        /// Always returns six entries in the order the callers index: street line, unit, city,
        /// state, county, zip. A missing node leaves entries null, but the first entry is at least
        /// " ".
        /// </summary>
        private static string[] GetAddress(XmlNode addressNode)
        {
            // Create a list for the address elements
            List<string> address = new List<string>();

            // Address Line 1
            string addr1 = addressNode?.SelectSingleNode("el:Addr1/el:StreetNumber", nsMgr)?.InnerText;
            // Number and name are joined with a space, so "12" and "Main St" give "12 Main St"; if
            // both are missing, the result is a single space.
            addr1 = addr1 + " " + addressNode?.SelectSingleNode("el:Addr1/el:StreetName", nsMgr)?.InnerText;
            address.Add(addr1);

            // Address Line 2
            string addr2 = addressNode?.SelectSingleNode("el:UnitNumber", nsMgr)?.InnerText;
            address.Add(addr2);

            // City
            string city = addressNode?.SelectSingleNode("el:City", nsMgr)?.InnerText;
            address.Add(city);

            // State
            string state = addressNode?.SelectSingleNode("el:StateCode", nsMgr)?.InnerText;
            address.Add(state);

            // County
            string county = addressNode?.SelectSingleNode("el:County", nsMgr)?.InnerText;
            address.Add(county);

            // Zip
            string zip = addressNode?.SelectSingleNode("el:Zip5", nsMgr)?.InnerText;
            address.Add(zip);

            // Returns an array, so the callers' fixed indexes 0 to 5 are always in range.
            return address.ToArray();
        }

        // returns the driver relationship for the CoApplicant
        private static string GetRelationship(string submitted)
        {
            // This function handles the special case if the relation is for the coApplicant
            switch(submitted)
            {
                // The "Spouse" case falls into default, so every relationship is returned
                // unchanged.
                case "Spouse":
                default:
                    break;
            }
            return submitted;
        }

        /// <summary>
        /// Expands two abbreviated industries; every other value, including null, becomes "Other".
        /// </summary>
        private static string GetIndustry(string submitted)
        {
            switch (submitted)
            {
                case "Trvl/Trnsprt/Warehs":
                    return "Travel/Transportation/Warehousing";
                case "Med/Soc Svcs/Relig":
                    return "Medical/Social Services/Religion";
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// Expands one abbreviated occupation; all others become "Other".
        /// </summary>
        private static string GetOccupation(string submitted)
        {
            switch (submitted)
            {
                case "Mgr Warehse/Dist":
                    return "Manager - Warehouse/District";
                default:
                    return "Other";
            }
        }

        private static string GetCurrentCarrier(string submitted)
        {
            switch (submitted)
            {
                case "Other Non-Standard":
                default:
                    break;
            }
            return "";
        }

        /// <summary>
        /// All yes/no fields in the home sections go through this helper, which compares against
        /// "Yes".
        /// </summary>
        private static bool GetBoolFromYesNo(string submitted)
        {
            return CF.GetBoolFromString(submitted, "Yes");
        }

        /// <summary>
        /// Several spellings of one form map to the same label; unlisted codes, including null, are
        /// returned unchanged.
        /// </summary>
        private static string GetFormType(string submitted)
        {
            switch (submitted)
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
                default:
                    return submitted;
            }
        }

        /// <summary>
        /// Months above five add one year; a null months value converts to 0, while text that is
        /// not a 16-bit integer throws.
        /// </summary>
        private static string GetYearsAtCurrentResidence(string years, string months)
        {
            short yearsShortVersion = Convert.ToInt16(CF.GetNumbersOnly(years));
            short monthsShortVersion = Convert.ToInt16(months);
            if (monthsShortVersion > 5)
            {
                yearsShortVersion++;
            }

            return yearsShortVersion.ToString();
        }

        /// <summary>
        /// Any occurrence of "Driver", "Vehicle" or "Auto" anywhere in the raw text selects "Auto",
        /// whether it appears in an element name, a value or a namespace declaration; the check is
        /// case-sensitive and every other file is treated as "Home".
        /// </summary>
        private static string GetImportType(string xmlFile)
        {
            using (StreamReader sr = new StreamReader(xmlFile))
            {
                string xmlFileContents = sr.ReadToEnd();
                if (xmlFileContents.Contains("Driver")
                 || xmlFileContents.Contains("Vehicle")
                 || xmlFileContents.Contains("Auto"))
                    return "Auto";
                else
                    return "Home";
            }
        }

        /// <summary>
        /// Gives "Yes" if the driver already holds "Yes" or the new element says "Yes", so calls
        /// can be chained across SR22 and FR44.
        /// </summary>
        private static string GetSR22FR44(Driver driver, string Submitted)
        {
            if (driver.SR22FR44 == "Yes" || Submitted == "Yes")
            {
                return "Yes";
            }
            return "No";
        }

        /// <summary>
        /// Only "None" is changed, to "No Coverage"; the listed limits fall through to default and
        /// are returned as given.
        /// </summary>
        private static string GetRental(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "No Coverage";
                case "20/600":
                case "30/900":
                case "40/1200":
                case "50/1500":
                default:
                    break;
            }
            return Submitted;
        }

        /// <summary>
        /// The listed case falls into default, so every deductible is returned unchanged.
        /// </summary>
        private static string GetPIPDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "1000":
                default:
                    break;
            }
            return Submitted;
        }

        /// <summary>
        /// "Reject" becomes "No Coverage"; any other limit is kept as given.
        /// </summary>
        private static string GetUninsuredMotorist(string Submitted)
        {
            switch (Submitted)
            {
                case "Reject":
                    return "No Coverage";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Same mapping as GetUninsuredMotorist, applied to the UIM value.
        /// </summary>
        private static string GetUninsuredMotoristPD(string Submitted)
        {
            switch (Submitted)
            {
                case "Reject":
                    return "No Coverage";
                default:
                    return Submitted;
            }
        }

        private static string GetHomeOwnership(string Submitted)
        {
            switch (Submitted)
            {
                case "Home (owned)":
                    return "Home (owned)";
                default:
                    return "Home (owned)";
            }
        }

        /// <summary>
        /// Exact, case-sensitive match: only "Yes" gives true, and "yes", "No", null or any other
        /// text gives false.
        /// </summary>
        private static bool ConvertYesNoToBool(string yesNo)
        {
            switch(yesNo)
            {
                case "Yes":
                    return true;
                case "No":
                default:
                    break;
            }
            return false;
        }

    }
}
