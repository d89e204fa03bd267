/*
 * Stores the flood details for one property of a lead, and supplies the fixed choice lists for its
 * text fields that have them. Each static Get...Options method builds and returns a new list on
 * every call. Every list starts with an empty string, so a control bound to it can show no
 * selection. The stored text for fields such as PolicyType or FloodDeductible is expected to match
 * one of these entries, but nothing in the class checks that.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace CyviRix
{
    /// <summary> Used for FloodQuote </summary>
    public class Flood
    {
        /// <summary>
        /// The three integer keys are set to 0, the same value an int has by default.
        /// </summary>
        public int Id { get; set; } = 0;
        public int Lead_Id { get; set; } = 0;
        public int PropertyId { get; set; } = 0;
        /// <summary>
        /// String fields stay null until assigned. FloodZone, CommunityNumber and the date fields
        /// have no choice list here, so any text is accepted.
        /// </summary>
        public string FloodZone { get; set; }
        public string CommunityNumber { get; set; }
        public string CommunityDescription { get; set; }
        public string MapPanel { get; set; }
        public string MapPanelSuffix { get; set; }
        /// <summary>
        /// Holds display text such as "$1,000" from GetFloodDeductibleOptions, not a number.
        /// </summary>
        public string FloodDeductible { get; set; }
        public string PolicyType { get; set; }
        public string WaitingPeriod { get; set; }
        public string PriorFloodLoss { get; set; }
        /// <summary>
        /// These flags have no initializer, so they start false.
        /// </summary>
        public bool Grandfathering { get; set; }
        public bool HaveFloodElevationCert { get; set; }
        public string ElevationCertDate { get; set; }
        public string PhotographDate { get; set; }
        public string Diagram { get; set; }
        public string BuildingCoverage { get; set; }
        public string ContentsCoverage { get; set; }
        public string ElevationDifference { get; set; }
        public bool NonParticipatingFloodCommunity { get; set; }
        public bool CBRAZone { get; set; }
        public string FloodCarrier { get; set; }
        public string CarrierType { get; set; }
        public string FloodPriorPolicyId { get; set; }
        public string FloodExpirationDate { get; set; }

        #region Options
        /// <summary>
        /// A new list on each call means a caller can add or remove items without changing what
        /// later calls return.
        /// </summary>
        public static List<string> GetPolicyTypeOptions()
        {
            return new List<string>(){"",
                                    "Standard",
                                    "Preferred Risk (PRP)",
                                    "Mortgage Portfolio Protection Program (MPPP)"
                                   };
        }
        public static List<string> GetWaitingPeriodOptions()
        {
            return new List<string>(){"",
                                    "Standard 30 Day wait",
                                    "Loan Closing - No Wait",
                                    "Map Revision",
                                    "Rollover/Transfer"
                                   };
        }
        /// <summary>
        /// The empty entry means no choice was made, while "None" is a real answer.
        /// </summary>
        public static List<string> GetCarrierTypeOptions()
        {
            return new List<string>(){"",
                                        "None",
                                        "NFIP",
                                        "Private"
                                     };
        }
        public static List<string> GetPriorFloodLossOptions()
        {
            // Yes/No is kept as text rather than bool, so the empty entry can stand for no answer.
            return new List<string>(){"",
                                    "No",
                                    "Yes"
                                   };
        }
        public static List<string> GetFloodDeductibleOptions()
        {
            // Entries include the dollar sign and thousands comma. Parsing one to a number needs
            // both removed first, for example "$1,250" gives 1250.
            return new List<string>(){"",
                                    "$500",
                                    "$1,000",
                                    "$1,250",
                                    "$1,500",
                                    "$2,000",
                                    "$2,500",
                                    "$3,000",
                                    "$3,500",
                                    "$4,000",
                                    "$4,500",
                                    "$5,000",
                                    "$10,000",
                                    "$20,000"
                                   };
        }
        public static List<string> GetElevationDifferenceOptions()
        {
            // "Below 0" and "3 or more" are not plain numbers, so this is a set of labels and not
            // a numeric range.
            return new List<string>(){"",
                                    "Below 0",
                                    "0",
                                    "+1",
                                    "+2",
                                    "3 or more"
                                   };
        }
        public static List<string> GetMapPanelSuffixOptions()
        {
            // Returns the same nine entries as GetFloodDiagramOptions: the empty entry and the
            // letters A through H.
            return new List<string>(){"",
                                    "A",
                                    "B",
                                    "C",
                                    "D",
                                    "E",
                                    "F",
                                    "G",
                                    "H"
                                   };
        }
        public static List<string> GetFloodDiagramOptions()
        {
            return new List<string>(){"",
                                    "A",
                                    "B",
                                    "C",
                                    "D",
                                    "E",
                                    "F",
                                    "G",
                                    "H"
                                   };
        }
        #endregion
    }
}
