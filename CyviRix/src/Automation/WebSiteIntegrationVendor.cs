using System;
using CyviRix.EllaNia;

namespace CyviRix.Automation
{
  /// <summary>
  /// Base for agency-system vendors worked through a browser: creates the browser, runs the
  /// vendor's integration in Start and closes or leaves the browser on dispose.
  /// </summary>
  public abstract class WebSiteIntegrationVendor : IntegrationVendor, IDisposable
  {
    protected IAutomateBrowser browser;
    protected FormSiteInfo infoBox;
    protected FormFixComboBox CB;
    protected FormTextBox TB;
    protected FormFixDate DB;
    protected int xCoordinate;
    protected int yCoordinate;
    public BrowserType browserType { get; set; }
    protected int TimeOutLength { get => QRGlobals.IsVirtualBot ? 60 : 30; }
    protected int AttachToPageTimeoutLength { get => 10; }
    protected bool CreateSiteVisited;
    protected bool NoAddons = false;
    protected bool headless = false;

    /// <summary>
    /// Dispose reads this: true ends only the driver and leaves the browser window up, false quits
    /// the browser.
    /// </summary>
    protected bool leaveSiteOpen = false;

    public WebSiteIntegrationVendor(BrowserType BrowserType)
    {
      this.browserType = BrowserType;

      switch (BrowserType)
      {
        case BrowserType.Edge:
          this.browser = new AutomateEdge(this.LogFileName);
          break;
        // Any browser type other than Edge falls back to Chrome.
        default:
          this.browser = new AutomateChrome(this.LogFileName);
          break;
      }
    }

    /// <summary>
    /// Loads logins and defaults, then opens the site and runs the vendor's integration when the
    /// pre-translator lets it.
    /// </summary>
    public override void Start()
    {
      CreateInfoBox();
      ClearLogFile();
      SetBrowserSettings();

      CF.LogAgencyAndPCDetails(LogFileName);

      GetLogins();
      IntegrationVendorDefaults = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), IntegrationVendor_Id.ToString());
      GetDefaults();

      if (!PreTranslator())
        return;

      CreateSite();
      PerformIntegration();
      PostTranslator();
    }

    /// <summary>
    /// Opens the vendor's site for the user and signs in with the stored login, as a carrier's
    /// OpenWebsite does; the site is left open.
    /// </summary>
    public virtual void OpenWebsite()
    {
      leaveSiteOpen = true;
      CreateInfoBox();
      ClearLogFile();
      SetBrowserSettings();
      GetLogins();
      CreateSite();

      if (LoginsAreEmpty())
        infoBox.Update(browser.SafehWnd(), "No logins assigned to " + QRGlobals.User.EmailAddress + " for " + IntegrationVendorName + " in BelmeRo.", LogFileName, showXClose: true);
      else
        FillLogin();
    }

    protected virtual bool PreTranslator()
    {
      return true;
    }

    protected virtual void PostTranslator()
    {
    }

    protected virtual void CreateInfoBox()
    {
      infoBox = new FormSiteInfo(null as FormBelmeRo, IntegrationVendorName);
    }

    protected virtual void SetBrowserSettings()
    {
      if (browser is AutomateChrome chrome)
      {
        chrome.PageLoadTimeout = TimeOutLength;
        chrome.ImplictWaitTimeout = 0.1;
      }
      else if (browser is AutomateEdge edge)
      {
        edge.PageLoadTimeout = TimeOutLength;
        edge.ImplictWaitTimeout = 0.1;
      }
    }

    /// <summary>
    /// Starts the browser once; CreateSiteVisited stops a second call from opening another
    /// instance.
    /// </summary>
    protected virtual string CreateSite()
    {
      if (browser is AutomateChrome)
        Logging.writeLog("BROWSER USED: *** CHROME ***", this.LogFileName);
      else if (browser is AutomateEdge)
        Logging.writeLog("BROWSER USED: *** EDGE ***", this.LogFileName);

      this.infoBox.Update(this.browser.SafehWnd(), "Creating Site", this.LogFileName, showXClose: false);

      if (!this.CreateSiteVisited)
      {
        this.CreateSiteVisited = true;

        bool success = this.browser.CreateNewInstance(NoAddons, true, false, headless);

        // if unsuccessful, try one more time
        if (!success) success = this.browser.CreateNewInstance(NoAddons, true, false, headless);

        if (!success)
        {
          Logging.writeLog("Error initializing browser, check logfiles for details.", this.LogFileName);
          return "";
        }

        try
        {
          this.infoBox.Update(this.browser.SafehWnd(), "Maximizing Page", this.LogFileName, showXClose: false);
          this.browser.Maximize();
          this.browser.BringToFront();

          this.browser.Visible = true;

          this.infoBox.Update(this.browser.SafehWnd(), "Creating Login Page", this.LogFileName, showXClose: false);
          this.browser.GoTo(GetCreateSiteURL());
        }
        catch (Exception ex)
        {
          Logging.writeLog("Error Creating Site: " + ex.Message, this.LogFileName);
        }

        this.infoBox.Update(this.browser.SafehWnd(), "Waiting for Page...", this.LogFileName, showXClose: false);
        CF.WaitUsingTicks(1);
      }
      return "";
    }

    protected void SetCoordinates()
    {
      using (new FormFixComboBox(0, 0, false)) // workaround for a bug in FormFixComboBox.cs in GetCenterCoordinates() caused by removal of the ImageList from constructor on 8/24/20
      {
        CF.GetCenterCoordinates(browser.SafehWnd(), out xCoordinate, out yCoordinate);
      }
    }

    #region Dispose
    private bool _disposed = false;
    protected virtual void Dispose(bool disposing)
    {
      if (!_disposed)
      {
        if (disposing)
        {
          this.infoBox?.Dispose();

          if (leaveSiteOpen)
          {
            // Ending only the driver leaves the browser window open for the user.
            BrowserKiller.TerminateDriverOnly(browserType);
            browser = null;
          }
          else
          {
            if (browser is AutomateChrome chrome) chrome._driver?.Quit();
            else if (browser is AutomateEdge edge) edge._driver?.Quit();
            else browser?.Close();
          }
          this.CB?.Dispose();
          this.DB?.Dispose();
          this.TB?.Dispose();
        }
        this._disposed = true;
      }
    }

    ~WebSiteIntegrationVendor()
    {
      Dispose(false);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion

    protected abstract string GetCreateSiteURL();
    protected abstract void FillLogin();
    protected abstract void PerformIntegration();
  }

  /// <summary>
  /// Vendor that reads data back from the agency system; the vendor's post-translator runs after
  /// the integration.
  /// </summary>
  public abstract class WebSiteIntegrationVendorImport : WebSiteIntegrationVendor
  {
    public WebSiteIntegrationVendorImport(BrowserType BrowserType) : base(BrowserType)
    {
    }

    protected override void PostTranslator()
    {
      VendorSpecificPostTranslator();
    }

    protected abstract void VendorSpecificPostTranslator();
  }

  /// <summary>
  /// Vendor that sends a client to the agency system; the vendor's pre-translator prepares the
  /// client's data and decides whether the integration runs.
  /// </summary>
  public abstract class WebSiteIntegrationVendorExport : WebSiteIntegrationVendor
  {
    protected Client client;

    public WebSiteIntegrationVendorExport(Client C, BrowserType BrowserType) : base(BrowserType)
    {
      client = C;
    }

    protected override bool PreTranslator()
    {
      return VendorSpecificPreTranslator();
    }

    protected abstract bool VendorSpecificPreTranslator();
  }
}
