/*
 * Holds the six wind-mitigation answers for a property as strings and supplies the fixed choice
 * list for each one. Every list starts with an empty string so that a blank choice is offered.
 * IsEmpty reports whether all six answers are blank, and two of the list getters change with a
 * state abbreviation.
 */
using System;
using System.Collections.Generic;

namespace CyviRix
{
    public class WindMit
    {
        public string FormType { get; set; } 
        public string RoofCovering { get; set; }
        public string RoofDeckAttachment { get; set; }
        public string RoofWallConnection { get; set; }
        public string SecondaryWaterResistance { get; set; }
        public string OpeningProtection { get; set; }

        /// <summary>
        /// True only when each of the six properties is null, empty or whitespace; it is recomputed
        /// on every read, so it follows later edits.
        /// </summary>
        public bool IsEmpty => ChecWindMitEmpty();

        /// <summary>
        /// Returns false at the first non-blank field; for example, a WindMit with only
        /// OpeningProtection set to "Basic" still yields false.
        /// </summary>
        private bool ChecWindMitEmpty()
        {
                    if (!string.IsNullOrWhiteSpace(FormType)) return false;
                    if (!string.IsNullOrWhiteSpace(RoofCovering)) return false;
                    if (!string.IsNullOrWhiteSpace(RoofDeckAttachment)) return false;
                    if (!string.IsNullOrWhiteSpace(RoofWallConnection)) return false;
                    if (!string.IsNullOrWhiteSpace(SecondaryWaterResistance)) return false;
                    if (!string.IsNullOrWhiteSpace(OpeningProtection)) return false;

            return true;

        }



        public static List<string> GetFormTypeOptions()
        {
            return new List<string> { "", "2010", "2012" };
        }

        public static List<string> GetRoofCoveringOptions()
        {
            return new List<string> { "", "Unknown", "Non-FBC", "Meets FBC 2001", "Meets FBC 1994", "Reinf Concrete Roof Deck" };
        }

        public static List<string> GetRoofDeckAttachmentOptions()
        {
            return new List<string> { "", "Unknown", "Level A", "Level B", "Level C", "Reinforced Concrete Roof Deck", "Metal Deck - Type II or III", "Wood Deck - Type II only" };
        }

        public static List<string> GetRoofWallConnectionOptions()
        {
            return new List<string> { "", "Unknown", "Toe Nails", "Clips", "Single Wraps", "Double Wraps", "N/A", "Structural" };
        }

        public static List<string> GetSecondaryWaterResistanceOptions()
        {
            return new List<string> { "", "Yes", "No" };
        }

        /// <summary>
        /// A blank abbreviation, "SC" or "FL" gets the Basic/Hurricane Protection wording, and any
        /// other value, such as "TX", gets the all-openings/windows-only wording. The comparison is
        /// exact, so a lowercase "fl" takes the second list.
        /// </summary>
        public static List<string> GetOpeningProtectionOptions(string stateAbbreviation = "")
        {
            if (string.IsNullOrWhiteSpace(stateAbbreviation) || stateAbbreviation == "SC" || stateAbbreviation == "FL")
                return new List<string> { "", "Unknown or None", "Basic", "Hurricane Protection" };

            return new List<string> { "", "Unknown or None", "All Openings protected", "Only Windows protected" };

        }

        /// <summary>
        /// Only an exact "TX" drops the final "Fortified" entry; every other value, blank included,
        /// gets all six entries.
        /// </summary>
        public static List<string> GetIBHSOptions(string stateAbbreviation = "")
        {
            if (stateAbbreviation == "TX")
                return new List<string> { "", "None", "Bronze", "Silver", "Gold" };

            return new List<string> { "", "None", "Bronze", "Silver", "Gold", "Fortified" };
        }

        public static List<string> GetBuildingCodeDiscountOptions()
        {
            return new List<string> { "", "No", "Yes" };
        }
    }
}
