/*
 * Runs a homeowners quote for one carrier chosen by its site name and reports the outcome on the
 * form and in a Windows tray balloon. QuoteSelectedSite sets the shared browserType field and then
 * dispatches to one execute method, which reads client and property data from QRGlobals. Site_
 * types take the form and a browser type, are disposed by a using block, and are run inside their
 * own try. Service_ types take no browser and return a string that DisplayVipQuoteTrayNotification
 * shows as a premium or as text. Some carriers choose between the two paths per call through
 * Run...UsingSite checks, including the flood checks here that read carrier defaults and the
 * state's list of API sites.
 */
#region Using directives

using CyviRix.Automation;
using CyviRix.EllaNia;
using CyviRix.ASI;
using RestSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Timers;
using System.Windows.Forms;

#endregion Using directives

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        /// <summary>
        /// Returns true to quote on the website and false to use the API. A carrier default named
        /// TorrentFloodUseWebSite that parses as true forces the website. Otherwise the website is
        /// still chosen unless the carrier appears in the API site list for flood in the property's
        /// state. Example: no default, state FL, list ["Torrent"], carrier "Torrent" gives false,
        /// so the API is used.
        /// </summary>
        private bool RunTorrentFloodUsingSite(HO ho, Client client, string carrier)
        {
            // GetCarrierDefaults is called with the quoting agency user and a fixed identifier
            // string, and the returned list is then searched by DefaultName.
            List<CarrierDefault> defaults = CyviRix.EllaNia.QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "9363e73f-eee4-4af1-b256-564fa85e711b");
            // When no entry has this name, ?. yields null and bool.TryParse(null) returns false,
            // so the flag stays false. A value such as "yes" also fails to parse and gives false.
            // "True" and "true" both parse, because bool.TryParse ignores case.
            bool.TryParse(defaults.FirstOrDefault(x => x.DefaultName == "TorrentFloodUseWebSite")?.DefaultValue, out var useWebSiteByDefault);
            if (useWebSiteByDefault) return true;
            else
            {
                var stateOfProperty = ho.State;
                // Falls back to the client's state when the property state is null, empty or
                // whitespace. If both are blank, the blank value is passed to the lookup as it is.
                if (string.IsNullOrWhiteSpace(stateOfProperty)) stateOfProperty = client.State;
                List<string> apiSites = CyviRix.EllaNia.QRFrontDoorClient.GetAPISitesByFormTypeAndState("Flood", stateOfProperty);
                // An empty list sends every carrier to the website. Otherwise the carrier name
                // must equal a list entry exactly, since List<string>.Contains compares
                // case-sensitively, for the API to be chosen.
                if (apiSites.Count == 0 || !apiSites.Contains(carrier)) return true;
                else return false;
            }
        }

        /// <summary>
        /// Returns true for the Mirabex flood website and false for the API. The rules are the same
        /// as for Torrent, but this reads the MirabexFloodUseWebSite setting.
        /// </summary>
        private bool RunMirabexFloodUsingSite(HO ho, Client client, string carrier)
        {
            // Uses a different fixed identifier from the Torrent lookup, so each carrier's
            // defaults are fetched separately on every call.
            List<CarrierDefault> defaults = CyviRix.EllaNia.QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "a0fedfa6-33b1-11ea-b9f6-000d3a7ae61a");
            bool.TryParse(defaults.FirstOrDefault(x => x.DefaultName == "MirabexFloodUseWebSite")?.DefaultValue, out var useWebSiteByDefault);
            if (useWebSiteByDefault) return true;
            else
            {
                var stateOfProperty = ho.State;
                if (string.IsNullOrWhiteSpace(stateOfProperty)) stateOfProperty = client.State;
                // The same "Flood" list is fetched for the state as in the Torrent check, so only
                // the carrier argument decides whether this carrier is listed.
                List<string> apiSites = CyviRix.EllaNia.QRFrontDoorClient.GetAPISitesByFormTypeAndState("Flood", stateOfProperty);
                if (apiSites.Count == 0 || !apiSites.Contains(carrier)) return true;
                else return false;
            }
        }

        /// <summary>
        /// Takes no inputs, and ignores both carrier defaults and the property state, unlike the
        /// Torrent and Mirabex checks.
        /// </summary>
        private bool RunFloodRiskSolutionsUsingSite()
        {
            // This is default to Web Site for now
            return true;
        }

        /// <summary>
        /// Turns a service result string into a tray balloon title. A numeric result is shown as a
        /// premium in currency format, for example "1234.5" for carrier "Edison" gives "Edison
        /// quote completed." followed by "Premium = $1,234.50" under an en-US culture. Any other
        /// result, such as an error text, is appended raw on the second line. A null or blank
        /// result takes the text branch and leaves the second line empty.
        /// </summary>
        private void DisplayVipQuoteTrayNotification(string carrier, string result)
        {
            string notificationTitle;
            string notificationMessage = "For more details view the full result on the Overview Tab.";
            if (!string.IsNullOrWhiteSpace(result) && CF.IsNumeric(result))
            {
                notificationTitle = string.Format("{0} quote completed." + Environment.NewLine + "Premium = {1:C}", carrier, Convert.ToDouble(result));
            }
            else
            {
                notificationTitle = $"{carrier} quote completed." + Environment.NewLine + result;
            }

            // The message body is always the same fixed pointer to the Overview tab; only the
            // title changes with the result.
            DisplayWindowsTrayNotification(notificationTitle, notificationMessage);
        }
        /// <summary>
        /// Creates the tray icon when needed and shows a balloon on it. Passing components to the
        /// NotifyIcon constructor adds the icon to the form's container, so it is disposed along
        /// with the other components. If creation fails, the error is logged, the second check sees
        /// no icon and no balloon is shown, and the method does not throw.
        /// </summary>
        private void DisplayWindowsTrayNotification(string notificationTitle, string notificationMessage)
        {
            // Create QRNotifyIcon instance if missing
            if (QRNotifyIcon?.Icon == null)
            {
                try
                {
                    // The icon image is loaded from the resources of FormQuoteRush, not of this
                    // form. If GetObject returns null, no exception is raised but Icon stays null,
                    // so the later check silently skips the balloon.
                    QRNotifyIcon = new NotifyIcon(components)
                    {
                        Icon = (Icon)new ComponentResourceManager(typeof(FormQuoteRush)).GetObject("QRNotifyIcon.Icon"),
                        Text = "QuoteRush"
                    };
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged, not the stack trace, and it goes to
                    // the QuoteRush log.
                    Logging.writeLog("Unable to create new QuoteRUSH Notification Icon" +
                        Environment.NewLine + ex.Message, "QuoteRush");
                }
            }

            // Display a balloon tip if in Windows Tray
            if (QRNotifyIcon?.Icon != null)
            {
                // Balloon tips only appear for a visible tray icon. The icon is left visible after
                // the balloon closes.
                QRNotifyIcon.Visible = true;
                // 5000 is the timeout in milliseconds as passed to ShowBalloonTip.
                // ToolTipIcon.None shows the balloon without a warning or info glyph.
                QRNotifyIcon.ShowBalloonTip(5000, notificationTitle, notificationMessage, ToolTipIcon.None);
            }
        }

        #region Notifications

        /// <summary>
        /// Each of the three overloads builds the same title from the quote's SiteName and Premium,
        /// and differs only in the quote type it accepts. The C format specifier yields currency
        /// text for numeric premiums under the current culture.
        /// </summary>
        internal void DisplayQuoteNotification(PropertyQuote PQ)
        {
            DisplayWindowsTrayNotification(string.Format("{0} quote added." + Environment.NewLine + "Premium = {1:C}", PQ.SiteName, PQ.Premium), "For more details view the full quote on the Overview Tab.");
        }

        /// <summary>
        /// Same title and body as the PropertyQuote overload, built from an AutoQuote.
        /// </summary>
        internal void DisplayQuoteNotification(AutoQuote AQ)
        {
            DisplayWindowsTrayNotification(string.Format("{0} quote added." + Environment.NewLine + "Premium = {1:C}", AQ.SiteName, AQ.Premium), "For more details view the full quote on the Overview Tab.");
        }

        /// <summary>
        /// Same title and body as the PropertyQuote overload, built from a FloodQuote.
        /// </summary>
        internal void DisplayQuoteNotification(FloodQuote FQ)
        {
            DisplayWindowsTrayNotification(string.Format("{0} quote added." + Environment.NewLine + "Premium = {1:C}", FQ.SiteName, FQ.Premium), "For more details view the full quote on the Overview Tab.");
        }

        #endregion Notifications
        #region Home New Methods

        /// <summary>
        /// Quotes one carrier by its exact display name. The method resets the Next Site state,
        /// picks the browser type and runs the matching handler. A name that matches no case runs
        /// nothing, yet the status still becomes "Quote Complete". After the try/catch, a lead in
        /// New Lead or Verified moves to Quoted whether the quote succeeded, failed inside a
        /// handler, or threw.
        /// </summary>
        private void QuoteSelectedSite(string currentSite)
        {
            try
            {
                // The Next Site button and QRGlobals.NextSite are set before any handler runs, so
                // both hold these values for the whole quote.
                btnNextSite.Enabled = true;
                QRGlobals.NextSite = false;

                // browserType is a form field that most Site_ handlers pass to their constructors.
                // It must be assigned before the switch, or they would use the value left from the
                // previous site.
                browserType = CF.GetBrowserTypeForHome(currentSite);

                // Case labels are exact, case-sensitive strings. Several names share a handler,
                // for example "AAA" and "American Home" both run executeAAAHome, and "Citizens"
                // and "Citizens Policy Center" both run executeCitizens.
                switch (currentSite)
                {
                    case "AAA":
                    case "American Home":
                        executeAAAHome();
                        break;

                    case "Allied Trust":
                        executeAlliedTrust();
                        break;

                    case "Allstate":
                        executeAllstate();
                        break;

                    case "All Risks":
                        executeAllRisks();
                        break;

                    case "American Integrity":
                        executeAmericanIntegrity();
                        break;

                    case "American Modern":
                        executeAmericanModern();
                        break;

                    case "American Risk":
                        executeAmericanRisk();
                        break;

                    case "American Traditions":
                        executeAmericanTraditions();
                        break;

                    case "Amwins":
                        executeAmwins();
                        break;

                    case "Annex":
                        executeAnnex();
                        break;

                    case "Atlas General":
                        executeAtlasGeneral();
                        break;

                    case "Auto Owners":
                        executeAutoOwnersHome();
                        break;

                    case "Bass Underwriters":
                        executeBassUW();
                        break;

                    case "Cabrillo":
                    case "Cabrillo - Palomar":
                    case "Cabrillo - Safe Harbor":
                    case "Cabrillo - Spinnaker":
                    case "Cabrillo - Surplus":
                    case "Cabrillo - US Coastal PC":
                        // All six Cabrillo names reach one handler, which receives the exact name
                        // as the company to quote.
                        executeCabrillo(currentSite);
                        break;

                    case "Centauri":
                        executeCentauri();
                        break;

                    case "Citizens":
                    case "Citizens Policy Center":
                        executeCitizens();
                        break;

                    case "Clearinghouse":
                        executeClearinghouse();
                        break;

                    case "Coastal Select":
                        executeGeoVeraCoastalSelect();
                        break;

                    case "Columbia Lloyds":
                        executeColumbiaLloyds();
                        break;

                    case "Cypress":
                        executeCypress();
                        break;

                    case "Edison":
                        // Edison, Florida Peninsula and Ovation receive the site name, because
                        // Edison and Florida Peninsula share one site class that needs it to know
                        // which carrier to run.
                        executeEdison(currentSite);
                        break;

                    case "Florida Family":
                        executeFloridaFamily();
                        break;

                    case "Florida Peninsula":
                        executeFloridaPeninsula(currentSite);
                        break;

                    case "ForemostStar":
                        executeForemostStar();
                        break;

                    case "Frontline":
                        executeFrontline();
                        break;

                    case "GeoVera":
                        executeGeoVera();
                        break;

                    case "Hippo":
                        executeHippo();
                        break;

                    case "Guard":
                        executeGuard();
                        break;

                    case "Heritage":
                        executeHeritage();
                        break;

                    case "HomeOwners Choice":
                        executeHomeOwnersChoice();
                        break;

                    case "Homeowners of America":
                        executeHomeOwnersOfAmerica();
                        break;

                    case "Lemonade":
                        executeLemonade();
                        break;

                    case "Loggerhead":
                        executeLoggerhead();
                        break;

                    case "Mercury":
                        executeMercury();
                        break;

                    case "Monarch":
                        executeMonarch();
                        break;

                    case "National General":
                        executeNatonalGeneral();
                        break;

                    case "National Summit":
                        executeNationalSummit();
                        break;

                    case "Olympus":
                        executeOlympus();
                        break;

                    case "Orion180":
                        executeOrion180();
                        break;

                    case "Ovation":
                        executeOvation(currentSite);
                        break;

                    case "Pacific Specialty":
                        executePacificSpecialty();
                        break;

                    case "Patriot Select":
                        executePatriotSelect();
                        break;

                    case "Peoples Trust":
                        executePeoplesTrust();
                        break;

                    case "Progressive":
                        executeProgressive();
                        break;

                    case "Safeco":
                        executeSafeco();
                        break;

                    case "Safepoint":
                        executeSafepoint();
                        break;

                    case "SafePort":
                    // SafePort and SageSure share the SageSure service, so the tray notification
                    // says SageSure for both.
                    case "SageSure":
                        executeSageSure();
                        break;

                    case "Security First":
                        // Security First is the only handler here called with an explicit false
                        // argument.
                        executeSecurityFirst(false);
                        break;

                    case "Slide":
                        executeSlide();
                        break;

                    case "Southern Insurance Underwriters":
                        executeSouthernInsuranceUnderwriters();
                        break;

                    case "Southern Oak":
                        executeSouthernOak();
                        break;

                    case "Spinnaker":
                        executeSpinnaker();
                        break;

                    case "Miverel Personal Lines":
                        executeMiverelPersonalLines();
                        break;

                    case "Stillwater":
                        executeStillwater();
                        break;

                    case "Texas Fair Plan":
                        executeTexasFairPlan();
                        break;

                    case "Texas Security General":
                        executeTexasSecurityGeneral();
                        break;

                    case "Tower Hill":
                        executeTowerHill();
                        break;

                    case "Travelers":
                        executeTravelers();
                        break;

                    case "Trident":
                        executeTrident();
                        break;

                    case "TWIA":
                        executeTWIA();
                        break;

                    case "TypTap":
                        executeTypTap();
                        break;

                    case "Unique":
                        executeUnique();
                        break;

                    case "Universal PC":
                        executeUniversalPC();
                        break;

                    case "Universal North America":
                        executeUniversalNorthAmerica();
                        break;

                    case "VYRD":
                        executeVYRD();
                        break;

                    case "Wellington":
                        executeWellington();
                        break;

                    case "Western World":
                        executeWesternWorld();
                        break;
                }
                // Site-based handlers catch and log their own errors, so this line is reached even
                // when such a quote failed. Only exceptions from handlers without their own catch
                // land in the catch below. Examples are the API calls for All Risks, SageSure,
                // Cabrillo, Miverel, Clearcover and the API branches of Progressive, Edison,
                // Florida Family, Florida Peninsula, Frontline and American Integrity.
                txtQRStatus.Text = "Quote Complete";
            }
            catch (Exception ex)
            {
                // Reached only when a handler lets an exception out. For Site_ handlers that
                // happens when the constructor or Dispose throws, since only StartQuote sits
                // inside their own try.
                txtQRStatus.Text = "Error Quoting";
                // Logs the site name and message without the stack trace, unlike the per-carrier
                // logs written by the handlers.
                Logging.writeLog($"ERROR: {currentSite}" + Environment.NewLine + ex.Message, "QuoteRush");
            }

            // Update the Client status based on Quote
            if (cboStatus.Text == "New Lead" || cboStatus.Text == "Verified")
            {
                cboStatus.Text = "Quoted";
                // Refresh repaints the combo box at once, so the new status shows while the UI
                // thread may still be busy.
                cboStatus.Refresh();
                // The in-memory client and the server record are both updated, keyed by the
                // client's Id as a string, so they stay in step.
                QRGlobals.client.LeadStatus = cboStatus.Text;
                QRFrontDoorClient.UpdateStatus("Quoted", QRGlobals.client.Id.ToString());
            }
        }

        /// <summary>
        /// Pattern shared by the Site_ handlers: the constructor takes the form, QRGlobals.client,
        /// QRGlobals.ho, false, null and the browser type. The using block disposes the object even
        /// when StartQuote throws. A failure is logged twice, as a pointer line in the QuoteRush
        /// log and as the message plus stack trace in the carrier's own log file.
        /// </summary>
        private void executeAllstate()
        {
            using (Site_Allstate_Home allstate = new Site_Allstate_Home(
                 this,
                 QRGlobals.client,
                 QRGlobals.ho,
                 false, null, browserType)
            )
            {
                try
                {
                    allstate.StartQuote();
                }
                catch (Exception ex)
                {
                    // CarrierName and LogFileName are read from the same instance after the
                    // failure, so each carrier's errors go to its own file.
                    Logging.writeLog("Error occurred in " + allstate.CarrierName + " and recorded to the " + allstate.LogFileName + " Log File", "QuoteRush");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, allstate.LogFileName);
                }
            }
        }

        /// <summary>
        /// StartQuote's string goes straight to the tray balloon, where a numeric result shows as a
        /// premium and anything else shows as text.
        /// </summary>
        private void executeAllRisks()
        {
            Service_AllRisks_Home allRisksAPI = new Service_AllRisks_Home(
                QRGlobals.client,
                QRGlobals.ho,
                false, null);

            string result = allRisksAPI.StartQuote();
            DisplayVipQuoteTrayNotification("All Risks", result);
        }

        /// <summary>
        /// Same Site_ pattern as Allstate, using the AAA home site class for both AAA names.
        /// </summary>
        private void executeAAAHome()
        {
            using (Site_AAA_Home aaa = new Site_AAA_Home(this,
                 QRGlobals.client,
                 QRGlobals.ho,
                 false, null, browserType)
            )
            {
                try
                {
                    aaa.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + aaa.CarrierName + " and recorded to the " + aaa.LogFileName + " Log File", "QuoteRush");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, aaa.LogFileName);
                }
            }
        }

        /// <summary>
        /// Same Site_ pattern as Allstate, for Allied Trust.
        /// </summary>
        private void executeAlliedTrust()
        {
            using (Site_AlliedTrust_Home allied = new Site_AlliedTrust_Home(this,
                 QRGlobals.client,
                 QRGlobals.ho,
                 false, null, browserType)
            )
            {
                try
                {
                    allied.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + allied.CarrierName + " and recorded to the " + allied.LogFileName + " Log File", "QuoteRush");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, allied.LogFileName);
                }
            }
        }

        /// <summary>
        /// Reads the American Integrity defaults once and reuses them for routing and for both
        /// eligibility checks. The site path makes one quote. The API path can make up to three
        /// quotes in a fixed order: the base quote, then one built with the fifth constructor
        /// argument true if HO3-as-DP3 is eligible, then one built with the seventh argument true
        /// if DP3-as-DP1 is eligible. Each quote raises its own balloon, so a policy eligible for
        /// both shows three.
        /// </summary>
        private void executeAmericanIntegrity()
        {
            var defaults = GetAmericanIntegrityDefaults();
            bool runUsingSite = RunAmericanIntegrityUsingSite(QRGlobals.ho, defaults);
            if (runUsingSite)
            {
                using (Site_AmericanIntegrity_Home AmericanIntegrity = new Site_AmericanIntegrity_Home(this,
                     QRGlobals.client,
                     QRGlobals.ho,
                     false, null, browserType)
                )
                {
                    try
                    {
                        AmericanIntegrity.StartQuote();
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error occurred in " + AmericanIntegrity.CarrierName + " and recorded to the " + AmericanIntegrity.LogFileName + " Log File", "QuoteRush");
                        Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, AmericanIntegrity.LogFileName);
                    }
                }
            }
            else
            {
                // Records whether the HO3-as-DP3 run took place, because the DP1 eligibility check
                // receives it.
                bool alreadyAsHO3 = false;
                Service_AmericanIntegrity_Home Service_AmericanIntegrity = new Service_AmericanIntegrity_Home(QRGlobals.client,
                    QRGlobals.ho,
                    false, null, false, false, false);
                // None of the three service calls is inside a try. An exception in one skips the
                // later runs and reaches QuoteSelectedSite's catch.
                string result = Service_AmericanIntegrity.StartQuote();
                DisplayVipQuoteTrayNotification("American Integrity", result);
                if (Service_AmericanIntegrity_Home.IsEligibleToQuoteHO3AsDP3(QRGlobals.ho, defaults))
                {
                    // tryHO3 is always true inside this block, so alreadyAsHO3 becomes true only
                    // when the HO3-as-DP3 run actually happens.
                    bool tryHO3 = true;
                    alreadyAsHO3 = tryHO3;
                    Service_AmericanIntegrity = new Service_AmericanIntegrity_Home(
                        QRGlobals.client,
                        QRGlobals.ho,
                        false, null, tryHO3, false, false);
                    result = Service_AmericanIntegrity.StartQuote();
                    DisplayVipQuoteTrayNotification("American Integrity", result);
                }

                // The check gets alreadyAsHO3, so whether the DP1 run happens can depend on the
                // previous step as well as on the property and defaults.
                if (Service_AmericanIntegrity_Home.IsEligibleToQuoteDP3AsDP1(QRGlobals.ho, alreadyAsHO3, defaults))
                {
                    Service_AmericanIntegrity = new Service_AmericanIntegrity_Home(
                        QRGlobals.client,
                        QRGlobals.ho,
                        false, null, false, false, true);
                    result = Service_AmericanIntegrity.StartQuote();
                    DisplayVipQuoteTrayNotification("American Integrity", result);
                }
            }
        }

        /// <summary>
        /// Same Site_ pattern as Allstate, for American Risk.
        /// </summary>
        private void executeAmericanRisk()
        {
            using (Site_AmericanRisk_Home AmericanRisk = new Site_AmericanRisk_Home(this,
                 QRGlobals.client,
                 QRGlobals.ho,
                 false, null, browserType)
            )
            {
                try
                {
                    AmericanRisk.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + AmericanRisk.CarrierName + " and recorded to the " + AmericanRisk.LogFileName + " Log File", "QuoteRush");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, AmericanRisk.LogFileName);
                }
            }
        }

        /// <summary>
        /// Routes Progressive by RunASIProgressiveUsingSite, passing the client, the property and
        /// false. The site path also receives the auto policy, driver list and auto list from
        /// QRGlobals plus a trailing false. The API path uses only the client and property.
        /// </summary>
        private void executeProgressive()
        {
            bool runUsingSite = RunASIProgressiveUsingSite(QRGlobals.client, QRGlobals.ho, false);
            if (runUsingSite)
            {
                using (Site_Progressive_Home progressive = new Site_Progressive_Home(this,
                     QRGlobals.client,
                     QRGlobals.ho,
                     QRGlobals.autoPolicy,
                     QRGlobals.DriversList,
                     QRGlobals.AutosList,
                     false, null, browserType, false)
                )
                {
                    try
                    {
                        progressive.StartQuote();
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error occurred in " + progressive.CarrierName + " and recorded to the " + progressive.LogFileName + " Log File", "QuoteRush");
                        Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, progressive.LogFileName);
                    }
                }
            }
            else
            {
                // The service path raises a tray balloon with the result, while the site path
                // shows none here.
                Service_Progressive_Home progressiveAPI = new Service_Progressive_Home(
                    QRGlobals.client,
                    QRGlobals.ho,
                    false, null, false);
                string result = progressiveAPI.StartQuote();
                DisplayVipQuoteTrayNotification("Progressive", result);
            }
        }

        /// <summary>
        /// Unlike All Risks, the StartQuote call is inside a try. A failure is logged to the
        /// service's own log file, and QuoteSelectedSite still reports "Quote Complete". The
        /// constructor sits outside the try, so an exception from it propagates to the caller.
        /// </summary>
        private void executeAmwins()
        {
            Service_Amwins_Home Service_Amwins = new Service_Amwins_Home(
                        QRGlobals.client,
                        QRGlobals.ho,
                        false, null, false, false);
            try
            {
                var result = Service_Amwins.StartQuote();
                DisplayVipQuoteTrayNotification("Amwins", result);
            }
            catch (Exception ex)
            {
                // Adds " API" to the log line so it can be told apart from site-based entries for
                // the same carrier.
                Logging.writeLog("Error occurred in " + Service_Amwins.CarrierName + " API and recorded to the " + Service_Amwins.LogFileName + " Log File", "QuoteRush");
                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, Service_Amwins.LogFileName);
            }
        }

        /// <summary>
        /// Same guarded service pattern as Amwins, with one fewer boolean argument to the
        /// constructor.
        /// </summary>
        private void executeAnnex()
        {
            Service_Annex_Homeowners_Home Service_Annex = new Service_Annex_Homeowners_Home(
                        QRGlobals.client,
                        QRGlobals.ho,
                        false, null, false);
            try
            {
                var result = Service_Annex.StartQuote();
                DisplayVipQuoteTrayNotification("Annex", result);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error occurred in " + Service_Annex.CarrierName + " API and recorded to the " + Service_Annex.LogFileName + " Log File", "QuoteRush");
                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, Service_Annex.LogFileName);
            }
        }

        /// <summary>
        /// Flood variant of the Annex service. It also takes QRGlobals.flood and no null argument,
        /// and it uses the same guarded pattern and the same "Annex" balloon title as the home
        /// quote.
        /// </summary>
        private void executeAnnexFlood()
        {
            Service_Annex_Flood Service_Annex = new Service_Annex_Flood(
                        QRGlobals.client,
                        QRGlobals.ho,
                        QRGlobals.flood,
                        false, false);
            try
            {
                var result = Service_Annex.StartQuote();
                DisplayVipQuoteTrayNotification("Annex", result);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error occurred in " + Service_Annex.CarrierName + " API and recorded to the " + Service_Annex.LogFileName + " Log File", "QuoteRush");
                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, Service_Annex.LogFileName);
            }
        }

        /// <summary>
        /// Same Site_ pattern as Allstate, for American Traditions.
        /// </summary>
        private void executeAmericanTraditions()
        {
            using (Site_AmericanTraditions_Home AmericanTraditions = new Site_AmericanTraditions_Home(this,
                 QRGlobals.client,
                 QRGlobals.ho,
                 false, null, browserType)
            )
            {
                try
                {
                    AmericanTraditions.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + AmericanTraditions.CarrierName + " and recorded to the " + AmericanTraditions.LogFileName + " Log File", "QuoteRush");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, AmericanTraditions.LogFileName);
                }
            }
        }

        /// <summary>
        /// Same Site_ pattern as Allstate, for Atlas General.
        /// </summary>
        private void executeAtlasGeneral()
        {
            using (Site_AtlasGeneral_Home AtlasGeneral = new Site_AtlasGeneral_Home(this,
                 QRGlobals.client,
                 QRGlobals.ho,
                 false, null, browserType)
            )
            {
                try
                {
                    AtlasGeneral.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + AtlasGeneral.CarrierName + " and recorded to the " + AtlasGeneral.LogFileName + " Log File", "QuoteRush");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, AtlasGeneral.LogFileName);
                }
            }
        }

        /// <summary>
        /// Same Site_ pattern as Allstate, for the Auto Owners home site.
        /// </summary>
        private void executeAutoOwnersHome()
        {
            using (Site_AutoOwners_Home AutoOwnersHome = new Site_AutoOwners_Home(this,
                 QRGlobals.client,
                 QRGlobals.ho,
                 false, null, browserType)
            )
            {
                try
                {
                    AutoOwnersHome.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + AutoOwnersHome.CarrierName + " and recorded to the " + AutoOwnersHome.LogFileName + " Log File", "QuoteRush");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, AutoOwnersHome.LogFileName);
                }
            }
        }

        /// <summary>
        /// Same Site_ pattern as Allstate, for Bass Underwriters.
        /// </summary>
        private void executeBassUW()
        {
            using (Site_Bass_Underwriters_Home BassUW = new Site_Bass_Underwriters_Home(this,
                 QRGlobals.client,
                 QRGlobals.ho,
                 false, null, browserType)
            )
            {
                try
                {
                    BassUW.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + BassUW.CarrierName + " and recorded to the " + BassUW.LogFileName + " Log File", "QuoteRush");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, BassUW.LogFileName);
                }
            }
        }

        /// <summary>
        /// Runs in up to two stages. When the property has RCE set, the Cabrillo site runs first
        /// and its StartQuote string is kept. The service quote then always runs with that string
        /// and the company name. If RCE is false, or the site throws before returning, RCETrayInfo
        /// stays "" and the service receives an empty string.
        /// </summary>
        private void executeCabrillo(string Company)
        {
            string result = null;
            string RCETrayInfo = "";

            if (QRGlobals.ho.RCE)
            {
                using (Site_Cabrillo_Home cab = new Site_Cabrillo_Home(this,
                     QRGlobals.client,
                     QRGlobals.ho,
                     false, null, browserType, Company, true)
                )
                {
                    try
                    {
                        RCETrayInfo = cab.StartQuote();
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error occurred in " + cab.CarrierName + " HF and recorded to the " + cab.LogFileName + " Log File", "QuoteRush");
                        Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, cab.LogFileName);
                    }
                }
            }

            // The service is built outside any try, so its failures reach QuoteSelectedSite's
            // catch. The balloon is titled "Cabrillo" whichever of the six Cabrillo names was
            // chosen.
            Service_Cabrillo_Home Service_Cabrillo = new Service_Cabrillo_Home(
                        QRGlobals.client,
                        QRGlobals.ho,
                        false, null, RCETrayInfo, Company);

            result = Service_Cabrillo.StartQuote();

            DisplayVipQuoteTrayNotification("Cabrillo", result);
        }

        /// <summary>
        /// Chooses the path by the property state alone. Only the exact string "FL" uses the
        /// BriteCore service; any other value, including "fl" or blank, uses the site.
        /// </summary>
        private void executeCentauri()
        {
            if (QRGlobals.ho.State == "FL")
            {
                Service_Centauri_BriteCore_Home centauriAPI = new Service_Centauri_BriteCore_Home(
                        QRGlobals.client,
                        QRGlobals.ho,
                        false, null, false);

                // The balloon call sits inside the try, so it is skipped when StartQuote throws
                // and only the log entries are written.
                string result = "";
                try
                {
                    result = centauriAPI.StartQuote();
                    DisplayVipQuoteTrayNotification("Centauri", result);
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + centauriAPI.CarrierName + " and recorded to the " + centauriAPI.LogFileName + " Log File", "QuoteRush");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, centauriAPI.LogFileName);
                }
            }
            else
            {
                using (Site_Centauri_Home centauriSite = new Site_Centauri_Home(this,
                     QRGlobals.client,
                     QRGlobals.ho,
                     false, null, browserType)
                )
                {
                    try
                    {
                        centauriSite.StartQuote();
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error occurred in " + centauriSite.CarrierName + " Site and recorded to the " + centauriSite.LogFileName + " Log File", "QuoteRush");
                        Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, centauriSite.LogFileName);
                    }
                }
            }
        }

        /// <summary>
        /// Same Site_ pattern as Allstate, using the policy center site for both Citizens names.
        /// </summary>
        private void executeCitizens()
        {
            using (Site_CitizensPolicyCenter_Home CitizensPolicyCenter = new Site_CitizensPolicyCenter_Home(this,
                 QRGlobals.client,
                 QRGlobals.ho,
                 false, null, browserType)
            )
            {
                try
                {
                    CitizensPolicyCenter.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + CitizensPolicyCenter.CarrierName + " HF and recorded to the " + CitizensPolicyCenter.LogFileName + " Log File", "QuoteRush");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, CitizensPolicyCenter.LogFileName);
                }
            }
        }

        /// <summary>
        /// Quotes auto through the Clearcover service. It takes the driver list as an argument,
        /// while the policy, autos and property still come from QRGlobals. The result string is
        /// both shown in a balloon and returned. There is no try, so failures propagate to the
        /// caller.
        /// </summary>
        private string executeClearcover(List<Driver> driversList)
        {
            Service_Clearcover_Auto clearcoverAPI = new Service_Clearcover_Auto(
                QRGlobals.client,
                QRGlobals.ho,
                QRGlobals.autoPolicy,
                driversList,
                QRGlobals.AutosList,
                false, null, false
            );

            string result = clearcoverAPI.StartQuote();
            DisplayVipQuoteTrayNotification("Clearcover", result);
            return result;
        }

        /// <summary>
        /// Same Site_ pattern as Allstate, for Clearinghouse.
        /// </summary>
        private void executeClearinghouse()
        {
            using (Site_Clearinghouse_Home Clearinghouse = new Site_Clearinghouse_Home(this,
                 QRGlobals.client,
                 QRGlobals.ho,
                 false, null, browserType)
            )
            {
                try
                {
                    Clearinghouse.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + Clearinghouse.CarrierName + " HF and recorded to the " + Clearinghouse.LogFileName + " Log File", "QuoteRush");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, Clearinghouse.LogFileName);
                }
            }
        }

        /// <summary>
        /// Service quote with no local try; the result goes to the tray balloon under the Miverel
        /// Personal Lines name.
        /// </summary>
        private void executeMiverelPersonalLines()
        {
            Service_MiverelPersonalLines_Home miverelPersonalLinesAPI = new Service_MiverelPersonalLines_Home(
                QRGlobals.client,
                QRGlobals.ho,
                false, null, false);

            string result = miverelPersonalLinesAPI.StartQuote();
            DisplayVipQuoteTrayNotification("Miverel Personal Lines", result);
        }

        /// <summary>
        /// Passes BrowserType.Chrome instead of the browserType field, so the value chosen in
        /// QuoteSelectedSite has no effect here.
        /// </summary>
        private void executeColumbiaLloyds()
        {
            using (Site_ColumbiaLloyds_Home ColumbiaLloyds = new Site_ColumbiaLloyds_Home(this,
                 QRGlobals.client,
                 QRGlobals.ho,
                 false, null, BrowserType.Chrome)
            )
            {
                try
                {
                    ColumbiaLloyds.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + ColumbiaLloyds.CarrierName + " HF and recorded to the " + ColumbiaLloyds.LogFileName + " Log File", "QuoteRush");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, ColumbiaLloyds.LogFileName);
                }
            }
        }

        /// <summary>
        /// Also fixed to Chrome, and it uses the Site_Cypress2_Home class for the Cypress name.
        /// </summary>
        private void executeCypress()
        {
            using (Site_Cypress2_Home Cypress = new Site_Cypress2_Home(this,
                 QRGlobals.client,
                 QRGlobals.ho,
                 false, null, BrowserType.Chrome)
            )
            {
                try
                {
                    Cypress.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + Cypress.CarrierName + " HF and recorded to the " + Cypress.LogFileName + " Log File", "QuoteRush");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, Cypress.LogFileName);
                }
            }
        }

        /// <summary>
        /// Routes Edison by RunEdisonUsingSite. An RCE amount is looked up only when RCE is set and
        /// the form type equals "HO-3: Home Owners Policy" exactly. Only the service path uses that
        /// amount, while the site path gets the site name instead. Example: a DP-3 form with RCE
        /// set leaves RCETrayInfo "" for the service.
        /// </summary>
        private void executeEdison(string siteName)
        {
            bool runUsingSite = RunEdisonUsingSite(QRGlobals.ho);
            string RCETrayInfo = "";
            if (QRGlobals.ho.RCE && QRGlobals.ho.FormType == "HO-3: Home Owners Policy")
                RCETrayInfo = QRGlobals.GetRCEAmountWithin90Days("Edison", "360Value");
            if (runUsingSite)
            {
                using (Site_EdisonFLPenOvation_Home edison = new Site_EdisonFLPenOvation_Home(this,
                     QRGlobals.client,
                     QRGlobals.ho,
                     siteName,
                     false, null, browserType)
                )
                {
                    try
                    {
                        edison.StartQuote();
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error occurred in " + edison.CarrierName + " HF and recorded to the " + edison.LogFileName + " Log File", "QuoteRush");
                        Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, edison.LogFileName);
                    }
                }
            }
            else
            {
                // Shares its service class with Florida Peninsula, and the Company value selects
                // Edison.
                Service_EdisonFlPenOvation_Home Service_Edison = new Service_EdisonFlPenOvation_Home(
                    QRGlobals.client,
                    QRGlobals.ho,
                    Service_EdisonFlPenOvation_Home.Company.Edison,
                    false, RCETrayInfo, null
                    );
                string result = Service_Edison.StartQuote();
                DisplayVipQuoteTrayNotification("Edison", result);
            }
        }

        /// <summary>
        /// Service quote with no local try, used for both the SafePort and SageSure names.
        /// </summary>
        private void executeSageSure()
        {
            Service_SageSure_Home SageSureAPI = new Service_SageSure_Home(
                QRGlobals.client,
                QRGlobals.ho,
                false, null);

            string result = SageSureAPI.StartQuote();
            DisplayVipQuoteTrayNotification("SageSure", result);
        }

        /// <summary>
        /// Routes Florida Family by RunFloridaFamilyUsingSite. The service branch has no try and
        /// raises a balloon, while the site branch logs its own errors.
        /// </summary>
        private void executeFloridaFamily()
        {
            bool runUsingSite = RunFloridaFamilyUsingSite(QRGlobals.ho);
            if (runUsingSite)
            {
                using (Site_FloridaFamily_Home familyIns = new Site_FloridaFamily_Home(this,
                     QRGlobals.client,
                     QRGlobals.ho,
                     false, null, browserType)
                )
                {
                    try
                    {
                        familyIns.StartQuote();
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error occurred in " + familyIns.CarrierName + " HF and recorded to the " + familyIns.LogFileName + " Log File", "QuoteRush");
                        Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, familyIns.LogFileName);
                    }
                }
            }
            else
            {
                Service_FloridaFamily_Home familyInsAPI = new Service_FloridaFamily_Home(
                    QRGlobals.client,
                    QRGlobals.ho,
                    false, null);
                string result = familyInsAPI.StartQuote();
                DisplayVipQuoteTrayNotification("Florida Family", result);
            }
        }

        /// <summary>
        /// Like executeEdison, but the RCE amount is also looked up for the "DP-3 Dwelling
        /// Fire/Renters" form type. The shared site class receives the site name, and the service
        /// gets Company.FloridaPen.
        /// </summary>
        private void executeFloridaPeninsula(string siteName)
        {
            bool runUsingSite = RunFloridaPeninsulaUsingSite(QRGlobals.ho);
            string RCETrayInfo = "";
            if (QRGlobals.ho.RCE && (QRGlobals.ho.FormType == "HO-3: Home Owners Policy" || QRGlobals.ho.FormType == "DP-3 Dwelling Fire/Renters"))
                RCETrayInfo = QRGlobals.GetRCEAmountWithin90Days("Florida Peninsula", "360Value");

            if (runUsingSite)
            {
                using (Site_EdisonFLPenOvation_Home floridaPen = new Site_EdisonFLPenOvation_Home(this,
                     QRGlobals.client,
                     QRGlobals.ho,
                     siteName,
                     false, null, browserType)
                )
                {
                    try
                    {
                        floridaPen.StartQuote();
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error occurred in " + floridaPen.CarrierName + " HF and recorded to the " + floridaPen.LogFileName + " Log File", "QuoteRush");
                        Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, floridaPen.LogFileName);
                    }
                }
            }
            else
            {
                Service_EdisonFlPenOvation_Home Service_FloridaPen = new Service_EdisonFlPenOvation_Home(
                    QRGlobals.client,
                    QRGlobals.ho,
                    Service_EdisonFlPenOvation_Home.Company.FloridaPen,
                    false, RCETrayInfo, null);
                string result = Service_FloridaPen.StartQuote();
                DisplayVipQuoteTrayNotification("Florida Peninsula", result);
            }
            // The caller sets the same status after the switch. If the service throws, this line
            // is skipped and the caller shows "Error Quoting".
            txtQRStatus.Text = "Quote Complete";
        }

        /// <summary>
        /// Chooses the path from form controls rather than from QRGlobals.ho. A "Mobile Home"
        /// structure always uses the mobile home site. Any other structure uses the standard site
        /// only when the property state is not FL, and the upper-casing means "fl" also counts as
        /// FL. A non-mobile-home property in FL runs nothing, and the caller still reports "Quote
        /// Complete".
        /// </summary>
        private void executeForemostStar()
        {
            if (cboStructureType.Text == "Mobile Home")
            {
                using (Site_ForemostStarMH__Home ForemostStarMH = new Site_ForemostStarMH__Home(this,
                     QRGlobals.client,
                     QRGlobals.ho,
                     false, null, browserType)
                )
                {
                    try
                    {
                        ForemostStarMH.StartQuote();
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error occurred in " + ForemostStarMH.CarrierName + " and recorded to the " + ForemostStarMH.LogFileName + " Log File", "QuoteRush");
                        Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, ForemostStarMH.LogFileName);
                    }
                }
            }
            else if (cboPropertyState.Text.ToUpper() != "FL")//PROPERTY NOT IN FL (Not a mobile HOME)
            {
                using (Site_ForemostStar_Home ForemostStar = new Site_ForemostStar_Home(this,
                     QRGlobals.client,
                     QRGlobals.ho,
                     false, null, browserType)
                )
                {
                    try
                    {
                        ForemostStar.StartQuote();
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error occurred in " + ForemostStar.CarrierName + " and recorded to the " + ForemostStar.LogFileName + " Log File", "QuoteRush");
                        Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, ForemostStar.LogFileName);
                    }
                }
            }
        }

        /// <summary>
        /// Routes Frontline by RunFrontlineUsingSite(QRGlobals.ho). The service branch has no try
        /// and shows its result in a balloon.
        /// </summary>
        private void executeFrontline(bool WindOnly = false)
        {
            bool runUsingSite = RunFrontlineUsingSite(QRGlobals.ho);
            if (runUsingSite)
            {
                using (Site_Frontline_Home Frontline = new Site_Frontline_Home(this,
                     QRGlobals.client,
                     QRGlobals.ho,
                     false, null, browserType)
                )
                {
                    try
                    {
                        Frontline.StartQuote();
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error occurred in " + Frontline.CarrierName + " and recorded to the " + Frontline.LogFileName + " Log File", "QuoteRush");
                        Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, Frontline.LogFileName);
                    }
                }
            }
            else
            {
                Service_Frontline_Home frontline = new Service_Frontline_Home(
                    QRGlobals.client,
                    QRGlobals.ho,
                    false, null);
                string result = frontline.StartQuote();
                DisplayVipQuoteTrayNotification("Frontline", result);
            }
        }

        /// <summary>
        /// GeoVera and Coastal Select share Site_GeoVera_Home and differ only in the Company value
        /// passed to the constructor.
        /// </summary>
        private void executeGeoVera()
        {
            using (Site_GeoVera_Home GeoVera = new Site_GeoVera_Home(this,
                 QRGlobals.client,
                 QRGlobals.ho,
                 Site_GeoVera_Home.Company.GeoVera,
                 false, null, browserType)
            )
            {
                try
                {
                    GeoVera.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + GeoVera.CarrierName + " and recorded to the " + GeoVera.LogFileName + " Log File", "QuoteRush");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, GeoVera.LogFileName);
                }
            }
        }

        /// <summary>
        /// Coastal Select runs through the GeoVera site class with Company.CoastalSelect, so its
        /// errors are logged under that instance's CarrierName and log file.
        /// </summary>
        private void executeGeoVeraCoastalSelect()
        {
            using (Site_GeoVera_Home GeoVera = new Site_GeoVera_Home(this,
                 QRGlobals.client,
                 QRGlobals.ho,
                 Site_GeoVera_Home.Company.CoastalSelect,
                 false, null, browserType)
            )
            {
                try
                {
                    GeoVera.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + GeoVera.CarrierName + " and recorded to the " + GeoVera.LogFileName + " Log File", "QuoteRush");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, GeoVera.LogFileName);
                }
            }
        }

        /// <summary>
        /// Same Site_ pattern as Allstate, for Hippo.
        /// </summary>
        private void executeHippo()
        {
            using (Site_Hippo_Home Hippo = new Site_Hippo_Home(this,
                 QRGlobals.client,
                 QRGlobals.ho,
                 false, null, browserType)
            )
            {
                try
                {
                    Hippo.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + Hippo.CarrierName + " and recorded to the " + Hippo.LogFileName + " Log File", "QuoteRush");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, Hippo.LogFileName);
                }
            }
        }

        #endregion Home New Methods
    }
}
