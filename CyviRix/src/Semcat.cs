/*
 * Turns a lead file of key||value lines into a FullClient that carries the applicant (client), the
 * insured home (ho) and lists of drivers and vehicles. GetLeadInfo first replaces every shared
 * object and clears the loose string parts through resetVariables. It then reads line by line and
 * routes each key through one large switch, which either stores the raw text or passes it through
 * a small converter that maps a code to a display label. Birth dates are composed inside the loop
 * when their Day line arrives, while addresses and the purchase and effective dates are assembled
 * after the loop from parts kept in static fields. Drivers are kept only when they have a last
 * name and vehicles only when their year is above 1900, and any exception ends the parse with a
 * message box naming the last key read.
 */
using RestSharp;
using System;
using System.IO;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text.Json;
using Newtonsoft.Json;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// Holds every parsed value in static fields, so a second call overwrites the first and two
    /// calls at the same time would share and mix state.
    /// </summary>
    internal static class Semcat
    {
        /// <summary>
        /// Parts of the current (physical) address, filled from the CurrentAddress* keys. They are
        /// combined only after the loop: SetPropertyAddress always uses them for the home, and
        /// SetClientAddress falls back to them when no mailing street address is complete.
        /// </summary>
        private static string currentAddressCity;
        private static string currentAddressHouseNumber;
        private static string currentAddressPostdirection;

        /// <summary>
        /// Copied as given to Zip on the home, and on the client when the mailing street address is
        /// incomplete. No format check or padding is applied.
        /// </summary>
        private static string currentAddressPostalCode;

        private static string currentAddressPredirection;

        private static string currentAddressState;

        private static string currentAddressStreetName;

        private static string currentAddressSuffix;

        private static string currentAddressUnitNumber;

        /// <summary>
        /// The applicant and co-applicant birth-date parts are joined inside the switch, not after
        /// the loop, so they must be set before the matching Day key is read. resetVariables clears
        /// all six at the start of each file.
        /// </summary>
        private static string dobDayApp;

        private static string dobDayCoApp;

        private static string dobMonthApp;

        private static string dobMonthCoApp;

        private static string dobYearApp;

        private static string dobYearCoApp;

        /// <summary>
        /// Parts of the home policy effective date. They may arrive in any order because GetDate
        /// joins them only after the whole file is read. If any part is missing,
        /// PolicyEffectiveDate becomes null.
        /// </summary>
        private static string homePolicyEffDateDay { get; set; }

        private static string homePolicyEffDateMonth { get; set; }

        private static string homePolicyEffDateYear { get; set; }

        /// <summary>
        /// Mailing address parts. SetClientAddress reads these, and only when both the house number
        /// and the street name are non-empty do they take priority over the PO box and the current
        /// address.
        /// </summary>
        private static string mailingAddressHouseNumber { get; set; }
        /// <summary>
        /// When non-empty, this value replaces the street parts in the home address built by
        /// SetPropertyAddress. It has no effect on the client address.
        /// </summary>
        private static string currentAddressPOBox { get; set; }

        private static string mailingAddressPostdirection { get; set; }

        private static string mailingAddressPredirection { get; set; }

        private static string mailingCity { get; set; }

        /// <summary>
        /// This value becomes the client Address only when the mailing house number or street name
        /// is missing. City, State and Zip then come from the current address.
        /// </summary>
        private static string mailingAddressPOBox { get; set; }
        private static string mailingAddressStreetName { get; set; }

        private static string mailingAddressSuffix { get; set; }

        private static string mailingAddressUnitNumber { get; set; }

        private static string mailingState { get; set; }

        private static string mailingZip { get; set; }

        /// <summary>
        /// Parts of the dwelling purchase date, joined after the loop by GetDate into
        /// ho.PurchaseDate. Any missing part gives null instead of a partial date.
        /// </summary>
        private static string purchaseDateDay { get; set; }

        private static string purchaseDateMonth { get; set; }

        private static string purchaseDateYear { get; set; }

        #region Drivers
        /// <summary>
        /// Eight fixed driver slots, one for each key prefix from Driver1 to Driver8, so a key such
        /// as Driver9GivenName matches no case and is ignored. These fields are public and are
        /// replaced with new objects on every call. A reference taken earlier keeps the previous
        /// file's driver.
        /// </summary>
        public static Driver driver1;
        public static Driver driver2;

        public static Driver driver3;

        public static Driver driver4;

        public static Driver driver5;

        public static Driver driver6;

        public static Driver driver7;

        public static Driver driver8;
        /// <summary>
        /// The applicant record. It is replaced at the start of each GetLeadInfo call and written
        /// by the switch, by SetClientAddress and by the final log line.
        /// </summary>
        private static Client client;
        /// <summary>
        /// A working birth-date part that all eight driver blocks share. It holds the Day value
        /// until the next DriverNGivenName line clears it.
        /// </summary>
        public static string day { get; set; }

        #endregion

        public static string dlDay { get; set; }
        public static string dlMonth { get; set; }
        public static string dlYear { get; set; }
        #region Auto
        /// <summary>
        /// Eight fixed vehicle slots, one for each key prefix from Vehicle1 to Vehicle8. Each slot
        /// enters autoList only when its Year is above 1900.
        /// </summary>
        private static Auto auto1 { get; set; }

        private static Auto auto2 { get; set; }

        private static Auto auto3 { get; set; }

        private static Auto auto4 { get; set; }

        private static Auto auto5 { get; set; }

        private static Auto auto6 { get; set; }

        private static Auto auto7 { get; set; }

        private static Auto auto8 { get; set; }
        #endregion

        /// <summary>
        /// Created new on each call and handed to the FullClient unchanged.
        /// </summary>
        private static AutoPolicy autoPolicy { get; set; }

        /// <summary>
        /// The home record. It is shared with the converters GetUsageType and SetConstructionType,
        /// which write to it directly, so it must be created before any HO line is read.
        /// </summary>
        private static HO ho { get; set; }
        /// <summary>
        /// The month and year working parts, shared by all drivers in the same way as day.
        /// CreateDate reads them when a BirthDtDay line arrives.
        /// </summary>
        public static string month { get; set; }
        public static string year { get; set; }
        /// <summary>
        /// Case-insensitive; "Y", "YES", "T", "TRUE" and "1" give true. Null and every other value,
        /// such as "N" or "0", give false.
        /// </summary>
        private static bool ToBool(string fieldValue)
        {
            // This early null return keeps ToUpper from throwing on a missing value.
            if (fieldValue == null) return false;

            // Upper-casing first lets "yes", "Yes" and "YES" all hit the same case. Surrounding
            // spaces are not trimmed, so " Y" gives false.
            switch (fieldValue.ToUpper())
            {
                case "Y":
                case "YES":
                case "T":
                case "TRUE":
                case "1":
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Filled after the loop with the driver slots that have a last name, then handed to the
        /// FullClient. A new list is built on each call, so a FullClient returned earlier keeps its
        /// own list.
        /// </summary>
        private static List<Driver> driverList { get; set; }

        /// <summary>
        /// Filled after the loop with the vehicle slots whose year is above 1900, in slot order
        /// from 1 to 8.
        /// </summary>
        private static List<Auto> autoList { get; set; }

        /// <summary>
        /// Reads a file of "key||value" lines and returns one combined record. Keys may come in any
        /// order, except where noted below. Keys that are unknown or not handled are ignored. On
        /// any exception an error box is shown and the returned record's members stay unassigned.
        /// </summary>
        internal static FullClient GetLeadInfo(string file)
        {
            // This stays "" until the first line is split. An error before then, such as a missing
            // file, therefore gives the caption "GetLeadInfoError: " with no key after it.
            string lastKeyAccessed = "";
            // Built before the try, so the same instance is returned on both the success path and
            // the failure path. The method never returns null.
            FullClient fc = new FullClient();

            // These objects are created fresh on every call so nothing carries over from the
            // previous file. The loose string fields are cleared separately by resetVariables.
            client = new Client();
            // A fresh HO means that coverage flags, which the switch only ever sets to true, start
            // from the HO defaults and not from the previous file.
            ho = new HO();
            // The Trampoline case writes ho.underwriting.Trampoline, so underwriting must exist
            // before the loop starts.
            ho.underwriting = new Underwriting();

            autoPolicy = new AutoPolicy();

            #region Drivers
            // All eight slots are created even for a file with one driver. The unused slots stay
            // without a last name and are filtered out later.
            driver1 = new Driver();
            driver2 = new Driver();
            driver3 = new Driver();
            driver4 = new Driver();
            driver5 = new Driver();
            driver6 = new Driver();
            driver7 = new Driver();
            driver8 = new Driver();
            #endregion

            #region Autos
            // Vehicles that never receive a Year key keep the Auto default, which fails the 1900
            // test below.
            auto1 = new Auto();
            auto2 = new Auto();
            auto3 = new Auto();
            auto4 = new Auto();
            auto5 = new Auto();
            auto6 = new Auto();
            auto7 = new Auto();
            auto8 = new Auto();
            #endregion

            // Create Lists.
            driverList = new List<Driver>();
            // Both lists are created before the try, so they exist even when the file cannot be
            // opened. They reach fc only on success.
            autoList = new List<Auto>();

            // The file is opened inside the try, so a missing or locked file is reported through
            // the same message box as a malformed line.
            try
            {
                //File to be passed in
                using (StreamReader inputFile = new StreamReader(file))
                {
                    // Reset Vars
                    resetVariables();

                    // Each line is handled on its own. A key that appears twice is simply written
                    // twice, and the later value wins.
                    string line = "";
                    // ReadLine returns null at end of file, which ends the loop. An empty final
                    // line still reaches the split below and throws.
                    while ((line = inputFile.ReadLine()) != null)
                    {
                        // The split is at the first "||", so a value may itself contain "||". A
                        // line without it, including an empty line, gives -1 here and makes
                        // Substring throw, which ends the whole parse in the catch below.
                        int delim = line.IndexOf("||");
                        // The key is the text before the first "||", taken without trimming. A
                        // line such as " Vehicle1Year||2015" therefore has a leading space in its
                        // key and matches no case.
                        string fieldName = line.Substring(0, delim);
                        // A line like "ApplicantSuffix||" gives an empty value. Several converters
                        // treat "" as a real choice rather than as missing: roof material,
                        // structure type, roof-to-wall connection, and coverages E and F.
                        string fieldValue = line.Substring(delim + 2);
                        // Set before the switch so the error box names the key whose line was
                        // being handled when something threw.
                        lastKeyAccessed = fieldName;
                        // Keys are matched exactly and case-sensitively, so a key that differs
                        // only in case falls through and is ignored.
                        switch (fieldName)
                        {
                            #region SEMCAT Applicant/Co-Applicant & Drivers
                            // Applicant name parts, phones and email are stored exactly as read,
                            // with no trimming or case change.
                            case "ApplicantPrefix":
                                client.NamePrefix = fieldValue;
                                break;
                            case "ApplicantGivenName":
                                client.NameFirst = fieldValue;
                                break;
                            case "ApplicantMiddleName":
                                client.NameMiddle = fieldValue;
                                break;
                            case "ApplicantLastName":
                                client.NameLast = fieldValue;
                                break;
                            case "ApplicantSuffix":
                                client.NameSuffix = fieldValue;
                                break;
                            // Only stored here. The date is built in the Day case once all three
                            // parts are known.
                            case "ApplicantBirthDtYear":
                                dobYearApp = fieldValue;
                                break;
                            case "ApplicantBirthDtMonth":
                                dobMonthApp = fieldValue;
                                break;
                            case "ApplicantBirthDtDay":
                                dobDayApp = fieldValue;
                                // The date is composed only when the Day line arrives, so Year and
                                // Month must come earlier in the file. There is no padding: "7",
                                // "4", "1980" gives "7/4/1980".
                                if (!String.IsNullOrEmpty(dobMonthApp) && !String.IsNullOrEmpty(dobDayApp) && !String.IsNullOrEmpty(dobYearApp))
                                    client.DateOfBirth = string.Format("{0}/{1}/{2}", dobMonthApp, dobDayApp, dobYearApp);
                                break;
                            // Single-letter codes become words, for example "M" becomes "Married".
                            // Any other text, including a full word such as "Married", passes
                            // through unchanged.
                            case "ApplicantMaritalStatus":
                                client.MaritalStatus = GetMaritalStatus(fieldValue);
                                break;
                            case "ApplicantOccupation":
                                client.Occupation = fieldValue;
                                break;
                            case "ApplicantGender":
                                client.Gender = fieldValue;
                                break;
                            case "CustomerPhoneNumber":
                                client.PhoneNumber = fieldValue;
                                break;
                            case "CustomerWorkPhoneNumber":
                                client.PhoneNumberAlt = fieldValue;
                                break;
                            case "CustomerCellPhoneNumber":
                                client.PhoneCell = fieldValue;
                                break;
                            case "CustomerEmail":
                                client.EmailAddress = fieldValue;
                                break;
                            // Co-applicant fields fill the same client record under
                            // CoApplicant-prefixed properties.
                            case "CoApplicantPrefix":
                                client.CoApplicantNamePrefix = fieldValue;
                                break;
                            case "CoApplicantGivenName":
                                client.CoApplicantNameFirst = fieldValue;
                                break;
                            case "CoApplicantMiddleName":
                                client.CoApplicantNameMiddle = fieldValue;
                                break;
                            case "CoApplicantLastName":
                                client.CoApplicantNameLast = fieldValue;
                                break;
                            case "CoApplicantSuffix":
                                client.CoApplicantNameSuffix = fieldValue;
                                break;
                            case "CoApplicantBirthDtYear":
                                dobYearCoApp = fieldValue;
                                break;
                            case "CoApplicantBirthDtMonth":
                                dobMonthCoApp = fieldValue;
                                break;
                            case "CoApplicantBirthDtDay":
                                dobDayCoApp = fieldValue;
                                // Same rule as the applicant date: Year and Month must precede
                                // Day, or no co-applicant date is set.
                                if (!String.IsNullOrEmpty(dobMonthCoApp) && !String.IsNullOrEmpty(dobDayCoApp) && !String.IsNullOrEmpty(dobYearCoApp))
                                    client.CoApplicantDateOfBirth = string.Format("{0}/{1}/{2}", dobMonthCoApp, dobDayCoApp, dobYearCoApp);
                                break;
                            // The co-applicant status is stored raw, without the GetMaritalStatus
                            // mapping that the applicant status gets. For example "M" stays "M".
                            case "CoApplicantMaritalStatus":
                                client.CoApplicantMaritalStatus = fieldValue;
                                break;
                            case "CoApplicantOccupation":
                                client.CoApplicantOccupation = fieldValue;
                                break;
                            case "CoApplicantGender":
                                client.CoApplicantGender = fieldValue;
                                break;
                            // The mailing parts are only held here. SetClientAddress decides after
                            // the loop whether they are used at all.
                            case "MailingAddressHouseNumber":
                                mailingAddressHouseNumber = fieldValue;
                                break;
                            case "MailingAddressPredirection":
                                mailingAddressPredirection = fieldValue;
                                break;
                            case "MailingAddressStreetName":
                                mailingAddressStreetName = fieldValue;
                                break;
                            case "MailingAddressSuffix":
                                mailingAddressSuffix = fieldValue;
                                break;
                            case "MailingAddressPostdirection":
                                mailingAddressPostdirection = fieldValue;
                                break;
                            case "MailingAddressUnitNumber":
                                mailingAddressUnitNumber = fieldValue;
                                break;
                            case "MailingAddressCity":
                                mailingCity = fieldValue;
                                break;
                            case "MailingAddressState":
                                mailingState = fieldValue;
                                break;
                            case "MailingAddressPostalCode":
                                mailingZip = fieldValue;
                                break;
                            // The mailing PO box is used only when the mailing street address is
                            // incomplete.
                            case "MailingAddressPOBox":
                                mailingAddressPOBox = fieldValue;
                                break;
                            // The current address parts are likewise only held. They feed both the
                            // client fallback and the home address.
                            case "CurrentAddressHouseNumber":
                                currentAddressHouseNumber = fieldValue;
                                break;
                            case "CurrentAddressPredirection":
                                currentAddressPredirection = fieldValue;
                                break;
                            case "CurrentAddressStreetName":
                                currentAddressStreetName = fieldValue;
                                break;
                            case "CurrentAddressSuffix":
                                currentAddressSuffix = fieldValue;
                                break;
                            case "CurrentAddressPostdirection":
                                currentAddressPostdirection = fieldValue;
                                break;
                            case "CurrentAddressUnitNumber":
                                currentAddressUnitNumber = fieldValue;
                                break;
                            case "CurrentAddressCity":
                                currentAddressCity = fieldValue;
                                break;
                            case "CurrentAddressState":
                                currentAddressState = fieldValue;
                                break;
                            case "CurrentAddressPostalCode":
                                currentAddressPostalCode = fieldValue;
                                break;
                            // For the home address, a non-empty value here replaces the current
                            // house number and street name.
                            case "CurrentAddressPOBox":
                                currentAddressPOBox = fieldValue;
                                break;
                            #endregion

                            #region HO Fields
                            // Form codes become long labels, for example "HO6" becomes "HO-6:
                            // Condo Owners Policy". An unlisted code such as "HO5" is kept as
                            // given.
                            case "HOForm":
                                ho.FormType = GetFormType(fieldValue);
                                break;
                            case "WindCoverage":
                                // Only "E" has an effect. A later HurricaneAnnualDed line
                                // overwrites this, so file order decides which value stays.
                                if (fieldValue == "E")
                                    ho.HurricaneDeductible = "Excluded";
                                break;
                            // For example, "Primary" stores "Primary" and also sets
                            // MonthsOwnerOccupied to "9 months or more". "Rental" stores only
                            // "Rental".
                            case "DwellingUse":
                                // GetUsageType also sets ho.MonthsOwnerOccupied for "Primary", so
                                // ho must already exist when this line is read.
                                ho.UsageType = GetUsageType(fieldValue);
                                break;
                            // YearBuilt, SquareFeet, Families and Stories are kept as raw text
                            // with no numeric check.
                            case "DwellingBuiltDtYear":
                                ho.YearBuilt = fieldValue;
                                break;
                            case "TotalSqFt":
                                ho.SquareFeet = fieldValue;
                                break;
                            // "Crawl" becomes "Crawl Space (100%)" and "BS" becomes "Basement".
                            // Other values pass through.
                            case "FoundationType":
                                ho.FoundationType = GetFoundationType(fieldValue);
                                break;
                            // "Dwelling" becomes "Single Family". An empty value becomes "Mobile
                            // Home" rather than staying empty.
                            case "StructureType":
                                ho.StructureType = GetStructureType(fieldValue);
                                break;
                            case "NumFamilies":
                                ho.Families = fieldValue;
                                break;
                            case "NumStories":
                                ho.Stories = fieldValue;
                                break;
                            // For example, "Stucco" gives ConstructionType "Frame" and
                            // Construction "Frame - Stucco", while "Fire Resist" gives "Masonry"
                            // and "Superior".
                            case "ConstructionType":
                                // SetConstructionType sets both ConstructionType and Construction
                                // on the same instance it returns.
                                ho = SetConstructionType(ho,fieldValue);
                                break;
                            // "Clay" becomes "Tile" and "Built" becomes "Tar and Gravel". An empty
                            // value becomes "Architectural Shingles".
                            case "RoofType":
                                ho.RoofMaterial = GetRoofMaterial(fieldValue);
                                break;
                            // Only the exact text "City" sets true. "city" or "City Limits" gives
                            // false.
                            case "DwellingDistrict":
                                ho.WithinCityLimits = GetWithinCityLimits(fieldValue);
                                break;
                            // The screened enclosure value is stored exactly as read.
                            case "ScreenedEnclosures":
                                ho.ScreenedCoverage = fieldValue;
                                break;
                            // "0" becomes "None", "1" becomes the in-ground label and "2" becomes
                            // "Above Ground". Any other code is kept as given.
                            case "SwimmingPool":
                                ho.Pool = GetPool(fieldValue);
                                break;
                            case "SwimmingPoolFenced":
                                // Flags like this are only ever set to true here; "0" or any other
                                // value leaves whatever HO already holds.
                                if (fieldValue == "1")
                                    ho.PoolFence = true;
                                break;
                            // The coverage amounts A, B, C and D pass through CF.GetNumbersOnly,
                            // whose result is stored as the coverage value.
                            case "DwellingCov":
                                ho.CoverageA = CF.GetNumbersOnly(fieldValue);
                                break;
                            case "CovBValue":
                                ho.CoverageB = CF.GetNumbersOnly(fieldValue);
                                break;
                            // "-1" becomes "0% - Excluded". A percentage that is not listed, such
                            // as "3%", becomes "", so an unknown value clears any earlier one.
                            case "CovBPer":
                                ho.CoverageBPercent = GetCoverageBPercent(fieldValue);
                                break;
                            case "CovCValue":
                                ho.CoverageC = CF.GetNumbersOnly(fieldValue);
                                break;
                            // The same rule applies as for coverage B, but with 25%, 50% and 75%
                            // as the kept values.
                            case "CovCPer":
                                ho.CoverageCPercent = GetCoverageCPercent(fieldValue);
                                break;
                            case "CovDValue":
                                ho.CoverageD = CF.GetNumbersOnly(fieldValue);
                                break;
                            // "" becomes "$0" and "300000" becomes "$300,000". An unlisted amount
                            // such as "250000" stays unformatted.
                            case "PersonalLiabCov":
                                ho.CoverageE = GetCoverageE(fieldValue);
                                break;
                            // Medical payments follow the same pattern, for example "2000" becomes
                            // "$2,000".
                            case "MedicalPayments":
                                ho.CoverageF = GetCoverageF(fieldValue);
                                break;
                            // This overwrites any "Excluded" set earlier by WindCoverage. For
                            // example, "500" becomes "$500" and "2%" stays "2%".
                            case "HurricaneAnnualDed":
                                ho.HurricaneDeductible = GetHurricaneDeductible(fieldValue);
                                break;
                            // "1000" becomes "$1,000". An amount such as "2000" is not listed, so
                            // it stays "2000".
                            case "AllPerilsDed":
                                ho.AllOtherPerilsDeductible = GetAOP(fieldValue);
                                break;
                            // The effective-date parts are only held here. GetDate joins and pads
                            // them after the loop.
                            case "HomeContractEffectiveDtDay":
                                homePolicyEffDateDay = fieldValue;
                                break;
                            case "HomeContractEffectiveDtMonth":
                                homePolicyEffDateMonth = fieldValue;
                                break;
                            case "HomeContractEffectiveDtYear":
                                homePolicyEffDateYear = fieldValue;
                                break;
                            // The building code grade, plumbing year, prior carrier and roofing
                            // year are stored as raw text.
                            case "BuildingCodeGrade":
                                ho.BuildingCode = fieldValue;
                                break;
                            case "PlumbingYear":
                                ho.UpdatePlumbingYear = fieldValue;
                                break;
                            case "PriorCarrier":
                                ho.CurrentCarrier = fieldValue;
                                break;
                            // "H" becomes "Hip", "Fla" becomes "Flat" and "Gab" becomes "Gable".
                            // The full word "Hip" is not a code, so it passes through as "Hip".
                            case "RoofShape":
                                ho.RoofShape = GetRoofShape(fieldValue);
                                break;
                            case "RoofingYear":
                                ho.UpdateRoofYear = fieldValue;
                                break;
                            // Only "1" counts. "Y" or "true" leaves HaveWindMitForm at its HO
                            // default.
                            case "WindMitAffidavit":
                                if (fieldValue == "1")
                                    ho.HaveWindMitForm = true;
                                break;
                            // "N" becomes "Non-FBC", "F" becomes "Meets FBC 2001" and "R" becomes
                            // "Reinf Concrete Roof Deck".
                            case "RoofCover":
                                ho.RoofCovering = GetRoofCovering(fieldValue);
                                break;
                            // Letters become deck levels, for example "B" becomes "Level B" and
                            // "W" becomes "Wood Deck - Type II only".
                            case "RoofDeckAttachment":
                                ho.RoofDeckAttachment = GetRoofDeckAttachment(fieldValue);
                                break;
                            // "C" becomes "Clips". An empty value becomes "Double Wraps" and "D"
                            // becomes "N/A".
                            case "RoofWallConnection":
                                ho.RoofWallConnection = GetRoofWallConnection(fieldValue);
                                break;
                            // "N" becomes "Unknown or None" and "A" becomes "Hurricane
                            // Protection".
                            case "OpeningProtection":
                                ho.OpeningProtection = GetOpeningProtection(fieldValue);
                                break;
                            // "Y" becomes "Yes" and "N" becomes "No". Lowercase "y" passes through
                            // unchanged.
                            case "SecondaryWaterResistance":
                                ho.SecondaryWaterResistance = GetSecondaryWaterResistance(fieldValue);
                                break;
                            // A numeric distance in feet becomes one of two bands, for example
                            // "500" becomes "Within 1000 Feet" and "1500" becomes "More than 1000
                            // Feet".
                            case "FireHydrantDistance":
                                ho.FireHydrant = SetHydrantDistance(fieldValue);
                                break;
                            // A numeric distance in miles becomes one of two bands, for example
                            // "3" becomes "Within 5 Miles" and "8" becomes "More than 5 Miles".
                            case "FireStationDistance":
                                ho.FireStation = GetFireStationDistance(fieldValue);
                                break;
                            case "BurglarAlarm": // None/Central/Local
                                ho.BurglarAlarm = GetBurglarAlarm(fieldValue);
                                break;
                            // Only the exact text "Functional" turns the option on. Any other
                            // value leaves the HO default.
                            case "PersonalPropertyReplacementCostType":
                                if (fieldValue == "Functional")
                                    ho.OptionalPersonalPropertyReplacementCost = true;
                                break;
                            // Sinkhole and dog liability use the same "1"-only rule as the pool
                            // fence.
                            case "SinkHole":
                                if (fieldValue == "1")
                                    ho.SinkholeCoverage = true;
                                break;
                            case "BackupSewer":
                                // "0" or an empty value declines the coverage; any other value turns it on.
                                if (fieldValue != "" && fieldValue != "0")
                                    ho.WaterBackup = true;
                                break;
                            case "DogsAtHome":
                                if (fieldValue == "1")
                                    ho.DogLiability = true;
                                break;
                            // The value is returned unchanged in every case, so the percentage
                            // text is stored as read.
                            case "IncreasedOrdinanceandLaw":
                                ho.AdditionalLawOrdinance = GetOrdinanceOrLaw(fieldValue);
                                break;
                            // Only "S" is mapped, to "Standard". Other grades are kept as given.
                            case "QualityGrade":
                                ho.QualityGrade = GetQualityGrade(fieldValue);
                                break;
                            // "4" becomes "4-5 Corners - Square/Rectangle". A code between bands,
                            // such as "5", is kept as "5".
                            case "FoundationShape":
                                ho.FoundationShape = GetFoundationShape(fieldValue);
                                break;
                            // The purchase-date parts are only held here. GetDate joins them after
                            // the loop.
                            case "DwellingPurchaseDtMonth":
                                purchaseDateMonth = fieldValue;
                                break;
                            case "DwellingPurchaseDtDay":
                                purchaseDateDay = fieldValue;
                                break;
                            case "DwellingPurchaseDtYear":
                                purchaseDateYear = fieldValue;
                                break;
                            // This writes through ho.underwriting, which GetLeadInfo creates
                            // before the loop.
                            case "Trampoline":
                                if (fieldValue == "1")
                                    ho.underwriting.Trampoline = true;
                                break;
                            // The rating county goes to ho.County unchanged.
                            case "HomeRatingCounty":
                                ho.County = fieldValue;
                                break;
                            #endregion

                            #region Driver 1
                            // Every driver block from 1 to 8 repeats this key set, and only the
                            // slot written and the key prefix differ.
                            case "Driver1Prefix":
                                driver1.NamePrefix = fieldValue;
                                break;
                            case "Driver1GivenName":
                                driver1.NameFirst = fieldValue;
                                // The birth-date parts are shared by all drivers. Clearing them on
                                // GivenName keeps a previous driver's year or month from
                                // completing this driver's date, which holds only when GivenName
                                // precedes the birth fields.
                                year = "";
                                month = "";
                                day = "";
                                dlYear = "";
                                dlMonth = "";
                                dlDay = "";
                                break;
                            case "Driver1MiddleName":
                                driver1.NameMiddle = fieldValue;
                                break;
                            case "Driver1LastName":
                                driver1.NameLast = fieldValue;
                                break;
                            case "Driver1Suffix":
                                driver1.NameSuffix = fieldValue;
                                break;
                            // Gender, SSN, licence number, licence state and the other text fields
                            // are stored exactly as read.
                            case "Driver1Gender":
                                driver1.Gender = fieldValue;
                                break;
                            case "Driver1BirthDtYear":
                                year = fieldValue;
                                break;
                            case "Driver1BirthDtMonth":
                                month = fieldValue;
                                break;
                            case "Driver1BirthDtDay":
                                day = fieldValue;
                                // Birth fields must arrive as Year, Month, then Day, because the
                                // date is built only on Day. CreateDate gives "" if any part is
                                // empty.
                                driver1.DateOfBirth = CreateDate(month, day, year);
                                break;
                            case "Driver1SSN":
                                driver1.SSN = fieldValue;
                                break;
                            case "Driver1DL":
                                driver1.LicenseNumber = fieldValue;
                                break;
                            case "Driver1DLState":
                                driver1.LicenseState = fieldValue;
                                break;
                            // Kept as text. No check ties it to the birth date.
                            case "Driver1AgeFirstLicensed":
                                driver1.AgeFirstLicensed = fieldValue;
                                break;
                            case "Driver1LicenseStatus":
                                // DriverStatus below writes the same property, so the later of the
                                // two lines in the file wins.
                                driver1.LicenseStatus = fieldValue;
                                break;
                            // Unlike the applicant's status, a driver's marital status is stored
                            // raw, so "M" stays "M".
                            case "Driver1MaritalStatus":
                                driver1.MaritalStatus = fieldValue;
                                break;
                            case "Driver1Occupation":
                                driver1.Occupation = fieldValue;
                                break;
                            case "Driver1Education":
                                driver1.EducationLevel = fieldValue;
                                break;
                            // These three flags pass through ToBool, so "Y", "1" or "true" give
                            // true and anything else gives false. A later duplicate key therefore
                            // can turn a flag back off.
                            case "Driver1GoodStudent":
                                driver1.GoodStudent = ToBool(fieldValue);
                                break;
                            case "Driver1StudentOver100Miles":
                                driver1.StudentOver100MilesAway = ToBool(fieldValue);
                                break;
                            case "Driver1Training":
                                driver1.Training = ToBool(fieldValue);
                                break;
                            // These keys are recognised but deliberately produce no value.
                            case "Driver1TrainingCourseDtYear":
                                break;
                            case "Driver1TrainingCourseDtMonth":
                                break;
                            case "Driver1TrainingCourseDtDay":
                                break;
                            // The SR22 value is stored as raw text.
                            case "Driver1SR22":
                                driver1.SR22FR44 = fieldValue;
                                break;
                            case "Driver1DriverStatus":
                                driver1.LicenseStatus = fieldValue;
                                break;
                            // The vehicle links for a driver are recognised but discarded.
                            case "Driver1PrimaryVehicle":
                                break;
                            case "Driver1SecondaryVehicle1":
                                break;
                            #endregion

                            #region Driver 2
                            // Driver 2 uses the same keys and rules as Driver 1, written to
                            // driver2.
                            case "Driver2Prefix":
                                driver2.NamePrefix = fieldValue;
                                break;
                            // The working date parts are cleared before the name is stored, so
                            // their order within the case does not matter.
                            case "Driver2GivenName":
                                year = "";
                                month = "";
                                day = "";
                                dlYear = "";
                                dlMonth = "";
                                dlDay = "";
                                driver2.NameFirst = fieldValue;
                                break;
                            case "Driver2MiddleName":
                                driver2.NameMiddle = fieldValue;
                                break;
                            case "Driver2LastName":
                                driver2.NameLast = fieldValue;
                                break;
                            case "Driver2Suffix":
                                driver2.NameSuffix = fieldValue;
                                break;
                            case "Driver2Gender":
                                driver2.Gender = fieldValue;
                                break;
                            case "Driver2BirthDtYear":
                                year = fieldValue;
                                break;
                            case "Driver2BirthDtMonth":
                                month = fieldValue;
                                break;
                            // The date uses the shared year and month, so a Driver2BirthDtYear
                            // line placed after this Day line does not reach driver2.
                            case "Driver2BirthDtDay":
                                day = fieldValue;
                                driver2.DateOfBirth = CreateDate(month, day, year);
                                break;
                            case "Driver2SSN":
                                driver2.SSN = fieldValue;
                                break;
                            case "Driver2DL":
                                driver2.LicenseNumber = fieldValue;
                                break;
                            case "Driver2DLState":
                                driver2.LicenseState = fieldValue;
                                break;
                            case "Driver2AgeFirstLicensed":
                                driver2.AgeFirstLicensed = fieldValue;
                                break;
                            case "Driver2LicenseStatus":
                                driver2.LicenseStatus = fieldValue;
                                break;
                            case "Driver2MaritalStatus":
                                driver2.MaritalStatus = fieldValue;
                                break;
                            case "Driver2Occupation":
                                driver2.Occupation = fieldValue;
                                break;
                            case "Driver2Education":
                                driver2.EducationLevel = fieldValue;
                                break;
                            case "Driver2GoodStudent":
                                driver2.GoodStudent = ToBool(fieldValue);
                                break;
                            case "Driver2StudentOver100Miles":
                                driver2.StudentOver100MilesAway = ToBool(fieldValue);
                                break;
                            case "Driver2Training":
                                driver2.Training = ToBool(fieldValue);
                                break;
                            case "Driver2TrainingCourseDtYear":
                                break;
                            case "Driver2TrainingCourseDtMonth":
                                break;
                            case "Driver2TrainingCourseDtDay":
                                break;
                            case "Driver2SR22":
                                driver2.SR22FR44 = fieldValue;
                                break;
                            case "Driver2DriverStatus":
                                driver2.LicenseStatus = fieldValue;
                                break;
                            case "Driver2PrimaryVehicle":
                                break;
                            case "Driver2SecondaryVehicle1":
                                break;
                            #endregion

                            #region Driver 3
                            // Driver 3 uses the same keys and rules as Driver 1, written to
                            // driver3.
                            case "Driver3Prefix":
                                driver3.NamePrefix = fieldValue;
                                break;
                            case "Driver3GivenName":
                                year = "";
                                month = "";
                                day = "";
                                dlYear = "";
                                dlMonth = "";
                                dlDay = "";
                                driver3.NameFirst = fieldValue;
                                break;
                            case "Driver3MiddleName":
                                driver3.NameMiddle = fieldValue;
                                break;
                            case "Driver3LastName":
                                driver3.NameLast = fieldValue;
                                break;
                            case "Driver3Suffix":
                                driver3.NameSuffix = fieldValue;
                                break;
                            case "Driver3Gender":
                                driver3.Gender = fieldValue;
                                break;
                            case "Driver3BirthDtYear":
                                year = fieldValue;
                                break;
                            case "Driver3BirthDtMonth":
                                month = fieldValue;
                                break;
                            // For example, the lines Year "1990", Month "5", Day "12" in that
                            // order give CreateDate("5", "12", "1990"). If the Month line is
                            // missing, the month part left from earlier is "" and the date is "".
                            case "Driver3BirthDtDay":
                                day = fieldValue;
                                driver3.DateOfBirth = CreateDate(month, day, year);
                                break;
                            case "Driver3SSN":
                                driver3.SSN = fieldValue;
                                break;
                            case "Driver3DL":
                                driver3.LicenseNumber = fieldValue;
                                break;
                            case "Driver3DLState":
                                driver3.LicenseState = fieldValue;
                                break;
                            case "Driver3AgeFirstLicensed":
                                driver3.AgeFirstLicensed = fieldValue;
                                break;
                            case "Driver3LicenseStatus":
                                driver3.LicenseStatus = fieldValue;
                                break;
                            case "Driver3MaritalStatus":
                                driver3.MaritalStatus = fieldValue;
                                break;
                            case "Driver3Occupation":
                                driver3.Occupation = fieldValue;
                                break;
                            case "Driver3Education":
                                driver3.EducationLevel = fieldValue;
                                break;
                            case "Driver3GoodStudent":
                                driver3.GoodStudent = ToBool(fieldValue);
                                break;
                            case "Driver3StudentOver100Miles":
                                driver3.StudentOver100MilesAway = ToBool(fieldValue);
                                break;
                            case "Driver3Training":
                                driver3.Training = ToBool(fieldValue);
                                break;
                            case "Driver3TrainingCourseDtYear":
                                break;
                            case "Driver3TrainingCourseDtMonth":
                                break;
                            case "Driver3TrainingCourseDtDay":
                                break;
                            case "Driver3SR22":
                                driver3.SR22FR44 = fieldValue;
                                break;
                            case "Driver3DriverStatus":
                                driver3.LicenseStatus = fieldValue;
                                break;
                            case "Driver3PrimaryVehicle":
                                break;
                            case "Driver3SecondaryVehicle1":
                                break;
                            #endregion

                            #region Driver 4
                            // Driver 4 uses the same keys and rules as Driver 1, written to
                            // driver4.
                            case "Driver4Prefix":
                                driver4.NamePrefix = fieldValue;
                                break;
                            case "Driver4GivenName":
                                year = "";
                                month = "";
                                day = "";
                                dlYear = "";
                                dlMonth = "";
                                dlDay = "";
                                driver4.NameFirst = fieldValue;
                                break;
                            case "Driver4MiddleName":
                                driver4.NameMiddle = fieldValue;
                                break;
                            case "Driver4LastName":
                                driver4.NameLast = fieldValue;
                                break;
                            case "Driver4Suffix":
                                driver4.NameSuffix = fieldValue;
                                break;
                            case "Driver4Gender":
                                driver4.Gender = fieldValue;
                                break;
                            case "Driver4BirthDtYear":
                                year = fieldValue;
                                break;
                            case "Driver4BirthDtMonth":
                                month = fieldValue;
                                break;
                            case "Driver4BirthDtDay":
                                day = fieldValue;
                                driver4.DateOfBirth = CreateDate(month, day, year);
                                break;
                            case "Driver4SSN":
                                driver4.SSN = fieldValue;
                                break;
                            case "Driver4DL":
                                driver4.LicenseNumber = fieldValue;
                                break;
                            case "Driver4DLState":
                                driver4.LicenseState = fieldValue;
                                break;
                            case "Driver4AgeFirstLicensed":
                                driver4.AgeFirstLicensed = fieldValue;
                                break;
                            case "Driver4LicenseStatus":
                                driver4.LicenseStatus = fieldValue;
                                break;
                            case "Driver4MaritalStatus":
                                driver4.MaritalStatus = fieldValue;
                                break;
                            case "Driver4Occupation":
                                driver4.Occupation = fieldValue;
                                break;
                            case "Driver4Education":
                                driver4.EducationLevel = fieldValue;
                                break;
                            case "Driver4GoodStudent":
                                driver4.GoodStudent = ToBool(fieldValue);
                                break;
                            case "Driver4StudentOver100Miles":
                                driver4.StudentOver100MilesAway = ToBool(fieldValue);
                                break;
                            case "Driver4Training":
                                driver4.Training = ToBool(fieldValue);
                                break;
                            case "Driver4TrainingCourseDtYear":
                                break;
                            case "Driver4TrainingCourseDtMonth":
                                break;
                            case "Driver4TrainingCourseDtDay":
                                break;
                            case "Driver4SR22":
                                driver4.SR22FR44 = fieldValue;
                                break;
                            case "Driver4DriverStatus":
                                driver4.LicenseStatus = fieldValue;
                                break;
                            case "Driver4PrimaryVehicle":
                                break;
                            case "Driver4SecondaryVehicle1":
                                break;
                            #endregion

                            #region Driver 5
                            // Driver 5 uses the same keys and rules as Driver 1, written to
                            // driver5.
                            case "Driver5Prefix":
                                driver5.NamePrefix = fieldValue;
                                break;
                            case "Driver5GivenName":
                                year = "";
                                month = "";
                                day = "";
                                dlYear = "";
                                dlMonth = "";
                                dlDay = "";
                                driver5.NameFirst = fieldValue;
                                break;
                            case "Driver5MiddleName":
                                driver5.NameMiddle = fieldValue;
                                break;
                            case "Driver5LastName":
                                driver5.NameLast = fieldValue;
                                break;
                            case "Driver5Suffix":
                                driver5.NameSuffix = fieldValue;
                                break;
                            case "Driver5Gender":
                                driver5.Gender = fieldValue;
                                break;
                            case "Driver5BirthDtYear":
                                year = fieldValue;
                                break;
                            case "Driver5BirthDtMonth":
                                month = fieldValue;
                                break;
                            case "Driver5BirthDtDay":
                                day = fieldValue;
                                driver5.DateOfBirth = CreateDate(month, day, year);
                                break;
                            case "Driver5SSN":
                                driver5.SSN = fieldValue;
                                break;
                            case "Driver5DL":
                                driver5.LicenseNumber = fieldValue;
                                break;
                            case "Driver5DLState":
                                driver5.LicenseState = fieldValue;
                                break;
                            case "Driver5AgeFirstLicensed":
                                driver5.AgeFirstLicensed = fieldValue;
                                break;
                            case "Driver5LicenseStatus":
                                driver5.LicenseStatus = fieldValue;
                                break;
                            case "Driver5MaritalStatus":
                                driver5.MaritalStatus = fieldValue;
                                break;
                            case "Driver5Occupation":
                                driver5.Occupation = fieldValue;
                                break;
                            case "Driver5Education":
                                driver5.EducationLevel = fieldValue;
                                break;
                            case "Driver5GoodStudent":
                                driver5.GoodStudent = ToBool(fieldValue);
                                break;
                            case "Driver5StudentOver100Miles":
                                driver5.StudentOver100MilesAway = ToBool(fieldValue);
                                break;
                            case "Driver5Training":
                                driver5.Training = ToBool(fieldValue);
                                break;
                            case "Driver5TrainingCourseDtYear":
                                break;
                            case "Driver5TrainingCourseDtMonth":
                                break;
                            case "Driver5TrainingCourseDtDay":
                                break;
                            case "Driver5SR22":
                                driver5.SR22FR44 = fieldValue;
                                break;
                            case "Driver5DriverStatus":
                                driver5.LicenseStatus = fieldValue;
                                break;
                            case "Driver5PrimaryVehicle":
                                break;
                            case "Driver5SecondaryVehicle1":
                                break;
                            #endregion

                            #region Driver 6
                            // Driver 6 uses the same keys and rules as Driver 1, written to
                            // driver6.
                            case "Driver6Prefix":
                                driver6.NamePrefix = fieldValue;
                                break;
                            case "Driver6GivenName":
                                year = "";
                                month = "";
                                day = "";
                                dlYear = "";
                                dlMonth = "";
                                dlDay = "";
                                driver6.NameFirst = fieldValue;
                                break;
                            case "Driver6MiddleName":
                                driver6.NameMiddle = fieldValue;
                                break;
                            case "Driver6LastName":
                                driver6.NameLast = fieldValue;
                                break;
                            case "Driver6Suffix":
                                driver6.NameSuffix = fieldValue;
                                break;
                            case "Driver6Gender":
                                driver6.Gender = fieldValue;
                                break;
                            case "Driver6BirthDtYear":
                                year = fieldValue;
                                break;
                            case "Driver6BirthDtMonth":
                                month = fieldValue;
                                break;
                            case "Driver6BirthDtDay":
                                day = fieldValue;
                                driver6.DateOfBirth = CreateDate(month, day, year);
                                break;
                            case "Driver6SSN":
                                driver6.SSN = fieldValue;
                                break;
                            case "Driver6DL":
                                driver6.LicenseNumber = fieldValue;
                                break;
                            case "Driver6DLState":
                                driver6.LicenseState = fieldValue;
                                break;
                            case "Driver6AgeFirstLicensed":
                                driver6.AgeFirstLicensed = fieldValue;
                                break;
                            case "Driver6LicenseStatus":
                                driver6.LicenseStatus = fieldValue;
                                break;
                            case "Driver6MaritalStatus":
                                driver6.MaritalStatus = fieldValue;
                                break;
                            case "Driver6Occupation":
                                driver6.Occupation = fieldValue;
                                break;
                            case "Driver6Education":
                                driver6.EducationLevel = fieldValue;
                                break;
                            case "Driver6GoodStudent":
                                driver6.GoodStudent = ToBool(fieldValue);
                                break;
                            case "Driver6StudentOver100Miles":
                                driver6.StudentOver100MilesAway = ToBool(fieldValue);
                                break;
                            case "Driver6Training":
                                driver6.Training = ToBool(fieldValue);
                                break;
                            case "Driver6TrainingCourseDtYear":
                                break;
                            case "Driver6TrainingCourseDtMonth":
                                break;
                            case "Driver6TrainingCourseDtDay":
                                break;
                            case "Driver6SR22":
                                driver6.SR22FR44 = fieldValue;
                                break;
                            case "Driver6DriverStatus":
                                driver6.LicenseStatus = fieldValue;
                                break;
                            case "Driver6PrimaryVehicle":
                                break;
                            case "Driver6SecondaryVehicle1":
                                break;
                            #endregion

                            #region Driver 7
                            // Driver 7 uses the same keys and rules as Driver 1, written to
                            // driver7.
                            case "Driver7Prefix":
                                driver7.NamePrefix = fieldValue;
                                break;
                            case "Driver7GivenName":
                                year = "";
                                month = "";
                                day = "";
                                dlYear = "";
                                dlMonth = "";
                                dlDay = "";
                                driver7.NameFirst = fieldValue;
                                break;
                            case "Driver7MiddleName":
                                driver7.NameMiddle = fieldValue;
                                break;
                            case "Driver7LastName":
                                driver7.NameLast = fieldValue;
                                break;
                            case "Driver7Suffix":
                                driver7.NameSuffix = fieldValue;
                                break;
                            case "Driver7Gender":
                                driver7.Gender = fieldValue;
                                break;
                            case "Driver7BirthDtYear":
                                year = fieldValue;
                                break;
                            case "Driver7BirthDtMonth":
                                month = fieldValue;
                                break;
                            case "Driver7BirthDtDay":
                                day = fieldValue;
                                driver7.DateOfBirth = CreateDate(month, day, year);
                                break;
                            case "Driver7SSN":
                                driver7.SSN = fieldValue;
                                break;
                            case "Driver7DL":
                                driver7.LicenseNumber = fieldValue;
                                break;
                            case "Driver7DLState":
                                driver7.LicenseState = fieldValue;
                                break;
                            case "Driver7AgeFirstLicensed":
                                driver7.AgeFirstLicensed = fieldValue;
                                break;
                            case "Driver7LicenseStatus":
                                driver7.LicenseStatus = fieldValue;
                                break;
                            case "Driver7MaritalStatus":
                                driver7.MaritalStatus = fieldValue;
                                break;
                            case "Driver7Occupation":
                                driver7.Occupation = fieldValue;
                                break;
                            case "Driver7Education":
                                driver7.EducationLevel = fieldValue;
                                break;
                            case "Driver7GoodStudent":
                                driver7.GoodStudent = ToBool(fieldValue);
                                break;
                            case "Driver7StudentOver100Miles":
                                driver7.StudentOver100MilesAway = ToBool(fieldValue);
                                break;
                            case "Driver7Training":
                                driver7.Training = ToBool(fieldValue);
                                break;
                            case "Driver7TrainingCourseDtYear":
                                break;
                            case "Driver7TrainingCourseDtMonth":
                                break;
                            case "Driver7TrainingCourseDtDay":
                                break;
                            case "Driver7SR22":
                                driver7.SR22FR44 = fieldValue;
                                break;
                            case "Driver7DriverStatus":
                                driver7.LicenseStatus = fieldValue;
                                break;
                            case "Driver7PrimaryVehicle":
                                break;
                            case "Driver7SecondaryVehicle1":
                                break;
                            #endregion

                            #region Driver 8
                            // Driver 8 is the last slot. A file with more drivers has no case for
                            // them.
                            case "Driver8Prefix":
                                driver8.NamePrefix = fieldValue;
                                break;
                            case "Driver8GivenName":
                                year = "";
                                month = "";
                                day = "";
                                dlYear = "";
                                dlMonth = "";
                                dlDay = "";
                                driver8.NameFirst = fieldValue;
                                break;
                            case "Driver8MiddleName":
                                driver8.NameMiddle = fieldValue;
                                break;
                            case "Driver8LastName":
                                driver8.NameLast = fieldValue;
                                break;
                            case "Driver8Suffix":
                                driver8.NameSuffix = fieldValue;
                                break;
                            case "Driver8Gender":
                                driver8.Gender = fieldValue;
                                break;
                            case "Driver8BirthDtYear":
                                year = fieldValue;
                                break;
                            case "Driver8BirthDtMonth":
                                month = fieldValue;
                                break;
                            case "Driver8BirthDtDay":
                                day = fieldValue;
                                driver8.DateOfBirth = CreateDate(month, day, year);
                                break;
                            case "Driver8SSN":
                                driver8.SSN = fieldValue;
                                break;
                            case "Driver8DL":
                                driver8.LicenseNumber = fieldValue;
                                break;
                            case "Driver8DLState":
                                driver8.LicenseState = fieldValue;
                                break;
                            case "Driver8AgeFirstLicensed":
                                driver8.AgeFirstLicensed = fieldValue;
                                break;
                            case "Driver8LicenseStatus":
                                driver8.LicenseStatus = fieldValue;
                                break;
                            case "Driver8MaritalStatus":
                                driver8.MaritalStatus = fieldValue;
                                break;
                            case "Driver8Occupation":
                                driver8.Occupation = fieldValue;
                                break;
                            case "Driver8Education":
                                driver8.EducationLevel = fieldValue;
                                break;
                            case "Driver8GoodStudent":
                                driver8.GoodStudent = ToBool(fieldValue);
                                break;
                            case "Driver8StudentOver100Miles":
                                driver8.StudentOver100MilesAway = ToBool(fieldValue);
                                break;
                            case "Driver8Training":
                                driver8.Training = ToBool(fieldValue);
                                break;
                            case "Driver8TrainingCourseDtYear":
                                break;
                            case "Driver8TrainingCourseDtMonth":
                                break;
                            case "Driver8TrainingCourseDtDay":
                                break;
                            case "Driver8SR22":
                                driver8.SR22FR44 = fieldValue;
                                break;
                            case "Driver8DriverStatus":
                                driver8.LicenseStatus = fieldValue;
                                break;
                            case "Driver8PrimaryVehicle":
                                break;
                            case "Driver8SecondaryVehicle1":
                                break;
                            #endregion

                            #region Auto 1
                            // Every vehicle block from 1 to 8 repeats this key set, and only the
                            // slot and the key prefix differ.
                            case "Vehicle1VIN":
                                // Spaces and asterisks are removed, so " AB* 12 " becomes "AB12".
                                auto1.VIN = GetSquishVIN(fieldValue);
                                break;
                            case "Vehicle1Year":
                                // An unparseable year gives -1, and the vehicle is then left out
                                // of the list below.
                                auto1.Year = GetInt(fieldValue);
                                break;
                            // Make, model and body type are stored as read, with no trimming.
                            case "Vehicle1Manufacturer":
                                auto1.Make = fieldValue;
                                break;
                            case "Vehicle1Model":
                                auto1.Model = fieldValue;
                                break;
                            case "Vehicle1BodyType":
                                auto1.BodyStyle = fieldValue;
                                break;
                            // Registered state, purchase date, garaging, occasional operator and
                            // several coverage keys are recognised but discarded.
                            case "Vehicle1RegisteredState":
                                break;
                            case "Vehicle1PurchaseDateYear":
                                break;
                            case "Vehicle1PurchaseDateMonth":
                                break;
                            case "Vehicle1PurchaseDateDay":
                                break;
                            // The use, commute distance, days per week and annual mileage are
                            // stored as raw text.
                            case "Vehicle1Use":
                                auto1.UseType = fieldValue;
                                break;
                            case "Vehicle1DistanceOneWay":
                                auto1.MilesOneWay = fieldValue;
                                break;
                            case "Vehicle1NumDays":
                                auto1.DaysPerWeek = fieldValue;
                                break;
                            case "Vehicle1EstAnnualDistance":
                                auto1.AnnualMileage = fieldValue;
                                break;
                            case "Vehicle1Garaged":
                                break;
                            // The principal operator is stored as given and is not matched against
                            // the driver list.
                            case "Vehicle1PrincipalOperator":
                                auto1.PrimaryDriver = fieldValue;
                                break;
                            case "Vehicle1OccasionalOperator1":
                                break;
                            case "Vehicle1ExcludeLiability":
                                break;
                            // "Other than collision" is stored as Comprehensive, as raw text.
                            case "Vehicle1OtherThanCollision":
                                auto1.Comprehensive = fieldValue;
                                break;
                            case "Vehicle1Collision":
                                auto1.Collision = fieldValue;
                                break;
                            case "Vehicle1CollisionType":
                                break;
                            case "Vehicle1RentalLimit":
                                auto1.Rental = fieldValue;
                                break;
                            case "Vehicle1TowingLimit":
                                auto1.Towing = fieldValue;
                                break;
                            case "Vehicle1CustomEquip":
                                break;
                            case "Vehicle1FullGlass":
                                break;
                            case "Vehicle1LeaseCoverage":
                                break;
                            // The base MSRP is stored as raw text in CostNewValue.
                            case "Vehicle1BaseMSRP":
                                auto1.CostNewValue = fieldValue;
                                break;
                            #endregion

                            #region Auto 2
                            // Vehicle 2 uses the same keys and rules as Vehicle 1, written to
                            // auto2.
                            case "Vehicle2VIN":
                                auto2.VIN = GetSquishVIN(fieldValue);
                                break;
                            case "Vehicle2Year":
                                auto2.Year = GetInt(fieldValue);
                                break;
                            case "Vehicle2Manufacturer":
                                auto2.Make = fieldValue;
                                break;
                            case "Vehicle2Model":
                                auto2.Model = fieldValue;
                                break;
                            case "Vehicle2BodyType":
                                auto2.BodyStyle = fieldValue;
                                break;
                            case "Vehicle2RegisteredState":
                                break;
                            case "Vehicle2PurchaseDateYear":
                                break;
                            case "Vehicle2PurchaseDateMonth":
                                break;
                            case "Vehicle2PurchaseDateDay":
                                break;
                            case "Vehicle2Use":
                                auto2.UseType = fieldValue;
                                break;
                            case "Vehicle2DistanceOneWay":
                                auto2.MilesOneWay = fieldValue;
                                break;
                            case "Vehicle2NumDays":
                                auto2.DaysPerWeek = fieldValue;
                                break;
                            case "Vehicle2EstAnnualDistance":
                                auto2.AnnualMileage = fieldValue;
                                break;
                            case "Vehicle2Garaged":
                                break;
                            case "Vehicle2PrincipalOperator":
                                auto2.PrimaryDriver = fieldValue;
                                break;
                            case "Vehicle2OccasionalOperator1":
                                break;
                            case "Vehicle2ExcludeLiability":
                                break;
                            case "Vehicle2OtherThanCollision":
                                auto2.Comprehensive = fieldValue;
                                break;
                            case "Vehicle2Collision":
                                auto2.Collision = fieldValue;
                                break;
                            case "Vehicle2CollisionType":
                                break;
                            case "Vehicle2RentalLimit":
                                auto2.Rental = fieldValue;
                                break;
                            case "Vehicle2TowingLimit":
                                auto2.Towing = fieldValue;
                                break;
                            case "Vehicle2CustomEquip":
                                break;
                            case "Vehicle2FullGlass":
                                break;
                            case "Vehicle2LeaseCoverage":
                                break;
                            case "Vehicle2BaseMSRP":
                                auto2.CostNewValue = fieldValue;
                                break;
                            #endregion

                            #region Auto 3
                            // Vehicle 3 uses the same keys and rules as Vehicle 1, written to
                            // auto3.
                            case "Vehicle3VIN":
                                auto3.VIN = GetSquishVIN(fieldValue);
                                break;
                            case "Vehicle3Year":
                                auto3.Year = GetInt(fieldValue);
                                break;
                            case "Vehicle3Manufacturer":
                                auto3.Make = fieldValue;
                                break;
                            case "Vehicle3Model":
                                auto3.Model = fieldValue;
                                break;
                            case "Vehicle3BodyType":
                                auto3.BodyStyle = fieldValue;
                                break;
                            case "Vehicle3RegisteredState":
                                break;
                            case "Vehicle3PurchaseDateYear":
                                break;
                            case "Vehicle3PurchaseDateMonth":
                                break;
                            case "Vehicle3PurchaseDateDay":
                                break;
                            case "Vehicle3Use":
                                auto3.UseType = fieldValue;
                                break;
                            case "Vehicle3DistanceOneWay":
                                auto3.MilesOneWay = fieldValue;
                                break;
                            case "Vehicle3NumDays":
                                auto3.DaysPerWeek = fieldValue;
                                break;
                            case "Vehicle3EstAnnualDistance":
                                auto3.AnnualMileage = fieldValue;
                                break;
                            case "Vehicle3Garaged":
                                break;
                            case "Vehicle3PrincipalOperator":
                                auto3.PrimaryDriver = fieldValue;
                                break;
                            case "Vehicle3OccasionalOperator1":
                                break;
                            case "Vehicle3ExcludeLiability":
                                break;
                            case "Vehicle3OtherThanCollision":
                                auto3.Comprehensive = fieldValue;
                                break;
                            case "Vehicle3Collision":
                                auto3.Collision = fieldValue;
                                break;
                            case "Vehicle3CollisionType":
                                break;
                            case "Vehicle3RentalLimit":
                                auto3.Rental = fieldValue;
                                break;
                            case "Vehicle3TowingLimit":
                                auto3.Towing = fieldValue;
                                break;
                            case "Vehicle3CustomEquip":
                                break;
                            case "Vehicle3FullGlass":
                                break;
                            case "Vehicle3LeaseCoverage":
                                break;
                            case "Vehicle3BaseMSRP":
                                auto3.CostNewValue = fieldValue;
                                break;
                            #endregion

                            #region Auto 4
                            // Vehicle 4 uses the same keys and rules as Vehicle 1, written to
                            // auto4.
                            case "Vehicle4VIN":
                                auto4.VIN = GetSquishVIN(fieldValue);
                                break;
                            case "Vehicle4Year":
                                auto4.Year = GetInt(fieldValue);
                                break;
                            case "Vehicle4Manufacturer":
                                auto4.Make = fieldValue;
                                break;
                            case "Vehicle4Model":
                                auto4.Model = fieldValue;
                                break;
                            case "Vehicle4BodyType":
                                auto4.BodyStyle = fieldValue;
                                break;
                            case "Vehicle4RegisteredState":
                                break;
                            case "Vehicle4PurchaseDateYear":
                                break;
                            case "Vehicle4PurchaseDateMonth":
                                break;
                            case "Vehicle4PurchaseDateDay":
                                break;
                            case "Vehicle4Use":
                                auto4.UseType = fieldValue;
                                break;
                            case "Vehicle4DistanceOneWay":
                                auto4.MilesOneWay = fieldValue;
                                break;
                            case "Vehicle4NumDays":
                                auto4.DaysPerWeek = fieldValue;
                                break;
                            case "Vehicle4EstAnnualDistance":
                                auto4.AnnualMileage = fieldValue;
                                break;
                            case "Vehicle4Garaged":
                                break;
                            case "Vehicle4PrincipalOperator":
                                auto4.PrimaryDriver = fieldValue;
                                break;
                            case "Vehicle4OccasionalOperator1":
                                break;
                            case "Vehicle4ExcludeLiability":
                                break;
                            case "Vehicle4OtherThanCollision":
                                auto4.Comprehensive = fieldValue;
                                break;
                            case "Vehicle4Collision":
                                auto4.Collision = fieldValue;
                                break;
                            case "Vehicle4CollisionType":
                                break;
                            case "Vehicle4RentalLimit":
                                auto4.Rental = fieldValue;
                                break;
                            case "Vehicle4TowingLimit":
                                auto4.Towing = fieldValue;
                                break;
                            case "Vehicle4CustomEquip":
                                break;
                            case "Vehicle4FullGlass":
                                break;
                            case "Vehicle4LeaseCoverage":
                                break;
                            case "Vehicle4BaseMSRP":
                                auto4.CostNewValue = fieldValue;
                                break;
                            #endregion

                            #region Auto 5
                            // Vehicle 5 uses the same keys and rules as Vehicle 1, written to
                            // auto5.
                            case "Vehicle5VIN":
                                auto5.VIN = GetSquishVIN(fieldValue);
                                break;
                            case "Vehicle5Year":
                                auto5.Year = GetInt(fieldValue);
                                break;
                            case "Vehicle5Manufacturer":
                                auto5.Make = fieldValue;
                                break;
                            case "Vehicle5Model":
                                auto5.Model = fieldValue;
                                break;
                            case "Vehicle5BodyType":
                                auto5.BodyStyle = fieldValue;
                                break;
                            case "Vehicle5RegisteredState":
                                break;
                            case "Vehicle5PurchaseDateYear":
                                break;
                            case "Vehicle5PurchaseDateMonth":
                                break;
                            case "Vehicle5PurchaseDateDay":
                                break;
                            case "Vehicle5Use":
                                auto5.UseType = fieldValue;
                                break;
                            case "Vehicle5DistanceOneWay":
                                auto5.MilesOneWay = fieldValue;
                                break;
                            case "Vehicle5NumDays":
                                auto5.DaysPerWeek = fieldValue;
                                break;
                            case "Vehicle5EstAnnualDistance":
                                auto5.AnnualMileage = fieldValue;
                                break;
                            case "Vehicle5Garaged":
                                break;
                            case "Vehicle5PrincipalOperator":
                                auto5.PrimaryDriver = fieldValue;
                                break;
                            case "Vehicle5OccasionalOperator1":
                                break;
                            case "Vehicle5ExcludeLiability":
                                break;
                            case "Vehicle5OtherThanCollision":
                                auto5.Comprehensive = fieldValue;
                                break;
                            case "Vehicle5Collision":
                                auto5.Collision = fieldValue;
                                break;
                            case "Vehicle5CollisionType":
                                break;
                            case "Vehicle5RentalLimit":
                                auto5.Rental = fieldValue;
                                break;
                            case "Vehicle5TowingLimit":
                                auto5.Towing = fieldValue;
                                break;
                            case "Vehicle5CustomEquip":
                                break;
                            case "Vehicle5FullGlass":
                                break;
                            case "Vehicle5LeaseCoverage":
                                break;
                            case "Vehicle5BaseMSRP":
                                auto5.CostNewValue = fieldValue;
                                break;
                            #endregion

                            #region Auto 6
                            // Vehicle 6 uses the same keys and rules as Vehicle 1, written to
                            // auto6.
                            case "Vehicle6VIN":
                                auto6.VIN = GetSquishVIN(fieldValue);
                                break;
                            case "Vehicle6Year":
                                auto6.Year = GetInt(fieldValue);
                                break;
                            case "Vehicle6Manufacturer":
                                auto6.Make = fieldValue;
                                break;
                            case "Vehicle6Model":
                                auto6.Model = fieldValue;
                                break;
                            case "Vehicle6BodyType":
                                auto6.BodyStyle = fieldValue;
                                break;
                            case "Vehicle6RegisteredState":
                                break;
                            case "Vehicle6PurchaseDateYear":
                                break;
                            case "Vehicle6PurchaseDateMonth":
                                break;
                            case "Vehicle6PurchaseDateDay":
                                break;
                            case "Vehicle6Use":
                                auto6.UseType = fieldValue;
                                break;
                            case "Vehicle6DistanceOneWay":
                                auto6.MilesOneWay = fieldValue;
                                break;
                            case "Vehicle6NumDays":
                                auto6.DaysPerWeek = fieldValue;
                                break;
                            case "Vehicle6EstAnnualDistance":
                                auto6.AnnualMileage = fieldValue;
                                break;
                            case "Vehicle6Garaged":
                                break;
                            case "Vehicle6PrincipalOperator":
                                auto6.PrimaryDriver = fieldValue;
                                break;
                            case "Vehicle6OccasionalOperator1":
                                break;
                            case "Vehicle6ExcludeLiability":
                                break;
                            case "Vehicle6OtherThanCollision":
                                auto6.Comprehensive = fieldValue;
                                break;
                            case "Vehicle6Collision":
                                auto6.Collision = fieldValue;
                                break;
                            case "Vehicle6CollisionType":
                                break;
                            case "Vehicle6RentalLimit":
                                auto6.Rental = fieldValue;
                                break;
                            case "Vehicle6TowingLimit":
                                auto6.Towing = fieldValue;
                                break;
                            case "Vehicle6CustomEquip":
                                break;
                            case "Vehicle6FullGlass":
                                break;
                            case "Vehicle6LeaseCoverage":
                                break;
                            case "Vehicle6BaseMSRP":
                                auto6.CostNewValue = fieldValue;
                                break;
                            #endregion

                            #region Auto 7
                            // Vehicle 7 uses the same keys and rules as Vehicle 1, written to
                            // auto7.
                            case "Vehicle7VIN":
                                auto7.VIN = GetSquishVIN(fieldValue);
                                break;
                            case "Vehicle7Year":
                                auto7.Year = GetInt(fieldValue);
                                break;
                            case "Vehicle7Manufacturer":
                                auto7.Make = fieldValue;
                                break;
                            case "Vehicle7Model":
                                auto7.Model = fieldValue;
                                break;
                            case "Vehicle7BodyType":
                                auto7.BodyStyle = fieldValue;
                                break;
                            case "Vehicle7RegisteredState":
                                break;
                            case "Vehicle7PurchaseDateYear":
                                break;
                            case "Vehicle7PurchaseDateMonth":
                                break;
                            case "Vehicle7PurchaseDateDay":
                                break;
                            case "Vehicle7Use":
                                auto7.UseType = fieldValue;
                                break;
                            case "Vehicle7DistanceOneWay":
                                auto7.MilesOneWay = fieldValue;
                                break;
                            case "Vehicle7NumDays":
                                auto7.DaysPerWeek = fieldValue;
                                break;
                            case "Vehicle7EstAnnualDistance":
                                auto7.AnnualMileage = fieldValue;
                                break;
                            case "Vehicle7Garaged":
                                break;
                            case "Vehicle7PrincipalOperator":
                                auto7.PrimaryDriver = fieldValue;
                                break;
                            case "Vehicle7OccasionalOperator1":
                                break;
                            case "Vehicle7ExcludeLiability":
                                break;
                            case "Vehicle7OtherThanCollision":
                                auto7.Comprehensive = fieldValue;
                                break;
                            case "Vehicle7Collision":
                                auto7.Collision = fieldValue;
                                break;
                            case "Vehicle7CollisionType":
                                break;
                            case "Vehicle7RentalLimit":
                                auto7.Rental = fieldValue;
                                break;
                            case "Vehicle7TowingLimit":
                                auto7.Towing = fieldValue;
                                break;
                            case "Vehicle7CustomEquip":
                                break;
                            case "Vehicle7FullGlass":
                                break;
                            case "Vehicle7LeaseCoverage":
                                break;
                            case "Vehicle7BaseMSRP":
                                auto7.CostNewValue = fieldValue;
                                break;
                            #endregion

                            #region Vehicle 8
                            // The last vehicle slot, with the same keys and rules as Vehicle 1.
                            case "Vehicle8VIN":
                                auto8.VIN = GetSquishVIN(fieldValue);
                                break;
                            case "Vehicle8Year":
                                auto8.Year = GetInt(fieldValue);
                                break;
                            case "Vehicle8Manufacturer":
                                auto8.Make = fieldValue;
                                break;
                            case "Vehicle8Model":
                                auto8.Model = fieldValue;
                                break;
                            case "Vehicle8BodyType":
                                auto8.BodyStyle = fieldValue;
                                break;
                            case "Vehicle8RegisteredState":
                                break;
                            case "Vehicle8PurchaseDateYear":
                                break;
                            case "Vehicle8PurchaseDateMonth":
                                break;
                            case "Vehicle8PurchaseDateDay":
                                break;
                            case "Vehicle8Use":
                                auto8.UseType = fieldValue;
                                break;
                            case "Vehicle8DistanceOneWay":
                                auto8.MilesOneWay = fieldValue;
                                break;
                            case "Vehicle8NumDays":
                                auto8.DaysPerWeek = fieldValue;
                                break;
                            case "Vehicle8EstAnnualDistance":
                                auto8.AnnualMileage = fieldValue;
                                break;
                            case "Vehicle8Garaged":
                                break;
                            case "Vehicle8PrincipalOperator":
                                auto8.PrimaryDriver = fieldValue;
                                break;
                            case "Vehicle8OccasionalOperator1":
                                break;
                            case "Vehicle8ExcludeLiability":
                                break;
                            case "Vehicle8OtherThanCollision":
                                auto8.Comprehensive = fieldValue;
                                break;
                            case "Vehicle8Collision":
                                auto8.Collision = fieldValue;
                                break;
                            case "Vehicle8CollisionType":
                                break;
                            case "Vehicle8RentalLimit":
                                auto8.Rental = fieldValue;
                                break;
                            case "Vehicle8TowingLimit":
                                auto8.Towing = fieldValue;
                                break;
                            case "Vehicle8CustomEquip":
                                break;
                            case "Vehicle8FullGlass":
                                break;
                            case "Vehicle8LeaseCoverage":
                                break;
                            case "Vehicle8BaseMSRP":
                                auto8.CostNewValue = fieldValue;
                                break;
                                #endregion
                        }
                    }

                    #region Driver List
                    // Only drivers with a last name are returned, in slot order. An empty slot
                    // leaves no gap, so driver3 can become the second entry.
                    if (!String.IsNullOrEmpty(driver1.NameLast))
                        driverList.Add(driver1);
                    // A slot with a first name but no last name is dropped, along with any birth
                    // date or licence data it collected.
                    if (!String.IsNullOrEmpty(driver2.NameLast))
                        driverList.Add(driver2);
                    if (!String.IsNullOrEmpty(driver3.NameLast))
                        driverList.Add(driver3);
                    if (!String.IsNullOrEmpty(driver4.NameLast))
                        driverList.Add(driver4);
                    if (!String.IsNullOrEmpty(driver5.NameLast))
                        driverList.Add(driver5);
                    if (!String.IsNullOrEmpty(driver6.NameLast))
                        driverList.Add(driver6);
                    if (!String.IsNullOrEmpty(driver7.NameLast))
                        driverList.Add(driver7);
                    if (!String.IsNullOrEmpty(driver8.NameLast))
                        driverList.Add(driver8);
                    #endregion

                    #region Auto List
                    // A vehicle counts only with a year above 1900. The -1 from GetInt and a
                    // missing or zero year both leave it out.
                    if (auto1.Year > 1900)
                        autoList.Add(auto1);
                    // For example, a year of 1901 is kept, while 1900, 0 or -1 drop the vehicle
                    // even if its VIN and make are set.
                    if (auto2.Year > 1900)
                        autoList.Add(auto2);
                    if (auto3.Year > 1900)
                        autoList.Add(auto3);
                    if (auto4.Year > 1900)
                        autoList.Add(auto4);
                    if (auto5.Year > 1900)
                        autoList.Add(auto5);
                    if (auto6.Year > 1900)
                        autoList.Add(auto6);
                    if (auto7.Year > 1900)
                        autoList.Add(auto7);
                    if (auto8.Year > 1900)
                        autoList.Add(auto8);
                    #endregion

                    // The file is released before the address and date steps run. The enclosing
                    // using disposes the same reader again on exit.
                    inputFile.Close();
                }

                // Addresses and dates are built only after the whole file is read, because their
                // parts may arrive in any order.
                SetClientAddress();

                // The two address builders write to different records, client and ho, and read
                // only the static parts, so they can run in either order.
                SetPropertyAddress();

                // GetDate gives null, not "", when any part is missing.
                ho.PurchaseDate = GetDate(purchaseDateMonth, purchaseDateDay, purchaseDateYear);

                // For example, Month "9", Day "15" and Year "2020" become "09/15/2020".
                ho.PolicyEffectiveDate = GetDate(homePolicyEffDateMonth, homePolicyEffDateDay, homePolicyEffDateYear);

                // Logged under the "SEMCAT_RESULTS" name with the source file path, one line per
                // parsed file.
                Logging.writeLog(client.NameLast + ", " + client.Address + ", " + ho.Address + ", " + file, "SEMCAT_RESULTS");

                #region Add lists to fl
                // Reached only when parsing succeeded. After an exception, fc is returned with
                // these members unassigned.
                fc.client = client;
                // Each member of the FullClient points at the same static object that the next
                // GetLeadInfo call replaces. The record returned here is not changed by a later
                // call.
                fc.ho = ho;
                fc.autoPolicy = autoPolicy;
                fc.driverList = driverList;
                fc.autoList = autoList;
                #endregion
            }
            catch (Exception ex)
            {
                // A TopMost owner keeps the message box above other windows instead of behind
                // them.
                Form trickForm = new Form();
                // The owner form is created only to carry TopMost and is never shown on its own.
                trickForm.TopMost = true;
                // For example, a bad line under Vehicle2Year shows the exception message with the
                // caption "GetLeadInfoError: Vehicle2Year". The box blocks until it is closed.
                MessageBox.Show(trickForm, ex.Message, "GetLeadInfoError: " + lastKeyAccessed);
            }
            // The caller gets this record on both paths. After a failure its members are unset,
            // which is how a failed parse can be told apart.
            return fc;
        }

        /// <summary>
        /// Null or empty gives "". Otherwise outer whitespace, inner spaces and every "*" are
        /// removed.
        /// </summary>
        private static string GetSquishVIN(string fieldValue)
        {
            // This returns "" for null input, so Trim and Replace never see null.
            if (string.IsNullOrEmpty(fieldValue)) return "";
            // Trim also strips tabs and newlines at the ends, but only spaces and asterisks are
            // removed from the middle.
            return fieldValue.Trim().Replace(" ", "").Replace("*", "");
        }

        /// <summary>
        /// Convert.ToInt32 gives 0 for null. Text that is not an integer or is out of range gives
        /// -1, which callers treat as "no year".
        /// </summary>
        private static int GetInt(string fieldValue)
        {
            try
            {
                // Leading and trailing spaces and a sign are accepted, so " 2015 " gives 2015.
                // Text like "2015.0" or "" throws and becomes -1.
                return Convert.ToInt32(fieldValue);
            }
            catch
            {
                // Swallow
                return -1;
            }
        }

        /// <summary>
        /// Any empty part gives "", so a driver without a full birth date gets an empty DateOfBirth
        /// rather than a partial one.
        /// </summary>
        private static string CreateDate(string month, string day, string year)
        {
            // This differs from GetDate, which returns null instead of "" for a missing part and
            // pads single digits.
            if (String.IsNullOrEmpty(month) || String.IsNullOrEmpty(day) || String.IsNullOrEmpty(year))
                return "";
            // The unpadded "month/day/year" text is handed to CF.DateWithSlash224, and its result
            // becomes the driver's DateOfBirth.
            return CF.DateWithSlash224(string.Format("{0}/{1}/{2}", month, day, year));
        }
        /// <summary>
        /// Clears the static string parts that are assembled after the loop, so a file that lacks a
        /// key does not inherit the previous file's value.
        /// </summary>
        private static void resetVariables()
        {
            // The driver working parts (year, month, day and the dl parts) are not cleared here.
            // They are cleared only by the DriverNGivenName cases.
            homePolicyEffDateDay = "";
            homePolicyEffDateMonth = "";
            homePolicyEffDateYear = "";
            mailingAddressPredirection = "";
            mailingAddressHouseNumber = "";
            mailingAddressStreetName = "";
            mailingAddressSuffix = "";
            mailingAddressPostdirection = "";
            mailingAddressPOBox = "";
            currentAddressHouseNumber = "";
            currentAddressPredirection = "";
            currentAddressStreetName = "";
            currentAddressSuffix = "";
            currentAddressPostdirection = "";
            currentAddressUnitNumber = "";
            currentAddressCity = "";
            currentAddressState = "";
            currentAddressPostalCode = "";
            mailingAddressUnitNumber = "";
            dobYearApp = "";
            dobMonthApp = "";
            dobDayApp = "";
            dobYearCoApp = "";
            dobMonthCoApp = "";
            dobDayCoApp = "";
            purchaseDateMonth = "";
            purchaseDateYear = "";
            purchaseDateDay = "";
            currentAddressPOBox = "";
            mailingCity = "";
            mailingState = "";
            mailingZip = "";
        }

        // From here on simply converts the values per the field settings
        private static string GetFoundationShape (string Submitted)
        {
            // The code is the lowest corner count of each band: "6" gives "6-7 Corners - L Shape".
            // Unknown codes pass through unchanged.
            switch (Submitted)
            {
                // Only the band's lowest count matches. For example, "4" matches but "5" is
                // returned as "5".
                case "4":
                    return "4-5 Corners - Square/Rectangle";
                case "6":
                    return "6-7 Corners - L Shape";
                case "8":
                    return "8-10 Corners - T,U,Z Shape";
                case "11":
                    return "11-12 Corners - H or Custom Shape";
                case "13":
                    return "13+ Corners - Irregular/Complex";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// "S" becomes "Standard"; for example "P" stays "P".
        /// </summary>
        private static string GetQualityGrade(string Submitted)
        {
            switch (Submitted)
            {
                case "S":
                    return "Standard";
                default: 
                    return Submitted;
            }
        }
        /// <summary>
        /// Besides returning the label, "Primary" also sets MonthsOwnerOccupied on the static ho.
        /// The other values leave that property as it is.
        /// </summary>
        private static string GetUsageType (string Submitted)
        {
            // Only the Primary branch changes ho. The other listed values return their own text,
            // just as the default branch would.
            switch (Submitted)
            {
                case "Primary":
                    // A side effect on the shared ho, so this helper depends on GetLeadInfo having
                    // created ho first.
                    ho.MonthsOwnerOccupied = "9 months or more";
                    return "Primary";
                case "Secondary":
                    return "Secondary";
                case "Seasonal":
                    return "Seasonal";
                case "Rental":
                    return "Rental";
                default: 
                    return Submitted;
            }
        }
        /// <summary>
        /// Known values come back unchanged and everything else passes through, so the output
        /// always equals the input.
        /// </summary>
        private static string GetOrdinanceOrLaw (string Submitted)
        {
            // All three listed percentages and any other value leave unchanged, so the stored text
            // equals the file text.
            switch (Submitted)
            {
                case "10%":
                    return "10%";
                case "25%":
                    return "25%";
                case "50%":
                    return "50%";
                default: 
                    return Submitted;
            }
        }
        /// <summary>
        /// Only "500" is reformatted, to "$500". The percentage values and unknown input pass
        /// through as given.
        /// </summary>
        private static string GetHurricaneDeductible (string Submitted)
        {
            // For example, "5%" stays "5%" and "1000" also stays "1000", because only "500" gains
            // a dollar sign.
            switch (Submitted)
            {
                case "500":
                    return "$500";
                case "2%":
                    return "2%";
                case "3%":
                    return "3%";
                case "5%":
                    return "5%";
                case "10%":
                    return "10%";
                default: 
                    return Submitted;
            }
        }
        /// <summary>
        /// "Central" becomes "Rep to Central Station" and "Local" becomes "Local Burglar Alarm".
        /// "None" and unknown text pass through.
        /// </summary>
        private static string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "None";
                case "Central":
                    return "Rep to Central Station";
                case "Local":
                    return "Local Burglar Alarm";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// For example, "3" matches no case and is stored as "3".
        /// </summary>
        private static string GetPool(string Submitted)
        {
            switch (Submitted)
            {
                case "0":
                    return "None";
                case "1":
                    return "Inground - 300 - 600 sq. ft.";
                case "2":
                    return "Above Ground";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// "Slab" stays "Slab" and "EPPB" becomes "Piers (elevated)". Unknown text is stored as
        /// given.
        /// </summary>
        private static string GetFoundationType(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    return "Slab";
                case "Crawl":
                    return "Crawl Space (100%)";
                case "EPPB":
                    return "Piers (elevated)";
                case "BS":
                    return "Basement";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// An empty value means "$0". Listed amounts gain "$" and thousands separators, for example
        /// "5000" gives "$5,000". Others pass through unchanged.
        /// </summary>
        private static string GetCoverageF(string Submitted)
        {
            // An unlisted amount such as "1500" comes back as "1500", without "$" or separators.
            switch (Submitted)
            {
                case "":
                    return "$0";
                case "1000":
                    return "$1,000";
                case "2000":
                    return "$2,000";
                case "3000":
                    return "$3,000";
                case "4000":
                    return "$4,000";
                case "5000":
                    return "$5,000";
                case "10000":
                    return "$10,000";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// An empty value means "$0", and "300000" gives "$300,000". Unlisted amounts pass through
        /// without formatting.
        /// </summary>
        private static string GetCoverageE(string Submitted)
        {
            // "1000000" becomes "$1,000,000". A value that already has a dollar sign, such as
            // "$300,000", matches no case and is kept as is.
            switch (Submitted)
            {
                case "":
                    return "$0";
                case "100000":
                    return "$100,000";
                case "200000":
                    return "$200,000";
                case "300000":
                    return "$300,000";
                case "400000":
                    return "$400,000";
                case "500000":
                    return "$500,000";
                case "1000000":
                    return "$1,000,000";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// "25%", "50%" and "75%" are kept, and "-1" means excluded. Anything else gives "", not
        /// the input.
        /// </summary>
        private static string GetCoverageCPercent(string Submitted)
        {
            // The default returns "" rather than the input, so "30%" clears the stored percentage.
            switch (Submitted)
            {
                case "-1":
                    return "0% - Excluded";
                case "25%":
                    return "25%";
                case "50%":
                    return "50%";
                case "75%":
                    return "75%";
                default: return "";
            }
        }

        /// <summary>
        /// Unlike most converters here, an unrecognised value gives "" instead of passing through.
        /// </summary>
        private static string GetCoverageBPercent(string Submitted)
        {
            // For example, "5%" stays "5%", "-1" becomes "0% - Excluded" and "15%" becomes "".
            switch (Submitted)
            {
                case "-1":
                    return "0% - Excluded";
                case "2%":
                    return "2%";
                case "5%":
                    return "5%";
                case "10%":
                    return "10%";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Only uppercase "Y" and "N" are mapped.
        /// </summary>
        private static string GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Y":
                    return "Yes";
                case "N":
                    return "No";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// "B" becomes "Basic". Other letters are stored as given.
        /// </summary>
        private static string GetOpeningProtection(string Submitted)
        {
            switch (Submitted)
            {
                case "N":
                    return "Unknown or None";
                case "B":
                    return "Basic";
                case "A":
                    return "Hurricane Protection";
                default: return Submitted;
            }
        }
        /// <summary>
        /// An empty value maps to "Double Wraps", so a key present with no value still selects that
        /// option.
        /// </summary>
        private static string GetRoofWallConnection(string Submitted)
        {
            // The single letters and "" are the only inputs mapped. "Clips" as a word would pass
            // through unchanged.
            switch (Submitted)
            {
                case "T":
                    return "Toe Nails";
                case "C":
                    return "Clips";
                case "S":
                    return "Single Wraps";
                case "":
                    return "Double Wraps";
                case "D":
                    return "N/A";
                case "R":
                    return "Structural";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Six letter codes are mapped. Lowercase codes are not matched and pass through.
        /// </summary>
        private static string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "A":
                    return "Level A";
                case "B":
                    return "Level B";
                case "C":
                    return "Level C";
                case "R":
                    return "Reinforced Concrete Roof Deck";
                case "M":
                    return "Metal Deck - Type II or III";
                case "W":
                    return "Wood Deck - Type II only";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Three codes are mapped, and any other text, including "", is stored as given.
        /// </summary>
        private static string GetRoofCovering(string Submitted)
        {
            switch (Submitted)
            {
                case "N":
                    return "Non-FBC";
                case "F":
                    return "Meets FBC 2001";
                case "R":
                    return "Reinf Concrete Roof Deck";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// Every recognised code sets both fields. For an unknown code the raw value goes into
        /// ConstructionType and Construction is cleared to "".
        /// </summary>
        private static HO SetConstructionType(HO ho, string Submitted)
        {
            // Both properties are written on the passed instance in every branch, so a second
            // ConstructionType line fully replaces the first.
            switch (Submitted)
            {
                case "Frame":
                    ho.ConstructionType = "Frame";
                    ho.Construction = "Frame";
                    break;
                case "Masonry":
                    ho.ConstructionType = "Masonry";
                    ho.Construction = "Concrete Block";
                    break;
                case "Veneer":
                    ho.ConstructionType = "Frame";
                    ho.Construction = "Masonry Veneer";
                    break;
                case "Vinyl":
                    ho.ConstructionType = "Frame";
                    ho.Construction = "Vinyl Siding";
                    break;
                case "Aluminum":
                    ho.ConstructionType = "Frame";
                    ho.Construction = "Aluminum Siding";
                    break;
                case "Stucco":
                    ho.ConstructionType = "Frame";
                    ho.Construction = "Frame - Stucco";
                    break;
                case "Fire Resist":
                    ho.ConstructionType = "Masonry";
                    ho.Construction = "Superior";
                    break;
                case "Log":
                    ho.ConstructionType = "Frame";
                    ho.Construction = "Logs";
                    break;
                default:
                    ho.ConstructionType = Submitted;
                    ho.Construction = "";
                    break;
            }
            // The same object that came in is returned, so the caller's assignment leaves ho
            // pointing where it already pointed.
            return ho;
        }
        /// <summary>
        /// An empty value maps to "Architectural Shingles" rather than passing through as empty.
        /// </summary>
        private static string GetRoofMaterial(string Submitted)
        {
            // "Wood" becomes "Wood Shingle", "Concrete" becomes "Tile-Concrete" and "Flat" becomes
            // "Poured Concrete".
            switch (Submitted)
            {
                case "Wood":
                    return "Wood Shingle";
                case "Composite":
                    return "Composite Shingle";
                case "":
                    return "Architectural Shingles";
                case "Clay":
                    return "Tile";
                case "Concrete":
                    return "Tile-Concrete";
                case "Metal":
                    return "Metal";
                case "Built":
                    return "Tar and Gravel";
                case "Flat":
                    return "Poured Concrete";
                case "Other":
                    return "Other";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Only the exact text "City" counts as within limits. Anything else, including an empty
        /// value, is false.
        /// </summary>
        private static bool GetWithinCityLimits(string Submitted)
        {
            // The match is exact and case-sensitive.
            switch (Submitted)
            {
                case "City":
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// An empty value maps to "Mobile Home".
        /// </summary>
        private static string GetStructureType(string Submitted)
        {
            // "Dwelling" is the only code renamed. "Condo" and "Apartment" map to themselves.
            switch (Submitted)
            {
                case "Dwelling":
                    return "Single Family";
                case "Condo":
                    return "Condo";
                case "Apartment":
                    return "Apartment";
                case "":
                    return "Mobile Home";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// A numeric distance up to 1000 feet counts as within. Because of "&lt; 1001", 1000.5 also
        /// counts as within, and 1001 does not. Text that is not numeric is returned unchanged.
        /// </summary>
        internal static string SetHydrantDistance(string Submitted)
        {
            // Only text that CF.IsNumeric accepts is banded. Any other text, such as "Unknown", is
            // stored unchanged.
            if (CF.IsNumeric(Submitted))
            {
                double hydra = Convert.ToDouble(Submitted);
                if (hydra < 1001)
                    return "Within 1000 Feet";
                return "More than 1000 Feet";
            }
            return Submitted; // Currently does not do anything.
        }

        /// <summary>
        /// Because of "&lt; 6", 5 and 5.9 both give "Within 5 Miles" and 6 does not. Text that is
        /// not numeric is returned unchanged.
        /// </summary>
        private static string GetFireStationDistance (string Submitted)
        {
            // The banding works the same way as the hydrant check: numeric text becomes one of two
            // labels, and other text is kept.
            if (CF.IsNumeric(Submitted))
            {
                double fire = Convert.ToDouble(Submitted);
                if (fire < 6)
                    return "Within 5 Miles";
                return "More than 5 Miles";
            }
            return Submitted; // Currently does not do anything.
        }
        /// <summary>
        /// Abbreviated codes only, for example "Gab" becomes "Gable".
        /// </summary>
        private static string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "H":
                    return "Hip";
                case "Fla":
                    return "Flat";
                case "Gab":
                    return "Gable";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// "DF3" becomes the "DP-3 Dwelling Fire/Renters" label. An unlisted form such as "HO5" is
        /// stored as given.
        /// </summary>
        private static string GetFormType (string Submitted)
        {
            switch (Submitted)
            {
                case "HO3":
                    return "HO-3: Home Owners Policy";
                case "HO4":
                    return "HO-4: Renters Policy. (Renting property and just insuring contents.)";
                case "HO6":
                    return "HO-6: Condo Owners Policy";
                case "HO8":
                    return "HO-8: Actual Cash Value";
                case "DF3":
                    return "DP-3 Dwelling Fire/Renters";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// Only the uppercase letters S, M, D and W are mapped. A lowercase "m" is stored as "m".
        /// </summary>
        private static string GetMaritalStatus (string Submitted)
        {
            switch (Submitted)
            {
                case "S":
                    return "Single";
                case "M":
                    return "Married";
                case "D":
                    return "Divorced";
                case "W":
                    return "Widowed";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// Priority is mailing street address, then mailing PO box, then the current street
        /// address.
        /// </summary>
        private static void SetClientAddress()
        {
            // Mailing Address
            string fulladdress = "";

            // A mailing street address is used only when both the house number and the street name
            // are present. Either one alone falls through to the PO box or current-address
            // branches.
            if (!String.IsNullOrEmpty(mailingAddressHouseNumber) && !String.IsNullOrEmpty(mailingAddressStreetName))
            {
                // For example, "123" and "Main St" give "123 Main St". Unit, city, state and zip
                // are taken from the mailing parts in this branch only.
                fulladdress = fulladdress + mailingAddressHouseNumber + " ";
                fulladdress += mailingAddressStreetName;
                client.Address2 = mailingAddressUnitNumber;
                client.City = mailingCity;
                client.State = mailingState;
                client.Zip = mailingZip;
            }
            else if (!String.IsNullOrEmpty(mailingAddressPOBox))
            {
                // A PO box sets Address directly. Because fulladdress stays "", the later check
                // does not overwrite it, and City, State and Zip then come from the current
                // address.
                client.Address = mailingAddressPOBox;
            }
            else
            {
                // Physcial Address --> Address
                if (!String.IsNullOrEmpty(currentAddressHouseNumber))
                    fulladdress = fulladdress + currentAddressHouseNumber + " ";
                // For example, house "45" and street "Oak Ave" give "45 Oak Ave". A house number
                // alone gives "45 ", which the Trim below reduces to "45".
                if (!String.IsNullOrEmpty(currentAddressStreetName))
                    fulladdress = fulladdress + currentAddressStreetName;
            }

            // The trailing space from a house number with no street name is trimmed here. When the
            // result is empty, Address keeps any PO box already set.
            if (! String.IsNullOrEmpty(fulladdress) )
                client.Address = fulladdress.Trim();

            // Without a mailing street address, Address2, City, State and Zip are the
            // current-address values.
            if (String.IsNullOrEmpty(mailingAddressHouseNumber) || String.IsNullOrEmpty(mailingAddressStreetName))
            {
                // This condition is the negation of the first branch's test, so the PO box branch
                // and the current-address branch both take these values.
                client.Address2 = currentAddressUnitNumber;
                client.City = currentAddressCity;
                client.State = currentAddressState;
                client.Zip = currentAddressPostalCode;
            }
        }

        /// <summary>
        /// Builds the insured property address from the current address only. A PO box, when
        /// present, replaces the street parts.
        /// </summary>
        private static void SetPropertyAddress()
        {
            // The home address never looks at mailing parts. It is always the current address or
            // the current PO box.
            string fulladdress = "";

            // For example, with a PO box present, a house number "12" and a street "Elm Rd" are
            // ignored for ho.Address, though the unit, city, state and zip below still come from
            // the current address.
            if (!String.IsNullOrEmpty(currentAddressPOBox))
            {
                fulladdress = currentAddressPOBox;
            }
            else
            {

                // Each part is followed by a space, and the trailing space is removed by the Trim
                // below. For example, "12" and "Elm Rd" give "12 Elm Rd".
                if (!String.IsNullOrEmpty(currentAddressHouseNumber))
                    fulladdress = fulladdress + currentAddressHouseNumber + " ";
                if (!String.IsNullOrEmpty(currentAddressStreetName))
                    fulladdress = fulladdress + currentAddressStreetName + " ";
            }
            // fulladdress starts as "" and is never null, so Address is always assigned, possibly
            // as "".
            if (fulladdress != null)
                ho.Address = fulladdress.Trim();
            // These four are copied even when they are empty, so a file with no current address
            // leaves the home with "" values after resetVariables.
            ho.Address2 = currentAddressUnitNumber;
            ho.City = currentAddressCity;
            ho.State = currentAddressState;
            ho.Zip = currentAddressPostalCode;
        }

        /// <summary>
        /// Pads a single-digit month or day with a leading zero and leaves the year as given: "7",
        /// "4", "1980" gives "07/04/1980". Any empty part gives null.
        /// </summary>
        private static string GetDate (string Month, string Day, string Year)
        {
            // All three parts must be non-empty. For example, a missing Day gives null even when
            // Month and Year are present.
            if ( ! String.IsNullOrEmpty(Month) && !String.IsNullOrEmpty(Day) && !String.IsNullOrEmpty(Year))
            {
                // Only a length of exactly one is padded. A month of "10" stays "10", a day of "5"
                // becomes "05", and a two-digit year such as "20" is not expanded.
                if (Month.Length == 1)
                    Month = "0" + Month;
                if (Day.Length == 1)
                    Day = "0" + Day;
                // The parts are joined with "/" in month, day, year order and returned without any
                // range check. Month "13" is kept as "13".
                return Month + "/" + Day + "/" + Year;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Listed amounts gain "$" and separators, for example "2500" gives "$2,500". Unlisted
        /// values pass through unchanged.
        /// </summary>
        internal static string GetAOP(string Submitted)
        {
            // For example, "2500" becomes "$2,500". A value such as "2000" matches no case and
            // stays "2000".
            switch (Submitted)
            {
                case "500":
                    return "$500";
                case "1000":
                    return "$1,000";
                case "2500":
                    return "$2,500";
                case "5000":
                    return "$5,000";
                default:
                    return Submitted;
            }
        }
    }
}
