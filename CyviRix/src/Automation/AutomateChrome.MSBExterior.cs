/*
 * Fills the exterior sections of a building editor page through a Selenium-driven Chrome session,
 * with one method per feature: exterior walls, wall framing, foundation type, foundation material,
 * pool, screened enclosure, roof cover and roof shape. Each method switches on the carrier name
 * and takes one of two page styles. For the larger carrier list it writes the fields of the shared
 * .mat-search form with jQuery snippets passed to Eval and then clicks that form's Add button. For
 * the four-carrier list it opens a group, clicks its Add link, picks an option and sets the amount
 * input; most of these branches first read what the page already holds and skip the edit when it
 * equals the CF.StringRebuild form of the wanted value. A carrier name that matches no case leaves
 * the page untouched.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;


using OpenQA.Selenium;



using System.Data.OleDb;
using OpenQA.Selenium.Support.Extensions;
using CyviRix.Automation;

namespace CyviRix.Automation
{
    public partial class AutomateChrome : IAutomateBrowser, IAutomateSelenium
    {
        #region MSB Dynamic methods

        /// <summary>
        /// Adds every entry of constructionDataList as an exterior wall row. Each entry is read by
        /// position: [0] is the material name, [1] the section id, [2] the engine map code and [3]
        /// the amount. The four-carrier branch does not read [1], and it reads [2] only from the
        /// first entry. The outer catch swallows every error, so a failure partway through leaves
        /// the earlier rows added and the later ones missing, and the caller is not told.
        /// </summary>
        public void MSB_FillConstruction(List<string[]> constructionDataList, string carrier)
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
                        // The image in the tbody that follows the 'Exterior Walls' link is clicked
                        // once, before the loop, so it is not clicked again for each entry.
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Exterior Walls' }).closest(\"tbody\").next().find(\"img\").click();");
                        foreach (var constructionData in constructionDataList)
                        {
                            // Every entry reuses the same .mat-search form and ends with its own
                            // Add click, so the rows are submitted one at a time in list order.
                            // Name, section, map code and amount all come from the current entry.
                            Eval("$(\".mat-search\").find(\"input:first\").val(\"" + constructionData[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + constructionData[1] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + constructionData[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"ExteriorWalls\");");
                            Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + constructionData[2] + "\");");
                            // The units label is fixed to % here, so the amount in [3] is read as
                            // a percentage. The pool method instead takes its units from the data.
                            Eval("$(\".mat-search\").find(\"span.units\").text(\"%\");");
                            Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + constructionData[3] + "\");");
                            // The disabled attribute is removed just before the click so that the
                            // Add button can fire even if the page left it disabled after a script
                            // fill.
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                        }
                        break;
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":
                        // Both strings start empty. If no emc input is found, the comparison below
                        // sees "" and the rows are added unless the rebuilt code is also "".
                        string constructionString = "";
                        string constructionString1 = "";
                        CF.WaitUsingTicks(1);
                        try
                        {
                            // The element is counted with FindElements before FindElement is
                            // called, so a missing input skips the read without an exception. The
                            // empty catch covers errors from the read itself.
                            if (_driver.FindElements(By.XPath("//input[contains(@data-metadata, 'ExteriorWalls')]/parent::span/parent::td//input[@name = 'emc']")).Count > 0)
                            {
                                IWebElement textUI = _driver.FindElement(By.XPath("//input[contains(@data-metadata, 'ExteriorWalls')]/parent::span/parent::td//input[@name = 'emc']"));
                                constructionString1 = textUI.GetAttribute("value").ToString();
                            }
                        }
                        catch { }

                        if (!string.IsNullOrEmpty(constructionString1))
                        {
                            constructionString = constructionString1;
                        }

                        // Only the first entry's map code is compared with the page. For example,
                        // if the emc input holds the same text that CF.StringRebuild returns for
                        // constructionDataList[0][2], nothing is added, even when later entries
                        // would differ. An empty list throws here, and the outer catch ends the
                        // call with no change.
                        string rebuiltConstructionString = CF.StringRebuild(constructionDataList[0][2]);
                        if (constructionString != rebuiltConstructionString)
                        {
                            // clickImage is false only until the first fallback runs in this call.
                            // After that, every later DisplayMoreOptionsAndSetValue call in the
                            // loop receives true.
                            bool clickImage = false;
                            // groupIdStr holds jQuery selector text, not an element. Each Eval
                            // below appends .find(...) to it, so every lookup is limited to the
                            // table around the 'Exterior Walls' link.
                            string groupIdStr = "$(\"a\").filter(function() { return $(this).text() === 'Exterior Walls' }).closest(\"table\")";
                            Eval(groupIdStr + ".find(\"img\").click();");

                            for (int i = 0; i < constructionDataList.Count; i++)
                            {
                                Eval("$(\"a\").filter(function() { return $(this).text() == \"Add\u00A0Exterior Walls\" }).click();");
                                // The focused input is chosen by the loop index, so the third
                                // entry (i = 2) focuses the input at :eq(2).
                                Eval(string.Format("{0}.find(\"input[data-metadata *= 'ExteriorWalls']:eq({1})\").focus();", groupIdStr, i));
                                try
                                {
                                    // XPath positions start at 1, which is why i + 1 is used. For
                                    // i = 0 the first link with the entry's name is clicked, and
                                    // for i = 2 the third such link.
                                    _driver.FindElement(By.XPath("(//a[text() = '" + constructionDataList[i][0] + "'])[" + (i + 1) + "]")).Click();
                                }
                                catch (Exception err)
                                {
                                    // Only a WebDriver error whose message contains "no such
                                    // element" triggers the fallback, which receives the name,
                                    // amount and row index. Every error, handled or not, is then
                                    // logged and the loop goes on to set the amount.
                                    if (err.Message.Contains("no such element"))
                                    {
                                        DisplayMoreOptionsAndSetValue(groupIdStr, constructionDataList[i][0], constructionDataList[i][3], i, clickImage);
                                        clickImage = true;
                                    }
                                    Logging.writeLog("Unable to set value " + constructionDataList[i][0] + ". " + err.Message, LogFileName);
                                }
                                // Only the amount input at index i, the row just added, receives
                                // this row's value, so each row keeps its own entry's amount.
                                Eval(groupIdStr + ".find(\"input[name = 'amount']:eq(" + i + ")\").val(\"" + constructionDataList[i][3] + "\").change();");
                            }
                        }
                        break;
                }



            }
            catch(Exception err)
            {

            }

        }

        /// <summary>
        /// Adds a single exterior wall framing row with a fixed stud option and an amount of 100,
        /// but only for the four-carrier list. Every carrier in the larger list breaks at once, so
        /// the call changes nothing for them. Unlike the other four-carrier branches, this one
        /// never reads the current value first, so it adds a row every time it runs.
        /// </summary>
        public void MSB_SetExteriorWallFraming(string carrier)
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
                        break;
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":
                        // The selector text is scoped to the table around the 'Exterior Wall
                        // Framing' link and serves as the prefix for the lookups that follow.
                        string groupIdStr = "$(\"a\").filter(function() { return $(this).text() === 'Exterior Wall Framing' }).closest(\"table\")";
                        Eval(groupIdStr + ".find(\"img\").click();");

                        Eval("$(\"a\").filter(function() { return $(this).text() == \"Add\u00A0Exterior Wall Framing\" }).click();");
                        // The escaped quotes become inch marks inside the value. The XPath literal
                        // below is delimited by single quotes, so these double quotes need no
                        // further escaping there.
                        string value = "Stud, 2\" X 4\"";
                        Eval(groupIdStr + ".find(\"input[data-metadata *= 'ExteriorWallFraming']\").focus();");
                        try
                        {
                            _driver.FindElement(By.XPath("//a[text() = '" + value + "']")).Click();
                        }
                        catch (Exception err)
                        {
                            if (err.Message.Contains("no such element"))
                            {
                                // The fallback is given a fixed amount of "100", row index 0 and
                                // clickImage false, because only one row is added here.
                                DisplayMoreOptionsAndSetValue(groupIdStr, value, "100", 0, false);
                            }
                            Logging.writeLog("Unable to set value " + value + ". " + err.Message, LogFileName);
                        }
                        // With no :eq index, jQuery's val sets every matching amount input in the
                        // group to 100, not just the new row.
                        Eval(groupIdStr + ".find(\"input[name = 'amount']\").val(\"100\").change();");
                        break;
                }
            }
            catch (Exception err)
            {

            }
        }

        /// <summary>
        /// Sets the foundation type from foundationData[0]. The four-carrier branch takes the
        /// amount from foundationData[3]; the larger list always uses 100. This method, unlike most
        /// in this group, logs errors from its outer catch instead of discarding them silently.
        /// </summary>
        public void MSB_FillFoundation(string[] foundationData, string carrier)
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

                        // The whole edit is skipped when the building panel's text already
                        // contains foundationData[0]. This is a substring test, so a short type
                        // name also counts as present when it appears inside a longer text on the
                        // panel.
                        if (!DivByClassGetText("viewBuildingPanel malihu-scrollbar mCustomScrollbar", "UseRegEx").Contains(foundationData[0]))
                        {
                            // The edit-building button is clicked only when the foundation select
                            // is not already on the page, which avoids toggling an editor that is
                            // already open.
                            if (!SelectListByNameExists("Sections[0].FoundationType.Values[0].MapCode", LogFileName))
                                ButtonByClassClick("edit-building-info", LogFileName);

                            CF.WaitUsingTicks(2);

                            // Any existing foundation entry is removed before a new one is added,
                            // so the new value sits at Values[0], the index that the select and
                            // amount names below address.
                            if (ImageByIdExists("Remove_Sections[0].FoundationTypeSection0", LogFileName, "NoRegEx"))
                                ImageByIdClick("Remove_Sections[0].FoundationTypeSection0", LogFileName, "NoRegEx");

                            // Each step waits before the next one, giving the page time to redraw
                            // after the remove and add clicks. The method then looks for the
                            // elements those clicks create.
                            CF.WaitUsingTicks(2.5);

                            if (LinkByIdExists("AddFoundationType", LogFileName))
                            {
                                LinkByIdClick("AddFoundationType", LogFileName, "NoRegEx");
                                CF.WaitUsingTicks(1);
                            }

                            CF.WaitUsingTicks(1);

                            // A "NoPage" result ends the method at once, leaving the amount unset.
                            // Otherwise a jQuery change event is fired again on the select, which
                            // reaches handlers bound through jQuery.
                            if(SelectListByNameSetBySelection("Sections[0].FoundationType.Values[0].MapCode", foundationData[0], LogFileName, "Highlight", "NoRegEx", "Change", "DispatchChange") == "NoPage") return;
                            Eval("$(document.getElementsByName(\"Sections[0].FoundationType.Values[0].MapCode\")[0]).trigger('change');");

                            CF.WaitUsingTicks(1);

                            // The amount is fixed at 100 for this carrier list, whatever
                            // foundationData holds.
                            if(TextBoxByNameSetValue("Sections[0].FoundationType.Values[0].Amount", "100", LogFileName, "Highlight", "NoRegEx", "Change", "NoTab") == "NoPage") return;
                        }

                        break;
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":
                        // constructionString2 holds the selected text shown by the s2id container.
                        // constructionString1 is used only when that text could not be read.
                        string constructionString = "";
                        string constructionString1 = "";
                        string constructionString2 = "";
                        CF.WaitUsingTicks(1);
                        try
                        {
                            // The first anchor inside the container carries the text that is
                            // currently selected. If the container or anchor is missing, the value
                            // stays empty and the fallback read below runs.
                            if (_driver.FindElements(By.Id("s2id_Sections[0].FoundationTypeSelect0")).Count > 0)
                            {
                                IWebElement select = _driver.FindElement(By.Id("s2id_Sections[0].FoundationTypeSelect0"));
                                var selected = select.FindElements(By.TagName("a"));
                                if (selected.Count > 0)
                                {
                                    constructionString2 = selected[0].Text.ToString();
                                }
                            }
                        }
                        catch { }

                        if (!string.IsNullOrEmpty(constructionString2))
                        {
                            constructionString = constructionString2;
                        }
                        else
                        {
                            // The fallback reads the second cell of the tbody after the
                            // 'Foundation Type' link, and this text is passed through
                            // CF.StringRebuild. Text read from the select container is compared
                            // exactly as read.
                            constructionString1 = Eval("$(\"a\").filter(function() { return $(this).text() === 'Foundation Type' }).closest(\"tbody\").next(\"tbody\").find(\"td:eq(1)\").text();");
                            constructionString = CF.StringRebuild(constructionString1);
                        }

                        // Both sides of the comparison must match exactly. When they differ, the
                        // existing entry is removed and a new one is added with the wanted type.
                        string rebuiltFoundationTypeString = CF.StringRebuild(foundationData[0]);
                        if (constructionString != rebuiltFoundationTypeString)
                        {
                            string groupIdStr = "$(\"label\").filter(function() { return $(this).text() === 'Foundation Type:' }).closest(\"tbody\")";
                            Eval(groupIdStr + ".find(\"img\").click();");
                            // LoadingWait follows each click, so the next script runs only after
                            // the wait-big spinner check has finished.
                            LoadingWait("span", "class", "wait-big", false);

                            Eval("$(\"a\").filter(function() { return $(this).text() == \"Add Foundation Type\" }).click();");
                            LoadingWait("span", "class", "wait-big", false);

                            Eval(groupIdStr + ".find(\"select[name = 'Sections[0].FoundationType.Values[0].MapCode']\").focus();");
                            try
                            {
                                // This XPath wraps the value in double quotes, so a foundation
                                // type that contains an apostrophe still forms a valid literal.
                                _driver.FindElement(By.XPath("//div[text() = \"" + foundationData[0] + "\"]")).Click();
                            }
                            catch (Exception err)
                            {
                                Logging.writeLog("Unable to set value " + foundationData[0] + ". " + err.Message, LogFileName);
                            }
                            // The amount comes from foundationData[3] and is followed by change(),
                            // so page handlers see the new value.
                            Eval(groupIdStr + ".find(\"input[id = 'Sections[0].FoundationTypeAmount0']\").val(\"" + foundationData[3] + "\").change();");
                        }
                        break;
                }
            }
            catch (Exception err)
            {
                Logging.writeLog("Unable to set value for Foundation Type. " + err.Message, LogFileName);
            }
        }

        /// <summary>
        /// Replaces the foundation material. foundationMaterial is the option text that gets
        /// selected, while foundationMaterialValue is only used for the four-carrier comparison
        /// with the page. When firstTimeInEditBuilding is false, the larger-list branch also saves
        /// the building after the edit.
        /// </summary>
        public void MSB_FillFoundationMaterial(string foundationMaterial, string foundationMaterialValue, string carrier, bool firstTimeInEditBuilding = false)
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

                        // FindElements returns an empty collection instead of throwing, so the
                        // Count test below needs no try.
                        ReadOnlyCollection<IWebElement> removeImg = _driver.FindElements(By.XPath("//img[@id=\"Remove_Sections[0].FoundationMaterialSection0\"]"));

                        // Everything in this branch, including the save, runs only when the remove
                        // image exists and is displayed. Otherwise the call changes nothing for
                        // these carriers.
                        if(removeImg.Count > 0 && removeImg[0].Displayed)
                        {
                            ImageByIdClick("Remove_Sections[0].FoundationMaterialSection0", LogFileName, "NoRegEx");

                            CF.WaitUsingTicks(2.5);

                            // The entry is removed first and then added again, so the new material
                            // sits at Values[0] and the amount id ending in 0 refers to it.
                            LinkByIdClick("AddFoundationMaterial", LogFileName, "NoRegEx");
                            CF.WaitUsingTicks(1);

                            if(SelectListByNameSetBySelection("Sections[0].FoundationMaterials.Values[0].MapCode", foundationMaterial, LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage") return;

                            CF.WaitUsingTicks(1);

                            if (TextBoxByIdSetValue("Sections[0].FoundationMaterialAmount0", "100", LogFileName, "Highlight", "NoRegEx") == "NoPage") return;
                            
                            if (TextBoxByIdSetValue("Sections[0].FoundationMaterialAmount0", "100", LogFileName, "Highlight", "NoRegEx") == "NoPage") return;
                            CF.WaitUsingTicks(1.5);
                            // A default call (firstTimeInEditBuilding false) saves the building.
                            // The button named saveBuildingButton is used when it exists, and
                            // saveButton otherwise.
                            if (!firstTimeInEditBuilding)
                            {
                                string save;
                                if(ButtonByNameExists("saveBuildingButton", LogFileName))
                                    save = "saveBuildingButton";
                                else
                                    save = "saveButton";

                                ButtonByNameClick(save, LogFileName);
                                CF.WaitUsingTicks(1.5);
                            }
                        }

                        break;
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":
                        string constructionString = "";
                        string constructionString1 = "";
                        CF.WaitUsingTicks(1);
                        try
                        {
                            // The first anchor in the select container is taken as the material
                            // currently shown. A missing container or anchor leaves the value
                            // empty, so the material gets added.
                            if (_driver.FindElements(By.Id("s-8id_Sections[0].FoundationMaterialSelect0")).Count > 0)
                            {
                                IWebElement select = _driver.FindElement(By.Id("s-8id_Sections[0].FoundationMaterialSelect0"));
                                var selected = select.FindElements(By.TagName("a"));
                                if (selected.Count > 0)
                                {
                                    constructionString1 = selected[0].Text.ToString();
                                }
                            }
                        }
                        catch { }
                        if (!string.IsNullOrEmpty(constructionString1))
                        {
                            constructionString = constructionString1;
                        }

                        // Only foundationMaterialValue is compared. For example, an empty page
                        // value and a non-empty rebuilt value lead to a remove-and-add.
                        string rebuiltFoundationMaterialString = CF.StringRebuild(foundationMaterialValue);
                        if (constructionString != rebuiltFoundationMaterialString)
                        {
                            string groupIdStr = "$(\"label\").filter(function() { return $(this).text() === 'Foundation Materials:' }).closest(\"tbody\")";
                            Eval(groupIdStr + ".find(\"img\").click();");
                            LoadingWait("span", "class", "wait-big", false);

                            Eval("$(\"a\").filter(function() { return $(this).text() == \"Add Foundation Materials\" }).click();");
                            LoadingWait("span", "class", "wait-big", false);

                            Eval(groupIdStr + ".find(\"select[name = 'Sections[0].FoundationMaterials.Values[0].MapCode']\").focus();");
                            try
                            {
                                // The option is matched by its exact div text, in an XPath literal
                                // delimited by single quotes.
                                _driver.FindElement(By.XPath("//div[text() = '" + foundationMaterial + "']")).Click();
                            }
                            catch (Exception err)
                            {
                                Logging.writeLog("Unable to set value " + foundationMaterial + ". " + err.Message, LogFileName);
                            }
                            // The material amount is fixed at 100 for every carrier.
                            Eval(groupIdStr + ".find(\"input[id = 'Sections[0].FoundationMaterialAmount0']\").val(\"100\").change();");
                        }
                        break;
                }
            }
            catch (Exception err)
            {

            }
        }

        /// <summary>
        /// Writes a pool or attached structure. Positions in poolData are [0] name, [1] section id,
        /// [2] engine map code, [4] amount and [5] units label; [3] is not read. The larger-list
        /// carriers share one sequence and differ only in the group anchor, the delete element and
        /// the groupId value. screenedEnclosureSqFt is used only by the four-carrier attached
        /// branch.
        /// </summary>
        public void MSB_FillPool(string[] poolData, string screenedEnclosureSqFt, string carrier)
        {
            try
            {
                switch (carrier)
                {
                    case "GeoVera":
                    case "Southern Oak":
                    case "Nationwide":
                    case "Allstate":
                    case "American Modern":
                    case "ForemostStar":
                    case "Mercury":
                    case "Safepoint":
                    case "Cypress":
                    case "Frontline":
                        // The group is opened, and any row's Delete cell is clicked before the
                        // form is filled, so the new pool replaces the old row instead of adding
                        // to it.
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Pools & Sports' }).closest(\"table\").find(\"img\").click();");
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Pools & Sports' }).closest(\"table\").find(\"span[title = 'Delete']\").parent(\"td\").click();");
                        Eval("$(\".mat-search\").find(\"input:first\").val(\"" + poolData[0] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + poolData[1] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                        Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + poolData[0] + "\");");
                        // This groupId value is what separates this carrier set from the two
                        // single-carrier cases below; the rest of the form fill is the same.
                        Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"Swimming.Pools&Enclosures\");");
                        Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + poolData[2] + "\");");
                        // The units label comes from poolData[5], so the amount in [4] is read in
                        // those units rather than as a percentage.
                        Eval("$(\".mat-search\").find(\"span.units\").text(\"" + poolData[5] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + poolData[4] + "\");");
                        Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                        Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                        break;
                    // Same sequence as above, but the row is filed under groupId
                    // OtherAttachedStructures.
                    case "Western World":
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Pools & Sports' }).closest(\"table\").find(\"img\").click();");
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Pools & Sports' }).closest(\"table\").find(\"span[title = 'Delete']\").parent(\"td\").click();");
                        Eval("$(\".mat-search\").find(\"input:first\").val(\"" + poolData[0] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + poolData[1] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                        Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + poolData[0] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"OtherAttachedStructures\");");
                        Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + poolData[2] + "\");");
                        Eval("$(\".mat-search\").find(\"span.units\").text(\"" + poolData[5] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + poolData[4] + "\");");
                        Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                        Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                        break;
                    // This carrier uses the 'Attached Pools' anchor and an img with the title
                    // Delete in place of a span, and files the row under groupId Pools.
                    case "Citizens Policy Center":
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Attached Pools' }).closest(\"table\").find(\"img\").click();");
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Attached Pools' }).closest(\"table\").find(\"img[title = 'Delete']\").parent(\"td\").click();");
                        Eval("$(\".mat-search\").find(\"input:first\").val(\"" + poolData[0] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + poolData[1] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                        Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + poolData[0] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"Pools\");");
                        Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + poolData[2] + "\");");
                        Eval("$(\".mat-search\").find(\"span.units\").text(\"" + poolData[5] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + poolData[4] + "\");");
                        Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                        Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                        break;
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":
                        // Four-carrier pools are split by a case-sensitive test for "Attached" in
                        // the name. An empty or whitespace name goes to the 'Pools & Sports'
                        // branch.
                        if (!string.IsNullOrWhiteSpace(poolData[0]) && poolData[0].Contains("Attached"))
                        {
                            // i is the row index within 'Other Attached Structures'. If
                            // CF.GetNumbersOnly returns "0" for the enclosure size, the group is
                            // opened here and row 0 is used. Any other result uses row 1 and does
                            // not open the group, leaving row 0 to the enclosure entry that
                            // MSB_FillScreenedEnclosure writes into the same group, so that call
                            // is expected to run first.
                            int i = 1;
                            string groupIdStr = "$(\"a\").filter(function() { return $(this).text() === 'Other Attached Structures' }).closest(\"table\")";
                            if (CF.GetNumbersOnly(screenedEnclosureSqFt) == "0")
                            {
                                Eval(groupIdStr + ".find(\"img\").click();");
                                i = 0;
                            }
                            Eval("$(\"a\").filter(function() { return $(this).text() === 'Add\u00A0Other Attached Structures' }).click();");
                            // Both the name and the amount are written to the same :eq(i) row. For
                            // i = 1 the second OtherAttachedStructures input and the second amount
                            // input are set.
                            Eval(groupIdStr + ".find(\"input[data-metadata *= 'OtherAttachedStructures']:eq(" + i + ")\").val(\"" + poolData[0] + "\").change();");
                            Eval(groupIdStr + ".find(\"input[name = 'amount']:eq(" + i + ")\").val(\"" + poolData[4] + "\").change();");
                        }
                        else
                        {
                            // Pools without "Attached" go to the 'Pools & Sports' group. Here the
                            // group is always opened and a row is always added.
                            string groupIdStr = "$(\"a\").filter(function() { return $(this).text() === 'Pools & Sports' }).closest(\"table\")";
                            Eval(groupIdStr + ".find(\"img\").click();");
                            Eval("$(\"a\").filter(function() { return $(this).text() === 'Add\u00A0Pools & Sports' }).click();");
                            // Only this branch waits for the spinner before writing, so the new
                            // Sports input exists when it is filled.
                            LoadingWait("span", "class", "wait-big", false);
                            // With no :eq index, the name and amount are set on every matching
                            // input in the group.
                            Eval(groupIdStr + ".find(\"input[data-metadata *= 'Sports']\").val(\"" + poolData[0] + "\").change();");

                            Eval(groupIdStr + ".find(\"input[name = 'amount']\").val(\"" + poolData[4] + "\").change();");
                        }
                        break;
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Adds a screened pool enclosure whose size is sqFt. The name, section id and engine map
        /// code are fixed in the script, so only the size varies. Unlike the pool method, the
        /// larger-list branch does not delete an existing row first.
        /// </summary>
        public void MSB_FillScreenedEnclosure(string sqFt, string carrier)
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
                    case "ForemostStar":
                    case "Mercury":
                    case "Safepoint":
                    case "Western World":
                    case "Cypress":
                    case "Frontline":
                        Eval("$(\".mat-search\").find(\"input:first\").val(\"Screened Pool Enclosure\");");
                        Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"1424100\");");
                        Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                        Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"Screened Pool Enclosure\");");
                        Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"OtherAttachedStructures\");");
                        Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"020510\");");
                        Eval("$(\".mat-search\").find(\"span.units\").text(\"Sq Ft\");");
                        // sqFt is placed into the script as given, and the units label fixed just
                        // above shows it as square feet.
                        Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + sqFt + "\");");
                        Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                        Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                        break;
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":
                        // The four-carrier branch opens 'Other Attached Structures' and adds a
                        // row. The pool method's row-index choice depends on that row being at
                        // index 0.
                        string groupIdStr = "$(\"a\").filter(function() { return $(this).text() === 'Other Attached Structures' }).closest(\"table\")";
                        Eval(groupIdStr + ".find(\"img\").click();");
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Add\u00A0Other Attached Structures' }).click();");
                        string val = "Screened Pool Enclosure";
                        // With no :eq index, every OtherAttachedStructures input and amount input
                        // in the group gets the enclosure values, so any rows already present are
                        // overwritten as well.
                        Eval(groupIdStr + ".find(\"input[data-metadata *= 'OtherAttachedStructures']\").val(\"" + val + "\").change();");
                        Eval(groupIdStr + ".find(\"input[name = 'amount']\").val(\"" + sqFt + "\").change();");
                        break;
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Sets the roof cover at an amount of 100. roofCoverData is read as [0] name, [1] section
        /// id and [2] engine map code. This method has no outer try, so an Eval failure, a short
        /// array or an error during the comparison reaches the caller. Only the option click has
        /// its own catch.
        /// </summary>
        public void MSB_FillRoofCover(string[] roofCoverData, string carrier)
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
                    // The existing row is found through the mat-type cell that contains 'Roof
                    // Cover' (a substring match) and deleted before the form is filled, so the new
                    // cover replaces the old one.
                    Eval("$(\"td.mat-type:contains(Roof Cover)\").closest(\"tr\").find(\"img[alt = 'Delete']\").click();");
                    Eval("$(\".mat-search\").find(\"input:first\").val(\"" + roofCoverData[0] + "\");");
                    Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + roofCoverData[1] + "\");");
                    Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                    Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + roofCoverData[0] + "\");");
                    Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"Roof\");");
                    Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + roofCoverData[2] + "\");");
                    Eval("$(\".mat-search\").find(\"span.units\").text(\"%\");");
                    // The amount is fixed at 100 with % units, so the chosen cover fills the whole
                    // roof.
                    Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"100\");");
                    Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                    Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                    break;
                case "Southern Fidelity":
                case "Allied Trust":
                case "Security First":
                case "Stillwater":
                    string constructionString = "";
                    string constructionString1 = "";
                    CF.WaitUsingTicks(1);

                    try
                    {
                        // The emc input sits in the same cell as the RoofCover input. Its value is
                        // the code the page currently holds, and it is counted first so that a
                        // missing input skips the read.
                        if (_driver.FindElements(By.XPath("//input[contains(@data-metadata, 'RoofCover')]/parent::span/parent::td//input[@name = 'emc']")).Count > 0)
                        {
                            IWebElement textUI = _driver.FindElement(By.XPath("//input[contains(@data-metadata, 'RoofCover')]/parent::span/parent::td//input[@name = 'emc']"));
                            constructionString1 = textUI.GetAttribute("value").ToString();
                        }
                    }
                    catch { }

                    if (!string.IsNullOrEmpty(constructionString1))
                    {
                        constructionString = constructionString1;
                    }

                    // The edit runs only when the page code differs from
                    // CF.StringRebuild(roofCoverData[2]). An unreadable or missing emc value
                    // compares as "".
                    if (constructionString != CF.StringRebuild(roofCoverData[2]))
                    {
                        // The group is the tbody just before the one holding the 'Add Roof Cover'
                        // link, found among anchors with the 'Add a feature or material' title.
                        // The link text has a non-breaking space between its words.
                        string groupIdStr = "$(\"a[title = 'Add a feature or material']\").filter(function() { return $(this).text() === 'Add\u00A0Roof Cover' }).closest(\"tbody\").prev(\"tbody\")";

                        Eval(groupIdStr + ".find(\"img\").click();");

                        Eval("$(\"a[title = 'Add a feature or material']\").filter(function() { return $(this).text() === 'Add\u00A0Roof Cover' }).click();");
                        Eval(groupIdStr + ".find(\"input[data-metadata *= 'RoofCover']\").focus();");
                        try
                        {
                            // On a "no such element" error the fallback sets the cover with amount
                            // "100" in row 0. Every error is logged, and the amount is then set in
                            // any case.
                            _driver.FindElement(By.XPath("//a[text() = '" + roofCoverData[0] + "']")).Click();
                        }
                        catch (Exception err)
                        {
                            if (err.Message.Contains("no such element"))
                            {
                                DisplayMoreOptionsAndSetValue(groupIdStr, roofCoverData[0], "100", 0, false);
                            }
                            Logging.writeLog("Unable to set value " + roofCoverData[0] + ". " + err.Message, LogFileName);
                        }
                        Eval(groupIdStr + ".find(\"input[name = 'amount']\").val(\"100\").change();");
                    }

                    break;
            }
        }

        /// <summary>
        /// Sets the roof style or slope, using the same layout as MSB_FillRoofCover: roofShapeAll
        /// holds [0] name, [1] section id and [2] engine map code, with a fixed amount of 100. Only
        /// the four-carrier edit is wrapped in a try. The larger-list scripts and the pre-edit
        /// steps have no catch, so their errors reach the caller.
        /// </summary>
        public void MSB_FillRoofShape(string[] roofShapeAll, string carrier)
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
                    // The 'Roof Style/Slope' row is deleted through its mat-type cell before the
                    // form is refilled, so only one style row remains.
                    Eval("$(\"td.mat-type:contains(Roof Style/Slope)\").closest(\"tr\").find(\"img[alt = 'Delete']\").click();");
                    Eval("$(\".mat-search\").find(\"input:first\").val(\"" + roofShapeAll[0] + "\");");
                    Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + roofShapeAll[1] + "\");");
                    Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                    Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + roofShapeAll[0] + "\");");
                    Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"Roof\");");
                    Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + roofShapeAll[2] + "\");");
                    Eval("$(\".mat-search\").find(\"span.units\").text(\"%\");");
                    Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"100\");");
                    Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                    Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                    break;
                case "Southern Fidelity":
                case "Allied Trust":
                case "Security First":
                case "Stillwater":
                    string constructionString = "";
                    string constructionString1 = "";
                    CF.WaitUsingTicks(1);

                    try
                    {
                        // The emc input next to the RoofStyle input holds the current code. It is
                        // counted before it is read, so a missing input leaves the value empty.
                        if (_driver.FindElements(By.XPath("//input[contains(@data-metadata, 'RoofStyle')]/parent::span/parent::td//input[@name = 'emc']")).Count > 0)
                        {
                            IWebElement textUI = _driver.FindElement(By.XPath("//input[contains(@data-metadata, 'RoofStyle')]/parent::span/parent::td//input[@name = 'emc']"));
                            constructionString1 = textUI.GetAttribute("value").ToString();
                        }
                    }
                    catch { }

                    if (!string.IsNullOrEmpty(constructionString1))
                    {
                        constructionString = constructionString1;
                    }

                    // The comparison uses roofShapeAll[2], the map code, not the display name in
                    // [0].
                    if (constructionString != CF.StringRebuild(roofShapeAll[2]))
                    {
                        try
                        {
                            // The selector text points to the tbody before the 'Add Roof
                            // Style/Slope' link, and each later lookup appends to it.
                            string groupIdStr = "$(\"a[title = 'Add a feature or material']\").filter(function() { return $(this).text() === 'Add\u00A0Roof Style/Slope' }).closest(\"tbody\").prev(\"tbody\")";
                            Eval(groupIdStr + ".find(\"img\").click();");
                            Eval("$(\"a[title = 'Add a feature or material']\").filter(function() { return $(this).text() === 'Add\u00A0Roof Style/Slope' }).click();");
                            Eval(groupIdStr + ".find(\"input[data-metadata *= 'RoofStyle']\").focus();");
                            try
                            {
                                // The option is matched by its exact link text. On "no such
                                // element" the fallback sets it in row 0 with amount "100", and
                                // every error is logged before the amount is set.
                                _driver.FindElement(By.XPath("//a[text() = '" + roofShapeAll[0] + "']")).Click();
                            }
                            catch (Exception err)
                            {
                                if (err.Message.Contains("no such element"))
                                {
                                    DisplayMoreOptionsAndSetValue(groupIdStr, roofShapeAll[0], "100", 0, false);
                                }
                                Logging.writeLog("Unable to set value " + roofShapeAll[0] + ". " + err.Message, LogFileName);
                            }
                            // Setting the amount without an index gives 100 to every amount input
                            // in the group, and the change() call lets page handlers see it.
                            Eval(groupIdStr + ".find(\"input[name = 'amount']\").val(\"100\").change();");
                        }
                        catch (Exception err)
                        {

                        }

                    }
                    break;
            }
        }
        #endregion

    }
}
