/*
 * Translates applicant, dwelling and coverage answers into fixed output strings (the code's own
 * comments call them keys) for the rest of this partial class, with one method per kind of answer.
 * Most methods are switch tables in which empty, null or unknown input reaches a default branch.
 * The date helpers turn a month/year pair or a purchase date into tenure buckets measured from
 * DateTime.Now. Several methods share fields: GetMaritalStatus and GetRoofShape read formTypeLink,
 * several read product or members of ho, and GetWeeksRented, GetFamilies and GetConstruction write
 * unoccupied3Months, typeOfResidence and constructionType as side effects. Those fields must be
 * set before the readers run, and CompareHurrAndWindHail, which overwrites windHail and
 * hurricaneDeductible, must run after they are filled.
 */
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using CyviRix.Automation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_Allstate_Home : Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Some keys differ from the input text: Cane Corso becomes ItalianMastiff and Siberian
        /// Husky becomes Husky. Any breed not listed, including empty or null input, falls to "All
        /// Other".
        /// </summary>
        private string GetDogBreed(string Submitted) // outputs keys
        {
            switch (Submitted)
            {
                case "Akita":
                    return "Akita";

                case "American Staffordshire Terrier":
                    return "StaffordshireTerrier";

                case "Boxer":
                    return "Boxer";

                case "Chow Chow":
                    return "Chow";

                case "Collie":
                    return "Collie";

                case "Doberman Pinscher":
                    return "Doberman Pinscher";

                case "German Shepherd":
                    return "German Shepherd";

                case "Great Dane":
                    return "Great Dane";

                case "Labrador Retriever":
                    return "Labrador Retriever";

                case "Siberian Husky":
                    return "Husky";

                case "Cane Corso":
                    return "ItalianMastiff";

                case "Alaskan Malamute":
                    return "Malamute";

                case "Pit Bull":
                    return "Pit Bull";

                case "Presa Canario":
                    return "Presa Canario";

                case "Rottweiler":
                    return "Rottweiler";

                case "St. Bernard":
                    return "Saint Bernard";

                case "Wolf":
                    return "Wolf Hybrid";

                default:
                    return "All Other";
            }
        }

        /// <summary>
        /// Buckets time at the current address from a month/year pair measured against
        /// DateTime.Now. A missing month or year, or any exception while converting either part,
        /// yields the top bucket "5 Years or More" rather than an error.
        /// </summary>
        private string GetYearsAtAddress(string lastMonth, string lastYear) // Output keys
        {
            if (string.IsNullOrEmpty(lastMonth) || string.IsNullOrEmpty(lastYear)) return "5 Years or More";
            try
            {
                var submittedMonthMonths = Convert.ToInt16((CF.GetNumbersOnly(lastMonth)));
                var submittedYearMonths = Convert.ToInt16((CF.GetNumbersOnly(lastYear)));
                var ThisMonthMonths = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Month.ToString()));
                var ThisYearMonths = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Year.ToString()));

                // Month arithmetic spans the year boundary. With a converted year 3 below the
                // current year and a month 2 below the current month, totalMonths = 3 * 12 + 2 =
                // 38, which gives "Between 2 and 5 Years". A later month subtracts: one year back,
                // current month 2 and submitted month 11 give 1 * 12 + (2 - 11) = 3. A pair in the
                // future gives a negative total and so "Less than 2 Years".
                var totalMonths = (ThisYearMonths - submittedYearMonths) * 12 + (ThisMonthMonths - submittedMonthMonths);

                if (totalMonths < 24) return "Less than 2 Years";
                if (totalMonths < 60) return "Between 2 and 5 Years";
                return "5 Years or More";
            }
            catch
            {
                return "5 Years or More";
            }
        }

        /// <summary>
        /// Overload for a purchase date: anything CF.IsDate rejects gives "5 Years or More". The
        /// value from CF.GetYearsDifferenceFromDate is compared against 2 and 5, so despite the
        /// variable's name it is read as a count of years; for example, 3 gives "Between 2 and 5
        /// Years".
        /// </summary>
        private string GetYearsAtAddress(string purchaseDate) // Output keys
        {
            if (!CF.IsDate(purchaseDate)) return "5 Years or More";

            var totalMonths = CF.GetYearsDifferenceFromDate(purchaseDate, false, false);
            if (totalMonths < 2) return "Less than 2 Years";
            if (totalMonths < 5) return "Between 2 and 5 Years";
            return "5 Years or More";
        }

        /// <summary>
        /// Returns a continuous-coverage option from "Less than 6 months" through "10+ years".
        /// Input needs either a complete month/year pair or a purchase date that CF.IsDate accepts;
        /// with neither, the answer is "1 year", which is also the value returned when conversion
        /// throws.
        /// </summary>
        private string GetContinuousCoverage(string lastMonth, string lastYear, string purchaseDate) // Output keys
        {
            if ((string.IsNullOrEmpty(lastMonth) || string.IsNullOrEmpty(lastYear)) && !CF.IsDate(purchaseDate)) return "1 year";
            try
            {
                int totalMonths = 0;
                // A complete month/year pair takes precedence. The purchase date is used only when
                // either part of the pair is empty, so a half-filled pair falls back to the date.
                if (!string.IsNullOrEmpty(lastMonth) && !string.IsNullOrEmpty(lastYear))
                {
                    var submittedMonthMonths = Convert.ToInt16((CF.GetNumbersOnly(lastMonth)));
                    var submittedYearMonths = Convert.ToInt16((CF.GetNumbersOnly(lastYear)));
                    var ThisMonthMonths = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Month.ToString()));
                    var ThisYearMonths = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Year.ToString()));

                    totalMonths = (ThisYearMonths - submittedYearMonths) * 12 + (ThisMonthMonths - submittedMonthMonths);
                }
                else
                {
                    // Reaching this branch means the early return has already shown that
                    // purchaseDate passes CF.IsDate.
                    totalMonths = CF.GetMonthsDifferenceFromDate(purchaseDate);
                }
                // After the first year the buckets are 12 months wide. For example, 30 months is
                // not below 24 but is below 36, so it gives "2 years". Five months gives "Less
                // than 6 months", as does any negative total from a future date.
                if (totalMonths < 6) return "Less than 6 months";
                if (totalMonths < 12) return "Less than 1 year";
                if (totalMonths < 24) return "1 year";
                if (totalMonths < 36) return "2 years";
                if (totalMonths < 48) return "3 years";
                if (totalMonths < 60) return "4 years";
                if (totalMonths < 72) return "5 years";
                if (totalMonths < 84) return "6 years";
                if (totalMonths < 96) return "7 years";
                if (totalMonths < 108) return "8 years";
                if (totalMonths < 120) return "9 years";
                return "10+ years";
            }
            catch
            {
                // Any conversion failure, such as a month or year that Convert.ToInt16 cannot
                // parse or that is out of its range, falls back to "1 year".
                return "1 year";
            }
        }

        /// <summary>
        /// Empty input and unrecognised text both map to the basic kitchen key, so only the four
        /// listed higher grades produce anything else. A null value also reaches the default.
        /// </summary>
        private string GetKitchen(string Submitted) // outputs keys
        {
            switch (Submitted)
            {
                case "":
                case "Basic":
                    return "Kitchen, Basic";

                case "Builders Grade":
                    return "Kitchen, Builder's Grade";

                case "Semi Custom":
                    return "Kitchen, Semi-Custom";

                case "Custom":
                    return "Kitchen, Custom";

                case "Designer":
                    return "Kitchen, Designer";

                default:
                    return "Kitchen, Basic";
            }
        }

        /// <summary>
        /// Same shape as GetKitchen: empty, null and unknown values all become the basic full-bath
        /// key.
        /// </summary>
        private string GetFullBathroom(string Submitted) // outputs keys
        {
            switch (Submitted)
            {
                case "":
                case "Full Basic":
                    return "Full Bath, Basic";

                case "Full Builders Grade":
                    return "Full Bath, Builder's Grade";

                case "Full Semi Custom":
                    return "Full Bath, Semi-Custom";

                case "Full Custom":
                    return "Full Bath, Custom";

                case "Full Designer":
                    return "Full Bath, Designer";

                default:
                    return "Full Bath, Basic";
            }
        }

        /// <summary>
        /// Covers both half and three-quarter baths. Unlike the kitchen and full-bath maps, empty
        /// or unknown input returns an empty string rather than a basic grade.
        /// </summary>
        private string GetHalfBathroom(string Submitted) // outputs keys
        {
            switch (Submitted)
            {
                case "":
                    return "";

                case "Half Basic":
                    return "Half Bath, Basic";

                case "Half Builders Grade":
                    return "Half Bath, Builder's Grade";

                case "Half Semi Custom":
                    return "Half Bath, Semi-Custom";

                case "Half Custom":
                    return "Half Bath, Custom";

                case "Half Designer":
                    return "Half Bath, Designer";

                case "Three-Quarter Basic":
                    return "Three-Quarter Bath, Basic";

                case "Three-Quarter Builders Grade":
                    return "Three-Quarter Bath, Builder's Grade";

                case "Three-Quarter Semi Custom":
                    return "Three-Quarter Bath, Semi-Custom";

                case "Three-Quarter Custom":
                    return "Three-Quarter Bath, Custom";

                case "Three-Quarter Designer":
                    return "Three-Quarter Bath, Designer";

                default:
                    return "";
            }
        }

        /// <summary>
        /// Builds a garage key from the first list entry only; further garages are ignored. Any
        /// exception, including an empty or null list or a capacity that double.Parse cannot read,
        /// is caught and returns an empty string, as does an unrecognised type.
        /// </summary>
        private string GetGarage(List<Garages> Submitted) // outputs keys
        {
            try
            {
                string garageType;
                // rawCapacity is the string returned by CF.RoundUpToNextWholeNumber. It is parsed
                // again below for the cap check and is then spliced into the key text unchanged.
                var rawCapacity = CF.RoundUpToNextWholeNumber(Submitted[0].Capacity);
                var rawType = Submitted[0].Type;

                if (rawType == "Attached")
                {
                    // Attached and detached garages are capped at 5 cars, built-in garages and
                    // carports at 3. So a value of "7" yields "Attached Garage, 5 Car" but
                    // "Carport, 3 Car". Type comparisons are exact and case-sensitive.
                    if ((double.Parse(rawCapacity) > 5))
                        rawCapacity = "5";
                    garageType = "Attached Garage, " + rawCapacity + " Car";
                }
                else if (rawType == "Detached")
                {
                    if ((double.Parse(rawCapacity) > 5))
                        rawCapacity = "5";
                    garageType = "Detached Garage, " + rawCapacity + " Car";
                }
                else if (rawType == "Built in")
                {
                    if ((double.Parse(rawCapacity) > 3))
                        rawCapacity = "3";
                    garageType = "Built-in Garage, " + rawCapacity + " Car";
                }
                else if (rawType == "Carport")
                {
                    if ((double.Parse(rawCapacity) > 3))
                        rawCapacity = "3";
                    garageType = "Carport, " + rawCapacity + " Car";
                }
                else if (rawType == "Detached w/ Living Area Above")
                {
                    // This type has a single fixed key, so the capacity computed above is not
                    // used.
                    garageType = "Detached Garage, w/Living Area Over, SF";
                }
                else garageType = "";

                return garageType;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// "Separated" depends on formTypeLink. When it equals "Auto &amp; Home", one of the two
        /// values GetFormTypeLink produces, the result is "Divorced"; otherwise it is "Legally
        /// married but separated". So formTypeLink must already be set.
        /// </summary>
        private string GetMaritalStatus(string Submitted) // outputs keys
        {
            switch (Submitted)
            {
                case "Single":
                    return "Single (Never Married)";

                case "Married":
                    return "Married and lives with Spouse";

                case "Widowed":
                    return "Widowed";

                case "Divorced":
                    return "Divorced";

                case "Separated":
                    if (formTypeLink == "Auto & Home")
                        return "Divorced";
                    else
                        return "Legally married but separated";

                // An unlisted, empty or null status is inferred from
                // client.CoApplicantRelationship: "Spouse" means married, and anything else means
                // single.
                default:
                    if (client.CoApplicantRelationship == "Spouse")
                        return "Married and lives with Spouse";
                    else
                        return "Single (Never Married)";
            }
        }

        /// <summary>
        /// Collapses relationships into three keys. Only Roommate and Domestic Partner count as
        /// "Unrelated", and unknown, empty or null input is treated as "Related".
        /// </summary>
        private string GetRelationship(string Submitted) // outputs keys
        {
            switch (Submitted)
            {
                case "Spouse":
                    return "Spouse";

                case "Child":
                case "Parent":
                case "Grandchild":
                case "Grandparent":
                case "Other Relative":
                    return "Related";

                case "Roommate":
                case "Domestic Partner":
                    return "Unrelated";

                default:
                    return "Related";
            }
        }

        /// <summary>
        /// The four answers below an associate degree share the lowest key, and unknown or null
        /// text maps there too.
        /// </summary>
        private string GetEducationLevel(string Submitted) // outputs keys
        {
            switch (Submitted)
            {
                case "No High School Diploma":
                case "High School Diploma":
                case "Some College - No Degree":
                case "Vocational/Technical Degree":
                    return "High School, GED or Less";

                case "Associates Degree":
                    return "Associate Degree";

                case "Bachelors":
                    return "Bachelors Degree";

                // Masters maps to "Masters Degree", while PhD, medical and law degrees map to
                // "Doctorate Degree". The keys are the site's option text, so they must match
                // exactly.
                case "Masters":
                    return "Masters Degree";

                case "Phd":
                case "Medical Degree":
                case "Law Degree":
                    return "Doctorate Degree";

                default:
                    return "High School, GED or Less";
            }
        }

        /// <summary>
        /// Turns the flag into the "Yes"/"No" option text.
        /// </summary>
        private string GetInsuranceRejected(bool Submitted) // outputs keys
        {
            return Submitted ? "Yes" : "No";
        }

        /// <summary>
        /// Student, Homemaker and Retired keep their own keys, and Disabled joins Unemployed. Every
        /// other value, listed or not, maps to "Employed", so the long industry list and the
        /// default return the same key.
        /// </summary>
        private string GetIndustry(string Submitted) // outputs keys
        {
            switch (Submitted)
            {
                case "Student":
                    return "Student";

                case "Homemaker/House person":
                    return "Homemaker";

                case "Retired":
                    return "Retired";

                case "Disabled":
                case "Unemployed":
                    return "Unemployed";

                case "Agriculture/Forestry/Fishing":
                case "Art/Design/Media":
                case "Banking/Finance/Real Estate":
                case "Business/Sales/Office":
                case "Construction/Energy Trades":
                case "Education/Library":
                case "Engineer/Architect/Science/Math":
                case "Government/Military":
                case "Information Technology":
                case "Insurance":
                case "Legal/Law Enforcement/Security":
                case "Maintenance/Repair/Housekeeping":
                case "Manufacturing/Production":
                case "Medical/Social Services/Religion":
                case "Personal Care/Service":
                case "Restaurant/Hotel Services":
                case "Sports/Recreation":
                case "Travel/Transportation/Warehousing":
                case "Other":
                    return "Employed";

                default:
                    return "Employed";
            }
        }

        /// <summary>
        /// Only the exact HO-4, HO-6, HO-8, DP-1 and DP-3 labels map to "Other Personal Lines".
        /// HO-3 and any label that does not match one of those strings exactly map to "Auto &amp;
        /// Home", the value GetMaritalStatus and GetRoofShape test formTypeLink against.
        /// </summary>
        private string GetFormTypeLink(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    return "Auto & Home";

                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                case "HO-6: Condo Owners Policy":
                case "HO-8: Actual Cash Value":
                case "DP-1: Dwelling Fire (Basic)":
                case "DP-3 Dwelling Fire/Renters":
                    return "Other Personal Lines";

                default:
                    return "Auto & Home";
            }
        }

        /// <summary>
        /// Returns a radio-button identifier rather than option text. "Secondary" selects the
        /// secondary-residence button; every other value, including empty or null, selects the
        /// primary one.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return "radio_QuoteOrPolicy.DwellPrimaryResidenceInd__Primary";

                case "Secondary":
                    return "radio_QuoteOrPolicy.DwellPrimaryResidenceInd__Secondary";

                default:
                    return "radio_QuoteOrPolicy.DwellPrimaryResidenceInd__Primary";
            }
        }

        /// <summary>
        /// Converts a rental-period answer into a week-count string. Whole months "0" to "11" are
        /// multiplied by 4, "12" becomes a full year of 52 weeks, and unknown text also gives 52.
        /// </summary>
        private string GetWeeksRented(string Submitted) // outputs key
        {
            switch (Submitted)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                case "10":
                case "11":
                    // Every case label here is a month count in digits, so "7" gives 4 * 7 = 28
                    // and "0" gives 0.
                    return (4 * CF.ConvertStringToInteger(Submitted)).ToString();

                case "12":
                    return "52";

                case "9 months or more":
                    return "52"; // Have to map 3 options (Weeks, Months, Season) into 1

                case "4 - 8 months":
                    // Besides returning a week count, the two shorter range answers set the shared
                    // field unoccupied3Months to "Yes". No branch here clears it, so for other
                    // answers it keeps whatever value it held before the call.
                    unoccupied3Months = "Yes";
                    return "36";

                case "0 - 3 months":
                    unoccupied3Months = "Yes";
                    return "12";

                default:
                    return "52";
            }
        }

        /// <summary>
        /// Counts 1 to 3 pass through, and anything from 4 to "9+" is capped at "4". Unknown, empty
        /// or null input counts as a single unit.
        /// </summary>
        private string GetUnitsInFirewall(string Submitted) // outputs keys
        {
            switch (Submitted)
            {
                case "1":
                    return "1";

                case "2":
                    return "2";

                case "3":
                    return "3";

                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9+":
                    return "4";

                default:
                    return "1";
            }
        }

        /// <summary>
        /// Returns the family-count key and also sets typeOfResidence to the matching residence
        /// wording, so the two agree after each call. Counts 4 to 9 collapse to 4 and "Four Family
        /// Residence"; empty, null or unknown input gives 1 and "Single Family Residence".
        /// </summary>
        private string GetFamilies(string Submitted) // outputs key
        {
            switch (Submitted)
            {
                case "":
                case "1":
                    typeOfResidence = "Single Family Residence";
                    return "1";

                case "2":
                    typeOfResidence = "Two Family Residence";
                    return "2";

                case "3":
                    typeOfResidence = "Three Family Residence";
                    return "3";

                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                    typeOfResidence = "Four Family Residence";
                    return "4";

                default:
                    typeOfResidence = "Single Family Residence";
                    return "1";
            }
        }

        /// <summary>
        /// When ho.StructureType is "Condo", the raw value goes through
        /// CF.GetNumbersOnlyOrReturnEmpty and the label table below is skipped, so Bi-Level and
        /// Tri-Level text is not mapped for condos.
        /// </summary>
        private string GetStories(string Submitted) // outputs keys
        {
            if (ho.StructureType == "Condo") // condos have no options for anything else
                return CF.GetNumbersOnlyOrReturnEmpty(Submitted);

            else
            {
                // Half stories become fractional labels, Bi-Level counts as 2 stories and
                // Tri-Level as 3. Anything unmatched falls out of the switch to "1 Story".
                switch (Submitted)
                {
                    case "1":
                        return "1 Story";

                    case "1.5":
                        return "1 1/2 Stories";

                    case "2":
                        return "2 Stories";

                    case "2.5":
                        return "2 1/2 Stories";

                    case "3":
                        return "3 Stories";

                    case "4":
                        return "4 Stories";

                    case "Bi-Level":
                        return "2 Stories";

                    case "Tri-Level":
                        return "3 Stories";
                };
                return "1 Story";
            }
        }

        /// <summary>
        /// For forms whose ho.FormType contains "DP", or when advisorPro is true, Submitted is
        /// ignored and only ho.Construction decides. "Superior" gives the fully fire-resistive key,
        /// and every other value gives the partial one.
        /// </summary>
        private string GetConstructionType(string Submitted, bool advisorPro = false) // outputs keys
        {
            if (ho.FormType.Contains("DP") | advisorPro)
            {
                if (ho.Construction == "Superior") return "Fire Resistive - 100%";
                else return "Fire Resistive - Not 100%";
            }
            else
            {
                switch (Submitted)
                {
                    case "Masonry":
                        return "Brick (Solid Brick, Stone, Masonry)";

                    case "Frame":
                        // A frame answer is refined by ho.Construction. Text containing "Aluminum"
                        // is tested first, so it wins if "Veneer" also appears. Otherwise a veneer
                        // gives the brick-veneer key, and anything else gets the generic frame key
                        // that mixed and unknown types also share.
                        if (ho.Construction.Contains("Aluminum"))
                            return "Frame (Plastic or Aluminum)";
                        if (ho.Construction.Contains("Veneer"))
                            return "Brick Veneer (Face Brick, Stone, Masonry)";
                        return "Frame (Not Otherwise Described)";

                    case "Mixed Masonry-Frame":
                        return "Frame (Not Otherwise Described)";
                }
                return "Frame (Not Otherwise Described)";
            }
        }

        /// <summary>
        /// Maps exterior-wall material to the wall key. Plain "Frame" and unknown, empty or null
        /// input all give "Brick on Frame".
        /// </summary>
        private string GetConstruction(string Submitted) // outputs keys
        {
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                    return "Concrete Block, Painted";

                case "Solid Brick":
                    return "Brick, Solid";

                case "Solid Stone":
                    return "Stone, Solid, 24\"";

                case "Superior":
                    return "Masonry, Plain";

                case "Frame":
                    return "Brick on Frame";

                case "Frame - Stucco":
                    return "Stucco on Frame";

                case "Aluminum Siding":
                    return "Aluminum on Masonry";

                case "Vinyl Siding":
                    return "Siding, Vinyl";

                case "Wood Siding":
                    return "Siding, Wood";

                case "Hardiplank Siding":
                    return "Siding, Hardboard";

                case "Masonry Veneer":
                    return "Masonry, Plastered";

                case "Brick Veneer":
                    // Brick veneer also sets the shared constructionType field to the brick-veneer
                    // key, the same text GetConstructionType gives for a frame with veneer. The
                    // wall key it returns is the same as for plain frame.
                    constructionType = "Brick Veneer (Face Brick, Stone, Masonry)";
                    return "Brick on Frame";

                case "Stone Veneer":
                    return "Stone on Frame, Custom";

                case "Logs":
                    return "Logs";

                case "Asbestos":
                    return "Siding, Cement Fiber";

                case "Masonry 50% - Frame 50%":
                case "Masonry 75% - Frame 25%":
                case "Masonry 67% - Frame 33%":
                    // Mixed masonry/frame percentages are resolved by calling this method again on
                    // ho.FrameConstruction, so the result is whatever that frame material maps to.
                    // For example, "Vinyl Siding" there gives "Siding, Vinyl".
                    return GetConstruction(ho.FrameConstruction);

                default:
                    return "Brick on Frame";
            }
        }

        /// <summary>
        /// Open foundations and every crawl-space percentage share the excavated crawl-space key.
        /// Unlike most maps here, unknown, empty or null input returns an empty string.
        /// </summary>
        private string GetFoundation(string Submitted) // outputs keys
        {
            switch (Submitted)
            {
                case "Slab":
                    return "Slab at Grade";

                case "Open Foundation":
                    return "Crawl Space, Excavated";

                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "Crawl Space, Excavated";

                case "Piers (elevated)":
                    return "Piers";

                case "Basement":
                    return "Basement, Below Grade";

                default:
                    return "";
            }
        }

        /// <summary>
        /// Chooses the key by state first, then by shape. The guarded "FL" case must stay above the
        /// plain "FL" case, because switch cases are tested in order. Florida HO-3 and HO-4 forms
        /// therefore only get "Hip" or "Other", while other Florida forms also keep Flat and Gable.
        /// </summary>
        private string GetRoofShape(string Submitted) // outputs keys
        {
            switch (ho.State)
            {
                case "FL" when ho.FormType.Contains("HO-3") || ho.FormType.Contains("HO-4"):
                    switch (Submitted)
                    {
                        case "Hip":
                            return "Hip";

                        case "Flat":
                        case "Gable":
                        case "N/A":
                        default:
                            return "Other";
                    }

                case "FL":
                    switch (Submitted)
                    {
                        case "Hip":
                            return "Hip";

                        case "Flat":
                            return "Flat";

                        case "Gable":
                            return "Gable";

                        case "N/A":
                        default:
                            return "Other";
                    }

                default:
                    switch (Submitted)
                    {
                        case "Hip":
                            // Outside Florida, Hip and Gable are kept only when formTypeLink is
                            // "Auto & Home" or product is "Homeowners"; otherwise they become "All
                            // Other". Flat is kept for every form, and N/A or unknown shapes give
                            // "All Other".
                            if (formTypeLink == "Auto & Home" || product == "Homeowners")
                                return "Hip";
                            else
                                return "All Other";

                        case "Flat":
                            return "Flat";

                        case "Gable":
                            if (formTypeLink == "Auto & Home" || product == "Homeowners")
                                return "Gable";
                            else
                                return "All Other";

                        case "N/A":
                            return "All Other";
                    }
                    return "All Other";
            }
        }

        /// <summary>
        /// Returns roof-material keys from one of three vocabularies, picked by state and form
        /// type. Each vocabulary has its own default for unlisted, empty or null input.
        /// </summary>
        private string GetRoofMaterial(string Submitted) // outputs keys
        {
            // Because && binds tighter than ||, this reads as FL with any form, or SC with an HO-6
            // form. It is checked before the DP branch, so a Florida dwelling-fire form still uses
            // this first vocabulary, where most materials become "Composition".
            if (ho.State == "FL" || ho.State == "SC" && ho.FormType.Contains("HO-6"))
            {
                switch (Submitted)
                {
                    case "Asphalt Shingle":
                    case "Superior Construction w/Poured Concrete":
                        return "Composition";

                    case "Wood Shingle":
                        return "Wood";

                    case "Composite Shingle":
                    case "Architectural Shingles":
                        return "Composition";

                    case "Barrel Tile":
                    case "Flat Tile":
                    case "Tile":
                    case "Tile-Concrete":
                        return "Tile";

                    case "Metal":
                        return "Metal";

                    case "Tar and Gravel":
                    case "Poured Concrete":
                        return "Composition";

                    case "Rolled Roofing":
                        return "Tar Paper";

                    case "Rubber":
                    case "Other":
                    default:
                        return "Composition";
                }
            }
            else if (ho.FormType.Contains("DP")) // Dwelling Fires is different from AOP
            {
                // Dwelling-fire forms that miss the first branch use their own list, in which
                // concrete tile, steel roofing and built-up roofs each have a separate key.
                switch (Submitted)
                {
                    case "Asphalt Shingle":
                    case "Superior Construction w/Poured Concrete":
                        return "Asphalt/Fiberglass Shingle";

                    case "Wood Shingle":
                        return "Wood Shingles";

                    case "Composite Shingle":
                    case "Architectural Shingles":
                        return "Asphalt/Fiberglass Shingle";

                    case "Barrel Tile":
                    case "Flat Tile":
                    case "Tile":
                        return "Clay Tile";

                    case "Tile-Concrete":
                        return "Concrete Tile";

                    case "Metal":
                        return "Steel Roofing";

                    case "Tar and Gravel":
                        return "Built-up/Tar & Gravel";

                    case "Poured Concrete":
                    case "Rolled Roofing":
                        return "Asphalt/Fiberglass Shingle";

                    case "Rubber":
                        return "Rubber";

                    case "Other":
                    default:
                        return "Asphalt/Fiberglass Shingle";
                }
            }

            else
            {
                // All remaining cases use the most detailed list, which separates architectural
                // shingles and mission, clay and concrete tile; metal maps to "Copper".
                switch (Submitted)
                {
                    case "Asphalt Shingle":
                        return "Shingles, Asphalt/Fiberglass";

                    case "Superior Construction w/Poured Concrete":
                        return "Shingles, Asphalt/Fiberglass";

                    case "Wood Shingle":
                        return "Shingles, Wood";

                    case "Composite Shingle":
                        return "Shingles, Asphalt/Fiberglass";

                    case "Architectural Shingles":
                        return "Shingles, Architectural";

                    case "Barrel Tile":
                        return "Tile, Mission";

                    case "Flat Tile":
                        return "Tile, Clay";

                    case "Tile":
                        return "Tile, Clay";

                    case "Tile-Concrete":
                        return "Tile, Concrete";

                    case "Metal":
                        return "Copper";

                    case "Tar and Gravel":
                        return "Built-Up/Tar and Gravel";

                    case "Poured Concrete":
                        return "Tile, Concrete";

                    case "Rolled Roofing":
                        return "Rolled Roof/Single Ply";

                    case "Rubber":
                        return "Rubber";

                    case "Other":
                        return "Shingles, Asphalt/Fiberglass";

                    default:
                        return "Shingles, Asphalt/Fiberglass";
                }
            }
        }

        private string GetCoverageBPct(string Submitted, string CovA)
        {
            if (Submitted == "Custom")
            {
                // The ratio is rounded up to the next 5% step and capped at 100%. With 30000 and
                // 250000 the ratio is 12, which fails the 10 test and passes the 15 test, giving
                // "15%". A zero CovA makes the division Infinity or NaN; both fail every
                // comparison and give "100%".
                double newPercent = (Convert.ToDouble(CF.GetNumbersOnly(ho.CoverageB)) / Convert.ToDouble(CF.GetNumbersOnly(CovA))) * 100;
                if (newPercent <= 5) return "5%";
                else if (newPercent <= 10) return "10%";
                else if (newPercent <= 15) return "15%";
                else if (newPercent <= 20) return "20%";
                else if (newPercent <= 25) return "25%";
                else if (newPercent <= 30) return "30%";
                else if (newPercent <= 35) return "35%";
                else if (newPercent <= 40) return "40%";
                else if (newPercent <= 45) return "45%";
                else if (newPercent <= 50) return "50%";
                else if (newPercent <= 55) return "55%";
                else if (newPercent <= 60) return "60%";
                else if (newPercent <= 65) return "65%";
                else if (newPercent <= 70) return "70%";
                else if (newPercent <= 75) return "75%";
                else if (newPercent <= 80) return "80%";
                else if (newPercent <= 85) return "85%";
                else if (newPercent <= 90) return "90%";
                else if (newPercent <= 95) return "95%";
                else return "100%";
            }
            else
            {
                // Preset choices of 0% (excluded), 1% and 2% are raised to the 5% minimum, and 10%
                // to 20% pass through. Any other text, including higher presets, becomes "50%".
                switch (Submitted)
                {
                    case "0% - Excluded":
                    case "1%":
                    case "2%":
                    case "5%":
                        return "5%";

                    case "10%":
                        return "10%";

                    case "15%":
                        return "15%";

                    case "20%":
                        return "20%";
                }
                return "50%";
            }
        }

        /// <summary>
        /// Uses the same custom-ratio approach as GetCoverageBPct, with ho.CoverageC, but the
        /// lowest step depends on the state.
        /// </summary>
        private string GetCoverageCPct(string Submitted, string CovA)
        {
            if (Submitted == "Custom")
            {
                double newPercent = (Convert.ToDouble(CF.GetNumbersOnly(ho.CoverageC)) / Convert.ToDouble(CF.GetNumbersOnly(CovA))) * 100;
                // A ratio up to 30 gives "25%" in SC and "30%" elsewhere. The inner else binds to
                // the state test, and the following else-if binds to the 30 test. So in SC a ratio
                // of 27 goes down to 25, while above 30 every state rounds up in 5% steps to 100.
                if (newPercent <= 30)
                    if (ho.State == "SC")
                        return "25%"; else return "30%";
                else if (newPercent <= 35) return "35%";
                else if (newPercent <= 40) return "40%";
                else if (newPercent <= 45) return "45%";
                else if (newPercent <= 50) return "50%";
                else if (newPercent <= 55) return "55%";
                else if (newPercent <= 60) return "60%";
                else if (newPercent <= 65) return "65%";
                else if (newPercent <= 70) return "70%";
                else if (newPercent <= 75) return "75%";
                else if (newPercent <= 80) return "80%";
                else if (newPercent <= 85) return "85%";
                else if (newPercent <= 90) return "90%";
                else if (newPercent <= 95) return "95%";
                else return "100%";
            }
            else
            {
                // Preset answers of 0%, 20% and 25% are lifted to the state's floor: 25% in SC,
                // 30% elsewhere. Values from 30% to 75% pass through, and anything else gives
                // "30%", even in SC.
                switch (Submitted)
                {
                    case "0% - Excluded":
                    case "20%":
                    case "25%":
                        if (ho.State == "SC")
                            return "25%";
                        else
                            return "30%";

                    case "30%":
                        return "30%";

                    case "35%":
                        return "35%";

                    case "40%":
                        return "40%";

                    case "45%":
                        return "45%";

                    case "50%":
                        return "50%";

                    case "55%":
                        return "55%";

                    case "60%":
                        return "60%";

                    case "65%":
                        return "65%";

                    case "70%":
                        return "70%";

                    case "75%":
                        return "75%";
                }
                return "30%";
            }
        }

        /// <summary>
        /// Picks a Coverage D key from four rule sets, selected by ho.State and product: SC
        /// condominium, SC other products, other-state condominium and other-state other products.
        /// Each "Custom" path divides ho.CoverageD by CovA as GetCoverageBPct does, with no catch
        /// for conversion errors.
        /// </summary>
        private string GetCoverageDPct(string Submitted, string CovA)
        {
            if (ho.State == "SC")
            {
                if (product == "Condominium")
                {
                    if (Submitted == "Custom")
                    {
                        // Condominium steps are 20, 30, 40, 50, 75 and 100. For example, a ratio
                        // of 60 fails the 50 test and passes the 75 test, so it gives "75%".
                        double newPercent = (Convert.ToDouble(CF.GetNumbersOnly(ho.CoverageD)) / Convert.ToDouble(CF.GetNumbersOnly(CovA))) * 100;
                        if (newPercent <= 20) return "20%";
                        if (newPercent <= 30) return "30%";
                        if (newPercent <= 40) return "40%";
                        if (newPercent <= 50) return "50%";
                        if (newPercent <= 75) return "75%";
                        if (newPercent <= 30) return "30%";
                        return "100%";
                    }
                    else
                    {
                        // Preset condo answers up to 20% become "20%", 25% and 30% become "30%",
                        // and anything else gives "20%".
                        switch (Submitted)
                        {
                            case "0% - Excluded":
                            case "10%":
                            case "20%":
                                return "20%";

                            case "25%":
                            case "30%":
                                return "30%";

                            default:
                                return "20%";
                        }
                    }
                }
                else
                {
                    if (Submitted == "Custom")
                    {
                        // SC non-condo custom ratios round up to 10, 15 or 20, and everything
                        // above 20 is capped at "25%"; for example, 12 gives "15%".
                        double newPercent = (Convert.ToDouble(CF.GetNumbersOnly(ho.CoverageD)) / Convert.ToDouble(CF.GetNumbersOnly(CovA))) * 100;
                        if (newPercent <= 10) return "10%";
                        else if (newPercent <= 15) return "15%";
                        else if (newPercent <= 20) return "20%";
                        else return "25%";
                    }
                    else
                    {
                        // Presets map 0% and 10% to "10%", pass 20% through, and map 25% and 30%
                        // to "25%". Any other text gives "5%", a value the custom branch above
                        // never returns.
                        switch (Submitted)
                        {
                            case "0% - Excluded":
                            case "10%":
                                return "10%";

                            case "20%":
                                return "20%";

                            case "25%":
                            case "30%":
                                return "25%";

                            default:
                                return "5%";
                        }
                    }
                }
            }
            else
            if (product == "Condominium")
            {
                // These rules are identical to the SC condominium rules above, so condo
                // percentages do not depend on the state.
                if (Submitted == "Custom")
                {
                    double newPercent = (Convert.ToDouble(CF.GetNumbersOnly(ho.CoverageD)) / Convert.ToDouble(CF.GetNumbersOnly(CovA))) * 100;
                    if (newPercent <= 20) return "20%";
                    if (newPercent <= 30) return "30%";
                    if (newPercent <= 40) return "40%";
                    if (newPercent <= 50) return "50%";
                    if (newPercent <= 75) return "75%";
                    if (newPercent <= 30) return "30%";
                    return "100%";
                }
                else
                {
                    switch (Submitted)
                    {
                        case "0% - Excluded":
                        case "10%":
                        case "20%":
                            return "20%";

                        case "25%":
                        case "30%":
                            return "30%";

                        default:
                            return "20%";
                    }
                }
            }
            else
            {
                if (Submitted == "Custom")
                {
                    // Other non-condo custom ratios round up in 5% steps from 5 to 35 and are
                    // capped at "40%". So 18 gives "20%", and 50 gives "40%".
                    double newPercent = (Convert.ToDouble(CF.GetNumbersOnly(ho.CoverageD)) / Convert.ToDouble(CF.GetNumbersOnly(CovA))) * 100;
                    if (newPercent <= 5) return "5%";
                    else if (newPercent <= 10) return "10%";
                    else if (newPercent <= 15) return "15%";
                    else if (newPercent <= 20) return "20%";
                    else if (newPercent <= 25) return "25%";
                    else if (newPercent <= 30) return "30%";
                    else if (newPercent <= 35) return "35%";
                    else return "40%";
                }
                else
                {
                    // Presets from 10% to 30% pass through; 0% and any unknown text give "5%".
                    switch (Submitted)
                    {
                        case "0% - Excluded":
                            return "5%";

                        case "10%":
                            return "10%";

                        case "20%":
                            return "20%";

                        case "25%":
                            return "25%";

                        case "30%":
                            return "30%";
                    }
                    return "5%";
                }
            }
        }

        /// <summary>
        /// Drops the comma formatting from the amount and caps it by state. Florida HO-4 and HO-6
        /// forms top out at $300000 and SC at $500000. All other states, the TX label included, go
        /// to $1000000, except condominiums, which stop at $500000. "$0" and unknown text give
        /// $100000.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch (ho.State)
            {
                case "FL" when ho.FormType.Contains("HO-4") || ho.FormType.Contains("HO-6"):
                    switch (Submitted)
                    {
                        case "$0":
                        case "$100,000":
                            return "$100000";

                        case "$200,000":
                            return "$200000";

                        case "$300,000":
                        case "$400,000":
                        case "$500,000":
                        case "$1,000,000":
                            return "$300000";

                        default:
                            return "$100000";
                    }

                case "SC":
                    switch (Submitted)
                    {
                        case "$0":
                        case "$100,000":
                            return "$100000";

                        case "$200,000":
                            return "$200000";

                        case "$300,000":
                            return "$300000";

                        case "$400,000":
                        case "$500,000":
                        case "$1,000,000":
                            return "$500000";

                        default:
                            return "$100000";
                    }

                case "TX":
                default:
                    switch (Submitted)
                    {
                        case "$0":
                        case "$100,000":
                            return "$100000";

                        case "$200,000":
                            return "$200000";

                        case "$300,000":
                            return "$300000";

                        case "$400,000":
                        case "$500,000":
                            return "$500000";

                        case "$1,000,000":
                            if (product == "Condominium")
                                return "$500000";
                            else
                                return "$1000000";

                        default:
                            return "$100000";
                    }
            }
        }

        /// <summary>
        /// Buckets the amount: $0 and $1,000 give $1000, $2,000 and $3,000 give $2500, $4,000 to
        /// $10,000 give $5000, and unknown text gives $1000.
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$1,000":
                    return "$1000";

                case "$2,000":
                case "$3,000":
                    return "$2500";

                case "$4,000":
                case "$5,000":
                case "$10,000":
                    return "$5000";

                default:
                    return "$1000";
            }
        }

        /// <summary>
        /// "Excluded" returns "None" in SC and "No" elsewhere. Dollar choices up to $2,000 are
        /// raised to $2000, 4% and 10% become 5%, and unknown text gives 2%.
        /// </summary>
        private string GetWindHailDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "Excluded":
                    if (ho.State == "SC") return "None"; else return "No";

                case "$500":
                case "$1,000":
                case "$2,000":
                    return "$2000";

                case "$2,500":
                    return "$2500";

                case "$5,000":
                    return "$5000";

                case "1%":
                    return "1%";

                case "2%":
                    return "2%";

                case "3%":
                    return "2%"; // intuitive rounding

                case "4%":
                case "5%":
                    return "5%";

                case "10%":
                    return "5%";

                default:
                    return "2%";
            }
        }

        /// <summary>
        /// Replaces windHail and hurricaneDeductible with one combination chosen by
        /// CF.GetBestAOPWindCombo. So coverageA, windHail and hurricaneDeductible must already hold
        /// their mapped values when this runs, and both deductible fields are overwritten
        /// afterwards.
        /// </summary>
        private void CompareHurrAndWindHail()
        {
            // These are the allowed choices passed to the combo lookup. The hurricane list mixes
            // dollar amounts (2000, 5000) with percents (1, 2, 5), while the wind list holds
            // percents only; the formatting below tells them apart by whether the value is above
            // 100.
            double[] AC_hurricaneINC = new double[] { 2000, 5000, 1.0, 2.0, 5.0 };
            double[] AC_WindInc = new double[] { 2.0, 3.0, 5.0, 10.0 };

            // Item1 of the returned pair becomes the wind/hail value and Item2 the hurricane
            // value, each given a $ prefix or % suffix below. For wind, a one-character result
            // always gets a % sign without parsing, and a longer result that does not parse as a
            // number gets a $.
            Tuple<string, string> xdedResult = CF.GetBestAOPWindCombo(AC_hurricaneINC, AC_WindInc,
                                                                      coverageA, windHail, hurricaneDeductible);

            // A wind or hurricane result over 100 is treated as a dollar amount, otherwise as a
            // percent, matching the convention of the allowed lists above.
            if (xdedResult.Item1.Length > 1 && !(double.TryParse(xdedResult.Item1, out double windValue) && windValue <= 100)) windHail = "$" + xdedResult.Item1;
            else windHail = xdedResult.Item1 + "%";

            // Hurricane text gets a $ prefix only when it parses to more than 100, so "2000"
            // becomes "$2000" and "1" becomes "1%". Text that does not parse also takes the %
            // suffix, unlike the wind rule above.
            hurricaneDeductible = double.TryParse(xdedResult.Item2, out double hurricaneValue) && hurricaneValue > 100
                ? "$" + xdedResult.Item2
                : xdedResult.Item2 + "%";
        }
    }
}
