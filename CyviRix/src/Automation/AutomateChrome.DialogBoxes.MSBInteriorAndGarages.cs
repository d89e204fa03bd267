/*
 * Drives the Chrome session behind this partial class in two areas: browser alert boxes, and the
 * interior, porch, balcony and garage sections of a web estimating form. The alert methods each
 * switch the driver to the current alert and then check, accept, dismiss or read it, logging any
 * failure instead of throwing it. Each MSB_Fill method takes string arrays and a carrier name, and
 * the carrier name picks one of two page layouts. For the twelve-name case lists, each item is
 * written into a shared `.mat-search` panel and submitted with its Add button. For the four-name
 * case lists, a row is added inside the named section table and filled by row index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WebDriverManager;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.Extensions;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;
using System.Web.Services;
using CyviRix;
using RestSharp;

namespace CyviRix.Automation {
    public partial class AutomateChrome : IAutomateBrowser, IAutomateSelenium {
        /// <summary>
        /// Reports whether an alert is open. Title and args play no part in the result. Only
        /// NoAlertPresentException is caught and turned into false, so any other driver exception
        /// reaches the caller.
        /// </summary>
        public bool DialogBoxExist(string Title = "Message from webpage", params string[] args) {
            Logging.writeLog("Checking to see if Dialog Box/Alert exists", LogFileName);
            try {
                // SwitchTo().Alert() throws when no alert is open, so reaching the next line is
                // the proof that one exists.
                _driver.SwitchTo().Alert();
                return true;
            } catch (NoAlertPresentException ex) {
                Logging.writeLog("NoAlertPresentException in Method IsAlertPresent: " + ex.Message, LogFileName);
                return false;
            }
        }

        /// <summary>
        /// Accepts the open alert, as an OK click would. Any exception, including having no alert,
        /// is only logged, so calling this when nothing is open does no harm.
        /// </summary>
        public void CloseDialogNoTitle(params string[] args) {
            Logging.writeLog("Attempting to accept Dialog Box/Alert", LogFileName);
            try {
                _driver.SwitchTo().Alert().Accept();
            } catch (Exception ex) {
                Logging.writeLog("Error closing alert: " + ex.Message, LogFileName);
            }
        }

        /// <summary>
        /// Dismisses the open alert, as a Cancel click would. Like CloseDialogNoTitle, it logs any
        /// failure and returns normally.
        /// </summary>
        public void DismissDialogBox() {
            Logging.writeLog("Attempting to dismiss Dialog Box/Alert", LogFileName);
            try {
                _driver.SwitchTo().Alert().Dismiss();
            } catch (Exception ex) {
                Logging.writeLog("Error dismissing alert: " + ex.Message, LogFileName);
            }
        }

        /// <summary>
        /// Waits up to waitTime seconds for an alert and then accepts it. The default is 4 seconds,
        /// so WaitForDialogBoxAndClose(10) waits up to ten.
        /// </summary>
        public void WaitForDialogBoxAndClose(int waitTime = 4) {
            Logging.writeLog("Waiting for Dialog Box/Alert", LogFileName);
            try {
                // The wait throws on timeout. The catch only logs it, so a slow or missing alert
                // does not stop the accept step below.
                IAlert alert = new WebDriverWait(_driver, TimeSpan.FromSeconds(waitTime)).Until(ExpectedConditions.AlertIsPresent());
            } catch (Exception ex) {
                Logging.writeLog("Error waiting for alert: " + ex.Message, LogFileName);
            }
            // The accept is tried whether or not the wait succeeded. If no alert came, the second
            // catch logs that as well.
            Logging.writeLog("Attempting to accept Dialog Box/Alert", LogFileName);
            try {
                _driver.SwitchTo().Alert().Accept();
            } catch (Exception ex) {
                Logging.writeLog("Error closing alert: " + ex.Message, LogFileName);
            }
        }

        /// <summary>
        /// Returns the text of the open alert. The title and args parameters play no part in the
        /// result.
        /// </summary>
        public string GetDialogText(string title = "", params string[] args) {
            Logging.writeLog("Attempting to get text for Dialog Box/Alert", LogFileName);
            try {
                return _driver.SwitchTo().Alert().Text;
            } catch (Exception ex) {
                Logging.writeLog("Error getting alert text: " + ex.Message, LogFileName);
            }
            // Reached only when the switch or the read threw. An empty string is returned both
            // when no alert is open and when reading failed.
            return "";
        }

        /// <summary>
        /// Fills Fireplace & Stove
        /// </summary>
        /// <param name="fireplaceStoveData"></param>
        /// 
        public void MSB_FillFireplacesAndStoves(string[] fireplaceStoveData, string carrier) {
            // The array is read as follows: [0] is the fireplace material name, [1] its SectionId,
            // [2] its EngineMapCode, [3] the fireplace count and [4] the wood stove count. At
            // least five elements are needed. A shorter array throws inside this try, which the
            // outer catch ends without a message.
            try {
                // The carrier name picks which page layout is scripted. A name in neither list
                // reaches the default case, and the method returns without touching the page.
                switch (carrier) {
                    case "Citizens Policy Center":
                    case "GeoVera":
                    case "Southern Oak":
                    case "Nationwide":
                    case "Allstate":
                    case "American Modern":
                    case "Western World":
                    case "ForemostStar":
                    case "Mercury":
                    case "Safepoint":
                    case "Cypress":
                    case "Frontline":
                        //Add feature for Fireplaces if user selected
                        if (!string.IsNullOrWhiteSpace(fireplaceStoveData[3])
                            && fireplaceStoveData[3] != "None") {
                            //Open the Fireplace & Wood Stoves section
                            Eval("$(\"a\").filter(function() { return $(this).text() === 'Fireplaces & Wood Stoves' }).closest(\"tbody\").next().find(\"img\").click();");
                            //Add feature & fill in info
                            Eval("$(\".mat-search\").find(\"input:first\").val(\"" + fireplaceStoveData[0] + "\");");
                            // The visible search box, the hidden SectionId, materialName, groupId
                            // and EngineMapCode fields, and the units label are all set by script,
                            // so the panel holds the values the Add button submits.
                            Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + fireplaceStoveData[1] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + fireplaceStoveData[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"FireplaceStove\");");
                            Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + fireplaceStoveData[2] + "\");");
                            Eval("$(\".mat-search\").find(\"span.units\").text(\"count\");");
                            Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + fireplaceStoveData[3] + "\");");
                            // The Add button is enabled by removing its disabled attribute before
                            // the click. Values set through .val() fire no input events, and a
                            // button that is still disabled would ignore the click.
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                        }
                        //Add feature for Wood Stoves 
                        if (!string.IsNullOrEmpty(fireplaceStoveData[4])
                            && fireplaceStoveData[4] != "None") {
                            //Add feature & fill in info
                            Eval("$(\".mat-search\").find(\"input:first\").val(\"Wood Stove, Free Standing\");");
                            // The wood stove entry uses a fixed material name, SectionId and
                            // EngineMapCode written here. Only its count, taken from [4], comes
                            // from the caller.
                            Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"1422002\");");
                            Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"Wood Stove, Free Standing\");");
                            Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"FireplaceStove\");");
                            Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"055204\");");
                            Eval("$(\".mat-search\").find(\"span.units\").text(\"count\");");
                            Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + fireplaceStoveData[4] + "\");");
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                        }
                        // Both items go through the same `.mat-search` panel one after the other.
                        // The panel is refilled before each Add, so the stove values replace the
                        // fireplace values.
                        break;
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Stillwater":
                    case "Security First":
                        // In this layout the section is located as the whole table holding the
                        // 'Fireplaces & Wood Stoves' link. In the other layout it is the next
                        // tbody after the link's own tbody.
                        string fireplaceSectionLocator = "$(\"a\").filter(function() { return $(this).text() === 'Fireplaces & Wood Stoves' }).closest(\"table\")";
                        //Delete current fireplaces & stoves
                        Eval(fireplaceSectionLocator + ".find(\"span[title = 'Delete']\").click();");

                        //Only update if fireplace or stove amounts are not empty
                        if ((!string.IsNullOrWhiteSpace(fireplaceStoveData[3]) && fireplaceStoveData[3] != "None")
                            || (!string.IsNullOrEmpty(fireplaceStoveData[4]) && fireplaceStoveData[4] != "None")) {

                            // index is the zero-based row the next added item fills. The fireplace
                            // takes row 0. The stove then takes row 1 if a fireplace was added and
                            // row 0 if not.
                            int index = 0;
                            //Add Fireplace if selected
                            if (!string.IsNullOrWhiteSpace(fireplaceStoveData[3]) && fireplaceStoveData[3] != "None") {
                                //Open the section
                                Eval(fireplaceSectionLocator + ".find(\"a[title = 'Add a feature or material']\").click();");
                                //Select fireplace feature & fill in amount
                                Eval(string.Format("{0}.find(\"input[data-metadata *= 'FireplaceStove']:eq({1})\").val(\"{2}\").change();", fireplaceSectionLocator, index, fireplaceStoveData[0]));
                                // The count goes into the amount input of the same row, chosen by
                                // :eq(index). Only the material input fires a change() call.
                                Eval(string.Format("{0}.find(\"input[name = 'amount']:eq({1})\").val(\"{2}\");", fireplaceSectionLocator, index, fireplaceStoveData[3]));
                                // The index advances only after a fireplace is added, so a later
                                // stove fills the next row.
                                index++;
                            }
                            //Add Wood Stoves if selected
                            if (!string.IsNullOrEmpty(fireplaceStoveData[4]) && fireplaceStoveData[4] != "None") {
                                // The stove picks its feature by this fixed display text, which
                                // matches the material name the other layout uses.
                                string stoveText = "Wood Stove, Free Standing";
                                //Open the section
                                Eval(fireplaceSectionLocator + ".find(\"a[title = 'Add a feature or material']\").click();");
                                //Select stove feature & fill in amount
                                Eval(string.Format("{0}.find(\"input[data-metadata *= 'FireplaceStove']:eq({1})\").val(\"{2}\").change();", fireplaceSectionLocator, index, stoveText));
                                Eval(string.Format("{0}.find(\"input[name = 'amount']:eq({1})\").val(\"{2}\");", fireplaceSectionLocator, index, fireplaceStoveData[4]));
                            }
                        }
                        break;
                    // Any carrier name outside both lists falls through with no page action.
                    default:
                        break;
                }
            } catch (Exception ex) {
                // Every exception from the steps above ends up here and stops the remaining steps.
                // Rows and fields already changed in the page stay as they are.
                string msg = ex.Message;
            }
        }

        /// <summary>
        /// Fills Floor Data
        /// Openting the Section
        /// </summary>
        /// <param name="floorDataList"></param>
        ///
        public void MSB_FillFloors(List<string[]> floorDataList, string carrier) {
            // Each floor array is read as [0] material name, [1] SectionId, [2] EngineMapCode and
            // [3] the amount. An empty list only opens the section.
            try {
                bool switchedSections;
                string floorSection;

                switch (carrier) {
                    case "Citizens Policy Center":
                    case "GeoVera":
                    case "Southern Oak":
                    case "Nationwide":
                    case "Allstate":
                    case "American Modern":
                    case "Western World":
                    case "ForemostStar":
                    case "Mercury":
                    case "Safepoint":
                    case "Cypress":
                    case "Frontline":
                        //Open the Floor Coverings section
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Floor Coverings' }).closest(\"tbody\").next().find(\"img\").click();");
                        //Loop through all the floors and add features for each of them
                        foreach (string[] floorData in floorDataList) {
                            //Add feature & fill in info
                            Eval("$(\".mat-search\").find(\"input:first\").val(\"" + floorData[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + floorData[1] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + floorData[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"FloorCoverings\");");
                            Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + floorData[2] + "\");");
                            // Floor coverings are entered as a percentage, so the units label
                            // reads '%'. The bath and kitchen entries use 'Count' instead.
                            Eval("$(\".mat-search\").find(\"span.units\").text(\"%\");");
                            Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + floorData[3] + "\");");
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                        }
                        break;
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Stillwater":
                    case "Security First":
                        // This flag starts false and becomes true after the first fallback call
                        // for a floor. Later fallback calls in the same run receive true.
                        switchedSections = false;
                        floorSection = "$(\"a\").filter(function() { return $(this).text() === 'Floor Coverings' }).closest(\"table\")";
                        //Open the section
                        Eval(floorSection + ".find(\"img\").click();");
                        //Add each floor covering and fill in its amount
                        for (int i = 0; i < floorDataList.Count; i++) {
                            //Add a feature or material
                            Eval(floorSection + ".find(\"a[title = 'Add a feature or material']\").click();");
                            // Focus goes to the i-th floor-covering input, the one the click just
                            // above added, so the matching suggestion links can appear.
                            Eval(string.Format("{0}.find(\"input[data-metadata *= 'FloorCoverings']:eq({1})\").focus();", floorSection, i));
                            try {
                                // Picks the suggestion whose link text equals the material name.
                                // XPath positions start at 1 while jQuery :eq starts at 0, so
                                // floor i = 0 uses :eq(0) and [1], and floor i = 2 uses :eq(2) and
                                // [3].
                                _driver.FindElement(By.XPath(string.Format("(//a[text() = '{0}'])[{1}]", floorDataList[i][0], (i + 1)))).Click();
                            } catch (Exception ex) {
                                // Only a failure whose message contains "no such element" runs the
                                // fallback. Any other exception is just logged, and the loop
                                // carries on.
                                if (ex.Message.Contains("no such element"))
                                {
                                    // The fallback gets the section locator, the material name,
                                    // the amount, the row index and the current flag value.
                                    DisplayMoreOptionsAndSetValue(floorSection, floorDataList[i][0], floorDataList[i][3], i, switchedSections);
                                    switchedSections = true;
                                }
                                // This log line is written for every failed lookup, including
                                // those the fallback went on to handle.
                                Logging.writeLog("Unable to set value " + floorDataList[i][0] + ". " + ex.Message, LogFileName);
                            }
                            // The amount is written to row i whether or not a suggestion was
                            // clicked. It is quoted, so it goes in as a string.
                            Eval(string.Format("{0}.find(\"input[name = 'amount']:eq({1})\").val(\"{2}\");", floorSection, i, floorDataList[i][3]));
                        }
                        // Called after all rows are added, with the section title and the column
                        // index 3 where the floor amounts are held in each array.
                        CheckAmounts("Floor Coverings", 3, floorDataList, floorSection);
                        break;
                    default:
                        break;
                }
            } catch (Exception ex) {
                string msg = ex.Message;
            }
        }

        /// <summary>
        /// Fills Bath Data
        /// </summary>
        /// <param name="fullBathData"></param>
        /// <param name="halfBathData"></param>
        ///
        public void MSB_FillBaths(string[] fullBathData, string[] halfBathData, string carrier) {
            // Each bath array is read as [0] material name, [1] SectionId, [2] EngineMapCode or
            // quality and [3] the count. A null array skips that bath, so both null leaves the
            // page alone.
            try {
                switch (carrier) {
                    case "Citizens Policy Center":
                    case "GeoVera":
                    case "Southern Oak":
                    case "Nationwide":
                    case "Allstate":
                    case "American Modern":
                    case "Western World":
                    case "ForemostStar":
                    case "Mercury":
                    case "Safepoint":
                    case "Cypress":
                    case "Frontline":
                        if (fullBathData != null) {
                            //Delete existing bath
                            Eval("$(\"tr.bathItem\").find(\"img[alt = 'Delete']\").click();");
                            //Add feature & fill in info
                            Eval("$(\".mat-search\").find(\"input:first\").val(\"" + fullBathData[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + fullBathData[1] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + fullBathData[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"Baths\");");
                            Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + fullBathData[2] + "\");");
                            Eval("$(\".mat-search\").find(\"span.units\").text(\"Count\");");
                            CF.WaitUsingTicks(0.5);
                            Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + fullBathData[3] + "\");");
                            CF.WaitUsingTicks(0.5);
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                            CF.WaitUsingTicks(0.5);
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                            CF.WaitUsingTicks(0.5);
                        }
                        // The half bath goes through the same panel after the full bath, so the
                        // panel is refilled before this second Add.
                        if (halfBathData != null) {
                            //Add feature & fill in info
                            Eval("$(\".mat-search\").find(\"input:first\").val(\"" + halfBathData[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + halfBathData[1] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + halfBathData[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"Baths\");");
                            Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + halfBathData[2] + "\");");
                            Eval("$(\".mat-search\").find(\"span.units\").text(\"Count\");");
                            CF.WaitUsingTicks(0.5);
                            Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + halfBathData[3] + "\");");
                            CF.WaitUsingTicks(0.5);
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                            CF.WaitUsingTicks(0.5);
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                            CF.WaitUsingTicks(0.5);
                        }
                        break;
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Stillwater":
                    case "Security First":
                        // Both baths in this layout sit in the table holding the 'Bathroom' link.
                        // Only the full-bath branch clicks its image to open it.
                        string bathSection = "$(\"a\").filter(function() { return $(this).text() === 'Bathroom' }).closest(\"table\")";
                        if (fullBathData != null) {
                            //Obtain material name
                            string[] materialNameParts = fullBathData[0].Split(',');
                            //Open the section
                            Eval(bathSection + ".find(\"img\").click();");
                            //Add a feature or material
                            Eval(bathSection + ".find(\"a[title = 'Add a feature or material']\").click();");
                            //Select the type and Quality of the materials
                            Eval(bathSection + ".find(\"select.btype\").val(\"" + materialNameParts[0].Trim() + "\").change();");
                            CF.WaitUsingTicks(0.5);
                            // In this layout [2] is used as the value of the quality drop-down,
                            // trimmed of spaces.
                            Eval(bathSection + ".find(\"select.bquality\").val(\"" + fullBathData[2].Trim() + "\").change();");
                            //Fill in amount
                            Eval(bathSection + ".find(\"input.amount\").val(\"" + fullBathData[3] + "\");");
                        }
                        // The half bath fills the second row, :eq(1), of the type, quality and
                        // amount controls. Row 0 is the full bath added just above.
                        if (halfBathData != null) {
                            //Obtain material name
                            string[] materialNameParts2 = halfBathData[0].Split(',');
                            //Add a feature or material
                            Eval(bathSection + ".find(\"a[title = 'Add a feature or material']\").click();");
                            //Select the type and Quality of the materials
                            Eval(bathSection + ".find(\"select.btype:eq(1)\").val(\"" + materialNameParts2[0].Trim() + "\").change();");
                            CF.WaitUsingTicks(0.5);
                            Eval(bathSection + ".find(\"select.bquality:eq(1)\").val(\"" + halfBathData[2].Trim() + "\").change();");
                            //Fill in amount
                            Eval(bathSection + ".find(\"input.amount[name='amount']:eq(1)\").val(\"" + halfBathData[3] + "\");");
                        }
                        // Both bath layouts end by calling CF.WaitUsingTicks. In this case it is
                        // called once with 1, after both baths.
                        CF.WaitUsingTicks(1);
                        break;
                    default:
                        break;

                }
            } catch (Exception ex) {
                string msg = ex.Message;
            }
        }

        /// <summary>
        /// Fills Kitchen Data
        /// </summary>
        /// <param name="kitchenInfo"></param>
        ///
        public void MSB_FillKitchen(string[] kitchenInfo, string carrier) {
            // The kitchen array is read as [0] material name, [1] SectionId, [2] EngineMapCode and
            // [3] the count. In the four-name layout only [2] and [3] are used.
            try {
                switch (carrier) {
                    case "Citizens Policy Center":
                    case "GeoVera":
                    case "Southern Oak":
                    case "Nationwide":
                    case "Allstate":
                    case "American Modern":
                    case "Western World":
                    case "ForemostStar":
                    case "Mercury":
                    case "Safepoint":
                    case "Cypress":
                    case "Frontline":
                        //Delete existing Kitchen
                        Eval("$(\"td.mat-kitbath-name:contains(Kitchen)\").closest(\"tr\").find(\"img[alt = 'Delete']\").click();");
                        //Add feature & fill in info
                        Eval("$(\".mat-search\").find(\"input:first\").val(\"" + kitchenInfo[0] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + kitchenInfo[1] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                        Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + kitchenInfo[0] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"Kitchen\");");
                        Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + kitchenInfo[2] + "\");");
                        Eval("$(\".mat-search\").find(\"span.units\").text(\"Count\");");
                        Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + kitchenInfo[3] + "\");");
                        // A blur event is fired on the Amount input after its value is set, before
                        // the Add button is enabled. No other method in this group does this.
                        Eval("$(\".mat-search\").find(\"input[name='Amount']\").trigger(\"blur\");");
                        Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                        Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                        break;
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":
                        // [2] is used as the value of the kitchen type drop-down, with change()
                        // firing so the page reacts to the choice. The amount is then written to
                        // the section's amount input.
                        string kitchenSection = "$(\"a\").filter(function() { return $(this).text() === 'Kitchen' }).closest(\"table\")";
                        //Open the section
                        Eval(kitchenSection + ".find(\"img\").click();");
                        //Add a feature or material
                        Eval(kitchenSection + ".find(\"a[title = 'Add a feature or material']\").click();");
                        //Select Type and Quality
                        Eval(kitchenSection + ".find(\"select.ktype\").val(\"" + kitchenInfo[2] + "\").change();");
                        //Fill in amount
                        Eval(kitchenSection + ".find(\"input.amount\").val(\"" + kitchenInfo[3] + "\");");
                        CF.WaitUsingTicks(1);
                        break;
                    default:
                        break;
                }
            } catch (Exception ex) {
                string msg = ex.Message;
            }
        }

        /// <summary>
        /// Fills Porch Data
        /// </summary>
        /// <param name="porchDataList"></param>
        ///
        public void MSB_FillPorches(List<string[]> porchDataList, string carrier) {
            // Each porch array is read as [0] material name, [1] SectionId, [2] EngineMapCode, [3]
            // groupId, [4] amount and [5] the units label. Unlike floors, groupId and units come
            // from the data.
            try {
                bool switchedSections;
                string porchSection;

                switch (carrier) {
                    case "Citizens Policy Center":
                    case "GeoVera":
                    case "Southern Oak":
                    case "Nationwide":
                    case "Allstate":
                    case "American Modern":
                    case "Western World":
                    case "ForemostStar":
                    case "Mercury":
                    case "Safepoint":
                    case "Cypress":
                    case "Frontline":
                        //Open the Porch section
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Porches, Decks & Breezeways' }).closest(\"tbody\").next().find(\"img\").click();");
                        //Loop through all the porches and add features for each of them
                        foreach (string[] porchData in porchDataList) {
                            //Add feature & fill in info
                            Eval("$(\".mat-search\").find(\"input:first\").val(\"" + porchData[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + porchData[1] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + porchData[0] + "\");");
                            // The groupId and the units label are both taken from each array, so
                            // every porch entry can carry its own group and unit.
                            Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"" + porchData[3] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + porchData[2] + "\");");
                            Eval("$(\".mat-search\").find(\"span.units\").text(\"" + porchData[5] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + porchData[4] + "\");");
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                        }
                        break;
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":
                        switchedSections = false;
                        porchSection = "$(\"a\").filter(function() { return $(this).text() === 'Porches, Decks & Breezeways' }).closest(\"table\")";
                        //Open the section
                        Eval(porchSection + ".find(\"img\").click();");
                        //Add each porch and fill in its amount
                        for (int i = 0; i < porchDataList.Count; i++) {
                            Eval("$(\"a[title = 'Add a feature or material']\").filter(function() { return $(this).text() === 'Add\u00A0Porches, Decks & Breezeways' }).click();");
                            try {
                                // The focus call sits inside the try here, so a failure to focus
                                // also goes to the catch below.
                                Eval(string.Format("{0}.find(\"input[data-metadata *= 'PorchDeckBreeze']:eq({1})\").focus();", porchSection, i));
                                // Finds the (i + 1)-th link whose text equals the porch name and
                                // clicks it. For i = 0 that is the first match.
                                _driver.FindElement(By.XPath(string.Format("(//a[text() = '{0}'])[{1}]", porchDataList[i][0], (i + 1)))).Click();
                            } catch (Exception ex) {
                                // Only a "no such element" failure makes the fallback run, with
                                // the amount from [4]. Any other failure just logs and moves on to
                                // the next step.
                                if (ex.Message.Contains("no such element"))
                                {
                                    DisplayMoreOptionsAndSetValue(porchSection, porchDataList[i][0], porchDataList[i][4], i, switchedSections);
                                    switchedSections = true;
                                }
                                Logging.writeLog("Unable to set value " + porchDataList[i][0] + ". " + ex.Message, LogFileName);
                            }
                            // The amount is inserted without quotes, so the script reads it as a
                            // JavaScript number literal: "250" becomes 250. change() then lets the
                            // page react to the new value.
                            Eval(string.Format("{0}.find(\"input[name = 'amount']:eq({1})\").val({2}).change();", porchSection, i, porchDataList[i][4]));
                        }
                        // The check is run on column index 4, where the porch amounts are held.
                        CheckAmounts("Porches, Decks & Breezeways", 4, porchDataList, porchSection);
                        break;
                    default:
                        break;
                }
            } catch (Exception ex) {
                string msg = ex.Message;
            }
        }

        /// <summary>
        /// Fills Balcony Data
        /// Openting the Section
        /// </summary>
        /// <param name="balconyDataList"></param>
        public void MSB_FillBalconies(List<string[]> balconyDataList, string carrier) {
            // Balcony arrays use the same six-field layout as porches. In the four-name layout,
            // only [0] and [4] are used.
            try {
                switch (carrier) {
                    case "Citizens Policy Center":
                    case "GeoVera":
                    case "Southern Oak":
                    case "Nationwide":
                    case "Allstate":
                    case "American Modern":
                    case "Western World":
                    case "ForemostStar":
                    case "Mercury":
                    case "Safepoint":
                    case "Cypress":
                    case "Frontline":
                        // The Balconies & Columns section is opened once. Every balcony is then
                        // added through the shared `.mat-search` panel.
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Balconies & Columns' }).closest(\"tbody\").next().find(\"img\").click();");
                        foreach (string[] balconyData in balconyDataList) {
                            //Add feature & fill in info
                            Eval("$(\".mat-search\").find(\"input:first\").val(\"" + balconyData[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + balconyData[1] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + balconyData[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"" + balconyData[3] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + balconyData[2] + "\");");
                            Eval("$(\".mat-search\").find(\"span.units\").text(\"" + balconyData[5] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + balconyData[4] + "\");");
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                        }
                        break;
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":
                        string balconySection = "$(\"a\").filter(function() { return $(this).text() === 'Balconies & Columns' }).closest(\"table\")";
                        //Open the section
                        Eval(balconySection + ".find(\"img\").click();");
                        //Add each balcony and fill in its amount
                        for (int i = 0; i < balconyDataList.Count; i++) {
                            // The Add link is matched by loose equality against its text, with the
                            // non-breaking space between "Add" and the section name.
                            Eval("$(\"a\").filter(function() { return $(this).text() == \"Add\u00A0Balconies & Columns\" }).click();");
                            // The material name is written straight into the i-th balcony input,
                            // and change() fires. There is no suggestion-link click and no
                            // fallback, unlike floors, porches and garages.
                            Eval(string.Format("{0}.find(\"input[data-metadata *= 'BalconiesColumns']:eq({1})\").val(\"{2}\").change();", balconySection, i, balconyDataList[i][0]));
                            // The amount is quoted and fires change(). No CheckAmounts call
                            // follows for balconies.
                            Eval(string.Format("{0}.find(\"input[name = 'amount']:eq({1})\").val(\"{2}\").change();", balconySection, i, balconyDataList[i][4]));
                        }
                        break;
                    default:
                        break;
                }
            } catch (Exception ex) {
                string msg = ex.Message;
            }
        }

        /// <summary>
        /// Fills Garage Data
        /// </summary>
        /// <param name="garageDataList"></param>
        ///
        public void MSB_FillGarages(List<string[]> garageDataList, string carrier) {
            // Garage arrays use the same six-field layout as porches: name, SectionId,
            // EngineMapCode, groupId, amount and units.
            try {
                bool switchedSections;
                string garageSection;

                switch (carrier) {
                    case "Citizens Policy Center":
                    case "GeoVera":
                    case "Southern Oak":
                    case "Nationwide":
                    case "Allstate":
                    case "American Modern":
                    case "Western World":
                    case "ForemostStar":
                    case "Mercury":
                    case "Safepoint":
                    case "Cypress":
                    case "Frontline":
                        //Open the Garage section and other garage options
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Garages & Carports' }).closest(\"tbody\").next().find(\"img\").click();");
                        // 'Other Garage Options' is opened as well as 'Garages & Carports' before
                        // any garage is added.
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Other Garage Options' }).closest(\"tbody\").next().find(\"img\").click();");
                        //Loop through all the garages and add features for each of them
                        foreach (string[] garageData in garageDataList) {
                            //Add feature & fill in info
                            Eval("$(\".mat-search\").find(\"input:first\").val(\"" + garageData[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + garageData[1] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + garageData[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"" + garageData[3] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + garageData[2] + "\");");
                            Eval("$(\".mat-search\").find(\"span.units\").text(\"" + garageData[5] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + garageData[4] + "\");");
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                        }
                        break;
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":
                        switchedSections = false;
                        garageSection = "$(\"a\").filter(function() { return $(this).text() === 'Garages & Carports' }).closest(\"table\")";
                        //Open the section
                        Eval(garageSection + ".find(\"img\").click();");
                        //Add each garage and fill in its amount
                        for (int i = 0; i < garageDataList.Count; i++) {
                            // One row is added per garage by clicking the link whose text is
                            // "Add", a non-breaking space, then the section name.
                            Eval("$(\"a\").filter(function() { return $(this).text() == \"Add\u00A0Garages & Carports\" }).click();");
                            try {
                                Eval(string.Format("{0}.find(\"input[data-metadata *= 'GarageCarport']:eq({1})\").focus();", garageSection, i));
                                // The i-th input is focused and the (i + 1)-th link matching the
                                // garage name is clicked. This lines up the 0-based :eq with the
                                // 1-based XPath position.
                                _driver.FindElement(By.XPath(string.Format("(//a[text() = '{0}'])[{1}]", garageDataList[i][0], (i + 1)))).Click();
                            } catch (Exception ex) {
                                if (ex.Message.Contains("no such element")) {
                                    // For the fallback, the amount comes from [4], as it does in
                                    // the unquoted amount line below.
                                    DisplayMoreOptionsAndSetValue(garageSection, garageDataList[i][0], garageDataList[i][4], i, switchedSections);
                                    switchedSections = true;
                                }
                                Logging.writeLog("Unable to set value " + garageDataList[i][0] + ". " + ex.Message, LogFileName);
                            }
                            // The amount is inserted unquoted and read as a number literal, then
                            // change() fires.
                            Eval(string.Format("{0}.find(\"input[name = 'amount']:eq({1})\").val({2}).change();", garageSection, i, garageDataList[i][4]));
                        }
                        // With an empty garage list the loop adds nothing, so this clicks the Add
                        // link once. The section is then left with one blank garage row.
                        if (garageDataList.Count == 0) {
                            Eval("$(\"a\").filter(function() { return $(this).text() == \"Add\u00A0Garages & Carports\" }).click();");
                        }
                        break;
                    default:
                        break;
                }
            } catch (Exception ex) {
                // As in the other fill methods, an exception here ends the method without being
                // rethrown or logged.
                string msg = ex.Message;
            }

        }
    }
}
