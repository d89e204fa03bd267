/*
 * Checks a driver license number against a per-state rule on length and characters, keyed by
 * two-letter state code. Each state with a rule returns its own result, while states whose case
 * only breaks, and any code not listed, fall through and are accepted. Two private helpers test
 * whether a string is all digits or all letters.
 */
using System.Text.RegularExpressions;

namespace CyviRix
{
    class DriverLicenseNumbersByState
    {
        /// <summary>
        /// Returns true when the number fits the state's rule or the state has none. licenseNumber
        /// must be non-null for any state with a rule, since its Length is read directly. State
        /// matching is exact and case-sensitive, so "al" matches no case and is accepted.
        /// </summary>
        public bool LicenseNumberCheck(string licenseNumber, string state)
        {
            switch (state)
            {
                // The pattern most ruled states repeat: a fixed length, then every character must
                // be a digit, so "1234567" passes here while "123456A" or "12345678" fails.
                case "AL":

                    if (licenseNumber.Length == 7)
                    {
                        if (!IsNumber(licenseNumber)) return false;
                        return true;
                    }
                    else return false;
                // Cases that only break carry no rule and drop to the final true, so any number,
                // even an empty one, is accepted for them.
                case "AK":

                    break;
                case "AZ":

                    break;
                case "AR":

                    break;
                case "CA":

                    break;
                case "CO":

                    if (licenseNumber.Length == 9)
                    {
                        if (!IsNumber(licenseNumber)) return false;
                        return true;
                    }
                    else return false;
                case "CT":

                    if (licenseNumber.Length == 9)
                    {
                        if (!IsNumber(licenseNumber)) return false;
                        return true;
                    }
                    else return false;
                case "DE":

                    break;
                case "DC":

                    // Either of two lengths is allowed, so both "1234567" and "123456789" pass.
                    if (licenseNumber.Length == 9 || licenseNumber.Length == 7)
                    {
                        if (!IsNumber(licenseNumber)) return false;
                        return true;
                    }
                    else return false;
                case "FL":

                    // A 17-character form containing hyphens has them stripped; four hyphens bring
                    // it to 13 characters, e.g. "A123-456-78-901-0" becomes "A123456789010".
                    // Hyphenated input of any other length keeps its hyphens, and fewer hyphens
                    // leave too many characters, so both fail below.
                    if (licenseNumber.Contains("-") && licenseNumber.Length == 17)
                    {
                        if (licenseNumber.Contains("-"))
                        {
                            licenseNumber = licenseNumber.Replace("-", "").Trim();
                        }
                    }

                    // After stripping, the number must be one letter followed by twelve digits; an
                    // unhyphenated 13-character number is checked the same way.
                    if (licenseNumber.Length == 13)
                    {
                        string first = licenseNumber.Substring(0, 1);
                        string second = licenseNumber.Substring(1, 12);
                        if (!IsLetter(first)) return false;
                        if (!IsNumber(second)) return false;
                        return true;
                    }
                    else return false;
                case "GA":

                    // Seven, eight or nine digits are accepted; TN below uses the same set.
                    if (licenseNumber.Length == 9 || licenseNumber.Length == 8 || licenseNumber.Length == 7)
                    {
                        if (!IsNumber(licenseNumber)) return false;
                        return true;
                    }
                    else return false;
                case "HI":

                    if (licenseNumber.Length == 9)
                    {
                        if (!IsNumber(licenseNumber)) return false;
                        return true;
                    }
                    else return false;
                case "ID":

                    break;
                case "IL":

                    break;
                case "IN":

                    // Nine or ten digits are accepted; WY uses the same lengths.
                    if (licenseNumber.Length == 9 || licenseNumber.Length == 10)
                    {
                        if (!IsNumber(licenseNumber)) return false;
                        return true;
                    }
                    else return false;
                case "IA":

                    break;
                case "KS":

                    break;
                case "KY":

                    break;
                case "LA":

                    break;
                case "ME":

                    if (licenseNumber.Length == 7)
                    {
                        if (!IsNumber(licenseNumber)) return false;
                        return true;
                    }
                    else return false;
                case "MD":

                    break;
                case "MA":

                    break;
                case "MI":

                    break;
                case "MN":

                    break;
                case "MS":

                    if (licenseNumber.Length == 9)
                    {
                        if (!IsNumber(licenseNumber)) return false;
                        return true;
                    }
                    else return false;
                case "MO":

                    break;
                case "MT":

                    break;
                case "NE":

                    break;
                case "NV":

                    break;
                case "NH":

                    break;
                case "NJ":

                    break;
                case "NY":

                    if (licenseNumber.Length == 9)
                    {
                        if (!IsNumber(licenseNumber)) return false;
                        return true;
                    }
                    else return false;
                case "NM":

                    if (licenseNumber.Length == 9)
                    {
                        if (!IsNumber(licenseNumber)) return false;
                        return true;
                    }
                    else return false;
                case "NC":

                    break;
                case "ND":

                    if (licenseNumber.Length == 9)
                    {
                        if (!IsNumber(licenseNumber)) return false;
                        return true;
                    }
                    else return false;
                case "OH":

                    break;
                case "OK":

                    if (licenseNumber.Length == 9)
                    {
                        if (!IsNumber(licenseNumber)) return false;
                        return true;
                    }
                    else return false;
                case "OR":

                    break;
                case "PA":

                    // PA and TX are the only states here that require exactly eight digits.
                    if (licenseNumber.Length == 8)
                    {
                        if (!IsNumber(licenseNumber)) return false;
                        return true;
                    }
                    else return false;
                case "RI":

                    if (licenseNumber.Length == 7)
                    {
                        if (!IsNumber(licenseNumber)) return false;
                        return true;
                    }
                    else return false;
                case "SC":

                    if (licenseNumber.Length == 9)
                    {
                        if (!IsNumber(licenseNumber)) return false;
                        return true;
                    }
                    else return false;
                case "SD":

                    // SD accepts eight or nine digits.
                    if (licenseNumber.Length == 9 || licenseNumber.Length == 8)
                    {
                        if (!IsNumber(licenseNumber)) return false;
                        return true;
                    }
                    else return false;
                case "TN":

                    if (licenseNumber.Length == 9 || licenseNumber.Length == 8 || licenseNumber.Length == 7)
                    {
                        if (!IsNumber(licenseNumber)) return false;
                        return true;
                    }
                    else return false;
                case "TX":

                    if (licenseNumber.Length == 8)
                    {
                        if (!IsNumber(licenseNumber)) return false;
                        return true;
                    }
                    else return false;
                case "UT":

                    break;
                case "VT":

                    break;
                case "VA":

                    break;
                case "WA":

                    break;
                case "WV":

                    break;
                case "WI":

                    break;
                case "WY":

                    if (licenseNumber.Length == 9 || licenseNumber.Length == 10)
                    {
                        if (!IsNumber(licenseNumber)) return false;
                        return true;
                    }
                    else return false;
            }

            // Reached only by states without a rule or codes not in the switch, including a null
            // state, which matches no case.
            return true;
        }

        /// <summary>
        /// True when the string holds one or more Unicode letters and nothing else, so letters from
        /// any script pass and an empty string fails.
        /// </summary>
        private static bool IsLetter(string Submitted)
        {
            return Regex.IsMatch(Submitted, @"^[\p{L}]+$");
        }

        /// <summary>
        /// char.IsDigit also accepts decimal digits from other scripts. An empty string returns
        /// true, though the calls above always check length first.
        /// </summary>
        private static bool IsNumber(string Submitted)
        {
            foreach (char c in Submitted)
            {
                if (!char.IsDigit(c))
                    return false;
            }
            return true;
        }
    }
}
