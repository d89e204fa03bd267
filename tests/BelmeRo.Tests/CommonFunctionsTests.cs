using System;
using System.Collections.Generic;
using System.Globalization;
using CyviRix;
using Xunit;

namespace BelmeRo.Tests
{
    public class CommonFunctionsTests
    {
        /// <summary>
        /// Formats with the invariant culture so the expected text is MM/dd/yyyy on any machine,
        /// and counts from today so the tests do not age.
        /// </summary>
        private static string Day(int daysFromToday)
        {
            return DateTime.Today.AddDays(daysFromToday).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        }

        // Carrier pages and lead fields come back as text with signs, commas and words around the number.
        [Fact]
        public void NumbersAreReadOutOfFieldText()
        {
            // Only digits are kept, so the decimal point goes too and the cents join the number:
            // 250,000.00 becomes 25000000.
            Assert.Equal("25000000", CommonFunctions.GetNumbersOnly("$250,000.00"));
            // Text with no digits gives "0" here but "" from the OrReturnEmpty variant on the next
            // line.
            Assert.Equal("0", CommonFunctions.GetNumbersOnly("None"));
            Assert.Equal("", CommonFunctions.GetNumbersOnlyOrReturnEmpty("None"));
            // This variant keeps the point and drops the trailing words.
            Assert.Equal("1234.50", CommonFunctions.GetNumbersAndDecimalOnly("$1,234.50 per year"));
            Assert.Equal(0, CommonFunctions.ConvertStringToInteger("Excluded"));
            // The fraction is cut off, not rounded: 12.9 gives 12.
            Assert.Equal(12, CommonFunctions.ConvertStringToInteger("12.9"));
            Assert.Equal(2500, "Deductible 2,500".GetNumbersOnly().ConvertStringToInteger());
            Assert.Equal(1234.5, CommonFunctions.ReturnDoubleFromString("Premium: 1,234.50"));
            Assert.True(CommonFunctions.IsNumeric("1,000.25"));
            Assert.False(CommonFunctions.IsInteger("4.2"));
        }

        // Names, phones and states are cleaned before they are typed into carrier forms.
        [Fact]
        public void NamesPhonesAndStatesAreCleanedForCarrierForms()
        {
            // The hyphen survives while the digit and "!" go, which leaves "nd".
            Assert.Equal("Mary-Ann nd", CommonFunctions.RemoveSpecialCharactersAndNumbers("Mary-Ann 2nd!"));
            // "#" is removed but the period stays.
            Assert.Equal("12 Main St. 4", CommonFunctions.RemoveSpecialCharacters("12 Main St. #4"));
            Assert.True(CommonFunctions.HasSpecialCharacters("O'Brien"));
            Assert.Equal("Jose Pena", CommonFunctions.RemoveDiacritics("José Peña"));

            // The leading country code 1 is dropped before the number is formatted.
            Assert.Equal("(305) 555-1234", CommonFunctions.FormatPhoneNumber("1-305-555-1234"));
            Assert.Equal("305-555-1234", "305.555.1234".PhoneToDashes());
            Assert.Equal(new[] { "305", "555", "1234" }, CommonFunctions.ParsePhoneNumber("(305) 555-1234"));
            Assert.False(CommonFunctions.IsValidPhone("000-000-0000"));
            // The first two candidates are empty or too short, so the third is returned.
            Assert.Equal("(305) 555-1234", CommonFunctions.GetLivePhoneNumber("", "123", "(305) 555-1234"));
            // A number without an area code gives a message starting "Error" instead of throwing.
            Assert.StartsWith("Error", CommonFunctions.ValidPhone("555-1234"));

            // A lower-case abbreviation is accepted.
            Assert.Equal("Florida", "fl".GetStateFromAbrev());
            Assert.Equal("FL", CommonFunctions.GetAbrevFromState("Florida"));
            // Zips are left-padded with zeros to five digits.
            Assert.Equal("02134", CommonFunctions.Zip5("2134"));
            // The hyphen and the description after the colon are dropped.
            Assert.Equal("HO3", CommonFunctions.GetFormType("HO-3: Home Owners Policy"));
            Assert.Equal("MHO", CommonFunctions.GetFormType("MHO: Mobile Home Owners Policy"));

            // Empty entries are passed over, and the match ignores case but returns the list's own
            // spelling.
            Assert.Equal("CAMRY", new List<string> { "", "CAMRY", "COROLLA" }.GetVehicleModelMatch("Camry LE"));
            // The model need not appear whole in the text: "Silverado 1500" still picks "SILVERADO
            // K1500".
            Assert.Equal("SILVERADO K1500", CommonFunctions.GetVehicleModelMatch(new List<string> { "TAHOE", "SILVERADO K1500" }, "Silverado 1500"));
            // No match gives "", not null.
            Assert.Equal("", CommonFunctions.GetVehicleModelMatch(new List<string> { "TAHOE" }, "F150"));

            // Check digit X, the standard worked example.
            Assert.Equal("1M8GDM9AXKP042788", CommonFunctions.CreateVINWithCheckSum("1M8GDM9A0KP042788"));
        }

        // Ages, claim windows and effective dates are counted in whole days, months and years.
        [Fact]
        public void DateArithmeticCountsWholeUnits()
        {
            // The birthday falls tomorrow, so the age is still 29.
            string justUnderThirty = DateTime.Today.AddYears(-30).AddDays(1).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
            Assert.Equal(29, CommonFunctions.GetYearsDifferenceFromDate(justUnderThirty));
            Assert.Equal(0, CommonFunctions.GetYearsDifferenceFromDate(Day(-30)));
            // With these flags a part year counts as 1; by default 30 days is 0 years.
            Assert.Equal(1, CommonFunctions.GetYearsDifferenceFromDate(Day(-30), true, false));
            // An unparsable date gives 0 instead of throwing.
            Assert.Equal(0, CommonFunctions.GetYearsDifferenceFromDate("not a date"));

            // The result is the date minus today: a future date is positive and a past one
            // negative.
            Assert.Equal(45, CommonFunctions.GetDaysDifferenceFromDate(Day(45)));
            Assert.Equal(-45, Day(-45).GetDaysDifferenceFromDate());
            Assert.Equal(14, DateTime.Today.AddMonths(-14).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture).GetMonthsDifferenceFromDate());
            // The first date minus the second: 05/20 minus 05/17 is 3, and swapping them gives -3.
            Assert.Equal(3, CommonFunctions.GetDaysDifferenceBetweenDates("05/20/2025", "05/17/2025"));
            Assert.Equal(-3, CommonFunctions.GetDaysDifferenceBetweenDates("05/17/2025", "05/20/2025"));
            // 01/15 to 06/01 is 4 months and 17 days; only the 4 whole months count.
            Assert.Equal(4, CommonFunctions.GetMonthsDifferenceBetweenDates("06/01/2024", "01/15/2024"));
            // Plain years as text: 2015 minus 1990 is 25.
            Assert.Equal(25, CommonFunctions.GetYearsDifferenceBetweenYears("2015", "1990"));
            Assert.Equal(16, CommonFunctions.GetYearsDifferenceBetweenDates("03/10/1980", "03/10/1996"));

            // Single-digit months and days are padded on the way to yyyy-MM-dd.
            Assert.Equal("2020-01-05", CommonFunctions.ConvertDateFromMiddleEndianToBigEndian("1/5/2020"));
            Assert.Equal("01/05/2020", CommonFunctions.ConvertDateFromBigEndianToMiddleEndian("2020-01-05T00:00:00"));
            // The time and AM/PM are dropped and the date is padded.
            Assert.Equal("01/05/2020", CommonFunctions.AddLeadingZerosToDate("1/5/2020 12:00:00 AM"));
            Assert.Equal("2020-01-05", CommonFunctions.CreateAcordDateTime("01/05/2020", true, false));
            // Empty input stays empty instead of becoming a date.
            Assert.Equal("", CommonFunctions.CreateAcordDateTime("", true, false));

            // A future effective date is kept; a past one (next line) is moved to today.
            Assert.Equal(Day(10), CommonFunctions.DateSetPolicyEffectiveDate(Day(10), "CommonFunctionsTests"));
            Assert.Equal(Day(0), CommonFunctions.DateSetPolicyEffectiveDate(Day(-10), "CommonFunctionsTests"));
            // The "Dash224" format gives dashes in place of slashes.
            Assert.Equal(Day(10).Replace("/", "-"), CommonFunctions.DateSetPolicyEffectiveDate(Day(10), "CommonFunctionsTests", "Dash224"));
            Assert.True(CommonFunctions.DateIsPast(Day(-1)));
            Assert.False(CommonFunctions.DateIsPast(Day(1)));
            // 03/10/1980 plus 16 years is 03/10/1996.
            Assert.Equal("03/10/1996", CommonFunctions.GetDriverDateFirstLicensed("03/10/1980", "16"));
        }

        // Coverages B, C and D follow from Coverage A by percent, and deductibles are paired within the carrier's options.
        [Fact]
        public void CoverageArithmeticFollowsCoverageA()
        {
            // 2% of 250000 is 5000; the percent sign is optional, and "$" and commas are read
            // past.
            Assert.Equal("5000", CommonFunctions.GetCoverageBFromPercent("250000", "2%"));
            Assert.Equal("125000", CommonFunctions.GetCoverageCByPercent("$250,000", "50"));
            Assert.Equal("50000", CommonFunctions.GetCoverageDFromPercent("250000", "20%"));
            // The reverse of the above: 125000 of 250000 is "50%".
            Assert.Equal("50%", CommonFunctions.GetCoverageCPercent("250000", "125000"));
            // A zero Coverage A gives "" rather than a division by zero.
            Assert.Equal("", CommonFunctions.GetCoverageBPercent("0", "5000"));
            // Amounts with "$" and commas are compared as numbers.
            Assert.True(CommonFunctions.IsCovAmount1LessThanCovAmount2("200,000", "$250,000"));

            // 251,300 rounds up to the next multiple of 1000, 252000; an exact multiple stays as
            // it is.
            Assert.Equal("252000", CommonFunctions.RoundUp("$251,300", 1000));
            Assert.Equal("252000", CommonFunctions.RoundUp("252000", 1000));
            Assert.Equal("251000", CommonFunctions.RoundDown("251,900", 1000));
            // Any fraction goes up: 62500.2 gives 62501.
            Assert.Equal("62501", CommonFunctions.RoundUpToNextWholeNumber("62500.2"));

            // 2% of $250,000 is $5,000, the wind option nearest the wanted 2% that is not below the $1,000 AOP.
            Tuple<string, string> combo = CommonFunctions.GetBestAOPWindCombo(new double[] { 500, 1000, 2500, 5000 }, new double[] { 500, 2, 5, 10 }, "250000", "1000", "2%");
            // Item1 is the AOP and Item2 the wind option as written in the list, so 2 means 2%.
            Assert.Equal("1000", combo.Item1);
            Assert.Equal("2", combo.Item2);
            // A $500 hurricane deductible may not sit below a $2,500 AOP, so the nearest allowed wind option is taken.
            combo = CommonFunctions.GetBestAOPWindCombo(new double[] { 500, 1000, 2500, 5000 }, new double[] { 500, 2, 5, 10 }, "250000", "2500", "500");
            // 2% of 250000 is 5000, which is not below the 2500 AOP.
            Assert.Equal("2500", combo.Item1);
            Assert.Equal("2", combo.Item2);

            // The same value can give different letters by county, so both arguments matter.
            Assert.Equal("C", CommonFunctions.TerrainCalculation("Miami-Dade", "10"));
            Assert.Equal("C", CommonFunctions.TerrainCalculation("Pinellas", "0.1"));
            Assert.Equal("B", CommonFunctions.TerrainCalculation("Orange", "25"));
            Assert.True(CommonFunctions.IsSFHAFloodZone("AE"));
            Assert.False(CommonFunctions.IsSFHAFloodZone("X"));
            // The two conversions do not round-trip: 600 sq ft gives 2.5, yet 2 gives 500.
            Assert.Equal("2.5", CommonFunctions.GarageSqFtToCapacity("600"));
            Assert.Equal("500", CommonFunctions.GarageCapacityToSqFt("2"));

            HO ho = new HO { YearBuilt = "1990", UpdateRoofYear = "2015", Carpet = "40", Tile = "60" };
            // Counts as renovated because the roof was updated in 2015 on a 1990 home.
            Assert.True(CommonFunctions.CheckIfHomeRenovated(ho));
            // 40 carpet plus 60 tile is 100.
            Assert.Equal("100", CommonFunctions.GetTotalFlooringPercent(ho));
            Assert.False(CommonFunctions.IsHomeSameOrNewerThanYear(ho.YearBuilt, 2002));
        }
    }
}
