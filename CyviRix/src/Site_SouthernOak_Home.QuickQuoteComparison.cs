/*
 * Fills the carrier's quick-quote page in a browser for a homeowner or dwelling quote, then
 * handles the comparison results page that follows it. QuickComparison writes the form from the
 * shared ho and client objects and the per-field values, and formType decides which element ids
 * and which fields it uses. It then clicks Compare or waits for the agent to click it. Comparison
 * reads the results page, records a zero quote when the risk is ineligible, and either moves on or
 * closes the browser. Both methods report progress through infoBox and share the browser,
 * handsFree and dtNow fields. Each polls QRGlobals.CancelQuoting and QRGlobals.NextSite so the
 * agent can stop or skip while it waits for its page element to go away.
 */
using AngleSharp.Html.Parser;
using DocumentFormat.OpenXml.Bibliography;
using DocumentFormat.OpenXml.Office2013.Word;
using CyviRix.Automation;
using CyviRix.EllaNia;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_SouthernOak_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Fills the quick-quote form once per session, then clicks Compare (handsFree) or waits
        /// for the agent to click it. It returns "Closed Unexpectedly" as soon as any field setter
        /// reports "NoPage", and returns "" once the Compare link is gone from the page, quoting is
        /// cancelled, or the agent moves to the next site.
        /// </summary>
        private string QuickComparison()
        {
            // Every status update passes the browser window handle and LogFileName. The last
            // argument is true only on the messages that ask the agent to act, such as verifying
            // the address, answering a question or clicking Compare or Next.
            infoBox.Update(browser.SafehWnd(), "Quick Quote Page", LogFileName, false);
            
            //Start of Quick Quote
            if (!QuickComparisonVisited)
            {
                // The flag is set before any field is written. If a setter returns "Closed
                // Unexpectedly" partway through, a later call skips the whole fill and goes
                // straight to the Compare step with whatever the page already holds.
                QuickComparisonVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
                // Forms whose formType contains "DP" use a different effective-date input id from
                // the other forms. Both branches add the "Change" option, and a "NoPage" result
                // ends the method at once.
                if (formType.Contains("DP")) { if (browser.TextBoxByIdSetValue(@"q2iForm:general_general-tab-content_dateEffectiveInputDate", policyEffectiveDate, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly"; }
                else { if (browser.TextBoxByIdSetValue(@"q2iForm:dateEffective_fldInputDate", policyEffectiveDate, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly"; }
            
                infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName, false);
                // Construction type is chosen by selection, which is how most selects in this
                // method are set. The deductible selects further down are set by option value
                // instead.
                if (browser.SelectListByIdSetBySelection(@"q2iForm:genConstrTypeCombo", constructionType, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName, false);
                if (browser.TextBoxByIdSetValue("q2iForm:general_general-tab-content_intYearBuilt", ho.YearBuilt, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName, false);
                if (browser.TextBoxByIdSetValue("q2iForm:general_general-tab-content_intRenoYearRoof", roofYear, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Square Footage", LogFileName, false);
                // Square footage adds the "Change" option, unlike the year-built and roof-year
                // boxes just above it.
                if (browser.TextBoxByIdSetValue("q2iForm:general_general-tab-content_lngSqFeetTotal", ho.SquareFeet, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("q2iForm:genFNameVal", client.NameFirst, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                // The middle name is written only when it has non-whitespace text, so a null or
                // blank middle name leaves the page field untouched.
                if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("q2iForm:genMNameVal", client.NameMiddle, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("q2iForm:genLNameVal", client.NameLast, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Hydrant", LogFileName, false);
                // Both fire distances are written as they are, with no check that the boxes exist.
                if (browser.TextBoxByIdSetValue(@"q2iForm:general_general-tab-content_lngFireHydrantDistance", fireHydrantDistance, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Station", LogFileName, false);
                if (browser.TextBoxByIdSetValue(@"q2iForm:general_general-tab-content_lngFireStationDistance", fireStationDistance, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Property Address Line 1", LogFileName, false);
                if (browser.TextBoxByIdSetValue(@"q2iForm:general_general-tab-content_strPropertyAddress1", ho.Address, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                if (ho.Address2 != "")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Property Address Line 2", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("q2iForm:genPropAddr2Val", ho.Address2, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                if (browser.TextBoxByIdSetValue(@"q2iForm:general_general-tab-content_strPropertyCity", ho.City, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                // After the city is entered the code pauses one tick, then waits for the Zip4 box
                // to receive a value before it touches the zip field.
                CF.WaitUsingTicks(1);
                DateTime waitStart = System.DateTime.Now;
                // The loop runs while the Zip4 box exists and is still blank, and for at most 10
                // on CF.ElapsedTime measured from waitStart. It ends early if the box disappears
                // or gets a value.
                while (browser.TextBoxByIdExists("q2iForm:genPropZip4Val") && string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("q2iForm:genPropZip4Val")) && CF.ElapsedTime(waitStart) < 10)
                {
                    CF.WaitUsingTicks(1);
                    // If the geocode details table appears during the wait, an attended agent must
                    // confirm the address before filling goes on.
                    if (browser.TableByIdExists("q2iForm:geocode-details-mpContentTable", "NoRegEx"))
                    {
                        if (handsFree)
                        {
                        }
                        else
                        {
                            // The wait below has no timeout of its own, and CF.ElapsedTime keeps
                            // counting while it runs. Once the table closes, the outer loop can
                            // end at once because its 10 limit has passed.
                            infoBox.Update(browser.SafehWnd(), "Verify Address to Continue", LogFileName, true);
                            while (browser.TableByIdExists("q2iForm:geocode-details-mpContentTable", "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                        }
                    }
                }

                // The zip is rewritten only when the full-zip box differs from ho.Zip. A matching
                // value already on the page is left as it is.
                if (browser.TextBoxByIdGetValue(@"q2iForm:general_general-tab-content_strPropertyZipFull") != ho.Zip)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(@"q2iForm:general_general-tab-content_strPropertyZipFull", ho.Zip, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                // Pauses two ticks before the roof shape select is looked for.
                CF.WaitUsingTicks(2);
                // The existence check and the write both use the general_general-tab-content id.
                if (browser.SelectListByIdExists(@"q2iForm:general_general-tab-content_strRoofShape"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName, false);
                    // Roof shape is set with the "Change" and "KeyDown" options. It is the only
                    // select here that passes KeyDown.
                    if (browser.SelectListByIdSetBySelection(@"q2iForm:general_general-tab-content_strRoofShape", roofShape, "Highlight", "NoRegEx", "Change", "KeyDown") == "NoPage") return "Closed Unexpectedly";
                }

                // The wind-mitigation selects are set only when the home has a wind mitigation
                // form and the hurricane deductible is not "Excluded". Each select is skipped
                // while the page shows it disabled, so a disabled list keeps its current choice.
                if(ho.HaveWindMitForm && ho.HurricaneDeductible != "Excluded")
                {
                    if(!browser.SelectListByIdIsDisabled(@"q2iForm:general_general-tab-content_roofCovering"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Cover", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(@"q2iForm:general_general-tab-content_roofCovering", roofCovering, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                    if (!browser.SelectListByIdIsDisabled(@"q2iForm:general_general-tab-content_strOpeningCoverage")) 
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(@"q2iForm:general_general-tab-content_strOpeningCoverage", openingProtection, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                    if (!browser.SelectListByIdIsDisabled(@"q2iForm:general_general-tab-content_strRoofToWallAttach"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Wall Attachment", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(@"q2iForm:general_general-tab-content_strRoofToWallAttach", roofWallConnection, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                    if (!browser.SelectListByIdIsDisabled(@"q2iForm:general_general-tab-content_strRoofDeckAttach"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(@"q2iForm:general_general-tab-content_strRoofDeckAttach", roofDeckAttachment, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                    // Secondary water resistance can appear under either of two ids, the second
                    // with a double underscore. The single-underscore id is tried first, and the
                    // other only when the first is missing or disabled, so at most one of them is
                    // written.
                    if (browser.SelectListByIdExists(@"q2iForm:general_general-tab-content_lngSecnWaterResis") && !browser.SelectListByIdIsDisabled(@"q2iForm:general_general-tab-content_lngSecnWaterResis")) 
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(@"q2iForm:general_general-tab-content_lngSecnWaterResis", secondaryWaterResistance, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                    else if(browser.SelectListByIdExists(@"q2iForm:general_general-tab-content__lngSecnWaterResis") && !browser.SelectListByIdIsDisabled(@"q2iForm:general_general-tab-content__lngSecnWaterResis"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(@"q2iForm:general_general-tab-content__lngSecnWaterResis", secondaryWaterResistance, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                // Stories and units in the building are entered only for forms containing "HO4".
                if (formType.Contains("HO4"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Stories", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("q2iForm:general_general-tab-content_numStoriesInput", stories, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Units", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("q2iForm:general_general-tab-content_wlmNumUnitsInput", unitsInBuilding, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                
                // Personal property replacement cost is set for every form except those containing
                // "DP3", and only if its select exists.
                if (!formType.Contains("DP3") && browser.SelectListByIdExists(@"q2iForm:genPPRCCombo"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property RC", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(@"q2iForm:genPPRCCombo", personalPropertyReplacementCost, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                // The AOP and hurricane deductibles are matched by option value rather than by
                // visible selection, and each is set only when its select exists.
                if (browser.SelectListByIdExists(@"q2iForm:general_general-tab-content_strDedAOP"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting AOP Deductible", LogFileName, false);
                    if (browser.SelectListByIdSetByValue(@"q2iForm:general_general-tab-content_strDedAOP", AOPDeductible, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists(@"q2iForm:general_general-tab-content_strDedHurricane"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName, false);
                    if (browser.SelectListByIdSetByValue(@"q2iForm:general_general-tab-content_strDedHurricane", hurricaneDeductible, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                // Pauses two ticks before the coverage amounts.
                CF.WaitUsingTicks(2);
                // Coverage A is typed only when its box exists and is enabled. It and Coverage C
                // use the KeyPress, DispatchChange and PressTab options instead of the single
                // Change option used elsewhere.
                if (browser.TextBoxByIdExists(@"q2iForm:general_general-tab-content_lngCoverageA") && !browser.TextBoxByIdIsDisabled(@"q2iForm:general_general-tab-content_lngCoverageA"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dwelling Coverage A", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(@"q2iForm:general_general-tab-content_lngCoverageA", coverageA, "Highlight", "NoRegEx", "KeyPress", "DispatchChange", "PressTab") == "NoPage") return "Closed Unexpectedly";
                }

                // This test reads ho.FormType and looks for "HO-3". The other form checks read
                // formType and look for codes such as "HO4", "DP3" and "HO6".
                if (ho.FormType.Contains("HO-3") && browser.SelectListByIdExists("q2iForm:general_general-tab-content_strCovbPrcnt"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Other Structures - Coverage B", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("q2iForm:general_general-tab-content_strCovbPrcnt", coverageBPct, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Personal Property Coverage C", LogFileName, false);
                // Coverage C is written without any existence or disabled check.
                if (browser.TextBoxByIdSetValue(@"q2iForm:general_general-tab-content_lngCoverageC", coverageC, "Highlight", "NoRegEx", "KeyPress", "DispatchChange", "PressTab") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                // After Coverage C is set, Coverage A is read back and passed through
                // CF.GetNumbersOnly. When that gives exactly "0", Coverage C is written once more.
                // This second write happens at most once per fill.
                if (CF.GetNumbersOnly(browser.TextBoxByIdGetValue(@"q2iForm:general_general-tab-content_lngCoverageA")) == "0")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property Coverage C Again", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(@"q2iForm:general_general-tab-content_lngCoverageC", coverageC, "Highlight", "NoRegEx", "KeyPress", "DispatchChange", "PressTab") == "NoPage") return "Closed Unexpectedly";
                }

                // Forms containing "DP3" take liability and medical payments from the L and M
                // selects, and all other forms from the E and F selects. Each select is set only
                // if it exists.
                if (!formType.Contains("DP3"))
                {
                    if (browser.SelectListByIdExists(@"q2iForm:covPerLiabACombo"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Liability - Coverage E", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(@"q2iForm:covPerLiabACombo", coverageE, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }

                    if (browser.SelectListByIdExists(@"q2iForm:covMedPaymentsCombo"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Medical Payments - Coverage F", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(@"q2iForm:covMedPaymentsCombo", coverageF, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                else
                {
                    if (browser.SelectListByIdExists(@"q2iForm:genPersLiabilityCombo"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Liability - Coverage L", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(@"q2iForm:genPersLiabilityCombo", coverageL, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                    if (browser.SelectListByIdExists(@"q2iForm:general_general-tab-content_strCoverageM"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Medical Payments - Coverage M", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(@"q2iForm:general_general-tab-content_strCoverageM", coverageM, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                CF.WaitUsingTicks(2);

                // dtNow is the shared field that the Compare wait also uses. Here it bounds a wait
                // of up to 10 on CF.ElapsedTime for the prior-losses radio group, which also stops
                // once the browser URL no longer contains baseUrl.
                dtNow = System.DateTime.Now;
                while(!browser.RadioButtonByNameExists("q2iForm:general_general-tab-content_hasPriorLosses") && browser.GETURL().Contains(baseUrl) && CF.ElapsedTime(dtNow) < 10) CF.WaitUsingTicks(1);

                // If the radio group still has not appeared after that wait, losses are skipped
                // and filling continues.
                if (browser.RadioButtonByNameExists("q2iForm:general_general-tab-content_hasPriorLosses"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Losses", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("q2iForm:general_general-tab-content_hasPriorLosses", lossesInLast3Years, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.RadioButtonByNameExists("q2iForm:general_general-tab-content_constructedWithEIFS"))
                {
                    // A null or whitespace EIFS answer has to be supplied here. handsFree uses
                    // "No"; otherwise a modal combo box preset to "No" lets the agent choose.
                    if (string.IsNullOrWhiteSpace(EIFS))
                    {
                        if (handsFree) EIFS = "No";
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Select Is risk constructed with EIFS (Enhanced Insulation and Finishing System)?", LogFileName, true);
                            // SetCoordinates fills xCoordinate and yCoordinate, which the dialog
                            // constructor takes next.
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Please Select Is risk constructed with EIFS (Enhanced Insulation and Finishing System?";
                            CB.cboComboBox.DataSource = yesNoList;
                            CB.lblEntry.Text = "EIFS";
                            CB.cboComboBox.SelectedItem = "No";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            EIFS = CB.cboComboBox.Text;
                            // When the agent ticks always-use, the answer is saved as a carrier
                            // default for the current agency user. The Id of an existing entry
                            // with the same default name in CarrierDefaults is reused, or 0 when
                            // there is none.
                            if (CB.chkbxAlwaysUse.Checked) QRFrontDoorClient.SaveCarrierDefaults(new List<QRFrontDoor.CarrierDefault>() { 
                            new QRFrontDoor.CarrierDefault(){AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName= "SouthernOakEIFS", DefaultValue=CB.cboComboBox.Text, Id = CarrierDefaults.FirstOrDefault(x=>x.DefaultName == "SouthernOakEIFS")?.Id ?? 0} });
                            // The dialog reference is dropped once its text and checkbox have been
                            // read.
                            CB = null;
                        }
                    }
                    // Converts the answer to the radio values: "Yes" or "1" gives "1", and
                    // anything else, including "No", gives "0". The converted value is stored back
                    // in the EIFS field.
                    if (EIFS == "Yes" || EIFS == "1") EIFS = "1";
                    else EIFS = "0";
                    infoBox.Update(browser.SafehWnd(), "Setting EIFS", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("q2iForm:general_general-tab-content_constructedWithEIFS", EIFS, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.RadioButtonByNameExists("q2iForm:general_general-tab-content_convictedOfFelony"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting convicted of a felony", LogFileName, false);
                    // The felony answer is clicked as it stands, with no default or conversion
                    // such as EIFS and lawsuit get.
                    if (browser.RadioButtonByNameAndValueClick("q2iForm:general_general-tab-content_convictedOfFelony", felony, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                // Unlike EIFS, the lawsuit question is asked whenever the answer is blank, even
                // when the page has no lawsuit radio group. The dialog and the saved default
                // follow the same steps as the EIFS question above.
                if(string.IsNullOrWhiteSpace(lawsuit))
                {
                    if (handsFree) lawsuit = "No";
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Select Has applicant been involved in a lawsuit against an insurance company?", LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                        CB.txtMessage.Text = "Please Select Has applicant been involved in a lawsuit against an insurance company?";
                        CB.cboComboBox.DataSource = yesNoList;
                        CB.lblEntry.Text = "Lawsuit";
                        CB.cboComboBox.SelectedItem = "No";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        lawsuit = CB.cboComboBox.Text;
                        if (CB.chkbxAlwaysUse.Checked) QRFrontDoorClient.SaveCarrierDefaults(new List<QRFrontDoor.CarrierDefault>() { 
                            new QRFrontDoor.CarrierDefault(){AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName= "SouthernOakLawsuit", DefaultValue=CB.cboComboBox.Text, Id = CarrierDefaults.FirstOrDefault(x=>x.DefaultName == "SouthernOakLawsuit")?.Id ?? 0} });
                        CB = null;
                    }
                }
                // Only the exact text "Yes" maps to "1". Every other value, including "1" itself,
                // becomes "0", and the lawsuit field keeps the converted value.
                if (lawsuit == "Yes") lawsuit = "1";
                else lawsuit = "0";
                if (browser.RadioButtonByNameExists("q2iForm:general_general-tab-content_lawsuitAgainstHOIC"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Lawsuit against an insurance company?", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("q2iForm:general_general-tab-content_lawsuitAgainstHOIC", lawsuit, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.RadioButtonByNameExists("q2iForm:general_general-tab-content_700FtFromCoast"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Distance to Tidal Water", LogFileName, false);
                    // The tidal-water radio is clicked with tidalWater only when the group exists.
                    if (browser.RadioButtonByNameAndValueClick("q2iForm:general_general-tab-content_700FtFromCoast", tidalWater, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                if (formType.Contains("HO6"))
                {
                    if (browser.TextBoxByIdExists("q2iForm:general_general-tab-content_unitFloor"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Floor of Unit", LogFileName, false);
                        // The unit floor is written only for forms containing "HO6" and only when
                        // its box exists, using ho.Floor with the "Highlight" and "Change"
                        // options.
                        browser.TextBoxByIdSetValue("q2iForm:general_general-tab-content_unitFloor", ho.Floor, "Highlight", "Change");
                    }
                }
            }
            // This step runs on every call, including calls after the form was filled once.
            // handsFree clicks Compare with a real click, while attended mode leaves the click to
            // the agent.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Quick Quote Page Complete - Clicked Compare", LogFileName, false);
                browser.LinkByIdClick("q2iForm:start", "Highlight", "RealClick");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Quick Quote Comparison Page Complete.  Verify Entries and Click Compare to continue", LogFileName, true);
            }

            // closed is reset to false, and dtNow restarts so that the first re-click in handsFree
            // mode comes only after 10 on CF.ElapsedTime. Each re-click restarts the count.
            closed = false;
            dtNow = System.DateTime.Now;
            // Waits until the Compare link disappears, which means the page has moved on, or until
            // quoting is cancelled or the agent moves to the next site. This loop has no overall
            // timeout. In handsFree mode Compare is clicked again every 10 seconds while the link remains.
            while (browser.LinkByIdExists("q2iForm:start") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks(1);
                if(handsFree && CF.ElapsedTime(dtNow) > 10)
                {
                    infoBox.Update(browser.SafehWnd(), "Quick Quote Page Complete - Clicked Compare Again", LogFileName, false);
                    browser.LinkByIdClick("q2iForm:start", "Highlight", "RealClick");
                    dtNow = System.DateTime.Now;
                }
            }

            // Reached when the link is gone, quoting is cancelled or the agent moves to the next
            // site. The method returns "" in all three cases, so only the QRGlobals flags tell
            // them apart.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Handles the comparison results page. It checks the tab body text for either
        /// ineligibility phrase and adds a quote-type line to pqMessages, then records a zero quote
        /// or moves on to the full quote. It waits until the tab body div is gone or the agent
        /// cancels or skips, and returns "" on every path.
        /// </summary>
        private string Comparison()
        {
            infoBox.Update(browser.SafehWnd(), "Quote Comparison Page", LogFileName, false);
            bool isIneligible = false;
            // Ineligibility is found by plain substring match on the tab body text. A null or
            // blank text counts as eligible.
            string divText = browser.DivByIdGetText("q2iForm:tabManager_body");
            if (!string.IsNullOrWhiteSpace(divText) && (divText.Contains("This risk does not meet current portfolio eligibility") || divText.Contains("Risk does not meet portfolio eligibility"))) isIneligible = true;
            
            // This check reads ho.FormType, while QuickComparison picks its DP ids from formType.
            // A form type containing "DP" adds the standard quote line to pqMessages, and any
            // other form type adds the second label.
            if (ho.FormType.Contains("DP")) 
            { 
                pqMessages += "Standard Quote.\r\n";
            }
            else 
            { 
                pqMessages += "Golden Leaf Quote.\r\n";
            }

            if (isIneligible)
            {
                // The zero quote carries the ineligibility reason text.
                CreateZeroQuote(@"Risk does not meet portfolio eligibility");
                // In handsFree mode the browser is closed. After one tick the code tries to attach
                // to a page at baseUrl within AttachToPageTimeoutLength, and closes that page too
                // when browser.Exists reports one.
                if (handsFree)
                {
                    browser.Close();
                    CF.WaitUsingTicks(1);
                    browser.AttachToPageByURL(baseUrl, AttachToPageTimeoutLength, true);
                    if(browser.Exists) browser.Close();
                }
                else
                {
                    // Attended mode leaves the browser open and tells the agent to click Next to
                    // see the reason on the quote page.
                    infoBox.Update(browser.SafehWnd(), "Risk Ineligibile- Click Next to return to quote page to get reason not eligible", LogFileName, true);
                }
            }
            else 
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Comparison Results Complete - Clicked Next", LogFileName, false);
                    // For an eligible risk, handsFree clicks the Next link with a real click to go
                    // on to the full quote.
                    browser.LinkByIdClick("q2iForm:buttonSubmit", "Highlight", "RealClick");
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Quick Quote Comparison Results Complete - Click Next to Continue to Full Quote", LogFileName, true);
                }
            }
            
            while (browser.DivByIdExists("q2iForm:tabManager_body", "UseRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);
            // The wait before this return has no timeout. It ends only when the tab body div,
            // matched with the UseRegEx option, disappears, or when quoting is cancelled or the
            // agent moves to the next site.
            return "";
        }
    }
}
