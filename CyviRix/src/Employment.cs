using System.Collections.Generic;

namespace CyviRix
{
    /// <summary>
    /// The industry and occupation lists of the client and driver forms. Each industry has its own
    /// occupations; the non-working industries have themselves as the only occupation.
    /// </summary>
    public static class Employment
    {
        /// <summary>
        /// Every name here except the leading blank must match a case label in GetOccupationOptions
        /// character for character. A renamed or misspelled industry still shows in the list, but
        /// it falls to the default branch and offers only the blank occupation.
        /// </summary>
        public static List<string> GetIndustryOptions()
        {
            // A new list is built on each call, so a caller can add to it or reorder it without
            // changing what the next caller gets. The leading blank is the unselected entry and is
            // kept first.
            return new List<string> {
                "", "Homemaker/House person", "Retired", "Disabled", "Unemployed", "Student", "Agriculture/Forestry/Fishing", "Art/Design/Media", "Banking/Finance/Real Estate", "Business/Sales/Office", "Construction/Energy Trades", "Education/Library", "Engineer/Architect/Science/Math", "Government/Military", "Information Technology", "Insurance", "Legal/Law Enforcement/Security", "Maintenance/Repair/Housekeeping", "Manufacturing/Production", "Medical/Social Services/Religion", "Personal Care/Service", "Restaurant/Hotel Services", "Sports/Recreation", "Travel/Transportation/Warehousing", "Other"
            };
        }

        /// <summary>
        /// The occupations of the industry; an industry not in the list gives only the blank entry.
        /// </summary>
        public static List<string> GetOccupationOptions(string industry)
        {
            // The string switch is ordinal and case-sensitive, so "retired" or a name with a
            // trailing space matches nothing. A null industry also matches no case and reaches the
            // default branch.
            switch (industry)
            {
                // For the non-working industries, the occupation has to be chosen too. It equals
                // the industry name, so a form that copies the industry into the occupation stays
                // valid.
                case "Homemaker/House person": return new List<string> { "", "Homemaker/House person" };
                case "Retired": return new List<string> { "", "Retired" };
                case "Disabled": return new List<string> { "", "Disabled" };
                case "Unemployed": return new List<string> { "", "Unemployed" };
                // Student is grouped with the non-working industries but lists school levels
                // instead of itself. Choosing Student never offers "Student" as an occupation.
                case "Student": return new List<string> { "", "High school", "Undergraduate", "Graduate Student" };
                // Every list starts with the blank entry, so switching industry can reset the
                // occupation to blank without it being missing from the new list.
                case "Agriculture/Forestry/Fishing": return new List<string> { "", "Agriculture Inspector/Grader", "Arborist", "Clerk", "Equipment Operator", "Farm/Ranch Owner", "Farm/Ranch Worker", "Fisherman", "Florist", "Laborer/Worker", "Landscaper/Nursery Worker", "Landscaper", "Logger", "Mill worker", "Ranger", "Supervisor", "Timber Grader/Scale" };
                case "Art/Design/Media": return new List<string> { "", "Actor", "Administrative Assistant", "Announcer/Broadcaster", "Artist/Animator", "Author/Writer", "Choreography/Dancer", "Composer/Director", "Curator", "Designer", "Editor", "Journalist/Reporter", "Musician/Singer", "Printer", "Producer", "Production Crew", "Projectionist", "Receptionist/Secretary", "Ticket Sales/Usher" };
                case "Banking/Finance/Real Estate": return new List<string> { "", "Accountant/Auditor", "Analyst/Broker", "Bookkeeper", "Branch Manager", "Collections", "Consultant", "Controller", "CSR/Teller", "Director/Administrator", "Executive", "Financial Advisor", "Investment Banker", "Investor", "Loan/Escrow Processor", "Manager-Credit/Loan", "Manager-Portfolio/Production", "Manager-Property", "Realtor", "Sales Agent/Representative", "Trader, Financial Instruments", "Underwriter" };
                case "Business/Sales/Office": return new List<string> { "", "Account Executive", "Buyer", "Clerk-Office", "Customer Service Representative", "H.R. Representative", "Manager - Department/Store", "Manager - District", "Manager - Finance", "Manager - General Operations", "Manager - H.R./Public Relations", "Manager - Marketing/Sales", "Manager/Supervisor - Office", "Marketing Researcher", "Messenger/Courier", "Sales-Counter/Rental", "Sales-Home Based", "Sales-Manufacture Rep", "Sales-Retail/Wholesale", "Sales-Route/Vendor" };
                case "Construction/Energy Trades": return new List<string> { "", "Boiler Operator/Maker", "Bricklayer/Mason", "Carpenter", "Carpet Installer", "Concrete Worker", "Construction - Project Manager", "Contractor", "Crane Operator", "Electrician/Linesman", "Elevator Technician/Installer", "Floor Layer/Finisher", "Foreman/Supervisor", "Handyman", "Heat/Air Technician", "Inspector", "Metalworker", "Miner", "Oil/Gas Driller/Rig Operator", "Painter", "Plaster/Drywall/Stucco", "Plumber", "Roofer" };
                case "Education/Library": return new List<string> { "", "Audio-Visual Tech.", "Child/Daycare Worker", "Counselor", "Graduate Teaching Assistant", "Instructor-Vocation", "Librarian/Curator", "Professor, College", "Superintendent", "Teacher, College", "Teacher, K-12", "Teaching Assistant/Aide", "Tutor" };
                case "Engineer/Architect/Science/Math": return new List<string> { "", "Actuary", "Analyst", "Architect", "Clinical Data Coordinator", "Drafter", "Engineer", "Manager-Project", "Manager-R&D", "Mathematician", "Research Program Director", "Researcher", "Scientist", "Sociologist", "Surveyor/Mapmaker", "Technician" };
                // Entries appear in the order written here, and no sort is applied, so new
                // occupations must be placed by hand where they should show.
                case "Government/Military": return new List<string> { "", "Attorney", "Chief Executive", "Commissioner", "Council member", "Enlisted Military Personnel (E1-4)", "Legislator", "Mayor/City Manager", "Meter Reader", "Officer-Commissioned", "NCO (E5-9)", "Officer-Warrant", "Park Ranger", "Planner", "Postmaster", "Regulator", "US Postal Worker" };
                case "Information Technology": return new List<string> { "", "Engineer-Hardware", "Engineer-Software", "Engineer-Systems", "Manager-Systems", "Network Administrator", "Programmer", "Project Coordinator", "Support Technician", "Systems Security", "Technical Writer", "Web Developer" };
                // Generic names such as Manager, Clerk or Supervisor say nothing of the industry
                // by themselves. A stored occupation needs its industry to be read.
                case "Insurance": return new List<string> { "", "Actuarial Clerk", "Agent/Broker", "Claims Adjuster", "Product Manager", "Sales Representative" };
                case "Legal/Law Enforcement/Security": return new List<string> { "", "Airport Security Officer", "Animal Control Officer", "Bailiff", "Corrections Officer", "Court Clerk/Reporter", "Deputy Sheriff", "Dispatcher", "Examiner", "Federal Agent/Marshall", "Fire Chief", "Fire Fighter/Supervisor", "Gaming Officer/Investigator", "Highway Patrol Officer", "Judge/Hearing Officer", "Legal Assistant/Secretary", "Paralegal/Law Clerk", "Police Chief", "Police Detective/Investigator", "Police Officer/Supervisor", "Private Investigator/Detective", "Process Server", "Security Guard", "Sheriff" };
                case "Maintenance/Repair/Housekeeping": return new List<string> { "", "Building Maintenance Engineer", "Custodian/Janitor", "Electrician", "Field Service Technician", "Heat/Air Conditioner Repairman", "Housekeeper/Maid", "Landscape/Grounds Maintenance", "Maintenance Mechanic", "Mechanic" };
                case "Manufacturing/Production": return new List<string> { "", "Factory Worker", "Furniture Finisher", "Jeweler", "Machine Operator", "Packer", "Plant Manager", "Printer/Bookbinder", "Quality Control", "Refining Operator", "Shoemaker", "Tailor/Custom Sewer", "Textile Worker", "Upholsterer" };
                case "Medical/Social Services/Religion": return new List<string> { "", "Assistant - Medic/Dent/Vet", "Clergy", "Client Care Worker", "Dental Hygienist", "Dentist", "Doctor", "Hospice Volunteer", "Mortician", "Nurse - C.N.A.", "Nurse - LPN", "Nurse - RN", "Nurse Practitioner", "Optometrist", "Paramedic/E.M.Technician", "Pharmacist", "Social Worker", "Support Services", "Veterinarian", "Therapist" };
                case "Personal Care/Service": return new List<string> { "", "Caregiver", "Dry Cleaner/Laundry", "Hair Stylist/Barber", "Housekeeper", "Manicurist", "Masseuse", "Nanny", "Pet Services" };
                case "Restaurant/Hotel Services": return new List<string> { "", "Baker", "Bartender", "Bellhop", "Bus Person", "Caterer", "Chef", "Concessionaire", "Concierge", "Cook/Worker-Fast Food", "Cook - Restaurant/Cafeteria", "Delivery Person", "Desk Clerk", "Dishwasher", "Food Production/Packing", "Host/Maitre d'", "Manager", "Valet", "Waiter/Waitress", "Wine Steward" };
                case "Sports/Recreation": return new List<string> { "", "Activity/Recreational Assistant", "Agent", "Athlete", "Camp Counselor/Lead", "Coach", "Director, Program", "Event Manager/Promoter", "Life Guard", "Manager - Fitness Club", "Sales-Ticket/Membership", "Sports Broadcaster/Journalist", "Trainer/Instructor", "Umpire/Referee" };
                case "Travel/Transportation/Warehousing": return new List<string> { "", "Air Traffic Control", "Airport Operations Crew", "Bellhop/Porter", "Crane Loader/Operator", "Driver - Bus/Streetcar", "Driver-Taxi/Limo", "Driver-Truck/Delivery", "Flight Attendant", "Forklift Operator", "Laborer", "Longshoreman", "Mate/Sailor", "Manager - Warehouse/District", "Parking Lot Attend", "Pilot/Captain/Engineer", "Railroad Worker", "Shipping/Receiving Clerk", "Subway/Light Rail Operator", "Ticket Agent", "Transportation Specialist" };
                // Other follows the non-working pattern and offers itself as the only real
                // occupation.
                case "Other": return new List<string> { "", "Other" };
                // This catches the blank industry, null and any unmatched name. Callers always get
                // a list holding at least the blank entry, never null.
                default: return new List<string> { "" };
            }
        }
    }
}
