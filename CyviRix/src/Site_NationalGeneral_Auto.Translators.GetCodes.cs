/*
 * Maps answers from a submitted quote onto the option texts or codes that the carrier's auto
 * quoting form accepts, and adds a diagnostic that dumps page element ids. Most translators are
 * plain switch lookups on the submitted string. Each one falls back to a fixed default when the
 * input is unknown or blank, and a null string matches no case in a C# switch, so null takes the
 * default too. Several of them read the shared state, autoProduct and bodilyInjury fields, so
 * those must be set before the translators run. GetPurchaseDate turns a duration bucket into a
 * concrete date through AddMonthsToDate and CF helpers. GetLossesInLast5Years reduces a violation
 * list to a Yes/No answer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using CyviRix;
using System.Net.Mail;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium. Interactions;
using OpenQA.Selenium;
using CyviRix.Automation;
using System.Collections.ObjectModel;
using System.IO;
using OpenQA.Selenium.Support.Extensions;

namespace CyviRix
{
    public sealed partial class Site_NationalGeneral_Auto : WebSiteAutoCarrier
    {
        #region GetCodes

        /// <summary>
        /// Translates a prior liability limit, and the table used depends on both autoProduct and
        /// state.
        /// </summary>
        private string GetPriorLiability(string Submitted)
        {
            // For this product in TX the result is a short numeric code rather than a limit label.
            // Every other path returns label text.
            if (autoProduct == "Custom360 Auto 2.0" && state == "TX")
            {
                switch (Submitted)
                {
                    case "None Needed": return "3";
                    case "No Coverage": return "2";
                    // Limits are grouped into bands here: 30/60, 50/100 and 50 CSL share one code,
                    // and 100/300 through 300 CSL share another.
                    case "30/60":
                    case "50/100":
                    case "50 CSL": return "1";
                    case "100/300":
                    case "100 CSL":
                    case "300 CSL": return "9";
                    case "250/500":
                    case "500/500":
                    case "500 CSL": return "10";
                    // Unknown input gets the same code as the 100/300 band, not the lowest band.
                    default: return "9";
                }
            }
            else
            {
                // For other products in TX the floor is 30/60, so missing coverage lands there. A
                // split limit not listed, such as 25/50, also reaches 30/60 through the default.
                if (state == "TX")
                {
                    switch (Submitted)
                    {
                        case "None Needed":
                        case "No Coverage": return "30/60";
                        case "30/60": return "30/60";
                        case "50/100": return "50/100";
                        case "100/300": return "100/300";
                        case "250/500": return "250/500";
                        case "500/500": return "500/500";
                        // A 50 CSL prior limit is raised to 100 CSL, which is the lowest single
                        // limit in both label tables.
                        case "50 CSL":
                        case "100 CSL": return "100 CSL";
                        case "300 CSL": return "300 CSL";
                        case "500 CSL": return "500 CSL";
                        default: return "30/60";
                    }
                }
                else
                {
                    // Outside TX the floor is 10/20, and it absorbs None Needed, No Coverage and
                    // unknown input.
                    switch (Submitted)
                    {
                        case "None Needed":
                        case "No Coverage":
                        case "10/20": return "10/20";
                        case "15/30": return "15/30";
                        case "25/50": return "25/50";
                        case "50/100": return "50/100";
                        case "100/300": return "100/300";
                        case "250/500": return "250/500";
                        case "500/500": return "500/500";
                        case "50 CSL":
                        case "100 CSL": return "100 CSL";
                        case "300 CSL": return "300 CSL";
                        case "500 CSL": return "500 CSL";
                        default: return "10/20";
                    }//End Switch
                }//End Else
            }
        }//End GetPriorLiability

        private string GetMedicalPayment(string Submitted)
        {
            // A bodily injury value of "No Coverage" overrides whatever medical payment was
            // submitted, so bodilyInjury must already hold its translated value when this runs.
            if (bodilyInjury == "No Coverage") return "No Coverage";
            else if (autoProduct == "Custom360 Auto 2.0" && state == "TX" && Submitted != "None")
            {
                // For that product in TX, any submitted amount other than None becomes the single
                // option "2,500". Unlike the other branches, this value is written with a comma.
                return "2,500";
            }
            else
            {
                switch (state)
                {
                    case "TX":
                        // Amounts between offered options round up to the next one, so 2500
                        // becomes 5000 and 15000 becomes 25000. 50000 and 100000 are capped at
                        // 50000, and unknown input means no coverage.
                        switch (Submitted)
                        {
                            case "None": return "No Coverage";
                            case "500": return "500";
                            case "1000": return "1000";
                            case "2000": return "2000";
                            case "2500":
                            case "5000": return "5000";
                            case "10000": return "10000";
                            case "15000":
                            case "25000": return "25000";
                            case "50000":
                            case "100000": return "50000";
                            default: return "No Coverage";
                        }
                    case "AL":
                    case "FL":
                    default:
                        // AL, FL and every other state share one table with a ceiling of 10000, so
                        // 25000 becomes 10000. Unlike TX, an unrecognised amount defaults to 1000
                        // rather than No Coverage.
                        switch (Submitted)
                        {
                            case "None": return "No Coverage";
                            case "500": return "500";
                            case "1000": return "1000";
                            case "2000": return "2000";
                            case "2500":
                            case "5000": return "5000";
                            case "10000":
                            case "15000":
                            case "25000":
                            case "50000":
                            case "100000": return "10000";
                            default: return "1000";
                        }
                }
            }
        }//End GetMedicalPayment

        private string GetResidenceType(string Submitted)
        {
            // Owned homes and condos share one option and both rentals map to Rent. Living with
            // parents is treated as Other.
            switch (Submitted)
            {
                case "Home (owned)":
                case "Condo (owned)": return "Home/Condo Owner";
                case "Apartment":
                case "Rental Home/Condo": return "Rent";
                case "Mobile Home": return "Mobile Home Owner";
                case "Live With Parents":
                case "Other": return "Other";
                default: return "Other";
            }
        }//End GetResidenceType

        public string GetMaritalStatus(string Submitted)
        {
            // Values pass through unchanged except Domestic Partner, which takes the form's longer
            // label. Anything unrecognised or blank becomes Single.
            switch (Submitted)
            {
                case "Single": return "Single";
                case "Married": return "Married";
                case "Widowed": return "Widowed";
                case "Divorced": return "Divorced";
                case "Separated": return "Separated";
                case "Domestic Partner": return "Domestic Partnership";
                default: return "Single";
            }
        }//End GetMaritalStatus

        public string GetAntiTheft(string Submitted)
        {
            switch (Submitted)
            {
                case "None": return "None";
                case "Vehicle Recovery System": return "Recovery Device";
                case "Active":
                case "Alarm Only":
                case "Passive":
                case "Both Active and Passive":
                case "VIN# Etching":
                    // In AL and TX every device type except a recovery system collapses to the
                    // combined factory-installed option. Other states get the generic Anti-Theft
                    // option.
                    if (state == "AL" || state == "TX") return "Factory-Installed AT & Recov Disc";
                    else return "Anti-Theft";
                default: return "None";
            }
        }//End GetAntiTheft

        public string GetOccupation(string Submitted)
        {
            // Only Student and the government category keep a distinct value. Every listed
            // category and any unknown text return Other, so the long case list has the same
            // effect as the default.
            switch (Submitted)
            {
                case "Student": return "Student";
                case "Government/Military": return "Government";
                case "Homemaker/House person":
                case "Homemaker":
                case "Retired":
                case "Disabled":
                case "Unemployed":
                case "Agriculture/Forestry/Fishing":
                case "Farming/Forestry":
                case "Art/Design/Media":
                case "Banking/Finance/Real Estate":
                case "Finance/Banking":
                case "Business/Sales/Office":
                case "Sales":
                case "Manager":
                case "Retail Clerk":
                case "Office/Clerical Worker":
                case "Construction/Energy Trades":
                case "Construction Mining":
                case "Education/Library":
                case "Education":
                case "Engineer/Architect/Science/Math":
                case "Technical/Engineer/Science/Research":
                case "Information Technology":
                case "Technical/Enginer":
                case "Insurance":
                case "Legal/Law Enforcement/Security":
                case "Police/Public Safety/Military":
                case "Legal":
                case "Maintenance/Repair/Housekeeping":
                case "Maintenance Repair":
                case "Manufacturing/Production":
                case "Manufacturing Worker":
                case "Medical/Social Services/Religion":
                case "Personal Care/Service":
                case "Healthcare":
                case "Restaurant/Hotel Services":
                case "Restaurant/Hotel Service":
                case "Sports/Recreation":
                case "Travel/Transportation/Warehousing":
                case "Transporation/Driver":
                case "Other": return "Other";
                default: return "Other";
            }
        }//End GetOccupation

        private string GetYearsAtResidence(string Submitted)
        {
            // Zero to three years pass through as they are, while four through 14 and "15+"
            // collapse to ">3". Any other text, including "16" or a blank, returns "0".
            switch (Submitted)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                    return Submitted;
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                case "10":
                case "11":
                case "12":
                case "13":
                case "14":
                case "15+":
                    return ">3";
                default: return "0";
            }
        }//End GetYearsAtResidence

        /// <summary>
        /// Converts a how-long-owned bucket into a date by stepping back from today by a fixed
        /// number of months within each range. It then clamps the result against the vehicle year.
        /// </summary>
        private string GetPurchaseDate(string Submitted, int autoYear)
        {
            string theDate;

            // The starting point is today's date as text in the current culture's short format,
            // and AddMonthsToDate parses that text back.
            theDate = DateTime.Now.ToShortDateString();

			// "Less than 6 months" keeps today's date, and so does any bucket text that matches
			// none of the branches.
			if (Submitted=="Less than 6 months")
			{ //-0
			}
			else if (Submitted=="6 months to 1 year")
			{ //-8
				theDate= AddMonthsToDate(theDate,"-8");
			}
			else if (Submitted=="1 to 2 years")
			{ //-18
				theDate= AddMonthsToDate(theDate,"-18");
			}
			else if (Submitted=="2 to 5 years")
			{ //-36
				theDate= AddMonthsToDate(theDate,"-36");
			}
			else if (Submitted=="5 or more years")
			{  //-60
				theDate= AddMonthsToDate(theDate,"-60");
			}	

            //NatlGen doesn't allow the purchase date to be older than 1 year relative to the Auto's year
            DateTime dt = DateTime.Parse(theDate);
            // When the CF helper reports a difference below -1 between the purchase year and
            // autoYear, the date is rebuilt in the year before autoYear.
            if (CF.GetYearsDifferenceBetweenYears(dt.Year.ToString(), autoYear.ToString()) < -1)
            {
                //set year to one year older
                int setYr = autoYear - 1;
                dt = DateTime.Now;
                int setMo = dt.Month;
                dt = DateTime.Now;
                // Month and day come from today (the day capped to the target month's length) and
                // only the year is replaced. The bucket offset chosen above is discarded in this branch.
                dt = new DateTime(setYr, setMo, Math.Min(dt.Day, DateTime.DaysInMonth(setYr, setMo)));
                // The rebuilt date is formatted with the current culture's short pattern, and the
                // leading-zero helper then runs on it.
                theDate = dt.ToShortDateString();
            }

            //natl gen uses leading zeros.
            return CF.AddLeadingZerosToDate(theDate);
        }// End GetPurchaseDate        

		 /// <summary>
		 /// Shifts a date by a signed month count given as text, where negative values move
		 /// backwards. DateTime.AddMonths clamps the day to the target month's length, so day 31
		 /// moved back 8 months into a 30-day month becomes the 30th.
		 /// </summary>
		 private string AddMonthsToDate(string theDate,string Mths)
		 {
			string thisDate="";
			int intMths=CF.ConvertStringToInteger(Mths);

			// A blank input date means the shift is applied to the current date and time.
			if (string.IsNullOrWhiteSpace(theDate))
			{
				thisDate = DateTime.Now.AddMonths(intMths).ToString("MM/dd/yyyy");
			}
			else
			{
				// The input is parsed with the current culture, but the output always uses the
				// fixed MM/dd/yyyy pattern.
				thisDate= Convert.ToDateTime(theDate).AddMonths(intMths).ToString("MM/dd/yyyy");
			}
		
			return thisDate;
		 }//End AddMonthsToDate 

        /// <summary>
        /// Returns "Yes" as soon as one violation with a non-blank date is under five years old
        /// according to CF's year-difference helper. Entries without a date are skipped, and an
        /// empty list gives "No".
        /// </summary>
        private string GetLossesInLast5Years(List<DriverViolation> Losses)
        {
            foreach (DriverViolation Loss in Losses)
            {
                if (!string.IsNullOrWhiteSpace(Loss.ViolationDate))
                {
                    if (CF.GetYearsDifferenceFromDate(Loss.ViolationDate, false, false) < 5)
                        return "Yes";
                }
            }
            return "No";
        }//End GetLossesInLast5Years

        #endregion

		/////////////////////////////////////////////////////////////////////////////////////////////////////

        private void GetAllIDsOnPage()
        {
            // Only runs when the browser is the Chrome automation wrapper, and does nothing with
            // any other browser.
            if (browser is AutomateChrome)
            {
                AutomateChrome b = browser as AutomateChrome;
                // Collects the id of each input element on the current page, skipping elements
                // whose id is missing or blank.
                ReadOnlyCollection<IWebElement> elements = b._driver.FindElements(By.TagName ("input"));

                List<string> Ids = new List<string>();
                foreach (IWebElement element in elements)
                {
                    if (!string.IsNullOrWhiteSpace(element.GetAttribute("id")))
                    {
                        string curId = element.GetAttribute("id");
                        Ids.Add(curId);
                    }
                }

                // Select element ids are added after all input ids, so the list is grouped by tag
                // type. Duplicate ids are kept.
                ReadOnlyCollection<IWebElement> Dropdowns = b._driver.FindElements(By.TagName("select"));
                foreach (IWebElement Dropdown in Dropdowns)
                {
                    if (!string.IsNullOrWhiteSpace(Dropdown.GetAttribute("id")))
                    {
                        string curId = Dropdown.GetAttribute("id");
                        Ids.Add(curId);
                    }
                }

                // The file is opened in append mode, so each call writes one id per line after
                // whatever earlier calls wrote.
                using (StreamWriter file = new StreamWriter(@"C:\Users\jdoe\Desktop\IdList.txt", true))
                {
                    foreach (string Id in Ids)
                    {
                        file.WriteLine(Id);
                    }
                }
            }
        }//End GetAllIDsOnPage

	}//End Class Site_NationalGeneral_Auto
}//End Namespace CyviRix
