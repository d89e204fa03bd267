/*
 * Fills in two successive rating pages of a web quoting form through a browser helper: a basic
 * rating page, then the WLM page. Each method writes its fields only on its first call, guarded by
 * a visited flag. It reads each control first and writes only when the control exists and differs
 * from the wanted value held in class fields or in the ho and mh objects. It then either clicks
 * Next (hands-free mode) or asks the user to click it, and polls until the page's marker controls
 * disappear or a global cancel or next-site flag is set. Both methods return an empty string when
 * done, or "Closed Unexpectedly" when a setter reports "NoPage".
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using RestSharp;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.Extensions;
using DocumentFormat.OpenXml.Drawing;

namespace CyviRix
{
    public sealed partial class Site_SouthernOak_Home : CyviRix.Automation.WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Returns "" after the page is left, cancelled or skipped, or "Closed Unexpectedly" as
        /// soon as any checked setter returns "NoPage". An early return skips the remaining fields
        /// and the Next and wait stage.
        /// </summary>
        private string RatingBasic()
        {
            infoBox.Update(browser.SafehWnd(), "Rating Basic Page", LogFileName);
            // On later calls no field is touched; only the Next click or user prompt and the wait
            // loop run again.
            if (!RatingBasicVisited)
            {
                // The flag is set before any field is written, so a call that returns "Closed
                // Unexpectedly" partway still counts as visited, and the next call will not retry
                // the unset fields.
                RatingBasicVisited = true;

                // Reading the selection first means a list that already holds homeUsage gets no
                // write, no Change event and no SpinnerWait pause.
                if (homeUsage != browser.SelectListByIdGetSelection("q2iForm:rating_rating-tab-content_strUsageType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Usage Type", LogFileName);
                    // The "Change" option is passed so the page reacts to the new selection. A
                    // "NoPage" result ends the method at once, leaving every later field on this
                    // page unset.
                    if (browser.SelectListByIdSetBySelection("q2iForm:rating_rating-tab-content_strUsageType", homeUsage, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                    // The pause comes after each Change-driven write so the next read does not
                    // race the page's response to the change.
                    SpinnerWait(2);
                }

                if (homeOccupancy != browser.SelectListByIdGetSelection("q2iForm:rating_rating-tab-content_strOccupiedBy"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occupancy", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:rating_rating-tab-content_strOccupiedBy", homeOccupancy, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                    SpinnerWait(2);
                }

                // The structure-type list can appear under two IDs. The prefixed ID is tried
                // first. The else-if runs when the prefixed list is missing or already holds
                // structureType; in the second case it only writes if the unprefixed list also
                // exists and differs.
                if (browser.SelectListByIdExists("q2iForm:rating_rating-tab-content_ratStructTypeCombo")
                 && structureType != browser.SelectListByIdGetSelection("q2iForm:rating_rating-tab-content_ratStructTypeCombo"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Structure Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:rating_rating-tab-content_ratStructTypeCombo", structureType, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                    SpinnerWait(2);
                }
                else if (browser.SelectListByIdExists("q2iForm:ratStructTypeCombo")
                      && structureType != browser.SelectListByIdGetSelection("q2iForm:ratStructTypeCombo"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Structure Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:ratStructTypeCombo", structureType, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                    SpinnerWait(2);
                }

                if (numberOfFamilies != browser.SelectListByIdGetSelection("q2iForm:rating_rating-tab-content_strFamilies"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Families", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:rating_rating-tab-content_strFamilies", numberOfFamilies, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                    SpinnerWait(2);
                }

                // Unlike the other lists, units in firewall is written whenever the list exists,
                // with no comparison, no "Change" option and no pause afterwards.
                if (browser.SelectListByIdExists("q2iForm:rating_rating-tab-content_strUnitsInFireDivisions"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Units in Firewall", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:rating_rating-tab-content_strUnitsInFireDivisions", unitsInFirewall, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                // Same two-ID fallback as structure type. Here the write omits "Change" and has no
                // SpinnerWait, so the next field is read straight away.
                if (browser.SelectListByIdExists("q2iForm:rating_rating-tab-content_ratPropCityLimsCombo")
                 && cityLimits != browser.SelectListByIdGetSelection("q2iForm:rating_rating-tab-content_ratPropCityLimsCombo"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Within City Limits", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:rating_rating-tab-content_ratPropCityLimsCombo", cityLimits, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                else if (browser.SelectListByIdExists("q2iForm:ratPropCityLimsCombo")
                      && cityLimits != browser.SelectListByIdGetSelection("q2iForm:ratPropCityLimsCombo"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Within City Limits", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:ratPropCityLimsCombo", cityLimits, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                // The flood zone box is filled only when it is blank or holds "-" and ho.FloodZone
                // has text. Any other value already on the page is kept as is, even if it differs
                // from ho.FloodZone.
                string s = browser.TextBoxByIdGetValue("q2iForm:rating_rating-tab-content_ratFloodZoneDetVal");
                if ((string.IsNullOrWhiteSpace(s) || s == "-") && !string.IsNullOrWhiteSpace(ho.FloodZone))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Flood Zone Detail", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:rating_rating-tab-content_ratFloodZoneDetVal", ho.FloodZone, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                    SpinnerWait(2);
                }

                // Roof material is the last field on this page. A "NoPage" here still returns
                // before the Next and wait stage.
                if (roofMaterial != browser.SelectListByIdGetSelection("q2iForm:rating_rating-tab-content_ratRoofMaterialCombo"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Material", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:rating_rating-tab-content_ratRoofMaterialCombo", roofMaterial, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                    SpinnerWait(2);
                }
            }
            // Both branches run on every call, visited or not. Only hands-free mode clicks Next
            // itself; otherwise the user must click it, and the loop below waits for that.
            if (handsFree)
            {
                SpinnerWait(2);//    Required or the Next link is not recognized
                infoBox.Update(browser.SafehWnd(), "Rating Basic Page Complete.  Clicked Next", LogFileName);
                // The "RealClick" option is used for Next; the return value is not checked, so
                // failure only shows as the wait loop below running until cancel or skip.
                browser.LinkByIdClick("q2iForm:goToRaitingWLM", new string[] { "Highlight", "RealClick" });
            }
            else
            {
                // The manual branch only posts a status message and leaves navigation to the user.
                infoBox.Update(browser.SafehWnd(), "Rating Basic Page Complete.   Verify Entries and Click Next to continue", LogFileName, true);
            }
            // The page counts as left once neither the usage-type list nor the coverage list is
            // present; this loop spins until the page changes or the user cancels or skips to
            // the next site.
            while ((browser.SelectListByIdExists("q2iForm:rating_rating-tab-content_strUsageType") || browser.SelectListByIdExists("q2iForm:covAOPCombo")) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                CF.WaitUsingTicks(1);
            // Reached by page change, cancel or next-site alike. The empty return does not tell
            // these apart, so a caller must check the QRGlobals flags itself.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";

        }

        /// <summary>
        /// Mirrors RatingBasic: it fills fields on the first call only, then clicks Next or
        /// prompts, then waits. It returns "" or "Closed Unexpectedly" under the same rules.
        /// </summary>
        private string RatingWLM()
        {
            infoBox.Update(browser.SafehWnd(), "Rating WLM Page", LogFileName);
            // As on the basic page, the flag is set before filling, so an aborted first call is
            // not retried on a later call.
            if (!RatingWLMVisited)
            {
                RatingWLMVisited = true;

                // The wind block runs only when ho.HaveWindMitForm is true and
                // ho.HurricaneDeductible is not exactly "Excluded". The comparison is
                // case-sensitive, so "excluded" would still enter the block.
                if (ho.HaveWindMitForm
                    && ho.HurricaneDeductible != "Excluded")
                {
                    // Each wind field is checked for existence before its selection is read.
                    // Absent lists are skipped silently rather than treated as a failure.
                    if (browser.SelectListByIdExists("q2iForm:rating_wlm-tab-content_strRoofShape"))
                    {
                        if (roofShape != browser.SelectListByIdGetSelection("q2iForm:rating_wlm-tab-content_strRoofShape"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
                            // Roof shape is the only list here written with "KeyDown" as well as
                            // "Change".
                            if (browser.SelectListByIdSetBySelection("q2iForm:rating_wlm-tab-content_strRoofShape", roofShape, new string[] { "Highlight", "NoRegEx", "Change", "KeyDown" }) == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait(2);
                        }
                    }

                    if (browser.SelectListByIdExists("q2iForm:rating_wlm-tab-content_roofCovering"))
                    {
                        // Roof covering is also skipped when the list is disabled, so a list the
                        // page has locked keeps its current value.
                        if (roofCovering != browser.SelectListByIdGetSelection("q2iForm:rating_wlm-tab-content_roofCovering")
                         && !browser.SelectListByIdIsDisabled($"q2iForm:rating_wlm-tab-content_roofCovering"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Roof Cover", LogFileName);
                            if (browser.SelectListByIdSetBySelection("q2iForm:rating_wlm-tab-content_roofCovering", roofCovering, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait(2);
                        }
                    }

                    if (browser.SelectListByIdExists("q2iForm:rating_wlm-tab-content_strWindSpeedLocation"))
                    {
                        // A blank windSpeed skips the write, leaving whatever the page already
                        // selected.
                        if (!string.IsNullOrWhiteSpace(windSpeed)
                         && windSpeed != browser.SelectListByIdGetSelection("q2iForm:rating_wlm-tab-content_strWindSpeedLocation"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Wind Speed", LogFileName);
                            if (browser.SelectListByIdSetBySelection("q2iForm:rating_wlm-tab-content_strWindSpeedLocation", windSpeed, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait(2);
                        }
                    }

                    if (browser.SelectListByIdExists("q2iForm:rating_wlm-tab-content_strRoofDeckAttach"))
                    {
                        if (roofDeckAttachment != browser.SelectListByIdGetSelection("q2iForm:rating_wlm-tab-content_strRoofDeckAttach"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName);
                            if (browser.SelectListByIdSetBySelection("q2iForm:rating_wlm-tab-content_strRoofDeckAttach", roofDeckAttachment, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait(2);
                        }
                    }

                    if (browser.SelectListByIdExists("q2iForm:rating_wlm-tab-content_strWindSpeedDesign"))
                    {
                        // windDesign goes to a separate list from the wind speed location above,
                        // although the status text reuses "Setting Wind Speed".
                        if (windDesign != browser.SelectListByIdGetSelection("q2iForm:rating_wlm-tab-content_strWindSpeedDesign"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Wind Speed", LogFileName);
                            if (browser.SelectListByIdSetBySelection("q2iForm:rating_wlm-tab-content_strWindSpeedDesign", windDesign, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait(2);
                        }
                    }


                    // If the page shows this exact validation text, the wind speed location is
                    // forced to a fixed option. This overrides any windSpeed written above. The
                    // result is not checked for "NoPage", and there is no pause afterwards.
                    if(browser.TableCellByTextExists("Risks built to FBC 2001 Standards located in Terrain C must have a Wind Speed Location value of 120 mph or greater and WBDR."))
                    {
                        browser.SelectListByIdSetBySelection("q2iForm:rating_wlm-tab-content_strWindSpeedLocation", "120 mph or greater and WBDR", new string[] { "Highlight", "NoRegEx", "Change" });
                    }

                    if (browser.SelectListByIdExists("q2iForm:rating_wlm-tab-content_strRoofToWallAttach"))
                    {
                        // Like roof covering, roof-to-wall attachment is written only when it
                        // differs and the list is not disabled.
                        if (roofWallConnection != browser.SelectListByIdGetSelection("q2iForm:rating_wlm-tab-content_strRoofToWallAttach")
                         && !browser.SelectListByIdIsDisabled("q2iForm:rating_wlm-tab-content_strRoofToWallAttach"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Roof Wall Connection", LogFileName);
                            if (browser.SelectListByIdSetBySelection("q2iForm:rating_wlm-tab-content_strRoofToWallAttach", roofWallConnection, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait(2);
                        }
                    }

                    if (browser.SelectListByIdExists("q2iForm:rating_wlm-tab-content_lngSecnWaterResis"))
                    {
                        if (secondaryWaterResistance != browser.SelectListByIdGetSelection("q2iForm:rating_wlm-tab-content_lngSecnWaterResis"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName);
                            if (browser.SelectListByIdSetBySelection("q2iForm:rating_wlm-tab-content_lngSecnWaterResis", secondaryWaterResistance, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait(2);
                        }
                    }

                    if (browser.SelectListByIdExists("q2iForm:rating_wlm-tab-content_strOpeningCoverage"))
                    {
                        // Opening protection follows the same pattern: existence check, compare,
                        // write with "Change", then pause.
                        if (openingProtection != browser.SelectListByIdGetSelection("q2iForm:rating_wlm-tab-content_strOpeningCoverage"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName);
                            if (browser.SelectListByIdSetBySelection("q2iForm:rating_wlm-tab-content_strOpeningCoverage", openingProtection, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait(2);
                        }
                    }

                    if (browser.SelectListByIdExists("q2iForm:wlmTerrainLocCombo"))
                    {
                        // The guard tests ho.Terrain for text, but the value written is the
                        // terrain field. A blank ho.Terrain skips the write even when terrain is
                        // set.
                        if (!string.IsNullOrWhiteSpace(ho.Terrain)
                         && terrain != browser.SelectListByIdGetSelection("q2iForm:wlmTerrainLocCombo"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Wind Speed", LogFileName);
                            if (browser.SelectListByIdSetBySelection("q2iForm:wlmTerrainLocCombo", terrain, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait(2);
                        }
                    }
                }

                #region HO3 Mobile Home Table
                // formType must match "HO3 Mobilehome" exactly; any other spelling or case skips
                // the whole mobile home block.
                if (formType == "HO3 Mobilehome")
                {
                    //HO3 Mobile Home specific fields
                    //setting these fields on other forms types will gen an error
                    if (mh != null)
                    {
                        // Each text field needs both a non-blank value and a present box. The text
                        // boxes use "KeyPress" and a shorter SpinnerWait(1) pause.
                        if (!string.IsNullOrWhiteSpace(mh.Manufacturer) && browser.TextBoxByIdExists("q2iForm:rating_wlm-tab-content_manufacturerVal"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Manufacturer", LogFileName);
                            if (browser.TextBoxByIdSetValue("q2iForm:rating_wlm-tab-content_manufacturerVal", mh.Manufacturer, new string[] { "Highlight", "NoRegEx", "Change", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait(1);
                        }

                        if (!string.IsNullOrWhiteSpace(mh.Model) && browser.TextBoxByIdExists("q2iForm:rating_wlm-tab-content_modelVal"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName);
                            if (browser.TextBoxByIdSetValue("q2iForm:rating_wlm-tab-content_modelVal", mh.Model, new string[] { "Highlight", "NoRegEx", "Change", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait(1);
                        }

                        if (!string.IsNullOrWhiteSpace(mh.SerialNumber) && browser.TextBoxByIdExists("q2iForm:rating_wlm-tab-content_serialnumberVal"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Serial Number", LogFileName);
                            if (browser.TextBoxByIdSetValue("q2iForm:rating_wlm-tab-content_serialnumberVal", mh.SerialNumber, new string[] { "Highlight", "NoRegEx", "Change", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait(1);
                        }

                        // Length and width are passed as strings exactly as stored in mh, with no
                        // formatting.
                        if (!string.IsNullOrWhiteSpace(mh.Length) && browser.TextBoxByIdExists("q2iForm:rating_wlm-tab-content_lengthVal"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Length", LogFileName);
                            if (browser.TextBoxByIdSetValue("q2iForm:rating_wlm-tab-content_lengthVal", mh.Length, new string[] { "Highlight", "NoRegEx", "Change", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait(1);
                        }

                        if (!string.IsNullOrWhiteSpace(mh.Width) && browser.TextBoxByIdExists("q2iForm:rating_wlm-tab-content_widthVal"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Width", LogFileName);
                            if (browser.TextBoxByIdSetValue("q2iForm:rating_wlm-tab-content_widthVal", mh.Width, new string[] { "Highlight", "NoRegEx", "Change", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait(1);
                        }

                        // ANSI is written whenever the list exists, with no comparison against the
                        // current selection. So "Change" fires on every first visit. The Yes/No
                        // text comes from SetTrueFalseToYesOrNo(mh.ANSI).
                        if (browser.SelectListByIdExists("q2iForm:rating_wlm-tab-content_ansiCreditCombo"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting ANSI / ASCE", LogFileName);
                            if (browser.SelectListByIdSetBySelection("q2iForm:rating_wlm-tab-content_ansiCreditCombo", SetTrueFalseToYesOrNo(mh.ANSI), new string[] { "Highlight", "NoRegEx", "Change", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait(1);
                        }

                        if (browser.SelectListByIdExists("q2iForm:rating_wlm-tab-content_tieddownCombo"))
                        {
                            // Tie-down compliance follows the same unconditional pattern as ANSI.
                            infoBox.Update(browser.SafehWnd(), "Setting Is the Mobile Home tied down", LogFileName);
                            if (browser.SelectListByIdSetBySelection("q2iForm:rating_wlm-tab-content_tieddownCombo", SetTrueFalseToYesOrNo(mh.TieDownCompliant), new string[] { "Highlight", "NoRegEx", "Change", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
                            SpinnerWait(1);
                        }

                        // The park or subdivision name goes to one of two boxes, chosen by
                        // approvedParkOrSubdivision. Only "Approved Park" and "Qualified
                        // Subdivision" match. Any other value writes nothing, even when
                        // mh.ParkSubdivision has text.
                        if (!string.IsNullOrWhiteSpace(mh.ParkSubdivision))
                        {
                            if (approvedParkOrSubdivision == "Approved Park")
                            {
                                if (browser.TextBoxByIdExists("q2iForm:rating_wlm-tab-content_nameofparkVal"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Name of Park", LogFileName);
                                    if (browser.TextBoxByIdSetValue("q2iForm:rating_wlm-tab-content_nameofparkVal", mh.ParkSubdivision, new string[] { "Highlight", "NoRegEx", "Change", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
                                    SpinnerWait(1);
                                }
                            }
                            else if (approvedParkOrSubdivision == "Qualified Subdivision")
                            {
                                if (browser.TextBoxByIdExists("q2iForm:rating_wlm-tab-content_nameofsubdivisionVal"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Name of Subdivision", LogFileName);
                                    if (browser.TextBoxByIdSetValue("q2iForm:rating_wlm-tab-content_nameofsubdivisionVal", mh.ParkSubdivision, new string[] { "Highlight", "NoRegEx", "Change", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
                                    SpinnerWait(1);
                                }
                            }
                        }
                    }

                }
                #endregion

                //Common to most forms
                if (browser.TextBoxByIdExists("q2iForm:wlmNumStoriesInput"))
                {
                    // Number of stories is compared as a string against the box text. For example,
                    // stories "2" against a box showing "02" counts as different and is rewritten.
                    if (stories != browser.TextBoxByIdGetValue("q2iForm:wlmNumStoriesInput"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName);
                        if (browser.TextBoxByIdSetValue("q2iForm:wlmNumStoriesInput", stories, new string[] { "Highlight", "NoRegEx", "Change", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
                        SpinnerWait(2);
                    }
                }

                if (browser.TextBoxByIdExists("q2iForm:rating_wlm-tab-content_wlmNumApartmentsInput"))
                {
                    // Units in building use the same string comparison as stories, so differences
                    // in formatting alone also trigger a write.
                    if (unitsInBuilding != browser.TextBoxByIdGetValue("q2iForm:rating_wlm-tab-content_wlmNumApartmentsInput"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Number of Units in Building", LogFileName);
                        if (browser.TextBoxByIdSetValue("q2iForm:rating_wlm-tab-content_wlmNumApartmentsInput", unitsInBuilding, new string[] { "Highlight", "NoRegEx", "Change", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
                        SpinnerWait(2);
                    }
                }

                if (browser.SelectListByIdExists("q2iForm:wlmCentralFireAlarmCombo"))
                {
                    // The alarm and sprinkler lists run for any form type and do not depend on the
                    // wind block condition above.
                    if (fireAlarm != browser.SelectListByIdGetSelection("q2iForm:wlmCentralFireAlarmCombo"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Central Fire Alarm", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:wlmCentralFireAlarmCombo", fireAlarm, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                        SpinnerWait(2);
                    }
                }

                if (browser.SelectListByIdExists("q2iForm:wlmFireSprinklerCombo"))
                {
                    if (sprinklers != browser.SelectListByIdGetSelection("q2iForm:wlmFireSprinklerCombo"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Sprinkler", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:wlmFireSprinklerCombo", sprinklers, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                        SpinnerWait(2);
                    }
                }

                // Central burglar alarm is the last field. After it, control falls through to the
                // Next and wait stage.
                if (browser.SelectListByIdExists("q2iForm:wlmCentralBurglarAlarmCombo"))
                {
                    if (burglarAlarm != browser.SelectListByIdGetSelection("q2iForm:wlmCentralBurglarAlarmCombo"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Central Burglar Alarm", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:wlmCentralBurglarAlarmCombo", burglarAlarm, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                        SpinnerWait(2);
                    }
                }
            }
            // As on the basic page, the Next click result is not checked. A missed click shows
            // only as the wait loop below running until cancel or next-site.
            if (handsFree)
            {
                SpinnerWait(2); //  Required or the Next link is not recognized
                infoBox.Update(browser.SafehWnd(), "Rating WLM Page Complete.  Clicked Next", LogFileName);
                browser.LinkByIdClick("q2iForm:goToEligibilityApplication", new string[] { "Highlight", "RealClick" });
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Rating WLM Page Complete.   Verify Entries and Click Next to continue", LogFileName, true);
            }
            // The page counts as left once neither the roof shape list nor the located-within list
            // exists. If neither list is on the page to begin with, the loop ends at once.
            while ((browser.SelectListByIdExists("q2iForm:rating_wlm-tab-content_strRoofShape") || browser.SelectListByIdExists("q2iForm:rating_wlm-tab-content_locatedWithinCombo")) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                CF.WaitUsingTicks(1);
            // The status message changes as soon as the loop exits, whether the page changed or
            // the user cancelled or skipped.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            // The same empty result is returned for page change, cancel and next-site, as in
            // RatingBasic.
            return "";
        }
    }
}
