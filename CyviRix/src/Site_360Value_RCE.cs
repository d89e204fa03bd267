/*
 * Drives a 360Value replacement-cost estimator in a browser for one client's home record.
 * RCESpecificTranslator runs first and turns the record into the site's option codes, counts and
 * lists, which it keeps in fields. ScanForPage then attaches to the site, or to the frame that
 * embeds it, and returns the handler for whichever page is showing. That handler fills in or
 * clicks through the page. ScanForPage reads mobileHome and qualityGradeIndex, and Home and
 * NewHome read typeOfHome, so the translator must run before scanning. The firstVisit flags stop a
 * handler from entering data again when the same page is returned on a later scan.
 */
using System;
using System.Collections.Generic;
using CyviRix.Automation;
using CyviRix.EllaNia;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;
using OpenQA.Selenium;

namespace CyviRix
{
    partial class Site_360Value_RCE : WebSiteRCE
    {
        string errorMsg;
        string typeOfHome;
        string propertyUsage;
        string stories;
        string foundationType;
        string roofShape;
        string roofMaterial;
        string fullBathrooms;
        string halfBathrooms;
        /// <summary>
        /// Full-bath count as an integer. It is 0 unless the full-bath type contains "Full" and the
        /// count is numeric. RCESpecificTranslator resets it on each run.
        /// </summary>
        int fbc;
        /// <summary>
        /// Half-bath count as an integer. It is 0 unless the half-bath type contains "Half" and the
        /// count is numeric.
        /// </summary>
        int hbc;
        string errorText;
        string garageCapacity;
        string rcePorchType;
        string rcePorchSqFeet;
        string rcePercentOpen;
        string rcePercentCovered;
        string garageStyle;
        string garagePercent;
        string clientFile;
        string kitchenSize;
        string rcePorchInfo;
        string rcePorchPercentCovered;
        string rcePorchPercentEnclosed;
        string rceDeckType;
        string rceDeckSqFeet;
        string rcePatioType;
        string rcePatioSqFeet;
        string rcePatioPercentCovered;
        string tqBathrooms;
        /// <summary>
        /// Three-quarter-bath count as an integer. It is filled from HalfBathCount only when the
        /// half-bath type does not contain "Half" but does contain "Three-Quarter".
        /// </summary>
        int tqbc;
        string mhConfig;
        string carportWalls;
        string carportStorage;
        bool siteMaxed;
        /// <summary>
        /// Number of bath kinds (full, half, three-quarter) that have a positive count, from 0 to
        /// 3, not the total number of baths.
        /// </summary>
        int bathCount;
        string wallConstruction1;
        string wallConstruction2;
        string wallConstructionFinish1;
        string wallConstructionFinish2;
        /// <summary>
        /// Share of the first wall construction as a percent string. It is "100" for single
        /// construction, and set only for three exact mixed-construction strings.
        /// </summary>
        string WallPct1;
        string WallPct2;
        string poolSqFt;
        string foundationShape;
        string qualityGrade;
        string qualityGradeIndex;
        bool firstVisitVerifyAddress = true;
        bool PrimaryInformationContinuedVisited = false;
        // Result of a page handler that stops on a lost page ("NoPage"); handlers end with "".
        string ReturnValue = "";

        string totalFlooring;
        string heatingSystem;
        string coolingSystem;
        bool mobileHome;
        /// <summary>
        /// Mobile-home details loaded from the client database for the current client. It is set
        /// only for mobile homes and may be null, which the width and quality steps allow for.
        /// </summary>
        MobileHome mh;
        string condition;
        string qualityCategory;
        string floorPlan;
        string siteAccess;
        /// <summary>
        /// Entries from ho.PorchDeckPatio split on '*'. Each entry lands in at most one of these
        /// four lists, tested in the order Porch, Deck, Patio, Balcony, so an entry naming both a
        /// porch and a deck is kept only as a porch.
        /// </summary>
        List<string> porchList = new List<string>();
        List<string> deckList = new List<string>();
        List<string> patioList = new List<string>();
        List<string> balconyList = new List<string>();
        /// <summary>
        /// Set false on the first run of NewOwnerInfoPage, so later scans that still see that page
        /// skip the data entry.
        /// </summary>
        bool firstVisitOwnerInfoPage = true;
        bool firstVisitPrimaryInformation = true;
        bool firstVisitResults = true;
        /// <summary>
        /// Shared by Home and NewHome, so whichever of the two runs first uses up the single first
        /// visit.
        /// </summary>
        bool firstVisitPage1 = true;
        string rceBalconyType;
        string rceBalconySqFeet;
        bool UseZeroClearanceFireplace;
        bool wallWindUnit;
        bool hotTubAttached;
        string fireplace;

        /// <summary>
        /// All setup is done by the base class. False and "" are passed for two of its parameters,
        /// and nothing else is stored here.
        /// </summary>
        public Site_360Value_RCE(FormQuoteRush quoteRush, IAutomateBrowser Browser, string carrierName, string logFileName, Client C, HO H, bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome, bool RceInFrame = false, string FrameName = "", string FrameId = "") : base(quoteRush, Browser, carrierName, logFileName, C, H, HandsFree, BrowserType, RceInFrame, false, FrameName, FrameId, "" )
        {  
        }

        protected override void GetDefaults()
        {

        }

        /// <summary>
        /// Host name for this site. ScanForPage attaches by the same host when the estimator is not
        /// in a frame.
        /// </summary>
        protected override string GetTrustedSitesURL()
        {
            return "360-value.com";
        }

        /// <summary>
        /// Reads defaults from the XML options file and the ho record and stores the results in
        /// fields for the page handlers. Lists and counters are reset here, so running it again
        /// does not pile up values. It always returns true.
        /// </summary>
        protected override bool RCESpecificTranslator()
        {
            // A configured small-pool size above 299 is moved to the medium slot, and the small
            // slot is cleared in the defaults file. For example, RCEPoolSmall "350" becomes
            // RCEPoolSmall "" and RCEPoolMedium "350", so small pools then fall back to 250.
            String htmlPoolSmallValue = XMLClass.GetNodeValue(DefaultsFileLocation, "Options", "RCEPoolSmall"); ;
            if (CF.ConvertStringToInteger(htmlPoolSmallValue) > 299)
            {
                XMLClass.AppendXML(DefaultsFileLocation, "Options", "RCEPoolSmall", "");
                XMLClass.AppendXML(DefaultsFileLocation, "Options", "RCEPoolMedium", htmlPoolSmallValue);
            }
            // Cleared so that a pool value from an earlier run does not carry over. Each listed
            // pool text reads its size option and falls back to 250, 450 or 650 when the option is
            // empty.
            poolSqFt = "";
            switch (ho.Pool)
            {
                case "Inground - small < 300 sq. ft.":
                case "Inground - small < 300 sq. ft. - Detached":
                    poolSqFt = XMLClass.GetNodeValue(DefaultsFileLocation, "Options", "RCEPoolSmall");
                    if (string.IsNullOrEmpty(poolSqFt)) poolSqFt = "250";
                    break;
                case "Inground - 300 - 600 sq. ft.":
                case "Inground - 300 - 600 sq. ft. - Detached":
                case "Above Ground - Detached":
                    poolSqFt = XMLClass.GetNodeValue(DefaultsFileLocation, "Options", "RCEPoolMedium");
                    if (string.IsNullOrEmpty(poolSqFt)) poolSqFt = "450";
                    break;
                case "Inground - large > 600 sq. ft.":
                case "Inground - large > 600 sq. ft. - Detached":
                    poolSqFt = XMLClass.GetNodeValue(DefaultsFileLocation, "Options", "RCEPoolLarge");
                    if (string.IsNullOrEmpty(poolSqFt)) poolSqFt = "650";
                    break;
                case "None":
                default:
                    break;
            }

            // Handles pool texts the switch did not match. Any value other than "None" that
            // contains "300" uses RCEPoolSmall, falling back to 400; every other such value uses
            // RCEPoolLarge, falling back to 650.
            if (string.IsNullOrEmpty(poolSqFt) && ho.Pool != "None" && ho.Pool.Contains("300"))
            {
                poolSqFt = XMLClass.GetNodeValue(DefaultsFileLocation, "Options", "RCEPoolSmall");
                if (string.IsNullOrEmpty(poolSqFt)) poolSqFt = "400";
            } else if (string.IsNullOrEmpty(poolSqFt) && ho.Pool != "None")
            {
                poolSqFt = XMLClass.GetNodeValue(DefaultsFileLocation, "Options", "RCEPoolLarge");
                if (string.IsNullOrEmpty(poolSqFt)) poolSqFt = "650";
            }

            // Read only when the home has a hot tub; otherwise the field keeps whatever it already
            // held.
            if (ho.HotTub) hotTubAttached = XMLClass.GetBooleanNodeValue(DefaultsFileLocation, "Options/RCEHotTubAttachedToPool");

            UseZeroClearanceFireplace = XMLClass.GetBooleanNodeValue(DefaultsFileLocation, @"Options/UseZeroClearanceFireplace");         
            wallWindUnit = XMLClass.GetBooleanNodeValue(DefaultsFileLocation, @"Options/UseWallWindUnit");

            UseZeroClearanceFireplace = true;
            if (UseZeroClearanceFireplace) fireplace = "XT_FP_ZFIRe";
            else fireplace = "XT_FP_FIR";

            // typeOfHome holds the id of a home-type radio button. Home waits for it, and NewHome
            // compares it to pick the create button. Mobile homes are forced to the value3 id.
            typeOfHome = GetFormType(ho.FormType);
            if (ho.StructureType == "Mobile Home")
            {
                mobileHome = true;
                typeOfHome = "xtolform_w[PRI][XT_HOME_TYPE].value3";
                mh = QRFrontDoorClient.GetMobileHomeDetails(QRGlobals.agency.DatabaseName, QRGlobals.client.Id.ToString());

                // The mobile-home configuration code is chosen by width: above 40 gives XT_C_TW,
                // above 20 gives XT_C_DW, and anything else, including a missing record or empty
                // width, keeps XT_C_SW. For example, width "28" gives 28 and XT_C_DW.
                mhConfig = "XT_C_SW";
                if (mh != null)
                {
                    if (!string.IsNullOrEmpty(mh.Width))
                    {
                        int m = CF.ConvertStringToInteger(mh.Width);
                        if (m > 40)
                        {
                            mhConfig = "XT_C_TW";
                        }
                        else if (m > 20)
                        {
                            mhConfig = "XT_C_DW";
                        }
                    }
                }

                // The quality category comes from the quality grade only when the mobile-home
                // record is missing or lacks a manufacturer or model. Condition is always taken
                // from the grade.
                if (mh == null || string.IsNullOrEmpty(mh.Manufacturer) || string.IsNullOrEmpty(mh.Model)) qualityCategory = GetQuality(ho.QualityGrade);
                condition = GetCondition(ho.QualityGrade);
            }

            propertyUsage = GetStructureType(ho.StructureType);
            // HO-6 forms always get the single-story code, whatever ho.Stories says.
            if (ho.FormType.Contains("HO-6")) stories = "XT_P_1";
            else stories = GetStories(ho.Stories);

            foundationShape = GetFoundationShape(ho.FoundationShape);
            qualityGrade = GetQualityGrade(ho.QualityGrade);
            qualityGradeIndex = GetQualityGradeIndex(ho.QualityGrade);
            // Mixed construction is marked by a "%" in the construction text. The masonry and
            // frame fields then give the two wall types. For example, "Masonry 67% - Frame 33%"
            // sets WallPct1 "67" and WallPct2 "33". Any other "%" text leaves both percentages as
            // they were.
            if (ho.Construction.Contains("%"))
            {
                wallConstruction1 = GetWallConstruction(ho.MasonryConstruction);
                wallConstructionFinish1 = GetWallFinish(ho.MasonryConstruction);

                wallConstruction2 = GetWallConstruction(ho.FrameConstruction);
                wallConstructionFinish2 = GetWallFinish(ho.FrameConstruction);

                if (ho.Construction == "Masonry 75% - Frame 25%")
                {
                    WallPct1 = "75";
                    WallPct2 = "25";
                }
                else if (ho.Construction == "Masonry 50% - Frame 50%")
                {
                    WallPct1 = "50";
                    WallPct2 = "50";
                }
                else if (ho.Construction == "Masonry 67% - Frame 33%")
                {
                    WallPct1 = "67";
                    WallPct2 = "33";
                }
            }
            else
            {
                // Single construction uses one wall type at 100 percent and clears the second type
                // and finish. WallPct2 is not changed here.
                wallConstruction1 = GetWallConstruction(ho.Construction);
                wallConstructionFinish1 = GetWallFinish(ho.Construction);
                wallConstruction2 = "";
                wallConstructionFinish2 = "";
                WallPct1 = "100";                
            }

            totalFlooring = CF.GetTotalFlooringPercent(ho);

            roofShape = GetRoofShape(ho.RoofShape);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);

            kitchenSize = GetKitchens(ho.Kitchen1Type);

            // Counters are zeroed before counting, so a non-numeric or missing count leaves 0.
            fbc = 0;
            hbc = 0;
            tqbc = 0;
            bathCount = 0;

            if (ho.FullBathType.Contains("Full"))
            {
                fullBathrooms = ho.FullBathCount;
                if (!string.IsNullOrEmpty(fullBathrooms) && CF.IsNumeric(fullBathrooms)) fbc = Convert.ToInt32(fullBathrooms);
            }

            // The half-bath count goes to only one of hbc and tqbc. "Half" is checked before
            // "Three-Quarter".
            if (ho.HalfBathType.Contains("Half"))
            {
                halfBathrooms = ho.HalfBathCount;
                if (!string.IsNullOrEmpty(halfBathrooms) && CF.IsNumeric(halfBathrooms)) hbc = Convert.ToInt32(halfBathrooms);
            }
            else if (ho.HalfBathType.Contains("Three-Quarter"))
            {
                tqBathrooms = ho.HalfBathCount;
                if (!string.IsNullOrEmpty(tqBathrooms) && CF.IsNumeric(tqBathrooms)) tqbc = Convert.ToInt32(tqBathrooms);
            }

            // Counts kinds, not bathrooms. For example, fbc 2, hbc 1 and tqbc 0 give bathCount 2.
            if (fbc > 0) bathCount++;
            if (hbc > 0) bathCount++;
            if (tqbc > 0) bathCount++;

            siteAccess = GetSiteAccess(ho.SiteAccess);

            if (ho.FullBathType.Contains("Full")) fullBathrooms = ho.FullBathCount;

            // Only the exact value "No" means there is no central system. Any other value gives
            // forced-air heat and central air. Without central air, cooling is a wall or window
            // unit only when that option is set. Heating is electric baseboard when the primary
            // source is "Electric", or a wood-burning furnace when there is a wood stove and
            // CF.GetNumbersOnly of the stove count is not "0".
            if (ho.CentralHeatAndAir == "No")
            {
                if (wallWindUnit) coolingSystem = "Wall/Window Air Conditioning Unit";
                else coolingSystem = "";
                if (ho.PrimaryHeatSource == "Electric") heatingSystem = "Elec. Base/Wall Heat (no. of units)";
                else if (ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0") heatingSystem = "Wood Burning Furnace - Forced Air";
                else heatingSystem = "";
            }
            else
            {
                heatingSystem = "Forced Air Heating System";
                coolingSystem = "Central Air Conditioning";
            }

            porchList.Clear();
            deckList.Clear();
            patioList.Clear();
            balconyList.Clear();
            // Splitting on '*' gives one entry per porch, deck, patio or balcony. Entries matching
            // none of the four words are dropped.
            string[] porchDeckPatioSplit = ho.PorchDeckPatio.Split('*');
            foreach (string s in porchDeckPatioSplit)
            {
                if (s.Contains("Porch"))
                {
                    porchList.Add(s);
                }
                else if (s.Contains("Deck"))
                {
                    deckList.Add(s);
                }
                else if (s.Contains("Patio"))
                {
                    patioList.Add(s);
                }
                else if (s.Contains("Balcony"))
                {
                    balconyList.Add(s);
                }
            }

            return true;
        }

        /// <summary>
        /// Attaches to the site, enters the estimator frame when rceInFrame is set, and tests page
        /// markers in a fixed order. The first match is returned, so more specific pages must be
        /// tested before the general ones. It returns null when no page is known, when the browser
        /// is gone, or when an exception is logged. wq becomes true once the browser exists.
        /// </summary>
        protected override WebSiteRCE.PageCallback ScanForPage()
        {
            wq = false;
            // Outside a frame it attaches by the 360-value.com host; inside a frame it attaches to
            // the carrier's own page at carrierURL.
            if (!rceInFrame) browser.AttachToPageByURL("360-value.com", 5, true);
            else browser.AttachToPageByURL(carrierURL, 5, false);
            if (browser.Exists)
            {
                wq = true;
                try
                {
                    if (rceInFrame)
                    {
                        // When no frame id was given and ifr360Valuation exists, the id is stored
                        // in the field, so later scans go straight to the id branch.
                        if (string.IsNullOrEmpty(frameId))
                        {
                            if (browser.CheckFrameExistsById("ifr360Valuation"))
                            {
                                frameId = "ifr360Valuation";
                            }
                        }

                        // Frame choice order: an explicit frame name, then the frame id (plain,
                        // then by regex), then frames whose src matches 360Value or Verisk360,
                        // then two known ids, then the iso360.html src. Only when no name or id is
                        // set does it fall back to the Chrome wait below.
                        if (!string.IsNullOrWhiteSpace(frameName))
                        {
                            browser.FrameAttachByName(frameName);
                        }
                        else if (!string.IsNullOrWhiteSpace(frameId))
                        {
                            if (browser.CheckFrameExistsById(frameId))
                                browser.FrameAttachById(frameId);
                            else if (browser.CheckFrameExistsById(frameId, "UseRegEx"))
                                browser.FrameAttachById(frameId, "UseRegEx");

                            // For the Heritage carrier the estimator sits one frame deeper, inside
                            // my_frame_vendor.
                            if (CarrierName == "Heritage")
                            {
                                browser.FrameAttachById("my_frame_vendor");
                            }
                        }
                        else if(browser.CheckFrameExistsBySrc( "360Value", "UseRegEx"))
                        {
                            browser.FrameAttachBySrc("360Value", "UseRegEx");
                        }
                        else if (browser.CheckFrameExistsBySrc("Verisk360", "UseRegEx"))
                        {
                            browser.FrameAttachBySrc("Verisk360", "UseRegEx");
                        }
                        else if (browser.CheckFrameExistsById("valuation_iframe"))
                        {
                            browser.FrameAttachById("valuation_iframe");
                        }
                        else if (browser.CheckFrameExistsById("ctl00_cphMain_ifr360Valuation"))
                        {
                            browser.FrameAttachById("ctl00_cphMain_ifr360Valuation");
                        }
                        else if (browser.CheckFrameExistsBySrc("App/Content/Assets/iso360.html"))
                        {
                            browser.FrameAttachBySrc("App/Content/Assets/iso360.html");
                        }
                        else if (string.IsNullOrEmpty(frameId) && string.IsNullOrEmpty(frameName))
                        {
                            // Only the Chrome automation exposes a driver here. It waits up to 10
                            // seconds for a visible iframe with a srcdoc and switches into it. A
                            // timeout is ignored, and the scan continues in the current context.
                            if (browser is CyviRix.Automation.AutomateChrome cb)
                            {
                                try
                                {
                                    WebDriverWait wait = new WebDriverWait(cb._driver, TimeSpan.FromSeconds(10));
                                    IWebElement iframeElement = wait.Until(ExpectedConditions.ElementIsVisible(By.CssSelector("iframe[srcdoc]")));
                                    cb._driver.SwitchTo().Frame(iframeElement);
                                }
                                catch
                                {
                                    
                                }
                            }
                        }
                    }

                    // On the not-found title the browser is closed, but the checks below still run
                    // on the closed browser.
                    if (browser.TableCellByIdExists("mainTitleAlign") && browser.TableCellByIdGetText("mainTitleAlign") == "The webpage cannot be found")
                    {
                        infoBox.Update(browser.SafehWnd(), "360 Value returned a HTTP 400 Page not found error.", LogFileName);
                        browser.Close();
                    }

                    if (browser.GETURL().ToLower().Contains("welcome.jsp"))
                    {
                        return Welcome;
                    }
                    else if (browser.LinkByTextExists("Click here", "NoRegEx") && !rceInFrame)
                    {
                        return IEMessage;
                    }
                    else if (browser.DivByIdExists("createvalimage"))
                    {
                        return Home;
                    }
                    else if (browser.TextBoxByIdExists("xtolform_w[PRI][XT_NAME].value"))
                    {
                        return Home;
                    }
                    else if(browser.SelectListByIdExists("iv360-businessRules"))
                    {
                        return SelectBusinessRule;
                    } 
                    else if (browser.ButtonByIdExists("iv360-createNew1to4"))
                    {
                        return NewHome;
                    }
                    else if (browser.TextBoxByIdExists("PRI-XT_NAME-VAL"))
                    {
                        return NewOwnerInfoPage;
                    }
                    else if (browser.TextBoxByIdExists("PRI-XT_STREET-VAL"))
                    {
                        return NewAddressPage;
                    }
                    else if (browser.RadioButtonByIdExists("iv360-addressSelectRadio", "UseRegEx"))
                    {   
                        return NewVerifyAddress;                        
                    }
                    else if (browser.RadioButtonByNameExists("addrchoice"))
                    {   
                        return VerifyAddress;
                    }
                    else if ((browser.TextBoxByIdExists("PRI-XT_YEAR_BUILT-VAL") || browser.ElementByIdExists("XT_CC_QUALITY-OPTION_" + qualityGradeIndex)) && !browser.TextBoxByIdExists("PRI-XTOL_PU-SELECT_0") && !browser.TextBoxByIdExists("PRI-XTOL_P-SELECT_0"))
                    {
                        return NewPrimaryInformation;
                    }
                    else if (browser.TextBoxByIdExists("PRI-XTOL_PU-SELECT_0") || (!browser.TextBoxByIdExists("PRI-XTOL_PU-SELECT_0") && browser.TextBoxByIdExists("PRI-XTOL_P-SELECT_0")))
                    {
                        return NewPrimaryInformationContinuedWithComboBoxes;
                    }
                    else if ((browser.TextBoxByIdExists("PRI-XTOL_PU-SELECT_0") || browser.TextBoxByIdExists("PRI-XTOL_P-SELECT_0")) && !browser.ButtonByIdExists("error-button", "UseRegEx"))
                    {
                        return NewPrimaryInformationContinuedWithComboBoxes;
                    }
                    else if (browser.TextBoxByIdExists("xtolform_w[PRI][XT_YEAR_BUILT].value"))
                    {
                        if (mobileHome) return PrimaryInformationMH;

                        return PrimaryInformation;
                    }
                    else if (browser.LinkByIdExists("DetailsSubmitButton", "UseRegEx") && !handsFree)
                    {
                        return MoreDetailsPage;
                    }
                    else if (browser.CheckBoxByIdExists("xtolform_w[PRI][XT_IGNORE_XTOL_EWF_5].value") || browser.CheckBoxByIdExists("xtolform_w[PRI][XT_IGNORE_XTOL_EWF_5].value") || browser.ButtonByIdExists("PRI-XTOL_HA-ignore-warning"))
                    {
                        return ErrorPage;
                    }
                    else if (browser.ButtonByIdExists("ignore-warning", "UseRegEx") || browser.ButtonByIdExists("error-button", "UseRegEx") || browser.DivByIdExists("error-text", "UseRegEx"))
                    {
                        return NewErrorPage;
                    }
                    else if (browser.CheckBoxByIdExists("xtolform_w[PRI][XT_IGNORE_XTOL_RC_2].value"))
                    {
                        return SuggestionPage;
                    }
                    else if (browser.RadioButtonByIdExists("xtolform_w[PRI][XT_STRUCT_QUALITY].value2"))
                    {
                        if (browser.ButtonByIdExists("calculatebutton")) browser.ButtonByIdClick("calculatebutton");
                        else if (browser.LinkByIdExists("calculatebutton")) browser.LinkByIdClick("calculatebutton");
                        CF.WaitUsingTicks(2);
                    }
                    else if (browser.DivByIdExists("iv360-ercValue"))
                    {
                        return NewResultsPage;
                    }
                    else if (browser.LinkByTextExists("Finish") || browser.LinkByTextExists("Edit"))
                    {
                        return Results;
                    }
                    else if (browser.ElementByTextExists("A technical error has occurred", "UseRegEx"))
                    {
                        return TechnicalErrorPage;
                    }
                    else if (browser.DivByIdExists("SCROLLABLE_SECTION"))
                    {
                        return null;
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog("360Value ERROR trying to find open sites for 360Value " + e.Message, LogFileName);
                }                
            }
            return null;
        }

        /// <summary>
        /// Clicks "Click here" and waits while the link stays. The wait stops when elapsed time
        /// reaches 10, or when the user moves to the next site or cancels.
        /// </summary>
        private string IEMessage()
        {
            infoBox.Update(browser.SafehWnd(), "Message Page", LogFileName);
            browser.LinkByTextClick("Click here", "NoRegEx");

            DateTime startTime = DateTime.Now;
            while (browser.LinkByTextExists("Click here", "NoRegEx") && CF.ElapsedTime(startTime) < 10 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)  CF.WaitUsingTicks(1);
            return "";
        }
        /// <summary>
        /// Clicks OK and waits while the OK link is still shown. There is no time limit, only the
        /// next-site or cancel flags.
        /// </summary>
        private string Welcome()
        {
            infoBox.Update(browser.SafehWnd(), "Welcome Page", LogFileName);
            browser.LinkByTextClick("OK", "NoRegEx");
            while (browser.LinkByTextExists("OK", "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(0.1);
            return "";
        }

        /// <summary>
        /// Runs only on the first visit. It picks the residential or manufactured entry, waits for
        /// the typeOfHome radio button, then enters the address. It returns "" when address entry
        /// returns "", and null otherwise, so scanning goes on.
        /// </summary>
        private string Home()
        {
            infoBox.Update(browser.SafehWnd(), "RCE Home Page", LogFileName);

            if (firstVisitPage1)
            {
                firstVisitPage1 = false;

                try
                {
                    // Links are tried in order: "- Residential", "Residential",
                    // "Manufactured/Mobile" only for the mobile-home type id, then "Residental" by
                    // regex. After the first choice the wait ends once the link is gone; after the
                    // others it ends once the home-type radio appears.
                    if (browser.LinkByTextExists("- Residential"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Residental", LogFileName);
                        browser.LinkByTextClick("- Residential", "NoRegEx");
                        while (browser.LinkByTextExists("- Residential", "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(0.1);
                    }
                    else if (browser.LinkByTextExists("Residential"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Residental", LogFileName);
                        browser.LinkByTextClick("Residential", "NoRegEx");
                        while (browser.Exists && !browser.RadioButtonByIdExists(typeOfHome, "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(0.1);
                    }
                    else if (typeOfHome == "xtolform_w[PRI][XT_HOME_TYPE].value3" && browser.LinkByTextExists("Manufactured/Mobile"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Manufactured", LogFileName);
                        browser.LinkByTextClick("Manufactured/Mobile", "NoRegEx");
                        while (browser.Exists && !browser.RadioButtonByIdExists(typeOfHome, "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(0.1);
                    }
                    else if (browser.LinkByTextExists("Residental", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Residental", LogFileName);
                        browser.LinkByTextClick("Residental", "UseRegEx");
                        while (browser.Exists && !browser.RadioButtonByIdExists(typeOfHome, "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(0.1);
                    }
                }
                catch
                {

                }

                while (browser.Exists && !browser.RadioButtonByIdExists(typeOfHome, "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

                CF.WaitUsingTicks(1);

                // jQuery is injected after the home-type radio is present and before the address
                // is typed.
                browser.InjectJQuery();

                if (EnterAddressInformation() == "") return "";

                DateTime start = DateTime.Now;

                bool enteredAddressAgain = false;

                // The city box stays until the address is accepted. In hands-free mode the address
                // is entered once more after 20 elapsed, and the browser is closed after 40.
                while (browser.TextBoxByIdExists("xtolform_w[PRI][XT_CITY].value") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);

                    if (!enteredAddressAgain && handsFree && CF.ElapsedTime(start) > 20)
                    {
                        enteredAddressAgain = true;
                        if (EnterAddressInformation() == "") return "";
                    }

                    if (handsFree && CF.ElapsedTime(start) > 40)
                    {
                        infoBox.Update(browser.SafehWnd(), "Error setting address information. Closing 360.", LogFileName);
                        browser.Close();
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// No first-visit guard: each scan that finds the business-rules list selects RESIDENTIAL
        /// and presses continue. Any exception is ignored, and null is returned.
        /// </summary>
        private string SelectBusinessRule()
        {
            try
            {
                if (browser.SelectListByIdExists("iv360-businessRules"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Residental", LogFileName);
                    browser.SelectListByIdSetByValue("RESIDENTIAL", "NoRegEx");
                    browser.ButtonByIdClick("iv360-continueButton", "NoRegEx");
                }
            }
            catch
            {

            }

            return null;
        }

        /// <summary>
        /// Runs only on the first visit. It clicks the create button that matches typeOfHome; other
        /// type ids click nothing. It then waits while the 1-to-4 button is still shown, and closes
        /// the browser after 40 elapsed in hands-free mode. A "NoPage" click result returns "".
        /// </summary>
        private string NewHome()
        {
            infoBox.Update(browser.SafehWnd(), "RCE Home Page", LogFileName);

            if (firstVisitPage1)
            {
                firstVisitPage1 = false;

                if (typeOfHome == "xtolform_w[PRI][XT_HOME_TYPE].value0")
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked 1 to 4 Family", LogFileName);
                    if (browser.ButtonByIdClick("iv360-createNew1to4", "Highlight", "NoRegEx") == "NoPage") return "";
                }
                else if (typeOfHome == "xtolform_w[PRI][XT_HOME_TYPE].value1")
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Condo Interior Unit", LogFileName);
                    if (browser.ButtonByIdClick("iv360-createNewCondoIU", "Highlight", "NoRegEx") == "NoPage") return "";
                }
                else if (typeOfHome == "xtolform_w[PRI][XT_HOME_TYPE].value3")
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Manufactured/Mobile", LogFileName);
                    if (browser.ButtonByIdClick("iv360-createNewMM", "Highlight", "NoRegEx") == "NoPage") return "";
                }

                DateTime start = DateTime.Now;

                while (browser.ButtonByIdExists("iv360-createNew1to4") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);

                    if (handsFree && CF.ElapsedTime(start) > 40)
                    {
                        infoBox.Update(browser.SafehWnd(), "Error setting infromation. Closing 360.", LogFileName);
                        browser.Close();
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// Enters the client's first and last name joined by one space, then the ZIP, then presses
        /// continue. Each step returns "" at once on "NoPage". It then waits while the name box
        /// remains, closing the browser after 40 elapsed in hands-free mode.
        /// </summary>
        private string NewOwnerInfoPage()
        {
            infoBox.Update(browser.SafehWnd(), "RCE Owner Info Page", LogFileName);

            if (firstVisitOwnerInfoPage)
            {
                firstVisitOwnerInfoPage = false;

                infoBox.Update(browser.SafehWnd(), "Setting name", LogFileName);
                if (browser.TextBoxByIdSetValue("PRI-XT_NAME-VAL", client.NameFirst + " " + client.NameLast, "Highlight", "NoRegEx", "DispatchChange") == "NoPage") return "";

                infoBox.Update(browser.SafehWnd(), "Setting ZIP", LogFileName);
                if (browser.TextBoxByIdSetValue("PRI-XT_ZIP-VAL", ho.Zip, "Highlight", "NoRegEx", "DispatchChange") == "NoPage") return "";

                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByIdClick("iv360-continue", "Highlight", "NoRegEx") == "NoPage") return "";

                DateTime start = DateTime.Now;
                while (browser.TextBoxByIdExists("PRI-XT_NAME-VAL") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);

                    if (handsFree && CF.ElapsedTime(start) > 40)
                    {
                        infoBox.Update(browser.SafehWnd(), "Error setting infromation. Closing 360.", LogFileName);
                        browser.Close();
                    }
                }
            }

            return null;
        }

    }
}
