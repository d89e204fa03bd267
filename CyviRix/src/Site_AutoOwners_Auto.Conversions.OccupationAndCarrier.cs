/*
 * Converts two kinds of free-standing input, a person's occupation and their prior auto insurer,
 * from one fixed vocabulary of labels into another. Each method is a plain string lookup built
 * from switch statements: an exact match returns its paired label, and anything unmatched,
 * including null, falls through to a default. Many distinct occupations collapse into the same
 * output label, and a large share map to "Other", so the conversion cannot be reversed. The two
 * methods share no state with each other, need no particular call order and write nothing back to
 * the class.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using System.Windows.Forms;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_AutoOwners_Auto : WebSiteAutoCarrier, IDisposable
    {
        /// <summary>
        /// Returns the output label for an occupation string; it never returns null, because
        /// unmatched input reaches the default branch and comes back as "Other". The comments
        /// marking groups inside the switch only organise the source; they have no effect on
        /// matching.
        /// </summary>
        private string GetOccupation(string occupation)
        {
            // A C# switch on a string compares ordinally and case-sensitively, so only exact text
            // matches. For example, "Teacher, K-12" returns "Teacher-Other" but "teacher, k-12"
            // reaches the default and returns "Other". A null occupation matches no case label and
            // also ends at the default. Because the compiler rejects duplicate case labels, each
            // input label can appear only once in this switch.
            switch (occupation)
            {
                // The input "Homemaker/House person" and the later input "Housekeeper" both
                // produce "Housekeeper", so these two inputs give the same result.
                case "Homemaker/House person":
                    return "Housekeeper";
                case "Retired":
                    return "Retired";
                // Stacked case labels with no statements between them share one return, so
                // "Disabled" and "Unemployed" both yield "Other".
                case "Disabled":
                case "Unemployed":
                    return "Other";
                case "High school":
                    return "High School";
                case "Undergraduate":
                    return "Undergraduate";
                case "Graduate Student":
                    return "Graduate Student";
                // This explicit "Other" case gives the same result as the default branch. Removing
                // it would not change the output.
                case "Other":
                    return "Other";
                //OCCUPATION GROUP 2 - MINIMUM HAZARD
                case "Agriculture Inspector/Grader":
                    return "Ag Inspector";
                case "Arborist":
                    return "Other";
                case "Clerk":
                    return "Clerk";
                case "Equipment Operator":
                    return "Equipment Operator";
                // Owners and workers are merged: both ranch labels return the single combined
                // label "Farm Owner/Worker".
                case "Farm/Ranch Owner":
                case "Farm/Ranch Worker":
                    return "Farm Owner/Worker";
                case "Fisherman":
                    return "Fisherman";
                case "Florist":
                    return "Other";
                // Input and output differ only in spacing around the slash. "Laborer/Worker"
                // returns "Laborer / Worker", and the bare "Laborer" input further down returns
                // the same label.
                case "Laborer/Worker":
                    return "Laborer / Worker";
                // Two input spellings share one output here. "Landscaper/Nursery Worker" and
                // "Landscaper" both give "Landscaping", as does "Landscape/Grounds Maintenance"
                // later in the switch.
                case "Landscaper/Nursery Worker":
                case "Landscaper":
                    return "Landscaping";
                case "Logger":
                    return "Logger";
                case "Mill worker":
                    return "Millworker";
                case "Ranger":
                    return "Ranger";
                // "Supervisor" is also the target of "Foreman/Supervisor" in the construction
                // group, so a supervisor from either group produces the same label.
                case "Supervisor":
                    return "Supervisor";
                case "Timber Grader/Scale":
                    return "Other";
                //ARTS / COMMUN / ENTERTAIN / MEDIA
                case "Actor":
                    return "Actor";
                // Several outputs are abbreviated forms of their inputs, such as "Admin.
                // Assistant" here and "Mngr.-" prefixes later. Callers receive the abbreviated
                // text exactly as written.
                case "Administrative Assistant":
                    return "Admin. Assistant";
                case "Announcer/Broadcaster":
                    return "Broadcaster";
                case "Artist/Animator":
                    return "Artist";
                case "Author/Writer":
                    return "Author/Writer";
                case "Choreography/Dancer":
                    return "Other";
                case "Composer/Director":
                    return "Composer/Director";
                case "Curator":
                    return "Other";
                case "Designer":
                    return "Designor";
                case "Editor":
                    return "Editor";
                case "Journalist/Reporter":
                    return "Journalist/Reporter";
                case "Musician/Singer":
                    return "Other";
                case "Printer":
                    return "Other";
                case "Producer":
                    return "Producer";
                case "Production Crew":
                    return "Production Crew";
                case "Projectionist":
                    return "Other";
                // The combined input "Receptionist/Secretary" narrows to the single label
                // "Receptionist". No other input in the switch produces that label.
                case "Receptionist/Secretary":
                    return "Receptionist";
                // "Ticket Sales/Usher" is returned unchanged here, and the sports-group input
                // "Sales-Ticket/Membership" returns the same label.
                case "Ticket Sales/Usher":
                    return "Ticket Sales/Usher";
                //BUSINESS / FINANCE 
                case "Accountant/Auditor":
                    return "Accountant/Auditor";
                case "Analyst/Broker":
                    return "Analyst Broker";
                case "Bookkeeper":
                    return "Bookkeeper";
                case "Branch Manager":
                    return "Branch Manager";
                case "Collections":
                    return "Collections";
                case "Consultant":
                    return "Consultant";
                case "Controller":
                    return "Other";
                case "CSR/Teller":
                    return "CSR / Teller";
                // A combined input maps to a plural output here: "Director/Administrator" returns
                // "Administrators".
                case "Director/Administrator":
                    return "Administrators";
                case "Executive":
                    return "Executive";
                case "Financial Advisor":
                    return "Financial Advisor";
                case "Investment Banker":
                    return "Investment Banker";
                case "Investor":
                    return "Investor";
                case "Loan/Escrow Processor":
                    return "Loan Processor";
                // The "Manager-..." inputs in this group each get their own "Mngr.-..." label,
                // except "Manager-Portfolio/Production", which falls back to "Other".
                case "Manager-Credit/Loan":
                    return "Mngr.-Credit/Loan";
                case "Manager-Portfolio/Production":
                    return "Other";
                case "Manager-Property":
                    return "Mngr.-Property";
                case "Realtor":
                    return "Realtor";
                case "Sales Agent/Representative":
                    return "Other";
                case "Trader, Financial Instruments":
                    return "Other";
                case "Underwriter":
                    return "Underwriter";
                //Commercial/Retail
                case "Account Executive":
                    return "Account Executive";
                case "Buyer":
                    return "Other";
                case "Clerk-Office":
                    return "Clerk-Office";
                case "Customer Service Representative":
                    return "Cust. Service Rep.";
                case "H.R. Representative":
                    return "Other";
                // The manager variants in this group do not share a pattern. Department/Store maps
                // to a retail-sales label, while District, General Operations and Office all
                // return "Other".
                case "Manager - Department/Store":
                    return "Mngr.-Retail Sales";
                case "Manager - District":
                    return "Other";
                case "Manager - Finance":
                    return "Mngr.-Finance";
                case "Manager - General Operations":
                    return "Other";
                case "Manager - H.R./Public Relations":
                    return "Mngr.-H.R./P.R.";
                case "Manager - Marketing/Sales":
                    return "Marketing Mngr.";
                case "Manager/Supervisor - Office":
                    return "Other";
                // "Marketing Researcher" returns the same label as "Manager - Marketing/Sales", so
                // the two inputs become identical in the output.
                case "Marketing Researcher":
                    return "Marketing Mngr.";
                case "Messenger/Courier":
                    return "Other";
                case "Sales-Counter/Rental":
                    return "Sales-Counter";
                case "Sales-Home Based":
                    return "Other";
                // "Sales-Mfg. Rep" is also what the insurance-group input "Sales Representative"
                // returns, so these two inputs converge.
                case "Sales-Manufacture Rep":
                    return "Sales-Mfg. Rep";
                case "Sales-Retail/Wholesale":
                    return "Sales - Retail";
                case "Sales-Route/Vendor":
                    return "Other";
                //Construction / Installation
                case "Boiler Operator/Maker":
                    return "Boiler Operator";
                case "Bricklayer/Mason":
                    return "Bricklayer / Mason";
                case "Carpenter":
                    return "Carpenter";
                case "Carpet Installer":
                    return "Carpet Installer";
                case "Concrete Worker":
                    return "Concrete Worker";
                // A long input is shortened to the compact label "Construction-P.M.".
                case "Construction - Project Manager":
                    return "Construction-P.M.";
                case "Contractor":
                    return "Other";
                case "Crane Operator":
                    return "Crane Operator";
                // The input spells "Linesman" and the output spells "Lineman"; the returned text
                // is exactly as written. A separate "Electrician" input in the management group
                // returns the plain "Electrician".
                case "Electrician/Linesman":
                    return "Electrician-Lineman";
                case "Elevator Technician/Installer":
                    return "Other";
                case "Floor Layer/Finisher":
                    return "Other";
                // A foreman merges with the general "Supervisor" label returned earlier in the
                // switch.
                case "Foreman/Supervisor":
                    return "Supervisor";
                case "Handyman":
                    return "Handyman";
                // Both this input and "Heat/Air Conditioner Repairman" in the management group
                // return "HVAC Technician".
                case "Heat/Air Technician":
                    return "HVAC Technician";
                case "Inspector":
                    return "Inspector";
                case "Metalworker":
                    return "Metalworker";
                case "Miner":
                    return "Miner";
                case "Oil/Gas Driller/Rig Operator":
                    return "Other";
                case "Painter":
                    return "Painter";
                case "Plaster/Drywall/Stucco":
                    return "Plaster/Drywall";
                case "Plumber":
                    return "Plumber";
                case "Roofer":
                    return "Roofer";
                //EDUCATION 
                case "Audio-Visual Tech.":
                    return "Other";
                case "Child/Daycare Worker":
                    return "Other";
                case "Counselor":
                    return "Counselor";
                case "Graduate Teaching Assistant":
                    return "Other";
                case "Instructor-Vocation":
                    return "Other";
                case "Librarian/Curator":
                    return "Librarian/Curator";
                case "Professor, College":
                    return "Other";
                case "Superintendent":
                    return "Superintendent";
                // College and K-12 teachers both return "Teacher-Other". "Professor, College", by
                // contrast, returns "Other".
                case "Teacher, College":
                    return "Teacher-Other";
                case "Teacher, K-12":
                    return "Teacher-Other";
                case "Teaching Assistant/Aide":
                    return "Teaching Assistant";
                case "Tutor":
                    return "Other";
                //ENGINEERING / ARCHITECTURE (Includes Engineers)
                case "Actuary":
                    return "Actuary";
                case "Analyst":
                    return "Analyst";
                case "Architect":
                    return "Architect";
                case "Clinical Data Coordinator":
                    return "Other";
                case "Drafter":
                    return "Drafter";
                case "Engineer":
                    return "Engineer";
                // Project and R&D managers share the generic "Manager" label, the same one
                // returned for "Manager" and "Manager - Fitness Club" further down.
                case "Manager-Project":
                    return "Manager";
                case "Manager-R&D":
                    return "Manager";
                case "Mathematician":
                    return "Other";
                // Stacked labels let "Research Program Director" and "Researcher" share the single
                // return "Researcher".
                case "Research Program Director":
                case "Researcher":
                    return "Researcher";
                case "Scientist":
                    return "Scientist";
                case "Sociologist":
                    return "Other";
                case "Surveyor/Mapmaker":
                    return "Surveyor/Mapmaker";
                case "Technician":
                    return "Technician";
                //GOVERNMENT 
                case "Attorney":
                    return "Attorney";
                case "Chief Executive":
                    return "Other";
                case "Commissioner":
                    return "Other";
                case "Council member":
                    return "Other";
                // Only the E1-4 enlisted rank maps to "Military-Other". The NCO, commissioned and
                // warrant officer inputs below all return "Other".
                case "Enlisted Military Personnel (E1-4)":
                    return "Military-Other";
                case "Legislator":
                    return "Legislator";
                case "Mayor/City Manager":
                    return "Other";
                case "Meter Reader":
                    return "Meter Reader";
                case "Officer-Commissioned":
                    return "Other";
                case "NCO (E5-9)":
                    return "Other";
                case "Officer-Warrant":
                    return "Other";
                case "Park Ranger":
                    return "Park Ranger";
                case "Planner":
                    return "Planner";
                case "Postmaster":
                    return "Postmaster";
                case "Regulator":
                    return "Other";
                case "US Postal Worker":
                    return "Other";
                //INFORMATION TECHNOLOGY
                case "Engineer-Hardware":
                    return "Engineer-Hardware";
                case "Engineer-Software":
                    return "Engineer-Software";
                // "Engineer-Systems" drops its suffix and returns the plain "Engineer", while the
                // hardware and software engineer inputs keep theirs.
                case "Engineer-Systems":
                    return "Engineer";
                case "Manager-Systems":
                    return "Mngr. Systems";
                case "Network Administrator":
                    return "Network Admin.";
                case "Programmer":
                    return "Programmer";
                case "Project Coordinator":
                    return "Other";
                case "Support Technician":
                    return "Support Technician";
                case "Systems Security":
                    return "Other";
                case "Technical Writer":
                    return "Other";
                case "Web Developer":
                    return "Other";
                //INSURANCE
                case "Actuarial Clerk":
                    return "Actuary";
                // "Agent / Broker" is returned both for this insurance input and for the
                // sports-group input "Agent".
                case "Agent/Broker":
                    return "Agent / Broker";
                case "Claims Adjuster":
                    return "Claim Rep/Adjuster";
                case "Product Manager":
                    return "Other";
                case "Sales Representative":
                    return "Sales-Mfg. Rep";
                //LAW AND PUBLIC SAFETY 
                case "Airport Security Officer":
                    return "Security Guard";
                case "Animal Control Officer":
                    return "Animal Control";
                case "Bailiff":
                    return "Bailiff";
                case "Corrections Officer":
                    return "Correction Officer";
                // The court clerk/reporter input narrows to the same "Clerk" label returned for
                // the plain "Clerk" input in the earlier group.
                case "Court Clerk/Reporter":
                    return "Clerk";
                case "Deputy Sheriff":
                    return "Deputy Sheriff";
                case "Dispatcher":
                    return "Dispatcher";
                case "Examiner":
                    return "Examiner";
                case "Federal Agent/Marshall":
                    return "Other";
                case "Fire Chief":
                    return "Fire Chief";
                case "Fire Fighter/Supervisor":
                    return "Firefighter";
                case "Gaming Officer/Investigator":
                    return "Gaming Officer";
                case "Highway Patrol Officer":
                    return "Highway Patrol";
                case "Judge/Hearing Officer":
                    return "Judge";
                case "Legal Assistant/Secretary":
                    return "Other";
                case "Paralegal/Law Clerk":
                    return "Paralegal";
                case "Police Chief":
                    return "Police Chief";
                case "Police Detective/Investigator":
                    return "Police Detective";
                case "Police Officer/Supervisor":
                    return "Police Officer";
                case "Private Investigator/Detective":
                    return "Prvt. Investigator";
                case "Process Server":
                    return "Other";
                case "Security Guard":
                    return "Security Guard";
                case "Sheriff":
                    return "Sheriff";
                //MANAGEMENT
                case "Building Maintenance Engineer":
                    return "Maintenance";
                case "Custodian/Janitor":
                    return "Custodian/Janitor";
                case "Electrician":
                    return "Electrician";
                case "Field Service Technician":
                    return "Other";
                case "Heat/Air Conditioner Repairman":
                    return "HVAC Technician";
                case "Housekeeper/Maid":
                    return "Housekeeper / Maid";
                case "Landscape/Grounds Maintenance":
                    return "Landscaping";
                case "Maintenance Mechanic":
                    return "Maintenance";
                case "Mechanic":
                    return "Other";
                //MANUFACTURING
                case "Factory Worker":
                    return "Other";
                case "Furniture Finisher":
                    return "Other";
                case "Jeweler":
                    return "Other";
                case "Machine Operator":
                    return "Other";
                case "Packer":
                    return "Other";
                case "Plant Manager":
                    return "Other";
                case "Printer/Bookbinder":
                    return "Other";
                case "Quality Control":
                    return "Other";
                case "Refining Operator":
                    return "Other";
                case "Shoemaker":
                    return "Other";
                case "Tailor/Custom Sewer":
                    return "Other";
                case "Textile Worker":
                    return "Other";
                case "Upholsterer":
                    return "Other";
                //MEDICAL 
                case "Assistant - Medic/Dent/Vet":
                    return "Other";
                case "Clergy":
                    return "Clergy";
                case "Client Care Worker":
                    return "Other";
                case "Dental Hygienist":
                    return "Dental Hygienist";
                case "Dentist":
                    return "Dentist";
                case "Doctor":
                    return "Doctor ";
                case "Hospice Volunteer":
                    return "Hospice Volunteers";
                case "Mortician":
                    return "Other";
                // The nursing inputs are matched on their exact spacing around the hyphen, for
                // example "Nurse - RN"; the outputs drop those spaces, giving "Nurse-RN".
                case "Nurse - C.N.A.":
                    return "Nurse-CNA";
                case "Nurse - LPN":
                    return "Nurse-LN";
                case "Nurse - RN":
                    return "Nurse-RN";
                case "Nurse Practitioner":
                    return "Other";
                case "Optometrist":
                    return "Optometrist";
                case "Paramedic/E.M.Technician":
                    return "Other";
                case "Pharmacist":
                    return "Other";
                case "Social Worker":
                    return "Social Worker";
                case "Support Services":
                    return "Other";
                case "Veterinarian":
                    return "Veterinarian";
                case "Therapist":
                    return "Therapist";
                //PERSONAL & EVENT SERVICES 
                case "Caregiver":
                    return "Caregiver";
                case "Dry Cleaner/Laundry":
                    return "Dry Cleaner";
                case "Hair Stylist/Barber":
                    return "Hair Stylist";
                case "Housekeeper":
                    return "Housekeeper";
                case "Manicurist":
                    return "Manicurist";
                case "Masseuse":
                    return "Masseuse";
                // A single input maps to a wider output label: "Nanny" returns "Nanny / Child
                // Care".
                case "Nanny":
                    return "Nanny / Child Care";
                case "Pet Services":
                    return "Other";
                //RESTAURANT / HOSPITALITY
                case "Baker":
                    return "Baker";
                case "Bartender":
                    return "Bartender";
                case "Bellhop":
                    return "Bellhop";
                case "Bus Person":
                    return "Bus Person";
                case "Caterer":
                    return "Other";
                case "Chef":
                    return "Chef";
                case "Concessionaire":
                    return "Other";
                case "Concierge":
                    return "Concierge";
                case "Cook/Worker-Fast Food":
                    return "Cook-Fast Food";
                case "Cook - Restaurant/Cafeteria":
                    return "Cook-Restaurant";
                case "Delivery Person":
                    return "Other";
                case "Desk Clerk":
                    return "Desk Clerk";
                case "Dishwasher":
                    return "Dishwasher";
                case "Food Production/Packing":
                    return "Food Production";
                // The apostrophe in both the input and the output is part of the string, so an
                // input must include it to match.
                case "Host/Maitre d'":
                    return "Host / Maitre d'";
                case "Manager":
                    return "Manager";
                case "Valet":
                    return "Other";
                case "Waiter/Waitress":
                    return "Waiter / Waitress";
                case "Wine Steward":
                    return "Other";
                //SPORTS / GAMING / RECREATION
                case "Activity/Recreational Assistant":
                    return "Other";
                case "Agent":
                    return "Agent / Broker";
                case "Athlete":
                    return "Athlete";
                case "Camp Counselor/Lead":
                    return "Camp Counselor";
                case "Coach":
                    return "Coach";
                case "Director, Program":
                    return "Other";
                case "Event Manager/Promoter":
                    return "Other";
                case "Life Guard":
                    return "Lifeguard";
                case "Manager - Fitness Club":
                    return "Manager";
                // Membership and ticket sales reuse the "Ticket Sales/Usher" label from the arts
                // group.
                case "Sales-Ticket/Membership":
                    return "Ticket Sales/Usher";
                case "Sports Broadcaster/Journalist":
                    return "Sports Media";
                case "Trainer/Instructor":
                    return "Trainer/Instructor";
                case "Umpire/Referee":
                    return "Other";
                //TRANSPORTATION / WAREHOUSING / SHIPPING
                case "Air Traffic Control":
                    return "Air Traffic Control";
                case "Airport Operations Crew":
                    return "Airport Operations";
                case "Bellhop/Porter":
                    return "Bellhop / Porter";
                case "Crane Loader/Operator":
                    return "Crane Loader";
                // The driver inputs use inconsistent hyphen spacing, "Driver - Bus/Streetcar"
                // versus "Driver-Taxi/Limo", and each must be matched exactly as written.
                case "Driver - Bus/Streetcar":
                    return "Driver-Bus";
                case "Driver-Taxi/Limo":
                    return "Driver-Limo";
                case "Driver-Truck/Delivery":
                    return "Other";
                case "Flight Attendant":
                    return "Other";
                case "Forklift Operator":
                    return "Other";
                case "Laborer":
                    return "Laborer / Worker";
                case "Longshoreman":
                    return "Other";
                case "Mate/Sailor":
                    return "Other";
                case "Manager - Warehouse/District":
                    return "Other";
                case "Parking Lot Attend":
                    return "Parking Lot Attend.";
                // A combined input is abbreviated to "Pilot/Cptn./Crew".
                case "Pilot/Captain/Engineer":
                    return "Pilot/Cptn./Crew";
                case "Railroad Worker":
                    return "Railroad Worker";
                case "Shipping/Receiving Clerk":
                    return "Other";
                case "Subway/Light Rail Operator":
                    return "Other";
                case "Ticket Agent":
                    return "Ticket Agent";
                case "Transportation Specialist":
                    return "Other";
                // Catches every occupation not listed above, including null, unexpected casing and
                // extra whitespace. For example, "Teacher, K-12 " with a trailing space ends here
                // as "Other".
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// Returns the output name for a prior insurer label passed in Submitted. Unlisted names
        /// fall through to "Other", and a declared lack of prior insurance returns an empty string.
        /// </summary>
        private string GetCurrentCarrier(string Submitted)
        {
            switch (state)
            {
                case "FL":
                    break;
            }

            // The match is ordinal and case-sensitive, as in GetOccupation, so "geico" does not
            // match "Geico" and yields "Other". A null Submitted also reaches the default.
            switch (Submitted)
            {
                // No prior insurance produces an empty string rather than "Other". Callers can
                // therefore tell "no insurer" apart from "an insurer not in this list".
                case "No Prior Insurance":
                    return "";
                // Each listed insurer short name maps to one longer output name, and no two inputs
                // share an output.
                case "AIC":
                    return "Access Insurance Co";
                case "Allstate":
                    return "Allstate Indemn Co";
                case "Bristol West":
                    return "Bristol West Ins Co";
                case "Dairyland":
                    return "Dairyland Ins Co";
                case "Explorer":
                    return "Explorer Ins Co";
                case "Geico":
                    return "GEICO Gen Ins Co";
                case "Liberty Mutual":
                    return "Liberty Mut Ins Corp";
                case "Mendota":
                    return "Mendota Ins Co";
                case "Metropolitan":
                    return "Metropolitan Gen Ins";
                case "Star Casualty":
                    return "Star Casualty Ins Co";
                // Any insurer not named above, and any unexpected spelling, returns "Other". This
                // value is distinct from the empty result for no prior insurance.
                default:
                    return "Other";
            }
        }
    }
}
