/*
 * Drives a browser through a flood-insurance carrier portal so that a quote can be run or an
 * existing policy opened. The constructor fixes the carrier string. That string then chooses the
 * sign-in URL in GetCreateSiteURL, the id returned by Carrier_Id and the login routine OpenWebsite
 * calls. GetDefaults loads agency defaults into some of the string fields.
 * CarrierSpecificTranslator then fills the rest from the client, home and flood records, keeping
 * any non-blank defaults it checks for. CreateSite opens and navigates the browser once; FillLogin
 * and LoginPage enter credentials and wait out the sign-in; OpenPolicy searches a policy after
 * login.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;

using ScrapeAngle = AngleSharp.Browser;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using System.Text.Json;
using System.Web;
using System.Runtime.InteropServices;

namespace CyviRix
{
    partial class Site_Torrent_Flood : CyviRix.Automation.WebSiteFloodCarrier
    {
        // Defaults
        string areAppliancesInHouse = "Yes";

        /// <summary>
        /// Set by OpenWebsite from its uri argument. While it holds a "sectoken" link,
        /// GetCreateSiteURL returns it directly instead of a sign-in page.
        /// </summary>
        Uri apiUri = null;

        bool siteMaxed;
        public const string QRPolicyNum = "QR";
        string waitingPeriod;
        string entityType;
        string controlID;
        string floodZoneRequest;
        string siteFloodZone;
        string siteMapPanel;
        string siteMapPanelSuffix;
        string siteCommunityNumber;
        string billTo;
        string textEntry;
        string dateEntry;
        string ownerTenantId;
        string rentalId;
        string condoId;
        string foundation;
        string garage;
        string stories;
        string replacementCost;
        string theQuote;
        string pid;
        string underConstructionId;
        string floodDeductible;
        string buildingCoverage;
        string contentsCoverage;
        string occupancyTypeId;
        string occupancyTypeValue;
        string occupancyTypeDescription;
        string mobileHomeId;
        string occupied50Pct;
        string display;
        string coverageTypeId;
        string coverageType;
        string effectiveDate;
        string policyTypeText;
        string effectiveDateId;
        string agencyId;
        string areAppliancesAboveFirstFloor;
        string isNonProfitEntity;
        string smallBusinessOver100People;
        string buildingContainsMachinery;
        string machineryAboveTheFirstFloor;
        string doYouWantPrivateFloodQuote;
        string newlyMapped;
        string previousFloodPolicyNumber;
        /// <summary>
        /// Guards LoginPage so the invalid-login message box appears once per wait loop instead of
        /// on every poll.
        /// </summary>
        bool isDisplayed = false;
        bool NationalGeneralHomeVisited;
        bool NationalGeneralMultiFactorAuthenticationPageVisited;
        bool NationalGeneralAgencyLocationPageVisited;

        /// <summary>
        /// Returned by CarrierName; the constructor overwrites it with the carrier string, so
        /// CarrierName reports the selected carrier rather than this default.
        /// </summary>
        string carrierName = "Torrent";
        /// <summary>
        /// Get the carrier name from the subclass
        /// </summary>
        public override string CarrierName
        {
            get
            {
                return carrierName;
            }
        }

        /// <summary>
        /// Get the carrier_id from the subclass
        /// </summary>
        public override Guid Carrier_Id
        {
            // Builds the id from the carrier name with any "(Torrent)" marker removed. For
            // example, "Name (Torrent)" is split on the marker, and the trimmed first part "Name"
            // is matched. A name without the marker splits into itself, so it is matched
            // unchanged.
            get
            {
                //This gets the actual carrier name, no need to change even for NON Allstate sites
                string rawName = carrier;

                if (carrier != "Torrent")
                {
                    try
                    {
                        string[] leadinfo_split_stringseparators = new string[] { "(Torrent)" };
                        var result = carrier.Split(leadinfo_split_stringseparators, StringSplitOptions.None);
                        rawName = result[0].Trim();
                    }
                    catch (Exception e)
                    {
                        // A failed split is only logged; rawName keeps the full carrier string,
                        // which then falls to the fallback id.
                        Logging.writeLog("Issue while getting raw carrier name: " + e.Message, LogFileName);
                    }
                }

                // Names match exactly, including case and spacing. Any unmatched name, including
                // plain "Torrent", gets the fallback id below, the same id GetDefaults passes when
                // loading carrier defaults.
                switch (rawName)
                {
                    case "Allstate":
                        return new Guid("8748ce15-a434-433a-869a-220842dc1b52");
                    case "American Traditions":
                        return new Guid("a0ff2346-33b1-11ea-b9f6-000d3a7ae61a");
                    case "Auto Owners":
                        return new Guid("5b0573d0-c552-44fa-a1f3-e603bff3a253");
                    case "Bankers":
                        return new Guid("4032ef89-c4e8-4084-8862-ac5d3f6ac7c8");
                    case "Centauri":
                        return new Guid("c773e1a5-d4fa-4f1c-882e-53df545e93fc");
                    case "Florida Family":
                        return new Guid("a0ff2408-33b1-11ea-b9f6-000d3a7ae61a");
                    case "Frontline":
                        return new Guid("a0ff253c-33b1-11ea-b9f6-000d3a7ae61a");
                    case "Glacier":
                        return new Guid("5a893751-c158-4617-bac2-e8836165020f");
                    case "National General":
                        return new Guid("d9bc53d7-471c-4fe2-aa7e-44538ca25f2d");
                    case "Olympus Flood":
                        return new Guid("a0ff3023-33b1-11ea-b9f6-000d3a7ae61a");
                    case "Safehold Special Risk":
                        return new Guid("a0ff39fd-33b1-11ea-b9f6-000d3a7ae61a");
                    case "Safepoint":
                        return new Guid("a0ff3665-33b1-11ea-b9f6-000d3a7ae61a");
                    case "Selective Flood":
                        return new Guid("a0ff3775-33b1-11ea-b9f6-000d3a7ae61a");
                    case "The Hartford":
                        return new Guid("1b999209-f8a2-4980-9e12-d5e4e7b0e5e5");
                    case "Tower Hill":
                        return new Guid("a0fec7eb-33b1-11ea-b9f6-000d3a7ae61a");
                    case "Universal NA":
                        return new Guid("a33445e8-ef40-4f10-be29-dd032fe4016e");
                }
                return new Guid("9363e73f-eee4-4af1-b256-564fa85e711b");
            }
        }

        //Olympus
        string floodZone;
        bool OlympusFloodHomeVisited;
        string garageSqft;
        bool CoveragesVisited;
        string priorFloodLossId;
        string buildingDeductible;
        string contentsDeductible;
        string premiumTableId;
        string buildingCoverageId;
        string contentsCoverageId;
        string deductibleId;
        string isBusinessRB;
        string grandfatheredId;
        string purchaseDate;
        string mhWheelsWarning;
        string mhFoundationWarning;
        /// <summary>
        /// Agency QR ids held as a list; these ids are compared with the agency's QRId in the same
        /// way GetCreateSiteURL does with GetOlympusFloodBinTechPartnersList.
        /// </summary>
        List<string> olympusFloodBinTechPartners = new List<string> { "QR102098546830", "QR247067105059", "QR292858662025" };
        /// <summary>
        /// When true, OpenWebsite calls ClickProductAndFloodOlympusFloodBinTech after login instead
        /// of clicking the "Flood" link.
        /// </summary>
        bool isOlympusBinTech = false;

        bool CarrierLoginVisited;
        bool AutoOwnersHomeVisited;
        bool BankerHomeVisited;
        bool CentauriHomeVisited;
        bool UniversalNAHomeVisited;
        bool HomeVisited;
        bool QuoteDetailsVisited;
        /// <summary>
        /// Carrier string from the constructor; it keeps its " (Torrent)" suffix unless the
        /// stripped name is in carriersNoLoginList.
        /// </summary>
        string carrier;
        /// <summary>
        /// Set to true by CarrierSpecificTranslator when the purchase or policy-effective date is
        /// within 365 days.
        /// </summary>
        bool purchasedWithin365Days = false;
        string detachedStructures;
        string constructionType;
        string priorFloodPolicyId;
        string priorFloodPolicyCarrier;
        string priorFloodCarrierNAICNumber;
        string floors;
        string torrentNationalGeneralAgencyCode;

        /// <summary>
        /// Main connection to the Flood Carrier Site
        /// </summary>
        /// <param name="belmeRo"></param>
        /// <param name="C"></param>
        /// <param name="H"></param>
        /// <param name="F"></param>
        /// <param name="HandsFree"></param>
        /// <param name="BrowserType"></param>
        public Site_Torrent_Flood(FormBelmeRo belmeRo, Client C, HO H, Flood F, bool HandsFree = false, Automation.BrowserType BrowserType = Automation.BrowserType.Chrome, string carrierName = "Torrent") : base(belmeRo, C, H, F, HandsFree, BrowserType)
        {
            // Stores the carrier string as passed; the default argument is plain "Torrent".
            carrier = carrierName;

            // Strips the suffix only when the bare name is in carriersNoLoginList. Other suffixed
            // names stay as given, and Carrier_Id strips the marker itself when computing the id.
            if (carriersNoLoginList.Contains(carrier.Replace(" (Torrent)", "")))
            {
                carrier = carrier.Replace(" (Torrent)", "");
            }

            // CarrierName reads this field, so it reports the possibly stripped carrier string.
            this.carrierName = carrier;
        }

        #region Process Details
        /// <summary>
        /// Get web page from carrier site
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            // A pre-authenticated "sectoken" link takes precedence over every carrier branch
            // below.
            if (apiUri != null && apiUri.ToString().Contains("sectoken")) return apiUri.ToString();

            // The Centauri training site is chosen only for the "belmero" username, compared in
            // lower case; other Centauri logins fall through to the base URL.
            if (carrier.Contains("Centauri") && CLI.Username.ToLower() == "belmero")
            {
                return "http://ipxtraining.centauri-ins.com/Main/PISignIn.aspx?ReturnUrl=PIMain.aspx";
            }
            else if (carrier.Contains("Glacier"))
            {
                // The checks run top to bottom and the first matching carrier wins. This carrier
                // gets a fixed sign-in URL whatever the username.
                return "https://glacier.sandbox.torrentflood.com/Membership/SignIn/";
            }
            else if (carrier.Contains("Hartford") && CLI.Username == "belmerotest")
            {
                return "https://hartfordfire.sandbox.torrentflood.com";
            }
            else if(carrier.Contains("Olympus Flood"))
            {
                // The agency's QRId decides which of two sign-in URLs is used for this carrier,
                // and the choice is logged either way.
                if (GetOlympusFloodBinTechPartnersList().Contains(QRGlobals.agency.QRId))
                {
                    Logging.writeLog("Agency is accessing Olympus Flood through BinTechPartners: https://secure1.bintechpartners.com/Olympus.jsp", LogFileName);
                    return "https://secure1.bintechpartners.com/Olympus.jsp";
                }
                else
                {
                    Logging.writeLog("Agency is accessing Olympus Flood through Torrent: https://bfolympus.torrentflood.com/Membership/SignIn", LogFileName);
                    return "https://bfolympus.torrentflood.com/Membership/SignIn";
                }                    
            }
            else if (carrier.Contains("Selective Flood") && CLI.Username == "testbelmero")
            {
                return "https://selectiveflood.sandbox.torrentflood.com/Membership/SignIn";
            }
            else if (carrier.Contains("Universal NA"))
            {
                // Returns a training URL only for one username combined with a matching agency QR
                // id. Any other login for this carrier falls through to the base URL.
                if (CLI?.Username == "qr54321" && (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR158256336274"))) return "https://train01.uihna.com/Forms/Login.aspx?ID=23";
            }
            // Reached by carriers with no branch above and by branches whose username or agency
            // checks failed.
            return base.GetCreateSiteURL();
        }

        /// <summary>
        /// Create Site and go to login screen if needed
        /// </summary>
        protected override string CreateSite()
        {
            // Logs whether the process has administrator rights.
            if(CF.ProgramRunningAsAdmin())
                Logging.writeLog("Program Running as Admin", LogFileName);
            else
                Logging.writeLog("***** Program NOT Running as Admin *****", LogFileName);

            // Logs which browser wrapper is in use; other browser types log nothing here.
            if (this.browser is Automation.AutomateChrome) { Logging.writeLog("BROWSER USED: *** CHROME ***", LogFileName); }
            else if (this.browser is Automation.AutomateEdge) { Logging.writeLog("BROWSER USED: *** EDGE ***", LogFileName); }


            infoBox.Update(this.browser.SafehWnd(), "Creating Site", LogFileName);

            // Makes CreateSite run its setup once per object; later calls only refresh the info
            // box and return "".
            if (!CreateSiteVisited)
            {
                CreateSiteVisited = true;

                // Quit if website can't open
                bool created = this.browser.CreateNewInstance(NoAddons, true, false, false);
                // Browser creation gets one retry with the same arguments before it is treated as
                // failed.
                if (!created)
                {
                    created = this.browser.CreateNewInstance(NoAddons, true, false, false);
                }

                // With both attempts failed and a client present, a zero quote records the error
                // and valid and pageFound are cleared. Without a client, execution continues to
                // navigation.
                if (!created && client != null)
                {
                    CreateZeroQuote("Error initializing browser, check logfiles for details.");
                    valid = false;
                    pageFound = false;
                    return "";
                }

                // Go To Webpage.
                try
                {
                    infoBox.Update(this.browser.SafehWnd(), "Maximizing Page", LogFileName);
                    this.browser.Maximize();

                    infoBox.Update(this.browser.SafehWnd(), "Bringing Page To Front", LogFileName);
                    this.browser.BringToFront();
                    this.browser.Visible = true;

                    infoBox.Update(this.browser.SafehWnd(), "Creating Login Page", LogFileName);
                    this.browser.GoTo(GetCreateSiteURL());
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error Creating Site: " + e.Message, LogFileName);
                    try
                    {
                        Logging.writeLog("Creating Login Page Again", LogFileName);
                        browser?.GoTo(GetCreateSiteURL());
                    }
                    catch (Exception e2)
                    {
                        Logging.writeLog("Second Attempt: Error Creating Site: " + e2.Message, LogFileName);
                        try
                        {
                            Logging.writeLog("Creating Login Page Again", LogFileName);
                            browser?.GoTo(GetCreateSiteURL());
                        }
                        catch (Exception e3)
                        {
                            Logging.writeLog("Third Attempt: Error Creating Site: " + e3.Message, LogFileName);
                        }
                    }

                }

                // Gives the first page a one-tick pause before callers start reading it.
                infoBox.Update(this.browser.SafehWnd(), "Waiting for Page...", LogFileName);
                CF.WaitUsingTicks(1);
            }
            // Every path returns an empty string.
            return "";
        }
        #endregion

        #region Get Defaults
        protected override void GetDefaults()
        {
            // Loads defaults for the quoting user and a fixed carrier id. Each lookup below yields
            // null when its named default is absent, and CarrierSpecificTranslator fills some of
            // those blanks.
            CarrierDefaults = QRFrontDoor.QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "9363e73f-eee4-4af1-b256-564fa85e711b");

            areAppliancesAboveFirstFloor = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TorrentAreAppliancesAboveFirstFloor")?.DefaultValue.ToString();
            doYouWantPrivateFloodQuote = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TorrentDoYouWantPrivateFloodQuote")?.DefaultValue.ToString();
            isNonProfitEntity = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TorrentPolicyHolderANonProfit")?.DefaultValue.ToString();
            smallBusinessOver100People = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TorrentPolicyHolderSmallBusinessOver100Employees")?.DefaultValue.ToString();
            buildingContainsMachinery = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TorrentBuildingContainMachinery")?.DefaultValue.ToString();
            machineryAboveTheFirstFloor = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TorrentMachineryAboveFirstFloor")?.DefaultValue.ToString();

            // A non-blank default here stops CarrierSpecificTranslator from deriving billTo from
            // the home record.
            billTo = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TorrentWhoItsBilledTo")?.DefaultValue.ToString();
        }
        #endregion

        #region Carrier Specific Translator
        /// <summary>
        /// This function handles the main data translation from the QR Application to the one used by the carrier
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // The state falls back from the home record to the client, then to the agency's
            // primary quoting state.
            string state = ho.State;
            if (String.IsNullOrWhiteSpace(state)) state = client.State;
            if (String.IsNullOrWhiteSpace(state)) state = QRGlobals.agency.PrimaryQuotingState;

            // Quoting stops for this exact carrier string in FL. The method records a zero quote
            // with the reason and returns false, so no fields below are set.
            if (carrier == "Centauri" && state == "FL")
            {
                CreateZeroQuote("Centauri Torrent is not available for quoting in FL due to 2FA on the Star site. Torrent can be quoted through other carriers.");
                return false;
            }

            #region Policy

            // Order matters: effectiveDateId is derived from the waitingPeriod computed just
            // before it.
            policyTypeText = GetPolicyType(flood.PolicyType);

            waitingPeriod = GetWaitingPeriod(flood.WaitingPeriod);

            effectiveDateId = GetEffectiveDateId(waitingPeriod);

            entityType = GetEntityType(client.EntityType);

            #endregion

            #region Property

            constructionType = GetConstruction(ho.Construction);

            // Overridden if a CarrierDefault is set
            if (String.IsNullOrWhiteSpace(billTo))
                this.billTo = GetBillTo(ho.BillTo);

            // Flood building coverage is preferred; the home's Coverage A is used only when it is
            // empty. Both are reduced to digits.
            if (!String.IsNullOrEmpty(flood.BuildingCoverage))
                replacementCost = CF.GetNumbersOnlyOrReturnEmpty(flood.BuildingCoverage);
            else
                replacementCost = CF.GetNumbersOnlyOrReturnEmpty(ho.CoverageA);

            buildingCoverage = GetBuildingCoverage(replacementCost);

            // HO-4 forms use the policy effective date as the purchase date, and other forms use
            // the purchase date. Either date within 365 days sets purchasedWithin365Days.
            if (ho.FormType.Contains("HO-4"))
            {
                purchaseDate = CF.GetNumbersOnly(ho.PolicyEffectiveDate);

                if (CF.GetDaysDifferenceFromDate(ho.PolicyEffectiveDate) <= 365)
                    purchasedWithin365Days = true;
            }
            else
            {
                purchaseDate = CF.GetNumbersOnly(ho.PurchaseDate);

                if (CF.GetDaysDifferenceFromDate(ho.PurchaseDate) <= 365)
                    purchasedWithin365Days = true;
            }


            priorFloodPolicyId = flood.FloodPriorPolicyId;
            priorFloodPolicyCarrier = flood.FloodCarrier;
            // The prior carrier is prompted for only outside hands-free mode; in hands-free mode
            // it stays blank when the NAIC number is looked up.
            if (String.IsNullOrWhiteSpace(priorFloodPolicyCarrier))
                if (!handsFree) priorFloodPolicyCarrier = PromptUserEntrySelect("Select the Prior Owner Company Name", GetNAICCarriersList());
            priorFloodCarrierNAICNumber = GetPriorCarrierNAIC(priorFloodPolicyCarrier);

            // Contents coverage follows the same preference as building coverage: flood value
            // first, then the home's Coverage C.
            if (!String.IsNullOrEmpty(flood.ContentsCoverage))
                contentsCoverage = CF.GetNumbersOnlyOrReturnEmpty(flood.ContentsCoverage);
            else
                contentsCoverage = CF.GetNumbersOnlyOrReturnEmpty(ho.CoverageC);

            // Cap Contents Coverage at the maximum available
            if (CF.ConvertStringToInteger(contentsCoverage) > 100000)
            {
                // For example, "150000" becomes "100000" and a note is added to the quote
                // messages.
                contentsCoverage = "100000";
                fqMessages += "Contents Coverage set to $100,000, the maximum available." + Environment.NewLine;
            }


            // HO-4 or DP forms, or a rental usage type, mark the insured as tenant and the
            // property as rental.
            if ((ho.FormType.Contains("HO-4") || ho.FormType.Contains("DP")) || ho.UsageType == "Rental")
            {
                ownerTenantId = "PropertyOwnership_IsTenant_Yes";
                rentalId = "PropertyOwnership_RentalProperty_Yes";
            }
            else
            {
                ownerTenantId = "PropertyOwnership_IsTenant_No";
                rentalId = "PropertyOwnership_RentalProperty_No";
            }
            // HO-6 forms or a condo structure type select the condo ownership answer.
            if (ho.FormType.Contains("HO-6") || ho.StructureType == "Condo")
                condoId = "PropertyOwnership_IsCondoOwnership_Yes";
            else
                condoId = "PropertyOwnership_IsCondoOwnership_No";


            occupancyTypeId = GetOccupancy(ho.StructureType);
            occupancyTypeValue = GetOccupancyValue(ho.StructureType);
            occupancyTypeDescription = GetOccupancyDescription(ho.StructureType);

            // The fields below hold element ids or answer text for the carrier's page, built from
            // the home record.
            occupied50Pct = GetMonthsOccupied(ho.UsageType);

            if (ho.StructureType == "Mobile Home")
                mobileHomeId = "Occupancy_IsMobileHomeOrTravelTrailer_Yes";
            else
                mobileHomeId = "Occupancy_IsMobileHomeOrTravelTrailer_No";

            //Foundation handled in GetFoundation function call
            foundation = GetFoundation(ho.FoundationType);

            // Detached structures are always sent as zero.
            detachedStructures = "0";

            garage = GetGarage(ho.GarageList);

            // stories holds the building-type text and floors the value later read as a number;
            // both come from ho.Stories.
            stories = GetStories(ho.Stories);
            floors = GetFloors(ho.Stories);

            // One floor over a basement is sent as two floors with a note. floors is left
            // unchanged, so the appliance rule below still sees the original count.
            if (stories == "One Floor" && ho.FoundationType == "Basement")
            {
                stories = "Two Floors";
                fqMessages += "Building Type set to Two Floors because of Basement.\r\n";
            }

            // Both deductibles are derived from the same flood deductible value.
            buildingDeductible = GetBuildingDeductible(flood.FloodDeductible);

            contentsDeductible = GetContentsDeductible(flood.FloodDeductible);

            #endregion

            // The construction answer comes straight from the home's UnderConstruction flag.
            if (ho.UnderConstruction)
                underConstructionId = "ConstructionInformation_IsInCourseOfConstruction_Yes";
            else
                underConstructionId = "ConstructionInformation_IsInCourseOfConstruction_No";


            //Truth table for choosing coverage type

            // contents = 0                 = Building Only
            // building = 0                 = Contents Only
            // building > 0, contents > 0  = Building and Contents


            if (CF.GetNumbersOnly(contentsCoverage) == "0")
            {
                coverageType = "Building Only";
                floodDeductible = buildingDeductible;
            }
            else if (CF.GetNumbersOnly(buildingCoverage) == "0")
            {
                coverageType = "Contents Only";
                floodDeductible = contentsDeductible;
            }
            else
            {
                coverageType = "Building and Contents";
                // For example, building coverage 150000 with a "$1,000" contents deductible raises
                // the contents deductible to "$1,250" and adds a note. floodDeductible then reads
                // "<building>/$1,250".
                if (contentsDeductible == "$1,000" && CF.ConvertStringToInteger(buildingCoverage) > 100000)
                {
                    fqMessages += "Deductible changed to $1,250 to meet carrier minimum so quote can complete." + Environment.NewLine + Environment.NewLine;
                    contentsDeductible = "$1,250";
                }
                floodDeductible = buildingDeductible + "/" + contentsDeductible;

                // These blanks, left when GetDefaults found no value, are filled only in the
                // building-and-contents branch.
                if (String.IsNullOrWhiteSpace(areAppliancesInHouse)) areAppliancesInHouse = "Yes";
                if (String.IsNullOrWhiteSpace(isNonProfitEntity)) isNonProfitEntity = "No";
                if (String.IsNullOrWhiteSpace(smallBusinessOver100People)) smallBusinessOver100People = "No";
                if (String.IsNullOrWhiteSpace(buildingContainsMachinery)) buildingContainsMachinery = "No";
                if (String.IsNullOrWhiteSpace(machineryAboveTheFirstFloor)) machineryAboveTheFirstFloor = "No";
                if (String.IsNullOrWhiteSpace(newlyMapped)) newlyMapped = "No";

                // floors holds the home's story count; with exactly 2 the appliances answer
                // keeps its loaded default, and text such as "Bi-Level" counts as 0.
                double st = CF.ConvertStringToDouble(floors);

                // Set Are appliances above first floor to Yes if more than 2 floors, No if less than 2 floors
                if (st > 2) 
                {
                    // For example, "3" floors sets "Yes".
                    areAppliancesAboveFirstFloor = "Yes";
                }
                else if (st < 2)
                {
                    // For example, "1" floor sets "No"; exactly 2 keeps whatever GetDefaults
                    // loaded.
                    areAppliancesAboveFirstFloor = "No";
                }
            }

            #region Home Page

            floodZone = GetFloodZone(flood.FloodZone);

            // Grandfathering picks between the two prior-community answer ids.
            if (flood.Grandfathering)
                grandfatheredId = "PriorCommunityView_HasPriorCommunityInformation_Yes";
            else
                grandfatheredId = "PriorCommunityView_HasPriorCommunityInformation_No";


            // Prior claims are fetched by agency QRId and client id only when the home record says
            // "Yes"; otherwise the no-prior-loss answer is used.
            if (ho.Claims == "Yes")
                priorFloodLossId = GetClaims(QRFrontDoor.QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id));
            else
                priorFloodLossId = "PriorLossInformation_HasPriorFloodLossCondition_No";

            #endregion

            // True lets quoting proceed with the translated values.
            return true;
        }
        #endregion

        /// <summary>
        /// Reads the coverage amounts shown on the quote page back into FQ as digits. An empty box
        /// leaves the earlier FQ value in place.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            string str;

            str = browser.TextBoxByIdGetValue("QuoteBuildingCoverage");

            if (!String.IsNullOrEmpty(str))
                FQ.CoverageA = CF.GetNumbersOnly(str);

            str = browser.TextBoxByIdGetValue("QuoteContentsCoverage");

            if (!String.IsNullOrEmpty(str))
                FQ.CoverageC = CF.GetNumbersOnly(str);


            // The deductible is always reported as 1250, whatever the page shows.
            FQ.FloodDeductible = "1250";
        }

        protected override void FillLogin()
        {
            // Without a username the user is asked to sign in by hand, and nothing is typed.
            if (String.IsNullOrEmpty(CLI.Username))
            { // if no username and password, let user do their thing.
                infoBox.Update(browser.SafehWnd(), "Please log into Torrent Flood site to continue with Quote", LogFileName, true);
                return;
            }

            infoBox.Update(this.browser.SafehWnd(), "Setting User Name", LogFileName);
            // Each step stops the method when the browser reports "NoPage", so later fields are
            // not typed into a missing page.
            if (browser.TextBoxByIdSetValue("UserName", CLI.Username, new string[] { "Highlight" }) == "NoPage")
                return;

            infoBox.Update(this.browser.SafehWnd(), "Setting Password", LogFileName);
            if (browser.TextBoxByIdSetValue("Password", CLI.Password, new string[] { "Highlight", "Password", "NoRegEx" }) == "NoPage")
                return;

            infoBox.Update(this.browser.SafehWnd(), "Clicked Sign In Button", LogFileName);
            if (browser.ButtonByValueClick("Sign In", new string[] { "Highlight" }) == "NoPage")
                return;

            // Clicking Sign In does not wait for the result; LoginPage does the waiting.
            return;
        }

        /// <summary>
        /// Open the carrier site, log in and optionally open a policy
        /// </summary>
        public override void OpenWebsite(QRFrontDoor.CarrierLoginInfo carrierLoginInfo, string PolicyID = "", Uri uri = null)
        {
            // Leaves the browser open after this call; apiUri is set before CreateSite so
            // GetCreateSiteURL can use a "sectoken" link.
            leaveSiteOpen = true;
            apiUri = uri;
            CreateInfoBox();
            CLI = carrierLoginInfo;

            // Franchise users in a non-enterprise agency have the link cleared from both the local
            // uri and apiUri, so the site opens at its normal sign-in URL.
            if (uri != null && CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise)
                uri = apiUri = null;

            ClearLogFile();
            SetBrowserSettings();
            CreateSite();

            // Stops with a five-tick notice when the user has no logins assigned for this carrier.
            if (LoginsAreEmpty())
            {
                infoBox.Update(browser.SafehWnd(), "No logins assigned to " + QRGlobals.User.EmailAddress + " for " + CarrierName + " in BelmeRo.", LogFileName, true);
                CF.WaitUsingTicks(5);
                return;
            }

            // Franchise users in a non-enterprise agency stop after the site opens, before any
            // login is filled.
            if (CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise)
                return;

            // A "sectoken" link was opened directly by CreateSite, so no login or navigation
            // follows.
            if (uri != null && uri.ToString().Contains("sectoken"))
                return;

            // The URL checks are independent, so more than one carrier login routine can run for a
            // single URL.
            string url = browser.GETURL();
            if (!String.IsNullOrEmpty(url))
            {
                if (url.Contains("aoins.com") && browser.TextBoxByNameExists("username")) AutoOwnersFillLogin();
                if (url.Contains("bankersinsurance.com/login")) BankersFillLogin();
                if (url.Contains("centauri-ins.com/Main/PISignIn")) CentauriFillLogin();
                if (url.Contains("natgenagency.com")) NationalGeneralFillLogin();
                if (url.Contains("bintechpartners")) OlympusFloodFillLogin();
                if (url.Contains("flood.com/Membership/SignIn") && browser.TextBoxByIdExists("UserName")) SelectiveFloodFillLogin();
                if (url.Contains("uihna.com") && browser.TextBoxByIdExists("ctl00_ctl00_cphContent_cphBody_txtUsername")) UniversalNAFillLogin();
            }

            // The generic username form is filled whenever its box is present, even after a
            // carrier-specific routine ran.
            if (browser.TextBoxByIdExists("UserName", new string[] { "NoRegEx" }))
                FillLogin();

            browser.WaitForComplete(10);
            CF.WaitUsingTicks(2);

            // After login, the product is opened either through the BinTech routine or by clicking
            // the "Flood" link; "NoPage" from the link ends the method.
            if (isOlympusBinTech)
                ClickProductAndFloodOlympusFloodBinTech();
            else if (browser.LinkByTextClick("Flood", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                return;

            // A non-"sectoken" link is opened only after login and waits, so it loads inside the
            // signed-in session.
            if (uri != null && !uri.ToString().Contains("sectoken"))
            {
                CF.WaitUsingTicks(5);
                browser.WaitForComplete(30);
                browser.GoTo(uri);
            }

            // A policy search runs only when a policy id was given, after any link navigation
            // above.
            if (!String.IsNullOrWhiteSpace(PolicyID))
            {
                OpenPolicy(PolicyID);
            }
        }

        /// <summary>
        /// Search for a policy from the main menu
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            infoBox.Update(browser.SafehWnd(), "Main Menu", LogFileName);
            string url = browser.GETURL();
            // Attaches to the current page first, using its URL, before the search box is looked
            // up.
            CarriersNoLoginListAttachToPage(url);

            // Chrome only: waits up to 5 seconds for the quick-search box; a timeout is logged and
            // the search is still tried.
            if (this.browser is Automation.AutomateChrome chrome)
            {
                string quickSearchXPath = XPathBuilder.Create("MainMenuQuickSearchText", LogFileName, "input", "@id", 0, false, false);
                try
                {
                    WebDriverWait wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(5));
                    wait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementExists(By.XPath(quickSearchXPath)));
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error waiting for Main Menu Quick Search Text Box: " + e.Message, LogFileName);
                }
            }

            // Types the policy id into quick search; "NoPage" ends the method before the search is
            // clicked.
            if (browser.TextBoxByIdSetValue("MainMenuQuickSearchText", PolicyID, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
            if (browser.LinkByIdClick("MainMenuQuickSearchButton", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                return;

            // The spinner is waited on in two stages. The first allows 3 seconds for it to appear;
            // only if it was seen does the second allow 45 seconds for it to disappear. A reply
            // that never shows the spinner skips the long wait.
            if (this.browser is Automation.AutomateChrome chromeBrowser)
            {
                string spinnerXPath = XPathBuilder.Create("AjaxWorkingRegion", LogFileName, "div", "@id", 0, false, false);
                bool spinnerShown = false;
                try
                {
                    WebDriverWait wait = new WebDriverWait(chromeBrowser._driver, TimeSpan.FromSeconds(3));
                    wait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementIsVisible(By.XPath(spinnerXPath)));
                    spinnerShown = true;
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error waiting for Ajax Spinner: " + e.Message, LogFileName);
                }

                if (spinnerShown)
                {
                    infoBox.Update(browser.SafehWnd(), "Searching for lead with the policy id: " + PolicyID + ". Site may take awhile searching . . .", LogFileName);
                    try
                    {
                        WebDriverWait wait = new WebDriverWait(chromeBrowser._driver, TimeSpan.FromSeconds(45));
                        wait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.InvisibilityOfElementLocated(By.XPath(spinnerXPath)));
                    }
                    catch (Exception e)
                    {
                        Logging.writeLog("Error waiting for Ajax Spinner to disappear: " + e.Message, LogFileName);
                    }
                }
            }
        }

        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
            // Fills the form first; the loop below then waits until the username box disappears.
            FillLogin();

            isDisplayed = false;
            // Polls once per tick until the username box is gone, or until quoting is skipped to
            // the next site or cancelled.
            while (browser.TextBoxByIdExists("UserName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // The credentials error is reported once, with a blocking message box; later polls
                // only keep waiting.
                if (!isDisplayed && browser.ListItemByTextExists("The username or password provided is incorrect."))
                {
                    isDisplayed = true;
                    infoBox.Update(browser.SafehWnd(), "INVALID LOGIN.  Update Login Credentials or close site to continue with next quote.", LogFileName, true);
                    MessageBox.Show("Your login credentials for Torrent are not valid.\r\nPlease login or close the site to continue with the next quote.", "Invalid Login Credentials", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            // Clears the info box once the sign-in page is left.
            infoBox.Update(browser.SafehWnd(), "", LogFileName);
            return "";
        }

    }
}
