/*
 * Automates the Tower Hill carrier website: it picks the site URL, opens the browser, logs in,
 * clicks through to the "Personal Lines Portal" and can then open one policy by its ID from the
 * policy search page. OpenWebsite stores the login info in CLI before it creates the site, and
 * GetCreateSiteURL reads CLI.Username, so that assignment must come first. GetDefaults fills
 * option fields from the CarrierDefaults list. The many private fields hold quote values for home
 * and flood pages, and the constructor stores the flood data, the form and the requote flag.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WebDriverManager.Helpers;
using static CyviRix.Automation.AutomateChrome;
using Newtonsoft.Json;

namespace CyviRix
{
    public sealed partial class Site_TowerHill_Home : Automation.WebSitePropertyCarrier

    {


        public override string CarrierName => "Tower Hill";

        /// <summary>
        /// Parsed from a fixed string on each access, so every read gives an equal Guid value.
        /// </summary>
        public override Guid Carrier_Id => new Guid("a0fec7eb-33b1-11ea-b9f6-000d3a7ae61a");

        private bool siteMaxed = false;
        private bool loginPrompt = false;
        /// <summary>
        /// Chooses between a fixed alternate host and the base URL, based on the current login and
        /// user.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            // The negated group is true only when the username is non-blank, contains "QRTEST" and
            // the company IDs match; the email check can select the alternate host by itself. For
            // example, "QRTEST7" with matching IDs selects the alternate host, while "agent7"
            // falls to the base URL unless the email equals "qa.sample".
            if (!(String.IsNullOrWhiteSpace(CLI.Username) || !CLI.Username.Contains("QRTEST") ||
                    !CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs)) || QRGlobals.User.EmailAddress == "qa.sample")
                return @"http://oasis.beta.thig.com";
            else
                return base.GetCreateSiteURL();
        }

        /// <summary>
        /// May be null, because the constructor parameter F defaults to null.
        /// </summary>
        private Flood flood;
        private FormBelmeRo qr;
        
        private string floodZone;
        private string numberOfOccupants;
        private string numberOfProptertiesOwned;
        private string previousTHFlood;
        private bool runPackages;
        private string package;
        private bool onePackageOnly;
        private bool excludeSurplusLines;
        private bool noExcludeWind;
        private string waterBackupDedctible;

        private bool quotingFlood;

        //HOME
        private string formType;
        private bool HO3 = false;
        private bool HO4 = false;
        private bool HO6 = false;
        private bool DP1 = false;
        private bool DP3 = false;
        private bool MHO = false;




        private bool HomePageVisited;
        private Int32 homePageVisitedCount;

        private bool QuickQualifierPageVisited;
        private string coverageA;
        private string coverageB;
        private string dateOfBirth;
        private string mhProgram;
        private string coverageC;

        private bool AddressValidatorPageVisited;
        private string nameFirst;
        private string nameLast;
        private string city;
        private string subdivision;
        private string accreditedBuilder;
        private string hydrantDistance;
        private string isCondo;

        private bool closed = false;
        private string pid;
        private bool QuickQuotePageVisited;
        private string coverageBPct;
        private bool increaseCovC;
        private string coverageDPct;
        private string coverageE;
        private string coverageF;
        private string coverageL;
        private string coverageM;
        private string excludeWind;
        private string allOtherPerils;
        private string hurricaneDeductible;
        private string protectionClass;
        private string bceg;
        private string territory;
        private string monthsOccupied;
        private string propertyPolicyEffectiveDate;
        private string purchaseDate;
        private string roofMaterial;
        private string construction;
        private string foundation;
        private string stories;
        private string roofShape;
        private string openingProtection;
        private string townhouseOrRowhouse;
        private string occupantsID;
        private string occupantText;
        private string homeUsageType;
        private string replacementCost;
        private string dwellingReplacementCost;
        private string occupancy;
        private string buildingType;
        private string occupiedBy;
        private string rentalPeriod;
        private string rentalTerm;
        private string residenceType;
        private string monthsUnoccupied;
        private string newPurchase;
        private string whenPurchased;
        private string priorCoverage;
        private string priorExpirationDate;
        private string lawOrdVal;
        private string ordinanceOrLaw;
        private string protectionVal;
        private string sprinklerVal;
        private string fireAlarmVal;
        private string burglarAlarmVal;
        private string screenCoverageVal;
        private string gatedCommunity;
        private string swimmmingPool;
        private string poolFenced;
        private string poolScreened;
        private string divingBoardSlide;
        private string mhTieDownVal;
        private string mhSprinklerVal;
        private string fireExtinguisherVal;
        private string smokerVal;
        private string roofCovering;
        private string roofDeckAttachment;
        private string roofWallConnection;
        private string secondaryWaterResistance;
        private string insuranceScoreVal;
        private bool imperialShield;
        private bool EndorsementsPageVisited;
        private string carrierQuote;
        private string lossAssessment;
        private bool roofLossSettlementACV;
        private string screenCoverage;
        private bool excludeScreenCoverage;
        private string fungusMold;
        private string theQuote;
        private string phoneNumber;
        private string pNum1;
        private string pNum2;
        private string pNum3;
        private string lossAssessmentID;
        private string emailAddress;
        private string floodDeductible;
        private List<QRFrontDoor.Claim> claimsList;
        private string floodLoss;
        private string floodDamage;
        private string floodWatch;
        private string floodIneligible;
        private string floodOverWater;
        private string floodPlus;
        private string buildingCoverage;
        private string contentsCoverage;
        private string buildingPurpose;
        private string pprc;
        private string basement;
        private string floodClosing;
        private string floodEffectiveDate;
        private string priorFloodExpDate;
        private string seniorDiscount;
        private int age;

        /// <summary>
        /// Holds six fixed county names.
        /// </summary>
        private List<string> adjacentCounties = new List<string>
            { "Hernando", "Sumter", "Pinellas", "Hillsborough", "Polk", "Pasco"};

        private bool QuickQuoteFloodPageVisited;
        private bool FloodEndorsementsPageVisited;
        private bool CheckBrowserSettingsVisited = false;
        private string mhLocationType;
        private string mhParkStatus;
        private string mhMake;
        private string mhMakeDesc;
        private string mhModel;
        private string roofUpdateType;
        private string safecoAutoPolicy;
        private AutoPolicy autoPolicy;
        private string secondaryHeatSource;

        private FloodQuote FQ = new FloodQuote();
        private bool dogLiability;
        private bool requote;
        private string priorCarrier;
        private string garageStalls;
        private bool setManualAddress;

    /// <summary>
    /// Keeps the flood data, the form and the requote flag on this instance; the remaining
    /// arguments go to the base constructor.
    /// </summary>
    public Site_TowerHill_Home(FormBelmeRo belmeRo, Client C, HO H, Flood F = null, bool HandsFree = false,
            TreeNodeClass TreeNode = null, Automation.BrowserType BrowserType = Automation.BrowserType.Chrome, bool requoteOnSite = false) :
            base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
            flood = F;
            qr = belmeRo;
            requote = requoteOnSite;
        }

        private bool floodQuotePopupHandled;
        private string mhPark;
        private string mhType;

        public override void OpenWebsite(QRFrontDoor.CarrierLoginInfo carrierLoginInfo, string PolicyID = "", Uri uri = null)
        {
            leaveSiteOpen = true;

            CreateInfoBox();
            // Set before the URL choice and site creation, because GetCreateSiteURL and the
            // franchise checks below read it.
            CLI = carrierLoginInfo;
            
            //Every owner except agency owner when not enterprise cannot open policies in QR from prior quotes, 
            //therefore it is necessary to open the home page and NOT the policy
            if (uri != null && CLI?.UserAccessList == "FRANCHISE" && QRGlobals.agency.IsEnterprise == false)
                uri = null;

            ClearLogFile();

            SetBrowserSettings();

            if (uri != null && uri.IsAbsoluteUri && (uri.Host.Equals("thig.com", StringComparison.OrdinalIgnoreCase) || uri.Host.EndsWith(".thig.com", StringComparison.OrdinalIgnoreCase)) && (CLI?.UserAccessList != "FRANCHISE" ||
                                                                       QRGlobals.agency.IsEnterprise))
                CreateSiteWithURL(uri);
            else
                CreateSite();

            // With no logins, the user sees a message naming their email and the carrier, it stays
            // up about five ticks, and the method stops without filling a login.
            if (LoginsAreEmpty())
            {
                infoBox.Update(browser.SafehWnd(), "No logins assigned to " + QRGlobals.User.EmailAddress + " for " +
                                                   CarrierName + " in BelmeRo.", LogFileName, true);
                CF.WaitUsingTicks(5);
                return;
            }

            // Non-enterprise franchise users stop here with the site created but no login filled.
            if (CLI?.UserAccessList == "FRANCHISE" && QRGlobals.agency.IsEnterprise == false)
                return;

            FillLogin();


            // The portal click and policy open run only when no URI is left; a URI that failed the
            // host test stays non-null, so this block is skipped.
            if (uri == null)
            {

                try
                {
                    CF.WaitUsingTicks(2);
                    browser.WaitForComplete(10);
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), @"Clicking Personal Lines Portal", LogFileName, false);
                    if (browser is Automation.AutomateChrome ac)
                    {
                        // The button list is fetched again for the count and for each index, so
                        // each step reads the page as it is at that moment. The loop clicks only
                        // the first button whose text contains the portal label.
                        for (var i = 0;
                            i <
                            ac._driver.FindElements(OpenQA.Selenium.By.TagName(@"button")).Count;
                            i++)
                        {
                            var btn = ac._driver.FindElements(OpenQA.Selenium.By.TagName(@"button"))[i];
                            if (btn.Text.Contains("Personal Lines Portal"))
                            {
                                ac.HighlightElement(btn);
                                btn.Click();
                                break;
                            }
                        }

                        // A policy is opened only in the Chrome branch and only for a non-blank
                        // PolicyID.
                        if (!String.IsNullOrWhiteSpace(PolicyID))
                            OpenPolicy(PolicyID);
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Searches for a policy by ID on the policy search page and opens its link. It returns
        /// early whenever a browser call reports "NoPage".
        /// </summary>
        protected override void OpenPolicy(string PolicyID)

        {
            CF.WaitUsingTicks(2);
            // Start time for the 20-second wait below.
            var now = DateTime.Now;

            // A notice about a session still active on another workstation is cleared first, or
            // the search page would not appear.
            if (browser.DivByTextExists("You are currently logged in on another workstation or did not log out of your last session. Click \"Continue\" to end the other session and start a new one.", new[] { "UseRegEx" }))
                DisconnectSessionPage();

            //wait up to 20 seconds for the search box on the policy search page
            while (CF.ElapsedTime(now) < 20 && !browser.TextBoxByIdExists(@"quote-list-filter-policy-num"))
                CF.WaitUsingTicks(1);

            // The search box may be covered by the message-of-the-day dialog on arrival, so the
            // dialog is closed when its close button exists.
            if (browser.ButtonByIdExists("motd-dialog-close")) //clear the initial popup
            {
                infoBox.Update(browser.SafehWnd(), @"Clicked Close", LogFileName, false);
                browser.ButtonByIdClick("motd-dialog-close");
            }

            //set the policy box with the policy id
            infoBox.Update(browser.SafehWnd(), @"Setting Policy Id", LogFileName, false);
            // This runs even if the 20-second wait timed out; a missing page then ends the method
            // through the "NoPage" result.
            if (browser.TextBoxByIdSetValue(@"quote-list-filter-policy-num", PolicyID, new[] { "Highlight" }) == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), @"Clicked Submit", LogFileName, false);
            if (browser.ButtonByIdClick(@"quote-list-filter-submit", new[] { "Highlight" }) == "NoPage")
                return;

            CF.WaitUsingTicks(2);
            browser.WaitForComplete(10);

            //wait up to 5 seconds to see the policy id show up
            now = DateTime.Now;

            // Polls once per tick for up to five seconds for a link whose text is the policy ID.
            // The click below is tried even when the link never showed up.
            while (CF.ElapsedTime(now) < 5 && !browser.LinkByTextExists(PolicyID))
                CF.WaitUsingTicks(1);


            if (browser.LinkByTextClick(PolicyID) == "NoPage")
                return;
            
          



        }

        /// <summary>
        /// Each value is looked up by its DefaultName, and a missing entry leaves a string field
        /// null through the ?. operator.
        /// </summary>
        protected override void GetDefaults()
        {
            numberOfOccupants = CarrierDefaults.FirstOrDefault(x => x.DefaultName == @"TowerHillNumberOfOccupants")
                ?.DefaultValue;
            numberOfProptertiesOwned = CarrierDefaults
                .FirstOrDefault(x => x.DefaultName == @"TowerHillNumberOfPropertiesOwned")?.DefaultValue;
            previousTHFlood = CarrierDefaults.FirstOrDefault(x => x.DefaultName == @"TowerHillFlood")?.DefaultValue;
            package = CarrierDefaults.FirstOrDefault(x => x.DefaultName == @"TowerHillPackage")?.DefaultValue;
            // Boolean.TryParse sets the flag to false when the entry is missing or not a boolean,
            // so "True" gives true but "yes" or null give false. The same holds for the two flags
            // below.
            Boolean.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == @"TowerHillSurplusLines")?.DefaultValue, out excludeSurplusLines);
            Boolean.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == @"TowerHillNoExcludeWind")?.DefaultValue, out noExcludeWind);
            waterBackupDedctible = CarrierDefaults.FirstOrDefault(x => x.DefaultName == @"TowerHillWaterBackupDeductible")?.DefaultValue;
            Boolean.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == @"TowerHillHFPackageOnly")?.DefaultValue, out onePackageOnly);
            floodPlus = CarrierDefaults.FirstOrDefault(x => x.DefaultName == @"TowerHillFloodPlus")?.DefaultValue;

        }
    }
}
