/*
 * Fills in the home-information page of a web quoting site through a browser automation wrapper.
 * It then waits for the user or itself to move past that page, checking for page errors each tick.
 * HomeInformation enters location, county, coverage, protection-device, pool, animal, occupant and
 * business answers once per run. It then clicks "Continue and Save" (hands-free) or prompts the
 * user, and polls the active tab. CheckForErrors runs from that polling loop: it reads validation
 * messages in the main document and underwriting messages inside the first iframe, and repairs a
 * few known messages automatically. For the rest it records the messages, creates a zero quote
 * and, in hands-free mode, logs off and closes the browser. Both methods share partial-class
 * fields such as fieldId, error, handsFree, pqMessages, addDesc, result and valid, and stop early
 * whenever a browser call returns "NoPage".
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using OpenQA.Selenium;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_ForemostStar_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Returns "NoPage" as soon as any browser call reports it, otherwise "" once the active
        /// tab is no longer "Home Information" or the global next-site or cancel flag is set. The
        /// form-filling block runs only on the first call per run; later calls go straight to the
        /// continue step and the polling loop.
        /// </summary>
        private string HomeInformation()
        {
            infoBox.Update(browser.SafehWnd(), "Home Information Page", LogFileName);

            if (!HomeInformationALVisited)
            {
                // The flag is set before any field is touched, so a "NoPage" return partway
                // through still marks the page as visited and a later call will not re-enter the
                // values.
                HomeInformationALVisited = true;

                // Both addresses are upper-cased before comparing, so "12 Oak St" and "12 OAK ST"
                // count as the same and the location fields are left untouched.
                if (ho.Address.ToUpper() != client.Address.ToUpper())
                {
                    // The location fields are only filled when the mailing-address checkbox
                    // exists. It is unchecked first and followed by a three-tick pause before the
                    // address, city and zip are set.
                    fieldId = GetCheckBoxIDByFieldRef("AccountMailingAddressInput.SameAsLocation");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        SetCheckBoxToUnChecked(fieldId);
                        CF.WaitUsingTicks(3);

                        fieldId = GetTextFieldIDByFieldRef("LocationInput.Address1", true);
                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Location Address", LogFileName);
                            // A "NoPage" result means the page is no longer available; the method
                            // abandons the remaining fields and returns that value to its caller.
                            if (browser.TextBoxByIdSetValue(fieldId, ho.Address, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                        }

                        fieldId = GetTextFieldIDByFieldRef("LocationInput.City", true);
                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Location City", LogFileName);
                            if (browser.TextBoxByIdSetValue(fieldId, ho.City, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                        }

                        fieldId = GetTextFieldIDByFieldRef("LocationInput.ZipCode", true);
                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Location Zip", LogFileName);
                            if (browser.TextBoxByIdSetValue(fieldId, ho.Zip, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                        }
                    }
                }

                // The county is only set when the field currently reads "Select"; any other value
                // already in the box is kept as it is.
                fieldId = GetTextFieldIDByFieldRef("LocationInput.County", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    if (browser.TextBoxByIdGetValue(fieldId, "NoRegEx") == "Select")
                    {
                        infoBox.Update(browser.SafehWnd(), @"Setting County", LogFileName);
                        // The county value is upper-cased before it is entered.
                        if (browser.TextBoxByIdSetValue(fieldId, ho.County.ToUpper(), "Highlight", "NoRegEx", "KeyPress", "PressTab", "Focus-Click-Fill-Blur") == "NoPage") return "NoPage";

                        CF.WaitUsingTicks(1);

                        // Second of up to three attempts. Each later attempt runs only if the box
                        // still reads "Select" or is blank after the one before it.
                        if (browser.TextBoxByIdGetValue(fieldId) == "Select" || string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(fieldId)))
                        {
                            infoBox.Update(browser.SafehWnd(), @"Setting County", LogFileName);
                            // This attempt types the upper-cased county with a trailing space
                            // appended, e.g. "ORANGE ", instead of setting the value directly.
                            if (browser.TextBoxByIdTypeText(fieldId, ho.County.ToUpper() + " ", "Highlight", "NoRegEx", "KeyPress", "PressTab", "Focus-Click-Fill-Blur") == "NoPage") return "NoPage";
                        }

                        if (browser.TextBoxByIdGetValue(fieldId) == "Select" || string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(fieldId)))
                        {
                            try
                            {
                                // Last attempt, which picks an entry from the dropdown list
                                // itself. The list div is found by the same field reference, and
                                // only the AutomateChrome wrapper exposes the element lookups used
                                // here, so other wrappers skip this attempt.
                                string divID = GetDivIDByFieldRef("LocationInput.County");

                                AutomateChrome thisBrowser = browser as AutomateChrome;
                                if (thisBrowser != null)
                                {
                                    IWebElement dropdownlist = thisBrowser.FindElementById("div", divID);
                                    // With "x-combo-list-item" entries present, the second one
                                    // (index 1) is used. With none, the "x-combo-list-inner"
                                    // container's first match supplies the text instead. Any
                                    // exception in this lookup lands in the empty catch and leaves
                                    // the county as it was.
                                    ReadOnlyCollection<IWebElement> dropdownlistitems = dropdownlist.FindElements(By.XPath(".//div[@class=\"x-combo-list-item\"]"));
                                    IWebElement firstdropdownitem = null;

                                    if (dropdownlistitems.Count == 0)
                                    {
                                        dropdownlistitems = dropdownlist.FindElements(By.XPath(".//div[@class=\"x-combo-list-inner\"]"));
                                        firstdropdownitem = dropdownlistitems[0];
                                    }
                                    else
                                    {
                                        firstdropdownitem = dropdownlistitems[1];
                                    }

                                    // The chosen entry's visible text is entered into the county
                                    // box with the same options as the first attempt.
                                    if (browser.TextBoxByIdSetValue(fieldId, firstdropdownitem.Text, "Highlight", "NoRegEx", "KeyPress", "PressTab", "Focus-Click-Fill-Blur") == "NoPage") return "NoPage";
                                }

                            }
                            catch { }
                        }
                    }
                }


                // The answers below come from class fields (unitsInBuilding, coverageC,
                // fireHydrant, fireStation) prepared outside this method, and each is skipped when
                // its field is not on the page.
                fieldId = GetTextFieldIDByFieldRef("LocationInput.NumberOfUnits", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of units in the building:", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, unitsInBuilding, "Highlight", "NoRegEx", "KeyPress", "PressTab", "Focus-Click-Fill-Blur") == "NoPage") return "NoPage";
                }


                fieldId = GetTextFieldIDByFieldRef("RiskDwellingInput.AmountOfPersonalPropertyCoverage", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Amount of personal Property Coverage", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, coverageC, "Highlight", "NoRegEx", "KeyPress", "PressTab", "Focus-Click-Fill-Blur") == "NoPage") return "NoPage";
                }

                fieldId = GetTextFieldIDByFieldRef("IsDwellingWithin1000FeetOfFireHydrant.Question", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Hydrant", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, fireHydrant, "Highlight", "NoRegEx", "KeyPress", "PressTab", "Focus-Click-Fill-Blur") == "NoPage") return "NoPage";
                }

                fieldId = GetTextFieldIDByFieldRef("IsPrimaryFireDepartmentWithin5Miles.Question", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Department", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, fireStation, "Highlight", "NoRegEx", "KeyPress", "PressTab", "Focus-Click-Fill-Blur") == "NoPage") return "NoPage";
                }

                // Protection-device checkboxes are only ever checked, never unchecked. A box is
                // checked only when it exists and its matching flag is true, so a false flag
                // leaves the box in whatever state the page shows.
                fieldId = GetCheckBoxIDByFieldRef("RiskInput.Deadbolt");
                if (!string.IsNullOrWhiteSpace(fieldId) && ho.underwriting.Deadbolts)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Deadbolt", LogFileName);
                    SetCheckBoxToChecked(fieldId);
                }

                fieldId = GetCheckBoxIDByFieldRef("RiskInput.SmokeDetector");
                // The smoke detector box is checked for any FireAlarm value other than blank or
                // "None".
                if (!string.IsNullOrWhiteSpace(fieldId) && !string.IsNullOrWhiteSpace(ho.FireAlarm) && ho.FireAlarm != "None")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Smoke Detector", LogFileName);
                    SetCheckBoxToChecked(fieldId);
                }

                fieldId = GetCheckBoxIDByFieldRef("RiskInput.FireExtinguisher");
                if (!string.IsNullOrWhiteSpace(fieldId) && ho.underwriting.FireExtinguisher)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Extinguisher", LogFileName);
                    SetCheckBoxToChecked(fieldId);
                }

                // burglarAlarm, centralFireAlarm and hasSprinklers are class fields rather than
                // values read from the applicant's underwriting data.
                fieldId = GetCheckBoxIDByFieldRef("RiskInput.BurglarAlarm");
                if (!string.IsNullOrWhiteSpace(fieldId) && burglarAlarm)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName);
                    SetCheckBoxToChecked(fieldId);
                }

                fieldId = GetCheckBoxIDByFieldRef("RiskInput.CentralFireAlarm");
                if (!string.IsNullOrWhiteSpace(fieldId) && centralFireAlarm)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Central Fire Alarm", LogFileName);
                    SetCheckBoxToChecked(fieldId);
                }

                fieldId = GetCheckBoxIDByFieldRef("RiskInput.Sprinkler");
                if (!string.IsNullOrWhiteSpace(fieldId) && hasSprinklers)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Sprinkler", LogFileName);
                    SetCheckBoxToChecked(fieldId);
                }

                // One-tick pause after the checkboxes before the dropdown-style questions that
                // follow.
                CF.WaitUsingTicks(1);

                fieldId = GetTextFieldIDByFieldRef("RiskDwellingInput.IsThereAWoodBurningDeviceInTheUnit", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wood Burning Device", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, hasWoodBurningDevice, "Highlight", "NoRegEx", "KeyPress", "PressTab", "Focus-Click-Fill-Blur") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }

                // The pool answer, like the trampoline, animal and business answers, is set with
                // only the Highlight and NoRegEx options, without the key-press and tab options
                // used above.
                fieldId = GetTextFieldIDByFieldRef("IsThereAPool.Question", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Pool", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, hasPool, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }

                // The pool follow-up question runs only for "Yes" or "Individually Owned Pool".
                // The method waits two ticks and for the loading window before looking up the pool
                // information field.
                if (hasPool == "Yes" || hasPool == "Individually Owned Pool")
                {
                    CF.WaitUsingTicks(2);
                    WaitForLoadingWindow();

                    string poolFenceSetting = "";

                    // Only PoolFence equal to true gives the fenced answer; any other value gives
                    // "Unfenced or Not Fully Enclosed".
                    if (ho.PoolFence == true)
                    {
                        poolFenceSetting = "Fence/Pool Height 4ft or Higher";
                    }
                    else
                    {
                        poolFenceSetting = "Unfenced or Not Fully Enclosed";
                    }

                    // An unfenced pool also changes the shared coverageE field to "No Coverage" as
                    // a side effect of filling this page.
                    if (poolFenceSetting == "Unfenced or Not Fully Enclosed")
                        coverageE = "No Coverage";

                    fieldId = GetTextFieldIDByFieldRef("GeneralEligibilityInput.PoolInformation", true);
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Pool Information", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId, poolFenceSetting, "Highlight", "NoRegEx") == "NoPage") return "NoPage";       // Allow for no page or else we will be here forever
                        CF.WaitUsingTicks(1);
                    }
                }

                CF.WaitUsingTicks(1);

                fieldId = GetTextFieldIDByFieldRef("IsThereATrampoline.Question", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Trampoline", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, trampoline, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }

                fieldId = GetTextFieldIDByFieldRef("DoesApplicantHaveAnAnimal.Question", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dogs", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, unacceptableDog, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }

                // When the animal answer is "Yes", the method waits for the loading window and
                // answers the animal liability follow-up with a fixed "Yes".
                if (unacceptableDog == "Yes")
                {
                    CF.WaitUsingTicks(2);
                    WaitForLoadingWindow();

                    fieldId = GetTextFieldIDByFieldRef("GeneralEligibilityInput.DoesApplicantAcceptAnimalLiability", true);
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Animal Liability Exclusion", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId, "Yes", "Highlight", "NoRegEx", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                    }
                }

                fieldId = GetTextFieldIDByFieldRef("GeneralEligibilityInput.PeopleNotRelatedToApplicant", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    // The count is "1" only when the co-applicant has both first and last names
                    // and the relationship is exactly "Roommate"; otherwise it is "0". For
                    // example, names present with relationship "Spouse" give "0", and a roommate
                    // with no first name also gives "0".
                    string roomatesOccupants = string.IsNullOrWhiteSpace(client.CoApplicantNameLast) || string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) || client.CoApplicantRelationship != "Roommate" ? "0" : "1";

                    infoBox.Update(browser.SafehWnd(), "Setting How many people not related to the applicant live in the unit?", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, roomatesOccupants, "Highlight", "NoRegEx", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                }

                fieldId = GetTextFieldIDByFieldRef("IsThereBusinessConductedOnPremises.Question", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Business on Premises", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, businessOnPremises, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }
            }


            // Hands-free mode clicks the continue link itself; otherwise the user is asked to
            // check the entries and click it.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.LinkByTextClick("Continue and Save", "Highlight") == "NoPage") return "NoPage";
            }

            else
            {
                infoBox.Update(browser.SafehWnd(), "Page Completed. Verify Entries And Click Continue", LogFileName, true);
            }
            // Polls once per tick, running CheckForErrors and then re-reading the active tab. If
            // activeTab already holds another tab name on entry, the loop body never runs and no
            // error check happens.
            while (activeTab == "Home Information" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForErrors();

                CF.WaitUsingTicks(1);
                activeTab = GetActiveTab();
            }
            // An empty string signals that the page was left normally or that quoting was
            // redirected by the global flags.
            return "";
        }

        /// <summary>
        /// Runs only with the AutomateChrome wrapper and checks, in order: page-rule messages in
        /// the main document, the five-dwelling-unit message, and underwriting ineligibles and
        /// warning pop-ups in the first iframe. It returns after the first group that yields a
        /// message it acts on, and the outer empty catch absorbs any exception from the whole
        /// check.
        /// </summary>
        private void CheckForErrors()
        {
            try
            {
                AutomateChrome thisBrowser = browser as AutomateChrome;
                if (thisBrowser != null)
                {
                    // Messages are divs whose fieldRef attribute contains
                    // "PageRulePageMessagesForDisplay_".
                    ReadOnlyCollection<IWebElement> errorDivs = thisBrowser.FindElementsByXPath("//div[contains(@fieldRef, \"PageRulePageMessagesForDisplay_\")]");

                    if (errorDivs.Count > 0)
                    {
                        List<string> fieldErrors = new List<string>();

                        foreach (IWebElement ele in errorDivs)
                        {
                            // Hidden divs and divs whose HTML contains "ErrorNumber" are skipped.
                            // The remaining texts keep page order, and the first becomes the
                            // shared error text.
                            if (!ele.GetAttribute("outerHTML").Contains("ErrorNumber") && ele.Displayed)
                                fieldErrors.Add(ele.Text);
                        }
                        if (fieldErrors != null && fieldErrors.Count > 0)
                        {
                            error = fieldErrors[0];

                            // Known message with an automatic repair: the first DamageRepaired
                            // field is set to "Yes" and the message is removed from the list.
                            // After five ticks the method returns if nothing else is left,
                            // otherwise it goes on to the remaining messages.
                            if (fieldErrors.Contains("Select whether or not the damage was repaired or has been remediated"))
                            {
                                string damageRepairedId = GetTextFieldIDByFieldRefAndIndex("LossInput.DamageRepaired", 0);
                                if (!string.IsNullOrWhiteSpace(damageRepairedId))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Damage Repaired", LogFileName);
                                    if (browser.TextBoxByIdSetValue(damageRepairedId, "Yes", "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return;
                                }
                                fieldErrors.Remove("Select whether or not the damage was repaired or has been remediated");
                                CF.WaitUsingTicks(5);
                                if (fieldErrors.Count == 0)
                                    return;
                            }

                            // In hands-free mode the purchase date is rewritten to its first two
                            // characters plus "/" plus the year built. For example, PurchaseDate
                            // "06/2001" with YearBuilt "2005" becomes "06/2005". The method then
                            // clicks continue and records the change in pqMessages; in manual mode
                            // it only shows the message.
                            if (fieldErrors.Contains("Purchase Date cannot be less than year built"))
                            {
                                if (handsFree)
                                {
                                    fieldId = GetTextFieldIDByLabelFor("Purchase Date:", false);
                                    if (!string.IsNullOrWhiteSpace(fieldId))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Purchase Date to Year Built", LogFileName);
                                        if (browser.TextBoxByIdSetValue(fieldId, ho.PurchaseDate.Substring(0, 2) + "/" + ho.YearBuilt, "Highlight", "NoRegEx", "DispatchChange", "KeyPress", "PressTab", "DispatchChange") == "NoPage") return;
                                    }

                                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                                    if (browser.LinkByTextClick("Continue and Save", "Highlight") == "NoPage") return;
                                    WaitForLoadingWindow();

                                    pqMessages = pqMessages + "To complete the quote, the purchase date was changed to " + ho.PurchaseDate.Substring(0, 2) + "/" + ho.YearBuilt + ".";
                                }

                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Purchase Date cannot be less than the year built", LogFileName, true);
                                }
                                fieldErrors.Remove("Purchase Date cannot be less than year built");
                                CF.WaitUsingTicks(5);
                                if (fieldErrors.Count == 0)
                                    return;
                            }


                            // The secondary-applicant repair runs only hands-free and only once
                            // per run, guarded by coAppFixAttempted. After filling the fields it
                            // clicks continue and returns without looking at any other messages
                            // still in the list.
                            if (fieldErrors.Contains("Enter the First Name of the secondary applicant") && handsFree && !coAppFixAttempted)
                            {
                                coAppFixAttempted = true;
                                // The first-name box is looked up as the second "First Name:" span
                                // match (index 1), then by label. If both fail, the method waits
                                // five ticks and for the loading window and tries both lookups
                                // again.
                                string coAppFieldId = GetTextFieldIDBySpanAndIndex("First Name:", 1);
                                if (string.IsNullOrWhiteSpace(coAppFieldId))
                                    coAppFieldId = GetTextFieldIDByLabelFor("First Name:", false);
                                if (string.IsNullOrWhiteSpace(coAppFieldId))
                                {
                                    CF.WaitUsingTicks(5);
                                    WaitForLoadingWindow();
                                    coAppFieldId = GetTextFieldIDBySpanAndIndex("First Name:", 1);
                                    if (string.IsNullOrWhiteSpace(coAppFieldId))
                                        coAppFieldId = GetTextFieldIDByLabelFor("First Name:", false);
                                }
                                if (!string.IsNullOrWhiteSpace(coAppFieldId))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Secondary Applicant First Name", LogFileName);
                                    if (browser.TextBoxByIdSetValue(coAppFieldId, client.CoApplicantNameFirst, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return;
                                }

                                // The middle name is only entered when the client has one, so a
                                // blank middle name leaves the field as it is.
                                coAppFieldId = GetTextFieldIDByLabelFor("Middle Name:", 1);
                                if (!string.IsNullOrWhiteSpace(coAppFieldId) && !string.IsNullOrWhiteSpace(client.CoApplicantNameMiddle))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Secondary Applicant Middle Name", LogFileName);
                                    if (browser.TextBoxByIdSetValue(coAppFieldId, client.CoApplicantNameMiddle, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return;
                                }

                                coAppFieldId = GetTextFieldIDByLabelFor("Last Name:", false);
                                if (!string.IsNullOrWhiteSpace(coAppFieldId))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Secondary Applicant Last Name", LogFileName);
                                    if (browser.TextBoxByIdSetValue(coAppFieldId, client.CoApplicantNameLast, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return;
                                }
                                coAppFieldId = GetTextFieldIDByLabelFor("Is the secondary applicant a family member related to the primary applicant?", false);
                                if (!string.IsNullOrWhiteSpace(coAppFieldId))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Is Second Applicant a Family Member", LogFileName);
                                    if (browser.TextBoxByIdSetValue(coAppFieldId, secondaryApplicantAFamilyMember, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return;
                                }
                                // The reside-in-dwelling question is always answered "Yes".
                                coAppFieldId = GetTextFieldIDByLabelFor("Does the Second Named Insured reside in the dwelling?", false);
                                if (!string.IsNullOrWhiteSpace(coAppFieldId))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Second Insured Reside in the dwelling", LogFileName);
                                    if (browser.TextBoxByIdSetValue(coAppFieldId, "Yes", "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return;
                                }
                                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);

                                // This branch clicks "Continue and Save" as a span, while the
                                // other paths mostly click it as a link.
                                if (browser.SpanByTextClick("Continue and Save", "Highlight") == "NoPage") return;
                                CF.WaitUsingTicks(5);
                                return;
                            }

                            // For a pending credit report, the premium element is taken two
                            // siblings after a PolicyFormContainerLabel div. Form types containing
                            // "HO" use the second label and others use the first. A note is added
                            // to addDesc and PremiumAL reads the premium. If that lookup throws,
                            // the catch lets the message fall through to the generic handling
                            // below.
                            if (fieldErrors.Contains("A credit-based insurance report has been ordered and is currently pending. Click the 'Consumer Report Information' link on the bottom, left side of the page to view the status of the report."))
                            {
                                try
                                {
                                    ReadOnlyCollection<IWebElement> divList = thisBrowser.FindElementsByXPath("//div[contains(@class, \"PolicyFormContainerLabel\")]");

                                    if (ho.FormType.Contains("HO"))
                                    {
                                        IWebElement premPath = thisBrowser.NextSibling(divList[1], 2, "");
                                        premiumDivID = premPath.GetAttribute("id");
                                    }
                                    else
                                    {
                                        IWebElement premPath = thisBrowser.NextSibling(divList[0], 2, "");
                                        premiumDivID = premPath.GetAttribute("id");
                                    }

                                    addDesc += "A credit-based insurance report has been ordered and is currently pending. Premium will change once reports complete.";
                                    PremiumAL();
                                    return;
                                }
                                catch { }
                            }

                            // This loss-location message is logged to pqMessages as it reads, and
                            // the shared error is replaced by a user-facing text telling the user
                            // to update loss details on the site.
                            if (error == "Answer whether or not the loss location is the same as the dwelling location")
                            {
                                pqMessages += Environment.NewLine + error;
                                error = "Foremost detected losses at this location. Open quote on site to update loss details.";
                            }

                            // Every remaining message is appended to pqMessages on its own line,
                            // whether or not it was the first one.
                            foreach (string pqError in fieldErrors)
                            {
                                pqMessages += Environment.NewLine + pqError;
                            }
                            // Hands-free teardown: a zero quote is recorded with the error and
                            // result is set to "Error". The browser is then closed and reattached
                            // to the site page by URL so the session can be logged off and any
                            // confirmation dialog dismissed. Exceptions during teardown are
                            // absorbed so that valid is still set to false.
                            if (handsFree)
                            {
                                CreateZeroQuote(error);
                                result = "Error";

                                browser.Close(); //Close QuoteRush

                                try
                                {
                                    browser.AttachToPageByURL("foremost", AttachToPageTimeoutLength, true);
                                    if (browser.Exists)
                                    {
                                        browser.LinkByTextClick("Log Off", "NoWait");
                                        CF.WaitUsingTicks(1);
                                        if (browser.DialogBoxExist("Message from webpage"))
                                        {
                                            browser.CloseDialogNoTitle();
                                            CF.WaitUsingTicks(2);
                                        }
                                    }

                                    browser.Close(); // Close site
                                }
                                catch { }

                                valid = false;
                                return;
                            }
                            else
                            {
                                // Manual mode records the zero quote, then waits until the first
                                // message div is no longer displayed or quoting is redirected.
                                // Clearing error afterwards lets the caller's polling loop carry
                                // on.
                                infoBox.Update(browser.SafehWnd(), error + ". Fix error and continue this quote, or close Foremost Star site to continue with next Quote", LogFileName, true);
                                CreateZeroQuote(error);

                                while (errorDivs[0].Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                                error = "";
                                return;
                            }
                        }
                    }

                    // This message is checked by visible div text rather than by field reference,
                    // and its hands-free outcome is "Decline" instead of "Error".
                    if (browser.DivByTextExists("Five or more Dwelling Units are ineligible"))
                    {
                        error = "Five or more Dwelling Units are ineligible";

                        if (handsFree)
                        {
                            CreateZeroQuote(error);
                            result = "Decline";
                            browser.Close(); //Close QuoteRush

                            try
                            {
                                browser.AttachToPageByURL("foremost", AttachToPageTimeoutLength, true);
                                if (browser.Exists)
                                {
                                    browser.LinkByTextClick("Log Off", "NoWait");
                                    CF.WaitUsingTicks(1);
                                    if (browser.DialogBoxExist("Message from webpage"))
                                    {
                                        browser.CloseDialogNoTitle();
                                        CF.WaitUsingTicks(2);
                                    }
                                }

                                browser.Close(); // Close site
                            }
                            catch { }

                            valid = false;
                            return;
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), error + ". Fix error to continue this quote, or close this site to continue with next Quote", LogFileName, true);
                            CreateZeroQuote(error);

                            while (browser.DivByTextExists("Five or more Dwelling Units are ineligible") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                            error = "";
                            return;
                        }
                    }

                    // Underwriting ineligibility messages and warning pop-ups are in the first
                    // iframe, so the driver switches into it before they are searched; the driver
                    // is switched back to the main document afterwards.
                    ReadOnlyCollection<IWebElement> allFrames = thisBrowser.FindElementsByXPath("//iframe");

                    // Without any iframe on the page, the underwriting and warning checks are
                    // skipped entirely.
                    if (allFrames.Count > 0)
                    {
                        // The finally block below switches back to the main document on every
                        // exit, including returns and exceptions. This keeps later lookups, such
                        // as the active-tab read in HomeInformation, from running inside the
                        // iframe.
                        thisBrowser._driver.SwitchTo().Frame(allFrames[0]);
                        try
                        {

                        // Unlike the main-document messages, ineligibles are matched by an exact
                        // fieldRef value, and every message found is logged before acting on the
                        // first.
                        errorDivs = thisBrowser.FindElementsByXPath("//div[@fieldRef=\"AllUWRulesUnderwritingIneligibles.IneligibleEditText\"]");

                        if (errorDivs.Count > 0)
                        {
                            List<string> fieldErrors = new List<string>();

                            foreach (IWebElement ele in errorDivs)
                            {
                                if (!ele.GetAttribute("outerHTML").Contains("ErrorNumber") && ele.Displayed)
                                    fieldErrors.Add(ele.Text);
                            }
                            if (fieldErrors != null && fieldErrors.Count > 0)
                            {
                                error = fieldErrors[0];

                                foreach (string pqError in fieldErrors)
                                {
                                    pqMessages += Environment.NewLine + pqError;
                                }

                                // Same teardown as the main-document messages: zero quote, result
                                // "Error", log off, close, and valid set to false.
                                if (handsFree)
                                {
                                    CreateZeroQuote(error);
                                    result = "Error";

                                    browser.Close(); //Close QuoteRush

                                    try
                                    {
                                        browser.AttachToPageByURL("foremost", AttachToPageTimeoutLength, true);
                                        if (browser.Exists)
                                        {
                                            browser.LinkByTextClick("Log Off", "NoWait");
                                            CF.WaitUsingTicks(1);
                                            if (browser.DialogBoxExist("Message from webpage"))
                                            {
                                                browser.CloseDialogNoTitle();
                                                CF.WaitUsingTicks(2);
                                            }
                                        }

                                        browser.Close(); // Close site
                                    }
                                    catch { }

                                    valid = false;
                                    return;
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), error + ". Fix error and continue this quote, or close Foremost Star site to continue with next Quote", LogFileName, true);
                                    CreateZeroQuote(error);

                                    while (errorDivs[0].Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                                    error = "";
                                    return;
                                }
                            }
                        }

                        // Only one of the two warning pop-ups is handled per call because of the
                        // else-if. Hands-free mode closes the pop-up itself; manual mode asks the
                        // user to. Both modes then wait until the text is gone, the browser no
                        // longer exists, or a global flag is set.
                        if (browser.DivByTextExists("County has been changed. Please verify that the county is correct before continuing."))
                        {
                            if (handsFree)
                                browser.SpanByTextClick("Close Window");
                            else
                                infoBox.Update(browser.SafehWnd(), "Verify Warning message and click Close Window to contniue. ", LogFileName, true);

                            while (browser.Exists && browser.DivByTextExists("County has been changed. Please verify that the county is correct before continuing.") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

                            if (handsFree)
                            {
                                CF.WaitUsingTicks(1);
                                // After the county warning closes, hands-free mode waits one tick
                                // and clicks the continue link to resubmit the page.
                                if (browser.LinkByTextClick("Continue and Save", "Highlight") == "NoPage") return;
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Location Page Completed. Verify Entries And Click Continue", LogFileName, true);
                            }
                        }

                        else if (browser.DivByTextExists("Dwelling use being vacant will require underwriting approval"))
                        {
                            // The vacancy warning is also noted in addDesc, with a leading space
                            // so it separates from earlier notes.
                            addDesc += " Dwelling use being vacant will require underwriting approval.";

                            if (handsFree)
                                browser.SpanByTextClick("Close Window");
                            else
                                infoBox.Update(browser.SafehWnd(), "Verify Warning message and click Close Window to contniue. ", LogFileName, true);

                            while (browser.Exists && browser.DivByTextExists("Dwelling use being vacant will require underwriting approval") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

                            if (handsFree)
                            {
                                // After the vacancy warning closes, hands-free mode resubmits by
                                // clicking "Continue and Save" as a span.
                                if (browser.SpanByTextClick("Continue and Save", "Highlight") == "NoPage") return;
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Verify Entries And Click Continue", LogFileName, true);
                            }
                        }
                        }
                        finally
                        {
                            // Restores the main document as the driver's search context.
                            thisBrowser._driver.SwitchTo().DefaultContent();
                        }
                    }
                }
            }
            catch { }
        }
    }
}
