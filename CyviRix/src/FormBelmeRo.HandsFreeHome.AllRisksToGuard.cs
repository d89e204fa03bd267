/*
 * Runs a hands-free home quote for one carrier by routing it to that carrier's quoting class.
 * RunHFClients first sets the form's browserType field, which most browser-based handlers pass on,
 * so that assignment must come before the switch. It then picks a handler by the exact carrier
 * name. Most handlers wrap either a disposable Site_ class driven through a browser or a Service_
 * class in a try/catch: a summary line goes to the HandsFree log, the details go to the quote's
 * own log, and the handler returns the premium text or null. Some carriers choose between a site
 * run and a service run per property, and a few chain runs, feeding a replacement-cost value, an
 * eligibility result or a retry flag into the next run.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.ServiceModel;
using System.Text.Json;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Wordprocessing;
using Microsoft.Win32;
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Firefox;
using OpenQA.Selenium.Remote;
using CyviRix.Automation;
using CyviRix.EllaNia;
using CyviRix.ASI;
using Action = System.Action;
using Application = System.Windows.Forms.Application;
using Button = System.Windows.Forms.Button;
using Cookie = OpenQA.Selenium.Cookie;
using Label = System.Windows.Forms.Label;

using Exception = System.Exception;
using SWF = System.Windows.Forms;
using File = System.IO.File;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {

        /// <summary>
        /// Runs one carrier's hands-free home quote for the given client and property. The
        /// handlers' return values are dropped here, except that the Security First and Tower Hill
        /// cases check for an address validation result to decide on a retry.
        /// </summary>
        internal void RunHFClients(string Carrier, Client client, HO ho)
        {
            // When quoting has been cancelled, nothing runs at all, not even the not-set-up record
            // written by the default branch.
            if (!QRGlobals.CancelQuoting)
            {
                //set proper driver for Site_ Object
                browserType = CF.GetBrowserTypeForHome(Carrier);
                // The carrier name must match a case label exactly, including case and spacing.
                // For example, "allstate" or "Tower  Hill" falls to the default branch and is
                // recorded as not set up.
                switch (Carrier)
                {
                    case "Allied Trust":
                        HandsFreeAlliedTrust(client, ho);
                        break;

                    case "All Risks":
                        HandsFreeAllRisks(client, ho);
                        break;

                    case "Allstate":
                        HandsFreeAllstate(client, ho);
                        break;

                    case "American Integrity":
                        HandsFreeAmericanIntegrity(client, ho);
                        break;

                    case "American Modern":
                        HandsFreeAmericanModern(client, ho);
                        break;

                    case "American Risk":
                        HandsFreeAmericanRisk(client, ho);
                        break;

                    case "American Traditions":
                        HandsFreeAmericanTraditions(client, ho);
                        break;

                    case "Amwins":
                        HandsFreeAmwins(client, ho);
                        break;

                    case "Annex":
                        HandsFreeAnnex(client, ho);
                        break;

                    case "Atlas General":
                        HandsFreeAtlasGeneral(client, ho);
                        break;

                    case "Auto Owners":
                        HandsFreeAutoOwnersHome(client, ho);
                        break;

                    case "Bass Underwriters":
                        HandsFreeBassUW(client, ho);
                        break;

                    // All six Cabrillo names share one handler, and the exact name is passed on as
                    // the Company argument so the Cabrillo site and service classes receive the
                    // selected program.
                    case "Cabrillo":
                    case "Cabrillo - Palomar":
                    case "Cabrillo - Safe Harbor":
                    case "Cabrillo - Spinnaker":
                    case "Cabrillo - Surplus":
                    case "Cabrillo - US Coastal PC":
                        HandsFreeCabrillo(client, ho, null, Carrier);
                        break;

                    case "Centauri":
                        HandsFreeCentauri(client, ho);
                        break;

                    // Both Citizens names run the same policy-center site class.
                    case "Citizens":
                    case "Citizens Policy Center":
                        HandsFreeCitizens(client, ho);
                        break;

                    case "Clearinghouse":
                        HandsFreeClearinghouse(client, ho);
                        break;

                    // Coastal Select runs the GeoVera site class with the CoastalSelect company
                    // value rather than a class of its own.
                    case "Coastal Select":
                        HandsFreeGeoVeraCoastalSelect(client, ho);
                        break;

                    case "Columbia Lloyds":
                        HandsFreeColumbiaLloyds(client, ho);
                        break;

                    case "Cypress":
                        HandsFreeCypress(client, ho);
                        break;

                    case "Edison":
                        // Edison and Florida Peninsula hand the carrier name on to the shared
                        // Site_EdisonFLPenOvation_Home class.
                        HandsFreeEdison(client, ho, Carrier);
                        break;

                    case "Florida Family":
                        HandsFreeFloridaFamily(client, ho);
                        break;

                    case "Florida Peninsula":
                        HandsFreeFloridaPeninsula(client, ho, Carrier);
                        break;

                    case "ForemostStar":
                        HandsFreeForemostStar(client, ho);
                        break;

                    case "Frontline":
                        HandsFreeFrontline(client, ho);
                        break;

                    case "GeoVera":
                        HandsFreeGeoVera(client, ho);
                        break;

                    case "Guard":
                        HandsFreeGuard(client, ho);
                        break;

                    case "Heritage":
                        HandsFreeHeritage(client, ho);
                        break;

                    case "Hippo":
                        HandsFreeHippo(client, ho);
                        break;

                    case "HomeOwners Choice":
                        HandsFreeHomeOwnersChoice(client, ho);
                        break;

                    case "Homeowners of America":
                        HandsFreeHomeOwnersOfAmerica(client, ho);
                        break;

                    case "Lemonade":
                        HandsFreeLemonade(client, ho);
                        break;

                    case "Loggerhead":
                        HandsFreeLoggerhead(client, ho);
                        break;

                    case "Mercury":
                        HandsFreeMercury(client, ho);
                        break;

                    case "Monarch":
                        HandsFreeMonarch(client, ho);
                        break;

                    case "National Summit":
                        HandsFreeNationalSummit(client, ho);
                        break;

                    case "National General":
                        HandsFreeNationalGeneral(client, ho);
                        break;

                    case "Olympus":
                        HandsFreeOlympus(client, ho);
                        break;

                    case "Orion180":
                        HandsFreeOrion180(client, ho);
                        break;

                    case "Ovation":
                        HandsFreeOvation(client, ho, Carrier);
                        break;

                    case "Pacific Specialty":
                        HandsFreePacificSpecialty(client, ho);
                        break;

                    case "Patriot Select":
                        HandsFreePatriotSelect(client, ho);
                        break;

                    case "Peoples Trust":
                        HandsFreePeoplesTrust(client, ho);
                        break;

                    case "Progressive":
                        HandsFreeProgressive(client, ho);
                        break;

                    case "Safeco":
                        HandsFreeSafeco(client, ho);
                        break;

                    case "Safepoint":
                        HandsFreeSafepoint(client, ho);
                        break;

                    // SafePort and SageSure share the SageSure service handler.
                    case "SafePort":
                    case "SageSure":
                        HandsFreeSageSure(client, ho);
                        break;

                    case "Security First":
                        {
                            // The first attempt runs with the last flag false. If it returns
                            // exactly "Address Validation issue", the quote runs once more with
                            // that flag true, and the second result is ignored. Any other result,
                            // including null, ends the case.
                            var result = HandsFreeSecurityFirst(client, ho, null, false, false);
                            if (result == "Address Validation issue")
                                HandsFreeSecurityFirst(client, ho, null, false, true);
                            break;
                        }

                    case "Slide":
                        HandsFreeSlide(client, ho);
                        break;

                    case "Southern Insurance Underwriters":
                        HandsFreeSouthernInsuranceUnderwriters(client, ho);
                        break;

                    case "Southern Oak":
                        HandsFreeSouthernOak(client, ho);
                        break;

                    case "Spinnaker":
                        HandsFreeSpinnaker(client, ho);
                        break;

                    case "Miverel Personal Lines":
                        HandsFreeMiverelPersonalLines(client, ho);
                        break;

                    case "Stillwater":
                        HandsFreeStillwater(client, ho);
                        break;

                    case "Texas Fair Plan":
                        HandsFreeTexasFairPlan(client, ho);
                        break;

                    case "Texas Security General":
                        HandsFreeTexasSecurityGeneral(client, ho);
                        break;

                    case "Tower Hill":
                        // Uses the same one-retry pattern as Security First, with the retry flag
                        // in the fourth position. Because this case has no braces, result2 is
                        // scoped to the whole switch block, and it could not reuse the name result
                        // from the braced Security First case.
                        var result2 = HandsFreeTowerHill(client, ho, null, false);
                        if (result2 == "Address Validation issue")
                            HandsFreeTowerHill(client, ho, null, true);
                        break;

                    case "Travelers":
                        HandsFreeTravelers(client, ho);
                        break;

                    case "Trident":
                        HandsFreeTrident(client, ho);
                        break;

                    case "TWIA":
                        HandsFreeTWIA(client, ho);
                        break;

                    case "TypTap":
                        HandsFreeTypTap(client, ho);
                        break;

                    case "Universal North America":
                        HandsFreeUniversalNorthAmerica(client, ho);
                        break;

                    case "Universal PC":
                        HandsFreeUniversalPC(client, ho);
                        break;

                    case "VYRD":
                        HandsFreeVYRD(client, ho);
                        break;

                    case "Wellington":
                        HandsFreeWellington(client, ho);
                        break;

                    case "Western World":
                        HandsFreeWesternWorld(client, ho);
                        break;

                    // A carrier with no hands-free handler still gets a quote record, so the run
                    // shows a zero premium with an explanatory message instead of nothing.
                    default:
                        var agencyUser = CF.GetQuotingAgencyUser();
                        // The logins are read here only for their user access level. State is
                        // upper-cased with null propagation, and the form type is reduced to its
                        // abbreviation.
                        var logins = LoginToolBox.GetCarrierLogins(Carrier, agencyUser.EmailAddress, ho?.State?.ToUpper(), false,
                                                     HO.GetFormTypeAbbreviation(ho?.FormType));
                        // A null login result leaves userAccess null, which means no franchise id.
                        // FranchiseService_Id is filled only for exactly "FRANCHISE".
                        // BotSubmission_Id falls back to Guid.Empty when there is no current bot
                        // submission.
                        var userAccess = logins?.UserAccessList;
                        // Saves a placeholder quote with premium 0 and Vip false. PremiumText is 0
                        // formatted as currency in the current culture, for example "$0.00" under
                        // en-US. The last argument carries the message shown to the user.
                        Quote.SetQuote(
                         ho,
                         new PropertyQuote()
                         {
                             User_Id = agencyUser.Id,
                             AgencyUser_Id = agencyUser.AgencyUser_Id,
                             Agency_Id = QRGlobals.agency.Agency_Id,
                             DatabaseName = QRGlobals.agency.DatabaseName,
                             SiteName = Carrier,
                             Property_Id = ho.Id,
                             FormType = ho.FormType.ToFormType(),
                             BotSubmission_Id = QRGlobals.CurrentBotSubmission != null && QRGlobals.CurrentBotSubmission.Id != Guid.Empty ? QRGlobals.CurrentBotSubmission.Id : Guid.Empty,
                             FranchiseService_Id = userAccess == "FRANCHISE" ? QRGlobals.agency.FranchiseService_Id : Guid.Empty,
                             Vip = false,
                             VirtualBot = QRGlobals.IsVirtualBot,
                             ExecutionType = CF.GetExecutionType(),
                             Premium = 0,
                             PremiumText = string.Format("{0:C}", 0)
                         },
                         "",
                         "Carrier " + Carrier + " is not set up to run in Hands Free. Carrier can be run as a Standard quote only."
                        );
                        break;


                }
            }
        }

        /// <summary>
        /// Quotes All Risks through its service class rather than a browser. The service object is
        /// not disposed. Any exception, including one from its constructor, is caught here and
        /// leaves premium null.
        /// </summary>
        internal string HandsFreeAllRisks(Client C, HO H, TreeNodeClass TN = null)
        {
            string premium = null;


            try
            {
                Service_AllRisks_Home asHome = new Service_AllRisks_Home(C, H, true, TN);
                {
                    // The service's StartQuote result becomes the return value unchanged.
                    premium = asHome.StartQuote();
                }
            }
            catch (Exception e)
            {
                // Only the message is written, with no stack trace, unlike the site handlers,
                // which send the trace to the carrier's own log file.
                Logging.writeLog("Error occurred in All Risks HF " + e.Message, "HandsFree");


            }

            // Null means the quote failed; otherwise this is whatever StartQuote returned.
            return premium;
        }

        /// <summary>
        /// Uses the browser site pattern: the using block disposes the site object whether
        /// StartQuote returns or throws, so whatever it holds is released before the method
        /// returns.
        /// </summary>
        internal string HandsFreeAlliedTrust(Client C, HO H, TreeNodeClass TN = null)
        {
            // The constructor runs outside the try, so an exception there is not logged by this
            // method and passes up to RunHFClients.
            using (Site_AlliedTrust_Home quote = new Site_AlliedTrust_Home(this, C, H, true, TN, browserType))
            {
                try
                {
                    return quote.StartQuote();
                }
                catch (Exception e)
                {
                    // The catch can still read CarrierName and LogFileName because the object
                    // stays in scope until the using block ends. The short note goes to HandsFree
                    // and the full trace to the carrier log.
                    Logging.writeLog("Error occurred in " + quote.CarrierName + " HF and recorded to the " + quote.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, quote.LogFileName);
                }
            }

            // Reached only when StartQuote threw.
            return null;
        }

        /// <summary>
        /// Follows the same disposable site pattern as Allied Trust, with the browserType chosen by
        /// CF.GetBrowserTypeForHome in RunHFClients.
        /// </summary>
        internal string HandsFreeAllstate(Client C, HO H, TreeNodeClass TN = null)
        {
            using (Site_Allstate_Home quote = new Site_Allstate_Home(this, C, H, true, TN, browserType))
            {
                try
                {
                    // Returning from inside the using block still disposes the site object before
                    // the caller receives the text.
                    return quote.StartQuote();
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error occurred in " + quote.CarrierName + " HF and recorded to the " + quote.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, quote.LogFileName);
                }
            }

            // Null tells the caller the Allstate quote threw.
            return null;
        }

        /// <summary>
        /// Runs through the same disposable site pattern; nothing carrier-specific happens here
        /// beyond the class chosen.
        /// </summary>
        internal string HandsFreeWesternWorld(Client C, HO H, TreeNodeClass TN = null)
        {
            using (Site_WesternWorld_Home quote = new Site_WesternWorld_Home(this, C, H, true, TN, browserType))
            {
                try
                {
                    return quote.StartQuote();
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error occurred in " + quote.CarrierName + " HF and recorded to the " + quote.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, quote.LogFileName);
                }
            }

            return null;
        }

        /// <summary>
        /// Quotes American Integrity through its service class or its site class, as chosen by
        /// RunAmericanIntegrityUsingSite. The service path runs up to three quotes: the base
        /// policy, then an HO-3-as-DP-3 quote if eligible, then a DP-3-as-DP-1 quote if eligible.
        /// Each one overwrites premium, so the last quote run is returned. With QRGlobals.Debug
        /// set, the service path is forced and the site runs afterwards too, so the site premium is
        /// the one returned.
        /// </summary>
        internal string HandsFreeAmericanIntegrity(Client C, HO H, TreeNodeClass TN = null)
        {
            string premium = null;
            var debug = false;
            // Loaded outside the try, so a failure here is not caught by this method. The same
            // defaults feed the site decision and both eligibility checks.
            var allCarrierDefaults = GetAmericanIntegrityDefaults();
            try
            {
                var RunSite = RunAmericanIntegrityUsingSite(H, allCarrierDefaults);
                // Debug forces the service path first. RunSite is switched back on after the
                // service result is logged, so both paths run for the same lead.
                if (QRGlobals.Debug)
                {
                    debug = true;
                    RunSite = false;
                }

                if (!RunSite)
                {
                    // Records whether the HO-3-as-DP-3 quote ran, because the DP-3-as-DP-1
                    // eligibility check takes it as an input.
                    var quoteHo3AsDp3 = false;
                    if (debug)
                    {
                        Logging.writeLog("=============================", "American_Integrity_Test");
                        Logging.writeLog("Lead " + C.Id.ToString() + " - " + C.NameFirst + " " + C.NameLast, "American_Integrity_Test");
                    }
                    // This is the base service quote, with all three trailing flags false.
                    var asAmericanIntegrityHome = new Service_AmericanIntegrity_Home(C, H, true, TN, false, false, false);
                    premium = asAmericanIntegrityHome.StartQuote();
                    // For example, if both checks pass, three quotes run and premium ends up as
                    // the DP-1 result. If neither passes, premium stays the base result.
                    if (Service_AmericanIntegrity_Home.IsEligibleToQuoteHO3AsDP3(H, allCarrierDefaults))
                    {
                        var quoteHouse = true;
                        // quoteHouse is always true here. It sets the first trailing flag for the
                        // second run and is copied into quoteHo3AsDp3 for the next check.
                        quoteHo3AsDp3 = quoteHouse;
                        asAmericanIntegrityHome = new Service_AmericanIntegrity_Home(C, H, true, TN, quoteHouse, false, false);
                        premium = asAmericanIntegrityHome.StartQuote();
                    }

                    // The third quote sets only the last trailing flag and runs even when the
                    // HO-3-as-DP-3 quote did not, depending on what the check decides.
                    if (Service_AmericanIntegrity_Home.IsEligibleToQuoteDP3AsDP1(H, quoteHo3AsDp3, allCarrierDefaults))
                    {
                        asAmericanIntegrityHome = new Service_AmericanIntegrity_Home(C, H, true, TN, false, false, true);
                        premium = asAmericanIntegrityHome.StartQuote();
                    }

                    if (debug)
                    {
                        Logging.writeLog("Web Service Quote - Premium = " + premium, "American_Integrity_Test");
                        // This turns the site run on only after the service premium has gone to
                        // the American_Integrity_Test log.
                        RunSite = true;
                    }
                }

                if (RunSite)
                {
                    // The site object is disposed after its quote, and its premium replaces any
                    // service premium set above.
                    using (var quote = new Site_AmericanIntegrity_Home(this, C, H, true, TN, browserType))
                    {
                        Logging.writeLog(quote.CarrierName + " HF started", "HandsFree");
                        try
                        {
                            premium = quote.StartQuote();
                            Logging.writeLog("Result = " + premium, "HandsFree");
                        }
                        catch (Exception e)
                        {
                            // A site error leaves premium at its earlier value: the service
                            // premium in debug mode, or null otherwise.
                            Logging.writeLog(
                                "Error occurred in " + quote.CarrierName + " HF and recorded to the " +
                                quote.LogFileName + " Log File", "HandsFree");
                            Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, quote.LogFileName);
                        }
                    }
                }
                
            }
            catch (Exception e)
            {
                // Catches failures from the site decision, the service runs and the site
                // constructor, logging the message only.
                Logging.writeLog("Error occurred in American Integrity HF " + e.Message, "HandsFree");
            }

            // Returns the site premium, the last service premium, or null.
            return premium;
        }

        /// <summary>
        /// Follows the same disposable site pattern as the other site-only handlers.
        /// </summary>
        internal string HandsFreeAmericanRisk(Client C, HO H, TreeNodeClass TN = null)
        {
            using (Site_AmericanRisk_Home quote = new Site_AmericanRisk_Home(this, C, H, true, TN, browserType))
            {
                try
                {
                    return quote.StartQuote();
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error occurred in " + quote.CarrierName + " HF and recorded to the " + quote.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, quote.LogFileName);
                }
            }

            return null;
        }

        /// <summary>
        /// Atlas General uses the same disposable site pattern, returning null after a logged
        /// failure.
        /// </summary>
        internal string HandsFreeAtlasGeneral(Client C, HO H, TreeNodeClass TN = null)
        {
            using (Site_AtlasGeneral_Home quote = new Site_AtlasGeneral_Home(this, C, H, true, TN, browserType))
            {
                try
                {
                    return quote.StartQuote();
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error occurred in " + quote.CarrierName + " HF and recorded to the " + quote.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, quote.LogFileName);
                }
            }

            return null;
        }

        /// <summary>
        /// Quotes Progressive home either through the site class or through the service class, as
        /// decided by RunASIProgressiveUsingSite with its third argument false. The site class also
        /// receives the global auto policy, drivers list and autos list. Only a successful site
        /// quote returns a value. The service premium is written to the HandsFree log, and the
        /// method then returns null, as it does after a site failure.
        /// </summary>
        internal string HandsFreeProgressive(Client C, HO H, TreeNodeClass TN = null)
        {
            string premium = null;

            // Called before the try, so an exception from this decision is not caught here.
            var RunSite = RunASIProgressiveUsingSite(C, H, false);
            {
                try
                {
                    if (RunSite)
                    {

                        //Get most current quote from Web Site
                        using (Site_Progressive_Home quote = new Site_Progressive_Home(this, C, H, QRGlobals.autoPolicy, QRGlobals.DriversList, QRGlobals.AutosList, true, TN, browserType, false))
                        {
                        

                            try
                            {
                                // Returning from inside the using block disposes the site object
                                // and skips the Result and End log lines below.
                                return quote.StartQuote();
                            }
                            catch (Exception e)
                            {
                                // Site errors are logged here and fall through to the Result line,
                                // with premium still null.
                                Logging.writeLog("Error occurred in " + quote.CarrierName + " HF and recorded to the " + quote.LogFileName + " Log File", "HandsFree");
                                Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, quote.LogFileName);
                            }
                        }
                    }
                    else
                    {
                        //Get most current premium from Web Service
                        Service_Progressive_Home asHome = new Service_Progressive_Home(C, H, true, TN, false);
                        {
                            // The service premium is kept only for the log lines that follow.
                            premium = asHome.StartQuote();
                        }
                    }

                    // Reached after the service run or a failed site run. In the failed case, the
                    // logged premium is empty.
                    Logging.writeLog("Result = " + premium, "HandsFree");
                    Logging.writeLog("End American Strategic HF", "HandsFree");
                }
                catch (Exception e)
                {
                    // Catches service failures and site constructor failures. The stack trace goes
                    // on a separate line, with an empty string when there is none.
                    Logging.writeLog("Error occurred in American Strategic HF " + e.Message, "HandsFree");
                    Logging.writeLog(e.StackTrace ?? "", "HandsFree");
                }
            }

            // Every path that does not return from the site quote ends with null.
            return null;
        }

        /// <summary>
        /// American Traditions runs through the same disposable site pattern.
        /// </summary>
        internal string HandsFreeAmericanTraditions(Client C, HO H, TreeNodeClass TN = null)
        {
            using (Site_AmericanTraditions_Home quote = new Site_AmericanTraditions_Home(this, C, H, true, TN, browserType))
            {
                try
                {
                    return quote.StartQuote();
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error occurred in " + quote.CarrierName + " HF and recorded to the " + quote.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, quote.LogFileName);
                }
            }

            return null;
        }

        /// <summary>
        /// Quotes Amwins through its service class and, on success, shows a tray notification with
        /// the carrier name and premium. The service object is built before the try, so a
        /// constructor failure propagates. A StartQuote failure is logged as an API error and
        /// leaves premium null.
        /// </summary>
        internal string HandsFreeAmwins(Client C, HO H, TreeNodeClass TN = null)
        {
            string premium = null;
            var asHome = new Service_Amwins_Home(C, H, true, TN, false, false);
            try
            {
                premium = asHome.StartQuote();
                // Runs whenever StartQuote returned without throwing, whatever premium text it
                // produced.
                DisplayVipQuoteTrayNotification("Amwins", premium);
            }
            catch (Exception e)
            {
                // The service object exposes the same CarrierName and LogFileName pair as the site
                // classes, so it uses the same two-log layout.
                Logging.writeLog(
                    "Error occurred in " + asHome.CarrierName + " API and recorded to the " +
                    asHome.LogFileName + " Log File", "HandsFree");
                Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace,
                    asHome.LogFileName);
            }

            return premium;
        }

        /// <summary>
        /// Uses the same service-plus-notification pattern as Amwins, with the Annex homeowners
        /// service class and one fewer constructor flag.
        /// </summary>
        internal string HandsFreeAnnex(Client C, HO H, TreeNodeClass TN = null)
        {
            string premium = null;

            var asHome = new Service_Annex_Homeowners_Home(C, H, true, TN, false);
            try
            {
                premium = asHome.StartQuote();
                // The notification is skipped when StartQuote throws, because control jumps to the
                // catch first.
                DisplayVipQuoteTrayNotification("Annex", premium);
            }
            catch (Exception e)
            {
                Logging.writeLog(
                    "Error occurred in " + asHome.CarrierName + " API and recorded to the " +
                    asHome.LogFileName + " Log File", "HandsFree");
                Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace,
                    asHome.LogFileName);
            }

            // Null after a logged failure; otherwise the service result.
            return premium;

        }

        /// <summary>
        /// Auto Owners runs through the same disposable site pattern.
        /// </summary>
        internal string HandsFreeAutoOwnersHome(Client C, HO H, TreeNodeClass TN = null)
        {
            using (Site_AutoOwners_Home quote = new Site_AutoOwners_Home(this, C, H, true, TN, browserType))
            {
                try
                {
                    return quote.StartQuote();
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error occurred in " + quote.CarrierName + " HF and recorded to the " + quote.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, quote.LogFileName);
                }
            }

            return null;
        }

        /// <summary>
        /// Bass Underwriters runs through the same disposable site pattern.
        /// </summary>
        internal string HandsFreeBassUW(Client C, HO H, TreeNodeClass TN = null)
        {
            using (Site_Bass_Underwriters_Home quote = new Site_Bass_Underwriters_Home(this, C, H, true, TN, browserType))
            {
                try
                {
                    return quote.StartQuote();
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error occurred in " + quote.CarrierName + " HF and recorded to the " + quote.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, quote.LogFileName);
                }
            }

            return null;
        }

        /// <summary>
        /// Quotes a Cabrillo program through its service class. When the property asks for RCE, it
        /// first runs the site class in its replacement-cost mode. The site run's StartQuote result
        /// is passed to the service as the rce string, together with the Company name from the
        /// switch.
        /// </summary>
        internal string HandsFreeCabrillo(Client C, HO H, TreeNodeClass TN = null, string Company = null)
        {
            string premium = null;
            // Stays empty when RCE is off or the site run throws, and the service quote still runs
            // with the empty value.
            string rce = "";

            try
            {
                if (H.RCE)
                {
                    // The trailing true selects the site's replacement-cost run. This object is
                    // disposed before the service quote starts.
                    using (Site_Cabrillo_Home quote = new Site_Cabrillo_Home(this, C, H, true, TN, browserType, Company, true))
                    {
                        try
                        {
                            rce = quote.StartQuote();
                        }
                        catch (Exception e)
                        {
                            // A site failure does not stop the service quote below.
                            Logging.writeLog("Error occurred in " + quote.CarrierName + " HF and recorded to the " + quote.LogFileName + " Log File", "HandsFree");
                            Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, quote.LogFileName);
                        }
                    }
                }
                    
                // The service is not disposed, and its result becomes the handler's return value.
                Service_Cabrillo_Home asHome = new Service_Cabrillo_Home(C, H, true, TN, rce, Company);
                {
                    premium = asHome.StartQuote();
                }
            }
            catch (Exception e)
            {
                // Only service failures and site constructor failures reach here, and they leave
                // premium null.
                Logging.writeLog("Error occurred in Cabrillo HF " + e.Message, "HandsFree");
            }

            return premium;
        }

        /// <summary>
        /// Florida properties are quoted through the BriteCore service class; every other state
        /// uses the site class. The branches differ on failure: the service branch returns an empty
        /// string and the site branch returns null.
        /// </summary>
        internal string HandsFreeCentauri(Client C, HO H, TreeNodeClass TN = null)
        {
            // The comparison is exact, so a lowercase "fl" goes to the site branch.
            if (H.State == "FL")
            {
                // The declared type is ServicePropertyCarrier, which supplies the StartQuote,
                // CarrierName and LogFileName members used below.
                ServicePropertyCarrier BriteService = new Service_Centauri_BriteCore_Home(C, H, true, null, false); 
                var premium = "";
                try
                {
                    premium = BriteService.StartQuote();

                }
                catch (Exception e)
                {
                    // Errors on this branch go to the QuoteRush log, not HandsFree.
                    Logging.writeLog("Error occurred in " + BriteService.CarrierName + " and recorded to the " + BriteService.LogFileName + " Log File", "QuoteRush");
                    Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, BriteService.LogFileName);
                }
                // The result is empty when StartQuote threw.
                return premium;

            }
            else
            {
                // Non-Florida states run the browser site with the form's browserType.
                using (Site_Centauri_Home quote = new Site_Centauri_Home(this, C, H, true, TN, browserType))
                {
                    try
                    {
                        return quote.StartQuote();
                    }
                    catch (Exception e)
                    {
                        Logging.writeLog("Error occurred in " + quote.CarrierName + " HF and recorded to the " + quote.LogFileName + " Log File", "HandsFree");
                        Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, quote.LogFileName);
                    }
                }
                // Reached only when the site StartQuote threw.
                return null;
            }
        }

        /// <summary>
        /// Serves both Citizens names from the switch through the policy-center site class.
        /// </summary>
        internal string HandsFreeCitizens(Client C, HO H, TreeNodeClass TN = null)
        {
            using (Site_CitizensPolicyCenter_Home quote = new Site_CitizensPolicyCenter_Home(this, C, H, true, TN, browserType))
            {
                try
                {
                    return quote.StartQuote();
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error occurred in " + quote.CarrierName + " HF and recorded to the " + quote.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, quote.LogFileName);
                }
            }

            return null;
        }

        /// <summary>
        /// Clearinghouse runs through the same disposable site pattern.
        /// </summary>
        internal string HandsFreeClearinghouse(Client C, HO H, TreeNodeClass TN = null)
        {
            using (Site_Clearinghouse_Home quote = new Site_Clearinghouse_Home(this, C, H, true, TN, browserType))
            {
                try
                {
                    return quote.StartQuote();
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error occurred in " + quote.CarrierName + " HF and recorded to the " + quote.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, quote.LogFileName);
                }
            }

            return null;
        }

        /// <summary>
        /// This method is private and has no try/catch, so any exception from the service class
        /// propagates into RunHFClients and beyond, unlike the other handlers.
        /// </summary>
        private string HandsFreeMiverelPersonalLines(Client C, HO H, TreeNodeClass TN = null)
        {
            Service_MiverelPersonalLines_Home home = new Service_MiverelPersonalLines_Home(C, H, true, TN, false);
            return home.StartQuote();
        }

        /// <summary>
        /// Uses the same site pattern, except that the summary line is written to the QuoteRush log
        /// instead of HandsFree.
        /// </summary>
        internal string HandsFreeColumbiaLloyds(Client C, HO H, TreeNodeClass TN = null)
        {
            using (Site_ColumbiaLloyds_Home quote = new Site_ColumbiaLloyds_Home(this, C, H, true, TN, browserType))
            {
                try
                {
                    return quote.StartQuote();
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error occurred in " + quote.CarrierName + " HF and recorded to the " + quote.LogFileName + " Log File", "QuoteRush");
                    Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, quote.LogFileName);
                }
            }

            return null;
        }

        /// <summary>
        /// Always runs in Chrome and ignores the browserType set in RunHFClients.
        /// </summary>
        internal string HandsFreeCypress(Client C, HO H, TreeNodeClass TN = null)
        {
            using (var quote = new Site_Cypress2_Home(this, C, H, true, TN, CyviRix.Automation.BrowserType.Chrome))
            {
                try
                {
                    return quote.StartQuote();
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error occurred in " + quote.CarrierName + " HF and recorded to the " + quote.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, quote.LogFileName);
                }
            }

            return null;
        }

        /// <summary>
        /// Quotes Edison through the shared Edison/Florida Peninsula/Ovation site class, or through
        /// the shared service class with the Edison company value, as chosen by RunEdisonUsingSite.
        /// A successful site quote returns immediately. A failed site quote or any service run ends
        /// by logging the result and returning premium, which is null after a site failure.
        /// </summary>
        internal string HandsFreeEdison(Client C, HO H, string Carrier, TreeNodeClass TN = null)
        {
            string premium = null;

            try
            {
                // The site decision is made inside the try, so a failure there is logged below and
                // returns null.
                var RunSite = RunEdisonUsingSite(H);
                //Get premium for 360 Value Only, For Site the 360Value Bot Does this Calc 
                var rce = "";
                // The replacement cost is looked up only for an exact "HO-3: Home Owners Policy"
                // match with RCE on. It is fetched on both paths, but only the service receives
                // it.
                if (H.RCE && H.FormType == "HO-3: Home Owners Policy")
                    rce = QRGlobals.GetRCEAmountWithin90Days("Edison", "360Value");
                var debug = false;
                if (RunSite)
                {
                    Logging.writeLog("Edison HF started", "HandsFree");
                    {
                        // The shared site class receives the carrier name from the switch along
                        // with the usual arguments.
                        using (Site_EdisonFLPenOvation_Home
                               quote = new Site_EdisonFLPenOvation_Home(this, C, H, Carrier, true, TN, browserType))
                        {
                            try
                            {
                                // Returning here disposes the site object and skips the Result and
                                // End log lines.
                                return quote.StartQuote();
                            }
                            catch (Exception e)
                            {
                                Logging.writeLog(
                                    "Error occurred in " + quote.CarrierName + " HF and recorded to the " +
                                    quote.LogFileName + " Log File", "HandsFree");
                                Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace,
                                    quote.LogFileName);
                            }
                        }

                        if (debug) Logging.writeLog("Site Quote - Premium = " + premium, "Edison_Test");
                    }
                }
                else
                {
                    // On the service path, the Edison company value and the rce amount, which may
                    // be empty, go to the shared service class.
                    var asHome = new Service_EdisonFlPenOvation_Home(C, H, Service_EdisonFlPenOvation_Home.Company.Edison, true, rce, TN);
                    premium = asHome.StartQuote();
                    asHome = null;
                }

                // Logged only when no site quote returned early.
                Logging.writeLog("Result = " + premium, "HandsFree");

                Logging.writeLog("End Edison HF", "HandsFree");
            }
            catch (Exception e)
            {
                // Catches failures from the decision, the rce lookup and the service run; premium
                // stays null.
                Logging.writeLog("Error occurred in Edison HF " + e.Message, "HandsFree");
            }

            return premium;
        }

        /// <summary>
        /// Runs the SageSure service quote for both SafePort and SageSure. Its result is discarded,
        /// so the method returns null after a normal run, and exceptions are not caught here.
        /// </summary>
        internal string HandsFreeSageSure(Client C, HO H, TreeNodeClass TN = null)
        {
            Service_SageSure_Home asHome = new Service_SageSure_Home(C, H, true, TN);
            {
                asHome.StartQuote();
            }

            return null;
        }

        /// <summary>
        /// Quotes Florida Family through its site class or its service class, as chosen by
        /// RunFloridaFamilyUsingSite. Only the site path returns a premium. The service result is
        /// discarded, null is returned, and service exceptions are not caught.
        /// </summary>
        internal string HandsFreeFloridaFamily(Client C, HO H, TreeNodeClass TN = null)
        {
            // Called outside any try, so a failure in this decision passes straight to the caller.
            var RunSite = RunFloridaFamilyUsingSite(H);
            var result = "";
            if (RunSite)
            {
                using (Site_FloridaFamily_Home quote = new Site_FloridaFamily_Home(this, C, H, true, TN, browserType))
                {
                    try
                    {
                        // The site result is returned directly; result is only a holder for it.
                        result = quote.StartQuote();
                        return result;
                    }
                    catch (Exception e)
                    {
                        Logging.writeLog("Error occurred in " + quote.CarrierName + " HF and recorded to the " + quote.LogFileName + " Log File", "HandsFree");
                        Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, quote.LogFileName);
                    }
                }
            }
            else
            {
                Service_FloridaFamily_Home asHome = new Service_FloridaFamily_Home(C, H, true, TN);
                // The service's return value is not kept.
                asHome.StartQuote();
            }

            // Returned after the service run or a failed site run.
            return null;
        }

        /// <summary>
        /// Mirrors the Edison handler with the FloridaPen company value. The site class is shared
        /// with Edison, the RCE amount is looked up for HO-3 with RCE on, and a successful site
        /// quote returns early, skipping the Result and End log lines.
        /// </summary>
        internal string HandsFreeFloridaPeninsula(Client C, HO H, string Carrier, TreeNodeClass TN = null)
        {
            string premium = null;
            string rce = "";

            try
            {
                var RunSite = RunFloridaPeninsulaUsingSite(H);
                
                Logging.writeLog("Florida Peninsula HF started", "HandsFree");

                // Looked up under the Florida Peninsula name; it stays empty for other form types
                // or when RCE is off.
                if (H.RCE && H.FormType == "HO-3: Home Owners Policy")
                    rce = QRGlobals.GetRCEAmountWithin90Days("Florida Peninsula", "360Value");

                if (RunSite)
                {
                    // The carrier name from the switch goes to the shared site class.
                    using (Site_EdisonFLPenOvation_Home
                           quote = new Site_EdisonFLPenOvation_Home(this, C, H, Carrier, true, TN, browserType))
                    {
                        try
                        {
                            return quote.StartQuote();
                        }
                        catch (Exception e)
                        {
                            Logging.writeLog(
                                "Error occurred in " + quote.CarrierName + " HF and recorded to the " +
                                quote.LogFileName + " Log File", "HandsFree");
                            Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace,
                                quote.LogFileName);
                        }
                    }
                }
                else
                {
                    // On the service path, the FloridaPen company value and the rce amount go to
                    // the shared service class.
                    var asHome = new Service_EdisonFlPenOvation_Home(C, H,
                        Service_EdisonFlPenOvation_Home.Company.FloridaPen, true, rce, TN);
                    premium = asHome.StartQuote();
                    asHome = null;
                }

                // Reached after a service run or a failed site run, when premium is still null.
                Logging.writeLog("Result = " + premium, "HandsFree");

                Logging.writeLog("End Florida Peninsula HF", "HandsFree");
            }
            catch (Exception e)
            {
                // Catches failures from the decision, the lookup and the service; premium stays
                // null.
                Logging.writeLog("Error occurred in Florida Peninsula HF " + e.Message, "HandsFree");
            }

            return premium;
        }

        /// <summary>
        /// Foremost Star runs through the same disposable site pattern.
        /// </summary>
        internal string HandsFreeForemostStar(Client C, HO H, TreeNodeClass TN = null)
        {
            using (Site_ForemostStar_Home quote = new Site_ForemostStar_Home(this, C, H, true, TN, browserType))
            {
                try
                {
                    return quote.StartQuote();
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error occurred in " + quote.CarrierName + " HF and recorded to the " + quote.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, quote.LogFileName);
                }
            }

            return null;
        }

        /// <summary>
        /// Quotes Frontline through its service class or its site class, as chosen by
        /// RunFrontlineUsingSite. When the local debug flag is true, the service runs first and
        /// then the site, as in American Integrity's debug mode. A successful site quote returns at
        /// once. Otherwise the method returns the service premium, or null after a failed site
        /// quote.
        /// </summary>
        internal string HandsFreeFrontline(Client C, HO H, TreeNodeClass TN = null, bool WindOnly = false)
        {
            string premium = null;
            var debug = false;

            // Evaluated outside the try, so an exception from this decision propagates.
            var RunSite = RunFrontlineUsingSite(H);
            try
            {


                if (!RunSite)
                {
                    if (debug)
                    {
                        Logging.writeLog("=============================", "Frontline_Test");
                        Logging.writeLog("Lead " + C.Id.ToString() + " - " + C.NameFirst + " " + C.NameLast, "Frontline_Test");
                    }

                    // The service object is not disposed, and its premium is the value returned on
                    // this path.
                    Service_Frontline_Home asHome = new Service_Frontline_Home(C, H, true, TN);
                    premium = asHome.StartQuote();
                    if (debug)
                    {
                        Logging.writeLog("Web Service Quote - Premium = " + premium, "Frontline_Test");
                        RunSite = true;
                    }
                }

                if (RunSite)
                {
                    //Get most current quote from Web Site
                    {
                        // This inner catch handles failures around the site run, such as the site
                        // constructor. StartQuote errors are handled one level deeper.
                        try
                        {
                            Logging.writeLog("Frontline HF started", "HandsFree");
                            using (Site_Frontline_Home quote = new Site_Frontline_Home(this, C, H, true, TN, browserType))
                            {
                                try
                                {
                                    // Returning here disposes the site object and skips the Result
                                    // and End log lines.
                                    return quote.StartQuote();
                                }
                                catch (Exception e)
                                {
                                    Logging.writeLog(
                                        "Error occurred in " + quote.CarrierName + " HF and recorded to the " +
                                        quote.LogFileName + " Log File", "HandsFree");
                                    Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace,
                                        quote.LogFileName);
                                }
                            }

                            if (debug) Logging.writeLog("Web Site Quote - Premium = " + premium, "Frontline_Test");
                        }
                        catch (Exception e)
                        {
                            Logging.writeLog("Error occurred in Frontline HF " + e.Message, "HandsFree");
                            Logging.writeLog(e.StackTrace ?? "", "HandsFree");
                        }
                    }
                }
                // Reached after the service run or a failed site run.
                Logging.writeLog("Result = " + premium, "HandsFree");
                Logging.writeLog("End Frontline HF", "HandsFree");
            }
            catch (Exception e)
            {
                // Catches service failures; premium remains null.
                Logging.writeLog("Error occurred in Frontline HF " + e.Message, "HandsFree");
                Logging.writeLog(e.StackTrace ?? "", "HandsFree");
            }

            return premium;
        }

        /// <summary>
        /// GeoVera and Coastal Select share Site_GeoVera_Home, and this handler passes the GeoVera
        /// company value.
        /// </summary>
        internal string HandsFreeGeoVera(Client C, HO H, TreeNodeClass TN = null)
        {
            using (Site_GeoVera_Home quote =
                new Site_GeoVera_Home(this, C, H, Site_GeoVera_Home.Company.GeoVera, true, TN, browserType))
            {
                try
                {
                    return quote.StartQuote();
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error occurred in " + quote.CarrierName + " HF and recorded to the " + quote.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, quote.LogFileName);
                }
            }

            // Null after a logged StartQuote failure.
            return null;
        }

        /// <summary>
        /// Same as the GeoVera handler, but with the CoastalSelect company value, which the switch
        /// routes from "Coastal Select".
        /// </summary>
        internal string HandsFreeGeoVeraCoastalSelect(Client C, HO H, TreeNodeClass TN = null)
        {
            using (var quote =
                new Site_GeoVera_Home(this, C, H, Site_GeoVera_Home.Company.CoastalSelect, true, TN, browserType))
            {
                try
                {
                    return quote.StartQuote();
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error occurred in " + quote.CarrierName + " HF and recorded to the " + quote.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, quote.LogFileName);
                }
            }

            return null;
        }

        /// <summary>
        /// Guard uses the same disposable site pattern, logging to HandsFree and the carrier log
        /// and returning null on failure.
        /// </summary>
        internal string HandsFreeGuard(Client C, HO H, TreeNodeClass TN = null)
        {
            using (var quote = new Site_Guard_Home(this, C, H, true, TN, browserType))
            {
                try
                {
                    return quote.StartQuote();
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error occurred in " + quote.CarrierName + " HF and recorded to the " +
                                     quote.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, quote.LogFileName);
                }
            }

            // Reached only when StartQuote threw.
            return null;
        }
    }
}
