using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace CyviRix
{
    /// <summary>
    /// Shared helpers used by every form, site and service, most often through the CF alias.
    /// This part holds the text and number clean-up and the conversions. Helpers that callers also
    /// use as extensions (s.GetNumbersOnly()) are reached through CommonFunctionsExtensions.
    /// </summary>
    public static partial class CommonFunctions
    {
        #region Numbers From Text

        /// <summary>
        /// Keeps only the digits 0-9. Text with no digits, null included, gives "0", so callers can
        /// test the result against "0" and pass it straight to ConvertStringToInteger. For example
        /// "$250,000.00" gives "25000000"; strip decimals first or use GetNumbersAndDecimalOnly.
        /// </summary>
        public static string GetNumbersOnly(string Submitted)
        {
            string numbers = GetNumbersOnlyOrReturnEmpty(Submitted);
            return numbers.Length == 0 ? "0" : numbers;
        }

        /// <summary>
        /// Same as GetNumbersOnly, but text with no digits gives "" instead of "0".
        /// </summary>
        public static string GetNumbersOnlyOrReturnEmpty(string Submitted)
        {
            if (string.IsNullOrEmpty(Submitted))
                return "";

            StringBuilder sb = new StringBuilder(Submitted.Length);
            foreach (char c in Submitted)
            {
                if (c >= '0' && c <= '9')
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Keeps the digits and the first decimal point, e.g. "$1,234.50 per year" gives "1234.50".
        /// A leading minus sign is kept. Text with no digits gives "0".
        /// </summary>
        public static string GetNumbersAndDecimalOnly(string Submitted)
        {
            if (string.IsNullOrEmpty(Submitted))
                return "0";

            StringBuilder sb = new StringBuilder(Submitted.Length);
            bool hasDecimal = false;
            bool hasDigit = false;
            foreach (char c in Submitted)
            {
                if (c >= '0' && c <= '9')
                {
                    sb.Append(c);
                    hasDigit = true;
                }
                else if (c == '.' && !hasDecimal)
                {
                    sb.Append(c);
                    hasDecimal = true;
                }
                else if (c == '-' && sb.Length == 0)
                {
                    sb.Append(c);
                }
            }

            if (!hasDigit)
                return "0";

            // A point with nothing after it ("12." from "12. years") is dropped.
            return sb.ToString().TrimEnd('.');
        }

        /// <summary>
        /// Reads a number out of text that may hold currency signs, commas or words, e.g.
        /// "$1,234.56" gives 1234.56. Text with no number gives 0.
        /// </summary>
        public static double ReturnDoubleFromString(string Submitted)
        {
            return ConvertStringToDouble(GetNumbersAndDecimalOnly(Submitted));
        }

        /// <summary>
        /// Same rule as ReturnDoubleFromString; used on values read back from page scripts.
        /// </summary>
        public static double GetNum(string Submitted)
        {
            return ReturnDoubleFromString(Submitted);
        }

        #endregion

        #region Conversions

        /// <summary>
        /// Whole-number value of the text, or 0 when it can't be read. Commas, currency signs and
        /// surrounding spaces are allowed ("$1,000" gives 1000); a decimal value is cut to its whole
        /// part ("12.9" gives 12). Nothing throws.
        /// </summary>
        public static int ConvertStringToInteger(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return 0;

            int result;
            if (int.TryParse(Submitted.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out result))
                return result;

            double d;
            if (double.TryParse(Submitted.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out d) && d <= int.MaxValue && d >= int.MinValue)
                return (int)Math.Truncate(d);

            return 0;
        }

        /// <summary>
        /// Decimal value of the text, or 0 when it can't be read. Commas, currency signs and
        /// surrounding spaces are allowed. Nothing throws.
        /// </summary>
        public static double ConvertStringToDouble(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return 0;

            double result;
            if (double.TryParse(Submitted.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out result))
                return result;

            return 0;
        }

        /// <summary>
        /// True when the whole text is a number (sign, commas and one decimal point allowed).
        /// Blank text is not numeric.
        /// </summary>
        public static bool IsNumeric(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return false;

            double result;
            return double.TryParse(Submitted.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out result);
        }

        /// <summary>
        /// True when the whole text is a whole number that fits an int, e.g. "42" or "-7" but not
        /// "4.2" or "1,000".
        /// </summary>
        public static bool IsInteger(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return false;

            int result;
            return int.TryParse(Submitted.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out result);
        }

        /// <summary>
        /// "Yes", "True" and the like against the value that means true for the caller, ignoring
        /// case and surrounding spaces. Null never matches.
        /// </summary>
        public static bool GetBoolFromString(string Submitted, string TrueValue)
        {
            if (Submitted == null || TrueValue == null)
                return false;

            return string.Equals(Submitted.Trim(), TrueValue.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Text of a database value; null and DBNull give "".
        /// </summary>
        public static string GetStringValue(object Value)
        {
            if (Value == null || Value == DBNull.Value)
                return "";

            return Value.ToString();
        }

        #endregion

        #region Text Clean-up

        /// <summary>
        /// Keeps letters only, e.g. "O'Brien-Smith Jr." gives "OBrienSmithJr".
        /// </summary>
        public static string GetLettersOnly(string Submitted)
        {
            if (string.IsNullOrEmpty(Submitted))
                return "";

            return new string(Submitted.Where(char.IsLetter).ToArray());
        }

        /// <summary>
        /// Keeps letters, digits, spaces, periods and hyphens; everything else is dropped, e.g.
        /// "12 Main St. #4" gives "12 Main St. 4". Null gives "".
        /// </summary>
        public static string RemoveSpecialCharacters(string Submitted)
        {
            if (string.IsNullOrEmpty(Submitted))
                return "";

            StringBuilder sb = new StringBuilder(Submitted.Length);
            foreach (char c in Submitted)
            {
                if (char.IsLetterOrDigit(c) || c == ' ' || c == '.' || c == '-')
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// For names: keeps letters, spaces, hyphens and apostrophes and trims the ends, e.g.
        /// "Mary-Ann 2nd!" gives "Mary-Ann nd".
        /// </summary>
        public static string RemoveSpecialCharactersAndNumbers(string Submitted)
        {
            if (string.IsNullOrEmpty(Submitted))
                return "";

            StringBuilder sb = new StringBuilder(Submitted.Length);
            foreach (char c in Submitted)
            {
                if (char.IsLetter(c) || c == ' ' || c == '-' || c == '\'')
                    sb.Append(c);
            }
            return sb.ToString().Trim();
        }

        /// <summary>
        /// True when the text holds anything RemoveSpecialCharacters would drop.
        /// </summary>
        public static bool HasSpecialCharacters(string Submitted)
        {
            if (string.IsNullOrEmpty(Submitted))
                return false;

            return RemoveSpecialCharacters(Submitted) != Submitted;
        }

        /// <summary>
        /// Drops every character outside 7-bit ASCII (curly quotes, accented letters, symbols).
        /// </summary>
        public static string RemoveNonASCIICharacters(string Submitted)
        {
            if (string.IsNullOrEmpty(Submitted))
                return "";

            return Regex.Replace(Submitted, @"[^\u0000-\u007F]", "");
        }

        /// <summary>
        /// Replaces accented letters with their plain forms, e.g. "José Peña" gives "Jose Pena".
        /// </summary>
        public static string RemoveDiacritics(string Submitted)
        {
            if (string.IsNullOrEmpty(Submitted))
                return "";

            string normalized = Submitted.Normalize(NormalizationForm.FormD);
            StringBuilder sb = new StringBuilder(normalized.Length);
            foreach (char c in normalized)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            }
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }

        public static string RemoveAllSpacesInString(string Submitted)
        {
            if (string.IsNullOrEmpty(Submitted))
                return "";

            return new string(Submitted.Where(c => !char.IsWhiteSpace(c)).ToArray());
        }

        /// <summary>
        /// Normalises page text before it is compared with the lead's value: runs of white space
        /// (tabs, line breaks, non-breaking spaces) become one space, the ends are trimmed and the
        /// text is upper-cased, so "Slab  on\r\nGrade" and "SLAB ON GRADE" compare equal.
        /// </summary>
        public static string StringRebuild(string Submitted)
        {
            if (string.IsNullOrEmpty(Submitted))
                return "";

            return Regex.Replace(Submitted.Replace('\u00A0', ' '), @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// Cuts the text to MaxLength characters; null and shorter text come back unchanged.
        /// </summary>
        public static string Truncate(string Submitted, int MaxLength)
        {
            if (!string.IsNullOrEmpty(Submitted) && Submitted.Length > MaxLength)
                Submitted = Submitted.Substring(0, MaxLength);

            return Submitted;
        }

        /// <summary>
        /// The mask for all but the last KeepLast characters: one "#" per hidden character, e.g.
        /// ("123-45-6789", 4) gives "#######".
        /// </summary>
        public static string PoundIt(string Submitted, int KeepLast)
        {
            if (string.IsNullOrEmpty(Submitted) || Submitted.Length <= KeepLast)
                return "";

            return new string('#', Submitted.Length - KeepLast);
        }

        /// <summary>
        /// Capitalises each word and lower-cases the rest, e.g. "JOHN o'neil" gives "John O'neil".
        /// </summary>
        public static string ToTitleCase(string Submitted)
        {
            if (string.IsNullOrEmpty(Submitted))
                return "";

            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(Submitted.ToLower());
        }

        /// <summary>
        /// Title case, as ToTitleCase: "PALM BEACH" gives "Palm Beach".
        /// </summary>
        public static string FirstLetterUpperCase(string Submitted)
        {
            return ToTitleCase(Submitted);
        }

        /// <summary>
        /// Title case, as ToTitleCase: "AVE" gives "Ave".
        /// </summary>
        public static string MakeFirstLetterCapital(string Submitted)
        {
            return ToTitleCase(Submitted);
        }

        /// <summary>
        /// Counts the positions at which the two strings hold the same character (case-insensitive),
        /// over the length of the shorter one. Used to match VIN stems: ("1HGCM8263A", "1HGCM8273A")
        /// gives 9.
        /// </summary>
        public static int CompareStringsByCharacter(string First, string Second)
        {
            if (string.IsNullOrEmpty(First) || string.IsNullOrEmpty(Second))
                return 0;

            int matches = 0;
            int length = Math.Min(First.Length, Second.Length);
            for (int i = 0; i < length; i++)
            {
                if (char.ToUpperInvariant(First[i]) == char.ToUpperInvariant(Second[i]))
                    matches++;
            }
            return matches;
        }

        /// <summary>
        /// Picks the option that best names the lead's make or model: an exact match (case and
        /// spaces ignored), then an option that starts with the value, then one that contains it or
        /// is contained in it (the longest such), then the option sharing the longest start with the
        /// value, at least three characters ("SILVERADO K1500" for "Silverado 1500"). "" when
        /// nothing matches, so callers can stop rather than rate the wrong vehicle.
        /// </summary>
        public static string GetVehicleModelMatch(List<string> Options, string Submitted)
        {
            if (Options == null || Options.Count == 0 || string.IsNullOrWhiteSpace(Submitted))
                return "";

            Func<string, string> plain = s => Regex.Replace(s ?? "", @"[\s\-]", "").ToUpper();
            string value = plain(Submitted);
            List<string> options = Options.Where(o => !string.IsNullOrWhiteSpace(o)).ToList();

            string match = options.FirstOrDefault(o => plain(o) == value);
            if (match != null)
                return match;

            match = options.Where(o => plain(o).StartsWith(value)).OrderBy(o => o.Length).FirstOrDefault();
            if (match != null)
                return match;

            match = options.Where(o => plain(o).Contains(value) || value.Contains(plain(o))).OrderByDescending(o => plain(o).Length).FirstOrDefault();
            if (match != null)
                return match;

            Func<string, int> commonStart = o =>
            {
                string p = plain(o);
                int n = 0;
                while (n < p.Length && n < value.Length && p[n] == value[n])
                    n++;
                return n;
            };
            match = options.OrderByDescending(commonStart).First();
            return commonStart(match) >= 3 ? match : "";
        }

        #endregion

        #region Names, E-mail and Phones

        /// <summary>
        /// A name fit for a carrier form: letters, spaces, hyphens and apostrophes only, with runs
        /// of spaces closed up, e.g. "Smith  III." gives "Smith III".
        /// </summary>
        public static string GetValidName(string Submitted)
        {
            if (string.IsNullOrEmpty(Submitted))
                return "";

            return Regex.Replace(RemoveSpecialCharactersAndNumbers(Submitted), @"\s+", " ");
        }

        /// <summary>
        /// True for one address of the form name@domain.tld without spaces.
        /// </summary>
        public static bool IsValidEMail(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return false;

            return Regex.IsMatch(Submitted.Trim(), @"^[^@\s]+@[^@\s]+\.[A-Za-z]{2,}$");
        }

        /// <summary>
        /// The trimmed address when it is valid, otherwise "", so an invalid address is left
        /// blank on the carrier form.
        /// </summary>
        public static string GetValidEMail(string Submitted)
        {
            return IsValidEMail(Submitted) ? Submitted.Trim() : "";
        }

        /// <summary>
        /// The ten digits of a US phone number: a leading country code 1 is dropped, and anything
        /// other than ten digits gives "".
        /// </summary>
        private static string GetPhoneDigits(string Submitted)
        {
            string digits = GetNumbersOnlyOrReturnEmpty(Submitted);
            if (digits.Length == 11 && digits[0] == '1')
                digits = digits.Substring(1);

            return digits.Length == 10 ? digits : "";
        }

        /// <summary>
        /// True for a ten-digit US number (after a leading 1 is dropped) whose area code and
        /// exchange do not start with 0 or 1, e.g. "(305) 555-1234"; "000-000-0000" is not valid.
        /// </summary>
        public static bool IsValidPhone(string Submitted)
        {
            string digits = GetPhoneDigits(Submitted);
            return digits.Length == 10 && digits[0] > '1' && digits[3] > '1';
        }

        /// <summary>
        /// The number formatted by FormatPhoneNumber when it is valid, otherwise a message starting
        /// with "Error" that names the bad value.
        /// </summary>
        public static string ValidPhone(string Submitted)
        {
            if (IsValidPhone(Submitted))
                return FormatPhoneNumber(Submitted);

            return "Error - invalid phone number: " + (Submitted ?? "").Trim();
        }

        /// <summary>
        /// "(555) 123-4567" from ten digits (a leading 1 is dropped). Anything else comes back as
        /// it was.
        /// </summary>
        public static string FormatPhoneNumber(string Submitted)
        {
            string digits = GetPhoneDigits(Submitted);
            if (digits.Length != 10)
                return Submitted;

            return "(" + digits.Substring(0, 3) + ") " + digits.Substring(3, 3) + "-" + digits.Substring(6, 4);
        }

        /// <summary>
        /// "555-123-4567" from ten digits (a leading 1 is dropped). Anything else comes back as it
        /// was.
        /// </summary>
        public static string PhoneToDashes(string Submitted)
        {
            string digits = GetPhoneDigits(Submitted);
            if (digits.Length != 10)
                return Submitted;

            return digits.Substring(0, 3) + "-" + digits.Substring(3, 3) + "-" + digits.Substring(6, 4);
        }

        /// <summary>
        /// Area code, exchange and line number, e.g. { "555", "123", "4567" }. A number that is not
        /// ten digits gives an empty array.
        /// </summary>
        public static string[] ParsePhoneNumber(string Submitted)
        {
            string digits = GetPhoneDigits(Submitted);
            if (digits.Length != 10)
                return new string[0];

            return new string[] { digits.Substring(0, 3), digits.Substring(3, 3), digits.Substring(6, 4) };
        }

        /// <summary>
        /// The first valid number of the main, alternate and cell numbers, in that order, or "".
        /// </summary>
        public static string GetLivePhoneNumber(string Phone, string PhoneAlt, string PhoneCell)
        {
            foreach (string phone in new[] { Phone, PhoneAlt, PhoneCell })
            {
                if (IsValidPhone(phone))
                    return phone;
            }
            return "";
        }

        #endregion

        #region Addresses and States

        private static readonly Dictionary<string, string> StatesByAbbreviation = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "AL", "Alabama" }, { "AK", "Alaska" }, { "AZ", "Arizona" }, { "AR", "Arkansas" }, { "CA", "California" },
            { "CO", "Colorado" }, { "CT", "Connecticut" }, { "DE", "Delaware" }, { "DC", "District of Columbia" }, { "FL", "Florida" },
            { "GA", "Georgia" }, { "HI", "Hawaii" }, { "ID", "Idaho" }, { "IL", "Illinois" }, { "IN", "Indiana" },
            { "IA", "Iowa" }, { "KS", "Kansas" }, { "KY", "Kentucky" }, { "LA", "Louisiana" }, { "ME", "Maine" },
            { "MD", "Maryland" }, { "MA", "Massachusetts" }, { "MI", "Michigan" }, { "MN", "Minnesota" }, { "MS", "Mississippi" },
            { "MO", "Missouri" }, { "MT", "Montana" }, { "NE", "Nebraska" }, { "NV", "Nevada" }, { "NH", "New Hampshire" },
            { "NJ", "New Jersey" }, { "NM", "New Mexico" }, { "NY", "New York" }, { "NC", "North Carolina" }, { "ND", "North Dakota" },
            { "OH", "Ohio" }, { "OK", "Oklahoma" }, { "OR", "Oregon" }, { "PA", "Pennsylvania" }, { "RI", "Rhode Island" },
            { "SC", "South Carolina" }, { "SD", "South Dakota" }, { "TN", "Tennessee" }, { "TX", "Texas" }, { "UT", "Utah" },
            { "VT", "Vermont" }, { "VA", "Virginia" }, { "WA", "Washington" }, { "WV", "West Virginia" }, { "WI", "Wisconsin" },
            { "WY", "Wyoming" }, { "PR", "Puerto Rico" }, { "VI", "Virgin Islands" }, { "GU", "Guam" }
        };

        /// <summary>
        /// Full state name from its postal abbreviation, e.g. "FL" gives "Florida". A full name is
        /// returned as it is; anything else gives "".
        /// </summary>
        public static string GetStateFromAbrev(string Abbreviation)
        {
            if (string.IsNullOrWhiteSpace(Abbreviation))
                return "";

            string name;
            if (StatesByAbbreviation.TryGetValue(Abbreviation.Trim(), out name))
                return name;

            string fullName = StatesByAbbreviation.Values.FirstOrDefault(v => v.Equals(Abbreviation.Trim(), StringComparison.OrdinalIgnoreCase));
            return fullName ?? "";
        }

        /// <summary>
        /// Postal abbreviation from a full state name, e.g. "Florida" gives "FL". An abbreviation
        /// comes back upper-cased; anything else gives "".
        /// </summary>
        public static string GetAbrevFromState(string State)
        {
            if (string.IsNullOrWhiteSpace(State))
                return "";

            if (StatesByAbbreviation.ContainsKey(State.Trim()))
                return State.Trim().ToUpper();

            return StatesByAbbreviation.FirstOrDefault(s => s.Value.Equals(State.Trim(), StringComparison.OrdinalIgnoreCase)).Key ?? "";
        }

        /// <summary>
        /// Splits a street line into number, directions, name and type (see StreetAddress).
        /// </summary>
        public static StreetAddress ParseAddress(string Address)
        {
            return new StreetAddress(Address ?? "");
        }

        /// <summary>
        /// The five-digit ZIP: "12345-6789" gives "12345", and a ZIP that lost its leading zero in
        /// a spreadsheet ("2134") gives "02134".
        /// </summary>
        public static string Zip5(string Zip)
        {
            string digits = GetNumbersOnlyOrReturnEmpty(Zip);
            if (digits.Length == 0)
                return "";
            if (digits.Length == 9 || digits.Length == 8)
                digits = digits.Substring(0, digits.Length - 4);
            if (digits.Length > 5)
                digits = digits.Substring(0, 5);

            return digits.PadLeft(5, '0');
        }

        /// <summary>
        /// Two-letter ISO code of a country named in English, e.g. "Canada" gives "CA". A two-letter
        /// code is returned upper-cased; an unknown name gives "".
        /// </summary>
        public static string GetCountryCode(string Country)
        {
            if (string.IsNullOrWhiteSpace(Country))
                return "";

            string name = Country.Trim();
            foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
            {
                try
                {
                    RegionInfo region = new RegionInfo(culture.Name);
                    if (region.EnglishName.Equals(name, StringComparison.OrdinalIgnoreCase)
                        || region.TwoLetterISORegionName.Equals(name, StringComparison.OrdinalIgnoreCase)
                        || region.ThreeLetterISORegionName.Equals(name, StringComparison.OrdinalIgnoreCase))
                        return region.TwoLetterISORegionName;
                }
                catch { }
            }
            return "";
        }

        #endregion

        #region Random and Unique Ids

        private static readonly Random random = new Random();

        /// <summary>
        /// A random whole number from 0 up to int.MaxValue.
        /// </summary>
        public static int RandomNumberCreate()
        {
            lock (random)
                return random.Next();
        }

        /// <summary>
        /// A random whole number from 0 to Max, both included.
        /// </summary>
        public static int RandomNumberCreate(int Max)
        {
            return RandomNumberCreate(0, Max);
        }

        /// <summary>
        /// A random whole number from Min to Max, both included.
        /// </summary>
        public static int RandomNumberCreate(int Min, int Max)
        {
            lock (random)
                return random.Next(Min, Max + 1);
        }

        /// <summary>
        /// A new GUID without dashes, unique for tree node names and file names.
        /// </summary>
        public static string GetUniqueId()
        {
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// A time stamp plus four random digits, e.g. "20240131154502-4821", for file names.
        /// </summary>
        public static string CreateRandomIdReturnString()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmss") + "-" + RandomNumberCreate(1000, 9999).ToString();
        }

        #endregion

        #region Vehicles

        /// <summary>
        /// Completes a VIN and sets its check digit (position 9) by the standard rule: letters are
        /// given their transliteration values, each position is weighted 8,7,6,5,4,3,2,10,0,9,8,...,2,
        /// and the sum modulo 11 is the digit (10 is "X"). A partial VIN (10 to 16 characters) is
        /// padded with zeros to 17 first. Text shorter than 9 characters comes back unchanged.
        /// </summary>
        public static string CreateVINWithCheckSum(string VIN)
        {
            if (string.IsNullOrWhiteSpace(VIN) || VIN.Trim().Length < 9)
                return VIN;

            char[] vin = VIN.Trim().ToUpper().PadRight(17, '0').Substring(0, 17).ToCharArray();
            int[] weights = { 8, 7, 6, 5, 4, 3, 2, 10, 0, 9, 8, 7, 6, 5, 4, 3, 2 };
            const string letters = "ABCDEFGHJKLMNPRSTUVWXYZ";
            int[] letterValues = { 1, 2, 3, 4, 5, 6, 7, 8, 1, 2, 3, 4, 5, 7, 9, 2, 3, 4, 5, 6, 7, 8, 9 };

            int sum = 0;
            for (int i = 0; i < 17; i++)
            {
                int value = 0;
                if (char.IsDigit(vin[i]))
                    value = vin[i] - '0';
                else if (letters.IndexOf(vin[i]) >= 0)
                    value = letterValues[letters.IndexOf(vin[i])];
                sum += value * weights[i];
            }

            int check = sum % 11;
            vin[8] = check == 10 ? 'X' : (char)('0' + check);
            return new string(vin);
        }

        /// <summary>
        /// True for a full 17-character VIN of digits and letters other than I, O and Q whose check
        /// digit (position 9) is right (see CreateVINWithCheckSum).
        /// </summary>
        public static bool CheckVinIsValid(string VIN)
        {
            if (string.IsNullOrWhiteSpace(VIN) || VIN.Trim().Length != 17)
                return false;

            string vin = VIN.Trim().ToUpper();
            if (vin.Any(c => !char.IsLetterOrDigit(c) || c == 'I' || c == 'O' || c == 'Q'))
                return false;

            return CreateVINWithCheckSum(vin) == vin;
        }

        /// <summary>
        /// Today's market value of a vehicle from its cost new: 15% a year off the declining
        /// value for each model year of age, in whole dollars. "" when the cost new is not known.
        /// </summary>
        public static string GetAutoDepreciatingValue(string CostNewValue, int Year)
        {
            double costNew = ReturnDoubleFromString(CostNewValue);
            if (costNew <= 0)
                return "";

            int age = Math.Max(0, DateTime.Now.Year - Year);
            return Math.Round(costNew * Math.Pow(0.85, age)).ToString("0");
        }

        #endregion
    }
}
