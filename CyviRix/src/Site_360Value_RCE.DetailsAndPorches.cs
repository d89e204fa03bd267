/*
 * Fills the exterior-attachment sections of a browser-hosted estimating form (porches, decks,
 * patios and balconies) from four lists of text entries held by the class. Each section follows
 * one pattern: for every entry it derives a type and a square footage, makes sure a form row with
 * that index exists (adding one after row 0 if needed), writes the values into that row, and then
 * resets leftover rows above the list length. SetPorches works on select lists named
 * xtolform_w[PRI][...n].value and adds rows through the page's addCloneGroup script. SetPorchesNew
 * works on text boxes named ATT_..._SRC_n-...-VAL and adds rows by clicking an add button. Both
 * stop as soon as a setter reports "NoPage". MoreDetailsPage instead hands the page to the user
 * and polls until it is submitted or quoting is redirected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AngleSharp.Common;
using OpenQA.Selenium;
using System.Windows.Forms;
using System.Drawing;
using System.Windows;
using CyviRix.Automation;

namespace CyviRix
{
    partial class Site_360Value_RCE : WebSiteRCE
    {
        /// <summary>
        /// Returns at once when handsFree is set. Otherwise it blocks the calling thread in a
        /// polling loop, so the caller resumes only after the user has submitted the page or a
        /// global flag is raised. The result is always an empty string.
        /// </summary>
        private string MoreDetailsPage()
        {
            // if nothing was selected in the detailed list, then proceed to the More Details Page  
            if (!handsFree)
            {
                // The user is told what to do because the loop below never touches the page
                // itself; it only watches for the submit link to disappear.
                infoBox.Update(browser.SafehWnd(), "Details Page. Update Info and click Submit", LogFileName, true);
                // Polls once per CF.WaitUsingTicks(1) until the DetailsSubmitButton link is gone,
                // or until QRGlobals.NextSite or QRGlobals.CancelQuoting becomes true. The loop
                // has no time limit, so those two flags are the only way to leave it without a
                // submission.
                while (browser.LinkByIdExists("DetailsSubmitButton", "UseRegEx") == true && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                    CF.WaitUsingTicks(1);
            }

            return ("");
        }

        /// <summary>
        /// Entries are comma-separated text whose second field holds the square footage. For
        /// example, "Porch - Enclosed 50%, 120" gives an enclosed percentage of "50", and " 120" is
        /// passed to CF.GetNumbersOnly. Rows must be handled in ascending index order because each
        /// added row is cloned from the row before it. A "NoPage" result from any setter ends the
        /// method early and skips every later section. Every exit returns an empty string.
        /// </summary>
        private string SetPorches()
        {
            //  Type   ...
            for (int p = 0; p < porchList.Count; p++)
            {
                //  Porches
                //  Types - 0 - None, 19 - Concrete, 29 - Composite, 27 - Redwood, 28 - Treated
                //  Set sq ft
                if (porchList[p].Contains("Enclosed"))
                {
                    // The four checks are independent, so if several percentages appear the last
                    // match wins. If none appears, rcePorchPercentEnclosed keeps the value left by
                    // a previous entry or an earlier call.
                    if (porchList[p].Contains("25%"))
                        rcePorchPercentEnclosed = "25";
                    if (porchList[p].Contains("50%"))
                        rcePorchPercentEnclosed = "50";
                    if (porchList[p].Contains("75%"))
                        rcePorchPercentEnclosed = "75";
                    if (porchList[p].Contains("100%"))
                        rcePorchPercentEnclosed = "100";
                }
                else if (porchList[p].Contains("Screen"))
                    {
                        // A screened porch is written as fully enclosed.
                        rcePorchPercentEnclosed = "100";
                }
                else                                    // Open
                    {
                        // Any entry without "Enclosed" or "Screen" counts as open, so nothing is
                        // enclosed.
                        rcePorchPercentEnclosed = "0";
                    }
                // An entry with no comma gives a one-element array. Indexing [1] on it then throws
                // an IndexOutOfRangeException, which nothing in this method catches.
                string[] porchSqFeet = porchList[p].Split(',');
                // Only the second comma-separated field is used; any text after a further comma is
                // ignored.
                rcePorchSqFeet = CF.GetNumbersOnly(porchSqFeet[1]);
                //  make sure to clone another entry
                if (p > 0)
                {
                    // Row 0 is expected to be on the page already, so only rows from index 1
                    // upward are checked and added.
                    infoBox.Update(browser.SafehWnd(), "Setting Porches", LogFileName);
                    // A row is added only when its style select list is missing. Running this
                    // again over a page that already has enough rows therefore adds no duplicates.
                    if (browser.SelectListByIdExists("xtolform_w[PRI][XT_PORCH_STYLE" + p.ToString() + "].value", "NoRegEx") == false)
                    {
                        CF.WaitUsingTicks(0.5);
                        try
                        {
                            // Calls the page's addCloneGroup function to add a porch row based on
                            // row p - 1 and that row's square-footage field; the 9 is passed as
                            // given. Any exception from the call is swallowed, so a failed add
                            // does not stop the method at this point.
                            browser.Eval("javascript:addCloneGroup('XT_PORCH_STYLE', " + (p - 1).ToString() + ", 9, 'xtolform_w[PRI][XT_PORCH_SQFT" + (p - 1).ToString() + "].value', false, false)");
                        }
                        catch
                        {
                        }
                        CF.WaitUsingTicks(0.5);
                    }
                }
                // This method never assigns rcePorchType or rcePorchPercentCovered. The values
                // written for them are whatever the class holds when the method runs.
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_PORCH_STYLE" + p.ToString() + "].value", rcePorchType, "Highlight", "Blur", "NoRegEx") == "NoPage")
                    return ("");

                infoBox.Update(browser.SafehWnd(), "Setting Porch Square Feet", LogFileName);
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_PORCH_SQFT" + p.ToString() + "].value", rcePorchSqFeet, "Highlight", "Change", "Blur", "NoRegEx") == "NoPage")
                    return ("");
                infoBox.Update(browser.SafehWnd(), "Setting Covered Porch Percentage", LogFileName);
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_PORCH_COVERED_PERCENT" + p.ToString() + "].value", rcePorchPercentCovered, "Highlight", "Change", "Blur", "NoRegEx") == "NoPage")
                    return ("");

                infoBox.Update(browser.SafehWnd(), "Setting Enclosed Porch Percentage", LogFileName);
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_PORCH_ENCLOSED_PERCENT" + p.ToString() + "].value", rcePorchPercentEnclosed, "Highlight", "Change", "Blur", "NoRegEx") == "NoPage")
                    return ("");

            }

            // With an empty porch list, row 0 is set to "None" here. The clearing loop below then
            // starts at index 0 and sets it again to "0" if the select list exists.
            if (porchList.Count == 0)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Porches to None", LogFileName);
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_PORCH_STYLE0].value", "None", "Highlight", "Blur", "NoRegEx") == "NoPage")
                    return ("");
            }
            // Resets each existing row from the list length up to index 9 to "0", so rows left
            // from an earlier fill are cleared. The scan skips missing rows instead of stopping at
            // them. For example, with three porches it checks indices 3 through 9.
            for (int p = porchList.Count; p < 10; p++)
            {
                infoBox.Update(browser.SafehWnd(), "Clearing Extra Porches", LogFileName);
                if (browser.SelectListByIdExists("xtolform_w[PRI][XT_PORCH_STYLE" + p.ToString() + "].value", "NoRegEx") == true)
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_PORCH_STYLE" + p.ToString() + "].value", "0", "Highlight", "Blur", "NoRegEx") == "NoPage")
                        return ("");
            }



            //  Decks   ...
            for (int d = 0; d < deckList.Count; d++)
            {
                //  Decks
                //  Types - 0 - None, 20 - Concrete, 18 - Treated, 1 - Redwood, 26 - Treated Joists/Rimboard/Ledger w/Redwood Deck
                //  Other - 2 - Composite, 4 - Composite w/Sealed Underside, 
                if (deckList[d].Contains("Deck - Wood"))
                    rceDeckType = "18";
                else if (deckList[d].Contains("Deck - Redwood"))
                    rceDeckType = "1";
                else if (deckList[d].Contains("Deck - Composite"))
                    rceDeckType = "2";
                //  Deck Set Square Feet
                string[] deckSqFeet = deckList[d].Split(',');
                // If an entry matched none of the three deck patterns above, rceDeckType still
                // holds the value from the previous entry or an earlier call.
                rceDeckSqFeet = CF.GetNumbersOnly(deckSqFeet[1]);
                //  make sure to clone another entry
                if (d > 0)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Decks", LogFileName);
                    // Uses the same existence check as for porches, so a deck row is added only
                    // when row d has no style select list yet.
                    if (browser.SelectListByIdExists("xtolform_w[PRI][XT_DECK_STYLE" + d.ToString() + "].value", "NoRegEx") == false)
                    {
                        CF.WaitUsingTicks(0.5);
                        try
                        {
                            // Clones deck row d - 1 in the same way as the porch rows, and
                            // swallows any script failure the same way.
                            browser.Eval("javascript:addCloneGroup('XT_DECK_STYLE', " + (d - 1).ToString() + ", 9, 'xtolform_w[PRI][XT_DECK_SQFT" + (d - 1).ToString() + "].value', false, false)");
                        }
                        catch
                        {
                        }
                        CF.WaitUsingTicks(0.5);
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Setting Deck Style", LogFileName);
                // Every deck is written with its covered and enclosed percentages set to "0" and
                // its shape set to "0", whatever its entry says. Only the style and square footage
                // come from the list.
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_DECK_STYLE" + d.ToString() + "].value", rceDeckType, "Highlight", "Blur", "NoRegEx", "Change") == "NoPage")
                    return ("");

                infoBox.Update(browser.SafehWnd(), "Setting Deck Square Feet", LogFileName);
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_DECK_SQFT" + d.ToString() + "].value", rceDeckSqFeet, "Highlight", "Change", "Blur", "NoRegEx") == "NoPage")
                    return ("");

                infoBox.Update(browser.SafehWnd(), "Setting Covered Deck Percentage", LogFileName);
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_DECK_COVERED_PERCENT" + d.ToString() + "].value", "0", "Highlight", "Change", "Blur", "NoRegEx") == "NoPage")
                    return ("");

                infoBox.Update(browser.SafehWnd(), "Setting Enclosed Deck Percentage", LogFileName);
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_DECK_ENCLOSED_PERCENT" + d.ToString() + "].value", "0", "Highlight", "Change", "Blur", "NoRegEx") == "NoPage")
                    return ("");

                infoBox.Update(browser.SafehWnd(), "Setting Deck Shape", LogFileName);
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_DECK_SHAPE" + d.ToString() + "].value", "0", "Highlight", "Blur", "NoRegEx") == "NoPage")
                    return ("");

            }
            if (deckList.Count == 0)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Decks to None", LogFileName);
                // With an empty deck list, row 0 is set to "None". The clearing loop below then
                // sets row 0 to "0" as well if it exists.
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_DECK_STYLE0].value", "None", "Highlight", "Blur", "NoRegEx") == "NoPage")
                    return ("");
            }
            // Clears deck rows from the list length through index 9, skipping any index that has
            // no select list.
            for (int d = deckList.Count; d < 10; d++)
            {
                infoBox.Update(browser.SafehWnd(), "Clearing Extra Decks", LogFileName);
                if (browser.SelectListByIdExists("xtolform_w[PRI][XT_DECK_STYLE" + d.ToString() + "].value", "NoRegEx") == true)
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_DECK_STYLE" + d.ToString() + "].value", "0", "Highlight", "Blur", "NoRegEx") == "NoPage")
                        return ("");
            }



            // Patios   ...
            for (int pa = 0; pa < patioList.Count; pa++)
            {
                //  Patios
                //  Types - 0 - None, 21 - Brick, 19 - Concrete, 29 - Composite, 1 - Redwood, 
                //  Other - 43 - Elevated Treated?, 42 - Elevated Composite?, 41 - Elevated Redwood?
                //  Other - ???? Treated Deck?
                rcePatioType = "3";     // call it a treated decking patio
                //  Patio Square Feet
                string[] patioSqFeet = patioList[pa].Split(',');
                // Every patio is written with type "3", whatever its text says. Only the square
                // footage comes from the entry.
                rcePatioSqFeet = CF.GetNumbersOnly(patioSqFeet[1]);
                //   make sure to clone another entry
                if (pa > 0)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Patios", LogFileName);
                    if (browser.SelectListByIdExists("xtolform_w[PRI][XT_PATIO_STYLE" + pa.ToString() + "].value", "NoRegEx") == false)
                    {
                        CF.WaitUsingTicks(0.5);
                        try
                        {
                            // Adds patio row pa by cloning row pa - 1, with the same
                            // swallowed-exception handling as the other sections.
                            browser.Eval("javascript:addCloneGroup('XT_PATIO_STYLE', " + (pa - 1).ToString() + ", 9, 'xtolform_w[PRI][XT_PATIO_SQFT" + (pa - 1).ToString() + "].value', false, false)");
                        }
                        catch
                        {
                        }
                        CF.WaitUsingTicks(0.5);
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Setting Patio Type", LogFileName);
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_PATIO_STYLE" + pa.ToString() + "].value", rcePatioType, "Highlight", "Blur", "NoRegEx") == "NoPage")
                    return ("");

                infoBox.Update(browser.SafehWnd(), "Setting Patio Square Footage", LogFileName);
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_PATIO_SQFT" + pa.ToString() + "].value", rcePatioSqFeet, "Highlight", "Change", "Blur", "NoRegEx") == "NoPage")
                    return ("");

                infoBox.Update(browser.SafehWnd(), "Setting Covered Patio Percentage", LogFileName);
                // Covered and enclosed patio percentages are always written as "0".
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_PATIO_COVERED_PERCENT" + pa.ToString() + "].value", "0", "Highlight", "Blur", "NoRegEx") == "NoPage")
                    return ("");

                infoBox.Update(browser.SafehWnd(), "Setting Enclosed Patio Percentage", LogFileName);
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_PATIO_ENCLOSED_PERCENT" + pa.ToString() + "].value", "0", "Highlight", "Blur", "NoRegEx") == "NoPage")
                    return ("");

            }
            if (patioList.Count == 0)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Patios to None", LogFileName);
                // With an empty patio list, row 0 gets "None" and is then reset to "0" by the
                // clearing loop below, in the same order as for porches and decks.
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_PATIO_STYLE0].value", "None", "Highlight", "Blur", "NoRegEx") == "NoPage")
                    return ("");
            }
            for (int pa = patioList.Count; pa < 10; pa++)
            {
                infoBox.Update(browser.SafehWnd(), "Clearing Extra Patios", LogFileName);
                if (browser.SelectListByIdExists("xtolform_w[PRI][XT_PATIO_STYLE" + pa.ToString() + "].value", "NoRegEx") == true)
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_PATIO_STYLE" + pa.ToString() + "].value", "0", "Highlight", "Blur", "NoRegEx") == "NoPage")
                        return ("");
            }



            //  Balconies   ...
            if (balconyList.Count == 0)
            {
                // With no balconies, only row 0 is set to "0". Unlike the other sections there is
                // no loop clearing rows above the list length, so any extra balcony rows already
                // on the page keep their values in either branch.
                infoBox.Update(browser.SafehWnd(), "Setting Balconies", LogFileName);
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_BALCONY_STYLE0].value", "0", "Highlight", "Blur", "NoRegEx") == "NoPage")
                    return ("");
            }
            else
            {
                for (int ba = 0; ba < balconyList.Count; ba++)
                {
                    //  Balcony Type
                    //  Types - 0 - None, 20 - Concrete, 18 - Treated, 1 - Redwood, 29 - Composite
                    if (balconyList[ba].Contains("Balcony - Wood"))
                        rceBalconyType = "18";
                    else if (balconyList[ba].Contains("Balcony - Redwood"))
                        rceBalconyType = "1";
                    else if (balconyList[ba].Contains("Balcony - Concrete"))
                        rceBalconyType = "20";
                    // Balcony sqft onwards   ...
                    string[] balconySqFeet = balconyList[ba].Split(',');
                    // An entry matching none of the three balcony patterns keeps the previous
                    // rceBalconyType. Only the style and square footage are written for balconies;
                    // no percentages are set.
                    rceBalconySqFeet = CF.GetNumbersOnly(balconySqFeet[1]);
                    //  Set entry field in list
                    if (ba > 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Balconies", LogFileName);
                        if (browser.SelectListByIdExists("xtolform_w[PRI][XT_BALCONY_STYLE" + ba.ToString() + "].value", "NoRegEx") == false)
                        {
                            CF.WaitUsingTicks(0.5);
                            try
                            {
                                // Clones balcony row ba - 1 so that row ba exists before its style
                                // is set.
                                browser.Eval("javascript:addCloneGroup('XT_BALCONY_STYLE', " + (ba - 1).ToString() + ", 9, 'xtolform_w[PRI][XT_BALCONY_SQFT" + (ba - 1).ToString() + "].value', false, false)");
                            }
                            catch
                            {
                            }
                            CF.WaitUsingTicks(0.5);
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Balcony Style", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_BALCONY_STYLE" + ba.ToString() + "].value", rceBalconyType, "Highlight", "Blur", "NoRegEx", "Change") == "NoPage")
                        return ("");

                    infoBox.Update(browser.SafehWnd(), "Setting Balcony Square Feet", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_BALCONY_SQFT" + ba.ToString() + "].value", rceBalconySqFeet, "Highlight", "Change", "Blur", "NoRegEx") == "NoPage")
                        return ("");
                }
            }
            return ("");
        }

        /// <summary>
        /// Fills the same four sections for the text-box layout. Type values are written as visible
        /// option text, such as "Treated Deck", instead of numeric codes. Rows are added by
        /// clicking each section's ADD button through ButtonByImgIDClick. Every clearing loop stops
        /// at the first missing row, so rows are treated as contiguous from index 0. Every exit
        /// returns an empty string.
        /// </summary>
        private string SetPorchesNew()
        {
            //  Porches ...
            //  Porch Styles 0 - None, 5 - Concrete, 4 - Composite, 3 - Redwood, 2 - Treated
            //  Porch Hieghts 0 - 1' to 3', 1 - 3' to 5', 3 - 5' to 7', 4 - Over 7'
            for (int p = 0; p < porchList.Count; p++)
            {
                //  Types - 0 - None, 19 - Concrete, 29 - Composite, 27 - Redwood, 28 - Treated
                //  Set sq ft
                rcePorchPercentCovered = "100";
                // Porch type and covered percentage are reset to "Concrete Porch" and "100" on
                // every entry. Unlike in SetPorches, these two values never carry over from class
                // state.
                rcePorchType = "Concrete Porch";
                // The enclosed percentage follows the same rules as in SetPorches: an explicit
                // percentage under "Enclosed", "100" for a screened porch, and "0" otherwise.
                if (porchList[p].Contains("Enclosed"))
                {
                    if (porchList[p].Contains("25%"))
                        rcePorchPercentEnclosed = "25";
                    if (porchList[p].Contains("50%"))
                        rcePorchPercentEnclosed = "50";
                    if (porchList[p].Contains("75%"))
                        rcePorchPercentEnclosed = "75";
                    if (porchList[p].Contains("100%"))
                        rcePorchPercentEnclosed = "100";
                }
                else if (porchList[p].Contains("Screen"))
                    {
                    rcePorchPercentEnclosed = "100";
                }
                else                                    // Open
                    {
                    rcePorchPercentEnclosed = "0";
                }
                string[] porchSqFeet = porchList[p].Split(',');
                // The same split rule applies: the entry needs at least one comma, and only the
                // second field supplies the digits.
                rcePorchSqFeet = CF.GetNumbersOnly(porchSqFeet[1]);
                //  make sure to clone another entry
                if (p > 0)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Porches", LogFileName);
                    // The existence check looks for the style text box of row p, which is the box
                    // the add button is expected to create.
                    if (browser.TextBoxByIdExists("ATT_PORCH_SRC_" + p.ToString() + "-XT_PORCH_STYLE-VAL", "NoRegEx") == false)
                    {
                        CF.WaitUsingTicks(0.5);
                        // After the click, the 2-tick wait comes before any value is written into
                        // the new row. Decks, patios and balconies wait only 1 tick after their
                        // add buttons.
                        ButtonByImgIDClick("ATT_PORCH_SRC_ADD-button");
                        CF.WaitUsingTicks(2);
                    }
                }
                // The style box receives the "NoTab", "NoBlur" and "DownAndEnter" options, passed
                // unchanged to the helper. The 0.5-tick wait follows before the next field is
                // written.
                if (browser.TextBoxByIdSetValue("ATT_PORCH_SRC_" + p.ToString() + "-XT_PORCH_STYLE-VAL", rcePorchType, "Highlight", "NoRegEx", "NoTab", "NoBlur", "DownAndEnter") == "NoPage")
                    return ("");
                CF.WaitUsingTicks(0.5);
                infoBox.Update(browser.SafehWnd(), "Setting Porch Square Feet", LogFileName);
                // This write goes through the class's own TextBoxByIdSetValue rather than the
                // browser's, and its result is not checked. A "NoPage" at this step therefore does
                // not end the method; only the next setter's result can.
                TextBoxByIdSetValue("ATT_PORCH_SRC_" + p.ToString() + "-XT_PORCH_SQFT-VAL", rcePorchSqFeet, "Highlight", "DispatchChange", "NoRegEx");
                infoBox.Update(browser.SafehWnd(), "Setting Covered Porch Percentage", LogFileName);
                if (browser.TextBoxByIdSetValue("ATT_PORCH_SRC_" + p.ToString() + "-XT_PORCH_COVERED_PERCENT-VAL", rcePorchPercentCovered, "Highlight", "DispatchChange", "NoRegEx") == "NoPage")
                    return ("");
                infoBox.Update(browser.SafehWnd(), "Setting Enclosed Porch Percentage", LogFileName);
                if (browser.TextBoxByIdSetValue("ATT_PORCH_SRC_" + p.ToString() + "-XT_PORCH_ENCLOSED_PERCENT-VAL", rcePorchPercentEnclosed, "Highlight", "DispatchChange", "NoRegEx") == "NoPage")
                    return ("");

            }
            //  and 'clean' the extra 
            for (int p = porchList.Count; p < 10; p++)
            {
                infoBox.Update(browser.SafehWnd(), "Clearing Extra Porches", LogFileName);
                // Writes "None" into each leftover porch style box from the list length upward and
                // breaks at the first index with no box. For example, with two porches and four
                // rows on the page, rows 2 and 3 are reset and index 4 ends the loop. With an
                // empty list this starts at row 0, which covers the case that SetPorches handles
                // with a separate block.
                if ((browser.TextBoxByIdExists("ATT_PORCH_SRC_" + p.ToString() + "-XT_PORCH_STYLE-VAL", "NoRegEx") == true))
                {
                    if (browser.TextBoxByIdSetValue("ATT_PORCH_SRC_" + p.ToString() + "-XT_PORCH_STYLE-VAL", "None", "Highlight", "NoRegEx") == "NoPage")
                        return ("");
                    // The 1-tick wait after each reset is applied only in the porch clearing loop.
                    CF.WaitUsingTicks(1);
                }
                else
                    break;
            }


            //  Decks   ...
            for (int d = 0; d < deckList.Count; d++)
            {
                //  Decks
                //  Styles - 6 - None, 2 - Treated, 1 - Redwood, 5 - Concrete, 3 - Composite
                if (deckList[d].Contains("Deck - Wood"))
                    rceDeckType = "Treated Deck";
                else if (deckList[d].Contains("Deck - Redwood"))
                    rceDeckType = "Redwood Deck";
                else if (deckList[d].Contains("Deck - Composite"))
                    rceDeckType = "Polymer Deck";
                //  Deck Set Square Feet
                string[] deckSqFeet = deckList[d].Split(',');
                // If no deck pattern matched, rceDeckType keeps its earlier text. The mapping is
                // "Deck - Wood" to "Treated Deck", "Deck - Redwood" to "Redwood Deck" and "Deck -
                // Composite" to "Polymer Deck".
                rceDeckSqFeet = CF.GetNumbersOnly(deckSqFeet[1]);
                //  make sure to clone another entry
                if (d > 0)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Decks", LogFileName);
                    if (browser.TextBoxByIdExists("ATT_DECK_SRC_" + d.ToString() + "-XT_DECK_STYLE-VAL", "NoRegEx") == false)
                    {
                        CF.WaitUsingTicks(0.5);
                        // Adds deck row d by clicking the deck section's add button, then waits 1
                        // tick before filling the row.
                        ButtonByImgIDClick("ATT_DECK_SRC_ADD-button");
                        CF.WaitUsingTicks(1);
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Setting Deck Style", LogFileName);
                if (browser.TextBoxByIdSetValue("ATT_DECK_SRC_" + d.ToString() + "-XT_DECK_STYLE-VAL", rceDeckType, "Highlight", "NoRegEx", "NoTab", "NoBlur", "DownAndEnter") == "NoPage")
                    return ("");

                infoBox.Update(browser.SafehWnd(), "Setting Deck Square Feet", LogFileName);
                if (browser.TextBoxByIdSetValue("ATT_DECK_SRC_" + d.ToString() + "-XT_DECK_SQFT-VAL", rceDeckSqFeet, "Highlight", "DispatchChange", "NoRegEx") == "NoPage")
                    return ("");

                infoBox.Update(browser.SafehWnd(), "Setting Covered Deck Percentage", LogFileName);
                if (browser.TextBoxByIdSetValue("ATT_DECK_SRC_" + d.ToString() + "-XT_DECK_COVERED_PERCENT-VAL", "0", "Highlight", "DispatchChange", "NoRegEx") == "NoPage")
                    return ("");

                infoBox.Update(browser.SafehWnd(), "Setting Enclosed Deck Percentage", LogFileName);
                if (browser.TextBoxByIdSetValue("ATT_DECK_SRC_" + d.ToString() + "-XT_DECK_ENCLOSED_PERCENT-VAL", "0", "Highlight", "DispatchChange", "NoRegEx") == "NoPage")
                    return ("");

                infoBox.Update(browser.SafehWnd(), "Setting Deck Shape", LogFileName);
                // Every deck's shape is written as "Rectangle", and its covered and enclosed
                // percentages as "0" above, regardless of the entry.
                if (browser.TextBoxByIdSetValue("ATT_DECK_SRC_" + d.ToString() + "-XT_DECK_SHAPE-VAL", "Rectangle", "Highlight", "NoRegEx") == "NoPage")
                    return ("");
            }
            //  and 'clean' the extra 
            for (int d = deckList.Count; d < 10; d++)
            {
                infoBox.Update(browser.SafehWnd(), "Clearing Extra Decks", LogFileName);
                if (browser.TextBoxByIdExists("ATT_DECK_SRC_" + d.ToString() + "-XT_DECK_STYLE-VAL", "NoRegEx") == true)
                {
                    // The deck clearing call passes "DispatchChange", which the porch and patio
                    // clearing calls do not. The loop stops at the first missing deck row.
                    if (browser.TextBoxByIdSetValue("ATT_DECK_SRC_" + d.ToString() + "-XT_DECK_STYLE-VAL", "None", "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                        return ("");
                }
                else
                    break;
            }



            // Patios   ...
            for (int pa = 0; pa < patioList.Count; pa++)
            {
                //  Patios
                //  Types - 0 - None, 25 - Brick, 24 - Concrete, 26 - ?Elevated Composite, 
                //  Other - 23 ?Elevated Treated, 22 ?Elevated Concrete, 
                //  Other - 3 Treated Decking?, 
                //  Other - Conrete Slab?, 9 Paving Brick Sand?
                rcePatioType = "Treated Decking Patio";     // call it a treated decking patio
                string[] patioSqFeet = patioList[pa].Split(',');
                // Every patio is typed "Treated Decking Patio"; only its square footage comes from
                // the entry.
                rcePatioSqFeet = CF.GetNumbersOnly(patioSqFeet[1]);
                //   make sure to clone another entry
                if (pa > 0)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Patios", LogFileName);
                    if (browser.TextBoxByIdExists("ATT_PATIO_SRC_" + pa.ToString() + "-XT_PATIO_STYLE-VAL", "NoRegEx") == false)
                    {
                        CF.WaitUsingTicks(0.5);
                        // Adds patio row pa through the patio add button only when its style box
                        // is missing.
                        ButtonByImgIDClick("ATT_PATIO_SRC_ADD-button");
                        CF.WaitUsingTicks(1);
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Setting Patio Type", LogFileName);
                if (browser.TextBoxByIdSetValue("ATT_PATIO_SRC_" + pa.ToString() + "-XT_PATIO_STYLE-VAL", rcePatioType, "Highlight", "NoRegEx", "NoTab", "NoBlur", "DownAndEnter") == "NoPage")
                    return ("");

                infoBox.Update(browser.SafehWnd(), "Setting Patio Square Footage", LogFileName);
                if (browser.TextBoxByIdSetValue("ATT_PATIO_SRC_" + pa.ToString() + "-XT_PATIO_SQFT-VAL", rcePatioSqFeet, "Highlight", "DispatchChange", "NoRegEx") == "NoPage")
                    return ("");

                infoBox.Update(browser.SafehWnd(), "Setting Covered Patio Percentage", LogFileName);
                // Covered and enclosed patio percentages are fixed at "0".
                if (browser.TextBoxByIdSetValue("ATT_PATIO_SRC_" + pa.ToString() + "-XT_PATIO_COVERED_PERCENT-VAL", "0", "Highlight", "NoRegEx") == "NoPage")
                    return ("");

                infoBox.Update(browser.SafehWnd(), "Setting Enclosed Patio Percentage", LogFileName);
                if (browser.TextBoxByIdSetValue("ATT_PATIO_SRC_" + pa.ToString() + "-XT_PATIO_ENCLOSED_PERCENT-VAL", "0", "Highlight", "NoRegEx") == "NoPage")
                    return ("");

            }
            //  and 'clean' the extra 
            for (int pa = patioList.Count; pa < 10; pa++)
            {
                infoBox.Update(browser.SafehWnd(), "Clearing Extra Patios", LogFileName);
                // Patio clearing writes "None" and stops at the first index with no style box.
                if (browser.TextBoxByIdExists("ATT_PATIO_SRC_" + pa.ToString() + "-XT_PATIO_STYLE-VAL", "NoRegEx") == true)
                {
                    if (browser.TextBoxByIdSetValue("ATT_PATIO_SRC_" + pa.ToString() + "-XT_PATIO_STYLE-VAL", "None", "Highlight", "NoRegEx") == "NoPage")
                        return ("");
                }
                else
                    break;
            }



            //  Balconies   ...
            if (balconyList.Count == 0)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Balconies", LogFileName);
                // With no balconies, only row 0 is set to "None". As in SetPorches, no loop clears
                // balcony rows above the list length.
                if (browser.TextBoxByIdSetValue("ATT_BALCONY_SRC_0-XT_BALCONY_STYLE-VAL", "None", "Highlight", "NoRegEx") == "NoPage")
                    return ("");
            }
            else
            {
                for (int ba = 0; ba < balconyList.Count; ba++)
                {
                    //  Balcony Type
                    //  Types - 0 - None, 25 - Concrete, 18 - Treated, 1 - Redwood, 29 - Composite
                    if (balconyList[ba].Contains("Balcony - Wood"))
                        rceBalconyType = "Treated Balcony";
                    else if (balconyList[ba].Contains("Balcony - Redwood"))
                        rceBalconyType = "Redwood Balcony";
                    else if (balconyList[ba].Contains("Balcony - Concrete"))
                        rceBalconyType = "Suspended Concrete Balcony";
                    // Balcony sqft onwards   ...
                    string[] balconySqFeet = balconyList[ba].Split(',');
                    // "Balcony - Concrete" maps to "Suspended Concrete Balcony". An entry matching
                    // no pattern keeps the previous rceBalconyType text.
                    rceBalconySqFeet = CF.GetNumbersOnly(balconySqFeet[1]);
                    //  Set entry field in list
                    if (ba > 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Balconies", LogFileName);
                        if (browser.TextBoxByIdExists("ATT_BALCONY_SRC_" + ba.ToString() + "-XT_BALCONY_STYLE-VAL", "NoRegEx") == false)
                        {
                            CF.WaitUsingTicks(0.5);
                            // Clicks the balcony add button to create row ba before its style and
                            // square footage are written.
                            ButtonByImgIDClick("ATT_BALCONY_SRC_ADD-button");
                            CF.WaitUsingTicks(1);
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Balcony Style", LogFileName);
                    if (browser.TextBoxByIdSetValue("ATT_BALCONY_SRC_" + ba.ToString() + "-XT_BALCONY_STYLE-VAL", rceBalconyType, "Highlight", "NoRegEx", "NoTab", "NoBlur", "DownAndEnter") == "NoPage")
                        return ("");

                    infoBox.Update(browser.SafehWnd(), "Setting Balcony Square Feet", LogFileName);
                    // Balconies receive only a style and a square footage; no covered or enclosed
                    // percentages are written.
                    if (browser.TextBoxByIdSetValue("ATT_BALCONY_SRC_" + ba.ToString() + "-XT_BALCONY_SQFT-VAL", rceBalconySqFeet, "Highlight", "DispatchChange", "NoRegEx") == "NoPage")
                        return ("");
                }
            }
            return ("");
        }


    }
}
