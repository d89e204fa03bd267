/*
 * Converts values gathered for a home policy into the fixed option strings that other code in this
 * class selects or compares against, one small mapping method per field. Most mappings are switch
 * statements on exact, case-sensitive text, with a default branch, so unrecognised or null input
 * still yields a valid option instead of throwing. GetAnimalsOnProperty expects the string that
 * GetAnimalLiability returns, so those two are meant to be chained. The other methods stand alone
 * and share no state, apart from the log file name used when the width conversion fails.
 */
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using System;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Web;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_Unique_Home : CyviRix.Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Maps a manufactured home width to a section count. The digits are extracted and then
        /// compared against cut-offs of 19 and 33 feet, so widths a little off the nominal 14, 28
        /// or 42 still land in a tier. For example, if the extraction yields "28", then 28 &lt; 19
        /// fails and 28 &lt; 33 holds, which gives "Double".
        /// </summary>
        string GetMHWidthByTrailerCount(string widthInFeet)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(widthInFeet))
                {
                    // Convert.ToInt32 throws on text that is not numeric or does not fit in an
                    // int. The catch block below handles that case.
                    int wInFeet = Convert.ToInt32(CF.GetNumbersOnly(widthInFeet));

                    //Single is 14 feet wide
                    //Doube is 28 feet wide
                    //Triple is 42 wide
                    if (wInFeet < 19)
                    {
                        return "Single";
                    }
                    else if (wInFeet < 33)
                    {
                        return "Double";
                    }
                    else
                    {
                        return "Triple";
                    }                    
                }
            }
            catch (Exception ex)
            {
                // After logging, execution falls through to the empty-string return, so callers
                // get the same result for bad input as for blank input.
                Logging.writeLog("Error in GetMHWidthByTrailerCount Method: " + ex.Message, LogFileName);
            }

            // This is reached for null, empty or whitespace input, and after a caught exception.
            return "";
        }

        /// <summary>
        /// Collapses the coverage E amount into the three allowed choices. "$0" means Excluded,
        /// "$100,000" is kept as is, and every amount from $200,000 up to $1,000,000 becomes
        /// $300,000. Any other text, including null, falls back to $100,000.
        /// </summary>
        string GetPersonalLiability(string coverageE)
        {
            switch (coverageE)
            {
                case "$0": return "Excluded";
                case "$100,000":
                    return "$100,000";
                case "$200,000":
                case "$300,000":
                case "$500,000":
                case "$1,000,000":
                    return "$300,000";

                default:
                    return "$100,000";
            }
        }

        /// <summary>
        /// "$0" is treated as the lowest tier rather than as no coverage. The $50,000 option is the
        /// only one whose policy aggregate equals its per-loss limit, where the lower tiers have
        /// twice the per-loss limit.
        /// </summary>
        string GetFungusMold(string fungusMold)
        {
            switch (fungusMold)
            {
                case "$0":
                case "$10,000":
                    return "$10,000 per covered loss / $20,000 Policy aggregate";

                case "$25,000":
                    return "$25,000 per covered loss / $50,000 Policy aggregate";

                case "$50,000":
                    return "$50,000 per covered loss / $50,000 Policy aggregate";

                default:
                    return "$10,000 per covered loss / $20,000 Policy aggregate";
            }
        }

        /// <summary>
        /// True means the exclusion applies, so it maps to "Excluded". False maps to full coverage.
        /// </summary>
        string GetWaterDamage(bool waterDamExclusion)
        {
            if (waterDamExclusion)
            {
                return "Excluded";
            }
            else
            {
                return "Full";
            }
        }

        /// <summary>
        /// A true flag yields the single $25,000 limit, and a false flag yields "Excluded".
        /// </summary>
        string GetAnimalLiability(bool animalLiability)
        {
            if (animalLiability)
            {
                return "$25,000";
            }
            else
            {
                return "Excluded";
            }
        }

        /// <summary>
        /// Expects the output of GetAnimalLiability. Any value other than the exact string
        /// "Excluded", including null or empty, answers "Yes".
        /// </summary>
        string GetAnimalsOnProperty(string animalLiability)
        {
            if (animalLiability != "Excluded")
            {
                return "Yes"; 
            }
            else
            {
                return "No";
            }
        }

        /// <summary>
        /// Passes a yes/no flag through as its text form.
        /// </summary>
        string GetWaterBackupSumpOverflow(bool waterBackUp)
        {
            if (waterBackUp)
            {
                return "Yes";
            }
            else
            {
                return "No";
            }
        }

        /// <summary>
        /// Only "No" and "Single Entry" count as not guarded. The three named gate types share the
        /// default branch, so any other value, including null, is treated as guarded.
        /// </summary>
        string GetGuardedOrGatedCommunity(string gatedCommunity)
        {
            switch (gatedCommunity)
            {
                case "No":
                case "Single Entry":
                    return "No";

                case "24 hr Security":
                case "24 hr Manned Gate":
                case "Passkey Gate":
                default:
                    return "Yes";
            }
            
        }

        /// <summary>
        /// Takes the same input vocabulary as GetGuardedOrGatedCommunity but reduces it to three
        /// levels. Note that unknown values here become "None", whereas the method above turns them
        /// into "Yes".
        /// </summary>
        string GetGatedCommunity(string gatedCommunity)
        {
            switch (gatedCommunity)
            {
                case "No": return "None";

                case "Single Entry":
                case "24 hr Security":
                    return "Single Entry or 24 Hour Security";

                case "24 hr Manned Gate":
                case "Passkey Gate":
                    return "24 Hour Manned Gates or Passkeys"; 

                default:
                    //Same as No
                    return "None";
            }
        }

        /// <summary>
        /// Buckets a rental frequency into a rental-duration option. Null or whitespace returns
        /// "Never" before the switch is reached, and unmatched text also returns "Never". "Semi -
        /// Annual" must match exactly, including the spaces around the hyphen.
        /// </summary>
        string GetRentedToOthers(string rentalTerm)
        {
            if (!string.IsNullOrWhiteSpace(rentalTerm))
            {
                switch (rentalTerm)
                {
                    case "Daily":
                    case "Weekly":
                        return "1 week or less at a time";

                    case "Monthly": return "Less than 1 month at a time";
                    case "Quarterly": return "1-3 months";
                    case "Semi - Annual": return "3-6 months";
                    case "Annual": return "Annual";

                    default:
                        return "Never";
                }
            }

            return "Never";
        }

        /// <summary>
        /// Translates a submitted loss cause into a loss-type label, often grouping several causes
        /// under one label. For example, any of the seven named fire causes becomes "Fire-Other",
        /// and every listed fall injury becomes "Liability-Slip/Fall/Trip". Causes that are not
        /// listed fall to "Liability-All Other", the same label the explicit catch-all liability
        /// group uses.
        /// </summary>
        string GetPriorLossType(string Submitted)
        {
            switch (Submitted)
            {
                case "Falling Objects":
                    return "Falling Object";
                case "Lightning":
                    return "Lightning";
                case "Hail":
                    return "Hail";
                case "Wind":
                    return "Wind";
                case "Hurricane":
                    return "Hurricane/ Named Storm";
                case "Earthquake":
                    return "Earthquake";
                case "Landslide":
                    return "Earth Movement/Settlement";
                case "Flood":
                    return "Flood";
                case "Tornado":
                    return "Tornado";
                case "Sinkhole":
                    return "Sinkhole";
                case "Electrical Fire":
                    return "Electrical Surge";
                case "Fireplace Fire":
                case "Heating System Fire":
                case "Woodburning Stove Fire":
                case "Grease Fire":
                case "Smoking, Matches Fire":
                case "Storage of combustible materials Fire":
                case "Undetermined Fire":
                    return "Fire-Other";
                case "Off Premises Fire":
                    return "Liability-Off Premise";
                case "Animal Related - Property Damage":
                case "Animal Bite - Bodily Injury":
                case "Animal Related (non-bite) - Bodily Injury":
                    return "Liability-Animal";
                case "Fall on Ice and Snow - Bodily Injury":
                case "Fall Inside Home - Bodily Injury":
                case "Fall Outside Home - Bodily Injury":
                    return "Liability-Slip/Fall/Trip";
                case "Property Damage to Property of Others":
                    return "Liability-Damage to the Property of Others";
                case "Residence Employee Liability":
                case "Additional Dwelling Rented to Others Liability":
                case "Additional Dwelling Maintained by Insured Liability":
                case "Business Pursuits Liability":
                case "Incidental Office Occupancy Liability":
                case "Day Care Liability":
                case "Sports Related - Bodily Injury":
                case "Other Bodily Injury":
                case "Sports Related - Property Damage":
                case "Other Physical Damage":
                    return "Liability-All Other";
                case "All Terrain Vehicle Liability":
                case "Snowmobile Liability":
                    return "Liability-Vehicle";
                case "Watercraft Liability":
                    return "Liability-Water Craft";
                case "Theft":
                    return "Theft";
                case "Mysterious Disappearance - On Premises":
                case "Mysterious Disappearance - Off Premises":
                    return "Mysterious Disappearance";
                case "Plumbing":
                    return "Water Damage-Plumbing";
                case "Sewer Back-up":
                    return "Sewer/Sump Pump Back-up";
                case "Water Damage":
                    return "Water Damage-Weather Related";
                case "Credit Card":
                    return "Identity Theft-Homeowners";
                case "Money":
                    return "Burglary";
                case "Securities":
                case "Computer":
                    // Securities and Computer share this label with the SPP Physical Damage and
                    // Other Personal Property group further down.
                    return "Scheduled Personal Property";
                case "Refrigerator Contents":
                    return "Refrigerated Property";
                case "SPP Physical Damage":
                case "Other Personal Property":
                    return "Scheduled Personal Property";
                case "Watercraft Physical Damage":
                    return "Water Craft";
                case "Explosion":
                    return "Explosion";
                case "Falling Trees":
                    return "Tree Damage to Property";
                case "Glass":
                    return "Broken Glass";
                case "Smoke":
                    return "Smoke Damage";
                case "Vandalism, Riot, Civil Commotion":
                    return "Riot and Civil Commotion";
                default:
                    return "Liability-All Other";
            }
        }

        /// <summary>
        /// An unpaid claim is reported as "Unknown" rather than as an open status.
        /// </summary>
        string GetPriorLossStatus(bool claimWasPaid)
        {
            if (claimWasPaid)
            {
                return "Closed";
            }
            else
            {
                return "Unknown";
            }
        }

        /// <summary>
        /// Maps where a prior loss was reported from. "LexisNexis" is listed but shares the default
        /// branch, so it returns "Other" like any unrecognised source.
        /// </summary>
        string GetPriorLossSource(string Submitted)
        {
            switch (Submitted)
            {
                case "Disclosed by Customer":
                    return "Insured/Claimant";

                case "A-PLUS (ISO)":
                    return "A-Plus";

                case "LexisNexis":
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// The flag is true only above five acres, so exactly five acres gives the "5 Acres or
        /// less" option.
        /// </summary>
        string GetLotSize(bool is5AcresOrMore)
        {
            if (!is5AcresOrMore)
            {
                return "5 Acres or less";
            }
            else
            {
                return "Greater than 5 Acres";
            }
        }

        /// <summary>
        /// Always returns the city in upper case, and only the first matching abbreviation is
        /// expanded. Every occurrence of "BCH" in the text is replaced, so "Palm Bch" becomes "PALM
        /// BEACH". A value containing both abbreviations gets only the BCH expansion.
        /// </summary>
        string CheckForCityAbbreviation(string city)
        {
            if (city.ToUpper().Contains("BCH"))
            {
                return city.ToUpper().Replace("BCH", "BEACH");
            }
            else if (city.ToUpper().Contains("N FT MYERS"))
            {
                return city.ToUpper().Replace("N FT MYERS", "NORTH FORT MYERS");
            }
            else
            {
                return city.ToUpper();
            }
        }

        /// <summary>
        /// Leaves the key event unhandled so that the key still goes on to normal processing.
        /// </summary>
        private void KeyDown_Event(object sender, KeyEventArgs e)
        {
            e.Handled = false;
        }
    }
}
