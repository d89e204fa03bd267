/*
 * Translates homeowner quote answers into the exact option text that the site's form fields
 * expect, with private helpers per field. Each helper switches on the exact submitted string,
 * often after first branching on ho.State or on the form flags HO3, HO4, HO6 and DP3, and ends in
 * a default case for unrecognised answers. Besides their parameters, the helpers read shared state
 * from the ho record and from the constructionType and coverageC fields, which must be filled
 * before any helper that reads them runs. Where form flags are tested one after another, the first
 * true flag picks the table. Many numeric answers are snapped to a tier the form offers.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using RestSharp;
using Newtonsoft.Json;
using CyviRix.Automation;
using System.Linq.Expressions;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json.Linq;
using System.Net.NetworkInformation;
using Newtonsoft.Json.Converters;

namespace CyviRix
{
    public sealed partial class Site_Progressive_Home : WebSitePropertyCarrier
    {
        #region STATIC LISTS
        /// <summary>
        /// Builds the animal-count answer from the underwriting record. It starts at "None" and
        /// becomes "1" when any of the four risk flags is set. It is then replaced by the number of
        /// '*'-separated dog breeds when that count is two or more. Example: with all flags false,
        /// DogBreeds "A*B*C" splits into three pieces and the result is "3". Eleven pieces give "9
        /// or more".
        /// </summary>
        private string GetAnimalsOwned()
        {
            var result = "None";

            if (ho.underwriting.ViciousDog || ho.underwriting.FarmAnimals || ho.underwriting.ExoticAnimals || ho.underwriting.DogWithBiteHistory)
                result = "1";
            // Split counts pieces, not separators, so a value with no '*' gives one piece and
            // keeps the flag-based result. An empty piece left by a trailing '*' is counted too.
            // DogBreeds must be non-null because Split is called on it directly.
            var breedList = ho.underwriting.DogBreeds.Split('*');
            // The breed count is checked after the flags, so a count of two or more replaces the
            // "1" set by a flag.
            if (breedList.Count() > 1 && breedList.Count() < 9)
                result = breedList.Count().ToString();
            else if (breedList.Count() >= 9)
                result = "9 or more";
            return result;
        }
        private string GetFamilies(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "1":
                    return "";
                case "2":
                    return "";
                case "3":
                    return "";
                case "4":
                    return "";
                case "5":
                    return "";
                case "6":
                    return "";
                case "7":
                    return "";
                case "8":
                    return "";
                case "9":
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Stories Types list - HO quote include CONDO mapping
        /// </summary>
        private string GetStories(string Submitted)
        {
            // Condo-style dwellings (the HO6 flag, or a Condo or Apartment structure type) are
            // handled before the story switch. Their value is read as a building height number
            // rather than a story label. Example: "5" converts to 5, fails the 1, 2 and 3 tests,
            // and returns "CONDO4TO7".
            if (HO6 || ho.StructureType == "Condo" || ho.StructureType == "Apartment")
            {
                // Any converted value of 1 or less lands in CONDO1, so non-numeric text does too
                // if the converter returns 0 or less for it.
                int apartmentStories = CF.ConvertStringToInteger(Submitted);
                if (apartmentStories <= 1)
                    return "CONDO1";
                else if (apartmentStories == 2)
                    return "CONDO2";
                else if (apartmentStories == 3)
                    return "CONDO3";
                else if (apartmentStories <= 7)
                    return "CONDO4TO7";
                else if (apartmentStories <= 14)
                    return "CONDO8TO13";
                else return "CONDO15PLUS";
            }
            // Labels not in the list fall to "1 Story / Ranch". "4" shares the "3 Stories" option,
            // so heights above three collapse to the highest story choice offered.
            switch (Submitted)
            {
                case "1":
                    return "1 Story / Ranch";
                case "1.5":
                    return "1.5 Stories";
                case "2":
                    return "2 Stories";
                case "2.5":
                    return "2.5 Stories";
                case "3":
                case "4":
                    return "3 Stories";
                case "Bi-Level":
                    return "Bi Level / Raised Ranch";
                case "Tri-Level":
                    return "Tri Level";
                default:
                    return "1 Story / Ranch";
            }
        }

        /// <summary>
        /// Floors Above mapping - if the floor or the stories are not found, No Floors Above
        /// </summary>
        private string GetFloorsAboveUnit(string Floor, string Stories)
        {
            // Both inputs go through CF.GetNumbersOnly before integer conversion. A zero result
            // for either one short-circuits to "No Floors Above".
            int floor = CF.ConvertStringToInteger(CF.GetNumbersOnly(Floor));
            int stories = CF.ConvertStringToInteger(CF.GetNumbersOnly(Stories));
            if (floor == 0 || stories == 0)
            {
                return "No Floors Above";
            }
            // Floors above the unit are the building's stories minus the unit's floor. Floor 3 of
            // 5 gives 2 and "2 Floors". Floor 5 of 5 gives 0, and a floor number above the story
            // count gives a negative value; both end in the final "No Floors Above".
            var floorAbove = stories - floor;
            if (floorAbove == 1) return "1 Floor";
            else if (floorAbove == 2) return "2 Floors";
            else if (floorAbove >= 3) return "3 or more Floors";
            else return "No Floors Above";


        }
        /// <summary>
        /// Returns a pair whose first item is the construction class ("Masonry" or "Frame") and
        /// whose second is the exterior wall type. AL, SC and TX use one table, and FL and every
        /// other state use another. The two tables differ only in the text for "Wood Siding".
        /// Unlisted values default to masonry concrete block.
        /// </summary>
        private Tuple<string, string> GetConstruction(string Submitted)
        {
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
                        // "Frame" and "Frame - Stucco" both map to a stucco exterior, and all
                        // three veneer kinds map to "Brick Veneer".
                        case "Frame": return Tuple.Create("Frame", "Stucco");
                        case "Frame - Stucco": return Tuple.Create("Frame", "Stucco");
                        case "Aluminum Siding": return Tuple.Create("Frame", "Aluminum Siding");
                        case "Vinyl Siding": return Tuple.Create("Frame", "Vinyl Siding");
                        case "Wood Siding": return Tuple.Create("Frame", "Wood Shake Siding");
                        case "Hardiplank Siding": return Tuple.Create("Frame", "Hardiplank Siding");
                        case "Masonry Veneer": return Tuple.Create("Frame", "Brick Veneer");
                        case "Brick Veneer": return Tuple.Create("Frame", "Brick Veneer");
                        case "Stone Veneer": return Tuple.Create("Frame", "Brick Veneer");
                        case "Logs": return Tuple.Create("Frame", "Logs, Solid");
                        case "Asbestos": return Tuple.Create("Frame", "Asbestos Siding");
                        case "Superior": return Tuple.Create("Frame", "Concrete Block");
                        // Mixed masonry/frame entries are resolved by calling this method again
                        // with the answer stored in ho.FrameConstruction (for the 50/50 mix) or
                        // ho.MasonryConstruction (for the masonry-heavy mixes). The stored single
                        // material therefore decides the pair. The recursion ends only when that
                        // field holds a single-material value; a mixed value there would recurse
                        // again.
                        case "Masonry 50% - Frame 50%": return GetConstruction(ho.FrameConstruction);
                        case "Masonry 67% - Frame 33%": return GetConstruction(ho.MasonryConstruction);
                        case "Masonry 75% - Frame 25%": return GetConstruction(ho.MasonryConstruction);
                        default: return Tuple.Create("Masonry", "Concrete Block");
                    }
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
                        case "Masonry Veneer": return Tuple.Create("Frame", "Brick Veneer");
                        case "Brick Veneer": return Tuple.Create("Frame", "Brick Veneer");
                        case "Stone Veneer": return Tuple.Create("Frame", "Brick Veneer");
                        case "Logs": return Tuple.Create("Frame", "Logs, Solid");
                        case "Asbestos": return Tuple.Create("Frame", "Asbestos Siding");
                        case "Superior": return Tuple.Create("Frame", "Concrete Block");
                        case "Masonry 50% - Frame 50%": return GetConstruction(ho.FrameConstruction);
                        case "Masonry 67% - Frame 33%": return GetConstruction(ho.MasonryConstruction);
                        case "Masonry 75% - Frame 25%": return GetConstruction(ho.MasonryConstruction);
                        default: return Tuple.Create("Masonry", "Concrete Block");
                    }
            }

        }
        private string GetMasonryConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                    return "";
                case "Concrete Block - Stucco":
                    return "";
                case "Solid Brick":
                    return "";
                case "Solid Stone":
                    return "";
                case "Superior":
                    return "";
                default:
                    return "";
            }
        }
        private string GetFrameConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Frame":
                    return "";
                case "Frame - Stucco":
                    return "";
                case "Aluminum Siding":
                    return "";
                case "Vinyl Siding":
                    return "";
                case "Wood Siding":
                    return "";
                case "Hardiplank Siding":
                    return "";
                case "Masonry Veneer":
                    return "";
                case "Brick Veneer":
                    return "";
                case "Stone Veneer":
                    return "";
                case "Logs":
                    return "";
                case "Asbestos":
                    return "";
                default:
                    return "";
            }
        }
        /// <summary>
        /// All three crawl space percentages collapse into one "Crawl Space" option, and a basement
        /// is always sent as a walkout basement. Unknown values default to a slab.
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    return "Slab-on-ground";
                case "Open Foundation":
                    return "Open Foundation";
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "Crawl Space";
                case "Piers (elevated)":
                    return "Piers (Elevated)";
                case "Basement":
                    return "Basement, Walkout";
                default:
                    return "Slab-on-ground";

            }
        }
        /// <summary>
        /// Only "Flat" looks beyond the submitted text. A roof material containing "Poured
        /// Concrete" wins first, then an HO-6 condo form, and otherwise plain "Flat" is returned.
        /// "N/A" and unlisted shapes return an empty string.
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Hip":
                    return "Hip";
                case "Flat":
                    // RoofMaterial is checked for null and whitespace before Contains, but
                    // FormType on the next line is not checked. FormType must therefore be set
                    // whenever a flat roof reaches the condo test.
                    if (!(string.IsNullOrWhiteSpace(ho.RoofMaterial)) && ho.RoofMaterial.Contains("Poured Concrete")) return "Flat - Poured Concrete";
                    if (ho.FormType.Contains("HO-6") && ho.StructureType == "Condo") return "Flat - High Rise Condo";
                    return "Flat";
                case "Gable":
                    return "Gable";
                case "N/A":
                default:
                    return "";
            }
        }
        /// <summary>
        /// Three tables are tried in order: Florida first, then the superior-construction case,
        /// then the general table. Because the state test comes first, a Florida home with superior
        /// construction still uses the Florida table.
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            if (ho.State == "FL")
            {
                switch (Submitted)
                {
                    // In Florida, tar and gravel, poured concrete and rubber roofs are all sent as
                    // "Other", while the general table below keeps each of them. Asphalt maps to
                    // "Composite Shingle" in both tables.
                    case "Asphalt Shingle": return "Composite Shingle";
                    case "Superior Construction w/Poured Concrete": return "Superior Construction w/Poured Concrete";
                    case "Wood Shingle": return "Wood Shingle";
                    case "Composite Shingle": return "Composite Shingle";
                    case "Architectural Shingles": return "Shingles, Architectural";
                    case "Barrel Tile": return "Barrel Tile";
                    case "Flat Tile": return "Flat Tile";
                    case "Tile": return "Clay Tile";
                    case "Tile-Concrete": return "Concrete Tile";
                    case "Metal": return "Metal";
                    case "Tar and Gravel": return "Other";
                    case "Poured Concrete": return "Other";
                    case "Rubber": return "Other";
                    case "Other": return "Other";
                    default: return "Other";
                }
            }
            // constructionType is a class field, not a parameter, so it must already be set when
            // this method runs for the superior branch to apply. In that branch, every material
            // except the exact superior poured-concrete label becomes "Poured Concrete".
            if (constructionType == "Superior")
            {
                if (Submitted == "Superior Construction w/Poured Concrete") return "Superior Construction w/Poured Concrete";
                else return "Poured Concrete";
            }
            switch (Submitted)
            {
                case "Asphalt Shingle": return "Composite Shingle";
                case "Superior Construction w/Poured Concrete": return "Superior Construction w/Poured Concrete";
                case "Wood Shingle": return "Wood Shingle";
                case "Composite Shingle": return "Composite Shingle";
                case "Architectural Shingles": return "Shingles, Architectural";
                case "Barrel Tile": return "Barrel Tile";
                case "Flat Tile": return "Flat Tile";
                case "Tile": return "Clay Tile";
                case "Tile-Concrete": return "Concrete Tile";
                case "Metal": return "Metal";
                case "Tar and Gravel": return "Tar and Gravel";
                case "Poured Concrete": return "Poured Concrete";
                case "Rubber": return "Rubber";
                case "Other": return "Other";
                default: return "Other";
            }
        }
        private string GetPoolType(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    return "";
                case "Inground - 300 - 600 sq. ft.":
                    return "";
                case "Inground - large > 600 sq. ft.":
                    return "";
                case "Inground - 300 - 600 sq. ft. - Detached":
                    return "";
                case "Inground - large > 600 sq. ft. - Detached":
                    return "";
                case "Above Ground - Detached":
                    return "";
                default:
                    return "";
            }
        }
        /// <summary>
        /// The outer switch picks a table by state and form. FL with DP3 uses the "of Cov A"
        /// labels, and every non-FL state uses the "Cov A" labels with 10% as the included amount.
        /// Only FL without DP3 leaves the switch for the plain-percentage table at the end.
        /// </summary>
        private string GetCoverageBPct(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    // This break leaves the state switch, not the method, so control continues to
                    // the final switch below. The default case returns on every path, so no other
                    // state reaches that table.
                    if (!DP3) break;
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
                        default:
                            return "2% of Cov A (Included)";
                    }

                default:
                    switch (Submitted)
                    {
                        // Outside Florida the lowest option is 2%, so an excluded, 1% or 2% answer
                        // all map to it. Unknown answers take the included 10%.
                        case "0% - Excluded":
                        case "1%":
                        case "2%":
                            return "2% Cov A ";
                        case "5%":
                            return "5% Cov A";
                        case "10%":
                            return "10% Cov A (Included)";
                        case "15%":
                            return "15% Cov A";
                        case "20%":
                            return "20% Cov A";
                        default:
                            return "10% Cov A (Included)";
                    }
            }
            // Reached only for FL policies without DP3. Here 2% is the included amount, but an
            // unknown answer still defaults to "10%".
            switch (Submitted)
            {
                case "0% - Excluded":
                case "1%":
                    return "1%";
                case "2%":
                    return "2% (Included)";
                case "5%":
                    return "5%";
                case "10%":
                    return "10%";
                case "15%":
                    return "15%";
                case "20%":
                    return "20%";
                default:
                    return "10%";
            }
        }
        /// <summary>
        /// Every path returns inside the state switch. Florida accepts 0% and 25% through 75% in
        /// 5-point steps, lifting a 20% answer to 25%. Other states start at 40%, so any answer
        /// from excluded through 40% becomes "40% Cov A". Unknown answers take the included 50% in
        /// both tables.
        /// </summary>
        private string GetCoverageCPct(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    switch (Submitted)
                    {
                        case "0% - Excluded":
                            return "0% Cov A";
                        case "20%":
                        case "25%":
                            return "25% Cov A";
                        case "30%":
                            return "30% Cov A";
                        case "35%":
                            return "35% Cov A";
                        case "40%":
                            return "40% Cov A";
                        case "45%":
                            return "45% Cov A";
                        case "50%":
                            return "50% Cov A (Included)";
                        case "55%":
                            return "55% Cov A";
                        case "60%":
                            return "60% Cov A";
                        case "65%":
                            return "65% Cov A";
                        case "70%":
                            return "70% Cov A";
                        case "75%":
                            return "75% Cov A";
                        default:
                            return "50% Cov A (Included)";
                    }

                default:
                    switch (Submitted)
                    {
                        case "0% - Excluded":
                        case "20%":
                        case "25%":
                        case "30%":
                        case "35%":
                        case "40%":
                            return "40% Cov A";
                        case "45%":
                            return "45% Cov A";
                        case "50%":
                            return "50% Cov A (Included)";
                        case "55%":
                            return "55% Cov A";
                        case "60%":
                            return "60% Cov A";
                        case "65%":
                            return "65% Cov A";
                        case "70%":
                            return "70% Cov A";
                        case "75%":
                            return "75% Cov A";
                        default:
                            return "50% Cov A (Included)";
                    }
            }
        }
        /// <summary>
        /// Maps the personal property answer to a percentage of Coverage A. 0% and 25% through 75%
        /// map one to one, and anything else, including "20%", takes the included 50%.
        /// </summary>
        private string GetCoverageCPct(string Submitted, bool PPRC)
        {
            if (PPRC)
            {
                switch (Submitted)
                {
                    case "0% - Excluded":
                        return "0% Cov A";
                    case "25%":
                        return "25% Cov A";
                    case "30%":
                        return "30% Cov A";
                    case "35%":
                        return "35% Cov A";
                    case "40%":
                        return "40% Cov A";
                    case "45%":
                        return "45% Cov A";
                    case "50%":
                        return "50% Cov A (Included)";
                    case "55%":
                        return "55% Cov A";
                    case "60%":
                        return "60% Cov A";
                    case "65%":
                        return "65% Cov A";
                    case "70%":
                        return "70% Cov A";
                    case "75%":
                        return "75% Cov A";
                    default:
                        return "50% Cov A (Included)";
                }
            }
            switch (Submitted)
            {
                case "0% - Excluded":
                    return "0% Cov A";
                case "25%":
                    return "25% Cov A";
                case "30%":
                    return "30% Cov A";
                case "35%":
                    return "35% Cov A";
                case "40%":
                    return "40% Cov A";
                case "45%":
                    return "45% Cov A";
                case "50%":
                    return "50% Cov A (Included)";
                case "55%":
                    return "55% Cov A";
                case "60%":
                    return "60% Cov A";
                case "65%":
                    return "65% Cov A";
                case "70%":
                    return "70% Cov A";
                case "75%":
                    return "75% Cov A";
                default:
                    return "50% Cov A (Included)";
            }
        }
        /// <summary>
        /// An excluded answer is lifted to the 10% minimum, and unknown answers take the included
        /// 20%. 25% and 30% are the only amounts above the included one.
        /// </summary>
        private string GetCoverageDPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                case "10%":
                    return "10% Cov A";
                case "20%":
                    return "20% Cov A (Included)";
                case "25%":
                    return "25% Cov A";
                case "30%":
                    return "30% Cov A";
                default:
                    return "20% Cov A (Included)";
            }
        }
        /// <summary>
        /// Same layout as GetCoverageBPct. FL with DP3 returns the liability limit paired with a
        /// second amount after the slash, other states return a single limit, and FL without DP3
        /// leaves the switch for the final table. Limits round up to the next offered tier:
        /// $200,000 becomes $300,000, and $400,000 or $1,000,000 become $500,000.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    if (!DP3) break;
                    switch (Submitted)
                    {
                        case "$100,000":
                            return "$100,000 / $1000";
                        case "$200,000":
                        case "$300,000":
                            return "$300,000 / $5000";
                        case "$400,000":
                        case "$500,000":
                        case "$1,000,000":
                            return "$500,000 / $5000";
                        default:
                            return "$100,000 / $1000";
                    }

                default:
                    switch (Submitted)
                    {
                        // A "$0" answer gives HO3 forms the included $25,000 option and all other
                        // forms the $100,000 minimum.
                        case "$0":
                            if (HO3) return "$25,000 (Included)";
                            return "$100,000";
                        case "$100,000":
                            return "$100,000";
                        case "$200,000":
                        case "$300,000":
                            return "$300,000";
                        case "$400,000":
                        case "$500,000":
                        case "$1,000,000":
                            return "$500,000";
                        default:
                            return "$100,000";
                    }
            }
            // Reached only for FL without DP3. Here $200,000 stays its own tier unless the form is
            // HO4, which rounds it up to $300,000.
            switch (Submitted)
            {
                case "$0":
                case "$100,000":
                    return "$100,000";
                case "$200,000":
                    if (HO4) return "$300,000";
                    return "$200,000";
                case "$300,000":
                    return "$300,000";
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    return "$500,000";
                default:
                    return "$100,000";
            }
        }
        /// <summary>
        /// Medical payments limits are snapped to offered tiers. In Florida, $3,000 and $4,000
        /// round up to $5,000. Elsewhere, $2,000 and $3,000 become $2,500 and only $4,000 and above
        /// become $5,000. A $0 answer gives $1,000, except outside Florida on an HO3 form, which
        /// gets the included $500.
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    switch (Submitted)
                    {
                        case "$0":
                        case "$1,000":
                            return "$1,000";
                        case "$2,000":
                        case "$2,500":
                            return "$2,500";
                        case "$3,000":
                        case "$4,000":
                        case "$5,000":
                        case "$10,000":
                            return "$5,000";
                        default:
                            return "$1,000";
                    }
                default:
                    switch (Submitted)
                    {
                        case "$0":
                            if (HO3) return "$500 (Included)";
                            return "$1,000";
                        case "$1,000":
                            return "$1,000";
                        case "$2,000":
                        case "$3,000":
                            return "$2,500";
                        case "$4,000":
                        case "$5,000":
                        case "$10,000":
                            return "$5,000";
                        default:
                            return "$1,000";
                    }
            }
        }

        /// <summary>
        /// Form flags are tested in the order HO3, HO4, then everything else, so the first true
        /// flag decides the option set. HO3 and HO4 group the prior limit around $300,000. Other
        /// forms use dollar bands, where $200,000 and $300,000 share "$100,001 - $300,000".
        /// </summary>
        private string GetPriorLiability(string Submitted)
        {
            if (HO3)
            {
                switch (Submitted)
                {
                    case "$100,000":
                    case "$200,000":
                        return "Less than $300,000";
                    case "$300,000":
                        return "$300,000";
                    case "$400,000":
                    case "$500,000":
                        return "Greater than $300,000";
                    case "First Time Home Buyer":
                        return "First Time Home Buyer";
                    case "No Prior Liability Limit":
                        return "No Prior or Lapse Greater Than 30 Days";
                    default:
                        // For HO3, an unrecognised answer is read as a short lapse when
                        // ho.AnyLapses is exactly "Yes"; otherwise it falls back to the lowest
                        // band.
                        if (ho.AnyLapses == "Yes") return "Lapse in Coverage (30 days or less)";
                        return "Less than $300,000";
                }
            }
            if (HO4)
            {
                switch (Submitted)
                {
                    case "$100,000":
                    case "$200,000":
                        return "Less than $300,000";
                    case "$300,000":
                        return "$300,000";
                    case "$400,000":
                    case "$500,000":
                        return "Greater than $300,000";
                    case "First Time Home Buyer":
                    case "No Prior Liability Limit":
                    default:
                        // For HO4, first-time buyers, no prior limit and unknown answers all share
                        // this default, and its text depends only on whether the state is GA.
                        if (ho.State == "GA") return "Lapse in Coverage (30 days or less)";
                        return "No Prior or Lapse greater than 30 days";
                }
            }
            switch (Submitted)
            {
                case "$100,000":
                    return "$10,000 - $100,000";
                case "$200,000":
                case "$300,000":
                    return "$100,001 - $300,000";
                case "$400,000":
                case "$500,000":
                    return "$300,001+";
                case "First Time Home Buyer":
                    return "First Time Home Buyer";
                case "No Prior Liability Limit":
                default:
                    return "$10,000 - $100,000";
            }
        }
        private string GetEarthquakeDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "";
                case "No Coverage":
                    return"";
                case "5%":
                    return"";
                case "10%":
                    return"";
                case "15%":
                    return"";
                case "20%":
                    return"";
                case "25%":
                    return"";
                default:
                    return"";
            }
        }
        /// <summary>
        /// HO3 keeps percentage deductibles as a share of Coverage A, rounding 1% up to 2% and 3%
        /// up to 5%. DP3 uses the same rounding without the "Cov A" suffix and sends a $1,000
        /// answer as "$500". "Excluded" becomes "X-Wind" for every form.
        /// </summary>
        private string GetHurricaneDeductible(string Submitted, string coverage)
        {
            if (HO3)
            {
                switch (Submitted)
                {
                    case "Excluded":
                        return "X-Wind";
                    case "$500":
                        return "$500";
                    case "$1,000":
                        return "$1,000";
                    case "1%":
                    case "2%":
                        return "2% Cov A";
                    case "3%":
                    case "5%":
                        return "5% Cov A";
                    case "10%":
                        return "10% Cov A";
                    default:
                        return "2% Cov A";
                }
            }
            if (DP3)
            {
                switch (Submitted)
                {
                    case "Excluded":
                        return "X-Wind";
                    case "$500":
                        return "$500";
                    case "$1,000":
                        return "$500";
                    case "1%":
                    case "2%":
                        return "2%";
                    case "3%":
                    case "5%":
                        return "5%";
                    case "10%":
                        return "10%";
                    default:
                        return "2%";
                }
            }
            switch (Submitted)
            {
                case "Excluded":
                    return "X-Wind";
                case "$500":
                    return "$500";
                case "$1,000":
                    return "$1,000";
                case "1%":
                case "2%":
                case "3%":
                case "5%":
                case "10%":
                    var dolResult = (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) * Convert.ToDouble(CF.GetNumbersOnly(coverage))) / 100;
                    if (dolResult <= 500) return "$500";
                    if (dolResult <= 1000) return "$1,000";
                    if (dolResult <= 2500) return "$2,500";
                    return "$5,000";
                default:
                    return "$1,000";
            }
        }
        /// <summary>
        /// HO3 keeps percentages as a share of Coverage A and allows the "X-Wind" exclusion. Other
        /// forms have no exclusion option, so "Excluded" is sent as the $500 minimum. In both
        /// tables, dollar amounts from $2,000 to $5,000 become $2,500 and unknown answers become
        /// $1,000.
        /// </summary>
        private string GetWindHailDeductible(string Submitted)
        {
            if (HO3)
            {
                switch (Submitted)
                {
                    case "Excluded":
                        return "X-Wind";
                    case "$500":
                        return "$500";
                    case "$1,000":
                        return "$1,000";
                    case "$2,000":
                    case "$2,500":
                    case "$5,000":
                        return "$2,500";
                    case "1%":
                        return "1% Cov A";
                    // For HO3, 3% rounds down to 2%, while 4% and 10% go to 5%. The table below
                    // keeps a 3% tier and groups 4% with it.
                    case "2%":
                    case "3%":
                        return "2% Cov A";
                    case "4%":
                    case "5%":
                    case "10%":
                        return "5% Cov A";
                    default:
                        return "$1,000";
                }
            }
            switch (Submitted)
            {
                case "Excluded":
                case "$500":
                    return "$500";
                case "$1,000":
                    return "$1,000";
                case "$2,000":
                case "$2,500":
                case "$5,000":
                    return "$2,500";
                case "1%":
                    return "1%";
                case "2%":
                    return "2%";
                case "3%":
                case "4%":
                    return "3%";
                case "5%":
                case "10%":
                    return "5%";
                default:
                    return "$1,000";
            }
        }

        private string GetWindHailDeductible(string Submitted, string CovA)
        {
            if (!string.IsNullOrWhiteSpace(Submitted) && Submitted.Contains("$"))
            {
                var result = (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(CovA))) * 100;
                if (result <= 2) return ""; else if (result <= 5) return ""; else return "";
            }
            else
            {
                switch (Submitted)
                {
                    case "Excluded":
                        return "";
                    case "1%":
                        return "";
                    case "2%":
                        return "";
                    case "3%":
                        return "";
                    case "4%":
                        return "";
                    case "5%":
                        return "";
                    case "10%":
                        return "";
                }

            }
            return "";
        }

        private string GetWindHailNamedStormDeductible(string NamedStorm, string WindHail)
        {
            switch (NamedStorm)
            {
                case "Excluded":
                    return "";
                case "1%":
                    return "";
                case "2%":
                    return "";
                case "3%":
                    return "";
                default:
                    switch (WindHail)
                    {
                        case "Excluded":
                            return "";
                        case "$1,000":
                            return "";
                        case "$2,000":
                            return "";
                        case "$5,000":
                            return "";
                        case "1%":
                            return "";
                        case "2%":
                            return "";
                        case "3%":
                            return "";
                        case "4%":
                            return "";
                        case "5%":
                            return "";
                        default:
                            return "";
                    }


            }
        }
        /// <summary>
        /// Florida is handled entirely inside its case. Other states with HO3 use their own table,
        /// and any other non-FL form leaves the switch for the HO4 and general tables that follow.
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    // HO3 and HO6 skip the form-specific tables and use the table at the end of
                    // the FL case, where each dollar amount from $500 up is kept as is.
                    if (!HO3 && !HO6)
                    {
                        // DP3 labels are written without the thousands comma ("$1000"), so their
                        // text differs from the other tables.
                        if (DP3)
                        {
                            switch (Submitted)
                            {
                                case "$100":
                                case "$250":
                                case "$500":
                                    return "$500";
                                case "$1,000":
                                    return "$1000";
                                case "$2,500":
                                    return "$2500";
                                case "$5,000":
                                    return "$5000";
                                default:
                                    return "$1000";
                            }
                        }
                        // For HO4, $500 is the included amount and anything above it is capped at
                        // $1,000.
                        if (HO4)
                        {
                            switch (Submitted)
                            {
                                case "$100":
                                case "$250":
                                    return "$250";
                                case "$500":
                                    return "$500 (Included)";
                                case "$1,000":
                                case "$2,500":
                                case "$5,000":
                                    return "$1,000";
                                default:
                                    return "$1,000";
                            }
                        }
                        // Florida forms that are none of HO3, HO6, DP3 or HO4 are capped at
                        // $2,500.
                        switch (Submitted)
                        {
                            case "$100":
                            case "$250":
                            case "$500":
                                return "$500";
                            case "$1,000":
                                return "$1,000";
                            case "$2,500":
                            case "$5,000":
                                return "$2,500";
                            default:
                                return "$1,000";
                        }
                    }
                    switch (Submitted)
                    {
                        case "$100":
                        case "$250":
                        case "$500":
                            return "$500";
                        case "$1,000":
                            return "$1,000";
                        case "$2,500":
                            return "$2,500";
                        case "$5,000":
                            return "$5,000";
                        default:
                            return "$1,000";
                    }
                default:
                    // Non-HO3 forms break to the code after the switch. HO3 keeps percentage
                    // answers as a share of Coverage A.
                    if (!HO3) break;
                    switch (Submitted)
                    {
                        case "1%":
                            return "1% Cov A";
                        case "2%":
                            return"2% Cov A";
                        case "5%":
                            return"5% Cov A";
                        case "$100":
                        case "$250":
                        case "$500":
                            return "$500";
                        case "$1,000":
                            return "$1,000";
                        case "$2,500":
                        case "$5,000":
                            return "$2,500";
                        default:
                            return "$1,000";
                    }
            }
            // Only non-Florida forms other than HO3 get here, so this block serves HO4 outside
            // Florida.
            if (HO4)
            {
                switch (Submitted)
                {
                    case "1%":
                    case "2%":
                    case "5%":
                        // Percentages are converted to dollars from the coverageC field, which
                        // must already hold the personal property amount, then rounded up to a
                        // tier. Example: if coverageC parses to 40000, a 1% answer gives 400,
                        // which is above 250 and returns "$500 (Included)". 5% of 40000 is 2000
                        // and returns "$1,000".
                        var result = CF.ConvertStringToDouble(coverageC) * (CF.ConvertStringToDouble(CF.GetNumbersOnly(Submitted)) / 100);
                        if (result <= 250) return "$250";
                        if (result <= 500) return "$500 (Included)";
                        return "$1,000";
                    case "$100":
                    case "$250":
                        return "$250";
                    case "$500":
                        return "$500 (Included)";
                    case "$1,000":
                    case "$2,500":
                    case "$5,000":
                        return "$1,000";
                    default:
                        return "$1,000";
                }
            }
            // This is the general table for non-FL forms other than HO3 and HO4. Only "1%" is kept
            // as a percentage, so "2%" and "5%" fall to the $1,000 default, and $2,500 is the
            // highest tier.
            switch (Submitted)
            {
                case "1%":
                    return "1%";
                case "$100":
                case "$250":
                case "$500":
                    return "$500";
                case "$1,000":
                    return "$1,000";
                case "$2,500":
                case "$5,000":
                    return "$2,500";
                default:
                    return "$1,000";
            }
        }
        /// <summary>
        /// All three oil tank locations send the same "Oil Forced Air" option. Gas and propane are
        /// sent as forced-air systems, and unknown sources default to "Electric".
        /// </summary>
        private string GetPrimaryHeatSource(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "None";
                case "Gas":
                    return "Gas Forced Air";
                case "Electric":
                    return "Electric";
                case "Propane":
                    return "Propane Gas Forced Air";
                case "Oil tank located inside":
                    return "Oil Forced Air";
                case "Oil tank located outside above ground":
                    return "Oil Forced Air";
                case "Oil tank located outside underground":
                    return "Oil Forced Air";
                default:
                    return "Electric";
            }
        }
        /// <summary>
        /// "Basic" is sent as "Intermediate", and unlisted answers are treated like "Unknown or
        /// None".
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown or None":
                    return "None";
                case "Basic":
                    return "Intermediate";
                case "Hurricane Protection":
                    return "Hurricane Protection";
                default:
                    return "None";
            }
        }
        /// <summary>
        /// Only the four named connection types pass through; "Structural", "N/A" and anything else
        /// become "Unknown".
        /// </summary>
        private string GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    return "Unknown";
                case "Toe Nails":
                    return "Toe Nails";
                case "Clips":
                    return "Clips";
                case "Single Wraps":
                    return "Single Wraps";
                case "Double Wraps":
                    return "Double Wraps";
                case "Structural":
                case "N/A":
                default:
                    return "Unknown";
            }
        }
        /// <summary>
        /// Both spellings of a reinforced concrete roof deck are sent as "Level C", the same as a
        /// Level C answer.
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    return "Unknown";
                case "Level A":
                    return "Level A";
                case "Level B":
                    return "Level B";
                case "Level C":
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    return "Level C";
                default:
                    return "Unknown";
            }
        }
        /// <summary>
        /// A non-FBC covering is sent as "Unknown", and the 1994 answer is sent under the "Meets
        /// SFBC 1994" label. Both reinforced-deck spellings map to the abbreviated label.
        /// </summary>
        private string GetRoofCovering(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                case "Non-FBC":
                    return "Unknown";
                case "Meets FBC 2001":
                    return "Meets FBC 2001";
                case "Meets FBC 1994":
                    return "Meets SFBC 1994";
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    return "Reinf Concrete Roof Deck";
                default:
                    return "Unknown";
            }
        }
        private string GetOpeningProtectionTX(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown or None":
                    return "";
                case "All Openings protected":
                    return "";
                case "Only Windows protected":
                    return "";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Only an exact "Yes" or "No" passes through. Any other value, including null, goes to the
        /// default case and returns an empty string.
        /// </summary>
        private string GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Yes":
                    return"Yes";
                case "No":
                    return "No";
                default:
                    return "";
            }
        }
        private string GetTerrain(string Submitted)
        {
            switch (Submitted)
            {
                case "Exposure B":
                    return "";
                case "Exposure C":
                    return "";
                default:
                    return "";
            }
        }
        private string GetWindSpeed(string Submitted)
        {
            switch (Submitted)
            {
                case "100":
                    return "";
                case "110":
                    return "";
                case "120":
                    return "";
                default:
                    return "";
            }
        }


        #endregion

    }
}
