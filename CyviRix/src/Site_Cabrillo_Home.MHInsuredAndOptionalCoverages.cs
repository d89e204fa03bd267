/*
 * Drives the mobile home quoting pages of a carrier website through browser automation, filling
 * each page from quote data held in class fields. Each page method writes a status line to infoBox
 * and fills its fields only on the first call, using a per-page visited flag. It then polls every
 * tick until a marker text or control leaves the page, or until QRGlobals.CancelQuoting or
 * QRGlobals.NextSite is set. Controls are found by label into the shared controlId field, and a
 * field is filled only when that lookup gives a non-empty id. When a browser call reports
 * "NoPage", the method stops early. Values missing from the data are asked for in FormFixComboBox
 * dialogs, and GetCoverageCForMobileHome limits coverage C relative to coverage A.
 */
namespace CyviRix
{
    using OpenQA.Selenium;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Automation;

    public sealed partial class Site_Cabrillo_Home : WebSitePropertyCarrier
    {
        #region Mobile Home

        #region Custom Methods

        /// <summary>
        /// Returns coverage C as a string, limited according to formType. MDP forms cap C at
        /// coverage A and then at 5000. Other forms keep zero as given and otherwise hold C between
        /// 25% and 50% of A. Only values that need changing are rebuilt, so a value already in
        /// range comes back as the same string that was passed in.
        /// </summary>
        private string GetCoverageCForMobileHome(string coverageC, string coverageA)
        {
            // int.Parse throws a FormatException on empty or non-integer text such as "5000.00",
            // so both inputs must be whole-number strings.
            int intCoverageC = int.Parse(coverageC), intCoverageA = int.Parse(coverageA);
            if (formType.Contains("MDP"))
            {
                // The first MDP check also lowers intCoverageC, so the second check sees the capped
                // value. With C=8000 and A=3000 the first check sets "3000", and the second check
                // leaves it.
                if (intCoverageC > intCoverageA)
                    coverageC = (intCoverageC = intCoverageA).ToString();
                // This check compares the number but does not update intCoverageC. Nothing reads
                // that number afterwards, so this is harmless. Example: C=6000 and A=10000 pass
                // the first check and return "5000".
                if (intCoverageC > 5000)
                    coverageC = "5000";
            }
            else
            {
                // Zero coverage C skips the 25% floor below and comes back unchanged as "0".
                if (intCoverageC == 0)
                    return coverageC;
                // The product is a double and the cast truncates toward zero. Example: A=30001 and
                // C=20000 give a ceiling of 15000.5, so the result is "15000".
                if (intCoverageC > (intCoverageA * 0.5))
                {
                    intCoverageC = (int)(intCoverageA * 0.5);
                    coverageC = intCoverageC.ToString();
                    return coverageC;
                }
                // Example: A=100000 and C=10000 give a floor of 25000, so the result is "25000".
                // With C=30000 the value is between 25000 and 50000, so neither branch runs and
                // the original string is returned.
                if (intCoverageC < (intCoverageA * 0.25))
                {
                    intCoverageC = (int)(intCoverageA * 0.25);
                    coverageC = intCoverageC.ToString();
                    return coverageC;
                }
            }
            return coverageC;
        }

        /// <summary>
        /// Fills the insured page: named insured type, name, date of birth, roof, make, occupancy,
        /// acreage, tie-down, farm and land questions, flood questions, losses and foundation. Some
        /// answers come from the user through dialogs. It then waits for the user to click Next. It
        /// returns "NoPage" when most browser calls report a missing page, and "" otherwise.
        /// </summary>
        private String MHInsured()
        {
            infoBox.Update(browser.SafehWnd(), "Mobile Home - Insured Page", LogFileName, false);
            // The flag is set before any field is touched. A later call for the same quote skips
            // all filling and only waits, so entries the user has since corrected are not
            // overwritten.
            if (!MHInsuredVisited)
            {
                MHInsuredVisited = true;
                if (browser.RadioButtonByNameExists("iscorp_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Named Insured Business or Corporation", LogFileName, false);
                    // This check-and-return pattern repeats for each field. A "NoPage" result from
                    // the browser helper ends the page at once instead of continuing to fill.
                    if (browser.RadioButtonByNameAndValueClick("iscorp_1", entityCorporation, "Highlight").Equals("NoPage")) return "NoPage";
                }
                // controlId is a shared field that each lookup overwrites, so it only holds the id
                // of the most recent lookup.
                controlId = SetTextboxIdByLabel("First Name", "FirstName", false);
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, client.NameFirst, "Highlight").Equals("NoPage")) return "NoPage";
                }
                controlId = SetTextboxIdByLabel("Last Name", "LastName", false);
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, client.NameLast, "Highlight").Equals("NoPage")) return "NoPage";
                }
                // Only the first character of the middle name is sent, because the field is an
                // initial. Checking for empty first keeps Substring(0, 1) from being called on an
                // empty string.
                if (!String.IsNullOrEmpty(client.NameMiddle))
                {
                    controlId = SetTextboxIdByLabel("Middle Initial", "Middle", false);
                    if (!String.IsNullOrEmpty(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Middle Initial", LogFileName, false);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, client.NameMiddle.Substring(0, 1), "Highlight").Equals("NoPage")) return "NoPage";
                    }
                }
                if (!String.IsNullOrEmpty(dateOfBirth))
                {
                    controlId = SetTextboxIdByLabel("Applicant's Date of Birth", "dob", false);
                    if (!String.IsNullOrEmpty(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
                        // The date of birth is typed key by key through
                        // TextBoxByIdTypeUsingKeyboard, while the other text fields set their
                        // value through jQuery.
                        if (browser.TextBoxByIdTypeUsingKeyboard(controlId, dateOfBirth, .01, "Highlight").Equals("NoPage")) return "NoPage";
                    }
                }
                controlId = SetTextboxIdByLabel("Roof Age", "RoofAge", false);
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Age", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, roofage, "Highlight", "NoRegEx").Equals("NoPage")) return "NoPage";
                }
                controlId = SetSelectListIdByLabel("Roof Type", "RoofMaterial");
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, roofMaterial, "Highlight", "NoRegEx").Equals("NoPage")) return "NoPage";
                }
                controlId = SetSelectListIdByLabel("Make", "make");
                if (!String.IsNullOrEmpty(controlId))
                {
                    // The dialog offers the options the site's Make list actually contains, so the
                    // user's choice can be passed straight to SelectListByIdSetBySelection.
                    List<string> makes = browser.SelectListByIdGetAllSelectionsReturnList(controlId);
                    // The user is asked only when mhManufacturer is empty. Because mhManufacturer
                    // is a field, the chosen value is kept for any later use in this quote.
                    if (String.IsNullOrEmpty(mhManufacturer))
                    {
                        infoBox.Update(browser.SafehWnd(), "Please Select Mobile Home Manufacturer", LogFileName, true);
                        SetCoordinates();
                        String windowMessage = "Please Select Mobile Home Manufacturer.";

                        if (!String.IsNullOrEmpty(mh.Manufacturer))
                        {
                            // Shows the manufacturer stored in BelmeRo as a hint, since it may
                            // not appear verbatim in the site's list.
                            windowMessage = windowMessage + "  Manufacturer in BelmeRo is " + mh.Manufacturer + ".";
                        }
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = windowMessage;
                        CB.cboComboBox.DataSource = makes;
                        CB.lblEntry.Text = "Manufacturer:";
                        CB.cboComboBox.SelectedItem = "";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        // If the dialog is closed with no text, mhManufacturer stays empty, and
                        // the check below leaves the Make list unset.
                        mhManufacturer = CB.cboComboBox.Text;
                        CB = null;
                    }
                    if (!String.IsNullOrEmpty(mhManufacturer))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Mobile Home Manufacturer", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(controlId, mhManufacturer, "Highlight", "NoRegEx", "FireJQChg").Equals("NoPage")) return "NoPage";
                    }
                }
                controlId = SetTextboxIdByLabel("No. of Continuous Months Home is Occupied Per Year", "monthsOccupied", false);
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting number of Months Occupied in a Year", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, mthsOccupiedTotal, "Highlight", "NoRegEx").Equals("NoPage")) return "NoPage";
                }
                controlId = SetSelectListIdByLabel("Number of Household Occupants?", "occupants");
                if (!String.IsNullOrEmpty(controlId))
                {
                    // Unlike the manufacturer, the occupant count is always asked for when the
                    // list exists. The dialog starts on the current numberOfOccupants, and the
                    // answer replaces it.
                    List<string> occupants = browser.SelectListByIdGetAllSelectionsReturnList(controlId);
                    infoBox.Update(browser.SafehWnd(), "Please Select Number of Household Occupants", LogFileName, true);
                    SetCoordinates();
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Number of Househould Occupants";
                    CB.cboComboBox.DataSource = occupants;
                    CB.lblEntry.Text = "Number of Household Occupants: ";
                    CB.cboComboBox.SelectedItem = numberOfOccupants;
                    CB.TopMost = true;
                    CB.ShowDialog();
                    numberOfOccupants = CB.cboComboBox.Text;
                    CB = null;

                    infoBox.Update(browser.SafehWnd(), "Setting Number of Household Occupants", LogFileName, false);
                    // The occupant count is matched against the options by partial match rather
                    // than exact selection.
                    if (browser.SelectListByIdSetBySelectionPartialMatch(controlId, numberOfOccupants, "Highlight", "NoRegEx", "FireJQChg").Equals("NoPage")) return "NoPage";
                }
                controlId = SetTextboxIdByLabel("Acreage?", "acres", false);
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Acreage", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, acreage, "Highlight", "NoRegEx").Equals("NoPage")) return "NoPage";
                }
                if (browser.RadioButtonByNameExists("tiedown_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mobile Home Tie Down", LogFileName, false);
                    // TieDownCompliant is turned into "true" or "false" through
                    // ToString().ToLower() to match the radio values the site uses, assuming it is
                    // a bool.
                    if (browser.RadioButtonByNameAndValueClick("tiedown_1", mh.TieDownCompliant.ToString().ToLower(), "Highlight").Equals("NoPage")) return "NoPage";
                }
                // The dialog defaults to "No". Only an exact "Yes" maps to "true", and any other
                // text, including an empty box, maps to "false".
                if (browser.RadioButtonByNameExists("farm_1", "Highlight"))
                {
                    infoBox.Update(browser.SafehWnd(), "Please select if Home is Located on a farm, orchard or grove.", LogFileName, true);
                    SetCoordinates();
                    string windowResult = "";
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Home located on a farm, ranch, orchard or grove?";
                    CB.cboComboBox.DataSource = yesNoList;
                    CB.lblEntry.Text = "Is the home located on a farm, ranch, orchard or grove?";
                    CB.cboComboBox.SelectedItem = "No";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    windowResult = CB.cboComboBox.Text;
                    CB = null;
                    if (windowResult == "Yes")
                    {
                        windowResult = "true";
                    }
                    else
                    {
                        windowResult = "false";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Home located on a farm", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("farm_1", windowResult, "Highlight").Equals("NoPage")) return "NoPage";
                }
                // Asks whether the insured owns the land, with "No" as the default. The result is
                // mapped to "true" or "false" in the same way as the farm question.
                if (browser.RadioButtonByNameExists("ownland_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Please Select Mobile Home land's ownership", LogFileName, true);
                    SetCoordinates();
                    string windowResult = "";
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Mobile Home's Land Ownership";
                    CB.cboComboBox.DataSource = yesNoList;
                    CB.lblEntry.Text = "Does the insured own the land?";
                    CB.cboComboBox.SelectedItem = "No";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    windowResult = CB.cboComboBox.Text;
                    CB = null;
                    if (windowResult == "Yes")
                    {
                        windowResult = "true";
                    }
                    else
                    {
                        windowResult = "false";
                        // When the land is not owned, the control whose id is in controlIdCovE is
                        // set to "NC" before the radio is clicked. The result of this call is not
                        // checked for "NoPage".
                        browser.ControlByIdSetByValueUsingJQuery(controlIdCovE, "NC", "Highlight");
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting does the insured own the land", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("ownland_1", windowResult, "Highlight").Equals("NoPage")) return "NoPage";
                }

                if (browser.RadioButtonByNameExists("floodlivarea_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting SubGrade Living Area", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("floodlivarea_1", subGradeLivingArea, "Highlight").Equals("NoPage")) return "";
                }
                if (browser.RadioButtonByNameExists("floodoverwater_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Property over water", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("floodoverwater_1", overWater, "Highlight").Equals("NoPage")) return "";
                }
                if (browser.RadioButtonByNameExists("floorslower_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Other Structure floor elevation", LogFileName, false);
                    // The other-structure floor elevation radio is always answered "false",
                    // whatever the quote data says.
                    if (browser.RadioButtonByNameAndValueClick("floorslower_1", "false", "Highlight").Equals("NoPage")) return "";
                }
                controlId = SetSelectListIdByLabel("Number of Losses in Previous 5 Years?", "Losses");
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Losses", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, claims, "Highlight").Equals("NoPage")) return "";
                }
                controlId = SetSelectListIdByLabel("Foundation Type", "FoundationType");
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, foundationTypeValue, "Highlight", "NoRegEx").Equals("NoPage")) return "NoPage";
                }
            }
            infoBox.Update(browser.SafehWnd(), "Insured Page Complete.  Verify Entries and Click Next", LogFileName, true);
            // Polls one tick at a time for as long as "First Name" text is still on the page. That
            // text disappears once the user clicks Next and the site moves on.
            while (browser.DivByTextExists("First Name", "NoRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks(1);
                // knockOut is rewritten on every tick, so it holds the result of the last
                // KnockOutMessage check made before the wait ended.
                knockOut = KnockOutMessage();
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        private string MHPriorAddress()
        {
            infoBox.Update(browser.SafehWnd(), "Mailing Address Page", LogFileName, false);
            if (!MHAddressVisited)
            {
                MHAddressVisited = true;
                // Both street lines are labelled "Address". Index 0 picks the first matching field
                // and index 1, below, picks the second.
                controlId = SetTextboxIdByLabelAndByIndex("Address", "Address", 0);
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Previous Address", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, priorAddress, "Highlight", "NoRegEx").Equals("NoPage")) return "NoPage";
                }
                if (!String.IsNullOrEmpty(priorAddress2))
                {
                    controlId = SetTextboxIdByLabelAndByIndex("Address", "Unit", 1);
                    if (!String.IsNullOrEmpty(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Previous Address 2", LogFileName, false);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, priorAddress2, "Highlight", "NoRegEx").Equals("NoPage")) return "NoPage";
                    }
                }
                controlId = SetTextboxIdByLabel("City", "City", false);
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Previous City", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, priorCity, "Highlight").Equals("NoPage")) return "NoPage";
                }
                controlId = SetSelectListIdByLabel("State", "State");
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Previous State", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, priorState, "Highlight").Equals("NoPage")) return "NoPage";
                }
                controlId = SetTextboxIdByLabel("ZipCode", "ZipCode", false);
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Previous Zip Code", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, priorZip, "Highlight").Equals("NoPage")) return "NoPage";
                }
                // The wait sits inside the visited block here. A repeat call therefore skips both
                // filling and waiting, and returns "" at once.
                infoBox.Update(browser.SafehWnd(), "Prior Addresses Page Complete.  Verify Entries and Click Next", LogFileName, true);
                while (browser.DivByTextExists("Additional Addresses", "NoRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            }
            return "";
        }

        /// <summary>
        /// Answers the first underwriting page's fixed set of radio questions, then waits for Next.
        /// These radios are clicked without first checking that they exist, so a "NoPage" result is
        /// the only thing that stops the sequence.
        /// </summary>
        private string MHUnderwriting()
        {
            infoBox.Update(browser.SafehWnd(), "Underwriting Page", LogFileName, false);
            if (!MHUnderwritingVisited)
            {
                MHUnderwritingVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Business on premises", LogFileName, false);
                if (browser.RadioButtonByNameAndValueClick("uw1_1", businessOnPremises, "Highlight").Equals("NoPage")) return "";
                infoBox.Update(browser.SafehWnd(), "Setting Other people have access to the property", LogFileName, false);
                // The question about other people having access to the property is always answered
                // "false".
                if (browser.RadioButtonByNameAndValueClick("uw2_1", "false", "Highlight").Equals("NoPage")) return "";
                infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool", LogFileName, false);
                if (browser.RadioButtonByNameAndValueClick("uw10b_1", pool, "Highlight").Equals("NoPage")) return "";
                infoBox.Update(browser.SafehWnd(), "Setting Trampoline", LogFileName, false);
                if (browser.RadioButtonByNameAndValueClick("uw14_1", trampoline, "Highlight").Equals("NoPage")) return "";
                infoBox.Update(browser.SafehWnd(), "Setting Unacceptable Dog Breeds on premises", LogFileName, false);
                if (browser.RadioButtonByNameAndValueClick("animals_1", badDog, "Highlight").Equals("NoPage")) return "";
            }
            infoBox.Update(browser.SafehWnd(), "Underwriting page complete. Verify Entries and Click Next", LogFileName, true);
            // This wait ends when the pool question leaves the page, or when quoting is cancelled
            // or skipped to the next site.
            while (browser.RadioButtonByNameExists("uw10b_1") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }


        /// <summary>
        /// Second underwriting page, for rentals. The written-lease answer is always "true". Like
        /// the first page, this wait ends when its own radio disappears, or on cancel or next site.
        /// </summary>
        private string MHUnderwriting2()
        {
            infoBox.Update(browser.SafehWnd(), "Underwriting Page", LogFileName, false);
            if (!MHUnderwritingVisited2)
            {
                MHUnderwritingVisited2 = true;
                infoBox.Update(browser.SafehWnd(), "Setting Does the Landlord require a written lease", LogFileName, false);
                if (browser.RadioButtonByNameAndValueClick("MH21UW26_1", "true", "Highlight").Equals("NoPage")) return "";
                infoBox.Update(browser.SafehWnd(), "Setting Is the Property rented for a minimum of 12 months", LogFileName, false);
                // The twelve-month rental question takes annualRental, which must already hold a
                // value that matches one of the radio's values.
                if (browser.RadioButtonByNameAndValueClick("rent6_1", annualRental, "Highlight").Equals("NoPage")) return "";
            }
            infoBox.Update(browser.SafehWnd(), "Underwriting page complete. Verify Entries and Click Next", LogFileName, true);
            while (browser.RadioButtonByNameExists("MH21UW26_1") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Fills the mortgagee page, using the client's name and the ho address fields. It then
        /// waits until the page heading leaves and checks for knock-out messages while it waits.
        /// </summary>
        private string MHMortgagee()
        {
            infoBox.Update(browser.SafehWnd(), "Mortgagee Page", LogFileName, false);
            if (!MHMortgageeVisited)
            {
                MHMortgageeVisited = true;
                controlId = SetTextboxIdByLabel("Name", "Name", false);
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Name", LogFileName, false);
                    // The mortgagee name is built from the client's first and last name joined by
                    // one space.
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, client.NameFirst + " " + client.NameLast, "Highlight").Equals("NoPage")) return "NoPage";
                }
                controlId = SetTextboxIdByLabel("City", "City", false);
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, ho.City, "Highlight").Equals("NoPage")) return "NoPage";
                }
                controlId = SetSelectListIdByLabel("State", "State");
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, ho.State, "Highlight").Equals("NoPage")) return "NoPage";
                }
                controlId = SetTextboxIdByLabel("Zip Code", "ZipCode", false);
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, ho.Zip, "Highlight").Equals("NoPage")) return "NoPage";
                }
                controlId = SetTextboxIdByLabel("Address", "Address", false);
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, ho.Address, "Highlight", "NoRegEx").Equals("NoPage")) return "NoPage";
                }
                // The second "Address" field, found by index 1, takes ho.Address2. It is filled
                // even when Address2 is empty, as long as the field itself is found.
                controlId = SetTextboxIdByLabelAndByIndex("Address", "Address2", 1);
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, ho.Address2, "Highlight", "NoRegEx").Equals("NoPage")) return "NoPage";
                }
            }
            infoBox.Update(browser.SafehWnd(), "Mortgagee Page Complete.  Verify Entries and Click Next", LogFileName, true);
            // The wait ends when the "Mortgagee and Additional Interest Information" text is gone,
            // or on cancel or next site.
            while (browser.DivByTextExists("Mortgagee and Additional Interest Information", "NoRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks(1);
                knockOut = KnockOutMessage();
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Fills the optional coverages page. This includes deductibles, replacement cost, animal
        /// liability, fire alarm, sprinklers (with fungus limits on MDP forms), debris removal,
        /// water backup, shutter credit, payor, plan and book transfer credit. Like the prior
        /// address page, it waits for Next only on the first call.
        /// </summary>
        private string MHOptionalCoverages()
        {
            infoBox.Update(browser.SafehWnd(), "Mobile Home - Optional Coverages Page", LogFileName, false);
            if (!MHOptionalCoveragesVisited)
            {
                MHOptionalCoveragesVisited = true;
                // The AOP and hurricane deductible ids are stored in their own fields instead of
                // the shared controlId, so they keep their values after later lookups.
                controlIdAOP = SetSelectListIdByLabel("AOP Deductible", "AOP");
                if (!String.IsNullOrEmpty(controlIdAOP))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting All Other Perils", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlIdAOP, allOtherPerils, "Highlight", "NoRegEx").Equals("NoPage")) return "NoPage";
                }
                controlIdHurr = SetSelectListIdByLabel("Hurricane Deductible", "Hurricane");
                if (!String.IsNullOrEmpty(controlIdHurr))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlIdHurr, hurricaneDeductible, "Highlight", "NoRegEx").Equals("NoPage")) return "NoPage";
                }
                controlId = SetSelectListIdByLabel("Increased Water and Lightning Deductible", "iwl");
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Increased Water and Lightning Deductible", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, iwl, "Highlight", "NoRegEx").Equals("NoPage")) return "NoPage";
                }
                if (browser.RadioButtonByNameExists("rc_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Extended Replacement Cost on Dwelling", LogFileName, false);
                    // Both replacement cost radios take a bool from ho, turned into lower-case
                    // "true" or "false".
                    if (browser.RadioButtonByNameAndValueClick("rc_1", ho.IncreaseReplacementCostOnDwelling.ToString().ToLower(), "Highlight").Equals("NoPage")) return "";
                }
                if (browser.RadioButtonByNameExists("prc_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("prc_1", ho.OptionalPersonalPropertyReplacementCost.ToString().ToLower(), "Highlight").Equals("NoPage")) return "";
                }
                controlId = SetSelectListIdByLabel("Animal Liability Limits", "animalLiability");
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Animal Liability", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, animalLiability, "Highlight", "NoRegEx").Equals("NoPage")) return "NoPage";
                }
                controlId = SetSelectListIdByLabel("Fire Alarm", "fireAlarm");
                // The fire alarm is set only when fireAlarm is "CEN". Any other value leaves the
                // site's default in place.
                if (fireAlarm == "CEN")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery("fireAlarm", fireAlarm, "Highlight").Equals("NoPage")) return "";
                }
                // MDP forms set sprinklers as a select list and add the two fungus limit lists.
                // Other forms answer a sprinkler radio instead.
                if (formType.Contains("MDP"))
                {
                    controlId = SetSelectListIdByLabel("Fire Sprinkler System", "sprinklers");
                    infoBox.Update(browser.SafehWnd(), "Setting Sprinklers", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery("sprinklers", sprinklerSystem, "Highlight").Equals("NoPage")) return "";
                    controlId = SetSelectListIdByLabel("Limited Fungi, Wet or Dry, or Bacteria - Section I", "fungusMoldI");
                    if (!String.IsNullOrEmpty(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Fungus Mold Section I", LogFileName, false);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, fungusMold, "Highlight", "NoRegEx").Equals("NoPage")) return "NoPage";
                    }
                    controlId = SetSelectListIdByLabel("Limited Fungi, Wet or Dry, or Bacteria - Section II", "fungusMoldII");
                    if (!String.IsNullOrEmpty(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Fungus Mold Section II", LogFileName, false);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, fungusMold2, "Highlight", "NoRegEx").Equals("NoPage")) return "NoPage";
                    }
                }
                else
                {
                    // The sprinkler radio is answered only when sprinklerSystem is not "NC".
                    // "sprinkler_1" is tried first, and "secalarmssprinkler_1" is used only when
                    // the first radio is absent. Either one is always answered "true".
                    if (sprinklerSystem != "NC")
                    {
                        if (browser.RadioButtonByNameExists("sprinkler_1"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Sprinklers", LogFileName, false);
                            if (browser.RadioButtonByNameAndValueClick("sprinkler_1", "true", "Highlight").Equals("NoPage")) return "";
                        }
                        else if (browser.RadioButtonByNameExists("secalarmssprinkler_1"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Sprinklers", LogFileName, false);
                            if (browser.RadioButtonByNameAndValueClick("secalarmssprinkler_1", "true", "Highlight").Equals("NoPage")) return "";
                        }
                    }
                }
                controlId = SetSelectListIdByLabel("Debris removal", "debrisRemoval");
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Debris removal", LogFileName, false);
                    // Debris removal is always set to the value "5", whatever the quote data says.
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, "5", "Highlight", "NoRegEx").Equals("NoPage")) return "NoPage";
                }
                if (browser.RadioButtonByNameExists("sump_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Backup", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("sump_1", waterBackup, "Highlight").Equals("NoPage")) return "";
                }
                if (browser.RadioButtonByIdExists("cov9971_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Storm Shutter Credit", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("cov9971_1", openingProtection, "Highlight").Equals("NoPage")) return "";
                }
                // When the bill goes to the mortgagee, the "lp_1" radio is set to "true" before
                // the payor list is filled.
                if (billTo == "MORTG")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mortgagee", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("lp_1", "true", "Highlight").Equals("NoPage")) return "NoPage";
                }
                controlId = SetSelectListIdByLabel("Policy Payor", "PolicyPayor");
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Policy Payor", LogFileName, false);
                    // The payor list is set to billTo itself, so billTo must hold one of the
                    // list's option values, such as "MORTG".
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, billTo, "Highlight", "NoRegEx").Equals("NoPage")) return "NoPage";
                }
                // The plan is skipped when payPlan is null, empty or only whitespace, which leaves
                // the site's own choice in place.
                if (!String.IsNullOrWhiteSpace(payPlan))
                {
                    controlId = SetSelectListIdByLabel("Plan", "plan");
                    if (!String.IsNullOrEmpty(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Plan", LogFileName, false);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, payPlan, "Highlight", "NoRegEx").Equals("NoPage")) return "NoPage";
                    }
                }
                // Book transfer credit comes from a dialog that defaults to "No". Only "Yes" sends
                // "true", and any other answer sends "false".
                if (browser.RadioButtonByNameExists("btcind_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Does risk qualify for Book Transfer Credit?", LogFileName, true);
                    SetCoordinates();
                    string windowResult = "";
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Qualifying Book Transfer";
                    CB.cboComboBox.DataSource = yesNoList;
                    CB.lblEntry.Text = "Book Transfer";
                    CB.cboComboBox.SelectedItem = "No";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    windowResult = CB.cboComboBox.Text;
                    CB = null;
                    if (windowResult == "Yes") windowResult = "true"; else windowResult = "false";
                    infoBox.Update(browser.SafehWnd(), "Setting Book Transfer Credit", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("btcind_1", windowResult, "Highlight").Equals("NoPage")) return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Coverages Page Complete.  Verify Entries and Click Next", LogFileName, true);
                // Polls until the "Additional Coverages and Credits" text leaves the page,
                // refreshing knockOut on each tick.
                while (browser.DivByTextExists("Additional Coverages and Credits", "NoRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                {
                    CF.WaitUsingTicks(1);
                    knockOut = KnockOutMessage();
                }
                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            }
            return "";
        }
        /// <summary>
        /// Has no fields to fill. It sets its visited flag, then on every call waits until the
        /// "Manufactured Home Enhancement" text leaves the page, or until cancel or next site, and
        /// returns "".
        /// </summary>
        private string MHOptionalCoverages2()
        {
            infoBox.Update(browser.SafehWnd(), "Mobile Home - Optional Coverages Pages (2)", LogFileName, false);

            if (!MHOptionalCoverages2Visited)
            {
                MHOptionalCoverages2Visited = true;
            }
            infoBox.Update(browser.SafehWnd(), "Optional Coverages Pages (2) Complete.  Verify Entries and Click Next", LogFileName, true);
            while (browser.DivByTextExists("Manufactured Home Enhancement", "NoRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        #endregion Custom Methods

        #endregion Mobile Home
    }
}
