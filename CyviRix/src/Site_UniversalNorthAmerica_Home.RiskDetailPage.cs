/*
 * Fills in the Quick Quote Risk Detail page in the browser, one field at a time, from values held
 * on the partial class, then either clicks Next or hands the page to the user. The form is filled
 * only on the first call, which is guarded by RiskDetailPageVisited; any later call goes straight
 * to the Next step and the wait loop. Most fields are written only when their list, radio button
 * or container is present, and several only when the page left them blank, so one routine covers
 * more than one layout of the page. When a value is missing, hands-free mode picks a default,
 * while interactive mode shows a FormFixComboBox dialog and stores the user's choice back into the
 * shared field. A browser call that returns "NoPage" ends the method at once with an empty string.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CyviRix.Automation;
using OpenQA.Selenium;
using DocumentFormat.OpenXml.Wordprocessing;
using CyviRix.Properties;
using DocumentFormat.OpenXml.Presentation;
using AngleSharp;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Vml;
using System.Data.Common;
using Newtonsoft.Json;
using System.Reflection.Emit;
using OpenQA.Selenium.Chrome;
using Keys = OpenQA.Selenium.Keys;

namespace CyviRix
{
    public sealed partial class Site_UniversalNorthAmerica_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns an empty string on every path, so the result carries no status; whether the page
        /// moved on is seen only in the browser or in QRGlobals. Besides reading its inputs, the
        /// method writes several shared fields (territory, floodZone, securedCommunity, overseen,
        /// excludeWind, windHailDeductible, TXdeductible, distanceToCoast, addDesc, pqMessages,
        /// ho.WindMitigationInspectionDate), so values chosen or defaulted here stay in place for
        /// anything that runs afterward.
        /// </summary>
        private string RiskDetailPage()
        {
            // Each step posts a status line with the browser's window handle before it acts, so
            // the log shows which field was being set when a call ended the run; the last argument
            // is true only for steps that put a question to the user or hand the page over.
            infoBox.Update(browser.SafehWnd(), "Quick Quote Risk Detail Page", LogFileName, false);
            browser.BringToFront();
            // The fill runs once. RiskDetailPageVisited is set at the start of the block, so a
            // second call skips every field, leaves what is on the page untouched, and goes
            // straight to the Next click and the wait loop.
            if (!RiskDetailPageVisited)
            {
                // firstRun is cleared as soon as this page is entered for the first time.
                firstRun = false;
                RiskDetailPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Dwelling Occupancy", LogFileName, false);
                // Occupancy is the only list written without first checking that it exists. The
                // "NoPage" comparison repeated throughout stops the method at the first failed
                // write and leaves all later fields as they are.
                if (browser.SelectListByIdSetBySelection("DwellingOccupancy", occupancy, "Highlight", "FireJQChg") == "NoPage") return "";
                // A one-unit pause follows most writes before the next control is read or set.
                CF.WaitUsingTicks(1);

                // Rental term is optional on this page and is written only when the
                // ShortestRentalPeriod list is present.
                if (browser.SelectListByIdExists("ShortestRentalPeriod"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Rental Term", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ShortestRentalPeriod", rentalTerm, "Highlight", "FireJQChg") == "NoPage") return "";
                    CF.WaitUsingTicks(1);
                }

                // Territory is handled only when the page left it blank; a territory already
                // selected on the page takes priority over the stored value.
                if (String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("Territory")))
                {
                    // ss holds the option texts of the Territory list; index 1 serves as the
                    // fallback option below, so index 0 is never picked by default.
                    List<string> ss = browser.SelectListByIdGetAllSelectionsReturnList("Territory");
                    if (!String.IsNullOrWhiteSpace(territory))
                    {
                        // One leading zero is dropped so the stored code can match option text by
                        // substring: a stored "012" becomes "12", and any option containing "12"
                        // then counts as a match.
                        if (territory.Substring(0, 1) == "0")
                            territory = territory.Substring(1);
                        bool foundTerritory = false;
                        // The test is a plain substring check, so a short code can match several
                        // options. Only whether some option matched is recorded; the stored
                        // territory text, not the matching option, is what gets written later.
                        for (int i = 0; i < ss.Count; i++)
                        {
                            if (!String.IsNullOrWhiteSpace(ss[i]) && ss[i].Contains(territory))
                            {
                                foundTerritory = true;
                                break;
                            }
                        }
                        // An unmatched territory is cleared so that the hands-free default or the
                        // user prompt below takes over, instead of writing a value the list does
                        // not offer.
                        if (!foundTerritory)
                            territory = "";
                    }
                    if (String.IsNullOrWhiteSpace(territory))
                    {
                        if (handsFree)
                        {
                            // Hands-free mode takes the second option only when the list has at
                            // least two entries; with one or none, territory stays blank and a
                            // blank value is written.
                            if (ss.Count > 1)
                            {
                                territory = ss[1];
                            }
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Select a Territory", LogFileName, false);
                            SetCoordinates();
                            // The dialog's options are read from the list by name rather than by
                            // id, and ss[1] is preselected when it exists.
                            CB = new FormFixComboBox(xCoordinate, yCoordinate);
                            CB.txtMessage.Text = "Please Select a Territory";
                            CB.cboComboBox.DataSource = browser.SelectListByNameGetAllSelectionsReturnList("Territory");
                            if (ss.Count > 1)
                                CB.cboComboBox.SelectedItem = ss[1];
                            CB.lblEntry.Text = "Territory";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            // Whatever text the combo box holds when the dialog closes becomes the
                            // territory, including a blank if nothing was chosen.
                            territory = CB.cboComboBox.Text;
                            CB = null;
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Territory", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Territory", territory, "Highlight", "FireJQChg") == "NoPage") return "";
                    CF.WaitUsingTicks(1);
                    //another attempt incase the city is not a valid selection
                    if (String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("Territory"))) // can't be blank. if so, try again.
                    {
                        // The retry needs a second option in ss. It overwrites the stored
                        // territory with ss[1], so that option is what later pages see; with a
                        // single-option list the field stays blank.
                        if (ss.Count > 1)
                        {
                            territory = ss[1];
                            infoBox.Update(browser.SafehWnd(), "Setting Territory", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("Territory", territory, "Highlight", "FireJQChg") == "NoPage") return "";
                            CF.WaitUsingTicks(1);
                        }
                    }
                }

                // The two rental exposure ids are tried independently; if the page has both radio
                // buttons, both are clicked, in this order.
                if (browser.RadioButtonByIdExists(rentalExposure))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Rental Exposure", LogFileName, false);
                    if (browser.RadioButtonByIdClick(rentalExposure, "Highlight", "FireJQChg") == "NoPage") return "";
                    CF.WaitUsingTicks(1);
                }

                if (browser.RadioButtonByIdExists(rentalExposureNew))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Rental Exposure", LogFileName, false);
                    if (browser.RadioButtonByIdClick(rentalExposureNew, "Highlight", "FireJQChg") == "NoPage") return "";
                    CF.WaitUsingTicks(1);
                }

                // Protection class follows the same only-if-blank rule as territory, but with no
                // prompt or default: the stored protectionClass is written as it is.
                if (String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("ProtectionClass")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Protection Class", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ProtectionClass", protectionClass, "Highlight", "FireJQChg") == "NoPage") return "";
                }

                // The existence and selection checks pass "UseRegEx", while the option read and
                // the write below use the plain id.
                if (browser.SelectListByIdExists("DistanceToCoast", "UseRegEx"))
                {
                    if (String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("DistanceToCoast", "UseRegEx")))
                    {
                        // When the list offers the "2 mi to less than 3 mi" band, distanceToCoast
                        // is recomputed from ho.MilesToCoast with GetDistanceToCoast's second
                        // argument set to true; otherwise the stored value is written unchanged.
                        if (browser.SelectListByIdGetAllSelectionsReturnList("DistanceToCoast").Contains("2 mi to less than 3 mi"))
                            distanceToCoast = GetDistanceToCoast(ho.MilesToCoast,true);
                        infoBox.Update(browser.SafehWnd(), "Setting Distance To Coast", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("DistanceToCoast", distanceToCoast, "Highlight", "FireJQChg") == "NoPage") return "";
                    }
                }

                bool selectFloodZone = false;
                // The flood zone step runs when any one of three controls is present and empty:
                // the FloodZone list, the FloodZoneEntered list, or a FloodZone text box.
                if ((browser.SelectListByIdExists("FloodZone") && String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("FloodZone")))
                    || (browser.SelectListByIdExists("FloodZoneEntered") && String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("FloodZoneEntered")))
                    || (browser.TextBoxByIdExists("FloodZone") && String.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("FloodZone", "NoRegEx"))))
                    selectFloodZone = true;
                if (selectFloodZone)
                {
                    // A non-blank floodZone is always used as it is. A blank one becomes "X" in
                    // hands-free mode; in interactive mode it is asked for when ho.State is "FL"
                    // and otherwise taken from ho.FloodZone, falling back to "X".
                    if (String.IsNullOrWhiteSpace(floodZone))
                    {
                        if (handsFree)
                        {
                            floodZone = "X";
                        }
                        else
                        {
                            if (ho.State == "FL")
                            {
                                infoBox.Update(browser.SafehWnd(), "Select a Flood Zone", LogFileName, true);
                                SetCoordinates();
                                CB = new FormFixComboBox(xCoordinate, yCoordinate);
                                CB.txtMessage.Text = "Please Select a Flood Zone";
                                // The prompt lists the options of the FloodZone list read by id,
                                // and the dialog's text becomes floodZone even when it is blank.
                                CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("FloodZone");
                                CB.lblEntry.Text = "Flood Zone";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                floodZone = CB.cboComboBox.Text;
                                CB = null;
                            }
                            else
                            {
                                if (!String.IsNullOrWhiteSpace(ho.FloodZone))
                                    floodZone = ho.FloodZone;
                                else
                                    floodZone = "X";
                            }
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Flood Zone", LogFileName, false);
                    // The value is written to the FloodZone list by id, whichever of the three
                    // checks above triggered the step.
                    if (browser.SelectListByIdSetBySelection("FloodZone", floodZone, "Highlight", "FireJQChg") == "NoPage") return "";
                    CF.WaitUsingTicks(1);
                }

                // Everything from here to the end of the fill relies on XPath lookups through the
                // Chrome driver. With any other browser type, ac is null and every remaining
                // field, from the seasonal question through claims, is skipped; only the Next step
                // still runs.
                AutomateChrome ac = browser as AutomateChrome;
                if (ac != null)
                {
                    ReadOnlyCollection<IWebElement> elements = ac.FindElementsByXPath("//div[@id=\"SeasonalOrSecondaryContainer\"]");
                    // Containers are tested for being displayed, not just present, and only the
                    // first match's visibility is checked.
                    if (elements.Count > 0 && elements[0].Displayed)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Secondary or Seasonal", LogFileName, false);
                        // The radio id stored in secondaryOrSeasonalId is clicked as it is; an id
                        // containing "Yes" also opens the seasonal follow-up questions below.
                        if (browser.RadioButtonByIdClick(secondaryOrSeasonalId, "Highlight", "FireJQChg") == "NoPage") return "";
                        CF.WaitUsingTicks(1);

                        if (secondaryOrSeasonalId.Contains("Yes"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Months Unoccupied", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("MonthsOfConsecutiveUnoccupancy", monthsUnOccupied, "Highlight", "FireJQChg") == "NoPage") return "";
                            CF.WaitUsingTicks(1);

                            infoBox.Update(browser.SafehWnd(), "Setting Rental Exposure", LogFileName, false);
                            // Rental exposure is clicked again here for seasonal risks, even if it
                            // was already clicked above.
                            if (browser.RadioButtonByIdClick(rentalExposure, "Highlight", "FireJQChg") == "NoPage") return "";
                            CF.WaitUsingTicks(1);

                            infoBox.Update(browser.SafehWnd(), "Setting Central Station Burglar/Fire Alarm", LogFileName, false);
                            if (browser.RadioButtonByIdClick(centralAlarm, "Highlight", "FireJQChg") == "NoPage") return "";
                            CF.WaitUsingTicks(1);

                            // A blank securedCommunity is resolved here. Hands-free mode and a
                            // "Yes" answer both choose the Yes id and force overseen to the No id.
                            // Any other answer chooses the No id and leaves overseen unchanged.
                            if (String.IsNullOrWhiteSpace(securedCommunity))
                            {
                                if (handsFree)
                                {
                                    securedCommunity = "SecuredCommunityProfessionalManagement_Yes";
                                    overseen = "OverseenReputableParty_No";
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Select if risk is in a Secured Community or Professional Management Firm?", LogFileName, false);
                                    SetCoordinates();
                                    CB = new FormFixComboBox(xCoordinate, yCoordinate);
                                    CB.txtMessage.Text = "Please Select if risk is in a Secured Community or Professional Management Firm?";
                                    CB.cboComboBox.DataSource = yesNoList;
                                    CB.cboComboBox.SelectedItem = "Yes";
                                    CB.lblEntry.Text = "Secured Community";
                                    CB.TopMost = true;
                                    CB.ShowDialog();
                                    if (CB.cboComboBox.Text == "Yes")
                                    {
                                        securedCommunity = "SecuredCommunityProfessionalManagement_Yes";
                                        overseen = "OverseenReputableParty_No";
                                    }
                                    else
                                        securedCommunity = "SecuredCommunityProfessionalManagement_No";
                                    CB = null;
                                }
                            }
                            infoBox.Update(browser.SafehWnd(), "Setting Secured Community or Professional Management Firm", LogFileName, false);
                            if (browser.RadioButtonByIdClick(securedCommunity, "Highlight", "FireJQChg") == "NoPage") return "";
                            CF.WaitUsingTicks(1);

                            // Because a Yes above has already set overseen, this question is asked
                            // only after a No, or when overseen is still blank for another reason.
                            // Hands-free mode answers No, and in the prompt anything other than
                            // "Yes" maps to the No id.
                            if (String.IsNullOrWhiteSpace(overseen))
                            {
                                if (handsFree)
                                {
                                    overseen = "OverseenReputableParty_No";
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Select if risk is Overseen by Reputable Party within 50 Miles?", LogFileName, false);
                                    SetCoordinates();
                                    CB = new FormFixComboBox(xCoordinate, yCoordinate);
                                    CB.txtMessage.Text = "Please Select if risk is Overseen by Reputable Party within 50 Miles?";
                                    CB.cboComboBox.DataSource = yesNoList;
                                    CB.cboComboBox.SelectedItem = "No";
                                    CB.lblEntry.Text = "Overseen";
                                    CB.TopMost = true;
                                    CB.ShowDialog();
                                    if (CB.cboComboBox.Text == "Yes")
                                        overseen = "OverseenReputableParty_Yes";
                                    else
                                        overseen = "OverseenReputableParty_No";
                                    CB = null;
                                }
                            }
                            infoBox.Update(browser.SafehWnd(), "Setting Overseen by Reputable Party within 50 Miles", LogFileName, false);
                            if (browser.RadioButtonByIdClick(overseen, "Highlight", "FireJQChg") == "NoPage") return "";
                            CF.WaitUsingTicks(1);
                        }
                    }
                    else
                    {
                        // When the seasonal container is hidden, months unoccupied and rental
                        // exposure are still set, each only when its own control is present and
                        // visible.
                        if (browser.SelectListByIdExists("MonthsOfConsecutiveUnoccupancy") && browser.SelectListByIdIsVisible("MonthsOfConsecutiveUnoccupancy"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Months Unoccupied", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("MonthsOfConsecutiveUnoccupancy", monthsUnOccupied, "Highlight", "FireJQChg") == "NoPage") return "";
                            CF.WaitUsingTicks(1);
                        }

                        if (browser.DivByIdExists("DwellingRentedToOthersContainer") && browser.DivByIdIsVisible("DwellingRentedToOthersContainer"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Rental Exposure", LogFileName, false);
                            if (browser.RadioButtonByIdClick(rentalExposure, "Highlight", "FireJQChg") == "NoPage") return "";
                            CF.WaitUsingTicks(1);
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Stories", LogFileName, false);
                    // Stories are always written, and a two-unit pause follows, longer than the
                    // usual one.
                    if (browser.SelectListByIdSetBySelection("NumberOfStories", stories, "Highlight", "FireJQChg") == "NoPage") return "";
                    CF.WaitUsingTicks(2);

                    // Floor location is set only when ho.FormType contains "HO-6" and a floor
                    // value exists.
                    if (ho.FormType.Contains("HO-6"))
                    {
                        if (!String.IsNullOrWhiteSpace(floor))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Floor", LogFileName, false);
                            if (browser.TextBoxByIdSetValue("FloorLocation", floor, "Highlight", "FireJQChg") == "NoPage") return "";
                            CF.WaitUsingTicks(1);
                        }
                    }

                    if (browser.SelectListByIdExists("ConstructionType"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName, false);
                        // The plain layout writes the stored construction value straight into
                        // ConstructionType.
                        if (browser.SelectListByIdSetBySelection("ConstructionType", construction, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "";
                        CF.WaitUsingTicks(1);
                    }

                    // In the layout with ConstructionTypeEntered, the type list gets
                    // GetConstructionType(ho.ConstructionType) and the stored construction value
                    // goes to ExteriorWallFinishEntered. If both ConstructionType and
                    // ConstructionTypeEntered exist, both blocks run.
                    if (browser.SelectListByIdExists("ConstructionTypeEntered"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("ConstructionTypeEntered", GetConstructionType(ho.ConstructionType), "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "";
                        CF.WaitUsingTicks(1);

                        infoBox.Update(browser.SafehWnd(), "Setting Exterior Wall Finish", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("ExteriorWallFinishEntered", construction, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "";
                        CF.WaitUsingTicks(1);
                    }

                    // The second-floor container reuses elements. Its layout with
                    // ExteriorWallFinishSecondFloor is checked first and gets the mapped type plus
                    // the wall finish; only when that list is absent does the
                    // ConstructionTypeSecondFloor-only layout run, and that layout writes the
                    // stored construction value instead.
                    elements = ac.FindElementsByXPath("//div[@id=\"ConstructionTypeSecondFloorContainer\"]");
                    if (elements.Count > 0 && elements[0].Displayed)
                    {

                        // option 1 - mulit story home
                        if (browser.SelectListByIdExists("ExteriorWallFinishSecondFloor"))
                        {
                            //construction type
                            infoBox.Update(browser.SafehWnd(), "Setting Construction Type Second Floor", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("ConstructionTypeSecondFloor", GetConstructionType(ho.ConstructionType), "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "";
                            CF.WaitUsingTicks(1);
                            //exterior wall finish
                            infoBox.Update(browser.SafehWnd(), "Setting Exterior Wall Finish Second Floor", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("ExteriorWallFinishSecondFloor", construction, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "";
                            CF.WaitUsingTicks(1);
                        }
                        // option two - apartment/condo
                        else if (browser.SelectListByIdExists("ConstructionTypeSecondFloor"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Second Story Construction Type", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("ConstructionTypeSecondFloor", construction, "Highlight", "FireJQChg") == "NoPage") return "";
                            CF.WaitUsingTicks(1);
                        }
                    }

                    // Roof cover is written only when its container is displayed and roofCover is
                    // non-blank; the mitigation block further down may write it a second time.
                    elements = ac.FindElementsByXPath("//div[@id=\"RoofCoverContainer\"]");
                    if (elements.Count > 0 && elements[0].Displayed)
                    {
                        if (!String.IsNullOrWhiteSpace(roofCover))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Roof Cover", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("RoofCover", roofCover, "Highlight", "FireJQChg") == "NoPage") return "";
                            CF.WaitUsingTicks(1);
                        }
                    }

                    elements = ac.FindElementsByXPath("//div[@id=\"RoofWallConnectionContainer\"]");
                    if (elements.Count > 0 && elements[0].Displayed)
                    {
                        if (!String.IsNullOrWhiteSpace(roofWall))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Roof Wall Connection", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("RoofWallConnection", roofWall, "Highlight", "FireJQChg") == "NoPage") return "";
                            CF.WaitUsingTicks(1);
                        }
                    }

                    // Roof shape and material come in two layouts. With RoofShapeEntered, the
                    // shape is mapped through GetRoofShape(ho.RoofShape, true); otherwise the
                    // stored roofShape goes to RoofShape. In both layouts, a material of "Other"
                    // also fills RoofingMaterialOther with ho.RoofMaterial.
                    if (browser.SelectListByIdExists("RoofShapeEntered"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("RoofShapeEntered", GetRoofShape(ho.RoofShape, true), "Highlight", "FireJQChg") == "NoPage") return "";
                        CF.WaitUsingTicks(1);

                        //Roofing Material and Other Material
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Material", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("RoofingMaterialEntered", roofMaterial, "Highlight", "FireJQChg") == "NoPage") return "";
                        // A half-unit pause is enough before checking for "Other", because that
                        // check reads only the stored roofMaterial and not the page.
                        CF.WaitUsingTicks(0.5);
                        if (roofMaterial == "Other")
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Other Roof Material", LogFileName, false);
                            if (browser.TextBoxByIdSetValue("RoofingMaterialOther", ho.RoofMaterial, "Highlight", "FireJQChg") == "NoPage") return "";
                            CF.WaitUsingTicks(1);
                        }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("RoofShape", roofShape, "Highlight", "FireJQChg") == "NoPage") return "";
                        CF.WaitUsingTicks(1);

                        //Roofing Material and Other Material
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Material", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("RoofingMaterial", roofMaterial, "Highlight", "FireJQChg") == "NoPage") return "";
                        CF.WaitUsingTicks(0.5);
                        if (roofMaterial == "Other")
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Other Roof Material", LogFileName, false);
                            if (browser.TextBoxByIdSetValue("RoofingMaterialOther", ho.RoofMaterial, "Highlight", "FireJQChg") == "NoPage") return "";
                            CF.WaitUsingTicks(1);
                        }
                    }

                    // Roof layers default to "1" in hands-free mode. The interactive prompt starts
                    // on its blank entry, so closing it without a choice writes an empty
                    // selection.
                    if (browser.SelectListByIdExists("NumberOfRoofLayers"))
                    {
                        //Layers
                        string layers = "1";
                        if (!handsFree)
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Number Of Roof Layers", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate);
                            CB.txtMessage.Text = "Select Number of Roof Layers";
                            CB.cboComboBox.DataSource = new List<string>() { "", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
                            CB.lblEntry.Text = "Roof Layers";
                            CB.cboComboBox.SelectedItem = "";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            layers = CB.cboComboBox.Text;
                            CB = null;
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Layers", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("NumberOfRoofLayers", layers, "Highlight", "FireJQChg") == "NoPage") return "";
                        CF.WaitUsingTicks(0.5);
                    }
                    elements = ac.FindElementsByXPath("//div[@id=\"RoofDeckAttachmentContainer\"]");
                    // RoofDeckAttachment and RoofDecking are both filled from roofDeckAttachment,
                    // by option value rather than displayed text. Either, both or neither may be
                    // shown, and each write is skipped when the value is blank.
                    if (elements.Count > 0 && elements[0].Displayed)
                    {
                        if (!string.IsNullOrWhiteSpace(roofDeckAttachment))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Roof Decking", LogFileName, false);
                            if (browser.SelectListByIdSetByValue("RoofDeckAttachment", roofDeckAttachment, "Highlight", "FireJQChg") == "NoPage") return "";
                            CF.WaitUsingTicks(1);
                        }
                    }

                    elements = ac.FindElementsByXPath("//div[@id=\"RoofDeckingContainer\"]");
                    if (elements.Count > 0 && elements[0].Displayed && !string.IsNullOrWhiteSpace(roofDeckAttachment))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Decking", LogFileName, false);
                        if (browser.SelectListByIdSetByValue("RoofDecking", roofDeckAttachment, "Highlight", "FireJQChg") == "NoPage") return "";
                        CF.WaitUsingTicks(1);
                    }

                    // Opening protection and secondary water resistance are written only when
                    // their lists exist and the stored values are non-blank, so a blank value
                    // leaves the page's choice alone.
                    if (browser.SelectListByIdExists("OpeningProtection"))
                    {
                        if (!String.IsNullOrWhiteSpace(openingProtection))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("OpeningProtection", openingProtection, "Highlight", "FireJQChg") == "NoPage") return "";
                            CF.WaitUsingTicks(1);
                        }
                    }

                    if (browser.SelectListByIdExists("SecondaryWaterResistance"))
                    {
                        if (!String.IsNullOrWhiteSpace(secondaryWaterResistance))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("SecondaryWaterResistance", secondaryWaterResistance, "Highlight", "FireJQChg") == "NoPage") return "";
                            CF.WaitUsingTicks(1);
                        }
                    }

                    // Number of families is a text box shown inside its own container and is
                    // written only when that container is displayed.
                    elements = ac.FindElementsByXPath("//div[@id=\"NumberOfFamiliesContainer\"]");
                    if (elements.Count > 0 && elements[0].Displayed)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Number of Families", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("NumberOfFamilies", numberOfFamilies, "Highlight", "FireJQChg") == "NoPage") return "";
                        CF.WaitUsingTicks(1);
                    }

                    // For TX and SC, the page's own answer to WindHailExclusionQuestion decides.
                    // If Yes is already checked, wind is excluded, windHailDeductible becomes
                    // "Excl", and in TXdeductible the text before the first "/" is replaced with
                    // "Excl" and commas are removed: "500/1,000" becomes "/1,000", then
                    // "Excl/1,000", then "Excl/1000". If the requested deductible disagrees with
                    // the result, a note is appended to addDesc and pqMessages.
                    if (ho.State == "TX" || ho.State == "SC")
                    {
                        if (browser.RadioButtonByIdChecked("WindHailExclusionQuestion_Yes"))
                        {
                            excludeWind = "WindHailExclusion_Yes";
                            if (ho.WindHailDeductible != "Excluded")
                            {
                                addDesc += " Wind had to be excluded in order to quote.";
                                pqMessages += "\n This property is eligible for coverage by the State Windstorm Association, therefore Wind Hail must be set as excluded.\n";
                            }
                            windHailDeductible = "Excl";
                            if (!String.IsNullOrWhiteSpace(TXdeductible))
                            {
                                TXdeductible = TXdeductible.Remove(0, TXdeductible.IndexOf("/")).Insert(0, "Excl");
                                TXdeductible = TXdeductible.Replace(",", "");
                            }
                        }
                        else
                        {
                            // When the page's answer is not Yes, wind stays included; an
                            // "Excluded" request on ho.WindHailDeductible only produces the notes
                            // and does not change windHailDeductible.
                            excludeWind = "WindHailExclusion_No";
                            if (ho.WindHailDeductible == "Excluded")
                            {
                                addDesc += " Wind had to be Included in order to quote.";
                                pqMessages += "\n This property is not eligible for coverage by the State Windstorm Association, therefore Wind Hail must be set as Included.";
                            }
                        }
                    }

                    // The exclusion radio is clicked only when it is not already checked. Outside
                    // TX and SC, excludeWind keeps whatever value it had before this method.
                    if (!browser.RadioButtonByIdChecked(excludeWind))// was not already checked
                    {
                        if (browser.RadioButtonByIdClick(excludeWind, "NoRegEx", "Highlight") == "NoPage") return "";
                    }

                    // Lapse in coverage and number of units are set only when their containers are
                    // displayed.
                    elements = ac.FindElementsByXPath("//div[@id=\"LapseInCoverageQuestionContainer\"]");
                    if (elements.Count > 0 && elements[0].Displayed)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Lapse in Coverage", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("LapseInCoverageQuestion", lapse, "Highlight", "FireJQChg") == "NoPage") return "";
                        CF.WaitUsingTicks(1);
                    }

                    elements = ac.FindElementsByXPath("//div[@id=\"NumberOfUnitsContainer\"]");
                    if (elements.Count > 0 && elements[0].Displayed)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Number of Units", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("NumberOfUnits", units, "Highlight", "FireJQChg") == "NoPage") return "";
                        CF.WaitUsingTicks(1);
                    }

                    // The gated community answer is Yes when ho.GatedCommunity contains "Gate" and
                    // No in every other case.
                    if (browser.RadioButtonByNameExists("SecuredOrGatedCommunity"))
                    {
                        if (ho.GatedCommunity.Contains("Gate"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Gated Community", LogFileName, false);
                            if (browser.RadioButtonByIdClick("SecuredOrGatedCommunity_Yes", "NoRegEx", "Highlight") == "NoPage") return "";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Gated Community", LogFileName, false);
                            if (browser.RadioButtonByIdClick("SecuredOrGatedCommunity_No", "NoRegEx", "Highlight") == "NoPage") return "";
                        }
                    }

                    // With ho.HaveWindMitForm, the affidavit is answered Yes and followed by form
                    // edition, date, terrain exposure and roof cover; without it, only No is
                    // clicked.
                    if (browser.RadioButtonByNameExists("MitigationAffidavit"))
                    {
                        if (ho.HaveWindMitForm)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting FBC Mitigation Verification", LogFileName, false);
                            if (browser.RadioButtonByIdClick("MitigationAffidavit_Yes", "NoRegEx", "Highlight") == "NoPage") return "";
                            CF.WaitUsingTicks(1);

                            infoBox.Update(browser.SafehWnd(), "Setting Affidavit Form Edition", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("AffidavitFormEdition", windAffidavitForm, "NoRegEx", "Highlight") == "NoPage") return "";

                            // A blank inspection date is filled with today's short date string, in
                            // the current culture's format, and stored back into ho so later steps
                            // see the same date.
                            if (String.IsNullOrWhiteSpace(ho.WindMitigationInspectionDate))
                            {
                                ho.WindMitigationInspectionDate = DateTime.Now.ToShortDateString();
                            }
                            infoBox.Update(browser.SafehWnd(), "Setting Affidavit Date", LogFileName, false);
                            if (browser.TextBoxByIdSetValue("DateOfAffidavit", ho.WindMitigationInspectionDate, "NoRegEx", "Highlight") == "NoPage") return "";
                            CF.WaitUsingTicks(1);

                            infoBox.Update(browser.SafehWnd(), "Setting Terrain Exposure", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("TerrainExposure", terrain, "NoRegEx", "Highlight") == "NoPage") return "";

                            infoBox.Update(browser.SafehWnd(), "Setting Roof Cover", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("RoofCover", roofCover, "NoRegEx", "Highlight") == "NoPage") return "";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting FBC Mitigation Verification", LogFileName, false);
                            if (browser.RadioButtonByIdClick("MitigationAffidavit_No", "NoRegEx", "Highlight") == "NoPage") return "";
                        }
                    }

                    // The State Windstorm Association question is answered only when its Yes radio
                    // is enabled. Hands-free mode answers "No"; otherwise the prompt's answer is
                    // appended to the id, so "Yes" clicks WindHailExclusionQuestionEntered_Yes.
                    if (browser.RadioButtonByNameExists("WindHailExclusionQuestionEntered") && !browser.RadioButtonByIdIsDisabled("WindHailExclusionQuestionEntered_Yes"))
                    {
                        string eligible = "No";
                        if (!handsFree)
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Is the property eligible for coverage by the State Windstorm Association?", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate);
                            CB.txtMessage.Text = "Is the property eligible for coverage by the State Windstorm Association?";
                            CB.cboComboBox.DataSource = new List<string>() { "", "Yes", "No" };
                            CB.lblEntry.Text = "State Windstorm Association Coverage";
                            CB.cboComboBox.SelectedItem = "";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            eligible = CB.cboComboBox.Text;
                            CB = null;
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting State Windstorm Association Coverage", LogFileName, false);
                        if (browser.RadioButtonByIdClick("WindHailExclusionQuestionEntered_" + eligible, "NoRegEx", "Highlight") == "NoPage") return "";
                    }

                    // insuredWithUNA is clicked only when the radio exists and the input with that
                    // id is also displayed.
                    if (browser.RadioButtonByIdExists(insuredWithUNA))
                    {
                        ReadOnlyCollection<IWebElement> elms = ac.FindElementsByXPath("//input[@id=\"" + insuredWithUNA + "\"]");
                        if (elms.Count > 0 && elms[0].Displayed)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Currently insured with UNA", LogFileName, false);
                            if (browser.RadioButtonByIdClick(insuredWithUNA, "NoRegEx", "Highlight") == "NoPage") return "";
                        }
                    }

                    // Years covered is "0" whenever the insuredWithUNA id contains "No". Otherwise
                    // it is "1" in hands-free mode, or the user's pick from a list that starts on
                    // "0" and ends with "9+".
                    if (browser.SelectListByIdExists("NumberUNAYears"))
                    {
                        string unaYears = "1";
                        if (insuredWithUNA.Contains("No"))
                        {
                            unaYears = "0";
                        }
                        else
                        {
                            if (!handsFree)
                            {
                                SetCoordinates();
                                infoBox.Update(browser.SafehWnd(), "Number of Years Covered By Universal NA", LogFileName, true);
                                CB = new FormFixComboBox(xCoordinate, yCoordinate);
                                CB.txtMessage.Text = "Number of Years Covered By Universal NA";
                                CB.cboComboBox.DataSource = new List<string>() { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9+" };
                                CB.lblEntry.Text = "Number of Years";
                                CB.cboComboBox.SelectedItem = "0";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                unaYears = CB.cboComboBox.Text;
                                CB = null;
                            }
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Number of Years Covered By Universal NA", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("NumberUNAYears", unaYears, "Highlight", "FireJQChg") == "NoPage") return "";
                        CF.WaitUsingTicks(1);
                    }

                    // Claims are written only when the NumberOfPropertyClaims text box exists.
                    if (browser.TextBoxByIdExists("NumberOfPropertyClaims"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Claims", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("NumberOfPropertyClaims", claims, "Highlight", "FireJQChg") == "NoPage") return "";
                        CF.WaitUsingTicks(1);
                    }
                }
            }

            // If hands-free, click Next, otherwise ask user to complete manually
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);
                // This click is the only automatic navigation; in interactive mode the page is
                // left for the user to check and submit.
                if (browser.ButtonByIdClick("btnNext", "Highlight") == "NoPage") return "";
            }
            else infoBox.Update(browser.SafehWnd(), "Risk Detail Page Complete.  Verify Entries and Click Next", LogFileName, true);

            // The method then blocks, polling until the DwellingOccupancy list disappears, which
            // this code treats as leaving the page, or until QRGlobals.NextSite or
            // QRGlobals.CancelQuoting is set. As long as the page stays and neither flag is set,
            // it keeps waiting.
            while (browser.SelectListByIdExists("DwellingOccupancy") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            // The result is the same empty string whether the wait ended through navigation,
            // NextSite or CancelQuoting.
            return "";
        }
    }
}
