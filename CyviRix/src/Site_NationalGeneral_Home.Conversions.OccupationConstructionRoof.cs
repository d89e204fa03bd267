/*
 * Translates property and occupant answers, held as plain strings, into the option text for the
 * page being filled. Each method picks a vocabulary by the interviewPage flag and, in many of
 * them, by ho.State as they stand at call time. Each method is a chain of exact, case-sensitive
 * string switches, so unknown or null input lands on a fallback value. Most fallbacks are fixed
 * labels; SetUsage falls back to ho.UsageType. GetConstruction and SetConstruction resolve mixed
 * masonry and frame answers by calling themselves again on ho.FrameConstruction or
 * ho.MasonryConstruction. SetRoofType alone also writes the impactResistantRoof field.
 */
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Policy;
using Microsoft.Win32;
using OpenQA.Selenium.Support.Extensions;
using CyviRix.Automation;
using static CyviRix.CommonFunctions;
using System.Web.UI;
using CyviRix;

namespace CyviRix
{
    public sealed partial class Site_NationalGeneral_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Acts as a whitelist. A title that exactly matches one of the listed cases comes back
        /// unchanged, and anything else comes back as "Other". The match is ordinal and
        /// case-sensitive, so "Accountant/Auditor" returns itself, while "accountant/auditor", a
        /// trailing space or null all return "Other". Because "Other" is itself a listed case, it
        /// maps to itself either way.
        /// </summary>
        private string GetOccupation(string Submitted)
        {
            // Every case body is identical, so the order of the labels has no effect. Adding a new
            // accepted title means one more case line with the exact text, including punctuation
            // and spacing such as the comma in "Director, Program" or the periods in
            // "H.R.Representative".
            switch (Submitted)
            {
                case "Account Executive": return Submitted;
                case "Accountant/Auditor": return Submitted;
                case "Activity/Recreational Assistant": return Submitted;
                case "Actor": return Submitted;
                case "Actuarial Clerk": return Submitted;
                case "Actuary": return Submitted;
                case "Administrative Assistant": return Submitted;
                case "Agent": return Submitted;
                case "Agent/Broker": return Submitted;
                case "Agriculture Inspector/Grader": return Submitted;
                case "Air Traffic Control": return Submitted;
                case "Airport Operations Crew": return Submitted;
                case "Analyst": return Submitted;
                case "Analyst/Broker": return Submitted;
                case "Announcer/Broadcaster": return Submitted;
                case "Arborist": return Submitted;
                case "Architect": return Submitted;
                case "Artist/Animator": return Submitted;
                case "Assistant-Medic/Dent/Vet": return Submitted;
                case "Athlete": return Submitted;
                case "Attorney": return Submitted;
                case "Audio-Visual Tech.": return Submitted;
                case "Author/Writer": return Submitted;
                case "Baker": return Submitted;
                case "Bartender": return Submitted;
                case "Bellhop": return Submitted;
                case "Bellhop/Porter": return Submitted;
                case "Boiler Operator/Maker": return Submitted;
                case "Bookkeeper": return Submitted;
                case "Branch Manager": return Submitted;
                case "Bricklayer/Mason": return Submitted;
                case "Building Maintenance Engineer": return Submitted;
                case "Bus Person": return Submitted;
                case "Buyer": return Submitted;
                case "Camp Counselor/Lead": return Submitted;
                case "Caregiver": return Submitted;
                case "Carpenter": return Submitted;
                case "Carpet Installer": return Submitted;
                case "Caterer": return Submitted;
                case "Chef": return Submitted;
                case "Chief Executive": return Submitted;
                case "Child/Daycare Worker": return Submitted;
                case "Choreography/Dancer": return Submitted;
                case "Claims Adjuster": return Submitted;
                case "Clergy": return Submitted;
                case "Clerk": return Submitted;
                case "Clerk-Office": return Submitted;
                case "Client Care Worker": return Submitted;
                case "Clinical Data Coordinator": return Submitted;
                case "Coach": return Submitted;
                case "Collections": return Submitted;
                case "Commissioner": return Submitted;
                case "Composer/Director": return Submitted;
                case "Concessionaire": return Submitted;
                case "Concierge": return Submitted;
                case "Concrete Worker": return Submitted;
                case "Construction-Project Manager": return Submitted;
                case "Consultant": return Submitted;
                case "Contractor": return Submitted;
                case "Controller": return Submitted;
                case "Cook-Restaurant/Cafeteria": return Submitted;
                case "Cook/Worker-Fast Food": return Submitted;
                case "Council member": return Submitted;
                case "Counselor": return Submitted;
                case "Crane Loader/Operator": return Submitted;
                case "Crane Operator": return Submitted;
                case "CSR/Teller": return Submitted;
                case "Curator": return Submitted;
                case "Custodian/Janitor": return Submitted;
                case "Customer Service Representative": return Submitted;
                case "Delivery Person": return Submitted;
                case "Dental Hygienist": return Submitted;
                case "Dentist": return Submitted;
                case "Designer": return Submitted;
                case "Desk Clerk": return Submitted;
                case "Director, Program": return Submitted;
                case "Director/Administrator": return Submitted;
                case "Dishwasher": return Submitted;
                case "Dispatcher": return Submitted;
                case "Doctor": return Submitted;
                case "Drafter": return Submitted;
                case "Driver-Bus/Streetcar": return Submitted;
                case "Driver-Taxi/Limo": return Submitted;
                case "Driver-Truck/Delivery": return Submitted;
                case "Dry Cleaner/Laundry": return Submitted;
                case "Editor": return Submitted;
                case "Electrician": return Submitted;
                case "Electrician/Linesman": return Submitted;
                case "Elevator Technician/Installer": return Submitted;
                case "Engineer": return Submitted;
                case "Engineer-Hardware": return Submitted;
                case "Engineer-Software": return Submitted;
                case "Engineer-Systems": return Submitted;
                case "Enlisted Military Personnel (E1-4)": return Submitted;
                case "Equipment Operator": return Submitted;
                case "Event Manager/Promoter": return Submitted;
                case "Executive": return Submitted;
                case "Factory Worker": return Submitted;
                case "Farm/Ranch Owner": return Submitted;
                case "Farm/Ranch Worker": return Submitted;
                case "Field Service Technician": return Submitted;
                case "Financial Advisor": return Submitted;
                case "Fisherman": return Submitted;
                case "Flight Attendant": return Submitted;
                case "Floor Layer/Finisher": return Submitted;
                case "Florist": return Submitted;
                case "Food Production/Packing": return Submitted;
                case "Foreman/Supervisor": return Submitted;
                case "Forklift Operator": return Submitted;
                case "Furniture Finisher": return Submitted;
                case "Graduate Student": return Submitted;
                case "Graduate Teaching Assistant": return Submitted;
                case "H.R.Representative": return Submitted;
                case "Hair Stylist/Barber": return Submitted;
                case "Handyman": return Submitted;
                case "Heat/Air Conditioner Repairman": return Submitted;
                case "Heat/Air Technician": return Submitted;
                case "High school": return Submitted;
                case "Hospice Volunteer": return Submitted;
                case "Housekeeper": return Submitted;
                case "Housekeeper/Maid": return Submitted;
                case "Inspector": return Submitted;
                case "Instructor-Vocation": return Submitted;
                case "Investment Banker": return Submitted;
                case "Investor": return Submitted;
                case "Jeweler": return Submitted;
                case "Journalist/Reporter": return Submitted;
                case "Laborer": return Submitted;
                case "Laborer/Worker": return Submitted;
                case "Landscape/Grounds Maintenance": return Submitted;
                case "Landscaper": return Submitted;
                case "Landscaper/Nursery Worker": return Submitted;
                case "Legislator": return Submitted;
                case "Librarian/Curator": return Submitted;
                case "Life Guard": return Submitted;
                case "Loan/Escrow Processor": return Submitted;
                case "Logger": return Submitted;
                case "Longshoreman": return Submitted;
                case "Machine Operator": return Submitted;
                case "Maintenance Mechanic": return Submitted;
                case "Manager-Department/Store": return Submitted;
                case "Manager-District": return Submitted;
                case "Manager-Finance": return Submitted;
                case "Manager-Fitness Club": return Submitted;
                case "Manager-General Operations": return Submitted;
                case "Manager-H.R./ Public Relations": return Submitted;
                case "Manager-Marketing/Sales": return Submitted;
                case "Manager-Warehouse/District": return Submitted;
                case "Manager": return Submitted;
                case "Manager/Supervisor-Office": return Submitted;
                case "Manager-Credit/Loan": return Submitted;
                case "Manager-Portfolio/Production": return Submitted;
                case "Manager-Project": return Submitted;
                case "Manager-Property": return Submitted;
                case "Manager-Systems": return Submitted;
                case "Manicurist": return Submitted;
                case "Marketing Researcher": return Submitted;
                case "Masseuse": return Submitted;
                case "Mate/Sailor": return Submitted;
                case "Mathematician": return Submitted;
                case "Mayor/City Manager": return Submitted;
                case "Mechanic": return Submitted;
                case "Messenger/Courier": return Submitted;
                case "Metalworker": return Submitted;
                case "Meter Reader": return Submitted;
                case "Mill worker": return Submitted;
                case "Miner": return Submitted;
                case "Mortician": return Submitted;
                case "Musician/Singer": return Submitted;
                case "Nanny": return Submitted;
                case "NCO(E5-9)": return Submitted;
                case "Network Administrator": return Submitted;
                case "Nurse-C.N.A.": return Submitted;
                case "Nurse-LPN": return Submitted;
                case "Nurse-RN": return Submitted;
                case "Nurse Practitioner": return Submitted;
                case "Officer-Commissioned": return Submitted;
                case "Officer-Warrant": return Submitted;
                case "Oil/Gas Driller/Rig Operator": return Submitted;
                case "Optometrist": return Submitted;
                case "Other": return Submitted;
                case "Packer": return Submitted;
                case "Painter": return Submitted;
                case "Park Ranger": return Submitted;
                case "Pet Services": return Submitted;
                case "Pharmacist": return Submitted;
                case "Pilot/Captain/Engineer": return Submitted;
                case "Planner": return Submitted;
                case "Plant Manager": return Submitted;
                case "Plaster/Drywall/Stucco": return Submitted;
                case "Plumber": return Submitted;
                case "Postmaster": return Submitted;
                case "Printer": return Submitted;
                case "Printer/Bookbinder": return Submitted;
                case "Producer": return Submitted;
                case "Product Manager": return Submitted;
                case "Production Crew": return Submitted;
                case "Professor, College": return Submitted;
                case "Programmer": return Submitted;
                case "Project Coordinator": return Submitted;
                case "Projectionist": return Submitted;
                case "Quality Control": return Submitted;
                case "Railroad Worker": return Submitted;
                case "Ranger": return Submitted;
                case "Realtor": return Submitted;
                case "Receptionist/Secretary": return Submitted;
                case "Refining Operator": return Submitted;
                case "Regulator": return Submitted;
                case "Research Program Director": return Submitted;
                case "Researcher": return Submitted;
                case "Roofer": return Submitted;
                case "Sales Agent/Representative": return Submitted;
                case "Sales Representative": return Submitted;
                case "Sales-Counter/Rental": return Submitted;
                case "Sales-Home Based": return Submitted;
                case "Sales-Manufacture Rep": return Submitted;
                case "Sales-Retail/Wholesale": return Submitted;
                case "Sales-Route/Vendor": return Submitted;
                case "Sales-Ticket/Membership": return Submitted;
                case "Scientist": return Submitted;
                case "Shipping/Receiving Clerk": return Submitted;
                case "Shoemaker": return Submitted;
                case "Social Worker": return Submitted;
                case "Sociologist": return Submitted;
                case "Sports Broadcaster/Journalist": return Submitted;
                case "Subway/Light Rail Operator": return Submitted;
                case "Superintendent": return Submitted;
                case "Supervisor": return Submitted;
                case "Support Services": return Submitted;
                case "Support Technician": return Submitted;
                case "Surveyor/Mapmaker": return Submitted;
                case "Systems Security": return Submitted;
                case "Tailor/Custom Sewer": return Submitted;
                case "Teacher, College": return Submitted;
                case "Teacher, K-12": return Submitted;
                case "Teaching Assistant/Aide": return Submitted;
                case "Technical Writer": return Submitted;
                case "Technician": return Submitted;
                case "Textile Worker": return Submitted;
                case "Therapist": return Submitted;
                case "Ticket Agent": return Submitted;
                case "Ticket Sales/Usher": return Submitted;
                case "Timber Grader/Scale": return Submitted;
                case "Trainer/Instructor": return Submitted;
                case "Transportation Specialist": return Submitted;
                case "Tutor": return Submitted;
                case "Umpire/Referee": return Submitted;
                case "Undergraduate": return Submitted;
                case "Underwriter": return Submitted;
                case "US Postal Worker": return Submitted;
                case "Valet": return Submitted;
                case "Veterinarian": return Submitted;
                case "Waiter/Waitress": return Submitted;
                case "Web Developer": return Submitted;
                case "Wine Steward": return Submitted;
                // Reached for any title not listed above, including null and the empty string.
                default: return "Other";
            }
        }

        /// <summary>
        /// Returns a wall material label, from one table when interviewPage is true and another
        /// when it is false. The three mixed masonry and frame answers have no label of their own.
        /// The 50% and 67% answers are resolved through ho.FrameConstruction and the 75% answer
        /// through ho.MasonryConstruction, by calling this method again. interviewPage does not
        /// change between calls, so the recursive call reads the same table. For example, with
        /// interviewPage true, "Masonry 75% - Frame 25%" and ho.MasonryConstruction set to "Solid
        /// Brick" returns "Solid Brick Construction".
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            // This table returns on every path, so the second switch below is reached only when
            // interviewPage is false.
            if (interviewPage)
            {
                switch (Submitted)
                {
                    case "Concrete Block": return "Concrete Block";
                    // The stucco-faced block maps to "Stucco", while "Frame - Stucco" below maps
                    // to plain "Frame". In this table the finish is kept only for the block case.
                    case "Concrete Block - Stucco": return "Stucco";
                    case "Solid Brick": return "Solid Brick Construction";
                    case "Solid Stone": return "Stone";
                    case "Frame": return "Frame";
                    case "Frame - Stucco": return "Frame";
                    case "Aluminum Siding": return "Aluminum Siding";
                    case "Vinyl Siding": return "Vinyl Siding";
                    case "Wood Siding": return "Wood Siding";
                    case "Hardiplank Siding": return "Hardboard Siding";
                    case "Masonry Veneer": return "Brick Veneer";
                    case "Brick Veneer": return "Brick Veneer";
                    // "Solid Stone" and "Stone Veneer" both collapse to "Stone" here, and "Masonry
                    // Veneer" and "Brick Veneer" both to "Brick Veneer". The members of each pair
                    // cannot be told apart from the result.
                    case "Stone Veneer": return "Stone";
                    case "Logs": return "Logs, Solid";
                    case "Asbestos": return "Cement Fiber Shingles";
                    case "Wood Shakes": return "Wood Siding";
                    case "Superior": return "Solid Concrete";
                    // Example: with ho.FrameConstruction set to "Vinyl Siding", this returns
                    // "Vinyl Siding". If it holds an unlisted value or null, the recursive call
                    // returns the default "Stucco".
                    case "Masonry 50% - Frame 50%": return GetConstruction(ho.FrameConstruction);
                    case "Masonry 67% - Frame 33%": return GetConstruction(ho.FrameConstruction);
                    case "Masonry 75% - Frame 25%": return GetConstruction(ho.MasonryConstruction);
                    // Any unlisted or null answer becomes "Stucco", the same text the stucco block
                    // case returns.
                    default: return "Stucco";
                }
            }

            // Labels here put the general material first and the detail after a comma, for example
            // "Siding, Vinyl" rather than "Vinyl Siding".
            switch (Submitted)
            {
                case "Concrete Block": return "Masonry, Plain";
                case "Concrete Block - Stucco": return "Stucco on Masonry";
                case "Solid Brick": return "Brick, Solid";
                // The backslash escape places a literal double quote, the inch mark, inside the
                // returned text. The poured concrete label further down does the same.
                case "Solid Stone": return "Stone, Solid, 18\"";
                // "Frame" and "Frame - Stucco" both return "Stucco on Frame" in this table, unlike
                // the interview table, where both return "Frame".
                case "Frame": return "Stucco on Frame";
                case "Frame - Stucco": return "Stucco on Frame";
                case "Aluminum Siding": return "Siding, Aluminum";
                case "Vinyl Siding": return "Siding, Vinyl";
                case "Wood Siding": return "Siding, Wood";
                case "Hardiplank Siding": return "Siding, Hardboard";
                // In this table the two veneers differ: "Masonry Veneer" gives "Brick Veneer",
                // while "Brick Veneer" becomes "Brick on Frame".
                case "Masonry Veneer": return "Brick Veneer";
                case "Brick Veneer": return "Brick on Frame";
                case "Stone Veneer": return "Stone on Frame";
                case "Logs": return "Logs, Solid";
                case "Asbestos": return "Shingles, Cement Fiber";
                case "Wood Shakes": return "Shakes, Wood";
                case "Superior": return "Concrete, Poured-in-Place, 4\" to 6\"";
                // Example: with interviewPage false and ho.FrameConstruction set to "Wood Siding",
                // this returns "Siding, Wood".
                case "Masonry 50% - Frame 50%": return GetConstruction(ho.FrameConstruction);
                case "Masonry 67% - Frame 33%": return GetConstruction(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%": return GetConstruction(ho.MasonryConstruction);
                // Unlisted or null answers get "Stucco on Masonry", which is also what "Concrete
                // Block - Stucco" returns.
                default: return "Stucco on Masonry";
            }
        }

        /// <summary>
        /// Reduces the wall answer to a construction class rather than a material label. The result
        /// is chosen first by interviewPage and then by ho.State, giving six tables. In each, "MA"
        /// shares its section with default, so any state not named, null included, uses the MA
        /// table. The tables differ in small ways. For example, "Hardiplank Siding" gives "Hardi
        /// Plank" for TX and GA on the interview page, "Frame" for SC, and "Other" for MA and the
        /// rest, because that table has no case for it.
        /// </summary>
        private string SetConstruction(string Submitted)
        {
            if (interviewPage)
            {
                // Nothing follows this state switch inside the interview branch, because every
                // path through the nested switches returns.
                switch (ho.State)
                {
                    // TX and GA share one table by stacking their labels over the same section.
                    case "TX":
                    case "GA":
                        switch (Submitted)
                        {
                            case "Concrete Block": return "Masonry";
                            case "Concrete Block - Stucco": return "Masonry";
                            case "Solid Brick": return "Masonry";
                            case "Solid Stone": return "Masonry";
                            case "Superior": return "Masonry";
                            case "Frame": return "Frame";
                            case "Frame - Stucco": return "Frame";
                            case "Aluminum Siding": return "Frame";
                            case "Vinyl Siding": return "Frame";
                            case "Wood Siding": return "Frame";
                            // Only this TX/GA table gives Hardiplank its own class; the interview
                            // SC table maps it to "Frame".
                            case "Hardiplank Siding": return "Hardi Plank";
                            case "Masonry Veneer": return "Masonry Veneer";
                            case "Brick Veneer": return "Masonry Veneer";
                            case "Stone Veneer": return "Masonry Veneer";
                            case "Logs": return "Log";
                            case "Asbestos": return "Asbestos";
                            // The mixed-wall cases return the class of the frame or masonry part
                            // from this same table.
                            case "Masonry 50% - Frame 50%": return SetConstruction(ho.FrameConstruction);
                            case "Masonry 67% - Frame 33%": return SetConstruction(ho.FrameConstruction);
                            case "Masonry 75% - Frame 25%": return SetConstruction(ho.MasonryConstruction);
                            // "Wood Shakes" is not listed in this table, so it reaches this
                            // default and comes back as "Frame", as do null and any other unlisted
                            // answer.
                            default: return "Frame";
                        }

                    // Identical to the TX/GA table above, except that "Hardiplank Siding" returns
                    // "Frame".
                    case "SC":
                        switch (Submitted)
                        {
                            case "Concrete Block": return "Masonry";
                            case "Concrete Block - Stucco": return "Masonry";
                            case "Solid Brick": return "Masonry";
                            case "Solid Stone": return "Masonry";
                            case "Superior": return "Masonry";
                            case "Frame": return "Frame";
                            case "Frame - Stucco": return "Frame";
                            case "Aluminum Siding": return "Frame";
                            case "Vinyl Siding": return "Frame";
                            case "Wood Siding": return "Frame";
                            case "Hardiplank Siding": return "Frame";
                            case "Masonry Veneer": return "Masonry Veneer";
                            case "Brick Veneer": return "Masonry Veneer";
                            case "Stone Veneer": return "Masonry Veneer";
                            case "Logs": return "Log";
                            case "Asbestos": return "Asbestos";
                            // Example: with ho.State "SC" and ho.FrameConstruction "Logs", this
                            // returns "Log".
                            case "Masonry 50% - Frame 50%": return SetConstruction(ho.FrameConstruction);
                            case "Masonry 67% - Frame 33%": return SetConstruction(ho.FrameConstruction);
                            case "Masonry 75% - Frame 25%": return SetConstruction(ho.MasonryConstruction);
                            default: return "Frame";
                        }

                    // Because "MA" shares this section with default, MA and every state not named
                    // above, including a null ho.State, read this table.
                    case "MA":
                    default:
                        switch (Submitted)
                        {
                            // Unlike the TX/GA and SC tables, this one has a case for "Wood
                            // Shakes" and none for "Hardiplank Siding".
                            case "Frame": return "Frame";
                            case "Frame - Stucco": return "Frame";
                            case "Aluminum Siding": return "Frame";
                            case "Vinyl Siding": return "Frame";
                            case "Wood Siding": return "Frame";
                            case "Wood Shakes": return "Frame";
                            case "Logs": return "Log";
                            case "Asbestos": return "Asbestos";
                            case "Concrete Block": return "Masonry";
                            case "Concrete Block - Stucco": return "Masonry";
                            case "Solid Brick": return "Masonry";
                            case "Solid Stone": return "Masonry";
                            case "Masonry Veneer": return "Masonry Veneer";
                            case "Stone Veneer": return "Masonry Veneer";
                            // Here "Brick Veneer" keeps its own class, while "Masonry Veneer" and
                            // "Stone Veneer" share "Masonry Veneer".
                            case "Brick Veneer": return "Brick Veneer";
                            // These branches recurse into this method with the stored frame
                            // or masonry value. Whatever that value maps to in this table is
                            // returned, and unmatched values return "Other".
                            case "Masonry 50% - Frame 50%": return SetConstruction(ho.FrameConstruction);
                            case "Masonry 67% - Frame 33%": return SetConstruction(ho.FrameConstruction);
                            case "Masonry 75% - Frame 25%": return SetConstruction(ho.MasonryConstruction);
                            // "Superior" gets its own class here, while the TX/GA and SC tables
                            // fold it into "Masonry".
                            case "Superior": return "Superior Non-Combustible";
                            // This default returns "Other" rather than "Frame", so "Hardiplank
                            // Siding" and any unlisted answer are not counted as frame in this
                            // table.
                            default: return "Other";
                        }
                }
            }
            else
            {
                // Reached only when interviewPage is false. These tables use a partly different
                // vocabulary, so the same answer can change class between pages, as "Logs" does
                // for TX.
                switch (ho.State)
                {
                    case "TX":
                        switch (Submitted)
                        {
                            case "Concrete Block": return "Masonry";
                            // This TX table keeps stucco as its own class. Both "Concrete Block -
                            // Stucco" and "Frame - Stucco" return "Stucco", while every other
                            // table in this method maps them to "Masonry" and "Frame".
                            case "Concrete Block - Stucco": return "Stucco";
                            case "Solid Brick": return "Masonry";
                            case "Solid Stone": return "Masonry";
                            case "Superior": return "Masonry";
                            case "Frame": return "Frame";
                            case "Frame - Stucco": return "Stucco";
                            case "Aluminum Siding": return "Frame";
                            case "Vinyl Siding": return "Frame";
                            case "Wood Siding": return "Frame";
                            case "Hardiplank Siding": return "Frame";
                            // All three veneers become "Brick Veneer" in this table.
                            case "Masonry Veneer": return "Brick Veneer";
                            case "Brick Veneer": return "Brick Veneer";
                            case "Stone Veneer": return "Brick Veneer";
                            // "Logs" counts as "Frame" here, whereas the interview tables and the
                            // SC table below return "Log".
                            case "Logs": return "Frame";
                            case "Asbestos": return "Asbestos";
                            // Example: with ho.State "TX" and ho.FrameConstruction "Frame -
                            // Stucco", the recursive call stays in this same TX table and returns
                            // "Stucco".
                            case "Masonry 50% - Frame 50%": return SetConstruction(ho.FrameConstruction);
                            case "Masonry 67% - Frame 33%": return SetConstruction(ho.FrameConstruction);
                            case "Masonry 75% - Frame 25%": return SetConstruction(ho.MasonryConstruction);
                            // "Wood Shakes" has no case in this table and lands here as "Frame".
                            default: return "Frame";
                        }

                    // Same mapping, case for case, as the SC table used on the interview page.
                    case "SC":
                        switch (Submitted)
                        {
                            case "Concrete Block": return "Masonry";
                            case "Concrete Block - Stucco": return "Masonry";
                            case "Solid Brick": return "Masonry";
                            case "Solid Stone": return "Masonry";
                            case "Superior": return "Masonry";
                            case "Frame": return "Frame";
                            case "Frame - Stucco": return "Frame";
                            case "Aluminum Siding": return "Frame";
                            case "Vinyl Siding": return "Frame";
                            case "Wood Siding": return "Frame";
                            case "Hardiplank Siding": return "Frame";
                            case "Masonry Veneer": return "Masonry Veneer";
                            case "Brick Veneer": return "Masonry Veneer";
                            case "Stone Veneer": return "Masonry Veneer";
                            case "Logs": return "Log";
                            case "Asbestos": return "Asbestos";
                            case "Masonry 50% - Frame 50%": return SetConstruction(ho.FrameConstruction);
                            case "Masonry 67% - Frame 33%": return SetConstruction(ho.FrameConstruction);
                            case "Masonry 75% - Frame 25%": return SetConstruction(ho.MasonryConstruction);
                            default: return "Frame";
                        }

                    // MA and every state not named above use this table when interviewPage is
                    // false.
                    case "MA":
                    default:
                        switch (Submitted)
                        {
                            case "Frame": return "Frame";
                            case "Frame - Stucco": return "Frame";
                            case "Aluminum Siding": return "Frame";
                            case "Vinyl Siding": return "Frame";
                            case "Wood Siding": return "Frame";
                            case "Wood Shakes": return "Frame";
                            // "Logs" and "Asbestos" both count as "Frame" here, while the
                            // interview MA table keeps "Log" and "Asbestos".
                            case "Logs": return "Frame";
                            case "Asbestos": return "Frame";
                            case "Concrete Block": return "Masonry";
                            case "Concrete Block - Stucco": return "Masonry";
                            case "Solid Brick": return "Masonry";
                            case "Solid Stone": return "Masonry";
                            case "Masonry Veneer": return "Masonry Veneer";
                            case "Stone Veneer": return "Masonry Veneer";
                            case "Brick Veneer": return "Masonry Veneer";
                            // Unlike every other table in this method, the mixed answers here get
                            // one fixed class and do not recurse. ho.FrameConstruction and
                            // ho.MasonryConstruction are not read on this path.
                            case "Masonry 50% - Frame 50%": return "Mixed Masonry/Frame";
                            case "Masonry 67% - Frame 33%": return "Mixed Masonry/Frame";
                            case "Masonry 75% - Frame 25%": return "Mixed Masonry/Frame";
                            // The off-page label for "Superior" differs from the interview MA
                            // table's "Superior Non-Combustible".
                            case "Superior": return "Superior Construction";
                            // "Hardiplank Siding" is not listed here, so it and any unlisted
                            // answer default to "Frame", unlike the "Other" default of the
                            // interview MA table.
                            default: return "Frame";
                        }
                }
            }
        }

        /// <summary>
        /// Converts the fire station distance answer into the page's wording; only the two listed
        /// phrases are recognized. On the interview page the empty string has its own result, "Not
        /// Available", while null misses that case and takes the default, "Less Than 5 Miles". Off
        /// the interview page, empty, null and unknown text all give "0-5 Miles".
        /// </summary>
        private string GetFireStation(string Submitted)
        {
            if (interviewPage)
            {
                switch (Submitted)
                {
                    // This case matches the empty string only; a null answer skips it and reaches
                    // the default below.
                    case "": return "Not Available";
                    case "Within 5 Miles": return "Less Than 5 Miles";
                    case "More than 5 Miles": return "Over 5 Miles";
                    // Unknown text is read as the nearer distance band.
                    default: return "Less Than 5 Miles";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "": return "0-5 Miles";
                    case "Within 5 Miles": return "0-5 Miles";
                    // The off-page label writes the far band as "5 + Miles", spaces included; only
                    // the exact phrase "More than 5 Miles" produces it.
                    case "More than 5 Miles": return "5 + Miles";
                    default: return "0-5 Miles";
                }
            }
        }

        /// <summary>
        /// Converts the hydrant distance answer into one of two bands on each page. Empty, null and
        /// unknown text all get the nearest band, and only the exact phrase "More than 1000 Feet"
        /// selects the far one.
        /// </summary>
        private string GetFireHydrant(string Submitted)
        {
            if (interviewPage)
            {
                switch (Submitted)
                {
                    case "": return "0-500 Feet";
                    // "Within 1000 Feet" returns the 0 to 500 foot band; no input returns a band
                    // between 500 and 1000 feet.
                    case "Within 1000 Feet": return "0-500 Feet";
                    case "More than 1000 Feet": return "1001 Feet And Greater";
                    default: return "0-500 Feet";
                }
            }
            else
            {
                switch (Submitted)
                {
                    // The labels in this table have a space before the hyphen, "0 -500 Feet",
                    // unlike the interview table's "0-500 Feet". Each string is returned exactly
                    // as written.
                    case "": return "0 -500 Feet";
                    case "Within 1000 Feet": return "0 -500 Feet";
                    // The far answer maps to "1001 - 2000 Feet" here, while the interview table
                    // returns "1001 Feet And Greater".
                    case "More than 1000 Feet": return "1001 - 2000 Feet";
                    default: return "0 -500 Feet";
                }
            }
        }

        /// <summary>
        /// Maps the roof shape answer. The interview table keeps the four names and turns "N/A"
        /// into "Not Applicable". Off the interview page "N/A" becomes "Flat", and only TX drops
        /// the pitch wording from the gable and hip labels. In every table an unlisted or null
        /// answer is treated as a gable roof.
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            if (interviewPage) 
            {
                switch (Submitted)
                {
                    case "N/A": return "Not Applicable";
                    case "Gable": return "Gable";
                    case "Hip": return "Hip";
                    case "Flat": return "Flat";
                    default: return "Gable";
                }
            } else
            {
                // The MA section and the default section return the same values, so ho.State
                // matters here only as TX versus any other value.
                switch (ho.State)
                {
                    case "TX":
                        switch (Submitted)
                        {
                            case "Gable": return "Gable";
                            case "Hip": return "Hip";
                            case "N/A": return "Flat";
                            case "Flat": return "Flat";
                            default: return "Gable";
                        }

                    case "MA":
                        switch (Submitted)
                        {
                            case "Gable": return "Gable, Moderate Pitch";
                            case "Hip": return "Hip, Moderate Pitch";
                            case "N/A": return "Flat";
                            case "Flat": return "Flat";
                            default: return "Gable, Moderate Pitch";
                        }

                    default:
                        switch (Submitted)
                        {
                            case "Gable": return "Gable, Moderate Pitch";
                            case "Hip": return "Hip, Moderate Pitch";
                            case "N/A": return "Flat";
                            case "Flat": return "Flat";
                            default: return "Gable, Moderate Pitch";
                        }
                }
            }
        }

        /// <summary>
        /// Gives roof shape labels with pitch wording regardless of interviewPage. All three state
        /// sections return the same four values, so the result depends only on Submitted. For
        /// example, "Hip" returns "Hip, Moderate Pitch" for TX too, where GetRoofShape off the
        /// interview page returns plain "Hip".
        /// </summary>
        private string GetRoofShapeRCE(string Submitted)
        {
            switch (ho.State)
            {
                case "MA":
                    switch (Submitted)
                    {
                        case "Gable": return "Gable, Moderate Pitch";
                        case "Hip": return "Hip, Moderate Pitch";
                        // "N/A" is reported as "Flat", the same as "Flat" itself.
                        case "N/A": return "Flat";
                        case "Flat": return "Flat";
                        default: return "Gable, Moderate Pitch";
                    }

                case "TX":
                    switch (Submitted)
                    {
                        case "Gable": return "Gable, Moderate Pitch";
                        case "Hip": return "Hip, Moderate Pitch";
                        case "N/A": return "Flat";
                        case "Flat": return "Flat";
                        default: return "Gable, Moderate Pitch";
                    }

                default:
                    switch (Submitted)
                    {
                        case "Gable": return "Gable, Moderate Pitch";
                        case "Hip": return "Hip, Moderate Pitch";
                        case "N/A": return "Flat";
                        case "Flat": return "Flat";
                        // Unlisted and null answers are treated as a moderate-pitch gable in every
                        // state.
                        default: return "Gable, Moderate Pitch";
                    }
            }
        }

        /// <summary>
        /// Maps the roof covering answer. On the interview page one table serves all states, with
        /// GA getting its own wording for two answers. Off the interview page, TX picks between a
        /// detailed and a plain table by the impact rating, and MA shares one table with every
        /// state not named. Only the TX detailed path changes state: it writes impactResistantRoof,
        /// and all other paths leave that field as it was.
        /// </summary>
        private string SetRoofType(string Submitted)
        {
            if (interviewPage)
            {
                switch (Submitted)
                {
                    case "Asphalt Shingle": return "Asphalt Shingle";
                    // GA keeps "Architectural Shingles"; every other state gets the combined
                    // asphalt label.
                    case "Architectural Shingles": { if (ho.State == "GA") return "Architectural Shingles"; else return "Asphalt or Composition Shingle"; }
                    case "Superior Construction w/Poured Concrete": return "Other";
                    // GA gets "Wood Shingles"; other states get "Wood Shake".
                    case "Wood Shingle": { if (ho.State == "GA") return "Wood Shingles"; else return "Wood Shake"; }
                    case "Composite Shingle": return "Composition";
                    case "Barrel Tile": return "Tile (Concrete)";
                    case "Flat Tile": return "Tile (Concrete)";
                    case "Tile": return "Tile (Concrete)";
                    case "Tile-Concrete": return "Tile (Concrete)";
                    case "Metal": return "Metal";
                    case "Tar and Gravel": return "Tar";
                    case "Poured Concrete": return "Other";
                    case "Rolled Roofing": return "Rolled Paper";
                    case "Rubber": return "Rubber";
                    // "Slate" has no case in this table, so on the interview page it returns
                    // "Other", as do null and unlisted answers.
                    default: return "Other";
                }
            } else
            {
                switch (ho.State)
                {
                    case "TX":
                        // Only a GetNumbersOnly result of exactly "0" selects the plain table
                        // below; any other result, an empty string included, takes this branch.
                        // Example: if it yields "4" for ho.ImpactResistantRoof "Class 4",
                        // impactResistantRoof becomes "UL Class 4" and "Metal" returns "Metal
                        // (specific type unknown)".
                        if (GetNumbersOnly(ho.ImpactResistantRoof) != "0")
                        {
                            // The rating is converted from the full answer text, not from the
                            // extracted digits. An answer outside the exact forms "Class 1" to
                            // "Class 4" sets the field to the empty string even on this branch.
                            impactResistantRoof = GetImpactResistantRoof(ho.ImpactResistantRoof);

                            switch (Submitted)
                            {
                                // Labels in this table name the material family with examples in
                                // parentheses. Several answers share one label, such as the four
                                // tile answers.
                                case "Asphalt Shingle": return "Composition Shingle (Asphalt, Fiberglass, etc.)";
                                case "Superior Construction w/Poured Concrete": return "Fiber Cement/Concrete";
                                case "Wood Shingle": return "Wood (Shingle, Shake, Hardboard, etc.)";
                                case "Composite Shingle": return "Composition Shingle (Asphalt, Fiberglass, etc.)";
                                case "Slate": return "Slate";
                                case "Barrel Tile": return "Tile (Concrete or Clay)";
                                case "Flat Tile": return "Tile (Concrete or Clay)";
                                case "Tile": return "Tile (Concrete or Clay)";
                                case "Tile-Concrete": return "Tile (Concrete or Clay)";
                                case "Metal": return "Metal (specific type unknown)";
                                case "Tar and Gravel": return "Tar & Gravel (Built-up)";
                                case "Poured Concrete": return "Fiber Cement/Concrete";
                                case "Rolled Roofing": return "Roll Roofing";
                                case "Rubber": return "Single Ply Membrane";
                                // "Architectural Shingles" has no detailed label and returns
                                // "Other" in both TX tables.
                                case "Architectural Shingles": return "Other";
                                default: return "Other";
                            }
                        } else
                        {                            
                            switch (Submitted)
                            {
                                // The plain TX table uses shorter names. Only here does
                                // "Tile-Concrete" get its own label, "Concrete Tile", separate
                                // from the other tile answers.
                                case "Asphalt Shingle": return "Composition";
                                case "Superior Construction w/Poured Concrete": return "Other";
                                case "Wood Shingle": return "Wood";
                                case "Composite Shingle": return "Composition";
                                case "Slate": return "Slate";
                                case "Barrel Tile": return "Tile";
                                case "Flat Tile": return "Tile";
                                case "Tile": return "Tile";
                                case "Tile-Concrete": return "Concrete Tile";
                                case "Metal": return "Metal";
                                case "Tar and Gravel": return "Tar & Gravel";
                                // Poured concrete, rolled roofing and rubber, which have labels in
                                // the detailed table, all become "Other" here.
                                case "Poured Concrete": return "Other";
                                case "Rolled Roofing": return "Other";
                                case "Rubber": return "Other";
                                case "Architectural Shingles": return "Other";
                                default: return "Other";
                            }
                        }
                    // No break is needed after the TX section, because both inner switches return
                    // on every path.
                    case "MA":
                    default:
                        switch (Submitted)
                        {
                            case "Asphalt Shingle": return "Asphalt or Composition Shingle";
                            // MA and other states fold asphalt, architectural and composite
                            // shingles into one label.
                            case "Architectural Shingles": return "Asphalt or Composition Shingle";
                            case "Superior Construction w/Poured Concrete": return "Other";
                            case "Wood Shingle": return "Wood Shake";
                            case "Composite Shingle": return "Asphalt or Composition Shingle";
                            case "Slate": return "Slate";
                            case "Barrel Tile": return "Tile";
                            case "Flat Tile": return "Tile";
                            case "Tile": return "Tile";
                            case "Tile-Concrete": return "Tile";
                            case "Metal": return "Metal";
                            case "Tar and Gravel": return "Tar";
                            case "Poured Concrete": return "Other";
                            case "Rolled Roofing": return "Rolled";
                            case "Rubber": return "Rubber";
                            // The explicit "Other" case gives the same result as the default
                            // below.
                            case "Other": return "Other";
                            default: return "Other";
                        }
                }
            }
        }

        /// <summary>
        /// Turns an impact rating answer into a UL class label. Only the exact texts "Class 1"
        /// through "Class 4" produce a label. "None", the empty string, null and any other wording,
        /// "class 4" or "Class 4 " among them, return the empty string.
        /// </summary>
        private string GetImpactResistantRoof(string Submitted)
        {
            switch (Submitted)
            {
                case "": return "";
                case "None": return "";
                case "Class 1": return "UL Class 1";
                case "Class 2": return "UL Class 2";
                case "Class 3": return "UL Class 3";
                case "Class 4": return "UL Class 4";
                default: return "";
            }
        }

        /// <summary>
        /// Maps the story count. On the interview page the answers pass through unchanged, with "1"
        /// as the fallback. Off the interview page, TX adds "Story" or "Stories" to every count. MA
        /// and other states keep bare numbers but give the level types descriptive names.
        /// </summary>
        private string SetStories(string Submitted)
        {
            if (interviewPage)
            {
                switch (Submitted)
                {
                    case "1": return "1";
                    case "1.5": return "1.5";
                    case "2": return "2";
                    case "2.5": return "2.5";
                    case "3": return "3";
                    case "4": return "4";
                    case "Bi-Level": return "Bi-Level";
                    case "Tri-Level": return "Tri-Level";
                    default: return "1";
                }
            } else
            {
                // Only TX has its own table here; "MA" shares the default section below.
                switch (ho.State)
                {
                    case "TX":
                        switch (Submitted)
                        {
                            case "1": return "1 Story";
                            case "1.5": return "1.5 Stories";
                            case "2": return "2 Stories";
                            case "2.5": return "2.5 Stories";
                            case "3": return "3 Stories";
                            case "4": return "4 Stories";
                            case "Bi-Level": return "Bi-Level (Raised Ranch)";
                            // "Tri-Level" is reported as "Split Level" in both off-page tables.
                            case "Tri-Level": return "Split Level";
                            default: return "1 Story";
                        }

                    case "MA":
                    default:
                        switch (Submitted)
                        {
                            case "1": return "1";
                            case "1.5": return "1.5";
                            case "2": return "2";
                            case "2.5": return "2.5";
                            case "3": return "3";
                            case "4": return "4";
                            case "Bi-Level": return "Bi-Level (Raised Ranch)";
                            case "Tri-Level": return "Split Level";
                            // The fallback here is "1 Story" rather than the bare "1" returned for
                            // the answer "1". An unlisted answer such as "5" and the answer "1"
                            // therefore produce different text.
                            default: return "1 Story";
                        }
                }
            }
        }

        /// <summary>
        /// Maps the family count. "1", "2" and "3" get their own labels. Any other value, whether
        /// "4", "6", the empty string or null, falls out of the switch and returns "4 Family".
        /// </summary>
        private string SetFamilies(string Submitted)
        {
            switch (Submitted)
            {
                case "1": return "1 Family";
                case "2": return "2 Family";
                case "3": return "3 Family";
            }

            return "4 Family";
        }

        /// <summary>
        /// Maps how the home is occupied. GA uses its own table on both pages and returns before
        /// anything else. For other states the interview page returns from the second table, and
        /// control reaches the final switch only when interviewPage is false. Example: "Rental"
        /// gives "Tenant Primary" in GA, "Owner Primary" on the interview page elsewhere, and
        /// "TenantOccupied" off it.
        /// </summary>
        private string SetOccupancy(string Submitted)
        {
            switch (ho.State)
            {
                case "GA":
                    switch (Submitted)
                    {
                        case "Primary": return "Owner Primary";
                        case "Vacant": return "Vacant";
                        case "Rental": return "Tenant Primary";
                        case "Secondary": return "Owner Secondary";
                        case "Seasonal": return "Owner Seasonal";
                        default: return "Owner Primary";
                    }

                default:
                    if (interviewPage)
                    {
                        switch (Submitted)
                        {
                            case "Primary": return "Owner Primary";
                            // Outside GA the interview table has no tenant or vacant label, so
                            // "Rental" and "Vacant" are both reported as an owner's primary home.
                            case "Rental": return "Owner Primary";
                            case "Vacant": return "Owner Primary";
                            case "Secondary": return "Owner Secondary";
                            case "Seasonal": return "Owner Seasonal";
                            default: return "Owner Primary";
                        }
                    }
                    // Reached only when interviewPage is false. C# needs the break to end the
                    // section, and it passes control to the switch below.
                    break;
            }

            // Secondary and seasonal homes are both reported as owner occupied here, so only
            // "Vacant" and "Rental" differ from the default. The rental label has no space and is
            // returned exactly as written.
            switch (Submitted)
            {
                case "Primary": return "Owner Occupied";
                case "Vacant": return "Vacant";
                case "Secondary": return "Owner Occupied";
                case "Seasonal": return "Owner Occupied";
                case "Rental": return "TenantOccupied";
                default: return "Owner Occupied";
            }
        }

        /// <summary>
        /// Maps the usage answer. "Rental" is reported as "Vacant", the same as "Vacant" itself,
        /// and the other three listed answers pass through unchanged.
        /// </summary>
        private string SetUsage(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary": return "Primary";
                case "Secondary": return "Secondary";
                case "Seasonal": return "Seasonal";
                case "Rental": return "Vacant";
                case "Vacant": return "Vacant";
                // Anything unlisted, null included, returns ho.UsageType as it stands, so the
                // result then depends on that property rather than on Submitted.
                default: return ho.UsageType;
            }
        }
    }
}
