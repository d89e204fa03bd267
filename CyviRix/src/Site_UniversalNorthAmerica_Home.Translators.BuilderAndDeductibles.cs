/*
 * Maps the answers submitted for a home quote onto the option text or codes this carrier's site
 * form uses: builder names, protective devices, deductibles, claim counts and liability and
 * medical limits. Each translator is a switch on the exact submitted string, and most branch first
 * on ho.State or ho.FormType, so the same answer can give different text per state or form.
 * Unmatched input falls to a default rather than throwing, except where a dollar amount is parsed
 * into a percentage. GetHurricaneDeductible writes to the shared addDesc and GetAOPDeductible
 * reads ho.HurricaneDeductible, so those shared values tie the calls together.
 */
using System;
using System.Linq;
using OpenQA.Selenium;
using CyviRix.Automation;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;

namespace CyviRix
{
    public sealed partial class Site_UniversalNorthAmerica_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns the builder value for the site. In SC it is a display name, empty when the
        /// builder is not accepted. Elsewhere it is a short code, empty when the builder is not
        /// listed. Matching is exact and case-sensitive, so a submitted name with different
        /// spacing, punctuation or capitals falls through to the empty default.
        /// </summary>
        private string GetAccreditedBuilder(string Submitted)
        {
            // SC gets its own table because the site expects full names there. Every other state
            // is sent codes from the second switch.
            if (ho.State == "SC")
            {
                // The case labels are the submitted spellings and the return values are what the
                // site receives. Some pairs differ in spelling, punctuation or wording, so to
                // change what is sent, edit the returned string and leave the key matching the
                // incoming text.
                switch (Submitted)
                {
                    // An empty submission gives an empty result, the same as the default, so no
                    // builder is chosen.
                    case @"": return @"";
                    case @"1st Choice Custom Homes": return @"1st Choice Custom Homes";
                    case @"Abbot Builders": return @"Abbott Builders";
                    // An entry that returns an empty string behaves like an unlisted name. It is
                    // kept explicit so the table shows which submitted names are known but have no
                    // SC equivalent.
                    case @"Aburton Homes": return @"";
                    case @"Action Construction": return @"Action Construction";
                    case @"Acuff Builders": return @"Acuff Builders";
                    case @"Adams Homes": return @"";
                    case @"Aho Homes": return @"Aho Homes";
                    case @"All American Homes of Gainesville Inc": return @"";
                    case @"American Dream Homes": return @"American Dream Homes";
                    case @"Anco Homes": return @"";
                    case @"Armstrong Homes": return @"";
                    case @"Arthur Rutenberg Homes": return @"Arthur Rutenburg Homes";
                    case @"Ashton Woods": return @"Ashton Woods";
                    case @"Atlantic Homes": return @"";
                    case @"Austin Builders": return @"Austin Builders";
                    case @"AV Homes": return @"AV Homes";
                    case @"Avatar Homes": return @"";
                    case @"Avery Construction LLC": return @"Avery Construction LLC";
                    case @"Avtec Homes": return @"";
                    case @"AWI Construction": return @"AWI Construction";
                    case @"Badd & Badd Construction": return @"Babb & Babb Construction";
                    case @"Banyan Homes": return @"";
                    case @"Barry Davis Homes": return @"Barry Davis Homes";
                    case @"Baudo & Associates Homebuilders": return @"Baudo & Associates Homebuilders";
                    case @"Bayview Construction Corp": return @"";
                    case @"Bear Inc": return @"Bear Inc";
                    case @"Beazer Homes": return @"Beazer Homes";
                    case @"Belk Construction": return @"Belk Construction";
                    case @"Bella Homes": return @"Bella Homes";
                    case @"Bellagio Custom Homes": return @"";
                    case @"Benchmark Homes": return @"Benchmark Homes";
                    case @"Best Home Builders": return @"Best Home Builders";
                    case @"Beverly Construction": return @"Beverly Construction";
                    case @"Blackwell Builders": return @"Blackwell Builders";
                    case @"Bonterra Homes": return @"Bonterra Homes";
                    case @"Brayseon Homes": return @"Brayson Homes";
                    case @"Brookline Homes": return @"";
                    case @"Brunson Construction": return @"Brunson Construction";
                    case @"Bryan-Co Services, Inc": return @"";
                    case @"Bryants Construction": return @"Bryant's Construction";
                    case @"Buffington Homes": return @"Buffington Homes";
                    case @"C. Richard Dodson Builders": return @"C. Richard Dobson Builders";
                    case @"CalAtlantic Homes": return @"Calatlantic Homes";
                    case @"Capitol City Homes": return @"";
                    case @"Carlton Construction, Inc": return @"";
                    case @"Carlton Naumann Construction Inc": return @"";
                    case @"Carolina Cays": return @"Carolina Cays";
                    case @"Carrell Homes LTD": return @"Carrell Homes LTD";
                    case @"Cason Homes": return @"";
                    case @"Cassidy Homes": return @"";
                    case @"Caviness and Cates": return @"Caviness and Cates";
                    case @"CBV Resort Homes": return @"";
                    case @"CDF Construction LLC dba Horizon Homes": return @"CDF Construction LLC d/b/a Horizon Homes";
                    case @"Center State Construction, Inc": return @"";
                    case @"Centex Homes": return @"Centex";
                    case @"Century Communities": return @"";
                    case @"Charlotte Harbor Construction, Inc": return @"";
                    case @"Chelsea Building Group": return @"";
                    case @"Chesmar Homes, Ltd": return @"";
                    case @"Citrus Hills Construction LLC": return @"";
                    case @"Coachman Homes Inc": return @"";
                    case @"Coastal Contractors": return @"Coastal Contractors";
                    case @"Collins Builders LLC": return @"";
                    case @"Colony Homes": return @"";
                    case @"Contemporary Builders": return @"Contemporary Builders";
                    case @"Craft Build": return @"";
                    case @"Craft Building & Design": return @"Craft Building & Design";
                    case @"Crapse Construction": return @"Crapse Construction";
                    case @"Curington Contracting, Inc": return @"";
                    case @"Custom Homes by Robert Lawson": return @"Custom Homes by Robert Lawson";
                    case @"D McGuire Construction": return @"";
                    case @"D.R. Horton": return @"D.R. Horton";
                    case @"Dan Ryan Builders": return @"Dan Ryan Builders";
                    case @"David Weekley Builders": return @"David Weekley Builders";
                    case @"David Weekley Homes": return @"";
                    case @"Davidson Homes, LLC": return @"";
                    case @"Davalia": return @"";
                    case @"Delk Homes": return @"Delk Homes";
                    case @"Dell Webb": return @"Del Webb";
                    case @"Dennis Sexton Home Builders": return @"Dennis Sexton Home Builders";
                    case @"Denny's Construction": return @"Denny's Construction";
                    case @"Dillard-Jones Builders": return @"Dillard-Jones Builders";
                    case @"Divosta Homes": return @"";
                    case @"Dream Finder Homes, LLC": return @"";
                    case @"Drees Homes": return @"";
                    case @"DSLD Homes": return @"";
                    case @"DSR Builders": return @"DSR Builders";
                    case @"DTJ, LLC": return @"DTJ, LLC";
                    case @"E S Johnson Builders": return @"";
                    case @"Eastwood Homes": return @"Eastwood Homes";
                    case @"Elite Florida Homebuilders Inc": return @"";
                    case @"Engle Homes": return @"";
                    case @"Epcon Builders": return @"Epcon Builders";
                    case @"Essex Homes": return @"Essex Homes";
                    case @"Evans Coghill Builders": return @"";
                    case @"Extreme Remodelers of Sarasota": return @"";
                    case @"Fabian Dinkins Construction, Inc": return @"";
                    case @"Farrel Construction": return @"Farrell Construction";
                    case @"Findley Construction": return @"Findley Construction";
                    case @"First Choice Custom Homes": return @"First Choice Custom Homes";
                    case @"First Coast Homes": return @"First Coast Homes";
                    case @"Five Star Builders, Inc": return @"";
                    case @"Flagstar Construction": return @"Flagstar Construction";
                    case @"Florida, LLC": return @"";
                    case @"Foundation Homes": return @"";
                    case @"Futrell Builders": return @"Futrell Builders";
                    case @"Future Homes by Jim Thompson": return @"";
                    case @"G. Tupper III Construction": return @"G. Tupper III Construction";
                    case @"Gallery Houses of Deland, Inc": return @"";
                    case @"Gooding Contractors": return @"Gooding Contractors";
                    case @"GL Homes": return @"";
                    case @"Gray Line Homes": return @"";
                    case @"Great Southern Homes": return @"Great Southern Homes";
                    case @"Greater Homes": return @"";
                    case @"GW Robinson Builders": return @"";
                    case @"Hall Custom Homes": return @"";
                    case @"Hampton Construction Co": return @"Hampton Construction Co";
                    case @"Hanover Homes": return @"Hanover Homes";
                    case @"Harbor Hills Development L.P.": return @"";
                    case @"Harbor Homes": return @"Harbor Homes";
                    case @"Harden Tuten Custom Homes": return @"Harden Tuten Custom Homes";
                    case @"Hayes Barton Homes": return @"";
                    case @"Heartland Homes": return @"";
                    case @"HH Homes": return @"HH Homes";
                    case @"Hibiscus Homes of Florida": return @"";
                    case @"Hickman Homes": return @"";
                    case @"Hiester Construction": return @"Hiester Construction";
                    case @"Highland Homes": return @"";
                    case @"Hoffman Custom Builder Homes, LLC": return @"";
                    case @"Holder Johnson Homes": return @"";
                    case @"Holiday Builders": return @"";
                    case @"Hollison Homes": return @"Hollison Homes";
                    case @"Homes by Dickerson": return @"";
                    case @"Housing & Urban Design Inc": return @"";
                    case @"Howard Custom Builders": return @"Howard Custom Builders";
                    case @"Huish Homes": return @"";
                    case @"Hulbert Homes": return @"";
                    case @"Hull Construction Company": return @"Hull Construction Company";
                    case @"ICI Homes": return @"";
                    case @"Ike Construction": return @"Ike Construction";
                    case @"Inland Homes": return @"";
                    case @"J & J Homes Inc": return @"";
                    case @"J. Cherry & Sons": return @"";
                    case @"JD Smith Company": return @"JD Smith Company";
                    case @"Jeffrey M. Wilde, Builder Inc": return @"";
                    case @"Jerry Gasque Homebuilders": return @"Jerry Gasque Homebuilders";
                    case @"JEZ, LLC": return @"JEZ, LLC";
                    case @"Jimmy Edwards Construction": return @"Jimmy Edwards Construction";
                    case @"Joco Construction": return @"Joco Construction";
                    case @"John Cannon Homes Inc": return @"";
                    case @"John Hiedel Homes": return @"";
                    case @"John Tilton Homes": return @"John Tilton Homes";
                    case @"Jon Ruffy Homes": return @"";
                    // This key has two spaces before the last word while the return has one. A
                    // submission with a single space will not match and yields an empty string.
                    case @"Jones and Roberts Construction  Co": return @"Jones and Roberts Construction Co";
                    case @"JSL, LLC": return @"JSL, LLC";
                    case @"KB Homes": return @"KB Homes";
                    case @"K Hovnanian Homes": return @"K. Hovnanian Homes";
                    case @"Kearey Homes": return @"";
                    case @"Keith Smith Builders, LLC": return @"Keith Smith Builders LLC";
                    case @"Keystone Builders": return @"Keystone Builders";
                    case @"Kinsey Company": return @"Kinsey Company";
                    case @"KMW Custom Homes": return @"KMW Custom Homes";
                    case @"Kolter Homes": return @"Kolter Homes";
                    case @"L.W. Paul Construction Co Inc": return @"L.W. Paul Construction Co Inc";
                    // Here too the key contains a doubled space that the returned name drops, so
                    // only the doubled-space spelling matches.
                    case @"Ladd  Company Homes": return @"Ladd Company Homes";
                    case @"Lakeview Construction": return @"Lakeview Construction";
                    case @"Landmarc Custom Homes": return @"Landmarc Custom Homes";
                    case @"Landstar Homes": return @"";
                    case @"Langford Construction": return @"Langford Construction";
                    case @"Lauren Homes LLC": return @"Lauren Homes LLC";
                    case @"Lazarus Homes": return @"Lazarus House";
                    case @"LC Barnaba": return @"LC Barnaba";
                    case @"Leary Homes Inc": return @"Leary Homes Inc";
                    case @"Legacy Custom Homes": return @"";
                    case @"Lennar/US Home Corp": return @"";
                    case @"Lenner Homes": return @"Lennar";
                    case @"Levit & Sons": return @"Levitt & Sons";
                    case @"LGI Homes, LTD": return @"LGI Homes";
                    case @"Linnane Homes": return @"";
                    case @"LISI": return @"LISI";
                    case @"Little Construction Co": return @"";
                    case @"Live Well Homes": return @"Live Well Homes";
                    case @"Lorenz Custom Homes": return @"";
                    case @"Luxcom Builders": return @"";
                    case @"M/I Homes": return @"";
                    case @"Manatee": return @"";
                    case @"Marco Polo Builders Inc": return @"";
                    case @"Marick Home Builder": return @"Madison Homebuilders";
                    case @"Maronda Homes": return @"";
                    case @"Marsella Enterprises Inc": return @"";
                    case @"Marsh-Howard Builders": return @"Marsh-Howard Builders";
                    case @"Mattamy Homes": return @"";
                    case @"Mayfair Corporation": return @"Mayfair Corporation";
                    case @"MCCR Homes": return @"MCCAR Homes";
                    case @"McKee Homes": return @"";
                    case @"MDC Holdings-American Homes": return @"MDC Holdings-American Homes";
                    case @"Medallion Homes": return @"";
                    case @"Mercedes Homes": return @"Mercedes Homes";
                    case @"Meridian": return @"";
                    case @"Meritage Homes": return @"";
                    case @"Merritt Custom Homes": return @"Merritt Custom Homes";
                    case @"MI Homes": return @"MI Homes";
                    case @"Midas Construction Group": return @"";
                    case @"Midland Homes": return @"";
                    case @"Milestone Custom Homes": return @"Milestone Custom Homes";
                    case @"Minto Communities LLC": return @"Minto Homes";
                    case @"Morrison Homes": return @"";
                    case @"Mungo Homes": return @"Mungo Homes";
                    case @"Muprhy Kaufman Builders, Inc": return @"";
                    case @"Murray Homes": return @"";
                    case @"Mustang Builders": return @"Mustang Builders";
                    case @"Neal Community": return @"";
                    case @"Nelson Homes Inc / Arthur Rutenberg Homes": return @"";
                    case @"New Traditional Builders & Architects": return @"New Tradition Builders & Architects";
                    case @"Newmark Homes": return @"";
                    case @"Niblock Homes": return @"";
                    case @"Norfleet Homes": return @"";
                    case @"NVR Homes": return @"";
                    case @"O Connell Signature Homes": return @"O Connell Signature Homes";
                    case @"Oasis Custom Homes": return @"Oasis Custom Homes";
                    case @"Olsen Custom Homes": return @"";
                    case @"Pacific Homes": return @"";
                    case @"Palmetto Custom Construction": return @"Palmetto Custom Construction";
                    case @"Paradime Construction": return @"Paradime Construction";
                    case @"Paragon Homes": return @"";
                    case @"Patterson Residential": return @"Patterson Residential";
                    case @"Peachtree Residential Builders": return @"";
                    case @"Pender Brothers Construction": return @"Pender Brothers Construction";
                    case @"Peterson Homes Inc": return @"";
                    case @"PGI Group Inc": return @"";
                    case @"Pingry Homes Inc": return @"Pingry Homes Inc";
                    case @"Pinnacle Builders": return @"Pinnacle Brothers Construction";
                    case @"Pioneer Homes": return @"";
                    case @"Plantation Housing Corp": return @"";
                    case @"Plattner Custom Builders": return @"";
                    case @"Plymel Homes Inc": return @"";
                    case @"Poinsett Homes": return @"Poinsett Homes";
                    case @"Portrait": return @"Portrait";
                    case @"Poulin Design & Building": return @"Poulin Design & Building";
                    case @"Powell Brothers": return @"Powell Brothers";
                    case @"Premier Construction & Development": return @"";
                    case @"Premier Homes Inc": return @"";
                    case @"Princeton Homes": return @"";
                    case @"Pringle Development": return @"";
                    case @"Providence Homes": return @"";
                    case @"Pulte Homes": return @"Pulte Homes";
                    case @"Quinn & Satterfield Builders": return @"Quinn & Satterfield Builders";
                    case @"Randy Jeffcoast Builders": return @"Randy Jeffcoat Builders";
                    case @"Randy Walker Homes": return @"";
                    case @"Reardon Brothers": return @"Reardon Brothers";
                    case @"Reavis-Comer Development": return @"Reavis-Comer Development";
                    case @"Reed Homes": return @"";
                    case @"Residential Development Corp": return @"";
                    case @"Richmond American Homes": return @"";
                    case @"Rick Strawbridge Homes": return @"";
                    case @"Robinshore Inc": return @"";
                    case @"Robuck Homes": return @"Robuck Homes";
                    case @"Roumilant Builders": return @"Roumillant Builders";
                    case @"Round Hill Development": return @"";
                    case @"Royal Oaks Homes": return @"";
                    case @"Ryan Homes": return @"Ryan Homes";
                    case @"Ryland Homes": return @"Ryland";
                    case @"Ryman Construction": return @"";
                    case @"S & H Enterprises": return @"S & H Enterprises";
                    case @"S E Smith Construction": return @"S E Smith Construction";
                    case @"Saltt Custom Homes": return @"Saltt Custom Homes";
                    case @"Samuel Taylor Homes": return @"";
                    case @"Saussy Burbank": return @"Saussy Burbank";
                    case @"Scenic Homes": return @"Scenic Homes";
                    case @"Schmidt Brothers Homes Inc": return @"";
                    case @"Schumaker Homes": return @"Schumaker Homes";
                    case @"SeaGate Homes": return @"";
                    case @"Sextion-Griffith Builders": return @"Sexton-Griffith Builders";
                    case @"Shea Homes": return @"Shea Homes";
                    case @"Sid Higginbotham Builder, Inc": return @"";
                    case @"Simonini Builders": return @"Simonini Builders";
                    case @"Sintra Homes": return @"Sintra Homes";
                    case @"Socia Homes": return @"";
                    case @"Southeast Custom Homes": return @"Southeast Custom Homes";
                    case @"Southern Cottage Builders": return @"";
                    case @"Southern Homes": return @"";
                    case @"Spain & Cooper Construction": return @"";
                    case @"Sparks Builders": return @"Sparks Builders";
                    case @"Spartan Construction Homes": return @"Spartan Construction & Developers";
                    case @"SPO Construction": return @"";
                    case @"Standard Pacific Homes": return @"";
                    case @"Stanley Homes, Inc": return @"";
                    case @"Stone Construction": return @"Stone Construction";
                    case @"Stonemill Builders Carolina, Inc": return @"Stonemill Builders Carolina, Inc.";
                    case @"Sunbelt Homes": return @"Sunbelt Homes";
                    case @"Sweetwater Homes of Citrus Inc": return @"";
                    case @"Taylor Morrison Homes": return @"";
                    case @"Terramor Homes": return @"";
                    case @"Terry Pothress Homes": return @"";
                    case @"The Home Group": return @"The Home Group";
                    case @"The Johnson Group": return @"";
                    case @"The Villages of Lake Sumter": return @"";
                    case @"Thomas Moore Homes": return @"Thomas Moore Homes";
                    case @"Thomas W. Hunt": return @"";
                    case @"TLC Construction": return @"TLC Construction";
                    case @"Toll Brothers": return @"Toll Brothers";
                    case @"Tom Palmber Homes": return @"";
                    case @"Tommy Waters Custom Homes Inc": return @"";
                    case @"Tommy Williams Homes": return @"";
                    case @"Tower Homes": return @"Tower Homes";
                    case @"Transeastern Homes": return @"";
                    case @"Traton Homes": return @"";
                    case @"Treasury of Homes Builders": return @"Treasury of Homes Builders";
                    case @"Trophy Homes": return @"";
                    case @"Tropical Homes": return @"";
                    case @"True Homes USA": return @"True Homes USA";
                    case @"Trusst Builder Group": return @"";
                    case @"Tucker Building": return @"Tucker Building";
                    case @"Tyler Homes of Polk County": return @"";
                    case @"US Homes": return @"";
                    case @"Vestor": return @"Vestor";
                    case @"Vintage Estate Homes": return @"";
                    case @"VSP Enterprise": return @"";
                    case @"Walker Homes Inc": return @"";
                    case @"Warren Norman & Company": return @"Warren Norman & Company";
                    case @"Watson Construction": return @"Watson Construction";
                    case @"WCI": return @"";
                    case @"Windjammer Home Builders": return @"";
                    case @"Woodland Custom Homes": return @"";
                    case @"Woodside Home Builders": return @"";
                    case @"Woodside Homes of Southeast": return @"";
                    case @"Zurich": return @"";

                    // Any name not in the SC table yields an empty string, the same result as the
                    // listed names mapped to empty.
                    default: return "";
                }
            }
            else
            {
                // Non-SC table: the keys are a separate list from the SC table, and a name present
                // only in the SC table returns empty here. There is no empty-string case, so an
                // empty submission reaches the default and also returns empty.
                switch (Submitted)
                {
                    // Each return is an opaque code copied as-is. Codes are not unique in form
                    // (some are four characters, some five or six), so callers must not assume a
                    // fixed length.
                    case @"Aburton Homes": return @"ABUR";
                    case @"Adams Homes": return @"ADAM";
                    case @"All American Homes of Gainesville Inc": return @"AL01";
                    case @"Armstrong Homes": return @"AR02";
                    case @"Ashton Woods": return @"AS04";
                    case @"Atlantic Homes": return @"AT05";
                    case @"Bayview Construction Corp": return @"BA06";
                    case @"Beazer Homes": return @"BEZE";
                    case @"Bellagio Custom Homes": return @"BE07";
                    case @"Bryan-Co Services, Inc": return @"BR08";
                    case @"CalAtlantic Homes": return @"CALAC";
                    case @"Carlton Construction, Inc": return @"CA10";
                    case @"Carlton Naumann Construction Inc": return @"CA11";
                    case @"CBV Resort Homes": return @"CB12";
                    case @"Center State Construction, Inc": return @"CE13";
                    case @"Centex Homes": return @"CETX";
                    case @"Coachman Homes Inc": return @"CO14";
                    case @"Collins Builders LLC": return @"CO15";
                    case @"Colony Homes": return @"CO16";
                    case @"Curington Contracting, Inc": return @"CU17";
                    case @"D McGuire Construction": return @"DM18";
                    case @"David Weekly Homes": return @"DAVW";
                    case @"Dell Webb": return @"DELLWE";
                    case @"Divosta Homes": return @"DI19";
                    case @"Dream Finder Homes, LLC": return @"DR20";
                    case @"D.R. Horton": return @"DRHON";
                    case @"Elite Florida Homebuilders Inc": return @"EL21";
                    case @"Engle Homes": return @"EN22";
                    case @"Extreme Remodelers of Sarasota": return @"EN23";
                    case @"Fabian Dinkins Construction, Inc": return @"FA24";
                    case @"Five Star Builders, Inc": return @"FI25";
                    case @"Foundation Homes": return @"FO26";
                    case @"Gallery Houses of Deland, Inc": return @"GA27";
                    case @"GL Homes": return @"GL29";
                    case @"Greater Homes": return @"GR30";
                    case @"GW Robinson Builders": return @"GW31";
                    case @"Harbor Hills Development L.P.": return @"HA32";
                    case @"Heartland Homes": return @"HE33";
                    case @"Hibiscus Homes of Florida": return @"HI34";
                    case @"Highland Homes": return @"HI35";
                    case @"Holder Johnson Homes": return @"HO36";
                    case @"Holiday Builders": return @"HO37";
                    case @"Housing & Urban Design Inc": return @"HO38";
                    case @"Inland Homes": return @"IN39";
                    case @"Jeffrey M. Wilde, Builder Inc": return @"JE41";
                    case @"J & J Homes Inc": return @"JJ40";
                    case @"John Cannon Homes Inc": return @"JO42";
                    case @"KB Homes": return @"KBHOM";
                    case @"K Hovnanian Homes": return @"KH34";
                    case @"Landstar Homes": return @"LA35";
                    case @"Lennar/US Home Corp": return @"LENAR";
                    case @"Lenner Homes": return @"LE36";
                    case @"Marco Polo Builders Inc": return @"MA38";
                    case @"Maronda Homes": return @"MA39";
                    case @"MDC Holdings-American Homes": return @"MDCH";
                    case @"Medallion Homes": return @"ME40";
                    case @"Mercedes Homes": return @"ME41";
                    case @"Meritage Homes": return @"ME42";
                    case @"MI Homes": return @"MIHOM";
                    case @"Midas Construction Group": return @"MI43";
                    case @"Midland Homes": return @"MI44";
                    case @"Minto Communities LLC": return @"MI45";
                    case @"Morrison Homes": return @"MORSN";
                    case @"Muprhy Kaufman Builders, Inc": return @"MU36";
                    case @"Neal Community": return @"NE37";
                    case @"Nelson Homes Inc / Arthur Rutenberg Homes": return @"NE38";
                    case @"Newmark Homes": return @"NE39";
                    case @"NVR Homes": return @"NV40";
                    case @"Olsen Custom Homes": return @"OL41";
                    case @"Peterson Homes Inc": return @"PE43";
                    case @"PGI Group Inc": return @"PG44";
                    case @"Pioneer Homes": return @"PI45";
                    case @"Plantation Housing Corp": return @"PL46";
                    case @"Plymel Homes Inc": return @"PL47";
                    case @"Premier Homes Inc": return @"PR48";
                    case @"Princeton Homes": return @"PR49";
                    case @"Pulte Homes": return @"PULTEH";
                    case @"Reed Homes": return @"RE50";
                    case @"Richmond American Homes": return @"RI51";
                    case @"Ryland Homes": return @"RYLDH";
                    case @"Ryman Construction": return @"RY52";
                    case @"Schmidt Brothers Homes Inc": return @"SC53";
                    case @"SeatGate Homes": return @"SE53";
                    case @"Shea Homes": return @"SHEAH";
                    case @"Sid Higginbotham Builder, Inc": return @"SI54";
                    case @"SPO Construction": return @"SP56";
                    case @"Standard Pacific Homes": return @"ST57";
                    case @"Stanley Homes, Inc": return @"ST58";
                    case @"Taylor Morrison Homes": return @"TAYR";
                    case @"The Villages of Lake Sumter": return @"TH61";
                    case @"Thomas W. Hunt": return @"TH62";
                    case @"The Johnson Group": return @"TJ60";
                    case @"Toll Brothers": return @"TH63";
                    case @"Transeastern Homes": return @"TR64";
                    case @"Trophy Homes": return @"TR66";
                    case @"Tropical Homes": return @"TR67";
                    case @"US Homes": return @"TR68";
                    case @"WCI": return @"WC69";
                    case @"Windjammer Home Builders": return @"WI72";
                    case @"Woodland Custom Homes": return @"WO73";
                    case @"Woodside Homes of Southeast": return @"WHSF";
                    case @"Zurich": return @"ZURI";

                    // Unlisted builders outside SC return an empty string, so the caller gets no
                    // code rather than an exception.
                    default: return "";
                }
            }
        }

        /// <summary>
        /// Collapses the roof impact class into a yes/no credit option. It does not depend on state
        /// or form.
        /// </summary>
        private string GetImpactResistantRoof(string Submitted)
        {
            switch (Submitted)
            {
                // Both an empty answer and an explicit None mean no credit.
                case @"":
                case @"None": return @"HailResistantRoofCredit_No";
                // Classes 1 through 4 all give the same Yes credit. The class number does not
                // change the result, so a Class 1 roof is credited the same as Class 4.
                case @"Class 1":
                case @"Class 2":
                case @"Class 3":
                case @"Class 4": return @"HailResistantRoofCredit_Yes";

                // Any other text, including a differently capitalised class, is treated as no
                // credit.
                default: return @"HailResistantRoofCredit_No";
            }
        }

        /// <summary>
        /// Translates sprinkler coverage, with labels that depend on whether the quote is FL on a
        /// DP-3 form.
        /// </summary>
        private string GetSprinklers(string Submitted)
        {
            // Both conditions must hold. ho.FormType is tested with Contains, so any form type
            // string that includes DP-3 qualifies. A DP-3 quote in another state, or an FL quote
            // on another form, takes the second table.
            if (ho.State == "FL" && ho.FormType.Contains("DP-3"))
            {
                switch (Submitted)
                {
                    case @"":
                    case @"None": return @"Not Applicable";
                    // In the FL DP-3 table, Partial becomes Class A and Full becomes Class B.
                    // Unknown values still give Not Applicable.
                    case @"Partial": return @"Class A";
                    case @"Full": return @"Class B";

                    default: return @"Not Applicable";
                }
            }
            else
            {
                // In the general table the labels describe coverage area. Partial becomes Limited
                // Areas and Full becomes In All Areas.
                switch (Submitted)
                {
                    case @"":
                    case @"None": return @"Not Applicable";
                    case @"Partial": return @"Limited Areas";
                    case @"Full": return @"In All Areas";

                    default: return @"Not Applicable";
                }
            }
        }

        /// <summary>
        /// Translates the burglar alarm type, picking between FL wording and the wording used for
        /// all other states inside each case.
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case @"":
                case @"None": return @"Not Applicable";
                // The same submitted value gets a different label when ho.State is FL. For
                // example, Local Burglar Alarm stays as is in FL but becomes Complete Local
                // Burglar Alarm elsewhere.
                case @"Local Burglar Alarm": if (ho.State == "FL") return @"Local Burglar Alarm"; else return @"Complete Local Burglar Alarm";
                // Central station reporting also has two spellings. The non-FL string is
                // abbreviated as written, so it must stay exactly as shown to match.
                case @"Rep to Central Station": if (ho.State == "FL") return @"Central Station Reporting Burglar Alarm"; else return @"Complete Burg Alarm Reporting to Central Stat";

                // Unknown alarm types are sent as Not Applicable, giving no alarm credit rather
                // than an error.
                default: return @"Not Applicable";
            }
        }

        /// <summary>
        /// Translates the fire alarm type. FL recognises local and central station alarms, while
        /// other states recognise only central station reporting.
        /// </summary>
        private string GetFireAlarm(string Submitted)
        {
            if (ho.State == "FL")
            {
                switch (Submitted)
                {
                    case @"":
                    case @"None": return @"Not Applicable";
                    // A smoke alarm alone is not a fire alarm for this site, so in FL it maps to
                    // Not Applicable the same as None.
                    case @"Smoke Alarm": return @"Not Applicable";
                    case @"Rep to Central Station": return @"Central Station Reporting Fire Alarm";
                    case @"Local Fire Alarm": return @"Local Fire Alarm";

                    default: return @"Not Applicable";
                }
            }
            else
            {
                // Outside FL a local fire alarm has no matching option. It collapses with None and
                // Smoke Alarm into Not Applicable, and only central station reporting gets a
                // label.
                switch (Submitted)
                {
                    case @"":
                    case @"None":
                    case @"Smoke Alarm":
                    case @"Local Fire Alarm": return @"Not Applicable";
                    case @"Rep to Central Station": return @"Fire Alarm Reporting to Central Station";

                    default: return @"Not Applicable";
                }
            }
        }

        /// <summary>
        /// Normalises the hurricane deductible to a value the site accepts. It may also append a
        /// note to addDesc when the submitted value has to be raised.
        /// </summary>
        private string GetHurricaneDeductible(string Submitted)
        {
            switch (Submitted)
            {
                // Excluded is not passed on. The quote falls back to the 2% hurricane deductible.
                case @"Excluded": return @"2%";
                case @"$500":
                // Both $500 and $1,000 map to $500, so a $1,000 request is sent as the lower
                // amount.
                case @"$1,000": return @"$500";
                case @"1%":
                case @"2%":
                case @"3%":
                    // 1%, 2% and 3% are all sent as 2%. Only 1% appends the note, because it is
                    // the only one raised to 2%. The append happens on every call, so calling this
                    // twice for one quote adds the sentence twice.
                    if (Submitted == "1%")
                        addDesc += " Quoted with 2% Hurricane Deductible.";
                    return @"2%";
                case @"5%": return @"5%";
                case @"10%": return @"10%";

                // Any other value, including an empty one, defaults to 2% with no note.
                default: return @"2%";
            }
        }

        /// <summary>
        /// Picks the all-other-perils deductible. FL and SC use fixed dollar amounts. Other states
        /// take the deductible style from the form type: DP-1 is always 1%, DP-3 is a percentage,
        /// and other forms are capped dollar amounts. covA is read only when a DP-3 dollar amount
        /// has to be turned into a percentage.
        /// </summary>
        private string GetAOPDeductible(string Submitted, string covA = "")
        {
            // FL and SC share one dollar table. State still matters inside it for the $1,000 case.
            if (ho.State == "FL" || ho.State == "SC")
            {
                switch (Submitted)
                {
                    case @"$500": return @"$500";
                    // When ho.HurricaneDeductible is Excluded in FL, a $1,000 request is raised to
                    // $2,500. An SC quote with the same values keeps $1,000.
                    case @"$1,000": if (ho.HurricaneDeductible == "Excluded" && ho.State == "FL") return @"$2,500"; else return @"$1,000";
                    case @"$2,500": return @"$2,500";
                    case @"$5,000": return @"$5,000";

                    // Any other FL or SC value, including a percentage or an empty string, becomes
                    // $2,500.
                    default: return @"$2,500";
                }
            }
            else
            {
                // DP-1 is tested before DP-3, so a form type string that contains both takes this
                // branch and returns 1% whatever was submitted.
                if (ho.FormType.Contains("DP-1")) 
                    return @"1%";
                else if (ho.FormType.Contains("DP-3"))
                {
                    switch (Submitted)
                    {
                        case @"1%": return @"1%";
                        case @"2%": return @"2%";
                        case @"5%": return @"5%";
                        case @"$500":
                        case @"$1,000": 
                        case @"$2,500": 
                        case @"$5,000": 
                            // A dollar amount is expressed as a percentage of covA. If the two
                            // values come out as 2500 and 250000, x is 1 and the result is 1%.
                            // With 5000 over 200000, x is 2.5, giving 3%. A zero covA makes the
                            // double division infinite, which passes every threshold and ends on
                            // 5%.
                            double x = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(covA)) * 100;
                            // Each threshold is inclusive and rounds up to the next whole percent,
                            // capped at 5%. This can produce 3% or 4%, which the direct percentage
                            // cases above never return.
                            if (x <= 1) return @"1%";
                            if (x <= 2) return @"2%";
                            if (x <= 3) return @"3%";
                            if (x <= 4) return @"4%";
                            return @"5%";

                        // Any other DP-3 value, including an empty string, falls back to 1%
                        // without reading covA.
                        default: return @"1%";
                    }
                }
                else
                {
                    // For other form types, percentages pass through and dollar amounts above
                    // $1,000 are capped at $1,000. A value with no case leaves the switch without
                    // returning.
                    switch (Submitted)
                    {
                        case @"1%": return @"1%";
                        case @"2%": return @"2%";
                        case @"5%": return @"5%";
                        case @"$500": return @"$500";
                        case @"$1,000": return @"$1,000";
                        case @"$2,500": return @"$1,000";
                        case @"$5,000": return @"$1,000";
                    }
                }
                // Reached only when the last switch finds no match, for example an empty string or
                // 3%, so those become $1,000.
                return @"$1,000";
            }
        }

        /// <summary>
        /// Deductible for the renters form: $500 is kept and every larger amount or unknown value
        /// becomes $1,000.
        /// </summary>
        private string GetAOPDeductibleHO4(string Submitted)
        {
            switch (Submitted)
            {
                case @"$500": return @"$500";
                case @"$1,000":
                case @"$2,500": 
                case @"$5,000": return @"$1,000";

                default: return @"$1,000";
            }
        }

        /// <summary>
        /// Same mapping as the HO4 version, kept separate for the unit-owner form: only $500
        /// survives and everything else is sent as $1,000.
        /// </summary>
        private string GetAOPDeductibleHO6(string Submitted)
        {
            switch (Submitted)
            {
                case @"$500": return @"$500";
                case @"$1,000": 
                case @"$2,500": 
                case @"$5,000": return @"$1,000";

                default: return @"$1,000";
            }
        }

        /// <summary>
        /// Picks the wind/hail deductible. In SC it is always a percentage of 2%, 5% or 10%, with
        /// dollar amounts converted using the coverageA field. Other states keep $500 or $1,000, or
        /// a percentage capped at 5%.
        /// </summary>
        private string GetWindHailDeductible(string Submitted)
        {
            if (ho.State == "SC")
            {
                switch (Submitted)
                {
                    case @"$500": 
                    case @"$1,000": 
                    case @"$2,000":
                    case @"$2,500": 
                    case @"$5,000": 
                        // This reads the coverageA field, not a parameter, so coverageA must hold
                        // the dwelling amount before this runs. If the values come out as 2000 and
                        // 100000, x is 2 and the result is 2%. With 5000 over 80000, x is 6.25,
                        // giving 10%.
                        double x = CF.ConvertStringToDouble(CF.GetNumbersOnly(Submitted)) / CF.ConvertStringToDouble(CF.GetNumbersOnly(coverageA)) * 100;
                        // Only three buckets exist here. Anything up to 2% gives 2%, up to 5%
                        // gives 5%, and any higher ratio, including an infinite one from a zero
                        // coverageA, gives 10%.
                        if (x <= 2) return @"2%";
                        if (x <= 5) return @"5%";
                        return @"10%";
                    // 1% through 4% all become 2%. For 1% that means a higher deductible is sent,
                    // and for 3% or 4% a lower one.
                    case @"1%":
                    case @"2%":
                    case @"3%":
                    case @"4%": return @"2%";
                    case @"5%": return @"5%";
                    case @"10%": return @"10%";

                    default: return @"2%";
                }
            }
            else
            {
                // Outside SC, dollar amounts above $500 collapse to $1,000, and percentages are
                // capped at 5%.
                switch (Submitted)
                {
                    case @"$500": return @"$500";
                    case @"$1,000":
                    case @"$2,000":
                    case @"$2,500": 
                    case @"$5,000": return @"$1,000";
                    case @"1%": return @"1%";
                    case @"2%":
                    case @"3%": 
                    case @"4%": return @"2%";
                    case @"5%":
                    // A 10% request has no option here and is lowered to 5%.
                    case @"10%": return @"5%";

                    // Unknown or empty input gives $1,000.
                    default: return @"$1,000";
                }
            }
        }

        /// <summary>
        /// Counts the claims that count against the quote and returns the count as text. A claim
        /// counts only when it has a date, the value CF.GetYearsDifferenceFromDate returns for that
        /// date is under 3, it was paid, and CF.IsClaimWeatherRelated is false for it. The
        /// empty-date test runs first, so a missing date never reaches the date helper. An empty
        /// list gives "0". Because foreach is used, a null list throws.
        /// </summary>
        private string GetClaims(List<QRFrontDoor.Claim> lstClaims)
        {
            int iClaims = 0;
            foreach (QRFrontDoor.Claim claim in lstClaims)
                if (!string.IsNullOrEmpty(claim.Date) && CF.GetYearsDifferenceFromDate(claim.Date, false, false) < 3 && claim.Paid && !CF.IsClaimWeatherRelated(claim))
                    ++iClaims;
            return iClaims.ToString();
        }

        /// <summary>
        /// Maps the submitted liability limit up to the next tier the site offers: $200,000 becomes
        /// $300,000 and anything from $400,000 up becomes $500,000. The $0 case returns a bare 0
        /// with no dollar sign or comma, unlike every other result.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                case @"$0": return @"0";
                case @"$100,000": return @"$100,000";
                case @"$200,000":
                case @"$300,000": return @"$300,000";
                case @"$400,000":
                case @"$500,000":
                // For TX on any form type containing DP, the highest tier offered is $300,000, so
                // requests from $400,000 up are lowered to it.
                case @"$1,000,000": if (ho.State == "TX" && ho.FormType.Contains("DP")) return @"$300,000"; else return @"$500,000";

                // Unlisted amounts, including an empty string, default to $100,000 rather than to
                // zero.
                default: return @"$100,000";
            }
        }

        /// <summary>
        /// Maps the submitted medical payments limit. $0 and $1,000 both become $1,000, so zero
        /// medical payments is never sent, and $2,000 or more rounds to the top tier.
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            switch (Submitted)
            {
                case @"$0":
                case @"$1,000": return @"$1,000";
                case @"$2,000":
                case @"$3,000":
                case @"$4,000":
                case @"$5,000":
                // TX DP quotes cap at $3,000 and every other state or form caps at $5,000. A
                // $2,000 request therefore becomes $3,000 in TX DP and $5,000 elsewhere.
                case @"$10,000": if (ho.State == "TX" && ho.FormType.Contains("DP")) return @"$3,000"; else return @"$5,000";

                // Unknown or empty amounts get the lowest tier, $1,000.
                default: return @"$1,000";
            }
        }
    }
}
