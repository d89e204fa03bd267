/*
 * Drives a carrier's web quoting site for home policies through a browser automation base class.
 * The constructor only forwards to the base, which supplies the browser, info box, credentials and
 * quote objects used here. Control goes from the chosen site address to LoginPage, which calls
 * FillLogin once and then polls until the login form is gone. OpenPolicy searches the site for a
 * policy ID. GetDefaults copies stored carrier options into fields, and the many other fields hold
 * per-quote values and page-visit flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed partial class Site_AmericanIntegrity_Home : WebSitePropertyCarrier
    {
        #region Class Declarations

        #region Company Variables

        /// <summary>
        /// Read-only county name lists, fixed per instance; matching against these strings is exact
        /// text, so spelling such as "Miami-dade" or "Saint Lucie" must match the county value it
        /// is compared with.
        /// </summary>
        readonly List<string> county2002BasicOpeningProtectionList = new List<string>
        {
            "Charlotte",
            "Collier",
            "Lee",
            "Palm Beach"
        };

        readonly List<string> county2007BasicOpeningProtectionList = new List<string>
        {
            "Sarasota"
        };

        readonly List<string> county2012HurricaneOpeningProtectionList = new List<string>
        {
            "Brevard",
            "Broward",
            "Charlotte",
            "Collier",
            "De Soto",
            "Escambia",
            "Glades",
            "Hardee",
            "Hendry",
            "Indian River",
            "Lee",
            "Manatee",
            "Martin",
            "Miami-dade",
            "Monroe",
            "Okeechobee",
            "Palm Beach",
            "Pinellas",
            "Sarasota",
            "Saint Lucie"
        };

        readonly List<string> county2012WindSpeedDesign110List = new List<string>
        {
            "Baker",
            "Columbia",
            "Gadsden",
            "Hamilton",
            "Jefferson",
            "Leon",
            "Madison",
            "Suwanee",
            "Taylor"
        };

        #endregion

        #region QuoteInfo Specific Variables

        // Site Specific
        string
            package;

        /// <summary>
        /// Filled by GetDefaults from the stored DP3 package default; null when that default is
        /// absent.
        /// </summary>
        string packageDP3;

        /// <summary>
        /// False unless the stored hands-free package-only default parses as a boolean true.
        /// </summary>
        bool
            onePackageOnly;

        bool
            PreferCreditsInBelmeRo;

        string
            roofSettlement;

        string packageId;
        string formType;
        string formTypeLink;
        private MobileHome mh;
        string mobileHomePark,
               policyEffectiveDate,
               propertyCurrentPolicyExpDate,
               currentCarrier,
               entityType,
               fullName,
               insuranceScore,
               emailAddress,
               phoneType,
               phoneNumber,
               smokers;

        StreetAddress strAddress;
        string
            state;

        string atAddressLessThan2Years;
        string priorAddress, priorAddress2, priorCity, priorCounty, priorState, priorZip, lastMonth, lastYear;

        StreetAddress preStrAddress;

        string
            lossAssessment,
            lawAndOrd;
        bool
            hardiPlankSiding;
        string
            construction,
            exteriorWalls,
            roofMaterial,
            fireplace,
            poolSpa,
            occupancy,
            monthsOccupied,
            bceg,
            roofYear,
            fireHydrant,
            protectionClass,
            distanceToCoast,
            proofOfUpdates,
            qualityGrade,
            dwellingType;
        string coverageA,
            coverageE,
               coverageF;
        int yearBuiltInt;
        string coverageC,
               hurricaneDeductible,
               aopDeductible,
               screenCoverage,
               fungusMold,
               fireAlarm,
               burglarAlarm,
               sprinklers,
               gatedCommunity,
               waterLossPrevention,
               roofShape;

        bool
            age2002OrNewer,
            age2007OrNewer,
            age2012OrNewer;

        string
            roofCovering,
            openingProtection,
            roofDeckAttachment,
            roofWallConnection,
            secondaryWaterResistance;
        // Carrier Specific

        bool
            runWithPackage;

        string
            shortTermRental;

        int
            ageOfHome;

        string
            dateOfBirth,
            dateOfBirthCoApp,
            stories,
            floor;

        bool
            openFoundation;

        string
            sinkholeCoverage,
            serviceLine;

        Flood flood;
        string
            floodDeductible,
            foundationType,
            floodZone,
            elevationDocumentation,
            buildingCoverage,
            contentsCoverage,
            elevationDifference;

        #endregion

        #region Control Variables

        /// <summary>
        /// Page-visit flags that start false for each new instance.
        /// </summary>
        bool HomeVisited,
             ProductSelectionVisited,
             PolicyVisited,
             siteMaxed;

        string siteHurricaneDeductible,
               siteAOP,
               siteOrdinanceLaw;

        bool siteReplacementCost;
        bool rceError, closed;
        bool DwellingVisited;
        string errorMsg;
        string coverageBPercent,
               coverageCPercent;
        bool warning;
        string warningMsg;
        bool fieldFilledAgain;
        bool FourHundredErrorVisited;
        string covBPct, covCPct;
        string theQuote;

        bool PremiumVisited;

        bool
            waterDamageExclusion,
            limitedWaterDamage,
            age2010OrNewer;

        string
            waterBackup;

        bool
            updateRoofYearOnSite;

        string
            siteRoofYear,
            military,
            mediationArbitration,
            maritalStatus,
            numberOfAdults,
            coAppMaritalStatus,
            numberOfChildren;
        bool FL,
             SC;
        string coastalZone,
               woodBurningStove,
               finishedBasementPct,
               creditPermission,
               coverageD,
               requiredHO4Policy,
               priorLiabilityLimits;
        bool HO3,
             HO4,
             HO6,
             DP1,
             DP3,
             MHO;

        #endregion

        #endregion

        /// <summary>
        /// All setup happens in the base class; HandsFree defaults to false and the browser to
        /// Chrome.
        /// </summary>
        public Site_AmericanIntegrity_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
        }

        public override string CarrierName { get => "American Integrity"; }
        protected override string GetCreateSiteURL()
        {
            // Nested conditional: when the QR ID check passes, an SC policy gets the first address
            // and any other state gets the second, including when ho is null, because null is not
            // "SC"; when the check fails, the base class address is used.
            return CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) ?
                    ho?.State == "SC" ? "https://ai.iscs.com/innovation" : "https://model2-aiig.in.guidewire.net/login.jsp?rndtk=-849732044" :
                    base.GetCreateSiteURL();
        }
        /// <summary>
        /// A new Guid is built on each read, but it is parsed from the same constant text, so every
        /// read compares equal.
        /// </summary>
        public override Guid Carrier_Id => new Guid("a0febd7d-33b1-11ea-b9f6-000d3a7ae61a");

        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            // LoginVisited keeps the credentials from being typed again if this method runs a
            // second time.
            if (!LoginVisited)
            {
                CF.WaitUsingTicks(2.5);
                LoginVisited = true;
                FillLogin();
            }

            infoBox.Update(browser.SafehWnd(), "Login Page Completed.", LogFileName, false);

            bool invalidLogin = false;

            // Polls once per second for as long as the username box is still on the page, which
            // means the sign-in has not gone through; a global next-site or cancel request also
            // ends the loop.
            while (browser.TextBoxByIdExists("j_username", Array.Empty<string>()) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                try
                {
                    // Any text in the error panel counts as a failed sign-in; an empty or
                    // whitespace panel means keep waiting.
                    String t = browser.DivByClassGetText("error_content_right", Array.Empty<string>());
                    if (!String.IsNullOrWhiteSpace(t))
                    {
                        // In hands-free mode a failed sign-in ends the attempt: a zero quote is
                        // recorded with the reason, the result is marked invalid and the browser
                        // is closed.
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
                            // invalidLogin makes the credential prompt run at most once per call,
                            // so a persisting error message does not prompt again every second.
                            if (!invalidLogin)
                            {
                                invalidLogin = true;
                                // Messages containing "expired" only tell the user to change the
                                // stored password; other errors prompt for new credentials.
                                if (!t.Contains("expired"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                                    // The current credentials are kept so that, after the prompt
                                    // and reload, the form is refilled only when the username or
                                    // password actually changed.
                                    CyviRix.EllaNia.CarrierLoginInfo tmpCredentials = CLI;
                                    LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false, "");
                                    GetQuotingLogins();
                                    if (tmpCredentials.Username != CLI.Username || tmpCredentials.Password != CLI.Password) FillLogin();
                                    CF.WaitUsingTicks(1);
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), t + " And update password in BelmeRo", LogFileName, true);
                                }

                            }
                        }
                    }
                }
                catch
                {
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            // An empty string is always returned.
            return "";
        }

        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName, false);
            // Each step stops the whole sign-in as soon as the browser reports "NoPage", so later
            // fields are not filled and the button is not clicked.
            if (browser.TextBoxByIdSetValue("j_username", CLI.Username, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;
            CF.WaitUsingTicks(1.5);

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
            if (browser.TextBoxByIdSetValue("j_password", CLI.Password, new string[] { "Highlight", "NoRegEx", "Password" }) == "NoPage") return;
            CF.WaitUsingTicks(1.5);

            infoBox.Update(browser.SafehWnd(), "Clicked Sign In Button", LogFileName, false);
            if (browser.LinkByIdClick("SignIn", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;
            CF.WaitUsingTicks(1.5);

            // Waits up to 10 for the page after sign-in to finish loading.
            browser.WaitForComplete(10);
        }

        protected override void OpenPolicy(string PolicyID)
        {
            infoBox.Update(browser.SafehWnd(), "Setting Policy ID", LogFileName, false);
            // If the search box is missing ("NoPage"), the search button is not clicked.
            if (browser.TextBoxByIdSetValue("ToolbarSearchText", PolicyID, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;
            // Passes the "NoWait" option, unlike the sign-in click.
            browser.LinkByIdClick("ToolbarSearch", new string[] { "Highlight", "NoRegEx", "NoWait" });
        }

        /// <summary>
        /// Each default is looked up by name; a missing entry gives null through the ?. operator.
        /// </summary>
        protected override void GetDefaults()
        {
            package = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AmericanIntegrityPackage")?.DefaultValue;
            packageDP3 = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AmericanIntegrityDP3Package")?.DefaultValue;
            requiredHO4Policy = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AmericanIntegrityRenterHO4")?.DefaultValue;
            // bool.TryParse leaves onePackageOnly false when the default is missing or is not
            // "true"/"false" text, for example null or "yes".
            _ = bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AmericanIntegrityHFPackageOnly")?.DefaultValue, out onePackageOnly);
            // Same rule as above: PreferCreditsInBelmeRo is false unless the stored default
            // parses as a boolean.
            _ = bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AmericanIntegrityPreferCreditsInBelmeRo")?.DefaultValue, out PreferCreditsInBelmeRo);

            // Only HO-3 and HO-6 form types keep the stored package; for example a FormType of
            // "DP-3" clears package to "", while the DP3 package value is kept.
            if (!ho.FormType.Contains("HO-3") && !ho.FormType.Contains("HO-6")) package = "";
        }
    }
}
