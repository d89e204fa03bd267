/*
 * Drives a carrier's frame-based quoting website through the browser wrapper to turn a stored lead
 * into a quote. CarrierSpecificTranslator first converts the lead's values into the exact option
 * texts the site lists and keeps them in private fields, and the page handlers read those fields,
 * so it has to run before them. ScanForPage works out which page is showing by probing elements
 * inside the nested frames and returns the matching handler: login, dashboard, product selection,
 * general details or premium. The form handlers fill their page on the first visit, guarded by
 * visited flags, and then wait until the page changes or quoting is skipped or cancelled. In
 * hands-free mode the code clicks through, logs out and closes the browser itself, including after
 * errors that end in a zero quote; otherwise it stops at key buttons and prompts the user.
 */
using OpenQA.Selenium;
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// addDesc and pqMessages are only ever appended to within this class, by both the translator
    /// and the page handlers, so notes from several steps accumulate rather than replace one
    /// another.
    /// </summary>
    public sealed class Site_HomeOwnersOfAmerica_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Set the first time ScanForPage finds an open browser, so the window is maximised and
        /// brought forward once per instance rather than on every scan.
        /// </summary>
        private bool siteMaxed;
        private string policyEffectiveDate;
        /// <summary>
        /// Visited flags for DashboardPage, ProductPage and GeneralPage: a handler fills its page
        /// only while its flag is false, so later scans that land on the same page only run the
        /// waiting part of the handler.
        /// </summary>
        private bool DashboardPageVisited;
        /// <summary>
        /// Option text chosen by GetWindHailDeductible. It is written to WIND_DEDUCT and also to
        /// the HURRICANE list, and for TX homeowner forms CompareAOPToWindHail reads it to adjust
        /// allOtherPerils.
        /// </summary>
        private string windHailDeductible;
        /// <summary>
        /// Option text chosen by GetAOPDeductible and sent to both AOP_DEDUCT and EXT_COV_DEDUCT;
        /// GetCurrentCoverages reuses its digits as the read-back deductibles for TX dwelling fire
        /// and HO6 quotes.
        /// </summary>
        private string allOtherPerils;
        private bool ProductPageVisited;
        /// <summary>
        /// Policy-type text returned by GetFormType. ProductPage clicks the div whose text equals
        /// it, and the translator branches on whether it contains Homeowner, Dwelling Fire or
        /// Tenant.
        /// </summary>
        private string formType;
        /// <summary>
        /// Set by CheckForClosedZip; once true, ProductPage neither clicks Start Quote nor
        /// re-checks the zip message while it waits.
        /// </summary>
        private bool closed;
        private bool GeneralPageVisited;
        /// <summary>
        /// Parsed form of ho.Address after service-road wording is removed; the street parts below
        /// are copied out of it for the General page address fields.
        /// </summary>
        private StreetAddress streetAddress;
        private string streetNumber;
        private string streetDirection;
        private string streetName;
        private string streetType;
        private string streetPostDirection;
        private string unitNum;
        private string propertyCity;
        private string distanceToCoast;
        private string structureType;
        private string roofMaterial;
        private string units;
        private string stories;
        private string constructionType;
        private string seasonalDwelling;
        private string coverageA;
        private string coverageBPercent;
        private string coverageCPercent;
        private string coverageB;
        private string coverageC;
        private string coverageD;
        private string coverageE;
        private string coverageF;
        /// <summary>
        /// True only when the lead's wind/hail deductible is the text Excluded; GeneralPage then
        /// checks WIND_EXCLUSION, and GetCurrentCoverages reports the wind deductible as Excluded.
        /// </summary>
        private bool windExclusion;
        private bool openingProtection;
        private string priorLiabilityLimits;
        /// <summary>
        /// Current calendar year minus the year built, from GetAgeOfHomeNum; compared with 10 for
        /// the roof discount, 36 for increased water damage and 5 for the accredited-builder box.
        /// </summary>
        private int ageOfHomeNum;
        private string securityFeatures;
        private string waterBackup;
        private string basement;
        private string fungusMold;
        private bool newHomePurchase;
        private string addCoverageExtension;
        /// <summary>
        /// The form flags HO3, HO4, DP and HO6 are set only inside GetFormType and are not cleared
        /// there, so they read false until the translator calls it. GetNumberOfUnits,
        /// GetConstruction, GetCoverageE and GetCoverageF test them and must run after that call.
        /// </summary>
        private bool HO3;
        private bool HO4;
        private bool DP;
        /// <summary>
        /// Set when the home is at least 10 years old and the roof-year difference is 2 or less;
        /// GeneralPage then checks AGE_OF_ROOF and types the installation month and year.
        /// </summary>
        private bool ageOfRoofDiscount;
        /// <summary>
        /// Month number written to roofInstallationMonth, produced by int.ToString, so it has no
        /// leading zero, for example "4" rather than "04".
        /// </summary>
        private string roofUpdateMonth;
        /// <summary>
        /// True when the mapped security-feature text contains Central; it decides whether the
        /// ALARM_DISCOUNT checkbox is checked.
        /// </summary>
        private bool centralAlarmDiscount;
        private bool HO6;
        private bool addressOverrideButtonClicked;
        /// <summary>
        /// Filled from the carrier default named Unknown in GetDefaults, and the translator
        /// replaces a blank value with the text Unknown. The second location has no other source in
        /// this class, so when blank it is also set to Unknown.
        /// </summary>
        private string waterHeaterLocation;
        private string waterHeaterLocation2;

        public override string CarrierName => "Homeowners of America";

        public override Guid Carrier_Id => new Guid("a0ff25b5-33b1-11ea-b9f6-000d3a7ae61a");

        /// <summary>
        /// Frame names used by SwitchFrames: the title and main frames sit inside the master frame,
        /// and the tab frame sits inside main, so reaching it takes three hops.
        /// </summary>
        private string masterFrameName = "ptsFrame1";
        private string titleFrameName = "titleBar";
        private string mainFrameName = "main";
        private string tabFrameName = "objTabFrame";

        /// <summary>
        /// Passes everything to the base class and sets no fields, so the quoting values stay at
        /// their defaults until GetDefaults and CarrierSpecificTranslator run.
        /// </summary>
        public Site_HomeOwnersOfAmerica_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
        }

        /// <summary>
        /// Opens an existing quote by walking the site's search: Quote Search in the title frame,
        /// More Options and the search form in the main frame, then the result span in the nested
        /// searchResultFrame. A helper that answers NoPage ends the method early, and exceptions
        /// are swallowed, so a failure leaves the browser wherever the last step got to.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Quote", LogFileName, false);
                // The Quote Search link lives in the title frame while the search form is in the
                // main frame, hence the switch before and after the click.
                SwitchFrames(titleFrameName);
                if (browser.LinkByTitleClick("Quote Search", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return;
                CF.WaitUsingTicks(5);
                SwitchFrames(mainFrameName);

                infoBox.Update(browser.SafehWnd(), "Clicked More Options", LogFileName, false);
                if (browser.LinkByTextClick("More Options ...", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return;
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Clicked Homeowner Policies", LogFileName, false);
                // All policy types are chosen so the search is not narrowed by product.
                if (browser.SelectListByIdSetBySelection("policyType", "** All Policy Types **", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return;
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Clicked Quote #", LogFileName, false);
                // Picks the radio with value name in the searchOption group before PolicyID is
                // typed into searchField and the search image is clicked.
                if (browser.RadioButtonByNameAndValueClick("searchOption", "name", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return;
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting Policy ID", LogFileName, false);
                if (browser.TextBoxByIdSetValue("searchField", PolicyID, new string[] { "Highlight", "DispatchChange" }) == "NoPage") return;
                if (browser.ImageByIdClick("SearchButton", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return;
                CF.WaitUsingTicks(3);

                // Results render in searchResultFrame inside the main frame, so the code re-enters
                // from the page top, attaches to that frame and clicks the span whose text equals
                // PolicyID.
                SwitchFrames(mainFrameName);
                browser.FrameAttachByName("searchResultFrame");
                if (browser.SpanByTextClick(PolicyID, new string[] { "Highlight" }) == "NoRegEx") return;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Reads two carrier defaults by DefaultName. A missing entry yields null through the
        /// null-conditional; the translator later turns a blank water heater location into Unknown,
        /// and the coverage extension box is checked only when its value is exactly Yes.
        /// </summary>
        protected override void GetDefaults()
        {
            addCoverageExtension = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "HOACoverageExtension")?.DefaultValue;
            waterHeaterLocation = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "Unknown")?.DefaultValue;
        }

        /// <summary>
        /// Converts the lead into site-ready values stored in fields, appending notes to addDesc
        /// and pqMessages, and returns true on every path that completes. Order matters:
        /// GetFormType must run before the unit, construction and coverage E/F mappings because
        /// they read the flags it sets, and policyEffectiveDate must be set before the new-purchase
        /// check compares dates against it.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // For HO-3 forms, a roof material that exactly equals one of these names only adds an
            // underwriting-review note; quoting continues and GetRoofMaterial still maps it. For
            // example Metal appends " Roof Material (Metal) must be reviewed by Underwriting for
            // approval".
            if (ho.FormType.Contains("HO-3"))
            {
                var roofMatX = new List<string>()
                {
                    "Construction w/Poured Concrete",
                    "Wood Shingle",
                    "Barrel Tile",
                    "Flat Tile",
                    "Tile",
                    "Tile-Concrete",
                    "Metal",
                    "Tar and Gravel",
                    "Poured Concrete",
                    "Other",
                    "Rubber"
                };

                foreach (var item in roofMatX)
                {
                    if (item == ho.RoofMaterial) addDesc += $" Roof Material ({item}) must be reviewed by Underwriting for approval";
                }
            }
            // The effective date is normalised by CF and then capped: if
            // CF.GetDaysDifferenceFromDate reports more than 60, it is replaced by today plus 60
            // days in MM/dd/yyyy, the text later typed into the Product page's effectiveDate box.
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 60) policyEffectiveDate = DateTime.Now.AddDays(60).ToString("MM/dd/yyyy");
            var address = ho.Address;
            // Service-road addresses lose the word SERVICE before parsing, so "100 N SERVICE RD"
            // becomes "100 N RD" and the parsed street name and type come from the remaining
            // words.
            if (address.Contains(" SERVICE ROAD") || address.Contains(" SERVICE RD")) address = address.Replace(" SERVICE ", " ");
            streetAddress = new StreetAddress(address);
            streetNumber = streetAddress.StreetNumber;
            streetDirection = streetAddress.PreStreetDirection;
            streetName = streetAddress.StreetName;
            streetType = streetAddress.StreetType;
            streetPostDirection = streetAddress.PostStreetDirection;
            if (string.IsNullOrWhiteSpace(waterHeaterLocation)) waterHeaterLocation = "Unknown";
            if (string.IsNullOrWhiteSpace(waterHeaterLocation2)) waterHeaterLocation2 = "Unknown";
            unitNum = ho.Address2;
            // The city is upper-cased because GeneralPage selects dwelling_city only when the list
            // contains this exact text; CORP is widened to CORPUS, so "CORP ABC" becomes "CORPUS
            // ABC".
            propertyCity = ho.City.ToUpper();
            if (propertyCity.Contains("CORP")) propertyCity = propertyCity.Replace("CORP", "CORPUS");
            // Must stay ahead of the units choice below, which tests the DP and HO3 flags this
            // call sets.
            formType = GetFormType(ho.FormType);
            distanceToCoast = GetMilesToCoast(ho.MilesToCoast);
            ageOfHomeNum = GetAgeOfHomeNum(ho.YearBuilt);
            structureType = GetStructureType(ho.StructureType);
            // SC dwelling-fire and TX HO-3 quotes fill UNIT_COUNT with the structure-type text;
            // all others get the unit-count text from GetNumberOfUnits.
            if ((ho.State == "SC" && DP) || (ho.State == "TX" && HO3))
                units = GetStructureType(ho.StructureType);
            else
                units = GetNumberOfUnits(ho.UnitsInBuilding);
            stories = GetStories(ho.Stories);
            constructionType = GetConstruction(ho.Construction);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            seasonalDwelling = ho.UsageType == "Seasonal" ? "Yes" : "No";
            coverageA = ho.CoverageA;
            string CovBP;
            string CovCP;
            // A Custom or blank percentage is derived from the dollar amounts by CF, otherwise the
            // lead's own percent is used; either way GetCoverageBPct snaps it to an option the
            // site lists. Coverage C below follows the same pattern with GetCoverageCPct.
            if ((ho.CoverageBPercent == "Custom") || string.IsNullOrWhiteSpace(ho.CoverageBPercent))
                CovBP = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
            else
                CovBP = ho.CoverageBPercent;
            coverageBPercent = GetCoverageBPct(CovBP);
            if ((ho.CoverageCPercent == "Custom") || string.IsNullOrWhiteSpace(ho.CoverageCPercent))
                CovCP = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
            else
                CovCP = ho.CoverageCPercent;
            coverageCPercent = GetCoverageCPct(CovCP);
            // Only the Homeowner branch assigns coverageB and coverageD, enforcing site minimums
            // against coverage A. The Dwelling Fire and Tenant branches only cap or raise coverage
            // C, and other forms pass coverage C through unchanged.
            if (formType.Contains("Homeowner"))
            {
                coverageB = SetCoverageB(ho.CoverageB, ho.CoverageA);
                coverageC = SetCoverageC(ho.CoverageC, ho.CoverageA);
                coverageD = SetCoverageD(ho.CoverageA);
            }
            else if (formType.Contains("Dwelling Fire"))
            {
                // Dwelling fire personal property is capped at 10,000: a lead value converting to
                // 25000 becomes "10000" with a note, while 8000 is passed through as the original
                // text.
                if (CF.ConvertStringToInteger(ho.CoverageC) > 10000)
                {
                    addDesc += " Coverage C was reduced to the site's max of 10k.";
                    coverageC = "10000";
                }
                else
                {
                    coverageC = ho.CoverageC;
                }
            }
            else if (formType.Contains("Tenant"))
            {
                // Tenant limits: SC caps at 125,000; elsewhere values above 300,000 are cut to
                // 300,000 and values below 10,000 raised to 10,000, each change adding a note, so
                // 5000 becomes "10000".
                var CovC = CF.ConvertStringToInteger(ho.CoverageC);
                if (ho.State == "SC")
                {
                    if (CovC > 125000)
                    {
                        coverageC = "125000";
                        addDesc += $" Coverage C was reduced to the site's max of 125k.";
                    }
                    else
                    {
                        coverageC = ho.CoverageC;
                    }
                }
                else
                {
                    if (CovC > 300000)
                    {
                        coverageC = "300000";
                        addDesc += $" Coverage C was reduced to the site's max of 300k.";
                    }
                    else if (CovC < 10000)
                    {
                        coverageC = "10000";
                        addDesc += $" Coverage C was increased to carrier min of 10k";
                    }
                    else
                    {
                        coverageC = ho.CoverageC;
                    }
                }
            }
            else
            {
                coverageC = ho.CoverageC;
            }
            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(ho.CoverageF);
            // Both deductibles are sized against coverage A; for TX homeowner forms
            // CompareAOPToWindHail then rewrites allOtherPerils to a value that fits the wind
            // choice.
            windHailDeductible = GetWindHailDeductible(ho.WindHailDeductible, ho.CoverageA);
            allOtherPerils = GetAOPDeductible(ho.AllOtherPerilsDeductible, ho.CoverageA);
            if (formType.Contains("Homeowner") && ho.State == "TX")
                CompareAOPToWindHail();
            // An Excluded wind deductible still maps to 1% in GetWindHailDeductible, so the wind
            // select gets a value while this flag drives the separate exclusion checkbox.
            if (ho.WindHailDeductible == "Excluded")
                windExclusion = true;
            else
                windExclusion = false;
            // Any non-blank value other than the exact text "Unkown or None" counts as opening
            // protection.
            if (!string.IsNullOrWhiteSpace(ho.OpeningProtection) && ho.OpeningProtection != "Unkown or None")
                openingProtection = true;
            else
                openingProtection = false;
            priorLiabilityLimits = GetPriorLiability(ho.PriorLiabilityLimits);
            ageOfHomeNum = GetAgeOfHomeNum(ho.YearBuilt);
            securityFeatures = GetSecurityFeatures(ho.BurglarAlarm, ho.FireAlarm);
            // The alarm discount follows the mapped security feature: text containing Central,
            // such as Central Alarm - Fire, sets it, while Gated Community or None leave it false.
            if (!string.IsNullOrWhiteSpace(securityFeatures) && securityFeatures.Contains("Central"))
                centralAlarmDiscount = true;
            else
                centralAlarmDiscount = false;
            // The water backup limit text is computed only when the lead asks for backup;
            // otherwise None is what BACKUP_SEWER receives when it is a select list.
            if (ho.WaterBackup)
                waterBackup = GetWaterBackupAmount(ho.WaterBackupAmount);
            else
                waterBackup = "None";
            // A Basement foundation is reported as Finished; every other foundation as None.
            basement = ho.FoundationType == "Basement" ? "Finished" : "None";
            fungusMold = GetFungusMold(ho.FungusMold);
            // The new-purchase discount needs the purchase date within 90 days of the effective
            // date in either direction, hence Math.Abs: 30 days before or after qualifies, while
            // 120 does not and adds a message. Leads not marked Yes leave the flag at its default
            // false.
            if (ho.NewPurchase == "Yes")
            {
                if (Math.Abs(CF.GetDaysDifferenceBetweenDates(ho.PurchaseDate, policyEffectiveDate)) <= 90)
                {
                    newHomePurchase = true;
                }
                else
                {
                    newHomePurchase = false;
                    pqMessages += "Purchase date is required and must be within 90 days from Effective Date for new purchase discount, quoted without the discount. " + Environment.NewLine;
                }
            }
            // Roof discount: the home is at least 10 years old and CF.GetYearsDifferenceFromYear
            // on the roof year is at most 2. When that difference is exactly 2 the installation
            // month is pushed to next month, except in December where the current month is kept,
            // so March gives "4" and December gives "12".
            if (ageOfHomeNum >= 10 && CF.GetYearsDifferenceFromYear(ho.UpdateRoofYear) <= 2)
            {
                ageOfRoofDiscount = true;
                if (CF.GetYearsDifferenceFromYear(ho.UpdateRoofYear) == 2 && DateTime.Now.Month != 12)
                    roofUpdateMonth = (DateTime.Now.Month + 1).ToString();
                else
                    roofUpdateMonth = DateTime.Now.Month.ToString();
            }
            else
            {
                ageOfRoofDiscount = false;
            }
            return true;
        }

        /// <summary>
        /// Re-attaches to the page whose URL contains hoaic, enters the master frame, then main
        /// when the target is the tab frame, and finally the named frame. Because it starts from
        /// the page every time, callers can hop between the title, main and tab frames in any
        /// order; the element lookups that follow depend on the frame it leaves selected.
        /// </summary>
        private void SwitchFrames(string frameName)
        {
            browser.AttachToPageByURL("hoaic", AttachToPageTimeoutLength, true);
            browser.FrameAttachByName(masterFrameName);
            if (frameName == tabFrameName)
                browser.FrameAttachByName(mainFrameName);
            browser.FrameAttachByName(frameName);
        }

        /// <summary>
        /// Identifies the current page and returns its handler, or null when nothing known is
        /// showing. On the first scan an already open session is either logged out and closed
        /// (hands-free, or the user answering No) or reused. Recognition order matters: DNS error,
        /// login box, forced re-login for hands-free, dashboard image in main, then the product,
        /// premium and general markers in the tab frame.
        /// </summary>
        protected override WebSiteCarrier.PageCallback ScanForPage()
        {
            // pageFound is cleared up front and set true on every path that returns a handler.
            pageFound = false;
            browser.AttachToPageByURL("hoaic", AttachToPageTimeoutLength, true);
            // An already open session matters only on the first scan; hands-free runs log it out
            // and close it without asking.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName, false);
                    infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName, false);
                    SwitchFrames(titleFrameName);
                    browser.ButtonByIdClick("LogoutButton", new string[] { "NoRegEx" });
                    if (browser.Exists)
                    {
                        browser.Close();
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    // The question box is parented to a new TopMost form so it shows above the
                    // browser; No logs out and closes, Yes keeps the session and continues with
                    // recognition below.
                    if (MessageBox.Show(new Form { TopMost = true }, $"BelmeRo has detected that you already have {CarrierName} open.{Environment.NewLine + Environment.NewLine}If this is the same lead you are running now, would you like to fill the existing page?{Environment.NewLine}(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName, false);
                        SwitchFrames(titleFrameName);
                        browser.ButtonByIdClick("LogoutButton", new string[] { "NoRegEx" });
                        if (browser.Exists)
                        {
                            browser.Close();
                        }
                    }
                }
            }
            if (!browser.Exists)
            {
                //If the page does not exist(can't connect)
                if (firstRun)
                {
                    firstRun = false;
                    pageFound = true;
                    return new WebSiteCarrier.PageCallback(CreateSite);
                }
                else
                {
                    pageFound = false;
                    return null;
                }
            }
            else
            {
                // The window is maximised and raised only once; failures there are ignored because
                // the flag is already set.
                if (!siteMaxed)
                {
                    siteMaxed = true;
                    try
                    {
                        browser.Maximize();
                        browser.BringToFront();
                    }
                    catch
                    {
                    }
                }
            }
            pageFound = true;
            // firstRun is cleared here as well, so the existing-session handling above runs only
            // on the first scan that finds a browser.
            firstRun = false;
            // A DNS error page is recognised from the URL before any element checks are made.
            if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                return DNSErrorPage;
            else if (browser.TextBoxByIdExists("username"))
            {
                return LoginPage;
            }
            else if (!LoginVisited && handsFree)
            {
                if (browser.DivByTextExists("Account is locked for multiple login attempts"))
                {
                    CreateZeroQuote("The account is locked and could not log in. Please reset and update your password before quoting.");
                    browser.Close();
                }
                SwitchFrames(titleFrameName);
                browser.ButtonByIdClick("LogoutButton");
                CF.WaitUsingTicks(1);
                if (!browser.TextBoxByIdExists("username"))
                {
                    CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                    browser.Close();
                }
                return null;
            }
            else
            {
                // The dashboard is recognised by an image alt text in the main frame, and the
                // product and premium pages by marker divs in the tab frame.
                SwitchFrames(mainFrameName);
                if (browser.ImageByAltExists("Silvervine")) return DashboardPage;
                else
                {
                    SwitchFrames(tabFrameName);
                    if (browser.DivByIdExists("div_policyType")) return ProductPage;
                    else if (browser.DivByIdExists("quoteDisplayWrapper")) return PremiumPage;
                    else
                    {
                        SwitchFrames(mainFrameName);
                        // The General page is accepted when the current tab link in the main frame
                        // reads General, or when the first-name box exists in the tab frame; the
                        // link text is checked for being non-empty before it is compared.
                        if (browser.LinkByClassExists("TabLinkCurrent") && !string.IsNullOrEmpty(browser.LinkByClassGetText("TabLinkCurrent")))
                        {
                            if (browser.LinkByClassGetText("TabLinkCurrent") == "General") return GeneralPage;
                        }
                        SwitchFrames(tabFrameName);
                        if (browser.TextBoxByIdExists("insured_fname1"))
                        {
                            return GeneralPage;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads back what the site actually quoted and stores it on PQ. Coverage amounts come from
        /// the coverageTable rows in the main frame, deductibles from the AOP table cell or from
        /// allOtherPerils, and the effective date from the Effective: label. Each part sits in its
        /// own try block, so a failed lookup leaves that value as an empty string without stopping
        /// the rest. Page lookups run only when browser is the Chrome wrapper.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            string cvA = "";
            string cvB = "";
            string cvC = "";
            string cvD = "";
            string cvE = "";
            string cvF = "";
            string awp = "";
            string wth = "";
            string efd = "";

            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome driver = browser as AutomateChrome;
                    SwitchFrames(mainFrameName);
                    IWebElement table = driver._driver.FindElement(By.Id("coverageTable"));
                    foreach (IWebElement row in table.FindElements(By.TagName("tr")))
                    {
                        var cells = row.FindElements(By.TagName("td"));
                        // Rows with fewer than two cells, such as headers, are skipped; the first
                        // cell is the label and the second the amount, reduced to digits by CF.
                        if (cells.Count < 2) continue;
                        var cellText = cells[0].Text;
                        var priceText = cells[1].Text;
                        if (!string.IsNullOrEmpty(cellText) && !string.IsNullOrEmpty(priceText))
                        {
                            // Labels are matched by substring in this order and the first match
                            // wins, so a row labelled Premises Liability lands in coverage E just
                            // like Personal Liability.
                            if (cellText.Contains("Dwelling")) cvA = CF.GetNumbersOnly(priceText);
                            else if (cellText.Contains("Other Structure")) cvB = CF.GetNumbersOnly(priceText);
                            else if (cellText.Contains("Personal Property")) cvC = CF.GetNumbersOnly(priceText);
                            else if (cellText.Contains("Loss of Use")) cvD = CF.GetNumbersOnly(priceText);
                            else if (cellText.Contains("Personal Liability") || cellText.Contains("Premises Liability")) cvE = CF.GetNumbersOnly(priceText);
                            else if (cellText.Contains("Medical Payments")) cvF = CF.GetNumbersOnly(priceText);
                        }
                    }
                }
            }
            catch
            {
            }

            try
            {
                // TX dwelling fire and HO6 quotes report the deductible that was sent, digits
                // only, for both all-other-perils and wind; other forms read it from the page.
                if ((ho.State == "TX" && DP) || HO6)
                {
                    awp = CF.GetNumbersOnly(allOtherPerils);
                    wth = CF.GetNumbersOnly(allOtherPerils);
                }
                else
                {
                    if (browser is AutomateChrome)
                    {
                        AutomateChrome driver = browser as AutomateChrome;
                        // The AOP label cell is found by exact text, trying All Other Perils and
                        // then Other Perils. In its parent's second tr, the second cell is read as
                        // all-other-perils and the first as wind/hail; a missing row or cell
                        // throws into the catch and both stay empty.
                        var bpx = driver._driver.FindElements(By.XPath("//td[text()='All Other Perils']"));
                        if (bpx.Count == 0) bpx = driver._driver.FindElements(By.XPath("//td[text()='Other Perils']"));
                        if (bpx.Count > 0)
                        {
                            var noCellSpan = bpx[0].FindElements(By.XPath("./.."));
                            if (noCellSpan.Count > 0)
                            {
                                var tr1 = noCellSpan[0].FindElements(By.TagName("tr"))[1];
                                awp = CF.GetNumbersOnly(tr1.FindElements(By.TagName("td"))[1].Text);
                                wth = CF.GetNumbersOnly(tr1.FindElements(By.TagName("td"))[0].Text);
                            }
                        }
                    }
                }

                if (browser is AutomateChrome)
                {
                    AutomateChrome driver = browser as AutomateChrome;
                    // The effective date is the 10 characters following "Effective: ", which is 11
                    // characters long, matching an MM/dd/yyyy date; if no such cell exists,
                    // FindElement throws and efd stays empty.
                    efd = driver._driver.FindElement(By.XPath("//td[contains(text(), 'Effective:')]")).Text;
                    efd = efd.Substring(efd.IndexOf("Effective: ") + 11, 10);
                }
            }
            catch
            {
            }
            // Excluded wind is reported as the word Excluded whatever the site shows, and HO6
            // quotes report a zero dwelling limit.
            if (ho.WindHailDeductible == "Excluded")
            {
                wth = "Excluded";
            }
            if (HO6)
                cvA = "0";
            PQ.CoverageA = cvA;
            PQ.CoverageB = cvB;
            PQ.CoverageC = cvC;
            PQ.CoverageD = cvD;
            PQ.CoverageE = cvE;
            PQ.CoverageF = cvF;
            PQ.AllOtherPerils = awp;
            PQ.WindHailDeductible = wth;
            PQ.EffectiveDate = efd;
            PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
            PQ.HaveWindMit = ho.HaveWindMitForm;
            // As the last step both deductibles are passed through DeductibleFormatter, after the
            // raw digits have been assigned.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
        }

        /// <summary>
        /// Fills the login once while LoginVisited is false, then waits while the username box is
        /// present. If the password box is empty and the invalid-credentials message shows,
        /// hands-free mode records Invalid Logins, creates a zero quote and closes; interactive
        /// mode prompts once for new credentials through LoginCheck, reloads them and refills only
        /// when the username or password changed. Returns an empty string in every case.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            // A locked account ends the run with a zero quote and closes the browser.
            if (browser.DivByTextExists("Account is locked for multiple login attempts"))
            {
                CreateZeroQuote("The account is locked and could not log in. Please reset and update your password before quoting.");
                browser.Close();
            }
            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName, false);
            bool loginMessageShown = false;
            while (browser.TextBoxByIdExists("username") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // The empty password box together with the message is taken as a rejected login;
                // loginMessageShown limits the interactive prompt to one time per call of this
                // method.
                if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("password")) && browser.DivByTextExists("Invalid username or password."))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, false);
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        if (!loginMessageShown)
                        {
                            loginMessageShown = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            // The old credentials object is kept so the refreshed CLI from
                            // GetQuotingLogins can be compared field by field before deciding
                            // whether to refill.
                            var oldCLI = CLI;
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                            GetQuotingLogins();
                            bool loginChanged = false;
                            if ((oldCLI.Username != CLI.Username) || (oldCLI.Password != CLI.Password)) loginChanged = true;
                            if (loginChanged)
                                FillLogin();
                        }
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Sets the username and password through the jQuery-based setter, then clicks the Login
        /// button; a NoPage answer from either field stops before the click, and the click's own
        /// result is not acted on.
        /// </summary>
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName, false);
            if (browser.ControlByIdSetByValueUsingJQuery("username", CLI.Username, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
            if (browser.ControlByIdSetByValueUsingJQuery("password", CLI.Password, new string[] { "Highlight", "NoRegEx", "Password" }) == "NoPage") return;
            CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
            if (browser.ButtonByTextClick("Login", new string[] { "Highlight", "NoRegEx", "Password" }) == "NoPage")
            {
            }
        }

        /// <summary>
        /// On the first visit opens Quote Search from the title frame and clicks NewQuote in the
        /// main frame. Every visit then waits while the Policy Information span or the NewQuote div
        /// is still found, returning once neither is present or quoting is skipped or cancelled.
        /// </summary>
        private string DashboardPage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName, false);
            if (!DashboardPageVisited)
            {
                DashboardPageVisited = true;
                SwitchFrames(titleFrameName);
                infoBox.Update(browser.SafehWnd(), "Clicked Quote", LogFileName, false);
                if (browser.LinkByTitleClick("Quote Search", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "";
                SwitchFrames(mainFrameName);
                infoBox.Update(browser.SafehWnd(), "Clicked Create New Quote", LogFileName, false);
                if (browser.DivByIdClick("NewQuote", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "";
            }
            infoBox.Update(browser.SafehWnd(), "Home Page Completed.", LogFileName, false);
            while ((browser.SpanByTextExists("Policy Information") || browser.DivByIdExists("NewQuote")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// On the first visit sets the effective date, policy type, state and zip, and checks for a
        /// closed zip. Afterwards it clicks Start Quote (hands-free) or prompts, then waits while
        /// the effectiveDate box remains, re-checking the zip each tick until a closure is found.
        /// Returns Closed Unexpectedly when a helper reports NoPage, otherwise an empty string.
        /// </summary>
        private string ProductPage()
        {
            infoBox.Update(browser.SafehWnd(), "Product Selection Page", LogFileName, false);
            if (!ProductPageVisited)
            {
                ProductPageVisited = true;
                SwitchFrames(tabFrameName);

                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
                if (browser.TextBoxByIdSetValue("effectiveDate", policyEffectiveDate, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "Closed Unexpectedly";
                // The policy type is a div whose text equals formType, such as Homeowner, Renter,
                // Condo or Dwelling Fire; when no such div exists, the else branch below handles
                // it as a missing product link.
                if (browser.DivByTextExists(formType, new string[] { "NoRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Policy Type", LogFileName, false);
                    if (browser.DivByTextClick(formType, new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    if (browser.SelectListByIdExists("stateID"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                        // The state list takes the full state name from CF.GetStateFromAbrev; if
                        // it still shows --- Select --- afterwards, a zero quote is created and
                        // the session logged out and closed.
                        if (browser.SelectListByIdSetBySelection("stateID", CF.GetStateFromAbrev(ho.State), new string[] { "NoRegEx", "FireJQChg" }) == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                        if (browser.SelectListByIdGetSelection("stateID") == "--- Select ---")
                        {
                            CreateZeroQuote($"State not available to quote for {formType}.");
                            SwitchFrames(titleFrameName);
                            browser.ButtonByIdClick("LogoutButton");
                            CF.WaitUsingTicks(1);
                            browser.Close();
                        }
                    }

                    // Waits for the ratingVersionID radios to appear before touching the zip box,
                    // bounded by CF.ElapsedTime reaching 10 and by the browser leaving the site.
                    var dtx = DateTime.Now;
                    while (browser.GETURL().Contains("hoaic") && !browser.RadioButtonByNameExists("ratingVersionID") && CF.ElapsedTime(dtx) < 10)
                    {
                        CF.WaitUsingTicks(1);
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Zip Code:", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("zip", ho.Zip, new string[] { "NoRegEx", "Highlight", "Change", "FireJQChg" }) == "NoPage") return "Closed Unexpectedly";
                    string actualZip = browser.TextBoxByIdGetValue("zip");
                    var zipStart = DateTime.Now;
                    // If the zip box reads back empty or shorter than five characters, it is
                    // cleared, retyped and given a change event through the nested frames'
                    // document path, repeating until it holds five or more characters,
                    // CF.ElapsedTime reaches 20, the URL leaves the site, or quoting is skipped or
                    // cancelled.
                    while (browser.GETURL().Contains("hoaic") && (string.IsNullOrEmpty(actualZip) || actualZip.Length < 5) && CF.ElapsedTime(zipStart) < 20 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Setting Zip Code again", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("zip", "", new string[] { "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                        if (browser.TextBoxByIdSetValue("zip", ho.Zip, new string[] { "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                        browser.UseJSLocationElementByIdDispatchChange("window.frames[0].document.frames[1].document.frames[0].document", "zip");
                        CF.WaitUsingTicks(1);
                        actualZip = browser.TextBoxByIdGetValue("zip");
                    }

                    // The result decides below whether Start Quote is clicked.
                    closed = CheckForClosedZip();
                }
                else
                {
                    // Hands-free runs record a zero quote and close; interactive runs record one,
                    // prompt, and wait while the effective-date box remains so the user can pick a
                    // product or close the site.
                    if (handsFree)
                    {
                        CreateZeroQuote($"Policy Type Link not able to be found. Verify Logins have access to quote {formType}.");
                        SwitchFrames(titleFrameName);
                        browser.ButtonByIdClick("LogoutButton");
                        CF.WaitUsingTicks(1);
                        browser.Close();
                        return "";
                    }
                    else
                    {
                        CreateZeroQuote($"Policy Type Link not able to be found. Verify Logins have access to quote {formType} and continue if possible.");
                        infoBox.Update(browser.SafehWnd(), $"Policy Type Link not able to be found. Verify Logins have access to {formType} and continue if possible or close site to continue with next quote.", LogFileName, true);
                        SwitchFrames(tabFrameName);
                        while (browser.TextBoxByIdExists("effectiveDate") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                        return "";
                    }
                }
            }
            SwitchFrames(tabFrameName);
            // A closed zip skips Start Quote; in interactive mode the user is asked to verify
            // entries and click it.
            if (!closed)
            {
                if (handsFree)
                {
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Clicked Start Quote", LogFileName, false);
                    if (browser.ButtonByNameClick("rSubmit", new string[] { "NoRegEx", "Highlight", "RealClick", "Change" }) == "NoPage") return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Product Selection Page Completed. Verify Entries and Click Start Quote", LogFileName, true);
                }
            }

            // Waits for the page to change, re-checking the zip each tick so a closure message
            // that appears after Start Quote is still caught.
            while (browser.TextBoxByIdExists("effectiveDate") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (!closed)
                    closed = CheckForClosedZip();
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Reads the zip message from the isValidZipMsg span, or from the errors div when that is
        /// empty, and returns true when it mentions a closed zip or an invalid zip. Then valid is
        /// cleared and a zero quote created with the site's text; hands-free runs also set result
        /// to Zip Closed or Bad Zip, log out and close. Any other text returns false.
        /// </summary>
        private bool CheckForClosedZip()
        {
            SwitchFrames(tabFrameName);
            var zipClosedTxt = browser.SpanByNameGetText("isValidZipMsg");
            if (string.IsNullOrEmpty(zipClosedTxt)) zipClosedTxt = browser.DivByIdGetText("errors");
            if (!string.IsNullOrEmpty(zipClosedTxt) && (zipClosedTxt.Contains("Zip Code Closed") || zipClosedTxt.Contains("does not appear to be a valid")))
            {
                infoBox.Update(browser.SafehWnd(), zipClosedTxt, LogFileName, false);
                valid = false;
                if (handsFree)
                {
                    if (zipClosedTxt.Contains("Zip Code Closed")) result = "Zip Closed";
                    else if (zipClosedTxt.Contains("does not appear to be a valid")) result = "Bad Zip";
                    CreateZeroQuote(zipClosedTxt);
                    SwitchFrames(titleFrameName);
                    browser.ButtonByIdClick("LogoutButton");
                    browser.Close();
                    return true;
                }
                else
                {
                    CreateZeroQuote(zipClosedTxt);
                    infoBox.Update(browser.SafehWnd(), "Close Homeowners of America site to continue with next Quote", LogFileName, true);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Fills the General page once, per its visited flag, then on every visit checks for site
        /// errors and either clicks Rate (hands-free) or prompts, and finally waits while the
        /// first-name box exists, checking errors each tick. Many fields are set only when their
        /// element exists, so absent controls are skipped. A NoPage answer returns NoPage or Closed
        /// Unexpectedly; the normal end returns an empty string.
        /// </summary>
        private string GeneralPage()
        {
            infoBox.Update(browser.SafehWnd(), "General Page", LogFileName, false);
            if (!GeneralPageVisited)
            {
                GeneralPageVisited = true;
                SwitchFrames(tabFrameName);

                // The entity radios are named 006 and 007: 006 is clicked for an Individual client
                // and 007 otherwise, and only when 006 exists.
                if (browser.RadioButtonByNameExists("006"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Entity Type", LogFileName, false);
                    if (client.EntityType == "Individual")
                    {
                        if (browser.RadioButtonByNameClick("006", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    else
                    {
                        if (browser.RadioButtonByNameClick("007", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }
                }
                // The first name is typed through the AngularJS setter and retyped after each
                // CF.WaitUsingTicks(2) call while the box still reads First.
                do
                {
                    CF.WaitUsingTicks(2);
                    infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                    if (browser.TextBoxByIdSetByValueWithAngularJS("insured_fname1", client.NameFirst, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                } while (browser.TextBoxByIdGetValue("insured_fname1") == "First");
                if (!string.IsNullOrEmpty(client.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName, false);
                    // Only the first character of the middle name is sent.
                    if (browser.TextBoxByIdSetByValueWithAngularJS("insured_middle1", client.NameMiddle.Substring(0, 1), new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                if (browser.TextBoxByIdSetByValueWithAngularJS("insured_lname1", client.NameLast, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting House Number", LogFileName, false);
                // From the address fields on, a NoPage answer returns NoPage rather than Closed
                // Unexpectedly.
                if (browser.TextBoxByIdSetByValueWithAngularJS("dwelling_houseNum", streetNumber, new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                // Pre- and post-directions are selected only when the parsed address has them;
                // street type is selected whatever it holds.
                if (!string.IsNullOrWhiteSpace(streetDirection))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address Direction", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("dwelling_streetPreDirection", streetDirection, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Address Street Name", LogFileName, false);
                if (browser.TextBoxByIdSetByValueWithAngularJS("dwelling_streetName", streetName, new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Street Type", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("dwelling_streetType", streetType, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                if (!string.IsNullOrWhiteSpace(streetPostDirection))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Street Direction", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("dwelling_streetPostDirection", streetPostDirection, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Apt/Unit #", LogFileName, false);
                if (browser.TextBoxByIdSetByValueWithAngularJS("dwelling_unitNum", unitNum, new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                CF.WaitUsingTicks(1);
                // The city is chosen only when the list already contains the upper-cased city
                // exactly; otherwise the site's own selection stays.
                if (browser.SelectListByIdGetAllSelectionsReturnList("dwelling_city", new string[] { "NoRegEx" }).Contains(propertyCity))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("dwelling_city", propertyCity, new string[] { "NoRegEx", "FireJQChg" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("dwelling_county", new string[] { "NoRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName, false);
                    // The county uses a partial match against the upper-cased county name.
                    if (browser.SelectListByIdSetBySelectionPartialMatch("dwelling_county", ho.County.ToUpper(), new string[] { "NoRegEx", "FireJQChg" }) == "NoPage") return "Closed Unexpectedly";
                }
                // Validation is clicked without waiting, then AcceptValidatedAddress handles
                // overrides, unmatched addresses and the Accept button; its return value is not
                // used here.
                if (browser.ButtonByTextExists("Click to Validate Address"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Validate Address", LogFileName, false);
                    if (browser.ButtonByTextClick("Click to Validate Address", new string[] { "NoRegEx", "Highlight", "NoWait" }) == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(2);
                    AcceptValidatedAddress();
                }
                // Distance to coast is filled only after the list becomes enabled, bounded by
                // CF.ElapsedTime reaching 20, and only if it still shows -- SELECT --, so a value
                // the site set from the address is kept.
                if (browser.SelectListByIdExists("dwelling_distanceToCoast"))
                {
                    DateTime dt = DateTime.Now;
                    while (browser.SelectListByIdIsDisabled("dwelling_distanceToCoast") && CF.ElapsedTime(dt) < 20) CF.WaitUsingTicks(1);
                    if (browser.SelectListByIdGetSelection("dwelling_distanceToCoast") == "-- SELECT --")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Distance To Coast", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("dwelling_distanceToCoast", distanceToCoast, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                    }
                }
                // Clicks the first button whose text is exactly Override, if any, and stops after
                // one.
                if (browser is AutomateChrome)
                {
                    AutomateChrome driver = browser as AutomateChrome;
                    var IWebBtns = driver._driver.FindElements(By.TagName("button"));
                    for (int i = 0; i < IWebBtns.Count; i++)
                    {
                        if (IWebBtns[i].Text == "Override")
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Override", LogFileName, false);
                            driver.HighlightElement(IWebBtns[i]);
                            IWebBtns[i].Click();
                            break;
                        }
                    }
                }
                // The water-body distance list is given the same band text as distance to coast.
                if (browser.SelectListByIdExists("dwelling_waterBodyDistance"))
                {
                    if (browser.SelectListByIdGetSelection("dwelling_waterBodyDistance") == "-- SELECT --")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Distance to body of Water", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("dwelling_waterBodyDistance", distanceToCoast, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                    }
                }

                if (browser.TextBoxExtendedByIdExists("dwelling_yearBuilt"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("dwelling_yearBuilt", ho.YearBuilt, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                }
                if (browser.SelectListByIdExists("structureType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Type", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("structureType", structureType, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                }
                if (browser.SelectListByIdExists("dwelling_storyCount"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("dwelling_storyCount", stories, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                }
                if (browser.SelectListByIdExists("SEASONAL"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Seasonal Dwelling", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("SEASONAL", seasonalDwelling, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                }
                if (browser.SelectListByIdExists("constructionType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("constructionType", constructionType, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                }
                if (browser.SelectListByIdExists("waterHeaterLocation"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Heater Location", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("waterHeaterLocation", waterHeaterLocation, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                }
                if (browser.SelectListByIdExists("waterHeaterLocation2"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting 2nd Water Heater Location", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("waterHeaterLocation2", waterHeaterLocation2, new string[] { "NoRegex", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                }
                if (browser.SelectListByIdExists("UNIT_COUNT"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Units", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("UNIT_COUNT", units, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                }
                if (browser.TextBoxExtendedByIdExists("dwelling_squareFeet"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dwelling Square Feet", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("dwelling_squareFeet", ho.SquareFeet, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                }
                if (browser.SelectListByIdExists("roofType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("roofType", roofMaterial, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                }
                if (browser.TextBoxByNameExists("roofYearBuilt") && !string.IsNullOrWhiteSpace(ho.UpdateRoofYear))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year of Roof", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("roofYearBuilt", ho.UpdateRoofYear, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                }
                // After the dwelling details, a Quick Valuation button inside MaintWrapper is
                // clicked when present, followed by a pause before the limits are entered.
                CF.WaitUsingTicks(5);
                if (browser.DivByIdExists("MaintWrapper"))
                {
                    AutomateChrome driver = browser as AutomateChrome;
                    if (driver != null)
                    {
                        IWebElement mainWrapper = driver._driver.FindElement(By.Id("MaintWrapper"));
                        if (mainWrapper.FindElements(By.TagName("button")).Count > 0)
                        {
                            var btns = mainWrapper.FindElements(By.TagName("button"));
                            for (int i = 0; i < btns.Count; i++)
                            {
                                if (btns[i].Text.ToString() == "Quick Valuation")
                                {
                                    infoBox.Update(browser.SafehWnd(), "Clicked Quick Valuation", LogFileName, false);
                                    driver.HighlightElement(btns[i]);
                                    btns[i].Click();
                                    CF.WaitUsingTicks(5);
                                    break;
                                }
                            }
                        }
                    }
                }
                // Dwelling, other-structures and personal-property limits are typed as amounts
                // when the control is a text box; when it is a select list, the percent texts from
                // GetCoverageBPct and GetCoverageCPct are chosen instead.
                if (browser.TextBoxExtendedByIdExists("DWELLING"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dwelling Limit", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("DWELLING", coverageA, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                }
                if (browser.TextBoxExtendedByIdExists("OTHER_STRUCTURE"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Other Structures", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("OTHER_STRUCTURE", coverageB, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                }
                else if (browser.SelectListByIdExists("OTHER_STRUCTURE"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Other Structures", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("OTHER_STRUCTURE", coverageBPercent, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                }
                if (browser.TextBoxExtendedByIdExists("PERSONAL_PROP"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("PERSONAL_PROP", coverageC, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                }
                else if (browser.SelectListByIdExists("PERSONAL_PROP"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("PERSONAL_PROP", coverageCPercent, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                }
                // INC_OTHER_STR also takes the coverage B percent text.
                if (browser.SelectListByIdExists("INC_OTHER_STR"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Increase Other Structures", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("INC_OTHER_STR", coverageBPercent, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                }
                if (browser.SelectListByIdExists("PERSONAL_LIAB"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Liability", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("PERSONAL_LIAB", coverageE, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                }
                if (browser.SelectListByIdExists("MED_PAY"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("MED_PAY", coverageF, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                }
                // A disabled wind deductible list left at -- SELECT -- adds the marker X-Wind to
                // addDesc instead of being set; an enabled one gets windHailDeductible.
                if (browser.SelectListByIdExists("WIND_DEDUCT"))
                {
                    if (browser.SelectListByIdIsDisabled("WIND_DEDUCT"))
                    {
                        if (browser.SelectListByIdGetSelection("WIND_DEDUCT") == "-- SELECT --")
                        {
                            addDesc += "X-Wind";
                        }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Wind/Hail", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("WIND_DEDUCT", windHailDeductible, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                    }
                }
                if (browser.SelectListByIdExists("AOP_DEDUCT"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting All Other Peril", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("AOP_DEDUCT", allOtherPerils, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                }
                // The extended-coverage deductible reuses the all-other-perils text.
                if (browser.SelectListByIdExists("EXT_COV_DEDUCT"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting EC Deductible", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("EXT_COV_DEDUCT", allOtherPerils, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                }
                // Named storm is first set to the wind deductible; if the list still shows a
                // SELECT entry, the first option without SELECT is chosen, and when there is none
                // First throws and 2% is tried.
                if (browser.SelectListByIdExists("HURRICANE"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Named Storm", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("HURRICANE", windHailDeductible, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                    if (browser.SelectListByIdGetSelection("HURRICANE").ToUpper().Contains("SELECT"))
                    {
                        try
                        {
                            List<string> strx = browser.SelectListByIdGetAllSelectionsReturnList("HURRICANE");
                            string tmp = strx.First(x => !x.Contains("SELECT"));
                            infoBox.Update(browser.SafehWnd(), "Setting Named Storm again", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("HURRICANE", tmp, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                        }
                        catch
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Named Storm again", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("HURRICANE", "2%", new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                        }
                    }
                }
                if (browser.CheckBoxByIdExists("FAIR_RENTAL"))
                {
                    // Fair rental value is checked unless coverage D reduces to the digits 0.
                    if (CF.GetNumbersOnly(ho.CoverageD) != "0")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Fair Rental Value", LogFileName, false);
                        if (browser.CheckBoxByIdCheck("FAIR_RENTAL", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";//Closed due NoPage
                    }
                }
                // Seepage is checked whenever water damage is not excluded.
                if (!ho.WaterDamageExclusion)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Constant or Repeated Seepage", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("SEEPAGE", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";//Closed due NoPage
                }
                // Loss assessment is checked unless the amount reduces to the digits 0.
                if (CF.GetNumbersOnly(ho.LossAssessment) != "0")
                {
                    if (browser.CheckBoxByIdExists("LOSS_ASSESSMENT"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName, false);
                        if (browser.CheckBoxByIdCheck("LOSS_ASSESSMENT", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";//Closed due NoPage
                    }
                }
                if (ho.DogLiability)
                {
                    if (browser.CheckBoxByIdExists("ANIMAL_LIAB"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Full Animal Liability", LogFileName, false);
                        if (browser.CheckBoxByIdCheck("ANIMAL_LIAB", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";//Closed due NoPage
                    }
                }
                if (ho.EquipmentBreakdown)
                {
                    // Equipment breakdown is found by an ng-model containing EQUIP_BREAKDOWN
                    // rather than by id, using the helpers below.
                    if (CheckBoxByNgModelExists("EQUIP_BREAKDOWN"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Full Animal Liability", LogFileName, false);
                        CheckBoxByNgModelCheck("EQUIP_BREAKDOWN");
                    }
                }
                if (ho.IdentityTheft)
                {
                    if (browser.CheckBoxByIdExists("ID_THEFT"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Identity Theft Coverage", LogFileName, false);
                        if (browser.CheckBoxByIdCheck("ID_THEFT", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";//Closed due NoPage
                    }
                }
                if (ho.IncreaseReplacementCostOnDwelling && browser.CheckBoxByIdExists("INC_REPL_DWELL"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Increased Replacement Cost on Dwelling", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("INC_REPL_DWELL", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";//Closed due NoPage
                }
                // Homes 36 or more years old by ageOfHomeNum get the increased water damage box.
                if (ageOfHomeNum >= 36)
                {
                    if (browser.CheckBoxByIdExists("INC_WATER_DAM"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Increased Water Damage Coverage homes 36 years or older", LogFileName, false);
                        if (browser.CheckBoxByIdCheck("INC_WATER_DAM", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";//Closed due NoPage
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost on Personal Property", LogFileName, false);
                // Personal property replacement cost is matched to the lead in both directions:
                // checked when wanted, unchecked when not. When no control has the id, the
                // checkbox is found by its ng-model and clicked only if its checked attribute
                // disagrees with the wanted state; errors there are swallowed.
                if (ho.OptionalPersonalPropertyReplacementCost)
                {
                    if (browser.CheckBoxByIdExists("PP_REPLACEMENT"))
                    {
                        if (browser.CheckBoxByIdCheck("PP_REPLACEMENT", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";//Closed due NoPage
                    }
                    else
                    {
                        try
                        {
                            if (browser is AutomateChrome)
                            {
                                AutomateChrome driver = (AutomateChrome)browser;
                                var chkbox = driver._driver.FindElements(By.XPath("//input[@ng-model=\"policy.coverages.PP_REPLACEMENT.limit1\"][@type='checkbox']"));
                                if (chkbox.Count > 0 && chkbox[0].GetAttribute("checked") != "true")
                                {
                                    chkbox[0].Click();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
                else
                {
                    if (browser.CheckBoxByIdExists("PP_REPLACEMENT"))
                    {
                        if (browser.CheckBoxByIdUnCheck("PP_REPLACEMENT", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";//Closed due NoPage
                    }
                    else
                    {
                        try
                        {
                            if (browser is AutomateChrome)
                            {
                                AutomateChrome driver = (AutomateChrome)browser;
                                var chkbox = driver._driver.FindElements(By.XPath("//input[@ng-model=\"policy.coverages.PP_REPLACEMENT.limit1\"][@type='checkbox']"));
                                if (chkbox.Count > 0 && chkbox[0].GetAttribute("checked") == "true")
                                {
                                    chkbox[0].Click();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
                // Service line is only turned on here, through its ng-model checkbox when it is
                // not already checked.
                if (ho.ServiceLine)
                {
                    try
                    {
                        if (browser is AutomateChrome)
                        {
                            AutomateChrome driver = (AutomateChrome)browser;
                            var chkbox = driver._driver.FindElements(By.XPath("//input[@ng-model=\"policy.coverages.SERVICE_LINE.limit1\"][@type='checkbox']"));
                            if (chkbox.Count > 0 && chkbox[0].GetAttribute("checked") != "true")
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Service Line Coverage", LogFileName, false);
                                chkbox[0].Click();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                // If the exclusion box is disabled and unchecked, the quote goes ahead with wind
                // coverage and a note says so; otherwise the box is checked.
                if ((windExclusion) && browser.CheckBoxByIdExists("WIND_EXCLUSION"))
                {
                    if (browser.CheckBoxByNameIsDisabled("WIND_EXCLUSION") && !browser.CheckBoxByNameChecked("WIND_EXCLUSION"))
                    {
                        addDesc += " Wind / Hail Exclusion not available, quoted with Wind Coverage.";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Windstorm or Hail Exclusion", LogFileName, false);
                        if (browser.CheckBoxByIdCheck("WIND_EXCLUSION", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";//Closed due NoPage
                    }
                }
                // BACKUP_SEWER may be a select list taking the limit text or a checkbox checked
                // when backup is wanted; each branch tests for its own control type.
                if (browser.SelectListByIdExists("BACKUP_SEWER"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Backup", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("BACKUP_SEWER", waterBackup, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                }
                if (ho.WaterBackup)
                {
                    if (browser.CheckBoxByIdExists("BACKUP_SEWER"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Limited Backup of Sewer & Drains", LogFileName, false);
                        if (browser.CheckBoxByIdCheck("BACKUP_SEWER", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";//Closed due NoPage
                    }
                }
                // Rental to others is checked for Rental usage when the box exists.
                if (ho.UsageType == "Rental" && browser.CheckBoxByIdExists("OWNERS_RENTAL"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unit Owners Rental to Others", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("OWNERS_RENTAL", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";//Closed due NoPage
                }
                if (browser.SelectListByIdExists("basementType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Basement Status", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("basementType", basement, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                }
                // Coverage extension depends on the carrier default read in GetDefaults being
                // exactly Yes.
                if ((addCoverageExtension == "Yes") && browser.CheckBoxByIdExists("COV_EXTENSION"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage Extension", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("COV_EXTENSION", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";//Closed due NoPage
                }
                if (browser.SelectListByIdExists("LIMIT_FUNGI"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Limited Fungi", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("LIMIT_FUNGI", fungusMold, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";
                }
                // Accredited builder is checked only for homes 5 or fewer years old.
                if ((ho.AccreditedBuilder && ageOfHomeNum <= 5) && browser.CheckBoxByIdExists("ACC_BUILDER"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Accredited Builder", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("ACC_BUILDER", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";//Closed due NoPage
                }
                if (ho.BuildingCodeDiscount == "Yes" && browser.CheckBoxByIdExists("BUILDING_CODE"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Code Compliance", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("BUILDING_CODE", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";//Closed due NoPage
                }
                if (ho.RoofShape == "Hip" && browser.CheckBoxByIdExists("ROOF_GEOMETRY"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hip Roof Shape", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("ROOF_GEOMETRY", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";//Closed due NoPage
                }
                if (newHomePurchase && browser.CheckBoxByIdExists("NEW_PURCHASE"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting New Purchase", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("NEW_PURCHASE", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";//Closed due NoPage
                }
                // The roof discount box is clicked without waiting, the dialog titled Message from
                // webpage is closed when CF reports it, and then the installation month and year
                // from the translator are typed.
                if (ageOfRoofDiscount && browser.CheckBoxByIdExists("AGE_OF_ROOF"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Age of Roof Discount", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("AGE_OF_ROOF", new string[] { "NoRegEx", "Highlight", "NoWait" }) == "NoPage") return "NoPage";//Closed due NoPage
                    CF.WaitUsingTicks(1);
                    if (CF.DialogBoxExist("Message from webpage"))
                        DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Date of Installation", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("roofInstallationMonth", roofUpdateMonth, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                    if (browser.TextBoxByIdSetValue("roofInstallationYear", ho.UpdateRoofYear, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                }
                if (openingProtection && browser.CheckBoxByIdExists("OPENING_PROTECT"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("OPENING_PROTECT", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";//Closed due NoPage
                }
                if (centralAlarmDiscount && browser.CheckBoxByIdExists("ALARM_DISCOUNT"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("ALARM_DISCOUNT", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";//Closed due NoPage
                }
                if (!string.IsNullOrWhiteSpace(priorLiabilityLimits) && browser.SelectListByIdExists("priorLiability"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Liability", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("priorLiability", priorLiabilityLimits, new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                }
                // The purchase-date input is located by its ng-model, and its id attribute is then
                // passed to the id-based setter.
                if (!string.IsNullOrWhiteSpace(ho.PurchaseDate))
                {
                    try
                    {
                        if (browser is AutomateChrome)
                        {
                            AutomateChrome driver = (AutomateChrome)browser;
                            var purchaseDate = driver._driver.FindElements(By.XPath("//input[@ng-model=\"policy.dwelling.purchaseDate\"]"));
                            if (purchaseDate.Count > 0)
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName, false);
                                if (browser.TextBoxByIdSetValue(purchaseDate[0].GetAttribute("id"), ho.PurchaseDate, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                if (browser.SelectListByIdExists("MORTGAGE_COUNT"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mortgagees", LogFileName, false);
                    // The mortgage count is 1 when the lead says Yes and 0 otherwise.
                    string m = ho.Mortgage == "Yes" ? "1" : "0";
                    if (browser.SelectListByIdSetBySelection("MORTGAGE_COUNT", m, new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                }
                if (browser.SelectListByIdExists("SECURE_FEATURES"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Security Features", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("SECURE_FEATURES", securityFeatures, new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                }
            }
            // Runs on every visit: after a settling pause, CheckForError handles the two 2%
            // deductible messages itself and reports other visible errors, having already logged
            // out and closed in hands-free mode when it returns true.
            CF.WaitUsingTicks(3);
            browser.WaitForComplete(5);
            CF.WaitUsingTicks(1);
            bool error = CheckForError();
            if (handsFree)
            {
                if (error)
                    return "";
                // Rate is clicked only when the NewFormNavLink element exists and is enabled; a
                // browser other than the Chrome wrapper counts as disabled.
                bool rateEnabled = false;
                if (browser is AutomateChrome)
                {
                    AutomateChrome driver = browser as AutomateChrome;
                    var btns = driver._driver.FindElements(By.Name("NewFormNavLink"));
                    if (btns.Count > 0) { rateEnabled = btns[0].Enabled; }
                    else { rateEnabled = false; }
                }
                if (rateEnabled)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Rate", LogFileName, false);
                    if (browser.ButtonByNameClick("NewFormNavLink", new string[] { "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                else
                {
                    // When Rate stays disabled and addressOverrideButtonClicked is set, the street
                    // name is retyped and the address revalidated once; if Rate is still disabled,
                    // or without that retry, the session is logged out and a zero quote carrying
                    // pqMessages is created.
                    if (addressOverrideButtonClicked)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Address Street Name", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("dwelling_streetName", "", new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                        if (browser.TextBoxByIdSetByValueWithAngularJS("dwelling_streetName", streetName, new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Clicking Validate Address", LogFileName, false);
                        if (browser.ButtonByTextClick("Click to Validate Address", new string[] { "NoRegEx", "Highlight", "NoWait" }) == "NoPage") return "NoPage";
                        CF.WaitUsingTicks(2);

                        AcceptValidatedAddress();
                        if (browser is AutomateChrome)
                        {
                            AutomateChrome driver = browser as AutomateChrome;
                            var btns = driver._driver.FindElements(By.Name("NewFormNavLink"));
                            if (btns.Count > 0) { rateEnabled = btns[0].Enabled; }
                            else { rateEnabled = false; }
                        }
                        if (rateEnabled)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Rate", LogFileName, false);
                            if (browser.ButtonByNameClick("NewFormNavLink", new string[] { "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                        }
                        else
                        {
                            SwitchFrames(titleFrameName);
                            infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName, false);
                            if (browser.ButtonByIdClick("LogoutButton", new string[] { "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                            CreateZeroQuote("Rate button disabled. Unable to get a premium.", "", pqMessages);
                            browser.Close();
                        }
                    }
                    else
                    {
                        SwitchFrames(titleFrameName);
                        infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName, false);
                        if (browser.ButtonByIdClick("LogoutButton", new string[] { "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                        CreateZeroQuote("Rate button disabled. Unable to get a premium.", "", pqMessages);
                        browser.Close();
                    }
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "General Page Completed. Verify Entries and Click Rate", LogFileName, true);
            }
            // Waits for the General page to go away, running CheckForError each tick so errors
            // shown after Rate are still handled.
            SwitchFrames(tabFrameName);
            while (browser.TextBoxByIdExists("insured_fname1") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Returns true when browser is the Chrome wrapper and its XPath lookup for an input whose
        /// ng-model contains the text completes without throwing; a thrown lookup or another
        /// browser type gives false.
        /// </summary>
        private bool CheckBoxByNgModelExists(string ngModel)
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome driver = browser as AutomateChrome;
                    var chkbox = driver.FindElementByXPath($"//input[contains(@ng-model, \"{ngModel}\")]");
                    return true;
                }
            }
            catch (Exception ex)
            {
            }
            return false;
        }

        /// <summary>
        /// Finds the first input whose ng-model contains the text and, when its checked attribute
        /// is not true, highlights and clicks it, then focuses and blurs it through script.
        /// Exceptions are swallowed, so a missing box leaves the form unchanged.
        /// </summary>
        private void CheckBoxByNgModelCheck(string ngModel)
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome driver = browser as AutomateChrome;
                    var chkbox = driver.FindElementByXPath($"//input[contains(@ng-model, \"{ngModel}\")]");
                    if (chkbox != null)
                    {
                        string IsChecked = chkbox.GetAttribute("checked");
                        if (IsChecked != "true")
                        {
                            driver.HighlightElement(chkbox);
                            driver.ClickElement(chkbox);
                            driver.js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", chkbox);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Mirror of the check helper: clicks only when the checked attribute reads true, with the
        /// same script focus and blur afterwards.
        /// </summary>
        private void CheckBoxByNgModelUnCheck(string ngModel)
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome driver = browser as AutomateChrome;
                    var chkbox = driver.FindElementByXPath($"//input[contains(@ng-model, \"{ngModel}\")]");
                    if (chkbox != null)
                    {
                        string IsChecked = chkbox.GetAttribute("checked");
                        if (IsChecked == "true")
                        {
                            driver.HighlightElement(chkbox);
                            driver.ClickElement(chkbox);
                            driver.js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", chkbox);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Selects full payment, reads the premium and quote ID, saves the quote for a new premium,
        /// then waits while the browser stays on the site. The Full Payment span's parent is
        /// clicked: for TX DP-3 the last match on the page, otherwise the only match or, when
        /// several exist, the second.
        /// </summary>
        private string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName, false);
            try
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Full Payment", LogFileName, false);
                SwitchFrames(mainFrameName);

                if (ho.State == "TX" && ho.FormType.Contains("DP-3"))
                {
                    if (browser is AutomateChrome)
                    {
                        AutomateChrome driver = browser as AutomateChrome;
                        var bpx = driver._driver.FindElements(By.XPath("//span[contains(text(),\"Full Payment\")]"));
                        var bpx1 = bpx[bpx.Count - 1];
                        bpx1.FindElement(By.XPath("./..")).Click();
                    }
                }
                else
                {
                    if (browser is AutomateChrome)
                    {
                        AutomateChrome driver = browser as AutomateChrome;
                        var bpx = driver._driver.FindElements(By.XPath("//span[contains(text(),\"Full Payment\")]"));
                        if (bpx.Count == 1)
                        {
                            bpx[0].FindElement(By.XPath("./..")).Click();
                        }
                        else if (bpx.Count > 0)
                        {
                            bpx[1].FindElement(By.XPath("./..")).Click();
                        }
                    }
                }
                CF.WaitUsingTicks(1);
            }
            catch
            {
            }
            infoBox.Update(browser.SafehWnd(), "Getting Premium", LogFileName, false);

            // The premium comes from the first premiumTotal element, falling back to the span
            // helper, reduced to digits and decimal point by CF. The quote ID is the text starting
            // two characters past the first colon in quoteBottom, so "Quote: Q12" yields "Q12".
            var premCost = "";
            string policyID = "";
            if (browser is AutomateChrome)
            {
                AutomateChrome driver = browser as AutomateChrome;
                try
                {
                    var premium = driver._driver.FindElements(By.ClassName("premiumTotal"));
                    if (premium.Count > 0)
                    {
                        premCost = CF.GetNumbersAndDecimalOnly(premium[0].Text);
                    }
                    else
                    {
                        premCost = CF.GetNumbersAndDecimalOnly(browser.SpanByClassGetText("premiumTotal"));
                    }
                    IWebElement bpx = driver._driver.FindElement(By.ClassName("quoteBottom"));
                    policyID = bpx.Text.Substring(bpx.Text.IndexOf(":") + 2);
                }
                catch
                {
                }
            }
            // A premium is saved only when it is not "0" and differs from wo, which is set to it
            // here, so a repeat of the same premium is not saved twice; GetCurrentCoverages runs
            // before PQ is filled and CreateQuote is called.
            if ((premCost != "0") && (premCost != wo))
            {
                wo = premCost;
                GetCurrentCoverages();
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName, false);
                PQ.PolicyId = policyID;
                PQ.PremiumText = wo;
                // Hands-free runs save, click Logout without waiting, close the Message from
                // webpage dialog when CF reports it, and close the browser; interactive runs
                // prompt before and after CreateQuote.
                if (handsFree)
                {
                    CreateQuote();
                    SwitchFrames(titleFrameName);
                    browser.ButtonByIdClick("LogoutButton", new string[] { "HighLight", "NoRegEx", "NoWait" });
                    if (CF.DialogBoxExist("Message from webpage")) DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
                    CF.WaitUsingTicks(1);
                    if (browser.Exists)
                        browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), $"Logout and Close {CarrierName} site to continue with next quote", LogFileName, true);
                }
            }
            // Polls the premium total while on the site; a nonzero premium different from wo ends
            // this loop, after which the next loop waits for the browser to leave the site or for
            // quoting to be skipped or cancelled.
            while (browser.GETURL().Contains("hoaic") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                try
                {
                    CF.WaitUsingTicks(1);
                    string tempPremium = "";
                    SwitchFrames(mainFrameName);
                    AutomateChrome driver = browser as AutomateChrome;
                    if (driver != null)
                    {
                        var bpx1 = driver._driver.FindElements(By.ClassName("premiumTotal"));
                        if (bpx1.Count > 0) tempPremium = CF.GetNumbersAndDecimalOnly(bpx1[0].Text);
                        if (tempPremium != wo && tempPremium != "0")
                        {
                            break;
                        }
                    }
                }
                catch { }
            }
            while (browser.GETURL().Contains("hoaic") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Scans errorBlock elements in the tab frame. The two minimum-2% deductible messages are
        /// answered by setting the matching list to 2% and clicking Rate, returning false. Any
        /// other visible error, not hidden by ng-hide and not one of two ignored texts, creates a
        /// zero quote, logs out and closes in hands-free mode or prompts otherwise, and makes the
        /// method return true. An exception leaves the result as found so far.
        /// </summary>
        private bool CheckForError()
        {
            bool bError1 = false;
            List<Tuple<bool, string, string>> errors = new List<Tuple<bool, string, string>>();
            SwitchFrames(tabFrameName);
            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome driver = browser as AutomateChrome;
                    var bpx = driver._driver.FindElements(By.ClassName("errorBlock"));
                    // Each entry keeps displayed state, text and class attribute; blocks with
                    // blank text are dropped at this stage.
                    foreach (var item in bpx.Where(e => !string.IsNullOrWhiteSpace(e.Text)))
                    {
                        errors.Add(Tuple.Create(item.Displayed, item.Text, item.GetAttribute("class")));
                    }
                }

                bool showError = false;
                foreach (var item in errors)
                {
                    try
                    {
                        // The EC deductible fix happens only when that list exists; without it the
                        // message falls through to the general check below.
                        if (item.Item1 && item.Item2.Contains("Deductible must be greater than or equal to 2%."))
                        {
                            if (browser.SelectListByIdExists("EXT_COV_DEDUCT"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting EC Deductible", LogFileName, false);
                                if (browser.SelectListByIdSetBySelection("EXT_COV_DEDUCT", "2%", new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return false;
                                infoBox.Update(browser.SafehWnd(), "Clicked Rate", LogFileName, false);
                                if (browser.ButtonByNameClick("NewFormNavLink", new string[] { "NoRegEx" }) == "NoPage") return false;
                                return false;
                            }
                        }
                        if (item.Item1 && item.Item2.Contains("Wind/hail deductible must be greater than or equal to 2%."))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Wind Hail Deductible", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("WIND_DEDUCT", "2%", new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage") return false;
                            infoBox.Update(browser.SafehWnd(), "Clicked Rate", LogFileName, false);
                            if (browser.ButtonByNameClick("NewFormNavLink", new string[] { "NoRegEx" }) == "NoPage") return false;
                            return false;
                        }
                        // The coverage A minimum and estimated replacement cost messages are not
                        // treated as errors here.
                        if (item.Item1 && (string.IsNullOrEmpty(item.Item3) || !item.Item3.Contains("ng-hide")) &&
                          item.Item2.Trim() != "The Coverage A limit cannot be less than $100,000." && item.Item2.Trim() != "You must get an estimated replacement cost value before proceeding.")
                        {
                            CreateZeroQuote(item.Item2, "", pqMessages);
                            showError = true;
                            bError1 = true;
                            if (handsFree)
                            {
                                SwitchFrames(titleFrameName);
                                browser.ButtonByIdClick("LogoutButton", new string[] { "HighLight", "NoRegEx", "NoWait" });
                                if (CF.DialogBoxExist("Message from webpage")) DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
                                if (browser.Exists)
                                {
                                    browser.Close();
                                }
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "An error has occured with the site, fix the errors or close site to continue.", LogFileName, true);
                            }
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                SwitchFrames(tabFrameName);
                errors.Clear();
                // While an error is showing, the blocks are polled each tick and appended to the
                // list, and the loop continues as long as some entry in the list passes the same
                // test.
                while (showError)
                {
                    CF.WaitUsingTicks(1);
                    if (browser is AutomateChrome)
                    {
                        AutomateChrome driver = browser as AutomateChrome;
                        var bpx = driver._driver.FindElements(By.ClassName("errorBlock"));
                        foreach (var item in bpx)
                        {
                            errors.Add(Tuple.Create(item.Displayed, item.Text, item.GetAttribute("class")));
                        }
                    }
                    showError = false;
                    foreach (var item in errors)
                    {
                        if (item.Item1 && (string.IsNullOrEmpty(item.Item3) || !item.Item3.Contains("ng-hide")) &&
                          item.Item2.Trim() != "The Coverage A limit cannot be less than $100,000." && item.Item2.Trim() != "You must get an estimated replacement cost value before proceeding.")
                            showError = true;
                    }
                }
            }
            catch
            {
            }
            return bError1;
        }

        /// <summary>
        /// Handles the address-validation dialog in three checks, then accepts. First, an
        /// unoccupied or unmatched-street message clicks the first displayed Override span, and a
        /// could-not-be-matched block at position Index creates a zero quote. Second, a
        /// does-not-receive-mail message is overridden when an Override span is displayed, and
        /// otherwise creates a zero quote. Third, a message about mail through third-party carriers
        /// clicks the Override span at index 2. Exceptions in each check are swallowed and the next
        /// check still runs.
        /// </summary>
        private string AcceptValidatedAddress(int Index = 0)
        {
            try
            {
                bool bNoMail = false;
                SwitchFrames(tabFrameName);
                if (browser.ElementByTextExists("[\"Address has been unoccupied for 90 days or more.\"]") || browser.ElementByTextExists("Could not match the input street to a unique street name. Either no matches or too many matches found", new string[] { "UseRegEx" }))
                {
                    if (browser is AutomateChrome)
                    {
                        AutomateChrome driver = browser as AutomateChrome;
                        var bpx = driver.FindElementsByXPath($"//span[text()=\"Override\"]");
                        var bpx1 = bpx.First(x => x.Displayed);
                        bpx1.Click();
                    }
                }
                if (browser is AutomateChrome)
                {
                    AutomateChrome driver = browser as AutomateChrome;
                    try
                    {
                        // The two parent lookups confirm the message has two ancestor levels; a
                        // missing one throws and is treated as no match.
                        var bpx = driver._driver.FindElements(By.XPath($"//div[text()=\"Your address could not be matched\"]"));
                        if (bpx.Count > Index)
                        {
                            var noCellSpan = bpx[Index].FindElement(By.XPath("./.."));
                            noCellSpan = noCellSpan.FindElement(By.XPath("./.."));
                            bNoMail = true;
                        }
                        else
                        {
                            bNoMail = false;
                        }
                    }
                    catch
                    {
                        bNoMail = false;
                    }
                }
                // valid is cleared in both modes; hands-free also sets result, logs out and
                // closes, while interactive mode prompts and waits while the current tab link in
                // the main frame reads Location.
                if (bNoMail)
                {
                    valid = false;
                    if (handsFree)
                    {
                        result = "Address not matched.";
                        CreateZeroQuote("Your address could not be matched");
                        SwitchFrames(titleFrameName);
                        browser.ButtonByIdClick("LogoutButton");
                        browser.Close();
                        return "";
                    }
                    else
                    {
                        CreateZeroQuote("Your address could not be matched");
                        infoBox.Update(browser.SafehWnd(), "Close Homeowners of America site to continue with next Quote", LogFileName, true);
                        SwitchFrames(mainFrameName);
                        AutomateChrome driver = browser as AutomateChrome;
                        if (driver != null)
                        {
                            var btns = driver._driver.FindElements(By.ClassName("TabLinkCurrent"));
                            while (btns.Count > 0 && btns[0].Text == "Location" && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                            {
                                btns = driver._driver.FindElements(By.ClassName("TabLinkCurrent"));
                                CF.WaitUsingTicks(1);
                            }
                            return "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                bool bNoMail = false;
                if (browser is AutomateChrome)
                {
                    AutomateChrome driver = browser as AutomateChrome;
                    try
                    {
                        // Matches any element containing the text; when an Override span is
                        // displayed it is clicked and quoting continues instead of ending.
                        var bpx = driver._driver.FindElements(By.XPath($"//*[contains(text(),\"Address does not receive mail at this time\")]"));
                        if (bpx.Count > Index)
                        {
                            var spans = driver.FindElementsByText("span", "Override");
                            if (spans.Count > 0 && spans.Any(x => x.Displayed))
                            {
                                infoBox.Update(browser.SafehWnd(), "Address Not Validated - Clicked Override", LogFileName, false);
                                var foundSpan = spans.First(x => x.Displayed);
                                driver.ClickElement(foundSpan);
                            }
                            else
                            {
                                var noCellSpan = bpx[Index].FindElement(By.XPath("./.."));
                                noCellSpan = noCellSpan.FindElement(By.XPath("./.."));
                                bNoMail = true;
                            }
                        }
                        else
                        {
                            bNoMail = false;
                        }
                    }
                    catch
                    {
                        bNoMail = false;
                    }
                }
                if (bNoMail)
                {
                    if (handsFree)
                    {
                        valid = false;
                        result = "Address does not receive mail at this time. Could not validate.";
                        CreateZeroQuote("Address does not receive mail at this time. Could not validate.");
                        SwitchFrames(titleFrameName);
                        browser.ButtonByIdClick("LogoutButton");
                        browser.Close();
                        return "";
                    }
                    else
                    {
                        CreateZeroQuote("Address does not receive mail at this time. Could not validate.");
                        infoBox.Update(browser.SafehWnd(), "Address does not receive mail at this time. Could not validate. Close Homeowners of America site to continue with next Quote", LogFileName, true);
                        // The interactive wait re-tests for the could-not-be-matched block and
                        // ends when that block is gone or quoting is skipped or cancelled.
                        while (bNoMail && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                        {
                            CF.WaitUsingTicks(1);

                            if (browser is AutomateChrome)
                            {
                                AutomateChrome driver = browser as AutomateChrome;
                                try
                                {
                                    var bpx = driver._driver.FindElements(By.XPath($"//div[text()=\"Your address could not be matched\"]"));
                                    if (bpx.Count > Index)
                                    {
                                        var noCellSpan = bpx[Index].FindElement(By.XPath("./.."));
                                        noCellSpan = noCellSpan.FindElement(By.XPath("./.."));
                                        bNoMail = true;
                                    }
                                    else
                                    {
                                        bNoMail = false;
                                    }
                                }
                                catch
                                {
                                    bNoMail = false;
                                }
                            }
                        }
                        return "";
                    }
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                bool bNoMail = false;
                if (browser is AutomateChrome)
                {
                    AutomateChrome driver = browser as AutomateChrome;
                    try
                    {
                        // Here the override is the span at index 2 among spans with text Override,
                        // clicked through the index helper.
                        var bpx = driver._driver.FindElements(By.XPath($"//*[contains(text(),\"This US address is not serviced by the USPS but does exist and may receive mail through third party carriers like UPS\")]"));
                        if (bpx.Count > Index)
                        {
                            var noCellSpan = bpx[Index].FindElement(By.XPath("./.."));
                            noCellSpan = noCellSpan.FindElement(By.XPath("./.."));
                            bNoMail = true;
                        }
                        else
                        {
                            bNoMail = false;
                        }
                    }
                    catch
                    {
                        bNoMail = false;
                    }
                }
                if (bNoMail)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Override", LogFileName, false);
                    if (browser.SpanByTextAndIndexClick("Override", 2, new string[] { "Highlight", "NoRegEx" }) == "noPage") return "Closed Unexpectedly";
                }
            }
            catch (Exception e)
            {
            }
            SwitchFrames(tabFrameName);
            // Hands-free runs click the first of the Accept, OK or Cancel buttons that exists, at
            // position Index, or else an Accept span; interactive runs prompt and wait while a
            // validateAddress div exists, stopping early once the parent of the div at Index is
            // hidden.
            if (handsFree)
            {
                if (browser.ButtonByTextExists("Accept"))
                {
                    infoBox.Update(browser.SafehWnd(), "Address Validated - Clicked Accept", LogFileName, false);
                    if (browser.ButtonByTextAndByIndexClick("Accept", Index, new string[] { "Highlight", "NoRegEx" }) == "noPage") return "Closed Unexpectedly";
                }
                else if (browser.ButtonByTextExists("OK"))
                {
                    infoBox.Update(browser.SafehWnd(), "Address Validated - Clicked OK", LogFileName, false);
                    if (browser.ButtonByTextAndByIndexClick("OK", Index, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                else if (browser.ButtonByTextExists("Cancel"))
                {
                    infoBox.Update(browser.SafehWnd(), "Address Validated - Clicked Cancel", LogFileName, false);
                    if (browser.ButtonByTextAndByIndexClick("Cancel", Index, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                else if (browser.SpanByTextExists("Accept"))
                {
                    infoBox.Update(browser.SafehWnd(), "Address Validated - Clicked Accept", LogFileName, false);
                    if (browser.SpanByTextClick("Accept", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
            }
            else
            {
                while (browser.DivByClassExists("validateAddress", new string[] { "UseRegEx" }) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                {
                    infoBox.Update(browser.SafehWnd(), "Choose Validated Address or Override", LogFileName, true);
                    CF.WaitUsingTicks(1);
                    AutomateChrome driver = browser as AutomateChrome;
                    if (driver != null)
                    {
                        var bpx = driver._driver.FindElements(By.XPath($"//div[contains(@class, \"validateAddress\")]"));
                        if (bpx.Count > Index)
                        {
                            var parentElements = bpx[Index].FindElements(By.XPath("./.."));
                            if (parentElements.Count > 0 && !parentElements[0].Displayed)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Returns the text of the first TabLinkCurrent element in the main frame, or an empty
        /// string when the frame cannot be attached, the browser is not the Chrome wrapper, or a
        /// lookup throws. It attaches main directly without entering the master frame first, unlike
        /// SwitchFrames.
        /// </summary>
        private string GetCurrentLinkText()
        {
            try
            {
                browser.AttachToPageByURL("hoaic", AttachToPageTimeoutLength, true);
                var frameUSed = browser.FrameAttachByName(mainFrameName);
                if (frameUSed)
                {
                    if (browser is AutomateChrome)
                    {
                        AutomateChrome driver = browser as AutomateChrome;
                        var bpx = driver._driver.FindElements(By.ClassName("TabLinkCurrent"));
                        if (bpx.Count > 0) return bpx[0].Text;
                    }
                }
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Maps the lead's water backup amount up to a site option: blank and $2,000 become 5,000,
        /// $30,000 becomes 50,000, and unknown text falls back to 5,000. Results carry commas but
        /// no dollar sign.
        /// </summary>
        private string GetWaterBackupAmount(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "$2,000":
                case "$5,000":
                    return "5,000";
                case "$10,000":
                    return "10,000";
                case "$15,000":
                    return "15,000";
                case "$20,000":
                    return "20,000";
                case "$25,000":
                    return "25,000";
                case "$30,000":
                case "$50,000":
                    return "50,000";
                default:
                    return "5,000";
            }
        }

        /// <summary>
        /// Only $10,000, $25,000 and $50,000 select the 10,000 fungus option; $0 and anything else
        /// select None.
        /// </summary>
        private string GetFungusMold(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                    return "None";
                case "$10,000":
                case "$25,000":
                case "$50,000":
                    return "10,000";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Coverage D is 20% of coverage A, computed as a double and printed without formatting:
        /// 250000 gives "50000" and 123456 gives "24691.2". int.Parse needs coverage A as plain
        /// digits; a dollar sign or comma throws.
        /// </summary>
        private string SetCoverageD(string covA)
        {
            string covD;

            covD = (int.Parse(covA) * 0.20).ToString();
            return covD;
        }

        /// <summary>
        /// Keeps coverage C when it is at least 60% of coverage A, otherwise returns 60% of A and
        /// adds a message. With A 200000 and C 100000 the ratio is 50%, so "120000" is returned.
        /// The ratio uses CF digits for both values, while the minimum parses coverage A directly.
        /// </summary>
        private string SetCoverageC(string covC, string covA)
        {
            double prcntCovC_CovA;
            string minCovC;
            prcntCovC_CovA = System.Convert.ToDouble(CF.GetNumbersOnly(covC)) / System.Convert.ToDouble(CF.GetNumbersOnly(covA)) * 100;
            minCovC = (int.Parse(covA) * 0.60).ToString();
            if (prcntCovC_CovA >= 60)
            {
                return covC;
            }
            else
            {
                pqMessages += "Coverage C updated to site's minimum of 60% of Cov. A." + Environment.NewLine;
                return minCovC;
            }
        }

        /// <summary>
        /// Minimum coverage B is 2% of A in SC and 10% elsewhere, computed in integer arithmetic so
        /// fractions are dropped. In TX, A 250000 with B 20000 is 8%, under 10, so "25000" is
        /// returned with a message; B 30000, at 12%, is returned unchanged.
        /// </summary>
        private string SetCoverageB(string covB, string covA)
        {
            int minPercent = ho.State == "SC" ? 2 : 10;
            double prcntCovB_CovA;
            string minCovB;
            prcntCovB_CovA = System.Convert.ToDouble(CF.GetNumbersOnly(covB)) / System.Convert.ToDouble(CF.GetNumbersOnly(covA)) * 100;
            minCovB = (int.Parse(covA) * minPercent / 100).ToString();
            if (prcntCovB_CovA >= minPercent)
            {
                return covB;
            }
            else
            {
                pqMessages += "Coverage B updated to site's minimum of " + minPercent.ToString() + "% of Cov. A.\n";
                return minCovB;
            }
        }

        /// <summary>
        /// Converts the lead's unit count to UNIT_COUNT text. TX forms other than HO-3 give 1 Unit,
        /// 2 Units and, from 3 up, 3 Units for dwelling fire or 3 &gt; Units otherwise; elsewhere
        /// counts of 4 or more give 4 Units. Zero, negative or unrecognised counts fall back to 1
        /// Unit.
        /// </summary>
        private string GetNumberOfUnits(string Submitted)
        {
            int numUnits = CF.ConvertStringToInteger(Submitted);
            if (ho.State == "TX" && !HO3)
            {
                if (numUnits >= 3)
                {
                    if (DP)
                        return "3 Units";
                    else
                        return "3 > Units";
                }
                switch (numUnits)
                {
                    case 1:
                        return "1 Unit";
                    case 2:
                        return "2 Units";
                    default:
                        return "1 Unit";
                }
            }
            else
            {
                if (numUnits >= 4)
                {
                    return "4 Units";
                }
                switch (numUnits)
                {
                    case 1:
                        return "1 Unit";
                    case 2:
                        return "2 Units";
                    case 3:
                        return "3 Units";
                }
                return "1 Unit";
            }
        }

        /// <summary>
        /// Builds the SECURE_FEATURES text from which alarm values contain Central. Both together
        /// give the combined option, except for HO-4 forms, which get the fire option. With
        /// neither, a gated community counts only when both alarms are blank or both None and the
        /// form is not HO-4; every other case gives None.
        /// </summary>
        private string GetSecurityFeatures(string burglarAlarm, string fireAlarm)
        {
            if (!burglarAlarm.Contains("Central") && fireAlarm.Contains("Central"))
                return "Central Alarm - Fire";
            else if (burglarAlarm.Contains("Central") && !fireAlarm.Contains("Central"))
                return "Central Alarm - Burglary";
            else if (burglarAlarm.Contains("Central") && fireAlarm.Contains("Central"))
            {
                if (!ho.FormType.Contains("HO-4"))
                    return "Central Alarm - Burlary & Fire";
                else
                    return "Central Alarm - Fire";
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(ho.GatedCommunity) && ho.GatedCommunity != "No")
                {
                    if ((string.IsNullOrWhiteSpace(burglarAlarm) && string.IsNullOrWhiteSpace(fireAlarm)) || (burglarAlarm == "None" && fireAlarm == "None"))
                        if (!ho.FormType.Contains("HO-4"))
                            return "Gated Community";
                        else
                            return "None";
                    else
                        return "None";
                }
                else
                    return "None";
            }
        }

        /// <summary>
        /// Aligns all-other-perils with the wind choice: wind 1 keeps AOP 1 or 1000, wind 2 keeps 1
        /// or 2, wind 5 keeps 1 or 5, and other AOP values become 1; wind 3 forces AOP 1, and wind
        /// 500 or 1000 force AOP to the same amount, so wind "500" with AOP "1000" ends as "500".
        /// Other wind values leave AOP untouched.
        /// </summary>
        private void CompareAOPToWindHail()
        {
            if (windHailDeductible == "1")
            {
                if (allOtherPerils != "1")
                {
                    if (allOtherPerils != "1000")
                    {
                        allOtherPerils = "1";
                    }
                }
            }
            else if (windHailDeductible == "2")
            {
                if (allOtherPerils != "1")
                {
                    if (allOtherPerils != "2")
                    {
                        allOtherPerils = "1";
                    }
                }
            }
            else if (windHailDeductible == "3")
            {
                allOtherPerils = "1";
            }
            else if (windHailDeductible == "5")
            {
                if (allOtherPerils != "1")
                {
                    if (allOtherPerils != "5")
                    {
                        allOtherPerils = "1";
                    }
                }
            }
            else if (windHailDeductible == "500")
            {
                allOtherPerils = "500";
            }
            else if (windHailDeductible == "1000")
            {
                allOtherPerils = "1000";
            }
        }

        /// <summary>
        /// Maps a billing choice to monthly or annual billing text; anything other than Insured
        /// Full Pay gives Monthly Billed.
        /// </summary>
        private string GetBillTo(string Submitted)
        {
            switch (Submitted)
            {
                case "Mortgage Billed":
                case "Insured Pay Plan":
                    return "Monthly Billed";
                case "Insured Full Pay":
                    return "Annual Billed";
                default:
                    return "Monthly Billed";
            }
        }

        /// <summary>
        /// Turns the lead's form-type text into the policy-type text the Product page shows and
        /// sets the matching form flag. DP-1 and DP-3 both become Dwelling Fire; in SC, DP-3 is
        /// also recorded on PQ as DP1 with a note. Unrecognised text gives Homeowner without
        /// setting any flag.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    HO3 = true;
                    return "Homeowner";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    HO4 = true;
                    return "Renter";
                case "HO-6: Condo Owners Policy":
                    HO6 = true;
                    return "Condo";
                case "DP-1: Dwelling Fire (Basic)":
                    DP = true;
                    return "Dwelling Fire";
                case "DP-3 Dwelling Fire/Renters":
                    if (ho.State == "SC")
                    {
                        PQ.FormType = FormType.DP1;
                        addDesc += " Quoted as a DP1.";
                    }
                    DP = true;
                    return "Dwelling Fire";
                default:
                    return "Homeowner";
            }
        }

        /// <summary>
        /// Buckets miles to coast into the site's bands with inclusive upper bounds: 12 gives "10
        /// mi to 15 mi" and exactly 5 gives "4 mi to 5 mi". At 1 mile or less the value is
        /// converted to feet, so 0.3 mi is 1584 ft, giving "1501 to 2000 ft". A conversion error,
        /// or a value no comparison accepts, gives the farthest band.
        /// </summary>
        private string GetMilesToCoast(string Submitted)
        {
            try
            {
                var miles = CF.ConvertStringToDouble(Submitted);
                if (miles > 30) return "30 mi and greater";
                else if (miles <= 30 && miles > 25) return "25 mi to 30 mi";
                else if (miles <= 25 && miles > 20) return "20 mi to 25 mi";
                else if (miles <= 20 && miles > 15) return "15 mi to 20 mi";
                else if (miles <= 15 && miles > 10) return "10 mi to 15 mi";
                else if (miles <= 10 && miles > 5) return "5 mi to 10 mi";
                else if (miles <= 5 && miles > 4) return "4 mi to 5 mi";
                else if (miles <= 4 && miles > 3) return "3 mi to 4 mi";
                else if (miles <= 3 && miles > 2) return "2 mi to 3 mi";
                else if (miles <= 2 && miles > 1) return "1 mi to 2 mi";
                else if (miles <= 1)
                {
                    var ft = CF.ConvertStringToDouble(Submitted) * 5280;
                    if (ft > 2500) return "2501 ft to 1 mi";
                    else if (ft <= 2500 && ft > 2000) return "2001 to 2500 ft";
                    else if (ft <= 2000 && ft > 1500) return "1501 to 2000 ft";
                    else if (ft <= 1500 && ft > 1000) return "1001 to 1500 ft";
                    else if (ft <= 1000 && ft > 500) return "501 to 1000 ft";
                    else return "0 to 500 ft";
                }
                return "30 mi and greater";
            }
            catch
            {
                return "30 mi and greater";
            }
        }

        /// <summary>
        /// Maps prior liability limits to Basic, Medium or High; first-time buyers, no prior limit,
        /// blank and unknown text give an empty string, which makes GeneralPage skip the
        /// priorLiability list.
        /// </summary>
        private string GetPriorLiability(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "";
                case "$100,000":
                    return "Basic";
                case "$200,000":
                case "$300,000":
                    return "Medium";
                case "$400,000":
                case "$500,000":
                    return "High";
                case "First Time Home Buyer":
                case "No Prior Liability Limit":
                    return "";
            }
            return "";
        }

        /// <summary>
        /// Age is the current calendar year minus the converted year, so a home built 40 years
        /// before the current year returns 40; months are not considered.
        /// </summary>
        private int GetAgeOfHomeNum(string YearBuilt)
        {
            int eYearBuilt = CF.ConvertStringToInteger(YearBuilt);
            return DateTime.Now.Year - eYearBuilt;
        }

        /// <summary>
        /// SC HO-4 quotes use that form's structure vocabulary, such as Single-Family Dwelling,
        /// Tri-plex, Quad and Condominium; other quotes collapse to Single Family, Townhome or
        /// Duplex, with Triplex kept only for SC. The result also feeds UNIT_COUNT for SC dwelling
        /// fire and TX HO-3.
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            if (ho.State == "SC" && ho.FormType.Contains("HO-4"))
            {
                switch (Submitted)
                {
                    case "Single Family":
                        return "Single-Family Dwelling";
                    case "Townhouse (End Unit)":
                    case "Townhouse (Center Unit)":
                    case "Rowhouse(End Unit)":
                    case "Rowhouse(Center Unit)":
                        return "Townhome";
                    case "Duplex":
                        return "Duplex";
                    case "Triplex":
                        return "Tri-plex";
                    case "Quadplex":
                        return "Quad";
                    case "Condo":
                        return "Condominium";
                    case "Apartment":
                        return "Apartment";
                    default:
                        return "Single-Family Dwelling";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Single Family":
                        return "Single Family";
                    case "Townhouse (End Unit)":
                    case "Townhouse (Center Unit)":
                    case "Rowhouse(End Unit)":
                    case "Rowhouse(Center Unit)":
                        return "Townhome";
                    case "Duplex":
                        return "Duplex";
                    case "Triplex":
                        if (ho.State == "SC")
                            return "Triplex";
                        else
                            return "Single Family";
                    case "Quadplex":
                    case "Condo":
                    case "Apartment":
                        return "Single Family";
                }
                return "Single Family";
            }
        }

        /// <summary>
        /// Passes through the story counts the site lists and lower-cases the level in Bi-Level and
        /// Tri-Level; any other value gives 1.
        /// </summary>
        private string GetStories(string Submitted)
        {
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
                    return "3";
                case "Bi-Level":
                    return "Bi-level";
                case "Tri-Level":
                    return "Tri-level";
                default:
                    return "1";
            }
        }

        /// <summary>
        /// Collapses wall construction to Brick/Veneer, Frame or Stucco. Stucco is kept only for SC
        /// dwelling fire and for TX forms that are neither HO-4 nor dwelling fire; otherwise stucco
        /// walls count as Frame. Mixed values recurse on the lead's frame construction field for
        /// 50/50 and 67/33, or its masonry construction field for 75/25.
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                case "Solid Brick":
                case "Solid Stone":
                case "Superior":
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    return "Brick/Veneer";
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                case "Hardiplank Siding":
                case "Logs":
                case "Asbestos":
                    return "Frame";
                case "Concrete Block - Stucco":
                case "Frame - Stucco":
                    if ((ho.State == "SC" && DP) || (ho.State == "TX" && !HO4 && !DP))
                        return "Stucco";
                    else
                        return "Frame";
                case "Frame":
                    return "Frame";
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    return GetConstruction(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%":
                    return GetConstruction(ho.MasonryConstruction);
                default:
                    return "Frame";
            }
        }

        /// <summary>
        /// Maps roof materials to the roofType options; tiles collapse to Concrete/Clay Tile, while
        /// asphalt, poured concrete, rubber and unknown materials give Other.
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Wood Shingle":
                    return "Wood";
                case "Composite Shingle":
                    return "Composition Shingle";
                case "Architectural Shingles":
                    return "Architectural Shingle";
                case "Barrel Tile":
                case "Flat Tile":
                case "Tile":
                case "Tile-Concrete":
                    return "Concrete/Clay Tile";
                case "Metal":
                    return "Metal";
                case "Tar and Gravel":
                    return "Tar/Gravel";
                case "Asphalt Shingle":
                case "Superior Construction w/Poured Concrete":
                case "Poured Concrete":
                case "Rubber":
                case "Other":
                    return "Other";
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// Snaps the coverage B percent to the OTHER_STRUCTURE and INC_OTHER_STR options. In SC, 5%
        /// and below give 2%; TX and other states keep 5% and give 2% for 0 to 2%. Unknown text
        /// gives 10%.
        /// </summary>
        private string GetCoverageBPct(string Submitted)
        {
            switch (ho.State)
            {
                case "SC":
                    switch (Submitted)
                    {
                        case "0% - Excluded":
                        case "1%":
                        case "2%":
                        case "5%":
                            return "2%";
                        case "10%":
                            return "10%";
                        case "15%":
                            return "15%";
                        case "20%":
                            return "20%";
                        default:
                            return "10%";
                    }
                case "TX":
                default:
                    switch (Submitted)
                    {
                        case "0% - Excluded":
                        case "1%":
                        case "2%":
                            return "2%";
                        case "5%":
                            return "5%";
                        case "10%":
                            return "10%";
                        case "15%":
                            return "15%";
                        case "20%":
                            return "20%";
                        default:
                            return "10%";
                    }
            }
        }

        /// <summary>
        /// Snaps the coverage C percent to the personal property options: 20% rounds up to 25%, 25%
        /// to 75% pass through, excluded gives an empty string and unknown text gives 50%.
        /// </summary>
        private string GetCoverageCPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                    return "";
                case "20%":
                case "25%":
                    return "25%";
                case "30%":
                    return "30%";
                case "35%":
                    return "35%";
                case "40%":
                    return "40%";
                case "45%":
                    return "45%";
                case "50%":
                    return "50%";
                case "55%":
                    return "55%";
                case "60%":
                    return "60%";
                case "65%":
                    return "65%";
                case "70%":
                    return "70%";
                case "75%":
                    return "75%";
                default:
                    return "50%";
            }
        }

        /// <summary>
        /// Maps liability to PERSONAL_LIAB text. $0 and unknown give the 25,000 option, written
        /// without (Inc) for SC HO-4; $200,000 rounds up to 300,000; $400,000 and above give
        /// 500,000, capped at 300,000 for HO-4 and HO-6.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                    if (HO4 && ho.State == "SC")
                        return "25,000";
                    else
                        return "25,000 (Inc)";
                case "$100,000":
                    return "100,000";
                case "$200,000":
                case "$300,000":
                    return "300,000";
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    if (HO4 || HO6)
                        return "300,000";
                    else
                        return "500,000";
                default:
                    if (HO4 && ho.State == "SC")
                        return "25,000";
                    else
                        return "25,000 (Inc)";
            }
        }

        /// <summary>
        /// Maps medical payments to MED_PAY text by state and form. Most paths round $2,000 up to
        /// 2,500 and $3,000 to $10,000 to 5,000, with unknown text giving 1,000, while SC HO-4
        /// keeps 2,000, 3,000 and 4,000. $0 gives 1,000 for dwelling fire and for SC forms other
        /// than HO-3, the included 500 for SC HO-3 and for HO-4 or HO-6 elsewhere, and plain 500
        /// otherwise.
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            switch (ho.State)
            {
                case "SC":
                    if (ho.FormType.Contains("DP"))
                    {
                        switch (Submitted)
                        {
                            case "$0":
                            case "$1,000":
                                return "1,000";
                            case "$2,000":
                                return "2,500";
                            case "$3,000":
                            case "$4,000":
                            case "$5,000":
                            case "$10,000":
                                return "5,000";
                            default:
                                return "1,000";
                        }
                    }
                    else if (ho.FormType.Contains("HO-3"))
                    {
                        switch (Submitted)
                        {
                            case "$0":
                                return "500 (Inc)";
                            case "$1,000":
                                return "1,000";
                            case "$2,000":
                                return "2,500";
                            case "$3,000":
                            case "$4,000":
                            case "$5,000":
                            case "$10,000":
                                return "5,000";
                            default:
                                return "1,000";
                        }
                    }
                    else if (ho.FormType.Contains("HO-4"))
                    {
                        switch (Submitted)
                        {
                            case "$0":
                            case "$1,000":
                                return "1,000";
                            case "$2,000":
                                return "2,000";
                            case "$3,000":
                                return "3,000";
                            case "$4,000":
                                return "4,000";
                            case "$5,000":
                            case "$10,000":
                                return "5,000";
                            default:
                                return "1,000";
                        }
                    }
                    else
                    {
                        switch (Submitted)
                        {
                            case "$0":
                            case "$1,000":
                                return "1,000";
                            case "$2,000":
                                return "2,500";
                            case "$3,000":
                            case "$4,000":
                            case "$5,000":
                            case "$10,000":
                                return "5,000";
                            default:
                                return "1,000";
                        }
                    }
                case "TX":
                default:
                    if (ho.FormType.Contains("DP"))
                    {
                        switch (Submitted)
                        {
                            case "$0":
                            case "$1,000":
                                return "1,000";
                            case "$2,000":
                                return "2,500";
                            case "$3,000":
                            case "$4,000":
                            case "$5,000":
                            case "$10,000":
                                return "5,000";
                            default:
                                return "1,000";
                        }
                    }
                    else
                    {
                        switch (Submitted)
                        {
                            case "$0":
                                if (HO4 || HO6)
                                    return "500 (Inc)";
                                else
                                    return "500";
                            case "$1,000":
                                return "1,000";
                            case "$2,000":
                                return "2,500";
                            case "$3,000":
                            case "$4,000":
                            case "$5,000":
                            case "$10,000":
                                return "5,000";
                            default:
                                return "1,000";
                        }
                    }
            }
        }

        /// <summary>
        /// Picks the wind/hail option. Blank and Excluded give 1%, and percentages pass through
        /// except 10%, which becomes 5%. Dollar amounts below 1% of coverage A become 1%, so $1,000
        /// on 200000 (0.5%) gives 1%; otherwise $500 and $1,000 keep their amount, $2,000 and
        /// $2,500 give 2500 and $5,000 gives 5000 in SC, while elsewhere those three give 1000.
        /// </summary>
        private string GetWindHailDeductible(string Submitted, string covA)
        {
            double percentOfBldg = System.Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / System.Convert.ToDouble(CF.GetNumbersOnly(covA)) * 100;
            switch (Submitted)
            {
                case "":
                case "Excluded":
                    return "1%";
                case "$500":
                    if (percentOfBldg < 1)
                        return "1%";
                    else
                        return "500";
                case "$1,000":
                    if (percentOfBldg < 1)
                        return "1%";
                    else
                        return "1000";
                case "$2,000":
                case "$2,500":
                    if (percentOfBldg < 1)
                        return "1%";
                    else
                    {
                        if (ho.State == "SC") return "2500";
                        else
                            return "1000";
                    }
                case "$5,000":
                    if (percentOfBldg < 1)
                        return "1%";
                    else
                    {
                        if (ho.State == "SC") return "5000";
                        else
                            return "1000";
                    }
                case "1%":
                    return "1%";
                case "2%":
                    return "2%";
                case "3%":
                    return "3%";
                case "5%":
                case "10%":
                    return "5%";
                default:
                    return "1%";
            }
        }

        /// <summary>
        /// Picks the all-other-perils option. SC HO-4 maps directly to 250, 500 or 1,000. Otherwise
        /// TX dwelling fire turns $500 or $1,000 below 1% of coverage A into 1%; $500 then gives
        /// 500 and $1,000 gives 1000, and other submissions become a band of their share of A: up
        /// to 1% gives 1%, up to 2% gives 2%, up to 3% gives 3% in SC or 2% elsewhere, higher gives
        /// 5%. So $2,500 on 100000 (2.5%) gives 3% or 2%.
        /// </summary>
        private string GetAOPDeductible(string Submitted, string covA)
        {
            if (ho.State == "SC" && ho.FormType.Contains("HO-4"))
            {
                switch (Submitted)
                {
                    case "1%":
                    case "2%":
                    case "5%":
                        return "500";
                    case "$100":
                    case "$250":
                        return "250";
                    case "$500":
                        return "500";
                    case "$1,000":
                    case "$2,500":
                    case "$5,000":
                        return "1,000";
                    default:
                        return "500";
                }
            }
            else
            {
                double percentOfBldg = System.Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / System.Convert.ToDouble(CF.GetNumbersOnly(covA)) * 100;
                if (ho.State == "TX" && ho.FormType.Contains("DP"))
                {
                    if (Submitted == "$500" || Submitted == "$1,000")
                    {
                        if (percentOfBldg < 1)
                        {
                            return "1%";
                        }
                    }
                }
                if (Submitted != "$500" && Submitted != "$1,000")
                {
                    if (percentOfBldg <= 1) return "1%";
                    else if (percentOfBldg <= 2) return "2%";
                    else if (percentOfBldg <= 3)
                        if (ho.State == "SC") return "3%"; else return "2%";
                    else return "5%";
                }
                else
                {
                    switch (Submitted)
                    {
                        case "1%":
                            return "1%";
                        case "2%":
                            return "2%";
                        case "5%":
                            return "5%";
                        case "$100":
                        case "$250":
                        case "$500":
                            return "500";
                        case "$1,000":
                            return "1000";
                        case "$2,500":
                            if (ho.State == "SC") return "2500";
                            return "1000";
                        case "$5,000":
                            if (ho.State == "SC") return "5000";
                            return "1000";
                    }
                    return "1%";
                }
            }
        }

        /// <summary>
        /// Maps impact-resistant roof classes 1 to 4 to their digit; blank or None gives an empty
        /// string and unknown text gives 1.
        /// </summary>
        private string GetImpactResistantRoof(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    return "";
                case "Class 1":
                    return "1";
                case "Class 2":
                    return "2";
                case "Class 3":
                    return "3";
                case "Class 4":
                    return "4";
                default:
                    return "1";
            }
        }
    }
}
