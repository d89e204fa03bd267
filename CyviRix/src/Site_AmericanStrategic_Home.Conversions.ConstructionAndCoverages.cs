/*
 * Translates a submitted quote's answers into the option labels used by a home insurance carrier's
 * forms: construction, garage, structure type, billing, prior liability, form type and the
 * percentage or limit for coverages B through F. Each method is a lookup that returns a fixed
 * string, chosen by the submitted value and often also by ho.State and ho.FormType. No call order
 * is imposed among the methods, but the ho fields they read must be filled before any of them
 * runs. Unrecognized submitted values fall to a default label rather than throwing, and
 * GetFormType hands them back unchanged.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using RestSharp;

namespace CyviRix
{
    public sealed partial class Site_AmericanStrategic_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Public static list of three package labels shared by every instance; readonly only stops
        /// the field from being reassigned, so callers can still add or remove items.
        /// </summary>
        public static readonly List<string> shieldList = new List<string> { "None", "Home Shield Package", "Home Shield Plus Package" };

        /// <summary>
        /// Returns a pair: Item1 is the construction class (Masonry, Frame, Masonry/Veneer or
        /// Superior) and Item2 is the finer exterior wall type within that class.
        /// </summary>
        private Tuple<string, string> GetConstruction(string Submitted)
        {
            // The AL/SC/TX table and the FL/other table hold the same mappings, so a change to a
            // single mapping has to be made in both branches for every state to behave alike.
            switch (ho.State)
            {
                case "AL":
                case "SC":
                case "TX":
                    switch (Submitted)
                    {
                        case "Concrete Block": return Tuple.Create("Masonry", "Concrete Block");
                        case "Concrete Block - Stucco": return Tuple.Create("Masonry", "Stucco");
                        case "Solid Brick": return Tuple.Create("Masonry", "Solid Brick");
                        case "Solid Stone": return Tuple.Create("Masonry", "Stone");

                        // Plain "Frame" gets the same wall type as "Frame - Stucco", and all three
                        // veneer inputs collapse to the single "Brick Veneer" wall type.
                        case "Frame": return Tuple.Create("Frame", "Stucco");
                        case "Frame - Stucco": return Tuple.Create("Frame", "Stucco");
                        case "Aluminum Siding": return Tuple.Create("Frame", "Aluminum Siding");
                        case "Vinyl Siding": return Tuple.Create("Frame", "Vinyl Siding");
                        case "Wood Siding": return Tuple.Create("Frame", "Wood");
                        case "Hardiplank Siding": return Tuple.Create("Frame", "Hardiplank Siding");
                        case "Masonry Veneer": return Tuple.Create("Masonry/Veneer", "Brick Veneer");
                        case "Brick Veneer": return Tuple.Create("Masonry/Veneer", "Brick Veneer");
                        case "Stone Veneer": return Tuple.Create("Masonry/Veneer", "Brick Veneer");
                        case "Logs": return Tuple.Create("Frame", "Logs, Solid");
                        case "Asbestos": return Tuple.Create("Frame", "Asbestos Siding");
                        case "Superior": return Tuple.Create("Superior", "Concrete Block");

                        // Mixed construction is resolved through a second answer; for example,
                        // "Masonry 50% - Frame 50%" with ho.FrameConstruction set to "Vinyl
                        // Siding" yields (Frame, Vinyl Siding), while an unknown value there
                        // yields the default pair.
                        case "Masonry 50% - Frame 50%":
                        case "Masonry 67% - Frame 33%":
                            return GetConstruction(ho.FrameConstruction);

                        // With three quarters masonry, the masonry answer ho.MasonryConstruction
                        // decides the result instead of the frame answer.
                        case "Masonry 75% - Frame 25%": return GetConstruction(ho.MasonryConstruction);

                        // Any unlisted or null input becomes (Masonry, Concrete Block).
                        default: return Tuple.Create("Masonry", "Concrete Block");
                    }
                // The "FL" label shares its body with default, so every state code outside AL, SC
                // and TX, including a null one, uses this table.
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "Concrete Block": return Tuple.Create("Masonry", "Concrete Block");
                        case "Concrete Block - Stucco": return Tuple.Create("Masonry", "Stucco");
                        case "Solid Brick": return Tuple.Create("Masonry", "Solid Brick");
                        case "Solid Stone": return Tuple.Create("Masonry", "Stone");

                        case "Frame": return Tuple.Create("Frame", "Stucco");
                        case "Frame - Stucco": return Tuple.Create("Frame", "Stucco");
                        case "Aluminum Siding": return Tuple.Create("Frame", "Aluminum Siding");
                        case "Vinyl Siding": return Tuple.Create("Frame", "Vinyl Siding");
                        case "Wood Siding": return Tuple.Create("Frame", "Wood");
                        case "Hardiplank Siding": return Tuple.Create("Frame", "Hardiplank Siding");
                        case "Masonry Veneer": return Tuple.Create("Masonry/Veneer", "Brick Veneer");
                        case "Brick Veneer": return Tuple.Create("Masonry/Veneer", "Brick Veneer");
                        case "Stone Veneer": return Tuple.Create("Masonry/Veneer", "Brick Veneer");
                        case "Logs": return Tuple.Create("Frame", "Logs, Solid");
                        case "Asbestos": return Tuple.Create("Frame", "Asbestos Siding");
                        case "Superior": return Tuple.Create("Superior", "Concrete Block");

                        case "Masonry 50% - Frame 50%":
                        case "Masonry 67% - Frame 33%":
                            return GetConstruction(ho.FrameConstruction);

                        case "Masonry 75% - Frame 25%": return GetConstruction(ho.MasonryConstruction);

                        default: return Tuple.Create("Masonry", "Concrete Block");
                    }
            }
        }

        /// <summary>
        /// Combines garage type and capacity into one label. Capacity is matched as an exact
        /// string, so "2.0" or " 2" falls through to "none". Fractional capacities round up to the
        /// next label: "1.5" gives a two-car label.
        /// </summary>
        private string GetGarage(string Type, string Capacity)
        {
            switch (Type)
            {
                case "None":
                    return "none";

                // Both detached variants also get the "-Attached" labels, and every capacity from
                // "2.5" up to "8.5" caps at "3-Car-Attached".
                case "Attached":
                case "Detached":
                case "Detached w/ Living Area Above":
                    switch (Capacity)
                    {
                        case "0": return "none";
                        case "1": return "1-Car-Attached";
                        case "1.5":
                        case "2": return "2-Car-Attached";
                        case "2.5":
                        case "3":
                        case "3.5":
                        case "4":
                        case "4.5":
                        case "5":
                        case "5.5":
                        case "6":
                        case "6.5":
                        case "7":
                        case "7.5":
                        case "8":
                        case "8.5": return "3-Car-Attached";
                    }
                    // Reached when the capacity is not listed, for example "9", which leads to the
                    // final "none".
                    break;

                case "Built in":
                    switch (Capacity)
                    {
                        case "0": return "none";
                        case "1": return "1-Car-Built-in";
                        case "1.5":
                        case "2": return "2-Car-Built-in";
                        case "2.5":
                        case "3":
                        case "3.5":
                        case "4":
                        case "4.5":
                        case "5":
                        case "5.5":
                        case "6":
                        case "6.5":
                        case "7":
                        case "7.5":
                        case "8":
                        // Built-in garages of "2.5" cars or more get the three-car label only in
                        // SC; elsewhere they cap at two cars, so capacity "4" in TX gives
                        // "2-Car-Built-in".
                        case "8.5": return ho.State == "SC" ? "3-Car-Built-in" : "2-Car-Built-in";
                    }
                    break;

                case "Carport":
                case "Carport - 1 Wall":
                case "Carport - 1 Wall-Storage 4x6":
                case "Carport - 1 Wall-Storage 4x12":
                case "Carport - 1 Wall-Storage 4x16":
                case "Carport - 1 Wall-Storage 4x20":
                case "Carport - 2 Wall":
                case "Carport - 2 Wall-Storage 4x6":
                // Matching is case-sensitive, so the "Carport" and "CarPort" spellings are
                // separate cases; a spelling that does not appear here exactly gets "none".
                case "CarPort - 2 Wall-Storage 4x12":
                case "CarPort - 2 Wall-Storage 4x16":
                case "CarPort - 2 Wall-Storage 4x20":
                case "CarPort - 3 Wall":
                case "CarPort - 3 Wall-Storage 4x6":
                case "CarPort - 3 Wall-Storage 4x12":
                case "CarPort - 3 Wall-Storage 4x16":
                case "CarPort - 3 Wall-Storage 4x20":
                    switch (Capacity)
                    {
                        case "0": return "none";
                        case "1": return "1-Car-Carport";
                        case "1.5":
                        case "2":
                        case "2.5":
                        case "3":
                        case "3.5":
                        case "4":
                        case "4.5":
                        case "5":
                        case "5.5":
                        // Carport capacities "1.5" through "6" all give the two-car label;
                        // anything larger, such as "7", breaks out and ends as "none".
                        case "6": return "2-Car-Carport";
                    }
                    break;
            }

            // Shared fallback for an unknown garage type or an unlisted capacity.
            return "none";
        }

        /// <summary>
        /// End and center units collapse to one structure label, "Quadplex" is renamed
        /// "Quadruplex", and any unlisted input becomes "Single Family".
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family": return "Single Family";
                case "Townhouse (End Unit)": return "Townhouse";
                case "Townhouse (Center Unit)": return "Townhouse";
                case "Rowhouse(End Unit)": return "Rowhouse";
                case "Rowhouse(Center Unit)": return "Rowhouse";
                case "Duplex": return "Duplex";
                case "Triplex": return "Triplex";
                case "Quadplex": return "Quadruplex";
                case "Condo": return "Condo";
                case "Apartment": return "Apartment";
                // Mobile homes map to an empty string, which is distinct from the "Single Family"
                // default.
                case "Mobile Home": return "";
                default: return "Single Family";
            }
        }

        /// <summary>
        /// The two recognized billing choices pass through unchanged; any other value, including
        /// null, takes the full-pay label below.
        /// </summary>
        private string GetBillTo(string Submitted)
        {
            switch (Submitted)
            {
                case "Mortgage Billed": return "Mortgage Billed";
                case "Insured Pay Plan": return "Insured Pay Plan";
            }

            // "Insured Full Pay"
            return "Insured Full Pay";
        }

        /// <summary>
        /// The branch is chosen by substring, so a full description such as "HO-3: Home Owners
        /// Policy" matches. HO-3 is tested first, and any form type containing neither "HO-3" nor
        /// "HO-4", DP-3 included, takes the last branch.
        /// </summary>
        private string GetPriorLiability(string Submitted)
        {
            if (ho.FormType.Contains("HO-3"))
            {
                switch (Submitted)
                {
                    // Submitted dollar limits are grouped into bands around $300,000; for example,
                    // "$200,000" becomes "Less than $300,000".
                    case "$100,000":
                    case "$200,000":
                        return "Less than $300,000";

                    case "$300,000": return "$300,000";

                    case "$400,000":
                    case "$500,000":
                        return "Greater than $300,000";

                    case "First Time Home Buyer": return "First Time Home Buyer";

                    // An unlisted HO-3 value depends on ho.AnyLapses: only the exact string "Yes"
                    // gives the lapse label, and anything else gives the lowest band.
                    default:
                        if (ho.AnyLapses == "Yes") return "Lapse in Coverage";
                        return "Less than $300,000";
                }
            }
            else if (ho.FormType.Contains("HO-4"))
            {
                switch (Submitted)
                {
                    case "$100,000":
                    case "$200,000":
                        return "Less than $300,000";

                    case "$300,000": return "$300,000";

                    case "$400,000":
                    case "$500,000":
                        return "Greater than $300,000";

                    // HO-4 has no first-time-buyer case, so that answer and every unlisted one get
                    // the no-prior/lapse label.
                    default: return "No Prior or Lapse greater than 30 days";
                }
            }
            else // HO-6
            {
                // The last branch uses its own ranges, so "$200,000" lands in "$100,001 -
                // $300,000" rather than below $300,000.
                switch (Submitted)
                {
                    case "$100,000": return "$10,000 - $100,000";
                    case "$200,000":
                    case "$300,000":
                        return "$100,001 - $300,000";

                    case "$400,000":
                    case "$500,000":
                        return "$300,001 +";

                    case "First Time Home Buyer": return "First Time Home Buyer";
                    // "No Prior Liability Limit" shares the default label, the same band as
                    // "$100,000".
                    case "No Prior Liability Limit":
                    default: return "$10,000 - $100,000";
                }
            }
        }

        /// <summary>
        /// Limits round up to the next offered tier: "$2,000" becomes "$2,500", and "$3,000"
        /// through "$10,000" become "$5,000". TX and SC use a bare "$1,000", while other states use
        /// "$1,000 Included", which is also their default.
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            if (ho.State == "TX" || ho.State == "SC")
            {
                switch (Submitted)
                {
                    case "$1,000": return "$1,000";
                    case "$2,000":
                    case "$2,500":
                        return "$2,500";

                    case "$3,000":
                    case "$4,000":
                    case "$5,000":
                    case "$10,000":
                        return "$5,000";

                    default: return "$1,000";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "$1,000": return "$1,000 Included";
                    case "$2,000":
                    case "$2,500":
                        return "$2,500";

                    case "$3,000":
                    case "$4,000":
                    case "$5,000":
                    case "$10,000":
                        return "$5,000";

                    default: return "$1,000 Included";
                }
            }
        }

        /// <summary>
        /// Three tables apply: TX/AL/SC, DP-3 in other states, and everything else. In the first
        /// table limits round up, so "$200,000" becomes "$300,000" and "$1,000,000" is capped at
        /// "$500,000".
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            if (ho.State == "TX" || ho.State == "AL" || ho.State == "SC")
            {
                switch (Submitted)
                {
                    case "$100,000": return "$100,000";
                    case "$200,000":
                    case "$300,000":
                        return "$300,000";

                    case "$400,000":
                    case "$500,000":
                    case "$1,000,000":
                        return "$500,000";

                    default: return "$100,000";
                }
            }
            else
            {
                // DP-3 labels pair a limit with a second figure, and every submitted limit above
                // "$100,000" collapses to the single higher option.
                if (ho.FormType.Contains("DP-3"))
                {
                    switch (Submitted)
                    {
                        case "$100,000": return "$100,000 / $1000";
                        case "$200,000":
                        case "$300,000":
                        case "$400,000":
                        case "$500,000":
                        case "$1,000,000":
                            return "$300,000 / $5000";

                        default: return "$100,000 / $1000";
                    }
                }
                else
                {
                    // Outside TX/AL/SC and DP-3, "$200,000" and "$300,000" keep their own tiers,
                    // and only the top three inputs collapse to "$500,000".
                    switch (Submitted)
                    {
                        case "$100,000": return "$100,000 Included";
                        case "$200,000": return "$200,000";
                        case "$300,000": return "$300,000";
                        case "$400,000":
                        case "$500,000":
                        case "$1,000,000":
                            return "$500,000";

                        default: return "$100,000 Included";
                    }
                }
            }
        }

        /// <summary>
        /// Form type is checked before state; within DP-3, AL is separated first and SC next, so
        /// four tables are reachable in all.
        /// </summary>
        private string GetCoverageDPct(string Submitted)
        {
            if (ho.FormType.Contains("DP-3"))
            {
                if (ho.State != "AL")
                {
                    // In SC, "5%" and "10%" give the included 10% option, while "20%" to "30%" and
                    // unlisted values give 20%.
                    if (ho.State == "SC")
                    {
                        switch (Submitted)
                        {
                            case "0% - Excluded": return "0% of Cov A";
                            case "5%":
                            case "10%":
                                return "10% (Included)";

                            case "20%":
                            case "25%":
                            case "30%":
                            default: return "20% of Cov A";
                        }
                    }
                    else
                    {
                        // In other non-AL states, every value except "0% - Excluded" maps to the
                        // included 20% option, unlisted values too.
                        switch (Submitted)
                        {
                            case "0% - Excluded": return "0% of Cov A";
                            case "5%":
                            case "10%":
                            case "20%":
                            case "25%":
                            case "30%":
                            default: return "20% (Included)";
                        }
                    }
                }
                else
                {
                    // The AL DP-3 10% label is a bare "10%", without the "of Cov A" suffix used by
                    // its other labels.
                    switch (Submitted)
                    {
                        case "0% - Excluded": return "0% of Cov A";
                        case "5%":
                        case "10%":
                            return "10%";

                        case "20%":
                        case "25%":
                        case "30%":
                        default: return "20% of Cov A";
                    }
                }
            }
            else
            {
                // Without DP-3 there is no zero option, so "0% - Excluded" is raised to 10%. The
                // AL and other-state tables differ only in their default: 10% for AL and the
                // included 20% elsewhere.
                if (ho.State == "AL")
                {
                    switch (Submitted)
                    {
                        case "0% - Excluded":
                        case "5%":
                        case "10%":
                            return "10% Cov A";

                        case "20%":
                        case "25%":
                        case "30%":
                            return "20% Cov A (Included)";

                        default: return "10% Cov A";
                    }
                }
                else
                {
                    switch (Submitted)
                    {
                        case "0% - Excluded":
                        case "5%":
                        case "10%":
                            return "10% Cov A";

                        case "20%":
                        case "25%":
                        case "30%":
                            return "20% Cov A (Included)";

                        default: return "20% Cov A (Included)";
                    }
                }
            }
        }

        /// <summary>
        /// Branches in order are TX, then AL or SC, then all other states by form type. The
        /// included tier is 10% in TX and 2% in AL and SC.
        /// </summary>
        private string GetCoverageBPct(string Submitted)
        {
            if (ho.State == "TX")
            {
                switch (Submitted)
                {
                    // Values below 2% are raised to the 2% minimum, so "0% - Excluded" still
                    // yields a nonzero coverage.
                    case "0% - Excluded":
                    case "1%":
                    case "2%":
                        return "2% Cov A";

                    case "5%":
                    case "10%":
                        return "10% Cov A (Included)";

                    case "15%": return "15% Cov A";
                    case "20%": return "20% Cov A";
                    default: return "2% Cov A";
                }
            }
            else if (ho.State == "AL" || ho.State == "SC")
            {
                switch (Submitted)
                {
                    case "0% - Excluded":
                    case "1%":
                    case "2%":
                        return "2% Cov A (Included)";

                    case "5%":
                    case "10%":
                        return "10% Cov A";

                    case "15%":
                    // "15%" rounds up to 20%, except for SC DP-3 policies, where both "15%" and
                    // "20%" are held at "10% Cov A".
                    case "20%": return ho.State == "SC" && ho.FormType.Contains("DP-3") ? "10% Cov A" : "20% Cov A";

                    default: return "2% Cov A (Included)";
                }
            }
            else
            {
                // Other states keep each percentage as its own option, with "0% - Excluded" raised
                // to 1%; DP-3 labels add "of Cov A".
                if (ho.FormType.Contains("DP-3"))
                {
                    switch (Submitted)
                    {
                        case "0% - Excluded":
                        case "1%":
                            return "1% of Cov A";

                        case "2%":
                            return "2% of Cov A (Included)";

                        case "5%":
                            return "5% of Cov A";

                        case "10%":
                            return "10% of Cov A";

                        case "15%":
                            return "15% of Cov A";

                        case "20%":
                            return "20% of Cov A";

                        default: return "2% of Cov A (Included)";
                    }
                }
                else
                {
                    switch (Submitted)
                    {
                        case "0% - Excluded":
                        case "1%":
                            return "1%";

                        case "2%":
                            return "2% Included";

                        case "5%":
                            return "5%";

                        case "10%":
                            return "10%";

                        case "15%":
                            return "15%";

                        case "20%":
                            return "20%";

                        // The default "2%" differs from the "2% Included" label returned for an
                        // explicit "2%", so an unlisted input and "2%" do not produce the same
                        // string.
                        default: return "2%";
                    }
                }
            }
        }

        public enum Company { AmericanStrategic, ArkRoyal }

        /// <summary>
        /// Requires an exact match on the full form description; any other string, null included,
        /// is returned as given.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy": return "Homeowners HO3";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)": return "Renters HO4";
                case "HO-6: Condo Owners Policy": return "Condominium HO6";
                case "DP-3 Dwelling Fire/Renters": return "Dwelling DP3";
                default: return Submitted;
            }
        }

        /// <summary>
        /// TX, AL and SC share one table, with 50% as their included option and default; the other
        /// states use the table in the else branch.
        /// </summary>
        private string GetCoverageCPct(string Submitted)
        {
            if (ho.State == "TX" || ho.State == "AL" || ho.State == "SC")
            {
                switch (Submitted)
                {
                    case "0% - Excluded":
                    case "20%":
                    case "25%":
                    case "30%":
                    case "35%":
                    case "40%":
                        // For the low tiers, AL and SC build the label from
                        // CF.GetNumbersOnly(Submitted) followed by "% Cov A". TX instead lifts all
                        // of these values, "0% - Excluded" included, to "40% Cov A".
                        if (ho.State == "AL")
                        {
                            return CF.GetNumbersOnly(Submitted) + "% Cov A";
                        }
                        else if (ho.State == "SC")
                        {
                            return CF.GetNumbersOnly(Submitted) + "% Cov A";
                        }
                        return "40% Cov A";

                    case "45%": return "45% Cov A";
                    case "50%": return "50% Cov A (Included)";
                    case "55%": return "55% Cov A";
                    case "60%": return "60% Cov A";
                    case "65%": return "65% Cov A";
                    // "75%" is capped at the highest option, "70% Cov A".
                    case "70%":
                    case "75%":
                        return "70% Cov A";

                    default: return "50% Cov A (Included)";
                }
            }
            else
            {
                // Other states keep an explicit 0% and round "20%" up to 25%. Their included 50%
                // label has no "Cov A", and their default is 0% rather than 50%.
                switch (Submitted)
                {
                    case "0% - Excluded": return "0% Cov A";
                    case "20%":
                    case "25%":
                        return "25% Cov A";

                    case "30%": return "30% Cov A";
                    case "35%": return "35% Cov A";
                    case "40%": return "40% Cov A";
                    case "45%": return "45% Cov A";
                    case "50%": return "50% Included";
                    case "55%": return "55% Cov A";
                    case "60%": return "60% Cov A";
                    case "65%": return "65% Cov A";
                    case "70%": return "70% Cov A";
                    case "75%": return "75% Cov A";

                    default: return "0% Cov A";
                }
            }
        }
    }
}
