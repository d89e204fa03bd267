/*
 * Runs one automated homeowner quote per method for the client and property data passed in, and
 * returns the carrier's result as a string. Most methods open a disposable site-automation object
 * bound to this form and a browser type, and call StartQuote inside a using block. On an exception
 * they write a summary line to a shared log and the message and stack trace to that object's own
 * log file, then return null. Several methods first ask a RunXUsingSite helper, or take an
 * override flag, to choose between site automation and a service object that needs no form or
 * browser. The menu handler at the end opens a web-form admin page, adding a sign-on token when
 * the current user verifies.
 */
using CyviRix.EllaNia;
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        #region "Hands Free"

        /// <summary>
        /// Site-only quote. The StartQuote result is returned from inside the try, and the using
        /// block still disposes the automation object before the value reaches the caller. Any
        /// exception is caught inside the using, so it is logged first and disposal follows.
        /// </summary>
        internal string HandsFreeHippo(Client C, HO H, TreeNodeClass TN = null)
        {

            // The true argument, the optional tree node and this form's browserType field go to
            // the constructor unchanged. The other site wrappers below use the same argument
            // order.
            using (var Hippo = new Site_Hippo_Home(this, C, H, true, TN, browserType)) // site version 
            {
                try
                {
                    return Hippo.StartQuote();
                }
                catch (Exception ex)
                {
                    // The summary goes to the shared HandsFree log and names the carrier's own log
                    // file; the next line writes the full message and stack trace to that file.
                    // Most site wrappers below repeat this two-line pattern.
                    Logging.writeLog("Error occurred in " + Hippo.CarrierName + " HF and recorded to the " + Hippo.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, Hippo.LogFileName);
                }
            }


            // Reached only after a caught exception, because the success path returns from inside
            // the try.
            return null;
        }

        /// <summary>
        /// Chooses among three paths. The API service runs when UseNewGuidewireAPI is true for the
        /// property's state and the carrier defaults. Otherwise the site automation runs if
        /// RunHeritageUsingSite says so, and the fallback service runs if not. The outer catch logs
        /// only the message to HandsFree and leaves result null.
        /// </summary>
        internal string HandsFreeHeritage(Client C, HO H, TreeNodeClass TN = null)
        {
            string result = null;
            string discountRceRestorationPremium = "";
            // The defaults are fetched for the quoting agency user and a fixed carrier identifier
            // outside the try, so an exception here or in the API check reaches the caller instead
            // of the log.
            var carrierDefaults = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "a0fec4df-33b1-11ea-b9f6-000d3a7ae61a");
            var Heritage_UseNewGuidewireAPI = Service_Heritage_Guidewire_Home.UseNewGuidewireAPI(H.State, carrierDefaults);

            // Starts false. When the API flag is set, RunHeritageUsingSite is never consulted and
            // control goes straight to the else branch.
            bool useLegacyHandsFree = false;
            try
            {
                if (!Heritage_UseNewGuidewireAPI)
                    useLegacyHandsFree = RunHeritageUsingSite(H, carrierDefaults);

                if (useLegacyHandsFree)
                {
                    using (var HeritageHF =
                        new Site_Heritage_Majesco_Home(this, C, H, true, TN, this.browserType))
                    {
                        try
                        {
                            // A site success returns here without touching result. A caught site
                            // exception falls through to the final return, where result is still
                            // null.
                            return HeritageHF.StartQuote();
                        }
                        catch (Exception ex)
                        {
                            Logging.writeLog("Error occurred in " + HeritageHF.CarrierName + " HF and recorded to the " + HeritageHF.LogFileName + " Log File", "HandsFree");
                            Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, HeritageHF.LogFileName);
                        }
                    }
                }
                else
                {
                    // Reached both when the API flag is set and when the site check returned
                    // false, so only the flag chooses between the two services here.
                    if (Heritage_UseNewGuidewireAPI)
                    {
                        Service_Heritage_Guidewire_Home HeritageMtge = new Service_Heritage_Guidewire_Home(C, H, true, TN);
                        result = HeritageMtge.StartQuote();
                    }
                    else
                    {
                        Service_Heritage_Majesco_Home HeritageHF = new Service_Heritage_Majesco_Home();
                        // This service takes the form and the discount value, which nothing in
                        // this method assigns, so it stays empty on this path.
                        result = HeritageHF.Start(this, C, H, true, TN, discountRceRestorationPremium);
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Catches exceptions from the site check and from either service. Unlike the site
                // wrappers, it records no stack trace and writes to no carrier log file.
                Logging.writeLog("Error occurred in Heritage HF " + ex.Message, "HandsFree");
            }
            return result;
        }

        /// <summary>
        /// Same site-only pattern as the first wrapper: direct return on success, two log lines and
        /// null after an exception.
        /// </summary>
        internal string HandsFreeHomeOwnersChoice(Client C, HO H, TreeNodeClass TN = null)
        {

            using (var HOC = new Site_HomeOwnersChoice_Home(this, C, H, true, TN, browserType)) // site version 
            {
                try
                {
                    return HOC.StartQuote();
                }
                catch (Exception ex)
                {
                    // This summary line omits the HF marker that most other wrappers include.
                    Logging.writeLog("Error occurred in " + HOC.CarrierName + " and recorded to the " + HOC.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, HOC.LogFileName);
                }
            }

            return null;
        }

        /// <summary>
        /// Same site-only pattern, with the HF marker also omitted from the summary line.
        /// </summary>
        internal string HandsFreeHomeOwnersOfAmerica(Client C, HO H, TreeNodeClass TN = null)
        {

            using (var HOA = new Site_HomeOwnersOfAmerica_Home(this, C, H, true, TN, browserType)) // site version 
            {
                try
                {
                    return HOA.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + HOA.CarrierName + " and recorded to the " + HOA.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, HOA.LogFileName);
                }
            }

            return null;
        }

        /// <summary>
        /// Same site-only pattern. A success returns inside the using; a caught exception leads to
        /// null.
        /// </summary>
        internal string HandsFreeLemonade(Client C, HO H, TreeNodeClass TN = null)
        {
            using (var Lemonade = new Site_Lemonade_Home(this, C, H, true, TN, browserType)) // site version
            {
                try
                {
                    return Lemonade.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + Lemonade.CarrierName + " HF and recorded to the " + Lemonade.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, Lemonade.LogFileName);

                }
            }


            return null;
        }

        /// <summary>
        /// Service-only quote with no using block, so this method does not dispose the service
        /// object. mresult starts empty rather than null, so a caught exception returns an empty
        /// string instead of the null the site wrappers give.
        /// </summary>
        internal string HandsFreeLoggerhead(Client C, HO H, TreeNodeClass TN = null)
        {

            // Constructed outside the try, so a constructor exception reaches the caller. Only
            // StartQuote failures are logged.
            Service_Loggerhead_Home Loggerhead = new Service_Loggerhead_Home(C, H, true, TN);
            string mresult = "";
            try
            {
                mresult = Loggerhead.StartQuote();
            }
            catch (Exception ex)
            {
                // Loggerhead, Mercury and Universal North America write the summary line to the
                // BelmeRo log, not to HandsFree.
                Logging.writeLog("Error occurred in " + Loggerhead.CarrierName + " and recorded to the " + Loggerhead.LogFileName + " Log File", "BelmeRo");
                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, Loggerhead.LogFileName);
            }

            return mresult;
        }

        internal string HandsFreeMercury(Client C, HO H, TreeNodeClass TN = null)
        {
            // Constructed outside the try, so only StartQuote exceptions are caught. The summary
            // goes to the BelmeRo log and the details to the service's own file.
            Service_Mercury_Home Mercury = new Service_Mercury_Home(C, H, true, TN);
            try
            {
                string mresult = Mercury.StartQuote();
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error occurred in " + Mercury.CarrierName + " and recorded to the " + Mercury.LogFileName + " Log File", "BelmeRo");
                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, Mercury.LogFileName);

            }

            return null;
        }

        /// <summary>
        /// Builds the service with a fixed code string and a local validation-message string, then
        /// calls StartQuote. Unlike the wrappers around it, construction is inside the try, so a
        /// constructor failure is also caught and logged by message to HandsFree.
        /// </summary>
        internal string HandsFreeMonarch(Client C, HO H, TreeNodeClass TN = null)
        {
            string result = null; // the result returned to HF_New_Quote

            try
            {
                string validationMessage = "";
                Service_Monarch_Home Monarch = new Service_Monarch_Home(C, H, true, TN, "MNIC", validationMessage);
                Monarch.StartQuote();
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error occurred in Monarch HF " + ex.Message, "HandsFree");

            }
            return result;
        }

        internal string HandsFreeNationalGeneral(Client C, HO H, TreeNodeClass TN = null)
        {
            // Qualifying browserType with this reads the same form field the unqualified wrappers
            // use.
            using (var NationalGeneralHF = new Site_NationalGeneral_Home(this, C, H, true, TN, this.browserType))
            {
                try
                {
                    return NationalGeneralHF.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + NationalGeneralHF.CarrierName + " HF and recorded to the " + NationalGeneralHF.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, NationalGeneralHF.LogFileName);
                }
            }

            return null;
        }

        internal string HandsFreeNationalSummit(Client C, HO H, TreeNodeClass TN = null)
        {
            // Dispose runs after the try/catch finishes, whether StartQuote completed or threw.
            using (var NationalSummitHF = new Site_NationalSummit_Home(this, C, H, true, TN, browserType)) // site version
            {
                try
                {
                    NationalSummitHF.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + NationalSummitHF.CarrierName + " and recorded to the " + NationalSummitHF.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, NationalSummitHF.LogFileName);

                }
            }

            return null;
        }

        /// <summary>
        /// RunOlympusUsingSite chooses the path. The site branch logs its exceptions and falls
        /// through to null. The service branch has no try, so its construction and StartQuote
        /// exceptions reach the caller.
        /// </summary>
        internal string HandsFreeOlympus(Client C, HO H, TreeNodeClass TN = null)
        {
            if (RunOlympusUsingSite(H))
            {
                using (var OlympusHF = new Site_Olympus_Home(this, C, H, true, TN, this.browserType))
                {
                    try
                    {
                        return OlympusHF.StartQuote();
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error occurred in " + OlympusHF.CarrierName + " HF and recorded to the " + OlympusHF.LogFileName + " Log File", "HandsFree");
                        Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, OlympusHF.LogFileName);
                    }
                }
            }
            else
            {
                Service_Olympus_Home fred = new Service_Olympus_Home(C, H, true, TN);
                // Returned directly with no local catch.
                return fred.StartQuote();
            }

            return null;
        }

        /// <summary>
        /// Service-only with no try and no using, so any exception from construction or StartQuote
        /// propagates to the caller.
        /// </summary>
        internal string HandsFreeOrion180(Client C, HO H, TreeNodeClass TN = null)
        {
            Service_Orion180_Home o180 = new Service_Orion180_Home(C, H, true, TN);
            return o180.StartQuote();
        }

        /// <summary>
        /// The extra Carrier string reaches only the site automation; the service gets a fixed
        /// company value instead. Start, Result and End lines go to HandsFree around the quote, and
        /// any exception caught by the outer try leaves result null.
        /// </summary>
        internal string HandsFreeOvation(Client C, HO H, string Carrier, TreeNodeClass TN = null)
        {
            string result = null;
            string discountRceRestorationPremium = "";
            try
            {
                // Evaluated inside the outer try, so an exception from the site check is logged
                // and the method returns null.
                bool RunUsingSite = RunOvationUsingSite(H);

                Logging.writeLog("Ovation HF started", "HandsFree");
                // A discount value is looked up for this carrier from a fixed source only when the
                // RCE flag is set and the form is HO-3. Otherwise it stays empty. Only the service
                // constructor receives it.
                if (((H.RCE) && (H.FormType == "HO-3: Home Owners Policy")))
                    discountRceRestorationPremium = QRGlobals.GetRCEAmountWithin90Days("Ovation", "360Value");

                if (RunUsingSite)
                {
                    using (var EdisonOvationHF = new Site_EdisonFLPenOvation_Home(this, C, H, Carrier, true, TN, this.browserType))
                    {
                        try
                        {
                            // A site success returns before the Result and End lines are written.
                            // After a caught site exception, control continues to those lines with
                            // result still null.
                            return EdisonOvationHF.StartQuote();
                        }
                        catch (Exception ex)
                        {
                            Logging.writeLog("Error occurred in " + EdisonOvationHF.CarrierName + " HF and recorded to the " + EdisonOvationHF.LogFileName + " Log File", "HandsFree");
                            Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, EdisonOvationHF.LogFileName);
                        }
                    }
                }
                else
                {
                    // The service gets the fixed company value, the discount and the tree node.
                    // Its exceptions are caught by the outer try, not locally.
                    Service_EdisonFlPenOvation_Home OvationHOP = new Service_EdisonFlPenOvation_Home(C, H, Service_EdisonFlPenOvation_Home.Company.Ovation, true, discountRceRestorationPremium, TN);
                    result = OvationHOP.StartQuote();
                    OvationHOP = null;
                }
                Logging.writeLog("Result = " + result, "HandsFree");
                Logging.writeLog("End Ovation HF", "HandsFree");
            }
            catch (Exception ex)
            {
                // Catches failures from the site check, the discount lookup and the service. In
                // that case the Result and End lines are skipped.
                Logging.writeLog("Error occurred in Ovation HF " + ex.Message, "HandsFree");

            }
            return result;
        }

        internal string HandsFreePacificSpecialty(Client C, HO H, TreeNodeClass TN = null)
        {
            // Always opens Chrome, whatever this form's browserType field holds.
            using (var PacificSpecialtyHF = new Site_PacificSpecialty_Home(this, C, H, true, TN, Automation.BrowserType.Chrome))
            {
                try
                {
                    return PacificSpecialtyHF.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + PacificSpecialtyHF.CarrierName + " HF and recorded to the " + PacificSpecialtyHF.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, PacificSpecialtyHF.LogFileName);
                }
            }

            return null;
        }

        /// <summary>
        /// RunPatriotSelectUsingSite chooses the path. The site automation runs in Chrome with an
        /// extra false argument. The service branch has no local catch, so its exceptions reach the
        /// caller.
        /// </summary>
        internal string HandsFreePatriotSelect(Client C, HO H, TreeNodeClass TN = null)
        {
            bool useWebsite = RunPatriotSelectUsingSite(H);

            if (useWebsite)
            {
                using (var PatriotSelectHF = new Site_PatriotSelect_Home(this, C, H, true, TN, Automation.BrowserType.Chrome, false))
                {
                    try
                    {
                        return PatriotSelectHF.StartQuote();
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error occurred in " + PatriotSelectHF.CarrierName + " HF and recorded to the " + PatriotSelectHF.LogFileName + " Log File", "HandsFree");
                        Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, PatriotSelectHF.LogFileName);
                    }
                }

                // Reached only after a caught site exception.
                return null;
            }
            else
            {
                Service_PatriotSelect_Home PatriotSelectHF = new Service_PatriotSelect_Home(C, H, false, null, false);
                // Returned directly with no local catch.
                return PatriotSelectHF.StartQuote();
            }
        }

        internal string HandsFreePeoplesTrust(Client C, HO H, TreeNodeClass TN = null)
        {
            bool VallabexUseNewPeoplesTrustAPI = RunPeoplesTrustUsingSite(H);
            bool debug = false;
            bool quoteHO3Only = false;
            string premium = null;

            VallabexUseNewPeoplesTrustAPI = false;

            if (VallabexUseNewPeoplesTrustAPI)
            {
                using (var PeoplesTrustHF = new Site_PeoplesTrust_Home(this, C, H, true, TN, this.browserType))
                {
                    try
                    {
                        var carrierDefaults = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), PeoplesTrustHF.Carrier_Id.ToString());
                        // Reads this carrier's HO3-only default. If the default is missing,
                        // FirstOrDefault yields null and the null-conditional passes null, so
                        // bool.TryParse returns false. An unparsable value also leaves
                        // quoteHO3Only false.
                        bool.TryParse(carrierDefaults.FirstOrDefault(x => x.DefaultName == "PeoplesTrustQuoteHO3Only")?.DefaultValue, out quoteHO3Only);
                        
                        premium = PeoplesTrustHF.StartQuote();
                        if (debug)
                        {
                            Logging.writeLog("SITE Quote - Premium = " + premium, "Peoples_Trust_Test");
                        }
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error occurred in " + PeoplesTrustHF.CarrierName + " HF and recorded to the " + PeoplesTrustHF.LogFileName + " Log File", "HandsFree");
                        Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, PeoplesTrustHF.LogFileName);
                    }
                }
            }
            else
            {
                // No try surrounds this branch, so construction or StartQuote exceptions reach the
                // caller.
                Service_PeoplesTrust_Home PeoplesTrustHomeOwners = new Service_PeoplesTrust_Home(C, H, true, TN);
                premium = PeoplesTrustHomeOwners.StartQuote();
            }

            return premium;
        }

        /// <summary>
        /// RunSafecoHomeUsingSite runs inside the outer try, so a failing check is logged and the
        /// method returns null. Only the service branch reaches the Result and End log lines,
        /// because the site branch returns inside or just after its using block.
        /// </summary>
        internal string HandsFreeSafeco(Client C, HO H, TreeNodeClass TN = null)
        {
            string result = null;  // the result returned to HF_New_Quote
            try
            {
                bool RunUsingSite = RunSafecoHomeUsingSite(H);

                if (RunUsingSite)
                {
                    using (var SafecoHF = new Site_Safeco_Home(this, C, H, true, TN, browserType))
                    {
                        try
                        {
                            return SafecoHF.StartQuote();
                        }
                        catch (Exception ex)
                        {
                            Logging.writeLog("Error occurred in " + SafecoHF.CarrierName + " HF and recorded to the " + SafecoHF.LogFileName + " Log File", "HandsFree");
                            Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, SafecoHF.LogFileName);
                        }
                    }

                    // Explicit null after a caught site exception. Without it, control would fall
                    // through to the Result and End log lines below.
                    return null;
                }
                else
                {
                    Service_Safeco_Home SafecoHO = new Service_Safeco_Home(C, H, true, TN);
                    result = SafecoHO.StartQuote();
                    SafecoHO = null;
                }
                // Written only after the service quote completes, with the service result.
                Logging.writeLog("Result = " + result, "HandsFree");
                Logging.writeLog("End Safeco HF", "HandsFree");
            }
            catch (Exception ex)
            {
                // Catches exceptions from the site check and from the service; the site branch
                // catches its own.
                Logging.writeLog("Error occurred in Safeco HF " + ex.Message, "HandsFree");

            }

            return result;
        }

        internal string HandsFreeSafepoint(Client C, HO H, TreeNodeClass TN = null)
        {
            // Same site-only pattern: direct return on success, two log lines and null after an
            // exception.
            using (var SafePointHF = new Site_Safepoint_Home(this, C, H, true, TN, browserType))
            {
                try
                {
                    return SafePointHF.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + SafePointHF.CarrierName + " HF and recorded to the " + SafePointHF.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, SafePointHF.LogFileName);
                }
            }

            return null;
        }

        /// <summary>
        /// UseSiteOverride is tested first, so when it is true, short-circuit evaluation skips
        /// RunSecurityFirstUsingSite. The site automation always uses Chrome. The service branch
        /// has no local catch.
        /// </summary>
        internal string HandsFreeSecurityFirst(Client C, HO H, TreeNodeClass TN = null, bool Surplus = false, bool UseSiteOverride = false)
        {
            if (UseSiteOverride || RunSecurityFirstUsingSite(H))
            {
                using (var SecurityFirstHF = new Site_SecurityFirst_Home2(this, C, H, true, TN, Automation.BrowserType.Chrome))
                {
                    try
                    {
                        return SecurityFirstHF.StartQuote();
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error occurred in " + SecurityFirstHF.CarrierName + " HF and recorded to the " + SecurityFirstHF.LogFileName + " Log File", "HandsFree");
                        Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, SecurityFirstHF.LogFileName);
                    }
                }

                // Reached only after a caught site exception.
                return null;
            }
            else
            {
                Service_SecurityFirst2_Home SecurityFirst = new Service_SecurityFirst2_Home(C, H, true, TN);
                // Returned directly, so service exceptions propagate.
                return SecurityFirst.StartQuote();
            }
        }

        internal string HandsFreeSouthernOak(Client C, HO H, TreeNodeClass TN = null)
        {
            // RunSouthernOakUsingSite runs before any try, so an exception from the check reaches
            // the caller.
            bool RunUsingSite = RunSouthernOakUsingSite(H);

            bool debug = false;
            string Premium = "";
            if (RunUsingSite)
            {
                using (var SouthernOakHF = new Site_SouthernOak_Home(this, C, H, true, TN, this.browserType))
                {
                    try
                    {
                        Premium = SouthernOakHF.StartQuote();
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error occurred in " + SouthernOakHF.CarrierName + " HF and recorded to the " + SouthernOakHF.LogFileName + " Log File", "HandsFree");
                        Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, SouthernOakHF.LogFileName);
                    }
                }
                if (debug)
                {
                    Logging.writeLog("Web Site Quote - Premium = " + Premium, "SouthernOak_Test");
                }
            }
            else
            {
                // Service branch with no try, so its exceptions propagate to the caller.
                Service_SouthernOak_Home SouthernOakHO = new Service_SouthernOak_Home(C, H, true, TN);
                return SouthernOakHO.StartQuote();
            }

            return null;
        }

        internal string HandsFreeSpinnaker(Client C, HO H, TreeNodeClass TN = null)
        {
            // Same site-only pattern: direct return on success, two log lines and null after an
            // exception.
            using (var SpinnakerHF = new Site_Spinnaker_Home(this, C, H, true, TN, browserType))
            {
                try
                {
                    return SpinnakerHF.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + SpinnakerHF.CarrierName + " HF and recorded to the " + SpinnakerHF.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, SpinnakerHF.LogFileName);
                }
            }

            return null;
        }

        internal string HandsFreeAmericanModern(Client C, HO H, TreeNodeClass TN = null)
        {
            // Same site-only pattern, using this form's browserType.
            using (var AmericanModernHF = new Site_AmericanModern_Home(this, C, H, true, TN, browserType))
            {
                try
                {
                    return AmericanModernHF.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + AmericanModernHF.CarrierName + " HF and recorded to the " + AmericanModernHF.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, AmericanModernHF.LogFileName);
                }
            }

            return null;
        }

        internal string HandsFreeSouthernInsuranceUnderwriters(Client C, HO H, TreeNodeClass TN = null)
        {
            // Same site-only pattern. Dispose runs after the catch has logged.
            using (var SouthernInsuranceUnderwritersHF = new Site_SouthernInsuranceUnderwriters_Home(this, C, H, true, TN, browserType))
            {
                try
                {
                    return SouthernInsuranceUnderwritersHF.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + SouthernInsuranceUnderwritersHF.CarrierName + " HF and recorded to the " + SouthernInsuranceUnderwritersHF.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, SouthernInsuranceUnderwritersHF.LogFileName);
                }
            }

            return null;
        }

        internal string HandsFreeSlide(Client C, HO H, TreeNodeClass TN = null)
        {
            // The decision reads the shared QRGlobals.ho, not the H argument, so it depends on
            // that global being set; both branches then quote H. The check runs outside any try.
            bool RunUsingSite = RunSlideUsingSite(QRGlobals.ho);

            if (RunUsingSite)
            {
                using (var SlideHF = new Site_Slide2_Home(this, C, H, true, TN, this.browserType))
                {
                    try
                    {
                        return SlideHF.StartQuote();

                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error occurred in " + SlideHF.CarrierName + " HF and recorded to the " + SlideHF.LogFileName + " Log File", "HandsFree");
                        Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, SlideHF.LogFileName);

                    }
                }

                // Reached only after a caught site exception.
                return null;
            }
            else
            {
                Service_Slide_Home Slide = new Service_Slide_Home(C, H, true, TN);
                // Service result returned with no local catch.
                return Slide.StartQuote();
            }
        }

        internal string HandsFreeStillwater(Client C, HO H, TreeNodeClass TN = null)
        {
            // Same site-only pattern: direct return on success, null after a logged exception.
            using (var StillwaterHF = new Site_Stillwater_Home(this, C, H, true, TN, browserType))
            {
                try
                {
                    return StillwaterHF.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + StillwaterHF.CarrierName + " HF and recorded to the " + StillwaterHF.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, StillwaterHF.LogFileName);
                }
            }

            return null;
        }

        internal string HandsFreeTexasFairPlan(Client C, HO H, TreeNodeClass TN = null)
        {
            // Always opens Chrome, whatever this form's browserType field holds.
            using (var TexasFairPlanHF = new Site_TexasFairPlan_Home(this, C, H, true, TN, Automation.BrowserType.Chrome))
            {
                try
                {
                    return TexasFairPlanHF.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + TexasFairPlanHF.CarrierName + " HF and recorded to the " + TexasFairPlanHF.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, TexasFairPlanHF.LogFileName);
                }
            }

            return null;
        }

        internal string HandsFreeTexasSecurityGeneral(Client C, HO H, TreeNodeClass TN = null)
        {
            // Same site-only pattern, using this form's browserType.
            using (var TexasSecurityGeneralHF = new Site_TexasSecurityGeneral_Home(this, C, H, true, TN, browserType))
            {
                try
                {
                    return TexasSecurityGeneralHF.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + TexasSecurityGeneralHF.CarrierName + " HF and recorded to the " + TexasSecurityGeneralHF.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, TexasSecurityGeneralHF.LogFileName);
                }
            }

            return null;
        }

        /// <summary>
        /// UseSiteOverride skips RunTowerHillUsingSite through short-circuit evaluation. The outer
        /// try catches exceptions from the check and from the service path, but the site path's
        /// inner catch handles its own exceptions first.
        /// </summary>
        internal string HandsFreeTowerHill(Client C, HO H, TreeNodeClass TN = null, bool UseSiteOverride = false)
        {
            try
            {
                if (UseSiteOverride || RunTowerHillUsingSite(H))
                {
                    // This site constructor takes an extra null argument after H.
                    using (var TowerHillHF = new Site_TowerHill_Home(this, C, H, null, true, TN, browserType))
                    {
                        try
                        {
                            return TowerHillHF.StartQuote();
                        }
                        catch (Exception ex)
                        {
                            Logging.writeLog("Error occurred in " + TowerHillHF.CarrierName + " HF and recorded to the " + TowerHillHF.LogFileName + " Log File", "HandsFree");
                            Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, TowerHillHF.LogFileName);
                        }
                    }

                }
                else
                {
                    Service_TowerHill_Home TowerHill = new Service_TowerHill_Home(C, H, true, TN);
                    string result = TowerHill.StartQuote();
                    // An address-validation message from the first quote is returned at once, so
                    // no second quote runs.
                    if (result == "Address Validation issue") return result;

                    // For an HO-3 form, a second service built with an extra true argument quotes
                    // again, and its result replaces the first. Any other form returns the first
                    // result.
                    if (H.FormType == "HO-3: Home Owners Policy")
                    {
                        TowerHill = new Service_TowerHill_Home(C, H, true, TN, true);
                        result = TowerHill.StartQuote();
                    }

                    return result;
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error occurred in Tower Hill HF " + ex.Message, "HandsFree");
            }
            // Reached after a caught site exception or after the outer catch.
            return null;
        }

        /// <summary>
        /// Returns true when the roof age exceeds a limit set by material. The limit is 12 for
        /// shingle or other, 15 for tile and 30 for metal, using the value
        /// CF.GetYearsDifferenceFromYear gives for UpdateRoofYear. Materials are matched by
        /// case-sensitive substring in that order, so the first match decides. For example, shingle
        /// at 13 gives true and metal at 25 gives false. An empty or whitespace material returns
        /// false.
        /// </summary>
        internal bool TowerHillIsEligibleToQuoteHO3AsDP3(HO ho)
        {
            bool result = false;
            // Computed before the material check, so this call runs even when the material is
            // empty.
            int roofYearsDifference = CF.GetYearsDifferenceFromYear(ho.UpdateRoofYear);

            if (!string.IsNullOrWhiteSpace(ho.RoofMaterial))
            {
                if (ho.RoofMaterial.Contains("Shingle") && roofYearsDifference > 12)
                {
                    result = true;
                }
                else if (ho.RoofMaterial.Contains("Tile") && roofYearsDifference > 15)
                {
                    result = true;
                }
                else if (ho.RoofMaterial.Contains("Metal") && roofYearsDifference > 30)
                {
                    result = true;
                }
                else if (ho.RoofMaterial.Contains("Other") && roofYearsDifference > 12)
                {
                    result = true;
                }
            }

            return result;
        }

        internal string HandsFreeTravelers(Client C, HO H, TreeNodeClass TN = null)
        {
            // Same site-only pattern: direct return on success, two log lines and null after an
            // exception.
            using (var TravelersHF = new Site_Travelers_Home(this, C, H, true, TN, browserType))
            {
                try
                {
                    return TravelersHF.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + TravelersHF.CarrierName + " HF and recorded to the " + TravelersHF.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, TravelersHF.LogFileName);
                }
            }

            return null;
        }

        internal string HandsFreeTrident(Client C, HO H, TreeNodeClass TN = null)
        {

            // This site constructor takes an extra trailing false. The summary log line omits the
            // HF marker.
            using (var Trident_Prime = new Site_Trident_Home(this, C, H, true, TN, this.browserType, false)) // site version 
            {
                try
                {
                    return Trident_Prime.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + Trident_Prime.CarrierName + " and recorded to the " + Trident_Prime.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, Trident_Prime.LogFileName);
                }
            }

            return null;
        }

        internal string HandsFreeTWIA(Client C, HO H, TreeNodeClass TN = null)
        {
            // Same site-only pattern, using this form's browserType.
            using (var TWIAHF = new Site_TWIA_Home(this, C, H, true, TN, browserType))
            {
                try
                {
                    return TWIAHF.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + TWIAHF.CarrierName + " HF and recorded to the " + TWIAHF.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, TWIAHF.LogFileName);
                }
            }

            return null;
        }

        internal string HandsFreeTypTap(Client C, HO H, TreeNodeClass TN = null)
        {
            // Same site-only pattern, using this form's browserType.
            using (var TypTapHF = new Site_TypTap_Home(this, C, H, true, TN, browserType))
            {
                try
                {
                    return TypTapHF.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + TypTapHF.CarrierName + " HF and recorded to the " + TypTapHF.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, TypTapHF.LogFileName);
                }
            }

            return null;
        }

        internal string HandsFreeUniversalNorthAmerica(Client C, HO H, TreeNodeClass TN = null)
        {
            string result = null;
            // Constructed outside the try, so a constructor exception reaches the caller. A caught
            // StartQuote failure leaves result null.
            Service_UniversalNorthAmerica_Home UniversalNorthAmerica = new Service_UniversalNorthAmerica_Home(C, H, true, TN);
            try
            {
                result = UniversalNorthAmerica.StartQuote();
            }
            catch (Exception ex)
            {
                // The summary goes to the BelmeRo log with an API marker. The detail line records
                // only the message, without the stack trace.
                Logging.writeLog("Error occurred in " + UniversalNorthAmerica.CarrierName + " API and recorded to the " + UniversalNorthAmerica.LogFileName + " Log File", "BelmeRo");
                Logging.writeLog("ERROR - " + ex.Message, UniversalNorthAmerica.LogFileName);
            }

            return result;
        }

        internal string HandsFreeUniversalPC(Client C, HO H, TreeNodeClass TN = null)
        {
            string result = null;

            // The check runs before the try, so its exceptions reach the caller.
            bool getPremiumFromWebsite = RunUniversalPCUsingSite(H);

            bool debug = false;

            try
            {
                // With debug false, exactly one block runs: the site automation when the check is
                // true, the service otherwise. With debug true, both run and the service result
                // overwrites the site result.
                if (getPremiumFromWebsite || debug)
                {
                    using (var UniversalPCHF = new Site_UniversalPC2_Home(this, C, H, true, TN, this.browserType))
                    {
                        try
                        {
                            result = UniversalPCHF.StartQuote();
                        }
                        catch (Exception ex)
                        {
                            Logging.writeLog("Error occurred in " + UniversalPCHF.CarrierName + " HF and recorded to the " + UniversalPCHF.LogFileName + " Log File", "HandsFree");
                            Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, UniversalPCHF.LogFileName);
                        }
                    }

                    // this is only for debugging to see stats from site and API
                    if (debug)
                    {
                        Logging.writeLog("=============================", "UniversalPC_Test");
                        Logging.writeLog("Lead " + C.Id.ToString() + " - " + C.NameFirst + " " + C.NameLast, "UniversalPC_Test");
                        Logging.writeLog("Site Quote - Premium = " + result, "UniversalPC_Test");
                    }
                }

                if (!getPremiumFromWebsite || debug)
                {
                    Service_UniversalPC_Home UniversalPC = new Service_UniversalPC_Home(C, H, true, TN);
                    result = UniversalPC.StartQuote();

                    // This line is written on every service run, not only when debug is set.
                    Logging.writeLog("API Quote - Premium = " + result, "UniversalPC_Test");
                }

            }
            catch (Exception ex)
            {
                // Catches service exceptions. Site exceptions are already caught inside the using
                // block.
                Logging.writeLog("Error occurred in Universal PC HF " + ex.Message, "HandsFree");
            }

            return result;
        }

        internal string HandsFreeVYRD(Client C, HO H, TreeNodeClass TN = null)
        {
            // Always opens Chrome, whatever this form's browserType field holds.
            using (var VYRDHF = new Site_VYRD_Home(this, C, H, true, TN, Automation.BrowserType.Chrome))
            {
                try
                {
                    return VYRDHF.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + VYRDHF.CarrierName + " HF and recorded to the " + VYRDHF.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, VYRDHF.LogFileName);
                }
            }

            return null;
        }

        internal string HandsFreeWellington(Client C, HO H, TreeNodeClass TN = null)
        {
            // Same site-only pattern: direct return on success, two log lines and null after an
            // exception.
            using (var WellingtonHF = new Site_Wellington_Home(this, C, H, true, TN, browserType))
            {
                try
                {
                    return WellingtonHF.StartQuote();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + WellingtonHF.CarrierName + " HF and recorded to the " + WellingtonHF.LogFileName + " Log File", "HandsFree");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, WellingtonHF.LogFileName);
                }
            }

            return null;
        }
        #endregion

        private void mnuWebFormsManageNew_Click(object sender, EventArgs e)
        {
            // The admin page path is URL-encoded into the location parameter of the login address.
            var url = "https://web.portal.example/qr-login.php?location=" + WebUtility.UrlEncode("/qr-webform-admin.php");

            // If agency or User is null, the null-conditional yields null and IsNullOrWhiteSpace
            // fails the test, so short-circuit evaluation stops before any dereference or
            // VerifyUser call. The sign-on token is added only when the user also verifies;
            // otherwise the plain address is opened.
            if (!String.IsNullOrWhiteSpace(QRGlobals.agency?.Agency_Id.ToString()) && !String.IsNullOrWhiteSpace(QRGlobals.User?.AgencyUser_Id.ToString()) && QRFrontDoorClient.VerifyUser(QRGlobals.agency.QRId, QRGlobals.User.EmailAddress, QRGlobals.User.Password))
                url = url + "&ssoTicket=" + QRFrontDoorClient.GenerateQRWebSSOToken(QRGlobals.agency.Agency_Id.ToString(), QRGlobals.User.AgencyUser_Id.ToString());

            // Opens the address through Process.Start. This method does not catch any exception
            // from that call.
            System.Diagnostics.Process.Start(url);
        }
    }
}
