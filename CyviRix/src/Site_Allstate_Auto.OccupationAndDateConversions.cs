/*
 * Translates quote-form answers into the values and element identifiers used by the Allstate auto
 * site during browser automation, and works out purchase dates from a chosen ownership period. The
 * mapping helpers are pure string switches: an exact label match picks a value, and anything else,
 * including null, falls through to a fixed fallback. CheckForChromeBrowserNotSupportedMessage is
 * the only member that acts on the page, through the shared browser, infoBox and LogFileName
 * members. GetPurchaseDate relies on AddMonthsToDate to shift today's date back by a set number of
 * months, then may pull the result toward the vehicle's model year before CF pads it.
 */
using AngleSharp.Common;
using CyviRix.Automation;
using System;
using OpenQA.Selenium;
using System.Linq;
using OpenQA.Selenium.Support.UI;
using AngleSharp.Text;
using System.ServiceModel;
using Newtonsoft.Json.Linq;
using System.IO.Compression;
using System.Net.Http;

namespace CyviRix
{
    public sealed partial class Site_Allstate_Auto : WebSiteAutoCarrier
    {
        #region TRIPLE I FUNCTIONS
        #region PUBLIC FUNCTIONS

        #region Helper Functions

        /// <summary>
        /// Maps an occupation label to the site's occupation code by exact, case-sensitive match;
        /// most labels collapse to "OTHER" and only a few get their own upper-case code, e.g.
        /// "Teacher, K-12" gives "TEACHER" while "Professor, College" gives "OTHER". C# rejects
        /// duplicate case labels at compile time, so a label that is already listed cannot be added
        /// again under another code.
        /// </summary>
        private static string GetDriverOccupation(string occupation)
        {
            // A null occupation matches no case and, like any label not listed, drops out of the
            // switch to the final return.
            switch (occupation)
            {
                case "Homemaker/House person":
                case "Retired":
                case "Disabled":
                case "Unemployed":
                case "High school":
                case "Undergraduate":
                case "Graduate Student":
                case "Other":
                // Similar labels are separate cases because matching is exact, e.g. "Landscaper"
                // and "Landscaper/Nursery Worker" are each listed, and a variant spelling or extra
                // space would fall to "OTHER".
                case "Agriculture Inspector/Grader":
                case "Arborist":
                case "Clerk":
                case "Equipment Operator":
                case "Farm/Ranch Owner":
                case "Farm/Ranch Worker":
                case "Fisherman":
                case "Florist":
                case "Laborer/Worker":
                case "Landscaper/Nursery Worker":
                case "Landscaper":
                case "Logger":
                case "Mill worker":
                case "Ranger":
                case "Supervisor":
                case "Timber Grader/Scale":
                    return "OTHER";
                case "Actor":
                    return "ACTOR";
                case "Administrative Assistant":
                    return "ADMINISTRATIVE ASSISTANT";
                case "Announcer/Broadcaster":
                    return "ANNOUNCER";
                case "Artist/Animator":
                    return "ARTIST";
                case "Author/Writer":
                    return "WRITER";
                case "Choreography/Dancer":
                case "Curator":
                    return "OTHER";
                case "Composer/Director":
                    return "DIRECTOR";
                case "Designer":
                    return "DESIGNER";
                case "Editor":
                    return "EDITOR";
                case "Journalist/Reporter":
                case "Musician/Singer":
                case "Printer":
                case "Producer":
                case "Production Crew":
                case "Projectionist":
                case "Receptionist/Secretary":
                case "Ticket Sales/Usher":
                    return "OTHER";
                case "Accountant/Auditor":
                    return "ACCOUNTANT";
                case "Analyst/Broker":
                case "Bookkeeper":
                case "Branch Manager":
                case "Collections":
                case "Consultant":
                case "Controller":
                case "CSR/Teller":
                    return "OTHER";
                case "Director/Administrator":
                    return "DIRECTOR";
                case "Executive":
                case "Financial Advisor":
                case "Investment Banker":
                case "Investor":
                    return "OTHER";
                case "Loan/Escrow Processor":
                case "Manager-Credit/Loan":
                    // Two different labels share this code, so the mapping is many-to-one and
                    // cannot be reversed to recover the original label.
                    return "LOAN OFFICER";
                case "Manager-Portfolio/Production":
                case "Manager-Property":
                case "Realtor":
                case "Sales Agent/Representative":
                case "Trader, Financial Instruments":
                    return "OTHER";
                case "Underwriter":
                    return "UNDERWRITER";
                case "Account Executive":
                case "Buyer":
                case "Clerk-Office":
                case "Customer Service Representative":
                case "H.R. Representative":
                case "Manager - Department/Store":
                case "Manager - District":
                case "Manager - Finance":
                case "Manager - General Operations":
                case "Manager - H.R./Public Relations":
                    return "OTHER";
                case "Manager - Marketing/Sales":
                    return "MARKETING";
                case "Manager/Supervisor - Office":
                    return "OTHER";
                case "Marketing Researcher":
                    return "MARKETING";
                case "Messenger/Courier":
                case "Sales-Counter/Rental":
                case "Sales-Home Based":
                case "Sales-Manufacture Rep":
                case "Sales-Retail/Wholesale":
                case "Sales-Route/Vendor":
                case "Boiler Operator/Maker":
                case "Bricklayer/Mason":
                    return "OTHER";
                case "Carpenter":
                    return "CARPENTER";
                case "Carpet Installer":
                case "Concrete Worker":
                case "Construction - Project Manager":
                case "Contractor":
                case "Crane Operator":
                case "Electrician/Linesman":
                case "Elevator Technician/Installer":
                case "Floor Layer/Finisher":
                case "Foreman/Supervisor":
                case "Handyman":
                case "Heat/Air Technician":
                case "Inspector":
                case "Metalworker":
                case "Miner":
                case "Oil/Gas Driller/Rig Operator":
                    return "OTHER";
                case "Painter":
                    return "PAINTER";
                case "Plaster/Drywall/Stucco":
                    return "OTHER";
                case "Plumber":
                    return "PLUMBER";
                case "Roofer":
                case "Audio-Visual Tech.":
                case "Child/Daycare Worker":
                case "Counselor":
                case "Graduate Teaching Assistant":
                case "Instructor-Vocation":
                case "Librarian/Curator":
                case "Professor, College":
                case "Superintendent":
                    return "OTHER";
                case "Teacher, College":
                case "Teacher, K-12":
                    // Only college and K-12 teachers map to "TEACHER"; "Teaching Assistant/Aide"
                    // and "Tutor" below stay "OTHER".
                    return "TEACHER";
                case "Teaching Assistant/Aide":
                case "Tutor":
                    return "OTHER";
                case "Actuary":
                    return "ACTUARY";
                case "Analyst":
                    return "OTHER";
                case "Architect":
                    return "ARCHITECT";
                case "Clinical Data Coordinator":
                    return "OTHER";
                case "Drafter":
                    return "DRAFTING";
                case "Engineer":
                case "Manager-Project":
                case "Manager-R&D":
                case "Mathematician":
                    return "OTHER";
                case "Research Program Director":
                    return "DIRECTOR";
                case "Researcher":
                case "Scientist":
                case "Sociologist":
                    return "OTHER";
                case "Surveyor/Mapmaker":
                    return "SURVEYOR";
                case "Technician":
                case "Attorney":
                case "Chief Executive":
                case "Commissioner":
                case "Council member":
                case "Enlisted Military Personnel (E1-4)":
                    return "OTHER";
                case "Legislator":
                    return "LEGISLATOR";
                case "Mayor/City Manager":
                case "Meter Reader":
                case "Officer-Commissioned":
                case "NCO (E5-9)":
                case "Officer-Warrant":
                case "Park Ranger":
                case "Planner":
                    return "OTHER";
                case "Postmaster":
                    return "POSTMASTER";
                case "Regulator":
                case "US Postal Worker":
                case "Engineer-Hardware":
                case "Engineer-Software":
                case "Engineer-Systems":
                case "Manager-Systems":
                case "Network Administrator":
                    return "OTHER";
                case "Programmer":
                    // Only "Programmer" reaches this code; the engineer, web developer and network
                    // titles around it all map to "OTHER".
                    return "COMPUTER PROGRAMMER";
                case "Project Coordinator":
                case "Support Technician":
                case "Systems Security":
                case "Technical Writer":
                case "Web Developer":
                case "Actuarial Clerk":
                case "Agent/Broker":
                case "Claims Adjuster":
                case "Product Manager":
                case "Sales Representative":
                case "Airport Security Officer":
                case "Animal Control Officer":
                case "Bailiff":
                case "Corrections Officer":
                case "Court Clerk/Reporter":
                case "Deputy Sheriff":
                case "Dispatcher":
                case "Examiner":
                case "Federal Agent/Marshall":
                    return "OTHER";
                case "Fire Chief":
                case "Fire Fighter/Supervisor":
                    return "FIREFIGHTER";
                case "Gaming Officer/Investigator":
                case "Highway Patrol Officer":
                    return "OTHER";
                case "Judge/Hearing Officer":
                    return "JUDGE";
                case "Legal Assistant/Secretary":
                case "Paralegal/Law Clerk":
                    return "OTHER";
                case "Police Chief":
                case "Police Detective/Investigator":
                case "Police Officer/Supervisor":
                    return "POLICE OFFICER";
                case "Private Investigator/Detective":
                case "Process Server":
                case "Security Guard":
                    return "OTHER";
                case "Sheriff":
                    return "SHERIFF";
                case "Building Maintenance Engineer":
                case "Custodian/Janitor":
                case "Electrician":
                case "Field Service Technician":
                case "Heat/Air Conditioner Repairman":
                case "Housekeeper/Maid":
                case "Landscape/Grounds Maintenance":
                    return "OTHER";
                case "Maintenance Mechanic":
                case "Mechanic":
                    return "MECHANIC";
                case "Factory Worker":
                case "Furniture Finisher":
                case "Jeweler":
                case "Machine Operator":
                case "Packer":
                case "Plant Manager":
                case "Printer/Bookbinder":
                case "Quality Control":
                case "Refining Operator":
                case "Shoemaker":
                case "Tailor/Custom Sewer":
                case "Textile Worker":
                case "Upholsterer":
                case "Assistant - Medic/Dent/Vet":
                    return "OTHER";
                case "Clergy":
                    return "CLERGY";
                case "Client Care Worker":
                case "Dental Hygienist":
                case "Dentist":
                case "Doctor":
                case "Hospice Volunteer":
                case "Mortician":
                case "Nurse - C.N.A.":
                case "Nurse - LPN":
                case "Nurse - RN":
                case "Nurse Practitioner":
                    return "OTHER";
                case "Optometrist":
                    return "OPTOMETRIST";
                case "Paramedic/E.M.Technician":
                    return "PARAMEDIC";
                case "Pharmacist":
                case "Social Worker":
                case "Support Services":
                    return "OTHER";
                case "Veterinarian":
                    return "VETERINARIAN";
                case "Therapist":
                    // The generic "Therapist" label is sent as "PHYSICAL THERAPIST", the only
                    // therapist value this switch produces.
                    return "PHYSICAL THERAPIST";
                case "Caregiver":
                case "Dry Cleaner/Laundry":
                case "Hair Stylist/Barber":
                case "Housekeeper":
                case "Manicurist":
                case "Masseuse":
                case "Nanny":
                case "Pet Services":
                case "Baker":
                case "Bartender":
                case "Bellhop":
                case "Bus Person":
                case "Caterer":
                case "Chef":
                case "Concessionaire":
                case "Concierge":
                case "Cook/Worker-Fast Food":
                case "Cook - Restaurant/Cafeteria":
                case "Delivery Person":
                case "Desk Clerk":
                case "Dishwasher":
                case "Food Production/Packing":
                case "Host/Maitre d'":
                case "Manager":
                case "Valet":
                case "Waiter/Waitress":
                case "Wine Steward":
                case "Activity/Recreational Assistant":
                    return "OTHER";
                case "Agent":
                    return "PURCHASING AGENT";
                case "Athlete":
                case "Camp Counselor/Lead":
                case "Coach":
                    return "OTHER";
                case "Director, Program":
                    return "DIRECTOR";
                case "Event Manager/Promoter":
                case "Life Guard":
                case "Manager - Fitness Club":
                case "Sales-Ticket/Membership":
                case "Sports Broadcaster/Journalist":
                case "Trainer/Instructor":
                case "Umpire/Referee":
                case "Air Traffic Control":
                case "Airport Operations Crew":
                case "Bellhop/Porter":
                case "Crane Loader/Operator":
                case "Driver - Bus/Streetcar":
                case "Driver-Taxi/Limo":
                case "Driver-Truck/Delivery":
                case "Flight Attendant":
                case "Forklift Operator":
                case "Laborer":
                case "Longshoreman":
                case "Mate/Sailor":
                case "Manager - Warehouse/District":
                case "Parking Lot Attend":
                    return "OTHER";
                case "Pilot/Captain/Engineer":
                    return "PILOT";
                case "Railroad Worker":
                case "Shipping/Receiving Clerk":
                case "Subway/Light Rail Operator":
                case "Ticket Agent":
                case "Transportation Specialist":
                    return "OTHER";

            }
            // Fallback for any label not matched above, so the method never returns null or an
            // empty string.
            return "OTHER";
        }

        /// <summary>
        /// Reduces a driver's relationship to the insured to one of four site values: "Spouse",
        /// "Child/Parent", "Brother/Sister" or "Employee/Employer", with "Other" for everything
        /// else. Empty, null, unknown and "Insured" itself all give "Other". "Relative" is sent as
        /// "Brother/Sister", and "Child" and "Parent" share one value.
        /// </summary>
        public string GetRelationship(string relationship)
        {
            switch (relationship)
            {
                // The empty-string case gives the same result as the default; null never matches
                // it and reaches the default instead.
                case "":
                    return "Other";
                case "Insured":
                    return "Other";
                case "Spouse":
                    return "Spouse";
                case "Child":
                    return "Child/Parent";
                case "Parent":
                    return "Child/Parent";
                case "Relative":
                    return "Brother/Sister";
                case "Domestic Partner":
                    return "Other";
                case "Employee":
                    return "Employee/Employer";
                case "Other":
                    return "Other";
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// Builds the identifier of the anti-theft control for vehicle index i, using one of two
        /// naming schemes chosen by advisorPro. For example, "Passive" with i "0" gives
        /// "vehicleInfo[0].passiveCollarShield" when advisorPro is false, and
        /// "UserSelection.QuoteVehicles[0].AntiTheftLabels[2].checked-auto" when it is true. Any
        /// other Submitted value, including null, gives an empty string, so the caller gets no
        /// identifier for unlisted devices.
        /// </summary>
        private string GetAntiTheftId(string Submitted, string i, bool advisorPro = false)
        {


            // The advisorPro scheme addresses the checkboxes by position, slots 1 to 3, rather
            // than by field name. Index 0 is never produced here.
            if (advisorPro == true)
            {
                switch (Submitted)
                {
                    case "Alarm Only": return $"UserSelection.QuoteVehicles[{i}].AntiTheftLabels[1].checked-auto";
                    case "Passive": return $"UserSelection.QuoteVehicles[{i}].AntiTheftLabels[2].checked-auto";
                    case "Vehicle Recovery System": return $"UserSelection.QuoteVehicles[{i}].AntiTheftLabels[3].checked-auto";
                    default: return "";
                }
            }
            // Reached only when advisorPro is false; i is inserted unchanged, so it must already
            // be the index string the page expects.
            switch (Submitted)
            {
                case "Alarm Only":
                    return $"vehicleInfo[{i}].alarmOnlyInd";
                case "Passive":
                    return $"vehicleInfo[{i}].passiveCollarShield";
                case "Vehicle Recovery System":
                    return $"vehicleInfo[{i}].vehicleRecoverySystemDeviceInd";
                default:
                    return "";

            }

        }

        /// <summary>
        /// Anything other than an exact "Female" gives "Male", so empty, null, differently cased or
        /// unexpected values are all sent as male.
        /// </summary>
        private string GetGender(string Submitted)
        {
            switch (Submitted)
            {
                case "Male":
                    return "Male";
                case "Female":
                    return "Female";
                default:
                    return "Male";
            }
        }

        /// <summary>
        /// If the page shows the "Chrome Browser Not Supported" text, logs the action in the info
        /// box and runs the page script CloseChromePopUp. It then pauses with CF.WaitUsingTicks(4)
        /// before returning. When the text is absent, nothing is logged, no script runs and there
        /// is no wait.
        /// </summary>
        private void CheckForChromeBrowserNotSupportedMessage()
        {
            if (browser.ElementByTextExists("Chrome Browser Not Supported"))
            {
                infoBox.Update(browser.SafehWnd(), "Closing Chrome Browser Warning", LogFileName, false);
                browser.Eval("CloseChromePopUp();");
                CF.WaitUsingTicks(4);
            }
        }
        #endregion helper functions
        #endregion PUBLIC FUNCTIONS

        #region PRIVATE FUNCTIONS
        /// <summary>
        /// Turns an ownership-period bucket into a purchase-date string for a vehicle of the given
        /// model year. Each bucket moves today's date back by a fixed offset: 8, 18, 36 or 60
        /// months. "Less than 6 months" and any unrecognised value keep today's date.
        /// </summary>
        string GetPurchaseDate(string Submitted, int autoYear)
        {
            string dateToReturn = "";
            // The date starts as today's culture-specific short date string; each branch below
            // replaces it with AddMonthsToDate's MM-dd-yyyy form.
            var date = DateTime.Now;
            dateToReturn = date.ToShortDateString();

            // This branch is empty on purpose in effect: the period keeps today's date, the same
            // as an unmatched value.
            if (Submitted == "Less than 6 months")
            {
            }
            else if (Submitted == "6 months to 1 year")
            {
                // Eight months back places the date inside the six-to-twelve-month range. The
                // other offsets likewise fall inside their ranges: 18 inside 1 to 2 years, 36
                // inside 2 to 5, and 60 at the 5-year mark.
                dateToReturn = AddMonthsToDate(dateToReturn, "-8");
            }
            else if (Submitted == "1 to 2 years")
            {
                dateToReturn = AddMonthsToDate(dateToReturn, "-18");
            }
            else if (Submitted == "2 to 5 years")
            {
                dateToReturn = AddMonthsToDate(dateToReturn, "-36");
            }
            else if (Submitted == "5 or more years")
            {
                dateToReturn = AddMonthsToDate(dateToReturn, "-60");
            }

            // Parses the string back so its year can be compared with the model year;
            // DateTime.Parse reads it under the current culture settings.
            date = DateTime.Parse(dateToReturn);

            // When CF's year difference between the purchase year and the model year is below -1,
            // the date is replaced by one in the year before the model year. It keeps today's
            // month and day.
            if (CF.GetYearsDifferenceBetweenYears(date.Year.ToString(), autoYear.ToString()) < -1)
            {
                var newYr = autoYear - 1;
                date = DateTime.Now;
                var newMth = date.Month;
                date = DateTime.Now;
                // The day is clamped to the length of the target month. For example, if today is
                // the 29th of February and newYr is not a leap year, DaysInMonth returns 28, so
                // the day becomes 28 instead of throwing.
                date = new DateTime(newYr, newMth, Math.Min(date.Day, DateTime.DaysInMonth(newYr, newMth)));
                // This path and the "Less than 6 months" path leave a ToShortDateString form,
                // while the shifted paths leave MM-dd-yyyy. Both forms pass through
                // CF.AddLeadingZerosToDate.
                dateToReturn = date.ToShortDateString();
            }

            return CF.AddLeadingZerosToDate(dateToReturn);
        }

        /// <summary>
        /// Shifts a date by a month count given as a string, with negative values moving backwards,
        /// and returns it as MM-dd-yyyy. The hyphens are literal separators in .NET custom formats,
        /// so they do not change with culture.
        /// </summary>
        private string AddMonthsToDate(string theDate, string Mths)
        {
            var revisedDate = "";
            // The month count comes from CF.ConvertStringToInteger, so "-8" becomes -8 before
            // being passed to AddMonths.
            int months = CF.ConvertStringToInteger(Mths);

            // A blank or whitespace date means "start from now", so callers can pass an empty
            // string instead of formatting today's date themselves.
            if (string.IsNullOrWhiteSpace(theDate))
            {
                theDate = $"{DateTime.Now.AddMonths(months):MM-dd-yyyy}";
                revisedDate = theDate;
            }
            else
            {
                // AddMonths clamps to the end of the target month, so the 31st moved to a 30-day
                // month becomes the 30th. Convert.ToDateTime throws a FormatException if theDate
                // is not readable under the current culture.
                theDate = $"{Convert.ToDateTime(theDate).AddMonths(months):MM-dd-yyyy}";
                revisedDate = theDate;
            }

            return revisedDate;
        }
        #endregion PRIVATE FUNCTIONS
        #endregion TRIPLE I FUNCTIONS
    }
}
