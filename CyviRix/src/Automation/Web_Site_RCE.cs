/*
 * Two parts of the browser-driven RCE work. BrowserKiller force-ends driver processes, and browser
 * processes as well during bot runs, either on demand or from a one-shot timer that also raises
 * the global timeout and next-site flags. WebSiteRCE is the base for carrier RCE pages: StartRCE
 * runs Translator, then keeps asking the subclass's ScanForPage for a handler and invokes it until
 * the RCE is complete or quoting is cancelled or skipped. AddRCE stores the resulting value for
 * the property, and can also store it as Coverage A.
 */
using System;
using System.Windows.Forms;
using CyviRix.EllaNia;
using System.Collections.Generic;
using static CyviRix.Automation.RCE;
using System.Diagnostics;
using System.Timers;

namespace CyviRix.Automation
{
    public static class BrowserKiller
    {
        public static void TerminateDriverAndBrowser(BrowserType browserType) => Terminate(browserType, false);
        public static void TerminateDriverOnly(BrowserType browserType) => Terminate(browserType, true);

        /// <summary>
        /// Browser processes are killed only during virtual-bot or quote-bot runs, and only when
        /// leaveBrowserOpen is false; driver processes are killed on every call. Kill failures,
        /// such as a process that has already exited, are swallowed so one failure does not stop
        /// the rest.
        /// </summary>
        private static void Terminate(BrowserType browserType, bool leaveBrowserOpen)
        {
            List<string> zProcesses = new List<string>();
            if ((QRGlobals.IsVirtualBot || QRGlobals.QuoteBotRunning) && !leaveBrowserOpen)
            {
                if (browserType == BrowserType.Edge)
                    zProcesses = new List<string> { "msedge", "MicrosoftEdge" };
                else
                    zProcesses = new List<string> { "chrome" };
                foreach (var zProcessToKill in zProcesses)
                {
                    foreach (var process in Process.GetProcessesByName(zProcessToKill))
                    {
                        // using disposes each Process handle from GetProcessesByName, whether or
                        // not Kill succeeds.
                        using (process)
                        {
                            try
                            {
                                process.Kill();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }

            if (browserType == BrowserType.Edge)
                zProcesses = new List<string> { "msedgedriver", "msedgedriver" };
            else
                zProcesses = new List<string> { "chromedriver" };
            foreach (var zProcessToKill in zProcesses)
            {
                foreach (var process in Process.GetProcessesByName(zProcessToKill))
                {
                    using (process)
                    {
                        try
                        {
                            process.Kill();
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a started one-shot timer (AutoReset false), and the caller must stop or dispose
        /// it before the timeout to prevent the kill. TimedOut is cleared here so a flag left by an
        /// earlier timeout does not carry into this run.
        /// </summary>
        public static System.Timers.Timer CreateBrowserKillTimer(TimeSpan timeout, BrowserType browserToKill)
        {
            QRGlobals.TimedOut = false;
            var zTimer = new System.Timers.Timer(timeout.TotalMilliseconds) { AutoReset = false };
            zTimer.Elapsed += GetElapsedEventHandler(browserToKill);
            zTimer.Start();
            return zTimer;
        }

        /// <summary>
        /// No SynchronizingObject is set, so the handlers run on a thread-pool thread.
        /// </summary>
        private static ElapsedEventHandler GetElapsedEventHandler(BrowserType browserType)
        {
            if (browserType == BrowserType.Edge)
                return new ElapsedEventHandler(KillEdgeElapsedHandler);
            else
                return new ElapsedEventHandler(KillChromeElapsedHandler);
        }

        /// <summary>
        /// Setting NextSite after the kill makes loops that check QRGlobals.NextSite, such as the
        /// one in StartRCE, abandon the current site.
        /// </summary>
        private static void KillChromeElapsedHandler(Object sender, ElapsedEventArgs e)
        {
            TerminateDriverAndBrowser(BrowserType.Chrome);
            QRGlobals.TimedOut = true;
            QRGlobals.NextSite = true;
        }
        private static void KillEdgeElapsedHandler(Object sender, ElapsedEventArgs e)
        {
            TerminateDriverAndBrowser(BrowserType.Edge);
            QRGlobals.TimedOut = true;
            QRGlobals.NextSite = true;
        }
    }

    public abstract class WebSiteRCE : RCE, IDisposable
    {
        /// <summary>
        /// Signature of the per-page handlers that ScanForPage returns.
        /// </summary>
        protected delegate string PageCallback();

        #region Properties and Varibles
        protected bool handsFree;

        protected IAutomateBrowser browser;
        protected FormQuoteRush quoteRush;
        public BrowserType browserType { get; set; }
        protected FormSiteInfo infoBox;
        protected FormFixComboBox CB;
        protected FormTextBox TB;
        protected FormFixDate DB;

        protected int xCoordinate;
        protected int yCoordinate;

        /// <summary>
        /// Virtual bots get the longer value, 60 instead of 10.
        /// </summary>
        protected int TimeOutLength
        {
            get
            {
                if (QRGlobals.IsVirtualBot)
                    return 60;
                else
                    return 10;
            }
        }
        protected int AttachToPageTimeoutLength
        {
            get
            {
                return 1;
            }
        }

        protected List<string> yesNoList = new List<string>() { "Yes", "No" };
        protected bool UseRCEForAll;
        /// <summary>
        /// Stays true unless a subclass clears it; false ends the StartRCE loop.
        /// </summary>
        protected bool wq = true;
        protected bool rceSaved = false;

        /// <summary>
        /// Counts ScanForPage misses over the whole run; it is not reset when a page is found.
        /// </summary>
        private int pageUnknownCount = 0;
        protected bool leaveSiteOpen = false;

        private bool _dispoed = false;
        protected bool rceInFrame = false;
        protected string frameName = "";
        protected string frameId = "";
        protected string frameURL = "";
        protected bool hasLoginPage = false;
        #endregion

        protected string carrierURL;
        /// <summary>
        /// UseRCEForAll is read from the form's checkbox once, at construction, so later changes to
        /// the checkbox do not affect this run.
        /// </summary>
        public WebSiteRCE(FormQuoteRush quoteRush, IAutomateBrowser Browser, string carrierName, string LogFileName, Client C, HO H,
                            bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome, bool RceInFrame = false, bool HasLoginPage = false,
                            string FrameName = "", string FrameId = "", string FrameURL = "")
        {
            this.quoteRush = quoteRush;
            this.browser = Browser;
            this.client = C;
            this.ho = H;
            this.handsFree = HandsFree;
            this.LogFileName = LogFileName;
            this.browserType = BrowserType;
            this.CarrierName = carrierName;
            this.UseRCEForAll = quoteRush.chkUseRCEforAll.Checked;
            this.rceInFrame = RceInFrame;
            this.frameName = FrameName;
            this.frameId = FrameId;
            this.frameURL = FrameURL;
            this.hasLoginPage = HasLoginPage;
        }

        protected abstract string GetTrustedSitesURL();

        protected virtual void CreateInfoBox()
        {
            if (handsFree || leaveSiteOpen)
                infoBox = new FormSiteInfo(quoteRush, null);
            else
                infoBox = new FormSiteInfoHome(quoteRush, CarrierName);
        }

        protected abstract PageCallback ScanForPage();

        /// <summary>
        /// carrierURL is captured before any RCE navigation so the browser can reattach to that
        /// page afterwards, with a timeout of 10. A cancel or next-site request sets leaveSiteOpen.
        /// </summary>
        public virtual void StartRCE()
        {
            carrierURL = browser.GETURL();
            CreateInfoBox();
            Translator();

            while (!rceCompleted && wq && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                FindAndFillPage();
            }

            if (QRGlobals.CancelQuoting || QRGlobals.NextSite)
                leaveSiteOpen = true;

            browser.AttachToPageByURL(carrierURL, 10, false);
        }

        protected virtual void FindAndFillPage()
        {
            var zPageCallback = ScanForPage();
            if (zPageCallback != null)
            {
                // The handler's string result is ignored; the loop ends only through fields such
                // as rceCompleted and wq, or the global flags.
                zPageCallback.Invoke();
            }
            else
            {
                //Only give-up after trying for 10 seconds and not finding a page.
                if (pageUnknownCount > 10)
                    rceCompleted = true;
                else
                    pageUnknownCount++;
            }
            // Waits one tick between scans. With the miss limit, the run ends on the 12th unknown
            // scan: the count climbs from 0 to 11, and the next miss completes the run.
            CF.WaitUsingTicks(1);
        }

        /// <summary>
        /// Stores the center of the browser window in xCoordinate and yCoordinate; the combo box
        /// created here is disposed again at the end of the using block.
        /// </summary>
        protected void SetCoordinates()
        {
            using (FormFixComboBox zComboBox = new FormFixComboBox(0, 0, false))
            {
                CF.GetCenterCoordinates(browser.SafehWnd(), out xCoordinate, out yCoordinate);
            }
        }

        #region IDisposable Support
        /// <summary>
        /// Dialogs and forms are disposed only on an explicit Dispose; the finalizer path only sets
        /// the flag.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_dispoed)
            {
                if (disposing)
                {
                    infoBox?.Dispose();
                    CB?.Dispose();
                    DB?.Dispose();
                    TB?.Dispose();
                }

                _dispoed = true;
            }
        }

        ~WebSiteRCE()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Any error here, such as RCE text that is not a number, is logged and not rethrown, so
        /// quoting continues without a saved RCE.
        /// </summary>
        protected void AddRCE()
        {
            try
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Saving RCE Value - " + rceValue, LogFileName, false);
                    QRGlobals.RCEValue = rceValue;
                    PropertyRCE zRCE = new PropertyRCE();
                    zRCE.Property_Id = ho.Id;
                    zRCE.SiteName = CarrierName;
                    zRCE.RCE = Convert.ToDouble(rceValue);
                    QRFrontDoorClient.SetPropertyRCE(QRGlobals.agency.DatabaseName, zRCE, "");

                    if (UseRCEForAll)
                    {
                        // Convert.ToInt32 throws on text such as "250000.5", which lands in the
                        // catch; zero or negative values skip the Coverage A update.
                        var cov = Convert.ToInt32(rceValue);
                        if (cov > 0)
                        {
                            // Clears the property's RCE option now that Coverage A holds the
                            // value; the second SetPropertyRCE call records it again with the
                            // RCEALL type.
                            QRGlobals.ho.CoverageA = rceValue;
                            QRGlobals.ho.RCE = false;
                            QRFrontDoorClient.SaveCoverageA(ho.Id, cov);
                            QRFrontDoorClient.SetPropertyRCE(QRGlobals.agency.DatabaseName, zRCE, "RCEALL");
                        }
                    }
                }
                else
                {
                    List<string> zPullFromList = new List<string> { CarrierName };
                    PropertyRCE zRCE = new PropertyRCE();
                    zRCE.Property_Id = QRGlobals.ho.Id;

                    // Interactive path: the loop pumps Windows messages until the user hides the
                    // RCE form, then reads its fields.
                    var zForm = new FormRCE2(zPullFromList, quoteRush);
                    zForm.chkRCEType.Text = "Use for All 360Value RCEs";
                    zForm.Show();
                    while (zForm.Visible) Application.DoEvents();

                    zRCE.SiteName = CarrierName;
                    zRCE.RCE = Convert.ToDouble(zForm.txtRCE.Text);
                    var zType = "";
                    if (zForm.chkSetAsCoverageA.Checked)
                        zType = "RCEAll";
                    // This is checked after chkSetAsCoverageA, so when both boxes are ticked the
                    // type saved is "360Value", not "RCEAll".
                    if (zForm.chkRCEType.Checked)
                    {
                        zType = "360Value";
                    };
                    QRFrontDoorClient.SetPropertyRCE(QRGlobals.agency.DatabaseName, zRCE, zType);
                    quoteRush.FillRCEData();

                    // Coverage A is copied to the global property and the form's text box, then
                    // saved with the client.
                    if (zForm.chkSetAsCoverageA.Checked)
                    {
                        QRGlobals.ho.CoverageA = zRCE.RCE.ToString();
                        quoteRush.txtCoverageA.Text = QRGlobals.ho.CoverageA;
                        quoteRush.SaveClient();
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error Saving RCE Value, " + ex.Message, LogFileName);
            }
        }
    }
}
