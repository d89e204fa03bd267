/*
 * Moves one applicant's client and homeowner-property records to and from a 3500-character
 * fixed-width text file. Import reads the whole file into one string and cuts each field out with
 * Substring using an {offset, length} pair. It converts codes into the app's display values, then
 * publishes the results to QRGlobals.client and QRGlobals.ho. Export reverses this: it takes the
 * records from QRGlobals, fills a 3500-slot array with single spaces, overwrites slots at the same
 * offsets and writes the slots out in order. The static client, ho, siteName, fileName and output
 * fields carry state between each entry method and its helpers, so GetClientName and
 * WriteToStringByPosition only work after the entry method has set them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;


namespace CyviRix
{
    /// <summary>
    /// Converts one applicant between the client and property records and a fixed-width text
    /// layout. Import reads positions as zero-based offsets into the file text, and export writes
    /// through WriteToStringByPosition at the same offsets.
    /// </summary>
    public class Applied
    {
        /// <summary>
        /// Set by ParseFile before any field is read, and by CreateAppliedFile from QRGlobals.
        /// GetClientName writes straight into it, so it must be assigned first. Because it is
        /// static, its value persists between calls and is shared by every Applied instance.
        /// </summary>
        public static Client client;
        /// <summary>
        /// Property record filled alongside client. ParseFile hands it to QRGlobals.ho at the end,
        /// and export reads it back from there.
        /// </summary>
        public static HO ho;
        /// <summary>
        /// Names both the Logging.writeLog target and the log file each run deletes first, so it
        /// switches between an import name and an export name.
        /// </summary>
        public static string siteName;
        public static string fileName;
        public static string tempFileName;
        public static string fieldData;
        /// <summary>
        /// Export buffer of 3500 one-character strings, one per file position. CreateAppliedFile
        /// allocates it before any WriteToStringByPosition call, which would fail on a null array.
        /// </summary>
        public static string[] output;
        /// <summary>
        /// Scratch lists for SetPorchSquareFeet and SetDeckSquareFeet. Each call clears its list
        /// first, so entries from an earlier export don't add to the new total.
        /// </summary>
        static List<string> porchList = new List<string>();
        static List<string> deckList = new List<string>();

        /// <summary>
        /// Instance entry point that forwards to the static parser. All results land in static
        /// fields and QRGlobals, not on this instance.
        /// </summary>
        public void Import(string Filename)
        {
            ParseFile(Filename);
        }


        // Parse out the File 
        public static void ParseFile(string FileName)
        {
            // Each pair is {zero-based offset, length} into the file text, used as
            // Substring(offset, length); for example {13, 30} reads characters 13 through 42.
            // Export writes the same fields at the same offsets as literal numbers, so changing a
            // pair here needs the matching literal in CreateAppliedFile changed too. Most
            // one-character flags count as set when they hold any non-blank character.
            int[] FieldName = { 0, 11 };
            int[] NameAddress = { 13, 30 };
            int[] NameStreet = { 75, 30 };
            int[] NameCity = { 106, 22 };
            int[] NameState = { 129, 2 };
            int[] NameZip = { 132, 10 };
            int[] PolicyEffectiveDate = { 159, 8 };
            int[] OpeningProection = { 220, 1 };
            int[] BuildingVinylSiding = { 272, 1 };
            int[] NameOccupation = { 273, 25 };
            int[] NameMaritalStatus = { 301, 1 };
            int[] NameCoApplicantMaritalStatus = { 302, 1 };
            int[] NameCoApplicantOccupation = { 304, 25 };
            int[] AddressStreet = { 332, 30 };
            int[] AddressCity = { 362, 22 };
            int[] AddressState = { 384, 2 };
            int[] AddressZip = { 386, 10 };
            int[] FormType = { 741, 4 };
            int[] CoverageA = { 745, 9 };
            int[] CoverageB = { 754, 9 };
            int[] CoverageC = { 763, 9 };
            int[] CoverageD = { 772, 9 };
            int[] CoverageE = { 781, 9 };
            int[] CoverageF = { 790, 9 };
            int[] UpdateElectricalYear = { 799, 2 };
            int[] UpdatePlumbingYear = { 801, 2 };
            int[] UpdateHeatingYear = { 803, 2 };
            int[] UpdateRoofYear = { 805, 2 };
            int[] BldgUnconstruction = { 809, 1 };
            int[] BldgConstructionFrame = { 1114, 1 };
            int[] BldgConstructionAluminum = { 1115, 1 };
            int[] BldgStructureTypeTowhouse = { 1116, 1 };
            int[] BldgConstructionMasonry = { 1118, 1 };
            int[] BldgStructureTypeRowhouse = { 1120, 1 };
            int[] BldgConstructionMasonryVeneer = { 1122, 1 };
            int[] BldgYearBuilt = { 1124, 4 };
            int[] BldgFamilies = { 1128, 1 };
            int[] BldgStructureTypeApartment = { 1148, 1 };
            int[] BldgOccupancyPrimary = { 1158, 1 };
            int[] BldgOccupancySecondary = { 1161, 1 };
            int[] Bldg24HrSecurity = { 1165, 1 };
            int[] BldgSingleEntry = { 1166, 1 };
            int[] BldgSeasonal = { 1168, 1 };
            int[] BldgProtectionClass = { 1169, 4 };
            int[] BldgTerritory = { 1173, 4 };
            int[] BldgHurDedPercentage = { 1181, 6 };
            int[] BldgPurchaseDate = { 1187, 8 };
            int[] BldgWithin1000ft = { 1195, 4 };
            int[] BldgWithin5miles = { 1199, 4 };
            int[] BldgCurrentCarrier = { 1243, 20 };
            int[] BldgCurrrentPolicyNumber = { 1263, 15 };
            int[] BldgUnderConstruction = { 1288, 1 };
            int[] BldgBusinessOnPremises = { 1321, 1 };
            int[] BldgRental = { 1325, 1 };
            int[] BldgPoolDiveingBoardSlide = { 1837, 1 };
            int[] BldgInGround = { 1838, 1 };
            int[] BldgAOPDed = { 1975, 6 };
            int[] ClientTelephone1 = { 2141, 12 };
            int[] ClientDateOfBirth = { 2153, 8 };
            int[] ClientCoApplicantDateOfBirth = { 2161, 8 };
            int[] ClientTelephone2 = { 2169, 12 };
            int[] PhysicalHouseSquareFoot = { 2199, 6 };
            int[] BldgSingleFamily = { 2205, 1 };
            int[] BldgCondo = { 2206, 1 };
            int[] PrimaryMethodOfHeat = { 2223, 6 };
            int[] PhysicalRoofMaterial = { 2229, 10 };
            int[] PhysicalPartial = { 2248, 1 };
            int[] PhysicalFull = { 2249, 1 };
            int[] ProtectedByFire = { 2250, 1 };
            int[] PhysicalPoolInGround = { 2251, 1 };
            int[] ProtectedByPoolFence = { 2252, 1 };
            int[] ProtectedPurchaseDate = { 2363, 8 };
            int[] PhysicalSqFt = { 2381, 5 };
            int[] GarageType = { 2405, 10 };
            int[] GarageSize = { 2415, 8 };
            int[] FireplaceStove = { 2461, 8 };
            int[] PhysicalPorchCoveredSqFt = { 2482, 5 };
            int[] PhysicalPorchEnclosedSqFt = { 2521, 5 };
            int[] CentralStationFire = { 2540, 1 };
            int[] CentralStationBurglar = { 2541, 1 };
            int[] NoofHalfBathrooms = { 2552, 1 };
            int[] NoofFullBathrooms = { 2553, 1 };
            int[] LocalFireAlarm = { 2638, 1 };
            int[] LocalBurglarAlarm = { 2639, 1 };
            int[] PropertyCurrentPolicyExpDate = { 2650, 8 };
            int[] HomePorchCoveredEnclosed3Sides = { 2815, 1 };
            int[] TypeOilTankInside = { 3466, 2 };
            int[] TypeOilTankOutsideAbove = { 3468, 1 };
            int[] TypeOilTankOutsideBelow = { 3469, 1 };
            int[] PoolDivingBoardWithSlide = { 3470, 1 };

            // The outer try covers setup and reading the file. If opening or reading fails,
            // control skips the message box and reaches the QRGlobals assignment, which then
            // publishes whatever client and ho held beforehand.
            try
            {
                siteName = "Applied_Import";
                fileName = FileName;

                // Deleting the old log means each import starts a fresh log file instead of
                // appending to the previous run.
                string logFile = Path.Combine(QRGlobals.LoggingFolder, siteName + ".log");
                if (File.Exists(logFile))
                    File.Delete(logFile);

                Logging.writeLog("File Name being imported is " + fileName, siteName);
                Logging.writeLog("Starting Import from Applied", siteName);

                System.IO.StreamReader objReader;
                objReader = new System.IO.StreamReader(fileName);
                string inString;
                // The whole file is read as one string. Any line breaks count as characters, so
                // offsets are measured across the entire text, not per line.
                inString = objReader.ReadToEnd();
                objReader.Close();
                // The first 11 characters form the lead key. When the key is present, the record
                // is looked up. A QRGlobals.client Id of zero afterwards leads to fresh records;
                // any other Id reuses the global client and ho, so the import updates them in
                // place.
                string LeadId = inString.Substring(FieldName[0], FieldName[1]);
                if (!string.IsNullOrEmpty(LeadId))
                {
                    QRFrontDoor.QRFrontDoorClient.GetLeadByIntegrationKey(QRGlobals.agency, LeadId);
                    if (QRGlobals.client.Id == 0)
                    {
                        client = new Client();
                        ho = new HO();
                    }
                    else
                    {
                        client = QRGlobals.client;
                        ho = QRGlobals.ho;
                    }
                    // The key from the file is stored on the client with a fixed system label, for
                    // both new and reused records.
                    client.IntegrationKey = LeadId;
                    client.IntegrationSystem = "TAM";
                }
                else
                {
                    client = new Client();
                    ho = new HO();
                }
                
                // Fields are read in several separate try blocks. A Substring past the end of a
                // short file throws, and the empty catch drops only the rest of that block; the
                // next block still runs. A truncated file therefore yields a partly filled record
                // rather than an error.
                try
                {
                    // The name field is 30 characters wide. GetClientName splits it on single
                    // spaces into first, middle and last names and writes them onto the client
                    // chosen above.
                    string name = inString.Substring(NameAddress[0], NameAddress[1]).Trim();      //client names 
                    GetClientName(name);
                    client.Address = inString.Substring(NameStreet[0], NameStreet[1]).Trim();        // client address
                    client.City = inString.Substring(NameCity[0], NameCity[1]).Trim();           // client City
                    client.State = inString.Substring(NameState[0], NameState[1]).Trim().ToUpper();     //client state
                    client.Zip = inString.Substring(NameZip[0], NameZip[1]).Trim();                //Zip code
                    // AddFullYearToDate expects eight characters such as "06/15/21" and widens the
                    // year to give "06/15/2021". Any other length gives an empty string.
                    ho.PolicyEffectiveDate = AddFullYearToDate(inString.Substring(PolicyEffectiveDate[0], PolicyEffectiveDate[1]).Trim());          // Effective Date
                    ho.OpeningProtection = GetOpeningProtection(inString.Substring(OpeningProection[0], OpeningProection[1]).Trim());
                    // Any non-blank character at this position sets vinyl siding. The Aluminum
                    // Siding and Masonry Veneer flags are read later and can overwrite it, so the
                    // last set flag wins.
                    if (!string.IsNullOrEmpty(inString.Substring(BuildingVinylSiding[0], BuildingVinylSiding[1]).Trim()))      
                        ho.Construction = "Vinyl Siding";
                    client.Occupation = inString.Substring(NameOccupation[0], NameOccupation[1]).Trim();
                    // Both marital status characters go through GetMaritalStatus, so an unknown
                    // code becomes an empty string rather than the raw letter.
                    client.MaritalStatus = GetMaritalStatus(inString.Substring(NameMaritalStatus[0], NameMaritalStatus[1]).Trim());
                    client.CoApplicantMaritalStatus = GetMaritalStatus(inString.Substring(NameCoApplicantMaritalStatus[0], NameCoApplicantMaritalStatus[1]).Trim());
                    client.CoApplicantOccupation = inString.Substring(NameCoApplicantOccupation[0], NameCoApplicantOccupation[1]).Trim();
                    ho.Address = inString.Substring(AddressStreet[0], AddressStreet[1]).Trim();      // Location Address
                    ho.City = inString.Substring(AddressCity[0], AddressCity[1]).Trim();
                    ho.State = inString.Substring(AddressState[0], AddressState[1]).Trim().ToUpper();
                    ho.Zip = inString.Substring(AddressZip[0], AddressZip[1]).Trim();
                }
                catch 
                {
                }
                try
                {
                    ho.FormType = GetFormType(inString.Substring(FormType[0], FormType[1]));
                    // Coverages A through D keep the trimmed text as read, while E and F go
                    // through CF.GetFormattedDollarAmount. Export strips all six back down with
                    // CF.GetNumbersOnly.
                    ho.CoverageA = inString.Substring(CoverageA[0], CoverageA[1]).Trim();
                    ho.CoverageB = inString.Substring(CoverageB[0], CoverageB[1]).Trim();
                    ho.CoverageC = inString.Substring(CoverageC[0], CoverageC[1]).Trim();
                    ho.CoverageD = inString.Substring(CoverageD[0], CoverageD[1]).Trim();
                    ho.CoverageE = CF.GetFormattedDollarAmount(inString.Substring(CoverageE[0], CoverageE[1]).Trim());
                    ho.CoverageF = CF.GetFormattedDollarAmount(inString.Substring(CoverageF[0], CoverageF[1]).Trim());
                    // Each update year is two digits widened by GetYear: "98" becomes "1998" and
                    // "05" becomes "2005".
                    ho.UpdateElectricalYear = GetYear((inString.Substring(UpdateElectricalYear[0], UpdateElectricalYear[1]).Trim()));
                    ho.UpdatePlumbingYear = GetYear((inString.Substring(UpdatePlumbingYear[0], UpdatePlumbingYear[1]).Trim()));
                    ho.UpdateHeatingYear = GetYear((inString.Substring(UpdateHeatingYear[0], UpdateHeatingYear[1]).Trim()));
                    ho.UpdateRoofYear = GetYear((inString.Substring(UpdateRoofYear[0], UpdateRoofYear[1]).Trim()));
                }
                catch { }

                try
                {
                    // This is an exact match on "X", unlike most flags below, which accept any
                    // non-blank character.
                    if (inString.Substring(BldgUnconstruction[0], 1) == "X")
                        ho.OptionalPersonalPropertyReplacementCost = true;
                    // Both the Frame and Masonry flags set ConstructionType. Masonry is checked
                    // second, so when both are set the record ends up as Masonry.
                    if (!string.IsNullOrEmpty(inString.Substring(BldgConstructionFrame[0], BldgConstructionFrame[1]).Trim()))
                        ho.ConstructionType = "Frame";
                    if (!string.IsNullOrEmpty(inString.Substring(BldgConstructionAluminum[0], BldgConstructionAluminum[1]).Trim()))
                        ho.Construction = "Aluminum Siding";
                    // Several flags across blocks assign StructureType, in this order: townhouse,
                    // rowhouse, apartment, single family, condo. The last non-blank flag decides,
                    // so a file marking both townhouse and condo imports as Condo.
                    if (!string.IsNullOrEmpty(inString.Substring(BldgStructureTypeTowhouse[0], BldgStructureTypeTowhouse[1]).Trim()))
                        ho.StructureType = "Townhouse (Center Unit)";
                    if (!string.IsNullOrEmpty(inString.Substring(BldgConstructionMasonry[0], BldgConstructionMasonry[1]).Trim()))
                        ho.ConstructionType = "Masonry";
                    if (!string.IsNullOrEmpty(inString.Substring(BldgStructureTypeRowhouse[0], BldgStructureTypeRowhouse[1]).Trim()))
                        ho.StructureType = "Rowhouse(Center Unit)";
                    if (!string.IsNullOrEmpty(inString.Substring(BldgConstructionMasonryVeneer[0], BldgConstructionMasonryVeneer[1]).Trim()))
                        ho.Construction = "Masonry Veneer";
                }
                catch { }
                try
                {
                    // Year built and families are stored untrimmed at four and one characters, so
                    // a blank field stores spaces.
                    ho.YearBuilt = (inString.Substring(BldgYearBuilt[0], BldgYearBuilt[1]));
                    ho.Families = (inString.Substring(BldgFamilies[0], BldgFamilies[1]));
                    if (!string.IsNullOrEmpty(inString.Substring(BldgStructureTypeApartment[0], BldgStructureTypeApartment[1]).Trim()))
                        ho.StructureType = "Apartment";
                    // UsageType is overwritten in the order Primary, Secondary, Seasonal and, in a
                    // later block, Rental. The last set flag wins.
                    if (!string.IsNullOrEmpty(inString.Substring(BldgOccupancyPrimary[0], BldgOccupancyPrimary[1]).Trim()))
                        ho.UsageType = "Primary";
                    if (!string.IsNullOrEmpty(inString.Substring(BldgOccupancySecondary[0], BldgOccupancySecondary[1]).Trim()))
                        ho.UsageType = "Secondary";
                    // Gated flags count only when non-blank and not "N". Single Entry is tested
                    // after 24 hr Security and replaces it when both are set.
                    if (!string.IsNullOrEmpty(inString.Substring(Bldg24HrSecurity[0], 1).Trim()) && inString.Substring(Bldg24HrSecurity[0], 1) != "N")
                        ho.GatedCommunity = "24 hr Security";
                    if (!string.IsNullOrEmpty(inString.Substring(BldgSingleEntry[0], 1).Trim()) && inString.Substring(BldgSingleEntry[0], 1) != "N")
                        ho.GatedCommunity = "Single Entry";
                    if (!string.IsNullOrEmpty(inString.Substring(BldgSeasonal[0], BldgSeasonal[1]).Trim()))
                        ho.UsageType = "Seasonal";
                }
                catch { }
                try
                {
                    // The protection class is kept as read, up to four characters. Export pads a
                    // one-character class with a leading zero.
                    ho.ProtectionClass = (inString.Substring(BldgProtectionClass[0], BldgProtectionClass[1]).Trim());
                    ho.Territory = inString.Substring(BldgTerritory[0], BldgTerritory[1]).Trim();
                    ho.HurricaneDeductible = inString.Substring(BldgHurDedPercentage[0], BldgHurDedPercentage[1]).Trim();
                    ho.PurchasePrice = inString.Substring(BldgPurchaseDate[0], BldgPurchaseDate[1]).Trim();
                    // Distance fields become categories, not numbers: GetFireHydrant compares
                    // against 1000 feet and GetFireStation against 5 miles. Parsing uses
                    // Convert.ToInt16, so a digit string above 32767 throws. The empty catch then
                    // skips the carrier, policy number and construction fields that follow in this
                    // block.
                    ho.FireHydrant = GetFireHydrant(inString.Substring(BldgWithin1000ft[0], BldgWithin1000ft[1]).Trim());
                    ho.FireStation = GetFireStation(inString.Substring(BldgWithin5miles[0], BldgWithin5miles[1]).Trim());
                    ho.CurrentCarrier = (inString.Substring(BldgCurrentCarrier[0], BldgCurrentCarrier[1]).Trim());
                    ho.CurrentPolicyNumber = (inString.Substring(BldgCurrrentPolicyNumber[0], BldgCurrrentPolicyNumber[1]).Trim());
                    // Under construction needs a non-blank value other than "N". The comparison
                    // uses the untrimmed one-character slice.
                    if (!string.IsNullOrEmpty(inString.Substring(BldgUnderConstruction[0], BldgUnderConstruction[1]).Trim()) 
                        && inString.Substring(BldgUnderConstruction[0], BldgUnderConstruction[1]) != "N")
                        ho.UnderConstruction = true ;
                }
                catch { }
                try
                {
                   
                    // Business on premises has three outcomes: blank leaves the field unchanged,
                    // "N" gives "No", and any other character gives "Business".
                    if (!string.IsNullOrEmpty(inString.Substring(BldgBusinessOnPremises[0], BldgBusinessOnPremises[1]).Trim()))
                    {
                        if (inString.Substring(BldgBusinessOnPremises[0], BldgBusinessOnPremises[1]) == "N")
                            ho.BusinessOnPremises = "No";
                        else
                            ho.BusinessOnPremises = "Business";
                    }
                    if (!string.IsNullOrEmpty(inString.Substring(BldgRental[0], BldgRental[1]).Trim()))
                        ho.UsageType = "Rental";
                    if (!string.IsNullOrEmpty(inString.Substring(BldgPoolDiveingBoardSlide[0], BldgPoolDiveingBoardSlide[1]).Trim()))
                        ho.PoolDivingboardSlide = true;
                    // An in-ground flag sets a fixed pool-size description. A "Y" at
                    // PhysicalPoolInGround, read later in this block, replaces it with "Above
                    // Ground".
                    if (!string.IsNullOrEmpty(inString.Substring(BldgInGround[0], BldgInGround[1]).Trim()))
                        ho.Pool = "Inground - 300 - 600 sq. ft.";
                    // The six-character deductible gets a dollar sign, then a comma after the
                    // first digit once the text is longer than four characters. For example "1000"
                    // becomes "$1000" and then "$1,000", while "500" becomes "$500" and stays that
                    // way.
                    ho.AllOtherPerilsDeductible = inString.Substring(BldgAOPDed[0], BldgAOPDed[1]).Trim();
                    if (!string.IsNullOrEmpty(ho.AllOtherPerilsDeductible))
                    {
                        ho.AllOtherPerilsDeductible = "$" + ho.AllOtherPerilsDeductible;
                        if (ho.AllOtherPerilsDeductible.Length > 4)
                            ho.AllOtherPerilsDeductible = ho.AllOtherPerilsDeductible.Substring(0, 2) + "," + ho.AllOtherPerilsDeductible.Substring(2);
                    }
                    // CF.ValidPhone runs twice, once to test for a result containing "Error" and
                    // once to store. A rejected number leaves the existing phone value unchanged.
                    if (!CF.ValidPhone(inString.Substring(ClientTelephone1[0], ClientTelephone1[1])).Contains("Error"))
                        client.PhoneNumber = CF.ValidPhone(inString.Substring(ClientTelephone1[0], ClientTelephone1[1]));
                    // The eight-character birth date slice is passed untrimmed to
                    // AddFullYearToDate. A blank field is skipped and keeps any date already on a
                    // reused client.
                    if (!string.IsNullOrEmpty(inString.Substring(ClientDateOfBirth[0], ClientDateOfBirth[1]).Trim()))
                        client.DateOfBirth = AddFullYearToDate(inString.Substring(ClientDateOfBirth[0], ClientDateOfBirth[1]));
                    if (!string.IsNullOrEmpty(inString.Substring(ClientCoApplicantDateOfBirth[0], ClientCoApplicantDateOfBirth[1]).Trim()))
                        client.CoApplicantDateOfBirth = AddFullYearToDate(inString.Substring(ClientCoApplicantDateOfBirth[0], ClientCoApplicantDateOfBirth[1]));
                    if (!CF.ValidPhone(inString.Substring(ClientTelephone2[0], ClientTelephone2[1])).Contains("Error"))
                        client.PhoneNumberAlt = CF.ValidPhone(inString.Substring(ClientTelephone2[0], ClientTelephone2[1]));
                    ho.SquareFeet = inString.Substring(PhysicalHouseSquareFoot[0], PhysicalHouseSquareFoot[1]).Trim();
                    if (!string.IsNullOrEmpty(inString.Substring(BldgSingleFamily[0], 1).Trim()))  
                        ho.StructureType = "Single Family";
                    if (!string.IsNullOrEmpty(inString.Substring(BldgCondo[0], 1).Trim()))
                        ho.StructureType = "Condo";
                    // Heat source text is copied unless it is blank or "N/A". The oil tank flags
                    // in the next block overwrite it when set.
                    if (!string.IsNullOrEmpty(inString.Substring(PrimaryMethodOfHeat[0], PrimaryMethodOfHeat[1]).Trim()) 
                        && inString.Substring(PrimaryMethodOfHeat[0], PrimaryMethodOfHeat[1]).Trim() != "N/A")
                        ho.PrimaryHeatSource = inString.Substring(PrimaryMethodOfHeat[0], PrimaryMethodOfHeat[1]).Trim();
                    // SetRoofMaterial maps the ten-character codes to display names and passes
                    // unknown codes through unchanged.
                    if (!string.IsNullOrEmpty(inString.Substring(PhysicalRoofMaterial[0], PhysicalRoofMaterial[1]).Trim()))
                        ho.RoofMaterial = SetRoofMaterial(inString.Substring(PhysicalRoofMaterial[0], PhysicalRoofMaterial[1]).Trim());
                    // Partial and Full share UpdateRoofType. Full is tested second and wins when
                    // both are set.
                    if (!string.IsNullOrEmpty(inString.Substring(PhysicalPartial[0], 1).Trim()))
                        ho.UpdateRoofType = "Partial";
                    if (!string.IsNullOrEmpty(inString.Substring(PhysicalFull[0], 1).Trim()))
                        ho.UpdateRoofType = "Full";
                    if (!string.IsNullOrEmpty(inString.Substring(ProtectedByFire[0], 1).Trim()))
                        ho.Sprinklers = "Full";
                    // This is an exact "Y" test, unlike the any-character flags, and it replaces
                    // the in-ground description set earlier in this block.
                    if (inString.Substring(PhysicalPoolInGround[0], 1) == "Y")                            
                        ho.Pool = "Above Ground";
                    if (inString.Substring(ProtectedByPoolFence[0], 1) == "Y")
                        ho.PoolFence = true;
                    if (!string.IsNullOrEmpty(inString.Substring(ProtectedPurchaseDate[0], ProtectedPurchaseDate[1]).Trim()))   
                        ho.PurchaseDate = AddFullYearToDate(inString.Substring(ProtectedPurchaseDate[0], ProtectedPurchaseDate[1]));
                    // Screened enclosure footage keeps only what CF.GetNumbersOnly returns from
                    // the five-character field.
                    if (!string.IsNullOrEmpty(inString.Substring(PhysicalSqFt[0], PhysicalSqFt[1]).Trim()))
                        ho.ScreenedEnclosureSquareFeet = CF.GetNumbersOnly(inString.Substring(PhysicalSqFt[0], PhysicalSqFt[1]));
                }
                catch { }
                try
                {
                    // A garage entry is added only when both type and size are non-blank, so a
                    // type with no numeric size is dropped. GarageList is appended to, so a reused
                    // ho also keeps its earlier garages.
                    string type = "";
                    string size = "";
                    if (!string.IsNullOrEmpty(inString.Substring(GarageType[0], GarageType[1]).Trim()))
                        type = inString.Substring(GarageType[0], GarageType[1]).Trim();
                    if (!string.IsNullOrEmpty(inString.Substring(GarageSize[0], GarageSize[1]).Trim()))
                        size = CF.GetNumbersOnlyOrReturnEmpty(inString.Substring(GarageSize[0], GarageSize[1]).Trim());
                    if (!string.IsNullOrWhiteSpace(type) && !string.IsNullOrWhiteSpace(size))
                    {
                        ho.GarageList.Add(new Garages(type, size, true));
                    }
                    if (!string.IsNullOrEmpty(inString.Substring(FireplaceStove[0], FireplaceStove[1]).Trim()))
                        ho.Fireplaces = inString.Substring(FireplaceStove[0], FireplaceStove[1]).Trim();
                    // Porch and deck entries are appended to PorchDeckPatio as "description
                    // ,<n>sf*" so export can split them on '*' and ','. For example, a covered
                    // porch of 120 with the enclosed flag set gives "Porch - Enclosed - 100%
                    // ,120sf*". Appending to null starts from an empty string, and on a reused ho
                    // the text grows with each import.
                    if (!string.IsNullOrEmpty(inString.Substring(PhysicalPorchCoveredSqFt[0], PhysicalPorchCoveredSqFt[1]).Trim()))
                    {
                        if (inString.Substring(HomePorchCoveredEnclosed3Sides[0], 1) == "X")
                            ho.PorchDeckPatio += "Porch - Enclosed - 100% ," + inString.Substring(PhysicalPorchCoveredSqFt[0], PhysicalPorchCoveredSqFt[1]).Trim() + "sf*";
                        else
                            ho.PorchDeckPatio += "Porch - Open ," + inString.Substring(PhysicalPorchCoveredSqFt[0], PhysicalPorchCoveredSqFt[1]).Trim() + "sf*";
                    }
                    // The footage at PhysicalPorchEnclosedSqFt is stored as a "Deck - Wood" entry.
                    // Export sums the deck entries and writes the total back at this same offset,
                    // 2521.
                    if (!string.IsNullOrEmpty(inString.Substring(PhysicalPorchEnclosedSqFt[0], PhysicalPorchEnclosedSqFt[1]).Trim()))
                    {
                        ho.PorchDeckPatio += "Deck - Wood ," + inString.Substring(PhysicalPorchEnclosedSqFt[0], PhysicalPorchEnclosedSqFt[1]).Trim() + "sf*";
                    }
                    // Central station alarms are set first. The local alarm flags tested below
                    // overwrite FireAlarm and BurglarAlarm, so a file marking both imports as
                    // local.
                    if (!string.IsNullOrEmpty(inString.Substring(CentralStationFire[0], 1).Trim()))
                        ho.FireAlarm = "Rep to Central Station";
                    if (!string.IsNullOrEmpty(inString.Substring(CentralStationBurglar[0], 1).Trim()))
                        ho.BurglarAlarm = "Rep to Central Station";
                    // Bath counts are one character each, and setting a count also sets a
                    // builders-grade type. Kitchen1Type is set on every import that reaches this
                    // block.
                    if (!string.IsNullOrEmpty(inString.Substring(NoofHalfBathrooms[0], 1).Trim()))
                    {
                        ho.HalfBathCount = inString.Substring(NoofHalfBathrooms[0], 1).Trim();
                        ho.HalfBathType = "Half Builders Grade";
                    }
                    if (!string.IsNullOrEmpty(inString.Substring(NoofFullBathrooms[0], 1).Trim()))
                    {
                        ho.FullBathCount = inString.Substring(NoofFullBathrooms[0], 1).Trim();
                        ho.FullBathType = "Full Builders Grade";
                    }
                    ho.Kitchen1Type = "Builders Grade";
                    if (!string.IsNullOrEmpty(inString.Substring(LocalFireAlarm[0], 1).Trim()))
                        ho.FireAlarm = "Local Fire Alarm";
                    if (!string.IsNullOrEmpty(inString.Substring(LocalBurglarAlarm[0], 1).Trim()))
                        ho.BurglarAlarm = "Local Burglar Alarm";
                    // CurrentlyInsured becomes "Yes" whenever CF.DateIsPast reports false. The
                    // test runs even if the expiry field was blank, so an empty date gets whatever
                    // answer that helper gives.
                    if (!string.IsNullOrEmpty(inString.Substring(PropertyCurrentPolicyExpDate[0], PropertyCurrentPolicyExpDate[1]).Trim()))
                        ho.PropertyCurrentPolicyExpDate = AddFullYearToDate(inString.Substring(PropertyCurrentPolicyExpDate[0], PropertyCurrentPolicyExpDate[1]).Trim());
                    if (!CF.DateIsPast(ho.PropertyCurrentPolicyExpDate))
                        ho.CurrentlyInsured = "Yes";
                    // The oil tank flags override PrimaryHeatSource in the order inside, outside
                    // above, outside below. Export recognizes these texts by the words "inside",
                    // "outside above" and "outside under".
                    if (!string.IsNullOrEmpty(inString.Substring(TypeOilTankInside[0], TypeOilTankInside[1]).Trim()))
                        ho.PrimaryHeatSource = "Oil tank located inside";
                    if (!string.IsNullOrEmpty(inString.Substring(TypeOilTankOutsideAbove[0], 1).Trim()))
                        ho.PrimaryHeatSource = "Oil tank located outside above ground";
                    if (!string.IsNullOrEmpty(inString.Substring(TypeOilTankOutsideBelow[0], 1).Trim()))
                        ho.PrimaryHeatSource = "Oil tank located outside underground";
                    if (!string.IsNullOrEmpty(inString.Substring(PoolDivingBoardWithSlide[0], 1).Trim()))
                        ho.PoolDivingboardSlide = true;
                }
                catch { }
                // The confirmation appears even when the inner blocks swallowed errors, so it does
                // not mean every field was read.
                MessageBox.Show("Client " + client.NameFirst + " " + client.NameLast + " was Imported from Applied.", "Client Imported");
                Logging.writeLog("Finished Import from Applied for client" + client.NameFirst + " " + client.NameLast, siteName);
            }
            catch { }
            // This runs after the outer try whether or not it succeeded, making the parsed records
            // current for the rest of the app and for a later export.
            QRGlobals.client = client;
            QRGlobals.ho = ho;
         }

        /// <summary>
        /// Codes are matched exactly after the caller trims them. A code with different case or
        /// spacing falls to the default and is kept as given.
        /// </summary>
        private static string SetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "TAR SHINGL":
                    return "Asphalt Shingle";
                case "SUPERIOR":
                    return "Superior Construction w/Poured Concrete";
                case "WOOD SHING":
                    return "Wood Shingle";
                case "COMP SHING":
                    return "Composite Shingle";
                case "ARCH SHING":
                    return "Architectural Shingles";
                case "BARREL TIL":
                    return "Barrel Tile";
                case "FLAT TILE":
                    return "Flat Tile";
                case "TILE":
                    return "Tile";
                case "TILE-CONCR":
                    return "Tile-Concrete";
                case "METAL":
                    return "Metal";
                case "TAR AND GR":
                    return "Tar and Gravel";
                case "CONCRETE":
                    return "Poured Concrete";
                case "RUBBER":
                    return "Rubber";
                case "OTHER":
                    return "Other";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Returns an empty string when CF.GetNumbersOnly finds nothing; otherwise 5 or less gives
        /// "Within 5 Miles". For example "3" is within and "6" is beyond, and these are the same
        /// values export writes back.
        /// </summary>
        private static string GetFireStation(string Submitted)
        {
            if (!string.IsNullOrEmpty(CF.GetNumbersOnly(Submitted)))
            {
                int MilesFromFirestation = Convert.ToInt16(CF.GetNumbersOnly(Submitted));
                if (MilesFromFirestation <= 5)
                    return "Within 5 Miles";
                else
                    return "More than 5 Miles";
            }
            else
                return "";
        }
        
        /// <summary>
        /// Follows the same pattern as GetFireStation with a 1000-foot limit: "500" gives "Within
        /// 1000 Feet" and "1001" gives "More than 1000 Feet". Export writes exactly those numbers,
        /// so the category survives re-import. Convert.ToInt16 throws on values above 32767.
        /// </summary>
        private static string GetFireHydrant(string Submitted)
        {
            if (! string.IsNullOrEmpty(CF.GetNumbersOnly(Submitted)))
            {
                int fireHydrantDistance = Convert.ToInt16(CF.GetNumbersOnly(Submitted));
                if (fireHydrantDistance <= 1000)
                    return "Within 1000 Feet";
                else  
                    return "More than 1000 Feet";
            }
            else
                return "";
        }

        /// <summary>
        /// Two-digit years starting with 0 or 1 go to the 2000s and all others to the 1900s: "18"
        /// gives "2018" and "25" gives "1925". Export keeps only the last two digits, so the
        /// mapping round-trips.
        /// </summary>
        private static string  GetYear(string Submitted)
        {
            if (string.IsNullOrEmpty(Submitted))
                return "";
                        else
            {
                if (Submitted.Substring(0, 1) == "0" || Submitted.Substring(0, 1) == "1")
                    return "20" + Submitted;
                else
                    return "19" + Submitted;
            }       
        }

        /// <summary>
        /// Only an eight-character value is changed. The seventh character, the first year digit,
        /// picks the century as in GetYear: "06/15/21" becomes "06/15/2021" and "06/15/98" becomes
        /// "06/15/1998". Any other length returns an empty string.
        /// </summary>
        private static string AddFullYearToDate(string Submitted)
        {
            try
            {
                if (string.IsNullOrEmpty(Submitted))
                    return "";
                if (Submitted.Length == 8)
                {
                    if (Submitted.Substring(6, 1) == "0" || Submitted.Substring(6, 1) == "1")
                        return Submitted.Substring(0, 6) + "20" + Submitted.Substring(6, 2);
                    else
                        return Submitted.Substring(0, 6) + "19" + Submitted.Substring(6, 2);
                }
            }
            catch { }
            return "";
        }

        /// <summary>
        /// The tests run in order, so a value containing both "03" and "DP" maps to HO-3. A field
        /// of four spaces is not empty and is returned unchanged. Export keeps the first four
        /// characters without hyphens, so "HO-3: ..." is written back as "HO3".
        /// </summary>
        private static string GetFormType(string Submitted)
        {
            if (string.IsNullOrEmpty(Submitted))
                return "";
            else
            {
                if (Submitted.Contains("03"))
                    return "HO-3: Home Owners Policy";
                else if (Submitted.Contains("04"))
                    return "HO-4: Renters Policy. (Renting property and just insuring contents.)";
                else if (Submitted.Contains("06"))
                    return "HO-6: Condo Owners Policy";
                else if (Submitted.Contains("DP"))
                    return "DP-3 Dwelling Fire/Renters";
                else
                    return Submitted;
            }
        }

        /// <summary>
        /// Several codes collapse to Single, so C and V come back as "S" after export through
        /// SetMaritalStatus. Unknown codes give an empty string.
        /// </summary>
        private static string GetMaritalStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "";
                case "M":
                    return "Married";
                case "C":
                    return "Single";
                case "V":
                    return "Single";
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
        /// Splits on single spaces, so two spaces in a row create an empty part. With two parts,
        /// the second is the last name; with three, the middle part is the middle name. With more,
        /// parts after the middle are joined with spaces into the last name, so "A B C D" gives
        /// first A, middle B and last "C D". A single part sets only the first name and leaves any
        /// existing last name.
        /// </summary>
        private static void GetClientName(string fieldData)
        {
            splitData = fieldData.Trim().Split(' ');
            if (splitData.Length < 1)
                return;
            client.NameFirst = splitData[0];
            if (splitData.Length == 2)
                client.NameLast = splitData[1];
            else if (splitData.Length == 3)
            {
                client.NameMiddle = splitData[1];
                client.NameLast = splitData[2];
            }
            else if (splitData.Length > 3)
            {                    
                client.NameMiddle = splitData[1];
                client.NameLast = splitData[2];
                for (int i = 3; i < splitData.Length; i++)
                    client.NameLast = client.NameLast + " " + splitData[i].Trim();
            }

        }

        /// <summary>
        /// Only "Y", in either case, counts as protected. Blank and every other value give "Unknown
        /// or None", which export writes back as "N".
        /// </summary>
        private static string GetOpeningProtection(string Submitted)
        {
            if (Submitted.ToUpper() == "Y")
                return "Hurricane Protection";
            else
                return "Unknown or None";
        }

        /// <summary>
        /// An empty name makes CreateAppliedFile use its default path.
        /// </summary>
        public void Export(string FileName = "")
        {
            CreateAppliedFile(FileName);
        }

        public static void CreateAppliedFile(string FileName)
        {
            try
            {
                // Export always works on the current QRGlobals records, so records parsed by a
                // preceding import are the ones written back.
                client = QRGlobals.client;
                ho = QRGlobals.ho;
                siteName = "Applied_Export";
                fileName = FileName;
                // Without a name, the file goes to a fixed folder that is created if missing. A
                // failure to create it is ignored here; it shows up when the writer opens the
                // file, and the outer catch logs it.
                if (string.IsNullOrEmpty(fileName))
                {
                    fileName = @"C:\QR Source\Applied\AppliedExport.TXT";     // We need a file to write to
                    var subPath = @"C:\QR Source\Applied\";
                    if (!Directory.Exists(@"C:\QR Source\Applied\"))
                    {
                        try
                        {
                            DirectoryInfo di = Directory.CreateDirectory(subPath);
                            CF.WaitUsingTicks(1);
                        }
                        catch { }
                    }
                }
                string logFile = Path.Combine(QRGlobals.LoggingFolder, siteName + ".log");
                if (System.IO.File.Exists(logFile))
                    System.IO.File.Delete(logFile);

                // An export needs both first and last names; without them the user is told and
                // nothing is written. A null client throws here instead and is only logged by the
                // outer catch.
                if (string.IsNullOrEmpty(client.NameFirst) || string.IsNullOrEmpty(client.NameLast))
                {
                    System.Windows.Forms.MessageBox.Show("You need to open a Client before Exporting to Applied", "Client required");
                    return;
                }

                Logging.writeLog("Starting Export for Client " + client.NameFirst + " " + client.NameLast, siteName);

                // Every slot starts as one space, so positions that are never written come out
                // blank in the file.
                output = new string[3500];                        
                for (int i = 0; i < 3500; i++)            // The has to be 3500 spaces - zero length will create an error
                    output[i] = " ";
                // Name parts are joined with single spaces at the 30-character name field,
                // matching how GetClientName splits them on import.
                if (string.IsNullOrEmpty(client.NameMiddle))
                    WriteToStringByPosition(client.NameFirst.Trim() + " " + client.NameLast.Trim(), 13);
                else
                    WriteToStringByPosition(client.NameFirst.Trim() + " " + client.NameMiddle.Trim() + " " + client.NameLast.Trim(), 13);
                WriteToStringByPosition(client.Address.Trim(), 75);
                WriteToStringByPosition(client.City.Trim(), 106);
                WriteToStringByPosition(client.State.ToUpper(), 129);
                WriteToStringByPosition(client.Zip.Trim(), 132);
                // Shrinks "MM/DD/YYYY" back to "MM/DD/YY". For example, "06/15/2021" becomes
                // "06/15/21". An empty date is left blank; a value shorter than ten characters throws.
                if (!string.IsNullOrEmpty(ho.PolicyEffectiveDate))
                    WriteToStringByPosition((ho.PolicyEffectiveDate.Substring(0, 6) + ho.PolicyEffectiveDate.Substring(8, 2)), 159);
                // Writes "N" for empty or the import's default text and "Y" otherwise, so import
                // maps the value back to "Hurricane Protection".
                if (string.IsNullOrEmpty(ho.OpeningProtection) || ho.OpeningProtection == "Unknown or None")
                    WriteToStringByPosition("N", 220);
                else
                    WriteToStringByPosition("Y", 220);
                if (ho.Construction == "Vinyl Siding")
                    WriteToStringByPosition("X", 272);
                if (!string.IsNullOrEmpty(client.Occupation))
                {
                    // Occupations are clipped to the 25-character field width.
                    // WriteToStringByPosition does not stop at a field boundary, so a longer text
                    // would fill the positions after it.
                    if (client.Occupation.Length > 25)
                        WriteToStringByPosition(client.Occupation.Substring(0, 25).ToUpper(), 273);
                    else
                        WriteToStringByPosition(client.Occupation.ToUpper(), 273);
                }
                if (!string.IsNullOrEmpty(client.MaritalStatus))
                    WriteToStringByPosition(SetMaritalStatus(client.MaritalStatus), 301);
                if (!string.IsNullOrEmpty(client.CoApplicantMaritalStatus))
                    WriteToStringByPosition(SetMaritalStatus(client.CoApplicantMaritalStatus), 302);
                if (!string.IsNullOrEmpty(client.CoApplicantOccupation))
                {
                    if (client.CoApplicantOccupation.Length > 25)
                        WriteToStringByPosition(client.CoApplicantOccupation.Substring(0, 25).ToUpper(), 304);
                    else
                        WriteToStringByPosition(client.CoApplicantOccupation.ToUpper(), 304);
                }
                // Location fields are written without clipping, so each value's length decides how
                // many slots it fills.
                WriteToStringByPosition(ho.Address.Trim(), 332);
                WriteToStringByPosition(ho.City.Trim(), 362);
                WriteToStringByPosition(ho.State.ToUpper(), 384);
                WriteToStringByPosition(ho.Zip.Trim(), 386);
                // FormType needs at least four characters. A shorter or null value throws, and the
                // outer catch logs the error without writing a file.
                WriteToStringByPosition(ho.FormType.Substring(0, 4).Replace("-", "").Trim(), 741);
                // Coverages are written as digits only, reversing the dollar formatting applied to
                // E and F on import.
                WriteToStringByPosition(CF.GetNumbersOnly(ho.CoverageA).Trim(), 745);
                WriteToStringByPosition(CF.GetNumbersOnly(ho.CoverageB).Trim(), 754);
                WriteToStringByPosition(CF.GetNumbersOnly(ho.CoverageC).Trim(), 763);
                WriteToStringByPosition(CF.GetNumbersOnly(ho.CoverageD).Trim(), 772);
                WriteToStringByPosition(CF.GetNumbersOnly(ho.CoverageE).Trim(), 781);
                WriteToStringByPosition(CF.GetNumbersOnly(ho.CoverageF).Trim(), 790);
                // Each year is held as four digits after import, and only the last two are
                // written: "2005" is written as "05".
                if (!string.IsNullOrEmpty(ho.UpdateElectricalYear))
                    WriteToStringByPosition(ho.UpdateElectricalYear.Substring(2, 2), 799);
                if (!string.IsNullOrEmpty(ho.UpdatePlumbingYear))
                    WriteToStringByPosition(ho.UpdatePlumbingYear.Substring(2, 2), 801);
                if (!string.IsNullOrEmpty(ho.UpdateHeatingYear))
                    WriteToStringByPosition(ho.UpdateHeatingYear.Substring(2, 2), 803);
                if (!string.IsNullOrEmpty(ho.UpdateRoofYear))
                    WriteToStringByPosition(ho.UpdateRoofYear.Substring(2, 2), 805);
                // Position 808 is marked on every export that reaches this point, whatever the
                // record holds.
                WriteToStringByPosition("X", 808);
                // The replacement cost flag goes to 809, the position import tests for an exact
                // "X".
                if (ho.OptionalPersonalPropertyReplacementCost)
                    WriteToStringByPosition("X", 809);
                if (ho.ConstructionType == "Frame")
                    WriteToStringByPosition("X", 1114);
                if (ho.Construction == "Aluminum Siding")
                    WriteToStringByPosition("X", 1115);
                // Townhouse and Rowhouse use Contains because import stores them with a
                // center-unit suffix.
                if (!string.IsNullOrEmpty(ho.StructureType) && ho.StructureType.Contains("Townhouse"))
                    WriteToStringByPosition("X", 1116);
                if (ho.ConstructionType == "Masonry")
                    WriteToStringByPosition("X", 1118);
                if (!string.IsNullOrEmpty(ho.StructureType) && ho.StructureType.Contains("Rowhouse"))
                    WriteToStringByPosition("X", 1120);
                if (ho.Construction == "Masonry Veneer")
                    WriteToStringByPosition("X", 1122);
                // Year built and families are written as stored. A null value throws in
                // WriteToStringByPosition and ends the export in the outer catch.
                WriteToStringByPosition(ho.YearBuilt, 1124);
                WriteToStringByPosition(ho.Families, 1128);
                if (ho.StructureType == "Apartment")
                    WriteToStringByPosition("X", 1148);
                if (ho.UsageType == "Primary")
                        WriteToStringByPosition("X", 1158);
                if (ho.UsageType == "Secondary")
                        WriteToStringByPosition("X", 1161);
                // Both the imported text and "24 hr Manned Gate" map to the 24-hour flag.
                if (ho.GatedCommunity == "24 hr Security" || ho.GatedCommunity == "24 hr Manned Gate")
                    WriteToStringByPosition("X", 1165);
                if (ho.GatedCommunity == "Single Entry")
                    WriteToStringByPosition("X", 1166);
                if (ho.UsageType == "Seasonal")
                        WriteToStringByPosition("X", 1168);
                // A one-character protection class is left-padded, so "5" is written as "05".
                if (!string.IsNullOrEmpty(ho.ProtectionClass))
                {
                    if (ho.ProtectionClass.Length == 1)
                        WriteToStringByPosition("0" + ho.ProtectionClass, 1169);
                    else
                        WriteToStringByPosition(ho.ProtectionClass, 1169);
                }
                WriteToStringByPosition(ho.HurricaneDeductible, 1181);
                if (!string.IsNullOrEmpty(ho.PurchasePrice))
                    WriteToStringByPosition(ho.PurchasePrice.Trim(), 1187);
                // Categories become fixed distances that import turns back into the same category:
                // a "Within" value writes 500 feet, and anything else writes 1001.
                if (!string.IsNullOrEmpty(ho.FireHydrant))
                {
                    if (ho.FireHydrant.Contains("Within"))
                        WriteToStringByPosition("500", 1195);
                    else
                        WriteToStringByPosition("1001", 1195);
                }
                if (!string.IsNullOrEmpty(ho.FireStation))
                {
                    if (ho.FireStation.Contains("Within"))
                        WriteToStringByPosition("3", 1199);
                    else
                        WriteToStringByPosition("6", 1199);
                }
                // Carrier and policy number are uppercased and clipped to their 20- and
                // 15-character widths.
                if (!string.IsNullOrEmpty(ho.CurrentCarrier))
                {
                    if (ho.CurrentCarrier.Length > 20)
                        WriteToStringByPosition(ho.CurrentCarrier.Substring(0, 20).ToUpper(), 1243);
                    else
                        WriteToStringByPosition(ho.CurrentCarrier.Trim().ToUpper(), 1243);
                }
                if (!string.IsNullOrEmpty(ho.CurrentPolicyNumber))
                {
                    if (ho.CurrentPolicyNumber.Length > 15)
                        WriteToStringByPosition(ho.CurrentPolicyNumber.Substring(0, 15).ToUpper(), 1263);
                    else
                        WriteToStringByPosition(ho.CurrentPolicyNumber.Trim().ToUpper(), 1263);
                }
                if (ho.UnderConstruction)
                    WriteToStringByPosition("X", 1288);
                if (!string.IsNullOrEmpty(ho.BusinessOnPremises) && ho.BusinessOnPremises != "No")
                    WriteToStringByPosition("X", 1321);
                if (ho.UsageType == "Rental")
                        WriteToStringByPosition("X", 1325);
                if (ho.PoolDivingboardSlide)
                    WriteToStringByPosition("X", 1837);
                // Any pool other than blank or "None" marks 1838. An above-ground pool also marks
                // 2251 below, and on re-import that "Y" replaces the in-ground text.
                if (! string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None")
                    WriteToStringByPosition("X", 1838);
                // The deductible is passed through CF.GetNumbersOnly so the "$" and comma added on
                // import are not written.
                WriteToStringByPosition(CF.GetNumbersOnly(ho.AllOtherPerilsDeductible), 1975);
                if (!string.IsNullOrEmpty(client.PhoneNumber))
                    WriteToStringByPosition(CF.PhoneToDashes(client.PhoneNumber), 2141);
                // Birth dates are shortened the same way as the effective date above, and each
                // needs at least ten characters.
                if (!string.IsNullOrEmpty(client.DateOfBirth))
                    WriteToStringByPosition((client.DateOfBirth.Substring(0, 6) + client.DateOfBirth.Substring(8, 2)), 2153);
                if (!string.IsNullOrEmpty(client.CoApplicantDateOfBirth))
                    WriteToStringByPosition((client.CoApplicantDateOfBirth.Substring(0, 6) + client.CoApplicantDateOfBirth.Substring(8, 2)), 2161);
                if (!string.IsNullOrEmpty(client.PhoneNumberAlt))
                    WriteToStringByPosition(CF.PhoneToDashes(client.PhoneNumberAlt), 2169);
                if (!string.IsNullOrEmpty(ho.SquareFeet))
                    WriteToStringByPosition(CF.GetNumbersOnly(ho.SquareFeet).Trim(), 2199);
                if (ho.StructureType == "Single Family")
                    WriteToStringByPosition("X", 2205);
                if (ho.StructureType == "Condo")
                    WriteToStringByPosition("X", 2206);
                // Only the first six characters of the heat source fit at 2223. The oil tank texts
                // are also flagged separately at 3466 to 3469.
                if (!string.IsNullOrEmpty(ho.PrimaryHeatSource))
                {
                    if (ho.PrimaryHeatSource.Length > 6)
                        WriteToStringByPosition(ho.PrimaryHeatSource.Substring(0, 6), 2223);
                    else
                        WriteToStringByPosition(ho.PrimaryHeatSource.Trim(), 2223);
                }
                // Roof text is uppercased and clipped to ten characters, so "Asphalt Shingle" is
                // written as "ASPHALT SH".
                if (!string.IsNullOrEmpty(ho.RoofMaterial))
                {
                    if (ho.RoofMaterial.Length > 10)
                        WriteToStringByPosition(ho.RoofMaterial.Substring(0, 10).ToUpper(), 2229);
                    else
                        WriteToStringByPosition(ho.RoofMaterial.ToUpper().Trim(), 2229);
                }
                if (!string.IsNullOrEmpty(ho.UpdateRoofType))
                {
                    if (ho.UpdateRoofType == "Partial")
                        WriteToStringByPosition("X", 2248);
                    else if (ho.UpdateRoofType == "Full")
                            WriteToStringByPosition("X", 2249);
                }
                if (ho.Sprinklers == "Full")
                    WriteToStringByPosition("X", 2250);
                if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool.Contains("Above"))
                    WriteToStringByPosition("Y", 2251);
                if (ho.PoolFence)
                    WriteToStringByPosition("Y", 2252);
                if (!string.IsNullOrEmpty(ho.PurchaseDate))
                    WriteToStringByPosition((ho.PurchaseDate.Substring(0, 6) + ho.PurchaseDate.Substring(8, 2)), 2363);
                if (! string.IsNullOrEmpty(CF.GetNumbersOnly(ho.ScreenedEnclosureSquareFeet)) && CF.GetNumbersOnly(ho.ScreenedEnclosureSquareFeet) != "0") 
                    WriteToStringByPosition(CF.GetNumbersOnly(ho.ScreenedEnclosureSquareFeet), 2381);
                // Only the first garage with a non-empty type is written, clipped to ten
                // characters. Garage size is not written.
                foreach (Garages g in ho.GarageList)
                {
                    if (!string.IsNullOrEmpty(g.Type))
                    {
                        if (g.Type.Length > 10)
                            WriteToStringByPosition(g.Type.Substring(0, 10), 2405);
                        else
                            WriteToStringByPosition(g.Type, 2405);
                        break;
                    }
                }
                // "None" is treated as no fireplace; any other text is written as is.
                if (!string.IsNullOrEmpty(ho.Fireplaces) && (ho.Fireplaces != "None"))
                    WriteToStringByPosition(ho.Fireplaces, 2461);
                try
                {
                    // PorchDeckPatio holds "description ,<n>sf" entries separated by '*'. The
                    // porch total goes to 2482 and the deck total to 2521, and a total of "0"
                    // writes nothing.
                    if (!string.IsNullOrEmpty(ho.PorchDeckPatio))
                    {
                        string porchCover = SetPorchSquareFeet(ho.PorchDeckPatio.Split('*'));
                        if (! string.IsNullOrEmpty(porchCover) && porchCover != "0")
                        {
                            WriteToStringByPosition(porchCover.Trim(), 2482);
                            // The enclosed check looks at the whole text, so any enclosed porch
                            // entry marks 2815 for the combined total; otherwise 2814 is marked.
                            if (ho.PorchDeckPatio.Contains("Porch") && ho.PorchDeckPatio.Contains("Enclosed"))
                                WriteToStringByPosition("X", 2815);
                            else
                                WriteToStringByPosition("X", 2814);
                        }
                        string deckCover = SetDeckSquareFeet(ho.PorchDeckPatio.Split('*'));
                        if (!string.IsNullOrEmpty(deckCover) && deckCover != "0")
                        {
                            WriteToStringByPosition(deckCover.Trim(), 2521);
                        }
                    }
                }
                catch { }
                // Alarm texts are matched by the words "Central" and "Local", mirroring the texts
                // import assigns.
                if (! string.IsNullOrEmpty(ho.FireAlarm) && ho.FireAlarm.Contains("Central"))
                    WriteToStringByPosition("X", 2540);
                if (!string.IsNullOrEmpty(ho.BurglarAlarm) && ho.BurglarAlarm.Contains("Central"))
                    WriteToStringByPosition("X", 2541);
                if (!string.IsNullOrEmpty(ho.HalfBathCount))
                    WriteToStringByPosition(ho.HalfBathCount, 2552);
                if (!string.IsNullOrEmpty(ho.FullBathCount))
                    WriteToStringByPosition(ho.FullBathCount, 2553);
                if (!string.IsNullOrEmpty(ho.FireAlarm) && ho.FireAlarm.Contains("Local"))
                    WriteToStringByPosition("X", 2638);
                if (!string.IsNullOrEmpty(ho.BurglarAlarm) && ho.BurglarAlarm.Contains("Local"))
                    WriteToStringByPosition("X", 2639);
                // The expiry date is shortened to the same eight-character form as the other dates
                // and needs at least ten characters.
                if (!string.IsNullOrEmpty(ho.PropertyCurrentPolicyExpDate))
                    WriteToStringByPosition((ho.PropertyCurrentPolicyExpDate.Substring(0, 6) + ho.PropertyCurrentPolicyExpDate.Substring(8, 2)), 2650);
                // At most one oil tank position is marked: the first match in the order inside,
                // outside above, outside under.
                if (! string.IsNullOrEmpty(ho.PrimaryHeatSource))
                {
                    if (ho.PrimaryHeatSource.Contains("inside"))
                        WriteToStringByPosition("X", 3466);
                    else if (ho.PrimaryHeatSource.Contains("outside above"))
                            WriteToStringByPosition("X", 3468);
                    else if (ho.PrimaryHeatSource.Contains("outside under"))
                            WriteToStringByPosition("X", 3469);
                }
                if (ho.PoolDivingboardSlide)
                    WriteToStringByPosition("X", 3470);

                              
                //            Write File       
                CreateTextFile(output, fileName);

                //            Read file back in
                System.IO.StreamReader objReader;
                objReader = new System.IO.StreamReader(fileName);
                string inString;
                inString = objReader.ReadToEnd();
                objReader.Close();

                Logging.writeLog("Finished Export for Client " + client.NameFirst + " " + client.NameLast + " to file " + fileName, siteName);
                MessageBox.Show("Client " + client.NameFirst + " " + client.NameLast + " was Exported to a File " + fileName, "Client Exported");
            }
            catch (Exception Ex)
            {
                // Any failure during export, including null record fields, ends here. It is
                // logged, but the user sees no message.
                Logging.writeLog("Error exporting file:  " + Ex.Message, siteName);
            }
        }

       

        /// <summary>
        /// Inverse of GetMaritalStatus for the five display values. Anything else writes an empty
        /// string, which leaves the slot blank.
        /// </summary>
        private static string SetMaritalStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "";
                case "Married":
                    return "M";
                case "Single":
                    return "S";
                case "Divorced":
                    return "D";
                case "Separated":
                    return "P";
                case "Widowed":
                    return "W";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Sums the numbers after the comma in every entry containing "Porch". For "Porch - Open
        /// ,120sf" and "Porch - Open ,80sf", if CF.GetNumbersOnly yields 120 and 80, the result is
        /// "200". An entry without a comma or a number throws inside the loop, is skipped and adds
        /// nothing.
        /// </summary>
        private static string SetPorchSquareFeet(string[] PorchDeckPatio)
        {
            int porchSquareFeet = 0;
            porchList.Clear();
            foreach (string l in PorchDeckPatio)
            {
                if (l.Contains("Porch"))
                    porchList.Add(l);
            }
            foreach (string p in porchList)
            {
                try
                {
                    string[] p1 = p.Split(',');
                    porchSquareFeet += Convert.ToInt32(CF.GetNumbersOnly(p1[1]));
                }
                catch { }
            }
                return (porchSquareFeet.ToString());
        }

            /// <summary>
            /// Totals entries containing "Deck" the same way SetPorchSquareFeet totals porch
            /// entries. With no deck entries the result is "0", which the caller treats as nothing
            /// to write.
            /// </summary>
            private static string SetDeckSquareFeet(string[] PorchDeckPatio)
            {
            int deckSquareFeet = 0;
            deckList.Clear();
            foreach (string l in PorchDeckPatio)
            {
                if (l.Contains("Deck"))
                    deckList.Add(l);
            }
            foreach (string p in deckList)
            {
                try
                {
                    string[] p1 = p.Split(',');
                    deckSquareFeet += Convert.ToInt32(CF.GetNumbersOnly(p1[1]));
                }
                catch { }
            }
            return (deckSquareFeet.ToString());
        }
        /// <summary>
        /// Copies data into output one character per slot. pos is the zero-based offset the import
        /// reads, so pos 13 writes starting at index 13. Empty data writes nothing, and null data
        /// throws.
        /// </summary>
        private static void WriteToStringByPosition(string data, int pos)
        {
            // Writing does not stop at a field width, so callers clip values that could overrun. A
            // position plus length beyond 3500 throws IndexOutOfRangeException.
            int j = 0;
            for (int i = pos; i < (pos + data.Length); i++)
            {
                output[i] = data.Substring(j, 1);
                j++;
            }
        }

        /// <summary>
        /// Writes the 3500 slots back to back with no separators or line break. Each slot holds one
        /// character, so the file is 3500 characters long and its offsets match the import. An
        /// existing file at the path is overwritten.
        /// </summary>
        private static void CreateTextFile(string[] data, string FileName)
        {
           StreamWriter objWriter = new StreamWriter(FileName);

            for (int i = 0; i < 3500; i++)
            {
                objWriter.Write(data[i]);
            }
            objWriter.Close();
        }
        /// <summary>
        /// Holds the name parts from the last GetClientName call. Because it is static, it keeps
        /// the previous result between calls.
        /// </summary>
        public static string[] splitData { get; set; }                    //For parsing out first, middle, last name
    }
} 
