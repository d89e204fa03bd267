/*
 * Formats deductible values for String.Format when this instance is passed as the provider,
 * turning exclusion markers into "Excluded", short numbers into percents and longer numbers into
 * whole-dollar amounts.
 */
using System;
using System.Globalization;

namespace CyviRix
{
    class DeductibleFormatter : IFormatProvider, ICustomFormatter
    {
        public object GetFormat(Type formatType)
        {
            if (formatType == typeof(ICustomFormatter)) return this;

            return null;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            // Returns null when asked to format on behalf of any other provider.
            if (!formatProvider.Equals(this))
                return null;

            // Only strings are formatted; any other argument, including null, yields an empty
            // string.
            if (arg is string)
            {
                string str = arg.ToString();
                if (!String.IsNullOrWhiteSpace(str))
                {
                    if (str == "X-Wind" || str == "Excluded" || str == "N/A" || str == "0" || str == "Ex Wind")
                        return "Excluded";
                    // Percent text has every "00" and every space removed before parsing.
                    if (str.Contains("%"))
                    {
                        if (str.Contains("00"))
                            str = str.Replace("00", "");
                        if (str.Contains(" "))
                            str = str.Replace(" ", "");
                    }
                    double dAmt;
                    if (double.TryParse(str, out dAmt))
                    {
                        // One- or two-character numbers are read as percents: "5" becomes 0.05 and
                        // prints "5%"; longer ones print as currency, "2500" becoming "$2,500".
                        if (str.Length == 1 || str.Length == 2)
                            return String.Format(new NumberFormatInfo { PercentPositivePattern = 1, PercentNegativePattern = 1 }, "{0:P0}", dAmt / 100d);
                        else
                            return String.Format(new NumberFormatInfo { CurrencyGroupSeparator = ",", CurrencyPositivePattern = 0, CurrencyNegativePattern = 0, CurrencySymbol = "$" }, "{0:C0}", dAmt);
                    }
                }
                // Text that is blank or does not parse is returned unchanged.
                return arg.ToString();
            }
            else return String.Empty;
        }
    }
}
