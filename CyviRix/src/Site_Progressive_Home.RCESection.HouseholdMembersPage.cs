/*
 * Drives a browser session through two steps of a home quote: the property detail questions, and
 * the household members page with the primary applicant and an optional co-applicant. Each step
 * reads values already held in class fields (formType, ho, the coApp fields and others), writes
 * them into page elements found by id, and posts progress to infoBox. A "NoPage" result from a
 * browser call ends the step early. pqMessages collects notes for the quote, handsFree decides
 * whether the code clicks onward itself or leaves it to the user, and HousehouldMembersPageVisited
 * limits member entry to the first visit. A separate check looks for an unavailability overlay,
 * makes a zero quote in handsFree mode, and closes the browser.
 */
using System;
using System.Windows.Automation;

namespace CyviRix
{
    public sealed partial class Site_Progressive_Home : CyviRix.Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Fills the property questions of the first property entry (index 0 in every id) from
        /// class fields, skipping any field whose element is not on the page. Returns "" when it
        /// reaches the end. As soon as a set call reports "NoPage" it returns "NoPage" or "Closed
        /// Unexpectedly", and the later fields stay unset.
        /// </summary>
        private string FillRCESection()
        {
            // The flag is raised before any field is touched, so it stays true even when the
            // method returns early on a missing page.
            fullQuoteInfoSet = true;

            //FILL RCE AND OTHER INFORMATION
            if (browser.TextBoxByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_PurchaseDate"))
            {
                // Every field follows the same pattern: check that the element exists, post a
                // status line, set the value, and stop if the browser reports "NoPage".
                infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName);
                // The trailing strings are option names handed to the browser helper, and the
                // fields pass different subsets; for example, purchase price passes only
                // "Highlight" and "DispatchChange".
                if (browser.TextBoxByIdSetValue("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_PurchaseDate", purchaseDate, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage") { return "NoPage"; }
               
            }
            if (browser.TextBoxByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_PurchasePrice"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Purchase Price", LogFileName);
                // A missing page here returns "Closed Unexpectedly" rather than "NoPage", as the
                // acreage field below does, so callers can get either string from this method.
                if (browser.TextBoxByIdSetValue("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_PurchasePrice", purchasePrice, "Highlight", "DispatchChange") == "NoPage") { return "Closed Unexpectedly"; }
            }
            if (browser.TextBoxByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_YearBuilt"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Year Home Built", LogFileName);
                if (browser.TextBoxByIdSetValue("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_YearBuilt", ho.YearBuilt, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage") { return "NoPage"; }
            }

            // Short pause between groups of fields; the same one-tick wait follows the stories and
            // living area fields.
            CF.WaitUsingTicks(1);

            // The id is built once and reused, while the other ids are concatenated inline at each
            // use; the resulting id has the same form.
            string propertyAcreageId = "Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_PropertyAcreage";
            if (browser.SelectListByIdExists(propertyAcreageId))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Property Acreage", LogFileName);
                if (browser.SelectListByIdSetBySelection(propertyAcreageId, propertyAcreageSize, "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
            }
            
            if (browser.TextBoxByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_PersonalProperty"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName);
                if (browser.TextBoxByIdSetValue("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_PersonalProperty", coverageC, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage") { return "NoPage"; }
            }
                if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_TypeOfConstruction"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Type of Construction", LogFileName);
                if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_TypeOfConstruction", constructionType, "Highlight", "Change", "DispatchChange") == "NoPage") { return "NoPage"; }
            }
            if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_ExteriorWalls"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Exterior Walls", LogFileName);
                // Exterior walls are filled from the construction field, while type of
                // construction above uses constructionType.
                if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_ExteriorWalls", construction, "Highlight", "Change", "DispatchChange") == "NoPage") { return "NoPage"; }
            }
            if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_NumberOfStories"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName);
                if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_NumberOfStories", stories, "Highlight", "Change", "DispatchChange") == "NoPage") { return "NoPage"; }
            }
            CF.WaitUsingTicks(1);
            if (browser.TextBoxByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_LivingArea"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Living Area (sq.ft)", LogFileName);
                if (browser.TextBoxByIdSetValue("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_LivingArea", ho.SquareFeet, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage") { return "NoPage"; }
            }
            CF.WaitUsingTicks(1);
            if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_SwimmingPool"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool", LogFileName);
                if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_SwimmingPool", pool, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage") { return "NoPage"; }
            }
            if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_GarageType"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Garage", LogFileName);
                if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_GarageType", garage, "Highlight", "Change", "DispatchChange") == "NoPage") { return "NoPage"; }
            }

            if (browser.TextBoxByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_YearRoofInstalled"))
            {
                // Reads the roof year the site already shows and keeps only its digits, so the
                // comparison below works on a bare number.
                string roofYearOnCarriersSite = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_YearRoofInstalled"));
                // The site's value is overwritten only when it is "0" or older than roofYear.
                // Example: the site shows 2005 and roofYear is 2015; 2005 < 2015, so 2015 is
                // written. If the site shows 2018, that value is kept.
                if (roofYearOnCarriersSite == "0" || CF.ConvertStringToInteger(roofYearOnCarriersSite) < CF.ConvertStringToInteger(roofYear))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Roof installed", LogFileName);
                    if (browser.TextBoxByIdSetValue("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_YearRoofInstalled", roofYear, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage") { return "NoPage"; }
                }
                else if (roofYearOnCarriersSite != ho.YearBuilt)
                {
                    // When the site's newer roof year is kept and differs from the year built, a
                    // note records that it was used. With site 2018, roofYear 2015 and YearBuilt
                    // 1990, the note ends in "2018". A kept value equal to the year built adds no
                    // note.
                    pqMessages += "Carrier's data used for the Roof Year: " + roofYearOnCarriersSite + Environment.NewLine;
                }
            }
            if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_RoofDesign"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Roof Design", LogFileName);
                if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_RoofDesign", roofShape, "Highlight", "Change", "DispatchChange") == "NoPage") { return "NoPage"; }
            }
            if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_RoofMaterial"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Roof Material", LogFileName);
                if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_RoofMaterial", roofMaterial, "Highlight", "Change", "DispatchChange") == "NoPage") { return "NoPage"; }
            }
            if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_Substructure"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Substructure", LogFileName);
                // Substructure is filled from the foundation field.
                if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_Substructure", foundation, "Highlight", "Change", "DispatchChange") == "NoPage") { return "NoPage"; }
            }
            if (browser.TextBoxByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_PctBasement"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Basement %", LogFileName);
                // Basement percent and finished basement percent are separate boxes, each written
                // only if present; nothing here ties one value to the other.
                if (browser.TextBoxByIdSetValue("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_PctBasement", basementPercent, "Highlight", "Change", "DispatchChange") == "NoPage") { return "NoPage"; }
            }
            if (browser.TextBoxByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_PctFinishedBasement"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Finished Basement %", LogFileName);
                if (browser.TextBoxByIdSetValue("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_PctFinishedBasement", basementPercentFinished, "Highlight", "Change", "DispatchChange") == "NoPage") { return "NoPage"; }
            }
            if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_BathroomGrade"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Bathroom Grade", LogFileName);
                if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_BathroomGrade", bathroomGrade, "Highlight", "Change", "DispatchChange") == "NoPage") { return "NoPage"; }
            }
            if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_NumberOfFullBaths"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Number of Full Baths", LogFileName);
                if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_NumberOfFullBaths", fullBaths, "Highlight", "Change", "DispatchChange") == "NoPage") { return "NoPage"; }
            }
            if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_NumberOfHalfBaths"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Number of Half Baths", LogFileName);
                if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_NumberOfHalfBaths", halfBaths, "Highlight", "Change", "DispatchChange") == "NoPage") { return "NoPage"; }
            }
            if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_KitchenGrade"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Kitchen Grade", LogFileName);
                if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_KitchenGrade", kitchenGrade, "Highlight", "Change", "DispatchChange") == "NoPage") { return "NoPage"; }
            }
            if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_CoolingType"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Cooling/Air", LogFileName);
                if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_CoolingType", airCooling, "Highlight", "Change", "DispatchChange") == "NoPage") { return "NoPage"; }
            }
            if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_HeatingType"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Permanent Heat Source", LogFileName);
                if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_HeatingType", airHeating, "Highlight", "Change", "DispatchChange") == "NoPage") { return "NoPage"; }
            }
            if (browser.SelectListByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_DeckType"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Deck", LogFileName);
                if (browser.SelectListByIdSetBySelection("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_DeckType", deckType, "Highlight", "Change", "DispatchChange") == "NoPage") { return "NoPage"; }
                // The deck area box is looked for only after a deck type is set and a tick has
                // passed, so a box that appears in response to that selection can be found. With
                // no deck type list on the page, the area is never set.
                CF.WaitUsingTicks(1);
                if (browser.TextBoxByIdExists("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_DeckArea"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Deck Sq Ft.", LogFileName);
                    if (browser.TextBoxByIdSetValue("Products" + formType + "_Properties_List_0_Details_Embedded_Questions_List_DeckArea", rceDeckSqFeet, "Highlight", "Change", "DispatchChange") == "NoPage") { return "NoPage"; }
                }
            }

            // An empty string means every field present on the page was handled.
            return "";
        }

        /// <summary>
        /// Posts the unavailable message before checking anything, then treats the product as
        /// unavailable only when both overlay divs are present. In that case it adds a note to
        /// pqMessages, makes a zero quote in handsFree mode, and closes the browser. It returns ""
        /// whatever it finds.
        /// </summary>
        private string ProductNotCurrentlyAvailable()
        {
            //Check if the quoting is unavailable
            infoBox.Update(browser.SafehWnd(), "Quote Product is Not Currently Available for running Quotes at this time", LogFileName);
            // Both ids must exist; one alone does not trigger the zero quote or the close.
            if (browser.DivByIdExists("walkme-overlay-all") && browser.DivByIdExists("000e160a-40fc-e748-ca4f-12a517b2c2ea"))
            {
                infoBox.Update(browser.SafehWnd(), "Quoting Product is Unavailable at this time. Creating a Zero Quote.", LogFileName);
                pqMessages += "Requested Form Type is temporarily unavailable." + Environment.NewLine;
                if (handsFree)
                {
                    // The zero quote carries the accumulated pqMessages, which already include the
                    // note added just above.
                    CreateZeroQuote("The Quoting Product is Unavailable at this Time. Check messages for details.", "", pqMessages);
                    browser.Close();
                }

                // This close runs in both modes, so the browser is closed once the overlay is
                // found, whether or not a zero quote was made.
                browser.Close();
            }
            return "";
        }


        /// <summary>
        /// On the first call only, fills the primary applicant's middle initial and marital status
        /// and, when addCoApp is set, adds and fills a second person. Every call then moves on,
        /// clicking ADDITIONAL DETAILS itself in handsFree mode or leaving it to the user, and
        /// waits until the page is gone. A "NoPage" during filling returns "", and a failed click
        /// returns "Closed Unexpectedly".
        /// </summary>
        private string HousehouldMembersPage()
        {
            infoBox.Update(browser.SafehWnd(), "Household Members Page", LogFileName);
            // The flag is set before any field is written, so a later call skips all entry, even
            // if the first call stopped early, and goes straight to navigation.
            if (!HousehouldMembersPageVisited)
            {
                CheckForPopups(0);
                HousehouldMembersPageVisited = true;
                // The middle initial is written only when one is known and the site's box is
                // blank, so a value already on the page is left alone.
                if (!String.IsNullOrWhiteSpace(nameMiddle) && String.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("People_Drivers_List_0_Embedded_Questions_List_MiddleInitial")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Inital", LogFileName);
                    // Only the first character is sent, so "Anne" becomes "A".
                    if (browser.TextBoxByIdSetValue("People_Drivers_List_0_Embedded_Questions_List_MiddleInitial", nameMiddle.Substring(0, 1), "Highlight", "Blur", "Change", "DispatchChange") == "NoPage") { return ""; }
                }
                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                if (browser.SelectListByIdSetBySelection("People_Drivers_List_0_Embedded_Questions_List_MaritalStatus", maritalStatus, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage") { return ""; }
                // Choosing Married makes the code wait three ticks and then for the loader, so the
                // page finishes loading before anything else is set.
                if (maritalStatus == "Married")
                {
                    CF.WaitUsingTicks(3);
                    WaitForLoader();
                }

                // The co-applicant is added only if one is requested and the "ADD MORE PEOPLE"
                // span is found; otherwise the second person's fields are never touched.
                if (addCoApp && browser.SpanByTextExists("ADD MORE PEOPLE"))
                {

                    infoBox.Update(browser.SafehWnd(), "Clicked Add More People", LogFileName);
                    if (browser.SpanByTextClick("ADD MORE PEOPLE", "Highlight") == "NoPage") { return ""; }
                    // After the click the code waits, lets the loader finish, and waits again, so
                    // the new person's index 1 fields exist before they are set.
                    CF.WaitUsingTicks(1);
                    WaitForLoader();
                    CF.WaitUsingTicks(2);

                    // Each co-applicant value is sent only if it is non-blank, so missing data
                    // leaves whatever the site shows.
                    if (!String.IsNullOrWhiteSpace(coAppNameFirst))
                    {

                        infoBox.Update(browser.SafehWnd(), "Setting Co App First Name", LogFileName);
                        if (browser.TextBoxByIdSetValue("People_Drivers_List_1_Embedded_Questions_List_FirstName", coAppNameFirst, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage") { return ""; }
                    }
                    if (!String.IsNullOrWhiteSpace(coAppNameMiddle))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co App Middle Name", LogFileName);
                        // Unlike the primary applicant's middle name, the co-applicant's middle
                        // value is sent whole, not cut to one letter.
                        if (browser.TextBoxByIdSetValue("People_Drivers_List_1_Embedded_Questions_List_MiddleInitial", coAppNameMiddle, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage") { return ""; }
                    }
                    if (!String.IsNullOrWhiteSpace(coAppNameLast))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co App Last Name", LogFileName);
                        if (browser.TextBoxByIdSetValue("People_Drivers_List_1_Embedded_Questions_List_LastName", coAppNameLast, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage") { return ""; }
                    }
                    if (!String.IsNullOrWhiteSpace(coAppNameSuffix))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co App Suffix", LogFileName);
                        if (browser.SelectListByIdSetBySelection("People_Drivers_List_1_Embedded_Questions_List_Suffix", coAppNameSuffix, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage") { return ""; }
                    }
                    if (!String.IsNullOrWhiteSpace(coAppMaritalStatus))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co App Marital Status", LogFileName);
                        if (browser.SelectListByIdSetBySelection("People_Drivers_List_1_Embedded_Questions_List_MaritalStatus", coAppMaritalStatus, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage") { return ""; }
                    }
                    // Pause and page-complete wait between the name block and the relationship
                    // list.
                    CF.WaitUsingTicks(2);
                    browser.WaitForComplete(3);
                    if (!String.IsNullOrWhiteSpace(coAppRelationship))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co App Relationship", LogFileName);
                        if (browser.SelectListByIdSetBySelection("People_Drivers_List_1_Embedded_Questions_List_Relationship", coAppRelationship, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage") { return ""; }
                        // The selection is read back to confirm it took. If it is still blank
                        // after one retry, "Other" is chosen so the field is not left empty; a
                        // relationship string that matches no option would end as "Other".
                        if (String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("People_Drivers_List_1_Embedded_Questions_List_Relationship")))
                        {
                            CF.WaitUsingTicks(1);
                            infoBox.Update(browser.SafehWnd(), "Setting Co App Relationship Again", LogFileName);
                            if (browser.SelectListByIdSetBySelection("People_Drivers_List_1_Embedded_Questions_List_Relationship", coAppRelationship, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage") { return ""; }
                            if (String.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("People_Drivers_List_1_Embedded_Questions_List_Relationship")))
                            {
                                if (browser.SelectListByIdSetBySelection("People_Drivers_List_1_Embedded_Questions_List_Relationship", "Other", "Highlight", "Blur", "Change", "DispatchChange") == "NoPage") { return ""; }
                            }
                        }
                    }
                    // Any relationship other than "Spouse", including a blank one, sets the
                    // co-applicant as second named insured with "Yes".
                    if (coAppRelationship != "Spouse")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Property Co Applicant to Yes", LogFileName);
                        if (browser.SelectListByIdSetBySelection("People_Drivers_List_1_ProductSpecificInformation_List_0_Embedded_Questions_List_SecondNamedInsured", "Yes", "Highlight", "Blur", "Change", "DispatchChange") == "NoPage") { return ""; }
                    }
                    if (!String.IsNullOrWhiteSpace(coAppDateOfBirth))
                    {
                        // One-tick pauses come before date of birth and gender, as before the
                        // other later co-applicant fields.
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Setting Co App Date of Birth", LogFileName);
                        if (browser.TextBoxByIdSetValue("People_Drivers_List_1_Embedded_Questions_List_DateOfBirth", coAppDateOfBirth, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage") { return ""; }
                    }
                    if (!String.IsNullOrWhiteSpace(coAppGender))
                    {
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Setting Co App Gender", LogFileName);
                        if (browser.SelectListByIdSetBySelection("People_Drivers_List_1_Embedded_Questions_List_Gender", coAppGender, "Highlight", "Blur", "Change", "DispatchChange") == "NoPage") { return ""; }
                    }

                }
            }
            // In handsFree mode the code clicks onward itself; otherwise it only posts an
            // instruction, and the user checks the entries and clicks.
            if (handsFree)
            {

                infoBox.Update(browser.SafehWnd(), "Clicked ADDITIONAL DETAILS", LogFileName);
                if (browser.SpanByTextClick("ADDITIONAL DETAILS", "NoRegEx", "Highlight") == "NoPage") { return "Closed Unexpectedly"; }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click ADDITIONAL DETAILS", LogFileName, true);
            }

            // Polls once per tick until the primary applicant's first-name box is gone, which is
            // taken as the page having moved on. The global NextSite or CancelQuoting flags also
            // end the wait, and popups and errors are checked on each pass.
            while (browser.TextBoxByIdExists("People_Drivers_List_0_Embedded_Questions_List_FirstName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForPopups(0);
                CheckForError();
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            // Reached once the wait ends, whichever condition ended it.
            return "";
        }
    }
}
