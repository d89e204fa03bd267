/*
 * Fills the roof, home-system, hot-tub and HVAC sections of a web form through Selenium, and
 * provides the element lookup, click and dropdown helpers those steps use. Each fill method picks
 * one of two page layouts from the carrier name. One carrier group writes values into the
 * .mat-search panel and presses its Add button. The other group expands a section table, deletes
 * its rows, adds new rows and saves. Almost every page action goes through Eval, which runs a
 * jQuery snippet as JavaScript and returns the result as a string, or "" on failure. The helpers
 * share the _driver, js and actions objects and the LogFileName log, and many of them catch their
 * own errors and return null, false or a marker string.
 */
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix.Automation
{
    public partial class AutomateEdge : IAutomateBrowser, IAutomateSelenium
    {
        #region State Specific Functions

        #region XPath And Google Forensics Homes
        /// <summary>
        /// A carrier name that is in neither case group matches no case, so nothing is done. For
        /// the first group, roofShapeAll needs at least three entries: index 0 is the material
        /// name, written to both the first input and materialName, index 1 is the section id, and
        /// index 2 is the engine map code.
        /// </summary>
        public void MSB_FillRoofShape(string[] roofShapeAll, string carrier)
        {
            //================================================ ROOF SHAPE =========================================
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
                    // The existing Roof Style/Slope row is deleted first, so the shape added below
                    // replaces it and is not listed beside it.
                    Eval("$(\"td.mat-type:contains(Roof Style/Slope)\").closest(\"tr\").find(\"img[alt = 'Delete']\").click();");
                    Eval("$(\".mat-search\").find(\"input:first\").val(\"" + roofShapeAll[0] + "\");");
                    Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + roofShapeAll[1] + "\");");
                    // The panel is filled by setting input values directly with jQuery. No typing
                    // takes place, so the values exist only as these assignments.
                    Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                    Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + roofShapeAll[0] + "\");");
                    Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"Roof\");");
                    Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + roofShapeAll[2] + "\");");
                    // The shape is always added at an amount of 100 with "%" units, whatever else
                    // roofShapeAll holds.
                    Eval("$(\".mat-search\").find(\"span.units\").text(\"%\");");
                    Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"100\");");
                    // The disabled attribute is stripped first so that the following click reaches
                    // an enabled Add button.
                    Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                    Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                    break;

                case "Frontline":
                case "Southern Fidelity":
                case "Allied Trust":
                case "Security First":
                case "Stillwater":
                    try
                    {
                        // Eval returns the jQuery length as text, so rows is a count such as "1"
                        // when the cell next to the Roof Style/Slope link exists, or "" if Eval
                        // failed.
                        var rows = Eval("$(\"a\").filter(function(){ return $(this).text() == \"Roof Style/Slope\" }).closest(\"td\").next(\"td\").length;");
                        if (CF.GetNum(rows) > 0)
                        {
                            // listOfRoofs is the text of the cell next to the label. The shape
                            // from QRGlobals.ho is added only when that text does not already
                            // contain it. This is a substring test: if the cell reads "Gable, Hip"
                            // and RoofShape is "Hip", nothing is added.
                            var listOfRoofs = Eval("$(\"a\").filter(function(){ return $(this).text() == \"Roof Style/Slope\" }).closest(\"td\").next(\"td\").text();");

                            if (!listOfRoofs.Contains(QRGlobals.ho.RoofShape))
                            {
                                // The steps run in page order. Open the Roof table, click the last
                                // cell of the Roof Style/Slope row, open the add form, set the
                                // engine map code from roofShapeAll[2] and the amount to 100, then
                                // submit the form that holds the amount input.
                                Eval("$(\"a\").filter(function() { return $(this).text() === 'Roof' }).closest(\"table\").find(\"img\").click();");
                                Eval("$(\"a\").filter(function () { return $(this).text() === 'Roof' }).closest(\"tbody\").next().find(\"td\").filter(function () { return $(this).text() == \"Roof Style/Slope\" }).siblings(\"td\").last().click();");
                                Eval("$(\"a[title = 'Add a feature or material']\").filter(function() { return $(this).text() === 'Add\u00A0Roof Style/Slope' }).click();");
                                // .change() is fired after each value is set, so the page's change
                                // handlers see the new value before the form is submitted.
                                Eval("$(\"input[name = 'emc']\").val(\"" + roofShapeAll[2] + "\").change();");
                                Eval("$(\"input[name = 'amount']\").val(\"100\").change();");
                                Eval("$(\"input[name = 'amount']\").closest(\"form\").submit();");
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // The message is read into err and nothing else is done with it. A failure
                        // leaves the page as far as the steps got.
                        var err = e.Message;
                    }
                    break;
            }
        }

        /// <summary>
        /// Each entry is read as index 0 name, index 1 section id and index 2 amount, and index 1
        /// also supplies the engine map code. With an empty list, both groups still delete the
        /// existing Home Systems rows, and the second group still saves, so the section ends up
        /// empty.
        /// </summary>
        public void MSB_FillHomeSystems(List<string[]> homeSystemsList, string carrier)
        {
            //================================================ HOME SYSTEMS ==========================================
            switch (carrier)
            {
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
                    // Existing Home Systems rows are removed once, before the loop, so the section
                    // afterwards holds only the entries from homeSystemsList.
                    Eval("$(\"td.mat-type:contains(Home Systems)\").closest(\"tr\").find(\"img[alt = 'Delete']\").click();");
                    foreach (string[] home in homeSystemsList)
                    {
                        // The same panel is refilled and Add is clicked for each entry. Each pass
                        // overwrites the values of the previous entry, so Add must be clicked
                        // before the next entry is written.
                        Eval("$(\".mat-search\").find(\"input:first\").val(\"" + home[0] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + home[1] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                        Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + home[0] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"HomeSystems\");");
                        Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + home[1] + "\");");
                        Eval("$(\".mat-search\").find(\"span.units\").text(\"%\");");
                        Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + home[2] + "\");");
                        Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                        Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                    }
                    break;

                case "Frontline":
                case "Southern Fidelity":
                case "Allied Trust":
                case "Security First":
                case "Stillwater":
                    try
                    {
                        // The first click expands the Home Systems table. The second clicks every
                        // Delete span in it, because jQuery's click applies to each matched
                        // element.
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Home Systems' }).closest(\"table\").find(\"img\").click();");
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Home Systems' }).closest(\"table\").find(\"span[title = 'Delete']\").click();");
                        // Entry i is written into the i-th emc and amount inputs by :eq(i). This
                        // assumes each Add click appends exactly one new row in order. If a click
                        // adds no row, later entries shift into the wrong row or are lost.
                        for (int i = 0; i < homeSystemsList.Count; i++)
                        {
                            Eval("$(\"a[title = 'Add a feature or material']\").click();");
                            Eval($"$(\"input[name = 'emc']:eq({i})\").val(\"{homeSystemsList[i][1]}\");");
                            Eval($"$(\"input[name = 'amount']:eq({i})\").val(\"{homeSystemsList[i][2]}\");");
                        }
                        // Save is clicked once, after all the rows are filled. A failure at any
                        // step skips the remaining steps and logs the message with a Home Systems
                        // prefix.
                        ImageByTitleClick("Save");
                    }
                    catch (Exception e)
                    {
                        var err = e.Message;
                        Logging.writeLog("Unable to fill Home Systems. " + err, LogFileName);
                    }
                    break;
            }
        }

        /// <summary>
        /// hotTubJacuzziData holds the name, section id, engine map code and count at indices 0 to
        /// 3. The whole switch sits in one try, so any failure ends the method and only reads the
        /// message into err.
        /// </summary>
        public void MSB_FillHotTubJacuzzi(string[] hotTubJacuzziData, string carrier)
        {
            try
            {
                //================================================ HOT TUB/JACUZZI ==========================================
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
                        // The first group adds the item through the shared panel with group
                        // "Sports", as the other sections do.
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Pools & Sports' }).closest(\"tbody\").next().find(\"img\").click();");
                        Eval("$(\".mat-search\").find(\"input:first\").val(\"" + hotTubJacuzziData[0] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + hotTubJacuzziData[1] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                        Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + hotTubJacuzziData[0] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"Sports\");");
                        Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + hotTubJacuzziData[2] + "\");");
                        // The units are "Count", not "%", and the amount is the count taken from
                        // index 3.
                        Eval("$(\".mat-search\").find(\"span.units\").text(\"Count\");");
                        Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + hotTubJacuzziData[3] + "\");");
                        // Blur is triggered after the Amount value is set, so handlers bound to
                        // leaving that field run before Add is enabled and clicked.
                        Eval("$(\".mat-search\").find(\"input[name='Amount']\").trigger(\"blur\");");
                        Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                        Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                        break;

                    case "Frontline":
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":
                        // Second group steps: expand the Pools & Sports table, delete its rows,
                        // open the add form, choose the select.ktype option whose value is the
                        // engine map code from index 2, set the count, then click the Save input
                        // inside the same table.
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Pools & Sports' }).closest(\"table\").find(\"img\").click();");
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Pools & Sports' }).closest(\"table\").find(\"span[title = 'Delete']\").click();");
                        Eval("$(\"a[title = 'Add Pools & Sports']\").click();");
                        Eval("$(\"select.ktype\").val(\"" + hotTubJacuzziData[2] + "\").change();");
                        Eval("$(\"input.amount\").val(\"" + hotTubJacuzziData[3] + "\");");
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Pools & Sports' }).closest(\"table\").find(\"input[title = 'Save']\").click();");
                        CF.WaitUsingTicks(1);
                        break;
                }
            }
            catch (Exception e)
            {
                var err = e.Message;
            }
        }

        /// <summary>
        /// The outer catch guards the carrier switch. The Frontline group also has its own catch,
        /// so a failure there never reaches the outer one. That inner catch writes the error to
        /// the log; the outer one drops it with no log entry.
        /// </summary>
        public void MSB_FillHVACSystems(List<string[]> hVACList, string carrier)
        {
            // Each hVACList entry holds the name, section id, engine map code and amount at
            // indices 0 to 3. Both groups read the row values from indices 2 and 3.
            try
            {
                //========================================= ADDITIONAL HVAC SYSTEMS===========================================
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
                        // Each entry goes through the panel with group "HVAC" and "%" units, with
                        // one Add click per entry, as in the home systems path.
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'HVAC Systems' }).closest(\"tbody\").next().find(\"img\").click();");
                        foreach (string[] hvac in hVACList)
                        {
                            Eval("$(\".mat-search\").find(\"input:first\").val(\"" + hvac[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + hvac[1] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + hvac[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"HVAC\");");
                            Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + hvac[2] + "\");");
                            Eval("$(\".mat-search\").find(\"span.units\").text(\"%\");");
                            Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + hvac[3] + "\");");
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                        }
                        break;

                    case "Frontline":
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":
                        try
                        {

                            // Expand the table, delete its rows, then add one row per entry.
                            Eval("$(\"a\").filter(function() { return $(this).text() === 'HVAC Systems' }).closest(\"table\").find(\"img\").click();");
                            Eval("$(\"a\").filter(function() { return $(this).text() === 'HVAC Systems' }).closest(\"table\").find(\"span[title = 'Delete']\").click();");
                            // Entry i fills the i-th emc and amount inputs created by the i-th Add
                            // click, and one Save follows. This relies on each Add click appending
                            // exactly one row.
                            for (int i = 0; i < hVACList.Count; i++)
                            {
                                Eval("$(\"a[title = 'Add a feature or material']\").click();");
                                Eval($"$(\"input[name = 'emc']:eq({i})\").val(\"{hVACList[i][2]}\");");
                                Eval($"$(\"input[name = 'amount']:eq({i})\").val(\"{hVACList[i][3]}\");");
                            }
                            ImageByTitleClick("Save");
                        }
                        catch (Exception e)
                        {
                            var err = e.Message;
                            Logging.writeLog("Unable to fill HVAC Systems. " + err, LogFileName);
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                var err = e.Message;
            }
        }
        #endregion

        #endregion

        #region Core Functions

        #region Eval
        /// <summary>
        /// Returns the script's result through ToString. It returns "" when the script yields null
        /// or undefined, or when it fails in a way the retry below does not recover.
        /// </summary>
        public string Eval(string javascript)
        {
            try
            {
                // A script that has no "return" and does not start with "var" gets "return " in
                // front. For example, "$('a').length;" becomes "return $('a').length;" and its
                // number comes back. A script containing the word return anywhere runs unchanged.
                if (!javascript.Contains("return") && javascript.Substring(0, 3) != "var")
                    javascript = "return " + javascript;

                // Every occurrence of "javascript:" is removed, so a URL-style snippet runs as
                // plain script.
                if (javascript.Contains("javascript:"))
                    javascript = javascript.Replace("javascript:", "");
                var output = js.ExecuteScript(javascript);

                if (output != null)
                    return output.ToString();
            }
            catch (Exception ex)
            {
                try
                {
                    // When the error says the object reference chain is too long, the result could
                    // not be passed back, for example when a whole jQuery object is returned. The
                    // script is then rerun with every "return " removed, so it runs for its
                    // effects only.
                    if (ex.Message.Contains("Object reference chain is too long"))
                    {
                        if (javascript.Contains("return"))
                            javascript = javascript.Replace("return ", "");

                        var output = js.ExecuteScript(javascript);
                        if (output != null)
                            return output.ToString();
                    }
                }
                catch (Exception ex2)
                {
                    // Only a failure of the rerun is logged. A first failure with any other
                    // message returns "" with no log entry.
                    Logging.writeLog("Error running Eval function '" + javascript + "' - " + ex2.Message, LogFileName);
                }
            }
            return "";
        }
        #endregion

        #region XPath & Element Functions

        #region Element Check Attribute Existance

        /// <summary>
        /// Without "NoRegEx", the id test is an XPath contains() substring match, not a regular
        /// expression. The identifier "name" then finds &lt;p id="lastname"&gt;. With the flag,
        /// only an exact id matches. Any driver error returns false.
        /// </summary>
        public bool ParaByIdExists(string identifier, params string[] args)
        {
            try
            {
                string xPath = args.Contains("NoRegEx") ? "//p[@id=\"" + identifier + "\"]" : "//p[contains(@id,\"" + identifier + "\")]";

                var elements = _driver.FindElements(By.XPath(xPath));

                if (elements.Count > 0)
                    return true;
                return false;
            }
            catch (Exception)
            {

            }
            return false;
        }

        #endregion

        #region Element Check Attribute Text Content Existance
        /// <summary>
        /// With "NoRegEx", the whole text node must equal identifier. Without it, contains(text(),
        /// ...) tests the first text node of each p for the substring. Driver errors return false.
        /// </summary>
        public bool ParaByTextExists(string identifier, params string[] args)
        {
            try
            {
                string xPath = args.Contains("NoRegEx") ? "//p[text()=\"" + identifier + "\"]" : "//p[contains(text(),\"" + identifier + "\")]";

                var elements = _driver.FindElements(By.XPath(xPath));

                if (elements.Count > 0)
                    return true;
                return false;
            }
            catch (Exception)
            {

            }
            return false;
        }

        #endregion

        #region Click and Wait For Element To Be Clickable
        /// <summary>
        /// The args flags are checked in a fixed order. "Click Next Sibling" is applied first, then
        /// "SkipWait", then the click mode. The fallbacks in the catch act on e after any sibling
        /// swap.
        /// </summary>
        public void ClickElement(IWebElement e, params string[] args)
        {
            try
            {
                // The swap happens before the wait, the scroll and the click, so all of them act
                // on the sibling. If no sibling exists, NextSibling returns null and e becomes
                // null.
                if (args.Contains("Click Next Sibling"))
                    e = NextSibling(e);

                // The clickable wait runs unless ShouldWeSkipWaitForElementToBeClickAble returns
                // true. It is passed whether "SkipWait" was given.
                if (!ShouldWeSkipWaitForElementToBeClickAble(args.Contains("SkipWait")))
                    WaitForElementToBeClickable(e, args);

                //scroll onto any element before any action first
                try
                {
                    // The element counts as visible only when its whole box lies inside the
                    // viewport. For example, a box whose bottom is at 900 in a window 800 high is
                    // scrolled into view even though part of it shows. Errors here are logged and
                    // the click goes ahead.
                    bool isElementVisible = (bool)js.ExecuteScript("var rect = arguments[0].getBoundingClientRect();" +
                                                                           "return (rect.top >= 0 && rect.left >= 0 && rect.bottom <= (window.innerHeight || document.documentElement.clientHeight) && /* or $(window).height() */" +
                                                                           "rect.right <= (window.innerWidth || document.documentElement.clientWidth) /* or $(window).width() */); "
                                                                        , e);

                    if (!isElementVisible)
                    {
                        Logging.writeLog("Scrolling element into view", LogFileName);
                        js.ExecuteScript("arguments[0].scrollIntoView(true);", e);
                    }
                }
                catch (Exception e1)
                {
                    Logging.writeLog("Error scrolling element into view: " + e1.Message, LogFileName);
                    //ignore
                }

                //Then wait a little bit just in case
                CF.WaitUsingTicks(0.3);

                // The click modes are checked in order: an Actions move-and-click, a JavaScript
                // click followed by WaitForComplete(10), or the driver's native click when neither
                // flag is given.
                if (args.Contains("Physical Click First"))
                    actions.MoveToElement(e)?.Click().Build().Perform();
                else if (args.Contains("Javascript Click First"))
                {
                    js.ExecuteScript("arguments[0].click();", e);
                    WaitForComplete(10);
                }
                else
                    e.Click();
            }
            catch (Exception ex)
            {
                // Only intercepted and not-interactable errors get fallbacks, each tried only if
                // the one before it throws. First a JavaScript click, then a click on the parent
                // after scrolling it into view, then an Actions click whose failure is ignored.
                // Every other error is only logged.
                if (ex.Message.Contains("element click intercepted: Element") || ex.Message.Contains("not interactable"))
                {
                    if (ex.Message.Contains("element click intercepted: Element"))
                    {
                        Logging.writeLog("Element Click Intercepted - " + ex.Message, LogFileName);
                    }
                    else
                    {
                        Logging.writeLog("Element Not Interactable, Trying Click again", LogFileName);
                    }

                    try
                    {
                        js.ExecuteScript("arguments[0].click();", e);
                        WaitForComplete(10);
                    }
                    catch (Exception ex2)
                    {
                        Logging.writeLog("ERROR " + ex2.Message, LogFileName);
                        try
                        {
                            var parentE = e.FindElement(By.XPath("./.."));
                            js.ExecuteScript("arguments[0].scrollIntoView(true);", parentE);
                            parentE.Click();
                        }
                        catch (Exception ex3)
                        {
                            Logging.writeLog("ERROR " + ex3.Message, LogFileName);
                            try
                            {
                                actions.MoveToElement(e).Click()?.Build()?.Perform();
                            }
                            catch { }
                        }
                    }
                }
                else
                {
                    Logging.writeLog("ERROR " + ex.Message, LogFileName);
                }
            }
        }
        #endregion

        #region Get Sibling & Get Parent
        /// <summary>
        /// Builds following-sibling::tag[index]. For example, tag "td" and index 2 give the second
        /// td after e. With no tag, the index-th following sibling of any tag is returned. Returns
        /// null when no such sibling exists.
        /// </summary>
        public IWebElement NextSibling(IWebElement e, int index = 1, string tag = "")
        {
            try
            {
                var tagString = !string.IsNullOrWhiteSpace(tag) ? "::" + tag : "::*";
                var sibling = e.FindElement(By.XPath($"following-sibling{tagString}[{index}]"));

                return sibling;
            }
            catch (Exception)
            {

            }
            return null;
        }

        /// <summary>
        /// The preceding-sibling axis counts positions backward from e, so index 1 is the nearest
        /// sibling before e, not the first child of the parent. Returns null when there is none.
        /// </summary>
        public IWebElement PreviousSibling(IWebElement e, int index = 1, string tag = "")
        {
            try
            {
                var tagString = !string.IsNullOrWhiteSpace(tag) ? "::" + tag : "::*";
                var sibling = e.FindElement(By.XPath($"preceding-sibling{tagString}[{index}]"));

                return sibling;
            }
            catch (Exception)
            {

            }
            return null;
        }

        /// <summary>
        /// index is the number of levels to climb: 1 gives the direct parent and 3 the
        /// great-grandparent. Any value below 2 climbs one level. Returns null when a step fails,
        /// such as climbing past the root element.
        /// </summary>
        public IWebElement Parent(IWebElement e, int index = 1, string tag = "*")
        {
            try
            {
                var parentE = e.FindElement(By.XPath("./.."));

                for (var i = 0; i < index - 1; i++)
                {
                    parentE = parentE.FindElement(By.XPath("./.."));
                }

                return parentE;
            }
            catch (Exception) { }

            return null;
        }

        /// <summary>
        /// The search starts at the parent, so e itself is never returned even when it is a tr.
        /// </summary>
        public IWebElement ContainingTableRow(IWebElement e)
        {
            IWebElement tableRow = null;
            try
            {
                tableRow = Parent(e);

                // If there is no tr ancestor, Parent eventually returns null, so tableRow is null.
                // The next TagName read throws, and the catch leaves tableRow null, which is what
                // the method returns.
                while (tableRow.TagName != "tr")
                    tableRow = Parent(tableRow);
            }
            catch { }

            return tableRow;
        }
        #endregion

        #region Get Element's Text

        /// <summary>
        /// Returns the element's text trimmed. It returns null if reading fails, after passing the
        /// exception to CF.LogLineError.
        /// </summary>
        public string GetListItemText(IWebElement e, params string[] args)
        {
            string text = null;
            try
            {
                if (args.Contains("Highlight"))
                    HighlightElement(e);

                text = e.Text.Trim();
            }
            catch (Exception ex)
            {
                CF.LogLineError(ex, LogFileName);
            }
            return text;
        }
        #endregion

        #region Get by Button and attribute
        /// <summary>
        /// The result has four kinds. It is the attribute value of the first matching button, null
        /// when that button's attribute is null or empty, "" when no button matches, and "NoPage"
        /// or "Failed" when an exception is thrown.
        /// </summary>
        public string ButtonByTextGetAttribute(string identifier, string attribute, params string[] args)
        {
            string ToReturn = null;
            try
            {
                Logging.writeLog("Attempting to GET ATTIBUTE of BUTTON with a TEXT of " + identifier, LogFileName);

                // Input elements of type button or submit are matched by value first. Button
                // elements are matched by text only if no input matches. "NoRegEx" chooses an
                // exact match over a substring match.
                string xPath = args.Contains("NoRegEx") ? "//input[@value=\"" + identifier + "\"][@type='button' or @type='submit']" : "//input[contains(@value, \"" + identifier + "\")][@type='button' or @type='submit']";

                var elements = _driver.FindElements(By.XPath(xPath));
                if (elements.Count > 0)
                {
                    HighlightElement(elements[0]);

                    if (!string.IsNullOrEmpty(elements[0].GetAttribute(attribute)))
                    {
                        ToReturn = elements[0].GetAttribute(attribute);
                    }

                    return ToReturn;
                }

                xPath = args.Contains("NoRegEx") ? "//button[text()=\"" + identifier + "\"]" : "//button[contains(text(), \"" + identifier + "\")]";

                elements = _driver.FindElements(By.XPath(xPath));
                if (elements.Count > 0)
                {
                    HighlightElement(elements[0]);

                    if (!string.IsNullOrEmpty(elements[0].GetAttribute(attribute)))
                    {
                        ToReturn = elements[0].GetAttribute(attribute);
                    }

                    return ToReturn;
                }

                Logging.writeLog("BUTTON with a TEXT of " + identifier + " not found", LogFileName);
                return "";
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);

                // Messages that show the browser session or the driver connection is gone map to
                // "NoPage". Any other error maps to "Failed", so callers can tell a lost session
                // apart.
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id")
                       || e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                       || e.Message.Contains("Unable to connect to the remote server"))
                {
                    return "NoPage";
                }
                else
                {
                    return "Failed";
                }
            }
        }
        #endregion

        #region Get And Set a List Item

        /// <summary>
        /// Flow: find the input by fieldID, click it to open the list, note aria-expanded, read the
        /// li items, and click the first item containing value. When no item contains value,
        /// defaultValue is used. If no list items are found even after one more click, nothing is
        /// selected.
        /// </summary>
        public void SetListItem(string fieldID, string value, string defaultValue = "No", int maxWait = 0, params string[] args)
        {
            Logging.writeLog("Attempting to get and set the Li item", LogFileName);

            var xpathAllParentSelectorDivs = XPathBuilder.Create(fieldID, LogFileName, "input", "@id");

            var inputElements = GetElementsByxPath(xpathAllParentSelectorDivs, maxWait, args);

            // A null or empty result is logged and the method returns without selecting anything.
            if (inputElements == null || inputElements.Count == 0)
            {
                Logging.writeLog("ERROR: could not find input elements", LogFileName);
                return;
            }

            List<string> listValues = new List<string>();

            if (!args.Contains("NoHighlight"))
                HighlightElement(inputElements.ElementAt(0));

            // Any failure reading aria-expanded leaves isInputDropdownExpanded false. Later steps
            // then click the input again before choosing an item.
            ClickInputElement(inputElements);

            bool isInputDropdownExpanded = false;
            try
            {
                Logging.writeLog("Getting attribute for aria-expanded", LogFileName);
                isInputDropdownExpanded = inputElements.ElementAt(0).GetAttribute("aria-expanded").Contains("true");
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR: could not find attribute aria-expanded: " + ex.Message, LogFileName);

            }



            var listItemTextValues = TryGetListItems(fieldID);

            // If no list showed up and the dropdown was not open, the field is clicked once more
            // and the list is read again. If it is still null, nothing is selected.
            if (listItemTextValues == null)
            {
                if (!isInputDropdownExpanded)
                {
                    ClickInputElement(inputElements);
                    listItemTextValues = TryGetListItems(fieldID);
                }

            }

            // Items are matched by substring, in list order. With value "No" and items "None",
            // "No", the item "None" is clicked, because FirstOrDefault takes the first item that
            // contains "No". An empty list selects nothing.
            if (listItemTextValues != null && listItemTextValues.Count > 0)
            {

                // listValues collects item texts up to and including the first match.
                foreach (var li in listItemTextValues)
                {
                    listValues.Add(li.Text);

                    if (li.Text.Contains(value))
                    {
                        break;
                    }

                }
                //I don't know why this ultimate exists but dont remove
                if (!listItemTextValues.Any<IWebElement>(li => li.Text.Contains(value)))
                    value = defaultValue;


                try
                {
                    if (!isInputDropdownExpanded)
                        ClickInputElement(inputElements);

                    // If neither value nor the default matches, listItem is null. The catch then
                    // tries the default again and clicks nothing if it is missing.
                    var listItem = listItemTextValues.FirstOrDefault(li => li.Text.Contains(value));
                    listItem.Click();
                }
                catch (Exception)
                {
                    Logging.writeLog("Could not find " + value + ", defaulting to " + defaultValue + " value.", LogFileName);

                    if (!isInputDropdownExpanded)
                        ClickInputElement(inputElements);

                    value = defaultValue;
                    var listItem = listItemTextValues.FirstOrDefault(li => li.Text.Contains(value));
                    listItem?.Click();
                }
            }

            // "ClickAgain" clicks the input one more time after the selection.
            if (args.Contains("ClickAgain"))
                ClickInputElement(inputElements);


        }

        #endregion

        #region Get Found Elements
        /// <summary>
        /// FindElements runs outside the try, so a driver failure at that point reaches the caller.
        /// Errors while highlighting or logging each element's text are logged with a NoPage or
        /// Failed label, and the list already found is returned in both cases.
        /// </summary>
        public IList<IWebElement> GetListOfElementsByTagName(string tag, params string[] args)
        {
            IList<IWebElement> elements = _driver.FindElements(By.TagName(tag));
            try
            {

                Logging.writeLog("Attempting to GET LIST of ELEMENTS by TAGNAME of " + tag, LogFileName);

                if (args.Contains("Highlight"))
                {
                    foreach (var element in elements)
                    {
                        HighlightElement(element);
                    }
                }

                Logging.writeLog("The Count of Elements Collected in List is " + elements.Count.ToString(), LogFileName);

                for (var i = 0; i < elements.Count; i++)
                {
                    Logging.writeLog("Element Number " + i.ToString() + " has a Text Value of " + elements[i].Text, LogFileName);
                }
            }
            catch (Exception e1)
            {
                if (e1.Message.ToLower().Contains("chrome not reachable") || e1.Message.ToLower().Contains("invalid session id")
                                       || e1.Message.ToLower().Contains("no such window: target window already closed") || e1.Message.Contains("The HTTP request to the remote WebDriver server for URL")
                                       || e1.Message.Contains("Unable to connect to the remote server"))
                {
                    Logging.writeLog("ERROR NoPage: " + e1.Message, LogFileName);
                }
                else
                {
                    Logging.writeLog("ERROR Failed: " + e1.Message, LogFileName);
                    return elements;
                }
            }

            return elements;
        }

        //maxWait by default 0, which disables the wait
        public IWebElement GetElementByxPath(string xPath, int maxWait = 0, params string[] args)
        {
            try
            {
                Logging.writeLog("Searching for an element by - XPATH: " + xPath, LogFileName);
                // With maxWait above 0, TryWaitForElement runs first, and if it returns false the
                // method returns null without a find. With no wait, a missing element makes
                // FindElement throw, which is logged and returns null.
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
            catch (Exception e1)
            {
                Logging.writeLog("ERROR element not found: " + e1.Message, LogFileName);
            }
            return null;
        }

        //maxWait by default 0, which disables the wait
        public ReadOnlyCollection<IWebElement> GetElementsByxPath(string xPath, int maxWait = 0, params string[] args)
        {
            try
            {
                Logging.writeLog("Searching for an element by - XPATH: " + xPath, LogFileName);

                // The elements are read again after TryWaitForElement succeeds, so elements that
                // appeared during the wait are included.
                var elements = _driver.FindElements(By.XPath(xPath));
                // With no wait, the first read is returned, and it is empty when nothing matches.
                // With a wait, the result is null when the wait fails. Any exception also gives
                // null, so callers such as SetListItem check for both null and empty.
                if (maxWait > 0)
                {
                    if (TryWaitForElement(xPath, maxWait, args))
                        return _driver.FindElements(By.XPath(xPath));
                }
                else
                    return elements;
            }
            catch (Exception e1)
            {
                Logging.writeLog("ERROR elements could not be found: " + e1.Message, LogFileName);
            }

            return null;
        }

        //maxWait by default 0, which disables the wait
        public IWebElement GetElementByIndex(string xPath, int index = 0, int maxWait = 0, params string[] args)
        {
            try
            {
                Logging.writeLog($"Searching for an element by - XPATH: {xPath}, AT INDEX: {index}", LogFileName);

                // index is zero-based. ElementAt throws when index is past the end or when the
                // lookup returned null. For example, index 2 with two matches logs the error and
                // returns null.
                return GetElementsByxPath(xPath, maxWait, args).ElementAt(index);
            }
            catch (Exception e1)
            {
                Logging.writeLog("ERROR element not found: " + e1.Message, LogFileName);
            }
            return null;
        }

        #endregion

        #region Private And Internal Element Methods

        private IReadOnlyCollection<IWebElement> TryGetListItems(string fieldID, string tag = "ul", string attribute = "@id", params string[] args)
        {
            var modifiedFieldID = fieldID;
            // The list's id comes from the input's id by this swap. For example, "combo-7-inputEl"
            // becomes "combo-7-picker-listEl". Ids without "-inputEl" are used unchanged.
            if (fieldID.Contains("-inputEl"))
            {
                Logging.writeLog("Replacing -inputEl with -picker-listEl", LogFileName);
                modifiedFieldID = fieldID.Replace("-inputEl", "-picker-listEl");
            }

            var xpathId_digits = XPathBuilder.Create(modifiedFieldID, LogFileName, tag, attribute, useRegEx: args.Contains("UseRegEx"));

            Logging.writeLog("Attempting to find the ul elements", LogFileName);
            ReadOnlyCollection<IWebElement> listItemTextValues = _driver.FindElements(By.XPath(xpathId_digits));

            // The li items of every matched ul are returned in document order. The result is null
            // when no ul matches, and an empty collection when the matched lists have no li items.
            if (listItemTextValues.Count > 0)
            {
                Logging.writeLog("Found ul elements, returning by attribute list items", LogFileName);
                // Once the ul is found, only the li items inside the matched lists are returned.
                return new ReadOnlyCollection<IWebElement>(listItemTextValues.SelectMany(ul => ul.FindElements(By.TagName("li"))).ToList());
            }
            else
            {
                Logging.writeLog("ERROR could not find the list items", LogFileName);
                return null;
            }

        }

        /// <summary>
        /// Only the first element is clicked. An empty collection makes ElementAt throw, so
        /// SetListItem returns early when nothing is found.
        /// </summary>
        private void ClickInputElement(IReadOnlyCollection<IWebElement> inputElements)
        {
            Logging.writeLog("Attempting to click input element.", LogFileName);
            inputElements.ElementAt(0).Click();
        }

        #endregion


        #endregion

        #endregion
    }
}
