/*
 * Specializes the web-site carrier for flood quotes. It holds the homeowner and flood inputs and
 * builds the log file name and start URL from them. Translator fills the base FloodQuote, which
 * CreateQuote publishes and CreateZeroQuote builds from, either directly in hands-free mode or
 * through the main form. In hands-free mode unknown pages and repeated DNS errors end the quote
 * instead of waiting for the user.
 */
using System;
using System.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Remote;
using OpenQA.Selenium.Support.UI;
using static CyviRix.CommonFunctions;
using CyviRix.EllaNia;

namespace CyviRix.Automation
{
  public abstract class WebSiteFloodCarrier : WebSiteCarrier
  {
    protected HO ho;
    protected Flood flood;
    protected string fqMessages = String.Empty;

    #region Properties
    private FloodQuote _floodQuote;
    /// <summary>
    /// Created on first use; Translator replaces it with a filled quote, so a quote made before
    /// Translator carries only default fields.
    /// </summary>
    protected FloodQuote FQ { get => _floodQuote ?? (_floodQuote = new FloodQuote()); }
    protected override LineOfBusiness LOB { get => LineOfBusiness.Flood; }
    public override string LogFileName { get => GetLogFileName(); }
    /// <summary>
    /// Null when ho is null.
    /// </summary>
    protected override string QuotingState { get => ho?.State; }
    #endregion
    /// <summary>
    /// The login's state is used only when ho gives none; the service is asked with carrier, state,
    /// flood form type, agency, user and username.
    /// </summary>
    protected override string GetCreateSiteURL()
    {
      string state = QuotingState;

      if (state == null)
      {
        if (!string.IsNullOrWhiteSpace(CLI?.State)) state = CLI.State;
      }

      string URL = QRFrontDoorClient.GetCarrierURL(Carrier_Id.ToString(), state, FormType.Flood, QRGlobals.agency.Agency_Id.ToString(), QRGlobals.User.AgencyUser_Id.ToString(), CLI?.Username);
      return URL;
    }

    /// <summary>
    /// Hands-free runs and opened sites get the plain info window; interactive quoting gets the
    /// flood window.
    /// </summary>
    protected override void CreateInfoBox()
    {
      if (handsFree || leaveSiteOpen) infoBox = new FormSiteInfo(belmeRo, null);
      else infoBox = new FormSiteInfoFlood(belmeRo, CarrierName);
    }

    protected abstract void GetCurrentCoverages();

    #region Constructor
    /// <summary>
    /// The base constructor read LogFileName before handsFree was set, so the name is passed to the
    /// browser again here together with the carrier name.
    /// </summary>
    public WebSiteFloodCarrier(FormBelmeRo belmeRo, Client C, HO H, Flood F, bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome)
      : base(belmeRo, C, BrowserType)
    {
      ho = H;
      flood = F;
      this.handsFree = HandsFree;

      this.browser.SetLogFileName(this.LogFileName);
      this.browser.SetCarrierName(this.CarrierName);
    }
    #endregion

    /// <summary>
    /// Example: last name "Van Dyke" and carrier "A.B Co" give "Van-Dyke_AB_Co_Flood_" plus
    /// logDateTime, with "HF_" in front when hands-free. Leading and trailing underscores are
    /// trimmed, e.g. when the last name is null.
    /// </summary>
    protected virtual string GetLogFileName()
    {
      if (handsFree) return ("HF_" + client?.NameLast?.Replace(" ", "-") + "_" + CarrierName.Replace(".", "").Replace(" ", "_") + "_Flood_" + logDateTime).Trim(new char[] { '_' });
      else return (client?.NameLast?.Replace(" ", "-") + "_" + CarrierName.Replace(".", "").Replace(" ", "_") + "_Flood_" + logDateTime).Trim(new char[] { '_' });
    }

    /// <summary>
    /// Hands-free: logs the page HTML, records a zero quote, closes the browser and clears valid,
    /// which ends StartQuote's loop.
    /// </summary>
    protected override void PageUnknown()
    {
      if (handsFree)
      {
        Logging.writeLog(browser.Html(), this.LogFileName);
        CreateZeroQuote("An error has occurred and BelmeRo was not able to recognize the site.");
        browser?.Close();
        valid = false;
        infoBox.Update(browser.SafehWnd(), "Page not recognized. Closing Site.", LogFileName);
      }
      else
      {
        base.PageUnknown();
      }
    }

    /// <summary>
    /// On the first visit it closes and clears the browser, resets CreateSiteVisited and calls
    /// CreateSite again; exceptions are only logged. On later visits it records a zero quote, then
    /// waits while the URL stays on the error page and no cancel or skip is set.
    /// </summary>
    protected virtual string DNSErrorPage()
    {
      infoBox.Update(browser.SafehWnd(), "DNS Error Page", LogFileName);

      if (!DNSErrorPageVisited)
      {
        DNSErrorPageVisited = true;

        try
        {
          this.browser.Close();
          this.browser = null;
          this.CreateSiteVisited = false;
          CreateSite();
        }
        catch (Exception ex)
        {
          Logging.writeLog("Error Closing and Creating site - " + ex.Message, LogFileName);
        }
      }
      else
      {
        CreateZeroQuote("Error starting quote due to site DNS error.");

        if (handsFree)
        {
          result = "Error";
          valid = false;
          browser.Close();
        }
        else
        {
          infoBox.Update(browser.SafehWnd(), "Resolve issue or close site to continue with next quote", LogFileName, showXClose: true);
        }

        while ((browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
      }
      return "";
    }

    /// <summary>
    /// Loads logins and fills the base quote with user, agency, lead, property and submission ids
    /// at zero premium. A hands-free run with no logins stops with result "Missing Login".
    /// Otherwise carrier defaults are loaded and the carrier-specific result becomes valid.
    /// </summary>
    protected override bool Translator()
    {
      GetQuotingLogins();
      AgencyUser user = CF.GetQuotingAgencyUser();
      _floodQuote = new FloodQuote()
      {
        User_Id = user.Id,
        AgencyUser_Id = user.AgencyUser_Id,
        Agency_Id = QRGlobals.agency.Agency_Id,
        SiteName = CarrierName,
        LogFileName = LogFileName,
        Lead_Id = client.Id,
        PropertyId = ho.Id,
        BotSubmission_Id = QRGlobals.CurrentBotSubmission != null && QRGlobals.CurrentBotSubmission.Id != Guid.Empty ? QRGlobals.CurrentBotSubmission.Id : Guid.Empty,
        FranchiseService_Id = CLI?.UserAccessList == "FRANCHISE" ? QRGlobals.agency.FranchiseService_Id : Guid.Empty,
        Vip = false,
        VirtualBot = QRGlobals.IsVirtualBot,
        ExecutionType = CF.GetExecutionType(),
        Premium = 0,
        PremiumText = String.Format("{0:C}", 0)
      };

      if (LoginsAreEmpty() && handsFree)
      {
        CreateZeroQuote("Missing Login Credentials. Unable to quote at this time.");
        result = "Missing Login";
        return false;
      }
      else
      {
        CarrierDefaults = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), Carrier_Id.ToString());
        GetDefaults();
        return CarrierSpecificTranslator();
      }
    }

    protected override void CreateZeroQuote(string ReasonForZeroQuote)
    {
      CreateZeroQuote(ReasonForZeroQuote, "", "");
    }

    /// <summary>
    /// Built from FQ with premium forced to zero, so the fields Translator filled carry over.
    /// </summary>
    protected override void CreateZeroQuote(string ReasonForZeroQuote, string PolicyID = "", string Messages = "")
    {
      FloodQuote quote = new FloodQuote(FQ)
      {
        Premium = 0,
        PremiumText = String.Format("{0:C}", 0),
        PolicyId = PolicyID,
        Messages = Messages
      };

      if (handsFree) FloodQuote.SetQuote(quote, ReasonForZeroQuote);
      else FloodQuote.SetQuote(belmeRo, quote, ReasonForZeroQuote);
    }

    /// <summary>
    /// Keeps the lower of a numeric earlier result and FQ.Premium, e.g. "850" with premium 900
    /// stays "850". A non-numeric result becomes the premium. Setting quoteCreated drops
    /// AttachToPageTimeoutLength to 1.
    /// </summary>
    protected override void CreateQuote()
    {
      FQ.Messages = fqMessages;

      if (handsFree) FloodQuote.SetQuote(FQ, addDesc);
      else FloodQuote.SetQuote(belmeRo, FQ, addDesc);

      if (CF.IsNumeric(result))
        result = CF.ConvertStringToDouble(result) < FQ.Premium ? result : $"{FQ.Premium}";
      else
        result = $"{FQ.Premium}";

      quoteCreated = true;
    }

    #region Dispose
    private bool _dispoed = false;
    /// <summary>
    /// Saves log info before the base class releases the browser; both steps run only on the first
    /// call.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (!_dispoed)
      {
        if (disposing)
        {
          SaveLogInfo();
        }
        _dispoed = true;
        base.Dispose(disposing);
      }
    }
    #endregion
  }
}
