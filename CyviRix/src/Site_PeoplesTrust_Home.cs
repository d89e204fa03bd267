/*
 * Quotes a homeowners or dwelling-fire lead on an insurance carrier's web portal by driving a
 * browser through the portal's nested frames. GetDefaults and CarrierSpecificTranslator turn saved
 * defaults, the lead and the client into private fields that hold portal option texts, and the
 * page handlers type those fields later. ScanForPage works out the page from the URL, the login
 * box, the highlighted tab text or the quote wrapper, and returns the handler for it. Each handler
 * fills its page once, clicks on in HandsFree or prompts the agent, then blocks until the page
 * changes. Failures end in CreateZeroQuote, and Premium reads the rated result into PQ and saves
 * it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// Drives the carrier's quoting portal page by page. ScanForPage works out which page is
    /// showing and returns its handler. CarrierSpecificTranslator converts the lead into the
    /// portal's values before any page is filled. Each page handler fills its fields only on the
    /// first visit, guarded by its *Visited flag, then waits until the portal moves to another tab.
    /// </summary>
    public sealed class Site_PeoplesTrust_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Parsed form of the dwelling address, built once in CarrierSpecificTranslator. Location
        /// reads its street number, street name, street type and pre and post directions, because
        /// the portal takes each part in its own box or list.
        /// </summary>
        private StreetAddress StreetAddress;

        /// <summary>
        /// Set only for Palm Beach, Miami-dade and Broward. Limited water damage is cleared for
        /// every other county.
        /// </summary>
        private bool triCounty;
        /// <summary>
        /// "Yes" means the lead's Coverage A replaces the value the portal calculates. It comes
        /// from carrier defaults, from the prompt on the Coverages page, or is forced when the
        /// portal gives no value.
        /// </summary>
        private string useQRCoverageA;
        private bool blockTriCounty;

        /// <summary>
        /// Starts as the carrier default from GetDefaults and is forced to false outside the
        /// tri-county areas. Endorsements also sets it to true when the portal has already ticked
        /// the water exclusion, and it then decides whether WTRLIMITED is ticked.
        /// </summary>
        private bool limitedWaterDamage;

        /// <summary>
        /// Effective date text that the translator clamps into the portal's accepted window. A
        /// clamped value is written as MM/dd/yyyy, and a new purchase with a later future purchase
        /// date can move it to that date.
        /// </summary>
        private string effectiveDate;
        /// <summary>
        /// Ten digits with no punctuation, taken from the first phone source that has at least ten.
        /// In HandsFree a blank or "0" value is replaced with a fixed ten-digit placeholder so the
        /// required box is never empty.
        /// </summary>
        private string phoneNumber;
        /// <summary>
        /// Only filled when the main or alternate phone was usable. When the cell number is the
        /// only usable one, it goes into phoneNumber instead, so the same number is never typed in
        /// both boxes.
        /// </summary>
        private string phoneNumberCell;
        /// <summary>
        /// A blank or null value makes General tick the email-declined box instead of typing an
        /// address and choosing paperless.
        /// </summary>
        private string emailAddress;
        /// <summary>
        /// True only for the four military occupation texts listed in GetActiveMilitary. General
        /// only looks at it for individual entities, next to the birth date.
        /// </summary>
        private bool activeMilitary;
        /// <summary>
        /// Copied from the client. HandsFree replaces a blank value with a fixed placeholder date
        /// at the end of the translator so the required birth date box is filled.
        /// </summary>
        private string dateOFBirth;
        /// <summary>
        /// Portal roof type text from GetRoofType. When it is "Other", Dwelling also types the
        /// lead's raw roof material into the roof details box.
        /// </summary>
        private string roofType;
        /// <summary>
        /// Only set for a new purchase. It is either the lead's purchase date or the effective
        /// date, and it is also the base for occupyDate.
        /// </summary>
        private string purchaseDate;
        /// <summary>
        /// Purchase date plus the vacant days, capped at 30. It falls back to purchaseDate when the
        /// vacancy data is missing or cannot be read.
        /// </summary>
        private string occupyDate;
        /// <summary>
        /// Only set on the non-purchase path of the translator. It makes General tick the prior
        /// insurance proof box and type currentPolicyExpirationDate.
        /// </summary>
        private bool priorInsurance;
        /// <summary>
        /// The lead's current policy expiration date, or the lead's own effective date when that is
        /// blank.
        /// </summary>
        private string currentPolicyExpirationDate;
        /// <summary>
        /// True when the digits of the client's mailing address equal the digits of the dwelling
        /// address. Location then ticks the same-address box and skips the mailing fields and their
        /// validation click.
        /// </summary>
        private bool sameAddress;
        /// <summary>
        /// Distance in feet as text, either "300" or "1100", from GetHydrantDistance.
        /// </summary>
        private string distanceToHydrant;
        private string securedCommunity;
        /// <summary>
        /// "Owner" or "Tenant". Tenant also makes GetCoverageC return "None" and changes the agent
        /// prompt on the Dwelling page.
        /// </summary>
        private string occupancyType;
        private string usageType;
        /// <summary>
        /// A month count as text from GetMonthsOccupied, chosen in the occupiedMonths list when
        /// that list is present.
        /// </summary>
        private string monthsOccupied;
        /// <summary>
        /// "HVAC" when the home has central heat and air. Otherwise "Wall Unit" or "Other",
        /// depending on the site option file.
        /// </summary>
        private string primaryHeatAndCool;
        /// <summary>
        /// The lead's family count. HandsFree fills a blank one with "1", and HO forms turn any
        /// count of 5 or more into "5+".
        /// </summary>
        private string families;
        /// <summary>
        /// Portal structure name. Any value other than "Dwelling" makes the translator map
        /// unitsInFirewall and makes DwellingAttributes fill the firewall list.
        /// </summary>
        private string structureType;
        /// <summary>
        /// Update years are kept only when they are filled and differ from the year built. A blank
        /// one skips its box on the Dwelling page.
        /// </summary>
        private string heatingYear;
        private string plumbingYear;
        private string electricalYear;
        /// <summary>
        /// True when at least one of the heating, plumbing or electrical years survived the
        /// year-built filter. It makes Dwelling tick the remodeling box before typing the years.
        /// </summary>
        private bool Updates;
        /// <summary>
        /// Only mapped for non-dwelling structures, so it stays null for a single family home,
        /// which never reaches the firewall list.
        /// </summary>
        private string unitsInFirewall;

        /// <summary>
        /// Set only from the underwriting canceled flag and never cleared. It makes General tick
        /// the declined box and wait for the agent to type a reason.
        /// </summary>
        private bool declinedNonrenewedCanceled;

        /// <summary>
        /// Portal construction class from GetConstruction. Mixed construction values are resolved
        /// through the frame or masonry part of the lead.
        /// </summary>
        private string construction;

        /// <summary>
        /// Only a fire alarm text that contains "Central" sets this. The box is ticked when true
        /// and left alone otherwise.
        /// </summary>
        private bool fireAlarm;
        private bool burglarAlarm;
        /// <summary>
        /// "None" skips the sprinkler list on DwellingAttributes. Partial and full systems map to
        /// Class A and Class B.
        /// </summary>
        private string sprinklers;
        /// <summary>
        /// The roof covering, decking, attachment, wall connection and secondary water values are
        /// only sent when the lead has a wind mitigation form. Without one, only the roof shape and
        /// opening protection are sent.
        /// </summary>
        private string roofCovering;
        private string roofDecking;
        private string roofDeckAttachment;
        private string roofWallConnetion;
        private string roofShape;
        private string openingProtection;
        /// <summary>
        /// "Yes" or "No". Any other lead value becomes "No".
        /// </summary>
        private string secondaryWaterResistance;

        /// <summary>
        /// Starts as the lead's raw Coverage A text. Coverages replaces it with digits only, with
        /// the portal's figure, or with a county minimum, before typing it into COVA.
        /// </summary>
        private string coverageA;
        private string coverageB;
        private string coverageC;
        private string coverageE;
        private string coverageF;
        /// <summary>
        /// A portal option text such as "2%" or "Excluded". Coverages can still change "500" to
        /// "2%" when Coverage A is 250,000 or more.
        /// </summary>
        private string hurricaneDeductible;
        /// <summary>
        /// AOP deductible as plain digits, for example "1000". Coverages can lower it to 1000 for
        /// small Coverage A values or raise it to 1000 for large ones.
        /// </summary>
        private string allOtherPerils;
        private string fungusMold;
        private string screenedEnclosureCoverage;
        /// <summary>
        /// "50" when the lead asked for a 50% increase and blank otherwise. A blank value leaves
        /// the ORDINANCE list untouched.
        /// </summary>
        private string ordinanceLaw;

        /// <summary>
        /// Radio value for homeowner_agreeToDisclosure. It is "0" for individuals and for a blank
        /// entity type, and "1" for any other entity type.
        /// </summary>
        private string creditPermission;
        /// <summary>
        /// "Excellent", "Average" or "Poor", chosen in the estimated credit score list on the
        /// Disclosure page.
        /// </summary>
        private string insuranceScore;

        /// <summary>
        /// Makes the window maximize only on the first scan that finds a browser. A failed maximize
        /// is not tried again.
        /// </summary>
        private bool siteMaxed;

        /// <summary>
        /// Set both by Home and by the scanner whenever a later page is seen. Once it is true, the
        /// policyNum check can no longer send the run back to Home.
        /// </summary>
        private bool HomeVisited;
        private bool ProductSelectionVisited;
        /// <summary>
        /// Set when a DP form picks Dwelling Fire. It keeps Coverages from raising Coverage A and
        /// keeps Endorsements from setting ordinance or law and identity theft.
        /// </summary>
        private bool basicPolicy;
        private bool GeneralVisited;
        /// <summary>
        /// Index of the next "Validate Address" span to click. Buttons already clicked stay in the
        /// page, so each click has to target the next one. The order is prior address on General,
        /// then dwelling and mailing address on Location.
        /// </summary>
        private int validateButtonIndex;

        /// <summary>
        /// "0" or "1", used directly as the value of the homeowner_hasClaims radio button.
        /// </summary>
        private string claimsPaidInLast36Months;

        /// <summary>
        /// Like the other visited flags, it lets a rescan of the same tab skip the filling block
        /// while the Continue or prompt step and the wait still run.
        /// </summary>
        private bool LocationVisited;
        /// <summary>
        /// Loss count text chosen in homeowner_userClaimCount: "1", "2", "3" or "4 or more". It
        /// stays null when there are no claims, and then it is never read.
        /// </summary>
        private string numberOfLosses;
        private bool DwellingVisited;
        private bool DwellingAttributesVisited;
        private bool CoveragesVisited;
        private bool EndorsementsVisited;
        private bool CreditReportVisited;

        /// <summary>
        /// Portal quality grade text. Economy is sent as Standard, and unlisted grades default to
        /// Standard.
        /// </summary>
        private string homeQualityGrade;

        /// <summary>
        /// floor1 and floor2 are the option values, not the texts, of the portal's floor covering
        /// lists, and the percents are typed as text. SetFlooring fills all four.
        /// </summary>
        private string floor1;
        private string floor2;
        private string floor2Percent;
        private string floor1Percent;

        /// <summary>
        /// Producer text chosen in the producerID list. It comes from carrier defaults, from the
        /// only or first list entry, or from the agent's pick.
        /// </summary>
        private string producer;

        /// <summary>
        /// Story count text for the storyCount list. The raw lead value is used instead when
        /// storyCount is a text box.
        /// </summary>
        private string stories;

        /// <summary>
        /// Holds the name of a radio button, "00D" or "00E", rather than a yes or no value.
        /// </summary>
        private string paperlessPolicy;

        private string roofDeductibleAmount;
        /// <summary>
        /// Label text read next to the roof deductible checkboxes on the Endorsements page. It is
        /// used in the messages and descriptions built there, and it is "" when no matching
        /// checkbox was found.
        /// </summary>
        private string stdRoodDeductibleAmount;
        private string highRoodDeductibleAmount;

        /// <summary>
        /// Premium text the scanner last read, compared with the saved one to spot a re-rate.
        /// </summary>
        private string theQuote;

        /// <summary>
        /// Quote reference text read from the quoteBottom span on the premium page and saved as
        /// PQ.PolicyId.
        /// </summary>
        private string pid;

        /// <summary>
        /// Always "No Coverage" because of GetSolarPanel, and chosen in the SOLAR list whenever
        /// that list exists.
        /// </summary>
        private string solarPanel;

        /// <summary>
        /// Used in the agent prompts and passed to LoginCheck as the key for the credential prompt.
        /// </summary>
        public override string CarrierName => "Peoples Trust";
        /// <summary>
        /// Fixed id stored on carrier defaults that this class saves, such as the producer default
        /// written from ProductSelection.
        /// </summary>
        public override Guid Carrier_Id => new Guid("a0fecca1-33b1-11ea-b9f6-000d3a7ae61a");

        /// <summary>
        /// Staging logins only go to a staging host when the QR id matches. StageUser1 is checked
        /// first, so it always gets the first staging host and never reaches the second.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
	        // CLI?.Username is null when there is no login record, so both staging tests fail and
	        // the run falls through to the live host.
	        if (CLI?.Username == "StageUser1" && (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR000000000001"))) return "https://peoplestrust55.staging.ptsapp.com/logIn.cfm";
            // The QR id test repeats the one above, so a staging username without a matching QR id
            // gets the live host like any other login.
            if ((CLI?.Username == "StageUser2" || CLI?.Username == "StageUser1") && 
                (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR000000000001"))) 
                return "https://peoplestrust55.staging2.ptsapp.com/logIn.cfm";
            // Every other login, including a null CLI, uses the live host.
            return "https://peoplestrust55.live.ptsapp.com/logIn.cfm";
        }

        /// <summary>
        /// All setup is done by the base constructor. The fields above keep their defaults until
        /// GetDefaults and CarrierSpecificTranslator assign them.
        /// </summary>
        public Site_PeoplesTrust_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null,
            BrowserType BrowserType = BrowserType.Chrome)
            : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
        }

        /// <summary>
        /// Opens an existing quote through Quote Search. Each step stops if the browser window has
        /// gone ("NoPage").
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            // Quote Search is a link in the title bar frame, so the top frame is attached before
            // the click.
            AttachToTopFrame();
            infoBox.Update(browser.SafehWnd(), "Clicked Quote Search", LogFileName, false);
            if (browser.LinkByTitleClick("Quote Search") == "NoPage") return;
            // The search box is in the main frame, so the frame is switched before the policy id
            // is typed.
            AttachToMainFrame();
            infoBox.Update(browser.SafehWnd(), "Entering Policy ID", LogFileName, false);
            if (browser.TextBoxByNameSetValue("searchField", PolicyID) == "NoPage") return;
            infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName, false);
            // The empty block means the outcome of the last click changes nothing; the method ends
            // either way.
            if (browser.ImageByIdClick("SearchButton", "NoRegEx") == "NoPage") { }
        }

        /// <summary>
        /// Missing defaults leave producer and useQRCoverageA null. They also leave
        /// limitedWaterDamage false, because TryParse writes false when it fails.
        /// </summary>
        protected override void GetDefaults()
        {
            // FirstOrDefault gives null when no default of that name exists, and the
            // null-conditional passes that null on instead of throwing.
            useQRCoverageA = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "PeoplesTrustUseCoverageA")?.DefaultValue;
            producer = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "PeoplesTrustProducer")?.DefaultValue;
            // bool.TryParse accepts "true" or "false" in any letter case, so any other saved text
            // also reads as false.
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "PeoplesTrustLimitedWaterDamage")?.DefaultValue, out limitedWaterDamage);
        }
        /// <summary>
        /// Builds every portal value from the lead before any page is filled. The page handlers
        /// read only these fields, so a value that is wrong here stays wrong across the whole run.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // addDesc is appended to rather than replaced, so this tag joins whatever description
            // text is already there.
            if (ho.FormType.Contains("DP")) addDesc += "PTBasicChoice";

            // This is only logged. Nothing in this class reads the zoom level afterwards.
            Logging.writeLog("Zoom Level is " + CF.GetZoomLevel(), LogFileName);

            // Parsed here once. Location later splits the dwelling address into the portal's
            // separate boxes from this object.
            StreetAddress = new StreetAddress(ho.Address);

            // The county names are compared exactly as written, and Miami-Dade is matched as
            // "Miami-dade" or "Miami-Dade". GetIncreasedCoverageA uses the same spellings.
            triCounty = false;
            if (ho.County == "Palm Beach" || ho.County == "Miami-dade" || ho.County == "Miami-Dade" || ho.County == "Broward") triCounty = true;

            // The limited water damage carrier default only applies in the three tri-county areas.
            if (!triCounty)
            {
                limitedWaterDamage = false;
            }

            // The portal accepts an effective date from tomorrow up to 45 days out. Example: if
            // today is 03/10, an effective date of 03/10 becomes 03/11, and one of 06/01 becomes
            // 04/24.
            effectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            // Convert.ToDateTime parses with the current culture. There is no catch in this
            // method, so an effective date it cannot read throws out of the translator.
            DateTime quoteDate = Convert.ToDateTime(effectiveDate);
            // This is today at midnight, built by a round trip through the short date string, so
            // the time of day does not affect the comparison below.
            DateTime todayPlus1 = Convert.ToDateTime(DateTime.Now.ToShortDateString());
            if (quoteDate <= todayPlus1)
            {
                effectiveDate = DateTime.Now.AddDays(1).ToString("MM/dd/yyyy");
            }
            else if (CF.GetDaysDifferenceFromDate(effectiveDate) > 45)
            {
                // The test is strictly greater than 45, so a date exactly 45 days out is kept, and
                // anything later is replaced by today plus 45 days.
                effectiveDate = DateTime.Now.AddDays(45).ToString("MM/dd/yyyy");
            }

            // Uses the first source that has at least 10 digits: main phone, then alternate, then
            // cell. Only the first 10 digits are kept. A cell number goes in the second phone
            // field only when the main or alternate number was used.
            if (CF.GetNumbersOnly(client.PhoneNumber).Length >= 10)
            {
                // Substring keeps the leading ten digits. Example: twelve digits from a number
                // with a two-digit extension keep the first ten and drop the extension.
                phoneNumber = CF.GetNumbersOnly(client.PhoneNumber).Substring(0, 10);
                // A cell number under 10 digits leaves phoneNumberCell null, and General then
                // skips the second phone box.
                if (CF.GetNumbersOnly(client.PhoneCell).Length >= 10)
                    phoneNumberCell = CF.GetNumbersOnly(client.PhoneCell).Substring(0, 10);
            }
            else if (CF.GetNumbersOnly(client.PhoneNumberAlt).Length >= 10)
            {
                // The alternate number is only used when the main number has fewer than 10 digits.
                // The cell number again goes to the second box.
                phoneNumber = CF.GetNumbersOnly(client.PhoneNumberAlt).Substring(0, 10);
                if (CF.GetNumbersOnly(client.PhoneCell).Length >= 10)
                    phoneNumberCell = CF.GetNumbersOnly(client.PhoneCell).Substring(0, 10);
            }
            else if (CF.GetNumbersOnly(client.PhoneCell).Length >= 10)
            {
                // Used only when neither the main nor the alternate number is usable, and
                // phoneNumberCell then stays empty.
                phoneNumber = CF.GetNumbersOnly(client.PhoneCell).Substring(0, 10);
            }

            // CF.GetValidEMail decides what is kept. A blank result sends General down the
            // email-declined path.
            emailAddress = CF.GetValidEMail(client.EmailAddress);
            // Any occupation outside the four listed military ranks, blank included, gives false.
            activeMilitary = GetActiveMilitary(client.Occupation);

            // These strings are radio-button names on the General page, not yes/no values.
            paperlessPolicy = client.EPolicy ? "00D" : "00E";

            // Copied as it is. Only HandsFree replaces a blank birth date, at the end of this
            // method.
            dateOFBirth = client.DateOfBirth;
            // An unlisted roof material maps to "Other", which makes Dwelling type the raw
            // material text into the detail box.
            roofType = GetRoofType(ho.RoofMaterial);
            // New purchase: the purchase date and occupy date must line up with the effective
            // date. A blank date or a 0001 placeholder date means the purchase date is taken to be
            // the effective date.
            if (ho.NewPurchase == "Yes")
            {
                if (string.IsNullOrWhiteSpace(ho.PurchaseDate) || ho.PurchaseDate.Contains("0001"))
                {
                    purchaseDate = effectiveDate;
                }
                else
                {
                    purchaseDate = ho.PurchaseDate;
                    // When the day difference is negative, the effective date moves to the
                    // purchase date, but only if that date is still in the future. When it is
                    // positive, the purchase date is pulled to the effective date and the agent is
                    // told.
                    int daysBetweenDates = CF.GetDaysDifferenceBetweenDates(purchaseDate, effectiveDate);
                    if (daysBetweenDates < 0)
                    {
                        // A purchase date of today converts to midnight and is never later than
                        // now, so only a purchase date from tomorrow on moves the effective date.
                        if (Convert.ToDateTime(purchaseDate) > DateTime.Now)
                            effectiveDate = purchaseDate;
                    }
                    else if (daysBetweenDates > 0)
                    {
                        purchaseDate = effectiveDate;
                        // pqMessages collects notes for the agent, and each note here ends with
                        // its own line break.
                        pqMessages += "Purchase Date set to " + purchaseDate + " in order to receive quote." + Environment.NewLine;
                    }
                }

                // Occupy date = purchase date + days vacant, capped at 30. Example: purchase 05/01
                // with 45 days vacant gives 05/31. A parse failure is swallowed, and occupyDate
                // then falls back to the purchase date.
                if (ho.underwriting != null && !string.IsNullOrWhiteSpace(ho.underwriting.DaysVacant))
                    try
                    {
                        double daysForOccupy;
                        if (CF.ConvertStringToInteger(ho.underwriting.DaysVacant) > 30)
                            daysForOccupy = 30;
                        else
                            daysForOccupy = CF.ConvertStringToDouble(ho.underwriting.DaysVacant);
                        // AddDays takes the double. Any fraction only adds hours, which the
                        // date-only format then drops. Convert.ToDateTime throws on an unreadable
                        // purchase date, and the empty catch below absorbs it.
                        occupyDate = Convert.ToDateTime(purchaseDate).AddDays(daysForOccupy).ToString("MM/dd/yyyy");
                    }
                    catch
                    {
                    }

                // This also covers a null underwriting record and a blank DaysVacant, since
                // occupyDate is only assigned inside the try.
                if (string.IsNullOrWhiteSpace(occupyDate)) occupyDate = purchaseDate;
            }
            else
            {
                // Any one of these signals counts as prior insurance. If there is no expiration
                // date, the lead's effective date is used in its place.
                if (ho.CurrentlyInsured == "Yes" || ho.AnyLapses == "No" || !CF.DateIsPast(ho.PropertyCurrentPolicyExpDate))
                {
                    // Only one of the three tests has to hold. Example: a lead marked as not
                    // currently insured but with no lapses still counts as insured.
                    priorInsurance = true;
                    if (string.IsNullOrWhiteSpace(ho.PropertyCurrentPolicyExpDate))
                        currentPolicyExpirationDate = ho.PolicyEffectiveDate;
                    else
                        currentPolicyExpirationDate = ho.PropertyCurrentPolicyExpDate;
                }
            }


            // The addresses count as the same when their digits match, so street names are
            // ignored. Example: "12 Oak St" and "12 Elm Ave" both give "12".
            if (CF.GetNumbersOnly(client.Address) == CF.GetNumbersOnly(ho.Address)) sameAddress = true;
            else sameAddress = false;

            // GetHydrantDistance turns the lead's distance band into feet, and an unknown band
            // counts as within 1000 feet.
            distanceToHydrant = GetHydrantDistance(ho.FireHydrant);

            securedCommunity = GetSecuredCommunity(ho.GatedCommunity);

            // Occupancy and usage both come from the same UsageType. Occupancy picks owner or
            // tenant, and usage picks primary or secondary.
            occupancyType = GetOccupancyType(ho.UsageType);

            usageType = GetUsageType(ho.UsageType);

            monthsOccupied = GetMonthsOccupied(ho.MonthsOwnerOccupied);

            // The RCE.xml option decides whether a home without central heat and air is reported
            // as a wall unit or as other.
            if (ho.CentralHeatAndAir == "No")
            {
                // The option file is read from the shared site options folder on every run, so
                // changing it takes effect on the next quote.
                if (XMLClass.GetBooleanNodeValue(Path.Combine(QRGlobals.SiteOptionsFolder, "RCE.xml"), "Options/UseWallWindUnit"))
                    primaryHeatAndCool = "Wall Unit";
                else
                    primaryHeatAndCool = "Other";
            }
            else
            {
                primaryHeatAndCool = "HVAC";
            }

            families = ho.Families;
            // HandsFree cannot ask the agent, so a blank families value becomes 1.
            if (string.IsNullOrWhiteSpace(families) && handsFree)
                families = "1";
            // HO forms cap the families list at "5+". Example: 6 becomes "5+".
            if (!string.IsNullOrWhiteSpace(families) && ho.FormType.Contains("HO") && CF.ConvertStringToInteger(families) >= 5)
                families = "5+";

            // The value returned here also decides below whether unitsInFirewall is mapped at all.
            structureType = GetStructureType(ho.StructureType);

            // GetStories checks ho.StructureType itself, so condos and apartments get one story
            // whatever this argument holds.
            stories = GetStories(ho.Stories);

            // A system update year equal to the year built is not a renovation, so it is left out.
            // The remodeling checkbox is only ticked when at least one year remains.
            if (!string.IsNullOrWhiteSpace(ho.UpdateHeatingYear) && ho.UpdateHeatingYear != ho.YearBuilt)
                heatingYear = ho.UpdateHeatingYear;
            if (!string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear) && ho.UpdatePlumbingYear != ho.YearBuilt)
                plumbingYear = ho.UpdatePlumbingYear;
            if (!string.IsNullOrWhiteSpace(ho.UpdateElectricalYear) && ho.UpdateElectricalYear != ho.YearBuilt)
                electricalYear = ho.UpdateElectricalYear;

            if (!string.IsNullOrWhiteSpace(heatingYear) || !string.IsNullOrWhiteSpace(plumbingYear) ||
                !string.IsNullOrWhiteSpace(electricalYear))
                Updates = true;
            else
                Updates = false;

            // The firewall units field only appears for non-dwelling structures, so it is only set
            // for them.
            if (structureType != "Dwelling") unitsInFirewall = GetUnitsInFireWall(ho.UnitsInFirewall);

            if (ho.underwriting != null)
            {
                // The flag is only ever set to true here. A lead without an underwriting record
                // leaves it false.
                if (ho.underwriting.InsuranceCanceled) declinedNonrenewedCanceled = true;
            }

            // Mixed masonry and frame values are resolved inside GetConstruction by mapping the
            // frame or masonry part of the lead.
            construction = GetConstruction(ho.Construction);

            // An unlisted grade is sent as Standard.
            homeQualityGrade = GetHomeQualityGrade(ho.QualityGrade);

            // SetFlooring fills floor1, floor2 and both percents from the lead's covering
            // percentages, with defaults when none were given.
            SetFlooring();

            // Only a central alarm counts. Any fire alarm text without "Central" leaves the box
            // unticked, and so does the burglar alarm test on the next line.
            if (!string.IsNullOrWhiteSpace(ho.FireAlarm) && ho.FireAlarm.Contains("Central")) fireAlarm = true;
            if (!string.IsNullOrWhiteSpace(ho.BurglarAlarm) && ho.BurglarAlarm.Contains("Central")) burglarAlarm = true;
            // An unknown sprinkler value becomes "None", which skips the sprinkler list.
            sprinklers = GetSprinklers(ho.Sprinklers);

            // Unknown or unlisted coverings count as non-FBC.
            roofCovering = GetRoofCovering(ho.RoofCovering);
            // Roof decking always goes in as dimensional lumber. The lead does not supply it.
            roofDecking = "Dimensional Lumber (Wood)";
            roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
            roofWallConnetion = GetRoofWallConnection(ho.RoofWallConnection);
            // GetRoofShape can add a hip roof credit note to pqMessages while it maps the shape.
            roofShape = GetRoofShape(ho.RoofShape);
            // Counties where homes built in 2012 or later always get Class A opening protection.
            // The exact county name must match, e.g. "Miami-Dade" here.
            List<string> f10 = new List<string>
            {
                "Escambia",
                "Pinellas",
                "Manatee",
                "Sarasota",
                "Charlotte",
                "Lee",
                "Collier",
                "Monroe",
                "Miami-Dade",
                "Broward",
                "Palm Beach",
                "Martin",
                "Saint Lucie",
                "Indian River",
                "Brevard",
                "Hardee",
                "DeSoto",
                "Hendry",
                "Okeechobee",
                "Glades"
            };
            if (CF.ConvertStringToInteger(ho.YearBuilt) >= 2012 && f10.Contains(ho.County))
                openingProtection = "Hurricane (Class A)"; // 6/22/2020 - PT changed the coverage to only select A or B regardless of water frontage
            else
            {
                // The A3 flag takes priority over the mapped opening protection value.
                if (ho.OpeningProtectionA3)
                    openingProtection = "Hurricane (Class A)";
                else
                    openingProtection = GetOpeningProtection(ho.OpeningProtection);
            }

            // Any value other than "Yes" is sent as "No".
            secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);

            // The raw lead text is kept here. Coverages replaces it with digits only, the portal's
            // figure or a county minimum before typing it.
            coverageA = ho.CoverageA;
            string coverageBPercent;
            // A "Custom" Coverage B is turned into a percent of Coverage A before it is mapped to
            // the portal's list.
            if (ho.CoverageBPercent == "Custom")
                coverageBPercent = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
            else
                coverageBPercent = ho.CoverageBPercent;
            // GetCoverageB receives either the lead's percent text or a percent worked out from a
            // custom dollar amount. Example: "10%" gives "10", and an unlisted percent gives "2".
            coverageB = GetCoverageB(coverageBPercent);
            string coverageCPercent = string.Empty;


            // A custom Coverage C at or below 10% of Coverage A is forced to "10", which
            // GetCoverageC handles. Example: C 15,000 with A 200,000 is 7.5%, so it becomes "10".
            // A zero or blank A skips the division, and the shared percent helper is used instead.
            if (ho.CoverageCPercent == "Custom")
            {
                if (!(string.IsNullOrWhiteSpace(coverageA) || coverageA == "0"))
                {
                    // Convert.ToDecimal needs plain numeric text. A Coverage C or A it cannot read
                    // throws out of the translator, because nothing here catches it.
                    decimal coverageCtemp = Convert.ToDecimal(ho.CoverageC);
                    decimal coverageAtemp = Convert.ToDecimal(coverageA);
                    // Example: C 30,000 with A 200,000 gives 15%, so nothing is forced and the
                    // shared helper chooses the percent.
                    decimal finalPct = (coverageCtemp / coverageAtemp) * 100;
                    // A percent of exactly 0 skips the forcing, so a zero Coverage C goes to the
                    // helper instead of becoming "10".
                    if (finalPct <= 10 && finalPct != 0)
                        coverageCPercent = "10";
                }
                if (string.IsNullOrWhiteSpace(coverageCPercent))
                    coverageCPercent = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
            }
            else
            {
                coverageCPercent = ho.CoverageCPercent;
            }

            // GetCoverageC reads occupancyType, which is assigned further up, so this call has to
            // stay after GetOccupancyType.
            coverageC = GetCoverageC(coverageCPercent);
            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(ho.CoverageF);
            // Coverages can still turn a "500" deductible into "2%" when Coverage A is 250,000 or
            // more.
            hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
            // Unlisted AOP amounts become "1000". Coverages may change this again to meet the
            // Coverage A limits.
            allOtherPerils = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            fungusMold = GetFungusMold(ho.FungusMold);
            // The screened enclosure amount is a dollar text. Amounts over 50,000 or not in the
            // list map to "No Coverage", which skips HCANE4SCRN.
            screenedEnclosureCoverage = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho)); //Endorsement
            // Only "50%" yields a value, so the ORDINANCE list is set only for that choice.
            ordinanceLaw = GetIncreasedOrdinanceLawLimit(ho.AdditionalLawOrdinance); //Endorsement

            // Claims are counted against the lead's own id through the front door service.
            SetClaims(QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id));
            // "0" is the disclosure radio value for individuals. Any other entity type sends "1".
            creditPermission = "0";

            if (client.CreditPermission == "Yes")
            {
                // The agent is only given a message here. creditPermission does not depend on the
                // lead's credit permission.
                pqMessages += "Per Carrier, Insurance score not run during quote. Insurance score can be run before binding." + Environment.NewLine + Environment.NewLine;
            }
            // GetSolarPanel returns "No Coverage" whatever it is given, so the SOLAR list always
            // gets that value.
            solarPanel = GetSolarPanel("No Coverage"); //Endorsement
            // This runs after the default of "0", so any non-blank entity type other than
            // Individual switches the disclosure radio to "1". A blank entity type keeps "0".
            if (!string.IsNullOrWhiteSpace(client.EntityType) && (client.EntityType != "Individual"))
            {
                creditPermission = "1";
            }

            // Unlisted or blank assumed ratings become Excellent, with a note added to pqMessages.
            insuranceScore = GetInsuranceScore(client.AssumedCreditScore);

            // HandsFree placeholders fill fields the portal requires, so an unattended run does
            // not stall on them. The wind mitigation date is written back onto the lead.
            if (handsFree)
            {
                // A phone number of "0" is treated the same as a blank one.
                if (string.IsNullOrWhiteSpace(phoneNumber) || phoneNumber == "0") phoneNumber = "5555555555";
                if (string.IsNullOrWhiteSpace(ho.WindMitigationInspectionDate))
                    ho.WindMitigationInspectionDate = DateTime.Now.ToString("MM/dd/yyyy");
                // Only HandsFree fills the birth date. With an agent, a blank birth date is typed
                // as blank.
                if (string.IsNullOrWhiteSpace(dateOFBirth)) dateOFBirth = "01/01/1970";
            }

            // The method always returns true. Problems above either throw or leave a field unset
            // for the pages to deal with.
            return true;
        }

        /// <summary>
        /// Order matters. The DNS error page and the login box are checked before any frame, and
        /// the product page comes before the tab bar. The premium page is checked before the Home
        /// page, and Home is matched only until it has been visited.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            // Reset on every scan. It is set to true once a browser window is found or the site is
            // about to be created.
            pageFound = false;

            // Attaching first makes browser.Exists reflect whether a portal window is open right
            // now.
            AttachToPage();

            // On the first scan an open session is either closed (always in HandsFree) or reused
            // if the agent chooses to.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName, false);
                    try
                    {
                        AttachToTopFrame();
                        // Logout is tried before closing so the portal session ends. A missing
                        // button throws into the empty catch and the window is still closed.
                        browser.ButtonByIdClick("LogoutButton");
                    }
                    catch { }
                    // Closing here leaves browser.Exists false, so the check below opens a fresh
                    // site on this same first scan.
                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    // A new topmost Form owns the message box so it shows above the browser
                    // window.
                    if (MessageBox.Show(new Form { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine +
                            "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine +
                            "(No will close window and start a new session)",
                            CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName, false);
                        try
                        {
                            AttachToTopFrame();
                            browser.ButtonByIdClick("LogoutButton");
                        }
                        catch { }
                        browser.Close();
                        browser.ButtonByIdClick("LogoutButton");
                        // An empty message clears the info box.
                        infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                    }
                }
            }

            // With no browser, the first scan opens the site and later scans return nothing.
            if (!browser.Exists)
            {
                if (firstRun)
                {
                    // firstRun is cleared so that a browser which is missing later returns null
                    // instead of reopening the site.
                    firstRun = false;
                    pageFound = true;
                    // CreateSite is returned as the handler to run, not called here.
                    return CreateSite;
                }
                pageFound = false;
                return null;
            }
            // The window is only maximized once per run.
            if (!siteMaxed)
            {
                // Set before the attempt, so a maximize that throws is not retried on later scans.
                siteMaxed = true;
                try
                {
                    browser.Maximize();
                    browser.BringToFront();
                }
                catch { }
            }
            pageFound = true;
            // Any scan that gets this far ends the first run, whatever page is found.
            firstRun = false;

            // The DNS error URL is checked before any frame work, because the error page has none
            // of the portal's frames.
            if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                return DNSErrorPage;

            // The username box only appears on the login page, so it is tested before the frame
            // checks.
            if (browser.TextBoxByIdExists("username")) return LoginPage;

            // In HandsFree a session found already logged in was not started by this run. It is
            // logged out and reopened, so the quote runs under the current logins. If no login box
            // appears, a zero quote is recorded.
            if (!LoginVisited && handsFree)
            {
                browser.ButtonByIdClick("LogoutButton");
                CF.WaitUsingTicks(2);
                if (browser.Exists) browser.Close();
                // Clearing CreateSiteVisited lets CreateSite open the site again in the same run.
                CreateSiteVisited = false;
                CreateSite();
                // The login page is attached with the full timeout, because a fresh site can take
                // a while to load.
                browser.AttachToPageByURL("ptsapp.com/logIn", AttachToPageTimeoutLength);
                if (!browser.TextBoxByIdExists("username"))
                {
                    CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                    browser.Close();
                }
                // Reattach before leaving so the next scan starts from the current page.
                AttachToPage();
                // Returning null ends this scan without a handler. The next scan finds the login
                // page or no browser.
                return null;
            }

            // AttachToMainFrame is false when neither the main frame nor the password change page
            // was found, and the scan then falls to the final null.
            if (AttachToMainFrame())
            {
                // The old password box only appears on the forced password change page.
                if (browser.TextBoxByIdExists("oldPassword")) return PasswordResetPage;
                try
                {
                    // The product page and the tab pages load inside objTabFrame, within the main
                    // frame.
                    browser.FrameAttachByName("objTabFrame");
                    // An effectiveDate box inside objTabFrame marks the product selection page. A
                    // missing frame throws and is caught, and the checks go on.
                    if (browser.TextBoxByIdExists("effectiveDate"))
                    {
                        // Marking Home as visited stops a slow product page load from being
                        // mistaken for the Home page.
                        HomeVisited = true; //Making it too fast so sometimes the quote page takes 16 seconds and it goes back to the start
                        return ProductSelection;
                    }
                }
                catch { }

                // Reattach to main, because the frame attach above may have moved into
                // objTabFrame.
                AttachToMainFrame();
                // The highlighted tab's text decides the page handler. An unknown tab text falls
                // through to the premium and Home checks.
                if (browser is AutomateChrome chrome)
                {
                    try
                    {
                        var currentTabText = "";
                        // Only the first link with the TabLinkCurrent class is read. An empty list
                        // or blank text leaves currentTabText blank and skips the switch.
                        var taby = chrome.FindElementsByXPath("//a[@class=\"TabLinkCurrent\"]");
                        if (taby.Count > 0 && !string.IsNullOrWhiteSpace(taby[0].Text))
                            currentTabText = taby[0].Text;

                        // The page handlers run inside objTabFrame, so the frame is entered before
                        // one is returned.
                        browser.FrameAttachByName("objTabFrame");

                        if (taby.Count > 0 && !string.IsNullOrWhiteSpace(currentTabText))
                        {
                            HomeVisited = true; //Making it too fast so sometimes the quote page takes 16 seconds and it goes back to the start
                            // Tab texts are matched exactly. "Disclosure" goes to CreditReport,
                            // and any other text falls through to the premium and Home checks.
                            switch (currentTabText)
                            {
                                case "General":
                                    return General;
                                case "Location":
                                    return Location;
                                case "Dwelling":
                                    return Dwelling;
                                case "Dwelling Attributes":
                                    return DwellingAttributes;
                                case "Coverages":
                                    return Coverages;
                                case "Endorsements":
                                    return Endorsements;
                                case "Disclosure":
                                    return CreditReport;
                            }
                        }
                    }
                    catch { }
                }
                // quoteDisplayWrapper only exists once the quote has been rated.
                if (browser.DivByIdExists("quoteDisplayWrapper"))
                {
                    HomeVisited = true; //Making it too fast so sometimes the quote page takes 16 seconds and it goes back to the start
                    return Premium;
                }

                // policyNum sits in the title bar, so the top frame is attached for this check.
                AttachToTopFrame();
                if (browser.TextBoxByIdExists("policyNum") && !HomeVisited) return Home;


                // A short pause before returning null, so an unrecognized page is not rescanned at
                // once.
                CF.WaitUsingTicks(1);
            }

            // Null means no handler fits this page yet.
            return null;
        }

        private void AttachToPage()
        {
            // The default page is tried with a 1-second timeout first, then the login page with
            // the full timeout.
            browser.AttachToPageByURL("ptsapp.com/default", 1);
            // When the default page attach finds nothing, browser.Exists is false and the login
            // page is tried with the longer timeout.
            if (!browser.Exists) browser.AttachToPageByURL("ptsapp.com/logIn", AttachToPageTimeoutLength);
        }

        /// <summary>
        /// The main frame sits inside ptsFrame1. The password change page has no "main" frame, so
        /// it is found by its URL instead.
        /// </summary>
        private bool AttachToMainFrame()
        {
            // Reattaching the page first resets the frame path, so ptsFrame1 is entered from the
            // top every time.
            AttachToPage();
            browser.FrameAttachByName("ptsFrame1");
            // The frame must be checked for before attaching, because the password change page is
            // found by URL instead.
            if (browser.CheckFrameExistsByName("main"))
                return browser.FrameAttachByName("main");
            else if (browser.FrameFindByURL("/Users/changePasswordMaint.cfm"))
                return true;
            else return false;
        }

        /// <summary>
        /// Moves into the titleBar frame under ptsFrame1, where Quote Search, policyNum and the
        /// Logout button are. It returns whether that frame attached.
        /// </summary>
        private bool AttachToTopFrame()
        {
            AttachToPage();
            browser.FrameAttachByName("ptsFrame1");
            // Returns false when titleBar is not present, and callers here ignore the result.
            return browser.FrameAttachByName("titleBar");
        }

        /// <summary>
        /// Reads the coverages back from the premium page into PQ. Every read is optional, and a
        /// missing table leaves the earlier PQ values in place.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            // Only the Chrome wrapper can read the page elements, so with any other browser PQ
            // keeps its earlier values apart from the wind mitigation flag and the deductible
            // formatting at the end.
            try
            {
                if (browser is AutomateChrome chrome)
                {
	                try
	                {
		                // A missing coverage table throws into the inner catch, so the ordinance
		                // and deductible reads below still run.
		                IWebElement covTable = chrome.FindElementById("table", "coverageTable");
		                var covRows = covTable.FindElements(By.XPath(".//tr"));
		                // Each row is matched on the coverage name in its first cell, and only the
		                // digits of the second cell are kept.
		                for (int i = 0; i < covRows.Count; i++)
		                {
			                var covCells = covRows[i].FindElements(By.XPath(".//td"));
			                // Rows with fewer than two cells, such as header rows, are skipped.
			                if (covCells.Count < 2) continue;
			                var covName = covCells[0].Text;
			                var covValue = covCells[1].Text;
			                if (string.IsNullOrWhiteSpace(covName) || string.IsNullOrWhiteSpace(covValue)) continue;
			                // The tests use Contains and the first match wins. Example: a row
			                // "Dwelling" with "$250,000" gives PQ.CoverageA "250000".
			                if (covName.Contains("Dwelling"))
				                PQ.CoverageA = CF.GetNumbersOnly(covValue);
			                else if (covName.Contains("Other Structure"))
				                PQ.CoverageB = CF.GetNumbersOnly(covValue);
			                else if (covName.Contains("Personal Property"))
				                PQ.CoverageC = CF.GetNumbersOnly(covValue);
			                else if (covName.Contains("Loss of Use"))
				                PQ.CoverageD = CF.GetNumbersOnly(covValue);
			                else if (covName.Contains("Personal Liability"))
				                PQ.CoverageE = CF.GetNumbersOnly(covValue);
			                else if (covName.Contains("Medical Payments"))
				                PQ.CoverageF = CF.GetNumbersOnly(covValue);
		                }
	                }
	                catch{ }

	                // The ordinance value is the cell after the label with spaces removed. No
	                // label means "0".
	                var OLLabel = chrome.FindElementsByXPath("//td[text()=\"Ordinance or Law\"]");
	                if (OLLabel.Count > 0)
		                PQ.AdditionalLawOrdinance = chrome.NextSibling(OLLabel[0], 1).Text.Replace(" ", "");
	                else
		                PQ.AdditionalLawOrdinance = "0";
	                // Only the presence of the label counts; its value is not read.
	                OLLabel = chrome.FindElementsByXPath("//td[text()=\"Personal Property Replacement Cost\"]");
	                if (OLLabel.Count > 0)
		                PQ.OptionalPersonalPropertyReplacementCost = true;
	                else
		                PQ.OptionalPersonalPropertyReplacementCost = false;

                    // Get AOP and Wind deductible
                    try
                    {
                        OLLabel = chrome.FindElementsByXPath("//td[text()=\"All Other Perils\"]");
                        if (OLLabel.Count > 0)
                        {
                            // Row 1 of the deductible table holds AOP in cell 0 and wind in cell
                            // 1. The wind percent or amount is taken from inside the parentheses.
                            // Example: "2% ($5,000)" splits into "2% " and "$5,000)".
                            var tableRead = chrome.ContainingTable(OLLabel[0]);
                            // tablerows[1] and the two cells throw when the table is shorter, and
                            // the catch then leaves both deductibles as they were.
                            var tablerows = tableRead.FindElements(By.XPath(".//tr"));
                            var tabledata = tablerows[1].FindElements(By.XPath(".//td"));
                            // Only digits are kept. Example: "$1,000" gives "1000".
                            PQ.AllOtherPerils = CF.GetNumbersOnly(tabledata[0].Text);

                            var windDeductible = tabledata[1].Text;
                            var windDeductible1 = windDeductible.Split('(');
                            // Wind text without exactly one "(" leaves PQ.HurricaneDeductible
                            // unchanged.
                            if (windDeductible1.Length == 2)
                            {
                                PQ.HurricaneDeductible = CF.GetNumbersOnly(windDeductible1[1]);
                                // The percent sign is added back after the digits are taken.
                                // Example: "$5,000 (2%)" gives "2" and then "2%".
                                if (windDeductible1[1].Contains("%"))
                                {
                                    PQ.HurricaneDeductible += "%";
                                }
                            }

                        }
                    }
                    catch { }
                }
            }
            catch { }
            // This runs outside the try, so it is set even when the page could not be read.
            PQ.HaveWindMit = ho.HaveWindMitForm; //Carrier does not verify a wind mitigation has been performed. Accepts answer from agent.
            // Both deductibles are normalised through DeductibleFormatter, even when the page read
            // failed.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
        }

        /// <summary>
        /// Fills the login once. In HandsFree it refills after 20 seconds and gives up with a zero
        /// quote after 60. When run with an agent, an invalid login prompts once for new
        /// credentials, and the form is refilled only if they changed.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            if (!LoginVisited)
            {
                // Set before filling, so a rescan of the login page does not type the logins a
                // second time.
                LoginVisited = true;
                FillLogin();
            }
            else
            {
                // A second visit showing this message means the portal opened in another window,
                // so this one is closed.
                if (browser.SpanByTextExists("The Policy Tracking System should now be running in a new browser window.")) browser.Close();
            }
            infoBox.Update(browser.SafehWnd(), "Page Completed.", LogFileName, false);

            // Limits the credential prompt to one per call of this method.
            bool LoginAlreadyChecked = false;

            DateTime startTime = DateTime.Now;
            // Keeps the HandsFree refill to a single attempt.
            bool loginRetry = false;
            while (browser.TextBoxByIdExists("username") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (CF.ElapsedTime(startTime) > 20 && handsFree && !loginRetry)
                {
                    FillLogin();
                    loginRetry = true;
                }
                // The loop keeps running after the browser closes. It ends when the username box
                // no longer exists.
                if (CF.ElapsedTime(startTime) > 60 && handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Error entering logins.", LogFileName, false);
                    CreateZeroQuote("Error validating logins on site. Please verify logins and try again.");
                    // Marks the run as failed with a reason text. Both fields are set again by the
                    // invalid login branch below.
                    result = "Invalid Logins";
                    valid = false;
                    browser.Close();
                }

                // The message is matched exactly, including its leading line break.
                if (browser.DivByTextExists("\r\nInvalid log in. Try again.", "NoRegEx"))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials - Creating 0 Quote", LogFileName, false);
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        // Only one credential prompt per call. Later passes with the same message
                        // only wait.
                        if (!LoginAlreadyChecked)
                        {
                            LoginAlreadyChecked = true;

                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);

                            // Keeps the login record from before the prompt so the new logins can
                            // be compared with it.
                            var orgLogin = CLI;
                            // The credential prompt is scoped by carrier name and the upper-cased
                            // state of the lead.
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());


                            // Reloads CLI after the prompt, so it holds whatever logins are
                            // current now.
                            GetQuotingLogins();

                            bool LoginsUpdated = false;
                            // A change in either the username or the password counts as an update.
                            if (orgLogin.Username != CLI.Username || orgLogin.Password != CLI.Password)
                                LoginsUpdated = true;

                            if (LoginsUpdated)
                                FillLogin();
                            // A short pause before the loop checks the username box again.
                            CF.WaitUsingTicks(1);
                        }
                    }

                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            // A pause after the login box goes away, so the next scan sees the loaded page.
            CF.WaitUsingTicks(3);

            // Every handler here returns "" when it ends normally and "Closed Unexpectedly" when
            // the window vanished.
            return "";
        }

        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName, false);
            // Each step returns at once if the window is gone, so a closed browser never reaches
            // the Login click.
            if (browser.TextBoxByIdSetValue("username", CLI.Username, "Highlight", "NoRegEx") == "NoPage") return;
            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
            if (browser.TextBoxByIdSetValue("password", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage") return;
            CF.WaitUsingTicks(2);
            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
            // The empty block means the outcome of the click does not matter here.
            if (browser.ButtonByTextClick("Login", "Highlight", "NoRegEx") == "NoPage") { }
        }

        /// <summary>
        /// A forced password change cannot be automated. HandsFree records a zero quote, and
        /// otherwise the run waits while the agent changes the password.
        /// </summary>
        private string PasswordResetPage()
        {
            // HandsFree cannot change a password, so it records the reason, closes the window and
            // marks the run failed.
            if (handsFree)
            {
                CreateZeroQuote("Password must be reset, log in manually and updated password in BelmeRo.");
                result = "Password Reset";
                browser.Close();
                valid = false;
                return "";
            }
            // After this prompt the method waits while the old password box is shown, or until the
            // run is skipped or cancelled.
            infoBox.Update(browser.SafehWnd(), "Password must be reset. Reset password and click Continue. Update the logins in BelmeRo Site Manager.", LogFileName, false);
            while (browser.TextBoxByIdExists("oldPassword") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

            // Returns when the password page is gone, and the next scan picks up whatever page
            // follows.
            return "";
        }

        /// <summary>
        /// Starts a new quote from Quote Search, then waits until the NewQuote div is gone.
        /// </summary>
        private string Home()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName, false);
            if (!HomeVisited)
            {
                // Set before the clicks, so a rescan during the slow load does not start a second
                // quote.
                HomeVisited = true;

                infoBox.Update(browser.SafehWnd(), "Clicked Quote", LogFileName, false);
                // "Closed Unexpectedly" is the return text used whenever a step finds the window
                // gone.
                if (browser.LinkByTitleClick("Quote Search", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(0.5);

                // Quote Search is clicked in the top frame, but New Quote sits in the main frame,
                // so the frame is switched first.
                AttachToMainFrame();
                infoBox.Update(browser.SafehWnd(), "Clicked New Quote", LogFileName, false);
                if (browser.DivByIdClick("NewQuote", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
            }

            // After this the method waits while the New Quote div still shows, so it returns only
            // once the product page has replaced it.
            infoBox.Update(browser.SafehWnd(), "Page Completed.", LogFileName, false);

            while (browser.DivByIdExists("NewQuote") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

            return "";
        }

        /// <summary>
        /// Sets the effective date, product, producer and zip, then starts the quote. If the portal
        /// stays on this page without a zip field and the tab is not General, the logins are taken
        /// to lack quoting access.
        /// </summary>
        private string ProductSelection()
        {
            // On a repeat visit the closed-zip check in the filling block does not run, so this
            // starts false and the wait loop below checks again.
            bool zipClosed = false;
            infoBox.Update(browser.SafehWnd(), "Product Selection Page", LogFileName, false);
            if (!ProductSelectionVisited)
            {
                ProductSelectionVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
                // A "NoPage" result from any step means the window vanished, and the handler stops
                // at once.
                if (browser.TextBoxByIdSetValue("effectiveDate", effectiveDate, "Highlight", "Change", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                // DP forms are quoted as Dwelling Fire, and basicPolicy then limits the coverage
                // and endorsement steps.
                if (ho.FormType.Contains("DP"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Dwelling Fire", LogFileName, false);
                    if (browser.DivByTextClick("Dwelling Fire", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    // basicPolicy is only ever set to true, here on the Dwelling Fire choice.
                    basicPolicy = true;
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Homeowner", LogFileName, false);
                    // The portal label is sometimes "Homeowners" and sometimes "Homeowner".
                    if (browser.DivByTextExists("Homeowners"))
                    {
                        if (browser.DivByTextClick("Homeowners", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                    else
                    {
                        if (browser.DivByTextClick("Homeowner", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }

                }
                // A pause after choosing the product, before the producer list and zip box are
                // looked for.
                CF.WaitUsingTicks(3);


                if (browser.SelectListByIdExists("producerID", "NoRegEx"))
                {
                    // With no saved producer, HandsFree or a single choice takes the first
                    // producer in the list. Otherwise the agent picks one and can save it as the
                    // default. The saved default keeps its existing Id so it is updated rather
                    // than duplicated.
                    if (string.IsNullOrWhiteSpace(producer))
                    {
                        // Reads every option text of the producer list.
                        var lstProducers = browser.SelectListByIdGetAllSelectionsReturnList("producerID", "NoRegEx");
                        if (handsFree || lstProducers.Count == 1)
                        {
                            producer = lstProducers[0];
                            pqMessages += "Producer set to " + producer + ". Run in Execute, when prompted to choose a Producer, check the box 'Save as Default' to use for future quotes." + Environment.NewLine + Environment.NewLine;
                        }
                        else
                        {
                            // SetCoordinates fills xCoordinate and yCoordinate, which place the
                            // dialog.
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Select Producer", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Select Producer";
                            CB.cboComboBox.DataSource = lstProducers;
                            CB.lblEntry.Text = "Producer";
                            CB.cboComboBox.SelectedItem = lstProducers[0];
                            CB.TopMost = true;
                            CB.ShowDialog();
                            // The combo box text is read after the dialog closes, so whatever the
                            // agent left selected becomes the producer.
                            producer = CB.cboComboBox.Text;
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                List<CarrierDefault> list = new List<CarrierDefault>();
                                List<CarrierDefault> list2 = list;
                                // The Id falls back to 0 when there is no saved producer default
                                // yet.
                                CarrierDefault item = new CarrierDefault
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "PeoplesTrustProducer",
                                    DefaultValue = CB.cboComboBox.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "PeoplesTrustProducer")?.Id ?? 0
                                };
                                list2.Add(item);
                                // Only written when the agent ticks the always-use box, so one
                                // pick without it affects only this quote.
                                QRFrontDoorClient.SaveCarrierDefaults(list);
                            }
                        }
                    }

                    // Runs for a saved default and for a picked producer alike, whenever the list
                    // exists.
                    if (browser.SelectListByIdSetBySelection("producerID", producer, "NoRegEx", "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                }

                // The zip field is refilled by keyboard until it holds at least 5 characters, but
                // only while the URL is still the portal's, for up to 20 seconds.
                if (browser.TextBoxByIdExists("zip", "UseRegEx") && browser.DivByIdIsVisible("div_zip"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("zip", ho.Zip, "UseRegEx", "Change", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                    // Read back at once to see whether the zip box took the value.
                    var theZip = browser.TextBoxByIdGetValue("zip");
                    DateTime zipStartTime = DateTime.Now;
                    // Example: a value of only four characters is cleared and retyped, and a
                    // five-character value ends the loop. The loop also stops once the URL no
                    // longer contains the portal host.
                    while (browser.GETURL().Contains("peoplestrust55") && ((string.IsNullOrWhiteSpace(theZip) || theZip.Length < 5)) && CF.ElapsedTime(zipStartTime) < 20 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Setting Zip Code again", LogFileName, false);
                        // The box is emptied before retyping so the typed digits are not appended
                        // to what is there.
                        if (browser.TextBoxByIdSetValue("zip", "", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                        if (browser.TextBoxByIdTypeUsingKeyboard("zip", ho.Zip, 0.001, "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(0.5);
                        theZip = browser.TextBoxByIdGetValue("zip");
                    }
                }

                // Closed zip and effective date errors end the quote with a zero quote before
                // Start Quote is clicked.
                zipClosed = CheckForClosedZip();
            }

            if (!zipClosed)
            {
                // Only HandsFree clicks Start Quote. With an agent the run waits for them to click
                // it.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Start Quote", LogFileName, false);
                    if (browser.LinkByNameClick("rSubmit", "NoRegEx", "Highlight", "RealClick", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Product Selection Page Completed.  Verify Entries and Click Start Quote", LogFileName, true);
                }
            }
            // The closed-zip check runs again while waiting, because the message can appear after
            // Start Quote.
            while (browser.TextBoxByIdExists("effectiveDate") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (!zipClosed) zipClosed = CheckForClosedZip();
                //This is NOT operating as an ELSE IF, if zipClosed then bypass everything below.
                if (!zipClosed)
                {
                    // A hidden zip div with the effective date box still present means the portal
                    // stayed on the product page.
                    if (!browser.DivByIdIsVisible("div_zip") && browser.TextBoxByIdExists("effectiveDate", "UseRegEx"))
                    {
                        //Still on same page, went back to to "Home" page.
                        CF.WaitUsingTicks(3);
                        // GetCurrentLinkText also moves into objTabFrame before returning.
                        if (GetCurrentLinkText() != "General")
                        {
                            // Setting zipClosed stops these checks on later passes of the loop.
                            zipClosed = true;
                            if (handsFree)
                            {
                                // HandsFree logs out and closes the window. With an agent, the
                                // same zero quote is recorded and the window is left open.
                                CreateZeroQuote("Logins do not have access to begin a quote.");
                                browser.ButtonByIdClick("LogoutButton");
                                browser.Close();
                                return "";
                            }

                            CreateZeroQuote("Logins do not have access to begin a quote.");
                            infoBox.Update(browser.SafehWnd(), "Close Peoples Trust site to continue with next Quote", LogFileName, true);
                            // Waits until the agent closes the site or leaves the product page, or
                            // until the run is skipped or cancelled.
                            while (browser.TextBoxByIdExists("effectiveDate") &&
                                  !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
	                        return "";
                        }
                    }
                }
            }

            // No loading message is shown when the quote ended on this page.
            if (!zipClosed) infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

            return "";
        }

        /// <summary>
        /// Returns true when the page shows a closed or invalid zip or an effective date out of
        /// range, after recording a zero quote. The isValidZipMsg span is read first and the errors
        /// div second.
        /// </summary>
        private bool CheckForClosedZip()
        {
	        // The span is read first, and the errors div is read only when the span is empty or
	        // blank.
	        var closedZipMsg = browser.SpanByNameGetText("isValidZipMsg");
	        // Both reads are plain text, so a page with neither gives a blank message and the
	        // method returns false.
	        if (string.IsNullOrWhiteSpace(closedZipMsg)) closedZipMsg = browser.DivByIdGetText("errors");
	        if (!string.IsNullOrWhiteSpace(closedZipMsg))
	        {
		        // Substring matches, so longer messages that contain these phrases count too.
		        if (closedZipMsg.Contains("Zip Code Closed") || closedZipMsg.Contains("does not appear to be a valid"))
		        {
			        infoBox.Update(browser.SafehWnd(), closedZipMsg, LogFileName, false);
			        // valid is cleared in both modes, not only in HandsFree.
			        valid = false;
			        if (handsFree)
			        {
				        // The result text separates a closed zip from an unreadable one. Only
				        // HandsFree sets it.
				        if (closedZipMsg.Contains("Zip Code Closed"))
					        result = "Zip Closed";
				        else if (closedZipMsg.Contains("does not appear to be a valid"))
					        result = "Bad Zip";

				        // The portal's own message becomes the zero quote's reason.
				        CreateZeroQuote(closedZipMsg);
				        browser.ButtonByIdClick("LogoutButton");
				        browser.Close();
			        }
			        else
			        {
				        // With an agent the window stays open, and the callers' wait loops keep
				        // running until the site is closed.
				        CreateZeroQuote(closedZipMsg);
				        infoBox.Update(browser.SafehWnd(), "Close Peoples Trust site to continue with next Quote",
					        LogFileName, true);
			        }

			        return true;
		        }

		        // Effective date errors set no result text, unlike the zip errors above.
		        if (closedZipMsg.Contains("Effective date cannot be later than") ||
		            closedZipMsg.Contains("Effective date cannot be earlier than today"))
		        {
			        infoBox.Update(browser.SafehWnd(), closedZipMsg, LogFileName, false);
			        valid = false;
			        if (handsFree)
			        {
				        CreateZeroQuote(closedZipMsg);
				        browser.ButtonByIdClick("LogoutButton");
				        browser.Close();
			        }
			        else
			        {
				        CreateZeroQuote(closedZipMsg);
				        infoBox.Update(browser.SafehWnd(),
					        "Update effective date of close Peoples Trust site to continue with next Quote",
					        LogFileName, true);
			        }

			        return true;
		        }
	        }

	        // Any other message, or none, returns false so the caller goes on.
	        return false;
        }

        /// <summary>
        /// Fills insured, contact, new purchase or prior insurance, decline and claims details,
        /// then waits to leave the General tab.
        /// </summary>
        private string General()
        {
            infoBox.Update(browser.SafehWnd(), "General Page", LogFileName, false);
            if (!GeneralVisited)
            {
                // Set before filling, so a rescan of the General tab skips straight to the
                // Continue step and the wait.
                GeneralVisited = true;
                // A pause before the first field, so the General form is present when it is
                // filled.
                CF.WaitUsingTicks(2);
                // "006" and "007" are radio names for individual and non-individual entities.
                if (browser.RadioButtonByNameExists("006"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Entity Type", LogFileName, false);
                    // Any entity type other than exactly "Individual", blank included, picks the
                    // non-individual radio.
                    if (client.EntityType == "Individual")
                    {
                        if (browser.RadioButtonByNameClick(
                                "006", "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        if (browser.RadioButtonByNameClick(
                                "007", "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // The first name is retried for up to 20 seconds while the field still shows
                // "First", which means it has not taken the value yet.
                var startTime = DateTime.Now;
                // Holds the value read back from the first name box after each attempt.
                string tbIFname1;
                do
                {
                    CF.WaitUsingTicks(2);
                    infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                    if (browser.TextBoxByIdSetByValueWithAngularJS("insured_fname1", client.NameFirst, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    tbIFname1 = browser.TextBoxByIdGetValue("insured_fname1");
                } while (tbIFname1 == "First" && CF.ElapsedTime(startTime) < 20);

                // Whitespace-only middle names are skipped, so Substring always has a first
                // character to take.
                if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName, false);
                    // Only the middle initial is sent.
                    if (browser.TextBoxByIdSetByValueWithAngularJS("insured_middle1", client.NameMiddle.Substring(0, 1), "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                if (browser.TextBoxByIdSetByValueWithAngularJS("insured_lname1", client.NameLast, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                // A blank phone skips the box. In HandsFree the translator has already filled a
                // placeholder.
                if (!string.IsNullOrWhiteSpace(phoneNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName, false);
                    if (browser.TextBoxByIdSetByValueWithAngularJS("insured_phone", phoneNumber, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                // Set only when the translator kept a separate cell number.
                if (!string.IsNullOrWhiteSpace(phoneNumberCell))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Cell Phone Number", LogFileName, false);
                    if (browser.TextBoxByIdSetByValueWithAngularJS("insured_phone2", phoneNumberCell, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                if (!string.IsNullOrWhiteSpace(emailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email address", LogFileName, false);
                    if (browser.TextBoxByIdSetByValueWithAngularJS("insured_email", emailAddress, "Highlight",
                            "NoRegEx", "FireJQChg", "ValTrigger") ==
                        "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(2);
                    // Paperless is tried under two radio names because the portal uses either.
                    if (ho.EPolicy)
                    {
                        // ho.EPolicy is used here, while paperlessPolicy further down comes from
                        // client.EPolicy.
                        infoBox.Update(browser.SafehWnd(), "Setting Paperless Discount", LogFileName, false);
                        if (browser.RadioButtonByNameExists("009"))
                        {
                            if (browser.RadioButtonByNameClick("009", "Highlight", "NoRegEx", "ValTrigger") == "NoPage") return "Closed Unexpectedly";
                        }
                        else
                        {
                            if (browser.RadioButtonByNameClick("00D", "Highlight", "NoRegEx", "ValTrigger") == "NoPage") return "Closed Unexpectedly";
                        }
                    }

                    // A pause after the email steps, before the unverified email dialog is
                    // checked.
                    CF.WaitUsingTicks(2);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Checking No Email", LogFileName, false);
                    // No email means the email-declined box is ticked instead, and paperless is
                    // not chosen here.
                    if (browser.CheckBoxByIdCheck("insured_emailDeclined", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                // An unverified email raises a dialog, and its visible Accept button has to be
                // clicked to go on.
                if (browser.ElementByTextExists("The email address cannot be verified.  Do you want to continue?"))
                {
                    // The dialog can only be answered through the Chrome wrapper, and other
                    // browsers just wait the three ticks.
                    if (browser is AutomateChrome chrome)
                    {
                        try
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicking Accept", LogFileName, false);
                            IReadOnlyCollection<IWebElement> elements = chrome.FindElementsByText("span", "Accept");
                            // First throws when no Accept span is displayed, and the catch then
                            // skips the click.
                            chrome.ClickElement(elements.First(x => x.Displayed));
                        }
                        catch { }
                    }

                    // A pause after the dialog, before the birth date fields are read.
                    CF.WaitUsingTicks(3);
                }

                // Birth date and active military are only filled for individual entities.
                if (client.EntityType == "Individual")
                {
					// When there is no insured_dob1, the birth date input's id is read from the
					// first birth-date div. It is set twice, once plainly and once through
					// Angular.
					if (browser.TextBoxByIdExists("insured_dob1"))
					{
						// The fixed id is tried first. The fallback below is only used when that
						// id is absent.
						if (browser.TextBoxByIdSetByValueWithAngularJS("insured_dob1", dateOFBirth, "Highlight", "NoRegEx", "FireJQWithDialog", "ValTrigger") == "NoPage") return "Closed Unexpectedly";
					}
					else
					{
						// Stays empty unless the Chrome lookup finds the div, and both sets below
						// then target an empty id.
						var birthDatefield = "";
						try
						{
							if (browser is AutomateChrome chrome)
							{
								// Index 0 takes the first input of the first birth-date div, which
								// belongs to the main insured.
								birthDatefield = chrome.FindElementByXPath("//div[@class=\"birth-date\"]").FindElements(By.XPath(".//input"))[0].GetAttribute("id");
							}
						}
						catch { }
						if (browser.TextBoxByIdSetValue(birthDatefield, dateOFBirth, "Highlight", "NoRegEx", "Blur") == "NoPage") return "Closed Unexpectedly";
						if (browser.TextBoxByIdSetByValueWithAngularJS(birthDatefield, dateOFBirth, "Highlight", "NoRegEx", "FireJQWithDialog") == "NoPage") return "Closed Unexpectedly";
					}

					// Only the four ranks listed in GetActiveMilitary reach this.
					if (activeMilitary)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Active Military", LogFileName, false);
                        // "00B" is the radio name used for active military.
                        if (browser.RadioButtonByNameClick("00B",
                                "Highlight", "NoRegEx", "ValTrigger") ==
                            "NoPage") return "Closed Unexpectedly";
                    }
                }

                // paperlessPolicy holds a radio name, "00D" or "00E". If that radio is absent, the
                // step is skipped.
                if (browser.RadioButtonByNameExists(paperlessPolicy))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Paperless", LogFileName, false);
                    if (browser.RadioButtonByNameClick(paperlessPolicy,
                            "Highlight", "NoRegEx", "ValTrigger") ==
                        "NoPage") return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting How did you hear about us", LogFileName, false);
                // The source list is set to Other, read back after a pause, and set once more if
                // it did not take.
                if (browser.SelectListByIdSetBySelection("homeowner_howdidyouhearaboutus", "Other", "NoRegEx", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1.5);
                if (browser.SelectListByIdGetSelection("homeowner_howdidyouhearaboutus") != "Other")
                {
                    if (browser.SelectListByIdSetBySelection("homeowner_howdidyouhearaboutus", "Other", "NoRegEx", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1.5);
                }
                infoBox.Update(browser.SafehWnd(), "Setting Other Details", LogFileName, false);
                // The other details text is fixed, not taken from the lead.
                if (
                    browser.TextBoxByIdSetByValueWithAngularJS("otherDetails", "BelmeRo", "Highlight", "NoRegEx") ==
                    "NoPage") return "Closed Unexpectedly";

                // The co-applicant is only entered when the first name, last name and a valid
                // birth date are all present. The second birth-date div belongs to the
                // co-applicant.
                if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast) && CF.IsDate(client.CoApplicantDateOfBirth))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting CoApp First Name", LogFileName, false);
                    // The co-applicant first name is set through the same Angular helper as the
                    // main insured.
                    if (browser.TextBoxByIdSetByValueWithAngularJS("insured_fname2", client.CoApplicantNameFirst, "Highlight", "NoRegEx") ==
                        "NoPage") return "Closed Unexpectedly";
                    if (!string.IsNullOrWhiteSpace(client.CoApplicantNameMiddle))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting CoApp Middle Name", LogFileName, false);
                        if (browser.TextBoxByIdSetByValueWithAngularJS("insured_middle2",
                                client.CoApplicantNameMiddle.Substring(0, 1), "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting CoApp Last Name", LogFileName, false);
                    // The co-applicant last name is set by the box's name, not its id, unlike the
                    // other co-applicant fields.
                    if (browser.TextBoxByNameSetValue("lname2", client.CoApplicantNameLast,
                            "Highlight", "NoRegEx", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    try
                    {
                        var secondBirthDateField = "";
                        if (browser is AutomateChrome chrome)
                        {
                            // Index 1 throws when only one birth-date div exists, and the catch
                            // then skips the co-applicant birth date.
                            secondBirthDateField = chrome.FindElementsByXPath("//div[@class=\"birth-date\"]")[1]
                                .FindElements(By.XPath(".//input"))[0].GetAttribute("id");
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting CoApp Date of Birth", LogFileName, false);
                        if (browser.TextBoxByIdSetByValueWithAngularJS(secondBirthDateField,
                                client.CoApplicantDateOfBirth, "Highlight", "NoRegEx", "FireJQWithDialog", "ValTrigger", "FireJQBlur") == "NoPage") return "Closed Unexpectedly";
                    }
                    catch { }
                    // The occupation is optional and skipped when blank.
                    if (!string.IsNullOrWhiteSpace(client.CoApplicantOccupation))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting CoApp Occupation", LogFileName, false);
                        if (browser.TextBoxByIdSetByValueWithAngularJS("insured_occupation2",
                                client.CoApplicantOccupation, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                // Only one of the two blocks runs: the new purchase dates or the prior insurance
                // dates.
                if (ho.NewPurchase == "Yes")
                {
                    infoBox.Update(browser.SafehWnd(), "Checking New Purchase", LogFileName, false);
                    // A short wait follows the tick before the closing date is typed.
                    if (browser.CheckBoxByIdCheck("newClosing", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(0.5);
                    infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName, false);
                    // purchaseDate has already been lined up with the effective date by the
                    // translator.
                    if (browser.TextBoxByIdSetByValueWithAngularJS("closingDate", purchaseDate, "Highlight", "NoRegEx",
                            "FireJQWithDialog") == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Occupy Date", LogFileName, false);
                    // occupyDate is never blank on this path, because the translator falls back to
                    // the purchase date.
                    if (browser.TextBoxByIdSetByValueWithAngularJS("occupancyDate", occupyDate, "Highlight", "NoRegEx", "FireJQWithDialog") == "NoPage") return "Closed Unexpectedly";

                    // The prior address comes from the front door service and falls back to the
                    // client's mailing address. A validation error or blank address line means
                    // HandsFree stops with a zero quote.
                    if (browser.TextBoxByIdExists("homeowner_address1"))
                    {
                        #region Prior Address

                        try
                        {
                            // QRGlobals.client is used here, while the fallback below uses this
                            // class's client.
                            var pa = QRFrontDoorClient.GetPreviousAddress(QRGlobals.client.Id.ToString(), "");
                            // A null result or a blank street falls back to the client's mailing
                            // address.
                            if (pa != null && !string.IsNullOrWhiteSpace(pa.Address))
                            {

                                infoBox.Update(browser.SafehWnd(), "Setting Prior Address 1", LogFileName, false);
                                if (browser.TextBoxByIdSetValue("homeowner_address1", pa.Address,
                                        "Highlight", "NoRegEx", "DispatchChange", "DispatchInput") ==
                                    "NoPage") return "Closed Unexpectedly";

                                infoBox.Update(browser.SafehWnd(), "Setting Prior Address 2", LogFileName, false);
                                if (browser.TextBoxByIdSetValue("homeowner_address2", pa.Address2,
                                        "Highlight", "NoRegEx", "DispatchChange", "DispatchInput") ==
                                    "NoPage") return "Closed Unexpectedly";

                                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                                if (browser.TextBoxByIdSetValue("homeowner_city", pa.City,
                                        "Highlight", "NoRegEx", "DispatchChange", "DispatchInput") ==
                                    "NoPage") return "Closed Unexpectedly";

                                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                                if (browser.TextBoxByIdSetValue("homeowner_state", pa.State,
                                        "Highlight", "NoRegEx", "DispatchChange", "DispatchInput") ==
                                    "NoPage") return "Closed Unexpectedly";

                                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                                if (browser.TextBoxByIdSetValue("homeowner_zip", pa.Zip,
                                        "NoRegEx", "DispatchChange", "DispatchInput", "DispatchBlur") ==
                                    "NoPage") return "Closed Unexpectedly";
                            }
                            else
                            {
                                // Fallback: the client's mailing address serves as the prior
                                // address.
                                infoBox.Update(browser.SafehWnd(), "Setting Prior Address 1", LogFileName, false);
                                if (browser.TextBoxByIdSetValue("homeowner_address1", client.Address,
                                        "Highlight", "NoRegEx", "DispatchChange", "DispatchInput") ==
                                    "NoPage") return "Closed Unexpectedly";

                                // A blank second line is not typed in this branch.
                                if (!string.IsNullOrWhiteSpace(client.Address2))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Prior Address 2", LogFileName, false);
                                    if (browser.TextBoxByIdSetValue("homeowner_address2", client.Address2,
                                            "Highlight", "NoRegEx", "DispatchChange", "DispatchInput") ==
                                        "NoPage") return "Closed Unexpectedly";
                                }

                                CF.WaitUsingTicks(1);

                                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                                if (browser.TextBoxByIdSetValue("homeowner_city", client.City,
                                        "Highlight", "NoRegEx", "DispatchChange", "DispatchInput") ==
                                    "NoPage") return "Closed Unexpectedly";

                                CF.WaitUsingTicks(1);

                                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                                if (browser.TextBoxByIdSetValue("homeowner_state", client.State,
                                        "Highlight", "NoRegEx", "DispatchChange", "DispatchInput") ==
                                    "NoPage") return "Closed Unexpectedly";

                                CF.WaitUsingTicks(1);

                                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                                if (browser.TextBoxByIdSetValue("homeowner_zip", client.Zip,
                                        "NoRegEx", "DispatchChange", "DispatchInput", "DispatchBlur") ==
                                    "NoPage") return "Closed Unexpectedly";
                            }
                        }
                        catch { }
                        #endregion
                        // Each click uses validateButtonIndex and then moves it on, so the next
                        // validation targets the next button.
                        infoBox.Update(browser.SafehWnd(), "Clicked Validate Address", LogFileName, false);
                        // The address is accepted in the dialog with index 3.
                        if (browser.SpanByTextAndIndexClick("Validate Address", validateButtonIndex,
                                "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                        validateButtonIndex += 1;
                        CF.WaitUsingTicks(1);
                        AcceptValidatedAddress(3);

                        if (browser is AutomateChrome chrome)
                        {
	                        // Only a displayed warning counts. Hidden copies in the page are
	                        // ignored.
	                        bool showingError = false;
	                        try
	                        {
		                        // Any visible copy of the warning sets the flag, and the loop
		                        // stops at the first one.
		                        var warningBlock =
			                        chrome.FindElementsByXPath("//*[contains(text(), \"Unable to validate address at this time\")]");
		                        foreach (var element in warningBlock)
		                        {
			                        if (element.Displayed)
			                        {
				                        showingError = true;
				                        break;
			                        }
		                        }
	                        }
	                        catch { }

	                        // A blank first address line after validation also counts as a
	                        // failure.
	                        if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("homeowner_address1")) || showingError)
	                        {
		                        // HandsFree ends the quote with a message that points the agent to
		                        // the messages for next steps.
		                        if (handsFree)
		                        {
			                        CreateZeroQuote(
				                        "Error validating address. See Messages for details on how to quote.", "",
				                        "Call Agency Underwriting 877-509-7878 for the override of the address.");
			                        result = "Error";
			                        browser.ButtonByIdClick("LogoutButton");
			                        browser.Close();
			                        return "";
		                        }
		                        infoBox.Update(browser.SafehWnd(),
			                        "Error Validating Address, Contact Agency Underwriting (877-509-7878) for the override of the address.",
			                        LogFileName, true);
		                        // With an agent the run waits on the General tab until it changes.
		                        while (GetCurrentLinkText() == "General" && !QRGlobals.NextSite &&
		                               !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
	                        }
                        }
                    }
                }
                else
                {
                    // The translator only sets priorInsurance on the non-purchase path, so this
                    // matches the else branch it sits in.
                    if (priorInsurance)
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Prior Insurance", LogFileName, false);
                        // A short wait follows the tick before the expiration date box is looked
                        // up.
                        if (browser.CheckBoxByIdCheck("priorInsProof", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(0.5);
                        infoBox.Update(browser.SafehWnd(), "Setting Expiration Date", LogFileName, false);
                        //For some reason the policy expiration date id is random
                        string pedId = "";
                        // The expiration date input's id changes between loads, so it is read from
                        // the span shown with priorInsProof. The fixed id is used only when that
                        // span has no single input.
                        if (browser is AutomateChrome chrome)
                        {
                            var expireDate =
                                chrome.FindElementsByXPath("//span[@ng-show=\"policy.homeowner.priorInsProof\"]");
                            if (expireDate.Count > 0 &&
                                expireDate[0].FindElements(By.XPath(".//input")).Count == 1)
                                pedId = expireDate[0].FindElements(By.XPath(".//input"))[0].GetAttribute("id");
                            else
                                pedId = "dp1491856466399";
                        }
                        // With a non-Chrome browser pedId stays empty.
                        if (browser.TextBoxByIdSetByValueWithAngularJS(pedId, currentPolicyExpirationDate,
                                "Highlight", "NoRegEx", "FireJQWithDialog") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                // The decline reason is free text the automation cannot supply, so the run waits
                // for the agent on every run, HandsFree included.
                if (declinedNonrenewedCanceled && browser.CheckBoxByIdExists("declinedCoverage"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Coverage Declined or canceled", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("declinedCoverage", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Enter reason for Decline / Cancel and Click Continue", LogFileName, true);
                    while (GetCurrentLinkText() == "General" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        CF.WaitUsingTicks(1);
                }

                // The value "0" or "1" comes straight from SetClaims.
                if (browser.RadioButtonByNameExists("homeowner_hasClaims"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Claims", LogFileName, false);
                    // A "NoPage" result ends the handler, as with every other field here.
                    if (
                        browser.RadioButtonByNameAndValueClick("homeowner_hasClaims",
                            claimsPaidInLast36Months, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    // Open claims are always answered "0". The loss count ("1" to "3" or "4 or
                    // more") comes from SetClaims.
                    if (claimsPaidInLast36Months == "1")
                    {
                        if (
                            browser.RadioButtonByNameAndValueClick("homeowner_hasOpenClaims", "0", "Highlight",
                                "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                        // numberOfLosses is only set when claims exist, which is exactly when this
                        // branch runs.
                        if (
                            browser.SelectListByIdSetBySelection("homeowner_userClaimCount", numberOfLosses, "NoRegEx",
                                "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                    }
                }
            }

            // This step is outside the visited block, so a rescan of General clicks Continue or
            // prompts the agent again.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                if (browser.ButtonByNameClick("TabContinueButton", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "General Page Completed.  Verify Entries and Click Continue", LogFileName, true);
            }

            // The timer starts after Continue is clicked or the agent is prompted.
            DateTime Timer = DateTime.Now;
            while (GetCurrentLinkText() == "General" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // After 15 seconds on General in HandsFree, a required field left empty ends the
                // quote.
                if (handsFree && CF.ElapsedTime(Timer) > 15) CheckForEmptyRequiredField();

                //Check for Error after Page Advanced
                try
                {
                    if (browser is AutomateChrome chrome)
                    {
	                    // Only the first match is tested for visibility.
	                    var errorMessage = chrome.FindElementsByText("*", "Not enough address information!");
	                    // A displayed message means the portal could not read the address well
	                    // enough to validate it.
	                    if (errorMessage.Count > 0 && errorMessage[0].Displayed)
	                    {
		                    if (handsFree)
		                    {
			                    CreateZeroQuote("Street # or Name, City, State & Zip are required for address validation.");
			                    result = "Error";
			                    browser.ButtonByIdClick("LogoutButton");
			                    browser.Close();
			                    valid = false;
			                    return "";
		                    }

		                    // After this prompt the loop waits on the same element and does not
		                    // look it up again.
		                    infoBox.Update(browser.SafehWnd(),
			                    "Address could not be validated. Verify address and click Validate, or Close Peoples Trust site to continue with next Quote",
			                    LogFileName, true);
		                    while (errorMessage.Count > 0 && errorMessage[0].Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
	                    }
                    }

                    // A visible Override means the address failed validation, which HandsFree
                    // cannot get past.
                    if (browser.SpanByTextExists("Override") && browser.SpanByTextIsVisible("Override"))
                    {
	                    // An Override span shown during this wait means validation failed.
	                    if (handsFree)
	                    {
		                    CreateZeroQuote("Address could not be validated by People's Trust.  Please verify address and try again.");
		                    result = "Error";
		                    browser.ButtonByIdClick("LogoutButton");
		                    browser.Close();
		                    valid = false;
		                    return "";
	                    }

	                    // With an agent the loop waits until the Override span is gone or hidden.
	                    infoBox.Update(browser.SafehWnd(),
		                    "Address could not be validated. Override with supervisor credentials, or Close Peoples Trust site to continue with next Quote",
		                    LogFileName, true);
	                    while (browser.SpanByTextExists("Override") && browser.SpanByTextIsVisible("Override") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                    }
                }
                catch { }
            }


            // Reached once the tab is no longer General, or the run is skipped or cancelled.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

            return "";
        }

        /// <summary>
        /// Fills the dwelling and mailing addresses, validates them, then waits to leave the
        /// Location tab. Fields that validation clears are filled again.
        /// </summary>
        private string Location()
        {
            infoBox.Update(browser.SafehWnd(), "Location Page", LogFileName, false);
            if (!LocationVisited)
            {
                // Set before filling, so a rescan only repeats the retry, Continue and wait steps
                // below.
                LocationVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting House Num", LogFileName, false);
                // StreetAddress supplies each part separately, and the street number goes first.
                if (browser.TextBoxByIdSetByValueWithAngularJS("dwelling_houseNum", StreetAddress.StreetNumber, "Highlight", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
                if (!string.IsNullOrWhiteSpace(StreetAddress.PreStreetDirection))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Direction", LogFileName, false);
                    // Directions and street type are list choices, skipped when the parsed address
                    // has none.
                    if (browser.SelectListByIdSetBySelection("dwelling_streetPreDirection", StreetAddress.PreStreetDirection,
                            "NoRegEx", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Street Name", LogFileName, false);
                // Only the bare street name is typed here, since the type and directions go in
                // their own lists.
                if (browser.TextBoxByIdSetByValueWithAngularJS("dwelling_streetName", StreetAddress.StreetName, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                if (!string.IsNullOrWhiteSpace(StreetAddress.StreetType))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Street Type", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("dwelling_streetType", StreetAddress.StreetType, "NoRegEx",
                            "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                }
                if (!string.IsNullOrWhiteSpace(StreetAddress.PostStreetDirection))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Post Street Direction", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("dwelling_streetPostDirection", StreetAddress.PostStreetDirection,
                            "NoRegEx", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                }
                // ho.Address2 holds the unit number.
                if (!string.IsNullOrWhiteSpace(ho.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Unit #", LogFileName, false);
                    if (browser.TextBoxByIdSetByValueWithAngularJS("dwelling_unitNum", ho.Address2, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                // A pause before the city list is read.
                CF.WaitUsingTicks(1);
                // The city is only chosen if the list already offers it in upper case.
                if (browser.SelectListByIdGetAllSelectionsReturnList("dwelling_city", "NoRegEx").Contains(ho.City.ToUpper()))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                    if (
                    browser.SelectListByIdSetBySelection("dwelling_city", ho.City.ToUpper(), "NoRegEx",
                        "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Clicked Validate Address", LogFileName, false);
                // This is the dwelling address validation, the second one in the page when a prior
                // address was validated on General.
                if (browser.SpanByTextAndIndexClick("Validate Address", validateButtonIndex,
                        "UseRegEx") == "NoPage") return "Closed Unexpectedly";
                validateButtonIndex += 1;
                CF.WaitUsingTicks(1);
                // Index 0 is the dwelling address validation dialog.
                AcceptValidatedAddress(0);
                CF.WaitUsingTicks(1);
                // Validation can clear fields, so each one is read back and refilled only when it
                // is now empty.
                if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("dwelling_houseNum")))
                {

                    infoBox.Update(browser.SafehWnd(), "Setting House Num Again", LogFileName, false);
                    if (browser.TextBoxByIdSetByValueWithAngularJS("dwelling_houseNum", StreetAddress.StreetNumber, "Highlight", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // A direction or street type is refilled only when the parsed address has one and
                // the list now shows nothing.
                if (!string.IsNullOrWhiteSpace(StreetAddress.PreStreetDirection) && string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("dwelling_streetPreDirection")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Direction", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("dwelling_streetPreDirection", StreetAddress.PreStreetDirection,
                        "NoRegEx", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                }

                // Refilled only when validation left the street name box empty.
                if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("dwelling_streetName")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Street Name", LogFileName, false);
                    if (browser.TextBoxByIdSetByValueWithAngularJS("dwelling_streetName", StreetAddress.StreetName, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                if (!string.IsNullOrWhiteSpace(StreetAddress.StreetType) && string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("dwelling_streetType")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Street Type", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("dwelling_streetType", StreetAddress.StreetType, "NoRegEx",
                        "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                }

                if (!string.IsNullOrWhiteSpace(StreetAddress.PostStreetDirection) && string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("dwelling_streetPostDirection")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Post Street Direction", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("dwelling_streetPostDirection", StreetAddress.PostStreetDirection,
                        "NoRegEx", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                }

                if (!string.IsNullOrWhiteSpace(ho.Address2) && string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("dwelling_unitNum")))
                {
                    infoBox.Update(browser.SafehWnd(), "Unit #", LogFileName, false);
                    if (browser.TextBoxByIdSetByValueWithAngularJS("dwelling_unitNum", ho.Address2, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }



                // sameAddress compares digits only.
                if (sameAddress)
                {
                    infoBox.Update(browser.SafehWnd(), "Checked Use Dwelling Location As Mailing Address", LogFileName, false);
                    // A pause after ticking lets the portal copy the dwelling address before the
                    // next step.
                    if (browser.CheckBoxByIdCheck("sameMailAddress", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
	            else
	            {
		            // When the addresses differ, the client's mailing address is typed into the
		            // insured address boxes and validated.
		            infoBox.Update(browser.SafehWnd(), "Setting Mailing Address 1", LogFileName, false);
		            // The mailing fields are plain text boxes, set with change events rather than
		            // through the Angular helper.
		            if (browser.TextBoxByIdSetValue("insured_address1", client.Address, "Highlight", "NoRegEx",
			                "DispatchChange") == "NoPage") return "Closed Unexpectedly";
		            CF.WaitUsingTicks(0.3);
		            if (!string.IsNullOrWhiteSpace(client.Address2))
		            {
			            infoBox.Update(browser.SafehWnd(), "Setting Mailing Address 2", LogFileName, false);
			            if (browser.TextBoxByIdSetValue("insured_address2", client.Address2, "Highlight", "NoRegEx",
				                "DispatchChange") == "NoPage") return "Closed Unexpectedly";
			            CF.WaitUsingTicks(0.3);
		            }

		            infoBox.Update(browser.SafehWnd(), "Setting Mailing City", LogFileName, false);
		            // City and state are upper-cased, and the zip is sent as given.
		            if (browser.TextBoxByIdSetValue("insured_city", client.City.ToUpper(), "Highlight", "NoRegEx",
			                "DispatchChange") == "NoPage") return "Closed Unexpectedly";
		            CF.WaitUsingTicks(0.3);

		            infoBox.Update(browser.SafehWnd(), "Setting Mailing State", LogFileName, false);
		            if (browser.TextBoxByIdSetValue("insured_state", client.State.ToUpper(), "Highlight", "NoRegEx",
			                "DispatchChange") == "NoPage") return "Closed Unexpectedly";
		            CF.WaitUsingTicks(0.3);

		            infoBox.Update(browser.SafehWnd(), "Setting Mailing Zip", LogFileName, false);
		            // Unlike the prior address zip, this one is set with highlighting and no blur
		            // event.
		            if (browser.TextBoxByIdSetValue("insured_zip", client.Zip, "Highlight", "NoRegEx",
			                "DispatchChange") == "NoPage") return "Closed Unexpectedly";

		            infoBox.Update(browser.SafehWnd(), "Clicked Validate Address", LogFileName, false);
		            // When the addresses are the same this click never happens, so the index is
		            // not advanced for it.
		            if (browser.SpanByTextAndIndexClick("Validate Address", validateButtonIndex,
			                "NoRegEx") == "NoPage") return "Closed Unexpectedly";
		            validateButtonIndex += 1;
		            CF.WaitUsingTicks(1);
		            // Index 1 is the mailing address validation dialog.
		            AcceptValidatedAddress(1);
	            }



                // The billing address always follows the mailing address, whichever path was taken
                // above.
                infoBox.Update(browser.SafehWnd(), "Checked Use Mailing Address", LogFileName, false);
                if (browser.CheckBoxByIdCheck("sameBillAddress", "Highlight") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
            }
            // A pause before the Continue button state is read.
            CF.WaitUsingTicks(1);
            //Occasionally it does not populate all the fields, so checking once more for good measure.
            if (browser.ButtonByIdDisabled("locationContinueBtn"))
            {

                // Runs only when Continue is still disabled, and refills the lists that validation
                // most often leaves empty.
                if (!string.IsNullOrWhiteSpace(StreetAddress.PreStreetDirection))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Direction Again", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("dwelling_streetPreDirection", StreetAddress.PreStreetDirection,
                            "NoRegEx", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                }
                CF.WaitUsingTicks(0.5);
                if (!string.IsNullOrWhiteSpace(StreetAddress.StreetType))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Street Type Again", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("dwelling_streetType", StreetAddress.StreetType, "NoRegEx",
                            "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(0.5);

                // The county is chosen only when the list shows nothing, using the upper-cased
                // county name.
                if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("dwelling_county")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("dwelling_county", ho.County.ToUpper(), "NoRegEx",
                        "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(0.5);


                infoBox.Update(browser.SafehWnd(), "Clicked Validate Address Again", LogFileName, false);
                // This retry clicks the first Validate Address span by text, not by
                // validateButtonIndex.
                if (browser.SpanByTextClick("Validate Address", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                // Index 0 again, the dwelling address dialog.
                AcceptValidatedAddress(0);
            }

            // In HandsFree the page is checked before Continue, so a known failure ends the quote
            // without clicking.
            if (handsFree)
            {
                CF.WaitUsingTicks(1);
                // In HandsFree a disabled Continue or a visible Override ends the quote. The
                // prior-address conflict gets its own message.
                if (browser.ButtonByIdDisabled("locationContinueBtn") || (browser.SpanByTextExists("Override") && browser.SpanByTextIsVisible("Override")))
                {
                    // The prior address conflict needs its message both present and visible.
                    if (browser.DivByTextExists("The dwelling location is the same as the prior address.  Please verify and correct the prior address", "UseRegEx") && browser.DivByTextIsVisible("The dwelling location is the same as the prior address.  Please verify and correct the prior address", "UseRegEx"))
                        CreateZeroQuote("The dwelling location is the same as the prior address.  Please verify and correct the prior address.");
                    else
                        CreateZeroQuote("Carrier unable to Validate Address.");
                    // The same result text is used for both messages.
                    result = "Address not Validated";

                    valid = false;
                    browser.ButtonByIdClick("LogoutButton");
                    browser.Close();
                    return "";

                }

                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                if (browser.ButtonByIdClick("locationContinueBtn", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Location Page Complete.  Verify Entries and Click Continue", LogFileName, true);
            }



            // Makes the closed-zip check report only once.
            bool zipClosed = false;

            // Limits the HandsFree retry to one extra Continue click.
            bool ContinueClicked = false;

            // The 15-second timer starts after the first Continue click or the agent prompt.
            DateTime Timer = DateTime.Now;

            // Loops until the tab is no longer Location, or the run is skipped or cancelled.
            while (GetCurrentLinkText() == "Location" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // objTabFrame is entered before the checks on each pass.
                browser.FrameAttachByName("objTabFrame");
                CF.WaitUsingTicks(1);
                if (!zipClosed) zipClosed = CheckForClosedZip();
                // HandsFree clicks Continue a second time if the tab has not changed after 15
                // seconds.
                if (handsFree && CF.ElapsedTime(Timer) > 15 && !ContinueClicked)
                {
                    ContinueClicked = true;
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue Again", LogFileName, false);
                    if (browser.ButtonByIdClick("locationContinueBtn", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                // Checked on every pass. With an agent it only repeats the prompt and the loop
                // keeps waiting.
                if (browser.ButtonByIdDisabled("locationContinueBtn"))
                {
                    if (handsFree)
                    {
                        CreateZeroQuote("Address could not be validated. Verify the address in BelmeRo and try again.");
                        result = "Error";
                        browser.ButtonByIdClick("LogoutButton");
                        browser.Close();
                        valid = false;
                        return "";
                    }

                    infoBox.Update(browser.SafehWnd(),
                        "Address could not be validated. Verify address and click Validate, or Close Peoples Trust site to continue with next Quote",
                        LogFileName, true);
                }

                //Check for Error after Page Advanced
                try
                {
                    if (browser is AutomateChrome chrome)
                    {
	                    // The exact message with its final period is searched in any element
	                    // first.
	                    var errorFound =
		                    chrome.FindElementsByText("*",
			                    "The dwelling location is the same as the prior address.  Please verify and correct the prior address.");
	                    // If the exact text is not found, a regex search of divs for the shorter
	                    // phrase is tried.
	                    if (errorFound.Count == 0)
		                    errorFound = chrome.FindElementsByText("div",
			                    "The dwelling location is the same as the prior address", "UseRegEx");
	                    // The second test looks at the second match when exactly two were found.
	                    if ((errorFound.Count > 0 && errorFound[0].Displayed) || (errorFound.Count == 2 && errorFound[1].Displayed))
	                    {
		                    infoBox.Update(browser.SafehWnd(),
			                    "The dwelling location is the same as the prior address.  Please verify and correct the prior address.",
			                    LogFileName, false);

		                    if (handsFree)
		                    {
			                    CreateZeroQuote(
				                    "The dwelling location is the same as the prior address.  Please verify and correct the prior address.");
			                    result = "Error";
			                    browser.ButtonByIdClick("LogoutButton");
			                    browser.Close();
			                    valid = false;
			                    return "";
		                    }

		                    // With an agent a zero quote is still recorded, and the run then waits
		                    // for the message to go.
		                    CreateZeroQuote(
			                    "The dwelling location is the same as the prior address.  Please verify and correct the prior address.");
		                    infoBox.Update(browser.SafehWnd(),
			                    "Resolve Error or Close Peoples Trust site to continue with next Quote",
			                    LogFileName, true);
		                    while (errorFound.Count > 0 && errorFound[0].Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
	                    }
                    }
                }
                catch { }
            }


            // Reached once the tab is no longer Location, or the run is skipped or cancelled.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Clears the address validation dialog. HandsFree clicks the first of Accept, OK or Cancel
        /// it finds, as a button or a span, at the given index. With an agent it waits while a
        /// validateAddress div is still shown. Always returns "" unless the window closed.
        /// </summary>
        private string AcceptValidatedAddress(int Index = 0)
        {
            // HandsFree clicks at most one control. Buttons are tried before spans, and Accept
            // before OK before Cancel.
            if (handsFree)
            {
				// Only the first kind found is clicked, so a page with both Accept and OK only
				// gets Accept.
				if (browser.ButtonByTextExists("Accept"))
				{
					infoBox.Update(browser.SafehWnd(), "Address Validated - Clicked Accept", LogFileName, false);
					// Index chooses which copy of the control to click when several validation
					// dialogs are in the page.
					if (browser.ButtonByTextAndByIndexClick("Accept", Index, "Highlight", "NoRegEx") == "NoPage")
						return "Closed Unexpectedly";
				}
				else if (browser.SpanByTextExists("Accept"))
				{
					infoBox.Update(browser.SafehWnd(), "Address Validated - Clicked Accept", LogFileName, false);
					if (browser.SpanByTextAndIndexClick("Accept", Index, "Highlight", "NoRegEx") == "NoPage")
						return "Closed Unexpectedly";
					// An Accept span that is still present is clicked again on its first visible
					// copy.
					if (browser.SpanByTextExists("Accept"))
					{
						if (browser is AutomateChrome chrome)
						{
							try
							{
								IReadOnlyCollection<IWebElement> elements = chrome.FindElementsByText("span", "Accept");
								IWebElement we = elements.First(x => x.Displayed);
								chrome.ClickElement(we);
							}
							catch { }
						}
					}
				}
				else if (browser.ButtonByTextExists("OK"))
				{
					infoBox.Update(browser.SafehWnd(), "Address Validated - Clicked OK", LogFileName, false);
					if (browser.ButtonByTextAndByIndexClick("OK", Index, "Highlight", "NoRegEx") == "NoPage")
						return "Closed Unexpectedly";
				}
				else if (browser.SpanByTextExists("OK"))
				{
					infoBox.Update(browser.SafehWnd(), "Address Validated - Clicked OK", LogFileName, false);
					if (browser.SpanByTextAndIndexClick("OK", Index, "Highlight", "NoRegEx") == "NoPage")
						return "Closed Unexpectedly";
				}
				else if (browser.ButtonByTextExists("Cancel"))
				{
					infoBox.Update(browser.SafehWnd(), "Address Validated - Clicked Cancel", LogFileName, false);
					if (browser.ButtonByTextAndByIndexClick("Cancel", Index, "Highlight", "NoRegEx") == "NoPage")
						return "Closed Unexpectedly";
				}
				else if (browser.SpanByTextExists("Cancel"))
				{
					infoBox.Update(browser.SafehWnd(), "Address Validated - Clicked Cancel", LogFileName, false);
					if (browser.SpanByTextAndIndexClick("Cancel", Index, "Highlight", "NoRegEx") == "NoPage")
						return "Closed Unexpectedly";
				}
            }
            else
            {
                // With an agent nothing is clicked. The agent picks the validated address or an
                // override.
                infoBox.Update(browser.SafehWnd(), "Choose Validated Address or Override", LogFileName, true);
				// Make sure we're on the validate page before exiting
				try
				{
					// Loops while any div with a validateAddress class exists, or until the run is
					// skipped or cancelled.
					while (browser.DivByClassExists("validateAddress", "UseRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
					{
						CF.WaitUsingTicks(1);
						if (browser is AutomateChrome chrome)
						{
							// All validateAddress divs are fetched on each pass.
							var validateAddressList = chrome.FindElementsByXPath("//div[contains(@class, \"validateAddress\")]");
							// First throws when none is displayed, and the catch then ends the
							// wait.
							var validateAddressDiv = validateAddressList.First(x => x.Displayed);
							// Make sure element still displays
							if (!validateAddressDiv.Displayed)
							{
								break;
							}
						}
					}
				}
				catch
				{
					// Don't stop process if we're in here, continue with the existing logic
				}
			}
            // Callers do not read the return value.
            return "";
        }

        /// <summary>
        /// Fills the dwelling page. Only HO-3 has stable ids for square feet and occupancy. Other
        /// forms are found by model text.
        /// </summary>
        private string Dwelling()
        {
            infoBox.Update(browser.SafehWnd(), "Dwelling Page", LogFileName, false);

            if (!DwellingVisited)
            {
                // Set before filling, so a rescan only repeats the error check, Continue and the
                // wait.
                DwellingVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName, false);
	            // Year built is set twice, once through Angular and once by keyboard, so the
	            // portal registers the value.
	            if (browser.TextBoxByIdSetByValueWithAngularJS("dwelling_yearBuilt", ho.YearBuilt, "Highlight", "FireJQChg", "KeyPress") == "NoPage") return "Closed Unexpectedly";
                // The keyboard pass types into the same box after the Angular set.
                if (browser.TextBoxByIdTypeUsingKeyboard("dwelling_yearBuilt", ho.YearBuilt, 0.001, "Highlight") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName, false);
                // The roof year comes straight from the lead's roof update year, with no
                // year-built filter.
                if (browser.TextBoxByIdSetByValueWithAngularJS("dwelling_roofYearBuilt", ho.UpdateRoofYear, "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Primary Roof Type", LogFileName, false);
                // roofType and the values below were mapped in the translator to the portal's
                // option texts.
                if (browser.SelectListByIdSetBySelection("dwelling_roofType", roofType, "NoRegEx", "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(0.3);
                if (roofType == "Other")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Other Details for Roof", LogFileName, false);
                    // The lead's raw roof material is typed as the detail.
                    if (browser.TextBoxByIdSetByValueWithAngularJS("dwelling_roofTypeOther", ho.RoofMaterial, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(0.3);
                }

                infoBox.Update(browser.SafehWnd(), "Setting Fire Hydrant Distance", LogFileName, false);
                // distanceToHydrant is a number of feet as text.
                if (browser.TextBoxByIdSetByValueWithAngularJS("dwelling_hydrantDistance", distanceToHydrant, "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Secured Community", LogFileName, false);
                // securedCommunity is "Yes" only for a manned or passkey gate.
                if (browser.SelectListByIdSetBySelection("dwelling_securedCommunity", securedCommunity, "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(0.5);
                // Only forms whose type contains HO-3 take the fixed-id branch.
                if (ho.FormType.Contains("HO-3"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName, false);
                    // Square feet is typed from the lead without mapping.
                    if (browser.TextBoxByIdSetValue("dwelling_squareFeet", ho.SquareFeet, "Highlight", "DispatchChange", "DispatchInput") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Occupancy Type", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("dwelling_occupiedBy", occupancyType, "Highlight",
                            "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(0.3);
                }
                else
                {
                    //The new site changes the Id of the dwelling_squareFeet and the dwelling_occupiedBy based on the policy, addresses the same properties even though the Id is changing.
                    //Because of this, we will need to read the Id and set the value based on it.  The dwellingForm will have individual names, read and filter by name.
                    infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName, false);
                    // These helpers give the found element a name and then set it by that name.
                    FillTextBoxUsingModelText("policy.dwelling.squareFeet", ho.SquareFeet);
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Occupancy Type", LogFileName, false);
                    // A short pause follows, as after the other list choices here.
                    FillSelectListUsingModelText("policy.dwelling.occupiedBy", occupancyType);
                    CF.WaitUsingTicks(0.8);
                }

                // Usage is set after occupancy, and both are checked again below.
                infoBox.Update(browser.SafehWnd(), "Setting Usage Type", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("dwelling_usageType", usageType, "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(0.8);

                // Fewer than 9 occupied months tick December to February as unoccupied. At 8 or
                // fewer the spring and fall months are ticked too. Example: "6" ticks all eight
                // months, while "12" ticks none.
                if ((!ho.MonthsOwnerOccupied.Contains("9") && ho.MonthsOwnerOccupied.Length >= 3) ||
                    (ho.MonthsOwnerOccupied.Length < 3 && CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.MonthsOwnerOccupied)) < 9))
	            {
					// Example: "9 months or more" ticks nothing, "4 - 8 months" ticks all eight
					// months, and "0 - 3 months" ticks only December to February, because it
					// neither contains "8" nor is shorter than three characters.
					if (browser is AutomateChrome chrome)
					{
						try
						{
							// The unoccupied month boxes are found by the class of their container
							// div.
							var unoccupiedMonths = chrome.FindElementByXPath("//div[@class=\"CoverageField unoccupiedMonths\"]");
							var unoccupedCheckboxes = unoccupiedMonths.FindElements(By.XPath(".//input"));
							foreach (var check in unoccupedCheckboxes)
							{
								try
								{
									// Each box is identified by its parent's text, the month name.
									// Hidden boxes or ones without text are skipped.
									if (check.Displayed && !string.IsNullOrWhiteSpace(chrome.Parent(check).Text))
									{
										// Months not listed, such as May to August, are never
										// ticked.
										switch (chrome.Parent(check).Text.Trim())
										{
											//December, January, February
											case "December":
											case "January":
											case "February":
												// Winter months use the element's own Click, the
												// others the wrapper's ClickElement.
												check.Click();
												break;
											case "March":
											case "April":
											case "September":
											case "October":
											case "November":
												// Example: "8" ticks these five months as well, but
												// "9" does not.
												if (ho.MonthsOwnerOccupied.Contains("8") || (ho.MonthsOwnerOccupied.Length < 3 && !(CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.MonthsOwnerOccupied)) > 8)))
													chrome.ClickElement(check);
												break;
										}
									}
								}
								catch { }
							}
						}
						catch { }
					}
	            }

                // Checked again after the month boxes. A blank selection means the earlier set did
                // not take.
                if (browser.SelectListByIdExists("dwelling_usageType", "UseRegEx") && string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("dwelling_usageType")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Usage Type again", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("dwelling_usageType", usageType, "Highlight", "FireJQChg") ==
                        "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(0.8);
                }

                // The same recheck for occupancy, using the fixed id.
                if (browser.SelectListByIdExists("dwelling_occupiedBy", "UseRegEx") && string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("dwelling_occupiedBy")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occupancy Type again", LogFileName, false);
                    if (
                        browser.SelectListByIdSetBySelection("dwelling_occupiedBy", occupancyType, "Highlight",
                            "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(0.8);
                }

                // The list is set only when it is present.
                if (browser.SelectListByIdExists("occupiedMonths", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Months Occupied", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("occupiedMonths", monthsOccupied, "Highlight",
                        "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(0.8);
                }

                // primaryHeatAndCool is "HVAC", "Wall Unit" or "Other" from the translator.
                if (browser.SelectListByIdExists("dwelling_heatTypePrimary", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Heating Type", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("dwelling_heatTypePrimary", primaryHeatAndCool, "Highlight",
                            "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(0.8);
                }

                // Updates is true when at least one update year survived the year-built filter.
                if (Updates)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Updates", LogFileName, false);
                    // The remodeling box is ticked before the years are typed.
                    if (browser.CheckBoxByIdCheck("otherRemodeling", "Change", "Blur") == "NoPage") return "Closed Unexpectedly";
                    if (!string.IsNullOrWhiteSpace(heatingYear))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Heating Year", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("dwelling_renovationTypeHeatingYear", heatingYear,
                                "Highlight", "NoRegEx", "DispatchChange", "DispatchInput") == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    if (!string.IsNullOrWhiteSpace(electricalYear))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Electrical Year", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("dwelling_renovationTypeWiringYear", electricalYear,
                                "Highlight", "NoRegEx", "DispatchChange", "DispatchInput") == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    if (!string.IsNullOrWhiteSpace(plumbingYear))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Plumbing Year", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("dwelling_renovationTypePlumbingYear", plumbingYear,
                                "Highlight", "NoRegEx", "DispatchChange", "DispatchInput") == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                }

                // The water heater year uses the same year-built filter but needs no remodeling
                // tick.
                if (!string.IsNullOrWhiteSpace(ho.WaterHeaterYear) && ho.WaterHeaterYear != ho.YearBuilt)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Heater Year", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("dwelling_renovationTypeWaterHeater", ho.WaterHeaterYear,
                            "Highlight", "NoRegEx", "DispatchChange", "DispatchInput") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
            }
            // Site errors are checked before Continue is clicked, and the run waits here while one
            // is shown.
            CheckForError();
            // The Continue step is outside the visited block, so a rescan repeats it.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                // This Continue click passes NoWait, unlike the other Continue clicks in this
                // class.
                if (browser.ButtonByNameClick("TabContinueButton", "NoRegEx", "NoWait") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                // For tenant occupancy the agent is reminded to check the non-owner-occupied homes
                // question.
                if (occupancyType == "Tenant")
                    infoBox.Update(browser.SafehWnd(), "Check if applicant owns more than 2 non-owner occupied homes and Click Continue", LogFileName,
                        true);
                else
                    infoBox.Update(browser.SafehWnd(), "Dwelling Page Complete.  Verify Entries and Click Continue", LogFileName, true);
            }

            bool zipClosed = false;
            // Loops until the tab is no longer Dwelling, or the run is skipped or cancelled.
            while (GetCurrentLinkText() == "Dwelling" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Reports the first required input still empty, using its placeholder text, as a zero
        /// quote. With an agent it waits until no required field is empty.
        /// </summary>
        private void CheckForEmptyRequiredField()
        {
            // Any lookup failure is swallowed and the method simply returns.
            try
            {
                if (browser is AutomateChrome chrome)
                {
                    // ng-invalid-required is the class AngularJS puts on required inputs that are
                    // still empty.
                    var errorMessage = chrome.FindElementsByXPath("//input[contains(@class, \"ng-invalid-required\")]");
                    if (errorMessage.Count > 0)
                    {
                        // The placeholder names the field. Example: an empty box with the
                        // placeholder "Zip" gives "Error setting field: Zip".
                        string theError = "Error setting field: " + errorMessage[0].GetAttribute("placeholder");
                        CreateZeroQuote(theError, "", pqMessages);
                        if (handsFree)
                        {
                            // Logout is clicked without waiting, so any dialog can be dealt with
                            // next.
                            browser.ButtonByIdClick("LogoutButton", "HighLight", "NoRegEx", "NoWait");
                            // A dialog titled Message from webpage is closed before the window.
                            if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
                            if (browser.Exists)
                            {
                                browser.Close();
                            }
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(),
                                "An error has occured with the site, fix the errors or close site to continue.",
                                LogFileName, true);
                            // The list is read again on each pass, and the loop ends once no
                            // required input is flagged.
                            while ((errorMessage.Count > 0) &&
                                   !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            {
                                errorMessage =
                                    chrome.FindElementsByXPath("//input[contains(@class, \"ng-invalid-required\")]");
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// The first visible error in the first displayed errorBlock becomes a zero quote, and the
        /// method waits until it clears. Two messages are ignored: the Coverage A minimum and the
        /// replacement cost request. A page with no displayed errorBlock throws inside First and
        /// ends the check silently.
        /// </summary>
        private void CheckForError()
        {
            try
            {
                if (browser is AutomateChrome chrome)
                {
                    // Only the first displayed errorBlock is checked.
                    var errorBlock = chrome.FindElementsByXPath("//div[@class=\"errorBlock\"]").First(x => x.Displayed);
                    // Every div inside the block is a candidate message.
                    var errorDivs = errorBlock.FindElements(By.XPath(".//div"));
                    bool ErrorFound = false;
                    foreach (var replytext in errorDivs)
                    {
                        try
                        {
                            string replyClass = replytext.GetAttribute("class");
                            // A div hidden by ng-hide or not displayed is ignored, and so are the
                            // two allowed messages.
                            if (replytext.Displayed && (string.IsNullOrEmpty(replyClass) || !replyClass.Contains("ng-hide")) && replytext.Text.Trim() != "The Coverage A limit cannot be less than $100,000." && replytext.Text.Trim() != "You must get an estimated replacement cost value before proceeding.")
                            {
                                // Only the first qualifying message becomes a zero quote, and the
                                // loop then stops.
                                CreateZeroQuote(replytext.Text, "", pqMessages);
                                ErrorFound = true;
                                if (handsFree)
                                {
                                    // Logout is clicked without waiting, then any dialog is closed
                                    // and the window is closed if it still exists.
                                    browser.ButtonByIdClick("LogoutButton", "HighLight", "NoRegEx", "NoWait");
                                    if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
                                    if (browser.Exists)
                                    {
                                        browser.Close();
                                    }
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(),
                                        "An error has occured with the site, fix the errors or close site to continue.",
                                        LogFileName, true);
                                }

                                // Only one zero quote is recorded per check.
                                break;

                            }
                        }
                        catch { }
                    }

                    // Each pass reads the block again. The wait ends when no qualifying message
                    // remains or a lookup throws.
                    while (ErrorFound)
                    {
                        CF.WaitUsingTicks(1);
                        // First throws here when no errorBlock is displayed any more, which ends
                        // the wait through the catch.
                        errorBlock = chrome.FindElementsByXPath("//div[@class=\"errorBlock\"]").First(x => x.Displayed);
                        errorDivs = errorBlock.FindElements(By.XPath(".//div"));
                        ErrorFound = false;
                        foreach (var replytext in errorDivs)
                        {
                            string replyClass = replytext.GetAttribute("class");
                            if (replytext.Displayed && (string.IsNullOrEmpty(replyClass) || !replyClass.Contains("ng-hide")) && replytext.Text.Trim() != "The Coverage A limit cannot be less than $100,000." && replytext.Text.Trim() != "You must get an estimated replacement cost value before proceeding.")
                                ErrorFound = true;

                        }

                    }

                }
            }
            catch { }
        }

        /// <summary>
        /// Looks for an input whose markup contains the identifier and gives it that name, so it
        /// can be set by name. Only the first 20 inputs in dwellingForm are tried, and an index
        /// past the end is swallowed.
        /// </summary>
        private void FillTextBoxUsingModelText(string Identifier, string Value)
        {
            try
            {
                if (browser is AutomateChrome chrome)
                {
                    // A missing dwellingForm throws into the outer catch and nothing is set.
                    var dwellingForm = chrome.FindElementByXPath("//div[@name=\"dwellingForm\"]");
                    // At most the first 20 inputs are tried.
                    for (int i = 0; i < 20; i++)
                    {
                        try
                        {
                            // The input list is fetched again on every pass. An index past its end
                            // throws, and the catch moves on to the next index.
                            var inputElement = dwellingForm.FindElements(By.XPath(".//input"))[i];
                            string inputElementHTML = inputElement.GetAttribute("outerHTML");
                            // Contains on the outer HTML matches the identifier anywhere in the
                            // tag, such as in an ng-model attribute.
                            if (!string.IsNullOrWhiteSpace(inputElementHTML) && inputElementHTML.Contains(Identifier))
                            {
                                // The name is set to the identifier itself, so the name-based
                                // setter below finds this element.
                                chrome.SetAttribute(inputElement, "name", Identifier);
                                browser.TextBoxByNameSetValue(Identifier, Value);
                                Logging.writeLog("Success", LogFileName);
                                // Stops at the first match, so only one input is ever renamed.
                                return;
                            }

                        }
                        catch { }
                    }

                }
            }
            catch { }
        }


        /// <summary>
        /// The same approach for select lists in dwellingForm, limited to the first 20 selects.
        /// </summary>
        private void FillSelectListUsingModelText(string Identifier, string Value)
        {
            try
            {
                if (browser is AutomateChrome chrome)
                {
                    // The same lookup, but over select elements.
                    var dwellingForm = chrome.FindElementByXPath("//div[@name=\"dwellingForm\"]");
                    for (int i = 0; i < 20; i++)
                    {
                        try
                        {
                            // An index past the end throws and is caught, and the loop goes on.
                            var selectElement = dwellingForm.FindElements(By.XPath(".//select"))[i];
                            string selectElementHTML = selectElement.GetAttribute("outerHTML");
                            // Selects whose markup lacks the identifier are skipped.
                            if (string.IsNullOrWhiteSpace(selectElementHTML) || !selectElementHTML.Contains(Identifier))
                                continue;
                            // The name is set so the name-based list setter below can find the
                            // select.
                            chrome.SetAttribute(selectElement, "name", Identifier);
                            browser.SelectListByNameSetBySelection(Identifier, Value);
                            Logging.writeLog("Success", LogFileName);
                            return;
                        }
                        catch { }
                    }

                }
            }
            catch { }
        }

        /// <summary>
        /// Fills the structure, floors, alarms and wind mitigation details, then waits to leave the
        /// tab.
        /// </summary>
        private string DwellingAttributes()
        {
            infoBox.Update(browser.SafehWnd(), "Dwelling Attributes Page", LogFileName, false);
            if (!DwellingAttributesVisited)
            {
                // Set before filling, so a rescan only repeats Continue and the wait.
                DwellingAttributesVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Structure Type", LogFileName, false);
                // structureType comes from GetStructureType, so unlisted types arrive as
                // "Dwelling".
                if (browser.SelectListByIdSetBySelection("structureType", structureType, "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";


                infoBox.Update(browser.SafehWnd(), "Setting Number of Families", LogFileName, false);
                // families can be blank only when the lead has none and an agent is running the
                // quote.
                if (browser.SelectListByIdSetBySelection("familyCount", families, "Highlight", "NoRegEx",
                    "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                // The list and a text box of the same id are both checked. The text box gets the
                // lead's raw stories value.
                if (browser.SelectListByIdExists("storyCount", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("storyCount", stories, "Highlight", "NoRegEx",
                        "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                }

                //Bi-Level - sometimes the dxpdown doesn't have an option, so it's a textbox
                if (browser.TextBoxByIdExists("storyCount", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName, false);
                    // The raw lead value is typed here, not the mapped one.
                    if (browser.TextBoxByIdSetByValueWithAngularJS("storyCount", ho.Stories, "Highlight", "NoRegEx",
                        "ValTrigger") == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName, false);
                // construction is Masonry, Frame or Masonry Veneer.
                if (browser.SelectListByIdSetBySelection("constructionType", construction, "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";

                if (browser.SelectListByIdExists("homeQualityGrade", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Home Quality Grade", LogFileName, false);
                    if (
                        browser.SelectListByIdSetBySelection("homeQualityGrade", homeQualityGrade, "Highlight",
                            "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }

                if (browser.SelectListByIdExists("floorCovering1", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Floor Covering #1", LogFileName, false);
                    // Floor coverings are chosen by option value, the codes set by SetFlooring,
                    // not by text.
                    if (browser.SelectListByIdSetByValue("floorCovering1", floor1, "Highlight", "FireJQChg") ==
                        "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(0.8);
                    infoBox.Update(browser.SafehWnd(), "Setting Floor #1 Percent", LogFileName, false);
                    // The first percent is typed as text. It is "100" when only one covering was
                    // found.
                    if (browser.TextBoxByIdSetValue("floorCovering1Limit", floor1Percent, "Highlight", "NoRegEx",
                        "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    // A second floor covering is only needed when the first is not 100%.
                    if (floor1Percent != "100")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Floor Covering #2", LogFileName, false);
                        // Only the type of the second covering is chosen here.
                        if (
                            browser.SelectListByIdSetByValue("floorCovering2", floor2, "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(0.8);
                    }
                }

                // Non-dwelling structures are the only ones with unitsInFirewall mapped in the
                // translator.
                if (structureType != "Dwelling")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Units in Firewall", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("fireDivisionCount", unitsInFirewall, "Highlight",
                        "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                }

                // Only central alarms reach this point. Nothing unticks a box the portal already
                // shows.
                if (fireAlarm)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Fire Alarm", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("fireAlarm", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                if (burglarAlarm)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Burglar Alarm", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("burglarAlarm", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // sprinklers is "None" for any unknown input, which skips the list.
                if (sprinklers != "None")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Sprinklers", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("fireSprinkler", sprinklers, "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                }
                // With no wind mitigation form, only the roof shape and opening protection (when
                // enabled) are sent. A full roof update on a home built in 2002 or later is then
                // reported as FBC Equivalent.
                if (ho.HaveWindMitForm)
                {
                    #region Windstorm Questions
                    infoBox.Update(browser.SafehWnd(), "Checking Windstorm Inspection", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("windInspection", "Change", "Blur") == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Inspection Date", LogFileName, false);
                    // The inspection date may have been filled by HandsFree in the translator.
                    if (browser.TextBoxByIdSetByValueWithAngularJS("inspectedDate", ho.WindMitigationInspectionDate,
                            "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Roof Covering", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("roofCovering", roofCovering, "NoRegEx", "FireJQChg") ==
                        "NoPage") return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Decking", LogFileName, false);
                    // roofDecking is the fixed value set in the translator.
                    if (browser.SelectListByIdSetBySelection("roofDecking", roofDecking, "NoRegEx", "FireJQChg") ==
                        "NoPage") return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("roofDeckingAttachment", roofDeckAttachment, "NoRegEx",
                        "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Wall Connection", LogFileName, false);
                    // roofWallConnetion is "N/A" for structural connections and "Toe Nail" for
                    // unknown ones.
                    if (browser.SelectListByIdSetBySelection("roofWallConnection", roofWallConnetion, "NoRegEx",
                        "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Geometry", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("roofGeometry", roofShape, "NoRegEx", "FireJQChg") ==
                        "NoPage") return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName, false);
                    // openingProtection already reflects the county and year rule and the A3 flag.
                    if (browser.SelectListByIdSetBySelection("windowProtection", openingProtection, "NoRegEx",
                        "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting SWR", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("secondaryWaterResistant", secondaryWaterResistance,
                        "NoRegEx", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                    #endregion
                }
                else
                {
                    #region No Windstorm Questions
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Geometry", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("roofGeometry", roofShape, "NoRegEx", "FireJQChg") ==
                        "NoPage") return "Closed Unexpectedly";
                    // Opening protection is skipped when the portal has disabled the list.
                    if (!browser.SelectListByIdIsDisabled("windowProtection"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("windowProtection", openingProtection, "NoRegEx",
                            "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                    }
                    #endregion
                    if (ho.UpdateRoofType == "Full" && CF.ConvertStringToInteger(ho.YearBuilt) >= 2002)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Covering", LogFileName, false);
                        // The fixed "FBC Equivalent" is sent here instead of roofCovering.
                        if (browser.SelectListByIdSetBySelection("roofCovering", "FBC Equivalent", "NoRegEx",
                            "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                    }
                }
            }

            // Outside the visited block, so each rescan repeats Continue or the prompt.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                if (browser.ButtonByNameClick("TabContinueButton", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Dwelling Attributes Page Complete.  Verify Entries and Click Continue", LogFileName, true);
            }

            while (GetCurrentLinkText() == "Dwelling Attributes" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Settles Coverage A, picks B, C, E, F, the AOP and hurricane deductibles, then waits to
        /// leave the tab.
        /// </summary>
        private string Coverages()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName, false);
            if (!CoveragesVisited)
            {
                // Set before any reads, so a rescan skips the whole Coverage A and deductible
                // logic.
                CoveragesVisited = true;
                // Both start at 0, which means no value was found.
                int intCovA = 0;
                int intNewCovA = 0;
                //Temp Business - 1/17/2019 - if exclusion prompts, it will only cripple the site for lower coverage A policies, prompting carrier for resolution. This is plucky
                try { Keyboard.PressTab(); } catch { }
                CF.WaitUsingTicks(1);
                // A browser dialog raised after the Tab press is closed before Coverage A is read.
                if (browser.DialogBoxExist("Message from webpage"))
                {
                    browser.CloseDialogNoTitle();
                }


                //Business Rule changed from ho.CoverageA over to Carrier Defined Coverage A for open policies
                string newCovA = browser.TextBoxByIdGetValue("COVA");
                // With no Coverage A in the box, the value is read from the RCE warning: the 7
                // characters after "$" with digits kept. Example: "RCE $250,000" gives 250000.
                if (string.IsNullOrWhiteSpace(newCovA) || newCovA == "0")
                {
                    if (browser is AutomateChrome chrome)
                    {
                        // Every warning block is checked, and only a displayed one that mentions
                        // RCE is used.
                        var warningBlock = chrome.FindElementsByXPath("//div[@class=\"warningBlock\"]");
                        foreach (var warning in warningBlock)
                        {
                            try
                            {
                                if (warning.Displayed)
                                {
                                    if (!string.IsNullOrWhiteSpace(warning.Text) && warning.Text.Contains("RCE"))
                                    {
                                        // A warning without "$" or with fewer than seven
                                        // characters after it throws, and the catch moves on to
                                        // the next warning.
                                        newCovA = CF.GetNumbersOnly(warning.Text.Split('$')[1].Substring(0,7));
                                        break;
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                }

                // Both figures are cut to digits before comparing. Example: "$300,000" gives
                // 300000.
                if (!string.IsNullOrWhiteSpace(ho.CoverageA)) intCovA = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageA));
                // A figure that was still blank after the warning read stays 0.
                if (!string.IsNullOrWhiteSpace(newCovA)) intNewCovA = CF.ConvertStringToInteger(CF.GetNumbersOnly(newCovA));
                // The prompt appears only when the lead's Coverage A is above the portal's value.
                // When the portal gave nothing, the lead's value is always used.
                if (intCovA != 0 && intCovA > intNewCovA)
                {
                    // With a portal figure present, the agent is asked only when no default is
                    // saved and the run is not HandsFree.
                    if (intNewCovA != 0)
                    {
                        // A saved default of any kind, even one other than "Yes", skips the
                        // prompt.
                        if (string.IsNullOrWhiteSpace(useQRCoverageA) && !handsFree)
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Do you want to replace the Coverage A calculated by Peoples Trust with the coverage A from BelmeRo?",
                        LogFileName, true);
                            FormDialog fd = new FormDialog(xCoordinate, yCoordinate, "Yes", "No", "")
                            {
                                Text = "Use Coverage A from BelmeRo",
                                txtmessage =
                                {
                                    Text =
                                        "Do you want to replace the Coverage A calculated by Peoples Trust (" + newCovA +
                                        ") with the coverage A from BelmeRo (" + ho.CoverageA + ")?"
                                }
                            };
                            // Answering No leaves useQRCoverageA blank, so the portal's figure is
                            // used below.
                            if (fd.ShowDialog() == DialogResult.Yes)
                            {
                                useQRCoverageA = "Yes";
                                // The portal's figure is noted in the description when the lead's
                                // value wins.
                                addDesc += $"(PT Cov A: {intNewCovA})";
                            }
                        }

                    }
                    else
                    {
                        // With no portal figure, the lead's value is forced, in HandsFree too.
                        useQRCoverageA = "Yes";
                    }
                }

                // When the portal's Coverage A is used, B and C are worked out again as percents
                // of that value.
                if (useQRCoverageA == "Yes" && intCovA != 0)
                {
                    // B and C keep the values the translator computed from the lead's Coverage A.
                    coverageA = CF.GetNumbersOnly(ho.CoverageA);
                }
                else
                {
                    // Example: lead 300,000, portal 280,000, agent answers No, so coverageA
                    // becomes "280000" and B and C are worked out again from it. A "0" here only
                    // happens when both figures are 0.
                    coverageA = intNewCovA.ToString();
                    string coverageBPercent;
                    if (ho.CoverageBPercent == "Custom")
                        coverageBPercent = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
                    else
                        coverageBPercent = ho.CoverageBPercent;
                    coverageB = GetCoverageB(coverageBPercent);
                    string coverageCPercent = string.Empty;


                    if (ho.CoverageCPercent == "Custom")
                    {
                        // The same custom Coverage C rule as in the translator, now against the
                        // portal's figure.
                        if (!(string.IsNullOrWhiteSpace(coverageA) || coverageA == "0"))
                        {
                            decimal coverageCtemp = Convert.ToDecimal(ho.CoverageC);
                            decimal coverageAtemp = Convert.ToDecimal(coverageA);
                            decimal finalPct = (coverageCtemp / coverageAtemp) * 100;
                            // Example: C 20,000 with the portal's 250,000 is 8%, which is forced
                            // to "10".
                            if (finalPct <= 10 && finalPct != 0)
                                coverageCPercent = "10";
                        }
                        if (string.IsNullOrWhiteSpace(coverageCPercent))
                            coverageCPercent = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
                    }
                    else
                    {
                        coverageCPercent = ho.CoverageCPercent;
                    }

                    coverageC = GetCoverageC(coverageCPercent);
                }

                // HandsFree can raise Coverage A to the county minimum through IncreaseCoverageA,
                // except on basic policies.
                if (!basicPolicy && handsFree && IncreaseCoverageA)
                    coverageA = GetIncreasedCoverageA(coverageA, basicPolicy, ho.County);

                infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName, false);
                // COVA is written in every case, even when it equals the portal's own figure.
                if (browser.TextBoxByIdSetByValueWithAngularJS("COVA", coverageA, "NoRegEx", "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);

                // Coverage B is skipped when the list is absent or disabled.
                if (browser.SelectListByIdExists("COVB") && !browser.SelectListByIdIsDisabled("COVB"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Other Structures - Coverage B", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("COVB", coverageB, "NoRegEx", "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                }


                infoBox.Update(browser.SafehWnd(), "Setting Personal Property - Coverage C", LogFileName, false);
                // coverageC is "None" for tenant risks, from GetCoverageC.
                if (browser.SelectListByIdSetBySelection("COVC", coverageC, "NoRegEx", "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                if (ho.FormType.Contains("HO-3"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property - Coverage E", LogFileName, false);
                    // coverageE and coverageF hold liability and medical payments, mapped from the
                    // lead's E and F.
                    if (browser.SelectListByIdSetBySelection("COVE", coverageE, "NoRegEx", "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Medical Payments - Coverage F", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("COVF", coverageF, "NoRegEx", "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                }
                else
                {
                    // Non-HO-3 forms use COVL and COVM for liability and medical payments.
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property - Coverage L", LogFileName, false);
                    // The same mapped values are used for the COVL and COVM lists.
                    if (browser.SelectListByIdSetBySelection("COVL", coverageE, "NoRegEx", "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Medical Payments - Coverage M", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("COVM", coverageF, "NoRegEx", "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                }
                int aopDeductible = CF.ConvertStringToInteger(CF.GetNumbersOnly(allOtherPerils));
                // Below 125,000 Coverage A, AOP cannot exceed 1,000. HandsFree lowers it, and
                // otherwise the agent is asked. At 250,000 or more, an AOP of 500 or less is
                // raised to 1,000. Both checks use the AOP value read before either change.
                if (CF.ConvertStringToInteger(coverageA) < 125000 && aopDeductible > 1000)
                {
                    if (handsFree)
                    {
                        // Example: Coverage A 110,000 with AOP 2,500 becomes 1,000 in HandsFree.
                        allOtherPerils = "1000";
                        addDesc += " AOP changed to $1000 to meet carrier requirements";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(),
                           "The Coverage A and AOP selected do not meet carrier requirements.", LogFileName, false);
                        SetCoordinates();

                        FormDialog fq = new FormDialog(xCoordinate, yCoordinate, "Yes", "No", "")
                        {
                            Text = "Invalid Coverage A / AOP combination",
                            txtmessage =
                            {
                                Text =
                                    "The Coverage A and AOP Deductible selected do not meet carrier requirements.  Do you want to change the AOP Deductible to $1000?  \r\nIf no, you must increase Coverage A."
                            }
                        };

                        // Answering No keeps the higher AOP, and the agent then has to raise
                        // Coverage A on the page.
                        if (fq.ShowDialog() == DialogResult.Yes)
                            allOtherPerils = "1000";
                    }
                }
                // Example: Coverage A 300,000 with AOP 500 becomes 1,000, with an agent too and
                // without asking.
                if (CF.ConvertStringToInteger(coverageA) >= 250000 && aopDeductible <= 500)
                {
                    allOtherPerils = "1000";
                    addDesc += " AOP changed to $1000 to meet carrier requirements";
                }
                // A pause before the AOP list is set.
                CF.WaitUsingTicks(1.5);
                infoBox.Update(browser.SafehWnd(), "Setting AOP Deductible", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("AOP", allOtherPerils, "NoRegEx", "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                // The deductible lists can load late, so each one is set a second time if it did
                // not take.
                if (browser.SelectListByIdGetSelection("AOP") != allOtherPerils)
                {
                    // A second attempt after a longer pause, made only once.
                    CF.WaitUsingTicks(1.5);
                    infoBox.Update(browser.SafehWnd(), "Setting AOP Deductible", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("AOP", allOtherPerils, "NoRegEx", "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }



                // "Excluded" ticks the hurricane exclusion box instead of choosing a deductible.
                if (hurricaneDeductible == "Excluded")
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Exclude Wind", LogFileName, false);
                    // NoWait is passed on this tick.
                    if (browser.CheckBoxByIdCheck("XCLDHCANE", "Highlight", "NoRegEx", "NoWait") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    // An OK span shown after the tick is clicked.
                    if (browser.SpanByTextExists("OK"))
                    {
                        browser.SpanByTextClick("OK");
                    }
                }
                else
                {
                    // A 500 hurricane deductible becomes 2% at 250,000 or more Coverage A.
                    if (hurricaneDeductible == "500" && CF.ConvertStringToInteger(coverageA) >= 250000)
                        hurricaneDeductible = "2%";
                    //It sometimes doesn't populate right away.  adding a marginal wait time before making decision
                    CF.WaitUsingTicks(1.5);
                    // Example: "500" with Coverage A 250,000 has already become "2%" by this
                    // point.
                    infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("HURRICANE", hurricaneDeductible, "NoRegEx", "Highlight",
                        "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    // Checked once and retried once, as with AOP.
                    if (browser.SelectListByIdGetSelection("HURRICANE") != hurricaneDeductible)
                    {
                        CF.WaitUsingTicks(1.5);
                        infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("HURRICANE", hurricaneDeductible, "NoRegEx", "Highlight",
                            "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                }

                // The solar list only appears on some quotes, so it is set only when present.
                if (browser.SelectListByIdExists("SOLAR"))
                {
                    // The result of this set is not checked.
                    browser.SelectListByIdSetBySelection("SOLAR", solarPanel, "Highlight");
                }

                // With "Excluded", this also tries to choose "Excluded" in the AOW list.
                if (browser.SelectListByIdExists("AOW"))
                {
                    //It sometimes doesn't populate right away.  adding a marginal wait time before making decision
                    CF.WaitUsingTicks(1.5);
                    infoBox.Update(browser.SafehWnd(), "Setting All Other Wind Deductible", LogFileName, false);
                    // The all-other-wind deductible mirrors the hurricane deductible.
                    if (browser.SelectListByIdSetBySelection("AOW",
                        hurricaneDeductible, "NoRegEx", "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
            }
            // An OK span is cleared on every visit, before Continue.
            if (browser.SpanByTextExists("OK"))
            {
                browser.SpanByTextClick("OK");
            }

            // Outside the visited block, so a rescan repeats Continue or the prompt.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                if (browser.ButtonByNameClick("TabContinueButton", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Coverages Page Complete.  Verify Entries and Click Continue", LogFileName, true);
            }

            while (GetCurrentLinkText() == "Coverages" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Minimum Coverage A for non-basic policies: 200,000 in the three tri-county areas and
        /// 100,000 elsewhere. Example: 150,000 in Broward becomes "200000". The value tested is
        /// read from the coverageA field.
        /// </summary>
        private string GetIncreasedCoverageA(string CovA, bool BasicPolicy, string County)
        {
            // Example: 90,000 in a county outside the tri-county areas becomes "100000", while
            // 90,000 in Palm Beach becomes "200000".
            var iCovA = CF.ConvertStringToInteger(coverageA);
            if (!BasicPolicy)
            {
                // County names are compared exactly, so a spelling not listed falls into the
                // 100,000 minimum.
                switch (County)
                {
                    case "Palm Beach":
                    case "Broward":
                    case "Miami-dade":
                    case "Miami-Dade":
                        if (iCovA < 200000) return "200000";
                        break;
                    default:
                        if (iCovA < 100000) return "100000";
                        break;
                }
                // Values already at or above the minimum are returned as passed in.
                return CovA;
            }
            // Basic policies are never raised here.
            return CovA;

        }

        /// <summary>
        /// Applies the water, roof, mold, screen and other endorsements, then clicks Rate when it
        /// is enabled and Continue when it is not.
        /// </summary>
        private string Endorsements()
        {
            infoBox.Update(browser.SafehWnd(), "Endorsements Page", LogFileName, false);
            if (!EndorsementsVisited)
            {
                // Set before filling, so a rescan only repeats the Rate or Continue step and the
                // wait.
                EndorsementsVisited = true;
                // An OK span present on arrival is clicked first.
                if (browser.SpanByTextExists("OK"))
                {
                    browser.SpanByTextClick("OK");
                }

                //In almost every county, the Exclusion can be Checked or unchecked.
                //Checked = Water Backup is Excluded & Limited Water Damage included
                //Unchecked = Water Backup included
                //In Limited Water Damage counties - the Exclusion above has to be checked and Limited Water Damage needs to be checked.
                if (browser.CheckBoxByIdExists("WTREXCL"))
                {
                    // If the portal has already ticked the water exclusion, limited water damage
                    // is treated as included. Otherwise the carrier default decides whether to
                    // tick both.
                    if (!ho.WaterDamageExclusion)
                    {
                        // Read before anything is ticked, so only the portal's own choice counts
                        // here.
                        if (browser.CheckBoxByIdChecked("WTREXCL"))
                        {
                            addDesc += "  Water Damage Excluded by Carrier.  Limited Water Damage Included. ";
                            // Set true here so the WTRLIMITED step below runs, whatever the county
                            // default was.
                            limitedWaterDamage = true;
                        }
                        else if (limitedWaterDamage)
                        {
                            addDesc += "  Only Limited Water Damage Included for this county based on carrier default. ";
                            infoBox.Update(browser.SafehWnd(), "Checking Exclude Water Damage", LogFileName, false);
                            // NoWait is passed so the limited water box can be handled at once.
                            if (browser.CheckBoxByIdCheck("WTREXCL", "Highlight", "NoWait") == "NoPage") return "Closed Unexpectedly";
                        }

                        // The limited box is ticked only when present.
                        if (limitedWaterDamage && browser.CheckBoxByIdExists("WTRLIMITED"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Checking Limited Water Damage", LogFileName, false);
                            if (browser.CheckBoxByIdCheck("WTRLIMITED", "Highlight", "NoWait") == "NoPage") return "Closed Unexpectedly";
                        }
                    }
					else
					{
						// A lead that wants the water exclusion only ticks WTREXCL, without
						// limited water damage.
						infoBox.Update(browser.SafehWnd(), "Checking Exclude Water Damage", LogFileName, false);
						if (browser.CheckBoxByIdCheck("WTREXCL", "Highlight", "NoWait") == "NoPage") return "Closed Unexpectedly";
					}
                }



                // Replacement cost for personal property is looked up by model text because its
                // checkbox has no usable id.
                if (ho.OptionalPersonalPropertyReplacementCost)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Personal Property Replacement Cost", LogFileName, false);
                    // The replacement cost checkbox has no stable id. It is found by model text
                    // among the first 20 pristine checkboxes, and a disabled box is reported as
                    // not available.
                    for (int j = 0; j < 20; j++)
                    {
                        if (browser is AutomateChrome chrome)
                        {
                            try
                            {
                                // The list is queried again on each pass. An index past its end
                                // throws and breaks the loop.
                                var inputElement = chrome
                                    .FindElementsByXPath("//input[@class=\"ng-pristine ng-valid\"][@type='checkbox']")[j];
                                string inputElementHTML = inputElement.GetAttribute("outerHTML");
                                if (!string.IsNullOrWhiteSpace(inputElementHTML) &&
                                    inputElementHTML.Contains("policy.coverages.PPRC.limit1"))
                                {
                                    // A disabled box is not clicked, and the agent is told
                                    // instead.
                                    if (inputElement.Enabled)
                                    {
                                        inputElement.Click();
                                        CF.WaitUsingTicks(1);
                                    }
                                    else
                                    {
                                        // The note uses a plain line break rather than
                                        // Environment.NewLine.
                                        pqMessages += "Personal Property replacement cost not available." + "\r\n";
                                    }

                                    // Stops after the first match, clicked or not.
                                    break;
                                }
                            }
                            catch { break; }
                        }
                    }
                }

                //Need to Check both - if its not within the range of one, it shouldn't be there anyway
                stdRoodDeductibleAmount = CheckBoxByNgModelSetIdAndGetRoofDeductible("stdRoofDeductible");
                // Both lookups run before the id-based checks below, because each gives its
                // checkbox an id equal to its ng-model and those checks find the boxes by that id.
                highRoodDeductibleAmount = CheckBoxByNgModelSetIdAndGetRoofDeductible("roofDeductible");
                // The standard box is looked at whenever it is present.
                if (browser.CheckBoxByIdExists("stdRoofDeductible"))
                {
                    // Actual cash value removes the standard deductible here, and the block
                    // further down may add one back.
                    if (ho.RoofLossSettlement == "Actual Cash Value")
                    {
                        //Per Carrier - remove Std Roof Deductible if Client Selects ACV
                        browser.CheckBoxByIdUnCheck("stdRoofDeductible");
                    }
                    else if (browser.CheckBoxByIdChecked("stdRoofDeductible"))
                    {
                        addDesc += "Standard Roof Deductible included on quote.";
                        pqMessages = pqMessages + "Standard Roof Deductible set to " + stdRoodDeductibleAmount + "." + "\r\n" + "\r\n";
                    }
                }

                // Actual cash value prefers the higher roof deductible and falls back to the
                // standard one.
                if (ho.RoofLossSettlement == "Actual Cash Value")
                {
                    if (browser.CheckBoxByIdExists("roofDeductible") && !browser.CheckBoxByIdIsDisabled("roofDeductible"))
                    {
                        // highRoodDeductibleAmount is the label text read beside the checkbox, or
                        // "" when none was found.
                        browser.CheckBoxByIdCheck("roofDeductible");
                        addDesc += "Higher Roof Deductible of " + highRoodDeductibleAmount + " included on quote, similar to Actual Cash Value.";
                        pqMessages = pqMessages + "Higher Roof Deductible set to " + highRoodDeductibleAmount + "." + "\r\n" + "\r\n";
                    }
                    else
                    {
                        // The standard deductible is then used as the fallback, when present.
                        pqMessages += "Higher Roof Deductible is not available for this lead." + "\r\n";
                        if (browser.CheckBoxByIdExists("stdRoofDeductible"))
                        {
                            browser.CheckBoxByIdCheck("stdRoofDeductible");
                            addDesc += "Standard Roof Deductible of " + stdRoodDeductibleAmount + " included on quote.";
                            pqMessages = pqMessages + "Standard Roof Deductible set to " + stdRoodDeductibleAmount + "." + "\r\n" + "\r\n";
                        }
                    }

                }

                // fungusMold is blank for $0 or unlisted amounts, which leaves FUNGI untouched.
                if (!string.IsNullOrWhiteSpace(fungusMold))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fungi Mold Coverage", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("FUNGI", fungusMold, "NoRegEx", "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                }

                // "No Coverage" and blank both skip the screened enclosure list.
                if (!string.IsNullOrWhiteSpace(screenedEnclosureCoverage) && screenedEnclosureCoverage != "No Coverage")
                {
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Screened Enclosure Coverage", LogFileName, false);
                    if (
                        browser.SelectListByIdSetBySelection("HCANE4SCRN", screenedEnclosureCoverage, "NoRegEx",
                            "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }

                // Basic policies skip ordinance or law and identity theft.
                if (!basicPolicy)
                {
                    if (!string.IsNullOrWhiteSpace(ordinanceLaw))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Increased Ordinance or Law Coverage", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("ORDINANCE", ordinanceLaw, "NoRegEx", "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                    }

                    if (ho.IdentityTheft)
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Identity Theft", LogFileName, false);
                        if (browser.CheckBoxByIdCheck("IDFRAUD", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                // Preferred contractor is ticked whenever the portal offers it, without reading
                // the lead.
                if (browser.CheckBoxByIdExists("PREFCONT"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Preferred Contractor", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("PREFCONT", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // Water backup follows the lead flag.
                if (ho.WaterBackup)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Backup", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("WTRBACKUP", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // Vandalism is ticked whenever offered, like preferred contractor.
                if (browser.CheckBoxByIdExists("VMM"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Vandalism or Malicious Mischief", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("VMM", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // Equipment breakdown needs both the lead flag and the checkbox present, as does
                // the buried lines box below.
                if (ho.EquipmentBreakdown)
	                if (browser.CheckBoxByIdExists("EQUIP"))
					{
						infoBox.Update(browser.SafehWnd(), "Checking Equipment Breakdown Coverage", LogFileName, false);
		                if (browser.CheckBoxByIdCheck("EQUIP", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }

				if (ho.ServiceLine)
					if (browser.CheckBoxByIdExists("UTILITY"))
					{
						infoBox.Update(browser.SafehWnd(), "Checking Buried Utility Lines Coverage", LogFileName, false);
						if (browser.CheckBoxByIdCheck("UTILITY", "Highlight") == "NoPage") return "Closed Unexpectedly";
					}

            }

            // Finding the rate button throws if it is missing, which ends this handler.
            if (browser is AutomateChrome chromed)
            {
	           // The rate button lookup runs on every visit, outside the visited block.
	           var rateButton = chromed.FindElementByXPath("//button[@name=\"NewFormNavLink\"]");
                // HandsFree clicks one button, and the agent only sees which one to click.
                if (handsFree)
                {
	                // Rate is clicked when enabled. Otherwise Continue is clicked instead.
	                if (rateButton.Enabled)
	                {
		                infoBox.Update(browser.SafehWnd(), "Clicked Rate", LogFileName, false);
		                if (browser.ButtonByNameClick("NewFormNavLink", "NoRegEx") == "NoPage")
							return "Closed Unexpectedly";
	                }
	                else
	                {
		                // Continue moves to the next tab, where CreditReport clicks Rate.
		                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
		                if (browser.ButtonByNameClick("TabContinueButton", "NoRegEx") == "NoPage")
							return "Closed Unexpectedly";
	                }
                }
                else
                {
	                // The prompt names the button the agent should click.
	                if (rateButton.Enabled)
	                {
		                infoBox.Update(browser.SafehWnd(),
			                "Endorsements Page Complete.  Verify Entries and Click Rate", LogFileName, true);
	                }
	                else
	                {
		                infoBox.Update(browser.SafehWnd(),
			                "Endorsements Page Complete.  Verify Entries and Click Continue", LogFileName, true);
	                }
                }
            }

            while (GetCurrentLinkText() == "Endorsements" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

            return "";
        }

        /// <summary>
        /// Gives the matching checkbox an id equal to its ng-model, and returns the label next to
        /// it. The first 20 pristine checkboxes are searched. Returns "" when none match.
        /// </summary>
        private string CheckBoxByNgModelSetIdAndGetRoofDeductible(string ngModel)
        {
            try
            {
                // The ng-model text is logged before the search.
                Logging.writeLog("Attempting to set the Id of a CheckBox with an ngModel text of " + ngModel, LogFileName);

                // At most 20 candidates are tried.
                for (int i = 0; i < 20; i++)
                {
                    if (browser is AutomateChrome chrome)
                    {
                        try
                        {
                            // Only checkboxes whose class is exactly "ng-pristine ng-valid" are
                            // searched. A touched box carries other AngularJS classes and is not
                            // found.
                            var inputElement = chrome.FindElementsByXPath("//input[@class=\"ng-pristine ng-valid\"][@type='checkbox']")[i];
                            string inputElementHTML = inputElement.GetAttribute("outerHTML");
                            // The ng-model test is a prefix match. Example: "roofDeductible"
                            // matches ng-model="roofDeductible..." but not
                            // ng-model="stdRoofDeductible".
                            if (!string.IsNullOrWhiteSpace(inputElementHTML) && inputElementHTML.Contains("ng-model=\"" + ngModel))
                            {
                                // The attribute is written as "Id". HTML attribute names ignore
                                // case, so id lookups still find the box.
                                chrome.SetAttribute(inputElement, "Id", ngModel);
                                // The label is the next sibling, such as the amount text of a roof
                                // deductible.
                                string theText = chrome.NextSibling(inputElement, 1).Text;
                                return theText;
                            }

                        }
                        catch { break; }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only an exception outside the loop reaches this.
                Logging.writeLog("Error setting CheckBox Id - " + ex.Message, LogFileName);
            }

            // "" means no matching checkbox was found.
            return "";
        }

        /// <summary>
        /// Answers the disclosure, sets the insurance score range, then rates. A declined-terms
        /// message means a zero quote.
        /// </summary>
        private string CreditReport()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName, false);
            // Set before filling, so a rescan only repeats the Rate step and the wait.
            if (!CreditReportVisited)
            {
                CreditReportVisited = true;
                infoBox.Update(browser.SafehWnd(), "Checked Consumer Report Disclosure", LogFileName, false);
                // Must be before SetIdAndGetCreditRating since binding the element adds attributes
                if (browser.RadioButtonByNameAndValueClick("homeowner_agreeToDisclosure", creditPermission, "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                CF.WaitUsingTicks(1);
                //Read and Set the Id of the Dropdown Box and then Select the Completed Insurance Score for the Client
                //This must happen after Rate Advance
                if (browser is AutomateChrome chrome)
                {
                    try
                    {
                        // The score select often has no id, so one is assigned before it is
                        // selected by id.
                        var theElement = chrome.FindElementByXPath("//select[@name=\"homeowner_estimatedCreditScore\"]");
                        // An existing id is kept and used as it is.
                        string elementId = theElement.GetAttribute("id");
                        string elementIdToUse;
                        // A blank id means one is assigned below.
                        if (string.IsNullOrWhiteSpace(elementId))
                        {
                            chrome.SetAttribute(theElement, "id", "qrCreditScore");
                            elementIdToUse = "qrCreditScore";
                        }
                        else
                        {
                            elementIdToUse = elementId;
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Insurance Score Range", LogFileName, false);

                        // insuranceScore is Excellent, Average or Poor from GetInsuranceScore.
                        if (browser.SelectListByIdSetBySelection(elementIdToUse, insuranceScore, "NoRegEx", "Highlight",
                                "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                    }
                    catch { }
                }
            }

            // HandsFree clicks Rate on every visit to this page.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Rate", LogFileName, false);
                if (browser.ButtonByNameClick("NewFormNavLink", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Credit Report Page Complete.  Verify Entries and Click Rate", LogFileName, true);
            }



            // Limits the declined terms handling to once per call.
            bool CreditPermissionFailed = false;
            // Loops until the tab is no longer Disclosure, or the run is skipped or cancelled.
            while (GetCurrentLinkText() == "Disclosure" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (!CreditPermissionFailed)
                {
                    try
                    {
                        if (browser is AutomateChrome chrome)
                        {
                            // The declined terms message is matched by its exact text.
                            var ScoreLessThan300 = chrome.FindElementsByXPath("//div[text()=\"You have declined the terms. Risk is ineligible. Please contact Underwriting.\"]");
                            try
                            {
                                // The last matching div is the one checked for visibility.
                                if (ScoreLessThan300.Count > 0 && ScoreLessThan300[ScoreLessThan300.Count - 1].Displayed)
                                {
                                    CreditPermissionFailed = true;
                                    string theError = "Insurance Score Permission required to receive quote";
                                    infoBox.Update(browser.SafehWnd(), theError, LogFileName, false);
                                    if (handsFree)
                                    {
                                        CreateZeroQuote(theError);
                                        result = "Credit Permission Required";
                                        valid = false;
                                        // The window is not closed here, only logged out, before
                                        // returning.
                                        browser.ButtonByIdClick("LogoutButton");
                                        return "";

                                    }
                                    // With an agent the zero quote is recorded and the loop keeps
                                    // waiting.
                                    CreateZeroQuote(theError);
                                    infoBox.Update(browser.SafehWnd(), "Get client's permission to run Insurance Score or close site to continue with next quote.", LogFileName, true);
                                }

                            }
                            catch { };
                        }

                    }
                    catch { }
                }
            }

            // Returns once the tab changes, and the scanner then finds the premium page.
            return "";
        }

        /// <summary>
        /// Saves a quote for each new non-zero premium, then waits on the premium page. A different
        /// non-zero premium means a re-rate, and the scanner saves it on the next pass.
        /// </summary>
        private string Premium()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName, false);
            // Only digits and the decimal point are kept. Example: "$1,234.56" gives "1234.56".
            theQuote = CF.GetNumbersAndDecimalOnly(
                browser.DivByClassGetText("floatL premiumTotal"));
            // Read on each call, and saved only when a new premium is saved.
            pid = browser.SpanByClassGetText("quoteBottom");
	        // wo holds the last saved premium. An unchanged or zero premium saves nothing again.
	        if (theQuote != "0" && theQuote != wo)
	        {
		        wo = theQuote;
		        infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName, false);
		        // Coverages are read into PQ before the policy id and premium are added.
		        GetCurrentCoverages();
		        PQ.PolicyId = pid;
		        PQ.PremiumText = wo;
		        // HandsFree saves, logs out and closes the window.
		        if (handsFree)
		        {
			        CreateQuote();
			        infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName, false);
			        browser.ButtonByIdClick("LogoutButton");
			        CF.WaitUsingTicks(1);
			        browser.Close();
		        }
		        else
		        {
			        infoBox.Update(browser.SafehWnd(),
				        "Adjust description as desired and Click Add Entry", LogFileName, true);
			        // With an agent, CreateQuote runs after the prompt to adjust the description.
			        CreateQuote();
			        infoBox.Update(browser.SafehWnd(),
				        "Close Peoples Trust site to continue with next quote", LogFileName, true);
		        }
	        }

	        // Waits on the premium page until it goes, or until the run is skipped or cancelled.
	        while (browser.DivByIdExists("quoteDisplayWrapper") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
	        {
		        CF.WaitUsingTicks(1);
		        //A new non-zero premium different from the saved one means the quote was re-rated.
		        theQuote = CF.GetNumbersAndDecimalOnly(
			        browser.DivByClassGetText("floatL premiumTotal"));
		        if (theQuote != wo && theQuote != "0")
		        {
					break;
		        }
	        }
            // Clears the info box on the way out.
            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Returns the highlighted tab's text, or "" if it cannot be read. It always leaves the
        /// browser in objTabFrame, which the page handlers expect.
        /// </summary>
        private string GetCurrentLinkText()
        {
            // Stays "" when the tab cannot be read.
            string theCurrentLinkText = "";
            try
            {
                // The tab bar is in the main frame.
                AttachToMainFrame();
                if (browser is AutomateChrome chrome)
                {
                    // FindElementByXPath throws when no tab is current, which leaves the text "".
                    var taby = chrome.FindElementByXPath("//a[@class=\"TabLinkCurrent\"]");
                    theCurrentLinkText = taby.Text;
                }
            }
            catch { }
            // Outside the try, so objTabFrame is entered even after a failed read.
            browser.FrameAttachByName("objTabFrame");
            return theCurrentLinkText;
        }

        /// <summary>
        /// Anything other than these ratings defaults to Excellent, and the agent is told.
        /// </summary>
        private string GetInsuranceScore(string Submitted)
        {
	        // Example: "Very Good" sends "Average". Blank or unlisted text sends "Excellent" with
	        // a note.
	        switch (Submitted)
	        {
		        case "Excellent":
			        return "Excellent";
		        case "Very Good":
		        case "Average":
			        return "Average";
		        case "Below Average":
		        case "Poor":
			        return "Poor";
	        }

	        pqMessages += "Per carrier, Insurance Score set to Excellent since no Assumed Credit Rating entered in BelmeRo." + Environment.NewLine + Environment.NewLine;
	        return "Excellent";
        }

        private string GetSecuredCommunity(string Submitted)
        {
            // Only a manned gate or a passkey gate counts as secured.
            switch (Submitted)
            {
                case "No":
                case "Single Entry":
                case "24 hr Security":
                    return "No";
                // Single entry and 24-hour security alone count as not secured.
                case "24 hr Manned Gate":
                case "Passkey Gate":
                    return "Yes";
                default:
                    return "No";
            }
        }

        /// <summary>
        /// Counts paid, non-weather claims that have a date and are under 3 years old. Example: 5
        /// such claims gives "1" with "4 or more" losses.
        /// </summary>
        private void SetClaims(List<Claim> claim)
        {
            // The count starts at zero and only qualifying claims are added.
            var claimsPaid = 0;
            foreach (var t in claim)
            {
                // A claim is skipped if its date is blank, it is 3 years old or more, it was not
                // paid, or it is weather related. Example: a paid claim two years old that is not
                // weather related counts; the same claim unpaid does not.
                if (string.IsNullOrWhiteSpace(t.Date) || !(CF.GetYearsDifferenceFromDate(t.Date, false) < 3) ||
                    !t.Paid || CF.IsClaimWeatherRelated(t)) continue;
                claimsPaid++;
            }
            // No qualifying claim gives "0" and leaves numberOfLosses unset.
            if (claimsPaid == 0)
            {
                claimsPaidInLast36Months = "0";
            }
            else
            {
                claimsPaidInLast36Months = "1";
                // Example: 2 claims give "2", and 4 or more give "4 or more".
                if (claimsPaid >= 4) numberOfLosses = "4 or more";
                else numberOfLosses = claimsPaid.ToString();
            }
        }

        private bool GetActiveMilitary(string Submitted)
        {
            // A blank occupation gives false before the switch.
            if (string.IsNullOrWhiteSpace(Submitted)) return false;
            switch (Submitted)
            {
                case "NCO (E5-9)":
                case "Officer-Commissioned":
                case "Officer-Warrant":
                case "Enlisted Military Personnel (E1-4)":
                    return true;
                default:
                    return false;
            }
        }

        private string GetRoofType(string Submitted)
        {
            // Composite shingle is sent as asphalt, and the three tile names all go to clay tile.
            switch (Submitted)
            {
                case "Asphalt Shingle":
                    return "Shingle-Asphalt";
                case "Superior Construction w/Poured Concrete":
                    return "Concrete";
                case "Wood Shingle":
                    return "Shingle-wood";
                case "Composite Shingle":
                    return "Shingle-Asphalt";
                case "Architectural Shingles":
                    return "Shingle-Architectural";
                case "Barrel Tile":
                case "Flat Tile":
                case "Tile":
                    return "Tile-Clay";
                case "Tile-Concrete":
                    return "Tile-Concrete";
                case "Metal":
                    return "Metal";
                case "Tar and Gravel":
                    return "Built-Up";
                case "Poured Concrete":
                    return "Concrete";
                case "Rolled Roofing":
                    return "Rolled Roofing";
                // Rubber, Other and any unlisted material give "Other", which makes Dwelling type
                // the raw material as detail.
                case "Rubber":
                case "Other":
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// "9+" has no option in the portal and maps to "".
        /// </summary>
        private string GetUnitsInFireWall(string Submitted)
        {
            // Example: "6" gives "5 - 8". Blank or unlisted gives "1 & 2".
            switch (Submitted)
            {
                case "1":
                case "2":
                    return "1 & 2";
                case "3":
                case "4":
                    return "3 & 4";
                case "5":
                case "6":
                case "7":
                case "8":
                    return "5 - 8";
                // A blank result sets nothing in the firewall list.
                case "9+":
                    return "";
                default:
                    return "1 & 2";
            }
        }

        private string GetScreenCoverage(string Submitted)
        {
            // Each amount rounds up to the next portal tier: 5,000 to 10,000, 15,000 to 25,000,
            // and 30,000 to 50,000.
            switch (Submitted)
            {
                case "$5,000":
                case "$10,000":
                    return "10,000";
                case "$15,000":
                case "$20,000":
                case "$25,000":
                    return "25,000";
                case "$30,000":
                case "$40,000":
                case "$50,000":
                    return "50,000";
                // "No Coverage" makes Endorsements skip HCANE4SCRN.
                default:
                    return "No Coverage";
            }
        }

        /// <summary>
        /// Only a 50% increase is offered. Other limits leave the endorsement unset.
        /// </summary>
        private string GetIncreasedOrdinanceLawLimit(string Submitted)
        {
            // Example: "25%" gives "", so the ORDINANCE list is left alone.
            switch (Submitted)
            {
                case "10%":
                    return "";
                case "25%":
                    return "";
                // "50" is the only value that reaches the portal.
                case "50%":
                    return "50";
                default:
                    return "";
            }
        }

        private string GetFungusMold(string Submitted)
        {
            // $0 and unlisted amounts give "", which Endorsements treats as no choice.
            switch (Submitted)
            {
                case "$0":
                    return "";
                case "$10,000":
                    return "10,000";
                case "$25,000":
                    return "25,000";
                case "$50,000":
                    return "50,000";
                default:
                    return "";
            }
        }

        private string GetAOPDeductible(string Submitted)
        {
            // Unlisted or blank amounts give "1000". Coverages compares these plain numbers with
            // its limits.
            switch (Submitted)
            {
                case "$500":
                    return "500";
                case "$1,000":
                    return "1000";
                case "$2,500":
                    return "2500";
                case "$5,000":
                    return "5000";
                default:
                    return "1000";
            }
        }

        private string GetHurricaneDeductible(string Submitted)
        {
            // $1,000, 1% and 2% all become "2%", and any unlisted value also gives "2%".
            switch (Submitted)
            {
                // "Excluded" passes through so Coverages can tick the exclusion box.
                case "Excluded":
                    return "Excluded";
                case "$500":
                    return "500";
                case "$1,000":
                case "1%":
                case "2%":
                    return "2%";
                case "3%":
                    return "3%";
                case "5%":
                    return "5%";
                case "10%":
                    return "10%";
                default:
                    return "2%";
            }
        }

        private string GetCoverageF(string Submitted)
        {
            // Example: $1,000 gives "2,000" and $3,000 gives "5,000".
            switch (Submitted)
            {
                case "$0":
                case "$1,000":
                case "$2,000":
                    return "2,000";
                case "$2,500":
                case "$3,000":
                case "$4,000":
                case "$5,000":
                case "$10,000":
                    return "5,000";
                default:
                    return "2,000";
            }
        }

        private string GetCoverageE(string Submitted)
        {
            // $0 gives "10,000", and any limit of 200,000 or more gives "300,000".
            switch (Submitted)
            {
                case "$0":
                    return "10,000";
                case "$100,000":
                    return "100,000";
                case "$200,000":
                case "$300,000":
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    return "300,000";
                default:
                    return "100,000";
            }
        }

        /// <summary>
        /// Tenant risks always get "None". The "10" case is the value CarrierSpecificTranslator
        /// forces for 10% or less, and it is raised to 25 when replacement cost is wanted.
        /// </summary>
        private string GetCoverageC(string Submitted)
        {
	        // Reads occupancyType, so it depends on the translator having set it first.
	        if (occupancyType == "Tenant")
	        {
		        // The note is skipped when the lead already excluded Coverage C.
		        if (Submitted != "0% - Excluded")
		        {
					pqMessages += "Per carrier, coverage C is excluded for Tenant occupied risks.\r\n";
		        }
		        return "None";
	        }
            // Example: "30%" gives "50", "60%" gives "75", and an unlisted percent gives "50".
            switch (Submitted)
            {
                case "0% - Excluded":
                    return "None";
                // "10" is not a lead value; it is the text the Coverage C rule produces for 10% or
                // less.
                case "10":
                    if (ho.OptionalPersonalPropertyReplacementCost) return "25";
                    else return "10";
                case "20%":
                case "25%":
                    return "25";
                case "30%":
                    return "50";
                case "35%":
                case "40%":
                case "45%":
                case "50%":
                    return "50";
                case "55%":
                case "60%":
                case "65%":
                case "70%":
                case "75%":
                    return "75";
                default:
                    return "50";
            }

        }

        private string GetCoverageB(string Submitted)
        {
            // Example: "1%" gives "2", "0% - Excluded" gives "None", and an unlisted value gives
            // "2".
            switch (Submitted)
            {
                case "0% - Excluded":
                    return "None";
                case "1%":
                case "2%":
                    return "2";
                case "5%":
                    return "5";
                case "10%":
                    return "10";
                case "15%":
                    return "15";
                case "20%":
                    return "20";
                default:
                    return "2";

            }
        }

        private string GetSecondaryWaterResistance(string Submitted)
        {
            // Only an exact "Yes" is sent as Yes.
            switch (Submitted)
            {
                case "Yes":
                    return "Yes";
                case "No":
                default:
                    return "No";
            }
        }

        private string GetOpeningProtection(string Submitted)
        {
            // Unknown and unlisted values give "None".
            switch (Submitted)
            {
                case "Unknown or None":
                    return "None";
                case "Basic":
                    return "Basic (Class B)";
                case "Hurricane Protection":
                    return "Hurricane (Class A)";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// A gable roof that is at least 80% hip gets the Hip credit, and the agent is told.
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Gable":
                    // Example: a hip percent "85%" gives 85, so Hip is returned with a note; "75%"
                    // returns Other.
                    int hippct = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.RoofHipPercent));
                    if (hippct >= 80)
                    {
                        pqMessages = pqMessages + "Quote includes Hip Roof Credit. Hip Roof Percent is " + ho.RoofHipPercent + Environment.NewLine;
                        return "Hip";

                    }
                    return "Other";

                case "Hip":
                    return "Hip";
                case "Flat":
                default:
                    return "Other";
            }
        }

        private string GetRoofWallConnection(string Submitted)
        {
            // Unknown is treated as toe nails, and Structural gives N/A.
            switch (Submitted)
            {
                case "Unknown":
                case "Toe Nails":
                    return "Toe Nail";
                case "Clips":
                    return "Clip";
                case "Single Wraps":
                    return "Single Wrap";
                case "Double Wraps":
                    return "Double Wrap";
                // "N/A" is sent for structural connections.
                case "Structural":
                    return "N/A";
                default:
                    return "Toe Nail";
            }
        }

        private string GetRoofDeckAttachment(string Submitted)
        {
            // Unknown and unlisted values take level A.
            switch (Submitted)
            {
                case "Unknown":
                case "Level A":
                    return "A - 6d @ 6in / 12in";
                case "Level B":
                    return "B - 8d @ 6in / 12in";
                case "Level C":
                    return "C - 8d @ 6in / 6in";
                // Both spellings of a concrete deck give N/A.
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    return "N/A";
                default:
                    return "A - 6d @ 6in / 12in";
            }
        }

        private string GetRoofCovering(string Submitted)
        {
            // Unknown is treated as non-FBC, and both FBC years give FBC Equivalent.
            switch (Submitted)
            {
                case "Unknown":
                case "Non-FBC":
                    return "Non-FBC Equivalent";
                case "Meets FBC 2001":
                case "Meets FBC 1994":
                    return "FBC Equivalent";
                case "Reinf Concrete Roof Deck":
                    return "N/A";
                default:
                    return "Non-FBC Equivalent";
            }
        }

        private string GetSprinklers(string Submitted)
        {
            // Partial maps to Class A and Full to Class B.
            switch (Submitted)
            {
                case "None":
                    return "None";
                case "Partial":
                    return "Class A";
                case "Full":
                    return "Class B";
                default:
                    return "None";
            }
        }

        private string GetConstruction(string Submitted)
        {
            // Example: "Masonry 50% - Frame 50%" with a frame part of "Vinyl Siding" gives Frame.
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                    return "Masonry";
                case "Frame":
                case "Frame - Stucco":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                case "Hardiplank Siding":
                    return "Frame";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    return "Masonry Veneer";
                // Logs and asbestos are sent as frame.
                case "Logs":
                case "Asbestos":
                    return "Frame";
                case "Superior":
                    return "Masonry";
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    // Mixed construction is mapped from the frame or masonry part. This recursion
                    // assumes that part is not another mixed value.
                    return GetConstruction(ho.FrameConstruction);
                // The 75% masonry mix maps from the masonry part instead.
                case "Masonry 75% - Frame 25%":
                    return GetConstruction(ho.MasonryConstruction);
                default:
                    return "Masonry";
            }
        }

        /// <summary>
        /// Keeps the two largest floor coverings as portal codes. Example: carpet 40 and tile 60
        /// gives 13 at 60 and 1 at 40. A single covering is raised to 100%, any value above 100 is
        /// capped at 100, and no coverings gives 30% carpet and 70% tile.
        /// </summary>
        private void SetFlooring()
        {
            // Carpet is checked first and seeds the first slot. A zero or blank carpet leaves the
            // slot empty for the next covering.
            if (CF.ConvertStringToInteger(ho.Carpet) > 0)
            {
                floor1Percent = ho.Carpet;
                floor1 = "1";
            }

            // Hardwood is compared with the carpet percent.
            var iFloor = CF.ConvertStringToInteger(ho.Hardwood);
            if (iFloor > 0)
            {
                // A larger covering moves the current first covering into second place. A covering
                // that is not larger than the first replaces the second only if it is larger,
                // except hardwood, which always does.
                if (iFloor > CF.ConvertStringToInteger(floor1Percent))
                {
                    floor2 = floor1;
                    floor2Percent = floor1Percent;
                    floor1Percent = ho.Hardwood;
                    floor1 = "6";
                }
                else
                {
                    floor2Percent = ho.Hardwood;
                    floor2 = "6";
                }
            }

            // Example: carpet 50, hardwood 30, tile 20 keeps carpet first and hardwood second, and
            // tile is dropped because 20 is not above 30.
            iFloor = CF.ConvertStringToInteger(ho.Tile);
            if (iFloor > 0)
            {
                if (iFloor > CF.ConvertStringToInteger(floor1Percent))
                {
                    floor2 = floor1;
                    floor2Percent = floor1Percent;
                    floor1Percent = ho.Tile;
                    floor1 = "13";
                }
                else if (iFloor > CF.ConvertStringToInteger(floor2Percent))
                {
                    floor2Percent = ho.Tile;
                    floor2 = "13";
                }
            }

            iFloor = CF.ConvertStringToInteger(ho.Vinyl);
            if (iFloor > 0)
            {
                if (iFloor > CF.ConvertStringToInteger(floor1Percent))
                {
                    floor2 = floor1;
                    floor2Percent = floor1Percent;
                    floor1Percent = ho.Vinyl;
                    floor1 = "4";
                }
                else if (iFloor > CF.ConvertStringToInteger(floor2Percent))
                {
                    floor2Percent = ho.Vinyl;
                    floor2 = "4";
                }
            }

            iFloor = CF.ConvertStringToInteger(ho.Marble);
            if (iFloor > 0)
            {
                if (iFloor > CF.ConvertStringToInteger(floor1Percent))
                {
                    floor2 = floor1;
                    floor2Percent = floor1Percent;
                    floor1Percent = ho.Marble;
                    floor1 = "16";
                }
                else if (iFloor > CF.ConvertStringToInteger(floor2Percent))
                {
                    floor2Percent = ho.Marble;
                    floor2 = "16";
                }
            }

            iFloor = CF.ConvertStringToInteger(ho.Laminate);
            if (iFloor > 0)
            {
                if (iFloor > CF.ConvertStringToInteger(floor1Percent))
                {
                    floor2 = floor1;
                    floor2Percent = floor1Percent;
                    floor1Percent = ho.Laminate;
                    floor1 = "5";
                }
                else if (iFloor > CF.ConvertStringToInteger(floor2Percent))
                {
                    floor2Percent = ho.Laminate;
                    floor2 = "5";
                }
            }

            iFloor = CF.ConvertStringToInteger(ho.Terrazzo);
            if (iFloor > 0)
            {
                if (iFloor > CF.ConvertStringToInteger(floor1Percent))
                {
                    floor2 = floor1;
                    floor2Percent = floor1Percent;
                    floor1Percent = ho.Terrazzo;
                    floor1 = "25";
                }
                else if (iFloor > CF.ConvertStringToInteger(floor2Percent))
                {
                    floor2Percent = ho.Terrazzo;
                    floor2 = "25";
                }
            }

            // A first covering with no second one is raised to 100%.
            if (string.IsNullOrWhiteSpace(floor2) && floor1Percent != "100")
            {
                floor1Percent = "100";
            }
            // Percents above 100 are capped at 100.
            if (CF.ConvertStringToInteger(floor1Percent) > 100)
            {
                floor1Percent = "100";
            }

            //These are required, just in case
            if (string.IsNullOrWhiteSpace(floor1))
            {
                // The defaults are only used when no covering was chosen.
                floor1 = "1";
                floor2 = "13";
                floor1Percent = "30";
                floor2Percent = "70";
            }
        }

        private string GetHomeQualityGrade(string Submitted)
        {
            // Economy is sent as Standard.
            switch (Submitted)
            {
                case "Economy":
                case "Standard":
                    return "Standard";
                case "Above Average":
                    return "Above Average";
                case "Custom":
                    return "Custom";
                case "Premium":
                    return "Premium";
                default:
                    return "Standard";
            }
        }

        private string GetStructureType(string Submitted)
        {
            // Condo, apartment, mobile home and unlisted types are all sent as Dwelling, which
            // skips units in firewall.
            switch (Submitted)
            {
                case "Single Family":
                    return "Dwelling";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                    return "Townhouse";
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Rowhouse";
                case "Duplex":
                    return "Duplex";
                case "Triplex":
                    return "Triplex";
                case "Quadplex":
                    return "Quadruplex";
                // These types all fall through to the default.
                case "Condo":
                case "Apartment":
                case "Mobile Home":
                default:
                    return "Dwelling";

            }
        }

        private string GetStories(string Submitted)
        {
            // Condos and apartments always get 1 story, whatever the lead says.
            if (ho.StructureType == "Condo" || ho.StructureType == "Apartment") return "1";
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
                case "4":
                    return "3+";
                // Bi-Level is sent as 2 stories and Tri-Level as 3+.
                case "Bi-Level":
                    return "2";
                case "Tri-Level":
                default:
                    return "3+";
            }
        }

        private string GetUsageType(string Submitted)
        {
            // Rental is sent as Primary usage, and its tenant status goes through
            // GetOccupancyType.
            switch (Submitted)
            {
                case "Primary":
                    return "Primary";
                case "Secondary":
                case "Seasonal":
                    return "Secondary/Seasonal";
                case "Rental":
                    return "Primary";
                default:
                    return "Primary";
            }
        }

        private string GetMonthsOccupied(string Submitted)
        {
            // Plain month counts from 0 to 12 pass through unchanged, and anything unlisted gives
            // "12".
            switch (Submitted)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                case "10":
                case "11":
                case "12":
                    return Submitted;
                // Range texts become one number: 9 or more gives 12, 4 to 8 gives 8, and 0 to 3
                // gives 3.
                case "9 months or more":
                    return "12";
                case "4 - 8 months":
                    return "8";
                case "0 - 3 months":
                    return "3";
                default:
                    return "12";
            }
        }

        private string GetOccupancyType(string Submitted)
        {
            // Only Rental becomes Tenant, which GetCoverageC turns into no personal property
            // coverage.
            switch (Submitted)
            {
                case "Primary":
                case "Secondary":
                case "Seasonal":
                    return "Owner";
                case "Rental":
                    return "Tenant";
                default:
                    return "Owner";
            }
        }

        /// <summary>
        /// The hydrant distance is sent in feet, and an unknown value counts as within 1000 feet.
        /// </summary>
        private string GetHydrantDistance(string Submitted)
        {
            // "300" and "1100" sit on either side of the 1000-foot line.
            switch (Submitted)
            {
                case "Within 1000 Feet":
                    return "300";
                case "More than 1000 Feet":
                    return "1100";
                default:
                    return "300";
            }
        }

	    private string GetSolarPanel(string Submitted)
	    {
		    // Returns "No Coverage" whatever is passed.
		    return "No Coverage";
	    }
	}
}
