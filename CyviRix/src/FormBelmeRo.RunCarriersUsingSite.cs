/*
 * Fills the flood section of the quoting form from a Flood record, runs the loop that quotes each
 * selected property carrier site, and decides per carrier whether quoting should go through the
 * carrier's website instead of its API. runSites2 resets the shared QRGlobals flags and builds the
 * site list, which AddAmwins may extend at the front. It then quotes each site in turn and
 * unchecks it once done. Most RunXUsingSite predicates follow one pattern: true (use the website)
 * when the carrier is missing from the API site list for the form type and state, or when a case
 * the API path does not take applies. Otherwise the carrier's stored UseSite or UseWebSite default
 * decides, parsed as a bool.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Edge;
using OpenQA.Selenium.Firefox;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Remote;
using OpenQA.Selenium.Support.UI;
using CyviRix.Properties;
using CyviRix.EllaNia;
using SeleniumExtras.WaitHelpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Net.Http;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.ServiceModel.Dispatcher;
using System.Web;
using System.Web.Services;
using System.Windows.Forms;
using WebDriverManager;
using WebDriverManager.DriverConfigs;
using WebDriverManager.DriverConfigs.Impl;
using WebDriverManager.Helpers;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        #region StateAutoEextensions

        /// <summary>
        /// Copies every flood field onto its control with no validation, so null or empty values
        /// simply clear the matching text boxes and combo boxes.
        /// </summary>
        private void PopulateFormWithFloodInfo(Flood flood)
        {
            cboFloodPolicyType.Text = flood.PolicyType;
            cboWaitingPeriod.Text = flood.WaitingPeriod;
            txtFloodBuildingCoverage.Text = flood.BuildingCoverage;
            txtFloodContentsCoverage.Text = flood.ContentsCoverage;
            cboPriorFloodLoss.Text = flood.PriorFloodLoss;
            // Only a non-empty deductible without a dollar sign goes through
            // CF.GetFormattedDollarAmount. A value like "1000" is formatted, while "$1,000", an
            // empty string or null is assigned unchanged.
            if (!string.IsNullOrEmpty(flood.FloodDeductible) && !flood.FloodDeductible.Contains("$"))
                cboFloodDeductible.Text = CF.GetFormattedDollarAmount(flood.FloodDeductible);
            else
                cboFloodDeductible.Text = flood.FloodDeductible;
            cboFloodCarrier.Text = flood.FloodCarrier;
            cboFloodCarrierType.Text = flood.CarrierType;
            txtFloodPriorPolicyId.Text = flood.FloodPriorPolicyId;
            txtFloodExpirationDate.Text = flood.FloodExpirationDate;
            chkHaveFloodElevationCert.Checked = flood.HaveFloodElevationCert;
            cboFloodZoneFlood.Text = flood.FloodZone;
            txtMapPanel.Text = flood.MapPanel;
            cboMapPanelSuffix.Text = flood.MapPanelSuffix;
            txtCommunityNumber.Text = flood.CommunityNumber;
            txtCommunityDesc.Text = flood.CommunityDescription;
            txtElevationCertDate.Text = flood.ElevationCertDate;
            txtPhotographDate.Text = flood.PhotographDate;
            cboDiagram.Text = flood.Diagram;
            cboFloodElevationDifference.Text = flood.ElevationDifference;
            chkFloodGrandfathering.Checked = flood.Grandfathering;
            chkFloodCBRAZone.Checked = flood.CBRAZone;
            // The single CBRAZone value drives both the flood and the home CBRA checkboxes, so the
            // two always show the same state after this method runs.
            chkHomeCBRAZone.Checked = flood.CBRAZone;
            chkFloodNonParticipatingCommunity.Checked = flood.NonParticipatingFloodCommunity;
        }

        /// <summary>
        /// Quotes each site listed in lstSelectedSites in order, optionally pausing between them,
        /// and stops early if QRGlobals.CancelQuoting is set. Property quotes are refreshed after
        /// the loop, whether it finished or was cancelled.
        /// </summary>
        private void runSites2()
        {
            Logging.writeLog("Entering runSites", "BelmeRo");
            bool firstSite = true;
            // Both shared flags are cleared before the list is built, so a cancel or next-site
            // request left over from an earlier run does not stop this one.
            QRGlobals.NextSite = false;
            QRGlobals.CancelQuoting = false;
            List<string> listOfSites = lstSelectedSites.Items.Cast<string>().ToList();
            // The state is upper-cased here, so AddAmwins compares against upper-case codes such
            // as "IL".
            if (AddAmwins(QRGlobals.ho.FormType, QRGlobals.ho.State.ToUpper()))
            {
                // Amwins goes in at index 0 so it is quoted first. The Contains check keeps it
                // from appearing twice when the user already selected it.
                if (!listOfSites.Contains("Amwins")) listOfSites.Insert(0, "Amwins");
            }
            foreach (var site in listOfSites)
            {
                QRGlobals.NextSite = false;
                // The pause dialog is only offered before the second and later sites, never before
                // the first one.
                if (!firstSite)
                {
                    if (chkPauseBetweenQuotes.Checked)
                    {
                        firstSite = false;
                        using (FormPauseQuoting frm = new FormPauseQuoting { StartPosition = FormStartPosition.CenterParent })
                        {
                            frm.ShowDialog(this);
                            // Choosing cancel in the dialog only sets the global flag; the check
                            // below is what actually ends the loop.
                            if (frm.rbCancel.Checked)
                                QRGlobals.CancelQuoting = true;
                        }
                    }
                }
                // The break skips all remaining sites but still falls through to
                // PopulatePropertyQuotes and the final status text.
                if (QRGlobals.CancelQuoting)
                {
                    txtQRStatus.Text = "Quoting Cancelled";
                    break;
                }
                firstSite = false;
                Logging.writeLog("Starting " + site, "BelmeRo");
                // CLIId is reset to -1 before every site, so each call to QuoteSelectedSite starts
                // from the same value rather than one left by the previous site.
                QRGlobals.CLIId = -1;
                QuoteSelectedSite(site);
                Logging.writeLog("Finished " + site, "BelmeRo");
                // A site that has just been quoted is unchecked in the available carriers list,
                // matched by its display text.
                UncheckSiteFromCheckedList(clbAvailablePropertyCarriers, site);
            }
            PopulatePropertyQuotes("");
            txtQRStatus.Text = "All Tasks Complete";
            Logging.writeLog("Leaving runSites", "BelmeRo");
        }

        /// <summary>
        /// Returns true only when Amwins should be added to this run. The checks go in a fixed
        /// order: carrier agencies, excluded form types, excluded states, an existing Amwins login,
        /// a recent Amwins quote, an agency-name match, agency-wide Amwins settings, the user's
        /// saved answer, and finally a prompt. The first check that decides ends the method.
        /// </summary>
        private bool AddAmwins(string FormType, string State)
        {
            if (QRGlobals.agency.IsCarrier) return false;
            // The form types are matched against the full descriptive strings, so any other
            // wording of these types falls through to the later checks.
            switch (FormType)
            {
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                case "HO-5: Comprehensive Home Owners Policy":
                case "MHO: Mobile Home Owners Policy":
                case "MDP: Mobile Home Dwelling Fire/Renters":
                    return false; //we just don't work these
                default:
                    break;
            }

            switch (State)
            {
                case "IL":
                case "KY":
                case "NY":
                    return false; //these states are handled with the Non Admitted checkbox
                default:
                    break;
            }

            // If the user already has an Amwins login for this state, the site is not added here.
            CarrierLoginInfo cli = LoginToolBox.GetCarrierLogins("Amwins", QRGlobals.User.EmailAddress, State, false, "");
            if (cli != null && !string.IsNullOrWhiteSpace(cli.Username)) return false;//if we have a login don't add the site

            List<PropertyQuote> pqs = new List<PropertyQuote>();
            // Stored quotes for this HO are fetched so that an Amwins quote whose local date is
            // fewer than 3 days old, as measured by GetDaysDifferenceFromDate, stops Amwins being
            // added again. For example, a quote from 2 days ago gives 2 < 3, so the method returns
            // false.
            pqs = QRFrontDoorClient.GetPropertyQuotesOnly(QRGlobals.agency.DatabaseName, QRGlobals.ho.Id);

            //if we already ran a quote don't add it again
            if (pqs.Any(x => x.SiteName == "Amwins" && x.QuoteDateTime.ToLocalTime().ToString("MM/dd/yyyy").GetDaysDifferenceFromDate() < 3)) return false;

            if (QRGlobals.agency.AgencyName.Contains("We Insure")) return true;
            // check if the agency has the site disabled
            var site = new Service_Amwins_Home(null, null, false, null, false, true);
            // User-level defaults are fetched before the agency globals are read, because the
            // opt-out lookup and the save further down both use them.
            var cds = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), site.Carrier_Id.ToString());
            var globals = QRFrontDoorClient.GetAgencyGlobals("Amwins");
            if(globals != null && globals.Value != null)
            {
                var defaults = JsonConvert.DeserializeObject<AmwinsDefaults>(globals.Value);
                if(defaults != null)
                {
                    // Agency-wide settings take priority over the user's answer. "Always" and
                    // "Never" decide outright, and any other non-blank value falls through to the
                    // OptOutOfAutomaticQuoting flag.
                    if(!String.IsNullOrWhiteSpace(defaults.AmwinsQuotingOpting))
                    {
                        if (defaults.AmwinsQuotingOpting == "Always")
                        {
                            return true;
                        }
                        if (defaults.AmwinsQuotingOpting == "Never")
                        {
                            return false;
                        }
                    }
                    if (defaults.OptOutOfAutomaticQuoting) // else if opt out return false
                        return false;
                }

            }
            //if not add site dialogue asking if you would like to try surplus quoting amwins and always display at the startup
            var optOut = cds.FirstOrDefault(x => x.DefaultName == "AmwinsAutomaticQuotingOptOut")?.DefaultValue;
            // Despite the default's name, its stored value is the answer to "would you like a
            // quote": "Yes" adds Amwins and "No" leaves it out. Any other value, including a
            // missing default, leads to the prompt.
            if (optOut == "No") return false;
            if (optOut == "Yes") return true;
            // The dialog offers "", "No" and "Yes" with the blank entry preselected, and it is
            // shown on top of other windows.
            FormFixComboBox ffcb = new FormFixComboBox();
            ffcb.txtMessage.Text = "Amwins is available for surplus quoting in BelmeRo, even if you do not have an appointment.";
            ffcb.cboComboBox.DataSource = new List<string>() { "", "No", "Yes" };
            ffcb.lblEntry.Text = "Would you like a surplus quote from Amwins?";
            ffcb.chkbxAlwaysUse.Text = "Don't show this message again";
            ffcb.cboComboBox.SelectedItem = "";
            ffcb.TopMost = true;
            ffcb.ShowDialog();
            optOut = ffcb.cboComboBox.Text;
            // The answer is saved only when the box is ticked and something other than blank was
            // chosen. The Id reuses the existing default's Id, or 0 when no such default exists
            // yet.
            if(ffcb.chkbxAlwaysUse.Checked && !String.IsNullOrWhiteSpace(optOut))
            {
                List<CarrierDefault> cdsNew = new List<CarrierDefault>();
                cdsNew.Add(new CarrierDefault()
                {
                    Id = cds.FirstOrDefault(x => x.DefaultName == "AmwinsAutomaticQuotingOptOut")?.Id ?? 0,
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    Carrier_Id = site.Carrier_Id,
                    DefaultName = "AmwinsAutomaticQuotingOptOut",
                    DefaultValue = optOut
                });
                var result = QRFrontDoorClient.SaveCarrierDefaults(cdsNew);
            }
            // A blank answer or "No" both end in false, whether or not the answer was saved.
            if (optOut != "Yes") return false;

            return true;
        }

        /// <summary>
        /// Unchecks the first checked entry whose text equals the site name. Entries that are not
        /// checked are ignored, and the break means only one matching entry is unchecked.
        /// </summary>
        private void UncheckSiteFromCheckedList(CheckedListBox checkedListBox, string site)
        {
            foreach (var i in checkedListBox.CheckedIndices)
                if (checkedListBox.Items[(int)i].ToString() == site)
                {
                    Logging.writeLog(string.Format("Unchecking {0}", checkedListBox.Items[(int)i]), "BelmeRo");
                    CheckedListUncheckIndex(checkedListBox, (int)i);
                    // The short wait via CF.WaitUsingTicks comes between the uncheck call and the
                    // second log line.
                    CF.WaitUsingTicks(0.5);
                    Logging.writeLog(string.Format("Unchecked {0}", checkedListBox.Items[(int)i]), "BelmeRo");
                    break;
                }
        }

        /// <summary>
        /// Fetches the American Integrity carrier defaults for the quoting agency user, so the
        /// caller can pass them to RunAmericanIntegrityUsingSite.
        /// </summary>
        private List<CarrierDefault> GetAmericanIntegrityDefaults()
        {
            List<CarrierDefault> cds = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "a0febd7d-33b1-11ea-b9f6-000d3a7ae61a");
            return cds;
        }

        /// <summary>
        /// Returns true to quote American Integrity through its website. That happens when the
        /// carrier has no API listing for this form type and state, the policy has a flood
        /// endorsement or RCE, or the supplied defaults hold AmericanIntegrityUseWebSite set to
        /// true.
        /// </summary>
        private bool RunAmericanIntegrityUsingSite(HO ho, List<CarrierDefault> defaults)
        {
            var sites = QRFrontDoorClient.GetAPISitesByFormTypeAndState(HO.GetFormTypeAbbreviation(ho.FormType), ho.State);
            if (sites.Count == 0 || !sites.Contains("American Integrity")) return true;
            if (ho.FloodEndorsement) return true; //FL is in the API list but flood isn't supported
            if (ho.RCE) return true;
            // bool.TryParse leaves useSite false when the default is missing or unparsable. "True"
            // or "true" selects the website, but "Yes" fails to parse and keeps the API.
            bool.TryParse(defaults.FirstOrDefault(x => x.DefaultName == "AmericanIntegrityUseWebSite")?.DefaultValue, out bool useSite);
            if (useSite) return true;
            return false;
        }

        /// <summary>
        /// Always chooses the website, whatever the policy holds.
        /// </summary>
        private bool RunAmericanTraditionsUsingSite(HO ho)
        {
            return true;
        }

        /// <summary>
        /// Outside FL the method returns before any API lookup, so every other state uses the
        /// website.
        /// </summary>
        private bool RunEdisonUsingSite(HO ho)
        {
            //for now leave usage set to FL one carrier per state from different swagger
             if (ho.State != "FL") return true;  //If not FL return true. code below is not meant for other states
            var sites = QRFrontDoorClient.GetAPISitesByFormTypeAndState(HO.GetFormTypeAbbreviation(ho.FormType), ho.State);
            if (sites.Count == 0 || !sites.Contains("Edison")) return true;
            if (ho.RCE && ho.FormType == "HO-3: Home Owners Policy")
            {
                // For an HO-3 with RCE, the website is used when GetRCEAmountWithin90Days returns
                // nothing for Edison from 360Value. When an amount is found, the stored default
                // decides.
                if (string.IsNullOrEmpty(QRGlobals.GetRCEAmountWithin90Days("Edison", "360Value"))) return true;
            }
            List<CarrierDefault> cds = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "a0fed3e7-33b1-11ea-b9f6-000d3a7ae61a");
            bool.TryParse(cds.FirstOrDefault(x => x.DefaultName == "EdisonUseWebSite")?.DefaultValue, out bool useSite);
            if (useSite) return true;
            return false;
        }

        /// <summary>
        /// Uses the website when the carrier is absent from the API list or its
        /// FloridaFamilyUseSite default parses to true. It has no RCE or flood exceptions.
        /// </summary>
        private bool RunFloridaFamilyUsingSite(HO ho)
        {
            //for now leave usage set to FL one carrier per state from different swagger
            var sites = QRFrontDoorClient.GetAPISitesByFormTypeAndState(HO.GetFormTypeAbbreviation(ho.FormType), ho.State);
            if (sites.Count == 0 || !sites.Contains("Florida Family")) return true;
            List<CarrierDefault> cds = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "a0fec287-33b1-11ea-b9f6-000d3a7ae61a");
            bool.TryParse(cds.FirstOrDefault(x => x.DefaultName == "FloridaFamilyUseSite")?.DefaultValue, out bool useSite);
            if (useSite) return true;
            return false;
        }

        /// <summary>
        /// The RCE exception covers only the exact HO-3 and DP-3 form type strings shown, and only
        /// when no 360Value RCE amount from the last 90 days exists.
        /// </summary>
        private bool RunFloridaPeninsulaUsingSite(HO ho)
        {
            var sites = QRFrontDoorClient.GetAPISitesByFormTypeAndState(HO.GetFormTypeAbbreviation(ho.FormType), ho.State);
            if (sites.Count == 0 || !sites.Contains("Florida Peninsula")) return true;
            if (ho.RCE && (ho.FormType == "HO-3: Home Owners Policy" || ho.FormType == "DP-3 Dwelling Fire/Renters" ))
            {
                if (string.IsNullOrEmpty(QRGlobals.GetRCEAmountWithin90Days("Florida Peninsula", "360Value"))) return true;
            }
            List<CarrierDefault> cds = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "a0fec300-33b1-11ea-b9f6-000d3a7ae61a");
            bool.TryParse(cds.FirstOrDefault(x => x.DefaultName == "FloridaPeninsulaUseWebSite")?.DefaultValue, out bool useSite);
            if (useSite) return true;
            return false;
        }

        private bool RunFrontlineUsingSite(HO ho)
        {
            var sites = QRFrontDoorClient.GetAPISitesByFormTypeAndState(HO.GetFormTypeAbbreviation(ho.FormType), ho.State);
            if (sites.Count == 0 || !sites.Contains("Frontline")) return true;
            // Unlike the other carriers, any RCE policy whose form type contains HO-3, DP-3 or MHO
            // goes straight to the website, with no check for a recent RCE amount.
            if (ho.RCE && (ho.FormType.Contains("HO-3") || ho.FormType.Contains("DP-3") || ho.FormType.Contains("MHO")))
                return true;
            List<CarrierDefault> cds = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "a0fec37c-33b1-11ea-b9f6-000d3a7ae61a");
            bool.TryParse(cds.FirstOrDefault(x => x.DefaultName == "FrontlineUseWebSite")?.DefaultValue, out bool useSite);
            if (useSite) return true;
            return false;
        }

        /// <summary>
        /// Takes its defaults from the caller rather than fetching them. An HO-3 with RCE uses the
        /// website only when no 360Value amount within 90 days exists for Heritage.
        /// </summary>
        internal bool RunHeritageUsingSite(HO ho, List<CarrierDefault> defaults)
        {
            var sites = QRFrontDoorClient.GetAPISitesByFormTypeAndState(HO.GetFormTypeAbbreviation(ho.FormType), ho.State);
            if (sites.Count == 0 || !sites.Contains("Heritage")) return true;
            if (ho.RCE && ho.FormType == "HO-3: Home Owners Policy")
            {
                if (string.IsNullOrEmpty(QRGlobals.GetRCEAmountWithin90Days("Heritage", "360Value"))) return true;
            }
            bool.TryParse(defaults.FirstOrDefault(x => x.DefaultName == "HeritageUseSite")?.DefaultValue, out bool useSite);
            if (useSite) return true;
            return false;
        }

        /// <summary>
        /// Always returns false, so this carrier is never quoted through its website.
        /// </summary>
        internal bool RunOlympusUsingSite(HO ho)
        {
            return false;
        }

        /// <summary>
        /// Follows the same order as Heritage but fetches its own defaults under OvationUseWebSite.
        /// </summary>
        private bool RunOvationUsingSite(HO ho)
        {
            var sites = QRFrontDoorClient.GetAPISitesByFormTypeAndState(HO.GetFormTypeAbbreviation(ho.FormType), ho.State);
            if (sites.Count == 0 || !sites.Contains("Ovation")) return true;

            if (ho.RCE && ho.FormType == "HO-3: Home Owners Policy")
            {
                if (string.IsNullOrEmpty(QRGlobals.GetRCEAmountWithin90Days("Ovation", "360Value"))) return true;
            }

            List<CarrierDefault> cds = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "2b169d78-2191-4d12-bce1-b93a98d0c013");
            bool.TryParse(cds.FirstOrDefault(x => x.DefaultName == "OvationUseWebSite")?.DefaultValue, out bool useSite);
            if (useSite) return true;
            return false;
        }

        /// <summary>
        /// Uses the website when Patriot Select is missing from the API list or its
        /// PatriotSelectUseSite default parses to true.
        /// </summary>
        public bool RunPatriotSelectUsingSite(HO ho)
        {
            var sites = QRFrontDoorClient.GetAPISitesByFormTypeAndState(HO.GetFormTypeAbbreviation(ho.FormType), ho.State);
            if (sites.Count == 0 || !sites.Contains("Patriot Select")) return true;
            List<CarrierDefault> cds = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "8051633f-28aa-418e-9049-e8442549c0be");
            bool.TryParse(cds.FirstOrDefault(x => x.DefaultName == "PatriotSelectUseSite")?.DefaultValue, out bool useSite);
            if (useSite) return true;
            return false;
        }

        /// <summary>
        /// Both branches return useSite, so the result is just the parsed PeoplesTrustUseSite
        /// default once the carrier is found in the API list.
        /// </summary>
        private bool RunPeoplesTrustUsingSite(HO ho)
        {
            var sites = QRFrontDoorClient.GetAPISitesByFormTypeAndState(HO.GetFormTypeAbbreviation(ho.FormType), ho.State);
            if (sites.Count == 0 || !sites.Contains("Peoples Trust")) return true;
            List<CarrierDefault> cds = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "a0fecca1-33b1-11ea-b9f6-000d3a7ae61a");
            bool.TryParse(cds.FirstOrDefault(x => x.DefaultName == "PeoplesTrustUseSite")?.DefaultValue, out bool useSite);
            if (useSite) return true;
            else return useSite;
        }

        /// <summary>
        /// The credit permission check is skipped when called from preflight, so only non-preflight
        /// calls for clients without a "Yes" credit permission fall back to the website.
        /// </summary>
        public bool RunASIProgressiveUsingSite(Client client, HO ho, bool fromPreflight = false)
        {
            var sites = QRFrontDoorClient.GetAPISitesByFormTypeAndState(HO.GetFormTypeAbbreviation(ho.FormType), ho.State);
            if (sites.Count == 0 || !sites.Contains("American Strategic")) return true;
            if (ho.FloodEndorsement) return true; //API now has flood returns true until we can do flood from the API
            if (!fromPreflight && client.CreditPermission != "Yes") return true;
            // The API path also needs a saved American Strategic login for this state. A null
            // login or a blank username sends quoting to the website.
            CarrierLoginInfo cli = LoginToolBox.GetCarrierLogins("American Strategic", QRGlobals.User.EmailAddress, ho.State.ToUpper(), true, "");
            if (cli == null || string.IsNullOrWhiteSpace(cli.Username)) return true;
            List<CarrierDefault> cds = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "a0feda9e-33b1-11ea-b9f6-000d3a7ae61a");
            bool.TryParse(cds.FirstOrDefault(x => x.DefaultName == "ASIProgressiveUseSite")?.DefaultValue, out bool useSite);
            if (useSite) return true;
            return false;
        }

        /// <summary>
        /// Safeco home quoting defaults to the API. Once the carrier is listed, only RCE policies
        /// or FL policies with SafecoUseWebSite true use the website.
        /// </summary>
        private bool RunSafecoHomeUsingSite(HO ho)
        {
            var sites = QRFrontDoorClient.GetAPISitesByFormTypeAndState(HO.GetFormTypeAbbreviation(ho.FormType), ho.State);
            if (sites.Count == 0 || !sites.Contains("Safeco")) return true;
            // During hands-free running on a machine that is neither a virtual bot nor the master,
            // the API is forced even for RCE or FL policies.
            if (QRGlobals.HandsFreeRunning && !(QRGlobals.IsVirtualBot || QRGlobals.IsQRMaster)) return false;
            if (ho.RCE) return true; //website doesn't support yet

            if (ho.State == "FL")
            {
                List<CarrierDefault> cds = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "a0fee020-33b1-11ea-b9f6-000d3a7ae61a");
                bool.TryParse(cds.FirstOrDefault(x => x.DefaultName == "SafecoUseWebSite")?.DefaultValue, out bool useSite);
                if (useSite) return true;
            }
            return false;
        }

        /// <summary>
        /// Once Security First is listed in the API sites, RCE policies still use the website; all
        /// others follow SecurityFirstUseSite.
        /// </summary>
        private bool RunSecurityFirstUsingSite(HO ho)
        {
            var sites = QRFrontDoorClient.GetAPISitesByFormTypeAndState(HO.GetFormTypeAbbreviation(ho.FormType), ho.State);
            if (sites.Count == 0 || !sites.Contains("Security First")) return true;
            if (ho.RCE) return true;
            //for now leave usage set to FL one carrier per state from different swagger
            List<CarrierDefault> cds = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "a0fec62e-33b1-11ea-b9f6-000d3a7ae61a");
            bool.TryParse(cds.FirstOrDefault(x => x.DefaultName == "SecurityFirstUseSite")?.DefaultValue, out bool useSite);
            if (useSite) return true;
            return false;
        }

        /// <summary>
        /// Always returns false, so this carrier is never quoted through its website.
        /// </summary>
        private bool RunSouthernOakUsingSite(HO ho)
        {
            return false; ;
        }

        /// <summary>
        /// An RCE policy on the exact HO-3 form type uses the website without any RCE amount check.
        /// </summary>
        internal bool RunTowerHillUsingSite(HO ho)
        {
            var sites = QRFrontDoorClient.GetAPISitesByFormTypeAndState(HO.GetFormTypeAbbreviation(ho.FormType), ho.State);
            if (sites.Count == 0 || !sites.Contains("Tower Hill")) return true;
            if (ho.RCE && ho.FormType == "HO-3: Home Owners Policy") return true; //website doesn't support yet
            List<CarrierDefault> cds = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "a0fec7eb-33b1-11ea-b9f6-000d3a7ae61a");
            bool.TryParse(cds.FirstOrDefault(x => x.DefaultName == "TowerHillUseSite")?.DefaultValue, out bool useSite);
            if (useSite) return true;
            return false;
        }

        /// <summary>
        /// Any RCE policy uses the website once Universal PC is found in the API list; otherwise
        /// UniversalPCUseWebSite decides.
        /// </summary>
        internal bool RunUniversalPCUsingSite(HO ho)
        {
            //for now leave usage set to FL one carrier per state from different swagger
            var sites = QRFrontDoorClient.GetAPISitesByFormTypeAndState(HO.GetFormTypeAbbreviation(ho.FormType), ho.State);
            if (sites.Count == 0 || !sites.Contains("Universal PC")) return true;
            if (ho.RCE) return true;
            List<CarrierDefault> cds = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "a0feca22-33b1-11ea-b9f6-000d3a7ae61a");
            bool.TryParse(cds.FirstOrDefault(x => x.DefaultName == "UniversalPCUseWebSite")?.DefaultValue, out bool useSite);
            if (useSite) return true;
            return false;
        }

        /// <summary>
        /// Looks up API sites under the "Auto" form type. It shares the Safeco carrier id and
        /// SafecoUseWebSite default with home quoting, so one setting governs both FL home and FL
        /// or SC auto.
        /// </summary>
        internal bool RunSafecoAutoUsingSite(string State)
        {
            var sites = QRFrontDoorClient.GetAPISitesByFormTypeAndState("Auto", State);
            if (sites.Count == 0 || !sites.Contains("Safeco")) return true;
            if (QRGlobals.HandsFreeRunning && !(QRGlobals.IsVirtualBot || QRGlobals.IsQRMaster)) return false;
            if (State == "FL" || State == "SC")
            {
                List<CarrierDefault> cds = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "a0fee020-33b1-11ea-b9f6-000d3a7ae61a");
                bool.TryParse(cds.FirstOrDefault(x => x.DefaultName == "SafecoUseWebSite")?.DefaultValue, out bool useSite);
                if (useSite) return true;
            }
            return false;
        }

        /// <summary>
        /// The default is checked before the API list, so SlideVioletUseSite set to true forces the
        /// website even when Slide is listed for the API. With the default false, only an unlisted
        /// carrier or an HO-3 RCE policy uses the website.
        /// </summary>
        internal bool RunSlideUsingSite(HO ho)
        {
            List<CarrierDefault> cds = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "049251a0-bf03-496a-b591-2d67f31e2722");
            bool.TryParse(cds.FirstOrDefault(x => x.DefaultName == "SlideVioletUseSite")?.DefaultValue, out bool useSite);
            if (useSite) return true;

            var sites = QRFrontDoorClient.GetAPISitesByFormTypeAndState(HO.GetFormTypeAbbreviation(ho.FormType), ho.State);
            if (sites.Count == 0 || !sites.Contains("Slide")) return true;
            if (ho.RCE && ho.FormType == "HO-3: Home Owners Policy") return true; //website doesn't support yet
            return false;
        }

        #endregion
    }
}
