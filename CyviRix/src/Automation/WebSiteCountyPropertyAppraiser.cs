/*
 * Opens a county property appraiser website in a browser so a subclass can read the property and
 * fill hdCounty, then turns that data into the finished home details. The constructor resets
 * hdCounty and picks the browser. OpenCounty then runs in a fixed order: settings, logging, info
 * box, site start, subclass navigation, and finally translation, defaults and the closing message.
 * Dispose uploads the run's log file and ends only the driver, so the appraiser page stays open
 * for the user to check.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using CyviRix.EllaNia;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;


namespace CyviRix.Automation
{
  /// <summary>
  /// Base for county property appraiser sites: opens the site, collects home details into hdCounty
  /// and uploads the run log on dispose.
  /// </summary>
  public abstract class WebSiteCountyPropertyAppraiser : CountyPropertyAppraiser, IDisposable
  {
    protected IAutomateBrowser browser;
    protected FormBelmeRo belmeRo;
    protected FormSiteInfo infoBox;
    public BrowserType browserType { get; set; }

    /// <summary>
    /// Always true, so Dispose only ever ends the driver and the browser window stays open.
    /// </summary>
    protected bool leaveSiteOpen { get => true; }
    /// <summary>
    /// Fixed 30-second page load timeout, which SetBrowserSettings hands to the driver.
    /// </summary>
    protected int TimeOutLength { get => 30; }
    protected int AttachToPageTimeoutLength { get => 10; }
    protected List<string> yesNoList = new List<string> { "Yes", "No" };
    protected bool NoAddons = false;
    /// <summary>
    /// OpenCounty resets this to false at the start of each lookup.
    /// </summary>
    protected bool wp;
    public WebSiteCountyPropertyAppraiser(Client C, HomeDetails HDCounty, BrowserType BrowserType = BrowserType.Chrome)
    {
      client = C;
      hdCounty = HDCounty;
      // Fresh lists and a cleared Error flag so each run starts without data from an earlier
      // lookup.
      hdCounty.Error = false;
      hdCounty.PorchDeckPatio = new List<string>();
      hdCounty.GarageList = new List<Garages>();
      this.browserType = BrowserType;

      // The browser is chosen once per instance; any type other than Edge gets Chrome.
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

    /// <summary>
    /// OpenCounty calls this before CreateSite, so the timeouts are set before the browser instance
    /// is created.
    /// </summary>
    protected virtual void SetBrowserSettings()
    {
      if (browser is AutomateChrome chrome)
      {
        // A 0.1 second implicit wait makes lookups of absent elements return almost at once.
        chrome.ImplictWaitTimeout = 0.1;
        chrome.PageLoadTimeout = TimeOutLength;
      }
      else if (browser is AutomateEdge edge)
      {
        edge.ImplictWaitTimeout = 0.1;
        edge.PageLoadTimeout = TimeOutLength;
      }
    }

    /// <summary>
    /// CreateSite has no visited flag, so each call starts a new browser instance. It needs infoBox
    /// to be set already, because its first status update goes through it.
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

      infoBox.Update(browser.SafehWnd(), "Creating Site", LogFileName, showXClose: false);

      // Create New Browser and Hide Browser While we setup.
      bool success = browser.CreateNewInstance(NoAddons, true, false, false);

      // if unsuccessful, try one more time
      if (!success) browser.CreateNewInstance(NoAddons, true, false, false);

      // Navigation follows whether or not an instance was created. It is tried up to three times,
      // and a third failure is only logged.
      try
      {
        infoBox.Update(browser.SafehWnd(), "Maximizing Page", LogFileName, showXClose: false);
        browser.Maximize();

        infoBox.Update(browser.SafehWnd(), "Bringing Page To Front", LogFileName, showXClose: false);
        browser.BringToFront();

        browser.Visible = true;

        infoBox.Update(browser.SafehWnd(), "Creating Property Appraiser Page", LogFileName, showXClose: false);
        browser.GoTo(GetCreateSiteURL());
      }
      catch (Exception ex)
      {
        Logging.writeLog("Error Creating Site: " + ex.Message, LogFileName);
        try
        {
          Logging.writeLog("Creating Login Page Again", LogFileName);
          browser?.GoTo(GetCreateSiteURL());
        }
        catch (Exception ex2)
        {
          Logging.writeLog("Second Attempt: Error Creating Site: " + ex2.Message, LogFileName);

          try
          {
            Logging.writeLog("Creating Login Page Again", LogFileName);
            browser?.GoTo(GetCreateSiteURL());
          }
          catch (Exception ex3)
          {
            Logging.writeLog("Third Attempt: Error Creating Site: " + ex3.Message, LogFileName);
          }
        }
      }

      infoBox.Update(browser.SafehWnd(), "Waiting for Page...", LogFileName, showXClose: false);
      CF.WaitUsingTicks(1);
      return "";
    }

    /// <summary>
    /// No main form is passed, so the info box stands alone. Each OpenCounty call replaces it with
    /// a new one.
    /// </summary>
    protected void CreateInfoBox()
    {
      infoBox = new FormSiteInfo(null as FormBelmeRo, LogFileName);
    }

    protected abstract string GetCreateSiteURL();
    public abstract void NavigatePropertyAppraiser();
    public abstract void DisplayInformationalMessage();

    /// <summary>
    /// Runs a lookup; the finally block always translates, fills defaults, shows the message and
    /// marks hdCounty finished, even when navigation throws.
    /// </summary>
    public void OpenCounty()
    {
      wp = false;

      ClearLogFile();

      SetBrowserSettings();

      CF.LogAgencyAndPCDetails(LogFileName);
      LogClientInfo();

      // Must come before CreateSite, which updates infoBox on its first step.
      CreateInfoBox();

      CreateSite();

      try
      {
        NavigatePropertyAppraiser();
      }
      catch (Exception ex)
      {
        Logging.writeLog(ex.Message, LogFileName);
        // The error is recorded on hdCounty instead of being thrown, so the caller still gets the
        // finished flag.
        hdCounty.Error = true;
      }
      finally
      {
        // These run whether navigation finished or threw, so partly gathered data is still
        // translated and given defaults.
        Translator();
        SetItemsNotMentioned();
        DisplayInformationalMessage();

        infoBox.Update(browser.SafehWnd(), "Finished... Verify Information and Click Import", LogFileName, showXClose: true);
        // Keeps the finished message up for 5 tick waits before the box closes.
        CF.WaitUsingTicks(5);

        // Set only after translation and defaults, so a caller watching Finished reads completed
        // home details.
        this.hdCounty.Finished = true;
        // Closed here; Dispose later calls Dispose on the same box.
        this.infoBox.Close();
      }
      // Kills every chromedriver process on the machine, not only the one this lookup started.
      if (browser is AutomateChrome)
      {
        foreach (Process process in Process.GetProcessesByName("chromedriver"))
        {
          process.Kill();
        }
      }
    }

    #region Dispose
    private bool _dispoed = false;
    protected virtual void Dispose(bool disposing)
    {
      if (!_dispoed)
      {
        if (disposing)
        {
          // The log upload is best effort: any failure, including a missing log file, is swallowed
          // so dispose goes on.
          try
          {
            CountyAppraiserLog countyAppraiserLog = new CountyAppraiserLog
            {
              Agency_Id = QRGlobals.agency.Agency_Id,
              AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
              State = hdCounty.State,
              County = hdCounty.County,
              MachineName = QRGlobals.PCName
            };

            // A null client gives Lead_Id 0.
            countyAppraiserLog.Lead_Id = QRGlobals.client?.Id ?? 0;

            // Reads LogFileName plus ".log" from the logging folder, so the upload holds the whole
            // run's log.
            countyAppraiserLog.EntryText = File.ReadAllText(Path.Combine(QRGlobals.LoggingFolder, LogFileName + ".log"));

            QRFrontDoorClient.UploadCountyAppraiserLog(countyAppraiserLog);
          }
          catch { }

          infoBox?.Dispose();

          // leaveSiteOpen always returns true, so this branch is the one taken and the browser
          // window is left open.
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
        }
        _dispoed = true;
      }
    }

    /// <summary>
    /// Passes false, so only the disposed flag is set: no upload and no browser handling.
    /// </summary>
    ~WebSiteCountyPropertyAppraiser()
    {
      this.Dispose(false);
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion
  }
}
