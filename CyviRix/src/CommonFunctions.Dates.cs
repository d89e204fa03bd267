using System;
using System.Globalization;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Date helpers. Lead dates are held as text, normally month first ("MM/dd/yyyy"); a date that
    /// can't be read counts as no date.
    /// </summary>
    public static partial class CommonFunctions
    {
        #region Reading Dates

        private static readonly CultureInfo usCulture = CultureInfo.GetCultureInfo("en-US");

        /// <summary>
        /// Reads a lead date: month-first text ("1/5/2020", "01/05/2020 10:00 AM"), year-first text
        /// ("2020-01-05", "2020-01-05T00:00:00") or a bare four-digit year ("1995", read as January
        /// 1st of that year).
        /// </summary>
        private static bool TryGetDate(string Submitted, out DateTime date)
        {
            date = DateTime.MinValue;
            if (string.IsNullOrWhiteSpace(Submitted))
                return false;

            string text = Submitted.Trim();
            int year;
            if (text.Length == 4 && int.TryParse(text, out year))
            {
                if (year < 1 || year > 9999)
                    return false;
                date = new DateTime(year, 1, 1);
                return true;
            }

            return DateTime.TryParse(text, usCulture, DateTimeStyles.AllowWhiteSpaces, out date);
        }

        /// <summary>
        /// True when the text reads as a date (see the formats above).
        /// </summary>
        public static bool IsDate(string Submitted)
        {
            DateTime date;
            return TryGetDate(Submitted, out date);
        }

        #endregion

        #region Formatting Dates

        /// <summary>
        /// Month-first with slashes and two-digit month and day, four-digit year ("2-2-4"), e.g.
        /// "1/5/2020" gives "01/05/2020". Text that is not a date comes back unchanged.
        /// </summary>
        public static string DateWithSlash224(string Submitted)
        {
            DateTime date;
            if (!TryGetDate(Submitted, out date))
                return Submitted;

            return date.ToString("MM/dd/yyyy", usCulture);
        }

        /// <summary>
        /// Same as DateWithSlash224: a date as "MM/dd/yyyy", other text unchanged.
        /// </summary>
        public static string FormatDate(string Submitted)
        {
            return DateWithSlash224(Submitted);
        }

        /// <summary>
        /// Pads month and day to two digits without reading the date, e.g. "1/5/2020" gives
        /// "01/05/2020" and "3/7/98" gives "03/07/98". A time after the date is dropped. Text that
        /// is not three parts split by "/" comes back trimmed.
        /// </summary>
        public static string AddLeadingZerosToDate(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            string datePart = Submitted.Trim().Split(' ')[0];
            string[] parts = datePart.Split('/');
            if (parts.Length != 3)
                return Submitted.Trim();

            return parts[0].PadLeft(2, '0') + "/" + parts[1].PadLeft(2, '0') + "/" + parts[2];
        }

        /// <summary>
        /// Month-first to year-first, e.g. "01/05/2020" gives "2020-01-05". Blank gives ""; text
        /// that is not a date comes back unchanged.
        /// </summary>
        public static string ConvertDateFromMiddleEndianToBigEndian(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            DateTime date;
            if (!TryGetDate(Submitted, out date))
                return Submitted;

            return date.ToString("yyyy-MM-dd", usCulture);
        }

        /// <summary>
        /// Year-first to month-first, e.g. "2020-01-05" or "2020-01-05T00:00:00" gives "01/05/2020".
        /// Blank gives ""; text that is not a date comes back unchanged.
        /// </summary>
        public static string ConvertDateFromBigEndianToMiddleEndian(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            DateTime date;
            if (DateTime.TryParseExact(Submitted.Trim(), new[] { "yyyy-MM-dd", "yyyy-M-d", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK", "yyyy-MM-ddTHH:mm:ssK", "yyyyMMdd" },
                usCulture, DateTimeStyles.None, out date) || TryGetDate(Submitted, out date))
                return date.ToString("MM/dd/yyyy", usCulture);

            return Submitted;
        }

        /// <summary>
        /// An ACORD date or date-time. DateOnly gives "yyyy-MM-dd", otherwise
        /// "yyyy-MM-ddTHH:mm:ss". A blank date means now when UseNowIfBlank is set and "" otherwise;
        /// a date that can't be read gives "". WithOffset adds the local UTC offset (e.g. "-05:00"),
        /// and Utc writes the time in UTC with milliseconds and a "Z" ("2024-01-31T20:15:00.123Z").
        /// </summary>
        public static string CreateAcordDateTime(string Submitted, bool DateOnly = false, bool UseNowIfBlank = true, bool WithOffset = false, bool Utc = false)
        {
            DateTime date;
            if (string.IsNullOrWhiteSpace(Submitted))
            {
                if (!UseNowIfBlank)
                    return "";
                date = DateTime.Now;
            }
            else if (!TryGetDate(Submitted, out date))
            {
                return "";
            }

            if (Utc)
                return date.ToUniversalTime().ToString(DateOnly ? "yyyy-MM-dd" : "yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "Z";

            string result = date.ToString(DateOnly ? "yyyy-MM-dd" : "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            if (WithOffset)
                result += date.ToString("zzz", CultureInfo.InvariantCulture);

            return result;
        }

        /// <summary>
        /// Three-letter English month of the date, e.g. "03/15/1970" gives "Mar"; "" if not a date.
        /// </summary>
        public static string Get3LetterMonthFromDate(string Submitted)
        {
            DateTime date;
            if (!TryGetDate(Submitted, out date))
                return "";

            return date.ToString("MMM", usCulture);
        }

        /// <summary>
        /// The year of the date, or the four-digit year itself; 0 when it can't be read.
        /// </summary>
        public static int GetYearFromDate(string Submitted)
        {
            DateTime date;
            if (!TryGetDate(Submitted, out date))
                return 0;

            return date.Year;
        }

        /// <summary>
        /// A four-digit year for a year box: a year or a date gives its year ("03/01/2015" gives
        /// "2015"); blank, "0" and anything else give "".
        /// </summary>
        public static string ConvertToYearOrBlank(string Submitted)
        {
            int year = GetYearFromDate(Submitted);
            return year >= 1000 && year <= 9999 ? year.ToString() : "";
        }

        /// <summary>
        /// The date moved by whole years (negative goes back), as "MM/dd/yyyy"; "" if not a date.
        /// </summary>
        public static string AddYearFromDate(string Submitted, int Years)
        {
            DateTime date;
            if (!TryGetDate(Submitted, out date))
                return "";

            return date.AddYears(Years).ToString("MM/dd/yyyy", usCulture);
        }

        /// <summary>
        /// Tidies a typed date in a text box when the box is left: digits only ("01051980") or a
        /// two-digit year ("1/5/80") become "01/05/1980". A two-digit year later than this year's
        /// two digits is read as 19xx, otherwise 20xx. Text that is not a date is left alone.
        /// </summary>
        public static void FixDate(Control DateBox)
        {
            if (DateBox == null || string.IsNullOrWhiteSpace(DateBox.Text))
                return;

            string text = DateBox.Text.Trim();
            string digits = GetNumbersOnlyOrReturnEmpty(text);
            if (digits.Length == text.Length && (digits.Length == 8 || digits.Length == 6))
                text = digits.Substring(0, 2) + "/" + digits.Substring(2, 2) + "/" + digits.Substring(4);

            string[] parts = text.Split('/', '-', '.');
            if (parts.Length == 3 && parts[2].Length == 2 && IsInteger(parts[2]))
            {
                int twoDigitYear = ConvertStringToInteger(parts[2]);
                string century = twoDigitYear > DateTime.Now.Year % 100 ? "19" : "20";
                text = parts[0] + "/" + parts[1] + "/" + century + parts[2];
            }

            DateTime date;
            if (DateTime.TryParse(text, usCulture, DateTimeStyles.AllowWhiteSpaces, out date))
                DateBox.Text = date.ToString("MM/dd/yyyy", usCulture);
        }

        #endregion

        #region Date Arithmetic

        /// <summary>
        /// Whole calendar years from one date to another; a year is only counted once its
        /// anniversary is reached.
        /// </summary>
        private static int WholeYearsBetween(DateTime From, DateTime To)
        {
            int years = To.Year - From.Year;
            if (To.Month < From.Month || (To.Month == From.Month && To.Day < From.Day))
                years--;
            return years;
        }

        /// <summary>
        /// Whole calendar months from one date to another, counted as WholeYearsBetween does.
        /// </summary>
        private static int WholeMonthsBetween(DateTime From, DateTime To)
        {
            int months = (To.Year - From.Year) * 12 + To.Month - From.Month;
            if (To.Day < From.Day)
                months--;
            return months;
        }

        /// <summary>
        /// Age in whole years of a date (a birth, claim or build date, or a bare year) on today's
        /// date. With overrideQuote false the age is taken on the effective date of the property
        /// quote in progress when it has one, so a driver or claim is rated as of the policy start.
        /// A date in the future counts as 0. With allow0Years false an age under one year counts as
        /// 1. A date that can't be read gives 0.
        /// </summary>
        public static int GetYearsDifferenceFromDate(string Submitted, bool overrideQuote = true, bool allow0Years = true)
        {
            DateTime date;
            if (!TryGetDate(Submitted, out date))
                return 0;

            DateTime asOf = DateTime.Today;
            DateTime effectiveDate;
            if (!overrideQuote && QRGlobals.ho != null && TryGetDate(QRGlobals.ho.PolicyEffectiveDate, out effectiveDate))
                asOf = effectiveDate.Date;

            int years = Math.Max(0, WholeYearsBetween(date.Date, asOf));
            if (years == 0 && !allow0Years)
                years = 1;

            return years;
        }

        /// <summary>
        /// Years from a four-digit year (or a date) to this year, e.g. built in 1990 gives this year
        /// minus 1990. 0 when it can't be read.
        /// </summary>
        public static int GetYearsDifferenceFromYear(string Year)
        {
            int year = GetYearFromDate(Year);
            if (year == 0)
                return 0;

            return DateTime.Now.Year - year;
        }

        /// <summary>
        /// First year minus second year, e.g. (roof updated "2015", built "1990") gives 25, and a
        /// negative result means the first came earlier. Either side may be a year or a date; 0 when
        /// either can't be read.
        /// </summary>
        public static int GetYearsDifferenceBetweenYears(string FirstYear, string SecondYear)
        {
            int first = GetYearFromDate(FirstYear);
            int second = GetYearFromDate(SecondYear);
            if (first == 0 || second == 0)
                return 0;

            return first - second;
        }

        /// <summary>
        /// Whole years from the first date to the second, e.g. (birth date, today) is an age; it is
        /// negative when the second date is earlier. 0 when either can't be read.
        /// </summary>
        public static int GetYearsDifferenceBetweenDates(string FromDate, string ToDate)
        {
            DateTime from, to;
            if (!TryGetDate(FromDate, out from) || !TryGetDate(ToDate, out to))
                return 0;

            return to >= from ? WholeYearsBetween(from.Date, to.Date) : -WholeYearsBetween(to.Date, from.Date);
        }

        /// <summary>
        /// Whole months since the date, e.g. a claim 14 months ago gives 14; a date ahead gives a
        /// negative count. 0 when it can't be read.
        /// </summary>
        public static int GetMonthsDifferenceFromDate(string Submitted)
        {
            DateTime date;
            if (!TryGetDate(Submitted, out date))
                return 0;

            DateTime today = DateTime.Today;
            return date.Date <= today ? WholeMonthsBetween(date.Date, today) : -WholeMonthsBetween(today, date.Date);
        }

        /// <summary>
        /// Whole months from the second date to the first, e.g. (effective date, purchase date)
        /// gives the months at the address; negative when the first date is earlier. 0 when either
        /// can't be read.
        /// </summary>
        public static int GetMonthsDifferenceBetweenDates(string LaterDate, string EarlierDate)
        {
            DateTime later, earlier;
            if (!TryGetDate(LaterDate, out later) || !TryGetDate(EarlierDate, out earlier))
                return 0;

            return later >= earlier ? WholeMonthsBetween(earlier.Date, later.Date) : -WholeMonthsBetween(later.Date, earlier.Date);
        }

        /// <summary>
        /// Days from today to the date: an effective date 45 days ahead gives 45, and a policy that
        /// expired 10 days ago gives -10. 0 when it can't be read.
        /// </summary>
        public static int GetDaysDifferenceFromDate(string Submitted)
        {
            DateTime date;
            if (!TryGetDate(Submitted, out date))
                return 0;

            return (date.Date - DateTime.Today).Days;
        }

        /// <summary>
        /// Days from the second date to the first, e.g. (effective date, purchase date) gives the
        /// days since the purchase, and ("05/17/2025", effective date) is positive for an effective
        /// date before 05/17/2025. 0 when either can't be read.
        /// </summary>
        public static int GetDaysDifferenceBetweenDates(string LaterDate, string EarlierDate)
        {
            DateTime later, earlier;
            if (!TryGetDate(LaterDate, out later) || !TryGetDate(EarlierDate, out earlier))
                return 0;

            return (later.Date - earlier.Date).Days;
        }

        /// <summary>
        /// True when the date is before today. Blank text and text that is not a date also count as
        /// past, so callers replace them.
        /// </summary>
        public static bool DateIsPast(string Submitted)
        {
            DateTime date;
            if (!TryGetDate(Submitted, out date))
                return true;

            return date.Date < DateTime.Today;
        }

        /// <summary>
        /// As DateIsPast, and also true for today's date from 5 PM on, when a policy can no longer
        /// start today.
        /// </summary>
        public static bool DateIsPastOrAfter5PM(string Submitted)
        {
            if (DateIsPast(Submitted))
                return true;

            DateTime date;
            TryGetDate(Submitted, out date);
            return date.Date == DateTime.Today && DateTime.Now.Hour >= 17;
        }

        /// <summary>
        /// The effective date to quote with, as "MM/dd/yyyy" ("MM-dd-yyyy" when Args holds
        /// "Dash224"). A blank date, a date that can't be read or one in the past is replaced by
        /// today's date, and the change is written to the log.
        /// </summary>
        public static string DateSetPolicyEffectiveDate(string Submitted, string LogFileName, params string[] Args)
        {
            string format = Args != null && Array.IndexOf(Args, "Dash224") >= 0 ? "MM-dd-yyyy" : "MM/dd/yyyy";

            DateTime date;
            if (!TryGetDate(Submitted, out date) || date.Date < DateTime.Today)
            {
                Logging.writeLog("Policy effective date '" + Submitted + "' is blank, invalid or in the past; using today's date " + DateTime.Today.ToString("MM/dd/yyyy", usCulture), LogFileName);
                date = DateTime.Today;
            }

            return date.ToString(format, usCulture);
        }

        /// <summary>
        /// The date a driver was first licensed: the birth date plus the age first licensed, as
        /// "MM/dd/yyyy". "" when either is missing.
        /// </summary>
        public static string GetDriverDateFirstLicensed(string DateOfBirth, string AgeFirstLicensed)
        {
            DateTime birthDate;
            int age = ConvertStringToInteger(GetNumbersOnlyOrReturnEmpty(AgeFirstLicensed));
            if (!TryGetDate(DateOfBirth, out birthDate) || age <= 0)
                return "";

            return birthDate.AddYears(age).ToString("MM/dd/yyyy", usCulture);
        }

        /// <summary>
        /// The date the driver was first licensed (see the overload taking birth date and age).
        /// </summary>
        public static string GetDriverDateFirstLicensed(Driver Driver)
        {
            if (Driver == null)
                return "";

            return GetDriverDateFirstLicensed(Driver.DateOfBirth, Driver.AgeFirstLicensed);
        }

        #endregion
    }
}
