/*
 * Converts answers submitted for a homeowners quote into the option labels, codes and numbers that
 * the carrier's forms take, as private helpers on one partial class. Nearly every method is a
 * switch over the submitted string with a default branch, so unrecognized or null input yields a
 * fixed fallback rather than an error. Several results also depend on fields of the shared quote
 * object ho, such as State, FormType, BuildingCodeDiscount and the construction fields, so the
 * same input can map differently by state or form. GetClaims is the one method that changes state:
 * it fills the parallel claimDate, claimType and claimAmount lists and may append to addDesc,
 * using GetLossType to translate each claim's detail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium;
using CyviRix.EllaNia;
using CyviRix.Automation;
using OpenQA.Selenium.Interactions;
using Newtonsoft.Json;
using System.Net.Http;

namespace CyviRix
{
    public sealed partial class Site_UniversalPC2_Home : WebSitePropertyCarrier
    {
        #region Common

        #region Common_RoofDeckAttachment
        /// <summary>
        /// Picks the roof deck option by ho.State first and then by the submitted level. In South
        /// Carolina only Level A, B and C have their own options; Unknown, both spellings of
        /// concrete deck and any unlisted value become "None of these".
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted)
        {
            switch (ho.State)
            {
                #region South Carolina
                case "SC":
                    switch (Submitted)
                    {
                        case "Unknown":
                            return "None of these";
                        case "Level A":
                            return "A - (6d @ 6/12)";
                        case "Level B":
                            return "B - (8d @ 6/12)";
                        case "Level C":
                            return "C - (8d @ 6/6) or D - (8d @ 6/6) Dimensional Lumber Deck";
                        case "Reinf Concrete Roof Deck":
                        case "Reinforced Concrete Roof Deck":
                            return "None of these";
                        default:
                            return "None of these";
                    }
                #endregion
                #region Florida default
                // FL shares the default branch, so every state other than SC uses the Florida
                // options. A null State also lands here, because a C# string switch with no null
                // case sends null to default.
                case "FL":
                default:
                    // Contains matches "HO-6" anywhere in the form type, so a value such as "HO-6
                    // Condo" takes this branch as well.
                    if (ho.FormType.Contains("HO-6"))
                    {
                        switch (Submitted)
                        {
                            case "Unknown":
                            case "Level A":
                                // Unknown and unlisted values are folded into the A option, whose
                                // label also covers an unknown deck or no attic access.
                                return "A - (6d @ 6/12), Unknown, unidentified or no attic access";
                            case "Level B":
                                return "B - (8d @ 6/12)";
                            case "Level C":
                                return "C - (8d @ 6/6) or D - (8d @ 6/6) Dimensional Lumber Deck";
                            case "Reinf Concrete Roof Deck":
                            case "Reinforced Concrete Roof Deck":
                                return "Reinforced Concrete Roof Deck";
                            default:
                                return "A - (6d @ 6/12), Unknown, unidentified or no attic access";
                        }
                    }
                    else
                    {
                        switch (Submitted)
                        {
                            case "Unknown":
                            case "Level A":
                            // default is stacked with Unknown and Level A, so any unlisted value
                            // gets the same A option as in the HO-6 branch.
                            default:
                                return "A - (6d @ 6/12), Unknown, unidentified or no attic access";
                            case "Level B":
                                return "B - (8d @ 6/12)";
                            case "Level C":
                                return "C - (8d @ 6/6) or D - (8d @ 6/6) Dimensional Lumber Deck";
                            case "Reinf Concrete Roof Deck":
                            case "Reinforced Concrete Roof Deck":
                                return "Reinforced Concrete Roof Deck";
                        }
                    }
                #endregion
            }
        }
        #endregion

        #region Common_RoofCoveringMaterial
        /// <summary>
        /// Maps the submitted roof covering to a building code answer: South Carolina labels for
        /// SC, and Florida labels for every other state.
        /// </summary>
        private string GetRoofCovering(string Submitted)
        {
            switch (ho.State)
            {
                #region South Carolina
                case "SC":
                    // The comparison is exact and case-sensitive. Only "Yes" forces the meets-code
                    // answer, whatever roof covering was submitted; "yes" or "Y" fall through to
                    // the switch below.
                    if (ho.BuildingCodeDiscount == "Yes")
                    {
                        return "Meets 2003 South Carolina Building Code";
                    }

                    switch (Submitted)
                    {
                        case "Unknown":
                        case "Non-FBC":
                            return "Does not meet 2003 South Carolina Building Code";
                        case "Meets FBC 2001":
                        case "Meets FBC 1994":
                        // A reinforced concrete deck, under either spelling, is counted as meeting
                        // code together with the two FBC answers.
                        case "Reinf Concrete Roof Deck":
                        case "Reinforced Concrete Roof Deck":
                            return "Meets 2003 South Carolina Building Code";
                        default:
                            return "Does not meet 2003 South Carolina Building Code";
                    }
                #endregion
                #region Florida default
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "Unknown":
                        case "Non-FBC":
                            return "Does not meet above minimum requirements, Unknown or Undetermined";
                        case "Meets FBC 2001":
                        case "Meets FBC 1994":
                        case "Reinf Concrete Roof Deck":
                        case "Reinforced Concrete Roof Deck":
                            return "Meets 2001 FBC/1994 SFBC";
                        default:
                            return "Does not meet above minimum requirements, Unknown or Undetermined";
                    }
                #endregion
            }
        }
        #endregion

        #region Common_Hydrant
        /// <summary>
        /// Returns a hydrant distance in feet as a string. "More than 1000 Feet" becomes 1001, the
        /// first whole number past the 1000 boundary. Both "Within 1000 Feet" and any unrecognized
        /// answer become 300.
        /// </summary>
        private string GetHydrantDistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Within 1000 Feet":
                    return "300";
                case "More than 1000 Feet":
                    return "1001";
                default:
                    return "300";
            }
        }
        #endregion

        #region Common_GetClaims
        /// <summary>
        /// Copies up to four recent claims into the claimDate, claimType and claimAmount lists.
        /// Each accepted claim adds exactly one entry to each list, so an index in one list lines
        /// up with the same index in the others.
        /// </summary>
        private void GetClaims(List<Claim> lstClaims)
        {
            // ten year lookback except for five years for GA
            int LookBackYears = 10;
            // Georgia is the only state with a different window. A claim whose year difference is
            // 7 is kept under the 10-year window but dropped in GA.
            if (ho.State == "GA") LookBackYears = 5;
            int iClaims = 0;
            foreach (Claim claim in lstClaims)
            {
                // Don't add empty claims
                if (!String.IsNullOrEmpty(claim.Date))
                {
                    // Old claims are skipped before iClaims is incremented, so they do not use up
                    // one of the four slots. Because the test is strictly greater than, a claim
                    // exactly LookBackYears old is kept.
                    if (CF.GetYearsDifferenceFromDate(claim.Date) > LookBackYears) continue;
                    iClaims++;
                    claimDate.Add(claim.Date);
                    // The claim detail is translated by GetLossType, which never returns null, so
                    // claimType always gets a label.
                    claimType.Add(GetLossType(claim.ClaimDetail));

                    // Split on '.' keeps only the part before the first period: "2500.75" gives
                    // "2500", and "1,200.00" gives "1,200" with its comma still in place.
                    if (!string.IsNullOrEmpty(claim.Amount)) claimAmount.Add(claim.Amount.Split('.')[0]);
                    else claimAmount.Add("1000"); // if no amount submitted use bogus amount

                    // The count is checked after the claim is added, so the fourth accepted claim
                    // is stored and only the fifth and later ones are ignored.
                    if (iClaims >= 4)
                    {
                        // Only four claims allowed
                        break;
                    }
                }
            }

            // The note is added only when the list itself is empty. A list whose claims were all
            // skipped for a missing date or age adds no note, and leaves the three lists
            // unchanged.
            if (lstClaims.Count() == 0) addDesc += "Claims set to Yes in BelmeRo with no details. Details required by carrier. Quoted with No claims. ";
            return;
        }
        #endregion

        #region Common_LossType
        /// <summary>
        /// Collapses detailed loss causes into the carrier's shorter loss types, with many inputs
        /// sharing one output. For example, Tornado becomes Wind and Landslide becomes Earth
        /// movement. Unlisted or null detail falls to "All other physical damage".
        /// </summary>
        private string GetLossType(string Submitted)
        {
            switch (Submitted)
            {
                case "Falling Objects":
                    return "All other physical damage";
                case "Lightning":
                    return "Lightning";
                case "Hail":
                    return "Hail";
                case "Wind":
                    return "Wind";
                case "Hurricane":
                    return "Hurricane";
                case "Earthquake":
                    return "Earthquake";
                case "Landslide":
                    return "Earth movement";
                case "Flood":
                    return "Flood";
                case "Tornado":
                    return "Wind";
                case "Sinkhole":
                    return "Sinkhole/Sinking";
                case "Loss Assessment - Act of God":
                case "Loss Assessment - Non Act of God":
                    return "All other physical damage";
                case "Electrical Fire":
                case "Fireplace Fire":
                case "Heating System Fire":
                case "Woodburning Stove Fire":
                case "Grease Fire":
                case "Smoking, Matches Fire":
                case "Storage of combustible materials Fire":
                case "Off Premises Fire":
                case "Undetermined Fire":
                    // Every listed fire cause, including off-premises and undetermined fires, maps
                    // to the single Fire type.
                    return "Fire";
                case "Animal Bite - Bodily Injury":
                    return "Dog Bite";
                case "Animal Related (non-bite) - Bodily Injury":
                    return "Animal";
                case "Fall on Ice and Snow - Bodily Injury":
                case "Fall Inside Home - Bodily Injury":
                case "Fall Outside Home - Bodily Injury":
                case "Sports Related - Bodily Injury":
                case "Other Bodily Injury":
                    return "Bodily Injury to Others";
                case "Animal Related - Property Damage":
                case "Sports Related - Property Damage":
                case "Property Damage to Property of Others":
                    return "Damage to property of others";
                case "Residence Employee Liability":
                case "Additional Dwelling Rented to Others Liability":
                case "Additional Dwelling Maintained by Insured Liability":
                case "Business Pursuits Liability":
                case "Incidental Office Occupancy Liability":
                case "Day Care Liability":
                case "All Terrain Vehicle Liability":
                case "Snowmobile Liability":
                case "Watercraft Liability":
                    return "Liability";
                case "Theft":
                    return "Theft";
                case "Mysterious Disappearance - On Premises":
                case "Mysterious Disappearance - Off Premises":
                    return "Mysterious disappearance";
                case "Plumbing":
                case "Sewer Back-up":
                case "Water Damage":
                    return "Water Damage";
                case "Credit Card":
                    return "Credit card";
                case "Money":
                case "Securities":
                case "Computer":
                case "Refrigerator Contents":
                case "SPP Physical Damage":
                case "Watercraft Physical Damage":
                case "Other Personal Property":
                case "Explosion":
                case "Falling Trees":
                case "Glass":
                    return "All other physical damage";
                case "Smoke":
                    return "Smoke";
                case "Vandalism, Riot, Civil Commotion":
                    return "Vandalism and malicious mischief";
                case "Rot/Mold/Fungi":
                    return "Mold";
                case "Other Physical Damage":
                default:
                    return "All other physical damage";
            }
        }
        #endregion

        #region Common_BurglarAlarm
        /// <summary>
        /// Only a central station alarm and a local burglar alarm map to a real alarm type; any
        /// other answer reports None.
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None": return "None";
                case "Rep to Central Station": return "Central";
                case "Local Burglar Alarm": return "Local";
                default: return "None";
            }
        }
        #endregion

        #region Common_FireAlarm
        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None": return "None";
                // A smoke alarm on its own is reported as no fire alarm; only central station and
                // local fire alarms count.
                case "Smoke Alarm": return "None";
                case "Rep to Central Station": return "Central";
                case "Local Fire Alarm": return "Local";
                default: return "None";
            }
        }
        #endregion
        #endregion

        #region Property

        #region Property_Foundation
        /// <summary>
        /// Every crawl space share is treated as a closed foundation, the same as a slab. Unlisted
        /// values also default to Closed, and only piers get their own Piers value.
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab": return "Closed";
                case "Open Foundation": return "Open";
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)": return "Closed";
                case "Piers (elevated)": return "Piers";
                default: return "Closed";
            }
        }

        /// <summary>
        /// Returns comma-joined code and percentage pairs, separated by '-', whose percentages add
        /// up to 100. The crawl space share in the label appears on f_2: "Crawl Space (25%)" gives
        /// "f_1,75-f_2,25". An open foundation returns an empty string, while unlisted values get
        /// the same result as Slab.
        /// </summary>
        private string GetFoundationRCE(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":   
                        return "f_1,100";
                   
                case "Open Foundation":
                    return "";
                    
                case "Crawl Space (25%)": 
                        return "f_1,75-f_2,25";
                       
                case "Crawl Space (50%)":                    
                        return "f_1,50-f_2,50";
                      
                case "Crawl Space (100%)":
                        return "f_2,100";
                   
                case "Piers (elevated)":
                        return "f_4,100";                   
                   
                default:
                    return "f_1,100";
            }
        }
        #endregion

        #region Property_NumberOfStories
        /// <summary>
        /// Half stories round up, so 1.5 becomes 2 and 2.5 becomes 3. Bi-level and tri-level homes
        /// count as 2 and 3 stories.
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1.5": return "2";
                case "2.5": return "3";
                case "Bi-Level": return "2";
                case "Tri-Level": return "3";
                default:
                    // Any other value that CF.IsInteger accepts is passed through unchanged, for
                    // example "4" stays "4". "0" and non-integer text break out of the switch and
                    // fall to the default of "1".
                    if (CF.IsInteger(Submitted) && Submitted != "0") return Submitted;
                    break;
            }
            return "1";
        }
        #endregion

        #region Property_Construction
        /// <summary>
        /// Maps the submitted wall type to a material code, and several inputs share a code. Frame,
        /// Wood Siding and Hardiplank Siding all give m_10003, and Concrete Block - Stucco and
        /// Masonry Veneer both give m_10015. Unlisted values get the Concrete Block code.
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block": return "m_10029";
                case "Concrete Block - Stucco": return "m_10015";
                case "Solid Brick": return "m_10020";
                case "Solid Stone": return "m_10026";
                case "Frame": return "m_10003";
                case "Frame - Stucco": return "m_10014";
                case "Aluminum Siding": return "m_10012";
                case "Vinyl Siding": return "m_10013";
                case "Wood Siding": return "m_10003";
                case "Hardiplank Siding": return "m_10003";
                case "Masonry Veneer": return "m_10015";
                case "Brick Veneer": return "m_10016";
                case "Stone Veneer": return "m_10022";
                case "Logs": return "m_10100";
                case "Superior": return "m_10040";
                default: return "m_10029";
            }
        }
        #endregion

        #region Property_StructureType
        /// <summary>
        /// Duplex, triplex and quadplex are all reported as a Dwelling, like a single family home.
        /// Mobile Home returns an empty string, and unlisted values default to Dwelling.
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                    return "Dwelling";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                    return "Townhouse";
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Rowhouse";
                case "Duplex":
                case "Triplex":
                case "Quadplex":
                    return "Dwelling";
                case "Condo":
                    return "Condo";
                case "Apartment":
                    return "Apartment";
                case "Mobile Home":
                    return "";
                default:
                    return "Dwelling";
            }
        }

        /// <summary>
        /// Groups the submitted wall type into the broader construction classes. Logs and Asbestos
        /// are counted as Frame, and unlisted values default to Masonry.
        /// </summary>
        private string GetConstructionPC2(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                    return "Masonry";

                case "Frame":
                case "Frame - Stucco":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                case "Hardiplank Siding":
                    return "Frame";

                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    return "Masonry Veneer";

                case "Logs":
                case "Asbestos":
                    return "Frame";

                case "Superior":
                    return "Superior - Masonry Non-Combustible";

                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    // For the 50/50 and 67/33 mixes, the class comes from ho.FrameConstruction,
                    // mapped by these same rules. For example, if FrameConstruction holds "Vinyl
                    // Siding", the result is "Frame".
                    return GetConstructionPC2(ho.FrameConstruction);

                case "Masonry 75% - Frame 25%":
                    // Only the 75/25 mix takes its class from ho.MasonryConstruction instead.
                    return GetConstructionPC2(ho.MasonryConstruction);

                default:
                    return "Masonry";
            }
        }
        #endregion

        #region Property_UsageType
        /// <summary>
        /// Rental is reported with Primary usage. The rental itself is carried by GetOccupancyType,
        /// which turns it into Tenant.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary": return "Primary";
                case "Secondary": return "Secondary";
                case "Seasonal": return "Seasonal";
                case "Rental": return "Primary";
                default: return "Primary";
            }
        }
        /// <summary>
        /// Every owner-used answer maps to Owner. Only Rental gives Tenant, and unlisted values
        /// default to Owner.
        /// </summary>
        private string GetOccupancyType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                case "Secondary":
                case "Seasonal":
                    return "Owner";
                case "Rental":
                    return "Tenant";
                default:
                    return "Owner";
            }
        }
        #endregion

        #endregion

        #region "Quote Applicants"

        #region Applicant_Title
        /// <summary>
        /// Mr., Mrs., Ms., Miss and Dr. are returned exactly as submitted, including their periods.
        /// Rev. and Hon. are spelled out, while Mx., Father, Prof. and any unlisted title become an
        /// empty string.
        /// </summary>
        private string GetTitle(string Submitted)
        {
            switch (Submitted)
            {
                case "Mr.":
                case "Mrs.":
                case "Ms.": return Submitted;
                case "Mx.": return "";
                case "Miss": return Submitted;
                case "Rev.": return "Reverend";
                case "Hon.": return "Honorable";
                case "Dr.": return Submitted;
                case "Father":
                case "Prof.":
                default:
                    return "";
            }
        }
        #endregion

        #region Applicant_Suffix
        private string GetSuffix(string Submitted)
        {
            switch (Submitted)
            {
                case "I": return "";
                case "II":
                case "III":
                case "IV":
                    return Submitted;
                case "Sr.": return "Sr";
                case "Jr.": return "Jr";
                case "Esq.": return "Esquire";
                case "D.D.S.":
                case "M.D.":
                case "Ph.D.":
                default:
                    return "";
            }
        }
        #endregion
        #endregion
    }
}
