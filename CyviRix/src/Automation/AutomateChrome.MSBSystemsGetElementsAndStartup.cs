/*
 * Drives a Chrome browser through Selenium to fill the material sections of an estimating web
 * page, look up elements, and start the browser. The fill methods choose one of two page layouts
 * from the carrier name. In the first, the hidden inputs of one shared search panel are set with
 * jQuery and sent through its Add button. In the second, a row is added to the section's own table
 * for each item, and its nth inputs are written. All page work goes through Eval and the shared
 * _driver, so CreateNewInstance must succeed before any other call, and it also sets the js and
 * actions fields. Most failures are caught and written to the file named by LogFileName instead of
 * being thrown, so callers learn of them only through null, false or the log.
 */
using AngleSharp.Text;
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using Microsoft.Win32;

namespace CyviRix.Automation
{
    public partial class AutomateChrome : IAutomateBrowser, IAutomateSelenium
    {
        /// <summary>
        /// Will Fill out input fields for Material Section -> Home Systems
        /// </summary>
        /// <param name="homeSystemsList"> Require a list of string arrays {{PlumbingFeatureName, PlumbingFeatureCode, Amount}}</param>
        /// <param name="carrier">Carrier name based off of company list</param>
        public void MSB_FillHomeSystems(List<string[]> homeSystemsList, string carrier)
        {
            // The carrier name picks the layout. A name that appears in neither group of cases
            // matches no label, so nothing is filled and nothing is logged.
            switch (carrier)
            {
                // These carriers share the search-panel layout, where one .mat-search panel is
                // filled and submitted once per item.
                case "Citizens Policy Center":
                case "GeoVera":
                case "Southern Oak":
                case "Nationwide":
                case "Allstate":
                case "American Modern":
                case "ForemostStar":
                case "Mercury":
                case "Safepoint":
                case "Western World":
                case "Cypress":
                case "Frontline":

                    // Before any row is added, this clicks the Delete image in every row whose
                    // type cell contains Home Systems. A jQuery click acts on each element in the
                    // matched set.
                    Eval("$(\"td.mat-type:contains(Home Systems)\").closest(\"tr\").find(\"img[alt = 'Delete']\").click();");


                    // Each array is read by position: [0] name, [1] code, [2] amount. This case
                    // has no try, so an array with fewer than three items throws
                    // IndexOutOfRangeException to the caller.
                    foreach (string[] feature in homeSystemsList)
                    {
                        // Each value is spliced into the script text between double quotes. The
                        // name is written both to the first input and to materialName.
                        Eval("$(\".mat-search\").find(\"input:first\").val(\"" + feature[0] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + feature[1] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                        Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + feature[0] + "\");");
                        // groupId tells the panel which section the item belongs to. It is
                        // HomeSystems here, Sports for the hot tub and HVAC for HVAC systems.
                        Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"HomeSystems\");");
                        // In this section the code at [1] goes into both SectionId and
                        // EngineMapCode. The hot tub and HVAC fillers take EngineMapCode from [2]
                        // instead.
                        Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + feature[1] + "\");");
                        // The units label next to the amount is set to a percent sign.
                        Eval("$(\".mat-search\").find(\"span.units\").text(\"%\");");
                        Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + feature[2] + "\");");
                        // jQuery val() raises no input or change events, so the Add button is
                        // enabled by hand before it is clicked.
                        Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                        Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                    }
                    break;
                // These carriers share the table layout, where each item becomes a new row in the
                // section's own table.
                case "Southern Fidelity":
                case "Allied Trust":
                case "Security First":
                case "Stillwater":
                    try
                    {
                        // This finds the table that holds the link whose text is exactly Home
                        // Systems. The expression is used as a jQuery prefix in every call below,
                        // so each lookup is scoped to that table.
                        string tableExpression = "$(\"a\").filter(function() { return $(this).text() === 'Home Systems' }).closest(\"table\")";
                        // Every img inside the table is clicked once, before any row is added.
                        Eval($"{tableExpression}.find(\"img\").click();");
                        // Item i fills the i-th matching inputs. For example, with two items the
                        // second pass clicks Add again and writes to :eq(1) of the Home Systems
                        // inputs and :eq(1) of the amount inputs. The indexes start at zero, so
                        // the table is expected to hold none of these inputs beforehand.
                        for (int i = 0; i < homeSystemsList.Count; i++)
                        {
                            Eval($"{tableExpression}.find(\"a[title = 'Add a feature or material']\").click();");
                            // change() raises the change event after val() sets the name. The
                            // amount on the next line gets no event.
                            Eval($"{tableExpression}.find(\"input[data-metadata *= 'HomeSystems']:eq({i})\").val(\"{homeSystemsList[i][0]}\").change();");
                            Eval($"{tableExpression}.find(\"input[name = 'amount']:eq({i})\").val(\"{homeSystemsList[i][2]}\");");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure ends the loop, and the rows after the failing one are not
                        // filled. The exception is written to the log.
                        string ex_message = ex.Message;
                        Logging.writeLog("Unable to fill Home Systems. " + ex_message, LogFileName);
                    }

                    break;
            }
        }

        /// <summary>
        /// Will Fill out input fields for Material Section -> Pools & Sports
        /// </summary>
        /// <param name="hotTubJacuzziData"> Required string array {PlumbingFeatureName, PlumbingFeatureCode, Do not Use, Amount}</param>
        /// <param name="carrier">Carrier name based off of company list</param>
        public void MSB_FillHotTubJacuzzi(string[] hotTubJacuzziData, string carrier)
        {
            // Unlike the Home Systems filler, the whole switch is inside the try here. An array
            // too short for the indexes is therefore logged, not thrown.
            try
            {
                switch (carrier)
                {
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
                        // The search panel is opened by clicking the img in the tbody that follows
                        // the one holding the Pools & Sports link.
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Pools & Sports' }).closest(\"tbody\").next().find(\"img\").click();");


                        // The array is read as [0] name, [1] section id, [2] engine map code, [3]
                        // amount. The table layout below uses only [0] and [3].
                        Eval("$(\".mat-search\").find(\"input:first\").val(\"" + hotTubJacuzziData[0] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + hotTubJacuzziData[1] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                        Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + hotTubJacuzziData[0] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"Sports\");");
                        Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + hotTubJacuzziData[2] + "\");");
                        // The units label reads Count here, not the percent sign used by the other
                        // sections.
                        Eval("$(\".mat-search\").find(\"span.units\").text(\"Count\");");
                        Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + hotTubJacuzziData[3] + "\");");
                        // Blur is raised on the amount field before Add is enabled and clicked, so
                        // any handler tied to leaving the field runs first.
                        Eval("$(\".mat-search\").find(\"input[name='Amount']\").trigger(\"blur\");");
                        Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                        Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                        break;
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":
                        int charIndex = 1;
                        string tableExpression = "$(\"a\").filter(function() { return $(this).text() === 'Pools & Sports' }).closest(\"table\")";
                        Eval($"{tableExpression}.find(\"img\").click();");

                        //Only allow for hot tub and jacuzzi to count once
                        charIndex = 0;
                        Eval($"$(\"a\").filter(function() {{ return $(this).text() === 'Add\u00A0Pools & Sports' }}).click();");
                        // Only row 0 is written, so each call adds one hot tub or jacuzzi entry.
                        Eval($"{tableExpression}.find(\"input[data-metadata *= 'Sports']:eq({charIndex})\").val(\"{hotTubJacuzziData[0]}\").change();");
                        Eval($"{tableExpression}.find(\"input[name = 'amount']:eq({charIndex})\").val(\"{hotTubJacuzziData[3]}\");");
                        CF.WaitUsingTicks(1);
                        break;
                }
            }
            catch (Exception ex)
            {
                // An exception from either layout ends up here and is logged. It is never
                // rethrown.
                string ex_message = ex.Message;
                Logging.writeLog("Unable to fill Hot Tub Jacuzzi. " + ex_message, LogFileName);
            }
        }

        /// <summary>
        /// Will Fill out input fields for Material Section -> HVAC Systems
        /// </summary>
        /// <param name="hVACList"> Require a list of string arrays {HVAC Name, HVAC Code, Do not use, Amount} </param>
        /// <param name="carrier">Carrier name based off of company list</param>
        public void MSB_FillHVACSystems(List<string[]> hVACList, string carrier)
        {
            try
            {
                switch (carrier)
                {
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
                        // The search panel is opened from the tbody after the one holding the HVAC
                        // Systems link. Unlike Home Systems, no existing rows are deleted first.
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'HVAC Systems' }).closest(\"tbody\").next().find(\"img\").click();");


                        // Each array is read as [0] name, [1] section id, [2] engine map code, [3]
                        // amount, so every array needs four items.
                        foreach (string[] hVACFeature in hVACList)
                        {
                            Eval("$(\".mat-search\").find(\"input:first\").val(\"" + hVACFeature[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + hVACFeature[1] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + hVACFeature[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"HVAC\");");
                            Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + hVACFeature[2] + "\");");
                            // HVAC amounts are shown as percent, like Home Systems.
                            Eval("$(\".mat-search\").find(\"span.units\").text(\"%\");");
                            Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + hVACFeature[3] + "\");");
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                        }
                        break;
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":

                        try
                        {
                            // This flag turns true after the More list has been opened once. It
                            // tells DisplayMoreOptionsAndSetValue whether to click the first match
                            // of the name or the (i + 1)th.
                            bool optionsDisplayed = false;
                            string tableExpression = "$(\"a\").filter(function() { return $(this).text() === 'HVAC Systems' }).closest(\"table\")";
                            Eval($"{tableExpression}.find(\"img\").click();");
                            for (int i = 0; i < hVACList.Count; i++)
                            {
                                // A row is added and its HVAC input is focused. The name is then
                                // chosen by clicking a link with matching text instead of being
                                // typed in.
                                Eval($"{tableExpression}.find(\"a[title = 'Add a feature or material']\").click();");
                                Eval($"{tableExpression}.find(\"input[data-metadata *= 'HVAC']:eq({i})\").focus();");
                                try
                                {
                                    // XPath positions start at 1, so row i clicks the (i + 1)th
                                    // link whose text equals the name; for example, row i = 2
                                    // clicks the third such link. Under the implicit wait set at
                                    // start-up, a missing link waits up to ImplictWaitTimeout
                                    // seconds before it throws.
                                    _driver.FindElement(By.XPath($"(//a[text() = '{hVACList[i][0]}'])[{i + 1}]")).Click();
                                }
                                catch (Exception ex)
                                {
                                    // The More list is opened only when the link was not found.
                                    // The failure is logged in every case, even when the More path
                                    // then succeeds.
                                    if (ex.Message.Contains("no such element")) // Display more options
                                    { // Clicking on the More
                                        DisplayMoreOptionsAndSetValue(tableExpression, hVACList[i][0], hVACList[i][3], i, optionsDisplayed);
                                        optionsDisplayed = true;
                                    }
                                    Logging.writeLog("Unable to set value " + hVACList[i][0] + ". " + ex.Message, LogFileName);
                                }
                                // The amount is written again after the name is chosen, with no
                                // change event. When the More path ran, this writes the same
                                // amount it set.
                                Eval($"{tableExpression}.find(\"input[name = 'amount']:eq({i})\").val(\"{hVACList[i][3]}\");");
                            }

                            // A last pass compares each amount in the table with column 3 of the
                            // list and rewrites any that differ.
                            CheckAmounts("HVAC Systems", 3, hVACList, tableExpression);
                        }
                        catch (Exception ex)
                        {
                            // An exception here ends the remaining rows and is written to the
                            // log. The outer try sees nothing.
                            string ex_message = ex.Message;
                            Logging.writeLog("Unable to fill HVAC Systems. " + ex_message, LogFileName);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                string ex_message = ex.Message;
            }
        }

        /// <summary>
        /// Clicks the first visible More link, then the link whose text equals value, then sets the
        /// amount at index in the table with a change event. When optionsDisplayed is false, the
        /// first match of value is clicked. When it is true, the (index + 1)th match is clicked;
        /// for example, index 2 clicks the third. Any failure, such as no match, is logged and
        /// swallowed, so the caller goes on to the next row.
        /// </summary>
        private void DisplayMoreOptionsAndSetValue(string table, string value, string amount, int index = 0, bool optionsDisplayed = false)
        {
            try
            {
                // When no More link exists, this search waits out the implicit wait before it
                // returns zero, and the method goes straight to clicking the value.
                if (_driver.FindElements(By.XPath("//a[text() = 'More']")).Count > 0) {
                    ReadOnlyCollection<IWebElement> moreLinks = _driver.FindElements(By.XPath("//a[text() = 'More']"));
                    foreach (IWebElement link in moreLinks)
                    {
                        // Hidden More links are skipped, and the loop stops after the first
                        // visible one is clicked.
                        if (!link.Displayed) continue;
                        link.Click();
                        break;
                    }
                    
                }
                if (optionsDisplayed)
                    _driver.FindElement(By.XPath($"(//a[text() = '{value}'])[{index + 1}]")).Click();
                else
                    _driver.FindElement(By.XPath($"(//a[text() = '{value}'])[1]")).Click();
                // The amount goes into the script without quotes, so it is read as a JavaScript
                // literal. A value such as 50 sets 50, while text that is not a valid literal
                // makes the script throw, which is then logged.
                Eval($"{table}.find(\"input[name = 'amount']:eq({index})\").val({amount}).change();");
            }
            catch (Exception ex)
            {
                Logging.writeLog("Unable to set value " + value + ". " + ex.Message, LogFileName);
            }
        }
        /// <summary>
        /// This method ensures that the data is input into the correct input box fields.
        /// </summary>
        /// <param name="sectionHeader">Name of the section, ex. "HVAC Systems"</param>
        /// <param name="amountIndex">For our purposes the index of the information we are looking for</param>
        /// <param name="data">the data set to be validated</param>
        /// <param name="tableExpression">This is an html comparison expression, ex. "a").filter(function() { return $(this).text() === 'Home Systems' }).closest("table</param>
        private bool CheckAmounts(string sectionHeader, int amountIndex, List<string[]> data, string tableExpression)
        {
            int i = 0;
            // The XPath climbs from the header link to its nearest ancestor table, the same table
            // that tableExpression selects for writing.
            ReadOnlyCollection<IWebElement> amounts = _driver.FindElements(By.XPath($"//a[text() = \"{sectionHeader}\"]//ancestor::table[1]//input[@name=\"amount\"]"));

            if (amounts.Count == 0)
            {
                return false;
            }
            for (i = 0; i < amounts.Count; i++)
            {
                string amount = amounts[i].GetAttribute("value");
                // The test is exact string equality, so 10 and 10.0 count as different and the
                // amount is rewritten.
                if (amount != data[i][amountIndex])
                    Eval($"{tableExpression}.find(\"input[name = 'amount']:eq({i})\").val(\"{data[i][amountIndex]}\");");
            }


            return true;

        }



        /// <summary>
        /// Finds every element with the tag, outlines each one when args holds Highlight, and logs
        /// the count and each element's text. The search runs before the try, so a failed search is
        /// thrown to the caller. Failures while highlighting or reading text are logged, and the
        /// list that was found is still returned.
        /// </summary>
        public IList<IWebElement> GetListOfElementsByTagName(string tag, params string[] args)
        {
            IList<IWebElement> results = _driver.FindElements(By.TagName(tag));
            try
            {
                Logging.writeLog("Attempting to GET LIST of ELEMENTS by TAGNAME of " + tag, LogFileName);

                // args works as a set of flags. Only the exact string Highlight turns highlighting
                // on.
                if (args.Contains("Highlight"))
                {
                    foreach (IWebElement element in results)
                    {
                        HighlightElement(element);
                    }
                }

                Logging.writeLog("The Count of Elements Collected in List is " + results.Count, LogFileName);

                List<string> elementDetails = new List<string>();

                for (int i = 0; i < results.Count; i++)
                {
                    // Reading Text makes one browser call per element, so a long list costs one
                    // round trip per item.
                    elementDetails.Add($"Element Number {i} has a Text Value of {results[i].Text}");
                }

                if (elementDetails.Count > 0)
                {
                    string detailsJoined = string.Join("\n", elementDetails);

                    Logging.writeLog($"List of Elements by Tag of {tag}\n{detailsJoined}", LogFileName);
                }

            }
            catch (Exception ex)
            {
                // Messages showing that the browser, window or session is gone are logged as
                // NoPage, and any other message is logged as Failed. The list is returned in both
                // cases.
                if (ex.Message.ToLower().Contains("chrome not reachable") ||
                        ex.Message.ToLower().Contains("invalid session id") ||
                        ex.Message.ToLower().Contains("no such window: target window already closed") ||
                        ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                        ex.Message.Contains("Unable to connect to the remote server"))
                {
                    Logging.writeLog("ERROR NoPage: " + ex.Message, LogFileName);
                }
                else
                {
                    Logging.writeLog("ERROR Failed: " + ex.Message, LogFileName);
                    return results;
                }
            }

            return results;
        }
        /// <summary>
        /// Returns the first element that matches xPath, or null. When maxWait is above 0,
        /// TryWaitForElement runs first, and the search happens only if it returns true; a false
        /// result falls through to null. When maxWait is 0 the search runs at once, and a miss
        /// throws inside the try, which is logged and turned into null.
        /// </summary>
        public IWebElement GetElementByxPath(string xPath, int maxWait = 0, params string[] args)
        {
            try
            {
                Logging.writeLog("Searching for an element by - XPATH: " + xPath, LogFileName);

                if (maxWait > 0)
                {
                    if (TryWaitForElement(xPath, maxWait, args))
                        return _driver.FindElement(By.XPath(xPath));
                }
                else
                {
                    return _driver.FindElement(By.XPath(xPath));
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR element not found: " + e.Message, LogFileName);
                return null;
            }

            return null;
        }
        /// <summary>
        /// Returns every element that matches xPath, or null when the wait fails or the search
        /// throws. When maxWait is 0 and nothing matches, the result is an empty collection, not
        /// the null returned after a failed wait.
        /// </summary>
        public ReadOnlyCollection<IWebElement> GetElementsByxPath(string xPath, int maxWait = 0, params string[] args)
        {
            try
            {
                Logging.writeLog("Searching for an element by - XPATH: " + xPath, LogFileName);

                // The list is taken before the wait. When a wait is used, the list is taken again
                // after it, so elements that appear while waiting are included.
                ReadOnlyCollection<IWebElement> listOfElements = _driver.FindElements(By.XPath(xPath));

                if (maxWait > 0)
                {
                    if (TryWaitForElement(xPath, maxWait, args))
                        return _driver.FindElements(By.XPath(xPath));
                }
                else
                    return listOfElements;
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR elements could not be found: " + e.Message, LogFileName);
                return null;
            }

            return null;
        }
        /// <summary>
        /// Picks the element at a zero-based index from GetElementsByxPath. A null list, or an
        /// index past the end, throws inside the try; the error is logged and null is returned. For
        /// example, index 2 with two matches returns null.
        /// </summary>
        public IWebElement GetElementByIndex(string xPath, int index = 0, int maxWait = 0, params string[] args)
        {
            try
            {
                Logging.writeLog($"Searching for an element by - XPATH: {xPath}, AT INDEX: {index}", LogFileName);
                var listOfElements = GetElementsByxPath(xPath, maxWait, args);
                return listOfElements.ElementAt(index);
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR element not found: " + e.Message, LogFileName);
                return null;
            }
        }





        /// <summary>
        /// Searches for the dropdown menu (ul element) and returns all list items (li elements)
        /// Method makes an attempt to locate the dropdown list before returning the unordered list.
        /// A regular expression will be used in attaining the field ID
        /// </summary>
        /// <param name="fieldID">
        /// This is the id of the input field or any field in which an option list is desired to be returned
        /// </param>
        private IReadOnlyCollection<IWebElement> TryGetListItems(string fieldID, string tag = "ul", string attribute = "@id", params string[] args)
        {
            // An id containing -inputEl is mapped to its picker list id by swapping in
            // -picker-listEl; for example, combo-12-inputEl becomes combo-12-picker-listEl.
            // Replace swaps every occurrence, not only a trailing one. Any other id is used as it
            // is.
            string regEx = fieldID;
            if (fieldID.Contains("-inputEl"))
            {
                Logging.writeLog("Replacing -inputEl with -picker-listEl", LogFileName);
                regEx = fieldID.Replace("-inputEl", "-picker-listEl");
            }
            // useRegEx is true only when args contains the exact string UseRegEx. tag and
            // attribute pass through, with ul and @id as their defaults.
            string xPath = XPathBuilder.Create(regEx, LogFileName, tag: tag, attribute: attribute, useRegEx: args.Contains("UseRegEx"));


            Logging.writeLog("Attempting to find the ul elements", LogFileName);

            var ulElements = _driver.FindElements(By.XPath(xPath));
            // No matching list gives null, not an empty list, so callers must check for null. A
            // list that matches but has no li items gives an empty result.
            if (ulElements.Count > 0)
            {
                Logging.writeLog("Found ul elements, returning by attribute list items", LogFileName);

                // Only the li items inside the matching lists are returned.
                return ulElements.SelectMany(ul => ul.FindElements(By.TagName("li"))).ToList();
            }
            else
            {
                Logging.writeLog("ERROR could not find the list items", LogFileName);

                return null;
            }
        }

        /// <summary>
        /// Clicks the first element of the collection. An empty collection makes ElementAt throw
        /// ArgumentOutOfRangeException, and a null one throws ArgumentNullException; neither is
        /// caught here.
        /// </summary>
        private void ClickInputElement(IReadOnlyCollection<IWebElement> inputElements)
        {
            Logging.writeLog("Attempting to click input element.", LogFileName);

            inputElements.ElementAt(0).Click();
        }
        /// <summary>
        /// The current page title, read from the driver on each access. SafehWnd uses it to find
        /// the browser window.
        /// </summary>
        public string Title => _driver.Title;
        /// <summary>
        ///  This method will verify that there is a ChromeDriver available on the machine.  
        ///  If the ChromeDriver is not present, It will attempt to download and configure it
        /// </summary>
        public static void VerifyChromeDriver()
        {
            // On a virtual bot the driver binary comes through QuoteRushBinaryService.
            // "MatchingBrowser" asks for the driver that matches the Chrome version installed.
            if (QRGlobals.IsVirtualBot)
                new WebDriverManager.DriverManager(new QuoteRushBinaryService(), new WebDriverManager.Services.Impl.VariableService()).SetUpDriver(
                    new WebDriverManager.DriverConfigs.Impl.ChromeConfig(),
                    "MatchingBrowser",
                    WebDriverManager.Helpers.Architecture.Auto);
            else
                new WebDriverManager.DriverManager().SetUpDriver(
                    new WebDriverManager.DriverConfigs.Impl.ChromeConfig(),
                    "MatchingBrowser",
                    WebDriverManager.Helpers.Architecture.Auto);
        }

        /// <summary>
        /// Seconds allowed for a page load: 60 on a virtual bot, 30 otherwise. CreateNewInstance
        /// applies it to the driver, so a change made later takes effect only with the next
        /// instance.
        /// </summary>
        public int PageLoadTimeout = QRGlobals.IsVirtualBot ? 60 : 30;
        public AutomateChrome(string logFileName)
        {
            // Every character that is not allowed in a file name becomes a split point, and the
            // pieces are joined with underscores; for example, a:b becomes a_b. The result is
            // placed in the logging folder with a .log extension.
            LogFileName = Path.Combine(QRGlobals.LoggingFolder, string.Join("_", logFileName.Split(Path.GetInvalidFileNameChars())) + ".log");
            
        }
        /// <summary>
        /// Unlike the constructor, this stores the name exactly as given, with no cleaning, folder
        /// or extension added.
        /// </summary>
        public void SetLogFileName(string logFileName)
        {
            LogFileName = logFileName;
        }
        /// <summary>
        /// CreateNewInstance reads CarrierName to decide the incognito and sandbox flags, so it
        /// must be set before the browser is created for them to apply.
        /// </summary>
        public void SetCarrierName(string carrierName)
        {
            CarrierName = carrierName;
        }

        /// <summary>
        /// Finds the process whose main window title is the page title plus " - Google Chrome" and
        /// returns its window handle. It returns IntPtr.Zero when there is no driver, no process
        /// matches, or an error occurs. When two windows share the title, the first process listed
        /// wins. An error whose message says chrome is not reachable also quits the driver.
        /// </summary>
        public IntPtr SafehWnd()
        {
            Process _chromeProcess;
            if (_driver != null)
            {
                try
                {
                    var _title = Title + " - Google Chrome";

                    _chromeProcess = (from x in Process.GetProcesses() where x.MainWindowTitle == _title select x).FirstOrDefault();
                    if (_chromeProcess != null)
                    {
                        return _chromeProcess.MainWindowHandle;
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog(ex.Message, LogFileName);
                    if (ex.Message.Contains("chrome not reachable"))
                    {
                        _driver.Quit();
                    }
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Seconds of implicit wait applied at start-up. Every FindElement that finds nothing waits
        /// this long before it throws.
        /// </summary>
        internal double ImplictWaitTimeout = 10;
        internal double ElementReadyTimeout = 10;


        /// <summary>
        /// GoToUrl blocks until the page loads or PageLoadTimeout runs out. Any failure, including
        /// that timeout, is logged and not thrown, so the caller cannot tell whether the page
        /// loaded.
        /// </summary>
        public void GoTo(string url)
        {
            try
            {
                _driver.Navigate().GoToUrl(url);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error when attempting to navigate to the given URL (string) - " + ex.Message, LogFileName);
            }
        }

        /// <summary>
        /// Same as the string overload but takes a Uri. Its log text names the Uri form, so the two
        /// can be told apart in the log.
        /// </summary>
        public void GoTo(Uri uri)
        {
            try
            {
                _driver.Navigate().GoToUrl(uri);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error when attempting to navigate to the given URL (Uri) - " + ex.Message, LogFileName);
            }
        }

        public void GoToNoWait(string url)
        {
            try
            {
                _driver.Navigate().GoToUrl(url);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error at GoTo() loading website - " + ex.Message, LogFileName);
            }
        }

        public void GoToNoWait(Uri uri)
        {
            try
            {
                _driver.Navigate().GoToUrl(uri);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error at GoTo() loading website - " + ex.Message, LogFileName);
            }
        }

        /// <summary>
        /// Ends any running Chrome and driver, builds Chrome options from the defaults file, the
        /// arguments and CarrierName, and starts a ChromeDriver. It then sets the timeouts and the
        /// js and actions fields used by the other methods. On failure it retries once for two
        /// kinds of error: a driver and browser version mismatch, or Chrome or the driver service
        /// failing to start. It returns true when a driver was made, and false otherwise, with the
        /// errors logged.
        /// </summary>
        public bool CreateNewInstance(bool NoAddons, bool startMaximized = true, bool incognito = false, bool headLess = false)
        {
            try
            {
                #region Set Windowed Prior

                // The defaults file can force a windowed browser, which overrides a caller's
                // startMaximized = true.
                if (XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/OpenBrowserWindowed")) startMaximized = false;

                #endregion Set Windowed Prior

                // This runs before any option is set, so a browser kept open by
                // LeaveBrowserRunning on an earlier run is ended before a new one starts on the
                // same profile folder and port.
                BrowserKiller.TerminateDriverAndBrowser(BrowserType.Chrome);

                Logging.writeLog("Creating Chromedriver Service", LogFileName);
                var driverService = ChromeDriverService.CreateDefaultService();
                driverService.HideCommandPromptWindow = true;
                var chromeOptions = new ChromeOptions();
                // Unless the legacy option is on, Chrome uses a fixed profile folder under
                // SeleniumTempFolder and debugging port 9222, and stays open when the driver is
                // disposed. AttachToPageByTitle is then called after start-up.
                if (!XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/EnableLegacyScopedDirectory"))
                {
                    chromeOptions.AddArguments("--user-data-dir=" + QRGlobals.SeleniumTempFolder + "\\profile");
                    chromeOptions.LeaveBrowserRunning = true;
                    // Add this so that by default the new driver instance will connect on 9222
                    chromeOptions.AddArgument("--remote-debugging-port=9222");
                }
                if (XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/DisableChromeSandboxing")) chromeOptions.AddArgument("--no-sandbox");
                if (startMaximized) chromeOptions.AddArgument("--start-maximized");

                // Incognito is used when the caller asks for it, for two named carriers, or on a
                // virtual bot whose id is in a listed group of ids.
                if (incognito || CarrierName == "Mercury" || CarrierName == "Orchid" || (QRGlobals.IsVirtualBot && CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs)))
                {
                    chromeOptions.AddArgument("--incognito");
                }

                // In debug mode the driver service logs in detail. Otherwise Chrome's own logging
                // is turned off.
                if (QRGlobals.Debug)
                {
                    driverService.EnableVerboseLogging = true;
                }
                else
                {
                    chromeOptions.AddArgument("--disable-logging");
                    chromeOptions.AddArgument("--log-level=OFF");
                }

                // These profile preferences turn off the password manager's save service and its
                // leak check.
                chromeOptions.AddUserProfilePreference("credentials_enable_service", false);
                chromeOptions.AddUserProfilePreference("profile.password_manager_leak_detection", false);
                chromeOptions.AddArgument("--disable-infobars");
                chromeOptions.AddExcludedArgument("enable-automation");
                chromeOptions.AddArgument("--disable-blink-features=AutomationControlled");

                // This carrier always gets --no-sandbox. The check stops the flag from being added
                // twice when the defaults file has already added it.
                if (CarrierName == "Mercury")
                {
                    // Sandbox must be disabled for Mercury (See Case 53513)
                    if (!XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/DisableChromeSandboxing")) chromeOptions.AddArgument("--no-sandbox");
                }
                //Funny story, why display a website if there is no one looking at it?
                if (headLess)
                {
                    chromeOptions.AddArgument("--headless");
                }

                chromeOptions.AddArgument("--disable-gpu");
                chromeOptions.AddLocalStatePreference("browser", new { enabled_labs_experiments = new[] { "calculate-native-win-occlusion@2" } });

                Logging.writeLog("Initializing Chromedriver", LogFileName);

                // Three minutes is the timeout for each driver command, not a page-load limit.
                _driver = new ChromeDriver(driverService, chromeOptions, TimeSpan.FromMinutes(3));

                // With ImplictWaitTimeout at 10, a FindElement that finds nothing waits 10 seconds
                // before it throws.
                _driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(ImplictWaitTimeout); ;
                _driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(PageLoadTimeout);
                _driver.Manage().Cookies.DeleteAllCookies();
                // js and actions are bound to the new driver here. Each retry path below sets them
                // again, so after a successful retry they refer to the retried driver.
                js = (IJavaScriptExecutor)_driver;
                actions = new OpenQA.Selenium.Interactions.Actions(_driver);
                if (!XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/EnableLegacyScopedDirectory"))
                {
                    // With the profile folder and port in use, the driver is attached to the tab
                    // titled New Tab.
                    AttachToPageByTitle("New Tab", 1, false);
                }

                return true;
            }

            catch (Exception ex)
            {

                // The failed browser and driver are ended before the error text is checked for a
                // retry.
                Logging.writeLog("Error creating instance of Chrome: " + ex.Message, LogFileName);
                BrowserKiller.TerminateDriverAndBrowser(BrowserType.Chrome);

                try
                {
                    // A driver and browser version mismatch is handled by downloading the matching
                    // driver and retrying once. The retry leaves out incognito, logging and the
                    // automation flags, and keeps headless.
                    if (ex.Message.Contains("This version of ChromeDriver only supports Chrome version"))
                    {
                        // A mismatch that names browser version 85 is not retried. A message box
                        // appears only when no automated run is active and the log text read here
                        // lacks the reinstall note; then false is returned.
                        if (ex.Message.Contains("Current browser version is 85"))
                        {
                            if (!QRGlobals.HandsFreeRunning && !QRGlobals.QuoteBotRunning &&
                                !File.ReadAllText(Path.Combine(QRGlobals.LoggingFolder, LogFileName + ".log")).Contains("Reinstall might be needed"))
                                MessageBox.Show("There appears to be a configuration issue with Chrome." + Environment.NewLine +
                                "This problem can often be resolved by uninstalling and reinstall Chrome." + Environment.NewLine +
                                "We recommend contacting your IT Department for  assistance." + Environment.NewLine +
                                "If you continue to receive this message, please reach out to BelmeRo Support at " + QRGlobals.SupportNumber + ".");
                            Logging.writeLog("Chrome Configuration Error. Browser version is incorrectly returning version 85. Reinstall might be needed.", LogFileName);
                            return false;
                        }
                        
                        // Downloads and sets up the driver that matches the installed Chrome
                        // before the one retry below.
                        VerifyChromeDriver();

                        var driverService = ChromeDriverService.CreateDefaultService();
                        driverService.HideCommandPromptWindow = true;
                        var chromeOptions = new ChromeOptions();
                        if (!XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/EnableLegacyScopedDirectory"))
                        {
                            chromeOptions.AddArguments("--user-data-dir=" + QRGlobals.SeleniumTempFolder + "\\profile");
                            chromeOptions.LeaveBrowserRunning = true;
                            // Add this so that by default the new driver instance will connect on 9222
                            chromeOptions.AddArgument("--remote-debugging-port=9222");
                        }

                        if (XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/DisableChromeSandboxing")) chromeOptions.AddArgument("--no-sandbox");
                        if (startMaximized) chromeOptions.AddArgument("--start-maximized");
                        if (headLess) chromeOptions.AddArgument("--headless");
                        chromeOptions.AddLocalStatePreference("browser", new { enabled_labs_experiments = new[] { "calculate-native-win-occlusion@2" } });

                        _driver = new ChromeDriver(driverService, chromeOptions, TimeSpan.FromMinutes(3));

                        _driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(ImplictWaitTimeout); ;
                        _driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(PageLoadTimeout);
                        _driver.Manage().Cookies.DeleteAllCookies();
                        js = (IJavaScriptExecutor)_driver;
                        actions = new OpenQA.Selenium.Interactions.Actions(_driver);
                        if (!XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/EnableLegacyScopedDirectory"))
                        {
                            AttachToPageByTitle("New Tab", 1, false);
                        }
                        return true;
                    }

                    // The second group of messages covers Chrome or the driver service failing to
                    // start. It gets one retry after Chrome is ended again. A mismatch never
                    // reaches this point, because that branch always returns or throws.
                    if (ex.Message.Contains("DevToolsActivePort file") || ex.Message.Contains("unknown error: Chrome failed to start: exited normally")
                        || ex.Message.Contains("Cannot start the driver service on http://localhost:"))
                    {
                        //Was throwing error "Cannot start the driver service on http://localhost:60651/"
                        Logging.writeLog("Attempting fix for error regarding port.", LogFileName);
                        BrowserKiller.TerminateDriverAndBrowser(BrowserType.Chrome);
                        var driverService = ChromeDriverService.CreateDefaultService();
                        driverService.HideCommandPromptWindow = true;
                        var chromeOptions = new ChromeOptions();
                        if (!XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/EnableLegacyScopedDirectory"))
                        {
                            chromeOptions.AddArguments("--user-data-dir=" + QRGlobals.SeleniumTempFolder + "\\profile");
                            chromeOptions.LeaveBrowserRunning = true;
                            // Add this so that by default the new driver instance will connect on 9222
                            chromeOptions.AddArgument("--remote-debugging-port=9222");
                        }
                        if (XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/DisableChromeSandboxing")) chromeOptions.AddArgument("--no-sandbox");
                        if (startMaximized) chromeOptions.AddArgument("--start-maximized");
                        if (headLess) chromeOptions.AddArgument("--headless");
                        chromeOptions.AddLocalStatePreference("browser", new { enabled_labs_experiments = new[] { "calculate-native-win-occlusion@2" } });

                        Logging.writeLog("Initializing Chromedriver", LogFileName);
                        _driver = new ChromeDriver(driverService, chromeOptions, TimeSpan.FromMinutes(3));

                        _driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(ImplictWaitTimeout); ;
                        _driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(PageLoadTimeout);
                        _driver.Manage().Cookies.DeleteAllCookies();
                        js = (IJavaScriptExecutor)_driver;
                        actions = new OpenQA.Selenium.Interactions.Actions(_driver);
                        if (!XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/EnableLegacyScopedDirectory"))
                        {
                            AttachToPageByTitle("New Tab", 1, false);
                        }
                        return true;
                    }
                }
                catch (Exception ex2)
                {
                    // A failure in either retry is logged here, and the method returns false.
                    Logging.writeLog("Error creating instance of Chrome: " + ex2.Message, LogFileName);
                }
            }

            // Reached when the first attempt failed and no retry made a driver, including errors
            // that match neither group.
            return false;
        }

        /// <summary>
        /// True once any driver has been assigned. Nothing in these methods sets _driver back to
        /// null, even when SafehWnd quits it, so this does not show that the browser is still
        /// running.
        /// </summary>
        public bool Exists => _driver != null;

        public void Maximize()
        {
            // Does nothing when the defaults file asks for a windowed browser, which matches the
            // choice made at start-up. Otherwise a driver must already exist.
            if (!XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/OpenBrowserWindowed")) _driver.Manage().Window.Maximize();
        }
    }
}
