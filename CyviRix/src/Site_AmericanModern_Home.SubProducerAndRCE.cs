/*
 * Fills the agent number and sub-producer fields of a carrier quoting page by driving the browser,
 * and runs a replacement-cost step. FindAndSetAgencyIdAndSubProducerCode sets the agency id, then
 * calls GetSubProducer. GetSubProducer opens the sub-producer popup, reads the codes from its
 * table, and picks one either automatically or through a combo-box dialog. The chosen code is kept
 * in the shared subProducerCode field and typed into the page. RunRCE clicks "View MSB", hands the
 * session to Site_MSB_RCE, then clicks "Retrieve from MSB".
 */
using OpenQA.Selenium;
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_AmericanModern_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Codes are read only when the browser is an AutomateChrome. With any other browser the
        /// list stays empty and subProducerCode keeps its previous value.
        /// </summary>
        private void GetSubProducer()
        {
            try
            {
                List<string> Codes = new List<string>();
                browser.ImageByAltClick("Select Subproducer");
                CF.WaitUsingTicks();
                AttachToSouthWesternOrAmericanModern();
                if (browser.CheckFrameExistsById("dialogFrame"))
                    browser.FrameAttachById("dialogFrame");
                browser.TableByIdExists("sublist");
                AutomateChrome chr = browser as AutomateChrome;
                if (chr != null)
                {
                    IWebElement table = chr.FindElementById("table", "sublist");
                    foreach (IWebElement row in table.FindElements(By.TagName("tr")))
                    {
                        try
                        {
                            // A row with no td cells, such as a header row, makes index 0 throw.
                            // The empty catch skips that row.
                            Codes.Add(row.FindElements(By.TagName("td"))[0].Text.Trim());
                        }
                        catch (Exception ex)
                        {
                            //Trying to catch headers as well
                        }
                    }
                }

                if (Codes.Count > 0)
                {
                    // In hands-free mode the first code always wins: with ["A1","B2"], A1 is taken
                    // without asking the user.
                    if (handsFree | (Codes.Count == 1))
                    {
                        subProducerCode = Codes[0];
                        // The popup reports an empty list as a single row with this text, so it is
                        // turned back into a blank code.
                        if (subProducerCode.ToUpper() == "NO SUBPRODUCERS FOUND")
                        {
                            Logging.writeLog("Blanking out sub producer code since none were found", LogFileName);
                            subProducerCode = "";
                        }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Select Agency Code", LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "Please Select Agency Code";
                        CB.cboComboBox.DataSource = Codes;
                        CB.lblEntry.Text = "Agency Code";
                        CB.cboComboBox.SelectedItem = "";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        // The combo box text is read after ShowDialog returns, so it holds
                        // whatever the user left selected or typed.
                        subProducerCode = CB.cboComboBox.Text;
                        if (CB.chkbxAlwaysUse.Checked)
                        {
                            List<CarrierDefault> Prefs = new List<CarrierDefault>();
                            // Id reuses the loaded AmericanModernSubproducer default's Id when one
                            // exists, otherwise 0.
                            Prefs.Add(new CarrierDefault
                            {
                                AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                Carrier_Id = Carrier_Id,
                                Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AmericanModernSubproducer")?.Id ?? 0,
                                DefaultName = "AmericanModernSubproducer",
                                DefaultValue = CB.cboComboBox.Text
                            });
                            QRFrontDoorClient.SaveCarrierDefaults(Prefs);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error while trying to get subproducer: " + ex.Message, LogFileName);
            }
            // This runs after both success and failure, so the popup is closed and focus goes back
            // to the main frame either way.
            AttachToSouthWesternOrAmericanModern();
            browser.SpanByTextClick("Close", "LogFileName");
            AttachToOtherMainFrame();
        }

        /// <summary>
        /// With clearFields, both boxes are blanked first. A "NoPage" result while setting the
        /// agent number ends the method before the sub-producer step.
        /// </summary>
        private void FindAndSetAgencyIdAndSubProducerCode(bool clearFields = false)
        {
            if (clearFields)
            {
                browser.TextBoxByIdSetValue("basicInfoAgentNumber", "", "NoRegEx", "DispatchChange");
                browser.TextBoxByIdSetValue("basicInfoSubProducer", "", "NoRegEx", "DispatchChange");
            }
            GetAgencyId();
            if (!string.IsNullOrWhiteSpace(agencyId))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Agent #", LogFileName);
                var setresult = browser.TextBoxByIdSetValue("basicInfoAgentNumber", agencyId, "NoRegEx", "Highlight", "DispatchChange");
                if (setresult == "NoPage")
                    return;
            }
            // Closes any dialog still open before the sub-producer popup is opened.
            if (browser.SpanByTextExists("Close"))
                browser.SpanByTextClick("Close");
            GetSubProducer();
            if (!string.IsNullOrWhiteSpace(subProducerCode))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Subproducer #", LogFileName);
                var setresult = browser.TextBoxByIdSetValue("basicInfoSubProducer", subProducerCode, "NoRegEx", "Highlight", "DispatchChange");
                if (setresult == "NoPage")
                    return;
            }
        }

        private void AttachToSouthWesternOrAmericanModern()
        {
            // The first site gets the full timeout. The second is tried with a timeout of 1 only
            // if the URL is empty, does not match, or the browser no longer exists.
            browser.AttachToPageByURL(@"www.southandwestern.com/", AttachToPageTimeoutLength);
            if (String.IsNullOrEmpty(browser.GETURL()) || !browser.GETURL().Contains("www.southandwestern.com/") || !browser.Exists)
                browser.AttachToPageByURL(@"amsuite.amig.com", 1);
        }

        private void RunRCE()
        {
            // Cleared first so a value left from an earlier run is not read as this run's result.
            QRGlobals.RCEValue = "";
            infoBox.Update(browser.SafehWnd(), "Clicked View MSB", LogFileName);
            if (browser.SpanByTextClick("View MSB", "Highlight", "RealClick") == "NoPage")
                return;
            CF.WaitUsingTicks();
            // The using block disposes the helper even when StartRCE throws. The error is logged
            // to both the QuoteRush log and the carrier log, and the flow still goes on to the
            // retrieve click.
            using (Site_MSB_RCE _MSBRCE = new Site_MSB_RCE(quoteRush, browser, CarrierName, LogFileName, client, ho, handsFree, browserType))
            {
                try
                {
                    _MSBRCE.StartRCE();
                }
                catch (Exception _Ex)
                {
                    Logging.writeLog("Error occurred in " + _MSBRCE.CarrierName + " and recorded to the " + _MSBRCE.LogFileName + " Log File", "QuoteRush");
                    Logging.writeLog("ERROR - " + _Ex.Message + Environment.NewLine + _Ex.StackTrace, _MSBRCE.LogFileName);
                }
            }
            infoBox.Update(browser.SafehWnd(), "Clicked Retrieve from MSB", LogFileName);
            if (browser.SpanByTextClick("Retrieve from MSB", "Highlight", "RealClick") == "NoPage")
                return;
        }
    }
}
