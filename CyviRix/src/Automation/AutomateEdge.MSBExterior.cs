/*
 * Fills the exterior sections of a web-based building form (porches, balconies, garages, exterior
 * walls, wall framing, foundation, foundation materials, pools, screened enclosures and roof
 * cover) by driving the open browser page, mostly through jQuery scripts passed to Eval. Every
 * method switches on the carrier string and splits the carriers into two page layouts: the first
 * group mostly fills the fields of a shared ".mat-search" panel and clicks its Add button once per
 * item; the second opens a section table, deletes its rows, clicks an "Add …" link per item, sets
 * the emc and amount inputs with change events and submits the enclosing form. A carrier string
 * that matches no case does nothing. Item data arrives as string arrays whose positions map to
 * fixed fields, so callers must build them in the order each method reads. The methods keep no
 * state of their own and rely on the page already showing the right screen; all except
 * MSB_FillRoofCover catch every exception and return normally.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using CyviRix.Automation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.OleDb;
using System.Drawing.Imaging;
using System.Dynamic;
using System.IO.Compression;
using System.Net.Http;
using System.ServiceModel.Channels;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using Timer = System.Timers.Timer;

namespace CyviRix.Automation
{
    public partial class AutomateEdge : IAutomateBrowser, IAutomateSelenium
    {
        /// <summary>
        /// Each porchDataList entry is read by position: [0] material name, [1] SectionId, [2]
        /// EngineMapCode, [3] groupId, [4] Amount and [5] the units label. The second carrier group
        /// reads only [2] and [4]. An entry shorter than six elements throws
        /// IndexOutOfRangeException in the first group, which the catch below absorbs, leaving the
        /// earlier entries added.
        /// </summary>
        public void MSB_FillPorches(List<string[]> porchDataList, string carrier)
        {
            try
            {
                // The carrier string must match a case label exactly, including case and spacing.
                // Any other value falls through the switch and the page is left untouched.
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
                        // The filter matches the header link only when its whole text equals the
                        // section title. The script then clicks the images in the tbody that
                        // follows that link's tbody, and the .mat-search fields filled below are
                        // expected to be on the page after this click.
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Porches, Decks & Breezeways' }).closest(\"tbody\").next().find(\"img\").click();");
                        // Each entry fills the same single search panel and is committed by its
                        // own Add click. An empty list clicks the header image and adds nothing.
                        foreach (string[] porchData in porchDataList)
                        {
                            // jQuery .val() sets a value without firing change events, so the
                            // page's own handlers do not run for these fields. That is why the Add
                            // button's disabled attribute is removed by hand before the click.
                            Eval("$(\".mat-search\").find(\"input:first\").val(\"" + porchData[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + porchData[1] + "\");");
                            // Marks the panel as updated so the material added below is taken as a
                            // change to the section.
                            Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + porchData[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"" + porchData[3] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + porchData[2] + "\");");
                            // The units label is a span rather than an input, so .text() is used
                            // to set it.
                            Eval("$(\".mat-search\").find(\"span.units\").text(\"" + porchData[5] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + porchData[4] + "\");");
                            // The Add button may still be disabled because no input events fired.
                            // Removing the attribute lets the following click go through; without
                            // it, the click on a disabled input has no effect.
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                        }
                        break;
                    case "Frontline":
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":
                        // For the second carrier group, the first script clicks the images in the
                        // table that holds the section link. The second clicks the cell around
                        // every span titled Delete in that table, so the rows already there are
                        // cleared before new ones are added.
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Porches, Decks & Breezeways' }).closest(\"table\").find(\"img\").click();");
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Porches, Decks & Breezeways' }).closest(\"table\").find(\"span[title = 'Delete']\").parent(\"td\").click();");
                        // Each pass clicks the Add link once, then fills the row at index i. The
                        // i-th emc and amount inputs belong to the i-th new row only because the
                        // deletions above left no rows before them. For example, with two entries
                        // the first pass fills :eq(0) and the second fills :eq(1).
                        for (int i = 0; i < porchDataList.Count; i++)
                        {
                            Eval("$(\"a\").filter(function() { return $(this).text() == \"Add\u00A0Porches, Decks & Breezeways\" }).click();");
                            // .change() fires the input's change handlers after setting the value,
                            // unlike the first-group scripts. Only element [2] (emc) and element
                            // [4] (amount) of each entry are used here.
                            Eval(string.Format("$(\"input[name = 'emc']:eq({0})\").val(\"{1}\").change();", i, porchDataList[i][2]));
                            Eval(string.Format("$(\"input[name = 'amount']:eq({0})\").val(\"{1}\").change();", i, porchDataList[i][4]));
                        }
                        // A single submit posts every row added in the loop at once. With an empty
                        // list, the rows are still deleted and the form is still submitted.
                        Eval("$(\"input[name = 'amount']\").closest(\"form\").submit();");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from a script or an index is caught here and only its message is
                // read, so the caller gets no sign that the section was left partly filled.
                string message = ex.Message;
            }
        }

        /// <summary>
        /// Same steps and array layout as MSB_FillPorches: [0] name, [1] SectionId, [2]
        /// EngineMapCode, [3] groupId, [4] Amount, [5] units. The only difference is that it
        /// targets the section whose header text is exactly 'Balconies &amp; Columns'.
        /// </summary>
        public void MSB_FillBalconies(List<string[]> balconyDataList, string carrier)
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
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Balconies & Columns' }).closest(\"tbody\").next().find(\"img\").click();");
                        foreach (string[] balconyData in balconyDataList)
                        {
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
                    case "Frontline":
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Balconies & Columns' }).closest(\"table\").find(\"img\").click();");
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Balconies & Columns' }).closest(\"table\").find(\"span[title = 'Delete']\").parent(\"td\").click();");
                        // Row i of the freshly cleared table takes entry i; for example, a list of
                        // three entries fills emc and amount at :eq(0), :eq(1) and :eq(2).
                        for (int i = 0; i < balconyDataList.Count; i++)
                        {
                            Eval("$(\"a\").filter(function() { return $(this).text() == \"Add\u00A0Balconies & Columns\" }).click();");
                            Eval(string.Format("$(\"input[name = 'emc']:eq({0})\").val(\"{1}\").change();", i, balconyDataList[i][2]));
                            Eval(string.Format("$(\"input[name = 'amount']:eq({0})\").val(\"{1}\").change();", i, balconyDataList[i][4]));
                        }
                        Eval("$(\"input[name = 'amount']\").closest(\"form\").submit();");
                        break;
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
            }
        }

        /// <summary>
        /// Same flow and array layout as MSB_FillPorches for the 'Garages &amp; Carports' section.
        /// For the second carrier group, an empty list still adds one row before submitting.
        /// </summary>
        public void MSB_FillGarages(List<string[]> garageDataList, string carrier)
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
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Garages & Carports' }).closest(\"tbody\").next().find(\"img\").click();");
                        foreach (string[] garageData in garageDataList)
                        {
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
                    case "Frontline":
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Garages & Carports' }).closest(\"table\").find(\"img\").click();");
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Garages & Carports' }).closest(\"table\").find(\"span[title = 'Delete']\").parent(\"td\").click();");
                        for (int i = 0; i < garageDataList.Count; i++)
                        {
                            Eval("$(\"a\").filter(function() { return $(this).text() == \"Add\u00A0Garages & Carports\" }).click();");
                            Eval(string.Format("$(\"input[name = 'emc']:eq({0})\").val(\"{1}\").change();", i, garageDataList[i][2]));
                            Eval(string.Format("$(\"input[name = 'amount']:eq({0})\").val(\"{1}\").change();", i, garageDataList[i][4]));
                        }
                        // When the list is empty, one Add click still runs, so the form is
                        // submitted with a single row whose emc and amount are left unset, instead
                        // of with no rows at all.
                        if (garageDataList.Count == 0)
                        {
                            Eval("$(\"a\").filter(function() { return $(this).text() == \"Add\u00A0Garages & Carports\" }).click();");
                        }
                        Eval("$(\"input[name = 'amount']\").closest(\"form\").submit();");
                        break;
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
            }
        }

        /// <summary>
        /// Array layout here differs from the other list methods: [0] material name, [1] SectionId,
        /// [2] EngineMapCode, [3] Amount. groupId and units are fixed below, so elements [4] and
        /// [5] are never read.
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
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Exterior Walls' }).closest(\"tbody\").next().find(\"img\").click();");
                        foreach (string[] constructionData in constructionDataList)
                        {
                            Eval("$(\".mat-search\").find(\"input:first\").val(\"" + constructionData[0] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + constructionData[1] + "\");");
                            Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                            Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + constructionData[0] + "\");");
                            // The group id is fixed to the exterior-wall group rather than being
                            // taken from the entry.
                            Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"ExteriorWalls\");");
                            Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + constructionData[2] + "\");");
                            // Amounts for this section are percentages, so the units label is
                            // always "%".
                            Eval("$(\".mat-search\").find(\"span.units\").text(\"%\");");
                            Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + constructionData[3] + "\");");
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                            Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                        }
                        break;
                    case "Frontline":
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":
                        // Reads the text of the second cell in the tbody that follows the header's
                        // tbody, which holds the value currently shown for the section's first
                        // row.
                        string value = Eval("$(\"a\").filter(function() { return $(this).text() === 'Exterior Walls' }).closest(\"tbody\").next(\"tbody\").find(\"td:eq(1)\").text();");

                        // Both the page text and the first entry's name go through the same
                        // CF.StringRebuild call, so the comparison is made on its output rather
                        // than on the raw strings. Only entry [0] is compared. An empty list
                        // throws ArgumentOutOfRangeException here, which the catch absorbs, so
                        // nothing is changed.
                        string v1 = CF.StringRebuild(value);
                        string v2 = CF.StringRebuild(constructionDataList[0][0]);

                        // When the first entry already matches what the page shows, the whole
                        // section is skipped, even if later entries differ from what is on the
                        // page.
                        if (v1 != v2)
                        {
                            Eval("$(\"a\").filter(function() { return $(this).text() === 'Exterior Walls' }).closest(\"table\").find(\"img\").click();");
                            Eval("$(\"a\").filter(function() { return $(this).text() === 'Exterior Walls' }).closest(\"table\").find(\"span[title = 'Delete']\").parent(\"td\").click();");
                            // Same clear-then-add-by-index pattern as the other sections. Entry j
                            // fills the j-th emc and amount inputs, with the amount read from [3].
                            for (int j = 0; j < constructionDataList.Count; j++)
                            {
                                Eval("$(\"a\").filter(function() { return $(this).text() == \"Add\u00A0Exterior Walls\" }).click();");
                                Eval("$(\"input[name = 'emc']:eq(" + j + ")\").val(\"" + constructionDataList[j][2] + "\").change();");
                                Eval("$(\"input[name = 'amount']:eq(" + j + ")\").val(\"" + constructionDataList[j][3] + "\").change();");
                            }
                            Eval("$(\"input[name = 'amount']\").closest(\"form\").submit();");
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
            }
        }

        /// <summary>
        /// Only the second carrier group changes anything. It replaces the 'Exterior Wall Framing'
        /// rows with one row that has a fixed emc code and an amount of 100.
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
                        // For the first carrier group this method does nothing.
                        break;
                    case "Frontline":
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Exterior Wall Framing' }).closest(\"table\").find(\"img\").click();");
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Exterior Wall Framing' }).closest(\"table\").find(\"span[title = 'Delete']\").parent(\"td\").click();");
                        // The Add link is clicked through LinkByTextClick rather than a jQuery
                        // filter, with LogFileName passed as its option.
                        LinkByTextClick("Add Exterior Wall Framing", new[] { LogFileName });
                        Eval("$(\"input[name = 'emc']:eq(0)\").val(\"009300\").change();");
                        // The amount selector has no index. It sets every amount input in the
                        // page, and only one row is expected after the deletion above.
                        Eval("$(\"input[name = 'amount']\").val(\"100\").change();");
                        Eval("$(\"input[name = 'amount']\").closest(\"form\").submit();");
                        break;
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
            }
        }

        /// <summary>
        /// foundationData is read by position: [0] is the foundation type name, which the first
        /// carrier group picks from a select list and the second group compares. [2] is the emc and
        /// [3] is the amount; the first group always uses 100 for the amount.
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
                        // Skips all work when the building panel's text, read with the "UseRegEx"
                        // option, already contains the foundation type name.
                        if (!DivByClassGetText("viewBuildingPanel malihu-scrollbar mCustomScrollbar", new[] { "UseRegEx" }).Contains(foundationData[0]))
                        {
                            // The foundation-type select only exists in edit mode, so the edit
                            // button is clicked when the select is missing. The wait lets the edit
                            // form appear before the next lookup.
                            if (!SelectListByNameExists("Sections[0].FoundationType.Values[0].MapCode", new[] { LogFileName }))
                                ButtonByClassClick("edit-building-info", new[] { LogFileName });
                            CF.WaitUsingTicks(2);

                            // Removes the current foundation-type row if its remove image is
                            // present, so that adding a new one does not leave two rows.
                            if (ImageByIdExists("Remove_Sections[0].FoundationTypeSection0", new[] { LogFileName, "NoRegEx" })) ImageByIdClick("Remove_Sections[0].FoundationTypeSection0", new[] { LogFileName, "NoRegEx" });
                            CF.WaitUsingTicks(1);

                            // The add link is clicked only when it is present; either way the
                            // select at index 0 is expected to exist afterwards.
                            if (LinkByIdExists("AddFoundationType", new[] { LogFileName }))
                            {
                                LinkByIdClick("AddFoundationType", new[] { LogFileName, "NoRegEx" });
                                CF.WaitUsingTicks(1);
                            }

                            // A result of "NoPage" ends the method at once through return, which
                            // leaves the switch and the try block; the amount is not set in that
                            // case.
                            var foundationTypeResult = SelectListByNameSetBySelection("Sections[0].FoundationType.Values[0].MapCode", foundationData[0], new[] { LogFileName, "Highlight", "NoRegEx", "Change", "DispatchChange" });
                            if (foundationTypeResult == "NoPage") return;

                            //Dispatch Change event for Foundation Type
                            Eval("$(document.getElementsByName(\"Sections[0].FoundationType.Values[0].MapCode\")[0]).trigger('change');");

                            // The amount is fixed at 100 for the single foundation type row.
                            var result = TextBoxByNameSetValue("Sections[0].FoundationType.Values[0].Amount", "100", new[] { LogFileName, "Highlight", "NoRegEx", "Change" });
                            if (result == "NoPage") return;
                        }
                        break;
                    case "Frontline":
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":
                        // The short wait comes before reading the section text, so the table is
                        // read after the page has settled.
                        CF.WaitUsingTicks(1);
                        string value = Eval("$(\"a\").filter(function() { return $(this).text() === 'Foundation Type' }).closest(\"tbody\").next(\"tbody\").find(\"td:eq(1)\").text();");

                        string v1 = CF.StringRebuild(value);
                        string v2 = CF.StringRebuild(foundationData[0]);

                        // The foundation type rows are only replaced when the processed shown text
                        // differs from the processed requested name. If they match, nothing is
                        // deleted or submitted.
                        if (v1 != v2)
                        {
                            Eval("$(\"a\").filter(function() { return $(this).text() === 'Foundation Type' }).closest(\"table\").find(\"img\").click();");
                            Eval("$(\"a\").filter(function() { return $(this).text() === 'Foundation Type' }).closest(\"table\").find(\"span[title = 'Delete']\").parent(\"td\").click();");
                            Eval("$(\"a\").filter(function() { return $(this).text() == \"Add\u00A0Foundation Type\" }).click();");

                            // After the deletions, one row is added and the index-free selectors
                            // fill its emc and amount with foundationData[2] and [3].
                            Eval("$(\"input[name = 'emc']\").val(\"" + foundationData[2] + "\").change();");
                            Eval("$(\"input[name = 'amount']\").val(\"" + foundationData[3] + "\").change();");
                            Eval("$(\"input[name = 'amount']\").closest(\"form\").submit();");
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
            }
        }

        /// <summary>
        /// firstTimeInEditBuilding only affects the first carrier group. When it is true, the save
        /// button is not clicked, so the edit form is left open for later steps. The second group
        /// sets emc from foundationMaterialValue with amount 100 and compares foundationMaterial
        /// against the page.
        /// </summary>
        public void MSB_FillFoundationMaterial(string foundationMaterial, string foundationMaterialValue, string carrier, bool firstTimeInEditBuilding = false)
        {
            try
            {
                ReadOnlyCollection<IWebElement> removedFoundationMaterialSection0;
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
                        // FindElementsByXPath returns an empty collection rather than failing when
                        // no such image exists. Both the count and the Displayed check must pass
                        // before anything is changed, so a hidden or absent row leaves the method
                        // doing nothing for this carrier group.
                        removedFoundationMaterialSection0 = FindElementsByXPath("//img[@id=\"Remove_Sections[0].FoundationMaterialSection0\"]");
                        if (removedFoundationMaterialSection0.Count > 0 && removedFoundationMaterialSection0[0].Displayed)
                        {
                            ImageByIdClick("Remove_Sections[0].FoundationMaterialSection0", new[] { LogFileName, "NoRegEx" });
                            LinkByIdClick("AddFoundationMaterial", new[] { LogFileName, "NoRegEx" });
                            CF.WaitUsingTicks(1);
                            var foundationTypeResult = SelectListByNameSetBySelection("Sections[0].FoundationMaterials.Values[0].MapCode", foundationMaterial, new[] { LogFileName, "Highlight", "NoRegEx", "Change" });
                            if (foundationTypeResult == "NoPage") return;
                            CF.WaitUsingTicks(1);
                            // The amount is written into the textbox found by id, not by name,
                            // with no change event requested. A "NoPage" result from either write
                            // ends the method.
                            var result = TextBoxByIdSetValue("Sections[0].FoundationMaterialAmount0", "100", new[] { LogFileName, "Highlight", "NoRegEx" });
                            if (result == "NoPage") return;

                            //one more time to make sure
                            result = TextBoxByIdSetValue("Sections[0].FoundationMaterialAmount0", "100", new[] { LogFileName, "Highlight", "NoRegEx" });
                            if (result == "NoPage") return;

                            if (!firstTimeInEditBuilding)
                            {
                                // Prefers the button named "saveBuildingButton" and falls back to
                                // "saveButton" when the first is absent, so the method can save
                                // whichever of the two forms is showing.
                                var button = ButtonByNameExists("saveBuildingButton", new[] { LogFileName }) ? "saveBuildingButton" : "saveButton";
                                ButtonByNameClick(button, new[] { LogFileName });
                            }
                            // The wait runs whether or not a save was clicked, giving the page
                            // time before the next step drives it.
                            CF.WaitUsingTicks(1.5);
                        }
                        break;
                    case "Frontline":
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":
                        string value = Eval("$(\"a\").filter(function() { return $(this).text() === 'Foundation Materials' }).closest(\"tbody\").next(\"tbody\").find(\"td:eq(1)\").text();");

                        string v1 = CF.StringRebuild(value);
                        string v2 = CF.StringRebuild(foundationMaterial);

                        // Replaces the foundation material rows only when the processed shown text
                        // differs from the processed foundationMaterial. One row is then added
                        // with emc set from foundationMaterialValue and the amount fixed at 100.
                        if (v1 != v2)
                        {
                            Eval("$(\"a\").filter(function() { return $(this).text() === 'Foundation Materials' }).closest(\"table\").find(\"img\").click();");
                            Eval("$(\"a\").filter(function() { return $(this).text() === 'Foundation Materials' }).closest(\"table\").find(\"span[title = 'Delete']\").parent(\"td\").click();");
                            Eval("$(\"a\").filter(function() { return $(this).text() == \"Add\u00A0Foundation Materials\" }).click();");
                            Eval("$(\"input[name = 'emc']\").val(\"" + foundationMaterialValue + "\").change();");
                            Eval("$(\"input[name = 'amount']\").val(\"100\").change();");
                            Eval("$(\"input[name = 'amount']\").closest(\"form\").submit();");
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
            }
        }

        /// <summary>
        /// poolData is read by position: [0] name, [1] SectionId, [2] EngineMapCode, [4] Amount,
        /// [5] units; [3] is never read because each branch sets the group id itself.
        /// screenedEnclosureSqFt is only consulted by the second carrier group, to decide whether
        /// existing attached-structure rows are kept.
        /// </summary>
        public void MSB_FillPool(string[] poolData, string screenedEnclosureSqFt, string carrier)
        {
            try
            {
                // The first carrier group is split three ways. The three mat-search branches
                // differ only in the groupId value they write.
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
                        // Unlike the list methods, no header image is clicked first, so the
                        // .mat-search panel must already be on the page.
                        Eval("$(\".mat-search\").find(\"input:first\").val(\"" + poolData[0] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + poolData[1] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                        Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + poolData[0] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"Swimming.Pools&Enclosures\");");
                        Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + poolData[2] + "\");");
                        Eval("$(\".mat-search\").find(\"span.units\").text(\"" + poolData[5] + "\");");
                        Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + poolData[4] + "\");");
                        Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                        Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                        break;

                    // This carrier files the pool under the attached-structures group id instead
                    // of the pool group id.
                    case "Western World":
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

                    // This carrier uses its own pool group id; everything else matches the branch
                    // above.
                    case "Citizens Policy Center":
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
                    case "Frontline":
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":
                        // A name that is non-blank and contains "Attached" (case-sensitive) is
                        // filed under 'Other Attached Structures'; every other name, including
                        // null or blank, goes to 'Pools & Sports'.
                        if (!string.IsNullOrWhiteSpace(poolData[0]) && poolData[0].Contains("Attached"))
                        {
                            Eval("$(\"a\").filter(function() { return $(this).text() === 'Other Attached Structures' }).closest(\"table\").find(\"img\").click();");

                            // Existing attached-structure rows are deleted only when
                            // CF.GetNumbersOnly of screenedEnclosureSqFt returns "0". Otherwise
                            // they are kept, so a row that MSB_FillScreenedEnclosure wrote to this
                            // section stays. That method deletes every row in this section, so
                            // running it after this one would remove the pool row.
                            if (CF.GetNumbersOnly(screenedEnclosureSqFt) == "0")
                            {
                                Eval("$(\"a\").filter(function() { return $(this).text() === 'Other Attached Structures' }).closest(\"table\").find(\"span[title = 'Delete']\").parent(\"td\").click();");
                            }

                            Eval("$(\"a\").filter(function() { return $(this).text() === 'Add\u00A0Other Attached Structures' }).click();");

                            // Because older rows may remain, :last targets the inputs of the row
                            // just added, not the first row.
                            Eval("$(\"input[name = 'emc']:last\").val(\"" + poolData[2] + "\").change();");
                            Eval("$(\"input[name = 'amount']:last\").val(\"" + poolData[4] + "\").change();");
                            Eval("$(\"input[name = 'amount']\").closest(\"form\").submit();");

                        }
                        else
                        {
                            // The pool section is always cleared first. The index-free selectors
                            // then fill the single new row with emc [2] and amount [4].
                            Eval("$(\"a\").filter(function() { return $(this).text() === 'Pools & Sports' }).closest(\"table\").find(\"img\").click();");
                            Eval("$(\"a\").filter(function() { return $(this).text() === 'Pools & Sports' }).closest(\"table\").find(\"span[title = 'Delete']\").parent(\"td\").click();");
                            Eval("$(\"a\").filter(function() { return $(this).text() === 'Add\u00A0Pools & Sports' }).click();");

                            Eval("$(\"input[name = 'emc']\").val(\"" + poolData[2] + "\").change();");
                            Eval("$(\"input[name = 'amount']\").val(\"" + poolData[4] + "\").change();");
                            Eval("$(\"input[name = 'amount']\").closest(\"form\").submit();");
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
            }
        }

        /// <summary>
        /// sqFt is inserted as the amount. Every other value (material name, SectionId, group id,
        /// engine code and units) is fixed. The second carrier group clears 'Other Attached
        /// Structures' before adding the enclosure row.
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
                        // The first carrier group here includes the carrier that MSB_FillPool
                        // handles separately; all of them share these values.
                        Eval("$(\".mat-search\").find(\"input:first\").val(\"Screened Pool Enclosure\");");
                        Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"1424100\");");
                        Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                        Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"Screened Pool Enclosure\");");
                        Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"OtherAttachedStructures\");");
                        Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"020510\");");
                        Eval("$(\".mat-search\").find(\"span.units\").text(\"Sq Ft\");");
                        Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"" + sqFt + "\");");
                        Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                        Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                        break;
                    case "Frontline":
                    case "Southern Fidelity":
                    case "Allied Trust":
                    case "Security First":
                    case "Stillwater":
                        // Deleting every row in this section also removes any attached-structure
                        // pool row that MSB_FillPool added earlier.
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Other Attached Structures' }).closest(\"table\").find(\"img\").click();");
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Other Attached Structures' }).closest(\"table\").find(\"span[title = 'Delete']\").parent(\"td\").click();");
                        Eval("$(\"a\").filter(function() { return $(this).text() === 'Add\u00A0Other Attached Structures' }).click();");

                        Eval("$(\"input[name = 'emc']\").val(\"020510\").change();");
                        Eval("$(\"input[name = 'amount']\").val(\"" + sqFt + "\").change();");
                        Eval("$(\"input[name = 'amount']\").closest(\"form\").submit();");

                        break;
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
            }
        }

        /// <summary>
        /// roofCoverData is read at [0] (name, for display and comparison) and [2] (EngineMapCode);
        /// the amount is always 100 percent. This method has no try/catch, so unlike the others any
        /// exception from a script or a short array reaches the caller.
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
                    // Deletes the existing Roof Cover row first. :contains matches any mat-type
                    // cell whose text includes "Roof Cover", so each such row's delete image is
                    // clicked.
                    Eval("$(\"td.mat-type:contains(Roof Cover)\").closest(\"tr\").find(\"img[alt = 'Delete']\").click();");
                    Eval("$(\".mat-search\").find(\"input:first\").val(\"" + roofCoverData[0] + "\");");
                    Eval("$(\".mat-search\").find(\"input[name = 'SectionId']\").val(\"" + roofCoverData[1] + "\");");
                    Eval("$(\".mat-search\").find(\"input[name='isSectionMaterialPanelUpdated']\").val(\"true\");");
                    Eval("$(\".mat-search\").find(\"input[name = 'materialName']\").val(\"" + roofCoverData[0] + "\");");
                    Eval("$(\".mat-search\").find(\"input[name='groupId']\").val(\"Roof\");");
                    Eval("$(\".mat-search\").find(\"input[name='EngineMapCode']\").val(\"" + roofCoverData[2] + "\");");
                    Eval("$(\".mat-search\").find(\"span.units\").text(\"%\");");
                    Eval("$(\".mat-search\").find(\"input[name='Amount']\").val(\"100\");");
                    Eval("$(\".mat-search\").find(\"input[value='Add']\").removeAttr(\"disabled\");");
                    Eval("$(\".mat-search\").find(\"input[value='Add']\").click();");
                    break;
                case "Frontline":
                case "Southern Fidelity":
                case "Allied Trust":
                case "Security First":
                case "Stillwater":
                    // Acts only when at least one link's text is exactly 'Roof Cover', counted
                    // through the jQuery length and CF.GetNum. If there is none, no Roof Cover row
                    // is added.
                    if (CF.GetNum(Eval("$(\"a\").filter(function() { return $(this).text() === 'Roof Cover' }).length;")) > 0)
                    {
                        // The current value is read from the cell right after the one holding the
                        // 'Roof Cover' link, then compared after CF.StringRebuild in the same way
                        // as the other sections.
                        string value = Eval("$(\"a\").filter(function() { return $(this).text() === 'Roof Cover' }).closest(\"td\").next().text();");

                        string v1 = CF.StringRebuild(value);
                        string v2 = CF.StringRebuild(roofCoverData[0]);

                        if (v1 != v2)
                        {
                            // The images are clicked in the table of the 'Roof' header rather than
                            // 'Roof Cover'. Only the row whose cell text is exactly "Roof Cover"
                            // is deleted, so other roof rows stay.
                            Eval("$(\"a\").filter(function() { return $(this).text() === 'Roof' }).closest(\"table\").find(\"img\").click();");
                            Eval("$(\"td\").filter(function() { return $(this).text() == \"Roof Cover\" }).parent(\"tr\").find(\"td.mat-delete\").click();");
                            Eval("$(\"a\").filter(function() { return $(this).text() === 'Add\u00A0Roof Cover' }).click();");

                            Eval("$(\"input[name = 'emc']\").val(\"" + roofCoverData[2] + "\").change();");
                            Eval("$(\"input[name = 'amount']\").val(\"100\").change();");
                            Eval("$(\"input[name = 'amount']\").closest(\"form\").submit();");
                        }
                    }
                    break;
            }
        }
    }
}
