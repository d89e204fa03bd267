/*
 * Opens an insurance carrier's agency website in an automated browser and, when credentials are
 * available, logs in. Start resets the shared static state and reads the optional args: a
 * stored-login marker with an id, a policy number, or a "URL" marker followed by a link. It then
 * takes one of three routes: plain navigation for certain links or carriers, an inline login flow
 * for one carrier, or a credential lookup followed by GetCarrier. GetCarrier turns the carrier
 * name into a site object that implements IOpenCarrier, and Start hands that object the
 * credentials and policy number. Every field is static and GetCarrier reads browserType and
 * carrier as Start left them, so calls must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using OpenQA.Selenium;
using static CyviRix.EllaNia.QRFrontDoorClient;

namespace CyviRix
{
    /// <summary>
    /// Holds no instance state; every call to Start overwrites the fields below, so a second call
    /// made while one is running would replace its browser, credentials and site name.
    /// </summary>
    internal static class OpenCarrierSite
    {
        /// <summary>
        /// The carrier name with spaces turned into underscores, for example "Some Carrier" becomes
        /// "Some_Carrier"; it names the Chrome instance and tags log entries.
        /// </summary>
        private static string siteName;
        /// <summary>
        /// The carrier name exactly as passed in; the credential switch in Start compares it
        /// untrimmed, while GetCarrier trims it first.
        /// </summary>
        private static string carrier = "";
        private static string userName;
        private static string password;
        /// <summary>
        /// Filled only when args[0] is exactly "URL" and args[1] is non-empty; it is cleared on
        /// every call so an earlier link is never reused.
        /// </summary>
        private static string URL;
        /// <summary>
        /// Read by GetCarrier for most site objects, so Start must set it before GetCarrier runs.
        /// </summary>
        private static Automation.BrowserType browserType;
        /// <summary>
        /// Used only on the plain-navigation path and the inline login path; the site objects built
        /// by GetCarrier take no browser from here.
        /// </summary>
        private static Automation.IAutomateBrowser browser;
        /// <summary>
        /// Assigned only when the trimmed carrier matches one specific name, and read only inside
        /// that carrier's credential case.
        /// </summary>
        private static bool aiBuilderProgram = false;
        /// <summary>
        /// Credentials passed to OpenWebsite; null means no source has produced a login yet, which
        /// is why Start resets it before parsing args.
        /// </summary>
        private static QRFrontDoor.CarrierLoginInfo CLI;

        /// <summary>
        /// Names in this list have the " (Torrent)" suffix removed before the credential lookup in
        /// the default case, so "X (Torrent)" uses the login stored under "X". Other suffixed names
        /// in GetCarrier are not listed here and keep the suffix when looked up.
        /// </summary>
        internal static List<String> TorrentHomeLoginList = new List<string>() { "Auto Owners (Torrent)", "Bankers (Torrent)", "Centauri (Torrent)", "National General (Torrent)","Olympus Flood (Torrent)"};

        /// <summary>
        /// qLink supplies credentials when no stored login id was given. args is read by position:
        /// args[0] selects the mode, args[1] is the link in "URL" mode, args[2] can replace the
        /// policy number, and a fourth argument is needed before args[2] == "BP" has any effect.
        /// </summary>
        public static void Start(string SiteName, QRFrontDoor.QuickLink qLink = null, params string[] args)
        {
            browserType = CF.GetBrowserTypeForOpenCarrierSite(SiteName);
            carrier = SiteName;
            siteName = SiteName.Replace(" ", "_");
            // Policy number and credentials are cleared on each call, because the static fields
            // would otherwise carry values over from the previous carrier.
            string policyNumber = "";
            CLI = null;
            userName = "";
            password = "";
            // A params array is empty rather than null when no extra arguments are given; an empty
            // array or a blank first argument leaves the policy number empty and CLI null.
            if ((args.Length != 0) && (!string.IsNullOrEmpty(args[0])))
            {
                // Uses Contains, not equality, so the marker can sit anywhere in the argument next
                // to the id that is looked up in the agency's managed-sites database.
                if (args[0].Contains("CLI"))
                {
                    int CLIId = CF.ConvertStringToInteger(CF.GetNumbersOnly(args[0]));
                    CLI = QRFrontDoor.QRFrontDoorClient.GetCarrierLoginById(QRGlobals.agency.ManagedSitesDatabaseName, CLIId);
                    // When the id finds nothing, CLI stays null and the user name and password
                    // stay empty, so the quick link or a per-carrier lookup supplies credentials
                    // later.
                    if (CLI != null)
                    {
                        userName = CLI.Username;
                        password = CLI.Password;
                    }
                } else if (args[0] == "Travelers")
                {
                    policyNumber = "NoLead";
                }
                else
                {
                    // Commas are removed from the policy number, so "12,345" becomes "12345".
                    policyNumber = args[0].Replace(",", "");
                }
            }

            URL = "";
            // In "URL" mode args[1] is the link, and exactly three arguments let args[2] replace
            // the policy number; with four or more arguments the policy number is not taken from
            // args[2].
            if ((args.Length > 1) && (args[0] == "URL"))
            {
                if (!string.IsNullOrEmpty(args[1])) URL = args[1];
                if (args.Count() == 3)
                    policyNumber = args[2];
            }


            // Check Source
            if (!string.IsNullOrWhiteSpace(URL) && (URL.ToLower().Contains("beyondfloods") || URL.ToLower().Contains("assuranceamerica") || (carrier == "Centauri") || (carrier == "Universal North America"))) {
                // Reached only when a link was supplied and it contains one of two site fragments
                // or the carrier is one of two names. The link opens in a new Chrome instance with
                // no credential lookup and no login, and Start returns here.
                browser = new Automation.AutomateChrome(siteName);
                browser.CreateNewInstance(false, true);
                // A navigation error such as a timeout is swallowed, leaving the browser open on
                // whatever page loaded.
                try {
                    browser.GoTo(URL);
                } catch {
                } // Ignore if time out.
                return;
            }

            // True only with at least four arguments whose third is "BP"; with three or fewer
            // arguments the flag is set to false.
            if (carrier.Trim() == "American Integrity")
                aiBuilderProgram = ((args.Length > 3) && (args[2] == "BP"));

            // One carrier is logged into directly in this method rather than through a site object
            // from GetCarrier.
            if (carrier == "Johnson and Johnson")
            {
                browser = new Automation.AutomateChrome(siteName);
                browser.CreateNewInstance(false, true);
                try
                {
                    // Records a usage entry carrying the assembly name, user, agency and "Open "
                    // plus the trimmed carrier name before navigating. If recording throws, the
                    // catch below logs the error and no login is attempted.
                    QRFrontDoor.QRFrontDoorClient.AddFeatureUsage(new QRFrontDoor.FeatureUsage()
                    {
                        ApplicationName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,
                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                        Agency_Id = QRGlobals.agency.Agency_Id,
                        FeatureName = "Open " + carrier.Trim(),
                        FeatureLocation = "OpenCarrierSite.cs"
                    });
                    switch (carrier.Trim())
                    {
                        case "Johnson and Johnson":
                            // This path reads credentials only from a stored login id; when none
                            // came in that way, the quick link entries are used if a quick link
                            // was given.
                            if (string.IsNullOrEmpty(userName) == true)
                            {
                                if (qLink != null)
                                {
                                    userName = qLink.LoginNameEntry;
                                    password = qLink.LoginPasswordEntry;
                                }
                            }
                            browser.GoTo("https://www.jjins.com");
                            browser.BringToFront();
                            // With no user name the browser stays on the home page so the user can
                            // log in by hand.
                            if (string.IsNullOrEmpty(userName)) return;
                            browser.WaitForComplete(10);
                            browser.LinkByTextClick("Login", new string[] { "Highlight" });
                            // Each browser step reports "NoPage" when it cannot act on a page, and
                            // the flow returns at that point, leaving the browser as it is.
                            if (browser.LinkByTextClick("Agency Login", new string[] { "Highlight" }) == "NoPage")
                                return;
                            CF.WaitUsingTicks(2.5);
                            // Polls until the login form's email box exists or the elapsed check
                            // reaches 15, then fills the fields whether or not the box appeared.
                            DateTime StartTime = DateTime.Now;
                            while (!browser.TextBoxByIdExists("1-email"))
                            {
                                if (CF.ElapsedTime(StartTime) >= 15) break;
                                CF.WaitUsingTicks(1);
                            }
                            // Fill In The Fields
                            if (browser.TextBoxByNameSetValue("email", userName, "Highlight", "Change", "DispatchChange") == "NoPage") return;
                            // The password field gets an extra "Password" option that the email
                            // field does not, followed by the same change-event options.
                            if (browser.TextBoxByNameSetValue("password", password, "Highlight", "Password", "Change", "DispatchChange") == "NoPage") return;

                            // Submits by the button's CSS class rather than by its text or id.
                            if (browser.ButtonByClassClick("auth0-lock-submit", "Highlight") == "NoPage")
                                return;
                            break;
                        default:
                            MessageBox.Show(new Form { TopMost = true }, "Carrier " + carrier + " Not found.", "No Carrier Found");
                            return;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in this flow is logged under siteName and Start ends; the
                    // browser instance stays open.
                    Logging.writeLog(ex.Message, siteName);
                }
            }
            else
            {


                // CLI is already set only when a stored login id resolved, so that source wins
                // over the quick link and every lookup below.
                if (CLI == null)
                {
                    // Check to see if we have a Quick link click
                    if (qLink != null)
                    {
                        // A quick link builds the login from its three entries, with the third
                        // going into AgencyId; no lookup runs, even when those entries are blank.
                        CLI = new QRFrontDoor.CarrierLoginInfo();
                        CLI.Username = qLink.LoginNameEntry;
                        CLI.Password = qLink.LoginPasswordEntry;
                        CLI.AgencyId = qLink.LoginThirdFieldEntry;
                    }
                    else
                    {
                        // Maps alias names to the name their logins are stored under; GetCarrier
                        // still receives the original name, so the site object and the credentials
                        // can come from different names.
                        switch (carrier)
                        {
                            case "American Integrity":
                                if (aiBuilderProgram)
                                {
                                    // For the builder program, agency-level defaults are read as
                                    // JSON. When both fields are present, the user name is
                                    // uppercased and the stored password is decrypted before use.
                                    AgencyGlobals AG = GetAgencyGlobals("AmericanIntegrity","");
                                    FormAmericanIntegrityDefaults.AmericanIntegrityDefaults AID = new FormAmericanIntegrityDefaults.AmericanIntegrityDefaults();
                                    // With no stored value, the defaults object stays empty and
                                    // control falls through to the per-user lookup below.
                                    if (AG.Value != null)
                                    {
                                        AID = Newtonsoft.Json.JsonConvert.DeserializeObject<FormAmericanIntegrityDefaults.AmericanIntegrityDefaults>(AG.Value);
                                        if ((!string.IsNullOrWhiteSpace(AID.AmericanIntegrityUsername)) && (!string.IsNullOrWhiteSpace(AID.AmericanIntegrityPassword)))
                                        {
                                            CLI = new QRFrontDoor.CarrierLoginInfo();
                                            CLI.Username = AID.AmericanIntegrityUsername.ToUpper();
                                            CLI.Password = Encryption.DecryptIt(AID.AmericanIntegrityPassword);
                                        }
                                    }
                                }
                                // Falls back to the per-user lookup when the defaults gave nothing
                                // or left either field blank.
                                if (CLI == null || string.IsNullOrWhiteSpace(CLI.Username) || string.IsNullOrWhiteSpace(CLI.Password))
                                    CLI = QRFrontDoor.LoginToolBox.GetCarrierLogins(carrier, QRGlobals.User.EmailAddress, "", false, "");
                                break;
                            // Three spellings of one carrier share a single stored login name.
                            case "ASI/Progressive":
                            case "Progressive For Agents Only":
                            case "ProgressiveForAgentsOnly":
                                CLI = QRFrontDoor.LoginToolBox.GetCarrierLogins("Progressive", QRGlobals.User.EmailAddress, "", false, "");
                                break;
                            case "ASI Flood":
                                CLI=QRFrontDoor.LoginToolBox.GetCarrierLogins("American Strategic", QRGlobals.User.EmailAddress, "", false, "");
                                break;
                            case "Centauri (BriteCore)":
                                CLI = QRFrontDoor.LoginToolBox.GetCarrierLogins("Centauri", QRGlobals.User.EmailAddress, "", false, "");
                                // Retries under the second name only when there is no login or
                                // both fields are blank; a login with just one blank field is
                                // kept.
                                if (CLI == null || (string.IsNullOrWhiteSpace(CLI.Username)&&string.IsNullOrWhiteSpace(CLI.Password)))
                                    CLI = QRFrontDoor.LoginToolBox.GetCarrierLogins("Centauri (BriteCore)", QRGlobals.User.EmailAddress, "", false, "");
                                break;
                            case "Heritage Majesco":
                                CLI = QRFrontDoor.LoginToolBox.GetCarrierLogins("Heritage", QRGlobals.User.EmailAddress, "", false, "");
                                break;
                            case "Heritage":
                            case "Heritage Guidewire":
                                // Tries one stored name first and then the other when the first
                                // lookup returns null.
                                if (CLI==null)
                                    CLI = QRFrontDoor.LoginToolBox.GetCarrierLogins("Heritage Guidewire", QRGlobals.User.EmailAddress, "", false, "");
                                if (CLI == null)
                                    CLI = QRFrontDoor.LoginToolBox.GetCarrierLogins("Heritage", QRGlobals.User.EmailAddress, "", false, "");
                                break;
                            // Six names share one stored login. GetCarrier gives several of them
                            // the same site class with different company selectors.
                            case "Sagesure Surplus Lines":
                            case "Wilshire":
                            case "Occidental":
                            case "Occidental Fire & Casualty":
                            case "Pillar":
                            case "SafePort":
                                CLI = QRFrontDoor.LoginToolBox.GetCarrierLogins("SageSure", QRGlobals.User.EmailAddress, "", false, "");
                                break;
                            case "Tower Hill Flood":
                                CLI = QRFrontDoor.LoginToolBox.GetCarrierLogins("Tower Hill", QRGlobals.User.EmailAddress, "", false, "");
                                break;
                            case "Universal NA (Torrent)":
                                CLI = QRFrontDoor.LoginToolBox.GetCarrierLogins("Universal North America", QRGlobals.User.EmailAddress, "", false, "");
                                break;
                            case "Mirabex Flood (NFIP)":
                            case "Mirabex Flood (Hiscox)":
                                CLI = QRFrontDoor.LoginToolBox.GetCarrierLogins("Mirabex Flood", QRGlobals.User.EmailAddress, "", false, "");
                                break;
                            default:
                                // Names in TorrentHomeLoginList are looked up with the suffix
                                // removed, so "X (Torrent)" becomes "X". Every other name is
                                // looked up exactly as passed.
                                if (TorrentHomeLoginList.Contains(carrier))
                                    // Strip Torrent
                                    CLI = QRFrontDoor.LoginToolBox.GetCarrierLogins(carrier.Replace(" (Torrent)", ""), QRGlobals.User.EmailAddress, "", false, "");
                                else 
                                    CLI = QRFrontDoor.LoginToolBox.GetCarrierLogins(carrier, QRGlobals.User.EmailAddress, "", false, "");
                                break;
                        }
                    }
                }

                // GetCarrier returns null after showing a message for an unknown name; Start then
                // ends without opening anything.
                Automation.IOpenCarrier iOC = GetCarrier(carrier);
                if (iOC != null)
                {
                    // The using block disposes the site object as soon as OpenWebsite returns or
                    // throws.
                    using (iOC)
                    {
                        Uri agencyURL;
                        // A blank URL passes null, and the site object then receives no agency
                        // link; a non-blank value that is not an absolute URI makes the Uri
                        // constructor throw, and nothing in Start catches that.
                        if (string.IsNullOrWhiteSpace(URL)) agencyURL = null;
                        else agencyURL = new Uri(URL);
                        // CLI can still be null here when no source produced a login, and it is
                        // passed on unchanged.
                        iOC.OpenWebsite(CLI ,policyNumber, agencyURL);
                    }
                }
            }
        }

        /// <summary>
        /// Trims the name, then builds the matching site object with null for the constructor
        /// arguments it does not need. Most cases pass the browserType field, so Start must have
        /// set it first. Some names share a class and differ only by a company selector or a name
        /// string. An unknown name shows a topmost message box and returns null.
        /// </summary>
        private static Automation.IOpenCarrier GetCarrier(string carrierName)
        {
            switch (carrierName.Trim())
            {
                case "AAA":
                    // Auto site classes take more leading null arguments than home site classes,
                    // and some take an extra trailing flag.
                    return new Site_AAA_Auto(null, null, null, null, null, null, false, browserType, false);
                case "All Risks":
                    return new Site_AllRisks_Home(null, null, null, false, null, browserType);
                case "Allied Trust":
                    // This case and a few others ignore browserType and always use Chrome.
                    return new Site_AlliedTrust_Home(null, null, null, false, null, Automation.BrowserType.Chrome);
                case "Allstate":
                    return new Site_Allstate_Home(null, null, null, false, null, browserType);
                case "American Integrity":
                    return new Site_AmericanIntegrity_Home(null, null, null, false, null, browserType);
                case "American Modern":
                    return new Site_AmericanModern_Home(null, null, null, false, null, browserType);
                case "American Risk":
                    return new Site_AmericanRisk_Home(null, null, null, false, null, browserType);
                case "Amwins":
                    return new Site_Amwins_Home(null, null, null, false, null, browserType, false);
                case "Annex":
                    return new Site_Annex_Home(null, null, null, false, null, browserType, false);
                case "American Strategic":
                    // One class serves two names and is told apart by its Company value; the other
                    // name appears further down with a different selector.
                    return new Site_AmericanStrategic_Home(null, null, null, Site_AmericanStrategic_Home.Company.AmericanStrategic, false, null, false, false, browserType);
                case "ASI/Progressive":
                    return new Site_Progressive_Home(null, null, null, null, null, null, false, null, browserType, false);
                case "ASI Flood":
                    return new Site_ASI_Flood(null, null, null, null, false, browserType);
                case "American Traditions":
                    return new Site_AmericanTraditions_Home(null, null, null, false, null, browserType);
                case "ASI-Ark Royal":
                    return new Site_AmericanStrategic_Home(null, null, null, Site_AmericanStrategic_Home.Company.ArkRoyal, false, null, false, false, browserType);
                case "AssuranceAmerica":
                    return new Site_AssuranceAmerica_Auto(null, null, null, null, null, null, false, browserType);
                case "Atlas General":
                    return new Site_AtlasGeneral_Home(null, null, null, false, null, browserType);
                case "Auto Owners":
                    return new Site_AutoOwners_Auto(null, null, null, null, null, null, false, browserType, true);
                case "Bankers":
                    return new Site_Bankers_Home(null, null, null, false, null, browserType);
                case "Bass Underwriters":
                    return new Site_Bass_Underwriters_Home(null, null, null, false, null, browserType);
                case "Bristol West":
                    return new Site_BristolWest_Auto(null, null, null, null, null, null, false, browserType);
                case "Cabrillo":
                    return new Site_Cabrillo_Home(null, null, null, false, null, browserType, null, false);
                case "Centauri":
                    return new Site_Centauri_Home(null, null, null, false, null, browserType);
                case "Centauri (BriteCore)":
                    return new Site_Centauri_BriteCore_Home(null, null, null, false, null, browserType, false);
                case "Centauri - Star":
                    return new Site_Centauri_Star_Home(null, null, null, false, null, Automation.BrowserType.Chrome);
                case "Citizens Policy Center":
                    return new Site_CitizensPolicyCenter_Home(null, null, null, false, null, browserType);
                case "Clearcover":
                    return new Site_Clearcover_Auto(null, null, null, null, null, null, false, browserType);
                case "Clearinghouse":
                    return new Site_Clearinghouse_Home(null, null, null, false, null, browserType);
                case "Coastal Select":
                    // Same class as the case further down, told apart only by the Company value
                    // passed in.
                    return new Site_GeoVera_Home(null, null, null, Site_GeoVera_Home.Company.CoastalSelect, false, null, browserType);
                case "Columbia Lloyds":
                    return new Site_ColumbiaLloyds_Home(null, null, null, false, null, browserType);
                case "Cypress":
                    return new Site_Cypress2_Home(null, null, null, false, null, Automation.BrowserType.Chrome);
                case "Dairyland":
                    return new Site_Dairyland_Auto(null, null, null, null, null, null, false, browserType);
                case "Edison":
                    // One class handles three names, told apart by the name string in the fourth
                    // argument.
                    return new Site_EdisonFLPenOvation_Home(null, null, null, "Edison", false, null, browserType);
                case "Fenix General":
                    return new Site_Fenix_General_Auto(null, null, null, null, null, null, false, browserType, false);
                case "FloodPro":
                    return new Site_FloodPro_Flood(null, null, null, null, false, browserType);
                case "Flood Risk Solutions":
                    return new Site_FloodRiskSolutions_Flood(null, null, null, null, false, browserType);
                case "Florida Family":
                    return new Site_FloridaFamily_Home(null, null, null, false, null, browserType);
                case "Florida Peninsula":
                    return new Site_EdisonFLPenOvation_Home(null, null, null, "Florida Peninsula", false, null, browserType);
                case "Foremost":
                    // Reuses the auto site class from an earlier case instead of a class of its
                    // own.
                    return new Site_BristolWest_Auto(null, null, null, null, null, null, false, browserType);
                case "ForemostStar":
                    return new Site_ForemostStar_Home(null, null, null, false, null, browserType);
                case "Frontline":
                    return new Site_Frontline_Home(null, null, null, false, null, browserType);
                case "Gainsco":
                case "Gainsco Auto Insurance":
                    return new Site_Gainsco_Auto(null, null, null, null, null, null, false, browserType);
                case "GeoVera":
                    return new Site_GeoVera_Home(null, null, null, Site_GeoVera_Home.Company.GeoVera, false, null, browserType);
                case "Guard":
                    return new Site_Guard_Home(null, null, null, false, null, browserType);
                case "Heritage Majesco":
                    return new Site_Heritage_Majesco_Home(null, null, null, false, null, browserType, false, false);
                case "Heritage":
                case "Heritage Guidewire":
                    return new Site_Heritage_Guidewire_Home(null, null, null, false, null, browserType, false);
                case "Hippo":
                    return new Site_Hippo_Home(null, null, null, false, null, browserType);
                case "Homeowners of America":
                    return new Site_HomeOwnersOfAmerica_Home(null, null, null, false, null, browserType);
                case "HomeOwners Choice":
                    return new Site_HomeOwnersChoice_Home(null, null, null, false, null, browserType);
                case "Kemper":
                    return new Site_Kemper_Auto(null, null, null, null, null, null, false, browserType);
                case "Lemonade":
                    return new Site_Lemonade_Home(null, null, null, false, null, browserType);
                case "Loggerhead":
                    return new Site_Loggerhead_Home(null, null, null, false, null, browserType);
                case "Mercury":
                    return new Site_Mercury_Home(null, null, null, false, null, browserType);
                case "Monarch":
                    return new Site_Monarch_Home(null, null, null, false, null, browserType);
                case "National General":
                    return new Site_NationalGeneral_Home(null, null, null, false, null, browserType);
                case "National Summit":
                    return new Site_NationalSummit_Home(null, null, null, false, null, browserType);
                case "Neptune":
                    return new Site_Neptune_Flood(null, null, null, null, false, browserType);
                case "Occidental":
                case "Occidental Fire & Casualty":
                    // These names, like the others mapped to Site_SageSure_Home, share one stored
                    // login in Start's credential switch; here each gets its own company selector.
                    return new Site_SageSure_Home(null, null, null, Site_SageSure_Home.Company.OFCCTX, false, null, browserType);
                case "Olympus":
                    return new Site_Olympus_Home(null, null, null, false, null, browserType);
                case "Orion180":
                    return new Site_Orion180_Home(null, null, null, false, null, browserType);
                case "Ovation":
                    return new Site_EdisonFLPenOvation_Home(null, null, null, "Ovation", false, null, browserType);
                case "Pacific Specialty":
                    return new Site_PacificSpecialty_Home(null, null, null, false, null, Automation.BrowserType.Chrome);
                case "Patriot Select":
                    return new Site_PatriotSelect_Home(null, null, null, false, null, browserType, false);
                case "MideRix Group":
                    return new Site_MideRix_Auto(null, null, null, null, null, null, false, browserType);
                case "Peoples Trust":
                    return new Site_PeoplesTrust_Home(null, null, null, false, null, Automation.BrowserType.Chrome);
                case "Pillar":
                    return new Site_SageSure_Home(null, null, null, Site_SageSure_Home.Company.Pillar, false, null, browserType);
                case "Progressive":
                case "ProgressiveForAgentsOnly":
                case "Progressive For Agents Only":
                    return new Site_Progressive_Home(null, null, null, null, null, null, false, null, browserType, false);
                case "Rocket MGA":
                    return new Site_RocketMGA_Flood(null, null, null, null, false, browserType);
                case "Root":
                    return new Site_Root_Auto(null, null, null, null, null, null, false, browserType,false);
                case "Safeco":
                    return new Site_Safeco_Auto(null, null, null, null, null, null, false, browserType);
                case "Safepoint":
                    return new Site_Safepoint_Home(null, null, null, false, null, browserType);
                case "SafePort":
                    return new Site_SageSure_Home(null, null, null, Site_SageSure_Home.Company.SafePort, false, null, browserType);
                case "SageSure":
                    return new Site_SageSure_Home(null, null, null, Site_SageSure_Home.Company.SageSureFL, false, null, browserType);
                case "Sagesure Surplus Lines":
                case "Wilshire":
                    return new Site_SageSure_Home(null, null, null, Site_SageSure_Home.Company.WICTX, false, null, browserType);
                case "Security First":
                    return new Site_SecurityFirst_Home2(null, null, null, false, null, Automation.BrowserType.Chrome);
                case "Slide":
                    return new Site_Slide2_Home(null, null, null, false, null, browserType, false);
                case "Southern Insurance Underwriters":
                    return new Site_SouthernInsuranceUnderwriters_Home(null, null, null, false, null, browserType);
                case "Southern Oak":
                    return new Site_SouthernOak_Home(null, null, null, false, null, browserType);
                case "Spinnaker":
                    return new Site_Spinnaker_Home(null, null, null, false, null, browserType);
                case "Miverel Personal Lines":
                    return new Site_MiverelPersonalLines_Home(null, null, null, false, null,browserType, false);
                case "QuabeTo":
                    return new Site_QuabeTo_Auto(null, null, null, null, null, null, false, browserType, false);
                case "Stillwater":
                    return new Site_Stillwater_Home(null, null, null, false, null, browserType);
                case "Texas Fair Plan":
                    return new Site_TexasFairPlan_Home(null, null, null, false, null, Automation.BrowserType.Chrome);
                case "Texas Security General":
                    return new Site_TexasSecurityGeneral_Home(null, null, null, false, null, browserType);
                case "The General":
                    return new Site_The_General_Auto(null, null, null, null, null, null, false, browserType, false);
                case "Tower Hill":
                case "Tower Hill Flood":
                    // Both names open the same site class, matching the credential switch in
                    // Start, which maps the second name to the first name's login.
                    return new Site_TowerHill_Home(null, null, null, null, false, null, browserType,false);
                case "Travelers":
                    return new Site_Travelers_Home(null, null, null, false, null, browserType);
                case "Trident":
                    return new Site_Trident_Home(null, null, null, false, null, browserType,false);
                case "TypTap":
                    return new Site_TypTap_Home(null, null, null, false, null, browserType);
                case "TWIA":
                    return new Site_TWIA_Home(null, null, null, false, null, browserType);
                case "Unique":
                    return new Site_Unique_Home(null, null, null, false, null, browserType);
                case "Universal North America":
                case "Universal NA":
                    return new Site_UniversalNorthAmerica_Home(null, null, null, false, null, browserType);
                case "Universal PC":
                    return new Site_UniversalPC2_Home(null, null, null, false, null, browserType);
                case "VYRD":
                    return new Site_VYRD_Home(null, null, null, false, null, browserType);
                case "Wellington":
                    return new Site_Wellington_Home(null, null, null, false, null, browserType);
                case "Western World":
                    return new Site_WesternWorld_Home(null, null, null, false, null, browserType);
                case "Mirabex Flood":
                case "Mirabex Flood (NFIP)":
                case "Mirabex Flood (Hiscox)":
                    return new Site_Mirabex_Flood(null, null, null, null, false, browserType);
                // Torrent logins
                case "Allstate (Torrent)":
                // This name and every case below it, including some without the suffix, open one
                // shared flood site class, which gets the untrimmed carrierName as its last
                // argument.
                case "American Traditions (Torrent)":
                case "Auto Owners (Torrent)":
                case "AutoOwners":
                case "Auto Owners Insurance":
                case "Bankers (Torrent)":
                case "Centauri (Torrent)":
                case "Florida Family (Torrent)":
                case "Frontline (Torrent)":
                case "Glacier (Torrent)":
                case "National General (Torrent)":
                case "Olympus Flood":
                case "Olympus Flood (Torrent)":
                case "Safehold Special Risk (Torrent)":
                case "Safepoint (Torrent)":
                case "Selective Flood (Torrent)":
                case "The Hartford (Torrent)":
                case "Tower Hill (Torrent)":
                case "Universal NA (Torrent)":
                    return new Site_Torrent_Flood(null, null, null, null, false, browserType,carrierName);
                default:
                    // The message names the static carrier field, not the carrierName parameter;
                    // the two match only when Start is the caller. The message box is owned by a
                    // new topmost form.
                    MessageBox.Show(new Form { TopMost = true }, "Carrier " + carrier + " Not found.", "No Carrier Found");
                    return null;
            }
        }
    }
}
