using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// The CommonFunctions helpers that callers also write as extensions, e.g.
    /// value.GetNumbersOnly().ConvertStringToInteger(). Each one only hands over to the
    /// CommonFunctions method of the same name. They live apart because "using static
    /// CyviRix.CommonFunctions" does not bring extension methods in as plain names, and several
    /// files call these plainly (GetNumbersOnly(x), WaitUsingTicks(1)).
    /// </summary>
    public static class CommonFunctionsExtensions
    {
        /// <summary>
        /// Calling any of these on a null string does not throw at the call site. The null is
        /// passed on unchanged to CommonFunctions, which decides what happens.
        /// </summary>
        public static string GetNumbersOnly(this string Submitted) => CommonFunctions.GetNumbersOnly(Submitted);

        public static string GetNumbersOnlyOrReturnEmpty(this string Submitted) => CommonFunctions.GetNumbersOnlyOrReturnEmpty(Submitted);

        public static string GetNumbersAndDecimalOnly(this string Submitted) => CommonFunctions.GetNumbersAndDecimalOnly(Submitted);

        public static int ConvertStringToInteger(this string Submitted) => CommonFunctions.ConvertStringToInteger(Submitted);

        public static double ConvertStringToDouble(this string Submitted) => CommonFunctions.ConvertStringToDouble(Submitted);

        public static bool IsNumeric(this string Submitted) => CommonFunctions.IsNumeric(Submitted);

        public static bool IsDate(this string Submitted) => CommonFunctions.IsDate(Submitted);

        public static string RemoveSpecialCharacters(this string Submitted) => CommonFunctions.RemoveSpecialCharacters(Submitted);

        public static string RemoveSpecialCharactersAndNumbers(this string Submitted) => CommonFunctions.RemoveSpecialCharactersAndNumbers(Submitted);

        public static string ToTitleCase(this string Submitted) => CommonFunctions.ToTitleCase(Submitted);

        public static string FirstLetterUpperCase(this string Submitted) => CommonFunctions.FirstLetterUpperCase(Submitted);

        public static string PhoneToDashes(this string Submitted) => CommonFunctions.PhoneToDashes(Submitted);

        public static bool CheckVinIsValid(this string VIN) => CommonFunctions.CheckVinIsValid(VIN);

        public static string GetStateFromAbrev(this string Abbreviation) => CommonFunctions.GetStateFromAbrev(Abbreviation);

        public static string ConvertDateFromMiddleEndianToBigEndian(this string Submitted) => CommonFunctions.ConvertDateFromMiddleEndianToBigEndian(Submitted);

        public static int GetDaysDifferenceFromDate(this string Submitted) => CommonFunctions.GetDaysDifferenceFromDate(Submitted);

        public static int GetMonthsDifferenceFromDate(this string Submitted) => CommonFunctions.GetMonthsDifferenceFromDate(Submitted);

        /// <summary>
        /// The list is the receiver and the submitted text is the argument, as in
        /// options.GetVehicleModelMatch(text). Swapping the two does not compile.
        /// </summary>
        public static string GetVehicleModelMatch(this List<string> Options, string Submitted) => CommonFunctions.GetVehicleModelMatch(Options, Submitted);

        /// <summary>
        /// The receiver must already be a double. 1.WaitUsingTicks() does not compile, because
        /// extension lookup skips numeric conversions. Write 1.0.WaitUsingTicks() or call
        /// WaitUsingTicks(1) plainly.
        /// </summary>
        public static void WaitUsingTicks(this double Seconds) => CommonFunctions.WaitUsingTicks(Seconds);

        public static double ElapsedTime(this DateTime StartTime) => CommonFunctions.ElapsedTime(StartTime);

        public static void EnableAndShowControl(this Control Control) => CommonFunctions.EnableAndShowControl(Control);

        public static void DisableAndHideControl(this Control Control) => CommonFunctions.DisableAndHideControl(Control);

        /// <summary>
        /// Internal, so only code in this assembly can call it as an extension on Claim.
        /// </summary>
        internal static bool IsClaimEarthMovement(this Claim Claim) => CommonFunctions.IsClaimEarthMovement(Claim);
    }
}
