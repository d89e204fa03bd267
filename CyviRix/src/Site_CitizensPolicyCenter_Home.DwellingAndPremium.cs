/*
 * Drives three pages of an online quoting wizard through the shared `browser` automation object,
 * filling dwelling, construction and wind-mitigation fields from values already held on the class,
 * then reads the resulting premium. A fourth method handles pages the wizard flow does not
 * recognise. Each page method returns an empty string when it is done, "Closed Unexpectedly" as
 * soon as any browser call reports "NoPage", or an error message when hands-free mode gives up on
 * the quote. The dwelling and construction pages fill fields only on their first call, guarded by
 * per-page visited flags. Each of the three page methods then waits in a polling loop until its
 * own marker element disappears or the global NextSite or CancelQuoting flag is set. PremiumPage
 * uses `wo` to remember the last premium it saved, so a repeated total is not saved twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRix.Automation;
using static CyviRix.QRGlobals;

namespace CyviRix
{
    using AngleSharp.Common;
    public sealed partial class Site_CitizensPolicyCenter_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Fills the dwelling form and then waits until the page is left. Every field write checks
        /// for "NoPage" and aborts with "Closed Unexpectedly". Each write is followed by
        /// WaitForComplete and CF.WaitUsingTicks, so the page can react (for example by showing
        /// dependent lists) before the next field is read or set.
        /// </summary>
        private string DwellingPage()
        {
            infoBox.Update(browser.SafehWnd(), "Dwelling Page", LogFileName);
            // Fields are written only on the first call for this page. On later calls the method
            // skips straight to navigation and the wait loop, so whatever is currently on the page
            // is left as it is.
            if (!DwellingPageVisited)
            {
                // The flag is set before any field is written, so an early "Closed Unexpectedly"
                // return still counts as a visit and a later call will not refill the form.
                DwellingPageVisited = true;
                // Because of the short-circuit &&, the option list is read only for DP-3 policies.
                // For DP-3, a residenceType that is not among the list's options falls back to
                // "Unit Owner". In every other case residenceType is selected as given.
                if (policyType.Contains("DP-3") && !browser.SelectListByNameGetAllSelectionsReturnList("ResidenceType", new[] { "UseRegEx" }).Contains(residenceType))
                {
                    addDesc += $"Residence Type set as Unit Owner.\r\n";
                    if (browser.SelectListByNameSetBySelection("ResidenceType", "Unit Owner", new[] { "Highlight", "UseRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Residence Type", LogFileName);
                    if (browser.SelectListByNameSetBySelection("ResidenceType", residenceType, new[] { "Highlight", "UseRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                browser.WaitForComplete();
                CF.WaitUsingTicks();

                // The number-of-families list appears only on some forms, so its existence is
                // checked before setting it. A missing list is simply skipped.
                if (browser.SelectListByNameExists("NumOfFamilies", new[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Families", LogFileName);
                    if (browser.SelectListByNameSetBySelection("NumOfFamilies", numberOfFamilies, new[] { "Highlight", "UseRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();
                }

                infoBox.Update(browser.SafehWnd(), "Setting Occupancy", LogFileName);
                if (browser.SelectListByNameSetBySelection("Occupancy", occupancy, new[] { "Highlight", "UseRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";
                browser.WaitForComplete();
                CF.WaitUsingTicks();

                infoBox.Update(browser.SafehWnd(), "Setting Usage", LogFileName);
                if (browser.SelectListByNameSetBySelection("Usage", usage, new[] { "Highlight", "UseRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";
                browser.WaitForComplete();
                CF.WaitUsingTicks();

                // monthsUnoccupied holds pairs. The entry whose Item1 is "NoMonthsOccupied" is
                // ticked by checkbox name, and every other entry is ticked by checkbox value using
                // Item2. Item2 is also shown in the status text.
                foreach (var m in monthsUnoccupied)
                {
                    infoBox.Update(browser.SafehWnd(), $"Checking {m.Item2}", LogFileName);
                    if (m.Item1 == "NoMonthsOccupied")
                    {
                        if (browser.CheckBoxByNameCheck(m.Item1, new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    else
                    {
                        if (browser.CheckBoxByValueCheck(m.Item2, new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();
                }

                // Proof of residence is touched only when the list exists and the occupancy/usage
                // pair is Owner Occupied + Primary, Tenant Occupied + Primary, or Tenant Occupied
                // + Rental Property. Any other combination leaves the list unchanged.
                if (browser.SelectListByNameExists("ProofOfPrimaryResidence", new[] {"UseRegEx"}))
                {
                    if ((occupancy == "Owner Occupied" && usage == "Primary")
                        || (occupancy == "Tenant Occupied" && (usage == "Primary" || usage == "Rental Property")))
                    {
                        // A value that is already set skips both the hands-free default and the
                        // prompt, and goes straight to selection.
                        if (string.IsNullOrWhiteSpace(proofOfPrimaryResidency))
                        {
                            // Only "Primary" or "Rental Property" usage can reach this point.
                            // Hands-free mode therefore picks the fixed licence option for Primary
                            // and "None" for the rental case (Tenant Occupied + Rental Property).
                            if (QRGlobals.handsFree)
                            {
                                if (usage == "Primary") proofOfPrimaryResidency = "Redacted Florida Drivers License";
                                else proofOfPrimaryResidency = "None";
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Please Select Proof of Primary Residence", LogFileName, true);
                                SetCoordinates();

                                // The key name differs for DP-3 policies. It is used only when
                                // saving the user's choice as a carrier default, so DP-3 and other
                                // policy types keep separate defaults.
                                string nameForDefault = string.Empty;
                                if (policyType.Contains("DP-3")) nameForDefault = "CitizensDP3ProofOfPrimaryResidency";
                                else nameForDefault = "CitizensProofOfPrimaryResidency";
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                                CB.txtMessage.Text = "Select Proof of Primary Residence";
                                CB.lblEntry.Text = "Proof of Primary Residence:";
                                // The dialog offers exactly the options read from the page's own
                                // list, preselected to "None". ShowDialog blocks until the user
                                // closes it, after which the combo's text becomes the value to
                                // select.
                                CB.cboComboBox.DataSource = browser.SelectListByNameGetAllSelectionsReturnList("ProofOfPrimaryResidence", new[] {"UseRegEx"});
                                CB.cboComboBox.SelectedItem = "None";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                proofOfPrimaryResidency = CB.cboComboBox.Text;

                                // Save Default
                                if (CB.chkbxAlwaysUse.Checked)
                                {
                                    // When "always use" is ticked, one default record is saved
                                    // under nameForDefault. Its Id is taken from an existing
                                    // CarrierDefaults entry with that same name, or is 0 when none
                                    // exists.
                                    var c = new List<QRFrontDoor.CarrierDefault>();
                                    c.Add(new QRFrontDoor.CarrierDefault
                                    {
                                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                        Carrier_Id = Carrier_Id,
                                        DefaultName = nameForDefault,
                                        DefaultValue = CB.cboComboBox.Text,
                                        Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == nameForDefault)?.Id ?? 0
                                    });
                                    QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(c);
                                }
                            }
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Proof of Primary Residence", LogFileName);
                        if (browser.SelectListByNameSetBySelection("ProofOfPrimaryResidence", proofOfPrimaryResidency, new[] { "Highlight", "UseRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                        browser.WaitForComplete();
                        CF.WaitUsingTicks();
                    }
                }
                // Burglar alarm and sprinklers are optional lists and are set only when present.
                // The fire alarm list between them is set without an existence check.
                if (browser.SelectListByNameExists("BurglarAlarm", new[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName);
                    if (browser.SelectListByNameSetBySelection("BurglarAlarm", burglarAlarm, new[] { "Highlight", "UseRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();
                }

                infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName);
                if (browser.SelectListByNameSetBySelection("FireAlarm", fireAlarm, new[] { "Highlight", "UseRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";
                browser.WaitForComplete();
                CF.WaitUsingTicks();

                if (browser.SelectListByNameExists("SprinklerSystem", new[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Sprinklers", LogFileName);
                    if (browser.SelectListByNameSetBySelection("SprinklerSystem", sprinklers, new[] { "Highlight", "UseRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();
                }

                // The older mobile home surcharge is a radio group inside a div. The div's
                // presence decides whether mhSurcharge is clicked.
                if (browser.DivByIdExists("OlderMobileHomeSurcharge", new[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Older Mobile Home Surcharge", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("OlderMobileHomeSurcharge", mhSurcharge, new[] { "Highlight", "UseRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();
                }
            }

            // Hands-free mode clicks Next itself. Interactive mode only asks the user to verify
            // and click, and both paths then fall into the wait loop below.
            if (QRGlobals.handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                if (browser.DivByIdClick("SubmissionWizard-Next", new[] {"Highlight", "NoRegEx"}) == "NoPage")
                    return "Closed Unexpectedly";
                browser.WaitForComplete();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Dwelling Page complete.  Verify Information and Click Next",
                    LogFileName, true);
            }

            // The loop runs while the Usage list is still on the page, which means the page has
            // not been left. showedMsg stops the error check after the first error is reported.
            // After that, interactive mode just keeps waiting for the user to correct the page and
            // advance, or for NextSite/CancelQuoting to be set.
            bool showedMsg = false;
            while (browser.SelectListByNameExists("Usage", new[] {"UseRegEx"}) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks();
                if (!showedMsg)
                {
                    var errorList = CheckForErrors();
                    if (errorList.Count() >= 1)
                    {
                        showedMsg = true;
                        var errorMsg = "Multiple Errors on Page";
                        // A single error is shown verbatim. Two or more are summarised as
                        // "Multiple Errors on Page", and in hands-free mode the full list is also
                        // appended to pqMessages.
                        if (errorList.Count() == 1) errorMsg = errorList[0];
                        if (QRGlobals.handsFree)
                        {
                            if (errorList.Count() > 1)
                                pqMessages += String.Join(Environment.NewLine, errorList);
                            // Hands-free failure runs in this order: save the draft, read the
                            // policy id, record a zero quote carrying the message and pqMessages,
                            // mark the run invalid, log out, and return the message to the caller.
                            SaveDraft();
                            string pid = GetPolicyId();
                            CreateZeroQuote(errorMsg, pid, pqMessages);
                            valid = false;
                            LogOut(true);
                            return errorMsg;
                        }

                        infoBox.Update(browser.SafehWnd(), errorMsg + ". Correct to continue with quote.", LogFileName, true);
                    }
                 }
              
            }
            // Reaching here means the Usage list is gone or a global flag ended the wait. The
            // empty return tells the caller to continue with the next page.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName); 
            return "";
        }
        
        /// <summary>
        /// Fills the construction page, including either the mobile-home tab or the wind-mitigation
        /// tab, and then requests the premium estimate. After that it waits for the page to close,
        /// trying one automatic repair for a known deductible error before giving up in hands-free
        /// mode. Like DwellingPage, it fills fields only on its first call and returns "Closed
        /// Unexpectedly" on any "NoPage".
        /// </summary>
        private string DwellingConstructionPage()
        {
            infoBox.Update(browser.SafehWnd(), "Dwelling Construction Page", LogFileName);
            // Same once-only rule as the dwelling page. The flag is set before filling, so an
            // aborted fill is not repeated.
            if (!DwellingConstructionPageVisited)
            {
                DwellingConstructionPageVisited = true;
                // Stories, units in building and year built are text boxes that appear only for
                // some dwelling types. Each one is written only if it exists.
                if (browser.TextBoxByNameExists("NumStories", new[] {"UseRegEx"}))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName);
                    if (browser.TextBoxByNameSetValue("NumStories", stories,
                            new[] { "Highlight", "UseRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();
                }

                if (browser.TextBoxByNameExists("NumUnitsBuilding", new[] {"UseRegEx"}))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Units In building", LogFileName);
                    if (browser.TextBoxByNameSetValue("NumUnitsBuilding", unitsInBuilding,
                            new[] { "Highlight", "UseRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();
                }

                if (browser.TextBoxByNameExists("YearBuilt", new[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                    if (browser.TextBoxByNameSetValue("YearBuilt", ho.YearBuilt,
                            new[] { "Highlight", "UseRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();
                }

                if (browser.SelectListByNameExists("ConstructionType", new[] {"UseRegEx"}))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                    if (browser.SelectListByNameSetBySelection("ConstructionType", constructionType, new[] { "Highlight", "UseRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();
                }

                if (browser.SelectListByNameExists("NumberofUnitsFireDivision", new[] {"UseRegEx"}))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Units if Fire Wall", LogFileName);
                    if (browser.SelectListByNameSetBySelection("NumberofUnitsFireDivision", unitsInFirewall,
                            new[] { "Highlight", "UseRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();
                }

                if (browser.SelectListByNameGetSelection("BCEGS", new[] {"UseRegEx"}) == "<none>")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting BCEG", LogFileName);
                    if (browser.SelectListByNameSetBySelection("BCEGS", bceg, new[] { "Highlight", "UseRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();
                }

                // There are two mutually exclusive branches. A mobile-home tab gets the ANSI
                // credit and location fields. Otherwise a construction panel set gets the
                // wind-loss-mitigation tab and its roof and opening fields.
                if (browser.DivByIdExists("HODwellingConstructionPanelSet-MobileHomeTab", new[] {"UseRegEx"}))
                {
                    // The tab is clicked only when the ANSI radio group is not already visible,
                    // which avoids toggling an open tab. A tab switch gets a longer wait of 5
                    // ticks.
                    if (!browser.DivByIdIsVisible("MobileHomeANSIASCE", new[] {"UseRegEx"}))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Mobile Home", LogFileName);
                        if (browser.DivByIdClick("HODwellingConstructionPanelSet-MobileHomeTab",
                                new[] { "Highlight", "UseRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                        browser.WaitForComplete();
                        CF.WaitUsingTicks(5);
                    }
                        
                    if (browser.DivByIdExists("MobileHomeANSIASCE", new[] {"UseRegEx"}))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting ANSI/ASCE Credit Apply?", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick("MobileHomeANSIASCE", mhANSI,
                                new[] { "Highlight", "UseRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                        browser.WaitForComplete();
                        CF.WaitUsingTicks();
                    }
                    // The location list is written only when it exists and is enabled, since a
                    // disabled list cannot take a selection.
                    if (browser.SelectListByNameExists("HODwellingConstructionMHDV-LocationType", new[] { "UseRegEx" }) && !browser.SelectListByNameIsDisabled("HODwellingConstructionMHDV-LocationType", new[] { "UseRegEx" }))
                    {
                        var mhLocs = browser.SelectListByNameGetAllSelectionsReturnList("HODwellingConstructionMHDV-LocationType", new[] { "UseRegEx" });
                        if (mhLocs.Contains("<none>")) mhLocs.Remove("<none>");
                        if (mhLocs.Count == 1) mhLocation = mhLocs[0];
                        infoBox.Update(browser.SafehWnd(), "Setting Mobile Home Location", LogFileName);
                        if (browser.SelectListByNameSetBySelection("HODwellingConstructionMHDV-LocationType", mhLocation, new[] { "Highlight", "UseRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                        browser.WaitForComplete();
                        CF.WaitUsingTicks();
                    }
                }
                else if (browser.DivByIdExists("HODwellingConstructionPanelSet", new[] {"UseRegEx"}))
                {
                    // The WLM tab is clicked on every first visit to this branch, without checking
                    // whether it is already open. Each mitigation list below is then set only
                    // while it is enabled.
                    infoBox.Update(browser.SafehWnd(), "Clicked WLM", LogFileName);
                    if (browser.DivByIdClick("HODwellingConstructionPanelSet-WLMTab", new[] { "Highlight", "UseRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks(5);
                    if (!browser.SelectListByNameIsDisabled("MitBldgGrpExt", new[] {"UseRegEx"}))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting WLM Building Type", LogFileName);
                        if (browser.SelectListByNameSetBySelection("MitBldgGrpExt", buildingType,
                                new[] { "Highlight", "UseRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                        browser.WaitForComplete();
                        CF.WaitUsingTicks();
                    }

                    if (!browser.SelectListByNameIsDisabled("MitRoofCoverExt", new[] {"UseRegEx"}))
                    {
                        // Roof cover is resolved in a chain. A single real option always wins.
                        // Otherwise, if roofCover is not offered, GetRoofCovering derives one from
                        // ho.RoofCovering, the feature chart, the policy type and the offered
                        // options. If that result is still not offered, "Unknown" is used when
                        // available. Whatever value remains is then selected.
                        var roofCovers =
                            browser.SelectListByNameGetAllSelectionsReturnList("MitRoofCoverExt", new[] { "UseRegEx" });
                        if (roofCovers.Contains("<none>")) roofCovers.Remove("<none>");
                        if (roofCovers.Count == 1) roofCover = roofCovers[0];
                        if (!roofCovers.Contains(roofCover))
                        {
                            roofCover = GetRoofCovering(ho.RoofCovering, windMitFeatureChart, policyType, roofCovers);
                        }
                        if (!roofCovers.Contains(roofCover) && roofCovers.Contains("Unknown")) roofCover = "Unknown";

                        infoBox.Update(browser.SafehWnd(), "Setting Roof Cover", LogFileName);
                        if (browser.SelectListByNameSetBySelection("MitRoofCoverExt", roofCover, new[] { "Highlight", "UseRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                        browser.WaitForComplete();
                        CF.WaitUsingTicks();
                    }

                    if (!browser.SelectListByNameIsDisabled("MitRoofShapeExt", new[] {"UseRegEx"}))
                    {
                        var roofShapes = browser.SelectListByNameGetAllSelectionsReturnList("MitRoofShapeExt",
                            new[] { "UseRegEx" });
                        if (roofShapes.Contains("<none>")) roofShapes.Remove("<none>");
                        if (roofShapes.Count == 1) roofShape = roofShapes[0];
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
                        if (browser.SelectListByNameSetBySelection("MitRoofShapeExt", roofShape, new[] { "Highlight", "UseRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                        browser.WaitForComplete();
                        CF.WaitUsingTicks();
                    }

                    if (!browser.SelectListByNameIsDisabled("MitRoofDeckAttExt", new[] {"UseRegEx"}))
                    {
                        // Roof deck is resolved in order. A single real option wins. Otherwise, if
                        // the configured value is not offered, "Reinforced Concrete Roof Deck" is
                        // mapped to "Level C". Any other unmatched value becomes "Unknown" when
                        // that option exists, and a value already offered is kept.
                        var roofDecks =
                            browser.SelectListByNameGetAllSelectionsReturnList("MitRoofDeckAttExt", new[] { "UseRegEx" });
                        if (roofDecks.Contains("<none>")) roofDecks.Remove("<none>");
                        if (roofDecks.Count == 1) roofDeckAttachment = roofDecks[0];
                        else if (!roofDecks.Contains(roofDeckAttachment))
                        {
                            if (roofDeckAttachment == "Reinforced Concrete Roof Deck") roofDeckAttachment = "Level C";
                            else if (roofDecks.Contains("Unknown")) roofDeckAttachment = "Unknown";
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName);
                        if (browser.SelectListByNameSetBySelection("MitRoofDeckAttExt", roofDeckAttachment, new[] { "Highlight", "UseRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                        browser.WaitForComplete();
                        CF.WaitUsingTicks();
                    }

                    if (!browser.SelectListByNameIsDisabled("MitRoofWallConnExt", new[] {"UseRegEx"}))
                    {
                        var rwcs =
                            browser.SelectListByNameGetAllSelectionsReturnList("MitRoofWallConnExt", new[] { "UseRegEx" });
                        if (rwcs.Contains("<none>")) rwcs.Remove("<none>");
                        if (rwcs.Count == 1) roofWallConnection = rwcs[0];
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Wall Connection", LogFileName);
                        if (browser.SelectListByNameSetBySelection("MitRoofWallConnExt", roofWallConnection, new[] { "Highlight", "UseRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                        browser.WaitForComplete();
                        CF.WaitUsingTicks();
                    }

                    if (!browser.SelectListByNameIsDisabled("MitSecWaterResExt", new[] {"UseRegEx"}))
                    {
                        var swrs = browser.SelectListByNameGetAllSelectionsReturnList("MitSecWaterResExt",
                            new[] { "UseRegEx" });
                        if (swrs.Contains("<none>")) swrs.Remove("<none>");
                        if (swrs.Count == 1) secondaryWaterResistance = swrs[0];
                        infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName);
                        if (browser.SelectListByNameSetBySelection("MitSecWaterResExt", secondaryWaterResistance, new[] { "Highlight", "UseRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                        browser.WaitForComplete();
                        CF.WaitUsingTicks();
                    }

                    if (!browser.SelectListByNameIsDisabled("MitOpenProtExt", new[] {"UseRegEx"}))
                    {
                        var ops = browser.SelectListByNameGetAllSelectionsReturnList("MitOpenProtExt",
                            new[] { "UseRegEx" });
                        if (ops.Contains("<none>")) ops.Remove("<none>");
                        if (ops.Count == 1) openingProtection = ops[0];
                        infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName);
                        if (browser.SelectListByNameSetBySelection("MitOpenProtExt", openingProtection,
                                new[] { "Highlight", "UseRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                        browser.WaitForComplete();
                        CF.WaitUsingTicks();
                    }

                    // The two FBC lists may be missing entirely, so both existence and enabled
                    // state are checked before applying the same single-option rule.
                    if (browser.SelectListByNameExists("MitFBCWindSpeedExt", new[] {"UseRegEx"}) && !browser.SelectListByNameIsDisabled("MitFBCWindSpeedExt", new[] {"UseRegEx"}))
                    {
                        var fbcSpeeds =
                            browser.SelectListByNameGetAllSelectionsReturnList("MitFBCWindSpeedExt", new[] { "UseRegEx" });
                        if (fbcSpeeds.Contains("<none>")) fbcSpeeds.Remove("<none>");
                        if (fbcSpeeds.Count == 1) windSpeed = fbcSpeeds[0];
                        infoBox.Update(browser.SafehWnd(), "Setting FBC Wind Speed", LogFileName);
                        if (browser.SelectListByNameSetBySelection("MitFBCWindSpeedExt", windSpeed, new[] { "Highlight", "UseRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                        browser.WaitForComplete();
                        CF.WaitUsingTicks();
                    }

                    if (browser.SelectListByNameExists("MitFBCWindDesignExt", new[] { "UseRegEx" }) && !browser.SelectListByNameIsDisabled("MitFBCWindDesignExt", new[] { "UseRegEx" }))
                    {
                        var fbcDesigns =
                            browser.SelectListByNameGetAllSelectionsReturnList("MitFBCWindDesignExt", new[] { "UseRegEx" });
                        if (fbcDesigns.Contains("<none>")) fbcDesigns.Remove("<none>");
                        if (fbcDesigns.Count == 1) windDesign = fbcDesigns[0];
                        infoBox.Update(browser.SafehWnd(), "Setting FBC Wind Design", LogFileName);
                        if (browser.SelectListByNameSetBySelection("MitFBCWindDesignExt", windDesign, new[] { "Highlight", "UseRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                        browser.WaitForComplete();
                        CF.WaitUsingTicks();
                    }
                }
            }       

            if (QRGlobals.handsFree)
            {
                // Hands-free mode clicks Premium Estimate. While the clearinghouse notice is
                // visible, the click is repeated until CF.ElapsedTime from start reaches 20. After
                // that the method moves on to the wait loop either way.
                infoBox.Update(browser.SafehWnd(), "Clicked Premium Estimate", LogFileName);
                if (browser.DivByIdClick("QuoteOrReview", new[] {"Highlight", "UseRegEx"}) == "NoPage") return "Closed Unexpectedly";
                browser.WaitForComplete();
                CF.WaitUsingTicks();
                var start = DateTime.Now;
                while (browser.DivByTextIsVisible("must be submitted through the Clearinghouse", new[] {"UseRegEx"}) && CF.ElapsedTime(start) < 20)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Premium Estimate", LogFileName);
                    if (browser.DivByIdClick("QuoteOrReview", new[] {"Highlight", "UseRegEx"}) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Dwelling Construction Page complete.  Verify Information and Click Premium Estimate",
                    LogFileName, true);
            }

            // The loop waits while the construction page's title bar exists. Until an error has
            // been reported, every pass checks the page for errors and tries to repair them.
            bool showedMsg = false;
            while (browser.DivByIdExists("HODwellingConstructionHOEScreen-ttlBar", new[] {"UseRegEx"}) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks();
                if (!showedMsg)
                {
                    var errorList = CheckForErrors();
                    if (errorList.Count() >= 1)
                    {
                        foreach (var error in errorList)
                        {
                            infoBox.Update(browser.SafehWnd(), "Attempting to solve error", LogFileName);
                            // Only this one error text has an automatic repair. The repair opens
                            // Coverages and lowers the All Other Perils deductible by one step.
                            // Any other error falls through to the re-check below.
                            if (error.Contains("Wind Excluded Hurricane deductible and $2,500 All Other Perils deductible combination is not available"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicking Coverages Deductible", LogFileName);
                                browser.DivByTextClick("Coverages", new[] {"NoRegEx", "Highlight"});
                                CF.WaitUsingTicks(2);
                                if (browser.DivByIdExists("HOCoveragesHOEScreen-ttlBar", new[] {"UseRegEx"}))
                                {
                                    var options = GetAOPOptionsAvailable();
                                    // The current deductible is looked up as a number in the
                                    // options offered. Index 0 (nothing before it) or -1 (not
                                    // offered) means no step can be taken. For example, with
                                    // options {500, 1000, 2500} and a deductible of "2500", the
                                    // index is 2 and the option at index 1 is 1000. Its text
                                    // "1000" is longer than 3 characters and becomes "1,000".
                                    int index = options.ToList().IndexOf(CF.ConvertStringToDouble(allOtherPerilsDeductible));
                                    if (index != 0 && index != -1)
                                    {
                                        var option = options.GetItemByIndex(--index).ToString();
                                        if (!string.IsNullOrEmpty(option))
                                        {
                                            if (option.Length > 3) option = option.Insert(1, ",");
                                            infoBox.Update(browser.SafehWnd(), "Setting All Other Perils", LogFileName);
                                            if (browser.SelectListByNameSetBySelection("HOLICovOtherPerilsTerm", option,
                                                    new[] { "Highlight", "Blur", "UseRegEx" }) == "NoPage")
                                                return "Closed Unexpectedly";
                                            browser.WaitForComplete();
                                            CF.WaitUsingTicks();
                                            
                                            // The adjustment is recorded in pqMessages together
                                            // with the original error text, so the saved quote
                                            // notes why the deductible differs from the request.
                                            pqMessages +=
                                                $"\r\n{error} All Other Perils Deductible adjusted to complete quote.\r\n";
                                            if (QRGlobals.handsFree)
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                                                if (browser.DivByIdClick("SubmissionWizard-Next", new[] {"Highlight", "NoRegEx"}) == "NoPage")
                                                    return "Closed Unexpectedly";
                                                browser.WaitForComplete();
                                            }
                                            else
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Coverages Page complete.  Verify Information and Click Next",
                                                    LogFileName, true);
                                            }
                                            // Waits until the Coverages page is left or a global
                                            // flag is set. The break then stops processing the
                                            // remaining errors in this pass.
                                            while (browser.DivByIdExists("HOCoveragesHOEScreen-ttlBar", new[] { "UseRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                            {
                                                CF.WaitUsingTicks();
                                            }

                                            break;
                                        }
                                    }
                                }
                            }

                        }
                        // Errors are read again after any repair. Only errors that remain lead to
                        // the same reporting and hands-free abandonment used on the dwelling page.
                        errorList = CheckForErrors();
                        if (errorList.Any())
                        {
                            showedMsg = true;
                            var errorMsg = "Multiple Errors on Page";
                            if (errorList.Count() == 1) errorMsg = errorList[0];
                            if (QRGlobals.handsFree)
                            {
                                if (errorList.Count() > 1)
                                    pqMessages += String.Join(Environment.NewLine, errorList);
                                SaveDraft();
                                string pid = GetPolicyId();
                                CreateZeroQuote(errorMsg, pid, pqMessages);
                                valid = false;
                                LogOut(true);
                                return errorMsg;
                            }

                            infoBox.Update(browser.SafehWnd(), errorMsg + ". Correct to continue with quote.", LogFileName, true);
                        }
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Reads the total cost, saves it as a quote when it is new, and then waits on the quote
        /// screen until the total changes or the screen is left. `wo` holds the last premium saved,
        /// which lets a recalculated total trigger another save on the next call.
        /// </summary>
        private string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);
            string allQuotes = "";
            string modifiedQuote = browser.DivByIdGetText("SummaryDV-TotalCostCell", new[] {"UseRegEx"});
            // The displayed total is reduced to digits and the decimal point. For example,
            // "$1,234.56" becomes "1234.56". A blank cell leaves allQuotes as an empty string.
            if(!string.IsNullOrWhiteSpace(modifiedQuote))allQuotes = CF.GetNumbersAndDecimalOnly(modifiedQuote);
            // A total of "0", or one equal to the last saved premium, is not saved again.
            // Otherwise wo is updated before saving, so a repeated call on the same total does
            // nothing.
            if (allQuotes != "0" && allQuotes != wo)
            {
                wo = allQuotes;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                PQ.PolicyId = GetPolicyId();
                PQ.PremiumText = allQuotes;
                if (QRGlobals.handsFree)
                {
                    // In hands-free mode the quote is created and the session logged out
                    // immediately. Interactive mode creates the quote after prompting the user to
                    // adjust its description, and then asks them to log out and close the site.
                    CreateQuote();
                    LogOut(true);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName,
                        true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote",
                        LogFileName, true);
                }
            }

            // The loop polls the total while the quote screen is shown. It breaks as soon as the
            // total differs from wo and is not "0", returning so the caller can run this method
            // again and save the new premium.
            while (browser.DivByIdExists("QuoteScreen-ttlBar", new[] {"UseRegEx"}) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks();
                string quote = browser.DivByIdGetText("SummaryDV-TotalCostCell", new[] {"UseRegEx"});
                if (!string.IsNullOrWhiteSpace(quote)) quote = CF.GetNumbersAndDecimalOnly(quote);
                if (quote != wo && quote != "0")
                {
                    break;
                }
            }
            return "";
        }

        /// <summary>
        /// Hands-free mode tolerates one unrecognised page by doing a single hard refresh.
        /// pageUnknownAlreadyRefreshed is not reset here, so any later unrecognised page ends the
        /// site. Interactive mode defers entirely to the base handler.
        /// </summary>
        protected override void PageUnknown()
        {
            if (handsFree)
            {
                if (!pageUnknownAlreadyRefreshed)
                {
                    pageUnknownAlreadyRefreshed = true;
                    browser.HardRefresh();
                    browser.WaitForComplete();
                }
                else
                {
                    // Before giving up, the page HTML is written to the log. A zero quote is
                    // recorded, the browser is closed, and the run is marked invalid.
                    Logging.writeLog(browser.Html(), LogFileName);
                    CreateZeroQuote("An error has occurred and BelmeRo was not able to recognize the site.");
                    browser?.Close();
                    valid = false;

                    infoBox.Update(browser.SafehWnd(), "Page not recognized. Closing Site.", LogFileName);
                }
            }
            else
            {
                base.PageUnknown();
            }
        }
    }
}
