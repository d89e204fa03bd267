/*
 * Fills in the property-details page of a carrier's quoting site through the browser automation
 * wrapper, using values from ho and from fields this class prepared earlier, then submits the page
 * and watches it for errors. Property() runs in two phases: a one-time fill guarded by
 * PropertyVisited, and a save-and-monitor phase that runs on every call. When handsFree is false,
 * WinForms dialogs (FormFixComboBox, FormTextBox, FormFixDate) ask the user for values the data
 * does not settle. A fill step that finds the page gone ends the method with "Closed Unexpectedly"
 * or "NoPage". Every other exit returns an empty string, and outcomes are reported through result,
 * valid, pqMessages and addDesc.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Windows.Forms;
#pragma warning disable IDE0001
#pragma warning disable IDE0017
#pragma warning disable IDE0019
#pragma warning disable IDE0059
#pragma warning disable IDE1006
#pragma warning disable IDE0066
#pragma warning disable IDE0034

namespace CyviRix
{
    public sealed partial class Site_Centauri_Home : CyviRix.Automation.WebSitePropertyCarrier
    {
        #region "Property"

        /// <summary>
        /// Returns "Closed Unexpectedly" or "NoPage" when a fill step reports a missing page, and
        /// an empty string otherwise. The hands-free paths that create a zero quote and close the
        /// browser also return an empty string, so the return value alone does not tell them apart
        /// from a normal submit; those paths set valid to false.
        /// </summary>
        private string Property()
        {
            // The status is shown before the PropertyVisited check, so the user sees which page is
            // being handled even on a repeat call that skips the fill phase.
            infoBox.Update(browser.SafehWnd(), "Property Page", LogFileName);
            bool skipcontinue;
            DateTime timer10Sec;
            int skipCount;
            string strReturn;

            // PropertyVisited is set before any field is touched. If the method is called again,
            // none of the fill steps are repeated and control goes straight to the
            // save-and-monitor phase below.
            if (PropertyVisited == false)
            {
                PropertyVisited = true;
                //Checking for the FORM Page and verifying user has made appropriate selections
                if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("ddCounty")))
                {
                    //Set COUNTY
                    infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                    // County is set only when the dropdown has no selection yet. The first attempt
                    // partially matches ho.County as given. A second attempt runs only if the list
                    // is still empty after the first: it swaps "Saint" for "St" and appends "
                    // County", so "Saint Lucie" is retried as "St Lucie County".
                    if (browser.SelectListByIdSetBySelectionPartialMatch("ddCounty", ho.County, "Highlight") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }
                    CF.WaitUsingTicks(1);

                    if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("ddCounty")))
                    {
                        string strCounty = ho.County.Replace("Saint", "St") + " County";
                        if (browser.SelectListByIdSetBySelectionPartialMatch("ddCounty", strCounty, "Highlight") == "NoPage")
                        {
                            strReturn = "Closed Unexpectedly";
                            return strReturn;
                        }
                        CF.WaitUsingTicks(1);
                    }

                }
                // Territory is handled only when its list exists, has no selection and is visible.
                // The option lookup runs only for an AutomateChrome browser, because it reaches
                // into its _driver with a Selenium XPath query. Other browser types skip straight
                // to setting whatever the territory field already holds.
                if (browser.SelectListByIdExists("ddTerritoryCode") == true && string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("ddTerritoryCode")) == true && browser.SelectListByIdIsVisible("ddTerritoryCode"))
                {

                    // try using the option is the information is available.
                    try
                    {
                        if (browser is AutomateChrome)
                        {
                            AutomateChrome ac = browser as AutomateChrome;
                            ReadOnlyCollection<IWebElement> elements;
                            elements = ((ISearchContext)ac._driver).FindElements(By.XPath(@"//select[@id = ""ddTerritoryCode""]"));
                            if (elements.Count > 0)
                            {
                                SelectElement se = new SelectElement(elements[0]);
                                IList<IWebElement> options = se.Options;
                                // When ho.Territory is set, the options are scanned in list order
                                // and the first non-blank option whose value attribute contains it
                                // wins. territory receives that option's display text, not its
                                // value. Because the test is Contains, "12" would also match a
                                // value such as "120" if that option comes first. With no match,
                                // territory is cleared, which sends control to the fallback below.
                                if (string.IsNullOrWhiteSpace(ho.Territory) == false)
                                {
                                    // find the territory in the list.
                                    bool foundit = false;
                                    for (int i = 0; i < options.Count; i++)
                                    {
                                        if (string.IsNullOrWhiteSpace(options[i].Text) == false)
                                        {
                                            if (options[i].GetAttribute("value").Contains(ho.Territory))
                                            {
                                                territory = options[i].Text;
                                                foundit = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (foundit == false)
                                        territory = "";
                                }

                                // A blank territory is reached either after a failed match, or
                                // when ho.Territory was blank and the field held nothing already.
                                // A non-blank value the field already held skips the fallback and
                                // is used as it is.
                                if (string.IsNullOrWhiteSpace(territory))
                                {
                                    // they Don't have the territory or it wasn't found
                                    if (handsFree && options.Count >= 2)
                                    {  // Shouldn't get here without territory on HandsFree but just in case                                      
                                        // Index 1 is taken, and the Count check guarantees it
                                        // exists, so hands-free runs select the second entry of
                                        // the list.
                                        territory = options[1].Text;   // pick first territory
                                    }
                                    else
                                    {
                                        // Get the user input
                                        SetCoordinates();
                                        // The dialog lists the dropdown's texts and preselects
                                        // options[1]. With fewer than two options that access
                                        // throws before the dialog opens, and the empty catch
                                        // below leaves territory unchanged. Whatever text the
                                        // combo box holds when the dialog closes becomes
                                        // territory.
                                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                                        CB.txtMessage.Text = @"Please Select Territory";
                                        CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("ddTerritoryCode");
                                        CB.lblEntry.Text = "Territory";
                                        CB.cboComboBox.SelectedItem = options[1].Text;   // pick first territory
                                        CB.TopMost = true;
                                        CB.ShowDialog();
                                        territory = CB.cboComboBox.Text;
                                        CB = null;
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Territory", LogFileName);
                    // The territory is selected by text with NoRegEx and a Change event. If the
                    // page is missing, this step returns "NoPage", where most steps here return
                    // "Closed Unexpectedly".
                    if (browser.SelectListByIdSetBySelection("ddTerritoryCode", territory, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        strReturn = "NoPage";
                        return strReturn;
                    }
                }

                // Protection class is filled only when the page left it blank and a value was
                // prepared, so a selection the page already shows is kept.
                if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("ddProtectionClass")) && !string.IsNullOrWhiteSpace(protectionClass))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Protection Class", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddProtectionClass", protectionClass, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }
                }

                // Feet to hydrant is set unconditionally. The same list is later the marker for
                // "property page still showing" in the wait loop after Save/Next.
                infoBox.Update(browser.SafehWnd(), "Setting Feet to Hydrant", LogFileName);
                if (browser.SelectListByIdSetBySelection("ddFeetToHydrant", hydrantDistance, "Highlight", "NoRegEx", "Change") == "NoPage")
                {
                    strReturn = "Closed Unexpectedly";
                    return strReturn;
                }

                // Distance to fire station is attempted only with an AutomateChrome browser, and
                // only while the list is not disabled. With any other browser type it is not set
                // here.
                if (browser is AutomateChrome)
                {
                    AutomateChrome ac = browser as AutomateChrome;
                    if (!browser.SelectListByIdIsDisabled("ddMilesToFireStation"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Station", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ddMilesToFireStation", fireStationDistance, "Highlight", "NoRegEx", "Change") == "NoPage")
                        {
                            strReturn = "Closed Unexpectedly";
                            return strReturn;
                        }
                    }
                }


                // When the month-built box is present it always receives "1"; only the year comes
                // from ho.
                if (browser.TextBoxByIdExists("txtMonthBuilt"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Month Built", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtMonthBuilt", "1", "Highlight", "NoRegEx", "KeyPress", "Change") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                // Year built is the only text box in this method that passes the "UseJavaScript"
                // option. WaitForSpinner(2) runs after it, before Square Feet is typed.
                if (browser.TextBoxByIdSetValue("txtYearBuilt", ho.YearBuilt, "Highlight", "NoRegEx", "KeyPress", "Change", "UseJavaScript") == "NoPage")
                {
                    strReturn = "Closed Unexpectedly";
                    return strReturn;
                }
                WaitForSpinner(2);

                infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName);
                if (browser.TextBoxByIdSetValue("txtSquareFeet", ho.SquareFeet, "Highlight", "NoRegEx", "Change") == "NoPage")
                {
                    strReturn = "Closed Unexpectedly";
                    return strReturn;
                }

                // From here on, the core dropdowns are selected by text with a Change event, each
                // from a value prepared elsewhere in the class. Any one of them reporting "NoPage"
                // ends the fill.
                infoBox.Update(browser.SafehWnd(), "Setting Construction", LogFileName);
                if (browser.SelectListByIdSetBySelection("ddConstruction", construction, "Highlight", "NoRegEx", "Change") == "NoPage")
                {
                    strReturn = "Closed Unexpectedly";
                    return strReturn;
                }

                infoBox.Update(browser.SafehWnd(), "Setting Construction Method", LogFileName);
                if (browser.SelectListByIdSetBySelection("ddConstructionMethod", constructionMethod, "Highlight", "NoRegEx", "Change") == "NoPage")
                {
                    strReturn = "Closed Unexpectedly";
                    return strReturn;
                }

                infoBox.Update(browser.SafehWnd(), "Setting Type of Occupancy", LogFileName);
                if (browser.SelectListByIdSetBySelection("ddTypeOfOccupancy", occupancy, "Highlight", "NoRegEx", "Change") == "NoPage")
                {
                    strReturn = "Closed Unexpectedly";
                    return strReturn;
                }

                infoBox.Update(browser.SafehWnd(), "Setting Number of Families", LogFileName);
                if (browser.SelectListByIdSetBySelection("ddNumberOfFamilies", numberOfFamilies, "Highlight", "NoRegEx", "Change") == "NoPage")
                {
                    strReturn = "Closed Unexpectedly";
                    return strReturn;
                }

                // Children under 18 defaults to "No". Hands-free runs use that value directly.
                // Interactive runs show a yes/no dialog preselected to "No" and take whatever text
                // the combo holds when it closes.
                if (browser.SelectListByIdExists("ddIsChildrenInHome") == true)
                {
                    string strChildUnder18;
                    if (!handsFree)
                    {
                        // Get the user input
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = @"Please Select if there are any childen under 18 in the home";
                        CB.cboComboBox.DataSource = yesNoList;
                        CB.lblEntry.Text = "Children under 18:";
                        CB.cboComboBox.SelectedItem = "No";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        strChildUnder18 = CB.cboComboBox.Text;
                        CB = null;
                    }
                    else
                    {
                        strChildUnder18 = "No";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Children under 18", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddIsChildrenInHome", strChildUnder18, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }
                }

                // Incidental occupancy is answered "No" whenever its list exists.
                if (browser.SelectListByIdExists("ddlPermittedIncidentalOccupancy") == true)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Incidental Occupancy", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddlPermittedIncidentalOccupancy", "No", "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }
                }

                // Structure usage is selected without the Change option that most other lists here
                // receive.
                infoBox.Update(browser.SafehWnd(), "Setting Structure Usage", LogFileName);
                if (browser.SelectListByIdSetBySelection("ddStructureUsage", usage, "Highlight", "NoRegEx") == "NoPage")
                {
                    strReturn = "Closed Unexpectedly";
                    return strReturn;
                }
                // Months owner occupied is filled only for a usage other than "Primary" on a form
                // type that does not contain "DP-3". Within that case, the rented indicator is
                // "Yes" only when ho.UsageType is exactly "Rental". The rented selection's result
                // is ignored, so that step never ends the fill.
                if (usage != "Primary" && !ho.FormType.Contains("DP-3"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Months Owner Occupied", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtMonthsOwnerOccupied", monthsOwnerOccupied, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }
                    if (browser.SelectListByIdExists("ddResidenceRentedInd", "NoRegEx"))
                    {
                        string strRental;
                        if (ho.UsageType == "Rental")
                            strRental = "Yes";
                        else
                            strRental = "No";
                        browser.SelectListByIdSetBySelection("ddResidenceRentedInd", strRental, "NoRegEx", "Highlight");
                    }
                }

                // Lease term is set only when its list is on the page.
                if (browser.SelectListByIdExists("ddLeaseTermCd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Lease Term", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddLeaseTermCd", leaseTerm, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Structure Type", LogFileName);
                if (browser.SelectListByIdSetBySelection("ddStructureType", structureType, "Highlight", "NoRegEx", "Change") == "NoPage")
                {
                    strReturn = "Closed Unexpectedly";
                    return strReturn;
                }
                // The match is case-sensitive: a structure type such as "Townhouse" triggers the
                // units step, while "House" with a capital H alone would not. Hands-free runs use
                // numberOfUnits unchanged. Interactive runs overwrite numberOfUnits with the
                // user's choice, so the field keeps that choice after this method returns.
                if (structureType.Contains("house"))
                {
                    if (!handsFree)
                    {
                        // Get the user input
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = @"Please Select Townhouse / Rowhouse Units";
                        CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("ddNumberOfUnits");
                        CB.lblEntry.Text = "Number of Units";
                        CB.cboComboBox.SelectedItem = numberOfUnits;
                        CB.TopMost = true;
                        CB.ShowDialog();
                        numberOfUnits = CB.cboComboBox.Text;
                        CB = null;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Townhouse / Rowhouse Units", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddNumberOfUnits", numberOfUnits, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }
                }

                // Roof shape is set here, and again further down after the cost and purchase
                // fields.
                infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
                if (browser.SelectListByIdSetBySelection("ddRoofShape", roofShape, "Highlight", "NoRegEx", "Change") == "NoPage")
                {
                    strReturn = "Closed Unexpectedly";
                    return strReturn;
                }
                // The hip-roof indicator is set to "Yes" only when the list exists and its table
                // row is visible. TableRowByIdIsVisible is called on this class rather than on
                // browser.
                if (browser.SelectListByIdExists("ddTXHipRoofCoveringInd") == true && TableRowByIdIsVisible("trTXHipRoofCoveringInd") == true)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hip Roof Percent", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddTXHipRoofCoveringInd", "Yes", "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }
                }

                // Condo structures on forms other than DP-3, and every HO-4 form, get the
                // unit-style fields: floors as a text box, the floor the unit is on, and floors
                // above the unit. All other cases select foundation type and a floors dropdown
                // instead. This condition reads formType, while the nearby HO-6 and DP-3 checks
                // read ho.FormType.
                if ((structureType.Contains("Condo") && !formType.Contains("DP-3")) || formType == "HO-4")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Floors", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtNumberOfFloors", ho.Stories, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Floor Unit is On", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtFloorUnitIsOn", floor, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }

                    // Within the unit-style branch, foundation type is skipped for forms
                    // containing "HO-6".
                    if (!ho.FormType.Contains("HO-6"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ddFoundationType", foundation, "Highlight", "NoRegEx", "Change") == "NoPage")
                        {
                            strReturn = "Closed Unexpectedly";
                            return strReturn;
                        }
                    }

                    // Floors above the unit is the total number of stories minus the unit's floor,
                    // each converted to an integer first. For example, ho.Stories "10" with floor
                    // "3" gives "7".
                    if (browser.TextBoxByIdExists("txtNumberOfFloorsAboveUnit"))
                    {
                        string strStories = (CF.ConvertStringToInteger(ho.Stories) - CF.ConvertStringToInteger(floor)).ToString();
                        infoBox.Update(browser.SafehWnd(), "Setting Number of Floors Above Unit", LogFileName);
                        if (browser.TextBoxByIdSetValue("txtNumberOfFloorsAboveUnit", strStories, "Highlight", "NoRegEx", "Change") == "NoPage")
                        {
                            strReturn = "Closed Unexpectedly";
                            return strReturn;
                        }
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddFoundationType", foundation, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Number of Floors", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddNumberOfFloors", stories, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }
                }

                // BCEG is skipped when blank or exactly "99" or "98". Leading zeros are trimmed
                // before selection, so "03" is selected as "3". A value made only of zeros, such
                // as "00", trims to an empty string.
                if (!string.IsNullOrWhiteSpace(ho.BCEG) && ho.BCEG != "99" && ho.BCEG != "98")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting BCEG", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddBCEG", ho.BCEG.TrimStart('0'), "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }
                }

                // Fire protection, burglar protection, sprinkler system and roof material are set
                // unconditionally from prepared values, in that order.
                infoBox.Update(browser.SafehWnd(), "Setting Fire Protection", LogFileName);
                if (browser.SelectListByIdSetBySelection("ddFireProtectionDevice", fireAlarm, "Highlight", "NoRegEx", "Change") == "NoPage")
                {
                    strReturn = "Closed Unexpectedly";
                    return strReturn;
                }

                infoBox.Update(browser.SafehWnd(), "Setting Burglar Protection", LogFileName);
                if (browser.SelectListByIdSetBySelection("ddBurglarProtectionDevice", burglarAlarm, "Highlight", "NoRegEx", "Change") == "NoPage")
                {
                    strReturn = "Closed Unexpectedly";
                    return strReturn;
                }

                infoBox.Update(browser.SafehWnd(), "Setting Sprinkler System", LogFileName);
                if (browser.SelectListByIdSetBySelection("ddSprinklerSystem", sprinklers, "Highlight", "NoRegEx", "Change") == "NoPage")
                {
                    strReturn = "Closed Unexpectedly";
                    return strReturn;
                }

                infoBox.Update(browser.SafehWnd(), "Setting Roof Material", LogFileName);
                if (browser.SelectListByIdSetBySelection("ddRoofCoverCode", roofMaterial, "Highlight", "NoRegEx", "Change") == "NoPage")
                {
                    strReturn = "Closed Unexpectedly";
                    return strReturn;
                }
                // flatTile is computed even when the flat-tile list is absent. The test is a
                // case-sensitive Contains on ho.RoofMaterial, so "Flat Tile" gives "Yes" and "flat
                // tile" gives "No".
                if (ho.RoofMaterial.Contains("Flat"))
                    flatTile = "Yes";
                else
                    flatTile = "No";
                if (browser.SelectListByIdExists("ddFLRoofMaterialFlatTileInd") == true && TableRowByIdIsVisible("trFLRoofMaterialFlatTileInd") == true)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Flat Tile Roof", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddFLRoofMaterialFlatTileInd", flatTile, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }
                }

                // The deadbolt and fire extinguisher answers are applied only when their lists
                // exist.
                if (browser.SelectListByIdExists("ddDeadboltLocksInd") == true)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Deadbolts", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddDeadboltLocksInd", deadBolts, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }
                }

                if (browser.SelectListByIdExists("ddFireExtinguisherInd") == true)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Extinguisher", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddFireExtinguisherInd", fireExtinguisher, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }
                }

                // The impact-resistant roof list keeps the page's default unless
                // ho.ImpactResistantRoof is non-blank and contains "Class". In that case the text
                // itself is passed as the option to select.
                if (browser.SelectListByIdExists("ddImpactResistantRoofCoveringInd") == true)
                {
                    // Option 1  -- default
                    // Option 2  -- if returned as Class 3B or higher from ISO Verisk
                    if (string.IsNullOrWhiteSpace(ho.ImpactResistantRoof) == false)
                    {
                        if (ho.ImpactResistantRoof.Contains("Class"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Impact Resistant Roof", LogFileName);
                            if (browser.SelectListByIdSetBySelection("ddImpactResistantRoofCoveringInd", ho.ImpactResistantRoof, "Highlight", "NoRegEx", "Change") == "NoPage")
                            {
                                strReturn = "Closed Unexpectedly";
                                return strReturn;
                            }
                        }
                    }
                }

                // Roof layers is fixed at "1 Layer" whenever the list exists.
                if (browser.SelectListByIdExists("ddRoofLayerCd") == true)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Roof Layers", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddRoofLayerCd", "1 Layer", "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }
                }

                // DP-3 forms write the replacement cost into "txtReplacementCost", and all other
                // forms into "txtReplacementCost2". The value typed is coverageA as it stands now.
                // The estimate step further down may recompute coverageA afterwards, but this
                // method does not type that new figure back into this box.
                if (!ho.FormType.Contains("DP-3"))
                    replacementCostID = "txtReplacementCost2";
                else
                    replacementCostID = "txtReplacementCost";

                infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost", LogFileName);
                if (browser.TextBoxByIdSetValue(replacementCostID, coverageA, "Highlight", "NoRegEx", "Change", "Blur") == "NoPage")
                {
                    strReturn = "Closed Unexpectedly";
                    return strReturn;
                }

                // Purchase price is entered only when ho.PurchasePrice is non-blank. Like the
                // replacement cost, it sends a Blur after the Change.
                if (!string.IsNullOrWhiteSpace(ho.PurchasePrice))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Purchase Price", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtPurchasePrice", ho.PurchasePrice, "Highlight", "NoRegEx", "Change", "Blur") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }
                }

                // purchaseDate is treated as month, day and year parts. Index 0 goes to the month
                // box and index 2 to the year box; index 1 is not used. A null array, or one with
                // fewer than three parts, skips both boxes.
                if (purchaseDate != null && purchaseDate.Length >= 3)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtPurchaseMonth", purchaseDate[0], "Highlight", "NoRegEx", "Change", "Blur") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }
                    if (browser.TextBoxByIdSetValue("txtPurchaseYear", purchaseDate[2], "Highlight", "NoRegEx", "Change", "Blur") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }
                }

                // This second roof shape selection comes after the cost and purchase entries and
                // uses the same roofShape value as the first.
                infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
                if (browser.SelectListByIdSetBySelection("ddRoofShape", roofShape, "Highlight", "NoRegEx", "Change") == "NoPage")
                {
                    strReturn = "Closed Unexpectedly";
                    return strReturn;
                }

                // Gated community is set unconditionally.
                infoBox.Update(browser.SafehWnd(), "Setting Gated Community", LogFileName);
                if (browser.SelectListByIdSetBySelection("ddGatedCommunity", gatedCommunity, "Highlight", "NoRegEx", "Change") == "NoPage")
                {
                    strReturn = "Closed Unexpectedly";
                    return strReturn;
                }

                // The certified property manager question is answered only when its list exists
                // and is visible. Hands-free runs answer "Yes" and record that in pqMessages.
                // Interactive runs offer the page's own options with "No" preselected. Neither
                // path passes the Change option.
                if (browser.SelectListByIdExists("ddCertifiedPropertyManagerInd") == true && browser.SelectListByIdIsVisible("ddCertifiedPropertyManagerInd") == true)
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Property Managed", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ddCertifiedPropertyManagerInd", "Yes", "Highlight", "NoRegEx") == "NoPage")
                        {
                            strReturn = "Closed Unexpectedly";
                            return strReturn;
                        }
                        pqMessages += "Property Managed set to Yes for HandsFree.\r\n";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Is the property managed by a Certified Property Manager? ", LogFileName);
                        // Get the user input
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = @"Please Select Is the property managed by a Certified Property Manager? ";
                        CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("ddCertifiedPropertyManagerInd");
                        CB.lblEntry.Text = "Property Managed?";
                        CB.cboComboBox.SelectedItem = "No";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        string description = CB.cboComboBox.Text;
                        if (browser.SelectListByIdSetBySelection("ddCertifiedPropertyManagerInd", description, "Highlight", "NoRegEx") == "NoPage")
                        {
                            strReturn = "Closed Unexpectedly";
                            return strReturn;
                        }
                    }
                }

                // Electrical type is handled only when a value was prepared. An interactive run
                // prompts only when the type mentions "Circuit" and circuitBreakers is blank, and
                // the user's choice then replaces electricType.
                if (!string.IsNullOrWhiteSpace(electricType))
                {
                    if (!handsFree && electricType.Contains("Circuit") && string.IsNullOrWhiteSpace(circuitBreakers))
                    {
                        infoBox.Update(browser.SafehWnd(), " Please Select Circuit Breaker Wiring Type", LogFileName, true);
                        // Get the user input
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                        CB.txtMessage.Text = "Please Select Circuit Breaker Wiring Type.\r\nRisks with Aluminum Wiring are Ineligible.";
                        CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("ddElectricalOverload");
                        CB.lblEntry.Text = "Circuit Breaker Wiring:";
                        CB.cboComboBox.SelectedItem = "Circuit Breakers with Non-Aluminum Wiring";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        electricType = CB.cboComboBox.Text;
                        // When the always-use box is ticked, the choice is saved as a carrier
                        // default for the current agency user. The Id reuses the entry in
                        // CarrierDefaults that has the same DefaultName, or is 0 when there is
                        // none. The list sent holds only this one default.
                        if (CB.chkbxAlwaysUse.Checked == true)
                        {
                            //Save User Default ElectricalOverload
                            List<CarrierDefault> lstCarrierDefaultsSave = new List<CarrierDefault>();
                            lstCarrierDefaultsSave.Add(new CarrierDefault() { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "CentauriCircuitBreakers", DefaultValue = CB.cboComboBox.Text, Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CentauriCircuitBreakers")?.Id ?? 0 });
                            QRFrontDoorClient.SaveCarrierDefaults(lstCarrierDefaultsSave);
                        }
                        CB = null;
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Electrical Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddElectricalOverload", electricType, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }
                }

                // Primary heat type requires both a value and its list. Secondary heat type
                // requires only a value, so a missing secondary list is left to the browser call.
                if (!string.IsNullOrWhiteSpace(primaryHeatType))
                {
                    if (browser.SelectListByIdExists("ddHeatType"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Primary Heat Type", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ddHeatType", primaryHeatType, "Highlight", "NoRegEx", "Change") == "NoPage")
                        {
                            strReturn = "Closed Unexpectedly";
                            return strReturn;
                        }
                    }
                }

                if (!string.IsNullOrWhiteSpace(secondaryHeatType))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Secondary Heat Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddSecondaryHeatType", secondaryHeatType, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }
                }

                // Each update year (heating, roof, electrical, plumbing) is entered only when it
                // is non-blank and differs from ho.YearBuilt, compared as exact text. After the
                // year is typed, that system's documentation list is set to "Yes" if it then
                // exists. Heating waits with WaitForSpinner(2) plus one further call before
                // looking for its documentation list; the other three use WaitForSpinner(1).
                if (string.IsNullOrWhiteSpace(ho.UpdateHeatingYear) == false && ho.UpdateHeatingYear != ho.YearBuilt)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Heating System Update Year", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtHeatingUpdated", ho.UpdateHeatingYear, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }

                    WaitForSpinner(2);
                    CF.WaitUsingTicks(1);
                    if (browser.SelectListByIdExists("ddlDocumentationHeatingInd") == true)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Documentation for Heating Update", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ddlDocumentationHeatingInd", "Yes", "Highlight", "NoRegEx", "Change") == "NoPage")
                        {
                            strReturn = "Closed Unexpectedly";
                            return strReturn;
                        }
                    }
                }

                if (string.IsNullOrWhiteSpace(ho.UpdateRoofYear) == false && ho.UpdateRoofYear != ho.YearBuilt)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Update Year", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtRoofUpdated", ho.UpdateRoofYear, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }

                    WaitForSpinner(1);
                    if (browser.SelectListByIdExists("ddlDocumentationRoofInd") == true)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Documentation for Roof Update", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ddlDocumentationRoofInd", "Yes", "Highlight", "NoRegEx", "Change") == "NoPage")
                        {
                            strReturn = "Closed Unexpectedly";
                            return strReturn;
                        }
                    }
                }

                if (string.IsNullOrWhiteSpace(ho.UpdateElectricalYear) == false && ho.UpdateElectricalYear != ho.YearBuilt)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Electrical Update Year", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtElectricalUpdated", ho.UpdateElectricalYear, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }

                    WaitForSpinner(1);
                    if (browser.SelectListByIdExists("ddlDocumentationElectricalInd") == true)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Documentation for Electrical Update", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ddlDocumentationElectricalInd", "Yes", "Highlight", "NoRegEx", "Change") == "NoPage")
                        {
                            strReturn = "Closed Unexpectedly";
                            return strReturn;
                        }
                    }
                }

                if (string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear) == false && ho.UpdatePlumbingYear != ho.YearBuilt)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Plumbing Update Year", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtPlumbingUpdated", ho.UpdatePlumbingYear, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        strReturn = "Closed Unexpectedly";
                        return strReturn;
                    }

                    WaitForSpinner(1);
                    if (browser.SelectListByIdExists("ddlDocumentationPlumbingInd") == true)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Documentation for Plumbing Update", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ddlDocumentationPlumbingInd", "Yes", "Highlight", "NoRegEx", "Change") == "NoPage")
                        {
                            strReturn = "Closed Unexpectedly";
                            return strReturn;
                        }
                    }
                }

                // The flood policy answer is entered only when its list exists. A missing page
                // here returns "NoPage".
                if (browser.SelectListByIdExists("ddFloodPolicy", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Flood Policy", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddFloodPolicy", floodPolicy, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        strReturn = "NoPage";
                        return strReturn;
                    }
                }

                // The flood zone is mapped to the site's groupings before selection. "A" stays
                // "A". A zone starting with A whose digits read as 1 to 30, such as "A12", becomes
                // "A1-A30". "A99" fails that range check and stays "A99". "VE" stays "VE". Any
                // other zone containing V, such as "V5", becomes "V". Anything else, such as "X",
                // passes through unchanged. Any exception in the mapping or the selection is
                // swallowed and the fill continues.
                if (browser.SelectListByIdExists("ddFloodZoneCd", "NoRegEx") && !string.IsNullOrWhiteSpace(ho.FloodZone))
                {
                    try
                    {
                        double dblFloodZone = CF.ConvertStringToDouble(CF.GetNumbersOnly(ho.FloodZone));
                        string strFloodZone = ho.FloodZone == "A" ? "A" : ho.FloodZone.Substring(0, 1) == "A" && dblFloodZone >= 1 && dblFloodZone <= 30 ? "A1-A30" : ho.FloodZone == "A99" ? "A99" : ho.FloodZone == "VE" ? "VE" : ho.FloodZone.Contains("V") ? "V" : ho.FloodZone;

                        infoBox.Update(browser.SafehWnd(), "Setting Flood Zone", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ddFloodZoneCd", strFloodZone, "Highlight", "NoRegEx", "Change") == "NoPage")
                        {
                            strReturn = "NoPage";
                            return strReturn;
                        }
                    }
                    catch
                    {

                    }
                }

                // Flood carrier details come from QRFrontDoorClient.GetFloodById for client.Id,
                // and only when the policy answer is "Yes". A named carrier is tried as a partial
                // match, and "Other" is chosen if the list is still empty afterwards. A blank
                // carrier name goes straight to "Other". A null lookup skips the carrier and
                // expiration date, but not the policy number below.
                if (floodPolicy == "Yes")
                {
                    Flood flood = QRFrontDoorClient.GetFloodById(client.Id);
                    if (flood != null)
                    {
                        if (!string.IsNullOrWhiteSpace(flood.FloodCarrier))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Flood Carrier", LogFileName);
                            if (browser.SelectListByIdSetBySelectionPartialMatch("ddFloodCarrier", flood.FloodCarrier, "Highlight", "NoRegEx", "Change") == "NoPage")
                            {
                                strReturn = "NoPage";
                                return strReturn;
                            }
                            CF.WaitUsingTicks(1);

                            if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("ddFloodCarrier")))
                            {
                                if (browser.SelectListByIdSetBySelectionPartialMatch("ddFloodCarrier", "Other", "Highlight", "NoRegEx", "Change") == "NoPage")
                                {
                                    strReturn = "NoPage";
                                    return strReturn;
                                }
                            }
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Flood Carrier", LogFileName);
                            if (browser.SelectListByIdSetBySelection("ddFloodCarrier", "Other", "Highlight", "NoRegEx", "Change") == "NoPage")
                            {
                                strReturn = "NoPage";
                                return strReturn;
                            }
                        }

                        // The expiration date is split on '/' and its parts are used as month, day
                        // and year, in that order. A date with fewer than three parts throws when
                        // indexed. The empty catch then skips the remaining boxes and keeps the
                        // ones already filled.
                        if (!string.IsNullOrWhiteSpace(flood.FloodExpirationDate) && CF.IsDate(flood.FloodExpirationDate))
                        {
                            try
                            {
                                string[] arrFloodDate = flood.FloodExpirationDate.Split('/');
                                infoBox.Update(browser.SafehWnd(), "Setting Flood Policy Expiration Date", LogFileName);
                                if (browser.TextBoxByIdSetValue("txtFloodPolicyExpMonth", arrFloodDate[0], "Highlight", "NoRegEx", "Change") == "NoPage")
                                {
                                    strReturn = "Closed Unexpectedly";
                                    return strReturn;
                                }
                                if (browser.TextBoxByIdSetValue("txtFloodPolicyExpDay", arrFloodDate[1], "Highlight", "NoRegEx", "Change") == "NoPage")
                                {
                                    strReturn = "Closed Unexpectedly";
                                    return strReturn;
                                }
                                if (browser.TextBoxByIdSetValue("txtFloodPolicyExpYear", arrFloodDate[2], "Highlight", "NoRegEx", "Change") == "NoPage")
                                {
                                    strReturn = "Closed Unexpectedly";
                                    return strReturn;
                                }
                            }
                            catch
                            {

                            }
                        }
                    }

                    // Hands-free runs fill the policy number with "000000". Interactive runs ask
                    // for it in a text dialog capped at 20 characters, and an empty entry is typed
                    // as it is.
                    if (browser.TextBoxByIdExists("txtFloodPolicyNumber") == true)
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Flood Policy Number to 000000", LogFileName);
                            if (browser.TextBoxByIdSetValue("txtFloodPolicyNumber", "000000", "Highlight", "NoRegEx", "Change") == "NoPage")
                            {
                                strReturn = "Closed Unexpectedly";
                                return strReturn;
                            }
                        }
                        else
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Enter Flood Policy Number", LogFileName, true);
                            TB = new FormTextBox(xCoordinate, yCoordinate);
                            TB.txtMessage.Text = "Enter Flood Policy Number";
                            TB.txtEntry.Text = "";
                            TB.TopMost = true;
                            TB.txtEntry.MaxLength = 20;
                            TB.ShowDialog();
                            string strFloodNumber = TB.txtEntry.Text;
                            TB = null;

                            if (browser.TextBoxByIdSetValue("txtFloodPolicyNumber", strFloodNumber, "Highlight", "NoRegEx", "Change") == "NoPage")
                            {
                                strReturn = "Closed Unexpectedly";
                                return strReturn;
                            }
                        }
                    }
                }

                // The replacement cost estimate runs when ho.RCE is set and formType is not HO-6.
                // An amount already returned by QRGlobals.GetRCEAmountAll is used directly.
                // Otherwise the site's launch button is clicked and a separate site object drives
                // the estimate inside a using block, so it is disposed even when StartRCE throws.
                if (ho.RCE && formType != "HO-6")
                {
                    string strRCE = QRGlobals.GetRCEAmountAll(CarrierName, "360Value", browser.SafehWnd(), handsFree);
                    if (string.IsNullOrWhiteSpace(strRCE))
                    {
                        // QRGlobals.RCEValue is cleared before the launch so that the check after
                        // the estimate reflects only this run. Without this, a value left over
                        // from an earlier quote would pass for a new result.
                        QRGlobals.RCEValue = "";
                        CF.WaitUsingTicks(2);
                        infoBox.Update(browser.SafehWnd(), "Clicked Launch 360", LogFileName);
                        browser.DivByIdClick("btnLaunch360", "Highlight", "NoRegEx", "Change", "Blur");

                        using (Site_360Value_RCE siteRCE = new Site_360Value_RCE(belmeRo, browser, CarrierName, LogFileName, client, ho, handsFree, browserType, false))
                        {
                            try
                            {
                                siteRCE.StartRCE();
                            }
                            catch (Exception ex)
                            {
                                // An exception from the estimate is written twice: a short pointer
                                // to the shared log, and the message with its stack trace to the
                                // estimate's own log file. It is not rethrown, so the quote
                                // continues.
                                Logging.writeLog("Error occurred in " + siteRCE.CarrierName + " and recorded to the " + siteRCE.LogFileName + " Log File", "BelmeRo");
                                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, siteRCE.LogFileName);
                            }
                        }

                        // An empty estimate keeps coverageA and records that in pqMessages.
                        // Otherwise the estimate's digits and decimal point are passed to
                        // CF.RoundUp with 1000, and the result becomes the new coverageA.
                        if (string.IsNullOrEmpty(QRGlobals.RCEValue))
                            pqMessages = pqMessages + "RCE skipped due to unresolved errors on the site. Coverage A value of: " + coverageA + " was used. " + Environment.NewLine;
                        else
                            coverageA = CF.RoundUp(CF.GetNumbersAndDecimalOnly(QRGlobals.RCEValue), 1000);
                    }
                    else
                    {
                        coverageA = CF.RoundUp(CF.GetNumbersAndDecimalOnly(strRCE), 1000);
                    }

                    // For forms without "DP", the coverage C and D percentages are recomputed
                    // against the new coverageA. A "Custom" percentage is derived from the dollar
                    // amount; any other percentage is taken as given. Each is then mapped through
                    // GetCoverageCPct or GetCoverageDPct, and coverageC goes through
                    // GetValidCoverageCTX when ho.State is "TX".
                    if (!ho.FormType.Contains("DP"))
                    {
                        if (ho.CoverageCPercent == "Custom")
                            covCPct = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
                        else
                            covCPct = ho.CoverageCPercent;

                        coverageCPct = GetCoverageCPct(covCPct);

                        if (formType == "HO-6")
                            coverageC = GetValidCoverageCHO6(coverageC);
                        else if (ho.State == "TX")
                            coverageC = GetValidCoverageCTX(coverageC, coverageA);

                        if (ho.CoverageDPercent == "Custom")
                        {
                            string covDPct = CF.GetCoverageDPercent(coverageA, ho.CoverageD);
                            coverageDPct = GetCoverageDPct(covDPct);
                        }
                        else
                        {
                            coverageDPct = GetCoverageDPct(ho.CoverageDPercent);
                        }
                    }

                    // After the estimate, the browser is re-attached to the policy tabs page and
                    // its "main" frame before Import is clicked, since the same browser object was
                    // handed to the estimate step.
                    browser.AttachToPageByURL("centauri-ins.com/Main/PolicyTabs", AttachToPageTimeoutLength);
                    browser.FrameAttachById("main");
                    infoBox.Update(browser.SafehWnd(), "Clicked Import Replacement Cost", LogFileName);
                    browser.DivByIdClick("btnImport", "Highlight", "NoRegEx", "Change", "Blur");
                    Logging.writeLog("Back from RCE", LogFileName);
                }

                // A remaining "Ok" button is clicked when present; this click is not checked for a
                // missing page.
                if (browser.ButtonByTextExists("Ok"))
                    browser.ButtonByTextClick("Ok");

                // It stays false unless the Florida detailed mitigation branch reaches the roof
                // geometry step. The Chrome block at the end reads it so that roof geometry is set
                // there only when this branch did not set it.
                bool pressedFortifiedFortification = false;  // was the roof geometry set in the mitigation section above.

                // For Florida the mitigation section is always expanded. The detailed fields run
                // when the home is not age2002OrNewer or when the FL mitigation form list exists.
                // Opening protection is set in either case.
                if (ho.State == "FL")
                {
                    if (ho.HaveWindMitForm || ho.State == "FL")
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Expand Mitigation Section", LogFileName);
                        if (browser.ImageByIdClick("btnMitigationExpand") == "NoPage")
                        {
                            strReturn = "Closed Unexpectedly";
                            return strReturn;
                        }

                        // The mitigation form is chosen with NoWait. Any page alert is then
                        // closed, and SetInspectionDate fills the date before the roof and wall
                        // fields.
                        if (!age2002OrNewer || browser.SelectListByIdExists("ddlFLMitigationForm"))
                        {
                            //for older homes, set mit form to "None"
                            infoBox.Update(browser.SafehWnd(), "Setting Mitigation Form", LogFileName);
                            if (browser.SelectListByIdSetBySelection("ddlFLMitigationForm", mitigationForm, "Highlight", "NoRegEx", "NoWait") == "NoPage")
                            {
                                strReturn = "Closed Unexpectedly";
                                return strReturn;
                            }
                            CF.WaitUsingTicks(2);
                            if (browser.DialogBoxExist("Message from webpage"))
                                browser.CloseDialogNoTitle();

                            SetInspectionDate();

                            infoBox.Update(browser.SafehWnd(), "Setting Roof Covering", LogFileName);
                            // These FL mitigation lists are selected by option value rather than
                            // text, with the FireJQChg option. Most are followed by a short pause
                            // before the next one.
                            if (browser.SelectListByIdSetByValue("ddFLRoofCoveringCode", roofCover, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                            {
                                strReturn = "Closed Unexpectedly";
                                return strReturn;
                            }
                            CF.WaitUsingTicks(1);

                            infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName);
                            if (browser.SelectListByIdSetByValue("ddFLRoofDeckAttachment", roofDeckAttachment, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                            {
                                strReturn = "Closed Unexpectedly";
                                return strReturn;
                            }
                            CF.WaitUsingTicks(1);

                            if (!string.IsNullOrWhiteSpace(roofWallConnection))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Roof to Wall Attachment", LogFileName);
                                if (browser.SelectListByIdSetByValue("ddFLRoofToWallConnection", roofWallConnection, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                                {
                                    strReturn = "Closed Unexpectedly";
                                    return strReturn;
                                }
                                CF.WaitUsingTicks(1);
                            }

                            // The flag is set before the roof geometry call, so it is already true
                            // even if that call returns "NoPage" and ends the method.
                            pressedFortifiedFortification = true;
                            infoBox.Update(browser.SafehWnd(), "Setting Roof Geometry", LogFileName);
                            if (browser.SelectListByIdSetByValue("ddFLRoofGeometry", roofGeometry, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                            {
                                strReturn = "Closed Unexpectedly";
                                return strReturn;
                            }
                            CF.WaitUsingTicks(1);

                            infoBox.Update(browser.SafehWnd(), "Setting Gable End Bracing", LogFileName);
                            if (browser.SelectListByIdSetByValue("ddFLGableEndBracing", gableEndBracing, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                            {
                                strReturn = "Closed Unexpectedly";
                                return strReturn;
                            }
                            CF.WaitUsingTicks(1);

                            // Roof covering is chosen again when the list no longer reads
                            // roofCover after the later mitigation fields were set. The comparison
                            // uses whatever SelectListByIdGetSelection returns.
                            if (roofCover != browser.SelectListByIdGetSelection("ddFLRoofCoveringCode"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Roof Covering", LogFileName);
                                if (browser.SelectListByIdSetByValue("ddFLRoofCoveringCode", roofCover, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                                {
                                    strReturn = "Closed Unexpectedly";
                                    return strReturn;
                                }
                            }

                            // For mixed construction, three exact strings split masonry and frame
                            // as 50/50, 75/25 or 67/33. Any other text containing "%" fills
                            // nothing. A single construction type puts "100" into the box named by
                            // constructionControlId.
                            infoBox.Update(browser.SafehWnd(), "Setting Wall Construction", LogFileName);
                            if (ho.Construction.Contains("%"))
                            {
                                if (ho.Construction == "Masonry 50% - Frame 50%")
                                {
                                    if (browser.TextBoxByIdSetValue("txtFLWCTPctReinforcedMasonry", "50", "Highlight", "NoRegEx", "Change") == "NoPage")
                                    {
                                        strReturn = "Closed Unexpectedly";
                                        return strReturn;
                                    }

                                    if (browser.TextBoxByIdSetValue("txtFLWCTPctWoodFrame", "50", "Highlight", "NoRegEx", "Change") == "NoPage")
                                    {
                                        strReturn = "Closed Unexpectedly";
                                        return strReturn;
                                    }
                                }
                                else if (ho.Construction == "Masonry 75% - Frame 25%")
                                {
                                    if (browser.TextBoxByIdSetValue("txtFLWCTPctReinforcedMasonry", "75", "Highlight", "NoRegEx", "Change") == "NoPage")
                                    {
                                        strReturn = "Closed Unexpectedly";
                                        return strReturn;
                                    }

                                    if (browser.TextBoxByIdSetValue("txtFLWCTPctWoodFrame", "25", "Highlight", "NoRegEx", "Change") == "NoPage")
                                    {
                                        strReturn = "Closed Unexpectedly";
                                        return strReturn;
                                    }
                                }
                                else if (ho.Construction == "Masonry 67% - Frame 33%")
                                {
                                    if (browser.TextBoxByIdSetValue("txtFLWCTPctReinforcedMasonry", "67", "Highlight", "NoRegEx", "Change") == "NoPage")
                                    {
                                        strReturn = "Closed Unexpectedly";
                                        return strReturn;
                                    }

                                    if (browser.TextBoxByIdSetValue("txtFLWCTPctWoodFrame", "33", "Highlight", "NoRegEx", "Change") == "NoPage")
                                    {
                                        strReturn = "Closed Unexpectedly";
                                        return strReturn;
                                    }
                                }
                            }
                            else
                            {
                                if (browser.TextBoxByIdSetValue(constructionControlId, "100", "Highlight", "NoRegEx", "Change") == "NoPage")
                                {
                                    strReturn = "Closed Unexpectedly";
                                    return strReturn;
                                }
                            }

                            // Secondary water resistance and inspector type close the detailed
                            // block, selected by value like the other FL mitigation lists.
                            infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName);
                            if (browser.SelectListByIdSetByValue("ddFLSecondaryWaterResistance", secondaryWaterResistance, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                            {
                                strReturn = "Closed Unexpectedly";
                                return strReturn;
                            }

                            infoBox.Update(browser.SafehWnd(), "Setting Inspector Type", LogFileName);
                            if (browser.SelectListByIdSetByValue("ddFLQualifiedInspectorType", inspectorType, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                            {
                                strReturn = "Closed Unexpectedly";
                                return strReturn;
                            }

                            // We have been repeatedly setting the date with the simplified form, so set it again now that all pertinent fields have been set.
                            if (mitigationDate != null)
                                SetInspectionDate();
                        }

                        // Opening protection is set with both FireJQChg and Change. It runs after
                        // the detailed block, or on its own when that block is skipped.
                        infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName);
                        if (browser.SelectListByIdSetByValue("ddFLOpeningProtection", openingProtection, "Highlight", "NoRegEx", "FireJQChg", "Change") == "NoPage")
                        {
                            strReturn = "Closed Unexpectedly";
                            return strReturn;
                        }
                    }
                }
                else if ((ho.State == "MS" || ho.State == "SC") && !string.IsNullOrWhiteSpace(IBHS) || ho.BuildingCodeDiscount == "Yes")
                {
                    // This branch is reached outside Florida when the state is MS or SC with a
                    // non-blank IBHS. Because && binds before ||, it is also reached whenever
                    // ho.BuildingCodeDiscount is "Yes", in any state. Nothing inside runs unless
                    // ho.HaveWindMitForm is set.
                    if (ho.HaveWindMitForm)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Expand Mitigation Section", LogFileName);
                        if (browser.ImageByIdClick("btnMitigationExpand") == "NoPage")
                        {
                            strReturn = "Closed Unexpectedly";
                            return strReturn;
                        }

                        // The LA-named lists serve this branch. IBHS is chosen with NoWait. The
                        // inspection date is split on '/' into the LA month, day and year boxes.
                        // The presence check looks for an id matching "InspectionMonth" using
                        // UseRegEx, and a malformed date is swallowed by the empty catch.
                        if (!string.IsNullOrWhiteSpace(IBHS) && browser.SelectListByIdExists("ddlLAMitigationForm"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Mitigation Form", LogFileName);
                            if (browser.SelectListByIdSetBySelection("ddlLAMitigationForm", IBHS, "Highlight", "NoRegEx", "NoWait") == "NoPage")
                            {
                                strReturn = "NoPage";
                                return strReturn;
                            }

                            if (browser.TextBoxByIdExists("InspectionMonth", "UseRegEx") && !string.IsNullOrWhiteSpace(ho.WindMitigationInspectionDate))
                            {
                                string[] arrInspect = new string[3];
                                try
                                {
                                    arrInspect = ho.WindMitigationInspectionDate.Split('/');

                                    infoBox.Update(browser.SafehWnd(), "Setting Date of Inspection", LogFileName);
                                    if (browser.TextBoxByIdSetValue("txtLAInspectionMonth", arrInspect[0], "Highlight", "NoRegEx", "Change") == "NoPage")
                                    {
                                        strReturn = "Closed Unexpectedly";
                                        return strReturn;
                                    }
                                    if (browser.TextBoxByIdSetValue("txtLAInspectionDay", arrInspect[1], "Highlight", "NoRegEx", "Change") == "NoPage")
                                    {
                                        strReturn = "Closed Unexpectedly";
                                        return strReturn;
                                    }
                                    if (browser.TextBoxByIdSetValue("txtLAInspectionYear", arrInspect[2], "Highlight", "NoRegEx", "Change") == "NoPage")
                                    {
                                        strReturn = "Closed Unexpectedly";
                                        return strReturn;
                                    }
                                }
                                catch
                                { }
                            }

                            // If a page alert appears after the form choice, it is closed and a
                            // note that IBHS documentation is due within 30 days is appended to
                            // addDesc.
                            CF.WaitUsingTicks(1);
                            if (browser.DialogBoxExist("Message from webpage"))
                            {
                                browser.CloseDialogNoTitle();
                                CF.WaitUsingTicks(2);

                                addDesc += " IBHS Documentation must be submitted within 30 days.";
                            }

                            // Mississippi also needs an inspection date here. Interactive runs ask
                            // through a date dialog that allows past dates, prefilled with today,
                            // and split its text on '/'. Hands-free runs use January 1 of the
                            // current year and say so in addDesc. The parts are then passed to
                            // SetInspectionDateMS.
                            if (ho.State == "MS")
                            {
                                string[] arrDate = new string[0];
                                if (!handsFree)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Please Enter Date of Inspection", LogFileName, true);
                                    FormFixDate FD;
                                    FD = new FormFixDate(new string[] { "AllowPast" });
                                    FD.txtMessage.Text = @"Please enter Date of Inspection";
                                    FD.txtDate.Text = DateTime.Now.ToShortDateString();
                                    FD.TopMost = true;
                                    FD.ShowDialog();
                                    string strDate = FD.txtDate.Text;
                                    arrDate = strDate.Split('/');
                                    FD = null;
                                }
                                else
                                {
                                    arrDate = new string[] { "01", "01", (DateTime.Today.Year).ToString() };
                                    addDesc = addDesc + " Inspection Date for IBHS was set to 01/01/" + (DateTime.Today.Year).ToString() + " in order to quote.";
                                }

                                SetInspectionDateMS(arrDate);

                            }
                            // The fortified type is chosen from IBHSType. Roof deck and
                            // roof-to-wall values are then applied by option value, each only when
                            // its list exists and a value is present.
                            infoBox.Update(browser.SafehWnd(), "Setting Fortified Safer Homes", LogFileName);
                            if (browser.SelectListByIdSetBySelection("ddLABuildingCodeIndicator", IBHSType, "Highlight", "NoRegEx", "Change") == "NoPage")
                            {
                                strReturn = "NoPage";
                                return strReturn;
                            }
                            if (browser.SelectListByIdExists("ddLARoofDeckAttachment") && !string.IsNullOrEmpty(roofDeckAttachment))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName);
                                if (browser.SelectListByIdSetByValue("ddLARoofDeckAttachment", roofDeckAttachment, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                                {
                                    strReturn = "Closed Unexpectedly";
                                    return strReturn;
                                }
                                CF.WaitUsingTicks(1);
                            }
                            if (browser.SelectListByIdExists("ddLARoofToWallConnection") && !string.IsNullOrWhiteSpace(roofWallConnection))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Roof to Wall Attachment", LogFileName);
                                if (browser.SelectListByIdSetByValue("ddLARoofToWallConnection", roofWallConnection, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                                {
                                    strReturn = "Closed Unexpectedly";
                                    return strReturn;
                                }
                                CF.WaitUsingTicks(1);
                            }

                            // South Carolina also sets roof geometry, by text from roofShape
                            // rather than from the roofGeometry value that the Florida lists use.
                            if (ho.State == "SC")
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Roof Geometry", LogFileName);
                                if (browser.SelectListByIdSetBySelection("ddLARoofGeometry", roofShape, "Highlight", "NoRegEx", "Change") == "NoPage")
                                {
                                    strReturn = "NoPage";
                                    return strReturn;
                                }
                            }

                            infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName);
                            if (browser.SelectListByIdSetBySelection("ddLAOpeningProtection", openingProtection, "Highlight", "NoRegEx", "Change") == "NoPage")
                            {
                                strReturn = "NoPage";
                                return strReturn;
                            }

                        }  //  if (!string.IsNullOrWhiteSpace(IBHS) && browser.SelectListByIdExists("ddlLAMitigationForm"))

                        // The building code discount indicator is set to "Yes" when it is
                        // requested and the LA mitigation list exists, whether or not IBHS was
                        // used.
                        if (ho.BuildingCodeDiscount == "Yes" && browser.SelectListByIdExists("ddlLAMitigationForm"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting International Residential Building Code", LogFileName);
                            if (browser.SelectListByIdSetBySelection("ddLAIRCDiscountInd", "Yes", "Highlight", "NoRegEx", "Change") == "NoPage")
                            {
                                strReturn = "NoPage";
                                return strReturn;
                            }
                        }
                    }

                }

                // For a Chrome browser, any run that did not set roof geometry in the Florida
                // detailed block expands the mitigation section and sets the FL roof geometry list
                // here. This covers other states and Florida homes that skipped the detailed
                // fields.
                if (browser is AutomateChrome)
                {
                    if (pressedFortifiedFortification == false)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Expand Mitigation Section", LogFileName);
                        if (browser.ImageByIdClick("btnMitigationExpand") == "NoPage")
                        {
                            strReturn = "Closed Unexpectedly";
                            return strReturn;
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Roof Geometry", LogFileName);
                        if (browser.SelectListByIdSetByValue("ddFLRoofGeometry", roofGeometry, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        {
                            strReturn = "Closed Unexpectedly";
                            return strReturn;
                        }
                        CF.WaitUsingTicks(1);
                    }
                }
            }

            // The save phase runs on every call, including repeat calls that skipped the fill.
            // Hands-free runs click Save/Next. An alert right after that sets skipcontinue, so the
            // close just below is skipped and any further alert is left to DismissDialogBox. The
            // browser is then re-attached to the site and its "main" frame. Interactive runs only
            // tell the user to verify the entries and save.
            skipcontinue = false;
            if (handsFree)
            {
                CF.WaitUsingTicks(2);
                infoBox.Update(browser.SafehWnd(), "Property Page Completed.  Clicked Save/Next", LogFileName);
                browser.AttachToPageByURL("centauri-ins.com", AttachToPageTimeoutLength);
                browser.DivByIdClick("btnSaveNextText", "Highlight");

                CF.WaitUsingTicks(2);
                if (browser.DialogBoxExist("Message from webpage"))
                {
                    skipcontinue = true;
                    browser.CloseDialogNoTitle();
                    CF.WaitUsingTicks(2);
                }

                browser.AttachToPageByURL("centauri-ins.com", AttachToPageTimeoutLength);
                browser.FrameAttachById("main");
                CF.WaitUsingTicks(5);
            }
            else
                infoBox.Update(browser.SafehWnd(), "Property Page Completed.  Verify Entries and Click Save/Next", LogFileName, true);

            // Without skipcontinue, an open alert is closed with CloseDialogNoTitle. Any alert
            // still present afterwards is passed to DismissDialogBox.
            if (browser.DialogBoxExist("Message from webpage") && !skipcontinue)
            {
                browser.CloseDialogNoTitle();
                CF.WaitUsingTicks(2);
            }

            if (browser.DialogBoxExist("Message from webpage"))
            {
                browser.DismissDialogBox();
            }

            // The loop state starts fresh on each call. closed marks that the page has been judged
            // failed, warning marks that a hands-free warning was already taken, and timer10Sec
            // and skipCount drive the Save/Next retries.
            closed = false;
            warning = false;
            timer10Sec = DateTime.Now;
            skipCount = 0;

            // The loop waits while the property page is still showing, judged by ddFeetToHydrant,
            // and stops early when QRGlobals.NextSite or CancelQuoting is set. Once closed is true
            // the body does nothing but pause, so an interactive user who leaves the page open
            // keeps the loop waiting.
            while (browser.SelectListByIdExists("ddFeetToHydrant") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
            {
                CF.WaitUsingTicks(2);  // Added wait so if dialog still open - program won't think it is closed.

                if (closed == false)
                {
                    try
                    {
                        // Theres a Save/Next or error message that occurred. Page is still open; check for errors
                        testError = browser.DivByIdGetText("errorsContainer");
                        // Fair Credit binding lines are removed in both capitalizations before the
                        // error text is judged, so that message alone never counts as an error.
                        testError = testError.Replace("* Binding not allowed when Fair Credit authorization is No", "");
                        testError = testError.Replace("* Binding not allowed when Fair Credit authorization is no", "");

                        if (string.IsNullOrWhiteSpace(testError) == false)
                        {
                            // The water damage exclusion text is split on '*', and the last
                            // segment naming it is removed together with its '*' prefix. For
                            // example, "* Roof age * Water Damage Exclusion Endorsement is
                            // required" leaves "* Roof age ". excludeWater is set, and the note is
                            // added to addDesc only if it is not already there.
                            if (testError.Contains("* Water Damage Exclusion Endorsement is required"))
                            {
                                string[] strArrayTemp = testError.Split('*');
                                string strSavedArray = "";
                                foreach (string strLine in strArrayTemp)
                                {
                                    if (string.IsNullOrWhiteSpace(strLine) == false && strLine.Contains("Water Damage Exclusion"))
                                        strSavedArray = "*" + strLine;
                                }
                                testError = testError.Replace(strSavedArray, "");
                                excludeWater = true;
                                if (string.IsNullOrWhiteSpace(addDesc) || addDesc.Contains("Water Damage Exclusion Endorsement") == false)
                                    addDesc += "Water Damage Exclusion Endorsement is required.  Limited Water Damage Included instead.  ";

                                browser.CloseDialogNoTitle();
                            }

                            // The rental endorsement message is removed and the alert closed, so
                            // that message alone does not stop the quote.
                            if (testError.Contains("Risk Ineligible - Properties with any rental exposure requires Unit Owners Rental to Others Endorsement"))
                            {
                                testError = testError.Replace("* Risk Ineligible - Properties with any rental exposure requires Unit Owners Rental to Others Endorsement", "");
                                browser.CloseDialogNoTitle();
                            }

                            if (string.IsNullOrWhiteSpace(testError) == false)
                            {
                                // After every '*' is stripped, the text counts as a warning when
                                // it mentions "differs from Public Record" or "Underwriting
                                // Referral" without "Exposure" and without any case of
                                // "ineligible", or when it mentions "Documentation" or "Limited
                                // Water Damage Coverage End". Only hands-free runs act on a
                                // warning, and only the first one.
                                testError = testError.Replace("*", "");
                                if (((testError.Contains("differs from Public Record") || testError.Contains("Underwriting Referral")) && !testError.Contains("Exposure") && !testError.ToLower().Contains("ineligible")) || testError.Contains("Documentation") || testError.Contains("Limited Water Damage Coverage End"))
                                {
                                    // The warning text replaces pqMessages when addDesc is blank;
                                    // otherwise it is appended to addDesc after a comma.
                                    // Interactive runs never set warning, so warning-type messages
                                    // reach the error branch below. In hands-free runs, once
                                    // warning is true the error branch is skipped on every later
                                    // pass.
                                    if (handsFree == true && warning == false)
                                    {
                                        browser.CloseDialogNoTitle();
                                        if (string.IsNullOrWhiteSpace(addDesc))
                                            pqMessages = testError + Environment.NewLine;
                                        else
                                            addDesc = addDesc + ", " + testError;
                                        warning = true;
                                    }
                                }

                                // If dd_Deductible is found after a short pause, the method
                                // returns an empty string without treating the text as an error.
                                // Otherwise the page is marked closed and the error lines are
                                // joined, dropping any that mention underwriting. For example,
                                // "Roof too old\r\nUnderwriting review" becomes "Roof too old  ".
                                // If nothing remains, the full text is used.
                                if (warning == false)
                                {  // Not a warning but an error so close the site properly!!
                                    CF.WaitUsingTicks(3);
                                    if (browser.SelectListByIdExists("dd_Deductible"))
                                    {
                                        return "";
                                    }
                                    else // Error message on Centauri browser, need to reset browser
                                    {
                                        closed = true;
                                        // remove the little message about needing underwriting review.
                                        string[] strErrors = testError.Replace("\r\n", "#").Split('#');
                                        string strComboError = "";
                                        for (int i = 0, loopTo = strErrors.Length - 1; i <= loopTo; i++)
                                        {
                                            if (string.IsNullOrWhiteSpace(strErrors[i]) == false && strErrors[i].ToLower().Contains("underwriting") == false)
                                                strComboError = strComboError + strErrors[i] + "  ";
                                        }

                                        if (string.IsNullOrWhiteSpace(strComboError))
                                            strComboError = testError;

                                        // A hands-free error creates a zero quote. result is set
                                        // by the first match among "Exposure Management",
                                        // "Underwriting" and case-insensitive "ineligible",
                                        // falling back to "Error". The quote is marked invalid,
                                        // the browser is closed, imgToolbarLogout is clicked on a
                                        // re-attached window, and the browser is closed again
                                        // before returning.
                                        if (handsFree == true)
                                        {

                                            browser.CloseDialogNoTitle();
                                            infoBox.Update(browser.SafehWnd(), strComboError, LogFileName);
                                            CreateZeroQuote(strComboError);
                                            if (testError.Contains("Exposure Management"))
                                                result = "Exposure Management";
                                            else if (testError.Contains("Underwriting"))
                                                result = "Underwriting Referral";
                                            else if (testError.ToLower().Contains("ineligible"))
                                                result = "Risk Ineligible";
                                            else
                                                result = "Error";
                                            valid = false;
                                            browser.Close();
                                            browser.AttachToPageByURL("centauri-ins.com", AttachToPageTimeoutLength);
                                            browser.ImageByIdClick("imgToolbarLogout", "NoWait");
                                            browser.Close();
                                            return "";
                                        }
                                        else
                                        {
                                            // An interactive error creates a zero quote only for
                                            // exposure or ineligible messages. In every case the
                                            // user is told to fix the errors or close the site,
                                            // and the loop keeps waiting.
                                            if (testError.Contains("Exposure Management") || testError.ToLower().Contains("ineligible"))
                                            {
                                                CreateZeroQuote(strComboError);
                                                infoBox.Update(browser.SafehWnd(), "Close Centauri site to continue with next Quote", LogFileName, true);
                                            }
                                            else
                                                infoBox.Update(browser.SafehWnd(), "Review and Fix errors or Close Centauri site to continue with next Quote", LogFileName, true);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                    // Hands-free runs click Save/Next again once CF.ElapsedTime(timer10Sec)
                    // exceeds 10, then restart the timer and count the retry. On the third retry,
                    // the same pass times the page out: it creates a zero quote, marks the quote
                    // invalid, closes the browser, clicks imgToolbarLogout and returns.
                    if (handsFree == true && CF.ElapsedTime(timer10Sec) > 10)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Save/Next Again", LogFileName);
                        browser.DivByIdClick("btnSaveNextText", "Highlight");
                        timer10Sec = DateTime.Now;
                        skipCount++;
                    }

                    if (handsFree == true && skipCount >= 3)
                    {
                        closed = true;
                        browser.CloseDialogNoTitle();
                        infoBox.Update(browser.SafehWnd(), "Timeout on the Property Page", LogFileName);
                        CreateZeroQuote("Timeout on the Property Page");
                        valid = false;
                        browser.Close();
                        browser.AttachToPageByURL("centauri-ins.com", AttachToPageTimeoutLength);
                        browser.ImageByIdClick("imgToolbarLogout", "NoWait");
                        browser.Close();
                        return "";
                    }
                }
            }

            // HO-6 forms get one more pause and alert close after the loop.
            if (formType == "HO-6")
            {
                //for HO6 some reline some independent fails on save/next showing an alert --  if so, dismiss that alert.
                CF.WaitUsingTicks(2);
                if (browser.DialogBoxExist("Message from webpage"))
                {
                    browser.CloseDialogNoTitle();
                    CF.WaitUsingTicks(2);
                }
            }

            // An alert with empty text is closed twice, and an alert with any text is left open.
            if (browser.DialogBoxExist("Message from webpage"))
            {
                string strMessage = browser.GetDialogText("Message from webpage");
                if (strMessage == "")
                {
                    browser.CloseDialogNoTitle();
                    browser.CloseDialogNoTitle();
                    CF.WaitUsingTicks(2);
                }
            }

            // Reached when the loop ended because the page changed or a global flag was set. The
            // status shows page loading and the method returns an empty string.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            strReturn = "";

            return strReturn;
        }

        #endregion

    }
}
