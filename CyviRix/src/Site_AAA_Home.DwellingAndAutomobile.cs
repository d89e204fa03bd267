/*
 * Fills in three pages of a web quoting form by writing stored property and vehicle values into
 * page elements through the browser helper, and posts a progress message to infoBox before most
 * steps. Each page method does its filling only on the first call, guarded by its own visited
 * flag. On every call it then polls until a marker element leaves the page or QRGlobals.NextSite
 * or QRGlobals.CancelQuoting is raised. A helper call that returns "NoPage" makes the method
 * return "NoPage" at once; otherwise it returns an empty string. When a needed value is missing
 * and handsFree is off, a FormFixComboBox dialog filled with the page's own options asks the user,
 * while hands-free mode uses fixed defaults. The dwelling page also waits for a coverage figure to
 * appear and then stores coverages A, B and C in class fields.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Windows.Forms;
using CyviRix.Automation;
#pragma warning disable IDE1006 // Ignore Naming Styles

namespace CyviRix
{
    public sealed partial class Site_AAA_Home : WebSitePropertyCarrier
    {
        //Page Functions
        private string Dwelling()
        {
            // This message is posted on every call, including revisits after the page was already
            // filled.
            infoBox.Update(browser.SafehWnd(), "Dwelling Page", LogFileName);

            // DwellingVisited makes the fill block run only once. A later call skips straight to
            // the navigation and wait at the end, so entries the user changed by hand are not
            // overwritten.
            if (!DwellingVisited)
            {
                DwellingVisited = true;
                //Is the agent "Shopping"
                if (browser.RadioButtonByNameExists("QuoteCustomerClearingRef"))
                {
                    // The clearing radio group may not be on the page, so it is clicked only when
                    // it is found.
                    infoBox.Update(browser.SafehWnd(), "Selecting New Customer", LogFileName);
                    // Every helper call is checked this way: a "NoPage" result stops the rest of
                    // the page and is passed up unchanged. DwellingVisited is already true by
                    // then, so a later call will not fill the page again.
                    if (browser.RadioButtonByNameAndValueClick("QuoteCustomerClearingRef", "Yes", "Highlight") == "NoPage") return "NoPage";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Occupancy Type", LogFileName);
                // usageType and the other lowercase values used below are class fields, passed
                // unchanged as the option to select. They are not computed in this method.
                if (browser.SelectListByIdSetBySelection("Building.OccupancyCd", usageType, "Highlight") == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Year of Construction", LogFileName);
                // ho.YearBuilt also serves as the reference that the roof, electrical and plumbing
                // years are compared with.
                if (browser.TextBoxByIdSetValue("Building.YearBuilt", ho.YearBuilt, "Highlight") == "NoPage") return "NoPage";

                // An update year is entered only when it is present and differs from ho.YearBuilt
                // as a string. With YearBuilt "1995" and UpdateRoofYear "2015", RoofReplaced is
                // set to Yes and 2015 is typed in. A value of "1995", or an empty one, leaves both
                // fields alone.
                if (!string.IsNullOrEmpty(ho.UpdateRoofYear) && ho.YearBuilt != ho.UpdateRoofYear)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Replaced", LogFileName);
                    // The Yes select is set before the year text box that belongs with it. The
                    // same order is used for electrical and plumbing.
                    if (browser.SelectListByIdSetBySelection("RoofReplaced", "Yes", "Highlight", "Change") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Year Roof Replaced", LogFileName);
                    if (browser.TextBoxByIdSetValue("YearCompletedRoof", ho.UpdateRoofYear, "Highlight") == "NoPage") return "NoPage";
                }
                // Electrical and plumbing follow the roof rule, each compared against YearBuilt on
                // its own.
                if (!string.IsNullOrEmpty(ho.UpdateElectricalYear) && ho.YearBuilt != ho.UpdateElectricalYear)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Electrical Replaced", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.ElectricalReplaced", "Yes", "Highlight", "Change") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Year Electrical Replaced", LogFileName);
                    if (browser.TextBoxByIdSetValue("Building.YearCompletedElec", ho.UpdateElectricalYear, "Highlight") == "NoPage") return "NoPage";
                }
                if (!string.IsNullOrEmpty(ho.UpdatePlumbingYear) && ho.YearBuilt != ho.UpdatePlumbingYear)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Plumbing Replaced", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.PlumbingReplaced", "Yes", "Highlight", "Change") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Year Plumbing Replaced", LogFileName);
                    if (browser.TextBoxByIdSetValue("Building.YearCompletedPlum", ho.UpdatePlumbingYear, "Highlight") == "NoPage") return "NoPage";
                }
                // The hydrant distance is filled only when the select exists and still shows
                // "Please Select...", so a value already chosen on the page is kept.
                if (browser.SelectListByIdExists("Building.DistanceToFireHydrant") && browser.SelectListByIdGetSelection("Building.DistanceToFireHydrant") == "Please Select...")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Hydrant", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.DistanceToFireHydrant", fireHydrant, "Highlight", "Change") == "NoPage") return "NoPage";
                }
                // The deadbolt, alarm, opening protection, sprinkler and gated community selects
                // are set on every first visit, one after another, from class fields.
                infoBox.Update(browser.SafehWnd(), "Setting Deadbolts", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.DeadboltLocksInd", deadbolts, "Highlight") == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Fire Extinguisher", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.FireExtinguisherInd", fireExtinguisher, "Highlight") == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.FireAlarmCd", fireAlarm, "Highlight") == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.BurglarAlarmCd", burglarAlarm, "Highlight") == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.OpenProtection", openingProtection, "Highlight") == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Sprinklers", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.AutoSprinklersInd", sprinklers, "Highlight") == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Gated Community", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.GatedCommunity", gatedCommunity, "Highlight") == "NoPage") return "NoPage";
                
                // The wind mitigation fields are touched only when ho.HaveWindMitForm is true.
                // Otherwise the certification and roof detail selects keep whatever the page
                // shows.
                if (ho.HaveWindMitForm)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wind Mitigation Certification", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.WindMitigationCertification", "Yes", "Highlight") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Covering", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.RoofCover", roofCovering, "Highlight") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Wall Connection", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.RoofWallConnection", roofWallConnection, "Highlight") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.RoofDeckAttachment", roofDeckAttachment, "Highlight") == "NoPage") return "NoPage";
                    // Only a "Yes" answer picks a new value here. For any other answer,
                    // secondaryWaterResistance keeps what it already held, and the select below is
                    // still set from it.
                    if(ho.SecondaryWaterResistance=="Yes")
                    {
                        // Interactive mode asks the user to choose. Hands-free mode takes the
                        // default without asking.
                        if (!handsFree)
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Select Type of Secondary Water Resistance", LogFileName, true);
                            // The dialog is placed using xCoordinate and yCoordinate after
                            // SetCoordinates runs. Its list is read from the page's own select, so
                            // the choices match the option labels there.
                            CB = new FormFixComboBox(xCoordinate, yCoordinate);
                            CB.txtMessage.Text = "Please Select Type of Secondary Water Resistance";
                            CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("Building.SecondaryWaterResistant");
                            CB.cboComboBox.SelectedItem = "Self-Adhering Modified Bitumen Tape";
                            CB.lblEntry.Text = "Secondary Water Resistance";
                            CB.TopMost = true;
                            // ShowDialog blocks this method until the user closes the dialog. The
                            // combo box text is read afterwards, even if it was left at the
                            // preselected item.
                            CB.ShowDialog();
                            secondaryWaterResistance = CB.cboComboBox.Text;
                            // CB is cleared so the field no longer refers to the closed dialog.
                            CB = null;
                        }
                        else
                        {
                            // This is the same text the dialog preselects, so both modes default
                            // to the same option.
                            secondaryWaterResistance = "Self-Adhering Modified Bitumen Tape";
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName);
                    // This runs whenever the wind mitigation block runs, whatever the secondary
                    // water resistance answer was.
                    if (browser.SelectListByIdSetBySelection("Building.SecondaryWaterResistant", secondaryWaterResistance, "Highlight") == "NoPage") return "NoPage";
                }
                // Foundation and roof shape are set for every dwelling, before the construction
                // branch.
                infoBox.Update(browser.SafehWnd(), "Setting Type of Foundation", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.FoundationType", foundation, "Highlight") == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
                if (browser.SelectListByIdSetBySelection("Building.RoofShape", roofShape, "Highlight") == "NoPage") return "NoPage";
                // ho.ConstructionType must not be null, because Contains is called on it directly.
                // A value containing "Mixed" fills two construction selects and two wall finish
                // selects, masonry in One and frame in Two. Any other value fills only the One
                // selects, from construction and wallFinish.
                if (ho.ConstructionType.Contains("Mixed"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Clicked Mixed Construction", LogFileName);
                    // The mixed construction link is clicked before any of the One or Two selects
                    // are set.
                    if (browser.LinkByIdClick("ConstrMixedLink2", "Highlight") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Type of Construction", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.ConstructionCdOne", masonryConstruction, "Highlight") == "NoPage") return "NoPage";
                    if (browser.SelectListByIdSetBySelection("Building.ConstructionCdTwo", frameConstruction, "Highlight") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Exterior Wall Finish", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.ExteriorWallFinishOne", masonryWallFinish, "Highlight") == "NoPage") return "NoPage";
                    if (browser.SelectListByIdSetBySelection("Building.ExteriorWallFinishTwo", frameWallFinish, "Highlight") == "NoPage") return "NoPage";
                    // The 75/25 split sets both the construction and the wall finish percentages.
                    // The 67/33 branch below does the same. Any other
                    // "Mixed" value leaves the percentages at the site's defaults.
                    if (ho.Construction == "Masonry 75% - Frame 25%")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Mixed Construction %'s", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Building.ConstructionCdPercentageOne", "75", "Highlight") == "NoPage") return "NoPage";
                        if (browser.SelectListByIdSetBySelection("Building.ConstructionCdPercentageTwo", "25", "Highlight") == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Mixed Wall Finish %'s", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Building.ExteriorWallFinishPercentageOne", "75", "Highlight") == "NoPage") return "NoPage";
                        if (browser.SelectListByIdSetBySelection("Building.ExteriorWallFinishPercentageTwo", "25", "Highlight") == "NoPage") return "NoPage";
                    }
                    else if (ho.Construction == "Masonry 67% - Frame 33%")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Mixed Construction %'s", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Building.ConstructionCdPercentageOne", "67", "Highlight") == "NoPage") return "NoPage";
                        if (browser.SelectListByIdSetBySelection("Building.ConstructionCdPercentageTwo", "33", "Highlight") == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Mixed Wall Finish %'s", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Building.ExteriorWallFinishPercentageOne", "67", "Highlight") == "NoPage") return "NoPage";
                        if (browser.SelectListByIdSetBySelection("Building.ExteriorWallFinishPercentageTwo", "33", "Highlight") == "NoPage") return "NoPage";
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Type of Construction", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.ConstructionCdOne", construction, "Highlight") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Exterior Wall Finish", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.ExteriorWallFinishOne", wallFinish, "Highlight") == "NoPage") return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Roof Material", LogFileName);
                // Roof material always goes into the first roof type select, whichever
                // construction branch ran.
                if (browser.SelectListByIdSetBySelection("Building.RoofTypeOne", roofMaterial, "Highlight") == "NoPage") return "NoPage";
                // The BCEGS and protection class selects may be missing from the page, so each is
                // set only when it is found.
                if (browser.SelectListByIdExists("Building.BCEGSInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting BCEGS", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.BCEGSInd", bcegs, "Highlight") == "NoPage") return "NoPage";
                }
                if (browser.SelectListByIdExists("Building.ProtectionClass"))
                {
                    // Protection class is asked for only while the field is still empty. The
                    // answer stays in protectionClass, so it is not asked for again.
                    if (string.IsNullOrEmpty(protectionClass))
                    {
                        if (!handsFree)
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Select Protection Class", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate);
                            CB.txtMessage.Text = "Please Select Protection Class";
                            CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("Building.ProtectionClass");
                            CB.lblEntry.Text = "Protection Class";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            protectionClass = CB.cboComboBox.Text;
                            CB = null;
                        }
                        else
                        {
                            // "3" is the hands-free fallback. In interactive mode, whatever text
                            // the combo box shows when the dialog closes is used.
                            protectionClass = "3";
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Protection Class", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.ProtectionClass", protectionClass, "Highlight") == "NoPage") return "NoPage";
                }
                // Only when ho.RCE is true are the building details filled and the coverage figure
                // awaited. When it is false, coverages A, B and C are not set in this method.
                if (ho.RCE)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName);
                    if (browser.TextBoxByIdSetValue("Building.SqFt", ho.SquareFeet, "Highlight") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Quality Grade", LogFileName);
                    // Square feet and quality grade come straight from ho. Use and number of
                    // stories come from the structureType and stories fields.
                    if (browser.SelectListByIdSetBySelection("Building.QualityGrade", ho.QualityGrade, "Highlight") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Use (Structure Type)", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.Use", structureType, "Highlight") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting # of Stories", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.NumStories", stories, "Highlight") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Kitchen Size", LogFileName);
                    // Kitchen size and the first bathroom type are fixed values rather than taken
                    // from the record. Only the full bath count comes from ho.FullBathCount.
                    if (browser.SelectListByIdSetBySelection("Building.KitchenSize", "Medium (11' x 10')", "Highlight") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Bathroom Types", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.BathroomTypeOne", "Full Bathroom", "Highlight") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Full Baths Count", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.NoOfBathroomsTypeOne", ho.FullBathCount, "Highlight") == "NoPage") return "NoPage";
                    // Half baths need a second bathroom row. The bathroomOne link is clicked
                    // first, then the Two selects are filled from halfBathType and
                    // ho.HalfBathCount.
                    if (!string.IsNullOrEmpty(ho.HalfBathCount))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Add another Bath", LogFileName);
                        if (browser.LinkByIdClick("bathroomOne", "Highlight") == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Partial Baths", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Building.BathroomTypeTwo", halfBathType, "Highlight") == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Partial Baths Count", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Building.NoOfBathroomsTypeTwo", ho.HalfBathCount, "Highlight") == "NoPage") return "NoPage";
                    }
                    // Garage size and style are filled only when garageType is non-empty.
                    // garageSize is not checked on its own.
                    if (!string.IsNullOrEmpty(garageType))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Garage Size", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Building.GarageSize", garageSize, "Highlight") == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Garage Style / Type", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Building.GarageStyle", garageType, "Highlight") == "NoPage") return "NoPage";
                    }

                    // The deck, porch and patio types are always set, even when empty or "None".
                    // The square feet and percentage boxes are filled only for another type. Deck
                    // and patio get "0" for covered and enclosed, while the porch uses
                    // porchPercentCovered and porchPercentEnclosed.
                    infoBox.Update(browser.SafehWnd(), "Setting Deck Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.Deck", deckType, "Highlight") == "NoPage") return "NoPage";
                    if (!(string.IsNullOrEmpty(deckType) || deckType == "None"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Deck Square Feet", LogFileName);
                        if (browser.TextBoxByIdSetValue("Building.TotalDeckSqFt", deckSqFt, "Highlight") == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Deck % Covered", LogFileName);
                        if (browser.TextBoxByIdSetValue("Building.TotalDeckCoveredPercentage", "0", "Highlight") == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Deck % Enclosed", LogFileName);
                        if (browser.TextBoxByIdSetValue("Building.TotalDeckEnclosedPercentage", "0", "Highlight") == "NoPage") return "NoPage";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Porch Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.Porch", porchType, "Highlight") == "NoPage") return "NoPage";
                    if (!(string.IsNullOrEmpty(porchType) || porchType == "None"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Porch Square Feet", LogFileName);
                        if (browser.TextBoxByIdSetValue("Building.TotalPorchSqFt", porchSqFt, "Highlight") == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Porch % Covered", LogFileName);
                        if (browser.TextBoxByIdSetValue("Building.TotalPorchCoveredPercentage", porchPercentCovered, "Highlight") == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Porch % Enclosed", LogFileName);
                        if (browser.TextBoxByIdSetValue("Building.TotalPorchEnclosedPercentage", porchPercentEnclosed, "Highlight") == "NoPage") return "NoPage";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Patio Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Building.Patio", patioType, "Highlight") == "NoPage") return "NoPage";
                    if (!(string.IsNullOrEmpty(patioType) || patioType == "None"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Patio Square Feet", LogFileName);
                        if (browser.TextBoxByIdSetValue("Building.TotalPatioSqFt", patioSqFt, "Highlight") == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Patio % Covered", LogFileName);
                        if (browser.TextBoxByIdSetValue("Building.TotalPatioCoveredPercentage", "0", "Highlight") == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Patio % Enclosed", LogFileName);
                        if (browser.TextBoxByIdSetValue("Building.TotalPatioEnclosedPercentage", "0", "Highlight") == "NoPage") return "NoPage";
                    }
                    // An empty or "0" screened enclosure value answers No. Any other string
                    // answers Yes and is typed, as it stands, into the
                    // Building.ScreenedEncPercentage box.
                    if (string.IsNullOrEmpty(ho.ScreenedEnclosureSquareFeet) || ho.ScreenedEnclosureSquareFeet == "0")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Screen Enclosure", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Building.ScreenedEncInd", "No", "Highlight") == "NoPage") return "NoPage";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Screen Enclosure", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Building.ScreenedEncInd", "Yes", "Highlight") == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Screen Enclosure Square Feet", LogFileName);
                        if (browser.TextBoxByIdSetValue("Building.ScreenedEncPercentage", ho.ScreenedEnclosureSquareFeet, "Highlight") == "NoPage") return "NoPage";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool", LogFileName);
                    // The pool check uses IsNullOrWhiteSpace, so a value of only spaces counts as
                    // no pool, as does "None". poolSqFt is typed only when the answer is Yes.
                    if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None")
                    {
                        if (browser.SelectListByIdSetBySelection("Building.SwimmingPool", "Yes", "Highlight") == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool Square Feet", LogFileName);
                        if (browser.TextBoxByIdSetValue("Building.SwimmingPoolSqFt", poolSqFt, "Highlight") == "NoPage") return "NoPage";
                    }
                    else
                    {
                        if (browser.SelectListByIdSetBySelection("Building.SwimmingPool", "No", "Highlight") == "NoPage") return "NoPage";
                    }
                    // The user is told to verify the entries and click Calculate; this code does
                    // not click it. After a two-tick pause it watches the coverage cell for a
                    // result.
                    infoBox.Update(browser.SafehWnd(), "Verify Information and Click Calculate", LogFileName, true);
                    CF.WaitUsingTicks(2);
                    // coverageA is reset to "0" so the loop below polls at least once and waits
                    // for a fresh figure rather than reusing an earlier value.
                    coverageA = "0";
                    // The loop ends when the cell gives a value other than "0", when it gives an
                    // empty string, or when NextSite or CancelQuoting is raised. For a cell
                    // reading "250000.00", Replace drops ".00" before GetNumbersOnly sees the
                    // text. An exception while reading the cell is swallowed, which leaves
                    // coverageA as it was, so the next tick tries again.
                    while (!String.IsNullOrEmpty(coverageA) && coverageA == "0" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);
                        // A blank URL ends the method with an empty string, the same result as a
                        // normal finish. Save, navigation and the final wait are skipped in this
                        // case.
                        if (string.IsNullOrWhiteSpace(browser.GETURL())) return "";
                        try { coverageA = CF.GetNumbersOnly(browser.TableCellByIdGetText("CovAFieldid").Replace(".00", "")); }
                        catch { }
                    }
                    infoBox.Update(browser.SafehWnd(), "Enter RCE", LogFileName, true);
                    // AddRCE runs only after the coverage wait is over. coverageA is then set
                    // again on both branches: from QRGlobals.RCEValue when that is non-empty,
                    // otherwise from ho.CoverageA.
                    CF.AddRCE(CarrierName, belmeRo);
                    if (!string.IsNullOrEmpty(QRGlobals.RCEValue)) coverageA = CF.GetNumbersOnly(QRGlobals.RCEValue);
                    else coverageA = CF.GetNumbersOnly(ho.CoverageA);
                    // Coverages B and C are worked out from the final coverageA. A "Custom"
                    // percent setting passes the record's own amount, ho.CoverageB or
                    // ho.CoverageC. Any other setting passes covBPct or covCPct.
                    if (ho.CoverageBPercent == "Custom") coverageB = GetIncreasedCoverageByAmount(ho.CoverageB, coverageA, 10);
                    else coverageB = GetIncreasedCoverageByPct(covBPct, coverageA, 10);
                    if (ho.CoverageCPercent == "Custom") coverageC = GetIncreasedCoverageByAmount(ho.CoverageC, coverageA, 50);
                    else coverageC = GetIncreasedCoverageByPct(covCPct, coverageA, 50);
                }
                // Save is clicked once, at the end of the first-visit block, after all fields and
                // any coverage values are set.
                browser.LinkByIdClick("Save", "Highlight");
            }
            // Navigation runs on every call. Hands-free mode clicks Next Page itself; otherwise
            // the user is asked to check the entries and click it. In both modes the loop below
            // then waits tick by tick until the occupancy select is gone or NextSite or
            // CancelQuoting is raised.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Page", LogFileName);
                if (browser.LinkByIdClick("NextPage", "Highlight", "NoRegEx") == "NoPage") return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Dwelling page complete. Verify Entries and Click Next Page", LogFileName, true);
            }
            while (browser.SelectListByIdExists("Building.OccupancyCd") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            // This is reached once the occupancy select has disappeared or a global flag has ended
            // the wait.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            // An empty string is the normal result. Only "NoPage" marks a page that was stopped
            // part way.
            return "";
        }
        /// <summary>
        /// Clicks the Add Automobile link on the first visit only. On every call it then waits
        /// until the link is gone or NextSite or CancelQuoting is raised. It returns "NoPage" only
        /// when the click reports it.
        /// </summary>
        private string AddAutomobile()
        {
            infoBox.Update(browser.SafehWnd(), "Add Automobile Page", LogFileName);

            if (!AddAutomobileVisited)
            {
                // The flag is set before the click, so a later call will not click again, even
                // after a "NoPage" result.
                AddAutomobileVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicked Add Automobile", LogFileName);
                if (browser.LinkByIdClick("AddAutomobile", "Highlight") == "NoPage") return "NoPage";
            }
            while (browser.LinkByIdExists("AddAutomobile") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            // This is returned after the wait ends, whether the link disappeared or a global flag
            // cut the wait short.
            return "";
        }
        /// <summary>
        /// Fills one vehicle form for each entry in autosList, saving each one and waiting for the
        /// form to clear before the next. With an empty list, or on a revisit, it only prompts the
        /// user. This method never returns "NoPage", because the results of FillAutoInfo and the
        /// Save click are not checked.
        /// </summary>
        private string Automobile()
        {
            infoBox.Update(browser.SafehWnd(), "Automobile Page", LogFileName);

            // AutomobileVisited is set before any vehicle is filled. A revisit therefore only
            // repeats the Next Page prompt and the final wait, even if the loop was cut short by a
            // flag.
            if (!AutomobileVisited)
            {
                AutomobileVisited = true;
                // An empty autosList leaves vehicle entry to the user, and the method goes
                // straight to the final wait.
                if (autosList.Count == 0)
                {
                    infoBox.Update(browser.SafehWnd(), "Enter Vehicle(s) Information and Click Next Page", LogFileName, true);
                }
                else
                {
                    // Entries are filled in list order. FillAutoInfo receives the index c, and the
                    // number shown to the user is c + 1.
                    for (int c = 0; c < autosList.Count; c++)
                    {
                        infoBox.Update(browser.SafehWnd(), "Filling Automobile # " + (c + 1), LogFileName);
                        FillAutoInfo(c);
                        browser.LinkByIdClick("Save", "Highlight");
                        // Only the last entry asks for Next Page; earlier entries ask the user to
                        // click New Automobile. With two vehicles, c = 0 gets the New Automobile
                        // prompt and c = 1 the Next Page prompt.
                        if (c == autosList.Count - 1) infoBox.Update(browser.SafehWnd(), "Automobile entered. Verify Entries and Click Next Page", LogFileName, true);
                        else infoBox.Update(browser.SafehWnd(), "Automobile entered. Verify Entries and Click New Automobile", LogFileName, true);
                        while (browser.SelectListByIdExists("Vehicle.Manufacturer")&& !string.IsNullOrEmpty(browser.TextBoxByIdGetValue("Vehicle.ModelYr")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                        CF.WaitUsingTicks(1);
                    }
                }
            }
            else infoBox.Update(browser.SafehWnd(), "Automobile entered. Verify Entries and Click Next Page", LogFileName, true);
            while (browser.SelectListByIdExists("Vehicle.Manufacturer") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            // This is returned once the manufacturer select is gone or a global flag has ended the
            // final wait.
            return "";
        }
    }
}
