/*
 * Splits a one-line street address into number, directions, name and type, turning directions and
 * street types into short uppercase abbreviations through two static lookup methods, and rebuilds
 * the line on demand. The string constructor does all the parsing: the first space-separated token
 * becomes the number, a direction at either end is taken off, the last remaining token goes
 * through the street type lookup, and what lies between becomes the name. FullLine joins the five
 * parts back together, so an address parsed and read back comes out with abbreviated direction and
 * type. The properties have public setters, so callers can also fill them directly after using the
 * parameterless constructor.
 */
using System;

namespace CyviRix
{
    public sealed class StreetAddress
    {
        /// <summary>
        /// Whatever comes before the first space in the input, taken as it is, with no check that
        /// it is numeric.
        /// </summary>
        public string StreetNumber { get; set; }
        /// <summary>
        /// Set from ParseStreetDirection, so after parsing it is one of the eight abbreviations or
        /// an empty string; it stays null when the input had a single token.
        /// </summary>
        public string PreStreetDirection { get; set; }
        public string StreetName { get; set; }
        /// <summary>
        /// After parsing this holds the abbreviation ParseStreetType returns, or the raw token when
        /// the lookup has no match.
        /// </summary>
        public string StreetType { get; set; }
        public string PostStreetDirection { get; set; }
        /// <summary>
        /// Joins all five parts with single spaces. Null parts count as empty, each double space
        /// left by an empty part is collapsed, and Trim removes spaces at either end; e.g. number
        /// 123, name Main and type ST with both directions empty give "123  Main ST " before the
        /// replace and "123 Main ST" after it.
        /// </summary>
        public string FullLine { get => (StreetNumber + " " + PreStreetDirection + " " + StreetName + " " + StreetType + " " + PostStreetDirection).Replace("  ", " ").Trim(); }

        /// <summary>
        /// Maps a compass direction, given as an abbreviation or a full word in any letter case and
        /// with surrounding spaces, to its one- or two-letter abbreviation; " northeast " becomes
        /// "NE". Null, blank and unrecognized text give an empty string, which the constructor
        /// reads as meaning no direction is present.
        /// </summary>
        public static string ParseStreetDirection(string StreetDirection)
        {
            if (String.IsNullOrWhiteSpace(StreetDirection))
                return "";

            // Each case label is compared with the trimmed, uppercased copy, so "north " and
            // "NORTH" both match the same branch.
            switch (StreetDirection.ToUpper().Trim())
            {
                case "N":
                case "NORTH":
                    return "N";
                case "NE":
                case "NORTHEAST":
                    return "NE";
                case "NW":
                case "NORTHWEST":
                    return "NW";
                case "S":
                case "SOUTH":
                    return "S";
                case "SE":
                case "SOUTHEAST":
                    return "SE";
                case "SW":
                case "SOUTHWEST":
                    return "SW";
                case "E":
                case "EAST":
                    return "E";
                case "W":
                case "WEST":
                    return "W";
                // Any other word, such as "Main", lands here, so a caller can tell a direction
                // from a non-direction by testing for an empty result.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Normalizes a street suffix by uppercasing and trimming it and looking it up in a table
        /// of full words, abbreviations and spelling variants, where each group returns one
        /// abbreviation; "Avenue", "av" and "AVN" all give "AVE". Null or blank input gives an
        /// empty string.
        /// </summary>
        public static string ParseStreetType(string StreetType)
        {

            if (String.IsNullOrWhiteSpace(StreetType))
                return "";

            // Matching uses the trimmed, uppercased copy, but the default branch returns the
            // original argument untouched.
            switch (StreetType.ToUpper().Trim())
            {
                // Each line is one group: every label on it maps to the single abbreviation
                // returned at its end. A label may appear only once in the whole switch, because
                // C# rejects duplicate case labels at compile time.
                case "ALY": case "ALLEY": case "ALLEE": case "ALLY": return "ALY";
                case "ANEX": case "ANNEX": case "ANNX": case "ANX": return "ANX";
                case "ARCADE": case "ARC": return "ARC";
                case "AVE": case "AV": case "AVEN": case "AVENU": case "AVENUE": case "AVN": case "AVNUE": return "AVE";
                case "BAYOU": case "BAYOO": case "BYU": return "BYU";
                case "BEACH": case "BCH": return "BCH";
                case "BEND": case "BND": return "BND";
                case "BLUFF": case "BLF": case "BLUF": return "BLF";
                case "BLUFFS": case "BLFS": return "BLFS";
                case "BOTTOM": case "BOT": case "BTM": case "BOTTM": return "BTM";
                case "BOULEVARD": case "BLVD": case "BOUL": case "BOULV": return "BLVD";
                case "BRANCH": case "BR": case "BRNCH": return "BR";
                case "BRIDGE": case "BRDGE": case "BRG": return "BRG";
                case "BROOK": case "BRK": return "BRK";
                case "BRROKS": case "BRKS": return "BRKS";
                case "BURG": case "BG": return "BG";
                case "BURGS": case "BGS": return "BGS";
                case "BYPASS": case "BYP": case "BYPA": case "BYPAS": case "BYPS": return "BYP";
                case "CAMP": case "CP": case "CMP": return "CP";
                case "CANYON": case "CANYN": case "CNYN": case "CYN": return "CYN";
                case "CAPE": case "CPE": return "CPE";
                case "CAUSEWAY": case "CAUSWA": case "CSWY": return "CSWY";
                case "CENTER": case "CEN": case "CENT": case "CENTR": case "CENTRE": case "CNTER": case "CNTR": case "CTR": return "CTR";
                case "CENTERS": case "CTRS": return "CTRS";
                case "CIRCLE": case "CIR": case "CIRC": case "CIRCL": case "CRCL": case "CRCLE": return "CIR";
                case "CIRCLES": case "CIRS": return "CIRS";
                case "CLIFF": case "CLF": return "CLF";
                case "CLIFFS": case "CLFS": return "CLFS";
                case "CLUB": case "CLB": return "CLB";
                case "COMMON": case "CMN": return "CMN";
                case "COMMONS": case "CMNS": return "CMNS";
                case "CORNER": case "COR": return "COR";
                case "CORNERS": case "CORS": return "CORS";
                case "COURSE": case "CRSE": return "CRSE";
                case "COURT": case "CT": return "CT";
                case "COURTS": case "CTS": return "CTS";
                case "COVE": case "CV": return "CV";
                case "COVES": case "CVS": return "CVS";
                case "CREEK": case "CRK": return "CRK";
                case "CRESCENT": case "CRES": case "CRSENT": case "CRSNT": return "CRES";
                case "CREST": case "CRST": return "CRST";
                case "CROSSING": case "CRSSING": case "XING": return "XING";
                case "CROSSROAD": case "XRD": return "XRD";
                case "CROSSROADS": case "XRDS": return "XRDS";
                case "CRUVE": case "CURV": return "CURV";
                case "DALE": case "DL": return "DL";
                case "DAM": case "DM": return "DM";
                case "DIVIDE": case "DIV": case "DV": case "DVD": return "DV";
                case "DRIVE": case "DR": case "DRIV": case "DRV": return "DR";
                case "DRIVES": case "DRS": return "DRS";
                case "ESTATE": case "EST": return "EST";
                case "ESTATES": case "ESTS": return "ESTS";
                case "EXPRESSWAY": case "EXO": case "EXPR": case "EXPRESS": case "EXPW": case "EXPY": return "EXPY";
                case "EXT": case "EXTENSION": case "EXTN": case "EXTNSN": return "EXT";
                case "EXTENSIONS": case "EXTS": return "EXTS";
                case "FALL": return "FALL";
                case "FALLS": case "FLS": return "FLS";
                case "FERRY": case "FRRY": case "FRY": return "FRU";
                case "FIELD": case "FLD": return "FLD";
                case "FIELDS": case "FLDS": return "FLDS";
                case "FLAT": case "FLT": return "FLT";
                case "FLATS": case "FLTS": return "FLTS";
                case "FORD": case "FRD": return "FRD";
                case "FORDS": case "FRDS": return "FRDS";
                case "FOREST": case "FRST": case "FORESTS": return "FRST";
                case "FORGE": case "FORG": case "FRG": return "FRG";
                case "FORGES": case "FRGS": return "FRGS";
                case "FORK": case "FRK": return "FRK";
                case "FORKS": case "FRKS": return "FRKS";
                case "FORT": case "FRT": case "FT": return "FT";
                case "FREEWAY": case "FREEWY": case "FRWAY": case "FRWY": case "FWY": return "FWY";
                case "GARDEN": case "GARDN": case "GREDEN": case "GRDN": case "GDN": return "GDN";
                case "GARDENS": case "GDNS": case "GRDNS": return "GDNS";
                case "GATEWAY": case "GATEWY": case "GATWAY": case "GTWAY": case "GTWY": return "GTWY";
                case "GLEN": case "GLN": return "GLN";
                case "GLENS": case "GLNS": return "GLNS";
                case "GREEN": case "GRN": return "GRN";
                case "GROVE": case "GROV": case "GRV": return "GRV";
                case "GROVES": case "GRVS": return "GRVS";
                case "HARBOR": case "HRB": case "HARBR": case "HBR": case "HRBOR": return "HBR";
                case "HARBORS": case "HBRS": return "HNRS";
                case "HAVEN": case "HVN": return "HVN";
                case "HEIGHTS": case "HT": case "HTS": return "HTS";
                case "HIGHWAY": case "HIGHWY": case "HIWAY": case "HIWY": case "HWAY": case "HWY": return "HWY";
                case "HILL": case "HL": return "HL";
                case "HILLS": case "HLS": return "HLS";
                case "HOLLOW": case "HLLW": case "HOLLOWS": case "HOLW": case "HOLWS": return "HOLW";
                case "INLET": case "INLT": return "INLT";
                case "ISLAND": case "IS": case "ISLND": return "IS";
                case "ISLANDS": case "ISLNDS": case "ISS": return "ISS";
                case "ISLE": case "ISLES": return "ISLE";
                case "JUNCTION": case "JCT": case "JCTION": case "JCTN": case "JUNCTN": case "JUNCTON": return "JCT";
                case "JUNCTIONS": case "JCTNS": case "JCTS": return "JCTS";
                case "KEY": case "KY": return "KY";
                case "KEYS": case "KYS": return "KYS";
                case "KNOLL": case "KNL": case "KNOL": return "KNL";
                case "KNOLLS": case "KNLS": return "KNLS";
                case "LK": case "LAKE": return "LK";
                case "LAKES": case "LKS": return "LKS";
                case "LAND": return "LAND";
                case "LANDING": case "LNDG": case "LNDNG": return "LNDG";
                case "LANE": case "LN": return "LN";
                case "LIGHT": case "LGT": return "LGT";
                case "LIGHTS": case "LGTS": return "LGTS";
                case "LOAF": case "LF": return "LF";
                case "LOCK": case "LCK": return "LCK";
                case "LOCKS": case "LCKS": return "LCKS";
                case "LODGE": case "LDG": case "LDGE": case "LODG": return "LDG";
                case "LOOP": case "LOOPS": return "LOOP";
                case "MALL": return "MALL";
                case "MANOR": case "MNR": return "MNR";
                case "MANORS": case "MNRS": return "MNRS";
                case "MEADOW": case "MDW": return "MDW";
                case "MEADOWS": case "MDWS": case "MEDOWS": return "MDWS";
                case "MEWS": return "MEWS";
                case "MILL": case "ML": return "ML";
                case "MILLS": case "MLS": return "MLS";
                case "MISSION": case "MISSN": case "MSSN": case "MSN": return "MSN";
                case "MOTORWAY": case "MTWY": return "MTWY";
                case "MOUNTS": case "MNT": case "MT": return "MT";
                case "MOUNTAIN": case "MNTAIN": case "MNTN": case "MOUNTIN": case "MTIN": case "MTN": return "MTN";
                case "MOUNTAINS": case "MNTNS": case "MTNS": return "MTNS";
                case "NECK": case "NCK": return "NCK";
                case "ORCHARD": case "ORCH": case "ORCHRD": return "ORCH";
                case "OVAL": case "OVL": return "OVAL";
                case "OVERPASS": case "OPAS": return "OPAS";
                case "PARK": case "PRK": case "PARKS": return "PARK";
                case "PARKWAY": case "PARKWY": case "PKWAY": case "PKWY": case "PKY": case "PARKWAYS": case "PRKWAYS": return "PKWY";
                case "PASS": return "PASS";
                case "PASSAGE": case "PSGE": return "PSGE";
                case "PATH": case "PATHS": return "PATH";
                case "PIKE": case "PIKES": return "PIKE";
                case "PINE": case "PNE": return "PNE";
                case "PINES": case "PNES": return "PNES";
                case "PLACE": case "PL": return "PL";
                case "PLAIN": case "PLN": return "PLN";
                case "PLAINS": case "PLNS": return "PLNS";
                case "PLAZA": case "PLZ": case "PLZA": return "PLZ";
                case "POINT": case "PT": return "PT";
                case "POINTS": case "PTS": return "PTS";
                case "PORT": case "PRT": return "PRT";
                case "PORTS": case "PRTS": return "PRTS";
                case "PRAIRIE": case "PR": case "PRR": return "PR";
                case "RDIAL": case "RAD": case "RADIEL": case "RADL": return "RADL";
                case "RAMP": return "RAMP";
                case "RANCH": case "RANCES": case "RNCH": case "RNCHS": return "RNCH";
                case "RAPID": case "RPD": return "RPD";
                case "RAPIDS": case "RPDS": return "RPDS";
                case "REST": case "RST": return "RST";
                case "RIDGE": case "RDG": case "RDGE": return "RDG";
                case "RIDGES": case "RDGS": return "RDGS";
                case "RIVER": case "RIV": case "RVR": case "RIVR": return "RIV";
                case "ROAD": case "RD": return "RD";
                case "ROADS": case "RDS": return "RDS";
                case "ROUTE": case "RTE": return "RTE";
                case "ROW": return "ROW";
                case "RUE": return "RUE";
                case "RUN": return "RUN";
                case "SHOAL": case "SHL": return "SHL";
                case "SHOALS": case "SHLS": return "SHLS";
                case "SHORE": case "SHOAR": case "SHR": return "SHR";
                case "SHORES": case "SHOARS": case "SHRS": return "SHRS";
                case "SKYWAY": case "SKWY": return "SKWY";
                case "SPRING": case "SPG": case "SPNG": case "SPRNG": return "SPG";
                case "SPUR": case "SPURS": return "SPUR";
                case "SQUARE": case "SQ": case "SQR": case "SQRE": case "SQU": return "SQ";
                case "SUARES": case "SQRS": case "SQS": return "SQS";
                case "STATION": case "STA": case "STATN": case "STN": return "STA";
                case "STRAVENUE": case "STRA": case "STRAV": case "STRAVEN": case "STRAVN": case "STRVN": case "STRVNUE": return "STRA";
                case "STREAM": case "STREME": case "STRM": return "STRM";
                case "STREET": case "STRT": case "ST": case "STR": return "ST";
                case "STREETS": case "STS": return "STS";
                case "SUMMIT": case "SMT": case "SUMIT": return "SMT";
                case "TERRACE": case "TER": case "TERR": return "TER";
                case "THROUGHWAY": case "TRWY": return "TRWY";
                case "TRACE": case "TRACES": case "TRCE": return "TRCE";
                case "TRACK": case "TRACKS": case "TRAK": case "TRK": case "TRKS": return "TRAK";
                case "TRAFFICWAY": case "TRFY": return "TRFY";
                case "TRAIL": case "TRAILS": case "TRL": case "TRLS": return "TRL";
                case "TRAILER": case "TRLR": case "TRLRS": return "TRLR";
                case "TUNNEL": case "TUNL": case "TUNLS": case "TUNNELS": case "TUNNL": return "TUNL";
                case "TURNPIKE": case "TRNPK": case "TURNPK": case "TPKE": return "TPKE";
                case "UNDERPASS": case "UPAS": return "UPAS";
                case "UNION": case "UN": return "UN";
                case "UNIONS": case "UNS": return "UNS";
                case "VALLEY": case "VALLY": case "VLLY": case "VLY": return "VLY";
                case "VALLEYS": case "VLYS": return "VLYS";
                case "VIADUCT": case "VDCT": case "VIA": case "VIADCT": return "VIA";
                case "VIEW": case "VW": return "VW";
                case "VIEWS": case "VWS": return "VWS";
                case "VILLAGE": case "VILL": case "VILLAG": case "VILLG": case "VILLIAGE": case "VLG": return "VLG";
                case "VILLAGES": case "VLGS": return "VLGS";
                case "VILLE": case "VL": return "VL";
                case "VISTA": case "VIS": case "VIST": case "VST": case "VSTA": return "VIS";
                case "WALK": case "WALKS": return "WALK";
                case "WALL": return "WALL";
                case "WAY": case "WY": return "WAY";
                case "WAYS": return "WAYS";
                case "WELL": case "WL": return "WL";
                case "WELLS": case "WLS": return "WLS";
                // An unknown word comes back unchanged, in its original case, rather than empty,
                // so the constructor's non-blank test treats any non-blank token in that position
                // as a street type; "123 Main Foo" yields type "Foo" and name "Main".
                default:
                    return StreetType;
            }
        }

        /// <summary>
        /// Leaves every part null, for callers that set the properties themselves.
        /// </summary>
        public StreetAddress()
        {
        }

        /// <summary>
        /// Parses one address line split on single spaces. Null or blank input returns at once and
        /// leaves every property null.
        /// </summary>
        public StreetAddress(string FullLine1)
        {
            if (String.IsNullOrWhiteSpace(FullLine1))
                return;

            // Splitting on a single space means each extra space yields an empty token, which the
            // direction lookup reads as no direction.
            var fullLineArr = FullLine1.Split(' ');
            // The first token always becomes StreetNumber; with only one token nothing else is
            // set.
            StreetNumber = fullLineArr[0];

            if (fullLineArr.Length > 1)
            {
                // start and end mark the inclusive range of tokens not yet claimed by a direction
                // or the type.
                int start = 1;
                // A leading direction is consumed only when the second token is one; for "500 N
                // Elm" start moves past "N" to index 2.
                PreStreetDirection = ParseStreetDirection(fullLineArr[start]);
                if (!String.IsNullOrWhiteSpace(PreStreetDirection))
                    start++;

                int end = fullLineArr.Length - 1;
                // The last token is checked for a trailing direction on its own, so with exactly
                // two tokens the same token can be read as both pre- and post-direction.
                PostStreetDirection = ParseStreetDirection(fullLineArr[end]);
                if (!String.IsNullOrWhiteSpace(PostStreetDirection))
                    end--;

                // The street type is taken only while at least two tokens remain between start and
                // end, so a lone remaining token is kept as the name: "500 N Elm" gives name "Elm"
                // and no type, while "123 Main Street" gives type "ST" and name "Main".
                if (end > start)
                {
                    StreetType = ParseStreetType(fullLineArr[end]);
                    if (!String.IsNullOrWhiteSpace(StreetType))
                        end--;
                }

                // Every token still between start and end is appended after a space. StreetName
                // starts null, which concatenation treats as empty, and it is trimmed below; "123
                // Old Mill Rd" leaves tokens 1 to 2 and builds " Old Mill".
                for (int i = start; i <= end; i++)
                {
                    StreetName += " " + fullLineArr[i];
                }

                // When no name tokens are left but a pre-direction was found, that direction
                // becomes the name: "10 W" ends with StreetName "W", an empty PreStreetDirection
                // and PostStreetDirection also "W", because the same token was checked at both
                // ends.
                if (String.IsNullOrWhiteSpace(StreetName) && !String.IsNullOrWhiteSpace(PreStreetDirection))
                {
                    StreetName = PreStreetDirection;
                    PreStreetDirection = String.Empty;
                }

                // StreetName is still null when the loop added nothing and no direction was moved
                // in; this check keeps Trim from being called on null.
                if (!string.IsNullOrEmpty(StreetName))
                    StreetName = StreetName.Trim();
            }
        }
    }
}
