/*
 * Drives a Chrome session through a wind pool eligibility check. OpenSite takes a HomeDetails
 * record, opens the eligibility page, fills the zip, city and address fields from it, and submits.
 * Progress is shown in a FormSiteInfo window and logged under the automation code. The outcome is
 * reported only through the Error and Finished flags on the HomeDetails record, because the
 * returned string is always empty.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;

namespace CyviRix
{
    /// <summary>
    /// Holds a site's name, type and notes as plain settable properties.
    /// </summary>
    class Sites
    {
        public string SiteName { get; set; }
        public string SiteType { get; set; }
        public string Notes { get; set; }

        public Sites()
        {

        }
    }

    class T_WindPoolSC
    {
        /// <summary>
        /// Each OpenSite call sets this, and its steps share it; its flags carry the run's outcome.
        /// </summary>
        static HomeDetails hd;
        static CyviRix.Automation.AutomateChrome chrome;

        public static string userName { get; set; }
        public static string password { get; set; }
        public static string county { get; set; }

        internal static string OpenSite(HomeDetails HD)
        {
            hd = HD;
            // Clears both flags so that a reused HomeDetails doesn't keep the previous run's
            // outcome.
            hd.Error = false;
            hd.Finished = false;

            string autoCode = "WindPool";

            var sToReturn = "";

            FormSiteInfo fLog = new FormSiteInfo(null, autoCode);

            // Deletes any earlier log for this automation code from the logging folder before the
            // run starts.
            var path = Path.Combine(QRGlobals.LoggingFolder, autoCode + ".log");
            if (File.Exists(path))
                File.Delete(path);

            try
            {
                chrome = new Automation.AutomateChrome(autoCode);
            }
            catch (Exception ex)
            {
                hd.Error = true;
                Logging.writeLog("Error initializing browser, " + ex.Message, autoCode);
                // The early returns after a browser or navigation failure set Error but leave
                // Finished false.
                return sToReturn;
            }

            try
            {
                chrome.PageLoadTimeout = 30;
                chrome.ImplictWaitTimeout = .1;

                var msg = "";

                var bCreatedNewInstance = chrome.CreateNewInstance(true, true, false, false);

                if (!bCreatedNewInstance)
                {
                    hd.Error = true;
                    Logging.writeLog("Error initializing browser.", autoCode);
                    return sToReturn;
                }

                chrome.Maximize();
                chrome.BringToFront();
                chrome.Visible = true;

                // Go to the site.
                try
                {
                    chrome.GoTo("https://www.scwind.com/EligibilityCheck.asp");
                }
                catch(Exception ex)
                {
                    hd.Error = true;
                    Logging.writeLog("Error Creating Site: " + ex.Message, autoCode);
                    return sToReturn;
                }

                // Re-attaches to the page whose URL contains the site host, then repeats the
                // window setup after navigation.
                chrome.AttachToPageByURL("www.scwind.com", 5, true, new string[] { });
                chrome.Maximize();
                chrome.BringToFront();
                chrome.Visible = true;

                chrome.WaitForComplete(10);

                // wait for the select list to load 
                try
                {
                    // Waits up to 12 seconds for the select named LocZip. A timeout is only
                    // logged, and the existence check below decides what happens next.
                    var xpath = XPathBuilder.Create("LocZip", autoCode, "select", "name");
                    var wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(12));
                    wait.Until(ExpectedConditions.ElementExists(By.XPath(xpath)));
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error while waiting for Zip Select list: " + ex.Message, autoCode);
                }

                fLog.Update(chrome.SafehWnd(), "Entering Address Information", autoCode);

                if (chrome.SelectListByNameExists("LocZip", new string[] { autoCode }))
                {
                    var zips = chrome.SelectListByNameGetAllSelectionsReturnList("LocZip", new string[] { autoCode });

                    // A zip missing from the list's options means the address is outside the
                    // territory. The user is told, and after a pause the run ends with Finished
                    // set and Error still false.
                    if (!zips.Contains(hd.Zip))
                    {
                        fLog.Update(chrome.SafehWnd(), "The Zip is not in the list, it is outside of the windpool territory.", autoCode, true);
                        CF.WaitUsingTicks(7);
                        hd.Finished = true;
                        return sToReturn;
                    }

                    fLog.Update(chrome.SafehWnd(), "Setting Zip Code", autoCode);
                    msg = chrome.SelectListByNameSetBySelection("LocZip", hd.Zip, new string[] { autoCode, "NoRegEx", "Highlight", "DispatchChange" });
                    // A "NoPage" result ends the run at once, and both flags stay false.
                    if (msg == "NoPage") return "";

                    CF.WaitUsingTicks(.5);

                    fLog.Update(chrome.SafehWnd(), "Setting City", autoCode);
                    // The city is matched in upper case by partial match, so "Charleston" is
                    // looked up as "CHARLESTON".
                    msg = chrome.SelectListByNameSetBySelectionPartialMatch("LocCity", hd.City.ToUpper(), new string[] { autoCode, "NoRegEx", "Highlight", "DispatchChange" });
                    if (msg == "NoPage") return "";

                    fLog.Update(chrome.SafehWnd(), "Setting Address", autoCode);
                    msg = chrome.TextBoxByNameSetValue("LocAddr1", hd.Address, new string[] { autoCode, "NoRegEx", "Highlight", "DispatchChange" });
                    if (msg == "NoPage") return "";

                    fLog.Update(chrome.SafehWnd(), "Clicked 'Determine Eligibility'", autoCode);
                    msg = chrome.ButtonByValueClick("Determine Eligibility", new string[] { autoCode, "NoRegEx", "Highlight" });
                    if (msg == "NoPage") return "";

                    CF.WaitUsingTicks(1);

                    // The eligibility result isn't parsed here. The status message asks the user
                    // to check it on screen.
                    fLog.Update(chrome.SafehWnd(), "Verify Information returned and check if address is located in Wind Pool. . .", autoCode, true);

                    CF.WaitUsingTicks(5);
                }
                else
                {
                    // A missing zip list is only logged. Error stays false and Finished is set
                    // below.
                    Logging.writeLog("Zip Code select list not found", autoCode);
                }
            }
            catch (Exception ex)
            {
                // Any step that throws sets Error, and control still falls through to set
                // Finished.
                hd.Error = true;
                Logging.writeLog("Error getting Windpool Data: " + ex.Message, autoCode);
            }
            // This is reached after a submit, a missing zip list, or a caught exception.
            hd.Finished = true;
            return sToReturn;
        }
    }
}
