/*
 * Translates incoming quote answers into the fixed label strings of a second vocabulary: driving
 * violations, industry and occupation titles, coverage limits and deductibles, vehicle use, driver
 * relationship, airbag and anti-theft equipment. Each helper is an independent lookup against
 * exact, case-sensitive string cases, except the airbag helper, which searches for contained
 * words. A value spelled differently from a case label therefore falls to the default branch,
 * which returns either an empty string or a fallback label, and callers must handle both. The
 * helpers keep no state of their own, but the uninsured motorist, property damage and bodily
 * injury helpers read autoPolicy.GarageState, so that object must be populated before they are
 * called. The rental helper also needs the comprehensive and collision answers passed in alongside
 * the rental choice.
 */
#region

using System;
using System.Diagnostics;
using System.Linq;

#endregion

namespace CyviRix
{
  using OpenQA.Selenium;
  using OpenQA.Selenium.Support.UI;
  using CyviRix.Automation;

    public sealed partial class Site_AutoOwners_Auto : WebSiteAutoCarrier, IDisposable
    {
        #region Helper Methods

        /// <summary>
        /// Maps a submitted violation or incident description to the target incident label. Several
        /// distinct inputs collapse onto one output, so the original answer cannot be recovered
        /// from the result: every accident and both comprehensive claim bands return "LOSS", and
        /// most minor infractions return "All Other Minor Violations".
        /// </summary>
        private string GetDriverViolation(string Submitted)
        {
            switch (Submitted)
            {
                // Fault status is not carried through: at-fault and not-at-fault accidents both
                // become "LOSS", as do the two comprehensive claim amounts below.
                case "Accident - At Fault":
                    return "LOSS";
                case "Accident - Not At Fault":
                    return "LOSS";
                case "Careless/Reckless driving":
                    return "Careless Driving";
                case "Carpool violation":
                    return "All Other Minor Violations";
                case "Comprehensive Claim < $1000":
                    return "LOSS";
                case "Comprehensive Claim > $1000":
                    return "LOSS";
                case "Drag Racing":
                    return "Racing Or Participating In Racing";
                case "Driving Under The Influence":
                    return "Driving Under The Influence Of Liquor/Drugs";
                case "Driving With A Suspended/Revoked License":
                    return "Driving With A Suspended/Revoked License";
                case "Failure To Report Accident":
                    return "All Other Minor Violations";
                case "Failure to stop for a school bus":
                    return "Failure To Stop For A School Bus";
                case "Failure to Yield":
                    return "All Other Minor Violations";
                case "Failure to Obey Traffic Device":
                    return "Failure To Obey Traffic Control Signal";
                // The result label need not share words with the input; a motor vehicle felony
                // returns "Negligent Homicide", and leaving the scene below returns the
                // failure-to-stop label.
                case "Felony Involving a Motor Vehicle":
                    return "Negligent Homicide";
                case "Following Too Closely":
                    return "All Other Minor Violations";
                case "Improper child restraint":
                    return "All Other Minor Violations";
                case "Improper Passing":
                    return "Improper Passing";
                case "Improper Turn":
                    return "All Other Minor Violations";
                case "Leave Scene of Accident":
                    return "Failure To Stop After Accident";
                case "Open Container":
                    return "All Other Minor Violations";
                // These inputs yield an empty string, the same result as an unrecognised input at
                // the default branch, so the return value alone cannot tell a known but unmapped
                // violation from an unknown one.
                case "Other Major Violations":
                    return "";
                case "Other Minor Violation":
                    return "All Other Minor Violations";
                case "Seat belt violation":
                    return "All Other Minor Violations";
                // The three lowest speeding bands all return the 11-15 Mph label; only the 16-20
                // and 21+ bands keep labels of their own. Example: "Speeding 6 - 10 Over Limit"
                // returns "Speed 11-15 Mph Over Limit".
                case "Speeding 1 - 5 Over Limit":
                    return "Speed 11-15 Mph Over Limit";
                case "Speeding 6 - 10 Over Limit":
                    return "Speed 11-15 Mph Over Limit";
                case "Speeding 11 - 15 Over Limit":
                    return "Speed 11-15 Mph Over Limit";
                case "Speeding 16 - 20 Over Limit":
                    return "Speed 16-20 Mph Over Limit";
                case "Speeding 21+ Over Limit":
                    return "Speed 21 Mph Or More Over Limit";
                case "Unsafe vehicle/equipment":
                    return "";
                case "Vehicular Manslaughter":
                    return "Vehicular Manslaughter";
                case "Wrong way/wrong lane":
                    return "All Other Minor Violations";
                // Null, empty or unlisted text lands here and returns an empty string, because a
                // C# string switch matches labels exactly and null matches no case label.
                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps a submitted industry or employment status to the target industry label. Most inputs
        /// differ from their output only in spacing, with "A/B" rewritten as "A / B", but some are
        /// also renamed, and anything without a dedicated category returns "Other". Unlike the
        /// violation helper, this one never returns an empty string.
        /// </summary>
        private string GetIndustry(string Submitted)
        {
            switch (Submitted)
            {
                // This first group holds non-employment statuses rather than industries; their
                // input strings are the same ones GetOccupationTitle accepts, so one answer can be
                // passed to both methods.
                case "Homemaker/House person":
                    return "Homemaker";
                case "Retired":
                    return "Retired";

                // Disabled and unemployed statuses have no category of their own and are reported
                // as "Other".
                case "Disabled":
                    return "Other";
                case "Unemployed":
                    return "Other";
                case "Student":
                    // A single "Student" answer is expected here, whereas GetOccupationTitle
                    // separates high school, undergraduate and graduate levels instead.
                    return "Student";
                case "Agriculture/Forestry/Fishing":
                    return "Agriculture / Forestry / Fishing";
                case "Art/Design/Media":
                    return "Art / Design / Media";

                case "Banking/Finance/Real Estate":
                    return "Banking / Finance / Real Estate";
                case "Business/Sales/Office":
                    return "Business / Sales / Office";
                // The output is not only respaced: "Energy Trades" becomes "Energy / Trades", and
                // below, "Government/Military" keeps only "Government" and "Medical/Social
                // Services/Religion" becomes "Medical / Social Science / Religion".
                case "Construction/Energy Trades":
                    return "Construction / Energy / Trades";
                case "Education/Library":
                    return "Education / Library";
                case "Engineer/Architect/Science/Math":
                    return "Engineer / Architect / Science / Math";
                case "Government/Military":
                    return "Government";
                case "Information Technology":
                    return "Information / Technology";
                case "Insurance":
                    return "Insurance";
                case "Legal/Law Enforcement/Security":
                    return "Legal / Law Enforcement / Security";
                case "Maintenance/Repair/Housekeeping":
                    return "Maintenance / Repair / Housekeeping";
                // Manufacturing has no category of its own and returns "Other", the same result
                // the default branch gives.
                case "Manufacturing/Production":
                    return "Other";
                case "Medical/Social Services/Religion":
                    return "Medical / Social Science / Religion";
                case "Personal Care/Service":
                    return "Personal Care / Service";
                case "Restaurant/Hotel Services":
                    return "Restaurant / Hotel";
                case "Sports/Recreation":
                    return "Sports / Recreation";
                case "Travel/Transportation/Warehousing":
                    return "Travel / Transportation / Warehousing";
                case "Other":
                    return "Other";

                // Null and unlisted inputs fall back to "Other", so callers always receive a
                // non-empty label.
                default:
                    return "Other";
            }
        }
        /// <summary>
        /// Maps a submitted occupation name to a target title string, most of which are a
        /// three-digit number, a space and a short label such as "623 Carpenter". The whole string
        /// is returned, and the number alone does not single out a title: "612 Arborist", "612
        /// Ranger", "612 Supervisor" and "612 Park Ranger" share the same prefix. Being static, it
        /// reads no instance state and works before the policy is loaded.
        /// </summary>
        private static string GetOccupationTitle(string occupation)
        {
            // Blank lines only group the cases visually; order has no effect because a string
            // switch matches each label exactly and the compiler rejects duplicate case labels, so
            // a new entry can go anywhere but must not repeat an existing input.
            switch (occupation)
            {
                // Statuses shared with GetIndustry: disabled and unemployed both become "999
                // Other", and the three student levels below get titles of their own.
                case "Homemaker/House person":
                    return "998 Homemaker";
                case "Retired":
                    return "997 Retired";

                case "Disabled":
                    return "999 Other";
                case "Unemployed":
                    return "999 Other";
                case "High school":
                    return "096 High School";
                case "Undergraduate":
                    return "097 Undergraduate";
                case "Graduate Student":
                    return "098 Graduate Student";
                case "Other":
                    return "999 Other";
                // Labels are often abbreviated or reworded from the input, for example
                // "Agriculture Inspector/Grader" returns "601 Ag Inspector", so new entries must
                // copy the target text exactly rather than derive it from the input.
                case "Agriculture Inspector/Grader":
                    return "601 Ag Inspector";
                case "Arborist":
                    return "612 Arborist";
                case "Clerk":
                    return "586 Clerk";
                case "Equipment Operator":
                    return "632 Equipment operator";
                // Several inputs can share one title: owner and worker both become "021 Farm
                // Owner/Worker", and "Landscaper" and "Landscaper/Nursery Worker" both become "425
                // Landscaping".
                case "Farm/Ranch Owner":
                    return "021 Farm Owner/Worker";
                case "Farm/Ranch Worker":
                    return "021 Farm Owner/Worker";
                case "Fisherman":
                    return "610 Fisherman";
                // Many explicit cases return "999 Other", the same value as the default branch, so
                // a "999 Other" result does not show whether the occupation was recognised.
                case "Florist":
                    return "999 Other";
                case "Laborer/Worker":
                    return "822 Laborer / Worker";
                case "Landscaper/Nursery Worker":
                    return "425 Landscaping";
                case "Landscaper":
                    return "425 Landscaping";
                case "Logger":
                    return "613 Logger";
                case "Mill worker":
                    return "736 Millworker";
                case "Ranger":
                    return "612 Ranger";
                case "Supervisor":
                    return "612 Supervisor";
                case "Timber Grader/Scale":
                    return "999 Other";

                case "Actor":
                    return "270 Actor";
                case "Administrative Assistant":
                    return "570 Admin. Assistant";
                case "Announcer/Broadcaster":
                    return "280 Broadcaster";
                case "Artist/Animator":
                    return "260 Artist";
                case "Author/Writer":
                    return "285 Author / Writer";
                case "Choreography/Dancer":
                    return "274 Dancer";
                case "Composer/Director":
                    return "271 Composer/Director";
                case "Curator":
                    return "243 Librarian/Curator";
                case "Designer":
                    return "263 Designer";
                case "Editor":
                    return "292 Editor";
                case "Journalist/Reporter":
                    return "281 Journalist/Reporter";
                case "Musician/Singer":
                    return "275 Musician / Singer";
                case "Printer":
                    return "999 Other";
                case "Producer":
                    return "271 Producer";
                case "Production Crew":
                    return "290 Production crew";
                case "Projectionist":
                    return "999 Other";
                case "Receptionist/Secretary":
                    return "570 Receptionist";
                case "Ticket Sales/Usher":
                    return "442 Ticket Sales/Usher";
                case "Accountant/Auditor":
                    return "080 Accountant/Auditor";
                case "Analyst/Broker":
                    return "084 Analyst Broker";
                case "Bookkeeper":
                    return "512 Bookkeeper";
                case "Branch Manager":
                    return "043 Branch Manager";
                case "Collections":
                    return "093 Collections";
                case "Consultant":
                    return "091 Consultant";
                case "Controller":
                    return "999 Other";
                case "CSR/Teller":
                    return "516 CSR / Teller";
                case "Director/Administrator":
                    return "999 Other";
                case "Executive":
                    return "012 Executive";
                case "Financial Advisor":
                    return "095 Financial Advisor";
                case "Investment Banker":
                    return "095 Investment Banker";
                case "Investor":
                    return "095 Investor";
                case "Loan/Escrow Processor":
                    return "091 Loan Processor";
                case "Manager-Credit/Loan":
                    return "043 Mngr.-Credit/Loan";
                case "Manager-Portfolio/Production":
                    return "012 Mngr. - Finance";
                case "Manager-Property":
                    return "041 Mngr. - Property";
                case "Realtor":
                    return "041 Realtor";
                case "Sales Agent/Representative":
                    return "476 Sales -Retail";
                case "Trader, Financial Instruments":
                    return "095 Financial Advisor";
                case "Underwriter":
                    return "086 Underwriter";

                case "Account Executive":
                    return "005 Account Executive";
                case "Buyer":
                    return "999 Other";
                case "Clerk-Office":
                    return "586 Clerk-office";
                case "Customer Service Representative":
                    return "524 Cust. Service Rep.";
                case "H.R. Representative":
                    return "002 Mngr. H.R./P.R.";
                case "Manager - Department/Store":
                    return "470 Mngr.-Retail Sales";
                case "Manager - District":
                    return "401 Manager";
                case "Manager - Finance":
                    return "012 Mngr. - Finance";
                case "Manager - General Operations":
                    return "401 Manager";
                case "Manager - H.R./Public Relations":
                    return "002 Mngr. H.R./P.R.";
                case "Manager - Marketing/Sales":
                    return "005 Marketing Mngr.";
                case "Manager/Supervisor - Office":
                    return "600 Supervisor";
                case "Marketing Researcher":
                    return "005 Marketing Mngr.";
                case "Messenger/Courier":
                    return "999 Other";
                case "Sales-Counter/Rental":
                    return "474 Sales-Counter";
                case "Sales-Home Based":
                    return "999 Other";
                case "Sales-Manufacture Rep":
                    return "485 Sales - Mfg. Rep";
                case "Sales-Retail/Wholesale":
                    return "476 Sales -Retail";
                case "Sales-Route/Vendor":
                    return "495 Route / Vendor";

                case "Boiler Operator/Maker":
                    return "621 Boiler Operator";
                case "Bricklayer/Mason":
                    return "622 Bricklayer / Mason";
                case "Carpenter":
                    return "623 Carpenter";
                case "Carpet Installer":
                    return "624 Carpet Installer";
                case "Concrete Worker":
                    return "625 Concrete Worker";
                case "Construction - Project Manager":
                    return "626 Construction-P.M.";
                case "Contractor":
                    return "999 Other";
                case "Crane Operator":
                    return "632 Crane Operator";
                case "Electrician/Linesman":
                    return "635 Electrician-Lineman";
                case "Elevator Technician/Installer":
                    return "999 Other";
                case "Floor Layer/Finisher":
                    return "999 Other";
                case "Foreman/Supervisor":
                    return "600 Supervisor";
                case "Handyman":
                    return "734 Handyman";
                case "Heat/Air Technician":
                    return "731 HVAC Technician";
                case "Inspector":
                    return "666 Inspector";
                case "Metalworker":
                    return "652 Metalworker";

                case "Miner":
                    return "680 Miner";

                case "Oil/Gas Driller/Rig Operator":
                    return "999 Other";
                case "Painter":
                    return "642 Painter";
                case "Plaster/Drywall/Stucco":
                    return "646 Plaster/Drywall";
                case "Plumber":
                    return "644 Plumber";
                case "Roofer":
                    return "651 Roofer";

                case "Audio-Visual Tech.":
                    return "999 Other";
                case "Child/Daycare Worker":
                    return "460 Nanny / Child Care";
                case "Counselor":
                    return "255 Counselor";
                case "Graduate Teaching Assistant":
                    return "255 Teaching Assistant";
                case "Instructor-Vocation":
                    return "234 Teacher-Other";
                case "Librarian/Curator":
                    return "243 Librarian/Curator";
                case "Professor, College":
                    return "999 Other";
                case "Superintendent":
                    return "023 Superintendent";
                case "Teacher, College":
                    return "234 Teacher-Other";
                case "Teacher, K-12":
                    return "234 Teacher-Other";
                case "Teaching Assistant/Aide":
                    return "255 Teaching Assistant";
                case "Tutor":
                    return "234 Teacher-Other";

                case "Actuary":
                    return "120 Actuary";
                case "Analyst":
                    return "100 Analyst";
                case "Architect":
                    return "130 Architect";
                case "Clinical Data Coordinator":
                    return "999 Other";
                case "Drafter":
                    return "154 Drafter";
                case "Engineer":
                    return "143 Engineer";
                // A project manager maps to an engineer title here, and "Sociologist" below maps
                // to the social worker title, so groupings follow the target list rather than the
                // input wording.
                case "Manager-Project":
                    return "030 Project Engineer";
                case "Manager-R&D":
                    return "401 Manager";
                case "Mathematician":
                    return "124 Mathematician";
                case "Research Program Director":
                    return "176 Researcher";
                case "Researcher":
                    return "176 Researcher";
                case "Scientist":
                    return "176 Scientist";
                case "Sociologist":
                    return "201 Social Worker";
                case "Surveyor/Mapmaker":
                    return "156 Surveyor/Mapmaker";
                case "Technician":
                    return "196 Technician";

                case "Attorney":
                    return "210 Attorney";
                case "Chief Executive":
                    return "012 Executive";
                case "Commissioner":
                    return "999 Other";
                case "Council member":
                    return "999 Other";
                case "Enlisted Military Personnel (E1-4)":
                    return " Enlisted Military";
                case "Legislator":
                    return "003 Legislator";
                case "Mayor/City Manager":
                    return "999 Other";
                case "Meter Reader":
                    return "553 Meter Reader";
                case "Officer-Commissioned":
                    return " Officer- Commision";
                case "NCO (E5-9)":
                    return "999 Other";
                case "Officer-Warrant":
                    return " Officer-warrant";
                case "Park Ranger":
                    return "612 Park Ranger";
                case "Planner":
                    return "560 Planner";
                case "Postmaster":
                    return "040 Postmaster";
                case "Regulator":
                    return "999 Other";
                case "US Postal Worker":
                    return "040 Postmaster";

                case "Engineer-Hardware":
                    return "140 Engineer-hardware";
                case "Engineer-Software":
                    return "102 Engineer-software";
                case "Engineer-Systems":
                    return "143 Engineer";
                case "Manager-Systems":
                    return "011 Mngr. - Systems";
                case "Network Administrator":
                    return "110 Network Admin.";
                case "Programmer":
                    return "101 Programmer";
                case "Project Coordinator":
                    return "999 Other";
                case "Support Technician":
                    return "104 Support Technician";
                case "Systems Security":
                    return "999 Other";
                case "Technical Writer":
                    return "999 Other";
                case "Web Developer":
                    return "101 Programmer";

                case "Actuarial Clerk":
                    return "586 Clerk";
                case "Agent/Broker":
                    return "481 Agent / Broker";
                case "Claims Adjuster":
                    return "054 Claim Rep/Adjuster";
                case "Product Manager":
                    return "005 Marketing Mngr.";
                case "Sales Representative":
                    return "485 Sales - Mfg. Rep";
                case "Airport Security Officer":
                    return "904 Airport Operations";
                case "Animal Control Officer":
                    return "390 Animal Control";
                case "Bailiff":
                    return "380 Bailiff";
                case "Corrections Officer":
                    return "380 Correction Officer";
                case "Court Clerk/Reporter":
                    return "586 Clerk";
                case "Deputy Sheriff":
                    return "385 Deputy Sheriff";
                case "Dispatcher":
                    return "522 Dispatcher";
                case "Examiner":
                    return "375 Examiner";
                case "Federal Agent/Marshall":
                    return "999 Other";
                case "Fire Chief":
                    return "372 Fire Chief";
                case "Fire Fighter/Supervisor":
                    return "374 Firefighter";
                case "Gaming Officer/Investigator":
                    return "390 Gaming Officer";
                case "Highway Patrol Officer":
                    return "385 Highway Patrol";
                case "Judge/Hearing Officer":
                    return "211 Judge";
                case "Legal Assistant/Secretary":
                    return "999 Other";
                case "Paralegal/Law Clerk":
                    return "214 Paralegal";
                case "Police Chief":
                    return "371 Police Chief";
                case "Police Detective/Investigator":
                    return "385 Police Detective";
                case "Police Officer/Supervisor":
                    return "385 Police Officer";
                case "Private Investigator/Detective":
                    return "391 Prvt. Investigator";
                case "Process Server":
                    return "999 Other";
                case "Security Guard":
                    return "392 Security Guard";
                case "Sheriff":
                    return "385 Sheriff";
                case "Building Maintenance Engineer":
                    return "422 Maintenance";
                case "Custodian/Janitor":
                    return "422 Custodian/Janitor";
                case "Electrician":
                    return "141 Electrician";
                case "Field Service Technician":
                    return "196 Technician";
                case "Heat/Air Conditioner Repairman":
                    return "731 HVAC Repair";
                case "Housekeeper/Maid":
                    return "423 Housekeeper / Maid";
                case "Landscape/Grounds Maintenance":
                    return "425 Landscaping";
                case "Maintenance Mechanic":
                    return "422 Maintenance";
                case "Mechanic":
                    return "999 Other";
                case "Factory Worker":
                    return "999 Other";
                case "Furniture Finisher":
                    return "999 Other";
                case "Jeweler":
                    return "999 Other";
                case "Machine Operator":
                    return "999 Other";
                case "Packer":
                    return "999 Other";
                case "Plant Manager":
                    return "401 Manager";
                case "Printer/Bookbinder":
                    return "999 Other";
                case "Quality Control":
                    return "999 Other";
                case "Refining Operator":
                    return "999 Other";
                case "Shoemaker":
                    return "999 Other";
                case "Tailor/Custom Sewer":
                    return "999 Other";
                case "Textile Worker":
                    return "999 Other";
                case "Upholsterer":
                    return "999 Other";
                case "Assistant - Medic/Dent/Vet":
                    return "999 Other";
                case "Clergy":
                    return "204 Clergy";
                case "Client Care Worker":
                    return "461 Caregiver";
                case "Dental Hygienist":
                    return "331 Dental Hygienist";
                case "Dentist":
                    return "301 Dentist";
                case "Doctor":
                    return "306 Doctor";
                case "Hospice Volunteer":
                    return "361 Hospice Volunteers";
                case "Mortician":
                    return "999 Other";
                case "Nurse - C.N.A.":
                    return "365 Nurse-CNA";
                case "Nurse - LPN":
                    return "350 Nurse-LN";
                case "Nurse - RN":
                    return "313 Nurse-RN";
                case "Nurse Practitioner":
                    return "999 Other";
                case "Optometrist":
                    return "352 Optometrist";
                case "Paramedic/E.M.Technician":
                    return "999 Other";
                case "Pharmacist":
                    return "999 Other";
                case "Social Worker":
                    return "201 Social Worker";
                case "Support Services":
                    return "999 Other";
                case "Veterinarian":
                    return "325 Veterinarian";
                case "Therapist":
                    return "324 Therapist";
                case "Caregiver":
                    return "461 Caregiver";
                case "Dry Cleaner/Laundry":
                    return "830 Dry Cleaner";
                case "Hair Stylist/Barber":
                    return "451 Hair Stylist";
                case "Housekeeper":
                    return "450 Housekeeper";
                case "Manicurist":
                    return "452 Manicurist";
                case "Masseuse":
                    return "452 Masseuse";
                case "Nanny":
                    return "460 Nanny / Child Care";
                case "Pet Services":
                    return "999 Other";
                case "Baker":
                    return "780 Baker";
                case "Bartender":
                    return "404 Bartender";
                case "Bellhop":
                    return "453 Bellhop";
                case "Bus Person":
                    return "413 Bus Person";
                case "Caterer":
                    return "999 Other";
                case "Chef":
                    return "400 Chef";
                case "Concessionaire":
                    return "999 Other";
                case "Concierge":
                    return "453 Concierge";
                case "Cook/Worker-Fast Food":
                    return "405 Cook-fast food";
                case "Cook - Restaurant/Cafeteria":
                    return "402 Cook-restaurant";
                case "Delivery Person":
                    return "999 Other";
                case "Desk Clerk":
                    return "530 Desk Clerk";
                case "Dishwasher":
                    return "414 Dishwasher";
                case "Food Production/Packing":
                    return "403 Food Production";
                case "Host/Maitre d'":
                    return "415 Host / Maitre d'";
                case "Manager":
                    return "401 Manager";
                case "Valet":
                    return "999 Other";
                case "Waiter/Waitress":
                    return "411 Waiter / Waitress";
                case "Wine Steward":
                    return "999 Other";
                case "Activity/Recreational Assistant":
                    return "272 Activity Assistant";
                case "Agent":
                    return "481 Agent / Broker";
                case "Athlete":
                    return "272 Athlete";
                case "Camp Counselor/Lead":
                    return "272 Camp Counselor";
                case "Coach":
                    return "272 Coach";
                case "Director, Program":
                    return "999 Other";
                case "Event Manager/Promoter":
                    return "999 Other";
                case "Life Guard":
                    return "395 Lifeguard";
                case "Manager - Fitness Club":
                    return "401 Manager";
                case "Sales-Ticket/Membership":
                    return "442 Ticket Sales/Usher";
                case "Sports Broadcaster/Journalist":
                    return "280 Sports Media";
                case "Trainer/Instructor":
                    return "272 Trainer/Instructor";
                case "Umpire/Referee":
                    return "272 Umpire / Referee";

                case "Air Traffic Control":
                    return "904 Air Traffic Control";
                case "Airport Operations Crew":
                    return "904 Airport Operations";
                case "Bellhop/Porter":
                    return "453 Bellhop / Porter";
                case "Crane Loader/Operator":
                    return "632 Crane Operator";
                case "Driver - Bus/Streetcar":
                    return "912 Driver-bus";
                case "Driver-Taxi/Limo":
                    return "914 Driver-limo";
                case "Driver-Truck/Delivery":
                    return "999 Other";
                case "Flight Attendant":
                    return "999 Other";
                case "Forklift Operator":
                    return "999 Other";
                case "Laborer":
                    return "822 Laborer / Worker";
                case "Longshoreman":
                    return "999 Other";
                case "Mate/Sailor":
                    return "999 Other";
                case "Manager - Warehouse/District":
                    return "401 Manager";
                case "Parking Lot Attend":
                    return "935 Parking Lot Attend.";
                case "Pilot/Captain/Engineer":
                    return "999 Other";
                case "Railroad Worker":
                    return "923 Railroad worker";
                case "Shipping/Receiving Clerk":
                    return "999 Other";
                case "Subway/Light Rail Operator":
                    return "999 Other";
                case "Ticket Agent":
                    return "541 Ticket Agent";
                case "Transportation Specialist":
                    return "999 Other";
                // Null, empty and unlisted occupations return "999 Other", so this method, like
                // GetIndustry, never yields an empty string.
                default:
                    return "999 Other";
            }
        }
        /// <summary>
        /// Maps the rental choice to a rental label, but only while the vehicle carries some
        /// physical damage coverage. comp and coll are compared only with the text "No Coverage",
        /// which both the raw answers and the outputs of GetComprehensive and GetCollision use.
        /// Example: comp "No Coverage", coll "500", Submitted "40/1200" returns "40 / 1,200"; with
        /// both set to "No Coverage" the result is "No Coverage" whatever was submitted.
        /// </summary>
        private string GetRental(string Submitted, string comp, string coll)
        {
            // The guard passes when either value is anything other than the exact text "No
            // Coverage", including null or an empty string, so an unanswered comprehensive or
            // collision field still lets the rental choice through.
            if (comp != "No Coverage" || coll != "No Coverage")
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "No Coverage";
                    // The lowest band is raised to the next one: "20/600" and "30/900" both return
                    // "30 / 900". Results use spaced slashes and thousands separators.
                    case "20/600":
                    case "30/900":
                        return "30 / 900";
                    case "40/1200":
                        return "40 / 1,200";
                    case "50/1500":
                        return "50 / 1,500";
                    // Unrecognised rental answers are treated as no coverage rather than returning
                    // an empty string.
                    default:
                        return "No Coverage";
                }
            }
            // Reached only when comp and coll are both exactly "No Coverage".
            return "No Coverage";
        }
        /// <summary>
        /// Turns a towing amount into a towing label. Every listed amount, from "25" to
        /// "Unlimited", gives the same "All Reasonable Costs", so the target keeps only whether
        /// towing is present, not its limit. Unlike most neighbouring coverage helpers, it is
        /// public and static.
        /// </summary>
        public static string GetTowing(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    return "No Coverage";
                case "25":
                case "50":
                case "75":
                case "100":
                case "200":
                case "Unlimited":
                    return "All Reasonable Costs";
                // Unlisted values, null included, return an empty string rather than "No
                // Coverage", so callers must treat empty as unmapped.
                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps a collision deductible to the target deductible label. Amounts under 100 are raised
        /// to "100", amounts of 1000 and above gain a thousands separator, and anything
        /// unrecognised, null included, falls back to "1,000" rather than an empty string. Example:
        /// "50" returns "100", "2500" returns "2,500", and "750" returns "1,000".
        /// </summary>
        private string GetCollision(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    return "No Coverage";
                case "0":
                case "50":
                case "100":
                    return "100";
                case "200":
                    return "200";
                case "250":
                    return "250";
                case "500":
                    return "500";
                case "1000":
                    return "1,000";
                case "2500":
                    return "2,500";
                case "5000":
                    return "5,000";
                default:
                    return "1,000";
            }
        }
        /// <summary>
        /// Maps a comprehensive deductible. Unlike GetCollision, it keeps "0" and "50" as given and
        /// has no 2500 or 5000 cases, so those answers fall to the default "1,000". Example: "5000"
        /// returns "1,000" here, whereas GetCollision("5000") returns "5,000".
        /// </summary>
        public string GetComprehensive(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    return "No Coverage";
                case "0":
                    return "0";
                case "50":
                    return "50";
                case "100":
                    return "100";
                case "200":
                    return "200";
                case "250":
                    return "250";
                case "500":
                    return "500";
                // Only this case and the default add a thousands separator; every smaller amount
                // comes back as the same digits it came in with.
                case "1000":
                    return "1,000";
                default:
                    return "1,000";
            }
        }
        /// <summary>
        /// Maps a medical payments limit. The no-coverage answer here is "None", not "No Coverage";
        /// an input of "No Coverage" is unlisted and returns an empty string. Each amount is moved
        /// to a target band, and every amount from 10000 up is capped at "10,000". Example: "500"
        /// returns "1,000", "2500" returns "5,000", and "100000" returns "10,000".
        /// </summary>
        private string GetMedicalPayment(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "No Coverage";
                case "500":
                case "1000":
                    return "1,000";
                case "2000":
                    return "2,000";
                case "2500":
                case "5000":
                    return "5,000";
                case "10000":
                case "15000":
                case "25000":
                case "50000":
                case "100000":
                    return "10,000";
                // Unlisted input, null included, returns an empty string.
                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps a PIP deductible. The " + Rel" variants collapse onto the same label as their plain
        /// amount, so that suffix is not carried through, and "0" is raised to "250". Example: "500
        /// + Rel" returns "500".
        /// </summary>
        private string GetPIPDeductible(string Submitted)
        {
            switch (Submitted)
            {
                // "No Coverage" returns an empty string, the same as the default, so this method
                // has no distinct no-coverage label.
                case "No Coverage":
                    return "";
                case "0":
                case "250":
                case "250 + Rel":
                    return "250";
                case "500":
                case "500 + Rel":
                    return "500";
                case "1000":
                case "1000 + Rel":
                    return "1,000";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps an uninsured motorist limit to a split-limit label. Split limits below 50/100 are
        /// raised to "50,000 / 100,000", except when autoPolicy.GarageState is exactly "AL", where
        /// they become "25,000 / 50,000". Combined single limits are re-expressed as equal split
        /// pairs, with "50 CSL" raised to the 100,000 pair. Example: "15/30" returns "25,000 /
        /// 50,000" in "AL" and "50,000 / 100,000" elsewhere; "300 CSL" returns "300,000 / 300,000".
        /// </summary>
        private string GetUninsuredMotorist(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    return "No Coverage";
                case "10/20":
                case "15/30":
                case "25/50":
                    // GarageState is read from the instance's autoPolicy at call time, so it must
                    // be set first. The comparison is exact and case-sensitive, so "al" takes the
                    // non-AL branch.
                    if (autoPolicy.GarageState == "AL") return "25,000 / 50,000";
                    return "50,000 / 100,000";
                case "50/100":
                    return "50,000 / 100,000";
                case "100/300":
                    return "100,000 / 300,000";
                case "250/500":
                    return "250,000 / 500,000";
                case "500/500":
                    return "500,000 / 500,000";
                case "50 CSL":
                    return "100,000 / 100,000";
                case "100 CSL":
                    return "100,000 / 100,000";
                case "300 CSL":
                    return "300,000 / 300,000";
                case "500 CSL":
                    return "500,000 / 500,000";
                // Unlisted input, null included, returns an empty string.
                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps a property damage limit. "State Minimum" is handled like "10000", returning
        /// "25,000" when GarageState is "AL" and "10,000" otherwise. "15000" is raised to "25,000",
        /// larger listed amounts only gain thousands separators, and anything unlisted returns an
        /// empty string. Example: "State Minimum" in a non-AL state returns "10,000".
        /// </summary>
        private string GetPropertyDamage(string Submitted)
        {
            switch (Submitted)
            {
                case "State Minimum":
                case "10000":
                    if (autoPolicy.GarageState == "AL") return "25,000";
                    return "10,000";
                case "15000":
                case "25000":
                    return "25,000";
                case "50000":
                    return "50,000";
                case "100000":
                    return "100,000";
                case "250000":
                    return "250,000";
                case "500000":
                    return "500,000";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps a bodily injury limit. The split-limit handling matches GetUninsuredMotorist, but
        /// combined single limits keep their CSL form here, so "300 CSL" gives "300,000 CSL" rather
        /// than a split pair. The "No Coverage" answer still yields a limit in some garage states.
        /// </summary>
        private string GetBodilyInjury(string Submitted)
        {
            switch (Submitted)
            {
                // FL is tested before AL; any other state gets the "N/A - (Split Limits)" text
                // instead of a dollar amount. Example: GarageState "FL" gives "10,000 / 20,000",
                // and "AL" gives "25,000 / 50,000".
                case "No Coverage":
                    if (autoPolicy.GarageState == "FL") return "10,000 / 20,000";
                    if (autoPolicy.GarageState == "AL") return "25,000 / 50,000";
                    return "N/A - (Split Limits)";
                case "10/20":
                case "15/30":
                case "25/50":
                    if (autoPolicy.GarageState == "AL") return "25,000 / 50,000";
                    return "50,000 / 100,000";
                case "50/100":
                    return "50,000 / 100,000";
                case "100/300":
                    return "100,000 / 300,000";
                case "250/500":
                    return "250,000 / 500,000";
                case "500/500":
                    return "500,000 / 500,000";
                // "50 CSL" is raised to the same "100,000 CSL" label as "100 CSL".
                case "50 CSL":
                case "100 CSL":
                    return "100,000 CSL";
                case "300 CSL":
                    return "300,000 CSL";
                case "500 CSL":
                    return "500,000 CSL";
                // Unlisted input, null included, returns an empty string.
                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps the vehicle use answer without distance. Commuting to work or school and any
        /// unrecognised or null answer all return "Commute to Work/School". The two-argument
        /// overload returns different, distance-banded labels, so the two results are not
        /// interchangeable.
        /// </summary>
        public string GetUseType(string Submitted)
        {
            switch (Submitted)
            {
                case "Business":
                    return "Business";
                case "Farming":
                    return "Farm";
                case "Pleasure":
                    return "Pleasure";
                case "To Work":
                case "To School":
                    return "Commute to Work/School";
                default:
                    return "Commute to Work/School";
            }
        }
        /// <summary>
        /// Maps vehicle use together with the one-way commute distance, returning labels that carry
        /// a mileage band. Only the work and school answers look at the distance.
        /// </summary>
        public string GetUseType(string Submitted, string milesOneWay)
        {
            // The conversion runs before the switch for every answer, even those that ignore the
            // distance. What it gives for blank or non-numeric text is decided by
            // CF.ConvertStringToInteger.
            int miles = CF.ConvertStringToInteger(milesOneWay);
            switch (Submitted)
            {
                case "Business":
                    return "Business";
                case "Farming":
                    return "Farm";
                case "Pleasure":
                    // Pleasure use takes the label that also covers commutes of 0 to 3 miles.
                    return "Pleasure (includes commute 0-3 mi)";
                case "To Work":
                case "To School":
                    // Both bounds are inclusive: up to 3 miles returns the pleasure label, 4 to 14
                    // the short commute band, and 15 or more the long band. Example: "To Work"
                    // with "14" returns "Commute to Work/School (4-14 mi)", and with "15" returns
                    // "Commute to Work/School (15+ mi)". Zero or negative values also land in the
                    // pleasure band.
                    if (miles <= 3) return "Pleasure (includes commute 0-3 mi)";
                    if (miles <= 14) return "Commute to Work/School (4-14 mi)";
                    return "Commute to Work/School (15+ mi)";
                // Unrecognised use answers get the 4-14 mile label without consulting the
                // distance.
                default:
                    return "Commute to Work/School (4-14 mi)";
            }
        }
        /// <summary>
        /// Maps a driver's relationship answer to the target relationship label. The "Insured"
        /// answer returns "Other", parents and relatives merge into "Resident Relative", and a
        /// domestic partner becomes "Unrelated Named Insured". No input gives an empty string;
        /// unlisted and null answers return "Other".
        /// </summary>
        private string GetRelationship(string Submitted)
        {
            switch (Submitted)
            {
                case "Insured":
                    return "Other";
                case "Spouse":
                    return "Spouse";
                case "Child":
                    return "Child";
                case "Parent":
                    return "Resident Relative";
                case "Relative":
                    return "Resident Relative";
                case "Domestic Partner":
                    return "Unrelated Named Insured";
                case "Employee":
                case "Other":
                    return "Other";
                default:
                    return "Other";
            }
        }
        /// <summary>
        /// Classifies airbag text by searching for words rather than matching whole values, so any
        /// phrasing works as long as it contains "passenger" or "driver" in any letter case. Blank
        /// or null input means no airbags and returns "None".
        /// </summary>
        public string GetAirbag(string Submitted)
        {
            // The passenger test runs first, so text naming both seats, such as "Driver and
            // Passenger Front", returns "Driver and Passenger", while "Driver Side Only" returns
            // "Driver Only". Text containing neither word, such as "Side Curtain", returns an
            // empty string, which differs from the "None" given for blank input.
            if (string.IsNullOrWhiteSpace(Submitted)) return "None";
            else if (Submitted.ToUpper().Contains("PASSENGER")) return "Driver and Passenger";
            else if (Submitted.ToUpper().Contains("DRIVER")) return "Driver Only";
            else return "";
        }
        /// <summary>
        /// Sorts anti-theft equipment into two categories. Active devices and alarms go to
        /// "Category 1"; passive devices, recovery systems, combined systems and VIN etching go to
        /// "Category 2". "None" passes through unchanged.
        /// </summary>
        public string GetAntiTheft(string antitheft)
        {

            switch (antitheft)
            {
                case "None":
                    return "None";
                case "Active":
                case "Alarm Only":
                    return "Category 1";
                case "Passive":
                case "Vehicle Recovery System":
                case "Both Active and Passive":
                case "VIN# Etching":
                    return "Category 2";
                // Unlisted values, null included, return an empty string, not "None", so callers
                // can tell an unmapped device from a vehicle without one.
                default:
                    return "";

            }

        }
        #endregion // Helper Methods
    }
}
