/*
 * Fills in the second policy rating page of a homeowner quote and handles the address validation
 * page. Both methods drive the page through the shared browser helpers and report progress through
 * infoBox. They read quote values from fields shared across the partial class, such as ho, client
 * and the coverage strings, and they update shared state such as addDesc, pqMessages, result and
 * valid. Each method returns an empty string to let the caller go on, or "Closed Unexpectedly"
 * when a checked helper call returns "NoPage". Both end by polling until their page's controls
 * disappear or QRGlobals.NextSite or QRGlobals.CancelQuoting is set.
 */
using OpenQA.Selenium;
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_AmericanTraditions_Home : WebSitePropertyCarrier
    {
        #region Rating2
        /// <summary>
        /// Fills the rating fields once, then either clicks Next (hands-free) or asks the user to
        /// do it. It then watches the page for validation errors until the page goes away. On
        /// hands-free errors it records a zero quote, sets result to "Error" and valid to false,
        /// closes the browser and returns "". Most field writes are guarded so that a closed page
        /// ends the method at once with "Closed Unexpectedly".
        /// </summary>
        private string PolicyRatingPage2HO6HO4()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Rating Page 2", LogFileName);
            // The visited flag means the fields are written only on the first call. If this page
            // is reached again, the method goes straight to the Next click and the error-watching
            // loop, so user edits are not overwritten.
            if (!RatingPage2HO6Visited)
            {
                RatingPage2HO6Visited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName);
                // Coverage C is typed first. The trailing "Blur" argument is passed only here
                // among the text box writes.
                if (browser.TextBoxByIdSetValue("ctl00_phContent_04", coverageC, "Highlight", "Blur") == "NoPage") return "Closed Unexpectedly";

                // HO-6 forms use the liability and medical lists with the "B" suffix; every other
                // form type uses the "A" suffix lists. Both branches set the same two values,
                // coverageE and coverageF.
                if (ho.FormType.Contains("HO-6"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Liability", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_06B", coverageE, "Highlight") == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Medical", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_08B", coverageF, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Liability", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_06A", coverageE, "Highlight") == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Medical", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_08A", coverageF, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // Written only when there is a non-blank description and the page actually shows
                // the other structures box. An empty description leaves the field untouched.
                if (!string.IsNullOrWhiteSpace(unattachedStructureDescription) && browser.TextBoxByIdExists("ctl00_phContent_OtherStructures"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unattached Structure Description", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_OtherStructures", unattachedStructureDescription, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // The wind mitigation lists are filled only when a wind mitigation form exists and
                // hurricane coverage is not "Excluded". When hurricane is excluded, the wind/hail
                // exclusion checkbox further down is checked instead.
                if (ho.HaveWindMitForm && ho.HurricaneDeductible != "Excluded")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Covering", LogFileName);
                    // Roof covering is the only list in this block passed "NoRegEx". The other
                    // lists in the block get only "Highlight".
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardRoofCoverID", roofCovering, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardRoofDeckAttachmentID", roofDeckAttachment, "Highlight") == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Roof Wall Connection", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardRoofWallConnectionID", roofWallConnection, "Highlight") == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardOpenProtectionID", openingProtection, "Highlight") == "NoPage") return "Closed Unexpectedly";


                    infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardRoofShapeID", roofShape, "Highlight") == "NoPage") return "Closed Unexpectedly";

                    // The design speed, wind speed, internal pressure, terrain and debris region
                    // lists are each written only if present on the page. Roof covering, deck
                    // attachment, wall connection, opening protection, roof shape and secondary
                    // water resistance are always written inside this block.
                    if (browser.SelectListByIdExists("ctl00_phContent_RTStandardFBCWindDesignID"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting FBC Wind Speed of Design", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardFBCWindDesignID", windDesign, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }

                    if (browser.SelectListByIdExists("ctl00_phContent_RTStandardFBCWindSpeedID"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting FBC Wind Speed", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardFBCWindSpeedID", windSpeed, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }

                    if (browser.SelectListByIdExists("ctl00_phContent_RTStandardIntPressureDesignID"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Internal Pressure", LogFileName);
                        // Internal pressure is always set to the fixed text "Enclosed" rather than
                        // to a quote value.
                        if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardIntPressureDesignID", "Enclosed", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }


                    if (browser.SelectListByIdExists("ctl00_phContent_RTStandardTerrainID"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Terrain", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardTerrainID", terrain, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }


                    if (browser.SelectListByIdExists("ctl00_phContent_RTStandardWindBorneDebrisRegionID"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Wind Borne Debris Region", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardWindBorneDebrisRegionID", WBDR, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardSecondaryWaterResID", secondaryWaterResistance, "Highlight") == "NoPage") return "Closed Unexpectedly";


                }

                // The roof renovation date comes from ho.UpdateRoofYear and is written only when
                // that text box is on the page.
                if (browser.TextBoxByIdExists("ctl00_phContent_RenovRoofingDate"))
                {
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_RenovRoofingDate", ho.UpdateRoofYear, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }


                //*****************Protection Class
                try
                {
                    // The protection class list is inspected through the Selenium driver, which is
                    // reached only through AutomateChrome. With any other browser type this whole
                    // block is skipped and the list keeps whatever the page shows.
                    if (browser is AutomateChrome)
                    {
                        // Finds the select by id with an XPath query. An empty result means the
                        // control is absent, and the block then does nothing.
                        ReadOnlyCollection<IWebElement> protectionClassControl = ((AutomateChrome)browser)._driver.FindElements(By.XPath("//select[@id=\"ctl00_phContent_02A\"]"));
                        if (protectionClassControl.Count > 0)
                        {
                            var pc = protectionClassControl[0];
                            // A disabled list is left alone, since the page has fixed the value
                            // itself.
                            if (pc.Enabled == true)
                            {
                                if (!string.IsNullOrWhiteSpace(protectionClass))
                                {
                                    // The list is overwritten when either the page shows no
                                    // selection yet or the quote carries its own
                                    // ho.ProtectionClass. A value already on the page is kept only
                                    // when the quote has none.
                                    if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("ctl00_phContent_02A")) || !string.IsNullOrWhiteSpace(ho.ProtectionClass))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Protection Class", LogFileName);
                                        if (browser.SelectListByIdSetBySelection("ctl00_phContent_02A", protectionClass, "Highlight") == "NoPage") return "Closed Unexpectedly";
                                        // Any note tied to the chosen protection class is appended
                                        // to addDesc after two spaces.
                                        if (!string.IsNullOrWhiteSpace(pcAddDesc)) addDesc += "  " + pcAddDesc;
                                    }
                                }
                            }
                        }
                    }
                }
                catch { }
                //*****************Construction
                infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                // Construction type and the deductibles list are always set, with no check that
                // they exist first.
                if (browser.SelectListByIdSetBySelection("ctl00_phContent_12", homeConstruction, "Highlight") == "NoPage") return "Closed Unexpectedly";


                //*****************NHR / HUR Deductibles
                infoBox.Update(browser.SafehWnd(), "Setting NHR / HUR Deductibles", LogFileName);
                if (browser.SelectListByIdSetBySelection("ctl00_phContent_44H", aopHurricane, "Highlight") == "NoPage") return "Closed Unexpectedly";


                //*****************Limited Fungi/Mold Coverage
                if (browser.SelectListByIdExists("ctl00_phContent_56"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Limited Fungi / Mold coverage", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_56", fungusMold, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                //*****************Ordinance or Law
                if (browser.SelectListByIdExists("ctl00_phContent_14"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Ordinance or Law", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_14", ordinanceLaw, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                //***************** Added Loss Assessment
                if (browser.SelectListByIdExists("ctl00_phContent_22"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment Coverage", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_22", lossAssessment, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                //***************** Catastrophic Ground Cover Collapse
                if (browser.SelectListByIdExists("ctl00_phContent_40"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Catastrophic Ground Cover Collapse", LogFileName);
                    // The ground cover collapse list is selected by the fixed option text, not by
                    // a quote value.
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_40", "Catastrophic Ground Cover Collapse", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }



                //*****************Personal Injury
                if (ho.PersonalInjuryCoverage && browser.CheckBoxByIdExists("ctl00_phContent_16"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Injury", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_16", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                //*****************Replacement Cost
                if (ho.OptionalPersonalPropertyReplacementCost)
                {
                    // Contents replacement cost is skipped for a DP-3 form with coverageC of "0".
                    // For example, formType "DP-3" with coverageC "0" leaves box 24 unchecked,
                    // while "HO-3" with "0" still checks it.
                    if (!(formType.Contains("DP-3") && coverageC == "0"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost on Contents", LogFileName);
                        if (browser.CheckBoxByIdCheck("ctl00_phContent_24", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                //*****************Water Backup and Sump Overflow
                if (ho.WaterBackup && browser.CheckBoxByIdExists("ctl00_phContent_32"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Backup and Sump Overflow", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_32", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                //*****************Identity Theft
                if (!ho.IdentityTheft && browser.CheckBoxByIdExists("ctl00_phContent_40I"))
                {
                    infoBox.Update(browser.SafehWnd(), "Unchecking ID Theft", LogFileName);
                    if (browser.CheckBoxByIdUnCheck("ctl00_phContent_40I", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                //*****************Animal Liability
                if (ho.DogLiability && browser.CheckBoxByIdExists("ctl00_phContent_39"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Animal Liability", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_39", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // Box 27 can be checked from two conditions: a "Rental" usage type here, or the
                // longTermRental flag below.
                if (ho.UsageType == "Rental" && browser.CheckBoxByIdExists("ctl00_phContent_27"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Rental to Others", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_27", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                //*****************Excluding Wind/Hail
                if (ho.HurricaneDeductible == "Excluded" && browser.CheckBoxByIdExists("ctl00_phContent_21"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Exclude Wind", LogFileName);
                    browser.CheckBoxByIdCheck("ctl00_phContent_21", "Highlight");
                }

                if (longTermRental && browser.CheckBoxByIdExists("ctl00_phContent_27"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unit Owners Long Term Rental", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_27", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // Special unit owner is checked whenever the box exists, regardless of quote
                // values.
                if (browser.CheckBoxByIdExists("ctl00_phContent_25"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Special Unit Owner", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_25", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                //*****************Protection Devices
                infoBox.Update(browser.SafehWnd(), "Setting Secured Community / Building ", LogFileName);
                // Secured community is always written. Alarm settings then depend on the page
                // layout.
                if (browser.SelectListByIdSetBySelection("ctl00_phContent_37A", gatedCommunity, "Highlight") == "NoPage") return "Closed Unexpectedly";

                // When the single burglar protection list exists, it takes the central station
                // value. Otherwise the separate fire alarm and burglar alarm lists are set.
                if (browser.SelectListByIdExists("ctl00_phContent_BurglarProtection"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Central Station Reporting", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_BurglarProtection", centralStationReporting, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_37C", fireAlarm, "Highlight") == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_37D", burglarAlarm, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ctl00_phContent_FireProtection"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Sprinklers", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_FireProtection", sprinklers, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("ctl00_phContent_37H"))
                {
                    // The accredited builder is picked only when the list exists and a builder
                    // name is known.
                    if (!string.IsNullOrWhiteSpace(accreditedBuilderName))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Accredited Builder", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ctl00_phContent_37H", accreditedBuilderName, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                //*****************Discounts
                if (CF.GetYearsDifferenceFromDate(client.DateOfBirth) > 49)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Senior Discount", LogFileName, false);
                    browser.CheckBoxByIdCheck("ctl00_phContent_37L", "Highlight");
                }

                if (ho.Smokers)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Resident Smokers", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_37E", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                if (ho.WaterDamageExclusion && browser.CheckBoxByIdExists("ctl00_phContent_38"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Water Damage Exclusion", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_38", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                if (ho.WoodBurningStove && browser.CheckBoxByIdExists("ctl00_phContent_37F"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Wood Burning Stove", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_37F", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                //*****************Email Address
                if (ho.EPolicy && CF.IsValidEMail(client.EmailAddress) && browser.CheckBoxByIdExists("ctl00_phContent_37M"))
                {
                    infoBox.Update(browser.SafehWnd(), "Keeping Electronic Policy Delivery checked", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_37M", "Highlight") == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_bioEmail_bioEmail", client.EmailAddress, "Highlight") == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_bioEmail_emlVal2", client.EmailAddress, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                else if (!ho.EPolicy)
                {
                    infoBox.Update(browser.SafehWnd(), "Unchecking Electronic Policy Delivery", LogFileName);
                    if (browser.CheckBoxByIdUnCheck("ctl00_phContent_37M", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                //*****************Hardiplank
                if ((ho.Construction == "Hardiplank Siding") || (ho.ConstructionType == "Mixed Masonry-Frame" && ho.FrameConstruction == "Hardiplank Siding"))
                {
                    if (browser.CheckBoxByIdExists("ctl00_phContent_37I"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Hardiplank Siding", LogFileName);
                        if (browser.CheckBoxByIdCheck("ctl00_phContent_37I", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                //*****************Proof of alarms
                if (!string.IsNullOrWhiteSpace(proofOfInstallationBurglarOrFire))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Proof of Fire / Burglar Alarm ", LogFileName);
                    browser.SelectListByIdSetBySelection("ctl00_phContent_ProofofFireBurglarInstallation", proofOfInstallationBurglarOrFire, "Highlight");
                }

                // Repeats the electronic delivery and email logic after the proof of alarm list
                // has been set.
                if (ho.EPolicy && CF.IsValidEMail(client.EmailAddress) && browser.CheckBoxByIdExists("ctl00_phContent_37M"))
                {
                    infoBox.Update(browser.SafehWnd(), "Keeping Electronic Policy Delivery checked", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_37M", "Highlight") == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_bioEmail_bioEmail", client.EmailAddress, "Highlight") == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_bioEmail_emlVal2", client.EmailAddress, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                else if (!ho.EPolicy)
                {
                    infoBox.Update(browser.SafehWnd(), "Unchecking Electronic Policy Delivery", LogFileName);
                    if (browser.CheckBoxByIdUnCheck("ctl00_phContent_37M", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // Checked only when the quote reports lapses as exactly "Yes".
                if (ho.AnyLapses == "Yes" && browser.CheckBoxByIdExists("ctl00_phContent_50"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking No Prior Insurance or Lapse in Coverage", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_50", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                //*****************Flood
                if (browser.SelectListByIdGetSelection("FloodHazards") == "Select One")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Any Flooding Hazards", LogFileName);
                    if (browser.SelectListByIdSetBySelection("FloodHazards", "No", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                // Current flood coverage is answered only while it still shows "Select One". The
                // answer comes from the client's flood order fetched by client id.
                if (browser.SelectListByIdGetSelection("FloodPolicy") == "Select One")
                {
                    Flood floodOrder = CyviRix.EllaNia.QRFrontDoorClient.GetFloodById(client.Id);
                    // Only a found flood order with carrier type "NFIP" or "Private" counts as
                    // existing coverage. A null order or any other carrier type sets the answer to
                    // "No".
                    if (floodOrder != null && (floodOrder.CarrierType == "NFIP" || floodOrder.CarrierType == "Private"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Current Flood Coverage", LogFileName);
                        if (browser.SelectListByIdSetBySelection("FloodPolicy", "Yes", "Highlight") == "NoPage") return "Closed Unexpectedly";

                        // A blank flood carrier name falls back to "Other". The policy number
                        // below is always "Other".
                        string floodInsuranceCarrier = !string.IsNullOrWhiteSpace(floodOrder.FloodCarrier) ? floodOrder.FloodCarrier : "Other";

                        infoBox.Update(browser.SafehWnd(), "Setting Flood Insurance Carrier", LogFileName);
                        if (browser.TextBoxByIdSetValue("FloodInsuranceCarrier", floodInsuranceCarrier, "Highlight") == "NoPage") return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), "Setting Flood Policy Number", LogFileName);
                        if (browser.TextBoxByIdSetValue("FloodPolicyNumber", "Other", "Highlight") == "NoPage") return "Closed Unexpectedly";

                        // Some Flood Zones are set none editable
                        if (!browser.TextBoxByIdIsDisabled("ctl00_phContent_FloodZone") && string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("ctl00_phContent_FloodZone")))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Flood Zone", LogFileName);
                            if (browser.TextBoxByIdSetValue("ctl00_phContent_FloodZone", floodOrder.FloodZone, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Current Flood Coverage", LogFileName);
                        if (browser.SelectListByIdSetBySelection("FloodPolicy", "No", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                }


            }
            //*****************Click Next

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                if (browser.ButtonByIdClick("ctl00_phContent_btnNext", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Policy Rating page complete. Verify Entries and Click Next", LogFileName, true);
            }

            // Holds the last error text shown, so the same errors are not reported or turned into
            // a zero quote again on every poll.
            string shownErrors = null;
            // Loops while either the proof of alarm list or the secured community list is still on
            // the page, which is taken as page 2 still showing. It also stops as soon as QRGlobals
            // asks to move to the next site or to cancel quoting.
            while ((browser.SelectListByIdExists("ctl00_phContent_ProofofFireBurglarInstallation", LogFileName) || browser.SelectListByIdExists("ctl00_phContent_37A")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                if (browser.DivByClassExists("pageErrors"))
                {
                    List<string> errorList = new List<string>();
                    // Error items are read through the Selenium driver only for AutomateChrome.
                    // With other browsers errorList stays empty.
                    if (browser is AutomateChrome)
                    {
                        ReadOnlyCollection<IWebElement> pageErrors = ((AutomateChrome)browser)._driver.FindElements(By.XPath("//ul[@class=\"pageErrors\"]"));
                        if (pageErrors.Count > 0)
                        {
                            IWebElement ul = pageErrors[0];
                            // Within the <ul>, find all <li> elements
                            var listItems = ul.FindElements(By.XPath(".//li"));
                            // Takes the text of every li under the first ul with class pageErrors,
                            // one entry per error.
                            errorList = listItems.Select(x => x.Text).ToList();
                        }
                    }

                    if (errorList.Count > 0)
                    {
                        // An error offering limited water damage is handled automatically by
                        // checking the water damage exclusion (38) and limited water damage (23),
                        // then clicking Next again. The loop continues without the usual pause and
                        // without recording the error.
                        if (errorList.Any(x => x.Contains("You may add limited water damage")))
                        {
                            addDesc += " Full Water Damage unavailable. Added Limited Water Damage";
                            infoBox.Update(browser.SafehWnd(), "Checking Water Damage Exclusion", LogFileName);
                            if (browser.CheckBoxByIdCheck("ctl00_phContent_38", "Highlight") == "NoPage") return "Closed Unexpectedly";

                            infoBox.Update(browser.SafehWnd(), "Setting Limited Water Damage", LogFileName);
                            if (browser.CheckBoxByIdCheck("ctl00_phContent_23", "Highlight") == "NoPage") return "Closed Unexpectedly";

                            //*****************Click Next
                            infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                            if (browser.ButtonByIdClick("ctl00_phContent_btnNext", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                            continue;
                        }
                    }

                    // Errors are compared as one newline-joined string. An empty list joins to "",
                    // which differs from the initial null, so even a first pass with no readable
                    // items is treated as new.
                    string currentErrors = string.Join(Environment.NewLine, errorList);
                    // Unchanged errors only cause a short wait, so a zero quote is recorded once
                    // for each distinct set of errors.
                    if (currentErrors == shownErrors)
                    {
                        CF.WaitUsingTicks(1);
                        continue;
                    }
                    shownErrors = currentErrors;

                    string errorString = "";
                    // One error is shown as is. Two or more give a generic message, and the full
                    // list is appended to pqMessages with a blank line between entries.
                    if (errorList.Count == 1)
                    {
                        errorString = errorList[0];
                    }
                    else
                    {
                        errorString = "Multiple errors on page. Verify information.";
                        pqMessages += string.Join($"{Environment.NewLine}{Environment.NewLine}", errorList);
                    }

                    infoBox.Update(browser.SafehWnd(), errorString, LogFileName);
                    // Hands-free mode gives up on the first new error set: it records a zero
                    // quote, marks the quote invalid, closes the browser and returns "" so the
                    // caller moves on.
                    if (handsFree)
                    {
                        CreateZeroQuote(errorString, "", pqMessages);
                        result = "Error";
                        valid = false;
                        browser.Close();
                        return "";
                    }
                    else
                    {
                        // In interactive mode a zero quote is recorded each time a new set of
                        // errors is found, while the user is asked to fix them or close the site.
                        CreateZeroQuote(errorString, "", pqMessages);
                        infoBox.Update(browser.SafehWnd(), "Fix errors or Close site to continue with next quote", LogFileName, true);
                    }
                }
                // Pauses between polls so the loop does not spin while the page is still showing.
                CF.WaitUsingTicks(1);
            }
            // Reached once page 2 is gone or quoting was skipped or cancelled.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        #endregion Rating2

        #region Address Page
        /// <summary>
        /// Handles the address validation step by accepting the suggested address. In hands-free
        /// mode it clicks the button; otherwise it asks the user to do so. It then waits until the
        /// button disappears or QRGlobals signals to skip or cancel. Returns "Closed Unexpectedly"
        /// only when the click finds no page.
        /// </summary>
        private string PolicyRatingAddressValidation()
        {
            infoBox.Update(browser.SafehWnd(), "Address Validation Page", LogFileName);
            // The visited flag is set here, but nothing else in this method reads it.
            if (!AddressValidationVisited)
            {
                AddressValidationVisited = true;
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Use Suggested Address", LogFileName);
                // Uses the update address button, so the suggested address is taken rather than
                // the entered one.
                if (browser.ButtonByIdClick("ctl00_phContent_wucAddressValidator_btnUpdateAddress", "Highlight") == "NoPage") return "Closed Unexpectedly";

            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify address then click Use Suggested Address to continue", LogFileName, true);
            }

            while (browser.ButtonByIdExists("ctl00_phContent_wucAddressValidator_btnUpdateAddress") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            // The wait above ends when the button leaves the page, which is taken to mean the next
            // page is loading.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        #endregion Address Page
    }
}
