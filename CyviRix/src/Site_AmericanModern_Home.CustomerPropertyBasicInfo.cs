/*
 * Fills three pages of a web quoting flow, customer details, property and basic information, from
 * the shared client, home (`ho`) and mobile-home (`mh`) data and from class fields, then moves the
 * site forward. Each page method fills fields only on its first call, guarded by its own visited
 * flag. A later call only repeats the advance-and-wait part. Any text box, button or list call
 * that returns "NoPage" ends the method with "Closed Unexpectedly", and an empty string means the
 * page finished. In hands-free mode the code clicks Next itself; otherwise it prompts the user.
 * Each method then polls until a field of that page disappears or QRGlobals.NextSite or
 * QRGlobals.CancelQuoting is set.
 */
using CyviRix;
using CyviRix.Automation;
using System;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_AmericanModern_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Fills the customer details form by element id, handles the address check that may follow
        /// Continue, then sets rating state, effective date, product and policy type before waiting
        /// for the page to change.
        /// </summary>
        string CustomerDetailsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Customer Details Page", LogFileName, false);
            // The flag is set before any field is written, so a second call skips straight to the
            // Next handling and the wait loop. This holds even if the first pass returned early
            // with "Closed Unexpectedly".
            if (!CustomerDetailsVisited)
            {
                // Set Section Visited
                CustomerDetailsVisited = true;
                // Runs once per visit, before any field below is addressed by id.
                SetCustomerDetailsPageFieldIDs();

                if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName, false);
                    // Every text box and button call in these methods follows this shape. A
                    // "NoPage" result stops the rest of the page at once and reports "Closed
                    // Unexpectedly" to the caller.
                    if (browser.TextBoxByIdSetValue("middleName", client.NameMiddle, new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage") return ("Closed Unexpectedly");
                }

                if (!string.IsNullOrWhiteSpace(client.NameSuffix))
                {
                    // The client's suffix goes through GetSuffix before it is matched against the
                    // suffix list.
                    string suffix = GetSuffix(client.NameSuffix);
                    infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName, false);
                    // The selection helpers return nothing that is checked here. Only the text box
                    // and button calls can end the method early.
                    SetSelectionByIdWithDownArrows("suffix", suffix);
                }

                infoBox.Update(browser.SafehWnd(), "Setting Date Of Birth", LogFileName, false);
                // The date of birth is passed as one string to the date chooser. The short pause
                // that follows gives the page time to react before the next field.
                if (browser.TextBoxByIdSetValue("localDateChooser", client.DateOfBirth, new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage") return ("Closed Unexpectedly");
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting Phone Type", LogFileName, false);
                // Phone type and number come from class fields rather than from client.
                SetSelectionByIdWithDownArrows("phoneType", phoneType);

                infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName, false);
                if (browser.TextBoxByIdSetValue("phoneNumber", phoneNumber, new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage") return ("Closed Unexpectedly");

                infoBox.Update(browser.SafehWnd(), "Setting Address Line 1", LogFileName, false);
                if (browser.TextBoxByIdSetValue("addressLine1", client.Address, new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage") return ("Closed Unexpectedly");

                if (!string.IsNullOrWhiteSpace(client.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("addressLine2", client.Address2, new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage") return ("Closed Unexpectedly");
                }

                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                if (browser.TextBoxByIdSetValue("city", client.City, new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage") return ("Closed Unexpectedly");

                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                // The state abbreviation is converted by CF.GetStateFromAbrev before it is matched
                // against the list.
                SetSelectionByIdWithDownArrows("state", CF.GetStateFromAbrev(client.State));

                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                if (browser.TextBoxByIdSetValue("postalCode", client.Zip, new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage") return ("Closed Unexpectedly");
                // Two ticks of waiting let the last field settle before Continue is pressed.
                CF.WaitUsingTicks(2);

                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                if (browser.ButtonByTextClick("Continue", new string[] { "UseREgEx", "Highlight", "Change" }) == "NoPage") return ("Closed Unexpectedly");
                CF.WaitUsingTicks(1);

                // After Continue the site may show an address check, detected by a "Re-Enter
                // Address" button. The other case shows an "Override" button. If neither appears,
                // the code goes straight on to Next.
                if (browser.ButtonByTextExists("Re-Enter Address"))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                        // Hands-free mode clicks the Continue button at index 1 rather than the
                        // first match. In manual mode the user picks the suggested address.
                        if (browser.ButtonByTextAndByIndexClick("Continue", 1, new string[] { "UseRegEx", "Highlight", "Change" }) == "NoPage") return ("Closed Unexpectedly");
                    }
                    else
                        infoBox.Update(browser.SafehWnd(), "Select the Suggested Address and Click continue", LogFileName, true);

                    // Polls one tick at a time until the address check is gone, whether the click
                    // above closed it or the user did.
                    while (browser.ButtonByTextExists("Re-Enter Address"))
                        CF.WaitUsingTicks(1);
                }
                else if (browser.ButtonByTextExists("Override"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Override", LogFileName, false);
                    if (browser.ButtonByTextClick("Override", new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage") return ("Closed Unexpectedly");
                    // Waits until the Override button has gone before moving on.
                    while (browser.ButtonByTextExists("Override"))
                        CF.WaitUsingTicks(1);
                }

                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);
                if (browser.ButtonByTextClick("Next", new string[] { "UseRegEx", "Highlight", "Change" }) == "NoPage") return ("Closed Unexpectedly");

                // The rating state is set from the home's state, not the client's. It is changed
                // only when the current selection differs from the converted state name.
                if (browser.SelectListByIdGetSelection("ratingState") != CF.GetStateFromAbrev(ho.State))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Rating State", LogFileName, false);
                    SetSelectionByIdWithDownArrows("ratingState", CF.GetStateFromAbrev(ho.State));
                }

                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
                // The effective date goes through the AngularJS variant of the text box setter,
                // unlike the earlier fields.
                if (browser.TextBoxByIdSetByValueWithAngularJS("EffectiveDate", policyEffectiveDate, new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage") return ("Closed Unexpectedly");

                infoBox.Update(browser.SafehWnd(), "Setting Product", LogFileName, false);
                // Product is first moved up with an empty target and then down to "Residential",
                // with two-tick pauses. Policy type below uses the same two passes.
                SetSelectionByIdWithUpArrows("ProductCode", "");
                CF.WaitUsingTicks(2);
                SetSelectionByIdWithDownArrows("ProductCode", "Residential");
                CF.WaitUsingTicks(2);

                infoBox.Update(browser.SafehWnd(), "Setting Policy Type", LogFileName, false);
                SetSelectionByIdWithUpArrows("PolicyType", "");
                CF.WaitUsingTicks(2);
                // Every " - " in formType becomes a single space before matching. For example, "A
                // - B" is matched as "A B".
                SetSelectionByIdWithDownArrows("PolicyType", formType.Replace(" - ", " "));
            }

            // In hands-free mode only a Chrome browser gets an automatic click. On any other
            // browser nothing is clicked here, and the code goes on to the wait loop below.
            if ((handsFree == true))
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome webBrowser = (AutomateChrome)browser;
                    // Reads every button element straight from the Selenium driver, bypassing the
                    // browser wrapper's own button helpers.
                    System.Collections.ObjectModel.ReadOnlyCollection<OpenQA.Selenium.IWebElement> buttons = webBrowser._driver.FindElements(OpenQA.Selenium.By.TagName("button"));
                    for (int n = 0; n <= buttons.Count - 1; n++)
                    {
                        if (!String.IsNullOrEmpty(buttons[n].Text))
                        {
                            // The first button whose non-empty text contains "Next" is clicked,
                            // and the loop stops there.
                            if ((buttons[n].Text.ToString().Contains("Next")))
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);
                                buttons[n].Click();
                                break;
                            }
                        }
                    }
                }
            }
            else
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            // Errors are checked once here, before waiting, and not inside the loop below.
            CheckForError(false);

            // The EffectiveDate box still being present means the page has not moved on. The
            // global NextSite and CancelQuoting flags also end the wait.
            while (browser.TextBoxByIdExists("EffectiveDate") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            // An empty string tells the caller the page finished normally.
            return ("");
        }

        /// <summary>
        /// Fills the property page. It either picks the existing address or enters a new one, then
        /// sets residence, valuation and occupancy. After that it waits for the page to change and
        /// handles two site messages on the way.
        /// </summary>
        string PropertyPage()
        {
            infoBox.Update(browser.SafehWnd(), "Property Page", LogFileName, false);
            // Same visited-flag rule as the customer page: field filling happens on the first call
            // only.
            if (!PropertyPageVisited)
            {
                // Set Section Visited
                PropertyPageVisited = true;
                SetPropertyPageFieldIDs();

                // An exact string match between the client's address and the home's address. When
                // they match, no address fields are typed.
                if (client.Address == ho.Address)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                    try
                    {
                        // On a Chrome browser the address list gets a single Down key, moving one
                        // option below the current one. Any other browser is left unchanged, and
                        // any exception is swallowed so the page carries on.
                        AutomateChrome chrome = browser as AutomateChrome;
                        if (chrome != null)
                        {
                            OpenQA.Selenium.IWebElement element = chrome.FindElementById("select", "address");
                            element.SendKeys(OpenQA.Selenium.Keys.Down);
                        }
                    }
                    catch { }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Residence Type", LogFileName, false);
                    // Choosing "New Address" comes before typing the separate address fields.
                    SetSelectionByIdWithDownArrows("address", "New Address");

                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 1", LogFileName, false);
                    // Pairs the field's ng-model path with the id that the next setter looks up.
                    // The same pairing precedes each address field.
                    SetIdUsingNGModel("address.addressLine1.value", "addressLine1");
                    // These setters also pass FireJQChg and FireJQBlur, which the customer page
                    // does not.
                    if (browser.TextBoxByIdSetByValueWithAngularJS("addressLine1", ho.Address, new string[] { "NoRegEx", "Highlight", "Change", "FireJQChg", "FireJQBlur" }) == "NoPage") return ("Closed Unexpectedly");

                    if (!string.IsNullOrWhiteSpace(ho.Address2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName, false);
                        SetIdUsingNGModel("address.addressLine2.value", "addressLine2");
                        if (browser.TextBoxByIdSetByValueWithAngularJS("addressLine2", ho.Address2, new string[] { "NoRegEx", "Highlight", "Change", "FireJQChg", "FireJQBlur" }) == "NoPage") return ("Closed Unexpectedly");
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                    SetIdUsingNGModel("address.city.value", "city");
                    if (browser.TextBoxByIdSetByValueWithAngularJS("city", ho.City, new string[] { "NoRegEx", "Highlight", "Change", "FireJQChg", "FireJQBlur" }) == "NoPage") return ("Closed Unexpectedly");

                    infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                    SetIdUsingNGModel("address.postalCode.value", "postalCode");
                    // The zip is typed key by key with a 0.1 argument rather than set as a value.
                    if (browser.TextBoxByIdTypeUsingKeyboard("postalCode", ho.Zip, 0.1, new string[] { "NoRegEx", "Highlight", "Change", "FireJQChg", "FireJQBlur" }) == "NoPage") return ("Closed Unexpectedly");

                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                    if (browser.ButtonByTextClick("Continue", new string[] { "UseRegex", "Highlight", "Change" }) == "NoPage") return ("Closed Unexpectedly");
                    CF.WaitUsingTicks(1);

                    // Same address-check handling as on the customer page, but this branch has no
                    // Override case.
                    if (browser.ButtonByTextExists("Re-Enter Address"))
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                            if (browser.ButtonByTextAndByIndexClick("Continue", 1, new string[] { "UseRegex", "Highlight", "Change" }) == "NoPage") return ("Closed Unexpectedly");
                        }
                        else
                            infoBox.Update(browser.SafehWnd(), "Select the Suggested Address and Click continue", LogFileName, true);

                        while (browser.ButtonByTextExists("Re-Enter Address"))
                            CF.WaitUsingTicks(1);
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Residence Type", LogFileName, false);
                SetSelectionByIdWithDownArrows("residence", residenceType);

                if (browser.SelectListByIdExists("replacementCost"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Valuation Type", LogFileName, false);
                    // The list is moved up to its placeholder first, then down to the wanted
                    // value. Occupancy below uses the same two steps.
                    SetSelectionByIdWithUpArrows("replacementCost", "-- Choose Valuation Type --");
                    SetSelectionByIdWithDownArrows("replacementCost", replacementCost);
                }

                infoBox.Update(browser.SafehWnd(), "Setting How is the dwelling occupied?", LogFileName, false);
                SetSelectionByIdWithUpArrows("occupied", "-- Choose dwelling occupied --");
                SetSelectionByIdWithDownArrows("occupied", usage);
            }

            // The hands-free Next click here passes no "Change" option.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);
                if (browser.ButtonByTextClick("Next", new string[] { "UseRegEx", "Highlight" }) == "NoPage") return ("Closed Unexpectedly");
            }
            else
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);

            // The residence list staying on screen means the page has not advanced. Each tick also
            // checks for two blocking messages and runs CheckForError.
            while (browser.SelectListByIdExists("residence") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (browser.DivByTextExists("Hazard type HazardType.Windpool is not available for the address provided."))
                {
                    // The windpool message is recorded in addDesc, followed by two newlines, and
                    // Next is pressed again. The code then waits for the message to clear.
                    addDesc += "Windpool is not available for the address provided. " + "\n" + "\n";
                    if (browser.ButtonByTextClick("Next", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return ("Closed Unexpectedly");
                    while (browser.DivByTextExists("Hazard type HazardType.Windpool is not available for the address provided.") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        CF.WaitUsingTicks(1);
                }
                if (browser.DivByTextExists("The Residence Type is not eligible"))
                {
                    // An ineligible residence type produces a zero quote with this reason before
                    // anything else happens.
                    CreateZeroQuote("Structure type is not eligible with the Policy Type.");
                    if (handsFree == true)
                    {
                        // Log-out and dialog failures are swallowed, so the pause and the browser
                        // close that follow still run.
                        try
                        {
                            browser.LinkByTextClick("Log out", new string[] { "Highlight", "NoRegEx", "RealClick" });
                            if (browser.DialogBoxExist("Message from webpage"))
                                browser.CloseDialogNoTitle();
                        }
                        catch { }
                        CF.WaitUsingTicks(1);
                        if (browser.Exists)
                            browser.Close();
                    }
                    else
                        infoBox.Update(browser.SafehWnd(), "There was an error on the site, correct the errors or close the site to continue with the next quote.", LogFileName, true);

                    while (browser.DivByTextExists("The Residence Type is not eligible") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        CF.WaitUsingTicks(1);
                }
                CheckForError(false);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return ("");
        }

        /// <summary>
        /// Fills the basic information form. Its fields are addressed by name rather than id, and
        /// several of them are split into parts. It may stop for yes/no answers from the user in a
        /// dialog, and then waits for the form to leave.
        /// </summary>
        string BasicInfoPage()
        {
            infoBox.Update(browser.SafehWnd(), "Basic Information Page", LogFileName, false);
            if (!BasicInfoPageVisited)
            {
                // Set Section Visited
                BasicInfoPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                if (browser.TextBoxByNameSetValue("primaryFirstName", client.NameFirst, new string[] { "NoRegEx", "Highlight" }) == "NoPage") return ("Closed Unexpectedly");
                if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Initial", LogFileName, false);
                    // Only the first character of the middle name is sent. The nameInfo[0] paths
                    // hold the primary applicant and nameInfo[1] the co-applicant.
                    if (browser.TextBoxByNameSetValue("currentMHPolicyQuote.insuredOrPrincipal[0].generalPartyInfo.nameInfo[0].personName.otherGivenName[0]", client.NameMiddle.Substring(0, 1), new string[] { "NoRegEx", "Highlight" }) == "NoPage") return ("Closed Unexpectedly");
                }
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                if (browser.TextBoxByNameSetValue("primaryLastName", client.NameLast, new string[] { "NoRegEx", "Highlight" }) == "NoPage") return ("Closed Unexpectedly");
                if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant First Name", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("currentMHPolicyQuote.insuredOrPrincipal[0].generalPartyInfo.nameInfo[1].personName.givenName", client.CoApplicantNameFirst, new string[] { "NoRegEx", "Highlight" }) == "NoPage") return ("Closed Unexpectedly");
                }
                if (!string.IsNullOrWhiteSpace(client.CoApplicantNameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Middle Initial", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("currentMHPolicyQuote.insuredOrPrincipal[0].generalPartyInfo.nameInfo[1].personName.otherGivenName[0]", client.CoApplicantNameMiddle.Substring(0, 1), new string[] { "NoRegEx", "Highlight" }) == "NoPage") return ("Closed Unexpectedly");
                }
                if (!string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Last Name", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("currentMHPolicyQuote.insuredOrPrincipal[0].generalPartyInfo.nameInfo[1].personName.surname", client.CoApplicantNameLast, new string[] { "NoRegEx", "Highlight" }) == "NoPage") return ("Closed Unexpectedly");
                }

                // The phone is cut at fixed positions 1, 5 and 9, so it needs at least 13
                // characters. For example, "(555)123-4567" gives "555", "123" and "4567"; a
                // shorter string throws.
                if (!string.IsNullOrWhiteSpace(phoneNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Home Phone", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("homePhone.NPA", phoneNumber.Substring(1, 3), new string[] { "NoRegEx", "Highlight" }) == "NoPage") return ("Closed Unexpectedly");
                    if (browser.TextBoxByNameSetValue("homePhone.NXX", phoneNumber.Substring(5, 3), new string[] { "NoRegEx", "Highlight" }) == "NoPage") return ("Closed Unexpectedly");
                    if (browser.TextBoxByNameSetValue("homePhone.XXXX", phoneNumber.Substring(9, 4), new string[] { "NoRegEx", "Highlight" }) == "NoPage") return ("Closed Unexpectedly");
                }

                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
                // The date of birth is cut at positions 0, 3 and 6, as in MM/dd/yyyy. For example,
                // "07/04/1980" gives "07", "04" and "1980". Unlike the purchase date below, it is
                // not checked first, so a shorter string throws.
                if (browser.TextBoxByNameSetValue("dateOfBirth.month", client.DateOfBirth.Substring(0, 2), new string[] { "NoRegEx", "Highlight" }) == "NoPage") return ("Closed Unexpectedly");
                if (browser.TextBoxByNameSetValue("dateOfBirth.day", client.DateOfBirth.Substring(3, 2), new string[] { "NoRegEx", "Highlight" }) == "NoPage") return ("Closed Unexpectedly");
                if (browser.TextBoxByNameSetValue("dateOfBirth.year", client.DateOfBirth.Substring(6, 4), new string[] { "NoRegEx", "Highlight" }) == "NoPage") return ("Closed Unexpectedly");

                infoBox.Update(browser.SafehWnd(), "Setting Location Address", LogFileName, false);
                if (browser.TextBoxByNameSetValue("currentMHPolicyQuote.location[0].addr.addr1", ho.Address, new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage") return ("Closed Unexpectedly");

                infoBox.Update(browser.SafehWnd(), "Setting Location City", LogFileName, false);
                if (browser.TextBoxByNameSetValue("currentMHPolicyQuote.location[0].addr.city", ho.City, new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage") return ("Closed Unexpectedly");

                infoBox.Update(browser.SafehWnd(), "Setting Use of Unit", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("useOfUnit", usage, new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage") return ("Closed Unexpectedly");

                // The purchase date is entered only when it is non-blank and CF.IsDate accepts it.
                // It is then cut at the same positions as the date of birth.
                if (!String.IsNullOrWhiteSpace(ho.PurchaseDate) && CF.IsDate(ho.PurchaseDate))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("purchaseDate.month", ho.PurchaseDate.Substring(0, 2), new string[] { "NoRegEx", "Highlight" }) == "NoPage") return ("Closed Unexpectedly");
                    if (browser.TextBoxByNameSetValue("purchaseDate.day", ho.PurchaseDate.Substring(3, 2), new string[] { "NoRegEx", "Highlight" }) == "NoPage") return ("Closed Unexpectedly");
                    if (browser.TextBoxByNameSetValue("purchaseDate.year", ho.PurchaseDate.Substring(6, 4), new string[] { "NoRegEx", "Highlight" }) == "NoPage") return ("Closed Unexpectedly");
                }

                infoBox.Update(browser.SafehWnd(), "Setting Purchase Price", LogFileName, false);
                // coverageA is used both as the purchase price here and as the home limit further
                // down.
                if (browser.TextBoxByNameSetValue("currentMHPolicyQuote.homeLineBusiness.dwell[0].purchasePriceAmt", coverageA, new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage") return ("Closed Unexpectedly");

                infoBox.Update(browser.SafehWnd(), "Setting Model Year", LogFileName, false);
                if (browser.TextBoxByNameSetValue("modelYear", ho.YearBuilt, new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage") return ("Closed Unexpectedly");

                if (!string.IsNullOrWhiteSpace(mh.Length))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Length", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("lengthOfUnit", mh.Length, new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage") return ("Closed Unexpectedly");
                }

                if (!string.IsNullOrWhiteSpace(mh.Width))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Width", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("widthOfUnit", mh.Width, new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage") return ("Closed Unexpectedly");
                }

                infoBox.Update(browser.SafehWnd(), "Setting Miles from Fire Department", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("milesFromFireDept", fireDepartment, new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage") return ("Closed Unexpectedly");

                infoBox.Update(browser.SafehWnd(), "Setting Location", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("location", mhLocation, new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage") return ("Closed Unexpectedly");

                // The foundation question is answered only when the site shows that list.
                if (browser.SelectListByNameExists("permFoundation"))
                {
                    // When permanentFoundation is blank, the user is asked in a topmost combo-box
                    // dialog placed by SetCoordinates. The answer is stored back in the field, so
                    // it stays set after this method.
                    if (string.IsNullOrWhiteSpace(permanentFoundation))
                    {
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Does the home have a permanent foundation?";
                        CB.cboComboBox.DataSource = yesNoList;
                        CB.lblEntry.Text = "";
                        // The dialog starts with "None" as its selected item, and the combo box
                        // text is taken as the answer after the dialog closes.
                        CB.cboComboBox.SelectedItem = "None";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        permanentFoundation = CB.cboComboBox.Text;
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Permanent Foundation", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("permFoundation", permanentFoundation, new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage") return ("Closed Unexpectedly");
                }

                infoBox.Update(browser.SafehWnd(), "Setting Land Owned by Client", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("landOwned", landOwned, new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage") return ("Closed Unexpectedly");

                infoBox.Update(browser.SafehWnd(), "Setting Does home have a composite roof?", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("compositeRoof", compositeRoof, new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage") return ("Closed Unexpectedly");

                if (browser.SelectListByNameExists("siding"))
                {
                    // Unlike the foundation answer, the siding answer is asked every time the list
                    // exists and is kept only in a local.
                    SetCoordinates();
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Does the home have a Protective Siding?";
                    CB.cboComboBox.DataSource = yesNoList;
                    CB.lblEntry.Text = "";
                    CB.cboComboBox.SelectedItem = "None";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    string sidingToUse = CB.cboComboBox.Text;
                    infoBox.Update(browser.SafehWnd(), "Setting Protective Siding", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("siding", sidingToUse, new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage") return ("Closed Unexpectedly");
                }

                infoBox.Update(browser.SafehWnd(), "Setting Is home inside city limits", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("insideCityLimits", withinCityLimits, new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage") return ("Closed Unexpectedly");

                infoBox.Update(browser.SafehWnd(), "Setting is Home Tied Down", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("tieDown", tiedDown, new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage") return ("Closed Unexpectedly");

                infoBox.Update(browser.SafehWnd(), "Setting Is the risk a Modular home?", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("modularHomeInd", modularHome, new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage") return ("Closed Unexpectedly");

                if (browser.SelectListByNameExists("previouslyTitledHomeInd"))
                {
                    // The original-owner answer is passed unchanged as the selection for
                    // previouslyTitledHomeInd.
                    SetCoordinates();
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Is the Insured the original owner of the home?";
                    CB.cboComboBox.DataSource = yesNoList;
                    CB.lblEntry.Text = "";
                    CB.cboComboBox.SelectedItem = "None";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    string originalOwner = CB.cboComboBox.Text;
                    infoBox.Update(browser.SafehWnd(), "Setting Is the Insured the original owner of the home?", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("previouslyTitledHomeInd", originalOwner, new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage") return ("Closed Unexpectedly");
                }

                infoBox.Update(browser.SafehWnd(), "Setting Home Limit", LogFileName, false);
                if (browser.TextBoxByNameSetValue("limit", coverageA, new string[] { "NoRegEx", "Highlight", "Change" }) == "NoPage") return ("Closed Unexpectedly");

                infoBox.Update(browser.SafehWnd(), "Setting Other Structures.", LogFileName, false);
                // Other structures are always answered "no".
                if (browser.RadioButtonByNameAndValueClick("structuresExistStr", "no", new string[] { "NoRegEx", "Highlight", "Change", "Blur" }) == "NoPage") return ("Closed Unexpectedly");
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);
                // On this page the hands-free click targets the button with id "nextbutton"
                // instead of matching its text.
                if (browser.ButtonByIdClick("nextbutton", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return ("Closed Unexpectedly");
            }
            else
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);

            // The first-name box still being present means the form has not moved on. Errors are
            // checked on every tick of this wait.
            while (browser.TextBoxByNameExists("primaryFirstName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                CheckForError(false);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return ("");
        }
    }
}
