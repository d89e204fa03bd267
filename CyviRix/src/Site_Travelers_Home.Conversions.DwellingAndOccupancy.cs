/*
 * Translates answers from a submitted homeowner quote into the exact option texts and values that
 * a web form expects, as part of the Site_Travelers_Home class. Most methods are plain lookups: a
 * switch on the submitted text, often nested inside a switch on ho.State, so the same answer can
 * map to different labels per state, with a fallback returned for anything unlisted. A few methods
 * also write shared fields as a side effect: GetStories sets style, GetFoundation sets the
 * foundation percent fields, and the coverage minimum methods append notes to pqMessages.
 * GetMinimumCoverageC and GetMinimumCoverageD compare occupancy against the labels GetFamilies
 * produces, so the NC family rules apply only when occupancy holds one of those labels.
 * PromptForSumpPumpBackup is the only method that can stop for the user, showing a modal pick list
 * filled from the live page.
 */
using CyviRix.Automation;
using OpenQA.Selenium;
using System.Windows.Forms;
using System;
using System.Web.Configuration;
using System.IO;
using System.Linq;
using OpenQA.Selenium.Interactions;
using DocumentFormat.OpenXml.Vml;
using System.Drawing.Imaging;
using System.Drawing;
using System.Web.UI.WebControls;
using System.Runtime.InteropServices;
using Form = System.Windows.Forms.Form;
using Point = System.Drawing.Point;
using DocumentFormat.OpenXml.Drawing;
using Screen = System.Windows.Forms.Screen;
using System.Runtime.Remoting;
using DocumentFormat.OpenXml;
using Application = System.Windows.Forms.Application;

namespace CyviRix
{
    public sealed partial class Site_Travelers_Home: WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Returns the sump pump backup choice, either fixed at "None" or picked by the user from a
        /// modal combo box; the caller gets the combo box text as it stands when the dialog closes.
        /// </summary>
        private string PromptForSumpPumpBackup()
        {
            // When handsFree is set no window is shown, so the answer defaults to "None" and the
            // run never waits on the user.
            if (handsFree)
            {
                return "None";
            }
            else
            {
                // Updates the status box against the browser's window handle before the dialog
                // opens, so the user sees which field is being asked about.
                infoBox.Update(browser.SafehWnd(), "Select The Sump Pump has a Backup", LogFileName, true);
                // SetCoordinates runs before the form is built because the next line passes
                // xCoordinate and yCoordinate to place it.
                SetCoordinates();
                CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                CB.txtMessage.Text = "Please Select Sump Pump Backup";
                // The choices are read from the page's own select element with id
                // SumpPumpBackup_1, so whatever the user picks is text that element already
                // offers.
                CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("SumpPumpBackup_1");
                CB.lblEntry.Text = "Sump Pump Backup";
                // Preselects "None", when the list contains it, so closing the dialog without a
                // change gives the same answer as the handsFree path.
                CB.cboComboBox.SelectedItem = "None";
                CB.TopMost = true;
                // ShowDialog blocks until the user closes the form, so the read on the next line
                // sees the final choice.
                CB.ShowDialog();
                // Text is read rather than SelectedItem, so the result is whatever the combo box
                // displays at close.
                string content = CB.cboComboBox.Text;
                // Clears the reference held in CB once its value has been copied into content.
                CB = null;
                return content;
            }

        }
        /// <summary>
        /// Maps the submitted opening protection answer to the page's label, with NC using glazing
        /// and shutter wording and every other state, SC included, using engineered or
        /// non-engineered wording.
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            switch (ho.State)
            {
                // Example: in NC "Basic" becomes "Impact Resist Glass", while in SC or any
                // unlisted state it becomes "Non-engineered".
                case "NC":
                    switch (Submitted)
                    {
                        case "Unknown or None":
                            return "None";
                        case "Basic":
                            return "Impact Resist Glass";
                        case "Hurricane Protection":
                            return "Engineered Shutters";
                        // Unlisted answers, including null, fall back to "None".
                        default:
                            return "None";
                    }
                // The SC label shares the default branch, so it behaves exactly like any state not
                // named here.
                case "SC":
                default:
                    switch (Submitted)
                    {
                        case "Unknown or None":
                            return "None";
                        case "Basic":
                            return "Non-engineered";
                        case "Hurricane Protection":
                            return "Engineered";
                        default:
                            return "None";
                    }
            }
        }
        /// <summary>
        /// Variant of the opening protection mapping keyed on whether all openings or only the
        /// windows are protected; unlike GetOpeningProtection it does not read ho.State.
        /// </summary>
        private string GetOpeningProtectionTX(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown or None":
                    return "None";
                // All openings protected counts as "Engineered" and windows only as
                // "Non-engineered"; anything else, including null, gives "None".
                case "All Openings protected":
                    return "Engineered";
                case "Only Windows protected":
                    return "Non-engineered";
                default:
                    return "None";
            }

        }
        /// <summary>
        /// Turns the submitted IBHS level into the page's option text, with an empty string meaning
        /// no IBHS option.
        /// </summary>
        private string GetIBHS(string Submitted)
        {
            switch (Submitted)
            {
                // A blank answer, "None" and any unlisted value all give an empty result rather
                // than a "None" option.
                case "":
                    return "";
                case "None":
                    return "";
                case "Bronze":
                    return "IBHS Bronze";
                case "Silver":
                    return "IBHS Silver";
                case "Gold":
                    return "IBHS Gold";
                // Fortified is the one level whose page text is not just "IBHS" followed by the
                // input.
                case "Fortified":
                    return "IBHS FFSL";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Adds full and half baths into one count and returns it as text, so a half bath counts
        /// the same as a full bath here.
        /// </summary>
        private string GetBathCount(string fullBathCount, string halfBathCount)
        {
            // Both counts pass through CF.ConvertStringToInteger; if those give 2 and 1, the
            // method returns "3".
            int full = CF.ConvertStringToInteger(fullBathCount);
            int half = CF.ConvertStringToInteger(halfBathCount);
            int BathCount = full + half;

            return BathCount.ToString();
        }
        /// <summary>
        /// Picks the loss assessment amount for the page, moving each submitted dollar amount onto
        /// a value the state's field offers.
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            switch (ho.State)
            {
                // NC returns plain digits one thousand below the nominal tier and an empty string
                // for the lowest tiers, e.g. "$10,000" gives "9000" and "$1,000" gives "".
                case "NC":
                    switch (Submitted)
                    {
                        case "":
                        case "$0":
                        case "$1,000":
                            return "";
                        // $2,000 through $5,000 all collapse to the "4000" tier.
                        case "$2,000":
                        case "$3,000":
                        case "$4,000":
                        case "$5,000":
                            return "4000";
                        case "$10,000":
                            return "9000";
                        case "$15,000":
                            return "14000";
                        case "$20,000":
                            return "19000";
                        case "$25,000":
                            return "24000";
                        default:
                            return "";
                    }
                // Every other state returns comma-formatted amounts with a floor of "1,000":
                // "$3,000" and "$4,000" round up to "5,000", and unknown or null values give
                // "1,000".
                default:
                    switch (Submitted)
                    {
                        case "":
                        case "$0":
                        case "$1,000":
                            return "1,000";
                        case "$2,000":
                            return "2,000";
                        case "$3,000":
                        case "$4,000":
                        case "$5,000":
                            return "5,000";
                        case "$10,000":
                            return "10,000";
                        case "$15,000":
                            return "15,000";
                        case "$20,000":
                            return "20,000";
                        case "$25,000":
                            return "25,000";
                        default:
                            return "1,000";
                    }
            }
        }
        /// <summary>
        /// Converts the submitted credit tier into the score the page expects, coded values in NC
        /// and words elsewhere.
        /// </summary>
        private string GetAssumedScore(string Submitted)
        {
            switch (ho.State)
            {
                case "NC":
                    switch (Submitted)
                    {
                        case "Excellent":
                            return "HH05";
                        case "Very Good":
                            return "HH12";
                        case "Average":
                            return "HH18";
                        // Below Average and Poor share the lowest tier in both branches.
                        case "Below Average":
                        case "Poor":
                            return "HH27";
                        // Anything unlisted, including blank or null, is treated as no credit hit.
                        default:
                            return "HHNH / NO HIT";
                    }
                default:
                    switch (Submitted)
                    {
                        case "Excellent":
                            return "Excellent";
                        case "Very Good":
                            return "Good";
                        case "Average":
                            return "Fair";
                        case "Below Average":
                        case "Poor":
                            return "Poor";
                        default:
                            return "No Hit";
                    }
            }
        }
        /// <summary>
        /// Reduces any flood zone text to a single zone letter by searching for letters in a fixed
        /// order, returning "Unknown" when nothing matches.
        /// </summary>
        private string GetFloodZone(string Submitted)
        {
            // Upper-casing first makes the search case-insensitive; the null-conditional leaves
            // null as null so the next check catches it.
            Submitted = Submitted?.ToUpper();
            if (String.IsNullOrEmpty(Submitted))
            {
                return "Unknown";
            }
            // The order of these checks decides ties because the first letter found wins, so text
            // with both X and A gives "X". Example: "zone ae" becomes "ZONE AE", has no X, V, D, C
            // or B, and contains A, so it returns "A".
            if (Submitted.Contains("X")) return "X";
            if (Submitted.Contains("V")) return "V";
            if (Submitted.Contains("D")) return "D";
            if (Submitted.Contains("C")) return "C";
            if (Submitted.Contains("B")) return "B";
            if (Submitted.Contains("A")) return "A";


            // Reached when none of the six letters occur anywhere in the text, e.g. "UNKNOWN".
            return "Unknown";

        }
        /// <summary>
        /// Maps the fuel answer to the heating option: gas and electric become central systems,
        /// while propane and unlisted fuels become "Other".
        /// </summary>
        private string GetPrimaryHeatSource(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "None";
                case "Gas":
                    return "Central - Gas";
                case "Electric":
                    return "Central - Electric";
                case "Propane":
                    return "Other";
                // All three oil tank locations map to the same central oil option, so tank
                // placement is not carried into the result.
                case "Oil tank located inside":
                case "Oil tank located outside above ground":
                case "Oil tank located outside underground":
                    return "Central - Oil";
                default:
                    return "Other";
            }
        }
        /// <summary>
        /// Reduces the electrical panel answer to a two-way code: knob and tube is reported as
        /// fuses, and anything unlisted, including null, as circuit breakers.
        /// </summary>
        private string GetElectricType(string Submitted)
        {
            switch (Submitted)
            {
                case "Circuit Breakers":
                    return "CIRC";
                case "Fuses":
                    return "FUSE";
                case "Knob and Tube":
                    return "FUSE";
                default:
                    return "CIRC";
            }
        }
        /// <summary>
        /// Shortens a month/day/year date to month/year by dropping the middle piece, e.g.
        /// "03/15/2010" becomes "03/2010".
        /// </summary>
        private string GetPurchaseDate(string Submitted)
        {
            // Null or empty input gives an empty result.
            if (String.IsNullOrEmpty(Submitted))
            {
                return "";
            }

            if (Submitted.Contains("/"))
            {
                string[] pieces = Submitted.Split('/');
                // Only a value that splits into exactly three pieces is converted; "03/2010" or
                // "03/15/2010/1" fall through to the empty result.
                if (pieces.Length == 3)
                {
                    // Each piece is copied as it stands, with no check that it is numeric or zero
                    // padded.
                    return pieces[0] + "/" + pieces[2];
                }
            }

            return "";
        }
        /// <summary>
        /// Collapses the roof class answer into a flag: "None" gives "0", any class from 1 to 4
        /// gives "1", and blank or unknown values give an empty string.
        /// </summary>
        private string GetImpactResistantRoof(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "";
                case "None":
                    return "0";
                case "Class 1":
                case "Class 2":
                case "Class 3":
                case "Class 4":
                    return "1";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Assigns each submitted claim cause to the page's loss category; NC uses upper-case
        /// categories with more detail, other states a smaller set ending in "Other".
        /// </summary>
        private string GetClaimDetail(string Submitted)
        {
            switch (ho.State)
            {
                case "NC":
                    switch (Submitted)
                    {
                        case "Lightning":
                            return "LIGHTNING";
                        case "Hail":
                            return "HAIL";
                        case "Wind":
                        case "Hurricane":
                        case "Tornado":
                            return "WINDSTORM";
                        case "Flood":
                            return "FLOOD";
                        case "Loss Assessment - Act of God":
                        case "Loss Assessment - Non Act of God":
                            return "ALL OTHER DAMAGES";
                        // Every fire cause listed here becomes one fire category; off-premises
                        // fire is handled further down and lands in the same NC category.
                        case "Electrical Fire":
                        case "Fireplace Fire":
                        case "Heating System Fire":
                        case "Woodburning Stove Fire":
                        case "Grease Fire":
                        case "Smoking, Matches Fire":
                        case "Storage of combustible materials Fire":
                        case "Undetermined Fire":
                            return "FIRE OR REMOVAL";
                        case "Theft":
                            return "THEFT (ON PREMISES)";
                        // NC splits liability claims into employee, business-related and
                        // unlisted-cause categories, where other states return one "Liability"
                        // value for all of them.
                        case "Residence Employee Liability":
                            return "RESIDENT EMPLOYEE WC";
                        case "Additional Dwelling Rented to Others Liability":
                        case "Additional Dwelling Maintained by Insured Liability":
                        case "Business Pursuits Liability":
                        case "Incidental Office Occupancy Liability":
                        case "Day Care Liability":
                            return "LIAB BUSINESS RELATED/PROFESSIONAL";
                        case "All Terrain Vehicle Liability":
                        case "Snowmobile Liability":
                        case "Watercraft Liability":
                            return "LIAB CAUSE OF LOSS NOT LISTED";
                        case "Plumbing":
                        case "Sewer Back-up":
                        case "Water Damage":
                            return "WATER DAMAGE - SEWER BACKUP";
                        case "Off Premises Fire":
                            return "FIRE OR REMOVAL";
                        case "Animal Bite - Bodily Injury":
                            return "LIAB DOG BITE";
                        case "Animal Related (non-bite) - Bodily Injury":
                        case "Fall on Ice and Snow - Bodily Injury":
                        case "Fall Inside Home - Bodily Injury":
                        case "Fall Outside Home - Bodily Injury":
                        case "Sports Related - Bodily Injury":
                        case "Other Bodily Injury":
                        case "Animal Related - Property Damage":
                        case "Sports Related - Property Damage":
                            return "ALL OTHER DAMAGES";
                        // Property damage to others is grouped with mysterious disappearance in
                        // NC.
                        case "Property Damage to Property of Others":
                        case "Mysterious Disappearance - On Premises":
                        case "Mysterious Disappearance - Off Premises":
                            return "MYSTERIOUS DISAPPEARANCE";
                        case "Credit Card":
                            return "CREDIT CARD FORGERY";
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
                            return "ALL OTHER DAMAGES";
                        case "Smoke":
                            return "SMOKE DAMAGE";
                        case "Vandalism, Riot, Civil Commotion":
                            return "VANDALISM AND MALICIOUS MISCHIEF";
                        // These named causes share the default with any unlisted text, so they all
                        // return "ALL OTHER DAMAGES".
                        case "Other Physical Damage":
                        case "Falling Objects":
                        case "Earthquake":
                        case "Landslide":
                        case "Sinkhole":
                        case "Rot/Mold/Fungi":
                        default:
                            return "ALL OTHER DAMAGES";
                    }
                default:
                    switch (Submitted)
                    {
                        case "Lightning":
                            return "Lightning";
                        case "Hail":
                            return "Hail";
                        case "Wind":
                        case "Hurricane":
                        case "Tornado":
                            return "Windstorm";
                        // Outside NC, flood is reported as weather-related water damage rather
                        // than its own category.
                        case "Flood":
                            return "Water Damage - Weather";
                        case "Loss Assessment - Act of God":
                        case "Loss Assessment - Non Act of God":
                            return "ALL OTHER DAMAGES";
                        case "Electrical Fire":
                        case "Fireplace Fire":
                        case "Heating System Fire":
                        case "Woodburning Stove Fire":
                        case "Grease Fire":
                        case "Smoking, Matches Fire":
                        case "Storage of combustible materials Fire":
                        case "Undetermined Fire":
                            return "Structure Fire";
                        case "Theft":
                            return "Theft";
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
                        case "Plumbing":
                        case "Sewer Back-up":
                        case "Water Damage":
                            return "Water Damage - Sewer Backup";
                        // This long list shares the default, so in other states every cause not
                        // matched above, named or not, returns "Other".
                        case "Off Premises Fire":
                        case "Animal Bite - Bodily Injury":
                        case "Animal Related (non-bite) - Bodily Injury":
                        case "Fall on Ice and Snow - Bodily Injury":
                        case "Fall Inside Home - Bodily Injury":
                        case "Fall Outside Home - Bodily Injury":
                        case "Sports Related - Bodily Injury":
                        case "Other Bodily Injury":
                        case "Animal Related - Property Damage":
                        case "Sports Related - Property Damage":
                        case "Property Damage to Property of Others":
                        case "Mysterious Disappearance - On Premises":
                        case "Mysterious Disappearance - Off Premises":
                        case "Credit Card":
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
                        case "Smoke":
                        case "Vandalism, Riot, Civil Commotion":
                        case "Other Physical Damage":
                        case "Falling Objects":
                        case "Earthquake":
                        case "Landslide":
                        case "Sinkhole":
                        case "Rot/Mold/Fungi":
                        default:
                            return "Other";
                    }
            }
        }
        /// <summary>
        /// Maps the policy form description to the page's policy type; the match is on the full
        /// description text, so any other wording falls to the default.
        /// </summary>
        private string GetPolicyType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    return "Home";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    return "Tenant";
                case "HO-6: Condo Owners Policy":
                    return "Condo";
                // HO-8 and the two dwelling fire forms return an empty string rather than a type.
                case "HO-8: Actual Cash Value":
                case "DP-1: Dwelling Fire (Basic)":
                case "DP-3 Dwelling Fire/Renters":
                    return "";
                // Unrecognised or null descriptions default to "Home".
                default:
                    return "Home";
            }
        }
        /// <summary>
        /// Reduces the usage answer to a code: primary and rental give "1", secondary and seasonal
        /// give "2", and any other value gives "1".
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return "1";
                case "Secondary":
                    return "2";
                case "Seasonal":
                    return "2";
                case "Rental":
                    return "1";
                default:
                    return "1";
            }
        }
        /// <summary>
        /// Maps each whole number n from 0 to 12 to 12 minus n, so "3" becomes "9", and maps each
        /// of the three range answers to one value.
        /// </summary>
        private string GetMonthsOccupied(string Submitted)
        {
            switch (Submitted)
            {
                case "0":
                    return "12";
                case "1":
                    return "11";
                case "2":
                    return "10";
                case "3":
                    return "9";
                case "4":
                    return "8";
                case "5":
                    return "7";
                case "6":
                    return "6";
                case "7":
                    return "5";
                case "8":
                    return "4";
                case "9":
                    return "3";
                case "10":
                    return "2";
                case "11":
                    return "1";
                case "12":
                    return "0";
                // The range answers map to single points: "9 months or more" to "0", "4 - 8
                // months" to "6", "0 - 3 months" to "9".
                case "9 months or more":
                    return "0";
                case "4 - 8 months":
                    return "6";
                case "0 - 3 months":
                    return "9";
                // Anything else, including "13", blank or null, gives "0".
                default:
                    return "0";
            }
        }
        /// <summary>
        /// Turns a unit count into a family label: blank gives one family and every count from 4 to
        /// 9 is capped at "4 Family"; these are the labels the Coverage C and D minimums compare
        /// occupancy against.
        /// </summary>
        private string GetFamilies(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "1 Family";
                case "1":
                    return "1 Family";
                case "2":
                    return "2 Family";
                case "3":
                    return "3 Family";
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                    return "4 Family";
                // Counts above 9, non-numeric text and null also give "1 Family".
                default:
                    return "1 Family";
            }
        }
        /// <summary>
        /// Maps the stories answer to the page's option; in NY and NC it also sets the style field
        /// to a matching label, while other states leave style untouched.
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (ho.State)
            {
                case "NY":
                case "NC":
                    switch (Submitted)
                    {
                        // style uses plural wording such as "2 Stories" while the return value
                        // uses singular "2 Story", so the two texts are kept separately in each
                        // case.
                        case "1":
                            style = "1 Story";
                            return "1 Story";
                        case "1.5":
                            style = "1.5 Stories";
                            return "1.5 Story";
                        case "2":
                            style = "2 Stories";
                            return "2 Story";
                        case "2.5":
                            style = "2.5 Stories";
                            return "2.5 Story";
                        case "3":
                            style = "3 Stories";
                            return "3+ Story";
                        // Four stories share the 3+ option, and style records "3 Stories" for both
                        // 3 and 4.
                        case "4":
                            style = "3 Stories";
                            return "3+ Story";
                        case "Bi-Level":
                            style = "Bi Level";
                            return "Bi-Level";
                        case "Tri-Level":
                            style = "Tri Level";
                            return "Tri-Level";
                        // Unknown or null input still sets style, to "1 Story", so after any NY or
                        // NC call style holds a value.
                        default:
                            style = "1 Story";
                            return "1 Story";
                    }

                // FL and SC share the default branch, which returns plain counts and sets no
                // style.
                case "FL":
                case "SC":
                default:
                    switch (Submitted)
                    {
                        case "1":
                            return "1";
                        case "1.5":
                            return "1.5";
                        case "2":
                            return "2";
                        case "2.5":
                            return "2.5";
                        case "3":
                            return "3";
                        case "4":
                            return "4+";
                        // Split-level answers become story counts, bi-level as "2" and tri-level
                        // as "3".
                        case "Bi-Level":
                            return "2";
                        case "Tri-Level":
                            return "3";
                        default:
                            return "1";
                    }
            }
        }
        /// <summary>
        /// Returns a pair read as Item1 and Item2; NY packs everything into Item1 and leaves Item2
        /// empty, while other states split it into a construction class and a wall finish.
        /// </summary>
        private Tuple<string, string> GetConstruction(string Submitted)
        {
            switch (ho.State)
            {
                case "NY":
                    switch (Submitted)
                    {
                        // In NY concrete block and superior construction count as reinforced
                        // concrete, and most siding types fall to "Frame <10% Brick".
                        case "Concrete Block":
                        case "Concrete Block - Stucco":
                        case "Superior":
                            return Tuple.Create("Reinforced Concrete", "");
                        case "Solid Brick":
                        case "Solid Stone":
                            return Tuple.Create("Brick Stone Masonry", "");
                        case "Frame":
                            return Tuple.Create("Frame <10% Brick", "");
                        case "Frame - Stucco":
                            return Tuple.Create("Frame <10% Brick", "");
                        case "Aluminum Siding":
                            return Tuple.Create("Frame W/Alum Siding", "");
                        case "Vinyl Siding":
                            return Tuple.Create("Frame <10% Brick", "");
                        case "Wood Siding":
                            return Tuple.Create("Frame <10% Brick", "");
                        case "Hardiplank Siding":
                            return Tuple.Create("Frame <10% Brick", "");
                        case "Masonry Veneer":
                        case "Brick Veneer":
                        case "Stone Veneer":
                            return Tuple.Create(">67% Brick Veneer", "");
                        case "Asbestos":
                            return Tuple.Create("Frame <10% Brick", "");
                        // Mixed masonry is graded by share: 50% gives the 34-66% option, 67% and
                        // 75% give the over 67% option.
                        case "Masonry 50% - Frame 50%":
                            return Tuple.Create("34-66% Brick Veneer", "");
                        case "Masonry 75% - Frame 25%":
                        case "Masonry 67% - Frame 33%":
                            return Tuple.Create(">67% Brick Veneer", "");
                        case "Logs":
                            return Tuple.Create("Log Home", "");
                        default:
                            return Tuple.Create("Frame <10% Brick", "");
                    }
                case "FL":
                case "NC":
                case "SC":
                default:
                    // Other states put the structural class in Item1, one of "Masonry", "Frame" or
                    // "Log Home", and the wall finish in Item2.
                    switch (Submitted)
                    {
                        case "Concrete Block":
                            return Tuple.Create("Masonry", "Solid Brick/Stone");
                        case "Concrete Block - Stucco":
                            return Tuple.Create("Masonry", "Stucco");
                        case "Superior":
                            return Tuple.Create("Masonry", "All Other");
                        case "Solid Brick":
                        case "Solid Stone":
                            return Tuple.Create("Masonry", "Solid Brick/Stone");
                        case "Frame":
                            return Tuple.Create("Frame", "All Other");
                        case "Frame - Stucco":
                            return Tuple.Create("Frame", "Stucco");
                        case "Aluminum Siding":
                            return Tuple.Create("Frame", "Aluminum/Steel");
                        case "Vinyl Siding":
                            return Tuple.Create("Frame", "Vinyl");
                        case "Wood Siding":
                            return Tuple.Create("Frame", "Wood");
                        case "Hardiplank Siding":
                            return Tuple.Create("Frame", "Cement Fiber");
                        case "Masonry Veneer":
                        case "Brick Veneer":
                            return Tuple.Create("Frame", "Brick/Masonry Veneer");
                        case "Stone Veneer":
                            return Tuple.Create("Frame", "Stone Veneer");
                        case "Asbestos":
                            return Tuple.Create("Frame", "Asbestos");
                        // The 50/50 mix counts as frame here, while the 67% and 75% mixes count as
                        // masonry.
                        case "Masonry 50% - Frame 50%":
                            return Tuple.Create("Frame", "All Other");
                        case "Masonry 75% - Frame 25%":
                        case "Masonry 67% - Frame 33%":
                            return Tuple.Create("Masonry", "All Other");
                        case "Logs":
                            return Tuple.Create("Log Home", "Log Home");
                        default:
                            return Tuple.Create("Frame", "All Other");
                    }
            }
        }
        /// <summary>
        /// Maps the dwelling type to a structure style; only single family and the townhouse or
        /// rowhouse variants produce a non-empty value.
        /// </summary>
        private string GetStructureType(string Submitted)
        {

            switch (Submitted)
            {
                case "Single Family":
                    return "Ranch";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                // The rowhouse labels have no space before the parenthesis, so input must match
                // that spelling to reach "Townhouse".
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Townhouse";
                // Multi-unit, condo and apartment answers fall through with the default to an
                // empty string.
                case "Duplex":

                case "Triplex":

                case "Quadplex":

                case "Condo":

                case "Apartment":
                default:
                    return "";
            }
        }
        /// <summary>
        /// Returns the foundation type and, as a side effect, writes the percentage fields for
        /// slab, crawl space and basement.
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                // Only the fields named in a case are assigned; the others keep whatever they held
                // before the call.
                case "Slab":
                    slabFoundationPercent = "100";
                    return "Slab";
                // Partial crawl spaces take the remainder as slab, so the two percentages add to
                // 100: 25 with 75, 50 with 50.
                case "Crawl Space (25%)":
                    crawlSpaceFoundationPercent = "25";
                    slabFoundationPercent = "75";
                    return "Crawl Space";
                case "Crawl Space (50%)":
                    crawlSpaceFoundationPercent = "50";
                    slabFoundationPercent = "50";
                    return "Crawl Space";
                case "Crawl Space (100%)":
                    crawlSpaceFoundationPercent = "100";
                    return "Crawl Space";
                // Piers and open foundations are recorded as 100 percent crawl space but return
                // the "Open/Raised" option.
                case "Piers (elevated)":
                case "Open Foundation":
                    crawlSpaceFoundationPercent = "100";
                    return "Open/Raised";
                case "Basement":
                    basementFoundationPercent = "100";
                    return "Basement";
                // Unlisted or null answers return "Slab" without setting any percentage field.
                default:
                    return "Slab";
            }
        }
        /// <summary>
        /// Maps the roof covering to the page's option using one of three tables chosen by
        /// ho.State.
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (ho.State)
            {
                // FL, SC, AL and every state not named below share this table because they sit
                // with default.
                case "FL":
                case "SC":
                case "AL":
                default:
                    switch (Submitted)
                    {
                        // Plain asphalt shingle and poured concrete return "Other" in all three
                        // tables.
                        case "Asphalt Shingle":
                            return "Other";
                        case "Superior Construction w/Poured Concrete":
                            return "Other";
                        case "Wood Shingle":
                            return "Wood";
                        case "Composite Shingle":
                            return "Architectural Shingle";
                        case "Architectural Shingles":
                            return "Architectural Shingle";
                        case "Barrel Tile":
                        case "Flat Tile":
                        case "Tile":
                        case "Tile-Concrete":
                            return "Clay or Concrete Tile";
                        case "Metal":
                            return "Metal";
                        case "Tar and Gravel":
                            return "Tar & Gravel";
                        case "Poured Concrete":
                            return "Other";
                        case "Rolled Roofing":
                            return "Rolled Material";
                        case "Rubber":
                            return "Rubber/Membrane";
                        case "Other":
                            return "Other";
                        default:
                            return "Other";
                    }
                // NC and NY use different spellings, such as "Architecture Shingle" and "Clay-Tile
                // Or Slate"; each string, including the double space in the metal option, is
                // returned exactly as written.
                case "NC":
                case "NY":
                    switch (Submitted)
                    {
                        case "Asphalt Shingle":
                            return "Other";
                        case "Superior Construction w/Poured Concrete":
                            return "Other";
                        case "Wood Shingle":
                            return "Wood Shingle";
                        case "Composite Shingle":
                            return "Architecture Shingle";
                        case "Architectural Shingles":
                            return "Architecture Shingle";
                        case "Barrel Tile":
                        case "Flat Tile":
                        case "Tile":
                        case "Tile-Concrete":
                            return "Clay-Tile Or Slate";
                        case "Metal":
                            return "Corrug  Steel-Metal";
                        case "Tar and Gravel":
                            return "Flat-Tar Gravel";
                        case "Poured Concrete":
                        case "Rolled Roofing":
                        case "Other":
                            return "Other";
                        case "Rubber":
                            return "Flat-Membrane";
                        default:
                            return "Other";
                    }
                // TX matches the first table except that tar and gravel, rolled roofing and rubber
                // all become "Other".
                case "TX":
                    switch (Submitted)
                    {
                        case "Asphalt Shingle":
                            return "Other";
                        case "Superior Construction w/Poured Concrete":
                            return "Other";
                        case "Wood Shingle":
                            return "Wood";
                        case "Composite Shingle":
                            return "Architectural Shingle";
                        case "Architectural Shingles":
                            return "Architectural Shingle";
                        case "Barrel Tile":
                        case "Flat Tile":
                        case "Tile":
                        case "Tile-Concrete":
                            return "Clay or Concrete Tile";
                        case "Metal":
                            return "Metal";
                        case "Tar and Gravel":
                        case "Poured Concrete":
                        case "Rolled Roofing":
                        case "Rubber":
                        case "Other":
                            return "Other";
                        default:
                            return "Other";
                    }
            }
        }
        /// <summary>
        /// Raises Coverage B to a minimum share of the main coverage, 10% in NC and 1% elsewhere,
        /// and otherwise returns it as given.
        /// </summary>
        private string GetMinimumCoverageB(string coverageB, string coverage)
        {
            // Both amounts pass through CF.ConvertStringToDouble before they are compared.
            double StringToDouble = CF.ConvertStringToDouble(coverageB);
            double Coverage = CF.ConvertStringToDouble(coverage);
            double Percent = ho.State == "NC" ? .10 : .01;
            double MinPercent = Coverage * Percent;
            // Example: in NC with coverage 200000 the minimum is 200000 times 0.10, about 20000; a
            // Coverage B of 15000 is below it, so the result of CF.RoundUpToNextWholeNumber on
            // that minimum is returned, while 25000 would come back unchanged.
            if (StringToDouble < MinPercent)
            {

                // The note is added only when pqMessages already holds text and does not yet
                // mention Coverage B, so repeated calls add it once; when pqMessages is null or
                // blank nothing is added.
                if (!String.IsNullOrWhiteSpace(pqMessages) && !pqMessages.Contains("Coverage B was increased"))
                    pqMessages += "Coverage B was increased to the site's minimum of " + (Percent * 100).ToString() + "% of Coverage.\n\n";
                return CF.RoundUpToNextWholeNumber(MinPercent.ToString());
            }
            // When the amount meets the minimum the original text is returned, not the converted
            // number.
            return coverageB;
        }
        /// <summary>
        /// Raises Coverage C to a minimum share of the main coverage, where in NC the share depends
        /// on the occupancy label.
        /// </summary>
        private string GetMinimumCoverageC(string coverageC, string coverage)
        {


            double StringToDouble = CF.ConvertStringToDouble(coverageC);
            double Coverage = CF.ConvertStringToDouble(coverage);
            double Percent;
            // NC uses 50% for one or two families, 30% for three, 25% for four and 50% for any
            // other occupancy text; all other states use 25%.
            if (ho.State == "NC")
            {
                if (occupancy == "1 Family" || occupancy == "2 Family") Percent = 0.50;
                else if (occupancy == "3 Family") Percent = 0.30;
                else if (occupancy == "4 Family") Percent = 0.25;
                else Percent = 0.50;
            }
            else
            {
                Percent = .25;
            }
            // Example: NC, "3 Family", coverage 300000 gives a minimum of 300000 times 0.30, about
            // 90000, so any lower Coverage C is replaced by the rounded minimum.
            double MinPercent = Coverage * Percent;
            if (StringToDouble < MinPercent)
            {

                // Same once-only note as for Coverage B, keyed on the Coverage C wording and
                // skipped when pqMessages is blank.
                if (!String.IsNullOrWhiteSpace(pqMessages) && !pqMessages.Contains("Coverage C was increased"))
                    pqMessages += "Coverage C was increased to the site's minimum of " + (Percent * 100).ToString() + "% of Coverage.\n\n";
                return CF.RoundUpToNextWholeNumber(MinPercent.ToString());
            }
            return coverageC;
        }
        /// <summary>
        /// Raises Coverage D the same way, with NC using 30% for one or two families, 20% for three
        /// or four and 30% for anything else, and 1% in other states.
        /// </summary>
        private string GetMinimumCoverageD(string coverageD, string coverage)
        {

            double StringToDouble = CF.ConvertStringToDouble(coverageD);
            double Coverage = CF.ConvertStringToDouble(coverage);
            double Percent;
            if (ho.State == "NC")
            {
                if (occupancy == "1 Family" || occupancy == "2 Family") Percent = 0.30;
                else if (occupancy == "3 Family" || occupancy == "4 Family") Percent = 0.20;
                else Percent = 0.30;
            }
            else { Percent = .01; }
            // Example: outside NC with coverage 250000 the minimum is 250000 times 0.01, about
            // 2500.
            double MinPercent = Coverage * Percent;

            if (StringToDouble < MinPercent)
            {
                // Adds the Coverage D note once, and only when pqMessages already holds text.
                if (!String.IsNullOrWhiteSpace(pqMessages) && !pqMessages.Contains("Coverage D was increased"))
                    pqMessages += "Coverage D was increased to the site's minimum of " + (Percent * 100).ToString() + "% of Coverage.\n\n";
                return CF.RoundUpToNextWholeNumber(MinPercent.ToString());
            }

            // An amount at or above the minimum is passed back as the original text.
            return coverageD;
        }
    }
}
