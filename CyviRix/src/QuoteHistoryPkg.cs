/*
 * Bundles settable values, several as Low/High pairs, with no logic; nothing here keeps a Low at
 * or below its High.
 */
namespace CyviRix
{
    public class QuoteHistoryPkg
    {
        public int LowYear { get; set; }

        public int HighYear { get; set; }

        public string Zip3 { get; set; }
        public int SqFtLow { get; set; }
        public int SqFtHigh { get; set; }
        public string FormType { get; set; }
        public double LowCovA { get; set; }
        public double HighCovA { get; set; }
        public string Construction { get; set; }
        public bool NoZeroPremium { get; set; }
        public string Carrier { get; set; }
        public bool MyCarriersOnly { get; set; }
        /// <summary>
        /// Premium is held as text, unlike the numeric int and double members.
        /// </summary>
        public string Premium { get; set; }
        public int Timeframe { get; set; }
        public bool PersProp { get; set; }
    }
}
