/*
 * Drives a browser through a carrier web site, either to open it for the user (OpenWebsite) or to
 * run an automated quote (StartQuote). The constructor picks a Chrome or Edge wrapper. CreateSite
 * then starts the browser once, guarded by CreateSiteVisited, and navigates to the subclass's
 * start URL. During quoting, StartQuote runs Translator and then loops FindAndFillPage, which runs
 * whatever handler the subclass's ScanForPage returns for the current page. The loop stops when
 * valid or pageFound turns false or a global cancel or next-site flag is set. Site cookies are
 * saved to and loaded from a remote service keyed by the login id, and Dispose keeps or quits the
 * browser according to leaveSiteOpen.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using CyviRix.EllaNia;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using Newtonsoft.Json;

namespace CyviRix.Automation
{
  /// <summary>
  /// This class owns the browser's lifetime and the quote loop; subclasses supply login filling,
  /// policy opening, page detection, the info window and the start URL through the abstract members
  /// at the end.
  /// </summary>
  public abstract class WebSiteCarrier : Carrier, IDisposable, IOpenCarrier, IQuoteCarrier
  {
    /// <summary>
    /// Assigned in the constructor; Dispose can set it to null when the site is left open.
    /// </summary>
    protected IAutomateBrowser browser;
    protected FormBelmeRo belmeRo;
    /// <summary>
    /// The main form under the name the carriers knew it by.
    /// </summary>
    protected FormQuoteRush quoteRush => belmeRo;
    /// <summary>
    /// Status window created by the subclass in CreateInfoBox, which OpenWebsite and StartQuote
    /// call before anything else updates it.
    /// </summary>
    protected FormSiteInfo infoBox;
    /// <summary>
    /// These three form helpers are released only in Dispose(true).
    /// </summary>
    protected FormFixComboBox CB;
    protected FormTextBox TB;
    protected FormFixDate DB;
    /// <summary>
    /// Filled by SetCoordinates with the center of the browser window.
    /// </summary>
    protected int xCoordinate;
    protected int yCoordinate;
    public BrowserType browserType { get; set; }
    /// <summary>
    /// Page-load timeout applied in SetBrowserSettings: 60 on a virtual bot, 30 otherwise.
    /// </summary>
    protected int TimeOutLength { get => QRGlobals.IsVirtualBot ? 60 : 30; }
    /// <summary>
    /// Gives 10 only when it is not the first run, the quote is valid and no quote has been created
    /// yet; any other combination gives 1, e.g. firstRun true gives 1.
    /// </summary>
    protected int AttachToPageTimeoutLength { get => !(!firstRun && this.valid && !quoteCreated) ? 1 : 10; }
    protected List<string> yesNoList = new List<string> { "Yes", "No" };
    /// <summary>
    /// Makes CreateSite and CreateSiteWithURL create the browser instance only once; setting it
    /// back to false lets the next call build a new one.
    /// </summary>
    protected bool CreateSiteVisited;
    protected bool LoginVisited;
    protected bool DNSErrorPageVisited;
    protected bool firstRun = true;
    /// <summary>
    /// Cleared when browser creation fails; StartQuote's loop ends once it is false.
    /// </summary>
    protected bool pageFound = true;
    protected bool quoteCreated = false; // used to check if we quoted or is we have finished quoting on first page with first click
    protected bool NoAddons = false;
    /// <summary>
    /// Counts consecutive FindAndFillPage passes with no recognized page; reset whenever a handler
    /// runs.
    /// </summary>
    private int pageUnknownCount = 0;

    #region Cookie Garbage
    /// <summary>
    /// Set once TryLoadSiteCookies succeeds, so cookies are loaded at most once per instance.
    /// </summary>
    private bool cookiesLoaded = false;
    /// <summary>
    /// While true, SaveSiteCookies stores nothing.
    /// </summary>
    protected bool cookiesValid = false;
    #endregion

    /// <summary>
    /// Read by Dispose: true terminates only the driver and leaves the window, false quits the
    /// browser. OpenWebsite sets it, and so does a cancelled or skipped quote.
    /// </summary>
    protected bool leaveSiteOpen = false;

    /// <summary>
    /// LogFileName is read here during base construction; a subclass override is already in effect,
    /// but the subclass constructor body has not run yet. Any browser type other than Edge gets the
    /// Chrome wrapper.
    /// </summary>
    public WebSiteCarrier(FormBelmeRo belmeRo, Client C, BrowserType BrowserType)
    {
      this.belmeRo = belmeRo;
      client = C;
      this.browserType = BrowserType;

      switch (BrowserType)
      {
        case BrowserType.Chrome:
          this.browser = new AutomateChrome(this.LogFileName);
          break;
        case BrowserType.Edge:
          this.browser = new AutomateEdge(this.LogFileName);
          break;
        default:
          this.browser = new AutomateChrome(this.LogFileName);
          break;
      }
    }

    #region Open Website
    /// <summary>
    /// Marks the site to stay open after disposal, creates the browser, logs in, then navigates to
    /// the supplied URL (which takes precedence) or opens PolicyID, and finally offers the cookies
    /// for saving.
    /// </summary>
    public virtual void OpenWebsite(CarrierLoginInfo carrierLoginInfo, string PolicyID = "", Uri uri = null)
    {
      leaveSiteOpen = true;
      this.CreateInfoBox();

      this.CLI = carrierLoginInfo;

      // For a franchise login outside an enterprise agency the URL is dropped; the same test below
      // returns right after CreateSite, without logging in.
      if (uri != null && CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise) uri = null;

      ClearLogFile();

      this.SetBrowserSettings();
      this.CreateSite();

      // With no logins the user is told and the method waits before returning, skipping login and
      // navigation.
      if (this.LoginsAreEmpty())
      {
        infoBox.Update(this.browser.SafehWnd(), "No logins assigned to " + QRGlobals.User.EmailAddress + " for " + this.CarrierName + " in BelmeRo.", LogFileName, showXClose: true);
        CF.WaitUsingTicks(5);
      }
      else
      {
        if (CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise)
        {
          return;
        }
        this.FillLogin();

        // Open Supplied URL.
        if (uri != null)
        {
          OpenPolicyURL(uri);
        }

        // Open Policy
        else if (!string.IsNullOrWhiteSpace(PolicyID))
        {
          this.OpenPolicy(PolicyID);
        }

        // Runs after login and any navigation; SaveSiteCookies decides for itself whether anything
        // is stored.
        this.SaveSiteCookies();

      }
    }
    /// <summary>
    /// A null URL is only logged; otherwise it waits, lets the current page finish loading (up to
    /// 30), then navigates.
    /// </summary>
    protected virtual void OpenPolicyURL(Uri uri)
    {
      if (uri == null)
      {
        Logging.writeLog("Policy URL submitted was blank. Unable to open Policy URL.", this.LogFileName);
        return;
      }

      CF.WaitUsingTicks(5);
      browser.WaitForComplete(30);
      browser.GoTo(uri);

    }
    #endregion

    #region Site Basics

    /// <summary>
    /// Only the Chrome and Edge wrappers are configured, each with TimeOutLength as page-load
    /// timeout and an implicit wait of 0.1.
    /// </summary>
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
    /// Logs admin status and browser kind, then on the first call only creates a hidden instance
    /// (retrying once), shows and maximizes it and navigates to GetCreateSiteURL. Every path
    /// returns an empty string.
    /// </summary>
    protected virtual string CreateSite()
    {
      if (CF.ProgramRunningAsAdmin())
        Logging.writeLog("Program Running as Admin", this.LogFileName);
      else
        Logging.writeLog("***** Program NOT Running as Admin *****", this.LogFileName);

      if (browser is AutomateChrome)
        Logging.writeLog("BROWSER USED: *** CHROME ***", this.LogFileName);
      else if (browser is AutomateEdge)
        Logging.writeLog("BROWSER USED: *** EDGE ***", this.LogFileName);

      this.infoBox.Update(this.browser.SafehWnd(), "Creating Site", this.LogFileName, showXClose: false);

      if (!this.CreateSiteVisited)
      {
        this.CreateSiteVisited = true;

        // Create New Browser and Hide Browser While we setup.
        bool success = this.browser.CreateNewInstance(NoAddons, true, false, false);

        // if unsuccessful, try one more time
        if (!success) success = this.browser.CreateNewInstance(NoAddons, true, false, false);

        // With a client, a failed start records a zero quote and clears valid and pageFound, which
        // ends StartQuote's loop.
        if (!success && client != null)
        {
          CreateZeroQuote("Error initializing browser, check logfiles for details.");
          this.valid = false;
          this.pageFound = false;
          return "";
        }

        // Navigation is tried up to three times; each failure is logged and the third is
        // swallowed, so no navigation exception leaves this method.
        try
        {
          this.infoBox.Update(this.browser.SafehWnd(), "Maximizing Page", this.LogFileName, showXClose: false);
          this.browser.Maximize();

          this.infoBox.Update(this.browser.SafehWnd(), "Bringing Page To Front", this.LogFileName, showXClose: false);
          this.browser.BringToFront();

          this.browser.Visible = true;

          this.infoBox.Update(this.browser.SafehWnd(), "Creating Login Page", this.LogFileName, showXClose: false);
          this.browser.GoTo(GetCreateSiteURL());
        }
        catch (Exception ex)
        {
          Logging.writeLog("Error Creating Site: " + ex.Message, this.LogFileName);
          try
          {
            Logging.writeLog("Creating Login Page Again", this.LogFileName);
            if (this.browser != null)
              this.browser.GoTo(GetCreateSiteURL());
          }
          catch (Exception ex2)
          {
            Logging.writeLog("Second Attempt: Error Creating Site: " + ex2.Message, this.LogFileName);

            try
            {
              Logging.writeLog("Creating Login Page Again", this.LogFileName);
              if (this.browser != null)
                this.browser.GoTo(GetCreateSiteURL());
            }
            catch (Exception ex3)
            {
              Logging.writeLog("Third Attempt: Error Creating Site: " + ex3.Message, this.LogFileName);
            }
          }
        }

        this.infoBox.Update(this.browser.SafehWnd(), "Waiting for Page...", this.LogFileName, showXClose: false);
        CF.WaitUsingTicks(1);
      }
      return "";
    }

    /// <summary>
    /// Works like CreateSite but navigates to uri and has no separate bring-to-front status. It
    /// shares CreateSiteVisited, so whichever of the two runs first creates the browser.
    /// </summary>
    protected virtual string CreateSiteWithURL(Uri uri = null)
    {
      if (CF.ProgramRunningAsAdmin())
        Logging.writeLog("Program Running as Admin", this.LogFileName);
      else
        Logging.writeLog("***** Program NOT Running as Admin *****", this.LogFileName);

      if (browser is AutomateChrome)
        Logging.writeLog("BROWSER USED: *** CHROME ***", this.LogFileName);
      else if (browser is AutomateEdge)
        Logging.writeLog("BROWSER USED: *** EDGE ***", this.LogFileName);

      this.infoBox.Update(this.browser.SafehWnd(), "Creating Site", this.LogFileName, showXClose: false);

      if (!this.CreateSiteVisited)
      {
        this.CreateSiteVisited = true;

        // Create New Browser and Hide Browser While we setup.
        bool success = this.browser.CreateNewInstance(NoAddons, true, false, false);

        // if unsuccessful, try one more time
        if (!success) success = this.browser.CreateNewInstance(NoAddons, true, false, false);

        if (!success && client != null)
        {
          CreateZeroQuote("Error initializing browser, check logfiles for details.");
          this.valid = false;
          this.pageFound = false;
          return "";
        }

        try
        {
          this.infoBox.Update(this.browser.SafehWnd(), "Maximizing Page", this.LogFileName, showXClose: false);
          this.browser.Maximize();
          this.browser.BringToFront();

          this.browser.Visible = true;

          this.infoBox.Update(this.browser.SafehWnd(), "Creating Login Page", this.LogFileName, showXClose: false);
          this.browser.GoTo(uri);
        }
        catch (Exception ex)
        {
          Logging.writeLog("Error Creating Site: " + ex.Message, this.LogFileName);
          try
          {
            Logging.writeLog("Creating Login Page Again", this.LogFileName);
            if (this.browser != null)
              this.browser.GoTo(uri);
          }
          catch (Exception ex2)
          {
            Logging.writeLog("Second Attempt: Error Creating Site: " + ex2.Message, this.LogFileName);

            try
            {
              Logging.writeLog("Creating Login Page Again", this.LogFileName);
              if (this.browser != null)
                this.browser.GoTo(uri);
            }
            catch (Exception ex3)
            {
              Logging.writeLog("Third Attempt: Error Creating Site: " + ex3.Message, this.LogFileName);
            }
          }
        }

        this.infoBox.Update(this.browser.SafehWnd(), "Waiting for Page...", this.LogFileName, showXClose: false);
        CF.WaitUsingTicks(1);
      }
      return "";
    }

    #endregion

    #region Start And End Main Quote Process

    /// <summary>
    /// Runs one automated quote and returns result, which holds the last non-blank handler return
    /// or whatever subclasses set.
    /// </summary>
    public string StartQuote()
    {
      CreateInfoBox();

      // Reset first so a cancel or skip left from an earlier quote does not end this loop at once.
      QRGlobals.CancelQuoting = false;
      QRGlobals.NextSite = false;
      
      ClearLogFile();
      SetBrowserSettings();

      CF.LogAgencyAndPCDetails(LogFileName);
      LogClientInfo();

      valid = Translator(); // does pre-processing of observed data

      // Franchise logins outside an enterprise agency can only be quoted on a virtual bot;
      // elsewhere a zero quote is recorded and the loop is skipped.
      if (CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise && !QRGlobals.IsVirtualBot)
      {
        CreateZeroQuote("Franchise site quoting requires VirtualBOTS. Enable VIP quoting, if available, or submit to VirtualBOTS");
        valid = false;
      }

      // Each pass handles one page. There is no pass limit; only these flags end the loop.
      while (valid && pageFound && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
      {
        FindAndFillPage();
      }

      if (QRGlobals.TimedOut)
      {
        Logging.writeLog(string.Format("{0} timed out for {1} - {2} {3}", CarrierName, client.Id, client.NameFirst, client.NameLast), LogFileName);
        CreateZeroQuote("Quote timed out.", "", "Timeout occurred on PC - " + QRGlobals.PCName);
      }

      // A cancelled or skipped quote leaves the browser window open at disposal.
      if (QRGlobals.CancelQuoting || QRGlobals.NextSite)
        leaveSiteOpen = true;

      // Kills every process named chromedriver on the machine, not just this instance's driver.
      if (this.browser is AutomateChrome)
      {
        foreach (Process process in Process.GetProcessesByName("chromedriver"))
        {
          process.Kill();
        }
      }
      
      return result;
    }

    /// <summary>
    /// Waits up to 10 for the page, then runs the handler from ScanForPage. For example, after 21
    /// misses in a row the count is 21; the 22nd miss calls PageUnknown, and so does every later
    /// miss until a page is recognized.
    /// </summary>
    protected void FindAndFillPage()
    {
      browser.WaitForComplete(10);

      PageCallback callback = ScanForPage();

      if (callback != null)
      {
        String r =  callback.Invoke();
        // A blank return keeps the earlier result.
        if (!string.IsNullOrWhiteSpace(r)) result = r;
        this.pageUnknownCount = 0;
      }
      else
      {
        if (this.pageUnknownCount > 20)
          PageUnknown();
        else
          this.pageUnknownCount++;
      }

      CF.WaitUsingTicks(1);
    }

    /// <summary>
    /// By default it only asks the user to go on by hand; the quote loop keeps running and calls
    /// this again on each miss.
    /// </summary>
    protected virtual void PageUnknown()
    {
      this.infoBox.Update(this.browser.SafehWnd(), "Page not recognized, continue quote by hand until correct page is found, or close site to continue with next quote.", LogFileName, showXClose: true);
    }

    #endregion

    #region Cookie Garbage

    /// <summary>
    /// Stores cookies only on master or virtual-bot runs, when cookiesValid is false, the login has
    /// an id and the browser returns at least one cookie. Expires is the latest set expiry in UTC,
    /// or the default DateTime when no cookie has one.
    /// </summary>
    internal void SaveSiteCookies()
    {
      if (!QRGlobals.IsQRMaster && !QRGlobals.IsVirtualBot)
        return;

      if (cookiesValid)
        return;
      
      if (CLI.SiteLogin_Id == Guid.Empty)
        return;

      List<BrowserCookie> cookies = browser.GetBrowserCookies();

      if (cookies.Count == 0) return;

      QRFrontDoorClient.SaveSiteCookies(new SiteCookie
      {
        Cookies_json = JsonConvert.SerializeObject(cookies, Formatting.Indented),
        Expires = cookies.Where(x => x.Expiry != null && x.Expiry != DateTime.MinValue).Select(x => x.Expiry.Value.ToUniversalTime()).OrderByDescending(x => x).FirstOrDefault(),
        SiteLogin_Id = CLI.SiteLogin_Id,
      });
    }


    /// <summary>
    /// Returns true only when stored cookies are found, are non-blank and are accepted by the
    /// browser. After one success, cookiesLoaded makes every later call return false.
    /// </summary>
    internal bool TryLoadSiteCookies()
    {
      if (!QRGlobals.IsQRMaster && !QRGlobals.IsVirtualBot) return false;

      if (cookiesLoaded) return false;

      if (CLI?.SiteLogin_Id == Guid.Empty) return false;

      var siteCookie = QRFrontDoorClient.GetSiteCookies(CLI.SiteLogin_Id.ToString());

      if (string.IsNullOrWhiteSpace(siteCookie.Cookies_json)) return false;

      if (!browser.LoadBrowserCookies(JsonConvert.DeserializeObject<List<BrowserCookie>>(siteCookie.Cookies_json))) return false;

      cookiesLoaded = true;
      return true;
    }

    #endregion

    #region coordinates
    /// <summary>
    /// Puts the browser window's center in xCoordinate and yCoordinate. The temporary
    /// FormFixComboBox lives only for the call.
    /// </summary>
    protected void SetCoordinates()
    {
      using (new FormFixComboBox(0, 0, false)) // workaround for a bug in FormFixComboBox.cs in GetCenterCoordinates() caused by removal of the ImageList from constructor on 8/24/20
      {
        CF.GetCenterCoordinates(browser.SafehWnd(), out xCoordinate, out yCoordinate);
      }
    }
    #endregion

    #region Dispose
    /// <summary>
    /// Private to this level; the subclass keeps its own flag, so each level's cleanup runs once.
    /// </summary>
    private bool _dispoed = false;
    /// <summary>
    /// Managed cleanup runs only when disposing; a finalizer call just marks the object disposed.
    /// With leaveSiteOpen only the driver is terminated and browser is cleared. Otherwise the
    /// driver is quit, or Close is called for other wrappers.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (!_dispoed)
      {
        if (disposing)
        {
          this.infoBox?.Dispose();

          if (leaveSiteOpen)
          {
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
        this._dispoed = true;
      }
    }

    ~WebSiteCarrier()
    {
      Dispose(false);
    }

    /// <summary>
    /// Finalization is suppressed because cleanup has already run.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion

    /// <summary>
    /// Handler for one recognized page; a non-blank return becomes the quote result.
    /// </summary>
    protected delegate string PageCallback();
    protected abstract void FillLogin();
    protected abstract void OpenPolicy(string PolicyID);
    protected abstract void CreateInfoBox();
    /// <summary>
    /// Returns the handler for the current page, or null when the page is not recognized, which
    /// counts toward PageUnknown.
    /// </summary>
    protected abstract PageCallback ScanForPage();
    protected abstract string LoginPage();
    /// <summary>
    /// Start URL that CreateSite navigates to.
    /// </summary>
    protected abstract string GetCreateSiteURL();
  }

}
