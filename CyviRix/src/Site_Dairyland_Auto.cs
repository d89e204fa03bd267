/*
 * Automates one auto quote on a carrier's agent web site. ScanForPage inspects the attached
 * browser page and returns the handler delegate for the page it recognises; each handler fills or
 * waits on that page, then returns so the next scan can run. GetDefaults and
 * CarrierSpecificTranslator turn saved per-user defaults and policy data into the exact option
 * texts the site's lists expect, using the mapping methods at the end. Per-page visited flags stop
 * a page from being filled twice when the scan comes back to it. Hands-free mode clicks Continue
 * itself and closes the browser on errors. Attended mode leaves pages open and asks the user
 * through combo-box dialogs, whose answers can be saved back as defaults.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using CyviRix.Automation;
using CyviRix.EllaNia;
using OpenQA.Selenium;
using System.Globalization;
using CyviRix.MFA;

namespace CyviRix
{
   /// <summary>
   /// The page handlers return "Closed Unexpectedly" when a browser call reports "NoPage" and
   /// otherwise end with "". Their closing wait loops keep the handler running until the page's
   /// marker element disappears or QRGlobals.NextSite or QRGlobals.CancelQuoting is set.
   /// </summary>
   public sealed class Site_Dairyland_Auto : WebSiteAutoCarrier
   {
      /// <summary>
      /// siteMaxed makes ScanForPage maximize and raise the window only on the first scan that
      /// finds a page.
      /// </summary>
      bool siteMaxed;
      /// <summary>
      /// state holds autoPolicy.GarageState once CarrierSpecificTranslator has run. LoginPage
      /// upper-cases it, so the translator has to run before a failed login can be handled.
      /// </summary>
      string state;
      /// <summary>
      /// producer and producerLicenseNumber start from saved defaults in GetDefaults. HomePage and
      /// PolicyInfoPage may replace them with a list choice, a prompt answer or "Other".
      /// </summary>
      string producer;
      string producerLicenseNumber;
      /// <summary>
      /// The *Visited flags make each page fill only on its first visit. Later scans of the same
      /// page go straight to the Continue step and waiting loop, so values the user changed are not
      /// typed over.
      /// </summary>
      bool HomePageVisited;
      bool PolicyInfoPageVisited;
      /// <summary>
      /// policyEffectiveDate is the text typed into EffectiveDate, possibly moved forward by the
      /// 30-day cap in CarrierSpecificTranslator.
      /// </summary>
      string policyEffectiveDate;
      bool DriverPageVisited;
      bool VehiclePageVisited;
      bool CoveragesPageVisited;
      string priorInsurance;
      string homeowner;
      string bodilyInjury;
      string propertyDamage;
      /// <summary>
      /// Exactly one of UMBIStacked and UMBINonStacked carries a limit and the other is "Rejected";
      /// autoPolicy.StackedCoverage decides which.
      /// </summary>
      string UMBIStacked, UMBINonStacked;
      /// <summary>
      /// PIP is the deductible option text. PIPOption is the work-loss option text with "Included "
      /// or "Excluded " appended.
      /// </summary>
      string PIP, PIPOption;
      string medicalPayments;
      /// <summary>
      /// phoneNumber is the first non-empty of the client's main, cell and alternate numbers and
      /// stays null when all three are empty. policyType is the padded PolicyType option text.
      /// </summary>
      string phoneNumber, policyType;
      bool MultiFactorAuthenticationPageVisited;
      /// <summary>
      /// mfaDeliveryMethod is compared against the exact strings "Text Message" and "Email". It
      /// comes from the saved default or from the attended dialog and can also be blank.
      /// </summary>
      string mfaDeliveryMethod;

      /// <summary>
      /// User Interface Name
      /// </summary>
      public override string CarrierName => "Dairyland";

      /// <summary>
      /// The unique id of this carrier
      /// </summary>
      public override Guid Carrier_Id => new Guid("a0ff3479-33b1-11ea-b9f6-000d3a7ae61a");

      /// <summary>
      /// All arguments go straight to the base constructor; the fields above are filled later by
      /// GetDefaults and CarrierSpecificTranslator.
      /// </summary>
      public Site_Dairyland_Auto(FormBelmeRo belmeRo, Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome) : base(belmeRo, C, H, AP, D, A, HandsFree, BrowserType) { }

      /// <summary>
      /// Reopens a saved quote. It waits for the dashboard's view-all link and clicks it, waits for
      /// the quote filter box, types PolicyID into searchString with Enter, then clicks the search
      /// button. A "NoPage" result from either of the first two actions ends the method early.
      /// </summary>
      protected override void OpenPolicy(string PolicyID)
      {
         // Each wait loop stops as soon as its element appears or once CF.ElapsedTime(StartTime)
         // reaches 10. A missing element therefore delays the method but does not block it.
         CF.WaitUsingTicks(1);
         DateTime StartTime = DateTime.Now;
         while (!browser.LinkByIdExists("dash-widget-unsold-view-all") && CF.ElapsedTime(StartTime) < 10)
            CF.WaitUsingTicks(1);
         infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName, false);
         if (browser.LinkByIdClick("dash-widget-unsold-view-all", "Highlight", "NoRegEx", "Change") == "NoPage")
         {
            //Closed on us so go to next Site
            return;
         }
         CF.WaitUsingTicks(3);

         // StartTime is reset so the filter-box wait gets its own window of 10 instead of sharing
         // what is left of the first one.
         StartTime = DateTime.Now;
         while (!browser.TextBoxByIdExists("quote-number-filter") && CF.ElapsedTime(StartTime) < 10)
            CF.WaitUsingTicks(1);
         infoBox.Update(browser.SafehWnd(), "Setting policy ID", LogFileName, false);
         // The ID is entered with PressEnter, and the search button below is clicked as well.
         if (browser.TextBoxByIdSetValue("searchString", PolicyID, "Highlight", "NoRegEx", "PressEnter") == "NoPage")
         {
            //Closed on us so go to next Site
            return;
         }
         infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName, false);
         // The result of the final click is not acted on; the method ends either way.
         if (browser.ButtonByIdClick("nav-search-submit-button", "Highlight", "NoRegEx", "PressEnter") == "NoPage")
         {
         }
      }

      /// <summary>
      /// Each default is looked up by exact DefaultName. A missing entry leaves the field null,
      /// which PolicyInfoPage, HomePage and MultiFactorAuthenticationPage treat the same as an
      /// empty value.
      /// </summary>
      protected override void GetDefaults()
      {
         producer = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "DairylandProducer")?.DefaultValue;
         producerLicenseNumber = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "DairylandProducerLicenseNumber")?.DefaultValue;
         mfaDeliveryMethod = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "DairylandMFADeliveryMethod")?.DefaultValue;
      }

      /// <summary>
      /// Converts policy, client and driver data into site option texts and stores them in fields
      /// for the page handlers. It always returns true.
      /// </summary>
      protected override bool CarrierSpecificTranslator()
      {
         state = autoPolicy.GarageState;
         policyEffectiveDate = CF.DateSetPolicyEffectiveDate(autoPolicy.EffectiveDate, LogFileName);
         // Effective dates too far ahead are capped. If CF.GetDaysDifferenceFromDate reports 45
         // for the chosen date, the date becomes today plus 30 days in MM/dd/yyyy form; a result
         // of exactly 30 keeps the original date.
         if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 30)
         {
            policyEffectiveDate = DateTime.Now.AddDays(30).ToString("MM/dd/yyyy");
         }
         // An empty vehicle list selects the non-owner policy type. The surrounding spaces are
         // part of the option text matched on PolicyInfoPage.
         if (autosList.Count == 0)
            policyType = " Named Non Owner Policy ";
         else
            policyType = " Auto Policy ";

         // Phone precedence is main, then cell, then alternate. If all three are empty phoneNumber
         // stays unset and AddDrivers skips the Phone field.
         if (!string.IsNullOrEmpty(client.PhoneNumber))
            phoneNumber = client.PhoneNumber;
         else if (!string.IsNullOrEmpty(client.PhoneCell))
            phoneNumber = client.PhoneCell;
         else if (!string.IsNullOrEmpty(client.PhoneNumberAlt))
            phoneNumber = client.PhoneNumberAlt;

         //Specific to the site we are quoting
         priorInsurance = GetCurrentlyInsured(autoPolicy.CurrentlyInsured);
         homeowner = GetResidenceType(autoPolicy.ResidenceType);
         // bodilyInjury must be assigned before GetPropertyDamage and GetUninsuredMotorist run.
         // Both read this field, not a parameter, to cap their own limits.
         bodilyInjury = GetBodilyInjury(autoPolicy.BodilyInjury);
         propertyDamage = GetPropertyDamage(autoPolicy.PropertyDamage);
         // With stacked coverage the stacked list gets the mapped limit and the non-stacked list
         // is set to "Rejected"; without it the roles swap.
         if (autoPolicy.StackedCoverage)
         {
            UMBIStacked = GetUninsuredMotorist(autoPolicy.UninsuredMotorist, true);
            UMBINonStacked = "Rejected";
         }
         else
         {
            UMBIStacked = "Rejected";
            UMBINonStacked = GetUninsuredMotorist(autoPolicy.UninsuredMotorist, false);
         }
         // For "250 + Rel" with WageLoss "Included", PIP is " $250 " and PIPOption is " Named
         // Insured and Resident Relative Work Loss Included ". For "No Coverage", PIP is "" and
         // PIPOption is just "Included " or "Excluded ".
         Tuple<string, string> PIPValues = GetPIPDeductible(autoPolicy.PIPDeductible);
         PIP = PIPValues.Item1;
         PIPOption = autoPolicy.WageLoss == "Included" ? PIPValues.Item2 + "Included " : PIPValues.Item2 + "Excluded ";
         medicalPayments = GetMedicalPayment(autoPolicy.MedicalPayments);
         // Under AutomateChrome the padded PIP, PIPOption and medical-payment texts are trimmed
         // before use. Other mapped values, such as bodilyInjury, keep their surrounding spaces.
         if (browser is AutomateChrome)
         {
            PIP = PIP.Trim();
            PIPOption = PIPOption.Trim();
            medicalPayments = medicalPayments.Trim();
         }
         if (handsFree)
         {
         }
         return true;
      }

      /// <summary>
      /// Identifies the current page and returns the delegate that handles it, or null when no page
      /// is attached or nothing matches. It also handles a session that was already open on the
      /// first run, and sets pageFound for the caller.
      /// </summary>
      protected override PageCallback ScanForPage()
      {
         // pageFound is cleared first so an early exit reports no page unless its branch sets the
         // flag.
         pageFound = false;
         // A quick attach to any carrier page is tried first. Only if that finds nothing is the
         // quote URL tried, with the full AttachToPageTimeoutLength.
         browser.AttachToPageByURL("dairylandagent.com", 1, true);
         if (!browser.Exists)
            browser.AttachToPageByURL("dairylandagent.com/web/quote/onepage-quote/", AttachToPageTimeoutLength, true);
         // On the first scan an existing window means the site was open before quoting began.
         // Hands-free always saves, exits and closes it; attended mode asks whether to reuse it.
         if (firstRun && browser.Exists)
         {
            //The site was already open when Quoting was started, let the user know and close the site and start again.
            //If this is handsfree close and start at beginning
            if (handsFree)
            {
               infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName, false);
               // Save-and-exit is clicked before Close so the open quote is left through the
               // site's own link. Close runs only if the browser still exists afterwards.
               browser.LinkByIdClick("save-and-exit-quicklink");
               if (browser.Exists)
               {
                  //Closed on us so go to next Site
                  browser.Close();
               }
            }
            else
            {
               infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
               // Yes leaves the page attached and falls through to normal page detection. No
               // saves, exits and closes it, so the branch below creates a new site.
               if (MessageBox.Show(new Form { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
               {
                  infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName, false);
                  browser.LinkByIdClick("save-and-exit-quicklink");
                  if (browser.Exists)
                  {
                     //Closed on us so go to next Site
                     browser.Close();
                  }
               }
            }
         }
         //There is no page at all, we need to start the Site Anew
         if (!browser.Exists)
         {
            // With no page on the first run, the method returns CreateSite with pageFound true so
            // the caller opens the site. Any later scan with no page returns null with pageFound
            // false.
            if (firstRun)
            {
               firstRun = false;
               //This is the rare condition when we need to CreateSite before we search because there is no page
               pageFound = true;
               return CreateSite;
            }
            else
            {
               //Not the first run and the site is no longer found, which means something went wrong
               pageFound = false;
               return null;
            }
         }
         // siteMaxed is set before the attempt, so a failing Maximize or BringToFront is neither
         // retried nor allowed to stop page detection.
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
         //No more first run anymore
         pageFound = true;
         // The checks below run in a fixed order and the first match wins. A page showing both a
         // VIN box and a FirstName box is handled as VehiclePage, because VIN is tested before
         // FirstName. A passcode box sends a page to LoginPage before the multi-factor markers are
         // checked.
         firstRun = false;
         //Look through HTML and see if we match any methods we have, this order MATTERS as all pages are not unique to their URL, stupid web sites!
         if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
            return DNSErrorPage;
         else if (browser.TextBoxByNameExists("credentials.passcode", "NoRegEx"))
            return LoginPage;
         else if (browser.ElementByTagAndAttributeValueExists("div", "data-se", "okta_email", "NoRegEx") || browser.ButtonByValueExists("Send me an email", "NoRegEx"))
            return MultiFactorAuthenticationPage;
         else if (browser.Exists && browser.GETURL().Contains("my-dashboard"))
            return HomePage;
         else if (browser.TextBoxByIdExists("EffectiveDate"))
            return PolicyInfoPage;
         else if (browser.TextBoxByIdExists("VIN"))
            return VehiclePage;
         else if (browser.TextBoxByIdExists("FirstName"))
            return DriverPage;
         else if (browser.SelectListByIdExists("NSABICovLmt"))
            return CoveragesPage;
         else if (browser.ButtonByIdExists("address-selection-cancel"))
            return AddressStandardizationPage;
         else if (browser.ButtonByIdExists("agree-score"))
            return InsuranceScorePage;
         else if (browser.RadioButtonByIdExists("InsScoreMismatchAnswer0"))
            return CreditReportPage;
         else if (browser.SpanByTextExists("Total Premium:") || browser.ElementByTagAndTextExists("strong", "Total Premium:", "UseRegEx"))
            return PremiumPage;
         else if (browser.ElementByTextExists("No rate is available") || browser.ListItemByTextExists("Quote is blocked because", "UseRegEx") || browser.ListItemByTextExists("Due to risk characteristics no rate is available", "UseRegEx"))
            return ErrorPage;
         else if (browser.DivByTextExists("You do not have access to this page."))
            return AccessDeniedPage;
         else
         {
            // Returning null with pageFound already true signals an attached page that matched
            // none of the handlers.
            return null;
         }
      }

      /// <summary>
      /// Handles the multi-factor prompt. Hands-free picks the delivery method from
      /// mfaDeliveryMethod and clicks it, gets the code through MultiFactorPassThrough and submits
      /// it; if that cannot be done it records a zero quote and closes the browser. Attended mode
      /// may ask the user for the method, clicks it where it can, and leaves code entry to the
      /// user. Both paths end by waiting while "Enter code" is shown.
      /// </summary>
      private string MultiFactorAuthenticationPage()
      {
         infoBox.Update(browser.SafehWnd(), "MultiFactor Authentication Page", LogFileName, false);

         if (handsFree)
         {
            // Hands-free multi-factor needs a quoting user for which IsMfaReady is true. Otherwise
            // the quote is recorded as a zero quote with result "MFA Requires Phone/Email" and
            // valid false.
            if (!CF.GetQuotingAgencyUser().IsMfaReady())
            {
               //Handsfree will not work, show an error and close the MFA page
               infoBox.Update(browser.SafehWnd(), "Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.", LogFileName, false);

               CreateZeroQuote("Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.");
               result = "MFA Requires Phone/Email";
               valid = false;
               browser.Close();
               return "";
            }
            else
            {
               // The element-based clicks need AutomateChrome. With any other browser type the
               // hands-free path skips to the final wait loop.
               AutomateChrome c = browser as AutomateChrome;
               if (c != null)
               {
                  bool ChooseAuthMethod = false;
                  // A text delivery clicks the div whose data-se is phone_number; a blank or
                  // "Email" method clicks the email factor div. A failed lookup or click only sets
                  // ChooseAuthMethod, so the button checks below still get a chance.
                  if (mfaDeliveryMethod == "Text Message")
                  {
                     try
                     {
                        IWebElement element = c.FindElementByXPath(XPathBuilder.Create("phone_number", LogFileName, "div", "data-se"));
                        infoBox.Update(browser.SafehWnd(), "Clicking Phone Button", LogFileName, false);
                        c.HighlightElement(element);
                        element.Click();
                     }
                     catch (Exception ex)
                     {
                        ChooseAuthMethod = true;
                        Logging.writeLog("Error in MultiFactorAuthenticationPage Method while trying to retrieve " + mfaDeliveryMethod + " button. " + ex.Message, LogFileName);
                     }
                  }
                  else if (string.IsNullOrWhiteSpace(mfaDeliveryMethod) || mfaDeliveryMethod == "Email")
                  {

                     try
                     {
                        IWebElement element = c.FindElementByXPath(XPathBuilder.Create("okta_email", LogFileName, "div", "data-se"));
                        infoBox.Update(browser.SafehWnd(), "Clicking Email", LogFileName, false);
                        c.HighlightElement(element);
                        element.Click();
                     }
                     catch (Exception ex)
                     {
                        ChooseAuthMethod = true;
                        Logging.writeLog("Error in MultiFactorAuthenticationPage Method while trying to retrieve Email button. " + ex.Message, LogFileName);
                     }
                  }
                  // These button checks run whatever happened above. The text-code button is tried
                  // first, then the email button, and clicking either clears ChooseAuthMethod. If
                  // both buttons are present only the text-code button is clicked.
                  if (browser.ButtonByValueExists("Text code to your phone", "NoRegEx"))
                  {
                     infoBox.Update(browser.SafehWnd(), "Clicking Text code to your phone Button", LogFileName, false);
                     if (browser.ButtonByValueClick("Text code to your phone", "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";

                     ChooseAuthMethod = false;
                  }
                  else if (browser.ButtonByValueExists("Send me an email", "NoRegEx"))
                  {
                     infoBox.Update(browser.SafehWnd(), "Clicking Send me an email Button", LogFileName, false);
                     if (browser.ButtonByValueClick("Send me an email", "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";

                     ChooseAuthMethod = false;
                  }
                  // ChooseAuthMethod is still true only when the preferred factor could not be
                  // clicked and neither button was present. The quote is then recorded as a zero
                  // quote with result "MFA Button Not Found".
                  if (ChooseAuthMethod)
                  {
                     infoBox.Update(browser.SafehWnd(), "BelmeRo was not able to detect Multi-factor Authentication button.", LogFileName, false);
                     CreateZeroQuote("Error completing Multi-factor Authentication process.");
                     result = "MFA Button Not Found";
                     valid = false;
                     browser.Close();
                  }
                  // StartPassThrough receives Carrier_Id and client.Id and returns the code text.
                  // A null or empty result takes the failure branch below.
                  infoBox.Update(browser.SafehWnd(), "Waiting for MFA Code...", LogFileName, false);
                  // do a prompt with a timeout: 
                  string MultiFactorCode = new MultiFactorPassThrough(LogFileName).StartPassThrough(Carrier_Id, client.Id);
                  if (!string.IsNullOrEmpty(MultiFactorCode))
                  {
                     // The code is typed only if the passcode box exists, and Verify is clicked
                     // only if that button exists. Either control being absent is passed over
                     // without error.
                     if (browser.TextBoxByNameExists("credentials.passcode", "NoRegEx"))
                     {
                        infoBox.Update(browser.SafehWnd(), "Entering Authorization Code", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("credentials.passcode", MultiFactorCode, "NoRegEx") == "NoPage")
                           return "Closed Unexpectedly";
                     }
                     if (browser.ButtonByValueExists("Verify", "NoRegEx"))
                     {
                        infoBox.Update(browser.SafehWnd(), "Clicking Verify Button", LogFileName, false);
                        if (browser.ButtonByValueClick("Verify", "NoRegEx") == "NoPage")
                           return "Closed Unexpectedly";
                     }
                  }
                  else
                  {
                     // No code came back, so the quote is recorded as a zero quote with result "No
                     // MFA Code from User" and the browser is closed.
                     infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName, false);
                     CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
                     result = "No MFA Code from User";
                     valid = false;
                     browser.Close();
                  }
               }
            }
         }
         else
         {
            // The attended prompt appears only when no delivery method is known and neither
            // fallback button is showing. A saved default or a visible button skips it.
            if (string.IsNullOrEmpty(mfaDeliveryMethod) && !browser.ButtonByValueExists("Text code to your phone", "NoRegEx") && !browser.ButtonByValueExists("Send me an email", "NoRegEx"))
            {
               infoBox.Update(browser.SafehWnd(), "Multi Factor Authentication has been detected select email or text to receive your code.", LogFileName, true);
               SetCoordinates();
               // The dialog offers "", "Email" and "Text Message" with the blank entry
               // preselected. Closing it without a choice leaves mfaDeliveryMethod empty.
               CB = new FormFixComboBox(xCoordinate, yCoordinate, true)
               {
                  txtMessage =
                  {
                     Text = "Send code via Email or Text?"
                  },
                  cboComboBox =
                  {
                     DataSource = new List<string>
                     {
                        "",
                        "Email",
                        "Text Message"
                     },
                     SelectedItem = ""
                  },
                  lblEntry =
                  {
                     Text = "Email or Text Message to receive your code?"
                  },
                  chkbxAlwaysUse =
                  {
                     Text = "Set as Default"
                  },
                  TopMost = true
               };
               CB.ShowDialog();
               mfaDeliveryMethod = CB.cboComboBox.Text;

               // The choice is saved as the per-user delivery-method default only when "Set as
               // Default" is ticked and a method was chosen. Id reuses the loaded default's Id
               // when one exists, otherwise 0.
               if (CB.chkbxAlwaysUse.Checked && !string.IsNullOrEmpty(mfaDeliveryMethod))
               {
                  List<CarrierDefault> carrierDefaultsToSave = new List<CarrierDefault>();
                  carrierDefaultsToSave.Add(new CarrierDefault
                  {
                     AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                     Carrier_Id = this.Carrier_Id,
                     DefaultName = "DairylandMFADeliveryMethod",
                     DefaultValue = mfaDeliveryMethod,
                     Id = this.CarrierDefaults.FirstOrDefault(x => x.DefaultName == "DairylandMFADeliveryMethod")?.Id ?? 0
                  });

                  QRFrontDoorClient.SaveCarrierDefaults(carrierDefaultsToSave);
               }
            }
            // Attended clicking mirrors the hands-free logic with two differences: a blank method
            // clicks no factor element, and an unresolved choice passes control to the user
            // instead of ending the quote.
            AutomateChrome c = browser as AutomateChrome;
            if (c != null)
            {
               bool ChooseAuthMethod = false;

               // A factor element is clicked only for the exact strings "Text Message" and
               // "Email". A blank method leaves the choice to the buttons below or to the user.
               if (mfaDeliveryMethod == "Text Message")
               {
                  try
                  {
                     IWebElement element = c.FindElementByXPath(XPathBuilder.Create("phone_number", LogFileName, "div", "data-se"));
                     infoBox.Update(browser.SafehWnd(), "Clicking Phone Button", LogFileName, false);
                     c.HighlightElement(element);
                     element.Click();

                  }
                  catch (Exception ex)
                  {
                     ChooseAuthMethod = true;
                     Logging.writeLog("Error in MultiFactorAuthenticationPage Method while trying to retrieve Email button. " + ex.Message, LogFileName);
                  }
               }
               else if (mfaDeliveryMethod == "Email")
               {
                  try
                  {
                     IWebElement element = c.FindElementByXPath(XPathBuilder.Create("okta_email", LogFileName, "div", "data-se"));
                     infoBox.Update(browser.SafehWnd(), "Clicking Email", LogFileName, false);
                     c.HighlightElement(element);
                     element.Click();

                  }
                  catch (Exception ex)
                  {
                     ChooseAuthMethod = true;
                     Logging.writeLog("Error in MultiFactorAuthenticationPage Method while trying to retrieve Email button. " + ex.Message, LogFileName);
                  }
               }
               if (browser.ButtonByValueExists("Text code to your phone", "NoRegEx"))
               {
                  infoBox.Update(browser.SafehWnd(), "Clicking Text code to your phone Button", LogFileName, false);
                  if (browser.ButtonByValueClick("Text code to your phone", "Highlight", "NoRegEx") == "NoPage")
                     return "Closed Unexpectedly";

                  ChooseAuthMethod = false;
               }
               else if (browser.ButtonByValueExists("Send me an email", "NoRegEx"))
               {
                  infoBox.Update(browser.SafehWnd(), "Clicking Send me an email Button", LogFileName, false);
                  if (browser.ButtonByValueClick("Send me an email", "Highlight", "NoRegEx") == "NoPage")
                     return "Closed Unexpectedly";

                  ChooseAuthMethod = false;
               }
               // When the factor element could not be clicked and no button was found, the handler
               // waits while "Select from the following options" is shown, so the user can pick a
               // method on the page.
               if (ChooseAuthMethod)
               {
                  infoBox.Update(browser.SafehWnd(), "Select authentication Method and complete login process to continue quote.", LogFileName, true);
                  while (browser.ElementByTextExists("Select from the following options"))
                  {
                     if (QRGlobals.CancelQuoting || QRGlobals.NextSite) break;

                     CF.WaitUsingTicks(1);
                  }
               }
               // Attended mode always leaves code entry and Verify to the user.
               infoBox.Update(browser.SafehWnd(), "Enter Authentication Code and click Verify to continue.", LogFileName, true);
            }
         }
         // Both modes meet here. The handler stays while the code-entry text is shown, so
         // ScanForPage runs again only after verification or when NextSite or CancelQuoting is
         // set.
         while (browser.ElementByTextExists("Enter code", "UseRegEx"))
         {
            if (QRGlobals.NextSite || QRGlobals.CancelQuoting) break;

            CF.WaitUsingTicks(1);
         }

         return "";
      }

      /// <summary>
      /// Fills the login form once per quote, then waits while the "Log in" button is present,
      /// checking the site's error box on each pass. An error containing "Incorrect" ends a
      /// hands-free quote as "Invalid Logins". Attended mode offers the credentials dialog once and
      /// retries if the credentials changed.
      /// </summary>
      protected override string LoginPage()
      {
         infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
         // LoginVisited stops a repeated scan of the login page from typing the credentials a
         // second time.
         if (!LoginVisited)
         {
            LoginVisited = true;
            FillLogin();
         }
         infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName, false);
         bool LoginCheckDone = false;
         while (browser.ButtonByValueExists("Log in", "UseRegEx"))
         {
            if (QRGlobals.NextSite || QRGlobals.CancelQuoting) break;

            CF.WaitUsingTicks(1);
            // The class string must match the error box's whole class attribute text.
            string ErrorText = browser.DivByClassGetText("okta-form-infobox-error infobox infobox-error");
            if (!string.IsNullOrWhiteSpace(ErrorText) && ErrorText.Contains("Incorrect"))
            {
               //Handle Invalid Logins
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
                  // LoginCheckDone limits the credentials dialog to one showing per call; later
                  // "Incorrect" messages in the same loop do nothing more.
                  if (!LoginCheckDone)
                  {
                     LoginCheckDone = true;

                     infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                     //Bring up Login Popup
                     CarrierLoginInfo LoginCopy = CLI; //Need to copy because we don't want to edit values if they hit cancel in login form
                     // state.ToUpper needs state set by CarrierSpecificTranslator; a null state
                     // would throw here.
                     LoginCheck.CheckForCredentials(CarrierName, true, state.ToUpper());
                     //Get the current logins
                     GetQuotingLogins();
                     //Compare login info to and if they are not the same try loggin in
                     bool LoginUpdated = false;
                     // If Username or Password differs between LoginCopy and CLI after
                     // GetQuotingLogins, that counts as an update and the form is filled again.
                     // Identical values end the quote as invalid logins.
                     if ((LoginCopy.Username != CLI.Username) || (LoginCopy.Password != CLI.Password))
                     {
                        //LOgins have been updated
                        LoginUpdated = true;
                     }
                     if (LoginUpdated)
                        FillLogin();
                     else
                     {
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();
                     }
                  }
               }
            }
         }
         infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
         return "";
      }

      /// <summary>
      /// Types the username into input27 with a KeyDown option and the password into input35, then
      /// clicks "Log in". The first "NoPage" result stops the sequence before the remaining steps.
      /// </summary>
      protected override void FillLogin()
      {
         infoBox.Update(browser.SafehWnd(), "Filling User Name", LogFileName, false);
         if (browser.TextBoxByIdSetValue("input27", CLI.Username, "Highlight", "NoRegEx", "KeyDown") == "NoPage") return;
         infoBox.Update(browser.SafehWnd(), "Filling Password", LogFileName, false);
         if (browser.TextBoxByIdSetValue("input35", CLI.Password, "Highlight", "NoRegEx") == "NoPage") return;
         CF.WaitUsingTicks(1);
         infoBox.Update(browser.SafehWnd(), "Clicked Login Button", LogFileName, false);
         if (browser.ButtonByValueClick("Log in", "Highlight", "NoRegEx") == "NoPage") return;
         CF.WaitUsingTicks(3);
      }

      /// <summary>
      /// Starts a new quote from the dashboard once: it clicks whichever start-quote control
      /// exists, picks the producer location, and clicks "Start Auto Quote". Every visit then waits
      /// while the URL still contains my-dashboard, reattaching to the quote page so the next scan
      /// sees it.
      /// </summary>
      private string HomePage()
      {
         infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName, false);
         // HomePageVisited makes the start-quote clicks and location choice happen once; revisits
         // only run the dashboard wait at the end.
         if (!HomePageVisited)
         {
            HomePageVisited = true;
            infoBox.Update(browser.SafehWnd(), "Clicked Start a Quote", LogFileName, false);

            // Three start controls are tried in order: a link, a span, then the first menu-bar
            // entry. Only the first one found is clicked; if none is found the method moves on
            // without clicking.
            if (browser.LinkByTextExists("Start a Quote"))
            {
               if (browser.LinkByTextClick("Start a Quote", "Highlight") == "NoPage") return "Closed Unexpectedly";
               CF.WaitUsingTicks(2);
               WaitForLoadingDiv();
            }
            else if (browser.SpanByTextExists("Start a quote"))
            {
               if (browser.SpanByTextClick("Start a quote", "Highlight") == "NoPage") return "Closed Unexpectedly";
               CF.WaitUsingTicks(2);
               WaitForLoadingDiv();
            }
            else if (browser.ElementByIdExists("main-menubar_0", "NoRegEx"))
            {
               if (browser.ElementByIdClick("main-menubar_0", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
               CF.WaitUsingTicks(2);
               WaitForLoadingDiv();
            }
            infoBox.Update(browser.SafehWnd(), "Setting Producer License Number", LogFileName, false);

            string ProducerLocationSelectListName = "location";
            // The full option list of the location select is read before branching, because the
            // attended dialog offers exactly these entries.
            List<string> products = browser.SelectListByIdGetAllSelectionsReturnList(ProducerLocationSelectListName, "UseRegEx");
            CF.WaitUsingTicks(2);
            WaitForLoadingDiv();
            // With no saved license number, the location is chosen by prompt or by address, and
            // only under AutomateChrome. Other browser types with no number leave the location
            // unselected.
            if (string.IsNullOrEmpty(producerLicenseNumber))
            {
               //User should select producer by address and identify the first , last 5 digits of zip
               if (browser is AutomateChrome c)
               {
                  infoBox.Update(browser.SafehWnd(), "Producer License Number not found, please select your location", LogFileName, true);
                  // Attended mode prompts for the location; hands-free matches it from the agency
                  // address in the branch below.
                  if (!handsFree)
                  {
                     SetCoordinates();
                     // The dialog lists every location option. Whatever text the user leaves in
                     // the box becomes producerLicenseNumber and is selected on the page.
                     CB = new FormFixComboBox(xCoordinate, yCoordinate, true)
                     {
                        txtMessage =
                           {
                              Text = "Please select Producer License Number"
                           },
                        cboComboBox =
                           {
                              DataSource = products,
                              SelectedItem = ""
                           },
                        lblEntry =
                           {
                              Text = ""
                           },
                        TopMost = true
                     };

                     CB.ShowDialog();

                     producerLicenseNumber = CB.cboComboBox.Text;
                     browser.SelectListByIdSetBySelection(ProducerLocationSelectListName, producerLicenseNumber, "Highlight");

                     // Ticking the box saves the choice under the same default name GetDefaults
                     // reads, reusing the loaded default's Id when there is one.
                     if (CB.chkbxAlwaysUse.Checked)
                     {
                        List<CarrierDefault> carrierDefaultsToSave = new List<CarrierDefault>();
                        carrierDefaultsToSave.Add(new CarrierDefault
                        {
                           AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                           Carrier_Id = this.Carrier_Id,
                           DefaultName = "DairylandProducerLicenseNumber",
                           DefaultValue = CB.cboComboBox.Text,
                           Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "DairylandProducerLicenseNumber")?.Id ?? 0
                        });

                        QRFrontDoorClient.SaveCarrierDefaults(carrierDefaultsToSave);
                     }
                  }
                  else
                  {
                     //There is a first needed for automate chrome
                     if (browser.ButtonByTitleExists("Select", "UseRegEx"))
                     {
                        // Hands-free first opens the location picker through its "Select" button
                        // when one is present, then matches an option group against the agency
                        // address.
                        CF.WaitUsingTicks(2);
                        WaitForLoadingDiv();

                        if (browser.ButtonByTitleClick("Select", "UseRegEx") == "NoPage")
                           return "Closed Unexpectedly";
                     }
                     //We need all the options and then get the one that is closest to match from the agency address
                     ReadOnlyCollection<IWebElement> optionGroups = c._driver.FindElements(By.ClassName("optgroup-1"));
                     // The match key is the first five characters of QRGlobals.agency.Address, or
                     // the whole address when it has five or fewer. "12345 Main St" gives "12345",
                     // while "12 A" is used as it is.
                     string agencyAddressNearestMatch = QRGlobals.agency.Address;
                     string selectOption;

                     if (agencyAddressNearestMatch.Length <= 5)
                     {
                        selectOption = agencyAddressNearestMatch;
                     }
                     else
                     {
                        selectOption = agencyAddressNearestMatch.Substring(0, 5);
                     }
                     string zipCode = "";
                     infoBox.Update(browser.SafehWnd(), "Selected agency by address", LogFileName, false);
                     // The first option group whose text contains the key is clicked and the
                     // search stops. If no group contains it, nothing is clicked.
                     foreach (IWebElement optionGroup in optionGroups)
                     {
                        string optionGroupText = optionGroup.Text;
                        if (optionGroupText.Contains(selectOption))
                        {
                           zipCode = selectOption;
                           if (!string.IsNullOrEmpty(zipCode))
                           {
                              optionGroup.Click();
                           }
                           break;
                        }
                     }                     
                     
                     infoBox.Update(browser.SafehWnd(), "Producer license number set in HandsFree", LogFileName, false);
                     // addDesc gets a note naming producerLicenseNumber as it stands here, telling
                     // the user to run an attended quote to set the default.
                     addDesc += " Producer License number used is " + producerLicenseNumber + ". Run a quote in execute to set the default number.";
                  }                  
               }
            }
            else
               browser.SelectListByIdSetBySelection(ProducerLocationSelectListName, producerLicenseNumber);

            infoBox.Update(browser.SafehWnd(), "Clicked Start Auto Quote", LogFileName, false);
            // A "NoPage" result here ends the handler before the dashboard wait.
            if (browser.SpanByTextClick("Start Auto Quote", "Highlight", "NoRegEx") == "NoPage")
            {
               return "Closed Unexpectedly";
            }
            CF.WaitUsingTicks(1);
         }
         //The Dairyland site is not page expected so lets wait for the page to appear or later a next site is selected
         infoBox.Update(browser.SafehWnd(), "Loading Quote Page. . .", LogFileName, false);
         // Every visit, including later ones, waits while the URL contains my-dashboard. Each pass
         // attaches to a new page at the quote URL with a timeout of 10 and maximizes it, until
         // the quote page takes over or NextSite or CancelQuoting is set.
         CF.WaitUsingTicks(5);
         //Rev. 02/15/2019 Stop waiting while there is a URL that is loaded
         while (browser.Exists && browser.GETURL().Contains("my-dashboard"))
         {
            if (QRGlobals.NextSite || QRGlobals.CancelQuoting) break;

            CF.WaitUsingTicks(1);
            browser.AttachToNewPage("dairylandagent.com/web/quote/onepage-quote/", 10);
            browser.Maximize();
         }
         return "";
      }

      /// <summary>
      /// Fills the policy section once: effective date, policy type, producer and producer license
      /// number. Hands-free then clicks Continue. Every visit waits while the EffectiveDate box
      /// remains, calling CheckForError on each pass.
      /// </summary>
      private string PolicyInfoPage()
      {
         infoBox.Update(browser.SafehWnd(), "Policy Page", LogFileName, false);
         // PolicyInfoPageVisited stops a revisit from retyping the date or choosing the producer
         // again.
         if (!PolicyInfoPageVisited)
         {
            PolicyInfoPageVisited = true;
            //Set Effective Date
            infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
            if (browser.TextBoxByIdSetValue("EffectiveDate", policyEffectiveDate, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Setting Policy Type", LogFileName, false);
            if (browser.SelectListByIdSetBySelection("PolicyType", policyType, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??

            // The producer block runs only when the ProducerName list exists. products[1], the
            // first choice after the list's leading entry, is used throughout.
            if (browser.SelectListByIdExists("ProducerName"))
            {
               List<string> products = browser.SelectListByIdGetAllSelectionsReturnList("ProducerName");

               // This is always the case
               if (products.Count == 2)
               {
                  // With exactly two entries and no saved producer, the single real choice is
                  // taken and trimmed.
                  if (string.IsNullOrEmpty(producer))
                  {
                     infoBox.Update(browser.SafehWnd(), "Setting Producer from SelectList Options", LogFileName, false);
                     producer = products[1].Trim();
                  }
               }
               
               // A still-blank producer is chosen by list size. Three entries take products[1] and
               // note it in aqMessages; fewer than three that include "Other" take "Other". Any
               // other list takes "Other" (or products[1] when "Other" is absent) in hands-free
               // mode, or asks the user in attended mode.
               if (string.IsNullOrWhiteSpace(producer))
               {
                  // this works on the assumption of 'other' being the last choice.
                  if (products.Count == 3)
                  {
                     producer = products[1];
                     aqMessages += producer + " was used as the producer to complete this quote.";
                  }
                  else if ((products.Count < 3) && products.Contains("Other"))
                  {
                     producer = "Other";
                  }
                  else
                  {                     
                     if (handsFree)
                     {
                        if (products.Contains("Other"))
                           producer = "Other";
                        else
                           producer = products[1];
                        aqMessages += producer + " was used as the producer to complete this quote.";
                     }
                     else
                     {
                        producer = CustomPromptBox("Please Select Producer Name", "Producer Name:", products, "Select", true, "Producer");
                     }
                  }
               }
               else
               {
                  // A saved producer that is not among the options, compared with exact case, goes
                  // through the same size-based choice. An empty option list leaves the saved
                  // value unchanged.
                  if (products.Count > 0)
                  {
                     if (!products.Contains(producer))
                     {
                        if (products.Count == 3)
                        {
                           producer = products[1];
                           aqMessages += producer + " was used as the producer to complete this quote.";
                        }
                        else if ((products.Count < 3) && products.Contains("Other"))
                        {
                           producer = "Other";
                        }
                        else
                        {
                           if (handsFree)
                           {
                              if (products.Contains("Other"))
                                 producer = "Other";
                              else
                                 producer = products[1];
                              aqMessages += producer + " was used as the producer to complete this quote.";
                           }
                           else
                           {
                              producer = CustomPromptBox("Please Select Producer Name", "Producer Name:", products, "Select", true, "Producer");
                           }
                        }
                     }
                  }
               }
               // Under AutomateChrome the producer is title-cased before selection, so "OTHER"
               // becomes "Other". A null producer makes ToLower throw; the empty catch absorbs
               // that and leaves producer null.
               if (browser is AutomateChrome)
               {
                  try
                  {
                     TextInfo textInfo = new CultureInfo("en-US", false).TextInfo;
                     producer = textInfo.ToTitleCase(producer.ToLower());
                  }
                  catch { }
               }
               infoBox.Update(browser.SafehWnd(), "Setting Producer", LogFileName, false);
               // FireChange and the loader wait let the page refresh the license list, which
               // depends on the producer, before it is read below.
               if (browser.SelectListByIdSetBySelection("ProducerName", producer, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";
               CF.WaitUsingTicks(1);
               WaitForLoadingDiv();

               // License numbers are handled only when that list exists and the producer is not
               // "Other".
               if (browser.SelectListByIdExists("ProducerLicenseNumber") && producer != "Other")
               {
                  List<string> licenseNumbers = browser.SelectListByIdGetAllSelectionsReturnList("ProducerLicenseNumber");

                  // this always happens when the producer is selected
                  if (string.IsNullOrWhiteSpace(producerLicenseNumber))
                  {
                     // A blank license number takes licenseNumbers[1] from a three-entry list and
                     // "Other" from a shorter one. Longer lists use "Other" in hands-free mode or
                     // ask the user, whose answer can be saved as the license-number default.
                     if (licenseNumbers.Count == 3)
                     {
                        producerLicenseNumber = licenseNumbers[1];
                     }
                     else if (licenseNumbers.Count < 3 )
                     {
                        producerLicenseNumber = "Other";
                     }
                     else
                     {
                        if (handsFree)
                        {
                           producerLicenseNumber = "Other";
                        }
                        else
                        {
                           producerLicenseNumber = CustomPromptBox("Please Select Producer License Number", "Producer License Number:", licenseNumbers, "Select", true, "ProducerLicenseNumber");
                        }
                     }
                  }
                  else
                  {
                     // A saved number absent from a non-empty list falls back to "Other"; an empty
                     // list keeps the saved value.
                     if (licenseNumbers.Count > 0)
                     {
                        if (!licenseNumbers.Contains(producerLicenseNumber))
                           producerLicenseNumber = "Other";
                     }
                  }
                  infoBox.Update(browser.SafehWnd(), "Setting Producer License Number", LogFileName, false);
                  if (browser.SelectListByIdSetBySelection("ProducerLicenseNumber", producerLicenseNumber, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                     return "Closed Unexpectedly";
               }
            }
         }
         // Hands-free submits the section; attended mode only prompts and lets the user click
         // Continue.
         if (handsFree)
         {
            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
            if (browser.ButtonByIdClick("accordion-submit-button", "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         }
         else
         {
            infoBox.Update(browser.SafehWnd(), "Verify Entries and click Continue", LogFileName, true);
         }
         // The loop calls CheckForError on each pass, so a logged-out message or validation error
         // shown after Continue is reported while waiting.
         while (browser.TextBoxByIdExists("EffectiveDate"))
         {
            if (QRGlobals.NextSite || QRGlobals.CancelQuoting) break;
            CheckForError();
            CF.WaitUsingTicks(1);   //existing
         }
         return "";
      }

      /// <summary>
      /// Fills every driver on the first visit, adding a new driver form before each driver after
      /// the first, then submits or prompts. The wait loop ends when FirstName is gone or VIN
      /// appears, matching ScanForPage's preference for the vehicle page.
      /// </summary>
      private string DriverPage()
      {
         infoBox.Update(browser.SafehWnd(), "Driver Page", LogFileName, false);
         // DriverPageVisited stops a revisit from adding the drivers again; the Continue step and
         // wait loop still run.
         if (!DriverPageVisited)
         {
            DriverPageVisited = true;
            for (int i = 0; i < driversList.Count; i++)
            {
               if (i > 0)
               {
                  infoBox.Update(browser.SafehWnd(), "Clicked Add Another Driver", LogFileName, false);
                  browser.SpanByTextClick("Add Another Driver");
                  CF.WaitUsingTicks(3);
               }
               AddDrivers(i);
               // The loop stops early when CheckForError reports a handled error or quoting is
               // cancelled or skipped; later drivers are then not entered.
               if (CheckForError() || QRGlobals.CancelQuoting || QRGlobals.NextSite) break;
            }
         }
         if (handsFree)
         {
            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
            if (browser.ButtonByIdClick("accordion-submit-button", "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         }
         else
         {
            infoBox.Update(browser.SafehWnd(), "Verify Entries and click Continue", LogFileName, true);
         }
         while (browser.TextBoxByIdExists("FirstName") && !browser.TextBoxByIdExists("VIN"))
         {
            if (QRGlobals.NextSite || QRGlobals.CancelQuoting) break;
            CheckForError();
            CF.WaitUsingTicks(1);
         }
         return "";
      }

      /// <summary>
      /// Saves one drivers info on the Drivers Page
      /// </summary>
      /// <param name="d"></param>   The list index of the BelmeRo Drivers List that represents the driver we are to Set
      /// <returns></returns>
      private string AddDrivers(int d)
      {
         // Fills one driver form for driversList[d]. Driver 0 skips the driver-type choice. Later
         // drivers select "Driver", or "Excluded Driver" when RatedDriver is "Excluded". Excluded
         // drivers also skip the filing, violation and defensive-driving steps. The first "NoPage"
         // result returns "Closed Unexpectedly".
         Driver aDriver = driversList[d];
         if (d > 0)
         {
            if (aDriver.RatedDriver != "Excluded")
            {
               // The named-insured radio is clicked only when it exists, followed by a loader wait
               // because the form may change.
               if (browser.RadioButtonByIdExists("PolicyHolderType0"))
               {
                  infoBox.Update(browser.SafehWnd(), "Setting Named Insured", LogFileName, false);
                  if (browser.RadioButtonByIdClick("PolicyHolderType0", "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
                  CF.WaitUsingTicks(1);
                  WaitForLoadingDiv();
               }
               infoBox.Update(browser.SafehWnd(), "Setting Driver Type", LogFileName, false);
               if (browser.SelectListByIdSetBySelection("DriverType", "Driver", "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
            }
            else
            {
               infoBox.Update(browser.SafehWnd(), "Setting Driver Type", LogFileName, false);
               if (browser.SelectListByIdSetBySelection("DriverType", "Excluded Driver", "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
            }
            // After a driver-type change, the form gets the waits and the loader check before the
            // names are typed.
            CF.WaitUsingTicks(2);
            WaitForLoadingDiv();
            CF.WaitUsingTicks(1);
         }
         infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
         if (browser.TextBoxByIdSetValue("FirstName", aDriver.NameFirst.Trim(), "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         if (!string.IsNullOrWhiteSpace(aDriver.NameMiddle))
         {
            infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName, false);
            if (browser.TextBoxByIdSetValue("MiddleName", aDriver.NameMiddle.Trim(), "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         }
         infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
         if (browser.TextBoxByIdSetValue("LastName", aDriver.NameLast.Trim(), "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         // GetSuffix returns "" for suffixes the site has no option for, so those drivers get no
         // suffix.
         string DriverSuffix = GetSuffix(aDriver.NameSuffix);
         if (!string.IsNullOrWhiteSpace(DriverSuffix))
         {
            infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName, false);
            if (browser.SelectListByIdSetBySelection("NameSuffix", DriverSuffix, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         }
         // GetRelationship needs the driver's index, because an "Insured" relationship after the
         // first driver depends on whether another driver is a spouse.
         if (browser.SelectListByIdExists("InsuredRelationshipExt"))
         {
            string Relationship = GetRelationship(aDriver.Relationship, d);
            infoBox.Update(browser.SafehWnd(), "Setting Driver Type", LogFileName, false);
            if (browser.SelectListByIdSetBySelection("InsuredRelationshipExt", Relationship, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         }
         // The home address fields appear only on some forms, so they are filled only when
         // Address1 exists. All values come from the client, not the driver.
         if (browser.TextBoxByIdExists("Address1"))
         {
            infoBox.Update(browser.SafehWnd(), "Setting Home Address", LogFileName, false);
            if (browser.TextBoxByIdSetValue("Address1", client.Address, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
            if (!string.IsNullOrWhiteSpace(client.Address2))
            {
               infoBox.Update(browser.SafehWnd(), "Setting Home Apt #", LogFileName, false);
               if (browser.TextBoxByIdSetValue("Address2", client.Address2, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";
            }
            infoBox.Update(browser.SafehWnd(), "Setting Home Postal Code", LogFileName, false);
            // An exception from the postal code call is swallowed, so City and State are still
            // filled.
            try
            {
               //Produces an Error <html><head><title>BelmeRo: BelmeRo has unexpectedly stopped working. Please restart BelmeRo and Report error to support.</title></head></html>
               if (browser.TextBoxByIdSetValue("PostalCode", client.Zip, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";
            }
            catch
            {
            }
            infoBox.Update(browser.SafehWnd(), "Setting Home City", LogFileName, false);
            if (browser.TextBoxByIdSetValue("City", client.City, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
            infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
            if (browser.SelectListByIdSetBySelection("State", CF.GetStateFromAbrev(client.State), "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         }
         if (aDriver.RatedDriver != "Excluded")
         {
            // Filing status maps "SR-22 Required" to "SR22/SR26" and "FR-44 Required" to
            // "FR44/FR46". Any other value means the filing question is not answered.
            string FinancialResponsibility = aDriver.SR22FR44 == "SR-22 Required" ? "SR22/SR26" : aDriver.SR22FR44 == "FR-44 Required" ? "FR44/FR46" : "";
            if (!string.IsNullOrWhiteSpace(FinancialResponsibility))
            {
               infoBox.Update(browser.SafehWnd(), "Setting Financial Responsibility Filing :", LogFileName, false);
               if (browser.RadioButtonByIdClick("frinfoquestionY", "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
               CF.WaitUsingTicks(1);
               infoBox.Update(browser.SafehWnd(), "Setting FR Type", LogFileName, false);
               if (browser.SelectListByIdSetBySelection("FrType-0", FinancialResponsibility, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
            }
         }
         infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
         if (browser.TextBoxByIdSetValue("DateOfBirth", aDriver.DateOfBirth, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         if (!string.IsNullOrWhiteSpace(aDriver.SSN))
         {
            // The stored SSN is decrypted and passed through GetNumbersOnly. Only a nine-character
            // result is typed, using the Password option; anything shorter or longer leaves the
            // field blank.
            string decryptedSSN = Encryption.DecryptIt(aDriver.SSN).GetNumbersOnly();
            if (decryptedSSN.Length == 9)
            {
               infoBox.Update(browser.SafehWnd(), "Setting Social Security Number", LogFileName, false);
               if (browser.TextBoxByIdSetValue("SocialSecurityNumberProxy", decryptedSSN, "Highlight", "NoRegEx", "FireChange", "Password") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
            }
         }
         infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName, false);
         if (browser.SelectListByIdSetBySelection("Gender", aDriver.Gender, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         // GetMaritalStatus falls back to "Single/Separated" and GetLicenseStatus to " United
         // States License " for values they do not list.
         string MaritalStatus = GetMaritalStatus(aDriver.MaritalStatus);
         infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName, false);
         if (browser.SelectListByIdSetBySelection("MaritalStatusExt", MaritalStatus, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         string LicenseStatus = GetLicenseStatus(aDriver.LicenseStatus);
         infoBox.Update(browser.SafehWnd(), "Setting License Option", LogFileName, false);
         if (browser.SelectListByIdSetBySelection("LicenseOption", LicenseStatus, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         if (!string.IsNullOrWhiteSpace(aDriver.LicenseState))
         {
            infoBox.Update(browser.SafehWnd(), "Setting License State", LogFileName, false);
            if (browser.SelectListByIdSetBySelection("LicenseState", CF.GetStateFromAbrev(aDriver.LicenseState), "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         }
         if (!string.IsNullOrWhiteSpace(aDriver.LicenseNumber))
         {
            // The license number is decrypted and passed through RemoveSpecialCharacters before it
            // is typed with the Password option.
            string LicenseNumber = Encryption.DecryptIt(aDriver.LicenseNumber).RemoveSpecialCharacters();
            infoBox.Update(browser.SafehWnd(), "Setting License Number", LogFileName, false);
            if (browser.TextBoxByIdSetValue("LicenseNumberStore", LicenseNumber, "Highlight", "NoRegEx", "FireChange", "Password") == "NoPage") return "Closed Unexpectedly";
         }
         // Phone and Email are filled only when a value exists and the page shows the field.
         if (!string.IsNullOrWhiteSpace(phoneNumber) && browser.TextBoxByIdExists("Phone"))
         {
            infoBox.Update(browser.SafehWnd(), "Setting Phone", LogFileName, false);
            if (browser.TextBoxByIdSetValue("Phone", phoneNumber, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";
         }
         if (!string.IsNullOrWhiteSpace(client.EmailAddress) && browser.TextBoxByIdExists("Email"))
         {
            infoBox.Update(browser.SafehWnd(), "Setting Email", LogFileName, false);
            if (browser.TextBoxByIdSetValue("Email", client.EmailAddress, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";
         }
         // Any occupation containing "Military" answers the military question with the first
         // radio.
         if (aDriver.Occupation.Contains("Military"))
         {
            infoBox.Update(browser.SafehWnd(), "Setting Military", LogFileName, false);
            if (browser.RadioButtonByIdClick("Military0", "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";
         }
         // Violations
         if (aDriver.RatedDriver != "Excluded")
         {
            // Only violations that GetDriverViolation maps to a site value are kept, so the
            // Incident-0, Incident-1 and later ids stay in step with the loop index.
            List<DriverViolation> Violations = GetDriverViolationsList(aDriver.DriverViolationsList);
            if (Violations.Count > 0)
            {
               infoBox.Update(browser.SafehWnd(), "Setting Accidents/Violations :", LogFileName, false);
               if (browser.RadioButtonByIdClick("incidentsquestionY", "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
               CF.WaitUsingTicks(1);
               for (int v = 0; v < Violations.Count; v++)
               {
                  // Each violation after the first needs another incident row, added through the
                  // addincident button under AutomateChrome. A failed click is ignored.
                  if (v > 0)
                  {
                     AutomateChrome c = browser as AutomateChrome;
                     if (c != null)
                     {
                        try
                        {
                           IWebElement IE1 = c.FindElementByXPath("//button[contains(@class, \"addincident\")]");
                           c.ClickElement(IE1);
                        }
                        catch { }
                     }
                  }
                  CF.WaitUsingTicks(1);
                  string ViolationDescription = GetDriverViolation(Violations[v].Violation);
                  //Might need to find better handler for will cause error currently! 
                  infoBox.Update(browser.SafehWnd(), "Setting Accident/Violation:", LogFileName, false);
                  if (browser.SelectListByIdSetBySelection("Incident-" + v.ToString(), ViolationDescription, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
                  infoBox.Update(browser.SafehWnd(), "Setting Occurrence Date", LogFileName, false);
                  // Occurrence and conviction dates are both set to ViolationDate.
                  if (browser.TextBoxByIdSetValue("IncidentOccurrenceDate-" + v.ToString(), Violations[v].ViolationDate, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
                  infoBox.Update(browser.SafehWnd(), "Setting Conviction Date", LogFileName, false);
                  if (browser.TextBoxByIdSetValue("IncidentConvictionDate-" + v.ToString(), Violations[v].ViolationDate, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
               }
            }
            // The defensive-driving discount is claimed only when Training is set, a course date
            // exists, and CF.GetMonthsDifferenceFromDate gives 36 or less for that date.
            if (aDriver.Training && !string.IsNullOrWhiteSpace(aDriver.DefensiveDriverCourseDate))
            {
               if (CF.GetMonthsDifferenceFromDate(aDriver.DefensiveDriverCourseDate) <= 36)
               {
                  infoBox.Update(browser.SafehWnd(), "Setting Defensive Driving Course", LogFileName, false);
                  if (browser.RadioButtonByIdClick("DefensiveDriver0", "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
                  CF.WaitUsingTicks(1);
                  infoBox.Update(browser.SafehWnd(), "Setting Date Class Completed", LogFileName, false);
                  if (browser.TextBoxByIdSetValue("DefensiveDriverDiscountDateExt", aDriver.DefensiveDriverCourseDate, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
               }
            }
         }
         // driver-submit is clicked when present, before DriverPage moves on to the next driver.
         if (browser.ButtonByIdExists("driver-submit")) browser.ButtonByIdClick("driver-submit");
         return "";
      }

      /// <summary>
      /// Adds the vehicles on the first visit, then submits or prompts. It waits while the VIN box
      /// remains, checking for errors on each pass.
      /// </summary>
      private string VehiclePage()
      {
         infoBox.Update(browser.SafehWnd(), "Vehicles Page", LogFileName, false);
         if (!VehiclePageVisited)
         {
            VehiclePageVisited = true;
            for (int i = 0; i < autosList.Count; i++)
            {
               if (i > 0)
               {
                  browser.SpanByTextClick("Add Another Vehicle");
                  CF.WaitUsingTicks(3);
               }
               AddVehicle(i);
               // The loop stops after index 3, so at most four vehicles are entered: with six
               // autos only indexes 0 to 3 are added. The break comes before CheckForError, so
               // errors on the fourth vehicle are left to the wait loop.
               if (i == 3)
               { // Dairyland only allows 4 vehicles, 0-3 in list
                  break;
               }
               if (CheckForError() || QRGlobals.CancelQuoting || QRGlobals.NextSite) break;
            }
         }
         if (handsFree)
         {
            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
            if (browser.ButtonByIdClick("accordion-submit-button", "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         }
         else
         {
            infoBox.Update(browser.SafehWnd(), "All Vehicles Added. Verify Entries and click Continue", LogFileName, true);
         }
         // Each pass also calls CheckForError, like the other form pages.
         while (browser.TextBoxByIdExists("VIN"))
         {
            if (QRGlobals.NextSite || QRGlobals.CancelQuoting) break;
            CF.WaitUsingTicks(1);
            CheckForError();
         }
         return "";
      }

      /// <summary>
      /// Adds the Vehicle, handles both cases of VIN and not having it
      /// </summary>
      /// <param name="v"></param> This is the index of the list of BelmeRo Vehicles
      /// <returns></returns>
      private string AddVehicle(int v)
      {
         // Fills one vehicle form for autosList[v]. It starts with a VIN lookup or with year, make
         // and model, adds a garaging address when that differs from the client's, then answers
         // the lienholder, safety, use and damage questions.
         Auto aVehicle = autosList[v];
         if (!string.IsNullOrWhiteSpace(aVehicle.VIN))
         {
            //Hurray we can start with the VIN
            infoBox.Update(browser.SafehWnd(), "Setting VIN ", LogFileName, false);
            // The VIN is typed with change, Enter and Tab so the site starts its lookup. The
            // handler then waits while the "Looking up VIN" span is visible.
            if (browser.TextBoxByIdSetValue("VIN", aVehicle.VIN, "Highlight", "NoRegEx", "FireChange", "PressEnter", "PressTab") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
            CF.WaitUsingTicks(4);
            while (browser.SpanByTextExists("Looking up VIN") && browser.SpanByTextIsVisible("Looking up VIN")) CF.WaitUsingTicks(1);
            // Only the site's "no year, make, and model" message sends a VIN vehicle to manual
            // selection; otherwise the lookup result is kept.
            if (browser.ListItemByTextExists("There is no year, make, and model information associated with this VIN"))
            {
               //Process the Year Make Model and continue with Rest of Assets
               FillOutVehicleYearMakeModel(aVehicle);
            }
         }
         else
         {
            //We have to start with the Year Make Model
            FillOutVehicleYearMakeModel(aVehicle);
         }
         // Garaging Address
         if (!aVehicle.GarageLocation.Contains("Mailing Address") && !aVehicle.GarageLocation.Contains("Property Address") && !aVehicle.GarageLocation.Contains(client.Address))
         {
            // A GarageLocation that mentions neither the mailing address, the property address nor
            // client.Address is treated as a separate garage. The location select is set to
            // "Other" and the address from AutoExtension.GetGarageAddress is typed.
            infoBox.Update(browser.SafehWnd(), "Setting Garaging Address", LogFileName, false);
            if (browser.SelectListByIdSetBySelection("Garagedat", "Other", "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
            Address garageAddress = AutoExtension.GetGarageAddress(aVehicle, client, ho);
            infoBox.Update(browser.SafehWnd(), "Setting Garaging Address", LogFileName, false);
            if (browser.TextBoxByIdSetValue("GaragingAddress1", garageAddress.Line1, "NoRegEx", "Highlight", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
            if (!string.IsNullOrWhiteSpace(garageAddress.Line2))
            {
               infoBox.Update(browser.SafehWnd(), "Setting Garaging Apt. #", LogFileName, false);
               if (browser.TextBoxByIdSetValue("GaragingAddress2", garageAddress.Line2, "NoRegEx", "Highlight", "FireChange") == "NoPage") return "Closed Unexpectedly";
            }
            // The zip is first set by script, with change and blur events dispatched so the page
            // reacts. JavaScriptStringEncode stops quotes in the zip from breaking the script.
            // Script failures are ignored, and the normal text entry below sets the zip again.
            try
            {
               browser.Eval("var el = document.getElementById('GaragingZip'); el.value = '" + System.Web.HttpUtility.JavaScriptStringEncode(garageAddress.Zip) + "'; var e = document.createEvent('HTMLEvents'); e.initEvent('change', true, true); el.dispatchEvent(e)");
               browser.Eval("var el = document.getElementById('GaragingZip'); var e = document.createEvent('HTMLEvents'); e.initEvent('blur', true, true); el.dispatchEvent(e)");
            }
            catch
            {
            }
            infoBox.Update(browser.SafehWnd(), "Setting Garaging Zip", LogFileName, false);
            if (browser.TextBoxByIdSetValue("GaragingZip", garageAddress.Zip, "NoRegEx", "Highlight", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
            infoBox.Update(browser.SafehWnd(), "Setting Garaging City", LogFileName, false);
            if (browser.TextBoxByIdSetValue("GaragingCity", garageAddress.City, "NoRegEx", "Highlight", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
            infoBox.Update(browser.SafehWnd(), "Setting Garaging State", LogFileName, false);
            if (browser.SelectListByIdSetBySelection("GaragingState", CF.GetStateFromAbrev(garageAddress.State), "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         }
         // "Lien" ownership answers the additional-interest question yes and sets the first
         // interest row to "Lienholder".
         if (aVehicle.OwnershipStatus == "Lien")
         {
            infoBox.Update(browser.SafehWnd(), "Setting Lienholder", LogFileName, false);
            if (browser.RadioButtonByIdClick("AdditionalInfoQuestionY", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Setting Lienholder Type", LogFileName, false);
            if (browser.SelectListByIdSetBySelection("InterestType-0", "Lienholder", "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         }
         // Any anti-theft value other than blank or "None" answers yes. Airbags are detected by
         // "AIRBAG" anywhere in PassiveRestraints, ignoring case.
         if (!string.IsNullOrWhiteSpace(aVehicle.AntiTheft) && aVehicle.AntiTheft != "None")
         {
            infoBox.Update(browser.SafehWnd(), "Setting Anti Theft Device", LogFileName, false);
            if (browser.RadioButtonByIdClick("NSAAntiTheftDevice0", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         }
         if (!string.IsNullOrWhiteSpace(aVehicle.PassiveRestraints) && aVehicle.PassiveRestraints.ToUpper().Contains("AIRBAG"))
         {
            infoBox.Update(browser.SafehWnd(), "Setting Air Bag", LogFileName, false);
            if (browser.RadioButtonByIdClick("vehiclediscount[0][value]0", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         }
         // GetVehicleUse maps every use except "Business" to " Pleasure ".
         string VehicleUse = GetVehicleUse(aVehicle.UseType);
         infoBox.Update(browser.SafehWnd(), "Setting Vehicle Use", LogFileName, false);
         if (browser.SelectListByIdSetBySelection("VehicleUse", VehicleUse, "Highlight", "NoRegEx", "FireChange", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         // The existing-damage radio is clicked only when the vehicle has damage and the question
         // is on the page.
         if (aVehicle.ExistingDamage && browser.RadioButtonByIdExists("ExistingDamage0"))
         {
            infoBox.Update(browser.SafehWnd(), "Setting Existing Damage", LogFileName, false);
            if (browser.RadioButtonByIdClick("ExistingDamage0", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         }
         // Anti-lock brakes count only for the exact value "Yes".
         if (aVehicle.AntiLockBrakes == "Yes")
         {
            infoBox.Update(browser.SafehWnd(), "Setting Anti-Lock Brakes", LogFileName, false);
            if (browser.RadioButtonByIdClick("vehiclediscount[1][value]0", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         }
         return "";
      }

      /// <summary>
      /// Selects year, make and model in order, waiting for the loader after each, because each
      /// list is filled from the choice before it. It then resolves the model and characteristics
      /// lists when the page still shows their placeholder. It returns "Closed" when a hands-free
      /// model cannot be matched, and "Closed Unexpectedly" on a "NoPage" result.
      /// </summary>
      private string FillOutVehicleYearMakeModel(Auto auto)
      {
         WaitForLoadingDiv();
         infoBox.Update(browser.SafehWnd(), "Setting Year", LogFileName, false);
         if (browser.SelectListByIdSetBySelection("VehicleYear", auto.Year.ToString(), "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         CF.WaitUsingTicks(1);
         WaitForLoadingDiv();
         infoBox.Update(browser.SafehWnd(), "Setting Make", LogFileName, false);
         // Make and model are upper-cased and matched partially against the options.
         if (browser.SelectListByIdSetBySelectionPartialMatch("VehicleMake", auto.Make.ToUpper(), "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         CF.WaitUsingTicks(1);
         WaitForLoadingDiv();
         infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName, false);
         if (browser.SelectListByIdSetBySelectionPartialMatch("VehicleModel", auto.Model.ToUpper(), "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         CF.WaitUsingTicks(1);
         WaitForLoadingDiv();
         // A characteristics list still showing " Select " or "SELECT" after the model is chosen
         // is taken to mean the model needs a closer match.
         if (browser.SelectListByIdGetSelection("VehicleCharacteristics") == " Select " || browser.SelectListByIdGetSelection("VehicleCharacteristics") == "SELECT")
         {
            string autoBelmeRoModel = "";
            if (handsFree)
            {
               //Use the exact match we have in the web site to set this.  It is the most exact as possible.
               try
               {
                  // Hands-free asks GetVehicleModelMatch for a matching option. An exception or
                  // empty result ends the quote as a zero quote, saves, exits and returns
                  // "Closed".
                  List<string> descriptors = browser.SelectListByIdGetAllSelectionsReturnList("VehicleModel");
                  autoBelmeRoModel = descriptors.GetVehicleModelMatch(auto.Model);
               }
               catch
               {
               }
               if (string.IsNullOrWhiteSpace(autoBelmeRoModel))
               {
                  CreateZeroQuote("Vehicle Model not validated for " + auto.ToString() + ".");
                  infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName, false);
                  browser.LinkByIdClick("save-and-exit-quicklink", "Highlight", "NoRegEx", "FireChange");
                  browser.Close();
                  valid = false;
                  return "Closed";
               }
            }
            else {
               // Attended mode lists all model options with "No" as the default and UseDefault
               // false, so the answer is never saved as a default.
               autoBelmeRoModel = CustomPromptBox($"Vehicle Model exact match not found, please select Vehicle Model for {auto.Year} {auto.Make} ({auto.Model} in BelmeRo):", "Vehicle Model:", browser.SelectListByIdGetAllSelectionsReturnList("VehicleModel"), "No", false, "");
            }
            infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName, false);
            // The resolved model is selected by partial match, then the loader wait runs before
            // the characteristics list is inspected.
            if (browser.SelectListByIdSetBySelectionPartialMatch("VehicleModel", autoBelmeRoModel, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
            CF.WaitUsingTicks(1);
            WaitForLoadingDiv();
         }
         // Characteristics are handled only under AutomateChrome, when the select is not marked
         // readonly and has more than two options, for example a placeholder plus at least two
         // choices. Any lookup error leaves the flag false.
         bool DoWeHaveCharacteristics = false;
         AutomateChrome c = browser as AutomateChrome;
         if (c != null)
         {
            try
            {
               IWebElement element = c.FindElementById("select", "VehicleCharacteristics");
               ReadOnlyCollection<IWebElement> options = element.FindElements(By.XPath(".//option"));
               if (!element.GetAttribute("class").Contains("readonly") && options.Count > 2)
                  if (browser.SelectListByIdExists("VehicleCharacteristics"))
                     DoWeHaveCharacteristics = true;
            }
            catch
            {
            }
         }
         if (DoWeHaveCharacteristics)
         {
            CF.WaitUsingTicks(1);
            WaitForLoadingDiv();
            // The placeholder check is repeated here, so a characteristics value the site already
            // filled in is kept.
            if (browser.SelectListByIdGetSelection("VehicleCharacteristics") == " Select " || browser.SelectListByIdGetSelection("VehicleCharacteristics") == "SELECT")
            {
               CF.WaitUsingTicks(1);
               //You better have this or we have to know what this is!
               string autoBelmeRoCharacteristics = "";
               if (handsFree)
               {
                  // Hands-free takes the first option that is not blank and does not contain
                  // "SELECT" once upper-cased.
                  List<string> descriptors = browser.SelectListByIdGetAllSelectionsReturnList("VehicleCharacteristics");
                  foreach (string aM in descriptors)
                  {
                     if (!string.IsNullOrWhiteSpace(aM) && !aM.ToUpper().Contains("SELECT"))
                     {
                        autoBelmeRoCharacteristics = aM;
                        break;
                     }
                  }
               }
               else
               {
                  // Attended mode prompts with every option and no default; UseDefault false keeps
                  // the answer from being saved.
                  autoBelmeRoCharacteristics = CustomPromptBox($"Please Select Characteristics for {auto.Year} {auto.Make} {auto.Model}:", "Auto Characteristics:", browser.SelectListByIdGetAllSelectionsReturnList("VehicleCharacteristics"), "", false, "");
               }
               infoBox.Update(browser.SafehWnd(), "Setting Characteristics", LogFileName, false);
               if (browser.SelectListByIdSetBySelectionPartialMatch("VehicleCharacteristics", autoBelmeRoCharacteristics, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
            }
         }
         WaitForLoadingDiv();
         return "";
      }

      /// <summary>
      /// Accepts the suggested address in hands-free mode, or asks the user to choose, then waits
      /// while the cancel button remains.
      /// </summary>
      private string AddressStandardizationPage()
      {
         infoBox.Update(browser.SafehWnd(), "Address Standardization Page", LogFileName, false);
         if (handsFree)
         {
            infoBox.Update(browser.SafehWnd(), "Clicked Accept", LogFileName, false);
            if (browser.ButtonByIdClick("continue-address-selection", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         }
         else
         {
            infoBox.Update(browser.SafehWnd(), "Confirm Address Standardization and make a selection", LogFileName, true);
         }
         while (browser.ButtonByIdExists("address-selection-cancel"))
         {
            if (QRGlobals.NextSite || QRGlobals.CancelQuoting) break;
            CheckForError();  //Needs to be in this loop to catch the error page
            CF.WaitUsingTicks(1);
         }
         return "";
      }

      /// <summary>
      /// On the first visit, sets the policy-level coverage lists from the values
      /// CarrierSpecificTranslator prepared, then each vehicle's coverages. Later visits go
      /// straight to Continue or the prompt, and to the wait while NSABICovLmt exists.
      /// </summary>
      private string CoveragesPage()
      {
         infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName, false);
         if (!CoveragesPageVisited)
         {
            CoveragesPageVisited = true;
            infoBox.Update(browser.SafehWnd(), "Setting Prior Insurance", LogFileName, false);
            // The prior-insurance and homeowner answers come from GetCurrentlyInsured and
            // GetResidenceType through CarrierSpecificTranslator.
            if (browser.SelectListByIdSetBySelection("NSATransferDiscount", priorInsurance, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
            infoBox.Update(browser.SafehWnd(), "Setting Homeowner", LogFileName, false);
            if (browser.SelectListByIdSetBySelection("NSAHomeownerDiscount", homeowner, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
            infoBox.Update(browser.SafehWnd(), "Setting Bodily Injury Limit", LogFileName, false);
            if (browser.SelectListByIdSetBySelection("NSABICovLmt", bodilyInjury, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
            infoBox.Update(browser.SafehWnd(), "Setting Property Damage Limit", LogFileName, false);
            if (browser.SelectListByIdSetBySelection("NSAPDCovLmt", propertyDamage, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
            infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist Bodily Injury Stacked", LogFileName, false);
            // Both uninsured-motorist lists are always set; one of them receives "Rejected", as
            // decided in CarrierSpecificTranslator.
            if (browser.SelectListByIdSetBySelection("NSAUMBIUIMBIStackedCovLmt", UMBIStacked, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
            infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist Bodily Injury Non-Stacked", LogFileName, false);
            if (browser.SelectListByIdSetBySelection("NSAUMBIUIMBINonStackedCovLmt", UMBINonStacked, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
            // Deductible
            infoBox.Update(browser.SafehWnd(), "Setting Personal Injury Protection Deductible", LogFileName, false);
            if (browser.SelectListByIdSetBySelection("NSAPIPCovDed", PIP, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
            infoBox.Update(browser.SafehWnd(), "Setting Personal Injury Protection Deductible Option", LogFileName, false);
            if (browser.SelectListByIdSetBySelection("NSAPIPCovDedOptandWrkLs", PIPOption, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
            infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName, false);
            if (browser.SelectListByIdSetBySelection("NSAMedPayCovLmt", medicalPayments, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
            // SetVehicleCoverages runs for every entry in autosList; the index v forms the
            // per-vehicle select ids.
            for (int v = 0; v < autosList.Count; v++)
            {
               SetVehicleCoverages(v);
               if (QRGlobals.CancelQuoting || QRGlobals.NextSite) break;
            }
         }
         if (handsFree)
         {
            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
            if (browser.ButtonByIdClick("accordion-coverage-submit-button", "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         }
         else
         {
            infoBox.Update(browser.SafehWnd(), "Coverages Page complete, Verify Entries and click Continue", LogFileName, true);
         }
         // The wait ends once the bodily-injury list is gone or on NextSite or CancelQuoting, with
         // CheckForError called on each pass.
         while (browser.SelectListByIdExists("NSABICovLmt"))
         {
            if (QRGlobals.NextSite || QRGlobals.CancelQuoting) break;
            CheckForError();
            CF.WaitUsingTicks(1);
         }
         return "";
      }

      /// <summary>
      /// Sets all the coverages for this vehicle
      /// </summary>
      /// <param name="v"></param> This is the index of the auto in the BelmeRo Vehicle List 
      /// <returns></returns>
      private string SetVehicleCoverages(int v)
      {
         // Sets the comprehensive, collision, rental and roadside lists, whose ids end in the
         // vehicle index; NSACompCovDed-2 is the third vehicle. A blank mapper result skips its
         // list.
         Auto aVehicle = autosList[v];
         //Comprehensive
         string Comprehensive = GetComprehensive(aVehicle.Comprehensive, aVehicle.Year);
         if (!string.IsNullOrWhiteSpace(Comprehensive))
         {
            infoBox.Update(browser.SafehWnd(), $"Setting Comprehensive for the {aVehicle.Year} {aVehicle.Make} {aVehicle.Model}", LogFileName, false);
            if (browser.SelectListByIdSetBySelection("NSACompCovDed-" + v, Comprehensive, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";
         }
         //Collision
         string Collision = GetCollision(aVehicle.Collision, aVehicle);
         // GetCollision also reads the vehicle's comprehensive choice, so collision can be raised
         // to match it.
         if (!string.IsNullOrWhiteSpace(Collision))
         {
            infoBox.Update(browser.SafehWnd(), $"Setting Collision for the {aVehicle.Year} {aVehicle.Make} {aVehicle.Model}", LogFileName, false);
            if (browser.SelectListByIdSetBySelection("NSACollCovDed-" + v, Collision, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";
         }
         //Rental Reimbursement
         string Rental = GetRental(aVehicle.Rental, aVehicle.Year);
         if (!string.IsNullOrWhiteSpace(Rental))
         {
            infoBox.Update(browser.SafehWnd(), $"Setting Rental Reimbursement for the {aVehicle.Year} {aVehicle.Make} {aVehicle.Model}", LogFileName, false);
            if (browser.SelectListByIdSetBySelection("NSARentalReimTransportationExpCovLmt-" + v, Rental, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";
         }
         //Towing
         string Towing = GetTowing(aVehicle.Towing);
         if (!string.IsNullOrWhiteSpace(Towing))
         {
            infoBox.Update(browser.SafehWnd(), $"Setting Roadside Assistance for the {aVehicle.Year} {aVehicle.Make} {aVehicle.Model}", LogFileName, false);
            if (browser.SelectListByIdSetBySelection("NSARoadsBasicExpandedCovLmt-" + v, Towing, "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";
         }
         return "";
      }

      /// <summary>
      /// Clicks agree only when CreditPermission is exactly "Yes"; any other value, including null,
      /// clicks disagree. It then waits while the agree button remains.
      /// </summary>
      private string InsuranceScorePage()
      {
         infoBox.Update(browser.SafehWnd(), "Insurance Score Page", LogFileName, false);
         if (client.CreditPermission == "Yes")
         {
            infoBox.Update(browser.SafehWnd(), "Clicked Agree on Insurance Score", LogFileName, false);
            if (browser.ButtonByIdClick("agree-score", "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         }
         else
         {
            infoBox.Update(browser.SafehWnd(), "Clicked Disagree on Insurance Score", LogFileName, false);
            if (browser.ButtonByIdClick("disagree-score", "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         }
         while (browser.ButtonByIdExists("agree-score"))
         {
            if (QRGlobals.NextSite || QRGlobals.CancelQuoting) break;
            CF.WaitUsingTicks(1);   //existing
         }
         return "";
      }

      /// <summary>
      /// Hands-free continues past the score-mismatch question and attended mode asks the user to
      /// verify it. Both wait while the first mismatch radio remains.
      /// </summary>
      private string CreditReportPage()
      {
         infoBox.Update(browser.SafehWnd(), "Credit Report Page", LogFileName, false);
         if (handsFree)
         {
            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
            if (browser.ButtonByIdClick("continue-score-verification", "Highlight", "NoRegEx", "FireChange") == "NoPage") return "Closed Unexpectedly";   //Carrier Site Closed??
         }
         else
         {
            infoBox.Update(browser.SafehWnd(), "Verify Credit Information and click Continue", LogFileName, true);
         }
         while (browser.RadioButtonByIdExists("InsScoreMismatchAnswer0"))
         {
            if (QRGlobals.NextSite || QRGlobals.CancelQuoting) break;
            CF.WaitUsingTicks(1);   //existing
         }
         return "";
      }

      /// <summary>
      /// Under AutomateChrome, collects the list items in the error-list div, appends each to
      /// aqMessages and records a zero quote. Hands-free then saves, exits and closes; attended
      /// mode leaves the page for the user. The final wait runs while a "No rate is available" div
      /// is shown.
      /// </summary>
      private string ErrorPage()
      {
         infoBox.Update(browser.SafehWnd(), "Error Page", LogFileName, false);
         //Error on getting a quote.  Get the list and create a zero quote and leave page open for automate, close for handsfree
         AutomateChrome c = browser as AutomateChrome;
         if (c != null)
         {
            // get the wrapper.
            IWebElement DE1 = c.FindElementById("div", "error-list");
            List<string> ErrorMessages = new List<string>();
            ReadOnlyCollection<IWebElement> aE1 = DE1.FindElements(By.XPath(".//li"));
            foreach (IWebElement aE in aE1)
            {
               ErrorMessages.Add(aE.Text);
               aqMessages += aE.Text + Environment.NewLine;
            }
            if (ErrorMessages.Count > 0)
            {
               string aNote = "";
               // A single message becomes the zero-quote note itself. Two or more are summed up in
               // a generic note, with the details left in aqMessages.
               if (ErrorMessages.Count == 1)
                  aNote = ErrorMessages[0];
               else
                  aNote = "Error getting quote, check messages for details.";
               CreateZeroQuote(aNote);

               //handsfree would do this
               if (handsFree)
               {
                  infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName, false);
                  browser.LinkByIdClick("save-and-exit-quicklink", "Highlight", "NoRegEx", "FireChange");
                  browser.Close();
                  valid = false;
               }
               else
               {
                  //leave the site for an automate
                  infoBox.Update(browser.SafehWnd(), "Error getting quote, resolve the issue or close to continue with Next Quote", LogFileName, true);
               }
            }
         }
         while (browser.DivByTextExists("No rate is available"))
         {
            if (QRGlobals.NextSite || QRGlobals.CancelQuoting) break;
            CF.WaitUsingTicks(1);   //existing
         }
         return "";
      }

      /// <summary>
      /// Always records a zero quote. Hands-free then saves, exits and closes; attended mode waits
      /// while the access-denied text is shown.
      /// </summary>
      private string AccessDeniedPage()
      {
         infoBox.Update(browser.SafehWnd(), "Access Denied Page", LogFileName, false);
         CreateZeroQuote("Error 403 - No Access to quoting. Contact Dairyland for support.");
         if (handsFree)
         {
            infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName, false);
            browser.LinkByIdClick("save-and-exit-quicklink", "Highlight", "NoRegEx", "FireChange");
            browser.Close();
            valid = false;
         }
         else
         {
            //leave the site for an automate or handsfree Next Quote
            infoBox.Update(browser.SafehWnd(), "Error getting quote, resolve the issue or close to continue with Next Quote", LogFileName, true);
            while (browser.DivByTextExists("You do not have access to this page."))
            {
               if (QRGlobals.NextSite || QRGlobals.CancelQuoting) break;
               CF.WaitUsingTicks(1);
            }
         }
         return "";
      }

      /// <summary>
      /// Reads the one-payment total premium for the requested term and saves it as a quote when it
      /// is new. It then watches the page for a changed premium.
      /// </summary>
      private string PremiumPage()
      {
         infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName, false);
         string Premium = "";
         // Term defaults to "6" and becomes "12" only when a 12-month policy is requested.
         string Term = "6";
         try
         {
            AutomateChrome c = browser as AutomateChrome;
            if (c != null)
            {
               if (autoPolicy.CurrentPolicyTerm == "12 Month")
               {
                  Term = "12";
                  //Many people do not choose 12 months, so i want to see if this has the 12 months first
                  ReadOnlyCollection<IWebElement> CollectionParentElement = c.FindElementsByXPath("//div[@class=\"bill-payment-plan monthly-plan-12 container-fluid\"]");
                  // A 12-month request uses the 12-month plan container when the page has one.
                  // Otherwise it falls back to the 6-month container and resets Term to "6", so a
                  // 12-month policy with only a six-month plan shown is saved with Term "6".
                  if (CollectionParentElement.Count > 0)
                  {
                     //get all the rows in the container
                     ReadOnlyCollection<IWebElement> CollectionElementRows = CollectionParentElement[0].FindElements(By.XPath(".//div[@class=\"row\"]"));
                     foreach (IWebElement AnElementRow in CollectionElementRows)
                     {
                        // In the container, the first row whose text contains "1 PAYMENT" supplies
                        // the premium. The element two levels above its "Total Premium:" strong
                        // tag is read and passed through GetNumbersAndDecimalOnly. Later rows are
                        // skipped once Premium is set.
                        if (!string.IsNullOrWhiteSpace(AnElementRow.Text) && AnElementRow.Text.Contains("1 PAYMENT") && string.IsNullOrWhiteSpace(Premium))
                        {
                           //strong total premium parent is col-6 grab its text
                           IWebElement ColElement = AnElementRow.FindElement(By.XPath(".//strong[contains(text(), \"Total Premium:\")]"));
                           Premium = (c.Parent(ColElement, 2).Text).GetNumbersAndDecimalOnly();
                        }
                     }
                  }
                  else
                  {
                     CollectionParentElement = c.FindElementsByXPath("//div[@class=\"bill-payment-plan monthly-plan-6 container-fluid\"]");
                     if (CollectionParentElement.Count > 0)
                     {
                        Term = "6";
                        //get all the rows in the container
                        ReadOnlyCollection<IWebElement> CollectionElementRows = CollectionParentElement[0].FindElements(By.XPath(".//div[@class=\"row\"]"));
                        foreach (IWebElement AnElementRow in CollectionElementRows)
                        {
                           if (!string.IsNullOrWhiteSpace(AnElementRow.Text) && AnElementRow.Text.Contains("1 PAYMENT") && string.IsNullOrWhiteSpace(Premium))
                           {
                              //strong total premium parent is col-6 grab its text
                              IWebElement ColElement = AnElementRow.FindElement(By.XPath(".//strong[contains(text(), \"Total Premium:\")]"));
                              Premium = (c.Parent(ColElement, 2).Text).GetNumbersAndDecimalOnly();
                           }
                        }
                     }
                  }
               }
               else
               {
                  //Get the 6 month term
                  ReadOnlyCollection<IWebElement> CollectionParentElement = c.FindElementsByXPath("//div[@class=\"bill-payment-plan monthly-plan-6 container-fluid\"]");
                  // Any term other than "12 Month", including null, reads only the 6-month plan.
                  if (CollectionParentElement.Count > 0)
                  {
                     //get all the rows in the container
                     ReadOnlyCollection<IWebElement> CollectionElementRows = CollectionParentElement[0].FindElements(By.XPath(".//div[@class=\"row\"]"));
                     foreach (IWebElement AnElementRow in CollectionElementRows)
                     {
                        if (!string.IsNullOrWhiteSpace(AnElementRow.Text) && AnElementRow.Text.Contains("1 PAYMENT") && string.IsNullOrWhiteSpace(Premium))
                        {
                           //strong total premium parent is col-6 grab its text
                           IWebElement ColElement = AnElementRow.FindElement(By.XPath(".//strong[contains(text(), \"Total Premium:\")]"));
                           Premium = (c.Parent(ColElement, 2).Text).GetNumbersAndDecimalOnly();
                        }
                     }
                  }
               }
            }
         }
         catch
         {

         }
         // The quote is saved only when Premium is neither "0" nor equal to wo. wo is then set to
         // Premium, so a later pass that reads the same figure does not save it again.
         if (Premium != "0" && Premium != wo)
         {
            wo = Premium;
            infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName, false);
            // PolicyId is read from the customer-service job id span and stored on AQ, with Term
            // and the premium text, before CreateQuote runs.
            AQ.PolicyId = browser.SpanByIdGetText("customer-service-job-id");
            AQ.Term = Term;
            AQ.PremiumText = wo;
            // Hands-free saves the quote, clicks save-and-exit without waiting, and closes the
            // browser if it is still there. It then reattaches to any remaining carrier page and
            // closes that too.
            if (handsFree)
            {
               CreateQuote();
               browser.LinkByIdClick("save-and-exit-quicklink", "HighLight", "NoRegEx", "NoWait");
               CF.WaitUsingTicks(1);
               if (browser.Exists) browser.Close();
               //But we should actually wait for the logout button to be clicked, which will automatically close the browser
               browser.AttachToPageByURL("dairylandagent.com", AttachToPageTimeoutLength, true);
               if (browser.Exists) browser.Close();
            }
            else
            {
               // Attended mode shows the entry prompt before CreateQuote and leaves the site open
               // for the user to close.
               infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
               CreateQuote();
               infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName, true);
            }
         }
         // While the premium is shown, each pass runs the same term and row lookup into
         // PremiumChange. The loop ends when that value differs from wo and is not "0", or on
         // NextSite or CancelQuoting; the handler then returns so the next scan can revisit the
         // page.
         while (browser.SpanByTextExists("Total Premium:") || browser.ElementByTagAndTextExists("strong", "Total Premium:", "UseRegEx"))
         {
            if (QRGlobals.NextSite || QRGlobals.CancelQuoting) break;
            CF.WaitUsingTicks(1);
            // PremiumChange starts empty on each pass and holds only that pass's reading.
            string PremiumChange = "";
            try
            {
               AutomateChrome c = browser as AutomateChrome;
               if (c != null)
               {
                  if (autoPolicy.CurrentPolicyTerm == "12 Month")
                  {
                     Term = "12";
                     //Many people do not choose 12 months, so i want to see if this has the 12 months first
                     ReadOnlyCollection<IWebElement> CollectionParentElement = c.FindElementsByXPath("//div[@class=\"bill-payment-plan monthly-plan-12 container-fluid\"]");
                     if (CollectionParentElement.Count > 0)
                     {
                        //get all the rows in the container
                        ReadOnlyCollection<IWebElement> CollectionElementRows = CollectionParentElement[0].FindElements(By.XPath(".//div[@class=\"row\"]"));
                        foreach (IWebElement AnElementRow in CollectionElementRows)
                        {
                           if (!string.IsNullOrWhiteSpace(AnElementRow.Text) && AnElementRow.Text.Contains("1 PAYMENT") && string.IsNullOrWhiteSpace(Premium))
                           {
                              //strong total premium parent is col-6 grab its text
                              IWebElement ColElement = AnElementRow.FindElement(By.XPath(".//strong[contains(text(), \"Total Premium:\")]"));
                              PremiumChange = (c.Parent(ColElement, 2).Text).GetNumbersAndDecimalOnly();
                           }
                        }
                     }
                     else
                     {
                        CollectionParentElement = c.FindElementsByXPath("//div[@class=\"bill-payment-plan monthly-plan-6 container-fluid\"]");
                        if (CollectionParentElement.Count > 0)
                        {
                           Term = "6";
                           //get all the rows in the container
                           ReadOnlyCollection<IWebElement> CollectionElementRows = CollectionParentElement[0].FindElements(By.XPath(".//div[@class=\"row\"]"));
                           foreach (IWebElement AnElementRow in CollectionElementRows)
                           {
                              if (!string.IsNullOrWhiteSpace(AnElementRow.Text) && AnElementRow.Text.Contains("1 PAYMENT") && string.IsNullOrWhiteSpace(Premium))
                              {
                                 //strong total premium parent is col-6 grab its text
                                 IWebElement ColElement = AnElementRow.FindElement(By.XPath(".//strong[contains(text(), \"Total Premium:\")]"));
                                 PremiumChange = (c.Parent(ColElement, 2).Text).GetNumbersAndDecimalOnly();
                              }
                           }
                        }
                     }
                  }
                  else
                  {
                     //Get the 6 month term
                     ReadOnlyCollection<IWebElement> CollectionParentElement = c.FindElementsByXPath("//div[@class=\"bill-payment-plan monthly-plan-6 container-fluid\"]");
                     if (CollectionParentElement.Count > 0)
                     {
                        //get all the rows in the container
                        ReadOnlyCollection<IWebElement> CollectionElementRows = CollectionParentElement[0].FindElements(By.XPath(".//div[@class=\"row\"]"));
                        foreach (IWebElement AnElementRow in CollectionElementRows)
                        {
                           if (!string.IsNullOrWhiteSpace(AnElementRow.Text) && AnElementRow.Text.Contains("1 PAYMENT") && string.IsNullOrWhiteSpace(Premium))
                           {
                              //strong total premium parent is col-6 grab its text
                              IWebElement ColElement = AnElementRow.FindElement(By.XPath(".//strong[contains(text(), \"Total Premium:\")]"));
                              PremiumChange = (c.Parent(ColElement, 2).Text).GetNumbersAndDecimalOnly();
                           }
                        }
                     }
                  }
               }
            }
            catch
            {
            }
            if (PremiumChange != wo && PremiumChange != "0")
            {
               //We have a change so break
               break;
            }
         }
         return "";
      }

      /// <summary>
      /// Under AutomateChrome, looks in order for three displayed problems: the logged-out message,
      /// a required or invalid field message, and alert boxes in the error-list div. A displayed
      /// problem with a message records a zero quote and returns true; hands-free closes the site,
      /// and attended mode prompts the user. No match, any exception, or a browser other than
      /// AutomateChrome returns false.
      /// </summary>
      private bool CheckForError()
      {
         try
         {
            AutomateChrome c = browser as AutomateChrome;
            if (c != null)
            {
               //Check for Error
               ReadOnlyCollection<IWebElement> del1 = c.FindElementsByText("div", "Sorry, we cannot complete the request because you are no longer logged in. Please login and try again.");
               // Only the first match is examined and it must be displayed, so hidden copies of
               // the message do not count.
               if (del1.Count > 0)
                  if (del1[0].Displayed)
                  {
                     CreateZeroQuote("Sorry, we cannot complete the request because you are no longer logged in. Please login and try again.");
                     if (handsFree)
                     {
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                        browser.ButtonByTextClick("Continue", "Highlight", "NoRegEx", "FireChange");
                        infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName, false);
                        browser.LinkByIdClick("logout", "Highlight", "NoRegEx", "FireChange");
                        browser.Close();
                        valid = false;
                     }
                     else
                     {
                        //leave the site for an automate or handsfree Next Quote
                        infoBox.Update(browser.SafehWnd(), "Error getting quote, resolve the issue or close to continue with Next Quote", LogFileName, true);
                     }
                     while (browser.DivByTextExists("Sorry, we cannot complete the request because you are no longer logged in. Please login and try again.")) CF.WaitUsingTicks(1);
                     // A true result makes the driver loop in DriverPage and the vehicle loop in
                     // VehiclePage stop early.
                     return true;
                  }
               //Missing or invalid required field
               del1 = c.FindElementsByText("li", "This value is required.");
               // The invalid-value message is looked for only when no required-value message
               // exists.
               if (del1.Count == 0) del1 = c.FindElementsByText("li", "This value seems to be invalid.");
               if (del1.Count > 0) if (del1[0].Displayed)
                  {
                     // The field's label is taken from the previous sibling of the message's
                     // grandparent. A label reading "Date of Birth" gives the note "Missing
                     // Required Field - Date of Birth".
                     IWebElement YourSibling = c.PreviousSibling(c.Parent(del1[0], 2), 1, "");
                     string aMessage = " - " + YourSibling.Text;
                     CreateZeroQuote("Missing Required Field" + aMessage);
                     if (handsFree)
                     {
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                        browser.ButtonByTextClick("Continue", "Highlight", "NoRegEx", "FireChange");
                        infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName, false);
                        browser.LinkByIdClick("save-and-exit-quicklink", "Highlight", "NoRegEx", "FireChange");
                        browser.Close();
                        valid = false;
                     }
                     else
                     {
                        //leave the site for an automate or handsfree Next Quote
                        infoBox.Update(browser.SafehWnd(), "Error getting quote, resolve the issue or close to continue with Next Quote", LogFileName, true);
                     }
                     while (browser.DivByTextExists("Sorry, we cannot complete the request because you are no longer logged in. Please login and try again.")) CF.WaitUsingTicks(1);
                     return true;
                  }

               //Error Box
               del1 = c.FindElementsById("div", "error-list");
               if (del1.Count > 0)
                  if (del1[0].Displayed)
                  {
                     List<string> ErrorMessages = new List<string>();
                     ReadOnlyCollection<IWebElement> aE1 = del1[0].FindElements(By.XPath(".//div"));
                     foreach (IWebElement aE in aE1)
                     {
                        // Only child divs whose class attribute is exactly "col-12 alert
                        // alert-danger" count as messages. Each is added to aqMessages, and the
                        // first becomes the zero-quote note.
                        if (aE.GetAttribute("class") == "col-12 alert alert-danger")
                        {
                           ErrorMessages.Add(aE.Text);
                           aqMessages += aE.Text + Environment.NewLine;
                        }
                     }
                     if (ErrorMessages.Count > 0)
                     {
                        CreateZeroQuote(ErrorMessages[0]);
                        //No need to wait for action here.  Handsfree will merely close the system!
                        if (handsFree)
                        {
                           // Hands-free sets result "Error" and closes at once, without waiting.
                           valid = false;
                           result = "Error";
                           browser.LinkByIdClick("save-and-exit-quicklink");
                           browser.Close();
                           infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                           return true;
                        }
                        //See if the quote was fixed and the user decides to continue
                        infoBox.Update(browser.SafehWnd(), "Error getting quote, resolve the issue or close to continue with Next Quote", LogFileName, true);
                        // Attended mode waits while the first error-list div stays displayed,
                        // stopping early on CancelQuoting or NextSite.
                        while (del1.Count > 0 && del1[0].Displayed)
                        {
                           if (QRGlobals.CancelQuoting || QRGlobals.NextSite) break;
                           CF.WaitUsingTicks(1);   //existing
                        }
                        return true;
                     }
                  }
            }
         }
         catch
         {
         }
         return false;
      }
      /// <summary>
      /// Waits while the loader div is visible and gives up once CF.ElapsedTime(StartTime) reaches
      /// 10, so callers go on even if the loader never hides.
      /// </summary>
      private void WaitForLoadingDiv()
      {
         DateTime StartTime = DateTime.Now;
         while (browser.DivByIdIsVisible("loader") && CF.ElapsedTime(StartTime) < 10)
            CF.WaitUsingTicks(1);
      }

      /// <summary>
      /// Shows a combo-box dialog with Options and the Default entry preselected, and returns the
      /// text left in the box. When UseDefault is true and "Set as Default" is ticked, the text is
      /// saved under the carrier prefix plus defaultLocation. "Producer" and
      /// "ProducerLicenseNumber" therefore yield the same names GetDefaults reads.
      /// </summary>
      private string CustomPromptBox(string title, string message, List<string> Options, string Default = "No", bool UseDefault = false, string defaultLocation = "")
      {
         string returnvalue = null;

         infoBox.Update(browser.SafehWnd(), title, LogFileName, true);
         SetCoordinates();
         // UseDefault is also passed to the dialog constructor, the same way the other prompts in
         // this class pass true.
         CB = new FormFixComboBox(xCoordinate, yCoordinate, UseDefault)
         {
            txtMessage =
               {
                  Text = title
               },
            cboComboBox =
               {
                  DataSource = Options,
                  SelectedItem = Default
               },
            lblEntry =
            {
               Text = message
            },
            TopMost = true
         };
         CB.ShowDialog();
         returnvalue = CB.cboComboBox.Text;
         if ((UseDefault) && (CB.chkbxAlwaysUse.Checked))
         {
            List<CarrierDefault> carrierDefaultsToSave = new List<CarrierDefault>();
            carrierDefaultsToSave.Add(new CarrierDefault
            {
               AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
               Carrier_Id = this.Carrier_Id,
               DefaultName = "Dairyland" + defaultLocation,
               DefaultValue = CB.cboComboBox.Text,
               Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "Dairyland" + defaultLocation)?.Id ?? 0
            });

            QRFrontDoorClient.SaveCarrierDefaults(carrierDefaultsToSave);
         }
         return returnvalue;
      }

      /// <summary>
      /// Keeps only violations that GetDriverViolation maps to a non-empty site text, in their
      /// original order. A list holding "Speeding 6 - 10 Over Limit" and an unmapped value returns
      /// just the speeding entry.
      /// </summary>
      private List<DriverViolation> GetDriverViolationsList(List<DriverViolation> driverViolationsList)
      {
         List<DriverViolation> ReturnItems = new List<DriverViolation>();
         foreach (DriverViolation aV in driverViolationsList)
         {
            if (!string.IsNullOrWhiteSpace(GetDriverViolation(aV.Violation))) ReturnItems.Add(aV);
         }
         return ReturnItems;
      }

      #region *** Match Values to Site
      /// <summary>
      /// Maps name suffixes to the NameSuffix option text. "II" and "III" carry surrounding spaces;
      /// professional suffixes and unknown values return "", which AddDrivers skips.
      /// </summary>
      private string GetSuffix(string Submitted)
      {
         switch (Submitted)
         {
            case "I":
               return "I";
            case "II":
               return " II ";
            case "III":
               return " III ";
            case "IV":
               return Submitted;
            case "Sr.":
               return "Sr.";
            case "Jr.":
               return "Jr.";
            case "Esq.":
            case "D.D.S.":
            case "M.D.":
            case "Ph.D.":
            default:
               return "";
         }
      }

      /// <summary>
      /// Maps violation names to the site's incident option text. Several inputs share one output:
      /// every speeding band from 1 to 20 over maps to "Speed". Unknown names return "", so
      /// GetDriverViolationsList drops them.
      /// </summary>
      private string GetDriverViolation(string Submitted)
      {
         switch (Submitted)
         {
            case "Accident - At Fault":
               return "Accident - At Fault";
            case "Accident - Not At Fault":
               return "Accident - Not At Fault";
            case "Careless/Reckless driving":
               return "Careless Driving";
            case "Comprehensive Claim < $1000":
               return "Comprehensive Claims Under $1000";
            case "Comprehensive Claim > $1000":
               return "Comprehensive Claims $1000+";
            case "Drag Racing":
               return "Racing/sp Contest/drag Racing";
            case "Driving Under The Influence":
               return "Driving While Intoxicated/drugs";
            case "Driving With A Suspended/Revoked License":
               return "Operating After Suspension";
            case "Failure To Report Accident":
               return "Failure To Report Accident/leave Scene";
            case "Failure to stop for a school bus":
               return "Failure To Stop For A School Bus";
            case "Failure to Yield":
               return "Failure Yield Row Veh/ped/emergency Zone";
            case "Failure to Obey Traffic Device":
               return "Failure To Obey Sign/signal";
            case "Felony Involving a Motor Vehicle":
               return "Vehicle Used In/with Felony";
            case "Following Too Closely":
               return "Following Too Close";
            case "Improper child restraint":
               return "Child Safety Restraint";
            case "Improper Passing":
               return "Passing Illegally/improper";
            case "Improper Turn":
               return "Illegal Turn";
            case "Leave Scene of Accident":
               return "Failure To Report Accident/leave Scene";
            case "Open Container":
               return "Open Container";
            // Other major, carpool and other minor violations all use the miscellaneous minor
            // option.
            case "Other Major Violations":
            case "Carpool violation":
            case "Other Minor Violation":
               return "Miscellaneous Minor Violation";
            case "Seat belt violation":
               return "Failure To Fasten Seat Belt";
            case "Speeding 1 - 5 Over Limit":
            case "Speeding 6 - 10 Over Limit":
            case "Speeding 11 - 15 Over Limit":
            case "Speeding 16 - 20 Over Limit":
               return "Speed";
            case "Speeding 21+ Over Limit":
               return "Speed In Excess";
            case "Unsafe vehicle/equipment":
               return "Improper/illegal Equipment";
            case "Vehicular Manslaughter":
               return "Neg Homicide/manslaughter";
            case "Wrong way/wrong lane":
               return "Driving Wrong Side Hwy/road";
            default:
               return "";
         }
      }

      /// <summary>
      /// Every listed status except "Valid" and "Permit" selects the unlicensed option. An unknown
      /// or null status is treated as a valid license.
      /// </summary>
      private string GetLicenseStatus(string Submitted)
      {
         switch (Submitted)
         {
            case "Valid":
               return " United States License ";
            case "Permit":
               return " Permit ";
            case "Expired":
            case "Suspended":
            case "Cancelled":
            case "Not Licensed":
            case "Permanently Revoked":
               return " Unlicensed/Never Licensed ";
            default:
               return " United States License ";
         }
      }

      /// <summary>
      /// Lapses of up to 14 days map to the short-lapse option. Lapses of 15 days or more, and no
      /// prior insurance, map to "No". An unmatched value falls through to continuous coverage.
      /// </summary>
      private string GetCurrentlyInsured(string Submitted)
      {
         switch (Submitted)
         {
            case "Continuous Insurance - 6+ months":
               return "6 months with 0 days lapse in coverage";
            case "Lapse within last 30 days - 7 days or less":
            case "Lapse within last 30 days - 8 to 14 days":
               return "6 months with 1-15 days lapse in coverage";
            case "Lapse within last 30 days - 15 to 30 days":
            case "More than 30 days lapse in last 6 months":
            case "No Prior Insurance":
               return "No";
         }
         return "6 months with 0 days lapse in coverage";
      }

      /// <summary>
      /// Limits above 50/100, including every CSL of 100 or more, are capped at 100/300, and 50 CSL
      /// becomes 50/100. An unknown value is returned unchanged and without padding.
      /// </summary>
      private string GetBodilyInjury(string Submitted)
      {
         switch (Submitted)
         {
            case "No Coverage":
               return " Rejected ";
            case "10/20":
               return " $10,000/$20,000 ";
            case "15/30":
               return " $15,000/$30,000 ";
            case "25/50":
               return " $25,000/$50,000 ";
            case "50/100":
            case "50 CSL":
               return " $50,000/$100,000 ";
            case "100/300":
            case "250/500":
            case "500/500":
            case "100 CSL":
            case "300 CSL":
            case "500 CSL":
               return " $100,000/$300,000 ";
            default:
               return Submitted;
         }
      }

      /// <summary>
      /// Keeps the uninsured-motorist limit at or below the bodily-injury limit already mapped into
      /// bodilyInjury. With BI $25,000/$50,000, a submitted "100/300" becomes "$25,000/$50,000"
      /// while "10/20" stays "$10,000/$20,000". An unknown submitted value or an unlisted BI limit
      /// yields "$10,000/$20,000".
      /// </summary>
      private string GetUninsuredMotorist(string Submitted, bool Stacked)
      {
         // The BI text is trimmed because the mapped values carry surrounding spaces; a rejected
         // BI rejects this coverage whatever was requested.
         if (bodilyInjury.Trim() == "Rejected") return "Rejected";

         switch (bodilyInjury.Trim())
         {
            case "$10,000/$20,000":
               switch (Submitted)
               {
                  case "No Coverage":
                     return "Rejected";
                  case "10/20":
                  case "15/30":
                  case "25/50":
                  case "50/100":
                  case "50 CSL":
                  case "100/300":
                  case "250/500":
                  case "500/500":
                  case "100 CSL":
                  case "300 CSL":
                  case "500 CSL":
                     return "$10,000/$20,000";
                  default:
                     return "$10,000/$20,000";
               }

            case "$15,000/$30,000":
               switch (Submitted)
               {
                  case "No Coverage":
                     return "Rejected";
                  case "10/20":
                     return "$10,000/$20,000";
                  case "15/30":
                  case "25/50":
                  case "50/100":
                  case "50 CSL":
                  case "100/300":
                  case "250/500":
                  case "500/500":
                  case "100 CSL":
                  case "300 CSL":
                  case "500 CSL":
                     return "$15,000/$30,000";
                  default:
                     return "$10,000/$20,000";
               }
            case "$25,000/$50,000":
               switch (Submitted)
               {
                  case "No Coverage":
                     return "Rejected";
                  case "10/20":
                     return "$10,000/$20,000";
                  case "15/30":
                     return "$15,000/$30,000";
                  case "25/50":
                  case "50/100":
                  case "50 CSL":
                  case "100/300":
                  case "250/500":
                  case "500/500":
                  case "100 CSL":
                  case "300 CSL":
                  case "500 CSL":
                     return "$25,000/$50,000";
                  default:
                     return "$10,000/$20,000";
               }
            case "$50,000/$100,000":
               switch (Submitted)
               {
                  case "No Coverage":
                     return "Rejected";
                  case "10/20":
                     return "$10,000/$20,000";
                  case "15/30":
                     return "$15,000/$30,000";
                  case "25/50":
                     return "$25,000/$50,000";
                  case "50/100":
                  case "50 CSL":
                  case "100/300":
                  case "250/500":
                  case "500/500":
                  case "100 CSL":
                  case "300 CSL":
                  case "500 CSL":
                     return "$50,000/$100,000";
                  default:
                     return "$10,000/$20,000";
               }
            case "$100,000/$300,000":
               switch (Submitted)
               {
                  case "No Coverage":
                     return "Rejected";
                  case "10/20":
                     return "$10,000/$20,000";
                  case "15/30":
                     return "$15,000/$30,000";
                  case "25/50":
                     return "$25,000/$50,000";
                  case "50/100":
                  case "50 CSL":
                     return "$50,000/$100,000";
                  case "100/300":
                  case "250/500":
                  case "500/500":
                  case "100 CSL":
                  case "300 CSL":
                  case "500 CSL":
                     return "$100,000/$300,000";
                  default:
                     return "$10,000/$20,000";
               }
         }
         return "$10,000/$20,000";
      }

      /// <summary>
      /// The property-damage limit depends first on bodilyInjury. BI 100/300 always gives $50,000
      /// and BI 15/30 always gives $10,000, whatever was requested.
      /// </summary>
      private string GetPropertyDamage(string Submitted)
      {
         if (bodilyInjury.Contains("$100,000/$300,000")) return "$50,000";
         else if (bodilyInjury.Contains("$15,000/$30,000")) return "$10,000";
         switch (Submitted)
         {
            case "State Minimum":
            case "10000":
               // For state minimum or 10000, BI 50/100 raises the limit to $25,000; other BI
               // values give $10,000.
               if (bodilyInjury.Contains("$10,000/$20,000") || bodilyInjury.Contains("$25,000/$50,000")) return "$10,000";
               if (bodilyInjury.Contains("$50,000/$100,000")) return "$25,000";
               return "$10,000";
            // A 15000 request becomes $25,000 under BI 25/50 or 50/100 and stays $15,000
            // otherwise. Requests of 50000 and above give $50,000 only under BI 50/100 and $25,000
            // otherwise. Unknown requests give $10,000.
            case "15000":
               if (bodilyInjury.Contains("$50,000/$100,000") || bodilyInjury.Contains("$25,000/$50,000")) return "$25,000";
               return "$15,000";
            case "25000":
               return "$25,000";
            case "50000":
            case "100000":
            case "250000":
            case "500000":
               if (bodilyInjury.Contains("$50,000/$100,000")) return "$50,000";
               return "$25,000";
         }
         return "$10,000";
      }

      /// <summary>
      /// Returns the padded deductible text and work-loss option text as a pair. "+ Rel" values add
      /// resident relatives to the work-loss option; "No Coverage" and unknown values return two
      /// empty strings.
      /// </summary>
      private Tuple<string, string> GetPIPDeductible(string Submitted)
      {
         switch (Submitted)
         {
            case "No Coverage": return Tuple.Create("", "");
            case "0": return Tuple.Create(" No Deductible ", " Named Insured Only Work Loss ");
            case "250": return Tuple.Create(" $250 ", " Named Insured Only Work Loss ");
            case "500": return Tuple.Create(" $500 ", " Named Insured Only Work Loss ");
            case "1000": return Tuple.Create(" $1,000 ", " Named Insured Only Work Loss ");
            case "250 + Rel": return Tuple.Create(" $250 ", " Named Insured and Resident Relative Work Loss ");
            case "500 + Rel": return Tuple.Create(" $500 ", " Named Insured and Resident Relative Work Loss ");
            case "1000 + Rel": return Tuple.Create(" $1,000 ", " Named Insured and Resident Relative Work Loss ");
         }
         return Tuple.Create("", "");
      }

      /// <summary>
      /// Only "Business" keeps its own option; every other use, including unknown ones, maps to "
      /// Pleasure ".
      /// </summary>
      private string GetVehicleUse(string Submitted)
      {
         switch (Submitted)
         {
            case "Business":
               return " Business ";
            case "Farming":
            case "Pleasure":
            case "To Work":
            case "To School":
            default:
               return " Pleasure ";
         }
      }

      /// <summary>
      /// Vehicles for which CF.GetYearsDifferenceFromYear reports more than 20 get "No Coverage".
      /// Otherwise deductibles round up to a site option: 0 and 50 become $100, 200 becomes $250,
      /// and unknown values become $1,000.
      /// </summary>
      public string GetComprehensive(string Submitted, int vehicleYear)
      {
         if (CF.GetYearsDifferenceFromYear(vehicleYear.ToString()) > 20) return "No Coverage";
         switch (Submitted)
         {
            case "No Coverage": return "No Coverage";
            case "0":
            case "50":
            case "100": return "$100";
            case "200":
            case "250": return "$250";
            case "500": return "$500";
            case "1000": return "$1,000";
         }
         return "$1,000";
      }

      /// <summary>
      /// Returns the padded " No Coverage " for vehicles past the 20-year line. A $1,000
      /// comprehensive forces $1,000 collision unless collision was declined. Low collision
      /// requests follow comprehensive: collision "100" gives $250 with comprehensive "250" and
      /// $500 with comprehensive "500".
      /// </summary>
      private string GetCollision(string Submitted, Auto auto)
      {
         if (CF.GetYearsDifferenceFromYear(auto.Year.ToString()) > 20) return " No Coverage ";
         if (auto.Comprehensive == "1000" && Submitted != "No Coverage")
         {
            //You must take the collision be the same as Comprehensive if Comprehensive is 1000
            return "$1,000";
         }
         switch (Submitted)
         {
            case "No Coverage": return " No Coverage ";
            case "0":
            case "50":
            case "100":
               if (auto.Comprehensive == "100" || auto.Comprehensive == "50") return "$100";
               else if (auto.Comprehensive == "250") return "$250";
               else return "$500";
            // A 200 or 250 request stays $250 only when comprehensive is also 250; otherwise it
            // becomes $500.
            case "200":
            case "250":
               if (auto.Comprehensive == "250") return "$250";
               else return "$500";
            case "500": return "$500";
            case "1000":
            case "2500":
            case "5000": return "$1,000";
         }
         return "$1,000";
      }

      /// <summary>
      /// Any rental choice from 20/600 up to 50/1500 maps to the single " $20/$600 " option. Old
      /// vehicles and declined or unknown values get " No Coverage ".
      /// </summary>
      private string GetRental(string Submitted, int vehicleYear)
      {
         if (CF.GetYearsDifferenceFromYear(vehicleYear.ToString()) > 20) return " No Coverage ";
         switch (Submitted)
         {
            case "No Coverage": return " No Coverage ";
            case "20/600":
            case "30/900":
            case "40/1200":
            case "50/1500":
               return " $20/$600 ";
         }
         return " No Coverage ";
      }

      /// <summary>
      /// Towing up to 75 maps to " $75 ", 100 and above including "Unlimited" to " $100 ", and
      /// anything else to " No Coverage ".
      /// </summary>
      public static string GetTowing(string Submitted)
      {
         switch (Submitted)
         {
            case "No Coverage":
               return " No Coverage ";
            case "25":
            case "50":
            case "75":
               return " $75 ";
            case "100":
            case "200":
            case "Unlimited":
               return " $100 ";
            default:
               return " No Coverage ";
         }
      }

      /// <summary>
      /// Medical payments of 500 and 1000 become $1,000, and 2500 through 100000 become $5,000.
      /// "None" and unknown values give no coverage. CarrierSpecificTranslator trims the padding
      /// under AutomateChrome.
      /// </summary>
      private string GetMedicalPayment(string Submitted)
      {
         switch (Submitted)
         {
            case "None": return " No Coverage ";
            case "500":
            case "1000": return " $1,000 ";
            case "2000": return " $2,000 ";
            case "2500":
            case "5000":
            case "10000":
            case "15000":
            case "25000":
            case "50000":
            case "100000": return " $5,000 ";
         }
         return " No Coverage ";
      }

      /// <summary>
      /// Translates the ResidenceType for building the homeowner response
      /// </summary>
      /// <param name="Submitted"></param>
      /// <returns></returns>
      private string GetResidenceType(string Submitted)
      {
         // Owned homes and condos map to one homeowner option and mobile homes to another. Every
         // other residence, including unknown values, answers "No".
         switch (Submitted)
         {
            case "Home (owned)":
            case "Condo (owned)":
               return "Owns Home, Townhouse, or Condo";
            case "Mobile Home":
               return "Owns Mobile Home";
            case "Live With Parents":
            case "Apartment":
            case "Rental Home/Condo":
            case "Other":
            default:
               return "No";
         }
      }

      /// <summary>
      /// Widowed, separated and domestic partners are grouped with single, and unknown values also
      /// map to "Single/Separated".
      /// </summary>
      public string GetMaritalStatus(string Submitted)
      {
         switch (Submitted)
         {
            case "Single":
            case "Separated":
            case "Domestic Partner":
               return "Single/Separated";
            case "Married":
               return "Married";
            case "Widowed":
               return "Single/Separated";
            case "Divorced":
               return "Divorced";
            default:
               return "Single/Separated";
         }
      }

      /// <summary>
      /// Maps a driver's relationship to the InsuredRelationshipExt option; "Insured" at index 0 is
      /// always "Resident Relative".
      /// </summary>
      public string GetRelationship(string relationship, int index)
      {
         switch (relationship)
         {
            case "Insured":
               if (index == 0)
               {
                  return "Resident Relative";
               }
               // A later driver marked "Insured" becomes "Resident Spouse" when any other driver
               // is a spouse. For drivers [Insured, Spouse, Insured], index 2 finds the spouse at
               // index 1 and returns "Resident Spouse".
               for (int i = 0; i < driversList.Count; i++)
               {
                  if (i == index) continue;
                  if (driversList[i].Relationship == "Spouse") return "Resident Spouse";
               }
               return "Resident Relative";
            case "Spouse":
               return "Resident Spouse";
            case "Child":
               return "Resident Child";
            case "Parent":
               return "Resident Parent";
            case "Relative":
               return "Resident Relative";
            case "Domestic Partner":
            case "Employee":
            case "Other":
               return "Resident Non-Relative";
            default:
               return "Resident Relative";
         }
      }
      #endregion *** Match Values to Site
   }
}
