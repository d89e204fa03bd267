/*
 * Translates answers from a submitted homeowner questionnaire, read through the shared ho object,
 * into the option text that the site's quote form expects, and pushes the dwelling and related
 * coverage values into that form. Most mappings depend on ho.State and on the HO3, HO4, HO6 and
 * DP3 flags, which select among alternative tables. Some mappings lower a requested limit to one
 * the form offers. When they do, they append a note to the shared pqMessages string, which
 * collects notes across calls. UpdateCoverages reads the replacement cost estimate from the
 * browser page and writes it to the dwelling field. It then sets the coverageBPct, coverageC,
 * coverageCPct and coverageDPct fields, and outside FL may run the wind/hail comparison. It
 * returns "NoPage" when the dwelling field cannot be set.
 */
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using System;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_Progressive_Home : WebSitePropertyCarrier
    {
        #region Attributes

        /// <summary>
        /// Returns the roof loss settlement option. The roof age test runs before Submitted is
        /// looked at, so an old roof forces the payment schedule whatever the applicant asked for.
        /// Only younger roofs reach the switch, where "Actual Cash Value" also maps to the schedule
        /// and every other answer maps to "Replacement Cost".
        /// </summary>
        private string GetRoofLossSettlement(string Submitted, string roofYear)
        {
            // The age is the current calendar year minus the integer CF.ConvertStringToInteger
            // returns for roofYear. With current year Y, a roof year of Y-15 gives 15 and takes
            // this branch, while Y-14 gives 14 and falls through to the switch. A roof year later
            // than Y gives a negative age and also falls through.
            if (DateTime.Now.Year - CF.ConvertStringToInteger(roofYear) >= 15)
            {
                // This note ends with two line breaks, where the other notes in this file end with
                // one, so it stands apart in the collected text. pqMessages is only appended to
                // here, so each call that takes this branch adds another copy of the note.
                pqMessages += "Roof Loss Settlement set to Roofing Materials Payment Schedule, cannot be Replacement Cost if roof year is 15 years or older. " + Environment.NewLine + Environment.NewLine;
                return "Roofing Materials Payment Schedule";
            }

            // C# matches a null string against no case label, so a null Submitted reaches the
            // default branch, the same as an empty or unrecognised answer.
            switch (Submitted)
            {
                // Under the 15-year threshold, an actual cash value request still maps to the
                // payment schedule, because the form's alternative here is the schedule rather
                // than a separate cash value option.
                case "Actual Cash Value":
                    return "Roofing Materials Payment Schedule";
                case "Replacement Cost":
                    return "Replacement Cost";
                // Empty, null and unknown answers all resolve to "Replacement Cost", so a blank
                // questionnaire field yields the fuller settlement for a young roof.
                default:
                    return "Replacement Cost";
            }
        }
        /// <summary>
        /// Maps the burglar alarm answer to the form's wording. The GA branch and the default
        /// branch hold the same table, so the result depends only on Submitted. "Rep to Central
        /// Station" is spelled out as "Report to Central Station", "Local Burglar Alarm" passes
        /// through, and "None", empty, null or unknown answers give an empty string.
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (ho.State)
            {
                case "GA":
                    // This GA table matches the default table case for case. A change meant for GA
                    // alone has to be made only here, and a change meant for every state has to be
                    // made in both tables.
                    switch (Submitted)
                    {
                        case "None":
                            return "";
                        case "Rep to Central Station":
                            return "Report to Central Station";
                        case "Local Burglar Alarm":
                            return "Local Burglar Alarm";
                        default:
                            return "";
                    }
                default:
                    // The table used for every state other than GA. It yields the same three
                    // outcomes: empty for no alarm, the spelled-out central station text, or the
                    // local alarm text.
                    switch (Submitted)
                    {
                        case "None":
                            return "";
                        case "Rep to Central Station":
                            return "Report to Central Station";
                        case "Local Burglar Alarm":
                            return "Local Burglar Alarm";
                        default:
                            return "";
                    }
            }
        }
        /// <summary>
        /// Maps the fire alarm answer, choosing a table by state and then by form flag. In FL the
        /// flags are tested in the order HO4, DP3, HO3, so the first true flag decides the table.
        /// Several tables fall back to a sprinkler label read from ho.Sprinklers when the answer
        /// names no alarm the form accepts. In those tables a recognised alarm answer takes
        /// priority over the sprinkler data.
        /// </summary>
        private string GetFireAlarm(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    // FL with HO4 set: only a central station answer is reported as an alarm.
                    // "None", "Smoke Alarm", "Local Fire Alarm" and unknown answers all fall back
                    // to the sprinkler check, so a smoke alarm alone yields an empty string.
                    if (HO4)
                    {
                        switch (Submitted)
                        {
                            case "None":
                                // Either "Full" or "Partial" sprinklers qualify in this table. A
                                // null ho.Sprinklers compares unequal to both strings, so it gives
                                // the empty result, the same as "None".
                                if (ho.Sprinklers == "Full" || ho.Sprinklers == "Partial")
                                    return "Sprinkler System";

                                return "";
                            case "Smoke Alarm":
                                if (ho.Sprinklers == "Full" || ho.Sprinklers == "Partial")
                                    return "Sprinkler System";

                                return "";
                            case "Rep to Central Station":
                                return "Report to Central Station";
                            case "Local Fire Alarm":
                                if (ho.Sprinklers == "Full" || ho.Sprinklers == "Partial")
                                    return "Sprinkler System";

                                return "";
                            default:
                                if (ho.Sprinklers == "Full" || ho.Sprinklers == "Partial")
                                    return "Sprinkler System";

                                return "";
                        }
                    }
                    else if (DP3)
                    {
                        // FL with DP3 set: the labels differ from the other tables ("Sprinkler",
                        // "Rep Fire/Central Station"), and a local fire alarm is reported as
                        // "Smoke Alarm". Only "Full" sprinklers count here. With "Partial" and a
                        // "None" answer the result is empty.
                        switch (Submitted)
                        {
                            case "None":
                                // Only an exact "Full" qualifies in this table. For example,
                                // Submitted "None" with ho.Sprinklers "Partial" returns "".
                                if (ho.Sprinklers == "Full")
                                    return "Sprinkler";

                                return "";
                            case "Smoke Alarm":
                                return "Smoke Alarm";
                            case "Rep to Central Station":
                                return "Rep Fire/Central Station";
                            case "Local Fire Alarm":
                                return "Smoke Alarm";
                            default:
                                if (ho.Sprinklers == "Full")
                                    return "Sprinkler";

                                return "";
                        }
                    }
                    else if (HO3)
                    {
                        // FL with HO3 set: smoke and local alarms both become "Smoke Detector".
                        // The sprinkler fallback uses the long label that GetSprinklers also
                        // returns, and it requires "Full".
                        switch (Submitted)
                        {
                            case "None":
                                if (ho.Sprinklers == "Full")
                                    return "Complete Interior Home Sprinkler System";

                                return "";
                            case "Smoke Alarm":
                                return "Smoke Detector";
                            case "Rep to Central Station":
                                return "Report to Central Station";
                            case "Local Fire Alarm":
                                return "Smoke Detector";
                            default:
                                if (ho.Sprinklers == "Full")
                                    return "Complete Interior Home Sprinkler System";

                                return "";
                        }
                    }
                    else
                    {
                        // Any other FL form: this table has no sprinkler fallback. "None" and
                        // unknown answers give an empty string whatever ho.Sprinklers holds.
                        switch (Submitted)
                        {
                            case "None":
                                return "";
                            case "Smoke Alarm":
                                return "Smoke Alarm";
                            case "Rep to Central Station":
                                return "Report to Central Station";
                            case "Local Fire Alarm":
                                return "Smoke Alarm";
                            default:
                                return "";
                        }
                    }
                // GA and SC share one table: smoke and local alarms become "Smoke Detector". The
                // fallback gives the long sprinkler label for either "Full" or "Partial".
                case "GA":
                case "SC":
                    switch (Submitted)
                    {
                        case "None":
                            if (ho.Sprinklers == "Full" || ho.Sprinklers == "Partial")
                                return "Complete Interior Home Sprinkler System";

                            return "";
                        case "Smoke Alarm":
                            return "Smoke Detector";
                        case "Rep to Central Station":
                            return "Report to Central Station";
                        case "Local Fire Alarm":
                            return "Smoke Detector";
                        default:
                            if (ho.Sprinklers == "Full" || ho.Sprinklers == "Partial")
                                return "Complete Interior Home Sprinkler System";

                            return "";
                    }
                // Every other state: smoke and local alarms become "Smoke Alarm". The fallback
                // gives "Sprinkler System" for "Full" or "Partial" sprinklers, but only when the
                // answer is "None" or unrecognised.
                default:
                    switch (Submitted)
                    {
                        case "None":
                            if (ho.Sprinklers == "Full" || ho.Sprinklers == "Partial")
                                return "Sprinkler System";

                            return "";
                        case "Smoke Alarm":
                            return "Smoke Alarm";
                        case "Rep to Central Station":
                            return "Report to Central Station";
                        case "Local Fire Alarm":
                            return "Smoke Alarm";
                        default:
                            if (ho.Sprinklers == "Full" || ho.Sprinklers == "Partial")
                                return "Sprinkler System";

                            return "";
                    }
            }
        }
        /// <summary>
        /// Only "Full" produces a label, and it is the same long text that the GA/SC and FL HO3
        /// fire alarm tables use. "Partial", "None", empty, null and unknown answers all give an
        /// empty string.
        /// </summary>
        private string GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "";
                case "Partial":
                    return "";
                case "Full":
                    return "Complete Interior Home Sprinkler System";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Every listed builder name, the empty case and the default branch all return an empty
        /// string. The result is therefore "" for any input, including null, and adding or removing
        /// a name here does not change the output.
        /// </summary>
        private string GetAccreditedBuilder(string Submitted)
        {
            switch (Submitted)
            {
                // An empty answer is matched explicitly, but it gives the same empty result as
                // every other branch.
                case "":
                    return "";
                case "1st Choice Custom Homes":
                    return "";
                case "Abbot Builders":
                    return "";
                case "Aburton Homes":
                    return "";
                case "Action Construction":
                    return "";
                case "Acuff Builders":
                    return "";
                case "Adams Homes":
                    return "";
                case "Aho Homes":
                    return "";
                case "All American Homes of Gainesville Inc":
                    return "";
                case "American Dream Homes":
                    return "";
                case "Anco Homes":
                    return "";
                case "Armstrong Homes":
                    return "";
                case "Arthur Rutenberg Homes":
                    return "";
                case "Ashton Woods":
                    return "";
                case "Atlantic Homes":
                    return "";
                case "Austin Builders":
                    return "";
                case "AV Homes":
                    return "";
                case "Avatar Homes":
                    return "";
                case "Avery Construction LLC":
                    return "";
                case "Avtec Homes":
                    return "";
                case "AWI Construction":
                    return "";
                case "Badd & Badd Construction":
                    return "";
                case "Banyan Homes":
                    return "";
                case "Barry Davis Homes":
                    return "";
                case "Baudo & Associates Homebuilders":
                    return "";
                case "Bayview Construction Corp":
                    return "";
                case "Bear Inc":
                    return "";
                case "Beazer Homes":
                    return "";
                case "Belk Construction":
                    return "";
                case "Bella Homes":
                    return "";
                case "Bellagio Custom Homes":
                    return "";
                case "Benchmark Homes":
                    return "";
                case "Best Home Builders":
                    return "";
                case "Beverly Construction":
                    return "";
                case "Blackwell Builders":
                    return "";
                case "Bonterra Homes":
                    return "";
                case "Brayseon Homes":
                    return "";
                case "Brookline Homes":
                    return "";
                case "Brunson Construction":
                    return "";
                case "Bryan-Co Services, Inc":
                    return "";
                case "Bryants Construction":
                    return "";
                case "Buffington Homes":
                    return "";
                case "C. Richard Dodson Builders":
                    return "";
                case "CalAtlantic Homes":
                    return "";
                case "Capitol City Homes":
                    return "";
                case "Carlton Construction, Inc":
                    return "";
                case "Carlton Naumann Construction Inc":
                    return "";
                case "Carolina Cays":
                    return "";
                case "Carrell Homes LTD":
                    return "";
                case "Cason Homes":
                    return "";
                case "Cassidy Homes":
                    return "";
                case "Caviness and Cates":
                    return "";
                case "CBV Resort Homes":
                    return "";
                case "CDF Construction LLC dba Horizon Homes":
                    return "";
                case "Center State Construction, Inc":
                    return "";
                case "Centex Homes":
                    return "";
                case "Century Communities":
                    return "";
                case "Charlotte Harbor Construction, Inc":
                    return "";
                case "Chelsea Building Group":
                    return "";
                case "Chesmar Homes, Ltd":
                    return "";
                case "Citrus Hills Construction LLC":
                    return "";
                case "Coachman Homes Inc":
                    return "";
                case "Coastal Contractors":
                    return "";
                case "Collins Builders LLC":
                    return "";
                case "Colony Homes":
                    return "";
                case "Contemporary Builders":
                    return "";
                case "Craft Build":
                    return "";
                case "Craft Building & Design":
                    return "";
                case "Crapse Construction":
                    return "";
                case "Curington Contracting, Inc":
                    return "";
                case "Custom Homes by Robert Lawson":
                    return "";
                case "D McGuire Construction":
                    return "";
                case "D.R. Horton":
                    return "";
                case "Dan Ryan Builders":
                    return "";
                case "David Weekley Builders":
                    return "";
                case "David Weekley Homes":
                    return "";
                case "Davidson Homes, LLC":
                    return "";
                case "Davalia":
                    return "";
                case "Delk Homes":
                    return "";
                case "Dell Webb":
                    return "";
                case "Dennis Sexton Home Builders":
                    return "";
                case "Denny's Construction":
                    return "";
                case "Dillard-Jones Builders":
                    return "";
                case "Divosta Homes":
                    return "";
                case "Dream Finder Homes, LLC":
                    return "";
                case "Drees Homes":
                    return "";
                case "DSLD Homes":
                    return "";
                case "DSR Builders":
                    return "";
                case "DTJ, LLC":
                    return "";
                case "E S Johnson Builders":
                    return "";
                case "Eastwood Homes":
                    return "";
                case "Elite Florida Homebuilders Inc":
                    return "";
                case "Engle Homes":
                    return "";
                case "Epcon Builders":
                    return "";
                case "Essex Homes":
                    return "";
                case "Evans Coghill Builders":
                    return "";
                case "Extreme Remodelers of Sarasota":
                    return "";
                case "Fabian Dinkins Construction, Inc":
                    return "";
                case "Farrel Construction":
                    return "";
                case "Findley Construction":
                    return "";
                case "First Choice Custom Homes":
                    return "";
                case "First Coast Homes":
                    return "";
                case "Five Star Builders, Inc":
                    return "";
                case "Flagstar Construction":
                    return "";
                case "Florida, LLC":
                    return "";
                case "Foundation Homes":
                    return "";
                case "Futrell Builders":
                    return "";
                case "Future Homes by Jim Thompson":
                    return "";
                case "G. Tupper III Construction":
                    return "";
                case "Gallery Houses of Deland, Inc":
                    return "";
                case "Gooding Contractors":
                    return "";
                case "GL Homes":
                    return "";
                case "Gray Line Homes":
                    return "";
                case "Great Southern Homes":
                    return "";
                case "Greater Homes":
                    return "";
                case "GW Robinson Builders":
                    return "";
                case "Hall Custom Homes":
                    return "";
                case "Hampton Construction Co":
                    return "";
                case "Hanover Homes":
                    return "";
                case "Harbor Hills Development L.P.":
                    return "";
                case "Harbor Homes":
                    return "";
                case "Harden Tuten Custom Homes":
                    return "";
                case "Hayes Barton Homes":
                    return "";
                case "Heartland Homes":
                    return "";
                case "HH Homes":
                    return "";
                case "Hibiscus Homes of Florida":
                    return "";
                case "Hickman Homes":
                    return "";
                case "Hiester Construction":
                    return "";
                case "Highland Homes":
                    return "";
                case "Hoffman Custom Builder Homes, LLC":
                    return "";
                case "Holder Johnson Homes":
                    return "";
                case "Holiday Builders":
                    return "";
                case "Hollison Homes":
                    return "";
                case "Homes by Dickerson":
                    return "";
                case "Housing & Urban Design Inc":
                    return "";
                case "Howard Custom Builders":
                    return "";
                case "Huish Homes":
                    return "";
                case "Hulbert Homes":
                    return "";
                case "Hull Construction Company":
                    return "";
                case "ICI Homes":
                    return "";
                case "Ike Construction":
                    return "";
                case "Inland Homes":
                    return "";
                case "J & J Homes Inc":
                    return "";
                case "J. Cherry & Sons":
                    return "";
                case "JD Smith Company":
                    return "";
                case "Jeffrey M. Wilde, Builder Inc":
                    return "";
                case "Jerry Gasque Homebuilders":
                    return "";
                case "JEZ, LLC":
                    return "";
                case "Jimmy Edwards Construction":
                    return "";
                case "Joco Construction":
                    return "";
                case "John Cannon Homes Inc":
                    return "";
                case "John Hiedel Homes":
                    return "";
                case "John Tilton Homes":
                    return "";
                case "Jon Ruffy Homes":
                    return "";
                case "Jones and Roberts Construction  Co":
                    return "";
                case "JSL, LLC":
                    return "";
                case "KB Homes":
                    return "";
                case "K Hovnanian Homes":
                    return "";
                case "Kearey Homes":
                    return "";
                case "Keith Smith Builders, LLC":
                    return "";
                case "Keystone Builders":
                    return "";
                case "Kinsey Company":
                    return "";
                case "KMW Custom Homes":
                    return "";
                case "L.W. Paul Construction Co Inc":
                    return "";
                case "Ladd  Company Homes":
                    return "";
                case "Lakeview Construction":
                    return "";
                case "Landmarc Custom Homes":
                    return "";
                case "Landstar Homes":
                    return "";
                case "Langford Construction":
                    return "";
                case "Lauren Homes LLC":
                    return "";
                case "Lazarus Homes":
                    return "";
                case "LC Barnaba":
                    return "";
                case "Leary Homes Inc":
                    return "";
                case "Legacy Custom Homes":
                    return "";
                case "Lennar/US Home Corp":
                    return "";
                case "Lenner Homes":
                    return "";
                case "Levit & Sons":
                    return "";
                case "LGI Homes, LTD":
                    return "";
                case "Linnane Homes":
                    return "";
                case "LISI":
                    return "";
                case "Little Construction Co":
                    return "";
                case "Live Well Homes":
                    return "";
                case "Lorenz Custom Homes":
                    return "";
                case "Luxcom Builders":
                    return "";
                case "M/I Homes":
                    return "";
                case "Manatee":
                    return "";
                case "Marco Polo Builders Inc":
                    return "";
                case "Marick Home Builder":
                    return "";
                case "Maronda Homes":
                    return "";
                case "Marsella Enterprises Inc":
                    return "";
                case "Marsh-Howard Builders":
                    return "";
                case "Mattamy Homes":
                    return "";
                case "Mayfair Corporation":
                    return "";
                case "MCCR Homes":
                    return "";
                case "McKee Homes":
                    return "";
                case "MDC Holdings-American Homes":
                    return "";
                case "Medallion Homes":
                    return "";
                case "Mercedes Homes":
                    return "";
                case "Meridian":
                    return "";
                case "Meritage Homes":
                    return "";
                case "Merritt Custom Homes":
                    return "";
                case "MI Homes":
                    return "";
                case "Midas Construction Group":
                    return "";
                case "Midland Homes":
                    return "";
                case "Milestone Custom Homes":
                    return "";
                case "Minto Communities LLC":
                    return "";
                case "Morrison Homes":
                    return "";
                case "Mungo Homes":
                    return "";
                case "Muprhy Kaufman Builders, Inc":
                    return "";
                case "Murray Homes":
                    return "";
                case "Mustang Builders":
                    return "";
                case "Neal Community":
                    return "";
                case "Nelson Homes Inc / Arthur Rutenberg Homes":
                    return "";
                case "New Traditional Builders & Architects":
                    return "";
                case "Newmark Homes":
                    return "";
                case "Niblock Homes":
                    return "";
                case "Norfleet Homes":
                    return "";
                case "NVR Homes":
                    return "";
                case "O Connell Signature Homes":
                    return "";
                case "Oasis Custom Homes":
                    return "";
                case "Olsen Custom Homes":
                    return "";
                case "Pacific Homes":
                    return "";
                case "Palmetto Custom Construction":
                    return "";
                case "Paradime Construction":
                    return "";
                case "Paragon Homes":
                    return "";
                case "Patterson Residential":
                    return "";
                case "Peachtree Residential Builders":
                    return "";
                case "Pender Brothers Construction":
                    return "";
                case "Peterson Homes Inc":
                    return "";
                case "PGI Group Inc":
                    return "";
                case "Pingry Homes Inc":
                    return "";
                case "Pinnacle Builders":
                    return "";
                case "Pioneer Homes":
                    return "";
                case "Plantation Housing Corp":
                    return "";
                case "Plattner Custom Builders":
                    return "";
                case "Plymel Homes Inc":
                    return "";
                case "Poinsett Homes":
                    return "";
                case "Portrait":
                    return "";
                case "Poulin Design & Building":
                    return "";
                case "Powell Brothers":
                    return "";
                case "Premier Construction & Development":
                    return "";
                case "Premier Homes Inc":
                    return "";
                case "Princeton Homes":
                    return "";
                case "Pringle Development":
                    return "";
                case "Providence Homes":
                    return "";
                case "Pulte Homes":
                    return "";
                case "Quinn & Satterfield Builders":
                    return "";
                case "Randy Jeffcoast Builders":
                    return "";
                case "Randy Walker Homes":
                    return "";
                case "Reardon Brothers":
                    return "";
                case "Reavis-Comer Development":
                    return "";
                case "Reed Homes":
                    return "";
                case "Residential Development Corp":
                    return "";
                case "Richmond American Homes":
                    return "";
                case "Rick Strawbridge Homes":
                    return "";
                case "Robinshore Inc":
                    return "";
                case "Robuck Homes":
                    return "";
                case "Roumilant Builders":
                    return "";
                case "Round Hill Development":
                    return "";
                case "Royal Oaks Homes":
                    return "";
                case "Ryan Homes":
                    return "";
                case "Ryland Homes":
                    return "";
                case "Ryman Construction":
                    return "";
                case "S & H Enterprises":
                    return "";
                case "S E Smith Construction":
                    return "";
                case "Saltt Custom Homes":
                    return "";
                case "Samuel Taylor Homes":
                    return "";
                case "Saussy Burbank":
                    return "";
                case "Scenic Homes":
                    return "";
                case "Schmidt Brothers Homes Inc":
                    return "";
                case "Schumaker Homes":
                    return "";
                case "SeaGate Homes":
                    return "";
                case "Sextion-Griffith Builders":
                    return "";
                case "Shea Homes":
                    return "";
                case "Sid Higginbotham Builder, Inc":
                    return "";
                case "Simonini Builders":
                    return "";
                case "Sintra Homes":
                    return "";
                case "Socia Homes":
                    return "";
                case "Southeast Custom Homes":
                    return "";
                case "Southern Cottage Builders":
                    return "";
                case "Southern Homes":
                    return "";
                case "Spain & Cooper Construction":
                    return "";
                case "Sparks Builders":
                    return "";
                case "Spartan Construction Homes":
                    return "";
                case "SPO Construction":
                    return "";
                case "Standard Pacific Homes":
                    return "";
                case "Stanley Homes, Inc":
                    return "";
                case "Stone Construction":
                    return "";
                case "Stonemill Builders Carolina, Inc":
                    return "";
                case "Sunbelt Homes":
                    return "";
                case "Sweetwater Homes of Citrus Inc":
                    return "";
                case "Taylor Morrison Homes":
                    return "";
                case "Terramor Homes":
                    return "";
                case "Terry Pothress Homes":
                    return "";
                case "The Home Group":
                    return "";
                case "The Johnson Group":
                    return "";
                case "The Villages of Lake Sumter":
                    return "";
                case "Thomas Moore Homes":
                    return "";
                case "Thomas W. Hunt":
                    return "";
                case "TLC Construction":
                    return "";
                case "Toll Brothers":
                    return "";
                case "Tom Palmber Homes":
                    return "";
                case "Tommy Waters Custom Homes Inc":
                    return "";
                case "Tommy Williams Homes":
                    return "";
                case "Tower Homes":
                    return "";
                case "Transeastern Homes":
                    return "";
                case "Traton Homes":
                    return "";
                case "Treasury of Homes Builders":
                    return "";
                case "Trophy Homes":
                    return "";
                case "Tropical Homes":
                    return "";
                case "True Homes USA":
                    return "";
                case "Trusst Builder Group":
                    return "";
                case "Tucker Building":
                    return "";
                case "Tyler Homes of Polk County":
                    return "";
                case "US Homes":
                    return "";
                case "Vestor":
                    return "";
                case "Vintage Estate Homes":
                    return "";
                case "VSP Enterprise":
                    return "";
                case "Walker Homes Inc":
                    return "";
                case "Warren Norman & Company":
                    return "";
                case "Watson Construction":
                    return "";
                case "WCI":
                    return "";
                case "Windjammer Home Builders":
                    return "";
                case "Woodland Custom Homes":
                    return "";
                case "Woodside Home Builders":
                    return "";
                case "Woodside Homes of Southeast":
                    return "";
                case "Zurich":
                    return "";
                // Names not in the list reach this branch and, like the listed ones, produce an
                // empty string.
                default:
                    return "";
            }
        }
        /// <summary>
        /// All three labelled answers and the default branch return an empty string, so the result
        /// does not depend on the distance given.
        /// </summary>
        private string GetFireStation(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "";
                case "Within 5 Miles":
                    return "";
                case "More than 5 Miles":
                    return "";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Only the exact answer "More than 1000 Feet" gives "No". Empty, "Within 1000 Feet", null
        /// and any other text give "Yes", so a blank answer is treated the same as a nearby
        /// hydrant.
        /// </summary>
        private string GetFireHydrant(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "Yes";
                case "Within 1000 Feet":
                    return "Yes";
                case "More than 1000 Feet":
                    return "No";
                default:
                    return "Yes";
            }
        }
        /// <summary>
        /// Maps the gated community answer. Only FL with DP3 set changes the text, lowering its
        /// case and pluralising two options. Every other case passes the recognised wording through
        /// unchanged. "No", empty, null and unknown answers give an empty string in every branch.
        /// </summary>
        private string GetGatedCommunity(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    if (DP3)
                    {
                        // Example: "24 hr Manned Gate" becomes "24 hr manned gates" here, while
                        // "Single Entry" keeps its capitalisation.
                        switch (Submitted)
                        {
                            case "No":
                                return "";
                            case "Single Entry":
                                return "Single Entry";
                            case "24 hr Security":
                                return "24 hr security";
                            case "24 hr Manned Gate":
                                return "24 hr manned gates";
                            case "Passkey Gate":
                                return "Passkey gates";
                            default:
                                return "";
                        }
                    }
                    else
                    {
                        // For FL forms other than DP3, the recognised answers pass through
                        // verbatim. This table is identical to the default table used for the
                        // other states.
                        switch (Submitted)
                        {
                            case "No":
                                return "";
                            case "Single Entry":
                                return "Single Entry";
                            case "24 hr Security":
                                return "24 hr Security";
                            case "24 hr Manned Gate":
                                return "24 hr Manned Gate";
                            case "Passkey Gate":
                                return "Passkey Gate";
                            default:
                                return "";
                        }
                    }
                default:
                    switch (Submitted)
                    {
                        case "No":
                            return "";
                        case "Single Entry":
                            return "Single Entry";
                        case "24 hr Security":
                            return "24 hr Security";
                        case "24 hr Manned Gate":
                            return "24 hr Manned Gate";
                        case "Passkey Gate":
                            return "Passkey Gate";
                        default:
                            return "";
                    }
            }
        }
        /// <summary>
        /// Decides "Yes" or "No" for a protected subdivision. A true flag wins outright. Otherwise
        /// only the three staffed or keyed gate answers count as protected.
        /// </summary>
        private string GetProtectedSubdivision(bool protectedSubdivision, string gatedCommunity)
        {
            if (protectedSubdivision)
                return "Yes";

            // The labels compared here are the questionnaire's own wording. The lowercased FL DP3
            // text from GetGatedCommunity, such as "24 hr security", would not match and would
            // fall to "No", so this method should be passed the raw answer.
            switch (gatedCommunity)
            {
                case "No":
                case "Single Entry":
                    return "No";
                case "24 hr Security":
                case "24 hr Manned Gate":
                case "Passkey Gate":
                    return "Yes";
                // Null, empty and unknown gate answers give "No", the same as "No" and "Single
                // Entry".
                default:
                    return "No";
            }
        }
        /// <summary>
        /// Maps the requested extra ordinance or law percentage. In FL, HO3 and the non-DP3 forms
        /// share one table: they cap 50% at 25% and note that underwriting approval is needed. FL
        /// DP3 caps silently and uses "" for other answers. Outside FL, HO3 uses the form's
        /// included 10% label, and the other forms cap silently with "None" as the default.
        /// </summary>
        private string GetAdditionalLawAndOrd(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    if (HO3)
                    {
                        switch (Submitted)
                        {
                            case "10%":
                                return "10%";
                            case "25%":
                                return "25%";
                            case "50%":
                                // The note says underwriting approval is needed and is followed by
                                // one line break. The returned value is 25%, so the quote proceeds
                                // at the lower level.
                                pqMessages += "Underwriting Approval needed for 50% Ordinance or Law.  Quoted with 25%." + Environment.NewLine;
                                return "25%";
                            default:
                                return "None";
                        }
                    }
                    else if (DP3)
                    {
                        // FL DP3 has no note for 50%. Both 25% and 50% return "25%", and any other
                        // answer, including "None", returns an empty string instead of "None".
                        switch (Submitted)
                        {
                            case "10%":
                                return "10%";
                            case "25%":
                            case "50%":
                                return "25%";
                            default:
                                return "";
                        }
                    }
                    else
                    {
                        // This table repeats the FL HO3 table, including the note for 50%, for FL
                        // forms that are neither HO3 nor DP3.
                        switch (Submitted)
                        {
                            case "10%":
                                return "10%";
                            case "25%":
                                return "25%";
                            case "50%":
                                pqMessages += "Underwriting Approval needed for 50% Ordinance or Law.  Quoted with 25%." + Environment.NewLine;
                                return "25%";
                            default:
                                return "None";
                        }
                    }
                default:
                    // Outside FL, an HO3 request for 10%, and any unrecognised or empty request,
                    // yields "10% (Included)". 50% is lowered to 25% without a note.
                    if (HO3)
                    {
                        switch (Submitted)
                        {
                            case "10%":
                                return "10% (Included)";
                            case "25%":
                                return "25%";
                            case "50%":
                                return "25%";
                            default:
                                return "10% (Included)";
                        }
                    }
                    else
                    {
                        // Other forms outside FL: 10% passes through, 25% and 50% both give "25%",
                        // and everything else gives "None".
                        switch (Submitted)
                        {
                            case "10%":
                                return "10%";
                            case "25%":
                            case "50%":
                                return "25%";
                            default:
                                return "None";
                        }
                    }
            }
        }
        /// <summary>
        /// Maps the fungus and mold limit. FL picks from an included $10,000 level, a combined
        /// $25,000/$50,000 option, or an empty value for DP3. Every other state always returns
        /// "None", and any nonzero request adds a note that it was quoted without remediation.
        /// </summary>
        private string GetFungusMold(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    switch (Submitted)
                    {
                        // In FL, "$0", "$10,000" and unknown answers all give the included $10,000
                        // label, except under DP3, where they give an empty string.
                        case "$0":
                            if (!DP3) return "$10,000 (Included)";

                            return "";
                        case "$10,000":
                            if (!DP3) return "$10,000 (Included)";

                            return "";
                        case "$25,000":
                            // Both $25,000 and $50,000 requests map to the combined
                            // "$25,000/$50,000" option, whether or not DP3 is set.
                            return "$25,000/$50,000";
                        case "$50,000":
                            // A $50,000 request is quoted at the lower combined option, and this
                            // note records that underwriting approval would be needed for the
                            // higher one.
                            pqMessages += "Underwriting approval required for $50,000 / $50,000 Fungi and Mold. Quoted with $25,000 / $50,000." + Environment.NewLine;
                            return "$25,000/$50,000";
                        default:
                            if (!DP3) return "$10,000 (Included)";

                            return "";
                    }
                default:
                    // Outside FL the result is "None" for every answer. The three nonzero amounts
                    // each add the same note, and "$0", empty and unknown answers add nothing.
                    switch (Submitted)
                    {
                        case "$0":
                            return "None";
                        case "$10,000":
                            // This note starts with a leading space, unlike the other notes, so it
                            // is separated by a space from whatever pqMessages already ends with.
                            pqMessages += " Quoted without Mold Remediation. Underwriting approval needed." + Environment.NewLine;
                            return "None";
                        case "$25,000":
                            pqMessages += " Quoted without Mold Remediation. Underwriting approval needed." + Environment.NewLine;
                            return "None";
                        case "$50,000":
                            pqMessages += " Quoted without Mold Remediation. Underwriting approval needed." + Environment.NewLine;
                            return "None";
                        default:
                            return "None";
                    }
            }
        }
        /// <summary>
        /// Maps the screen enclosure amount. Both tables round "$5,000" up to "$10,000". DP3 caps
        /// every amount from $25,000 upward at "$25,000" and returns an empty string for unknown
        /// input. The other table passes each listed amount through and returns "None" for unknown
        /// input.
        /// </summary>
        private string GetScreenCoverage(string Submitted)
        {
            if (DP3)
            {
                switch (Submitted)
                {
                    // Example: a $5,000 request becomes "$10,000", the lowest amount either table
                    // returns.
                    case "$5,000":
                    case "$10,000":
                        return "$10,000";
                    case "$15,000":
                        return "$15,000";
                    case "$20,000":
                        return "$20,000";
                    case "$25,000":
                    case "$30,000":
                    // Example: under DP3 a $40,000 request is quoted as "$25,000", without a note
                    // in pqMessages.
                    case "$40,000":
                    case "$50,000":
                        return "$25,000";
                    default:
                        return "";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "$5,000":
                    case "$10,000":
                        return "$10,000";
                    case "$15,000":
                        return "$15,000";
                    case "$20,000":
                        return "$20,000";
                    case "$25,000":
                        return "$25,000";
                    case "$30,000":
                        return "$30,000";
                    case "$40,000":
                        return "$40,000";
                    case "$50,000":
                        return "$50,000";
                    // Empty, null and unlisted amounts, such as "$35,000", give "None" for the
                    // non-DP3 forms.
                    default:
                        return "None";
                }
            }
        }
        /// <summary>
        /// Builds the water backup option as an amount, a dash and an area label, for example
        /// "$10,000 - Finished". The area comes from the foundation and basement answers. The
        /// amount is moved to one of $5,000, $10,000 or $25,000.
        /// </summary>
        private string GetWaterBackupAmount(string Submitted)
        {
            string waterBackupArea = "";
            // Only an exact "Basement" foundation type leads to a finished, partly finished or
            // unfinished label. Every other foundation value, including null, uses "None".
            if (ho.FoundationType == "Basement")
            {
                // Only the exact strings "0%" and "100%" are matched. Any other value, such as
                // "50%", an empty string or null, is treated as "Partially Finished".
                if (ho.BasementPercentFinished == "0%")
                {
                    waterBackupArea = "Unfinished";
                }
                else if (ho.BasementPercentFinished == "100%")
                {
                    waterBackupArea = "Finished";
                }
                else
                {
                    waterBackupArea = "Partially Finished";
                }
            }
            else
            {
                waterBackupArea = "None";
            }

            // Amounts are moved onto the three levels: "$2,000", empty, null and unknown become
            // $5,000, "$10,000" stays, and $15,000 up to $50,000 become $25,000. Example:
            // "$15,000" with a basement at "50%" gives "$25,000 - Partially Finished".
            switch (Submitted)
            {
                case "":
                    return "$5,000 - " + waterBackupArea;
                case "$2,000":
                    return "$5,000 - " + waterBackupArea;
                case "$5,000":
                    return "$5,000 - " + waterBackupArea;
                case "$10,000":
                    return "$10,000 - " + waterBackupArea;
                case "$15,000":
                    return "$25,000 - " + waterBackupArea;
                case "$20,000":
                    return "$25,000 - " + waterBackupArea;
                case "$25,000":
                    return "$25,000 - " + waterBackupArea;
                case "$30,000":
                    return "$25,000 - " + waterBackupArea;
                case "$50,000":
                    return "$25,000 - " + waterBackupArea;
                default:
                    return "$5,000 - " + waterBackupArea;
            }
        }
        /// <summary>
        /// Maps the loss assessment amount. FL DP3 writes dollar amounts without a thousands
        /// separator ("$5000"). The other FL forms start from an included $1,000, and HO6 also
        /// keeps $2,000 as included. Outside FL, HO3 starts from "None", and the other forms start
        /// from the included $1,000.
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    if (DP3)
                    {
                        // FL DP3: $1,000 through $5,000 become "$5000", $10,000 through $25,000
                        // become "$10000", and "$0", empty and unknown answers give an empty
                        // string.
                        switch (Submitted)
                        {
                            case "":
                                return "";
                            case "$0":
                                return "";
                            case "$1,000":
                                return "$5000";
                            case "$2,000":
                                return "$5000";
                            case "$3,000":
                                return "$5000";
                            case "$4,000":
                                return "$5000";
                            case "$5,000":
                                return "$5000";
                            case "$10,000":
                                return "$10000";
                            case "$15,000":
                                return "$10000";
                            case "$20,000":
                                return "$10000";
                            case "$25,000":
                                return "$10000";
                            default:
                                return "";
                        }
                    }
                    else
                    {
                        switch (Submitted)
                        {
                            case "":
                                return "$1,000 (Included)";
                            case "$0":
                                return "$1,000 (Included)";
                            case "$1,000":
                                return "$1,000 (Included)";
                            case "$2,000":
                                // Only under HO6 is a $2,000 request kept as its own included
                                // amount. Other FL forms raise it to "$5,000".
                                if (HO6)
                                    return "$2,000 (Included)";

                                return "$5,000";
                            case "$3,000":
                                return "$5,000";
                            case "$4,000":
                                return "$5,000";
                            case "$5,000":
                                return "$5,000";
                            case "$10,000":
                                return "$10,000";
                            case "$15,000":
                                return "$10,000";
                            case "$20,000":
                                return "$10,000";
                            case "$25,000":
                                return "$10,000";
                            default:
                                return "$1,000 (Included)";
                        }
                    }
                // The "TX" label shares the default block, so TX uses the same tables as every
                // other state outside FL.
                case "TX":
                default:
                    // Outside FL with HO3, the levels are "None", "$5,000" and "$10,000". For
                    // example, "$3,000" becomes "$5,000", and "$20,000" becomes "$10,000".
                    if (HO3)
                    {
                        switch (Submitted)
                        {
                            case "":
                                return "None";
                            case "$0":
                                return "None";
                            case "$1,000":
                                return "$5,000";
                            case "$2,000":
                                return "$5,000";
                            case "$3,000":
                                return "$5,000";
                            case "$4,000":
                                return "$5,000";
                            case "$5,000":
                                return "$5,000";
                            case "$10,000":
                                return "$10,000";
                            case "$15,000":
                                return "$10,000";
                            case "$20,000":
                                return "$10,000";
                            case "$25,000":
                                return "$10,000";
                            default:
                                return "None";
                        }
                    }
                    else
                    {
                        // Other forms outside FL: up to $1,000, or empty, null or unknown, gives
                        // "$1,000 (Included)". Higher amounts go to the same $5,000 and $10,000
                        // levels as HO3.
                        switch (Submitted)
                        {
                            case "":
                                return "$1,000 (Included)";
                            case "$0":
                                return "$1,000 (Included)";
                            case "$1,000":
                                return "$1,000 (Included)";
                            case "$2,000":
                                return "$5,000";
                            case "$3,000":
                                return "$5,000";
                            case "$4,000":
                                return "$5,000";
                            case "$5,000":
                                return "$5,000";
                            case "$10,000":
                                return "$10,000";
                            case "$15,000":
                                return "$10,000";
                            case "$20,000":
                                return "$10,000";
                            case "$25,000":
                                return "$10,000";
                            default:
                                return "$1,000 (Included)";
                        }
                    }
            }
        }
        /// <summary>
        /// Each listed access answer and the default branch return an empty string, so the result
        /// is "" for any input.
        /// </summary>
        private string GetSiteAccess(string Submitted)
        {
            switch (Submitted)
            {
                case "Normal Access":
                    return "";
                case "Island - Bridge Access":
                    return "";
                case "Island - Boat Access":
                    return "";
                case "Rural / Remote":
                    return "";
                default:
                    return "";
            }
        }
        #endregion

        #region Validation Methods
        /// <summary>
        /// Copies the page's replacement cost estimate into the dwelling coverage field. It then
        /// works out the coverage B, C and D settings from that amount and stores them in fields.
        /// The coverageA argument is overwritten by the first statement, so the value passed in has
        /// no effect. The method returns "NoPage" if the dwelling field cannot be set, and
        /// otherwise an empty string.
        /// </summary>
        private string UpdateCoverages(string coverageA)
        {
            // Both element ids are built by inserting formType between the fixed prefix and
            // suffix, so the ids follow whichever form type is current. The value stored is what
            // CF.GetNumbersOnly returns for the estimate text, and later steps use it as coverage
            // A.
            coverageA = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Products" + formType + "_Properties_List_0_FlowType_Embedded_Questions_List_ReplacementCostEstimate"));
            // Updates the status display with the step in progress before the browser write, using
            // the window handle from browser.SafehWnd().
            infoBox.Update(browser.SafehWnd(), "Setting Dwelling Coverage", LogFileName, false);
            // The dwelling value is written along with the named event steps passed to
            // TextBoxByIdSetValue. A "NoPage" result ends the method at once and is returned to
            // the caller, skipping the B, C and D settings and the wind/hail check.
            if (browser.TextBoxByIdSetValue("Products" + formType + "_Properties_List_0_FlowType_Embedded_Questions_List_DwellingCoverageValue", coverageA, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage") return "NoPage";

            string coveragePct = "";
            // A stated percentage is used as is, unless it is blank or "Custom". In that case the
            // percentage is derived from coverage A and the dollar amount in ho.CoverageB. The
            // chosen text is then converted by GetCoverageBPct into the coverageBPct field.
            if (String.IsNullOrWhiteSpace(ho.CoverageBPercent) || ho.CoverageBPercent == "Custom") coveragePct = CF.GetCoverageBPercent(coverageA, ho.CoverageB); else coveragePct = ho.CoverageBPercent;

            coverageBPct = GetCoverageBPct(coveragePct);

            // The same local variable is reused for C and D. It is cleared before each reuse, and
            // both branches of the following if assign it.
            coveragePct = "";
            if (String.IsNullOrWhiteSpace(ho.CoverageCPercent) || ho.CoverageCPercent == "Custom") coveragePct = CF.GetCoverageCPercent(coverageA, ho.CoverageC); else coveragePct = ho.CoverageCPercent;

            coverageCPct = GetCoverageCPct(coveragePct);
            // Besides the percentage, coverage C also keeps a dollar amount: the result of
            // CF.GetNumbersOnly on ho.CoverageC is stored in the coverageC field.
            coverageC = CF.GetNumbersOnly(ho.CoverageC);


            coveragePct = "";
            // Coverage D follows the same rule as B and C: a blank or "Custom" percentage is
            // derived from coverage A and ho.CoverageD, and the result is converted into
            // coverageDPct.
            if (String.IsNullOrWhiteSpace(ho.CoverageDPercent) || ho.CoverageDPercent == "Custom") coveragePct = CF.GetCoverageDPercent(coverageA, ho.CoverageD); else coveragePct = ho.CoverageDPercent;

            coverageDPct = GetCoverageDPct(coveragePct);

            //CHECK AOP Coverage to Wind/Hail Deductible
            if (ho.State != "FL")
            {
                // The comparison runs only outside FL, only when HO3 or HO6 is set, and only when
                // the wind/hail deductible is anything other than the exact string "Excluded".
                if ((HO3 || HO6) && ho.WindHailDeductible != "Excluded")
                {
                    CompareAOPWindHail();
                }
            }

            // An empty string means the dwelling field was set. The B, C and D calculations and
            // the optional wind/hail comparison do not change the return value.
            return "";
        }
        #endregion
    }
}
