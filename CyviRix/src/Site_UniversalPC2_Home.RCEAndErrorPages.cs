/*
 * Handles three side paths of a quoting run driven through a browser: loading a 360 Value
 * replacement cost estimate, handling the carrier's validation error page, and handling its
 * general error page. Each path branches on handsFree. Unattended runs record a zero quote, set
 * result and valid, sign out and close the browser. Attended runs show messages and poll the URL
 * until the user leaves the page or QRGlobals.NextSite or QRGlobals.CancelQuoting is set. The
 * methods share instance state such as coverageA, addDesc, pqMessages, RCERun, RCENeeded, runRCE
 * and CoveragePageVisited; ValidationError sets RCENeeded and opens the Coverages Tab, and
 * CalculateRCE2 writes QRGlobals.RCEValue back into coverageA.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;
using System.ServiceModel.Description;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Data.SqlClient;
using System.Web.Script.Serialization;
using System.Linq;
using System.Management;
using System.Web;
using System.IO.Compression;
using Newtonsoft.Json.Linq;
using WinForms = System.Windows.Forms;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;

using CyviRix.Automation;
using QR = CyviRix.EllaNia;
using Newtonsoft.Json;
using Selenium = OpenQA.Selenium;

namespace CyviRix {
    public sealed partial class Site_UniversalPC2_Home : WebSitePropertyCarrier {
		#region Secondary Site Functions
		/// <summary>
		/// In attended mode the run proceeds only if the user clicks OK on the dialog. The site
		/// error check runs before the cancel check, so an error page is still handled after a
		/// cancel.
		/// </summary>
		private void CalculateRCE2() {

            Logging.writeLog("Displaying wait for 360 value to load messagebox", LogFileName);
            
            bool accepted = false;
            if (handsFree) {
                CF.WaitUsingTicks(4);
            } else {
                CF.WaitUsingTicks(2);
                infoBox.Update(browser.SafehWnd(), "Click OK when 360 Value has finished loading", LogFileName, true);
                formDisplayMessage frmMessage = new formDisplayMessage("Click OK when 360 Value has finished loading.  \r\nYou may need to click messages to load 360.", "BelmeRo RCE Filler");
                if (frmMessage.ShowDialog() == WinForms.DialogResult.OK) {
                    accepted = true;
                }
            }

            // With a nonzero Coverage A, the browser goes back and the entered amount stands, with
            // a note added to addDesc. When the digits of coverageA are exactly "0", no usable
            // amount exists, so an unattended run ends the quote as ineligible.
            if (browser.ElementByTextExists("We apologize as an unexpected error has occured.")) {
                if (CF.GetNumbersOnly(coverageA) != "0") {
                    browser.Back();
                    addDesc += "RCE not able to be run on site.";
                }
                else {
                    if (handsFree) {
                        CreateZeroQuote("RCE was not able to be run.");
                        result = "Coverage A ineligible";
                        valid = false;
                        browser.LinkByTextClick("Sign out");
                        browser.Close();
                    } else {
                        infoBox.Update(browser.SafehWnd(), "RCE not able to be retrieved from site.", LogFileName, true);
                    }
                }
                return;
            }

            if (!accepted && !handsFree) {
                WinForms.MessageBox.Show("RCE Cancelled", "BelmeRo RCE Filler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }

            infoBox.Update(browser.SafehWnd(), "Starting 360Value", LogFileName, false);
            // RCERun is reset here and set true once an estimate frame is found. In hands-free
            // mode it also marks that the single retry has been used.
            RCERun = false;
            try
            {
                // An attended run makes at most one pass. A hands-free run makes at most two,
                // because the retry below sets RCERun before continuing.
                while(true)
                {
                    // Browsers other than AutomateChrome skip the frame search entirely and no
                    // estimate is run.
                    if (!(browser is AutomateChrome chrome))
                    {
                        break;
                    }
                    Logging.writeLog("Looking for dialog 360 Value Frame", LogFileName);
                    // This is the first way the estimate is detected: a frame with the fixed id.
                    // The estimate is then started with true as the ninth constructor argument,
                    // while the iframe scan below passes false.
                    bool foundIt = browser.CheckFrameExistsById("ifr360Valuation");
                    if (foundIt)
                    {
                        RCERun = true;
                        // RCENeeded is cleared only when the user or a saved default chose "Yes"
                        // for runRCE.
                        if (RCENeeded)
                        {
                            if (runRCE == "Yes") RCENeeded = false;
                        }

                        using (Site_360Value_RCE rceSite = new Site_360Value_RCE(this.belmeRo, browser, CarrierName, LogFileName, client, ho, handsFree, browserType, true, "", ""))
                        {
                            // An exception from StartRCE is written to the shared "BelmeRo" log
                            // and to the site's own log, then swallowed. The outcome is then
                            // judged only by QRGlobals.RCEValue.
                            try
                            {
                                rceSite.StartRCE();
                            }
                            catch (Exception e)
                            {
                                Logging.writeLog("Error occurred in " + rceSite.CarrierName + " and recorded to the " + rceSite.LogFileName + " Log File", "BelmeRo");
                                Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, rceSite.LogFileName);
                            }
                        }
                        // An empty QRGlobals.RCEValue keeps the current coverageA and explains
                        // this in pqMessages. Otherwise coverageA is replaced by the rounded
                        // estimate.
                        if (string.IsNullOrEmpty(QRGlobals.RCEValue)) {
                            pqMessages += "RCE skipped due to unresolved errors on the site. Coverage A value of: " + coverageA + " was used. " + Environment.NewLine;
                        }
                        else {
                            coverageA = CF.RoundUpToNextWholeNumber(QRGlobals.RCEValue);
                        }
                        break;
                    }

                    try
                    {
                        // This is the fallback detection: each iframe is attached by id, a "Click
                        // here" link is clicked if present, and then the code looks for a
                        // PRIMARY_INFORMATION element, an "Edit" link or an IE7Text element as
                        // signs that 360 Value content is showing.
                        var els = chrome._driver.FindElements(Selenium.By.TagName("iframe"));
                        foreach (var el in els)
                        {
                            browser.FrameAttachById(el.GetAttribute("id"));
                            if(browser.LinkByTextExists("Click here", new string[] { "NoRegEx" })) browser.LinkByTextClick("Click here", new string[] { "NoRegEx" });
                            var added = chrome._driver.FindElements(Selenium.By.Id("PRIMARY_INFORMATION"));
                            var edit = chrome.FindElementsByXPath("//a[text()=\"Edit\"]");
                            var IE7Popup = chrome._driver.FindElements(Selenium.By.Id("IE7Text"));

                            if (added.Count() > 0 || edit.Count() > 0 || IE7Popup.Count() > 0)
                            {
                                RCERun = true;
                                if (RCENeeded)
                                {
                                    if (runRCE == "Yes") RCENeeded = false;
                                }

                                using (Site_360Value_RCE rceSite = new Site_360Value_RCE(this.belmeRo, browser, CarrierName, LogFileName, client, ho, handsFree, browserType, false, "", ""))
                                {
                                    try
                                    {
                                        rceSite.StartRCE();
                                    }
                                    catch (Exception e)
                                    {
                                        Logging.writeLog("Error occurred in " + rceSite.CarrierName + " and recorded to the " + rceSite.LogFileName + " Log File", "BelmeRo");
                                        Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, rceSite.LogFileName);
                                    }
                                }
                                if (string.IsNullOrEmpty(QRGlobals.RCEValue)) {
                                    pqMessages += "RCE skipped due to unresolved errors on the site. Coverage A value of: " + coverageA + " was used. " + Environment.NewLine;
                                }
                                else {
                                    coverageA = CF.RoundUpToNextWholeNumber(QRGlobals.RCEValue);
                                }
                                // This break leaves only the foreach. RCERun is now true, so the
                                // hands-free retry below is skipped and the break after it ends
                                // the while loop.
                                break;
                            }
                            
                        }

                        // If nothing was found, a hands-free run waits 5 ticks and scans again
                        // once. Setting RCERun first means the second miss falls through to the
                        // break.
                        if (handsFree && !RCERun)
                        {
                            RCERun = true;
                            CF.WaitUsingTicks(5);
                            continue;
                        }

                        break;
                    }
                    catch
                    {
                        break;
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                Logging.writeLog("Null Reference Exception in 360 Value Frame", LogFileName);
                Logging.writeLog(ex.Message, LogFileName);
                Logging.writeLog(ex.StackTrace, LogFileName);
                Logging.writeLog("QRGlobal Object Status", LogFileName);
                Logging.writeLog(string.Format("QRGlobal.ho.Address == null is {0}", QRGlobals.ho.Address == null), LogFileName);
                Logging.writeLog(string.Format("QRGlobal.client.NameLast == null is {0}",QRGlobals.client.NameLast == null), LogFileName);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error Finding 360 Value Frames", LogFileName);
                Logging.writeLog(ex.Message, LogFileName);
                Logging.writeLog(ex.StackTrace, LogFileName);
            }
        }

        /// <summary>
        /// Reads the carrier's message from the first cell of the third row of the second table,
        /// falling back to the third table. Every path returns an empty string, and any exception
        /// is swallowed by the outer catch.
        /// </summary>
        private string ValidationError() {
            infoBox.Update(browser.SafehWnd(), "Validation Error Page", LogFileName, false);
            try {
                string errMess = "";
                if (browser is AutomateChrome chrome) {
                    try {
                        errMess = chrome._driver.FindElements(Selenium.By.TagName("table"))[1].FindElements(Selenium.By.TagName("tr"))[2].FindElements(Selenium.By.TagName("td"))[0].Text;
                    } catch (Exception) {
                        errMess = chrome._driver.FindElements(Selenium.By.TagName("table"))[2].FindElements(Selenium.By.TagName("tr"))[2].FindElements(Selenium.By.TagName("td"))[0].Text;
                    }
                    
                }

                if (!string.IsNullOrEmpty(errMess)) {
                    // Carriage returns are dropped and each line feed becomes ": ". For example,
                    // "Error\r\nCoverage A too low" becomes "Error: Coverage A too low".
                    errMess = errMess.Replace("\r","").Replace("\n",": ");
                    infoBox.Update(browser.SafehWnd(), errMess, LogFileName, false);
                    
                    // Matches estimate-related rejections: "Insufficient Information" only while
                    // no estimate has run in this session, or "outside of an acceptable range" at
                    // any time. Messages saying the carrier is closed for new business are
                    // excluded.
                    if (((!RCERun && errMess.Contains("Insufficient Information to create the RCE")) || errMess.Contains("outside of an acceptable range based on the system RCE")) && !errMess.Contains("is closed for new")) {
                        // The estimate is offered only once. If RCENeeded or ho.RCE is already
                        // set, the same rejection goes to the ineligible branch instead of looping
                        // back to the Coverages Tab.
                        if (!RCENeeded && !ho.RCE) {
                            // The question is asked only in attended mode and only while runRCE is
                            // still empty. A hands-free run keeps whatever runRCE already holds.
                            if (!handsFree && string.IsNullOrEmpty(runRCE)) {
                                infoBox.Update(browser.SafehWnd(), "Do you want to run the RCE instead of using the estimate?", LogFileName, true);
                                SetCoordinates();
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                                CB.txtMessage.Text = "Please Select If you want to run the RCE instead of using the estimate?";
                                CB.cboComboBox.DataSource = yesNoList;
                                CB.cboComboBox.SelectedItem = "Yes";
                                CB.lblEntry.Text = "Run RCE";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                runRCE = CB.cboComboBox.Text;

                                if (CB.chkbxAlwaysUse.Checked) {
                                    // This reuses the Id of an existing "UniversalPCRunRCE"
                                    // default, or 0 when none exists, so the saved choice replaces
                                    // rather than duplicates it.
                                    QR.CarrierDefault newSubProd = new QR.CarrierDefault() { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = this.Carrier_Id, DefaultName = "UniversalPCRunRCE", DefaultValue = CB.cboComboBox.Text, Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "UniversalPCRunRCE")?.Id ?? 0 };
                                    QR.CarrierDefault[] defaultList = { newSubProd };
                                    CyviRix.EllaNia.QRFrontDoorClient.SaveCarrierDefaults(defaultList.ToList());
                                }

                                CB = null;
                            }
                            
                            // Any runRCE value other than "Yes", including empty, is described as
                            // using the estimate.
                            if (runRCE == "Yes") addDesc += " RCE run to meet Carrier coverage A requirements for this lead.";
                            else addDesc += " RCE estimate used to meet Carrier Coverage A requirements for this lead.";
                            
                            // Clearing CoveragePageVisited and returning to the Coverages Tab
                            // makes the coverage page be handled again, now with RCENeeded set.
                            RCENeeded = true;
                            CoveragePageVisited = false;

                            infoBox.Update(browser.SafehWnd(), "Clicked Coverage Tab to run RCE", LogFileName, false);
                            browser.LinkByTextClick("Coverages Tab");
                            CF.WaitUsingTicks(1);

                            return "";
                        }
                        else {
                            if (handsFree) {
                                string message = "Coverage A input is outside of an acceptable range.";
                                CreateZeroQuote(message);
                                result = "Coverage A ineligible";
                                valid = false;
                                browser.LinkByTextClick("Sign out");
                                browser.Close();
                                return "";
                            } else {
                                CreateZeroQuote(errMess);
                                infoBox.Update(browser.SafehWnd(), "Fix errors or close site to continue with next quote", LogFileName, true);
                                // The loop polls once per tick until the URL no longer contains
                                // "validationerror" or the user skips the site or cancels quoting.
                                while (browser.GETURL().ToLower().Contains("validationerror") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) {
                                    CF.WaitUsingTicks(1);
                                }
                                return "";
                            }
                        }
                        
                    } else {
                        if (handsFree) {
                            // When IncreaseCoverageA is set, the minimum amount is parsed from the
                            // message. For example, "Coverage A of at least $250,000 is required"
                            // splits on '$' to "250,000 is required", then on ' ' to "250,000".
                            // That value is passed through CF.GetNumbersOnly and
                            // CF.RoundUpToNextWholeNumber.
                            if (errMess.Contains("Coverage A of at least $")) {
                                if (IncreaseCoverageA) {
                                    errMess = errMess.Split('$')[1];
                                    errMess = errMess.Split(' ')[0];
                                    coverageA = CF.RoundUpToNextWholeNumber(CF.GetNumbersOnly(errMess));

                                    SetCoverageBCD();

                                    // If the click reports "NoPage", the method returns before
                                    // CoveragePageVisited and coverageAIncreased are changed.
                                    if (browser.LinkByTextClick("Coverages Tab", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "";

                                    CoveragePageVisited = false;
                                    coverageAIncreased = true;
                                    return "";
                                } 
                            }

                            CreateZeroQuote(errMess);
                            // Only the licensing message gets its own result text; every other
                            // hands-free validation failure is recorded as "Error".
                            if (errMess.Contains("account is not licensed to write business ")) result = "Not Authorized to write business";
                            else result = "Error";
                            valid = false;
                            browser.LinkByTextClick("Sign out");
                            browser.Close();
                            return "";
                        } else {
                            CreateZeroQuote(errMess);
                            // Licensing and closed-for-new-business messages cannot be fixed on
                            // the page, so the user is told only to close the site.
                            if (errMess.Contains("account is not licensed to write business ") || errMess.Contains("is closed for new")) infoBox.Update(browser.SafehWnd(), "Close site to continue with next quote", LogFileName, true);
                            else infoBox.Update(browser.SafehWnd(), "Fix errors or close site to continue with next quote", LogFileName, true);
                            while (browser.GETURL().ToLower().Contains("validationerror") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) {
                                CF.WaitUsingTicks(1);
                            }
                            return "";
                        }
                    }
                    
                }
            } 
            catch {
            }
            return "";
        }

        /// <summary>
        /// Logs the URL and the full page HTML, then records a zero quote in both modes. Like
        /// ValidationError, it always returns an empty string.
        /// </summary>
        private string ErrorPage() {
            infoBox.Update(browser.SafehWnd(), "Error Page", LogFileName, false);
            Logging.writeLog("Error occured on site, url is " + browser.GETURL(), LogFileName);
            Logging.writeLog(browser.Html(), LogFileName);
            string message = "Error occured when running quote. No premium returned.";
            if (handsFree) {
                CreateZeroQuote(message);
                result = "Error";
                valid = false;
                browser.LinkByTextClick("Sign out");
                browser.Close();
                return "";
            }
            else {
                CreateZeroQuote(message);
                // Waits until the browser leaves the error.aspx page or the user skips the site or
                // cancels quoting.
                while (browser.GETURL().ToLower().Contains("error.aspx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) {
                    CF.WaitUsingTicks(1);
                }
                return "";
            }
        }
		#endregion Secondary Functions
	}

}
