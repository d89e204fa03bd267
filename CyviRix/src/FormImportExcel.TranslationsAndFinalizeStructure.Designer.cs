using System.Linq;

namespace CyviRix
{
    partial class FormImportExcel
    {
        #region Methods

        private string GetRoofMaterial(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            switch (Submitted.ToUpper().Trim())
            {

                case "BG":
                case "BUILT-UP/TAR & GRAVEL":
                    return "Tar and Gravel";

                case "CL":
                case "C":
                case "BARREL TILE":
                    return "Barrel Tile";

                case "FLAT":
                case "FLAT TILE":
                    return "Flat Tile";

                case "CLAY":
                case "TILE":
                case "TL":
                    return "Tile";

                case "CR":
                case "CONCRETE":
                case "TILE-CONCRETE":
                    return "Tile-Concrete";

                case "MT":
                case "METAL":
                    return "Metal";

                case "OT":
                case "OTHER":
                    return "Other";

                case "WS":
                case "WOOD SHINGLES INCLUDING SNAKES":
                case "WOOD SHINGLES INCLUDING SHAKES":
                case "WOOD SHINGLES":
                case "WOOD SHINGLE":
                case "WOOD SHAKES":
                case "WOOD SHAKE":
                    return "Wood Shingle";

                case "CS":
                case "AF":
                case "SA":
                case "SHINGLE":
                case "SHINGLES":
                case "ASPHALT SHINGLE":
                case "ASPHALT SHINGLES":
                case "ASPHALT/FIBERGLASS/COMPOSITION SHINGLE":
                case "COMPOSITE SHINGLE":
                case "COMPOSITE SHINGLES":
                    return "Composite Shingle";
                
                case "FS":
                case "ARCHITECTURAL SHINGLE":
                case "ARCHITECTURAL SHINGLES":
                    return "Architectural Shingles";

                case "RUBBER":
                    return "Rubber";

                case "ROLLED":
                case "ROLLED ROOFING":
                case "ROLLED PAPER":
                case "ROLLED TAR PAPER":
                case "ASPHALT ROLLED":
                case "ASPHALT ROLLED ROOFING":
                    return "Rolled Roofing";

                case "POURED CONCRETE":
                    return "Poured Concrete";
                
                case "SUPERIOR CONSTRUCTION W/POURED CONCRETE":
                    return "Superior Construction w/Poured Concrete";
            }
            Logging.writeLog("ERROR - The following ROOF MATERIAL was not recognized in translation - " + Submitted, logFileName);
            return Submitted;
        }

        private string GetScreenedCoverage(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            double s = Submitted.GetNumbersAndDecimalOnly().ConvertStringToDouble();
            if (s > 40000)
                return "$50,000";
            else if (s > 30000)
                return "$40,000";
            else if (s > 25000)
                return "$30,000";
            else if (s > 20000)
                return "$25,000";
            else if (s > 15000)
                return "$20,000";
            else if (s > 10000)
                return "$15,000";
            else if (s > 0)
                return "$10,000";
            else if (s == 0 && Submitted.Contains("0"))
                return "$0";

            Logging.writeLog("ERROR - The following SCREENED COVERAGE was not recognized in translation - " + Submitted, logFileName);
            return Submitted;
        }

        private string GetPool(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            switch (Submitted.ToUpper().Trim())
            {
                case "N":
                case "NO":
                case "NONE":
                case "0":
                    return "None";

                case "Y":
                case "YES":
                case "POOL":
                case "1":
                    return "Inground - 300 - 600 sq. ft.";

                case "2":
                case "LARGE":
                    return "Inground - large > 600 sq. ft.";

                case "3":
                case "ABOVE GROUND":
                    return "Above Ground";

                case "4":
                    return "Inground - 300 - 600 sq. ft. - Detached";

                case "5":
                    return "Inground - large > 600 sq. ft. - Detached";

                case "6":
                    return "Above Ground - Detached";
            }
            Logging.writeLog("ERROR - The following POOL was not recognized in translation - " + Submitted, logFileName);
            return Submitted;
        }

        private string GetPercentForBCD(string percentText)
        {
            if (string.IsNullOrWhiteSpace(percentText))
                return "";

            double d = percentText.GetNumbersAndDecimalOnly().ConvertStringToDouble();
            if (!percentText.StartsWith("0."))
                d = d / 100;

            if (d != 0)
                return string.Format("{0:P0}", d);
            else if (percentText.Contains("0"))
                return "0% - Excluded";

            Logging.writeLog("ERROR - The following COVERAGE B/C/D PERCENT was not recognized in translation - " + percentText, logFileName);
            return "";
        }

        private string GetCoverageE(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            double s = Submitted.GetNumbersAndDecimalOnly().ConvertStringToDouble();
            if (s > 500000)
                return "$1,000,000";
            else if (s > 400000)
                return "$500,000";
            else if (s > 300000)
                return "$400,000";
            else if (s > 200000)
                return "$300,000";
            else if (s > 100000)
                return "$200,000";
            else if (s > 0)
                return "$100,000";
            else if (s == 0 && Submitted.Contains("0"))
                return "$0";

            Logging.writeLog("ERROR - The following COVERAGE E was not recognized in translation - " + Submitted, logFileName);
            return Submitted;
        }

        private string GetCoverageF(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            double s = Submitted.GetNumbersAndDecimalOnly().ConvertStringToDouble();
            if (s > 4000)
                return "$5,000";
            else if (s > 3000)
                return "$4,000";
            else if (s > 2000)
                return "$3,000";
            else if (s > 1000)
                return "$2,000";
            else if (s > 0)
                return "$1,000";
            else if (s == 0 && Submitted.Contains("0"))
                return "$0";

            Logging.writeLog("ERROR - The following COVERAGE F was not recognized in translation - " + Submitted, logFileName);
            return Submitted;
        }

        private string GetPriorLiabilityLimit(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            double s;
            switch (Submitted.ToUpper().Trim())
            {
                case "FIRST TIME HOME BUYER":
                    return "First Time Home Buyer";

                case "NO PRIOR LIABILITY LIMIT":
                    return "No Prior Liability Limit";

                default:
                    s = Submitted.GetNumbersAndDecimalOnly().ConvertStringToDouble();
                    if (s > 400000)
                        return "$500,000";
                    break;
            }

            if (s > 300000)
                return "$400,000";
            else if (s > 200000)
                return "$300,000";
            else if (s > 100000)
                return "$200,000";
            else if (s > 0)
                return "$100,000";
            else if (s == 0 && Submitted.Contains("0"))
                return "No Prior Liability Limit";

            Logging.writeLog("ERROR - The following PRIOR LIABILITY LIMIT was not recognized in translation - " + Submitted, logFileName);
            return Submitted;
        }

        private string GetBurglarAlarm(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            switch (Submitted.ToUpper().Trim())
            {
                case "N":
                case "NO":
                case "NONE":
                case "NULL":
                case "0":
                    return "None";

                case "LOCAL":
                case "LOCAL BURGLAR ALARM":
                    return "Local Burglar Alarm";

                case "C":
                case "CENTRAL":
                case "STATION":
                case "CENTRAL STATION":
                case "REP TO CENTRAL STATION":
                    return "Rep to Central Station";
            }
            return "None";
        }

        private string GetFireAlarm(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            switch (Submitted.ToUpper().Trim())
            {
                case "N":
                case "NO":
                case "NONE":
                case "NULL":
                case "0":
                    return "None";

                case "SMOKE ALARM":
                    return "Smoke Alarm";

                case "LOCAL":
                case "LOCAL FIRE ALARM":
                    return "Local Fire Alarm";

                case "C":
                case "CENTRAL STATION":
                case "CENTRAL":
                case "REP TO CENTRAL STATION":
                    return "Rep to Central Station";
            }
            return "Smoke Alarm";
        }

        private string GetDistanceToFireStation(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            if (Submitted.IsNumeric())
            {
                if (Submitted.ConvertStringToDouble() > 5)
                    return "More than 5 Miles";
                return "Within 5 Miles";
            }

            switch (Submitted.ToUpper().Trim())
            {
                case "WITHIN 5 MILES":
                case "LESS THAN 5 MILES":
                    return "Within 5 Miles";

                case "MORE THAN 5 MILES":
                case "GREATER THAN 5 MILES":
                    return "More than 5 Miles";
            }
            Logging.writeLog("ERROR - The following DISTANCE TO FIRE STATION was not recognized in translation - " + Submitted, logFileName);
            return Submitted;
        }

        private string GetDistanceToHydrant(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            if (Submitted.IsNumeric())
            {
                if (Submitted.ConvertStringToDouble() > 1000)
                    return "More than 1000 Feet";
                return "Within 1000 Feet";
            }

            switch (Submitted.ToUpper().Trim())
            {
                case "WITHIN 1000 FEET":
                case "LESS THAN 1000 FEET":
                    return "Within 1000 Feet";

                case "MORE THAN 1000 FEET":
                case "GREATER THAN 1000 FEET":
                    return "More than 1000 Feet";
            }

            Logging.writeLog("ERROR - The following DISTANCE TO FIRE HYDRANT was not recognized in translation - " + Submitted, logFileName);
            return Submitted;
        }

        private string GetSprinklers(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            switch (Submitted.ToUpper().Trim())
            {
                case "N":
                case "NULL":
                case "NONE":
                case "NO":
                case "0":
                    return "None";

                case "A":
                case "PARTIAL":
                    return "Partial";

                case "B":
                case "FULL":
                    return "Full";
            }
            Logging.writeLog("ERROR - The following SPRINKLER SYSTEM was not recognized in translation - " + Submitted, logFileName);
            return Submitted;
        }

        private string GetGatedCommunity(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            switch (Submitted.ToUpper().Trim())
            {
                case "N":
                case "NO":
                case "NONE":
                case "NULL":
                case "0":
                    return "No";

                case "1":
                case "SINGLE ENTRY":
                case "SINGLEENTRY":
                    return "Single Entry";

                case "2":
                case "25HRSECURITY":
                case "24 HR SECURITY":
                    return "24 hr Security";

                case "3":
                case "24 HR MANNED GATE":
                case "GATE":
                    return "24 hr Manned Gate";

                case "4":
                case "PASSKEY GATE":
                case "PASSKEY":
                    return "Passkey Gate";
            }
            Logging.writeLog("ERROR - The following GATED COMMUNITY was not recognized in translation - " + Submitted, logFileName);
            return Submitted;
        }

        private string GetBusinessOnPremises(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            switch (Submitted.ToUpper().Trim())
            {
                case "0":
                case "NO":
                case "N":
                case "NONE":
                case "NULL":
                    return "No";

                case "1":
                case "Y":
                case "YES":
                case "BUSINESS":
                    return "Business";
                case "DAYCYARE":
                    return "Daycare";
            }
            Logging.writeLog("ERROR - The following BUSINESS ON PREMISES was not recognized in translation - " + Submitted, logFileName);
            return Submitted;
        }

        private string GetRoofCovering(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
            {
                missigWindMits = true;
                return "";
            }

            switch (Submitted.ToUpper().Trim())
            {
                case "A": return "";
                case "B": return "";
                case "R":
                case "REINFORCED CONCRETE ROOF DECK":
                case "REINF CONCRETE ROOF DECK":
                    return "Reinf Concrete Roof Deck";

                case "-":
                case "U":
                case "UNKNOWN":
                    return "Unknown";

                case "N":
                case "NON-FBC EQUIVALENT":
                case "NON-FBC EQUIVALENT (LEVEL A)":
                case "NON-FBC":
                    return "Non-FBC";

                case "F":
                case "FBC":
                case "FBC EQUIVALENT":
                case "FBC EQUIVALENT (LEVEL B)":
                case "MEETS FBC 2001":
                    return "Meets FBC 2001";

                case "MEETS FBC 1994":
                    return "Meets FBC 1994";
            }
            Logging.writeLog("ERROR - The following ROOF COVERING was not recognized in translation - " + Submitted, logFileName);
            missigWindMits = true;
            return Submitted;
        }

        private string GetRoofDeckAttachment(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
            {
                missigWindMits = true;
                return "";
            }

            switch (Submitted.ToUpper().Trim())
            {
                case "-":
                case "U":
                case "UNKNOWN":
                    return "Unknown";

                case "A":
                case "LEVEL A":
                    return "Level A";

                case "B":
                case "LEVEL B":
                    return "Level B";

                case "C":
                case "LEVEL C":
                    return "Level C";

                case "R":
                case "REINFORCED CONCRETE ROOF DECK":
                case "REINF CONCRETE ROOF DECK":
                    return "Reinforced Concrete Roof Deck";

                case "M":
                case "METAL":
                case "METAL DECK":
                case "METAL DECK - TYPE II OR III":
                    return "Metal Deck - Type II or III";

                case "W":
                case "WOOD":
                case "WOOD DECK":
                case "WOOD DECK - TYPE II ONLY":
                    return "Wood Deck - Type II only";
            }
            Logging.writeLog("ERROR - The following ROOF DECK ATTACHMENT was not recognized in translation - " + Submitted, logFileName);
            missigWindMits = true;
            return Submitted;
        }

        private string GetRoofWallConnection(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
            {
                missigWindMits = true;
                return "";
            }

            switch (Submitted.ToUpper().Trim())
            {
                case "U":
                case "UNKNOWN":
                    return "Unknown";

                case "T":
                case "TOE NAIL":
                case "TOE NAILS":
                    return "Toe Nails";

                case "D":
                case "DOUBLE WRAP":
                case "DOUBLE WRAPS":
                    return "Double Wraps";

                case "R":
                case "STRUCTURAL":
                    return "Structural";

                case "C":
                case "CLIPS":
                    return "Clips";

                case "S":
                case "SING WRAP":
                case "SINGLE WRAPS":
                    return "Single Wraps";

                case "N/A":
                case "NOT APPLICABLE":
                    return "N/A";
            }
            Logging.writeLog("ERROR - The following ROOF WALL CONNECTION was not recognized in translation - " + Submitted, logFileName);
            missigWindMits = true;
            return Submitted;
        }

        private string GetSecondaryWaterResistance(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            switch (Submitted.ToUpper().Trim())
            {
                case "0":
                case "NO":
                case "N":
                case "NULL":
                    return "No";

                case "1":
                case "YES":
                case "Y":
                    return "Yes";

                case "2":
                case "UNKNOWN":
                    return "";
            }
            Logging.writeLog("ERROR - The following SECONDARY WATER RESISTANCE was not recognized in translation - " + Submitted, logFileName);
            return Submitted;
        }

        private string GetOpeningProtection(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
            {
                missigWindMits = true;
                return "";
            }

            switch (Submitted.ToUpper().Trim())
            {
                case "0":
                case "N":
                case "NONE":
                case "NULL":
                case "U":
                case "UNKNOWN":
                case "ORDIANRY NON IMPACT":
                case "UNKNOWN OR NONE":
                    return "Unknown or None";

                case "CLASS C":
                case "CLASS B":
                case "C":
                case "C1":
                case "C2":
                case "C3":
                case "B":
                case "B1":
                case "B2":
                case "B3":
                case "BASIC":
                    return "Basic";

                case "CLASS A":
                case "A":
                case "A1":
                case "A2":
                case "HURRICANE IMPACT":
                case "HURRICANE PROTECTION":
                    return "Hurricane Protection";

                case "A3": return "A3";
                case "ALL OPENINGS PROTECTED": return "All Openings protected";
                case "ONLY WINDOWS PROTECTED": return "Only Windows protected";
            }
            Logging.writeLog("ERROR - The following OPENING PROTECTION was not recognized in translation - " + Submitted, logFileName);
            missigWindMits = true;
            return Submitted;
        }

        private string GetTerrain(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            switch (Submitted.ToUpper().Trim())
            {
                case "B":
                case "EXPOSURE B":
                    return "Exposure B";

                case "C":
                case "EXPOSURE C":
                case "HVHZ":
                    return "Exposure C";
            }
            Logging.writeLog("ERROR - The following TERRAIN was not recognized in translation - " + Submitted, logFileName);
            return Submitted;
        }

        private string GetWindSpeedDesign(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            switch (Submitted.GetNumbersOnly())
            {
                case "100": return "100";
                case "110": return "110";
                case "120": return "120";
            }
            if (Submitted.Trim() == "-")
                return "";
            Logging.writeLog("ERROR - The following WIND SPEED DESIGN was not recognized in translation - " + Submitted, logFileName);
            return Submitted;
        }

        private bool GetPPRC(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return false;

            if (GetYesNoFromString(Submitted) == "Yes" || Submitted.ToUpper().Trim() == "REPLACEMENT COST VALUE" || Submitted.ToUpper().Trim() == "FUNCTIONAL")
                return true;

            return false;
        }

        private string GetLawAndOrdinance(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            switch (Submitted.ToUpper().Trim())
            {
                case "NULL":
                case "0":
                case "N":
                case "NO":
                case "NONE":
                    return "";

                case "0.1":
                case "10":
                case "10%":
                case "Y":
                case "YES":
                case "1":
                    return "10%";

                case "0.25":
                case "25":
                case "25%":
                case "2":
                    return "25%";

                case "0.50":
                case "0.5":
                case "50":
                case "50%":
                case "3":
                    return "50%";
            }
            Logging.writeLog("ERROR - The following ORDINANCE AND LAW was not recognized in translation - " + Submitted, logFileName);
            return Submitted;
        }

        private string GetMoldEndorsement(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            double s = Submitted.GetNumbersAndDecimalOnly().ConvertStringToDouble();
            if (s > 25000)
                return "$50,000";
            else if (s > 10000)
                return "$25,000";
            else if (s > 0)
                return "$10,000";
            else if (s == 0 && Submitted.Contains("0"))
                return "$0";

            Logging.writeLog("ERROR - The following MOLD COVERAGE was not recognized in translation - " + Submitted, logFileName);
            return Submitted;
        }

        private string GetLossAssessment(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            double s = Submitted.GetNumbersAndDecimalOnly().ConvertStringToDouble();
            if (s > 20000)
                return "$25,000";
            else if (s > 15000)
                return "$20,000";
            else if (s > 10000)
                return "$15,000";
            else if (s > 5000)
                return "$10,000";
            else if (s > 4000)
                return "$5,000";
            else if (s > 3000)
                return "$4,000";
            else if (s > 2000)
                return "$3,000";
            else if (s > 1000)
                return "$2,000";
            else if (s > 0)
                return "$1,000";
            else if (s == 0 && Submitted.Contains("0"))
                return "$0";

            Logging.writeLog("ERROR - The following LOSS ASSESSMENT was not recognized in translation - " + Submitted, logFileName);
            return Submitted;
        }

        private HomeDetails GetHomeDetails(string USPSAddress)
        {
            HomeDetails HomeDetails = new HomeDetails();

            try
            {
                string startHere, endHere;
                int startIndex, endIndex, length;

                // see if we got an error
                string descriptionStart = @"<Description>";
                string descriptionEnd = @"</Description>";
                int startDescription = USPSAddress.IndexOf(descriptionStart) + descriptionStart.Length;
                int endDescription = USPSAddress.IndexOf(descriptionEnd);
                if ((startDescription != -1) && (endDescription != -1))
                {
                    int lengthDescription = endDescription - startDescription;
                    HomeDetails.Error = true;
                    if (lengthDescription > 0)
                        HomeDetails.ErrorMessage = USPSAddress.Substring(startDescription, lengthDescription);
                    else
                        HomeDetails.ErrorMessage = "Error Verifying Address";
                    return HomeDetails;
                }

                //parse Address2
                startHere = @"<Address2>";
                endHere = @"</Address2>";
                startIndex = USPSAddress.IndexOf(startHere) + startHere.Length;
                endIndex = USPSAddress.IndexOf(endHere);
                length = endIndex - startIndex;
                string line1 = USPSAddress.Substring(startIndex, length);
                if (!string.IsNullOrEmpty(line1))
                {
                    HomeDetails.Address = line1.Replace(" PH ", " #").Replace(" APT ", " #").Replace(" UNIT ", " #").Replace("STE ", " #");
                    int f = HomeDetails.Address.IndexOf("#");
                    if (f > 5)
                    {
                        HomeDetails.Address2 = HomeDetails.Address.Substring(f + 1);
                        HomeDetails.Address = HomeDetails.Address.Substring(0, f);
                    }
                }

                //parse City
                startHere = @"<City>";
                endHere = @"</City>";
                startIndex = USPSAddress.IndexOf(startHere) + startHere.Length;
                endIndex = USPSAddress.IndexOf(endHere);
                length = endIndex - startIndex;
                HomeDetails.City = USPSAddress.Substring(startIndex, length);

                //parse State
                startHere = @"<State>";
                endHere = @"</State>";
                startIndex = USPSAddress.IndexOf(startHere) + startHere.Length;
                endIndex = USPSAddress.IndexOf(endHere);
                length = endIndex - startIndex;
                HomeDetails.State = USPSAddress.Substring(startIndex, length);

                //parse Zip
                startHere = @"<Zip5>";
                endHere = @"</Zip5>";
                startIndex = USPSAddress.IndexOf(startHere) + startHere.Length;
                endIndex = USPSAddress.IndexOf(endHere);
                length = endIndex - startIndex;
                HomeDetails.Zip = USPSAddress.Substring(startIndex, length);
            }
            catch { }

            return HomeDetails;
        }

        private void FinalizeAddress(HO ho)
        {
            if (string.IsNullOrWhiteSpace(ho.County) && ho.Zip.Length >= 5)
                ho.County = QRFrontDoor.QRFrontDoorClient.GetCountyByZip(ho.Zip.Substring(0, 5)).FirstOrDefault().FirstLetterUpperCase();

            if (ho.County == "Desoto")
                ho.County = "De Soto";

            if (string.IsNullOrWhiteSpace(ho.State))
                ho.State = QRGlobals.agency.PrimaryQuotingState;
        }

        private void FinalizeStructure(HO ho, int rowIndex)
        {
            if (string.IsNullOrWhiteSpace(ho.MonthsOwnerOccupied))
            {
                switch (ho.UsageType)
                {
                    case "Rental":
                    case "Primary":
                        ho.MonthsOwnerOccupied = "9 months or more";
                        break;

                    case "Vacant":
                        ho.MonthsOwnerOccupied = "0 - 3 months";
                        break;

                    case "Seasonal":
                    case "Secondary":
                        ho.MonthsOwnerOccupied = "4 - 8 months";
                        break;
                }
            }


            //construction
            if (indexWallConstructionType > -1)
            { 
                if (indexWallConstruction == -1)
                    SetConstructionByTypeOnly(ho, GetCellStringFromCoordinates(rowIndex,indexWallConstructionType));
                else
                    SetConstruction(ho, GetCellStringFromCoordinates(rowIndex, indexWallConstructionType),
                        GetCellStringFromCoordinates(rowIndex, indexWallConstruction));
            }
            else if (indexWallConstruction > -1)
            {
                SetConstructionWithoutType(ho, GetCellStringFromCoordinates(rowIndex, indexWallConstruction));
            }
            
            if (ho.ConstructionType == "Mixed Masonry-Frame")
            {
                if (indexConstructionPercent > -1)
                    ho.Construction = GetCellStringFromCoordinates(rowIndex, indexConstructionPercent);
                else
                    ho.Construction = GetCellStringFromCoordinates(rowIndex, indexWallConstructionType);

                ho.FrameConstruction = GetCellStringFromCoordinates(rowIndex, indexFrameConstruction);
                ho.MasonryConstruction = GetCellStringFromCoordinates(rowIndex, indexMasonryConstruction);
                
            }

            //structure type
            switch (ho.StructureType)
            {
                case "Dwelling":
                    if (ho.FormType.ToUpper().Contains("HO-6"))
                    {
                        ho.StructureType = "Condo";
                        goto case "Condo";
                    }
                    else if (ho.FormType.Contains("Mobile Home"))
                    {
                        ho.StructureType = "Mobile Home";
                        goto case "Mobile Home";
                    }
                    else
                    {
                        ho.StructureType = "Single Family";
                        goto case "Single Family";
                    }


                case "Duplex":
                    if (string.IsNullOrWhiteSpace(ho.Families))
                        ho.Families = "2";

                    if (string.IsNullOrWhiteSpace(ho.FoundationType))
                        ho.FoundationType = "Slab";
                    break;
                case "Triplex":
                    if (string.IsNullOrWhiteSpace(ho.Families))
                        ho.Families = "3";

                    if (string.IsNullOrWhiteSpace(ho.FoundationType))
                        ho.FoundationType = "Slab";
                    break;
                case "Quadplex":
                    if (string.IsNullOrWhiteSpace(ho.Families))
                        ho.Families = "4";

                    if (string.IsNullOrWhiteSpace(ho.FoundationType))
                        ho.FoundationType = "Slab";
                    break;
                case "Apartment":
                case "Rowhouse(Center Unit)":
                case "Rowhouse(End Unit)":
                case "Townhouse (Center Unit)":
                case "Townhouse (End Unit)":
                    if (string.IsNullOrWhiteSpace(ho.Families))
                        ho.Families = "1";

                    if (string.IsNullOrWhiteSpace(ho.Pool))
                        ho.Pool = "None";

                    if (string.IsNullOrWhiteSpace(ho.FoundationType))
                        ho.FoundationType = "Slab";
                    break;
                case "Condo":
                    if (string.IsNullOrWhiteSpace(ho.Families))
                        ho.Families = "1";

                    if (string.IsNullOrWhiteSpace(ho.Pool))
                        ho.Pool = "None";

                    if (string.IsNullOrWhiteSpace(ho.FoundationType))
                        ho.FoundationType = "Slab";
                    break;
                case "Mobile Home":
                    if (!ho.FormType.Contains("Mobile Home"))
                    {
                        ho.StructureType = "Single Family";
                        goto case "Single Family";
                    }
                    else
                    {
                        if (string.IsNullOrWhiteSpace(ho.Families))
                            ho.Families = "1";

                        if (string.IsNullOrWhiteSpace(ho.ConstructionType))
                            ho.ConstructionType = "Frame";

                        if (string.IsNullOrWhiteSpace(ho.Construction))
                            ho.Construction = "Vinyl Siding";

                        if (string.IsNullOrEmpty(ho.Stories))
                            ho.Stories = "1";
                    }
                    break;
                case "Single Family":
                    if (ho.FormType.Contains("Mobile Home"))
                    {
                        ho.StructureType = "Mobile Home";
                        goto case "Mobile Home";
                    }
                    else
                    {
                        if (string.IsNullOrWhiteSpace(ho.Families))
                            ho.Families = "1";

                        if (string.IsNullOrWhiteSpace(ho.FoundationType))
                            ho.FoundationType = "Slab";
                    }
                    break;
            }

            // update roof year
            if (string.IsNullOrWhiteSpace(ho.UpdateRoofYear))
                ho.UpdateRoofYear = ho.YearBuilt;

            // no fence with no pool
            if (string.IsNullOrWhiteSpace(ho.Pool) || ho.Pool == "None")
                ho.PoolFence = false;

            //form type
            if (string.IsNullOrWhiteSpace(ho.FormType))
            {
                if (ho.StructureType == "Condo")
                    ho.FormType = "HO-6: Condo Owners Policy";
                else if (ho.StructureType == "Mobile Home")
                    ho.FormType = "MHO: Mobile Home Owners Policy";
                else
                    ho.FormType = "HO-3: Home Owners Policy";
            }
        }

        private void FinalizeFormTypeStandardsIfEmpty(HO ho)
        {
            switch (ho.FormType)
            {
                case "HO-3: Home Owners Policy":
                    if (string.IsNullOrWhiteSpace(ho.StructureType))
                        ho.StructureType = "Single Family";
                    if (string.IsNullOrWhiteSpace(ho.UsageType))
                        ho.UsageType = "Primary";
                    if (string.IsNullOrWhiteSpace(ho.MonthsOwnerOccupied))
                        ho.MonthsOwnerOccupied = "9 months or more";
                    break;

                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    break;

                case "HO-6: Condo Owners Policy":
                    if (string.IsNullOrWhiteSpace(ho.StructureType))
                        ho.StructureType = "Condo";
                    break;

                case "DP-3 Dwelling Fire/Renters":
                    break;

                case "MHO: Mobile Home Owners Policy":
                case "MDP: Mobile Home Dwelling Fire/Renters":
                    if (string.IsNullOrWhiteSpace(ho.StructureType))
                        ho.StructureType = "Mobile Home";
                    break;

                case "HW2":
                case "HW-2":
                    ho.FormType = "HO-3: Home Owners Policy";
                    ho.AllOtherPerilsDeductible = "Excluded";
                    goto case "HO-3: Home Owners Policy";

                case "HW4":
                case "HW-4":
                    ho.FormType = "HO-4: Renters Policy. (Renting property and just insuring contents.)";
                    ho.AllOtherPerilsDeductible = "Excluded";
                    FinalizeFormTypeStandardsIfEmpty(ho);
                    goto case "HO-4: Renters Policy. (Renting property and just insuring contents.)";

                case "DW2":
                case "DW-2":
                    ho.FormType = "DP-3 Dwelling Fire/Renters";
                    ho.HurricaneDeductible = "Excluded";
                    FinalizeFormTypeStandardsIfEmpty(ho);
                    goto case "DP-3 Dwelling Fire/Renters";

                case "HW6":
                case "HW-6":
                    ho.FormType = "HO-6: Condo Owners Policy";
                    ho.AllOtherPerilsDeductible = "Excluded";
                    FinalizeFormTypeStandardsIfEmpty(ho);
                    goto case "HO-6: Condo Owners Policy";
            }
        }
        
        private void SetConstructionByTypeOnly(HO ho, string constructionType)
        {
            if (string.IsNullOrWhiteSpace(constructionType))
            {
                ho.ConstructionType = "";
                ho.Construction = "";
                return;
            }

            switch (constructionType.ToUpper().Trim())
            {
                case "MASONRY":
                case "MANSORY":
                case "MASONRY NON-COMBUSTIBLE":
                case "NON-COMBUSTIBLE":
                case "M":
                    ho.ConstructionType = "Masonry";
                    ho.Construction = "Concrete Block - Stucco";
                    return;

                case "F":
                case "FRAME":
                    ho.ConstructionType = "Frame";
                    ho.Construction = "Frame";
                    return;

                case "S":
                case "SUPERIOR":
                    ho.ConstructionType = "Masonry";
                    ho.Construction = "Superior";
                    return;

                case "MV":
                case "MASONRY VENEER":
                    ho.ConstructionType = "Frame";
                    ho.Construction = "Masonry Veneer";
                    return;

                case "MOBILEHOME":
                    ho.StructureType = "Mobile Home";
                    ho.ConstructionType = "Frame";
                    ho.Construction = "Vinyl Siding";
                    return;

                case "MIXED MASONRY-FRAME":
                    ho.ConstructionType = "Mixed Masonry-Frame";
                    return;
            }

            ho.ConstructionType = constructionType;
            Logging.writeLog("ERROR - The following WALL CONSTRUCTION BY TYPE ONLY was not recognized in translation - " + constructionType, logFileName);
        }

        #endregion Methods
    }
}
