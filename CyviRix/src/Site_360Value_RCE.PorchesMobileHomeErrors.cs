/*
 * Fills a web replacement-cost form for a mobile home through browser automation, and waits on its
 * error pages. PrimaryInformationMH enters the main data once per visit, guarded by
 * firstVisitPrimaryInformation. It then opens the attached structures, fills garages, calls
 * SetPorches, and zeroes breezeway and addition rows. SetPorchesNewWithComboBoxes fills porch,
 * deck, patio and balcony rows from the class's string lists into numbered ATT_*_SRC_n controls,
 * adding rows with each group's ADD button and setting unused rows to "None"; it works through
 * shared rce* fields, so a kind left unmatched for one row keeps the previous row's value. Each
 * page handler ends by polling until its marker control or text leaves the page or
 * QRGlobals.NextSite or CancelQuoting is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
    partial class Site_360Value_RCE : Automation.WebSiteRCE
    {
        //Most functions return an empty string unless something unexpected happens.  If the expected page isn't displayed they return 
        //"NoPage" if the dispatcher or some other function can handle the reason or just a plan error message if it is a hard stop.  If the give
        //non-empty message the bot will be terminated, otherwise processing will just suspended.

        #region RCE pages from Background bot

        private string SetPorchesNewWithComboBoxes()
        {      
            // Walks porchList, then deckList, patioList and balconyList, each entry being text
            // that names the kind and, after its first comma, the size. Every path returns "",
            // including the early exit when a setter reports "NoPage", so any later rows and
            // groups are skipped without a message.
            for (int i = 0; i < porchList.Count; i++)
            {
                // First pass derives the covered and enclosed percentages from the entry text; an
                // "Enclosed" entry takes its enclosed share from a "25%", "50%", "75%" or "100%"
                // marker and otherwise gets 0.
                if (porchList[i].Contains("Enclosed"))
                {
                    rcePorchPercentCovered = "100";
                    if (porchList[i].Contains("25%"))
                        rcePorchPercentEnclosed = "25";
                    else if (porchList[i].Contains("50%"))
                        rcePorchPercentEnclosed = "50";
                    else if (porchList[i].Contains("75%"))
                        rcePorchPercentEnclosed = "75";
                    else if (porchList[i].Contains("100%"))
                        rcePorchPercentEnclosed = "100";
                    else
                        rcePorchPercentEnclosed = "0";
                }
                else if (porchList[i].Contains("Screen"))
                {
                    rcePorchPercentCovered = "100";
                    rcePorchPercentEnclosed = "100";                        
                }
                else if (porchList[i].Contains("Covered"))
                {
                    rcePorchPercentCovered = "100";
                    rcePorchPercentEnclosed = "0";
                }
                else //Open
                {
                    rcePorchPercentCovered = "0";
                    rcePorchPercentEnclosed = "0";
                }

                // parts[1] needs at least one comma in the entry or an IndexOutOfRangeException is
                // thrown; only the text between the first and second comma is used, so for
                // "Covered Porch, 120" it is " 120", which CF.GetNumbersOnly turns into the stored
                // size.
                string[] parts = porchList[i].Split(new char[] { ',' });
                rcePorchSqFeet = CF.GetNumbersOnly(parts[1]);

                // Row 0 is taken as already on the page; a later row is added with the ADD button
                // only when its style field is absent, so rows that already exist are reused
                // rather than added again.
                if (i > 0) //First one already exists
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Porches", LogFileName);

                    if (!browser.TextBoxByIdExists("ATT_PORCH_SRC_" + i.ToString() + "-XT_PORCH_STYLE-VAL", "NoRegEx"))  //Had errors when using clone group button on RCEs  //Check for errors
                    {
                        CF.WaitUsingTicks(0.5);
                        ButtonByImgIDClick("ATT_PORCH_SRC_ADD-button");
                        CF.WaitUsingTicks(1);
                    }//if doesn't exist
                }//if Index > 0

                // Second pass over the same single entry decides the final percentages: "Screened"
                // or "Enclosed" gives 100 covered and 100 enclosed, replacing a parsed share such
                // as 25; "Covered" sets only covered to 100; "Open" gives 0 and 0; an entry
                // matching none keeps the first pass's values. The style is always "Concrete
                // Porch".
                foreach (string s in new string[] { porchList[i] })
                {
                    rcePorchType = "Concrete Porch";
                    if (s.Contains("Screened") || s.Contains("Enclosed"))
                    {
                        rcePorchPercentEnclosed = "100";
                        rcePorchPercentCovered = "100";
                    }
                    else if (s.Contains("Covered"))
                    { rcePorchPercentCovered = "100"; }
                    else if (s.Contains("Open"))
                    {
                        rcePorchPercentEnclosed = "0";
                        rcePorchPercentCovered = "0";
                    }
                }

                SetCBFieldById(string.Format("ATT_PORCH_SRC_{0}-XT_PORCH_STYLE-VAL", i), rcePorchType, false);
                CF.WaitUsingTicks(0.5);

                infoBox.Update(browser.SafehWnd(), "Setting Porch Square Feet", LogFileName);
                // Each setter returns "NoPage" when the expected page is no longer shown; the
                // method then abandons every remaining row and group.
                if (browser.TextBoxByIdSetValue(string.Format("ATT_PORCH_SRC_{0}-XT_PORCH_SQFT-VAL", i), rcePorchSqFeet, "Highlight", "DispatchChange", "NoRegEx") == "NoPage") return "";
                if (browser.TextBoxByIdSetValue(string.Format("ATT_PORCH_SRC_{0}-XT_PORCH_SQFT-VAL", i), rcePorchSqFeet, "Highlight", "DispatchChange", "NoRegEx") == "NoPage") return ""; //Site doesn't like it the first time


                infoBox.Update(browser.SafehWnd(), "Setting Covered Porch Percentage", LogFileName);
                if (browser.TextBoxByIdSetValue(string.Format("ATT_PORCH_SRC_{0}-XT_PORCH_COVERED_PERCENT-VAL", i), rcePorchPercentCovered, "Highlight", "DispatchChange", "NoRegEx") == "NoPage") return "";

                infoBox.Update(browser.SafehWnd(), "Setting Enclosed Porch Percentage", LogFileName);
                if (browser.TextBoxByIdSetValue(string.Format("ATT_PORCH_SRC_{0}-XT_PORCH_ENCLOSED_PERCENT-VAL", i), rcePorchPercentEnclosed, "Highlight", "DispatchChange", "NoRegEx") == "NoPage") return "";
            }//for each porch

            // Rows from porchList.Count up to 9 that exist on the page get style "None", so with
            // two porches rows 2 to 9 are checked; ten rows is the most handled, and an empty list
            // also clears row 0.
            for (int i = porchList.Count; i < 10; i++) //The first one should exist so you don't have to create it
            {
                infoBox.Update(browser.SafehWnd(), "Clearing Extra Porches", LogFileName);
                if (browser.TextBoxByIdExists(string.Format("ATT_PORCH_SRC_{0}-XT_PORCH_STYLE-VAL", i), "NoRegEx"))
                {
                    SetCBFieldById(string.Format("ATT_PORCH_SRC_{0}-XT_PORCH_STYLE-VAL", i), "None", false);
                    CF.WaitUsingTicks(1);
                }//if exists
            }//for each

            #region Decks
            // "Deck - Wood", "Deck - Redwood" and "Deck - Composite" map to the site's style
            // names; an entry matching none keeps rceDeckType from the previous deck or from
            // earlier state.
            for (int i = 0; i < deckList.Count; i++)
            {
                if (deckList[i].Contains("Deck - Wood"))
                { rceDeckType = "Treated Deck"; }
                else if (deckList[i].Contains("Deck - Redwood"))
                { rceDeckType = "Redwood Deck"; }
                else if (deckList[i].Contains("Deck - Composite"))
                { rceDeckType = "Polymer Deck"; }

                string[] parts = deckList[i].Split(new char[] { ',' });
                rceDeckSqFeet = CF.GetNumbersOnly(parts[1]);

                if (i > 0) //First one already exists
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Decks", LogFileName);

                    if (!browser.TextBoxByIdExists(string.Format("ATT_DECK_SRC_{0}-XT_DECK_STYLE-VAL", i), "NoRegEx"))  //Had errors when using clone group button on RCEs  //Check for errors
                    {
                        CF.WaitUsingTicks(0.5);
                        ButtonByImgIDClick("ATT_DECK_SRC_ADD-button");
                        CF.WaitUsingTicks(1);
                    }
                }//if Index > 0
                infoBox.Update(browser.SafehWnd(), "Setting Deck Style", LogFileName);
                SetCBFieldById(string.Format("ATT_DECK_SRC_{0}-XT_DECK_STYLE-VAL", i), rceDeckType, false);
                CF.WaitUsingTicks(1);


                infoBox.Update(browser.SafehWnd(), "Setting Deck Square Feet", LogFileName);
                if (browser.TextBoxByIdSetValue(string.Format("ATT_DECK_SRC_{0}-XT_DECK_SQFT-VAL", i), rceDeckSqFeet, "Highlight", "DispatchChange", "NoRegEx") == "NoPage") return "";

                infoBox.Update(browser.SafehWnd(), "Setting Covered Deck Percentage", LogFileName);
                // Decks are always entered as 0% covered, 0% enclosed and, further down,
                // "Rectangle" shape, whatever the entry text says.
                if (browser.TextBoxByIdSetValue(string.Format("ATT_DECK_SRC_{0}-XT_DECK_COVERED_PERCENT-VAL", i), "0", "Highlight", "DispatchChange", "NoRegEx") == "NoPage") return "";

                infoBox.Update(browser.SafehWnd(), "Setting Enclosed Deck Percentage", LogFileName);
                if (browser.TextBoxByIdSetValue(string.Format("ATT_DECK_SRC_{0}-XT_DECK_ENCLOSED_PERCENT-VAL", i), "0", "Highlight", "DispatchChange", "NoRegEx") == "NoPage") return "";

                infoBox.Update(browser.SafehWnd(), "Setting Deck Shape", LogFileName);
                SetCBFieldById(string.Format("ATT_DECK_SRC_{0}-XT_DECK_SHAPE-VAL", i), "Rectangle", false);
            }//for each deck
            //Empty out remaining decks
            for (int i = deckList.Count; i < 10; i++)
            {
                // Same clearing as for porches, but without the one-tick pause after each "None".
                infoBox.Update(browser.SafehWnd(), "Clearing Extra Decks", LogFileName);
                if (browser.TextBoxByIdExists(string.Format("ATT_DECK_SRC_{0}-XT_DECK_STYLE-VAL", i), "NoRegEx"))
                {
                    SetCBFieldById(string.Format("ATT_DECK_SRC_{0}-XT_DECK_STYLE-VAL", i), "None", false);
                }//if exists
            }
            #endregion Decks

            #region Patios

            // Every patio gets the same style; only its size comes from the entry.
            for (int i = 0; i < patioList.Count; i++)
            {
                rcePatioType = "Treated Decking Patio";

                string[] parts = patioList[i].Split(new char[] { ',' });
                rcePatioSqFeet = CF.GetNumbersOnly(parts[1]);

                if (i > 0) //First one already exists
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Patios", LogFileName);

                    if (!browser.TextBoxByIdExists(string.Format("ATT_PATIO_SRC_{0}-XT_PATIO_STYLE-VAL", i), "NoRegEx"))  //Had errors when using clone group button on RCEs  //Check for errors
                    {
                        CF.WaitUsingTicks(0.5);
                        ButtonByImgIDClick("ATT_PATIO_SRC_ADD-button");
                        CF.WaitUsingTicks(1);
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Patio Type", LogFileName);
                SetCBFieldById(string.Format("ATT_PATIO_SRC_{0}-XT_PATIO_STYLE-VAL", i), rcePatioType, false);

                infoBox.Update(browser.SafehWnd(), "Setting Patio Square Footage", LogFileName);
                if (browser.TextBoxByIdSetValue(string.Format("ATT_PATIO_SRC_{0}-XT_PATIO_SQFT-VAL", i), rcePatioSqFeet, "Highlight", "DispatchChange", "NoRegEx") == "NoPage") return "";

                infoBox.Update(browser.SafehWnd(), "Setting Covered Patio Percentage", LogFileName);
                // Unlike the other groups, the patio percentage fields are set without the
                // "DispatchChange" option.
                if (browser.TextBoxByIdSetValue(string.Format("ATT_PATIO_SRC_{0}-XT_PATIO_COVERED_PERCENT-VAL", i), "0", "Highlight", "NoRegEx") == "NoPage") return "";

                infoBox.Update(browser.SafehWnd(), "Setting Enclosed Patio Percentage", LogFileName);
                if (browser.TextBoxByIdSetValue(string.Format("ATT_PATIO_SRC_{0}-XT_PATIO_ENCLOSED_PERCENT-VAL", i), "0", "Highlight", "NoRegEx") == "NoPage") return "";
            }//for each patio
             //Empty out remaining patios
            for (int i = patioList.Count; i < 10; i++)
            {
                infoBox.Update(browser.SafehWnd(), "Clearing Extra Patios", LogFileName);
                if (browser.TextBoxByIdExists(string.Format("ATT_PATIO_SRC_{0}-XT_PATIO_STYLE-VAL", i), "NoRegEx"))
                {
                    SetCBFieldById(string.Format("ATT_PATIO_SRC_{0}-XT_PATIO_STYLE-VAL", i), "None", false);
                }//if exists
            }
            #endregion Patios

            #region Balconies
            // With no balconies only row 0 is set to "None"; in neither branch are rows past the
            // list cleared, unlike porches, decks and patios.
            if (balconyList.Count == 0)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Balconies", LogFileName);
                SetCBFieldById("ATT_BALCONY_SRC_0-XT_BALCONY_STYLE-VAL", "None", false);
            }
            else
            {
                for (int i = 0; i < balconyList.Count; i++)
                {
                    // Wood, Redwood and Concrete balconies map to site style names; an unmatched
                    // entry keeps rceBalconyType from the previous row or earlier state.
                    if (balconyList[i].Contains("Balcony - Wood"))
                    { rceBalconyType = "Treated Balcony"; }
                    else if (balconyList[i].Contains("Balcony - Redwood"))
                    { rceBalconyType = "Redwood Balcony"; }
                    else if (balconyList[i].Contains("Balcony - Concrete"))
                    { rceBalconyType = "Suspended Concrete Balcony"; }

                    string[] parts = balconyList[i].Split(new char[] { ',' });
                    rceBalconySqFeet = CF.GetNumbersOnly(parts[1]);

                    if (i > 0) //First one already exists
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Balconies", LogFileName);

                        if (!browser.TextBoxByIdExists(string.Format("ATT_BALCONY_SRC_{0}-XT_BALCONY_STYLE-VAL", i), "NoRegEx"))  //Had errors when using clone group button on RCEs  //Check for errors
                        {
                            CF.WaitUsingTicks(0.5);
                            ButtonByImgIDClick("ATT_BALCONY_SRC_ADD-button");
                            CF.WaitUsingTicks(1);
                        }
                    }//if Index > 0

                    infoBox.Update(browser.SafehWnd(), "Setting Balcony Style", LogFileName);
                    SetCBFieldById(string.Format("ATT_BALCONY_SRC_{0}-XT_BALCONY_STYLE-VAL", i), rceBalconyType, false);

                    infoBox.Update(browser.SafehWnd(), "Setting Balcony Square Feet", LogFileName);
                    if (browser.TextBoxByIdSetValue(string.Format("ATT_BALCONY_SRC_{0}-XT_BALCONY_SQFT-VAL", i), rceBalconySqFeet, "Highlight", "DispatchChange", "NoRegEx") == "NoPage") return "";
                }//foreach balcony
            }//if empty balcony list
            #endregion Balconies

            return "";
        }


        /// <summary>
        /// Enters the mobile-home primary data only on the first call, clearing the flag at once so
        /// a later call skips straight to waiting. Values come from ho, mh, mhConfig,
        /// qualityCategory, condition and the class's garage and carport fields. A "NoPage" result
        /// from any checked setter returns "" immediately and leaves the remaining fields unset.
        /// </summary>
        private string PrimaryInformationMH()
        {
            if (firstVisitPrimaryInformation)
            {
                //Many of these don't worry about HighLight result, because it they are hidden we don't want to concern ourselves with updating them
                browser.WaitForComplete(10);
                CF.WaitUsingTicks(2);
                firstVisitPrimaryInformation = false;
                // Set when a site dialog says the supplemental value section is required; further
                // down it stops the supplemental-value checkbox from being clicked.
                bool supplementalValueRequired = false;

                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                // Values go in by element id through jQuery with "Change" and "Blur" raised; the
                // configuration and foundation setters raise only "Change".
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_YEAR_BUILT].value", ho.YearBuilt, "Highlight", "NoRegEx", "Change", "Blur") == "NoPage") return "";

                infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName);
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_USER_TOTAL_SF].value", ho.SquareFeet, "Highlight", "NoRegEx", "Change", "Blur") == "NoPage") return "";

                infoBox.Update(browser.SafehWnd(), "Setting Mobile Home Configuration", LogFileName);
                if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_C].fdeList[0].id", mhConfig, "Highlight", "NoRegEx", "Change") == "NoPage") return "";

                // The foundation is filled only if its list is on the page, followed by a two-tick
                // wait before the next field.
                if (browser.SelectListByIdExists("xtolform_w[PRI][XTOL_F].fdeList[0].id"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName);
                    // Foundation maps to one or two rows whose values add to 100: "Slab" gives
                    // XT_F_CS 100; "Crawl Space (25%)" gives XT_F_CS 75 plus XT_F_CR 25; "Crawl
                    // Space (50%)" gives 50 and 50; "Crawl Space (100%)" and "Open Foundation"
                    // give XT_F_CR 100; "Piers (elevated)" gives XT_F_E 100; "Basement" gives
                    // XT_F_B 100. Any other value leaves the control unchanged.
                    switch (ho.FoundationType)
                    {
                        case "Slab":
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[0].id", "XT_F_CS", "Highlight", "NoRegEx", "Change") == "NoPage") return "";
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[0].value", "100", "Highlight", "NoRegEx", "Change") == "NoPage") return "";
                            break;
                        case "Crawl Space (25%)":
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[0].id", "XT_F_CS", "Highlight", "NoRegEx", "Change") == "NoPage") return "";
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[0].value", "75", "Highlight", "NoRegEx", "Change") == "NoPage") return "";
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[1].id", "XT_F_CR", "Highlight", "NoRegEx", "Change") == "NoPage") return "";
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[1].value", "25", "Highlight", "NoRegEx", "Change") == "NoPage") return "";

                            break;
                        case "Crawl Space (50%)":
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[0].id", "XT_F_CS", "Highlight", "NoRegEx", "Change") == "NoPage") return "";
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[0].value", "50", "Highlight", "NoRegEx", "Change") == "NoPage") return "";
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[1].id", "XT_F_CR", "Highlight", "NoRegEx", "Change") == "NoPage") return "";
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[1].value", "50", "Highlight", "NoRegEx", "Change") == "NoPage") return "";

                            break;
                        case "Crawl Space (100%)":
                        case "Open Foundation":
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[0].id", "XT_F_CR", "Highlight", "NoRegEx", "Change") == "NoPage") return "";
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[0].value", "100", "Highlight", "NoRegEx", "Change") == "NoPage") return "";
                            break;
                        case "Piers (elevated)":
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[0].id", "XT_F_E", "Highlight", "NoRegEx", "Change") == "NoPage") return "";
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[0].value", "100", "Highlight", "NoRegEx", "Change") == "NoPage") return "";
                            break;
                        case "Basement":
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[0].id", "XT_F_B", "Highlight", "NoRegEx", "Change") == "NoPage") return "";
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XTOL_F].fdeList[0].value", "100", "Highlight", "NoRegEx", "Change") == "NoPage") return "";
                            break;
                    }
                    CF.WaitUsingTicks(2);
                }//if Foundation control exists

                #region Mobile Home overall information
                // Manufacturer, model, width and floor-plan details are entered only when mh is
                // set; with mh null the code goes straight to quality and condition.
                if (mh != null)
                {
                    if (!string.IsNullOrEmpty(mh.Manufacturer))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Mobile Home Manufacturer", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery("NADA_MANUFACTURER", mh.Manufacturer, "Highlight", "NoRegEx", "Change", "Blur") == "NoPage") return "";
                    }

                    // Choosing the manufacturer, and again the model, may raise a browser dialog;
                    // it is closed each time so automation can continue, after its text is checked
                    // for the supplemental-value requirement.
                    if (browser.DialogBoxExist("Message from webpage"))
                    {
                        if (browser.GetDialogText().Contains("the Supplemental Value Section is required"))
                        {
                            supplementalValueRequired = true;
                        }
                        browser.CloseDialogNoTitle();
                    }

                    // A blank model is sent as "Unknown".
                    string modelToUse = (!string.IsNullOrEmpty(mh.Model)) ? mh.Model : "Unknown";


                    //Error could probably occur here if model isn't in the list later on.
                    infoBox.Update(browser.SafehWnd(), "Setting Mobile Home Model", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery("NADA_MODEL", modelToUse, "Highlight", "NoRegEx", "Change", "Blur") == "NoPage") return "";

                    CF.WaitUsingTicks(1);
                    if (browser.DialogBoxExist("Message from webpage"))
                    {
                        if (browser.GetDialogText().Contains("the Supplemental Value Section is required"))
                        {
                            supplementalValueRequired = true;
                        }
                        browser.CloseDialogNoTitle();
                    }

                    if (!string.IsNullOrEmpty(mh.Width))
                    {
                        // Widths 27, 39, 41 and 45 are sent unchanged; any other goes through
                        // GetMHWidth, which rounds odd numbers up, so "13" becomes "14" and "16"
                        // stays "16"; without this bypass 27 would become 28.
                        string widthToUse = (mh.Width == "27" || mh.Width == "39" || mh.Width == "41" || mh.Width == "45") ? mh.Width : GetMHWidth(mh.Width);  //else use the width, give perfect widths
                        infoBox.Update(browser.SafehWnd(), "Setting Mobile Home Width", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_NADA_TOTAL_WIDTH].value", widthToUse, "Highlight", "NoRegEx", "Change", "Blur") == "NoPage") return "";
                    }


                    // More than one option means the model asks for a floor plan; the first entry
                    // is used unless it is blank, then the second. After it is chosen, the main
                    // width (same width rule) and length fields are filled.
                    List<string> floorPlanOptions = browser.SelectListByIdGetAllSelectionsReturnList("xtolform_w[PRI][XT_NADA_FLOOR_PLAN].value");
                    if (floorPlanOptions.Count > 1) //If model brings up "select your floor plan"

                    {
                        floorPlan = (!string.IsNullOrWhiteSpace(floorPlanOptions[0])) ? floorPlanOptions[0] : floorPlanOptions[1]; //Sometimes the first one is blank

                        infoBox.Update(browser.SafehWnd(), "Setting Mobile Home Floor Plan", LogFileName);
                        if (browser.SelectListByIdSetBySelection("xtolform_w[PRI][XT_NADA_FLOOR_PLAN].value", floorPlan, "Highlight", "NoRegEx", "Change", "Blur", "DispatchChange") == "NoPage") return "";

                        if (!string.IsNullOrEmpty(mh.Width))
                        {
                            string widthToUse = (mh.Width == "27" || mh.Width == "39" || mh.Width == "41" || mh.Width == "45") ? mh.Width : GetMHWidth(mh.Width);  //else use the width, give perfect widths
                            infoBox.Update(browser.SafehWnd(), "Setting Mobile Home Width", LogFileName);
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_NADA_MAIN_WIDTH].value", widthToUse, "Highlight", "NoRegEx", "Change", "Blur") == "NoPage") return "";
                        }

                        if (!string.IsNullOrEmpty(mh.Length))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Mobile Home Length", LogFileName);
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_NADA_MAIN_LENGTH].value", mh.Length, "Highlight", "NoRegEx", "Change", "Blur") == "NoPage") return "";
                        }
                    }//if floor plan options                                        
                }//if manual MH                                        


                //This was inside the "if manual edit" condition section, taken out so it doesn't
                //jam up mobile homes with no NADA (would never hit the rest of SetPrimaryInformationNewHO_MH otherwise
                if (!string.IsNullOrEmpty(qualityCategory))
                {
                    // Quality is set only when qualityCategory is non-empty; the supplemental
                    // checkbox is clicked beforehand only if no dialog demanded that section.
                    if (!supplementalValueRequired) //Can be set before doing anything
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Supplemental Value", LogFileName);
                        if (browser.ControlByIdClickUsingJQuery("xtolform_w[PRI][XT_NADA_USE_SVS].value", "Highlight", "NoRegEx", "Change", "Blur") == "NoPage") return "";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Quality Category", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_NADA_QUALITY].value", qualityCategory, "Highlight", "NoRegEx", "Change", "Blur") == "NoPage") return "";
                }

                if (browser.SelectListByIdExists("xtolform_w[PRI][XT_NADA_CONDITION].value"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Condition", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_NADA_CONDITION].value", condition, "Highlight", "NoRegEx", "Change", "Blur") == "NoPage") return "";
                }

                // The garage, breezeway and addition controls below are looked up only after this
                // click and a two-tick wait.
                infoBox.Update(browser.SafehWnd(), "Opening Attached Structures", LogFileName);
                if (browser.ImageByIdClick("IMG_ATTACHED_STRUCTURES", "Highlight", "NoRegEx") == "NoPage") return "";

                CF.WaitUsingTicks(2);

                if (browser.SelectListByIdExists("xtolform_w[PRI][XT_GARAGE_CARS0].value"))
                {

                    // Garages whose Type contains "Detach" are skipped, so iIndex numbers only
                    // attached ones: a list of Attached, Detached, Carport fills rows 0 and 1.
                    // Every garage's Type must be non-null, since Contains is called on it.
                    int attachCount = (from x in ho.GarageList where !x.Type.Contains("Detach") select x).Count();

                    if (attachCount > 0)
                    {
                        int iIndex = 0;
                        for (int i = 0; i < ho.GarageList.Count; i++)
                        {
                            if (ho.GarageList[i].Type.Contains("Detach")) continue;
                            if (iIndex > 0)
                            {
                                // A missing style list for row iIndex means that row is not on the
                                // page yet; the page's addCloneGroup script is run on the previous
                                // row, and any exception from it is ignored.
                                if (!browser.SelectListByIdExists("xtolform_w[PRI][XT_GARAGE_STYLE" + iIndex + "].value", "NoRegEx")) //Had errors when using clone group button on RCEs  //Check for errors
                                {
                                    CF.WaitUsingTicks(.5);
                                    try
                                    {
                                        browser.Eval("javascript:addCloneGroup('XT_GARAGE_CARS', " + (iIndex - 1) + ", 9, 'xtolform_w[PRI][XT_GARAGE_CARS" + (iIndex - 1) + "].value', false, true)");
                                    }
                                    catch { }

                                    CF.WaitUsingTicks(.5);
                                }//if garage style doesn't exist
                            } //if Not First Index

                            infoBox.Update(browser.SafehWnd(), "Setting Garage Capacity", LogFileName);
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_GARAGE_CARS" + iIndex + "].value", GetGarageCapacity(ho.GarageList[i].Capacity), "Highlight", "NoRegEx", "Change", "Blur") == "NoPage") return "";

                            // SetGarageStyle fills the garageStyle field that the next setter
                            // reads, so it must run first.
                            SetGarageStyle(ho.GarageList[i].Type);
                            infoBox.Update(browser.SafehWnd(), "Setting Garage Style", LogFileName);
                            if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_GARAGE_STYLE" + iIndex + "].value", garageStyle, "Highlight", "NoRegEx", "Change", "Blur") == "NoPage") return "";

                            // Carport rows get walls and, when present, storage, and these results
                            // are not checked for "NoPage"; other types set living area above only
                            // when garagePercent is non-empty and the control exists.
                            if (ho.GarageList[i].Type.Contains("Carport"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Carports", LogFileName);
                                browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_NUM_CARPORT_WALLS" + iIndex + "].value", carportWalls, "Highlight", "NoRegEx", "Change", "Blur");
                                if (!string.IsNullOrEmpty(carportStorage))
                                    browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_CARPORT_STORAGE" + iIndex + "].value", carportStorage, "Highlight", "NoRegEx", "Change", "Blur");
                            }
                            else if (!string.IsNullOrEmpty(garagePercent))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Garage with Living Area above", LogFileName);
                                if (browser.SelectListByIdExists("xtolform_w[PRI][XT_LIVING_ABOVE_GARAGE" + iIndex + "].value"))
                                {
                                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_LIVING_ABOVE_GARAGE" + iIndex + "].value", garagePercent, "Highlight", "NoRegEx", "Change", "Blur") == "NoPage") return "";
                                }
                            }
                            iIndex++;
                        }//for each garage in garage list
                    }//if attached garage count > 0
                    else
                    {
                        // With no attached garages, row 0's capacity is set to "0" and the result
                        // is not checked.
                        infoBox.Update(browser.SafehWnd(), "Setting Garages to None", LogFileName);
                        browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_GARAGE_CARS0].value", "0", "Highlight", "NoRegEx", "Change", "Blur");
                    }//no garages
                }//if garage exists

                // SetPorches's result is not checked, so the breezeway and addition steps run
                // regardless.
                SetPorches();

                // Breezeway row 0 and the site-built addition are each set to "0" only when their
                // controls exist.
                if (browser.SelectListByIdExists("xtolform_w[PRI][XT_BREEZEWAY_STYLE0].value"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Breezeway", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[PRI][XT_BREEZEWAY_STYLE0].value", "0", "Highlight", "NoRegEx", "Change", "Blur") == "NoPage") return "";
                }

                if (browser.SelectListByIdExists("xtolform_w[MM_ADDITION_0][XT_RT].value"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Site Built Addition", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery("xtolform_w[MM_ADDITION_0][XT_RT].value", "0", "Highlight", "NoRegEx", "Change", "Blur") == "NoPage") return "";
                }

            }//if first visit
            #endregion
            // Reached on every call, first visit or not; then polls every 0.1 tick while the
            // year-built box stays on the page, until the user leaves it or quoting is skipped or
            // cancelled, and always returns "".
            infoBox.Update(browser.SafehWnd(), "RCE page complete. Verify and Updated Mobile Features and Click Calculate", LogFileName, true);

            while (browser.TextBoxByIdExists("xtolform_w[PRI][XT_YEAR_BUILT].value") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(.1);
            return "";
        }//PrimaryInformationMH

        /// <summary>
        /// Rounds a width up to the next even integer: 13 gives 14, 14 stays 14. If
        /// CF.ConvertStringToInteger throws, the input string is returned unchanged.
        /// </summary>
        private string GetMHWidth(string width)
        {
            try
            {
                int width2 = CF.ConvertStringToInteger(width);
                width2 += width2 % 2; //Bump up to the next even number
                return width2.ToString();
            }
            catch { return width; }
        }

        /// <summary>
        /// In hands-free mode, clicks Ignore and Continue when the ignore-warning button is
        /// present, then always Calculate; otherwise asks the user to act. Either way it polls once
        /// per tick while the ignore checkbox is on the page, stops early on NextSite or
        /// CancelQuoting, and returns "".
        /// </summary>
        private string ErrorPage()
        {
            if (handsFree)
            {
                if (browser.ButtonByIdExists("PRI-XTOL_HA-ignore-warning"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Ignore", LogFileName);
                    browser.ButtonByIdClick("PRI-XTOL_HA-ignore-warning", "Highlight");
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                    browser.ButtonByIdClick("iv360-error-panel-continue", "Highlight");
                }

                infoBox.Update(browser.SafehWnd(), "Clicked Calculate", LogFileName);
                browser.LinkByTextClick("Calculate", "Highlight", "NoRegEx");                
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Fix errors or Click Ignore, then click Calculate", LogFileName, true);
            }


            while (browser.CheckBoxByIdExists("xtolform_w[PRI][XT_IGNORE_XTOL_EWF_5].value") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            return "";
        }//ErrorPage()


        /// <summary>
        /// In hands-free mode marks the estimate completed and closes the browser unless rceInFrame
        /// is set; otherwise asks the user to act. It then polls each tick while the
        /// technical-error text, matched as a regular expression, is on the page, and returns "".
        /// </summary>
        private string TechnicalErrorPage()
        {
            if (handsFree) //User wants to automatically wrap up this page?
            {
                rceCompleted = true;
                if (!rceInFrame)
                    browser.Close();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Fix errors or Click Ignore, then click Calculate", LogFileName, true);
            }//if-else hands free

            while (browser.ElementByTextExists("A technical error has occurred", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            return "";
        }//TechnicalErrorPage()


        /// <summary>
        /// Returns the errorMsg field whenever CheckForError returns false, else "". Because
        /// errorMsg is a class field filled through the out argument, its value stays set for later
        /// code too.
        /// </summary>
        private string NewErrorPage()
        {
            if (!CheckForError(out errorMsg, 3)) return errorMsg;
            return "";
        }//NewErrorPage()


        #endregion

    }//class
}//namespace
