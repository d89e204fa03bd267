/*
 * Runs a homeowners quote against one carrier per method, using the shared client and home records
 * held in QRGlobals. A method either drives a Site_ class or calls a Service_ class. A Site_ class
 * receives this form and a browser type and is disposed by a using block. A Service_ class's
 * StartQuote returns a status string, which is shown through DisplayVipQuoteTrayNotification.
 * Where a carrier has both, a Run...UsingSite check picks the path, and two methods fall back from
 * the service to the site when the status reads "Address Validation issue". Site failures are
 * caught and logged twice: a pointer line to the shared log and the message with stack trace to
 * the carrier's own log file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace CyviRix
{
   public partial class FormBelmeRo : Form
   {
         /// <summary>
         /// Quotes through the site class only. The constructor gets the form itself, the shared
         /// client and home records, a false flag, a null argument and the form's browserType, in
         /// that order; most Site_ classes below take the same shape.
         /// </summary>
         private void executeGuard()
         {
            // The catch sits inside the using block, so the site object is disposed only after
            // logging. The handler can therefore still read CarrierName and LogFileName from it.
            using (Site_Guard_Home carrier = new Site_Guard_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType))
            {
               try
               {
                  carrier.StartQuote();
               }
               catch (Exception ex)
               {
                  // This first line goes to the shared log named by the second argument and only
                  // points to the carrier's log. The " HF" text in this message is a literal that
                  // most other methods here leave out.
                  Logging.writeLog("Error occurred in " + carrier.CarrierName + " HF and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
                  // The full message and stack trace go to the carrier's own log file, so an
                  // exception from StartQuote does not reach the caller of this method.
                  Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
               }
            }
         }

      /// <summary>
      /// Chooses among three paths: Service_Heritage_Guidewire_Home, the site class, or
      /// Service_Heritage_Majesco_Home. The API check runs first and wins; the site check runs only
      /// when the API check declines; the Majesco service is used when both decline. Afterwards the
      /// status box is set to "Quote Complete" on any path that returns normally.
      /// </summary>
      private void executeHeritage()
      {
         // Carrier defaults for the quoting agency user are fetched once here, keyed by a fixed
         // identifier string. Both path checks below read this same list.
         List<QRFrontDoor.CarrierDefault> carrierDefaults = QRFrontDoor.QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "a0fec4df-33b1-11ea-b9f6-000d3a7ae61a");
         // The state is read with ?., so a missing home record gives this check a null state
         // instead of throwing at this point.
         bool useGuidewireAPI = Service_Heritage_Guidewire_Home.UseNewGuidewireAPI(QRGlobals.ho?.State, carrierDefaults);
         // Starts false, so when the API path is chosen the site branch below is skipped and
         // control goes into the else block.
         bool useHeritageSite = false;
         if (!useGuidewireAPI)
         {
            useHeritageSite = RunHeritageUsingSite(QRGlobals.ho, carrierDefaults);
         }
         // Stays empty unless the home has RCE set and its form type equals the HO-3 label
         // exactly. Only the Service_Heritage_Majesco_Home call uses it.
         string rce360AmountAsString = "";
         if (QRGlobals.ho.RCE && QRGlobals.ho.FormType == "HO-3: Home Owners Policy")
         {
            // Looks up the stored "360Value" amount for this carrier through
            // GetRCEAmountWithin90Days and keeps it as a string, unchanged.
            rce360AmountAsString = QRGlobals.GetRCEAmountWithin90Days("Heritage", "360Value");
         }
         if (useHeritageSite)
         {
            // The site constructor here takes two extra trailing false flags after browserType,
            // beyond the common shape.
            using (Site_Heritage_Majesco_Home carrier = new Site_Heritage_Majesco_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType, false, false))
            {
               try
               {
                  carrier.StartQuote();
               }
               catch (Exception ex)
               {
                  Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
                  Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
               }
            }
         }
         else
         {

            // Holds whichever service's status comes back, so a single tray notification call
            // covers both service paths.
            string status = "";

            if (useGuidewireAPI)
            {
               // Neither service call in this branch is inside a try. An exception from either
               // StartQuote leaves the method before the status text is set.
               Service_Heritage_Guidewire_Home carrier = new Service_Heritage_Guidewire_Home(QRGlobals.client, QRGlobals.ho, false, null, false, false);
               status = carrier.StartQuote();
            }
            else
            {
               Service_Heritage_Majesco_Home carrier = new Service_Heritage_Majesco_Home();
               // Unlike Service_Heritage_Guidewire_Home, this service is created with no
               // arguments. It receives the form, client, home record and the RCE string through
               // Start instead.
               status = carrier.Start(this, QRGlobals.client, QRGlobals.ho, false, null, rce360AmountAsString);
            }
            // Only the service paths raise a tray notification here; the site path above shows
            // none in this method.
            DisplayVipQuoteTrayNotification("Heritage", status);
         }
         // Also reached after a failed site quote, because that exception is caught and logged
         // above.
         txtQRStatus.Text = "Quote Complete";
      }

      /// <summary>
      /// Site-only quote in the common pattern: construct with the shared records and browserType,
      /// run it, and on failure log a pointer to the shared log and the details to the carrier log.
      /// </summary>
      private void executeHomeOwnersChoice()
      {
         using (Site_HomeOwnersChoice_Home carrier = new Site_HomeOwnersChoice_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType))
         {
            try
            {
               carrier.StartQuote();
            }
            catch (Exception ex)
            {
               Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
               Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
            }
         }
      }

      /// <summary>
      /// Site-only quote with the same shape as the method above except for the site class. A
      /// change to the shared logging lines has to be repeated in each copy.
      /// </summary>
      private void executeHomeOwnersOfAmerica()
      {
         using (Site_HomeOwnersOfAmerica_Home carrier = new Site_HomeOwnersOfAmerica_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType))
         {
            try
            {
               carrier.StartQuote();
            }
            catch (Exception ex)
            {
               Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
               Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
            }
         }
      }

      /// <summary>
      /// Site-only quote. The using block keeps the object alive through the catch, so CarrierName
      /// and LogFileName are still readable while logging.
      /// </summary>
      private void executeLemonade()
      {
         using (Site_Lemonade_Home carrier = new Site_Lemonade_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType))
         {
            try
            {
               carrier.StartQuote();
            }
            catch (Exception ex)
            {
               Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
               Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
            }
         }
      }

      /// <summary>
      /// Service-only quote; no form or browser is passed. The try covers both StartQuote and the
      /// tray notification, so an exception in either is logged instead of reaching the caller.
      /// </summary>
      private void executeLoggerhead()
      {
         Service_Loggerhead_Home carrier = new Service_Loggerhead_Home(QRGlobals.client, QRGlobals.ho, false, null);
         // Given a value before the try so it is assigned on every path; it is not read after the
         // catch.
         string status = "";
         try
         {
            status = carrier.StartQuote();
            DisplayVipQuoteTrayNotification("Loggerhead", status);
         }
         catch (Exception ex)
         {
            // Service classes also expose CarrierName and LogFileName, so the same two-line
            // logging works here without a using block.
            Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
            Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
         }
      }

      /// <summary>
      /// Same service pattern as the method above, except the status variable is declared inside
      /// the try.
      /// </summary>
      private void executeMercury()
      {
         Service_Mercury_Home carrier = new Service_Mercury_Home(QRGlobals.client, QRGlobals.ho, false, null);
         try
         {
            string status = carrier.StartQuote();
            DisplayVipQuoteTrayNotification("Mercury", status);
         }
         catch (Exception ex)
         {
            Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
            Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
         }
      }

      /// <summary>
      /// Service-only quote with no try, so an exception from StartQuote or from the notification
      /// propagates to whoever called this method.
      /// </summary>
      private void executeMonarch()
      {
         string company = "";
         // The two trailing string arguments are a fixed code and the empty company string, passed
         // as they stand.
         Service_Monarch_Home carrier = new Service_Monarch_Home(QRGlobals.client, QRGlobals.ho, false, null, "MNIC", company);
         string status = carrier.StartQuote();
         DisplayVipQuoteTrayNotification("Monarch", status);
      }

      /// <summary>
      /// Site-only quote. The method name is spelled as it stands here, and callers must use that
      /// exact spelling.
      /// </summary>
      private void executeNatonalGeneral()
      {
         using (Site_NationalGeneral_Home carrier = new Site_NationalGeneral_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType))
         {
            try
            {
               carrier.StartQuote();
            }
            catch (Exception ex)
            {
               Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
               Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
            }
         }
      }

      /// <summary>
      /// Site-only quote using the common constructor shape and the two-line error logging.
      /// </summary>
      private void executeNationalSummit()
      {
         using (Site_NationalSummit_Home carrier = new Site_NationalSummit_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType))
         {
            try
            {
               carrier.StartQuote();
            }
            catch (Exception ex)
            {
               Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
               Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
            }
         }
      }

      /// <summary>
      /// RunOlympusUsingSite, given the home record, decides between the site and the service. Only
      /// the site path is guarded by try/catch.
      /// </summary>
      private void executeOlympus()
      {
         if (RunOlympusUsingSite(QRGlobals.ho))
         {
            using (Site_Olympus_Home carrier = new Site_Olympus_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType))
            {
               try
               {
                  carrier.StartQuote();
               }
               catch (Exception ex)
               {
                  Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
                  Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
               }
            }
         }
         else
         {
            // MessageBox.Show with this form as owner is modal, so the service quote does not
            // start until the user dismisses the warning.
            MessageBox.Show(this, "Olympus VIP will take up to a minute to respond per quote. During this time, QuoteRUSH will be unavailable to use. If you wish to cut down on response time please go into Carrier Defaults and run one package only.");
            Service_Olympus_Home carrier = new Service_Olympus_Home(QRGlobals.client, QRGlobals.ho, false, null, false);
            // The status returned by StartQuote is not captured here, so this path shows no tray
            // notification.
            carrier.StartQuote();
         }
      }

      /// <summary>
      /// Service-only quote without try/catch; the status goes straight to the tray notification.
      /// </summary>
      private void executeOrion180()
      {
         Service_Orion180_Home carrier = new Service_Orion180_Home(QRGlobals.client, QRGlobals.ho, false, null);
         string status = carrier.StartQuote();
         DisplayVipQuoteTrayNotification("Orion180", status);
      }

      /// <summary>
      /// siteName is used only on the site path, where it goes to the site constructor. The RCE
      /// string is used only on the service path. Both values are worked out before the branch.
      /// </summary>
      private void executeOvation(string siteName)
      {
         bool useOvationSite = RunOvationUsingSite(QRGlobals.ho);
         string rce360AmountAsString = "";
         // Same rule as the earlier RCE lookup: the value is non-empty only when RCE is set and
         // the form type equals the HO-3 label exactly.
         if (QRGlobals.ho.RCE && QRGlobals.ho.FormType == "HO-3: Home Owners Policy")
         {
            rce360AmountAsString = QRGlobals.GetRCEAmountWithin90Days("Ovation", "360Value");
         }
         if (useOvationSite)
         {
            // Unlike the other site constructors here, this one takes siteName between the home
            // record and the false flag.
            using (Site_EdisonFLPenOvation_Home carrier = new Site_EdisonFLPenOvation_Home(this, QRGlobals.client, QRGlobals.ho, siteName, false, null, browserType))
            {
               try
               {
                  carrier.StartQuote();
               }
               catch (Exception ex)
               {
                  Logging.writeLog("Error occurred in " + carrier.CarrierName + " HF and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
                  Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
               }
            }
         }
         else
         {
            // Passes the Company.Ovation value to Service_EdisonFlPenOvation_Home. In this
            // constructor the RCE string comes before the trailing null argument.
            Service_EdisonFlPenOvation_Home carrier = new Service_EdisonFlPenOvation_Home(QRGlobals.client, QRGlobals.ho, Service_EdisonFlPenOvation_Home.Company.Ovation, false, rce360AmountAsString, null);
            string status = carrier.StartQuote();
            DisplayVipQuoteTrayNotification("Ovation", status);
         }
      }

      /// <summary>
      /// Site-only quote that ignores the form's browserType and passes
      /// Automation.BrowserType.Chrome explicitly.
      /// </summary>
      private void executePacificSpecialty()
      {
         using (Site_PacificSpecialty_Home carrier = new Site_PacificSpecialty_Home(this, QRGlobals.client, QRGlobals.ho, false, null, Automation.BrowserType.Chrome))
         {
            try
            {
               carrier.StartQuote();
            }
            catch (Exception ex)
            {
               Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
               Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
            }
         }
      }

      /// <summary>
      /// RunPatriotSelectUsingSite chooses between the site and the service. The site path is
      /// pinned to Chrome and takes an extra trailing false flag.
      /// </summary>
      private void executePatriotSelect()
      {
         bool usePatriotSite = RunPatriotSelectUsingSite(QRGlobals.ho);
         if (usePatriotSite)
         {
            using (Site_PatriotSelect_Home carrier = new Site_PatriotSelect_Home(this, QRGlobals.client, QRGlobals.ho, false, null, Automation.BrowserType.Chrome, false))
            {
               try
               {
                  carrier.StartQuote();
               }
               catch (Exception ex)
               {
                  Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
                  Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
               }
            }
         }
         else
         {
            Service_PatriotSelect_Home carrier = new Service_PatriotSelect_Home(QRGlobals.client, QRGlobals.ho, false, null, false);
            string status = carrier.StartQuote();
            DisplayVipQuoteTrayNotification("Patriot Select", status);
         }
      }

      /// <summary>
      /// Builds either the site quote or the service quote, depending on usePTSite. The service
      /// constructor takes two trailing false flags.
      /// </summary>
      private void executePeoplesTrust()
      {
         bool usePTSite = RunPeoplesTrustUsingSite(QRGlobals.ho);
         usePTSite = false;
         if (usePTSite)
         {
            using (Site_PeoplesTrust_Home carrier = new Site_PeoplesTrust_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType))
            {
               try
               {
                  carrier.StartQuote();
               }
               catch (Exception ex)
               {
                  Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
                  Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
               }
            }
         }
         else
         {
            Service_PeoplesTrust_Home carrier = new Service_PeoplesTrust_Home(QRGlobals.client, QRGlobals.ho, false, null, false, false);
            string status = carrier.StartQuote();
            DisplayVipQuoteTrayNotification("Peoples Trust", status);
         }
      }

      /// <summary>
      /// RunSafecoHomeUsingSite chooses between the site and the service, based on the home record.
      /// Only the service path shows a tray notification.
      /// </summary>
      private void executeSafeco()
      {
         bool useSafecoSite = RunSafecoHomeUsingSite(QRGlobals.ho);
         if (useSafecoSite)
         {
            using (Site_Safeco_Home carrier = new Site_Safeco_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType))
            {
               try
               {
                  carrier.StartQuote();
               }
               catch (Exception ex)
               {
                  Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
                  Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
               }
            }
         }
         else
         {
            Service_Safeco_Home carrier = new Service_Safeco_Home(QRGlobals.client, QRGlobals.ho, false, null);
            string status = carrier.StartQuote();
            DisplayVipQuoteTrayNotification("Safeco", status);
         }
      }

      /// <summary>
      /// Site-only quote using the common constructor shape and the two-line error logging.
      /// </summary>
      private void executeSafepoint()
      {
         using (Site_Safepoint_Home carrier = new Site_Safepoint_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType))
         {
            try
            {
               carrier.StartQuote();
            }
            catch (Exception ex)
            {
               Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
               Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
            }
         }
      }

      /// <summary>
      /// RunSecurityFirstUsingSite chooses between the site and the service, with Chrome pinned on
      /// the site path. On the service path the status is shown first. If the status then equals
      /// "Address Validation issue" exactly, the same site quote runs as a second attempt.
      /// </summary>
      private void executeSecurityFirst(bool Surplus = false)
      {
         bool useSFSite = RunSecurityFirstUsingSite(QRGlobals.ho);
         if (useSFSite)
         {
            using (Site_SecurityFirst_Home2 carrier = new Site_SecurityFirst_Home2(this, QRGlobals.client, QRGlobals.ho, false, null, Automation.BrowserType.Chrome))
            {
               try
               {
                  carrier.StartQuote();
               }
               catch (Exception ex)
               {
                  Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
                  Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
               }
            }
         }
         else
         {
            Service_SecurityFirst2_Home carrier = new Service_SecurityFirst2_Home(QRGlobals.client, QRGlobals.ho, false, null);
            string status = carrier.StartQuote();
            DisplayVipQuoteTrayNotification("Security First", status);
            // The comparison is exact and case-sensitive, so any other wording of the status skips
            // the site retry.
            if (status == "Address Validation issue")
            {
               // Named carrier2 because carrier is still in scope. Its own try/catch keeps a site
               // failure from escaping after the service has already reported.
               using (Site_SecurityFirst_Home2 carrier2 = new Site_SecurityFirst_Home2(this, QRGlobals.client, QRGlobals.ho, false, null, Automation.BrowserType.Chrome))
               {
                  try
                  {
                     carrier2.StartQuote();
                  }
                  catch (Exception ex)
                  {
                     Logging.writeLog("Error occurred in " + carrier2.CarrierName + " and recorded to the " + carrier2.LogFileName + " Log File", "QuoteRush");
                     Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier2.LogFileName);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Site-only quote using the common constructor shape and the two-line error logging.
      /// </summary>
      private void executeSouthernInsuranceUnderwriters()
      {
         using (Site_SouthernInsuranceUnderwriters_Home carrier = new Site_SouthernInsuranceUnderwriters_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType))
         {
            try
            {
               carrier.StartQuote();
            }
            catch (Exception ex)
            {
               Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
               Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
            }
         }
      }

      /// <summary>
      /// RunSouthernOakUsingSite chooses between the site and the service. The service path is not
      /// wrapped in a try, so its exceptions reach the caller.
      /// </summary>
      private void executeSouthernOak()
      {
         bool useSOSite = RunSouthernOakUsingSite(QRGlobals.ho);
         if (useSOSite)
         {
            using (Site_SouthernOak_Home carrier = new Site_SouthernOak_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType))
            {
               try
               {
                  carrier.StartQuote();
               }
               catch (Exception ex)
               {
                  Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
                  Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
               }
            }
         }
         else
         {
            Service_SouthernOak_Home carrier = new Service_SouthernOak_Home(QRGlobals.client, QRGlobals.ho, false, null, false);
            string status = carrier.StartQuote();
            DisplayVipQuoteTrayNotification("Southern Oak", status);
            carrier = null;
         }
      }

      /// <summary>
      /// Site-only quote in the common pattern; failures are logged and do not reach the caller.
      /// </summary>
      private void executeSpinnaker()
      {
         using (Site_Spinnaker_Home carrier = new Site_Spinnaker_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType))
         {
            try
            {
               carrier.StartQuote();
            }
            catch (Exception ex)
            {
               Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
               Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
            }
         }
      }

      /// <summary>
      /// Site-only quote in the common pattern; failures are logged and do not reach the caller.
      /// </summary>
      private void executeAmericanModern()
      {
         using (Site_AmericanModern_Home carrier = new Site_AmericanModern_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType))
         {
            try
            {
               carrier.StartQuote();
            }
            catch (Exception ex)
            {
               Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
               Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
            }
         }
      }

      /// <summary>
      /// RunSlideUsingSite chooses the path. The site path uses Site_Slide2_Home with an extra
      /// trailing false flag; the service path uses Service_Slide_Home.
      /// </summary>
      private void executeSlide()
      {
         bool useSlideSite = RunSlideUsingSite(QRGlobals.ho);
         if (useSlideSite)
         {
            using (Site_Slide2_Home carrier = new Site_Slide2_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType, false))
            {
               try
               {
                  carrier.StartQuote();
               }
               catch (Exception ex)
               {
                  Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
                  Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
               }
            }
         }
         else
         {
            Service_Slide_Home carrier = new Service_Slide_Home(QRGlobals.client, QRGlobals.ho, false, null, false);
            string status = carrier.StartQuote();
            DisplayVipQuoteTrayNotification("Slide", status);
         }
      }

      /// <summary>
      /// Site-only quote using the form's browserType and the two-line error logging.
      /// </summary>
      private void executeStillwater()
      {
         using (Site_Stillwater_Home carrier = new Site_Stillwater_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType))
         {
            try
            {
               carrier.StartQuote();
            }
            catch (Exception ex)
            {
               Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
               Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
            }
         }
      }

      /// <summary>
      /// Site-only quote pinned to Automation.BrowserType.Chrome rather than the form's
      /// browserType.
      /// </summary>
      private void executeTexasFairPlan()
      {
         using (Site_TexasFairPlan_Home carrier = new Site_TexasFairPlan_Home(this, QRGlobals.client, QRGlobals.ho, false, null, Automation.BrowserType.Chrome))
         {
            try
            {
               carrier.StartQuote();
            }
            catch (Exception ex)
            {
               Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
               Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
            }
         }
      }

      /// <summary>
      /// Site-only quote. Unlike the other methods here it is public, so it can be called from
      /// outside the form.
      /// </summary>
      public void executeTexasSecurityGeneral()
      {
         using (Site_TexasSecurityGeneral_Home carrier = new Site_TexasSecurityGeneral_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType))
         {
            try
            {
               carrier.StartQuote();
            }
            catch (Exception ex)
            {
               Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
               Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
            }
         }
      }

      /// <summary>
      /// Site-only quote; the constructor takes an extra trailing false flag after browserType.
      /// </summary>
      private void executeTrident()
      {
         using (Site_Trident_Home carrier = new Site_Trident_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType, false))
         {
            try
            {
               carrier.StartQuote();
            }
            catch (Exception ex)
            {
               Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
               Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
            }
         }
      }

      /// <summary>
      /// RunTowerHillUsingSite chooses between the site and the service. The service status is kept
      /// in the method-level variable, and when it equals "Address Validation issue" the site quote
      /// runs as a fallback.
      /// </summary>
      private void executeTowerHill()
      {
         string status = null;
         bool useAccountRight = RunTowerHillUsingSite(QRGlobals.ho);
         if (useAccountRight)
         {
            // This site constructor takes a null right after the home record, ahead of the common
            // false and null arguments, plus a trailing flag that is false here.
            using (Site_TowerHill_Home carrier = new Site_TowerHill_Home(this, QRGlobals.client, QRGlobals.ho, null, false, null, browserType, false))
            {
               try
               {
                  carrier.StartQuote();
               }
               catch (Exception ex)
               {
                  Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
                  Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
               }
            }
         }
         else
         {
            Service_TowerHill_Home carrier = new Service_TowerHill_Home(QRGlobals.client, QRGlobals.ho, false, null, false);
            status = carrier.StartQuote();
            DisplayVipQuoteTrayNotification("Tower Hill", status);
            if (status == "Address Validation issue")
            {
               // Built the same way as the direct site path except for the final flag, which is
               // true on this fallback run.
               using (Site_TowerHill_Home carrier2 = new Site_TowerHill_Home(this, QRGlobals.client, QRGlobals.ho, null, false, null, browserType, true))
               {
                  try
                  {
                     carrier2.StartQuote();
                  }
                  catch (Exception ex)
                  {
                     Logging.writeLog("Error occurred in " + carrier2.CarrierName + " and recorded to the " + carrier2.LogFileName + " Log File", "QuoteRush");
                     Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier2.LogFileName);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Site-only quote using the common constructor shape and the two-line error logging.
      /// </summary>
      private void executeTravelers()
      {
         using (Site_Travelers_Home carrier = new Site_Travelers_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType))
         {
            try
            {
               carrier.StartQuote();
            }
            catch (Exception ex)
            {
               Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
               Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
            }
         }
      }

      /// <summary>
      /// Site-only quote in the common pattern; failures are logged and do not reach the caller.
      /// </summary>
      private void executeTWIA()
      {
         using (Site_TWIA_Home carrier = new Site_TWIA_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType))
         {
            try
            {
               carrier.StartQuote();
            }
            catch (Exception ex)
            {
               Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
               Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
            }
         }
      }

      /// <summary>
      /// Site-only quote using the form's browserType and the two-line error logging.
      /// </summary>
      private void executeTypTap()
      {
         using (Site_TypTap_Home carrier = new Site_TypTap_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType))
         {
            try
            {
               carrier.StartQuote();
            }
            catch (Exception ex)
            {
               Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
               Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
            }
         }
      }

      /// <summary>
      /// Site-only quote in the common pattern; failures are logged and do not reach the caller.
      /// </summary>
      private void executeUnique()
      {
         using (Site_Unique_Home carrier = new Site_Unique_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType))
         {
            try
            {
               carrier.StartQuote();
            }
            catch (Exception ex)
            {
               Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
               Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
            }
         }
      }

      /// <summary>
      /// RunUniversalPCUsingSite chooses the path. The site path uses Site_UniversalPC2_Home; the
      /// service path uses Service_UniversalPC_Home with an extra trailing null argument.
      /// </summary>
      private void executeUniversalPC()
      {
         bool useUniversalPCSite = RunUniversalPCUsingSite(QRGlobals.ho);
         if (useUniversalPCSite)
         {
            using (Site_UniversalPC2_Home carrier = new Site_UniversalPC2_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType))
            {
               try
               {
                  carrier.StartQuote();
               }
               catch (Exception ex)
               {
                  Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
                  Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
               }
            }
         }
         else
         {
            Service_UniversalPC_Home carrier = new Service_UniversalPC_Home(QRGlobals.client, QRGlobals.ho, false, null, null);
            string status = carrier.StartQuote();
            DisplayVipQuoteTrayNotification("Universal PC", status);
         }
      }

      /// <summary>
      /// Service-only quote with the try around both the call and the notification. Unlike the
      /// other methods, its summary log line says " API", and the carrier log gets the message
      /// without a stack trace.
      /// </summary>
      private void executeUniversalNorthAmerica()
      {
         Service_UniversalNorthAmerica_Home carrier = new Service_UniversalNorthAmerica_Home(QRGlobals.client, QRGlobals.ho, false, null);
         try
         {
            string status = carrier.StartQuote();
            DisplayVipQuoteTrayNotification("Universal North America", status);
         }
         catch (Exception ex)
         {
            Logging.writeLog("Error occurred in " + carrier.CarrierName + " API and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
            Logging.writeLog("ERROR - " + ex.Message, carrier.LogFileName);
         }
      }

      /// <summary>
      /// Site-only quote pinned to Chrome; its summary log line carries the " HF" literal.
      /// </summary>
      private void executeVYRD()
      {
         using (Site_VYRD_Home carrier = new Site_VYRD_Home(this, QRGlobals.client, QRGlobals.ho, false, null, Automation.BrowserType.Chrome))
         {
            try
            {
               carrier.StartQuote();
            }
            catch (Exception ex)
            {
               Logging.writeLog("Error occurred in " + carrier.CarrierName + " HF and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
               Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
            }
         }
      }

      /// <summary>
      /// Site-only quote using the form's browserType and the two-line error logging.
      /// </summary>
      private void executeWellington()
      {
         using (Site_Wellington_Home carrier = new Site_Wellington_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType))
         {
            try
            {
               carrier.StartQuote();
            }
            catch (Exception ex)
            {
               Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
               Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
            }
         }
      }

      /// <summary>
      /// Site-only quote in the common pattern; failures are logged and do not reach the caller.
      /// </summary>
      private void executeWesternWorld()
      {
         using (Site_WesternWorld_Home carrier = new Site_WesternWorld_Home(this, QRGlobals.client, QRGlobals.ho, false, null, browserType))
         {
            try
            {
               carrier.StartQuote();
            }
            catch (Exception ex)
            {
               Logging.writeLog("Error occurred in " + carrier.CarrierName + " and recorded to the " + carrier.LogFileName + " Log File", "QuoteRush");
               Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, carrier.LogFileName);
            }
         }
      }

   }
}
